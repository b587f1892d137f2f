namespace Infragistics.Documents.Core.CSS.Selectors
{
	#region Using Directives


	using HtmlNode = Infragistics.Documents.Core.Html.HtmlNode;
	#endregion // Using Directives

	#region DescendantCombinatorSelector Class [Internal]

	/// <summary>
	/// A <see cref="SingleElementSelector"/> that checks if an element is a descendant of another.
	/// </summary>
	/// <remarks>
	/// <para class="body">
	/// <b>Example Selectors:</b>
	/// </para>
	/// <dl class="code">
	/// <dt>
	/// li a
	/// </dt>
	/// <dd>
	///		selects all &lt;a&gt; elements with an ancestor &lt;li&gt;
	/// </dd>
	/// <dt>
	/// li &gt; a
	/// </dt>
	/// <dd>
	///		selects all &lt;a&gt; children of a &lt;li&gt; parent
	/// </dd>
	/// </dl>
	/// </remarks>
	internal sealed class DescendantCombinatorSelector : SingleElementSelector
	{
		#region CTor

		/// <summary>
		/// Creates a new descendant combinator selector.
		/// </summary>
		/// <param name="ancestorSelector">The selector of the ancestor (to the left of the combinator).</param>
		/// <param name="descendantSelector">The selector of the descendant (to the right of the combinator).</param>
		/// <param name="type">The type of descendant combinator (see <see cref="DescendantCombinatorType"/>).</param>
		public DescendantCombinatorSelector(SingleElementSelector ancestorSelector, SingleElementSelector descendantSelector, DescendantCombinatorType type)
			: base(ancestorSelector.Specificity + descendantSelector.Specificity)
		{
			// Specificity is the sum of both sides, e.g. "li a" is 0:0:1 + 0:0:1 = 0:0:2.
			this.AncestorSelector = ancestorSelector;
			this.DescendantSelector = descendantSelector;
			this.Type = type;
		}
		#endregion // CTor

		#region Base Class Overrides

		#region Accept

		public override void Accept(SelectorVisitor visitor)
		{
			visitor.VisitDescendantCombinatorSelector(this);
		}
		#endregion // Accept

		#region DoesApplyTo

		public override bool DoesApplyTo(SelectorQueryInfo info)
		{
			// The search starts at the parent, so an element never counts as its own ancestor.
			HtmlNode ancestor = info.Element.ParentNode;

			// There must be a parent to apply this selector (since the selector on the left will select for the parent)
			if (ancestor == null)
				return false;

			// If the descendant selector doesn't apply to our element, then there's no need to continue
			if (!this.DescendantSelector.DoesApplyTo(info))
				return false;

			// The descendant side was tested first because it is one check on this element, while
			// the General case may walk every ancestor.
			switch (this.Type)
			{
				// Direct ('>'): only the immediate parent is tested against the ancestor selector.
				case DescendantCombinatorType.Direct:
					// We only need to check the immediate parent if it is a direct relationship
					SelectorQueryInfo ancestorInfo = new SelectorQueryInfo(info.ParentStyleSheet, ancestor);
					return this.AncestorSelector.DoesApplyTo(ancestorInfo);
				// General (space): every ancestor up to the root is tried, and the first match
				// ends the walk.
				case DescendantCombinatorType.General:
					// We need to check up the ancenstor chain to see if the node applies
					while (ancestor != null)
					{
						// A new query info is built for each ancestor with no pseudo-element type,
						// so the ancestor is queried as a plain element.
						ancestorInfo = new SelectorQueryInfo(info.ParentStyleSheet, ancestor);
						if (this.AncestorSelector.DoesApplyTo(ancestorInfo))
							return true;

						ancestor = ancestor.ParentNode;
					}
					break;
			}

			// Reached when no ancestor matched, or when Type is neither Direct nor General.
			return false;
		}
		#endregion // DoesApplyTo

		#region IsEquivalentTo

		/// <summary>
		/// Both sides are compared in place, so "li a" is not equivalent to "a li" even though the
		/// parts are the same.
		/// </summary>
		public override bool IsEquivalentTo(Selector other)
		{
			DescendantCombinatorSelector otherAsDescendantCombinator = other as DescendantCombinatorSelector;
			return otherAsDescendantCombinator != null
				&& this.Type == otherAsDescendantCombinator.Type
				&& this.AncestorSelector.IsEquivalentTo(otherAsDescendantCombinator.AncestorSelector)
				&& this.DescendantSelector.IsEquivalentTo(otherAsDescendantCombinator.DescendantSelector);
		}
		#endregion // IsEquivalentTo
		#endregion // Base Class Overrides

		#region Properties

		public SingleElementSelector AncestorSelector { get; private set; }

		public SingleElementSelector DescendantSelector { get; private set; }

		public DescendantCombinatorType Type { get; private set; }
		#endregion //Properties
	}
	#endregion // DescendantCombinatorSelector Class
}
