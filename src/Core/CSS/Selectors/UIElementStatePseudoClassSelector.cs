using Infragistics.Documents.Core.Html;

namespace Infragistics.Documents.Core.CSS.Selectors
{
    /// <summary>
    /// A pseudo-class selector that tests if a UI element is in a particular state.
    /// </summary>
    internal sealed class UIElementStatePseudoClassSelector : PseudoClassSelector
    {
        /// <summary>
        /// Initializes a new <see cref="UIElementStatePseudoClassSelector"/>.
        /// </summary>
        /// <param name="state">The state of the UI element.</param>
        public UIElementStatePseudoClassSelector(UIElementState state)
        {
            this.State = state;
        }

        /// <inheritdoc />
        public override void Accept(SelectorVisitor visitor)
        {
            visitor.VisitUIElementStatePseudoClassSelector(this);
        }

        /// <inheritdoc />
        public override bool DoesApplyTo(SelectorQueryInfo info)
        {
            // A query aimed at a pseudo-element never matches a state pseudo-class.
            if (info.PseudoElementType != null)
                return false;

            // Only button, input and textarea elements can match. Any other element fails for
            // every state, including Enabled.
            if (!IsControlElement(info.Element))
            {
                return false;
            }

            switch (this.State)
            {
                case UIElementState.Enabled:
                    // Only whether the disabled attribute is present counts, not its value.
                    // Enabled and Disabled are exact opposites for control elements.
                    return info.Element.GetAttributeValue("disabled", null) == null;
                case UIElementState.Disabled:
                    return info.Element.GetAttributeValue("disabled", null) != null;
                case UIElementState.Checked:
                    // Checked applies to input elements only. The input type is not examined, just
                    // the presence of the checked attribute.
                    return info.Element.Name == "input" && info.Element.GetAttributeValue("checked", null) != null;
                // Indeterminate never matches any element.
                case UIElementState.Indeterminate:
                    return false;
                default:
                    return false;
            }
        }

        /// <inheritdoc />
        public override bool IsEquivalentTo(Selector other)
        {
            UIElementStatePseudoClassSelector selector = other as UIElementStatePseudoClassSelector;
            return selector != null && this.State == selector.State;
        }

        /// <summary>
        /// Returns <c>true</c> if the specified element is one of the element types that can be in the 
        /// specified <see cref="UIElementState"/>
        /// </summary>
        /// <param name="element">An element to test.</param>
        /// <returns>
        /// <c>true</c> if the specified element is one of the element types that can be in the 
        /// specified <see cref="UIElementState"/>
        /// </returns>
        private static bool IsControlElement(HtmlNode element)
        {
            string name = element.Name;
            // The comparison is ordinal and case-sensitive, so it relies on Name being lower case.
            return name == "button" ||
                   name == "input" ||
                   name == "textarea";
        }

        #region Properties

        /// <summary>
        /// Gets the element state to match the selected element against.
        /// </summary>
        public UIElementState State { get; private set; }

        #endregion
    }
}
