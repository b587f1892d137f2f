/*
 * Represents the value of the counter-increment and counter-reset properties as an ordered list of
 * counter-name/optional-integer pairs. `TryParse` reads `none`, a single identifier, or an
 * `object[]` of identifiers each optionally followed by an integer. `ToCSSValue` writes that same
 * token shape back out. Computing the value applies each pair to the cascader's counters,
 * incrementing or resetting depending on which property is being computed, and returns the
 * specified value unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Documents.Core.CSS.Cascading;
using Infragistics.Documents.Core.CSS.Properties;

namespace Infragistics.Documents.Core.CSS.Values
{
	internal class CSSCounterValuePairs
	{
		/// <summary>
		/// An empty pair list; `GetComputedValue` skips all counter updates for it.
		/// </summary>
		public static readonly CSSCounterValuePairs None = new CSSCounterValuePairs();

		/// <summary>
		/// A per-thread scratch list reused across parses. `[ThreadStatic]` gives each thread its
		/// own list, so concurrent parses never share one.
		/// </summary>
		[ThreadStatic]
		private static List<CSSCounterValuePair> _parsedPairs;

		private readonly CSSCounterValuePair[] _pairs;

		public CSSCounterValuePairs(params CSSCounterValuePair[] pairs)
		{
			_pairs = pairs;
		}

		public override bool Equals(object obj)
		{
			CSSCounterValuePairs other = obj as CSSCounterValuePairs;
			if (other == null)
				return false;

			if (_pairs.Length != other._pairs.Length)
				return false;
			for (int i = 0; i < _pairs.Length; i++)
			{
				if (!_pairs[i].Equals(other._pairs[i]))
					return false;
			}

			return true;
		}

		public override int GetHashCode()
		{
			int hash = 0;
			for (int i = 0; i < _pairs.Length; i++)
			{
				hash = hash ^ (_pairs[i].GetHashCode() << (i % 16));
			}

			return hash;
		}

		public override string ToString()
		{
			return string.Join(" ", _pairs);
		}

		/// <summary>
		/// The property reference picks the operation. For any property other than increment or
		/// reset, the pairs are returned without touching the cascader.
		/// </summary>
		public static CSSCounterValuePairs GetComputedValue(CSSCascader cascader, SinglePropertyDefinition<CSSCounterValuePairs> property, CSSCounterValuePairs specifiedValue)
		{
			if (specifiedValue._pairs.Length != 0)
			{
				if (property == CSSPropertyTable.CounterIncrement)
				{
					foreach (var pair in specifiedValue._pairs)
					{
						cascader.IncrementCounter(pair.CounterName, pair.Value);
					}
				}
				else if (property == CSSPropertyTable.CounterReset)
				{
					foreach (var pair in specifiedValue._pairs)
					{
						cascader.ResetCounter(pair.CounterName, pair.Value);
					}
				}
			}

			return specifiedValue;
		}

		public object ToCSSValue()
		{
			List<object> cssValues = new List<object>(_pairs.Length);

			for (int i = 0; i < _pairs.Length; i++)
			{
				_pairs[i].AddCSSValues(cssValues);
			}

			// A single token is unwrapped; otherwise an `object[]` is returned, matching what
			// `TryParse` reads.
			if (cssValues.Count == 1)
				return cssValues[0];

			return cssValues.ToArray();
		}

		public static bool TryParse(object value, out CSSCounterValuePairs pairs)
		{
			// `none` is matched case-insensitively before the general identifier case, so it never
			// becomes a counter name.
			if (StringUtilities.StringComparerInvariantCultureIgnoreCase.Equals(value as string, "none"))
			{
				pairs = None;
				return true;
			}

			string ident = value as string;
			if (ident != null)
			{
				pairs = new CSSCounterValuePairs(new CSSCounterValuePair(ident));
				return true;
			}

			pairs = null;

			object[] cssValues = value as object[];
			if (cssValues != null)
			{
				// The scratch list is created on first use on this thread and otherwise emptied of
				// anything left from an earlier call.
				if (_parsedPairs == null)
				{
					_parsedPairs = new List<CSSCounterValuePair>();
				}
				else
				{
					_parsedPairs.Clear();
				}

				for (int i = 0; i < cssValues.Length; i++)
				{
					ident = cssValues[i] as string;
					// Every item that is not consumed as a counter value must be an identifier, or
					// the whole parse fails.
					if (ident == null)
						return false;

					// A `none` anywhere in the list makes the whole value `None`.
					if (StringUtilities.StringComparerInvariantCultureIgnoreCase.Equals(ident, "none"))
					{
						pairs = None;
						return true;
					}

					int? counterValue = null;
					// An integer directly after a name is consumed as that pair's value; for
					// example, ["a", 2, "b"] yields (a, 2) and (b, no value).
					if (i + 1 < cssValues.Length && cssValues[i + 1] is int)
					{
						i++;
						counterValue = (int)cssValues[i];
					}

					_parsedPairs.Add(new CSSCounterValuePair(ident, counterValue));
				}

				pairs = new CSSCounterValuePairs(_parsedPairs.ToArray());
				// The pairs are copied out before the scratch list is emptied for the next parse
				// on this thread.
				_parsedPairs.Clear();
				return true;
			}

			return false;
		}
	}

	internal struct CSSCounterValuePair
	{
		public readonly string CounterName;

		/// <summary>
		/// Null when no integer followed the name.
		/// </summary>
		public readonly int? Value;

		public CSSCounterValuePair(string counterName, int? value = null)
		{
			this.CounterName = counterName;
			this.Value = value;
		}

		public override bool Equals(object obj)
		{
			var other = obj as CSSCounterValuePair?;
			return
				other != null &&
				this.CounterName == other.Value.CounterName &&
				this.Value == other.Value.Value;
		}

		public override int GetHashCode()
		{
			// A missing value hashes as 1, so "a" and "a 1" share a hash while `Equals` still
			// tells them apart.
			return this.CounterName.GetHashCode() ^ (this.Value.GetValueOrDefault(1) << 4);
		}

		public override string ToString()
		{
			if (this.Value == null)
				return this.CounterName;

			return string.Format("{0} {1}", this.CounterName, this.Value.Value);
		}

		/// <summary>
		/// Appends the name and, only when present, the integer as separate tokens, producing the
		/// flat sequence that `TryParse` reads back.
		/// </summary>
		public void AddCSSValues(List<object> cssValues)
		{
			cssValues.Add(this.CounterName);
			if (this.Value != null)
				cssValues.Add(this.Value.Value);
		}
	}
}
