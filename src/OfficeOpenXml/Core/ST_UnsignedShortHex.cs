using System;
using System.Globalization;

using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>
	/// A two-byte value written as four hex digits, such as a legacy password hash "CC3D" (ECMA-376 Part 1).
	/// </summary>
	internal struct ST_UnsignedShortHex
	{
		private readonly UInt16 _value;
		public ST_UnsignedShortHex( UInt16 value ) { _value = value; }

		/// <summary>
		/// Overridden.
		/// </summary>
		public override String ToString()
		{
			// "X4" pads to four upper-case digits, so 10 becomes "000A".
			return _value.ToString( "X4", CultureInfo.InvariantCulture );
		}

		public static ST_UnsignedShortHex Parse( String value )
		{
			return new ST_UnsignedShortHex( ParseUShort( value ) );
		}

		public static ST_UnsignedShortHex? TryParse( String value )
		{
			UInt16 result;
			if ( UInt16.TryParse( value, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out result ) )
				return new ST_UnsignedShortHex( result );

			return null;
		}

		/// <summary>
		/// Any input TryParse rejects, including more than four significant digits, throws what
		/// Utilities.CreateFormatException builds.
		/// </summary>
		public static UInt16 ParseUShort( String value )
		{
			ST_UnsignedShortHex? t = TryParse( value );
			if ( t != null ) return t.Value._value;

			throw Utilities.CreateFormatException<ST_UnsignedShortHex>( value );
		}
	}
}
