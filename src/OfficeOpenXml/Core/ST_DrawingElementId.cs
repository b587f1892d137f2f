/*
 * Wraps an unsigned 32-bit identifier that is read and written with the invariant culture and
 * converts to and from uint implicitly.
 */
using System.Globalization;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
    internal struct ST_DrawingElementId
    {
        public ST_DrawingElementId(uint value)
        {
            _value = value;
        }
    
        public static ST_DrawingElementId Parse(string value)
        {
            return (ST_DrawingElementId)uint.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns null for non-numeric text and for numbers outside 0 to 4294967295, such as "-1";
        /// Parse throws for the same input.
        /// </summary>
        public static ST_DrawingElementId? TryParse(string value)
        {
            uint n;
            if (uint.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out n))
            {
                return (ST_DrawingElementId)n;
            }
            else
            {
                return null;
            }
        }

        public override string ToString()
        {
            // Written as invariant decimal digits, so 42 becomes "42".
            return _value.ToString(CultureInfo.InvariantCulture);
        }

        public static implicit operator uint(ST_DrawingElementId value)
        {
            return value._value;
        }

        public static implicit operator ST_DrawingElementId(uint value)
        {
            return new ST_DrawingElementId(value);
        }

        private readonly uint _value;
    }
}
