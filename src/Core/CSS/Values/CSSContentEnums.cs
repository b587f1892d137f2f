namespace Infragistics.Documents.Core.CSS.Values
{
	/// <summary>
	/// Represents a keyword value of the CSS 'content' property.
	/// </summary>
	internal enum CSSContentType
	{
		/// <summary>normal: 'none' for ::before and ::after.</summary>
		Normal,

		/// <summary>none: the pseudo-element is not generated.</summary>
		None,
	}

	/// <summary>
	/// Represents a quote keyword in the CSS 'content' property.
	/// </summary>
	internal enum CSSContentQuoteType
	{
		/// <summary>open-quote: inserts the opening quote of the current nesting level, then increments the level.</summary>
		OpenQuote,

		/// <summary>close-quote: decrements the nesting level, then inserts its closing quote.</summary>
		CloseQuote,

		/// <summary>no-open-quote: increments the nesting level without inserting anything.</summary>
		NoOpenQuote,

		/// <summary>no-close-quote: decrements the nesting level without inserting anything.</summary>
		NoCloseQuote,
	}
}
