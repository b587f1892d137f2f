using System;
using System.Linq;

namespace Infragistics.Documents.Core.CSS.Rules
{
    /// <summary> A CSS rule that defines a media section. </summary>
    internal sealed class MediaRule : GroupingRule
    {
        /// <summary> The literal text at the start of the rule. </summary>
        public const string RuleName = "media";

        /// <summary>
        /// Initializes a new <see cref="MediaRule"/>.
        /// </summary>
        /// <param name="media">The <see cref="MediaList"/> indicating the intended destination medium for style information.</param>
        public MediaRule(MediaList media)
        {
            // The child rules are held in the inherited Rules collection, not passed here.
            this.Media = media;
        }

        /// <inheritdoc />
        public override void Accept(RuleVisitor visitor)
        {
            visitor.VisitMediaRule(this);
        }

        /// <inheritdoc />
        public override bool IsEquivalentTo(Rule other)
        {
            MediaRule rule = other as MediaRule;
            // The counts are checked first because Zip stops at the shorter sequence; without the
            // check, a rule whose children are a prefix of the other's would compare equal.
            if (rule != null && this.Rules.Count == rule.Rules.Count)
            {
                // Children are compared pairwise in order, so the same rules in a different order
                // are not equivalent.
                return this.Rules.Zip(rule.Rules, (a, b) => a.IsEquivalentTo(b)).All(r => r) &&
                       this.Media.IsEquivalentTo(rule.Media);
            }
            return false;
        }

        #region Properties

        /// <summary> The medium list of the rule. </summary>
        public MediaList Media { get; private set; }

        /// <inheritdoc />
        public override RuleType Type
        {
            get { return RuleType.Media; }
        }

        #endregion
    }
}
