// Stands in for WPF's System.Windows.Media.Fonts, FontFamily and Typeface (PresentationCore). A font system
// belongs to a renderer, which is not rebuilt here: the installed families are the ones fontconfig lists
// (none where fc-list is absent), and every typeface has the common x-height of half an em.
using System.Collections.Generic;
using System.Diagnostics;

namespace System.Windows.Media
{
    public class FontFamily
    {
        public FontFamily(string familyName)
        {
            // A null name is stored as given in this stub, unlike WPF, whose constructor throws
            // ArgumentNullException.
            this.Source = familyName;
        }

        public string Source { get; private set; }
    }

    public static class Fonts
    {
        private static ICollection<FontFamily> _systemFontFamilies;

        public static ICollection<FontFamily> SystemFontFamilies
        {
            get
            {
                if (_systemFontFamilies == null)
                    _systemFontFamilies = LoadSystemFontFamilies();

                return _systemFontFamilies;
            }
        }

        private static ICollection<FontFamily> LoadSystemFontFamilies()
        {
            var families = new List<FontFamily>();
            var names = new HashSet<string>();
            try
            {
                var info = new ProcessStartInfo("fc-list", ": family") { RedirectStandardOutput = true, UseShellExecute = false };
                using (var process = Process.Start(info))
                {
                    string line;
                    while ((line = process.StandardOutput.ReadLine()) != null)
                    {
                        foreach (string name in line.Split(','))
                        {
                            if (name.Trim().Length > 0 && names.Add(name.Trim()))
                                families.Add(new FontFamily(name.Trim()));
                        }
                    }
                    process.WaitForExit();
                }
            }
            catch (ComponentModel.Win32Exception)
            {
            }
            return families;
        }
    }

    public class Typeface
    {
        public Typeface(string typefaceName)
        {
            this.FontFamily = new FontFamily(typefaceName);
        }

        public FontFamily FontFamily { get; private set; }

        public double XHeight
        {
            get { return 0.5; }
        }
    }
}
