using System;
using System.Globalization;
using System.Text;

namespace Infragistics.Documents.Core.CSS.Parsing
{
	/// <summary> 
	/// Implements: http://www.w3.org/TR/css3-syntax/#tokenization
	/// </summary>
	internal class Tokenizer : ITokenizer
	{
		/// <summary>
		/// Represents the End of the input codepoint stream.
		/// </summary>
		private const char EOFCodePoint = (char)0;

		/// <summary>
		/// It is an error for there to be more than 6 hex-digits.
		/// </summary>
		private const int MaxHexDigitCount = 6;
		/// <summary>
		/// One buffer is shared by names, numbers, strings and URLs. Each consumer clears it first,
		/// so a caller must take its result before calling another consumer; ConsumeNumericToken
		/// reads the number before ConsumeName clears it.
		/// </summary>
		private readonly StringBuilder _builder;

		/// <summary>
		/// The Codepoint at the end of the last call to ConsumeNextCodePoint.
		/// </summary>
		private char _currentChar;

		/// <summary>
		/// The next character that should be consumed. <see cref="_currentChar"/> points to the <see cref="_nextIndex"/> - 1 character.
		/// </summary>
		private int _nextIndex;

		/// <summary>
		/// Following the method used for <see cref = "http://www.w3.org/TR/css3-syntax/#mostly-preprocessed">"Mostly preprocessed"</see>,
		/// we need a flag to know if the "current" codepoint should be reconsumed, more precisely 
		/// it is used to know if ConsumeNextCodePoint should just assign current to next or take a new one from the stream.
		/// </summary>
		private bool _shouldReconsumeCurrentCodePoint;

		/// <summary>
		/// The "pure" character input file, without normalization rules applied.
		/// </summary>
		private readonly string _styleSheetContent;

		public Tokenizer( string styleSheetContent )
		{
			_builder = new StringBuilder();
			_nextIndex = 0;
			_styleSheetContent = styleSheetContent;
		}

		/// <summary>
		/// Each call returns exactly one token; comments produce none, so the comment branch
		/// recurses to reach the next real token.
		/// </summary>
		public Token ConsumeToken()
		{
			// record the current position, which will be the start if we create a Token with the current char
			int startIndex = GetNextIndex();

			// advance the stream
			ConsumeNextCodePoint();

			// shorthand
			char c = _currentChar;

			switch ( c )
			{
				// http://www.w3.org/TR/css3-syntax/#consume-a-token
				// quotation mark (")
				case '"':
				{
					return ConsumeStringToken( '"' );
				}

				// number sign (#)
				case '#':
				{
					// '#' needs a name character or a valid escape after it to form a hash. The
					// hash is of the id type only if its name could also start an identifier:
					// "#a1" is id, "#1a" unrestricted.
					if ( CSSUtilities.IsNameCodePoint( PeekCodePoint( 1 ) )
						 || CSSUtilities.IsValidEscape( PeekCodePoint( 1 ), PeekCodePoint( 2 ) ) )
					{
						TokenType type = TokenType.HashUnrestricted;

						if ( CSSUtilities.IsIdentifierStart( PeekCodePoint( 1 ), PeekCodePoint( 2 ), PeekCodePoint( 3 ) ) )
						{
							type = TokenType.HashId;
						}

						// The name is read after the '#', so the token value leaves the '#' out.
						string value = ConsumeName();

						return new Token( type, startIndex, GetNextIndex() - startIndex, value );
					}

					// delim token containing U+0023 NUMBER SIGN (#)
					return new Token( TokenType.Delim, startIndex, GetNextIndex() - startIndex, "#" );
				}

				// dollar sign ($)
				case '$':
				{
					if ( PeekCodePoint( 1 ) == '=' )
					{
						// consume the current char
						ConsumeNextCodePoint();

						// return a suffix-match-token
						return new Token( TokenType.SuffixMatch, startIndex, GetNextIndex() - startIndex );
					}

					// delim token containing U+0024 DOLLAR SIGN ($)
					return new Token( TokenType.Delim, startIndex, GetNextIndex() - startIndex, "$" );
				}

				// apostrophe (')
				case '\'':
				{
					return ConsumeStringToken( '\'' );
				}

				// left paren (()
				case '(':
				{
					// (-token.
					return new Token( TokenType.LeftParen, startIndex, GetNextIndex() - startIndex );
				}

				// right paren ())
				case ')':
				{
					// )-token.
					return new Token( TokenType.RightParen, startIndex, GetNextIndex() - startIndex );
				}

				// asterisk (*)
				case '*':
				{
					if ( PeekCodePoint( 1 ) == '=' )
					{
						// consume the current char
						ConsumeNextCodePoint();

						// return a substring-match-token
						return new Token( TokenType.SubstringMatch, startIndex, GetNextIndex() - startIndex );
					}

					// delim token containing U+002A ASTERISK (*)
					return new Token( TokenType.Delim, startIndex, GetNextIndex() - startIndex, "*" );
				}

				// plus sign (+)
				case '+':
				{
					// "+5" or "+.5" is a signed number. Reconsuming puts the '+' back, so
					// ConsumeNumber sees it as the next code point and keeps the sign.
					if ( CSSUtilities.IsNumberStart( _currentChar, PeekCodePoint( 1 ), PeekCodePoint( 2 ) ) )
					{
						ReconsumeCurrentInputCodePoint();
						return ConsumeNumericToken();
					}

					// delim token containing U+002B PLUS SIGN (+)
					return new Token( TokenType.Delim, startIndex, GetNextIndex() - startIndex, "+" );
				}

				// comma (,)
				case ',':
				{
					// comma token
					return new Token( TokenType.Comma, startIndex, GetNextIndex() - startIndex );
				}

				// hyphen-minus (-)
				case '-':
				{
					char first = _currentChar;
					char second = PeekCodePoint( 1 );
					char third = PeekCodePoint( 2 );

					// The order matters: "-5" must become a number before the identifier test
					// could claim it; "-x" and "--x" are identifiers, and only then is "-->" read
					// as CDC.
					if ( CSSUtilities.IsNumberStart( first, second, third ) )
					{
						ReconsumeCurrentInputCodePoint();

						return ConsumeNumericToken();
					}

					if ( CSSUtilities.IsIdentifierStart( first, second, third ) )
					{
						ReconsumeCurrentInputCodePoint();

						return ConsumeIdentifierLikeToken();
					}

					if ( second == '-' && third == '>' )
					{
						// consume second and third.
						ConsumeNextCodePoint();
						ConsumeNextCodePoint();

						// CDC-token.
						return new Token( TokenType.CDC, startIndex, GetNextIndex() - startIndex );
					}

					// delim token containing U+002D HYPHEN-MINUS (-)
					return new Token( TokenType.Delim, startIndex, GetNextIndex() - startIndex, "-" );
				}

				// full stop (.)
				case '.':
				{
					if ( CSSUtilities.IsNumberStart( _currentChar, PeekCodePoint( 1 ), PeekCodePoint( 2 ) ) )
					{
						ReconsumeCurrentInputCodePoint();
						return ConsumeNumericToken();
					}

					// delim token containing U+002E FULL STOP (.)
					return new Token( TokenType.Delim, startIndex, GetNextIndex() - startIndex, "." );
				}

				// solidus (/)
				case '/':
				{
					if ( PeekCodePoint( 1 ) == '*' )
					{
						// consume both the '/' and the '*'.
						ConsumeNextCodePoint();

						bool isInComment = true;
						while ( isInComment )
						{
							ConsumeNextCodePoint();
							switch ( _currentChar )
							{
								case EOFCodePoint:
								{
									isInComment = false;
									break;
								}

								case '*':
								{
									if ( PeekCodePoint( 1 ) == '/' )
									{
										// consume the '/'
										ConsumeNextCodePoint();

										isInComment = false;
									}
									break;
								}
							}
						}

						// Each comment in a run adds one level of recursion; the returned token
						// records its own start, after the comment.
						return ConsumeToken();
					}

					// delim token containing U+002F SOLIDUS (/)
					return new Token( TokenType.Delim, startIndex, GetNextIndex() - startIndex, "/" );
				}

				// colon (:)
				case ':':
				{
					// colon token.
					return new Token( TokenType.Colon, startIndex, GetNextIndex() - startIndex );
				}

				// semicolon (;)
				case ';':
				{
					// semicolon token.
					return new Token( TokenType.Semicolon, startIndex, GetNextIndex() - startIndex );
				}

				// less-than (<)
				case '<':
				{
					// "<!--" needs all three following code points; otherwise only the '<' is
					// consumed.
					if ( PeekCodePoint( 1 ) == '!'
						 && PeekCodePoint( 2 ) == '-'
						 && PeekCodePoint( 3 ) == '-' )
					{
						// consume the !, -, and -.
						ConsumeNextCodePoint();
						ConsumeNextCodePoint();
						ConsumeNextCodePoint();

						// CDO-token.
						return new Token( TokenType.CDO, startIndex, GetNextIndex() - startIndex );
					}

					// delim token containing U+003C LESS-THAN SIGN (&lt;)
					return new Token( TokenType.Delim, startIndex, GetNextIndex() - startIndex, "<" );
				}

				// commercial at (@)
				case '@':
				{
					// The at-keyword value is the name after the '@', without the '@'.
					if ( CSSUtilities.IsIdentifierStart( PeekCodePoint( 1 ), PeekCodePoint( 2 ), PeekCodePoint( 3 ) ) )
					{
						// Consume a name
						string value = ConsumeName();

						// at-keyword-token with value value.
						return new Token( TokenType.AtKeyword, startIndex, GetNextIndex() - startIndex, value );
					}

					// delim token containing U+0040 COMMERCIAL AT (@)
					return new Token( TokenType.Delim, startIndex, GetNextIndex() - startIndex, "@" );
				}

				// left bracket ([)
				case '[':
				{
					// [-token.
					return new Token( TokenType.LeftSquareBracket, startIndex, GetNextIndex() - startIndex );
				}

				// reverse solidus (\)
				case '\\':
				{
					// A backslash that cannot start an escape is returned as a delimiter; one that
					// can starts an identifier.
					if ( CSSUtilities.IsValidEscape( _currentChar, PeekCodePoint( 1 ) ) )
					{
						ReconsumeCurrentInputCodePoint();
						return ConsumeIdentifierLikeToken();
					}

					// parse error. return a delim token containing U+005C REVERSE SOLIDUS (\).
					OnParseError();
					return new Token( TokenType.Delim, startIndex, GetNextIndex() - startIndex, "\\" );
				}

				// right bracket (])
				case ']':
				{
					// ]-token.
					return new Token( TokenType.RightSquareBracket, startIndex, GetNextIndex() - startIndex );
				}

				// circumflex accent (^)
				case '^':
				{
					if ( PeekCodePoint( 1 ) == '=' )
					{
						// consume the '='
						ConsumeNextCodePoint();
						// return a prefix-match-token
						return new Token( TokenType.PrefixMatch, startIndex, GetNextIndex() - startIndex );
					}

					// delim token containing U+005E CIRCUMFLEX ACCENT (^)
					return new Token( TokenType.Delim, startIndex, GetNextIndex() - startIndex, "^" );
				}

				// left curly bracket ({)
				case '{':
				{
					// {-token.
					return new Token( TokenType.LeftCurlyBracket, startIndex, GetNextIndex() - startIndex );
				}

				// right curly bracket (})
				case '}':
				{
					// }-token.
					return new Token( TokenType.RightCurlyBracket, startIndex, GetNextIndex() - startIndex );
				}

				case 'U':
				case 'u':
				{
					// "u+" followed by a hex digit or '?' is a unicode range; otherwise the 'u'
					// starts an ordinary identifier such as "url" or "underline".
					if ( PeekCodePoint( 1 ) == '+' )
					{
						if ( CSSUtilities.IsHexDigit( PeekCodePoint( 2 ) ) || PeekCodePoint( 2 ) == '?' )
						{
							// consume the '+'
							ConsumeNextCodePoint();

							return ConsumeUnicodeRangeToken();
						}
					}

					ReconsumeCurrentInputCodePoint();
					return ConsumeIdentifierLikeToken();
				}

				// vertical line (|)
				case '|':
				{
					char p = PeekCodePoint( 1 );
					if ( p == '=' )
					{
						// consume the '='
						ConsumeNextCodePoint();

						// return a dash-match-token
						return new Token( TokenType.DashMatch, startIndex, GetNextIndex() - startIndex );
					}

					if ( p == '|' )
					{
						// consume the '|'
						ConsumeNextCodePoint();

						// return a column-token
						return new Token( TokenType.Column, startIndex, GetNextIndex() - startIndex );
					}

					// delim token containing U+007C VERTICAL LINE (|)
					return new Token( TokenType.Delim, startIndex, GetNextIndex() - startIndex, "|" );
				}

				// tilde (~)
				case '~':
				{
					if ( PeekCodePoint( 1 ) == '=' )
					{
						// consume the '='
						ConsumeNextCodePoint();

						// return an include-match-token
						return new Token( TokenType.IncludeMatch, startIndex, GetNextIndex() - startIndex );
					}

					// delim token containing U+007E TILDE (~)
					return new Token( TokenType.Delim, startIndex, GetNextIndex() - startIndex, "~" );
				}

				// EOF
				case EOFCodePoint:
				{
					// Past the end, every call lands here again, since peeking at the end keeps
					// yielding the EOF code point.
					return Token.EOFToken;
				}

				default:
				{
					// A run of whitespace of any length becomes one token.
					if ( CSSUtilities.IsWhitespace( _currentChar ) )
					{
						/*
						 the current code point is a whitespace:
						 Consume as much whitespace as possible. Return a &lt;WS&gt; token.
						*/
						ConsumeAllWhitespace();

						return new Token( TokenType.Whitespace, startIndex, GetNextIndex() - startIndex );
					}

					if ( CSSUtilities.IsDigit( _currentChar ) )
					{
						ReconsumeCurrentInputCodePoint();
						return ConsumeNumericToken();
					}

					if ( CSSUtilities.IsNameStartCodePoint( _currentChar ) )
					{
						ReconsumeCurrentInputCodePoint();
						return ConsumeIdentifierLikeToken();
					}

					// delim token with its value set to the current input code point.
					return new Token( TokenType.Delim, startIndex, GetNextIndex() - startIndex, _currentChar.ToString() );
				}
			}
		}

		/// <summary>
		/// Always advances at least once; the code point that ends the run is left to be consumed
		/// again, so the caller sees it next.
		/// </summary>
		private void ConsumeAllWhitespace()
		{
			do
			{
				ConsumeNextCodePoint();
			} while ( CSSUtilities.IsWhitespace( _currentChar ) );

			ReconsumeCurrentInputCodePoint();
		}

		/// <summary>
		/// Called with the backslash as the current code point. At most six hex digits are read,
		/// and a single whitespace after them is swallowed: in a name, "\41 x" gives "Ax".
		/// </summary>
		private char ConsumeEscapedCodePoint()
		{
			ConsumeNextCodePoint();
			if ( CSSUtilities.IsHexDigit( _currentChar ) )
			{
				// The first hex digit was just consumed, so its index is one before the next
				// index.
				int hexStartPos = GetNextIndex() - 1;
				int hexDigits = 0;
				// The count includes the digit already consumed. When the loop ends, the current
				// code point is the one after the digits, even when six were read.
				do
				{
					ConsumeNextCodePoint();
					hexDigits = hexDigits + 1;
				} while ( hexDigits != MaxHexDigitCount && CSSUtilities.IsHexDigit( _currentChar ) );

				if ( !CSSUtilities.IsWhitespace( _currentChar ) )
				{
					ReconsumeCurrentInputCodePoint(); // when we break in the above loop, we need to reconsume the not hex digit.
				}

				// Six hex digits at most give a value no higher than 0xFFFFFF, so int.Parse cannot
				// overflow.
				int hexValue = int.Parse( _styleSheetContent.Substring( hexStartPos, hexDigits ), NumberStyles.HexNumber, CultureInfo.InvariantCulture );

				// If this number is zero...return U+FFFD REPLACEMENT CHARACTER.
				// If this number is greater than 0xFFFF (the last value a char can hold)...return U+FFFD REPLACEMENT CHARACTER.
				// Otherwise, if this number is a surrogate...return U+FFFD REPLACEMENT CHARACTER.
				if ( hexValue == 0 || 0xFFFF < hexValue || CSSUtilities.IsSurrogateCodePoint( (char)hexValue ) )
				{
					return '\uFFFD';
				}

				// Otherwise, return the code point whose value is this number.
				return (char)hexValue;
			}

			if ( _currentChar == EOFCodePoint )
			{
				// This is a parse error. Return U+FFFD REPLACEMENT CHARACTER.
				return '\uFFFD';
			}

			// Return the code point at the current position in the input code point stream.
			return _currentChar;
		}

		private Token ConsumeIdentifierLikeToken()
		{
			// record the current position, which will be the start of our token
			int startIndex = GetNextIndex();

			// consume the identifier
			string ident = ConsumeName();

			// A name directly followed by '(' is a function; "url(", in any case, is read as a URL
			// token instead.
			if ( PeekCodePoint( 1 ) == '(' )
			{
				// consume the open paren
				ConsumeNextCodePoint();

				if ( string.Equals( ident, "url",
									StringUtilities.StringComparisonInvariantCultureIgnoreCase ) )
				{
					// consume a url ident value
					// ident should be "url"
					return ConsumeUrlToken();
				}

				// The function value is the bare name, without the '('.
				return new Token( TokenType.Function, startIndex, GetNextIndex() - startIndex, ident );
			}

			return new Token( TokenType.Ident, startIndex, GetNextIndex() - startIndex, ident );
		}

		private string ConsumeName()
		{
			_builder.Clear();

			while ( true )
			{
				/*
					Do the following forever...
						Consume the next input codepoint.
						 if it's a name code point, append the code point to the string result.
						 if it's a valid escape, append the escaped code point to the string result
						 otherwise, reconsume the current input code point and return result.
				*/

				ConsumeNextCodePoint();

				if ( CSSUtilities.IsNameCodePoint( _currentChar ) )
				{
					_builder.Append( _currentChar );
				}
				else if ( CSSUtilities.IsValidEscape( _currentChar, PeekCodePoint( 1 ) ) )
				{
					_builder.Append( ConsumeEscapedCodePoint() );
				}
				else
				{
					break;
				}
			}

			// The code point that ended the name is left for the caller.
			ReconsumeCurrentInputCodePoint();
			return _builder.ToString();
		}

		private void ConsumeNextCodePoint()
		{
			if ( _shouldReconsumeCurrentCodePoint )
			{
				// don't actually consume anything new.
				// We'll just look at the same code point as before, and set the flag back to false so we don't get stuck in an infinite loop.
				_shouldReconsumeCurrentCodePoint = false;
				return;
			}

			/*
				Set the value of current to next and set next to the source of the
				next character. Shifting along to the new character.
			*/
			_currentChar = PeekCodePointHelper( 1, ref _nextIndex );
		}

		/// <summary>
		/// Returns a boxed int when the text has no fraction or exponent and fits an int; otherwise
		/// a double. "12" gives 12, while "1.5", "1e3" and "99999999999" give doubles.
		/// </summary>
		private object ConsumeNumber()
		{
			_builder.Clear();

			bool isInteger = true;

			// If next is 0x002B PLUS SIGN (+) or 0x002D HYPHEN-MINUS (-), consume it and append it to repr
			// Otherwise, ignore next. It's the start of an identifier, a '.', or a number starting with '.' or '-'.
			// At this point, there should be a number. Anything present at current should be appended to repr.
			char next = PeekCodePoint( 1 );

			if ( next == '+' || next == '-' )
			{
				ConsumeNextCodePoint();
				_builder.Append( next );
			}

			while ( CSSUtilities.IsDigit( PeekCodePoint( 1 ) ) )
			{
				ConsumeNextCodePoint();
				_builder.Append( _currentChar );
			}

			// A '.' belongs to the number only when a digit follows, so "1." leaves the '.' for
			// the next token.
			if ( PeekCodePoint( 1 ) == '.' && CSSUtilities.IsDigit( PeekCodePoint( 2 ) ) )
			{
				// It's the '.' followed by at least 1 digit, so this number is a float.
				isInteger = false;

				// Consume them.
				ConsumeNextCodePoint();
				_builder.Append( _currentChar );
				ConsumeNextCodePoint();
				_builder.Append( _currentChar );

				// Any more digits here are appended to repr.
				while ( CSSUtilities.IsDigit( PeekCodePoint( 1 ) ) )
				{
					ConsumeNextCodePoint();
					_builder.Append( _currentChar );
				}
			}

			next = PeekCodePoint( 1 );
			if ( next == 'E' || next == 'e' )
			{
				int digitOffset = -1;
				char nextNext = PeekCodePoint( 2 );
				char nextNextNext = PeekCodePoint( 3 );
				// 'e' starts an exponent only before a digit, or before a sign and a digit, so
				// "1em" stays the number 1 followed by the unit "em". digitOffset counts the code
				// points to take: 2 for "e5", 3 for "e-5".
				if ( CSSUtilities.IsDigit( nextNext ) )
				{
					digitOffset = 2;
				}
				else if ( nextNext == '+' || nextNext == '-' )
				{
					if ( CSSUtilities.IsDigit( nextNextNext ) )
					{
						digitOffset = 3;
					}
				}

				if ( digitOffset != -1 )
				{
					for ( int i = 0; i < digitOffset; i++ )
					{
						ConsumeNextCodePoint();
						_builder.Append( _currentChar );
					}

					isInteger = false;
					while ( CSSUtilities.IsDigit( PeekCodePoint( 1 ) ) )
					{
						ConsumeNextCodePoint();
						_builder.Append( _currentChar );
					}
				}
			}

			int intValue;
			return isInteger && int.TryParse( _builder.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out intValue ) ?
				(object)intValue :
				double.Parse( _builder.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture );
		}

		private Token ConsumeNumericToken()
		{
			int startIndex = GetNextIndex();
			object number = ConsumeNumber();
			char next = PeekCodePoint( 1 );
			// For example, "10px" becomes a dimension with value 10 and unit "px".
			if ( CSSUtilities.IsIdentifierStart( next, PeekCodePoint( 2 ), PeekCodePoint( 3 ) ) )
			{
				// If the next 3 input code points would start an identifier, create a dimension with the value of the number and the consumed name as its unit.
				string unit = ConsumeName();
				return new Token( TokenType.Dimension, startIndex, GetNextIndex() - startIndex, number, unit );
			}
			if ( next == '%' )
			{
				// Otherwise, create a percentage with the value and repr of the number, and return it.
				ConsumeNextCodePoint();
				return new Token( TokenType.Percentage, startIndex, GetNextIndex() - startIndex, number );
			}

			// Otherwise, create a number with the value and repr of the number, and return it.
			return new Token( TokenType.Number, startIndex, GetNextIndex() - startIndex, number );
		}

		/// <summary>
		/// Skips up to and including ')' or EOF. An escape is consumed whole, so "\)" does not end
		/// the skip.
		/// </summary>
		private void ConsumeRemnantsOfBadUrl()
		{
			while ( true )
			{
				ConsumeNextCodePoint();
				switch ( _currentChar )
				{
					case EOFCodePoint:
						return;

					case ')':
						return;

					case '\\':
						if ( CSSUtilities.IsValidEscape( _currentChar, PeekCodePoint( 1 ) ) )
						{
							ConsumeEscapedCodePoint();
						}
						break;
				}
			}
		}

		private Token ConsumeStringToken( char endingCodePoint )
		{
			_builder.Clear();
			// The start index is past the opening quote, so the span does not cover it.
			int startIndex = GetNextIndex();
			while ( true )
			{
				ConsumeNextCodePoint();

				// EOF closes the string without error, keeping what was read.
				if ( _currentChar == endingCodePoint || _currentChar == EOFCodePoint )
				{
					return new Token( TokenType.String, startIndex, GetNextIndex() - startIndex, _builder.ToString() );
				}

				// An unescaped newline makes a bad string; the newline is reconsumed so it comes
				// back as whitespace.
				if ( CSSUtilities.IsNewline( _currentChar ) )
				{
					OnParseError();
					ReconsumeCurrentInputCodePoint();
					return new Token( TokenType.BadString, startIndex, GetNextIndex() - startIndex );
				}

				if ( _currentChar == '\\' )
				{
					char next = PeekCodePoint( 1 );
					// A backslash at EOF adds nothing; backslash-newline is a line continuation
					// and both are dropped.
					if ( next == EOFCodePoint )
					{
						// do nothing;
					}
					else if ( CSSUtilities.IsNewline( next ) )
					{
						// consume it
						ConsumeNextCodePoint();
					}
					else if ( CSSUtilities.IsValidEscape( _currentChar, next ) )
					{
						// append the escaped code point
						_builder.Append( ConsumeEscapedCodePoint() );
					}
				}
				else
				{
					_builder.Append( _currentChar );
				}
			}
		}

		/// <summary>
		/// Called with the '+' as the current code point.
		/// </summary>
		private Token ConsumeUnicodeRangeToken()
		{
			// record the current position, which will be the correct start value of the Token.
			int startIndex = GetNextIndex();

			// Given we *just* need to put in the start index & length, its easier to capture the start value and subtract 2
			// to ensure that we capture the leading chars U and +.
			int tokenStart = startIndex - 2; // accounting for the two chars u+

			// (?<Hex>[a-fA-F0-9?]{1,6}) - (?<HexRange>[a-fA-F0-9]{1,6})
			int charCount = 0;
			for ( ; charCount < MaxHexDigitCount; charCount++ )
			{
				ConsumeNextCodePoint();
				if ( !CSSUtilities.IsHexDigit( _currentChar ) )
				{
					ReconsumeCurrentInputCodePoint();
					break;
				}
			}

			bool hasWildCards = false;
			// Wildcards may fill only the positions left of the six: "u+4??" reads three code
			// points, and "u+123456?" leaves the '?' for the next token.
			if ( charCount < MaxHexDigitCount )
			{
				for ( ; charCount < MaxHexDigitCount; charCount++ )
				{
					ConsumeNextCodePoint();
					if ( _currentChar != '?' )
					{
						ReconsumeCurrentInputCodePoint();
						break;
					}
					hasWildCards = true;
				}
			}

			string hex = _styleSheetContent.Substring( startIndex, GetNextIndex() - startIndex );
			if ( hasWildCards )
			{
				// '?' becomes 0 for the low end and F for the high end: "u+4??" gives 0x400 to
				// 0x4FF.
				int lowerBound = int.Parse( hex.Replace( '?', '0' ), NumberStyles.HexNumber, CultureInfo.InvariantCulture );
				int upperBound = int.Parse( hex.Replace( '?', 'F' ), NumberStyles.HexNumber, CultureInfo.InvariantCulture );

				return new Token( TokenType.UnicodeRange, tokenStart, GetNextIndex() - tokenStart, lowerBound, upperBound );
			}

			int low = int.Parse( hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture );
			int upper;

			// Are there are another upper hex group?
			if ( PeekCodePoint( 1 ) == '-' && CSSUtilities.IsHexDigit( PeekCodePoint( 2 ) ) )
			{
				// consume the '-'.
				ConsumeNextCodePoint();

				charCount = 0;

				startIndex = GetNextIndex();

				for ( ; charCount < MaxHexDigitCount; charCount++ )
				{
					ConsumeNextCodePoint();
					if ( !CSSUtilities.IsHexDigit( _currentChar ) )
					{
						ReconsumeCurrentInputCodePoint();
						break;
					}
				}

				string hexUpperBound = _styleSheetContent.Substring( startIndex, GetNextIndex() - startIndex );
				upper = int.Parse( hexUpperBound, NumberStyles.HexNumber, CultureInfo.InvariantCulture );
			}
			else
			{
				// There is only 1 character in the range
				upper = low;
			}

			return new Token( TokenType.UnicodeRange, tokenStart, GetNextIndex() - tokenStart, low, upper );
		}

		/// <summary>
		/// Called after "url(" has been consumed; leading whitespace is skipped.
		/// </summary>
		private Token ConsumeUrlToken()
		{
			ConsumeAllWhitespace();

			// record the current position, which will be the start of either a ) or bad_url token.
			int startIndex = GetNextIndex();

			char peek = PeekCodePoint( 1 );
			// "url(" at the end of input gives an empty URL.
			if ( peek == EOFCodePoint )
			{
				// return an empty <url> token.
				return new Token( TokenType.Url, startIndex, GetNextIndex() - startIndex, string.Empty );
			}

			// A quoted URL takes the string's content as its value.
			if ( peek == '"' || peek == '\'' )
			{
				// Consume the " or ' codepoint
				ConsumeNextCodePoint();

				// consume a string token using the same ending code point
				Token stringToken = ConsumeStringToken( peek );

				if ( stringToken.Type == TokenType.BadString )
				{
					// consume the remnants of a bad URL
					ConsumeRemnantsOfBadUrl();

					// return a <bad-url> token
					return new Token( TokenType.BadUrl, startIndex, GetNextIndex() - startIndex );
				}

				// After consuming a string token, consume all whitespace.
				ConsumeAllWhitespace();

				peek = PeekCodePoint( 1 );
				// After a quoted URL only whitespace and then ')' or EOF may follow; anything else
				// makes a bad URL. Consuming at EOF does no harm, since EOF repeats.
				if ( peek == ')' || peek == EOFCodePoint )
				{
					// consume the close paren.
					ConsumeNextCodePoint();

					// return a url token with the value of the string token
					return new Token( TokenType.Url, startIndex, GetNextIndex() - startIndex, stringToken.Value );
				}
				else
				{
					// consume the remnants of a bad URL
					ConsumeRemnantsOfBadUrl();

					// return a <bad-url> token
					return new Token( TokenType.BadUrl, startIndex, GetNextIndex() - startIndex );
				}
			}

			// use the <url> token we've been creating and...
			_builder.Clear();

			while ( true )
			{
				// consume the next input code point
				ConsumeNextCodePoint();

				// Whitespace inside an unquoted URL is allowed only before the closing ')': "url(a
				// b)" is a bad URL.
				if ( CSSUtilities.IsWhitespace( _currentChar ) )
				{
					ConsumeAllWhitespace();

					peek = PeekCodePoint( 1 );
					if ( peek == ')' || peek == EOFCodePoint )
					{
						// consume the ')' codepoint
						ConsumeNextCodePoint();

						// return a url token with the value of the string token
						return new Token( TokenType.Url, startIndex, GetNextIndex() - startIndex, _builder.ToString() );
					}

					ConsumeRemnantsOfBadUrl();

					return new Token( TokenType.BadUrl, startIndex, GetNextIndex() - startIndex );
				}

				if ( CSSUtilities.IsNonPrintableCodePoint( _currentChar ) )
				{
					OnParseError();

					ConsumeRemnantsOfBadUrl();

					// return a <bad-url> token
					return new Token( TokenType.BadUrl, startIndex, GetNextIndex() - startIndex );
				}

				switch ( _currentChar )
				{
					case EOFCodePoint:
					case ')':
						{
							return new Token( TokenType.Url, startIndex, GetNextIndex() - startIndex, _builder.ToString() );
						}
						
					case '"':
					case '\'':
					// Quotes and '(' are not allowed unescaped in an unquoted URL.
					case '(':
						{
							OnParseError();

							ConsumeRemnantsOfBadUrl();

							// return a <bad-url> token
							return new Token( TokenType.BadUrl, startIndex, GetNextIndex() - startIndex );
						}
						

					case '\\':
						{
							if ( CSSUtilities.IsValidEscape( _currentChar, PeekCodePoint( 1 ) ) )
							{
								// consume a escaped code point
								char escape = ConsumeEscapedCodePoint();

								// append the returned code point to the url token value
								_builder.Append( escape );
							}
							else
							{
								OnParseError();

								ConsumeRemnantsOfBadUrl();

								// return a <bad-url> token
								return new Token( TokenType.BadUrl, startIndex, GetNextIndex() - startIndex );
							}
						}
						break;

					default:
						{
							// append the current input code point ot the url token value
							_builder.Append( _currentChar );
						}
						break;
				}
			}
		}

		/// <summary>
		/// Gives the raw index of the code point to be consumed next.
		/// </summary>
		private int GetNextIndex()
		{
			// While a reconsume is pending, the current code point will be delivered again, so its
			// own index is the next one. Consuming EOF never advanced the index, so EOF needs no
			// correction.
			if ( _shouldReconsumeCurrentCodePoint && !IsEOFCodePoint( _currentChar ) ) // consuming the EOF code point does not move the index
			{
				// because we peek the next codepoint _before_ incrementing the codepoint. We need to compensate.
				// This is doing a lot of work to _not_ change the way we handle characters.
				return _nextIndex - 1;
			}

			return _nextIndex;
		}

		private static bool IsEOFCodePoint( char c )
		{
			return c == EOFCodePoint;
		}

		private void OnParseError()
		{
		}

		/// <summary>
		/// Offset 1 is the code point the next consume will return, which is the current one while
		/// a reconsume is pending; offsets of zero or less return the current code point.
		/// </summary>
		private char PeekCodePoint( int offsetFromCurrent )
		{
			/*
			 *	Peek's ahead into future without actually changing the current code point position.
			 *
				Return the value of the input code point starting from in front of
					the current character without affecting the current character,
						nor the next character, or any of its processing.
			 */
			if ( offsetFromCurrent <= 0 )
			{
				return _currentChar;
			}

			int nextIndex = GetNextIndex();
			return PeekCodePointHelper( offsetFromCurrent, ref nextIndex );
		}

		private char PeekCodePointHelper( int offsetFromCurrent, ref int nextIndex )
		{
			// The end of the content reads as the EOF code point, without moving the index.
			if ( nextIndex == _styleSheetContent.Length )
			{
				return EOFCodePoint;
			}


			/*
					Input: The raw input stream will preprocess the input stream,
					replacing U+000D CARRIAGE RETURN U+000A LINE FEED (CRLF)
					and U+000D CARRIAGE RETURN (CR) with U+000A LINE FEED (LF) characters,
					a U+000D CARRIAGE RETURN followed immediately by a U+000A LINE FEED
					is replaced by a single U+000A LINE FEED.

					U+000C FORM FEED (FF) characters are replaced with U+000A LINE FEED (LF),
					and NUL characters (U+0000) with U+FFFD REPLACEMENT CHARACTER.
			 */
			char c = _styleSheetContent[nextIndex++];

			// is it a CR?
			if ( c == '\r' )
			{
				// is the next char a NL?
				if ( nextIndex < _styleSheetContent.Length )
				{
					if ( _styleSheetContent[ nextIndex ] == '\n' )
					{
						// CRLF is one code point; the index skips both characters.
						nextIndex++;
					}
				}

				// its a CR, replace it with LF
				c = '\n';
			} // Is it a Form Feed?
			else if ( c == '\f' )
			{
				c = '\n';
			}

			// Is it NUL?
			if ( c == '\0' )
			{
				// A literal NUL becomes U+FFFD, so it can never be mistaken for the EOF code
				// point.
				c = '\uFFFD';
			}

			// if all we want is the next value...
			if ( offsetFromCurrent == 1 )
			{
				// ...return it.
				return c;
			}

			// recursively peek ahead another position and return it.
			return PeekCodePointHelper( offsetFromCurrent - 1, ref nextIndex );
		}

		private void ReconsumeCurrentInputCodePoint()
		{
			_shouldReconsumeCurrentCodePoint = true;
		}
	}
}
