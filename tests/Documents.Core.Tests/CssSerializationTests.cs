/*
 * Checks that parsed CSS serializes back to text: whole sheets with each rule kind, single
 * selectors, declarations, declaration blocks in block and inline form, media lists and page
 * selectors. Parse wraps the sheet parser, and Serialize writes through a SerializationContext,
 * then turns CRLF into LF so the expected text can use \n. Beyond exact-text checks, one test
 * parses its own output again and requires an equivalent sheet and identical text on the second
 * pass, so the output must be stable.
 */
using System.IO;
using System.Linq;
using Infragistics.Documents.Core.CSS;
using Infragistics.Documents.Core.CSS.Parsing;
using Infragistics.Documents.Core.CSS.Rules;
using Xunit;

namespace Documents.Core.Tests
{
    /// <summary>
    /// Serialize a sheet, a rule, a selector, a declaration block, a media list and a page selector back to CSS text.
    /// </summary>
    public class CssSerializationTests
    {
        private static CSSStyleSheet Parse(string css)
        {
            // A new ParseContext on each call keeps state from carrying between the sheets of
            // different tests.
            return StyleSheetParser.ParseCSSStyleSheet(new ParseContext(), css);
        }

        private static string Serialize(CSSStyleSheet sheet)
        {
            var writer = new StringWriter();
            sheet.Serialize(new SerializationContext(writer));
            // The writer may end lines with CRLF; replacing it keeps the expected strings the same
            // on every platform.
            return writer.ToString().Replace("\r\n", "\n");
        }

        [Fact]
        public void Serialize_WritesEachRuleOfTheSheet()
        {
            // One rule of each kind — import, namespace, style, media, page with a margin box, and
            // font-face — written with no optional whitespace.
            CSSStyleSheet sheet = Parse(
                "@import url(print.css) print;" +
                "@namespace svg url(http://www.w3.org/2000/svg);" +
                "h1>a[href^=\"http\"]{color:red;margin:0 auto!important}" +
                "@media screen and (min-width:100px){p{color:blue}}" +
                "@page wide:first{margin:1in;@top-center{content:\"T\"}}" +
                "@font-face{font-family:\"My Font\"}");

            // The serializer single-quotes url() targets and strings, spaces out combinators,
            // indents declarations two spaces per nesting level with a trailing semicolon, and
            // ends each block with a blank line. The @top-center and @font-face headers are
            // followed by two spaces, as the serializer writes them.
            Assert.Equal(
                "@import 'print.css' print;\n" +
                "@namespace svg 'http://www.w3.org/2000/svg';\n" +
                "h1 > a[href^='http'] {\n  color: red;\n  margin: 0 auto !important;\n}\n\n" +
                "@media screen and (min-width: 100px) {\n  p {\n    color: blue;\n  }\n\n}\n\n" +
                "@page wide:first {\n  margin: 1in;\n  @top-center  {\n    content: 'T';\n  }\n\n}\n\n" +
                "@font-face  {\n  font-family: 'My Font';\n}\n\n",
                Serialize(sheet));
            // A nested rule's ToString starts at no indentation and lacks the blank line it gets
            // inside the sheet.
            Assert.Equal("p {\n  color: blue;\n}\n", ((MediaRule)sheet.Rules[3]).Rules[0].ToString().Replace("\r\n", "\n"));
        }

        [Fact]
        public void Serialize_ParsesBackToAnEqualSheet()
        {
            // Covers namespace prefixes, escapes, negation and structural pseudo-classes, a quote
            // inside a string, counters, media negation, a margin box and unicode-range in one
            // sheet.
            CSSStyleSheet sheet = Parse(
                "@namespace x \"urn:x\";\n" +
                "*|*, x|p, |p, [x|lang|=en], .a\\:b, #main, p:not(.x), :lang(fr), :target, input:checked, a:visited { color: red }\n" +
                "li:nth-last-child(-n+3) ~ li::after, div p + q::first-letter { content: \"it's\" counter(item, upper-roman) attr(title) }\n" +
                "@media not print and (color), (min-aspect-ratio: 16/9) { p { font: italic 12px/1.5 Times New Roman, serif } }\n" +
                "@page :left { margin-left: 2cm; @bottom-right { content: counter(page) } }\n" +
                "p { background: url(a.png) #f00; unicode-range: U+0025-00FF; width: 1.5em; color: rgb(10%, 20, 30) !important }");

            string text = Serialize(sheet);
            // The text is parsed again so the round trip can be checked from both sides.
            CSSStyleSheet reparsed = Parse(text);

            // Rule count, IsEquivalentTo (with the serialized text as the failure message), and a
            // second serialization identical to the first must all hold, so the output does not
            // change after one pass.
            Assert.Equal(sheet.Rules.Count, reparsed.Rules.Count);
            Assert.True(sheet.IsEquivalentTo(reparsed), text);
            Assert.Equal(text, Serialize(reparsed));
        }

        /// <summary>
        /// A colon in a class name is escaped as "\3A " with its closing space, while an escaped
        /// digit that needs no escape is written plainly. A single-colon pseudo-element is written
        /// with two colons, and descendant whitespace collapses to one space.
        /// </summary>
        [Theory]
        [InlineData("svg|rect", "svg|rect")]
        [InlineData("*|*", "*|*")]
        [InlineData("|p", "|p")]
        [InlineData("[lang]", "[lang]")]
        [InlineData("a[href^=\"http\"]", "a[href^='http']")]
        [InlineData(".a\\:b", ".a\\3A b")]
        [InlineData("#x\\31 y", "#x1y")]
        [InlineData("a:hover", "a:hover")]
        [InlineData("li:first-child", "li:first-child")]
        [InlineData("li:nth-child(2n+1)", "li:nth-child(2n+1)")]
        [InlineData("li:nth-last-of-type(-n+3)", "li:nth-last-of-type(-n+3)")]
        [InlineData("li:nth-child(5)", "li:nth-child(5)")]
        [InlineData(":lang(fr)", ":lang(fr)")]
        [InlineData("p:not(.x)", "p:not(.x)")]
        [InlineData(":target", ":target")]
        [InlineData("input:disabled", "input:disabled")]
        [InlineData("p:before", "p::before")]
        [InlineData("div>p", "div > p")]
        [InlineData("div   p", "div p")]
        [InlineData("h1+p", "h1 + p")]
        [InlineData("h1~p", "h1 ~ p")]
        [InlineData("h1,h2", "h1, h2")]
        public void ToString_WritesTheSelectorAsCss(string selector, string expected)
        {
            // Assert.Single means a comma list such as "h1,h2" is still one rule holding a group
            // selector.
            StyleRule rule = (StyleRule)Assert.Single(Parse(selector + " { color: red }").Rules);

            Assert.Equal(expected, rule.Selector.ToString());
        }

        /// <summary>
        /// Strings are written single-quoted, so an apostrophe inside one is escaped as "\27 ".
        /// unicode-range drops leading zeros, and the size/line-height slash gets spaces. Each
        /// declaration's ToString ends with "; ".
        /// </summary>
        [Theory]
        [InlineData("content: \"it's\"", "content: 'it\\27 s'; ")]
        [InlineData("background: url(a.png) #F00", "background: url('a.png') #F00; ")]
        [InlineData("color: rgb(1,2,3)", "color: rgb(1, 2, 3); ")]
        [InlineData("font-family: Times New Roman, serif", "font-family: Times New Roman, serif; ")]
        [InlineData("font: 12px/1.5 serif", "font: 12px / 1.5 serif; ")]
        [InlineData("unicode-range: U+0025-00FF", "unicode-range: U+25-FF; ")]
        [InlineData("margin: -1.5em 0 !important", "margin: -1.5em 0 !important; ")]
        public void ToString_WritesTheDeclarationAsCss(string declaration, string expected)
        {
            Assert.Equal(expected, Assert.Single(StyleSheetParser.ParseCSSAttribute(declaration)).ToString());
        }

        /// <summary>
        /// The same block written two ways: true gives one line with no braces, for a style
        /// attribute; false gives a braced, indented block that begins with a space so it can
        /// follow a selector.
        /// </summary>
        [Theory]
        [InlineData(false, " {\n  color: red;\n  margin: 0 auto;\n}\n")]
        [InlineData(true, "color: red; margin: 0 auto; ")]
        public void Serialize_WritesTheDeclarationBlockInBlockOrInlineForm(bool isForInlineAttribute, string expected)
        {
            StyleDeclarationBlock block = StyleSheetParser.ParseCSSAttribute("color: red; margin: 0 auto");
            var writer = new StringWriter();

            block.Serialize(new SerializationContext(writer, isForInlineAttribute));

            Assert.Equal(expected, writer.ToString().Replace("\r\n", "\n"));
        }

        [Fact]
        public void StyleDeclarationBlock_ToStringIsTheInlineFormThatParsesBack()
        {
            StyleDeclarationBlock block = StyleSheetParser.ParseCSSAttribute("color: red; margin-left: 2px");

            string text = block.ToString();

            // No brace confirms the inline form, and that text parsed as an attribute must give an
            // equivalent block.
            Assert.DoesNotContain("{", text);
            Assert.True(block.IsEquivalentTo(StyleSheetParser.ParseCSSAttribute(text)));
        }

        /// <summary>
        /// A query made only of features gets "all and" in front, and an unknown feature makes the
        /// whole query serialize as "not all".
        /// </summary>
        [Theory]
        [InlineData("screen and (min-width:100px)", "screen and (min-width: 100px)")]
        [InlineData("(min-aspect-ratio: 16/9)", "all and (min-aspect-ratio: 16/9)")]
        [InlineData("only screen, not print and (color)", "only screen, not print and (color)")]
        [InlineData("screen and (nonsense: 1)", "not all")]
        public void Serialize_WritesTheMediaList(string media, string expected)
        {
            MediaRule rule = (MediaRule)Assert.Single(Parse("@media " + media + " { p { color: red } }").Rules);
            var writer = new StringWriter();

            // The media list comes out on one line, so no newline replacement is needed.
            rule.Media.Serialize(new SerializationContext(writer));

            Assert.Equal(expected, writer.ToString());
        }

        [Theory]
        [InlineData("wide", "wide")]
        [InlineData(":first", ":first")]
        [InlineData("wide:left:blank", "wide:left:blank")]
        public void ToString_WritesThePageSelector(string selector, string expected)
        {
            // Pseudo-classes after a page name are kept in their written order.
            PageRule rule = (PageRule)Assert.Single(Parse("@page " + selector + " { margin: 1in }").Rules);

            Assert.Equal(expected, Assert.Single(rule.PageSelectors).ToString());
        }
    }
}
