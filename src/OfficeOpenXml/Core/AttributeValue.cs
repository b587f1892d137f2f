namespace Infragistics.Documents.OfficeOpenXml.Core
{
    /// <summary>
    /// An attribute of the element that the <see cref="XmlReadManager"/> is positioned on: its name as written in the
    /// file and its text.
    /// </summary>
    internal struct AttributeValue
    {
        /// <summary>
        /// The fields are readonly, so an instance keeps its values after construction. A default
        /// AttributeValue has a null Value.
        /// </summary>
        public readonly QualifiedNameInfo AttributeName;

        public readonly string Value;

        public AttributeValue(QualifiedNameInfo attributeName, string value)
        {
            this.AttributeName = attributeName;
            this.Value = value;
        }
    }
}
