namespace Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions
{
	#region Class OfficeDocumentRelationships

	/// <summary>
	/// Represents the XML namespace definition of http://schemas.openxmlformats.org/officeDocument/2006/relationships and http://purl.oclc.org/ooxml/officeDocument/relationships.
	/// </summary>
	internal sealed class OfficeDocumentRelationships : XmlNamespaceDefinitionBase
	{
		private const string NamespaceTransitional = @"http://schemas.openxmlformats.org/officeDocument/2006/relationships";
		private const string NamespaceStrict = @"http://purl.oclc.org/ooxml/officeDocument/relationships";
		/// <summary>
		/// Both conformance classes share this prefix; only the URI bound to it changes with
		/// GetNamespaceUri.
		/// </summary>
		private const string _NamespacePrefix = @"r";

		#region Private constructor to avoid subclassing outside this class.

		/// <summary>
		/// With the class sealed and this constructor private, the static Instance field is the
		/// only instance that can exist.
		/// </summary>
		private OfficeDocumentRelationships()
		{
		}

		#endregion // Private constructor to avoid subclassing outside this class.


		#region Public members

		/// <summary>
		/// A static instance of the OfficeDocumentRelationships namespace.
		/// </summary>
		public static readonly OfficeDocumentRelationships Instance = new OfficeDocumentRelationships();

		#endregion // Public members


		#region Overrides

		/// <summary>
		/// Gets the namespace URI according to the specified conformance class.
		/// </summary>
		public override string GetNamespaceUri(ST_ConformanceClass conformance)
		{
			switch (conformance)
			{
				case ST_ConformanceClass.transitional:
					return NamespaceTransitional;
				case ST_ConformanceClass.strict:
					return NamespaceStrict;
				// Any conformance value other than strict, including a value outside the defined
				// enum members, yields the transitional URI, so transitional acts as the default.
				default:
					return NamespaceTransitional;
			}
		}

		/// <summary>
		/// Gets the namespace prefix.
		/// </summary>
		public override string NamespacePrefix
		{
			get { return _NamespacePrefix; }
		}

		#endregion // Overrides


		#region Named Schema Items

		// Namespace.xml->namespaceItem @id=embed
		// qname=embed
		public const string embed = @"http://purl.oclc.org/ooxml/officeDocument/relationships/embed";



		// Namespace.xml->namespaceItem @id=href
		// qname=href
		public const string href = @"http://purl.oclc.org/ooxml/officeDocument/relationships/href";



		// Namespace.xml->namespaceItem @id=id
		// qname=id
		public const string id = @"http://purl.oclc.org/ooxml/officeDocument/relationships/id";



		// Namespace.xml->namespaceItem @id=link
		// qname=link
		public const string link = @"http://purl.oclc.org/ooxml/officeDocument/relationships/link";



		// Namespace.xml->namespaceItem @id=pict
		// qname=pict
		public const string pict = @"http://purl.oclc.org/ooxml/officeDocument/relationships/pict";

		#endregion // Named Schema Items
	}

	#endregion // Class OfficeDocumentRelationships
}
