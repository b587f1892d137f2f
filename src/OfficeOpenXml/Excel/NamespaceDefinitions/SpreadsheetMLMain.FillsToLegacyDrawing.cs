namespace Infragistics.Documents.OfficeOpenXml.Excel.NamespaceDefinitions
{
	using System;
	using System.Diagnostics;
	using System.Globalization;
	using Infragistics.Documents.OfficeOpenXml.Core;
	using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;
	using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;
	using Infragistics.Documents.OfficeOpenXml.Excel;
	
	/// <summary>
	/// Represents the <see cref="SpreadsheetMLMain"/> namespace.
	/// </summary>
	internal sealed partial class SpreadsheetMLMain : XmlNamespaceDefinitionBase
	{
		#region Methods

		#region ReadFillsElement

		/// <summary>
		/// Reads a fills element at the start location of the 
		/// <see cref="XmlPartManagerBase.XmlReadManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <param name="countValue">Gets the count attribute.</param>
		/// <returns>Returns the values that were read from xml.</returns>
		public static void ReadFillsElement(XmlPartManagerBase partManager, out uint? countValue)
		{
			countValue = null;
			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeName = attribute.AttributeName;
				string strictQualifiedName = attributeName.GetStrictQualifiedName(partManager.DocumentManager);
				if (strictQualifiedName == SpreadsheetMLMain.count_Attribute)
				{
					countValue = uint.Parse(attribute.Value, CultureInfo.InvariantCulture);
				}
			}
		}
		#endregion //ReadFillsElement

		#region WriteFillsElement



		/// <summary>
		/// Writes the fills element
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <param name="countValue">The count attribute.</param>
		/// <returns>Returns the value that was written to xml.</returns>
		public static void WriteFillsElement(
			XmlPartManagerBase partManager,
			uint? countValue = null)
		{
			XmlWriteManager xmlManager = partManager.XmlWriteManager;

			xmlManager.WriteStartElement(SpreadsheetMLMain.fills);
			if (countValue != null)
			{
				string value_40 = countValue.Value.
#if !SILVERLIGHT
				ToString(CultureInfo.InvariantCulture);
#else
 ToInvariantString();
#endif   
				partManager.XmlWriteManager.WriteAttribute(
					SpreadsheetMLMain.count_Attribute,
					value_40);
			}
		}
		#endregion //WriteFillsElement

		#region ReadFilterColumnElement

		/// <summary>
		/// Reads a filterColumn element at the start location of the 
		/// <see cref="XmlPartManagerBase.XmlReadManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <param name="colIdValue">Gets the colId attribute.</param>
		/// <param name="hiddenButtonValue">Gets the hiddenButton attribute.</param>
		/// <param name="showButtonValue">Gets the showButton attribute.</param>
		/// <returns>Returns the values that were read from xml.</returns>
		public static void ReadFilterColumnElement(XmlPartManagerBase partManager, out uint colIdValue, out bool hiddenButtonValue, out bool showButtonValue)
		{
			colIdValue = 0;
			hiddenButtonValue = false;
			showButtonValue = true;
			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeName = attribute.AttributeName;
				string strictQualifiedName = attributeName.GetStrictQualifiedName(partManager.DocumentManager);
				switch (strictQualifiedName)
				{
					case SpreadsheetMLMain.colId_Attribute:
						colIdValue = uint.Parse(attribute.Value, CultureInfo.InvariantCulture);
						break;
					case SpreadsheetMLMain.hiddenButton_Attribute:
						hiddenButtonValue = ST_OnOff.ParseBool(attribute.Value);
						break;
					case SpreadsheetMLMain.showButton_Attribute:
						showButtonValue = ST_OnOff.ParseBool(attribute.Value);
						break;
				}
			}
		}
		#endregion //ReadFilterColumnElement

		#region WriteFilterColumnElement



		/// <summary>
		/// Writes the filterColumn element
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <param name="colIdValue">The colId attribute.</param>
		/// <param name="hiddenButtonValue">The hiddenButton attribute.</param>
		/// <param name="showButtonValue">The showButton attribute.</param>
		/// <returns>Returns the value that was written to xml.</returns>
		public static void WriteFilterColumnElement(
			XmlPartManagerBase partManager,
			uint colIdValue,
			bool hiddenButtonValue = false,
			bool showButtonValue = true)
		{
			XmlWriteManager xmlManager = partManager.XmlWriteManager;

			xmlManager.WriteStartElement(SpreadsheetMLMain.filterColumn);
			string value_41 = colIdValue.
#if !SILVERLIGHT
			ToString(CultureInfo.InvariantCulture);
#else
 ToInvariantString();
#endif   
			partManager.XmlWriteManager.WriteAttribute(
				SpreadsheetMLMain.colId_Attribute,
				value_41);
			if (hiddenButtonValue != false)
			{
				string value_42 = ST_OnOff.ToString(hiddenButtonValue);
				partManager.XmlWriteManager.WriteAttribute(
					SpreadsheetMLMain.hiddenButton_Attribute,
					value_42);
			}
			if (showButtonValue != true)
			{
				string value_43 = ST_OnOff.ToString(showButtonValue);
				partManager.XmlWriteManager.WriteAttribute(
					SpreadsheetMLMain.showButton_Attribute,
					value_43);
			}
		}
		#endregion //WriteFilterColumnElement

		#region ReadFilterElement

		/// <summary>
		/// Reads a filter element at the start location of the 
		/// <see cref="XmlPartManagerBase.XmlReadManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <param name="valValue">Gets the val attribute.</param>
		/// <returns>Returns the values that were read from xml.</returns>
		public static void ReadFilterElement(XmlPartManagerBase partManager, out string valValue)
		{
			valValue = null;
			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeName = attribute.AttributeName;
				string strictQualifiedName = attributeName.GetStrictQualifiedName(partManager.DocumentManager);
				if (strictQualifiedName == SpreadsheetMLMain.val_Attribute)
				{
					valValue = attribute.Value;
				}
			}
		}
		#endregion //ReadFilterElement

		#region WriteFilterElement



		/// <summary>
		/// Writes the filter element
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <param name="valValue">The val attribute.</param>
		/// <returns>Returns the value that was written to xml.</returns>
		public static void WriteFilterElement(
			XmlPartManagerBase partManager,
			string valValue)
		{
			XmlWriteManager xmlManager = partManager.XmlWriteManager;

			xmlManager.WriteStartElement(SpreadsheetMLMain.filter);
			partManager.XmlWriteManager.WriteAttribute(
				SpreadsheetMLMain.val_Attribute,
				valValue);
		}
		#endregion //WriteFilterElement

		#region ReadFiltersElement

		/// <summary>
		/// Reads a filters element at the start location of the 
		/// <see cref="XmlPartManagerBase.XmlReadManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <param name="blankValue">Gets the blank attribute.</param>
		/// <param name="calendarTypeValue">Gets the calendarType attribute.</param>
		/// <returns>Returns the values that were read from xml.</returns>
		public static void ReadFiltersElement(XmlPartManagerBase partManager, out bool blankValue, out ST_CalendarType calendarTypeValue)
		{
			blankValue = false;
			calendarTypeValue = ST_CalendarType.none;
			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeName = attribute.AttributeName;
				string strictQualifiedName = attributeName.GetStrictQualifiedName(partManager.DocumentManager);
				switch (strictQualifiedName)
				{
					case SpreadsheetMLMain.blank_Attribute:
						blankValue = ST_OnOff.ParseBool(attribute.Value);
						break;
					case SpreadsheetMLMain.calendarType_Attribute:
						calendarTypeValue = ParseAttributeEnumValue<ST_CalendarType>(attribute.Value, calendarTypeValue);
						break;
				}
			}
		}
		#endregion //ReadFiltersElement

		#region WriteFiltersElement



		/// <summary>
		/// Writes the filters element
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <param name="blankValue">The blank attribute.</param>
		/// <param name="calendarTypeValue">The calendarType attribute.</param>
		/// <returns>Returns the value that was written to xml.</returns>
		public static void WriteFiltersElement(
			XmlPartManagerBase partManager,
			bool blankValue = false,
			ST_CalendarType calendarTypeValue = ST_CalendarType.none)
		{
			XmlWriteManager xmlManager = partManager.XmlWriteManager;

			xmlManager.WriteStartElement(SpreadsheetMLMain.filters);
			if (blankValue != false)
			{
				string value_45 = ST_OnOff.ToString(blankValue);
				partManager.XmlWriteManager.WriteAttribute(
					SpreadsheetMLMain.blank_Attribute,
					value_45);
			}
			if (calendarTypeValue != ST_CalendarType.none)
			{
				string value_46 = GetEnumAttributeString(calendarTypeValue);
				partManager.XmlWriteManager.WriteAttribute(
					SpreadsheetMLMain.calendarType_Attribute,
					value_46);
			}
		}
		#endregion //WriteFiltersElement

		#region ReadFirstFooterElement

		/// <summary>
		/// Reads a firstFooter element at the start location of the 
		/// <see cref="XmlPartManagerBase.XmlReadManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <returns>Returns the element data that was read from xml.</returns>
		public static void ReadFirstFooterElement(XmlPartManagerBase partManager, out string value)
		{
			XmlNamespaceDefinitionBase.ReadXmlStringElement(partManager, SpreadsheetMLMain.firstFooter, out value, XmlNamespaceDefinitionBase.PreserveSpaceMode.None);
		}
		#endregion //ReadFirstFooterElement

		#region WriteFirstFooterElement

		/// <summary>
		/// Writes the firstFooter element
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <returns>Returns the element data that was written to xml.</returns>
		public static void WriteFirstFooterElement(XmlPartManagerBase partManager, string value)
		{
			XmlNamespaceDefinitionBase.WriteXmlStringElement(partManager,
				SpreadsheetMLMain.firstFooter,
				null,
				value, null,
				XmlNamespaceDefinitionBase.PreserveSpaceMode.None);
		}
		#endregion //WriteFirstFooterElement

		#region ReadFirstHeaderElement

		/// <summary>
		/// Reads a firstHeader element at the start location of the 
		/// <see cref="XmlPartManagerBase.XmlReadManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <returns>Returns the element data that was read from xml.</returns>
		public static void ReadFirstHeaderElement(XmlPartManagerBase partManager, out string value)
		{
			XmlNamespaceDefinitionBase.ReadXmlStringElement(partManager, SpreadsheetMLMain.firstHeader, out value, XmlNamespaceDefinitionBase.PreserveSpaceMode.None);
		}
		#endregion //ReadFirstHeaderElement

		#region WriteFirstHeaderElement

		/// <summary>
		/// Writes the firstHeader element
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <returns>Returns the element data that was written to xml.</returns>
		public static void WriteFirstHeaderElement(XmlPartManagerBase partManager, string value)
		{
			XmlNamespaceDefinitionBase.WriteXmlStringElement(partManager,
				SpreadsheetMLMain.firstHeader,
				null,
				value, null,
				XmlNamespaceDefinitionBase.PreserveSpaceMode.None);
		}
		#endregion //WriteFirstHeaderElement

		#region ReadFontElement

		/// <summary>
		/// Reads a font element at the start location of the 
		/// <see cref="XmlPartManagerBase.XmlReadManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		[Conditional("DEBUG")]
		public static void ReadFontElement(XmlPartManagerBase partManager)
		{


			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeName = attribute.AttributeName;
				string strictQualifiedName = attributeName.GetStrictQualifiedName(partManager.DocumentManager);
			}
		}
		#endregion //ReadFontElement

		#region WriteFontElement

		/// <summary>
		/// Writes the font element
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		public static void WriteFontElement(XmlPartManagerBase partManager)
		{
			XmlWriteManager xmlManager = partManager.XmlWriteManager;

			xmlManager.WriteStartElement(SpreadsheetMLMain.font);

		}
		#endregion //WriteFontElement

		#region ReadFontsElement

		/// <summary>
		/// Reads a fonts element at the start location of the 
		/// <see cref="XmlPartManagerBase.XmlReadManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <param name="countValue">Gets the count attribute.</param>
		/// <returns>Returns the values that were read from xml.</returns>
		public static void ReadFontsElement(XmlPartManagerBase partManager, out uint? countValue)
		{
			countValue = null;
			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeName = attribute.AttributeName;
				string strictQualifiedName = attributeName.GetStrictQualifiedName(partManager.DocumentManager);
				if (strictQualifiedName == SpreadsheetMLMain.count_Attribute)
				{
					countValue = uint.Parse(attribute.Value, CultureInfo.InvariantCulture);
				}
			}
		}
		#endregion //ReadFontsElement

		#region WriteFontsElement



		/// <summary>
		/// Writes the fonts element
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <param name="countValue">The count attribute.</param>
		/// <returns>Returns the value that was written to xml.</returns>
		public static void WriteFontsElement(
			XmlPartManagerBase partManager,
			uint? countValue = null)
		{
			XmlWriteManager xmlManager = partManager.XmlWriteManager;

			xmlManager.WriteStartElement(SpreadsheetMLMain.fonts);
			if (countValue != null)
			{
				string value_47 = countValue.Value.
#if !SILVERLIGHT
				ToString(CultureInfo.InvariantCulture);
#else
 ToInvariantString();
#endif   
				partManager.XmlWriteManager.WriteAttribute(
					SpreadsheetMLMain.count_Attribute,
					value_47);
			}
		}
		#endregion //WriteFontsElement

		#region ReadFormulaElement

		/// <summary>
		/// Reads a formula element at the start location of the 
		/// <see cref="XmlPartManagerBase.XmlReadManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <returns>Returns the element data that was read from xml.</returns>
		public static void ReadFormulaElement(XmlPartManagerBase partManager, out string value)
		{
			ReadCT_FormulaElement(partManager, SpreadsheetMLMain.formula, out value);
		}
		#endregion //ReadFormulaElement

		#region WriteFormulaElement

		/// <summary>
		/// Writes the formula element
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <returns>Returns the element data that was written to xml.</returns>
		public static void WriteFormulaElement(XmlPartManagerBase partManager, string value)
		{
			WriteCT_FormulaElement(partManager, SpreadsheetMLMain.formula, value);
		}
		#endregion //WriteFormulaElement

		#region ReadFormula1Element

		/// <summary>
		/// Reads a formula1 element at the start location of the 
		/// <see cref="XmlPartManagerBase.XmlReadManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <returns>Returns the element data that was read from xml.</returns>
		public static void ReadFormula1Element(XmlPartManagerBase partManager, out string value)
		{
			ReadCT_FormulaElement(partManager, SpreadsheetMLMain.formula1, out value);
		}
		#endregion //ReadFormula1Element

		#region WriteFormula1Element

		/// <summary>
		/// Writes the formula1 element
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <returns>Returns the element data that was written to xml.</returns>
		public static void WriteFormula1Element(XmlPartManagerBase partManager, string value)
		{
			WriteCT_FormulaElement(partManager, SpreadsheetMLMain.formula1, value);
		}
		#endregion //WriteFormula1Element

		#region ReadFormula2Element

		/// <summary>
		/// Reads a formula2 element at the start location of the 
		/// <see cref="XmlPartManagerBase.XmlReadManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <returns>Returns the element data that was read from xml.</returns>
		public static void ReadFormula2Element(XmlPartManagerBase partManager, out string value)
		{
			ReadCT_FormulaElement(partManager, SpreadsheetMLMain.formula2, out value);
		}
		#endregion //ReadFormula2Element

		#region WriteFormula2Element

		/// <summary>
		/// Writes the formula2 element
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <returns>Returns the element data that was written to xml.</returns>
		public static void WriteFormula2Element(XmlPartManagerBase partManager, string value)
		{
			WriteCT_FormulaElement(partManager, SpreadsheetMLMain.formula2, value);
		}
		#endregion //WriteFormula2Element

		#region ReadGradientFillElement

		/// <summary>
		/// Reads a gradientFill element at the start location of the 
		/// <see cref="XmlPartManagerBase.XmlReadManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <param name="typeValue">Gets the type attribute.</param>
		/// <param name="degreeValue">Gets the degree attribute.</param>
		/// <param name="leftValue">Gets the left attribute.</param>
		/// <param name="rightValue">Gets the right attribute.</param>
		/// <param name="topValue">Gets the top attribute.</param>
		/// <param name="bottomValue">Gets the bottom attribute.</param>
		/// <returns>Returns the values that were read from xml.</returns>
		public static void ReadGradientFillElement(XmlPartManagerBase partManager, out ST_GradientType typeValue, out double degreeValue, out double leftValue, out double rightValue, out double topValue, out double bottomValue)
		{
			typeValue = ST_GradientType.linear;
			degreeValue = 0;
			leftValue = 0;
			rightValue = 0;
			topValue = 0;
			bottomValue = 0;
			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeName = attribute.AttributeName;
				string strictQualifiedName = attributeName.GetStrictQualifiedName(partManager.DocumentManager);
				switch (strictQualifiedName)
				{
					case SpreadsheetMLMain.type_Attribute:
						typeValue = ParseAttributeEnumValue<ST_GradientType>(attribute.Value, typeValue);
						break;
					case SpreadsheetMLMain.degree_Attribute:
						degreeValue = double.Parse(attribute.Value, CultureInfo.InvariantCulture);
						break;
					case SpreadsheetMLMain.left_Attribute:
						leftValue = double.Parse(attribute.Value, CultureInfo.InvariantCulture);
						break;
					case SpreadsheetMLMain.right_Attribute:
						rightValue = double.Parse(attribute.Value, CultureInfo.InvariantCulture);
						break;
					case SpreadsheetMLMain.top_Attribute:
						topValue = double.Parse(attribute.Value, CultureInfo.InvariantCulture);
						break;
					case SpreadsheetMLMain.bottom_Attribute:
						bottomValue = double.Parse(attribute.Value, CultureInfo.InvariantCulture);
						break;
				}
			}
		}
		#endregion //ReadGradientFillElement

		#region WriteGradientFillElement



		/// <summary>
		/// Writes the gradientFill element
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <param name="typeValue">The type attribute.</param>
		/// <param name="degreeValue">The degree attribute.</param>
		/// <param name="leftValue">The left attribute.</param>
		/// <param name="rightValue">The right attribute.</param>
		/// <param name="topValue">The top attribute.</param>
		/// <param name="bottomValue">The bottom attribute.</param>
		/// <returns>Returns the value that was written to xml.</returns>
		public static void WriteGradientFillElement(
			XmlPartManagerBase partManager,
			ST_GradientType typeValue = ST_GradientType.linear,
			double degreeValue = 0.0d,
			double leftValue = 0.0d,
			double rightValue = 0.0d,
			double topValue = 0.0d,
			double bottomValue = 0.0d)
		{
			XmlWriteManager xmlManager = partManager.XmlWriteManager;

			xmlManager.WriteStartElement(SpreadsheetMLMain.gradientFill);
			if (typeValue != ST_GradientType.linear)
			{
				string value_48 = GetEnumAttributeString(typeValue);
				partManager.XmlWriteManager.WriteAttribute(
					SpreadsheetMLMain.type_Attribute,
					value_48);
			}
			if (degreeValue != 0.0d)
			{
				string value_49 = degreeValue.
#if !SILVERLIGHT
				ToString("R", CultureInfo.InvariantCulture);
#else
 ToInvariantString("R");
#endif   
				partManager.XmlWriteManager.WriteAttribute(
					SpreadsheetMLMain.degree_Attribute,
					value_49);
			}
			if (leftValue != 0.0d)
			{
				string value_50 = leftValue.
#if !SILVERLIGHT
				ToString("R", CultureInfo.InvariantCulture);
#else
 ToInvariantString("R");
#endif   
				partManager.XmlWriteManager.WriteAttribute(
					SpreadsheetMLMain.left_Attribute,
					value_50);
			}
			if (rightValue != 0.0d)
			{
				string value_51 = rightValue.
#if !SILVERLIGHT
				ToString("R", CultureInfo.InvariantCulture);
#else
 ToInvariantString("R");
#endif   
				partManager.XmlWriteManager.WriteAttribute(
					SpreadsheetMLMain.right_Attribute,
					value_51);
			}
			if (topValue != 0.0d)
			{
				string value_52 = topValue.
#if !SILVERLIGHT
				ToString("R", CultureInfo.InvariantCulture);
#else
 ToInvariantString("R");
#endif   
				partManager.XmlWriteManager.WriteAttribute(
					SpreadsheetMLMain.top_Attribute,
					value_52);
			}
			if (bottomValue != 0.0d)
			{
				string value_53 = bottomValue.
#if !SILVERLIGHT
				ToString("R", CultureInfo.InvariantCulture);
#else
 ToInvariantString("R");
#endif   
				partManager.XmlWriteManager.WriteAttribute(
					SpreadsheetMLMain.bottom_Attribute,
					value_53);
			}
		}
		#endregion //WriteGradientFillElement

		#region ReadHeaderFooterElement

		/// <summary>
		/// Reads a headerFooter element at the start location of the 
		/// <see cref="XmlPartManagerBase.XmlReadManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <param name="differentOddEvenValue">Gets the differentOddEven attribute.</param>
		/// <param name="differentFirstValue">Gets the differentFirst attribute.</param>
		/// <param name="scaleWithDocValue">Gets the scaleWithDoc attribute.</param>
		/// <param name="alignWithMarginsValue">Gets the alignWithMargins attribute.</param>
		/// <returns>Returns the values that were read from xml.</returns>
		public static void ReadHeaderFooterElement(XmlPartManagerBase partManager, out bool differentOddEvenValue, out bool differentFirstValue, out bool scaleWithDocValue, out bool alignWithMarginsValue)
		{
			differentOddEvenValue = false;
			differentFirstValue = false;
			scaleWithDocValue = true;
			alignWithMarginsValue = true;
			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeName = attribute.AttributeName;
				string strictQualifiedName = attributeName.GetStrictQualifiedName(partManager.DocumentManager);
				switch (strictQualifiedName)
				{
					case SpreadsheetMLMain.differentOddEven_Attribute:
						differentOddEvenValue = ST_OnOff.ParseBool(attribute.Value);
						break;
					case SpreadsheetMLMain.differentFirst_Attribute:
						differentFirstValue = ST_OnOff.ParseBool(attribute.Value);
						break;
					case SpreadsheetMLMain.scaleWithDoc_Attribute:
						scaleWithDocValue = ST_OnOff.ParseBool(attribute.Value);
						break;
					case SpreadsheetMLMain.alignWithMargins_Attribute:
						alignWithMarginsValue = ST_OnOff.ParseBool(attribute.Value);
						break;
				}
			}
		}
		#endregion //ReadHeaderFooterElement

		#region WriteHeaderFooterElement



		/// <summary>
		/// Writes the headerFooter element
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <param name="differentOddEvenValue">The differentOddEven attribute.</param>
		/// <param name="differentFirstValue">The differentFirst attribute.</param>
		/// <param name="scaleWithDocValue">The scaleWithDoc attribute.</param>
		/// <param name="alignWithMarginsValue">The alignWithMargins attribute.</param>
		/// <returns>Returns the value that was written to xml.</returns>
		public static void WriteHeaderFooterElement(
			XmlPartManagerBase partManager,
			bool differentOddEvenValue = false,
			bool differentFirstValue = false,
			bool scaleWithDocValue = true,
			bool alignWithMarginsValue = true)
		{
			XmlWriteManager xmlManager = partManager.XmlWriteManager;

			xmlManager.WriteStartElement(SpreadsheetMLMain.headerFooter);
			if (differentOddEvenValue != false)
			{
				string value_54 = ST_OnOff.ToString(differentOddEvenValue);
				partManager.XmlWriteManager.WriteAttribute(
					SpreadsheetMLMain.differentOddEven_Attribute,
					value_54);
			}
			if (differentFirstValue != false)
			{
				string value_55 = ST_OnOff.ToString(differentFirstValue);
				partManager.XmlWriteManager.WriteAttribute(
					SpreadsheetMLMain.differentFirst_Attribute,
					value_55);
			}
			if (scaleWithDocValue != true)
			{
				string value_56 = ST_OnOff.ToString(scaleWithDocValue);
				partManager.XmlWriteManager.WriteAttribute(
					SpreadsheetMLMain.scaleWithDoc_Attribute,
					value_56);
			}
			if (alignWithMarginsValue != true)
			{
				string value_57 = ST_OnOff.ToString(alignWithMarginsValue);
				partManager.XmlWriteManager.WriteAttribute(
					SpreadsheetMLMain.alignWithMargins_Attribute,
					value_57);
			}
		}
		#endregion //WriteHeaderFooterElement

		#region ReadHorizontalElement

		/// <summary>
		/// Reads a horizontal element at the start location of the 
		/// <see cref="XmlPartManagerBase.XmlReadManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <param name="styleValue">Gets the style attribute.</param>
		/// <returns>Returns the values that were read from xml.</returns>
		public static void ReadHorizontalElement(XmlPartManagerBase partManager, out ST_BorderStyle styleValue)
		{
			ReadCT_BorderPrElement(partManager, SpreadsheetMLMain.horizontal, out styleValue);
		}
		#endregion //ReadHorizontalElement

		#region WriteHorizontalElement


		/// <summary>
		/// Writes the horizontal element
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <param name="styleValue">The style attribute.</param>
		/// <returns>Returns the value that was written to xml.</returns>
		public static void WriteHorizontalElement(
			XmlPartManagerBase partManager,
			ST_BorderStyle styleValue = ST_BorderStyle.none)
		{
			WriteCT_BorderPrElement(partManager, SpreadsheetMLMain.horizontal, styleValue);
		}
		#endregion //WriteHorizontalElement

		#region ReadHyperlinkElement

		/// <summary>
		/// Reads a hyperlink element at the start location of the 
		/// <see cref="XmlPartManagerBase.XmlReadManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <param name="refValue">Gets the ref attribute.</param>
		/// <param name="idValue">Gets the id attribute.</param>
		/// <param name="locationValue">Gets the location attribute.</param>
		/// <param name="tooltipValue">Gets the tooltip attribute.</param>
		/// <param name="displayValue">Gets the display attribute.</param>
		/// <returns>Returns the values that were read from xml.</returns>
		public static void ReadHyperlinkElement(XmlPartManagerBase partManager, out string refValue, out string idValue, out string locationValue, out string tooltipValue, out string displayValue)
		{
			refValue = null;
			idValue = null;
			locationValue = null;
			tooltipValue = null;
			displayValue = null;
			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeName = attribute.AttributeName;
				string strictQualifiedName = attributeName.GetStrictQualifiedName(partManager.DocumentManager);
				switch (strictQualifiedName)
				{
					case SpreadsheetMLMain.ref_Attribute:
						refValue = attribute.Value;
						break;
					case "http://purl.oclc.org/ooxml/officeDocument/relationships/id":
						idValue = attribute.Value;
						break;
					case SpreadsheetMLMain.location_Attribute:
						locationValue = attribute.Value;
						break;
					case SpreadsheetMLMain.tooltip_Attribute:
						tooltipValue = attribute.Value;
						break;
					case SpreadsheetMLMain.display_Attribute:
						displayValue = attribute.Value;
						break;
				}
			}
		}
		#endregion //ReadHyperlinkElement

		#region WriteHyperlinkElement




		/// <summary>
		/// Writes the hyperlink element
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <param name="refValue">The ref attribute.</param>
		/// <param name="idValue">The id attribute.</param>
		/// <param name="locationValue">The location attribute.</param>
		/// <param name="tooltipValue">The tooltip attribute.</param>
		/// <param name="displayValue">The display attribute.</param>
		/// <returns>Returns the value that was written to xml.</returns>
		public static void WriteHyperlinkElement(
			XmlPartManagerBase partManager,
			string refValue = null,
			string idValue = null,
			string locationValue = null,
			string tooltipValue = null,
			string displayValue = null)
		{
			XmlWriteManager xmlManager = partManager.XmlWriteManager;

			xmlManager.WriteStartElement(SpreadsheetMLMain.hyperlink);
			partManager.XmlWriteManager.WriteAttribute(
				SpreadsheetMLMain.ref_Attribute,
				refValue);
			partManager.XmlWriteManager.WriteAttribute(
				"http://purl.oclc.org/ooxml/officeDocument/relationships/id",
				idValue);
			partManager.XmlWriteManager.WriteAttribute(
				SpreadsheetMLMain.location_Attribute,
				locationValue);
			partManager.XmlWriteManager.WriteAttribute(
				SpreadsheetMLMain.tooltip_Attribute,
				tooltipValue);
			partManager.XmlWriteManager.WriteAttribute(
				SpreadsheetMLMain.display_Attribute,
				displayValue);
		}
		#endregion //WriteHyperlinkElement

		#region ReadHyperlinksElement

		/// <summary>
		/// Reads a hyperlinks element at the start location of the 
		/// <see cref="XmlPartManagerBase.XmlReadManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		[Conditional("DEBUG")]
		public static void ReadHyperlinksElement(XmlPartManagerBase partManager)
		{


			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeName = attribute.AttributeName;
				string strictQualifiedName = attributeName.GetStrictQualifiedName(partManager.DocumentManager);
			}
		}
		#endregion //ReadHyperlinksElement

		#region WriteHyperlinksElement

		/// <summary>
		/// Writes the hyperlinks element
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		public static void WriteHyperlinksElement(XmlPartManagerBase partManager)
		{
			XmlWriteManager xmlManager = partManager.XmlWriteManager;

			xmlManager.WriteStartElement(SpreadsheetMLMain.hyperlinks);

		}
		#endregion //WriteHyperlinksElement

		#region ReadIconFilterElement

		/// <summary>
		/// Reads a iconFilter element at the start location of the 
		/// <see cref="XmlPartManagerBase.XmlReadManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <param name="iconSetValue">Gets the iconSet attribute.</param>
		/// <param name="iconIdValue">Gets the iconId attribute.</param>
		/// <returns>Returns the values that were read from xml.</returns>
		public static void ReadIconFilterElement(XmlPartManagerBase partManager, out ST_IconSetType iconSetValue, out uint? iconIdValue)
		{
			iconSetValue = ST_IconSetType._3Arrows;
			iconIdValue = null;
			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeName = attribute.AttributeName;
				string strictQualifiedName = attributeName.GetStrictQualifiedName(partManager.DocumentManager);
				switch (strictQualifiedName)
				{
					case SpreadsheetMLMain.iconSet_Attribute:
						iconSetValue = ParseAttributeEnumValue<ST_IconSetType>(attribute.Value, iconSetValue);
						break;
					case SpreadsheetMLMain.iconId_Attribute:
						iconIdValue = uint.Parse(attribute.Value, CultureInfo.InvariantCulture);
						break;
				}
			}
		}
		#endregion //ReadIconFilterElement

		#region WriteIconFilterElement



		/// <summary>
		/// Writes the iconFilter element
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <param name="iconSetValue">The iconSet attribute.</param>
		/// <param name="iconIdValue">The iconId attribute.</param>
		/// <returns>Returns the value that was written to xml.</returns>
		public static void WriteIconFilterElement(
			XmlPartManagerBase partManager,
			ST_IconSetType iconSetValue,
			uint? iconIdValue = null)
		{
			if (iconSetValue <= ST_IconSetType._5Quarters)
			{
				WriteIconFilterElement(
					partManager,
					SpreadsheetMLMain.iconFilter,
					null,
					iconSetValue,
					iconIdValue);
			}
			else
			{
				partManager.XmlWriteManager.WriteAlternateContentElement(
				  new [] {
					new AlternateContentChoice(SpreadsheetML2009Main.Instance, 
													() => {
				WriteIconFilterElement(
					partManager,
					"http://schemas.microsoft.com/office/spreadsheetml/2009/9/main/iconFilter",
					null,
					iconSetValue,
					iconIdValue);}
				)},
				() => {
				WriteCustomFiltersElement(partManager, false);

				WriteCustomFilterElement(partManager, "", ST_FilterOperator.equal);
				partManager.XmlWriteManager.WriteEndElement();

				WriteCustomFilterElement(partManager, " ", ST_FilterOperator.notEqual);
				partManager.XmlWriteManager.WriteEndElement();

				partManager.XmlWriteManager.WriteEndElement();}
				, true);
			}
		}

		private static void WriteIconFilterElement(
			XmlPartManagerBase partManager,
			String strictElementName,
			string defaultPrefix,
			ST_IconSetType iconSetValue,
			uint? iconIdValue = null)
		{
			XmlWriteManager xmlManager = partManager.XmlWriteManager;

			xmlManager.WriteStartElement(strictElementName, defaultPrefix);
			string value_63 = GetEnumAttributeString(iconSetValue);
			partManager.XmlWriteManager.WriteAttribute(
				SpreadsheetMLMain.iconSet_Attribute,
				value_63);
			if (iconIdValue != null)
			{
				string value_64 = iconIdValue.Value.
#if !SILVERLIGHT
				ToString(CultureInfo.InvariantCulture);
#else
 ToInvariantString();
#endif   
				partManager.XmlWriteManager.WriteAttribute(
					SpreadsheetMLMain.iconId_Attribute,
					value_64);
			}
			xmlManager.WriteEndElement();
		}
		#endregion //WriteIconFilterElement

		#region ReadIconSetElement

		/// <summary>
		/// Reads a iconSet element at the start location of the 
		/// <see cref="XmlPartManagerBase.XmlReadManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <param name="iconSetValue">Gets the iconSet attribute.</param>
		/// <param name="percent">Gets the percent attribute.</param>
		/// <param name="reverse">Gets the reverse attribute.</param>
		/// <param name="showValue">Gets the showValue attribute.</param>
		/// <param name="custom">Gets the custom attribute.</param>
		/// <returns>Returns the values that were read from xml.</returns>
		public static void ReadIconSetElement(XmlPartManagerBase partManager, out ST_IconSetType iconSetValue, out bool percent, out bool reverse, out bool? showValue, out bool custom)
		{
			iconSetValue = ST_IconSetType._3TrafficLights1;
			percent = true;
			reverse = false;
			showValue = null;
			custom = false;
			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeName = attribute.AttributeName;
				string strictQualifiedName = attributeName.GetStrictQualifiedName(partManager.DocumentManager);
				switch (strictQualifiedName)
				{
					case SpreadsheetMLMain.iconSet_Attribute:
						iconSetValue = ParseAttributeEnumValue<ST_IconSetType>(attribute.Value, iconSetValue);
						break;
					case SpreadsheetMLMain.percent_Attribute:
						percent = ST_OnOff.ParseBool(attribute.Value);
						break;
					case SpreadsheetMLMain.reverse_Attribute:
						reverse = ST_OnOff.ParseBool(attribute.Value);
						break;
					case SpreadsheetMLMain.showValue_Attribute:
						showValue = ST_OnOff.ParseBool(attribute.Value);
						break;
					case SpreadsheetMLMain.custom_Attribute:
						custom = ST_OnOff.ParseBool(attribute.Value);
						break;
				}
			}
		}
		#endregion //ReadIconSetElement

		#region WriteIconSetElement





		/// <summary>
		/// Writes the iconSet element
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <param name="iconSetValue">The iconSet attribute.</param>
		/// <param name="percent">The percent attribute.</param>
		/// <param name="reverse">The reverse attribute.</param>
		/// <param name="showValue">The showValue attribute.</param>
		/// <param name="custom">The custom attribute.</param>
		/// <returns>Returns the value that was written to xml.</returns>
		public static void WriteIconSetElement(
			XmlPartManagerBase partManager
			, String strictElementName
			, ST_IconSetType? iconSetValue
			, bool? percent
			, bool? reverse
			, bool? showValue
			, bool? custom)
		{
			XmlWriteManager xmlManager = partManager.XmlWriteManager;

			xmlManager.WriteStartElement(strictElementName);
			if (iconSetValue != null
				&& iconSetValue.Value != ST_IconSetType._3TrafficLights1)
			{
				string value_65 = GetEnumAttributeString(iconSetValue.Value);
				partManager.XmlWriteManager.WriteAttribute(
					SpreadsheetMLMain.iconSet_Attribute,
					value_65);
			}
			if (percent != null
				&& percent.Value != true)
			{
				string value_66 = ST_OnOff.ToString(percent.Value);
				partManager.XmlWriteManager.WriteAttribute(
					SpreadsheetMLMain.percent_Attribute,
					value_66);
			}
			if (reverse != null
				&& reverse.Value != false)
			{
				string value_67 = ST_OnOff.ToString(reverse.Value);
				partManager.XmlWriteManager.WriteAttribute(
					SpreadsheetMLMain.reverse_Attribute,
					value_67);
			}
			if (showValue != null
				&& showValue.Value != true)
			{
				string value_68 = ST_OnOff.ToString(showValue.Value);
				partManager.XmlWriteManager.WriteAttribute(
					SpreadsheetMLMain.showValue_Attribute,
					value_68);
			}
			if (custom != null
				&& custom.Value != false)
			{
				string value_69 = ST_OnOff.ToString(custom.Value);
				partManager.XmlWriteManager.WriteAttribute(
					SpreadsheetMLMain.custom_Attribute,
					value_69);
			}
		}
		#endregion //WriteIconSetElement

		#region ReadIElement

		/// <summary>
		/// Reads a i element at the start location of the 
		/// <see cref="XmlPartManagerBase.XmlReadManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <param name="valValue">Gets the val attribute.</param>
		/// <returns>Returns the values that were read from xml.</returns>
		public static void ReadIElement(XmlPartManagerBase partManager, out bool valValue)
		{
			ReadCT_BooleanPropertyElement(partManager, SpreadsheetMLMain.i, out valValue);
		}
		#endregion //ReadIElement

		#region WriteIElement


		/// <summary>
		/// Writes the i element
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <param name="valValue">The val attribute.</param>
		/// <returns>Returns the value that was written to xml.</returns>
		public static void WriteIElement(
			XmlPartManagerBase partManager,
			bool valValue = true)
		{
			WriteCT_BooleanPropertyElement(partManager, SpreadsheetMLMain.i, valValue);
		}
		#endregion //WriteIElement

		#region ReadIndexedColorsElement

		/// <summary>
		/// Reads a indexedColors element at the start location of the 
		/// <see cref="XmlPartManagerBase.XmlReadManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		[Conditional("DEBUG")]
		public static void ReadIndexedColorsElement(XmlPartManagerBase partManager)
		{


			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeName = attribute.AttributeName;
				string strictQualifiedName = attributeName.GetStrictQualifiedName(partManager.DocumentManager);
			}
		}
		#endregion //ReadIndexedColorsElement

		#region WriteIndexedColorsElement

		/// <summary>
		/// Writes the indexedColors element
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		public static void WriteIndexedColorsElement(XmlPartManagerBase partManager)
		{
			XmlWriteManager xmlManager = partManager.XmlWriteManager;

			xmlManager.WriteStartElement(SpreadsheetMLMain.indexedColors);

		}
		#endregion //WriteIndexedColorsElement

		#region ReadIsElement

		/// <summary>
		/// Reads a is element at the start location of the 
		/// <see cref="XmlPartManagerBase.XmlReadManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		[Conditional("DEBUG")]
		public static void ReadIsElement(XmlPartManagerBase partManager)
		{


			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeName = attribute.AttributeName;
				string strictQualifiedName = attributeName.GetStrictQualifiedName(partManager.DocumentManager);
			}
		}
		#endregion //ReadIsElement

		#region WriteIsElement

		/// <summary>
		/// Writes the is element
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		public static void WriteIsElement(XmlPartManagerBase partManager)
		{
			XmlWriteManager xmlManager = partManager.XmlWriteManager;

			xmlManager.WriteStartElement(SpreadsheetMLMain._is);

		}
		#endregion //WriteIsElement

		#region ReadLeftElement

		/// <summary>
		/// Reads a left element at the start location of the 
		/// <see cref="XmlPartManagerBase.XmlReadManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <param name="styleValue">Gets the style attribute.</param>
		/// <returns>Returns the values that were read from xml.</returns>
		public static void ReadLeftElement(XmlPartManagerBase partManager, out ST_BorderStyle styleValue)
		{
			ReadCT_BorderPrElement(partManager, SpreadsheetMLMain.left, out styleValue);
		}
		#endregion //ReadLeftElement

		#region WriteLeftElement


		/// <summary>
		/// Writes the left element
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <param name="styleValue">The style attribute.</param>
		/// <returns>Returns the value that was written to xml.</returns>
		public static void WriteLeftElement(
			XmlPartManagerBase partManager,
			ST_BorderStyle styleValue = ST_BorderStyle.none)
		{
			WriteCT_BorderPrElement(partManager, SpreadsheetMLMain.left, styleValue);
		}
		#endregion //WriteLeftElement

		#region ReadLegacyDrawingElement

		/// <summary>
		/// Reads a legacyDrawing element at the start location of the 
		/// <see cref="XmlPartManagerBase.XmlReadManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager.</param>
		/// <param name="idValue">Gets the id attribute.</param>
		/// <returns>Returns the values that were read from xml.</returns>
		public static void ReadLegacyDrawingElement(XmlPartManagerBase partManager, out string idValue)
		{
			idValue = null;
			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attributeName = attribute.AttributeName;
				string strictQualifiedName = attributeName.GetStrictQualifiedName(partManager.DocumentManager);
				if (strictQualifiedName == "http://purl.oclc.org/ooxml/officeDocument/relationships/id")
				{
					idValue = attribute.Value;
				}
			}
		}
		#endregion //ReadLegacyDrawingElement

		#endregion //Methods

	} // SpreadsheetMLMain

} // Infragistics.Documents.OfficeOpenXml.Excel.NamespaceDefinitions
