namespace Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions
{
	/// <summary>
	/// Definition for IGOfficeExtensions namespace.
	/// </summary>
	internal sealed class IGOfficeExtensions : XmlNamespaceDefinitionBase
	{
		/// <summary>
		/// The singleton instance of the definition.
		/// </summary>
		public static readonly IGOfficeExtensions Instance = new IGOfficeExtensions();

		/// <summary>
		/// Private constructor to prevent more than one instances.
		/// </summary>
		private IGOfficeExtensions()
		{
		}

		/// <summary>
		/// Gets the namespace uri.
		/// </summary>
		private const string Namespace = "http://schemas.infragistics.com/officeExtensions";

		/// <summary>
		/// Gets the namespace prefix.
		/// </summary>
		private const string _NamespacePrefix = "ig";

		/// <summary>
		/// isSupported
		/// </summary>
		public const string isSupported = "http://schemas.infragistics.com/officeExtensions/isSupported";

		/// <summary>
		/// listId
		/// </summary>
		public const string listId = "http://schemas.infragistics.com/officeExtensions/listId";

		/// <summary>
		/// nodeId
		/// </summary>
		public const string nodeId = "http://schemas.infragistics.com/officeExtensions/nodeId";

		/// <summary>
		/// unclosedParagraph
		/// </summary>
		public const string unclosedParagraph = "http://schemas.infragistics.com/officeExtensions/unclosedParagraph";

		/// <inheritdoc/>
		public override string GetNamespaceUri(ST_ConformanceClass conformance) => Namespace;

		/// <inheritdoc/>
		public override string NamespacePrefix => _NamespacePrefix;
	}
}
