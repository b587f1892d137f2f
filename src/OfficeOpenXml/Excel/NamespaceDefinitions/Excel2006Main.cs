using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;
#pragma warning disable IG101 // Namespaces, classes, structs, delegates and interfaces should be declared in the Infragistics namespace

namespace Infragistics.Documents.OfficeOpenXml.Excel.NamespaceDefinitions
{
    /// <summary>
    /// Represents the Excel 2006 main namespace
    /// </summary>
	/// <remarks>
	/// <p><span class="inheritInfoLabel">Namespace: </span><span class="namespaceName">http://schemas.microsoft.com/office/excel/2006/main</span></p>
	/// </remarks>
	internal sealed class Excel2006Main : XmlNamespaceDefinitionBase
    {
        #region Member Variables

        internal const string Namespace = @"http://schemas.microsoft.com/office/excel/2006/main";
        /// <summary>
        /// WriteFElement and WriteSqrefElement pass this prefix explicitly, so changing it changes
        /// the prefix on every f and sqref element written.
        /// </summary>
        internal const string _NamespacePrefix = @"xm";

        #region Tags

        public const string f = Namespace + @"/f";
        public const string sqref = Namespace + @"/sqref";

        #endregion Tags
        #endregion //Member Variables

        #region Constructor

        /// <summary>
        /// The constructor is private, so Instance stays the only object of this type.
        /// </summary>
        private Excel2006Main()
        {
        }

        #endregion Constructor

        #region Properties

            #region GetNamespaceUri

        /// <summary>
        /// Returns the namespace associated with the specified conformance class.
        /// </summary>
        /// <param name="conformance"></param>
        public override string GetNamespaceUri(ST_ConformanceClass conformance) 
        {
            // The only label is default, so every conformance class, strict included, maps to the
            // same URI. This namespace has no separate strict form here.
            switch (conformance)
            {
                default:
                    return Namespace;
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

        #endregion //Properties

        #region Methods

        #region ReadFElement

        /// <summary>
        /// Reads the content of a f element.
        /// </summary>
        /// <param name="partManager"></param>
        /// <param name="value"></param>
        public static void ReadFElement(Core.PartManagers.XmlPartManagerBase partManager,
                        out string value)
        {
            // The reader and writer for f and sqref all pass PreserveSpaceMode.None. Change them
            // together so that a value read and the same value written back get the same
            // whitespace handling.
            ReadXmlStringElement(partManager, f, out value,
                                                        PreserveSpaceMode.None);
        }

        #endregion ReadFElement

        #region WriteFElement

        /// <summary>
        /// Writes the xml elements and attributes for a f element.
        /// </summary>
        /// <param name="partManager"></param>
        /// <param name="value"></param>
        public static void WriteFElement(Core.PartManagers.XmlPartManagerBase partManager,
                        string value)
        {
            WriteXmlStringElement(partManager, f, Excel2006Main._NamespacePrefix, value, null,
                                                                    PreserveSpaceMode.None);
        }

        #endregion WriteFElement

        #region ReadSqrefElement

        /// <summary>
        /// Reads the content of a sqref element.
        /// </summary>
        /// <param name="partManager"></param>
        /// <param name="value"></param>
        public static void ReadSqrefElement(Core.PartManagers.XmlPartManagerBase partManager,
                        out string value)
        {
            ReadXmlStringElement(partManager, sqref, out value,
                                                        PreserveSpaceMode.None);
        }

        #endregion ReadSqrefElement

        #region WriteSqrefElement

        /// <summary>
        /// Writes the xml elements and attributes for a sqref element.
        /// </summary>
        /// <param name="partManager"></param>
        /// <param name="value"></param>
        public static void WriteSqrefElement(Core.PartManagers.XmlPartManagerBase partManager,
                        string value)
        {
            WriteXmlStringElement(partManager, sqref, Excel2006Main._NamespacePrefix, value, null,
                                                                    PreserveSpaceMode.None);
        }

        #endregion WriteSqrefElement

        #endregion Methods

        #region Instance

        /// <summary>
        /// Returns the <see cref="Excel2006Main"/> instance.
        /// </summary>
        public static readonly Excel2006Main Instance = new Excel2006Main();

        #endregion Instance
    }
}
