using Infragistics.Documents.Core.CSS.Rules;
using Infragistics.Documents.Core.Html;

namespace Infragistics.Documents.Core.CSS
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Represents a CSS stylesheet.
    /// </summary>
    internal class CSSStyleSheet : StyleSheet, IRuleOwner
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of <see cref="CSSStyleSheet"/>.
        /// </summary>
        public CSSStyleSheet()
        {
            // Maps each prefix to its namespace URI for the sheet's namespace rules. The default
            // namespace is kept apart in _defaultNamespace.
            this._namespaces = new Dictionary<string, string>();

            // The sheet owns its rule list; the IRuleOwner callbacks below compare the sender
            // against this sheet.
            this.Rules = new RuleList(this);

            // construct the ImportedStyleSheets collection.
            this.ImportedStyleSheets = new StyleSheetList();
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Gets a collection of <see cref="StyleSheet"/> objects that represent style sheets imported by using the <see cref="ImportRule"/> rule.
        /// </summary>
        public StyleSheetList ImportedStyleSheets { get; private set; }

        /// <summary>
        /// Gets or sets the rule owner for this style sheet.
        /// </summary>
        public Rule OwnerRule { get; set; }

        /// <summary>
        /// Gets the collection of rules for the style sheet.
        /// </summary>
        public RuleList Rules { get; private set; }

        /// <summary>
        /// Gets the scope for the style sheet.
        /// </summary>
        public HtmlNode Scope {get; set;}

        #endregion Properties

        #region Methods

        #region IRuleOwner Members

        /// <summary>
        /// Registers the namespace of a namespace rule added to this style sheet.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="rule">The rule added.</param>
        void IRuleOwner.OnRuleAdded(IRuleOwner sender, Rule rule)
        {
            // Only rules added to this sheet's own list register a namespace. Notifications from
            // other owners are ignored.
            if (object.ReferenceEquals(this, sender))
            {
                NamespaceRule ns = rule as NamespaceRule;

                if (ns != null)
                    this.AddNamespace(ns.Prefix, ns.NamespaceUri);
            }
        }

        void IRuleOwner.OnRuleRemoved(IRuleOwner sender, Rule rule)
        {
            if (object.ReferenceEquals(this, sender))
            {
                NamespaceRule ns = rule as NamespaceRule;

                // Removal goes by prefix alone and drops whatever URI the prefix holds at that
                // moment.
                if (ns != null)
                    this.RemoveNamespace(ns.Prefix);
            }
        }

        #endregion IRuleOwner Members
        #region Namespaces

        private readonly Dictionary<string, string> _namespaces;
        private string _defaultNamespace;

        private void AddNamespace(string prefix, string namespaceUri)
        {
            // A rule without a prefix declares the default namespace. A later rule for the same
            // prefix, or a later default, replaces the earlier one without error.
            if (string.IsNullOrEmpty(prefix))
            {
                this._defaultNamespace = namespaceUri;
                return;
            }

            this._namespaces[prefix] = namespaceUri;
        }

        private void RemoveNamespace(string prefix)
        {
            if (string.IsNullOrEmpty(prefix))
            {
                this._defaultNamespace = null;
                return;
            }

            this._namespaces.Remove(prefix);
        }

        #endregion Namespaces

        /// <summary>
        /// Gets the namespace by its prefix.
        /// </summary>
        /// <param name="prefix">Namespace prefix.</param>
        /// <returns>The namespace or null if not found.</returns>
        public string GetNamespace(string prefix)
        {
            // Without a prefix, the declared default namespace is used, or "*" to match any
            // namespace when none was declared.
            if (prefix == null)
                return this._defaultNamespace ?? "*";

            if (prefix == "*")
                return "*";

            if(prefix == string.Empty)
                return string.Empty;

            string namespaceUri;
            
            if (this._namespaces.TryGetValue(prefix, out namespaceUri))
                return namespaceUri;

            // An undeclared prefix gives null.
            return null;
        }

        /// <summary>
        /// Tests whether this style sheet is the logical equivalent of another sheet. 
        /// </summary>
        /// <param name="other">Another sheet.</param>
        /// <returns>True if this stylesheet is equivalent to another, otherwise - false.</returns>
        public bool IsEquivalentTo(CSSStyleSheet other)
        {
            // Sheets are equivalent only with the same rule count and each pair of rules
            // equivalent in the same order.
            if (this.Rules.Count == other.Rules.Count)
                return this.Rules.Zip(other.Rules, (a,b)=> a.IsEquivalentTo(b)).All(r=>r);

            return false;
        }

        /// <summary>
        /// Serializes the style sheet.
        /// </summary>
        /// <param name="context"><see cref="SerializationContext"/></param>
        public void Serialize(SerializationContext context)
        {
            // One visitor serializes every rule, and each rule is followed by a line break.
            var visithandler = new SerializationRuleVisitor(context);
            foreach (var rule in this.Rules)
            {
                rule.Accept(visithandler);
                context.Writer.WriteLine();
            }
        }

        #endregion Methods
    }
}
