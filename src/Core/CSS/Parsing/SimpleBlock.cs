/*
 * Holds a bracketed group of component values, whose kind comes from the opening token. It
 * re-emits its tokens followed by a synthesized closing token. For brace blocks only, it parses
 * its values as declarations into a given block.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Documents.Core.CSS.Parsing
{
	internal class SimpleBlock : ComponentValue
	{
		private readonly Token _openToken;

		public SimpleBlock(Token openToken)
		{
			_openToken = openToken;
			this.Type = CSSUtilities.GetBlockType(_openToken.Type);
			this.Values = new List<ComponentValue>();
		}

		public SimpleBlockType Type { get; private set; }
		public List<ComponentValue> Values { get; private set; }

		public override bool IsToken(TokenType type)
		{
			return false;
		}

		public override object ToDeclarationValue(CSSParseContext context, string originalText)
		{
			return null;
		}

		public override IEnumerable<Token> Tokenize()
		{
			yield return _openToken;

			var lastToken = _openToken;
			foreach (var token in this.Values.SelectMany(v => v.Tokenize()))
			{
				lastToken = token;
				yield return token;
			}

			TokenType closeTokenType = CSSUtilities.GetBlockEndType(_openToken.Type);
			// The closer is placed one past the last emitted token; for an empty block opened at
			// index 5 with length 1, it lands at 6.
			yield return new Token(closeTokenType, lastToken.StartIndex + lastToken.Length, 1, null);
		}

		public void ToCSSStyleDeclarationBlock(CSSParseContext context, StyleDeclarationBlock declarationBlock, string originalText)
		{
			// A block that is not a brace block is ignored, and the target declaration block is
			// left unchanged.
			if (this.Type != SimpleBlockType.Brace)
				return;

			var parser = new CSSComponentValueParser(context, this.Values, originalText, null);
			parser.ParseDeclarationBlock(declarationBlock);
		}
	}
}
