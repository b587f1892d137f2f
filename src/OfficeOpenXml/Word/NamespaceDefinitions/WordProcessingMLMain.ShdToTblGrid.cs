/*
 * Static read and write helpers for a run of WordprocessingML elements, from shading through the
 * table grid, all built on the part manager's XML read and write managers. Each reader walks the
 * current element's attributes and matches each name, after GetStrictQualifiedName normalizes it
 * against the document manager, to fill out parameters that were first set to defaults. Each
 * writer opens the element on the write manager and then writes its attributes, with optional ones
 * only when a value is supplied. No writer here writes an end element, so the element is still
 * open when the method returns. Many elements share a value shape, so they only pass their own
 * element-name constant to a shared CT_ helper such as ReadCT_OnOffElement or
 * WriteCT_TblWidthElement.
 */
using System;
using System.Diagnostics;
using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

namespace Infragistics.Documents.OfficeOpenXml.Word.NamespaceDefinitions
{
    internal sealed partial class WordProcessingMLMain : XmlNamespaceDefinitionBase
    {

        #region shd
        /// <summary>
        /// Writes the 'shd' element.
        /// </summary>
        public static void WriteShdElement(
            XmlPartManagerBase partManager,
            ST_Shd valValue,
            ST_HexColor? colorValue,
            ST_ThemeColor? themeColorValue,
            ST_UcharHexNumber? themeTintValue,
            ST_UcharHexNumber? themeShadeValue,
            ST_HexColor? fillValue,
            ST_ThemeColor? themeFillValue,
            ST_UcharHexNumber? themeFillTintValue,
            ST_UcharHexNumber? themeFillShadeValue)
        {
            // Opens the shading element. The required val attribute is always written, and each of
            // the eight optional colour, theme and fill attributes follows only when its nullable
            // argument has a value. With only valValue and fillValue supplied, the output carries
            // exactly two attributes, val and fill, in that order.
            partManager.XmlWriteManager.WriteStartElement(shd);

            // Attribute: 'w:val', Required: true, Type: 'ST_Shd'
            string val1 = XmlNamespaceDefinitionBase.GetEnumAttributeString(valValue);
            // The local is named val1 rather than val because val already names the attribute-name
            // constant used as the first argument here.
            partManager.XmlWriteManager.WriteAttribute(val, val1);

            // Attribute: 'w:color', Required: false, Type: 'ST_HexColor'
            if (colorValue != null)
            {
                // ToString is called on the nullable wrapper, but the null check above means it
                // always has a value here, so the text comes from the underlying ST_HexColor.
                val1 = colorValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(color, val1);
            }

            // Attribute: 'w:themeColor', Required: false, Type: 'ST_ThemeColor'
            if (themeColorValue != null)
            {
                // Theme colours are enum values, so they go through GetEnumAttributeString on the
                // unwrapped Value rather than ToString. The same pattern is used below for
                // themeFill.
                val1 = XmlNamespaceDefinitionBase.GetEnumAttributeString(themeColorValue.Value);
                partManager.XmlWriteManager.WriteAttribute(themeColor, val1);
            }

            // Attribute: 'w:themeTint', Required: false, Type: 'ST_UcharHexNumber'
            if (themeTintValue != null)
            {
                // Tint and shade values, like themeFillTint and themeFillShade further down, take
                // their text from the ST_UcharHexNumber's own ToString once the null check has
                // passed.
                val1 = themeTintValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(themeTint, val1);
            }

            // Attribute: 'w:themeShade', Required: false, Type: 'ST_UcharHexNumber'
            if (themeShadeValue != null)
            {
                val1 = themeShadeValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(themeShade, val1);
            }

            // Attribute: 'w:fill', Required: false, Type: 'ST_HexColor'
            if (fillValue != null)
            {
                // Fill is written after all four colour attributes, so attribute order in the
                // output follows the order of these blocks, not the order in which the caller
                // thinks of them.
                val1 = fillValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(fill, val1);
            }

            // Attribute: 'w:themeFill', Required: false, Type: 'ST_ThemeColor'
            if (themeFillValue != null)
            {
                val1 = XmlNamespaceDefinitionBase.GetEnumAttributeString(themeFillValue.Value);
                partManager.XmlWriteManager.WriteAttribute(themeFill, val1);
            }

            // Attribute: 'w:themeFillTint', Required: false, Type: 'ST_UcharHexNumber'
            if (themeFillTintValue != null)
            {
                val1 = themeFillTintValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(themeFillTint, val1);
            }

            // Attribute: 'w:themeFillShade', Required: false, Type: 'ST_UcharHexNumber'
            if (themeFillShadeValue != null)
            {
                val1 = themeFillShadeValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(themeFillShade, val1);
            }

        }

        #endregion shd

        #region smallCaps
        /// <summary>
        /// Reads the 'smallCaps' element.
        /// </summary>
        public static void ReadSmallCapsElement(
            XmlPartManagerBase partManager,
            out bool valValue)
        {
            // On/off elements carry a single boolean, so the shared CT_OnOff reader does the
            // attribute work. Only the smallCaps name constant tells it which element it is
            // reading.
            ReadCT_OnOffElement(partManager, smallCaps, out valValue);
        }

        /// <summary>
        /// Writes the 'smallCaps' element.
        /// </summary>
        public static void WriteSmallCapsElement(
            XmlPartManagerBase partManager,
            bool valValue)
        {
            // The writer shares the on/off helper, so the text written for true and false is
            // chosen in one place for every boolean element in this file.
            WriteCT_OnOffElement(partManager, smallCaps, valValue);
        }
        #endregion smallCaps

        #region snapToGrid
        /// <summary>
        /// Reads the 'snapToGrid' element.
        /// </summary>
        public static void ReadSnapToGridElement(
            XmlPartManagerBase partManager,
            out bool valValue)
        {
            ReadCT_OnOffElement(partManager, snapToGrid, out valValue);
        }

        /// <summary>
        /// Writes the 'snapToGrid' element.
        /// </summary>
        public static void WriteSnapToGridElement(
            XmlPartManagerBase partManager,
            bool valValue)
        {
            WriteCT_OnOffElement(partManager, snapToGrid, valValue);
        }
        #endregion snapToGrid

        #region spacing
        /// <summary>
        /// Reads the 'spacing' element.
        /// </summary>
        public static void ReadSpacingElement(
            XmlPartManagerBase partManager,
            out ST_SignedTwipsMeasure valValue)
        {
            // This overload handles the single-valued form of spacing, a signed twips measure,
            // through the shared helper. The overload below handles the multi-attribute
            // before/after/line form under the same element name.
            ReadCT_SignedTwipsMeasureElement(partManager, spacing, out valValue);
        }

        /// <summary>
        /// Writes the 'spacing' element.
        /// </summary>
        public static void WriteSpacingElement(
            XmlPartManagerBase partManager,
            ST_SignedTwipsMeasure valValue)
        {
            WriteCT_SignedTwipsMeasureElement(partManager, spacing, valValue);
        }

        /// <summary>
        /// Reads the 'spacing' element.
        /// </summary>
        public static void ReadSpacingElement(
            XmlPartManagerBase partManager,
            out ST_TwipsMeasure? beforeValue,
            out ST_DecimalNumber? beforeLinesValue,
            out bool? beforeAutospacingValue,
            out ST_TwipsMeasure? afterValue,
            out ST_DecimalNumber? afterLinesValue,
            out bool? afterAutospacingValue,
            out ST_SignedTwipsMeasure? lineValue,
            out ST_LineSpacingRule? lineRuleValue)
        {
            // Every out value starts as null, so an attribute that is absent from the element
            // stays null. That lets callers tell "not specified" apart from an explicit zero or
            // false.
            beforeValue = null;
            beforeLinesValue = null;
            beforeAutospacingValue = null;
            afterValue = null;
            afterLinesValue = null;
            afterAutospacingValue = null;
            lineValue = null;
            lineRuleValue = null;

            // Attributes are visited in document order. If a name repeats, the later value
            // overwrites the earlier one, because each case simply assigns.
            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo attrNameInfo = attributeValue.AttributeName;

                // Names are compared after GetStrictQualifiedName resolves them through the
                // document manager. The switch has no default case, so any attribute it does not
                // list is skipped without error.
                switch (attrNameInfo.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    // Attribute: 'w:before', Required: false, Type: 'ST_TwipsMeasure'
                    case before:
                        beforeValue = ST_TwipsMeasure.Parse(attributeValue.Value);
                        break;

                    // Attribute: 'w:beforeLines', Required: false, Type: 'ST_DecimalNumber'
                    case beforeLines:
                        beforeLinesValue = ST_DecimalNumber.Parse(attributeValue.Value);
                        break;

                    // Attribute: 'w:beforeAutospacing', Required: false, Type: 'ST_OnOff'
                    case beforeAutospacing:
                        // Both autospacing flags go through ST_OnOff.ParseBool, so they become
                        // nullable booleans rather than staying as raw on/off text.
                        beforeAutospacingValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;

                    // Attribute: 'w:after', Required: false, Type: 'ST_TwipsMeasure'
                    case after:
                        afterValue = ST_TwipsMeasure.Parse(attributeValue.Value);
                        break;

                    // Attribute: 'w:afterLines', Required: false, Type: 'ST_DecimalNumber'
                    case afterLines:
                        afterLinesValue = ST_DecimalNumber.Parse(attributeValue.Value);
                        break;

                    // Attribute: 'w:afterAutospacing', Required: false, Type: 'ST_OnOff'
                    case afterAutospacing:
                        afterAutospacingValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;

                    // Attribute: 'w:line', Required: false, Type: 'ST_SignedTwipsMeasure'
                    case line:
                        lineValue = ST_SignedTwipsMeasure.Parse(attributeValue.Value);
                        break;

                    // Attribute: 'w:lineRule', Required: false, Type: 'ST_LineSpacingRule'
                    case lineRule:
                        // ST_LineSpacingRule.auto is passed as the fallback to
                        // ParseAttributeEnumValue. The fallback lives only in this call, and a
                        // missing lineRule attribute still leaves lineRuleValue null.
                        lineRuleValue = ParseAttributeEnumValue(attributeValue.Value, ST_LineSpacingRule.auto);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the 'spacing' element.
        /// </summary>
        public static void WriteSpacingElement(
            XmlPartManagerBase partManager,
            ST_TwipsMeasure? beforeValue = null,
            ST_DecimalNumber? beforeLinesValue = null,
            bool? beforeAutospacingValue = null,
            ST_TwipsMeasure? afterValue = null,
            ST_DecimalNumber? afterLinesValue = null,
            bool? afterAutospacingValue = null,
            ST_SignedTwipsMeasure? lineValue = null,
            ST_LineSpacingRule? lineRuleValue = null)
        {
            // Every attribute parameter defaults to null, so callers can name only the attributes
            // they need. A call with just lineValue and lineRuleValue writes a spacing element
            // with only line and lineRule.
            partManager.XmlWriteManager.WriteStartElement(spacing);

            // Attribute: 'w:before', Required: false, Type: 'ST_TwipsMeasure'
            if (beforeValue != null)
            {
                // Each block declares its own block-scoped local val, which hides the class's val
                // attribute-name constant within that block. This method never needs that
                // constant.
                string val = beforeValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(before, val);
            }

            // Attribute: 'w:beforeLines', Required: false, Type: 'ST_DecimalNumber'
            if (beforeLinesValue != null)
            {
                string val = beforeLinesValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(beforeLines, val);
            }

            // Attribute: 'w:beforeAutospacing', Required: false, Type: 'ST_OnOff'
            if (beforeAutospacingValue != null)
            {
                // Booleans are turned into on/off text by ST_OnOff.ToString, matching the
                // ST_OnOff.ParseBool used by the reader above.
                string val = ST_OnOff.ToString(beforeAutospacingValue.Value);
                partManager.XmlWriteManager.WriteAttribute(beforeAutospacing, val);
            }

            // Attribute: 'w:after', Required: false, Type: 'ST_TwipsMeasure'
            if (afterValue != null)
            {
                string val = afterValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(after, val);
            }

            // Attribute: 'w:afterLines', Required: false, Type: 'ST_DecimalNumber'
            if (afterLinesValue != null)
            {
                string val = afterLinesValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(afterLines, val);
            }

            // Attribute: 'w:afterAutospacing', Required: false, Type: 'ST_OnOff'
            if (afterAutospacingValue != null)
            {
                string val = ST_OnOff.ToString(afterAutospacingValue.Value);
                partManager.XmlWriteManager.WriteAttribute(afterAutospacing, val);
            }

            // Attribute: 'w:line', Required: false, Type: 'ST_SignedTwipsMeasure'
            if (lineValue != null)
            {
                string val = lineValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(line, val);
            }

            // Attribute: 'w:lineRule', Required: false, Type: 'ST_LineSpacingRule'
            if (lineRuleValue != null)
            {
                // Because this block runs only when lineRuleValue is non-null, the ?? fallback to
                // auto never takes effect here. The written text is always the caller's own rule.
                string val = XmlNamespaceDefinitionBase.GetEnumAttributeString(lineRuleValue ?? ST_LineSpacingRule.auto);
                partManager.XmlWriteManager.WriteAttribute(lineRule, val);
            }

        }

        #endregion spacing

        #region specVanish
        /// <summary>
        /// Reads the 'specVanish' element.
        /// </summary>
        public static void ReadSpecVanishElement(
            XmlPartManagerBase partManager,
            out bool valValue)
        {
            // specVanish is another on/off element, read and written through the shared CT_OnOff
            // helpers with its own name constant.
            ReadCT_OnOffElement(partManager, specVanish, out valValue);
        }

        /// <summary>
        /// Writes the 'specVanish' element.
        /// </summary>
        public static void WriteSpecVanishElement(
            XmlPartManagerBase partManager,
            bool valValue)
        {
            WriteCT_OnOffElement(partManager, specVanish, valValue);
        }
        #endregion specVanish

        #region start
        /// <summary>
        /// Reads the 'start' element.
        /// </summary>
        public static void ReadStartElement(
            XmlPartManagerBase partManager,
            out ST_DecimalNumber valValue)
        {
            // The start element comes in three value shapes in this file: a decimal number, a
            // table width, and a border. This overload is the decimal-number shape.
            ReadCT_DecimalNumberElement(partManager, start, out valValue);
        }

        /// <summary>
        /// Writes the 'start' element.
        /// </summary>
        public static void WriteStartElement(
            XmlPartManagerBase partManager,
            ST_DecimalNumber valValue)
        {
            WriteCT_DecimalNumberElement(partManager, start, valValue);
        }

        /// <summary>
        /// Reads the 'start' element.
        /// </summary>
        public static void ReadStartElement(
            XmlPartManagerBase partManager,
            out ST_MeasurementOrPercent wValue,
            out ST_TblWidth typeValue,
            bool verifyElementName = true)
        {
            // This is the table-width shape. verifyElementName is passed straight through to the
            // shared width reader, so a caller can turn off its element-name check.
            ReadCT_TblWidthElement(partManager, start, out wValue, out typeValue, verifyElementName);
        }

        /// <summary>
        /// Writes the 'start' element.
        /// </summary>
        public static void WriteStartElement(XmlPartManagerBase partManager, ST_MeasurementOrPercent wValue, ST_TblWidth typeValue)
        {
            WriteCT_TblWidthElement(partManager, start, wValue, typeValue);
        }

        #endregion start

        #region Border Start
        /// <summary>
        /// Reads the 'start' element.
        /// </summary>
        public static void ReadStartElement(
            XmlPartManagerBase partManager,
            out ST_Border valValue,
            out ST_HexColor? colorValue,
            out ST_ThemeColor? themeColorValue,
            out ST_UcharHexNumber? themeTintValue,
            out ST_UcharHexNumber? themeShadeValue,
            out ST_EighthPointMeasure? szValue,
            out ST_PointMeasure? spaceValue,
            out bool? shadowValue,
            out bool? frameValue,
            bool verifyElementName = true)
        {
            // The reader always passes the start name, whichever conformance class the document
            // has. The writer below switches to left for transitional documents.
            ReadCT_BorderElement(
                partManager,
                start,
                out valValue,
                out colorValue,
                out themeColorValue,
                out themeTintValue,
                out themeShadeValue,
                out szValue,
                out spaceValue,
                out shadowValue,
                out frameValue,
                verifyElementName);
        }

        /// <summary>
        /// Writes the 'start' element.
        /// </summary>
        public static void WriteStartElement(
            XmlPartManagerBase partManager,
            ST_Border valValue,
            ST_HexColor? colorValue,
            ST_ThemeColor? themeColorValue,
            ST_UcharHexNumber? themeTintValue,
            ST_UcharHexNumber? themeShadeValue,
            ST_EighthPointMeasure? szValue,
            ST_PointMeasure? spaceValue,
            bool? shadowValue,
            bool? frameValue)
        {
            // NOTE: The 'start'/'end' element was changed to the 'left'/'right' element with the Transitional version of the schema.
            //       Therefore, before writing start/end elements, we must check the file-format conformance of the document.
            string startItemName = start;
            // For a document whose Conformance is transitional, startItemName becomes left, and a
            // call that passes valValue and szValue writes a left border element. For any other
            // conformance class it stays start.
            if (partManager.DocumentManager.Conformance == ST_ConformanceClass.transitional)
                startItemName = left;

            // The chosen name is the only difference between conformance classes; every border
            // attribute is passed to the shared CT_Border writer unchanged.
            WriteCT_BorderElement(partManager, startItemName, valValue, colorValue, themeColorValue, themeTintValue, themeShadeValue, szValue, spaceValue, shadowValue, frameValue);
        }
        #endregion Border Start

        #region startOverride
        /// <summary>
        /// Reads the 'startOverride' element.
        /// </summary>
        public static void ReadStartOverrideElement(
            XmlPartManagerBase partManager,
            out ST_DecimalNumber valValue)
        {
            // startOverride carries a single decimal number, so it uses the same shared decimal
            // helpers as the decimal-number start overload.
            ReadCT_DecimalNumberElement(partManager, startOverride, out valValue);
        }

        /// <summary>
        /// Writes the 'startOverride' element.
        /// </summary>
        public static void WriteStartOverrideElement(
            XmlPartManagerBase partManager,
            ST_DecimalNumber valValue)
        {
            WriteCT_DecimalNumberElement(partManager, startOverride, valValue);
        }
        #endregion startOverride

        #region strike
        /// <summary>
        /// Reads the 'strike' element.
        /// </summary>
        public static void ReadStrikeElement(
            XmlPartManagerBase partManager,
            out bool valValue)
        {
            // strike is an on/off element that shares the CT_OnOff helpers.
            ReadCT_OnOffElement(partManager, strike, out valValue);
        }

        /// <summary>
        /// Writes the 'strike' element.
        /// </summary>
        public static void WriteStrikeElement(
            XmlPartManagerBase partManager,
            bool valValue)
        {
            WriteCT_OnOffElement(partManager, strike, valValue);
        }
        #endregion strike

        #region style
        /// <summary>
        /// Reads the 'style' element.
        /// </summary>
        public static void ReadStyleElement(
            XmlPartManagerBase partManager,
            out ST_StyleType typeValue,
            out string styleIdValue,
            out bool defaultValue,
            out bool customStyleValue)
        {
            // These defaults apply when an attribute is absent: a missing type reads as paragraph,
            // a missing styleId as null, and missing default or customStyle flags as false.
            typeValue = ST_StyleType.paragraph;
            styleIdValue = null;
            defaultValue = false;
            customStyleValue = false;

            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo attrNameInfo = attributeValue.AttributeName;

                switch (attrNameInfo.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    // Attribute: 'w:type', Required: false, Type: 'ST_StyleType'
                    case type:
                        // The current typeValue, paragraph unless a type attribute came earlier,
                        // is the fallback that ParseAttributeEnumValue receives.
                        typeValue = ParseAttributeEnumValue(attributeValue.Value, typeValue);
                        break;

                    // Attribute: 'w:styleId', Required: false, Type: 'ST_String'
                    case styleId:
                        // styleId is kept as raw attribute text with no parsing or validation.
                        styleIdValue = attributeValue.Value;
                        break;

                    // Attribute: 'w:default', Required: false, Type: 'ST_OnOff'
                    case _default:
                        // default and customStyle are parsed as on/off values into plain booleans,
                        // so an explicit false and an absent attribute give the same result.
                        defaultValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;

                    // Attribute: 'w:customStyle', Required: false, Type: 'ST_OnOff'
                    case customStyle:
                        customStyleValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the 'style' element.
        /// </summary>
        public static void WriteStyleElement(
            XmlPartManagerBase partManager,
            ST_StyleType typeValue = ST_StyleType.paragraph,
            string styleIdValue = null,
            bool? defaultValue = null,
            bool? customStyleValue = null)
        {
            // The style writer always writes type and styleId. The two flags follow only when they
            // are true.
            partManager.XmlWriteManager.WriteStartElement(style);

            // Attribute: 'w:type', Required: false, Type: 'ST_StyleType'
            string val = XmlNamespaceDefinitionBase.GetEnumAttributeString(typeValue, ST_StyleType.paragraph);
            // paragraph is passed to GetEnumAttributeString both as the parameter default and as
            // its second argument. The type attribute itself is written on every call.
            partManager.XmlWriteManager.WriteAttribute(type, val);

            // Attribute: 'w:styleId', Required: false, Type: 'ST_String'
            val = styleIdValue;
            // styleId goes to WriteAttribute as given, with no null check, unlike the optional
            // attributes in the other writers in this file.
            partManager.XmlWriteManager.WriteAttribute(styleId, val);

            // Attribute: 'w:default', Required: false, Type: 'ST_OnOff'
            if (defaultValue == true)
            {
                // Only a true flag is written. false and null are both omitted, and the reader
                // turns an omitted flag into false, so a false value reads back the same.
                val = ST_OnOff.ToString(defaultValue.Value);
                partManager.XmlWriteManager.WriteAttribute(_default, val);
            }

            // Attribute: 'w:customStyle', Required: false, Type: 'ST_OnOff'
            if (customStyleValue == true)
            {
                val = ST_OnOff.ToString(customStyleValue.Value);
                partManager.XmlWriteManager.WriteAttribute(customStyle, val);
            }

        }

        #endregion style

        #region styleLink
        /// <summary>
        /// Reads the 'styleLink' element.
        /// </summary>
        public static void ReadStyleLinkElement(
            XmlPartManagerBase partManager,
            out string valValue)
        {
            // styleLink holds a single string value, read and written through the shared CT_String
            // helpers.
            ReadCT_StringElement(partManager, styleLink, out valValue);
        }

        /// <summary>
        /// Writes the 'styleLink' element.
        /// </summary>
        public static void WriteStyleLinkElement(
            XmlPartManagerBase partManager,
            string valValue)
        {
            WriteCT_StringElement(partManager, styleLink, valValue);
        }
        #endregion styleLink

        #region styles
        /// <summary>
        /// Reads the 'styles' element.
        /// </summary>
        [Conditional("DEBUG")]
        public static void ReadStylesElement(
            XmlPartManagerBase partManager)
        {
            // Because of the Conditional DEBUG attribute, calls to this method are compiled out of
            // non-DEBUG builds. The switch has no cases, so the loop only walks the attributes.
            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo attrNameInfo = attributeValue.AttributeName;

                switch (attrNameInfo.GetStrictQualifiedName(partManager.DocumentManager))
                {
                }
            }
        }

        /// <summary>
        /// Writes the 'styles' element.
        /// </summary>
        public static void WriteStylesElement(
            XmlPartManagerBase partManager)
        {
            // Opens the root styles element; the namespace declaration that follows is written on
            // this element.
            partManager.XmlWriteManager.WriteStartElement(styles);

            // Declare the '/w' namespace within the current element.
            // This references the 'w' prefix to the main WordProcessingML namespace.
            partManager.XmlWriteManager.WriteNamespaceDeclaration(WordProcessingMLMain.Instance, false);
        }

        #endregion styles

        #region suff
        /// <summary>
        /// Reads the 'suff' element.
        /// </summary>
        public static void ReadSuffElement(
            XmlPartManagerBase partManager,
            out ST_LevelSuffix valValue)
        {
            // The suffix starts as tab. That value is kept when no val attribute is present, and
            // it is also the fallback handed to the enum parser.
            valValue = ST_LevelSuffix.tab;

            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo attrNameInfo = attributeValue.AttributeName;

                switch (attrNameInfo.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    // Attribute: 'w:val', Required: true, Type: 'ST_LevelSuffix'
                    case val:
                        // valValue's current value is passed as the fallback, so on the first val
                        // attribute that fallback is tab.
                        valValue = ParseAttributeEnumValue(attributeValue.Value, valValue);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the 'suff' element.
        /// </summary>
        public static void WriteSuffElement(
            XmlPartManagerBase partManager,
            ST_LevelSuffix valValue)
        {
            partManager.XmlWriteManager.WriteStartElement(suff);

            // Attribute: 'w:val', Required: true, Type: 'ST_LevelSuffix'
            string val1 = XmlNamespaceDefinitionBase.GetEnumAttributeString(valValue, ST_LevelSuffix.tab);
            // val is always written here, as text from GetEnumAttributeString called with tab as
            // its second argument.
            partManager.XmlWriteManager.WriteAttribute(val, val1);

        }

        #endregion suff

        #region suppressAutoHyphens
        /// <summary>
        /// Reads the 'suppressAutoHyphens' element.
        /// </summary>
        public static void ReadSuppressAutoHyphensElement(
            XmlPartManagerBase partManager,
            out bool valValue)
        {
            // suppressAutoHyphens is an on/off element that uses the shared helpers.
            ReadCT_OnOffElement(partManager, suppressAutoHyphens, out valValue);
        }

        /// <summary>
        /// Writes the 'suppressAutoHyphens' element.
        /// </summary>
        public static void WriteSuppressAutoHyphensElement(
            XmlPartManagerBase partManager,
            bool valValue)
        {
            WriteCT_OnOffElement(partManager, suppressAutoHyphens, valValue);
        }
        #endregion suppressAutoHyphens

        #region suppressLineNumbers
        /// <summary>
        /// Reads the 'suppressLineNumbers' element.
        /// </summary>
        public static void ReadSuppressLineNumbersElement(
            XmlPartManagerBase partManager,
            out bool valValue)
        {
            // suppressLineNumbers follows the same on/off pattern.
            ReadCT_OnOffElement(partManager, suppressLineNumbers, out valValue);
        }

        /// <summary>
        /// Writes the 'suppressLineNumbers' element.
        /// </summary>
        public static void WriteSuppressLineNumbersElement(
            XmlPartManagerBase partManager,
            bool valValue)
        {
            WriteCT_OnOffElement(partManager, suppressLineNumbers, valValue);
        }
        #endregion suppressLineNumbers

        #region suppressOverlap
        /// <summary>
        /// Reads the 'suppressOverlap' element.
        /// </summary>
        public static void ReadSuppressOverlapElement(
            XmlPartManagerBase partManager,
            out bool valValue)
        {
            // suppressOverlap follows the same on/off pattern.
            ReadCT_OnOffElement(partManager, suppressOverlap, out valValue);
        }

        /// <summary>
        /// Writes the 'suppressOverlap' element.
        /// </summary>
        public static void WriteSuppressOverlapElement(
            XmlPartManagerBase partManager,
            bool valValue)
        {
            WriteCT_OnOffElement(partManager, suppressOverlap, valValue);
        }
        #endregion suppressOverlap

        #region szCs
        /// <summary>
        /// Reads the 'szCs' element.
        /// </summary>
        public static void ReadSzCsElement(
            XmlPartManagerBase partManager,
            out ST_HpsMeasure valValue)
        {
            // szCs and sz both hold a half-point measure and differ only in the element name given
            // to the shared CT_HpsMeasure helpers.
            ReadCT_HpsMeasureElement(partManager, szCs, out valValue);
        }

        /// <summary>
        /// Writes the 'szCs' element.
        /// </summary>
        public static void WriteSzCsElement(
            XmlPartManagerBase partManager,
            ST_HpsMeasure valValue)
        {
            WriteCT_HpsMeasureElement(partManager, szCs, valValue);
        }
        #endregion szCs

        #region sz
        /// <summary>
        /// Reads the 'sz' element.
        /// </summary>
        public static void ReadSzElement(
            XmlPartManagerBase partManager,
            out ST_HpsMeasure valValue)
        {
            // Same half-point helper as szCs, but with the sz element name.
            ReadCT_HpsMeasureElement(partManager, sz, out valValue);
        }

        /// <summary>
        /// Writes the 'sz' element.
        /// </summary>
        public static void WriteSzElement(
            XmlPartManagerBase partManager,
            ST_HpsMeasure valValue)
        {
            WriteCT_HpsMeasureElement(partManager, sz, valValue);
        }
        #endregion sz

        #region tab
        /// <summary>
        /// Reads the 'tab' element.
        /// </summary>
        [Conditional("DEBUG")]
        public static void ReadTabElement(
            XmlPartManagerBase partManager)
        {
        }

        /// <summary>
        /// Writes the 'tab' element.
        /// </summary>
        public static void WriteTabElement(
            XmlPartManagerBase partManager)
        {
            // This overload writes tab as an empty element with no attributes. The overload below
            // writes a tab with val, leader and pos.
            WriteCT_EmptyElement(partManager, tab);
        }

        /// <summary>
        /// Reads the 'tab' element.
        /// </summary>
        public static void ReadTabElement(
            XmlPartManagerBase partManager,
            out ST_TabJc valValue,
            out ST_TabTlc? leaderValue,
            out ST_SignedTwipsMeasure posValue)
        {
            // bar is only a placeholder; it survives only if the element has no val attribute.
            valValue = ST_TabJc.bar;     // We will override this as the actual value is encountered in the element
            leaderValue = null;
            // pos starts as the default ST_SignedTwipsMeasure, which is kept if the attribute is
            // absent.
            posValue = default(ST_SignedTwipsMeasure);

            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo attrNameInfo = attributeValue.AttributeName;

                switch (attrNameInfo.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    // Attribute: 'w:val', Required: true, Type: 'ST_TabJc'
                    case val:
                        // Tab alignment text goes through the dedicated ParseST_TabJcText, which
                        // also receives the part manager and the current value, rather than the
                        // generic enum parser used for leader.
                        valValue = ParseST_TabJcText(attributeValue.Value, valValue, partManager);
                        break;

                    // Attribute: 'w:leader', Required: false, Type: 'ST_TabTlc'
                    case leader:
                        // none is only the fallback given to the parser. When no leader attribute
                        // exists, leaderValue stays null rather than none.
                        leaderValue = ParseAttributeEnumValue(attributeValue.Value, ST_TabTlc.none);
                        break;

                    // Attribute: 'w:pos', Required: true, Type: 'ST_SignedTwipsMeasure'
                    case pos:
                        // pos overwrites its default only when the attribute is present; a
                        // repeated pos keeps the last one.
                        posValue = ST_SignedTwipsMeasure.Parse(attributeValue.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the 'tab' element.
        /// </summary>
        public static void WriteTabElement(
            XmlPartManagerBase partManager,
            ST_TabJc valValue,
            ST_TabTlc? leaderValue,
            ST_SignedTwipsMeasure posValue)
        {
            // val and pos are always written. leader is written only when supplied, and it sits
            // between them in the output.
            partManager.XmlWriteManager.WriteStartElement(tab);

            // Attribute: 'w:val', Required: true, Type: 'ST_TabJc'
            string val = GetST_TabJcText(partManager, valValue);
            // The local string val hides the attribute-name constant of the same name, so the
            // constant is qualified with the class name here.
            partManager.XmlWriteManager.WriteAttribute(WordProcessingMLMain.val, val);

            // Attribute: 'w:leader', Required: false, Type: 'ST_TabTlc'
            if (leaderValue != null)
            {
                // The ?? none fallback never applies because this block runs only for a non-null
                // leaderValue.
                val = XmlNamespaceDefinitionBase.GetEnumAttributeString(leaderValue ?? ST_TabTlc.none);
                partManager.XmlWriteManager.WriteAttribute(leader, val);
            }

            // Attribute: 'w:pos', Required: true, Type: 'ST_SignedTwipsMeasure'
            val = posValue.ToString();
            // pos is written on every call, reusing the val local for its text.
            partManager.XmlWriteManager.WriteAttribute(pos, val);
        }

        #endregion tab

        #region tabs
        /// <summary>
        /// Reads the 'tabs' element.
        /// </summary>
        [Conditional("DEBUG")]
        public static void ReadTabsElement(
            XmlPartManagerBase partManager)
        {
            // Like the other Conditional DEBUG readers here, this method is compiled out of
            // release builds, and its empty switch matches no attributes.
            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo attrNameInfo = attributeValue.AttributeName;

                switch (attrNameInfo.GetStrictQualifiedName(partManager.DocumentManager))
                {
                }
            }
        }

        /// <summary>
        /// Writes the 'tabs' element.
        /// </summary>
        public static void WriteTabsElement(
            XmlPartManagerBase partManager)
        {
            // tabs is written with no attributes; only the element is opened.
            partManager.XmlWriteManager.WriteStartElement(tabs);
        }

        #endregion tabs

        #region tblBorders
        /// <summary>
        /// Reads the 'tblBorders' element.
        /// </summary>
        [Conditional("DEBUG")]
        public static void ReadTblBordersElement(
            XmlPartManagerBase partManager)
        {
            // This reader for tblBorders is DEBUG-only and matches no attributes.
            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo attrNameInfo = attributeValue.AttributeName;

                switch (attrNameInfo.GetStrictQualifiedName(partManager.DocumentManager))
                {
                }
            }
        }

        /// <summary>
        /// Writes the 'tblBorders' element.
        /// </summary>
        public static void WriteTblBordersElement(
            XmlPartManagerBase partManager)
        {
            // Opens tblBorders with no attributes.
            partManager.XmlWriteManager.WriteStartElement(tblBorders);
        }
        #endregion tblBorders

        #region tblCellMar
        /// <summary>
        /// Reads the 'tblCellMar' element.
        /// </summary>
        [Conditional("DEBUG")]
        public static void ReadTblCellMarElement(
            XmlPartManagerBase partManager)
        {
            // This reader for tblCellMar is DEBUG-only and matches no attributes.
            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo attrNameInfo = attributeValue.AttributeName;

                switch (attrNameInfo.GetStrictQualifiedName(partManager.DocumentManager))
                {
                }
            }
        }

        /// <summary>
        /// Writes the 'tblCellMar' element.
        /// </summary>
        public static void WriteTblCellMarElement(
            XmlPartManagerBase partManager)
        {
            // Opens tblCellMar with no attributes.
            partManager.XmlWriteManager.WriteStartElement(tblCellMar);
        }
        #endregion tblCellMar

        #region tblCellSpacing
        /// <summary>
        /// Reads the 'tblCellSpacing' element.
        /// </summary>
        public static void ReadTblCellSpacingElement(
            XmlPartManagerBase partManager,
            out ST_MeasurementOrPercent wValue,
            out ST_TblWidth typeValue)
        {
            // tblCellSpacing has the same width-and-type shape as the table-width start overload.
            // This call passes no verifyElementName argument.
            ReadCT_TblWidthElement(partManager, tblCellSpacing, out wValue, out typeValue);
        }

        /// <summary>
        /// Writes the 'tblCellSpacing' element.
        /// </summary>
        public static void WriteTblCellSpacingElement(
            XmlPartManagerBase partManager,
            ST_MeasurementOrPercent wValue,
            ST_TblWidth typeValue)
        {
            // The same shared width writer as the start overload, with the tblCellSpacing name.
            WriteCT_TblWidthElement(partManager, tblCellSpacing, wValue, typeValue);
        }
        #endregion tblCellSpacing

        #region tbl
        /// <summary>
        /// Reads the 'tbl' element.
        /// </summary>
        [Conditional("DEBUG")]
        public static void ReadTblElement(
            XmlPartManagerBase partManager)
        {
            // This reader for tbl is DEBUG-only and matches no attributes.
            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo attrNameInfo = attributeValue.AttributeName;

                switch (attrNameInfo.GetStrictQualifiedName(partManager.DocumentManager))
                {
                }
            }
        }

        /// <summary>
        /// Writes the 'tbl' element.
        /// </summary>
        public static void WriteTblElement(
            XmlPartManagerBase partManager)
        {
            // Opens the table element with no attributes.
            partManager.XmlWriteManager.WriteStartElement(tbl);
        }
        #endregion tbl

        #region tblGrid
        /// <summary>
        /// Reads the 'tblGrid' element.
        /// </summary>
        [Conditional("DEBUG")]
        public static void ReadTblGridElement(
            XmlPartManagerBase partManager)
        {
            // This reader for tblGrid is DEBUG-only and matches no attributes.
            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo attrNameInfo = attributeValue.AttributeName;

                switch (attrNameInfo.GetStrictQualifiedName(partManager.DocumentManager))
                {
                }
            }
        }

        /// <summary>
        /// Writes the 'tblGrid' element.
        /// </summary>
        public static void WriteTblGridElement(
            XmlPartManagerBase partManager)
        {
            // Opens tblGrid with no attributes.
            partManager.XmlWriteManager.WriteStartElement(tblGrid);
        }
        #endregion tblGrid

    }
}
