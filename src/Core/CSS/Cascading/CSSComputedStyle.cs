/*
 * Holds a CSS style as a dictionary of property values keyed by name, and compares styles by those
 * values. CSSComputedStyle first stores a specified value for every single property the context
 * lists. FinalizeComputedValues then replaces each with its computed value, and a flag makes later
 * calls do nothing. It also counts shares, and it is sharable only while counter-increment and
 * counter-reset are both none. CSSComputedStylePartial keeps only the properties present in the
 * cascaded dictionary, and it recomputes just those. Setting null removes an entry, so a missing
 * property and a null one read the same.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Documents.Core.CSS.Properties;
using Infragistics.Documents.Core.CSS.Values;

namespace Infragistics.Documents.Core.CSS.Cascading
{
	internal abstract class CSSComputedStyleBase
	{
		#region Fields

		private readonly Dictionary<string, object> _computedValues;

		#endregion // Fields

		#region Constructor

		public CSSComputedStyleBase()
		{
			this._computedValues = new Dictionary<string, object>();
		}

		#endregion // Constructor

		#region Methods

		#region Public Methods

		public override bool Equals(object obj)
		{
			if (this == obj)
				return true;
			CSSComputedStyleBase other = obj as CSSComputedStyleBase;
			// The exact type check means a full style and a partial style are never equal, even
			// when they hold the same values.
			if (other == null || this.GetType() != other.GetType())
				return false;
			if (this._computedValues.Count != other._computedValues.Count)
				return false;
			// The counts already match, so finding every key of this style in the other proves the
			// key sets are identical.
			foreach (KeyValuePair<string, object> kvp in this._computedValues)
			{
				object otherValue;
				if (!other._computedValues.TryGetValue(kvp.Key, out otherValue) ||
					!CSSValueEqualityComparer.Instance.Equals(kvp.Value, otherValue))
				{
					return false;
				}
			}
			return true;
		}

		public override int GetHashCode()
		{
			// Only the count and the key names go into the hash, and values are left out. This
			// stays consistent with Equals, which needs identical key sets. XOR makes the result
			// independent of enumeration order.
			int result = this._computedValues.Count;
			foreach (string name in this._computedValues.Keys)
				result ^= name.GetHashCode();
			return result;
		}

		public abstract void FinalizeComputedValues(CSSCascader cascader);

		public IEnumerable<string> GetPropertyNames()
		{
			return this._computedValues.Keys;
		}

		public object GetValue(string name)
		{
			object result;
			this._computedValues.TryGetValue(name, out result);
			return result;
		}

		/// <summary>
		/// Falls back to the property's initial value when the entry is missing or holds a value of
		/// another type.
		/// </summary>
		public T GetValue<T>(SinglePropertyDefinition<T> property)
		{
			object value = this.GetValue(property.Name);
			if (value is T)
				return (T)value;
			return property.InitialValue;
		}

		public void SetValue(string name, object value)
		{
			if (value == null)
				this._computedValues.Remove(name);
			else
				this._computedValues[name] = value;
		}

		#endregion // Public Methods

		#endregion // Methods
	}









	internal class CSSComputedStyle : CSSComputedStyleBase
	{
		#region Members

		private bool _areValuesComputed;
		private int _shareCount;

		#endregion Members

		#region Constructor

		public CSSComputedStyle(CSSCascadeContext context, Dictionary<string, object> cascadedValues)
		{
			// A property whose specified value is null is simply left absent, because SetValue
			// removes it.
			foreach (var property in context.GetAllSingleProperties())
				this.SetValue(property.Name, property.GetSpecifiedValue(cascadedValues));
		}

		#endregion // Constructor

		#region Methods

		#region Public Methods

		public override void FinalizeComputedValues(CSSCascader cascader)
		{
			// Once this flag is set, the values are final, and later cascaders are ignored.
			if (this._areValuesComputed)
				return;

			foreach (SinglePropertyDefinitionBase property in cascader.Context.GetAllSingleProperties())
				this.SetValue(property.Name, property.GetComputedValue(cascader));

			this._areValuesComputed = true;
		}

		public override string ToString()
		{
			return "CSSComputedStyle: " + this._shareCount + " shares";
		}

		#endregion Public Methods

		#region Internal Methods

		#region IncrementShareCount

		public void IncrementShareCount()
		{
			this._shareCount++;
		}
		#endregion IncrementShareCount

		#endregion // Internal Methods

		#endregion Methods

		#region Properties

		#region Public Properties

		#region IsSharable

		public bool IsSharable
		{
			get
			{
				// Styles that increment or reset counters are not sharable.
				return object.Equals(CSSPropertyTable.CounterIncrement.GetValue(this), CSSCounterValuePairs.None) &&
					object.Equals(CSSPropertyTable.CounterReset.GetValue(this), CSSCounterValuePairs.None);
			}
		}
		#endregion // IsSharable

		#region ShareCount

		public int ShareCount
		{
			get { return this._shareCount; }
		}
		#endregion // ShareCount

		#endregion // Public Properties

		#endregion // Properties
	}


	internal class CSSComputedStylePartial : CSSComputedStyleBase
	{
		#region Static members

		/// <summary>
		/// This per-thread scratch list is reused across calls, so it needs no lock and avoids a
		/// new allocation each time.
		/// </summary>
		[ThreadStatic]
		private static List<string> _tempPropertyNames;
		#endregion // Static members

		#region Constructor

		public CSSComputedStylePartial(CSSCascadeContext context, Dictionary<string, object> cascadedValues)
		{
			// Only properties that actually cascaded are stored; all others stay absent.
			foreach (var propertyName in cascadedValues.Keys)
			{
				SinglePropertyDefinitionBase property = context.GetSingleProperty(propertyName);
				this.SetValue(propertyName, property.GetSpecifiedValue(cascadedValues));
			}
		}

		#endregion // Constructor

		#region Methods

		#region Public Methods

		public override void FinalizeComputedValues(CSSCascader cascader)
		{
			if (_tempPropertyNames == null)
				_tempPropertyNames = new List<string>();
			else
				_tempPropertyNames.Clear();
			// The names are copied first so the loop does not enumerate the dictionary while
			// SetValue changes it.
			_tempPropertyNames.AddRange(this.GetPropertyNames());

			foreach (string propertyName in _tempPropertyNames)
			{
				SinglePropertyDefinitionBase property = cascader.Context.GetSingleProperty(propertyName);
				this.SetValue(propertyName, property.GetComputedValue(cascader));
			}

			// Clearing the list afterwards means it holds no names between calls.
			_tempPropertyNames.Clear();
		}
		#endregion // Public Methods

		#endregion // Methods
	}
}
