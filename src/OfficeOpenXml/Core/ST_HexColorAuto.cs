/*
 * Represents the single automatic-color value. It has no state, so every instance is the same:
 * equality always holds and the hash is always 0.
 */
using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
    internal struct ST_HexColorAuto
    {
        internal static readonly ST_HexColorAuto Auto = new ST_HexColorAuto();
    
        public override bool Equals(object obj)
        {
            var that = obj as ST_HexColorAuto?;
            if (that == null)
            {
                return false;
            }
    
            return this == that.Value;
        }
    
        public override int GetHashCode()
        {
            return 0;
        }

        public static ST_HexColorAuto Parse(string value)
        {
            var parsed = TryParse(value);
            if (parsed.HasValue)
                return parsed.Value;

            throw Utilities.CreateFormatException<ST_HexColorAuto>(value);
        }

        public static ST_HexColorAuto? TryParse(string value)
        {
            // The match is exact and case-sensitive, so "Auto", " auto" and a null string all give
            // null.
            if (value == "auto")
            {
                return Auto;
            }

            return null;
        }

        public override string ToString()
        {
            // Always writes the same keyword that TryParse accepts, so values round-trip.
            return "auto";
        }

        public static bool operator ==(ST_HexColorAuto a, ST_HexColorAuto b)
        {
            return true;
        }

        public static bool operator !=(ST_HexColorAuto a, ST_HexColorAuto b)
        {
            return false;
        }
    }
}
