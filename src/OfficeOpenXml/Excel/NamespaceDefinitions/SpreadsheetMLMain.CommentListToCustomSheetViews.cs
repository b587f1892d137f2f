using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;


namespace Infragistics.Documents.OfficeOpenXml.Excel.NamespaceDefinitions
{
	internal sealed partial class SpreadsheetMLMain : XmlNamespaceDefinitionBase
	{
		#region Element Methods

		#region commentList

		/// <summary>
		/// Writes the XML start element for 'commentList'.
		/// </summary>
		/// <param name="partManager">The XmlPartManager instance that the element is being written to.</param>
		public static void WriteCommentListElement(XmlPartManagerBase partManager)
		{
			// Only the start element is written here. The caller writes any children and must
			// close the element itself.
			partManager.XmlWriteManager.WriteStartElement(commentList);
		}

		#endregion		// commentList

		#region comments

		/// <summary>
		/// Reads the XML element for 'comments'.
		/// </summary>
		/// <param name="partManager">The XmlPartManager instance that the element is being read from.</param>
		[Conditional("DEBUG")]
		public static void ReadCommentsElement(XmlPartManagerBase partManager)
		{
			#region Read Element

			// This element takes no attributes, so any attribute found fails a debug assert.
			// Because the method is [Conditional("DEBUG")], calls to it are removed from release
			// builds and nothing is reported there.
			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				string qualifiedName = attribute.AttributeName.GetStrictQualifiedName(partManager.DocumentManager);

				Debug.Assert(false, "Unrecognized Attribute: " + qualifiedName);
			}

			#endregion //Read Element
		}


		/// <summary>
		/// Writes the XML start element for 'comments'.
		/// </summary>
		/// <param name="partManager">The XmlPartManager instance that the element is being written to.</param>
		public static void WriteCommentsElement(XmlPartManagerBase partManager)
		{
			// Only the start element is written; the caller supplies the child comments and closes
			// the element.
			partManager.XmlWriteManager.WriteStartElement(comments);
		}

		#endregion		// comments

		#region condense

		/// <summary>
		/// Reads the XML element for 'condense'.
		/// </summary>
		/// <param name="partManager">The XmlPartManager instance that the element is being read from.</param>
		/// <param name="valValue">The value to read out of the 'condense' element.</param>
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "2#")]
		public static void ReadCondenseElement(XmlPartManagerBase partManager,
			out bool valValue)
		{
			// Reading val and choosing its default both happen in the shared boolean-property
			// reader; only the element name is specific to this method.
			ReadCT_BooleanPropertyElement(partManager, condense,
				out valValue);
		}


		/// <summary>
		/// Writes the XML start element for 'condense'.
		/// </summary>
		/// <param name="partManager">The XmlPartManager instance that the element is being written to.</param>
		/// <param name="valValue">The value that will be written to the 'condense' element.</param>
		public static void WriteCondenseElement(XmlPartManagerBase partManager,
			bool valValue = true)
		{
			// valValue defaults to true, so a call without a value writes condense as switched on.
			WriteCT_BooleanPropertyElement(partManager, condense,
				valValue);
		}

		#endregion		// condense

		#region conditionalFormatting

		/// <summary>
		/// Reads the XML element for 'conditionalFormatting'.
		/// </summary>
		/// <param name="partManager">The XmlPartManager instance that the element is being read from.</param>
		/// <param name="sqrefValue">The value to read out of the 'sqref' attribute.</param>
		/// <param name="pivotValue">The value to read out of the 'pivot' attribute.</param>
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "2#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "3#")]
		public static void ReadConditionalFormattingElement(XmlPartManagerBase partManager,
			out List<string> sqrefValue,
			out bool pivotValue)
		{
			// An absent sqref stays null and an absent pivot stays false, and the writer omits the
			// attribute for both values, so a missing attribute round-trips.
			sqrefValue = null;
			pivotValue = false;

			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeQualifiedName = attribute.AttributeName;
				string qualifiedName = attributeQualifiedName.GetStrictQualifiedName(partManager.DocumentManager);
				// There is no default case, so attributes not listed here are skipped silently.
				// The readers for elements without attributes assert instead.
				switch (qualifiedName)
				{
					#region sqref

					case sqref_Attribute:
						// ParseList turns the attribute text into items. The identity delegate
						// keeps each item as the raw string, so the references are not checked or
						// converted here.
						sqrefValue = ParseList(attribute.Value, delegate(string a)
						{

							return a;
						});
						break;

					#endregion	// sqref

					#region pivot

					case pivot_Attribute:
						pivotValue = ST_OnOff.ParseBool(attribute.Value);
						break;

					#endregion	// pivot
				}
			}
		}


		/// <summary>
		/// Writes the XML start element for 'conditionalFormatting'.
		/// </summary>
		/// <param name="partManager">The XmlPartManager instance that the element is being written to.</param>
		/// <param name="sqrefValue">The value that will be written to the 'sqref' attribute.</param>
		/// <param name="pivotValue">The value that will be written to the 'pivot' attribute.</param>
		public static void WriteConditionalFormattingElement(XmlPartManagerBase partManager,
			List<string> sqrefValue,
			bool pivotValue = false)
		{
			// The attributes below follow the start element with no content in between. The
			// element is left open for the caller to fill and close.
			partManager.XmlWriteManager.WriteStartElement(conditionalFormatting);

			string attributeValue;

			// Write sqref attribute
			if (null != sqrefValue)
			{

				// The references are joined with single spaces, so ["A1:B2", "D4"] becomes "A1:B2
				// D4". An empty list still writes the attribute with an empty value; only null
				// leaves it out.
				attributeValue = string.Join(" ", sqrefValue);
				partManager.XmlWriteManager.WriteAttribute(sqref_Attribute, attributeValue);

			}

			// Write pivot attribute
			if (pivotValue)
			{

				// pivot is written only when true. false is also the read default, so leaving it
				// out round-trips.
				attributeValue = ST_OnOff.ToString(pivotValue);
				partManager.XmlWriteManager.WriteAttribute(pivot_Attribute, attributeValue);

			}
		}

		#endregion		// conditionalFormatting

		#region control

		/// <summary>
		/// Reads the XML element for 'control'.
		/// </summary>
		/// <param name="partManager">The XmlPartManager instance that the element is being read from.</param>
		/// <param name="shapeIdValue">The value to read out of the 'shapeId' attribute.</param>
		/// <param name="idValue">The value to read out of the 'r:id' attribute.</param>
		/// <param name="nameValue">The value to read out of the 'name' attribute.</param>
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "2#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "3#")]
		public static void ReadControlElement(XmlPartManagerBase partManager,
			out uint shapeIdValue,
			out string idValue,
			out string nameValue)
		{
			// shapeId stays 0 when the attribute is absent, and WriteControlElement always emits
			// shapeId, so a missing attribute is written back as "0".
			shapeIdValue = 0;
			idValue = null;
			nameValue = null;

			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeQualifiedName = attribute.AttributeName;
				string qualifiedName = attributeQualifiedName.GetStrictQualifiedName(partManager.DocumentManager);
				switch (qualifiedName)
				{
					#region shapeId

					case shapeId_Attribute:
						// UInt32.Parse with the invariant culture throws on a negative number, a
						// decimal, non-digit text or anything above 4294967295. A bad value
						// therefore raises an exception instead of leaving the default of 0.
						shapeIdValue = UInt32.Parse(attribute.Value, System.Globalization.CultureInfo.InvariantCulture);
						break;

					#endregion	// shapeId

					#region r:id

					// The switch keys are strict qualified names, so r:id is matched by the
					// relationships namespace URI followed by the local name, not by the "r"
					// prefix.
					case "http://purl.oclc.org/ooxml/officeDocument/relationships/id":
						idValue = attribute.Value;
						break;

					#endregion	// r:id

					#region name

					case name_Attribute:
						nameValue = attribute.Value;
						break;

					#endregion	// name
				}
			}
		}


		/// <summary>
		/// Writes the XML start element for 'control'.
		/// </summary>
		/// <param name="partManager">The XmlPartManager instance that the element is being written to.</param>
		/// <param name="shapeIdValue">The value that will be written to the 'shapeId' attribute.</param>
		/// <param name="idValue">The value that will be written to the 'r:id' attribute.</param>
		/// <param name="nameValue">The value that will be written to the 'name' attribute.</param>
		public static void WriteControlElement(XmlPartManagerBase partManager,
			uint shapeIdValue,
			string idValue,
			string nameValue = null)
		{
			// The start element comes first, and shapeId, r:id and name follow in that order. The
			// element stays open for the caller.
			partManager.XmlWriteManager.WriteStartElement(control);

			String attributeValue;

			// Write shapeId attribute

			attributeValue = shapeIdValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
			partManager.XmlWriteManager.WriteAttribute(shapeId_Attribute, attributeValue);


			// Write r:id attribute

			attributeValue = idValue;
			// r:id has no default comparison, so idValue goes through as given, null included.
			partManager.XmlWriteManager.WriteAttribute("http://purl.oclc.org/ooxml/officeDocument/relationships/id", attributeValue);




			// Write name attribute
			attributeValue = nameValue;

			// name has no default comparison either, so nameValue goes through as given, null
			// included.
			partManager.XmlWriteManager.WriteAttribute(name_Attribute, attributeValue);

		}

		#endregion		// control

		#region controlPr

		/// <summary>
		/// Reads the XML element for 'controlPr'.
		/// </summary>
		/// <param name="partManager">The XmlPartManager instance that the element is being read from.</param>
		/// <param name="lockedValue">The value to read out of the 'locked' attribute.</param>
		/// <param name="defaultSizeValue">The value to read out of the 'defaultSize' attribute.</param>
		/// <param name="printValue">The value to read out of the 'print' attribute.</param>
		/// <param name="disabledValue">The value to read out of the 'disabled' attribute.</param>
		/// <param name="recalcAlwaysValue">The value to read out of the 'recalcAlways' attribute.</param>
		/// <param name="uiObjectValue">The value to read out of the 'uiObject' attribute.</param>
		/// <param name="autoFillValue">The value to read out of the 'autoFill' attribute.</param>
		/// <param name="autoLineValue">The value to read out of the 'autoLine' attribute.</param>
		/// <param name="autoPictValue">The value to read out of the 'autoPict' attribute.</param>
		/// <param name="macroValue">The value to read out of the 'macro' attribute.</param>
		/// <param name="altTextValue">The value to read out of the 'altText' attribute.</param>
		/// <param name="linkedCellValue">The value to read out of the 'linkedCell' attribute.</param>
		/// <param name="listFillRangeValue">The value to read out of the 'listFillRange' attribute.</param>
		/// <param name="cfValue">The value to read out of the 'cf' attribute.</param>
		/// <param name="idValue">The value to read out of the 'r:id' attribute.</param>
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "2#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "3#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "4#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "5#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "6#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "7#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "8#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "9#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "10#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "11#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "12#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "13#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "14#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "15#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "16#")]
		public static void ReadControlPrElement(XmlPartManagerBase partManager,
			out bool lockedValue,
			out bool defaultSizeValue,
			out bool printValue,
			out bool disabledValue,
			out bool recalcAlwaysValue,
			out bool uiObjectValue,
			out bool autoFillValue,
			out bool autoLineValue,
			out bool autoPictValue,
			out string macroValue,
			out string altTextValue,
			out string linkedCellValue,
			out string listFillRangeValue,
			out string cfValue,
			out string idValue)
		{
			// These defaults mirror the parameter defaults of WriteControlPrElement, including cf
			// = "pict" and true for locked, defaultSize, print, autoFill, autoLine and autoPict.
			// Keep the two lists in step.
			lockedValue = true;
			defaultSizeValue = true;
			printValue = true;
			disabledValue = false;
			recalcAlwaysValue = false;
			uiObjectValue = false;
			autoFillValue = true;
			autoLineValue = true;
			autoPictValue = true;
			macroValue = null;
			altTextValue = null;
			linkedCellValue = null;
			listFillRangeValue = null;
			cfValue = "pict";
			idValue = null;

			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeQualifiedName = attribute.AttributeName;
				string qualifiedName = attributeQualifiedName.GetStrictQualifiedName(partManager.DocumentManager);
				switch (qualifiedName)
				{
					#region locked

					case locked_Attribute:
						lockedValue = ST_OnOff.ParseBool(attribute.Value);
						break;

					#endregion	// locked

					#region defaultSize

					case defaultSize_Attribute:
						defaultSizeValue = ST_OnOff.ParseBool(attribute.Value);
						break;

					#endregion	// defaultSize

					#region print

					case print_Attribute:
						printValue = ST_OnOff.ParseBool(attribute.Value);
						break;

					#endregion	// print

					#region disabled

					case disabled_Attribute:
						disabledValue = ST_OnOff.ParseBool(attribute.Value);
						break;

					#endregion	// disabled

					#region recalcAlways

					case recalcAlways_Attribute:
						recalcAlwaysValue = ST_OnOff.ParseBool(attribute.Value);
						break;

					#endregion	// recalcAlways

					#region uiObject

					case uiObject_Attribute:
						uiObjectValue = ST_OnOff.ParseBool(attribute.Value);
						break;

					#endregion	// uiObject

					#region autoFill

					case autoFill_Attribute:
						autoFillValue = ST_OnOff.ParseBool(attribute.Value);
						break;

					#endregion	// autoFill

					#region autoLine

					case autoLine_Attribute:
						autoLineValue = ST_OnOff.ParseBool(attribute.Value);
						break;

					#endregion	// autoLine

					#region autoPict

					case autoPict_Attribute:
						autoPictValue = ST_OnOff.ParseBool(attribute.Value);
						break;

					#endregion	// autoPict

					#region macro

					case macro_Attribute:
						macroValue = attribute.Value;
						break;

					#endregion	// macro

					#region altText

					case altText_Attribute:
						altTextValue = attribute.Value;
						break;

					#endregion	// altText

					#region linkedCell

					case linkedCell_Attribute:
						linkedCellValue = attribute.Value;
						break;

					#endregion	// linkedCell

					#region listFillRange

					case listFillRange_Attribute:
						listFillRangeValue = attribute.Value;
						break;

					#endregion	// listFillRange

					#region cf

					case cf_Attribute:
						cfValue = attribute.Value;
						break;

					#endregion	// cf

					#region r:id

					// As in ReadControlElement, r:id is matched by its strict qualified name
					// rather than its prefix.
					case "http://purl.oclc.org/ooxml/officeDocument/relationships/id":
						idValue = attribute.Value;
						break;

					#endregion	// r:id
				}
			}
		}


		/// <summary>
		/// Writes the XML start element for 'controlPr'.
		/// </summary>
		/// <param name="partManager">The XmlPartManager instance that the element is being written to.</param>
		/// <param name="lockedValue">The value that will be written to the 'locked' attribute.</param>
		/// <param name="defaultSizeValue">The value that will be written to the 'defaultSize' attribute.</param>
		/// <param name="printValue">The value that will be written to the 'print' attribute.</param>
		/// <param name="disabledValue">The value that will be written to the 'disabled' attribute.</param>
		/// <param name="recalcAlwaysValue">The value that will be written to the 'recalcAlways' attribute.</param>
		/// <param name="uiObjectValue">The value that will be written to the 'uiObject' attribute.</param>
		/// <param name="autoFillValue">The value that will be written to the 'autoFill' attribute.</param>
		/// <param name="autoLineValue">The value that will be written to the 'autoLine' attribute.</param>
		/// <param name="autoPictValue">The value that will be written to the 'autoPict' attribute.</param>
		/// <param name="macroValue">The value that will be written to the 'macro' attribute.</param>
		/// <param name="altTextValue">The value that will be written to the 'altText' attribute.</param>
		/// <param name="linkedCellValue">The value that will be written to the 'linkedCell' attribute.</param>
		/// <param name="listFillRangeValue">The value that will be written to the 'listFillRange' attribute.</param>
		/// <param name="cfValue">The value that will be written to the 'cf' attribute.</param>
		/// <param name="idValue">The value that will be written to the 'r:id' attribute.</param>
		public static void WriteControlPrElement(XmlPartManagerBase partManager,
			bool lockedValue = true,
			bool defaultSizeValue = true,
			bool printValue = true,
			bool disabledValue = false,
			bool recalcAlwaysValue = false,
			bool uiObjectValue = false,
			bool autoFillValue = true,
			bool autoLineValue = true,
			bool autoPictValue = true,
			string macroValue = null,
			string altTextValue = null,
			string linkedCellValue = null,
			string listFillRangeValue = null,
			string cfValue = "pict",
			string idValue = null)
		{
			// Each flag below is written only when it differs from its parameter default, which is
			// the same default ReadControlPrElement assigns. The string attributes after autoPict
			// get no such check.
			partManager.XmlWriteManager.WriteStartElement(controlPr);

			string attributeValue;

			// Write locked attribute
			if (lockedValue != true)
			{

				attributeValue = ST_OnOff.ToString(lockedValue);
				partManager.XmlWriteManager.WriteAttribute(locked_Attribute, attributeValue);

			}

			// Write defaultSize attribute
			if (defaultSizeValue != true)
			{

				attributeValue = ST_OnOff.ToString(defaultSizeValue);
				partManager.XmlWriteManager.WriteAttribute(defaultSize_Attribute, attributeValue);

			}

			// Write print attribute
			if (printValue != true)
			{

				attributeValue = ST_OnOff.ToString(printValue);
				partManager.XmlWriteManager.WriteAttribute(print_Attribute, attributeValue);

			}

			// Write disabled attribute
			if (disabledValue != false)
			{

				attributeValue = ST_OnOff.ToString(disabledValue);
				partManager.XmlWriteManager.WriteAttribute(disabled_Attribute, attributeValue);

			}

			// Write recalcAlways attribute
			if (recalcAlwaysValue != false)
			{

				attributeValue = ST_OnOff.ToString(recalcAlwaysValue);
				partManager.XmlWriteManager.WriteAttribute(recalcAlways_Attribute, attributeValue);

			}

			// Write uiObject attribute
			if (uiObjectValue != false)
			{

				attributeValue = ST_OnOff.ToString(uiObjectValue);
				partManager.XmlWriteManager.WriteAttribute(uiObject_Attribute, attributeValue);

			}

			// Write autoFill attribute
			if (autoFillValue != true)
			{

				attributeValue = ST_OnOff.ToString(autoFillValue);
				partManager.XmlWriteManager.WriteAttribute(autoFill_Attribute, attributeValue);

			}

			// Write autoLine attribute
			if (autoLineValue != true)
			{

				attributeValue = ST_OnOff.ToString(autoLineValue);
				partManager.XmlWriteManager.WriteAttribute(autoLine_Attribute, attributeValue);

			}

			// Write autoPict attribute
			if (autoPictValue != true)
			{

				attributeValue = ST_OnOff.ToString(autoPictValue);
				partManager.XmlWriteManager.WriteAttribute(autoPict_Attribute, attributeValue);

			}

			// Write macro attribute
			attributeValue = macroValue;

			// macro is written through the DrawingNamespaceDefinitionBase helper, not through
			// WriteAttribute like the attributes around it.
			DrawingNamespaceDefinitionBase.WriteMacroAttribute(partManager, attributeValue);


			// Write altText attribute
			attributeValue = altTextValue;

			partManager.XmlWriteManager.WriteAttribute(altText_Attribute, attributeValue);


			// Write linkedCell attribute
			attributeValue = linkedCellValue;

			partManager.XmlWriteManager.WriteAttribute(linkedCell_Attribute, attributeValue);


			// Write listFillRange attribute
			attributeValue = listFillRangeValue;

			partManager.XmlWriteManager.WriteAttribute(listFillRange_Attribute, attributeValue);


			// Write cf attribute
			attributeValue = cfValue;

			// The default check used for the flags is not applied to cf, so a cf equal to the read
			// default "pict" is still passed on to be written.
			partManager.XmlWriteManager.WriteAttribute(cf_Attribute, attributeValue);


			// Write r:id attribute

			attributeValue = idValue;
			partManager.XmlWriteManager.WriteAttribute("http://purl.oclc.org/ooxml/officeDocument/relationships/id", attributeValue);

		}

		#endregion		// controlPr

		#region controls

		/// <summary>
		/// Reads the XML element for 'controls'.
		/// </summary>
		/// <param name="partManager">The XmlPartManager instance that the element is being read from.</param>
		[Conditional("DEBUG")]
		public static void ReadControlsElement(XmlPartManagerBase partManager)
		{
			#region Read Element

			// As with comments, every attribute here trips the assert, and only in DEBUG builds.
			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				string qualifiedName = attribute.AttributeName.GetStrictQualifiedName(partManager.DocumentManager);

				Debug.Assert(false, "Unrecognized Attribute: " + qualifiedName);
			}

			#endregion //Read Element
		}


		/// <summary>
		/// Writes the XML start element for 'controls'.
		/// </summary>
		/// <param name="partManager">The XmlPartManager instance that the element is being written to.</param>
		public static void WriteControlsElement(XmlPartManagerBase partManager)
		{
			// Only the start element is written; the caller writes the child controls and closes
			// the element.
			partManager.XmlWriteManager.WriteStartElement(controls);
		}

		#endregion		// controls

		#region customChartSheetView

		/// <summary>
		/// Reads the XML element for 'customChartSheetView'.
		/// </summary>
		/// <param name="partManager">The XmlPartManager instance that the element is being read from.</param>
		/// <param name="guidValue">The value to read out of the 'guid' attribute.</param>
		/// <param name="scaleValue">The value to read out of the 'scale' attribute.</param>
		/// <param name="stateValue">The value to read out of the 'state' attribute.</param>
		/// <param name="zoomToFitValue">The value to read out of the 'zoomToFit' attribute.</param>
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "2#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "3#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "4#")]
		public static void ReadCustomChartSheetViewElement(XmlPartManagerBase partManager,
			out ST_Guid guidValue,
			out uint scaleValue,
			out ST_SheetState stateValue,
			out bool zoomToFitValue)
		{
			// These starting values match the parameter defaults that
			// WriteCustomChartSheetViewElement compares against. A default changed here must also
			// be changed in that signature and its checks, or omitted attributes stop
			// round-tripping.
			guidValue = default(ST_Guid);
			scaleValue = defaultScaleValue;
			stateValue = ST_SheetState.visible;
			zoomToFitValue = false;

			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeQualifiedName = attribute.AttributeName;
				string qualifiedName = attributeQualifiedName.GetStrictQualifiedName(partManager.DocumentManager);
				switch (qualifiedName)
				{
					#region guid

					case guid_Attribute:
						guidValue = ST_Guid.Parse(attribute.Value);
						break;

					#endregion	// guid

					#region scale

					case scale_Attribute:
						// A scale that is not a valid unsigned integer throws here; the default is
						// not kept in that case.
						scaleValue = UInt32.Parse(attribute.Value, System.Globalization.CultureInfo.InvariantCulture);
						break;

					#endregion	// scale

					#region state

					case state_Attribute:
						stateValue = ParseAttributeEnumValue<ST_SheetState>(attribute.Value, stateValue);
						break;

					#endregion	// state

					#region zoomToFit

					case zoomToFit_Attribute:
						zoomToFitValue = ST_OnOff.ParseBool(attribute.Value);
						break;

					#endregion	// zoomToFit
				}
			}
		}


		/// <summary>
		/// Writes the XML start element for 'customChartSheetView'.
		/// </summary>
		/// <param name="partManager">The XmlPartManager instance that the element is being written to.</param>
		/// <param name="guidValue">The value that will be written to the 'guid' attribute.</param>
		/// <param name="scaleValue">The value that will be written to the 'scale' attribute.</param>
		/// <param name="stateValue">The value that will be written to the 'state' attribute.</param>
		/// <param name="zoomToFitValue">The value that will be written to the 'zoomToFit' attribute.</param>
		public static void WriteCustomChartSheetViewElement(XmlPartManagerBase partManager,
			ST_Guid guidValue,
			uint scaleValue = defaultScaleValue,
			ST_SheetState stateValue = ST_SheetState.visible,
			bool zoomToFitValue = false)
		{
			// The element name written is customSheetView, the same name the worksheet variant
			// writes. The chart-sheet form differs only in carrying fewer attributes: guid, scale,
			// state and zoomToFit.
			partManager.XmlWriteManager.WriteStartElement(customSheetView);

			string attributeValue;

			// Write guid attribute

			attributeValue = guidValue.ToString();
			// guid has no default check and is always written. When the reader found no guid, the
			// default(ST_Guid) it left is written out as it stands.
			partManager.XmlWriteManager.WriteAttribute(guid_Attribute, attributeValue);


			// Write scale attribute
			if (scaleValue != defaultScaleValue)
			{

				attributeValue = scaleValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
				partManager.XmlWriteManager.WriteAttribute(scale_Attribute, attributeValue);

			}

			// Write state attribute
			if (stateValue != ST_SheetState.visible)
			{

				attributeValue = GetEnumAttributeString<ST_SheetState>(stateValue);
				partManager.XmlWriteManager.WriteAttribute(state_Attribute, attributeValue);

			}

			// Write zoomToFit attribute
			if (zoomToFitValue != false)
			{

				attributeValue = ST_OnOff.ToString(zoomToFitValue);
				partManager.XmlWriteManager.WriteAttribute(zoomToFit_Attribute, attributeValue);

			}
		}

		#endregion		// customChartSheetView

		#region customFilter

		/// <summary>
		/// Reads the XML element for 'customFilter'.
		/// </summary>
		/// <param name="partManager">The XmlPartManager instance that the element is being read from.</param>
		/// <param name="valValue">The value to read out of the 'val' attribute.</param>
		/// <param name="operatorValue">The value to read out of the 'operator' attribute.</param>
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "2#")]
		public static void ReadCustomFilterElement(XmlPartManagerBase partManager,
			out string valValue,
			out ST_FilterOperator operatorValue)
		{
			// operator starts at equal, the value WriteCustomFilterElement omits. val stays null
			// when absent.
			operatorValue = ST_FilterOperator.equal;
			valValue = null;

			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeQualifiedName = attribute.AttributeName;
				string qualifiedName = attributeQualifiedName.GetStrictQualifiedName(partManager.DocumentManager);
				switch (qualifiedName)
				{
					#region operator

					case operator_Attribute:
						operatorValue = ParseAttributeEnumValue<ST_FilterOperator>(attribute.Value, operatorValue);
						break;

					#endregion	// operator

					#region val

					case val_Attribute:
						valValue = attribute.Value;
						break;

					#endregion	// val
				}
			}
		}


		/// <summary>
		/// Writes the XML start element for 'customFilter'.
		/// </summary>
		/// <param name="partManager">The XmlPartManager instance that the element is being written to.</param>
		/// <param name="valValue">The value that will be written to the 'val' attribute.</param>
		/// <param name="operatorValue">The value that will be written to the 'operator' attribute.</param>
		public static void WriteCustomFilterElement(XmlPartManagerBase partManager,
			string valValue,
			ST_FilterOperator operatorValue = ST_FilterOperator.equal)
		{
			partManager.XmlWriteManager.WriteStartElement(customFilter);

			string attributeValue;

			// Write operator attribute
			if (operatorValue != ST_FilterOperator.equal)
			{

				attributeValue = GetEnumAttributeString<ST_FilterOperator>(operatorValue);
				partManager.XmlWriteManager.WriteAttribute(operator_Attribute, attributeValue);

			}


			// Write val attribute

			attributeValue = valValue;
			// val is written after operator, so whenever operator is present it comes first in the
			// output. val gets no default check.
			partManager.XmlWriteManager.WriteAttribute(val_Attribute, attributeValue);
		}

		#endregion		// customFilter

		#region customFilters

		/// <summary>
		/// Reads the XML element for 'customFilters'.
		/// </summary>
		/// <param name="partManager">The XmlPartManager instance that the element is being read from.</param>
		/// <param name="andValue">The value to read out of the 'and' attribute.</param>
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#")]
		public static void ReadCustomFiltersElement(XmlPartManagerBase partManager,
			out bool andValue)
		{
			// A missing 'and' and an explicit false read the same, and both write nothing.
			andValue = false;

			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeQualifiedName = attribute.AttributeName;
				string qualifiedName = attributeQualifiedName.GetStrictQualifiedName(partManager.DocumentManager);
				switch (qualifiedName)
				{
					#region and

					case and_Attribute:
						andValue = ST_OnOff.ParseBool(attribute.Value);
						break;

						#endregion	// and
				}
			}
		}

		/// <summary>
		/// Writes the XML start element for 'customFilters'.
		/// </summary>
		/// <param name="partManager">The XmlPartManager instance that the element is being written to.</param>
		/// <param name="andValue">The value that will be written to the 'and' attribute.</param>
		public static void WriteCustomFiltersElement(XmlPartManagerBase partManager,
			bool andValue = false)
		{
			partManager.XmlWriteManager.WriteStartElement(customFilters);

			string attributeValue;

			// Write and attribute
			if (andValue != false)
			{

				attributeValue = ST_OnOff.ToString(andValue);
				partManager.XmlWriteManager.WriteAttribute(and_Attribute, attributeValue);

			}
		}

		#endregion		// customFilters

		#region customSheetView

		/// <summary>
		/// Reads the XML element for 'customSheetView'.
		/// </summary>
		/// <param name="partManager">The XmlPartManager instance that the element is being read from.</param>
		/// <param name="guidValue">The value to read out of the 'guid' attribute.</param>
		/// <param name="scaleValue">The value to read out of the 'scale' attribute.</param>
		/// <param name="colorIdValue">The value to read out of the 'colorId' attribute.</param>
		/// <param name="showPageBreaksValue">The value to read out of the 'showPageBreaks' attribute.</param>
		/// <param name="showFormulasValue">The value to read out of the 'showFormulas' attribute.</param>
		/// <param name="showGridLinesValue">The value to read out of the 'showGridLines' attribute.</param>
		/// <param name="showRowColValue">The value to read out of the 'showRowCol' attribute.</param>
		/// <param name="outlineSymbolsValue">The value to read out of the 'outlineSymbols' attribute.</param>
		/// <param name="zeroValuesValue">The value to read out of the 'zeroValues' attribute.</param>
		/// <param name="fitToPageValue">The value to read out of the 'fitToPage' attribute.</param>
		/// <param name="printAreaValue">The value to read out of the 'printArea' attribute.</param>
		/// <param name="filterValue">The value to read out of the 'filter' attribute.</param>
		/// <param name="showAutoFilterValue">The value to read out of the 'showAutoFilter' attribute.</param>
		/// <param name="hiddenRowsValue">The value to read out of the 'hiddenRows' attribute.</param>
		/// <param name="hiddenColumnsValue">The value to read out of the 'hiddenColumns' attribute.</param>
		/// <param name="stateValue">The value to read out of the 'state' attribute.</param>
		/// <param name="filterUniqueValue">The value to read out of the 'filterUnique' attribute.</param>
		/// <param name="viewValue">The value to read out of the 'view' attribute.</param>
		/// <param name="showRulerValue">The value to read out of the 'showRuler' attribute.</param>
		/// <param name="topLeftCellValue">The value to read out of the 'topLeftCell' attribute.</param>
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "2#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "3#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "4#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "5#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "6#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "7#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "8#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "9#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "10#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "11#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "12#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "13#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "14#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "15#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "16#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "17#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "18#")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "19#")]
		public static void ReadCustomSheetViewElement(XmlPartManagerBase partManager,
			out ST_Guid guidValue,
			out uint scaleValue,
			out uint colorIdValue,
			out bool showPageBreaksValue,
			out bool showFormulasValue,
			out bool showGridLinesValue,
			out bool showRowColValue,
			out bool outlineSymbolsValue,
			out bool zeroValuesValue,
			out bool fitToPageValue,
			out bool printAreaValue,
			out bool filterValue,
			out bool showAutoFilterValue,
			out bool hiddenRowsValue,
			out bool hiddenColumnsValue,
			out ST_SheetState stateValue,
			out bool filterUniqueValue,
			out ST_SheetViewType viewValue,
			out bool showRulerValue,
			out string topLeftCellValue)
		{
			// Each out value starts at the default that WriteCustomSheetViewElement skips, so an
			// attribute left out on write reads back as the value that was passed in.
			// showGridLines, showRowCol, outlineSymbols, zeroValues and showRuler default to true,
			// and the other flags default to false.
			guidValue = default(ST_Guid);
			scaleValue = defaultScaleValue;
			// The literal 64 appears here, as the parameter default of
			// WriteCustomSheetViewElement, and in its "!= 64" check. All three must agree, or an
			// omitted colorId will read back as a different value from the one that was skipped.
			colorIdValue = 64;
			showPageBreaksValue = false;
			showFormulasValue = false;
			showGridLinesValue = true;
			showRowColValue = true;
			outlineSymbolsValue = true;
			zeroValuesValue = true;
			fitToPageValue = false;
			printAreaValue = false;
			filterValue = false;
			showAutoFilterValue = false;
			hiddenRowsValue = false;
			hiddenColumnsValue = false;
			stateValue = ST_SheetState.visible;
			filterUniqueValue = false;
			viewValue = ST_SheetViewType.normal;
			showRulerValue = true;
			topLeftCellValue = null;

			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeQualifiedName = attribute.AttributeName;
				string qualifiedName = attributeQualifiedName.GetStrictQualifiedName(partManager.DocumentManager);
				switch (qualifiedName)
				{
					#region guid

					case guid_Attribute:
						guidValue = ST_Guid.Parse(attribute.Value);
						break;

					#endregion	// guid

					#region scale

					case scale_Attribute:
						// A scale that is not a valid unsigned integer throws here; the default is
						// not kept in that case.
						scaleValue = UInt32.Parse(attribute.Value, System.Globalization.CultureInfo.InvariantCulture);
						break;

					#endregion	// scale

					#region colorId

					case colorId_Attribute:
						// As with scale, a non-numeric or out-of-range colorId throws rather than
						// leaving 64.
						colorIdValue = UInt32.Parse(attribute.Value, System.Globalization.CultureInfo.InvariantCulture);
						break;

					#endregion	// colorId

					#region showPageBreaks

					case showPageBreaks_Attribute:
						showPageBreaksValue = ST_OnOff.ParseBool(attribute.Value);
						break;

					#endregion	// showPageBreaks

					#region showFormulas

					case showFormulas_Attribute:
						showFormulasValue = ST_OnOff.ParseBool(attribute.Value);
						break;

					#endregion	// showFormulas

					#region showGridLines

					case showGridLines_Attribute:
						showGridLinesValue = ST_OnOff.ParseBool(attribute.Value);
						break;

					#endregion	// showGridLines

					#region showRowCol

					case showRowCol_Attribute:
						showRowColValue = ST_OnOff.ParseBool(attribute.Value);
						break;

					#endregion	// showRowCol

					#region outlineSymbols

					case outlineSymbols_Attribute:
						outlineSymbolsValue = ST_OnOff.ParseBool(attribute.Value);
						break;

					#endregion	// outlineSymbols

					#region zeroValues

					case zeroValues_Attribute:
						zeroValuesValue = ST_OnOff.ParseBool(attribute.Value);
						break;

					#endregion	// zeroValues

					#region fitToPage

					case fitToPage_Attribute:
						fitToPageValue = ST_OnOff.ParseBool(attribute.Value);
						break;

					#endregion	// fitToPage

					#region printArea

					case printArea_Attribute:
						printAreaValue = ST_OnOff.ParseBool(attribute.Value);
						break;

					#endregion	// printArea

					#region filter

					case filter_Attribute:
						filterValue = ST_OnOff.ParseBool(attribute.Value);
						break;

					#endregion	// filter

					#region showAutoFilter

					case showAutoFilter_Attribute:
						showAutoFilterValue = ST_OnOff.ParseBool(attribute.Value);
						break;

					#endregion	// showAutoFilter

					#region hiddenRows

					case hiddenRows_Attribute:
						hiddenRowsValue = ST_OnOff.ParseBool(attribute.Value);
						break;

					#endregion	// hiddenRows

					#region hiddenColumns

					case hiddenColumns_Attribute:
						hiddenColumnsValue = ST_OnOff.ParseBool(attribute.Value);
						break;

					#endregion	// hiddenColumns

					#region state

					case state_Attribute:
						stateValue = ParseAttributeEnumValue<ST_SheetState>(attribute.Value, stateValue);
						break;

					#endregion	// state

					#region filterUnique

					case filterUnique_Attribute:
						filterUniqueValue = ST_OnOff.ParseBool(attribute.Value);
						break;

					#endregion	// filterUnique

					#region view

					case view_Attribute:
						viewValue = ParseAttributeEnumValue<ST_SheetViewType>(attribute.Value, viewValue);
						break;

					#endregion	// view

					#region showRuler

					case showRuler_Attribute:
						showRulerValue = ST_OnOff.ParseBool(attribute.Value);
						break;

					#endregion	// showRuler

					#region topLeftCell

					case topLeftCell_Attribute:
						topLeftCellValue = attribute.Value;
						break;

					#endregion	// topLeftCell
				}
			}
		}


		/// <summary>
		/// Writes the XML start element for 'customSheetView'.
		/// </summary>
		/// <param name="partManager">The XmlPartManager instance that the element is being written to.</param>
		/// <param name="guidValue">The value that will be written to the 'guid' attribute.</param>
		/// <param name="scaleValue">The value that will be written to the 'scale' attribute.</param>
		/// <param name="colorIdValue">The value that will be written to the 'colorId' attribute.</param>
		/// <param name="showPageBreaksValue">The value that will be written to the 'showPageBreaks' attribute.</param>
		/// <param name="showFormulasValue">The value that will be written to the 'showFormulas' attribute.</param>
		/// <param name="showGridLinesValue">The value that will be written to the 'showGridLines' attribute.</param>
		/// <param name="showRowColValue">The value that will be written to the 'showRowCol' attribute.</param>
		/// <param name="outlineSymbolsValue">The value that will be written to the 'outlineSymbols' attribute.</param>
		/// <param name="zeroValuesValue">The value that will be written to the 'zeroValues' attribute.</param>
		/// <param name="fitToPageValue">The value that will be written to the 'fitToPage' attribute.</param>
		/// <param name="printAreaValue">The value that will be written to the 'printArea' attribute.</param>
		/// <param name="filterValue">The value that will be written to the 'filter' attribute.</param>
		/// <param name="showAutoFilterValue">The value that will be written to the 'showAutoFilter' attribute.</param>
		/// <param name="hiddenRowsValue">The value that will be written to the 'hiddenRows' attribute.</param>
		/// <param name="hiddenColumnsValue">The value that will be written to the 'hiddenColumns' attribute.</param>
		/// <param name="stateValue">The value that will be written to the 'state' attribute.</param>
		/// <param name="filterUniqueValue">The value that will be written to the 'filterUnique' attribute.</param>
		/// <param name="viewValue">The value that will be written to the 'view' attribute.</param>
		/// <param name="showRulerValue">The value that will be written to the 'showRuler' attribute.</param>
		/// <param name="topLeftCellValue">The value that will be written to the 'topLeftCell' attribute.</param>
		public static void WriteCustomSheetViewElement(XmlPartManagerBase partManager,
			ST_Guid guidValue,
			uint scaleValue = defaultScaleValue,
			uint colorIdValue = 64,
			bool showPageBreaksValue = false,
			bool showFormulasValue = false,
			bool showGridLinesValue = true,
			bool showRowColValue = true,
			bool outlineSymbolsValue = true,
			bool zeroValuesValue = true,
			bool fitToPageValue = false,
			bool printAreaValue = false,
			bool filterValue = false,
			bool showAutoFilterValue = false,
			bool hiddenRowsValue = false,
			bool hiddenColumnsValue = false,
			ST_SheetState stateValue = ST_SheetState.visible,
			bool filterUniqueValue = false,
			ST_SheetViewType viewValue = ST_SheetViewType.normal,
			bool showRulerValue = true,
			string topLeftCellValue = null)
		{
			// Every attribute except guid and topLeftCell is compared with its default and left
			// out when equal. The output follows the order of the statements below, not the order
			// the attributes were read in.
			partManager.XmlWriteManager.WriteStartElement(customSheetView);

			string attributeValue;

			// Write guid attribute

			attributeValue = guidValue.ToString();
			// guid is always written, with no default comparison; it is the only attribute here
			// besides topLeftCell that skips the check.
			partManager.XmlWriteManager.WriteAttribute(guid_Attribute, attributeValue);


			// Write scale attribute
			if (scaleValue != defaultScaleValue)
			{

				attributeValue = scaleValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
				partManager.XmlWriteManager.WriteAttribute(scale_Attribute, attributeValue);

			}

			// Write colorId attribute
			if (colorIdValue != 64)
			{

				attributeValue = colorIdValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
				partManager.XmlWriteManager.WriteAttribute(colorId_Attribute, attributeValue);

			}

			// Write showPageBreaks attribute
			if (showPageBreaksValue != false)
			{

				attributeValue = ST_OnOff.ToString(showPageBreaksValue);
				partManager.XmlWriteManager.WriteAttribute(showPageBreaks_Attribute, attributeValue);

			}

			// Write showFormulas attribute
			if (showFormulasValue != false)
			{

				attributeValue = ST_OnOff.ToString(showFormulasValue);
				partManager.XmlWriteManager.WriteAttribute(showFormulas_Attribute, attributeValue);

			}

			// Write showGridLines attribute
			if (showGridLinesValue != true)
			{

				attributeValue = ST_OnOff.ToString(showGridLinesValue);
				partManager.XmlWriteManager.WriteAttribute(showGridLines_Attribute, attributeValue);

			}

			// Write showRowCol attribute
			if (showRowColValue != true)
			{

				attributeValue = ST_OnOff.ToString(showRowColValue);
				partManager.XmlWriteManager.WriteAttribute(showRowCol_Attribute, attributeValue);

			}

			// Write outlineSymbols attribute
			if (outlineSymbolsValue != true)
			{

				attributeValue = ST_OnOff.ToString(outlineSymbolsValue);
				partManager.XmlWriteManager.WriteAttribute(outlineSymbols_Attribute, attributeValue);

			}

			// Write zeroValues attribute
			if (zeroValuesValue != true)
			{

				attributeValue = ST_OnOff.ToString(zeroValuesValue);
				partManager.XmlWriteManager.WriteAttribute(zeroValues_Attribute, attributeValue);

			}

			// Write fitToPage attribute
			if (fitToPageValue != false)
			{

				attributeValue = ST_OnOff.ToString(fitToPageValue);
				partManager.XmlWriteManager.WriteAttribute(fitToPage_Attribute, attributeValue);

			}

			// Write printArea attribute
			if (printAreaValue != false)
			{

				attributeValue = ST_OnOff.ToString(printAreaValue);
				partManager.XmlWriteManager.WriteAttribute(printArea_Attribute, attributeValue);

			}

			// Write filter attribute
			if (filterValue != false)
			{

				attributeValue = ST_OnOff.ToString(filterValue);
				partManager.XmlWriteManager.WriteAttribute(filter_Attribute, attributeValue);

			}

			// Write showAutoFilter attribute
			if (showAutoFilterValue != false)
			{

				attributeValue = ST_OnOff.ToString(showAutoFilterValue);
				partManager.XmlWriteManager.WriteAttribute(showAutoFilter_Attribute, attributeValue);

			}

			// Write hiddenRows attribute
			if (hiddenRowsValue != false)
			{

				attributeValue = ST_OnOff.ToString(hiddenRowsValue);
				partManager.XmlWriteManager.WriteAttribute(hiddenRows_Attribute, attributeValue);

			}

			// Write hiddenColumns attribute
			if (hiddenColumnsValue != false)
			{

				attributeValue = ST_OnOff.ToString(hiddenColumnsValue);
				partManager.XmlWriteManager.WriteAttribute(hiddenColumns_Attribute, attributeValue);

			}

			// Write state attribute
			if (stateValue != ST_SheetState.visible)
			{

				attributeValue = GetEnumAttributeString<ST_SheetState>(stateValue);
				partManager.XmlWriteManager.WriteAttribute(state_Attribute, attributeValue);

			}

			// Write filterUnique attribute
			if (filterUniqueValue != false)
			{

				attributeValue = ST_OnOff.ToString(filterUniqueValue);
				partManager.XmlWriteManager.WriteAttribute(filterUnique_Attribute, attributeValue);

			}

			// Write view attribute
			if (viewValue != ST_SheetViewType.normal)
			{

				attributeValue = GetEnumAttributeString<ST_SheetViewType>(viewValue);
				partManager.XmlWriteManager.WriteAttribute(view_Attribute, attributeValue);

			}

			// Write showRuler attribute
			if (showRulerValue != true)
			{

				attributeValue = ST_OnOff.ToString(showRulerValue);
				partManager.XmlWriteManager.WriteAttribute(showRuler_Attribute, attributeValue);

			}

			// Write topLeftCell attribute
			attributeValue = topLeftCellValue;

			// topLeftCell is passed through as given, null included, with no default comparison.
			partManager.XmlWriteManager.WriteAttribute(topLeftCell_Attribute, attributeValue);

		}

		#endregion		// customSheetView

		#region customSheetViews

		/// <summary>
		/// Reads the XML element for 'customSheetViews'.
		/// </summary>
		/// <param name="partManager">The XmlPartManager instance that the element is being read from.</param>
		[Conditional("DEBUG")]
		public static void ReadCustomSheetViewsElement(XmlPartManagerBase partManager)
		{
			#region Read Element

			// As with comments, every attribute here trips the assert, and only in DEBUG builds.
			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				string qualifiedName = attribute.AttributeName.GetStrictQualifiedName(partManager.DocumentManager);

				Debug.Assert(false, "Unrecognized Attribute: " + qualifiedName);
			}

			#endregion //Read Element
		}

		/// <summary>
		/// Writes the XML start element for 'customSheetViews'.
		/// </summary>
		/// <param name="partManager">The XmlPartManager instance that the element is being written to.</param>
		public static void WriteCustomSheetViewsElement(XmlPartManagerBase partManager)
		{
			// Only the start element is written; the caller writes the child views and closes the
			// element.
			partManager.XmlWriteManager.WriteStartElement(customSheetViews);
		}

		#endregion		// customSheetViews
		#endregion		//Element Methods
	}
}
