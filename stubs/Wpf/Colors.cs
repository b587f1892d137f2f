// Stands in for WPF's System.Windows.Media.Colors (PresentationCore): only the colour the library uses.
namespace System.Windows.Media
{
    public static class Colors
    {
        public static Color Transparent
        {
            get { return Color.FromArgb(0x00, 0xFF, 0xFF, 0xFF); }
        }
    }
}
