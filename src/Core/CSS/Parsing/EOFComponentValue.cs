/*
 * Represents end of input as one shared component value that matches no token type, converts to no
 * declaration value and yields no tokens.
 */
using System.Collections.Generic;

namespace Infragistics.Documents.Core.CSS.Parsing
{
	internal sealed class EOFComponentValue : ComponentValue
	{
		public static readonly EOFComponentValue Instance = new EOFComponentValue();

		private EOFComponentValue()
		{}

		public override bool IsEOF
		{
			get {  return true; }
		}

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
			yield break;
		}
	}
}
