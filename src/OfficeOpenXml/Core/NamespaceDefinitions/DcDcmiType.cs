/*
 * Declares the Dublin Core DCMI type namespace with prefix dcmitype. It defines no elements and is
 * used only as a namespace declaration on the core-properties root.
 */
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

namespace Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions
{
    internal sealed class DcDcmiType : XmlNamespaceDefinitionBase
    {
        public static readonly DcDcmiType Instance = new DcDcmiType();

        // Private constants.

        private const string Namespace = "http://purl.org/dc/dcmitype/";
        private const string _NamespacePrefix = "dcmitype";


        // Private constructor to create a singleton instance
        private DcDcmiType()
        {
        }

        /// <summary>
        /// Returns one fixed URI for both conformance classes, and also for any other value.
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
    }
}
