namespace Infragistics.Documents.Core.CSS.Values
{
	using System;
	using Infragistics.Documents.Core.CSS.Cascading;
	using Infragistics.Documents.Core.CSS.Selectors;
	using Infragistics.Documents.Core.CSS.Properties;

	/// <summary>
	/// Represents a CSS vertical-align value.
	/// </summary>
	internal struct CSSVerticalAlign
	{
		/// <summary>
		/// The <see cref="DimensionValue"/>, or <see langword="null"/>.
		/// </summary>
		public readonly DimensionValue Length;

		/// <summary>
		/// The <see cref="PercentValue"/>, or <see langword="null"/>.
		/// </summary>
		public readonly PercentValue Percentage;

		/// <summary>
		/// The <see cref="CSSVerticalAlignType"/>, or <see langword="null"/>.
		/// </summary>
		public readonly CSSVerticalAlignType? Type;

		/// <summary>
		/// Initializes a new <see cref="CSSVerticalAlign"/> instance.
		/// </summary>
		/// <param name="length"></param>
		public CSSVerticalAlign(DimensionValue length)
		{
			// Each constructor sets exactly one of the three fields and leaves the others null.
			// Equals, GetHashCode and ToCSSValue tell the kinds apart by which field is non-null.
			this.Length = length;
			this.Percentage = null;
			this.Type = null;
		}

		/// <summary>
		/// Initializes a new <see cref="CSSVerticalAlign"/> instance.
		/// </summary>
		/// <param name="percentage"></param>
		public CSSVerticalAlign(PercentValue percentage)
		{
			this.Length = null;
			this.Percentage = percentage;
			this.Type = null;
		}

		/// <summary>
		/// Initializes a new <see cref="CSSVerticalAlign"/> instance.
		/// </summary>
		/// <param name="type"></param>
		public CSSVerticalAlign(CSSVerticalAlignType type)
		{
			this.Length = null;
			this.Percentage = null;
			this.Type = type;
		}

		/// <summary>
		/// Determines whether the <see cref="CSSVerticalAlign"/> values are equal.
		/// </summary>
		/// <param name="obj">An object.</param>
		/// <returns><see langword="true"/> if the values are equal; otherwise, <see langword="false"/>.</returns>
		public override bool Equals(object obj)
		{
			// The nullable cast gives null for a null argument and for any object that is not a
			// boxed CSSVerticalAlign, so both return false.
			CSSVerticalAlign? value = obj as CSSVerticalAlign?;
			if (value == null)
				return false;

			return object.Equals(this.Length, value.Value.Length) &&
				object.Equals(this.Percentage, value.Value.Percentage) &&
				this.Type == value.Value.Type;
		}

		/// <summary>
		/// Gets the computed value of the specified CSSVerticalAlign.
		/// </summary>
		/// <param name="cascader">The <see cref="CSSCascader"/> to use.</param>
		/// <param name="property">The specified parent <see cref="SinglePropertyDefinition{T}"/>.</param>
		/// <param name="specifiedValue">The specified value.</param>
		/// <returns>The computed <see cref="CSSVerticalAlign"/>.</returns>
		public static new CSSVerticalAlign GetComputedValue(CSSCascader cascader, SinglePropertyDefinition<CSSVerticalAlign> property, CSSVerticalAlign specifiedValue)
		{
			// A keyword has no length to resolve, so it is already its own computed value.
			if (specifiedValue.Type != null)
				return specifiedValue;

			// The font size of the element being finalized is the base for both em/ex lengths and
			// percentages, so it is computed once here.
			DimensionValue fontSize = CSSUtilities.GetAbsoluteFontSizeLength(cascader.FinalizingComputedStyle, cascader);

			if (specifiedValue.Percentage != null)
			{
				// A percentage refers to the element's line height, and the line height may itself
				// depend on the font size, so both are passed on.
				CSSLineHeight lineHeight = CSSPropertyTable.LineHeight.GetValue(cascader.FinalizingComputedStyle);
				return new CSSVerticalAlign(specifiedValue.Percentage.ResolveAbsoluteLength(lineHeight, fontSize));
			}

			// An em or ex length becomes an absolute length; for example, 0.5em with a 12pt font
			// size computes to 6pt.
			if (specifiedValue.Length != null)
				return new CSSVerticalAlign(specifiedValue.Length.ResolveAbsoluteLength(fontSize, CSSUtilities.GetFontFamily(cascader.FinalizingComputedStyle)));

			// A default instance, with all three fields null, comes back unchanged.
			return specifiedValue;
		}

		/// <summary>
		/// Gets a hash code for the <see cref="CSSVerticalAlign"/> value.
		/// </summary>
		/// <returns>A hash code.</returns>
		public override int GetHashCode()
		{
			// Only the first non-null field is hashed. The different shifts keep a length, a
			// percentage and a keyword with equal hashes from colliding. A default instance hashes
			// to 0.
			if (this.Length != null)
				return this.Length.GetHashCode() << 8;

			if (this.Percentage != null)
				return this.Percentage.GetHashCode() << 12;

			if (this.Type != null)
				return this.Type.GetHashCode() << 16;

			return 0;
		}

		/// <summary>
		/// Gets the string representation of the <see cref="CSSVerticalAlign"/> value.
		/// </summary>
		/// <returns>A <see cref="String"/> that represents the value.</returns>
		public override string ToString()
		{
			return this.ToCSSValue().ToString();
		}

		/// <summary>
		/// Converts the <see cref="CSSVerticalAlign"/> value to a CSS value.
		/// </summary>
		/// <returns>A parsed value.</returns>
		public object ToCSSValue()
		{
			if (this.Length != null)
				return this.Length;

			if (this.Percentage != null)
				return this.Percentage;

			if (this.Type != null)
				return CSSUtilities.ToCSSText(this.Type.Value);

			// Reached only by a default instance, so its ToString is an empty string.
			return string.Empty;
		}

		/// <summary>
		/// Attempts to parse the specified value as a CSSVerticalAlign value.
		/// </summary>
		/// <param name="value">The value to parse.</param>
		/// <param name="verticalAlign">The parsed value.</param>
		/// <returns><c>true</c> if the value could be parsed; otherwise, <c>false</c>.</returns>
		public static bool TryParse(object value, out CSSVerticalAlign verticalAlign)
		{
			DimensionValue length;
			// The first kind that matches wins: a length, then a percentage, then a keyword.
			if (CSSUtilities.TryParseLength(value, true, out length))
			{
				verticalAlign = new CSSVerticalAlign(length);
				return true;
			}

			PercentValue percentage = value as PercentValue;
			if (percentage != null)
			{
				verticalAlign = new CSSVerticalAlign(percentage);
				return true;
			}

			CSSVerticalAlignType verticalAlignType;
			if (CSSUtilities.TryParseVerticalAlignType(value, out verticalAlignType))
			{
				verticalAlign = new CSSVerticalAlign(verticalAlignType);
				return true;
			}

			// On failure the out value is the default instance, with no field set.
			verticalAlign = default(CSSVerticalAlign);
			return false;
		}
	}
}
