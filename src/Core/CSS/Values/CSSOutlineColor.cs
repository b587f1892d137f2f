namespace Infragistics.Documents.Core.CSS.Values
{
	using System;
	using System.Windows.Media;

	/// <summary>
	/// Represents a CSS outline-color value.
	/// </summary>
	internal struct CSSOutlineColor
	{
		/// <summary>
		/// Represents the 'invert' color value.
		/// </summary>
		public static readonly CSSOutlineColor Invert = new CSSOutlineColor(true);

		/// <summary>
		/// <see langword="true"/> for inverting the color; otherwise, <see langword="false"/>.
		/// </summary>
		public readonly bool IsInverted;

		/// <summary>
		/// The <see cref="Color"/>, or <see langword="null"/>.
		/// </summary>
		public readonly Color? Color;

		/// <summary>
		/// Only used to build Invert, so Color stays null.
		/// </summary>
		private CSSOutlineColor(bool isInverted)
		{
			this.IsInverted = isInverted;
			this.Color = null;
		}

		/// <summary>
		/// Initializes a new <see cref="CSSOutlineColor"/> instance.
		/// </summary>
		/// <param name="color"></param>
		public CSSOutlineColor(Color color)
		{
			this.IsInverted = false;
			this.Color = color;
		}

		/// <summary>
		/// Determines whether the <see cref="CSSOutlineColor"/> values are equal.
		/// </summary>
		/// <param name="obj">An object.</param>
		/// <returns><see langword="true"/> if the values are equal; otherwise, <see langword="false"/>.</returns>
		public override bool Equals(object obj)
		{
			// Unboxing through a nullable makes any other type, or null, return false instead of
			// throwing.
			CSSOutlineColor? value = obj as CSSOutlineColor?;
			if (value == null)
				return false;

			if (this.IsInverted != value.Value.IsInverted)
				return false;

			// IsInverted already matches here. The values are equal when both colors are absent,
			// or both are present and equal.
			return	this.Color == null  && value.Value.Color == null	||
					this.Color != null && this.Color == value.Value.Color;
		}

		/// <summary>
		/// Gets a hash code for the <see cref="CSSOutlineColor"/> value.
		/// </summary>
		/// <returns>A hash code.</returns>
		public override int GetHashCode()
		{
			// Invert hashes to 1 and a default instance (not inverted, no color) to 0.
			if (this.IsInverted)
				return 1;

			if (this.Color != null)
				return this.Color.Value.GetHashCode();

			return 0;
		}

		/// <summary>
		/// Gets the string representation of the <see cref="CSSOutlineColor"/> value.
		/// </summary>
		/// <returns>A <see cref="String"/> that represents the value.</returns>
		public override string ToString()
		{
			return this.ToCSSValue().ToString();
		}

		/// <summary>
		/// Converts the <see cref="CSSOutlineColor"/> value to a CSS value.
		/// </summary>
		/// <returns>A parsed value.</returns>
		public object ToCSSValue()
		{
			if (this.IsInverted)
				return "invert";

			if (this.Color != null)
				return CSSUtilities.ColorToCSSValue(this.Color.Value);

			return string.Empty;
		}

		/// <summary>
		/// Attempts to parse the specified value as a CSSOutlineColor value.
		/// </summary>
		/// <param name="value">The value to parse.</param>
		/// <param name="outlineColor">The parsed value.</param>
		/// <returns><c>true</c> if the value could be parsed; otherwise, <c>false</c>.</returns>
		public static bool TryParse(object value, out CSSOutlineColor outlineColor)
		{
			// 'invert' is matched first, so it never reaches TryParseColor.
			if (StringUtilities.StringComparerInvariantCultureIgnoreCase.Equals(value as string, "invert"))
			{
				outlineColor = CSSOutlineColor.Invert;
				return true;
			}

			Color color;
			if (CSSUtilities.TryParseColor(value, out color))
			{
				outlineColor = new CSSOutlineColor(color);
				return true;
			}

			// default is neither inverted nor colored, and ToCSSValue gives it the empty string.
			outlineColor = default(CSSOutlineColor);
			return false;
		}
	}
}
