/*
 * Declares the sle drawing slicer namespace and reads and writes its slicer element, which carries
 * only a name attribute. The reader scans the current element's attributes for that name. The
 * writer opens the element and writes the attribute, leaving the element open. GetNamespaceUri
 * returns one URI regardless of conformance.
 */
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

namespace Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions
{
    internal sealed class Drawing2010Slicer : XmlNamespaceDefinitionBase
    {
        public static readonly Drawing2010Slicer Instance = new Drawing2010Slicer();

        // Private constants.

        private const string Namespace = "http://schemas.microsoft.com/office/drawing/2010/slicer";
        private const string _NamespacePrefix = "sle";

        // Public element names.


        public const string slicer = "http://schemas.microsoft.com/office/drawing/2010/slicer/slicer";
        // ElementDefinition:
        // {
        //     Namespace: http://schemas.microsoft.com/office/drawing/2010/slicer
        //     Ns Prefix: sle
        //     Name:      slicer
        // }


        // Private constructor to create a singleton instance
        private Drawing2010Slicer()
        {
        }

        /// <summary>
        /// The switch does not change the result. Every conformance value returns the same URI.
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

        // Constants

        public const sbyte Default_CT_TextFont_CharsetValue = 1;

        /// <summary>
        /// Unlike the xml:lang case in CoreProperties, this name carries no namespace. It matches
        /// only when an attribute's strict qualified name is exactly "name", as in an unprefixed
        /// attribute.
        /// </summary>
        private const string name_Attribute = "name";

        public static void ReadSlicerElement(XmlPartManagerBase partManager, out string nameValue)
        {
            // Stays null when the element has no name attribute. Other attributes are ignored.
            nameValue = null;

            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo attributeName = attributeValue.AttributeName;
                // Attributes are matched on their strict name rather than their written form.
                string strictQualifiedAttrName = attributeName.GetStrictQualifiedName(partManager.DocumentManager);
                switch(strictQualifiedAttrName)
                {
                    case name_Attribute:
                    {
                        nameValue = attributeValue.Value;
                        break;
                    }
                }
            }

        }

        public static void WriteSlicerElement(XmlPartManagerBase partManager, string nameValue)
        {
            partManager.XmlWriteManager.WriteStartElement(Drawing2010Slicer.slicer, _NamespacePrefix);

            // The attribute is written straight after the start element, before any content. No
            // end tag is written here.
            partManager.XmlWriteManager.WriteAttribute(name_Attribute, nameValue);
        }
    }
}
