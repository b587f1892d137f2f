namespace Infragistics.Documents.Core.CSS.Selectors
{
	#region IdSelector Class [Internal]

	/// <summary>
	/// A <see cref="SimpleSelector"/> that looks for an element with a specific ID
	/// (name starts with '#').
	/// </summary>
	internal sealed class IdSelector : SimpleSelector
	{
		#region CTor

		/// <summary>
		/// An id counts in the highest specificity field (1:0:0), so in CompareTo it outweighs any
		/// number of classes or types.
		/// </summary>
		public IdSelector(string idName)
            : base(new SelectorSpecificity(1, 0, 0))
		{
			this.IdName = idName;
		}
		#endregion // CTor

		#region Base Class Overrides

		#region Accept

		public override void Accept(SelectorVisitor visitor)
		{
            visitor.VisitIdSelector(this);
		}
		#endregion // Accept

		#region DoesApplyTo

		public override bool DoesApplyTo(SelectorQueryInfo info)
		{
            if (info.PseudoElementType != null)
                return false;

            // Matching uses string ==, which is ordinal and case-sensitive. IsEquivalentTo below
            // ignores case.
            return this.IdName == info.Element.Id;
		}
		#endregion // DoesApplyTo

		#region IsEquivalentTo

		public override bool IsEquivalentTo(Selector other)
		{
			IdSelector otherAsIdSelector = other as IdSelector;
			return otherAsIdSelector != null
				&& string.Equals(this.IdName, otherAsIdSelector.IdName, StringUtilities.StringComparisonInvariantCultureIgnoreCase);
		}
		#endregion // IsEquivalentTo

		#endregion // Base Class Overrides

		#region Properties
		/// <summary>
		/// Gets the ID of the element that this selector will look for in a document.
		/// </summary>
		public string IdName { get; private set; }
		#endregion // Properties
	}
	#endregion // IdSelector Class
}
