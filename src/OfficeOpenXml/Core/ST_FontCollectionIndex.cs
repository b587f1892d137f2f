namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>The DrawingML simple type ST_FontCollectionIndex (theme font a font reference points to).</summary>
	internal enum ST_FontCollectionIndex
	{
		major,
		minor,
		/// <summary>
		/// none means the reference uses no theme font.
		/// </summary>
		none
	}
}
