/*
 * Checks how CSS media query lists are parsed from an @media rule and evaluated against media
 * contexts. ParseMedia turns a query list into the MediaList of a one-rule style sheet. Each case
 * then evaluates that list against the shared read-only screen context (1920 x 1080px) and against
 * a print context that knows only its width. Further cases pin down the unit conversions of
 * DimensionValue.CompareTo and the ratio comparison of CSSBinaryExpression, which the min-/max-
 * features rest on.
 */
using System;
using System.Linq;
using Infragistics.Documents.Core.CSS;
using Infragistics.Documents.Core.CSS.Parsing;
using Infragistics.Documents.Core.CSS.Rules;
using Infragistics.Documents.Core.CSS.Values;
using Xunit;

namespace Documents.Core.Tests
{
    public class MediaQueryTests
    {
        private static MediaList ParseMedia(string mediaQueryList)
        {
            // The list is wrapped in an @media block with a placeholder body and parsed as a whole
            // sheet; Single fails the test unless exactly one MediaRule results.
            CSSStyleSheet sheet = StyleSheetParser.ParseCSSStyleSheet(new ParseContext(), "@media " + mediaQueryList + " { p { color: red } }");
            return sheet.Rules.OfType<MediaRule>().Single().Media;
        }

        // A print medium of A4 width (8.27in, about 794px).
        private static MediaContext A4Print()
        {
            // Only the width is set, so features this context lacks, such as orientation,
            // aspect-ratio and color, do not match here; at 96px per inch 8.27in is about 794px,
            // which passes both max-width: 1000px and min-width: 600px.
            MediaContext print = new MediaContext(MediaType.Print);
            print.SetFeatureValue(MediaFeature.Width, new DimensionValue(8.27, "in"));
            return print;
        }

        [Fact]
        public void IsMediaAllowed_EvaluatesAParsedMediaListOnTheScreenContext()
        {
            // A list matches if any of its queries does: the screen passes the second query
            // (1920px wide, landscape), while a handheld context fits neither query's media type.
            MediaList media = ParseMedia("print, screen and (min-width: 600px) and (orientation: landscape)");

            Assert.True(media.IsMediaAllowed(MediaContext.Screen));
            Assert.False(media.IsMediaAllowed(new MediaContext(MediaType.Handheld)));
        }

        /// <summary>
        /// In "not screen and (min-width: 3000px)" the not negates the whole query, so it matches
        /// both contexts; "foo" is an unknown media type and matches neither.
        /// </summary>
        [Theory]
        // media types, not and only
        [InlineData("screen", true, false)]
        [InlineData("all", true, true)]
        [InlineData("not print", true, false)]
        [InlineData("only screen", true, false)]
        [InlineData("foo", false, false)]
        [InlineData("print, screen and (max-width: 100px)", false, true)]
        [InlineData("not screen and (min-width: 3000px)", true, true)]
        // min-/max- lengths in several units (the screen is 1920 x 1080px)
        [InlineData("(min-width: 600px)", true, true)]
        [InlineData("(max-width: 1000px)", false, true)]
        [InlineData("(min-width: 50em)", true, false)]
        [InlineData("(width: 1920px)", true, false)]
        [InlineData("(width: 20in)", true, false)]
        // ratios, orientation and colour
        [InlineData("(aspect-ratio: 16/9)", true, false)]
        [InlineData("(aspect-ratio: 32/18)", true, false)]
        [InlineData("(min-aspect-ratio: 4/3)", true, false)]
        [InlineData("(orientation: landscape)", true, false)]
        [InlineData("(orientation: portrait)", false, false)]
        [InlineData("(color)", true, false)]
        [InlineData("(min-color: 4)", true, false)]
        // features the context does not have, and invalid expressions
        [InlineData("(monochrome)", false, false)]
        [InlineData("screen and (min-orientation: landscape)", false, false)]
        public void IsMediaAllowed_ScreenAndPrint(string mediaQueryList, bool onScreen, bool onA4Print)
        {
            MediaList media = ParseMedia(mediaQueryList);

            Assert.Equal(onScreen, media.IsMediaAllowed(MediaContext.Screen));
            Assert.Equal(onA4Print, media.IsMediaAllowed(A4Print()));
        }

        [Fact]
        public void SetFeatureValue_LeavesTheSharedScreenContextUnchanged()
        {
            // Screen is shared by all tests and is read-only, so this write is expected to be
            // ignored without throwing, leaving 1920px for every other case.
            MediaContext.Screen.SetFeatureValue(MediaFeature.Width, new DimensionValue(10, "px"));

            Assert.Equal(new DimensionValue(1920, "px"), MediaContext.Screen.GetFeatureValue(MediaFeature.Width));
            Assert.True(MediaContext.Screen.IsReadOnly);
        }

        [Theory]
        [InlineData(1, "in", 96, "px", 0)]
        [InlineData(72, "pt", 1, "in", 0)]
        [InlineData(2.54, "cm", 25.4, "mm", 0)]
        [InlineData(1, "pc", 12, "pt", 0)]
        [InlineData(1, "em", 15, "px", 1)]
        [InlineData(2, "ex", 1, "em", 0)]
        [InlineData(96, "dpi", 1, "dppx", 0)]
        [InlineData(1, "dpcm", 2, "dpi", 1)]
        [InlineData(599, "px", 600, "PX", -1)]
        public void DimensionValue_CompareToConvertsUnits(double value, string unit, double otherValue, string otherUnit, int expectedSign)
        {
            // Only the sign is compared: 1in equals 96px, 1dpcm (about 2.54dpi) exceeds 2dpi, and
            // 599px against 600PX shows that unit names are matched regardless of case.
            int result = new DimensionValue(value, unit).CompareTo(new DimensionValue(otherValue, otherUnit));

            Assert.Equal(expectedSign, Math.Sign(result));
        }

        [Fact]
        public void DimensionValue_CompareToRejectsAnotherKindOfValue()
        {
            // A length cannot be compared with a resolution, nor a dimension with a plain number;
            // both throw ArgumentException.
            Assert.Throws<ArgumentException>(() => new DimensionValue(1, "px").CompareTo(new DimensionValue(1, "dpi")));
            Assert.Throws<ArgumentException>(() => new DimensionValue(1, "px").CompareTo(1));
        }

        [Fact]
        public void CSSBinaryExpression_RatiosCompareByValue()
        {
            CSSBinaryExpression wide = new CSSBinaryExpression(16, CSSOperator.Fraction, 9);

            // Fractions compare by quotient: 32/18 equals 16/9 (about 1.78), which exceeds 4/3
            // (about 1.33); an operator other than Fraction is not a ratio and throws.
            Assert.Equal(0, wide.CompareTo(new CSSBinaryExpression(32, CSSOperator.Fraction, 18)));
            Assert.True(wide.CompareTo(new CSSBinaryExpression(4, CSSOperator.Fraction, 3)) > 0);
            Assert.Throws<ArgumentException>(() => wide.CompareTo(new CSSBinaryExpression(16, CSSOperator.ArgumentSeparator, 9)));
        }
    }
}
