using System.Collections.Generic;

namespace Infragistics.Documents.Core
{
    /// <summary>
    /// Lets an application replace the library's strings (for example exception messages) with its own text.
    /// </summary>
    public class DocumentsCoreResourceCustomizer
    {
        #region Fields

        /// <summary>
        /// Keys use the default comparer, so resource names are case-sensitive.
        /// </summary>
        private readonly Dictionary<string, string> _customizedStrings = new Dictionary<string, string>();

        #endregion // Fields

        #region Constructor

        /// <summary>
        /// Internal, so only the library itself creates instances.
        /// </summary>
        internal DocumentsCoreResourceCustomizer()
        {
        }

        #endregion // Constructor

        #region Methods

        /// <summary>
        /// Returns the text set for the resource with the specified name, or null when it is not customized.
        /// </summary>
        /// <param name="name">The name of the resource.</param>
        public string GetCustomizedString(string name)
        {
            string value;
            // A null result means the library's own text applies. A null name throws
            // ArgumentNullException.
            return _customizedStrings.TryGetValue(name, out value) ? value : null;
        }

        /// <summary>
        /// Sets the text to use for the resource with the specified name.
        /// </summary>
        /// <param name="name">The name of the resource.</param>
        /// <param name="value">The text to use instead of the library's; null removes the customization.</param>
        public void SetCustomizedString(string name, string value)
        {
            // Removing a name that is not set does nothing.
            if (value == null)
                _customizedStrings.Remove(name);
            else
                _customizedStrings[name] = value;
        }

        #endregion // Methods
    }
}
