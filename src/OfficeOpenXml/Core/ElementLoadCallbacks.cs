using System;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
    /// <summary>
    /// The callbacks a part manager registered for one element name: one called when the element's start tag (and,
    /// for a leaf element, its text) has been read, one called when all of its children have been read.
    /// </summary>
    internal struct ElementLoadCallbacks
    {
        public readonly Action<XmlPartManagerBase> OnElementLoaded;

        public readonly Action<XmlPartManagerBase> OnChildrenLoaded;

        /// <summary>
        /// The fields are readonly, so a registered pair cannot change after it is built. Being a
        /// struct, it is copied wherever it is stored or passed.
        /// </summary>
        public ElementLoadCallbacks(Action<XmlPartManagerBase> onElementLoaded, Action<XmlPartManagerBase> onChildrenLoaded)
        {
            this.OnElementLoaded = onElementLoaded;
            this.OnChildrenLoaded = onChildrenLoaded;
        }
    }
}
