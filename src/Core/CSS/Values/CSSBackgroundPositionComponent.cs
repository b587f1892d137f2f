/*
 * Holds one axis of a background position as exactly one of a length, a percentage or a keyword of
 * type T. Each constructor and each implicit conversion sets a single field. The conversions let
 * CSSBackgroundPosition assign a parsed length, percentage or keyword straight to a component.
 * ToCSSValue returns whichever field is set and turns a keyword into text through a callback the
 * caller supplies.
 */
namespace Infragistics.Documents.Core.CSS.Values
{
    internal struct CSSBackgroundPositionComponent<T>
        where T : struct
    {
        #region Constructors

        public CSSBackgroundPositionComponent(DimensionValue length)
            : this()
        {
            Length = length;
        }

        public CSSBackgroundPositionComponent(PercentValue percentage)
            : this()
        {
            Percentage = percentage;
        }

        public CSSBackgroundPositionComponent(T type)
            : this()
        {
            Type = type;
        }

        #endregion Constructors

        #region Object Methods - GetHashCode, Equals, ToString

        public override bool Equals(object obj)
        {
            // All three fields take part, so a length and a percentage with the same number never
            // compare equal.
            var other = obj as CSSBackgroundPositionComponent<T>?;
            return other != null &&
                object.Equals(this.Length, other.Value.Length) &&
                object.Equals(this.Percentage, other.Value.Percentage) &&
                object.Equals(this.Type, other.Value.Type);
        }

        public override int GetHashCode()
        {
            // Fields are checked in the same order as in ToCSSValue. A component with nothing set,
            // such as the default, hashes to 0.
            if (Length != null)
                return Length.Value.GetHashCode();

            if (Percentage != null)
                return Percentage.Value.GetHashCode();

            if (Type != null)
                return Type.Value.GetHashCode();

            return 0;
        }

        public override string ToString()
        {
            // The callback used here just lowercases the enum member name.
            return ToCSSValue(t => t.ToString().ToLowerInvariant()).ToString();
        }

        #endregion Object Methods - GetHashCode, Equals, ToString

        #region Conversions

        public static implicit operator CSSBackgroundPositionComponent<T>(DimensionValue length)
        {
            return new CSSBackgroundPositionComponent<T>(length);
        }

        public static implicit operator CSSBackgroundPositionComponent<T>(PercentValue percentage)
        {
            return new CSSBackgroundPositionComponent<T>(percentage);
        }

        public static implicit operator CSSBackgroundPositionComponent<T>(T type)
        {
            return new CSSBackgroundPositionComponent<T>(type);
        }

        #endregion Conversions

        #region Methods - ToCSSValue

        [NotNull]
        public object ToCSSValue(
            [NotNull] System.Func<T, string> typeToCSSValueCallback)
        {
            if (Length != null)
                return Length;

            if (Percentage != null)
                return Percentage;

            if (Type != null)
                return typeToCSSValueCallback(Type.Value);

            // Reached only by a component with no field set, such as the default, which renders as
            // an empty string.
            return string.Empty;
        }

        #endregion Methods - ToCSSValue

        #region Public Fields

        [CanBeNull]
        public readonly DimensionValue Length;

        [CanBeNull]
        public readonly PercentValue Percentage;

        [CanBeNull]
        public readonly T? Type;

        #endregion Public Fields
    }
}
