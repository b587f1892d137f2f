using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

namespace Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions
{
    /// <summary>
    /// Represents the DrawingML chart schema.
    /// </summary>
    /// <remarks>
    /// <p><span class="inheritInfoLabel">Namespace: </span><span class="namespaceName">http://schemas.openxmlformats.org/drawingml/2006/chart</span></p>
    /// </remarks>
    internal sealed class DrawingMLChart : XmlNamespaceDefinitionBase
    {
        #region Member Variables

        /// <summary>
        /// Element names such as chart are built from this strict URI. The transitional URI is used
        /// only by GetNamespaceUri for non-strict classes.
        /// </summary>
        public const string NamespaceStrict = @"http://purl.oclc.org/ooxml/drawingml/chart";

        public const string NamespaceTransitional = @"http://schemas.openxmlformats.org/drawingml/2006/chart";

        internal const string _NamespacePrefix = @"c";

        #region Tags

        /// <summary>
        /// The strict-qualified name of c:chart, which is the form element names are compared in
        /// whatever the document's conformance.
        /// </summary>
        public const string chart = NamespaceStrict + @"/chart";

        #endregion Tags

        #endregion //Member Variables

        #region Constructor

        private DrawingMLChart()
        {
        }

        #endregion Constructor

        #region Base Class Overrides

        #region GetNamespaceUri

        /// <summary>
        /// Returns the namespace associated with the specified conformance class.
        /// </summary>
        public override string GetNamespaceUri(ST_ConformanceClass conformance)
        {
            // Only strict selects the strict URI. Transitional, and any other value, fall through
            // to the transitional URI.
            switch (conformance)
            {
                case ST_ConformanceClass.strict:
                    return NamespaceStrict;
                default:
                    return NamespaceTransitional;
            }
        }

        #endregion GetNamespaceUri

        #region NamespacePrefix

        /// <summary>
        /// Returns the preferred prefix to use for this namespace.
        /// </summary>
        public override string NamespacePrefix
        {
            get { return _NamespacePrefix; }
        }

        #endregion NamespacePrefix

        #endregion Base Class Overrides

        #region Methods

        #region Chart

        /// <summary>
        /// Reads the &lt;c:chart&gt; element of a graphic frame: the relationship id of the chart part.
        /// </summary>
        public static void ReadChartElement(XmlPartManagerBase partManager, out string idValue)
        {
            // Stays null when the relationship id is missing. Other attributes are ignored, and a
            // repeated id keeps the last value.
            idValue = null;

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                // Every attribute name is reduced to its strict-qualified form before the switch,
                // which is why the case label is the relationships id constant rather than a bare
                // "id".
                switch (name.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case OfficeDocumentRelationships.id:
                        idValue = attribute.Value;
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the &lt;c:chart&gt; element with the relationship id of the chart part; the caller closes it.
        /// </summary>
        public static void WriteChartElement(XmlPartManagerBase partManager, string idValue)
        {
            // Opens c:chart and writes r:id without a presence check; the element stays open for
            // the caller.
            partManager.XmlWriteManager.WriteStartElement(chart, _NamespacePrefix);

            partManager.XmlWriteManager.WriteAttribute(OfficeDocumentRelationships.id, idValue);
        }

        #endregion Chart

        #endregion Methods

        #region Instance

        /// <summary>
        /// Returns the <see cref="DrawingMLChart"/> instance.
        /// </summary>
        public static readonly DrawingMLChart Instance = new DrawingMLChart();

        #endregion Instance
    }
}
