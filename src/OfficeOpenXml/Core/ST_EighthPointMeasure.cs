/*
 * Wraps an ST_UnsignedDecimalNumber as an eighth-point measure without changing its value, so text
 * and number pass straight through. TryParse and Parse defer to the unsigned number's parser.
 * Equality and the ulong conversion both work on the value cast to ulong, and implicit conversions
 * in both directions let the two types be used interchangeably.
 */
using System.Windows;
using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
    internal struct ST_EighthPointMeasure
    {
        public ST_EighthPointMeasure(ST_UnsignedDecimalNumber value)
        {
            _value = value;
        }
    
        public override bool Equals(object obj)
        {
            // Any object that is not a boxed ST_EighthPointMeasure, null included, gives false.
            var that = obj as ST_EighthPointMeasure?;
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
    
        public static ST_EighthPointMeasure Parse(string value)
        {
            var parsed = TryParse(value);
            if (parsed.HasValue)
                return parsed.Value;
    
            // Thrown for any text the unsigned number's parser rejects; TryParse returns null for
            // the same input.
            throw Utilities.CreateFormatException<ST_EighthPointMeasure>(value);
        }
    
        public static ST_EighthPointMeasure? TryParse(string value)
        {
            var parsed = ST_UnsignedDecimalNumber.TryParse(value);
            if (parsed.HasValue)
                return (ST_EighthPointMeasure)parsed.Value;
    
            return null;
        }
    
        public static bool operator ==(ST_EighthPointMeasure a, ST_EighthPointMeasure b)
        {
            // Compared as ulong values rather than through the wrapped type's own equality.
            return (ulong)a._value == (ulong)b._value;
        }
    
        public static bool operator !=(ST_EighthPointMeasure a, ST_EighthPointMeasure b)
        {
            return !(a == b);
        }
    
        public static implicit operator ST_EighthPointMeasure(ST_UnsignedDecimalNumber value)
        {
            return new ST_EighthPointMeasure(value);
        }
    
        public static implicit operator ST_UnsignedDecimalNumber(ST_EighthPointMeasure value)
        {
            return value._value;
        }
    
        public static implicit operator ulong(ST_EighthPointMeasure value)
        {
            return (ulong)value._value;
        }
    
        private readonly ST_UnsignedDecimalNumber _value;
    }
}
