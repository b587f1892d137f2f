namespace Infragistics.Documents.Core.CSS.Selectors
{
	#region NegationPseudoClassSelector Class [Internal]

	/// <summary>
	/// A <see cref="PseudoClassSelector"/> that will return false if a <see cref="SimpleSelector"/> applies.
	/// (This is the equivalent of the :not(<see cref="Argument"/>) pseudo class selector).
	/// </summary>
	internal sealed class NegationPseudoClassSelector : PseudoClassSelector
	{
		#region Constants

		public const string FunctionNameLower = "not";

		#endregion //Constants

		#region CTor
		public NegationPseudoClassSelector(SimpleSelector argument)
		{
			this.Argument = argument;
		}
		#endregion // CTor

		#region Base Class Overrides
		#region Accept
		public override void Accept(SelectorVisitor visitor)
		{
            visitor.VisitNegationPseudoClassSelector(this);
		}
		#endregion // Accept

		#region DoesApplyTo

		public override bool DoesApplyTo(SelectorQueryInfo info)
		{
			// This check is needed because without it the inner selector's false for a
			// pseudo-element query would be negated into true.
			if (info.PseudoElementType != null)
				return false;

			// Specificity comes from the base constructor, not from the argument.
			return !this.Argument.DoesApplyTo(info);
		}
		#endregion // DoesApplyTo

		#region IsEquivalentTo

		public override bool IsEquivalentTo(Selector other)
		{
			NegationPseudoClassSelector otherAsNegationPseudoClassSelector = other as NegationPseudoClassSelector;
			// Two negations are equivalent exactly when their arguments are.
			return otherAsNegationPseudoClassSelector != null
				&& this.Argument.IsEquivalentTo(otherAsNegationPseudoClassSelector.Argument);
		}
		#endregion // IsEquivalentTo

		#endregion // Base Class Overrides

		#region Properties

		/// <summary>
		/// The selector that must not apply in order for this selector to apply.
		/// </summary>
		public SimpleSelector Argument { get; private set; }

		#endregion // Properties
	}

	#endregion // NegationPseudoClassSelector Class
}
