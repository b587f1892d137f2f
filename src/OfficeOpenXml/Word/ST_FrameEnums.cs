namespace Infragistics.Documents.OfficeOpenXml.Word
{
	/// <summary>The WordprocessingML simple type ST_HAnchor (horizontal anchor of a frame or floating table).</summary>
	internal enum ST_HAnchor
	{
		/// <summary>
		/// Inside and outside depend on whether the page is odd or even.
		/// </summary>
		text,
		margin,
		page
	}

	/// <summary>The WordprocessingML simple type ST_VAnchor (vertical anchor of a frame or floating table).</summary>
	internal enum ST_VAnchor
	{
		text,
		margin,
		page
	}

	/// <summary>The WordprocessingML simple type ST_XAlign (horizontal alignment relative to the anchor).</summary>
	internal enum ST_XAlign
	{
		left,
		center,
		right,
		inside,
		outside
	}

	/// <summary>The WordprocessingML simple type ST_YAlign (vertical alignment relative to the anchor).</summary>
	internal enum ST_YAlign
	{
		/// <summary>
		/// Inline leaves the vertical position in line with the surrounding text.
		/// </summary>
		inline,
		top,
		center,
		bottom,
		inside,
		outside
	}
}
