namespace Infragistics.Documents.OfficeOpenXml.Core
{
    /// <summary>
    /// What a part manager did when asked to write a cached unknown element in its own way.
    /// </summary>
    internal enum OverwriteRoundTripDataResult
    {
        /// <summary>Nothing was written: the element is written back from the cache.</summary>
        NothingWritten,

        /// <summary>The start tag and attributes were written: the cached children are written inside it.</summary>
        ElementStartWritten,

        /// <summary>The whole element was written: the cache is not used for it.</summary>
        ElementWritten,
    }
}
