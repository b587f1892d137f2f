/*
 * Reads and writes the attributes of a group of SpreadsheetML elements through a part manager's
 * XML read and write managers. The elements covered are legacy drawing references, merged cells,
 * number formats, header and footer text, OLE items and links, outline settings, page margins and
 * page setup. Each Read method first seeds its out parameters with default values. It then walks
 * the attributes of the reader's current element and overwrites only the values whose resolved
 * names it recognises, so the reader must already be positioned on the element. Write methods that
 * open the element themselves write the start tag and its attributes but leave the element open.
 * Most of them skip attributes that equal the defaults the matching Read method seeds, so an
 * omitted attribute reads back as the same value.
 */
using System.Diagnostics;
using System.Globalization;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;
using Infragistics.Documents.OfficeOpenXml.Excel;
using Infragistics.Documents.OfficeOpenXml.Excel.NamespaceDefinitions;

namespace Infragistics.Documents.OfficeOpenXml.Excel.NamespaceDefinitions
{
	// Types
	internal sealed partial class SpreadsheetMLMain : XmlNamespaceDefinitionBase
	{
		// Methods
		public static void WriteLegacyDrawingElement(XmlPartManagerBase partManager, string idValue)
		{
			// Only the start tag and the relationship id attribute are written here; the element
			// is not closed by this method, so the caller ends it through the same write manager.
			partManager.XmlWriteManager.WriteStartElement(legacyDrawing, null);
			partManager.XmlWriteManager.WriteAttribute("http://purl.oclc.org/ooxml/officeDocument/relationships/id", idValue);
		}

		/// <summary>
		/// Returns the relationship id of the current element, or null when the attribute is
		/// absent; if the name occurs more than once the last occurrence wins, because the loop
		/// keeps going after a match.
		/// </summary>
		public static void ReadLegacyDrawingHFElement(XmlPartManagerBase partManager, out string idValue)
		{
			idValue = null;
			foreach (Infragistics.Documents.OfficeOpenXml.Core.AttributeValue att in partManager.XmlReadManager.CurrentElementAttributes)
			{
				Infragistics.Documents.OfficeOpenXml.Core.QualifiedNameInfo qn = att.AttributeName;
				// Each attribute name is compared in the strict qualified form that the document
				// manager resolves, not by the prefix written in the file; attributes with any
				// other name are passed over without error.
				string strictQualifiedName = qn.GetStrictQualifiedName(partManager.DocumentManager);
				if (strictQualifiedName == "http://purl.oclc.org/ooxml/officeDocument/relationships/id")
				{
					idValue = att.Value;
					continue;
				}
			}
		}

		public static void WriteLegacyDrawingHFElement(XmlPartManagerBase partManager, string idValue)
		{
			// Same shape as the legacyDrawing writer: a start tag plus the relationship id, with
			// the element left open for the caller to close.
			partManager.XmlWriteManager.WriteStartElement(legacyDrawingHF, null);
			partManager.XmlWriteManager.WriteAttribute("http://purl.oclc.org/ooxml/officeDocument/relationships/id", idValue);
		}

		/// <summary>
		/// The ref attribute is returned as raw text; no cell range parsing happens here, and
		/// refValue stays null when the attribute is missing.
		/// </summary>
		public static void ReadMergeCellElement(XmlPartManagerBase partManager, out string refValue)
		{
			refValue = null;
			foreach (Infragistics.Documents.OfficeOpenXml.Core.AttributeValue att in partManager.XmlReadManager.CurrentElementAttributes)
			{
				Infragistics.Documents.OfficeOpenXml.Core.QualifiedNameInfo qn = att.AttributeName;
				string strictQualifiedName = qn.GetStrictQualifiedName(partManager.DocumentManager);
				if (strictQualifiedName == ref_Attribute)
				{
					refValue = att.Value;
					continue;
				}
			}
		}

		public static void WriteMergeCellElement(XmlPartManagerBase partManager, string refValue)
		{
			partManager.XmlWriteManager.WriteStartElement(mergeCell, null);
			partManager.XmlWriteManager.WriteAttribute(ref_Attribute, refValue);
		}

		/// <summary>
		/// countValue stays null when count is absent, which keeps "no count" distinct from an
		/// explicit count of zero.
		/// </summary>
		public static void ReadMergeCellsElement(XmlPartManagerBase partManager, out uint? countValue)
		{
			countValue = null;
			foreach (Infragistics.Documents.OfficeOpenXml.Core.AttributeValue att in partManager.XmlReadManager.CurrentElementAttributes)
			{
				Infragistics.Documents.OfficeOpenXml.Core.QualifiedNameInfo qn = att.AttributeName;
				string strictQualifiedName = qn.GetStrictQualifiedName(partManager.DocumentManager);
				if (strictQualifiedName == count_Attribute)
				{
					// uint.Parse with the invariant culture throws FormatException on non-numeric
					// text and OverflowException on values out of range, for example "-1" or
					// "4294967296".
					countValue = uint.Parse(att.Value, CultureInfo.InvariantCulture);
					continue;
				}
			}
		}

		/// <summary>
		/// The count attribute is emitted only when a value is supplied, so null writes nothing and
		/// reads back as null, while 0 is written as "0".
		/// </summary>
		public static void WriteMergeCellsElement(XmlPartManagerBase partManager, uint? countValue = null)
		{
			partManager.XmlWriteManager.WriteStartElement(mergeCells, null);
			if (countValue != null)
			{
				string attValue = countValue.Value.ToString(CultureInfo.InvariantCulture);
				partManager.XmlWriteManager.WriteAttribute(count_Attribute, attValue);
			}
		}

		/// <summary>
		/// Returns the val attribute of the current element as text, or null when it is absent.
		/// </summary>
		public static void ReadNameElement(XmlPartManagerBase partManager, out string valValue)
		{
			valValue = null;
			foreach (Infragistics.Documents.OfficeOpenXml.Core.AttributeValue att in partManager.XmlReadManager.CurrentElementAttributes)
			{
				Infragistics.Documents.OfficeOpenXml.Core.QualifiedNameInfo qn = att.AttributeName;
				string strictQualifiedName = qn.GetStrictQualifiedName(partManager.DocumentManager);
				if (strictQualifiedName == val_Attribute)
				{
					valValue = att.Value;
					continue;
				}
			}
		}

		public static void WriteNameElement(XmlPartManagerBase partManager, string valValue)
		{
			partManager.XmlWriteManager.WriteStartElement(name, null);
			partManager.XmlWriteManager.WriteAttribute(val_Attribute, valValue);
		}

		/// <summary>
		/// numFmtId falls back to 0 when the attribute is missing, so a missing id and an explicit
		/// id of 0 come back identical; formatCode falls back to null.
		/// </summary>
		public static void ReadNumFmtElement(XmlPartManagerBase partManager, out uint numFmtIdValue, out string formatCodeValue)
		{
			numFmtIdValue = 0U;
			formatCodeValue = null;
			foreach (Infragistics.Documents.OfficeOpenXml.Core.AttributeValue att in partManager.XmlReadManager.CurrentElementAttributes)
			{
				Infragistics.Documents.OfficeOpenXml.Core.QualifiedNameInfo qn = att.AttributeName;
				string strictQualifiedName = qn.GetStrictQualifiedName(partManager.DocumentManager);
				switch (strictQualifiedName)
				{
					case numFmtId_Attribute :
					{
						numFmtIdValue = uint.Parse(att.Value, CultureInfo.InvariantCulture);
						break;
					}

					case formatCode_Attribute :
					{
						formatCodeValue = att.Value;
						break;
					}

				}
			}
		}

		/// <summary>
		/// Both attributes are always written, whatever their values; for example an id of 164 is
		/// written as "164", and formatCodeValue is passed to the writer as given.
		/// </summary>
		public static void WriteNumFmtElement(XmlPartManagerBase partManager, uint numFmtIdValue, string formatCodeValue)
		{
			partManager.XmlWriteManager.WriteStartElement(numFmt, null);
			string attValue = numFmtIdValue.ToString(CultureInfo.InvariantCulture);
			partManager.XmlWriteManager.WriteAttribute(numFmtId_Attribute, attValue);
			attValue = formatCodeValue;
			partManager.XmlWriteManager.WriteAttribute(formatCode_Attribute, attValue);
		}

		/// <summary>
		/// Same pattern as mergeCells: count is parsed as an invariant-culture uint, and null means
		/// the attribute was not present.
		/// </summary>
		public static void ReadNumFmtsElement(XmlPartManagerBase partManager, out uint? countValue)
		{
			countValue = null;
			foreach (Infragistics.Documents.OfficeOpenXml.Core.AttributeValue att in partManager.XmlReadManager.CurrentElementAttributes)
			{
				Infragistics.Documents.OfficeOpenXml.Core.QualifiedNameInfo qn = att.AttributeName;
				string strictQualifiedName = qn.GetStrictQualifiedName(partManager.DocumentManager);
				if (strictQualifiedName == count_Attribute)
				{
					countValue = uint.Parse(att.Value, CultureInfo.InvariantCulture);
					continue;
				}
			}
		}

		/// <summary>
		/// count is written only when it has a value, mirroring the reader, which yields null for
		/// an absent count.
		/// </summary>
		public static void WriteNumFmtsElement(XmlPartManagerBase partManager, uint? countValue = null)
		{
			partManager.XmlWriteManager.WriteStartElement(numFmts, null);
			if (countValue != null)
			{
				string attValue = countValue.Value.ToString(CultureInfo.InvariantCulture);
				partManager.XmlWriteManager.WriteAttribute(count_Attribute, attValue);
			}
		}

		/// <summary>
		/// Header and footer text is handled by the shared string-element helpers; only the element
		/// name and PreserveSpaceMode.None are chosen here, and the helpers deal with the element's
		/// text content.
		/// </summary>
		public static void ReadOddFooterElement(XmlPartManagerBase partManager, out string value)
		{
			XmlNamespaceDefinitionBase.ReadXmlStringElement(partManager, oddFooter, out value, XmlNamespaceDefinitionBase.PreserveSpaceMode.None);
		}

		public static void WriteOddFooterElement(XmlPartManagerBase partManager, string value)
		{
			XmlNamespaceDefinitionBase.WriteXmlStringElement(partManager, oddFooter, null, value, null, XmlNamespaceDefinitionBase.PreserveSpaceMode.None);
		}

		public static void ReadOddHeaderElement(XmlPartManagerBase partManager, out string value)
		{
			XmlNamespaceDefinitionBase.ReadXmlStringElement(partManager, oddHeader, out value, XmlNamespaceDefinitionBase.PreserveSpaceMode.None);
		}

		public static void WriteOddHeaderElement(XmlPartManagerBase partManager, string value)
		{
			XmlNamespaceDefinitionBase.WriteXmlStringElement(partManager, oddHeader, null, value, null, XmlNamespaceDefinitionBase.PreserveSpaceMode.None);
		}

		/// <summary>
		/// All three flags start as false and the name starts as null; each flag present on the
		/// element is converted with ST_OnOff.ParseBool.
		/// </summary>
		public static void ReadOleItemElement(XmlPartManagerBase partManager, out string nameValue, out bool iconValue, out bool adviseValue, out bool preferPicValue)
		{
			nameValue = null;
			iconValue = false;
			adviseValue = false;
			preferPicValue = false;
			foreach (Infragistics.Documents.OfficeOpenXml.Core.AttributeValue att in partManager.XmlReadManager.CurrentElementAttributes)
			{
				Infragistics.Documents.OfficeOpenXml.Core.QualifiedNameInfo qn = att.AttributeName;
				string strictQualifiedName = qn.GetStrictQualifiedName(partManager.DocumentManager);
				switch (strictQualifiedName)
				{
					case name_Attribute :
					{
						nameValue = att.Value;
						break;
					}

					case icon_Attribute :
					{
						iconValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ParseBool(att.Value);
						break;
					}

					case advise_Attribute :
					{
						adviseValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ParseBool(att.Value);
						break;
					}

					case preferPic_Attribute :
					{
						preferPicValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ParseBool(att.Value);
						break;
					}

				}
			}
		}

		/// <summary>
		/// The name attribute is written unconditionally, while each flag is written only when
		/// true; a false flag is left out and reads back as false through the reader's seeded
		/// default.
		/// </summary>
		public static void WriteOleItemElement(XmlPartManagerBase partManager, string nameValue = null, bool iconValue = false, bool adviseValue = false, bool preferPicValue = false)
		{
			partManager.XmlWriteManager.WriteStartElement(oleItem, null);
			string attValue = nameValue;
			partManager.XmlWriteManager.WriteAttribute(name_Attribute, attValue);
			if (iconValue)
			{
				attValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ToString(iconValue);
				partManager.XmlWriteManager.WriteAttribute(icon_Attribute, attValue);
			}
			if (adviseValue)
			{
				attValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ToString(adviseValue);
				partManager.XmlWriteManager.WriteAttribute(advise_Attribute, attValue);
			}
			if (preferPicValue)
			{
				attValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ToString(preferPicValue);
				partManager.XmlWriteManager.WriteAttribute(preferPic_Attribute, attValue);
			}
		}

		/// <summary>
		/// Reads data associated with the oleItems element.
		/// </summary>
		/// <param name="partManager">The part manager that is reading the package data.</param>
		[Conditional("DEBUG")]
		public static void ReadOleItemsElement(XmlPartManagerBase partManager)
		{
			// Because of the Conditional("DEBUG") attribute, calls to this method are removed from
			// builds where DEBUG is not defined; it has no out parameters, and its loop only
			// resolves each attribute name.
			foreach (Infragistics.Documents.OfficeOpenXml.Core.AttributeValue att in partManager.XmlReadManager.CurrentElementAttributes)
			{
				Infragistics.Documents.OfficeOpenXml.Core.QualifiedNameInfo qn = att.AttributeName;
				string strictQualifiedName = qn.GetStrictQualifiedName(partManager.DocumentManager);
			}
		}

		/// <summary>
		/// Writes data associated with the oleItems element.
		/// </summary>
		/// <param name="partManager">The part manager that is writing the package data.</param>
		public static void WriteOleItemsElement(XmlPartManagerBase partManager)
		{
			// Writes only the start tag, with no attributes, and leaves the element open.
			partManager.XmlWriteManager.WriteStartElement(oleItems, null);
		}

		/// <summary>
		/// Both values start as null and are taken as raw text: the relationship id and progId.
		/// </summary>
		public static void ReadOleLinkElement(XmlPartManagerBase partManager, out string idValue, out string progIdValue)
		{
			idValue = null;
			progIdValue = null;
			foreach (Infragistics.Documents.OfficeOpenXml.Core.AttributeValue att in partManager.XmlReadManager.CurrentElementAttributes)
			{
				Infragistics.Documents.OfficeOpenXml.Core.QualifiedNameInfo qn = att.AttributeName;
				string strictQualifiedName = qn.GetStrictQualifiedName(partManager.DocumentManager);
				switch (strictQualifiedName)
				{
					case "http://purl.oclc.org/ooxml/officeDocument/relationships/id" :
					{
						idValue = att.Value;
						break;
					}

					case progId_Attribute :
					{
						progIdValue = att.Value;
						break;
					}

				}
			}
		}

		/// <summary>
		/// Both attributes are written on every call, even though the parameters default to null.
		/// </summary>
		public static void WriteOleLinkElement(XmlPartManagerBase partManager, string idValue = null, string progIdValue = null)
		{
			partManager.XmlWriteManager.WriteStartElement(oleLink, null);
			string attValue = idValue;
			partManager.XmlWriteManager.WriteAttribute("http://purl.oclc.org/ooxml/officeDocument/relationships/id", attValue);
			attValue = progIdValue;
			partManager.XmlWriteManager.WriteAttribute(progId_Attribute, attValue);
		}

		/// <summary>
		/// Delegates to the shared boolean-property reader, passing the outline element name so the
		/// helper knows which element it handles.
		/// </summary>
		public static void ReadOutlineElement(XmlPartManagerBase partManager, out bool valValue)
		{
			ReadCT_BooleanPropertyElement(partManager, outline, out valValue);
		}

		/// <summary>
		/// The parameter default is true; the shared helper receives the value and the element name
		/// and does the writing.
		/// </summary>
		public static void WriteOutlineElement(XmlPartManagerBase partManager, bool valValue = true)
		{
			WriteCT_BooleanPropertyElement(partManager, outline, valValue);
		}

		/// <summary>
		/// Seeds applyStyles as false and the other three flags as true; these are the same
		/// defaults the writer skips, so omitted attributes read back unchanged.
		/// </summary>
		public static void ReadOutlinePrElement(XmlPartManagerBase partManager, out bool applyStylesValue, out bool summaryBelowValue, out bool summaryRightValue, out bool showOutlineSymbolsValue)
		{
			applyStylesValue = false;
			summaryBelowValue = true;
			summaryRightValue = true;
			showOutlineSymbolsValue = true;
			foreach (Infragistics.Documents.OfficeOpenXml.Core.AttributeValue att in partManager.XmlReadManager.CurrentElementAttributes)
			{
				Infragistics.Documents.OfficeOpenXml.Core.QualifiedNameInfo qn = att.AttributeName;
				string strictQualifiedName = qn.GetStrictQualifiedName(partManager.DocumentManager);
				switch (strictQualifiedName)
				{
					case applyStyles_Attribute :
					{
						applyStylesValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ParseBool(att.Value);
						break;
					}

					case summaryBelow_Attribute :
					{
						summaryBelowValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ParseBool(att.Value);
						break;
					}

					case summaryRight_Attribute :
					{
						summaryRightValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ParseBool(att.Value);
						break;
					}

					case showOutlineSymbols_Attribute :
					{
						showOutlineSymbolsValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ParseBool(att.Value);
						break;
					}

				}
			}
		}

		/// <summary>
		/// Only non-default flags are written. For example, summaryBelowValue = false writes
		/// summaryBelow with the ST_OnOff text for false, while true writes nothing and the reader
		/// restores true.
		/// </summary>
		public static void WriteOutlinePrElement(XmlPartManagerBase partManager, bool applyStylesValue = false, bool summaryBelowValue = true, bool summaryRightValue = true, bool showOutlineSymbolsValue = true)
		{
			partManager.XmlWriteManager.WriteStartElement(outlinePr, null);
			string attValue;
			if (applyStylesValue)
			{
				attValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ToString(applyStylesValue);
				partManager.XmlWriteManager.WriteAttribute(applyStyles_Attribute, attValue);
			}
			if (!summaryBelowValue)
			{
				attValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ToString(summaryBelowValue);
				partManager.XmlWriteManager.WriteAttribute(summaryBelow_Attribute, attValue);
			}
			if (!summaryRightValue)
			{
				attValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ToString(summaryRightValue);
				partManager.XmlWriteManager.WriteAttribute(summaryRight_Attribute, attValue);
			}
			if (!showOutlineSymbolsValue)
			{
				attValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ToString(showOutlineSymbolsValue);
				partManager.XmlWriteManager.WriteAttribute(showOutlineSymbols_Attribute, attValue);
			}
		}

		/// <summary>
		/// Each margin defaults to 0 when its attribute is absent. Parsing uses the invariant
		/// culture, so a value such as "0.75" reads the same on any machine, and non-numeric text
		/// throws FormatException.
		/// </summary>
		public static void ReadPageMarginsElement(XmlPartManagerBase partManager, out double leftValue, out double rightValue, out double topValue, out double bottomValue, out double headerValue, out double footerValue)
		{
			leftValue = 0;
			rightValue = 0;
			topValue = 0;
			bottomValue = 0;
			headerValue = 0;
			footerValue = 0;
			foreach (Infragistics.Documents.OfficeOpenXml.Core.AttributeValue att in partManager.XmlReadManager.CurrentElementAttributes)
			{
				Infragistics.Documents.OfficeOpenXml.Core.QualifiedNameInfo qn = att.AttributeName;
				string strictQualifiedName = qn.GetStrictQualifiedName(partManager.DocumentManager);
				switch (strictQualifiedName)
				{
					case left_Attribute :
					{
						leftValue = double.Parse(att.Value, CultureInfo.InvariantCulture);
						break;
					}

					case right_Attribute :
					{
						rightValue = double.Parse(att.Value, CultureInfo.InvariantCulture);
						break;
					}

					case top_Attribute :
					{
						topValue = double.Parse(att.Value, CultureInfo.InvariantCulture);
						break;
					}

					case bottom_Attribute :
					{
						bottomValue = double.Parse(att.Value, CultureInfo.InvariantCulture);
						break;
					}

					case header_Attribute :
					{
						headerValue = double.Parse(att.Value, CultureInfo.InvariantCulture);
						break;
					}

					case footer_Attribute :
					{
						footerValue = double.Parse(att.Value, CultureInfo.InvariantCulture);
						break;
					}

				}
			}
		}

		/// <summary>
		/// All six margins are always written, with no default skipping. The "R" round-trip format
		/// makes double.Parse in the reader recover exactly the same double, for example 0.7 is
		/// written as "0.7".
		/// </summary>
		public static void WritePageMarginsElement(XmlPartManagerBase partManager, double leftValue, double rightValue, double topValue, double bottomValue, double headerValue, double footerValue)
		{
			partManager.XmlWriteManager.WriteStartElement(pageMargins, null);
			string attValue = leftValue.ToString("R", CultureInfo.InvariantCulture);
			partManager.XmlWriteManager.WriteAttribute(left_Attribute, attValue);
			attValue = rightValue.ToString("R", CultureInfo.InvariantCulture);
			partManager.XmlWriteManager.WriteAttribute(right_Attribute, attValue);
			attValue = topValue.ToString("R", CultureInfo.InvariantCulture);
			partManager.XmlWriteManager.WriteAttribute(top_Attribute, attValue);
			attValue = bottomValue.ToString("R", CultureInfo.InvariantCulture);
			partManager.XmlWriteManager.WriteAttribute(bottom_Attribute, attValue);
			attValue = headerValue.ToString("R", CultureInfo.InvariantCulture);
			partManager.XmlWriteManager.WriteAttribute(header_Attribute, attValue);
			attValue = footerValue.ToString("R", CultureInfo.InvariantCulture);
			partManager.XmlWriteManager.WriteAttribute(footer_Attribute, attValue);
		}

		/// <summary>
		/// Every out value is seeded with the same default that the writer's matching parameter
		/// uses, so any attribute the writer omitted reads back as that default. paperHeight and
		/// paperWidth are kept as unparsed text.
		/// </summary>
		public static void ReadPageSetupElement(XmlPartManagerBase partManager, out uint paperSizeValue, out string paperHeightValue, out string paperWidthValue, out uint scaleValue, out uint firstPageNumberValue, out uint fitToWidthValue, out uint fitToHeightValue, out ST_PageOrder pageOrderValue, out ST_Orientation orientationValue, out bool usePrinterDefaultsValue, out bool blackAndWhiteValue, out bool draftValue, out ST_CellComments cellCommentsValue, out bool useFirstPageNumberValue, out ST_PrintError errorsValue, out uint horizontalDpiValue, out uint verticalDpiValue, out uint copiesValue, out string idValue)
		{
			paperSizeValue = 1;
			paperHeightValue = null;
			paperWidthValue = null;
			// scaleValue and both DPI values start from the same named constants that the writer
			// compares against before emitting them.
			scaleValue = defaultScaleValue;
			firstPageNumberValue = 1;
			fitToWidthValue = 1;
			fitToHeightValue = 1;
			pageOrderValue = ST_PageOrder.downThenOver;
			orientationValue = ST_Orientation._default;
			usePrinterDefaultsValue = true;
			blackAndWhiteValue = false;
			draftValue = false;
			cellCommentsValue = ST_CellComments.none;
			useFirstPageNumberValue = false;
			errorsValue = ST_PrintError.displayed;
			horizontalDpiValue = defaultTabRatioValue;
			verticalDpiValue = defaultTabRatioValue;
			copiesValue = 1;
			idValue = null;
			foreach (Infragistics.Documents.OfficeOpenXml.Core.AttributeValue att in partManager.XmlReadManager.CurrentElementAttributes)
			{
				Infragistics.Documents.OfficeOpenXml.Core.QualifiedNameInfo qn = att.AttributeName;
				string strictQualifiedName = qn.GetStrictQualifiedName(partManager.DocumentManager);
				switch (strictQualifiedName)
				{
					case paperSize_Attribute :
					{
						// Numeric page setup values use invariant-culture uint.Parse, so a
						// negative or non-numeric value throws instead of falling back to the
						// default.
						paperSizeValue = uint.Parse(att.Value, CultureInfo.InvariantCulture);
						break;
					}

					case paperHeight_Attribute :
					{
						paperHeightValue = att.Value;
						break;
					}

					case paperWidth_Attribute :
					{
						paperWidthValue = att.Value;
						break;
					}

					case scale_Attribute :
					{
						scaleValue = uint.Parse(att.Value, CultureInfo.InvariantCulture);
						break;
					}

					case firstPageNumber_Attribute :
					{
						firstPageNumberValue = uint.Parse(att.Value, CultureInfo.InvariantCulture);
						break;
					}

					case fitToWidth_Attribute :
					{
						fitToWidthValue = uint.Parse(att.Value, CultureInfo.InvariantCulture);
						break;
					}

					case fitToHeight_Attribute :
					{
						fitToHeightValue = uint.Parse(att.Value, CultureInfo.InvariantCulture);
						break;
					}

					case pageOrder_Attribute :
					{
						// The enum parse receives the value currently held in the out variable,
						// which at this point is the seeded default or a value set by an earlier
						// duplicate attribute.
						pageOrderValue = XmlNamespaceDefinitionBase.ParseAttributeEnumValue(att.Value, pageOrderValue);
						break;
					}

					case orientation_Attribute :
					{
						orientationValue = XmlNamespaceDefinitionBase.ParseAttributeEnumValue(att.Value, orientationValue);
						break;
					}

					case usePrinterDefaults_Attribute :
					{
						usePrinterDefaultsValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ParseBool(att.Value);
						break;
					}

					case blackAndWhite_Attribute :
					{
						blackAndWhiteValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ParseBool(att.Value);
						break;
					}

					case draft_Attribute :
					{
						draftValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ParseBool(att.Value);
						break;
					}

					case cellComments_Attribute :
					{
						cellCommentsValue = XmlNamespaceDefinitionBase.ParseAttributeEnumValue(att.Value, cellCommentsValue);
						break;
					}

					case useFirstPageNumber_Attribute :
					{
						useFirstPageNumberValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ParseBool(att.Value);
						break;
					}

					case errors_Attribute :
					{
						errorsValue = XmlNamespaceDefinitionBase.ParseAttributeEnumValue(att.Value, errorsValue);
						break;
					}

					case horizontalDpi_Attribute :
					{
						horizontalDpiValue = uint.Parse(att.Value, CultureInfo.InvariantCulture);
						break;
					}

					case verticalDpi_Attribute :
					{
						verticalDpiValue = uint.Parse(att.Value, CultureInfo.InvariantCulture);
						break;
					}

					case copies_Attribute :
					{
						copiesValue = uint.Parse(att.Value, CultureInfo.InvariantCulture);
						break;
					}

					// The relationship id is matched by its full strict name, the same string used
					// by the other relationship-id readers.
					case "http://purl.oclc.org/ooxml/officeDocument/relationships/id" :
					{
						idValue = att.Value;
						break;
					}

				}
			}
		}

		/// <summary>
		/// Writes the pageSetup start tag and then only the attributes whose values differ from the
		/// parameter defaults, leaving the element open. A call with every default produces a bare
		/// start tag.
		/// </summary>
		public static void WritePageSetupElement(XmlPartManagerBase partManager, uint paperSizeValue = 1, string paperHeightValue = null, string paperWidthValue = null, uint scaleValue = defaultScaleValue, uint firstPageNumberValue = 1, uint fitToWidthValue = 1, uint fitToHeightValue = 1, ST_PageOrder pageOrderValue = ST_PageOrder.downThenOver, ST_Orientation orientationValue = ST_Orientation._default, bool usePrinterDefaultsValue = true, bool blackAndWhiteValue = false, bool draftValue = false, ST_CellComments cellCommentsValue = ST_CellComments.none, bool useFirstPageNumberValue = false, ST_PrintError errorsValue = ST_PrintError.displayed, uint horizontalDpiValue = defaultTabRatioValue, uint verticalDpiValue = defaultTabRatioValue, uint copiesValue = 1, string idValue = null)
		{
			partManager.XmlWriteManager.WriteStartElement(pageSetup, null);
			string attValue;
			// For example, paperSizeValue = 9 writes paperSize="9", while 1 writes nothing and
			// reads back as 1.
			if (paperSizeValue != 1)
			{
				attValue = paperSizeValue.ToString(CultureInfo.InvariantCulture);
				partManager.XmlWriteManager.WriteAttribute(paperSize_Attribute, attValue);
			}
			// The paper dimension strings are passed through unchanged and are emitted only when
			// non-null, matching the reader's null default.
			if (paperHeightValue != null)
			{
				attValue = paperHeightValue;
				partManager.XmlWriteManager.WriteAttribute(paperHeight_Attribute, attValue);
			}
			if (paperWidthValue != null)
			{
				attValue = paperWidthValue;
				partManager.XmlWriteManager.WriteAttribute(paperWidth_Attribute, attValue);
			}
			if (scaleValue != defaultScaleValue)
			{
				attValue = scaleValue.ToString(CultureInfo.InvariantCulture);
				partManager.XmlWriteManager.WriteAttribute(scale_Attribute, attValue);
			}
			if (firstPageNumberValue != 1)
			{
				attValue = firstPageNumberValue.ToString(CultureInfo.InvariantCulture);
				partManager.XmlWriteManager.WriteAttribute(firstPageNumber_Attribute, attValue);
			}
			if (fitToWidthValue != 1)
			{
				attValue = fitToWidthValue.ToString(CultureInfo.InvariantCulture);
				partManager.XmlWriteManager.WriteAttribute(fitToWidth_Attribute, attValue);
			}
			if (fitToHeightValue != 1)
			{
				attValue = fitToHeightValue.ToString(CultureInfo.InvariantCulture);
				partManager.XmlWriteManager.WriteAttribute(fitToHeight_Attribute, attValue);
			}
			// Enum attributes are written only when their underlying value is non-zero; a
			// zero-valued member is never emitted, so reading falls back to the value the reader
			// seeds.
			if (pageOrderValue != 0)
			{
				attValue = XmlNamespaceDefinitionBase.GetEnumAttributeString(pageOrderValue);
				partManager.XmlWriteManager.WriteAttribute(pageOrder_Attribute, attValue);
			}
			if (orientationValue != 0)
			{
				attValue = XmlNamespaceDefinitionBase.GetEnumAttributeString(orientationValue);
				partManager.XmlWriteManager.WriteAttribute(orientation_Attribute, attValue);
			}
			// usePrinterDefaults defaults to true, so it is written only when false; the other
			// three flags below default to false and are written only when true.
			if (!usePrinterDefaultsValue)
			{
				attValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ToString(usePrinterDefaultsValue);
				partManager.XmlWriteManager.WriteAttribute(usePrinterDefaults_Attribute, attValue);
			}
			if (blackAndWhiteValue)
			{
				attValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ToString(blackAndWhiteValue);
				partManager.XmlWriteManager.WriteAttribute(blackAndWhite_Attribute, attValue);
			}
			if (draftValue)
			{
				attValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ToString(draftValue);
				partManager.XmlWriteManager.WriteAttribute(draft_Attribute, attValue);
			}
			if (cellCommentsValue != 0)
			{
				attValue = XmlNamespaceDefinitionBase.GetEnumAttributeString(cellCommentsValue);
				partManager.XmlWriteManager.WriteAttribute(cellComments_Attribute, attValue);
			}
			if (useFirstPageNumberValue)
			{
				attValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ToString(useFirstPageNumberValue);
				partManager.XmlWriteManager.WriteAttribute(useFirstPageNumber_Attribute, attValue);
			}
			if (errorsValue != 0)
			{
				attValue = XmlNamespaceDefinitionBase.GetEnumAttributeString(errorsValue);
				partManager.XmlWriteManager.WriteAttribute(errors_Attribute, attValue);
			}
			// Both DPI values are compared against defaultTabRatioValue, the same constant the
			// reader seeds them with.
			if (horizontalDpiValue != defaultTabRatioValue)
			{
				attValue = horizontalDpiValue.ToString(CultureInfo.InvariantCulture);
				partManager.XmlWriteManager.WriteAttribute(horizontalDpi_Attribute, attValue);
			}
			if (verticalDpiValue != defaultTabRatioValue)
			{
				attValue = verticalDpiValue.ToString(CultureInfo.InvariantCulture);
				partManager.XmlWriteManager.WriteAttribute(verticalDpi_Attribute, attValue);
			}
			// copies defaults to 1, so only a count other than 1 is written, for example 2 writes
			// copies="2".
			if (copiesValue != 1)
			{
				attValue = copiesValue.ToString(CultureInfo.InvariantCulture);
				partManager.XmlWriteManager.WriteAttribute(copies_Attribute, attValue);
			}
			// Unlike the oleLink writer, the relationship id is written here only when it is
			// non-null, and the reader then yields null.
			if (idValue != null)
			{
				attValue = idValue;
				partManager.XmlWriteManager.WriteAttribute("http://purl.oclc.org/ooxml/officeDocument/relationships/id", attValue);
			}
		}
	}
}
