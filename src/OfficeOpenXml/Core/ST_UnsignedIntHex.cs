using System;
using System.Globalization;

using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>
	/// A four-byte value written as eight hex digits, such as the ARGB colour "FF0000FF" (ECMA-376 Part 1).
	/// </summary>
	internal struct ST_UnsignedIntHex
	{
		private readonly UInt32 _value;
		public ST_UnsignedIntHex( UInt32 value ) { _value = value; }

		/// <summary>
		/// Overridden.
		/// </summary>
		public override String ToString()
		{
			// "X8" always writes eight upper-case digits, padded with zeros, so 255 becomes
			// "000000FF".
			return _value.ToString( "X8", CultureInfo.InvariantCulture );
		}

		public static ST_UnsignedIntHex Parse( String value )
		{
			ST_UnsignedIntHex? t = TryParse( value );
			if ( t != null ) return t.Value;

			throw Utilities.CreateFormatException<ST_UnsignedIntHex>( value );
		}

		public static ST_UnsignedIntHex? TryParse( String value )
		{
			UInt32 result;
			// AllowHexSpecifier takes bare hex digits in either case, with no "0x" prefix or
			// whitespace. More than eight significant digits overflow and give null.
			if ( UInt32.TryParse( value, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out result ) )
				return new ST_UnsignedIntHex( result );

			return null;
		}

		/// <summary>
		/// This performs an explicit conversion from <see cref="ST_UnsignedIntHex"/> to <see cref="UInt32"/>.
		/// </summary>
		public static explicit operator UInt32( ST_UnsignedIntHex value )
		{
			return value._value;
		}
	}
}
