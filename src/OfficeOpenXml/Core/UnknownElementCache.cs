/*
 * Stores a tree of XML elements in which each node keeps its name, text value, attributes,
 * children and an opaque round-trip tag. Lookups by name compare a caller-supplied strict name
 * with the strict name computed through GetStrictQualifiedName for each attribute or child. The
 * caller's string must therefore match what the same document manager produces. Attribute and
 * child lists are created on first access, and the Has properties check them without creating
 * them.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	[DebuggerDisplay("UnknownElementCache: {_elementName}")]
	internal class UnknownElementCache
	{
		#region Fields

		private List<AttributeValue> _attributes;

		private List<UnknownElementCache> _children;

		private readonly QualifiedNameInfo _elementName;

		/// <summary>
		/// Holds any object the caller attaches; this class never reads it.
		/// </summary>
		private object _roundTripTag;

		private string _value;

		#endregion Fields

		#region Constructor

		public UnknownElementCache(QualifiedNameInfo elementName,
			string value)
		{
			_elementName = elementName;
			_value = value;
		}

		#endregion Constructor
		#region Methods
		/// <summary>
		/// Scans the attributes in order and returns the first match, or null when there is none;
		/// reading Attributes here creates an empty list if there was none.
		/// </summary>
		public AttributeValue? GetAttribute(string strictAttributeName, OfficeDocumentManager documentManager)
		{
			foreach (var item in this.Attributes)
			{
				if (item.AttributeName.GetStrictQualifiedName(documentManager) == strictAttributeName)
				{
					return item;
				}
			}

			return null;
		}

		public UnknownElementCache GetChild(string strictElementName, OfficeDocumentManager documentManager)
		{
			return
				this.Children
				.Where(e => e.ElementName.GetStrictQualifiedName(documentManager) == strictElementName)
				.FirstOrDefault();
		}

		/// <summary>
		/// Deferred query over the live list, so children added before enumeration are included.
		/// </summary>
		public IEnumerable<UnknownElementCache> GetChildren(string strictElementName, OfficeDocumentManager documentManager)
		{
			return
				this.Children
				.Where(e => e.ElementName.GetStrictQualifiedName(documentManager) == strictElementName);
		}

		/// <summary>
		/// Depth-first and lazy: each matching child is yielded before its own matching
		/// descendants, the search continues below a match, and nothing runs until the result is
		/// enumerated.
		/// </summary>
		public IEnumerable<UnknownElementCache> GetDescendants(string strictElementName, OfficeDocumentManager documentManager)
		{
			foreach (var child in this.Children)
			{
				if (child.ElementName.GetStrictQualifiedName(documentManager) == strictElementName)
				{
					yield return child;
				}

				foreach (var item in child.GetDescendants(strictElementName, documentManager))
				{
					yield return item;
				}
			}
		}
		#endregion Methods

		#region Properties

		public List<AttributeValue> Attributes
		{
			get
			{
				if (_attributes == null)
				{
					_attributes = new List<AttributeValue>();
				}

				return _attributes;
			}
		}

		public bool HasAttributes
		{
			get
			{
				return _attributes != null && _attributes.Count != 0;
			}
		}

		public List<UnknownElementCache> Children
		{
			get
			{
				if (_children == null)
				{
					_children = new List<UnknownElementCache>();
				}

				return _children;
			}
		}

		public bool HasChildren
		{
			get
			{
				return _children != null && _children.Count != 0;
			}
		}

		public QualifiedNameInfo ElementName
		{
			get { return _elementName; }
		}

		public object RoundTripTag
		{
			get { return _roundTripTag; }
			set { _roundTripTag = value; }
		}

		public string Value
		{
			get { return _value; }
			set { _value = value; }
		} 

		#endregion Properties
	}
}
