namespace Infragistics.Documents.Core.CSS.Selectors
{
	#region Using Directives

	using Html = Infragistics.Documents.Core.Html;
	#endregion // Using Directives

	#region UniversalSelector Class [Internal]

	/// <summary>
	/// A <see cref="SimpleSelector"/> that checks an element's name or namespace prefix.
	/// </summary>
	/// <remarks>
	/// <para class="note">
	/// Note: Universal selectors are treated as case-insensitive regardless of whether 
	/// a document is an HTML document or XML document.
	/// </para>
	/// </remarks>
	internal sealed class UniversalSelector : SimpleSelector
	{
		#region CTor

		/// <summary>
		/// Creates a new <see cref="UniversalSelector"/>.
		/// </summary>
		/// <param name="namespacePrefix">The optional prefix of the namespace of the element to be checked;
		/// if null, then the no-namespace is implied; if '', then the default namespace is required.
		/// <para class="body">
		/// This parameter cannot be '*' since this type of selector checks for the asterisk wildcard.
		/// </para>
		/// </param>
		public UniversalSelector(string namespacePrefix = null)
            : base(new SelectorSpecificity(0, 0, 0))
		{
			// Zero specificity, so "*" and "ns|*" add nothing when combined.
			this.NamespacePrefix = namespacePrefix;
		}
		#endregion // CTor

		#region Base Class Overrides

		#region Accept

		public override void Accept(SelectorVisitor visitor)
		{
            visitor.VisitUniversalSelector(this);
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

			// An html element name can be prefixed with a namespace, i.e. "namespace:foo", 
			// so that we have to parse that out for comparison.
			string nodeNsPrefix;
			string nodeName;
			// Only the node's prefix is used below. The local name is ignored, since any name
			// matches.
			Html.HtmlUtilities.ParsePrefixedName(info.Element.OriginalName, out nodeNsPrefix, out nodeName);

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

			// Otherwise the selector applies to any element name
			return true;
		}
		#endregion // DoesApplyTo

		#region IsEquivalentTo

		/// <summary>
		/// Prefixes are compared ordinally (case-sensitive) here, unlike
		/// TypeSelector.IsEquivalentTo, which ignores case.
		/// </summary>
		public override bool IsEquivalentTo(Selector other)
		{
			UniversalSelector otherAsUniversalSelector = other as UniversalSelector;
			return otherAsUniversalSelector != null
				&& string.Equals(this.NamespacePrefix, otherAsUniversalSelector.NamespacePrefix);
		}
		#endregion // IsEquivalentTo

		#endregion // Base Class Overrides

		#region Properties

		public string NamespacePrefix { get; private set; }
		#endregion //Properties
	}
	#endregion // UniversalSelector Class
}
