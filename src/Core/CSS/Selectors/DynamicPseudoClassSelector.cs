/*
 * Matches the dynamic pseudo-classes by reading state flags the element already carries. Link and
 * visited also require an anchor with an href, while hover, active and focus return the matching
 * flag directly.
 */
namespace Infragistics.Documents.Core.CSS.Selectors
{
	#region Using Directives

	using Html = Infragistics.Documents.Core.Html;
	#endregion // Using Directives

	#region DynamicPseudoClassSelector Class [Internal]

	/// <summary>
	/// A <see cref="PseudoClassSelector"/> that checks for a dynamic state within a document.
	/// </summary>
	internal sealed class DynamicPseudoClassSelector : PseudoClassSelector
	{
		#region CTor
		/// <summary>
		/// Specificity comes from the PseudoClassSelector base, 0:1:0, whatever the type.
		/// </summary>
		public DynamicPseudoClassSelector(DynamicPseudoClassType type)
		{
			this.Type = type;
		}
		#endregion // CTor

		#region Base Class Overrides

		#region Accept

		public override void Accept(SelectorVisitor visitor)
		{
            visitor.VisitDynamicPseudoClassSelector(this);
		}
		#endregion // Accept

		#region DoesApplyTo

		public override bool DoesApplyTo(SelectorQueryInfo info)
		{
            if (info.PseudoElementType != null)
                return false;

            switch (this.Type)
			{
                case DynamicPseudoClassType.Link:
                    // Link and Visited split on IsVisited, so an a element with an href matches
                    // exactly one of them, and an element without one matches neither.
                    return !info.Element.IsVisited && DynamicPseudoClassSelector.IsLink(info.Element);
				
                case DynamicPseudoClassType.Visited:
                    return info.Element.IsVisited && DynamicPseudoClassSelector.IsLink(info.Element);
				
                case DynamicPseudoClassType.Hover:
                    return info.Element.IsHovered;
				
                case DynamicPseudoClassType.Active:
                    return info.Element.IsActive;
				
                case DynamicPseudoClassType.Focus:
                    return info.Element.IsFocused;

				// An enum value not listed here never matches.
				default: // Should never happen
					return false;
			}
		}
		#endregion // DoesApplyTo

		#region IsEquivalentTo

		public override bool IsEquivalentTo(Selector other)
		{
			DynamicPseudoClassSelector otherAsDynamicPseudoClassSelector = other as DynamicPseudoClassSelector;
			// Only the type is compared, since it is the selector's sole state.
			return otherAsDynamicPseudoClassSelector != null
				&& this.Type == otherAsDynamicPseudoClassSelector.Type;
		}
		#endregion // IsEquivalentTo

		#endregion // Base Class Overrides

		#region Base Class Helpers

        private static bool IsLink(Html.HtmlNode element)
        {
            // The tag name is compared with "a" ignoring case, so <A href> counts; href only needs
            // a non-null value from GetAttributeValue, so an empty href still makes a link.
            return string.Equals(element.OriginalName, "a", StringUtilities.StringComparisonInvariantCultureIgnoreCase)
                && element.GetAttributeValue("href") != null;
        }
        #endregion // Base Class Helpers

        #region Properties
        public DynamicPseudoClassType Type { get; private set; }
		#endregion // Properties
	}
	#endregion // DynamicPseudoClassSelector Class
}
