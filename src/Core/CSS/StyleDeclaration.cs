/*
 * Represents one property declaration, made of a name, a value and an !important flag, and writes
 * it as CSS text. Serialize puts inline declarations on one line separated by spaces and block
 * declarations on their own indented lines. Array values are joined with spaces, or with commas
 * for font-family. Values are formatted with the invariant culture, so numbers keep "." as the
 * decimal separator whatever the current culture. ToString renders the inline form.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Infragistics.Documents.Core.CSS.Properties;

namespace Infragistics.Documents.Core.CSS
{
	internal class StyleDeclaration
	{
		public const string ImportantDelimiter = "!";
		public const string ImportantTextLower = "important";

		public readonly bool IsImportant;
		public readonly string Name;
		public readonly object Value;

		public StyleDeclaration(string name, object value, bool isImportant = false)
		{
			this.IsImportant = isImportant;
			this.Name = name;
			this.Value = value;
		}

		/// <summary>
		/// Accepts the listed scalar value kinds, and arrays whose elements are all accepted,
		/// checked recursively. An empty array passes because All is true for no elements, and null
		/// fails every test.
		/// </summary>
		private static bool IsValidValueType(object value)
		{
			if (value is int || value is double || value is string ||
				value is Values.DimensionValue ||
				value is CSSFunction ||
				value is Values.HashValue ||
				value is Values.PercentValue ||
				value is Values.StringLiteral ||
				value is Values.UnicodeRangeValue ||
				value is Values.UrlValue)
				return true;

			CSSFunction function = value as CSSFunction;
			if (function != null)
				return IsValidValueType(function.Argument);

			object[] multiValue = value as object[];
			if (multiValue != null)
				return multiValue.All(IsValidValueType);

			return false;
		}

		public override string ToString()
		{
			StringWriter writer = new StringWriter();
			SerializationContext context = new SerializationContext(writer, true);
			this.Serialize(context);
			writer.Flush();
			return writer.GetStringBuilder().ToString();
		}

		public bool IsEquivalentTo(StyleDeclaration other)
		{
			// Names are compared case-insensitively, while values go through
			// CSSValueEqualityComparer rather than reference equality.
			return IsImportant == other.IsImportant
				&& string.Equals(Name, other.Name, StringComparison.InvariantCultureIgnoreCase)
				&& Values.CSSValueEqualityComparer.Instance.Equals(Value, other.Value);
		}

		public void Serialize(SerializationContext context)
		{
			if (!context.IsForInlineAttribute)
				context.WriteIndent();

			context.Writer.Write(this.Name);
			context.Writer.Write(": ");

			object[] multiValue = this.Value as object[];
			// For example, {"Arial", "sans-serif"} under font-family gives "font-family: Arial,
			// sans-serif;", while {1px, 2px} under margin gives "margin: 1px 2px;".
			if (multiValue != null)
			{
				// When serializing a font family, we ALWAYS want to have the comma after an element i.e.:
				// font-family: Arial, Helvetica, sans-serif;
				string delimiter = string.Equals(Name, CSSPropertyTable.FontFamily.Name, StringComparison.InvariantCultureIgnoreCase) ? ", " : " ";

				context.Writer.Write(ToStringInvariant(multiValue[0]));
				for (int i = 1; i < multiValue.Length; ++i)
				{
					context.Writer.Write(delimiter);
					context.Writer.Write(ToStringInvariant(multiValue[i]));
				}
			}
			else
			{
				context.Writer.Write(ToStringInvariant(this.Value));
			}

			// Appends " !important" before the semicolon, e.g. "color: red !important;".
			if (IsImportant)
			{
				context.Writer.Write(' ');
				context.Writer.Write(ImportantDelimiter);
				context.Writer.Write(ImportantTextLower);
			}

			context.Writer.Write(';');
			// Inline declarations end with a space so consecutive ones read "a: 1; b: 2; ", while
			// block declarations each end their own line.
			if (context.IsForInlineAttribute)
				context.Writer.Write(' ');
			else
				context.Writer.WriteLine();
		}

		/// <summary>
		/// A null value becomes empty, producing e.g. "name: ;".
		/// </summary>
		private static string ToStringInvariant(object value)
		{
			if (value == null)
				return string.Empty;
			return string.Format(CultureInfo.InvariantCulture, "{0}", value);
		}
	}
}
