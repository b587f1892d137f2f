/*
 * Maps the DrawingML spreadsheet-drawing (xdr) schema to fully qualified element names and pairs
 * each element with static read and write helpers that part managers call while walking a drawing
 * part. Element constants are built on the strict namespace URI, and the base class is given both
 * the strict and the transitional URIs. Readers take their input from the part manager's
 * XmlReadManager, and writers emit through its XmlWriteManager. The write helpers open an element,
 * add any non-default attributes or text, and never close it, so the calling code must write
 * children and end the element itself. Several readers are DEBUG-only and only touch attributes,
 * so release builds depend on nothing they do.
 */
using System.Linq;
using System.Diagnostics;
using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;
using Infragistics.Documents.OfficeOpenXml.Excel.PartManagers;
#pragma warning disable IG101 // Namespaces, classes, structs, delegates and interfaces should be declared in the Infragistics namespace

namespace Infragistics.Documents.OfficeOpenXml.Excel.NamespaceDefinitions
{
    /// <summary>
    /// Represents the spreadsheet drawing schema.
    /// </summary>
	/// <remarks>
	/// <p><span class="inheritInfoLabel">Namespace: </span><span class="namespaceName">http://schemas.openxmlformats.org/drawingml/2006/spreadsheetDrawing</span></p>
	/// </remarks>
	internal sealed class DrawingMLSpreadsheetDrawing : DrawingNamespaceDefinitionBase
    {
        #region Member Variables

        /// <summary>
        /// Transitional URI, passed to the base constructor as the second argument so the base
        /// knows both forms of this schema.
        /// </summary>
        private const string _NamespaceTransitional = @"http://schemas.openxmlformats.org/drawingml/2006/spreadsheetDrawing";

        /// <summary>
        /// Strict URI, passed first to the base constructor and used as the root of every tag
        /// constant below.
        /// </summary>
        private const string _NamespaceStrict = @"http://purl.oclc.org/ooxml/drawingml/spreadsheetDrawing";

        /// <summary>
        /// Preferred prefix "xdr", passed to every WriteStartElement call here and returned by
        /// NamespacePrefix.
        /// </summary>
        internal const string _NamespacePrefix = @"xdr";

        #region Tags

        /// <summary>
        /// Each tag is the strict URI, a slash and the local name, so clientData is the strict URI
        /// followed by "/clientData". This full string is what the write helpers hand to
        /// WriteStartElement.
        /// </summary>
        public const string absoluteAnchor = _NamespaceStrict + @"/absoluteAnchor";
        public const string clientData = _NamespaceStrict + @"/clientData";
        public const string col = _NamespaceStrict + @"/col";
        public const string colOff = _NamespaceStrict + @"/colOff";
        public const string ext = _NamespaceStrict + @"/ext";
        public const string from = _NamespaceStrict + @"/from";
        public const string oneCellAnchor = _NamespaceStrict + @"/oneCellAnchor";
        public const string pos = _NamespaceStrict + @"/pos";
        public const string row = _NamespaceStrict + @"/row";
        public const string rowOff = _NamespaceStrict + @"/rowOff";
        public const string to = _NamespaceStrict + @"/to";
        public const string twoCellAnchor = _NamespaceStrict + @"/twoCellAnchor";
        public const string wsDr = _NamespaceStrict + @"/wsDr";
        public const string cxnSp = _NamespaceStrict + @"/cxnSp";
        public const string graphicFrame = _NamespaceStrict + @"/graphicFrame";
        public const string grpSp = _NamespaceStrict + @"/grpSp";
        public const string pic = _NamespaceStrict + @"/pic";
        public const string sp = _NamespaceStrict + @"/sp";
        public const string nvSpPr = _NamespaceStrict + @"/nvSpPr";
        public const string cNvPr = _NamespaceStrict + @"/cNvPr";
        public const string cNvSpPr = _NamespaceStrict + @"/cNvSpPr";
        public const string spPr = _NamespaceStrict + @"/spPr";
        public const string txBody = _NamespaceStrict + @"/txBody";

        #endregion Tags

        #region Attributes

        /// <summary>
        /// Attribute names are bare local names with no namespace. The readers compare them with
        /// the string that GetStrictQualifiedName returns for each attribute.
        /// </summary>
        private const string editAs_Attribute = @"editAs";
        private const string fLocksWithSheet_Attribute = @"fLocksWithSheet";
        private const string fPrintsWithSheet_Attribute = @"fPrintsWithSheet";

        #endregion Attributes

        #region Others

        /// <summary>
        /// Bare names with no namespace URI, unlike the tag constants above.
        /// </summary>
        public const string macro = "macro";
        public const string textlink = "textlink";
        public const string id = "id";
        public const string name = "name";

        #endregion Others
        #endregion //Member Variables

        #region Constructor

        /// <summary>
        /// Private, so the only instance is the static Instance field.
        /// </summary>
        private DrawingMLSpreadsheetDrawing()
            : base(_NamespaceStrict, _NamespaceTransitional)
        {
        }

        #endregion Constructor

        #region Properties

            #region NamespacePrefix

        /// <summary>
        /// Returns the preferred prefix to use for this namespace.
        /// </summary>
        public override string NamespacePrefix
        {
            // Always "xdr", whatever conformance class is being written.
            get { return _NamespacePrefix; }
        }

            #endregion NamespacePrefix

        #endregion //Properties

        #region Methods

        #region ReadCT_MarkerElement

        /// <summary>
        /// Because of Conditional("DEBUG"), the compiler drops every call to this method, arguments
        /// included, from non-DEBUG builds. The loop only resolves each attribute name and discards
        /// the result.
        /// </summary>
        [Conditional("DEBUG")]
        private static void ReadCT_MarkerElement(Core.PartManagers.XmlPartManagerBase partManager, string elementName)
        {
            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                name.GetStrictQualifiedName(partManager.DocumentManager);
            }
        }

        #endregion ReadCT_MarkerElement

        #region WriteCT_MarkerElement

        /// <summary>
        /// Shared by WriteFromElement and WriteToElement. It only opens the element with the given
        /// tag, and the column, offset and row children plus the end tag are written by the caller.
        /// </summary>
        private static void WriteCT_MarkerElement(Core.PartManagers.XmlPartManagerBase partManager, string elementName)
        {
            partManager.XmlWriteManager.WriteStartElement(elementName, DrawingMLSpreadsheetDrawing._NamespacePrefix);
        }

        #endregion WriteCT_MarkerElement

        #region ReadST_CoordinateElement

        /// <summary>
        /// Reads an element whose text is a coordinate, such as colOff or rowOff. Its attributes
        /// are resolved but not otherwise used.
        /// </summary>
        private static void ReadST_CoordinateElement(
            Core.PartManagers.XmlPartManagerBase partManager,
            string elementName,
            out ST_Coordinate value)
        {
            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                name.GetStrictQualifiedName(partManager.DocumentManager);
            }
            // The value comes from the element's text, not from an attribute. What happens on
            // empty or malformed text is decided by ST_Coordinate.Parse.
            value = ST_Coordinate.Parse(partManager.XmlReadManager.CurrentElementValue); 
        }

        #endregion ReadST_CoordinateElement

        #region WriteST_CoordinateElement

        /// <summary>
        /// Opens the element and writes the coordinate's ToString form as its text, leaving the
        /// element open.
        /// </summary>
        private static void WriteST_CoordinateElement(Core.PartManagers.XmlPartManagerBase partManager, string elementName, ST_Coordinate value)
        {
            partManager.XmlWriteManager.WriteStartElement(elementName, DrawingMLSpreadsheetDrawing._NamespacePrefix);
            partManager.XmlWriteManager.WriteValue(value.ToString());
        }

        #endregion WriteST_CoordinateElement

        #region ReadAbsoluteAnchorElement

        /// <summary>
        /// DEBUG-only like the other attribute-scanning readers, so the anchor's children must be
        /// read by other calls.
        /// </summary>
        [Conditional("DEBUG")]
        public static void ReadAbsoluteAnchorElement(Core.PartManagers.XmlPartManagerBase partManager)
        {
            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                name.GetStrictQualifiedName(partManager.DocumentManager);
            }
        }

        #endregion ReadAbsoluteAnchorElement

        #region WriteAbsoluteAnchorElement

        /// <summary>
        /// Opens the absoluteAnchor element, which the caller must fill and close.
        /// </summary>
        public static void WriteAbsoluteAnchorElement(Core.PartManagers.XmlPartManagerBase partManager)
        {
            partManager.XmlWriteManager.WriteStartElement(absoluteAnchor, DrawingMLSpreadsheetDrawing._NamespacePrefix);
        }

        #endregion WriteAbsoluteAnchorElement

        #region ReadClientDataElement
        
        /// <summary>
        /// Yields the two clientData flags. Each flag that the element does not carry keeps its
        /// default of true.
        /// </summary>
        public static void ReadClientDataElement(
            Core.PartManagers.XmlPartManagerBase partManager,
            out bool fLocksWithSheetValue,
            out bool fPrintsWithSheetValue)
        {
            // Defaults are set before the loop so that an element with no attributes yields true
            // for both flags. WriteClientDataElement relies on the same defaults.
            fLocksWithSheetValue = true;
            fPrintsWithSheetValue = true;
        
            // Unrecognized attributes are skipped. If a name appears twice, the later value wins
            // because each match overwrites the out value.
            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;
        
                string attributeLocalName = name.GetStrictQualifiedName(partManager.DocumentManager);
        
                switch (attributeLocalName)
                {
                    case fLocksWithSheet_Attribute:
                        fLocksWithSheetValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                    case fPrintsWithSheet_Attribute:
                        fPrintsWithSheetValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                }
            }
        }
        
        #endregion ReadClientDataElement

        #region WriteClientDataElement
       
        /// <summary>
        /// The default parameter values match the defaults assumed by ReadClientDataElement, so a
        /// value that is read and then written comes out the same.
        /// </summary>
        public static void WriteClientDataElement(
            Core.PartManagers.XmlPartManagerBase partManager,
            bool fLocksWithSheetValue = true,
            bool fPrintsWithSheetValue = true)
        {
            partManager.XmlWriteManager.WriteStartElement(clientData, DrawingMLSpreadsheetDrawing._NamespacePrefix);

            string attributeValue;

            // An attribute is written only when its flag is false, because an absent attribute
            // reads back as true. With false and true, only fLocksWithSheet is written; with true
            // and true, clientData has no attributes.
            if (fLocksWithSheetValue == false)
            {
                attributeValue = ST_OnOff.ToString(fLocksWithSheetValue);
                partManager.XmlWriteManager.WriteAttribute(fLocksWithSheet_Attribute, attributeValue);
            }
            
            if (fPrintsWithSheetValue == false)
            {
                attributeValue = ST_OnOff.ToString(fPrintsWithSheetValue);
                partManager.XmlWriteManager.WriteAttribute(fPrintsWithSheet_Attribute, attributeValue);
            }
        }
        
        #endregion WriteClientDataElement

        #region ReadColElement

        /// <summary>
        /// Reads the col element's text as an int using the base class helper, keyed by the strict
        /// col tag.
        /// </summary>
        public static void ReadColElement(Core.PartManagers.XmlPartManagerBase partManager, out int value)
        {
            ReadXmlIntElement(partManager, col, out value);
        }

        #endregion ReadColElement

        #region WriteColElement

        /// <summary>
        /// Writes a complete col element with the int as its text, using the xdr prefix.
        /// </summary>
        public static void WriteColElement(Core.PartManagers.XmlPartManagerBase partManager, int value)
        {
            WriteXmlIntElement(partManager, col, _NamespacePrefix, value);
        }

        #endregion WriteColElement

        #region ReadColOffElement

        /// <summary>
        /// Column offset inside the marker's cell, read as an ST_Coordinate through the shared
        /// coordinate reader.
        /// </summary>
        public static void ReadColOffElement(Core.PartManagers.XmlPartManagerBase partManager, out ST_Coordinate value)
        {
            ReadST_CoordinateElement(partManager, colOff, out value);
        }

        #endregion ReadColOffElement

        #region WriteColOffElement

        public static void WriteColOffElement(Core.PartManagers.XmlPartManagerBase partManager, ST_Coordinate value)
        {
            WriteST_CoordinateElement(partManager, colOff, value);
        }

        #endregion WriteColOffElement

        #region ReadExtElement

        /// <summary>
        /// Delegates to the DrawingMLMain positive-size reader and passes the xdr ext tag, which
        /// yields separate width and height values.
        /// </summary>
        public static void ReadExtElement(
            Core.PartManagers.XmlPartManagerBase partManager,
            out ST_PositiveCoordinate cxValue,
            out ST_PositiveCoordinate cyValue)
        {
            DrawingMLMain.ReadCT_PositiveSize2DElement(partManager, ext, out cxValue, out cyValue);
        }

        #endregion ReadExtElement

        #region WriteExtElement

        /// <summary>
        /// Uses the same DrawingMLMain size helper as the reader, with the xdr ext tag.
        /// </summary>
        public static void WriteExtElement(
            Core.PartManagers.XmlPartManagerBase partManager,
            ST_PositiveCoordinate cxValue,
            ST_PositiveCoordinate cyValue)
        {
            DrawingMLMain.WriteCT_PositiveSize2DElement(partManager, ext, cxValue, cyValue);
        }

        #endregion WriteExtElement

        #region ReadFromElement

        /// <summary>
        /// Empty and DEBUG-only, so a call to it has no effect in any build.
        /// </summary>
        [Conditional("DEBUG")]
        public static void ReadFromElement(Core.PartManagers.XmlPartManagerBase partManager)
        {
        }

        #endregion ReadFromElement

        #region WriteFromElement

        /// <summary>
        /// Opens the from marker, whose children the caller writes before closing it.
        /// </summary>
        public static void WriteFromElement(Core.PartManagers.XmlPartManagerBase partManager)
        {
            WriteCT_MarkerElement(partManager, from);
        }

        #endregion WriteFromElement

        #region ReadOneCellAnchorElement

        /// <summary>
        /// DEBUG-only attribute scan, with the same behaviour as ReadAbsoluteAnchorElement.
        /// </summary>
        [Conditional("DEBUG")]
        public static void ReadOneCellAnchorElement(Core.PartManagers.XmlPartManagerBase partManager)
        {
            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                name.GetStrictQualifiedName(partManager.DocumentManager);
            }
        }

        #endregion ReadOneCellAnchorElement

        #region WriteOneCellAnchorElement

        /// <summary>
        /// Opens oneCellAnchor and leaves it open for the caller.
        /// </summary>
        public static void WriteOneCellAnchorElement(Core.PartManagers.XmlPartManagerBase partManager)
        {
            partManager.XmlWriteManager.WriteStartElement(oneCellAnchor, DrawingMLSpreadsheetDrawing._NamespacePrefix);
        }

        #endregion WriteOneCellAnchorElement

        #region ReadPosElement

        /// <summary>
        /// Reads a point as x and y coordinates through DrawingMLMain's Point2D reader, keyed by
        /// the xdr pos tag.
        /// </summary>
        public static void ReadPosElement(
            Core.PartManagers.XmlPartManagerBase partManager,
            out ST_Coordinate xValue, 
            out ST_Coordinate yValue)
        {
            DrawingMLMain.ReadCT_Point2DElement(partManager, pos, out xValue, out yValue);
        }

        #endregion ReadPosElement

        #region WritePosElement

        public static void WritePosElement(
            Core.PartManagers.XmlPartManagerBase partManager,
            ST_Coordinate xValue,
            ST_Coordinate yValue)
        {
            // Mirrors ReadPosElement and writes both coordinates through the DrawingMLMain Point2D
            // writer.
            DrawingMLMain.WriteCT_Point2DElement(partManager, pos, xValue, yValue);
        }

        #endregion WritePosElement

        #region ReadRowElement

        /// <summary>
        /// Same integer handling as ReadColElement, keyed by the row tag.
        /// </summary>
        public static void ReadRowElement(Core.PartManagers.XmlPartManagerBase partManager, out int value)
        {
            ReadXmlIntElement(partManager, row, out value);
        }

        #endregion ReadRowElement

        #region WriteRowElement

        public static void WriteRowElement(Core.PartManagers.XmlPartManagerBase partManager, int value)
        {
            WriteXmlIntElement(partManager, row, _NamespacePrefix, value);
        }

        #endregion WriteRowElement

        #region ReadRowOffElement

        /// <summary>
        /// Row offset counterpart of ReadColOffElement.
        /// </summary>
        public static void ReadRowOffElement(Core.PartManagers.XmlPartManagerBase partManager, out ST_Coordinate value)
        {
            ReadST_CoordinateElement(partManager, rowOff, out value);
        }

        #endregion ReadRowOffElement

        #region WriteRowOffElement

        public static void WriteRowOffElement(Core.PartManagers.XmlPartManagerBase partManager, ST_Coordinate value)
        {
            WriteST_CoordinateElement(partManager, rowOff, value);
        }

        #endregion WriteRowOffElement

        #region ReadToElement

        /// <summary>
        /// Empty and DEBUG-only, like ReadFromElement.
        /// </summary>
        [Conditional("DEBUG")]
        public static void ReadToElement(Core.PartManagers.XmlPartManagerBase partManager)
        {
        }

        #endregion ReadToElement

        #region WriteToElement

        /// <summary>
        /// Opens the to marker through the shared marker writer.
        /// </summary>
        public static void WriteToElement(Core.PartManagers.XmlPartManagerBase partManager)
        {
            WriteCT_MarkerElement(partManager, to);
        }

        #endregion WriteToElement

        #region ReadTwoCellAnchorElement

        /// <summary>
        /// Returns the editAs mode of a twoCellAnchor, which is the only attribute this method
        /// looks at.
        /// </summary>
        public static void ReadTwoCellAnchorElement(Core.PartManagers.XmlPartManagerBase partManager, out ST_EditAs editAsValue)
        {
            
            // twoCell is the default when the attribute is absent, and WriteTwoCellAnchorElement
            // treats the same value as its default.
            editAsValue = ST_EditAs.twoCell;
            
            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;
                
                string attributeLocalName = name.GetStrictQualifiedName(partManager.DocumentManager);
                
                if (attributeLocalName == editAs_Attribute)
                {
                    // The current value, twoCell on the first match, is passed as
                    // ParseAttributeEnumValue's second argument.
                    editAsValue = ParseAttributeEnumValue(attribute.Value, editAsValue);
                    continue;
                }
            }
        }

        #endregion ReadTwoCellAnchorElement

        #region WriteTwoCellAnchorElement

        public static void WriteTwoCellAnchorElement(
            Core.PartManagers.XmlPartManagerBase partManager,
            ST_EditAs editAsValue = ST_EditAs.twoCell)
        {
            // Opens the anchor and leaves it open for its from, to, content and clientData
            // children.
            partManager.XmlWriteManager.WriteStartElement(twoCellAnchor, DrawingMLSpreadsheetDrawing._NamespacePrefix);

            // attribute's default="twoCell"
            if (editAsValue != ST_EditAs.twoCell)
            {
                // Reached only for non-default modes, so an anchor written with twoCell carries no
                // editAs attribute and reads back as twoCell.
                string attributeValue = GetEnumAttributeString(editAsValue);
                partManager.XmlWriteManager.WriteAttribute(editAs_Attribute, attributeValue);
            }
        }

        #endregion WriteTwoCellAnchorElement

        #region ReadWsDrElement

        /// <summary>
        /// DEBUG-only attribute scan of the drawing's root element.
        /// </summary>
        [Conditional("DEBUG")]
        public static void ReadWsDrElement(Core.PartManagers.XmlPartManagerBase partManager)
        {
            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                name.GetStrictQualifiedName(partManager.DocumentManager);
            }
        }

        #endregion ReadWsDrElement

        #region WriteWsDrElement

        /// <summary>
        /// Opens the drawing root and must come before any anchor writer, since it is the only
        /// writer here that declares namespaces.
        /// </summary>
        public static void WriteWsDrElement(Core.PartManagers.XmlPartManagerBase partManager)
        {
            partManager.XmlWriteManager.WriteStartElement(wsDr, DrawingMLSpreadsheetDrawing._NamespacePrefix);

            // The DrawingMLMain and xdr namespaces are both declared on the root, so under XML
            // scoping rules every descendant can use their prefixes. The meaning of the false
            // argument is set by WriteNamespaceDeclaration.
            partManager.XmlWriteManager.WriteNamespaceDeclaration(DrawingMLMain.Instance, false);
            partManager.XmlWriteManager.WriteNamespaceDeclaration(DrawingMLSpreadsheetDrawing.Instance, false);
        }

        #endregion WriteWsDrElement

        #endregion Methods

        #region Instance

        /// <summary>
        /// Returns the <see cref="DrawingMLSpreadsheetDrawing"/> instance.
        /// </summary>
        public static readonly DrawingMLSpreadsheetDrawing Instance = new DrawingMLSpreadsheetDrawing();

        #endregion Instance
    }
}
