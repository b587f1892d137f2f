/*
 * Parses CSS selectors from small style sheets and checks them against elements of a loaded HTML
 * page with Selector.DoesApplyTo. Each test turns the selector into a one-rule sheet, wraps the
 * target node (and an optional pseudo-element) in a SelectorQueryInfo, and compares the match
 * result and the reported specificity. The cases cover simple, attribute and combinator selectors,
 * pseudo-classes and pseudo-elements, element states set on nodes or the document, and @namespace
 * resolution. Nodes are located by id in the shared Page markup.
 */
using System.Linq;
using Infragistics.Documents.Core.CSS;
using Infragistics.Documents.Core.CSS.Parsing;
using Infragistics.Documents.Core.CSS.Rules;
using Infragistics.Documents.Core.CSS.Selectors;
using Infragistics.Documents.Core.Html;
using Xunit;
using static Documents.Core.Tests.HtmlPages;

namespace Documents.Core.Tests
{
    public class SelectorMatchingTests
    {
        /// <summary>
        /// Inside the div the element children are, in order, p1, p2, span s, input i and em e; p2
        /// holds text and then the link a, and hp is a prefixed h:p outside the div.
        /// </summary>
        private const string Page =
            "<html><body><div id='d' class='a b' lang='en-US'>" +
            "<p id='p1' title='hello world' data-x='foo-bar'>x</p>" +
            "<p id='p2'>y<a id='a' href='#top'>l</a></p>" +
            "<span id='s'></span><input id='i' type='checkbox' checked disabled><em id='e'></em>" +
            "</div><h:p id='hp'>z</h:p></body></html>";

        // Parses "SELECTOR { color: red }" (with any @namespace rules before it) and returns the sheet and its style rule.
        private static StyleRule ParseRule(string selectorText, out CSSStyleSheet sheet)
        {
            sheet = StyleSheetParser.ParseCSSStyleSheet(new ParseContext(), selectorText + " { color: red }");
            // OfType skips @namespace rules, so Single still succeeds for the namespace cases but
            // throws if the text yields no style rule or more than one.
            return sheet.Rules.OfType<StyleRule>().Single();
        }

        private static bool Matches(string selectorText, HtmlNode node, out SelectorSpecificity specificity, PseudoElementType? pseudoElement = null)
        {
            CSSStyleSheet sheet;
            StyleRule rule = ParseRule(selectorText, out sheet);
            // The parsed sheet goes into the query so that its @namespace declarations are in
            // scope for prefixed and default-namespace matching.
            return rule.Selector.DoesApplyTo(new SelectorQueryInfo(sheet, node, pseudoElement), out specificity);
        }

        [Fact]
        public void DoesApplyTo_MatchesALoadedElementAndGivesTheSpecificity()
        {
            HtmlDocument document = Load(Page);
            CSSStyleSheet sheet;
            StyleRule rule = ParseRule("div.a#d > p:first-child", out sheet);

            SelectorSpecificity specificity;
            Assert.True(rule.Selector.DoesApplyTo(new SelectorQueryInfo(sheet, Find(document, "p1")), out specificity));
            // Worked count: #d gives one id; .a and :first-child give two class-level parts; div
            // and p give two types, hence (1, 2, 2).
            Assert.Equal(new SelectorSpecificity(1, 2, 2), specificity);

            // p2 is the second child of the div, so :first-child fails even though the rest of the
            // chain holds.
            Assert.False(rule.Selector.DoesApplyTo(new SelectorQueryInfo(sheet, Find(document, "p2")), out specificity));
        }

        [Theory]
        // type, universal, id, class
        [InlineData("p", "p1", true, 0, 0, 1)]
        [InlineData("P", "p1", true, 0, 0, 1)]
        [InlineData("*", "p1", true, 0, 0, 0)]
        [InlineData("#p1", "p1", true, 1, 0, 0)]
        [InlineData(".a", "d", true, 0, 1, 0)]
        [InlineData(".a.b", "d", true, 0, 2, 0)]
        // attributes
        [InlineData("[title]", "p1", true, 0, 1, 0)]
        [InlineData("[title]", "p2", false, 0, 0, 0)]
        [InlineData("[title=\"hello world\"]", "p1", true, 0, 1, 0)]
        [InlineData("[title~=world]", "p1", true, 0, 1, 0)]
        [InlineData("[data-x|=foo]", "p1", true, 0, 1, 0)]
        [InlineData("[title^=hel]", "p1", true, 0, 1, 0)]
        [InlineData("[title$=rld]", "p1", true, 0, 1, 0)]
        [InlineData("[title*=\"o w\"]", "p1", true, 0, 1, 0)]
        // combinators
        [InlineData("div p", "p1", true, 0, 0, 2)]
        [InlineData("div > p", "p1", true, 0, 0, 2)]
        [InlineData("p + p", "p2", true, 0, 0, 2)]
        [InlineData("p + p", "p1", false, 0, 0, 0)]
        [InlineData("p ~ em", "e", true, 0, 0, 2)]
        [InlineData("p, #s", "s", true, 1, 0, 0)]
        // dynamic, structural, negation, UI state, language pseudo-classes
        [InlineData(":link", "a", true, 0, 1, 0)]
        [InlineData(":link", "p1", false, 0, 0, 0)]
        [InlineData(":root", "html", true, 0, 1, 0)]
        [InlineData("p:first-child", "p1", true, 0, 1, 1)]
        [InlineData("p:last-of-type", "p2", true, 0, 1, 1)]
        [InlineData("p:nth-child(2)", "p2", true, 0, 1, 1)]
        [InlineData(":nth-child(odd)", "p2", false, 0, 0, 0)]
        [InlineData(":nth-child(-n+1)", "p1", true, 0, 1, 0)]
        [InlineData(":nth-last-child(1)", "e", true, 0, 1, 0)]
        [InlineData("p:nth-of-type(2n)", "p2", true, 0, 1, 1)]
        [InlineData(":only-child", "a", true, 0, 1, 0)]
        [InlineData(":empty", "s", true, 0, 1, 0)]
        [InlineData(":empty", "p1", false, 0, 0, 0)]
        [InlineData(":not(p)", "s", true, 0, 1, 0)]
        [InlineData(":checked", "i", true, 0, 1, 0)]
        [InlineData(":disabled", "i", true, 0, 1, 0)]
        [InlineData(":enabled", "i", false, 0, 0, 0)]
        [InlineData(":checked", "p1", false, 0, 0, 0)]
        [InlineData(":lang(en)", "p1", true, 0, 1, 0)]
        public void DoesApplyTo_EachSelectorKind(string selector, string element, bool expected, int ids, int classes, int types)
        {
            SelectorSpecificity specificity;
            Assert.Equal(expected, Matches(selector, Find(Load(Page), element), out specificity));
            Assert.Equal(new SelectorSpecificity(ids, classes, types), specificity);
        }

        [Theory]
        [InlineData("p::before", "Before", true)]
        [InlineData("p::before", "After", false)]
        [InlineData("*::after", "After", true)]
        // A selector without a pseudo-element never matches a pseudo-element query.
        [InlineData("p", "Before", false)]
        [InlineData("*", "Before", false)]
        [InlineData("#p1", "Before", false)]
        [InlineData("[title]", "Before", false)]
        [InlineData(":not(span)", "Before", false)]
        [InlineData(":first-child", "Before", false)]
        [InlineData(":lang(en)", "After", false)]
        public void DoesApplyTo_PseudoElementQueries(string selector, string pseudoElement, bool expected)
        {
            SelectorSpecificity specificity;
            // The pseudo-element is passed by name and parsed into PseudoElementType, so each row
            // must use an exact enum member name.
            Assert.Equal(expected, Matches(selector, Find(Load(Page), "p1"), out specificity, (PseudoElementType)System.Enum.Parse(typeof(PseudoElementType), pseudoElement)));
        }

        [Fact]
        public void DoesApplyTo_PseudoElementCountsAsAType()
        {
            SelectorSpecificity specificity;
            Assert.True(Matches("p:first-child::first-line", Find(Load(Page), "p1"), out specificity, PseudoElementType.FirstLine));
            // :first-child counts at class level, while both p and ::first-line count as types,
            // giving (0, 1, 2).
            Assert.Equal(new SelectorSpecificity(0, 1, 2), specificity);
        }

        [Fact]
        public void DoesApplyTo_ElementStatesSetByTheHost()
        {
            HtmlDocument document = Load(Page);
            HtmlNode link = Find(document, "a");
            link.IsVisited = true;
            link.IsHovered = true;
            link.IsFocused = true;

            SelectorSpecificity specificity;
            // Once a link is marked visited it no longer matches :link, while :active stays false
            // because that state was never set.
            Assert.False(Matches(":link", link, out specificity));
            Assert.True(Matches("a:visited", link, out specificity));
            Assert.True(Matches("a:hover", link, out specificity));
            Assert.True(Matches(":focus", link, out specificity));
            Assert.False(Matches(":active", link, out specificity));
        }

        [Fact]
        public void DoesApplyTo_TargetAndDefaultLanguageComeFromTheDocument()
        {
            HtmlDocument document = Load("<html><body><p id='x'>x</p><p id='y'>y</p></body></html>");
            document.TargetId = "y";
            document.DefaultLang = "de";

            SelectorSpecificity specificity;
            // TargetId chooses which element matches :target, and DefaultLang applies to elements
            // that have no lang attribute of their own, so x matches :lang(de).
            Assert.True(Matches(":target", Find(document, "y"), out specificity));
            Assert.False(Matches(":target", Find(document, "x"), out specificity));
            Assert.True(Matches(":lang(de)", Find(document, "x"), out specificity));
        }

        [Theory]
        // A default namespace makes unprefixed selectors match unprefixed elements only.
        [InlineData("@namespace url(http://www.w3.org/1999/xhtml); p", "p1", true)]
        [InlineData("@namespace url(http://www.w3.org/1999/xhtml); p", "hp", false)]
        [InlineData("@namespace url(http://www.w3.org/1999/xhtml); *", "p1", true)]
        [InlineData("@namespace url(http://www.w3.org/1999/xhtml); *", "hp", false)]
        // A declared prefix matches elements written with it; an undeclared prefix matches nothing.
        [InlineData("@namespace h url(urn:h); h|p", "hp", true)]
        [InlineData("q|p", "p1", false)]
        [InlineData("*|p", "hp", true)]
        // With no default namespace an unprefixed selector matches in any namespace.
        [InlineData("p", "hp", true)]
        public void DoesApplyTo_Namespaces(string sheetText, string element, bool expected)
        {
            SelectorSpecificity specificity;
            Assert.Equal(expected, Matches(sheetText, Find(Load(Page), element), out specificity));
        }
    }
}
