namespace Infragistics.Documents.Core.CSS.Values
{
	using System;

	/// <summary>
	/// Represents a CSS quotes value.
	/// </summary>
	internal class CSSQuotes
	{
		/// <summary>
		/// Represents a quotes value of 'none'.
		/// </summary>
		public static readonly CSSQuotes None = new CSSQuotes();

		/// <summary>
		/// A quotes value used as a default value.
		/// </summary>
		public static readonly CSSQuotes Default = new CSSQuotes("\"", "\"", "'", "'");

		/// <summary>
		/// A flat list of alternating open and close quotes: index 2n opens and 2n+1 closes nesting
		/// level n.
		/// </summary>
		private readonly string[] _quotePairs;

		/// <summary>
		/// Initializes a new <see cref="CSSQuotes"/> instance.
		/// </summary>
		/// <param name="quotePairs">The quote pairs.</param>
		public CSSQuotes(params string[] quotePairs)
		{
			// The array is kept as given, not copied.
			this._quotePairs = quotePairs;
		}

		/// <summary>
		/// Determines whether the <see cref="CSSQuotes"/> values are equal.
		/// </summary>
		/// <param name="obj">An object.</param>
		/// <returns><see langword="true"/> if the values are equal; otherwise, <see langword="false"/>.</returns>
		public override bool Equals(object obj)
		{
			CSSQuotes quotes = obj as CSSQuotes;
			if (quotes == null)
				return false;

			// The comparison is ordinal and by position, so the same pairs in another order are
			// not equal.
			if (this._quotePairs.Length != quotes._quotePairs.Length)
				return false;

			for (int i = 0; i < this._quotePairs.Length; i++)
			{
				if (this._quotePairs[i] != quotes._quotePairs[i])
					return false;
			}

			return true;
		}

		/// <summary>
		/// Gets a hash code for the <see cref="CSSQuotes"/> value.
		/// </summary>
		/// <returns>A hash code.</returns>
		public override int GetHashCode()
		{
			int hashCode = 0;
			for (int i = 0; i < this._quotePairs.Length; i++)
			{
				// Shifting by i % 16 makes the same string count differently at different
				// positions. Index 0 is unshifted and index 1 is shifted by one bit.
				hashCode ^= this._quotePairs[i].GetHashCode() << (i % 16);
			}

			return hashCode;
		}

		/// <summary>
		/// Gets the string representation of the <see cref="CSSQuotes"/> value.
		/// </summary>
		/// <returns>A <see cref="String"/> that represents the value.</returns>
		public override string ToString()
		{
			if (this._quotePairs.Length == 0)
				return "none";

			// The raw quote strings are joined with spaces, without added CSS quoting.
			return string.Join(" ", this._quotePairs);
		}

		/// <summary>
		/// Gets the open quote at the specified level.
		/// </summary>
		/// <param name="level">The nesting level.</param>
		/// <returns>The open quote.</returns>
		public string GetOpenQuote(int level)
		{
			return this.GetQuoteHelper(level, 0);
		}

		/// <summary>
		/// Gets the close quote at the specified level.
		/// </summary>
		/// <param name="level">The nesting level.</param>
		/// <returns>The close quote.</returns>
		public string GetCloseQuote(int level)
		{
			return this.GetQuoteHelper(level, 1);
		}
		
		private string GetQuoteHelper(int level, int offset)
		{
			// A negative level, or 'none' (no pairs), gives the empty string.
			if (level < 0 || this._quotePairs.Length == 0)
				return string.Empty;

			// Levels past the last pair reuse the last pair. With Default's four entries, level 1
			// uses indices 2 and 3, and level 5 (start 10) is clamped to 2.
			int startIndex = level * 2;
			if (this._quotePairs.Length <= startIndex)
				startIndex = this._quotePairs.Length - 2;

			return this._quotePairs[startIndex + offset];
		}

		/// <summary>
		/// Converts the <see cref="CSSQuotes"/> value to a CSS value.
		/// </summary>
		/// <returns>A parsed value.</returns>
		public object ToCSSValue()
		{
			if (this._quotePairs.Length == 0)
				return "none";

			// Returns the internal array itself.
			return this._quotePairs;
		}

		/// <summary>
		/// Attempts to parse the specified value as a CSSQuotes value.
		/// </summary>
		/// <param name="value">The value to parse.</param>
		/// <param name="quotes">The parsed value.</param>
		/// <returns><c>true</c> if the value could be parsed; otherwise, <c>false</c>.</returns>
		public static bool TryParse(object value, out CSSQuotes quotes)
		{
			// The value 'none' means the empty Quotes list.
			if (StringUtilities.StringComparerInvariantCultureIgnoreCase.Equals(value as string, "none"))
			{
				quotes = CSSQuotes.None;
				return true;
			}
			
			quotes = null;
			object[] values = value as object[];
			// Quotes must come in open/close pairs, so an odd count or a non-array value is
			// rejected.
			if (values == null || values.Length % 2 != 0)
				return false;

			string[] quotePairs = new string[values.Length];
			for (int i = 0; i < values.Length; i++)
			{
				// A single non-string element rejects the whole list.
				StringLiteral stringLiteral = values[i] as StringLiteral;
				if (stringLiteral == null)
					return false;

				quotePairs[i] = stringLiteral.Value;
			}

			quotes = new CSSQuotes(quotePairs);
			return true;
		}
	}
}
