/*
 * Wraps a signed 32-bit integer, converting to and from text with the invariant culture and to and
 * from int implicitly.
 */
using System.Globalization;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
    internal struct ST_DecimalNumber
    {
        /// <summary>
        /// Same as default, so it holds 0.
        /// </summary>
        internal static readonly ST_DecimalNumber Empty = new ST_DecimalNumber();

        public ST_DecimalNumber(int value)
        {
            _value = value;
        }
    
        public static ST_DecimalNumber Parse(string value)
        {
            // This overload uses NumberStyles.Integer by default, so it accepts the same text as
            // TryParse but throws instead of returning null. For example, "12a" throws
            // FormatException and "3000000000" throws OverflowException.
            return (ST_DecimalNumber)int.Parse(value, CultureInfo.InvariantCulture);
        }

        public static ST_DecimalNumber? TryParse(string value)
        {
            int n;
            if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out n))
            {
                return (ST_DecimalNumber)n;
            }
            else
            {
                return null;
            }
        }
    
        public override string ToString()
        {
            return _value.ToString(CultureInfo.InvariantCulture);
        }
    
        public static implicit operator int(ST_DecimalNumber value)
        {
            return value._value;
        }
    
        public static implicit operator ST_DecimalNumber(int value)
        {
            return new ST_DecimalNumber(value);
        }
    
        private readonly int _value;
    }
}
