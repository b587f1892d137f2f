using System.Collections.Generic;
using System.Linq;
using Infragistics.Documents.Core.Html;

namespace Documents.Core.Tests
{
    /// <summary>
    /// Loads HTML text into an <see cref="HtmlDocument"/> and finds its nodes, for the selector and cascade tests.
    /// </summary>
    internal static class HtmlPages
    {
        public static HtmlDocument Load(string html)
        {
            HtmlDocument document = new HtmlDocument();
            document.LoadHtml(html);
            return document;
        }

        /// <summary>
        /// Yields every node below the given one, depth first, each node before its children, not
        /// including the node itself.
        /// </summary>
        public static IEnumerable<HtmlNode> Descendants(HtmlNode node)
        {
            foreach (HtmlNode child in node.ChildNodes)
            {
                yield return child;
                foreach (HtmlNode descendant in Descendants(child))
                    yield return descendant;
            }
        }

        // The first element whose id, or else whose name, is idOrName.
        public static HtmlNode Find(HtmlDocument document, string idOrName)
        {
            // Takes the first node in document order that matches either way, so an earlier name
            // match beats a later id match. If nothing matches, First throws
            // InvalidOperationException.
            return Descendants(document.DocumentNode).First(n => n.Id == idOrName || n.Name == idOrName);
        }
    }
}
