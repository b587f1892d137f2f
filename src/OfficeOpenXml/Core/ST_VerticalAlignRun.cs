namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>The shared simple type ST_VerticalAlignRun (vertical position of a run: baseline, superscript, subscript).</summary>
	internal enum ST_VerticalAlignRun
	{
		/// <summary>
		/// Member names are spelled exactly as the schema values.
		/// </summary>
		baseline,
		superscript,
		subscript
	}
}
