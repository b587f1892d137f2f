namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>The DrawingML simple type ST_SchemeColorVal (theme colour names).</summary>
	internal enum ST_SchemeColorVal
	{
		bg1,
		tx1,
		bg2,
		tx2,
		accent1,
		accent2,
		accent3,
		accent4,
		accent5,
		accent6,
		hlink,
		folHlink,
		/// <summary>
		/// phClr is the placeholder colour, filled in from the referencing style.
		/// </summary>
		phClr,
		dk1,
		lt1,
		dk2,
		lt2
	}
}
