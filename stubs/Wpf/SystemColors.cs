// Stands in for WPF's System.Windows.SystemColors (PresentationFramework). There is no desktop theme to ask
// on this platform, so these are the classic Windows default colours, fixed.
using System.Windows.Media;

namespace System.Windows
{
    /// <summary>
    /// Each getter returns a fixed colour. WPF's SystemColors instead reads the current Windows
    /// display settings, so its values follow the user's theme.
    /// </summary>
    public static class SystemColors
    {
        public static Color ActiveBorderColor { get { return Color.FromRgb(0xB4, 0xB4, 0xB4); } }
        public static Color ActiveCaptionColor { get { return Color.FromRgb(0x99, 0xB4, 0xD1); } }
        public static Color AppWorkspaceColor { get { return Color.FromRgb(0xAB, 0xAB, 0xAB); } }
        public static Color GrayTextColor { get { return Color.FromRgb(0x6D, 0x6D, 0x6D); } }
        public static Color HighlightColor { get { return Color.FromRgb(0x33, 0x99, 0xFF); } }
        public static Color HighlightTextColor { get { return Color.FromRgb(0xFF, 0xFF, 0xFF); } }
        public static Color InactiveBorderColor { get { return Color.FromRgb(0xF4, 0xF7, 0xFC); } }
        public static Color InactiveCaptionColor { get { return Color.FromRgb(0xBF, 0xCD, 0xDB); } }
        public static Color InactiveCaptionTextColor { get { return Color.FromRgb(0x43, 0x4E, 0x54); } }
        public static Color InfoTextColor { get { return Color.FromRgb(0x00, 0x00, 0x00); } }
        public static Color MenuColor { get { return Color.FromRgb(0xF0, 0xF0, 0xF0); } }
        public static Color MenuTextColor { get { return Color.FromRgb(0x00, 0x00, 0x00); } }
        public static Color WindowColor { get { return Color.FromRgb(0xFF, 0xFF, 0xFF); } }
        public static Color WindowFrameColor { get { return Color.FromRgb(0x64, 0x64, 0x64); } }
        public static Color WindowTextColor { get { return Color.FromRgb(0x00, 0x00, 0x00); } }
    }
}
