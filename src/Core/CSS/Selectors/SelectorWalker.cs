/*
 * Extends the visitor to recurse through composite selectors, visiting nested selectors in
 * left-to-right source order, while leaf selectors fall through to DefaultVisit from the base
 * class.
 */
namespace Infragistics.Documents.Core.CSS.Selectors
{
	#region SelectorWalker Class [Internal]

	/// <summary>
	/// Provides a <see cref="SelectorVisitor"/> that walks into the nested selectors of a <see cref="Selector"/> structure.
	/// </summary>
	internal abstract class SelectorWalker : SelectorVisitor
	{
		/// <summary>
		/// Composite nodes themselves never reach DefaultVisit here; only their children are
		/// visited, ancestor before descendant.
		/// </summary>
		public override void VisitDescendantCombinatorSelector(DescendantCombinatorSelector selector)
		{
			selector.AncestorSelector.Accept(this);
			selector.DescendantSelector.Accept(this);
		}

		public override void VisitNegationPseudoClassSelector(NegationPseudoClassSelector selector)
		{
			selector.Argument.Accept(this);
		}

		/// <summary>
		/// Only the base selector is walked; the pseudo-element type has no selector node.
		/// </summary>
		public override void VisitPseudoElementSelector(PseudoElementSelector selector)
		{
			selector.BaseSelector.Accept(this);
		}

        /// <summary>
        /// Members are visited in list order, and an empty group visits nothing.
        /// </summary>
        public override void VisitSelectorGroup(SelectorGroup selector)
        {
            for (int i = 0; i < selector.Selectors.Count; i++)
                selector.Selectors[i].Accept(this);
        }

        public override void VisitSiblingCombinatorSelector(SiblingCombinatorSelector selector)
		{
			selector.PreviousSelector.Accept(this);
			selector.NextSelector.Accept(this);
		}

		public override void VisitSimpleSelectorSequence(SimpleSelectorSequence selector)
		{
			foreach (SimpleSelector component in selector.Components)
				component.Accept(this);
		}
	}
	#endregion // SelectorWalker Class
}
