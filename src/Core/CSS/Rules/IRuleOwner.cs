namespace Infragistics.Documents.Core.CSS.Rules
{
    /// <summary> An object that owns a <see cref="RuleList"/> and is told when rules are added to or removed from it. </summary>
    internal interface IRuleOwner
    {
        /// <summary> Called after a rule has been added to a rule list of <paramref name="sender"/> or of one of its descendants. </summary>
        /// <param name="sender">The owner whose rule list changed.</param>
        /// <param name="rule">The added rule.</param>
        void OnRuleAdded(IRuleOwner sender, Rule rule);

        /// <summary> Called after a rule has been removed from a rule list of <paramref name="sender"/> or of one of its descendants. </summary>
        /// <param name="sender">The owner whose rule list changed.</param>
        /// <param name="rule">The removed rule.</param>
        void OnRuleRemoved(IRuleOwner sender, Rule rule);
    }
}
