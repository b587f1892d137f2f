using System;
using System.Globalization;

using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	internal struct ST_TextPointUnqualified
	{
		private readonly Int32 _value;
		/// <summary>
		/// Allowed range is -400000 to 400000. It is checked on every construction, including the
		/// implicit conversion from Int32.
		/// </summary>
		public ST_TextPointUnqualified( Int32 value ) { Utilities.VerifyValueInRange<ST_TextPointUnqualified>( value, "value", -400000, 400000 ); _value = value; }

		public static ST_TextPointUnqualified Parse( String value )
		{
			// Malformed text throws from Int32.Parse. Out-of-range integers fail in the
			// constructor.
			return (ST_TextPointUnqualified)Int32.Parse( value, NumberStyles.Integer, CultureInfo.InvariantCulture );
		}

		public static ST_TextPointUnqualified? TryParse( String value )
		{
			Int32 result;
			if ( Int32.TryParse( value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result ) )
				return (ST_TextPointUnqualified)result;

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
		/// This performs an implicit conversion from <see cref="ST_TextPointUnqualified"/> to <see cref="Int32"/>.
		/// </summary>
		public static implicit operator Int32( ST_TextPointUnqualified value )
		{
			return value._value;
		}

		/// <summary>
		/// This performs an implicit conversion from <see cref="Int32"/> to <see cref="ST_TextPointUnqualified"/>.
		/// </summary>
		public static implicit operator ST_TextPointUnqualified( Int32 value )
		{
			return new ST_TextPointUnqualified( value );
		}
	}
}
