/*
 * Holds either a whole count of half-points or a universal measure. Parse tries an
 * invariant-culture integer first and treats it as half-points. Only when that fails does it try a
 * universal measure. GetTwips converts either form. A default instance formats as empty text and
 * reports 0 twips.
 */
using System;
using System.Globalization;

using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	internal struct ST_SignedHpsMeasure
	{
		private readonly Int32? _value1;
		private readonly ST_UniversalMeasure? _value2;
		/// <summary>
		/// The number of points is doubled and then truncated toward zero, so 10.75 points is
		/// stored as 21 half-points.
		/// </summary>
		public ST_SignedHpsMeasure( Double points ) { _value1 = (Int32)( points * 2 ); _value2 = null; }
		public ST_SignedHpsMeasure( ST_UniversalMeasure value ) { _value1 = null; _value2 = value; }

		/// <summary>
		/// Overridden.
		/// </summary>
		public override String ToString()
		{
			if ( _value1 != null ) return _value1.Value.ToString( CultureInfo.InvariantCulture );
			if ( _value2 != null ) return _value2.ToString();
			return String.Empty;
		}

		public Double GetTwips()
		{
			// A point is 20 twips, so a half-point is 10 twips; 21 half-points give 210 twips.
			if ( _value1 != null ) return _value1.Value * 10;
			if ( _value2 != null ) return _value2.Value.GetTwips();
			return 0;
		}

		public static ST_SignedHpsMeasure Parse( String value )
		{
			Int32 intValue;
			if ( Int32.TryParse( value, NumberStyles.Integer, CultureInfo.InvariantCulture, out intValue ) )
				return new ST_SignedHpsMeasure( (Double)intValue / 2 );

			ST_UniversalMeasure? t = ST_UniversalMeasure.TryParse( value );
			if ( t != null ) return new ST_SignedHpsMeasure( t.Value );

			throw Utilities.CreateFormatException<ST_SignedHpsMeasure>( value );
		}
	}
}
