using System;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Documents.Core.CSS.Rules
{
    /// <summary> A CSS rule that describes print pages. </summary>
    internal sealed class PageRule : GroupingRule
    {
        /// <summary> The literal text at the start of the rule. </summary>
        public const string RuleName = "page";

        /// <summary>
        /// Initializes a new <see cref="PageRule"/>.
        /// </summary>
        /// <param name="pageSelectors">The list of <see cref="PageSelector"/> that filters what pages the rule applies to.</param>
        public PageRule(List<PageSelector> pageSelectors)
        {
            // The list is stored by reference, so later changes to the caller's list change this
            // rule's selectors.
            this.PageSelectors = pageSelectors;
            // The block is owned by this rule, so Style is never null.
            this.Style = new StyleDeclarationBlock(this);
        }

        /// <inheritdoc />
        public override void Accept(RuleVisitor visitor)
        {
            visitor.VisitPageRule(this);
        }

        /// <inheritdoc />
        public override bool IsEquivalentTo(Rule other)
        {
            PageRule rule = other as PageRule;
            // The counts are checked first because Zip stops at the shorter sequence and would
            // otherwise accept a prefix match.
            if (rule != null && this.PageSelectors.Count == rule.PageSelectors.Count)
            {
                // The selectors use Equals rather than IsEquivalentTo, and their order matters.
                if (this.PageSelectors.Zip(rule.PageSelectors, (a, b) => a.Equals(b)).All(r => r))
                {
                    // Nested rules are compared by count and then pairwise in order; the page's
                    // own declarations must also be equivalent.
                    if (this.Rules.Count == rule.Rules.Count)
                    {
                        return this.Rules.Zip(rule.Rules, (a, b) => a.IsEquivalentTo(b)).All(r => r) &&
                               this.Style.IsEquivalentTo(rule.Style);
                    }
                }
            }

            return false;
        }

        #region Properties

        /// <summary> The list of <see cref="PageSelector"/> that filters what pages the rule applies to. </summary>
        public List<PageSelector> PageSelectors { get; private set; }

        /// <summary> The page style of the rule. </summary>
        public StyleDeclarationBlock Style { get; private set; }

        /// <inheritdoc />
        public override RuleType Type
        {
            get { return RuleType.Page; }
        }

        #endregion
    }
}
