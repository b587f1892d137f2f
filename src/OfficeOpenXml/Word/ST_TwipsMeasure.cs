/*
 * Holds one of two parsed forms of a length, a plain unsigned number or a positive universal
 * measure, and writes back whichever form it holds. TryParse tries the number first and the
 * measure only when that fails, so text that both accept is kept as the number; Parse turns a null
 * result into a format exception.
 */
using System;
using System.Globalization;

using Infragistics.Documents.Core;
using Infragistics.Documents.OfficeOpenXml.Core;

namespace Infragistics.Documents.OfficeOpenXml.Word
{
	/// <summary>
	/// A positive length in twips (1/1440 inch), or in strict files also a positive universal measure such as "1in"
	/// (ECMA-376 Part 1).
	/// </summary>
	internal struct ST_TwipsMeasure
	{
		private readonly ST_UnsignedDecimalNumber? _value1;
		private readonly ST_PositiveUniversalMeasure? _value2;
		public ST_TwipsMeasure( ST_UnsignedDecimalNumber twips ) { _value1 = twips; _value2 = null; }
		public ST_TwipsMeasure( ST_PositiveUniversalMeasure value ) { _value1 = null; _value2 = value; }

		/// <summary>
		/// Overridden.
		/// </summary>
		public override String ToString()
		{
			if ( _value1 != null ) return _value1.Value.ToString();
			if ( _value2 != null ) return _value2.Value.ToString();
			// A default value holds neither form and is written as "0".
			return "0";
		}

		public static ST_TwipsMeasure Parse( String value )
		{
			ST_TwipsMeasure? t = TryParse( value );
			if ( t != null ) return t.Value;

			throw Utilities.CreateFormatException<ST_TwipsMeasure>( value );
		}

		public static ST_TwipsMeasure? TryParse( String value )
		{
			ST_UnsignedDecimalNumber? t1 = ST_UnsignedDecimalNumber.TryParse( value );
			if ( t1 != null ) return new ST_TwipsMeasure( t1.Value );

			ST_PositiveUniversalMeasure? t2 = ST_PositiveUniversalMeasure.TryParse( value );
			if ( t2 != null ) return new ST_TwipsMeasure( t2.Value );

			return null;
		}
	}
}
