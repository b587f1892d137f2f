/*
 * Exercises CSSCascader on HTML built from strings or from temporary files. Most tests load a
 * page, run the cascade or one of its per-node steps, read a computed value back as CSS text, and
 * compare it with the expected text. The helpers turn a computed value into text by writing it
 * into an empty declaration block through the property table, so expected strings take that
 * block's form, such as points for font sizes and names for colours. Load, Find and Descendants
 * come from HtmlPages through the static using. Later groups cover one node's cascaded values,
 * finalizing a computed style by hand, and writing a style attribute that keeps only what differs
 * from the computed style.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Infragistics.Documents.Core.CSS;
using Infragistics.Documents.Core.CSS.Cascading;
using Infragistics.Documents.Core.CSS.Parsing;
using Infragistics.Documents.Core.CSS.Properties;
using Infragistics.Documents.Core.CSS.Selectors;
using Infragistics.Documents.Core.CSS.Values;
using Infragistics.Documents.Core.Html;
using Xunit;
using static Documents.Core.Tests.HtmlPages;

namespace Documents.Core.Tests
{
    public class CascadeTests
    {
        #region Helpers

        /// <summary>
        /// Loads the markup and cascades it in place. A null context falls back to the default
        /// screen context, which the media test relies on for its screen case.
        /// </summary>
        private static HtmlDocument Cascade(string html, CSSCascadeContext context = null)
        {
            HtmlDocument document = Load(html);
            new CSSCascader(document, context ?? CSSCascadeContext.DefaultScreen).Cascade();
            return document;
        }

        // The computed value of a property, written as CSS text.
        private static string Computed(CSSComputedStyleBase style, string property)
        {
            StyleDeclarationBlock block = new StyleDeclarationBlock();
            // The property writes its own declaration or declarations for the computed value into
            // the fresh block, and block[0] is the first one written. The result is therefore CSS
            // text such as "24pt" rather than the internal value object.
            CSSPropertyTable.Instance.GetProperty(property).AddDeclaredValuesOnStyle(block, style.GetValue(property));
            return block[0].Value.ToString();
        }

        private static string Computed(HtmlDocument document, string idOrName, string property)
        {
            // Find is given either an id or an element name: callers pass "x" as well as "body" or
            // "td".
            return Computed(Find(document, idOrName).ComputedStyle, property);
        }

        // The text that computed 'content' generates.
        private static string ContentText(CSSComputedStyleBase style)
        {
            CSSContent content = CSSPropertyTable.Content.GetValue(style);
            // Cast throws InvalidCastException if any component is not a plain string component.
            // The counter and attr() tests expect those to be resolved into text by the cascade.
            return string.Concat(content.Components.Cast<CSSContentStringComponent>().Select(c => c.Text));
        }

        #endregion // Helpers

        #region Cascade

        [Fact]
        public void Cascade_ComputesEachElementsStyleFromAllItsSources()
        {
            // A unique temporary folder lets the linked site.css resolve relative to page.html.
            // The finally block deletes it even when an assertion fails.
            string folder = Path.Combine(Path.GetTempPath(), "cascade-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                File.WriteAllText(Path.Combine(folder, "site.css"), "body { color: navy } .note { font-size: 1.5em }");
                // The page draws on every source at once: a linked sheet, a link to a file that
                // does not exist and is expected to be skipped without error, a style block, a
                // style attribute, presentational attributes and the user agent sheet.
                File.WriteAllText(Path.Combine(folder, "page.html"),
                    "<html><head><link rel='stylesheet' href='site.css'><link rel='stylesheet' href='missing.css'>" +
                    "<style>p { color: red; margin-left: 2em } #lead { color: green }</style></head>" +
                    "<body><h1>Title</h1><p id='lead' class='note'>a <b>b</b></p><p style='color: teal'>c</p>" +
                    "<font color='purple' size='5'>f</font><table bgcolor='yellow' border='1'><tr><td>x</td></tr></table></body></html>");

                HtmlDocument document = new HtmlDocument();
                document.Load(Path.Combine(folder, "page.html"));
                // The page is loaded by path instead of through Load, so that relative stylesheet
                // links have a base.
                new CSSCascader(document, CSSCascadeContext.DefaultScreen).Cascade();

                // Two p elements exist, so they are told apart by document order rather than
                // through Find.
                HtmlNode[] paragraphs = Descendants(document.DocumentNode).Where(n => n.Name == "p").ToArray();
                Assert.Equal("navy", Computed(document, "body", "color"));
                Assert.Equal("block", Computed(document, "h1", "display"));
                Assert.Equal("24pt", Computed(document, "h1", "font-size"));
                Assert.Equal("700", Computed(document, "h1", "font-weight"));
                // #lead beats the sheet's p rule by specificity, giving green over red, and b
                // inherits that green at 195.
                Assert.Equal("green", Computed(paragraphs[0].ComputedStyle, "color"));
                // Worked number: .note is 1.5em of the 12pt base, which gives 18pt. The p's 2em
                // margin is then measured against its own 18pt, so 2 × 18 = 36pt at 193.
                Assert.Equal("18pt", Computed(paragraphs[0].ComputedStyle, "font-size"));
                Assert.Equal("36pt", Computed(paragraphs[0].ComputedStyle, "margin-left"));
                Assert.Equal("700", Computed(document, "b", "font-weight"));
                Assert.Equal("green", Computed(document, "b", "color"));
                Assert.Equal("teal", Computed(paragraphs[1].ComputedStyle, "color"));
                Assert.Equal("purple", Computed(document, "font", "color"));
                Assert.Equal("18pt", Computed(document, "font", "font-size"));
                Assert.Equal("yellow", Computed(document, "table", "background-color"));
                // The table's border='1' reaches its cells as a 1px border.
                Assert.Equal("1px", Computed(document, "td", "border-left-width"));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Default user agent values. The h2 margin is 0.83 × its 18pt font size, which gives
        /// 14.94pt.
        /// </summary>
        [Theory]
        [InlineData("head", "display", "none")]
        [InlineData("span", "display", "inline")]
        [InlineData("body", "margin-top", "8px")]
        [InlineData("h2", "font-size", "18pt")]
        [InlineData("h2", "margin-top", "14.94pt")]
        [InlineData("strong", "font-weight", "700")]
        [InlineData("sup", "font-size", "10pt")]
        [InlineData("td", "vertical-align", "middle")]
        [InlineData("a", "color", "blue")]
        public void Cascade_UserAgentStyles(string element, string property, string expected)
        {
            HtmlDocument document = Cascade(
                "<html><head><title>t</title></head><body><div><span>s</span><h2>h</h2><strong>s</strong><sup>p</sup>" +
                "<table><tr><td>d</td></tr></table><a href='x'>l</a></div></body></html>");

            Assert.Equal(expected, Computed(document, element, property));
        }

        [Fact]
        public void Cascade_QuotesOfQElementsNest()
        {
            // Nested q elements take their quote marks by depth: double quotes for the outer pair
            // and single quotes for the inner.
            HtmlDocument document = Cascade("<p><q id='outer'>a <q id='inner'>b</q></q></p>");

            Assert.Equal("\"", ContentText(Find(document, "outer").ComputedStyleForPseudoElementBefore));
            Assert.Equal("'", ContentText(Find(document, "inner").ComputedStyleForPseudoElementBefore));
            Assert.Equal("'", ContentText(Find(document, "inner").ComputedStyleForPseudoElementAfter));
            Assert.Equal("\"", ContentText(Find(document, "outer").ComputedStyleForPseudoElementAfter));
        }

        [Theory]
        // source order between equal specificities, then specificity
        [InlineData("p { color: red } p { color: blue }", "", "x", "blue")]
        [InlineData("#x { color: red } p.c { color: blue }", "", "x", "red")]
        // a group counts the most specific of its selectors that match
        [InlineData("p, #x { color: red } p.c { color: blue }", "", "x", "red")]
        // the style attribute beats the sheets, an !important declaration beats it, and an !important attribute beats all
        [InlineData("#x { color: red }", "color: blue", "x", "blue")]
        [InlineData("p { color: red !important }", "color: blue", "x", "red")]
        [InlineData("#x { color: red !important }", "color: blue !important", "x", "blue")]
        // an author declaration beats the user agent's and a presentational attribute
        [InlineData("a { color: green }", "", "a", "green")]
        [InlineData("font { color: green }", "", "f", "green")]
        public void Cascade_OriginImportanceSpecificityAndOrder(string sheet, string styleAttribute, string element, string expected)
        {
            // The style attribute is spliced in as given; an empty attribute declares nothing. The
            // element argument picks the p (x), the link (a) or the font (f).
            HtmlDocument document = Cascade(
                "<html><head><style>" + sheet + "</style></head><body>" +
                "<p id='x' class='c' style='" + styleAttribute + "'><a id='a' href='y'>l</a><font id='f' color='red'>f</font></p></body></html>");

            Assert.Equal(expected, Computed(document, element, "color"));
        }

        /// <summary>
        /// Worked numbers for em: 150% of div's 20px is 30px. line-height 2em then uses em's own
        /// 30px, giving 60px. text-indent keeps div's already computed 0.5 × 20 = 10px instead of
        /// becoming 15px.
        /// </summary>
        [Theory]
        [InlineData("span", "color", "red")]          // inherited
        [InlineData("span", "background-color", "transparent")] // not inherited
        [InlineData("span", "max-height", "none")]        // initial value
        [InlineData("span", "border-top-color", "red")]   // initial value from 'color'
        [InlineData("em", "font-size", "30px")]            // % of the parent's font size
        [InlineData("em", "line-height", "60px")]          // em of the element's own font size
        [InlineData("em", "text-indent", "10px")]          // inherited computed length, not re-resolved
        [InlineData("i", "margin-left", "10px")]           // ex: half the font size
        [InlineData("i", "width", "50%")]                  // a percentage of a length stays a percentage
        [InlineData("s", "background-color", "yellow")]   // 'inherit' of a non-inherited property
        public void Cascade_InheritanceAndRelativeUnits(string element, string property, string expected)
        {
            HtmlDocument document = Cascade(
                "<html><head><style>div { color: red; background-color: yellow; font-size: 20px; text-indent: 0.5em }" +
                " em { font-size: 150%; line-height: 2em } i { margin-left: 1ex; width: 50% } s { background-color: inherit }</style></head>" +
                "<body><div><span>s</span><em>e</em><i>i</i><s>s</s></div></body></html>");

            Assert.Equal(expected, Computed(document, element, property));
        }

        /// <summary>
        /// Each row maps one legacy HTML attribute to the property it sets. Font size 7 gives 36pt,
        /// while size '+2' is relative to the base and gives 18pt. Table borders are outset on the
        /// table but solid on cells, and cells of a table without a border get none.
        /// </summary>
        [Theory]
        [InlineData("<body bgcolor='silver' text='maroon'><p id='x'>x</p></body>", "x", "color", "maroon")]
        [InlineData("<body bgcolor='silver' id='x'></body>", "x", "background-color", "silver")]
        [InlineData("<body link='green'><a id='x' href='y'>l</a></body>", "x", "color", "green")]
        [InlineData("<p id='x' align='center'>x</p>", "x", "text-align", "center")]
        [InlineData("<div id='x' align='right'>x</div>", "x", "text-align", "right")]
        [InlineData("<font id='x' size='7'>f</font>", "x", "font-size", "36pt")]
        [InlineData("<font id='x' size='+2'>f</font>", "x", "font-size", "18pt")]
        [InlineData("<font id='x' face='Arial'>f</font>", "x", "font-family", "'Arial'")]
        [InlineData("<table id='x' border='2'><tr><td>d</td></tr></table>", "x", "border-top-style", "outset")]
        [InlineData("<table border='2'><tr><td id='x'>d</td></tr></table>", "x", "border-top-style", "solid")]
        [InlineData("<table><tr><td id='x'>d</td></tr></table>", "x", "border-top-style", "none")]
        [InlineData("<table><tr id='x' bgcolor='#ff0000'><td>d</td></tr></table>", "x", "background-color", "red")]
        [InlineData("<table><tr valign='top'><td id='x'>d</td></tr></table>", "x", "vertical-align", "top")]
        [InlineData("<table><tr><td id='x' width='100'>d</td></tr></table>", "x", "width", "100px")]
        [InlineData("<table><tr><td id='x' height='50%'>d</td></tr></table>", "x", "height", "50%")]
        [InlineData("<table><tr><td id='x' nowrap>d</td></tr></table>", "x", "white-space", "nowrap")]
        [InlineData("<img id='x' border='3'>", "x", "border-left-width", "3px")]
        [InlineData("<img id='x' align='left'>", "x", "float", "left")]
        [InlineData("<img id='x' hspace='5' vspace='2'>", "x", "margin-left", "5px")]
        [InlineData("<hr id='x' noshade size='4'>", "x", "height", "4px")]
        [InlineData("<hr id='x' width='50%'>", "x", "width", "50%")]
        [InlineData("<ol id='x' type='A'><li>a</li></ol>", "x", "list-style-type", "upper-alpha")]
        [InlineData("<ul><li id='x' type='square'>a</li></ul>", "x", "list-style-type", "square")]
        [InlineData("<caption id='x' align='bottom'>c</caption>", "x", "caption-side", "bottom")]
        [InlineData("<bdo id='x' dir='rtl'>c</bdo>", "x", "direction", "rtl")]
        public void Cascade_PresentationalAttributes(string body, string element, string property, string expected)
        {
            // The rows carry their own body and element markup, so only the html wrapper is added
            // here.
            HtmlDocument document = Cascade("<html>" + body + "</html>");

            Assert.Equal(expected, Computed(document, element, property));
        }

        [Fact]
        public void Cascade_GeneratesContentWithCountersAndAttributes()
        {
            // ol resets item and each li increments it. Nested items use counters(), which joins
            // every open item counter with "."; that is why c, the first item inside b, gives "2.1
            // ".
            HtmlDocument document = Cascade(
                "<html><head><style>ol { counter-reset: item } li { counter-increment: item } li::before { content: counter(item) \". \" }" +
                " ol ol li::before { content: counters(item, \".\") \" \" } .n::after { content: \" (\" attr(id) \")\" }</style></head>" +
                "<body><ol><li id='a'>a</li><li id='b' class='n'>b<ol><li id='c'>c</li></ol></li></ol><p id='p'>p</p></body></html>");

            Assert.Equal("1. ", ContentText(Find(document, "a").ComputedStyleForPseudoElementBefore));
            Assert.Equal("2. ", ContentText(Find(document, "b").ComputedStyleForPseudoElementBefore));
            Assert.Equal("2.1 ", ContentText(Find(document, "c").ComputedStyleForPseudoElementBefore));
            Assert.Equal(" (b)", ContentText(Find(document, "b").ComputedStyleForPseudoElementAfter));
            // Without a matching ::before or ::after rule, the pseudo-element's computed style is
            // expected to be null rather than an empty style.
            Assert.Null(Find(document, "a").ComputedStyleForPseudoElementAfter);
            Assert.Null(Find(document, "p").ComputedStyleForPseudoElementBefore);
        }

        [Fact]
        public void Cascade_PseudoElementStylesInheritFromTheirElement()
        {
            // The pseudo-element styles take p as their parent.
            HtmlDocument document = Cascade(
                "<html><head><style>p { color: red; font-size: 20px } p::first-line { font-weight: bold } p::before { content: \"*\"; font-size: 50% }</style></head>" +
                "<body><p id='p'>x</p></body></html>");
            HtmlNode p = Find(document, "p");

            // first-line adds bold while inheriting p's red. ::before's 50% is taken of p's 20px,
            // which gives 10px, and its display defaults to inline.
            Assert.Equal("700", Computed(p.ComputedStyleForPseudoElementFirstLine, "font-weight"));
            Assert.Equal("red", Computed(p.ComputedStyleForPseudoElementFirstLine, "color"));
            Assert.Equal("10px", Computed(p.ComputedStyleForPseudoElementBefore, "font-size"));
            Assert.Equal("inline", Computed(p.ComputedStyleForPseudoElementBefore, "display"));
        }

        [Fact]
        public void Cascade_AppliesMediaRulesOfTheContextsMedium()
        {
            const string Html =
                "<html><head><style>@media screen and (min-width: 600px) { p { color: green } } @media print { p { color: gray } }</style></head>" +
                "<body><h1>t</h1><p>p</p></body></html>";

            HtmlDocument screen = Cascade(Html);
            // A print context is built explicitly. The default screen context is expected to
            // satisfy min-width: 600px, since the screen case expects green.
            HtmlDocument print = Cascade(Html, new CSSCascadeContext(new MediaContext(MediaType.Print), new CSSComputedStyleFactory()));

            Assert.Equal("green", Computed(screen, "p", "color"));
            Assert.Equal("auto", Computed(screen, "h1", "page-break-before"));
            Assert.Equal("gray", Computed(print, "p", "color"));
            // Only in print does the user agent sheet make h1 start a new page.
            Assert.Equal("always", Computed(print, "h1", "page-break-before"));
        }

        [Fact]
        public void Cascade_ScopedStyleSheetStaysInItsScopeAndWinsThere()
        {
            // The scoped sheet is declared later and inside the div. It applies only to
            // descendants of the div, where it overrides the head's rule.
            HtmlDocument document = Cascade(
                "<html><head><style>p { color: red }</style></head><body>" +
                "<div><style scoped>p { color: purple }</style><p id='in'>x</p></div><p id='out'>y</p></body></html>");

            Assert.Equal("purple", Computed(document, "in", "color"));
            Assert.Equal("red", Computed(document, "out", "color"));
        }

        [Fact]
        public void Cascade_AnExtraPropertyTableTakesPart()
        {
            HtmlDocument document = Load("<html><head><style>h3 { mso-style-name: \"Heading 3\"; color: red }</style></head><body><h3>h</h3></body></html>");
            // Passing MSOPropertyTable as an extra table makes mso- declarations known to the
            // cascade. Its values are then read from the node through the table's own property,
            // and standard properties still compute at 381.
            CSSCascadeContext context = new CSSCascadeContext(MediaContext.Screen, new CSSComputedStyleFactory(), MSOPropertyTable.Instance);

            new CSSCascader(document, context).Cascade();

            HtmlNode h3 = Find(document, "h3");
            Assert.Equal("Heading 3", MSOPropertyTable.StyleName.GetValue(h3));
            Assert.Equal("red", Computed(h3.ComputedStyle, "color"));
        }

        [Fact]
        public void Cascade_WithoutTheExtraTableItsPropertiesAreUnknown()
        {
            HtmlDocument document = Cascade("<html><head><style>h3 { mso-style-name: \"Heading 3\" }</style></head><body><h3>h</h3></body></html>");

            // Without the extra table the mso- declaration is not kept, so the computed style has
            // no value under that name.
            Assert.Null(Find(document, "h3").ComputedStyle.GetValue(MSOPropertyTable.StyleName.Name));
        }

        #endregion // Cascade

        #region One node at a time

        [Fact]
        public void GetCascadedValues_GivesTheWinningDeclaredValuesOfOneNode()
        {
            HtmlDocument document = Load(
                "<html><head><style>p { color: red; font-size: 2em } .x { color: blue !important }</style></head>" +
                "<body><p id='p' class='x' style='color: green; margin-left: 1em'>x</p></body></html>");
            // Cascade is never called here. GetCascadedValues works on one node of a freshly
            // loaded document.
            CSSCascader cascader = new CSSCascader(document, CSSCascadeContext.DefaultScreen);

            // Cascaded values are the winning declared values before computation. color is blue
            // because .x's !important beats the attribute's green; lengths stay in em, as 408 and
            // 409 check.
            Dictionary<string, object> values = cascader.GetCascadedValues(Find(document, "p"));

            Assert.Equal("blue", CSSUtilities.ColorToCSSValue(Assert.IsType<System.Windows.Media.Color>(values["color"])));
            // display: block comes from the user agent sheet, so those rules are part of the
            // cascaded values too.
            Assert.Equal("block", values["display"].ToString().ToLowerInvariant());
            Assert.Equal(new DimensionValue(1, "em"), ((CSSAbsoluteOrRelativeLength)values["margin-left"]).ToCSSValue());
            Assert.Equal(new DimensionValue(2, "em"), ((CSSFontSize)values["font-size"]).ToCSSValue());
            // A pseudo-element with no rule, and a text child, both give null instead of an empty
            // dictionary.
            Assert.Null(cascader.GetCascadedValues(Find(document, "p"), PseudoElementType.Before));
            Assert.Null(cascader.GetCascadedValues(Find(document, "p").ChildNodes.First()));
        }

        [Fact]
        public void GetCascadedValues_OfABorderedTableOutsideCascade()
        {
            HtmlDocument document = Load("<table id='t' border='1'><tr><td>d</td></tr></table>");
            CSSCascader cascader = new CSSCascader(document, CSSCascadeContext.DefaultScreen);

            Dictionary<string, object> values = cascader.GetCascadedValues(Find(document, "t"));

            // The table's border='1' is expected to give a solid border-top-style among the
            // cascaded values.
            Assert.Equal(CSSBorderStyle.Solid, values["border-top-style"]);
        }

        [Fact]
        public void FinalizeComputedStyleAndComputeProperty_OutsideCascade()
        {
            HtmlDocument document = Load("<html><body><div id='d' style='font-size: 10px'><p id='p' style='font-size: 2em; margin-left: 1em'>x</p></div></body></html>");
            CSSCascadeContext context = CSSCascadeContext.DefaultScreen;
            CSSCascader cascader = new CSSCascader(document, context);
            HtmlNode div = Find(document, "d");
            HtmlNode p = Find(document, "p");

            // Ancestors must come first. Finalizing p resolves its em against div's already
            // computed style, so reversing the order would leave p's font size without a parent
            // value.
            foreach (HtmlNode node in new[] { div, p })
            {
                // This is the manual form of one cascade step: build a computed style from the
                // cascaded values, attach it to the node, then finalize it.
                node.ComputedStyle = context.ComputedStyleFactory.CreateComputedStyle(context, cascader.GetCascadedValues(node));
                cascader.FinalizeComputedStyle(node);
            }

            // Worked numbers: 2em of div's 10px gives 20px, and margin-left's 1em uses p's own
            // 20px, giving 20px.
            Assert.Equal("20px", Computed(p.ComputedStyle, "font-size"));
            Assert.Equal("20px", Computed(p.ComputedStyle, "margin-left"));
            // ComputeProperty resolves a value against the given style without storing it. 3em ×
            // 20px gives 60px. For font-size, 50% is taken of the parent's 10px, giving 5px.
            object margin = cascader.ComputeProperty(p, p.ComputedStyle, CSSPropertyTable.MarginLeft, new DimensionValue(3, "em"));
            Assert.Equal("60px", ((CSSAbsoluteOrRelativeLength)margin).ToCSSValue().ToString());
            Assert.Equal("5px", ((CSSFontSize)cascader.ComputeProperty(p, p.ComputedStyle, CSSPropertyTable.FontSize, new PercentValue(50))).ToCSSValue().ToString());
            // A length is not a valid colour, so the result is expected to be null.
            Assert.Null(cascader.ComputeProperty(p, p.ComputedStyle, CSSPropertyTable.Color, new DimensionValue(3, "em")));
        }

        [Fact]
        public void FinalizeComputedStyle_DoesNothingWithoutAComputedStyle()
        {
            HtmlDocument document = Load("<p id='p'>x</p>");

            // The node never got a computed style. The call is expected to leave it null rather
            // than create one.
            new CSSCascader(document, CSSCascadeContext.DefaultScreen).FinalizeComputedStyle(Find(document, "p"));

            Assert.Null(Find(document, "p").ComputedStyle);
        }

        #endregion // One node at a time

        #region Minimal inline style

        private static HtmlNode ApplyStyle(string declarations, HashSet<string> force, out bool applied)
        {
            // p's own attribute already says color: blue, and its parent is red.
            HtmlDocument document = Load("<html><body><div style='color: red'><p id='p' style='color: blue'>x</p></div></body></html>");
            CSSCascader cascader = new CSSCascader(document, CSSCascadeContext.DefaultScreen);
            cascader.Cascade();

            HtmlNode p = Find(document, "p");
            // The declarations are compared with p's computed style after the cascade. force names
            // properties to write even when they match, and the result tells whether anything was
            // written.
            applied = cascader.ApplyStyleAttributeDeclarationBlock(p, p.ComputedStyle, StyleSheetParser.ParseCSSAttribute(declarations), force);
            return p;
        }

        [Fact]
        public void ApplyStyleAttributeDeclarationBlock_WritesOnlyWhatDiffers()
        {
            bool applied;
            // color: blue matches p's computed colour and is dropped. Margins 1 2 1 2 merge into
            // the shorthand "1px 2px" because top equals bottom and right equals left.
            HtmlNode p = ApplyStyle("color: blue; font-weight: bold; margin-top: 1px; margin-right: 2px; margin-bottom: 1px; margin-left: 2px", null, out applied);

            Assert.True(applied);
            StyleDeclarationBlock written = StyleSheetParser.ParseCSSAttribute(p.GetAttributeValue("style"));
            Assert.Equal(new[] { "font-weight", "margin" }, written.Select(d => d.Name).OrderBy(n => n));
            Assert.Equal("1px 2px", string.Join(" ", (object[])written["margin"].Value));
            // The attribute is replaced, not added to, so p still has exactly one style attribute.
            Assert.Single(p.Attributes, a => a.Name == "style");
        }

        /// <summary>
        /// Rows cover these cases: all-equal input writes nothing and keeps the old attribute; a
        /// forced equal property is still written; initial is written as given; four equal
        /// longhands merge into one shorthand; and one !important side keeps the longhands apart.
        /// </summary>
        [Theory]
        [InlineData("color: blue", null, false, "color: blue")]
        [InlineData("color: blue; font-weight: normal", "color", true, "color: blue")]
        [InlineData("color: initial", null, true, "color: initial")]
        [InlineData("margin: 3px", null, false, "color: blue")]
        [InlineData("border-top-width: 1px; border-top-style: solid; border-top-color: red; border-right-width: 1px; border-right-style: solid; border-right-color: red;" +
            " border-bottom-width: 1px; border-bottom-style: solid; border-bottom-color: red; border-left-width: 1px; border-left-style: solid; border-left-color: red",
            null, true, "border: 1px solid red")]
        [InlineData("margin-top: 1px; margin-right: 1px; margin-bottom: 1px; margin-left: 1px", null, true, "margin: 1px")]
        [InlineData("margin-top: 1px; margin-right: 1px; margin-bottom: 1px; margin-left: 1px !important", null, true,
            "margin-top: 1px; margin-right: 1px; margin-bottom: 1px; margin-left: 1px !important")]
        public void ApplyStyleAttributeDeclarationBlock_DropsMergesAndForces(string declarations, string force, bool expectedApplied, string expectedStyle)
        {
            bool applied;
            HtmlNode p = ApplyStyle(declarations, force == null ? null : new HashSet<string>(force.Split(',')), out applied);

            Assert.Equal(expectedApplied, applied);
            // The comparison trims the attribute and strips any trailing semicolon, so the
            // separator the writer ends with does not matter.
            Assert.Equal(expectedStyle, p.GetAttributeValue("style").Trim().TrimEnd(';'));
        }

        [Fact]
        public void MergeProperties_MergesLonghandsIntoShorthands()
        {
            // After a full cascade, p has a computed style for the merge to compare against.
            HtmlDocument document = Cascade("<p id='p'>x</p>");
            CSSCascader cascader = new CSSCascader(document, CSSCascadeContext.DefaultScreen);
            StyleDeclarationBlock block = StyleSheetParser.ParseCSSAttribute(
                "padding-top: 1px; padding-right: 2px; padding-bottom: 3px; padding-left: 2px; color: red");

            // The block is changed in place. The merged shorthand takes the place of the first
            // longhand, so padding comes before color.
            cascader.MergeProperties(block, Find(document, "p").ComputedStyle);

            Assert.Equal(new[] { "padding", "color" }, block.Select(d => d.Name));
            // Worked example: top 1, right 2, bottom 3, left 2. Left equals right, so the last
            // value is left out and "1px 2px 3px" remains.
            Assert.Equal("1px 2px 3px", string.Join(" ", (object[])block["padding"].Value));
        }

        #endregion // Minimal inline style
    }
}
