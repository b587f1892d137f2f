/*
 * Immutable token holding its type, parsed value, optional unit and its span in the source text,
 * which GetText cuts out. Unicode-range tokens box the lower bound in Value and keep the upper
 * bound in EndUnicodeRange.
 */
namespace Infragistics.Documents.Core.CSS.Parsing
{
	internal struct Token
	{
		public readonly TokenType Type;
		public readonly object Value;
		public readonly string ValueUnit;
		public readonly int EndUnicodeRange;

		public readonly int StartIndex;
		public readonly int Length;

		public Token( TokenType type, int startIndex, int length, object value = null, string valueUnit = null )
		{
			this.Type = type;
			this.Value = value;
			this.ValueUnit = valueUnit;
			this.EndUnicodeRange = 0;

			this.StartIndex = startIndex;
			this.Length = length;
		}

		public Token( TokenType type, int startIndex, int length, int unicodeRangeLowerBound, int unicodeRangeUpperBound )
		{
			this.Type = type;
			this.Value = unicodeRangeLowerBound;
			this.ValueUnit = null;
			this.EndUnicodeRange = unicodeRangeUpperBound;

			this.StartIndex = startIndex;
			this.Length = length;
		}

		public string GetText( string text )
		{
			return text.Substring( StartIndex, Length );
		}

		/// <summary>
		/// Start and length are -1, so GetText on this token throws instead of returning text.
		/// </summary>
		public static Token EOFToken = new Token( TokenType.EOF, -1 , -1 );
	}
}
