namespace Infragistics.Documents.OfficeOpenXml.Excel
{
    /// <summary>The SpreadsheetML simple type ST_CellFormulaType (type of a cell formula).</summary>
    internal enum ST_CellFormulaType
    {
        /// <summary>
        /// Value 0, so an unset formula type reads as normal.
        /// </summary>
        normal,
        array,
        dataTable,
        shared
    }

    /// <summary>The SpreadsheetML simple type ST_Pane (pane of a split or frozen sheet view).</summary>
    internal enum ST_Pane
    {
        /// <summary>
        /// Value 0, so an unset pane reads as bottomRight, not topLeft.
        /// </summary>
        bottomRight,
        topRight,
        bottomLeft,
        topLeft
    }

    /// <summary>The SpreadsheetML simple type ST_PaneState (state of the panes of a sheet view).</summary>
    internal enum ST_PaneState
    {
        split,
        frozen,
        frozenSplit
    }

    /// <summary>The SpreadsheetML simple type ST_SheetViewType (view of a worksheet).</summary>
    internal enum ST_SheetViewType
    {
        normal,
        pageBreakPreview,
        pageLayout
    }

    /// <summary>The SpreadsheetML simple type ST_Orientation (page orientation).</summary>
    internal enum ST_Orientation
    {
        /// <summary>
        /// Prefixed because default is a C# keyword. Value 0, so it is what an unset field holds.
        /// </summary>
        _default,
        portrait,
        landscape
    }

    /// <summary>The SpreadsheetML simple type ST_PageOrder (order in which pages are printed).</summary>
    internal enum ST_PageOrder
    {
        downThenOver,
        overThenDown
    }

    /// <summary>The SpreadsheetML simple type ST_PrintError (how cell errors are printed).</summary>
    internal enum ST_PrintError
    {
        displayed,
        blank,
        dash,
        NA
    }

    /// <summary>The SpreadsheetML simple type ST_CellComments (how cell comments are printed).</summary>
    internal enum ST_CellComments
    {
        /// <summary>
        /// Value 0, so unset means comments are not printed.
        /// </summary>
        none,
        asDisplayed,
        atEnd
    }
}
