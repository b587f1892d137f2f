namespace Infragistics.Documents.Core.CSS.Selectors
{
	#region Using Directives

	using Html = Infragistics.Documents.Core.Html;

	#endregion // Using Directives

	#region LangPseudoClassSelector Class [Internal]

	/// <summary>
	/// A <see cref="PseudoClassSelector"/> that checks if an element's language is a specified language.
	/// (This is the equivalent of the ':lang(<see cref="LangName"/>)' pseudo class selector).
	/// </summary>
	internal sealed class LangPseudoClassSelector : PseudoClassSelector
	{
		#region Constants

		/// <summary>
		/// Used both as the function name in ":lang(...)" and as the attribute name read from
		/// elements.
		/// </summary>
		public const string FunctionNameLower = "lang";

		#endregion // Constants

		#region CTor
		public LangPseudoClassSelector(string langName)
		{
			this.LangName = langName;
		}
		#endregion // CTor

		#region Base Class Overrides

		#region Accept

		public override void Accept(SelectorVisitor visitor)
		{
            visitor.VisitLangPseudoClassSelector(this);
		}
		#endregion // Accept

		#region DoesApplyTo

		public override bool DoesApplyTo(SelectorQueryInfo info)
		{
            // A pseudo-element query never matches.
            if (info.PseudoElementType != null)
                return false;

			// Go up the ancestor chain until we hit an element with the language specified
			for (Html.HtmlNode element = info.Element; element != null; element = element.ParentNode)
			{
				// Only element nodes are asked for a lang attribute; other nodes on the chain are
				// skipped.
				if (element.NodeType == Html.HtmlNodeType.Element)
				{
					string langValue = element.GetAttributeValue(FunctionNameLower);
					// The nearest declared lang decides, whether or not it matches. With html
					// lang="en" and p lang="fr", :lang(en) fails on the p.
					if (langValue != null)
						return this.DoesLangMatch(langValue);
				}
			}

            // if none found, use the document value
            string documentLang = info.Element.OwnerDocument.DefaultLang;
            // The document default is consulted only when no element on the chain declares lang.
            if (documentLang != null)
                return this.DoesLangMatch(documentLang);

			// No language found
			return false;
		}

		/// <summary>
		/// Exact match, or LangName followed by a hyphen, ignoring case. "en" matches "en" and
		/// "EN-us" but not "eng".
		/// </summary>
		private bool DoesLangMatch(string lang)
		{
			return string.Equals(lang, this.LangName, StringUtilities.StringComparisonInvariantCultureIgnoreCase)
				|| lang.StartsWith(this.LangName + "-", StringUtilities.StringComparisonInvariantCultureIgnoreCase);
		}
		#endregion // DoesApplyTo

		#region IsEquivalentTo

		public override bool IsEquivalentTo(Selector other)
		{
			LangPseudoClassSelector otherAsLangPseudoClass = other as LangPseudoClassSelector;
			return otherAsLangPseudoClass != null
				&& string.Equals(this.LangName, otherAsLangPseudoClass.LangName, StringUtilities.StringComparisonInvariantCultureIgnoreCase);
		}
		#endregion // IsEquivalentTo

		#endregion // Base Class Overrides

		#region Properties
		/// <summary>
		/// The lang name to check for.
		/// </summary>
		public string LangName { get; private set; }
		#endregion // Properties
	}
	#endregion // LangPseudoClassSelector Class
}
