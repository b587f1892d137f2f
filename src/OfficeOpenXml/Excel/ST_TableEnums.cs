namespace Infragistics.Documents.OfficeOpenXml.Excel
{
    /// <summary>The SpreadsheetML simple type ST_TableStyleType (part of a table a table style element formats).</summary>
    internal enum ST_TableStyleType
    {
        /// <summary>
        /// Member names keep the schema's spelling and lowercase-first casing (wholeTable,
        /// pageFieldValues). Keep them unchanged in case values are matched to file text by name.
        /// </summary>
        wholeTable,
        headerRow,
        totalRow,
        firstColumn,
        lastColumn,
        firstRowStripe,
        secondRowStripe,
        firstColumnStripe,
        secondColumnStripe,
        firstHeaderCell,
        lastHeaderCell,
        firstTotalCell,
        lastTotalCell,
        firstSubtotalColumn,
        secondSubtotalColumn,
        thirdSubtotalColumn,
        firstSubtotalRow,
        secondSubtotalRow,
        thirdSubtotalRow,
        blankRow,
        firstColumnSubheading,
        secondColumnSubheading,
        thirdColumnSubheading,
        firstRowSubheading,
        secondRowSubheading,
        thirdRowSubheading,
        pageFieldLabels,
        pageFieldValues
    }

    /// <summary>The SpreadsheetML simple type ST_TableType (data source of a table).</summary>
    internal enum ST_TableType
    {
        worksheet,
        xml,
        queryTable
    }

    /// <summary>The SpreadsheetML simple type ST_TotalsRowFunction (function of a table totals row cell).</summary>
    internal enum ST_TotalsRowFunction
    {
        /// <summary>
        /// none means the totals row cell has no function. custom goes with a formula of its own
        /// rather than a built-in function.
        /// </summary>
        none,
        sum,
        min,
        max,
        average,
        count,
        countNums,
        stdDev,
        var,
        custom
    }
}
