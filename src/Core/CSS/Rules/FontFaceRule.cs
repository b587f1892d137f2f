using System;

namespace Infragistics.Documents.Core.CSS.Rules
{
    /// <summary> A rule defining a font-face. </summary>
    internal sealed class FontFaceRule : Rule
    {
        /// <summary> The literal text at the start of the rule. </summary>
        public const string RuleName = "font-face";

        /// <summary>
        /// Initializes a new <see cref="FontFaceRule"/>.
        /// </summary>
        public FontFaceRule()
        {
            // The block is owned by this rule, so every font-face rule always has a non-null
            // Style.
            this.Style = new StyleDeclarationBlock(this);
        }

        /// <inheritdoc />
        public override void Accept(RuleVisitor visitor)
        {
            visitor.VisitFontFaceRule(this);
        }

        /// <inheritdoc />
        public override bool CanStyleElements
        {
            // Font-face descriptors define a font resource rather than element styles.
            get { return false; }
        }

        /// <inheritdoc />
        public override bool IsEquivalentTo(Rule other)
        {
            FontFaceRule rule = other as FontFaceRule;
            // Only the declarations are compared, since a font-face rule has no selector or media
            // list.
            return rule != null && this.Style.IsEquivalentTo(rule.Style);
        }

        #region Properties

        /// <summary> The font-face style for the rule. </summary>
        public StyleDeclarationBlock Style { get; private set; }

        /// <inheritdoc />
        public override RuleType Type
        {
            get { return RuleType.FontFace; }
        }

        #endregion
    }
}
