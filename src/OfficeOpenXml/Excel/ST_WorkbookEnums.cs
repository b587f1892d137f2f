namespace Infragistics.Documents.OfficeOpenXml.Excel
{
    /// <summary>The SpreadsheetML simple type ST_SheetState (visibility of a sheet).</summary>
    internal enum ST_SheetState
    {
        visible,
        hidden,
        /// <summary>
        /// veryHidden is distinct from hidden: in Excel such a sheet cannot be unhidden from the
        /// user interface, only programmatically.
        /// </summary>
        veryHidden
    }

    /// <summary>The SpreadsheetML simple type ST_Visibility (visibility of a workbook window).</summary>
    internal enum ST_Visibility
    {
        visible,
        hidden,
        veryHidden
    }

    /// <summary>The SpreadsheetML simple type ST_Objects (how objects are shown in a workbook).</summary>
    internal enum ST_Objects
    {
        all,
        placeholders,
        none
    }

    /// <summary>The SpreadsheetML simple type ST_UpdateLinks (when external links are updated).</summary>
    internal enum ST_UpdateLinks
    {
        /// <summary>
        /// userSet leaves the choice of updating links to the user.
        /// </summary>
        userSet,
        never,
        always
    }
}
