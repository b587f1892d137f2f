/*
 * Wraps an ST_Angle and rejects angles outside a fixed range. Every path that creates an instance
 * goes through the constructor: the implicit conversion from ST_Angle, FromDegrees and TryParse.
 * Equality, hashing and formatting pass straight through to the wrapped angle.
 */
using System;

using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	internal struct ST_PositiveFixedAngle
	{
		private readonly ST_Angle _value;
		/// <summary>
		/// The value checked against the range 0 to 21600000 is the number returned by ToDegrees,
		/// not the raw stored angle.
		/// </summary>
		public ST_PositiveFixedAngle( ST_Angle value ) { Utilities.VerifyValueInRange<ST_PositiveFixedAngle>( value.ToDegrees(), "value", 0, 21600000 ); _value = value; }

		/// <summary>
		/// Overridden.
		/// </summary>
		public override Boolean Equals( Object obj )
		{
			ST_PositiveFixedAngle? other = obj as ST_PositiveFixedAngle?;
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
			return _value.ToString();
		}

		public static ST_PositiveFixedAngle FromDegrees( Single degrees )
		{
			// The ST_Angle result is turned into this type by the implicit conversion, so the
			// range check in the constructor runs here.
			return ST_Angle.FromDegrees( degrees );
		}

		public Single ToDegrees()
		{
			return _value.ToDegrees();
		}

		public static ST_PositiveFixedAngle Parse( String value )
		{
			ST_PositiveFixedAngle? t = TryParse( value );
			if ( t != null ) return t.Value;

			throw Utilities.CreateFormatException<ST_PositiveFixedAngle>( value );
		}

		public static ST_PositiveFixedAngle? TryParse( String value )
		{
			ST_Angle? t = ST_Angle.TryParse( value );
			// A string that ST_Angle cannot parse gives null. A string that parses goes through
			// the range-checking constructor when it is converted on return.
			if ( t == null ) return null;

			return t.Value;
		}

		public static Boolean operator ==( ST_PositiveFixedAngle a, ST_PositiveFixedAngle b )
		{
			// Equality uses ST_Angle.AreEqual rather than a field-by-field struct comparison.
			return ST_Angle.AreEqual( a._value, b._value );
		}

		public static Boolean operator !=( ST_PositiveFixedAngle a, ST_PositiveFixedAngle b )
		{
			return !( a == b );
		}

		/// <summary>
		/// This performs an implicit conversion from <see cref="ST_Angle"/> to <see cref="ST_PositiveFixedAngle"/>.
		/// </summary>
		public static implicit operator ST_PositiveFixedAngle( ST_Angle value )
		{
			return new ST_PositiveFixedAngle( value );
		}

		/// <summary>
		/// This performs an implicit conversion from <see cref="ST_PositiveFixedAngle"/> to <see cref="ST_Angle"/>.
		/// </summary>
		public static implicit operator ST_Angle( ST_PositiveFixedAngle value )
		{
			return value._value;
		}
	}
}
