/*
 * Compares CSS values so that two arrays are equal when they hold equal elements in the same
 * order, while any other pair falls back to object.Equals; GetHashCode follows the same rule, so
 * array values can be used as keys in hash-based collections.
 */
namespace Infragistics.Documents.Core.CSS.Values
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Compares CSS values, including arrays of values, for equality.
	/// </summary>
	internal class CSSValueEqualityComparer : IEqualityComparer<object>
	{
		/// <summary>
		/// Represents an instance of a <see cref="CSSValueEqualityComparer"/>.
		/// </summary>
		public static readonly IEqualityComparer<object> Instance = new CSSValueEqualityComparer();

		/// <summary>
		/// The constructor is private, so Instance is the only instance of this comparer.
		/// </summary>
		private CSSValueEqualityComparer()
		{
		}

		bool IEqualityComparer<object>.Equals(object x, object y)
		{
			Array valueSet = x as Array;
			Array valueSetOther = y as Array;

			if (valueSet != null && valueSetOther != null)
			{
				if (valueSet.Length != valueSetOther.Length)
					return false;

				for (int i = 0; i < valueSet.Length; i++)
				{
					if (!object.Equals(valueSet.GetValue(i), valueSetOther.GetValue(i)))
						return false;
				}

				return true;
			}
			
			// Reached when at most one argument is an array.
			return object.Equals(x, y);
		}

		int IEqualityComparer<object>.GetHashCode(object obj)
		{
			Array values = obj as Array;
			if (values != null)
			{
				int hashCode = 0;
				for (int i = 0; i < values.Length; i++)
				{
					// Shifting each element's hash by its index mod 16 makes order count: for [a,
					// b] the result is hash(a) XOR (hash(b) << 1).
					hashCode ^= values.GetValue(i).GetHashCode() << (i % 16);
				}

				return hashCode;
			}
			

			return obj.GetHashCode();
		}
	}
}
