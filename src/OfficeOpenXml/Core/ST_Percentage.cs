using System;
using System.Globalization;
using System.Linq;

using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>
	/// Stored in percent units: 50 means fifty percent.
	/// </summary>
	internal struct ST_Percentage
	{
		private readonly Double _value;
		public ST_Percentage( Double value ) { _value = value; }

		/// <summary>
		/// Overridden.
		/// </summary>
		public override Boolean Equals( Object obj )
		{
			ST_Percentage? other = obj as ST_Percentage?;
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
			switch ( conformance )
			{
				case ST_ConformanceClass.strict: return _value.ToString( CultureInfo.InvariantCulture ) + "%";
				// Strict output is the percent with a sign ("12.5%"). Otherwise it is whole
				// thousandths of a percent, rounded away from zero: 12.5 becomes "12500".
				default: return ( (Int32)Utilities.MidpointRoundingAwayFromZero( _value * 1000 ) ).ToString( CultureInfo.InvariantCulture );
			}
		}

		public static ST_Percentage Parse( String value, ST_ConformanceClass conformance )
		{
			ST_Percentage? t = TryParse( value, conformance );
			if ( t != null ) return t.Value;

			throw Utilities.CreateFormatException<ST_Percentage>( value );
		}

		public static ST_Percentage? TryParse( String value, ST_ConformanceClass conformance )
		{
			// Null or empty text yields null before the last character is read.
			if ( String.IsNullOrEmpty( value ) ) return null;

			switch ( conformance )
			{
				case ST_ConformanceClass.transitional:
				case ST_ConformanceClass.strict:
					{
						// Both conformance classes accept both forms, and the trailing '%' decides
						// which one applies.
						if ( value[ value.Length - 1 ] != '%' )
						{
							Int32 thousandthsPercents;
							// Integer thousandths of a percent: "50000" becomes 50.
							if ( Int32.TryParse( value, NumberStyles.Integer, CultureInfo.InvariantCulture, out thousandthsPercents ) )
								return (ST_Percentage)( (Double)thousandthsPercents / 1000 );
						}
						else
						{
							Double result;
							// Percent text without the sign, read in the invariant culture:
							// "12.5%" becomes 12.5. Whitespace, a sign, thousands separators and
							// an exponent are allowed.
							if ( Double.TryParse( value.Substring( 0, value.Length - 1 ), NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out result ) )
								return (ST_Percentage)result;
						}
					}
					break;
			}

			// Any other conformance class, and unparsable text, yields null.
			return null;
		}

		public static Boolean operator ==( ST_Percentage a, ST_Percentage b )
		{
			return a._value == b._value;
		}

		public static Boolean operator !=( ST_Percentage a, ST_Percentage b )
		{
			return !( a == b );
		}

		/// <summary>
		/// This performs an implicit conversion from <see cref="Double"/> to <see cref="ST_Percentage"/>.
		/// </summary>
		public static implicit operator ST_Percentage( Double value )
		{
			return new ST_Percentage( value );
		}

		/// <summary>
		/// This performs an implicit conversion from <see cref="ST_Percentage"/> to <see cref="Double"/>.
		/// </summary>
		public static implicit operator Double( ST_Percentage value )
		{
			return value._value;
		}

		/// <summary>
		/// This converts the percentage value to a fraction.
		/// </summary>
		public static Double ToFraction( ST_Percentage value )
		{
			// 50 becomes 0.5; FromFraction reverses this, so 0.5 becomes 50.
			return value._value / 100;
		}

		public static ST_Percentage FromFraction( Double fraction )
		{
			return new ST_Percentage( fraction * 100 );
		}
	}
}
