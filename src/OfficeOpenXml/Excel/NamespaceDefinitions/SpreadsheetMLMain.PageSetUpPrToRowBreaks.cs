/*
 * Reads and writes the attributes of several SpreadsheetML worksheet and style elements, such as
 * page setup, panes, fills, pictures, pivot caches, print options, protected ranges, protection,
 * run fonts, colours, borders, row breaks and rows. Each Read method first sets every out value to
 * its default. It then walks the current element's attributes from the part manager's read manager
 * and matches each one on its strict qualified name, resolved through the document manager. Each
 * Write method starts the element and writes only the attributes that differ from their defaults,
 * so a read followed by a write gives the same values back. No method here ends the element it
 * starts; that is left to the caller.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;
using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;
using System.Globalization;

namespace Infragistics.Documents.OfficeOpenXml.Excel.NamespaceDefinitions
{
	internal sealed partial class SpreadsheetMLMain : XmlNamespaceDefinitionBase
	{
		#region Element Methods

		/// <summary>
		/// Must be called while the read manager is on a pageSetUpPr element. Attributes that are
		/// missing keep the defaults set below, and a repeated attribute is overwritten, so the
		/// last one wins.
		/// </summary>
		public static void ReadPageSetUpPrElement(XmlPartManagerBase partManager, out bool autoPageBreaksValue, out bool fitToPageValue)
		{
			// set default values
			autoPageBreaksValue = true;
			fitToPageValue = false;

			// Attributes that match no case, including unknown ones, are skipped without error.
			foreach (AttributeValue attrValue in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attrName = attrValue.AttributeName;
				switch (attrName.GetStrictQualifiedName(partManager.DocumentManager))
				{
					case SpreadsheetMLMain.autoPageBreaks_Attribute:
						autoPageBreaksValue = ST_OnOff.ParseBool(attrValue.Value);
						break;
					case SpreadsheetMLMain.fitToPage_Attribute:
						fitToPageValue = ST_OnOff.ParseBool(attrValue.Value);
						break;
				}
			}
		}

		/// <summary>
		/// The default parameter values match the read defaults. Because of this, the writer can
		/// leave out autoPageBreaks when it is true and fitToPage when it is false, and a reader
		/// still gets the same values back.
		/// </summary>
		public static void WritePageSetUpPrElement(XmlPartManagerBase partManager, bool autoPageBreaksValue = true, bool fitToPageValue = false)
		{
			partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.pageSetUpPr);

			string value;

			// Only the non-default false value is written. If autoPageBreaks is true, the
			// attribute is left out and read back as true.
			if (autoPageBreaksValue == false)
			{
				value = ST_OnOff.ToString(autoPageBreaksValue);
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.autoPageBreaks_Attribute, value);
			}

			if (fitToPageValue == true)
			{
				value = ST_OnOff.ToString(fitToPageValue);
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.fitToPage_Attribute, value);
			}
		}

		/// <summary>
		/// The split distances are parsed as invariant-culture doubles, so "1.5" reads as one and a
		/// half on any machine locale. A value that is not numeric makes double.Parse throw.
		/// topLeftCell stays null when it is absent.
		/// </summary>
		public static void ReadPaneElement(XmlPartManagerBase partManager, out double xSplitValue, out double ySplitValue, out string topLeftCellValue, out ST_Pane activePaneValue, out ST_PaneState stateValue)
		{
			// set default values
			xSplitValue = 0;
			ySplitValue = 0;
			topLeftCellValue = null;
			activePaneValue = ST_Pane.topLeft;
			stateValue = ST_PaneState.split;

			foreach (AttributeValue attrValue in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attrName = attrValue.AttributeName;
				switch (attrName.GetStrictQualifiedName(partManager.DocumentManager))
				{
					case SpreadsheetMLMain.xSplit_Attribute:
						xSplitValue = double.Parse(attrValue.Value, CultureInfo.InvariantCulture);
						break;
					case SpreadsheetMLMain.ySplit_Attribute:
						ySplitValue = double.Parse(attrValue.Value, CultureInfo.InvariantCulture);
						break;
					case SpreadsheetMLMain.topLeftCell_Attribute:
						topLeftCellValue = attrValue.Value;
						break;
					case SpreadsheetMLMain.activePane_Attribute:
						// The current default is passed along with the raw text, so the enum
						// parser has the default on hand for when it cannot use the text.
						activePaneValue = ParseAttributeEnumValue<ST_Pane>(attrValue.Value, activePaneValue);
						break;
					case SpreadsheetMLMain.state_Attribute:
						stateValue = ParseAttributeEnumValue<ST_PaneState>(attrValue.Value, stateValue);
						break;
				}
			}
		}

		/// <summary>
		/// Split values of 0 and the topLeft and split enum values are left out, since
		/// ReadPaneElement restores exactly those defaults.
		/// </summary>
		public static void WritePaneElement(XmlPartManagerBase partManager, double xSplitValue = 0, double ySplitValue = 0, string topLeftCellValue = null, ST_Pane activePaneValue = ST_Pane.topLeft, ST_PaneState stateValue = ST_PaneState.split)
		{
			partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.pane);

			string value;

			if (xSplitValue != 0)
			{
				// The "R" round-trip format writes a double so that parsing it back gives the same
				// value, for example 0.1 is written as "0.1" with no rounding loss.
				value = xSplitValue.ToString("R", CultureInfo.InvariantCulture);
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.xSplit_Attribute, value);
			}
			if (ySplitValue != 0)
			{
				value = ySplitValue.ToString("R", CultureInfo.InvariantCulture);
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.ySplit_Attribute, value);
			}
			// Unlike the other pane attributes, topLeftCell is passed to the writer whatever its
			// value, with no default check.
			value = topLeftCellValue;
			partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.topLeftCell_Attribute, value);

			if (activePaneValue != ST_Pane.topLeft)
			{
				value = GetEnumAttributeString(activePaneValue);
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.activePane_Attribute, value);
			}
			if (stateValue != ST_PaneState.split)
			{
				value = GetEnumAttributeString(stateValue);
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.state_Attribute, value);
			}
		}

		/// <summary>
		/// patternTypeValue stays null when the attribute is absent. The caller can then tell a
		/// missing patternType from an explicit "none".
		/// </summary>
		public static void ReadPatternFillElement(XmlPartManagerBase partManager, out ST_PatternType? patternTypeValue)
		{
			// set default values
			patternTypeValue = null;

			foreach (AttributeValue attrValue in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attrName = attrValue.AttributeName;
				string attrNameStr = attrName.GetStrictQualifiedName(partManager.DocumentManager);
				if (attrNameStr == SpreadsheetMLMain.patternType_Attribute)
				{
					// The fallback is ST_PatternType.none, so a present attribute always yields a
					// non-null value. Only an absent attribute leaves null.
					patternTypeValue = ParseAttributeEnumValue<ST_PatternType>(attrValue.Value, ST_PatternType.none);
				}
			}
		}

		/// <summary>
		/// Writes patternType only when a value is given, which mirrors how the reader returns null
		/// for an absent attribute.
		/// </summary>
		public static void WritePatternFillElement(XmlPartManagerBase partManager, ST_PatternType? patternTypeValue = null)
		{
			partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.patternFill);

			if (patternTypeValue != null)
			{
				string value = GetEnumAttributeString(patternTypeValue.Value);
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.patternType_Attribute, value);
			}
		}

		/// <summary>
		/// The relationship id is matched by its full namespace-qualified name and not by a
		/// constant, so only an attribute in that relationships namespace is picked up.
		/// </summary>
		public static void ReadPictureElement(XmlPartManagerBase partManager, out string idValue)
		{
			// set default values
			idValue = null;

			foreach (AttributeValue attrValue in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attrName = attrValue.AttributeName;
				string attrNameStr = attrName.GetStrictQualifiedName(partManager.DocumentManager);
				if (attrNameStr == "http://purl.oclc.org/ooxml/officeDocument/relationships/id")
				{
					idValue = attrValue.Value;
				}
			}
		}

		/// <summary>
		/// The relationship id is written under its namespace-qualified name, the same name that
		/// ReadPictureElement matches.
		/// </summary>
		public static void WritePictureElement(XmlPartManagerBase partManager, string idValue)
		{
			partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.picture);

			partManager.XmlWriteManager.WriteAttribute("http://purl.oclc.org/ooxml/officeDocument/relationships/id", idValue);
		}

		/// <summary>
		/// cacheId is parsed as an invariant-culture unsigned integer and stays 0 if absent.
		/// Negative or non-numeric text makes uint.Parse throw.
		/// </summary>
		public static void ReadPivotCacheElement(XmlPartManagerBase partManager, out uint cacheIdValue, out string idValue)
		{
			// set default values
			cacheIdValue = 0;
			idValue = null;

			foreach (AttributeValue attrValue in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attrName = attrValue.AttributeName;
				switch (attrName.GetStrictQualifiedName(partManager.DocumentManager))
				{
					case SpreadsheetMLMain.cacheId_Attribute:
						cacheIdValue = uint.Parse(attrValue.Value, CultureInfo.InvariantCulture);
						break;
					case "http://purl.oclc.org/ooxml/officeDocument/relationships/id":
						idValue = attrValue.Value;
						break;
				}
			}
		}

		/// <summary>
		/// Both attributes are always written. The cacheId is formatted with the invariant culture,
		/// so 12 becomes "12" on any locale.
		/// </summary>
		public static void WritePivotCacheElement(XmlPartManagerBase partManager, uint cacheIdValue, string idValue)
		{
			partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.pivotCache);

			string value = cacheIdValue.ToString(CultureInfo.InvariantCulture);
			partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.cacheId_Attribute, value);
			value = idValue;
			partManager.XmlWriteManager.WriteAttribute("http://purl.oclc.org/ooxml/officeDocument/relationships/id", value);
		}

		/// <summary>
		/// Because of the Conditional attribute, calls to this method are dropped unless the DEBUG
		/// symbol is defined where it is called. The loop keeps none of the names it resolves.
		/// </summary>
		[Conditional("DEBUG")]
		public static void ReadPivotCachesElement(XmlPartManagerBase partManager)
		{
			foreach (AttributeValue attrValue in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attrName = attrValue.AttributeName;
				string attrNameStr = attrName.GetStrictQualifiedName(partManager.DocumentManager);
			}
		}

		/// <summary>
		/// pivotCaches has no attributes, so only the start tag is written.
		/// </summary>
		public static void WritePivotCachesElement(XmlPartManagerBase partManager)
		{
			partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.pivotCaches);
		}

		/// <summary>
		/// Every flag defaults to false except gridLinesSet, which defaults to true. The writer
		/// depends on that split when it chooses what to leave out.
		/// </summary>
		public static void ReadPrintOptionsElement(XmlPartManagerBase partManager,
			out bool horizontalCenteredValue, out bool verticalCenteredValue, out bool headingsValue, out bool gridLinesValue, out bool gridLinesSetValue)
		{
			// set default values
			horizontalCenteredValue = false;
			verticalCenteredValue = false;
			headingsValue = false;
			gridLinesValue = false;
			gridLinesSetValue = true;

			foreach (AttributeValue attrValue in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attrName = attrValue.AttributeName;
				switch (attrName.GetStrictQualifiedName(partManager.DocumentManager))
				{
					case SpreadsheetMLMain.horizontalCentered_Attribute:
						horizontalCenteredValue = ST_OnOff.ParseBool(attrValue.Value);
						break;
					case SpreadsheetMLMain.verticalCentered_Attribute:
						verticalCenteredValue = ST_OnOff.ParseBool(attrValue.Value);
						break;
					case SpreadsheetMLMain.headings_Attribute:
						headingsValue = ST_OnOff.ParseBool(attrValue.Value);
						break;
					case SpreadsheetMLMain.gridLines_Attribute:
						gridLinesValue = ST_OnOff.ParseBool(attrValue.Value);
						break;
					case SpreadsheetMLMain.gridLinesSet_Attribute:
						gridLinesSetValue = ST_OnOff.ParseBool(attrValue.Value);
						break;
				}
			}
		}

		/// <summary>
		/// Each flag is written only when it differs from its read default: true for the first four
		/// and false for gridLinesSet.
		/// </summary>
		public static void WritePrintOptionsElement(XmlPartManagerBase partManager,
			bool horizontalCenteredValue = false, bool verticalCenteredValue = false, bool headingsValue = false, bool gridLinesValue = false, bool gridLinesSetValue = true)
		{
			partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.printOptions);

			string value;

			if (horizontalCenteredValue == true)
			{
				value = ST_OnOff.ToString(horizontalCenteredValue);
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.horizontalCentered_Attribute, value);
			}
			if (verticalCenteredValue == true)
			{
				value = ST_OnOff.ToString(verticalCenteredValue);
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.verticalCentered_Attribute, value);
			}
			if (headingsValue == true)
			{
				value = ST_OnOff.ToString(headingsValue);
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.headings_Attribute, value);
			}
			if (gridLinesValue == true)
			{
				value = ST_OnOff.ToString(gridLinesValue);
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.gridLines_Attribute, value);
			}
			// gridLinesSet is the only print option whose default is true, so its check is
			// inverted. It is written only when it is false.
			if (gridLinesSetValue == false)
			{
				value = ST_OnOff.ToString(gridLinesSetValue);
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.gridLinesSet_Attribute, value);
			}
		}

		/// <summary>
		/// This overload reads the legacy password form of a protected range. Any hash attributes
		/// are skipped here, since this switch has no cases for them.
		/// </summary>
		public static void ReadProtectedRangeElement(XmlPartManagerBase partManager,
			out string securityDescriptor, out string sqref, out string name, out ST_UnsignedShortHex? passwordValue)
		{
			// set default values
			securityDescriptor = null;
			sqref = null;
			name = null;
			passwordValue = null;

			foreach (AttributeValue attrValue in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attrName = attrValue.AttributeName;
				switch (attrName.GetStrictQualifiedName(partManager.DocumentManager))
				{
					case SpreadsheetMLMain.password_Attribute:
						// A password attribute that is present yields a non-null value. One that
						// is absent leaves null, so the caller can tell that no password was set.
						passwordValue = ST_UnsignedShortHex.Parse(attrValue.Value);
						break;
					case SpreadsheetMLMain.sqref_Attribute:
						sqref = attrValue.Value;
						break;
					case SpreadsheetMLMain.name_Attribute:
						name = attrValue.Value;
						break;
					case SpreadsheetMLMain.securityDescriptor_Attribute:
						securityDescriptor = attrValue.Value;
						break;
				}
			}
		}

		/// <summary>
		/// This overload reads the hash form: algorithm name, hash, salt and spin count. It ignores
		/// any password attribute. The text values are passed through unchanged.
		/// </summary>
		public static void ReadProtectedRangeElement(XmlPartManagerBase partManager,
			out string securityDescriptor, out string sqref, out string name, out string algorithmNameValue, out string hashValueValue, out string saltValueValue, out uint? spinCountValue)
		{
			// set default values
			securityDescriptor = null;
			sqref = null;
			name = null;
			algorithmNameValue = null;
			hashValueValue = null;
			saltValueValue = null;
			spinCountValue = null;

			foreach (AttributeValue attrValue in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attrName = attrValue.AttributeName;
				switch (attrName.GetStrictQualifiedName(partManager.DocumentManager))
				{
					case SpreadsheetMLMain.algorithmName_Attribute:
						algorithmNameValue = attrValue.Value;
						break;
					case SpreadsheetMLMain.hashValue_Attribute:
						hashValueValue = attrValue.Value;
						break;
					case SpreadsheetMLMain.saltValue_Attribute:
						saltValueValue = attrValue.Value;
						break;
					case SpreadsheetMLMain.spinCount_Attribute:
						// spinCount stays null when absent. When present it must be a non-negative
						// whole number, or uint.Parse throws.
						spinCountValue = uint.Parse(attrValue.Value, CultureInfo.InvariantCulture);
						break;
					case SpreadsheetMLMain.sqref_Attribute:
						sqref = attrValue.Value;
						break;
					case SpreadsheetMLMain.name_Attribute:
						name = attrValue.Value;
						break;
					case SpreadsheetMLMain.securityDescriptor_Attribute:
						securityDescriptor = attrValue.Value;
						break;
				}
			}
		}

		/// <summary>
		/// This is the writer for the legacy password form and the counterpart of the first read
		/// overload. The password is written first, then sqref and name, and securityDescriptor
		/// last.
		/// </summary>
		public static void WriteProtectedRangeElement(XmlPartManagerBase partManager,
			string securityDescriptor, string sqref, string title, ST_UnsignedShortHex? passwordValue = null)
		{
			partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.protectedRange);

			string value;
			// A null password writes no attribute, and the first read overload then returns null.
			if (passwordValue != null)
			{
				value = passwordValue.Value.ToString();
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.password_Attribute, value);
			}
			value = sqref;
			partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.sqref_Attribute, value);
			value = title;
			partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.name_Attribute, value);
			// A null or empty security descriptor is treated as absent and not written. An empty
			// one therefore reads back as null.
			if (string.IsNullOrEmpty(securityDescriptor) == false)
			{
				value = securityDescriptor;
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.securityDescriptor_Attribute, value);
			}
		}

		/// <summary>
		/// This is the writer for the hash form and the counterpart of the second read overload.
		/// sqref and name are always written, and each optional attribute only when it is non-empty
		/// or non-null.
		/// </summary>
		public static void WriteProtectedRangeElement(XmlPartManagerBase partManager,
			string securityDescriptor, string sqref, string title, string algorithmNameValue = null, string hashValueValue = null, string saltValueValue = null, uint? spinCountValue = null)
		{
			partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.protectedRange);

			string value;
			// In this overload the security descriptor is written before sqref and name. The other
			// overload writes it after them.
			if (string.IsNullOrEmpty(securityDescriptor) == false)
			{
				value = securityDescriptor;
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.securityDescriptor_Attribute, value);
			}
			value = sqref;
			partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.sqref_Attribute, value);
			value = title;
			partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.name_Attribute, value);
			// An empty algorithm name, hash or salt is skipped the same way as null, so the reader
			// returns null for any of them.
			if (string.IsNullOrEmpty(algorithmNameValue) == false)
			{
				value = algorithmNameValue;
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.algorithmName_Attribute, value);
			}
			if (string.IsNullOrEmpty(hashValueValue) == false)
			{
				value = hashValueValue;
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.hashValue_Attribute, value);
			}
			if (string.IsNullOrEmpty(saltValueValue) == false)
			{
				value = saltValueValue;
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.saltValue_Attribute, value);
			}
			// A spinCount of 0 is still written. Only null leaves the attribute out.
			if (spinCountValue != null)
			{
				value = spinCountValue.Value.ToString(CultureInfo.InvariantCulture);
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.spinCount_Attribute, value);
			}
		}

		/// <summary>
		/// Because of the Conditional attribute, calls are dropped unless DEBUG is defined at the
		/// call site. No attribute values are returned.
		/// </summary>
		[Conditional("DEBUG")]
		public static void ReadProtectedRangesElement(XmlPartManagerBase partManager)
		{
			foreach (AttributeValue attrValue in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attrName = attrValue.AttributeName;
				string attrNameStr = attrName.GetStrictQualifiedName(partManager.DocumentManager);
			}
		}

		public static void WriteProtectedRangesElement(XmlPartManagerBase partManager)
		{
			partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.protectedRanges);
		}

		/// <summary>
		/// Both flags are nullable, so null means the attribute was absent. An explicit false stays
		/// different from an unset value.
		/// </summary>
		public static void ReadProtectionElement(XmlPartManagerBase partManager, out bool? lockedValue, out bool? hiddenValue)
		{
			// set default values
			lockedValue = null;
			hiddenValue = null;

			foreach (AttributeValue attrValue in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attrName = attrValue.AttributeName;
				switch (attrName.GetStrictQualifiedName(partManager.DocumentManager))
				{
					case SpreadsheetMLMain.locked_Attribute:
						lockedValue = ST_OnOff.ParseBool(attrValue.Value);
						break;
					case SpreadsheetMLMain.hidden_Attribute:
						hiddenValue = ST_OnOff.ParseBool(attrValue.Value);
						break;
				}
			}
		}

		/// <summary>
		/// Only non-null flags are written. An explicit false is written out, so it survives a
		/// round trip through ReadProtectionElement.
		/// </summary>
		public static void WriteProtectionElement(XmlPartManagerBase partManager, bool? lockedValue = null, bool? hiddenValue = null)
		{
			partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.protection);

			string value;

			if (lockedValue != null)
			{
				value = ST_OnOff.ToString(lockedValue.Value);
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.locked_Attribute, value);
			}
			if (hiddenValue != null)
			{
				value = ST_OnOff.ToString(hiddenValue.Value);
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.hidden_Attribute, value);
			}
		}

		/// <summary>
		/// This method has an empty body and the Conditional attribute, so calls to it do nothing
		/// and are dropped unless DEBUG is defined.
		/// </summary>
		[Conditional("DEBUG")]
		public static void ReadRElement(XmlPartManagerBase partManager)
		{
		}

		/// <summary>
		/// r takes no attributes here, so only the start tag is written.
		/// </summary>
		public static void WriteRElement(XmlPartManagerBase partManager)
		{
			partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.r);
		}

		/// <summary>
		/// val is returned as raw text, and null if absent.
		/// </summary>
		public static void ReadRFontElement(XmlPartManagerBase partManager, out string valValue)
		{
			// set default values
			valValue = null;

			foreach (AttributeValue attrValue in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attrName = attrValue.AttributeName;
				string attrNameStr = attrName.GetStrictQualifiedName(partManager.DocumentManager);
				if (attrNameStr == SpreadsheetMLMain.val_Attribute)
				{
					valValue = attrValue.Value;
				}
			}
		}

		/// <summary>
		/// val is always written, and the caller supplies it.
		/// </summary>
		public static void WriteRFontElement(XmlPartManagerBase partManager, string valValue)
		{
			partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.rFont);

			partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.val_Attribute, valValue);
		}

		/// <summary>
		/// rgb stays null when absent. When present it is parsed as an unsigned hexadecimal
		/// integer.
		/// </summary>
		public static void ReadRgbColorElement(XmlPartManagerBase partManager, out ST_UnsignedIntHex? rgbValue)
		{
			// set default values
			rgbValue = null;

			foreach (AttributeValue attrValue in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attrName = attrValue.AttributeName;
				string attrNameStr = attrName.GetStrictQualifiedName(partManager.DocumentManager);
				if (attrNameStr == SpreadsheetMLMain.rgb_Attribute)
				{
					rgbValue = ST_UnsignedIntHex.Parse(attrValue.Value);
				}
			}
		}

		/// <summary>
		/// The colour is written using the hex type's own ToString, so it is in the same form that
		/// ReadRgbColorElement parses.
		/// </summary>
		public static void WriteRgbColorElement(XmlPartManagerBase partManager, ST_UnsignedIntHex? rgbValue = null)
		{
			partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.rgbColor);

			if (rgbValue != null)
			{
				string value = rgbValue.Value.ToString();
				partManager.XmlWriteManager.WriteAttribute(SpreadsheetMLMain.rgb_Attribute, value);
			}
		}

		/// <summary>
		/// Border sides share one reader. The right element name is passed in and only the style
		/// comes back.
		/// </summary>
		public static void ReadRightElement(XmlPartManagerBase partManager, out ST_BorderStyle styleValue)
		{
			ReadCT_BorderPrElement(partManager, SpreadsheetMLMain.right, out styleValue);
		}

		/// <summary>
		/// This is the right-side counterpart of the shared border writer, with a default style of
		/// none.
		/// </summary>
		public static void WriteRightElement(XmlPartManagerBase partManager, ST_BorderStyle styleValue = ST_BorderStyle.none)
		{
			Excel.NamespaceDefinitions.SpreadsheetMLMain.WriteCT_BorderPrElement(partManager, SpreadsheetMLMain.right, styleValue);
		}

		/// <summary>
		/// Row breaks share the page-break reader with the element name rowBreaks. Any other
		/// page-break element uses the same helper under its own name.
		/// </summary>
		public static void ReadRowBreaksElement(XmlPartManagerBase partManager, out uint countValue, out uint manualBreakCountValue)
		{
			ReadCT_PageBreakElement(partManager, SpreadsheetMLMain.rowBreaks, out countValue, out manualBreakCountValue);
		}

		/// <summary>
		/// This writes through the shared page-break writer, so count and manualBreakCount are
		/// handled there.
		/// </summary>
		public static void WriteRowBreaksElement(XmlPartManagerBase partManager, uint countValue, uint manualBreakCountValue)
		{
			SpreadsheetMLMain.WriteCT_PageBreakElement(partManager, SpreadsheetMLMain.rowBreaks, countValue, manualBreakCountValue);
		}

		/// <summary>
		/// This short overload reads only the row number. It returns 0 when the attribute is
		/// missing.
		/// </summary>
		public static void ReadRowElement(XmlPartManagerBase partManager, out uint rValue)
		{
			// set default values
			rValue = 0;

			foreach (AttributeValue attrValue in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attrName = attrValue.AttributeName;
				string attrNameStr = attrName.GetStrictQualifiedName(partManager.DocumentManager);
				// The row index attribute is matched against the plain name "r" and not a
				// namespace constant, since it is resolved without a prefix.
				if (attrNameStr == "r")
				{
					rValue = uint.Parse(attrValue.Value, CultureInfo.InvariantCulture);
				}
			}
		}

		/// <summary>
		/// The row index is always written, formatted with the invariant culture, and no other row
		/// attributes are written.
		/// </summary>
		public static void WriteRowElement(XmlPartManagerBase partManager, uint rValue)
		{
			partManager.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.row);

			string value = rValue.ToString(CultureInfo.InvariantCulture);
			partManager.XmlWriteManager.WriteAttribute("r", value);
		}

		/// <summary>
		/// This is the full row reader. rValue and htValue are nullable, so an absent row index or
		/// height gives null and not a made-up value. When ignoreSpansValue is true, spansValue
		/// stays null even if the attribute exists.
		/// </summary>
		public static void ReadRowElement(XmlPartManagerBase partManager,
			out uint? rValue, out List<string> spansValue, out uint sValue, out bool customFormatValue, out double? htValue, out bool hiddenValue,
			out bool customHeightValue, out byte outlineLevelValue, out bool collapsedValue, out bool thickTopValue, out bool thickBotValue, out bool phValue, bool ignoreSpansValue = false)
		{
			// set default values
			rValue = null;
			spansValue = null;
			sValue = 0;
			customFormatValue = false;
			htValue = null;
			hiddenValue = false;
			customHeightValue = false;
			outlineLevelValue = 0;
			collapsedValue = false;
			thickTopValue = false;
			thickBotValue = false;
			phValue = false;

			foreach (AttributeValue attrValue in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attrName = attrValue.AttributeName;
				switch (attrName.GetStrictQualifiedName(partManager.DocumentManager))
				{
					// In Office 2007 spreadsheets, the 'r' attribute is not required.
					case "r":
						rValue = uint.Parse(attrValue.Value, CultureInfo.InvariantCulture);
						break;
					case SpreadsheetMLMain.spans_Attribute:
						// Skipping here avoids building the spans list for callers that pass
						// ignoreSpansValue and have no use for it.
						if (ignoreSpansValue == true)
							break;

						// ParseList splits the attribute text, and the identity selector keeps
						// each piece as a string, so "1:5" stays the single text entry "1:5".
						spansValue = ParseList(attrValue.Value, s => s);
						break;
					case "s":
						// The style index also uses a plain, unqualified name and defaults to 0
						// when absent.
						sValue = uint.Parse(attrValue.Value, CultureInfo.InvariantCulture);
						break;
					case SpreadsheetMLMain.customFormat_Attribute:
						customFormatValue = ST_OnOff.ParseBool(attrValue.Value);
						break;
					case SpreadsheetMLMain.ht_Attribute:
						// A height such as "15.75" is parsed with the invariant culture, so the
						// decimal point is read the same way on every locale.
						htValue = double.Parse(attrValue.Value, CultureInfo.InvariantCulture);
						break;
					case SpreadsheetMLMain.hidden_Attribute:
						hiddenValue = ST_OnOff.ParseBool(attrValue.Value);
						break;
					case SpreadsheetMLMain.customHeight_Attribute:
						customHeightValue = ST_OnOff.ParseBool(attrValue.Value);
						break;
					case SpreadsheetMLMain.outlineLevel_Attribute:
						// byte.Parse limits the outline level to 0 through 255. A larger value
						// such as "300" throws an OverflowException.
						outlineLevelValue = byte.Parse(attrValue.Value, CultureInfo.InvariantCulture);
						break;
					case SpreadsheetMLMain.collapsed_Attribute:
						collapsedValue = ST_OnOff.ParseBool(attrValue.Value);
						break;
					case SpreadsheetMLMain.thickTop_Attribute:
						thickTopValue = ST_OnOff.ParseBool(attrValue.Value);
						break;
					case SpreadsheetMLMain.thickBot_Attribute:
						thickBotValue = ST_OnOff.ParseBool(attrValue.Value);
						break;
					case SpreadsheetMLMain.ph_Attribute:
						phValue = ST_OnOff.ParseBool(attrValue.Value);
						break;
				}
			}
		}

		#endregion // Element Methods
	}
}
