namespace Infragistics.Documents.Core.CSS.Values
{
	using System;
	using Infragistics.Documents.Core.CSS.Cascading;
	using Infragistics.Documents.Core.CSS.Properties;

	/// <summary>
	/// Represents a CSS font-size value.
	/// </summary>
	internal struct CSSFontSize
	{
		/// <summary>
		/// Represents the 'medium' font size.
		/// </summary>
		public static readonly CSSFontSize Medium = new CSSFontSize(CSSAbsoluteSize.Medium);

		/// <summary>
		/// The <see cref="CSSAbsoluteSize"/>, or <see langword="null"/>.
		/// </summary>
		public readonly CSSAbsoluteSize? AbsoluteSize;

		/// <summary>
		/// The length, or <see langword="null"/>.
		/// </summary>
		public readonly DimensionValue Length;

		/// <summary>
		/// The percent value, or <see langword="null"/>.
		/// </summary>
		public readonly PercentValue Percentage;

		/// <summary>
		/// The <see cref="CSSRelativeSize"/>, or <see langword="null"/>.
		/// </summary>
		public readonly CSSRelativeSize? RelativeSize;

		/// <summary>
		/// Initializes a new <see cref="CSSFontSize"/> instance.
		/// </summary>
		/// <param name="absoluteSize"></param>
		public CSSFontSize(CSSAbsoluteSize absoluteSize)
		{
			// Each constructor sets one of the four fields and nulls the rest.
			// default(CSSFontSize) has none set.
			this.AbsoluteSize = absoluteSize;
			this.Length = null;
			this.Percentage = null;
			this.RelativeSize = null;
		}

		/// <summary>
		/// Initializes a new <see cref="CSSFontSize"/> instance.
		/// </summary>
		/// <param name="length"></param>
		public CSSFontSize(DimensionValue length)
		{
			this.AbsoluteSize = null;
			this.Length = length;
			this.Percentage = null;
			this.RelativeSize = null;
		}

		/// <summary>
		/// Initializes a new <see cref="CSSFontSize"/> instance.
		/// </summary>
		/// <param name="percentage"></param>
		public CSSFontSize(PercentValue percentage)
		{
			this.AbsoluteSize = null;
			this.Length = null;
			this.Percentage = percentage;
			this.RelativeSize = null;
		}

		/// <summary>
		/// Initializes a new <see cref="CSSFontSize"/> instance.
		/// </summary>
		/// <param name="relativeSize"></param>
		public CSSFontSize(CSSRelativeSize relativeSize)
		{
			this.AbsoluteSize = null;
			this.Length = null;
			this.Percentage = null;
			this.RelativeSize = relativeSize;
		}

		/// <summary>
		/// Determines whether the <see cref="CSSFontSize"/> values are equal.
		/// </summary>
		/// <param name="obj">An object.</param>
		/// <returns><see langword="true"/> if the values are equal; otherwise, <see langword="false"/>.</returns>
		public override bool Equals(object obj)
		{
			// Any other type, null included, makes the nullable cast yield null.
			CSSFontSize? value = obj as CSSFontSize?;
			if (value == null)
				return false;

			return this.AbsoluteSize == value.Value.AbsoluteSize &&
				object.Equals(this.Length, value.Value.Length) &&
				object.Equals(this.Percentage, value.Value.Percentage) &&
				this.RelativeSize == value.Value.RelativeSize;
		}

		/// <summary>
		/// Gets the computed value of the specified CSSFontSize.
		/// </summary>
		/// <param name="cascader">The <see cref="CSSCascader"/> to use.</param>
		/// <param name="property">The specified parent <see cref="SinglePropertyDefinition{T}"/>.</param>
		/// <param name="specifiedValue">The specified value.</param>
		/// <returns>The computed <see cref="CSSFontSize"/>.</returns>
		public static new CSSFontSize GetComputedValue(CSSCascader cascader, SinglePropertyDefinition<CSSFontSize> property, CSSFontSize specifiedValue)
		{
			// For 'font-size' itself, keywords like 'larger' and percentages resolve against the
			// parent's font size. For any other property using this type, they resolve against the
			// element's own. For example, 150% under a 12pt parent font gives 18pt.
			if (property == CSSPropertyTable.FontSize)
				return specifiedValue.GetComputedValue(cascader, CSSUtilities.GetAbsoluteFontSizeLength(cascader.FinalizingComputedStyleParent, cascader));

			return specifiedValue.GetComputedValue(cascader, CSSUtilities.GetAbsoluteFontSizeLength(cascader.FinalizingComputedStyle, cascader));
		}

		/// <summary>
		/// baseFontSize is the absolute size that relative keywords and percentages scale from.
		/// Each branch tests one field, and at most one is set, so their order does not change the
		/// result.
		/// </summary>
		private CSSFontSize GetComputedValue(CSSCascader cascader, DimensionValue baseFontSize)
		{
			// Absolute keywords scale from the context's normal font size, never from
			// baseFontSize.
			if (this.AbsoluteSize != null)
				return new CSSFontSize(CSSUtilities.ToPtSize(this.AbsoluteSize.Value, cascader.Context.NormalFontSizePoints));

			if (this.RelativeSize != null)
				return new CSSFontSize(CSSUtilities.ToAbsoluteSize(this.RelativeSize.Value, baseFontSize));

			if (this.Percentage != null)
				return new CSSFontSize(this.Percentage.ResolveAbsoluteLength(baseFontSize));

			// A length also gets the element's own font family when it is resolved.
			if (this.Length != null)
				return new CSSFontSize(this.Length.ResolveAbsoluteLength(baseFontSize, CSSUtilities.GetFontFamily(cascader.FinalizingComputedStyle)));

			// Reached when no field is set, as in default(CSSFontSize), which computes like
			// 'medium'.
			return new CSSFontSize(CSSUtilities.ToPtSize(CSSAbsoluteSize.Medium, cascader.Context.NormalFontSizePoints));
		}

		/// <summary>
		/// Gets a hash code for the <see cref="CSSFontSize"/> value.
		/// </summary>
		/// <returns>A hash code.</returns>
		public override int GetHashCode()
		{
			// Each kind gets its own shift, so kinds whose inner hashes are equal still tend to
			// hash differently.
			if (this.AbsoluteSize != null)
				return this.AbsoluteSize.GetHashCode() << 4;

			if (this.Length != null)
				return this.Length.GetHashCode() << 8;

			if (this.Percentage != null)
				return this.Percentage.GetHashCode() << 12;

			if (this.RelativeSize != null)
				return this.RelativeSize.GetHashCode() << 16;

			return 0;
		}

		/// <summary>
		/// Gets the string representation of the <see cref="CSSFontSize"/> value.
		/// </summary>
		/// <returns>A <see cref="String"/> that represents the value.</returns>
		public override string ToString()
		{
			return this.ToCSSValue().ToString();
		}

		/// <summary>
		/// Converts the <see cref="CSSFontSize"/> value to a CSS value.
		/// </summary>
		/// <returns>A parsed value.</returns>
		public object ToCSSValue()
		{
			if (this.AbsoluteSize != null)
				return CSSUtilities.ToCSSText(this.AbsoluteSize.Value);

			if (this.Length != null)
				return this.Length;

			if (this.Percentage != null)
				return this.Percentage;

			if (this.RelativeSize != null)
				return CSSUtilities.ToCSSText(this.RelativeSize.Value);

			// With no field set the value is an empty string, so ToString returns "".
			return string.Empty;
		}

		/// <summary>
		/// Attempts to parse the specified value as a CSSFontSize value.
		/// </summary>
		/// <param name="value">The value to parse.</param>
		/// <param name="fontSize">The parsed value.</param>
		/// <returns><c>true</c> if the value could be parsed; otherwise, <c>false</c>.</returns>
		public static bool TryParse(object value, out CSSFontSize fontSize)
		{
			DimensionValue length;
			// Lengths are tried before percentages and keywords. A failed parse leaves
			// default(CSSFontSize), which computes like 'medium'.
			if (CSSUtilities.TryParseLength(value, false, out length))
			{
				fontSize = new CSSFontSize(length);
				return true;
			}

			PercentValue percentage = value as PercentValue;
			if (percentage != null)
			{
				fontSize = new CSSFontSize(percentage);
				return true;
			}

			CSSAbsoluteSize absoluteSize;
			if (CSSUtilities.TryParseAbsoluteSize(value, out absoluteSize))
			{
				fontSize = new CSSFontSize(absoluteSize);
				return true;
			}

			CSSRelativeSize relativeSize;
			if (CSSUtilities.TryParseRelativeSize(value, out relativeSize))
			{
				fontSize = new CSSFontSize(relativeSize);
				return true;
			}

			fontSize = default(CSSFontSize);
			return false;
		}
	}
}
