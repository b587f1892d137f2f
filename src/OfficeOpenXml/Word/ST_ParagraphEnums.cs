namespace Infragistics.Documents.OfficeOpenXml.Word
{
	/// <summary>The WordprocessingML simple type ST_LineSpacingRule (how line spacing is measured).</summary>
	internal enum ST_LineSpacingRule
	{
		/// <summary>
		/// Auto reads the line value in 240ths of a line: 360 gives 1.5 lines.
		/// </summary>
		auto,
		exact,
		atLeast
	}

	/// <summary>The WordprocessingML simple type ST_TextAlignment (vertical alignment of characters on a line).</summary>
	internal enum ST_TextAlignment
	{
		top,
		center,
		baseline,
		bottom,
		auto
	}
}
