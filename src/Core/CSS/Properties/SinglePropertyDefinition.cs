/*
 * Defines a single CSS property whose values have type T and takes it through the value stages.
 * Raw text is parsed into a declared value, CSS-wide keywords are resolved to inherited or initial
 * values, and the computed value is derived through a callback. The initial value is either a
 * fixed T or, with the second public constructor, taken from another property's value on the same
 * element. When the computed-value callback does not depend on the cascader, the computed initial
 * value is worked out once at construction. The GetValue overloads read finished values from a
 * computed style, with a fallback.
 */
using System.Diagnostics;
using Infragistics.Documents.Core.CSS.Cascading;

namespace Infragistics.Documents.Core.CSS.Properties
{
    internal class SinglePropertyDefinition<T> : SinglePropertyDefinitionBase
    {
        /// <summary>
        /// False when the initial value comes from _initialValueProperty.
        /// </summary>
        private readonly bool _hasInitialValue;

        private readonly bool _isComputedValueContextAgnostic;

        private readonly bool _isInherited;

        /// <summary>The initial value of this property.</summary>
        private readonly T _initialValue;

        /// <summary>Pre-computed initial value on definition.</summary>
        /// <remarks>
        /// Only used when the computed value is not dependent on the context.
        /// 
        /// To determine if a property is context-agnostic, the computed value callback should be reviewed and make sure if it uses the context state to get the computed result.
        /// 
        /// Additionally, if this property is a <em>history-dependent property</em>, it cannot be context-agnostic.
        /// </remarks>
        private readonly object _initialValueComputed;

        /// <summary>The property to reference its own initial value when not specified.</summary>
        private readonly SinglePropertyDefinition<T> _initialValueProperty;

        /// <summary>
        /// Turns a specified T into its computed form, given the cascader and this property.
        /// Context-agnostic properties call it once with a null cascader.
        /// </summary>
        private readonly System.Func<CSSCascader, SinglePropertyDefinition<T>, T, T> _getComputedValueCallback;

        private readonly TryParseValueDelegate<T> _tryParseCallback;

        /// <summary>The callback method used to get the CSS value from the typed value.</summary>
        private readonly System.Func<T, object> _toCSSValueCallback;

        private SinglePropertyDefinition(
            int indexInPropertyTable,
            string name,
            bool isInherited,
            TryParseValueDelegate<T> tryParseCallback,
            System.Func<T, object> toCSSValueCallback,
            System.Func<CSSCascader, SinglePropertyDefinition<T>, T, T> getComputedValueCallback,
            bool isComputedValueContextAgnostic)
            : base(indexInPropertyTable, name)
        {
            // Without a callback, the computed value equals the specified value.
            _getComputedValueCallback = getComputedValueCallback ?? ((c, p, s) => s);
            _isComputedValueContextAgnostic = isComputedValueContextAgnostic;
            _isInherited = isInherited;
            _toCSSValueCallback = toCSSValueCallback;
            _tryParseCallback = tryParseCallback;
        }

        public SinglePropertyDefinition(
            int indexInPropertyTable,
            string name,
            T initialValue,
            bool isInherited,
            TryParseValueDelegate<T> tryParseCallback,
            System.Func<T, object> toCSSValueCallback,
            System.Func<CSSCascader, SinglePropertyDefinition<T>, T, T> getComputedValueCallback,
            bool isComputedValueContextAgnostic)
            : this(
                indexInPropertyTable,
                name,
                isInherited,
                tryParseCallback,
                toCSSValueCallback,
                getComputedValueCallback,
                isComputedValueContextAgnostic)
        {
            _hasInitialValue = true;
            _initialValue = initialValue;

            // Computed once here with a null cascader, so the callback must not use the cascader
            // when the flag is set. A null result leaves the field null, and
            // GetComputedInitialValue then computes the value on each call.
            if (isComputedValueContextAgnostic)
                _initialValueComputed = _getComputedValueCallback(null, this, _initialValue);
        }

        public SinglePropertyDefinition(
            int indexInPropertyTable,
            string name,
            SinglePropertyDefinition<T> initialValueProperty,
            bool isInherited,
            TryParseValueDelegate<T> tryParseCallback,
            System.Func<T, object> toCSSValueCallback,
            System.Func<CSSCascader, SinglePropertyDefinition<T>, T, T> getComputedValueCallback)
            : this(
                indexInPropertyTable,
                name,
                isInherited,
                tryParseCallback,
                toCSSValueCallback,
                getComputedValueCallback,
                false)
        {
            // _initialValue stays default(T) here, and InitialValue returns that.
            _initialValueProperty = initialValueProperty;
        }

        public override bool CanConvertSingleValueToCSSValue(object declaredValue)
        {
            // A type check only: no parsing takes place.
            return declaredValue is T;
        }

        public override bool CanParseSingleValue(object valueRaw)
        {
            T value;
            return _tryParseCallback(valueRaw, out value);
        }

        protected override StyleDeclaration CreateStyleDeclaration(object value, bool isImportant = false)
        {
            // Typed values are serialized through the to-CSS callback. Anything else is stored
            // unchanged, and the assertion checks it only in debug builds.
            if (value is T)
                return new StyleDeclaration(Name, _toCSSValueCallback((T)value), isImportant);

            System.Diagnostics.Debug.Assert(CSSUtilities.IsCSSWideValue(value, true), "You can pass only CSS-wide keywords and typed values.");
            return new StyleDeclaration(Name, value, isImportant);
        }

        /// <summary>
        /// Resolution order: the precomputed value, then the fixed initial value run through the
        /// callback, then the referenced property.
        /// </summary>
        public override object GetComputedInitialValue(CSSCascader cascader)
        {
            if (_initialValueComputed != null)
                return _initialValueComputed;

            if (_hasInitialValue)
                return _getComputedValueCallback(cascader, this, _initialValue);

            if (_initialValueProperty != null)
            {
                // Prefers the referenced property's value on the element being finalized, run
                // through this property's callback. Failing that, it uses the referenced
                // property's own computed initial value, which goes through that property's
                // callback, not this one.
                if (cascader.FinalizingComputedStyle != null)
                {
                    var computedValue = cascader.FinalizingComputedStyle.GetValue(_initialValueProperty.Name);
                    if (computedValue is T)
                        return _getComputedValueCallback(cascader, this, (T)computedValue);
                }

                return _initialValueProperty.GetComputedInitialValue(cascader);
            }

            return null;
        }

        public override object GetComputedValue(CSSCascader cascader, object specifiedValue)
        {
            // The 'inherit' CSS-wide keyword computes to the inherited value.
            if (StringUtilities.StringComparerInvariantCultureIgnoreCase.Equals(specifiedValue as string, "inherit"))
            {
                // With no parent style or no parent value, inherit behaves as initial.
                var parentStyle = cascader.FinalizingComputedStyleParent;
                if (parentStyle != null)
                {
                    var parentValue = parentStyle.GetValue(Name);
                    if (parentValue != null)
                        return parentValue;
                }

                specifiedValue = "initial";
            }

            // Null or initial, in any letter case, becomes the initial value before it is
            // computed.
            if (specifiedValue == null || StringUtilities.StringComparerInvariantCultureIgnoreCase.Equals(specifiedValue as string, "initial"))
                specifiedValue = GetInitialValue(cascader.FinalizingComputedStyle);

            // Values not of type T, such as keywords left over from earlier stages, have no
            // computed value.
            if (!(specifiedValue is T))
                return null;

            return _getComputedValueCallback(cascader, this, (T)specifiedValue);
        }

        public override object GetDeclaredValue(object valueRaw)
        {
            // CSS-wide keywords pass through unparsed. The second argument is false only for the
            // two counter properties.
            if (CSSUtilities.IsCSSWideValue(valueRaw, !CanUseUnsetValue))
                return valueRaw;

            T value;
            if (_tryParseCallback(valueRaw, out value))
                return value;

            // Null means the raw value is rejected, and SinglePropertyDefinitionBase then adds no
            // declaration.
            return null;
        }

        public override object GetSpecifiedValue(object cascadedValue)
        {
            // For every property except the counter ones, unset becomes inherit or initial
            // depending on IsInherited.
            if (!CanUseUnsetValue && StringUtilities.StringComparerInvariantCultureIgnoreCase.Equals(cascadedValue as string, "unset"))
                cascadedValue = UnsetValue;

            return cascadedValue;
        }

        public T GetValue(Infragistics.Documents.Core.Html.HtmlNode element)
        {
            // Falls back to InitialValue when the element's style has no value of type T.
            return GetValue(element.ComputedStyle, InitialValue);
        }

        public T GetValue(Infragistics.Documents.Core.Html.HtmlNode element, T defaultValue)
        {
            return GetValue(element.ComputedStyle, defaultValue);
        }

        public T GetValue(CSSComputedStyleBase computedStyle)
        {
            return GetValue(computedStyle, InitialValue);
        }

        public T GetValue(CSSComputedStyleBase computedStyle, T defaultValue)
        {
            // A null style, a missing value or a value of another type returns defaultValue.
            if (computedStyle != null)
            {
                var storedValue = computedStyle.GetValue(Name);
                if (storedValue is T)
                    return (T)storedValue;
            }

            return defaultValue;
        }

        /// <summary>
        /// Like GetComputedInitialValue, but returns the value before the computed-value callback.
        /// With a referenced property, computedStyle must not be null.
        /// </summary>
        private object GetInitialValue(CSSComputedStyleBase computedStyle)
        {
            if (_hasInitialValue)
                return _initialValue;

            if (_initialValueProperty != null)
            {
                var computedValue = computedStyle.GetValue(_initialValueProperty.Name);
                if (computedValue is T)
                    return (T)computedValue;

                return _initialValueProperty.GetInitialValue(computedStyle);
            }

            return null;
        }

        private bool CanUseUnsetValue
        {
            get
            {
                // Compares references against the two counter entries in CSSPropertyTable.
                return (object)this == CSSPropertyTable.CounterIncrement || (object)this == CSSPropertyTable.CounterReset;
            }
        }

        public T InitialValue
        {
            get { return _initialValue; }
        }

        public override bool IsInherited
        {
            get { return _isInherited; }
        }
    }
}
