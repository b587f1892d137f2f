/*
 * Splits a shorthand CSS value into values for its sub-properties, and in the other direction
 * folds sub-property declarations in a style block back into one shorthand declaration.
 * GetSubDeclarations handles CSS-wide keywords itself and passes value lists to ExpandValues.
 * ExpandValues matches values to sub-properties greedily, in declared order. When order is not
 * required, GetSubDeclarations retries the orderings built by PermuteValues. TryMergeSubProperties
 * first runs CanMergeSubProperties to check that the merged form would expand back to the same
 * values, then MergeSubPropertyValues removes the sub-declarations and inserts the shorthand.
 * Required properties and dependent pairs, set through the chaining setters after construction,
 * constrain both directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Documents.Core.CSS.Cascading;
using Infragistics.Documents.Core.CSS.Selectors;
using Infragistics.Documents.Core.CSS.Values;
using Infragistics.Documents.Core.Html;

namespace Infragistics.Documents.Core.CSS.Properties
{
    internal class ShorthandPropertyDefinition : ShorthandPropertyDefinitionBase
    {
        // Use thread-static variables to minimize allocation.
        [ThreadStatic]
        private static HashSet<PropertyDefinitionBase> _pendingDependentPropertiesInMerge;
        [ThreadStatic]
        private static List<SinglePropertyDefinitionBase> _skippedSubPropertiesInMerge;

        /// <summary>
        /// When false, GetSubDeclarations may retry a value list in permuted order if the given
        /// order does not expand.
        /// </summary>
        private readonly bool _isOrderRequired;

        /// <summary>
        /// Pairs of two sub-properties that only allow a combination of one specified value and one initial value.
        /// </summary>
        /// <remarks>
        /// For example, <code>text-decoration-thickness</code> and <code>text-underline-offset</code> are defined
        /// as dependent property pairs, so that the <code>inherit</code> and <code>unset</code> values are only
        /// allowed in a form like <code>text-underline: var(--x) inherit</code>, and not <code>text-underline: inherit var(--x)</code>
        /// or   e.g. <code>text-underline: var(--x) inherit initial</code>.
        /// </remarks>
        private readonly Dictionary<PropertyDefinitionBase, PropertyDefinitionBase> _dependentPropertyPairs;

        /// <summary>Set of sub-properties that require a specified value.</summary>
        /// <remarks>
        /// <p class="body">
        /// For example, the <code>background-size</code> property requires <em>a post-style identifier token</em>
        /// to disambiguate if a valid dimension token of a value in the <code>background-position</code> shorthand should
        /// be considered part of the <code>background-position</code> property value or the <code>background-size</code> value.
        /// If there is no <em>post-style identifier token</em>, then the <code>background-position</code> property value
        /// should use <code>initial</code> (<code>center</code>).
        /// </p>
        /// </remarks>
        private readonly HashSet<PropertyDefinitionBase> _requiredProperties;

        /// <summary>
        /// Defaults to a strict order, so values are matched to sub-properties only in the order
        /// they are written.
        /// </summary>
        public ShorthandPropertyDefinition(string name, params PropertyDefinitionBase[] subProperties)
            : this(name, true, subProperties)
        {

        }

        public ShorthandPropertyDefinition(string name, bool isOrderRequired, params PropertyDefinitionBase[] subProperties)
            : base(name, subProperties)
        {
            _isOrderRequired = isOrderRequired;
            _dependentPropertyPairs = new Dictionary<PropertyDefinitionBase, PropertyDefinitionBase>();
            _requiredProperties = new HashSet<PropertyDefinitionBase>();
        }

        /// <summary>
        /// Returns sub-property/value pairs for one shorthand value, or nothing when it cannot be
        /// expanded. A value that is not an array is treated as a one-item list. The sequence is
        /// lazy, so the work runs only as callers enumerate it.
        /// </summary>
        protected override IEnumerable<KeyValuePair<PropertyDefinitionBase, object>> GetSubDeclarations(object value, bool isValueRaw)
        {
            var values = value as object[];
            if (values == null)
                values = new[] {value};

            if (values.Length == 0)
                yield break;

            if (values.Length == 1)
            {
                object subValue = values[0];
                // A lone CSS-wide keyword such as inherit goes to every entry in SubProperties
                // unchanged.
                if (CSSUtilities.IsCSSWideValue(subValue, true))
                {
                    for (int i = 0; i < SubProperties.Length; i++)
                    {
                        yield return new KeyValuePair<PropertyDefinitionBase, object>(SubProperties[i], subValue);
                    }
                    yield break;
                }

                subValue = null;
            }
            else
            {
                // A CSS-wide keyword mixed with other values invalidates the whole shorthand, so
                // nothing is yielded.
                for (int i = 0; i < values.Length; i++)
                {
                    if (CSSUtilities.IsCSSWideValue(values[i], true))
                        yield break;
                }
            }

            // A single value that is not a keyword also reaches this point, as a one-item list.
            var subValues = ExpandValues(values, isValueRaw);
            if (subValues != null)
            {
                foreach (var keyValuePair in subValues)
                    yield return keyValuePair;
                yield break;
            }

            // Permutations are tried only for order-free shorthands with two or more values.
            // PermuteValues also needs two or more items, because its Aggregate over an empty
            // range throws.
            if (_isOrderRequired || values.Length < 2)
                yield break;

            // The first permuted ordering that expands wins. The given order was already tried
            // above.
            foreach (var permutedValue in PermuteValues(values))
            {
                subValues = ExpandValues(permutedValue.ToArray(), isValueRaw);
                if (subValues == null)
                    continue;

                foreach (var keyValuePair in subValues)
                    yield return keyValuePair;

                yield break;
            }
        }

        /// <summary>
        /// Lazily produces n! orderings of items, where the count is the product 2·3·…·n. Index p
        /// builds an ordering by starting from the first item and inserting item k (k ≥ 1) at
        /// position p % (k + 1). For a, b, c: p = 0 inserts every item at the front, giving c, b,
        /// a. p = 1 gives a, b and then a, c, b.
        /// </summary>
        private static IEnumerable<IEnumerable<T>> PermuteValues<T>(IEnumerable<T> items)
        {
            int count = items.Count();

            var permutationCount = Enumerable.Range(2, count - 1).Aggregate((a, b) => a * b);

            return Enumerable.Range(0, permutationCount)
                .Select(p => new
                {
                    mod = p,
                    mods = Enumerable.Range(2, count - 1).Select(m => p % m).ToArray()
                })
                .Select(a => a.mods.Aggregate(items.Take(1).ToArray(),
                            (s, i) => s.Take(i)
                                .Concat(items.Skip(s.Length).Take(1))
                                .Concat(s.Skip(i)).ToArray()));
        }

        /// <summary>
        /// Marks sub-properties that must get a specified value. ExpandValues fails instead of
        /// giving them initial, and CanMergeSubProperties refuses to merge when one is absent.
        /// Returns this for chaining.
        /// </summary>
        public ShorthandPropertyDefinition SetRequiredProperties(params PropertyDefinitionBase[] requiredProperties)
        {
            _requiredProperties.UnionWith(requiredProperties);
            return this;
        }

        /// <summary>
        /// Links two sub-properties in both directions. Dictionary.Add throws if a key is already
        /// present, so each property can belong to only one pair, and pairing a property with
        /// itself throws on the second Add.
        /// </summary>
        public ShorthandPropertyDefinition SetDependentPropertyPair(PropertyDefinitionBase property1, PropertyDefinitionBase property2)
        {
            _dependentPropertyPairs.Add(property1, property2);
            _dependentPropertyPairs.Add(property2, property1);
            return this;
        }

        /// <summary>
        /// Expands multiple values to sub-property keys.
        /// </summary>
        /// <param name="values"></param>
        /// <param name="areValuesRaw"></param>
        /// <returns>Returns the list of expanded sub-properties and values, or <code>null</code> if they don't match the values.</returns>
        /// <remarks>
        /// Since this function requires <code>values</code> to have more than one value, do not use this function to check single values.
        /// </remarks>
        private List<KeyValuePair<PropertyDefinitionBase, object>> ExpandValues(object[] values, bool areValuesRaw)
        {
            var subDeclarations = new List<KeyValuePair<PropertyDefinitionBase, object>>();
            HashSet<PropertyDefinitionBase> specifiedDependentProperties = null;

            int valuesIndex = 0;
            // Precondition: values is non-empty, which GetSubDeclarations ensures before calling.
            object value = values[valuesIndex];

            // Greedy left-to-right matching over every sub-property but the last. A value goes to
            // the first property that accepts it. Properties that do not accept it get initial,
            // and the value waits for the next property. Example: for sub-properties A, B, C and
            // values x, y, where only B accepts x and C accepts y, the result is A = initial, B =
            // x, C = y.
            for (int i = 0; i < SubProperties.Length - 1; i++)
            {
                var property = SubProperties[i];
                // Raw input is tested by parsing and typed input by a type check, chosen by
                // areValuesRaw.
                bool matches = !"initial".Equals(value) && (areValuesRaw ? property.CanParseSingleValue(value) : property.CanConvertSingleValueToCSSValue(value));
                if (!matches)
                {
                    // A required property cannot be left at initial, so this ordering fails.
                    if (_requiredProperties.Contains(property))
                        return null;
                    subDeclarations.Add(new KeyValuePair<PropertyDefinitionBase, object>(property, "initial"));
                    continue;
                }

                // Records which paired properties got a value, for the partner check at the end.
                if (_dependentPropertyPairs.ContainsKey(property))
                {
                    if (specifiedDependentProperties == null)
                        specifiedDependentProperties = new HashSet<PropertyDefinitionBase>();
                    specifiedDependentProperties.Add(property);
                }

                subDeclarations.Add(new KeyValuePair<PropertyDefinitionBase, object>(property, value));
                
                if (++valuesIndex >= values.Length)
                {
                    // Sentinel: the string initial fails the match test above, so every remaining
                    // property before the last gets initial, or fails the expansion if it is
                    // required.
                    value = "initial";
                    continue;
                }

                value = values[valuesIndex];
            }

            var lastProperty = SubProperties[SubProperties.Length - 1];
            // Counts the values still unassigned, all of which go to the last sub-property. With
            // one left it gets that value, and with several it gets them as an array. For example,
            // 3 values with 1 consumed give the last property a two-item array.
            int lastValueIndex = values.Length - valuesIndex;
            if (lastValueIndex > 0)
            {
                // Ensure the last sub-property has a value.
                object lastValue;
                if (lastValueIndex == 1)
                {
                    lastValue = values[valuesIndex];
                }
                else
                {
                    var remainingValues = new object[lastValueIndex];
                    Array.Copy(values, valuesIndex, remainingValues, 0, lastValueIndex);
                    lastValue = remainingValues;
                }
                // The last property must accept whatever is left. Otherwise values would go
                // unassigned, so the ordering fails.
                bool matches = areValuesRaw ? lastProperty.CanParseSingleValue(lastValue) : lastProperty.CanConvertSingleValueToCSSValue(lastValue);
                if (matches)
                {
                    if (_dependentPropertyPairs.ContainsKey(lastProperty))
                    {
                        if (specifiedDependentProperties == null)
                            specifiedDependentProperties = new HashSet<PropertyDefinitionBase>();
                        specifiedDependentProperties.Add(lastProperty);
                    }
                    subDeclarations.Add(new KeyValuePair<PropertyDefinitionBase, object>(lastProperty, lastValue));
                }
                else
                {
                    return null;
                }
            }
            else
            {
                // Ensure the last sub-property has a value.
                if (_requiredProperties.Contains(lastProperty))
                    return null;

                subDeclarations.Add(new KeyValuePair<PropertyDefinitionBase, object>(lastProperty, "initial"));
            }

            // Each paired property that got a value needs its partner to have one too. A pair with
            // only one side specified rejects the expansion.
            if (specifiedDependentProperties != null)
            {
                foreach (var p in specifiedDependentProperties)
                {
                    if (!specifiedDependentProperties.Contains(_dependentPropertyPairs[p]))
                        return null;
                }
            }

            return subDeclarations;
        }

        /// <summary>
        /// Returns the merged declaration, already inserted into style, or null when the
        /// sub-declarations cannot be written as this shorthand.
        /// </summary>
        public override StyleDeclaration TryMergeSubProperties(
            CSSCascader cascader,
            StyleDeclarationBlock style,
            CSSComputedStyleBase computedStyle)
        {
            if (!CanMergeSubProperties(cascader, style, computedStyle))
                return null;

            return MergeSubPropertyValues(cascader, style);
        }

        /// <summary>
        /// Decides whether the sub-declarations in style can be folded into this shorthand so that
        /// expanding it again gives each sub-property the same value. Sub-properties are visited in
        /// declared order. Absent ones and pending pair partners are tracked in the thread-static
        /// scratch collections, which are cleared on entry.
        /// </summary>
        private bool CanMergeSubProperties(
            CSSCascader cascader,
            StyleDeclarationBlock style,
            CSSComputedStyleBase computedStyle)
        {
            // Reuses the per-thread collections after clearing them, so a previous pass that
            // returned early leaves nothing behind.
            if (_pendingDependentPropertiesInMerge == null)
                _pendingDependentPropertiesInMerge = new HashSet<PropertyDefinitionBase>();
            else
                _pendingDependentPropertiesInMerge.Clear();

            if (_skippedSubPropertiesInMerge == null)
                _skippedSubPropertiesInMerge = new List<SinglePropertyDefinitionBase>();
            else
                _skippedSubPropertiesInMerge.Clear();

            bool? isImportant = null;
            foreach (var subProperty in SubProperties)
            {
                // Delimiter placeholders have no declaration of their own. MergeSubPropertyValues
                // writes them separately.
                if (subProperty is DelimiterPlaceholderProperty)
                    continue;

                var declaration = style[subProperty.Name];
                object subValue;
                if (declaration == null)
                {
                    if (_requiredProperties.Contains(subProperty))
                        return false;

                    var singleProperty = subProperty as SinglePropertyDefinitionBase;
                    // Leaving a sub-property out of a shorthand resets it to initial, whereas an
                    // absent inherited property would inherit, so the merge is refused.
                    if (singleProperty == null || singleProperty.IsInherited)
                        return false; // inherit cannot be mixed with shorthand properties

                    var initialValue = singleProperty.GetComputedInitialValue(cascader);

                    var computedValue = computedStyle != null ? computedStyle.GetValue(singleProperty.Name) : null;
                    if (computedValue != null && !CSSValueEqualityComparer.Instance.Equals(computedValue, initialValue))
                        return false; // If the computed value is inherited from a parent element and it is not the same as the value from the CSSPropertyTable, it has to be serialized explicitly in the shorthand property.

                    // An omitted value is implied as initial when the shorthand is expanded again.
                    _skippedSubPropertiesInMerge.Add(singleProperty);
                    subValue = "initial";
                }
                else
                {
                    // ExpandValues gives a value to the first sub-property that accepts it. If an
                    // earlier omitted property could parse this value, the merged shorthand would
                    // hand the value to that property instead.
                    for (int i = 0; i < _skippedSubPropertiesInMerge.Count; i++)
                    {
                        if (_skippedSubPropertiesInMerge[i].CanParseSingleValue(declaration.Value))
                            return false;
                    }

                    // Only omissions since the last present value matter, because expansion
                    // resumes after the property that took that value.
                    _skippedSubPropertiesInMerge.Clear();

                    // All present sub-declarations must share one !important flag, since the
                    // shorthand carries only one.
                    if (!isImportant.HasValue)
                        isImportant = declaration.IsImportant;
                    else if (isImportant.GetValueOrDefault() != declaration.IsImportant)
                        return false;

                    subValue = declaration.Value;
                }

                // Only font-family may hold a value list. Any other array value prevents merging.
                if (subValue is object[] && subProperty != CSSPropertyTable.FontFamily)
                    return false;

                PropertyDefinitionBase relativeSubProperty;
                // This is the second member of a pair: its partner was seen earlier, so the pair
                // is complete.
                if (_pendingDependentPropertiesInMerge.Remove(subProperty))
                    continue;

                if (_dependentPropertyPairs.TryGetValue(subProperty, out relativeSubProperty)
                    && !(relativeSubProperty is DelimiterPlaceholderProperty))
                {
                    _pendingDependentPropertiesInMerge.Add(relativeSubProperty);
                }
            }

            // Succeeds only if each expected partner was reached later in the same pass.
            bool result = _pendingDependentPropertiesInMerge.Count == 0;
            _pendingDependentPropertiesInMerge.Clear();
            _skippedSubPropertiesInMerge.Clear();
            return result;
        }

        /// <summary>
        /// Builds the shorthand value list in sub-property order, removing each sub-declaration
        /// from style. The merged declaration is inserted where the earliest sub-declaration stood.
        /// Absent sub-properties are left out, since expansion fills them with initial.
        /// </summary>
        private StyleDeclaration MergeSubPropertyValues(CSSCascader cascader, StyleDeclarationBlock style)
        {
            var mergedValues = new List<object>();

            int mergeIndex = int.MaxValue;
            bool isImportant = false;
            for (int i = 0; i < SubProperties.Length; i++)
            {
                var subProperty = SubProperties[i];
                if (subProperty is DelimiterPlaceholderProperty)
                {
                    PropertyDefinitionBase relatedProperty;
                    // A placeholder paired with a property is written only when that property is
                    // declared in style.
                    if (_dependentPropertyPairs.TryGetValue(subProperty, out relatedProperty))
                    {
                        if (style[relatedProperty.Name] == null)
                            continue;
                    }
                    // The placeholder's name is written as a literal token between the values.
                    mergedValues.Add(subProperty.Name);
                    continue;
                }
                var declIndex = style.IndexOf(subProperty.Name);
                if (declIndex < 0)
                    continue;

                var decl = style[declIndex];
                // CanMergeSubProperties has checked that importance agrees, so the last flag read
                // stands for all of them.
                isImportant = decl.IsImportant;
                // Indices shift after each RemoveAt, but the smallest index seen is still the slot
                // of the earliest declaration. For example, declarations at 2 and 5 give 2
                // whichever is removed first.
                mergeIndex = Math.Min(mergeIndex, declIndex);
                style.RemoveAt(declIndex);

                var subValues = decl.Value as object[];
                if (subValues != null)
                {
                    mergedValues.AddRange(subValues);
                    // A list value, such as font-family, is spread into the merged list and ends
                    // the loop. Sub-properties after it are neither merged nor removed.
                    break;
                }

                mergedValues.Add(decl.Value);
            }

            // No declaration and no placeholder was found, so style is left unchanged.
            if (mergedValues.Count == 0)
                return null;

            var mergedDecl = new StyleDeclaration(this.Name, mergedValues.ToArray(), isImportant);
            style.Insert(mergeIndex, mergedDecl);
            return mergedDecl;
        }
    }
}
