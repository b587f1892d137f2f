using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;
using Infragistics.Documents.Core;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;

namespace Infragistics.Documents.OfficeOpenXml.Core.PartManagers
{
    /// <summary>
    /// Base for parts stored as XML. Derived managers register load callbacks keyed by strict
    /// qualified element name, and implement SaveCore to write through XmlWriteManager.
    /// </summary>
    internal abstract class XmlPartManagerBase : PartManagerBase
    {
        public const string NamespaceDeclarationPrefix = "xmlns";
        public const string NamespaceDeclarationNamespace = "http://www.w3.org/2000/xmlns/";

        public const string NamespaceSeparator = "/";
        public const char NamespaceSeparatorChar = '/';

        private ContextStack _contextStack;
        private Dictionary<string, ElementLoadCallbacks> _elementLoadCallbacksByStrictName;
        private int _isInUnsupportedContentRegionCount;
        private XmlReadManager _xmlReadManager;
        private XmlWriteManager _xmlWriteManager;

        public XmlPartManagerBase()
        {
            // Filled by derived constructors on the template manager; each serialization copy gets
            // its own dictionary in InitializeForSerialization.
            _elementLoadCallbacksByStrictName = new Dictionary<string, ElementLoadCallbacks>();
        }

        /// <summary>
        /// Copying the dictionary keeps registrations made while loading one part out of the
        /// template and out of other copies. The ElementLoadCallbacks values themselves are copied
        /// as they are.
        /// </summary>
        protected override void InitializeForSerialization()
        {
            base.InitializeForSerialization();

            // Cause our callbacks dictionary to be deep copied.
            //
            _elementLoadCallbacksByStrictName = new Dictionary<string,ElementLoadCallbacks>(_elementLoadCallbacksByStrictName);
        }

        public override WorkItem<object> Load()
        {
            // The second callback drops the per-load context stack and reader, so none of the
            // reader state is kept on this copy once loading ends.
            return Async.Try(() =>
                {
                    _contextStack = new ContextStack();

                    return this.LoadCore();
                },
                () =>
                {
                    _contextStack = null;
                    _xmlReadManager = null;
                });
        }

        public override WorkItem Save(object context)
        {
            // A fresh stack per save. The context, when given, sits at the bottom so SaveCore and
            // the write helpers can find it. A null context leaves the stack empty.
            _contextStack = new ContextStack();

            if (context != null)
            {
                _contextStack.Push(context);
            }

            // The writer wraps a 64 KB BufferedStream, so output only fully reaches PartStream
            // once the writer is flushed or disposed at the end of this block.
            return Async.Using(
                this.CreateXmlWriter(),
                (xmlWriter) =>
                {
                    _xmlWriteManager = new XmlWriteManager(this, xmlWriter);
                    
                    if (this.ShouldWriteXmlDeclaration == true)
                    {
                        // Must come before SaveCore writes the root element.
                        _xmlWriteManager.WriteXmlDeclaration("1.0", "UTF-8", "yes");
                    }

                    return this.SaveCore(context);
                });
        }

        /// <summary>
        /// Null until Load or Save runs on this copy, and null again after Load completes.
        /// </summary>
        public ContextStack ContextStack { get { return _contextStack; } }

        /// <summary>
        /// This can be set in OnChildrenLoaded callbacks that callers have registered
        /// with this manager.
        /// </summary>
        public object LoadedData { get; set; }

        /// <summary>
        /// If we are in an area that we consider unsupported content, we will write only
        /// one run in that area. This bool keeps track of that.
        /// </summary>
        public bool HaveCreatedRunInUnsupportedContentRegion { get; set; }

        /// <summary>
        /// Returns true if the XML reader is currently in an unsupported part of the document
        /// </summary>
        public bool IsInUnsupportedContentRegion { get { return _isInUnsupportedContentRegionCount != 0; } }

        /// <summary>
        /// Used to "enter" a known unsupported region of the XML document. Typically, you just want to ignore these parts.
        /// </summary>
        public void EnterUnsupportedContentRegion()
        {
            // A counter rather than a flag, so unsupported regions can nest and the manager stays
            // inside until the outermost one is exited.
            _isInUnsupportedContentRegionCount++;
        }

        /// <summary>
        /// Used to "exit" a known unsupported region of the XML document. Typically, you just want to ignore these parts.
        /// </summary>
        public void ExitUnsupportedContentRegion()
        {
            _isInUnsupportedContentRegionCount--;

            if (_isInUnsupportedContentRegionCount == 0)
            {
                // Reset only when the outermost region is left, so a nested exit does not allow a
                // second run in the same region.
                this.HaveCreatedRunInUnsupportedContentRegion = false;
            }
        }

        protected virtual bool ShouldWriteXmlDeclaration { get { return true; } }

        [Conditional("DEBUG")]
        public void DebugAssertCanIgnoreChildren(string message)
        {
        }

        public ElementLoadCallbacks GetElementLoadCallbacks(QualifiedNameInfo elementName)
        {
            // Callbacks are keyed by strict qualified names, so the name is first mapped through
            // the document to its strict form.
            return this.GetElementLoadCallbacks(elementName.GetStrictQualifiedName(this.DocumentManager));
        }

        public ElementLoadCallbacks GetElementLoadCallbacks(string strictQualifiedName)
        {
            ElementLoadCallbacks callbacks;

            // With no registration, the default value is returned rather than an error.
            _elementLoadCallbacksByStrictName.TryGetValue(strictQualifiedName, out callbacks);

            return callbacks;
        }

        public virtual UnknownElementAction GetUnknownElementAction(string strictElementName)
        {
            // When we encounter an element that we have not callbacks registered for, we have to make a decision
            // about what to do with that element. Our default behavior is to ignore the element.
            //

            this.DocumentManager.OnUnsupportedContentDetected();

            // Every unknown element is reported to the document as unsupported content before
            // being skipped.
            return UnknownElementAction.Ignore;
        }

        public virtual void OnUnknownStructureElementAndChildrenLoaded(UnknownElementCache unknownElement)
        {
            // This method is called when we initially load an unknown element/structure, or
            // if the derived part manager chose to copy the unknow element to the round-trip data.
            // Sub classes can chose to override this to handle unknown structures.
            //
        }

        public virtual void OnUnknownStructureLoaded(UnknownStructure unknownStructure)
        {
            // This method is called only if the derived part manager chose to copy the unknown structure to the round-trip data.
            // Sub classes can chose to override this to keep track of unknown element structures in round-trip data.
            //
        }

        public virtual void OnUnknownXmlLoaded(string strictElementName, string xml)
        {
            // This method is called when we initially encounter unknown xml.
            // Sub classes can chose to override this to handle unknown xml.
            //
        }

        public void RegisterOnChildrenLoadedCallback(string strictElementName, Action<XmlPartManagerBase> onChildrenLoaded, bool checkForPreviousRegistration = true)
        {
            if (strictElementName == "http://schemas.openxmlformats.org/markup-compatibility/2006/AlternateContent"
                || strictElementName == "http://schemas.openxmlformats.org/markup-compatibility/2006/Choice"
                || strictElementName == "http://schemas.openxmlformats.org/markup-compatibility/2006/Fallback")
            {
                // Alternate content related elements are ignored by the reader at this point.
                // That is why we do not allow them to be registered here.
                //
                return;
            }

            ElementLoadCallbacks callbacks;

            if (_elementLoadCallbacksByStrictName.TryGetValue(strictElementName, out callbacks))
            {
                if(checkForPreviousRegistration
                    && callbacks.OnChildrenLoaded != null
                    && onChildrenLoaded != null)
                {
                    IsSameCallback(callbacks.OnChildrenLoaded, onChildrenLoaded);
                }
            }

            // Only the children-loaded callback is replaced; an element-loaded callback already
            // registered is kept. Passing null clears the children-loaded callback.
            _elementLoadCallbacksByStrictName[strictElementName] = new ElementLoadCallbacks(callbacks.OnElementLoaded, onChildrenLoaded);
        }

        private static bool IsSameCallback(Action<XmlPartManagerBase> callback1, Action<XmlPartManagerBase> callback2)
        {
            if (callback1 == null || callback2 == null)
                return false;

            if (callback1.Method == null || callback2.Method == null)
                return false;

            string targetString1 = callback1.Target != null ? callback1.Target.ToString() : "Null";
            string targetString2 = callback2.Target != null ? callback2.Target.ToString() : "Null";

            string callback1FullName = string.Format("{0}.{1}", targetString1, callback1.Method.Name);
            string callback2FullName = string.Format("{0}.{1}", targetString2, callback2.Method.Name);

            return String.Equals(callback1FullName, callback2FullName);
        }

        public void RegisterOnElementLoadedCallback(string strictElementName, Action<XmlPartManagerBase> onElementLoaded, bool checkForPreviousRegistration = true)
        {
            if (strictElementName == "http://schemas.openxmlformats.org/markup-compatibility/2006/AlternateContent"
                || strictElementName == "http://schemas.openxmlformats.org/markup-compatibility/2006/Choice"
                || strictElementName == "http://schemas.openxmlformats.org/markup-compatibility/2006/Fallback")
            {
                // Alternate content related elements are ignored by the reader at this point.
                // That is why we do not allow them to be registered here.
                //
                return;
            }

            ElementLoadCallbacks callbacks;

            if (_elementLoadCallbacksByStrictName.TryGetValue(strictElementName, out callbacks))
            {
                if (checkForPreviousRegistration
                    && callbacks.OnElementLoaded != null
                    && onElementLoaded != null)
                {
                    IsSameCallback(callbacks.OnElementLoaded, onElementLoaded);
                }
            }

            // Only the element-loaded callback is replaced; the children-loaded callback already
            // registered is kept.
            _elementLoadCallbacksByStrictName[strictElementName] = new ElementLoadCallbacks(onElementLoaded, callbacks.OnChildrenLoaded);
        }

        /// <summary>
        /// Only usable while loading, because prefixes are resolved through the current
        /// XmlReadManager.
        /// </summary>
        public virtual bool ShouldLoadAlternateContentChoice(string requiresAttributeValue)
        {
            if (String.IsNullOrEmpty(requiresAttributeValue) == true)
            {
                return true;
            }

            // The Requires value is a space-separated list of prefixes, e.g. "a b". A prefix that
            // resolves to no namespace does not reject the choice; only a resolved namespace the
            // document does not recognize does.
            foreach (string prefix in requiresAttributeValue.Split(' '))
            {
                string requiredNamespace = _xmlReadManager.LookupNamespace(prefix);

                if (string.IsNullOrEmpty(requiredNamespace) == false && this.DocumentManager.IsNamespaceRecognized(requiredNamespace) == false)
                {
                    // If the required namespace is not recognized, this alternate content choice is invalid
                    // for the current condition. The caller will ignore unrecognized choices and load the
                    // appropriate fallback.
                    //
                    return false;
                }
            }

            return true;
        }

        public virtual bool ShouldLoadChildren(string strictElementName)
        {
            // The element name is not used by default; the decision comes only from the current
            // context.
            return this.ContextStack.ShouldIgnoreChildren == false;
        }

        public virtual OverwriteRoundTripDataResult TryOverwriteRoundTripData(UnknownElementCache elementData, Stack<UnknownElementCache> ancestorStack)
        {
            // In Part Managers that want to customize the OverwriteRoundTripData behavior, we can override
            // this method and handle it appropriately. By default we are just not interested in writing anything.
            //
            return OverwriteRoundTripDataResult.NothingWritten;
        }

        [Conditional("DEBUG")]
        public void VerifyCurrentElementName(string strictElementName)
        {
            string currentQualifiedElementName = _xmlReadManager.CurrentElementName.GetStrictQualifiedName(this.DocumentManager);
        }

        public XmlReadManager XmlReadManager { get { return _xmlReadManager; } }
        public XmlWriteManager XmlWriteManager { get { return _xmlWriteManager; } }

        protected virtual XmlReader CreateXmlReader()
        {
            // No resolver and ignored DTD processing mean that no DTD or external resource named
            // in the part is fetched or applied while reading.
            XmlTextReader xmlReader = new XmlTextReader(this.PartStream);
            xmlReader.XmlResolver = null;
            xmlReader.DtdProcessing = DtdProcessing.Ignore;

            return xmlReader;
        }

        protected virtual XmlWriter CreateXmlWriter()
        {
            // 1024 * 64 = 65536 bytes, so the many small writes of the XML writer reach PartStream
            // in larger blocks.
            BufferedStream bufferedStream = new BufferedStream(this.PartStream, 1024 * 64);

            return new XmlTextWriter(bufferedStream, Encoding.UTF8);
        }

        protected virtual WorkItem<object> LoadCore()
        {
            return Async.Using(
                this.CreateXmlReader(),
                (xmlReader) =>
                {
                    // For an empty part, Read returns false, no read manager is created and no
                    // callback runs. Load then returns LoadedData unchanged.
                    return Async.If(xmlReader.Read(), 
                        () =>
                        {
                            _xmlReadManager = new XmlReadManager(this, xmlReader);

                            // We should now be positioned at the root element tag
                            //
                            return _xmlReadManager.LoadChildElements();
                        });
                })
                .Then(() =>
                {
                    // LoadedData is set by the registered OnChildrenLoaded callbacks. A value left
                    // on the template manager is carried into each copy by MemberwiseClone.
                    return this.LoadedData;
                });
        }

        protected abstract WorkItem SaveCore(object context);
    }
}
