using System;
using System.IO;
using System.Text;
using Infragistics.Documents.Core.CSS;
using Infragistics.Documents.Core.CSS.Parsing;
using Hap = HtmlAgilityPack;

namespace Infragistics.Documents.Core.Html
{
    /// <summary>
    /// An HTML document: a tree of <see cref="HtmlNode"/> objects and the style sheets of its &lt;style&gt; and &lt;link&gt; elements.
    /// The HTML text is parsed with HtmlAgilityPack.
    /// </summary>
    internal class HtmlDocument
    {
        #region Constructor

        /// <summary>
        /// Initializes a new, empty <see cref="HtmlDocument"/>.
        /// </summary>
        public HtmlDocument()
        {
            // The document node belongs to this document, and every Load appends its content under
            // it.
            this.DocumentNode = new HtmlNode(HtmlNodeType.Document, "#document", this);
            this.StyleSheets = new StyleSheetList();
        }

        #endregion // Constructor

        #region Methods

        #region Create Methods

        /// <summary>
        /// Creates an element of this document, not yet in the tree.
        /// </summary>
        public HtmlNode CreateElement(string name)
        {
            return new HtmlNode(HtmlNodeType.Element, name, this);
        }

        /// <summary>
        /// Creates a text node of this document, not yet in the tree.
        /// </summary>
        public HtmlNode CreateTextNode(string text)
        {
            return new HtmlNode(HtmlNodeType.Text, "#text", this) { Text = text };
        }

        /// <summary>
        /// Creates a comment node of this document, not yet in the tree.
        /// </summary>
        public HtmlNode CreateComment()
        {
            return new HtmlNode(HtmlNodeType.Comment, "#comment", this);
        }

        #endregion // Create Methods

        #region Load Methods

        /// <summary>
        /// Loads the HTML file at <paramref name="path"/>; its &lt;link&gt; style sheets are found relative to it.
        /// </summary>
        public void Load(string path)
        {
            Hap.HtmlDocument source = new Hap.HtmlDocument();
            // The true argument lets HtmlAgilityPack detect the encoding from a byte order mark.
            source.Load(path, true);
            // Must be set before the tree is loaded, because loading the style sheets resolves
            // link hrefs against it. LoadHtml leaves it as it is.
            this.FilePath = Path.GetFullPath(path);
            this.Load(source);
        }

        /// <summary>
        /// Loads HTML text.
        /// </summary>
        public void LoadHtml(string html)
        {
            Hap.HtmlDocument source = new Hap.HtmlDocument();
            source.LoadHtml(html);
            this.Load(source);
        }

        private void Load(Hap.HtmlDocument source)
        {
            // An encoding declared in the document takes precedence over the one detected from the
            // stream. For LoadHtml both may be null.
            this.Encoding = source.DeclaredEncoding ?? source.StreamEncoding;
            // The whole tree is built before the style sheets are read, so style text is complete
            // and a scoped sheet's parent already exists.
            this.AppendChildren(this.DocumentNode, source.DocumentNode);
            this.LoadStyleSheets(this.DocumentNode);
        }

        private void AppendChildren(HtmlNode parent, Hap.HtmlNode sourceParent)
        {
            // Style and script content is raw text, so entities in it stay as written. Name is
            // already lower case, so "STYLE" also matches.
            bool isRawText = parent.Name == "style" || parent.Name == "script";
            foreach (Hap.HtmlNode source in sourceParent.ChildNodes)
            {
                switch (source.NodeType)
                {
                    case Hap.HtmlNodeType.Element:
                        // The name as written is kept; HtmlNode derives the lower-case Name from
                        // it.
                        HtmlNode element = parent.AppendChild(this.CreateElement(source.OriginalName));
                        foreach (Hap.HtmlAttribute attribute in source.Attributes)
                        {
                            // As in an HTML parser, the first of two attributes of the same name wins.
                            if (!element.Attributes.Contains(attribute.OriginalName))
                                element.Attributes.Add(attribute.OriginalName, attribute.DeEntitizeValue);
                        }
                        this.AppendChildren(element, source);
                        break;

                    case Hap.HtmlNodeType.Text:
                        string text = ((Hap.HtmlTextNode)source).Text;
                        parent.AppendChild(this.CreateTextNode(isRawText ? text : Hap.HtmlEntity.DeEntitize(text)));
                        break;

                    case Hap.HtmlNodeType.Comment:
                        // Comments keep no text. Other HtmlAgilityPack node types are skipped.
                        parent.AppendChild(this.CreateComment());
                        break;
                }
            }
        }

        private void LoadStyleSheets(HtmlNode node)
        {
            foreach (HtmlNode child in node.ChildNodes)
            {
                if (child.NodeType != HtmlNodeType.Element)
                    continue;

                CSSStyleSheet sheet = null;
                if (child.Name == "style")
                {
                    sheet = StyleSheetParser.ParseCSSStyleSheet(new ParseContext { OwnerDocument = this }, child.InnerText);
                    // A scoped sheet applies only to the subtree of the style element's parent.
                    if (sheet != null && child.Attributes.Contains("scoped"))
                        sheet.Scope = child.ParentNode;
                }
                else if (child.Name == "link" && HtmlDocument.IsStyleSheetLink(child))
                {
                    string fullPath;
                    // The stream is null when the file cannot be opened. The using statement skips
                    // Dispose for null, and the link then adds no sheet.
                    using (Stream stream = Utilities.TryGetFileStream(this.FilePath, child.GetAttributeValue("href"), out fullPath))
                    {
                        if (stream != null)
                        {
                            ParseContext context = new ParseContext { OwnerDocument = this, LinkNode = child, FilePath = fullPath };
                            sheet = StyleSheetParser.ParseCSSStyleSheet(context, stream);
                        }
                    }
                }

                // Inline and linked sheets both record the element that defined them.
                if (sheet != null)
                {
                    sheet.OwnerNode = child;
                    this.StyleSheets.Add(sheet);
                }

                // The element's own sheet is added before its descendants are walked, which keeps
                // StyleSheets in document order.
                this.LoadStyleSheets(child);
            }
        }

        private static bool IsStyleSheetLink(HtmlNode link)
        {
            string rel = link.GetAttributeValue("rel", string.Empty);
            // rel is a list of tokens separated by HTML whitespace, so "alternate stylesheet" also
            // counts. Tokens are matched case-insensitively.
            foreach (string type in rel.Split(new char[] { ' ', '\t', '\r', '\n', '\f' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (string.Equals(type, "stylesheet", StringComparison.OrdinalIgnoreCase))
                    return true;
            }

            return false;
        }

        #endregion // Load Methods

        #endregion // Methods

        #region Properties

        /// <summary>
        /// Gets the root node of the tree, whose children are the top-level nodes of the document.
        /// </summary>
        public HtmlNode DocumentNode { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether the document is XHTML, whose element names are case-sensitive.
        /// </summary>
        public bool OptionOutputAsXml { get; set; }

        /// <summary>
        /// Gets the style sheets of the document's &lt;style&gt; and &lt;link rel="stylesheet"&gt; elements, in document order.
        /// </summary>
        public StyleSheetList StyleSheets { get; private set; }

        /// <summary>
        /// Gets or sets the full path of the file the document was loaded from, the base for relative style sheet references.
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// Gets or sets the language of the document when no element declares one (used by :lang).
        /// </summary>
        public string DefaultLang { get; set; }

        /// <summary>
        /// Gets or sets the fragment identifier of the document's URL, the id of the element :target matches.
        /// </summary>
        public string TargetId { get; set; }

        /// <summary>
        /// Gets or sets the character encoding of the document, the fallback encoding of its linked style sheets.
        /// </summary>
        public Encoding Encoding { get; set; }

        #endregion // Properties
    }
}
