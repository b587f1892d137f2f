using System;
using System.IO;

namespace Infragistics.Documents.Core.CSS.Rules
{
    /// <summary> Represents a rule within a CSS stylesheet. </summary>
    internal abstract class Rule
    {
        /// <summary>
        /// Get the rule that contains this one.
        /// </summary>
        public GroupingRule ParentRule { get; private set; }

        /// <summary>
        /// Gets the parent stylesheet associated with this instance, or <c>null</c> if none exists.
        /// </summary>
        public CSSStyleSheet ParentStyleSheet { get; private set; }

        /// <summary>
        /// Gets the parent owner.
        /// </summary>
        public IRuleOwner Owner
        {
            get
            {
                // A nested rule reports its grouping rule and only a top-level rule reports the
                // style sheet. A detached rule reports null.
                if (this.ParentRule != null)
                {
                    return this.ParentRule;
                }
                return this.ParentStyleSheet;
            }
        }

        /// <summary>
        /// Initializes a new <see cref="Rule"/>.
        /// </summary>
        public Rule()
        {
        }

        /// <summary>
        /// Accept the visitor.
        /// </summary>
        /// <param name="visitor">The visitor.</param>
        public abstract void Accept(RuleVisitor visitor);

        /// <summary>
        /// Determine if this rule can style elements since CSS3 required recognition but not support for at-rules
        /// </summary>
        public abstract bool CanStyleElements { get; }

        /// <summary>
        /// Gets the type of the rule.
        /// </summary>
        public abstract RuleType Type { get; }

        /// <inheritdoc />
        public override string ToString()
        {
            StringWriter writer = new StringWriter();
            Accept(new SerializationRuleVisitor(new SerializationContext(writer, false)));
            return writer.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Determine if this rule is equivalent to another
        /// </summary>
        /// <param name="other">The other rule to compare to</param>
        public abstract bool IsEquivalentTo(Rule other);

        /// <summary>
        /// Sets the owner.
        /// </summary>
        /// <param name="owner">The new owner of the rule, or <c>null</c>.</param>
        internal virtual void SetOwner(IRuleOwner owner)
        {
            // ParentStyleSheet is copied from the grouping rule, so it stays null while that group
            // is detached. GroupingRule.SetOwner pushes the sheet down once the group is attached.
            // A null owner or an owner of any other type clears both parents.
            this.ParentRule = owner as GroupingRule;
            if (this.ParentRule != null)
            {
                this.ParentStyleSheet = this.ParentRule.ParentStyleSheet;
                return;
            }
            this.ParentStyleSheet = owner as CSSStyleSheet;
        }
    }
}
