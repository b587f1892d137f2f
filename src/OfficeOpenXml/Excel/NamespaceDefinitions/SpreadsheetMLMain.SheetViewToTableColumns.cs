/*
 * Reads and writes a run of SpreadsheetML elements, from sheetView through tableColumns, as static
 * helpers on one partial class. Each reader first sets its out values to defaults, then walks the
 * current element's attributes, turns each name into its strict qualified form through the
 * DocumentManager and parses only the names it knows. Each writer opens its element through
 * XmlWriteManager and writes attributes in a fixed order, leaving out most that equal their
 * defaults. Apart from the private sortCondition writer, none of these writers writes an end
 * element, so the caller closes the element after any children. The start, strike and tabColor
 * pairs hand their work to the shared CT_BorderPr, CT_BooleanProperty and CT_Color helpers.
 */
namespace Infragistics.Documents.OfficeOpenXml.Excel.NamespaceDefinitions
{
	using System.Diagnostics;
	using System.Globalization;
	using Infragistics.Documents.OfficeOpenXml.Core;
	using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;
	using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;
	internal sealed partial class SpreadsheetMLMain : XmlNamespaceDefinitionBase
	{
#region Element Methods

		/// <summary>
		/// Writes a boolean attribute only when it differs from its parameter default, so the test
		/// is inverted for true-defaulted flags. For example, showGridLinesValue = false writes
		/// showGridLines with ST_OnOff.ToString(false), while true writes nothing. colorId is
		/// skipped at 64 and zoomScale at defaultScaleValue. The other three zoom values are
		/// skipped at 0. workbookViewId is always written, and it comes last.
		/// </summary>
		public static void WriteSheetViewElement(XmlPartManagerBase partManager, uint workbookViewIdValue, bool windowProtectionValue = false, bool showFormulasValue = false, bool showGridLinesValue = true, bool showRowColHeadersValue = true, bool showZerosValue = true, bool rightToLeftValue = false, bool tabSelectedValue = false, bool showRulerValue = true, bool showOutlineSymbolsValue = true, bool defaultGridColorValue = true, bool showWhiteSpaceValue = true, ST_SheetViewType viewValue = ST_SheetViewType.normal, string topLeftCellValue = null, uint colorIdValue = 64, uint zoomScaleValue = defaultScaleValue, uint zoomScaleNormalValue = 0, uint zoomScaleSheetLayoutViewValue = 0, uint zoomScalePageLayoutViewValue = 0)
		{
			partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.sheetView, null);

			string attributeValue;
			if (windowProtectionValue)
			{
				attributeValue = ST_OnOff.ToString(windowProtectionValue); 
				partManager.XmlWriteManager.WriteAttribute(windowProtection_Attribute, attributeValue);
			}

			if (showFormulasValue)
			{
				attributeValue = ST_OnOff.ToString(showFormulasValue); 
				partManager.XmlWriteManager.WriteAttribute(showFormulas_Attribute, attributeValue);
			}

			// The flags from here through showWhiteSpace default to true, so an attribute is
			// needed only to record false.
			if (!showGridLinesValue)
			{
				attributeValue = ST_OnOff.ToString(showGridLinesValue); 
				partManager.XmlWriteManager.WriteAttribute(showGridLines_Attribute, attributeValue);
			}

			if (!showRowColHeadersValue)
			{
				attributeValue = ST_OnOff.ToString(showRowColHeadersValue); 
				partManager.XmlWriteManager.WriteAttribute(showRowColHeaders_Attribute, attributeValue);
			}

			if (!showZerosValue)
			{
				attributeValue = ST_OnOff.ToString(showZerosValue); 
				partManager.XmlWriteManager.WriteAttribute(showZeros_Attribute, attributeValue);
			}

			if (rightToLeftValue)
			{
				attributeValue = ST_OnOff.ToString(rightToLeftValue); 
				partManager.XmlWriteManager.WriteAttribute(rightToLeft_Attribute, attributeValue);
			}

			if (tabSelectedValue)
			{
				attributeValue = ST_OnOff.ToString(tabSelectedValue); 
				partManager.XmlWriteManager.WriteAttribute(tabSelected_Attribute, attributeValue);
			}

			if (!showRulerValue)
			{
				attributeValue = ST_OnOff.ToString(showRulerValue); 
				partManager.XmlWriteManager.WriteAttribute(showRuler_Attribute, attributeValue);
			}

			if (!showOutlineSymbolsValue)
			{
				attributeValue = ST_OnOff.ToString(showOutlineSymbolsValue); 
				partManager.XmlWriteManager.WriteAttribute(showOutlineSymbols_Attribute, attributeValue);
			}

			if (!defaultGridColorValue)
			{
				attributeValue = ST_OnOff.ToString(defaultGridColorValue); 
				partManager.XmlWriteManager.WriteAttribute(defaultGridColor_Attribute, attributeValue);
			}

			if (!showWhiteSpaceValue)
			{
				attributeValue = ST_OnOff.ToString(showWhiteSpaceValue); 
				partManager.XmlWriteManager.WriteAttribute(showWhiteSpace_Attribute, attributeValue);
			}

			// normal is both the parameter default and the omitted case, so only the other view
			// types produce a view attribute.
			if (viewValue != ST_SheetViewType.normal)
			{
				attributeValue = XmlNamespaceDefinitionBase.GetEnumAttributeString<ST_SheetViewType>(viewValue); 
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.view_Attribute, attributeValue);
			}

			// topLeftCell has no default test and is passed straight through, even when it is
			// null; what a null value produces is left to WriteAttribute.
			attributeValue = topLeftCellValue;
			partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.topLeftCell_Attribute, attributeValue);

			// 64 is the same literal as the parameter default, so a caller that leaves
			// colorIdValue alone writes no colorId attribute.
			if (colorIdValue != 64)
			{
				attributeValue = colorIdValue.ToString(CultureInfo.InvariantCulture); 
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.colorId_Attribute, attributeValue);
			}

			if (zoomScaleValue != SpreadsheetMLMain.defaultScaleValue)
			{
				attributeValue = zoomScaleValue.ToString(CultureInfo.InvariantCulture); 
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.zoomScale_Attribute, attributeValue);
			}

			// A zero here is treated as "not set" and omitted, so an explicit zoom of 0 cannot be
			// written for these three scales.
			if (zoomScaleNormalValue != 0)
			{
				attributeValue = zoomScaleNormalValue.ToString(CultureInfo.InvariantCulture); 
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.zoomScaleNormal_Attribute, attributeValue);
			}

			if (zoomScaleSheetLayoutViewValue != 0)
			{
				attributeValue = zoomScaleSheetLayoutViewValue.ToString(CultureInfo.InvariantCulture); 
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.zoomScaleSheetLayoutView_Attribute, attributeValue);
			}

			if (zoomScalePageLayoutViewValue != 0)
			{
				attributeValue = zoomScalePageLayoutViewValue.ToString(CultureInfo.InvariantCulture); 
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.zoomScalePageLayoutView_Attribute, attributeValue);
			}

			// workbookViewId is the only required parameter and is written unconditionally, with
			// invariant formatting, so the digits do not depend on the thread culture.
			attributeValue = workbookViewIdValue.ToString(CultureInfo.InvariantCulture);
			partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.workbookViewId_Attribute, attributeValue);
		}

		/// <summary>
		/// Because of [Conditional("DEBUG")], the compiler drops calls to this method from builds
		/// without DEBUG. The switch has no cases, so the loop only resolves each attribute's
		/// strict name and returns nothing.
		/// </summary>
		[Conditional("DEBUG")]
		public static void ReadSheetViewsElement(XmlPartManagerBase partManager)
		{
			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeQualifiedName = attribute.AttributeName;
				switch (attributeQualifiedName.GetStrictQualifiedName(partManager.DocumentManager))
				{
				}
			}
		}

		/// <summary>
		/// Opens sheetViews without attributes; the caller writes the sheetView children and closes
		/// the element.
		/// </summary>
		public static void WriteSheetViewsElement(XmlPartManagerBase partManager)
		{
			partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.sheetViews, null);
		}

		/// <summary>
		/// Only compiled-in call sites under DEBUG reach this method. Like the sheetViews reader,
		/// it resolves the names of the si element's attributes and keeps none of them.
		/// </summary>
		[Conditional("DEBUG")]
		public static void ReadSiElement(XmlPartManagerBase partManager)
		{
			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeQualifiedName = attribute.AttributeName;
				switch (attributeQualifiedName.GetStrictQualifiedName(partManager.DocumentManager))
				{
				}
			}
		}

		/// <summary>
		/// Opens a bare si element and leaves it open for the caller's content.
		/// </summary>
		public static void WriteSiElement(XmlPartManagerBase partManager)
		{
			partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.si, null);
		}

		/// <summary>
		/// Every out value gets its default before the loop, so an attribute that is absent leaves
		/// that default in place. If an attribute appears twice, the last one wins. A dxfId or
		/// iconId that is not a plain unsigned integer, such as "-1" or "4294967296", makes
		/// uint.Parse throw, and reading stops there.
		/// </summary>
		public static void ReadSortConditionElement(XmlPartManagerBase partManager, out string refValue, out bool descendingValue, out ST_SortBy sortByValue, out string customListValue, out uint? dxfIdValue, out ST_IconSetType iconSetValue, out uint? iconIdValue)
		{
			descendingValue = false;
			sortByValue = ST_SortBy.value;
			refValue = null;
			customListValue = null;
			dxfIdValue = null;
			iconSetValue = ST_IconSetType._3Arrows;
			iconIdValue = null;

			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeQualifiedName = attribute.AttributeName;
				switch (attributeQualifiedName.GetStrictQualifiedName(partManager.DocumentManager))
				{
                    case SpreadsheetMLMain.descending_Attribute:
						descendingValue = ST_OnOff.ParseBool(attribute.Value);
						break;
					case SpreadsheetMLMain.sortBy_Attribute:
						// The current value, which is still the default value, is passed to the
						// enum parser along with the text.
						sortByValue = XmlNamespaceDefinitionBase.ParseAttributeEnumValue<ST_SortBy>(attribute.Value, sortByValue);
						break;
					case SpreadsheetMLMain.ref_Attribute:
						refValue = attribute.Value;
						break;
					case SpreadsheetMLMain.customList_Attribute:
						customListValue = attribute.Value;
						break;
					case SpreadsheetMLMain.dxfId_Attribute:
						dxfIdValue = uint.Parse(attribute.Value, CultureInfo.InvariantCulture);
						break;
					case SpreadsheetMLMain.iconSet_Attribute:
						iconSetValue = XmlNamespaceDefinitionBase.ParseAttributeEnumValue<ST_IconSetType>(attribute.Value, iconSetValue);
						break;
					case SpreadsheetMLMain.iconId_Attribute:
						iconIdValue = uint.Parse(attribute.Value, CultureInfo.InvariantCulture);
						break;
				}
			}
		}

		/// <summary>
		/// Chooses how the sortCondition is emitted from the enum's order. Icon sets at or before
		/// _5Quarters go out as a plain sortCondition. Any later member is written under the 2009
		/// element name, wrapped in an alternate-content block whose only choice is tied to
		/// SpreadsheetML2009Main.Instance. Adding enum members in the wrong place would change
		/// which branch they take.
		/// </summary>
		public static void WriteSortConditionElement(XmlPartManagerBase partManager, string refValue, bool descendingValue = false, ST_SortBy sortByValue = ST_SortBy.value, string customListValue = null, uint? dxfIdValue = null, ST_IconSetType iconSetValue = ST_IconSetType._3Arrows, uint? iconIdValue = null)
		{
            if (iconSetValue <= ST_IconSetType._5Quarters)
            {
				WriteSortConditionElement(partManager, SpreadsheetMLMain.sortCondition, null, refValue, descendingValue, sortByValue, customListValue, dxfIdValue, iconSetValue, iconIdValue);
			}
			else
			{
#pragma warning disable IDE0039
				// The lambda captures every argument, so the alternate-content writer can produce
				// the inner element when it handles the choice instead of at this point.
				System.Action method = () =>
					WriteSortConditionElement(partManager, "http://schemas.microsoft.com/office/spreadsheetml/2009/9/main/sortCondition", null, refValue, descendingValue, sortByValue, customListValue, dxfIdValue, iconSetValue, iconIdValue);
#pragma warning restore IDE0039
				AlternateContentChoice[] choices = new AlternateContentChoice[] { new AlternateContentChoice(SpreadsheetML2009Main.Instance, method) };
				partManager.XmlWriteManager.WriteAlternateContentElement(choices, null, true);
			}
		}

		/// <summary>
		/// Takes the element name and prefix as arguments so that one body of attribute logic
		/// serves both the plain and the 2009 sortCondition. Unlike the other writers here, it
		/// closes its own element before returning.
		/// </summary>
		private static void WriteSortConditionElement(XmlPartManagerBase partManager, string strictElementName, string namespacePrefix, string refValue, bool descendingValue = false, ST_SortBy sortByValue = ST_SortBy.value, string customListValue = null, uint? dxfIdValue = null, ST_IconSetType iconSetValue = ST_IconSetType._3Arrows, uint? iconIdValue = null)
		{
			partManager.XmlWriteManager.WriteStartElement(strictElementName, namespacePrefix);

			string attributeValue;
			if (descendingValue)
			{
				attributeValue = ST_OnOff.ToString(descendingValue); 
				partManager.XmlWriteManager.WriteAttribute(descending_Attribute, attributeValue);
			}

			if (sortByValue != ST_SortBy.value)
			{
				attributeValue = XmlNamespaceDefinitionBase.GetEnumAttributeString<ST_SortBy>(sortByValue); 
				partManager.XmlWriteManager.WriteAttribute(sortBy_Attribute, attributeValue);
			}

			// ref and customList are always handed to WriteAttribute, even when null, while the
			// remaining attributes depend on defaults or HasValue.
			attributeValue = refValue;
			partManager.XmlWriteManager.WriteAttribute(ref_Attribute, attributeValue);

			attributeValue = customListValue;
			partManager.XmlWriteManager.WriteAttribute(customList_Attribute, attributeValue);

			if (dxfIdValue.HasValue)
			{
				attributeValue = dxfIdValue.Value.ToString(CultureInfo.InvariantCulture); 
				partManager.XmlWriteManager.WriteAttribute(dxfId_Attribute, attributeValue);
			}

			// _3Arrows is the reader's default too, so omitting it here keeps a round trip stable;
			// an explicit _3Arrows is never written.
			if (iconSetValue != ST_IconSetType._3Arrows)
			{
				attributeValue = XmlNamespaceDefinitionBase.GetEnumAttributeString<ST_IconSetType>(iconSetValue); 
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.iconSet_Attribute, attributeValue);
			}

			if (iconIdValue.HasValue)
			{
				attributeValue = iconIdValue.Value.ToString(CultureInfo.InvariantCulture); 
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.iconId_Attribute, attributeValue);
			}

			// Closing the element here lets the alternate-content wrapper receive a complete
			// element from the delegate.
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Starts from columnSort and caseSensitive false, sortMethod none and ref null; only
		/// attributes that are present replace those values.
		/// </summary>
		public static void ReadSortStateElement(XmlPartManagerBase partManager, out string refValue, out bool columnSortValue, out bool caseSensitiveValue, out ST_SortMethod sortMethodValue)
		{
			columnSortValue = false;
			caseSensitiveValue = false;
			sortMethodValue = ST_SortMethod.none;
			refValue = null;

			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeQualifiedName = attribute.AttributeName;
				switch (attributeQualifiedName.GetStrictQualifiedName(partManager.DocumentManager))
				{
					case SpreadsheetMLMain.columnSort_Attribute:
						columnSortValue = ST_OnOff.ParseBool(attribute.Value);
						break;
					case SpreadsheetMLMain.caseSensitive_Attribute:
						caseSensitiveValue = ST_OnOff.ParseBool(attribute.Value);
						break;
					case SpreadsheetMLMain.sortMethod_Attribute:
						sortMethodValue = XmlNamespaceDefinitionBase.ParseAttributeEnumValue<ST_SortMethod>(attribute.Value, sortMethodValue);
						break;
					case SpreadsheetMLMain.ref_Attribute:
						refValue = attribute.Value;
						break;
				}
			}
		}

		/// <summary>
		/// Mirrors the reader's defaults: the two flags are written only when true and sortMethod
		/// only when it is not none. ref is always passed, and the element is left open for the
		/// caller.
		/// </summary>
		public static void WriteSortStateElement(XmlPartManagerBase partManager, string refValue, bool columnSortValue = false, bool caseSensitiveValue = false, ST_SortMethod sortMethodValue = ST_SortMethod.none)
		{
			partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.sortState, null);

			string attributeValue;
			if (columnSortValue)
			{
				attributeValue = ST_OnOff.ToString(columnSortValue); 
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.columnSort_Attribute, attributeValue);
			}

			if (caseSensitiveValue)
			{
				attributeValue = ST_OnOff.ToString(caseSensitiveValue); 
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.caseSensitive_Attribute, attributeValue);
			}

			if (sortMethodValue != ST_SortMethod.none)
			{
				attributeValue = XmlNamespaceDefinitionBase.GetEnumAttributeString<ST_SortMethod>(sortMethodValue); 
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.sortMethod_Attribute, attributeValue);
			}

			attributeValue = refValue;
			partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.ref_Attribute, attributeValue);
		}

		/// <summary>
		/// Both counts are nullable so that a missing attribute stays null instead of becoming 0. A
		/// value outside the uint range makes uint.Parse throw.
		/// </summary>
		public static void ReadSstElement(XmlPartManagerBase partManager, out uint? countValue, out uint? uniqueCountValue)
		{
			countValue = null;
			uniqueCountValue = null;

			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeQualifiedName = attribute.AttributeName;
				switch (attributeQualifiedName.GetStrictQualifiedName(partManager.DocumentManager))
				{
					case SpreadsheetMLMain.count_Attribute:
						countValue = uint.Parse(attribute.Value, CultureInfo.InvariantCulture);
						break;
					case SpreadsheetMLMain.uniqueCount_Attribute:
						uniqueCountValue = uint.Parse(attribute.Value, CultureInfo.InvariantCulture);
						break;
				}
			}
		}

		/// <summary>
		/// A null count or uniqueCount produces no attribute, which matches what the reader returns
		/// as null.
		/// </summary>
		public static void WriteSstElement(XmlPartManagerBase partManager, uint? countValue = null, uint? uniqueCountValue = null)
		{
			partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.sst, null);

			string attributeValue;
			if (countValue.HasValue)
			{
				attributeValue = countValue.Value.ToString(CultureInfo.InvariantCulture); 
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.count_Attribute, attributeValue);
			}

			if (uniqueCountValue.HasValue)
			{
				attributeValue = uniqueCountValue.Value.ToString(CultureInfo.InvariantCulture); 
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.uniqueCount_Attribute, attributeValue);
			}
		}

		/// <summary>
		/// Delegates to the shared border-property reader, with start passed as the element name.
		/// </summary>
		public static void ReadStartElement(XmlPartManagerBase partManager, out ST_BorderStyle styleValue)
		{
			SpreadsheetMLMain.ReadCT_BorderPrElement(partManager, SpreadsheetMLMain.start, out styleValue);
		}

		/// <summary>
		/// Delegates to the shared border-property writer, with none as the default style.
		/// </summary>
		public static void WriteStartElement(XmlPartManagerBase partManager, ST_BorderStyle styleValue = ST_BorderStyle.none)
		{
			SpreadsheetMLMain.WriteCT_BorderPrElement(partManager, SpreadsheetMLMain.start, styleValue);
		}

		/// <summary>
		/// A missing position attribute leaves 0. The value is parsed with the invariant culture,
		/// so a decimal point is expected whatever the local settings.
		/// </summary>
		public static void ReadStopElement(XmlPartManagerBase partManager, out double positionValue)
		{
			positionValue = 0;

			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeQualifiedName = attribute.AttributeName;
				string strictAttributeQualifiedName = attributeQualifiedName.GetStrictQualifiedName(partManager.DocumentManager);
				if (strictAttributeQualifiedName == SpreadsheetMLMain.position_Attribute)
				{
					positionValue = double.Parse(attribute.Value, CultureInfo.InvariantCulture);
				}
			}
		}

		/// <summary>
		/// position is always written. The "R" round-trip format gives text that double.Parse reads
		/// back as the same value; for example, 0.1 is written as "0.1".
		/// </summary>
		public static void WriteStopElement(XmlPartManagerBase partManager, double positionValue)
		{
			partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.stop, null);

			string attributeValue = positionValue.ToString("R", CultureInfo.InvariantCulture);
			partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.position_Attribute, attributeValue);
		}

		/// <summary>
		/// Shares the boolean-property reader with other such elements and passes strike as the
		/// element name.
		/// </summary>
		public static void ReadStrikeElement(XmlPartManagerBase partManager, out bool valValue)
		{
			SpreadsheetMLMain.ReadCT_BooleanPropertyElement(partManager, SpreadsheetMLMain.strike, out valValue);
		}

		/// <summary>
		/// valValue defaults to true, so a bare call writes a strike element that reads back as
		/// true.
		/// </summary>
		public static void WriteStrikeElement(XmlPartManagerBase partManager, bool valValue = true)
		{
			SpreadsheetMLMain.WriteCT_BooleanPropertyElement(partManager, SpreadsheetMLMain.strike, valValue);
		}

		/// <summary>
		/// Under DEBUG only, resolves the names of the styleSheet element's attributes and keeps
		/// none of them.
		/// </summary>
		[Conditional("DEBUG")]
		public static void ReadStyleSheetElement(XmlPartManagerBase partManager)
		{
			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeQualifiedName = attribute.AttributeName;
				switch (attributeQualifiedName.GetStrictQualifiedName(partManager.DocumentManager))
				{
				}
			}
		}

		/// <summary>
		/// After opening styleSheet, declares the SpreadsheetMLMain namespace on it, which makes
		/// that declaration available to every element written beneath it.
		/// </summary>
		public static void WriteStyleSheetElement(XmlPartManagerBase partManager)
		{
			partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.styleSheet, null);

            partManager.XmlWriteManager.WriteNamespaceDeclaration(SpreadsheetMLMain.Instance, false);			
		}

		/// <summary>
		/// Same pattern as stop: val defaults to 0 and is parsed as an invariant-culture double.
		/// </summary>
		public static void ReadSzElement(XmlPartManagerBase partManager, out double valValue)
		{
			valValue = 0;

			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeQualifiedName = attribute.AttributeName;
				string strictAttributeQualifiedName = attributeQualifiedName.GetStrictQualifiedName(partManager.DocumentManager);
				if (strictAttributeQualifiedName == SpreadsheetMLMain.val_Attribute)
				{
					valValue = double.Parse(attribute.Value, CultureInfo.InvariantCulture);
				}
			}
		}

		/// <summary>
		/// val is always written in "R" format, so the size survives a read-back unchanged, for
		/// example 10.5 stays "10.5".
		/// </summary>
		public static void WriteSzElement(XmlPartManagerBase partManager, double valValue)
		{
			partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.sz, null);


			string attributeValue = valValue.ToString("R", CultureInfo.InvariantCulture);
			partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.val_Attribute, attributeValue);
		}

		/// <summary>
		/// Passes the color attributes to the shared CT_Color reader under the tabColor name. The
		/// nullable outputs show which attributes were present.
		/// </summary>
		public static void ReadTabColorElement(XmlPartManagerBase partManager, out bool? autoValue, out uint? indexedValue, out ST_UnsignedIntHex? rgbValue, out uint? themeValue, out double tintValue)
		{
			SpreadsheetMLMain.ReadCT_ColorElement(partManager, SpreadsheetMLMain.tabColor, out autoValue, out indexedValue, out rgbValue, out themeValue, out tintValue);
		}

		/// <summary>
		/// The shared CT_Color writer decides which of these values become attributes on tabColor.
		/// </summary>
		public static void WriteTabColorElement(XmlPartManagerBase partManager, bool? autoValue, uint? indexedValue, ST_UnsignedIntHex? rgbValue, uint? themeValue, double tintValue)
		{
			SpreadsheetMLMain.WriteCT_ColorElement(partManager, SpreadsheetMLMain.tabColor, autoValue, indexedValue, rgbValue, themeValue, tintValue);
		}

		/// <summary>
		/// id defaults to 0 when it is absent, while the other optional numbers stay null, so a
		/// missing id cannot be told apart from an explicit 0. Any of the four numeric attributes
		/// with text that is not an unsigned integer makes uint.Parse throw.
		/// </summary>
		public static void ReadTableColumnElement(XmlPartManagerBase partManager, out uint idValue, out string uniqueNameValue, out string nameValue, out ST_TotalsRowFunction totalsRowFunctionValue, out string totalsRowLabelValue, out uint? queryTableFieldIdValue, out uint? headerRowDxfIdValue, out uint? dataDxfIdValue, out uint? totalsRowDxfIdValue, out string headerRowCellStyleValue, out string dataCellStyleValue, out string totalsRowCellStyleValue)
		{
			idValue = 0;
			uniqueNameValue = null;
			nameValue = null;
			totalsRowFunctionValue = ST_TotalsRowFunction.none;
			totalsRowLabelValue = null;
			queryTableFieldIdValue = null;
			headerRowDxfIdValue = null;
			dataDxfIdValue = null;
			totalsRowDxfIdValue = null;
			headerRowCellStyleValue = null;
			dataCellStyleValue = null;
			totalsRowCellStyleValue = null;

			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeQualifiedName = attribute.AttributeName;
				switch (attributeQualifiedName.GetStrictQualifiedName(partManager.DocumentManager))
				{
					case SpreadsheetMLMain.id_Attribute:
						idValue = uint.Parse(attribute.Value, CultureInfo.InvariantCulture);
						break;
					case SpreadsheetMLMain.uniqueName_Attribute:
						uniqueNameValue = attribute.Value;
						break;
					case SpreadsheetMLMain.name_Attribute:
						nameValue = attribute.Value;
						break;
					case SpreadsheetMLMain.totalsRowFunction_Attribute:
						totalsRowFunctionValue = XmlNamespaceDefinitionBase.ParseAttributeEnumValue<ST_TotalsRowFunction>(attribute.Value, totalsRowFunctionValue);
						break;
					case SpreadsheetMLMain.totalsRowLabel_Attribute:
						totalsRowLabelValue = attribute.Value;
						break;
					case SpreadsheetMLMain.queryTableFieldId_Attribute:
						queryTableFieldIdValue = uint.Parse(attribute.Value, CultureInfo.InvariantCulture);
						break;
					case SpreadsheetMLMain.headerRowDxfId_Attribute:
						headerRowDxfIdValue = uint.Parse(attribute.Value, CultureInfo.InvariantCulture);
						break;
					case SpreadsheetMLMain.dataDxfId_Attribute:
						dataDxfIdValue = uint.Parse(attribute.Value, CultureInfo.InvariantCulture);
						break;
					case SpreadsheetMLMain.totalsRowDxfId_Attribute:
						totalsRowDxfIdValue = uint.Parse(attribute.Value, CultureInfo.InvariantCulture);
						break;
					case SpreadsheetMLMain.headerRowCellStyle_Attribute:
						headerRowCellStyleValue = attribute.Value;
						break;
					case SpreadsheetMLMain.dataCellStyle_Attribute:
						dataCellStyleValue = attribute.Value;
						break;
					case SpreadsheetMLMain.totalsRowCellStyle_Attribute:
						totalsRowCellStyleValue = attribute.Value;
						break;
				}
			}
		}

		/// <summary>
		/// The id is always written first. The strings name, label and cell styles are passed
		/// through as they are. totalsRowFunction is omitted at none, and each nullable id is
		/// written only when it has a value. The attribute order follows the statement order below.
		/// </summary>
		public static void WriteTableColumnElement(XmlPartManagerBase partManager, uint idValue, string uniqueNameValue = null, string nameValue = null, ST_TotalsRowFunction totalsRowFunctionValue = ST_TotalsRowFunction.none, string totalsRowLabelValue = null, uint? queryTableFieldIdValue = null, uint? headerRowDxfIdValue = null, uint? dataDxfIdValue = null, uint? totalsRowDxfIdValue = null, string headerRowCellStyleValue = null, string dataCellStyleValue = null, string totalsRowCellStyleValue = null)
		{
			partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.tableColumn, null);

			string attributeValue = idValue.ToString(CultureInfo.InvariantCulture);
			partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.id_Attribute, attributeValue);

			attributeValue = uniqueNameValue;
			partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.uniqueName_Attribute, attributeValue);

			attributeValue = nameValue;
			partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.name_Attribute, attributeValue);

			// none matches the reader's default, so a column without a totals function round-trips
			// with no attribute at all.
			if (totalsRowFunctionValue != ST_TotalsRowFunction.none)
			{
				attributeValue = XmlNamespaceDefinitionBase.GetEnumAttributeString<ST_TotalsRowFunction>(totalsRowFunctionValue); 
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.totalsRowFunction_Attribute, attributeValue);
			}

			attributeValue = totalsRowLabelValue;
			partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.totalsRowLabel_Attribute, attributeValue);

			if (queryTableFieldIdValue.HasValue)
			{
				attributeValue = queryTableFieldIdValue.Value.ToString(CultureInfo.InvariantCulture); 
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.queryTableFieldId_Attribute, attributeValue);
			}

			if (headerRowDxfIdValue.HasValue)
			{
				attributeValue = headerRowDxfIdValue.Value.ToString(CultureInfo.InvariantCulture); 
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.headerRowDxfId_Attribute, attributeValue);
			}

			if (dataDxfIdValue.HasValue)
			{
				attributeValue = dataDxfIdValue.Value.ToString(CultureInfo.InvariantCulture); 
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.dataDxfId_Attribute, attributeValue);
			}

			if (totalsRowDxfIdValue.HasValue)
			{
				attributeValue = totalsRowDxfIdValue.Value.ToString(CultureInfo.InvariantCulture); 
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.totalsRowDxfId_Attribute, attributeValue);
			}

			attributeValue = headerRowCellStyleValue;
			partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.headerRowCellStyle_Attribute, attributeValue);

			attributeValue = dataCellStyleValue;
			partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.dataCellStyle_Attribute, attributeValue);

			attributeValue = totalsRowCellStyleValue;
			partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.totalsRowCellStyle_Attribute, attributeValue);
		}

		/// <summary>
		/// count stays null when it is absent; when count appears more than once, the last one
		/// wins.
		/// </summary>
		public static void ReadTableColumnsElement(XmlPartManagerBase partManager, out uint? countValue)
		{
			countValue = null;

			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeQualifiedName = attribute.AttributeName;
				string strictAttributeQualifiedName = attributeQualifiedName.GetStrictQualifiedName(partManager.DocumentManager);
				if (strictAttributeQualifiedName == SpreadsheetMLMain.count_Attribute)
				{
					countValue = uint.Parse(attribute.Value, CultureInfo.InvariantCulture);
				}
			}
		}

		/// <summary>
		/// Opens tableColumns and writes count only when it is supplied; the caller writes the
		/// tableColumn children and closes the element.
		/// </summary>
		public static void WriteTableColumnsElement(XmlPartManagerBase partManager, uint? countValue = null)
		{
			partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.tableColumns, null);


			if (countValue.HasValue)
			{
				string attributeValue = countValue.Value.ToString(CultureInfo.InvariantCulture); 
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.count_Attribute, attributeValue);
			}
		}
#endregion Element Methods
	}
}
