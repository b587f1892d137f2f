/*
 * Carries the state shared by one CSS parse: the raw sheet text for prelude and declaration
 * parsers, the base URI for resolving url() values, and the owning sheet and grouping rule, which
 * callers set after construction.
 */
using System;
using Infragistics.Documents.Core.CSS.Rules;

namespace Infragistics.Documents.Core.CSS.Parsing
{
	internal class CSSParseContext
	{
		public CSSParseContext(ParseContext parseContext, string styleSheetContent, Uri baseUri)
		{
			this.BaseUri = baseUri;
			this.ParseContext = parseContext;
			this.StyleSheetContent = styleSheetContent;
		}

		public Uri BaseUri { get; private set; }
		public ParseContext ParseContext { get; private set; }
		public GroupingRule OwningRule { get; set; }
		public CSSStyleSheet OwningStyleSheet { get; set; }
		public string StyleSheetContent { get; private set; }
	}
}
