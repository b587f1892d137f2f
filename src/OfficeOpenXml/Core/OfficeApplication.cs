namespace Infragistics.Documents.OfficeOpenXml.Core
{
    /// <summary>
    /// The application whose package layout a document follows (part names such as /xl/... or /word/...).
    /// </summary>
    internal enum OfficeApplication
    {
        /// <summary>
        /// Open picks Excel for a spreadsheetml root namespace and Word for wordprocessingml.
        /// </summary>
        Excel,
        Word,
    }
}
