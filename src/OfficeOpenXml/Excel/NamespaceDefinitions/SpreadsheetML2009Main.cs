using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;

namespace Infragistics.Documents.OfficeOpenXml.Excel.NamespaceDefinitions
{
	/// <summary>
	/// Definition for the SpreadsheetML 2009 main (x14) namespace.
	/// </summary>
	internal sealed class SpreadsheetML2009Main : XmlNamespaceDefinitionBase
	{
		/// <summary>
		/// The singleton instance of the definition.
		/// </summary>
		public static readonly SpreadsheetML2009Main Instance = new SpreadsheetML2009Main();

		/// <summary>
		/// Private constructor to prevent more than one instances.
		/// </summary>
		private SpreadsheetML2009Main()
		{
		}

		/// <summary>
		/// The namespace uri, the same in both conformance classes.
		/// </summary>
		public const string Namespace = "http://schemas.microsoft.com/office/spreadsheetml/2009/9/main";

		/// <summary>
		/// The namespace prefix.
		/// </summary>
		private const string _NamespacePrefix = "x14";

		/// <inheritdoc/>
		public override string GetNamespaceUri(ST_ConformanceClass conformance) => Namespace;

		/// <inheritdoc/>
		public override string NamespacePrefix => _NamespacePrefix;
	}
}
