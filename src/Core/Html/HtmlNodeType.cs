namespace Infragistics.Documents.Core.Html
{
    /// <summary>
    /// Identifies the kind of an <see cref="HtmlNode"/>, in the order of HtmlAgilityPack's HtmlNodeType.
    /// </summary>
    internal enum HtmlNodeType
    {
        /// <summary>The root node of a document.</summary>
        Document,

        /// <summary>An element.</summary>
        Element,

        /// <summary>A comment.</summary>
        Comment,

        /// <summary>A run of text.</summary>
        Text,
    }
}
