/*
 * Wraps one non-nested token and maps it to a declaration value by its type. Dimensions,
 * percentages, hashes, strings, unicode ranges and URLs become value objects. Identifiers, numbers
 * and delimiters pass through as the raw token value, and every other type gives null.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Documents.Core.CSS.Parsing
{
	internal class PreservedToken : ComponentValue
	{
		private readonly Token _token;

		public PreservedToken(Token token)
		{
			_token = token;
		}

		public override Token GetToken()
		{
			return _token;
		}

		public override bool IsToken(TokenType type)
		{
			return _token.Type == type;
		}

		public override object ToDeclarationValue(CSSParseContext context, string originalText)
		{
			switch (_token.Type)
			{
				case TokenType.Dimension:
					return new Values.DimensionValue(Convert.ToDouble(_token.Value), _token.ValueUnit);
				case TokenType.HashId:
				case TokenType.HashUnrestricted:
					return new Values.HashValue((string)_token.Value);
				case TokenType.Identifier:
				case TokenType.Number:
				case TokenType.Delimiter:
					return _token.Value;
				case TokenType.String:
					return new Values.StringLiteral((string)_token.Value);
				case TokenType.Percentage:
					return new Values.PercentValue(Convert.ToDouble(_token.Value));
				case TokenType.UnicodeRange:
					return new Values.UnicodeRangeValue((int)_token.Value, _token.EndUnicodeRange);
				case TokenType.Url:
					var url = (string)_token.Value;
					Uri resolvedUri;
					// A relative URL is resolved against the base URI when one is set. If there is
					// no base or resolution fails, the URL text is kept as written.
					if (context.BaseUri != null && Uri.TryCreate(context.BaseUri, url, out resolvedUri))
						return new Values.UrlValue(resolvedUri.OriginalString);
					return new Values.UrlValue(url);
				default:
					return null;
			}
		}

		public override string ToString()
		{
			// A token with no value prints only its type name; any other token prints its type
			// followed by its value.
			return _token.Value == null ? _token.Type.ToString() : _token.Type + ": " + _token.Value;
		}

		public override IEnumerable<Token> Tokenize()
		{
			yield return _token;
		}
	}
}
