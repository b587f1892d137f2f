/*
 * Wraps an ST_Percentage that must lie between 0 and 100. Implicit conversions lead to and from
 * ST_Percentage and to Double. Parsing passes the conformance class through to ST_Percentage and
 * then converts the result through the range-checking constructor. Calling ToString without an
 * argument formats for transitional conformance. Two static helpers turn a 0–1 fraction into a
 * percent and a value into thousandths. These helpers work on plain Doubles and never touch an
 * instance.
 */
using System;

using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	internal struct ST_PositiveFixedPercentage
	{
		private readonly ST_Percentage _value;
		/// <summary>
		/// The range check uses the Double form of the percentage.
		/// </summary>
		public ST_PositiveFixedPercentage( ST_Percentage value ) { Utilities.VerifyValueInRange<ST_PositiveFixedPercentage>( (Double)value, "value", 0, 100 ); _value = value; }

		/// <summary>
		/// Overridden.
		/// </summary>
		public override Boolean Equals( Object obj )
		{
			ST_PositiveFixedPercentage? other = obj as ST_PositiveFixedPercentage?;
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

		public static ST_PositiveFixedPercentage Parse( String value, ST_ConformanceClass conformance )
		{
			ST_PositiveFixedPercentage? t = TryParse( value, conformance );
			if ( t != null ) return t.Value;

			throw Utilities.CreateFormatException<ST_PositiveFixedPercentage>( value );
		}

		public static ST_PositiveFixedPercentage? TryParse( String value, ST_ConformanceClass conformance )
		{
			ST_Percentage? t = ST_Percentage.TryParse( value, conformance );
			if ( t == null ) return null;

			// A parsed percentage outside 0 to 100 reaches the constructor's range check here
			// instead of producing null.
			return t.Value;
		}

		public static Boolean operator ==( ST_PositiveFixedPercentage a, ST_PositiveFixedPercentage b )
		{
			// This relies on the equality operator of ST_Percentage.
			return a._value == b._value;
		}

		public static Boolean operator !=( ST_PositiveFixedPercentage a, ST_PositiveFixedPercentage b )
		{
			return !( a == b );
		}

		/// <summary>
		/// This performs an implicit conversion from <see cref="ST_Percentage"/> to <see cref="ST_PositiveFixedPercentage"/>.
		/// </summary>
		public static implicit operator ST_PositiveFixedPercentage( ST_Percentage value )
		{
			return new ST_PositiveFixedPercentage( value );
		}

		/// <summary>
		/// This performs an implicit conversion from <see cref="ST_PositiveFixedPercentage"/> to <see cref="ST_Percentage"/>.
		/// </summary>
		public static implicit operator ST_Percentage( ST_PositiveFixedPercentage value )
		{
			return value._value;
		}

		/// <summary>
		/// This performs an implicit conversion from <see cref="ST_PositiveFixedPercentage"/> to <see cref="Double"/>.
		/// </summary>
		public static implicit operator Double( ST_PositiveFixedPercentage value )
		{
			return (Double)value._value;
		}

		/// <summary>
		/// Converts a fraction to a percent, so 0.25 becomes 25. Values below 0 or above 1 throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		public static Double ToPercent( Double value )
		{
			if ( value < 0 || value > 1 ) throw new ArgumentOutOfRangeException( "value" );

			return value * 100;
		}

		public static Int32 ToThousandthsPercent( Double value )
		{
			// The cast truncates toward zero, so 12.3456 becomes 12345.
			return (Int32)( value * 1000 );
		}
	}
}
