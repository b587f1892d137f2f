using System;
using System.Globalization;

using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	internal struct ST_TextMargin
	{
		private readonly Int32 _value;
		/// <summary>
		/// Allowed range is 0 to 51206400, so negative margins fail. It is checked on every
		/// construction, including the implicit conversion.
		/// </summary>
		public ST_TextMargin( Int32 value ) { Utilities.VerifyValueInRange<ST_TextMargin>( value, "value", 0, 51206400 ); _value = value; }

		public static ST_TextMargin Parse( String value )
		{
			// Malformed text throws from Int32.Parse. Out-of-range integers fail in the
			// constructor.
			return (ST_TextMargin)Int32.Parse( value, NumberStyles.Integer, CultureInfo.InvariantCulture );
		}

		public static ST_TextMargin? TryParse( String value )
		{
			Int32 result;
			if ( Int32.TryParse( value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result ) )
				return (ST_TextMargin)result;

			return null;
		}

		/// <summary>
		/// Overridden.
		/// </summary>
		public override String ToString()
		{
			return _value.ToString( CultureInfo.InvariantCulture );
		}

		/// <summary>
		/// This performs an implicit conversion from <see cref="ST_TextMargin"/> to <see cref="Int32"/>.
		/// </summary>
		public static implicit operator Int32( ST_TextMargin value )
		{
			return value._value;
		}

		/// <summary>
		/// This performs an implicit conversion from <see cref="Int32"/> to <see cref="ST_TextMargin"/>.
		/// </summary>
		public static implicit operator ST_TextMargin( Int32 value )
		{
			return new ST_TextMargin( value );
		}
	}
}
