using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using Infragistics.Documents.Core;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

#region Infragistics Source Cleanup Region

#pragma warning disable 1591

#endregion // Infragistics Source Cleanup Region

namespace Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions
{
	/// <summary>
	/// Represents the xml namespace for the DocProperties VTypes XML Schema.
	/// </summary>
	internal sealed class OfficeDocumentDocPropsVTypes : XmlNamespaceDefinitionBase
	{
		#region Constants

		#region Private/Internal

		// Transitional Xml Namespace
		private const string NamespaceTransitional = "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes";

		// Strict Xml Namespace
		private const string NamespaceStrict = "http://purl.oclc.org/ooxml/officeDocument/docPropsVTypes";

		// Default xml namespace prefix
		private const string _NamespacePrefix = "vt";

		#endregion constants

		#region Public

		/// <summary>
		/// Element name.
		/// </summary>
		public const string cy = NamespaceStrict + "/cy";

		/// <summary>
		/// Element name.
		/// </summary>
		public const string _decimal = NamespaceStrict + "/" + "decimal";

		/// <summary>
		/// Element name.
		/// </summary>
		public const string i1 = NamespaceStrict + "/i1";

		/// <summary>
		/// Element name.
		/// </summary>
		public const string i2 = NamespaceStrict + "/i2";

		/// <summary>
		/// Element name.
		/// </summary>
		public const string i4 = NamespaceStrict + "/i4";

		/// <summary>
		/// Element name.
		/// </summary>
		public const string i8 = NamespaceStrict + "/i8";

		/// <summary>
		/// Element name.
		/// </summary>
		public const string _int = NamespaceStrict + "/" + "int";

		/// <summary>
		/// Element name.
		/// </summary>
		public const string r4 = NamespaceStrict + "/r4";

		/// <summary>
		/// Element name.
		/// </summary>
		public const string r8 = NamespaceStrict + "/r8";

		/// <summary>
		/// Element name.
		/// </summary>
		public const string ui1 = NamespaceStrict + "/ui1";

		/// <summary>
		/// Element name.
		/// </summary>
		public const string ui2 = NamespaceStrict + "/ui2";

		/// <summary>
		/// Element name.
		/// </summary>
		public const string ui4 = NamespaceStrict + "/ui4";

		/// <summary>
		/// Element name.
		/// </summary>
		public const string ui8 = NamespaceStrict + "/ui8";

		/// <summary>
		/// Element name.
		/// </summary>
		public const string _uint = NamespaceStrict + "/" + "uint";

		/// <summary>
		/// Element name.
		/// </summary>
		public const string lpstr = NamespaceStrict + "/" + "lpstr";

		/// <summary>
		/// Element name.
		/// </summary>
		public const string lpwstr = NamespaceStrict + "/" + "lpwstr";

		/// <summary>
		/// Element name.
		/// </summary>
		public const string variant = NamespaceStrict + "/" + "variant";

		/// <summary>
		/// Element name.
		/// </summary>
		public const string vector = NamespaceStrict + "/" + "vector";

		/// <summary>
		/// Attribute Name.
		/// </summary>
		private const string baseType_Attribute = "baseType";

		/// <summary>
		/// Attribute Name.
		/// </summary>
		private const string size_Attribute = "size";

		#endregion // Public

		#endregion // Constants

		#region Constructor

		/// <summary>
		/// Private so the class is used only through the shared Instance.
		/// </summary>
		private OfficeDocumentDocPropsVTypes()
		{
		}

		#endregion // Constructor

		#region Public and Internal methods and Properties

		#region Members

		/// <summary>
		/// Stands in for a &lt;variant&gt; element while its single child value is loaded. The
		/// child's value is forwarded to the enclosing container under the variant's own position,
		/// so a variant inside a vector fills the vector slot the &lt;variant&gt; occupies.
		/// </summary>
		private class VariantPlaceholder : IVariantValueContainer
		{
			private readonly IVariantValueContainer _container;
			private readonly int _indexInContainer;

			public VariantPlaceholder(IVariantValueContainer container, int indexInContainer)
			{
				_container = container;
				_indexInContainer = indexInContainer;
			}

			/// <summary>
			/// The index passed in is the child's position inside the &lt;variant&gt; and is
			/// ignored. Using it would put every wrapped value in the slot given by that inner
			/// position instead of the variant's slot.
			/// </summary>
			void IVariantValueContainer.SetValue(object value, int index)
			{
				_container.SetValue(value, _indexInContainer);
			}
		}

		#endregion Members

		/// <summary>
		/// Returns an instance.
		/// </summary>
		public static readonly OfficeDocumentDocPropsVTypes Instance = new OfficeDocumentDocPropsVTypes();

		/// <summary>
		/// Retrieves the correct XmlNamespace based on the ConformanceClass.
		/// </summary>
		/// <param name="conformance">The ConformanceClass defining the version of the schema to use.</param>
		/// <returns>Correct xml namespace.</returns>
		public override string GetNamespaceUri(ST_ConformanceClass conformance)
		{
			// Any conformance value other than strict, including unknown ones, falls back to the
			// transitional namespace.
			switch (conformance) {
				case	ST_ConformanceClass.transitional:
					return NamespaceTransitional;

				case	ST_ConformanceClass.strict:
					return NamespaceStrict;

				default:
					return NamespaceTransitional;
			}
		}

		/// <summary>
		/// Returns the namespace prefix without a semicolon. E.G vt
		/// </summary>
		public override string NamespacePrefix{get{return _NamespacePrefix;}}

		#region Read/Write methods

		#region Simple Elements

		/// <summary>
		/// Reads a value for element &lt;cy&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		/// <param name="value">Value read.</param>
		public static void ReadCyElement(XmlPartManagerBase partManager, out decimal value)
		{
			// The <cy> element is read and written as a decimal, the same as <decimal>.
			ReadXmlDecimalElement(partManager, cy, out value);
		}

		/// <summary>
		/// Writes a value for element &lt;cy&gt;.
		/// </summary>
        /// <param name="partManager">Part manager carrying the parsing context.</param>
        /// <param name="value">Value to write.</param>
		public static void WriteCyElement(XmlPartManagerBase partManager, decimal value)
		{
			WriteXmlDecimalElement(partManager, cy, _NamespacePrefix, value);
		}
		/// <summary>
		/// Reads a value for element &lt;decimal&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		/// <param name="value">Value read.</param>
		public static void ReadDecimalElement(XmlPartManagerBase partManager, out decimal value)
		{
			ReadXmlDecimalElement(partManager, _decimal, out value);
		}

		/// <summary>
		/// Writes a value for element &lt;decimal&gt;.
		/// </summary>
        /// <param name="partManager">Part manager carrying the parsing context.</param>
        /// <param name="value">Value to write.</param>
		public static void WriteDecimalElement(XmlPartManagerBase partManager, decimal value)
		{
			WriteXmlDecimalElement(partManager, _decimal, _NamespacePrefix, value);
		}
		/// <summary>
		/// Reads a value for element &lt;i1&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		/// <param name="value">Value read.</param>
		public static void ReadI1Element(XmlPartManagerBase partManager, out SByte value)
		{
			ReadXmlByteElement(partManager, i1, out value);
		}

		/// <summary>
		/// Writes a value for element &lt;i1&gt;.
		/// </summary>
        /// <param name="partManager">Part manager carrying the parsing context.</param>
        /// <param name="value">Value to write.</param>
		public static void WriteI1Element(XmlPartManagerBase partManager, SByte value)
		{
			WriteXmlByteElement(partManager, i1, _NamespacePrefix, value);
		}
		/// <summary>
		/// Reads a value for element &lt;i2&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		/// <param name="value">Value read.</param>
		public static void ReadI2Element(XmlPartManagerBase partManager, out short value)
		{
			ReadXmlShortElement(partManager, i2, out value);
		}

		/// <summary>
		/// Writes a value for element &lt;i2&gt;.
		/// </summary>
        /// <param name="partManager">Part manager carrying the parsing context.</param>
        /// <param name="value">Value to write.</param>
		public static void WriteI2Element(XmlPartManagerBase partManager, short value)
		{
			WriteXmlShortElement(partManager, i2, _NamespacePrefix, value);
		}
		/// <summary>
		/// Reads a value for element &lt;i4&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		/// <param name="value">Value read.</param>
		public static void ReadI4Element(XmlPartManagerBase partManager, out int value)
		{
			ReadXmlIntElement(partManager, i4, out value);
		}

		/// <summary>
		/// Writes a value for element &lt;i4&gt;.
		/// </summary>
        /// <param name="partManager">Part manager carrying the parsing context.</param>
        /// <param name="value">Value to write.</param>
		public static void WriteI4Element(XmlPartManagerBase partManager, int value)
		{
			WriteXmlIntElement(partManager, i4, _NamespacePrefix, value);
		}
		/// <summary>
		/// Reads a value for element &lt;i8&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		/// <param name="value">Value read.</param>
		public static void ReadI8Element(XmlPartManagerBase partManager, out long value)
		{
			ReadXmlLongElement(partManager, i8, out value);
		}

		/// <summary>
		/// Writes a value for element &lt;i8&gt;.
		/// </summary>
        /// <param name="partManager">Part manager carrying the parsing context.</param>
        /// <param name="value">Value to write.</param>
		public static void WriteI8Element(XmlPartManagerBase partManager, long value)
		{
			WriteXmlLongElement(partManager, i8, _NamespacePrefix, value);
		}
		/// <summary>
		/// Reads a value for element &lt;int&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		/// <param name="value">Value read.</param>
		public static void ReadIntElement(XmlPartManagerBase partManager, out int value)
		{
			ReadXmlIntElement(partManager, _int, out value);
		}

		/// <summary>
		/// Writes a value for element &lt;int&gt;.
		/// </summary>
        /// <param name="partManager">Part manager carrying the parsing context.</param>
        /// <param name="value">Value to write.</param>
		public static void WriteIntElement(XmlPartManagerBase partManager, int value)
		{
			WriteXmlIntElement(partManager, _int, _NamespacePrefix, value);
		}
		/// <summary>
		/// Reads a value for element &lt;lpstr&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		/// <param name="value">Value read.</param>
		public static void ReadLpstrElement(XmlPartManagerBase partManager, out string value)
		{
			ReadXmlStringElement(partManager, lpstr, out value, PreserveSpaceMode.None);
		}

		/// <summary>
		/// Writes a value for element &lt;lpstr&gt;.
		/// </summary>
        /// <param name="partManager">Part manager carrying the parsing context.</param>
        /// <param name="value">Value to write.</param>
		public static void WriteLpstrElement(XmlPartManagerBase partManager, string value)
		{
			WriteXmlStringElement(partManager, lpstr, _NamespacePrefix, value, null, PreserveSpaceMode.None);
		}
		/// <summary>
		/// Reads a value for element &lt;lpwstr&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		/// <param name="value">Value read.</param>
		public static void ReadLpwstrElement(XmlPartManagerBase partManager, out string value)
		{
			ReadXmlStringElement(partManager, lpwstr, out value, PreserveSpaceMode.None);
		}

		/// <summary>
		/// Writes a value for element &lt;lpwstr&gt;.
		/// </summary>
        /// <param name="partManager">Part manager carrying the parsing context.</param>
        /// <param name="value">Value to write.</param>
		public static void WriteLpwstrElement(XmlPartManagerBase partManager, string value)
		{
			WriteXmlStringElement(partManager, lpwstr, _NamespacePrefix, value, null, PreserveSpaceMode.None);
		}
		/// <summary>
		/// Reads a value for element &lt;r4&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		/// <param name="value">Value read.</param>
		public static void ReadR4Element(XmlPartManagerBase partManager, out float value)
		{
			ReadXmlFloatElement(partManager, r4, out value);
		}

		/// <summary>
		/// Writes a value for element &lt;r4&gt;.
		/// </summary>
        /// <param name="partManager">Part manager carrying the parsing context.</param>
        /// <param name="value">Value to write.</param>
		public static void WriteR4Element(XmlPartManagerBase partManager, float value)
		{
			WriteXmlFloatElement(partManager, r4, _NamespacePrefix, value);
		}
		/// <summary>
		/// Reads a value for element &lt;r8&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		/// <param name="value">Value read.</param>
		public static void ReadR8Element(XmlPartManagerBase partManager, out double value)
		{
			ReadXmlDoubleElement(partManager, r8, out value);
		}

		/// <summary>
		/// Writes a value for element &lt;r8&gt;.
		/// </summary>
        /// <param name="partManager">Part manager carrying the parsing context.</param>
        /// <param name="value">Value to write.</param>
		public static void WriteR8Element(XmlPartManagerBase partManager, double value)
		{
			WriteXmlDoubleElement(partManager, r8, _NamespacePrefix, value);
		}
		/// <summary>
		/// Reads a value for element &lt;ui1&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		/// <param name="value">Value read.</param>
		public static void ReadUI1Element(XmlPartManagerBase partManager, out byte value)
		{
			ReadXmlUnsignedByteElement(partManager, ui1, out value);
		}

		/// <summary>
		/// Writes a value for element &lt;ui1&gt;.
		/// </summary>
        /// <param name="partManager">Part manager carrying the parsing context.</param>
        /// <param name="value">Value to write.</param>
		public static void WriteUI1Element(XmlPartManagerBase partManager, byte value)
		{
			WriteXmlUnsignedByteElement(partManager, ui1, _NamespacePrefix, value);
		}
		/// <summary>
		/// Reads a value for element &lt;ui2&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		/// <param name="value">Value read.</param>
		public static void ReadUI2Element(XmlPartManagerBase partManager, out ushort value)
		{
			ReadXmlUnsignedShortElement(partManager, ui2, out value);
		}

		/// <summary>
		/// Writes a value for element &lt;ui2&gt;.
		/// </summary>
        /// <param name="partManager">Part manager carrying the parsing context.</param>
        /// <param name="value">Value to write.</param>
		public static void WriteUI2Element(XmlPartManagerBase partManager, ushort value)
		{
			WriteXmlUnsignedShortElement(partManager, ui2, _NamespacePrefix, value);
		}
		/// <summary>
		/// Reads a value for element &lt;ui4&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		/// <param name="value">Value read.</param>
		public static void ReadUI4Element(XmlPartManagerBase partManager, out uint value)
		{
			ReadXmlUnsignedIntElement(partManager, ui4, out value);
		}

		/// <summary>
		/// Writes a value for element &lt;ui4&gt;.
		/// </summary>
        /// <param name="partManager">Part manager carrying the parsing context.</param>
        /// <param name="value">Value to write.</param>
		public static void WriteUI4Element(XmlPartManagerBase partManager, uint value)
		{
			WriteXmlUnsignedIntElement(partManager, ui4, _NamespacePrefix, value);
		}
		/// <summary>
		/// Reads a value for element &lt;ui8&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		/// <param name="value">Value read.</param>
		public static void ReadUI8Element(XmlPartManagerBase partManager, out ulong value)
		{
			ReadXmlUnsignedLongElement(partManager, ui8, out value);
		}

		/// <summary>
		/// Writes a value for element &lt;ui8&gt;.
		/// </summary>
        /// <param name="partManager">Part manager carrying the parsing context.</param>
        /// <param name="value">Value to write.</param>
		public static void WriteUI8Element(XmlPartManagerBase partManager, ulong value)
		{
			WriteXmlUnsignedLongElement(partManager, ui8, _NamespacePrefix, value);
		}
		/// <summary>
		/// Reads a value for element &lt;uint&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		/// <param name="value">Value read.</param>
		public static void ReadUIntElement(XmlPartManagerBase partManager, out uint value)
		{
			ReadXmlUnsignedIntElement(partManager, ui4, out value);
		}

		/// <summary>
		/// Writes a value for element &lt;uint&gt;.
		/// </summary>
        /// <param name="partManager">Part manager carrying the parsing context.</param>
        /// <param name="value">Value to write.</param>
		public static void WriteUIntElement(XmlPartManagerBase partManager, uint value)
		{
			WriteXmlUnsignedIntElement(partManager, ui4, _NamespacePrefix, value);
		}
		/// <summary>
		/// Reads a value for element &lt;variant&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		[Conditional("DEBUG")]
		public static void ReadVariantElement(XmlPartManagerBase partManager)
		{
			// The Conditional attribute means calls to this method are compiled only into DEBUG
			// builds. The loop walks the attributes without acting on any of them.
			foreach (AttributeValue attr in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attrName = attr.AttributeName;
				switch (attrName.GetStrictQualifiedName(partManager.DocumentManager))
				{
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Writes a value for element &lt;variant&gt;.
		/// </summary>
        /// <param name="partManager">Part manager carrying the parsing context.</param>
		public static void WriteVariantElement(XmlPartManagerBase partManager)
		{
			// Only the start tag is written here. The caller writes the single child value and
			// then closes the element, as SaveVariant does.
			partManager.XmlWriteManager.WriteStartElement(variant, _NamespacePrefix);
		}
		/// <summary>
		/// Reads a value for element &lt;vector&gt;.
		/// </summary>
        /// <param name="partManager">Part manager carrying the parsing context.</param>
        /// <param name="baseTypeValue">Value read.</param>
        /// <param name="sizeValue">Value read.</param>
		public static void ReadVectorElement(XmlPartManagerBase partManager, out ST_VectorBaseType baseTypeValue, out uint sizeValue)
		{
			// These defaults are what the caller gets when an attribute is absent. With no size
			// attribute the vector has zero slots, and with no baseType it is treated as a vector
			// of variants.
			baseTypeValue = ST_VectorBaseType.variant;
			sizeValue = 0;
			foreach (AttributeValue attr in partManager.XmlReadManager.CurrentElementAttributes)
			{
				QualifiedNameInfo attrName = attr.AttributeName;
				// Attribute names are matched in their strict-qualified form, so the same case
				// labels serve documents of either conformance.
				switch (attrName.GetStrictQualifiedName(partManager.DocumentManager))
				{
					case	baseType_Attribute:					
						// An unrecognised baseType value does not fail here; variant is passed as
						// the fallback value.
						baseTypeValue = ParseAttributeEnumValue<ST_VectorBaseType>(attr.Value, ST_VectorBaseType.variant);
						break;

					case	size_Attribute:					
						// A size that is not a plain unsigned integer, or that exceeds
						// uint.MaxValue, makes uint.Parse throw. Invariant culture keeps the parse
						// independent of the current locale.
						sizeValue = uint.Parse(attr.Value, CultureInfo.InvariantCulture);
						break;
				}
			}
		}

		/// <summary>
		/// Writes a value for element &lt;vector&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		/// <param name="baseTypeValue">Value to write.</param>
        /// <param name="sizeValue">Value to write.</param>
		public static void WriteVectorElement(XmlPartManagerBase partManager, ST_VectorBaseType baseTypeValue, uint sizeValue)
		{
			// The start tag is left open for the element children. SaveVector closes it after
			// writing them.
			partManager.XmlWriteManager.WriteStartElement(vector, _NamespacePrefix);
			partManager.XmlWriteManager.WriteAttribute(baseType_Attribute, GetEnumAttributeString(baseTypeValue));			
			// The size is written with invariant culture so the digits do not depend on the
			// current locale.
			partManager.XmlWriteManager.WriteAttribute(size_Attribute, sizeValue.ToString(CultureInfo.InvariantCulture));			
		}
		#endregion Simple Elements

		#region Register methods

		/// <summary>
		/// Callback for element &lt;cy&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		private static void LoadCyElement(XmlPartManagerBase partManager)
		{
			// A value element with no IVariantValueContainer in context is skipped without being
			// read. Every Load callback below follows the same pattern.
			IVariantValueContainer container = partManager.ContextStack.Get<IVariantValueContainer>();
			if(container==null)
				return;

			decimal value;
			ReadDecimalElement(partManager, out value);

			// The element's index is used as the slot number in the container. With a CT_Vector,
			// an index at or beyond the declared size makes the array store throw.
			container.SetValue(value, partManager.XmlReadManager.CurrentElementIndex);
		}

		/// <summary>
		/// Callback for element &lt;decimal&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		private static void LoadDecimalElement(XmlPartManagerBase partManager)
		{
			IVariantValueContainer container = partManager.ContextStack.Get<IVariantValueContainer>();
			if(container==null)
				return;

			decimal value;
			ReadDecimalElement(partManager, out value);

			container.SetValue(value, partManager.XmlReadManager.CurrentElementIndex);
		}

		/// <summary>
		/// Callback for element &lt;i1&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		private static void LoadI1Element(XmlPartManagerBase partManager)
		{
			IVariantValueContainer container = partManager.ContextStack.Get<IVariantValueContainer>();
			if(container==null)
				return;

			sbyte value;
			ReadI1Element(partManager, out value);

			container.SetValue(value, partManager.XmlReadManager.CurrentElementIndex);
		}

		/// <summary>
		/// Callback for element &lt;i2&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		private static void LoadI2Element(XmlPartManagerBase partManager)
		{
			IVariantValueContainer container = partManager.ContextStack.Get<IVariantValueContainer>();
			if(container==null)
				return;

			short value;
			ReadI2Element(partManager, out value);

			container.SetValue(value, partManager.XmlReadManager.CurrentElementIndex);
		}

		/// <summary>
		/// Callback for element &lt;i4&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		private static void LoadI4Element(XmlPartManagerBase partManager)
		{
			IVariantValueContainer container = partManager.ContextStack.Get<IVariantValueContainer>();
			if(container==null)
				return;

			int value;
			ReadI4Element(partManager, out value);

			container.SetValue(value, partManager.XmlReadManager.CurrentElementIndex);
		}

		/// <summary>
		/// Callback for element &lt;i8&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		private static void LoadI8Element(XmlPartManagerBase partManager)
		{
			IVariantValueContainer container = partManager.ContextStack.Get<IVariantValueContainer>();
			if(container==null)
				return;

			long value;
			ReadI8Element(partManager, out value);

			container.SetValue(value, partManager.XmlReadManager.CurrentElementIndex);
		}

		/// <summary>
		/// Callback for element &lt;int&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		private static void LoadIntElement(XmlPartManagerBase partManager)
		{
			IVariantValueContainer container = partManager.ContextStack.Get<IVariantValueContainer>();
			if(container==null)
				return;

			int value;
			ReadIntElement(partManager, out value);

			container.SetValue(value, partManager.XmlReadManager.CurrentElementIndex);
		}

		/// <summary>
		/// Callback for element &lt;lpstr&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		private static void LoadLpstrElement(XmlPartManagerBase partManager)
		{
			IVariantValueContainer container = partManager.ContextStack.Get<IVariantValueContainer>();
			if(container==null)
				return;

			string value;
			ReadLpstrElement(partManager, out value);

			container.SetValue(value, partManager.XmlReadManager.CurrentElementIndex);
		}

		/// <summary>
		/// Callback for element &lt;lpwstr&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		private static void LoadLpwstrElement(XmlPartManagerBase partManager)
		{
			IVariantValueContainer container = partManager.ContextStack.Get<IVariantValueContainer>();
			if(container==null)
				return;

			string value;
			ReadLpwstrElement(partManager, out value);

			container.SetValue(value, partManager.XmlReadManager.CurrentElementIndex);
		}

		/// <summary>
		/// Callback for element &lt;r4&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		private static void LoadR4Element(XmlPartManagerBase partManager)
		{
			IVariantValueContainer container = partManager.ContextStack.Get<IVariantValueContainer>();
			if(container==null)
				return;

			float value;
			ReadR4Element(partManager, out value);

			container.SetValue(value, partManager.XmlReadManager.CurrentElementIndex);
		}

		/// <summary>
		/// Callback for element &lt;r8&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		private static void LoadR8Element(XmlPartManagerBase partManager)
		{
			IVariantValueContainer container = partManager.ContextStack.Get<IVariantValueContainer>();
			if(container==null)
				return;

			double value;
			ReadR8Element(partManager, out value);

			container.SetValue(value, partManager.XmlReadManager.CurrentElementIndex);
		}

		/// <summary>
		/// Callback for element &lt;ui1&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		private static void LoadUI1Element(XmlPartManagerBase partManager)
		{
			IVariantValueContainer container = partManager.ContextStack.Get<IVariantValueContainer>();
			if(container==null)
				return;

			byte value;
			ReadUI1Element(partManager, out value);

			container.SetValue(value, partManager.XmlReadManager.CurrentElementIndex);
		}

		/// <summary>
		/// Callback for element &lt;ui2&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		private static void LoadUI2Element(XmlPartManagerBase partManager)
		{
			IVariantValueContainer container = partManager.ContextStack.Get<IVariantValueContainer>();
			if(container==null)
				return;

			ushort value;
			ReadUI2Element(partManager, out value);

			container.SetValue(value, partManager.XmlReadManager.CurrentElementIndex);
		}

		/// <summary>
		/// Callback for element &lt;ui4&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		private static void LoadUI4Element(XmlPartManagerBase partManager)
		{
			IVariantValueContainer container = partManager.ContextStack.Get<IVariantValueContainer>();
			if(container==null)
				return;

			uint value;
			ReadUI4Element(partManager, out value);

			container.SetValue(value, partManager.XmlReadManager.CurrentElementIndex);
		}

		/// <summary>
		/// Callback for element &lt;ui8&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		private static void LoadUI8Element(XmlPartManagerBase partManager)
		{
			IVariantValueContainer container = partManager.ContextStack.Get<IVariantValueContainer>();
			if(container==null)
				return;

			ulong value;
			ReadUI8Element(partManager, out value);

			container.SetValue(value, partManager.XmlReadManager.CurrentElementIndex);
		}

		/// <summary>
		/// Callback for element &lt;uint&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		private static void LoadUIntElement(XmlPartManagerBase partManager)
		{
			IVariantValueContainer container = partManager.ContextStack.Get<IVariantValueContainer>();
			if(container==null)
				return;

			uint value;
			ReadUIntElement(partManager, out value);

			container.SetValue(value, partManager.XmlReadManager.CurrentElementIndex);
		}

		/// <summary>
		/// Callback for element &lt;variant&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		private static void LoadVariantElement(XmlPartManagerBase partManager)
		{
			IVariantValueContainer container = partManager.ContextStack.Get<IVariantValueContainer>();
			if(container==null)
				return;

			// Pushing the placeholder lets the callback for the value element inside this
			// <variant> find it on the context stack. That value then lands at the variant's index
			// rather than the child's own index. When no container is in context, nothing is
			// pushed.
			partManager.ContextStack.Push(new VariantPlaceholder(container, partManager.XmlReadManager.CurrentElementIndex));
		}

		/// <summary>
		/// Callback for element &lt;vector&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		private static void LoadVectorElement(XmlPartManagerBase partManager)
		{
			ST_VectorBaseType baseType;
			uint size;

			ReadVectorElement(partManager, out baseType, out size);

			// The declared size fixes the array length, and slots stay null until child callbacks
			// fill them. A size above int.MaxValue becomes negative through the cast, and the
			// array allocation then throws.
			partManager.ContextStack.Push(new CT_Vector((int)size, baseType));
		}

		/// <summary>
		/// Registers callbacks for the variant elements.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		public static void RegisterVariantElementCallbacks(XmlPartManagerBase partManager)
		{
			// Each value element is wired to a loader that stores its value into the
			// IVariantValueContainer found on the context stack. <vector> and <variant> push such
			// containers for their children.
			partManager.RegisterOnElementLoadedCallback(cy, LoadCyElement, true);
			partManager.RegisterOnElementLoadedCallback(_decimal, LoadDecimalElement, true);
			partManager.RegisterOnElementLoadedCallback(i1, LoadI1Element, true);
			partManager.RegisterOnElementLoadedCallback(i2, LoadI2Element, true);
			partManager.RegisterOnElementLoadedCallback(i4, LoadI4Element, true);
			partManager.RegisterOnElementLoadedCallback(i8, LoadI8Element, true);
			partManager.RegisterOnElementLoadedCallback(_int, LoadIntElement, true);
			partManager.RegisterOnElementLoadedCallback(lpstr, LoadLpstrElement, true);
			partManager.RegisterOnElementLoadedCallback(lpwstr, LoadLpwstrElement, true);
			partManager.RegisterOnElementLoadedCallback(r4, LoadR4Element, true);
			partManager.RegisterOnElementLoadedCallback(r8, LoadR8Element, true);
			partManager.RegisterOnElementLoadedCallback(ui1, LoadUI1Element, true);
			partManager.RegisterOnElementLoadedCallback(ui2, LoadUI2Element, true);
			partManager.RegisterOnElementLoadedCallback(ui4, LoadUI4Element, true);
			partManager.RegisterOnElementLoadedCallback(ui8, LoadUI8Element, true);
			partManager.RegisterOnElementLoadedCallback(_uint, LoadUIntElement, true);
			partManager.RegisterOnElementLoadedCallback(variant, LoadVariantElement, true);
			partManager.RegisterOnElementLoadedCallback(vector, LoadVectorElement, true);
		}
		#endregion // Register methods

		#region Save Variant

		/// <summary>
		/// Writes one value element and closes it, choosing the element from the runtime type.
		/// Strings always become &lt;lpstr&gt;, an int becomes &lt;i4&gt; and a uint becomes
		/// &lt;ui4&gt;. Values of any other type, including null, bool and DateTime, produce no
		/// output at all.
		/// </summary>
		public static void SaveValue(XmlPartManagerBase partManager, object value)
		{
			// The string test uses 'as', so a null value fails every branch and nothing is
			// written.
			string stringValue = value as string;
			if (stringValue != null)
			{
				WriteLpstrElement(partManager, stringValue);
				// Each Write*Element call leaves its element open, so every branch closes it
				// immediately after writing.
				partManager.XmlWriteManager.WriteEndElement();
			}
			else if (value is Int32)
			{
				WriteI4Element(partManager, (int)value);
				partManager.XmlWriteManager.WriteEndElement();
			}
			else if (value is SByte)
			{
				WriteI1Element(partManager, (sbyte)value);
				partManager.XmlWriteManager.WriteEndElement();
			}
			else if (value is Byte)
			{
				WriteUI1Element(partManager, (byte)value);
				partManager.XmlWriteManager.WriteEndElement();
			}
			else if (value is Int16)
			{
				WriteI2Element(partManager, (short)value);
				partManager.XmlWriteManager.WriteEndElement();
			}
			else if (value is Int64)
			{
				WriteI8Element(partManager, (long)value);
				partManager.XmlWriteManager.WriteEndElement();
			}
			else if (value is UInt16)
			{
				WriteUI2Element(partManager, (ushort)value);
				partManager.XmlWriteManager.WriteEndElement();
			}
			else if (value is UInt32)
			{
				WriteUI4Element(partManager, (uint)value);
				partManager.XmlWriteManager.WriteEndElement();
			}
			else if (value is UInt64)
			{
				WriteUI8Element(partManager, (ulong)value);
				partManager.XmlWriteManager.WriteEndElement();
			}
			else if (value is Single)
			{
				WriteR4Element(partManager, (float)value);
				partManager.XmlWriteManager.WriteEndElement();
			}
			else if (value is Double)
			{
				WriteR8Element(partManager, (double)value);
				partManager.XmlWriteManager.WriteEndElement();
			}
			else if (value is Decimal)
			{
				WriteDecimalElement(partManager, (decimal)value);
				partManager.XmlWriteManager.WriteEndElement();
			}
		}

		/// <summary>
		/// Writes a value for element &lt;variant&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		/// <param name="value">Value to write.</param>
		public static void SaveVariant(XmlPartManagerBase partManager, object value)
		{
			// Opens <variant>, writes the inner value element, then closes <variant>. If SaveValue
			// writes nothing, the result is an empty <variant>.
			WriteVariantElement(partManager);
			SaveValue(partManager, value);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes a value for element &lt;vector&gt;.
		/// </summary>
		/// <param name="partManager">Part manager carrying the parsing context.</param>
		/// <param name="vector">Vector to serialize.</param>
		public static void SaveVector(XmlPartManagerBase partManager, CT_Vector vector)
		{
			// The size attribute is taken from the array length, including any slots that hold
			// null.
			WriteVectorElement(partManager, vector.BaseType, (uint)vector.Elements.Length);

			// For a variant vector, each element is wrapped in its own <variant>. For any other
			// base type the value elements are written directly inside <vector>, and their element
			// names come from each value's runtime type rather than from BaseType.
			if (vector.BaseType == ST_VectorBaseType.variant)
			{
				Utilities.ForEach(vector.Elements, e =>
				{
					SaveVariant(partManager, e);
				});
			}
			else
			{
				Utilities.ForEach(vector.Elements, e =>
				{
					SaveValue(partManager, e);
				});
			}

			// This closes the <vector> start tag left open by WriteVectorElement.
			partManager.XmlWriteManager.WriteEndElement();
		}

		#endregion Save Variant

		#endregion Read/Write methods

		#endregion Public and Internal methods and Properties
	}

	/// <summary>
	/// Represents the in-memory vector object.
	/// </summary>
	internal class CT_Vector : IVariantValueContainer
	{
		public readonly ST_VectorBaseType BaseType;
		public readonly object[] Elements;

		/// <summary>
		/// Creates a fixed-size vector whose slots start as null and are filled by index through
		/// SetValue while loading.
		/// </summary>
		public CT_Vector(int size, ST_VectorBaseType baseType = ST_VectorBaseType.variant)
		{
			this.BaseType = baseType;

			// The array length never changes after construction. Elements is readonly only as a
			// reference, and its slots are still assigned through SetValue.
			Elements = new object[size];
		}

		public CT_Vector(List<object> elements, ST_VectorBaseType baseType = ST_VectorBaseType.variant)
		{
			this.BaseType = baseType;

			// ToArray copies the list, so later changes to the list do not reach the vector. A
			// null list throws.
			Elements = elements.ToArray();
		}

		#region IVariantValueContainer Members

		void IVariantValueContainer.SetValue(object value, int index)
		{
			// The index must be within the size given at construction; any other index makes the
			// array store throw.
			Elements[index] = value;
		}

		#endregion
	}

}
