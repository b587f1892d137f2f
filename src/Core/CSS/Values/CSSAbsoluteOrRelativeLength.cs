/*
 * Represents a CSS length-or-percentage value that may also be the keyword auto or none. Each
 * constructor sets at most one of these four forms. The TryParse variants decide which forms a
 * property accepts. GetComputedValue turns lengths into absolute lengths during cascading, and
 * ToCSSValue returns the value in the form the serializer uses.
 */
using Infragistics.Documents.Core.CSS.Cascading;
using Infragistics.Documents.Core.CSS.Properties;

namespace Infragistics.Documents.Core.CSS.Values
{
    // http://www.w3.org/TR/css3-values/#absolute-lengths
    // http://www.w3.org/TR/css3-values/#relative-lengths
    // http://www.w3.org/TR/CSS21/cascade.html#used-value
    // http://www.w3.org/TR/CSS21/visudet.html#propdef-width
    // http://www.w3.org/TR/CSS21/visuren.html#propdef-top (right, bottom, left)
    // http://www.w3.org/TR/CSS21/syndata.html#value-def-length
    internal struct CSSAbsoluteOrRelativeLength
    {
        #region Constructors

        /// <summary>
        /// Private, so the keyword states are reached only through the Auto and None fields. Length
        /// and Percentage stay null here.
        /// </summary>
        private CSSAbsoluteOrRelativeLength(bool isAuto = false, bool isNone = false)
            : this()
        {
            IsAuto = isAuto;
            IsNone = isNone;
        }

        public CSSAbsoluteOrRelativeLength([NotNull] DimensionValue length)
            : this()
        {
            Length = length;
        }

        public CSSAbsoluteOrRelativeLength([NotNull] PercentValue percentage)
            : this()
        {
            Percentage = percentage;
        }

        #endregion Constructors

        #region Object Methods - GetHashCode, Equals, ToString

        public override bool Equals(object obj)
        {
            // Casting to a nullable struct yields null for any object that is not a boxed
            // CSSAbsoluteOrRelativeLength, and Equals then returns false.
            var other = obj as CSSAbsoluteOrRelativeLength?;
            return other != null &&
                this.IsAuto == other.Value.IsAuto &&
                this.IsNone == other.Value.IsNone &&
                object.Equals(this.Length, other.Value.Length) &&
                object.Equals(this.Percentage, other.Value.Percentage);
        }

        public override int GetHashCode()
        {
            // Keywords get small fixed hashes. The different shifts put lengths and percentages in
            // different bit ranges, so forms that carry equal numbers tend to hash apart.
            if (IsAuto)
                return 1;

            if (IsNone)
                return 2;

            if (Length != null)
                return Length.Value.GetHashCode() << 4;

            if (Percentage != null)
                return Percentage.Value.GetHashCode() << 8;

            return 0;
        }

        public override string ToString()
        {
            return ToCSSValue().ToString();
        }

        #endregion Object Methods - GetHashCode, Equals, ToString

        #region Public Static Methods

        [NotNull]
        public static CSSAbsoluteOrRelativeLength GetComputedValue(
            [NotNull] CSSCascader cascader,
            SinglePropertyDefinition<CSSAbsoluteOrRelativeLength> property,
            [NotNull] CSSAbsoluteOrRelativeLength specifiedValue)
        {
            // Percentages, auto, none and the empty default pass through unchanged. Only an actual
            // length is resolved, through CSSUtilities.GetAbsoluteLength against the style being
            // finalized.
            if (specifiedValue.Length == null)
                return specifiedValue;

            return new CSSAbsoluteOrRelativeLength(CSSUtilities.GetAbsoluteLength(cascader.FinalizingComputedStyle, specifiedValue.Length, cascader));
        }

        public static bool TryParseAllowAutoAndNegative(object value, out CSSAbsoluteOrRelativeLength result)
        {
            return TryParse(value, allowAuto: true, allowNone: false, allowNegative: true, result: out result);
        }

        public static bool TryParseAllowNegative(object value, out CSSAbsoluteOrRelativeLength result)
        {
            return TryParse(value, allowAuto: false, allowNone: false, allowNegative: true, result: out result);
        }

        public static bool TryParsePositiveOnly(object value, out CSSAbsoluteOrRelativeLength result)
        {
            return TryParse(value, allowAuto: false, allowNone: false, allowNegative: false, result: out result);
        }

        public static bool TryParsePositiveOnlyAllowNone(object value, out CSSAbsoluteOrRelativeLength result)
        {
            return TryParse(value, allowAuto: false, allowNone: true, allowNegative: false, result: out result);
        }

        /// <summary>
        /// Checks run in a fixed order. Auto and none come first; each is checked only when allowed
        /// and only for string input, compared case-insensitively. Next comes a length, subject to
        /// allowNegative, and last a PercentValue. The allowNegative flag affects only the length
        /// check, not percentages.
        /// </summary>
        private static bool TryParse(object value, bool allowAuto, bool allowNone, bool allowNegative, out CSSAbsoluteOrRelativeLength result)
        {
            if (allowAuto && StringUtilities.StringComparerInvariantCultureIgnoreCase.Equals(value as string, "auto"))
            {
                result = Auto;
                return true;
            }

            if (allowNone && StringUtilities.StringComparerInvariantCultureIgnoreCase.Equals(value as string, "none"))
            {
                result = None;
                return true;
            }

            DimensionValue length;
            if (CSSUtilities.TryParseLength(value, allowNegative: allowNegative, length: out length))
            {
                result = new CSSAbsoluteOrRelativeLength(length);
                return true;
            }

            var percentage = value as PercentValue;
            if (percentage != null)
            {
                result = new CSSAbsoluteOrRelativeLength(percentage);
                return true;
            }

            // On failure the result is the default value with no form set, which ToCSSValue
            // renders as an empty string.
            result = default(CSSAbsoluteOrRelativeLength);
            return false;
        }

        #endregion Public Static Methods

        #region Methods - ToCSSValue

        [NotNull]
        public object ToCSSValue()
        {
            if (IsAuto)
                return "auto";

            if (IsNone)
                return "none";

            if (Length != null)
                return Length;

            if (Percentage != null)
                return Percentage;

            // Reached only by a value that has no form set, such as the default.
            return string.Empty;
        }

        #endregion Methods - ToCSSValue

        #region Public Static Properties

        [NotNull]
        public static readonly CSSAbsoluteOrRelativeLength Auto = new CSSAbsoluteOrRelativeLength(isAuto: true);

        [NotNull]
        public static readonly CSSAbsoluteOrRelativeLength None = new CSSAbsoluteOrRelativeLength(isNone: true);

        /// <summary>
        /// Zero is a zero length in points rather than a percentage, so GetComputedValue resolves
        /// it like any other length.
        /// </summary>
        [NotNull]
        public static readonly CSSAbsoluteOrRelativeLength Zero = new CSSAbsoluteOrRelativeLength(DimensionValue.ZeroPoints);

        #endregion Public Static Properties

        #region Public Fields

        public readonly bool IsAuto;
        public readonly bool IsNone;

        [CanBeNull]
        public readonly DimensionValue Length;

        [CanBeNull]
        public readonly PercentValue Percentage;

        #endregion Public Fields
    }
}
