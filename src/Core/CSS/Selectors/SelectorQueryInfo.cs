namespace Infragistics.Documents.Core.CSS.Selectors
{
	#region Using Directives

	using HtmlNode = Infragistics.Documents.Core.Html.HtmlNode;
	#endregion // Using Directives

	#region SelectorQueryInfo Class [Internal]
	/// <summary>
	/// Contains the information related to an element query.
	/// </summary>
	internal struct SelectorQueryInfo
	{
		#region CTor
		/// <summary>
		/// A null pseudoElementType means the element itself is being queried. Most simple
		/// selectors return false for any other value.
		/// </summary>
		public SelectorQueryInfo(CSSStyleSheet parentStyleSheet, HtmlNode element, PseudoElementType? pseudoElementType = null)
		{
			// A struct with readonly fields is never changed after construction. Combinators build
			// a new one for each ancestor or sibling they test.
			this.Element = element;
			this.ParentStyleSheet = parentStyleSheet;
            this.PseudoElementType = pseudoElementType;
		}
		#endregion // CTor

		#region Fields

		/// <summary>
		/// The element that to which any matching selectors apply.
		/// </summary>
		public readonly HtmlNode Element;

		/// <summary>
		/// The parent style sheet that is being searched.
		/// </summary>
		public readonly CSSStyleSheet ParentStyleSheet;

		/// <summary>
		/// The type of pseudo element (if any), otherwise null if we are querying a standard element.
		/// </summary>
        public readonly PseudoElementType? PseudoElementType;
		#endregion // Fields
	}
	#endregion // SelectorQueryInfo Class
}
