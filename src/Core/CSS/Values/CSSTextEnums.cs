namespace Infragistics.Documents.Core.CSS.Values
{
	/// <summary>
	/// Represents a value of the CSS 'direction' property.
	/// </summary>
	internal enum CSSDirection
	{
		/// <summary>ltr: left to right.</summary>
		Ltr,

		/// <summary>rtl: right to left.</summary>
		Rtl,

		/// <summary>The property table's name for <see cref="Ltr"/>.</summary>
		LeftToRight = Ltr,
	}

	/// <summary>
	/// Represents a value of the CSS 'text-align' property.
	/// </summary>
	internal enum CSSTextAlign
	{
		/// <summary>left</summary>
		Left,

		/// <summary>right</summary>
		Right,

		/// <summary>center</summary>
		Center,

		/// <summary>justify</summary>
		Justify,

		/// <summary>The initial value: 'left' when 'direction' is ltr and 'right' when it is rtl.</summary>
		DetectFromDirection,
	}

	/// <summary>
	/// Represents a value of the CSS 'text-decoration' property: a combination of decorations.
	/// </summary>
	[System.Flags]
	internal enum CSSTextDecoration : byte
	{
		/// <summary>none</summary>
		None = 0,

		/// <summary>underline</summary>
		Underline = 1,

		/// <summary>overline</summary>
		Overline = 2,

		/// <summary>line-through</summary>
		LineThrough = 4,

		/// <summary>blink</summary>
		Blink = 8,
	}

	/// <summary>
	/// Represents a value of the CSS 'text-transform' property.
	/// </summary>
	internal enum CSSTextTransform
	{
		/// <summary>none</summary>
		None,

		/// <summary>capitalize: the first character of each word in upper case.</summary>
		Capitalize,

		/// <summary>uppercase</summary>
		Uppercase,

		/// <summary>lowercase</summary>
		Lowercase,
	}

	/// <summary>
	/// Represents a value of the CSS 'unicode-bidi' property.
	/// </summary>
	internal enum CSSUnicodeBidi
	{
		/// <summary>normal</summary>
		Normal,

		/// <summary>embed: opens an embedding level in the direction of 'direction'.</summary>
		Embed,

		/// <summary>bidi-override: overrides the bidirectional algorithm with 'direction'.</summary>
		BidiOverride,
	}

	/// <summary>
	/// Represents a keyword of the CSS 'vertical-align' property.
	/// </summary>
	internal enum CSSVerticalAlignType
	{
		/// <summary>baseline</summary>
		Baseline,

		/// <summary>sub</summary>
		Sub,

		/// <summary>super</summary>
		Super,

		/// <summary>top</summary>
		Top,

		/// <summary>text-top</summary>
		TextTop,

		/// <summary>middle</summary>
		Middle,

		/// <summary>bottom</summary>
		Bottom,

		/// <summary>text-bottom</summary>
		TextBottom,
	}

	/// <summary>
	/// Represents a value of the CSS 'white-space' property.
	/// </summary>
	internal enum CSSWhiteSpace
	{
		/// <summary>normal: collapses white space and wraps lines.</summary>
		Normal,

		/// <summary>pre: keeps white space and does not wrap lines.</summary>
		Pre,

		/// <summary>nowrap: collapses white space and does not wrap lines.</summary>
		NoWrap,

		/// <summary>pre-wrap: keeps white space and wraps lines.</summary>
		PreWrap,

		/// <summary>pre-line: collapses white space but keeps line breaks, and wraps lines.</summary>
		PreLine,
	}
}
