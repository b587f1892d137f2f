/*
 * Runs the CSS cascade over an HTML document tree in two depth-first passes. The first pass
 * gathers declarations for each element from the built-in user-agent sheet, legacy presentational
 * attributes, the document and scoped style sheets and the inline style attribute. It ranks them
 * by origin, scope and specificity and builds a computed style per node, reusing one style object
 * where parent and cascaded values match. The second pass finalizes those styles while keeping a
 * stack of counter scopes. Both passes keep shared state that code running inside them reads back:
 * the element, style and parent style in progress, the quote level, the active scoped sheets and a
 * stack of table border flags. ApplyStyleAttributeDeclarationBlock and MergeProperties work the
 * other way: they turn a declaration block into computed values and fold longhands back into
 * shorthands before writing a style attribute.
 */
using Infragistics.Documents.Core.CSS.Parsing;
using Infragistics.Documents.Core.CSS.Properties;
using Infragistics.Documents.Core.CSS.Rules;
using Infragistics.Documents.Core.CSS.Selectors;
using Infragistics.Documents.Core.CSS.Values;
using Infragistics.Documents.Core.Html;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Infragistics.Documents.Core.CSS.Cascading
{
    /// <summary>
    /// One instance serves one document and context. Cascade drives both passes. The public counter
    /// and quote methods and the Finalizing* properties expose the state of the node currently
    /// being processed to code running inside those passes.
    /// </summary>
    internal sealed class CSSCascader
    {
        #region Member Variables

        /// <summary>
        /// A single reusable visitor. GetDeclaredValues reconfigures its element, pseudo-element,
        /// origins and scope level before each sheet is walked, and StyleSheetInfo reads the
        /// element back from it, so walks through it cannot overlap.
        /// </summary>
        private readonly AddDeclaredValuesVisitor _addDeclaredValuesVisitor;
        /// <summary>
        /// Depth of the node currently visited by GetSpecifiedValuesRecursive. It is 0 outside the
        /// walk, 1 for the document node and 2 for its children. It doubles as the scope level of
        /// sheets scoped to a node and of non-important inline declarations.
        /// </summary>
        private int _currentNestingLevel;
        private readonly CSSCascadeContext _context;
        private readonly HtmlDocument _document;
        /// <summary>
        /// Case-sensitive when the document outputs XML and case-insensitive otherwise. Used to
        /// match element names against the presentational-attribute table and against table in the
        /// tree walk.
        /// </summary>
        private readonly StringComparer _elementNameComparer;
        private readonly bool _isCaseSensitive;
        /// <summary>
        /// Holds one scope per element on the path being finalized, innermost on top. Enumerating a
        /// Stack starts at the top, so a plain foreach finds the nearest counter of a name first.
        /// </summary>
        private readonly Stack<CounterScope> _parentCounterScopes;
        private readonly PossiblePseudoElementRuleVisitor _possiblePseudoElementRuleVisitor;
        /// <summary>
        /// Bit set of the pseudo-elements that at least one included sheet selects. It only grows,
        /// through OnPseudoElementStyled, and gates whether pseudo-element styles are cascaded at
        /// all.
        /// </summary>
        private PossiblePseudoElements _possiblePseudoElements;
        private readonly PossiblePseudoElementSelectorVisitor _possiblePseudoElementSelectorVisitor;
        /// <summary>
        /// Maps element names to handlers that turn legacy presentational attributes into author
        /// declarations. Keyed with _elementNameComparer, so lookups follow the document's case
        /// rules.
        /// </summary>
        private readonly Dictionary<string, Action<List<DeclarationInfo>, HtmlNode>> _presentationalAttributeToDeclaredValueCallbacks;
        /// <summary>
        /// Sheets whose Scope is set, grouped by their scope node. A group joins
        /// _styleSheetsInScope only while the walk is inside that node.
        /// </summary>
        private readonly Dictionary<HtmlNode, List<StyleSheetInfo>> _scopedStyleSheets;
        /// <summary>
        /// Used only during the specified-value pass. Nodes with the same parent style object and
        /// equal cascaded values reuse one computed style from here.
        /// </summary>
        private readonly Dictionary<ComputedStyleInfo, CSSComputedStyle> _sharedComputedStyles;
        /// <summary>
        /// Sheet groups active for the current node, outermost first. Index 0 starts as the
        /// unscoped document sheets at scope level 0, and scoped groups are appended and removed as
        /// the walk enters and leaves their scope nodes.
        /// </summary>
        private readonly List<ScopedStyleSheets> _styleSheetsInScope;
        /// <summary>
        /// One entry per table currently being walked. The top flag turns true when that table has
        /// a non-zero integer border attribute, and the td/th handler reads it to give cells a
        /// border.
        /// </summary>
        private readonly Stack<bool> _tablesHaveBorderAttribute;
        private readonly StyleSheetInfo _userAgentStyleSheetInfo;

        /// <summary>
        /// Parsed once per process from an embedded resource and shared by every cascader. The true
        /// argument makes the Lazy thread-safe, so concurrent first uses parse it only once.
        /// </summary>
        private static Lazy<CSSStyleSheet> _userAgentStyleSheetFactory = new Lazy<CSSStyleSheet>(() =>
        {
            using (Stream stream = Utilities.GetAssemblyFromType(typeof(CSSCascader)).GetManifestResourceStream("Infragistics.Documents.Core.CSS.UserAgentStyles.css"))
            {
                return StyleSheetParser.ParseCSSStyleSheet(new ParseContext(), stream, null);
            }
        }, true);

        #endregion // Member Variables

        #region Constructor

        /// <summary>
        /// Every sheet, the user-agent one first, passes through OnStyleSheetIncluded before any
        /// cascading, so the pseudo-element flags are complete before the walk starts. Entries of
        /// StyleSheets that are not CSSStyleSheet are skipped by OfType.
        /// </summary>
        public CSSCascader(HtmlDocument document, CSSCascadeContext context)
        {
            _context = context;
            _document = document;
            _addDeclaredValuesVisitor = new AddDeclaredValuesVisitor(this);
            _isCaseSensitive = _document.OptionOutputAsXml;
            _elementNameComparer = _document.OptionOutputAsXml
                ? StringUtilities.StringComparerInvariantCulture
                : StringUtilities.StringComparerInvariantCultureIgnoreCase;
            _parentCounterScopes = new Stack<CounterScope>();
            _possiblePseudoElementRuleVisitor = new PossiblePseudoElementRuleVisitor(this);
            _possiblePseudoElementSelectorVisitor = new PossiblePseudoElementSelectorVisitor(this);
            _presentationalAttributeToDeclaredValueCallbacks = this.CreatePresentationalAttributeToDeclaredValueCallbacks();
            _scopedStyleSheets = new Dictionary<HtmlNode, List<StyleSheetInfo>>();
            _sharedComputedStyles = new Dictionary<ComputedStyleInfo, CSSComputedStyle>();
            _tablesHaveBorderAttribute = new Stack<bool>();

            CSSStyleSheet userAgentStyleSheet = _userAgentStyleSheetFactory.Value;
            this.OnStyleSheetIncluded(userAgentStyleSheet);
            _userAgentStyleSheetInfo = new StyleSheetInfo(this, userAgentStyleSheet);

            List<StyleSheetInfo> unscopedStyleSheets = new List<StyleSheetInfo>();
            foreach (CSSStyleSheet styleSheet in _document.StyleSheets.OfType<CSSStyleSheet>())
            {
                this.OnStyleSheetIncluded(styleSheet);
                StyleSheetInfo info = new StyleSheetInfo(this, styleSheet);

                // Unscoped sheets stay in document order in one list. Scoped sheets are grouped
                // per scope node, also in document order, and become active only when the walk
                // reaches that node.
                if (styleSheet.Scope == null)
                {
                    unscopedStyleSheets.Add(info);
                }
                else
                {
                    List<StyleSheetInfo> scopedList;
                    if (!_scopedStyleSheets.TryGetValue(styleSheet.Scope, out scopedList))
                    {
                        scopedList = new List<StyleSheetInfo>();
                        _scopedStyleSheets[styleSheet.Scope] = scopedList;
                    }

                    scopedList.Add(info);
                }
            }

            // _currentNestingLevel is still 0 here, so the unscoped group gets scope level 0, the
            // outermost level.
            _styleSheetsInScope = new List<ScopedStyleSheets>() { new ScopedStyleSheets(unscopedStyleSheets, _currentNestingLevel) };
        }

        #endregion // Constructor

        #region Public Methods

        #region ApplyStyleAttributeDeclarationBlock

        /// <summary>
        /// Computes each declaration of style against element and writes changed values into
        /// computedStyle. It strips declarations that cannot be computed or would change nothing.
        /// If any remain, it merges longhands into shorthands and adds the block as the element's
        /// style attribute. It returns false, leaving an empty block, when nothing changes. Names
        /// in force are kept even when their value equals the current one.
        /// </summary>
        public bool ApplyStyleAttributeDeclarationBlock(HtmlNode element, CSSComputedStyleBase computedStyle, StyleDeclarationBlock style, HashSet<string> force = null)
        {
            this.PerformComputation(element, computedStyle, () =>
            {
                // Declarations are visited in property-table order, not source order, and unknown
                // names sort last with int.MaxValue. OrderBy is stable, so ties keep source order.
                // Values set for earlier entries are already in computedStyle when later ones are
                // computed.
                IEnumerable<int> orderedIndexes = Enumerable.Range(0, style.Count).OrderBy(i =>
                {
                    SinglePropertyDefinitionBase singleProperty = _context.GetSingleProperty(style[i].Name);
                    if (singleProperty == null)
                        return int.MaxValue;

                    return singleProperty.IndexInPropertyTable;
                });

                List<int> indexesToRemove = new List<int>();
                foreach (int index in orderedIndexes)
                {
                    StyleDeclaration declaration = style[index];
                    SinglePropertyDefinitionBase property = _context.GetSingleProperty(declaration.Name);

                    string rawText = declaration.Value == null ? null : declaration.Value.ToString();
                    // The keyword initial is matched case-insensitively and gives the property's
                    // computed initial value. Any other value goes through the raw-to-computed
                    // conversion.
                    object computedValue = StringUtilities.StringComparerInvariantCultureIgnoreCase.Equals(rawText, "initial")
                        ? property.GetComputedInitialValue(this)
                        : property.GetComputedValueFromRaw(this, declaration.Value);

                    // A null result means the raw value produced no computed value, so the
                    // declaration is dropped from the block rather than applied.
                    if (computedValue == null)
                    {
                        indexesToRemove.Add(index);
                        continue;
                    }

                    // An unset property is compared against its initial value. A declaration that
                    // merely restates the initial value on a fresh style is therefore dropped
                    // unless its name is in force.
                    object currentValue = computedStyle.GetValue(property.Name) ?? property.GetComputedInitialValue(this);
                    if (CSSValueEqualityComparer.Instance.Equals(computedValue, currentValue) &&
                        (force == null || !force.Contains(property.Name)))
                    {
                        indexesToRemove.Add(index);
                        continue;
                    }

                    computedStyle.SetValue(property.Name, computedValue);
                }

                if (indexesToRemove.Count != 0)
                {
                    // When every declaration was dropped, one Clear replaces the removals and the
                    // merge step below is skipped.
                    if (indexesToRemove.Count == style.Count)
                    {
                        style.Clear();
                        return;
                    }

                    // Indexes were collected in property-table order, so they are sorted and
                    // removed from the highest down. For example, removing {1, 3} from five
                    // entries removes 3 first, so index 1 still points at the right entry.
                    indexesToRemove.Sort();
                    for (int removeIndex = indexesToRemove.Count - 1; removeIndex >= 0; removeIndex--)
                        style.RemoveAt(indexesToRemove[removeIndex]);

                    indexesToRemove.Clear();
                }
            });

            // Runs after PerformComputation has set the context back to null. MergeProperties sets
            // its own current style while merging.
            if (style.Count == 0)
                return false;

            this.MergeProperties(style, computedStyle);
            element.Attributes.Add("style", style.ToString());
            return true;
        }

        #endregion // ApplyStyleAttributeDeclarationBlock

        #region Cascade

        /// <summary>
        /// The specified pass must finish for the whole tree before finalizing, because finalizing
        /// sets each node's parent style as context. The sharing cache is only consulted in the
        /// first pass, so it is emptied between the two.
        /// </summary>
        public void Cascade()
        {
            this.GetSpecifiedValuesRecursive(_document.DocumentNode, null);
            _sharedComputedStyles.Clear();
            this.FinalizeComputedStylesRecursive(_document.DocumentNode);
        }

        #endregion // Cascade

        #region ComputeProperty

        /// <summary>
        /// Converts one raw value with element and computedStyle as the current context. The result
        /// is returned to the caller and not stored in computedStyle.
        /// </summary>
        public object ComputeProperty(HtmlNode element, CSSComputedStyleBase computedStyle, SinglePropertyDefinitionBase property, object rawValue)
        {
            object result = null;
            this.PerformComputation(element, computedStyle, () =>
            {
                result = property.GetComputedValueFromRaw(this, rawValue);
            });
            return result;
        }

        #endregion // ComputeProperty

        #region DecrementQuoteLevel

        /// <summary>
        /// Moves the shared quote level down by one. No range is enforced here.
        /// </summary>
        public void DecrementQuoteLevel()
        {
            this.CurrentQuoteLevel--;
        }

        #endregion // DecrementQuoteLevel

        #region FinalizeComputedStyle

        /// <summary>
        /// Finalizes one already-built style outside the recursive pass and ignores nodes without a
        /// computed style. No counter scope is pushed, and the context is set to null afterwards.
        /// </summary>
        public void FinalizeComputedStyle(HtmlNode element)
        {
            if (element.ComputedStyle != null)
            {
                this.PerformComputation(element, element.ComputedStyle, () =>
                {
                    element.ComputedStyle.FinalizeComputedValues(this);
                });
            }
        }

        #endregion // FinalizeComputedStyle

        #region GetCascadedValues

        /// <summary>
        /// Returns property name to winning value for an element or one of its pseudo-elements. It
        /// returns null for non-element nodes and for ::before or ::after without a content
        /// declaration.
        /// </summary>
        public Dictionary<string, object> GetCascadedValues(HtmlNode element, PseudoElementType? pseudoElementType = null)
        {
            return this.GetCascadedValues(this.GetDeclaredValues(element, pseudoElementType));
        }

        #endregion // GetCascadedValues

        #region GetCounterValue

        /// <summary>
        /// Walks the scopes from innermost outward and returns the first matching counter. If none
        /// exists, a counter is created in the innermost scope with value 0, so later lookups there
        /// find it. An empty stack, meaning no finalize pass is running, or an invalid name gives
        /// 0.
        /// </summary>
        public int GetCounterValue(string counterName)
        {
            if (_parentCounterScopes.Count == 0 || !CSSUtilities.IsValidCounterName(counterName))
                return 0;

            foreach (CounterScope scope in _parentCounterScopes)
            {
                Counter counter;
                if (scope.TryGetCounter(counterName, out counter))
                    return counter.Value;
            }

            return _parentCounterScopes.Peek().GetCounter(counterName).Value;
        }

        #endregion // GetCounterValue

        #region GetCounterValues

        /// <summary>
        /// Yields the value of every counter with this name, outermost first, as nested counters
        /// are listed. Unlike GetCounterValue it creates nothing, so an unknown name yields
        /// nothing, while an invalid name yields a single 0. Because this is an iterator, the
        /// checks run only when the sequence is enumerated.
        /// </summary>
        public IEnumerable<int> GetCounterValues(string counterName)
        {
            if (!CSSUtilities.IsValidCounterName(counterName))
            {
                yield return 0;
                yield break;
            }

            // Stack enumeration starts at the top, so Reverse is what gives outermost-first order.
            foreach (CounterScope scope in _parentCounterScopes.Reverse())
            {
                Counter counter;
                if (scope.TryGetCounter(counterName, out counter))
                    yield return counter.Value;
            }
        }

        #endregion // GetCounterValues

        #region IncrementCounter

        /// <summary>
        /// Adds to the nearest counter of that name, with a default step of 1. If there is no such
        /// counter, one is created in the innermost scope starting at 0, so incrementing an
        /// undeclared counter by 1 leaves it at 1. Does nothing outside the finalize pass or for an
        /// invalid name.
        /// </summary>
        public void IncrementCounter(string counterName, int? incrementValue)
        {
            if (_parentCounterScopes.Count == 0 || !CSSUtilities.IsValidCounterName(counterName))
                return;

            int increment = incrementValue ?? 1;

            foreach (CounterScope scope in _parentCounterScopes)
            {
                Counter counter;
                if (scope.TryGetCounter(counterName, out counter))
                {
                    counter.Value += increment;
                    return;
                }
            }

            _parentCounterScopes.Peek().GetCounter(counterName).Value += increment;
        }

        #endregion // IncrementCounter

        #region IncrementQuoteLevel

        /// <summary>
        /// Moves the shared quote level up by one. It is not reset between nodes.
        /// </summary>
        public void IncrementQuoteLevel()
        {
            this.CurrentQuoteLevel++;
        }

        #endregion // IncrementQuoteLevel

        #region MergeProperties

        /// <summary>
        /// Folds longhands in style into shorthands with computedStyle as the current style. The
        /// earlier FinalizingComputedStyle is restored in finally, so this can run inside a
        /// computation that already set one, and an exception does not leave the wrong style in
        /// place.
        /// </summary>
        public void MergeProperties(StyleDeclarationBlock style, CSSComputedStyleBase computedStyle)
        {
            CSSComputedStyleBase previousComputedStyle = this.FinalizingComputedStyle;
            try
            {
                this.FinalizingComputedStyle = computedStyle;
                this.MergePropertiesCore(style, computedStyle);
            }
            finally
            {
                this.FinalizingComputedStyle = previousComputedStyle;
            }
        }

        #endregion // MergeProperties

        #region ResetCounter

        /// <summary>
        /// Always creates or overwrites the counter in the innermost scope, with a default of 0.
        /// That hides any outer counter of the same name while this scope is on the stack. While an
        /// element's own style is finalized, the innermost scope is still its parent's, so the
        /// reset reaches following siblings and their descendants.
        /// </summary>
        public void ResetCounter(string counterName, int? resetValue)
        {
            if (_parentCounterScopes.Count != 0 && CSSUtilities.IsValidCounterName(counterName))
            {
                Counter counter = _parentCounterScopes.Peek().GetCounter(counterName);
                counter.Value = resetValue ?? 0;
            }
        }

        #endregion // ResetCounter

        #endregion // Public Methods

        #region Private Methods

        #region CreateComputedStyle

        /// <summary>
        /// Reuses a style built earlier from the same parent style object and equal cascaded
        /// values. Otherwise the factory builds one, and it is cached only when it reports itself
        /// sharable. Either way the share count goes up once for this node. Text nodes have null
        /// cascaded values, so unshared text siblings under one parent style end up with a single
        /// style.
        /// </summary>
        private CSSComputedStyle CreateComputedStyle(HtmlNode element, CSSComputedStyle parentStyle)
        {
            Dictionary<string, object> cascadedValues = this.GetCascadedValues(element);
            ComputedStyleInfo info = new ComputedStyleInfo(parentStyle, cascadedValues);

            CSSComputedStyle computedStyle;
            if (!_sharedComputedStyles.TryGetValue(info, out computedStyle))
            {
                computedStyle = _context.ComputedStyleFactory.CreateComputedStyle(_context, cascadedValues);
                if (computedStyle.IsSharable)
                    _sharedComputedStyles[info] = computedStyle;
            }

            computedStyle.IncrementShareCount();
            element.ComputedStyle = computedStyle;
            return computedStyle;
        }

        #endregion // CreateComputedStyle

        #region CreatePresentationalAttributeToDeclaredValueCallbacks

        /// <summary>
        /// Element names not listed get no presentational handling. Names that share a handler read
        /// the same attributes; for example, every heading level maps align to text-align.
        /// </summary>
        private Dictionary<string, Action<List<DeclarationInfo>, HtmlNode>> CreatePresentationalAttributeToDeclaredValueCallbacks()
        {
            return new Dictionary<string, Action<List<DeclarationInfo>, HtmlNode>>(_elementNameComparer)
            {
                { "acronym", this.GetDeclaredValuesFromPresentationalAttributes_AcronymBdoBigCenterDirStrikeTt },
                { "bdo", this.GetDeclaredValuesFromPresentationalAttributes_AcronymBdoBigCenterDirStrikeTt },
                { "big", this.GetDeclaredValuesFromPresentationalAttributes_AcronymBdoBigCenterDirStrikeTt },
                { "center", this.GetDeclaredValuesFromPresentationalAttributes_AcronymBdoBigCenterDirStrikeTt },
                { "dir", this.GetDeclaredValuesFromPresentationalAttributes_AcronymBdoBigCenterDirStrikeTt },
                { "strike", this.GetDeclaredValuesFromPresentationalAttributes_AcronymBdoBigCenterDirStrikeTt },
                { "tt", this.GetDeclaredValuesFromPresentationalAttributes_AcronymBdoBigCenterDirStrikeTt },
                { "body", this.GetDeclaredValuesFromPresentationalAttributes_Body },
                { "caption", this.GetDeclaredValuesFromPresentationalAttributes_Caption },
                { "col", this.GetDeclaredValuesFromPresentationalAttributes_ColColGroup },
                { "colgroup", this.GetDeclaredValuesFromPresentationalAttributes_ColColGroup },
                { "div", this.GetDeclaredValuesFromPresentationalAttributes_DivHxIFrameP },
                { "h1", this.GetDeclaredValuesFromPresentationalAttributes_DivHxIFrameP },
                { "h2", this.GetDeclaredValuesFromPresentationalAttributes_DivHxIFrameP },
                { "h3", this.GetDeclaredValuesFromPresentationalAttributes_DivHxIFrameP },
                { "h4", this.GetDeclaredValuesFromPresentationalAttributes_DivHxIFrameP },
                { "h5", this.GetDeclaredValuesFromPresentationalAttributes_DivHxIFrameP },
                { "h6", this.GetDeclaredValuesFromPresentationalAttributes_DivHxIFrameP },
                { "iframe", this.GetDeclaredValuesFromPresentationalAttributes_DivHxIFrameP },
                { "p", this.GetDeclaredValuesFromPresentationalAttributes_DivHxIFrameP },
                { "font", this.GetDeclaredValuesFromPresentationalAttributes_Font },
                { "hr", this.GetDeclaredValuesFromPresentationalAttributes_Hr },
                { "img", this.GetDeclaredValuesFromPresentationalAttributes_ImgObject },
                { "object", this.GetDeclaredValuesFromPresentationalAttributes_ImgObject },
                { "input", this.GetDeclaredValuesFromPresentationalAttributes_Input },
                { "li", this.GetDeclaredValuesFromPresentationalAttributes_Li },
                { "ol", this.GetDeclaredValuesFromPresentationalAttributes_OlUl },
                { "ul", this.GetDeclaredValuesFromPresentationalAttributes_OlUl },
                { "table", this.GetDeclaredValuesFromPresentationalAttributes_Table },
                { "tbody", this.GetDeclaredValuesFromPresentationalAttributes_TBodyTFootTHead },
                { "tfoot", this.GetDeclaredValuesFromPresentationalAttributes_TBodyTFootTHead },
                { "thead", this.GetDeclaredValuesFromPresentationalAttributes_TBodyTFootTHead },
                { "td", this.GetDeclaredValuesFromPresentationalAttributes_TdTh },
                { "th", this.GetDeclaredValuesFromPresentationalAttributes_TdTh },
                { "tr", this.GetDeclaredValuesFromPresentationalAttributes_Tr },
            };
        }

        #endregion // CreatePresentationalAttributeToDeclaredValueCallbacks

        #region DoesContainContentProperty

        /// <summary>
        /// Compares definition references. Lets GetDeclaredValues drop ::before and ::after when no
        /// source declared content for them.
        /// </summary>
        private static bool DoesContainContentProperty(List<DeclarationInfo> declarations)
        {
            for (int i = 0; i < declarations.Count; i++)
            {
                if (declarations[i].Definition == CSSPropertyTable.Content)
                    return true;
            }

            return false;
        }

        #endregion // DoesContainContentProperty

        #region FinalizeComputedStyle

        /// <summary>
        /// Sets computedStyle as the current style only while it is finalized, then back to null.
        /// Null styles, such as pseudo-elements that got none, are skipped.
        /// </summary>
        private void FinalizeComputedStyle(CSSComputedStyleBase computedStyle)
        {
            if (computedStyle == null)
                return;

            this.FinalizingComputedStyle = computedStyle;
            computedStyle.FinalizeComputedValues(this);
            this.FinalizingComputedStyle = null;
        }

        #endregion // FinalizeComputedStyle

        #region FinalizeComputedStylesRecursive

        /// <summary>
        /// The order matters. The element's own style is finalized while the top counter scope is
        /// still the parent's. A fresh scope is then pushed for ::before, ::first-letter,
        /// ::first-line, ::selection, the children and ::after, in that order. FinalizingElement
        /// and the parent style are saved and restored around the recursion, so every level sees
        /// its own values again after its children return.
        /// </summary>
        private void FinalizeComputedStylesRecursive(HtmlNode element)
        {
            HtmlNode previousElement = this.FinalizingElement;
            this.FinalizingElement = element;

            this.FinalizeComputedStyle(element.ComputedStyle);

            _parentCounterScopes.Push(new CounterScope());

            // Pseudo-element styles and children are all finalized with this element's style as
            // their parent style.
            CSSComputedStyleBase previousParentStyle = this.FinalizingComputedStyleParent;
            this.FinalizingComputedStyleParent = element.ComputedStyle;

            this.FinalizeComputedStyle(element.ComputedStyleForPseudoElementBefore);
            this.FinalizeComputedStyle(element.ComputedStyleForPseudoElementFirstLetter);
            this.FinalizeComputedStyle(element.ComputedStyleForPseudoElementFirstLine);
            this.FinalizeComputedStyle(element.ComputedStyleForPseudoElementSelection);

            if (element.HasChildNodes)
            {
                foreach (HtmlNode child in element.ChildNodes)
                    this.FinalizeComputedStylesRecursive(child);
            }

            // ::after is finalized after the children, so it sees counters they created or changed
            // in this element's scope and the quote level they leave behind.
            this.FinalizeComputedStyle(element.ComputedStyleForPseudoElementAfter);

            this.FinalizingComputedStyleParent = previousParentStyle;
            _parentCounterScopes.Pop();
            this.FinalizingElement = previousElement;
        }

        #endregion // FinalizeComputedStylesRecursive

        #region GetCascadedValues

        /// <summary>
        /// Later entries overwrite earlier ones for the same property, so the last entry for each
        /// property in the sorted list wins. A null list passes through as null.
        /// </summary>
        private Dictionary<string, object> GetCascadedValues(List<DeclarationInfo> declaredValues)
        {
            if (declaredValues == null)
                return null;

            Dictionary<string, object> cascadedValues = new Dictionary<string, object>();
            foreach (DeclarationInfo declaration in declaredValues)
                cascadedValues[declaration.Definition.Name] = declaration.Value;

            return cascadedValues;
        }

        #endregion // GetCascadedValues

        #region GetDeclaredValues

        /// <summary>
        /// Collects declarations in a fixed order: the user-agent sheet, presentational attributes,
        /// author sheets from the outermost scope inward, then the style attribute. The stable sort
        /// at the end only reorders entries of different rank, so among equal ranks this collection
        /// order decides and later sources win. Presentational attributes and the style attribute
        /// apply to the element itself, never to its pseudo-elements.
        /// </summary>
        private List<DeclarationInfo> GetDeclaredValues(HtmlNode element, PseudoElementType? pseudoElementType = null)
        {
            if (element.NodeType != HtmlNodeType.Element)
                return null;

            List<DeclarationInfo> declarations = new List<DeclarationInfo>();

            _addDeclaredValuesVisitor.Declarations = declarations;
            _addDeclaredValuesVisitor.PseudoElementType = pseudoElementType;
            _addDeclaredValuesVisitor.Element = element;

            // User-agent declarations always get scope level 0, whatever the document structure.
            _addDeclaredValuesVisitor.OriginImportant = DeclarationOrigin.ImportantUserAgent;
            _addDeclaredValuesVisitor.OriginNormal = DeclarationOrigin.NormalUserAgent;
            _addDeclaredValuesVisitor.ScopeLevel = 0;
            _userAgentStyleSheetInfo.AddDeclaredValuesFromSheet();

            // Handlers run before the author sheets are walked. The body handler can insert a
            // sheet into _styleSheetsInScope, and the loop below then picks it up for this same
            // element.
            if (pseudoElementType.HasValue == false)
                this.GetDeclaredValuesFromPresentationalAttributes(declarations, element);

            _addDeclaredValuesVisitor.OriginImportant = DeclarationOrigin.ImportantAuthor;
            _addDeclaredValuesVisitor.OriginNormal = DeclarationOrigin.NormalAuthor;
            // Each group carries the level of the node that owns it, so rules from a sheet scoped
            // to a deeper node carry a higher scope level.
            foreach (ScopedStyleSheets scopedStyleSheets in _styleSheetsInScope)
            {
                _addDeclaredValuesVisitor.ScopeLevel = scopedStyleSheets.ScopeLevel;
                foreach (StyleSheetInfo info in scopedStyleSheets.StyleSheets)
                    info.AddDeclaredValuesFromSheet();
            }

            if (pseudoElementType.HasValue == false)
            {
                string styleAttribute = element.GetAttributeValue("style", null);
                if (styleAttribute != null)
                {
                    StyleDeclarationBlock styleBlock = StyleSheetParser.ParseCSSAttribute(styleAttribute, null);
                    foreach (StyleDeclaration declaration in styleBlock)
                    {
                        // Inline declarations get the highest specificity. Normal ones use the
                        // current nesting level, the deepest level in play, so they outrank scoped
                        // sheets. Important ones use level 0, where important declarations rank
                        // highest because the comparer reverses scope order for them.
                        _context.GetProperty(declaration.Name).AddDeclaredValues(
                            declarations,
                            declaration.Value,
                            declaration.IsImportant ? DeclarationOrigin.ImportantAuthor : DeclarationOrigin.NormalAuthor,
                            SelectorSpecificity.Highest,
                            declaration.IsImportant ? 0 : _currentNestingLevel);
                    }
                }
            }
            else
            {
                PseudoElementType type = pseudoElementType.Value;
                if (type == PseudoElementType.Before || type == PseudoElementType.After)
                {
                    // A ::before or ::after without a content declaration from any source gets no
                    // style, and null tells callers to create none.
                    if (!DoesContainContentProperty(declarations))
                        return null;
                }
            }

            // Relies on a stable sort: declarations with equal origin, scope and specificity keep
            // their collection order. With fewer than two entries there is nothing to order.
            if (declarations.Count > 1)
                Utilities.SortMergeGeneric<DeclarationInfo>(declarations, DeclarationInfoComparer.Instance);

            return declarations;
        }

        #endregion // GetDeclaredValues

        #region GetDeclaredValuesFromPresentationalAttributes

        /// <summary>
        /// Handlers are looked up by OriginalName. Every handler adds author-origin declarations
        /// with zero specificity at scope level 0, so any author rule with a nonzero specificity
        /// overrides them, and equal-ranked author rules win by coming later.
        /// </summary>
        private void GetDeclaredValuesFromPresentationalAttributes(List<DeclarationInfo> declarations, HtmlNode element)
        {
            Action<List<DeclarationInfo>, HtmlNode> callback;
            if (_presentationalAttributeToDeclaredValueCallbacks.TryGetValue(element.OriginalName, out callback))
                callback(declarations, element);
        }

        #endregion // GetDeclaredValuesFromPresentationalAttributes

        #region GetDeclaredValuesFromPresentationalAttributes_AcronymBdoBigCenterDirStrikeTt

        /// <summary>
        /// Only the dir attribute maps to CSS for these elements; its value goes to direction as
        /// written.
        /// </summary>
        private void GetDeclaredValuesFromPresentationalAttributes_AcronymBdoBigCenterDirStrikeTt(List<DeclarationInfo> declarations, HtmlNode element)
        {
            SelectorSpecificity specificity = SelectorSpecificity.Zero;

            string dir = element.GetAttributeValue("dir", null);
            if (dir != null)
                CSSPropertyTable.Direction.AddDeclaredValues(declarations, dir, DeclarationOrigin.NormalAuthor, specificity, 0);
        }

        #endregion // GetDeclaredValuesFromPresentationalAttributes_AcronymBdoBigCenterDirStrikeTt

        #region GetDeclaredValuesFromPresentationalAttributes_Body

        private void GetDeclaredValuesFromPresentationalAttributes_Body(List<DeclarationInfo> declarations, HtmlNode element)
        {
            SelectorSpecificity specificity = SelectorSpecificity.Zero;

            // background becomes a url value for background-image without being parsed as CSS.
            string background = element.GetAttributeValue("background", null);
            if (background != null)
                CSSPropertyTable.BackgroundImage.AddDeclaredValues(declarations, new UrlValue(background), DeclarationOrigin.NormalAuthor, specificity, 0);

            string bgcolor = element.GetAttributeValue("bgcolor", null);
            if (bgcolor != null)
            {
                // The color text is wrapped in a synthetic declaration so the CSS parser turns it
                // into a value. Anything that does not parse to exactly one declaration is
                // ignored. The property is looked up by the parsed name.
                StyleDeclarationBlock block = StyleSheetParser.ParseCSSAttribute("background-color: " + bgcolor, null);
                if (block.Count == 1)
                {
                    _context.GetProperty(block[0].Name).AddDeclaredValues(declarations, block[0].Value, DeclarationOrigin.NormalAuthor, specificity, 0);
                }
            }

            string text = element.GetAttributeValue("text", null);
            if (text != null)
            {
                StyleDeclarationBlock block = StyleSheetParser.ParseCSSAttribute("color: " + text, null);
                if (block.Count == 1)
                    CSSPropertyTable.Color.AddDeclaredValues(declarations, block[0].Value, DeclarationOrigin.NormalAuthor, specificity, 0);
            }

            // Link colors cannot be declared on body itself, so they become a small sheet; for
            // example, link=red yields "a:link { color: red; } ". Doubled braces escape
            // AppendFormat. The sheet goes in front of the unscoped group when body is cascaded,
            // so it reaches elements cascaded later, and document rules of equal rank still win
            // over it.
            StringBuilder linkStyles = new StringBuilder();

            string alink = element.GetAttributeValue("alink", null);
            if (alink != null)
                linkStyles.AppendFormat("a:active {{ color: {0}; }} ", alink);

            string link = element.GetAttributeValue("link", null);
            if (link != null)
                linkStyles.AppendFormat("a:link {{ color: {0}; }} ", link);

            string vlink = element.GetAttributeValue("vlink", null);
            if (vlink != null)
                linkStyles.AppendFormat("a:visited {{ color: {0}; }} ", vlink);

            if (linkStyles.Length != 0)
                this.InsertStyleSheetAtTopOfDocument(StyleSheetParser.ParseCSSStyleSheet(new ParseContext(), linkStyles.ToString(), null));
        }

        #endregion // GetDeclaredValuesFromPresentationalAttributes_Body

        #region GetDeclaredValuesFromPresentationalAttributes_Caption

        private void GetDeclaredValuesFromPresentationalAttributes_Caption(List<DeclarationInfo> declarations, HtmlNode element)
        {
            SelectorSpecificity specificity = SelectorSpecificity.Zero;

            string align = element.GetAttributeValue("align", null);
            if (align != null)
            {
                // Matching ignores case, but the original text is passed on. left and right set
                // text-align, top and bottom set caption-side, and any other value is ignored.
                switch (align.ToLowerInvariant())
                {
                    case "left":
                    case "right":
                        CSSPropertyTable.TextAlign.AddDeclaredValues(declarations, align, DeclarationOrigin.NormalAuthor, specificity, 0);
                        break;
                    case "top":
                    case "bottom":
                        CSSPropertyTable.CaptionSide.AddDeclaredValues(declarations, align, DeclarationOrigin.NormalAuthor, specificity, 0);
                        break;
                }
            }
        }

        #endregion // GetDeclaredValuesFromPresentationalAttributes_Caption

        #region GetDeclaredValuesFromPresentationalAttributes_ColColGroup

        private void GetDeclaredValuesFromPresentationalAttributes_ColColGroup(List<DeclarationInfo> declarations, HtmlNode element)
        {
            SelectorSpecificity specificity = SelectorSpecificity.Zero;

            // align, valign and width go to their properties as the raw attribute strings.
            string align = element.GetAttributeValue("align", null);
            if (align != null)
                CSSPropertyTable.TextAlign.AddDeclaredValues(declarations, align, DeclarationOrigin.NormalAuthor, specificity, 0);

            string valign = element.GetAttributeValue("valign", null);
            if (valign != null)
                CSSPropertyTable.VerticalAlign.AddDeclaredValues(declarations, valign, DeclarationOrigin.NormalAuthor, specificity, 0);

            string width = element.GetAttributeValue("width", null);
            if (width != null)
                CSSPropertyTable.Width.AddDeclaredValues(declarations, width, DeclarationOrigin.NormalAuthor, specificity, 0);
        }

        #endregion // GetDeclaredValuesFromPresentationalAttributes_ColColGroup

        #region GetDeclaredValuesFromPresentationalAttributes_DivHxIFrameP

        private void GetDeclaredValuesFromPresentationalAttributes_DivHxIFrameP(List<DeclarationInfo> declarations, HtmlNode element)
        {
            SelectorSpecificity specificity = SelectorSpecificity.Zero;

            string align = element.GetAttributeValue("align", null);
            // align is the only presentational attribute read for div, h1 to h6, iframe and p.
            if (align != null)
                CSSPropertyTable.TextAlign.AddDeclaredValues(declarations, align, DeclarationOrigin.NormalAuthor, specificity, 0);
        }

        #endregion // GetDeclaredValuesFromPresentationalAttributes_DivHxIFrameP

        #region GetDeclaredValuesFromPresentationalAttributes_Font

        private void GetDeclaredValuesFromPresentationalAttributes_Font(List<DeclarationInfo> declarations, HtmlNode element)
        {
            SelectorSpecificity specificity = SelectorSpecificity.Zero;

            string color = element.GetAttributeValue("color", null);
            if (color != null)
            {
                // Same synthetic-declaration parsing as bgcolor, but the result is always added to
                // color.
                StyleDeclarationBlock block = StyleSheetParser.ParseCSSAttribute("color: " + color, null);
                if (block.Count == 1)
                    CSSPropertyTable.Color.AddDeclaredValues(declarations, block[0].Value, DeclarationOrigin.NormalAuthor, specificity, 0);
            }

            string face = element.GetAttributeValue("face", null);
            // face goes to font-family as the raw attribute string.
            if (face != null)
                CSSPropertyTable.FontFamily.AddDeclaredValues(declarations, face, DeclarationOrigin.NormalAuthor, specificity, 0);

            string size = element.GetAttributeValue("size", null);
            int sizeValue;
            // int.TryParse accepts surrounding whitespace and a leading sign, so "+2", " -1" and
            // "5" all parse. Text such as "large" leaves font-size unset.
            if (size != null && int.TryParse(size, out sizeValue))
            {
                string trimmedSize = size.Trim();
                // A signed size is relative to the base size 3: "+2" becomes 5 and "-1" becomes 2.
                // Results are then clamped to 1..7, so "+9" becomes 7 and "-5" becomes 1.
                if (trimmedSize.StartsWith("+") || trimmedSize.StartsWith("-"))
                    sizeValue += 3;

                sizeValue = Math.Max(1, Math.Min(sizeValue, 7));

                // Sizes 1 to 6 use the absolute-size factors and 7 uses a fixed factor of 3. The
                // factor scales the context's normal font size into a point value.
                double scale = 1d;
                switch (sizeValue)
                {
                    case 1:
                        scale = CSSUtilities.CSSAbsoluteSizeXXSmallFactor;
                        break;
                    case 2:
                        scale = CSSUtilities.CSSAbsoluteSizeSmallFactor;
                        break;
                    case 3:
                        scale = CSSUtilities.CSSAbsoluteSizeMediumFactor;
                        break;
                    case 4:
                        scale = CSSUtilities.CSSAbsoluteSizeLargeFactor;
                        break;
                    case 5:
                        scale = CSSUtilities.CSSAbsoluteSizeXLargeFactor;
                        break;
                    case 6:
                        scale = CSSUtilities.CSSAbsoluteSizeXXLargeFactor;
                        break;
                    case 7:
                        scale = 3d;
                        break;
                }

                CSSPropertyTable.FontSize.AddDeclaredValues(declarations, new DimensionValue(scale * _context.NormalFontSizePoints, "pt"), DeclarationOrigin.NormalAuthor, specificity, 0);
            }
        }

        #endregion // GetDeclaredValuesFromPresentationalAttributes_Font

        #region GetDeclaredValuesFromPresentationalAttributes_Hr

        private void GetDeclaredValuesFromPresentationalAttributes_Hr(List<DeclarationInfo> declarations, HtmlNode element)
        {
            SelectorSpecificity specificity = SelectorSpecificity.Zero;

            string align = element.GetAttributeValue("align", null);
            if (align != null)
                CSSPropertyTable.TextAlign.AddDeclaredValues(declarations, align, DeclarationOrigin.NormalAuthor, specificity, 0);

            // noshade is a boolean attribute, so only its presence counts. It adds a 2px gray bar
            // with a zero-width border.
            if (element.Attributes.Contains("noshade"))
            {
                CSSPropertyTable.Height.AddDeclaredValues(declarations, new DimensionValue(2d, "px"), DeclarationOrigin.NormalAuthor, specificity, 0);
                CSSPropertyTable.Color.AddDeclaredValues(declarations, "gray", DeclarationOrigin.NormalAuthor, specificity, 0);
                CSSPropertyTable.BorderWidth.AddDeclaredValues(declarations, 0, DeclarationOrigin.NormalAuthor, specificity, 0);
                CSSPropertyTable.BackgroundColor.AddDeclaredValues(declarations, "gray", DeclarationOrigin.NormalAuthor, specificity, 0);
            }

            // A numeric size adds a second height after the noshade one. With equal rank the later
            // entry wins, so size="5" overrides the 2px height.
            string size = element.GetAttributeValue("size", null);
            int sizeValue;
            if (size != null && int.TryParse(size, out sizeValue))
                CSSPropertyTable.Height.AddDeclaredValues(declarations, new DimensionValue(sizeValue, "px"), DeclarationOrigin.NormalAuthor, specificity, 0);

            // A plain integer width is pixels. Otherwise a trailing % after an integer becomes a
            // percentage, so "50%" gives 50%. Anything else, such as "50px", is ignored.
            string width = element.GetAttributeValue("width", null);
            if (width != null)
            {
                int widthPixels;
                if (int.TryParse(width, out widthPixels))
                {
                    CSSPropertyTable.Width.AddDeclaredValues(declarations, new DimensionValue(widthPixels, "px"), DeclarationOrigin.NormalAuthor, specificity, 0);
                    return;
                }

                int widthPercent;
                if (width.EndsWith("%") && int.TryParse(width.Substring(0, width.Length - 1), out widthPercent))
                    CSSPropertyTable.Width.AddDeclaredValues(declarations, new PercentValue(widthPercent), DeclarationOrigin.NormalAuthor, specificity, 0);
            }
        }

        #endregion // GetDeclaredValuesFromPresentationalAttributes_Hr

        #region GetDeclaredValuesFromPresentationalAttributes_ImgObject

        private void GetDeclaredValuesFromPresentationalAttributes_ImgObject(List<DeclarationInfo> declarations, HtmlNode element)
        {
            SelectorSpecificity specificity = SelectorSpecificity.Zero;

            string align = element.GetAttributeValue("align", null);
            // align goes to float as written.
            if (align != null)
                CSSPropertyTable.Float.AddDeclaredValues(declarations, align, DeclarationOrigin.NormalAuthor, specificity, 0);

            string border = element.GetAttributeValue("border", null);
            int borderWidth;
            // An integer border such as "2" becomes a 2px solid black border through the border
            // shorthand. A non-integer value adds nothing.
            if (border != null && int.TryParse(border, out borderWidth))
            {
                CSSPropertyTable.Border.AddDeclaredValues(
                    declarations,
                    new object[] { new DimensionValue(borderWidth, "px"), "solid", "black" },
                    DeclarationOrigin.NormalAuthor,
                    specificity,
                    0);
            }

            string hspace = element.GetAttributeValue("hspace", null);
            string vspace = element.GetAttributeValue("vspace", null);
            if (hspace != null || vspace != null)
            {
                int horizontalSpace;
                int verticalSpace;
                // The non-short-circuit | makes both TryParse calls run, so both out variables are
                // assigned, and a missing or unparseable side stays 0. hspace="5" alone gives a
                // margin of 0px 5px: vertical first, as in the two-value margin form.
                if (int.TryParse(hspace, out horizontalSpace) | int.TryParse(vspace, out verticalSpace))
                {
                    CSSPropertyTable.Margin.AddDeclaredValues(
                        declarations,
                        new object[] { new DimensionValue(verticalSpace, "px"), new DimensionValue(horizontalSpace, "px") },
                        DeclarationOrigin.NormalAuthor,
                        specificity,
                        0);
                }
            }
        }

        #endregion // GetDeclaredValuesFromPresentationalAttributes_ImgObject

        #region GetDeclaredValuesFromPresentationalAttributes_Input

        private void GetDeclaredValuesFromPresentationalAttributes_Input(List<DeclarationInfo> declarations, HtmlNode element)
        {
            SelectorSpecificity specificity = SelectorSpecificity.Zero;

            string align = element.GetAttributeValue("align", null);
            // For input, align maps to float rather than text alignment.
            if (align != null)
                CSSPropertyTable.Float.AddDeclaredValues(declarations, align, DeclarationOrigin.NormalAuthor, specificity, 0);
        }

        #endregion // GetDeclaredValuesFromPresentationalAttributes_Input

        #region GetDeclaredValuesFromPresentationalAttributes_Li

        private void GetDeclaredValuesFromPresentationalAttributes_Li(List<DeclarationInfo> declarations, HtmlNode element)
        {
            SelectorSpecificity specificity = SelectorSpecificity.Zero;

            string type = element.GetAttributeValue("type", null);
            if (type != null)
            {
                // "1", "a", "A", "i" and "I" map to list-style keywords. Any other text goes to
                // list-style-type unchanged.
                string listStyleType = GetListStyleTypeFromType(type);
                CSSPropertyTable.ListStyleType.AddDeclaredValues(declarations, listStyleType, DeclarationOrigin.NormalAuthor, specificity, 0);
            }
        }

        #endregion // GetDeclaredValuesFromPresentationalAttributes_Li

        #region GetDeclaredValuesFromPresentationalAttributes_OlUl

        private void GetDeclaredValuesFromPresentationalAttributes_OlUl(List<DeclarationInfo> declarations, HtmlNode element)
        {
            SelectorSpecificity specificity = SelectorSpecificity.Zero;

            // compact is a boolean attribute and tightens lines to 80% line height.
            if (element.Attributes.Contains("compact"))
                CSSPropertyTable.LineHeight.AddDeclaredValues(declarations, new PercentValue(80d), DeclarationOrigin.NormalAuthor, specificity, 0);

            string type = element.GetAttributeValue("type", null);
            if (type != null)
            {
                string listStyleType = GetListStyleTypeFromType(type);
                CSSPropertyTable.ListStyleType.AddDeclaredValues(declarations, listStyleType, DeclarationOrigin.NormalAuthor, specificity, 0);
            }
        }

        #endregion // GetDeclaredValuesFromPresentationalAttributes_OlUl

        #region GetDeclaredValuesFromPresentationalAttributes_Table

        private void GetDeclaredValuesFromPresentationalAttributes_Table(List<DeclarationInfo> declarations, HtmlNode element)
        {
            SelectorSpecificity specificity = SelectorSpecificity.Zero;

            string align = element.GetAttributeValue("align", null);
            if (align != null)
                CSSPropertyTable.Float.AddDeclaredValues(declarations, align, DeclarationOrigin.NormalAuthor, specificity, 0);

            string bgcolor = element.GetAttributeValue("bgcolor", null);
            if (bgcolor != null)
            {
                StyleDeclarationBlock block = StyleSheetParser.ParseCSSAttribute("background-color: " + bgcolor, null);
                if (block.Count == 1)
                {
                    _context.GetProperty(block[0].Name).AddDeclaredValues(declarations, block[0].Value, DeclarationOrigin.NormalAuthor, specificity, 0);
                }
            }

            string border = element.GetAttributeValue("border", null);
            int borderWidth;
            // A zero or non-integer border adds nothing. border="1" gives 1px solid black, and
            // larger widths give an outset gray border, so border="3" gives 3px outset gray.
            if (border != null && int.TryParse(border, out borderWidth) && borderWidth != 0)
            {
                string borderStyle = borderWidth == 1 ? "solid" : "outset";
                string borderColor = borderWidth == 1 ? "black" : "gray";
                CSSPropertyTable.Border.AddDeclaredValues(
                    declarations,
                    new object[] { new DimensionValue(borderWidth, "px"), borderStyle, borderColor },
                    DeclarationOrigin.NormalAuthor,
                    specificity,
                    0);

                // Replaces the flag on top of the stack, which GetSpecifiedValuesRecursive pushed
                // for this table before building its style. Cells see it while inside this table,
                // but not inside a nested table, which pushes its own entry.
                if (_tablesHaveBorderAttribute.Count != 0)
                {
                    _tablesHaveBorderAttribute.Pop();
                    _tablesHaveBorderAttribute.Push(true);
                }
            }
        }

        #endregion // GetDeclaredValuesFromPresentationalAttributes_Table

        #region GetDeclaredValuesFromPresentationalAttributes_TBodyTFootTHead

        private void GetDeclaredValuesFromPresentationalAttributes_TBodyTFootTHead(List<DeclarationInfo> declarations, HtmlNode element)
        {
            SelectorSpecificity specificity = SelectorSpecificity.Zero;

            string align = element.GetAttributeValue("align", null);
            if (align != null)
                CSSPropertyTable.TextAlign.AddDeclaredValues(declarations, align, DeclarationOrigin.NormalAuthor, specificity, 0);

            string valign = element.GetAttributeValue("valign", null);
            if (valign != null)
                CSSPropertyTable.VerticalAlign.AddDeclaredValues(declarations, valign, DeclarationOrigin.NormalAuthor, specificity, 0);
        }

        #endregion // GetDeclaredValuesFromPresentationalAttributes_TBodyTFootTHead

        #region GetDeclaredValuesFromPresentationalAttributes_TdTh

        private void GetDeclaredValuesFromPresentationalAttributes_TdTh(List<DeclarationInfo> declarations, HtmlNode element)
        {
            SelectorSpecificity specificity = SelectorSpecificity.Zero;

            // Compares Name exactly against th. The centered default is added before align, so an
            // explicit align, added later with equal rank, overrides it.
            if (element.Name == "th")
                CSSPropertyTable.TextAlign.AddDeclaredValues(declarations, "center", DeclarationOrigin.NormalAuthor, specificity, 0);

            // Cells get a 1px solid black border when the nearest enclosing table being walked had
            // a non-zero border attribute.
            if (_tablesHaveBorderAttribute.Count != 0 && _tablesHaveBorderAttribute.Peek())
            {
                CSSPropertyTable.Border.AddDeclaredValues(
                    declarations,
                    new object[] { new DimensionValue(1d, "px"), "solid", "black" },
                    DeclarationOrigin.NormalAuthor,
                    specificity,
                    0);
            }

            string align = element.GetAttributeValue("align", null);
            if (align != null)
                CSSPropertyTable.TextAlign.AddDeclaredValues(declarations, align, DeclarationOrigin.NormalAuthor, specificity, 0);

            string bgcolor = element.GetAttributeValue("bgcolor", null);
            if (bgcolor != null)
            {
                StyleDeclarationBlock block = StyleSheetParser.ParseCSSAttribute("background-color: " + bgcolor, null);
                if (block.Count == 1)
                {
                    _context.GetProperty(block[0].Name).AddDeclaredValues(declarations, block[0].Value, DeclarationOrigin.NormalAuthor, specificity, 0);
                }
            }

            // Same pixel-or-percent rule as width: "40" is 40px, "25%" is 25%, anything else is
            // ignored.
            string height = element.GetAttributeValue("height", null);
            if (height != null)
            {
                int heightPixels;
                if (int.TryParse(height, out heightPixels))
                {
                    CSSPropertyTable.Height.AddDeclaredValues(declarations, new DimensionValue(heightPixels, "px"), DeclarationOrigin.NormalAuthor, specificity, 0);
                }
                else
                {
                    int heightPercent;
                    if (height.EndsWith("%") && int.TryParse(height.Substring(0, height.Length - 1), out heightPercent))
                        CSSPropertyTable.Height.AddDeclaredValues(declarations, new PercentValue(heightPercent), DeclarationOrigin.NormalAuthor, specificity, 0);
                }
            }

            // nowrap is a boolean attribute; its presence alone maps to white-space: nowrap.
            if (element.Attributes.Contains("nowrap"))
                CSSPropertyTable.WhiteSpace.AddDeclaredValues(declarations, "nowrap", DeclarationOrigin.NormalAuthor, specificity, 0);

            string valign = element.GetAttributeValue("valign", null);
            if (valign != null)
                CSSPropertyTable.VerticalAlign.AddDeclaredValues(declarations, valign, DeclarationOrigin.NormalAuthor, specificity, 0);

            string width = element.GetAttributeValue("width", null);
            if (width != null)
            {
                int widthPixels;
                if (int.TryParse(width, out widthPixels))
                {
                    CSSPropertyTable.Width.AddDeclaredValues(declarations, new DimensionValue(widthPixels, "px"), DeclarationOrigin.NormalAuthor, specificity, 0);
                    return;
                }

                int widthPercent;
                if (width.EndsWith("%") && int.TryParse(width.Substring(0, width.Length - 1), out widthPercent))
                    CSSPropertyTable.Width.AddDeclaredValues(declarations, new PercentValue(widthPercent), DeclarationOrigin.NormalAuthor, specificity, 0);
            }
        }

        #endregion // GetDeclaredValuesFromPresentationalAttributes_TdTh

        #region GetDeclaredValuesFromPresentationalAttributes_Tr

        private void GetDeclaredValuesFromPresentationalAttributes_Tr(List<DeclarationInfo> declarations, HtmlNode element)
        {
            SelectorSpecificity specificity = SelectorSpecificity.Zero;

            string align = element.GetAttributeValue("align", null);
            if (align != null)
                CSSPropertyTable.TextAlign.AddDeclaredValues(declarations, align, DeclarationOrigin.NormalAuthor, specificity, 0);

            string bgcolor = element.GetAttributeValue("bgcolor", null);
            if (bgcolor != null)
            {
                StyleDeclarationBlock block = StyleSheetParser.ParseCSSAttribute("background-color: " + bgcolor, null);
                if (block.Count == 1)
                {
                    _context.GetProperty(block[0].Name).AddDeclaredValues(declarations, block[0].Value, DeclarationOrigin.NormalAuthor, specificity, 0);
                }
            }

            string valign = element.GetAttributeValue("valign", null);
            if (valign != null)
                CSSPropertyTable.VerticalAlign.AddDeclaredValues(declarations, valign, DeclarationOrigin.NormalAuthor, specificity, 0);
        }

        #endregion // GetDeclaredValuesFromPresentationalAttributes_Tr

        #region GetListStyleTypeFromType

        /// <summary>
        /// Case-sensitive: "1", "a", "A", "i" and "I" map to list-style keywords. Anything else,
        /// such as "square", is returned unchanged.
        /// </summary>
        private static string GetListStyleTypeFromType(string typeValue)
        {
            switch (typeValue)
            {
                case "1":
                    return "decimal";
                case "a":
                    return "lower-alpha";
                case "A":
                    return "upper-alpha";
                case "i":
                    return "lower-roman";
                case "I":
                    return "upper-roman";
                default:
                    return typeValue;
            }
        }

        #endregion // GetListStyleTypeFromType

        #region GetPseudoElementSpecifiedValues

        /// <summary>
        /// Each pseudo-element is cascaded only if some included sheet selects it. These styles
        /// come straight from the factory, bypassing the sharing cache and the share count.
        /// </summary>
        private void GetPseudoElementSpecifiedValues(HtmlNode element)
        {
            Dictionary<string, object> cascadedValues;

            if (this.IsPseudoElementPossible(PossiblePseudoElements.Before))
            {
                cascadedValues = this.GetCascadedValues(element, PseudoElementType.Before);
                if (cascadedValues != null)
                    element.ComputedStyleForPseudoElementBefore = _context.ComputedStyleFactory.CreateComputedStyle(_context, cascadedValues);
            }

            if (this.IsPseudoElementPossible(PossiblePseudoElements.After))
            {
                cascadedValues = this.GetCascadedValues(element, PseudoElementType.After);
                if (cascadedValues != null)
                    element.ComputedStyleForPseudoElementAfter = _context.ComputedStyleFactory.CreateComputedStyle(_context, cascadedValues);
            }

            if (this.IsPseudoElementPossible(PossiblePseudoElements.FirstLetter))
            {
                cascadedValues = this.GetCascadedValues(element, PseudoElementType.FirstLetter);
                if (cascadedValues != null)
                    element.ComputedStyleForPseudoElementFirstLetter = _context.ComputedStyleFactory.CreateComputedStyle(_context, cascadedValues);
            }

            if (this.IsPseudoElementPossible(PossiblePseudoElements.FirstLine))
            {
                cascadedValues = this.GetCascadedValues(element, PseudoElementType.FirstLine);
                if (cascadedValues != null)
                    element.ComputedStyleForPseudoElementFirstLine = _context.ComputedStyleFactory.CreateComputedStyle(_context, cascadedValues);
            }

            if (this.IsPseudoElementPossible(PossiblePseudoElements.Selection))
            {
                cascadedValues = this.GetCascadedValues(element, PseudoElementType.Selection);
                if (cascadedValues != null)
                    element.ComputedStyleForPseudoElementSelection = _context.ComputedStyleFactory.CreateComputedStyle(_context, cascadedValues);
            }
        }

        #endregion // GetPseudoElementSpecifiedValues

        #region GetSpecifiedValuesRecursive

        /// <summary>
        /// Builds the computed style for element and its subtree top-down, passing each node's
        /// style to its children as parentStyle. Scoped sheets and table border flags are pushed on
        /// entry and popped on exit, so only descendants see them.
        /// </summary>
        private void GetSpecifiedValuesRecursive(HtmlNode element, CSSComputedStyle parentStyle)
        {
            // The level is raised before the scoped-sheet lookup, so sheets scoped to this node
            // get this node's level. It is lowered, and the group removed, on the way out, keeping
            // both in step with the recursion.
            _currentNestingLevel++;

            bool addedScopedStyleSheets = false;
            List<StyleSheetInfo> scopedStyleSheets;
            if (_scopedStyleSheets.TryGetValue(element, out scopedStyleSheets))
            {
                _styleSheetsInScope.Add(new ScopedStyleSheets(scopedStyleSheets, _currentNestingLevel));
                addedScopedStyleSheets = true;
            }

            HtmlNodeType nodeType = element.NodeType;

            // Text within an element that uses an inline box shares the style of that element.
            bool sharesParentStyle = false;
            if (nodeType == HtmlNodeType.Text)
            {
                HtmlNode parent = element.ParentNode;
                if (parent.NodeType == HtmlNodeType.Element)
                {
                    bool usesInlineBox = false;
                    // Display is computed with the parent as the current element and parentStyle
                    // as its style. A text node inside an inline-box parent then reuses that same
                    // style object without a share count.
                    this.PerformComputation(parent, parentStyle, () =>
                    {
                        usesInlineBox = CSSUtilities.UsesInlineBox((CSSDisplay)CSSPropertyTable.Display.GetComputedValue(this));
                    });

                    sharesParentStyle = usesInlineBox;
                }
            }

            if (sharesParentStyle)
            {
                element.ComputedStyle = parentStyle;
            }
            else if (nodeType == HtmlNodeType.Text || nodeType == HtmlNodeType.Element)
            {
                // The flag is pushed before the table's own style is built, because the table
                // handler sets it while reading the table's presentational attributes.
                bool isTable = _elementNameComparer.Equals(element.OriginalName, "table");
                if (isTable)
                    _tablesHaveBorderAttribute.Push(false);

                CSSComputedStyle computedStyle = this.CreateComputedStyle(element, parentStyle);
                this.GetPseudoElementSpecifiedValues(element);

                if (element.HasChildNodes)
                {
                    foreach (HtmlNode child in element.ChildNodes)
                        this.GetSpecifiedValuesRecursive(child, computedStyle);
                }

                if (isTable)
                    _tablesHaveBorderAttribute.Pop();
            }
            else if (nodeType == HtmlNodeType.Document)
            {
                // The document node gets no style of its own, and its children start with no
                // parent style. Other node types get no style, and their children are not visited.
                foreach (HtmlNode child in element.ChildNodes)
                    this.GetSpecifiedValuesRecursive(child, null);
            }

            _currentNestingLevel--;

            if (addedScopedStyleSheets)
                _styleSheetsInScope.RemoveAt(_styleSheetsInScope.Count - 1);
        }

        #endregion // GetSpecifiedValuesRecursive

        #region InsertStyleSheetAtTopOfDocument

        /// <summary>
        /// Places the sheet first in the outermost level-0 group, or creates that group if the
        /// first entry is scoped. It then precedes every document sheet in collection order and
        /// loses ties to them. ScopedStyleSheets holds its list by reference, so inserting through
        /// the copy read from index 0 changes the stored group. The sheet is also scanned for
        /// pseudo-element selectors.
        /// </summary>
        private void InsertStyleSheetAtTopOfDocument(CSSStyleSheet styleSheet)
        {
            StyleSheetInfo info = new StyleSheetInfo(this, styleSheet);

            if (_styleSheetsInScope.Count == 0 || _styleSheetsInScope[0].ScopeLevel != 0)
                _styleSheetsInScope.Insert(0, new ScopedStyleSheets(new List<StyleSheetInfo>() { info }, 0));
            else
                _styleSheetsInScope[0].StyleSheets.Insert(0, info);

            this.OnStyleSheetIncluded(styleSheet);
        }

        #endregion // InsertStyleSheetAtTopOfDocument

        #region IsPseudoElementPossible

        /// <summary>
        /// True only when every bit of flag is set.
        /// </summary>
        private bool IsPseudoElementPossible(PossiblePseudoElements flag)
        {
            return (_possiblePseudoElements & flag) == flag;
        }

        #endregion // IsPseudoElementPossible

        #region MergePropertiesCore

        /// <summary>
        /// After each declaration gets a chance to merge into a shorthand, the four border sides
        /// are counted. They collapse into one border declaration only if all four were found with
        /// equal values and equal importance.
        /// </summary>
        private void MergePropertiesCore(StyleDeclarationBlock style, CSSComputedStyleBase computedStyle)
        {
            int borderSideCount = 0;
            object[] commonBorderValue = null;
            bool commonBorderIsImportant = false;

            for (int i = 0; i < style.Count; i++)
            {
                StyleDeclaration declaration = style[i];
                // The merge replaces only the local copy of the declaration, which the border
                // check below then inspects.
                this.TryMergeSinglePropertyDeclaration(style, computedStyle, ref declaration);

                object[] values = declaration.Value as object[];
                if (values == null)
                    continue;

                PropertyDefinitionBase property = _context.GetProperty(declaration.Name);
                if (property == CSSPropertyTable.BorderTop ||
                    property == CSSPropertyTable.BorderRight ||
                    property == CSSPropertyTable.BorderBottom ||
                    property == CSSPropertyTable.BorderLeft)
                {
                    if (borderSideCount == 0)
                    {
                        commonBorderValue = values;
                        commonBorderIsImportant = declaration.IsImportant;
                    }
                    else if (commonBorderIsImportant != declaration.IsImportant ||
                        !CSSValueEqualityComparer.Instance.Equals(values, commonBorderValue))
                    {
                        commonBorderValue = null;
                    }

                    borderSideCount++;
                }
            }

            // For example, four sides of 1px solid red become a single border: 1px solid red at
            // the front of the block. One differing side or importance flag sets commonBorderValue
            // to null and keeps all four.
            if (borderSideCount == 4 && commonBorderValue != null)
            {
                style.Remove(CSSPropertyTable.BorderTop.Name);
                style.Remove(CSSPropertyTable.BorderRight.Name);
                style.Remove(CSSPropertyTable.BorderBottom.Name);
                style.Remove(CSSPropertyTable.BorderLeft.Name);
                style.Insert(0, new StyleDeclaration(CSSPropertyTable.Border.Name, commonBorderValue, commonBorderIsImportant));
            }
        }

        #endregion // MergePropertiesCore

        #region OnPseudoElementStyled

        private void OnPseudoElementStyled(PossiblePseudoElements flag)
        {
            _possiblePseudoElements |= flag;
        }

        #endregion // OnPseudoElementStyled

        #region OnStyleSheetIncluded

        /// <summary>
        /// Stops as soon as every pseudo-element flag is set, since no further rule can add one.
        /// </summary>
        private void OnStyleSheetIncluded(CSSStyleSheet styleSheet)
        {
            foreach (Rule rule in styleSheet.Rules)
            {
                if (_possiblePseudoElements == PossiblePseudoElements.All)
                    return;

                rule.Accept(_possiblePseudoElementRuleVisitor);
            }
        }

        #endregion // OnStyleSheetIncluded

        #region PerformComputation

        /// <summary>
        /// Sets the current element and style, runs computation, then sets them to null rather than
        /// restoring earlier values. The parent style is only touched when the element has a
        /// parent, so for a parentless node whatever parent style was set before stays in place.
        /// </summary>
        private void PerformComputation(HtmlNode element, CSSComputedStyleBase computedStyle, Action computation)
        {
            if (element.ParentNode != null)
                this.FinalizingComputedStyleParent = element.ParentNode.ComputedStyle;

            this.FinalizingElement = element;
            this.FinalizingComputedStyle = computedStyle;

            computation();

            this.FinalizingComputedStyle = null;
            this.FinalizingElement = null;

            if (element.ParentNode != null)
                this.FinalizingComputedStyleParent = null;
        }

        #endregion // PerformComputation

        #region TryMergeSinglePropertyDeclaration

        /// <summary>
        /// Declarations already holding shorthand values, and properties belonging to no shorthand,
        /// are left alone. Otherwise each owning shorthand is tried in turn, and the first merged
        /// declaration replaces declaration through the ref.
        /// </summary>
        private void TryMergeSinglePropertyDeclaration(StyleDeclarationBlock style, CSSComputedStyleBase computedStyle, ref StyleDeclaration declaration)
        {
            if (declaration.Value is object[])
                return;

            SinglePropertyDefinitionBase property = _context.GetSingleProperty(declaration.Name);
            if (!property.IsInShorthandProperty)
                return;

            foreach (ShorthandPropertyDefinitionBase shorthandProperty in property.GetOwningShorthandProperties())
            {
                StyleDeclaration mergedDeclaration = shorthandProperty.TryMergeSubProperties(this, style, computedStyle);
                if (mergedDeclaration != null)
                {
                    declaration = mergedDeclaration;
                    return;
                }
            }
        }

        #endregion // TryMergeSinglePropertyDeclaration

        #endregion // Private Methods

        #region Properties

        #region Context

        public CSSCascadeContext Context
        {
            get { return _context; }
        }

        #endregion // Context

        #region CurrentQuoteLevel

        /// <summary>
        /// Nesting depth of quotes, changed only through IncrementQuoteLevel and
        /// DecrementQuoteLevel.
        /// </summary>
        public int CurrentQuoteLevel
        {
            get;
            private set;
        }

        #endregion // CurrentQuoteLevel

        #region FinalizingComputedStyle

        /// <summary>
        /// The style currently being computed, finalized or merged; null between computations.
        /// </summary>
        public CSSComputedStyleBase FinalizingComputedStyle
        {
            get;
            private set;
        }

        #endregion // FinalizingComputedStyle

        #region FinalizingComputedStyleParent

        /// <summary>
        /// Style of the parent of the node being processed, set by the passes and by
        /// PerformComputation.
        /// </summary>
        public CSSComputedStyleBase FinalizingComputedStyleParent
        {
            get;
            private set;
        }

        #endregion // FinalizingComputedStyleParent

        #region FinalizingElement

        /// <summary>
        /// The node being processed. The recursive finalize pass saves and restores it around each
        /// child.
        /// </summary>
        public HtmlNode FinalizingElement
        {
            get;
            private set;
        }

        #endregion // FinalizingElement

        #endregion // Properties

        #region AddDeclaredValuesVisitor Class

        /// <summary>
        /// Turns every applicable style rule into declarations for the configured element and
        /// pseudo-element. Charset, font-face, namespace, page and other unhandled rule kinds add
        /// nothing.
        /// </summary>
        private class AddDeclaredValuesVisitor : RuleVisitor
        {
            #region Member Variables

            private readonly CSSCascader _owner;

            #endregion // Member Variables

            #region Constructor

            public AddDeclaredValuesVisitor(CSSCascader owner)
            {
                _owner = owner;
            }

            #endregion // Constructor

            #region Base Class Overrides

            #region DefaultVisit

            public override void DefaultVisit(Rule rule)
            {
            }

            #endregion // DefaultVisit

            #region VisitCharsetRule

            public override void VisitCharsetRule(CharsetRule rule)
            {
            }

            #endregion // VisitCharsetRule

            #region VisitFontFaceRule

            public override void VisitFontFaceRule(FontFaceRule rule)
            {
            }

            #endregion // VisitFontFaceRule

            #region VisitImportRule

            /// <summary>
            /// Rules of an imported sheet whose media match are walked in place, with the importing
            /// sheet's origin and scope level.
            /// </summary>
            public override void VisitImportRule(ImportRule rule)
            {
                if (rule.StyleSheet != null &&
                    rule.Media.IsMediaAllowed(_owner._context.MediaContext))
                {
                    foreach (Rule subRule in rule.StyleSheet.Rules)
                        subRule.Accept(this);
                }
            }

            #endregion // VisitImportRule

            #region VisitMediaRule

            public override void VisitMediaRule(MediaRule rule)
            {
                // Nested rules are walked only when the media query matches the context's media.
                if (rule.Media.IsMediaAllowed(_owner._context.MediaContext))
                {
                    foreach (Rule subRule in rule.Rules)
                        subRule.Accept(this);
                }
            }

            #endregion // VisitMediaRule

            #region VisitNamespaceRule

            public override void VisitNamespaceRule(NamespaceRule rule)
            {
            }

            #endregion // VisitNamespaceRule

            #region VisitPageRule

            public override void VisitPageRule(PageRule rule)
            {
            }

            #endregion // VisitPageRule

            #region VisitStyleRule

            public override void VisitStyleRule(StyleRule rule)
            {
                SelectorSpecificity specificity;
                // The selector reports the specificity of the match. Each declaration is handed to
                // its property definition, which adds entries keyed by single properties to the
                // shared list.
                if (rule.Selector.DoesApplyTo(
                    new SelectorQueryInfo(
                        rule.ParentStyleSheet,
                        this.Element,
                        this.PseudoElementType),
                    out specificity))
                {
                    foreach (StyleDeclaration declaration in rule.Style)
                        _owner._context.GetProperty(declaration.Name).AddDeclaredValues(
                            this.Declarations,
                            declaration.Value,
                            declaration.IsImportant ? this.OriginImportant : this.OriginNormal,
                            specificity,
                            this.ScopeLevel);
                }
            }

            #endregion // VisitStyleRule

            #endregion // Base Class Overrides

            #region Properties

            #region Declarations

            /// <summary>
            /// The list being filled for the current element; replaced by GetDeclaredValues on each
            /// call.
            /// </summary>
            public List<DeclarationInfo> Declarations
            {
                get;
                set;
            }

            #endregion // Declarations

            #region Element

            public HtmlNode Element
            {
                get;
                set;
            }

            #endregion // Element

            #region OriginImportant

            public DeclarationOrigin OriginImportant
            {
                get;
                set;
            }

            #endregion // OriginImportant

            #region OriginNormal

            public DeclarationOrigin OriginNormal
            {
                get;
                set;
            }

            #endregion // OriginNormal

            #region PseudoElementType

            /// <summary>
            /// Null means the element itself rather than one of its pseudo-elements.
            /// </summary>
            public PseudoElementType? PseudoElementType
            {
                get;
                set;
            }

            #endregion // PseudoElementType

            #region ScopeLevel

            /// <summary>
            /// Copied into every declaration added, so the comparer can rank scoped sheets.
            /// </summary>
            public int ScopeLevel
            {
                get;
                set;
            }

            #endregion // ScopeLevel

            #endregion // Properties
        }

        #endregion // AddDeclaredValuesVisitor Class

        #region ComputedStyleInfo Struct

        /// <summary>
        /// Key for the sharing cache. Two keys are equal only when they reference the same parent
        /// style object and their cascaded dictionaries hold the same names with Object.Equals
        /// values.
        /// </summary>
        internal struct ComputedStyleInfo
        {
            #region Member Variables

            private readonly Dictionary<string, object> _cascadedValues;
            private readonly CSSComputedStyle _parentStyle;
            private readonly int _hashCode;

            #endregion // Member Variables

            #region Constructor

            public ComputedStyleInfo(CSSComputedStyle parentStyle, Dictionary<string, object> cascadedValues)
            {
                _parentStyle = parentStyle;
                _cascadedValues = cascadedValues;
                // Hashed once at construction, so the dictionary must not change after the key is
                // built or the stored hash goes stale.
                _hashCode = GetHashCode(_parentStyle, _cascadedValues);
            }

            #endregion // Constructor

            #region Base Class Overrides

            public override bool Equals(object obj)
            {
                if (!(obj is ComputedStyleInfo))
                    return false;

                ComputedStyleInfo other = (ComputedStyleInfo)obj;

                if (_parentStyle != other._parentStyle)
                    return false;

                // Same reference, including both null as for text nodes, means equal without
                // comparing entries.
                if (_cascadedValues == other._cascadedValues)
                    return true;

                if (_cascadedValues == null || other._cascadedValues == null)
                    return false;

                if (_cascadedValues.Count != other._cascadedValues.Count)
                    return false;

                foreach (KeyValuePair<string, object> pair in _cascadedValues)
                {
                    object value;
                    if (!other._cascadedValues.TryGetValue(pair.Key, out value))
                        return false;

                    if (!Object.Equals(pair.Value, value))
                        return false;
                }

                return true;
            }

            public override int GetHashCode()
            {
                return _hashCode;
            }

            #endregion // Base Class Overrides

            #region Methods

            #region GetHashCode

            /// <summary>
            /// Uses the parent style and the property names only, not the values, and combines
            /// names with XOR, so dictionary enumeration order does not matter. Keys equal under
            /// Equals have the same names and count, so they hash alike. A null parent or null
            /// dictionary contributes nothing.
            /// </summary>
            public static int GetHashCode(CSSComputedStyle parentStyle, Dictionary<string, object> cascadedValues)
            {
                int hashCode = parentStyle == null ? 0 : parentStyle.GetHashCode();
                if (cascadedValues != null)
                {
                    hashCode ^= cascadedValues.Count;
                    foreach (string name in cascadedValues.Keys)
                        hashCode ^= name.GetHashCode();
                }

                return hashCode;
            }

            #endregion // GetHashCode

            #endregion // Methods
        }

        #endregion // ComputedStyleInfo Struct

        #region Counter Class

        private class Counter
        {
            #region Properties

            #region Value

            public int Value
            {
                get;
                set;
            }

            #endregion // Value

            #endregion // Properties
        }

        #endregion // Counter Class

        #region CounterScope Class

        private class CounterScope
        {
            #region Member Variables

            /// <summary>
            /// Created only on the first GetCounter call; TryGetCounter never creates it.
            /// </summary>
            private Dictionary<string, Counter> _counters;

            #endregion // Member Variables

            #region Methods

            #region GetCounter

            public Counter GetCounter(string counterName)
            {
                if (_counters == null)
                    _counters = new Dictionary<string, Counter>();

                Counter counter;
                if (!_counters.TryGetValue(counterName, out counter))
                    _counters[counterName] = counter = new Counter();

                return counter;
            }

            #endregion // GetCounter

            #region TryGetCounter

            public bool TryGetCounter(string counterName, out Counter counter)
            {
                if (_counters == null)
                {
                    counter = null;
                    return false;
                }

                return _counters.TryGetValue(counterName, out counter);
            }

            #endregion // TryGetCounter

            #endregion // Methods
        }

        #endregion // CounterScope Class

        #region DeclarationInfo Struct

        /// <summary>
        /// One candidate value for one single property, carrying the rank fields the comparer sorts
        /// on.
        /// </summary>
        public struct DeclarationInfo
        {
            #region Member Variables

            public readonly SinglePropertyDefinitionBase Definition;
            public readonly DeclarationOrigin Origin;
            /// <summary>
            /// Nesting level of the node owning the source sheet. It is 0 for unscoped sheets, the
            /// user-agent sheet, presentational attributes and important inline declarations.
            /// </summary>
            public readonly int ScopeLevel;
            public readonly SelectorSpecificity Specificity;
            public readonly Object Value;

            #endregion // Member Variables

            #region Constructor

            public DeclarationInfo(
                SinglePropertyDefinitionBase definition,
                Object value,
                DeclarationOrigin origin,
                SelectorSpecificity specificity,
                int scopeLevel)
            {
                this.Definition = definition;
                this.Origin = origin;
                this.ScopeLevel = scopeLevel;
                this.Specificity = specificity;
                this.Value = value;
            }

            #endregion // Constructor

            #region Base Class Overrides

            public override string ToString()
            {
                return string.Format(
                    "{0}: {1}; from {2}; specificity - {3}",
                    this.Definition.Name,
                    this.Value,
                    this.Origin,
                    this.Specificity);
            }

            #endregion // Base Class Overrides
        }

        #endregion // DeclarationInfo Struct

        #region DeclarationInfoComparer Class

        private class DeclarationInfoComparer : IComparer<DeclarationInfo>
        {
            // Prevent instantiation and derivation
            
            private DeclarationInfoComparer()
            {
            }

            /// <summary>
            /// Orders declarations so the winner comes last, because GetCascadedValues lets later
            /// entries overwrite earlier ones. The order keys are origin, then scope level, then
            /// specificity.
            /// </summary>
            public int Compare(DeclarationInfo x, DeclarationInfo y)
            {
                // y minus x puts the higher origin byte first, so entries whose origin has the
                // lower byte value come later and win.
                int result = (byte)y.Origin - (byte)x.Origin;
                if (result != 0)
                    return result;

                // For non-important declarations (meaning the reverse is true),
                // the inner-most scope wins, while for important declarations,
                // the outer-most scope wins.

                if (CSSUtilities.IsImportant(x.Origin))
                    result = y.ScopeLevel.CompareTo(x.ScopeLevel);
                else
                    result = x.ScopeLevel.CompareTo(y.ScopeLevel);

                if (result != 0)
                    return result;

                // Higher specificity sorts later and so wins.
                result = x.Specificity.CompareTo(y.Specificity);
                if (result != 0)
                    return result;

                // This MUST return 0 in order for CSS 2.1 Cascading (Section 6.4.1)
                // to work properly. The outcome of having two declarations with the
                // same cascading rank is determined by their source ordering (in the
                // style sheet).

                return 0;
            }

            #region Instance

            /// <summary>
            /// The private constructor leaves this as the only instance.
            /// </summary>
            public static readonly DeclarationInfoComparer Instance = new DeclarationInfoComparer();

            #endregion // Instance
        }

        #endregion // DeclarationInfoComparer Class

        #region PossiblePseudoElementRuleVisitor Class

        /// <summary>
        /// Scans rules for pseudo-element selectors, following imported sheets and media blocks
        /// whose media match the context.
        /// </summary>
        private class PossiblePseudoElementRuleVisitor : RuleVisitor
        {
            #region Member Variables

            private readonly CSSCascader _cascader;

            #endregion // Member Variables

            #region Constructor

            public PossiblePseudoElementRuleVisitor(CSSCascader cascader)
            {
                _cascader = cascader;
            }

            #endregion // Constructor

            #region Base Class Overrides

            #region VisitImportRule

            public override void VisitImportRule(ImportRule rule)
            {
                if (rule.StyleSheet != null &&
                    rule.Media.IsMediaAllowed(_cascader._context.MediaContext))
                {
                    // Goes through OnStyleSheetIncluded, which also stops early once all flags are
                    // set.
                    _cascader.OnStyleSheetIncluded(rule.StyleSheet);
                }
            }

            #endregion // VisitImportRule

            #region VisitMediaRule

            public override void VisitMediaRule(MediaRule rule)
            {
                if (rule.Media.IsMediaAllowed(_cascader._context.MediaContext))
                {
                    foreach (Rule subRule in rule.Rules)
                    {
                        subRule.Accept(this);

                        // Once every flag is set, scanning further nested rules cannot change
                        // anything.
                        if (_cascader._possiblePseudoElements == PossiblePseudoElements.All)
                            break;
                    }
                }
            }

            #endregion // VisitMediaRule

            #region VisitStyleRule

            public override void VisitStyleRule(StyleRule rule)
            {
                rule.Selector.Accept(_cascader._possiblePseudoElementSelectorVisitor);
            }

            #endregion // VisitStyleRule

            #endregion // Base Class Overrides
        }

        #endregion // PossiblePseudoElementRuleVisitor Class

        #region PossiblePseudoElements Enum

        /// <summary>
        /// All is the OR of the five single flags: 0x01 | 0x02 | 0x04 | 0x08 | 0x10 = 0x1F.
        /// </summary>
        [Flags]
        private enum PossiblePseudoElements : byte
        {
            Before = 0x01,
            After = 0x02,
            FirstLetter = 0x04,
            FirstLine = 0x08,
            Selection = 0x10,
            All = 0x1F
        }

        #endregion // PossiblePseudoElements Enum

        #region PossiblePseudoElementSelectorVisitor Class

        /// <summary>
        /// Walks the parts of a selector and records each pseudo-element type it meets. Types not
        /// listed in the switch record nothing.
        /// </summary>
        private class PossiblePseudoElementSelectorVisitor : SelectorWalker
        {
            #region Member Variables

            private readonly CSSCascader _cascader;

            #endregion // Member Variables

            #region Constructor

            public PossiblePseudoElementSelectorVisitor(CSSCascader cascader)
            {
                _cascader = cascader;
            }

            #endregion // Constructor

            #region Base Class Overrides

            #region VisitPseudoElementSelector

            public override void VisitPseudoElementSelector(PseudoElementSelector selector)
            {
                switch (selector.Type)
                {
                    case PseudoElementType.After:
                        _cascader.OnPseudoElementStyled(PossiblePseudoElements.After);
                        break;
                    case PseudoElementType.Before:
                        _cascader.OnPseudoElementStyled(PossiblePseudoElements.Before);
                        break;
                    case PseudoElementType.FirstLetter:
                        _cascader.OnPseudoElementStyled(PossiblePseudoElements.FirstLetter);
                        break;
                    case PseudoElementType.FirstLine:
                        _cascader.OnPseudoElementStyled(PossiblePseudoElements.FirstLine);
                        break;
                    case PseudoElementType.Selection:
                        _cascader.OnPseudoElementStyled(PossiblePseudoElements.Selection);
                        break;
                }
            }

            #endregion // VisitPseudoElementSelector

            #endregion // Base Class Overrides
        }

        #endregion // PossiblePseudoElementSelectorVisitor Class

        #region ScopedStyleSheets Struct

        /// <summary>
        /// ScopeLevel is the nesting level of the scope node, or 0 for the unscoped group. The list
        /// is held by reference, so copies of this struct share it.
        /// </summary>
        private struct ScopedStyleSheets
        {
            #region Member Variables

            public readonly int ScopeLevel;
            public readonly List<StyleSheetInfo> StyleSheets;

            #endregion // Member Variables

            #region Constructor

            public ScopedStyleSheets(List<StyleSheetInfo> styleSheets, int scopeLevel)
            {
                this.ScopeLevel = scopeLevel;
                this.StyleSheets = styleSheets;
            }

            #endregion // Constructor
        }

        #endregion // ScopedStyleSheets Struct

        #region StyleSheetInfo Class

        /// <summary>
        /// Indexes one sheet's top-level rules by element name, so each element walks only rules
        /// that could match it. Building the index happens once, in the constructor.
        /// </summary>
        private class StyleSheetInfo
        {
            #region Member Variables

            private readonly CSSCascader _cascader;
            private readonly List<Rule> _unfilteredRules;
            private readonly Dictionary<string, List<Rule>> _filteredRules;
            private readonly CSSStyleSheet _styleSheet;

            #endregion // Member Variables

            #region Constructor

            public StyleSheetInfo(CSSCascader cascader, CSSStyleSheet styleSheet)
            {
                _cascader = cascader;
                _styleSheet = styleSheet;
                _filteredRules = new Dictionary<string, List<Rule>>(StringUtilities.StringComparerInvariantCultureIgnoreCase);
                _unfilteredRules = new List<Rule>();

                SelectorFilteringRulePopulator.Populate(this);
            }

            #endregion // Constructor

            #region Methods

            #region AddDeclaredValuesFromSheet

            /// <summary>
            /// Reads the element from the shared visitor, so GetDeclaredValues must configure the
            /// visitor first. A name with a filter list walks that list, which already holds the
            /// unfiltered rules in sheet order. Any other name walks only the unfiltered rules,
            /// because no rule in this sheet named it. The lookup ignores case regardless of XML
            /// output.
            /// </summary>
            public void AddDeclaredValuesFromSheet()
            {
                List<Rule> sheetRules;
                string elementName = _cascader._addDeclaredValuesVisitor.Element.OriginalName;
                if (_filteredRules.TryGetValue(elementName, out sheetRules))
                {
                    // We did have a filter that should've applied to the element. Enumerate the
                    // rules that are applicable to the element.

                    foreach (Rule rule in sheetRules)
                        rule.Accept(_cascader._addDeclaredValuesVisitor);
                }
                else
                {
                    // A filter could not be applied to this element. Enumerate all of the rules.

                    foreach (Rule rule in _unfilteredRules)
                        rule.Accept(_cascader._addDeclaredValuesVisitor);
                }
            }

            #endregion // AddDeclaredValuesFromSheet

            #endregion // Methods

            #region Nested Types

            #region SelectorFilteringRulePopulator Class

            /// <summary>
            /// Finds, for each top-level style rule, the element names its selector can target. It
            /// follows only the rightmost compound of each combinator chain.
            /// </summary>
            private class SelectorFilteringRulePopulator : SelectorVisitor
            {
                #region Member Variables

                private readonly HashSet<string> _allElementNameFilters;
                /// <summary>
                /// Reset to true per rule and cleared by a universal or namespaced type selector.
                /// </summary>
                private bool _canUseRuleFilters;
                private readonly StyleSheetInfo _owner;
                private HashSet<string> _ruleFilters;

                #endregion // Member Variables

                #region Constructor

                public SelectorFilteringRulePopulator(StyleSheetInfo owner)
                {
                    _owner = owner;
                    _allElementNameFilters = new HashSet<string>(StringUtilities.StringComparerInvariantCultureIgnoreCase);
                    _ruleFilters = new HashSet<string>(StringUtilities.StringComparerInvariantCultureIgnoreCase);
                }

                #endregion // Constructor

                #region Base Class Overrides

                /// <summary>
                /// Only the right-hand side names the element the rule styles, so ancestor
                /// compounds are not visited.
                /// </summary>
                public override void VisitDescendantCombinatorSelector(DescendantCombinatorSelector selector)
                {
                    selector.DescendantSelector.Accept(this);
                }

                /// <summary>
                /// The pseudo-element's base compound names the element.
                /// </summary>
                public override void VisitPseudoElementSelector(PseudoElementSelector selector)
                {
                    selector.BaseSelector.Accept(this);
                }

                public override void VisitSelectorGroup(SelectorGroup selector)
                {
                    foreach (SingleElementSelector singleSelector in selector.Selectors)
                        singleSelector.Accept(this);
                }

                /// <summary>
                /// As with descendants, only the right-hand compound names the styled element.
                /// </summary>
                public override void VisitSiblingCombinatorSelector(SiblingCombinatorSelector selector)
                {
                    selector.NextSelector.Accept(this);
                }

                public override void VisitSimpleSelectorSequence(SimpleSelectorSequence selector)
                {
                    foreach (SimpleSelector part in selector.Components)
                        part.Accept(this);
                }

                /// <summary>
                /// Un-namespaced type names become filters. A namespaced type selector makes the
                /// whole rule unfilterable.
                /// </summary>
                public override void VisitTypeSelector(TypeSelector selector)
                {
                    if (selector.NamespacePrefix == null)
                    {
                        _allElementNameFilters.Add(selector.ElementName);
                        _ruleFilters.Add(selector.ElementName);
                    }
                    else
                    {
                        _canUseRuleFilters = false;
                    }
                }

                public override void VisitUniversalSelector(UniversalSelector selector)
                {
                    // A universal selector can match any element, so the rule must stay
                    // unfiltered.
                    _canUseRuleFilters = false;
                }

                #endregion // Base Class Overrides

                #region Methods

                public static void Populate(StyleSheetInfo info)
                {
                    new SelectorFilteringRulePopulator(info).Populate();
                }

                /// <summary>
                /// The first loop records filters per rule. The second builds, for every name seen,
                /// the element-styling rules that either have no filter or name it, in sheet order.
                /// The third collects the rules with no filter. Rules that report CanStyleElements
                /// but are not style rules never get a filter, so they appear in every list.
                /// </summary>
                public void Populate()
                {
                    Dictionary<Rule, HashSet<string>> rulesToElementNameFilters = new Dictionary<Rule, HashSet<string>>();

                    foreach (StyleRule styleRule in _owner._styleSheet.Rules.OfType<StyleRule>())
                    {
                        _canUseRuleFilters = true;
                        _ruleFilters.Clear();

                        styleRule.Selector.Accept(this);

                        // A rule gets a filter only when the walk found at least one un-namespaced
                        // type name and no universal or namespaced type selector. For example, "ul
                        // li, ol li" is filtered to li, while "*.note" and ".note" stay
                        // unfiltered.
                        if (_canUseRuleFilters && _ruleFilters.Count != 0)
                            rulesToElementNameFilters.Add(styleRule, new HashSet<string>(_ruleFilters, StringComparer.OrdinalIgnoreCase));
                    }

                    // Deferred LINQ query, so the Where is evaluated again on each loop below.
                    var rulesThatStyleElements = _owner._styleSheet.Rules.Where(r => r.CanStyleElements);
                    foreach (string elementName in _allElementNameFilters)
                    {
                        List<Rule> elementNameRuleList = new List<Rule>();

                        foreach (Rule rule in rulesThatStyleElements)
                        {
                            HashSet<string> elementNameFilters;
                            if (!rulesToElementNameFilters.TryGetValue(rule, out elementNameFilters) ||
                                elementNameFilters.Contains(elementName))
                            {
                                elementNameRuleList.Add(rule);
                            }
                        }

                        _owner._filteredRules.Add(elementName, elementNameRuleList);
                    }

                    foreach (Rule rule in rulesThatStyleElements)
                    {
                        if (!rulesToElementNameFilters.ContainsKey(rule))
                            _owner._unfilteredRules.Add(rule);
                    }
                }

                #endregion // Methods
            }

            #endregion // SelectorFilteringRulePopulator Class

            #endregion // Nested Types
        }

        #endregion // StyleSheetInfo Class
    }
}
