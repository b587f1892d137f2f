/*
 * Declares the core-properties namespace (prefix cp) and reads and writes its metadata elements:
 * category, contentStatus, keywords, lastModifiedBy, revision and version. Each element name is a
 * full string of the namespace URI, a '/' and the local name, matching the strict qualified names
 * that part managers compare against. Most readers and writers forward to the shared string
 * helpers on XmlNamespaceDefinitionBase, passing the element name, the cp prefix and a space mode.
 * WriteCorePropertiesElement opens the root element and declares the cp, dc, dcterms, dcmitype and
 * xsi namespaces on it, so the child elements written next can use those prefixes.
 */
using System.Diagnostics;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

namespace Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions
{
    internal sealed class CoreProperties : XmlNamespaceDefinitionBase
    {
        /// <summary>
        /// The single shared instance. The constructor is private, so this is the only object, and
        /// WriteCorePropertiesElement passes it to WriteNamespaceDeclaration.
        /// </summary>
        public static readonly CoreProperties Instance = new CoreProperties();

        // Private constants.

        private const string Namespace = "http://schemas.openxmlformats.org/package/2006/metadata/core-properties";
        /// <summary>
        /// The same prefix is passed to every writer in this class and is returned by
        /// NamespacePrefix, so the prefix on the elements matches the prefix declared on the root.
        /// </summary>
        private const string _NamespacePrefix = "cp";

        // Public element names.


        public const string category = "http://schemas.openxmlformats.org/package/2006/metadata/core-properties/category";
        // ElementDefinition:
        // {
        //     Namespace: http://schemas.openxmlformats.org/package/2006/metadata/core-properties
        //     Ns Prefix: cp
        //     Name:      category
        // }

        public const string contentStatus = "http://schemas.openxmlformats.org/package/2006/metadata/core-properties/contentStatus";
        // ElementDefinition:
        // {
        //     Namespace: http://schemas.openxmlformats.org/package/2006/metadata/core-properties
        //     Ns Prefix: cp
        //     Name:      contentStatus
        // }

        public const string coreProperties = "http://schemas.openxmlformats.org/package/2006/metadata/core-properties/coreProperties";
        // ElementDefinition:
        // {
        //     Namespace: http://schemas.openxmlformats.org/package/2006/metadata/core-properties
        //     Ns Prefix: cp
        //     Name:      coreProperties
        // }

        public const string keywords = "http://schemas.openxmlformats.org/package/2006/metadata/core-properties/keywords";
        // ElementDefinition:
        // {
        //     Namespace: http://schemas.openxmlformats.org/package/2006/metadata/core-properties
        //     Ns Prefix: cp
        //     Name:      keywords
        // }

        public const string lastModifiedBy = "http://schemas.openxmlformats.org/package/2006/metadata/core-properties/lastModifiedBy";
        // ElementDefinition:
        // {
        //     Namespace: http://schemas.openxmlformats.org/package/2006/metadata/core-properties
        //     Ns Prefix: cp
        //     Name:      lastModifiedBy
        // }

        public const string revision = "http://schemas.openxmlformats.org/package/2006/metadata/core-properties/revision";
        // ElementDefinition:
        // {
        //     Namespace: http://schemas.openxmlformats.org/package/2006/metadata/core-properties
        //     Ns Prefix: cp
        //     Name:      revision
        // }

        public const string version = "http://schemas.openxmlformats.org/package/2006/metadata/core-properties/version";
        // ElementDefinition:
        // {
        //     Namespace: http://schemas.openxmlformats.org/package/2006/metadata/core-properties
        //     Ns Prefix: cp
        //     Name:      version
        // }


        // Private constructor to create a singleton instance
        private CoreProperties()
        {
        }

        /// <summary>
        /// Returns the same URI for every conformance value. Transitional and strict both break out
        /// of the switch, and any other value skips it entirely.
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

        public static void ReadCategoryElement(XmlPartManagerBase partManager, out string value)
        {
            // Category and contentStatus use HonorBoth, while lastModifiedBy, revision and version
            // use None. Changing the mode here changes only how this element's text is handled.
            XmlNamespaceDefinitionBase.ReadXmlStringElement(partManager, CoreProperties.category, out value, PreserveSpaceMode.HonorBoth);
        }

        public static void WriteCategoryElement(XmlPartManagerBase partManager, string value)
        {
            XmlNamespaceDefinitionBase.WriteXmlStringElement(partManager, CoreProperties.category, _NamespacePrefix, value, null, PreserveSpaceMode.HonorBoth);
        }

        public static void ReadContentStatusElement(XmlPartManagerBase partManager, out string value)
        {
            XmlNamespaceDefinitionBase.ReadXmlStringElement(partManager, CoreProperties.contentStatus, out value, PreserveSpaceMode.HonorBoth);
        }

        public static void WriteContentStatusElement(XmlPartManagerBase partManager, string value)
        {
            XmlNamespaceDefinitionBase.WriteXmlStringElement(partManager, CoreProperties.contentStatus, _NamespacePrefix, value, null, PreserveSpaceMode.HonorBoth);
        }

        /// <summary>
        /// Because of the Conditional attribute, calls to this method are compiled only in DEBUG
        /// builds. It resolves each attribute's strict name but reads no values out and returns
        /// nothing.
        /// </summary>
        [Conditional("DEBUG")]
        public static void ReadCorePropertiesElement(XmlPartManagerBase partManager)
        {
            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo attributeName = attributeValue.AttributeName;
                // A strict name joins the namespace URI and the local name with '/'. For example,
                // xml:lang resolves to the XML namespace URI followed by "/lang".
                string strictQualifiedAttrName = attributeName.GetStrictQualifiedName(partManager.DocumentManager);
            }
        }

        public static void WriteCorePropertiesElement(XmlPartManagerBase partManager)
        {
            // The start element is left open and no end tag is written here. The namespace
            // declarations must follow it before any child content, because attributes can only be
            // added to an open start tag.
            partManager.XmlWriteManager.WriteStartElement(CoreProperties.coreProperties, _NamespacePrefix);

            ST_ConformanceClass conformance = partManager.DocumentManager.Conformance;

            // The false argument is passed the same way for all five declarations. Their order
            // only sets the order of the xmlns attributes on the root.
            partManager.XmlWriteManager.WriteNamespaceDeclaration(CoreProperties.Instance, false);
            partManager.XmlWriteManager.WriteNamespaceDeclaration(DcElements.Instance, false);
            partManager.XmlWriteManager.WriteNamespaceDeclaration(DcTerms.Instance, false);
            partManager.XmlWriteManager.WriteNamespaceDeclaration(DcDcmiType.Instance, false);
            partManager.XmlWriteManager.WriteNamespaceDeclaration(XmlSchemaInstance.Instance, false);
        }

        public static void ReadKeywordsElement(XmlPartManagerBase partManager, out string langValue, out string value)
        {
            // Stays null when the element has no xml:lang attribute. Other attributes are skipped
            // without error.
            langValue = null;

            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo attributeName = attributeValue.AttributeName;
                string strictQualifiedAttrName = attributeName.GetStrictQualifiedName(partManager.DocumentManager);
                switch(strictQualifiedAttrName)
                {
                    // This is the strict form of xml:lang: the XML namespace URI plus "/lang".
                    // Matching on the strict name means any prefix bound to that namespace will
                    // match.
                    case "http://www.w3.org/XML/1998/namespace/lang":
                    {
                        langValue = attributeValue.Value;
                        break;
                    }
                }
            }

            // The text is read after the attribute loop and does not depend on it, so keywords
            // with no lang still return their value.
            value = partManager.XmlReadManager.CurrentElementValue;
        }

        public static void WriteKeywordsElement(XmlPartManagerBase partManager, string langValue, string value)
        {
            partManager.XmlWriteManager.WriteStartElement(CoreProperties.keywords, _NamespacePrefix);

            // The attribute is written before the value because content can't precede attributes
            // on an open element.
            partManager.XmlWriteManager.WriteAttribute("http://www.w3.org/XML/1998/namespace/lang", langValue);

            // Write the element value
            //
            partManager.XmlWriteManager.WriteValue(value);
        }

        public static void ReadLastModifiedByElement(XmlPartManagerBase partManager, out string value)
        {
            // Uses space mode None, unlike category and contentStatus.
            XmlNamespaceDefinitionBase.ReadXmlStringElement(partManager, CoreProperties.lastModifiedBy, out value, PreserveSpaceMode.None);
        }

        public static void WriteLastModifiedByElement(XmlPartManagerBase partManager, string value)
        {
            XmlNamespaceDefinitionBase.WriteXmlStringElement(partManager, CoreProperties.lastModifiedBy, _NamespacePrefix, value, null, PreserveSpaceMode.None);
        }

        public static void ReadRevisionElement(XmlPartManagerBase partManager, out string value)
        {
            XmlNamespaceDefinitionBase.ReadXmlStringElement(partManager, CoreProperties.revision, out value, PreserveSpaceMode.None);
        }

        public static void WriteRevisionElement(XmlPartManagerBase partManager, string value)
        {
            XmlNamespaceDefinitionBase.WriteXmlStringElement(partManager, CoreProperties.revision, _NamespacePrefix, value, null, PreserveSpaceMode.None);
        }

        public static void ReadVersionElement(XmlPartManagerBase partManager, out string value)
        {
            XmlNamespaceDefinitionBase.ReadXmlStringElement(partManager, CoreProperties.version, out value, PreserveSpaceMode.None);
        }

        public static void WriteVersionElement(XmlPartManagerBase partManager, string value)
        {
            XmlNamespaceDefinitionBase.WriteXmlStringElement(partManager, CoreProperties.version, _NamespacePrefix, value, null, PreserveSpaceMode.None);
        }
    }
}
