using System;
using System.IO;
using Infragistics.Documents.Core.CSS;
using Infragistics.Documents.Core.CSS.Cascading;
using Infragistics.Documents.Core.CSS.Properties;
using Infragistics.Documents.Core.Html;

namespace Example
{
    /// <summary>
    /// The example's <c>html FILE.html</c> mode: loads a page with its &lt;style&gt; and &lt;link&gt; style sheets,
    /// cascades them and prints each element, indented by depth, with a few computed properties.
    /// </summary>
    internal static class HtmlMode
    {
        /// <summary>
        /// Runs the mode on the page named by the last argument (<c>html FILE.html</c>).
        /// </summary>
        /// <returns>0 on success, 1 with a one-line error on bad input.</returns>
        public static int Run(string[] args)
        {
            if (args.Length == 0)
                return Fail("usage: Example html FILE.html");

            string path = args[args.Length - 1];
            try
            {
                if (!File.Exists(path))
                    return Fail(path + ": file not found");

                HtmlDocument document = new HtmlDocument();
                document.Load(path);

                new CSSCascader(document, CSSCascadeContext.DefaultScreen).Cascade();

                foreach (HtmlNode child in document.DocumentNode.ChildNodes)
                    Print(child, 0);

                return 0;
            }
            catch (Exception ex)
            {
                return Fail(path + ": " + ex.Message);
            }
        }

        private static void Print(HtmlNode node, int depth)
        {
            if (node.NodeType != HtmlNodeType.Element)
                return;

            Console.WriteLine("{0}{1}  display: {2}; color: {3}; font-size: {4}; font-weight: {5}",
                new string(' ', 2 * depth),
                node.OriginalName,
                CSSUtilities.ToCSSText(CSSPropertyTable.Display.GetValue(node)),
                CSSUtilities.ColorToCSSValue(CSSPropertyTable.Color.GetValue(node)),
                CSSPropertyTable.FontSize.GetValue(node).ToCSSValue(),
                CSSUtilities.ToCSSValue(CSSPropertyTable.FontWeight.GetValue(node)));

            foreach (HtmlNode child in node.ChildNodes)
                Print(child, depth + 1);
        }

        private static int Fail(string message)
        {
            Console.Error.WriteLine("error: " + message);
            return 1;
        }
    }
}
