namespace Infragistics.Documents.OfficeOpenXml.Core
{
    /// <summary>
    /// What the reader does with an element for which no callbacks are registered.
    /// </summary>
    internal enum UnknownElementAction
    {
        /// <summary>Skip the element and its children.</summary>
        Ignore,

        /// <summary>Build an <see cref="UnknownElementCache"/> tree of the element and hand it to
        /// XmlPartManagerBase.OnUnknownStructureElementAndChildrenLoaded.</summary>
        CacheStructure,

        /// <summary>Hand the element's XML text to XmlPartManagerBase.OnUnknownXmlLoaded.</summary>
        CacheRawXml,
    }
}
