namespace Infragistics.Documents.Core.CSS.Selectors
{
	/// <summary>
	/// Identifies how an <see cref="AttributeSelector"/> compares the attribute's value.
	/// </summary>
	/// <remarks>
	/// The selector parser uses the second set of names; each is an alias with the value of the member it names.
	/// </remarks>
	internal enum AttributeValueComparison
	{
		/// <summary>[att]: the attribute is present, whatever its value.</summary>
		AnyValue,

		/// <summary>[att=val]: the value is exactly the given value.</summary>
		EqualsValue,

		/// <summary>[att~=val]: the value is a whitespace-separated list, one item of which is the given value.</summary>
		ContainsSpaceSeparatedValue,

		/// <summary>[att|=val]: the value is exactly the given value or begins with it followed by '-'.</summary>
		EqualsValueOrStartsWithValueDash,

		/// <summary>[att^=val]: the value begins with the given value.</summary>
		StartsWithValue,

		/// <summary>[att$=val]: the value ends with the given value.</summary>
		EndsWithValue,

		/// <summary>[att*=val]: the value contains the given value.</summary>
		ContainsValue,

		/// <summary>The parser's name for <see cref="AnyValue"/>.</summary>
		Exists = AnyValue,

		/// <summary>The parser's name for <see cref="EqualsValue"/>.</summary>
		Equals = EqualsValue,

		/// <summary>The parser's name for <see cref="ContainsSpaceSeparatedValue"/>.</summary>
		IncludeExact = ContainsSpaceSeparatedValue,

		/// <summary>The parser's name for <see cref="EqualsValueOrStartsWithValueDash"/>.</summary>
		ValueExactOrDash = EqualsValueOrStartsWithValueDash,

		/// <summary>The parser's name for <see cref="StartsWithValue"/>.</summary>
		BeginsWith = StartsWithValue,

		/// <summary>The parser's name for <see cref="EndsWithValue"/>.</summary>
		EndsWith = EndsWithValue,

		/// <summary>The parser's name for <see cref="ContainsValue"/>.</summary>
		ContainsSubstring = ContainsValue,
	}
}
