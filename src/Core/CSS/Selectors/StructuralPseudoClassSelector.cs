namespace Infragistics.Documents.Core.CSS.Selectors
{
	#region Using Directives

	using System.Linq;

	using Html = Infragistics.Documents.Core.Html;
	#endregion // Using Directives

	#region StructuralPseudoClassSelector Class [Internal]

	/// <summary>
	/// A <see cref="PseudoClassSelector"/> that checks for structural arrangements which are not necessarily based
	/// on their content but on how they are ordered.
	/// </summary>
	internal sealed class StructuralPseudoClassSelector : PseudoClassSelector
	{
		#region CTor

		/// <summary>
		/// Initializes an element structural pseudo class.
		/// </summary>
		/// <param name="type">The type of query to execute.</param>
		/// <param name="nthExpression">Allows the nth lookups to match any value at an+b (if nthExpression parameter is specified).</param>
		public StructuralPseudoClassSelector(StructuralPseudoClassType type, ANPlusBExpression nthExpression = null)
		{
			// The expression is used only by the four Nth types; every other type ignores it.
			this.NthExpression = nthExpression;
			this.Type = type;
		}
		#endregion // CTor

		#region Base Class Overrides

		#region Accept

		public override void Accept(SelectorVisitor visitor)
		{
			visitor.VisitStructuralPseudoClassSelector(this);
		}
		#endregion // Accept

		#region DoesApplyTo

		public override bool DoesApplyTo(SelectorQueryInfo info)
		{
			if (info.PseudoElementType != null)
				return false;

			switch (this.Type)
			{
				case StructuralPseudoClassType.Root:
					// The root is an element with no parent, or one whose parent is the document
					// node.
					return info.Element.ParentNode == null || info.Element.ParentNode.NodeType == Html.HtmlNodeType.Document;

				case StructuralPseudoClassType.FirstChild:
					return Html.HtmlUtilities.IsFirst(info.Element);

				case StructuralPseudoClassType.LastChild:
					return Html.HtmlUtilities.IsLast(info.Element);

				case StructuralPseudoClassType.OnlyChild:
					return Html.HtmlUtilities.IsFirst(info.Element)
						&& Html.HtmlUtilities.IsLast(info.Element);

				case StructuralPseudoClassType.FirstOfType:
					return Html.HtmlUtilities.IsFirstOfType(info.Element);

				case StructuralPseudoClassType.LastOfType:
					return Html.HtmlUtilities.IsLastOfType(info.Element);

				case StructuralPseudoClassType.OnlyOfType:
					return Html.HtmlUtilities.IsFirstOfType(info.Element)
						&& Html.HtmlUtilities.IsLastOfType(info.Element);

				case StructuralPseudoClassType.Empty:
					// Comments and processing instructions do not count. Any other child node
					// makes the element non-empty.
					if (info.Element.HasChildNodes)
						return !info.Element.ChildNodes.Any(e => e.NodeType != Html.HtmlNodeType.Comment && e.IsProcessingInstruction == false);

					return true;

				case StructuralPseudoClassType.NthChild:
					return this.IsNth(Html.HtmlUtilities.Get1BasedIndexFromStart(info.Element));

				case StructuralPseudoClassType.NthLastChild:
					return this.IsNth(Html.HtmlUtilities.Get1BasedIndexFromEnd(info.Element));

				case StructuralPseudoClassType.NthOfType:
					return this.IsNth(Html.HtmlUtilities.Get1BasedIndexOfTypeFromStart(info.Element));

				case StructuralPseudoClassType.NthLastOfType:
					return this.IsNth(Html.HtmlUtilities.Get1BasedIndexOfTypeFromEnd(info.Element));
			}

			// Should never get to this point in the code
			return true;
		}
		#endregion // DoesApplyTo

		#region IsEquivalentTo

		public override bool IsEquivalentTo(Selector other)
		{
			StructuralPseudoClassSelector otherAsStructuralPseudoClassSelector = other as StructuralPseudoClassSelector;
			// object.Equals handles null expressions, and ANPlusBExpression.Equals treats a
			// missing coefficient as zero.
			return otherAsStructuralPseudoClassSelector != null
				&& this.Type == otherAsStructuralPseudoClassSelector.Type
				&& object.Equals(this.NthExpression, otherAsStructuralPseudoClassSelector.NthExpression);
		}
		/// <summary>
		/// Indexes are 1-based. A null expression never matches. A zero step matches only the index
		/// equal to the offset. Otherwise the index matches when index = a*n + b for some whole n
		/// &gt;= 0. So 3n+1 matches 1, 4, 7, and -n+3 matches 1, 2, 3.
		/// </summary>
		private bool IsNth(int index)
		{
			if (this.NthExpression == null)
				return false;

			int a = this.NthExpression.A.GetValueOrDefault();
			int b = this.NthExpression.B.GetValueOrDefault();
			if (a == 0)
			{
				return index == b;
			}
			else
			{
				// If an (n+b) or (an-b) expression is used, then this is a very special case used with the nth-x pseudo class
				// to match more than a single element.
				// (this is like data chunking basically matching a recursively repeating pattern of elements)
				// For example given the query table tr:nth(4n+1), element index 1 match, 5 match, 9 match, etc. (also 3n+1 would match 1, 4, 7, 10, etc.)
				int relativeValueFromStart = index - b;

				// If the relative value from the start leaves a remainder of zero when dividing by the 
				// expression's multiplier then the index is in the repeating chunk of the of the nth-x/nth-last-x query
				if (relativeValueFromStart % a != 0)
					return false;

				// A non-negative number is required
				int resultQuotient = relativeValueFromStart / a;
				// A negative quotient means n < 0. For example, 2n+5 at index 3 gives (3-5)/2 =
				// -1, so there is no match. The remainder test above works for either sign of a.
				return 0 <= resultQuotient;
			}
		}
		#endregion // IsEquivalentTo

		#endregion // Base Class Overrides

		#region Properties

		public ANPlusBExpression NthExpression { get; private set; }

		public StructuralPseudoClassType Type { get; private set; }
		#endregion //Properties
	}
	#endregion // StructuralPseudoClassSelector Class
}
