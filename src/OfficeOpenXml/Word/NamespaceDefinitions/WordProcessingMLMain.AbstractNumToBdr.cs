/*
 * Reads and writes WordprocessingML elements in the main namespace as static helpers on this
 * partial class, working through the part manager's read and write managers. Private CT_ helpers
 * do the shared work. Readers set each out value to a default, walk the current element's
 * attributes, turn each name into its strict qualified form, and overwrite the value whose name
 * matches. Writers open the element with the "w" prefix and add attributes. Public Read/Write
 * pairs fix an element name and pass it to a helper, and the document's conformance picks the text
 * forms for text direction and table width.
 */
using System;
using System.Collections.Generic;
using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;

#pragma warning disable 1591


namespace Infragistics.Documents.OfficeOpenXml.Word.NamespaceDefinitions
{
    internal sealed partial class WordProcessingMLMain : XmlNamespaceDefinitionBase
    {

        /// <summary>
        /// Maps tab-stop alignment text to ST_TabJc. "left" and "start" both give start, and
        /// "right" and "end" both give end, so either spelling reads to one member. Null, empty or
        /// unknown text returns defaultValue instead of throwing. For example, "right" yields
        /// ST_TabJc.end and "justify" yields defaultValue.
        /// </summary>
        private static ST_TabJc ParseST_TabJcText(string value, ST_TabJc defaultValue, Core.PartManagers.XmlPartManagerBase partManager)
        {
            if (string.IsNullOrEmpty(value))
                return defaultValue;
            switch (value)
            {
                case "bar":
                    return ST_TabJc.bar;
                case "center":
                    return ST_TabJc.center;
                case "clear":
                    return ST_TabJc.clear;
                case "decimal":
                    // The text "decimal" maps to the member named _decimal, since decimal is a C#
                    // keyword and cannot be used as a plain member name.
                    return ST_TabJc._decimal;
                case "num":
                    return ST_TabJc.num;
                case "left":
                    return ST_TabJc.start;
                case "start":
                    return ST_TabJc.start;
                case "right":
                    return ST_TabJc.end;
                case "end":
                    return ST_TabJc.end;
                default:
                    return defaultValue;
            }
        }
        /// <summary>
        /// Produces attribute text for a text direction. Under strict conformance the enum name
        /// itself is written, so tb becomes "tb". Otherwise each listed member is written in its
        /// longer form, so lr becomes "btLr" and rlV becomes "tbRlV". Members not listed fall back
        /// to their enum name in both modes.
        /// </summary>
        private static string GetST_TextDirectionText(
      Core.PartManagers.XmlPartManagerBase partManager,
      ST_TextDirection value)
        {
            if (partManager.DocumentManager.Conformance == Core.ST_ConformanceClass.strict)
                return value.ToString();
            // The longer names here are the same ones ParseST_TextDirectionText accepts next to
            // the short names, so text written in either mode reads back to the same member.
            switch (value)
            {
                case ST_TextDirection.tb:
                    return "lrTb";
                case ST_TextDirection.tbV:
                    return "lrTbV";
                case ST_TextDirection.lr:
                    return "btLr";
                case ST_TextDirection.lrV:
                    return "tbLrV";
                case ST_TextDirection.rl:
                    return "tbRl";
                case ST_TextDirection.rlV:
                    return "tbRlV";
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Accepts both the short names and the longer forms for each of the six listed directions
        /// and maps each pair to one member. For example, "btLr" and "lr" both give lr, and "lrTbV"
        /// and "tbV" both give tbV. Null, empty or any other text returns defaultValue.
        /// </summary>
        private static ST_TextDirection ParseST_TextDirectionText(string value, ST_TextDirection defaultValue, Core.PartManagers.XmlPartManagerBase partManager)
        {
            if (string.IsNullOrEmpty(value))
                return defaultValue;
            switch (value)
            {
                case "btLr":
                    return ST_TextDirection.lr;
                case "lr":
                    return ST_TextDirection.lr;
                case "tbLrV":
                    return ST_TextDirection.lrV;
                case "lrV":
                    return ST_TextDirection.lrV;
                case "tbRl":
                    return ST_TextDirection.rl;
                case "rl":
                    return ST_TextDirection.rl;
                case "tbRlV":
                    return ST_TextDirection.rlV;
                case "rlV":
                    return ST_TextDirection.rlV;
                case "lrTb":
                    return ST_TextDirection.tb;
                case "tb":
                    return ST_TextDirection.tb;
                case "lrTbV":
                    return ST_TextDirection.tbV;
                case "tbV":
                    return ST_TextDirection.tbV;
                default:
                    return defaultValue;
            }
        }

        /// <summary>
        /// Reads a border element's attributes into nine out values. Every out value is reset
        /// first, so attributes missing from the element leave val at ST_Border.nil and the eight
        /// optional values null. Callers can therefore tell an absent attribute from a given one.
        /// </summary>
        private static void ReadCT_BorderElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      string elementName,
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
            valValue = ST_Border.nil;
            colorValue = new ST_HexColor?();
            themeColorValue = new ST_ThemeColor?();
            themeTintValue = new ST_UcharHexNumber?();
            themeShadeValue = new ST_UcharHexNumber?();
            szValue = new ST_EighthPointMeasure?();
            spaceValue = new ST_PointMeasure?();
            shadowValue = new bool?();
            frameValue = new bool?();
            // Each attribute name is turned into its strict qualified form before the switch, so
            // the constant cases match whichever namespace form the document used. If an attribute
            // appears twice, the last one wins, because each case just overwrites its value.
            foreach (Core.AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                Core.QualifiedNameInfo qualifiedName = attribute.AttributeName;
                switch (qualifiedName.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case val:
                        // The current valValue serves as the fallback when the text is not a known
                        // ST_Border name. That value is nil unless an earlier val attribute was
                        // parsed.
                        valValue = XmlNamespaceDefinitionBase.ParseAttributeEnumValue<ST_Border>(attribute.Value, valValue);
                        break;
                    case color:
                        colorValue = new ST_HexColor?(Core.ST_HexColor.Parse(attribute.Value));
                        break;
                    case themeColor:
                        // An unrecognised theme colour name still produces a value,
                        // ST_ThemeColor.none, so themeColorValue has a value whenever the
                        // attribute is present.
                        themeColorValue = new ST_ThemeColor?(XmlNamespaceDefinitionBase.ParseAttributeEnumValue<ST_ThemeColor>(attribute.Value, ST_ThemeColor.none));
                        break;
                    case themeTint:
                        themeTintValue = new ST_UcharHexNumber?(Core.ST_UcharHexNumber.Parse(attribute.Value));
                        break;
                    case themeShade:
                        themeShadeValue = new ST_UcharHexNumber?(Core.ST_UcharHexNumber.Parse(attribute.Value));
                        break;
                    case sz:
                        szValue = new ST_EighthPointMeasure?(Core.ST_EighthPointMeasure.Parse(attribute.Value));
                        break;
                    case space:
                        spaceValue = new ST_PointMeasure?(Core.ST_PointMeasure.Parse(attribute.Value));
                        break;
                    case shadow:
                        // shadow and frame both go through on/off parsing. The text becomes a
                        // plain bool, which is then wrapped as a present nullable.
                        shadowValue = new bool?(Core.ST_OnOff.ParseBool(attribute.Value));
                        break;
                    case frame:
                        frameValue = new bool?(Core.ST_OnOff.ParseBool(attribute.Value));
                        break;
                }
            }
        }

        /// <summary>
        /// Writes a border element. It opens the element with the "w" prefix and always writes val.
        /// Each optional attribute is written only when its nullable has a value, in the fixed
        /// order color, themeColor, themeTint, themeShade, sz, space, shadow, frame. No end-element
        /// call is made here.
        /// </summary>
        private static void WriteCT_BorderElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      string elementName,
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
            partManager.XmlWriteManager.WriteStartElement(elementName, "w");
            // val needs no presence check because ST_Border is not nullable, so a border read with
            // no val attribute writes back with nil.
            string text = XmlNamespaceDefinitionBase.GetEnumAttributeString<ST_Border>(valValue);
            partManager.XmlWriteManager.WriteAttribute(val, text);
            if (colorValue.HasValue)
            {
                // Calling ToString on a nullable that has a value returns the underlying value's
                // text, so color, tint, shade, size and space each use their own type's
                // formatting.
                text = colorValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(color, text);
            }
            if (themeColorValue.HasValue)
            {
                text = XmlNamespaceDefinitionBase.GetEnumAttributeString<ST_ThemeColor>(themeColorValue.GetValueOrDefault());
                partManager.XmlWriteManager.WriteAttribute(themeColor, text);
            }
            if (themeTintValue.HasValue)
            {
                text = themeTintValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(themeTint, text);
            }
            if (themeShadeValue.HasValue)
            {
                text = themeShadeValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(themeShade, text);
            }
            if (szValue.HasValue)
            {
                text = szValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(sz, text);
            }
            if (spaceValue.HasValue)
            {
                text = spaceValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(space, text);
            }
            if (shadowValue.HasValue)
            {
                text = Core.ST_OnOff.ToString(shadowValue.Value);
                partManager.XmlWriteManager.WriteAttribute(shadow, text);
            }
            // This early return works like an if block around the last attribute. Any attribute
            // added after frame would be skipped whenever frame is absent, so new attributes
            // belong above this check.
            if (!frameValue.HasValue)
                return;
            text = Core.ST_OnOff.ToString(frameValue.Value);
            partManager.XmlWriteManager.WriteAttribute(frame, text);
        }

        /// <summary>
        /// Reads the val attribute as a decimal number. It returns ST_DecimalNumber.Empty when no
        /// attribute's strict name matches val, and the last match wins when val repeats.
        /// </summary>
        private static void ReadCT_DecimalNumberElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      string elementName,
      out ST_DecimalNumber valValue)
        {
            valValue = ST_DecimalNumber.Empty;
            foreach (Core.AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                Core.QualifiedNameInfo qualifiedName = attribute.AttributeName;
                string strictQualifiedName = qualifiedName.GetStrictQualifiedName(partManager.DocumentManager);
                if (strictQualifiedName == val)
                    valValue = Core.ST_DecimalNumber.Parse(attribute.Value);
            }
        }

        /// <summary>
        /// Opens the element and always writes val from valValue.ToString(). An Empty value is
        /// passed through with no check here.
        /// </summary>
        private static void WriteCT_DecimalNumberElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      string elementName,
      ST_DecimalNumber valValue)
        {
            partManager.XmlWriteManager.WriteStartElement(elementName, "w");
            partManager.XmlWriteManager.WriteAttribute(val, valValue.ToString());
        }

        /// <summary>
        /// Because of Conditional("DEBUG"), calls to this method are removed from builds where
        /// DEBUG is not defined. Nothing in it can be relied on outside debug builds.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        private static void ReadCT_EmptyElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      string elementName)
        {
            foreach (Core.AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
                attribute.AttributeName.GetStrictQualifiedName(partManager.DocumentManager);
        }

        /// <summary>
        /// This element type carries no attributes, so writing it only means opening the element.
        /// </summary>
        private static void WriteCT_EmptyElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      string elementName)
        {
            partManager.XmlWriteManager.WriteStartElement(elementName, "w");
        }

        /// <summary>
        /// Language values are kept as raw strings with no parsing. Each stays null when its
        /// attribute is absent, and a repeated attribute keeps its last text.
        /// </summary>
        private static void ReadCT_LanguageElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      string elementName,
      out string valValue,
      out string eastAsiaValue,
      out string bidiValue)
        {
            valValue = null;
            eastAsiaValue = null;
            bidiValue = null;
            foreach (Core.AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                Core.QualifiedNameInfo qualifiedName = attribute.AttributeName;
                switch (qualifiedName.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case val:
                        valValue = attribute.Value;
                        break;
                    case eastAsia:
                        eastAsiaValue = attribute.Value;
                        break;
                    case bidi:
                        bidiValue = attribute.Value;
                        break;
                }
            }
        }

        /// <summary>
        /// Unlike the border writer, this passes the three attributes to WriteAttribute with no
        /// null checks. How a null language value comes out is left to WriteAttribute.
        /// </summary>
        private static void WriteCT_LanguageElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      string elementName,
      string valValue,
      string eastAsiaValue,
      string bidiValue)
        {
            partManager.XmlWriteManager.WriteStartElement(elementName, "w");
            string text = valValue;
            partManager.XmlWriteManager.WriteAttribute(val, text);
            text = eastAsiaValue;
            partManager.XmlWriteManager.WriteAttribute(eastAsia, text);
            text = bidiValue;
            partManager.XmlWriteManager.WriteAttribute(bidi, text);
        }

        /// <summary>
        /// Follows the same pattern as the decimal reader. A missing val leaves the
        /// default-constructed ST_HpsMeasure, not an Empty marker.
        /// </summary>
        private static void ReadCT_HpsMeasureElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      string elementName,
      out ST_HpsMeasure valValue)
        {
            valValue = new ST_HpsMeasure();
            foreach (Core.AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                Core.QualifiedNameInfo qualifiedName = attribute.AttributeName;
                string strictQualifiedName = qualifiedName.GetStrictQualifiedName(partManager.DocumentManager);
                if (strictQualifiedName == val)
                    valValue = Core.ST_HpsMeasure.Parse(attribute.Value);
            }
        }

        private static void WriteCT_HpsMeasureElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      string elementName,
      ST_HpsMeasure valValue)
        {
            partManager.XmlWriteManager.WriteStartElement(elementName, "w");
            partManager.XmlWriteManager.WriteAttribute(val, valValue.ToString());
        }

        /// <summary>
        /// Starts from true because an on/off element with no val attribute counts as on. Only an
        /// explicit val, parsed by ST_OnOff.ParseBool, can turn it off.
        /// </summary>
        private static void ReadCT_OnOffElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      string elementName,
      out bool valValue)
        {
            valValue = true;
            foreach (Core.AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                Core.QualifiedNameInfo qualifiedName = attribute.AttributeName;
                string strictQualifiedName = qualifiedName.GetStrictQualifiedName(partManager.DocumentManager);
                if (strictQualifiedName == val)
                    valValue = Core.ST_OnOff.ParseBool(attribute.Value);
            }
        }

        /// <summary>
        /// Mirrors the reader's default. A true value writes the bare element and returns, and only
        /// false gets a val attribute. So true writes as a bare element and false writes as an
        /// explicit off value, and both read back unchanged through ReadCT_OnOffElement.
        /// </summary>
        private static void WriteCT_OnOffElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      string elementName,
      bool valValue = true)
        {
            partManager.XmlWriteManager.WriteStartElement(elementName, "w");
            if (valValue)
                return;
            partManager.XmlWriteManager.WriteAttribute(val, Core.ST_OnOff.ToString(valValue));
        }

        /// <summary>
        /// Uses the same single-val pattern with the signed half-point type. An absent val gives
        /// the default-constructed ST_SignedHpsMeasure.
        /// </summary>
        private static void ReadCT_SignedHpsMeasureElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      string elementName,
      out ST_SignedHpsMeasure valValue)
        {
            valValue = new ST_SignedHpsMeasure();
            foreach (Core.AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                Core.QualifiedNameInfo qualifiedName = attribute.AttributeName;
                string strictQualifiedName = qualifiedName.GetStrictQualifiedName(partManager.DocumentManager);
                if (strictQualifiedName == val)
                    valValue = Core.ST_SignedHpsMeasure.Parse(attribute.Value);
            }
        }

        /// <summary>
        /// Always writes val from the value's own ToString, so a default-constructed measure is
        /// written as well.
        /// </summary>
        private static void WriteCT_SignedHpsMeasureElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      string elementName,
      ST_SignedHpsMeasure valValue)
        {
            partManager.XmlWriteManager.WriteStartElement(elementName, "w");
            partManager.XmlWriteManager.WriteAttribute(val, valValue.ToString());
        }

        /// <summary>
        /// Uses the same single-val pattern with signed twips. An absent val gives the
        /// default-constructed ST_SignedTwipsMeasure.
        /// </summary>
        private static void ReadCT_SignedTwipsMeasureElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      string elementName,
      out ST_SignedTwipsMeasure valValue)
        {
            valValue = new ST_SignedTwipsMeasure();
            foreach (Core.AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                Core.QualifiedNameInfo qualifiedName = attribute.AttributeName;
                string strictQualifiedName = qualifiedName.GetStrictQualifiedName(partManager.DocumentManager);
                if (strictQualifiedName == val)
                    valValue = Core.ST_SignedTwipsMeasure.Parse(attribute.Value);
            }
        }

        private static void WriteCT_SignedTwipsMeasureElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      string elementName,
      ST_SignedTwipsMeasure valValue)
        {
            partManager.XmlWriteManager.WriteStartElement(elementName, "w");
            partManager.XmlWriteManager.WriteAttribute(val, valValue.ToString());
        }

        /// <summary>
        /// Returns the raw val text, or null when no val attribute is present. When val repeats,
        /// the last text wins.
        /// </summary>
        private static void ReadCT_StringElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      string elementName,
      out string valValue)
        {
            valValue = null;
            foreach (Core.AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                Core.QualifiedNameInfo qualifiedName = attribute.AttributeName;
                string strictQualifiedName = qualifiedName.GetStrictQualifiedName(partManager.DocumentManager);
                if (strictQualifiedName == val)
                    valValue = attribute.Value;
            }
        }

        /// <summary>
        /// Writes val without checking for null, so a string that read back as null is handed
        /// straight to WriteAttribute.
        /// </summary>
        private static void WriteCT_StringElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      string elementName,
      string valValue)
        {
            partManager.XmlWriteManager.WriteStartElement(elementName, "w");
            partManager.XmlWriteManager.WriteAttribute(val, valValue);
        }

        /// <summary>
        /// Reads a table width. w defaults to a zero percentage value, built as
        /// ST_DecimalNumberOrPercent and converted, and type defaults to dxa, so an element with
        /// neither attribute yields zero and dxa. Conformance is fetched once before the loop.
        /// </summary>
        private static void ReadCT_TblWidthElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      string elementName,
      out ST_MeasurementOrPercent wValue,
      out ST_TblWidth typeValue,
      bool verifyElementName = true)
        {
            wValue = (ST_MeasurementOrPercent)new ST_DecimalNumberOrPercent((ST_Percentage)0.0, true);
            typeValue = ST_TblWidth.dxa;
            ST_ConformanceClass conformance = partManager.DocumentManager.Conformance;
            foreach (Core.AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                Core.QualifiedNameInfo qualifiedName = attribute.AttributeName;
                switch (qualifiedName.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case w:
                        // The conformance is passed to the parser, so how the width text is read
                        // depends on the document's conformance class and not only on the text.
                        wValue = Core.ST_MeasurementOrPercent.Parse(attribute.Value, conformance);
                        break;
                    case type:
                        // Unknown type text keeps the current typeValue, which is dxa unless an
                        // earlier type attribute was parsed.
                        typeValue = XmlNamespaceDefinitionBase.ParseAttributeEnumValue<ST_TblWidth>(attribute.Value, typeValue);
                        break;
                }
            }
        }

        /// <summary>
        /// Formats the width with the document's conformance, as the reader parses it. Both w and
        /// type are always written, even when they still hold the reader's defaults.
        /// </summary>
        private static void WriteCT_TblWidthElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      string elementName,
      ST_MeasurementOrPercent wValue,
      ST_TblWidth typeValue)
        {
            partManager.XmlWriteManager.WriteStartElement(elementName, "w");
            string text = wValue.ToString(partManager.DocumentManager.Conformance);
            partManager.XmlWriteManager.WriteAttribute(w, text);
            text = XmlNamespaceDefinitionBase.GetEnumAttributeString<ST_TblWidth>(typeValue);
            partManager.XmlWriteManager.WriteAttribute(type, text);
        }

        /// <summary>
        /// Reads the element's text content, not an attribute, through the base helper with
        /// PreserveSpaceMode.None.
        /// </summary>
        private static void ReadCT_TextElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      string elementName,
      out string value)
        {
            XmlNamespaceDefinitionBase.ReadXmlStringElement(partManager, elementName, out value, XmlNamespaceDefinitionBase.PreserveSpaceMode.None);
        }

        /// <summary>
        /// The callback and text are forwarded unchanged to WriteXmlStringElement, with null as its
        /// third argument and PreserveSpaceMode.None.
        /// </summary>
        private static void WriteCT_TextElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      string elementName,
      string value,
      Action beforeWriteValueCallback)
        {
            XmlNamespaceDefinitionBase.WriteXmlStringElement(partManager, elementName, null, value, beforeWriteValueCallback, XmlNamespaceDefinitionBase.PreserveSpaceMode.None);
        }

        /// <summary>
        /// Unlike the val-based helpers, this reads the abstractNumId attribute straight off the
        /// current element. It returns ST_DecimalNumber.Empty if the attribute is missing.
        /// </summary>
        public static void ReadAbstractNumElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      out ST_DecimalNumber abstractNumIdValue)
        {
            abstractNumIdValue = ST_DecimalNumber.Empty;
            foreach (Core.AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                Core.QualifiedNameInfo qualifiedName = attribute.AttributeName;
                string strictQualifiedName = qualifiedName.GetStrictQualifiedName(partManager.DocumentManager);
                if (strictQualifiedName == abstractNumId)
                    abstractNumIdValue = Core.ST_DecimalNumber.Parse(attribute.Value);
            }
        }

        /// <summary>
        /// Opens the abstractNum element and writes the id as its abstractNumId attribute, pairing
        /// with ReadAbstractNumElement.
        /// </summary>
        public static void WriteAbstractNumElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      ST_DecimalNumber abstractNumIdValue)
        {
            partManager.XmlWriteManager.WriteStartElement(abstractNum, "w");
            string text = abstractNumIdValue.ToString();
            partManager.XmlWriteManager.WriteAttribute(abstractNumId, text);
        }

        /// <summary>
        /// Here abstractNumId is an element name, and its number sits in val, so it goes through
        /// the decimal helper. This differs from the attribute of the same name on abstractNum.
        /// </summary>
        public static void ReadAbstractNumIdElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      out ST_DecimalNumber valValue)
        {
            ReadCT_DecimalNumberElement(partManager, abstractNumId, out valValue);
        }

        public static void WriteAbstractNumIdElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      ST_DecimalNumber valValue)
        {
            WriteCT_DecimalNumberElement(partManager, abstractNumId, valValue);
        }

        /// <summary>
        /// Forwards to the on/off helper, so an adjustRightInd element with no val reads as true.
        /// </summary>
        public static void ReadAdjustRightIndElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      out bool valValue)
        {
            ReadCT_OnOffElement(partManager, adjustRightInd, out valValue);
        }

        /// <summary>
        /// Passing true writes a bare adjustRightInd element, and passing false adds an explicit
        /// off val.
        /// </summary>
        public static void WriteAdjustRightIndElement(Core.PartManagers.XmlPartManagerBase partManager, bool valValue)
        {
            WriteCT_OnOffElement(partManager, adjustRightInd, valValue);
        }

        /// <summary>
        /// Reads aliases as raw text, which is null when val is absent.
        /// </summary>
        public static void ReadAliasesElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      out string valValue)
        {
            ReadCT_StringElement(partManager, aliases, out valValue);
        }

        public static void WriteAliasesElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      string valValue)
        {
            WriteCT_StringElement(partManager, aliases, valValue);
        }

        /// <summary>
        /// Forwards to the on/off helper, so a bare autoRedefine element reads as true.
        /// </summary>
        public static void ReadAutoRedefineElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      out bool valValue)
        {
            ReadCT_OnOffElement(partManager, autoRedefine, out valValue);
        }

        /// <summary>
        /// The on/off writer leaves out val for true, so a true setting round-trips as a bare
        /// element.
        /// </summary>
        public static void WriteAutoRedefineElement(Core.PartManagers.XmlPartManagerBase partManager, bool valValue)
        {
            WriteCT_OnOffElement(partManager, autoRedefine, valValue);
        }

        /// <summary>
        /// Reads the four colour attributes of background, each null when absent; this element has
        /// no val. An unknown themeColor falls back to dark1 here, while the border reader uses
        /// none, so the same bad text gives different values in the two elements.
        /// </summary>
        public static void ReadBackgroundElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      out ST_HexColor? colorValue,
      out ST_ThemeColor? themeColorValue,
      out ST_UcharHexNumber? themeTintValue,
      out ST_UcharHexNumber? themeShadeValue)
        {
            colorValue = new ST_HexColor?();
            themeColorValue = new ST_ThemeColor?();
            themeTintValue = new ST_UcharHexNumber?();
            themeShadeValue = new ST_UcharHexNumber?();
            foreach (Core.AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                Core.QualifiedNameInfo qualifiedName = attribute.AttributeName;
                switch (qualifiedName.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case color:
                        colorValue = new ST_HexColor?(Core.ST_HexColor.Parse(attribute.Value));
                        break;
                    case themeColor:
                        themeColorValue = new ST_ThemeColor?(XmlNamespaceDefinitionBase.ParseAttributeEnumValue<ST_ThemeColor>(attribute.Value, ST_ThemeColor.dark1));
                        break;
                    case themeTint:
                        themeTintValue = new ST_UcharHexNumber?(Core.ST_UcharHexNumber.Parse(attribute.Value));
                        break;
                    case themeShade:
                        themeShadeValue = new ST_UcharHexNumber?(Core.ST_UcharHexNumber.Parse(attribute.Value));
                        break;
                }
            }
        }

        /// <summary>
        /// The optional parameters default to null, so callers pass only the attributes they set.
        /// Each attribute is written only when present, so a call with no values writes a bare
        /// background element.
        /// </summary>
        public static void WriteBackgroundElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      ST_HexColor? colorValue = null,
      ST_ThemeColor? themeColorValue = null,
      ST_UcharHexNumber? themeTintValue = null,
      ST_UcharHexNumber? themeShadeValue = null)
        {
            partManager.XmlWriteManager.WriteStartElement(background, "w");
            if (colorValue.HasValue)
            {
                string text = colorValue.Value.ToString();
                partManager.XmlWriteManager.WriteAttribute(color, text);
            }
            if (themeColorValue.HasValue)
            {
                string text = XmlNamespaceDefinitionBase.GetEnumAttributeString<ST_ThemeColor>(themeColorValue.Value);
                partManager.XmlWriteManager.WriteAttribute(themeColor, text);
            }
            if (themeTintValue.HasValue)
            {
                string text = themeTintValue.Value.ToString();
                partManager.XmlWriteManager.WriteAttribute(themeTint, text);
            }
            if (!themeShadeValue.HasValue)
                return;
            partManager.XmlWriteManager.WriteAttribute(themeShade, themeShadeValue.Value.ToString());
        }

        /// <summary>
        /// Reads basedOn as a raw string through the string helper, which is null when val is
        /// absent.
        /// </summary>
        public static void ReadBasedOnElement(Core.PartManagers.XmlPartManagerBase partManager, out string valValue)
        {
            ReadCT_StringElement(partManager, basedOn, out valValue);
        }

        /// <summary>
        /// Writes basedOn with val taken unchanged from the argument, with no null check.
        /// </summary>
        public static void WriteBasedOnElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      string valValue)
        {
            WriteCT_StringElement(partManager, basedOn, valValue);
        }

        /// <summary>
        /// Reads a bdr element through the shared border reader with verifyElementName set to true.
        /// Defaults and duplicate handling are the same as for any border element.
        /// </summary>
        public static void ReadBdrElement(
      Core.PartManagers.XmlPartManagerBase partManager,
      out ST_Border valValue,
      out ST_HexColor? colorValue,
      out ST_ThemeColor? themeColorValue,
      out ST_UcharHexNumber? themeTintValue,
      out ST_UcharHexNumber? themeShadeValue,
      out ST_EighthPointMeasure? szValue,
      out ST_PointMeasure? spaceValue,
      out bool? shadowValue,
      out bool? frameValue)
        {
            ReadCT_BorderElement(partManager, bdr, out valValue, out colorValue, out themeColorValue, out themeTintValue, out themeShadeValue, out szValue, out spaceValue, out shadowValue, out frameValue, true);
        }
    }
}
