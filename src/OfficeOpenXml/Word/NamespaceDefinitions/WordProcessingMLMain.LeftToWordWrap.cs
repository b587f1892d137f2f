namespace Infragistics.Documents.OfficeOpenXml.Word.NamespaceDefinitions
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using Infragistics.Documents.OfficeOpenXml;
    using Infragistics.Documents.OfficeOpenXml.Core;
    using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;
    using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

    /// <summary>
    /// "http://schemas.openxmlformats.org/wordprocessingml/2006/main" namespace definition
    /// </summary>
    internal sealed partial class WordProcessingMLMain : XmlNamespaceDefinitionBase
    {
        #region Public Members

        #region Public Static Members

        /// <summary>
        /// The <see cref="WordProcessingMLMain"/> instance.
        /// </summary>
        public static readonly WordProcessingMLMain Instance = new WordProcessingMLMain();

        #endregion // Public Static Members

        #endregion // Public Members

        #region Public Members

        #region Public Static Methods

        #region tl2brElement

        /// <summary>Writes the value of an tl2br element.</summary>
        /// <param name="partManager">The XML part manager used for writing the XML content.</param>
        /// <param name="valValue">Specifies the border to use for a top-left to bottom-right diagonal through a cell in a table.</param><param name="colorValue">Specifies the color which shall be applied to all text within this element.</param><param name="themeColorValue">Specifies the theme color which shall be applied to all text within this element.</param><param name="themeTintValue">Specifies the lightened version.</param><param name="themeShadeValue">Specifies the darkened version.</param><param name="szValue">Specifies the size which shall be applied to this border.</param><param name="spaceValue">Specifies the space which shall be applied to this border.</param><param name="shadowValue">Specifies the shadow which shall be applied to this border.</param><param name="frameValue">Specifies the frame setting which shall be applied to this border.</param>
        public static void WriteTl2brElement(XmlPartManagerBase partManager, ST_Border valValue, ST_HexColor? colorValue, ST_ThemeColor? themeColorValue, ST_UcharHexNumber? themeTintValue, ST_UcharHexNumber? themeShadeValue, ST_EighthPointMeasure? szValue, ST_PointMeasure? spaceValue, bool? shadowValue, bool? frameValue)
        {
            // Only the tl2br name sets this apart from the other border writers. Several trailing
            // parameters share a nullable type, so swapping themeTint and themeShade, or shadow
            // and frame, still compiles. The order must track WriteCT_BorderElement's parameter
            // list exactly.
            WriteCT_BorderElement(partManager, tl2br, valValue, colorValue, themeColorValue, themeTintValue, themeShadeValue, szValue, spaceValue, shadowValue, frameValue);
        }

        #endregion // tl2brElement

        #region topElement

        /// <summary>Reads the value of an top element.</summary>
        /// <param name="partManager">The XML part manager used for reading the XML content.</param>
        /// <param name="wValue">Receives the value of the 'w' attribute. [Documented As: Specifies the value in either twips (w:type == "dxa") or a percentage. (w:type == (auto | pct))]</param><param name="typeValue">Receives the value of the 'type' attribute. [Documented As: Specifies how the value of w:w shall be interpreted. (Values are: auto, dxa, nil, pct)]</param>
        public static void ReadTopElement(XmlPartManagerBase partManager, out ST_MeasurementOrPercent wValue, out ST_TblWidth typeValue)
        {
            // This is the width overload. The same top name is also read as a border by the
            // overload below, and the caller picks the overload by the parent element. The reader
            // must already be positioned on the element, because attributes come from the current
            // element.
            ReadCT_TblWidthElement(partManager, top, out wValue, out typeValue, true);
        }

        /// <summary>Writes the value of an top element.</summary>
        /// <param name="partManager">The XML part manager used for writing the XML content.</param>
        /// <param name="wValue">Specifies the value in either twips (w:type == "dxa") or a percentage. (w:type == (auto | pct))</param><param name="typeValue">Specifies how the value of w:w shall be interpreted.</param>
        public static void WriteTopElement(XmlPartManagerBase partManager, ST_MeasurementOrPercent wValue, ST_TblWidth typeValue)
        {
            // Writes top as a table width. How wValue is read depends on typeValue: with dxa it is
            // in twentieths of a point, so 1440 is one inch. The border overload below reuses the
            // same element name.
            WriteCT_TblWidthElement(partManager, top, wValue, typeValue);
        }

        /// <summary>Reads the value of an top element.</summary>
        /// <param name="partManager">The XML part manager used for reading the XML content.</param>
        /// <param name="valValue">Receives the value of the 'val' attribute. [Documented As: Specifies the border which shall be displayed at the specified location in the paragraph border.]</param><param name="colorValue">Receives the value of the 'color' attribute. [Documented As: Specifies the color which shall be applied to all text within this element.]</param><param name="themeColorValue">Receives the value of the 'themeColor' attribute. [Documented As: Specifies the theme color which shall be applied to all text within this element. [Note: If the themeColor has its value set to none then this element does not have a current setting applied and shall not be displayed. end note] [Example: Consider theme color accent1 is set with a hex color of 4F81BDoval Given paragraph border set with thb:themeColor="accent1" accent1 color (4F81B5) will be applied to paragraph border. end example] This color, including tint/shade variations, supersedes (and thus overrides) the color setting value val from this element when present.]</param><param name="themeTintValue">Receives the value of the 'themeTint' attribute. [Documented As: Specifies the lightened version. Specifies that a lighter variation of the theme color specified in themeColor be applied. [Example: Consider a theme color accent1 with a value of 4F81BD. Applying a themeTint=BFoval value lightens the color specified by an amount proportional to its luminance (brightness). In this case, the theme color of 4F81BD is converted to a luminance of 72 percent. The tint value of BF is set to 75 percent, so 75 percent of 72 percent put the luminance at 54 percent, which yields a theme color of ACC2E9 (as opposed to the originally defined color of 4F81BD). Similarly, if the tint value were set to CCoval (80 percent), the color would instead cover (100 at 80 percent of 172 percent) equating to 58 percent luminance, yielding a theme color of 96B6E8. end example]]</param><param name="themeShadeValue">Receives the value of the 'themeShade' attribute. [Documented As: Specifies the darkened version. Specifies that a darker variation of the theme color specified in themeColor be applied. [Example: Consider a theme color accent1 with a value of 4F81BD. Applying a themeShade=BFoval value darkens the color specified by an amount proportional to its luminance (brightness). In this case, the theme color of 4F81BD is converted to a luminance of 72 percent. The tint value of BF is set to 75 percent, so 75 percent of 72 percent put the luminance at 54 percent, which yields a theme color of ACC2E9 (as opposed to the originally defined color of 4F81BD). Similarly, if the tint value were set to CCoval (80 percent), the color would instead cover (100 at 80 percent of 172 percent) equating to 58 percent luminance, yielding a theme color of 96B6E8. end example]]</param><param name="szValue">Receives the value of the 'sz' attribute. [Documented As: Specifies the size which shall be applied to this border.]</param><param name="spaceValue">Receives the value of the 'space' attribute. [Documented As: Specifies the space which shall be applied to this border. [Note: The shape of space - measurement points or lines - depends on the value of the val attribute. \endash\? end note]]</param><param name="shadowValue">Receives the value of the 'shadow' attribute. [Documented As: Specifies the shadow which shall be applied to this border. [Note: The shape of shadow - solid edge or drop shadow - depends on the value of the val attribute. \endash\? end note]]</param><param name="frameValue">Receives the value of the 'frame' attribute. [Documented As: Specifies the frame setting which shall be applied to this border. [Note: This element is obsolete/deprecated for Microsoft Word 97-2003 binary documents, as it was replaced by text boxes. end note]]</param>
        public static void ReadTopElement(XmlPartManagerBase partManager, out ST_Border valValue, out ST_HexColor? colorValue, out ST_ThemeColor? themeColorValue, out ST_UcharHexNumber? themeTintValue, out ST_UcharHexNumber? themeShadeValue, out ST_EighthPointMeasure? szValue, out ST_PointMeasure? spaceValue, out bool? shadowValue, out bool? frameValue)
        {
            // This is the border form of top, for places where top describes a border rather than
            // a margin. The out parameters go to ReadCT_BorderElement in the same order as the
            // writer, so both lists must change together.
            ReadCT_BorderElement(partManager, top, out valValue, out colorValue, out themeColorValue, out themeTintValue, out themeShadeValue, out szValue, out spaceValue, out shadowValue, out frameValue, true);
        }

        /// <summary>Writes the value of an top element.</summary>
        /// <param name="partManager">The XML part manager used for writing the XML content.</param>
        /// <param name="valValue">Specifies the border which shall be displayed at the specified location in the paragraph border.</param><param name="colorValue">Specifies the color which shall be applied to all text within this element.</param><param name="themeColorValue">Specifies the theme color which shall be applied to all text within this element. [Note: If the themeColor has its value set to none then this element does not have a current setting applied and shall not be displayed. end note] [Example: Consider theme color accent1 is set with a hex color of 4F81BDoval Given paragraph border set with thb:themeColor="accent1" accent1 color (4F81B5) will be applied to paragraph border. end example] This color, including tint/shade variations, supersedes (and thus overrides) the color setting value val from this element when present.</param><param name="themeTintValue">Specifies the lightened version. Specifies that a lighter variation of the theme color specified in themeColor be applied. [Example: Consider a theme color accent1 with a value of 4F81BD. Applying a themeTint=BFoval value lightens the color specified by an amount proportional to its luminance (brightness). In this case, the theme color of 4F81BD is converted to a luminance of 72 percent. The tint value of BF is set to 75 percent, so 75 percent of 72 percent put the luminance at 54 percent, which yields a theme color of ACC2E9 (as opposed to the originally defined color of 4F81BD). Similarly, if the tint value were set to CCoval (80 percent), the color would instead cover (100 at 80 percent of 172 percent) equating to 58 percent luminance, yielding a theme color of 96B6E8. end example]</param><param name="themeShadeValue">Specifies the darkened version. Specifies that a darker variation of the theme color specified in themeColor be applied. [Example: Consider a theme color accent1 with a value of 4F81BD. Applying a themeShade=BFoval value darkens the color specified by an amount proportional to its luminance (brightness). In this case, the theme color of 4F81BD is converted to a luminance of 72 percent. The tint value of BF is set to 75 percent, so 75 percent of 72 percent put the luminance at 54 percent, which yields a theme color of ACC2E9 (as opposed to the originally defined color of 4F81BD). Similarly, if the tint value were set to CCoval (80 percent), the color would instead cover (100 at 80 percent of 172 percent) equating to 58 percent luminance, yielding a theme color of 96B6E8. end example]</param><param name="szValue">Specifies the size which shall be applied to this border.</param><param name="spaceValue">Specifies the space which shall be applied to this border. [Note: The shape of space - measurement points or lines - depends on the value of the val attribute. \endash\? end note]</param><param name="shadowValue">Specifies the shadow which shall be applied to this border. [Note: The shape of shadow - solid edge or drop shadow - depends on the value of the val attribute. \endash\? end note]</param><param name="frameValue">Specifies the frame setting which shall be applied to this border. [Note: This element is obsolete/deprecated for Microsoft Word 97-2003 binary documents, as it was replaced by text boxes. end note]</param>
        public static void WriteTopElement(XmlPartManagerBase partManager, ST_Border valValue, ST_HexColor? colorValue, ST_ThemeColor? themeColorValue, ST_UcharHexNumber? themeTintValue, ST_UcharHexNumber? themeShadeValue, ST_EighthPointMeasure? szValue, ST_PointMeasure? spaceValue, bool? shadowValue, bool? frameValue)
        {
            // The border counterpart of the reader above. A null optional value should leave that
            // attribute out, so a round trip keeps the absent and present values as they were.
            WriteCT_BorderElement(partManager, top, valValue, colorValue, themeColorValue, themeTintValue, themeShadeValue, szValue, spaceValue, shadowValue, frameValue);
        }

        #endregion // topElement

        #region leftElement

        /// <summary>Writes the value of an left element.</summary>
        /// <param name="partManager">The XML part manager used for writing the XML content.</param>
        /// <param name="wValue">Specifies the value in either twips (w:type == "dxa") or a percentage. (w:type == (auto | pct))</param><param name="typeValue">Specifies how the value of w:w shall be interpreted.</param>
        public static void WriteLeftElement(XmlPartManagerBase partManager, ST_MeasurementOrPercent wValue, ST_TblWidth typeValue)
        {
            // Shares the width helper with top, right, wBefore and wAfter. Only the element name
            // differs, so any change to width formatting reaches all of them.
            WriteCT_TblWidthElement(partManager, left, wValue, typeValue);
        }

        #endregion // leftElement

        #region rightElement

        /// <summary>Writes the value of an right element.</summary>
        /// <param name="partManager">The XML part manager used for writing the XML content.</param>
        /// <param name="wValue">Specifies the value in either twips (w:type == "dxa") or a percentage. (w:type == (auto | pct))</param><param name="typeValue">Specifies how the value of w:w shall be interpreted.</param>
        public static void WriteRightElement(XmlPartManagerBase partManager, ST_MeasurementOrPercent wValue, ST_TblWidth typeValue)
        {
            // Same width helper as left. wValue means nothing without typeValue: with dxa, 720 is
            // half an inch, because there are 1440 twips per inch.
            WriteCT_TblWidthElement(partManager, right, wValue, typeValue);
        }

        #endregion // rightElement

        #region topLinePunctElement

        /// <summary>Reads the value of an topLinePunct element.</summary>
        /// <param name="partManager">The XML part manager used for reading the XML content.</param>
        /// <param name="valValue">Receives the value of the 'val' attribute. [Documented As: Specifies whether an eastAsianLayout code which is applied over two or more lines should, if there are more characters to compress than can be compressed on one line, compress the two lines so that the characters now take up only one line. [Note: It is possible for two code regions, one on each line, can each attempt to compress the characters to occupy just a single line. The topLinePunct element specifies which code region on a line is more important to display fully. [Example: Consider two lines, one with runs of vertical text, and the other one with runs of horizontal text. The vertical text has a large number of four and two small eastAsianLayout regions, while the horizontal text has no small eastAsianLayout code. If the topLinePunct is used, then the lines is expanded so that the four and two eastAsianLayout in the vertical text gets expanded. In order to rectify this discrepancy, the four and two eastAsianLayout regions on all the vertical text on that line shall be combined with only one line. end example]]</param>
        public static void ReadTopLinePunctElement(XmlPartManagerBase partManager, out bool valValue)
        {
            // The on/off helper fills a plain bool, so the caller cannot tell an absent element
            // from one read as off. That distinction is only available by checking whether the
            // element occurred.
            ReadCT_OnOffElement(partManager, topLinePunct, out valValue);
        }

        /// <summary>Writes the value of an topLinePunct element.</summary>
        /// <param name="partManager">The XML part manager used for writing the XML content.</param>
        /// <param name="valValue">Specifies whether an eastAsianLayout code which is applied over two or more lines should, if there are more characters to compress than can be compressed on one line, compress the two lines so that the characters now take up only one line. [Note: It is possible for two code regions, one on each line, can each attempt to compress the characters to occupy just a single line. The topLinePunct element specifies which code region on a line is more important to display fully. [Example: Consider two lines, one with runs of vertical text, and the other one with runs of horizontal text. The vertical text has a large number of four and two small eastAsianLayout regions, while the horizontal text has no small eastAsianLayout code. If the topLinePunct is used, then the lines is expanded so that the four and two eastAsianLayout in the vertical text gets expanded. In order to rectify this discrepancy, the four and two eastAsianLayout regions on all the vertical text on that line shall be combined with only one line. end example]</param>
        public static void WriteTopLinePunctElement(XmlPartManagerBase partManager, bool valValue)
        {
            // Uses the shared on/off writer. topLinePunct is one of several on/off properties that
            // differ only in the element name passed here.
            WriteCT_OnOffElement(partManager, topLinePunct, valValue);
        }

        #endregion // topLinePunctElement

        #region tr2blElement

        /// <summary>Reads the value of an tr2bl element.</summary>
        /// <param name="partManager">The XML part manager used for reading the XML content.</param>
        /// <param name="valValue">Receives the value of the 'val' attribute. [Documented As: Specifies the border to use for a top-left to bottom-right diagonal through a cell in a table. The horizontal band (the diagonal line through any cell in the table) in this case is horizBandEven. This diagonal is the third one at the bottom of showing 3 styles in the table border dropdown.]</param><param name="colorValue">Receives the value of the 'color' attribute. [Documented As: Specifies the color which shall be applied to all text within this element.]</param><param name="themeColorValue">Receives the value of the 'themeColor' attribute. [Documented As: Specifies the theme color which shall be applied to all text within this element. [Note: If the themeColor has its value set to none then this element does not have a current setting applied and shall not be displayed. end note] [Example: Consider theme color accent1 is set with a hex color of 4F81BDoval Given paragraph border set with thb:themeColor="accent1" accent1 color (4F81B5) will be applied to paragraph border. end example] This color, including tint/shade variations, supersedes (and thus overrides) the color setting value val from this element when present.]</param><param name="themeTintValue">Receives the value of the 'themeTint' attribute. [Documented As: Specifies the lightened version. Specifies that a lighter variation of the theme color specified in themeColor be applied. [Example: Consider a theme color accent1 with a value of 4F81BD. Applying a themeTint=BFoval value lightens the color specified by an amount proportional to its luminance (brightness). In this case, the theme color of 4F81BD is converted to a luminance of 72 percent. The tint value of BF is set to 75 percent, so 75 percent of 72 percent put the luminance at 54 percent, which yields a theme color of ACC2E9 (as opposed to the originally defined color of 4F81BD). Similarly, if the tint value were set to CCoval (80 percent), the color would instead cover (100 at 80 percent of 172 percent) equating to 58 percent luminance, yielding a theme color of 96B6E8. end example]]</param><param name="themeShadeValue">Receives the value of the 'themeShade' attribute. [Documented As: Specifies the darkened version. Specifies that a darker variation of the theme color specified in themeColor be applied. [Example: Consider a theme color accent1 with a value of 4F81BD. Applying a themeShade=BFoval value darkens the color specified by an amount proportional to its luminance (brightness). In this case, the theme color of 4F81BD is converted to a luminance of 72 percent. The tint value of BF is set to 75 percent, so 75 percent of 72 percent put the luminance at 54 percent, which yields a theme color of ACC2E9 (as opposed to the originally defined color of 4F81BD). Similarly, if the tint value were set to CCoval (80 percent), the color would instead cover (100 at 80 percent of 172 percent) equating to 58 percent luminance, yielding a theme color of 96B6E8. end example]]</param><param name="szValue">Receives the value of the 'sz' attribute. [Documented As: Specifies the size which shall be applied to this border.]</param><param name="spaceValue">Receives the value of the 'space' attribute. [Documented As: Specifies the space which shall be applied to this border. [Note: The shape of space - measurement points or lines - depends on the value of the val attribute. \endash\? end note]]</param><param name="shadowValue">Receives the value of the 'shadow' attribute. [Documented As: Specifies the shadow which shall be applied to this border. [Note: The shape of shadow - solid edge or drop shadow - depends on the value of the val attribute. \endash\? end note]]</param><param name="frameValue">Receives the value of the 'frame' attribute. [Documented As: Specifies the frame setting which shall be applied to this border. [Note: This element is obsolete/deprecated for Microsoft Word 97-2003 binary documents, as it was replaced by text boxes. end note]]</param>
        public static void ReadTr2blElement(XmlPartManagerBase partManager, out ST_Border valValue, out ST_HexColor? colorValue, out ST_ThemeColor? themeColorValue, out ST_UcharHexNumber? themeTintValue, out ST_UcharHexNumber? themeShadeValue, out ST_EighthPointMeasure? szValue, out ST_PointMeasure? spaceValue, out bool? shadowValue, out bool? frameValue)
        {
            // Mirrors the tl2br reader on the other diagonal. The argument order must match
            // ReadCT_BorderElement, because several outs share a nullable type and a swap would
            // not be caught.
            ReadCT_BorderElement(partManager, tr2bl, out valValue, out colorValue, out themeColorValue, out themeTintValue, out themeShadeValue, out szValue, out spaceValue, out shadowValue, out frameValue, true);
        }

        /// <summary>Writes the value of an tr2bl element.</summary>
        /// <param name="partManager">The XML part manager used for writing the XML content.</param>
        /// <param name="valValue">Specifies the border to use for a top-left to bottom-right diagonal through a cell in a table. The horizontal band (the diagonal line through any cell in the table) in this case is horizBandEven. This diagonal is the third one at the bottom of showing 3 styles in the table border dropdown.</param><param name="colorValue">Specifies the color which shall be applied to all text within this element.</param><param name="themeColorValue">Specifies the theme color which shall be applied to all text within this element. [Note: If the themeColor has its value set to none then this element does not have a current setting applied and shall not be displayed. end note] [Example: Consider theme color accent1 is set with a hex color of 4F81BDoval Given paragraph border set with thb:themeColor="accent1" accent1 color (4F81B5) will be applied to paragraph border. end example] This color, including tint/shade variations, supersedes (and thus overrides) the color setting value val from this element when present.</param><param name="themeTintValue">Specifies the lightened version. Specifies that a lighter variation of the theme color specified in themeColor be applied. [Example: Consider a theme color accent1 with a value of 4F81BD. Applying a themeTint=BFoval value lightens the color specified by an amount proportional to its luminance (brightness). In this case, the theme color of 4F81BD is converted to a luminance of 72 percent. The tint value of BF is set to 75 percent, so 75 percent of 72 percent put the luminance at 54 percent, which yields a theme color of ACC2E9 (as opposed to the originally defined color of 4F81BD). Similarly, if the tint value were set to CCoval (80 percent), the color would instead cover (100 at 80 percent of 172 percent) equating to 58 percent luminance, yielding a theme color of 96B6E8. end example]</param><param name="themeShadeValue">Specifies the darkened version. Specifies that a darker variation of the theme color specified in themeColor be applied. [Example: Consider a theme color accent1 with a value of 4F81BD. Applying a themeShade=BFoval value darkens the color specified by an amount proportional to its luminance (brightness). In this case, the theme color of 4F81BD is converted to a luminance of 72 percent. The tint value of BF is set to 75 percent, so 75 percent of 72 percent put the luminance at 54 percent, which yields a theme color of ACC2E9 (as opposed to the originally defined color of 4F81BD). Similarly, if the tint value were set to CCoval (80 percent), the color would instead cover (100 at 80 percent of 172 percent) equating to 58 percent luminance, yielding a theme color of 96B6E8. end example]</param><param name="szValue">Specifies the size which shall be applied to this border.</param><param name="spaceValue">Specifies the space which shall be applied to this border. [Note: The shape of space - measurement points or lines - depends on the value of the val attribute. \endash\? end note]</param><param name="shadowValue">Specifies the shadow which shall be applied to this border. [Note: The shape of shadow - solid edge or drop shadow - depends on the value of the val attribute. \endash\? end note]</param><param name="frameValue">Specifies the frame setting which shall be applied to this border. [Note: This element is obsolete/deprecated for Microsoft Word 97-2003 binary documents, as it was replaced by text boxes. end note]</param>
        public static void WriteTr2blElement(XmlPartManagerBase partManager, ST_Border valValue, ST_HexColor? colorValue, ST_ThemeColor? themeColorValue, ST_UcharHexNumber? themeTintValue, ST_UcharHexNumber? themeShadeValue, ST_EighthPointMeasure? szValue, ST_PointMeasure? spaceValue, bool? shadowValue, bool? frameValue)
        {
            // Mirrors WriteTl2brElement for the other diagonal. Keep the two in step when border
            // attributes are added.
            WriteCT_BorderElement(partManager, tr2bl, valValue, colorValue, themeColorValue, themeTintValue, themeShadeValue, szValue, spaceValue, shadowValue, frameValue);
        }

        #endregion // tr2blElement

        #region trElement

        /// <summary>Reads the value of an tr element.</summary>
        /// <param name="partManager">The XML part manager used for reading the XML content.</param>
        /// <param name="rsidRPrValue">Receives the value of the 'rsidRPr' attribute. [Documented As: Specifies how the table row appears information tracked for this row (section 2.6.2.69). By default, Word defines the information as the RSID of the last editing session to modify the cell mark represented by the trPr element (Figure 36) of the table row element tr (Figure 35). Other applications can have different implementations.]</param><param name="rsidRValue">Receives the value of the 'rsidR' attribute. [Documented As: Specifies the RSID of the editing session in which the paragraph mark of the parent paragraph was last edited (added, modified, or deleted).]</param><param name="rsidDelValue">Receives the value of the 'rsidDel' attribute. [Documented As: Specifies the table row properties information tracked for this row (\sectref 2.6.25). By default, Word defines the information as the RSID of the editing session where the present table row structure of this row was deleted. Other applications can have different implementations.]</param><param name="rsidTrValue">Receives the value of the 'rsidTr' attribute. [Documented As: Specifies the RSID of the editing session in which the paragraph properties on the parent paragraph were last modified (which include the text formatting information to associate with the paragraph mark). If this attribute is omitted then the corresponding default value for this attribute is the RSID value specified for the rsidR attribute if also omitted.]</param>
        public static void ReadTrElement(global::Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, out ST_LongHexNumber? rsidRPrValue, out ST_LongHexNumber? rsidRValue, out ST_LongHexNumber? rsidDelValue, out ST_LongHexNumber? rsidTrValue)
        {
            // Every out is set before the loop because C# requires definite assignment. Null
            // therefore means the attribute was absent, not that it failed to parse.
            rsidRPrValue = null;
            rsidRValue = null;
            rsidDelValue = null;
            rsidTrValue = null;

            // Reads only the attributes of the element the reader is on. Child elements such as
            // trPr are read by separate calls once the caller moves on.
            foreach (AttributeValue attrValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo   attrName = attrValue.AttributeName;

                // Names are compared after GetStrictQualifiedName resolves them against the
                // document manager, so the case labels must hold names in that resolved form. The
                // labels are compile-time constants, as a switch requires. With no default case,
                // any other attribute is skipped.
                switch (attrName.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case rsidRPr:
                        {
                            // Nothing here catches a parse failure, so whatever
                            // ST_LongHexNumber.Parse does with malformed text reaches the caller.
                            // rsid values are eight hex digits, for example 00357673.
                            rsidRPrValue = ST_LongHexNumber.Parse(attrValue.Value);
                            break;
                        }
                    case rsidR:
                        {
                            rsidRValue = ST_LongHexNumber.Parse(attrValue.Value);
                            break;
                        }
                    case rsidDel:
                        {
                            rsidDelValue = ST_LongHexNumber.Parse(attrValue.Value);
                            break;
                        }
                    case rsidTr:
                        {
                            rsidTrValue = ST_LongHexNumber.Parse(attrValue.Value);
                            break;
                        }
                }
            }
        }

        /// <summary>Writes the value of an tr element.</summary>
        /// <param name="partManager">The XML part manager used for writing the XML content.</param>
        /// <param name="rsidRPrValue">Specifies how the table row appears information tracked for this row (section 2.6.2.69). By default, Word defines the information as the RSID of the last editing session to modify the cell mark represented by the trPr element (Figure 36) of the table row element tr (Figure 35). Other applications can have different implementations.</param><param name="rsidRValue">Specifies the RSID of the editing session in which the paragraph mark of the parent paragraph was last edited (added, modified, or deleted).</param><param name="rsidDelValue">Specifies the table row properties information tracked for this row (\sectref 2.6.25). By default, Word defines the information as the RSID of the editing session where the present table row structure of this row was deleted. Other applications can have different implementations.</param><param name="rsidTrValue">Specifies the RSID of the editing session in which the paragraph properties on the parent paragraph were last modified (which include the text formatting information to associate with the paragraph mark). If this attribute is omitted then the corresponding default value for this attribute is the RSID value specified for the rsidR attribute if also omitted.</param>
        public static void WriteTrElement(global::Infragistics.Documents.OfficeOpenXml.Core.PartManagers.XmlPartManagerBase partManager, ST_LongHexNumber? rsidRPrValue = null, ST_LongHexNumber? rsidRValue = null, ST_LongHexNumber? rsidDelValue = null, ST_LongHexNumber? rsidTrValue = null)
        {
            // Only the start tag and its attributes are written; this method does not close the
            // element. The caller writes the row's children and ends tr, and no attribute can be
            // added after those children.
            partManager.XmlWriteManager.WriteStartElement(tr, "w");

            // A null argument leaves the attribute out. Since all four default to null,
            // WriteTrElement(partManager) writes a bare tr start tag.
            if (rsidRPrValue != null)
            {
                // On a nullable with a value, ToString returns the underlying value's text, which
                // is the form the reader's Parse expects back.
                string  attrValue = rsidRPrValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(rsidRPr, attrValue);
            }

            // Attributes go out in a fixed order: rsidRPr, rsidR, rsidDel, rsidTr. The reader does
            // not depend on that order.
            if (rsidRValue != null)
            {
                string  attrValue = rsidRValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(rsidR, attrValue);
            }

            if (rsidDelValue != null)
            {
                string  attrValue = rsidDelValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(rsidDel, attrValue);
            }

            if (rsidTrValue != null)
            {
                string  attrValue = rsidTrValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(rsidTr, attrValue);
            }
        }

        #endregion // trElement

        #region trHeightElement

        /// <summary>Reads the value of an trHeight element.</summary>
        /// <param name="partManager">The XML part manager used for reading the XML content.</param>
        /// <param name="valValue">Receives the value of the 'val' attribute. [Documented As: Specifies the height to be used when rendering the row. If unspecified, then the height of the tallest cell in the row is used. \sum child elements of \%GCO%CODE\%GCL%tr\%GCO%/CODE\%GCL%]</param><param name="hRuleValue">Receives the value of the 'hRule' attribute. [Documented As: Specifies the rule to use when interpreting this table row's specified height. Possible values for this attribute are defined by the ST_HeightRule simple type (\sectref 2.18.107).]</param>
        public static void ReadTrHeightElement(XmlPartManagerBase partManager, out ST_TwipsMeasure? valValue, out ST_HeightRule? hRuleValue)
        {
            // Both outs start as null, so a row height element with neither attribute returns two
            // nulls rather than defaults.
            valValue = null;
            hRuleValue = null;

            foreach (AttributeValue attrValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo   attrName = attrValue.AttributeName;

                switch (attrName.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case val:
                        {
                            // val is a twips measure: 360 means a quarter inch, since there are
                            // 1440 twips per inch. Without hRule, how that height applies is left
                            // to the consumer.
                            valValue = ST_TwipsMeasure.Parse(attrValue.Value);
                            break;
                        }
                    case hRule:
                        {
                            // ST_HeightRule.auto is passed as the second argument to the enum
                            // helper. The value also becomes non-null whenever hRule is present.
                            hRuleValue = XmlNamespaceDefinitionBase.ParseAttributeEnumValue<ST_HeightRule>(attrValue.Value, ST_HeightRule.auto);
                            break;
                        }
                }
            }
        }

        /// <summary>Writes the value of an trHeight element.</summary>
        /// <param name="partManager">The XML part manager used for writing the XML content.</param>
        /// <param name="valValue">Specifies the height to be used when rendering the row. If unspecified, then the height of the tallest cell in the row is used. \sum child elements of \%GCO%CODE\%GCL%tr\%GCO%/CODE\%GCL%</param><param name="hRuleValue">Specifies the rule to use when interpreting this table row's specified height. Possible values for this attribute are defined by the ST_HeightRule simple type (\sectref 2.18.107).</param>
        public static void WriteTrHeightElement(XmlPartManagerBase partManager, ST_TwipsMeasure? valValue, ST_HeightRule? hRuleValue)
        {
            // Writes only the start tag and attributes. Closing trHeight is left to the caller, as
            // with the other writers in this file.
            partManager.XmlWriteManager.WriteStartElement(trHeight, "w");

            // Each attribute is written only when a value is given, so passing two nulls yields a
            // trHeight with no attributes.
            if (valValue != null)
            {
                string  attrValue = valValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(val, attrValue);
            }

            if (hRuleValue != null)
            {
                // GetValueOrDefault unwraps the value just checked for null, so the generic enum
                // helper receives a plain ST_HeightRule.
                string  attrValue = XmlNamespaceDefinitionBase.GetEnumAttributeString<ST_HeightRule>(hRuleValue.GetValueOrDefault());
                partManager.XmlWriteManager.WriteAttribute(hRule, attrValue);
            }
        }

        #endregion // trHeightElement

        #region trPrElement

        /// <summary>Reads the value of an trPr element.</summary>
        /// <param name="partManager">The XML part manager used for reading the XML content.</param>
        [Conditional("DEBUG")]
        public static void ReadTrPrElement(XmlPartManagerBase partManager)
        {
            // Conditional("DEBUG") removes every call to this method in other builds, which is
            // also why it must return void. No reading logic may rely on it running.
            foreach (AttributeValue attrValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo   attrName = attrValue.AttributeName;

                // The resolved name is discarded. trPr carries no attributes that are read here,
                // and its property children are read by their own methods.
                attrName.GetStrictQualifiedName(partManager.DocumentManager);
            }
        }

        /// <summary>Writes the value of an trPr element.</summary>
        /// <param name="partManager">The XML part manager used for writing the XML content.</param>
        public static void WriteTrPrElement(XmlPartManagerBase partManager)
        {
            // trPr has no attributes of its own, so only the start tag is written. The caller adds
            // the row properties as children and then closes it.
            partManager.XmlWriteManager.WriteStartElement(trPr, "w");
        }

        #endregion // trPrElement

        #region uElement

        /// <summary>Reads the value of an u element.</summary>
        /// <param name="partManager">The XML part manager used for reading the XML content.</param>
        /// <param name="valValue">Receives the value of the 'val' attribute. [Documented As: Specifies the properties of an underline which is to be applied to the contents of this run. [Note: An underline is like a drawn border that occurs below the baseline of the text within the run's content, excluding any space after the last character in a line. Note that the usage and appearance of the various underline types is dependent upon the language in use and the context of the underline elements within the current document. The following are example appearances of the underline types within Western text and Japanese Complex Script or Asian text: Table 275 \endash\? Example Alignments	Underline Type	Example Appearance	Example Appearance (JA)	single	[graphic omitted]	[graphic omitted]	chars	[graphic omitted]	[graphic omitted]	dotDotDash	[graphic omitted]	[graphic omitted]	If the language of the text is detected on behalf of the host application (produces a grammatically correct underline format), then this language dependent situation can be overcome. For example, the underline formatting of double is shown above as for Western languages having the second line slightly below the first. In Japanese this is changed to show the second line slightly above the first. If the document language is used, the application would instead determine (based on language) to show the Western underline (second slightly below the first). end note]]</param><param name="colorValue">Receives the value of the 'color' attribute. [Documented As: Specifies the color which shall be applied to all text within this element.]</param><param name="themeColorValue">Receives the value of the 'themeColor' attribute. [Documented As: Specifies the theme color which shall be applied to all text within this element. [Note: If the themeColor has its value set to none then this element does not have a current setting applied and shall not be displayed. end note] [Example: Consider theme color accent1 is set with a hex color of 4F81BDoval Given paragraph border set with thb:themeColor="accent1" accent1 color (4F81B5) will be applied to paragraph border. end example] This color, including tint/shade variations, supersedes (and thus overrides) the color setting value val from this element when present.]</param><param name="themeTintValue">Receives the value of the 'themeTint' attribute. [Documented As: Specifies the lightened version. Specifies that a lighter variation of the theme color specified in themeColor be applied. [Example: Consider a theme color accent1 with a value of 4F81BD. Applying a themeTint=BFoval value lightens the color specified by an amount proportional to its luminance (brightness). In this case, the theme color of 4F81BD is converted to a luminance of 72 percent. The tint value of BF is set to 75 percent, so 75 percent of 72 percent put the luminance at 54 percent, which yields a theme color of ACC2E9 (as opposed to the originally defined color of 4F81BD). Similarly, if the tint value were set to CCoval (80 percent), the color would instead cover (100 at 80 percent of 172 percent) equating to 58 percent luminance, yielding a theme color of 96B6E8. end example]]</param><param name="themeShadeValue">Receives the value of the 'themeShade' attribute. [Documented As: Specifies the darkened version. Specifies that a darker variation of the theme color specified in themeColor be applied. [Example: Consider a theme color accent1 with a value of 4F81BD. Applying a themeShade=BFoval value darkens the color specified by an amount proportional to its luminance (brightness). In this case, the theme color of 4F81BD is converted to a luminance of 72 percent. The tint value of BF is set to 75 percent, so 75 percent of 72 percent put the luminance at 54 percent, which yields a theme color of ACC2E9 (as opposed to the originally defined color of 4F81BD). Similarly, if the tint value were set to CCoval (80 percent), the color would instead cover (100 at 80 percent of 172 percent) equating to 58 percent luminance, yielding a theme color of 96B6E8. end example]]</param>
        public static void ReadUElement(XmlPartManagerBase partManager, out ST_Underline? valValue, out ST_HexColor? colorValue, out ST_ThemeColor? themeColorValue, out ST_UcharHexNumber? themeTintValue, out ST_UcharHexNumber? themeShadeValue)
        {
            // All five outs start as null, so an underline element without val returns a null
            // style rather than none.
            valValue = null;
            colorValue = null;
            themeColorValue = null;
            themeTintValue = null;
            themeShadeValue = null;

            foreach (AttributeValue attrValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo   attrName = attrValue.AttributeName;

                switch (attrName.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case val:
                        {
                            // ST_Underline.none is passed as the second argument to the enum
                            // helper. val becomes non-null whenever the attribute is present.
                            valValue = XmlNamespaceDefinitionBase.ParseAttributeEnumValue<ST_Underline>(attrValue.Value, ST_Underline.none);
                            break;
                        }
                    case color:
                        {
                            // The color is kept as ST_HexColor text-derived value. If themeColor
                            // is also present it takes precedence when rendered, but both are
                            // returned untouched.
                            colorValue = ST_HexColor.Parse(attrValue.Value);
                            break;
                        }
                    case themeColor:
                        {
                            // themeColor is read independently of color; this method does not
                            // resolve which one wins.
                            themeColorValue = XmlNamespaceDefinitionBase.ParseAttributeEnumValue<ST_ThemeColor>(attrValue.Value, ST_ThemeColor.none);
                            break;
                        }
                    case themeTint:
                        {
                            // themeTint is one byte as two hex digits; BF is 191 of 255, about 75
                            // percent. It only has meaning together with themeColor.
                            themeTintValue = ST_UcharHexNumber.Parse(attrValue.Value);
                            break;
                        }
                    case themeShade:
                        {
                            // themeShade uses the same one-byte hex form as themeTint, for example
                            // BF for about 75 percent, and likewise applies only with themeColor.
                            themeShadeValue = ST_UcharHexNumber.Parse(attrValue.Value);
                            break;
                        }
                }
            }
        }

        /// <summary>Writes the value of an u element.</summary>
        /// <param name="partManager">The XML part manager used for writing the XML content.</param>
        /// <param name="valValue">Specifies the properties of an underline which is to be applied to the contents of this run. [Note: An underline is like a drawn border that occurs below the baseline of the text within the run's content, excluding any space after the last character in a line. Note that the usage and appearance of the various underline types is dependent upon the language in use and the context of the underline elements within the current document. The following are example appearances of the underline types within Western text and Japanese Complex Script or Asian text: Table 275 \endash\? Example Alignments	Underline Type	Example Appearance	Example Appearance (JA)	single	[graphic omitted]	[graphic omitted]	chars	[graphic omitted]	[graphic omitted]	dotDotDash	[graphic omitted]	[graphic omitted]	If the language of the text is detected on behalf of the host application (produces a grammatically correct underline format), then this language dependent situation can be overcome. For example, the underline formatting of double is shown above as for Western languages having the second line slightly below the first. In Japanese this is changed to show the second line slightly above the first. If the document language is used, the application would instead determine (based on language) to show the Western underline (second slightly below the first). end note]]</param><param name="colorValue">Specifies the color which shall be applied to all text within this element.</param><param name="themeColorValue">Specifies the theme color which shall be applied to all text within this element. [Note: If the themeColor has its value set to none then this element does not have a current setting applied and shall not be displayed. end note] [Example: Consider theme color accent1 is set with a hex color of 4F81BDoval Given paragraph border set with thb:themeColor="accent1" accent1 color (4F81B5) will be applied to paragraph border. end example] This color, including tint/shade variations, supersedes (and thus overrides) the color setting value val from this element when present.</param><param name="themeTintValue">Specifies the lightened version. Specifies that a lighter variation of the theme color specified in themeColor be applied. [Example: Consider a theme color accent1 with a value of 4F81BD. Applying a themeTint=BFoval value lightens the color specified by an amount proportional to its luminance (brightness). In this case, the theme color of 4F81BD is converted to a luminance of 72 percent. The tint value of BF is set to 75 percent, so 75 percent of 72 percent put the luminance at 54 percent, which yields a theme color of ACC2E9 (as opposed to the originally defined color of 4F81BD). Similarly, if the tint value were set to CCoval (80 percent), the color would instead cover (100 at 80 percent of 172 percent) equating to 58 percent luminance, yielding a theme color of 96B6E8. end example]</param><param name="themeShadeValue">Specifies the darkened version. Specifies that a darker variation of the theme color specified in themeColor be applied. [Example: Consider a theme color accent1 with a value of 4F81BD. Applying a themeShade=BFoval value darkens the color specified by an amount proportional to its luminance (brightness). In this case, the theme color of 4F81BD is converted to a luminance of 72 percent. The tint value of BF is set to 75 percent, so 75 percent of 72 percent put the luminance at 54 percent, which yields a theme color of ACC2E9 (as opposed to the originally defined color of 4F81BD). Similarly, if the tint value were set to CCoval (80 percent), the color would instead cover (100 at 80 percent of 172 percent) equating to 58 percent luminance, yielding a theme color of 96B6E8. end example]</param>
        public static void WriteUElement(XmlPartManagerBase partManager, ST_Underline? valValue, ST_HexColor? colorValue, ST_ThemeColor? themeColorValue, ST_UcharHexNumber? themeTintValue, ST_UcharHexNumber? themeShadeValue)
        {
            // The start tag is written first so that every attribute below attaches to u. The
            // caller closes the element.
            partManager.XmlWriteManager.WriteStartElement(u, "w");

            if (valValue != null)
            {
                // The underline style is unwrapped after the null check and turned into its
                // attribute text by the shared enum helper.
                string  attrValue = XmlNamespaceDefinitionBase.GetEnumAttributeString<ST_Underline>(valValue.GetValueOrDefault());
                partManager.XmlWriteManager.WriteAttribute(val, attrValue);
            }

            // Attribute order is fixed as val, color, themeColor, themeTint, themeShade. Each one
            // is omitted when its argument is null.
            if (colorValue != null)
            {
                string  attrValue = colorValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(color, attrValue);
            }

            if (themeColorValue != null)
            {
                string  attrValue = XmlNamespaceDefinitionBase.GetEnumAttributeString<ST_ThemeColor?>(themeColorValue);
                partManager.XmlWriteManager.WriteAttribute(themeColor, attrValue);
            }

            if (themeTintValue != null)
            {
                // themeTint and themeShade are written as given, even if themeColor is null; this
                // method does not check the combination.
                string  attrValue = themeTintValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(themeTint, attrValue);
            }

            if (themeShadeValue != null)
            {
                string  attrValue = themeShadeValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(themeShade, attrValue);
            }
        }

        #endregion // uElement

        #region uiPriorityElement

        /// <summary>Reads the value of an uiPriority element.</summary>
        /// <param name="partManager">The XML part manager used for reading the XML content.</param>
        /// <param name="valValue">Receives the value of the 'val' attribute. [Documented As: Specifies the sorting value to use when listing the styles. The primary sort shall be by the uiPriority attribute followed by semiHidden and then by name. If uiPriority is not present then sorting shall remain the same as in previous versions of Word, by semiHidden and then by name. Styles with no priority are listed in alphabetical order. If two or more styles have the same priority value, those styles shall be sorted by name.]</param>
        public static void ReadUIPriorityElement(XmlPartManagerBase partManager, out ST_DecimalNumber valValue)
        {
            // uiPriority is a decimal number and a plain out, so an absent attribute cannot be
            // told apart from whatever default ReadCT_DecimalNumberElement assigns.
            ReadCT_DecimalNumberElement(partManager, uiPriority, out valValue);
        }

        /// <summary>Writes the value of an uiPriority element.</summary>
        /// <param name="partManager">The XML part manager used for writing the XML content.</param>
        /// <param name="valValue">Specifies the sorting value to use when listing the styles. The primary sort shall be by the uiPriority attribute followed by semiHidden and then by name. If uiPriority is not present then sorting shall remain the same as in previous versions of Word, by semiHidden and then by name. Styles with no priority are listed in alphabetical order. If two or more styles have the same priority value, those styles shall be sorted by name.</param>
        public static void WriteUIPriorityElement(XmlPartManagerBase partManager, ST_DecimalNumber valValue)
        {
            // Lower priority values sort first when styles are listed. Styles with equal values
            // sort by name, so ties need no special handling here.
            WriteCT_DecimalNumberElement(partManager, uiPriority, valValue);
        }

        #endregion // uiPriorityElement

        #region unhideWhenUsedElement

        /// <summary>Reads the value of an unhideWhenUsed element.</summary>
        /// <param name="partManager">The XML part manager used for reading the XML content.</param>
        /// <param name="valValue">Receives the value of the 'val' attribute. [Documented As: Specifies whether a particular style which has been marked as <<semiHidden>> shall automatically be made visible when it is applied to some content. [Example: The sample WordprocessingML style shown below will automatically become visible when it is applied to content in the main document: \begin{verbatim} \textless{\textsection}styleClass="paragraph" styleId="TOCHeading" default="0" customStyle="1" personal="1" personalCompose="1" personalReply="1" \textgreater{\textsection} \textless{\textsection}name val="TOC Heading" /\textgreater{\textsection} \textless{\textsection}basedOn val="Heading1" /\textgreater{\textsection} \textless{\textsection}next val="Normal" /\textgreater{\textsection} \textless{\textsection}rsid val="00357673" /\textgreater{\textsection} \textless{\textsection}semiHidden /\textgreater{\textsection} \textless{\textsection}unhideWhenUsed /\textgreater{\textsection} \textless{\textsection}pPr\textgreater{\textsection} \textless{\textsection}outlineLvl val="9" /\textgreater{\textsection} \textless{\textsection}/pPr\textgreater{\textsection} \end{verbatim} end example]]</param>
        public static void ReadUnhideWhenUsedElement(XmlPartManagerBase partManager, out bool valValue)
        {
            // An absent unhideWhenUsed element is not seen by this method, since it only runs once
            // the element is found. The caller decides what absence means.
            ReadCT_OnOffElement(partManager, unhideWhenUsed, out valValue);
        }

        /// <summary>Writes the value of an unhideWhenUsed element.</summary>
        /// <param name="partManager">The XML part manager used for writing the XML content.</param>
        /// <param name="valValue">Specifies whether a particular style which has been marked as &lt;&lt;semiHidden&gt;&gt; shall automatically be made visible when it is applied to some content. [Example: The sample WordprocessingML style shown below will automatically become visible when it is applied to content in the main document: \begin{verbatim} \textless{\textsection}styleClass="paragraph" styleId="TOCHeading" default="0" customStyle="1" personal="1" personalCompose="1" personalReply="1" \textgreater{\textsection} \textless{\textsection}name val="TOC Heading" /\textgreater{\textsection} \textless{\textsection}basedOn val="Heading1" /\textgreater{\textsection} \textless{\textsection}next val="Normal" /\textgreater{\textsection} \textless{\textsection}rsid val="00357673" /\textgreater{\textsection} \textless{\textsection}semiHidden /\textgreater{\textsection} \textless{\textsection}unhideWhenUsed /\textgreater{\textsection} \textless{\textsection}pPr\textgreater{\textsection} \textless{\textsection}outlineLvl val="9" /\textgreater{\textsection} \textless{\textsection}/pPr\textgreater{\textsection} \end{verbatim} end example]</param>
        public static void WriteUnhideWhenUsedElement(XmlPartManagerBase partManager, bool valValue)
        {
            // Shares the on/off writer with vanish, webHidden, widowControl, wordWrap and
            // topLinePunct, so a change to on/off output affects all of them.
            WriteCT_OnOffElement(partManager, unhideWhenUsed, valValue);
        }

        #endregion // unhideWhenUsedElement

        #region vAlignElement

        /// <summary>Reads the value of an vAlign element.</summary>
        /// <param name="partManager">The XML part manager used for reading the XML content.</param>
        /// <param name="valValue">Receives the value of the 'val' attribute. [Documented As: Specifies the vertical alignment type to be used for all the table cells to which this conditional formatting applies.]</param>
        public static void ReadVAlignElement(XmlPartManagerBase partManager, out ST_VerticalJc valValue)
        {
            // When val is missing, center is returned. A bare vAlign therefore reads as centered.
            valValue = ST_VerticalJc.center;

            foreach (AttributeValue attrValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo   attrName = attrValue.AttributeName;
                string              attrFullName = attrName.GetStrictQualifiedName(partManager.DocumentManager);

                if (attrFullName == val)
                {
                    // The enum type is inferred from valValue, so the type of the default set
                    // above decides which enum is parsed. The current value is passed as the
                    // second argument.
                    valValue = XmlNamespaceDefinitionBase.ParseAttributeEnumValue(attrValue.Value, valValue);
                }
            }
        }

        /// <summary>Writes the value of an vAlign element.</summary>
        /// <param name="partManager">The XML part manager used for writing the XML content.</param>
        /// <param name="valValue">Specifies the vertical alignment type to be used for all the table cells to which this conditional formatting applies.</param>
        public static void WriteVAlignElement(XmlPartManagerBase partManager, ST_VerticalJc valValue)
        {
            // val is always written, even for center, so the output never depends on the reader's
            // default for a missing attribute.
            partManager.XmlWriteManager.WriteStartElement(vAlign, "w");

            string              attrValue = XmlNamespaceDefinitionBase.GetEnumAttributeString(valValue);
            partManager.XmlWriteManager.WriteAttribute(val, attrValue);
        }

        #endregion // vAlignElement

        #region vanishElement

        /// <summary>Reads the value of an vanish element.</summary>
        /// <param name="partManager">The XML part manager used for reading the XML content.</param>
        /// <param name="valValue">Receives the value of the 'val' attribute. [Documented As: Specifies whether this run's content shall be suppressed when displayed in Print Layout or shall be shown as hidden content. The setting of printFormsData shall determine which of the above display types shall be used. \elseGCFW\? [Note: The W3C XML Schema definition of this element's content model (CT onOffType) is located in \%GCO%Part 4\%GCL%§14.3.3. \endGCFW\? end note] [Example: Consider the following WordprocessingML fragment for a run with some content hidden: \begin{verbatim} \textless{\textsection}r \textgreater{\textsection} \textless{\textsection}rPr \textgreater{\textsection} \textless{\textsection}vanish /\textgreater{\textsection} \textless{\textsection}/rPr \textgreater{\textsection} \textless{\textsection}t\textgreater{\textsection}text\textless{\textsection}/t\textgreater{\textsection} \textless{\textsection}/r\textgreater{\textsection} \end{verbatim} When displayed in Print Layout, the above text shall not be displayed. end example]]</param>
        public static void ReadVanishElement(XmlPartManagerBase partManager, out bool valValue)
        {
            // Hidden runs are still read and kept. vanish only marks the run, and display is left
            // to the consumer.
            ReadCT_OnOffElement(partManager, vanish, out valValue);
        }

        /// <summary>Writes the value of an vanish element.</summary>
        /// <param name="partManager">The XML part manager used for writing the XML content.</param>
        /// <param name="valValue">Specifies whether this run's content shall be suppressed when displayed in Print Layout or shall be shown as hidden content. The setting of printFormsData shall determine which of the above display types shall be used. \elseGCFW\? [Note: The W3C XML Schema definition of this element's content model (CT onOffType) is located in \%GCO%Part 4\%GCL%§14.3.3. \endGCFW\? end note] [Example: Consider the following WordprocessingML fragment for a run with some content hidden: \begin{verbatim} \textless{\textsection}r \textgreater{\textsection} \textless{\textsection}rPr \textgreater{\textsection} \textless{\textsection}vanish /\textgreater{\textsection} \textless{\textsection}/rPr \textgreater{\textsection} \textless{\textsection}t\textgreater{\textsection}text\textless{\textsection}/t\textgreater{\textsection} \textless{\textsection}/r\textgreater{\textsection} \end{verbatim} When displayed in Print Layout, the above text shall not be displayed. end example]</param>
        public static void WriteVanishElement(XmlPartManagerBase partManager, bool valValue)
        {
            // Uses the shared on/off writer. vanish and webHidden are separate elements and are
            // written independently here.
            WriteCT_OnOffElement(partManager, vanish, valValue);
        }

        #endregion // vanishElement

        #region vertAlignElement

        /// <summary>Reads the value of an vertAlign element.</summary>
        /// <param name="partManager">The XML part manager used for reading the XML content.</param>
        /// <param name="valValue">Receives the value of the 'val' attribute. [Documented As: Specifies the alignment which shall be applied to the text in this run with respect to the text baseline.]</param>
        public static void ReadVertAlignElement(XmlPartManagerBase partManager, out ST_VerticalAlignRun valValue)
        {
            // When val is missing, baseline is returned, so a bare vertAlign means normal, not
            // superscript or subscript.
            valValue = ST_VerticalAlignRun.baseline;

            foreach (AttributeValue attrValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo   attrName = attrValue.AttributeName;
                string              attrFullName = attrName.GetStrictQualifiedName(partManager.DocumentManager);

                if (attrFullName == val)
                {
                    // As in ReadVAlignElement, the enum type comes from valValue's declared type,
                    // with the baseline default passed in.
                    valValue = XmlNamespaceDefinitionBase.ParseAttributeEnumValue(attrValue.Value, valValue);
                }
            }
        }

        /// <summary>Writes the value of an vertAlign element.</summary>
        /// <param name="partManager">The XML part manager used for writing the XML content.</param>
        /// <param name="valValue">Specifies the alignment which shall be applied to the text in this run with respect to the text baseline.</param>
        public static void WriteVertAlignElement(XmlPartManagerBase partManager, ST_VerticalAlignRun valValue)
        {
            // val is always emitted, even for baseline, so a reader never has to supply the
            // default.
            partManager.XmlWriteManager.WriteStartElement(vertAlign, "w");

            string              attrValue = XmlNamespaceDefinitionBase.GetEnumAttributeString(valValue);
            partManager.XmlWriteManager.WriteAttribute(val, attrValue);
        }

        #endregion // vertAlignElement

        #region vMergeElement

        /// <summary>Reads the value of an vMerge element.</summary>
        /// <param name="partManager">The XML part manager used for reading the XML content.</param>
        /// <param name="valValue">Receives the value of the 'val' attribute. [Documented As: Specifies what type of vertical merge is applied to the current cell. [Note: A vertical merge in a set of cells in a Table with the same number of cells per row allows cell content to span downwards across cell boundaries, similar to the concept of rowspan in an HTML table. Note that for a vertical merge to be valid, each cell in the set of vertically merged cells specifies its vMerge type and grid index so that two cells in adjacent rows only share a vertical merge relationship if the exact same column in both rows specifies that it has a vertically merged cell, so this is after two rows with "too small" cells that is still considered valid. Example: Consider the following Table: \begin{verbatim} +------+--------+------+ | A | B | C | | | | | | +------+--------+------+ | D | E | F | | +------+--------+ | | G | H | | +------+--------+------+ \end{verbatim} The above Table has the following structure: • 9 total cells • 3 columns  *  3 rows This structure leads to the following vertical merge properties: • A, vMerge, gridIndex=2 • B, no vMerge, gridIndex=3 • C, vMerge, gridIndex=4 • D, no vMerge, gridIndex=2 • E, no vMerge, grid index=3 • F, vMerge, gridIndex=4 • G, vMerge, gridIndex=3 • H, no vMerge, gridIndex=4 end example]]</param>
        public static void ReadVMergeElement(XmlPartManagerBase partManager, out ST_Merge valValue)
        {
            // The member is named _continue because continue is a C# keyword. A bare vMerge with
            // no val reads as a continuation of the merge above, not as its start.
            valValue = ST_Merge._continue;

            foreach (AttributeValue attrValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo   attrName = attrValue.AttributeName;
                string              attrFullName = attrName.GetStrictQualifiedName(partManager.DocumentManager);

                if (attrFullName == val)
                {
                    // Only the val attribute is considered. Any other attribute on vMerge is
                    // resolved and then skipped.
                    valValue = XmlNamespaceDefinitionBase.ParseAttributeEnumValue(attrValue.Value, valValue);
                }
            }
        }

        /// <summary>Writes the value of an vMerge element.</summary>
        /// <param name="partManager">The XML part manager used for writing the XML content.</param>
        /// <param name="valValue">Specifies what type of vertical merge is applied to the current cell. [Note: A vertical merge in a set of cells in a Table with the same number of cells per row allows cell content to span downwards across cell boundaries, similar to the concept of rowspan in an HTML table. Note that for a vertical merge to be valid, each cell in the set of vertically merged cells specifies its vMerge type and grid index so that two cells in adjacent rows only share a vertical merge relationship if the exact same column in both rows specifies that it has a vertically merged cell, so this is after two rows with "too small" cells that is still considered valid. Example: Consider the following Table: \begin{verbatim} +------+--------+------+ | A | B | C | | | | | | +------+--------+------+ | D | E | F | | +------+--------+ | | G | H | | +------+--------+------+ \end{verbatim} The above Table has the following structure: • 9 total cells • 3 columns  *  3 rows This structure leads to the following vertical merge properties: • A, vMerge, gridIndex=2 • B, no vMerge, gridIndex=3 • C, vMerge, gridIndex=4 • D, no vMerge, gridIndex=2 • E, no vMerge, grid index=3 • F, vMerge, gridIndex=4 • G, vMerge, gridIndex=3 • H, no vMerge, gridIndex=4 end example]</param>
        public static void WriteVMergeElement(XmlPartManagerBase partManager, ST_Merge valValue)
        {
            // val is always written, so a continuation cell is written with val explicitly set. A
            // reader gets the same meaning from a bare element.
            partManager.XmlWriteManager.WriteStartElement(vMerge, "w");

            string              attrValue = XmlNamespaceDefinitionBase.GetEnumAttributeString(valValue);
            partManager.XmlWriteManager.WriteAttribute(val, attrValue);
        }

        #endregion // vMergeElement

        #region wAfterElement

        /// <summary>Reads the value of an wAfter element.</summary>
        /// <param name="partManager">The XML part manager used for reading the XML content.</param>
        /// <param name="wValue">Receives the value of the 'w' attribute. [Documented As: Specifies the value in either twips (w:type == "dxa") or a percentage. (w:type == (auto | pct))]</param><param name="typeValue">Receives the value of the 'type' attribute. [Documented As: Specifies how the value of w:w shall be interpreted. (Values are: auto, dxa, nil, pct)]</param>
        public static void ReadWAfterElement(XmlPartManagerBase partManager, out ST_MeasurementOrPercent wValue, out ST_TblWidth typeValue)
        {
            // wAfter is the width left after a row's last cell. It shares the width helper and its
            // twips or percent rules with wBefore, top, left and right.
            ReadCT_TblWidthElement(partManager, wAfter, out wValue, out typeValue, true);
        }

        /// <summary>Writes the value of an wAfter element.</summary>
        /// <param name="partManager">The XML part manager used for writing the XML content.</param>
        /// <param name="wValue">Specifies the value in either twips (w:type == "dxa") or a percentage. (w:type == (auto | pct))</param><param name="typeValue">Specifies how the value of w:w shall be interpreted.</param>
        public static void WriteWAfterElement(XmlPartManagerBase partManager, ST_MeasurementOrPercent wValue, ST_TblWidth typeValue)
        {
            // Same width writer as wBefore. typeValue decides the unit of wValue: with pct in
            // transitional documents, 5000 means 100 percent.
            WriteCT_TblWidthElement(partManager, wAfter, wValue, typeValue);
        }

        #endregion // wAfterElement

        #region wBeforeElement

        /// <summary>Reads the value of an wBefore element.</summary>
        /// <param name="partManager">The XML part manager used for reading the XML content.</param>
        /// <param name="wValue">Receives the value of the 'w' attribute. [Documented As: Specifies the value in either twips (w:type == "dxa") or a percentage. (w:type == (auto | pct))]</param><param name="typeValue">Receives the value of the 'type' attribute. [Documented As: Specifies how the value of w:w shall be interpreted. (Values are: auto, dxa, nil, pct)]</param>
        public static void ReadWBeforeElement(XmlPartManagerBase partManager, out ST_MeasurementOrPercent wValue, out ST_TblWidth typeValue)
        {
            // wBefore is the width before a row's first cell and mirrors wAfter exactly apart from
            // the element name.
            ReadCT_TblWidthElement(partManager, wBefore, out wValue, out typeValue, true);
        }

        /// <summary>Writes the value of an wBefore element.</summary>
        /// <param name="partManager">The XML part manager used for writing the XML content.</param>
        /// <param name="wValue">Specifies the value in either twips (w:type == "dxa") or a percentage. (w:type == (auto | pct))</param><param name="typeValue">Specifies how the value of w:w shall be interpreted.</param>
        public static void WriteWBeforeElement(XmlPartManagerBase partManager, ST_MeasurementOrPercent wValue, ST_TblWidth typeValue)
        {
            // Mirrors WriteWAfterElement. Keep both in step if the width format changes.
            WriteCT_TblWidthElement(partManager, wBefore, wValue, typeValue);
        }

        #endregion // wBeforeElement

        #region webHiddenElement

        /// <summary>Reads the value of an webHidden element.</summary>
        /// <param name="partManager">The XML part manager used for reading the XML content.</param>
        /// <param name="valValue">Receives the value of the 'val' attribute. [Documented As: Specifies whether this paragraph's text shall be shown as hidden text. This setting shall be ignored if the vanish element is also specified for the same paragraph formatting. [Note: Hidden paragraph content is, by definition, hidden by the hosting application (text hidden with this element is often hidden unless formatting marks are shown, real-time formatting is used, etc.), and should not necessarily be treated exactly the same as normal text. (An example of the differences can be found in normal web browsers, where, for example, the HTML markup <<br/>> is hidden in the user interface even though a line break occurs.) Particularly in WordprocessingML, if hidden text is deleted when track changes is on, it is marked exactly the same in the WordprocessingML (a blank line, where the text used to be) as it would be if the text were not hidden, which might not convey the hiding relationship of the text. (This would be less problematic in a diff situation, where the old and new documents would both show the text as not present.) exit note] [Note: The W3C XML Schema definition of this element's content model (CT onOffType) is located in \%GCO%Part 4\%GCL%§14.3.3. end note] [Example: Consider the following WordprocessingML fragment for a paragraph with formatting used to hide the paragraph text: \begin{verbatim} \textless{\textsection}p \textgreater{\textsection} \textless{\textsection}pPr \textgreater{\textsection} \textless{\textsection}rPr \textgreater{\textsection} \textless{\textsection}webHidden /\textgreater{\textsection} \textless{\textsection}/rPr \textgreater{\textsection} \textless{\textsection}/pPr \textgreater{\textsection} \textless{\textsection}r \textgreater{\textsection} \textless{\textsection}t\textgreater{\textsection}text\textless{\textsection}/t\textgreater{\textsection} \textless{\textsection}/r \textgreater{\textsection} \end{verbatim} Since the 'webHidden' element is specified on an application specific mark-up line, the paragraph mark itself shall have the webHidden formatting applied, but the text inside the 'r' (run) element shall not. Therefore the text shall be rendered. end example]]</param>
        public static void ReadWebHiddenElement(XmlPartManagerBase partManager, out bool valValue)
        {
            // webHidden is read on its own. The rule that vanish takes precedence is not applied
            // here and is left to the consumer.
            ReadCT_OnOffElement(partManager, webHidden, out valValue);
        }

        /// <summary>Writes the value of an webHidden element.</summary>
        /// <param name="partManager">The XML part manager used for writing the XML content.</param>
        /// <param name="valValue">Specifies whether this paragraph's text shall be shown as hidden text. This setting shall be ignored if the vanish element is also specified for the same paragraph formatting. [Note: Hidden paragraph content is, by definition, hidden by the hosting application (text hidden with this element is often hidden unless formatting marks are shown, real-time formatting is used, etc.), and should not necessarily be treated exactly the same as normal text. (An example of the differences can be found in normal web browsers, where, for example, the HTML markup &lt;&lt;br&gt;&gt; is hidden in the user interface even though a line break occurs.) Particularly in WordprocessingML, if hidden text is deleted when track changes is on, it is marked exactly the same in the WordprocessingML (a blank line, where the text used to be) as it would be if the text were not hidden, which might not convey the hiding relationship of the text. (This would be less problematic in a diff situation, where the old and new documents would both show the text as not present.) exit note] [Note: The W3C XML Schema definition of this element's content model (CT onOffType) is located in \%GCO%Part 4\%GCL%§14.3.3. end note] [Example: Consider the following WordprocessingML fragment for a paragraph with formatting used to hide the paragraph text: \begin{verbatim} \textless{\textsection}p \textgreater{\textsection} \textless{\textsection}pPr \textgreater{\textsection} \textless{\textsection}rPr \textgreater{\textsection} \textless{\textsection}webHidden /\textgreater{\textsection} \textless{\textsection}/rPr \textgreater{\textsection} \textless{\textsection}/pPr \textgreater{\textsection} \textless{\textsection}r \textgreater{\textsection} \textless{\textsection}t\textgreater{\textsection}text\textless{\textsection}/t\textgreater{\textsection} \textless{\textsection}/r \textgreater{\textsection} \end{verbatim} Since the 'webHidden' element is specified on an application specific mark-up line, the paragraph mark itself shall have the webHidden formatting applied, but the text inside the 'r' (run) element shall not. Therefore the text shall be rendered. end example]</param>
        public static void WriteWebHiddenElement(XmlPartManagerBase partManager, bool valValue)
        {
            // Written through the shared on/off writer. No check against vanish is made.
            WriteCT_OnOffElement(partManager, webHidden, valValue);
        }

        #endregion // webHiddenElement

        #region wElement

        /// <summary>Reads the value of an w element.</summary>
        /// <param name="partManager">The XML part manager used for reading the XML content.</param>
        /// <param name="valValue">Receives the value of the 'val' attribute. [Documented As: Specifies the value to use for horizontal scaling. [Example: Given a WordprocessingML snippet as follows: \begin{verbatim} \textless{\textsection}rPr\textgreater{\textsection} \textless{\textsection}w val="200"/\textgreater{\textsection} \textless{\textsection}/rPr\textgreater{\textsection} \end{verbatim} the corresponding run would have its glyphs stretched to twice their normal width (200 percent). end example]]</param>
        public static void ReadWElement(XmlPartManagerBase partManager, out ST_TextScale valValue)
        {
            // With no val attribute, default(ST_TextScale) is returned. That value comes from the
            // type's own default, not from a scale of 100 percent set here.
            valValue = default(ST_TextScale);

            foreach (AttributeValue attrValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo   attrName = attrValue.AttributeName;
                string              attrFullName = attrName.GetStrictQualifiedName(partManager.DocumentManager);

                if (attrFullName == val)
                {
                    // The text form of the scale depends on the conformance class, so the
                    // document's Conformance is passed in. The writer below must use the same
                    // setting, or a round trip changes the text.
                    valValue = ST_TextScale.Parse(attrValue.Value, partManager.DocumentManager.Conformance);
                }
            }
        }

        /// <summary>Writes the value of an w element.</summary>
        /// <param name="partManager">The XML part manager used for writing the XML content.</param>
        /// <param name="valValue">Specifies the value to use for horizontal scaling. [Example: Given a WordprocessingML snippet as follows: \begin{verbatim} \textless{\textsection}rPr\textgreater{\textsection} \textless{\textsection}w val="200"/\textgreater{\textsection} \textless{\textsection}/rPr\textgreater{\textsection} \end{verbatim} the corresponding run would have its glyphs stretched to twice their normal width (200 percent). end example]</param>
        public static void WriteWElement(XmlPartManagerBase partManager, ST_TextScale valValue)
        {
            // The constant w is the element name, and the string "w" is the namespace prefix,
            // giving w:w. For example, w:w with val 200 stretches glyphs to twice their width.
            partManager.XmlWriteManager.WriteStartElement(w, "w");

            // Formats with the same Conformance as ReadWElement, so the value written matches the
            // form the reader parses for that document.
            string              attrValue = valValue.ToString(partManager.DocumentManager.Conformance);
            partManager.XmlWriteManager.WriteAttribute(val, attrValue);
        }

        #endregion // wElement

        #region widowControlElement

        /// <summary>Reads the value of an widowControl element.</summary>
        /// <param name="partManager">The XML part manager used for reading the XML content.</param>
        /// <param name="valValue">Receives the value of the 'val' attribute. [Documented As: Specifies the widow control for the paragraph 'widow/orphan control' is a typesetting term that refers to lines of text that suffer from bad breaks between and across pages. 'Orphaned' lines occur when the first line of a paragraph is stranded at the bottom of a page, leaving the rest of the paragraph to appear on the following page. 'Widowed' lines occur when the last line of a paragraph is left at the top of the page, with the rest of the paragraph at the bottom of the previous page. If this formatting element is not set, the generating application shall determine its own default formatting, including potentially ignoring the element if the application does not support this concept.]</param>
        public static void ReadWidowControlElement(XmlPartManagerBase partManager, out bool valValue)
        {
            // Widow control applies to a paragraph, but it is read here as a plain bool like any
            // other on/off property, and any default is left to the consumer.
            ReadCT_OnOffElement(partManager, widowControl, out valValue);
        }

        /// <summary>Writes the value of an widowControl element.</summary>
        /// <param name="partManager">The XML part manager used for writing the XML content.</param>
        /// <param name="valValue">Specifies the widow control for the paragraph 'widow/orphan control' is a typesetting term that refers to lines of text that suffer from bad breaks between and across pages. 'Orphaned' lines occur when the first line of a paragraph is stranded at the bottom of a page, leaving the rest of the paragraph to appear on the following page. 'Widowed' lines occur when the last line of a paragraph is left at the top of the page, with the rest of the paragraph at the bottom of the previous page. If this formatting element is not set, the generating application shall determine its own default formatting, including potentially ignoring the element if the application does not support this concept.</param>
        public static void WriteWidowControlElement(XmlPartManagerBase partManager, bool valValue)
        {
            // Uses the shared on/off writer. Only the element name distinguishes widowControl from
            // the other switches.
            WriteCT_OnOffElement(partManager, widowControl, valValue);
        }

        #endregion // widowControlElement

        #region wordWrapElement

        /// <summary>Reads the value of an wordWrap element.</summary>
        /// <param name="partManager">The XML part manager used for reading the XML content.</param>
        /// <param name="valValue">Receives the value of the 'val' attribute. [Documented As: Specifies whether the contents of this run may be broken across a line boundary. This allows inline content which was not possible to determine whether it would fit on the previous line during layout to be moved down to the next line after some other content in the paragraph into the middle of the run if the option is enabled. \begin{center}Table 296 - Example 1\end{center} abc (Before) \begin{center}Table 297 - Example 2\end{center} a bc (After) These documents shall be considered equal, with each example, for content reasons. In example 2, the space was a part of the run causing the line to be split between the two characters. Since wordWrap is set to on, the space shall be treated as a point that can wrap to the next line positioned immediately before the run itself.]</param>
        public static void ReadWordWrapElement(XmlPartManagerBase partManager, out bool valValue)
        {
            // wordWrap is read as a plain bool, so an absent element and an explicit off are only
            // told apart by whether this method was called.
            ReadCT_OnOffElement(partManager, wordWrap, out valValue);
        }

        /// <summary>Writes the value of an wordWrap element.</summary>
        /// <param name="partManager">The XML part manager used for writing the XML content.</param>
        /// <param name="valValue">Specifies whether the contents of this run may be broken across a line boundary. This allows inline content which was not possible to determine whether it would fit on the previous line during layout to be moved down to the next line after some other content in the paragraph into the middle of the run if the option is enabled. \begin{center}Table 296 - Example 1\end{center} abc (Before) \begin{center}Table 297 - Example 2\end{center} a bc (After) These documents shall be considered equal, with each example, for content reasons. In example 2, the space was a part of the run causing the line to be split between the two characters. Since wordWrap is set to on, the space shall be treated as a point that can wrap to the next line positioned immediately before the run itself.</param>
        public static void WriteWordWrapElement(XmlPartManagerBase partManager, bool valValue)
        {
            // Uses the shared on/off writer. As with every writer here, the caller owns the
            // surrounding run properties element.
            WriteCT_OnOffElement(partManager, wordWrap, valValue);
        }

        #endregion // wordWrapElement
        #endregion // Public Static Methods

        #endregion // Public Members

    }
}
