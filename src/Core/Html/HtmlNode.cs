using System.Collections.Generic;
using System.Text;
using Infragistics.Documents.Core.CSS.Cascading;

namespace Infragistics.Documents.Core.Html
{
    /// <summary>
    /// A node of an <see cref="HtmlDocument"/>: the document itself, an element, a text or a comment.
    /// Besides the tree, an element holds the state a host sets (visited, hovered, ...) and the styles the cascader computes.
    /// </summary>
    internal class HtmlNode
    {
        #region Fields

        /// <summary>
        /// Kept in document order. The sibling links set in AppendChild mirror this order.
        /// </summary>
        private readonly List<HtmlNode> _childNodes = new List<HtmlNode>();

        #endregion // Fields

        #region Constructor

        /// <summary>
        /// Initializes a new <see cref="HtmlNode"/>; use the Create methods of <see cref="HtmlDocument"/>.
        /// </summary>
        internal HtmlNode(HtmlNodeType nodeType, string originalName, HtmlDocument ownerDocument)
        {
            this.NodeType = nodeType;
            this.OriginalName = originalName;
            // Invariant lower-casing lets name checks such as "style" match regardless of source
            // casing and of the current culture.
            this.Name = originalName.ToLowerInvariant();
            this.OwnerDocument = ownerDocument;
            this.Attributes = new HtmlAttributeCollection();
        }

        #endregion // Constructor

        #region Methods

        /// <summary>
        /// Appends a node at the end of the child nodes of this node.
        /// </summary>
        /// <param name="child">A node that has no parent yet.</param>
        /// <returns>The appended node.</returns>
        public HtmlNode AppendChild(HtmlNode child)
        {
            // The child must not already be in a tree. Its old parent and sibling links are
            // overwritten, not unlinked from the previous parent.
            if (_childNodes.Count > 0)
            {
                HtmlNode last = _childNodes[_childNodes.Count - 1];
                // The previous last child is linked before the new child is added. A first child
                // keeps a null PreviousSibling.
                last.NextSibling = child;
                child.PreviousSibling = last;
            }

            child.ParentNode = this;
            _childNodes.Add(child);
            return child;
        }

        /// <summary>
        /// Returns the value of the attribute with the specified name ("" for an attribute written without a value), or null when there is none.
        /// </summary>
        public string GetAttributeValue(string name)
        {
            // A null default separates a missing attribute from one written without a value, which
            // returns "".
            return this.GetAttributeValue(name, null);
        }

        /// <summary>
        /// Returns the value of the attribute with the specified name ("" for an attribute written without a value), or <paramref name="defaultValue"/> when there is none.
        /// </summary>
        public string GetAttributeValue(string name, string defaultValue)
        {
            HtmlAttribute attribute = this.Attributes.Find(name);
            return attribute != null ? attribute.Value : defaultValue;
        }

        private void AppendInnerText(StringBuilder builder)
        {
            // Only text nodes contribute, and the walk is depth-first in document order. Comments
            // add nothing because they keep no text.
            if (this.NodeType == HtmlNodeType.Text)
                builder.Append(this.Text);

            foreach (HtmlNode child in _childNodes)
                child.AppendInnerText(builder);
        }

        #endregion // Methods

        #region Properties

        #region Tree

        /// <summary>
        /// Gets the kind of the node.
        /// </summary>
        public HtmlNodeType NodeType { get; private set; }

        /// <summary>
        /// Gets the name of the node in lower case ("#document", "#text" and "#comment" for nodes that are not elements).
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the name of the node as it is written in the source.
        /// </summary>
        public string OriginalName { get; private set; }

        /// <summary>
        /// Gets the value of the id attribute, or null when the node has none.
        /// </summary>
        public string Id
        {
            // The lookup is case-insensitive, so an "ID" attribute also counts.
            get { return this.GetAttributeValue("id"); }
        }

        /// <summary>
        /// Gets the text of a text node (entities decoded); null for other nodes.
        /// </summary>
        public string Text { get; internal set; }

        /// <summary>
        /// Gets the text of all the text nodes under this node, in document order.
        /// </summary>
        public string InnerText
        {
            get
            {
                // The text is rebuilt on every read, at a cost proportional to the size of the
                // subtree.
                StringBuilder builder = new StringBuilder();
                this.AppendInnerText(builder);
                return builder.ToString();
            }
        }

        /// <summary>
        /// Gets the attributes of the node.
        /// </summary>
        public HtmlAttributeCollection Attributes { get; private set; }

        /// <summary>
        /// Gets the document the node belongs to.
        /// </summary>
        public HtmlDocument OwnerDocument { get; private set; }

        /// <summary>
        /// Gets the parent node, or null for the document node and for a node not yet appended.
        /// </summary>
        public HtmlNode ParentNode { get; private set; }

        /// <summary>
        /// Gets the sibling before this node, or null.
        /// </summary>
        public HtmlNode PreviousSibling { get; private set; }

        /// <summary>
        /// Gets the sibling after this node, or null.
        /// </summary>
        public HtmlNode NextSibling { get; private set; }

        /// <summary>
        /// Gets the child nodes in document order.
        /// </summary>
        public IEnumerable<HtmlNode> ChildNodes
        {
            // This is the list itself, so appending a child to this node during enumeration
            // throws.
            get { return _childNodes; }
        }

        /// <summary>
        /// Gets a value indicating whether the node has child nodes.
        /// </summary>
        public bool HasChildNodes
        {
            get { return _childNodes.Count > 0; }
        }

        /// <summary>
        /// Gets a value indicating whether the node is a processing instruction such as &lt;?xml ...?&gt;.
        /// </summary>
        public bool IsProcessingInstruction
        {
            // An element whose name as written starts with '?' counts as a processing instruction.
            get { return this.NodeType == HtmlNodeType.Element && this.OriginalName.StartsWith('?'); }
        }

        #endregion // Tree

        #region Dynamic State

        /// <summary>
        /// Gets or sets a value indicating whether the link the element represents has been visited (set by the host).
        /// </summary>
        public bool IsVisited { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the pointer is over the element (set by the host).
        /// </summary>
        public bool IsHovered { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the element is being activated (set by the host).
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the element has the focus (set by the host).
        /// </summary>
        public bool IsFocused { get; set; }

        #endregion // Dynamic State

        #region Computed Styles

        /// <summary>
        /// Gets or sets the computed style of the node.
        /// </summary>
        public CSSComputedStyle ComputedStyle { get; set; }

        /// <summary>
        /// Gets or sets the computed style of the ::before pseudo-element, or null when it has none.
        /// </summary>
        public CSSComputedStyle ComputedStyleForPseudoElementBefore { get; set; }

        /// <summary>
        /// Gets or sets the computed style of the ::after pseudo-element, or null when it has none.
        /// </summary>
        public CSSComputedStyle ComputedStyleForPseudoElementAfter { get; set; }

        /// <summary>
        /// Gets or sets the computed style of the ::first-letter pseudo-element, or null when it has none.
        /// </summary>
        public CSSComputedStyle ComputedStyleForPseudoElementFirstLetter { get; set; }

        /// <summary>
        /// Gets or sets the computed style of the ::first-line pseudo-element, or null when it has none.
        /// </summary>
        public CSSComputedStyle ComputedStyleForPseudoElementFirstLine { get; set; }

        /// <summary>
        /// Gets or sets the computed style of the ::selection pseudo-element, or null when it has none.
        /// </summary>
        public CSSComputedStyle ComputedStyleForPseudoElementSelection { get; set; }

        #endregion // Computed Styles

        #endregion // Properties
    }
}
