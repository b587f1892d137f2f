namespace Infragistics.Documents.Core.CSS.Selectors
{
	#region Using Directives

	using System;

	using Html = Infragistics.Documents.Core.Html;
	#endregion // Using Directives

	#region AttributeSelector Class [Internal]

	/// <summary>
	/// A <see cref="SimpleSelector"/> that checks an element's attribute.
	/// </summary>
	/// <remarks>
	/// <para class="note">
	/// Note: Attribute selectors are treated as case-insensitive regardless of whether 
	/// a document is an HTML document or XML document.
	/// </para>
	/// </remarks>
	internal sealed class AttributeSelector : SimpleSelector
	{
		#region CTor

		/// <summary>
		/// Creates a new <see cref="AttributeSelector"/>.
		/// </summary>
		/// <param name="attributeName">The attribute name of the attribute to be checked.</param>
		/// <param name="namespacePrefix">The optional prefix of the namespace of the attribute to be checked;
		/// if null, then the no-namespace is implied; if "*", then any namespace is allowed; if '', then the default namespace is required.</param>
		/// <param name="comparison">The optional comparison to be done between the attribute value and the conditional value.
		/// If comparison is AttributeValueComparison.AnyValue, then the conditional value is not used and this selector will match
		/// on attributes that exist regardless of their value; otherwise, this selector will only match on attributes
		/// that agree with the conditional value (per the comparison).</param>
		/// <param name="conditionalValue">The value by which to compare the attribute value that is specified by the comparison;
		/// this parameter is ignored if comparison is <see cref="AttributeValueComparison.AnyValue">AttributeValueComparison.AnyValue</see>;
		/// this parameter cannot be null if comparison is not <see cref="AttributeValueComparison.AnyValue">AttributeValueComparison.AnyValue</see>.</param>
		public AttributeSelector(string attributeName, string namespacePrefix = null, AttributeValueComparison comparison = AttributeValueComparison.AnyValue, string conditionalValue = null)
            : base(new SelectorSpecificity(0, 1, 0))
		{
			// Specificity is always (0,1,0), whatever the comparison or value.
			this.AttributeName    = attributeName;
            this.Comparison       = comparison;
            this.ConditionalValue = conditionalValue;
            this.NamespacePrefix  = namespacePrefix;
		}
		#endregion // CTor

		#region Base Class Overrides

		#region Accept

		public override void Accept(SelectorVisitor visitor)
		{
            visitor.VisitAttributeSelector(this);
		}
		#endregion // Accept

		#region DoesApplyTo

		public override bool DoesApplyTo(SelectorQueryInfo info)
		{
            // Attribute selectors never match a pseudo-element query, only the element itself.
            if (info.PseudoElementType != null)
                return false;

			// We currently always match on the basis of case-insensitive names, even if this is an XML document,
			// since XML is case-sensitive and that isn't currently implemented.

			string namespaceUri = info.ParentStyleSheet.GetNamespace(this.NamespacePrefix);
			if (namespaceUri == null)
				return false; // Undefined namespace specified.

			// There may be more than one attribute with the same name, therefore we loop 
			// through all the attributes (and we can't use HtmlElement.Attributes[...] in
			// this case since that will just return the first attribute).
			foreach (Html.HtmlAttribute attribute in info.Element.Attributes)
			{
				// An html attribute name can be prefixed with a namespace, i.e. "namespace:foo", 
				// so that we have to parse that out for comparison.
				string attrNsPrefix;
				string attrName;
				// "ns:foo" splits into the local name "foo" and the prefix "ns". Only the local
				// name is compared with AttributeName.
				Html.HtmlUtilities.ParsePrefixedName(attribute.Name, out attrName, out attrNsPrefix);

				if (string.Equals(attrName, this.AttributeName, StringComparison.CurrentCultureIgnoreCase))    // name check is case insensitive for now
				{
					// When the attribute's namespace prefix is specified, the resolved namespaces must be identical
					if (namespaceUri == string.Empty)
					{
						// An empty namespace URI matches only an unprefixed selector. Continuing
						// rather than returning lets a later attribute with the same name still
						// match.
						if (this.NamespacePrefix != null)
							continue;
					}
					else if (namespaceUri != "*" && !string.Equals(attrNsPrefix, this.NamespacePrefix))
					{
						// Unless the URI is "*", the attribute's own prefix text must equal the
						// selector's prefix. This comparison is case-sensitive and works on
						// prefixes, not resolved URIs.
						continue;
					}

					// Check comparison type
					if (this.Comparison == AttributeValueComparison.AnyValue)
						return true;

					// Any other comparison requires a conditional value
					if (this.ConditionalValue == null)
						return false;

					// The first attribute that passes the name and namespace checks decides the
					// result. Later duplicates are not tried against the value.
					string attrValue = attribute.Value;

					switch (this.Comparison)
					{
						case AttributeValueComparison.EqualsValue:
							// The value comparison is ordinal, so case matters here even though
							// names are compared ignoring case.
							return this.ConditionalValue == attrValue;

						case AttributeValueComparison.ContainsSpaceSeparatedValue:
							return AttributeSelector.IsConditionalInSpaceSeparatedValue(attrValue, this.ConditionalValue);
						
						case AttributeValueComparison.EqualsValueOrStartsWithValueDash:
							// "en" matches "en" and "en-US" but not "english".
							return this.ConditionalValue == attrValue || attrValue.StartsWith(this.ConditionalValue + "-");

						case AttributeValueComparison.StartsWithValue:
							// An empty conditional value never matches ^=, $= or *=, while
							// [att=""] still matches an empty value.
							return this.ConditionalValue.Length > 0 && attrValue.StartsWith(this.ConditionalValue);

						case AttributeValueComparison.EndsWithValue:
							return this.ConditionalValue.Length > 0 && attrValue.EndsWith(this.ConditionalValue);

						case AttributeValueComparison.ContainsValue:
							return this.ConditionalValue.Length > 0 && attrValue.Contains(this.ConditionalValue);

						default: // should never happen
							return false;
					}
				}
			}

			// If none of the attributes had a matching name, then the selector doesn't apply.
			return false;
		}
		#endregion // DoesApplyTo

		#region IsEquivalentTo

		public override bool IsEquivalentTo(Selector other)
		{
			AttributeSelector otherAsAttributeSelector = other as AttributeSelector;
			// Prefix and name are compared ignoring case, but the conditional value is compared
			// exactly.
			return otherAsAttributeSelector != null
				&& string.Equals(this.NamespacePrefix, otherAsAttributeSelector.NamespacePrefix, StringUtilities.StringComparisonInvariantCultureIgnoreCase)
				&& string.Equals(this.AttributeName, otherAsAttributeSelector.AttributeName, StringUtilities.StringComparisonInvariantCultureIgnoreCase)
				&& this.Comparison == otherAsAttributeSelector.Comparison
				&& this.ConditionalValue == otherAsAttributeSelector.ConditionalValue;
		}
		#endregion // IsEquivalentTo

		#endregion // Base Class Overrides

		public static bool IsConditionalInSpaceSeparatedValue(string value, string conditionalValue)
		{
			// Splits on the space character only, so tabs and newlines do not separate items.
			// RemoveEmptyEntries drops the gaps left by doubled spaces, so an empty conditional
			// value never matches.
			foreach (string part in value.Split(_spaceSeparator, StringSplitOptions.RemoveEmptyEntries))
			{
				if (conditionalValue == part)
					return true;
			}

			return false;
		}

		private static readonly char[] _spaceSeparator = new char[] { ' ' };

		#region Properties

		public string AttributeName { get; private set; }

		public AttributeValueComparison Comparison { get; private set; }

		public string ConditionalValue { get; private set; }

		public string NamespacePrefix { get; private set; }
		#endregion //Properties
	}
	#endregion // AttributeSelector Class
}
