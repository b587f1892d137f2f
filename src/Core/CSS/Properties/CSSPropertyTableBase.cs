/*
 * A case-insensitive registry of CSS property definitions, which subclasses fill through the
 * protected Add and AddProp helpers. Every definition is stored by name in one lookup.
 * Single-value definitions also go into an ordered list, and each one receives its position in
 * that list as its index. GetProperty resolves a name and falls back to
 * UnknownPropertyDefinition.Instance for names that were never registered, while
 * GetSingleProperties yields the single definitions in the order they were added.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Documents.Core.CSS.Properties
{
	internal abstract class CSSPropertyTableBase
	{
		#region Methods

		public IEnumerable<SinglePropertyDefinitionBase> GetSingleProperties()
		{
			return _singleProperties;
		}

		public PropertyDefinitionBase GetProperty(string name)
		{
			PropertyDefinitionBase property;
			// The dictionary uses an invariant-culture, ignore-case comparer, so "COLOR" and
			// "color" find the same entry.
			if (_allProperties.TryGetValue(name, out property))
				return property;

			// Unregistered names get a shared placeholder instead of null, so callers never need a
			// null check.
			return UnknownPropertyDefinition.Instance;
		}

		protected static Func<T, object> IdentityConversion<T>()
		{
			// Suits properties whose parsed value is already the CSS value; value types are boxed
			// on return.
			return v => v;
		}

		protected T Add<T>(T definition)
			where T : PropertyDefinitionBase
		{
			// The indexer assignment means a duplicate name silently replaces the earlier lookup
			// entry.
			_allProperties[definition.Name] = definition;

			return definition;
		}

		protected SinglePropertyDefinition<T> AddProp<T>
		(
			string name,
			T initialValue,
			bool isInherited,
			TryParseValueDelegate<T> tryParseCallback,
			Func<T, object> toCSSValueCallback 
		)
		{
			// No computed-value callback is given, so the computed value is treated as
			// context-agnostic (true).
			return AddProp(name, initialValue, isInherited, tryParseCallback, toCSSValueCallback, null, true);
		}

		protected SinglePropertyDefinition<T> AddProp<T>
		(
			string name,
			T initialValue,
			bool isInherited,
			TryParseValueDelegate<T> tryParseCallback,
			Func<T, object> toCSSValueCallback,
			Func<Infragistics.Documents.Core.CSS.Cascading.CSSCascader, SinglePropertyDefinition<T>, T, T> getComputedValueCallback
		)
		{
			// Passing a callback marks the computed value as context-dependent (false).
			return AddProp(name, initialValue, isInherited, tryParseCallback, toCSSValueCallback, getComputedValueCallback, false);
		}

		protected SinglePropertyDefinition<T> AddProp<T>
		(
			string name,
			T initialValue,
			bool isInherited,
			TryParseValueDelegate<T> tryParseCallback,
			Func<T, object> toCSSValueCallback,
			Func<Infragistics.Documents.Core.CSS.Cascading.CSSCascader, SinglePropertyDefinition<T>, T, T> getComputedValueCallback,
			bool isComputedValueContextAgnostic
		)
		{
			// The index is the count before adding, so the first property gets 0 and the second
			// gets 1. This keeps each index equal to the list position, provided the Add call
			// below follows immediately.
			var definition = new SinglePropertyDefinition<T>(_singleProperties.Count, name, initialValue, isInherited, tryParseCallback, toCSSValueCallback, getComputedValueCallback, isComputedValueContextAgnostic);
			_singleProperties.Add(definition);

			return Add(definition);
		}

		protected SinglePropertyDefinition<T> AddProp<T>
			(
			string name,
			SinglePropertyDefinition<T> initialValueProperty,
			bool isInherited,
			TryParseValueDelegate<T> tryParseCallback,
			Func<T, object> toCSSValueCallback 
			)
		{
			// The initial value comes from another definition instead of a literal, and no
			// computed-value callback is passed.
			var definition = new SinglePropertyDefinition<T>(_singleProperties.Count, name, initialValueProperty, isInherited, tryParseCallback, toCSSValueCallback, null);
			_singleProperties.Add(definition);

			return Add(definition);
		}

		#endregion Methods

		#region Private Members

		private Dictionary<string, PropertyDefinitionBase> _allProperties = new Dictionary<string, PropertyDefinitionBase>(StringUtilities.StringComparerInvariantCultureIgnoreCase);
		private List<SinglePropertyDefinitionBase> _singleProperties = new List<SinglePropertyDefinitionBase>();

		#endregion Private Members
	}
}
