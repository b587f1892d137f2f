/*
 * Represents a 32-bit coordinate that is either a plain integer or a universal measure, and each
 * constructor sets exactly one of the two nullable fields. TryParse picks the form, and GetEmus
 * and ToString read back whichever one is present. Implicit conversions let an int, an unqualified
 * value or a measure stand in directly. A default instance has neither field set, so it yields 0
 * EMUs and an empty string.
 */
using System.Windows;
using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
    internal struct ST_Coordinate32
    {
        public ST_Coordinate32(ST_Coordinate32Unqualified value)
        {
            _value1 = value;
            _value2 = null;
        }
    
        public ST_Coordinate32(ST_UniversalMeasure value)
        {
            _value1 = null;
            _value2 = value;
        }
    
        public long GetEmus()
        {
            if (_value1.HasValue)
            {
                // The unqualified integer is taken as the EMU count itself, with no scaling.
                return _value1.Value.Value;
            }
            else if (_value2.HasValue)
            {
                return _value2.Value.GetEmus();
            }
            return 0;
        }
    
        public static ST_Coordinate32 Parse(string value)
        {
            var parsed = TryParse(value);
            if (parsed.HasValue)
                return parsed.Value;
    
            throw Utilities.CreateFormatException<ST_Coordinate32>(value);
        }
    
        /// <summary>
        /// The integer form is tried first, so text such as "100" becomes an unqualified value, and
        /// only text the integer parser rejects reaches the measure parser.
        /// </summary>
        public static ST_Coordinate32? TryParse(string value)
        {
            var parsed1 = ST_Coordinate32Unqualified.TryParse(value);
            if (parsed1.HasValue)
                return (ST_Coordinate32)parsed1.Value;
    
            var parsed2 = ST_UniversalMeasure.TryParse(value);
            if (parsed2.HasValue)
                return (ST_Coordinate32)parsed2.Value;
    
            return null;
        }
    
        public override string ToString()
        {
            if (_value1.HasValue)
            {
                return _value1.Value.ToString();
            }
            else if (_value2.HasValue)
            {
                return _value2.Value.ToString();
            }
            return string.Empty;
        }
    
        public static implicit operator ST_Coordinate32(int value)
        {
            return new ST_Coordinate32((ST_Coordinate32Unqualified)value);
        }
    
        public static implicit operator ST_Coordinate32(ST_Coordinate32Unqualified value)
        {
            return new ST_Coordinate32(value);
        }
    
        /// <summary>
        /// Valid only for values that hold the integer form; reading Value of an empty nullable
        /// throws InvalidOperationException.
        /// </summary>
        public static explicit operator ST_Coordinate32Unqualified(ST_Coordinate32 value)
        {
            return value._value1.Value;
        }
    
        public static implicit operator ST_Coordinate32(ST_UniversalMeasure value)
        {
            return new ST_Coordinate32(value);
        }
    
        private ST_Coordinate32Unqualified? _value1;
        private ST_UniversalMeasure? _value2;
    }
}
