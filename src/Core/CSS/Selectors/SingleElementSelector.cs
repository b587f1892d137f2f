namespace Infragistics.Documents.Core.CSS.Selectors
{
	#region SingleElementSelector Class [Internal]
	/// <summary>
	/// Provides a <see cref="Selector"/> that represents a single element selector as opposed to a group selector.
	/// </summary>
	internal abstract class SingleElementSelector : Selector
	{
		public readonly SelectorSpecificity Specificity;

		/// <summary>
		/// Subclasses implement only the plain match test; specificity is fixed when the selector
		/// is built.
		/// </summary>
		public abstract bool DoesApplyTo(SelectorQueryInfo info);

		#region CTor
		public SingleElementSelector(SelectorSpecificity specificity)
		{
			this.Specificity = specificity;
		}
		#endregion // CTor

		#region Methods

		#region DoesApplyTo
		/// <summary>
		/// Sealed, so every single-element selector reports its constant Specificity on a match and
		/// 0:0:0 otherwise.
		/// </summary>
		public sealed override bool DoesApplyTo(SelectorQueryInfo info, out SelectorSpecificity specificity)
		{
			if (this.DoesApplyTo(info))
			{
				specificity = this.Specificity;
				return true;
			}

			specificity = new SelectorSpecificity();
			return false;
		}
		#endregion //DoesApplyTo

		#endregion //Methods
	}
	#endregion // SingleElementSelector Class
}
