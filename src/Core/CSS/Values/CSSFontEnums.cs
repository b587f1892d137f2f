namespace Infragistics.Documents.Core.CSS.Values
{
	/// <summary>
	/// Represents an absolute-size keyword of the CSS 'font-size' property.
	/// </summary>
	internal enum CSSAbsoluteSize
	{
		/// <summary>xx-small</summary>
		XXSmall,

		/// <summary>x-small</summary>
		XSmall,

		/// <summary>small</summary>
		Small,

		/// <summary>medium</summary>
		Medium,

		/// <summary>large</summary>
		Large,

		/// <summary>x-large</summary>
		XLarge,

		/// <summary>xx-large</summary>
		XXLarge,
	}

	/// <summary>
	/// Represents a relative-size keyword of the CSS 'font-size' property.
	/// </summary>
	internal enum CSSRelativeSize
	{
		/// <summary>larger: one step larger than the parent's font size.</summary>
		Larger,

		/// <summary>smaller: one step smaller than the parent's font size.</summary>
		Smaller,
	}

	/// <summary>
	/// Represents a value of the CSS 'font-style' property.
	/// </summary>
	internal enum CSSFontStyle
	{
		/// <summary>normal</summary>
		Normal,

		/// <summary>italic</summary>
		Italic,

		/// <summary>oblique</summary>
		Oblique,
	}

	/// <summary>
	/// Represents a value of the CSS 'font-variant' property.
	/// </summary>
	internal enum CSSFontVariant
	{
		/// <summary>normal</summary>
		Normal,

		/// <summary>small-caps</summary>
		SmallCaps,
	}

	/// <summary>
	/// Represents a value of the CSS 'font-weight' property.
	/// </summary>
	/// <remarks>
	/// The values rank the weights: ValueN is N / 10, and each keyword sits just above the numeric weight it computes
	/// to when the element has no parent ('normal' and 'lighter' after 400, 'bold' and 'bolder' after 700), so that
	/// <see cref="CSSUtilities.IsBold"/> can test <c>(byte)weight &gt;= (byte)Value700</c>.
	/// </remarks>
	internal enum CSSFontWeight : byte
	{
		/// <summary>100</summary>
		Value100 = 10,

		/// <summary>200</summary>
		Value200 = 20,

		/// <summary>300</summary>
		Value300 = 30,

		/// <summary>400</summary>
		Value400 = 40,

		/// <summary>normal: the same weight as 400.</summary>
		Normal = 41,

		/// <summary>lighter: one weight lighter than the parent's ('normal' without a parent).</summary>
		Lighter = 42,

		/// <summary>500</summary>
		Value500 = 50,

		/// <summary>600</summary>
		Value600 = 60,

		/// <summary>700</summary>
		Value700 = 70,

		/// <summary>bold: the same weight as 700.</summary>
		Bold = 71,

		/// <summary>bolder: one weight bolder than the parent's ('bold' without a parent).</summary>
		Bolder = 72,

		/// <summary>800</summary>
		Value800 = 80,

		/// <summary>900</summary>
		Value900 = 90,
	}

	/// <summary>
	/// Represents a generic font family of the CSS 'font-family' property.
	/// </summary>
	internal enum CSSGenericFamily
	{
		/// <summary>serif</summary>
		Serif,

		/// <summary>sans-serif</summary>
		SansSerif,

		/// <summary>cursive</summary>
		Cursive,

		/// <summary>fantasy</summary>
		Fantasy,

		/// <summary>monospace</summary>
		Monospace,
	}
}
