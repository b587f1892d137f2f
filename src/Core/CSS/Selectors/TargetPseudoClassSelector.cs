namespace Infragistics.Documents.Core.CSS.Selectors
{
	#region TargetPseudoClassSelector Class [Internal]

	/// <summary>
	/// A <see cref="PseudoClassSelector"/> that checks for an element ID match coming from the URL of the current document.
	/// (This is the equivalent of ':target').
	/// </summary>
	internal sealed class TargetPseudoClassSelector : PseudoClassSelector
	{
		#region Instance
		/// <summary>
		/// Gets an instance of this class.
		/// </summary>
		public static readonly TargetPseudoClassSelector Instance = new TargetPseudoClassSelector();
		#endregion // Instance

		#region Constants
		public const string ClassNameLower = "target";
		#endregion // Constants

		#region CTor
		/// <summary>
		/// Private, so the shared Instance is the only object.
		/// </summary>
		private TargetPseudoClassSelector()
		{
		}
		#endregion // CTor

		#region Base Class Overrides

		#region Accept

		public override void Accept(SelectorVisitor visitor)
		{
            visitor.VisitTargetPseudoClassSelector(this);
		}
		#endregion // Accept

		#region DoesApplyTo

		public override bool DoesApplyTo(SelectorQueryInfo info)
		{
			if (info.PseudoElementType != null)
				return false;

			// An element without an Id never matches, even when the document's TargetId is also
			// null.
			return info.Element.Id != null && info.Element.OwnerDocument.TargetId == info.Element.Id;
		}
		#endregion // DoesApplyTo

		#region IsEquivalentTo

		public override bool IsEquivalentTo(Selector other)
		{
			// The selector holds no state, so any instance is equivalent.
			return other is TargetPseudoClassSelector;
		}
		#endregion // IsEquivalentTo

		#endregion // Base Class Overrides
	}
	#endregion // TargetPseudoClassSelector Class
}
