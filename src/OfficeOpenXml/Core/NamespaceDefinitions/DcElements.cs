/*
 * Declares the Dublin Core elements namespace (prefix dc) and reads and writes its creator,
 * description, subject and title elements through the shared string helpers on
 * XmlNamespaceDefinitionBase. Each element constant is the namespace URI followed directly by the
 * local name. The URI already ends in '/', so no separator is added, which gives names such as
 * ".../1.1/creator". CoreProperties declares this namespace on the core-properties root.
 */
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

namespace Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions
{
    internal sealed class DcElements : XmlNamespaceDefinitionBase
    {
        /// <summary>
        /// The only instance, since the constructor is private. WriteCorePropertiesElement passes
        /// it to WriteNamespaceDeclaration.
        /// </summary>
        public static readonly DcElements Instance = new DcElements();

        // Private constants.

        private const string Namespace = "http://purl.org/dc/elements/1.1/";
        private const string _NamespacePrefix = "dc";

        // Public element names.


        public const string creator = "http://purl.org/dc/elements/1.1/creator";
        // ElementDefinition:
        // {
        //     Namespace: http://purl.org/dc/elements/1.1/
        //     Ns Prefix: dc
        //     Name:      creator
        // }

        public const string description = "http://purl.org/dc/elements/1.1/description";
        // ElementDefinition:
        // {
        //     Namespace: http://purl.org/dc/elements/1.1/
        //     Ns Prefix: dc
        //     Name:      description
        // }

        public const string subject = "http://purl.org/dc/elements/1.1/subject";
        // ElementDefinition:
        // {
        //     Namespace: http://purl.org/dc/elements/1.1/
        //     Ns Prefix: dc
        //     Name:      subject
        // }

        public const string title = "http://purl.org/dc/elements/1.1/title";
        // ElementDefinition:
        // {
        //     Namespace: http://purl.org/dc/elements/1.1/
        //     Ns Prefix: dc
        //     Name:      title
        // }


        // Private constructor to create a singleton instance
        private DcElements()
        {
        }

        /// <summary>
        /// Conformance has no effect: transitional, strict and any other value all return the same
        /// URI.
        /// </summary>
        public override string GetNamespaceUri(ST_ConformanceClass conformance)
        {
            switch(conformance)
            {
            case ST_ConformanceClass.transitional:
            case ST_ConformanceClass.strict:
                break;
            }
            return Namespace;
        }

        public override string NamespacePrefix
        {
            get
            {
                return _NamespacePrefix;
            }
        }

        public static void ReadCreatorElement(XmlPartManagerBase partManager, out string value)
        {
            // Creator uses space mode None, while description, subject and title use HonorBoth.
            // Keep each reader paired with its writer on the same mode.
            XmlNamespaceDefinitionBase.ReadXmlStringElement(partManager, DcElements.creator, out value, PreserveSpaceMode.None);
        }

        public static void WriteCreatorElement(XmlPartManagerBase partManager, string value)
        {
            // Passes the dc prefix, which must match the prefix declared on the root element.
            XmlNamespaceDefinitionBase.WriteXmlStringElement(partManager, DcElements.creator, _NamespacePrefix, value, null, PreserveSpaceMode.None);
        }

        public static void ReadDescriptionElement(XmlPartManagerBase partManager, out string value)
        {
            // Description text is read with HonorBoth, the same mode its writer passes.
            XmlNamespaceDefinitionBase.ReadXmlStringElement(partManager, DcElements.description, out value, PreserveSpaceMode.HonorBoth);
        }

        public static void WriteDescriptionElement(XmlPartManagerBase partManager, string value)
        {
            XmlNamespaceDefinitionBase.WriteXmlStringElement(partManager, DcElements.description, _NamespacePrefix, value, null, PreserveSpaceMode.HonorBoth);
        }

        public static void ReadSubjectElement(XmlPartManagerBase partManager, out string value)
        {
            // Subject uses HonorBoth, matching WriteSubjectElement.
            XmlNamespaceDefinitionBase.ReadXmlStringElement(partManager, DcElements.subject, out value, PreserveSpaceMode.HonorBoth);
        }

        public static void WriteSubjectElement(XmlPartManagerBase partManager, string value)
        {
            XmlNamespaceDefinitionBase.WriteXmlStringElement(partManager, DcElements.subject, _NamespacePrefix, value, null, PreserveSpaceMode.HonorBoth);
        }

        public static void ReadTitleElement(XmlPartManagerBase partManager, out string value)
        {
            // Title uses HonorBoth, matching WriteTitleElement.
            XmlNamespaceDefinitionBase.ReadXmlStringElement(partManager, DcElements.title, out value, PreserveSpaceMode.HonorBoth);
        }

        public static void WriteTitleElement(XmlPartManagerBase partManager, string value)
        {
            XmlNamespaceDefinitionBase.WriteXmlStringElement(partManager, DcElements.title, _NamespacePrefix, value, null, PreserveSpaceMode.HonorBoth);
        }
    }
}
