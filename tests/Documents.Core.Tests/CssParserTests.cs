using System.IO;
using System.Linq;
using System.Text;
using Infragistics.Documents.Core.CSS;
using Infragistics.Documents.Core.CSS.Parsing;
using Infragistics.Documents.Core.CSS.Rules;
using Xunit;

namespace Documents.Core.Tests
{
    public class CssParserTests
    {
        [Fact]
        public void ParseCSSStyleSheet_FromAStreamDecodesTheCharsetOfItsCharsetRule()
        {
            // "é" is the single byte 0xE9 in windows-1252, which needs the registered code page provider.
            byte[] bytes = Encoding.ASCII.GetBytes("@charset \"windows-1252\";\np::before { content: \"caf\u0001\" }")
                .Select(b => b == 1 ? (byte)0xE9 : b).ToArray();

            CSSStyleSheet sheet = StyleSheetParser.ParseCSSStyleSheet(new ParseContext(), new MemoryStream(bytes));

            StyleRule rule = sheet.Rules.OfType<StyleRule>().Single();
            Assert.Contains("café", rule.ToString());
        }

        [Theory]
        [InlineData("li:nth-child(2n+1) { color: red }", "li:nth-child(2n+1)")]
        [InlineData("li:nth-last-of-type(-n+3) { color: red }", "li:nth-last-of-type(-n+3)")]
        [InlineData("li:nth-child(5) { color: red }", "li:nth-child(5)")]
        public void Serialize_WritesAnPlusBAsCss(string css, string expectedSelector)
        {
            CSSStyleSheet sheet = StyleSheetParser.ParseCSSStyleSheet(new ParseContext(), css);

            Assert.Equal(expectedSelector, ((StyleRule)sheet.Rules.Single()).Selector.ToString());
        }

        [Fact]
        public void StyleDeclarationBlock_ToStringIsTheInlineFormThatParsesBack()
        {
            StyleDeclarationBlock block = StyleSheetParser.ParseCSSAttribute("color: red; margin-left: 2px");

            string text = block.ToString();

            Assert.DoesNotContain("{", text);
            Assert.True(block.IsEquivalentTo(StyleSheetParser.ParseCSSAttribute(text)));
        }
    }
}
