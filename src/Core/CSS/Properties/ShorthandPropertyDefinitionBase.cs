/*
 * Common base for shorthand properties: it holds the ordered sub-property list and routes a
 * shorthand declaration to its sub-properties. Derived classes supply GetSubDeclarations to split
 * a value. The sealed AddDeclared paths pass each resulting pair on to its sub-property: raw text
 * for the cascade, and typed values for style attributes. A value counts as a single value when
 * any sub-property accepts it, which lets a shorthand serve as a sub-property of another
 * shorthand.
 */
using System.Collections.Generic;
using Infragistics.Documents.Core.CSS.Cascading;
using Infragistics.Documents.Core.CSS.Selectors;

namespace Infragistics.Documents.Core.CSS.Properties
{
    internal abstract class ShorthandPropertyDefinitionBase : PropertyDefinitionBase
    {
        /// <summary>
        /// Order matters, because expansion and merging in derived classes follow this array.
        /// </summary>
        public readonly PropertyDefinitionBase[] SubProperties;

        protected ShorthandPropertyDefinitionBase(string name, params PropertyDefinitionBase[] subProperties)
            : base(name)
        {
            this.SubProperties = subProperties;

            // Each sub-property is told about its shorthand while the base is constructed.
            foreach (var subProperty in subProperties)
                subProperty.OnAddedToShorthandProperty(this);
        }

        /// <summary>
        /// Adds each part of the expanded raw value to the cascade as if it were declared on that
        /// sub-property. A value that cannot be expanded adds nothing.
        /// </summary>
        public sealed override void AddDeclaredValues(List<CSSCascader.DeclarationInfo> declarations, object valueRaw, DeclarationOrigin origin, SelectorSpecificity specificity, int scopeLevel)
        {
            foreach (var subDeclaration in GetSubDeclarations(valueRaw, true))
                subDeclaration.Key.AddDeclaredValues(declarations, subDeclaration.Value, origin, specificity, scopeLevel);
        }

        protected sealed override void AddDeclaredValuesOnStyleAttributeCore(StyleDeclarationBlock style, object declaredValue, bool isImportant)
        {
            foreach (var subDeclaration in GetSubDeclarations(declaredValue, false))
                subDeclaration.Key.AddDeclaredValuesOnStyle(style, subDeclaration.Value, isImportant);
        }

        /// <summary>
        /// A value list is never a single value. Otherwise the answer is true as soon as one
        /// sub-property accepts the value.
        /// </summary>
        public override bool CanConvertSingleValueToCSSValue(object declaredValue)
        {
            var values = declaredValue as object[];
            if (values != null)
                return false;

            for (int i = 0; i < SubProperties.Length; i++)
            {
                if (SubProperties[i].CanConvertSingleValueToCSSValue(declaredValue))
                    return true;
            }
            return false;
        }

        public override bool CanParseSingleValue(object value)
        {
            var values = value as object[];
            if (values != null)
                return false;

            for (int i = 0; i < SubProperties.Length; i++)
            {
                if (SubProperties[i].CanParseSingleValue(value))
                    return true;
            }
            return false;
        }

        protected abstract IEnumerable<KeyValuePair<PropertyDefinitionBase, object>> GetSubDeclarations(object value, bool isValueRaw);

        /// <summary>
        /// By default this shorthand is never merged back from its sub-properties.
        /// </summary>
        public virtual StyleDeclaration TryMergeSubProperties(CSSCascader cascader, StyleDeclarationBlock style, CSSComputedStyleBase computedStyle)
        {
            return null;
        }
    }
}
