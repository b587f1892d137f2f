using System;
using Infragistics.Documents.Core.Html;

namespace Infragistics.Documents.Core.CSS.Selectors
{
    /// <summary> A CSS type selector that matches all element types. </summary>
    internal sealed class UniversalSelector : SimpleSelector
    {
        public const string Name = "*";

        /// <summary>
        /// Initializes a new <see cref="UniversalSelector"/>.
        /// </summary>
        /// <param name="namespacePrefix">The namespace prefix of the element to match against.</param>
        public UniversalSelector(string namespacePrefix = null) : base(SelectorSpecificity.Zero)
        {
            // Specificity is zero, so '*' adds no weight to a compound selector.
            this.NamespacePrefix = namespacePrefix;
        }

        /// <inheritdoc />
        public override void Accept(SelectorVisitor visitor)
        {
            visitor.VisitUniversalSelector(this);
        }

        /// <inheritdoc />
        public override bool DoesApplyTo(SelectorQueryInfo info)
        {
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

            string localName;
            string parsedNamespacePrefix;
            // Unlike TypeSelector, this uses Name rather than OriginalName. The parsed prefix is
            // null when the element has none.
            HtmlUtilities.ParsePrefixedName(info.Element.Name, out localName, out parsedNamespacePrefix);

            // If the namespace is the default namespace then only match elements without a namespace prefix.
            if (namespaceUri == string.Empty)
            {
                // The default namespace matches only elements without a prefix.
                return parsedNamespacePrefix == null;
            }

            // Otherwise, if the namespace is the wildcard namespace then match all elements
            if (namespaceUri == "*")
            {
                return true;
            }
            
            // Otherwise, only match elements with a namespace prefix that matches the selector's namespace prefix.
            return parsedNamespacePrefix == this.NamespacePrefix;
        }

        /// <inheritdoc />
        public override bool IsEquivalentTo(Selector other)
        {
            UniversalSelector selector = other as UniversalSelector;
            // Prefixes are compared ignoring case. A null prefix is equivalent only to another
            // null prefix.
            return selector != null && string.Equals(this.NamespacePrefix, selector.NamespacePrefix, StringUtilities.StringComparisonInvariantCultureIgnoreCase);
        }

        #region Properties

        /// <summary> The namespace prefix of the element type to match. </summary>
        public string NamespacePrefix { get; private set; }

        #endregion
    }
}
