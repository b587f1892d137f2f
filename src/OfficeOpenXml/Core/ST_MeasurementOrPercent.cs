/*
 * Holds exactly one of two alternatives: a decimal-number-or-percent value or a universal measure.
 * Each constructor sets one nullable field and clears the other. Parse, formatting, GetDoubleValue
 * and equality all check _value1 first and then _value2. A default instance has both fields null,
 * so it formats as an empty string, hashes to 0 and returns null from GetDoubleValue.
 */
using System;
using System.Linq;

using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	internal struct ST_MeasurementOrPercent
	{
		private readonly ST_DecimalNumberOrPercent? _value1;
		private readonly ST_UniversalMeasure? _value2;
		public ST_MeasurementOrPercent( ST_DecimalNumberOrPercent value ) { _value1 = value; _value2 = null; }
		public ST_MeasurementOrPercent( ST_UniversalMeasure value ) { _value1 = null; _value2 = value; }

		/// <summary>
		/// Overridden.
		/// </summary>
		public override Boolean Equals( Object obj )
		{
			ST_MeasurementOrPercent? other = obj as ST_MeasurementOrPercent?;
			if ( other == null ) return false;
			return this == other.Value;
		}

		/// <summary>
		/// Overridden.
		/// </summary>
		public override Int32 GetHashCode()
		{
			if ( _value1 != null ) return _value1.Value.GetHashCode();
			// The universal-measure hash is shifted left by one, so it is not returned unchanged
			// beside the hash of the other alternative.
			if ( _value2 != null ) return _value2.Value.GetHashCode() << 1;
			return 0;
		}

		/// <summary>
		/// Overridden.
		/// </summary>
		public override String ToString()
		{
			return ToString( ST_ConformanceClass.transitional );
		}

		public String ToString( ST_ConformanceClass conformance )
		{
			if ( _value1 != null ) return _value1.Value.ToString( conformance );
			if ( _value2 != null ) return _value2.Value.ToString();
			return String.Empty;
		}

		public Double? GetDoubleValue( out Boolean isDecimal )
		{
			// Only the decimal-or-percent alternative decides isDecimal. On every other path,
			// including the null return for a default instance, it is set to true, because an out
			// parameter must be assigned.
			if ( _value1 != null ) return _value1.Value.GetDoubleValue( out isDecimal );

			isDecimal = true;

			if ( _value2 != null ) return _value2.Value.GetDoubleValue();

			return null;
		}

		public static ST_MeasurementOrPercent Parse( String value, ST_ConformanceClass conformance )
		{
			// The order matters: text that parses as a decimal number or percent is never tried as
			// a universal measure.
			ST_DecimalNumberOrPercent? t1 = ST_DecimalNumberOrPercent.TryParse( value, conformance );
			if ( t1 != null ) return t1.Value;

			ST_UniversalMeasure? t2 = ST_UniversalMeasure.TryParse( value );
			if ( t2 != null ) return t2.Value;

			throw Utilities.CreateFormatException<ST_MeasurementOrPercent>( value );
		}

		public static Boolean operator ==( ST_MeasurementOrPercent a, ST_MeasurementOrPercent b )
		{
			// This lifted nullable comparison treats two nulls as equal and one null as unequal.
			// It compares two present values with the inner type's operator.
			if ( a._value1 != b._value1 )
				return false;

			if ( a._value2 == null )
				return b._value2 == null;

			if ( b._value2 == null )
				return false;

			return ST_UniversalMeasure.AreEqual( a._value2.Value, b._value2.Value );
		}

		public static Boolean operator !=( ST_MeasurementOrPercent a, ST_MeasurementOrPercent b )
		{
			return !( a == b );
		}

		/// <summary>
		/// This performs an implicit conversion from <see cref="ST_DecimalNumberOrPercent"/> to <see cref="ST_MeasurementOrPercent"/>.
		/// </summary>
		public static implicit operator ST_MeasurementOrPercent( ST_DecimalNumberOrPercent value )
		{
			return new ST_MeasurementOrPercent( value );
		}

		/// <summary>
		/// This performs an implicit conversion from <see cref="ST_UniversalMeasure"/> to <see cref="ST_MeasurementOrPercent"/>.
		/// </summary>
		public static implicit operator ST_MeasurementOrPercent( ST_UniversalMeasure value )
		{
			return new ST_MeasurementOrPercent( value );
		}

		/// <summary>
		/// This is false for a default instance as well as for one built from the
		/// decimal-or-percent alternative.
		/// </summary>
		public Boolean IsUniversalMeasure
		{
			get
			{
				return _value2 != null;
			}
		}
	}
}
