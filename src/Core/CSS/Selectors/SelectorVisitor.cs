/*
 * Double-dispatch base for selector trees: each selector's Accept calls the Visit method for its
 * own class, and every Visit method here forwards to DefaultVisit, which does nothing. Subclasses
 * override only the cases they care about. None of these methods descend into nested selectors;
 * SelectorWalker adds that recursion.
 */
namespace Infragistics.Documents.Core.CSS.Selectors
{
	#region SelectorVisitor Class [Internal]

	/// <summary>
	/// Provides a default method to visit each element in a <see cref="Selector"/> structure.
	/// </summary>
	internal class SelectorVisitor
	{
		/// <summary>
		/// Catch-all for every selector kind whose Visit method is not overridden; overriding it
		/// lets a subclass handle all kinds in one method.
		/// </summary>
		public virtual void DefaultVisit(Selector selector)
		{
		}

		public virtual void VisitAttributeSelector(AttributeSelector selector)
		{
			this.DefaultVisit(selector);
		}

		public virtual void VisitClassSelector(ClassSelector selector)
		{
			this.DefaultVisit(selector);
		}

		/// <summary>
		/// Combinators reach DefaultVisit as one unit, without their left and right selectors being
		/// visited.
		/// </summary>
		public virtual void VisitDescendantCombinatorSelector(DescendantCombinatorSelector selector)
		{
			this.DefaultVisit(selector);
		}

		public virtual void VisitDynamicPseudoClassSelector(DynamicPseudoClassSelector selector)
		{
			this.DefaultVisit(selector);
		}

		public virtual void VisitIdSelector(IdSelector selector)
		{
			this.DefaultVisit(selector);
		}

        public virtual void VisitLangPseudoClassSelector(LangPseudoClassSelector selector)
        {
            this.DefaultVisit(selector);
        }

		public virtual void VisitNegationPseudoClassSelector(NegationPseudoClassSelector selector)
		{
			this.DefaultVisit(selector);
		}

        public virtual void VisitNullSingleElementSelector(NullSingleElementSelector selector)
        {
            this.DefaultVisit(selector);
        }

		public virtual void VisitPseudoElementSelector(PseudoElementSelector selector)
		{
			this.DefaultVisit(selector);
		}

		/// <summary>
		/// A group is handed over as a whole; its members are not visited unless a subclass loops
		/// over Selectors.
		/// </summary>
		public virtual void VisitSelectorGroup(SelectorGroup selector)
		{
            this.DefaultVisit(selector);
		}

		public virtual void VisitSiblingCombinatorSelector(SiblingCombinatorSelector selector)
		{
			this.DefaultVisit(selector);
		}

		public virtual void VisitSimpleSelectorSequence(SimpleSelectorSequence selector)
		{
			this.DefaultVisit(selector);
		}

        public virtual void VisitStructuralPseudoClassSelector(StructuralPseudoClassSelector selector)
        {
            this.DefaultVisit(selector);
        }

        public virtual void VisitTargetPseudoClassSelector(TargetPseudoClassSelector selector)
        {
            this.DefaultVisit(selector);
        }

		public virtual void VisitTypeSelector(TypeSelector selector)
		{
			this.DefaultVisit(selector);
		}

        public virtual void VisitUIElementStatePseudoClassSelector(UIElementStatePseudoClassSelector selector)
        {
            this.DefaultVisit(selector);
        }

		public virtual void VisitUniversalSelector(UniversalSelector selector)
		{
			this.DefaultVisit(selector);
		}
	}
	#endregion // SelectorVisitor Class
}
