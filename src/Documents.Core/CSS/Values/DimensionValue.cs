namespace Infragistics.Documents.Core.CSS.Values
{
	using System;
	using System.Globalization;
	using Infragistics.Documents.Core.CSS.Selectors;

	/// <summary>
	/// Represents a dimension value.
	/// </summary>
	internal class DimensionValue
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

			if (this.Value == 0)
				return true;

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
				return this; 
			case "em":
				return new DimensionValue(baseFontSize.Value * this.Value, baseFontSize.Unit);
			case "ex":
				return new DimensionValue(baseFontSize.Value * fontFamily.GetXHeight() * this.Value, baseFontSize.Unit);
			default:
				return this;
			}	
		}
	}
}
