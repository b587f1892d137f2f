using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;
using System.Diagnostics;
using System.Linq;

namespace Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions
{
	/// <summary>
	/// Definition for Empty namespace namespace.
	/// </summary>
	internal sealed class EmptyNamespace : XmlNamespaceDefinitionBase
	{
		/// <summary>
		/// The singleton instance of the definition.
		/// </summary>
		public static readonly EmptyNamespace Instance = new EmptyNamespace();

		/// <summary>
		/// Private constructor to prevent more than one instances.
		/// </summary>
		private EmptyNamespace()
		{
		}

		/// <summary>
		/// Local name of the element that WriteXmlElement writes; it sits in the empty namespace,
		/// so it is written with no prefix.
		/// </summary>
		public const string xml = "xml";

		/// <inheritdoc/>
		public override string GetNamespaceUri(ST_ConformanceClass conformance) => string.Empty;

		/// <inheritdoc/>
		public override string NamespacePrefix => string.Empty;

		/// <summary>
		/// Called whenever the start element tag of a xml element from the namespace's definition is encountered.
		/// Used to read past the xml element tag.
		/// </summary>
		/// <param name="partManager">The part manager that reads the part associated with a certain xml part.</param>
		[Conditional("DEBUG")]
		public static void ReadXmlElement(XmlPartManagerBase partManager)
		{
			// Calls to this method are compiled out unless DEBUG is defined, so nothing here may
			// be needed in release builds.
			foreach (var attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				var qualifiedName = attribute.AttributeName.GetStrictQualifiedName(partManager.DocumentManager);
			}
		}

		/// <summary>
		/// Writes the start element tag of a xml element from the namespace's definition.
		/// </summary>
		/// <param name="partManager">The part manager that writes the part associated with a certain xml part.</param>
		public static void WriteXmlElement(XmlPartManagerBase partManager, decimal? startAngleValue = null, decimal? endAngleValue = null)
		{
			// Write the start element
			partManager.XmlWriteManager.WriteStartElement(EmptyNamespace.xml);

			var conformance = partManager.DocumentManager.Conformance;

			// Write namespace declarations
			partManager.XmlWriteManager.WriteNamespaceDeclaration(VmlNamespace.Instance, false);
			// These declarations go on the start tag just written, so they must come after
			// WriteStartElement and before any child content is written.
			partManager.XmlWriteManager.WriteNamespaceDeclaration(OfficeNamespace.Instance, false);
		}
	}
}
