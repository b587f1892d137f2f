using System;
using Infragistics.Documents.Core.CSS.Cascading;
using Infragistics.Documents.Core.CSS.Selectors;
using Infragistics.Documents.Core.CSS.Properties;

namespace Infragistics.Documents.Core.CSS.Values
{
	/// <summary>
	/// Represents a CSS line-height value.
	/// </summary>
	internal struct CSSLineHeight
	{
		/// <summary>
		/// Represents a line-height value of 'normal'.
		/// </summary>
		public static readonly CSSLineHeight Normal = new CSSLineHeight(true);

		/// <summary>
		/// The font size factor for normal line-height spacing.
		/// </summary>
		public const double NormalFontSizeFactor = 1.17;

		/// <summary>
		/// <see langword="true"/> for normal line-height; otherwise, <see langword="false"/>.
		/// </summary>
		public readonly bool IsNormal;

		/// <summary>
		/// The font size factor, or <see langword="null"/>.
		/// </summary>
		public readonly double? FontSizeFactor;

		/// <summary>
		/// The <see cref="DimensionValue"/>, or <see langword="null"/>.
		/// </summary>
		public readonly DimensionValue Length;

		/// <summary>
		/// The <see cref="PercentValue"/>, or <see langword="null"/>.
		/// </summary>
		public readonly PercentValue Percentage;

		/// <summary>
		/// Only used to build Normal. At most one of FontSizeFactor, Length and Percentage is ever
		/// set, and none when IsNormal; each constructor clears the others.
		/// </summary>
		private CSSLineHeight(bool isNormal)
		{
			this.IsNormal = isNormal;
			this.FontSizeFactor = null;
			this.Length = null;
			this.Percentage = null;
		}

		/// <summary>
		/// Initializes a new <see cref="CSSLineHeight"/> instance.
		/// </summary>
		/// <param name="fontSizeFactor"></param>
		public CSSLineHeight(double fontSizeFactor)
		{
			this.IsNormal = false;
			this.FontSizeFactor = fontSizeFactor;
			this.Length = null;
			this.Percentage = null;
		}

		/// <summary>
		/// Initializes a new <see cref="CSSLineHeight"/> instance.
		/// </summary>
		/// <param name="length"></param>
		public CSSLineHeight(DimensionValue length)
		{
			this.IsNormal = false;
			this.FontSizeFactor = null;
			this.Length = length;
			this.Percentage = null;
		}

		/// <summary>
		/// Initializes a new <see cref="CSSLineHeight"/> instance.
		/// </summary>
		/// <param name="percentage"></param>
		public CSSLineHeight(PercentValue percentage)
		{
			this.IsNormal = false;
			this.FontSizeFactor = null;
			this.Length = null;
			this.Percentage = percentage;
		}

		/// <summary>
		/// Determines whether the <see cref="CSSLineHeight"/> values are equal.
		/// </summary>
		/// <param name="obj">An object.</param>
		/// <returns><see langword="true"/> if the values are equal; otherwise, <see langword="false"/>.</returns>
		public override bool Equals(object obj)
		{
			// Unboxing through a nullable makes any other type, or null, return false instead of
			// throwing.
			CSSLineHeight? value = obj as CSSLineHeight?;
			if (value == null)
				return false;

			// Lifted == on the nullable factor is true when both are null.
			return this.IsNormal == value.Value.IsNormal &&
				this.FontSizeFactor == value.Value.FontSizeFactor &&
				object.Equals(this.Length, value.Value.Length) &&
				object.Equals(this.Percentage, value.Value.Percentage);
		}

		/// <summary>
		/// Gets the computed value of the specified CSSLineHeight.
		/// </summary>
		/// <param name="cascader">The <see cref="CSSCascader"/> to use.</param>
		/// <param name="property">The specified parent <see cref="SinglePropertyDefinition{T}"/>.</param>
		/// <param name="specifiedValue">The specified value.</param>
		/// <returns>The computed <see cref="CSSLineHeight"/>.</returns>
		public static new CSSLineHeight GetComputedValue(CSSCascader cascader, SinglePropertyDefinition<CSSLineHeight> property, CSSLineHeight specifiedValue)
		{
			// A bare factor and 'normal' stay as they are; they are scaled by a font size later,
			// as in PercentValue.ResolveAbsoluteLength(CSSLineHeight, DimensionValue).
			if (specifiedValue.Length != null || specifiedValue.Percentage != null)
			{
				// The font size is read once and shared by both branches below.
				DimensionValue fontSize = CSSUtilities.GetAbsoluteFontSizeLength(cascader.FinalizingComputedStyle, cascader);

				// The length is resolved against both the font size and the font family.
				if (specifiedValue.Length != null)
					return new CSSLineHeight(specifiedValue.Length.ResolveAbsoluteLength(fontSize, CSSUtilities.GetFontFamily(cascader.FinalizingComputedStyle)));

				if (specifiedValue.Percentage != null)
					return new CSSLineHeight(specifiedValue.Percentage.ResolveAbsoluteLength(fontSize));
			}

			return specifiedValue;
		}

		/// <summary>
		/// Gets a hash code for the <see cref="CSSLineHeight"/> value.
		/// </summary>
		/// <returns>A hash code.</returns>
		public override int GetHashCode()
		{
			// The checks follow the same order as ToCSSValue; a default instance hashes to 0.
			if (this.IsNormal)
				return 1;

			if (this.FontSizeFactor != null)
				return this.FontSizeFactor.Value.GetHashCode();

			if (this.Length != null)
				return this.Length.GetHashCode();

			if (this.Percentage != null)
				return this.Percentage.GetHashCode();

			return 0;
		}

		/// <summary>
		/// Gets the string representation of the <see cref="CSSLineHeight"/> value.
		/// </summary>
		/// <returns>A <see cref="String"/> that represents the value.</returns>
		public override string ToString()
		{
			return this.ToCSSValue().ToString();
		}

		/// <summary>
		/// Converts the <see cref="CSSLineHeight"/> value to a CSS value.
		/// </summary>
		/// <returns>A parsed value.</returns>
		public object ToCSSValue()
		{
			if (this.IsNormal)
				return "normal";

			if (this.FontSizeFactor != null)
				return this.FontSizeFactor.Value;

			if (this.Length != null)
				return this.Length;

			if (this.Percentage != null)
				return this.Percentage;

			// A default instance holds no value and yields the empty string.
			return string.Empty;
		}

		/// <summary>
		/// Attempts to parse the specified value as a CSSLineHeight value.
		/// </summary>
		/// <param name="value">The value to parse.</param>
		/// <param name="lineHeight">The parsed value.</param>
		/// <returns><c>true</c> if the value could be parsed; otherwise, <c>false</c>.</returns>
		public static bool TryParse(object value, out CSSLineHeight lineHeight)
		{
			if (StringUtilities.StringComparerInvariantCultureIgnoreCase.Equals(value as string, "normal"))
			{
				lineHeight = CSSLineHeight.Normal;
				return true;
			}

			if (value is int || value is double)
			{
				double fontSizeFactor = Convert.ToDouble(value);
				if (fontSizeFactor < 0)
				{
					lineHeight = default(CSSLineHeight);
					return false;
				}
				
				lineHeight = new CSSLineHeight(fontSizeFactor);
				return true;
			}

			DimensionValue length;
			if (CSSUtilities.TryParseLength(value, false, out length))
			{
				lineHeight = new CSSLineHeight(length);
				return true;
			}

			PercentValue percentage = value as PercentValue;
			if (percentage != null)
			{
				lineHeight = new CSSLineHeight(percentage);
				return true;
			}

			// On failure the out value is default, which is neither Normal nor any value.
			lineHeight = default(CSSLineHeight);
			return false;
		}
	}
}
