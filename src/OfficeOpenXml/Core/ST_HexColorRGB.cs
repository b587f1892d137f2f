/*
 * Stores a color as three bytes and converts it to and from six-digit hex text, a packed integer
 * hash and a WPF Color. The alpha channel is not kept: building from a Color drops it, and the
 * Color property always returns full opacity. Equality compares all three components, and ToXLSX
 * returns the same text as ToString.
 */
using System.Globalization;
using System.Windows.Media;
using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
    internal struct ST_HexColorRGB
    {
        /// <summary>
        /// The default instance, which is black with all three components at zero.
        /// </summary>
        internal static readonly ST_HexColorRGB Empty = new ST_HexColorRGB();

        public ST_HexColorRGB(Color color)
            : this(color.R, color.G, color.B)
        {
        }
    
        public ST_HexColorRGB(byte r, byte g, byte b)
        {
            _r = r;
            _g = g;
            _b = b;
        }
    
        public override bool Equals(object obj)
        {
            var that = obj as ST_HexColorRGB?;
            if (that == null)
            {
                return false;
            }
    
            return this == that.Value;
        }
    
        public override int GetHashCode()
        {
            // Packs the bytes as 0xRRGGBB, so r=255, g=128, b=0 gives 0xFF8000.
            return (_r << 16) | (_g << 8) | _b;
        }
    
        public static ST_HexColorRGB Parse(string value)
        {
            var parsed = TryParse(value);
            if (parsed.HasValue)
                return parsed.Value;
    
            throw Utilities.CreateFormatException<ST_HexColorRGB>(value);
        }
    
        public static ST_HexColorRGB? TryParse(string value)
        {
            int n;
            // Expects plain hex digits with no "#" or "0x" prefix; NumberStyles.HexNumber does
            // allow surrounding whitespace.
            if (!int.TryParse(value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out n))
            {
                return null;
            }
    
            // The masks keep only the low 24 bits. "FF8000" gives 255, 128, 0, and any digits
            // above the sixth from the right, as in "12FF8000", are dropped.
            var r = (byte)((n & 0xff0000) >> 16);
            var g = (byte)((n & 0x00ff00) >> 8);
            var b = (byte)(n & 0x0000ff);
            return new ST_HexColorRGB(r, g, b);
        }
    
        public override string ToString()
        {
            // Each byte is written as two uppercase digits, so 255, 128, 0 becomes "FF8000".
            return _r.ToString("X2", CultureInfo.InvariantCulture) + _g.ToString("X2", CultureInfo.InvariantCulture) + _b.ToString("X2", CultureInfo.InvariantCulture);
        }
    
        public static bool operator ==(ST_HexColorRGB a, ST_HexColorRGB b)
        {
            return a._b == b._b && a._g == b._g && a._r == b._r;
        }
    
        public static bool operator !=(ST_HexColorRGB a, ST_HexColorRGB b)
        {
            return !(a == b);
        }
    
        public static implicit operator Color(ST_HexColorRGB value)
        {
            return value.Color;
        }
    
        public static implicit operator ST_HexColorRGB(Color value)
        {
            return new ST_HexColorRGB(value.R, value.G, value.B);
        }
    
        public Color Color
        {
            get { return Color.FromArgb(255, _r, _g, _b); }
        }
    
        public string ToXLSX()
        {
            return ToString();
        }
    
        private readonly byte _r;
        private readonly byte _g;
        private readonly byte _b;
    }
}
