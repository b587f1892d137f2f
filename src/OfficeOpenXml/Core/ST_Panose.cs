/*
 * Keeps a byte array and converts it to and from a string of two uppercase hex digits per byte.
 */
using System;
using System.Globalization;
using System.Linq;

using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	internal class ST_Panose
	{
		private readonly Byte[] _value;

		public ST_Panose( Byte[] value )
		{
			_value = value;
		}

		/// <summary>
		/// Overridden.
		/// </summary>
		public override String ToString()
		{
			return String.Concat( _value.Select( v => v.ToString( "X2", CultureInfo.InvariantCulture ) ).ToArray() );
		}

		public static ST_Panose Parse( String value )
		{
			// Integer division drops a trailing odd character, so "0A1" yields one byte, 0x0A.
			Byte[] bytes = new Byte[ value.Length / 2 ];

			for ( Int32 i = 0; i < bytes.Length; i++ )
			{
				Char highDigit = value[ i * 2 + 0 ];
				Char lowDigit = value[ i * 2 + 1 ];
				// The first digit fills the high nibble, so "2B" gives 2 << 4 | 11 = 43.
				bytes[ i ] = (Byte)( ( Utilities.GetHexValue( highDigit ) << 4 ) | Utilities.GetHexValue( lowDigit ) );
			}

			return new ST_Panose( bytes );
		}
	}
}
