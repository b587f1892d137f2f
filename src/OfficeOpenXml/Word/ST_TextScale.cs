using System;
using System.Globalization;

using Infragistics.Documents.Core;
using Infragistics.Documents.OfficeOpenXml.Core;

namespace Infragistics.Documents.OfficeOpenXml.Word
{
	/// <summary>
	/// The horizontal scaling of text in percent (ECMA-376 Part 1): a whole number such as "200" in transitional
	/// files, a percentage such as "200%" in strict files.
	/// </summary>
	internal struct ST_TextScale
	{
		private readonly Int32 _value;
		/// <summary>
		/// Any Int32 is kept here; parsing yields only non-negative values, since NumberStyles.None
		/// admits no sign.
		/// </summary>
		public ST_TextScale( Int32 percent ) { _value = percent; }

		/// <summary>
		/// Overridden.
		/// </summary>
		public override String ToString()
		{
			// Without a conformance class the transitional form, a bare number, is written.
			return ToString( ST_ConformanceClass.transitional );
		}

		public String ToString( ST_ConformanceClass conformance )
		{
			String text = _value.ToString( CultureInfo.InvariantCulture );

			// The strict form adds the percent sign, so 150 becomes "150%".
			if ( conformance == ST_ConformanceClass.strict )
				return text + "%";

			return text;
		}

		public static ST_TextScale Parse( String value, ST_ConformanceClass conformance )
		{
			ST_TextScale? t = TryParse( value, conformance );
			if ( t != null ) return t.Value;

			throw Utilities.CreateFormatException<ST_TextScale>( value );
		}

		/// <summary>
		/// Parses either form, since transitional files may hold both (the transitional type is the union of the two).
		/// </summary>
		public static ST_TextScale? TryParse( String value, ST_ConformanceClass conformance )
		{
			// Null or empty gives null, which Parse turns into a format exception.
			if ( String.IsNullOrEmpty( value ) ) return null;

			// One trailing '%' is dropped, so "200%" and "200" both give 200.
			String number = value[ value.Length - 1 ] == '%' ? value.Substring( 0, value.Length - 1 ) : value;

			Int32 result;
			// Signs, spaces and separators fail, as do values above Int32.MaxValue: "-5" and " 50"
			// give null.
			if ( Int32.TryParse( number, NumberStyles.None, CultureInfo.InvariantCulture, out result ) )
				return new ST_TextScale( result );

			return null;
		}

		/// <summary>
		/// This performs an implicit conversion from <see cref="ST_TextScale"/> to <see cref="Int32"/> (percent).
		/// </summary>
		public static implicit operator Int32( ST_TextScale value )
		{
			return value._value;
		}
	}
}
