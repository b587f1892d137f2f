/*
 * Wraps an unqualified 32-bit coordinate and checks on construction that it lies within MinValue
 * to MaxValue, which is 0 to 20116800. TryParse and the implicit conversion from
 * ST_Coordinate32Unqualified both build through that constructor, so parsed text is range-checked
 * too. Values are read out by implicit conversion to the coordinate or to int.
 */
using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
    internal struct ST_LineWidth
    {
        public ST_LineWidth(ST_Coordinate32Unqualified value)
        {
            Utilities.VerifyValueInRange<ST_LineWidth>((int)value, "value", MinValue, MaxValue);
            _value = value;
        }
    
        public override bool Equals(object obj)
        {
            var that = obj as ST_LineWidth?;
            if (that == null)
            {
                return false;
            }
    
            return this == that.Value;
        }
    
        public override int GetHashCode()
        {
            return _value.GetHashCode();
        }
    
        public override string ToString()
        {
            return _value.ToString();
        }

        public static ST_LineWidth Parse(string value)
        {
            var parsed = TryParse(value);
            if (parsed.HasValue)
                return parsed.Value;

            throw Utilities.CreateFormatException<ST_LineWidth>(value);
        }

        public static ST_LineWidth? TryParse(string value)
        {
            // Null is returned only for text that is not an int, such as "abc" or "3000000000". A
            // negative int such as "-5" passes here and meets the range check in the constructor.
            var parsed = ST_Coordinate32Unqualified.TryParse(value);
            if (parsed == null)
            {
                return null;
            }

            return (ST_LineWidth)parsed.Value;
        }

        public static bool operator ==(ST_LineWidth a, ST_LineWidth b)
        {
            // Compared as plain int values.
            return (int)a._value == (int)b._value;
        }
    
        public static bool operator !=(ST_LineWidth a, ST_LineWidth b)
        {
            return !(a == b);
        }
    
        public static implicit operator ST_LineWidth(ST_Coordinate32Unqualified value)
        {
            return new ST_LineWidth(value);
        }
    
        public static implicit operator ST_Coordinate32Unqualified(ST_LineWidth value)
        {
            return value._value;
        }
    
        public static implicit operator int(ST_LineWidth value)
        {
            return (int)value._value;
        }
    
        public const long MinValue = 0;
        public const long MaxValue = 20116800;
    
        private readonly ST_Coordinate32Unqualified _value;
    }
}
