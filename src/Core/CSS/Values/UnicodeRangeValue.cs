namespace Infragistics.Documents.Core.CSS.Values
{
	using System;

	/// <summary>
	/// Represents a unicode range value.
	/// </summary>
	internal class UnicodeRangeValue
	{
		/// <summary>
		/// The unicode range start.
		/// </summary>
		public readonly int RangeStart;

		/// <summary>
		/// The unicode range end.
		/// </summary>
		public readonly int RangeEnd;

		/// <summary>
		/// Creates a new <see cref="UnicodeRangeValue"/> instance.
		/// </summary>
		/// <param name="rangeStart">The unicode range start.</param>
		/// <param name="rangeEnd">The unicode range end.</param>
		public UnicodeRangeValue(int rangeStart, int rangeEnd)
		{
			// Stored as given; the constructor does not check that the start is at most the end.
			this.RangeEnd = rangeEnd;
			this.RangeStart = rangeStart;
		}

		/// <summary>
		/// Determines whether the <see cref="UnicodeRangeValue"/> values are equal.
		/// </summary>
		/// <param name="obj">An object.</param>
		/// <returns><see langword="true"/> if the values are equal; otherwise, <see langword="false"/>.</returns>
		public override bool Equals(object obj)
		{
			UnicodeRangeValue other = obj as UnicodeRangeValue;
			if (other == null)
				return false;

			return this.RangeStart == other.RangeStart &&
				this.RangeEnd == other.RangeEnd;
		}

		/// <summary>
		/// Gets a hash code for the <see cref="UnicodeRangeValue"/> value.
		/// </summary>
		/// <returns>A hash code.</returns>
		public override int GetHashCode()
		{
			// The start fills the low 16 bits and the end is shifted into the high bits. U+41 to
			// U+5A hashes to 0x005A0041.
			return this.RangeStart | (this.RangeEnd << 16);
		}

		/// <summary>
		/// Gets the string representation of the <see cref="UnicodeRangeValue"/> value.
		/// </summary>
		/// <returns>A <see cref="String"/> that represents the value.</returns>
		public override string ToString()
		{
			// X2 pads to at least two hex digits, and larger code points print in full. For
			// example, 0x41 to 0x5A prints "U+41-5A".
			return string.Format("U+{0:X2}-{1:X2}", this.RangeStart, this.RangeEnd);
		}
	}
}
