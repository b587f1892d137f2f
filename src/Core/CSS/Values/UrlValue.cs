using System;

namespace Infragistics.Documents.Core.CSS.Values
{
	using Infragistics.Documents.Core.CSS.Cascading;
	using Infragistics.Documents.Core.CSS.Properties;

	/// <summary>
	/// Represents a URL value.
	/// </summary>
	internal class UrlValue
	{
		/// <summary>
		/// The URL value. If empty, it is 'none'.
		/// </summary>
		public readonly string Url;

		/// <summary>
		/// Creates a new <see cref="UrlValue"/> instance.
		/// </summary>
		/// <param name="url">The URL value. If empty, it is 'none'.</param>
		public UrlValue(string url)
		{
			this.Url = url;
		}

		/// <summary>
		/// Represents a URL value of 'none'.
		/// </summary>
		public static readonly UrlValue None = new UrlValue(string.Empty);

		/// <summary>
		/// The lower case function name.
		/// </summary>
		public const string FunctionNameLower = "url";

		/// <summary>
		/// Determines whether the <see cref="UrlValue"/> values are equal.
		/// </summary>
		/// <param name="obj">An object.</param>
		/// <returns><see langword="true"/> if the values are equal; otherwise, <see langword="false"/>.</returns>
		public override bool Equals(object obj)
		{
			UrlValue other = obj as UrlValue;
			if (other == null)
				return false;

			return this.Url == other.Url;
		}

		/// <summary>
		/// Gets a hash code for the <see cref="UrlValue"/> value.
		/// </summary>
		/// <returns>A hash code.</returns>
		public override int GetHashCode()
		{
			return this.Url.GetHashCode();
		}

		/// <summary>
		/// Gets the string representation of the <see cref="UrlValue"/> value.
		/// </summary>
		/// <returns>A <see cref="String"/> that represents the value.</returns>
		public override string ToString()
		{
			// Only the empty string means 'none'; any other Url is written as url('...').
			if (this.Url == string.Empty)
				return "none";

			return string.Format("{0}({1})", FunctionNameLower, CSSUtilities.CreateStringLiteral(this.Url, '\''));
		}

		/// <summary>
		/// Gets the computed value of the specified UrlValue.
		/// </summary>
		/// <param name="cascader">The <see cref="CSSCascader"/> to use.</param>
		/// <param name="property">The specified <see cref="SinglePropertyDefinition{T}"/>.</param>
		/// <param name="specifiedValue">The specified value.</param>
		/// <returns>The computed <see cref="UrlValue"/>.</returns>
		public static new UrlValue GetComputedValue(CSSCascader cascader, SinglePropertyDefinition<UrlValue> property, UrlValue specifiedValue)
		{
			// Delegates to the two-argument overload, which depends only on the URL.
			return UrlValue.GetComputedValue(cascader, specifiedValue);
		}

		/// <summary>
		/// Gets the computed value of the specified UrlValue.
		/// </summary>
		/// <param name="cascader">The <see cref="CSSCascader"/> to use.</param>
		/// <param name="specifiedValue">The specified value.</param>
		/// <returns>The computed <see cref="UrlValue"/>.</returns>
		public static UrlValue GetComputedValue(CSSCascader cascader, UrlValue specifiedValue)
		{
			// Null and empty URLs both collapse to the shared None instance, so computed values
			// mark 'none' with an empty Url only.
			if (string.IsNullOrEmpty(specifiedValue.Url))
				return UrlValue.None;

			return specifiedValue;
		}

		/// <summary>
		/// Attempts to parse the specified value as a UrlValue value.
		/// </summary>
		/// <param name="value">The value to parse.</param>
		/// <param name="url">The parsed value.</param>
		/// <returns><c>true</c> if the value could be parsed; otherwise, <c>false</c>.</returns>
		public static bool TryParse(object value, out UrlValue url)
		{
			// Only the 'none' keyword is accepted as a string; any other string is rejected.
			if (StringUtilities.StringComparerInvariantCultureIgnoreCase.Equals(value as string, "none"))
			{
				url = UrlValue.None;
				return true;
			}

			// Anything else must already be a UrlValue; on failure the cast leaves url null.
			url = value as UrlValue;
			return url != null;
		}
	}
}
