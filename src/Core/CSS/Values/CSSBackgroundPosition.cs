/*
 * Represents background-position as a horizontal and a vertical component, each a length, a
 * percentage or a keyword. TryParse accepts a single value or a two-element array and fills in
 * center for a missing axis. GetComputedValue resolves lengths to absolute values and turns
 * keywords into percentages, so no keyword survives into the computed value. ToCSSValue returns
 * the two components as an array for serialization.
 */
using Infragistics.Documents.Core.CSS.Cascading;
using Infragistics.Documents.Core.CSS.Properties;

namespace Infragistics.Documents.Core.CSS.Values
{
    // http://www.w3.org/TR/CSS21/colors.html#propdef-background-position
    internal struct CSSBackgroundPosition
    {
        #region Constructors

        public CSSBackgroundPosition(
            [NotNull] CSSBackgroundPositionComponent<CSSBackgroundPositionHorizontalType> horizontalComponent,
            [NotNull] CSSBackgroundPositionComponent<CSSBackgroundPositionVerticalType> verticalComponent)
        {
            HorizontalComponent = horizontalComponent;
            VerticalComponent = verticalComponent;
        }

        #endregion Constructors

        #region Object Methods - GetHashCode, Equals, ToString

        public override bool Equals(object obj)
        {
            var other = obj as CSSBackgroundPosition?;
            return other != null &&
                object.Equals(this.HorizontalComponent, other.Value.HorizontalComponent) &&
                object.Equals(this.VerticalComponent, other.Value.VerticalComponent);
        }

        public override int GetHashCode()
        {
            // Without the shift, any position whose two components hash alike, such as 0% 0%,
            // would hash to 0.
            return HorizontalComponent.GetHashCode() ^ (VerticalComponent.GetHashCode() << 4);
        }

        public override string ToString()
        {
            return string.Format("{0} {1}", HorizontalComponent, VerticalComponent);
        }

        #endregion Object Methods - GetHashCode, Equals, ToString

        #region Public Static Methods

        [NotNull]
        public static CSSBackgroundPosition GetComputedValue(
            [NotNull] CSSCascader cascader,
            SinglePropertyDefinition<CSSBackgroundPosition> property,
            CSSBackgroundPosition specifiedValue)
        {
            // Both start as defaults, so an axis that has no length, percentage or keyword set
            // stays empty in the result rather than failing.
            CSSBackgroundPositionComponent<CSSBackgroundPositionHorizontalType> horizontalComponent = default(CSSBackgroundPositionComponent<CSSBackgroundPositionHorizontalType>);
            CSSBackgroundPositionComponent<CSSBackgroundPositionVerticalType> verticalComponent = default(CSSBackgroundPositionComponent<CSSBackgroundPositionVerticalType>);

            // Checks follow the component's precedence: a length is made absolute, a percentage is
            // kept as it is, and a keyword is converted by CSSUtilities.ToPercentage.
            if (specifiedValue.HorizontalComponent.Length != null)
            {
                horizontalComponent = CSSUtilities.GetAbsoluteLength(cascader.FinalizingComputedStyle, specifiedValue.HorizontalComponent.Length, cascader);
            }
            else if (specifiedValue.HorizontalComponent.Percentage != null)
            {
                horizontalComponent = specifiedValue.HorizontalComponent.Percentage;
            }
            else if (specifiedValue.HorizontalComponent.Type != null)
            {
                horizontalComponent = CSSUtilities.ToPercentage(specifiedValue.HorizontalComponent.Type.Value);
            }

            if (specifiedValue.VerticalComponent.Length != null)
            {
                verticalComponent = CSSUtilities.GetAbsoluteLength(cascader.FinalizingComputedStyle, specifiedValue.VerticalComponent.Length, cascader);
            }
            else if (specifiedValue.VerticalComponent.Percentage != null)
            {
                verticalComponent = specifiedValue.VerticalComponent.Percentage;
            }
            else if (specifiedValue.VerticalComponent.Type != null)
            {
                verticalComponent = CSSUtilities.ToPercentage(specifiedValue.VerticalComponent.Type.Value);
            }

            return new CSSBackgroundPosition(horizontalComponent, verticalComponent);
        }

        [NotNull]
        public object ToCSSValue()
        {
            // Keywords are written through CSSUtilities.ToCSSText rather than the component's
            // ToString, which only lowercases the enum name.
            return new object[]
                {
                    this.HorizontalComponent.ToCSSValue(t => CSSUtilities.ToCSSText(t)),
                    this.VerticalComponent.ToCSSValue(t => CSSUtilities.ToCSSText(t))
                };
        }

        public static bool TryParse(object value, out CSSBackgroundPosition backgroundPosition)
        {
            // Assigned up front so that every false return leaves the output at its default.
            backgroundPosition = default(CSSBackgroundPosition);
            CSSBackgroundPositionHorizontalType horizontalType;
            CSSBackgroundPositionVerticalType verticalType;

            var values = value as object[];
            if (values != null)
            {
                switch (values.Length)
                {
                    // A one-element array is unwrapped and then handled by the single-value checks
                    // after the switch, just like a bare value.
                    case 1:
                        value = values[0];
                        break;

                    // If the first value parses as a vertical keyword and the second as a
                    // horizontal keyword, the pair is stored in horizontal-then-vertical order.
                    // Otherwise the first value must be a horizontal length, percentage or keyword
                    // and the second a vertical one, so a pair of lengths such as 10px 20px means
                    // x and then y.
                    case 2:
                        // Reverse the arguments if possible.
                        if (CSSUtilities.TryParseBackgroundPositionVerticalType(values[0], out verticalType) &&
                            CSSUtilities.TryParseBackgroundPositionHorizontalType(values[1], out horizontalType))
                        {
                            backgroundPosition = new CSSBackgroundPosition(horizontalType, verticalType);
                            return true;
                        }

                        CSSBackgroundPositionComponent<CSSBackgroundPositionHorizontalType> horizontalComponent;
                        DimensionValue horizontalLength, verticalLength;
                        PercentValue horizontalPercent, verticalPercent;

                        // Lengths on both axes are parsed with allowNegative false, so negative
                        // lengths are rejected. Percentages are taken as given.
                        if (CSSUtilities.TryParseLength(values[0], false, out horizontalLength))
                        {
                            horizontalComponent = horizontalLength;
                        }
                        else if ((horizontalPercent = values[0] as PercentValue) != null)
                        {
                            horizontalComponent = horizontalPercent;
                        }
                        else if (CSSUtilities.TryParseBackgroundPositionHorizontalType(values[0], out horizontalType))
                        {
                            horizontalComponent = horizontalType;
                        }
                        else
                        {
                            return false;
                        }

                        if (CSSUtilities.TryParseLength(values[1], false, out verticalLength))
                        {
                            backgroundPosition = new CSSBackgroundPosition(horizontalComponent, verticalLength);
                            return true;
                        }

                        if ((verticalPercent = values[1] as PercentValue) != null)
                        {
                            backgroundPosition = new CSSBackgroundPosition(horizontalComponent, verticalPercent);
                            return true;
                        }

                        if (CSSUtilities.TryParseBackgroundPositionVerticalType(values[1], out verticalType))
                        {
                            backgroundPosition = new CSSBackgroundPosition(horizontalComponent, verticalType);
                            return true;
                        }

                        return false;

                    // Arrays with zero elements or more than two elements are rejected.
                    default:
                        return false;
                }
            }

            DimensionValue length;
            PercentValue percentage;

            // A single length, percentage or horizontal keyword sets the horizontal axis and
            // centers the vertical one, so 10px becomes 10px center. Because horizontal keywords
            // are tried first, only a value that fails all three of those checks can be read as a
            // vertical keyword, which then centers the horizontal axis.
            if (CSSUtilities.TryParseLength(value, false, out length))
            {
                backgroundPosition = new CSSBackgroundPosition(length, CSSBackgroundPositionVerticalType.Center);
                return true;
            }

            if ((percentage = value as PercentValue) != null)
            {
                backgroundPosition = new CSSBackgroundPosition(percentage, CSSBackgroundPositionVerticalType.Center);
                return true;
            }

            if (CSSUtilities.TryParseBackgroundPositionHorizontalType(value, out horizontalType))
            {
                backgroundPosition = new CSSBackgroundPosition(horizontalType, CSSBackgroundPositionVerticalType.Center);
                return true;
            }

            if (CSSUtilities.TryParseBackgroundPositionVerticalType(value, out verticalType))
            {
                backgroundPosition = new CSSBackgroundPosition(CSSBackgroundPositionHorizontalType.Center, verticalType);
                return true;
            }

            return false;
        }

        #endregion Public Static Methods

        #region Public Static Properties

        /// <summary>
        /// Built from percentages rather than lengths, so GetComputedValue returns it unchanged.
        /// </summary>
        [NotNull]
        public static readonly CSSBackgroundPosition ZeroZero = new CSSBackgroundPosition(new PercentValue(0), new PercentValue(0));

        #endregion Public Static Properties

        #region Public Fields

        [NotNull]
        public readonly CSSBackgroundPositionComponent<CSSBackgroundPositionHorizontalType> HorizontalComponent;

        [NotNull]
        public readonly CSSBackgroundPositionComponent<CSSBackgroundPositionVerticalType> VerticalComponent;

        #endregion Public Fields
    }
}
