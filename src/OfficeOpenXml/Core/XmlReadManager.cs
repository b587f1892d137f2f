using System.Collections.Generic;
using System.Text;
using System.Xml;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
    /// <summary>
    /// Reads the elements of an XML part and calls the load callbacks that the part manager registered for their
    /// strict names. The element being loaded (name, attributes, text, position among its siblings) is exposed to the
    /// callbacks.
    /// </summary>
    /// <remarks>
    /// <p>A leaf element's text is read before its OnElementLoaded callback, so that the callback can read it.</p>
    /// <p>What an element's callbacks push on the part manager's ContextStack is popped after its OnChildrenLoaded
    /// callback. An element's children are skipped when the part manager's ShouldLoadChildren says so (e.g. when an
    /// <see cref="IgnoreChildrenMarker"/> was pushed).</p>
    /// <p>mc:AlternateContent is resolved here: the content of the first mc:Choice that the part manager accepts
    /// (ShouldLoadAlternateContentChoice), else of mc:Fallback, is loaded in its place.</p>
    /// <p>An element without callbacks is handled as the part manager's GetUnknownElementAction says.</p>
    /// </remarks>
    internal sealed class XmlReadManager
    {
        #region Member Variables

        /// <summary>
        /// Shared by every element without attributes, so callers must never add to a list they
        /// receive. It also keeps CurrentElementAttributes non-null before the first element.
        /// </summary>
        private static readonly List<AttributeValue> NoAttributes = new List<AttributeValue>();

        private readonly XmlPartManagerBase _partManager;
        private readonly XmlReader _reader;

        private List<AttributeValue> _currentElementAttributes = NoAttributes;
        private int _currentElementIndex;
        private QualifiedNameInfo _currentElementName;
        private string _currentElementValue;

        #endregion // Member Variables

        #region Constructor

        public XmlReadManager(XmlPartManagerBase partManager, XmlReader reader)
        {
            _partManager = partManager;
            _reader = reader;
        }

        #endregion // Constructor

        #region Properties

        /// <summary>
        /// The attributes of the current element, without its namespace declarations.
        /// </summary>
        public IEnumerable<AttributeValue> CurrentElementAttributes
        {
            get { return _currentElementAttributes; }
        }

        /// <summary>
        /// The position of the current element among the child elements of its parent, from 0.
        /// </summary>
        public int CurrentElementIndex
        {
            get { return _currentElementIndex; }
        }

        /// <summary>
        /// The name of the current element as written in the part.
        /// </summary>
        public QualifiedNameInfo CurrentElementName
        {
            get { return _currentElementName; }
        }

        /// <summary>
        /// The text of the current element when it has no child elements ("" when it is empty); otherwise null.
        /// </summary>
        public string CurrentElementValue
        {
            get { return _currentElementValue; }
        }

        #endregion // Properties

        #region Methods

        #region LoadChildElements

        /// <summary>
        /// Loads the elements from the reader's position to the end of the parent element (or of the document).
        /// </summary>
        public WorkItem LoadChildElements()
        {
            // Indices restart at 0 for each call. The elements loaded are those at the reader's
            // current depth, so the reader should be on the first of them.
            int index = 0;
            this.LoadElements(_reader.Depth, ref index);

            return WorkItem.Completed;
        }

        #endregion // LoadChildElements

        #region LookupNamespace

        /// <summary>
        /// Returns the namespace URI that a prefix stands for at the reader's position, or null.
        /// </summary>
        public string LookupNamespace(string prefix)
        {
            // An empty prefix gives the default namespace in scope. An unbound prefix gives null.
            return _reader.LookupNamespace(prefix);
        }

        #endregion // LookupNamespace

        #region ResolveRawEntityName

        /// <summary>
        /// Returns the strict qualified name of a "prefix:name" value (such as the dcterms:W3CDTF of an xsi:type).
        /// </summary>
        public string ResolveRawEntityName(string rawName)
        {
            // With no colon IndexOf gives -1, so the prefix is empty and the whole value is the
            // local name. For example, "dcterms:W3CDTF" gives prefix "dcterms" and local name
            // "W3CDTF".
            int colon = rawName.IndexOf(':');
            string prefix = colon < 0 ? string.Empty : rawName.Substring(0, colon);
            string localName = rawName.Substring(colon + 1);
            string namespaceUri = this.LookupNamespace(prefix);

            // An empty namespace becomes null, as in GetCurrentName, so both build matching names.
            QualifiedNameInfo name = new QualifiedNameInfo(prefix, string.IsNullOrEmpty(namespaceUri) ? null : namespaceUri, localName);

            return name.GetStrictQualifiedName(_partManager.DocumentManager);
        }

        #endregion // ResolveRawEntityName

        #region Private Methods

        // Loads the elements at the given depth, starting at the reader's position, until the reader leaves that
        // depth. The index counts the elements at that depth (an mc:AlternateContent's chosen content continues it).
        private void LoadElements(int depth, ref int index)
        {
            // The loop ends on the parent's end tag, one level up, and leaves the reader there.
            // The caller's own Read moves past it.
            while (_reader.EOF == false && _reader.Depth >= depth)
            {
                // Text, comments and whitespace between sibling elements are passed over.
                if (_reader.NodeType != XmlNodeType.Element || _reader.Depth != depth)
                {
                    _reader.Read();
                    continue;
                }

                QualifiedNameInfo name = this.GetCurrentName();
                string strictName = name.GetStrictQualifiedName(_partManager.DocumentManager);

                // mc:AlternateContent takes no index of its own. The index is passed on so its
                // chosen content numbers on from the preceding siblings.
                if (strictName == MarkupCompatibility2006.AlternateContent)
                    this.LoadAlternateContent(ref index);
                else
                    this.LoadElement(name, strictName, index++);
            }
        }

        // Positioned on an element start tag: loads the element and leaves the reader after its end.
        private void LoadElement(QualifiedNameInfo name, string strictName, int index)
        {
            ElementLoadCallbacks callbacks = _partManager.GetElementLoadCallbacks(strictName);

            if (callbacks.OnElementLoaded == null && callbacks.OnChildrenLoaded == null)
            {
                this.LoadUnknownElement(name, strictName);
                return;
            }

            // Read while the reader is still on the start tag, because the text reading below
            // moves it away.
            List<AttributeValue> attributes = this.ReadAttributes();
            int depth = _reader.Depth;
            bool hasChildElements = false;
            // An empty or text-only element gets a string ("" when empty). One with child elements
            // gets null.
            string value = string.Empty;

            if (_reader.IsEmptyElement == false)
            {
                // Read the text up to the end tag or to the first child element.
                StringBuilder text = new StringBuilder();
                _reader.Read();

                // Comments and processing instructions are read past without being added to the
                // text.
                while (_reader.NodeType != XmlNodeType.EndElement && _reader.NodeType != XmlNodeType.Element)
                {
                    this.AppendText(text);
                    _reader.Read();
                }

                hasChildElements = _reader.NodeType == XmlNodeType.Element;
                // When there are child elements, the text before the first child is dropped and
                // the value is null.
                value = hasChildElements ? null : text.ToString();
            }

            ContextStack contextStack = _partManager.ContextStack;
            // Recorded before any callback runs, so PopTo below removes what this element's
            // callbacks pushed and leaves the parent's entries.
            int contextCount = contextStack.Count;

            // Set before OnElementLoaded, so the callback sees this element's name, attributes and
            // value.
            this.SetCurrentElement(name, attributes, value, index);

            if (callbacks.OnElementLoaded != null)
                callbacks.OnElementLoaded(_partManager);

            if (hasChildElements)
            {
                // Asked after OnElementLoaded, so that callback can push an IgnoreChildrenMarker
                // to have the children skipped.
                if (_partManager.ShouldLoadChildren(strictName))
                {
                    int childIndex = 0;
                    // Children number from 0 among themselves.
                    this.LoadElements(depth + 1, ref childIndex);
                }
                else
                {
                    // Passes over deeper end tags and stops only on this element's own end tag.
                    while (_reader.NodeType != XmlNodeType.EndElement || _reader.Depth != depth)
                        _reader.Read();
                }

                // Loading the children replaced the current element. It is restored so
                // OnChildrenLoaded sees this element again.
                this.SetCurrentElement(name, attributes, value, index);
            }

            if (callbacks.OnChildrenLoaded != null)
                callbacks.OnChildrenLoaded(_partManager);

            // Popped only after OnChildrenLoaded, so what OnElementLoaded pushed is visible to the
            // children and to OnChildrenLoaded.
            contextStack.PopTo(contextCount);

            // Move past the end tag (or the empty element).
            _reader.Read();
        }

        // Positioned on an mc:AlternateContent start tag: loads the content of the first accepted mc:Choice, else of
        // mc:Fallback, and leaves the reader after the end of mc:AlternateContent.
        private void LoadAlternateContent(ref int index)
        {
            // ReadAlternateContentElement reads from the current element, so the element is set
            // first. The index is not advanced.
            this.SetCurrentElement(this.GetCurrentName(), this.ReadAttributes(), null, index);
            MarkupCompatibility2006.ReadAlternateContentElement(_partManager);

            // An empty mc:AlternateContent loads nothing and consumes no index.
            if (_reader.IsEmptyElement)
            {
                _reader.Read();
                return;
            }

            int depth = _reader.Depth;
            bool isContentLoaded = false;
            _reader.Read();

            while (_reader.NodeType != XmlNodeType.EndElement || _reader.Depth != depth)
            {
                if (_reader.NodeType != XmlNodeType.Element)
                {
                    _reader.Read();
                    continue;
                }

                QualifiedNameInfo name = this.GetCurrentName();
                string strictName = name.GetStrictQualifiedName(_partManager.DocumentManager);
                bool shouldLoad = false;

                this.SetCurrentElement(name, this.ReadAttributes(), null, index);

                // Once a Choice or the Fallback is loaded, every later Choice and Fallback is
                // skipped. A Fallback met while nothing is loaded is taken.
                if (isContentLoaded == false && strictName == MarkupCompatibility2006.Choice)
                {
                    string requires;
                    MarkupCompatibility2006.ReadChoiceElement(_partManager, out requires);
                    shouldLoad = _partManager.ShouldLoadAlternateContentChoice(requires);
                }
                else if (isContentLoaded == false && strictName == MarkupCompatibility2006.Fallback)
                {
                    MarkupCompatibility2006.ReadFallbackElement(_partManager);
                    shouldLoad = true;
                }

                // An accepted but empty Choice still counts as loaded, so the Fallback is skipped
                // too.
                if (shouldLoad && _reader.IsEmptyElement == false)
                {
                    int choiceDepth = _reader.Depth;
                    _reader.Read();
                    // The content sits one level below the Choice. LoadElements stops on the
                    // Choice's end tag and continues the outer index.
                    this.LoadElements(choiceDepth + 1, ref index);
                }
                else if (shouldLoad == false)
                {
                    // Skip already moves past the whole element, so the Read below must not run.
                    _reader.Skip();
                    continue;
                }

                isContentLoaded |= shouldLoad;

                // Move past the end of the Choice or Fallback.
                _reader.Read();
            }

            // Moves past the end tag of mc:AlternateContent.
            _reader.Read();
        }

        // Positioned on the start tag of an element without callbacks: skips it, caches it or hands its XML over.
        private void LoadUnknownElement(QualifiedNameInfo name, string strictName)
        {
            // The current element is not updated here, so during these calls the part manager
            // still sees the last loaded element's values.
            switch (_partManager.GetUnknownElementAction(strictName))
            {
                case UnknownElementAction.CacheStructure:
                    _partManager.OnUnknownStructureElementAndChildrenLoaded(this.ReadUnknownElementCache(name));
                    break;

                case UnknownElementAction.CacheRawXml:
                    // ReadOuterXml also moves the reader past the element's end.
                    _partManager.OnUnknownXmlLoaded(strictName, _reader.ReadOuterXml());
                    break;

                default:
                    _reader.Skip();
                    break;
            }
        }

        // Positioned on an element start tag: builds the cache of the element and its descendants and leaves the
        // reader after the element's end.
        private UnknownElementCache ReadUnknownElementCache(QualifiedNameInfo name)
        {
            List<AttributeValue> attributes = this.ReadAttributes();

            // Here an empty element's value is null, whereas LoadElement gives "".
            if (_reader.IsEmptyElement)
            {
                _reader.Read();

                UnknownElementCache emptyElement = new UnknownElementCache(name, null);
                emptyElement.Attributes.AddRange(attributes);
                return emptyElement;
            }

            int depth = _reader.Depth;
            StringBuilder text = new StringBuilder();
            List<UnknownElementCache> children = new List<UnknownElementCache>();
            _reader.Read();

            while (_reader.NodeType != XmlNodeType.EndElement || _reader.Depth != depth)
            {
                if (_reader.NodeType == XmlNodeType.Element)
                {
                    // No Read follows, because the recursion already left the reader past the
                    // child's end.
                    children.Add(this.ReadUnknownElementCache(this.GetCurrentName()));
                    continue;
                }

                this.AppendText(text);
                _reader.Read();
            }

            _reader.Read();

            // Text collected around child elements is discarded when any exist.
            UnknownElementCache element = new UnknownElementCache(name, children.Count == 0 ? text.ToString() : null);
            element.Attributes.AddRange(attributes);
            element.Children.AddRange(children);

            return element;
        }

        // Appends the reader's node to the text of an element when it is text.
        private void AppendText(StringBuilder text)
        {
            switch (_reader.NodeType)
            {
                case XmlNodeType.Text:
                case XmlNodeType.CDATA:
                // Whitespace is kept, so indentation inside a text-only element becomes part of
                // its value.
                case XmlNodeType.Whitespace:
                case XmlNodeType.SignificantWhitespace:
                    text.Append(_reader.Value);
                    break;
            }
        }

        private QualifiedNameInfo GetCurrentName()
        {
            // No namespace is stored as null, never as "".
            return new QualifiedNameInfo(_reader.Prefix,
                string.IsNullOrEmpty(_reader.NamespaceURI) ? null : _reader.NamespaceURI,
                _reader.LocalName);
        }

        // Reads the attributes of the element the reader is on, leaving out namespace declarations.
        private List<AttributeValue> ReadAttributes()
        {
            // Elements without attributes share NoAttributes instead of allocating a list.
            if (_reader.HasAttributes == false)
                return NoAttributes;

            List<AttributeValue> attributes = new List<AttributeValue>(_reader.AttributeCount);

            while (_reader.MoveToNextAttribute())
            {
                // XmlReader reports namespace declarations as attributes, so they are left out
                // here.
                if (_reader.NamespaceURI == XmlPartManagerBase.NamespaceDeclarationNamespace)
                    continue;

                attributes.Add(new AttributeValue(this.GetCurrentName(), _reader.Value));
            }

            // Returns to the element, because Depth and IsEmptyElement are read afterwards and
            // would otherwise describe the last attribute.
            _reader.MoveToElement();

            return attributes;
        }

        private void SetCurrentElement(QualifiedNameInfo name, List<AttributeValue> attributes, string value, int index)
        {
            _currentElementName = name;
            // The list is held by reference, not copied.
            _currentElementAttributes = attributes;
            _currentElementValue = value;
            _currentElementIndex = index;
        }

        #endregion // Private Methods

        #endregion // Methods
    }
}
