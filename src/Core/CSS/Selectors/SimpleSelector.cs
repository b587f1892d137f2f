namespace Infragistics.Documents.Core.CSS.Selectors
{
	#region SimpleSelector Class [Internal]

	/// <summary>
	/// Provides a <see cref="SingleElementSelector"/> that represents a type, universal, attribute, class,
	/// ID, negation, or pseudo-class.
	/// </summary>
	internal abstract class SimpleSelector : SingleElementSelector
	{
		#region CTor/DTor

        /// <summary>
        /// Initializes a new <see cref="SimpleSelector" /> with the specified specificity.
        /// </summary>
        public SimpleSelector(SelectorSpecificity specificity)
            : base(specificity)
		{
		}
		#endregion // CTor/DTor

		#region Methods
		#region WithClass
		/// <summary>
		/// Returns a new <see cref="SimpleSelectorSequence"/> containing this selector and a <see cref="ClassSelector"/> named by the
        /// provided value.
		/// </summary>
		/// <param name="className">The value to place in the generated <see cref="ClassSelector.ClassName"/> portion of the
		/// sequence.</param>
		public SimpleSelectorSequence WithClass(string className)
		{
			// This selector is placed first and is not changed. The result's specificity adds
			// 0:1:0, so a type selector "p" with class "x" gives 0:1:1.
			return new SimpleSelectorSequence(this, new ClassSelector(className));
		}
		#endregion //WithClass

		#endregion //Methods
	}
	#endregion // SimpleSelector Class
}
