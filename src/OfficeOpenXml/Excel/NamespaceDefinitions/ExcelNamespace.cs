/*
 * Reads and writes the child elements of the urn:schemas-microsoft-com:office:excel namespace for
 * an XML part manager, using the prefix x. Each element name is the namespace URI, a slash and a
 * local name. Each element has a Read method that takes its value from the read manager's current
 * element and a Write method that opens the element under x and writes its value. Boolean elements
 * go through a private true/false/blank pair, integer and string elements through base-class
 * helpers, and CF through enum parsing. ClientData carries its data in an ObjectType attribute
 * instead of in text. Reads use whatever element the reader is on, so callers must position it on
 * the matching element first.
 */
#region Using directives

using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

#endregion //Using directives

namespace Infragistics.Documents.OfficeOpenXml.Excel.NamespaceDefinitions
{
	/// <summary>
	/// The constructor is private, so Instance is the only object. The class holds only constants
	/// and one static field, so that single instance serves every part manager.
	/// </summary>
	internal sealed class ExcelNamespace : XmlNamespaceDefinitionBase
	{


		/// <summary>
		/// The URI returned for every conformance class. It also starts every element-name constant
		/// below, so changing it renames all of them at once.
		/// </summary>
		private const string Namespace = "urn:schemas-microsoft-com:office:excel";
		/// <summary>
		/// The prefix every Write method here passes when opening an element. NamespacePrefix also
		/// reports it.
		/// </summary>
		private const string _NamespacePrefix = "x";

		/// <summary>
		/// The one shared definition. Other code reaches the namespace through this field, because
		/// the constructor below cannot be called from outside.
		/// </summary>
		public static readonly ExcelNamespace Instance = new ExcelNamespace();

		private ExcelNamespace()
		{
		}

		/// <summary>
		/// INVALID, strict, transitional and any other value all reach the same return, so the URI
		/// never depends on the conformance class.
		/// </summary>
		public override string GetNamespaceUri(ST_ConformanceClass conformance)
		{
			switch (conformance)
			{
				case ST_ConformanceClass.INVALID:
				case ST_ConformanceClass.strict:
				case ST_ConformanceClass.transitional:
				default:
					return ExcelNamespace.Namespace;
			}
		}

		/// <summary>
		/// Reports x for all conformance classes, matching the prefix the writers use.
		/// </summary>
		public override string NamespacePrefix
		{
			get { return ExcelNamespace._NamespacePrefix; }
		}



		#region ST_TrueFalseBlank Element methods



		/// <summary>
		/// Converts the current element's text to a bool. value starts as false and is then
		/// replaced by the result of ST_TrueFalseBlank.ParseBool, so the result depends on the
		/// element's text alone.
		/// </summary>
		private static void ReadST_TrueFalseBlankElement(XmlPartManagerBase partManager, string elementName, out bool value)
		{
			value = false;

			foreach (AttributeValue currentAttribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo qualifiedAttributeName = currentAttribute.AttributeName;
				string strictQualifiedName = qualifiedAttributeName.GetStrictQualifiedName(partManager.DocumentManager);



			}

			// How blank or unrecognized text maps to true or false is decided by ParseBool, not
			// here.
			value = ST_TrueFalseBlank.ParseBool(partManager.XmlReadManager.CurrentElementValue);
		}

		/// <summary>
		/// Opens elementName under defaultPrefix and, when there is text to write, writes the
		/// ST_TrueFalseBlank text form of value as its content.
		/// </summary>
		private static void WriteST_TrueFalseBlankElement(XmlPartManagerBase partManager, string elementName,
			string defaultPrefix, bool value)
		{
			partManager.XmlWriteManager.WriteStartElement(elementName, defaultPrefix);

			string innerText = ST_TrueFalseBlank.ToString(value);
			// If ToString gives null or an empty string for this value, nothing is written after
			// the start element, so the element has no text. A later read passes that blank text
			// to ParseBool.
			if (!string.IsNullOrEmpty(innerText))
			{
				partManager.XmlWriteManager.WriteValue(innerText);
			}

		}


		#endregion // ST_TrueFalseBlank Element methods



		#region Anchor element methods



		/// <summary>
		/// Resolves to "urn:schemas-microsoft-com:office:excel/Anchor". Every constant below
		/// follows this URI-plus-slash-plus-local-name pattern.
		/// </summary>
		public const string Anchor = Namespace + "/Anchor";

		/// <summary>
		/// String element. The base-class helper reads the text with PreserveSpaceMode.None, and
		/// that mode decides how whitespace is handled.
		/// </summary>
		public static void ReadAnchorElement(XmlPartManagerBase partManager, out string value)
		{
			ReadXmlStringElement(partManager, Anchor, out value, PreserveSpaceMode.None);
		}

		public static void WriteAnchorElement(XmlPartManagerBase partManager, string value)
		{

			// Every string element here passes null for the helper's fifth argument and
			// PreserveSpaceMode.None, so all of them are written the same way.
			WriteXmlStringElement(partManager, Anchor, _NamespacePrefix, value, null, PreserveSpaceMode.None);

		}


		#endregion // Anchor element methods



		#region AutoFill element methods



		/// <summary>
		/// Boolean element. Reading and writing share the ST_TrueFalseBlank conversions of the
		/// private pair above, so changing that pair changes every boolean element at once.
		/// </summary>
		public const string AutoFill = Namespace + "/AutoFill";

		public static void ReadAutoFillElement(XmlPartManagerBase partManager, out bool value)
		{
			// The local-name constant is passed as elementName, so each boolean reader differs
			// from the others only in this argument.
			ReadST_TrueFalseBlankElement(partManager, AutoFill, out value);
		}

		public static void WriteAutoFillElement(XmlPartManagerBase partManager, bool value)
		{
			// Writes under prefix x. If ST_TrueFalseBlank.ToString returns empty text for this
			// value, the element is opened with no content.
			WriteST_TrueFalseBlankElement(partManager, AutoFill, _NamespacePrefix, value);
		}


		#endregion // AutoFill element methods



		#region AutoLine element methods



		/// <summary>
		/// Boolean element handled exactly like AutoFill.
		/// </summary>
		public const string AutoLine = Namespace + "/AutoLine";

		public static void ReadAutoLineElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, AutoLine, out value);
		}

		public static void WriteAutoLineElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, AutoLine, _NamespacePrefix, value);
		}


		#endregion // AutoLine element methods



		#region AutoPict element methods



		/// <summary>
		/// Boolean element. Its text is converted by ParseBool on read and ToString on write.
		/// </summary>
		public const string AutoPict = Namespace + "/AutoPict";

		public static void ReadAutoPictElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, AutoPict, out value);
		}

		public static void WriteAutoPictElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, AutoPict, _NamespacePrefix, value);
		}


		#endregion // AutoPict element methods



		#region AutoScale element methods



		/// <summary>
		/// Boolean element going through the same private pair.
		/// </summary>
		public const string AutoScale = Namespace + "/AutoScale";

		public static void ReadAutoScaleElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, AutoScale, out value);
		}

		public static void WriteAutoScaleElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, AutoScale, _NamespacePrefix, value);
		}


		#endregion // AutoScale element methods



		#region Camera element methods



		/// <summary>
		/// Boolean element. The read starts from false and takes the parsed value.
		/// </summary>
		public const string Camera = Namespace + "/Camera";

		public static void ReadCameraElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, Camera, out value);
		}

		public static void WriteCameraElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, Camera, _NamespacePrefix, value);
		}


		#endregion // Camera element methods



		#region Cancel element methods



		/// <summary>
		/// Boolean element with the same read and write path as the other true/false/blank
		/// elements.
		/// </summary>
		public const string Cancel = Namespace + "/Cancel";

		public static void ReadCancelElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, Cancel, out value);
		}

		public static void WriteCancelElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, Cancel, _NamespacePrefix, value);
		}


		#endregion // Cancel element methods



		#region CF element methods



		/// <summary>
		/// Enumeration element. Its text, not an attribute, carries an ST_CF value.
		/// </summary>
		public const string CF = Namespace + "/CF";

		/// <summary>
		/// Unlike the boolean reader, value is not set before the attribute loop. It is assigned
		/// once, after the loop, from the element text.
		/// </summary>
		public static void ReadCFElement(XmlPartManagerBase partManager, out ST_CF value)
		{
			foreach (AttributeValue currentAttribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo qualifiedAttributeName = currentAttribute.AttributeName;
				string strictQualifiedName = qualifiedAttributeName.GetStrictQualifiedName(partManager.DocumentManager);



			}

			// ST_CF.PictOld is the fallback argument given to ParseAttributeEnumValue. The same
			// helper parses the ClientData attribute below.
			value = ParseAttributeEnumValue<ST_CF>(partManager.XmlReadManager.CurrentElementValue, ST_CF.PictOld);
		}

		/// <summary>
		/// Writes the enum's string form as text without an emptiness check, unlike the boolean
		/// writer, which skips empty text.
		/// </summary>
		public static void WriteCFElement(XmlPartManagerBase partManager, ST_CF value)
		{
			partManager.XmlWriteManager.WriteStartElement(CF, _NamespacePrefix);

			// GetEnumAttributeString is also used for ObjectType, so both enum values are turned
			// into text by the same helper.
			partManager.XmlWriteManager.WriteValue(GetEnumAttributeString(value));
		}


		#endregion // CF element methods



		#region Checked element methods



		/// <summary>
		/// Integer element. Number parsing and formatting are left to ReadXmlIntElement and
		/// WriteXmlIntElement in the base class.
		/// </summary>
		public const string Checked = Namespace + "/Checked";

		public static void ReadCheckedElement(XmlPartManagerBase partManager, out int value)
		{
			ReadXmlIntElement(partManager, Checked, out value);
		}

		public static void WriteCheckedElement(XmlPartManagerBase partManager, int value)
		{
			// Integer writers pass the element name and prefix x in the same order as the string
			// and boolean writers.
			WriteXmlIntElement(partManager, Checked, _NamespacePrefix, value);
		}


		#endregion // Checked element methods



		#region ClientData element methods

		/// <summary>
		/// The only element here whose data sits in an attribute and not in its text.
		/// </summary>
		public const string ClientData = Namespace + "/ClientData";

		/// <summary>
		/// Compared with each attribute's strict qualified name, the name resolved through the
		/// document manager, not the raw name as written.
		/// </summary>
		private const string ObjectType_Attribute = "ObjectType";

		/// <summary>
		/// ObjectTypeValue starts as Button, so a ClientData element without an ObjectType
		/// attribute reads as Button.
		/// </summary>
		public static void ReadClientDataElement(XmlPartManagerBase partManager, out ST_ObjectType ObjectTypeValue)
		{

			ObjectTypeValue = ST_ObjectType.Button;

			foreach (AttributeValue currentAttribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo qualifiedAttributeName = currentAttribute.AttributeName;
				string strictQualifiedName = qualifiedAttributeName.GetStrictQualifiedName(partManager.DocumentManager);


				// Each matching attribute is parsed in turn, so if ObjectType appears twice the
				// later one wins. The value so far, Button for the first match, is the parse
				// fallback.
				if (strictQualifiedName == ObjectType_Attribute)
				{
					ObjectTypeValue = ParseAttributeEnumValue<ST_ObjectType>(currentAttribute.Value, ObjectTypeValue);
				}



			}

		}

		/// <summary>
		/// Opens ClientData under prefix x, then writes ObjectType. The attribute call comes after
		/// the start element so it attaches to ClientData.
		/// </summary>
		public static void WriteClientDataElement(XmlPartManagerBase partManager, ST_ObjectType ObjectTypeValue)
		{
			partManager.XmlWriteManager.WriteStartElement(ClientData, _NamespacePrefix);


			string ObjectType_AttributeValue = GetEnumAttributeString(ObjectTypeValue);

			// ObjectType is written by its unqualified local name, the same string the reader
			// compares strict qualified names against.
			partManager.XmlWriteManager.WriteAttribute(ObjectType_Attribute, ObjectType_AttributeValue);


		}

		#endregion // ClientData element methods


		#region ColHidden element methods



		/// <summary>
		/// Boolean element read and written through the true/false/blank pair.
		/// </summary>
		public const string ColHidden = Namespace + "/ColHidden";

		public static void ReadColHiddenElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, ColHidden, out value);
		}

		public static void WriteColHiddenElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, ColHidden, _NamespacePrefix, value);
		}


		#endregion // ColHidden element methods



		#region Colored element methods



		/// <summary>
		/// Boolean element. As with all such elements, its value comes only from the element text.
		/// </summary>
		public const string Colored = Namespace + "/Colored";

		public static void ReadColoredElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, Colored, out value);
		}

		public static void WriteColoredElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, Colored, _NamespacePrefix, value);
		}


		#endregion // Colored element methods



		#region Column element methods



		/// <summary>
		/// Integer element, handled like Checked.
		/// </summary>
		public const string Column = Namespace + "/Column";

		public static void ReadColumnElement(XmlPartManagerBase partManager, out int value)
		{
			ReadXmlIntElement(partManager, Column, out value);
		}

		public static void WriteColumnElement(XmlPartManagerBase partManager, int value)
		{
			WriteXmlIntElement(partManager, Column, _NamespacePrefix, value);
		}


		#endregion // Column element methods



		#region DDE element methods



		/// <summary>
		/// Boolean element using the shared pair.
		/// </summary>
		public const string DDE = Namespace + "/DDE";

		public static void ReadDDEElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, DDE, out value);
		}

		public static void WriteDDEElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, DDE, _NamespacePrefix, value);
		}


		#endregion // DDE element methods



		#region Default element methods



		/// <summary>
		/// Boolean element. The constant's value is the namespace URI plus "/Default".
		/// </summary>
		public const string Default = Namespace + "/Default";

		public static void ReadDefaultElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, Default, out value);
		}

		public static void WriteDefaultElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, Default, _NamespacePrefix, value);
		}


		#endregion // Default element methods



		#region DefaultSize element methods



		/// <summary>
		/// Boolean element with the same conversions as Default.
		/// </summary>
		public const string DefaultSize = Namespace + "/DefaultSize";

		public static void ReadDefaultSizeElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, DefaultSize, out value);
		}

		public static void WriteDefaultSizeElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, DefaultSize, _NamespacePrefix, value);
		}


		#endregion // DefaultSize element methods



		#region Disabled element methods



		/// <summary>
		/// Boolean element read and written through ST_TrueFalseBlank.
		/// </summary>
		public const string Disabled = Namespace + "/Disabled";

		public static void ReadDisabledElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, Disabled, out value);
		}

		public static void WriteDisabledElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, Disabled, _NamespacePrefix, value);
		}


		#endregion // Disabled element methods



		#region Dismiss element methods



		/// <summary>
		/// Boolean element handled like Disabled.
		/// </summary>
		public const string Dismiss = Namespace + "/Dismiss";

		public static void ReadDismissElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, Dismiss, out value);
		}

		public static void WriteDismissElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, Dismiss, _NamespacePrefix, value);
		}


		#endregion // Dismiss element methods



		#region DropLines element methods



		/// <summary>
		/// Integer element. Out-of-range or malformed text is handled by the base-class integer
		/// reader.
		/// </summary>
		public const string DropLines = Namespace + "/DropLines";

		public static void ReadDropLinesElement(XmlPartManagerBase partManager, out int value)
		{
			ReadXmlIntElement(partManager, DropLines, out value);
		}

		public static void WriteDropLinesElement(XmlPartManagerBase partManager, int value)
		{
			WriteXmlIntElement(partManager, DropLines, _NamespacePrefix, value);
		}


		#endregion // DropLines element methods



		#region DropStyle element methods



		/// <summary>
		/// String element, read and written with PreserveSpaceMode.None.
		/// </summary>
		public const string DropStyle = Namespace + "/DropStyle";

		public static void ReadDropStyleElement(XmlPartManagerBase partManager, out string value)
		{
			ReadXmlStringElement(partManager, DropStyle, out value, PreserveSpaceMode.None);
		}

		public static void WriteDropStyleElement(XmlPartManagerBase partManager, string value)
		{

			WriteXmlStringElement(partManager, DropStyle, _NamespacePrefix, value, null, PreserveSpaceMode.None);

		}


		#endregion // DropStyle element methods



		#region Dx element methods



		/// <summary>
		/// Integer element handled like DropLines.
		/// </summary>
		public const string Dx = Namespace + "/Dx";

		public static void ReadDxElement(XmlPartManagerBase partManager, out int value)
		{
			ReadXmlIntElement(partManager, Dx, out value);
		}

		public static void WriteDxElement(XmlPartManagerBase partManager, int value)
		{
			WriteXmlIntElement(partManager, Dx, _NamespacePrefix, value);
		}


		#endregion // Dx element methods



		#region FirstButton element methods



		/// <summary>
		/// Boolean element going through the private pair.
		/// </summary>
		public const string FirstButton = Namespace + "/FirstButton";

		public static void ReadFirstButtonElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, FirstButton, out value);
		}

		public static void WriteFirstButtonElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, FirstButton, _NamespacePrefix, value);
		}


		#endregion // FirstButton element methods



		#region FmlaLink element methods



		/// <summary>
		/// String element. Its text is passed through the base-class string helpers.
		/// </summary>
		public const string FmlaLink = Namespace + "/FmlaLink";

		public static void ReadFmlaLinkElement(XmlPartManagerBase partManager, out string value)
		{
			ReadXmlStringElement(partManager, FmlaLink, out value, PreserveSpaceMode.None);
		}

		public static void WriteFmlaLinkElement(XmlPartManagerBase partManager, string value)
		{

			WriteXmlStringElement(partManager, FmlaLink, _NamespacePrefix, value, null, PreserveSpaceMode.None);

		}


		#endregion // FmlaLink element methods



		#region FmlaMacro element methods



		/// <summary>
		/// String element with the same arguments as FmlaLink.
		/// </summary>
		public const string FmlaMacro = Namespace + "/FmlaMacro";

		public static void ReadFmlaMacroElement(XmlPartManagerBase partManager, out string value)
		{
			ReadXmlStringElement(partManager, FmlaMacro, out value, PreserveSpaceMode.None);
		}

		public static void WriteFmlaMacroElement(XmlPartManagerBase partManager, string value)
		{

			WriteXmlStringElement(partManager, FmlaMacro, _NamespacePrefix, value, null, PreserveSpaceMode.None);

		}


		#endregion // FmlaMacro element methods



		#region FmlaRange element methods



		/// <summary>
		/// String element with the same arguments as FmlaLink and FmlaMacro.
		/// </summary>
		public const string FmlaRange = Namespace + "/FmlaRange";

		public static void ReadFmlaRangeElement(XmlPartManagerBase partManager, out string value)
		{
			ReadXmlStringElement(partManager, FmlaRange, out value, PreserveSpaceMode.None);
		}

		public static void WriteFmlaRangeElement(XmlPartManagerBase partManager, string value)
		{

			WriteXmlStringElement(partManager, FmlaRange, _NamespacePrefix, value, null, PreserveSpaceMode.None);

		}


		#endregion // FmlaRange element methods



		#region Help element methods



		/// <summary>
		/// Boolean element using the shared true/false/blank conversions.
		/// </summary>
		public const string Help = Namespace + "/Help";

		public static void ReadHelpElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, Help, out value);
		}

		public static void WriteHelpElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, Help, _NamespacePrefix, value);
		}


		#endregion // Help element methods



		#region Horiz element methods



		/// <summary>
		/// Boolean element handled like Help.
		/// </summary>
		public const string Horiz = Namespace + "/Horiz";

		public static void ReadHorizElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, Horiz, out value);
		}

		public static void WriteHorizElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, Horiz, _NamespacePrefix, value);
		}


		#endregion // Horiz element methods



		#region Inc element methods



		/// <summary>
		/// Integer element read and written by the base-class integer helpers.
		/// </summary>
		public const string Inc = Namespace + "/Inc";

		public static void ReadIncElement(XmlPartManagerBase partManager, out int value)
		{
			ReadXmlIntElement(partManager, Inc, out value);
		}

		public static void WriteIncElement(XmlPartManagerBase partManager, int value)
		{
			WriteXmlIntElement(partManager, Inc, _NamespacePrefix, value);
		}


		#endregion // Inc element methods



		#region JustLastX element methods



		/// <summary>
		/// Boolean element. The read starts from false and takes the parsed result.
		/// </summary>
		public const string JustLastX = Namespace + "/JustLastX";

		public static void ReadJustLastXElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, JustLastX, out value);
		}

		public static void WriteJustLastXElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, JustLastX, _NamespacePrefix, value);
		}


		#endregion // JustLastX element methods



		#region LCT element methods



		/// <summary>
		/// String element using PreserveSpaceMode.None and a null fifth argument on write.
		/// </summary>
		public const string LCT = Namespace + "/LCT";

		public static void ReadLCTElement(XmlPartManagerBase partManager, out string value)
		{
			ReadXmlStringElement(partManager, LCT, out value, PreserveSpaceMode.None);
		}

		public static void WriteLCTElement(XmlPartManagerBase partManager, string value)
		{

			WriteXmlStringElement(partManager, LCT, _NamespacePrefix, value, null, PreserveSpaceMode.None);

		}


		#endregion // LCT element methods



		#region LockText element methods



		/// <summary>
		/// Boolean element through the shared pair.
		/// </summary>
		public const string LockText = Namespace + "/LockText";

		public static void ReadLockTextElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, LockText, out value);
		}

		public static void WriteLockTextElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, LockText, _NamespacePrefix, value);
		}


		#endregion // LockText element methods



		#region Locked element methods



		/// <summary>
		/// Boolean element, a separate local name from LockText above.
		/// </summary>
		public const string Locked = Namespace + "/Locked";

		public static void ReadLockedElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, Locked, out value);
		}

		public static void WriteLockedElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, Locked, _NamespacePrefix, value);
		}


		#endregion // Locked element methods



		#region MapOCX element methods



		/// <summary>
		/// Boolean element. Empty text from ToString leaves the written element without content.
		/// </summary>
		public const string MapOCX = Namespace + "/MapOCX";

		public static void ReadMapOCXElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, MapOCX, out value);
		}

		public static void WriteMapOCXElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, MapOCX, _NamespacePrefix, value);
		}


		#endregion // MapOCX element methods



		#region Max element methods



		/// <summary>
		/// Integer element. It is read and written independently of Min, and nothing here checks
		/// how the two compare.
		/// </summary>
		public const string Max = Namespace + "/Max";

		public static void ReadMaxElement(XmlPartManagerBase partManager, out int value)
		{
			ReadXmlIntElement(partManager, Max, out value);
		}

		public static void WriteMaxElement(XmlPartManagerBase partManager, int value)
		{
			WriteXmlIntElement(partManager, Max, _NamespacePrefix, value);
		}


		#endregion // Max element methods



		#region Min element methods



		/// <summary>
		/// Integer element with the same base-class handling as Max.
		/// </summary>
		public const string Min = Namespace + "/Min";

		public static void ReadMinElement(XmlPartManagerBase partManager, out int value)
		{
			ReadXmlIntElement(partManager, Min, out value);
		}

		public static void WriteMinElement(XmlPartManagerBase partManager, int value)
		{
			WriteXmlIntElement(partManager, Min, _NamespacePrefix, value);
		}


		#endregion // Min element methods



		#region MoveWithCells element methods



		/// <summary>
		/// Boolean element going through the true/false/blank pair.
		/// </summary>
		public const string MoveWithCells = Namespace + "/MoveWithCells";

		public static void ReadMoveWithCellsElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, MoveWithCells, out value);
		}

		public static void WriteMoveWithCellsElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, MoveWithCells, _NamespacePrefix, value);
		}


		#endregion // MoveWithCells element methods



		#region MultiLine element methods



		/// <summary>
		/// Boolean element handled like MoveWithCells.
		/// </summary>
		public const string MultiLine = Namespace + "/MultiLine";

		public static void ReadMultiLineElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, MultiLine, out value);
		}

		public static void WriteMultiLineElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, MultiLine, _NamespacePrefix, value);
		}


		#endregion // MultiLine element methods



		#region NoThreeD element methods



		/// <summary>
		/// Boolean element through the shared conversions.
		/// </summary>
		public const string NoThreeD = Namespace + "/NoThreeD";

		public static void ReadNoThreeDElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, NoThreeD, out value);
		}

		public static void WriteNoThreeDElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, NoThreeD, _NamespacePrefix, value);
		}


		#endregion // NoThreeD element methods



		#region NoThreeD2 element methods



		/// <summary>
		/// A separate boolean element from NoThreeD. Its name ends in "/NoThreeD2", so the two
		/// never collide.
		/// </summary>
		public const string NoThreeD2 = Namespace + "/NoThreeD2";

		public static void ReadNoThreeD2Element(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, NoThreeD2, out value);
		}

		public static void WriteNoThreeD2Element(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, NoThreeD2, _NamespacePrefix, value);
		}


		#endregion // NoThreeD2 element methods



		#region Page element methods



		/// <summary>
		/// Integer element handled by the base-class integer helpers.
		/// </summary>
		public const string Page = Namespace + "/Page";

		public static void ReadPageElement(XmlPartManagerBase partManager, out int value)
		{
			ReadXmlIntElement(partManager, Page, out value);
		}

		public static void WritePageElement(XmlPartManagerBase partManager, int value)
		{
			WriteXmlIntElement(partManager, Page, _NamespacePrefix, value);
		}


		#endregion // Page element methods



		#region PrintObject element methods



		/// <summary>
		/// Boolean element read and written through ST_TrueFalseBlank.
		/// </summary>
		public const string PrintObject = Namespace + "/PrintObject";

		public static void ReadPrintObjectElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, PrintObject, out value);
		}

		public static void WritePrintObjectElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, PrintObject, _NamespacePrefix, value);
		}


		#endregion // PrintObject element methods



		#region RecalcAlways element methods



		/// <summary>
		/// Boolean element with the same path as PrintObject.
		/// </summary>
		public const string RecalcAlways = Namespace + "/RecalcAlways";

		public static void ReadRecalcAlwaysElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, RecalcAlways, out value);
		}

		public static void WriteRecalcAlwaysElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, RecalcAlways, _NamespacePrefix, value);
		}


		#endregion // RecalcAlways element methods



		#region Row element methods



		/// <summary>
		/// Integer element. It is read and written independently of Column, and no pairing is
		/// enforced here.
		/// </summary>
		public const string Row = Namespace + "/Row";

		public static void ReadRowElement(XmlPartManagerBase partManager, out int value)
		{
			ReadXmlIntElement(partManager, Row, out value);
		}

		public static void WriteRowElement(XmlPartManagerBase partManager, int value)
		{
			WriteXmlIntElement(partManager, Row, _NamespacePrefix, value);
		}


		#endregion // Row element methods



		#region RowHidden element methods



		/// <summary>
		/// Boolean element handled like ColHidden.
		/// </summary>
		public const string RowHidden = Namespace + "/RowHidden";

		public static void ReadRowHiddenElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, RowHidden, out value);
		}

		public static void WriteRowHiddenElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, RowHidden, _NamespacePrefix, value);
		}


		#endregion // RowHidden element methods



		#region SecretEdit element methods



		/// <summary>
		/// Boolean element through the shared pair.
		/// </summary>
		public const string SecretEdit = Namespace + "/SecretEdit";

		public static void ReadSecretEditElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, SecretEdit, out value);
		}

		public static void WriteSecretEditElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, SecretEdit, _NamespacePrefix, value);
		}


		#endregion // SecretEdit element methods



		#region Sel element methods



		/// <summary>
		/// Integer element read and written by the base-class integer helpers.
		/// </summary>
		public const string Sel = Namespace + "/Sel";

		public static void ReadSelElement(XmlPartManagerBase partManager, out int value)
		{
			ReadXmlIntElement(partManager, Sel, out value);
		}

		public static void WriteSelElement(XmlPartManagerBase partManager, int value)
		{
			WriteXmlIntElement(partManager, Sel, _NamespacePrefix, value);
		}


		#endregion // Sel element methods



		#region SelType element methods



		/// <summary>
		/// String element, read and written with PreserveSpaceMode.None.
		/// </summary>
		public const string SelType = Namespace + "/SelType";

		public static void ReadSelTypeElement(XmlPartManagerBase partManager, out string value)
		{
			ReadXmlStringElement(partManager, SelType, out value, PreserveSpaceMode.None);
		}

		public static void WriteSelTypeElement(XmlPartManagerBase partManager, string value)
		{

			WriteXmlStringElement(partManager, SelType, _NamespacePrefix, value, null, PreserveSpaceMode.None);

		}


		#endregion // SelType element methods



		#region SizeWithCells element methods



		/// <summary>
		/// Boolean element handled like MoveWithCells.
		/// </summary>
		public const string SizeWithCells = Namespace + "/SizeWithCells";

		public static void ReadSizeWithCellsElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, SizeWithCells, out value);
		}

		public static void WriteSizeWithCellsElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, SizeWithCells, _NamespacePrefix, value);
		}


		#endregion // SizeWithCells element methods



		#region TextHAlign element methods



		/// <summary>
		/// String element. Its text is stored and written as given, with no validation here.
		/// </summary>
		public const string TextHAlign = Namespace + "/TextHAlign";

		public static void ReadTextHAlignElement(XmlPartManagerBase partManager, out string value)
		{
			ReadXmlStringElement(partManager, TextHAlign, out value, PreserveSpaceMode.None);
		}

		public static void WriteTextHAlignElement(XmlPartManagerBase partManager, string value)
		{

			WriteXmlStringElement(partManager, TextHAlign, _NamespacePrefix, value, null, PreserveSpaceMode.None);

		}


		#endregion // TextHAlign element methods



		#region TextVAlign element methods



		/// <summary>
		/// String element with the same arguments as TextHAlign.
		/// </summary>
		public const string TextVAlign = Namespace + "/TextVAlign";

		public static void ReadTextVAlignElement(XmlPartManagerBase partManager, out string value)
		{
			ReadXmlStringElement(partManager, TextVAlign, out value, PreserveSpaceMode.None);
		}

		public static void WriteTextVAlignElement(XmlPartManagerBase partManager, string value)
		{

			WriteXmlStringElement(partManager, TextVAlign, _NamespacePrefix, value, null, PreserveSpaceMode.None);

		}


		#endregion // TextVAlign element methods



		#region UIObj element methods



		/// <summary>
		/// Boolean element using the true/false/blank conversions.
		/// </summary>
		public const string UIObj = Namespace + "/UIObj";

		public static void ReadUIObjElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, UIObj, out value);
		}

		public static void WriteUIObjElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, UIObj, _NamespacePrefix, value);
		}


		#endregion // UIObj element methods



		#region VScroll element methods



		/// <summary>
		/// Boolean element through the shared pair.
		/// </summary>
		public const string VScroll = Namespace + "/VScroll";

		public static void ReadVScrollElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, VScroll, out value);
		}

		public static void WriteVScrollElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, VScroll, _NamespacePrefix, value);
		}


		#endregion // VScroll element methods



		#region ValidIds element methods



		/// <summary>
		/// Boolean element. Its read starts from false like every boolean reader here.
		/// </summary>
		public const string ValidIds = Namespace + "/ValidIds";

		public static void ReadValidIdsElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, ValidIds, out value);
		}

		public static void WriteValidIdsElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, ValidIds, _NamespacePrefix, value);
		}


		#endregion // ValidIds element methods



		#region Val element methods



		/// <summary>
		/// Integer element handled by ReadXmlIntElement and WriteXmlIntElement.
		/// </summary>
		public const string Val = Namespace + "/Val";

		public static void ReadValElement(XmlPartManagerBase partManager, out int value)
		{
			ReadXmlIntElement(partManager, Val, out value);
		}

		public static void WriteValElement(XmlPartManagerBase partManager, int value)
		{
			WriteXmlIntElement(partManager, Val, _NamespacePrefix, value);
		}


		#endregion // Val element methods



		#region Visible element methods



		/// <summary>
		/// Boolean element. Like every Write method here, it opens the element under prefix x.
		/// </summary>
		public const string Visible = Namespace + "/Visible";

		public static void ReadVisibleElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadST_TrueFalseBlankElement(partManager, Visible, out value);
		}

		public static void WriteVisibleElement(XmlPartManagerBase partManager, bool value)
		{
			WriteST_TrueFalseBlankElement(partManager, Visible, _NamespacePrefix, value);
		}


		#endregion // Visible element methods



	}
}
