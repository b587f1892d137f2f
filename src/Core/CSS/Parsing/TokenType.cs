namespace Infragistics.Documents.Core.CSS.Parsing
{
	/// <summary>
	/// Identifies the kind of a CSS token (CSS Syntax Level 3, section 4).
	/// </summary>
	/// <remarks>
	/// The tokenizer names some tokens after their characters (<see cref="Ident"/>, <see cref="LeftCurlyBracket"/>, ...)
	/// while the parsers test the grammar names (<see cref="Identifier"/>, <see cref="OpenBrace"/>, ...): each such pair
	/// is one token kind and shares one value.
	/// </remarks>
	internal enum TokenType
	{
		/// <summary>The end of the input.</summary>
		EOF,

		/// <summary>&lt;whitespace-token&gt;</summary>
		Whitespace,

		/// <summary>&lt;ident-token&gt;</summary>
		Identifier,

		/// <summary>&lt;function-token&gt;: an identifier directly followed by '('.</summary>
		Function,

		/// <summary>&lt;at-keyword-token&gt;</summary>
		AtKeyword,

		/// <summary>&lt;hash-token&gt; whose value is a valid identifier (type flag "id").</summary>
		HashId,

		/// <summary>&lt;hash-token&gt; whose value is not a valid identifier (type flag "unrestricted").</summary>
		HashUnrestricted,

		/// <summary>&lt;string-token&gt;</summary>
		String,

		/// <summary>&lt;bad-string-token&gt;</summary>
		BadString,

		/// <summary>&lt;url-token&gt;</summary>
		Url,

		/// <summary>&lt;bad-url-token&gt;</summary>
		BadUrl,

		/// <summary>&lt;delim-token&gt;: a single code point.</summary>
		Delimiter,

		/// <summary>&lt;number-token&gt;</summary>
		Number,

		/// <summary>&lt;percentage-token&gt;</summary>
		Percentage,

		/// <summary>&lt;dimension-token&gt;</summary>
		Dimension,

		/// <summary>&lt;unicode-range-token&gt;</summary>
		UnicodeRange,

		/// <summary>&lt;include-match-token&gt;: '~='.</summary>
		IncludeMatch,

		/// <summary>&lt;dash-match-token&gt;: '|='.</summary>
		DashMatch,

		/// <summary>&lt;prefix-match-token&gt;: '^='.</summary>
		PrefixMatch,

		/// <summary>&lt;suffix-match-token&gt;: '$='.</summary>
		SuffixMatch,

		/// <summary>&lt;substring-match-token&gt;: '*='.</summary>
		SubStringMatch,

		/// <summary>&lt;column-token&gt;: '||'.</summary>
		Column,

		/// <summary>&lt;CDO-token&gt;: '&lt;!--'.</summary>
		CDO,

		/// <summary>&lt;CDC-token&gt;: '--&gt;'.</summary>
		CDC,

		/// <summary>&lt;colon-token&gt;</summary>
		Colon,

		/// <summary>&lt;semicolon-token&gt;</summary>
		Semicolon,

		/// <summary>&lt;comma-token&gt;</summary>
		Comma,

		/// <summary>&lt;[-token&gt;</summary>
		OpenBracket,

		/// <summary>&lt;]-token&gt;</summary>
		CloseBracket,

		/// <summary>&lt;(-token&gt;</summary>
		OpenParen,

		/// <summary>&lt;)-token&gt;</summary>
		CloseParen,

		/// <summary>&lt;{-token&gt;</summary>
		OpenBrace,

		/// <summary>&lt;}-token&gt;</summary>
		CloseBrace,

		/// <summary>The tokenizer's name for <see cref="Identifier"/>.</summary>
		Ident = Identifier,

		/// <summary>The tokenizer's name for <see cref="Delimiter"/>.</summary>
		Delim = Delimiter,

		/// <summary>The tokenizer's name for <see cref="SubStringMatch"/>.</summary>
		SubstringMatch = SubStringMatch,

		/// <summary>The tokenizer's name for <see cref="OpenParen"/>.</summary>
		LeftParen = OpenParen,

		/// <summary>The tokenizer's name for <see cref="CloseParen"/>.</summary>
		RightParen = CloseParen,

		/// <summary>The tokenizer's name for <see cref="OpenBracket"/>.</summary>
		LeftSquareBracket = OpenBracket,

		/// <summary>The tokenizer's name for <see cref="CloseBracket"/>.</summary>
		RightSquareBracket = CloseBracket,

		/// <summary>The tokenizer's name for <see cref="OpenBrace"/>.</summary>
		LeftCurlyBracket = OpenBrace,

		/// <summary>The tokenizer's name for <see cref="CloseBrace"/>.</summary>
		RightCurlyBracket = CloseBrace,
	}
}
