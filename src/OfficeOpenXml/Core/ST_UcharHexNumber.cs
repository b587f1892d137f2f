using System;
using System.Globalization;

using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>
	/// A one-byte value written as two hex digits, such as the theme tint "BF" (ECMA-376 Part 1).
	/// </summary>
	internal struct ST_UcharHexNumber
	{
		private readonly Byte _value;
		public ST_UcharHexNumber( Byte value ) { _value = value; }

		/// <summary>
		/// Overridden.
		/// </summary>
		public override String ToString()
		{
			// Always two upper-case digits, so 10 is written "0A".
			return _value.ToString( "X2", CultureInfo.InvariantCulture );
		}

		public static ST_UcharHexNumber Parse( String value )
		{
			ST_UcharHexNumber? t = TryParse( value );
			if ( t != null ) return t.Value;

			throw Utilities.CreateFormatException<ST_UcharHexNumber>( value );
		}

		public static ST_UcharHexNumber? TryParse( String value )
		{
			Byte result;
			// AllowHexSpecifier accepts hex digits only, with no white space, sign or "0x" prefix;
			// "BF" gives 191, and values over "FF" fail.
			if ( Byte.TryParse( value, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out result ) )
				return new ST_UcharHexNumber( result );

			return null;
		}

		/// <summary>
		/// This performs an implicit conversion from <see cref="ST_UcharHexNumber"/> to <see cref="Byte"/>.
		/// </summary>
		public static implicit operator Byte( ST_UcharHexNumber value )
		{
			return value._value;
		}
	}
}
