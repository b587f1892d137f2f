namespace Infragistics.Documents.Core.CSS.Selectors
{
	#region Using Directives

	using Html = Infragistics.Documents.Core.Html;
	#endregion // Using Directives

	#region TypeSelector Class [Internal]
	/// <summary>
	/// A <see cref="SimpleSelector"/> that checks an element's name.
	/// </summary>
	internal class TypeSelector : SimpleSelector
	{
		#region CTor

		/// <summary>
		/// Creates a new <see cref="TypeSelector"/>.
		/// </summary>
		/// <param name="elementName">The local name of the type of element to be checked.</param>
		/// <param name="namespacePrefix">The optional prefix of the namespace of the type of element to be checked;
		/// if null, then the no-namespace is implied; if "*", then any namespace is allowed; if '', then the default namespace is required.</param>
		public TypeSelector(string elementName, string namespacePrefix = null)
            : base(new SelectorSpecificity(0, 0, 1))
		{
			this.ElementName = elementName;
			this.NamespacePrefix = namespacePrefix;
		}
		#endregion // CTor

		#region Base Class Overrides

		#region Accept

		public override void Accept(SelectorVisitor visitor)
		{
			visitor.VisitTypeSelector(this);
		}
		#endregion // Accept

		#region DoesApplyTo

		public override bool DoesApplyTo(SelectorQueryInfo info)
		{
            // A pseudo-element query never matches.
            if (info.PseudoElementType != null)
                return false;

			// We currently always match on the basis of case-insensitive names, even if this is an XML document,
			// since XML is case-sensitive and that isn't currently implemented.
			string namespaceUri = info.ParentStyleSheet.GetNamespace(this.NamespacePrefix);
			if (namespaceUri == null)
				return false; // Undefined namespace specified.

			// An html element+name can be prefixed with a namespace, i.e. "namespace:element", 
			// so that we have to parse that out for comparison.
			string nodeNsPrefix;
			string nodeName;
			// Only the local part of OriginalName is compared with ElementName, ignoring case. The
			// prefix part is used by the namespace rules below.
			Html.HtmlUtilities.ParsePrefixedName(info.Element.OriginalName, out nodeNsPrefix, out nodeName);

			// name check is case insensitive for now
			if (!string.Equals(nodeName, this.ElementName, StringUtilities.StringComparisonInvariantCultureIgnoreCase))
				return false;

			// When the node's namespaces are specified, they must match
			if (namespaceUri == string.Empty)
			{
				// The namespace for this node is the default namespace, so if this selector specifically referenced 
				// another namespace then the comparison does not match.
				if (this.NamespacePrefix != null)
					return false;
			}
			else if (namespaceUri != "*" && !string.Equals(nodeNsPrefix, this.NamespacePrefix))
			{
				// Neither are the default namespace (nor the wildcard), so then compare per the defined prefix and return
				// true if the prefixes are the same.
				return false;
			}

			// Reached when the name matched and one of these held: the URI is empty and the
			// selector has no prefix, the URI is "*", or the prefixes are equal. The prefix
			// comparison is ordinal and case-sensitive, unlike the name comparison.
			return true;
		}
		#endregion // DoesApplyTo

		#region IsEquivalentTo

		/// <summary>
		/// Both prefix and name are compared ignoring case. A null prefix is equivalent only to
		/// another null prefix, not to "".
		/// </summary>
		public override bool IsEquivalentTo(Selector other)
		{
			TypeSelector otherAsTypeSelector = other as TypeSelector;
			return otherAsTypeSelector != null
				&& string.Equals(this.NamespacePrefix, otherAsTypeSelector.NamespacePrefix, StringUtilities.StringComparisonInvariantCultureIgnoreCase)
				&& string.Equals(this.ElementName, otherAsTypeSelector.ElementName, StringUtilities.StringComparisonInvariantCultureIgnoreCase);
		}
		#endregion // IsEquivalentTo

		#endregion // Base Class Overrides

		#region Properties

		public string ElementName { get; private set; }

		public string NamespacePrefix { get; private set; }
		#endregion //Properties
	}
	#endregion // TypeSelector Class
}
