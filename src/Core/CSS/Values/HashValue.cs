namespace Infragistics.Documents.Core.CSS.Values
{
	using System;

	/// <summary>
	/// Represents a hash value.
	/// </summary>
	internal class HashValue
	{
		/// <summary>
		/// The value.
		/// </summary>
		public readonly string Value;

		/// <summary>
		/// Represents a hash value.
		/// </summary>
		/// <param name="value">The value.</param>
		public HashValue(string value)
		{
			this.Value = value;
		}

		/// <summary>
		/// Determines whether the <see cref="HashValue"/> values are equal.
		/// </summary>
		/// <param name="obj">An object.</param>
		/// <returns><see langword="true"/> if the values are equal; otherwise, <see langword="false"/>.</returns>
		public override bool Equals(object obj)
		{
			HashValue other = obj as HashValue;
			if (other == null)
				return false;

			// An ordinal, case-sensitive comparison of the text without the '#'.
			return this.Value == other.Value;
		}

		/// <summary>
		/// Gets a hash code for the <see cref="HashValue"/> value.
		/// </summary>
		/// <returns>A hash code.</returns>
		public override int GetHashCode()
		{
			return this.Value.GetHashCode();
		}

		/// <summary>
		/// Gets the string representation of the <see cref="HashValue"/> value.
		/// </summary>
		/// <returns>A <see cref="String"/> that represents the value.</returns>
		public override string ToString()
		{
			// Value is stored without the leading '#', so "fff" prints as "#fff".
			return "#" + this.Value;
		}
	}
}
