/*
 * Holds a function call, named by its function token's value, with its argument component values.
 * It converts to a CSSFunction by parsing all the arguments as a single expression. It tokenizes
 * back to the function token, the argument tokens and a synthesized close paren.
 */
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Documents.Core.CSS.Parsing
{
	internal class FunctionComponentValue : ComponentValue
	{
		private readonly Token _functionToken;

		public FunctionComponentValue(Token functionToken)
		{
			this.Arguments = new List<ComponentValue>();

			_functionToken = functionToken;
			this.Name = (string)_functionToken.Value;
		}

		public List<ComponentValue> Arguments { get; private set; }

		public string Name { get; private set; }

		public override bool IsToken(TokenType type)
		{
			return false;
		}

		public override object ToDeclarationValue(CSSParseContext context, string originalText)
		{
			var parser = new CSSComponentValueParser(context, this.Arguments, originalText, null);
			object expression = parser.ParseExpression();
			// If the arguments do not parse as an expression, the whole function value becomes
			// null.
			if (expression == null)
				return null;

			return new CSSFunction(this.Name, expression);
		}

		public override IEnumerable<Token> Tokenize()
		{
			yield return _functionToken;

			var lastToken = _functionToken;
			foreach (var token in this.Arguments.SelectMany(a => a.Tokenize()))
			{
				lastToken = token;
				yield return token;
			}

			// The close paren goes right after the last emitted token, or after the function token
			// when there are no arguments; a token at start 10 with length 4 puts it at index 14.
			yield return new Token(TokenType.CloseParen, lastToken.StartIndex + lastToken.Length, 1, null);
		}
	}
}
