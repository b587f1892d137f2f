using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

namespace Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions
{
    /// <summary>
    /// Represents the Office 2014 chart extension schema (chartex, the Excel 2016 chart types).
    /// </summary>
    /// <remarks>
    /// <p><span class="inheritInfoLabel">Namespace: </span><span class="namespaceName">http://schemas.microsoft.com/office/drawing/2014/chartex</span></p>
    /// </remarks>
    internal sealed class DrawingMLChart2014 : XmlNamespaceDefinitionBase
    {
        #region Member Variables

        /// <summary>
        /// A single URI serves both conformance classes, so there is no strict and transitional
        /// pair as in DrawingMLChart.
        /// </summary>
        public const string Namespace = @"http://schemas.microsoft.com/office/drawing/2014/chartex";

        internal const string _NamespacePrefix = @"cx";

        #region Tags

        /// <summary>
        /// The qualified name of cx:chart, built from the one URI.
        /// </summary>
        public const string chart = Namespace + @"/chart";

        #endregion Tags

        #endregion //Member Variables

        #region Constructor

        private DrawingMLChart2014()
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
            // The same URI serves both conformance classes.
            return Namespace;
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
        /// Reads the &lt;cx:chart&gt; element of a graphic frame: the relationship id of the chart part (r:id, as in c:chart).
        /// </summary>
        public static void ReadChartElement(XmlPartManagerBase partManager, out string idValue)
        {
            // Reuses the c:chart reader. That reader looks only at the current element's
            // attributes, never at its name, so the r:id of cx:chart is read the same way.
            DrawingMLChart.ReadChartElement(partManager, out idValue);
        }

        /// <summary>
        /// Writes the &lt;cx:chart&gt; element with the relationship id of the chart part; the caller closes it.
        /// </summary>
        public static void WriteChartElement(XmlPartManagerBase partManager, string idValue)
        {
            // Opens cx:chart under the "cx" prefix and writes r:id. As with the c:chart writer,
            // nothing here closes the element.
            partManager.XmlWriteManager.WriteStartElement(chart, _NamespacePrefix);

            partManager.XmlWriteManager.WriteAttribute(OfficeDocumentRelationships.id, idValue);
        }

        #endregion Chart

        #endregion Methods

        #region Instance

        /// <summary>
        /// Returns the <see cref="DrawingMLChart2014"/> instance.
        /// </summary>
        public static readonly DrawingMLChart2014 Instance = new DrawingMLChart2014();

        #endregion Instance
    }
}
