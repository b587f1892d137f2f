using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Reflection;
using System.Xml;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;
using Infragistics.Documents.OfficeOpenXml.Excel.NamespaceDefinitions;
using Infragistics.Documents.OfficeOpenXml.Excel.PartManagers;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
    /// <summary>
    /// An Office Open XML document: its package (parts, content types and relationships), its conformance class and
    /// the namespaces it understands. Part managers read and write its parts through <see cref="LoadPart"/> and
    /// <see cref="SavePart"/>.
    /// </summary>
    /// <remarks>
    /// Every element and attribute name constant holds the strict namespace URI. A transitional document's names are
    /// resolved to strict ones when read (<see cref="ResolveStrictNamespaceUri"/>) and written back with the
    /// transitional URIs (<see cref="ResolveConformanceNamespaceUri"/>).
    /// </remarks>
    internal sealed class OfficeDocumentManager : IDisposable
    {
        #region Constants

        /// <summary>
        /// Open tells strict from transitional by this prefix of the root namespace; every strict
        /// URI in the table below starts with it.
        /// </summary>
        private const string StrictNamespaceStart = "http://purl.oclc.org/ooxml/";

        // The namespaces of ECMA-376 that have a strict URI (Part 1, with the transitional URIs of Part 4).
        private static readonly string[,] TransitionalAndStrictNamespaces = new string[,]
        {
            { "http://schemas.openxmlformats.org/spreadsheetml/2006/main", "http://purl.oclc.org/ooxml/spreadsheetml/main" },
            { "http://schemas.openxmlformats.org/wordprocessingml/2006/main", "http://purl.oclc.org/ooxml/wordprocessingml/main" },
            { "http://schemas.openxmlformats.org/presentationml/2006/main", "http://purl.oclc.org/ooxml/presentationml/main" },
            { "http://schemas.openxmlformats.org/drawingml/2006/main", "http://purl.oclc.org/ooxml/drawingml/main" },
            { "http://schemas.openxmlformats.org/drawingml/2006/spreadsheetDrawing", "http://purl.oclc.org/ooxml/drawingml/spreadsheetDrawing" },
            { "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing", "http://purl.oclc.org/ooxml/drawingml/wordprocessingDrawing" },
            { "http://schemas.openxmlformats.org/drawingml/2006/picture", "http://purl.oclc.org/ooxml/drawingml/picture" },
            { "http://schemas.openxmlformats.org/drawingml/2006/chart", "http://purl.oclc.org/ooxml/drawingml/chart" },
            { "http://schemas.openxmlformats.org/drawingml/2006/chartDrawing", "http://purl.oclc.org/ooxml/drawingml/chartDrawing" },
            { "http://schemas.openxmlformats.org/drawingml/2006/diagram", "http://purl.oclc.org/ooxml/drawingml/diagram" },
            { "http://schemas.openxmlformats.org/drawingml/2006/lockedCanvas", "http://purl.oclc.org/ooxml/drawingml/lockedCanvas" },
            { "http://schemas.openxmlformats.org/drawingml/2006/compatibility", "http://purl.oclc.org/ooxml/drawingml/compatibility" },
            { "http://schemas.openxmlformats.org/officeDocument/2006/relationships", "http://purl.oclc.org/ooxml/officeDocument/relationships" },
            { "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", "http://purl.oclc.org/ooxml/officeDocument/extendedProperties" },
            { "http://schemas.openxmlformats.org/officeDocument/2006/custom-properties", "http://purl.oclc.org/ooxml/officeDocument/customProperties" },
            { "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", "http://purl.oclc.org/ooxml/officeDocument/docPropsVTypes" },
            { "http://schemas.openxmlformats.org/officeDocument/2006/math", "http://purl.oclc.org/ooxml/officeDocument/math" },
            { "http://schemas.openxmlformats.org/officeDocument/2006/bibliography", "http://purl.oclc.org/ooxml/officeDocument/bibliography" },
            { "http://schemas.openxmlformats.org/officeDocument/2006/characteristics", "http://purl.oclc.org/ooxml/officeDocument/characteristics" },
            { "http://schemas.openxmlformats.org/officeDocument/2006/customXml", "http://purl.oclc.org/ooxml/officeDocument/customXml" },
            { "http://schemas.openxmlformats.org/schemaLibrary/2006/main", "http://purl.oclc.org/ooxml/schemaLibrary/main" },
        };

        #endregion // Constants

        #region Member Variables

        /// <summary>
        /// Filled only by the static constructor and only read afterwards, so every instance shares
        /// the same mapping.
        /// </summary>
        private static readonly Dictionary<string, string> _strictByTransitional = new Dictionary<string, string>();
        private static readonly Dictionary<string, string> _transitionalByStrict = new Dictionary<string, string>();
        /// <summary>
        /// Holds URIs without a trailing '/'; IsNamespaceRecognized trims its argument the same way
        /// before looking it up.
        /// </summary>
        private static readonly HashSet<string> _recognizedNamespaces = new HashSet<string>();
        /// <summary>
        /// Keyed by URI with the trailing '/' removed; the first definition found for a URI keeps
        /// its prefix, and the strict twin of a transitional URI gets the same prefix.
        /// </summary>
        private static readonly Dictionary<string, string> _prefixesByNamespace = new Dictionary<string, string>();
        /// <summary>
        /// Maps the trimmed URI to the form with '/', so names can be split at their last '/' and
        /// still be written with the real URI.
        /// </summary>
        private static readonly Dictionary<string, string> _namespacesEndingWithSeparator = new Dictionary<string, string>();

        private readonly OfficeApplication _application;
        private readonly ST_ConformanceClass _conformance;
        private readonly Package _package;
        /// <summary>
        /// Set only by OnUnsupportedContentDetected and never cleared, so it reports anything met
        /// during the manager's whole life.
        /// </summary>
        private bool _unsupportedContentDetected;

        #endregion // Member Variables

        #region Constructors

        /// <summary>
        /// The table is loaded before the definitions because the prefix loop looks up each
        /// definition's strict twin in _strictByTransitional.
        /// </summary>
        static OfficeDocumentManager()
        {
            for (int i = 0; i < TransitionalAndStrictNamespaces.GetLength(0); i++)
            {
                string transitional = TransitionalAndStrictNamespaces[i, 0];
                string strict = TransitionalAndStrictNamespaces[i, 1];

                _strictByTransitional[transitional] = strict;
                _transitionalByStrict[strict] = transitional;
                _recognizedNamespaces.Add(transitional);
                _recognizedNamespaces.Add(strict);
            }

            // The namespaces the library has a definition for are the ones it understands (mc:Choice Requires).
            // Only the transitional URI is asked for: the strict one comes from the table above.
            foreach (XmlNamespaceDefinitionBase definition in GetNamespaceDefinitions())
            {
                string uri = definition.GetNamespaceUri(ST_ConformanceClass.transitional);
                if (string.IsNullOrEmpty(uri))
                    continue;

                // Names are namespace + "/" + local name, so "http://purl.org/dc/terms/" gives names whose namespace
                // part is "http://purl.org/dc/terms": keep the real URI to write.
                if (uri.EndsWith("/", StringComparison.Ordinal))
                {
                    uri = uri.TrimEnd('/');
                    _namespacesEndingWithSeparator[uri] = uri + "/";
                }

                _recognizedNamespaces.Add(uri);

                // A null prefix is stored as "", so GetSuggestedPrefix returns "" (a default
                // namespace) for it and keeps null to mean "no definition".
                string prefix = definition.NamespacePrefix ?? string.Empty;
                // Later definitions with the same URI are ignored; the order depends on the order
                // of Assembly.GetTypes.
                if (_prefixesByNamespace.ContainsKey(uri) == false)
                {
                    _prefixesByNamespace[uri] = prefix;

                    string strict;
                    if (_strictByTransitional.TryGetValue(uri, out strict))
                        _prefixesByNamespace[strict] = prefix;
                }
            }
        }

        /// <summary>
        /// Only Create and Open build a manager; it takes over the package, which Dispose closes.
        /// </summary>
        private OfficeDocumentManager(Package package, OfficeApplication application, ST_ConformanceClass conformance)
        {
            _package = package;
            _application = application;
            _conformance = conformance;
        }

        #endregion // Constructors

        #region Properties

        /// <summary>
        /// The application whose package layout the document follows.
        /// </summary>
        public OfficeApplication Application
        {
            get { return _application; }
        }

        /// <summary>
        /// The conformance class of the document: strict when its main part uses the strict namespaces.
        /// </summary>
        public ST_ConformanceClass Conformance
        {
            get { return _conformance; }
        }

        /// <summary>
        /// The namespace definition of the elements that host DrawingML shapes (sp, pic, cNvPr, spPr, ...).
        /// </summary>
        public DrawingNamespaceDefinitionBase DrawingPropertiesNamespace
        {
            get { return DrawingMLSpreadsheetDrawing.Instance; }
        }

        /// <summary>
        /// The package of the document.
        /// </summary>
        public Package Package
        {
            get { return _package; }
        }

        /// <summary>
        /// True once a part manager met content that it does not support (and drops).
        /// </summary>
        public bool UnsupportedContentDetected
        {
            get { return _unsupportedContentDetected; }
        }

        #endregion // Properties

        #region Methods

        #region Create

        /// <summary>
        /// Creates a new, empty document package in <paramref name="stream"/>.
        /// </summary>
        public static OfficeDocumentManager Create(Stream stream, OfficeApplication application, ST_ConformanceClass conformance)
        {
            // FileAccess.ReadWrite requires a stream that can be both read and written.
            Package package = Package.Open(stream, FileMode.Create, FileAccess.ReadWrite);

            return new OfficeDocumentManager(package, application, conformance);
        }

        #endregion // Create

        #region Dispose

        /// <summary>
        /// Closes the package, writing what was saved into it.
        /// </summary>
        public void Dispose()
        {
            _package.Close();
        }

        #endregion // Dispose

        #region IsNamespaceRecognized

        /// <summary>
        /// Returns whether the library understands the namespace: an ECMA-376 namespace (transitional or strict) or one
        /// it has a namespace definition for.
        /// </summary>
        public bool IsNamespaceRecognized(string namespaceUri)
        {
            // A null URI is never recognized; a trailing '/' is removed to match how the set was
            // filled.
            return namespaceUri != null && _recognizedNamespaces.Contains(namespaceUri.TrimEnd('/'));
        }

        #endregion // IsNamespaceRecognized

        #region LoadPart

        /// <summary>
        /// Reads a part with a copy of <paramref name="partManager"/> and returns what it loaded (its LoadedData).
        /// Without <paramref name="partUri"/>, the part is the one that the package's relationship of the manager's
        /// relationship type targets. Returns null when there is no such part.
        /// </summary>
        public object LoadPart(PartManagerBase partManager, Uri partUri = null)
        {
            if (partUri == null)
            {
                // Strict and transitional documents use different relationship types, so the type
                // depends on the conformance.
                string relationshipType = partManager.GetRelationshipType(_conformance);
                // Only the first relationship of the type is used; any others are ignored.
                PackageRelationship relationship = _package.GetRelationshipsByType(relationshipType).FirstOrDefault();

                if (relationship == null)
                    return null;

                // Package-level relationships have "/" as their source, so a target
                // "xl/workbook.xml" resolves to "/xl/workbook.xml".
                partUri = PackUriHelper.ResolvePartUri(new Uri("/", UriKind.Relative), relationship.TargetUri);
            }

            // A relationship pointing at a part that does not exist gives null instead of an
            // exception from GetPart.
            if (_package.PartExists(partUri) == false)
                return null;

            using (Stream stream = _package.GetPart(partUri).GetStream(FileMode.Open, FileAccess.Read))
            {
                // The part stream is closed when this returns, so what Load gives back must not
                // read from it afterwards.
                return partManager.CreateForSerialization(this, stream).Load().Result;
            }
        }

        #endregion // LoadPart

        #region OnUnsupportedContentDetected

        /// <summary>
        /// Notes that a part manager met content that it does not support.
        /// </summary>
        public void OnUnsupportedContentDetected()
        {
            _unsupportedContentDetected = true;
        }

        #endregion // OnUnsupportedContentDetected

        #region Open

        /// <summary>
        /// Opens the document package in <paramref name="stream"/> for reading. Its application and conformance come
        /// from its main part (the workbook or document).
        /// </summary>
        /// <exception cref="FileFormatException">The stream is not an Office Open XML package.</exception>
        public static OfficeDocumentManager Open(Stream stream)
        {
            Package package = Package.Open(stream, FileMode.Open, FileAccess.Read);

            // Any failure below closes the package before the exception is rethrown unchanged, so
            // the stream is not left held by a manager that was never returned.
            try
            {
                // The officeDocument relationship targets the main part of a document as it does a workbook.
                PackageRelationship relationship =
                    package.GetRelationshipsByType(WorkbookPartManagerBase.RelationshipTypeValueTransitional).FirstOrDefault() ??
                    package.GetRelationshipsByType(WorkbookPartManagerBase.RelationshipTypeValueStrict).FirstOrDefault();

                if (relationship == null)
                    throw new FileFormatException("The package has no office document part.");

                Uri mainPartUri = PackUriHelper.ResolvePartUri(new Uri("/", UriKind.Relative), relationship.TargetUri);

                string rootNamespace;
                // DtdProcessing.Prohibit makes a DTD in the main part throw XmlException instead
                // of being processed; the catch below then closes the package.
                using (Stream partStream = package.GetPart(mainPartUri).GetStream(FileMode.Open, FileAccess.Read))
                using (XmlReader reader = XmlReader.Create(partStream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }))
                {
                    // Skips the declaration, comments and whitespace, so the reader stands on the
                    // root element, whose namespace tells the document type.
                    reader.MoveToContent();
                    rootNamespace = reader.NamespaceURI;
                }

                OfficeApplication application;
                if (rootNamespace.Contains("spreadsheetml"))
                    application = OfficeApplication.Excel;
                else if (rootNamespace.Contains("wordprocessingml"))
                    application = OfficeApplication.Word;
                else
                    throw new FileFormatException("The main part of the package is neither a workbook nor a document.");

                // Ordinal comparison, so the result does not depend on the current culture.
                ST_ConformanceClass conformance = rootNamespace.StartsWith(StrictNamespaceStart, StringComparison.Ordinal)
                    ? ST_ConformanceClass.strict
                    : ST_ConformanceClass.transitional;

                return new OfficeDocumentManager(package, application, conformance);
            }
            catch
            {
                package.Close();
                throw;
            }
        }

        #endregion // Open

        #region ResolveConformanceNamespaceUri

        /// <summary>
        /// Returns the URI that the document's conformance class uses for a strict namespace URI: the transitional URI
        /// in a transitional document.
        /// </summary>
        public string ResolveConformanceNamespaceUri(string strictNamespaceUri)
        {
            string transitional;
            // Strict documents, null and URIs with no transitional twin are returned as given.
            if (_conformance == ST_ConformanceClass.transitional
                && strictNamespaceUri != null
                && _transitionalByStrict.TryGetValue(strictNamespaceUri, out transitional))
            {
                return transitional;
            }

            return strictNamespaceUri;
        }

        #endregion // ResolveConformanceNamespaceUri

        #region ResolveNamespaceOfName

        /// <summary>
        /// Returns the namespace URI to write for the namespace part of a strict name (the text before its last '/'):
        /// the URI of the document's conformance class, with its own trailing '/' where it has one.
        /// </summary>
        internal string ResolveNamespaceOfName(string strictNamespacePart)
        {
            string namespaceUri;
            if (_namespacesEndingWithSeparator.TryGetValue(strictNamespacePart, out namespaceUri))
                return namespaceUri;

            return this.ResolveConformanceNamespaceUri(strictNamespacePart);
        }

        #endregion // ResolveNamespaceOfName

        #region ResolveStrictNamespaceUri

        /// <summary>
        /// Returns the strict URI of a namespace URI: the URI itself when it is strict or has no strict form.
        /// </summary>
        public string ResolveStrictNamespaceUri(string namespaceUri)
        {
            string strict;
            // Strict URIs, unknown URIs and null come back unchanged.
            if (namespaceUri != null && _strictByTransitional.TryGetValue(namespaceUri, out strict))
                return strict;

            return namespaceUri;
        }

        #endregion // ResolveStrictNamespaceUri

        #region SavePart

        /// <summary>
        /// Creates a part of <paramref name="partManager"/>'s type (its content type, and its part name, numbered when
        /// the manager says so), writes it with a copy of the manager and <paramref name="context"/>, and relates it to
        /// the package, or to <paramref name="sourcePartUri"/>, with the manager's relationship type.
        /// </summary>
        /// <param name="partManager">The manager of the part.</param>
        /// <param name="context">What the part is written from.</param>
        /// <param name="sourcePartUri">The part the new part is related to, or null for the package.</param>
        /// <param name="relationshipId">The id of the relationship, when the source part already refers to it (such as
        /// a workbook's r:id of a sheet); null for a new id.</param>
        /// <returns>The name of the new part.</returns>
        public Uri SavePart(PartManagerBase partManager, object context, Uri sourcePartUri = null, string relationshipId = null)
        {
            // A null part name means the manager has no part in this application's package layout.
            string partName = partManager.GetPartName(_application);
            if (partName == null)
                throw new InvalidOperationException(partManager.GetType().Name + " has no part in a package of " + _application + ".");

            Uri partUri = PackUriHelper.CreatePartUri(new Uri(partName, UriKind.Relative));

            // For a numbered manager the bare name is never used: "/x/item.xml" becomes the first
            // free one of "/x/item1.xml", "/x/item2.xml" and so on.
            if (partManager.IsNumbered)
            {
                // With no extension this is "", and baseName is the whole name.
                string extension = Path.GetExtension(partName);
                string baseName = partName.Substring(0, partName.Length - extension.Length);

                for (int number = 1; ; number++)
                {
                    partUri = PackUriHelper.CreatePartUri(new Uri(baseName + number + extension, UriKind.Relative));

                    if (_package.PartExists(partUri) == false)
                        break;
                }
            }

            // Package.CreatePart throws when the part already exists, which a second save of an
            // unnumbered manager would hit.
            PackagePart part = _package.CreatePart(partUri, partManager.ContentType, CompressionOption.Normal);
            string relationshipType = partManager.GetRelationshipType(_conformance);

            // A null relationshipId lets the package generate one; a given id must not already be
            // used among the source's relationships.
            if (sourcePartUri == null)
                _package.CreateRelationship(partUri, TargetMode.Internal, relationshipType, relationshipId);
            else
                _package.GetPart(sourcePartUri).CreateRelationship(PackUriHelper.GetRelativeUri(sourcePartUri, partUri), TargetMode.Internal, relationshipType, relationshipId);

            using (Stream stream = part.GetStream(FileMode.Create, FileAccess.Write))
            {
                partManager.CreateForSerialization(this, stream).Save(context);
            }

            return partUri;
        }

        #endregion // SavePart

        #region Internal

        /// <summary>
        /// Returns the prefix that the namespace's definition suggests ("" for a default namespace), or null when no
        /// definition has the namespace.
        /// </summary>
        internal static string GetSuggestedPrefix(string namespaceUri)
        {
            string prefix;
            // namespaceUri must not be null; when no definition has the namespace, TryGetValue
            // leaves prefix null.
            _prefixesByNamespace.TryGetValue(namespaceUri.TrimEnd('/'), out prefix);

            return prefix;
        }

        /// <summary>
        /// Scans only the assembly that declares XmlNamespaceDefinitionBase; a definition there is
        /// used only if it has a static field named "Instance" (public or not) holding a non-null
        /// value. Reading the field runs that type's static initializer.
        /// </summary>
        private static IEnumerable<XmlNamespaceDefinitionBase> GetNamespaceDefinitions()
        {
            foreach (Type type in typeof(XmlNamespaceDefinitionBase).Assembly.GetTypes())
            {
                // IsAbstract is also true for static classes, so those are skipped as well.
                if (type.IsAbstract || typeof(XmlNamespaceDefinitionBase).IsAssignableFrom(type) == false)
                    continue;

                FieldInfo instanceField = type.GetField("Instance", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
                XmlNamespaceDefinitionBase definition = instanceField == null ? null : instanceField.GetValue(null) as XmlNamespaceDefinitionBase;

                if (definition != null)
                    yield return definition;
            }
        }

        #endregion // Internal

        #endregion // Methods
    }
}
