/*
 * Converts a qualified rule into a style rule. A missing block, or a prelude that does not parse
 * as a selector group, yields null; otherwise the block fills the new rule's declarations.
 */
using Infragistics.Documents.Core.CSS.Rules;

namespace Infragistics.Documents.Core.CSS.Parsing
{
	internal class QualifiedRuleInternal : RuleInternal
	{
		public override Rule ToCSSRule(CSSParseContext context)
		{
			if (this.Block == null)
				return null; // INVALID QUALIFIED RULE

			var selector = ConvertPreludeToCSSSelector(context, context.StyleSheetContent);
			if (selector == null)
				return null; // INVALID QUALIFIED RULE

			var rule = new StyleRule(selector);
			this.Block.ToCSSStyleDeclarationBlock(context, rule.Style, context.StyleSheetContent);
			return rule;
		}
	}
}
