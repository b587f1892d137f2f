using System.Diagnostics;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

namespace Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions
{
	#region Class OfficeDocumentExtendedProperties

	/// <summary>
	/// Represents the XML namespace definition of http://schemas.openxmlformats.org/officeDocument/2006/extended-properties and http://purl.oclc.org/ooxml/officeDocument/extendedProperties.
	/// </summary>
	internal sealed class OfficeDocumentExtendedProperties : XmlNamespaceDefinitionBase
	{
		/// <summary>
		/// The transitional URI is what GetNamespaceUri returns for every conformance value except
		/// strict.
		/// </summary>
		private const string NamespaceTransitional = @"http://schemas.openxmlformats.org/officeDocument/2006/extended-properties";
		/// <summary>
		/// Every element-name constant below is built on this strict URI, whatever conformance the
		/// document uses. A name that points at the transitional URI would not match the rest of
		/// the constants.
		/// </summary>
		private const string NamespaceStrict = @"http://purl.oclc.org/ooxml/officeDocument/extendedProperties";
		/// <summary>
		/// This namespace has no fixed prefix, so NamespacePrefix returns null for both conformance
		/// classes.
		/// </summary>
		private const string _NamespacePrefix = null;


		#region Private constructor to avoid subclassing outside this class.

		/// <summary>
		/// The constructor is private and the class is sealed, so Instance is the only object of
		/// this type. Code can therefore compare definitions by reference to it.
		/// </summary>
		private OfficeDocumentExtendedProperties()
		{
		}

		#endregion // Private constructor to avoid subclassing outside this class.


		#region Public members

		/// <summary>
		/// A static instance of the OfficeDocumentExtendedProperties namespace.
		/// </summary>
		public static readonly OfficeDocumentExtendedProperties Instance = new OfficeDocumentExtendedProperties();

		#endregion // Public members


		#region Overrides

		/// <summary>
		/// Gets the namespace URI according to the specified conformance class.
		/// </summary>
		public override string GetNamespaceUri(ST_ConformanceClass conformance)
		{
			// Only two outcomes exist: strict maps to the strict URI, and every other value maps
			// to the transitional URI.
			switch (conformance)
			{
				case ST_ConformanceClass.transitional:
					return NamespaceTransitional;
				case ST_ConformanceClass.strict:
					return NamespaceStrict;
				default:
					// Any value other than strict, including a value outside the named enum
					// members, gets the transitional URI rather than an exception. No conformance
					// value ever produces null here.
					return NamespaceTransitional;
			}
		}

		/// <summary>
		/// Gets the namespace prefix.
		/// </summary>
		public override string NamespacePrefix
		{
			// This returns null, unlike definitions that carry a fixed prefix.
			get { return _NamespacePrefix; }
		}

		#endregion // Overrides


		#region Named Schema Items

		// Namespace.xml->namespaceItem @id=Application
		// qname=Application
		public const string Application = @"http://purl.oclc.org/ooxml/officeDocument/extendedProperties/Application";

		/// <summary>
		/// Reads the element Application from the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager from which to read.</param>
		/// <param name="value">The read value.</param>
		public static void ReadApplicationElement(XmlPartManagerBase partManager, out string value)
		{
			// Read and write both pass PreserveSpaceMode.None for this element. Keep the two sides
			// matched so a value is written under the same whitespace mode it is read with. The
			// same pairing holds for every string element in this class.
			ReadXmlStringElement(partManager, Application, out value, PreserveSpaceMode.None);
		}

		/// <summary>
		/// Writes the element Application to the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager to which to write.</param>
		/// <param name="value">The value to write.</param>
		public static void WriteApplicationElement(XmlPartManagerBase partManager, string value)
		{
			// This passes the same argument pattern as every other string writer here, and only
			// the element name and value differ. A change to one string element's arguments should
			// be mirrored in its Read method.
			WriteXmlStringElement(partManager, Application, null, value, null, PreserveSpaceMode.None);
		}



		// Namespace.xml->namespaceItem @id=AppVersion
		// qname=AppVersion
		public const string AppVersion = @"http://purl.oclc.org/ooxml/officeDocument/extendedProperties/AppVersion";

		/// <summary>
		/// Reads the element AppVersion from the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager from which to read.</param>
		/// <param name="value">The read value.</param>
		public static void ReadAppVersionElement(XmlPartManagerBase partManager, out string value)
		{
			ReadXmlStringElement(partManager, AppVersion, out value, PreserveSpaceMode.None);
		}

		/// <summary>
		/// Writes the element AppVersion to the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager to which to write.</param>
		/// <param name="value">The value to write.</param>
		public static void WriteAppVersionElement(XmlPartManagerBase partManager, string value)
		{
			WriteXmlStringElement(partManager, AppVersion, null, value, null, PreserveSpaceMode.None);
		}



		// Namespace.xml->namespaceItem @id=Characters
		// qname=Characters
		public const string Characters = @"http://purl.oclc.org/ooxml/officeDocument/extendedProperties/Characters";

		/// <summary>
		/// Reads the element Characters from the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager from which to read.</param>
		/// <param name="value">The read value.</param>
		public static void ReadCharactersElement(XmlPartManagerBase partManager, out int value)
		{
			// Count elements such as Characters, Lines, Pages and Words are all read into int, and
			// their writers take int. A value type changed on one side must change on the other as
			// well.
			ReadXmlIntElement(partManager, Characters, out value);
		}

		/// <summary>
		/// Writes the element Characters to the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager to which to write.</param>
		/// <param name="value">The value to write.</param>
		public static void WriteCharactersElement(XmlPartManagerBase partManager, int value)
		{
			// The int writer takes the value as given, with no range check here. Zero and negative
			// values reach the output unchanged.
			WriteXmlIntElement(partManager, Characters, null, value);
		}



		// Namespace.xml->namespaceItem @id=CharactersWithSpaces
		// qname=CharactersWithSpaces
		public const string CharactersWithSpaces = @"http://purl.oclc.org/ooxml/officeDocument/extendedProperties/CharactersWithSpaces";

		/// <summary>
		/// Reads the element CharactersWithSpaces from the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager from which to read.</param>
		/// <param name="value">The read value.</param>
		public static void ReadCharactersWithSpacesElement(XmlPartManagerBase partManager, out int value)
		{
			ReadXmlIntElement(partManager, CharactersWithSpaces, out value);
		}

		/// <summary>
		/// Writes the element CharactersWithSpaces to the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager to which to write.</param>
		/// <param name="value">The value to write.</param>
		public static void WriteCharactersWithSpacesElement(XmlPartManagerBase partManager, int value)
		{
			WriteXmlIntElement(partManager, CharactersWithSpaces, null, value);
		}



		// Namespace.xml->namespaceItem @id=Company
		// qname=Company
		public const string Company = @"http://purl.oclc.org/ooxml/officeDocument/extendedProperties/Company";

		/// <summary>
		/// Reads the element Company from the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager from which to read.</param>
		/// <param name="value">The read value.</param>
		public static void ReadCompanyElement(XmlPartManagerBase partManager, out string value)
		{
			ReadXmlStringElement(partManager, Company, out value, PreserveSpaceMode.None);
		}

		/// <summary>
		/// Writes the element Company to the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager to which to write.</param>
		/// <param name="value">The value to write.</param>
		public static void WriteCompanyElement(XmlPartManagerBase partManager, string value)
		{
			WriteXmlStringElement(partManager, Company, null, value, null, PreserveSpaceMode.None);
		}



		// Namespace.xml->namespaceItem @id=DocSecurity
		// qname=DocSecurity
		public const string DocSecurity = @"http://purl.oclc.org/ooxml/officeDocument/extendedProperties/DocSecurity";

		/// <summary>
		/// Reads the element DocSecurity from the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager from which to read.</param>
		/// <param name="value">The read value.</param>
		public static void ReadDocSecurityElement(XmlPartManagerBase partManager, out int value)
		{
			// DocSecurity is handled as a plain int. No range or flag check is made in this class,
			// so any int value is passed straight through in both directions.
			ReadXmlIntElement(partManager, DocSecurity, out value);
		}

		/// <summary>
		/// Writes the element DocSecurity to the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager to which to write.</param>
		/// <param name="value">The value to write.</param>
		public static void WriteDocSecurityElement(XmlPartManagerBase partManager, int value)
		{
			WriteXmlIntElement(partManager, DocSecurity, null, value);
		}



		// Namespace.xml->namespaceItem @id=HeadingPairs
		// qname=HeadingPairs
		public const string HeadingPairs = @"http://purl.oclc.org/ooxml/officeDocument/extendedProperties/HeadingPairs";

		/// <summary>
		/// Reads the element HeadingPairs from the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager from which to read.</param>
		[Conditional("DEBUG")]
		public static void ReadHeadingPairsElement(XmlPartManagerBase partManager)
		{
			// HeadingPairs has no sub-items. We just perform a run-time assertion.
			foreach (AttributeValue attrValue in partManager.XmlReadManager.CurrentElementAttributes)
				attrValue.AttributeName.GetStrictQualifiedName(partManager.DocumentManager);
		}

		/// <summary>
		/// Writes the element HeadingPairs to the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager to which to write.</param>
		public static void WriteHeadingPairsElement(XmlPartManagerBase partManager)
		{
			// Only the start tag is written here. No end element is written, so the caller must
			// write the nested content and then close HeadingPairs. Any child written before that
			// call ends up inside this element.
			partManager.XmlWriteManager.WriteStartElement(HeadingPairs, null);
		}



		// Namespace.xml->namespaceItem @id=HiddenSlides
		// qname=HiddenSlides
		public const string HiddenSlides = @"http://purl.oclc.org/ooxml/officeDocument/extendedProperties/HiddenSlides";

		/// <summary>
		/// Reads the element HiddenSlides from the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager from which to read.</param>
		/// <param name="value">The read value.</param>
		public static void ReadHiddenSlidesElement(XmlPartManagerBase partManager, out int value)
		{
			ReadXmlIntElement(partManager, HiddenSlides, out value);
		}

		/// <summary>
		/// Writes the element HiddenSlides to the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager to which to write.</param>
		/// <param name="value">The value to write.</param>
		public static void WriteHiddenSlidesElement(XmlPartManagerBase partManager, int value)
		{
			WriteXmlIntElement(partManager, HiddenSlides, null, value);
		}



		// Namespace.xml->namespaceItem @id=HyperlinkBase
		// qname=HyperlinkBase
		public const string HyperlinkBase = @"http://purl.oclc.org/ooxml/officeDocument/extendedProperties/HyperlinkBase";

		/// <summary>
		/// Reads the element HyperlinkBase from the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager from which to read.</param>
		/// <param name="value">The read value.</param>
		public static void ReadHyperlinkBaseElement(XmlPartManagerBase partManager, out string value)
		{
			ReadXmlStringElement(partManager, HyperlinkBase, out value, PreserveSpaceMode.None);
		}

		/// <summary>
		/// Writes the element HyperlinkBase to the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager to which to write.</param>
		/// <param name="value">The value to write.</param>
		public static void WriteHyperlinkBaseElement(XmlPartManagerBase partManager, string value)
		{
			WriteXmlStringElement(partManager, HyperlinkBase, null, value, null, PreserveSpaceMode.None);
		}



		// Namespace.xml->namespaceItem @id=HyperlinksChanged
		// qname=HyperlinksChanged
		public const string HyperlinksChanged = @"http://purl.oclc.org/ooxml/officeDocument/extendedProperties/HyperlinksChanged";

		/// <summary>
		/// Reads the element HyperlinksChanged from the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager from which to read.</param>
		/// <param name="value">The read value.</param>
		public static void ReadHyperlinksChangedElement(XmlPartManagerBase partManager, out bool value)
		{
			// Flag elements such as HyperlinksChanged, LinksUpToDate, ScaleCrop and SharedDoc are
			// read and written as bool through the shared Boolean helpers. Their text form is
			// therefore decided by those helpers and not here.
			ReadXmlBooleanElement(partManager, HyperlinksChanged, out value);
		}

		/// <summary>
		/// Writes the element HyperlinksChanged to the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager to which to write.</param>
		/// <param name="value">The value to write.</param>
		public static void WriteHyperlinksChangedElement(XmlPartManagerBase partManager, bool value)
		{
			WriteXmlBooleanElement(partManager, HyperlinksChanged, null, value);
		}



		// Namespace.xml->namespaceItem @id=Lines
		// qname=Lines
		public const string Lines = @"http://purl.oclc.org/ooxml/officeDocument/extendedProperties/Lines";

		/// <summary>
		/// Reads the element Lines from the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager from which to read.</param>
		/// <param name="value">The read value.</param>
		public static void ReadLinesElement(XmlPartManagerBase partManager, out int value)
		{
			ReadXmlIntElement(partManager, Lines, out value);
		}

		/// <summary>
		/// Writes the element Lines to the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager to which to write.</param>
		/// <param name="value">The value to write.</param>
		public static void WriteLinesElement(XmlPartManagerBase partManager, int value)
		{
			WriteXmlIntElement(partManager, Lines, null, value);
		}



		// Namespace.xml->namespaceItem @id=LinksUpToDate
		// qname=LinksUpToDate
		public const string LinksUpToDate = @"http://purl.oclc.org/ooxml/officeDocument/extendedProperties/LinksUpToDate";

		/// <summary>
		/// Reads the element LinksUpToDate from the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager from which to read.</param>
		/// <param name="value">The read value.</param>
		public static void ReadLinksUpToDateElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadXmlBooleanElement(partManager, LinksUpToDate, out value);
		}

		/// <summary>
		/// Writes the element LinksUpToDate to the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager to which to write.</param>
		/// <param name="value">The value to write.</param>
		public static void WriteLinksUpToDateElement(XmlPartManagerBase partManager, bool value)
		{
			WriteXmlBooleanElement(partManager, LinksUpToDate, null, value);
		}



		// Namespace.xml->namespaceItem @id=Manager
		// qname=Manager
		public const string Manager = @"http://purl.oclc.org/ooxml/officeDocument/extendedProperties/Manager";

		/// <summary>
		/// Reads the element Manager from the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager from which to read.</param>
		/// <param name="value">The read value.</param>
		public static void ReadManagerElement(XmlPartManagerBase partManager, out string value)
		{
			ReadXmlStringElement(partManager, Manager, out value, PreserveSpaceMode.None);
		}

		/// <summary>
		/// Writes the element Manager to the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager to which to write.</param>
		/// <param name="value">The value to write.</param>
		public static void WriteManagerElement(XmlPartManagerBase partManager, string value)
		{
			WriteXmlStringElement(partManager, Manager, null, value, null, PreserveSpaceMode.None);
		}



		// Namespace.xml->namespaceItem @id=MMClips
		// qname=MMClips
		public const string MMClips = @"http://purl.oclc.org/ooxml/officeDocument/extendedProperties/MMClips";

		/// <summary>
		/// Reads the element MMClips from the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager from which to read.</param>
		/// <param name="value">The read value.</param>
		public static void ReadMMClipsElement(XmlPartManagerBase partManager, out int value)
		{
			ReadXmlIntElement(partManager, MMClips, out value);
		}

		/// <summary>
		/// Writes the element MMClips to the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager to which to write.</param>
		/// <param name="value">The value to write.</param>
		public static void WriteMMClipsElement(XmlPartManagerBase partManager, int value)
		{
			WriteXmlIntElement(partManager, MMClips, null, value);
		}



		// Namespace.xml->namespaceItem @id=Notes
		// qname=Notes
		public const string Notes = @"http://purl.oclc.org/ooxml/officeDocument/extendedProperties/Notes";

		/// <summary>
		/// Reads the element Notes from the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager from which to read.</param>
		/// <param name="value">The read value.</param>
		public static void ReadNotesElement(XmlPartManagerBase partManager, out int value)
		{
			ReadXmlIntElement(partManager, Notes, out value);
		}

		/// <summary>
		/// Writes the element Notes to the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager to which to write.</param>
		/// <param name="value">The value to write.</param>
		public static void WriteNotesElement(XmlPartManagerBase partManager, int value)
		{
			WriteXmlIntElement(partManager, Notes, null, value);
		}



		// Namespace.xml->namespaceItem @id=Pages
		// qname=Pages
		public const string Pages = @"http://purl.oclc.org/ooxml/officeDocument/extendedProperties/Pages";

		/// <summary>
		/// Reads the element Pages from the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager from which to read.</param>
		/// <param name="value">The read value.</param>
		public static void ReadPagesElement(XmlPartManagerBase partManager, out int value)
		{
			ReadXmlIntElement(partManager, Pages, out value);
		}

		/// <summary>
		/// Writes the element Pages to the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager to which to write.</param>
		/// <param name="value">The value to write.</param>
		public static void WritePagesElement(XmlPartManagerBase partManager, int value)
		{
			WriteXmlIntElement(partManager, Pages, null, value);
		}



		// Namespace.xml->namespaceItem @id=Paragraphs
		// qname=Paragraphs
		public const string Paragraphs = @"http://purl.oclc.org/ooxml/officeDocument/extendedProperties/Paragraphs";

		/// <summary>
		/// Reads the element Paragraphs from the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager from which to read.</param>
		/// <param name="value">The read value.</param>
		public static void ReadParagraphsElement(XmlPartManagerBase partManager, out int value)
		{
			ReadXmlIntElement(partManager, Paragraphs, out value);
		}

		/// <summary>
		/// Writes the element Paragraphs to the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager to which to write.</param>
		/// <param name="value">The value to write.</param>
		public static void WriteParagraphsElement(XmlPartManagerBase partManager, int value)
		{
			WriteXmlIntElement(partManager, Paragraphs, null, value);
		}



		// Namespace.xml->namespaceItem @id=PresentationFormat
		// qname=PresentationFormat
		public const string PresentationFormat = @"http://purl.oclc.org/ooxml/officeDocument/extendedProperties/PresentationFormat";

		/// <summary>
		/// Reads the element PresentationFormat from the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager from which to read.</param>
		/// <param name="value">The read value.</param>
		public static void ReadPresentationFormatElement(XmlPartManagerBase partManager, out string value)
		{
			ReadXmlStringElement(partManager, PresentationFormat, out value, PreserveSpaceMode.None);
		}

		/// <summary>
		/// Writes the element PresentationFormat to the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager to which to write.</param>
		/// <param name="value">The value to write.</param>
		public static void WritePresentationFormatElement(XmlPartManagerBase partManager, string value)
		{
			WriteXmlStringElement(partManager, PresentationFormat, null, value, null, PreserveSpaceMode.None);
		}



		// Namespace.xml->namespaceItem @id=Properties
		// qname=Properties
		public const string Properties = @"http://purl.oclc.org/ooxml/officeDocument/extendedProperties/Properties";

		/// <summary>
		/// Reads the element Properties from the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager from which to read.</param>
		[Conditional("DEBUG")]
		public static void ReadPropertiesElement(XmlPartManagerBase partManager)
		{
			// Properties has no sub-items. We just perform a run-time assertion.
			foreach (AttributeValue attrValue in partManager.XmlReadManager.CurrentElementAttributes)
				attrValue.AttributeName.GetStrictQualifiedName(partManager.DocumentManager);
		}

		/// <summary>
		/// Writes the element Properties to the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager to which to write.</param>
		public static void WritePropertiesElement(XmlPartManagerBase partManager)
		{
			// Only the start tag is written here, so the caller must write the children and close
			// Properties. Both namespace declarations below must follow this call directly: they
			// attach to the element just opened, and they have to come before any child element is
			// written.
			partManager.XmlWriteManager.WriteStartElement(Properties, null);

			// Instance is this class's own singleton, so this declares the extended-properties
			// namespace on the Properties element. Every element written inside it is then in
			// scope of that declaration.
			partManager.XmlWriteManager.WriteNamespaceDeclaration(Instance, false);
			// The docPropsVTypes namespace is declared on the same element, so any nested element
			// from that namespace is in scope without being redeclared lower down. If this line
			// moves after a child is written, the declaration no longer sits on Properties.
			partManager.XmlWriteManager.WriteNamespaceDeclaration(OfficeDocumentDocPropsVTypes.Instance, false);
		}



		// Namespace.xml->namespaceItem @id=ScaleCrop
		// qname=ScaleCrop
		public const string ScaleCrop = @"http://purl.oclc.org/ooxml/officeDocument/extendedProperties/ScaleCrop";

		/// <summary>
		/// Reads the element ScaleCrop from the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager from which to read.</param>
		/// <param name="value">The read value.</param>
		public static void ReadScaleCropElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadXmlBooleanElement(partManager, ScaleCrop, out value);
		}

		/// <summary>
		/// Writes the element ScaleCrop to the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager to which to write.</param>
		/// <param name="value">The value to write.</param>
		public static void WriteScaleCropElement(XmlPartManagerBase partManager, bool value)
		{
			WriteXmlBooleanElement(partManager, ScaleCrop, null, value);
		}



		// Namespace.xml->namespaceItem @id=SharedDoc
		// qname=SharedDoc
		public const string SharedDoc = @"http://purl.oclc.org/ooxml/officeDocument/extendedProperties/SharedDoc";

		/// <summary>
		/// Reads the element SharedDoc from the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager from which to read.</param>
		/// <param name="value">The read value.</param>
		public static void ReadSharedDocElement(XmlPartManagerBase partManager, out bool value)
		{
			ReadXmlBooleanElement(partManager, SharedDoc, out value);
		}

		/// <summary>
		/// Writes the element SharedDoc to the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager to which to write.</param>
		/// <param name="value">The value to write.</param>
		public static void WriteSharedDocElement(XmlPartManagerBase partManager, bool value)
		{
			WriteXmlBooleanElement(partManager, SharedDoc, null, value);
		}



		// Namespace.xml->namespaceItem @id=Slides
		// qname=Slides
		public const string Slides = @"http://purl.oclc.org/ooxml/officeDocument/extendedProperties/Slides";

		/// <summary>
		/// Reads the element Slides from the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager from which to read.</param>
		/// <param name="value">The read value.</param>
		public static void ReadSlidesElement(XmlPartManagerBase partManager, out int value)
		{
			ReadXmlIntElement(partManager, Slides, out value);
		}

		/// <summary>
		/// Writes the element Slides to the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager to which to write.</param>
		/// <param name="value">The value to write.</param>
		public static void WriteSlidesElement(XmlPartManagerBase partManager, int value)
		{
			WriteXmlIntElement(partManager, Slides, null, value);
		}



		// Namespace.xml->namespaceItem @id=Template
		// qname=Template
		public const string Template = @"http://purl.oclc.org/ooxml/officeDocument/extendedProperties/Template";

		/// <summary>
		/// Reads the element Template from the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager from which to read.</param>
		/// <param name="value">The read value.</param>
		public static void ReadTemplateElement(XmlPartManagerBase partManager, out string value)
		{
			ReadXmlStringElement(partManager, Template, out value, PreserveSpaceMode.None);
		}

		/// <summary>
		/// Writes the element Template to the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager to which to write.</param>
		/// <param name="value">The value to write.</param>
		public static void WriteTemplateElement(XmlPartManagerBase partManager, string value)
		{
			WriteXmlStringElement(partManager, Template, null, value, null, PreserveSpaceMode.None);
		}



		// Namespace.xml->namespaceItem @id=TitlesOfParts
		// qname=TitlesOfParts
		public const string TitlesOfParts = @"http://purl.oclc.org/ooxml/officeDocument/extendedProperties/TitlesOfParts";

		/// <summary>
		/// Reads the element TitlesOfParts from the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager from which to read.</param>
		[Conditional("DEBUG")]
		public static void ReadTitlesOfPartsElement(XmlPartManagerBase partManager)
		{
			// TitlesOfParts has no sub-items. We just perform a run-time assertion.
			foreach (AttributeValue attrValue in partManager.XmlReadManager.CurrentElementAttributes)
				attrValue.AttributeName.GetStrictQualifiedName(partManager.DocumentManager);
		}

		/// <summary>
		/// Writes the element TitlesOfParts to the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager to which to write.</param>
		public static void WriteTitlesOfPartsElement(XmlPartManagerBase partManager)
		{
			// Only the start tag is written here, as with HeadingPairs. The caller writes the
			// nested content and must close TitlesOfParts itself.
			partManager.XmlWriteManager.WriteStartElement(TitlesOfParts, null);
		}



		// Namespace.xml->namespaceItem @id=TotalTime
		// qname=TotalTime
		public const string TotalTime = @"http://purl.oclc.org/ooxml/officeDocument/extendedProperties/TotalTime";

		/// <summary>
		/// Reads the element TotalTime from the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager from which to read.</param>
		/// <param name="value">The read value.</param>
		public static void ReadTotalTimeElement(XmlPartManagerBase partManager, out int value)
		{
			ReadXmlIntElement(partManager, TotalTime, out value);
		}

		/// <summary>
		/// Writes the element TotalTime to the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager to which to write.</param>
		/// <param name="value">The value to write.</param>
		public static void WriteTotalTimeElement(XmlPartManagerBase partManager, int value)
		{
			WriteXmlIntElement(partManager, TotalTime, null, value);
		}



		// Namespace.xml->namespaceItem @id=Words
		// qname=Words
		public const string Words = @"http://purl.oclc.org/ooxml/officeDocument/extendedProperties/Words";

		/// <summary>
		/// Reads the element Words from the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager from which to read.</param>
		/// <param name="value">The read value.</param>
		public static void ReadWordsElement(XmlPartManagerBase partManager, out int value)
		{
			ReadXmlIntElement(partManager, Words, out value);
		}

		/// <summary>
		/// Writes the element Words to the specified <paramref name="partManager"/>.
		/// </summary>
		/// <param name="partManager">The part manager to which to write.</param>
		/// <param name="value">The value to write.</param>
		public static void WriteWordsElement(XmlPartManagerBase partManager, int value)
		{
			WriteXmlIntElement(partManager, Words, null, value);
		}



		#endregion // Named Schema Items
	}

	#endregion // Class OfficeDocumentExtendedProperties
}
