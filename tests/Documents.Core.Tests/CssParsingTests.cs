/*
 * Tests StyleSheetParser on style sheets given as text or as a byte stream, and on the declaration
 * text of a style attribute. Sheet tests look at the rule objects produced: their type and order,
 * selectors, media queries, page and margin rules, imports and declaration flags. Other tests
 * cover recovery: a bad rule or declaration is expected to be dropped while everything after it is
 * still read. Stream tests show that the encoding comes from a byte order mark or an @charset
 * rule, and that imports resolve beside the file named in the ParseContext.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Infragistics.Documents.Core.CSS;
using Infragistics.Documents.Core.CSS.Parsing;
using Infragistics.Documents.Core.CSS.Rules;
using Infragistics.Documents.Core.CSS.Selectors;
using Infragistics.Documents.Core.CSS.Values;
using Xunit;

namespace Documents.Core.Tests
{
    /// <summary>
    /// Parse a style sheet from text or a stream, and an inline style attribute.
    /// </summary>
    public class CssParsingTests
    {
        private static CSSStyleSheet Parse(string css)
        {
            // Each call uses a fresh ParseContext without a file path, so relative imports have no
            // base here.
            return StyleSheetParser.ParseCSSStyleSheet(new ParseContext(), css);
        }

        private static Selector ParseSelector(string selector)
        {
            // The selector is wrapped in a one-declaration rule. Assert.Single fails if the parser
            // dropped the rule as invalid.
            return ((StyleRule)Assert.Single(Parse(selector + " { color: red }").Rules)).Selector;
        }

        [Fact]
        public void ParseCSSStyleSheet_BuildsARuleOfEachKind()
        {
            CSSStyleSheet sheet = Parse(
                "@import url(\"print.css\") print;\n" +
                "@namespace svg \"http://www.w3.org/2000/svg\";\n" +
                "h1, h2 { color: red; margin: 0 !important }\n" +
                "@media screen and (min-width: 100px), print { p { margin: 0 } }\n" +
                "@page :first { margin: 1in; @top-center { content: \"Title\" } }\n" +
                "@font-face { font-family: \"My Font\"; src: url(font.woff) }");

            // One rule of each kind, kept in source order, so later casts can index the list by
            // position.
            Assert.Equal(new[] { typeof(ImportRule), typeof(NamespaceRule), typeof(StyleRule), typeof(MediaRule), typeof(PageRule), typeof(FontFaceRule) },
                sheet.Rules.Select(r => r.GetType()));

            ImportRule import = (ImportRule)sheet.Rules[0];
            Assert.Equal("print.css", import.HRef);
            Assert.Equal(MediaType.Print, Assert.Single(import.Media).Type);

            Assert.Equal("http://www.w3.org/2000/svg", sheet.GetNamespace("svg"));

            StyleRule style = (StyleRule)sheet.Rules[2];
            Assert.Equal(2, ((SelectorGroup)style.Selector).Selectors.Count);
            Assert.Equal(new[] { "color", "margin" }, style.Style.Select(d => d.Name));
            // !important is stored as a flag on the declaration, separate from its value.
            Assert.Equal(new[] { false, true }, style.Style.Select(d => d.IsImportant));

            MediaRule media = (MediaRule)sheet.Rules[3];
            Assert.Equal(new[] { MediaType.Screen, MediaType.Print }, media.Media.Select(q => q.Type));
            // "min-width" is read as the width feature; the min prefix is not part of the feature.
            Assert.Equal(MediaFeature.Width, Assert.Single(media.Media[0].Expressions).Feature);
            Assert.Equal("margin", Assert.Single(((StyleRule)Assert.Single(media.Rules)).Style).Name);

            PageRule page = (PageRule)sheet.Rules[4];
            // The :first pseudo-class is stored on the page selector. The nested @top-center block
            // becomes a child rule of the page rule, not one of its declarations.
            Assert.Equal(PagePseudoClass.First, Assert.Single(Assert.Single(page.PageSelectors).PagePseudoClasses));
            Assert.Equal("margin", Assert.Single(page.Style).Name);
            MarginRule margin = (MarginRule)Assert.Single(page.Rules);
            Assert.Equal(PageMarginArea.TopCenter, margin.Area);
            Assert.Equal("content", Assert.Single(margin.Style).Name);

            FontFaceRule fontFace = (FontFaceRule)sheet.Rules[5];
            Assert.Equal(new[] { "font-family", "src" }, fontFace.Style.Select(d => d.Name));
        }

        /// <summary>
        /// Child and descendant combinators share one selector class, and so do "+" and "~". The
        /// CSS2 single-colon :before is still read as a pseudo-element.
        /// </summary>
        [Theory]
        [InlineData("p", typeof(TypeSelector))]
        [InlineData("svg|rect", typeof(TypeSelector))]
        [InlineData("*", typeof(UniversalSelector))]
        [InlineData(".note", typeof(ClassSelector))]
        [InlineData("#main", typeof(IdSelector))]
        [InlineData("[href]", typeof(AttributeSelector))]
        [InlineData(":hover", typeof(DynamicPseudoClassSelector))]
        [InlineData(":first-child", typeof(StructuralPseudoClassSelector))]
        [InlineData(":nth-of-type(2n)", typeof(StructuralPseudoClassSelector))]
        [InlineData(":lang(fr)", typeof(LangPseudoClassSelector))]
        [InlineData(":not(.x)", typeof(NegationPseudoClassSelector))]
        [InlineData(":target", typeof(TargetPseudoClassSelector))]
        [InlineData(":checked", typeof(UIElementStatePseudoClassSelector))]
        [InlineData("p::first-line", typeof(PseudoElementSelector))]
        [InlineData("p:before", typeof(PseudoElementSelector))]
        [InlineData("p.note#main", typeof(SimpleSelectorSequence))]
        [InlineData("div > p", typeof(DescendantCombinatorSelector))]
        [InlineData("div p", typeof(DescendantCombinatorSelector))]
        [InlineData("h1 + p", typeof(SiblingCombinatorSelector))]
        [InlineData("h1 ~ p", typeof(SiblingCombinatorSelector))]
        [InlineData("h1, h2", typeof(SelectorGroup))]
        public void ParseCSSStyleSheet_BuildsTheSelectorOfEachKind(string selector, Type expected)
        {
            Assert.IsType(expected, ParseSelector(selector));
        }

        [Theory]
        [InlineData("[lang]", "AnyValue", null)]
        [InlineData("[lang=en]", "EqualsValue", "en")]
        [InlineData("[class~=\"a\"]", "ContainsSpaceSeparatedValue", "a")]
        [InlineData("[lang|=en]", "EqualsValueOrStartsWithValueDash", "en")]
        [InlineData("[href^='http']", "StartsWithValue", "http")]
        [InlineData("[href$=\".pdf\"]", "EndsWithValue", ".pdf")]
        [InlineData("[href*=foo]", "ContainsValue", "foo")]
        public void ParseCSSStyleSheet_ReadsEachAttributeComparison(string selector, string comparison, string value)
        {
            AttributeSelector attribute = (AttributeSelector)ParseSelector(selector);

            // The comparison kind is checked by its enum name. Quotes around the value are
            // removed, and [lang] has no value at all.
            Assert.Equal(comparison, attribute.Comparison.ToString());
            Assert.Equal(value, attribute.ConditionalValue);
        }

        /// <summary>
        /// Each row gives a and b of an+b. odd is 2n+1, a plain number has a = 0, and a bare n
        /// counts as 1 or -1. Spaces around the sign of b are allowed on either side.
        /// </summary>
        [Theory]
        [InlineData("odd", 2, 1)]
        [InlineData("3", 0, 3)]
        [InlineData("-n", -1, 0)]
        [InlineData("n-2", 1, -2)]
        [InlineData("3n-1", 3, -1)]
        [InlineData("+n-2", 1, -2)]
        [InlineData("2n+1", 2, 1)]
        [InlineData("-n+3", -1, 3)]
        [InlineData("2n- 1", 2, -1)]
        [InlineData("2n + 1", 2, 1)]
        [InlineData("-n - 3", -1, -3)]
        [InlineData("+n + 4", 1, 4)]
        public void ParseCSSStyleSheet_ReadsEachFormOfAnPlusB(string expression, int a, int b)
        {
            StructuralPseudoClassSelector selector = (StructuralPseudoClassSelector)ParseSelector(":nth-child(" + expression + ")");

            // This assertion needs ANPlusBExpression to compare by value.
            Assert.Equal(new ANPlusBExpression(a, b), selector.NthExpression);
        }

        [Theory]
        [InlineData("utf-8")]
        [InlineData("utf-16")]
        [InlineData("utf-16BE")]
        public void ParseCSSStyleSheet_FromAStreamDecodesTheEncodingOfItsByteOrderMark(string encodingName)
        {
            Encoding encoding = Encoding.GetEncoding(encodingName);
            // The encoding's preamble is prepended, so only the byte order mark tells the parser
            // how to decode the stream. .NET's "utf-16" is little-endian, so two byte orders are
            // covered.
            byte[] bytes = encoding.GetPreamble().Concat(encoding.GetBytes("p::before { content: \"caf\u00E9 \u00FC\" }")).ToArray();

            CSSStyleSheet sheet = StyleSheetParser.ParseCSSStyleSheet(new ParseContext(), new MemoryStream(bytes));

            Assert.Equal(new StringLiteral("caf\u00E9 \u00FC"), ((StyleRule)Assert.Single(sheet.Rules)).Style["content"].Value);
        }

        [Fact]
        public void ParseCSSStyleSheet_FromAStreamDecodesTheCharsetOfItsCharsetRule()
        {
            // "é" is the single byte 0xE9 in windows-1252, which needs the registered code page provider.
            byte[] bytes = Encoding.ASCII.GetBytes("@charset \"windows-1252\";\np::before { content: \"caf\u0001\" }")
                .Select(b => b == 1 ? (byte)0xE9 : b).ToArray();

            CSSStyleSheet sheet = StyleSheetParser.ParseCSSStyleSheet(new ParseContext(), new MemoryStream(bytes));

            StyleRule rule = sheet.Rules.OfType<StyleRule>().Single();
            // The text is checked through the rule's ToString, so the result depends on the
            // decoded characters and not on how content is stored.
            Assert.Contains("café", rule.ToString());
        }

        [Fact]
        public void ParseCSSStyleSheet_LoadsAnImportedSheetFoundNextToTheSheet()
        {
            string folder = Path.Combine(Path.GetTempPath(), "cssparse-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                File.WriteAllText(Path.Combine(folder, "other.css"), "h2 { color: green }");
                string mainPath = Path.Combine(folder, "main.css");
                File.WriteAllText(mainPath, "@import \"other.css\";\n@import url(missing.css);\nh1 { color: red }");

                CSSStyleSheet sheet;
                using (Stream stream = File.OpenRead(mainPath))
                    sheet = StyleSheetParser.ParseCSSStyleSheet(new ParseContext { FilePath = mainPath }, stream);

                ImportRule[] imports = sheet.Rules.OfType<ImportRule>().ToArray();
                Assert.Equal("h2", ((StyleRule)Assert.Single(imports[0].StyleSheet.Rules)).Selector.ToString());
                Assert.Same(sheet, imports[0].StyleSheet.ParentStyleSheet);
                // An import of a file that does not exist keeps its rule but has a null
                // StyleSheet, and it is left out of ImportedStyleSheets.
                Assert.Null(imports[1].StyleSheet);
                Assert.Same(imports[0].StyleSheet, Assert.Single(sheet.ImportedStyleSheets));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Each row puts one bad rule before a valid p rule. These are an unknown at-statement, an
        /// unknown at-block, a group in which one selector is invalid (so the valid h1 goes too),
        /// and a combinator with nothing after it.
        /// </summary>
        [Theory]
        [InlineData("@foo bar; p { color: blue }")]
        [InlineData("@unknown { h1 { color: red } } p { color: blue }")]
        [InlineData("p:unknown, h1 { color: red } p { color: blue }")]
        [InlineData("h1 > { color: red } p { color: blue }")]
        public void ParseCSSStyleSheet_DropsABadRuleAndKeepsTheRest(string css)
        {
            CSSStyleSheet sheet = Parse(css);

            StyleRule rule = (StyleRule)Assert.Single(sheet.Rules);
            Assert.Equal("p", rule.Selector.ToString());
            Assert.Equal("color", Assert.Single(rule.Style).Name);
        }

        [Fact]
        public void ParseCSSStyleSheet_ReadsAnIntegerTooLongForInt32AsANumber()
        {
            // 99999999999 exceeds Int32.MaxValue (2147483647), so it is expected as a double. The
            // color after it shows that parsing continues.
            StyleRule rule = (StyleRule)Assert.Single(Parse("p { z-index: 99999999999; color: blue }").Rules);

            Assert.Equal(99999999999d, rule.Style["z-index"].Value);
            Assert.Equal("blue", rule.Style["color"].Value);
        }

        [Fact]
        public void ParseCSSAttribute_GivesTheDeclarationsOfTheStyleAttribute()
        {
            StyleDeclarationBlock block = StyleSheetParser.ParseCSSAttribute("color: red; margin: 0 auto; font-weight: bold !important");

            Assert.Equal(new[] { "color", "margin", "font-weight" }, block.Select(d => d.Name));
            Assert.Equal("red", block["color"].Value);
            // A multi-part value becomes an object array, and the bare 0 is kept as an int rather
            // than a string.
            Assert.Equal(new object[] { 0, "auto" }, (object[])block["margin"].Value);
            Assert.False(block["color"].IsImportant);
            Assert.True(block["font-weight"].IsImportant);
        }

        /// <summary>
        /// Bad declarations tried: a missing colon, an empty value, a brace block in a value, an
        /// empty declaration, and a bracketed name. Each is dropped while its neighbours survive.
        /// </summary>
        [Theory]
        [InlineData("color: red; margin 0; padding: 1px")]
        [InlineData("color: red; margin: ; padding: 1px")]
        [InlineData("color: red; margin: {0} 1px; padding: 1px")]
        [InlineData("color: red; ; padding: 1px")]
        [InlineData("color: red; [margin]: 0; padding: 1px")]
        public void ParseCSSAttribute_DropsABadDeclarationAndKeepsTheRest(string style)
        {
            StyleDeclarationBlock block = StyleSheetParser.ParseCSSAttribute(style);

            Assert.Equal(new[] { "color", "padding" }, block.Select(d => d.Name));
        }
    }
}
