using System;
using System.Globalization;

using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	internal struct ST_TextFontSize
	{
		private readonly Int32 _value;
		/// <summary>
		/// Allowed range is 100 to 400000. It is checked on every construction, including the
		/// implicit conversion from Int32.
		/// </summary>
		public ST_TextFontSize( Int32 value ) { Utilities.VerifyValueInRange<ST_TextFontSize>( value, "value", 100, 400000 ); _value = value; }

		public static ST_TextFontSize Parse( String value )
		{
			// Malformed text throws from Int32.Parse. A well-formed integer out of range fails in
			// the constructor instead.
			return (ST_TextFontSize)Int32.Parse( value, NumberStyles.Integer, CultureInfo.InvariantCulture );
		}

		public static ST_TextFontSize? TryParse( String value )
		{
			Int32 result;
			if ( Int32.TryParse( value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result ) )
				return (ST_TextFontSize)result;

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
		/// This performs an implicit conversion from <see cref="ST_TextFontSize"/> to <see cref="Int32"/>.
		/// </summary>
		public static implicit operator Int32( ST_TextFontSize value )
		{
			return value._value;
		}

		/// <summary>
		/// This performs an implicit conversion from <see cref="Int32"/> to <see cref="ST_TextFontSize"/>.
		/// </summary>
		public static implicit operator ST_TextFontSize( Int32 value )
		{
			return new ST_TextFontSize( value );
		}
	}
}
