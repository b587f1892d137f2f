namespace Infragistics.Documents.OfficeOpenXml.Excel
{
    /// <summary>The SpreadsheetML simple type ST_CalendarType (calendar of date filters).</summary>
    internal enum ST_CalendarType
    {
        /// <summary>
        /// Value 0, so an unset calendar reads as none.
        /// </summary>
        none,
        gregorian,
        gregorianUs,
        japan,
        taiwan,
        korea,
        hijri,
        thai,
        hebrew,
        gregorianMeFrench,
        gregorianArabic,
        gregorianXlitEnglish,
        gregorianXlitFrench
    }

    /// <summary>The SpreadsheetML simple type ST_DateTimeGrouping (date and time grouping of a filter item).</summary>
    internal enum ST_DateTimeGrouping
    {
        /// <summary>
        /// Members run from coarsest to finest grouping. Keep this order if values are compared or
        /// cast.
        /// </summary>
        year,
        month,
        day,
        hour,
        minute,
        second
    }

    /// <summary>The SpreadsheetML simple type ST_DynamicFilterType (type of a dynamic filter).</summary>
    internal enum ST_DynamicFilterType
    {
        /// <summary>
        /// Prefixed because null is a C# keyword. As value 0 it is also the default.
        /// </summary>
        _null,
        aboveAverage,
        belowAverage,
        tomorrow,
        today,
        yesterday,
        nextWeek,
        thisWeek,
        lastWeek,
        nextMonth,
        thisMonth,
        lastMonth,
        nextQuarter,
        thisQuarter,
        lastQuarter,
        nextYear,
        thisYear,
        lastYear,
        yearToDate,
        /// <summary>
        /// Declared in sequence, so the numeric value rises with the quarter number, and likewise
        /// for M1 to M12.
        /// </summary>
        Q1,
        Q2,
        Q3,
        Q4,
        M1,
        M2,
        M3,
        M4,
        M5,
        M6,
        M7,
        M8,
        M9,
        M10,
        M11,
        M12
    }

    /// <summary>The SpreadsheetML simple type ST_FilterOperator (operator of a custom filter).</summary>
    internal enum ST_FilterOperator
    {
        equal,
        lessThan,
        lessThanOrEqual,
        notEqual,
        greaterThanOrEqual,
        greaterThan
    }

    /// <summary>The SpreadsheetML simple type ST_SortBy (what a sort condition sorts by).</summary>
    internal enum ST_SortBy
    {
        /// <summary>
        /// Value 0, so an unset sort condition sorts by value.
        /// </summary>
        value,
        cellColor,
        fontColor,
        icon
    }

    /// <summary>The SpreadsheetML simple type ST_SortMethod (sort method for East Asian text).</summary>
    internal enum ST_SortMethod
    {
        stroke,
        pinYin,
        none
    }
}
