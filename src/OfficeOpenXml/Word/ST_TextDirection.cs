namespace Infragistics.Documents.OfficeOpenXml.Word
{
	/// <summary>The WordprocessingML simple type ST_TextDirection (flow of text): the strict values first, then the transitional-only ones.</summary>
	internal enum ST_TextDirection
	{
		tb,
		rl,
		lr,
		tbV,
		rlV,
		lrV,
		/// <summary>
		/// btLr and every value after it occur only in transitional files.
		/// </summary>
		btLr,
		lrTb,
		lrTbV,
		tbLrV,
		tbRl,
		tbRlV
	}
}
