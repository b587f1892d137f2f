namespace Infragistics.Documents.OfficeOpenXml.Excel
{
    using Infragistics.Documents.OfficeOpenXml.Core;

    /// <summary>
    /// Marker element (from, to) that places one corner of an anchor in a cell: the zero-based column 
    /// and row of the cell and the offset, in EMUs, from the cell's top-left corner.
    /// </summary>
    internal class CT_Marker
    {
        /// <summary>
        /// Gets or sets the zero-based column of the cell.
        /// </summary>
        public int Col
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the offset within the column.
        /// </summary>
        public ST_Coordinate ColOff
        {
            // Horizontal distance from the left edge of column Col. At 914400 EMUs per inch and 96
            // DPI, 9525 is one pixel.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the zero-based row of the cell.
        /// </summary>
        public int Row
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the offset within the row.
        /// </summary>
        public ST_Coordinate RowOff
        {
            // Vertical distance from the top edge of row Row, in the same EMU units as ColOff.
            get;
            set;
        }
    }
}
