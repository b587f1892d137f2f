/*
 * Wraps a 32-bit int coordinate with no unit. It is parsed and written with the invariant culture,
 * so its text form does not depend on the thread's culture, and implicit conversions both ways let
 * it be used as a plain int.
 */
using System.Globalization;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
    internal struct ST_Coordinate32Unqualified
    {
        public ST_Coordinate32Unqualified(int value)
        {
            _value = value;
        }
    
        public int Value
        {
            get { return _value; }
        }
    
        /// <summary>
        /// Throws from int.Parse on malformed or out-of-range text, while TryParse returns null for
        /// the same input.
        /// </summary>
        public static ST_Coordinate32Unqualified Parse(string value)
        {
            return (ST_Coordinate32Unqualified)int.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        public static ST_Coordinate32Unqualified? TryParse(string value)
        {
            int n;
            if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out n))
            {
                return (ST_Coordinate32Unqualified)n;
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
    
        public static implicit operator int(ST_Coordinate32Unqualified value)
        {
            return value._value;
        }
    
        /// <summary>
        /// The parse methods' casts use this conversion to build the wrapper from the int result.
        /// </summary>
        public static implicit operator ST_Coordinate32Unqualified(int value)
        {
            return new ST_Coordinate32Unqualified(value);
        }
    
        private readonly int _value;
    }
}
