/*
 * Holds two anchor client-data flags; both default to false.
 */
namespace Infragistics.Documents.OfficeOpenXml.Excel
{
    internal class CT_AnchorClientData
    {
        public bool FLocksWithSheet { get; set; }
        public bool FPrintsWithSheet { get; set; }
    }
}
