/*
 * Represents a border or outline width as either a length or one of the keywords thin, medium and
 * thick. TryParse accepts a keyword or a non-negative length. GetComputedValue makes the width
 * depend on the matching border or outline style: a width whose style is none or hidden computes
 * to zero, and keywords become fixed pixel lengths. ToCSSValue returns the length or the keyword
 * text for serialization.
 */
using Infragistics.Documents.Core.CSS.Cascading;
using Infragistics.Documents.Core.CSS.Properties;

namespace Infragistics.Documents.Core.CSS.Values
{
    internal struct CSSBorderWidth
    {
        #region Constructors

        public CSSBorderWidth([NotNull] DimensionValue length)
            : this()
        {
            Length = length;
        }

        public CSSBorderWidth(CSSBorderWidthType type)
            : this()
        {
            Type = type;
        }

        #endregion Constructors

        #region Object Methods - GetHashCode, Equals, ToString

        public override bool Equals(object obj)
        {
            // Both fields take part, so Thin and a 1px length are not equal, even though Thin
            // computes to 1px.
            var other = obj as CSSBorderWidth?;
            return other != null &&
                object.Equals(this.Length, other.Value.Length) &&
                this.Type == other.Value.Type;
        }

        public override int GetHashCode()
        {
            if (Length != null)
                return Length.Value.GetHashCode();

            // Keywords hash by their enum value shifted left 4 bits. The default value, with
            // neither field set, hashes to 0 because a null nullable hashes to 0.
            return Type.GetHashCode() << 4;
        }

        public override string ToString()
        {
            return ToCSSValue().ToString();
        }

        #endregion Object Methods - GetHashCode, Equals, ToString

        #region Public Static Methods

        [NotNull]
        public static CSSBorderWidth GetComputedValue(
            [NotNull] CSSCascader cascader,
            SinglePropertyDefinition<CSSBorderWidth> property,
            CSSBorderWidth specifiedValue)
        {
            CSSBorderStyle borderStyle;
            // Picks the style property that pairs with this width, matched by exact property name,
            // and reads its value from the style being finalized. Any other property name falls to
            // None and therefore computes to zero.
            switch (property.Name)
            {
                case "border-bottom-width":
                    borderStyle = CSSPropertyTable.BorderBottomStyle.GetValue(cascader.FinalizingComputedStyle);
                    break;

                case "border-left-width":
                    borderStyle = CSSPropertyTable.BorderLeftStyle.GetValue(cascader.FinalizingComputedStyle);
                    break;

                case "border-right-width":
                    borderStyle = CSSPropertyTable.BorderRightStyle.GetValue(cascader.FinalizingComputedStyle);
                    break;

                case "border-top-width":
                    borderStyle = CSSPropertyTable.BorderTopStyle.GetValue(cascader.FinalizingComputedStyle);
                    break;

                case "outline-width":
                    borderStyle = CSSPropertyTable.OutlineStyle.GetValue(cascader.FinalizingComputedStyle);
                    break;

                default:
                    borderStyle = CSSBorderStyle.None;
                    break;
            }

            // For example, border-top-width: thick with border-top-style: none computes to zero
            // points rather than 5px.
            if (borderStyle == CSSBorderStyle.None || borderStyle == CSSBorderStyle.Hidden)
                return Zero;

            if (specifiedValue.Length != null)
            {
                return new CSSBorderWidth(CSSUtilities.GetAbsoluteLength(cascader.FinalizingComputedStyle, specifiedValue.Length, cascader));
            }

            // Keywords map to fixed pixel widths: thin is 1px, medium is 3px and thick is 5px.
            if (specifiedValue.Type != null)
            {
                switch (specifiedValue.Type.Value)
                {
                    case CSSBorderWidthType.Thin:
                        return ThinAbsolute;

                    case CSSBorderWidthType.Medium:
                        return MediumAbsolute;

                    case CSSBorderWidthType.Thick:
                        return ThickAbsolute;
                }
            }

            // Reached only when neither a length nor a known keyword is set, such as for the
            // default value, which is returned unchanged.
            return specifiedValue;
        }

        public static bool TryParse(object value, out CSSBorderWidth width)
        {
            CSSBorderWidthType type;
            // Keywords are tried before lengths. Lengths are parsed with allowNegative false, so
            // negative widths fail.
            if (CSSUtilities.TryParseBorderWidthType(value, out type))
            {
                width = new CSSBorderWidth(type);
                return true;
            }

            DimensionValue length;
            if (CSSUtilities.TryParseLength(value, false, out length))
            {
                width = new CSSBorderWidth(length);
                return true;
            }

            width = default(CSSBorderWidth);
            return false;
        }

        #endregion Public Static Methods

        #region Methods - ToCSSValue

        [NotNull]
        public object ToCSSValue()
        {
            if (Length != null)
                return Length;

            if (Type != null)
                return CSSUtilities.ToCSSText(Type.Value);

            return string.Empty;
        }

        #endregion Methods - ToCSSValue

        #region Public Static Properties

        [NotNull]
        public static readonly CSSBorderWidth Thin = new CSSBorderWidth(CSSBorderWidthType.Thin);

        [NotNull]
        public static readonly CSSBorderWidth Medium = new CSSBorderWidth(CSSBorderWidthType.Medium);

        [NotNull]
        public static readonly CSSBorderWidth Thick = new CSSBorderWidth(CSSBorderWidthType.Thick);

        [NotNull]
        public static readonly CSSBorderWidth Zero = new CSSBorderWidth(DimensionValue.ZeroPoints);

        /// <summary>
        /// Thin, Medium and Thick keep the keyword form for specified values. These private
        /// absolute forms are returned only by GetComputedValue.
        /// </summary>
        [NotNull]
        private static readonly CSSBorderWidth
            ThinAbsolute = new CSSBorderWidth(new DimensionValue(1, "px")),
            MediumAbsolute = new CSSBorderWidth(new DimensionValue(3, "px")),
            ThickAbsolute = new CSSBorderWidth(new DimensionValue(5, "px"));

        #endregion Public Static Properties

        #region Public Fields

        [CanBeNull]
        public readonly DimensionValue Length;

        [CanBeNull]
        public readonly CSSBorderWidthType? Type;

        #endregion Public Fields
    }
}
