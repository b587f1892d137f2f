namespace Infragistics.Documents.Core.CSS.Values
{
	/// <summary>
	/// Represents a value of the CSS 'list-style-position' property.
	/// </summary>
	internal enum CSSListStylePosition
	{
		/// <summary>inside: the marker is the first inline box of the principal box.</summary>
		Inside,

		/// <summary>outside: the marker is placed outside the principal box.</summary>
		Outside,
	}

	/// <summary>
	/// Represents a value of the CSS 'list-style-type' property, also used by counter() and counters().
	/// </summary>
	internal enum CSSListStyleType
	{
		/// <summary>disc</summary>
		Disc,

		/// <summary>circle</summary>
		Circle,

		/// <summary>square</summary>
		Square,

		/// <summary>decimal: 1, 2, 3, ...</summary>
		Decimal,

		/// <summary>decimal-leading-zero: 01, 02, 03, ...</summary>
		DecimalLeadingZero,

		/// <summary>lower-roman: i, ii, iii, ...</summary>
		LowerRoman,

		/// <summary>upper-roman: I, II, III, ...</summary>
		UpperRoman,

		/// <summary>lower-greek: α, β, γ, ...</summary>
		LowerGreek,

		/// <summary>lower-latin: a, b, c, ...</summary>
		LowerLatin,

		/// <summary>upper-latin: A, B, C, ...</summary>
		UpperLatin,

		/// <summary>armenian: traditional Armenian numbering.</summary>
		Armenian,

		/// <summary>georgian: traditional Georgian numbering.</summary>
		Georgian,

		/// <summary>lower-alpha: the same as lower-latin.</summary>
		LowerAlpha,

		/// <summary>upper-alpha: the same as upper-latin.</summary>
		UpperAlpha,

		/// <summary>none: no marker.</summary>
		None,
	}
}
