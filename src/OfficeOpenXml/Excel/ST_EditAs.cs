namespace Infragistics.Documents.OfficeOpenXml.Excel
{
    /// <summary>The SpreadsheetML drawing simple type ST_EditAs (how a two cell anchor moves and resizes with its cells).</summary>
    internal enum ST_EditAs
    {
        /// <summary>
        /// Value 0, so default(ST_EditAs) and any unset field read as twoCell.
        /// </summary>
        twoCell,
        oneCell,
        absolute
    }
}
