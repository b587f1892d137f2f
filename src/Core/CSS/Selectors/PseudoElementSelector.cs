namespace Infragistics.Documents.Core.CSS.Selectors
{
	#region PseudoElementSelector Class [Internal]

	/// <summary>
	/// A <see cref="SingleElementSelector"/> that looks for a specific pseudo element.
	/// (The pseudo element name is prefixed with two colons (::), but we are only supporting old-style
	/// pseudo elements (with a single colon) because these are all that are currently supported).
	/// </summary>
	internal sealed class PseudoElementSelector : SingleElementSelector
	{
		#region CTor
		/// <summary>
		/// Specificity is the base selector's plus (0,0,1). For example, p::first-line with p at
		/// (0,0,1) gives (0,0,2).
		/// </summary>
		public PseudoElementSelector(SingleElementSelector baseSelector, PseudoElementType type)
			: base(baseSelector.Specificity + new SelectorSpecificity(0, 0, 1))
		{
			this.BaseSelector = baseSelector;
            this.Type = type;
		}
		#endregion // CTor

		#region Base Class Overrides

		#region Accept

		public override void Accept(SelectorVisitor visitor)
		{
			visitor.VisitPseudoElementSelector(this);
		}
		#endregion // Accept

		#region DoesApplyTo

		/// <summary>
		/// The base selector gets query info without a pseudo-element type. The simple selectors
		/// return false whenever PseudoElementType is set, so passing info through unchanged would
		/// never match.
		/// </summary>
		public override bool DoesApplyTo(SelectorQueryInfo info)
		{
			// If the pseudo element type of the query info does not match our type, then no need to check the base selector
			if (info.PseudoElementType == this.Type)
				return this.BaseSelector.DoesApplyTo(new SelectorQueryInfo(info.ParentStyleSheet, info.Element));

			// This means that the element that we are checking against a rule is not the pseudo element
			// (which just means that this element doesn't match any rules).
			return false;
		}
		#endregion // DoesApplyTo

		#region IsEquivalentTo
		public override bool IsEquivalentTo(Selector other)
		{
			PseudoElementSelector otherAsPseudoElementSelector = other as PseudoElementSelector;
			// Requires both the same pseudo-element type and an equivalent base selector.
			return otherAsPseudoElementSelector != null
				&& this.Type == otherAsPseudoElementSelector.Type
				&& this.BaseSelector.IsEquivalentTo(otherAsPseudoElementSelector.BaseSelector);
		}
		#endregion // IsEquivalentTo

		#endregion // Base Class Overrides

		#region Properties
		/// <summary>
		/// Gets the base selector to which the pseudo element is applied
		/// (i.e. the x in 'x::after')
		/// </summary>
		public SingleElementSelector BaseSelector { get; private set; }

		/// <summary>
		/// Gets the type of pseudo element that this selector looks for.
		/// </summary>
		public PseudoElementType Type { get; private set; }
		#endregion // Properties
	}
	#endregion // PseudoElementSelector Class
}
