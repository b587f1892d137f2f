namespace Infragistics.Documents.Core.CSS.Values
{
	/// <summary>
	/// Represents a value of the CSS 'speak' property.
	/// </summary>
	internal enum CSSSpeak
	{
		/// <summary>normal: language-dependent pronunciation rules.</summary>
		Normal,

		/// <summary>none: the element is not rendered aurally.</summary>
		None,

		/// <summary>spell-out: the text is spelled one letter at a time.</summary>
		SpellOut,
	}

	/// <summary>
	/// Represents a value of the CSS 'speak-header' property.
	/// </summary>
	internal enum CSSSpeakHeader
	{
		/// <summary>once: a table header is spoken once before a series of cells.</summary>
		Once,

		/// <summary>always: a table header is spoken before every cell.</summary>
		Always,
	}

	/// <summary>
	/// Represents a value of the CSS 'speak-numeral' property.
	/// </summary>
	internal enum CSSSpeakNumeral
	{
		/// <summary>digits: a numeral is spoken as individual digits.</summary>
		Digits,

		/// <summary>continuous: a numeral is spoken as a full number.</summary>
		Continuous,
	}

	/// <summary>
	/// Represents a value of the CSS 'speak-punctuation' property.
	/// </summary>
	internal enum CSSSpeakPunctuation
	{
		/// <summary>code: punctuation is spoken literally.</summary>
		Code,

		/// <summary>none: punctuation is rendered as pauses.</summary>
		None,
	}
}
