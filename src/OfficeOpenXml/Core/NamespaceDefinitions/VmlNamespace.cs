namespace Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions
{
	/// <summary>
	/// Definition for the VML (urn:schemas-microsoft-com:vml) namespace.
	/// </summary>
	internal sealed class VmlNamespace : XmlNamespaceDefinitionBase
	{
		/// <summary>
		/// The singleton instance of the definition.
		/// </summary>
		public static readonly VmlNamespace Instance = new VmlNamespace();

		/// <summary>
		/// Private constructor to prevent more than one instances.
		/// </summary>
		private VmlNamespace()
		{
		}

		/// <summary>
		/// The namespace uri, the same in both conformance classes.
		/// </summary>
		public const string Namespace = "urn:schemas-microsoft-com:vml";

		/// <summary>
		/// The namespace prefix.
		/// </summary>
		private const string _NamespacePrefix = "v";

		/// <inheritdoc/>
		public override string GetNamespaceUri(ST_ConformanceClass conformance) => Namespace;

		/// <inheritdoc/>
		public override string NamespacePrefix => _NamespacePrefix;
	}
}
