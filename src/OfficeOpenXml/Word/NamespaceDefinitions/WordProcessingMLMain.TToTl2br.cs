using System;
using System.Diagnostics;

using System.IO.Packaging;



using System.Linq;
using System.Xml.Serialization;


using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;







namespace Infragistics.Documents.OfficeOpenXml.Word.NamespaceDefinitions
{
    // *****************************************************************************************
    //
    // Class: WordProcessingMLMain
    //
    // Description:
    // Represents Word 2006 MAIN namespace definition. This class contains methods
    // for reading\writing elements\attributes and other constant values 
    // associated with the namespace.
    //
    // *****************************************************************************************
    internal sealed partial class WordProcessingMLMain : XmlNamespaceDefinitionBase
    {
        #region Public methods

        #region TblIndElement
        /// <summary>
        /// Reads the element from the input stream and depending on the element content sets value to the variables.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml reader.</param>
        /// <param name="wValue">Value of the attribute. This parameter is passed uninitialized.</param>
        /// <param name="typeValue">Value of the attribute. This parameter is passed uninitialized.</param>
        public static void ReadTblIndElement(XmlPartManagerBase partManager, out ST_MeasurementOrPercent wValue, out ST_TblWidth typeValue)
        {
            // tblInd has the same width shape as tblW and tcW, so all three go through
            // ReadCT_TblWidthElement; a change to that shared reader changes how all three are
            // read.
            ReadCT_TblWidthElement(partManager, tblInd, out wValue, out typeValue, true);
        }

        /// <summary>
        /// Writes opening and closing tags of TblIndElement element of the current namespace.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml writer.</param>
        /// <param name="wValue">Value of the attribute.</param>
        /// <param name="typeValue">Value of the attribute.</param>
        public static void WriteTblIndElement(XmlPartManagerBase partManager, ST_MeasurementOrPercent wValue, ST_TblWidth typeValue)
        {
            // The same shared writer also serves tblW and tcW, so its attribute output must stay
            // in step with ReadCT_TblWidthElement.
            WriteCT_TblWidthElement(partManager, tblInd, wValue, typeValue);
        }
        #endregion // TblIndElement

        #region TblLayoutElement
        /// <summary>
        /// Reads the element from the input stream and depending on the element content sets value to the variables.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml reader.</param>
        /// <param name="typeValue">Value of the attribute. This parameter is passed uninitialized.</param>
        public static void ReadTblLayoutElement(XmlPartManagerBase partManager, out ST_TblLayoutType typeValue)
        {   
            // Read the "type" attribute ... this attribute is optional - the default value is autofit.
            typeValue = ST_TblLayoutType.autofit;
            // Attributes are read in document order and each match overwrites the last, so if
            // "type" occurs twice the later one wins. Attributes with any other name are ignored.
            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo qualifiedNameInfo = attributeValue.AttributeName;
                string qualifiedName = qualifiedNameInfo.GetStrictQualifiedName(partManager.DocumentManager);

                // The names are compared only after GetStrictQualifiedName has converted them, so
                // the constants matched here must be in that converted form.
                if (qualifiedName == NamespaceDefinitions.WordProcessingMLMain.type)
                {
                    // The current value, the autofit default set above, is handed to the parser as
                    // its second argument; the result is always a non-null ST_TblLayoutType.
                    typeValue = ParseAttributeEnumValue<ST_TblLayoutType>(attributeValue.Value, typeValue);
                }
            }
        }

        /// <summary>
        /// Writes opening and closing tags of TblLayoutElement element of the current namespace.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml writer.</param>
        /// <param name="typeValue">Value of the attribute.</param>
        public static void WriteTblLayoutElement(XmlPartManagerBase partManager, 
                                                 ST_TblLayoutType typeValue)
        {
            // Write start element, using default namespace.
            partManager.XmlWriteManager.WriteStartElement(NamespaceDefinitions.WordProcessingMLMain.tblLayout, "w");

            // Write required 'type' attribute.
            string type_Str = GetEnumAttributeString(typeValue);
            // The attribute is always written, even when the value is the autofit default the
            // reader falls back to, so the output never depends on that default.
            partManager.XmlWriteManager.WriteAttribute(NamespaceDefinitions.WordProcessingMLMain.type, type_Str);
        }
        #endregion // TblLayoutElement

        #region TblLookElement
        /// <summary>
        /// Reads the element from the input stream and depending on the element content sets value to the variables.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml reader.</param>
        /// <param name="firstRowValue">Value of the attribute. This parameter is passed uninitialized.</param>
        /// <param name="lastRowValue">Value of the attribute. This parameter is passed uninitialized.</param>
        /// <param name="firstColumnValue">Value of the attribute. This parameter is passed uninitialized.</param>
        /// <param name="lastColumnValue">Value of the attribute. This parameter is passed uninitialized.</param>
        /// <param name="noHBandValue">Value of the attribute. This parameter is passed uninitialized.</param>
        /// <param name="noVBandValue">Value of the attribute. This parameter is passed uninitialized.</param>
        /// <param name="valValue">Value of the attribute. This parameter is passed uninitialized.</param>
        public static void ReadTblLookElement(XmlPartManagerBase partManager, out Nullable<bool> firstRowValue, out Nullable<bool> lastRowValue, out Nullable<bool> firstColumnValue, out Nullable<bool> lastColumnValue, out Nullable<bool> noHBandValue, out Nullable<bool> noVBandValue, out string valValue)
        {
            // Every output starts as null so that a missing attribute stays null and can be told
            // apart from an explicit false. The writer leaves out null values, so an absent
            // attribute stays absent after a read and write.
            firstRowValue = null;
            lastRowValue = null;
            firstColumnValue = null;
            lastColumnValue = null;
            noHBandValue = null;
            noVBandValue = null;
            valValue = null;

            // Each match overwrites the earlier value, so a repeated attribute keeps its last
            // occurrence.
            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo qualifiedNameInfo = attributeValue.AttributeName;

                string qualifiedName = qualifiedNameInfo.GetStrictQualifiedName(partManager.DocumentManager);
                // There is no default case, so attributes with other names are ignored and their
                // outputs stay null.
                switch (qualifiedName)
                {
                    case NamespaceDefinitions.WordProcessingMLMain.firstRow:
                    firstRowValue = ST_OnOff.ParseBool(attributeValue.Value);
                    break;

                    case NamespaceDefinitions.WordProcessingMLMain.lastRow:
                    lastRowValue = ST_OnOff.ParseBool(attributeValue.Value);
                    break;

                    case NamespaceDefinitions.WordProcessingMLMain.firstColumn:
                    firstColumnValue = ST_OnOff.ParseBool(attributeValue.Value);
                    break;

                    case NamespaceDefinitions.WordProcessingMLMain.lastColumn:
                    lastColumnValue = ST_OnOff.ParseBool(attributeValue.Value);
                    break;

                    case NamespaceDefinitions.WordProcessingMLMain.noHBand:
                    noHBandValue = ST_OnOff.ParseBool(attributeValue.Value);
                    break;

                    case NamespaceDefinitions.WordProcessingMLMain.noVBand:
                    noVBandValue = ST_OnOff.ParseBool(attributeValue.Value);
                    break;

                    case NamespaceDefinitions.WordProcessingMLMain.val:
                    // val is kept as the raw attribute string with no parsing, unlike the on/off
                    // flags above.
                    valValue = attributeValue.Value;
                    break;                           
                }
            }
        }

        /// <summary>
        /// Writes opening and closing tags of TblLookElement element of the current namespace.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml writer.</param>
        /// <param name="firstRowValue">Value of the attribute.</param>
        /// <param name="lastRowValue">Value of the attribute.</param>
        /// <param name="firstColumnValue">Value of the attribute.</param>
        /// <param name="lastColumnValue">Value of the attribute.</param>
        /// <param name="noHBandValue">Value of the attribute.</param>
        /// <param name="noVBandValue">Value of the attribute.</param>
        public static void WriteTblLookElement(XmlPartManagerBase partManager, 
                                               Nullable<bool> firstRowValue,
                                               Nullable<bool> lastRowValue,
                                               Nullable<bool> firstColumnValue,
                                               Nullable<bool> lastColumnValue,
                                               Nullable<bool> noHBandValue,
                                               Nullable<bool> noVBandValue)
        {
            // Write start element, using default namespace.
            partManager.XmlWriteManager.WriteStartElement(NamespaceDefinitions.WordProcessingMLMain.tblLook, "w");

            // Write optional attributes.
            if (firstRowValue != null)
            {
                // This runs only when the value is non-null, so .Value cannot throw. A false value
                // is still written as an explicit attribute; only null leaves it out. The five
                // blocks below follow the same rule.
                string firstRow_Str = ST_OnOff.ToString(firstRowValue.Value);
                partManager.XmlWriteManager.WriteAttribute(NamespaceDefinitions.WordProcessingMLMain.firstRow, firstRow_Str);
            }

            if (lastRowValue != null)
            {
                string lastRow_Str = ST_OnOff.ToString(lastRowValue.Value);
                partManager.XmlWriteManager.WriteAttribute(NamespaceDefinitions.WordProcessingMLMain.lastRow, lastRow_Str);
            }

            if (firstColumnValue != null)
            {
                string firstColumn_Str = ST_OnOff.ToString(firstColumnValue.Value);
                partManager.XmlWriteManager.WriteAttribute(NamespaceDefinitions.WordProcessingMLMain.firstColumn, firstColumn_Str);
            }

            if (lastColumnValue != null)
            {
                string lastColumn_Str = ST_OnOff.ToString(lastColumnValue.Value);
                partManager.XmlWriteManager.WriteAttribute(NamespaceDefinitions.WordProcessingMLMain.lastColumn, lastColumn_Str);
            }

            if (noHBandValue != null)
            {
                string noHBand_Str = ST_OnOff.ToString(noHBandValue.Value);
                partManager.XmlWriteManager.WriteAttribute(NamespaceDefinitions.WordProcessingMLMain.noHBand, noHBand_Str);
            }

            if (noVBandValue != null)
            {
                string noVBand_Str = ST_OnOff.ToString(noVBandValue.Value);
                partManager.XmlWriteManager.WriteAttribute(NamespaceDefinitions.WordProcessingMLMain.noVBand, noVBand_Str);
            }
        }
        #endregion // TblLookElement

        #region TblOverlapElement
        /// <summary>
        /// Reads the element from the input stream and depending on the element content sets value to the variables.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml reader.</param>
        /// <param name="valValue">Value of the attribute. This parameter is passed uninitialized.</param>
        public static void ReadTblOverlapElement(XmlPartManagerBase partManager, out ST_TblOverlap valValue)
        {
            // Read the "val" attribute ... this attribute is optional - the default value is overlap.
            valValue = ST_TblOverlap.overlap;
            // A repeated "val" attribute overwrites the earlier one, and attributes with other
            // names are ignored.
            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo qualifiedNameInfo = attributeValue.AttributeName;
                string qualifiedName = qualifiedNameInfo.GetStrictQualifiedName(partManager.DocumentManager);

                if (qualifiedName == NamespaceDefinitions.WordProcessingMLMain.val)
                {
                    // The overlap default set above is passed as the parser's second argument, so
                    // the result is always a non-null ST_TblOverlap.
                    valValue = ParseAttributeEnumValue<ST_TblOverlap>(attributeValue.Value, valValue);
                }
            }
        }

        /// <summary>
        /// Writes opening and closing tags of TblOverlapElement element of the current namespace.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml writer.</param>
        /// <param name="valValue">Value of the attribute.</param>
        public static void WriteTblOverlapElement(XmlPartManagerBase partManager, 
                                                  ST_TblOverlap valValue)
        {
            // Write start element, using default namespace.
            partManager.XmlWriteManager.WriteStartElement(NamespaceDefinitions.WordProcessingMLMain.tblOverlap, "w");

            // Write required 'val' attribute.
            string val_Str = GetEnumAttributeString(valValue);
            partManager.XmlWriteManager.WriteAttribute(NamespaceDefinitions.WordProcessingMLMain.val, val_Str);
        }
        #endregion // TblOverlapElement

        #region TblPPrElement
        /// <summary>
        /// Reads the element from the input stream and depending on the element content sets value to the variables.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml reader.</param>
        /// <param name="leftFromTextValue">Value of the attribute. This parameter is passed uninitialized.</param>
        /// <param name="rightFromTextValue">Value of the attribute. This parameter is passed uninitialized.</param>
        /// <param name="topFromTextValue">Value of the attribute. This parameter is passed uninitialized.</param>
        /// <param name="bottomFromTextValue">Value of the attribute. This parameter is passed uninitialized.</param>
        /// <param name="vertAnchorValue">Value of the attribute. This parameter is passed uninitialized.</param>
        /// <param name="horzAnchorValue">Value of the attribute. This parameter is passed uninitialized.</param>
        /// <param name="tblpXSpecValue">Value of the attribute. This parameter is passed uninitialized.</param>
        /// <param name="tblpXValue">Value of the attribute. This parameter is passed uninitialized.</param>
        /// <param name="tblpYSpecValue">Value of the attribute. This parameter is passed uninitialized.</param>
        /// <param name="tblpYValue">Value of the attribute. This parameter is passed uninitialized.</param>
        public static void ReadTblPPrElement(XmlPartManagerBase partManager, out Nullable<ST_TwipsMeasure> leftFromTextValue, out Nullable<ST_TwipsMeasure> rightFromTextValue, out Nullable<ST_TwipsMeasure> topFromTextValue, out Nullable<ST_TwipsMeasure> bottomFromTextValue, out Nullable<ST_VAnchor> vertAnchorValue, out Nullable<ST_HAnchor> horzAnchorValue, out Nullable<ST_XAlign> tblpXSpecValue, out Nullable<ST_SignedTwipsMeasure> tblpXValue, out Nullable<ST_YAlign> tblpYSpecValue, out Nullable<ST_SignedTwipsMeasure> tblpYValue)
        {
            // All ten outputs start as null, so any attribute that is missing comes back as null
            // rather than a default value. This matches the writer, which leaves out null values.
            leftFromTextValue = null;
            rightFromTextValue = null;
            topFromTextValue = null;
            bottomFromTextValue = null;
            vertAnchorValue = null;
            horzAnchorValue = null;
            tblpXSpecValue = null;
            tblpXValue = null;
            tblpYSpecValue = null;
            tblpYValue = null;

            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo qualifiedNameInfo = attributeValue.AttributeName;

                string qualifiedName = qualifiedNameInfo.GetStrictQualifiedName(partManager.DocumentManager);
                // There is no default case, so unknown attributes are skipped. A repeated
                // attribute keeps its last occurrence.
                switch (qualifiedName)
                {
                    case NamespaceDefinitions.WordProcessingMLMain.leftFromText:
                    // The four distance attributes and tblpX/tblpY are parsed from their text,
                    // while the anchor and alignment attributes go through the enum parser.
                    leftFromTextValue = ST_TwipsMeasure.Parse(attributeValue.Value);
                    break;

                    case NamespaceDefinitions.WordProcessingMLMain.rightFromText:
                    rightFromTextValue = ST_TwipsMeasure.Parse(attributeValue.Value);
                    break;

                    case NamespaceDefinitions.WordProcessingMLMain.topFromText:
                    topFromTextValue = ST_TwipsMeasure.Parse(attributeValue.Value);
                    break;

                    case NamespaceDefinitions.WordProcessingMLMain.bottomFromText:
                    bottomFromTextValue = ST_TwipsMeasure.Parse(attributeValue.Value);
                    break;

                    case NamespaceDefinitions.WordProcessingMLMain.vertAnchor:
                    // Once the attribute is present, this output is never null because the enum
                    // parser returns a plain ST_VAnchor. The page value given here is this
                    // attribute's own argument to the parser.
                    vertAnchorValue = ParseAttributeEnumValue<ST_VAnchor>(attributeValue.Value, ST_VAnchor.page);
                    break;

                    case NamespaceDefinitions.WordProcessingMLMain.horzAnchor:
                    // The horizontal anchor also passes page to the parser; it is kept separate
                    // from the vertical one so each can change on its own.
                    horzAnchorValue = ParseAttributeEnumValue<ST_HAnchor>(attributeValue.Value, ST_HAnchor.page);
                    break;

                    case NamespaceDefinitions.WordProcessingMLMain.tblpXSpec:
                    // Each alignment attribute passes its own value to the parser: center here,
                    // bottom for tblpYSpec. Copying one case into another must keep that
                    // per-attribute value.
                    tblpXSpecValue = ParseAttributeEnumValue<ST_XAlign>(attributeValue.Value, ST_XAlign.center);
                    break;

                    case NamespaceDefinitions.WordProcessingMLMain.tblpX:
                    tblpXValue = ST_SignedTwipsMeasure.Parse(attributeValue.Value);
                    break;

                    case NamespaceDefinitions.WordProcessingMLMain.tblpYSpec:
                    // The bottom value is specific to tblpYSpec and is not the center value used
                    // for tblpXSpec.
                    tblpYSpecValue = ParseAttributeEnumValue<ST_YAlign>(attributeValue.Value, ST_YAlign.bottom);
                    break;

                    case NamespaceDefinitions.WordProcessingMLMain.tblpY:
                    tblpYValue = ST_SignedTwipsMeasure.Parse(attributeValue.Value);
                    break;                           
                }
            }
        }

        /// <summary>
        /// Writes opening and closing tags of TblPPrElement element of the current namespace.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml writer.</param>
        /// <param name="leftFromTextValue">Value of the attribute.</param>
        /// <param name="rightFromTextValue">Value of the attribute.</param>
        /// <param name="topFromTextValue">Value of the attribute.</param>
        /// <param name="bottomFromTextValue">Value of the attribute.</param>
        /// <param name="vertAnchorValue">Value of the attribute.</param>
        /// <param name="horzAnchorValue">Value of the attribute.</param>
        /// <param name="tblpXSpecValue">Value of the attribute.</param>
        /// <param name="tblpXValue">Value of the attribute.</param>
        /// <param name="tblpYSpecValue">Value of the attribute.</param>
        /// <param name="tblpYValue">Value of the attribute.</param>
        public static void WriteTblPPrElement(XmlPartManagerBase partManager, 
                                              Nullable<ST_TwipsMeasure> leftFromTextValue,
                                              Nullable<ST_TwipsMeasure> rightFromTextValue,
                                              Nullable<ST_TwipsMeasure> topFromTextValue,
                                              Nullable<ST_TwipsMeasure> bottomFromTextValue,
                                              Nullable<ST_VAnchor> vertAnchorValue,
                                              Nullable<ST_HAnchor> horzAnchorValue,
                                              Nullable<ST_XAlign> tblpXSpecValue,
                                              Nullable<ST_SignedTwipsMeasure> tblpXValue,
                                              Nullable<ST_YAlign> tblpYSpecValue,
                                              Nullable<ST_SignedTwipsMeasure> tblpYValue)
        {
            // Write start element, using default namespace.
            partManager.XmlWriteManager.WriteStartElement(NamespaceDefinitions.WordProcessingMLMain.tblpPr, "w");

            // Write optional attributes.
            if (leftFromTextValue != null)
            {
                // Because the value is non-null here, Nullable.ToString returns the underlying
                // ST_TwipsMeasure's ToString. For null it would return an empty string, which the
                // check above prevents. The other measure attributes below use the same pattern.
                string leftFromText_Str = leftFromTextValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(NamespaceDefinitions.WordProcessingMLMain.leftFromText, leftFromText_Str);
            }

            if (rightFromTextValue != null)
            {
                string rightFromText_Str = rightFromTextValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(NamespaceDefinitions.WordProcessingMLMain.rightFromText, rightFromText_Str);
            }

            if (topFromTextValue != null)
            {
                string topFromText_Str = topFromTextValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(NamespaceDefinitions.WordProcessingMLMain.topFromText, topFromText_Str);
            }

            if (bottomFromTextValue != null)
            {
                string bottomFromText_Str = bottomFromTextValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(NamespaceDefinitions.WordProcessingMLMain.bottomFromText, bottomFromText_Str);
            }

            if (vertAnchorValue != null)
            {
                // Enum attributes unwrap .Value and go through GetEnumAttributeString, the same
                // helper used for the required enum attributes, rather than ToString.
                string vertAnchor_Str = GetEnumAttributeString(vertAnchorValue.Value);
                partManager.XmlWriteManager.WriteAttribute(NamespaceDefinitions.WordProcessingMLMain.vertAnchor, vertAnchor_Str);
            }

            if (horzAnchorValue != null)
            {
                string horzAnchor_Str = GetEnumAttributeString(horzAnchorValue.Value);
                partManager.XmlWriteManager.WriteAttribute(NamespaceDefinitions.WordProcessingMLMain.horzAnchor, horzAnchor_Str);
            }

            if (tblpXSpecValue != null)
            {
                string tblpXSpec_Str = GetEnumAttributeString(tblpXSpecValue.Value);
                partManager.XmlWriteManager.WriteAttribute(NamespaceDefinitions.WordProcessingMLMain.tblpXSpec, tblpXSpec_Str);
            }

            if (tblpXValue != null)
            {
                // tblpX is a signed measure, unlike the four distance attributes, so negative
                // offsets go through its own ToString.
                string tblpX_Str = tblpXValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(NamespaceDefinitions.WordProcessingMLMain.tblpX, tblpX_Str);
            }

            if (tblpYSpecValue != null)
            {
                string tblpYSpec_Str = GetEnumAttributeString(tblpYSpecValue.Value);
                partManager.XmlWriteManager.WriteAttribute(NamespaceDefinitions.WordProcessingMLMain.tblpYSpec, tblpYSpec_Str);
            }

            if (tblpYValue != null)
            {
                string tblpY_Str = tblpYValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(NamespaceDefinitions.WordProcessingMLMain.tblpY, tblpY_Str);
            }
        }
        #endregion // TblPPrElement

        #region TblPrElement
        /// <summary>
        /// Reads the element from the input stream and depending on the element content sets value to the variables.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml reader.</param>
        [Conditional("DEBUG")]
        public static void ReadTblPrElement(XmlPartManagerBase partManager)
        {
            // Because of the Conditional("DEBUG") attribute, calls to this method are dropped
            // unless DEBUG is defined. In other builds this loop never runs, and it fills no
            // results in any build.
            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo qualifiedNameInfo = attributeValue.AttributeName;

                string qualifiedName = qualifiedNameInfo.GetStrictQualifiedName(partManager.DocumentManager);
            }
        }

        /// <summary>
        /// Writes opening and closing tags of TblPrElement element of the current namespace.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml writer.</param>
        public static void WriteTblPrElement(
            XmlPartManagerBase partManager)
        {
            // Write start element, using default namespace.
            partManager.XmlWriteManager.WriteStartElement(NamespaceDefinitions.WordProcessingMLMain.tblPr, "w");
        }
        #endregion // TblPrElement

        #region TblPrExElement
        /// <summary>
        /// Reads the element from the input stream and depending on the element content sets value to the variables.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml reader.</param>
        [Conditional("DEBUG")]
        public static void ReadTblPrExElement(XmlPartManagerBase partManager)
        {
            // As with ReadTblPrElement, calls only survive when DEBUG is defined, and the loop
            // produces no output.
            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo qualifiedNameInfo = attributeValue.AttributeName;

                string qualifiedName = qualifiedNameInfo.GetStrictQualifiedName(partManager.DocumentManager);
            }
        }

        /// <summary>
        /// Writes opening and closing tags of TblPrExElement element of the current namespace.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml writer.</param>
        public static void WriteTblPrExElement(
            XmlPartManagerBase partManager)
        {
            // Write start element, using default namespace.
            partManager.XmlWriteManager.WriteStartElement(NamespaceDefinitions.WordProcessingMLMain.tblPrEx, "w");
        }
        #endregion // TblPrExElement

        #region TblStyleColBandSizeElement
        /// <summary>
        /// Reads the element from the input stream and depending on the element content sets value to the variables.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml reader.</param>
        /// <param name="valValue">Value of the attribute. This parameter is passed uninitialized.</param>
        public static void ReadTblStyleColBandSizeElement(XmlPartManagerBase partManager, out ST_DecimalNumber valValue)
        {
            // tblStyleColBandSize uses the shared decimal-number reader, the same one
            // tblStyleRowBandSize uses.
            ReadCT_DecimalNumberElement(partManager, tblStyleColBandSize, out valValue);
        }

        /// <summary>
        /// Writes opening and closing tags of TblStyleColBandSizeElement element of the current namespace.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml writer.</param>
        /// <param name="valValue">Value of the attribute.</param>
        public static void WriteTblStyleColBandSizeElement(XmlPartManagerBase partManager, ST_DecimalNumber valValue)
        {
            WriteCT_DecimalNumberElement(partManager, tblStyleColBandSize, valValue);
        }
        #endregion // TblStyleColBandSizeElement

        #region TblStyleElement
        /// <summary>
        /// Reads the element from the input stream and depending on the element content sets value to the variables.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml reader.</param>
        /// <param name="valValue">Value of the attribute. This parameter is passed uninitialized.</param>
        public static void ReadTblStyleElement(XmlPartManagerBase partManager, out string valValue)
        {
            // The style reference is read through the shared CT_String reader, so it arrives as a
            // raw string with no lookup.
            ReadCT_StringElement(partManager, tblStyle, out valValue);
        }

        /// <summary>
        /// Writes opening and closing tags of TblStyleElement element of the current namespace.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml writer.</param>
        /// <param name="valValue">Value of the attribute.</param>
        public static void WriteTblStyleElement(XmlPartManagerBase partManager, string valValue)
        {
            WriteCT_StringElement(partManager, tblStyle, valValue);
        }
        #endregion // TblStyleElement

        #region TblStylePrElement
        /// <summary>
        /// Reads the element from the input stream and depending on the element content sets value to the variables.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml reader.</param>
        /// <param name="typeValue">Value of the attribute. This parameter is passed uninitialized.</param>
        public static void ReadTblStylePrElement(XmlPartManagerBase partManager, out ST_TblStyleOverrideType typeValue)
        {   
            // Read the "type" attribute ... this attribute is optional - the default value is wholeTable.
            typeValue = ST_TblStyleOverrideType.wholeTable;
            // A repeated "type" attribute overwrites the earlier one. When none is present, the
            // wholeTable default set above is kept.
            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo qualifiedNameInfo = attributeValue.AttributeName;
                string qualifiedName = qualifiedNameInfo.GetStrictQualifiedName(partManager.DocumentManager);

                if (qualifiedName == NamespaceDefinitions.WordProcessingMLMain.type)
                {
                    // The current value is passed as the parser's second argument, and the result
                    // is always a non-null ST_TblStyleOverrideType.
                    typeValue = ParseAttributeEnumValue<ST_TblStyleOverrideType>(attributeValue.Value, typeValue);
                }
            }
        }

        /// <summary>
        /// Writes opening and closing tags of TblStylePrElement element of the current namespace.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml writer.</param>
        /// <param name="typeValue">Value of the attribute.</param>
        public static void WriteTblStylePrElement(XmlPartManagerBase partManager, 
                                                  ST_TblStyleOverrideType typeValue)
        {
            // Write start element, using default namespace.
            partManager.XmlWriteManager.WriteStartElement(NamespaceDefinitions.WordProcessingMLMain.tblStylePr, "w");

            // Write required 'type' attribute.
            string type_Str = GetEnumAttributeString(typeValue);
            // The type is always written, wholeTable included, so the reader's default is never
            // relied on for output.
            partManager.XmlWriteManager.WriteAttribute(NamespaceDefinitions.WordProcessingMLMain.type, type_Str);
        }
        #endregion // TblStylePrElement

        #region TblStyleRowBandSizeElement
        /// <summary>
        /// Reads the element from the input stream and depending on the element content sets value to the variables.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml reader.</param>
        /// <param name="valValue">Value of the attribute. This parameter is passed uninitialized.</param>
        public static void ReadTblStyleRowBandSizeElement(XmlPartManagerBase partManager, out ST_DecimalNumber valValue)
        {
            ReadCT_DecimalNumberElement(partManager, tblStyleRowBandSize, out valValue);
        }

        /// <summary>
        /// Writes opening and closing tags of TblStyleRowBandSizeElement element of the current namespace.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml writer.</param>
        /// <param name="valValue">Value of the attribute.</param>
        public static void WriteTblStyleRowBandSizeElement(XmlPartManagerBase partManager, ST_DecimalNumber valValue)
        {
            WriteCT_DecimalNumberElement(partManager, tblStyleRowBandSize, valValue);
        }
        #endregion // TblStyleRowBandSizeElement

        #region TblWElement
        /// <summary>
        /// Reads the element from the input stream and depending on the element content sets value to the variables.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml reader.</param>
        /// <param name="wValue">Value of the attribute. This parameter is passed uninitialized.</param>
        /// <param name="typeValue">Value of the attribute. This parameter is passed uninitialized.</param>
        public static void ReadTblWElement(XmlPartManagerBase partManager, out ST_MeasurementOrPercent wValue, out ST_TblWidth typeValue)
        {
            // tblW uses the same width reader and flag as tblInd and tcW.
            ReadCT_TblWidthElement(partManager, tblW, out wValue, out typeValue, true);
        }

        /// <summary>
        /// Writes opening and closing tags of TblWElement element of the current namespace.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml writer.</param>
        /// <param name="wValue">Value of the attribute.</param>
        /// <param name="typeValue">Value of the attribute.</param>
        public static void WriteTblWElement(XmlPartManagerBase partManager, ST_MeasurementOrPercent wValue, ST_TblWidth typeValue)
        {
            // This goes through the shared width writer, the same one used for tblInd and tcW.
            WriteCT_TblWidthElement(partManager, tblW, wValue, typeValue);
        }
        #endregion // TblWElement

        #region TcBordersElement
        /// <summary>
        /// Reads the element from the input stream and depending on the element content sets value to the variables.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml reader.</param>
        [Conditional("DEBUG")]
        public static void ReadTcBordersElement(XmlPartManagerBase partManager)
        {
            // Calls are dropped unless DEBUG is defined, and nothing read here is returned.
            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo qualifiedNameInfo = attributeValue.AttributeName;

                string qualifiedName = qualifiedNameInfo.GetStrictQualifiedName(partManager.DocumentManager);
            }
        }

        /// <summary>
        /// Writes opening and closing tags of TcBordersElement element of the current namespace.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml writer.</param>
        public static void WriteTcBordersElement(
            XmlPartManagerBase partManager)
        {
            // Write start element, using default namespace.
            partManager.XmlWriteManager.WriteStartElement(NamespaceDefinitions.WordProcessingMLMain.tcBorders, "w");
        }
        #endregion // TcBordersElement

        #region TcElement
        /// <summary>
        /// Reads the element from the input stream and depending on the element content sets value to the variables.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml reader.</param>
        /// <param name="idValue">Value of the attribute. This parameter is passed uninitialized.</param>
        public static void ReadTcElement(XmlPartManagerBase partManager, out string idValue)
        {
            // idValue stays null when no "id" attribute is present. A repeated "id" keeps its last
            // value.
            idValue = null;

            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo qualifiedNameInfo = attributeValue.AttributeName;
                string qualifiedName = qualifiedNameInfo.GetStrictQualifiedName(partManager.DocumentManager);

                if (qualifiedName == NamespaceDefinitions.WordProcessingMLMain.id)
                {
                    idValue = attributeValue.Value;
                }
            }
        }

        /// <summary>
        /// Writes opening and closing tags of TcElement element of the current namespace.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml writer.</param>
        /// <param name="idValue">Value of the attribute.</param>
        public static void WriteTcElement(
            XmlPartManagerBase partManager, string idValue = null)
        {
            // Write start element, using default namespace.
            partManager.XmlWriteManager.WriteStartElement(NamespaceDefinitions.WordProcessingMLMain.tc, "w");

            // Optional attributes.
            if (idValue != null)
            {
                // The id is written exactly as given, with no conversion. A null id, the default,
                // writes no attribute, which mirrors the reader's null for a missing id.
                partManager.XmlWriteManager.WriteAttribute(NamespaceDefinitions.WordProcessingMLMain.id, idValue);
            }
        }
        #endregion // TcElement

        #region TcFitTextElement
        /// <summary>
        /// Reads the element from the input stream and depending on the element content sets value to the variables.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml reader.</param>
        /// <param name="valValue">Value of the attribute. This parameter is passed uninitialized.</param>
        public static void ReadTcFitTextElement(XmlPartManagerBase partManager, out bool valValue)
        {
            // tcFitText is an on/off element read by the shared CT_OnOff reader, so its result is
            // a plain bool rather than a nullable one.
            ReadCT_OnOffElement(partManager, tcFitText, out valValue);
        }

        /// <summary>
        /// Writes opening and closing tags of TcFitTextElement element of the current namespace.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml writer.</param>
        /// <param name="valValue">Value of the attribute.</param>
        public static void WriteTcFitTextElement(XmlPartManagerBase partManager, bool valValue)
        {
            // The value goes through the shared on/off writer, so its true/false text matches what
            // ReadCT_OnOffElement accepts.
            WriteCT_OnOffElement(partManager, tcFitText, valValue);
        }
        #endregion // TcFitTextElement

        #region TcMarElement
        /// <summary>
        /// Reads the element from the input stream and depending on the element content sets value to the variables.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml reader.</param>
        [Conditional("DEBUG")]
        public static void ReadTcMarElement(XmlPartManagerBase partManager)
        {
            // Calls are dropped unless DEBUG is defined, and the loop fills no results.
            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo qualifiedNameInfo = attributeValue.AttributeName;

                string qualifiedName = qualifiedNameInfo.GetStrictQualifiedName(partManager.DocumentManager);
            }
        }

        /// <summary>
        /// Writes opening and closing tags of TcMarElement element of the current namespace.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml writer.</param>
        public static void WriteTcMarElement(
            XmlPartManagerBase partManager)
        {
            // Write start element, using default namespace.
            partManager.XmlWriteManager.WriteStartElement(NamespaceDefinitions.WordProcessingMLMain.tcMar, "w");
        }
        #endregion // TcMarElement

        #region TcPrElement
        /// <summary>
        /// Reads the element from the input stream and depending on the element content sets value to the variables.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml reader.</param>
        [Conditional("DEBUG")]
        public static void ReadTcPrElement(XmlPartManagerBase partManager)
        {
            // Calls are dropped unless DEBUG is defined, and the loop fills no results.
            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo qualifiedNameInfo = attributeValue.AttributeName;

                string qualifiedName = qualifiedNameInfo.GetStrictQualifiedName(partManager.DocumentManager);
            }
        }

        /// <summary>
        /// Writes opening and closing tags of TcPrElement element of the current namespace.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml writer.</param>
        public static void WriteTcPrElement(
            XmlPartManagerBase partManager)
        {
            // Write start element, using default namespace.
            partManager.XmlWriteManager.WriteStartElement(NamespaceDefinitions.WordProcessingMLMain.tcPr, "w");
        }
        #endregion // TcPrElement

        #region TcWElement
        /// <summary>
        /// Reads the element from the input stream and depending on the element content sets value to the variables.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml reader.</param>
        /// <param name="wValue">Value of the attribute. This parameter is passed uninitialized.</param>
        /// <param name="typeValue">Value of the attribute. This parameter is passed uninitialized.</param>
        public static void ReadTcWElement(XmlPartManagerBase partManager, out ST_MeasurementOrPercent wValue, out ST_TblWidth typeValue)
        {
            // tcW shares the width reader with tblW and tblInd.
            ReadCT_TblWidthElement(partManager, tcW, out wValue, out typeValue, true);
        }

        /// <summary>
        /// Writes opening and closing tags of TcWElement element of the current namespace.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml writer.</param>
        /// <param name="wValue">Value of the attribute.</param>
        /// <param name="typeValue">Value of the attribute.</param>
        public static void WriteTcWElement(XmlPartManagerBase partManager, ST_MeasurementOrPercent wValue, ST_TblWidth typeValue)
        {
            WriteCT_TblWidthElement(partManager, tcW, wValue, typeValue);
        }
        #endregion // TcWElement

        #region TElement
        /// <summary>
        /// Reads the element from the input stream and depending on the element content sets value to the variables.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml reader.</param>
        /// <param name="value">Value of the attribute. This parameter is passed uninitialized.</param>
        public static void ReadTElement(XmlPartManagerBase partManager, out string value)
        {
            // The text content is read through the shared CT_Text reader under the t element name.
            ReadCT_TextElement(partManager, t, out value);
        }

        /// <summary>
        /// Writes opening and closing tags of TElement element of the current namespace.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml writer.</param>
        /// <param name="value">Value of the attribute.</param>
        /// <param name="beforeWriteValueCallback">Callback method to call before the value is written.</param>
        public static void WriteTElement(XmlPartManagerBase partManager, string value, Action beforeWriteValueCallback = null)
        {
            // The callback is passed through unchanged; with the null default, nothing is called
            // before the value.
            WriteCT_TextElement(partManager, t, value, beforeWriteValueCallback);
        }
        #endregion // TElement

        #region TextAlignmentElement
        /// <summary>
        /// Reads the element from the input stream and depending on the element content sets value to the variables.
        /// </summary>
        /// <param name="partManager">OfficeOpenXml reader associated with the stream.</param>
        /// <param name="valValue">Value of the attribute. This parameter is passed uninitialized.</param>
        public static void ReadTextAlignmentElement(XmlPartManagerBase partManager, out ST_TextAlignment valValue)
        {
            // Read the "val" attribute ... this attribute is optional - the default value is auto.
            valValue = ST_TextAlignment.auto;
            // A repeated "val" attribute overwrites the earlier one. Without one, the auto default
            // set above is kept.
            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo qualifiedNameInfo = attributeValue.AttributeName;
                string qualifiedName = qualifiedNameInfo.GetStrictQualifiedName(partManager.DocumentManager);

                if (qualifiedName == NamespaceDefinitions.WordProcessingMLMain.val)
                {
                    // The auto default is passed as the parser's second argument, so the result is
                    // always a non-null ST_TextAlignment.
                    valValue = ParseAttributeEnumValue<ST_TextAlignment>(attributeValue.Value, valValue);
                }
            }
        }

        /// <summary>
        /// Writes opening and closing tags of TextAlignmentElement element of the current namespace.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml writer.</param>
        /// <param name="valValue">Value of the attribute.</param>
        public static void WriteTextAlignmentElement(XmlPartManagerBase partManager, 
                                                     ST_TextAlignment valValue)
        {
            // Write start element, using default namespace.
            partManager.XmlWriteManager.WriteStartElement(NamespaceDefinitions.WordProcessingMLMain.textAlignment, "w");

            // Write required 'val' attribute.
            string val_Str = GetEnumAttributeString(valValue);
            // The value is always written, auto included.
            partManager.XmlWriteManager.WriteAttribute(NamespaceDefinitions.WordProcessingMLMain.val, val_Str);
        }
        #endregion // TextAlignmentElement

        #region TextDirectionElement
        /// <summary>
        /// Reads the element from the input stream and depending on the element content sets value to the variables.
        /// </summary>
        /// <param name="partManager">OfficeOpenXml reader associated with the stream.</param>
        /// <param name="valValue">Value of the attribute. This parameter is passed uninitialized.</param>
        public static void ReadTextDirectionElement(XmlPartManagerBase partManager, out ST_TextDirection valValue)
        {
            // Read the "val" attribute ... this attribute is optional - the default value is tb.
            valValue = ST_TextDirection.tb;
            // When "val" is missing, the tb default set above is kept, and a repeated "val" keeps
            // its last occurrence.
            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo qualifiedNameInfo = attributeValue.AttributeName;
                string qualifiedName = qualifiedNameInfo.GetStrictQualifiedName(partManager.DocumentManager);

                if (qualifiedName == NamespaceDefinitions.WordProcessingMLMain.val)
                {
                    // Unlike the other enum attributes, this one is converted by a helper that
                    // also receives partManager. The writer uses the matching
                    // GetST_TextDirectionText, so a change to one side needs the same change to
                    // the other for values to read back.
                    valValue = ParseST_TextDirectionText(attributeValue.Value, valValue, partManager);
                }
            }
        }

        /// <summary>
        /// Writes opening and closing tags of TextDirectionElement element of the current namespace.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml writer.</param>
        /// <param name="valValue">Value of the attribute.</param>
        public static void WriteTextDirectionElement(XmlPartManagerBase partManager, 
                                                     ST_TextDirection valValue)
        {
            // Write start element, using default namespace.
            partManager.XmlWriteManager.WriteStartElement(NamespaceDefinitions.WordProcessingMLMain.textDirection, "w");

            // Write required 'val' attribute.
            var val_Str = GetST_TextDirectionText(partManager, valValue);
            // This is written through the partManager-aware helper, which pairs with
            // ParseST_TextDirectionText in the reader.
            partManager.XmlWriteManager.WriteAttribute(NamespaceDefinitions.WordProcessingMLMain.val, val_Str);
        }
        #endregion // TextDirectionElement

        #region ThemeFontLangElement
        /// <summary>
        /// Reads the element from the input stream and depending on the element content sets value to the variables.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml reader.</param>
        /// <param name="valValue">Value of the attribute. This parameter is passed uninitialized.</param>
        /// <param name="eastAsiaValue">Value of the attribute. This parameter is passed uninitialized.</param>
        /// <param name="bidiValue">Value of the attribute. This parameter is passed uninitialized.</param>
        public static void ReadThemeFontLangElement(XmlPartManagerBase partManager, out string valValue, out string eastAsiaValue, out string bidiValue)
        {
            // themeFontLang has the CT_Language shape, so its three language strings come from the
            // shared reader in the same order: val, eastAsia, bidi.
            ReadCT_LanguageElement(partManager, themeFontLang, out valValue, out eastAsiaValue, out bidiValue);
        }

        /// <summary>
        /// Writes opening and closing tags of ThemeFontLangElement element of the current namespace.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml writer.</param>
        /// <param name="valValue">Value of the attribute.</param>
        /// <param name="eastAsiaValue">Value of the attribute.</param>
        /// <param name="bidiValue">Value of the attribute.</param>
        public static void WriteThemeFontLangElement(XmlPartManagerBase partManager, string valValue, string eastAsiaValue, string bidiValue)
        {
            // The arguments must stay in the order val, eastAsia, bidi to match the shared
            // writer's parameters.
            WriteCT_LanguageElement(partManager, themeFontLang, valValue, eastAsiaValue, bidiValue);
        }
        #endregion // ThemeFontLangElement

        #region Tl2brElement
        /// <summary>
        /// Reads the element from the input stream and depending on the element content sets value to the variables.
        /// </summary>
        /// <param name="partManager">Instance of parent OfficeOpenXml reader.</param>
        /// <param name="valValue">Value of the attribute. This parameter is passed uninitialized.</param>
        /// <param name="colorValue">Value of the attribute. This parameter is passed uninitialized.</param>
        /// <param name="themeColorValue">Value of the attribute. This parameter is passed uninitialized.</param>
        /// <param name="themeTintValue">Value of the attribute. This parameter is passed uninitialized.</param>
        /// <param name="themeShadeValue">Value of the attribute. This parameter is passed uninitialized.</param>
        /// <param name="szValue">Value of the attribute. This parameter is passed uninitialized.</param>
        /// <param name="spaceValue">Value of the attribute. This parameter is passed uninitialized.</param>
        /// <param name="shadowValue">Value of the attribute. This parameter is passed uninitialized.</param>
        /// <param name="frameValue">Value of the attribute. This parameter is passed uninitialized.</param>
        public static void ReadTl2brElement(XmlPartManagerBase partManager, out ST_Border valValue, out Nullable<ST_HexColor> colorValue, out Nullable<ST_ThemeColor> themeColorValue, out Nullable<ST_UcharHexNumber> themeTintValue, out Nullable<ST_UcharHexNumber> themeShadeValue, out Nullable<ST_EighthPointMeasure> szValue, out Nullable<ST_PointMeasure> spaceValue, out Nullable<bool> shadowValue, out Nullable<bool> frameValue)
        {
            // tl2br has the CT_Border shape, so all nine outputs are filled by the shared border
            // reader. The order of the out arguments must match that reader's parameters, because
            // several of them share the same type.
            ReadCT_BorderElement(partManager, tl2br, out valValue, out colorValue, out themeColorValue, out themeTintValue, out themeShadeValue, out szValue, out spaceValue, out shadowValue, out frameValue, true);
        }
        #endregion // Tl2brElement

        #endregion // Public methods
    }
}
