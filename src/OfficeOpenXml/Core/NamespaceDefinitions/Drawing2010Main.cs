/*
 * Declares the a14 drawing namespace for use in namespace declarations. It defines no elements and
 * returns one URI for every conformance class.
 */
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

namespace Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions
{
    internal sealed class Drawing2010Main : XmlNamespaceDefinitionBase
    {
        public static readonly Drawing2010Main Instance = new Drawing2010Main();

        // Private constants.

        private const string Namespace = "http://schemas.microsoft.com/office/drawing/2010/main";
        private const string _NamespacePrefix = "a14";


        // Private constructor to create a singleton instance
        private Drawing2010Main()
        {
        }

        /// <summary>
        /// Transitional, strict and any other value all fall through to the same URI.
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
