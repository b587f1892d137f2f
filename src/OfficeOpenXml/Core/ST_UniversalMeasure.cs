using System;
using System.Globalization;

using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>
	/// A length with its unit, such as "2.5cm" or "12pt" (ECMA-376 Part 1).
	/// </summary>
	internal struct ST_UniversalMeasure
	{
		#region Constants

		// An English Metric Unit is 1/914400 inch, a twip 1/1440 inch.
		private const Double EmusPerTwip = 635;

		#endregion // Constants

		private readonly ST_UniversalMeasure_UnitType _unitType;
		private readonly Double _value;

		public ST_UniversalMeasure( Double value, ST_UniversalMeasure_UnitType unitType ) { _value = value; _unitType = unitType; }

		/// <summary>
		/// Overridden.
		/// </summary>
		public override Boolean Equals( Object obj )
		{
			ST_UniversalMeasure? other = obj as ST_UniversalMeasure?;
			if ( other == null ) return false;
			return AreEqual( this, other.Value );
		}

		/// <summary>
		/// Overridden.
		/// </summary>
		public override Int32 GetHashCode()
		{
			return GetEmus().GetHashCode();
		}

		/// <summary>
		/// Overridden.
		/// </summary>
		public override String ToString()
		{
			return ToStringHelper( _value, _unitType );
		}

		/// <summary>
		/// Returns the length in twips, the unit in which a decimal width (type dxa) is given.
		/// </summary>
		public Double GetDoubleValue()
		{
			return GetTwips();
		}

		/// <summary>
		/// Returns the length in English Metric Units (914400 an inch), rounded to a whole EMU.
		/// </summary>
		public Int64 GetEmus()
		{
			// Rounds half away from zero, so "2.5cm" gives 900000 and "1pt" gives 12700.
			return (Int64)Utilities.MidpointRoundingAwayFromZero( _value * GetEmusPerUnit( _unitType ) );
		}

		/// <summary>
		/// Returns the length in twips (1440 an inch).
		/// </summary>
		public Double GetTwips()
		{
			return GetTwipsHelper( _value, _unitType );
		}

		public static ST_UniversalMeasure? TryParse( String value )
		{
			Double resultValue;
			ST_UniversalMeasure_UnitType resultUnitType;

			if ( TryParseHelper( value, out resultValue, out resultUnitType ) == false )
				return null;

			return new ST_UniversalMeasure( resultValue, resultUnitType );
		}

		/// <summary>
		/// Returns true when the two measures have the same length, whatever their units ("1in" equals "2.54cm").
		/// </summary>
		public static Boolean AreEqual( ST_UniversalMeasure a, ST_UniversalMeasure b )
		{
			// Compares rounded EMUs, so lengths less than half an EMU apart compare equal;
			// GetHashCode uses the same EMUs to stay consistent.
			return a.GetEmus() == b.GetEmus();
		}

		#region Helpers

		public static Double GetTwipsHelper( Double value, ST_UniversalMeasure_UnitType unitType )
		{
			// Converts through EMUs; "1in" gives 914400 / 635 = 1440 twips, and "12pt" gives 240.
			return value * GetEmusPerUnit( unitType ) / EmusPerTwip;
		}

		/// <summary>
		/// Trailing zeros are dropped and at most 15 decimals kept, so 2.50 in centimeters gives
		/// "2.5cm".
		/// </summary>
		public static String ToStringHelper( Double value, ST_UniversalMeasure_UnitType unitType )
		{
			// The schema pattern allows no exponent, so the number is written in fixed notation.
			return value.ToString( "0.###############", CultureInfo.InvariantCulture ) + GetUnitText( unitType );
		}

		public static Boolean TryParseHelper( String value, out Double resultValue, out ST_UniversalMeasure_UnitType resultUnitType )
		{
			resultValue = 0;
			resultUnitType = ST_UniversalMeasure_UnitType.millimeters;

			// A valid value needs at least one character before the two-letter unit, so "cm" alone
			// fails.
			if ( value == null || value.Length < 3 )
				return false;

			// The unit is matched case-sensitively, so "2.5CM" fails.
			switch ( value.Substring( value.Length - 2 ) )
			{
				case "mm": resultUnitType = ST_UniversalMeasure_UnitType.millimeters; break;
				case "cm": resultUnitType = ST_UniversalMeasure_UnitType.centimeters; break;
				case "in": resultUnitType = ST_UniversalMeasure_UnitType.inches; break;
				case "pt": resultUnitType = ST_UniversalMeasure_UnitType.points; break;
				case "pc": resultUnitType = ST_UniversalMeasure_UnitType.picas; break;
				case "pi": resultUnitType = ST_UniversalMeasure_UnitType.picasPi; break;
				default: return false;
			}

			// Only a leading sign and a decimal point are allowed, with no exponent, white space
			// or thousands separator, so "1e2mm" fails.
			return Double.TryParse( value.Substring( 0, value.Length - 2 ), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out resultValue );
		}

		private static Double GetEmusPerUnit( ST_UniversalMeasure_UnitType unitType )
		{
			switch ( unitType )
			{
				// 914400 / 25.4 gives 36000 EMUs per millimetre; a point is 1/72 inch, which gives
				// 12700.
				case ST_UniversalMeasure_UnitType.millimeters: return 36000;
				case ST_UniversalMeasure_UnitType.centimeters: return 360000;
				case ST_UniversalMeasure_UnitType.inches: return 914400;
				case ST_UniversalMeasure_UnitType.points: return 12700;
				case ST_UniversalMeasure_UnitType.picas:
				// Both pica spellings are 12 points: 12 × 12700 = 152400.
				case ST_UniversalMeasure_UnitType.picasPi: return 152400;
				// Reached only for a unit type outside the six listed.
				default: throw new ArgumentOutOfRangeException( "unitType" );
			}
		}

		private static String GetUnitText( ST_UniversalMeasure_UnitType unitType )
		{
			switch ( unitType )
			{
				case ST_UniversalMeasure_UnitType.millimeters: return "mm";
				case ST_UniversalMeasure_UnitType.centimeters: return "cm";
				case ST_UniversalMeasure_UnitType.inches: return "in";
				case ST_UniversalMeasure_UnitType.points: return "pt";
				case ST_UniversalMeasure_UnitType.picas: return "pc";
				case ST_UniversalMeasure_UnitType.picasPi: return "pi";
				default: throw new ArgumentOutOfRangeException( "unitType" );
			}
		}

		#endregion // Helpers
	}
}
