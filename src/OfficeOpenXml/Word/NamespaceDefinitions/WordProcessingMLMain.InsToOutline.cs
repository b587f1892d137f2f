using System;
using System.Linq;
using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;
using System.Globalization;
using System.Diagnostics;

namespace Infragistics.Documents.OfficeOpenXml.Word.NamespaceDefinitions
{
	#region WordProcessingMLMain Class

	/// <summary>
	/// Provides convenience functionality for dealing with properties in the 'main' WordprocessingML XML namespace.
	/// </summary>
	internal sealed partial class WordProcessingMLMain : XmlNamespaceDefinitionBase
	{
		#region Generated Methods
		/// <summary>
		/// Writes a 'ins' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="authorValue">Specifies the author that last modified a part.</param>
		/// <param name="dateValue">Specifies the date of the last modification.</param>
		/// <param name="idValue">Specifies a unique identification number used internally by the host application.</param>
		public static void WriteInsElement(XmlPartManagerBase partManager, string authorValue, DateTime? dateValue, string idValue)
		{
			// Only the start tag and its attributes are written here. This method does not end the
			// element, so child content can follow.
			partManager.XmlWriteManager.WriteStartElement(ins, "w");

			string tempString;

			tempString = authorValue;
			partManager.XmlWriteManager.WriteAttribute(author, tempString);
			// The date attribute is written only when a value is given. author and id are always
			// passed to WriteAttribute, even when null.
			if (dateValue != null)
			{
				// The "s" pattern with the invariant culture gives yyyy-MM-ddTHH:mm:ss. Fractional
				// seconds are dropped and no time zone or offset is written, whatever the Kind of
				// the value.
				tempString = dateValue.Value.ToString("s", CultureInfo.InvariantCulture);
				partManager.XmlWriteManager.WriteAttribute(date, tempString);
			}

			tempString = idValue;
			partManager.XmlWriteManager.WriteAttribute(id, tempString);
		}

		/// <summary>
		/// Reads a 'insideH' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Receives the 'val' attribute of the current element.</param>
		/// <param name="colorValue">Receives the 'color' attribute of the current element.</param>
		/// <param name="themeColorValue">Receives the 'themeColor' attribute of the current element.</param>
		/// <param name="themeTintValue">Receives the 'themeTint' attribute of the current element.</param>
		/// <param name="themeShadeValue">Receives the 'themeShade' attribute of the current element.</param>
		/// <param name="szValue">Receives the 'sz' attribute of the current element.</param>
		/// <param name="spaceValue">Receives the 'space' attribute of the current element.</param>
		/// <param name="shadowValue">Receives the 'shadow' attribute of the current element.</param>
		/// <param name="frameValue">Receives the 'frame' attribute of the current element.</param>
		public static void ReadInsideHElement(XmlPartManagerBase partManager,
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
			// insideH, insideV and left all share the CT_Border attribute set. Only the element
			// name passed to the shared reader differs.
			ReadCT_BorderElement(partManager, insideH,
				out valValue, out colorValue, out themeColorValue, out themeTintValue, out themeShadeValue, out szValue, out spaceValue, out shadowValue, out frameValue, true);
		}

		/// <summary>
		/// Writes an 'insideH' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Specifies the value for the 'val' attribute.</param>
		/// <param name="colorValue">Specifies the value for the 'color' attribute.</param>
		/// <param name="themeColorValue">Specifies the value for the 'themeColor' attribute.</param>
		/// <param name="themeTintValue">Specifies the value for the 'themeTint' attribute.</param>
		/// <param name="themeShadeValue">Specifies the value for the 'themeShade' attribute.</param>
		/// <param name="szValue">Specifies the value for the 'sz' attribute.</param>
		/// <param name="spaceValue">Specifies the value for the 'space' attribute.</param>
		/// <param name="shadowValue">Specifies the value for the 'shadow' attribute.</param>
		/// <param name="frameValue">Specifies the value for the 'frame' attribute.</param>
		public static void WriteInsideHElement(XmlPartManagerBase partManager,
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
			// Same shared CT_Border writer as insideV and left. Only the element name passed in
			// changes.
			WriteCT_BorderElement(partManager, insideH,
				valValue, colorValue, themeColorValue, themeTintValue, themeShadeValue, szValue, spaceValue, shadowValue, frameValue);
		}

		/// <summary>
		/// Reads a 'insideV' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Receives the 'val' attribute of the current element.</param>
		/// <param name="colorValue">Receives the 'color' attribute of the current element.</param>
		/// <param name="themeColorValue">Receives the 'themeColor' attribute of the current element.</param>
		/// <param name="themeTintValue">Receives the 'themeTint' attribute of the current element.</param>
		/// <param name="themeShadeValue">Receives the 'themeShade' attribute of the current element.</param>
		/// <param name="szValue">Receives the 'sz' attribute of the current element.</param>
		/// <param name="spaceValue">Receives the 'space' attribute of the current element.</param>
		/// <param name="shadowValue">Receives the 'shadow' attribute of the current element.</param>
		/// <param name="frameValue">Receives the 'frame' attribute of the current element.</param>
		public static void ReadInsideVElement(XmlPartManagerBase partManager,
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
			ReadCT_BorderElement(partManager, insideV,
				out valValue, out colorValue, out themeColorValue, out themeTintValue, out themeShadeValue, out szValue, out spaceValue, out shadowValue, out frameValue, true);
		}

		/// <summary>
		/// Writes an 'insideV' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Specifies the value for the 'val' attribute.</param>
		/// <param name="colorValue">Specifies the value for the 'color' attribute.</param>
		/// <param name="themeColorValue">Specifies the value for the 'themeColor' attribute.</param>
		/// <param name="themeTintValue">Specifies the value for the 'themeTint' attribute.</param>
		/// <param name="themeShadeValue">Specifies the value for the 'themeShade' attribute.</param>
		/// <param name="szValue">Specifies the value for the 'sz' attribute.</param>
		/// <param name="spaceValue">Specifies the value for the 'space' attribute.</param>
		/// <param name="shadowValue">Specifies the value for the 'shadow' attribute.</param>
		/// <param name="frameValue">Specifies the value for the 'frame' attribute.</param>
		public static void WriteInsideVElement(XmlPartManagerBase partManager,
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
			WriteCT_BorderElement(partManager, insideV,
				valValue, colorValue, themeColorValue, themeTintValue, themeShadeValue, szValue, spaceValue, shadowValue, frameValue);
		}

		/// <summary>
		/// Reads a 'instrText' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="value">Receives the 'xml:space' and 'value' (element content) from the element.</param>
		public static void ReadInstrTextElement(XmlPartManagerBase partManager, out string value)
		{
			// Reads through the CT_Text helper shared with other text elements.
			ReadCT_TextElement(partManager, instrText, out value);
		}

		/// <summary>
		/// Writes an 'instrText' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="value">The text to be written in the element.</param>
		/// <param name="beforeWriteValueCallback">An optional callback to invoke before writing the element's text content.</param>
		public static void WriteInstrTextElement(XmlPartManagerBase partManager, string value,
			Action beforeWriteValueCallback = null)
		{
			// The optional callback is handed to the shared text writer unchanged, and null is
			// allowed.
			WriteCT_TextElement(partManager, instrText,
				value, beforeWriteValueCallback);
		}

		/// <summary>
		/// Reads a 'isLgl' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Receives the 'val' attribute of the element.</param>
		public static void ReadIsLglElement(XmlPartManagerBase partManager,
			out bool valValue)
		{
			// A CT_OnOff element, read into a plain bool, so an absent element and a false value
			// give the same result here.
			ReadCT_OnOffElement(partManager, isLgl, out valValue);
		}

		/// <summary>
		/// Writes a 'isLgl' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Specifies the value for the 'val' attribute of the element.</param>
		public static void WriteIsLglElement(XmlPartManagerBase partManager,
			bool valValue)
		{
			WriteCT_OnOffElement(partManager, isLgl, valValue);
		}

		/// <summary>
		/// Reads a 'jc' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Receives the 'val' attribute of the current element.</param>
		public static void ReadJcElement(XmlPartManagerBase partManager,
			out ST_Jc valValue)
		{
			// start is what the caller gets when no val attribute is present. The current value is
			// passed to the parser along with the text.
			valValue = ST_Jc.start;

			foreach (var item in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo qualifiedName = item.AttributeName;
				// Attribute names are compared in the strict form that the constants use. An
				// attribute that matches no case label is skipped, and the out value keeps its
				// default.
				string name = qualifiedName.GetStrictQualifiedName(partManager.DocumentManager);

				switch (name)
				{
					case val:
						valValue = ParseST_JcText(item.Value, valValue, partManager);
						break;
				}
			}
		}

		/// <summary>
		/// Writes a 'jc' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Specifies the value for the 'val' attribute.</param>
		public static void WriteJcElement(XmlPartManagerBase partManager, ST_Jc valValue)
		{
			partManager.XmlWriteManager.WriteStartElement(jc, "w");

			string tempString;

			tempString = GetST_JcText(partManager, valValue);
			partManager.XmlWriteManager.WriteAttribute(val, tempString);
		}

		/// <summary>
		/// Reads a 'jc' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Receives the 'val' attribute of the current element.</param>
		public static void ReadJcElement(XmlPartManagerBase partManager,
			out ST_JcTable valValue)
		{
			// This overload differs from the one above only in the out type. The compiler picks it
			// from the declared type of the caller's out argument, and its default is center
			// rather than start.
			valValue = ST_JcTable.center;

			foreach (var item in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo qualifiedName = item.AttributeName;
				string name = qualifiedName.GetStrictQualifiedName(partManager.DocumentManager);

				switch (name)
				{
					case val:
						valValue = ParseST_JcTableText(item.Value, valValue, partManager);
						break;
				}
			}
		}

		/// <summary>
		/// Writes a 'jc' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Specifies the value for the 'val' attribute.</param>
		public static void WriteJcElement(XmlPartManagerBase partManager, ST_JcTable valValue)
		{
			// Same element name as the ST_Jc writer. The overload chosen by the argument type
			// decides which text table GetST_JcTableText or GetST_JcText uses.
			partManager.XmlWriteManager.WriteStartElement(jc, "w");

			string tempString;

			tempString = GetST_JcTableText(partManager, valValue);
			partManager.XmlWriteManager.WriteAttribute(val, tempString);
		}

		/// <summary>
		/// Reads a 'keepLines' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Receives the 'val' attribute of the element.</param>
		public static void ReadKeepLinesElement(XmlPartManagerBase partManager,
			out bool valValue)
		{
			ReadCT_OnOffElement(partManager, keepLines, out valValue);
		}

		/// <summary>
		/// Writes a 'keepLines' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Specifies the value for the 'val' attribute of the element.</param>
		public static void WriteKeepLinesElement(XmlPartManagerBase partManager,
			bool valValue)
		{
			WriteCT_OnOffElement(partManager, keepLines, valValue);
		}

		/// <summary>
		/// Reads a 'keepNext' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Receives the 'val' attribute of the element.</param>
		public static void ReadKeepNextElement(XmlPartManagerBase partManager,
			out bool valValue)
		{
			ReadCT_OnOffElement(partManager, keepNext, out valValue);
		}

		/// <summary>
		/// Writes a 'keepNext' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Specifies the value for the 'val' attribute of the element.</param>
		public static void WriteKeepNextElement(XmlPartManagerBase partManager,
			bool valValue)
		{
			WriteCT_OnOffElement(partManager, keepNext, valValue);
		}

		/// <summary>
		/// Reads a 'kern' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Receives the 'val' attribute of the element.</param>
		public static void ReadKernElement(XmlPartManagerBase partManager,
			out ST_HpsMeasure valValue)
		{
			// kern is a CT_HpsMeasure. Its value is read as an ST_HpsMeasure, not as a number.
			ReadCT_HpsMeasureElement(partManager, kern, out valValue);
		}

		/// <summary>
		/// Writes a 'kern' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Specifies the value for the 'val' attribute of the element.</param>
		public static void WriteKernElement(XmlPartManagerBase partManager,
			ST_HpsMeasure valValue)
		{
			WriteCT_HpsMeasureElement(partManager, kern, valValue);
		}

		/// <summary>
		/// Reads a 'lang' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Receives the 'val' attribute of the element.</param>
		/// <param name="eastAsiaValue">Receives the 'eastAsia' attribute of the element.</param>
		/// <param name="bidiValue">Receives the 'bidi' attribute of the element.</param>
		public static void ReadLangElement(XmlPartManagerBase partManager,
			out string valValue,
			out string eastAsiaValue,
			out string bidiValue)
		{
			// The three language tags are returned as plain strings, with no check on their form.
			ReadCT_LanguageElement(partManager, lang,
				out valValue, out eastAsiaValue, out bidiValue);
		}

		/// <summary>
		/// Writes a 'lang' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Specifies the value for the 'val' attribute.</param>
		/// <param name="eastAsiaValue">Specifies the value for the 'eastAsia' attribute.</param>
		/// <param name="bidiValue">Specifies the value for the 'bidi' attribute.</param>
		public static void WriteLangElement(XmlPartManagerBase partManager,
			string valValue,
			string eastAsiaValue,
			string bidiValue)
		{
			WriteCT_LanguageElement(partManager, lang,
				valValue, eastAsiaValue, bidiValue);
		}

		/// <summary>
		/// Reads a 'left' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Receives the 'val' attribute of the current element.</param>
		/// <param name="colorValue">Receives the 'color' attribute of the current element.</param>
		/// <param name="themeColorValue">Receives the 'themeColor' attribute of the current element.</param>
		/// <param name="themeTintValue">Receives the 'themeTint' attribute of the current element.</param>
		/// <param name="themeShadeValue">Receives the 'themeShade' attribute of the current element.</param>
		/// <param name="szValue">Receives the 'sz' attribute of the current element.</param>
		/// <param name="spaceValue">Receives the 'space' attribute of the current element.</param>
		/// <param name="shadowValue">Receives the 'shadow' attribute of the current element.</param>
		/// <param name="frameValue">Receives the 'frame' attribute of the current element.</param>
		public static void ReadLeftElement(XmlPartManagerBase partManager,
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
			ReadCT_BorderElement(partManager, left,
				out valValue, out colorValue, out themeColorValue, out themeTintValue, out themeShadeValue, out szValue, out spaceValue, out shadowValue, out frameValue, true);
		}

		/// <summary>
		/// Writes a 'left' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Specifies the value for the 'val' attribute.</param>
		/// <param name="colorValue">Specifies the value for the 'color' attribute.</param>
		/// <param name="themeColorValue">Specifies the value for the 'themeColor' attribute.</param>
		/// <param name="themeTintValue">Specifies the value for the 'themeTint' attribute.</param>
		/// <param name="themeShadeValue">Specifies the value for the 'themeShade' attribute.</param>
		/// <param name="szValue">Specifies the value for the 'sz' attribute.</param>
		/// <param name="spaceValue">Specifies the value for the 'space' attribute.</param>
		/// <param name="shadowValue">Specifies the value for the 'shadow' attribute.</param>
		/// <param name="frameValue">Specifies the value for the 'frame' attribute.</param>
		public static void WriteLeftElement(XmlPartManagerBase partManager,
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
			WriteCT_BorderElement(partManager, left,
				valValue, colorValue, themeColorValue, themeTintValue, themeShadeValue, szValue, spaceValue, shadowValue, frameValue);
		}

		/// <summary>
		/// Reads a 'link' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Receives the 'val' attribute of the element.</param>
		public static void ReadLinkElement(XmlPartManagerBase partManager,
			out string valValue)
		{
			// link is a CT_String. The style id is returned as text with no lookup.
			ReadCT_StringElement(partManager, link, out valValue);
		}

		/// <summary>
		/// Writes a 'link' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Specifies the value for the 'val' attribute of the element.</param>
		public static void WriteLinkElement(XmlPartManagerBase partManager,
			string valValue)
		{
			WriteCT_StringElement(partManager, link, valValue);
		}

		/// <summary>
		/// Reads a 'locked' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Receives the 'val' attribute of the element.</param>
		public static void ReadLockedElement(XmlPartManagerBase partManager,
			out bool valValue)
		{
			ReadCT_OnOffElement(partManager, locked, out valValue);
		}

		/// <summary>
		/// Writes a 'locked' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Specifies the value for the 'val' attribute of the element.</param>
		public static void WriteLockedElement(XmlPartManagerBase partManager,
			bool valValue)
		{
			WriteCT_OnOffElement(partManager, locked, valValue);
		}

		/// <summary>
		/// Reads a 'lvl' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="ilvlValue">Receives the 'ilvl' attribute of the current element.</param>
		/// <param name="tplcValue">Receives the 'tplc' attribute of the current element.</param>
		/// <param name="tentativeValue">Receives the 'tentative' attribute of the current element.</param>
		public static void ReadLvlElement(XmlPartManagerBase partManager,
			out ST_DecimalNumber ilvlValue,
			out ST_LongHexNumber? tplcValue,
			out bool? tentativeValue)
		{
			// ilvl falls back to Empty when the attribute is absent. tplc and tentative stay null,
			// so a caller can tell "absent" from any parsed value.
			ilvlValue = ST_DecimalNumber.Empty;
			tplcValue = null;
			tentativeValue = null;

			foreach (var item in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo qualifiedName = item.AttributeName;
				string name = qualifiedName.GetStrictQualifiedName(partManager.DocumentManager);

				switch (name)
				{
					case ilvl:
						ilvlValue = ST_DecimalNumber.Parse(item.Value);
						break;
					case tplc:
						tplcValue = ST_LongHexNumber.Parse(item.Value);
						break;
					case tentative:
						tentativeValue = ST_OnOff.ParseBool(item.Value);
						break;
				}
			}
		}

		/// <summary>
		/// Writes a 'lvl' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="ilvlValue">Specifies the value for the 'ilvl' attribute.</param>
		/// <param name="tplcValue">Specifies the value for the 'tplc' attribute.</param>
		/// <param name="tentativeValue">Specifies the value for the 'tentative' attribute.</param>
		public static void WriteLvlElement(XmlPartManagerBase partManager,
			ST_DecimalNumber ilvlValue,
			ST_LongHexNumber? tplcValue = null,
			bool? tentativeValue = null)
		{
			partManager.XmlWriteManager.WriteStartElement(lvl, "w");

			string tempString;

			// ilvl is written unconditionally, so an Empty value is also passed through ToString.
			tempString = ilvlValue.ToString();
			partManager.XmlWriteManager.WriteAttribute(ilvl, tempString);
			// Optional attributes are left out when null, and the reader above then returns null
			// for them again.
			if (tplcValue != null)
			{
				tempString = tplcValue.ToString();
				partManager.XmlWriteManager.WriteAttribute(tplc, tempString);
			}
			if (tentativeValue != null)
			{
				tempString = ST_OnOff.ToString(tentativeValue.Value);
				partManager.XmlWriteManager.WriteAttribute(tentative, tempString);
			}
		}

		/// <summary>
		/// Reads a 'lvlJc' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Receives the 'val' attribute of the current element.</param>
		public static void ReadLvlJcElement(XmlPartManagerBase partManager,
			out ST_Jc valValue)
		{
			valValue = ST_Jc.start;

			foreach (var item in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo qualifiedName = item.AttributeName;
				string name = qualifiedName.GetStrictQualifiedName(partManager.DocumentManager);

				switch (name)
				{
					case val:
						valValue = ParseST_JcText(item.Value, valValue, partManager);
						break;
				}
			}
		}

		/// <summary>
		/// Writes a 'lvlJc' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Specifies the value for the 'val' attribute.</param>
		public static void WriteLvlJcElement(XmlPartManagerBase partManager, ST_Jc valValue)
		{
			partManager.XmlWriteManager.WriteStartElement(lvlJc, "w");

			string tempString;

			tempString = GetST_JcText(partManager, valValue);
			partManager.XmlWriteManager.WriteAttribute(val, tempString);
		}

		/// <summary>
		/// Reads a 'lvlOverride' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="ilvlValue">Receives the 'ilvl' attribute of the current element.</param>
		public static void ReadLvlOverrideElement(XmlPartManagerBase partManager,
			out ST_DecimalNumber ilvlValue)
		{
			// Empty is the result when the element has no ilvl attribute.
			ilvlValue = ST_DecimalNumber.Empty;

			foreach (var item in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo qualifiedName = item.AttributeName;
				string name = qualifiedName.GetStrictQualifiedName(partManager.DocumentManager);

				switch (name)
				{
					case ilvl:
						ilvlValue = ST_DecimalNumber.Parse(item.Value);
						break;
				}
			}
		}

		/// <summary>
		/// Writes a 'lvlOverride' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="ilvlValue">Specifies the value for the 'ilvl' attribute.</param>
		public static void WriteLvlOverrideElement(XmlPartManagerBase partManager,
			ST_DecimalNumber ilvlValue)
		{
			partManager.XmlWriteManager.WriteStartElement(lvlOverride, "w");

			string tempString;

			tempString = ilvlValue.ToString();
			partManager.XmlWriteManager.WriteAttribute(ilvl, tempString);
		}

		/// <summary>
		/// Reads a 'lvlRestart' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Receives the 'val' attribute of the element.</param>
		public static void ReadLvlRestartElement(XmlPartManagerBase partManager,
			out ST_DecimalNumber valValue)
		{
			ReadCT_DecimalNumberElement(partManager, lvlRestart, out valValue);
		}

		/// <summary>
		/// Writes a 'lvlRestart' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Specifies the value for the 'val' attribute of the element.</param>
		public static void WriteLvlRestartElement(XmlPartManagerBase partManager,
			ST_DecimalNumber valValue)
		{
			WriteCT_DecimalNumberElement(partManager, lvlRestart, valValue);
		}

		/// <summary>
		/// Reads a 'lvlText' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Receives the 'val' attribute of the current element.</param>
		public static void ReadLvlTextElement(XmlPartManagerBase partManager,
			out string valValue)
		{
			// nullValue is kept apart from valValue so a null flag read before val is not
			// overwritten when val comes later in the loop.
			bool nullValue = false;
			valValue = null;

			foreach (var item in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo qualifiedName = item.AttributeName;
				string name = qualifiedName.GetStrictQualifiedName(partManager.DocumentManager);

				switch (name)
				{
					case val:
						valValue = item.Value;
						break;
					case _null:
						nullValue = ST_OnOff.ParseBool(item.Value);
						break;
				}
			}

			// The null flag wins whatever the order of the attributes. For example, val="x" with a
			// null flag that parses true gives null, and a flag that parses false leaves "x".
			if (nullValue)
				valValue = null;
		}

		/// <summary>
		/// Writes a 'lvlText' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Specifies the value for the 'val' attribute.</param>
		public static void WriteLvlTextElement(XmlPartManagerBase partManager, string valValue)
		{
			partManager.XmlWriteManager.WriteStartElement(lvlText, "w");

			// Only null takes this branch, and then no val attribute is written. The reader above
			// turns the null flag back into null, so the two round-trip. Any non-null string is
			// written as val.
			if (valValue == null)
			{
				string tempString = ST_OnOff.True.ToString();
				partManager.XmlWriteManager.WriteAttribute(_null, tempString);

				return;
			}

			partManager.XmlWriteManager.WriteAttribute(val, valValue);
		}

		/// <summary>
		/// Reads a 'mirrorIndents' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Receives the 'val' attribute of the element.</param>
		public static void ReadMirrorIndentsElement(XmlPartManagerBase partManager,
			out bool valValue)
		{
			ReadCT_OnOffElement(partManager, mirrorIndents, out valValue);
		}

		/// <summary>
		/// Writes a 'mirrorIndents' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Specifies the value for the 'val' attribute of the element.</param>
		public static void WriteMirrorIndentsElement(XmlPartManagerBase partManager,
			bool valValue)
		{
			WriteCT_OnOffElement(partManager, mirrorIndents, valValue);
		}

		/// <summary>
		/// Reads a 'multiLevelType' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="multiLevelTypeValue">Receives the 'val' attribute of the current element.</param>
		public static void ReadMultiLevelTypeElement(XmlPartManagerBase partManager,
			out ST_MultiLevelType multiLevelTypeValue)
		{
			// multilevel is the value when no val attribute is present. It is also passed to the
			// enum parser with the text.
			multiLevelTypeValue = ST_MultiLevelType.multilevel;

			foreach (var item in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo qualifiedName = item.AttributeName;
				string name = qualifiedName.GetStrictQualifiedName(partManager.DocumentManager);

				switch (name)
				{
					case val:
						multiLevelTypeValue = ParseAttributeEnumValue<ST_MultiLevelType>(item.Value, multiLevelTypeValue);
						break;
				}
			}
		}

		/// <summary>
		/// Writes a 'multiLevelType' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="multiLevelTypeValue">Specifies the value for the 'val' attribute.</param>
		public static void WriteMultiLevelTypeElement(XmlPartManagerBase partManager, ST_MultiLevelType multiLevelTypeValue)
		{
			partManager.XmlWriteManager.WriteStartElement(multiLevelType);

			string tempString;

			tempString = GetEnumAttributeString<ST_MultiLevelType>(multiLevelTypeValue);
			partManager.XmlWriteManager.WriteAttribute(val, tempString);
		}

		/// <summary>
		/// Reads a 'name' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Receives the 'val' attribute of the element.</param>
		public static void ReadNameElement(XmlPartManagerBase partManager,
			out string valValue)
		{
			// Here name is the element-name constant. The attribute-loop methods declare a local
			// string called name that hides it inside their bodies.
			ReadCT_StringElement(partManager, name, out valValue);
		}

		/// <summary>
		/// Writes a 'name' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Specifies the value for the 'val' attribute of the element.</param>
		public static void WriteNameElement(XmlPartManagerBase partManager,
			string valValue)
		{
			WriteCT_StringElement(partManager, name, valValue);
		}

		/// <summary>
		/// Reads a 'next' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Receives the 'val' attribute of the element.</param>
		public static void ReadNextElement(XmlPartManagerBase partManager,
			out string valValue)
		{
			ReadCT_StringElement(partManager, next, out valValue);
		}

		/// <summary>
		/// Writes a 'next' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Specifies the value for the 'val' attribute of the element.</param>
		public static void WriteNextElement(XmlPartManagerBase partManager,
			string valValue)
		{
			WriteCT_StringElement(partManager, next, valValue);
		}

		/// <summary>
		/// Reads a 'noProof' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Receives the 'val' attribute of the element.</param>
		public static void ReadNoProofElement(XmlPartManagerBase partManager,
			out bool valValue)
		{
			ReadCT_OnOffElement(partManager, noProof, out valValue);
		}

		/// <summary>
		/// Writes a 'noProof' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Specifies the value for the 'val' attribute of the element.</param>
		public static void WriteNoProofElement(XmlPartManagerBase partManager,
			bool valValue)
		{
			WriteCT_OnOffElement(partManager, noProof, valValue);
		}

		/// <summary>
		/// Reads a 'noWrap' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Receives the 'val' attribute of the element.</param>
		public static void ReadNoWrapElement(XmlPartManagerBase partManager,
			out bool valValue)
		{
			ReadCT_OnOffElement(partManager, noWrap, out valValue);
		}

		/// <summary>
		/// Writes a 'noWrap' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Specifies the value for the 'val' attribute of the element.</param>
		public static void WriteNoWrapElement(XmlPartManagerBase partManager,
			bool valValue)
		{
			WriteCT_OnOffElement(partManager, noWrap, valValue);
		}

		/// <summary>
		/// Reads a 'numbering' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		[System.Diagnostics.Conditional("DEBUG")]
		public static void ReadNumberingElement(XmlPartManagerBase partManager)
		{
			// Because of Conditional("DEBUG"), calls to this method are compiled only where DEBUG
			// is defined at the call site. It must stay void for that attribute. The switch has no
			// cases, so every attribute is passed over.
			foreach (var item in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo qualifiedName = item.AttributeName;
				string name = qualifiedName.GetStrictQualifiedName(partManager.DocumentManager);

				switch (name)
				{
					
				}
			}
		}

		/// <summary>
		/// Writes a 'numbering' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		public static void WriteNumberingElement(XmlPartManagerBase partManager)
		{
			// This is the root of the numbering part. The namespace declarations go on it so that
			// its descendants can use those prefixes.
			partManager.XmlWriteManager.WriteStartElement(numbering, "w");
			partManager.XmlWriteManager.WriteNamespaceDeclaration(Instance, false);
			// The extension namespace is declared on the root next to the main one. The two calls
			// differ only in their second argument.
			partManager.XmlWriteManager.WriteNamespaceDeclaration(IGOfficeExtensions.Instance, true);
		}

		/// <summary>
		/// Reads a 'num' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="numIdValue">Receives the 'numId' attribute of the current element.</param>
		public static void ReadNumElement(XmlPartManagerBase partManager,
			out ST_DecimalNumber numIdValue)
		{
			// numId is Empty when the attribute is absent.
			numIdValue = ST_DecimalNumber.Empty;

			foreach (var item in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo qualifiedName = item.AttributeName;
				string name = qualifiedName.GetStrictQualifiedName(partManager.DocumentManager);

				switch (name)
				{
					case numId:
						numIdValue = ST_DecimalNumber.Parse(item.Value);
						break;
				}
			}
		}

		/// <summary>
		/// Writes a 'num' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="numIdValue">Specifies the value for the 'numId' attribute.</param>
		public static void WriteNumElement(XmlPartManagerBase partManager,
			ST_DecimalNumber numIdValue)
		{
			partManager.XmlWriteManager.WriteStartElement(num, "w");

			string tempString;

			tempString = numIdValue.ToString();
			partManager.XmlWriteManager.WriteAttribute(numId, tempString);
		}

		/// <summary>
		/// Reads a 'numFmt' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Receives the 'val' attribute of the current element.</param>
		/// <param name="formatValue">Receives the 'format' attribute of the current element.</param>
		public static void ReadNumFmtElement(XmlPartManagerBase partManager,
			out ST_NumberFormat valValue,
			out string formatValue)
		{
			// bullet is the result when val is missing. The format text stays null unless the
			// attribute is present.
			valValue = ST_NumberFormat.bullet;
			formatValue = null;

			foreach (var item in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo qualifiedName = item.AttributeName;
				string name = qualifiedName.GetStrictQualifiedName(partManager.DocumentManager);

				switch (name)
				{
					case val:
						// The current valValue, bullet unless already set, is passed along with
						// the text to the enum parser.
						valValue = ParseAttributeEnumValue<ST_NumberFormat>(item.Value, valValue);
						break;
					case format:
						formatValue = item.Value;
						break;
				}
			}
		}

		/// <summary>
		/// Writes a 'numFmt' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Specifies the value for the 'val' attribute.</param>
		/// <param name="formatValue">Specifies the value for the 'format' attribute.</param>
		public static void WriteNumFmtElement(XmlPartManagerBase partManager,
			ST_NumberFormat valValue,
			string formatValue)
		{
			partManager.XmlWriteManager.WriteStartElement(numFmt, "w");

			string tempString;

			tempString = GetEnumAttributeString<ST_NumberFormat>(valValue);
			partManager.XmlWriteManager.WriteAttribute(val, tempString);

			tempString = formatValue;
			partManager.XmlWriteManager.WriteAttribute(format, tempString);
		}

		/// <summary>
		/// Reads a 'numId' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Receives the 'val' attribute of the element.</param>
		public static void ReadNumIdElement(XmlPartManagerBase partManager,
			out ST_DecimalNumber valValue)
		{
			ReadCT_DecimalNumberElement(partManager, numId, out valValue);
		}

		/// <summary>
		/// Writes a 'numId' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Specifies the value for the 'val' attribute of the element.</param>
		public static void WriteNumIdElement(XmlPartManagerBase partManager,
			ST_DecimalNumber valValue)
		{
			WriteCT_DecimalNumberElement(partManager, numId, valValue);
		}

		/// <summary>
		/// Reads a 'numPr' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		[System.Diagnostics.Conditional("DEBUG")]
		public static void ReadNumPrElement(XmlPartManagerBase partManager)
		{
			// Conditional("DEBUG") applies here too. Calls vanish from builds without DEBUG, and
			// no attribute is matched.
			foreach (var item in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo qualifiedName = item.AttributeName;
				string name = qualifiedName.GetStrictQualifiedName(partManager.DocumentManager);

				switch (name)
				{
					
				}
			}
		}

		/// <summary>
		/// Writes a 'numPr' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		public static void WriteNumPrElement(XmlPartManagerBase partManager)
		{
			// numPr carries no attributes of its own. Only the start tag is written, and its
			// content goes into child elements.
			partManager.XmlWriteManager.WriteStartElement(numPr, "w");
		}

		/// <summary>
		/// Reads a 'numStyleLink' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Receives the 'val' attribute of the element.</param>
		public static void ReadNumStyleLinkElement(XmlPartManagerBase partManager,
			out string valValue)
		{
			// numStyleLink uses the same CT_String reader as link, name and next.
			ReadCT_StringElement(partManager, numStyleLink, out valValue);
		}

		/// <summary>
		/// Writes a 'numStyleLink' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Specifies the value for the 'val' attribute of the element.</param>
		public static void WriteNumStyleLinkElement(XmlPartManagerBase partManager,
			string valValue)
		{
			WriteCT_StringElement(partManager, numStyleLink, valValue);
		}

		/// <summary>
		/// Reads a 'object' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="dxaOrigValue">Receives the 'dxaOrig' attribute of the current element.</param>
		/// <param name="dyaOrigValue">Receives the 'dyaOrig' attribute of the current element.</param>
		public static void ReadObjectElement(XmlPartManagerBase partManager,
			out string dxaOrigValue,
			out string dyaOrigValue)
		{
			// dxaOrig and dyaOrig are passed through as raw strings with no parsing. Either one
			// stays null when its attribute is absent.
			dxaOrigValue = null;
			dyaOrigValue = null;

			foreach (var item in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo qualifiedName = item.AttributeName;
				string name = qualifiedName.GetStrictQualifiedName(partManager.DocumentManager);

				switch (name)
				{
					case dxaOrig:
						dxaOrigValue = item.Value;
						break;
					case dyaOrig:
						dyaOrigValue = item.Value;
						break;
				}
			}
		}

		/// <summary>
		/// Writes a 'object' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="dxaOrigValue">Specifies the value for the 'dxaOrig' attribute.</param>
		/// <param name="dyaOrigValue">Specifies the value for the 'dyaOrig' attribute.</param>
		public static void WriteObjectElement(XmlPartManagerBase partManager,
			string dxaOrigValue = null,
			string dyaOrigValue = null)
		{
			// The element is named with _object because object is a C# keyword. Its value still
			// ends in "/object".
			partManager.XmlWriteManager.WriteStartElement(_object, "w");

			string tempString;

			tempString = dxaOrigValue;
			partManager.XmlWriteManager.WriteAttribute(dxaOrig, tempString);

			tempString = dyaOrigValue;
			partManager.XmlWriteManager.WriteAttribute(dyaOrig, tempString);
		}

		/// <summary>
		/// Reads a 'oMath' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Receives the 'val' attribute of the element.</param>
		public static void ReadOMathElement(XmlPartManagerBase partManager,
			out bool valValue)
		{
			// oMath is read as a CT_OnOff flag, like the other bool properties in this file.
			ReadCT_OnOffElement(partManager, oMath, out valValue);
		}

		/// <summary>
		/// Writes a 'oMath' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Specifies the value for the 'val' attribute of the element.</param>
		public static void WriteOMathElement(XmlPartManagerBase partManager,
			bool valValue)
		{
			WriteCT_OnOffElement(partManager, oMath, valValue);
		}

		/// <summary>
		/// Reads a 'outline' element.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Receives the 'val' attribute of the element.</param>
		public static void ReadOutlineElement(XmlPartManagerBase partManager,
			out bool valValue)
		{
			ReadCT_OnOffElement(partManager, outline, out valValue);
		}

		/// <summary>
		/// Writes a 'outline' element using the specified parameters.
		/// </summary>
		/// <param name="partManager">The <see cref="XmlPartManagerBase"/> instance for the parts being cached.</param>
		/// <param name="valValue">Specifies the value for the 'val' attribute of the element.</param>
		public static void WriteOutlineElement(XmlPartManagerBase partManager,
			bool valValue)
		{
			WriteCT_OnOffElement(partManager, outline, valValue);
		}
		#endregion Generated Methods
	}

	#endregion WordProcessingMLMain Class
}
