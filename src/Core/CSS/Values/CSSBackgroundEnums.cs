namespace Infragistics.Documents.Core.CSS.Values
{
	/// <summary>
	/// Represents a value of the CSS 'background-attachment' property.
	/// </summary>
	internal enum CSSBackgroundAttachment
	{
		/// <summary>scroll: the background scrolls with the element's box.</summary>
		Scroll,

		/// <summary>fixed: the background is fixed to the viewport.</summary>
		Fixed,
	}

	/// <summary>
	/// Represents a horizontal keyword of the CSS 'background-position' property.
	/// </summary>
	internal enum CSSBackgroundPositionHorizontalType
	{
		/// <summary>left (0%)</summary>
		Left,

		/// <summary>center (50%)</summary>
		Center,

		/// <summary>right (100%)</summary>
		Right,
	}

	/// <summary>
	/// Represents a vertical keyword of the CSS 'background-position' property.
	/// </summary>
	internal enum CSSBackgroundPositionVerticalType
	{
		/// <summary>top (0%)</summary>
		Top,

		/// <summary>center (50%)</summary>
		Center,

		/// <summary>bottom (100%)</summary>
		Bottom,
	}

	/// <summary>
	/// Represents a value of the CSS 'background-repeat' property.
	/// </summary>
	internal enum CSSBackgroundRepeat
	{
		/// <summary>repeat: tiled in both directions.</summary>
		Repeat,

		/// <summary>repeat-x: tiled horizontally only.</summary>
		RepeatX,

		/// <summary>repeat-y: tiled vertically only.</summary>
		RepeatY,

		/// <summary>no-repeat: drawn once.</summary>
		NoRepeat,
	}
}
