namespace Infragistics.Documents.OfficeOpenXml.Excel
{
    /// <summary>The SpreadsheetML simple type ST_IconSetType (icon sets), followed by the x14 sets 3Stars, 3Triangles, 5Boxes and NoIcons.</summary>
    internal enum ST_IconSetType
    {
        /// <summary>
        /// Leading underscore because a C# identifier cannot start with a digit.
        /// </summary>
        _3Arrows,
        _3ArrowsGray,
        _3Flags,
        _3TrafficLights1,
        _3TrafficLights2,
        _3Signs,
        _3Symbols,
        _3Symbols2,
        _4Arrows,
        _4ArrowsGray,
        _4RedToBlack,
        _4Rating,
        _4TrafficLights,
        _5Arrows,
        _5ArrowsGray,
        _5Rating,
        _5Quarters,
        /// <summary>
        /// The x14 sets come after the base sets, so the base sets keep values 0 to 16.
        /// </summary>
        _3Stars,
        _3Triangles,
        _5Boxes,
        NoIcons
    }
}
