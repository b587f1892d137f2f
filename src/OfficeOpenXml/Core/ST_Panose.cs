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
			Byte[] bytes = new Byte[ value.Length / 2 ];

			for ( Int32 i = 0; i < bytes.Length; i++ )
			{
				Char temp1 = value[ i * 2 + 0 ];
				Char temp2 = value[ i * 2 + 1 ];
				bytes[ i ] = (Byte)( ( Utilities.GetHexValue( temp1 ) << 4 ) | Utilities.GetHexValue( temp2 ) );
			}

			return new ST_Panose( bytes );
		}
	}
}
