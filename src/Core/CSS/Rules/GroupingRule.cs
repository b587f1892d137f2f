namespace Infragistics.Documents.Core.CSS.Rules
{
    /// <summary> Base class for rules that can group other rules. </summary>
    internal abstract class GroupingRule : Rule, IRuleOwner
    {
        /// <summary>
        /// Initializes a new <see cref="GroupingRule"/>.
        /// </summary>
        protected GroupingRule()
        {
            // This rule owns the list, so rules added to it get this rule as their parent.
            this.Rules = new RuleList(this);
        }

        /// <inheritdoc />
        void IRuleOwner.OnRuleAdded(IRuleOwner sender, Rule rule)
        {
            // Notifications bubble upward with the original sender unchanged. A group that has no
            // owner drops them.
            if (this.Owner != null)
            {
                this.Owner.OnRuleAdded(sender, rule);
            }
        }

        /// <inheritdoc />
        void IRuleOwner.OnRuleRemoved(IRuleOwner sender, Rule rule)
        {
            if (this.Owner != null)
            {
                this.Owner.OnRuleRemoved(sender, rule);
            }
        }

        /// <inheritdoc />
        public sealed override bool CanStyleElements
        {
            get { return true; }
        }

        /// <inheritdoc />
        internal override void SetOwner(IRuleOwner owner)
        {
            base.SetOwner(owner);
            // Re-owning the children refreshes their ParentStyleSheet, which they copy from this
            // rule.
            foreach (Rule item in this.Rules)
            {
                item.SetOwner(this);
            }
        }

        #region Properties

        /// <summary> Gets the <see cref="RuleList"/> that contains the rules. </summary>
        public RuleList Rules { get; private set; }

        #endregion
    }
}
