using System;
using System.Globalization;

using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>
	/// A coordinate in English Metric Units, or in strict files also a universal measure such as "2.5cm"
	/// (ECMA-376 Part 1).
	/// </summary>
	internal struct ST_Coordinate
	{
		// The EMUs, unless the coordinate was given as a universal measure.
		private readonly Int64 _value1;
		/// <summary>
		/// Set only when parsed from a universal measure; it then takes precedence over _value1 and
		/// keeps its unit for ToString.
		/// </summary>
		private readonly ST_UniversalMeasure? _value2;
		public ST_Coordinate( Int64 emus ) { _value1 = emus; _value2 = null; }
		public ST_Coordinate( ST_UniversalMeasure value ) { _value1 = 0; _value2 = value; }

		/// <summary>
		/// Overridden.
		/// </summary>
		public override String ToString()
		{
			if ( _value2 != null ) return _value2.Value.ToString();
			return _value1.ToString( CultureInfo.InvariantCulture );
		}

		public Int64 GetEmus()
		{
			// A universal measure is converted on each call, so "2.5cm" gives 900000 EMUs.
			if ( _value2 != null ) return _value2.Value.GetEmus();
			return _value1;
		}

		public static ST_Coordinate Parse( String value )
		{
			ST_Coordinate? t = TryParse( value );
			if ( t != null ) return t.Value;

			throw Utilities.CreateFormatException<ST_Coordinate>( value );
		}

		public static ST_Coordinate? TryParse( String value )
		{
			Int64 emus;
			// Plain integers are tried first, so "914400" stays EMUs and only a suffixed value
			// such as "2.5cm" becomes a universal measure.
			if ( Int64.TryParse( value, NumberStyles.Integer, CultureInfo.InvariantCulture, out emus ) )
				return new ST_Coordinate( emus );

			ST_UniversalMeasure? t = ST_UniversalMeasure.TryParse( value );
			if ( t != null ) return new ST_Coordinate( t.Value );

			return null;
		}

		/// <summary>
		/// This performs an implicit conversion from <see cref="Int64"/> (EMUs) to <see cref="ST_Coordinate"/>.
		/// </summary>
		public static implicit operator ST_Coordinate( Int64 emus )
		{
			return new ST_Coordinate( emus );
		}
	}
}
