namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>The DrawingML simple type ST_BlipCompression (compression state of a picture).</summary>
	internal enum ST_BlipCompression
	{
		email,
		screen,
		print,
		hqprint,
		/// <summary>
		/// hqprint is the high-quality print state; none sets no compression state.
		/// </summary>
		none
	}
}
