using System.Diagnostics;

namespace Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions
{
	/// <summary>
	/// Definition of the reserved xml namespace; its prefix is bound by the XML specification and
	/// never needs declaring.
	/// </summary>
	internal sealed class XmlNamespace : XmlNamespaceDefinitionBase
	{
		#region Namespace

		/// <summary>
		/// The unified namespace URI for this definition.
		/// </summary>
		private const string Namespace = "http://www.w3.org/XML/1998/namespace";
		#endregion //Namespace

		#region _NamespacePrefix

		/// <summary>
		/// The base namespace prefix for this namespace definition.
		/// </summary>
		private const string _NamespacePrefix = "xml";
		#endregion //_NamespacePrefix

		#region Constants

		/// <summary>
		/// The local part of the [xml:/lang] attribute.
		/// </summary>
		public const string lang = Namespace + "/lang";

		/// <summary>
		/// The local part of the [xml:/space] attribute.
		/// </summary>
		public const string space = Namespace + "/space";

		#endregion // Constants

		#region Instance

		/// <summary>
		/// Singleton instance of this namespace definition.
		/// </summary>
		public static readonly XmlNamespace Instance = new XmlNamespace();
		#endregion //Instance

		#region Constructor

		/// <summary>
		/// Initializes the singleton instance of this namespace definition.
		/// </summary>
		private XmlNamespace()
		{
		}
		#endregion //Constructor

		#region Base class overrides

		#region GetNamespaceUri

		/// <summary>
		/// This member overrides <see cref="XmlNamespaceDefinitionBase.GetNamespaceUri"/>.
		/// </summary>
		public override string GetNamespaceUri(ST_ConformanceClass conformance)
		{
			// there is only one namespace uri and might not yet be part of the strict conformance behavior
			Debug.Assert(conformance == ST_ConformanceClass.transitional);

			// Debug.Assert is removed from release builds, so there any conformance value gets
			// this same URI.
			return Namespace;
		}
		#endregion //GetNamespaceUri

		#region NamespacePrefix

		/// <summary>
		/// This member overrides <see cref="XmlNamespaceDefinitionBase.NamespacePrefix"/>.
		/// </summary>
		public override string NamespacePrefix
		{
			get { return _NamespacePrefix; }
		}
		#endregion //NamespacePrefix

		#endregion //Base class overrides

		#region Methods

		#region Internal

		/// <summary>
		/// Emits xml:space="preserve", marking whitespace in the current element as significant.
		/// </summary>
		public static void WriteSpacePreserveAttribute(XmlWriteManager writeManager)
		{
			writeManager.WriteAttribute(_NamespacePrefix, "space", XmlNamespace.Namespace, "preserve");
		}

		#endregion //Internal

		#endregion //Methods
	}
}
