using System;

namespace Infragistics.Documents.Core.CSS.Rules
{
    /// <summary> A CSS rule that defines a page margin. </summary>
    internal sealed class MarginRule : Rule
    {
        /// <summary>
        /// Initializes a new <see cref="MarginRule"/>.
        /// </summary>
        /// <param name="area">The <see cref="PageMarginArea"/> of the rule.</param>
        public MarginRule(PageMarginArea area)
        {
            this.Area = area;
            // The block is owned by this rule, so Style is never null.
            this.Style = new StyleDeclarationBlock(this);
        }

        /// <inheritdoc />
        public override void Accept(RuleVisitor visitor)
        {
            visitor.VisitMarginRule(this);
        }

        /// <inheritdoc />
        public override bool CanStyleElements
        {
            // Margin declarations style a page-margin box, not document elements.
            get { return false; }
        }

        /// <inheritdoc />
        public override bool IsEquivalentTo(Rule other)
        {
            MarginRule rule = other as MarginRule;
            // Both the area and the declarations must match, so identical declarations in two
            // different margin areas are not equivalent.
            return rule != null && this.Area == rule.Area && this.Style.IsEquivalentTo(rule.Style);
        }

        #region Properties

        /// <summary> The <see cref="PageMarginArea"/> of the rule. </summary>
        public PageMarginArea Area { get; private set; }

        /// <summary> The CSS name of the margin area. </summary>
        public string Name
        {
            // Computed from Area on each read, so the name cannot drift from Area.
            get { return CSSUtilities.ToCSSText(this.Area); }
        }

        /// <summary> The margin style of the rule. </summary>
        public StyleDeclarationBlock Style { get; private set; }

        /// <inheritdoc />
        public override RuleType Type
        {
            get { return RuleType.Margin; }
        }

        #endregion
    }
}
