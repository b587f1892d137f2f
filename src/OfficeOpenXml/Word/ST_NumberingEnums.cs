namespace Infragistics.Documents.OfficeOpenXml.Word
{
	/// <summary>The WordprocessingML simple type ST_LevelSuffix (what follows the number of a list level).</summary>
	internal enum ST_LevelSuffix
	{
		tab,
		space,
		/// <summary>
		/// No character goes between the level number and the paragraph text.
		/// </summary>
		nothing
	}

	/// <summary>The WordprocessingML simple type ST_MultiLevelType (kind of abstract numbering definition).</summary>
	internal enum ST_MultiLevelType
	{
		singleLevel,
		multilevel,
		hybridMultilevel
	}
}
