namespace Infragistics.Documents.Core
{
    /// <summary>
    /// Holds the one <see cref="DocumentsCoreResourceCustomizer"/> of the library.
    /// </summary>
    internal static class ResourceCustomizerLocator
    {
        #region Fields

        /// <summary>
        /// Created once with the type, so every caller of Customizer shares this instance and its
        /// customizations.
        /// </summary>
        private static readonly DocumentsCoreResourceCustomizer _customizer = new DocumentsCoreResourceCustomizer();

        #endregion // Fields

        #region Properties

        /// <summary>
        /// Gets the customizer that <see cref="SR"/> asks before the embedded resources.
        /// </summary>
        public static DocumentsCoreResourceCustomizer Customizer
        {
            get { return _customizer; }
        }

        #endregion // Properties
    }
}
