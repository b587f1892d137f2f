namespace Infragistics.Documents.Core.CSS.Selectors
{
	#region PseudoClassSelector Class [Internal]

	/// <summary>
	/// A <see cref="SimpleSelector"/> that checks a pseudo class portion of a selector.
	/// </summary>
	internal abstract class PseudoClassSelector : SimpleSelector
	{
		#region CTor
		/// <summary>
		/// Every pseudo-class counts as one class for specificity: 0:1:0.
		/// </summary>
		protected PseudoClassSelector()
            : base(new SelectorSpecificity(0, 1, 0))
		{
		}
		#endregion // CTor
	}
	#endregion // PseudoClassSelector Class
}
