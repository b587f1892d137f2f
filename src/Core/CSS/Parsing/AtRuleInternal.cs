/*
 * Turns a consumed at-rule into a typed rule. The prelude is parsed first to pick the rule kind,
 * and that kind decides how the block, if any, is checked and parsed. Media rules parse their
 * brace block recursively as nested rules, font-face rules parse it as declarations, and page
 * rules parse it through the page rule list parser. Any other kind must have no block.
 */
using Infragistics.Documents.Core.CSS.Rules;

namespace Infragistics.Documents.Core.CSS.Parsing
{
	internal class AtRuleInternal : RuleInternal
	{
		public override Rule ToCSSRule(CSSParseContext context)
		{
			var rule = this.ConvertPreludeToCSSAtRule(context);

			var mediaRule = rule as MediaRule;
			if (mediaRule != null)
			{
				if (this.Block == null || this.Block.Type != SimpleBlockType.Brace)
					return null; // INVALID BLOCK

				// A fresh context keeps the sheet and base URI but makes this media rule the
				// OwningRule, so the nested parse does not change the outer context.
				var innerContext = new CSSParseContext(context.ParseContext, context.StyleSheetContent, context.BaseUri);
				innerContext.OwningStyleSheet = context.OwningStyleSheet;
				innerContext.OwningRule = mediaRule;

				if (!StyleSheetParser.ParseCSSRules(mediaRule.Rules, innerContext, new ComponentValueTokenizer(this.Block.Values)))
					return null;

				return mediaRule;
			}

			var fontFaceRule = rule as FontFaceRule;
			if (fontFaceRule != null)
			{
				if (this.Block == null || this.Block.Type != SimpleBlockType.Brace)
					return null; // INVALID BLOCK

				this.Block.ToCSSStyleDeclarationBlock(context, fontFaceRule.Style, context.StyleSheetContent);

				return fontFaceRule;
			}

			var pageRule = rule as PageRule;
			if (pageRule != null)
			{
				if (this.Block == null || this.Block.Type != SimpleBlockType.Brace)
					return null; // INVALID BLOCK

				var parser = new CSSComponentValueParser(context, this.Block.Values, context.StyleSheetContent, null);
				if (!parser.ParsePageRuleList(pageRule))
					return null;

				return pageRule;
			}

			// A remaining at-rule, such as one ended by a semicolon, is valid only when it has no
			// block at all.
			if (this.Block != null)
				return null; // INVALID BLOCK

			return rule;
		}
	}
}
