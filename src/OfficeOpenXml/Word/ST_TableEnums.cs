namespace Infragistics.Documents.OfficeOpenXml.Word
{
	/// <summary>The WordprocessingML simple type ST_HeightRule (how a row or frame height is applied).</summary>
	internal enum ST_HeightRule
	{
		auto,
		exact,
		atLeast
	}

	/// <summary>The WordprocessingML simple type ST_Merge (vertical merge of a table cell).</summary>
	internal enum ST_Merge
	{
		/// <summary>
		/// Stands for the schema value "continue", a C# keyword; such a cell joins the merge
		/// started above it.
		/// </summary>
		_continue,
		restart
	}

	/// <summary>The WordprocessingML simple type ST_TblLayoutType (table layout algorithm).</summary>
	internal enum ST_TblLayoutType
	{
		/// <summary>
		/// Stands for the schema value "fixed", a C# keyword.
		/// </summary>
		_fixed,
		autofit
	}

	/// <summary>The WordprocessingML simple type ST_TblOverlap (whether a floating table may overlap others).</summary>
	internal enum ST_TblOverlap
	{
		never,
		overlap
	}

	/// <summary>The WordprocessingML simple type ST_TblStyleOverrideType (table part that a conditional style formats).</summary>
	internal enum ST_TblStyleOverrideType
	{
		wholeTable,
		firstRow,
		lastRow,
		firstCol,
		lastCol,
		band1Vert,
		band2Vert,
		band1Horz,
		band2Horz,
		neCell,
		nwCell,
		seCell,
		swCell
	}

	/// <summary>The WordprocessingML simple type ST_TblWidth (unit of a table width: none, fiftieths of a percent, twips, automatic).</summary>
	internal enum ST_TblWidth
	{
		nil,
		/// <summary>
		/// In fiftieths of a percent, 5000 means 100%.
		/// </summary>
		pct,
		dxa,
		auto
	}
}
