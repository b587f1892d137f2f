/*
 * Matches an element when one space-separated token of its class attribute equals ClassName
 * exactly, reusing the attribute selector's token splitter, and carries class-level specificity
 * 0:1:0.
 */
namespace Infragistics.Documents.Core.CSS.Selectors
{
	#region Using Directives

	using Html = Infragistics.Documents.Core.Html;

	#endregion // Using Directives

	#region ClassSelector Class [Internal]
	/// <summary>
	/// A <see cref="SimpleSelector"/> that looks for a class name in an element's class
	/// attribute (name started with a '.').
	/// </summary>
	internal sealed class ClassSelector : SimpleSelector
	{
		#region Constants

		/// <summary>
		/// ClassName is compared to class tokens as is, so it has to be stored without this
		/// delimiter to match anything.
		/// </summary>
		public const string ClassNameDelimiter = ".";

		#endregion // Constants

		#region CTor

		public ClassSelector(string className)
            : base(new SelectorSpecificity(0, 1, 0))
		{
			this.ClassName = className;
		}
		#endregion // CTor

		#region Base Class Overrides

		#region Accept

		public override void Accept(SelectorVisitor visitor)
		{
            visitor.VisitClassSelector(this);
		}
		#endregion // Accept

		#region DoesApplyTo

		public override bool DoesApplyTo(SelectorQueryInfo info)
		{
            // A query for a pseudo-element never matches a class selector.
            if (info.PseudoElementType != null)
                return false;

            // No class attribute means no match; for class="big  red" the empty entry between the
            // two spaces is dropped, so only "big" and "red" are tested, and == makes ".Red" miss
            // "red".
            string classesString = info.Element.GetAttributeValue("class");
			return classesString != null && AttributeSelector.IsConditionalInSpaceSeparatedValue(classesString, this.ClassName);
		}
		#endregion // DoesApplyTo

		#region IsEquivalentTo

		public override bool IsEquivalentTo(Selector other)
		{
			ClassSelector otherAsClassSelector = other as ClassSelector;
			// Equivalence ignores case, unlike matching, so ".Red" and ".red" count as equivalent
			// here.
			return otherAsClassSelector != null
				&& string.Equals(this.ClassName, otherAsClassSelector.ClassName, StringUtilities.StringComparisonInvariantCultureIgnoreCase);
		}
		#endregion // IsEquivalentTo

		#endregion // Base Class Overrides

		#region Properties
		/// <summary>
		/// Gets the class name to look for in the element's class attribute.
		/// </summary>
		public string ClassName { get; private set; }
		#endregion // Properties
	}
	#endregion // ClassSelector Class
}
