namespace Infragistics.Documents.Core.CSS.Values
{
	using System;
	using System.Globalization;
	using Infragistics.Documents.Core.CSS.Selectors;

	/// <summary>
	/// Represents a dimension value.
	/// </summary>
	internal class DimensionValue : IComparable
	{
		/// <summary>
		/// The unit.
		/// </summary>
		public readonly string Unit;

		/// <summary>
		/// The value.
		/// </summary>
		public readonly double Value;

		/// <summary>
		/// Represents a length of 0pt.
		/// </summary>
		public static readonly DimensionValue ZeroPoints = new DimensionValue(0, "pt");

		/// <summary>
		/// Creates a new <see cref="DimensionValue"/> instance.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="unit">The unit.</param>
		public DimensionValue(double value, string unit)
		{
			this.Unit = unit;
			this.Value = value;
		}

		/// <summary>
		/// Compares this value with another <see cref="DimensionValue"/> of the same kind (a length or a resolution),
		/// after converting both to a common unit.
		/// </summary>
		/// <param name="obj">A <see cref="DimensionValue"/>.</param>
		/// <returns>Less than zero, zero or greater than zero when this value is smaller, equal or greater.</returns>
		/// <exception cref="ArgumentException"><paramref name="obj"/> is not a <see cref="DimensionValue"/> of the same kind.</exception>
		public int CompareTo(object obj)
		{
			// Comparison converts units, unlike Equals, so 1in compares equal to 72pt (96px each)
			// but is not Equals to it.
			DimensionValue other = obj as DimensionValue;
			if (other == null)
				throw new ArgumentException("The value is not a DimensionValue.", "obj");

			string unit, otherUnit;
			double value = this.Value * GetCommonUnitFactor(this.Unit, out unit);
			double otherValue = other.Value * GetCommonUnitFactor(other.Unit, out otherUnit);
			// A length against a resolution, or two different unknown units, has no common scale,
			// so the comparison throws.
			if (unit != otherUnit)
				throw new ArgumentException("The units " + this.Unit + " and " + other.Unit + " cannot be compared.", "obj");

			return value.CompareTo(otherValue);
		}

		// Lengths convert to px (96 per inch; em and ex against the initial font size of 16px, as media queries use them),
		// resolutions to dpi. Another unit only compares with itself.
		private static double GetCommonUnitFactor(string unit, out string commonUnit)
		{
			// Set before the first switch so that every return inside it reports px.
			commonUnit = "px";
			switch (unit.ToLowerInvariant())
			{
			case "px": return 1;
			case "in": return 96;
			// One inch is 2.54cm, so 1cm is 96 / 2.54, about 37.8px.
			case "cm": return 96 / 2.54;
			case "mm": return 96 / 25.4;
			case "pt": return 96 / 72.0;
			case "pc": return 16;
			// These fixed em and ex factors hold only for comparison. ResolveAbsoluteLength scales
			// em and ex by the actual font size instead.
			case "em": return 16;
			case "ex": return 8;
			}

			commonUnit = "dpi";
			switch (unit.ToLowerInvariant())
			{
			case "dpi": return 1;
			case "dpcm": return 2.54;
			case "dppx": return 96;
			}

			// Lower-cased so that an unknown unit still compares with itself regardless of case,
			// at factor 1.
			commonUnit = unit.ToLowerInvariant();
			return 1;
		}

		/// <summary>
		/// Determines whether the <see cref="DimensionValue"/> values are equal.
		/// </summary>
		/// <param name="obj">An object.</param>
		/// <returns><see langword="true"/> if the values are equal; otherwise, <see langword="false"/>.</returns>
		public override bool Equals(object obj)
		{
			DimensionValue other = obj as DimensionValue;
			if (other == null)
				return false;

			if (this.Value != other.Value)
				return false;

			// A zero is equal to a zero in any unit, so 0px equals 0em. GetHashCode returns 0 for
			// every zero to stay consistent with this.
			if (this.Value == 0)
				return true;

			// Units are matched case-insensitively, so 12PX equals 12px. No unit conversion
			// happens here.
			return StringUtilities.StringComparerInvariantCultureIgnoreCase.Equals(this.Unit, other.Unit);
		}

		/// <summary>
		/// Gets a hash code for the <see cref="DimensionValue"/> value.
		/// </summary>
		/// <returns>A hash code.</returns>
		public override int GetHashCode()
		{
			if (this.Value == 0)
				return 0;

			return StringUtilities.StringComparerInvariantCultureIgnoreCase.GetHashCode(this.Unit) ^ this.Value.GetHashCode();
		}

		/// <summary>
		/// Gets the string representation of the <see cref="DimensionValue"/> value.
		/// </summary>
		/// <returns>A <see cref="String"/> that represents the value.</returns>
		public override string ToString()
		{
			// Values within 0.0001 of zero print as "0" with the unit. Other values use round-trip
			// format in the invariant culture, so 1.5 prints "1.5" under any current culture.
			if (Math.Abs(this.Value) < 0.0001)
				return "0" + this.Unit;
			else
				return this.Value .ToString("R", CultureInfo.InvariantCulture) + this.Unit;
		}

		/// <summary>
		/// Multiplies two <see cref="DimensionValue"/> instances by scalar.
		/// </summary>
		/// <param name="x">The scalar value.</param>
		/// <param name="y">The <see cref="DimensionValue"/>.</param>
		/// <returns>An new, multiplied <see cref="DimensionValue"/>.</returns>
		public static DimensionValue operator *(double x, DimensionValue y)
		{
			return new DimensionValue(x * y.Value, y.Unit);
		}

		/// <summary>
		/// Multiplies two <see cref="DimensionValue"/> instances by scalar.
		/// </summary>
		/// <param name="x">The <see cref="DimensionValue"/>.</param>
		/// <param name="y">The scalar value.</param>
		/// <returns>An new, multiplied <see cref="DimensionValue"/>.</returns>
		public static DimensionValue operator *(DimensionValue x, double y)
		{
			return new DimensionValue(x.Value * y, x.Unit);
		}

		/// <summary>
		/// Divides two <see cref="DimensionValue"/> instances by scalar.
		/// </summary>
		/// <param name="x">The scalar value.</param>
		/// <param name="y">The <see cref="DimensionValue"/>.</param>
		/// <returns>An new, divided <see cref="DimensionValue"/>.</returns>
		public static DimensionValue operator /(double x, DimensionValue y)
		{
			// The scalar is divided by the value and the unit is kept, so 1 / 4px gives 0.25px. A
			// zero value yields infinity rather than an exception.
			return new DimensionValue(x / y.Value, y.Unit);
		}

		/// <summary>
		/// Divides two <see cref="DimensionValue"/> instances by scalar.
		/// </summary>
		/// <param name="x">The <see cref="DimensionValue"/>.</param>
		/// <param name="y">The scalar value.</param>
		/// <returns>An new, divided <see cref="DimensionValue"/>.</returns>
		public static DimensionValue operator /(DimensionValue x, double y)
		{
			return new DimensionValue(x.Value / y, x.Unit);
		}

		/// <summary>
		/// Determines whether the <see cref="DimensionValue"/> has a length unit.
		/// </summary>
		/// <returns><see langword="true"/> if the value is a length unit; otherwise, <see langword="false"/>.</returns>
		public bool HasLengthUnits()
		{
			// These are the same units that GetCommonUnitFactor converts to px.
			switch (this.Unit.ToLowerInvariant())
			{
			case "pt":
			case "cm":
			case "mm":
			case "in":
			case "pc":
			case "px":
			case "em":
			case "ex":
				return true;
			default:
				return false;
			}
		}

		/// <summary>
		/// Resolves a relative length to absolute length. 
		/// </summary>
		/// <param name="baseFontSize">The base font size.</param>
		/// <param name="fontFamily">The font family.</param>
		/// <returns>An absolute <see cref="DimensionValue"/>.</returns>
		public DimensionValue ResolveAbsoluteLength(DimensionValue baseFontSize, CSSFontFamily fontFamily)
		{
			switch (this.Unit.ToLowerInvariant())
			{
			case "pt":
			case "cm":
			case "mm":
			case "in":
			case "pc":
			case "px":
				// Absolute units are returned as they are, not converted to the unit of
				// baseFontSize.
				return this; 
			case "em":
				// The result takes the unit of the base font size; for example, 1.5em with a 12pt
				// base gives 18pt.
				return new DimensionValue(baseFontSize.Value * this.Value, baseFontSize.Unit);
			case "ex":
				// Like em, but also scaled by the font family's x-height.
				return new DimensionValue(baseFontSize.Value * fontFamily.GetXHeight() * this.Value, baseFontSize.Unit);
			default:
				// Any other unit is returned unchanged.
				return this;
			}	
		}
	}
}
