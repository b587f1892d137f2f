using System.Diagnostics;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

namespace Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions
{
	internal sealed class XmlSchemaInstance : XmlNamespaceDefinitionBase
	{
		#region Namespace

		/// <summary>
		/// The unified namespace URI for this definition.
		/// </summary>
		private const string Namespace = "http://www.w3.org/2001/XMLSchema-instance";
		#endregion //Namespace

		#region _NamespacePrefix

		/// <summary>
		/// The base namespace prefix for this namespace definition.
		/// </summary>
		private const string _NamespacePrefix = "xsi";
		#endregion //_NamespacePrefix

		#region Constants

		public const string type = Namespace + "/type";

		#endregion // Constants

		#region Instance

		/// <summary>
		/// Singleton instance of this namespace definition.
		/// </summary>
		public static readonly XmlSchemaInstance Instance = new XmlSchemaInstance();
		#endregion //Instance

		#region Constructor

		/// <summary>
		/// Initializes the singleton instance of this namespace definition.
		/// </summary>
		private XmlSchemaInstance()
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
			// xsi namespace is the same for all flavors
			Debug.Assert(conformance == ST_ConformanceClass.transitional);

			// Debug.Assert is compiled out of release builds, so every conformance class receives
			// this URI there.
			return Namespace;
		}
		#endregion //GetNamespaceUri

		#region NamespacePrefix

		/// <summary>
		/// This member overrides <see cref="XmlNamespaceDefinitionBase.NamespacePrefix"/>.
		/// </summary>
		public override string NamespacePrefix
		{
			// Unlike xml, the xsi prefix is only conventional; documents may bind this URI to
			// another prefix.
			get { return _NamespacePrefix; }
		}
		#endregion //NamespacePrefix

		#endregion //Base class overrides
	}
}
