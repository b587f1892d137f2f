/*
 * Represents border-spacing as one length for both directions, or as a horizontal and a vertical
 * length. TryParse accepts one non-negative length or a two-element array of them.
 * GetComputedValue resolves the lengths against the computed font and always fills both of them.
 * ToCSSValue writes one or two lengths back.
 */
using Infragistics.Documents.Core.CSS.Cascading;
using Infragistics.Documents.Core.CSS.Properties;

namespace Infragistics.Documents.Core.CSS.Values
{
    // http://dev.w3.org/csswg/css-tables-3/#setting-the-border-spacing-property-the-border-spacing-attribute-lengths-lengths
    internal struct CSSBorderSpacing
    {
        #region Constructors

        /// <summary>
        /// Leaves Length2 null to mark the one-length form, which ToCSSValue writes as a single
        /// value.
        /// </summary>
        public CSSBorderSpacing([NotNull] DimensionValue horizontalAndVerticalSpacing)
            : this()
        {
            Length1 = horizontalAndVerticalSpacing;
        }

        public CSSBorderSpacing([NotNull] DimensionValue horizontalSpacing, [CanBeNull] DimensionValue verticalSpacing)
            : this()
        {
            Length1 = horizontalSpacing;
            Length2 = verticalSpacing;
        }

        #endregion Constructors

        #region Object Methods - GetHashCode, Equals, ToString

        public override bool Equals(object obj)
        {
            var other = obj as CSSBorderSpacing?;
            return other != null &&
                object.Equals(this.Length1, other.Value.Length1) &&
                object.Equals(this.Length2, other.Value.Length2);
        }

        public override int GetHashCode()
        {
            // A null Length2 contributes 0. The shift stops a pair of equal lengths from
            // cancelling to 0 through XOR.
            return Length1.GetHashCode() ^ ((Length2 == null ? 0 : Length2.GetHashCode()) << 4);
        }

        #endregion Object Methods - GetHashCode, Equals, ToString

        #region Public Static Methods

        [NotNull]
        public static CSSBorderSpacing GetComputedValue(
            [NotNull] CSSCascader cascader,
            SinglePropertyDefinition<CSSBorderSpacing> property,
            CSSBorderSpacing specifiedValue)
        {
            // Font size and family come from the style being finalized and are passed to
            // ResolveAbsoluteLength for each length.
            var fontSize = CSSUtilities.GetAbsoluteFontSizeLength(cascader.FinalizingComputedStyle, cascader);
            var fontFamily = CSSUtilities.GetFontFamily(cascader.FinalizingComputedStyle);
            var spacing = specifiedValue.Length1.ResolveAbsoluteLength(fontSize, fontFamily);
            // The one-length form is expanded here, so a specified 2px yields a computed value
            // with the resolved 2px in both Length1 and Length2.
            if (specifiedValue.Length2 == null)
                return new CSSBorderSpacing(spacing, spacing);
            return new CSSBorderSpacing(spacing, specifiedValue.Length2.ResolveAbsoluteLength(fontSize, fontFamily));
        }

        public static bool TryParse(object value, out CSSBorderSpacing spacing)
        {
            DimensionValue length;
            // A bare length is tried before the array form. Lengths are parsed with allowNegative
            // false, so negative values fail.
            if (CSSUtilities.TryParseLength(value, false, out length))
            {
                spacing = new CSSBorderSpacing(length);
                return true;
            }

            var values = value as object[];
            DimensionValue length2;
            // Only an array of exactly two values that both parse as non-negative lengths is
            // accepted. Any other array fails.
            if (values != null && values.Length == 2 &&
                CSSUtilities.TryParseLength(values[0], false, out length) &&
                CSSUtilities.TryParseLength(values[1], false, out length2))
            {
                spacing = new CSSBorderSpacing(length, length2);
                return true;
            }

            spacing = default(CSSBorderSpacing);
            return false;
        }

        #endregion Public Static Methods

        #region Methods - ToCSSValue

        [NotNull]
        public object ToCSSValue()
        {
            // The default value has a null Length1 and renders as an empty string.
            if (Length1 == null)
                return string.Empty;
            if (Length2 == null)
                return Length1;
            return new object[] { Length1, Length2 };
        }

        #endregion Methods - ToCSSValue

        #region Public Static Properties

        [NotNull]
        public static readonly CSSBorderSpacing Zero = new CSSBorderSpacing(DimensionValue.ZeroPoints);

        #endregion Public Static Properties

        #region Public Fields

        public readonly DimensionValue Length1;

        [CanBeNull]
        public readonly DimensionValue Length2;

        #endregion Public Fields
    }
}
