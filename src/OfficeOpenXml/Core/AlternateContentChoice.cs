using System;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
    /// <summary>
    /// One mc:Choice of an mc:AlternateContent element being written: the namespace it requires and the action that
    /// writes its content.
    /// </summary>
    internal sealed class AlternateContentChoice
    {
        /// <summary>
        /// Only the action is stored, so the content is written when WriteContent is invoked, not
        /// here. The values are set only here.
        /// </summary>
        public AlternateContentChoice(XmlNamespaceDefinitionBase requiredNamespace, Action writeContent)
        {
            this.RequiredNamespace = requiredNamespace;
            this.WriteContent = writeContent;
        }

        public XmlNamespaceDefinitionBase RequiredNamespace { get; private set; }

        public Action WriteContent { get; private set; }
    }
}
