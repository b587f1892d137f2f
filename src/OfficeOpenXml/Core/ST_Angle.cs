/*
 * Holds a DrawingML angle as a whole number of 60,000ths of a degree, converts it from degrees and
 * to degrees, and reads and writes it as invariant integer text. Parse uses TryParse and throws a
 * format exception when TryParse returns null. Equality and hashing compare only the stored
 * integer.
 */
using System;
using System.Globalization;

using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>
	/// An angle in 60,000ths of a degree (ECMA-376 Part 1).
	/// </summary>
	internal struct ST_Angle
	{
		private const Int32 UnitsPerDegree = 60000;

		private readonly Int32 _value;
		public ST_Angle( Int32 value ) { _value = value; }

		/// <summary>
		/// Overridden.
		/// </summary>
		public override Boolean Equals( Object obj )
		{
			ST_Angle? other = obj as ST_Angle?;
			if ( other == null ) return false;
			return AreEqual( this, other.Value );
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
			return _value.ToString( CultureInfo.InvariantCulture );
		}

		public static ST_Angle FromDegrees( Double degrees )
		{
			// The product is rounded half away from zero, so 0.0000125 degrees (0.75 units) is
			// stored as 1.
			return new ST_Angle( (Int32)Utilities.MidpointRoundingAwayFromZero( degrees * UnitsPerDegree ) );
		}

		public Single ToDegrees()
		{
			// The cast to Single comes before the division, so 5400000 gives 90 rather than an
			// integer quotient.
			return (Single)_value / UnitsPerDegree;
		}

		public static ST_Angle Parse( String value )
		{
			ST_Angle? t = TryParse( value );
			if ( t != null ) return t.Value;

			throw Utilities.CreateFormatException<ST_Angle>( value );
		}

		public static ST_Angle? TryParse( String value )
		{
			Int32 result;
			// NumberStyles.Integer allows a leading sign and surrounding white space, so "
			// -5400000" parses as -90 degrees.
			if ( Int32.TryParse( value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result ) )
				return new ST_Angle( result );

			return null;
		}

		public static Boolean AreEqual( ST_Angle a, ST_Angle b )
		{
			return a._value == b._value;
		}
	}
}
