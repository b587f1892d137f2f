using System.Globalization;
using System.Resources;

namespace Infragistics.Documents.Core
{
    /// <summary>
    /// The library's localizable strings: a string customized through <see cref="Resources.Customizer"/> wins over the
    /// one in the embedded resources (SR.resx).
    /// </summary>
    internal static class SR
    {
        #region Fields

        /// <summary>
        /// The base name must match the embedded resource's qualified name, or ResourceManager
        /// lookups throw MissingManifestResourceException.
        /// </summary>
        private static readonly ResourceManager ResourceManager = new ResourceManager("Infragistics.Documents.Core.SR", typeof(SR).Assembly);

        #endregion // Fields

        #region Methods

        /// <summary>
        /// Returns the string with the specified name, or null when there is none.
        /// </summary>
        public static string GetString(string name)
        {
            // The customizer is asked first, so a customized string wins even when the embedded
            // one exists.
            string customized = ResourceCustomizerLocator.Customizer.GetCustomizedString(name);
            if (customized != null)
                return customized;

            // CurrentUICulture picks the language, falling back through parent cultures to the
            // neutral resources.
            return SR.ResourceManager.GetString(name, CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// Returns the string with the specified name, formatted with <paramref name="args"/>.
        /// </summary>
        public static string GetString(string name, params object[] args)
        {
            string format = SR.GetString(name);
            // Without args the text is returned unformatted, so its braces are never parsed. A
            // missing string stays null.
            if (format == null || args == null || args.Length == 0)
                return format;

            // Values are formatted with CurrentCulture, e.g. 1.5 as "1,5" under de-DE, while the
            // text itself follows CurrentUICulture.
            return string.Format(CultureInfo.CurrentCulture, format, args);
        }

        /// <summary>
        /// Returns the resource object with the specified name, or null when there is none.
        /// </summary>
        public static object GetObject(string name)
        {
            // A customized string replaces even a non-string resource, so callers may get a string
            // where they expect another type.
            string customized = ResourceCustomizerLocator.Customizer.GetCustomizedString(name);
            if (customized != null)
                return customized;

            return SR.ResourceManager.GetObject(name, CultureInfo.CurrentUICulture);
        }

        #endregion // Methods
    }
}
