/*
 * Holds either an unqualified integer text point or a universal measure. Parse tries the integer
 * form first and then the measure. It throws a format exception when neither form matches.
 * ToString formats whichever field is set, or returns an empty string for a default instance.
 */
using System;

using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	internal struct ST_TextPoint
	{
		private readonly ST_TextPointUnqualified? _value1;
		private readonly ST_UniversalMeasure? _value2;
		public ST_TextPoint( ST_TextPointUnqualified value ) { _value1 = value; _value2 = null; }
		public ST_TextPoint( ST_UniversalMeasure value ) { _value1 = null; _value2 = value; }

		/// <summary>
		/// Overridden.
		/// </summary>
		public override String ToString()
		{
			if ( _value1 != null ) return _value1.ToString();
			if ( _value2 != null ) return _value2.ToString();
			return String.Empty;
		}

		public static ST_TextPoint Parse( String value )
		{
			// The unqualified parse converts its integer through a constructor that checks the
			// range -400000 to 400000. That check runs before the universal-measure form is tried.
			ST_TextPointUnqualified? t1 = ST_TextPointUnqualified.TryParse( value );
			if ( t1 != null ) return new ST_TextPoint( t1.Value );

			ST_UniversalMeasure? t2 = ST_UniversalMeasure.TryParse( value );
			if ( t2 != null ) return new ST_TextPoint( t2.Value );

			throw Utilities.CreateFormatException<ST_TextPoint>( value );
		}
	}
}
