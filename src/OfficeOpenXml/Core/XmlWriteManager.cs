using System;
using System.Collections.Generic;
using System.Xml;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
    /// <summary>
    /// Writes the elements of an XML part. Names are given in their strict form (namespace URI + "/" + local name;
    /// a name without '/' is unqualified) and written with the namespace URIs of the document's conformance class.
    /// </summary>
    /// <remarks>
    /// The Write*Element methods of the namespace definitions only open an element: their caller closes it with
    /// <see cref="WriteEndElement"/>. An attribute whose value is null is not written.
    /// </remarks>
    internal sealed class XmlWriteManager
    {
        #region Member Variables

        /// <summary>
        /// Owner of the document manager whose conformance class decides which namespace URIs are
        /// written.
        /// </summary>
        private readonly XmlPartManagerBase _partManager;
        private readonly XmlWriter _writer;
        /// <summary>
        /// Prefixes declared ignorable on the element that is still open; null when there are none.
        /// They become one mc:Ignorable attribute, which can only be written while that start tag
        /// is open. So every method that adds content or closes an element writes it first.
        /// </summary>
        private List<string> _pendingIgnorablePrefixes;

        #endregion // Member Variables

        #region Constructor

        public XmlWriteManager(XmlPartManagerBase partManager, XmlWriter writer)
        {
            _partManager = partManager;
            _writer = writer;
        }

        #endregion // Constructor

        #region Methods

        #region WriteAlternateContentElement

        /// <summary>
        /// Writes an mc:AlternateContent element with one mc:Choice per choice (Requires = the prefix of its required
        /// namespace) and, when <paramref name="writeFallback"/> is not null, an mc:Fallback.
        /// </summary>
        /// <param name="choices">The choices, in order of preference.</param>
        /// <param name="writeFallback">Writes the content of mc:Fallback, or null for none.</param>
        /// <param name="declareRequiredNamespaces">Whether each mc:Choice declares the namespace it requires; when
        /// false the namespaces must be declared on an ancestor.</param>
        public void WriteAlternateContentElement(IEnumerable<AlternateContentChoice> choices, Action writeFallback, bool declareRequiredNamespaces)
        {
            // Each mc:Choice and the mc:Fallback is closed before the mc:AlternateContent itself
            // is closed at the end.
            MarkupCompatibility2006.WriteAlternateContentElement(_partManager);

            foreach (AlternateContentChoice choice in choices)
            {
                MarkupCompatibility2006.WriteChoiceElement(_partManager, new XmlNamespaceDefinitionBase[] { choice.RequiredNamespace });

                // The declaration has to come right after the mc:Choice start tag and before any
                // child, because attributes can only go on an open start tag.
                if (declareRequiredNamespaces)
                    this.WriteNamespaceDeclaration(choice.RequiredNamespace);

                choice.WriteContent();
                // Closes the mc:Choice, so WriteContent must leave none of its own elements open.
                this.WriteEndElement();
            }

            if (writeFallback != null)
            {
                MarkupCompatibility2006.WriteFallbackElement(_partManager);
                writeFallback();
                this.WriteEndElement();
            }

            this.WriteEndElement();
        }

        #endregion // WriteAlternateContentElement

        #region WriteAttribute

        /// <summary>
        /// Writes an attribute of the current element, unless <paramref name="value"/> is null.
        /// </summary>
        /// <param name="strictName">The strict qualified name of the attribute, or its local name when it is
        /// unqualified.</param>
        public void WriteAttribute(string strictName, string value)
        {
            // Only null leaves the attribute out; an empty string is written as an empty
            // attribute.
            if (value == null)
                return;

            string namespaceUri;
            string localName;
            if (this.SplitName(strictName, out namespaceUri, out localName) == false)
            {
                // An unprefixed attribute is in no namespace, even when a default namespace is in
                // scope.
                _writer.WriteAttributeString(localName, value);
                return;
            }

            // Reusing a prefix already in scope avoids a second declaration of the same namespace.
            string prefix = _writer.LookupPrefix(namespaceUri);
            if (string.IsNullOrEmpty(prefix))
                prefix = OfficeDocumentManager.GetSuggestedPrefix(namespaceUri);

            // An attribute in a namespace cannot use the default namespace. A null prefix lets
            // XmlWriter find a bound prefix or generate one.
            _writer.WriteAttributeString(string.IsNullOrEmpty(prefix) ? null : prefix, localName, namespaceUri, value);
        }

        /// <summary>
        /// Writes an attribute of the current element with the given prefix and namespace, unless
        /// <paramref name="value"/> is null.
        /// </summary>
        public void WriteAttribute(string prefix, string localName, string namespaceUri, string value)
        {
            if (value == null)
                return;

            // Only the URI is mapped to the document's conformance class; the prefix is written as
            // given.
            namespaceUri = _partManager.DocumentManager.ResolveConformanceNamespaceUri(namespaceUri);
            _writer.WriteAttributeString(prefix, localName, namespaceUri, value);
        }

        #endregion // WriteAttribute

        #region WriteEndElement

        public void WriteEndElement()
        {
            // If this were skipped, pending ignorable prefixes would be lost or land on a later
            // element.
            this.WritePendingIgnorableAttribute();
            _writer.WriteEndElement();
        }

        #endregion // WriteEndElement

        #region WriteNamespaceDeclaration

        /// <summary>
        /// Declares the namespace on the current element, with the definition's prefix (none: the default namespace),
        /// unless it is already declared so. An ignorable namespace is listed in the element's mc:Ignorable attribute.
        /// </summary>
        public void WriteNamespaceDeclaration(XmlNamespaceDefinitionBase namespaceDefinition, bool isIgnorable = false)
        {
            OfficeDocumentManager documentManager = _partManager.DocumentManager;
            // The transitional URI is turned into the strict one and then into the document's
            // conformance URI. This keeps the declaration equal to the URIs that element and
            // attribute names resolve to.
            string namespaceUri = documentManager.ResolveConformanceNamespaceUri(
                documentManager.ResolveStrictNamespaceUri(namespaceDefinition.GetNamespaceUri(ST_ConformanceClass.transitional)));

            // No prefix means the namespace is declared as the default namespace.
            string prefix = namespaceDefinition.NamespacePrefix ?? string.Empty;
            this.DeclareNamespace(prefix, namespaceUri);

            if (isIgnorable)
            {
                // The mc prefix used by mc:Ignorable must be bound; it is declared on the same
                // element if it is not yet in scope.
                this.DeclareNamespace(MarkupCompatibility2006.Instance.NamespacePrefix, MarkupCompatibility2006.Namespace);

                if (_pendingIgnorablePrefixes == null)
                    _pendingIgnorablePrefixes = new List<string>();

                // All prefixes declared ignorable on one element are joined with spaces. For
                // example, p1 and then p2 give mc:Ignorable="p1 p2".
                _pendingIgnorablePrefixes.Add(prefix);
            }
        }

        #endregion // WriteNamespaceDeclaration

        #region WriteRawXml

        /// <summary>
        /// Writes XML text as it is, such as the XML of an unknown element that the reader handed over.
        /// </summary>
        public void WriteRawXml(string xml)
        {
            // Raw output ends the open start tag, so pending attributes have to be written before
            // it.
            this.WritePendingIgnorableAttribute();
            // The text is written without escaping. The caller must pass well-formed XML whose
            // prefixes are bound in scope.
            _writer.WriteRaw(xml);
        }

        #endregion // WriteRawXml

        #region WriteStartElement

        /// <summary>
        /// Opens an element.
        /// </summary>
        /// <param name="strictName">The strict qualified name of the element.</param>
        /// <param name="defaultPrefix">The prefix to use when the namespace is not declared yet; when null, the one
        /// that the namespace's definition suggests (none: the default namespace).</param>
        public void WriteStartElement(string strictName, string defaultPrefix = null)
        {
            // Pending mc:Ignorable belongs to the parent, so it must be written before the child's
            // start tag.
            this.WritePendingIgnorableAttribute();

            string namespaceUri;
            string localName;
            if (this.SplitName(strictName, out namespaceUri, out localName) == false)
            {
                // An empty namespace puts the element in no namespace, even if a default namespace
                // is in scope.
                _writer.WriteStartElement(localName, string.Empty);
                return;
            }

            // Preference is a prefix already bound to the URI, then the caller's prefix, then the
            // suggested one. If all are null, the element is written in the default namespace.
            string prefix = _writer.LookupPrefix(namespaceUri) ?? defaultPrefix ?? OfficeDocumentManager.GetSuggestedPrefix(namespaceUri);
            _writer.WriteStartElement(prefix ?? string.Empty, localName, namespaceUri);
        }

        /// <summary>
        /// Opens an element in the default namespace in scope.
        /// </summary>
        public void WriteStartElementLocal(string localName)
        {
            this.WritePendingIgnorableAttribute();
            _writer.WriteStartElement(localName);
        }

        #endregion // WriteStartElement

        #region WriteUnknownElement

        /// <summary>
        /// Writes back an element that the reader cached. For the element and each descendant, the part manager may
        /// first write it its own way (XmlPartManagerBase.TryOverwriteRoundTripData).
        /// </summary>
        public void WriteUnknownElement(UnknownElementCache element)
        {
            // The stack holds the ancestors of the element being written, with the nearest on top;
            // it starts empty for the root.
            this.WriteUnknownElement(element, new Stack<UnknownElementCache>());
        }

        private void WriteUnknownElement(UnknownElementCache element, Stack<UnknownElementCache> ancestors)
        {
            // ElementWritten means the part manager wrote the whole element. Any result other than
            // ElementWritten or NothingWritten means it opened the element itself, and this method
            // still writes the cached children or value and closes it.
            OverwriteRoundTripDataResult result = _partManager.TryOverwriteRoundTripData(element, ancestors);

            if (result == OverwriteRoundTripDataResult.ElementWritten)
                return;

            OfficeDocumentManager documentManager = _partManager.DocumentManager;

            if (result == OverwriteRoundTripDataResult.NothingWritten)
            {
                // The cached prefix is only a fallback, so the prefix read from the file is kept
                // when the namespace is not yet declared.
                this.WriteStartElement(element.ElementName.GetStrictQualifiedName(documentManager), element.ElementName.Prefix);

                if (element.HasAttributes)
                {
                    foreach (AttributeValue attribute in element.Attributes)
                        this.WriteAttribute(attribute.AttributeName.GetStrictQualifiedName(documentManager), attribute.Value);
                }
            }

            if (element.HasChildren)
            {
                // The element is pushed before its children are visited and popped after, so each
                // child sees exactly its own ancestors.
                ancestors.Push(element);

                foreach (UnknownElementCache child in element.Children)
                    this.WriteUnknownElement(child, ancestors);

                ancestors.Pop();
            }
            else
            {
                // A leaf writes its text; a null value writes no text but still writes pending
                // attributes.
                this.WriteValue(element.Value);
            }

            // Closes the element whether it was opened here or by the part manager.
            this.WriteEndElement();
        }

        #endregion // WriteUnknownElement

        #region WriteValue

        /// <summary>
        /// Writes the text of the current element.
        /// </summary>
        public void WriteValue(string value)
        {
            this.WritePendingIgnorableAttribute();

            if (value != null)
                _writer.WriteString(value);
        }

        #endregion // WriteValue

        #region WriteXmlDeclaration

        public void WriteXmlDeclaration(string version, string encoding, string standalone)
        {
            // The values are inserted unescaped, so none may contain a double quote. This must be
            // the first output of the part.
            _writer.WriteProcessingInstruction("xml",
                "version=\"" + version + "\" encoding=\"" + encoding + "\" standalone=\"" + standalone + "\"");
        }

        #endregion // WriteXmlDeclaration

        #region Private Methods

        private void DeclareNamespace(string prefix, string namespaceUri)
        {
            // If the URI is already bound to this prefix, nothing is added.
            if (_writer.LookupPrefix(namespaceUri) == prefix)
                return;

            if (prefix.Length == 0)
                _writer.WriteAttributeString(XmlPartManagerBase.NamespaceDeclarationPrefix, namespaceUri);
            else
                _writer.WriteAttributeString(XmlPartManagerBase.NamespaceDeclarationPrefix, prefix, XmlPartManagerBase.NamespaceDeclarationNamespace, namespaceUri);
        }

        // Splits a strict name at its last '/' into the namespace URI of the document's conformance and the local name.
        // Returns false for an unqualified name.
        private bool SplitName(string strictName, out string namespaceUri, out string localName)
        {
            // The last separator is used because namespace URIs contain '/' themselves: "a/b/c"
            // splits into "a/b" and "c".
            int separator = strictName.LastIndexOf(XmlPartManagerBase.NamespaceSeparatorChar);

            if (separator < 0)
            {
                namespaceUri = null;
                localName = strictName;
                return false;
            }

            // The strict namespace is mapped to the one of the document's conformance class.
            namespaceUri = _partManager.DocumentManager.ResolveNamespaceOfName(strictName.Substring(0, separator));
            localName = strictName.Substring(separator + 1);
            return true;
        }

        private void WritePendingIgnorableAttribute()
        {
            if (_pendingIgnorablePrefixes == null)
                return;

            _writer.WriteAttributeString(MarkupCompatibility2006.Instance.NamespacePrefix, "Ignorable", MarkupCompatibility2006.Namespace,
                string.Join(" ", _pendingIgnorablePrefixes));

            // Reset so that the attribute is written on one element only.
            _pendingIgnorablePrefixes = null;
        }

        #endregion // Private Methods

        #endregion // Methods
    }
}
