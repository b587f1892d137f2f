namespace Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions
{
	/// <summary>
	/// Definition for the VML Office (urn:schemas-microsoft-com:office:office) namespace.
	/// </summary>
	internal sealed class OfficeNamespace : XmlNamespaceDefinitionBase
	{
		/// <summary>
		/// The singleton instance of the definition.
		/// </summary>
		public static readonly OfficeNamespace Instance = new OfficeNamespace();

		/// <summary>
		/// Private constructor to prevent more than one instances.
		/// </summary>
		private OfficeNamespace()
		{
		}

		/// <summary>
		/// The namespace uri, the same in both conformance classes.
		/// </summary>
		public const string Namespace = "urn:schemas-microsoft-com:office:office";

		/// <summary>
		/// The namespace prefix.
		/// </summary>
		private const string _NamespacePrefix = "o";

		/// <inheritdoc/>
		public override string GetNamespaceUri(ST_ConformanceClass conformance) => Namespace;

		/// <inheritdoc/>
		public override string NamespacePrefix => _NamespacePrefix;
	}
}
