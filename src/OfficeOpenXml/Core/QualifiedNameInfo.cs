/*
 * Holds an XML qualified name as a prefix, a namespace URI and a local name, and builds a strict
 * string form of it for comparisons. GetStrictQualifiedName and ToCurrentConformance pass the
 * namespace through the document manager's ResolveStrictNamespaceUri when a manager is given.
 * CreateQualifiedName joins the namespace and local name with a slash and caches the joined
 * strings per thread. ToString gives the prefixed form rather than this namespace form.
 */
using System;
using System.Collections.Generic;
using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	internal struct QualifiedNameInfo
	{
		public static readonly QualifiedNameInfo Empty = new QualifiedNameInfo(null, null, null);

		public readonly string Prefix;

		public readonly string NamespaceURI;

		public readonly string LocalName;

		public QualifiedNameInfo(string prefix, string namespaceURI, 
			string localName)
		{
			// An empty prefix is stored as null, so ToString writes the bare local name rather
			// than ":name".
			if (prefix == string.Empty)
			{
				prefix = null;
			}

			this.Prefix = prefix;
			this.NamespaceURI = namespaceURI;
			this.LocalName = localName;
		}

		public override string ToString()
		{
			if (this.Prefix != null)
			{
				return this.Prefix + ":" + this.LocalName;
			}
			else
			{
				return this.LocalName;
			}
			
		}

		/// <summary>
		/// ThreadStatic gives each thread its own dictionary, so no locking is needed; the field
		/// starts null on every thread and is created on first use there.
		/// </summary>
		[ThreadStatic]
		private static Dictionary<ValueTuple<string, string>, string> _cachedQualifiedNames;

		private static string CreateQualifiedName(string namespaceUri, string localName)
		{
			if (string.IsNullOrEmpty(namespaceUri))
			{
				return localName;
			}

			if (_cachedQualifiedNames == null)
			{
				_cachedQualifiedNames = new Dictionary<ValueTuple<string, string>, string>();
			}

			string result;
			var key = ValueTuple.Create(namespaceUri, localName);
			if (!_cachedQualifiedNames.TryGetValue(key, out result))
			{
				// The cache key keeps the namespace as passed in, so "ns" and "ns/" get separate
				// entries with the same result; for example, ("ns", "x") gives "ns/x".
				if (namespaceUri[namespaceUri.Length - 1] != '/')
				{
					namespaceUri += "/";
				}

				result = namespaceUri + localName;
				_cachedQualifiedNames[key] = result;
			}

			return result;
		}

		public string GetStrictQualifiedName(OfficeDocumentManager documentManager)
		{
			if (this.NamespaceURI == null)
			{
				return this.LocalName;
			}

			if (documentManager == null)
			{
				return CreateQualifiedName(this.NamespaceURI, this.LocalName);
			}

			return CreateQualifiedName(documentManager.ResolveStrictNamespaceUri(this.NamespaceURI), this.LocalName);
		}

		public QualifiedNameInfo ToCurrentConformance(OfficeDocumentManager documentManager)
		{
			if (this.NamespaceURI == null)
			{
				return this;
			}

			if (documentManager == null)
			{
				return this;
			}

			return new QualifiedNameInfo(this.Prefix, 
				documentManager.ResolveStrictNamespaceUri(this.NamespaceURI),
				this.LocalName);
		}

		/// <summary>
		/// Only LocalName is checked, so a name with a prefix or namespace but no local name still
		/// counts as empty.
		/// </summary>
		public bool IsEmpty
		{
			get 
			{
				return this.LocalName == null;
			}
		}
	}
}
