namespace Infragistics.Documents.OfficeOpenXml.Core
{
    /// <summary>
    /// What a part manager did when asked to write a cached unknown element in its own way.
    /// </summary>
    internal enum OverwriteRoundTripDataResult
    {
        /// <summary>Nothing was written: the element is written back from the cache.</summary>
        NothingWritten,
    }
}
