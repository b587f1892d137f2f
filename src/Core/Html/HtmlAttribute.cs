namespace Infragistics.Documents.Core.Html
{
    /// <summary>
    /// An attribute of an <see cref="HtmlNode"/>.
    /// </summary>
    internal class HtmlAttribute
    {
        #region Constructor

        /// <summary>
        /// Initializes a new <see cref="HtmlAttribute"/>.
        /// </summary>
        /// <param name="name">The name of the attribute.</param>
        /// <param name="value">The value of the attribute; an attribute written without a value has an empty value.</param>
        public HtmlAttribute(string name, string value)
        {
            this.Name = name;
            // A null value is stored as an empty string. An attribute written without a value,
            // such as "disabled", then reads as "", while GetAttributeValue returns null only for
            // a missing attribute.
            this.Value = value ?? string.Empty;
        }

        #endregion // Constructor

        #region Properties

        /// <summary>
        /// Gets the name of the attribute, with its namespace prefix if it has one.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets or sets the value of the attribute.
        /// </summary>
        public string Value { get; set; }

        #endregion // Properties
    }
}
