/*
 * Declares the Dublin Core terms namespace (prefix dcterms) and reads and writes its created and
 * modified elements as DateTime values. The values go through the shared date-time helpers on
 * XmlNamespaceDefinitionBase, not the string helpers. CoreProperties declares this namespace on
 * the core-properties root. W3CDTF is listed as a value restriction name in the same namespace.
 */
using System;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

namespace Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions
{
    internal sealed class DcTerms : XmlNamespaceDefinitionBase
    {
        /// <summary>
        /// The only instance, since the constructor is private. CoreProperties passes it when
        /// declaring the dcterms prefix.
        /// </summary>
        public static readonly DcTerms Instance = new DcTerms();

        // Private constants.

        private const string Namespace = "http://purl.org/dc/terms/";
        private const string _NamespacePrefix = "dcterms";

        // Public element names.


        public const string created = "http://purl.org/dc/terms/created";
        // ElementDefinition:
        // {
        //     Namespace: http://purl.org/dc/terms/
        //     Ns Prefix: dcterms
        //     Name:      created
        // }

        public const string modified = "http://purl.org/dc/terms/modified";
        // ElementDefinition:
        // {
        //     Namespace: http://purl.org/dc/terms/
        //     Ns Prefix: dcterms
        //     Name:      modified
        // }


        // Public value restrictions.

        public const string W3CDTF = "http://purl.org/dc/terms/W3CDTF";
        // ValueRestriction:
        // {
        //     Namespace: http://purl.org/dc/terms/
        //     Name:      W3CDTF
        // }


        // Private constructor to create a singleton instance
        private DcTerms()
        {
        }

        /// <summary>
        /// Returns the same URI whatever conformance value is passed.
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

        public static void ReadCreatedElement(XmlPartManagerBase partManager, out System.DateTime value)
        {
            // Converting the text to a DateTime is left entirely to ReadXmlDateTimeElement. This
            // method adds only the element name.
            XmlNamespaceDefinitionBase.ReadXmlDateTimeElement(partManager, DcTerms.created, out value);
        }

        public static void WriteCreatedElement(XmlPartManagerBase partManager, System.DateTime value)
        {
            // Passes the dcterms prefix along with the value, so the written element carries the
            // prefix declared on the root.
            XmlNamespaceDefinitionBase.WriteXmlDateTimeElement(partManager, DcTerms.created, _NamespacePrefix, value);
        }

        public static void ReadModifiedElement(XmlPartManagerBase partManager, out System.DateTime value)
        {
            // Same path as ReadCreatedElement, differing only in the element name.
            XmlNamespaceDefinitionBase.ReadXmlDateTimeElement(partManager, DcTerms.modified, out value);
        }

        public static void WriteModifiedElement(XmlPartManagerBase partManager, System.DateTime value)
        {
            XmlNamespaceDefinitionBase.WriteXmlDateTimeElement(partManager, DcTerms.modified, _NamespacePrefix, value);
        }
    }
}
