/*
 * Reads the core and extended properties of an .xlsx or .docx, or first creates a new package with
 * given properties and then reads them back. Run reads the option pairs, calls Write when a title
 * or creator is given, then opens the package and loads two parts into one shared Properties
 * object. The core part manager creates that object and pushes it on the context stack. The
 * extended part manager is handed the same object and pushes it too, so its Application element
 * lands next to the title and dates. Write borrows SheetMode's and WordMode's part managers for
 * the main part of the new file.
 */
using System;
using System.Globalization;
using System.IO;
using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

namespace Example
{
    /// <summary>
    /// The <c>props</c> mode: reads the core properties (docProps/core.xml) and extended properties (docProps/app.xml)
    /// of an .xlsx or .docx, or writes a title and creator into a new one. Its part managers are its own, as the
    /// Excel and Word libraries would write them.
    /// </summary>
    /// <remarks>
    /// <c>props FILE.xlsx|FILE.docx</c> prints the title, creator, dates and application;
    /// <c>props NEW.xlsx|NEW.docx --title T --creator C</c> writes a new document with these properties and prints
    /// what it reads back.
    /// </remarks>
    internal static class PropsMode
    {
        /// <summary>
        /// Written as the Application element of every file this mode creates, so reading one back
        /// shows this name.
        /// </summary>
        private const string ApplicationName = "Documents.Core Example";

        /// <summary>
        /// Runs the mode on its arguments: <c>props FILE [--title T] [--creator C]</c>.
        /// </summary>
        public static int Run(string[] args)
        {
            string path = args[1];
            string title = null;
            string creator = null;

            // Options are read in pairs after the path: for "props a.docx --title X", i is 2 and
            // the value is args[3]. If a flag is repeated, its last value wins.
            for (int i = 2; i < args.Length; i += 2)
            {
                // i + 1 equal to args.Length means the last flag has no value, so an odd number of
                // option words is rejected here.
                if (i + 1 == args.Length || (args[i] != "--title" && args[i] != "--creator"))
                    return Program.Fail("props", "usage: props FILE.xlsx|FILE.docx [--title T] [--creator C]");

                if (args[i] == "--title")
                    title = args[i + 1];
                else
                    creator = args[i + 1];
            }

            // Writing comes before reading, so the printed values are read back from the new file.
            // Write opens with FileMode.CreateNew, so naming an existing file together with an
            // option throws, and Program.Main reports it as "props: FILE: message".
            if (title != null || creator != null)
                Write(path, title, creator);

            using (OfficeDocumentManager documentManager = OfficePackage.Open(path))
            {
                // The ?? gives an object to fill even when loading the core part yields null, so
                // the extended part can still set Application and the missing values print as
                // "(none)".
                Properties properties = (Properties)documentManager.LoadPart(new CorePropertiesPartManager()) ?? new Properties();
                // The return value is not needed: this manager adds the Application value to the
                // Properties passed in rather than creating its own.
                documentManager.LoadPart(new ExtendedPropertiesPartManager { Properties = properties });

                Console.WriteLine("Document:    " + documentManager.Application + " (" + documentManager.Conformance + ")");
                Console.WriteLine("Title:       " + Show(properties.Title));
                Console.WriteLine("Creator:     " + Show(properties.Creator));
                // A missing dcterms:created leaves default(DateTime), which Show prints as
                // "(none)".
                Console.WriteLine("Created:     " + Show(properties.Created));
                Console.WriteLine("Modified:    " + Show(properties.Modified));
                Console.WriteLine("Application: " + Show(properties.Application));
            }

            return 0;
        }

        #region Write and show

        // Writes a new workbook of one empty sheet, or a document of one empty paragraph, with the properties.
        private static void Write(string path, string title, string creator)
        {
            OfficeApplication application;
            // The extension is compared lowercased, so "A.XLSX" selects Excel; any other extension
            // throws before a file is created.
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".xlsx": application = OfficeApplication.Excel; break;
                case ".docx": application = OfficeApplication.Word; break;
                default: throw new InvalidDataException("the new file must be an .xlsx or a .docx");
            }

            // Rebuilding from the date and time parts drops the fractional seconds, so Created is
            // whole seconds in UTC. Modified is then set to the same value.
            DateTime now = DateTime.UtcNow;
            Properties properties = new Properties
            {
                Title = title,
                Creator = creator,
                Created = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, DateTimeKind.Utc),
                Application = ApplicationName,
            };
            properties.Modified = properties.Created;

            // CreateNew throws if the file already exists, so an existing document is never
            // replaced.
            using (FileStream stream = new FileStream(path, FileMode.CreateNew, FileAccess.ReadWrite))
            using (OfficeDocumentManager documentManager = OfficeDocumentManager.Create(stream, application, ST_ConformanceClass.transitional))
            {
                if (application == OfficeApplication.Excel)
                {
                    // The workbook is saved first because its URI is the source of the sheet's
                    // relationship, which uses SheetMode.WorkbookManager.SheetRelationshipId as
                    // its id.
                    Uri workbook = documentManager.SavePart(new SheetMode.WorkbookManager(), null);
                    documentManager.SavePart(new SheetMode.SheetManager(), null, workbook, SheetMode.WorkbookManager.SheetRelationshipId);
                }
                else
                {
                    documentManager.SavePart(new WordMode.DocumentPartManager(), null);
                }

                // Both property managers get the same Properties as the context that SaveCore
                // casts.
                documentManager.SavePart(new CorePropertiesPartManager(), properties);
                documentManager.SavePart(new ExtendedPropertiesPartManager(), properties);
            }

            Console.WriteLine("Wrote " + path);
        }

        private static string Show(string value)
        {
            return string.IsNullOrEmpty(value) ? "(none)" : value;
        }

        private static string Show(DateTime value)
        {
            return value == default(DateTime) ? "(none)" : value.ToString("yyyy-MM-dd HH:mm:ss 'UTC'", CultureInfo.InvariantCulture);
        }

        #endregion // Write and show

        #region Properties

        /// <summary>
        /// Plain fields, not properties, because the library readers fill them through out
        /// arguments, and C# allows only variables there.
        /// </summary>
        private sealed class Properties
        {
            public string Title;
            public string Creator;
            public DateTime Created, Modified;
            public string Application;
        }

        #endregion // Properties

        #region Part managers

        /// <summary>
        /// docProps/core.xml: cp:coreProperties with dc:title, dc:creator, dcterms:created and dcterms:modified.
        /// </summary>
        private sealed class CorePropertiesPartManager : XmlPartManagerBase
        {
            public CorePropertiesPartManager()
            {
                // The root callback both sets LoadedData, which LoadPart returns, and pushes the
                // object. The child callbacks then find it with ContextStack.Get<Properties>().
                this.RegisterOnElementLoadedCallback(CoreProperties.coreProperties, pm => pm.ContextStack.Push(pm.LoadedData = new Properties()));
                this.RegisterOnElementLoadedCallback(DcElements.title, pm => DcElements.ReadTitleElement(pm, out pm.ContextStack.Get<Properties>().Title));
                this.RegisterOnElementLoadedCallback(DcElements.creator, pm => DcElements.ReadCreatorElement(pm, out pm.ContextStack.Get<Properties>().Creator));
                this.RegisterOnElementLoadedCallback(DcTerms.created, pm => DcTerms.ReadCreatedElement(pm, out pm.ContextStack.Get<Properties>().Created));
                this.RegisterOnElementLoadedCallback(DcTerms.modified, pm => DcTerms.ReadModifiedElement(pm, out pm.ContextStack.Get<Properties>().Modified));
            }

            public override string ContentType { get { return "application/vnd.openxmlformats-package.core-properties+xml"; } }
            public override bool IsNumbered { get { return false; } }
            public override string GetPartName(OfficeApplication application) { return "/docProps/core.xml"; }
            /// <summary>
            /// The same relationship type is returned for both conformance classes.
            /// </summary>
            public override string GetRelationshipType(ST_ConformanceClass conformance) { return "http://schemas.openxmlformats.org/package/2006/relationships/metadata/core-properties"; }

            /// <summary>
            /// Writes the root start, then each child as a start element closed at once. Title and
            /// creator are left out when null, the two dates are always written, and the final
            /// WriteEndElement closes cp:coreProperties.
            /// </summary>
            protected override WorkItem SaveCore(object context)
            {
                Properties properties = (Properties)context;

                CoreProperties.WriteCorePropertiesElement(this);

                if (properties.Title != null)
                {
                    DcElements.WriteTitleElement(this, properties.Title);
                    this.XmlWriteManager.WriteEndElement();
                }

                if (properties.Creator != null)
                {
                    DcElements.WriteCreatorElement(this, properties.Creator);
                    this.XmlWriteManager.WriteEndElement();
                }

                DcTerms.WriteCreatedElement(this, properties.Created);
                this.XmlWriteManager.WriteEndElement();
                DcTerms.WriteModifiedElement(this, properties.Modified);
                this.XmlWriteManager.WriteEndElement();

                this.XmlWriteManager.WriteEndElement();
                return WorkItem.Completed;
            }
        }

        /// <summary>
        /// docProps/app.xml: Properties with Application.
        /// </summary>
        private sealed class ExtendedPropertiesPartManager : XmlPartManagerBase
        {
            /// <summary>
            /// Must be set before LoadPart: the Properties root callback pushes this instance for
            /// the Application callback to fill.
            /// </summary>
            public Properties Properties;

            public ExtendedPropertiesPartManager()
            {
                this.RegisterOnElementLoadedCallback(OfficeDocumentExtendedProperties.Properties, pm => pm.ContextStack.Push(((ExtendedPropertiesPartManager)pm).Properties));
                this.RegisterOnElementLoadedCallback(OfficeDocumentExtendedProperties.Application, pm => OfficeDocumentExtendedProperties.ReadApplicationElement(pm, out pm.ContextStack.Get<Properties>().Application));
            }

            public override string ContentType { get { return "application/vnd.openxmlformats-officedocument.extended-properties+xml"; } }
            public override bool IsNumbered { get { return false; } }
            public override string GetPartName(OfficeApplication application) { return "/docProps/app.xml"; }

            public override string GetRelationshipType(ST_ConformanceClass conformance)
            {
                // Strict packages use the purl.oclc.org relationship type and transitional ones
                // use the schemas.openxmlformats.org type.
                return conformance == ST_ConformanceClass.strict
                    ? "http://purl.oclc.org/ooxml/officeDocument/relationships/extendedProperties"
                    : "http://schemas.openxmlformats.org/officeDocument/2006/relationships/extended-properties";
            }

            protected override WorkItem SaveCore(object context)
            {
                OfficeDocumentExtendedProperties.WritePropertiesElement(this);
                // The two WriteEndElement calls close Application and then the Properties root.
                OfficeDocumentExtendedProperties.WriteApplicationElement(this, ((Properties)context).Application);
                this.XmlWriteManager.WriteEndElement();
                this.XmlWriteManager.WriteEndElement();

                return WorkItem.Completed;
            }
        }

        #endregion // Part managers
    }
}
