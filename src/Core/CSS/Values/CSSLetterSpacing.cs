namespace Infragistics.Documents.Core.CSS.Values
{
	using System;
	using Infragistics.Documents.Core.CSS.Cascading;
	using Infragistics.Documents.Core.CSS.Properties;
	using Infragistics.Documents.Core.CSS.Selectors;

	/// <summary>
	/// Represents a CSS letter-spacing value.
	/// </summary>
	internal struct CSSLetterSpacing
	{
		/// <summary>
		/// Represents a letter-spacing value of 'normal'.
		/// </summary>
		public static readonly CSSLetterSpacing Normal = new CSSLetterSpacing(true);

		/// <summary>
		/// <see langword="true"/> for normal letter-spacing; otherwise, <see langword="false"/>.
		/// </summary>
		public readonly bool IsNormal;

		/// <summary>
		/// The <see cref="DimensionValue"/>, or <see langword="null"/>.
		/// </summary>
		public readonly DimensionValue Length;

		/// <summary>
		/// Only used to build Normal, so Length stays null and the value serializes as "normal".
		/// </summary>
		private CSSLetterSpacing(bool isNormal)
		{
			this.IsNormal = isNormal;
			this.Length = null;
		}

		/// <summary>
		/// Initializes a new <see cref="CSSLetterSpacing"/> instance.
		/// </summary>
		/// <param name="length"></param>
		public CSSLetterSpacing(DimensionValue length)
		{
			this.IsNormal = false;
			this.Length = length;
		}

		/// <summary>
		/// Determines whether the <see cref="CSSLetterSpacing"/> values are equal.
		/// </summary>
		/// <param name="obj">An object.</param>
		/// <returns><see langword="true"/> if the values are equal; otherwise, <see langword="false"/>.</returns>
		public override bool Equals(object obj)
		{
			// Unboxing through a nullable makes any other type, or null, return false instead of
			// throwing.
			CSSLetterSpacing? value = obj as CSSLetterSpacing?;
			if (value == null)
				return false;

			// object.Equals treats two null lengths as equal, so two 'normal' values compare
			// equal.
			return this.IsNormal == value.Value.IsNormal &&
				object.Equals(this.Length, value.Value.Length);
		}

		/// <summary>
		/// Gets the computed value of the specified CSSLetterSpacing.
		/// </summary>
		/// <param name="cascader">The <see cref="CSSCascader"/> to use.</param>
		/// <param name="property">The specified parent <see cref="SinglePropertyDefinition{T}"/>.</param>
		/// <param name="specifiedValue">The specified value.</param>
		/// <returns>The computed <see cref="CSSLetterSpacing"/>.</returns>
		public static new CSSLetterSpacing GetComputedValue(CSSCascader cascader, SinglePropertyDefinition<CSSLetterSpacing> property, CSSLetterSpacing specifiedValue)
		{
			// Only a length needs resolving against the style being finalized. 'normal' and a
			// default instance pass through unchanged.
			if (specifiedValue.Length != null)
				return new CSSLetterSpacing(CSSUtilities.GetAbsoluteLength(cascader.FinalizingComputedStyle, specifiedValue.Length, cascader));

			return specifiedValue;
		}

		/// <summary>
		/// Gets a hash code for the <see cref="CSSLetterSpacing"/> value.
		/// </summary>
		/// <returns>A hash code.</returns>
		public override int GetHashCode()
		{
			// 'normal' hashes to 1 and a default instance (not normal, no length) to 0, matching
			// how Equals tells them apart.
			if (this.IsNormal)
				return 1;

			if (this.Length != null)
				return this.Length.GetHashCode();

			return 0;
		}

		/// <summary>
		/// Gets the string representation of the <see cref="CSSLetterSpacing"/> value.
		/// </summary>
		/// <returns>A <see cref="String"/> that represents the value.</returns>
		public override string ToString()
		{
			return this.ToCSSValue().ToString();
		}

		/// <summary>
		/// Converts the <see cref="CSSLetterSpacing"/> value to a CSS value.
		/// </summary>
		/// <returns>A parsed value.</returns>
		public object ToCSSValue()
		{
			if (this.IsNormal)
				return "normal";

			if (this.Length != null)
				return this.Length;

			// A default instance is neither normal nor a length and has no CSS text, so it yields
			// the empty string.
			return string.Empty;
		}

		/// <summary>
		/// Attempts to parse the specified value as a CSSLetterSpacing value.
		/// </summary>
		/// <param name="value">The value to parse.</param>
		/// <param name="letterSpacing">The parsed value.</param>
		/// <returns><c>true</c> if the value could be parsed; otherwise, <c>false</c>.</returns>
		public static bool TryParse(object value, out CSSLetterSpacing letterSpacing)
		{
			if (StringUtilities.StringComparerInvariantCultureIgnoreCase.Equals(value as string, "normal"))
			{
				letterSpacing = CSSLetterSpacing.Normal;
				return true;
			}

			DimensionValue length;
			if (CSSUtilities.TryParseLength(value, true, out length))
			{
				letterSpacing = new CSSLetterSpacing(length);
				return true;
			}

			// On failure the out value is still Normal, not default, so callers must check the
			// return value.
			letterSpacing = CSSLetterSpacing.Normal;
			return false;
		}
	}
}
