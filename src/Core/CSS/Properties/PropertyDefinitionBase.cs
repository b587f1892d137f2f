/*
 * Base type for every property definition. It holds the name and records which shorthand
 * properties contain the definition. Subclasses decide whether a raw or declared value applies,
 * and how values go into a cascade declaration list or a style block. Shorthand back-references
 * are recorded through OnAddedToShorthandProperty. The list stays null until the first one is
 * recorded, so IsInShorthandProperty reports false and GetOwningShorthandProperties yields nothing
 * until then.
 */
using System.Collections.Generic;
using System.Linq;
using Infragistics.Documents.Core.CSS.Cascading;
using Infragistics.Documents.Core.CSS.Selectors;
using Infragistics.Documents.Core.CSS.Values;

namespace Infragistics.Documents.Core.CSS.Properties
{
	internal abstract class PropertyDefinitionBase
	{
		#region Members

		/// <summary>
		/// Created on first use, so definitions that belong to no shorthand never allocate a list.
		/// </summary>
		private List<ShorthandPropertyDefinitionBase> _owningShorthandProperties;

		#endregion Members

		#region Public Members

		public readonly string Name;

		#endregion Public Members

		#region Constructors

		protected PropertyDefinitionBase(string name)
		{
			this.Name = name;
		}

		#endregion Constructors

		#region Methods

		public abstract void AddDeclaredValues(List<CSSCascader.DeclarationInfo> declarations, object valueRaw, DeclarationOrigin origin, SelectorSpecificity specificity, int scopeLevel);

		public void AddDeclaredValuesOnStyle(StyleDeclarationBlock style, object declaredValue, bool isImportant = false)
		{
			// A null value is dropped here, so the core implementations never receive null.
			if (declaredValue != null)
				AddDeclaredValuesOnStyleAttributeCore(style, declaredValue, isImportant);
		}

		protected abstract void AddDeclaredValuesOnStyleAttributeCore(StyleDeclarationBlock style, object declaredValue, bool isImportant);

		public abstract bool CanConvertSingleValueToCSSValue(object declaredValue);

		public abstract bool CanParseSingleValue(object valueRaw);

		public IEnumerable<ShorthandPropertyDefinitionBase> GetOwningShorthandProperties()
		{
			if (_owningShorthandProperties == null)
				return Enumerable.Empty<ShorthandPropertyDefinitionBase>();

			return _owningShorthandProperties;
		}

		public void OnAddedToShorthandProperty(ShorthandPropertyDefinitionBase property)
		{
			if (_owningShorthandProperties == null)
				_owningShorthandProperties = new List<ShorthandPropertyDefinitionBase>();

			// There is no duplicate check, so registering the same shorthand twice lists it twice.
			_owningShorthandProperties.Add(property);
		}

		public override string ToString()
		{
			return "Property: " + Name;
		} 

		#endregion Methods

		#region Properties

		/// <summary>
		/// Indicates whether this is a known property or not.
		/// </summary>
		public virtual bool IsKnown
		{
			// Subclasses may override this to report an unknown property.
			get { return true; }
		}

		/// <summary>
		/// Indicates whether this property belongs to a <see cref="ShorthandPropertyDefinitionBase"/>.
		/// </summary>
		public bool IsInShorthandProperty
		{
			// True once any shorthand has registered itself.
			get { return _owningShorthandProperties != null; }
		}

		#endregion Properties
	}
}
