/*
 * Checks three things about CSS values as the style sheet parser hands them over. First, that the
 * property tables turn them into typed values or reject them. Second, that shorthands expand into
 * their longhands in a fixed order. Third, that the CSSUtilities helpers format list markers and
 * colours. Raw parses a one-declaration attribute under a placeholder name so only the value text
 * matters, and Expand passes a raw value to AddDeclaredValues the way the cascader does, then
 * flattens the result to comparable text. Every check compares the ToString form of a result, so a
 * change in how a value type prints fails these tests even when parsing is unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Documents.Core.CSS;
using Infragistics.Documents.Core.CSS.Cascading;
using Infragistics.Documents.Core.CSS.Parsing;
using Infragistics.Documents.Core.CSS.Properties;
using Infragistics.Documents.Core.CSS.Selectors;
using Infragistics.Documents.Core.CSS.Values;
using Xunit;
using Color = System.Windows.Media.Color;

namespace Documents.Core.Tests
{
    /// <summary>
    /// Parse property values and expand shorthands through the property tables; the CSSUtilities helpers.
    /// </summary>
    public class CssPropertyTests
    {
        /// <summary>
        /// The raw value of a declaration, as the parser hands it to the property tables.
        /// </summary>
        private static object Raw(string value)
        {
            // The name "x" is arbitrary because only the value is kept, and Assert.Single fails
            // the test unless the parser produced exactly one declaration.
            return Assert.Single(StyleSheetParser.ParseCSSAttribute("x: " + value)).Value;
        }

        /// <summary>
        /// Expands a declaration to its longhands the way the cascader does, as "name=value" pairs.
        /// </summary>
        private static string Expand(PropertyDefinitionBase property, object raw)
        {
            var declarations = new List<CSSCascader.DeclarationInfo>();
            // Origin, specificity and the zero order index are fixed values because the tests
            // check only which longhands come out and their values, not where they rank in the
            // cascade.
            property.AddDeclaredValues(declarations, raw, DeclarationOrigin.NormalAuthor, default(SelectorSpecificity), 0);
            // Longhands are joined in the order AddDeclaredValues appended them, so the expected
            // strings also pin that order; an empty list joins to an empty string, which is how a
            // rejected shorthand shows up.
            return string.Join("; ", declarations.Select(d => d.Definition.Name + "=" + d.Value));
        }

        [Fact]
        public void AddDeclaredValues_GivesTheTypedValueOfEachLonghand()
        {
            // Three kinds of declaration in one block: a plain colour, a two-value margin
            // shorthand and an unquoted font family list.
            StyleDeclarationBlock block = StyleSheetParser.ParseCSSAttribute("color: #f00; margin: 1px 2em; font-family: Times New Roman, serif");

            // Each declaration is looked up by name in the standard table, so margin expands to
            // four entries, and the expansions are joined in block order.
            string expanded = string.Join("; ", block.Select(d => Expand(CSSPropertyTable.Instance.GetProperty(d.Name), d.Value)));

            // "1px 2em" maps top and bottom to 1px and right and left to 2em; the bare family
            // words come back as one quoted name followed by the generic keyword.
            Assert.Equal("color=#FFFF0000; margin-top=1px; margin-right=2em; margin-bottom=1px; margin-left=2em; font-family='Times New Roman', serif", expanded);
        }

        /// <summary>
        /// A null expected value means GetDeclaredValue rejected the text. A unitless 0 is accepted
        /// as a length and prints as 0pt, a negative length is allowed for margin but not for
        /// padding, keywords map to enum members, two text-decoration keywords combine into one
        /// flags value, and a position pair is read in either order.
        /// </summary>
        [Theory]
        [InlineData("margin-left", "-2em", "-2em")]
        [InlineData("margin-left", "50%", "50%")]
        [InlineData("margin-left", "0", "0pt")]
        [InlineData("margin-left", "auto", "auto")]
        [InlineData("margin-left", "red", null)]
        [InlineData("padding-top", "-1px", null)]
        [InlineData("display", "list-item", "ListItem")]
        [InlineData("display", "sideways", null)]
        [InlineData("font-weight", "bold", "Bold")]
        [InlineData("font-weight", "700", "Value700")]
        [InlineData("font-size", "x-large", "x-large")]
        [InlineData("line-height", "1.5", "1.5")]
        [InlineData("text-decoration", "underline overline", "Underline, Overline")]
        [InlineData("color", "inherit", "inherit")]
        [InlineData("max-height", "none", "none")]
        [InlineData("background-position", "top left", "left top")]
        public void GetDeclaredValue_ParsesOrRejectsTheValue(string property, string value, string expected)
        {
            // The cast holds only for longhand properties, and every property named in the data is
            // one.
            object declared = ((SinglePropertyDefinitionBase)CSSPropertyTable.Instance.GetProperty(property)).GetDeclaredValue(Raw(value));

            Assert.Equal(expected, declared == null ? null : declared.ToString());
        }

        /// <summary>
        /// rgb() percentages scale to 0–255, so 50% gives 80 in hex, and out-of-range integers are
        /// clamped, so 300 gives FF and -5 gives 00. A four-digit hex, an rgb() with two arguments,
        /// or an unknown word all give null.
        /// </summary>
        [Theory]
        [InlineData("red", "#FFFF0000")]
        [InlineData("#f00", "#FFFF0000")]
        [InlineData("#FF0000", "#FFFF0000")]
        [InlineData("rgb(255, 0, 0)", "#FFFF0000")]
        [InlineData("rgb(100%, 0%, 50%)", "#FFFF0080")]
        [InlineData("rgb(300, -5, 0)", "#FFFF0000")]
        [InlineData("transparent", "#00FFFFFF")]
        [InlineData("#ff00", null)]
        [InlineData("rgb(1, 2)", null)]
        [InlineData("nocolor", null)]
        public void GetDeclaredValue_ParsesEachFormOfColour(string value, string expectedArgb)
        {
            // The colour prints as #AARRGGBB, which is why FF for alpha comes first; transparent
            // reads as white with zero alpha.
            object declared = CSSPropertyTable.BackgroundColor.GetDeclaredValue(Raw(value));

            Assert.Equal(expectedArgb, declared == null ? null : declared.ToString());
        }

        [Fact]
        public void GetDeclaredValue_ParsesASystemColour()
        {
            // A system colour keyword resolves to the current system colour, so the expected value
            // is read from SystemColors rather than written as a constant.
            Assert.Equal(System.Windows.SystemColors.WindowTextColor, CSSPropertyTable.Color.GetDeclaredValue(Raw("WindowText")));
        }

        /// <summary>
        /// Families split on commas. The words of an unquoted family are joined by single spaces,
        /// so the doubled space collapses, and quotes are removed. A trailing !important is not
        /// part of the list. A length anywhere in the list makes the whole value null.
        /// </summary>
        [Theory]
        [InlineData("Times New Roman, serif", "Times New Roman|serif")]
        [InlineData("\"Times New Roman\", serif", "Times New Roman|serif")]
        [InlineData("serif, Times  New Roman !important", "serif|Times New Roman")]
        [InlineData("Arial", "Arial")]
        [InlineData("Arial, 12px", null)]
        public void GetDeclaredValue_ReadsEachFamilyOfAFontFamilyList(string value, string expectedFamilies)
        {
            object raw = Assert.Single(StyleSheetParser.ParseCSSAttribute("font-family: " + value)).Value;

            var families = (CSSFontFamilyCollection)CSSPropertyTable.FontFamily.GetDeclaredValue(raw);

            // A generic family has no FamilyName, so its enum name is lower-cased to compare with
            // the CSS keyword written in the data.
            Assert.Equal(expectedFamilies, families == null ? null : string.Join("|", families.Families.Select(f => f.FamilyName ?? f.GenericFamily.ToString().ToLowerInvariant())));
        }

        /// <summary>
        /// Box shorthands follow the one-to-four value rule: one value sets all sides; two set
        /// vertical then horizontal; three set top, horizontal, bottom; five are rejected and
        /// expand to nothing. Longhands that border, font, background or list-style leave out are
        /// set to initial. font needs a size and a family, so "bold serif" expands to nothing.
        /// </summary>
        [Theory]
        [InlineData("margin", "1px", "margin-top=1px; margin-right=1px; margin-bottom=1px; margin-left=1px")]
        [InlineData("margin", "1px 2px", "margin-top=1px; margin-right=2px; margin-bottom=1px; margin-left=2px")]
        [InlineData("padding", "1px 2px 3px", "padding-top=1px; padding-right=2px; padding-bottom=3px; padding-left=2px")]
        [InlineData("padding", "1px 2px 3px 4px", "padding-top=1px; padding-right=2px; padding-bottom=3px; padding-left=4px")]
        [InlineData("margin", "1px 2px 3px 4px 5px", "")]
        [InlineData("margin", "inherit", "margin-top=inherit; margin-right=inherit; margin-bottom=inherit; margin-left=inherit")]
        [InlineData("border-top", "red thin dashed", "border-top-width=thin; border-top-style=Dashed; border-top-color=#FFFF0000")]
        [InlineData("border", "1px solid",
            "border-top-width=1px; border-right-width=1px; border-bottom-width=1px; border-left-width=1px; " +
            "border-top-style=Solid; border-right-style=Solid; border-bottom-style=Solid; border-left-style=Solid; " +
            "border-top-color=initial; border-right-color=initial; border-bottom-color=initial; border-left-color=initial")]
        [InlineData("font", "italic bold 12px/1.5 Arial, sans-serif",
            "font-style=Italic; font-variant=initial; font-weight=Bold; font-size=12px; line-height=1.5; font-family='Arial', sans-serif")]
        [InlineData("font", "12px serif", "font-style=initial; font-variant=initial; font-weight=initial; font-size=12px; line-height=initial; font-family=serif")]
        [InlineData("font", "bold serif", "")]
        [InlineData("background", "red url(x.png) no-repeat",
            "background-color=#FFFF0000; background-image=url('x.png'); background-repeat=NoRepeat; background-attachment=initial; background-position=initial")]
        [InlineData("list-style", "square inside", "list-style-type=Square; list-style-position=Inside; list-style-image=initial")]
        public void AddDeclaredValues_ExpandsAShorthandToItsLonghands(string shorthand, string value, string expected)
        {
            object raw = Assert.Single(StyleSheetParser.ParseCSSAttribute(shorthand + ": " + value)).Value;

            Assert.Equal(expected, Expand(CSSPropertyTable.Instance.GetProperty(shorthand), raw));
        }

        [Fact]
        public void GetProperty_FindsTheMsoPropertiesOfAnAddedTable()
        {
            // A context built with MSOPropertyTable resolves the mso- names while the standard
            // color property still resolves too, as the third expected value shows.
            var context = new CSSCascadeContext(MediaContext.Screen, new CSSComputedStyleFactory(), MSOPropertyTable.Instance);

            StyleDeclarationBlock block = StyleSheetParser.ParseCSSAttribute("mso-style-name: \"Heading 1\"; mso-style-link: Title; color: red");

            // The quoted style name loses its quotes, the bare word Title stays as text, and red
            // becomes a typed Color.
            Assert.Equal(new object[] { "Heading 1", "Title", Color.FromArgb(255, 255, 0, 0) },
                block.Select(d => context.GetSingleProperty(d.Name).GetDeclaredValue(d.Value)));
        }

        /// <summary>
        /// Alphabetic styles count with no zero digit, so 27 gives AA and 28 gives ab. The Greek
        /// alphabet has 24 letters, so 17 and 18 are rho and sigma and 25 wraps to two alphas. The
        /// Armenian and Georgian cases spell 14 as the letters for 10 and 4. A bullet style gives a
        /// fixed glyph whatever the number, None gives an empty string, and a Roman numeral for 0
        /// gives an empty string.
        /// </summary>
        [Theory]
        [InlineData(1999, "Decimal", "1999")]
        [InlineData(7, "DecimalLeadingZero", "07")]
        [InlineData(1999, "LowerRoman", "mcmxcix")]
        [InlineData(14, "UpperRoman", "XIV")]
        [InlineData(28, "LowerAlpha", "ab")]
        [InlineData(27, "UpperLatin", "AA")]
        [InlineData(17, "LowerGreek", "\u03C1")]
        [InlineData(18, "LowerGreek", "\u03C3")]
        [InlineData(25, "LowerGreek", "\u03B1\u03B1")]
        [InlineData(14, "Armenian", "\u053A\u0534")]
        [InlineData(14, "Georgian", "\u10D8\u10D3")]
        [InlineData(3, "Disc", "\u25CF")]
        [InlineData(3, "None", "")]
        [InlineData(0, "LowerRoman", "")]
        public void FormatListNumber_WritesTheMarkerOfEachListStyle(int number, string listStyleType, string expected)
        {
            // Enum.Parse throws on an unknown name, so a misspelled case fails instead of passing.
            Assert.Equal(expected, CSSUtilities.FormatListNumber(number, (CSSListStyleType)Enum.Parse(typeof(CSSListStyleType), listStyleType)));
        }

        /// <summary>
        /// A colour equal to a named colour is written by its name, and any other as lower-case
        /// six-digit hex, so rgb(1, 2, 3) gives #010203.
        /// </summary>
        [Theory]
        [InlineData("navy", "navy")]
        [InlineData("#000080", "navy")]
        [InlineData("#fff", "white")]
        [InlineData("rgb(1, 2, 3)", "#010203")]
        public void ColorToCSSValue_GivesTheColourBackAsItsNameOrHexText(string text, string expected)
        {
            Color color;
            // TryParseColor must succeed on every input here, so each case tests only the writing
            // step.
            Assert.True(CSSUtilities.TryParseColor(Raw(text), out color));

            Assert.Equal(expected, CSSUtilities.ColorToCSSValue(color).ToString());
        }

        [Fact]
        public void ColorAndTransparentToCSSValue_WritesTransparent()
        {
            // This helper returns the text directly, so it is compared without a ToString call.
            Assert.Equal("transparent", CSSUtilities.ColorAndTransparentToCSSValue(System.Windows.Media.Colors.Transparent));
        }
    }
}
