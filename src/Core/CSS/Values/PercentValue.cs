namespace Infragistics.Documents.Core.CSS.Values
{
	using System;
	using System.Globalization;

	/// <summary>
	/// Represents a percent value.
	/// </summary>
	internal class PercentValue
	{
		/// <summary>
		/// The value.
		/// </summary>
		public readonly double Value;

		/// <summary>
		/// Creates a new <see cref="PercentValue"/> instance.
		/// </summary>
		/// <param name="value">The value.</param>
		public PercentValue(double value)
		{
			this.Value = value;
		}

		/// <summary>
		/// Determines whether the <see cref="PercentValue"/> values are equal.
		/// </summary>
		/// <param name="obj">An object.</param>
		/// <returns><see langword="true"/> if the values are equal; otherwise, <see langword="false"/>.</returns>
		public override bool Equals(object obj)
		{
			PercentValue other = obj as PercentValue;
			if (other == null)
				return false;

			// An exact double comparison, consistent with hashing Value directly.
			return this.Value == other.Value;
		}

		/// <summary>
		/// Gets a hash code for the <see cref="PercentValue"/> value.
		/// </summary>
		/// <returns>A hash code.</returns>
		public override int GetHashCode()
		{
			return this.Value.GetHashCode();
		}

		/// <summary>
		/// Gets the string representation of the <see cref="PercentValue"/> value.
		/// </summary>
		/// <returns>A <see cref="String"/> that represents the value.</returns>
		public override string ToString()
		{
			// "R" with the invariant culture gives round-trippable text, so 12.5 prints as "12.5%"
			// in any locale.
			return this.Value.ToString("R", CultureInfo.InvariantCulture) + "%";
		}

		/// <summary>
		/// Resolves a percentage to absolute length. 
		/// </summary>
		/// <param name="baseAbsoluteLength">The absolute length.</param>
		/// <returns>An absolute <see cref="DimensionValue"/>.</returns>
		public DimensionValue ResolveAbsoluteLength(DimensionValue baseAbsoluteLength)
		{
			// Value is in percent, not a fraction. 150 applied to 12pt gives 18pt, and the base
			// unit is kept.
			return new DimensionValue(baseAbsoluteLength.Value * this.Value / 100, baseAbsoluteLength.Unit);
		}

		/// <summary>
		/// Resolves a percentage to absolute length. 
		/// </summary>
		/// <param name="lineHeight">The <see cref="CSSLineHeight"/>.</param>
		/// <param name="fontSize">The font size.</param>
		/// <returns>An absolute <see cref="DimensionValue"/>.</returns>
		public DimensionValue ResolveAbsoluteLength(CSSLineHeight lineHeight, DimensionValue fontSize)
		{
			// An explicit length wins, then a factor, then 'normal'. With a 10pt font and 200%, a
			// factor of 1.5 gives 30pt and 'normal' gives 10 × 1.17 × 2 = 23.4pt.
			if (lineHeight.Length != null)
				return new DimensionValue(lineHeight.Length.Value * this.Value / 100, lineHeight.Length.Unit);

			if (lineHeight.FontSizeFactor != null)
				return new DimensionValue(fontSize.Value * lineHeight.FontSizeFactor.Value * this.Value / 100, fontSize.Unit);

			if (lineHeight.IsNormal)
				return new DimensionValue(fontSize.Value * CSSLineHeight.NormalFontSizeFactor * this.Value / 100, fontSize.Unit);

			// A line height holding only a Percentage, or a default instance, returns the font
			// size unscaled.
			return fontSize;
		}
	}
}
