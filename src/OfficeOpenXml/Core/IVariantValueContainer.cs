namespace Infragistics.Documents.OfficeOpenXml.Core
{
    /// <summary>
    /// Receives the values of vt: elements (docPropsVTypes) read inside a vector or variant.
    /// </summary>
    internal interface IVariantValueContainer
    {
        /// <summary>
        /// The value is typed object because vt: elements carry values of many kinds.
        /// </summary>
        void SetValue(object value, int index);
    }
}
