/*
 * Reads and writes SpreadsheetML elements from dxfs through fill as static helpers, each pair
 * mapping one element's attributes to typed values and back. Read methods first give every out
 * value a default, then walk the current element's attributes, matching each by strict qualified
 * name, so unknown attributes are ignored and a repeated attribute's last value wins. Write
 * methods open the element, emit attributes in a fixed order and leave it open for the caller to
 * add children and close. Several elements delegate to shared helpers, and many optional
 * attributes are omitted at their default so a reader restores it.
 */
#pragma warning disable 1591

namespace Infragistics.Documents.OfficeOpenXml.Excel.NamespaceDefinitions
{
    internal sealed partial class SpreadsheetMLMain : Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions.XmlNamespaceDefinitionBase
    {
		#region Written XML Methods

		#region dxfs Element
		/// <summary>
		/// Opens dxfs and records the count only when one is given; a null count writes no
		/// attribute. The element stays open so the caller can write its child entries and then
		/// close it.
		/// </summary>
		public static void WriteDxfsElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, uint? countValue = null)
		{
			// Write the start of the element.
			partManager.XmlWriteManager.WriteStartElement(dxfs);

			string strValue;
			// Write the count attribute.
			if (countValue != null)
			{
				// Invariant formatting keeps the count as plain digits, so 12 becomes "12"
				// whatever the current thread culture is.
				strValue = countValue.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
				partManager.XmlWriteManager.WriteAttribute(count_Attribute, strValue);
			}
		}
		#endregion // dxfs Element

		#region dynamicFilter Element
		/// <summary>
		/// Reads the numeric form of dynamicFilter, where val and maxVal are doubles. Missing
		/// attributes leave type as _null and both values null, so a caller can tell an absent
		/// bound from a zero one. Text that is not a valid invariant-culture number makes
		/// double.Parse throw a FormatException, which ends the read.
		/// </summary>
		public static void ReadDynamicFilterElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, out ST_DynamicFilterType typeValue, out double? valValue, out double? maxValValue)
		{
			// Initialize the output values.
			typeValue = ST_DynamicFilterType._null;
			valValue = null;
			maxValValue = null;

			// Iterate through the element's attributes in the document.
			foreach (var attr in partManager.XmlReadManager.CurrentElementAttributes)
			{
				var attrName = attr.AttributeName;
				switch (attrName.GetStrictQualifiedName(partManager.DocumentManager))
				{
					case type_Attribute:
						typeValue = ParseAttributeEnumValue<ST_DynamicFilterType>(attr.Value, typeValue);
						break;
					case val_Attribute:
						valValue = double.Parse(attr.Value, System.Globalization.CultureInfo.InvariantCulture);
						break;
					case maxVal_Attribute:
						maxValValue = double.Parse(attr.Value, System.Globalization.CultureInfo.InvariantCulture);
						break;
				}
			}
		}

		/// <summary>
		/// Writes the numeric form of dynamicFilter. The type attribute is always written, while
		/// val and maxVal appear only when they hold a value, which matches the null defaults the
		/// reader above returns for missing attributes.
		/// </summary>
		public static void WriteDynamicFilterElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, ST_DynamicFilterType typeValue, double? valValue = null, double? maxValValue = null)
		{
			// Write the start of the element.
			partManager.XmlWriteManager.WriteStartElement(dynamicFilter);

			string strValue;
			// Write the type attribute.
			strValue = GetEnumAttributeString(typeValue);
			partManager.XmlWriteManager.WriteAttribute(type_Attribute, strValue);


			// Write the val attribute.
			if (valValue != null)
			{
				// Convert the attribute value to a culture-invariant string.
				strValue = valValue.Value.ToString("R", System.Globalization.CultureInfo.InvariantCulture);
				// The "R" round-trip format keeps enough digits for double.Parse in the reader to
				// recover the same double, so 0.1 is written as "0.1" and a value like 1/3 keeps
				// every significant digit.
				partManager.XmlWriteManager.WriteAttribute(val_Attribute, strValue);
			}

			// Write the maxVal attribute.
			if (maxValValue != null)
			{
				// Convert the attribute value to a culture-invariant string.
				strValue = maxValValue.Value.ToString("R", System.Globalization.CultureInfo.InvariantCulture);
				partManager.XmlWriteManager.WriteAttribute(maxVal_Attribute, strValue);
			}
		}
		#endregion // dynamicFilter Element

		#region dynamicFilter Element
		/// <summary>
		/// Reads the date form of dynamicFilter, which shares type and val with the numeric
		/// overload but takes valIso and maxValIso as dates in place of maxVal. The overloads
		/// differ only in their out parameter types, so the caller picks the attribute set it
		/// expects; a maxVal attribute is ignored here.
		/// </summary>
		public static void ReadDynamicFilterElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, out ST_DynamicFilterType typeValue, out double? valValue, out System.DateTime? valIsoValue, out System.DateTime? maxValIsoValue)
		{
			// Initialize the output values.
			typeValue = ST_DynamicFilterType._null;
			valValue = null;
			valIsoValue = null;
			maxValIsoValue = null;

			// Iterate through the element's attributes in the document.
			foreach (var attr in partManager.XmlReadManager.CurrentElementAttributes)
			{
				var attrName = attr.AttributeName;
				switch (attrName.GetStrictQualifiedName(partManager.DocumentManager))
				{
					case type_Attribute:
						typeValue = ParseAttributeEnumValue<ST_DynamicFilterType>(attr.Value, typeValue);
						break;
					case val_Attribute:
						valValue = double.Parse(attr.Value, System.Globalization.CultureInfo.InvariantCulture);
						break;
					case valIso_Attribute:
						// DateTime.Parse with the invariant culture accepts the sortable text that
						// the writer below produces; malformed text throws a FormatException.
						valIsoValue = System.DateTime.Parse(attr.Value, System.Globalization.CultureInfo.InvariantCulture);
						break;
					case maxValIso_Attribute:
						maxValIsoValue = System.DateTime.Parse(attr.Value, System.Globalization.CultureInfo.InvariantCulture);
						break;
				}
			}
		}

		/// <summary>
		/// Writes the date form of dynamicFilter. The type attribute is always emitted, and val,
		/// valIso and maxValIso each only when they hold a value.
		/// </summary>
		public static void WriteDynamicFilterElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, ST_DynamicFilterType typeValue, double? valValue = null, System.DateTime? valIsoValue = null, System.DateTime? maxValIsoValue = null)
		{
			// Write the start of the element.
			partManager.XmlWriteManager.WriteStartElement(dynamicFilter);

			string strValue;
			// Write the type attribute.
			strValue = GetEnumAttributeString(typeValue);
			partManager.XmlWriteManager.WriteAttribute(type_Attribute, strValue);


			// Write the val attribute.
			if (valValue != null)
			{
				// Convert the attribute value to a culture-invariant string.
				strValue = valValue.Value.ToString("R", System.Globalization.CultureInfo.InvariantCulture);
				partManager.XmlWriteManager.WriteAttribute(val_Attribute, strValue);
			}

			// Write the valIso attribute.
			if (valIsoValue != null)
			{
				// Convert the attribute value to a culture-invariant string.
				strValue = valIsoValue.Value.ToString("s", System.Globalization.CultureInfo.InvariantCulture);
				// The "s" format writes year-month-day, a "T", then hours, minutes and seconds, so
				// fractional seconds and the DateTime kind are dropped and a value read back can
				// differ from the original in those parts.
				partManager.XmlWriteManager.WriteAttribute(valIso_Attribute, strValue);
			}

			// Write the maxValIso attribute.
			if (maxValIsoValue != null)
			{
				// Convert the attribute value to a culture-invariant string.
				strValue = maxValIsoValue.Value.ToString("s", System.Globalization.CultureInfo.InvariantCulture);
				partManager.XmlWriteManager.WriteAttribute(maxValIso_Attribute, strValue);
			}
		}
		#endregion // dynamicFilter Element

		#region end Element
		public static void ReadEndElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, out ST_BorderStyle styleValue)
		{
			// Delegates to the shared CT_BorderPr reader with the end element name, so end is
			// parsed by the same logic as any element sharing that type.
			ReadCT_BorderPrElement(partManager, end, out styleValue);
		}

		public static void WriteEndElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, ST_BorderStyle styleValue = ST_BorderStyle.none)
		{
			// When no style is passed, none is handed to the shared writer.
			WriteCT_BorderPrElement(partManager, end, styleValue);
		}
		#endregion // end Element

		#region evenFooter Element
		public static void ReadEvenFooterElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, out string value)
		{
			// Reads evenFooter as a text element through the shared string helper; the writer
			// below passes the same PreserveSpaceMode.None, so both directions treat whitespace
			// alike.
			ReadXmlStringElement(partManager, evenFooter, out value, PreserveSpaceMode.None);
		}

		public static void WriteEvenFooterElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, string value)
		{
			WriteXmlStringElement(partManager, evenFooter, null, value, null, PreserveSpaceMode.None);
		}
		#endregion // evenFooter Element

		#region evenHeader Element
		public static void ReadEvenHeaderElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, out string value)
		{
			// Same shared string helper and space mode as evenFooter, applied to the evenHeader
			// element.
			ReadXmlStringElement(partManager, evenHeader, out value, PreserveSpaceMode.None);
		}

		public static void WriteEvenHeaderElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, string value)
		{
			WriteXmlStringElement(partManager, evenHeader, null, value, null, PreserveSpaceMode.None);
		}
		#endregion // evenHeader Element

		#region ext Element
		/// <summary>
		/// Reads only the uri attribute of ext; the x14 namespace declaration that the writer may
		/// add is not returned, and uriValue stays null when uri is absent.
		/// </summary>
		public static void ReadExtElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, out string uriValue)
		{
			// Initialize the output values.
			uriValue = null;

			// Iterate through the element's attributes in the document.
			foreach (var attr in partManager.XmlReadManager.CurrentElementAttributes)
			{
				var attrName = attr.AttributeName;
				switch (attrName.GetStrictQualifiedName(partManager.DocumentManager))
				{
					case uri_Attribute:
						uriValue = attr.Value;
						break;
				}
			}
		}

		/// <summary>
		/// Writes ext with its uri and, only when x14Value is neither null nor empty, declares that
		/// value for the x14 prefix on this element.
		/// </summary>
		public static void WriteExtElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, string uriValue, string x14Value = null)
		{
			// Write the start of the element.
			partManager.XmlWriteManager.WriteStartElement(ext);

			string strValue;
			// Write the uri attribute.
			strValue = uriValue;
			partManager.XmlWriteManager.WriteAttribute(uri_Attribute, strValue);

			// The x14 attribute is written as a namespace declaration.
			if (!string.IsNullOrEmpty(x14Value))
			{
				// Write the x14 attribute.
				strValue = x14Value;
				// Skipping an empty value matters, since XML 1.0 namespaces do not allow a
				// prefixed declaration to bind an empty namespace name.
				partManager.XmlWriteManager.WriteAttribute("xmlns", x14_Attribute, null, strValue);

			}
		}
		#endregion // ext Element

		#region extend Element
		public static void ReadExtendElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, out bool valValue)
		{
			// Delegates to the shared boolean-property reader, which fills valValue from the
			// extend element.
			ReadCT_BooleanPropertyElement(partManager, extend, out valValue);
		}

		public static void WriteExtendElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, bool valValue = true)
		{
			// A call without a value passes true to the shared boolean-property writer.
			WriteCT_BooleanPropertyElement(partManager, extend, valValue);
		}
		#endregion // extend Element

		#region externalBook Element
		/// <summary>
		/// Reads the id of externalBook, matched by its full namespace-qualified name instead of a
		/// local name constant, so an id attribute in any other namespace is ignored. idValue stays
		/// null when the attribute is absent.
		/// </summary>
		public static void ReadExternalBookElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, out string idValue)
		{
			// Initialize the output values.
			idValue = null;

			// Iterate through the element's attributes in the document.
			foreach (var attr in partManager.XmlReadManager.CurrentElementAttributes)
			{
				var attrName = attr.AttributeName;
				switch (attrName.GetStrictQualifiedName(partManager.DocumentManager))
				{
					case "http://purl.oclc.org/ooxml/officeDocument/relationships/id":
						idValue = attr.Value;
						break;
				}
			}
		}

		public static void WriteExternalBookElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, string idValue)
		{
			// Write the start of the element.
			partManager.XmlWriteManager.WriteStartElement(externalBook);

			string strValue;
			// Write the id attribute.
			strValue = idValue;
			// The write uses the same qualified name the reader matches, so a written id is found
			// again on read.
			partManager.XmlWriteManager.WriteAttribute("http://purl.oclc.org/ooxml/officeDocument/relationships/id", strValue);
		}
		#endregion // externalBook Element

		#region externalLink Element
		/// <summary>
		/// Calls to this method are removed by the compiler unless DEBUG is defined, so it does
		/// nothing in other builds; in debug builds it walks the attributes without recording any
		/// of them and returns nothing.
		/// </summary>
		[System.Diagnostics.Conditional("DEBUG")]
		public static void ReadExternalLinkElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager)
		{
			// Iterate through the element's attributes in the document.
			foreach (var attr in partManager.XmlReadManager.CurrentElementAttributes)
			{
				var attrName = attr.AttributeName;
				switch (attrName.GetStrictQualifiedName(partManager.DocumentManager))
				{
				}
			}
		}

		/// <summary>
		/// Opens externalLink and writes the namespace declaration for Instance straight after the
		/// start tag, before any attribute or child, since declarations belong to the open element.
		/// </summary>
		public static void WriteExternalLinkElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager)
		{
			// Write the start of the element.
			partManager.XmlWriteManager.WriteStartElement(externalLink);
			// Write namespace declarations for this element.
			partManager.XmlWriteManager.WriteNamespaceDeclaration(Instance, false);
		}
		#endregion // externalLink Element

		#region externalReference Element
		/// <summary>
		/// Same id lookup as externalBook: the value is matched by full qualified name and stays
		/// null when missing.
		/// </summary>
		public static void ReadExternalReferenceElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, out string idValue)
		{
			// Initialize the output values.
			idValue = null;

			// Iterate through the element's attributes in the document.
			foreach (var attr in partManager.XmlReadManager.CurrentElementAttributes)
			{
				var attrName = attr.AttributeName;
				switch (attrName.GetStrictQualifiedName(partManager.DocumentManager))
				{
					case "http://purl.oclc.org/ooxml/officeDocument/relationships/id":
						idValue = attr.Value;
						break;
				}
			}
		}

		public static void WriteExternalReferenceElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, string idValue)
		{
			// Write the start of the element.
			partManager.XmlWriteManager.WriteStartElement(externalReference);

			string strValue;
			// Write the id attribute.
			strValue = idValue;
			// Uses the same qualified id name that ReadExternalReferenceElement matches, so the
			// value round-trips.
			partManager.XmlWriteManager.WriteAttribute("http://purl.oclc.org/ooxml/officeDocument/relationships/id", strValue);
		}
		#endregion // externalReference Element

		#region externalReferences Element
		/// <summary>
		/// Like the other DEBUG-only readers, every call disappears in builds without DEBUG, and
		/// the empty switch records nothing.
		/// </summary>
		[System.Diagnostics.Conditional("DEBUG")]
		public static void ReadExternalReferencesElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager)
		{
			// Iterate through the element's attributes in the document.
			foreach (var attr in partManager.XmlReadManager.CurrentElementAttributes)
			{
				var attrName = attr.AttributeName;
				switch (attrName.GetStrictQualifiedName(partManager.DocumentManager))
				{
				}
			}
		}

		/// <summary>
		/// Opens externalReferences with no attributes and leaves it open for the caller's child
		/// elements.
		/// </summary>
		public static void WriteExternalReferencesElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager)
		{
			// Write the start of the element.
			partManager.XmlWriteManager.WriteStartElement(externalReferences);
		}
		#endregion // externalReferences Element

		#region extLst Element
		/// <summary>
		/// DEBUG-only reader for extLst; it visits attributes without keeping any, and calls vanish
		/// in other builds.
		/// </summary>
		[System.Diagnostics.Conditional("DEBUG")]
		public static void ReadExtLstElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager)
		{
			// Iterate through the element's attributes in the document.
			foreach (var attr in partManager.XmlReadManager.CurrentElementAttributes)
			{
				var attrName = attr.AttributeName;
				switch (attrName.GetStrictQualifiedName(partManager.DocumentManager))
				{
				}
			}
		}

		/// <summary>
		/// Opens extLst with no attributes, leaving its children and closing to the caller.
		/// </summary>
		public static void WriteExtLstElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager)
		{
			// Write the start of the element.
			partManager.XmlWriteManager.WriteStartElement(extLst);
		}
		#endregion // extLst Element

		#region family Element
		/// <summary>
		/// Reads the integer val of family. A missing val leaves 0, which the caller cannot tell
		/// from an explicit zero; text that is not an invariant-culture integer, or is out of int
		/// range, makes int.Parse throw.
		/// </summary>
		public static void ReadFamilyElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, out int valValue)
		{
			// Initialize the output values.
			valValue = default(int);

			// Iterate through the element's attributes in the document.
			foreach (var attr in partManager.XmlReadManager.CurrentElementAttributes)
			{
				var attrName = attr.AttributeName;
				switch (attrName.GetStrictQualifiedName(partManager.DocumentManager))
				{
					case val_Attribute:
						valValue = int.Parse(attr.Value, System.Globalization.CultureInfo.InvariantCulture);
						break;
				}
			}
		}

		public static void WriteFamilyElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, int valValue)
		{
			// Write the start of the element.
			partManager.XmlWriteManager.WriteStartElement(family);

			string strValue;
			// Write the val attribute.
			// Convert the attribute value to a culture-invariant string.
			strValue = valValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
			// Unlike most optional attributes in this group, val is written even when it is zero.
			partManager.XmlWriteManager.WriteAttribute(val_Attribute, strValue);
		}
		#endregion // family Element

		#region f Element
		/// <summary>
		/// Reads the cell formula element. Flags default to false, t to normal, and ref, r1, r2 and
		/// si to null; the text content is fetched only after every attribute has been seen,
		/// because xml:space decides whether it is trimmed.
		/// </summary>
		public static void ReadFElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, out ST_CellFormulaType tValue, out bool acaValue, out string refValue, out bool dt2DValue, out bool dtrValue, out bool del1Value, out bool del2Value, out string r1Value, out string r2Value, out bool caValue, out uint? siValue, out bool bxValue, out string value)
		{
			// Initialize the output values.
			tValue = ST_CellFormulaType.normal;
			acaValue = false;
			refValue = null;
			dt2DValue = false;
			dtrValue = false;
			del1Value = false;
			del2Value = false;
			r1Value = null;
			r2Value = null;
			caValue = false;
			siValue = null;
			bxValue = false;
			// Only the exact value "preserve" sets this flag; any other xml:space value leaves
			// trimming on.
			bool isPreserved = false;

			// Iterate through the element's attributes in the document.
			foreach (var attr in partManager.XmlReadManager.CurrentElementAttributes)
			{
				var attrName = attr.AttributeName;
				switch (attrName.GetStrictQualifiedName(partManager.DocumentManager))
				{
					// The t attribute is matched by its literal local name rather than a named
					// constant.
					case "t":
						tValue = ParseAttributeEnumValue<ST_CellFormulaType>(attr.Value, tValue);
						break;
					case aca_Attribute:
						acaValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ParseBool(attr.Value);
						break;
					case ref_Attribute:
						refValue = attr.Value;
						break;
					case dt2D_Attribute:
						dt2DValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ParseBool(attr.Value);
						break;
					case dtr_Attribute:
						dtrValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ParseBool(attr.Value);
						break;
					case del1_Attribute:
						del1Value = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ParseBool(attr.Value);
						break;
					case del2_Attribute:
						del2Value = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ParseBool(attr.Value);
						break;
					case r1_Attribute:
						r1Value = attr.Value;
						break;
					case r2_Attribute:
						r2Value = attr.Value;
						break;
					case ca_Attribute:
						caValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ParseBool(attr.Value);
						break;
					case si_Attribute:
						// si is parsed as an unsigned int, so negative or non-numeric text makes
						// uint.Parse throw.
						siValue = uint.Parse(attr.Value, System.Globalization.CultureInfo.InvariantCulture);
						break;
					case bx_Attribute:
						bxValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ParseBool(attr.Value);
						break;
					// Matches xml:space by its namespace-qualified form, which is how the strict
					// name of an attribute in the XML namespace is compared here.
					case "http://www.w3.org/XML/1998/namespace/space":
						isPreserved = attr.Value == "preserve";
						break;
				}
			}
			// Read the text content of the element.
			value = partManager.XmlReadManager.CurrentElementValue;
			// Without preserve, surrounding whitespace is removed, so " SUM(A1) " reads as
			// "SUM(A1)"; with xml:space="preserve" the text is kept as written, and null content
			// stays null.
			if (null != value && !isPreserved) value = value.Trim();
		}

		/// <summary>
		/// Writes f with attributes in the reader's case order. t is emitted only when not normal
		/// and each flag only when true, so defaults round-trip by being left out. ref, r1 and r2
		/// are handed to the write manager even when null.
		/// </summary>
		public static void WriteFElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, string value, ST_CellFormulaType tValue = ST_CellFormulaType.normal, bool acaValue = false, string refValue = null, bool dt2DValue = false, bool dtrValue = false, bool del1Value = false, bool del2Value = false, string r1Value = null, string r2Value = null, bool caValue = false, uint? siValue = null, bool bxValue = false)
		{
			// Write the start of the element.
			partManager.XmlWriteManager.WriteStartElement(f);

			string strValue;
			// Write the t attribute.
			if (tValue != ST_CellFormulaType.normal)
			{
				strValue = GetEnumAttributeString(tValue);
				partManager.XmlWriteManager.WriteAttribute("t", strValue);
			}

			// Write the aca attribute.
			if (acaValue)
			{
				strValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ToString(acaValue);
				partManager.XmlWriteManager.WriteAttribute(aca_Attribute, strValue);
			}

			// Write the ref attribute.
			strValue = refValue;
			partManager.XmlWriteManager.WriteAttribute(ref_Attribute, strValue);


			// Write the dt2D attribute.
			if (dt2DValue)
			{
				strValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ToString(dt2DValue);
				partManager.XmlWriteManager.WriteAttribute(dt2D_Attribute, strValue);
			}

			// Write the dtr attribute.
			if (dtrValue)
			{
				strValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ToString(dtrValue);
				partManager.XmlWriteManager.WriteAttribute(dtr_Attribute, strValue);
			}

			// Write the del1 attribute.
			if (del1Value)
			{
				strValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ToString(del1Value);
				partManager.XmlWriteManager.WriteAttribute(del1_Attribute, strValue);
			}

			// Write the del2 attribute.
			if (del2Value)
			{
				strValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ToString(del2Value);
				partManager.XmlWriteManager.WriteAttribute(del2_Attribute, strValue);
			}

			// Write the r1 attribute.
			strValue = r1Value;
			partManager.XmlWriteManager.WriteAttribute(r1_Attribute, strValue);


			// Write the r2 attribute.
			strValue = r2Value;
			partManager.XmlWriteManager.WriteAttribute(r2_Attribute, strValue);

			// Write the ca attribute.
			if (caValue)
			{
				strValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ToString(caValue);
				partManager.XmlWriteManager.WriteAttribute(ca_Attribute, strValue);
			}

			// Write the si attribute.
			if (siValue != null)
			{
				// Convert the attribute value to a culture-invariant string.
				strValue = siValue.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
				partManager.XmlWriteManager.WriteAttribute(si_Attribute, strValue);
			}

			// Write the bx attribute.
			if (bxValue)
			{
				strValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ToString(bxValue);
				partManager.XmlWriteManager.WriteAttribute(bx_Attribute, strValue);
			}
			// Write the text content of the element.
			if (value != null)
			{
				// An empty string skips the whitespace check, so value[0] is never read on it, and
				// empty content is still written.
				if (value.Length > 0)
				{
					// Leading or trailing whitespace adds xml:space="preserve" so ReadFElement
					// does not trim it away; " A1" gets the attribute, while "A1 + B1" does not,
					// as inner spaces survive Trim anyway.
					if (char.IsWhiteSpace(value[0]) || char.IsWhiteSpace(value[value.Length - 1]))
						Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions.XmlNamespace.WriteSpacePreserveAttribute(partManager.XmlWriteManager);
				}
				// The text is written last because attributes, including the space-preserve one,
				// must come before any element content.
				partManager.XmlWriteManager.WriteValue(value);
			}
		}
		#endregion // f Element

		#region fgColor Element
		public static void ReadFgColorElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, out bool? autoValue, out uint? indexedValue, out Infragistics.Documents.OfficeOpenXml.Core.ST_UnsignedIntHex? rgbValue, out uint? themeValue, out double tintValue)
		{
			// Delegates to the shared CT_Color reader, which fills all five color outs from the
			// fgColor element.
			ReadCT_ColorElement(partManager, fgColor, out autoValue, out indexedValue, out rgbValue, out themeValue, out tintValue);
		}

		public static void WriteFgColorElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, bool? autoValue = null, uint? indexedValue = null, Infragistics.Documents.OfficeOpenXml.Core.ST_UnsignedIntHex? rgbValue = null, uint? themeValue = null, double tintValue = 0d)
		{
			// All parameters default to null and tint to 0, and they pass unchanged to the shared
			// CT_Color writer.
			WriteCT_ColorElement(partManager, fgColor, autoValue, indexedValue, rgbValue, themeValue, tintValue);
		}
		#endregion // fgColor Element

		#region fileSharing Element
		/// <summary>
		/// Reads the fileSharing form whose reservation password is a 16-bit value parsed by
		/// ST_UnsignedShortHex. Missing attributes give a null user name, false and 0.
		/// </summary>
		public static void ReadFileSharingElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, out string userNameValue, out bool readOnlyRecommendedValue, out ushort reservationPasswordValue)
		{
			// Initialize the output values.
			readOnlyRecommendedValue = false;
			userNameValue = null;
			reservationPasswordValue = default(ushort);

			// Iterate through the element's attributes in the document.
			foreach (var attr in partManager.XmlReadManager.CurrentElementAttributes)
			{
				var attrName = attr.AttributeName;
				switch (attrName.GetStrictQualifiedName(partManager.DocumentManager))
				{
					case readOnlyRecommended_Attribute:
						readOnlyRecommendedValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ParseBool(attr.Value);
						break;
					case userName_Attribute:
						userNameValue = attr.Value;
						break;
					case reservationPassword_Attribute:
						reservationPasswordValue = Infragistics.Documents.OfficeOpenXml.Core.ST_UnsignedShortHex.ParseUShort(attr.Value);
						break;
				}
			}
		}

		/// <summary>
		/// Writes the reservation-password form of fileSharing; readOnlyRecommended appears only
		/// when true, and userName is passed even when null.
		/// </summary>
		public static void WriteFileSharingElement(
			Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager,
			string userNameValue,
			bool readOnlyRecommendedValue = false,
			ushort reservationPasswordValue = default(ushort))
		{
			// Write the start of the element.
			partManager.XmlWriteManager.WriteStartElement(fileSharing);

			string strValue;
			// Write the readOnlyRecommended attribute.
			if (readOnlyRecommendedValue)
			{
				strValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ToString(readOnlyRecommendedValue);
				partManager.XmlWriteManager.WriteAttribute(readOnlyRecommended_Attribute, strValue);
			}


			// Write the userName attribute.
			strValue = userNameValue;
			partManager.XmlWriteManager.WriteAttribute(userName_Attribute, strValue);

			// Write the reservationPassword attribute.
			if (reservationPasswordValue != default(ushort))
			{
				// Formatting goes through ST_UnsignedShortHex, the same type whose ParseUShort the
				// reader uses, so the text round-trips.
				strValue = new Infragistics.Documents.OfficeOpenXml.Core.ST_UnsignedShortHex(reservationPasswordValue).ToString();
				partManager.XmlWriteManager.WriteAttribute(reservationPassword_Attribute, strValue);
			}
		}
		#endregion // fileSharing Element

		#region fileSharing Element
		/// <summary>
		/// Reads the hashed-password form of fileSharing. hashValue and saltValue are
		/// Base64-decoded into byte arrays, and text that is not valid Base64 makes
		/// Convert.FromBase64String throw; spinCount is read as an unsigned int.
		/// </summary>
		public static void ReadFileSharingElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, out string userNameValue, out bool readOnlyRecommendedValue, out string algorithmNameValue, out byte[] hashValueValue, out byte[] saltValueValue, out uint? spinCountValue)
		{
			// Initialize the output values.
			readOnlyRecommendedValue = false;
			userNameValue = null;
			algorithmNameValue = null;
			hashValueValue = null;
			saltValueValue = null;
			spinCountValue = null;

			// Iterate through the element's attributes in the document.
			foreach (var attr in partManager.XmlReadManager.CurrentElementAttributes)
			{
				var attrName = attr.AttributeName;
				switch (attrName.GetStrictQualifiedName(partManager.DocumentManager))
				{
					case readOnlyRecommended_Attribute:
						readOnlyRecommendedValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ParseBool(attr.Value);
						break;
					case userName_Attribute:
						userNameValue = attr.Value;
						break;
					case algorithmName_Attribute:
						algorithmNameValue = attr.Value;
						break;
					case hashValue_Attribute:
						hashValueValue = System.Convert.FromBase64String(attr.Value);
						break;
					case saltValue_Attribute:
						saltValueValue = System.Convert.FromBase64String(attr.Value);
						break;
					case spinCount_Attribute:
						spinCountValue = uint.Parse(attr.Value);
						break;
				}
			}
		}

		/// <summary>
		/// Writes the hashed form. readOnlyRecommended appears only when true, userName and
		/// algorithmName are passed even when null, hash and salt are Base64-encoded only when
		/// non-null, and spinCount is written only when set.
		/// </summary>
		public static void WriteFileSharingElement(
			Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager,
			string userNameValue,
			bool readOnlyRecommendedValue = false,
			string algorithmNameValue = null,
			byte[] hashValueValue = null,
			byte[] saltValueValue = null,
			uint? spinCountValue = null)
		{
			// Write the start of the element.
			partManager.XmlWriteManager.WriteStartElement(fileSharing);

			string strValue;
			// Write the readOnlyRecommended attribute.
			if (readOnlyRecommendedValue)
			{
				strValue = Infragistics.Documents.OfficeOpenXml.Core.ST_OnOff.ToString(readOnlyRecommendedValue);
				partManager.XmlWriteManager.WriteAttribute(readOnlyRecommended_Attribute, strValue);

			}


			// Write the userName attribute.
			strValue = userNameValue;
			partManager.XmlWriteManager.WriteAttribute(userName_Attribute, strValue);


			// Write the algorithmName attribute.
			strValue = algorithmNameValue;
			partManager.XmlWriteManager.WriteAttribute(algorithmName_Attribute, strValue);

			// Write the hashValue attribute.
			if (hashValueValue != null)
			{
				// Base64 maps each three bytes to four characters, so the bytes 1, 2, 3 become
				// "AQID", which the reader decodes back to the same array.
				strValue = System.Convert.ToBase64String(hashValueValue);
				partManager.XmlWriteManager.WriteAttribute(hashValue_Attribute, strValue);
			}

			// Write the saltValue attribute.
			if (saltValueValue != null)
			{
				strValue = System.Convert.ToBase64String(saltValueValue);
				partManager.XmlWriteManager.WriteAttribute(saltValue_Attribute, strValue);
			}

			// Write the spinCount attribute.
			if (spinCountValue != null)
			{
				// Convert the attribute value to a culture-invariant string.
				strValue = spinCountValue.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
				partManager.XmlWriteManager.WriteAttribute(spinCount_Attribute, strValue);
			}
		}
		#endregion // fileSharing Element

		#region fileVersion Element
		/// <summary>
		/// Reads fileVersion as plain strings with no parsing, so version-like values keep their
		/// exact text; each stays null when its attribute is missing.
		/// </summary>
		public static void ReadFileVersionElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, out string appNameValue, out string lastEditedValue, out string lowestEditedValue, out string rupBuildValue, out string codeNameValue)
		{
			// Initialize the output values.
			appNameValue = null;
			lastEditedValue = null;
			lowestEditedValue = null;
			rupBuildValue = null;
			codeNameValue = null;

			// Iterate through the element's attributes in the document.
			foreach (var attr in partManager.XmlReadManager.CurrentElementAttributes)
			{
				var attrName = attr.AttributeName;
				switch (attrName.GetStrictQualifiedName(partManager.DocumentManager))
				{
					case appName_Attribute:
						appNameValue = attr.Value;
						break;
					case lastEdited_Attribute:
						lastEditedValue = attr.Value;
						break;
					case lowestEdited_Attribute:
						lowestEditedValue = attr.Value;
						break;
					case rupBuild_Attribute:
						rupBuildValue = attr.Value;
						break;
					case codeName_Attribute:
						codeNameValue = attr.Value;
						break;
				}
			}
		}

		/// <summary>
		/// Every parameter is optional, and all five attributes are passed to the write manager in
		/// a fixed order, even when null.
		/// </summary>
		public static void WriteFileVersionElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, string appNameValue = null, string lastEditedValue = null, string lowestEditedValue = null, string rupBuildValue = null, string codeNameValue = null)
		{
			// Write the start of the element.
			partManager.XmlWriteManager.WriteStartElement(fileVersion);

			string strValue;
			// Write the appName attribute.
			strValue = appNameValue;
			partManager.XmlWriteManager.WriteAttribute(appName_Attribute, strValue);


			// Write the lastEdited attribute.
			strValue = lastEditedValue;
			partManager.XmlWriteManager.WriteAttribute(lastEdited_Attribute, strValue);


			// Write the lowestEdited attribute.
			strValue = lowestEditedValue;
			partManager.XmlWriteManager.WriteAttribute(lowestEdited_Attribute, strValue);


			// Write the rupBuild attribute.
			strValue = rupBuildValue;
			partManager.XmlWriteManager.WriteAttribute(rupBuild_Attribute, strValue);


			// Write the codeName attribute.
			strValue = codeNameValue;
			partManager.XmlWriteManager.WriteAttribute(codeName_Attribute, strValue);
		}
		#endregion // fileVersion Element

		#region fill Element
		/// <summary>
		/// DEBUG-only like the other attribute-less readers: no attribute is stored, and calls are
		/// removed in builds without DEBUG.
		/// </summary>
		[System.Diagnostics.Conditional("DEBUG")]
		public static void ReadFillElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager)
		{
			// Iterate through the element's attributes in the document.
			foreach (var attr in partManager.XmlReadManager.CurrentElementAttributes)
			{
				var attrName = attr.AttributeName;
				switch (attrName.GetStrictQualifiedName(partManager.DocumentManager))
				{
				}
			}
		}

		/// <summary>
		/// Opens fill with no attributes; its child content and the closing tag are left to the
		/// caller.
		/// </summary>
		public static void WriteFillElement(Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager)
		{
			// Write the start of the element.
			partManager.XmlWriteManager.WriteStartElement(fill);
		}
		#endregion // fill Element
		#endregion // Written XML Methods
	}
}
#pragma warning restore 1591
