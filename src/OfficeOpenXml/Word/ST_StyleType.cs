namespace Infragistics.Documents.OfficeOpenXml.Word
{
	/// <summary>The WordprocessingML simple type ST_StyleType (what a style formats).</summary>
	internal enum ST_StyleType
	{
		/// <summary>
		/// Names spell the schema's values exactly; numbering styles format lists.
		/// </summary>
		paragraph,
		character,
		table,
		numbering
	}
}
