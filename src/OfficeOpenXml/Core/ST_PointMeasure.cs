using System;

using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>
	/// Wraps an ST_UnsignedDecimalNumber and adds no range of its own.
	/// </summary>
	internal struct ST_PointMeasure
	{
		private readonly ST_UnsignedDecimalNumber _value;
		public ST_PointMeasure( ST_UnsignedDecimalNumber value ) { _value = value; }

		/// <summary>
		/// Overridden.
		/// </summary>
		public override Boolean Equals( Object obj )
		{
			ST_PointMeasure? other = obj as ST_PointMeasure?;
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

		public static ST_PointMeasure Parse( String value )
		{
			ST_PointMeasure? t = TryParse( value );
			if ( t != null ) return t.Value;

			throw Utilities.CreateFormatException<ST_PointMeasure>( value );
		}

		public static ST_PointMeasure? TryParse( String value )
		{
			ST_UnsignedDecimalNumber? t = ST_UnsignedDecimalNumber.TryParse( value );
			// Accepts exactly what ST_UnsignedDecimalNumber.TryParse accepts, and yields null
			// whenever that does.
			if ( t != null ) return (ST_PointMeasure)t.Value;

			return null;
		}

		public static Boolean operator ==( ST_PointMeasure a, ST_PointMeasure b )
		{
			// Compared as UInt64, so any two values that convert to the same number are equal.
			return (UInt64)a._value == (UInt64)b._value;
		}

		public static Boolean operator !=( ST_PointMeasure a, ST_PointMeasure b )
		{
			return !( a == b );
		}

		/// <summary>
		/// This performs an implicit conversion from <see cref="ST_UnsignedDecimalNumber"/> to <see cref="ST_PointMeasure"/>.
		/// </summary>
		public static implicit operator ST_PointMeasure( ST_UnsignedDecimalNumber value )
		{
			return new ST_PointMeasure( value );
		}

		/// <summary>
		/// This performs an implicit conversion from <see cref="ST_PointMeasure"/> to <see cref="ST_UnsignedDecimalNumber"/>.
		/// </summary>
		public static implicit operator ST_UnsignedDecimalNumber( ST_PointMeasure value )
		{
			return value._value;
		}

		/// <summary>
		/// This performs an implicit conversion from <see cref="ST_PointMeasure"/> to <see cref="UInt64"/>.
		/// </summary>
		public static implicit operator UInt64( ST_PointMeasure value )
		{
			// Goes through the same UInt64 conversion the equality operator uses.
			return (UInt64)value._value;
		}
	}
}
