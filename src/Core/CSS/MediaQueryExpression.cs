/*
 * Models one parenthesised media feature test such as (min-width: 600px). It parses the optional
 * min- or max- prefix from a feature name, checks whether the feature and value form a valid pair,
 * evaluates the test against a MediaContext and writes it back out. Validation dispatches on the
 * feature to per-kind checks for lengths, ratios, integers, resolutions and keywords. Evaluation
 * reads the context's value for the feature, compares it with the stored value, and uses the
 * qualifier to choose an exact, lower-bound or upper-bound comparison.
 */
using System;

namespace Infragistics.Documents.Core.CSS
{
	internal class MediaQueryExpression
	{
		public const string MaxQualifierTextLower = "max-";
		public const string MinQualifierTextLower = "min-";

		public MediaQueryExpression(MediaFeature feature, MediaFeatureQualifier qualifier, object value)
		{
			this.Feature = feature;
			this.Qualifier = qualifier;
			this.Value = value;
		}

		public MediaFeature Feature { get; private set; }

		public bool IsValid
		{
			get
			{
				if (this.Feature == MediaFeature.Unknown)
					return false;

				if (this.Qualifier != MediaFeatureQualifier.None)
				{
					// The min- and max- qualifiers are not supported with these media features.
					switch (this.Feature)
					{
						case MediaFeature.Orientation:
						case MediaFeature.Scan:
						case MediaFeature.Grid:
							return false;
					}
				}

				return IsValueValid();
			}
		}

		public MediaFeatureQualifier Qualifier { get; private set; }
		public object Value { get; private set; }

		/// <summary>
		/// None maps to an empty string, so Serialize writes the bare feature name with no prefix.
		/// </summary>
		public static string GetQualifierText(MediaFeatureQualifier qualifier)
		{
			switch (qualifier)
			{
				case MediaFeatureQualifier.Min: return MediaQueryExpression.MinQualifierTextLower;
				case MediaFeatureQualifier.Max: return MediaQueryExpression.MaxQualifierTextLower;
			}

			return string.Empty;
		}

		public bool IsEquivalentTo(MediaQueryExpression other)
		{
			return Feature == other.Feature && Qualifier == other.Qualifier && object.Equals(Value, other.Value);
		}

		/// <summary>
		/// A feature missing from the context never matches. An expression without a value, such as
		/// (color), matches whenever the context has any value for that feature.
		/// </summary>
		public bool IsMediaAllowed(MediaContext context)
		{
			object featureValue = context.GetFeatureValue(Feature);
			if (featureValue == null)
				return false;
			if (Value == null)
				return true;

			// Equal values match whatever the qualifier, so min and max bounds are inclusive.
			if (object.Equals(Value, featureValue))
				return true;

			// CompareTo is called on the stored value with the context value as argument. For
			// (min-color: 4) against a context colour of 8, 4.CompareTo(8) is negative, so Min
			// returns true and Max returns false.
			IComparable comparable = Value as IComparable;
			if (comparable != null)
			{
				// CompareTo can throw when the two values are of different types, e.g. an int
				// compared with a DimensionValue; the catch turns that into a non-match.
				try
				{
					switch (this.Qualifier)
					{
						case MediaFeatureQualifier.None: return comparable.CompareTo(featureValue) == 0;
						case MediaFeatureQualifier.Min: return comparable.CompareTo(featureValue) <= 0;
						case MediaFeatureQualifier.Max: return comparable.CompareTo(featureValue) >= 0;
					}
				}
				catch
				{
					// It wasn't a comparable object after all, so it will get caught in the return below.
				}
			}

			return false;
		}

		private bool IsValueValid()
		{
			// A value-less expression is valid if the feature would accept at least one sample
			// value: the int 1, a 1px length or a 1dpi resolution. So (color), (width) and (grid)
			// pass, while (orientation) and (scan) fail because no sample is a keyword.
			if (Value == null)
				return IsValueValidHelper(Feature, 1) || IsValueValidHelper(Feature, new Values.DimensionValue(1, "px")) || IsValueValidHelper(Feature, new Values.DimensionValue(1, "dpi"));
			return IsValueValidHelper(Feature, Value);
		}

		private static bool IsValueValidHelper(MediaFeature feature, object value)
		{
			switch (feature)
			{
				case MediaFeature.Width:
				case MediaFeature.Height:
				case MediaFeature.DeviceWidth:
				case MediaFeature.DeviceHeight:
					return IsValueValidLength(value, false);

				case MediaFeature.Orientation:
					return IsValueValidOrientation(value);

				case MediaFeature.AspectRatio:
				case MediaFeature.DeviceAspectRatio:
					return IsValueValidRatio(value);

				case MediaFeature.Color:
				case MediaFeature.ColorIndex:
				case MediaFeature.Monochrome:
					// These features take non-negative integers, so 0 (e.g. no colour support) is
					// allowed.
					return IsValueValidInteger(value, 0, int.MaxValue);

				case MediaFeature.Resolution:
					return IsValueValidResolution(value);

				case MediaFeature.Scan:
					return IsValueValidScan(value);

				case MediaFeature.Grid:
					// Grid is a boolean-style feature, so it accepts only 0 or 1.
					return IsValueValidInteger(value, 0, 1);

				// There shouldn't be a value assigned to any unknown feature.
				case MediaFeature.Unknown:
				default:
					return false;
			}
		}

		private static bool IsValueValidInteger(object value, int minValue = int.MinValue, int maxValue = int.MaxValue)
		{
			if (!(value is int))
				return false;

			int intValue = (int)value;
			return minValue <= intValue && intValue <= maxValue;
		}

		/// <summary>
		/// A bare number is accepted only when it is zero, since a unitless 0 is a valid length.
		/// Any other value must be a DimensionValue in one of the listed absolute or font-relative
		/// units. Negative dimensions are rejected unless canBeNegative is set, and the only call
		/// in this class passes false.
		/// </summary>
		private static bool IsValueValidLength(object value, bool canBeNegative)
		{
			if (value is int)
				return (int)value == 0;

			if (value is double)
				return (double)value == 0;

			Values.DimensionValue dimension = value as Values.DimensionValue;
			if (dimension == null)
				return false;

			switch (dimension.Unit.ToLowerInvariant())
			{
				case "em":
				case "ex":
				case "px":
				case "cm":
				case "mm":
				case "in":
				case "pt":
				case "pc":
					if (!canBeNegative && dimension.Value < 0)
						return false;
					return true;
			}

			return false;
		}

		private static bool IsValueValidOrientation(object value)
		{
			string valueString = value as string;
			if (valueString == null)
				return false;

			string valueStringLower = valueString.ToLowerInvariant();
			if (valueStringLower == "portrait" || valueStringLower == "landscape")
				return true;
			return false;
		}

		private static bool IsValueValidRatio(object value)
		{
			// A ratio must be a Fraction expression whose two sides are both positive ints: 16/9
			// passes, while 16/0 fails and so does a side that is not an int.
			CSSBinaryExpression expression = value as CSSBinaryExpression;
			if (expression == null || expression.Operator != CSSOperator.Fraction)
				return false;

			return IsValueValidInteger(expression.Left, 1, int.MaxValue)
				&& IsValueValidInteger(expression.Right, 1, int.MaxValue);
		}

		private static bool IsValueValidResolution(object value)
		{
			Values.DimensionValue dimension = value as Values.DimensionValue;
			if (dimension == null)
				return false;

			switch (dimension.Unit.ToLowerInvariant())
			{
				case "dpi":
				case "dpcm":
					break;

				default:
					return false;
			}

			// Convert.ToInt32 rounds to the nearest integer, so comparing the result back against
			// the original rejects fractional resolutions. For example, 96.7dpi becomes 97, which
			// differs from 96.7, so it is invalid; 96dpi passes.
			int dimensionValueInt = Convert.ToInt32(dimension.Value);
			if (dimensionValueInt != dimension.Value)
				return false;

			return IsValueValidInteger(dimensionValueInt, 1, int.MaxValue);
		}

		private static bool IsValueValidScan(object value)
		{
			string valueString = value as string;
			if (valueString == null)
				return false;

			string valueStringLower = valueString.ToLowerInvariant();
			if (valueStringLower == "progressive" || valueStringLower == "interlace")
				return true;
			return false;
		}

		/// <summary>
		/// Strips a case-insensitive min- or max- prefix, reports it through qualifier and looks up
		/// the remaining name. For example, "MAX-width" yields Max and the feature looked up from
		/// "width".
		/// </summary>
		public static MediaFeature ParseFeature(string featureName, out MediaFeatureQualifier qualifier)
		{
			if (featureName.StartsWith(MediaQueryExpression.MinQualifierTextLower, StringComparison.InvariantCultureIgnoreCase))
			{
				qualifier = MediaFeatureQualifier.Min;
				featureName = featureName.Substring(MediaQueryExpression.MinQualifierTextLower.Length);
			}
			else if (featureName.StartsWith(MediaQueryExpression.MaxQualifierTextLower, StringComparison.InvariantCultureIgnoreCase))
			{
				qualifier = MediaFeatureQualifier.Max;
				featureName = featureName.Substring(MediaQueryExpression.MaxQualifierTextLower.Length);
			}
			else
			{
				qualifier = MediaFeatureQualifier.None;
			}

			return CSSUtilities.MediaFeatureFromCSSText(featureName);
		}

		/// <summary>
		/// Writes e.g. "(max-width: 600px)", or just "(color)" when there is no value. The value
		/// goes through TextWriter.Write(object), so its own string form is used.
		/// </summary>
		public void Serialize(SerializationContext context)
		{
			context.Writer.Write('(');
			context.Writer.Write(GetQualifierText(Qualifier));
			context.Writer.Write(CSSUtilities.ToCSSText(Feature));
			if (Value != null)
			{
				context.Writer.Write(": ");
				context.Writer.Write(Value);
			}
			context.Writer.Write(')');
		}
	}
}
