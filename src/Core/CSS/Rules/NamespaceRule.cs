using System;

namespace Infragistics.Documents.Core.CSS.Rules
{
    /// <summary> A CSS rule that declares a namespace prefix. </summary>
    internal sealed class NamespaceRule : Rule
    {
        /// <summary> The literal text at the start of the rule. </summary>
        public const string RuleName = "namespace";

        /// <summary>
        /// The fields keep the raw, possibly null, values; the properties map null to an empty
        /// string.
        /// </summary>
        private readonly string _namespaceUri;
        private readonly string _prefix;

        /// <summary>
        /// Initializes a new <see cref="NamespaceRule"/>.
        /// </summary>
        /// <param name="prefix">[Optional] The prefix for the namespace. </param>
        /// <param name="namespaceUri">The URI for the namespace.</param>
        public NamespaceRule(string prefix, string namespaceUri)
        {
            _prefix = prefix;
            _namespaceUri = namespaceUri;
        }

        /// <inheritdoc />
        public override void Accept(RuleVisitor visitor)
        {
            visitor.VisitNamespaceRule(this);
        }

        /// <inheritdoc />
        public override bool CanStyleElements
        {
            // A namespace declaration only affects how selectors resolve, so it styles nothing
            // itself.
            get { return false; }
        }

        /// <inheritdoc />
        public override bool IsEquivalentTo(Rule other)
        {
            NamespaceRule rule = other as NamespaceRule;
            // The raw fields are compared, so a null prefix and an empty prefix differ here even
            // though Prefix returns "" for both. Matching is case-insensitive, so "SVG" and "svg"
            // are equal.
            return rule != null && 
                   string.Equals(_namespaceUri, rule._namespaceUri, StringUtilities.StringComparisonInvariantCultureIgnoreCase) &&
                   string.Equals(_prefix, rule._prefix, StringUtilities.StringComparisonInvariantCultureIgnoreCase);
        }

        #region Properties

        /// <summary>
        /// Get the URI from the namespace declaration. If the string is empty then it means 
        /// no namespace would be used for selectors without an explicit namespace prefix.
        /// </summary>
        public string NamespaceUri
        {
            // An empty result means selectors without a prefix use no namespace.
            get { return _namespaceUri ?? ""; }
        }

        /// <summary>
        /// Get the prefix for this namespace declaration. If the string is empty then it means 
        /// that this is a default namespace declaration.
        /// </summary>
        public string Prefix
        {
            get { return _prefix ?? ""; }
        }

        /// <inheritdoc />
        public override RuleType Type
        {
            get { return RuleType.Namespace; }
        }

        #endregion
    }
}
