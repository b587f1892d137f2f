namespace Infragistics.Documents.Core.CSS.Selectors
{
	#region Using Directives

	using System.IO;
	#endregion // Using Directives

	#region Selector Class [Internal, Abstract]

	/// <summary>
	/// A CSS selector.
	/// </summary>
	internal abstract class Selector
	{
		#region CTor
		/// <summary>
		/// Initializes a new <see cref="Selector"/>.
		/// </summary>
		protected Selector()
		{
		}
		#endregion // CTor

		#region Methods

		#region Abstract

		/// <summary>
		/// Calls the visitor's visit method appropriate to this Selector subclass.
		/// </summary>
		/// <param name="visitor">The visitor.</param>
		public abstract void Accept(SelectorVisitor visitor);

		/// <summary>
		/// Returns whether this selector applies to a provided element, and the calculated <see cref="SelectorSpecificity"/> value if it does apply.
		/// </summary>
		/// <param name="info">The query information for the element query.</param>
		/// <param name="specificity">Returns the calculate specificity of the selector if the selector applies to the given element.</param>
		/// <returns>True if the element matches the selector; False otherwise.</returns>
		public abstract bool DoesApplyTo(SelectorQueryInfo info, out SelectorSpecificity specificity);
		
		/// <summary>
		/// Returns whether this selector is equivalent to another provided selector (regardless of their calculated specificity).
		/// </summary>
		/// <param name="other">The other selector to test for equivalence.</param>
		/// <returns>True if the selectors are equivalent; False otherwise.</returns>
		public abstract bool IsEquivalentTo(Selector other);
		#endregion // Abstract

		#region Base Class Overrides
		/// <summary>
		/// Returns an encoded CSS selector string that is equivalent to this selector.
		/// </summary>
		public override string ToString()
		{
			// Use a string writer to track the output from the serialization
			StringWriter writer = new StringWriter();
			// Each call builds its own writer and visitor, so no state is shared between calls.
			// The text comes from the subclass's Accept dispatching to its matching Visit method.
			SerializationContext serializationContext = new SerializationContext(writer, true);

			// Using the visitor pattern construct an appropriate serialization from this selector
			this.Accept(new SerializationSelectorVisitor(serializationContext));

			// Flush to ensure that all content has been written before returning the string result
			writer.Flush();
			return writer.GetStringBuilder().ToString();
		}
		#endregion // Base Class Overrides


		#endregion // Methods
	}
	#endregion // Selector Class
}
