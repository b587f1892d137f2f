using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Documents.Core.CSS.Rules
{
    /// <summary> A collection of CSS rules. </summary>
    internal class RuleList : IEnumerable<Rule>
    {
        /// <summary>
        /// Notifications for added and removed rules go to this owner, which passes them up its
        /// chain.
        /// </summary>
        private readonly IRuleOwner _owner;
        private readonly List<Rule> _rules;

        /// <summary>
        /// Initializes a new <see cref="RuleList"/>.
        /// </summary>
        /// <param name="owner">The owner of the rule list.</param>
        public RuleList(IRuleOwner owner)
        {
            _owner = owner;
            _rules = new List<Rule>();
        }

        /// <inheritdoc />
        IEnumerator IEnumerable.GetEnumerator()
        {
            return _rules.GetEnumerator();
        }

        /// <summary>
        /// Adds the specified <see cref="Rule"/> instance.
        /// </summary>
        /// <param name="rule">The rule to add.</param>
        public void Add(Rule rule)
        {
            // Appends. Ownership and notification go through Insert.
            this.Insert(Count, rule);
        }

        /// <inheritdoc />
        public IEnumerator<Rule> GetEnumerator()
        {
            return _rules.GetEnumerator();
        }

        /// <summary>
        /// Inserts a <see cref="Rule"/> at the specified insertion point.
        /// </summary>
        /// <param name="index">The position in the collection to insert the rule at.</param>
        /// <param name="rule">The rule to add.</param>
        public void Insert(int index, Rule rule)
        {
            // The list and the rule's parents are updated before the owner is notified, so
            // handlers see the rule in place. An index outside 0..Count throws before anything
            // changes. A rule already in the list is not rejected.
            _rules.Insert(index, rule);
            rule.SetOwner(_owner);
            _owner.OnRuleAdded(_owner, rule);
        }

        /// <summary>
        /// Removes the specified rule from the collection.
        /// </summary>
        /// <param name="rule">The rule to be removed.</param>
        /// <returns><c>true</c> if the rule was removed successfully.</returns>
        public bool Remove(Rule rule)
        {
            // Only the first occurrence is removed. An absent rule returns false and raises no
            // notification.
            int index = _rules.IndexOf(rule);
            if (index < 0)
            {
                return false;
            }

            this.RemoveAt(index);
            return true;
        }

        /// <summary>
        /// Removes the <see cref="Rule"/> instance at the specified index in the collection.
        /// </summary>
        /// <param name="index">The index of the rule to remove.</param>
        public void RemoveAt(int index)
        {
            Rule rule = _rules[index];
            _rules.RemoveAt(index);
            // The rule is detached before the owner is notified, so handlers see it without
            // parents.
            rule.SetOwner(null);
            _owner.OnRuleRemoved(_owner, rule);
        }

        #region Properties

        /// <summary> Returns the number of rules in the collection. </summary>
        public int Count
        {
            get { return _rules.Count; }
        }

        /// <summary>
        /// Gets the rule at the specified index.
        /// </summary>
        public Rule this[int index]
        {
            get
            {
                return _rules[index];
            }
        }

        #endregion
    }
}
