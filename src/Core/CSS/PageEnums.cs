namespace Infragistics.Documents.Core.CSS
{
	/// <summary>
	/// Identifies a page pseudo-class of a <see cref="PageSelector"/> (CSS Paged Media, section 4.2).
	/// </summary>
	internal enum PagePseudoClass
	{
		/// <summary>:left, a left page.</summary>
		Left,

		/// <summary>:right, a right page.</summary>
		Right,

		/// <summary>:first, the first page.</summary>
		First,

		/// <summary>:blank, a page left blank by a forced break.</summary>
		Blank,
	}

	/// <summary>
	/// Identifies one of the 16 page-margin boxes addressed by a margin rule (CSS Paged Media, section 5).
	/// </summary>
	internal enum PageMarginArea
	{
		/// <summary>@top-left-corner</summary>
		TopLeftCorner,

		/// <summary>@top-left</summary>
		TopLeft,

		/// <summary>@top-center</summary>
		TopCenter,

		/// <summary>@top-right</summary>
		TopRight,

		/// <summary>@top-right-corner</summary>
		TopRightCorner,

		/// <summary>@bottom-left-corner</summary>
		BottomLeftCorner,

		/// <summary>@bottom-left</summary>
		BottomLeft,

		/// <summary>@bottom-center</summary>
		BottomCenter,

		/// <summary>@bottom-right</summary>
		BottomRight,

		/// <summary>@bottom-right-corner</summary>
		BottomRightCorner,

		/// <summary>@left-top</summary>
		LeftTop,

		/// <summary>@left-middle</summary>
		LeftMiddle,

		/// <summary>@left-bottom</summary>
		LeftBottom,

		/// <summary>@right-top</summary>
		RightTop,

		/// <summary>@right-middle</summary>
		RightMiddle,

		/// <summary>@right-bottom</summary>
		RightBottom,
	}
}
