using System;
using Infragistics.Documents.Core.CSS.Selectors;

namespace Infragistics.Documents.Core.CSS.Rules
{
    /// <summary> A CSS rule that includes a selector and a style. </summary>
    internal sealed class StyleRule : Rule
    {
        /// <summary>
        /// Initializes a new <see cref="StyleRule"/>.
        /// </summary>
        public StyleRule(Selector selector)
        {
            this.Selector = selector;
            // The block is owned by this rule, so Style is non-null until a caller assigns it
            // through the public setter.
            this.Style = new StyleDeclarationBlock(this);
        }

        /// <inheritdoc />
        public override void Accept(RuleVisitor visitor)
        {
            visitor.VisitStyleRule(this);
        }

        /// <inheritdoc />
        public override bool CanStyleElements
        {
            // Style rules are the rules whose declarations apply to matched elements.
            get { return true; }
        }

        /// <inheritdoc />
        public override bool IsEquivalentTo(Rule other)
        {
            StyleRule rule = other as StyleRule;
            // The selector and the declarations must both be equivalent; a matching selector with
            // different declarations is a different rule.
            return rule != null && this.Selector.IsEquivalentTo(rule.Selector) && this.Style.IsEquivalentTo(rule.Style);
        }

        #region Properties

        /// <summary> Gets the <see cref="Selector"/> of the CSS rule. </summary>
        public Selector Selector { get; private set; }

        /// <summary> Gets the <see cref="StyleDeclarationBlock"/> of the CSS rule. </summary>
        public StyleDeclarationBlock Style { get; set; }

        /// <inheritdoc />
        public override RuleType Type
        {
            get { return RuleType.Style; }
        }

        #endregion
    }
}
