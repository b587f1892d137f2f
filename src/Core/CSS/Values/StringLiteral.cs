namespace Infragistics.Documents.Core.CSS.Values
{
	/// <summary>
	/// Represents a string literal value.
	/// </summary>
	internal class StringLiteral
	{
		/// <summary>
		/// The string value.
		/// </summary>
		public readonly string Value;

		/// <summary>
		/// Creates a new <see cref="StringLiteral"/> instance.
		/// </summary>
		/// <param name="value">The string value.</param>
		public StringLiteral(string value)
		{
			this.Value = value;
		}

		/// <summary>
		/// Determines whether the <see cref="StringLiteral"/> values are equal.
		/// </summary>
		/// <param name="obj">An object.</param>
		/// <returns><see langword="true"/> if the values are equal; otherwise, <see langword="false"/>.</returns>
		public override bool Equals(object obj)
		{
			StringLiteral other = obj as StringLiteral;
			if (other == null)
				return false;

			// An ordinal, case-sensitive comparison.
			return this.Value == other.Value;
		}

		/// <summary>
		/// Gets a hash code for the <see cref="StringLiteral"/> value.
		/// </summary>
		/// <returns>A hash code.</returns>
		public override int GetHashCode()
		{
			return this.Value.GetHashCode();
		}

		/// <summary>
		/// Gets the string representation of the <see cref="StringLiteral"/> value.
		/// </summary>
		/// <returns>A <see cref="String"/> that represents the value.</returns>
		public override string ToString()
		{
			// Written back with single quotes through CSSUtilities.CreateStringLiteral.
			return CSSUtilities.CreateStringLiteral(this.Value, '\'');
		}
	}
}
