/*
 * Represents a compound selector such as a type plus classes: it matches only when every component
 * matches the same element, and its specificity is the sum of the components'.
 */
namespace Infragistics.Documents.Core.CSS.Selectors
{
	#region Using Directives

	using System.Diagnostics;
	using System.Linq;
	#endregion // Using Directives

	#region SimpleSelectorSequence Class [Internal]
	/// <summary>
	/// A <see cref="Selector"/> that is a sequence of <see cref="SimpleSelector"/> instances.
	/// </summary>
	internal sealed class SimpleSelectorSequence : SimpleSelector
	{
		#region CTor
		/// <summary>
		/// Specificity is computed from the components in the base constructor call before they are
		/// stored; when a caller passes an array, that same array is kept.
		/// </summary>
		public SimpleSelectorSequence(params SimpleSelector[] components)
            : base(CalculateSpecificity(components))
		{
            this.Components = components;
		}
		#endregion // CTor

		#region Base Class Overrides
		#region Accept
		public override void Accept(SelectorVisitor visitor)
		{
			visitor.VisitSimpleSelectorSequence(this);
		}
		#endregion // Accept

		#region DoesApplyTo

		public override bool DoesApplyTo(SelectorQueryInfo info)
		{
			// All components in the sequence must match
			for (int i = 0; i < this.Components.Length; i++)
			{
				// Components are checked in order and checking stops at the first failure; an
				// empty sequence matches every element.
				if (!this.Components[i].DoesApplyTo(info))
					return false;
			}

			return true;
		}
		#endregion // DoesApplyTo

		#region IsEquivalentTo

		public override bool IsEquivalentTo(Selector other)
		{
			SimpleSelectorSequence otherAsSimpleSelectorSequence = other as SimpleSelectorSequence;
			// Equivalence is positional, so the same components in a different order are not
			// equivalent; the length check is needed because Zip stops at the shorter array.
			if (otherAsSimpleSelectorSequence != null && this.Components.Length == otherAsSimpleSelectorSequence.Components.Length)
			{
				// The sequences are equivalent if all their components are equivalent
				return this.Components.Zip(otherAsSimpleSelectorSequence.Components, (a, b) => a.IsEquivalentTo(b)).All(r => r);
			}

			return false;
		}
		#endregion // IsEquivalentTo
		#endregion // Base Class Overrides

		#region Base Class Helpers
		private static SelectorSpecificity CalculateSpecificity(SimpleSelector[] components)
		{
			// Starts at 0:0:0; for example a TypeSelector (0:0:1) followed by two ClassSelectors
			// (0:1:0 each) sums to 0:2:1.
			SelectorSpecificity specificity = new SelectorSpecificity();
            for (int i = 0; i < components.Length; i++)
                specificity += components[i].Specificity;

			return specificity;
		}

		#region Conditional(DEBUG)
		[Conditional("DEBUG")]
		private void VerifyComponents()
		{
			for (int i = 1; i < this.Components.Length; i++)
			{
			}
		}
		#endregion // Conditional(DEBUG)

		#endregion // Base Class Helpers

		#region Properties

		public SimpleSelector[] Components { get; private set; }
		#endregion //Properties
	}
	#endregion // SimpleSelectorSequence Class
}
