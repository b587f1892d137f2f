using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

namespace Infragistics.Documents.OfficeOpenXml.Word.NamespaceDefinitions
{
	/// <summary>
	/// Represents the word processing ML schema (&quot;Main&quot; version) from ECMA-376 4th edition, Part 1, S.17.
	/// </summary>
    internal sealed partial class WordProcessingMLMain : XmlNamespaceDefinitionBase
    {
		#region Static Read/Write methods

		#region b

		/// <summary>
		/// Reads the &lt;b&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The source part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		public static void ReadBElement( XmlPartManagerBase partManager, out bool valValue )
		{
			// Shares CT_OnOff handling with the other on/off elements in this file (bCs, bidi,
			// caps and so on). Only the element name differs, so the val rules live in
			// ReadCT_OnOffElement.
			ReadCT_OnOffElement( partManager, WordProcessingMLMain.b, out valValue );
		}

		/// <summary>
		/// Writes the &lt;b&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The target part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		public static void WriteBElement( XmlPartManagerBase partManager, bool valValue )
		{
			// The val handling for this on/off element is done by WriteCT_OnOffElement; only the
			// element name is supplied here.
			WriteCT_OnOffElement( partManager, WordProcessingMLMain.b, valValue );
		}

		#endregion // b

		#region bdr

		/// <summary>
		/// Writes the &lt;bdr&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The target part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		/// <param name="colorValue">The value of the &quot;color&quot; attribute (optional).</param>
		/// <param name="themeColorValue">The value of the &quot;themeColor&quot; attribute (optional).</param>
		/// <param name="themeTintValue">The value of the &quot;themeTint&quot; attribute (optional).</param>
		/// <param name="themeShadeValue">The value of the &quot;themeShade&quot; attribute (optional).</param>
		/// <param name="szValue">The value of the &quot;sz&quot; attribute (optional).</param>
		/// <param name="spaceValue">The value of the &quot;space&quot; attribute (optional).</param>
		/// <param name="shadowValue">The value of the &quot;shadow&quot; attribute (optional).</param>
		/// <param name="frameValue">The value of the &quot;frame&quot; attribute (optional).</param>
		public static void WriteBdrElement( XmlPartManagerBase partManager, ST_Border valValue, ST_HexColor? colorValue, ST_ThemeColor? themeColorValue, ST_UcharHexNumber? themeTintValue, ST_UcharHexNumber? themeShadeValue, ST_EighthPointMeasure? szValue, ST_PointMeasure? spaceValue, bool? shadowValue, bool? frameValue )
		{
			// Shares CT_Border writing with between, bottom and end, with the element name fixed
			// to bdr. Optional values passed as null are handed on unchanged to the shared writer.
			WriteCT_BorderElement( partManager, WordProcessingMLMain.bdr, valValue, colorValue, themeColorValue, themeTintValue, themeShadeValue, szValue, spaceValue, shadowValue, frameValue );
		}

		#endregion // bdr

		#region bCs

		/// <summary>
		/// Reads the &lt;bCs&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The source part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		public static void ReadBCsElement( XmlPartManagerBase partManager, out bool valValue )
		{
			ReadCT_OnOffElement( partManager, WordProcessingMLMain.bCs, out valValue );
		}

		/// <summary>
		/// Writes the &lt;bCs&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The target part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		public static void WriteBCsElement( XmlPartManagerBase partManager, bool valValue )
		{
			WriteCT_OnOffElement( partManager, WordProcessingMLMain.bCs, valValue );
		}

		#endregion // bCs

		#region between

		/// <summary>
		/// Reads the &lt;between&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The source part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		/// <param name="colorValue">The value of the &quot;color&quot; attribute (optional).</param>
		/// <param name="themeColorValue">The value of the &quot;themeColor&quot; attribute (optional).</param>
		/// <param name="themeTintValue">The value of the &quot;themeTint&quot; attribute (optional).</param>
		/// <param name="themeShadeValue">The value of the &quot;themeShade&quot; attribute (optional).</param>
		/// <param name="szValue">The value of the &quot;sz&quot; attribute (optional).</param>
		/// <param name="spaceValue">The value of the &quot;space&quot; attribute (optional).</param>
		/// <param name="shadowValue">The value of the &quot;shadow&quot; attribute (optional).</param>
		/// <param name="frameValue">The value of the &quot;frame&quot; attribute (optional).</param>
		public static void ReadBetweenElement( XmlPartManagerBase partManager, out ST_Border valValue, out ST_HexColor? colorValue, out ST_ThemeColor? themeColorValue, out ST_UcharHexNumber? themeTintValue, out ST_UcharHexNumber? themeShadeValue, out ST_EighthPointMeasure? szValue, out ST_PointMeasure? spaceValue, out bool? shadowValue, out bool? frameValue )
		{
			// The element name is always verified here, so this reader expects to be positioned on
			// a <between> element.
			ReadCT_BorderElement( partManager, WordProcessingMLMain.between, out valValue, out colorValue, out themeColorValue, out themeTintValue, out themeShadeValue, out szValue, out spaceValue, out shadowValue, out frameValue, verifyElementName: true );
		}

		/// <summary>
		/// Writes the &lt;between&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The target part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		/// <param name="colorValue">The value of the &quot;color&quot; attribute (optional).</param>
		/// <param name="themeColorValue">The value of the &quot;themeColor&quot; attribute (optional).</param>
		/// <param name="themeTintValue">The value of the &quot;themeTint&quot; attribute (optional).</param>
		/// <param name="themeShadeValue">The value of the &quot;themeShade&quot; attribute (optional).</param>
		/// <param name="szValue">The value of the &quot;sz&quot; attribute (optional).</param>
		/// <param name="spaceValue">The value of the &quot;space&quot; attribute (optional).</param>
		/// <param name="shadowValue">The value of the &quot;shadow&quot; attribute (optional).</param>
		/// <param name="frameValue">The value of the &quot;frame&quot; attribute (optional).</param>
		public static void WriteBetweenElement( XmlPartManagerBase partManager, ST_Border valValue, ST_HexColor? colorValue, ST_ThemeColor? themeColorValue, ST_UcharHexNumber? themeTintValue, ST_UcharHexNumber? themeShadeValue, ST_EighthPointMeasure? szValue, ST_PointMeasure? spaceValue, bool? shadowValue, bool? frameValue )
		{
			WriteCT_BorderElement( partManager, WordProcessingMLMain.between, valValue, colorValue, themeColorValue, themeTintValue, themeShadeValue, szValue, spaceValue, shadowValue, frameValue );
		}

		#endregion // between

		#region bidi

		/// <summary>
		/// Reads the &lt;bidi&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The source part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		public static void ReadBidiElement( XmlPartManagerBase partManager, out bool valValue )
		{
			ReadCT_OnOffElement( partManager, WordProcessingMLMain.bidi, out valValue );
		}

		/// <summary>
		/// Writes the &lt;bidi&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The target part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		public static void WriteBidiElement( XmlPartManagerBase partManager, bool valValue )
		{
			WriteCT_OnOffElement( partManager, WordProcessingMLMain.bidi, valValue );
		}

		#endregion // bidi

		#region bidiVisual

		/// <summary>
		/// Reads the &lt;bidiVisual&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The source part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		public static void ReadBidiVisualElement( XmlPartManagerBase partManager, out bool valValue )
		{
			ReadCT_OnOffElement( partManager, WordProcessingMLMain.bidiVisual, out valValue );
		}

		/// <summary>
		/// Writes the &lt;bidiVisual&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The target part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		public static void WriteBidiVisualElement( XmlPartManagerBase partManager, bool valValue )
		{
			WriteCT_OnOffElement( partManager, WordProcessingMLMain.bidiVisual, valValue );
		}

		#endregion // bidiVisual

		#region body

		/// <summary>
		/// Reads the &lt;body&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The source part manager.</param>
		[Conditional("DEBUG")]
		public static void ReadBodyElement( XmlPartManagerBase partManager )
		{
			XmlReadManager xmlReadManager = partManager.XmlReadManager;
			IEnumerable<Infragistics.Documents.OfficeOpenXml.Core.AttributeValue> attrValues = xmlReadManager.CurrentElementAttributes;
			foreach ( Infragistics.Documents.OfficeOpenXml.Core.AttributeValue attrValue in attrValues )
			{
				QualifiedNameInfo attrName = attrValue.AttributeName;
				attrName.GetStrictQualifiedName( partManager.DocumentManager );
			}
		}

		/// <summary>
		/// Writes the &lt;body&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The target part manager.</param>
		public static void WriteBodyElement( XmlPartManagerBase partManager )
		{
			XmlWriteManager xmlWriteManager = partManager.XmlWriteManager;
			// No end tag is written here. <body> stays open for the caller to add children and
			// close it. Every write in this file uses the "w" prefix.
			xmlWriteManager.WriteStartElement( WordProcessingMLMain.body, "w" );
		}

		#endregion // body

		#region bottom

		/// <summary>
		/// Reads the &lt;bottom&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The source part manager.</param>
		/// <param name="wValue">The value of the &quot;w&quot; attribute.</param>
		/// <param name="typeValue">The value of the &quot;type&quot; attribute.</param>
		public static void ReadBottomElement( XmlPartManagerBase partManager, out ST_MeasurementOrPercent wValue, out ST_TblWidth typeValue )
		{
			// <bottom> has two read overloads, one for table width and one for border, that differ
			// only in parameter types. The caller picks the one that fits the context, and both
			// verify the element name.
			ReadCT_TblWidthElement( partManager, WordProcessingMLMain.bottom, out wValue, out typeValue, verifyElementName: true );
		}

		/// <summary>
		/// Writes the &lt;bottom&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The target part manager.</param>
		/// <param name="wValue">The value of the &quot;w&quot; attribute.</param>
		/// <param name="typeValue">The value of the &quot;type&quot; attribute.</param>
		public static void WriteBottomElement( XmlPartManagerBase partManager, ST_MeasurementOrPercent wValue, ST_TblWidth typeValue )
		{
			// Table-width counterpart of the border overload below. Both write the element name
			// bottom, with no conformance switch, unlike end.
			WriteCT_TblWidthElement( partManager, WordProcessingMLMain.bottom, wValue, typeValue );
		}

		/// <summary>
		/// Reads the &lt;bottom&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The source part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		/// <param name="colorValue">The value of the &quot;color&quot; attribute (optional).</param>
		/// <param name="themeColorValue">The value of the &quot;themeColor&quot; attribute (optional).</param>
		/// <param name="themeTintValue">The value of the &quot;themeTint&quot; attribute (optional).</param>
		/// <param name="themeShadeValue">The value of the &quot;themeShade&quot; attribute (optional).</param>
		/// <param name="szValue">The value of the &quot;sz&quot; attribute (optional).</param>
		/// <param name="spaceValue">The value of the &quot;space&quot; attribute (optional).</param>
		/// <param name="shadowValue">The value of the &quot;shadow&quot; attribute (optional).</param>
		/// <param name="frameValue">The value of the &quot;frame&quot; attribute (optional).</param>
		public static void ReadBottomElement( XmlPartManagerBase partManager, out ST_Border valValue, out ST_HexColor? colorValue, out ST_ThemeColor? themeColorValue, out ST_UcharHexNumber? themeTintValue, out ST_UcharHexNumber? themeShadeValue, out ST_EighthPointMeasure? szValue, out ST_PointMeasure? spaceValue, out bool? shadowValue, out bool? frameValue )
		{
			// Border overload for <bottom>. It reads the same attributes as <between> and <end>;
			// only the element name passed in changes.
			ReadCT_BorderElement( partManager, WordProcessingMLMain.bottom, out valValue, out colorValue, out themeColorValue, out themeTintValue, out themeShadeValue, out szValue, out spaceValue, out shadowValue, out frameValue, verifyElementName: true );
		}

		/// <summary>
		/// Writes the &lt;bottom&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The target part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		/// <param name="colorValue">The value of the &quot;color&quot; attribute (optional).</param>
		/// <param name="themeColorValue">The value of the &quot;themeColor&quot; attribute (optional).</param>
		/// <param name="themeTintValue">The value of the &quot;themeTint&quot; attribute (optional).</param>
		/// <param name="themeShadeValue">The value of the &quot;themeShade&quot; attribute (optional).</param>
		/// <param name="szValue">The value of the &quot;sz&quot; attribute (optional).</param>
		/// <param name="spaceValue">The value of the &quot;space&quot; attribute (optional).</param>
		/// <param name="shadowValue">The value of the &quot;shadow&quot; attribute (optional).</param>
		/// <param name="frameValue">The value of the &quot;frame&quot; attribute (optional).</param>
		public static void WriteBottomElement( XmlPartManagerBase partManager, ST_Border valValue, ST_HexColor? colorValue, ST_ThemeColor? themeColorValue, ST_UcharHexNumber? themeTintValue, ST_UcharHexNumber? themeShadeValue, ST_EighthPointMeasure? szValue, ST_PointMeasure? spaceValue, bool? shadowValue, bool? frameValue )
		{
			// Writes the border form of <bottom>, always under the name bottom.
			WriteCT_BorderElement( partManager, WordProcessingMLMain.bottom, valValue, colorValue, themeColorValue, themeTintValue, themeShadeValue, szValue, spaceValue, shadowValue, frameValue );
		}

		#endregion // bottom

		#region br

		/// <summary>
		/// Reads the &lt;br&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The source part manager.</param>
		/// <param name="typeValue">The value of the &quot;type&quot; attribute.</param>
		/// <param name="clearValue">The value of the &quot;clear&quot; attribute.</param>
		public static void ReadBrElement( XmlPartManagerBase partManager, out ST_BrType typeValue, out ST_BrClear clearValue )
		{
			// These are the values reported when <br> has no type or clear attribute.
			typeValue = ST_BrType.textWrapping;
			clearValue = ST_BrClear.none;
			XmlReadManager xmlReadManager = partManager.XmlReadManager;
			IEnumerable<Infragistics.Documents.OfficeOpenXml.Core.AttributeValue> attrValues = xmlReadManager.CurrentElementAttributes;
			foreach ( Infragistics.Documents.OfficeOpenXml.Core.AttributeValue attrValue in attrValues )
			{
				QualifiedNameInfo attrName = attrValue.AttributeName;
				string qualifiedName = attrName.GetStrictQualifiedName( partManager.DocumentManager );
				switch ( qualifiedName )
				{
					// Attribute names are compared in their strict qualified form, so transitional
					// and strict spellings of the same attribute hit the same case. Attributes not
					// listed here are ignored.
					case WordProcessingMLMain.type:
						// The current value is the fallback argument, so an unparsable type leaves
						// textWrapping in place.
						typeValue = ParseAttributeEnumValue( attrValue.Value, typeValue );
						break;
					case WordProcessingMLMain.clear:
						clearValue = ParseAttributeEnumValue( attrValue.Value, clearValue );
						break;
				}
			}
		}

		/// <summary>
		/// Writes the &lt;br&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The target part manager.</param>
		/// <param name="typeValue">The value of the &quot;type&quot; attribute.</param>
		/// <param name="clearValue">The value of the &quot;clear&quot; attribute.</param>
		public static void WriteBrElement( XmlPartManagerBase partManager, ST_BrType typeValue, ST_BrClear clearValue )
		{
			XmlWriteManager xmlWriteManager = partManager.XmlWriteManager;
			// The element is opened here, and the caller closes it.
			xmlWriteManager.WriteStartElement( WordProcessingMLMain.br, "w" );
			// Both attributes are passed to WriteAttribute on every call, even when a value equals
			// its enum default.
			string attrValue = GetEnumAttributeString( typeValue, default( ST_BrType ), false );
			xmlWriteManager.WriteAttribute( WordProcessingMLMain.type, attrValue );
			attrValue = GetEnumAttributeString( clearValue, default( ST_BrClear ), false );
			xmlWriteManager.WriteAttribute( WordProcessingMLMain.clear, attrValue );
		}

		#endregion // br

		#region cantSplit

		/// <summary>
		/// Reads the &lt;cantSplit&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The source part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		public static void ReadCantSplitElement( XmlPartManagerBase partManager, out bool valValue )
		{
			ReadCT_OnOffElement( partManager, WordProcessingMLMain.cantSplit, out valValue );
		}

		/// <summary>
		/// Writes the &lt;cantSplit&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The target part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		public static void WriteCantSplitElement( XmlPartManagerBase partManager, bool valValue )
		{
			WriteCT_OnOffElement( partManager, WordProcessingMLMain.cantSplit, valValue );
		}

		#endregion // cantSplit

		#region caps

		/// <summary>
		/// Reads the &lt;caps&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The source part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		public static void ReadCapsElement( XmlPartManagerBase partManager, out bool valValue )
		{
			ReadCT_OnOffElement( partManager, WordProcessingMLMain.caps, out valValue );
		}

		/// <summary>
		/// Writes the &lt;caps&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The target part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		public static void WriteCapsElement( XmlPartManagerBase partManager, bool valValue )
		{
			WriteCT_OnOffElement( partManager, WordProcessingMLMain.caps, valValue );
		}

		#endregion // caps

		#region color

		/// <summary>
		/// Reads the &lt;color&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The source part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute (optional).</param>
		/// <param name="themeColorValue">The value of the &quot;themeColor&quot; attribute (optional).</param>
		/// <param name="themeTintValue">The value of the &quot;themeTint&quot; attribute (optional).</param>
		/// <param name="themeShadeValue">The value of the &quot;themeShade&quot; attribute (optional).</param>
		public static void ReadColorElement( XmlPartManagerBase partManager, out ST_HexColor? valValue, out ST_ThemeColor? themeColorValue, out ST_UcharHexNumber? themeTintValue, out ST_UcharHexNumber? themeShadeValue )
		{
			// All four outputs start as null, so an attribute missing from the element stays null.
			// The writer below skips null values, so a missing attribute is still missing after a
			// read and write.
			valValue = null;
			themeColorValue = null;
			themeTintValue = null;
			themeShadeValue = null;

			XmlReadManager xmlReadManager = partManager.XmlReadManager;
			IEnumerable<Infragistics.Documents.OfficeOpenXml.Core.AttributeValue> attrValues = xmlReadManager.CurrentElementAttributes;
			foreach ( Infragistics.Documents.OfficeOpenXml.Core.AttributeValue attrValue in attrValues )
			{
				QualifiedNameInfo attrName = attrValue.AttributeName;
				string qualifiedName = attrName.GetStrictQualifiedName( partManager.DocumentManager );
				switch ( qualifiedName )
				{
					case WordProcessingMLMain.val:
						valValue = ST_HexColor.Parse( attrValue.Value );
						break;
					case WordProcessingMLMain.themeColor:
						// The fallback is ST_ThemeColor.none, so once the attribute is present
						// themeColorValue always ends up non-null, even if the text isn't one of
						// the enum names.
						themeColorValue = ParseAttributeEnumValue( attrValue.Value, ST_ThemeColor.none );
						break;
					case WordProcessingMLMain.themeTint:
						themeTintValue = ST_UcharHexNumber.Parse( attrValue.Value );
						break;
					case WordProcessingMLMain.themeShade:
						themeShadeValue = ST_UcharHexNumber.Parse( attrValue.Value );
						break;
				}
			}
		}

		/// <summary>
		/// Writes the &lt;color&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The target part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute (optional).</param>
		/// <param name="themeColorValue">The value of the &quot;themeColor&quot; attribute (optional).</param>
		/// <param name="themeTintValue">The value of the &quot;themeTint&quot; attribute (optional).</param>
		/// <param name="themeShadeValue">The value of the &quot;themeShade&quot; attribute (optional).</param>
		public static void WriteColorElement( XmlPartManagerBase partManager, ST_HexColor? valValue, ST_ThemeColor? themeColorValue, ST_UcharHexNumber? themeTintValue, ST_UcharHexNumber? themeShadeValue )
		{
			XmlWriteManager xmlWriteManager = partManager.XmlWriteManager;
			// The element is opened here, and each attribute follows only if its value is
			// non-null.
			xmlWriteManager.WriteStartElement( WordProcessingMLMain.color, "w" );
			string attrValue;
			// Each attribute is written only when its value is non-null. With all four null the
			// element is written with no attributes at all.
			if ( valValue != null )
			{
				attrValue = valValue.ToString();
				xmlWriteManager.WriteAttribute( WordProcessingMLMain.val, attrValue );
			}
			if ( themeColorValue != null )
			{
				attrValue = GetEnumAttributeString( themeColorValue.Value );
				xmlWriteManager.WriteAttribute( WordProcessingMLMain.themeColor, attrValue );
			}
			if ( themeTintValue != null )
			{
				attrValue = themeTintValue.ToString();
				xmlWriteManager.WriteAttribute( WordProcessingMLMain.themeTint, attrValue );
			}
			if ( themeShadeValue != null )
			{
				attrValue = themeShadeValue.ToString();
				xmlWriteManager.WriteAttribute( WordProcessingMLMain.themeShade, attrValue );
			}
		}

		#endregion // color

		#region contextualSpacing

		/// <summary>
		/// Reads the &lt;contextualSpacing&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The source part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		public static void ReadContextualSpacingElement( XmlPartManagerBase partManager, out bool valValue )
		{
			ReadCT_OnOffElement( partManager, WordProcessingMLMain.contextualSpacing, out valValue );
		}

		/// <summary>
		/// Writes the &lt;contextualSpacing&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The target part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		public static void WriteContextualSpacingElement( XmlPartManagerBase partManager, bool valValue )
		{
			WriteCT_OnOffElement( partManager, WordProcessingMLMain.contextualSpacing, valValue );
		}

		#endregion // contextualSpacing

		#region cs

		/// <summary>
		/// Reads the &lt;cs&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The source part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		public static void ReadCsElement( XmlPartManagerBase partManager, out bool valValue )
		{
			ReadCT_OnOffElement( partManager, WordProcessingMLMain.cs, out valValue );
		}

		/// <summary>
		/// Writes the &lt;cs&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The target part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		public static void WriteCsElement( XmlPartManagerBase partManager, bool valValue )
		{
			WriteCT_OnOffElement( partManager, WordProcessingMLMain.cs, valValue );
		}

		#endregion // cs

		#region defaultTabStop

		/// <summary>
		/// Reads the &lt;defaultTabStop&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The source part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		public static void ReadDefaultTabStopElement( XmlPartManagerBase partManager, out ST_TwipsMeasure valValue )
		{
			// A <defaultTabStop> without val reads as default(ST_TwipsMeasure). Nothing here
			// reports that the attribute was missing.
			valValue = default( ST_TwipsMeasure );

			XmlReadManager xmlReadManager = partManager.XmlReadManager;
			IEnumerable<Infragistics.Documents.OfficeOpenXml.Core.AttributeValue> attrValues = xmlReadManager.CurrentElementAttributes;
			foreach ( Infragistics.Documents.OfficeOpenXml.Core.AttributeValue attrValue in attrValues )
			{
				QualifiedNameInfo attrName = attrValue.AttributeName;
				// Only val is looked at; any other attribute on the element is skipped.
				string qualifiedName = attrName.GetStrictQualifiedName( partManager.DocumentManager );
				switch ( qualifiedName )
				{
					case WordProcessingMLMain.val:
						valValue = ST_TwipsMeasure.Parse( attrValue.Value );
						break;
				}
			}
		}

		/// <summary>
		/// Writes the &lt;defaultTabStop&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The target part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		public static void WriteDefaultTabStopElement( XmlPartManagerBase partManager, ST_TwipsMeasure valValue )
		{

			XmlWriteManager xmlWriteManager = partManager.XmlWriteManager;
			// The element is opened here, and the caller closes it.
			xmlWriteManager.WriteStartElement( WordProcessingMLMain.defaultTabStop, "w" );
			// val is written on every call, including when the value is default(ST_TwipsMeasure).
			string attrValue = valValue.ToString();
			xmlWriteManager.WriteAttribute( WordProcessingMLMain.val, attrValue );
		}


		#endregion // defaultTabStop

		#region docDefaults

		/// <summary>
		/// Reads the &lt;docDefaults&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The source part manager.</param>
		[Conditional("DEBUG")]
		public static void ReadDocDefaultsElement( XmlPartManagerBase partManager )
		{
			XmlReadManager xmlReadManager = partManager.XmlReadManager;
			IEnumerable<Infragistics.Documents.OfficeOpenXml.Core.AttributeValue> attrValues = xmlReadManager.CurrentElementAttributes;
			foreach ( Infragistics.Documents.OfficeOpenXml.Core.AttributeValue attrValue in attrValues )
			{
				QualifiedNameInfo attrName = attrValue.AttributeName;
				attrName.GetStrictQualifiedName( partManager.DocumentManager );
			}
		}

		/// <summary>
		/// Writes the &lt;docDefaults&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The target part manager.</param>
		public static void WriteDocDefaultsElement( XmlPartManagerBase partManager )
		{
			XmlWriteManager xmlWriteManager = partManager.XmlWriteManager;
			// Like body, <docDefaults> is only opened here; the caller writes the children and the
			// closing tag.
			xmlWriteManager.WriteStartElement( WordProcessingMLMain.docDefaults, "w" );
		}

		#endregion // docDefaults

		#region document

		/// <summary>
		/// Reads the &lt;document&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The source part manager.</param>
		/// <param name="conformanceValue">The value of the &quot;conformance&quot; attribute.</param>
		public static void ReadDocumentElement( XmlPartManagerBase partManager, out ST_ConformanceClass conformanceValue )
		{
			conformanceValue = ST_ConformanceClass.transitional;

			XmlReadManager xmlReadManager = partManager.XmlReadManager;
			IEnumerable<Infragistics.Documents.OfficeOpenXml.Core.AttributeValue> attrValues = xmlReadManager.CurrentElementAttributes;
			foreach ( Infragistics.Documents.OfficeOpenXml.Core.AttributeValue attrValue in attrValues )
			{
				QualifiedNameInfo attrName = attrValue.AttributeName;
				string qualifiedName = attrName.GetStrictQualifiedName( partManager.DocumentManager );
				switch ( qualifiedName )
				{
					case WordProcessingMLMain.conformance:
						// The preset transitional value is the fallback argument, so the result
						// never depends on anything left over from an earlier element.
						conformanceValue = ParseAttributeEnumValue( attrValue.Value, conformanceValue );
						break;
				}
			}
		}

		/// <summary>
		/// Writes the &lt;document&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The target part manager.</param>
		/// <param name="conformanceValue">The value of the &quot;conformance&quot; attribute.</param>
		public static void WriteDocumentElement( XmlPartManagerBase partManager, ST_ConformanceClass conformanceValue = ST_ConformanceClass.transitional )
		{
			XmlWriteManager xmlWriteManager = partManager.XmlWriteManager;
			xmlWriteManager.WriteStartElement( WordProcessingMLMain.document, "w" );
			// The three namespace declarations go on the root element so they are in scope for the
			// whole part. They have to be written after WriteStartElement and before any child
			// element.
			xmlWriteManager.WriteNamespaceDeclaration( WordProcessingMLMain.Instance, false );
			xmlWriteManager.WriteNamespaceDeclaration( OfficeDocumentRelationships.Instance, false );
			xmlWriteManager.WriteNamespaceDeclaration( DrawingMLWordProcessingDrawing.Instance, false );
			// The conformance attribute is passed to WriteAttribute on every call, including the
			// default transitional value. It uses the same three-argument GetEnumAttributeString
			// form as <br>.
			string attrValue = GetEnumAttributeString( conformanceValue, default( ST_ConformanceClass ), false );
			xmlWriteManager.WriteAttribute( WordProcessingMLMain.conformance, attrValue );
		}

		#endregion // document

		#region drawing

		/// <summary>
		/// Reads the &lt;drawing&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The source part manager.</param>
		[Conditional("DEBUG")]
		public static void ReadDrawingElement( XmlPartManagerBase partManager )
		{
			XmlReadManager xmlReadManager = partManager.XmlReadManager;
			IEnumerable<Infragistics.Documents.OfficeOpenXml.Core.AttributeValue> attrValues = xmlReadManager.CurrentElementAttributes;
			foreach ( Infragistics.Documents.OfficeOpenXml.Core.AttributeValue attrValue in attrValues )
			{
				QualifiedNameInfo attrName = attrValue.AttributeName;
				attrName.GetStrictQualifiedName( partManager.DocumentManager );
			}
		}

		/// <summary>
		/// Writes the &lt;drawing&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The target part manager.</param>
		public static void WriteDrawingElement( XmlPartManagerBase partManager )
		{
			XmlWriteManager xmlWriteManager = partManager.XmlWriteManager;
			// <drawing> is only opened here, and the caller closes it.
			xmlWriteManager.WriteStartElement( WordProcessingMLMain.drawing, "w" );
		}

		#endregion // drawing

		#region dstrike

		/// <summary>
		/// Reads the &lt;dstrike&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The source part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		public static void ReadDstrikeElement( XmlPartManagerBase partManager, out bool valValue )
		{
			ReadCT_OnOffElement( partManager, WordProcessingMLMain.dstrike, out valValue );
		}

		/// <summary>
		/// Writes the &lt;dstrike&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The target part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		public static void WriteDstrikeElement( XmlPartManagerBase partManager, bool valValue )
		{
			WriteCT_OnOffElement( partManager, WordProcessingMLMain.dstrike, valValue );
		}

		#endregion // dstrike

		#region emboss

		/// <summary>
		/// Reads the &lt;emboss&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The source part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		public static void ReadEmbossElement( XmlPartManagerBase partManager, out bool valValue )
		{
			ReadCT_OnOffElement( partManager, WordProcessingMLMain.emboss, out valValue );
		}

		/// <summary>
		/// Writes the &lt;emboss&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The target part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		public static void WriteEmbossElement( XmlPartManagerBase partManager, bool valValue )
		{
			WriteCT_OnOffElement( partManager, WordProcessingMLMain.emboss, valValue );
		}

		#endregion // emboss

		#region em

		/// <summary>
		/// Reads the &lt;em&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The source part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		public static void ReadEmElement( XmlPartManagerBase partManager, out ST_Em valValue )
		{
			// A missing val reads as ST_Em.none, and the preset value is also the fallback for
			// unparsable text.
			valValue = ST_Em.none;

			XmlReadManager xmlReadManager = partManager.XmlReadManager;
			IEnumerable<Infragistics.Documents.OfficeOpenXml.Core.AttributeValue> attrValues = xmlReadManager.CurrentElementAttributes;
			foreach ( Infragistics.Documents.OfficeOpenXml.Core.AttributeValue attrValue in attrValues )
			{
				QualifiedNameInfo attrName = attrValue.AttributeName;
				string qualifiedName = attrName.GetStrictQualifiedName( partManager.DocumentManager );
				switch ( qualifiedName )
				{
					case WordProcessingMLMain.val:
						valValue = ParseAttributeEnumValue( attrValue.Value, valValue );
						break;
				}
			}
		}
		/// <summary>
		/// Writes the &lt;em&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The target part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		public static void WriteEmElement( XmlPartManagerBase partManager, ST_Em valValue )
		{

			XmlWriteManager xmlWriteManager = partManager.XmlWriteManager;
			// The element is opened here, and the caller closes it.
			xmlWriteManager.WriteStartElement( WordProcessingMLMain.em, "w" );
			// val is written on every call, including for ST_Em.none.
			string attrValue = GetEnumAttributeString( valValue );
			xmlWriteManager.WriteAttribute( WordProcessingMLMain.val, attrValue );
		}

		#endregion // em

		#region end

		/// <summary>
		/// Reads the &lt;end&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The source part manager.</param>
		/// <param name="wValue">The value of the &quot;w&quot; attribute.</param>
		/// <param name="typeValue">The value of the &quot;type&quot; attribute.</param>
		/// <param name="verifyElementName">Indicates if the name of the current element should be verified.</param>
		public static void ReadEndElement( XmlPartManagerBase partManager, out ST_MeasurementOrPercent wValue, out ST_TblWidth typeValue, bool verifyElementName = true )
		{
			// Unlike between and bottom, which always verify the element name, both end readers
			// pass the caller's verifyElementName through, with true as the default.
			ReadCT_TblWidthElement( partManager, WordProcessingMLMain.end, out wValue, out typeValue, verifyElementName );
		}

		/// <summary>
		/// Writes the &lt;end&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The target part manager.</param>
		/// <param name="wValue">The value of the &quot;w&quot; attribute.</param>
		/// <param name="typeValue">The value of the &quot;type&quot; attribute.</param>
		public static void WriteEndElement( XmlPartManagerBase partManager, ST_MeasurementOrPercent wValue, ST_TblWidth typeValue )
		{
			// Unlike the border overload below, this table-width overload always writes the name
			// "end", whatever the document's conformance.
			WriteCT_TblWidthElement( partManager, WordProcessingMLMain.end, wValue, typeValue );
		}

		/// <summary>
		/// Reads the &lt;end&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The source part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		/// <param name="colorValue">The value of the &quot;color&quot; attribute (optional).</param>
		/// <param name="themeColorValue">The value of the &quot;themeColor&quot; attribute (optional).</param>
		/// <param name="themeTintValue">The value of the &quot;themeTint&quot; attribute (optional).</param>
		/// <param name="themeShadeValue">The value of the &quot;themeShade&quot; attribute (optional).</param>
		/// <param name="szValue">The value of the &quot;sz&quot; attribute (optional).</param>
		/// <param name="spaceValue">The value of the &quot;space&quot; attribute (optional).</param>
		/// <param name="shadowValue">The value of the &quot;shadow&quot; attribute (optional).</param>
		/// <param name="frameValue">The value of the &quot;frame&quot; attribute (optional).</param>
		/// <param name="verifyElementName">Indicates if the name of the current element should be verified.</param>
		public static void ReadEndElement( XmlPartManagerBase partManager, out ST_Border valValue, out ST_HexColor? colorValue, out ST_ThemeColor? themeColorValue, out ST_UcharHexNumber? themeTintValue, out ST_UcharHexNumber? themeShadeValue, out ST_EighthPointMeasure? szValue, out ST_PointMeasure? spaceValue, out bool? shadowValue, out bool? frameValue, bool verifyElementName = true )
		{
			ReadCT_BorderElement( partManager, WordProcessingMLMain.end, out valValue, out colorValue, out themeColorValue, out themeTintValue, out themeShadeValue, out szValue, out spaceValue, out shadowValue, out frameValue, verifyElementName );
		}

		/// <summary>
		/// Writes the &lt;end&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The target part manager.</param>
		/// <param name="valValue">The value of the &quot;val&quot; attribute.</param>
		/// <param name="colorValue">The value of the &quot;color&quot; attribute (optional).</param>
		/// <param name="themeColorValue">The value of the &quot;themeColor&quot; attribute (optional).</param>
		/// <param name="themeTintValue">The value of the &quot;themeTint&quot; attribute (optional).</param>
		/// <param name="themeShadeValue">The value of the &quot;themeShade&quot; attribute (optional).</param>
		/// <param name="szValue">The value of the &quot;sz&quot; attribute (optional).</param>
		/// <param name="spaceValue">The value of the &quot;space&quot; attribute (optional).</param>
		/// <param name="shadowValue">The value of the &quot;shadow&quot; attribute (optional).</param>
		/// <param name="frameValue">The value of the &quot;frame&quot; attribute (optional).</param>
		public static void WriteEndElement( XmlPartManagerBase partManager, ST_Border valValue, ST_HexColor? colorValue, ST_ThemeColor? themeColorValue, ST_UcharHexNumber? themeTintValue, ST_UcharHexNumber? themeShadeValue, ST_EighthPointMeasure? szValue, ST_PointMeasure? spaceValue, bool? shadowValue, bool? frameValue )
		{
			// In transitional conformance this border overload writes the element under the name
			// "right" instead of "end"; only strict conformance keeps "end". The read overloads
			// always pass "end", and let the caller decide through verifyElementName whether the
			// current element's name is checked.
			string elemName = WordProcessingMLMain.end;
			// The conformance is read from the document manager on every call, so the element name
			// follows whatever conformance that manager holds when the element is written.
			if ( partManager.DocumentManager.Conformance == ST_ConformanceClass.transitional )
				elemName = WordProcessingMLMain.right;
			WriteCT_BorderElement( partManager, elemName, valValue, colorValue, themeColorValue, themeTintValue, themeShadeValue, szValue, spaceValue, shadowValue, frameValue );
		}
		#endregion // end

		#region fldChar

		/// <summary>
		/// Reads the &lt;fldChar&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The source part manager.</param>
		/// <param name="fldCharTypeValue">The value of the &quot;fldCharType&quot; attribute.</param>
		/// <param name="fldLockValue">The value of the &quot;fldLock&quot; attribute.</param>
		/// <param name="dirtyValue">The value of the &quot;dirty&quot; attribute.</param>
		public static void ReadFldCharElement( XmlPartManagerBase partManager, out ST_FldCharType fldCharTypeValue, out bool fldLockValue, out bool dirtyValue )
		{
			// A <fldChar> with no attributes reads as a begin character with fldLock and dirty
			// both off.
			fldCharTypeValue = ST_FldCharType.begin;
			fldLockValue = false;
			dirtyValue = false;

			XmlReadManager xmlReadManager = partManager.XmlReadManager;
			IEnumerable<Infragistics.Documents.OfficeOpenXml.Core.AttributeValue> attrValues = xmlReadManager.CurrentElementAttributes;
			foreach ( Infragistics.Documents.OfficeOpenXml.Core.AttributeValue attrValue in attrValues )
			{
				QualifiedNameInfo attrName = attrValue.AttributeName;
				// Unrecognised attributes fall through the switch and are ignored. If an attribute
				// appears more than once, the last one wins.
				string qualifiedName = attrName.GetStrictQualifiedName( partManager.DocumentManager );
				switch ( qualifiedName )
				{
					case WordProcessingMLMain.fldCharType:
						fldCharTypeValue = ParseAttributeEnumValue( attrValue.Value, fldCharTypeValue );
						break;
					case WordProcessingMLMain.fldLock:
						// fldLock and dirty go through ST_OnOff.ParseBool, the same on/off parsing
						// the writer's ST_OnOff.ToString is paired with.
						fldLockValue = ST_OnOff.ParseBool( attrValue.Value );
						break;
					case WordProcessingMLMain.dirty:
						dirtyValue = ST_OnOff.ParseBool( attrValue.Value );
						break;
				}
			}
		}

		/// <summary>
		/// Writes the &lt;fldChar&gt; element and its attributes.
		/// </summary>
		/// <param name="partManager">The target part manager.</param>
		/// <param name="fldCharTypeValue">The value of the &quot;fldCharType&quot; attribute.</param>
		/// <param name="fldLockValue">The value of the &quot;fldLock&quot; attribute.</param>
		/// <param name="dirtyValue">The value of the &quot;dirty&quot; attribute.</param>
		public static void WriteFldCharElement( XmlPartManagerBase partManager, ST_FldCharType fldCharTypeValue, bool fldLockValue = false, bool dirtyValue = false )
		{
			XmlWriteManager xmlWriteManager = partManager.XmlWriteManager;
			// The element is opened here, and the caller closes it.
			xmlWriteManager.WriteStartElement( WordProcessingMLMain.fldChar, "w" );
			// fldCharType is written on every call. Only the two flags below are optional.
			string attrValue = GetEnumAttributeString( fldCharTypeValue );
			xmlWriteManager.WriteAttribute( WordProcessingMLMain.fldCharType, attrValue );
			// fldLock is written only when true. On read, a missing attribute gives false, so
			// false and absent come out the same after a read and write.
			if ( fldLockValue != false )
			{
				attrValue = ST_OnOff.ToString( fldLockValue );
				xmlWriteManager.WriteAttribute( WordProcessingMLMain.fldLock, attrValue );
			}
			// dirty follows the same rule as fldLock: it is written only when true and reads back
			// as false when absent.
			if ( dirtyValue != false )
			{
				attrValue = ST_OnOff.ToString( dirtyValue );
				xmlWriteManager.WriteAttribute( WordProcessingMLMain.dirty, attrValue );
			}
		}

		#endregion // fldChar

        #endregion // Static Read/Write methods
    }
}
