/*
 * Wraps a 32-bit int that is read from hex text and always written as eight uppercase hex digits.
 */
using System.Globalization;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
    internal struct ST_LongHexNumber
    {
        internal static readonly ST_LongHexNumber Empty = new ST_LongHexNumber();
    
        public ST_LongHexNumber(int value)
        {
            _value = value;
        }
    
        public static ST_LongHexNumber Parse(string value)
        {
            // Malformed hex makes int.Parse throw.
            return (ST_LongHexNumber)int.Parse(value, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        }
    
        public override string ToString()
        {
            // Zero-padded to eight digits, so 26 becomes "0000001A" and -1 becomes "FFFFFFFF".
            return _value.ToString("X8", CultureInfo.InvariantCulture);
        }
    
        public static implicit operator ST_LongHexNumber(int value)
        {
            return new ST_LongHexNumber(value);
        }
    
        private readonly int _value;
    }
}
