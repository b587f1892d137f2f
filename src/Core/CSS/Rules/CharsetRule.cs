using System;

namespace Infragistics.Documents.Core.CSS.Rules
{
    /// <summary> A CSS rule that includes a character encoding for the style sheet. </summary>
    internal sealed class CharsetRule : Rule
    {
        /// <summary> The literal text at the start of the rule. </summary>
        public const string RuleName = "charset";

        /// <summary>
        /// Initializes a new <see cref="CharsetRule"/>.
        /// </summary>
        /// <param name="encoding">The encoding for the rule.</param>
        public CharsetRule(string encoding)
        {
            this.Encoding = encoding;
        }

        /// <inheritdoc />
        public override void Accept(RuleVisitor visitor)
        {
            // Double dispatch selects the charset overload, so visitors need no type tests.
            visitor.VisitCharsetRule(this);
        }

        /// <inheritdoc />
        public override bool CanStyleElements
        {
            // A charset rule holds no declarations, so it never contributes styles to elements.
            get { return false; }
        }

        /// <inheritdoc />
        public override bool IsEquivalentTo(Rule other)
        {
            CharsetRule rule = other as CharsetRule;
            // Encodings are compared with ordinal, case-sensitive equality, so "UTF-8" and "utf-8"
            // are not equivalent here.
            return rule != null && this.Encoding.Equals(rule.Encoding);
        }

        #region Properties

        /// <summary> The encoding for the style sheet. </summary>
        public string Encoding { get; private set; }

        /// <inheritdoc />
        public override RuleType Type
        {
            get { return RuleType.Charset; }
        }

        #endregion
    }
}
