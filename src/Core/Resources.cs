using System;

namespace Infragistics.Documents.Core
{
    /// <summary>
    /// Provides public access to resources that might be localized or customized.
    /// </summary>
    public class Resources
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Resources" /> class.
        /// </summary>
        public Resources( )
        {
        }

        #endregion // Constructors

        #region Methods

        #region Public

        /// <summary>
        /// Returns the current <see cref="Infragistics.Documents.Core.DocumentsCoreResourceCustomizer"/> used to customize localized resources.
        /// </summary>
        public static DocumentsCoreResourceCustomizer Customizer
        {
            get
            {
                // Read through the locator on every access, so this property holds no copy of its
                // own and reflects whatever customizer the locator returns at that moment.
                return Infragistics.Documents.Core.ResourceCustomizerLocator.Customizer;
            }
        }
        #endregion // Public

        #region Internal

        /// <summary>
        /// Provides access to the localized strings.
        /// </summary>
        /// <param name="name">String identifier.</param>
        /// <param name="args">Optional arguments used to format the specified string.</param>
        /// <returns>The requested string.</returns>
        public static string GetString(string name, params object[] args)
        {
            // A call passing only a name binds to the single-argument overload below rather than
            // this one; args go to SR unchanged.
            return SR.GetString(name, args);
        }

        /// <summary>
        /// Provides access to localized strings.
        /// </summary>
        /// <param name="name">String identifier.</param>
        /// <returns>The requested string.</returns>
        public static string GetString(string name)
        {
            return SR.GetString(name);
        }

        /// <summary>
        /// Provides access to localized object resources.
        /// </summary>
        /// <param name="name">Object indentifier</param>
        /// <returns>The requested object as specified from a localized resources.</returns>
        public static object GetObject(string name)
        {
            // Returns object, so callers cast to the expected resource type.
            return SR.GetObject(name);
        }
        #endregion //Internal

        #endregion //Methods
    }
}
