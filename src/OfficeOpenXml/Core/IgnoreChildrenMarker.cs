namespace Infragistics.Documents.OfficeOpenXml.Core
{
    /// <summary>
    /// Pushed on the <see cref="ContextStack"/> by an element callback to have the reader skip the element's children.
    /// </summary>
    internal sealed class IgnoreChildrenMarker
    {
        public static readonly IgnoreChildrenMarker Instance = new IgnoreChildrenMarker();

        /// <summary>
        /// The private constructor keeps Instance the only marker. ContextStack's reference check
        /// depends on that.
        /// </summary>
        private IgnoreChildrenMarker()
        {
        }
    }
}
