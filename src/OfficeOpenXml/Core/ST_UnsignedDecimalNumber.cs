using System;
using System.Globalization;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>
	/// An unsigned decimal number (ECMA-376 Part 1).
	/// </summary>
	internal struct ST_UnsignedDecimalNumber
	{
		private readonly UInt64 _value;
		public ST_UnsignedDecimalNumber( UInt64 value ) { _value = value; }

		/// <summary>
		/// Overridden.
		/// </summary>
		public override String ToString()
		{
			return _value.ToString( CultureInfo.InvariantCulture );
		}

		/// <summary>
		/// NumberStyles.None accepts digits only, so a sign, whitespace, decimal point, null, or a
		/// value above UInt64.MaxValue gives null instead of throwing.
		/// </summary>
		public static ST_UnsignedDecimalNumber? TryParse( String value )
		{
			UInt64 result;
			if ( UInt64.TryParse( value, NumberStyles.None, CultureInfo.InvariantCulture, out result ) )
				return new ST_UnsignedDecimalNumber( result );

			return null;
		}

		/// <summary>
		/// This performs an explicit conversion from <see cref="ST_UnsignedDecimalNumber"/> to <see cref="UInt64"/>.
		/// </summary>
		public static explicit operator UInt64( ST_UnsignedDecimalNumber value )
		{
			return value._value;
		}
	}
}
