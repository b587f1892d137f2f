namespace Infragistics.Documents.Core.CSS.Selectors
{
	#region Using Directives

	using HtmlNode = Infragistics.Documents.Core.Html.HtmlNode;
	#endregion // Using Directives

	#region SiblingCombinatorSelector Class [Internal]

	/// <summary>
	/// A <see cref="SingleElementSelector"/> that checks if an element matches a sibling relationship with another.
	/// </summary>
	/// <remarks>
	/// <para class="body">
	/// <b>Example Selectors:</b>
	/// </para>
	/// <dl class="code">
	/// <dt>
	/// div.data ~ p
	/// </dt>
	/// <dd>
	///		selects all &lt;p&gt; elements after a &lt;div class="data"&gt; element
	/// </dd>
	/// <dt>
	/// div.data + p
	/// </dt>
	/// <dd>
	///		selects all &lt;p&gt; elements that are the first sibling after a &lt;div class="data"&gt; element
	/// </dd>
	/// </dl>
	/// </remarks>
	internal sealed class SiblingCombinatorSelector : SingleElementSelector
	{
		#region CTor

		/// <summary>
		/// Creates a new sibling combinator selector.
		/// </summary>
		/// <param name="previousSelector">The selector of the previous sibling (to the left of the combinator).</param>
		/// <param name="nextSelector">The selector of the next sibling (to the right of the combinator).</param>
		/// <param name="type">The type of sibling combinator (see <see cref="SiblingCombinatorType"/>).</param>
		public SiblingCombinatorSelector(SingleElementSelector previousSelector, SingleElementSelector nextSelector, SiblingCombinatorType type)
			: base(previousSelector.Specificity + nextSelector.Specificity)
		{
			// Specificity is the sum of both sides: "div.data + p" is 0:1:1 + 0:0:1 = 0:1:2.
			this.PreviousSelector = previousSelector;
			this.NextSelector = nextSelector;
			this.Type = type;
		}
		#endregion // CTor

		#region Base Class Overrides

		#region Accept

		public override void Accept(SelectorVisitor visitor)
		{
			visitor.VisitSiblingCombinatorSelector(this);
		}
		#endregion // Accept

		#region DoesApplyTo

		public override bool DoesApplyTo(SelectorQueryInfo info)
		{
			// The left-hand selector tests only preceding siblings. If there are none, nothing can
			// match.
			HtmlNode previousSibling = Infragistics.Documents.Core.Html.HtmlUtilities.GetPreviousElementSibling(info.Element);

			// There must have been a previous sibling element (since the selector on left selects the previous element),
			// in order to apply this selector that checks for the next sibling
			if (previousSibling == null)
				return false;

			// If the next sibling element selector doesn't apply to our element, then there's no need to check the previous selector
			if (!this.NextSelector.DoesApplyTo(info))
				return false;

			// The right-hand selector was checked first on the element itself, so the sibling walk
			// runs only for elements that could match.
			switch (this.Type)
			{
				// Direct ('+'): only the closest preceding sibling is tested.
				case SiblingCombinatorType.Direct:
					// We only need to check the immediate previous sibling if it is a direct relationship
					SelectorQueryInfo previousInfo = new SelectorQueryInfo(info.ParentStyleSheet, previousSibling);
					return this.PreviousSelector.DoesApplyTo(previousInfo);
				// General ('~'): the walk goes back through all preceding siblings, and the first
				// match ends it. Following siblings are never examined.
				case SiblingCombinatorType.General:
					// We need to check all of the element's previous siblings to see if the query applies
					while (previousSibling != null)
					{
						// A new query info is built for each sibling with no pseudo-element type.
						previousInfo = new SelectorQueryInfo(info.ParentStyleSheet, previousSibling);
						if (this.PreviousSelector.DoesApplyTo(previousInfo))
							return true;

						previousSibling = Infragistics.Documents.Core.Html.HtmlUtilities.GetPreviousElementSibling(previousSibling);
					}
					break;
			}

			// Reached when no sibling matched, or when Type is neither Direct nor General.
			return false;
		}
		#endregion // DoesApplyTo

		#region IsEquivalentTo

		/// <summary>
		/// Both sides are compared in place, so "a + b" is not equivalent to "b + a".
		/// </summary>
		public override bool IsEquivalentTo(Selector other)
		{
			SiblingCombinatorSelector otherAsSiblingCombinator = other as SiblingCombinatorSelector;
			return otherAsSiblingCombinator != null
				&& this.Type == otherAsSiblingCombinator.Type
				&& this.PreviousSelector.IsEquivalentTo(otherAsSiblingCombinator.PreviousSelector)
				&& this.NextSelector.IsEquivalentTo(otherAsSiblingCombinator.NextSelector);
		}
		#endregion // IsEquivalentTo

		#endregion // Base Class Overrides

		#region Properties

		public SingleElementSelector PreviousSelector { get; private set; }

		public SingleElementSelector NextSelector { get; private set; }

		public SiblingCombinatorType Type { get; private set; }
		#endregion //Properties
	}
	#endregion // SiblingCombinatorSelector Class
}
