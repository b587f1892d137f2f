using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions
{
	/// <summary>
	/// Definition for MarkupCompatibility2006 namespace.
	/// </summary>
	internal sealed class MarkupCompatibility2006 : XmlNamespaceDefinitionBase
	{
		/// <summary>
		/// The singleton instance of the definition.
		/// </summary>
		public static readonly MarkupCompatibility2006 Instance = new MarkupCompatibility2006();

		/// <summary>
		/// Private constructor to prevent more than one instances.
		/// </summary>
		private MarkupCompatibility2006()
		{
		}

		/// <summary>
		/// The namespace.
		/// </summary>
		public const string Namespace = "http://schemas.openxmlformats.org/markup-compatibility/2006";

		/// <summary>
		/// Namespace prefix
		/// </summary>
		private const string _NamespacePrefix = "mc";

		/// <summary>
		/// AlternateContent
		/// </summary>
		public const string AlternateContent = "http://schemas.openxmlformats.org/markup-compatibility/2006/AlternateContent";

		/// <summary>
		/// Choice
		/// </summary>
		public const string Choice = "http://schemas.openxmlformats.org/markup-compatibility/2006/Choice";

		/// <summary>
		/// Fallback
		/// </summary>
		public const string Fallback = "http://schemas.openxmlformats.org/markup-compatibility/2006/Fallback";

		/// <summary>
		/// Ignorable
		/// </summary>
		public const string Ignorable = "http://schemas.openxmlformats.org/markup-compatibility/2006/Ignorable";

		/// <inheritdoc/>
		public override string GetNamespaceUri(ST_ConformanceClass conformance) => MarkupCompatibility2006.Namespace;

		/// <inheritdoc/>
		public override string NamespacePrefix => _NamespacePrefix;

		/// <summary>
		/// Called whenever the start element tag of a AlternateContent element from the namespace's definition is encountered.
		/// Used to read past the AlternateContent element tag.
		/// </summary>
		/// <param name="partManager">The part manager that reads the part associated with a certain AlternateContent part.</param>
		[Conditional("DEBUG")]
		public static void ReadAlternateContentElement(XmlPartManagerBase partManager)
		{
			foreach (var attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				var qualifiedName = attribute.AttributeName.GetStrictQualifiedName(partManager.DocumentManager);
			}
		}

		/// <summary>
		/// Writes the start element tag of a AlternateContent element from the namespace's definition.
		/// </summary>
		/// <param name="partManager">The part manager that writes the part associated with a certain AlternateContent part.</param>
		public static void WriteAlternateContentElement(XmlPartManagerBase partManager)
		{
			// Write the start element
			partManager.XmlWriteManager.WriteStartElement(MarkupCompatibility2006.AlternateContent, _NamespacePrefix);
		}

		/// <summary>
		/// Reading and writing share this name, so a Requires attribute written here matches the
		/// name the reader compares against.
		/// </summary>
		private const string Requires_Attribute = "Requires";

		/// <summary>
		/// Called whenever the start element tag of a Choice element from the namespace's definition is encountered.
		/// Used to read past the Choice element tag.
		/// </summary>
		/// <param name="partManager">The part manager that reads the part associated with a certain Choice part.</param>
		public static void ReadChoiceElement(XmlPartManagerBase partManager, out string requiresValue)
		{
			// Stays null when the element has no Requires attribute, so callers must handle a null
			// value.
			requiresValue = null;

			foreach (var attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				var qualifiedName = attribute.AttributeName.GetStrictQualifiedName(partManager.DocumentManager);

				// Only an attribute whose strict qualified name equals Requires_Attribute is used;
				// any other attribute on the Choice element is ignored.
				switch (qualifiedName)
				{
					case Requires_Attribute:
						// If more than one attribute matches, the last one read wins.
						requiresValue = attribute.Value;
						break;

					default:
						break;
				}
			}
		}

		/// <summary>
		/// Writes the start element tag of a Choice element from the namespace's definition.
		/// </summary>
		/// <param name="partManager">The part manager that writes the part associated with a certain Choice part.</param>
		public static void WriteChoiceElement(XmlPartManagerBase partManager, IEnumerable<XmlNamespaceDefinitionBase> requiredNamespaces)
		{
			// Builds the Requires value from the prefixes, space-separated, in enumeration order.
			// For example, two namespaces with prefixes "a" and "b" give "a b". An empty sequence
			// gives an empty string, which is still written as the attribute.
			WriteChoiceElement(partManager, string.Join(" ", requiredNamespaces.Select(n => n.NamespacePrefix)));
		}
		/// <summary>
		/// Writes the Requires attribute on every call, even for an empty value. The start element
		/// must come first so that the attribute attaches to this Choice tag.
		/// </summary>
		public static void WriteChoiceElement(XmlPartManagerBase partManager, string requiresValue)
		{
			// Write the start element
			partManager.XmlWriteManager.WriteStartElement(MarkupCompatibility2006.Choice, _NamespacePrefix);

			// Write attributes
			partManager.XmlWriteManager.WriteAttribute(MarkupCompatibility2006.Requires_Attribute, requiresValue);
		}

		/// <summary>
		/// Called whenever the start element tag of a Fallback element from the namespace's definition is encountered.
		/// Used to read past the Fallback element tag.
		/// </summary>
		/// <param name="partManager">The part manager that reads the part associated with a certain Fallback part.</param>
		[Conditional("DEBUG")]
		public static void ReadFallbackElement(XmlPartManagerBase partManager)
		{
			foreach (var attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				var qualifiedName = attribute.AttributeName.GetStrictQualifiedName(partManager.DocumentManager);
			}
		}

		/// <summary>
		/// Writes the start element tag of a Fallback element from the namespace's definition.
		/// </summary>
		/// <param name="partManager">The part manager that writes the part associated with a certain Fallback part.</param>
		public static void WriteFallbackElement(XmlPartManagerBase partManager)
		{
			// Write the start element
			partManager.XmlWriteManager.WriteStartElement(MarkupCompatibility2006.Fallback, _NamespacePrefix);
		}
	}
}
