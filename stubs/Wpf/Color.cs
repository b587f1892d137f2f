// Stands in for WPF's System.Windows.Media.Color (PresentationCore), which does not exist on Linux.
// Only the members the library calls: an sRGB colour with alpha, compared by value.
using System.Globalization;

namespace System.Windows.Media
{
    public struct Color : IEquatable<Color>
    {
        /// <summary>
        /// This stub keeps only the four sRGB bytes; WPF's Color also has floating-point scRGB
        /// values (ScA, ScR, ScG, ScB), which are absent here.
        /// </summary>
        private byte _a;
        private byte _r;
        private byte _g;
        private byte _b;

        public byte A { get { return _a; } set { _a = value; } }
        public byte R { get { return _r; } set { _r = value; } }
        public byte G { get { return _g; } set { _g = value; } }
        public byte B { get { return _b; } set { _b = value; } }

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { _a = a, _r = r, _g = g, _b = b };
        }

        public static Color FromRgb(byte r, byte g, byte b)
        {
            return FromArgb(0xFF, r, g, b);
        }

        public bool Equals(Color color)
        {
            return _a == color._a && _r == color._r && _g == color._g && _b == color._b;
        }

        public override bool Equals(object obj)
        {
            return obj is Color && this.Equals((Color)obj);
        }

        public override int GetHashCode()
        {
            return (_a << 24) | (_r << 16) | (_g << 8) | _b;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "#{0:X2}{1:X2}{2:X2}{3:X2}", _a, _r, _g, _b);
        }

        public static bool operator ==(Color color1, Color color2)
        {
            return color1.Equals(color2);
        }

        public static bool operator !=(Color color1, Color color2)
        {
            return !color1.Equals(color2);
        }
    }
}
