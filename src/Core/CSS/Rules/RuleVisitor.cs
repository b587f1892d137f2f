namespace Infragistics.Documents.Core.CSS.Rules
{
    /// <summary> Visitor pattern used for rule traversal. </summary>
    internal abstract class RuleVisitor
    {
        /// <summary>
        /// A default visit function called by the specific visit functions; does nothing by default.
        /// </summary>
        /// <param name="rule">The rule.</param>
        public virtual void DefaultVisit(Rule rule)
        {
        }

        /// <summary>
        /// Visit the specified rule.
        /// </summary>
        /// <param name="rule">The rule.</param>
        public virtual void VisitCharsetRule(CharsetRule rule)
        {
            // Every Visit overload forwards here, so overriding DefaultVisit alone handles all
            // rule kinds. An override of a specific overload that skips the base call bypasses
            // DefaultVisit for that kind.
            DefaultVisit(rule);
        }

        /// <summary>
        /// Visit the specified rule.
        /// </summary>
        /// <param name="rule">The rule.</param>
        public virtual void VisitFontFaceRule(FontFaceRule rule)
        {
            DefaultVisit(rule);
        }

        /// <summary>
        /// Visit the specified rule.
        /// </summary>
        /// <param name="rule">The rule.</param>
        public virtual void VisitImportRule(ImportRule rule)
        {
            // The loaded StyleSheet of the import is not visited here; descending into it is left
            // to overrides.
            DefaultVisit(rule);
        }

        /// <summary>
        /// Visit the specified rule.
        /// </summary>
        /// <param name="rule">The rule.</param>
        public virtual void VisitMarginRule(MarginRule rule)
        {
            DefaultVisit(rule);
        }

        /// <summary>
        /// Visit the specified rule.
        /// </summary>
        /// <param name="rule">The rule.</param>
        public virtual void VisitMediaRule(MediaRule rule)
        {
            // The base does not visit the media rule's child Rules; an override must iterate them
            // to traverse the tree.
            DefaultVisit(rule);
        }

        /// <summary>
        /// Visit the specified rule.
        /// </summary>
        /// <param name="rule">The rule.</param>
        public virtual void VisitNamespaceRule(NamespaceRule rule)
        {
            DefaultVisit(rule);
        }

        /// <summary>
        /// Visit the specified rule.
        /// </summary>
        /// <param name="rule">The rule.</param>
        public virtual void VisitPageRule(PageRule rule)
        {
            // As with media rules, nested rules and the page's Style are not visited by the base.
            DefaultVisit(rule);
        }

        /// <summary>
        /// Visit the specified rule.
        /// </summary>
        /// <param name="rule">The rule.</param>
        public virtual void VisitStyleRule(StyleRule rule)
        {
            DefaultVisit(rule);
        }
    }
}
