/*
 * Stores a number and its unit type separately. Formatting, twips conversion and parsing are all
 * handed to static helpers on ST_UniversalMeasure. The constructor does no range or sign check. A
 * default instance holds 0 with the default unit type.
 */
using System;

using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	internal struct ST_PositiveUniversalMeasure
	{
		private readonly ST_UniversalMeasure_UnitType _unitType;
		private readonly Double _value;

		public ST_PositiveUniversalMeasure( Double value, ST_UniversalMeasure_UnitType unitType ) { _value = value; _unitType = unitType; }

		/// <summary>
		/// Overridden.
		/// </summary>
		public override String ToString()
		{
			return ST_UniversalMeasure.ToStringHelper( _value, _unitType );
		}

		public Double GetTwips()
		{
			return ST_UniversalMeasure.GetTwipsHelper( _value, _unitType );
		}

		public static ST_PositiveUniversalMeasure Parse( String value )
		{
			ST_PositiveUniversalMeasure? t = TryParse( value );
			if ( t != null ) return t.Value;

			throw Utilities.CreateFormatException<ST_PositiveUniversalMeasure>( value );
		}

		public static ST_PositiveUniversalMeasure? TryParse( String value )
		{
			Double resultValue;
			ST_UniversalMeasure_UnitType resultUnitType;

			// The helper returns both the number and the unit through out parameters. When it
			// fails, null is returned rather than an exception being thrown.
			if ( ST_UniversalMeasure.TryParseHelper( value, out resultValue, out resultUnitType ) == false )
				return null;

			return new ST_PositiveUniversalMeasure( resultValue, resultUnitType );
		}
	}
}
