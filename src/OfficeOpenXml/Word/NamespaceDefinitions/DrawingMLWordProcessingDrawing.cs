using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;

namespace Infragistics.Documents.OfficeOpenXml.Word.NamespaceDefinitions
{
	/// <summary>
	/// Definition for the DrawingML WordprocessingML drawing (wp) namespace.
	/// </summary>
	internal sealed class DrawingMLWordProcessingDrawing : XmlNamespaceDefinitionBase
	{
		/// <summary>
		/// The singleton instance of the definition.
		/// </summary>
		public static readonly DrawingMLWordProcessingDrawing Instance = new DrawingMLWordProcessingDrawing();

		/// <summary>
		/// Private constructor to prevent more than one instances.
		/// </summary>
		private DrawingMLWordProcessingDrawing()
		{
		}

		/// <summary>
		/// The namespace uri used in transitional documents.
		/// </summary>
		public const string NamespaceTransitional = "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing";

		/// <summary>
		/// The namespace uri used in strict documents.
		/// </summary>
		public const string NamespaceStrict = "http://purl.oclc.org/ooxml/drawingml/wordprocessingDrawing";

		/// <summary>
		/// The namespace prefix.
		/// </summary>
		private const string _NamespacePrefix = "wp";

		/// <inheritdoc/>
		public override string GetNamespaceUri(ST_ConformanceClass conformance)
		{
			// Only strict conformance gets the purl.oclc.org uri. Every other conformance class,
			// including any value added later, falls back to the transitional uri.
			switch (conformance)
			{
				case ST_ConformanceClass.strict:
					return NamespaceStrict;

				default:
					// Transitional is the fallback because most documents use the
					// schemas.openxmlformats.org namespace.
					return NamespaceTransitional;
			}
		}

		/// <inheritdoc/>
		public override string NamespacePrefix => _NamespacePrefix;
	}
}
