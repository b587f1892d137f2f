/*
 * Represents a group of selectors: it matches when any member matches and reports the highest
 * specificity among the matching members, so the caller gets the strongest weight that applies.
 */
namespace Infragistics.Documents.Core.CSS.Selectors
{
	#region Using Directives

	using System.Collections.Generic;
	using System.Linq;
	#endregion // Using Directives


	#region SelectorGroup Class [Internal]

	/// <summary>
	/// A <see cref="Selector"/> that is a group of <see cref="SingleElementSelector"/> instances.
	/// </summary>
	internal sealed class SelectorGroup : Selector
	{
		#region CTor

		/// <summary>
        /// Creates a new <see cref="SelectorGroup"/>.
		/// </summary>
		public SelectorGroup(List<SingleElementSelector> selectors)
		{
            // The list is kept as given, so later changes to it by the caller change the group.
            this.Selectors = selectors;
		}

        /// <summary>
        /// Creates a new <see cref="SelectorGroup"/>.
        /// </summary>
        public SelectorGroup(params SingleElementSelector[] selectors)
        {
            // The params array is copied into a new list.
            this.Selectors =  new List<SingleElementSelector>(selectors);
        }
		#endregion // CTor

		#region Base Class Overrides

		#region Accept

		public override void Accept(SelectorVisitor visitor)
		{
            visitor.VisitSelectorGroup(this);
		}
		#endregion // Accept

		#region DoesApplyTo

		public override bool DoesApplyTo(SelectorQueryInfo info, out SelectorSpecificity specificity)
		{
			// found lets the first match be taken even when its specificity equals the 0:0:0
			// starting value.
			bool found = false;
			specificity = default(SelectorSpecificity);
			foreach (SingleElementSelector selector in this.Selectors)
			{
				SelectorSpecificity current;
				if (selector.DoesApplyTo(info, out current))
				{
					// Example: for "p, p.note" against <p class="note">, both match with 0:0:1 and
					// 0:1:1; the second compares higher, so 0:1:1 is reported. An empty group
					// returns false with 0:0:0.
					if (!found || current.CompareTo(specificity) > 0)
						specificity = current;
					found = true;
				}
			}

			return found;
		}
		#endregion // DoesApplyTo

		#region IsEquivalentTo

		public override bool IsEquivalentTo(Selector other)
		{
			SelectorGroup otherAsSelectorGroup = other as SelectorGroup;
			// Members are compared by position, so "a, b" and "b, a" are not equivalent; the count
			// check is needed because Zip stops at the shorter list.
			if (otherAsSelectorGroup != null && this.Selectors.Count == otherAsSelectorGroup.Selectors.Count)
			{
				// The selector groups are equivalent if all their selectors are equivalent
				return this.Selectors.Zip(otherAsSelectorGroup.Selectors, (a, b) => a.IsEquivalentTo(b)).All(r => r);
			}

			return false;
		}
		#endregion // IsEquivalentTo
		#endregion // Base Class Overrides

		#region Properties

		public List<SingleElementSelector> Selectors { get; private set; }

		#endregion // Properties
	}
	#endregion // SelectorGroup Class
}
