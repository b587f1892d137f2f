namespace Infragistics.Documents.Core.CSS.Selectors
{
	/// <summary>
	/// Identifies the combinator of a <see cref="DescendantCombinatorSelector"/>.
	/// </summary>
	internal enum DescendantCombinatorType
	{
		/// <summary>The child combinator 'A &gt; B': B is a child of A.</summary>
		Direct,

		/// <summary>The descendant combinator 'A B': B is a descendant of A at any depth.</summary>
		General,
	}

	/// <summary>
	/// Identifies the combinator of a <see cref="SiblingCombinatorSelector"/>.
	/// </summary>
	internal enum SiblingCombinatorType
	{
		/// <summary>The adjacent sibling combinator 'A + B': B immediately follows A.</summary>
		Direct,

		/// <summary>The general sibling combinator 'A ~ B': B follows A somewhere among its siblings.</summary>
		General,
	}

	/// <summary>
	/// Identifies the pseudo-class of a <see cref="DynamicPseudoClassSelector"/>.
	/// </summary>
	internal enum DynamicPseudoClassType
	{
		/// <summary>:link, a link that has not been visited.</summary>
		Link,

		/// <summary>:visited, a link that has been visited.</summary>
		Visited,

		/// <summary>:hover, an element under the pointer.</summary>
		Hover,

		/// <summary>:active, an element being activated by the user.</summary>
		Active,

		/// <summary>:focus, an element that has the focus.</summary>
		Focus,
	}

	/// <summary>
	/// Identifies the pseudo-element of a <see cref="PseudoElementSelector"/>.
	/// </summary>
	internal enum PseudoElementType
	{
		/// <summary>::first-line</summary>
		FirstLine,

		/// <summary>::first-letter</summary>
		FirstLetter,

		/// <summary>::before</summary>
		Before,

		/// <summary>::after</summary>
		After,

		/// <summary>::selection</summary>
		Selection,
	}

	/// <summary>
	/// Identifies the pseudo-class of a <see cref="StructuralPseudoClassSelector"/>.
	/// </summary>
	internal enum StructuralPseudoClassType
	{
		/// <summary>:root</summary>
		Root,

		/// <summary>:nth-child(an+b)</summary>
		NthChild,

		/// <summary>:nth-last-child(an+b)</summary>
		NthLastChild,

		/// <summary>:nth-of-type(an+b)</summary>
		NthOfType,

		/// <summary>:nth-last-of-type(an+b)</summary>
		NthLastOfType,

		/// <summary>:first-child</summary>
		FirstChild,

		/// <summary>:last-child</summary>
		LastChild,

		/// <summary>:first-of-type</summary>
		FirstOfType,

		/// <summary>:last-of-type</summary>
		LastOfType,

		/// <summary>:only-child</summary>
		OnlyChild,

		/// <summary>:only-of-type</summary>
		OnlyOfType,

		/// <summary>:empty</summary>
		Empty,
	}

	/// <summary>
	/// Identifies the state tested by a <see cref="UIElementStatePseudoClassSelector"/>.
	/// </summary>
	internal enum UIElementState
	{
		/// <summary>:enabled</summary>
		Enabled,

		/// <summary>:disabled</summary>
		Disabled,

		/// <summary>:checked</summary>
		Checked,

		/// <summary>:indeterminate</summary>
		Indeterminate,
	}
}
