namespace Infragistics.Documents.Core.CSS.Selectors
{
	#region NullSingleElementSelector Class [Internal]

	/// <summary>
	/// A <see cref="SingleElementSelector"/> that always applies.
	/// (This is the equivalent of the star (*) selector).
	/// </summary>
	internal sealed class NullSingleElementSelector : SingleElementSelector
	{
		#region Instance
		/// <summary>
		/// Gets an instance of this class.
		/// </summary>
		public static readonly NullSingleElementSelector Instance = new NullSingleElementSelector();
		#endregion // Instance

		#region CTor
		/// <summary>
		/// Private; the shared Instance is the only object. Zero specificity means it never adds
		/// weight when combined.
		/// </summary>
		private NullSingleElementSelector()
			: base(SelectorSpecificity.Zero)
		{
		}
		#endregion // CTor

		#region Base Class Overrides

		#region Accept

		public override void Accept(SelectorVisitor visitor)
		{
            visitor.VisitNullSingleElementSelector(this);
		}
		#endregion // Accept

		#region DoesApplyTo
		/// <summary>
		/// Matches every query, including pseudo-element queries.
		/// </summary>
		public override bool DoesApplyTo(SelectorQueryInfo info)
		{
			return true;
		}
		#endregion // DoesApplyTo

		#region IsEquivalentTo
		/// <summary>
		/// It has no state, so any instance is equivalent.
		/// </summary>
		public override bool IsEquivalentTo(Selector other)
		{
			return other is NullSingleElementSelector;
		}
		#endregion // IsEquivalentTo

		#endregion // Base Class Overrides
	}

	#endregion // NullSingleElementSelector Class
}
