/*
 * Base for properties that are not shorthands. It implements the cascade and style-attribute entry
 * points and chains the value stages declared abstract here: raw to declared, declared to
 * specified, specified to computed. A missing value is replaced by UnsetValue, which gives CSS
 * unset behaviour: inherit for inherited properties and initial for the rest.
 */
using System.Collections.Generic;
using Infragistics.Documents.Core.CSS.Cascading;
using Infragistics.Documents.Core.CSS.Selectors;

namespace Infragistics.Documents.Core.CSS.Properties
{
    internal abstract class SinglePropertyDefinitionBase : PropertyDefinitionBase
    {
        // The index to map in an array of declared values when cascading.
        private readonly int _indexInPropertyTable;

        protected SinglePropertyDefinitionBase(int indexInPropertyTable, string name) : base(name)
        {
            this._indexInPropertyTable = indexInPropertyTable;
        }

        /// <summary>
        /// Parses the raw value and adds it to the cascade with its origin, specificity and scope
        /// level. Values rejected by GetDeclaredValue are dropped without error.
        /// </summary>
        public sealed override void AddDeclaredValues(List<CSSCascader.DeclarationInfo> declarations, object valueRaw, DeclarationOrigin origin, SelectorSpecificity specificity, int scopeLevel)
        {
            object declaredValue = GetDeclaredValue(valueRaw);
            if (declaredValue != null)
                declarations.Add(new CSSCascader.DeclarationInfo(this, declaredValue, origin, specificity, scopeLevel));
        }

        /// <summary>
        /// A null declaration from CreateStyleDeclaration adds nothing to the style.
        /// </summary>
        protected sealed override void AddDeclaredValuesOnStyleAttributeCore(StyleDeclarationBlock style, object declaredValue, bool isImportant)
        {
            var declaration = CreateStyleDeclaration(declaredValue, isImportant);
            if (declaration != null)
                style.Add(declaration);
        }


        /// <summary>
        /// Reads this property's current value from the style being finalized, so
        /// FinalizingComputedStyle must be set. An absent value is computed as inherit or initial.
        /// </summary>
        public object GetComputedValue(CSSCascader cascader)
        {
            var specifiedValue = cascader.FinalizingComputedStyle.GetValue(Name) ?? UnsetValue;
            return GetComputedValue(cascader, specifiedValue);
        }

        /// <summary>
        /// Runs the full chain for one raw value. A value that cannot be parsed returns null.
        /// </summary>
        public object GetComputedValueFromRaw(CSSCascader cascader, object valueRaw)
        {
            object declaredValue = GetDeclaredValue(valueRaw);
            if (declaredValue == null)
                return null;

            return GetComputedValue(cascader, GetSpecifiedValue(declaredValue));
        }

        /// <summary>
        /// A missing dictionary or a missing entry for this name counts as unset.
        /// </summary>
        public object GetSpecifiedValue(Dictionary<string, object> cascadedValues)
        {
            object cascadedValue;
            if (cascadedValues == null || !cascadedValues.TryGetValue(Name, out cascadedValue))
            {
                return UnsetValue;
            }
            return GetSpecifiedValue(cascadedValue);
        }

        protected abstract StyleDeclaration CreateStyleDeclaration(object value, bool isImportant = false);

        public abstract object GetComputedInitialValue(CSSCascader cascader);

        public abstract object GetComputedValue(CSSCascader cascader, object specifiedValue);

        public abstract object GetDeclaredValue(object valueRaw);

        public abstract object GetSpecifiedValue(object cascadedValue);

        public int IndexInPropertyTable
        {
            get { return this._indexInPropertyTable; }
        }

        public abstract bool IsInherited { get; }

        protected string UnsetValue { get { return IsInherited ? "inherit" : "initial"; } }
    }
}
