/*
 * Base for rules that have been consumed but not yet converted. The parser appends prelude
 * component values and sets the block. Subclasses then parse that prelude as an at-rule or a
 * selector group, using a component value parser over the same sheet text.
 */
using System.Collections.Generic;
using Infragistics.Documents.Core.CSS.Rules;
using Infragistics.Documents.Core.CSS.Selectors;

namespace Infragistics.Documents.Core.CSS.Parsing
{
	internal abstract class RuleInternal
	{
		private readonly List<ComponentValue> _prelude;

		public RuleInternal()
		{
			_prelude = new List<ComponentValue>();
		}

		/// <summary>
		/// Null when the rule ended without a block, for example an at-rule closed by a semicolon.
		/// </summary>
		public SimpleBlock Block { get; set; }

		public void AddPreludeValue(ComponentValue value)
		{
			_prelude.Add(value);
		}

		public abstract Rule ToCSSRule(CSSParseContext context);

		protected Rule ConvertPreludeToCSSAtRule(CSSParseContext context)
		{
			var parser = new CSSComponentValueParser(context, _prelude, context.StyleSheetContent, null);
			return parser.ParseAtRulePrelude(context);
		}

		protected Selector ConvertPreludeToCSSSelector(CSSParseContext context, string originalText)
		{
			var parser = new CSSComponentValueParser(context, _prelude, originalText, null);
			return parser.ParseSelectorsGroup();
		}
	}
}
