/*
 * Holds a value read either as a plain integer or as a percentage. Both forms are stored as an
 * ST_Percentage, plus a flag that records which form the text had. TryParse tries the integer form
 * first, and ToString and GetDoubleValue use the flag to choose how to present the stored value.
 */
using System.Windows;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
    internal struct ST_DecimalNumberOrPercent
    {
        public ST_DecimalNumberOrPercent(ST_Percentage value, bool isDecimal = false)
        {
            _isDecimal = isDecimal;
            _value = value;
        }
    
        public override bool Equals(object obj)
        {
            var that = obj as ST_DecimalNumberOrPercent?;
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
            return ToString(ST_ConformanceClass.strict);
        }
    
        public string ToString(ST_ConformanceClass conformance)
        {
            if (_isDecimal)
            {
                // The integer form is written as the number itself rather than in percentage
                // syntax.
                return ((double)_value).ToString();
            }
            return _value.ToString(conformance);
        }
    
        public double GetDoubleValue(out bool isDecimal)
        {
            isDecimal = _isDecimal;
            return (double)_value;
        }
    
        public static ST_DecimalNumberOrPercent? TryParse(string value, ST_ConformanceClass conformance)
        {
            var decVal = ST_DecimalNumber.TryParse(value);
            if (decVal.HasValue)
            {
                // An integer such as "50" is stored as an ST_Percentage built from 50 with the
                // flag set, so ToString writes it back as a number.
                return new ST_DecimalNumberOrPercent(new ST_Percentage((int)decVal.Value), isDecimal: true);
            }
    
            var pct = ST_Percentage.TryParse(value, conformance);
            if (pct.HasValue)
            {
                return new ST_DecimalNumberOrPercent(pct.Value, isDecimal: false);
            }
    
            return null;
        }
    
        public static bool operator ==(ST_DecimalNumberOrPercent a, ST_DecimalNumberOrPercent b)
        {
            // Only the stored percentage is compared; the flag is ignored, as it also is in
            // GetHashCode.
            return a._value == b._value;
        }
    
        public static bool operator !=(ST_DecimalNumberOrPercent a, ST_DecimalNumberOrPercent b)
        {
            return !(a == b);
        }
    
        private readonly bool _isDecimal;
        private readonly ST_Percentage _value;
    }
}
