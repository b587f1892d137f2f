using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Infragistics.Documents.Core.CSS.Rules;

namespace Infragistics.Documents.Core.CSS.Parsing
{
	internal class StyleSheetParser
	{
		public static Encoding Encoding1252 = Utilities.EncodingGetEncoding(1252);

		private readonly ParseContext _context;
		private Token _currentInputToken;
		private Token _nextInputToken;
		private bool _shouldReconsumeCurrentInputToken;
		private readonly ITokenizer _tokenizer;

		private StyleSheetParser(ParseContext context, ITokenizer tokenizer)
		{
			_context = context;
			_tokenizer = tokenizer;
			// Primes one token of lookahead; ConsumeNextInputToken shifts it into the current
			// token.
			_nextInputToken = _tokenizer.ConsumeToken();
		}

		public static StyleDeclarationBlock ParseCSSAttribute(string attributeValue, Uri baseUri = null)
		{
			var context = new CSSParseContext(new ParseContext(), attributeValue, baseUri);
			var tokenizer = new Tokenizer(attributeValue);
			var parser = new StyleSheetParser(context.ParseContext, tokenizer);
			// A style attribute has no rules, so its whole text is read as one flat list of
			// component values and then parsed as a single declaration block.
			var output = parser.ParseStyleAttribute();

			var declarationParser = new CSSComponentValueParser(context, output, attributeValue, null);
			var blk = new StyleDeclarationBlock(null);
			declarationParser.ParseDeclarationBlock(blk);

			return blk;
		}

		public static bool ParseCSSRules(RuleList rules, CSSParseContext context, ITokenizer tokenizer)
		{
			var parser = new StyleSheetParser(context.ParseContext, tokenizer);
			var output = parser.ParseStyleSheet();
			if (output == null)
				return false;

			foreach (var rule in output.Rules)
			{
				// Rules whose conversion yields null are dropped rather than added.
				var cssRule = rule.ToCSSRule(context);
				if (cssRule != null)
					rules.Add(cssRule);
			}

			return true;
		}

		public static CSSStyleSheet ParseCSSStyleSheet(ParseContext context, Stream styleSheetStream, Uri baseUri = null)
		{
			// DetectEncoding leaves the stream just past any BOM, so the reader never decodes the
			// BOM as text.
			var reader = new StreamReader(styleSheetStream, DetectEncoding(context, styleSheetStream));
			return ParseCSSStyleSheet(context, reader.ReadToEnd(), baseUri);
		}

		public static CSSStyleSheet ParseCSSStyleSheet(ParseContext context, string styleSheetContent, Uri baseUri = null)
		{
			var parseContext = new CSSParseContext(context, styleSheetContent, baseUri);
			var tokenizer = new Tokenizer(styleSheetContent);
			return ParseCSSStyleSheet(parseContext, tokenizer);
		}

		private static CSSStyleSheet ParseCSSStyleSheet(CSSParseContext context, ITokenizer tokenizer)
		{
			// CSSOM: 'For each style sheet in the stylesheets, run the following steps:'

			var sheet = new CSSStyleSheet();

			// CSSOM: '1. Let rules be the list of rules in this style sheet's cssRules list.'
			RuleList rules = sheet.Rules;

			// Only the first sheet bound to this context becomes its owner; a context that already
			// has one keeps it.
			if (context.OwningStyleSheet == null)
				context.OwningStyleSheet = sheet;

			// CSSOM: '2. rules has the /object identity/ of this style sheet's cssRules list, and any extensions to rules that are not in the list are /hidden/. [There is no equivalent to the DOM Style hidden concept for lists other than NodeList]'
			if (!ParseCSSRules(rules, context, tokenizer))
				return null;

			// CSSOM: '3. Iterate through the rules list, starting from the beginning. For each rule in turn:'
			foreach (Rule rule in rules)
			{
				// CSSOM: 'Charset at-rule: If the parent style sheet is not the first style sheet in the document, then the at-rule is in error. Otherwise the at-rule has no other effect on the CSSOM.'
				if (rule is CharsetRule)
					continue;

				// CSSOM: 'Import at-rule: If the parent style sheet is not the first style sheet in the document, then the at-rule is in error and should be /pop/ped from this rules list. Otherwise the @import rule must be replaced in the /hidden/ rules list with style rules found at the URL in question. After the style rules have been inserted into the list, the @import rule itself should be returned, otherwise ignored.'
				var importRule = rule as ImportRule;
				if (importRule != null)
				{
					// Imports are loaded only while they lead the list, after any @charset; the
					// loop stops at the first other rule, so a later @import is never loaded.
					importRule.LoadStyleSheet(sheet, context.ParseContext.FilePathResolved, context.BaseUri);
					continue;
				}

				// CSSOM: 'Other: Nothing interesting happens when these types of at-rules are encountered in author or user style sheets.'
				break;
			}

			return sheet;
		}

		private AtRuleInternal ConsumeAtRule()
		{
			var atRule = new AtRuleInternal();

			for (;;)
			{
				this.ConsumeNextInputToken();

				switch (_currentInputToken.Type)
				{
					case TokenType.EOF:
						// At EOF the at-rule is returned with whatever prelude it has and no
						// block.
						return atRule;

					// The terminating semicolon is stored as the last prelude value.
					case TokenType.Semicolon:
						if (_currentInputToken.Type == TokenType.Semicolon)
							atRule.AddPreludeValue(new PreservedToken(_currentInputToken));
						return atRule;

					case TokenType.OpenBrace:
						// A brace ends the at-rule; everything up to the matching close brace
						// becomes its block.
						atRule.Block = this.ConsumeSimpleBlock(_currentInputToken);
						return atRule;

					default:
						// Reconsuming hands this token to ConsumeComponentValue as its first
						// token; without it the token would be skipped.
						this.ReconsumeCurrentInputToken();
						atRule.AddPreludeValue(this.ConsumeComponentValue());
						break;
				}
			}
		}

		private ComponentValue ConsumeComponentValue()
		{
			this.ConsumeNextInputToken();
			switch (_currentInputToken.Type)
			{
				case TokenType.OpenBrace:
				case TokenType.OpenBracket:
				case TokenType.OpenParen:
					return this.ConsumeSimpleBlock(_currentInputToken);
				case TokenType.Function:
					return this.ConsumeFunction();
				default:
					return new PreservedToken(_currentInputToken);
			}
		}

		private FunctionComponentValue ConsumeFunction()
		{
			var functionValue = new FunctionComponentValue(_currentInputToken);

			for (;;)
			{
				this.ConsumeNextInputToken();
				switch (_currentInputToken.Type)
				{
					case TokenType.EOF:
					case TokenType.CloseParen:
						// A function left open at EOF is returned with the arguments read so far.
						return functionValue;
					default:
						ReconsumeCurrentInputToken();
						functionValue.Arguments.Add(this.ConsumeComponentValue());
						break;
				}
			}
		}

		private void ConsumeNextInputToken()
		{
			// A pending reconsume keeps the current token and does not advance the lookahead;
			// clearing the flag makes the next call advance.
			if (_shouldReconsumeCurrentInputToken)
			{
				_shouldReconsumeCurrentInputToken = false;
			}
			else
			{
				_currentInputToken = _nextInputToken;
				_nextInputToken = _tokenizer.ConsumeToken();
			}
		}

		private RuleInternal ConsumeQualifiedRule()
		{
			var qualifiedRule = new QualifiedRuleInternal();

			for (;;)
			{
				this.ConsumeNextInputToken();
				switch (_currentInputToken.Type)
				{
					case TokenType.EOF:
						// parse error
						return null;
					case TokenType.OpenBrace:
						qualifiedRule.Block = this.ConsumeSimpleBlock(_currentInputToken);
						return qualifiedRule;
					default:
						this.ReconsumeCurrentInputToken();
						qualifiedRule.AddPreludeValue(this.ConsumeComponentValue());
						break;
				}
			}
		}

		private List<RuleInternal> ConsumeRulesList(bool topLevel)
		{
			var rules = new List<RuleInternal>();

			for (;;)
			{
				this.ConsumeNextInputToken();
				switch (_currentInputToken.Type)
				{
					case TokenType.EOF:
						return rules;
					case TokenType.Whitespace:
						// ignore these
						continue;
					case TokenType.CDO:
					case TokenType.CDC:
						// At top level CDO and CDC are skipped; in a nested list they start a
						// qualified rule.
						if (!topLevel)
						{
							this.ReconsumeCurrentInputToken();
							var qualifiedRule = this.ConsumeQualifiedRule();
							if (qualifiedRule != null)
								rules.Add(qualifiedRule);
						}
						// ignore these
						continue;
					case TokenType.AtKeyword:
						ReconsumeCurrentInputToken();
						var atRule = this.ConsumeAtRule();
						if (atRule != null)
							rules.Add(atRule);
						continue;
					// Anything else starts a qualified rule; a null result, from EOF before '{',
					// is dropped.
					default:
						this.ReconsumeCurrentInputToken();
						var rule = this.ConsumeQualifiedRule();
						if (rule != null)
							rules.Add(rule);
						break;
				}
			}
		}

		private SimpleBlock ConsumeSimpleBlock(Token startToken)
		{
			// The block waits only for its own closer: inside '(' ... ')', a ']' is kept as a
			// value, while nested openers are consumed recursively.
			var endType = CSSUtilities.GetBlockEndType(startToken.Type);
			var block = new SimpleBlock(startToken);

			for (;;)
			{
				this.ConsumeNextInputToken();
				// EOF closes an unclosed block with the values read so far.
				if (_currentInputToken.Type == endType || _currentInputToken.Type == TokenType.EOF)
					return block;

				this.ReconsumeCurrentInputToken();
				block.Values.Add(this.ConsumeComponentValue());
			}
		}

		private static Encoding DetectEncoding(ParseContext context, Stream styleSheetStream)
		{
			Encoding encoding = null;

			// The stream must be seekable, because the bytes read here are given back by the Seek
			// below.
			long encodedParseBeginningOffset = styleSheetStream.Position;
			byte[] bom = new byte[3];
			int numberOfBytesRead = styleSheetStream.Read(bom, 0, bom.Length);
			if (numberOfBytesRead >= 2)
			{
				// FF FE is the little-endian UTF-16 BOM and FE FF the big-endian one; both are two
				// bytes long.
				if (0xFF == bom[0] && 0xFE == bom[1])
				{
					encodedParseBeginningOffset += 2;
					encoding = Encoding.Unicode;
				}
				else if (0xFE == bom[0] && 0xFF == bom[1])
				{
					encodedParseBeginningOffset += 2;
					encoding = Encoding.BigEndianUnicode;
				}
				else if (numberOfBytesRead >= 3 && 0xEF == bom[0] && 0xBB == bom[1] && 0xBF == bom[2])
				{
					encodedParseBeginningOffset += 3;
					encoding = Encoding.UTF8;
				}
			}

			// Up to three bytes were read; the stream returns to just past the BOM, or to the
			// start when there is none. For example, a UTF-16 BOM ends three bytes in, yet the
			// stream resumes at offset 2.
			styleSheetStream.Seek(encodedParseBeginningOffset, SeekOrigin.Begin);

			return encoding ?? DetermineFallbackEncoding(context, styleSheetStream);
		}

		private static Encoding DetermineFallbackEncoding(ParseContext context, Stream styleSheetStream)
		{
			// a) An HTTP "charset" parameter in a "Content-Type" field (defined elsewhere). 
			if (context.HttpEncoding != null)
				return context.HttpEncoding;

			// b) A BOM and/or "@charset" rule (as described below). 
			long charsetRuleStartOffset = styleSheetStream.Position;
			// Ten bytes is exactly the length of '@charset "', which must begin the stream.
			byte[] charsetRuleBytes = new byte[10];
			int numberOfCharsetBytesRead = styleSheetStream.Read(charsetRuleBytes, 0, charsetRuleBytes.Length);

			// "@charset \"" is all 8-bit ASCII so we can just match it byte-for-byte without having to even decode
			if (numberOfCharsetBytesRead == charsetRuleBytes.Length &&
				0x40 == charsetRuleBytes[0] && // '@'
				0x63 == charsetRuleBytes[1] && // 'c'
				0x68 == charsetRuleBytes[2] && // 'h'
				0x61 == charsetRuleBytes[3] && // 'a'
				0x72 == charsetRuleBytes[4] && // 'r'
				0x73 == charsetRuleBytes[5] && // 's'
				0x65 == charsetRuleBytes[6] && // 'e'
				0x74 == charsetRuleBytes[7] && // 't'
				0x20 == charsetRuleBytes[8] && // ' '
				0x22 == charsetRuleBytes[9])   // '"'
			{
				// Read the rest of the bytes off the stream up to (and including) the next double-quote
				var charsetBytes = new List<byte>();
				// Stops one byte short of the end so the byte after a closing quote can still be
				// read; a name that runs to the end finds no quote and falls through.
				while (styleSheetStream.Position < styleSheetStream.Length - 1)
				{
					byte b = (byte)styleSheetStream.ReadByte();
					if (0x22 == b) // '"'
					{
						// We make sure the next char is a semicolon. If it's not, this cannot be considered a valid @charset rule.
						b = (byte)styleSheetStream.ReadByte();
						// Without ';' directly after the quote the rule does not count, and the
						// later fallbacks apply.
						if (0x3B != b) // ';'
							break;

						// the encoding name is single-byte text so just decode it directly
						try
						{
							// GetEncoding throws for an unknown name; the catch below turns that
							// into the fallback.
							var encoding = Encoding.GetEncoding(Encoding1252.GetString(charsetBytes.ToArray()));

							string webName = Utilities.EncodingGetWebName(encoding);

							// User agents must not support these encodings: utf-16, utf-16be.
							if (String.Equals(webName, "utf-16", StringUtilities.StringComparisonInvariantCultureIgnoreCase) ||
								String.Equals(webName, "utf-16be", StringUtilities.StringComparisonInvariantCultureIgnoreCase))
							{
								// A declared utf-16 or utf-16be is replaced with UTF-8 rather than
								// honored.
								return Encoding.UTF8;
							}

							return encoding;
						}
						catch
						{
							// use the fallback if they provided an invalid encoding name
							break;
						}
					}

					charsetBytes.Add(b);
				}
			}

			// Rewinds so the @charset rule is decoded and parsed along with the rest of the sheet.
			styleSheetStream.Seek(charsetRuleStartOffset, SeekOrigin.Begin);

			// c) The Content-Type metadata of the style sheet (as described below).
			var environmentEncoding = GetEnvironmentEncoding(context);
			if (environmentEncoding != null)
				return environmentEncoding;

			// d) A UTF-8 default. 
			return Encoding.UTF8;
		}

		private static Encoding GetEnvironmentEncoding(ParseContext context)
		{
			// An imported sheet takes its referring sheet's encoding before any link attribute is
			// considered.
			if (context.ReferringStyleSheet != null)
				return context.ReferringStyleSheet.Encoding;

			if (context.LinkNode != null)
			{
				var encodingValue = context.LinkNode.GetAttributeValue("charset");
				if (encodingValue != null)
				{
					try
					{
						// An unknown charset name falls through to the owning document's encoding.
						return Encoding.GetEncoding(encodingValue);
					}
					catch 
					{
					}
				}

				return context.LinkNode.OwnerDocument.Encoding;
			}

			// Null makes the caller fall back to UTF-8.
			return null;
		}

		private List<ComponentValue> ParseStyleAttribute()
		{
			var componentValueList = new List<ComponentValue>();

			for (;;)
			{
				this.ConsumeNextInputToken();
				if (_currentInputToken.Type == TokenType.EOF)
					return componentValueList;

				this.ReconsumeCurrentInputToken();
				componentValueList.Add(this.ConsumeComponentValue());
			}
		}

		private StyleSheetInternal ParseStyleSheet()
		{
			var stylesheet = new StyleSheetInternal();
			// Top level: CDO and CDC tokens are skipped rather than starting rules.
			stylesheet.Rules = this.ConsumeRulesList(true);

			return stylesheet;
		}

		private void ReconsumeCurrentInputToken()
		{
			// Only sets a flag, so calling it twice before consuming has the same effect as
			// calling it once.
			_shouldReconsumeCurrentInputToken = true;
		}
	}
}
