/*
 * Wraps an ST_Percentage whose numeric value, taken as a double, is range-checked against -100 and
 * 100 in the constructor. Parsing and formatting take a conformance class that is passed through
 * to ST_Percentage, and the parameterless ToString uses the transitional class. Both TryParse and
 * the implicit conversion from ST_Percentage build through the constructor, so the range check
 * applies to parsed text as well.
 */
using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
    internal struct ST_FixedPercentage
    {
        public ST_FixedPercentage(ST_Percentage value)
        {
            // The bounds apply to the percentage's double value, so a value such as 150 falls
            // outside them.
            Utilities.VerifyValueInRange<ST_FixedPercentage>((double)value, "value", -100, 100);
            _value = value;
        }
    
        public override bool Equals(object obj)
        {
            var that = obj as ST_FixedPercentage?;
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
            // Transitional is the default here, unlike ST_DecimalNumberOrPercent, whose
            // parameterless ToString uses strict.
            return ToString(ST_ConformanceClass.transitional);
        }
    
        public string ToString(ST_ConformanceClass conformance)
        {
            return _value.ToString(conformance);
        }
    
        public static ST_FixedPercentage Parse(string value, ST_ConformanceClass conformance)
        {
            var parsed = TryParse(value, conformance);
            if (parsed.HasValue)
                return parsed.Value;
    
            throw Utilities.CreateFormatException<ST_FixedPercentage>(value);
        }
    
        public static ST_FixedPercentage? TryParse(string value, ST_ConformanceClass conformance)
        {
            var parsed = ST_Percentage.TryParse(value, conformance);
            if (parsed == null)
            {
                return null;
            }
    
            // Null comes only from a failed ST_Percentage parse; a value that parses but is out of
            // range reaches the constructor's check instead.
            return (ST_FixedPercentage)parsed.Value;
        }
    
        public static bool operator ==(ST_FixedPercentage a, ST_FixedPercentage b)
        {
            return a._value == b._value;
        }
    
        public static bool operator !=(ST_FixedPercentage a, ST_FixedPercentage b)
        {
            return !(a == b);
        }
    
        public static implicit operator ST_FixedPercentage(ST_Percentage value)
        {
            return new ST_FixedPercentage(value);
        }
    
        public static implicit operator ST_Percentage(ST_FixedPercentage value)
        {
            return value._value;
        }
    
        public static implicit operator double(ST_FixedPercentage value)
        {
            return (double)value._value;
        }
    
        private readonly ST_Percentage _value;
    }
}
