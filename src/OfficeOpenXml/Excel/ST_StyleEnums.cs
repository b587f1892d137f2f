namespace Infragistics.Documents.OfficeOpenXml.Excel
{
    /// <summary>The SpreadsheetML simple type ST_BorderStyle (line style of a cell border).</summary>
    internal enum ST_BorderStyle
    {
        /// <summary>
        /// Value 0, so an unset border style reads as none.
        /// </summary>
        none,
        thin,
        medium,
        dashed,
        dotted,
        thick,
        /// <summary>
        /// Prefixed because double is a C# keyword.
        /// </summary>
        _double,
        hair,
        mediumDashed,
        dashDot,
        mediumDashDot,
        dashDotDot,
        mediumDashDotDot,
        slantDashDot
    }

    /// <summary>The SpreadsheetML simple type ST_PatternType (pattern of a cell fill).</summary>
    internal enum ST_PatternType
    {
        /// <summary>
        /// Value 0, so an unset fill pattern reads as none.
        /// </summary>
        none,
        solid,
        mediumGray,
        darkGray,
        lightGray,
        darkHorizontal,
        darkVertical,
        darkDown,
        darkUp,
        darkGrid,
        darkTrellis,
        lightHorizontal,
        lightVertical,
        lightDown,
        lightUp,
        lightGrid,
        lightTrellis,
        gray125,
        gray0625
    }

    /// <summary>The SpreadsheetML simple type ST_GradientType (type of a gradient fill).</summary>
    internal enum ST_GradientType
    {
        linear,
        path
    }

    /// <summary>The SpreadsheetML simple type ST_HorizontalAlignment (horizontal alignment of cell content).</summary>
    internal enum ST_HorizontalAlignment
    {
        /// <summary>
        /// Value 0, so an unset horizontal alignment reads as general.
        /// </summary>
        general,
        left,
        center,
        right,
        fill,
        justify,
        centerContinuous,
        distributed
    }

    /// <summary>The SpreadsheetML simple type ST_VerticalAlignment (vertical alignment of cell content).</summary>
    internal enum ST_VerticalAlignment
    {
        /// <summary>
        /// Value 0, so an unset vertical alignment reads as top.
        /// </summary>
        top,
        center,
        bottom,
        justify,
        distributed
    }

    /// <summary>The SpreadsheetML simple type ST_FontScheme (theme font a font belongs to).</summary>
    internal enum ST_FontScheme
    {
        /// <summary>
        /// Value 0, so an unset scheme reads as none.
        /// </summary>
        none,
        major,
        minor
    }

    /// <summary>The SpreadsheetML simple type ST_UnderlineValues (underline of a font).</summary>
    internal enum ST_UnderlineValues
    {
        /// <summary>
        /// Value 0, not none, so an unset underline reads as single.
        /// </summary>
        _single,
        /// <summary>
        /// Prefixed because double is a C# keyword.
        /// </summary>
        _double,
        singleAccounting,
        doubleAccounting,
        none
    }
}
