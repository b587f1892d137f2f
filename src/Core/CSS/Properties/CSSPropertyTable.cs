/*
 * Builds one shared table of CSS property definitions the first time the class is used. A static
 * constructor registers each longhand property with its name, initial value, inherited flag, a
 * parser and a function that writes the value back as CSS, and some also get a function that
 * derives the computed value. Shorthand properties are then built over those definitions. Public
 * static fields keep the definitions that other code reads directly, and locals keep those needed
 * only while building shorthands. Registration order matters: the instance exists before anything
 * is added, 'color' comes before the border colours, and every longhand comes before the
 * shorthands that refer to it.
 */
namespace Infragistics.Documents.Core.CSS.Properties {
    using System;
    using System.Collections.Generic;
    using Infragistics.Documents.Core.CSS.Cascading;
    using Infragistics.Documents.Core.CSS.Values;
    using Windows = System.Windows;
    using Media = System.Windows.Media;

    /// <summary>
    /// Sealed, with a private constructor, so Instance is the one table there is; every property is
    /// registered into it by the static constructor and by no other code here.
    /// </summary>
    internal sealed class CSSPropertyTable : CSSPropertyTableBase
    {
        #region Fields

        /// <summary>
        /// The singleton instance of this class.
        /// </summary>
        public static readonly CSSPropertyTable Instance;

        // for single-valued properties
        public static readonly SinglePropertyDefinition<UrlValue> BackgroundImage = null;
        /// <summary>
        /// Each definition field is set to null by its initializer and then overwritten in the
        /// static constructor. Inside that constructor, a field read before its own AddProp line
        /// still yields null, which is why Color must be assigned before the border colours that
        /// use it.
        /// </summary>
        public static readonly SinglePropertyDefinition<Media.Color> BackgroundColor = null;
        /// <summary>
        /// Registered with only a parser and a serializer and no computed-value function, unlike
        /// font-size, which is added directly after it.
        /// </summary>
        public static readonly SinglePropertyDefinition<CSSFontFamilyCollection> FontFamily = null;
        /// <summary>
        /// Its computed value comes from CSSFontSize.GetComputedValue, passed as the sixth argument
        /// to AddProp.
        /// </summary>
        public static readonly SinglePropertyDefinition<CSSFontSize> FontSize = null;
        /// <summary>
        /// Serialized with CSSUtilities.ToCSSValue rather than ToCSSText, and given
        /// CSSUtilities.GetComputedFontWeight as its computed-value function.
        /// </summary>
        public static readonly SinglePropertyDefinition<CSSFontWeight> FontWeight = null;
        /// <summary>
        /// The four border colour fields take the Color definition as their initial value instead
        /// of a literal. They use the parser and serializer pair with 'transparent' in their names,
        /// the same pair background-color uses.
        /// </summary>
        public static readonly SinglePropertyDefinition<Media.Color> BorderTopColor = null;
        public static readonly SinglePropertyDefinition<Media.Color> BorderRightColor = null;
        public static readonly SinglePropertyDefinition<Media.Color> BorderBottomColor = null;
        public static readonly SinglePropertyDefinition<Media.Color> BorderLeftColor = null;
        public static readonly SinglePropertyDefinition<CSSBorderCollapse> BorderCollapse = null;
        public static readonly SinglePropertyDefinition<CSSBorderSpacing> BorderSpacing = null;
        /// <summary>
        /// The four side styles share CSSBorderStyle, an initial value of None, TryParseBorderStyle
        /// and ToCSSText; outline-style reuses exactly this type and parser.
        /// </summary>
        public static readonly SinglePropertyDefinition<CSSBorderStyle> BorderTopStyle = null;
        public static readonly SinglePropertyDefinition<CSSBorderStyle> BorderRightStyle = null;
        public static readonly SinglePropertyDefinition<CSSBorderStyle> BorderBottomStyle = null;
        public static readonly SinglePropertyDefinition<CSSBorderStyle> BorderLeftStyle = null;
        /// <summary>
        /// Side widths start at Medium and, unlike the side styles, carry
        /// CSSBorderWidth.GetComputedValue; outline-width reuses the same type, parser and
        /// computed-value function.
        /// </summary>
        public static readonly SinglePropertyDefinition<CSSBorderWidth> BorderTopWidth = null;
        public static readonly SinglePropertyDefinition<CSSBorderWidth> BorderRightWidth = null;
        public static readonly SinglePropertyDefinition<CSSBorderWidth> BorderBottomWidth = null;
        public static readonly SinglePropertyDefinition<CSSBorderWidth> BorderLeftWidth = null;
        public static readonly SinglePropertyDefinition<CSSCaptionSide> CaptionSide = null;
        /// <summary>
        /// The initial value is the system window-text colour as read when the table is built, not
        /// a fixed keyword. It is parsed with TryParseColor, not the transparent-aware parser that
        /// background and border colours use.
        /// </summary>
        public static readonly SinglePropertyDefinition<Media.Color> Color = null;
        /// <summary>
        /// counter-reset and counter-increment share a type, parser, serializer and computed-value
        /// function, and both start at None; only the property name tells them apart.
        /// </summary>
        public static readonly SinglePropertyDefinition<CSSCounterValuePairs> CounterReset = null;
        public static readonly SinglePropertyDefinition<CSSCounterValuePairs> CounterIncrement = null;
        /// <summary>
        /// Inherited and registered without a computed-value function, so only parsing and
        /// serialization are supplied for it.
        /// </summary>
        public static readonly SinglePropertyDefinition<CSSQuotes> Quotes = null;
        public static readonly SinglePropertyDefinition<CSSContent> Content = null;
        public static readonly SinglePropertyDefinition<CSSDirection> Direction = null;
        public static readonly SinglePropertyDefinition<CSSPosition> Position = null;
        public static readonly SinglePropertyDefinition<CSSFloat> Float = null;
        /// <summary>
        /// Initial value is Inline, and its computed value goes through
        /// CSSUtilities.GetComputedDisplay, one of the few keyword properties given such a
        /// function.
        /// </summary>
        public static readonly SinglePropertyDefinition<CSSDisplay> Display = null;
        public static readonly SinglePropertyDefinition<CSSFontStyle> FontStyle = null;
        public static readonly SinglePropertyDefinition<CSSFontVariant> FontVariant = null;
        /// <summary>
        /// Height and Width start at Auto and use TryParseAllowAutoAndNegative, the same parser as
        /// the four margins and the positioning offsets top, right, bottom and left.
        /// </summary>
        public static readonly SinglePropertyDefinition<CSSAbsoluteOrRelativeLength> Height = null;
        public static readonly SinglePropertyDefinition<CSSLetterSpacing> LetterSpacing = null;
        public static readonly SinglePropertyDefinition<CSSLineHeight> LineHeight = null;
        public static readonly SinglePropertyDefinition<CSSListStyleType> ListStyleType = null;
        /// <summary>
        /// Margins start at Zero rather than Auto. The fields are declared in the order right,
        /// left, top, bottom, but the margin shorthand receives them in the order top, right,
        /// bottom, left.
        /// </summary>
        public static readonly SinglePropertyDefinition<CSSAbsoluteOrRelativeLength> MarginRight = null;
        public static readonly SinglePropertyDefinition<CSSAbsoluteOrRelativeLength> MarginLeft = null;
        public static readonly SinglePropertyDefinition<CSSAbsoluteOrRelativeLength> MarginTop = null;
        public static readonly SinglePropertyDefinition<CSSAbsoluteOrRelativeLength> MarginBottom = null;
        public static readonly SinglePropertyDefinition<CSSBorderStyle> OutlineStyle = null;
        public static readonly SinglePropertyDefinition<CSSOverflow> Overflow = null;
        /// <summary>
        /// Paddings start at Zero and use TryParsePositiveOnly, which the margins do not, so the
        /// two groups run different parsers over the same value type.
        /// </summary>
        public static readonly SinglePropertyDefinition<CSSAbsoluteOrRelativeLength> PaddingTop = null;
        public static readonly SinglePropertyDefinition<CSSAbsoluteOrRelativeLength> PaddingRight = null;
        public static readonly SinglePropertyDefinition<CSSAbsoluteOrRelativeLength> PaddingBottom = null;
        public static readonly SinglePropertyDefinition<CSSAbsoluteOrRelativeLength> PaddingLeft = null;
        /// <summary>
        /// page-break-after and page-break-before share TryParsePageBreak, while page-break-inside
        /// is given its own TryParsePageBreakInside.
        /// </summary>
        public static readonly SinglePropertyDefinition<CSSPageBreak> PageBreakAfter = null;
        public static readonly SinglePropertyDefinition<CSSPageBreak> PageBreakBefore = null;
        public static readonly SinglePropertyDefinition<CSSPageBreak> PageBreakInside = null;
        public static readonly SinglePropertyDefinition<CSSTableLayout> TableLayout = null;
        /// <summary>
        /// Inherited, starts at Left and has a computed-value function,
        /// CSSUtilities.GetComputedTextAlign.
        /// </summary>
        public static readonly SinglePropertyDefinition<CSSTextAlign> TextAlign = null;
        public static readonly SinglePropertyDefinition<CSSTextDecoration> TextDecoration = null;
        /// <summary>
        /// The only length property in the table registered as inherited. Its parser,
        /// TryParseAllowNegative, differs from the margins' parser, whose name also admits auto.
        /// </summary>
        public static readonly SinglePropertyDefinition<CSSAbsoluteOrRelativeLength> TextIndent = null;
        public static readonly SinglePropertyDefinition<CSSTextTransform> TextTransform = null;
        /// <summary>
        /// The only initial value built with new instead of a static member: a CSSVerticalAlign
        /// that wraps the Baseline type.
        /// </summary>
        public static readonly SinglePropertyDefinition<CSSVerticalAlign> VerticalAlign = null;
        public static readonly SinglePropertyDefinition<CSSVisibility> Visibility = null;
        public static readonly SinglePropertyDefinition<CSSWhiteSpace> WhiteSpace = null;
        public static readonly SinglePropertyDefinition<CSSAbsoluteOrRelativeLength> Width = null;

        // shorthand properties
        public static readonly ShorthandPropertyDefinitionBase Border = null;
        /// <summary>
        /// The four per-side shorthands are stored under the base shorthand type and built with
        /// isOrderRequired false, each over that side's width, style and colour definitions.
        /// </summary>
        public static readonly ShorthandPropertyDefinitionBase BorderTop = null;
        public static readonly ShorthandPropertyDefinitionBase BorderRight = null;
        public static readonly ShorthandPropertyDefinitionBase BorderBottom = null;
        public static readonly ShorthandPropertyDefinitionBase BorderLeft = null;
        /// <summary>
        /// Built from a FourSidesPropertyDefinition but stored under the base shorthand type, as
        /// Margin is.
        /// </summary>
        public static readonly ShorthandPropertyDefinitionBase BorderWidth = null;
        /// <summary>
        /// Unlike BorderWidth and Margin, this one is kept as the concrete
        /// FourSidesPropertyDefinition type.
        /// </summary>
        public static readonly FourSidesPropertyDefinition BorderStyle = null;
        /// <summary>
        /// The padding and border-color four-sides shorthands get no field: padding is held only by
        /// the table, and border-color only by a local and the table.
        /// </summary>
        public static readonly ShorthandPropertyDefinitionBase Margin = null;

        #endregion //Fields

        #region Constructor

        /// <summary>
        /// As C# guarantees for an explicit static constructor, this runs once, before the first
        /// access to any static member. If any registration here throws, the type fails to
        /// initialize and every later access throws TypeInitializationException.
        /// </summary>
        static CSSPropertyTable()
        {
            // Instance is assigned before the first AddProp, so it is already non-null while
            // properties are being added; every call below goes through the local table.
            CSSPropertyTable table = Instance = new CSSPropertyTable();

            //specified `initial` values are added in the order they are encountered in AppendixC of the CSS2 spec.

            // 1st ***
            // A.3.3 Font properties
            // font-family is defined and added to the table before font-size because the font size could
            // be expressed in em or ex units which are relative to the font-family. The computed value of
            // font-size depends on font-family.
            FontFamily = table.AddProp("font-family", CSSFontFamilyCollection.Default, true/*isInherited*/, CSSFontFamilyCollection.TryParse,
                v => v.ToCSSValue());

            // 1st ***
            // A.3.3 Font properties
            // font-size specified value (as a length) has to be converted to an absolute length in order to
            // compute its value correctly.
            FontSize = table.AddProp("font-size", CSSFontSize.Medium, true/*isInherited*/,
                CSSFontSize.TryParse, v => v.ToCSSValue(), CSSFontSize.GetComputedValue);

            // A.3.1 Background properties
            // background-attachment changes the value of background-position. Otherwise it affects painting only.
            var backgroundAttachment = table.AddProp("background-attachment", CSSBackgroundAttachment.Scroll, false/*isInherited*/,
                CSSUtilities.TryParseBackgroundAttachment, CSSUtilities.ToCSSText);

            // Starts as Transparent and uses the transparent-aware parser and serializer, matching
            // the four border colours and differing from the pair used by 'color'.
            BackgroundColor = table.AddProp("background-color", Windows.Media.Colors.Transparent, false/*isInherited*/,
                CSSUtilities.TryParseColorAndTransparent, CSSUtilities.ColorAndTransparentToCSSValue);

            // A.3.1 Background properties
            // background-image may be used to represent an image or video, in which case the value of background-size
            // or background-resolution would change (both of which are specifiable via the background shorthand property).
            // We don't support those background properties at present so setting a url currently doesn't impact computation.
            BackgroundImage = table.AddProp("background-image", UrlValue.None, false/*isInherited*/, UrlValue.TryParse, IdentityConversion<UrlValue>(),
                UrlValue.GetComputedValue, true);

            // A.3.1 Background properties
            var backgroundPosition = table.AddProp("background-position",  CSSBackgroundPosition.ZeroZero, false/*isInherited*/,
                CSSBackgroundPosition.TryParse, v => v.ToCSSValue(), CSSBackgroundPosition.GetComputedValue);

            // A.3.1 Background properties
            var backgroundRepeat = table.AddProp("background-repeat", CSSBackgroundRepeat.Repeat, false/*isInherited*/,
                CSSUtilities.TryParseBackgroundRepeat, CSSUtilities.ToCSSText);

            // A.3.2 Border properties
            BorderCollapse = table.AddProp("border-collapse", CSSBorderCollapse.Collapse, true/*isInherited*/,
                CSSUtilities.TryParseBorderCollapse, CSSUtilities.ToCSSText);

            // A.3.2 Border properties
            BorderSpacing = table.AddProp("border-spacing", CSSBorderSpacing.Zero, true/*isInherited*/,
                CSSBorderSpacing.TryParse, v => v.ToCSSValue(), CSSBorderSpacing.GetComputedValue);

            // A.3.2 Border properties
            BorderTopStyle = table.AddProp("border-top-style", CSSBorderStyle.None, false/*isInherited*/,
                CSSUtilities.TryParseBorderStyle, CSSUtilities.ToCSSText);
            // Right, bottom and left repeat the top style's initial value, parser and serializer.
            // The border-style shorthand later lists all four in top, right, bottom, left order.
            BorderRightStyle = table.AddProp("border-right-style", CSSBorderStyle.None, false/*isInherited*/,
                CSSUtilities.TryParseBorderStyle, CSSUtilities.ToCSSText);
            BorderBottomStyle = table.AddProp("border-bottom-style", CSSBorderStyle.None, false/*isInherited*/,
                CSSUtilities.TryParseBorderStyle, CSSUtilities.ToCSSText);
            BorderLeftStyle = table.AddProp("border-left-style", CSSBorderStyle.None, false/*isInherited*/,
                CSSUtilities.TryParseBorderStyle, CSSUtilities.ToCSSText);

            // A.3.2 Border properties
            BorderTopWidth = table.AddProp("border-top-width", CSSBorderWidth.Medium, false/*isInherited*/,
                CSSBorderWidth.TryParse, v => v.ToCSSValue(), CSSBorderWidth.GetComputedValue);
            // Each side width carries CSSBorderWidth.GetComputedValue. Both border-width and the
            // matching per-side shorthand refer to these four definitions.
            BorderRightWidth = table.AddProp("border-right-width", CSSBorderWidth.Medium, false/*isInherited*/,
                CSSBorderWidth.TryParse, v => v.ToCSSValue(), CSSBorderWidth.GetComputedValue);
            BorderBottomWidth = table.AddProp("border-bottom-width", CSSBorderWidth.Medium, false/*isInherited*/,
                CSSBorderWidth.TryParse, v => v.ToCSSValue(), CSSBorderWidth.GetComputedValue);
            BorderLeftWidth = table.AddProp("border-left-width", CSSBorderWidth.Medium, false/*isInherited*/,
                CSSBorderWidth.TryParse, v => v.ToCSSValue(), CSSBorderWidth.GetComputedValue);

            // A.3.4 Positioning scheme
            // bottom is applicable only if 'position' is 'relative' or 'position' is 'absolute'
            table.AddProp("bottom", CSSAbsoluteOrRelativeLength.Auto, false/*isInherited*/,
                CSSAbsoluteOrRelativeLength.TryParseAllowAutoAndNegative, v => v.ToCSSValue(), CSSAbsoluteOrRelativeLength.GetComputedValue);

            // A.3.1 Table properties
            CaptionSide = table.AddProp("caption-side", CSSCaptionSide.Top, true/*isInherited*/,
                CSSUtilities.TryParseCaptionSide, CSSUtilities.ToCSSText);

            // A.3.4 Positioning scheme
            table.AddProp("clear", CSSClear.None, false/*isInherited*/,
                CSSUtilities.TryParseClear, CSSUtilities.ToCSSText);

            // A.6.3 Colors
            Color = table.AddProp("color", Windows.SystemColors.WindowTextColor, true/*isInherited*/,
                CSSUtilities.TryParseColor, CSSUtilities.ColorToCSSValue);

            // The Color definition assigned a few lines above serves as this initial value. Moving
            // these four calls ahead of the 'color' registration would pass null instead.
            BorderTopColor = table.AddProp("border-top-color", Color, false/*isInherited*/,
                CSSUtilities.TryParseColorAndTransparent, CSSUtilities.ColorAndTransparentToCSSValue);
            BorderRightColor = table.AddProp("border-right-color", Color, false/*isInherited*/,
                CSSUtilities.TryParseColorAndTransparent, CSSUtilities.ColorAndTransparentToCSSValue);
            BorderBottomColor = table.AddProp("border-bottom-color", Color, false/*isInherited*/,
                CSSUtilities.TryParseColorAndTransparent, CSSUtilities.ColorAndTransparentToCSSValue);
            BorderLeftColor = table.AddProp("border-left-color", Color, false/*isInherited*/,
                CSSUtilities.TryParseColorAndTransparent, CSSUtilities.ColorAndTransparentToCSSValue);

            // A.4.3 Generated content, automatic numbering, and lists
            CounterReset = table.AddProp("counter-reset", CSSCounterValuePairs.None, false/*isInherited*/,
                CSSCounterValuePairs.TryParse, v => v.ToCSSValue(), CSSCounterValuePairs.GetComputedValue);

            // A.4.3 Generated content, automatic numbering, and lists
            CounterIncrement = table.AddProp("counter-increment", CSSCounterValuePairs.None, false/*isInherited*/,
                CSSCounterValuePairs.TryParse, v => v.ToCSSValue(), CSSCounterValuePairs.GetComputedValue);

            // A.3.4 Generated content, automatic numbering, and lists
            Quotes = table.AddProp("quotes", CSSQuotes.Default, true/*isInherited*/,
                CSSQuotes.TryParse, v => v.ToCSSValue());

            // A.3.4 Generated content
            Content = table.AddProp("content", CSSContent.Normal, false/*isInherited*/,
                CSSContent.TryParse, v => v.ToCSSValue(), CSSContent.GetComputedValue);

            // A.3.5 Aural properties
            var cueAfter = table.AddProp("cue-after", UrlValue.None, false/*isInherited*/, UrlValue.TryParse, IdentityConversion<UrlValue>(), UrlValue.GetComputedValue, true);

            // A.3.5 Aural properties
            var cueBefore = table.AddProp("cue-before", UrlValue.None, false/*isInherited*/, UrlValue.TryParse, IdentityConversion<UrlValue>(), UrlValue.GetComputedValue, true);

            // A.3.8 Bidirectional text
            Direction = table.AddProp("direction", CSSDirection.LeftToRight, true/*isInherited*/,
                CSSUtilities.TryParseDirection, CSSUtilities.ToCSSText);

            // A.3.4 Positioning scheme
            Position = table.AddProp("position", CSSPosition.Static, false/*isInherited*/,
                CSSUtilities.TryParsePosition, CSSUtilities.ToCSSText);

            // A.3.4 Positioning scheme
            Float = table.AddProp("float", CSSFloat.None, false/*isInherited*/,
                CSSUtilities.TryParseFloat, CSSUtilities.ToCSSText);

            // A.3.4 Positioning scheme
            Display = table.AddProp("display", CSSDisplay.Inline, false/*isInherited*/,
                CSSUtilities.TryParseDisplay, CSSUtilities.ToCSSText, CSSUtilities.GetComputedDisplay);

            // A.3.2 Table properties
            table.AddProp("empty-cells", CSSEmptyCells.Show, true/*isInherited*/,
                CSSUtilities.TryParseEmptyCells, CSSUtilities.ToCSSText);

            // A.3.3 Font properties
            FontStyle = table.AddProp("font-style", CSSFontStyle.Normal, true/*isInherited*/,
                CSSUtilities.TryParseFontStyle, CSSUtilities.ToCSSText);

            // A.3.3 Font properties
            FontVariant = table.AddProp("font-variant", CSSFontVariant.Normal, true/*isInherited*/,
                CSSUtilities.TryParseFontVariant, CSSUtilities.ToCSSText);

            // A.3.3 Font properties
            FontWeight = table.AddProp("font-weight", CSSFontWeight.Normal, true/*isInherited*/,
                CSSUtilities.TryParseFontWeight, CSSUtilities.ToCSSValue, CSSUtilities.GetComputedFontWeight);

            // A.3.4 Visual formatting model
            Height = table.AddProp("height", CSSAbsoluteOrRelativeLength.Auto, false/*isInherited*/,
                CSSAbsoluteOrRelativeLength.TryParseAllowAutoAndNegative, v => v.ToCSSValue(), CSSAbsoluteOrRelativeLength.GetComputedValue);

            // A.3.4 Positioning scheme
            // left is applicable only if 'position' is 'relative' or 'position' is 'absolute'
            table.AddProp("left", CSSAbsoluteOrRelativeLength.Auto, false/*isInherited*/,
                CSSAbsoluteOrRelativeLength.TryParseAllowAutoAndNegative, v => v.ToCSSValue(), CSSAbsoluteOrRelativeLength.GetComputedValue);

            // A.3.3 Font properties
            LetterSpacing = table.AddProp("letter-spacing", CSSLetterSpacing.Normal, true/*isInherited*/,
                CSSLetterSpacing.TryParse, v => v.ToCSSValue(), CSSLetterSpacing.GetComputedValue);

            // A.3.3 Font properties
            LineHeight = table.AddProp("line-height", CSSLineHeight.Normal, true/*isInherited*/,
                CSSLineHeight.TryParse, v => v.ToCSSValue(), CSSLineHeight.GetComputedValue);

            // A.3.7 List properties
            var listStyleImage = table.AddProp("list-style-image", UrlValue.None, true/*isInherited*/, UrlValue.TryParse, IdentityConversion<UrlValue>(), UrlValue.GetComputedValue, true);

            // A.3.7 List properties
            var listStylePosition = table.AddProp("list-style-position", CSSListStylePosition.Outside, true/*isInherited*/,
                CSSUtilities.TryParseListStylePosition, CSSUtilities.ToCSSText);

            // A.3.7 List properties
            ListStyleType = table.AddProp("list-style-type", CSSListStyleType.Disc, true/*isInherited*/,
                CSSUtilities.TryParseListStyleType, CSSUtilities.ToCSSText);

            // A.3.4 Visual formatting model
            MarginRight = table.AddProp("margin-right", CSSAbsoluteOrRelativeLength.Zero, false/*isInherited*/,
                CSSAbsoluteOrRelativeLength.TryParseAllowAutoAndNegative, v => v.ToCSSValue(), CSSAbsoluteOrRelativeLength.GetComputedValue);

            // A.3.4 Visual formatting model
            MarginLeft = table.AddProp("margin-left", CSSAbsoluteOrRelativeLength.Zero, false/*isInherited*/,
                CSSAbsoluteOrRelativeLength.TryParseAllowAutoAndNegative, v => v.ToCSSValue(), CSSAbsoluteOrRelativeLength.GetComputedValue);

            // A.3.4 Visual formatting model
            MarginTop = table.AddProp("margin-top", CSSAbsoluteOrRelativeLength.Zero, false/*isInherited*/,
                CSSAbsoluteOrRelativeLength.TryParseAllowAutoAndNegative, v => v.ToCSSValue(), CSSAbsoluteOrRelativeLength.GetComputedValue);

            // A.3.4 Visual formatting model
            MarginBottom = table.AddProp("margin-bottom", CSSAbsoluteOrRelativeLength.Zero, false/*isInherited*/,
                CSSAbsoluteOrRelativeLength.TryParseAllowAutoAndNegative, v => v.ToCSSValue(), CSSAbsoluteOrRelativeLength.GetComputedValue);

            // A.3.4 Visual formatting model
            table.AddProp("max-height", CSSAbsoluteOrRelativeLength.None, false/*isInherited*/,
                CSSAbsoluteOrRelativeLength.TryParsePositiveOnlyAllowNone, v => v.ToCSSValue(), CSSAbsoluteOrRelativeLength.GetComputedValue);

            // max-width pairs with max-height: both start at None and use
            // TryParsePositiveOnlyAllowNone. The min pair below starts at Zero with
            // TryParsePositiveOnly. None of the four is stored in a field.
            table.AddProp("max-width", CSSAbsoluteOrRelativeLength.None, false/*isInherited*/,
                CSSAbsoluteOrRelativeLength.TryParsePositiveOnlyAllowNone, v => v.ToCSSValue(), CSSAbsoluteOrRelativeLength.GetComputedValue);

            table.AddProp("min-height", CSSAbsoluteOrRelativeLength.Zero, false/*isInherited*/,
                CSSAbsoluteOrRelativeLength.TryParsePositiveOnly, v => v.ToCSSValue(), CSSAbsoluteOrRelativeLength.GetComputedValue);

            // As with the positioning offsets and several aural and paged properties, the returned
            // definition is discarded, so only the table keeps min-width.
            table.AddProp("min-width", CSSAbsoluteOrRelativeLength.Zero, false/*isInherited*/,
                CSSAbsoluteOrRelativeLength.TryParsePositiveOnly, v => v.ToCSSValue(), CSSAbsoluteOrRelativeLength.GetComputedValue);

            // A.3.1 Paged media
            table.AddProp("orphans", 2, true/*isInherited*/,
                CSSUtilities.TryParseInteger, IdentityConversion<Int32>());

            // A.3.8 Dynamic outlines
            var outlineColor = table.AddProp("outline-color", CSSOutlineColor.Invert, false/*isInherited*/,
                CSSOutlineColor.TryParse, v => v.ToCSSValue());

            // outline-style is kept in a field, while outline-color and outline-width live in
            // locals. All three feed the outline shorthand near the end, listed as colour, style,
            // width.
            OutlineStyle = table.AddProp("outline-style", CSSBorderStyle.None, false/*isInherited*/,
                CSSUtilities.TryParseBorderStyle, CSSUtilities.ToCSSText);

            // A.3.8 Dynamic outlines
            var outlineWidth = table.AddProp("outline-width", CSSBorderWidth.Medium, false/*isInherited*/,
                CSSBorderWidth.TryParse, v => v.ToCSSValue(), CSSBorderWidth.GetComputedValue);

            // A.3.5 Visual formatting model details
            Overflow = table.AddProp("overflow", CSSOverflow.Visible, false/*isInherited*/,
                CSSUtilities.TryParseOverflow, CSSUtilities.ToCSSText);

            // These four definitions are later passed to the padding four-sides shorthand in top,
            // right, bottom, left order. Their initial Zero and positive-only parser apply to each
            // side.
            PaddingTop = table.AddProp("padding-top", CSSAbsoluteOrRelativeLength.Zero, false/*isInherited*/,
                CSSAbsoluteOrRelativeLength.TryParsePositiveOnly, v => v.ToCSSValue(), CSSAbsoluteOrRelativeLength.GetComputedValue);

            PaddingRight = table.AddProp("padding-right", CSSAbsoluteOrRelativeLength.Zero, false/*isInherited*/,
                CSSAbsoluteOrRelativeLength.TryParsePositiveOnly, v => v.ToCSSValue(), CSSAbsoluteOrRelativeLength.GetComputedValue);

            PaddingBottom = table.AddProp("padding-bottom", CSSAbsoluteOrRelativeLength.Zero, false/*isInherited*/,
                CSSAbsoluteOrRelativeLength.TryParsePositiveOnly, v => v.ToCSSValue(), CSSAbsoluteOrRelativeLength.GetComputedValue);

            PaddingLeft = table.AddProp("padding-left", CSSAbsoluteOrRelativeLength.Zero, false/*isInherited*/,
                CSSAbsoluteOrRelativeLength.TryParsePositiveOnly, v => v.ToCSSValue(), CSSAbsoluteOrRelativeLength.GetComputedValue);

            // A.3.1 Paged media
            PageBreakAfter = table.AddProp("page-break-after", CSSPageBreak.Auto, false/*isInherited*/,
                CSSUtilities.TryParsePageBreak, CSSUtilities.ToCSSText);

            // A.3.1 Paged media
            PageBreakBefore = table.AddProp("page-break-before", CSSPageBreak.Auto, false/*isInherited*/,
                CSSUtilities.TryParsePageBreak, CSSUtilities.ToCSSText);

            // A.3.1 Paged media
            PageBreakInside = table.AddProp("page-break-inside", CSSPageBreak.Auto, false/*isInherited*/,
                CSSUtilities.TryParsePageBreakInside, CSSUtilities.ToCSSText);

            // A.3.5 Aural properties
            table.AddProp("pitch-range", 50.0, true/*isInherited*/,
                CSSUtilities.TryParseNumber, IdentityConversion<double>());

            // A.3.5 Aural properties
            table.AddProp("richness", 50.0, true/*isInherited*/,
                CSSUtilities.TryParseNumber, IdentityConversion<double>());

            // A.3.4 Positioning scheme
            // right is applicable only if 'position' is 'relative' or 'position' is 'absolute'
            table.AddProp("right", CSSAbsoluteOrRelativeLength.Auto, false/*isInherited*/,
                CSSAbsoluteOrRelativeLength.TryParseAllowAutoAndNegative, v => v.ToCSSValue(), CSSAbsoluteOrRelativeLength.GetComputedValue);

            // A.3.5 Aural properties
            table.AddProp("speak-header", CSSSpeakHeader.Once, true/*isInherited*/,
                CSSUtilities.TryParseSpeakHeader, CSSUtilities.ToCSSText);

            // A.3.5 Aural properties
            table.AddProp("speak-numeral", CSSSpeakNumeral.Continuous, true/*isInherited*/,
                CSSUtilities.TryParseSpeakNumeral, CSSUtilities.ToCSSText);

            // A.3.5 Aural properties
            table.AddProp("speak-punctuation", CSSSpeakPunctuation.None, true/*isInherited*/,
                CSSUtilities.TryParseSpeakPunctuation, CSSUtilities.ToCSSText);

            // A.3.5 Aural properties
            table.AddProp("speak", CSSSpeak.Normal, true/*isInherited*/,
                CSSUtilities.TryParseSpeak, CSSUtilities.ToCSSText);

            // A.3.5 Aural properties
            table.AddProp("stress", 50.0, true/*isInherited*/,
                CSSUtilities.TryParseNumber, IdentityConversion<double>());

            // A.3.2 Table properties
            TableLayout = table.AddProp("table-layout", CSSTableLayout.Auto, false/*isInherited*/,
                CSSUtilities.TryParseTableLayout, CSSUtilities.ToCSSText);

            // A.3.3 Text properties
            TextAlign = table.AddProp("text-align", CSSTextAlign.Left, true/*isInherited*/,
                CSSUtilities.TryParseTextAlign, CSSUtilities.ToCSSText, CSSUtilities.GetComputedTextAlign);

            // A.3.3 Text properties
            TextDecoration = table.AddProp("text-decoration", CSSTextDecoration.None, false/*isInherited*/,
                CSSUtilities.TryParseTextDecoration, CSSUtilities.ToCSSValue);

            // A.3.3 Text properties
            TextIndent = table.AddProp("text-indent", CSSAbsoluteOrRelativeLength.Zero, true/*isInherited*/,
                 CSSAbsoluteOrRelativeLength.TryParseAllowNegative, v => v.ToCSSValue(), CSSAbsoluteOrRelativeLength.GetComputedValue);

            // A.3.3 Text properties
            TextTransform = table.AddProp("text-transform", CSSTextTransform.None, true/*isInherited*/,
                CSSUtilities.TryParseTextTransform, CSSUtilities.ToCSSText);

            // A.3.4 Positioning scheme
            // top is applicable only if 'position' is 'relative' or 'position' is 'absolute'
            table.AddProp("top", CSSAbsoluteOrRelativeLength.Auto, false/*isInherited*/,
                CSSAbsoluteOrRelativeLength.TryParseAllowAutoAndNegative, v => v.ToCSSValue(), CSSAbsoluteOrRelativeLength.GetComputedValue);

            // A.3.7 Ruby properties
            table.AddProp("unicode-bidi", CSSUnicodeBidi.Normal, false/*isInherited*/,
                CSSUtilities.TryParseUnicodeBidi, CSSUtilities.ToCSSText);

            // A.3.2 Table properties
            VerticalAlign = table.AddProp("vertical-align", new CSSVerticalAlign(CSSVerticalAlignType.Baseline), false/*isInherited*/,
                CSSVerticalAlign.TryParse, v => v.ToCSSValue(), CSSVerticalAlign.GetComputedValue);

            // A.3.4 Positioning scheme
            // 'visibility' doesn't impact layout, but does impact hit testing.
            Visibility = table.AddProp("visibility", CSSVisibility.Visible, true/*isInherited*/,
                CSSUtilities.TryParseVisibility, CSSUtilities.ToCSSText);

            // A.3.3 Text properties
            WhiteSpace = table.AddProp("white-space", CSSWhiteSpace.Normal, true/*isInherited*/,
                CSSUtilities.TryParseWhiteSpace, CSSUtilities.ToCSSText);

            // A.3.1 Visual formatting model
            table.AddProp("windows", 2, true/*isInherited*/,
                CSSUtilities.TryParseInteger, IdentityConversion<Int32>());

            // A.3.4 Visual formatting model
            Width = table.AddProp("width", CSSAbsoluteOrRelativeLength.Auto, false/*isInherited*/,
                CSSAbsoluteOrRelativeLength.TryParseAllowAutoAndNegative, v => v.ToCSSValue(), CSSAbsoluteOrRelativeLength.GetComputedValue);

            // 2nd ***
            // A.3.1 Background properties
            table.Add(new ShorthandPropertyDefinition("background",
                    BackgroundColor,
                    BackgroundImage,
                    backgroundRepeat,
                    backgroundAttachment,
                    backgroundPosition));

            // A.3.2 Border properties
            BorderTop = table.Add(new ShorthandPropertyDefinition("border-top", false/*isOrderRequired*/,
                    BorderTopWidth,
                    BorderTopStyle,
                    BorderTopColor));

            // Same pattern as border-top, over this side's width, style and colour definitions,
            // with order not required.
            BorderRight = table.Add(new ShorthandPropertyDefinition("border-right", false/*isOrderRequired*/,
                    BorderRightWidth,
                    BorderRightStyle,
                    BorderRightColor));

            BorderBottom = table.Add(new ShorthandPropertyDefinition("border-bottom", false/*isOrderRequired*/,
                    BorderBottomWidth,
                    BorderBottomStyle,
                    BorderBottomColor));

            BorderLeft = table.Add(new ShorthandPropertyDefinition("border-left", false/*isOrderRequired*/,
                    BorderLeftWidth,
                    BorderLeftStyle,
                    BorderLeftColor));

            // border-color lives only in a local because its sole use in this constructor is as a
            // part of the border shorthand below.
            var borderColor = table.Add(new FourSidesPropertyDefinition("border-color",
                        BorderTopColor, BorderRightColor, BorderBottomColor, BorderLeftColor));

            // Built over the same per-side style definitions as the per-side shorthands, so each
            // side style is reachable through border-style, through its own side shorthand and,
            // via 'border', a third way.
            BorderStyle =  table.Add(new FourSidesPropertyDefinition("border-style",
                        BorderTopStyle, BorderRightStyle, BorderBottomStyle, BorderLeftStyle));

            // Stored in a field typed as the base shorthand, even though it is created as a
            // FourSidesPropertyDefinition like border-style.
            BorderWidth = table.Add(new FourSidesPropertyDefinition("border-width",
                        BorderTopWidth, BorderRightWidth, BorderBottomWidth, BorderLeftWidth));

            // 'border' is composed of the three four-sides shorthands rather than the longhands,
            // so it must come after border-width, border-style and border-color are created. Its
            // parts are listed as width, style, colour, with order not required.
            Border = table.Add(new ShorthandPropertyDefinition("border",
                        false,//isOrderRequired
                        BorderWidth,
                        BorderStyle,
                        borderColor));

            // A.4.3 Generated content, automatic numbering, and lists
            table.Add(new ShorthandPropertyDefinition("cue",
                        cueBefore,
                        cueAfter));

            // A.3.3 Font properties
            table.Add(new ShorthandPropertyDefinition("font",
                    FontStyle,
                    FontVariant,
                    FontWeight,
                    FontSize,
                    DelimiterPlaceholderProperty.Slash,
                    LineHeight,
                    FontFamily)
            .SetRequiredProperties(FontSize, FontFamily)
            .SetDependentPropertyPair(DelimiterPlaceholderProperty.Slash, LineHeight));

            // A.3.7 List properties
            table.Add(new ShorthandPropertyDefinition("list-style",
                ListStyleType,
                listStylePosition,
                listStyleImage));

            // A.3.4 Visual formatting model
            Margin = table.Add(new FourSidesPropertyDefinition("margin",
                MarginTop, MarginRight, MarginBottom, MarginLeft));

            // A.3.8 Dynamic outlines
            table.Add(new ShorthandPropertyDefinition("outline",
                outlineColor,
                OutlineStyle,
                outlineWidth));

            // A.3.5 Visual formatting model details
            table.Add(new FourSidesPropertyDefinition("padding",
                PaddingTop, PaddingRight, PaddingBottom, PaddingLeft));
        }

        /// <summary>
        /// Private, so the static constructor's call is the only way to obtain an instance; it adds
        /// nothing beyond the base constructor.
        /// </summary>
        private CSSPropertyTable()
            : base()
        {
        }

        #endregion //Constructor
    }
}
