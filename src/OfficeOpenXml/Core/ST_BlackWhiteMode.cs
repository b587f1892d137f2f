namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>The DrawingML simple type ST_BlackWhiteMode (black and white display mode of a shape).</summary>
	internal enum ST_BlackWhiteMode
	{
		/// <summary>
		/// clr shows the shape in its normal colours.
		/// </summary>
		clr,
		auto,
		gray,
		ltGray,
		invGray,
		grayWhite,
		blackGray,
		blackWhite,
		black,
		white,
		hidden
	}
}
