using System;
using System.Globalization;

using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>
	/// A positive coordinate (a size) in English Metric Units (ECMA-376 Part 1).
	/// </summary>
	internal struct ST_PositiveCoordinate
	{
		private readonly Int64 _value;
		public ST_PositiveCoordinate( Int64 emus ) { _value = emus; }

		/// <summary>
		/// Overridden.
		/// </summary>
		public override String ToString()
		{
			// Written as a plain integer in invariant culture, the same form TryParse reads.
			return _value.ToString( CultureInfo.InvariantCulture );
		}

		public static ST_PositiveCoordinate Parse( String value )
		{
			ST_PositiveCoordinate? t = TryParse( value );
			if ( t != null ) return t.Value;

			throw Utilities.CreateFormatException<ST_PositiveCoordinate>( value );
		}

		public static ST_PositiveCoordinate? TryParse( String value )
		{
			Int64 result;
			// NumberStyles.None accepts digits only, with no sign or white space, so "-5" and " 5"
			// fail and parsing never yields a negative value.
			if ( Int64.TryParse( value, NumberStyles.None, CultureInfo.InvariantCulture, out result ) )
				return new ST_PositiveCoordinate( result );

			return null;
		}

		/// <summary>
		/// This performs an implicit conversion from <see cref="Int64"/> (EMUs) to <see cref="ST_PositiveCoordinate"/>.
		/// </summary>
		public static implicit operator ST_PositiveCoordinate( Int64 emus )
		{
			return new ST_PositiveCoordinate( emus );
		}

		/// <summary>
		/// This performs an implicit conversion from <see cref="ST_PositiveCoordinate"/> to <see cref="Int64"/> (EMUs).
		/// </summary>
		public static implicit operator Int64( ST_PositiveCoordinate value )
		{
			return value._value;
		}
	}
}
