namespace Infragistics.Documents.OfficeOpenXml.Core
{
    /// <summary>
    /// The conformance class of an Office Open XML document (ECMA-376 Part 1, 22.9.2.2).
    /// </summary>
    internal enum ST_ConformanceClass
    {
        transitional,
        strict,
        /// <summary>
        /// INVALID is not a schema value; only transitional and strict are.
        /// </summary>
        INVALID
    }
}
