using System;

using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>
	/// A percentage with a lower bound of zero and Double.MaxValue as its upper bound.
	/// </summary>
	internal struct ST_PositivePercentage
	{
		private readonly ST_Percentage _value;
		/// <summary>
		/// Negative percent values fail this check. It runs on every construction, including the
		/// implicit conversion.
		/// </summary>
		public ST_PositivePercentage( ST_Percentage value ) { Utilities.VerifyValueInRange<ST_PositivePercentage>( (Double)value, "value", 0, Double.MaxValue ); _value = value; }

		/// <summary>
		/// Overridden.
		/// </summary>
		public override Boolean Equals( Object obj )
		{
			ST_PositivePercentage? other = obj as ST_PositivePercentage?;
			if ( other == null ) return false;
			return this == other.Value;
		}

		/// <summary>
		/// Overridden.
		/// </summary>
		public override Int32 GetHashCode()
		{
			return _value.GetHashCode();
		}

		/// <summary>
		/// Overridden.
		/// </summary>
		public override String ToString()
		{
			return ToString( ST_ConformanceClass.transitional );
		}

		public String ToString( ST_ConformanceClass conformance )
		{
			return _value.ToString( conformance );
		}

		public static ST_PositivePercentage Parse( String value, ST_ConformanceClass conformance )
		{
			ST_PositivePercentage? t = TryParse( value, conformance );
			if ( t != null ) return t.Value;

			throw Utilities.CreateFormatException<ST_PositivePercentage>( value );
		}

		public static ST_PositivePercentage? TryParse( String value, ST_ConformanceClass conformance )
		{
			ST_Percentage? t = ST_Percentage.TryParse( value, conformance );
			if ( t == null ) return null;

			// Range check happens here through the implicit conversion: "-5%" parses as an
			// ST_Percentage but then hits the range check instead of yielding null.
			return t.Value;
		}

		public static Boolean operator ==( ST_PositivePercentage a, ST_PositivePercentage b )
		{
			// Exact Double equality of the stored percent values, delegated to ST_Percentage.
			return a._value == b._value;
		}

		public static Boolean operator !=( ST_PositivePercentage a, ST_PositivePercentage b )
		{
			return !( a == b );
		}

		/// <summary>
		/// This performs an implicit conversion from <see cref="ST_Percentage"/> to <see cref="ST_PositivePercentage"/>.
		/// </summary>
		public static implicit operator ST_PositivePercentage( ST_Percentage value )
		{
			return new ST_PositivePercentage( value );
		}

		/// <summary>
		/// This performs an implicit conversion from <see cref="ST_PositivePercentage"/> to <see cref="ST_Percentage"/>.
		/// </summary>
		public static implicit operator ST_Percentage( ST_PositivePercentage value )
		{
			return value._value;
		}

		/// <summary>
		/// This performs an implicit conversion from <see cref="ST_PositivePercentage"/> to <see cref="Double"/>.
		/// </summary>
		public static implicit operator Double( ST_PositivePercentage value )
		{
			return (Double)value._value;
		}
	}
}
