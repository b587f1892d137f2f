using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;

using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

namespace Infragistics.Documents.OfficeOpenXml.Excel.NamespaceDefinitions
{
    /// <summary>
    /// Represents the "http://purl.oclc.org/ooxml/spreadsheetml/main" XML namespace.
    /// </summary>
    internal sealed partial class SpreadsheetMLMain : XmlNamespaceDefinitionBase
    {
        #region Namespace Element Reading/Writing

        #region row

        /// <summary>
        /// Writes out the "row" element with the associated attributes (in the http://purl.oclc.org/ooxml/spreadsheetml/main namespace)
        /// </summary>
        /// <param name="partManager">The part being written</param>
        /// <param name="rValue">Attribute value(s)</param>
        /// <param name="spansValue">Attribute value(s)</param>
        /// <param name="sValue">Attribute value(s)</param>
        /// <param name="customFormatValue">Attribute value(s)</param>
        /// <param name="htValue">Attribute value(s)</param>
        /// <param name="hiddenValue">Attribute value(s)</param>
        /// <param name="customHeightValue">Attribute value(s)</param>
        /// <param name="outlineLevelValue">Attribute value(s)</param>
        /// <param name="collapsedValue">Attribute value(s)</param>
        /// <param name="thickTopValue">Attribute value(s)</param>
        /// <param name="thickBotValue">Attribute value(s)</param>
        /// <param name="phValue">Attribute value(s)</param>
        public static void WriteRowElement(XmlPartManagerBase partManager,
                                             uint? rValue = null,
                                             List<string> spansValue = null,
                                             uint sValue = 0,
                                             bool customFormatValue = false,
                                             double? htValue = null,
                                             bool hiddenValue = false,
                                             bool customHeightValue = false,
                                             byte outlineLevelValue = 0,
                                             bool collapsedValue = false,
                                             bool thickTopValue = false,
                                             bool thickBotValue = false,
                                             bool phValue = false)
        {
            // write out the element and namespace
            partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.row);

            // write out attributes

            string attributeString;
            // r is nullable so that leaving it out can be told apart from every row number,
            // including 0. The cast below only runs after the null check.
            if (rValue != null)
            {
                attributeString = ((uint)rValue).ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute("r", attributeString);
            }
            if (spansValue != null)
            {
                // Spans are joined with one space, so {"1:5", "7:9"} gives "1:5 7:9". An empty
                // list still writes the attribute with an empty value.
                attributeString = string.Join(" ", spansValue);
                partManager.XmlWriteManager.WriteAttribute(spans_Attribute, attributeString);
            }
            // A style index of 0 is omitted, so passing 0 and passing nothing produce the same
            // output.
            if (sValue != 0)
            {
                attributeString = sValue.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute("s", attributeString);
            }
            // Each row flag is written only when true. False and omitted are therefore
            // indistinguishable in the output.
            if (customFormatValue != false)
            {
                attributeString = ST_OnOff.ToString(customFormatValue);
                partManager.XmlWriteManager.WriteAttribute(customFormat_Attribute, attributeString);
            }
            if (htValue != null)
            {
                // The "R" round-trip format with the invariant culture makes the height read back
                // as the same double. For example, 15.75 is written as "15.75" and 0.1 as "0.1",
                // never "15,75" under a comma-decimal culture.
                attributeString = ((double)htValue).ToString(@"R", CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(ht_Attribute, attributeString);
            }
            if (hiddenValue != false)
            {
                attributeString = ST_OnOff.ToString(hiddenValue);
                partManager.XmlWriteManager.WriteAttribute(hidden_Attribute, attributeString);
            }
            if (customHeightValue != false)
            {
                attributeString = ST_OnOff.ToString(customHeightValue);
                partManager.XmlWriteManager.WriteAttribute(customHeight_Attribute, attributeString);
            }
            // An outline level of 0 is omitted, so 0 and "no outlineLevel" are written the same
            // way.
            if (outlineLevelValue != 0)
            {
                attributeString = outlineLevelValue.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(outlineLevel_Attribute, attributeString);
            }
            if (collapsedValue != false)
            {
                attributeString = ST_OnOff.ToString(collapsedValue);
                partManager.XmlWriteManager.WriteAttribute(collapsed_Attribute, attributeString);
            }
            if (thickTopValue != false)
            {
                attributeString = ST_OnOff.ToString(thickTopValue);
                partManager.XmlWriteManager.WriteAttribute(thickTop_Attribute, attributeString);
            }
            if (thickBotValue != false)
            {
                attributeString = ST_OnOff.ToString(thickBotValue);
                partManager.XmlWriteManager.WriteAttribute(thickBot_Attribute, attributeString);
            }
            if (phValue != false)
            {
                attributeString = ST_OnOff.ToString(phValue);
                partManager.XmlWriteManager.WriteAttribute(ph_Attribute, attributeString);
            }
        }

        #endregion //row

        #region rPr

        /// <summary>
        /// Reads the element and all of its associated sub elements/attributes (in the http://purl.oclc.org/ooxml/spreadsheetml/main namespace)
        /// </summary>
        /// <param name="partManager">The part being read</param>
        [Conditional("DEBUG")]
        public static void ReadRPrElement(XmlPartManagerBase partManager)
        {
            // This method is compiled in only for DEBUG builds; elsewhere its calls are removed.
            // rPr carries no attributes here, so the loop body runs only for unexpected input, and
            // each attribute found raises an assertion naming it.
            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo attributeQualifiedName = attribute.AttributeName;
                string attributeName = attributeQualifiedName.GetStrictQualifiedName(partManager.DocumentManager);
                Debug.Assert(false, string.Format("Unknown attribute encountered present on the 'rPr' element: {0}", attributeName));
            }
        }

        /// <summary>
        /// Writes out the "rPr" element with the associated attributes (in the http://purl.oclc.org/ooxml/spreadsheetml/main namespace)
        /// </summary>
        /// <param name="partManager">The part being written</param>
        public static void WriteRPrElement(XmlPartManagerBase partManager)
        {
            // write out the element and namespace
            partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.rPr);
        }

        #endregion //rPr

        #region scheme

        /// <summary>
        /// Reads the element and all of its associated sub elements/attributes (in the http://purl.oclc.org/ooxml/spreadsheetml/main namespace)
        /// </summary>
        /// <param name="partManager">The part being read</param>
        /// <param name="valValue">Attribute value</param>
        public static void ReadSchemeElement(XmlPartManagerBase partManager, out ST_FontScheme valValue)
        {
            // If val is missing, the result stays none. The writer always emits val, so this
            // default only applies to input that lacks it.
            valValue = ST_FontScheme.none;

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo attributeQualifiedName = attribute.AttributeName;
                string attributeName = attributeQualifiedName.GetStrictQualifiedName(partManager.DocumentManager);
                switch (attributeName)
                {
                    // The current value, none on the first match, is passed to the enum parse
                    // together with the attribute text.
                    case val_Attribute: valValue = ParseAttributeEnumValue<ST_FontScheme>(attribute.Value, valValue); break;
                }
            }
        }

        /// <summary>
        /// Writes out the "scheme" element with the associated attributes (in the http://purl.oclc.org/ooxml/spreadsheetml/main namespace)
        /// </summary>
        /// <param name="partManager">The part being written</param>
        /// <param name="valValue">Attribute value</param>
        public static void WriteSchemeElement(XmlPartManagerBase partManager,
                                                ST_FontScheme valValue)
        {
            // write out the element and namespace
            partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.scheme);

            // write out attributes

            string attributeString;
            // @val is required
            {
                // val is required, so it is written for every value, including none.
                attributeString = GetEnumAttributeString<ST_FontScheme>(valValue);
                partManager.XmlWriteManager.WriteAttribute(val_Attribute, attributeString);
            }
        }

        #endregion // scheme

        #region selection

        /// <summary>
        /// Reads the element and all of its associated sub elements/attributes (in the http://purl.oclc.org/ooxml/spreadsheetml/main namespace)
        /// </summary>
        /// <param name="partManager">The part being read</param>
        /// <param name="paneValue">Attribute value</param>
        /// <param name="activeCellValue">Attribute value</param>
        /// <param name="activeCellIdValue">Attribute value</param>
        /// <param name="sqrefValue">Attribute value</param>
        public static void ReadSelectionElement(XmlPartManagerBase partManager, out ST_Pane paneValue, out string activeCellValue, out uint activeCellIdValue, out List<string> sqrefValue)
        {
            // These starting values must match what WriteSelectionElement skips: topLeft for pane,
            // 0 for activeCellId and null for sqref.
            paneValue = ST_Pane.topLeft;
            activeCellValue = null;
            activeCellIdValue = 0;
            sqrefValue = null;

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo attributeQualifiedName = attribute.AttributeName;
                string attributeName = attributeQualifiedName.GetStrictQualifiedName(partManager.DocumentManager);
                switch (attributeName)
                {
                    case pane_Attribute: paneValue = ParseAttributeEnumValue<ST_Pane>(attribute.Value, paneValue); break;
                    case activeCell_Attribute: activeCellValue = attribute.Value; break;
                    // This uses the same uint.Parse rules as sheetId: "-1" or "4294967296" throws
                    // OverflowException rather than wrapping.
                    case activeCellId_Attribute: activeCellIdValue = uint.Parse(attribute.Value, CultureInfo.InvariantCulture); break;
                    // The identity converter keeps each list item as its text unchanged.
                    // WriteSelectionElement joins the items back with single spaces.
                    case sqref_Attribute: sqrefValue = ParseList<string>(attribute.Value, (string r) => { return r; }); break;
                }
            }
        }

        /// <summary>
        /// Writes out the "selection" element with the associated attributes (in the http://purl.oclc.org/ooxml/spreadsheetml/main namespace)
        /// </summary>
        /// <param name="partManager">The part being written</param>
        /// <param name="paneValue">Attribute value</param>
        /// <param name="activeCellValue">Attribute value</param>
        /// <param name="activeCellIdValue">Attribute value</param>
        /// <param name="sqrefValue">Attribute value</param>
        public static void WriteSelectionElement(XmlPartManagerBase partManager,
                                                   ST_Pane paneValue = ST_Pane.topLeft,
                                                   string activeCellValue = null,
                                                   uint activeCellIdValue = 0,
                                                   List<string> sqrefValue = null)
        {
            // write out the element and namespace
            partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.selection);

            // write out attributes

            string attributeString;
            // topLeft is skipped because it is the value ReadSelectionElement starts with, so an
            // omitted pane reads back as topLeft.
            if (paneValue != ST_Pane.topLeft)
            {
                attributeString = GetEnumAttributeString<ST_Pane>(paneValue);
                partManager.XmlWriteManager.WriteAttribute(pane_Attribute, attributeString);
            }
            // activeCell has no default check, unlike pane, activeCellId and sqref, so every call
            // reaches WriteAttribute with whatever value was passed.
            attributeString = activeCellValue;
            partManager.XmlWriteManager.WriteAttribute(activeCell_Attribute, attributeString);
            if (activeCellIdValue != 0)
            {
                attributeString = activeCellIdValue.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(activeCellId_Attribute, attributeString);
            }
            if (sqrefValue != null)
            {
                // Items are joined by single spaces, so {"A1", "B2:C4"} gives "A1 B2:C4". An empty
                // list is not null, so it still writes the attribute, with an empty value.
                attributeString = string.Join(" ", sqrefValue);
                partManager.XmlWriteManager.WriteAttribute(sqref_Attribute, attributeString);
            }
        }

        #endregion // selection

        #region shadow

        /// <summary>
        /// Reads the element (which is of type CT_BooleanProperty)
        /// </summary>
        /// <param name="partManager">The part being read</param>
        /// <param name="valValue">Attribute value</param>
        public static void ReadShadowElement(XmlPartManagerBase partManager, out bool valValue)
        {
            // Both shadow methods delegate to the shared CT_BooleanProperty helpers and pass the
            // shadow element name.
            ReadCT_BooleanPropertyElement(partManager, shadow, out valValue);
        }

        /// <summary>
        /// Writes the element (which is of type CT_BooleanProperty)
        /// </summary>
        /// <param name="partManager">The part being written</param>
        /// <param name="valValue">Attribute value</param>
        public static void WriteShadowElement(XmlPartManagerBase partManager,
                                                bool valValue = true)
        {
            // The writer's parameter defaults to true, so a bare call passes true to the shared
            // helper.
            WriteCT_BooleanPropertyElement(partManager, shadow, valValue);
        }

        #endregion //shadow

        #region sheetCalcPr

        /// <summary>
        /// Reads the element and all of its associated sub elements/attributes (in the http://purl.oclc.org/ooxml/spreadsheetml/main namespace)
        /// </summary>
        /// <param name="partManager">The part being read</param>
        /// <param name="fullCalcOnLoadValue">Attribute value</param>
        public static void ReadSheetCalcPrElement(XmlPartManagerBase partManager, out bool fullCalcOnLoadValue)
        {
            // An absent fullCalcOnLoad reads as false, which is also the value
            // WriteSheetCalcPrElement omits.
            fullCalcOnLoadValue = false;

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo attributeQualifiedName = attribute.AttributeName;
                string attributeName = attributeQualifiedName.GetStrictQualifiedName(partManager.DocumentManager);
                switch (attributeName)
                {
                    case fullCalcOnLoad_Attribute: fullCalcOnLoadValue = ST_OnOff.ParseBool(attribute.Value); break;
                }
            }
        }

        /// <summary>
        /// Writes out the "sheetCalcPr" element with the associated attributes (in the http://purl.oclc.org/ooxml/spreadsheetml/main namespace)
        /// </summary>
        /// <param name="partManager">The part being written</param>
        /// <param name="fullCalcOnLoadValue">Attribute value</param>
        public static void WriteSheetCalcPrElement(XmlPartManagerBase partManager,
                                                     bool fullCalcOnLoadValue = false)
        {
            // write out the element and namespace
            partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.sheetCalcPr);

            // write out attributes

            string attributeString;
            if (fullCalcOnLoadValue != false)
            {
                attributeString = ST_OnOff.ToString(fullCalcOnLoadValue);
                partManager.XmlWriteManager.WriteAttribute(fullCalcOnLoad_Attribute, attributeString);
            }
        }

        #endregion // sheetCalcPr

        #region sheetData

        #region No Attributes Version

        /// <summary>
        /// Reads the element and all of its associated sub elements/attributes (in the http://purl.oclc.org/ooxml/spreadsheetml/main namespace)
        /// </summary>
        /// <param name="partManager">The part being read</param>
        [Conditional("DEBUG")]
        public static void ReadSheetDataElement(XmlPartManagerBase partManager)
        {
            // This overload treats every attribute as unexpected, including sheetId and
            // refreshError, which the other overload reads. Use it only where sheetData carries no
            // attributes, or debug builds will assert.
            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo attributeQualifiedName = attribute.AttributeName;
                string attributeName = attributeQualifiedName.GetStrictQualifiedName(partManager.DocumentManager);
                Debug.Assert(false, string.Format("Unknown attribute encountered present on the 'sheetData' element: {0}", attributeName));
            }
        }

        /// <summary>
        /// Writes out the "sheetData" element with the associated attributes (in the http://purl.oclc.org/ooxml/spreadsheetml/main namespace)
        /// </summary>
        /// <param name="partManager">The part being written</param>
        public static void WriteSheetDataElement(XmlPartManagerBase partManager)
        {
            // write out the element and namespace
            partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.sheetData);
        }

        #endregion // No Attributes Version
        #region Attributes Version

        /// <summary>
        /// Reads the element and all of its associated sub elements/attributes (in the http://purl.oclc.org/ooxml/spreadsheetml/main namespace)
        /// </summary>
        /// <param name="partManager">The part being read</param>
        /// <param name="sheetIdValue">Attribute value</param>
        /// <param name="refreshErrorValue">Attribute value</param>
        public static void ReadSheetDataElement(XmlPartManagerBase partManager, out uint sheetIdValue, out bool refreshErrorValue)
        {
            sheetIdValue = 0;
            refreshErrorValue = false;

            // Attributes not listed fall through the switch and are ignored. If one appears twice,
            // the last occurrence wins, because each case overwrites the value.
            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo attributeQualifiedName = attribute.AttributeName;
                string attributeName = attributeQualifiedName.GetStrictQualifiedName(partManager.DocumentManager);
                switch (attributeName)
                {
                    // uint.Parse throws FormatException for non-digit text and OverflowException
                    // for negative values or anything above 4294967295.
                    case sheetId_Attribute: sheetIdValue = uint.Parse(attribute.Value, CultureInfo.InvariantCulture); break;
                    case refreshError_Attribute: refreshErrorValue = ST_OnOff.ParseBool(attribute.Value); break;
                }
            }
        }

        /// <summary>
        /// Writes out the "sheetData" element with the associated attributes (in the http://purl.oclc.org/ooxml/spreadsheetml/main namespace)
        /// </summary>
        /// <param name="partManager">The part being written</param>
        /// <param name="sheetIdValue">Attribute value</param>
        /// <param name="refreshErrorValue">Attribute value</param>
        public static void WriteSheetDataElement(XmlPartManagerBase partManager,
                                                   uint sheetIdValue,
                                                   bool refreshErrorValue = false)
        {
            // write out the element and namespace
            partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.sheetData);

            // write out attributes

            string attributeString;
            // @sheetId is required
            {
                // sheetId is required and is written even when it is 0, although the reader also
                // returns 0 when the attribute is absent.
                attributeString = sheetIdValue.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(sheetId_Attribute, attributeString);
            }
            if (refreshErrorValue != false)
            {
                attributeString = ST_OnOff.ToString(refreshErrorValue);
                partManager.XmlWriteManager.WriteAttribute(refreshError_Attribute, attributeString);
            }
        }
        #endregion // Attributes Version

        #endregion //sheetData

        #region sheetDataSet

        /// <summary>
        /// Reads the element and all of its associated sub elements/attributes (in the http://purl.oclc.org/ooxml/spreadsheetml/main namespace)
        /// </summary>
        /// <param name="partManager">The part being read</param>
        [Conditional("DEBUG")]
        public static void ReadSheetDataSetElement(XmlPartManagerBase partManager)
        {
            // This is debug-only like ReadRPrElement: any attribute on sheetDataSet asserts, and
            // release builds skip the check entirely.
            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo attributeQualifiedName = attribute.AttributeName;
                string attributeName = attributeQualifiedName.GetStrictQualifiedName(partManager.DocumentManager);
                Debug.Assert(false, string.Format("Unknown attribute encountered present on the 'sheetDataSet' element: {0}", attributeName));
            }
        }

        /// <summary>
        /// Writes out the "sheetDataSet" element with the associated attributes (in the http://purl.oclc.org/ooxml/spreadsheetml/main namespace)
        /// </summary>
        /// <param name="partManager">The part being written</param>
        public static void WriteSheetDataSetElement(XmlPartManagerBase partManager)
        {
            // write out the element and namespace
            partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.sheetDataSet);
        }

        #endregion //sheetDataSet

        #region sheet

        /// <summary>
        /// Reads the element and all of its associated sub elements/attributes (in the http://purl.oclc.org/ooxml/spreadsheetml/main namespace)
        /// </summary>
        /// <param name="partManager">The part being read</param>
        /// <param name="nameValue">Attribute value</param>
        /// <param name="sheetIdValue">Attribute value</param>
        /// <param name="stateValue">Attribute value</param>
        /// <param name="idValue">Attribute value</param>
        public static void ReadSheetElement(XmlPartManagerBase partManager, out string nameValue, out uint sheetIdValue, out ST_SheetState stateValue, out string idValue)
        {
            // These are the values returned when an attribute is absent. Only state has a
            // non-null, non-zero default, and it matches the value the writer skips.
            nameValue = null;
            sheetIdValue = 0;
            stateValue = ST_SheetState.visible;
            idValue = null;

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo attributeQualifiedName = attribute.AttributeName;
                string attributeName = attributeQualifiedName.GetStrictQualifiedName(partManager.DocumentManager);
                switch (attributeName)
                {
                    case name_Attribute: nameValue = attribute.Value; break;
                    case sheetId_Attribute: sheetIdValue = uint.Parse(attribute.Value, CultureInfo.InvariantCulture); break;
                    case state_Attribute: stateValue = ParseAttributeEnumValue<ST_SheetState>(attribute.Value, stateValue); break;
                    // The relationship id is matched by its full namespace URI plus local name,
                    // not by a constant, because it lives in the relationships namespace rather
                    // than the main one. WriteSheetElement uses the same literal, so both strings
                    // must change together.
                    case "http://purl.oclc.org/ooxml/officeDocument/relationships/id": idValue = attribute.Value; break;
                }
            }
        }

        /// <summary>
        /// Writes out the "sheet" element with the associated attributes (in the http://purl.oclc.org/ooxml/spreadsheetml/main namespace)
        /// </summary>
        /// <param name="partManager">The part being written</param>
        /// <param name="nameValue">Attribute value</param>
        /// <param name="sheetIdValue">Attribute value</param>
        /// <param name="stateValue">Attribute value</param>
        /// <param name="idValue">Attribute value</param>
        public static void WriteSheetElement(XmlPartManagerBase partManager,
                                               string nameValue,
                                               uint sheetIdValue,
                                               ST_SheetState stateValue,
                                               string idValue)
        {
            // write out the element and namespace
            partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.sheet);

            // write out attributes

            string attributeString;
            // @name is required
            {
                // name is required and is written as given, with no null check.
                attributeString = nameValue;
                partManager.XmlWriteManager.WriteAttribute(name_Attribute, attributeString);
            }
            // @sheetId is required
            {
                attributeString = sheetIdValue.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(sheetId_Attribute, attributeString);
            }
            // visible is omitted because it is ReadSheetElement's starting value, so an omitted
            // state reads back as visible.
            if (stateValue != ST_SheetState.visible)
            {
                attributeString = GetEnumAttributeString<ST_SheetState>(stateValue);
                partManager.XmlWriteManager.WriteAttribute(state_Attribute, attributeString);
            }
            // @id is required
            {
                attributeString = idValue;
                // This is the same qualified relationship-id name that ReadSheetElement matches.
                // If the two strings differ, a written sheet's id is not found when it is read
                // back.
                partManager.XmlWriteManager.WriteAttribute("http://purl.oclc.org/ooxml/officeDocument/relationships/id", attributeString);
            }
        }

        #endregion //sheet

        #region sheetFormatPr

        /// <summary>
        /// Reads the element and all of its associated sub elements/attributes (in the http://purl.oclc.org/ooxml/spreadsheetml/main namespace)
        /// </summary>
        /// <param name="partManager">The part being read</param>
        /// <param name="defaultRowHeightValue">Attribute value</param>
        /// <param name="baseColWidthValue">Attribute value</param>
        /// <param name="defaultColWidthValue">Attribute value</param>
        /// <param name="customHeightValue">Attribute value</param>
        /// <param name="zeroHeightValue">Attribute value</param>
        /// <param name="thickTopValue">Attribute value</param>
        /// <param name="thickBottomValue">Attribute value</param>
        /// <param name="outlineLevelRowValue">Attribute value</param>
        /// <param name="outlineLevelColValue">Attribute value</param>
        public static void ReadSheetFormatPrElement(XmlPartManagerBase partManager, out double defaultRowHeightValue, out uint baseColWidthValue, out double? defaultColWidthValue, out bool customHeightValue, out bool zeroHeightValue, out bool thickTopValue, out bool thickBottomValue, out byte outlineLevelRowValue, out byte outlineLevelColValue)
        {
            // These starting values are what the caller gets for any attribute that is absent.
            // baseColWidth starts at 8 because the writer omits 8; if either side changes alone, a
            // round trip alters the width. The writer always emits defaultRowHeight, so 0 here
            // only shows up for input that lacks it.
            baseColWidthValue = 8;
            defaultColWidthValue = null;
            defaultRowHeightValue = 0;
            customHeightValue = false;
            zeroHeightValue = false;
            thickTopValue = false;
            thickBottomValue = false;
            outlineLevelRowValue = 0;
            outlineLevelColValue = 0;

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo attributeQualifiedName = attribute.AttributeName;
                string attributeName = attributeQualifiedName.GetStrictQualifiedName(partManager.DocumentManager);
                switch (attributeName)
                {
                    case baseColWidth_Attribute: baseColWidthValue = uint.Parse(attribute.Value, CultureInfo.InvariantCulture); break;
                    // double.Parse with InvariantCulture expects a period as the decimal
                    // separator, so "8.43" gives 8.43. Under the default number style a comma
                    // counts as a group separator, so "8,43" reads as 843 instead of failing.
                    case defaultColWidth_Attribute: defaultColWidthValue = double.Parse(attribute.Value, CultureInfo.InvariantCulture); break;
                    case defaultRowHeight_Attribute: defaultRowHeightValue = double.Parse(attribute.Value, CultureInfo.InvariantCulture); break;
                    // All boolean attributes go through ST_OnOff.ParseBool, which keeps reading
                    // consistent with the ST_OnOff.ToString calls used by the writer.
                    case customHeight_Attribute: customHeightValue = ST_OnOff.ParseBool(attribute.Value); break;
                    case zeroHeight_Attribute: zeroHeightValue = ST_OnOff.ParseBool(attribute.Value); break;
                    case thickTop_Attribute: thickTopValue = ST_OnOff.ParseBool(attribute.Value); break;
                    case thickBottom_Attribute: thickBottomValue = ST_OnOff.ParseBool(attribute.Value); break;
                    // byte.Parse throws OverflowException above 255, so "256" fails instead of
                    // truncating. The same holds for outlineLevelCol below.
                    case outlineLevelRow_Attribute: outlineLevelRowValue = byte.Parse(attribute.Value, CultureInfo.InvariantCulture); break;
                    case outlineLevelCol_Attribute: outlineLevelColValue = byte.Parse(attribute.Value, CultureInfo.InvariantCulture); break;
                }
            }
        }

        /// <summary>
        /// Writes out the "sheetFormatPr" element with the associated attributes (in the http://purl.oclc.org/ooxml/spreadsheetml/main namespace)
        /// </summary>
        /// <param name="partManager">The part being written</param>
        /// <param name="defaultRowHeightValue">Attribute value</param>
        /// <param name="baseColWidthValue">Attribute value</param>
        /// <param name="defaultColWidthValue">Attribute value</param>
        /// <param name="customHeightValue">Attribute value</param>
        /// <param name="zeroHeightValue">Attribute value</param>
        /// <param name="thickTopValue">Attribute value</param>
        /// <param name="thickBottomValue">Attribute value</param>
        /// <param name="outlineLevelRowValue">Attribute value</param>
        /// <param name="outlineLevelColValue">Attribute value</param>
        public static void WriteSheetFormatPrElement(XmlPartManagerBase partManager,
                                                       double defaultRowHeightValue,
                                                       uint baseColWidthValue = 8,
                                                       double? defaultColWidthValue = null,
                                                       bool customHeightValue = false,
                                                       bool zeroHeightValue = false,
                                                       bool thickTopValue = false,
                                                       bool thickBottomValue = false,
                                                       byte outlineLevelRowValue = 0,
                                                       byte outlineLevelColValue = 0)
        {
            // write out the element and namespace
            partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.sheetFormatPr);

            // write out attributes

            string attributeString;
            // 8 is omitted to match the reader's starting value, so a width of 8 round-trips
            // without an attribute.
            if (baseColWidthValue != 8)
            {
                attributeString = baseColWidthValue.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(baseColWidth_Attribute, attributeString);
            }
            // Null leaves the attribute out, and the reader returns null when it is absent, so "no
            // default column width" round-trips.
            if (defaultColWidthValue != null)
            {
                attributeString = ((double)defaultColWidthValue).ToString(@"R", CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(defaultColWidth_Attribute, attributeString);
            }
            // @defaultRowHeight is required
            {
                // This is always written with the "R" format, so a value such as 14.4 reads back
                // as exactly 14.4.
                attributeString = defaultRowHeightValue.ToString(@"R", CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(defaultRowHeight_Attribute, attributeString);
            }
            if (customHeightValue != false)
            {
                attributeString = ST_OnOff.ToString(customHeightValue);
                partManager.XmlWriteManager.WriteAttribute(customHeight_Attribute, attributeString);
            }
            if (zeroHeightValue != false)
            {
                attributeString = ST_OnOff.ToString(zeroHeightValue);
                partManager.XmlWriteManager.WriteAttribute(zeroHeight_Attribute, attributeString);
            }
            if (thickTopValue != false)
            {
                attributeString = ST_OnOff.ToString(thickTopValue);
                partManager.XmlWriteManager.WriteAttribute(thickTop_Attribute, attributeString);
            }
            if (thickBottomValue != false)
            {
                attributeString = ST_OnOff.ToString(thickBottomValue);
                partManager.XmlWriteManager.WriteAttribute(thickBottom_Attribute, attributeString);
            }
            // Outline levels of 0 are omitted, matching the reader's starting value. A byte never
            // exceeds 255, so the written text is at most three digits.
            if (outlineLevelRowValue != 0)
            {
                attributeString = outlineLevelRowValue.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(outlineLevelRow_Attribute, attributeString);
            }
            if (outlineLevelColValue != 0)
            {
                attributeString = outlineLevelColValue.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(outlineLevelCol_Attribute, attributeString);
            }
        }

        #endregion //sheetFormatPr

        #region sheetName

        /// <summary>
        /// Reads the element and all of its associated sub elements/attributes (in the http://purl.oclc.org/ooxml/spreadsheetml/main namespace)
        /// </summary>
        /// <param name="partManager">The part being read</param>
        /// <param name="valValue">Attribute value</param>
        public static void ReadSheetNameElement(XmlPartManagerBase partManager, out string valValue)
        {
            // An absent val reads as null, while WriteSheetNameElement always writes val.
            valValue = null;

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo attributeQualifiedName = attribute.AttributeName;
                string attributeName = attributeQualifiedName.GetStrictQualifiedName(partManager.DocumentManager);
                switch (attributeName)
                {
                    case val_Attribute: valValue = attribute.Value; break;
                }
            }
        }

        /// <summary>
        /// Writes out the "sheetName" element with the associated attributes (in the http://purl.oclc.org/ooxml/spreadsheetml/main namespace)
        /// </summary>
        /// <param name="partManager">The part being written</param>
        /// <param name="valValue">Attribute value</param>
        public static void WriteSheetNameElement(XmlPartManagerBase partManager,
                                                   string valValue)
        {
            // write out the element and namespace
            partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.sheetName);

            // write out attributes

            string attributeString;
            // @val is required
            {
                attributeString = valValue;
                partManager.XmlWriteManager.WriteAttribute(val_Attribute, attributeString);
            }
        }

        #endregion //sheetName

        #region sheetNames

        /// <summary>
        /// Reads the element and all of its associated sub elements/attributes (in the http://purl.oclc.org/ooxml/spreadsheetml/main namespace)
        /// </summary>
        /// <param name="partManager">The part being read</param>
        [Conditional("DEBUG")]
        public static void ReadSheetNamesElement(XmlPartManagerBase partManager)
        {
            // This is debug-only as well: any attribute on sheetNames asserts, and the call is
            // removed in release builds.
            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo attributeQualifiedName = attribute.AttributeName;
                string attributeName = attributeQualifiedName.GetStrictQualifiedName(partManager.DocumentManager);
                Debug.Assert(false, string.Format("Unknown attribute encountered present on the 'sheetNames' element: {0}", attributeName));
            }
        }

        /// <summary>
        /// Writes out the "sheetNames" element with the associated attributes (in the http://purl.oclc.org/ooxml/spreadsheetml/main namespace)
        /// </summary>
        /// <param name="partManager">The part being written</param>
        public static void WriteSheetNamesElement(XmlPartManagerBase partManager)
        {
            // write out the element and namespace
            partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.sheetNames);
        }

        #endregion //sheetNames

        #region sheetPr

        /// <summary>
        /// Reads the element and all of its associated sub elements/attributes (in the http://purl.oclc.org/ooxml/spreadsheetml/main namespace)
        /// </summary>
        /// <param name="partManager">The part being read</param>
        /// <param name="syncHorizontalValue">Attribute value</param>
        /// <param name="syncVerticalValue">Attribute value</param>
        /// <param name="syncRefValue">Attribute value</param>
        /// <param name="transitionEvaluationValue">Attribute value</param>
        /// <param name="transitionEntryValue">Attribute value</param>
        /// <param name="publishedValue">Attribute value</param>
        /// <param name="codeNameValue">Attribute value</param>
        /// <param name="filterModeValue">Attribute value</param>
        /// <param name="enableFormatConditionsCalculationValue">Attribute value</param>
        public static void ReadSheetPrElement(XmlPartManagerBase partManager,
                                                out bool syncHorizontalValue, out bool syncVerticalValue, out string syncRefValue,
                                                out bool transitionEvaluationValue, out bool transitionEntryValue,
                                                out bool publishedValue, out string codeNameValue,
                                                out bool filterModeValue, out bool enableFormatConditionsCalculationValue)
        {
            // published and enableFormatConditionsCalculation start true and the rest start false
            // or null. Each must equal the value WriteSheetPrElement skips, or an attribute
            // omitted on write takes a different meaning on read.
            syncHorizontalValue = false;
            syncVerticalValue = false;
            syncRefValue = null;
            transitionEvaluationValue = false;
            transitionEntryValue = false;
            publishedValue = true;
            codeNameValue = null;
            filterModeValue = false;
            enableFormatConditionsCalculationValue = true;

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo attributeQualifiedName = attribute.AttributeName;
                string attributeName = attributeQualifiedName.GetStrictQualifiedName(partManager.DocumentManager);
                switch (attributeName)
                {
                    case syncHorizontal_Attribute: syncHorizontalValue = ST_OnOff.ParseBool(attribute.Value); break;
                    case syncVertical_Attribute: syncVerticalValue = ST_OnOff.ParseBool(attribute.Value); break;
                    case syncRef_Attribute: syncRefValue = attribute.Value; break;
                    case transitionEvaluation_Attribute: transitionEvaluationValue = ST_OnOff.ParseBool(attribute.Value); break;
                    case transitionEntry_Attribute: transitionEntryValue = ST_OnOff.ParseBool(attribute.Value); break;
                    case published_Attribute: publishedValue = ST_OnOff.ParseBool(attribute.Value); break;
                    case codeName_Attribute: codeNameValue = attribute.Value; break;
                    case filterMode_Attribute: filterModeValue = ST_OnOff.ParseBool(attribute.Value); break;
                    case enableFormatConditionsCalculation_Attribute: enableFormatConditionsCalculationValue = ST_OnOff.ParseBool(attribute.Value); break;
                }
            }
        }

        /// <summary>
        /// Writes out the "sheetPr" element with the associated attributes (in the http://purl.oclc.org/ooxml/spreadsheetml/main namespace)
        /// </summary>
        /// <param name="partManager">The part being written</param>
        /// <param name="syncHorizontalValue">Attribute value</param>
        /// <param name="syncVerticalValue">Attribute value</param>
        /// <param name="syncRefValue">Attribute value</param>
        /// <param name="transitionEvaluationValue">Attribute value</param>
        /// <param name="transitionEntryValue">Attribute value</param>
        /// <param name="publishedValue">Attribute value</param>
        /// <param name="codeNameValue">Attribute value</param>
        /// <param name="filterModeValue">Attribute value</param>
        /// <param name="enableFormatConditionsCalculationValue">Attribute value</param>
        public static void WriteSheetPrElement(XmlPartManagerBase partManager,
                                                 bool syncHorizontalValue = false,
                                                 bool syncVerticalValue = false,
                                                 string syncRefValue = null,
                                                 bool transitionEvaluationValue = false,
                                                 bool transitionEntryValue = false,
                                                 bool publishedValue = true,
                                                 string codeNameValue = null,
                                                 bool filterModeValue = false,
                                                 bool enableFormatConditionsCalculationValue = true)
        {
            // write out the element and namespace
            partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.sheetPr);

            // write out attributes

            string attributeString;
            if (syncHorizontalValue != false)
            {
                attributeString = ST_OnOff.ToString(syncHorizontalValue);
                partManager.XmlWriteManager.WriteAttribute(syncHorizontal_Attribute, attributeString);
            }
            if (syncVerticalValue != false)
            {
                attributeString = ST_OnOff.ToString(syncVerticalValue);
                partManager.XmlWriteManager.WriteAttribute(syncVertical_Attribute, attributeString);
            }
            // syncRef is passed straight through without the null check the other optional
            // attributes get, so every call reaches WriteAttribute whatever the value is.
            attributeString = syncRefValue;
            partManager.XmlWriteManager.WriteAttribute(syncRef_Attribute, attributeString);
            if (transitionEvaluationValue != false)
            {
                attributeString = ST_OnOff.ToString(transitionEvaluationValue);
                partManager.XmlWriteManager.WriteAttribute(transitionEvaluation_Attribute, attributeString);
            }
            if (transitionEntryValue != false)
            {
                attributeString = ST_OnOff.ToString(transitionEntryValue);
                partManager.XmlWriteManager.WriteAttribute(transitionEntry_Attribute, attributeString);
            }
            // This is written only when false, because true is what ReadSheetPrElement assumes
            // when the attribute is absent.
            if (publishedValue != true)
            {
                attributeString = ST_OnOff.ToString(publishedValue);
                partManager.XmlWriteManager.WriteAttribute(published_Attribute, attributeString);
            }
            // codeName is passed straight through the same way as syncRef above, so every call
            // reaches WriteAttribute.
            attributeString = codeNameValue;
            partManager.XmlWriteManager.WriteAttribute(codeName_Attribute, attributeString);
            if (filterModeValue != false)
            {
                attributeString = ST_OnOff.ToString(filterModeValue);
                partManager.XmlWriteManager.WriteAttribute(filterMode_Attribute, attributeString);
            }
            // This is written only when false, matching the reader's starting value of true.
            if (enableFormatConditionsCalculationValue != true)
            {
                attributeString = ST_OnOff.ToString(enableFormatConditionsCalculationValue);
                partManager.XmlWriteManager.WriteAttribute(enableFormatConditionsCalculation_Attribute, attributeString);
            }
        }

        #endregion //sheetPr

        #endregion //Namespace Element Reading/Writing
    }
}
