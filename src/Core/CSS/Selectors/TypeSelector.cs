using System;

namespace Infragistics.Documents.Core.CSS.Selectors
{
    /// <summary> A CSS type selector. </summary>
    internal sealed class TypeSelector : SimpleSelector
    {
        /// <summary>
        /// Initializes a new <see cref="TypeSelector"/>.
        /// </summary>
        /// <param name="elementName">The name of the element to match against. Cannot be null or empty.</param>
        /// <param name="namespacePrefix">The namespace prefix of the element to match against.</param>
        public TypeSelector(string elementName, string namespacePrefix = null) : base(new SelectorSpecificity(0, 0, 1))
        {
            // Specificity is (0, 0, 1): a type selector counts as exactly one element name.
            this.ElementName = elementName;
            this.NamespacePrefix = namespacePrefix;
        }

        /// <inheritdoc />
        public override void Accept(SelectorVisitor visitor)
        {
            visitor.VisitTypeSelector(this);
        }

        /// <inheritdoc />
        public override bool DoesApplyTo(SelectorQueryInfo info)
        {
            // A query aimed at a pseudo-element never matches a type selector.
            if (info.PseudoElementType != null)
            {
                return false;
            }

            // Get the matching namespace URI for the specified prefix.
            string namespaceUri = info.ParentStyleSheet.GetNamespace(this.NamespacePrefix);

            // If no namespace was associated with the specified prefix then the selector can't apply.
            if (namespaceUri == null)
            {
                return false;
            }

            // Otherwise, if the namespace is the default namespace then ignore the XML namespaces when deciding if 
            // this selector applies.
            if (namespaceUri == string.Empty)
            {
                // The full original name is compared, so an element whose name carries a prefix
                // does not match an unprefixed selector name. Case is ignored.
                return this.ElementName.Equals(info.Element.OriginalName, StringUtilities.StringComparisonInvariantCultureIgnoreCase);
            }

            // Otherwise, if the namespace is the wildcard namespace then ignore the XML namespaces when deciding if 
            // this selector applies.
            if (namespaceUri == "*")
            {
                // Only the local part of the element name is compared. Any prefix on the element
                // is dropped first.
                return this.DoesLocalNameMatch(info.Element);
            }

            // Otherwise, if the namespace is not the default namespace or the wildcard namespace then use the namespace 
            // prefix to do a literal comparison with the element name.
            string qualifiedElementName = this.NamespacePrefix == null ? this.ElementName : this.NamespacePrefix + ":" + this.ElementName; // no prefix: the default @namespace, an unprefixed name
            // A literal, case-insensitive comparison with the joined form. For example, prefix
            // "svg" and name "rect" must match an original name of "svg:rect".
            return qualifiedElementName.Equals(info.Element.OriginalName, StringUtilities.StringComparisonInvariantCultureIgnoreCase);
        }

        /// <inheritdoc />
        public override bool IsEquivalentTo(Selector other)
        {
            // Both parts ignore case. A null prefix is equivalent only to another null prefix.
            TypeSelector selector = other as TypeSelector;
            return selector != null && 
                   string.Equals(this.NamespacePrefix, selector.NamespacePrefix, StringUtilities.StringComparisonInvariantCultureIgnoreCase) &&
                   string.Equals(this.ElementName, selector.ElementName, StringUtilities.StringComparisonInvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Returns <c>true</c> if the element name of the selector matches the element name of the element with namespaces being ignored.
        /// </summary>
        /// <param name="elementNode">The element node whose name should be compared to the name of the selector.</param>
        /// <returns><c>true</c> if the element name of the selector matches the element name of the element with namespaces being ignored.</returns>
        private bool DoesLocalNameMatch(Html.HtmlNode elementNode)
        {
            string localName;
            string prefix;
            // The parsed prefix is discarded. Only the local name takes part in the match.
            Html.HtmlUtilities.ParsePrefixedName(elementNode.OriginalName, out localName, out prefix);
            return string.Equals(localName, this.ElementName, StringUtilities.StringComparisonInvariantCultureIgnoreCase);
        }

        #region Properties

        /// <summary> The name of the element type to match. </summary>
        public string ElementName { get; private set; }

        /// <summary> The namespace prefix of the element type to match. </summary>
        public string NamespacePrefix { get; private set; }

        #endregion
    }
}
