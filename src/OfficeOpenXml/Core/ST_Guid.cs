using System;

using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>
	/// A GUID written in braces with upper-case hex digits, such as "{3F2504E0-4F89-11D3-9A0C-0305E82C3301}"
	/// (ECMA-376 Part 1).
	/// </summary>
	internal struct ST_Guid
	{
		private readonly Guid _value;
		public ST_Guid( Guid value ) { _value = value; }

		/// <summary>
		/// Overridden.
		/// </summary>
		public override String ToString()
		{
			// Guid.ToString("B") writes lower-case hex, so it is upper-cased to match the schema
			// form.
			return _value.ToString( "B" ).ToUpperInvariant();
		}

		public static ST_Guid Parse( String value )
		{
			ST_Guid? t = TryParse( value );
			if ( t != null ) return t.Value;

			throw Utilities.CreateFormatException<ST_Guid>( value );
		}

		public static ST_Guid? TryParse( String value )
		{
			Guid result;
			// The "B" format requires the surrounding braces, so a bare GUID string fails; hex
			// digits of either case are accepted.
			if ( Guid.TryParseExact( value, "B", out result ) )
				return new ST_Guid( result );

			return null;
		}

		/// <summary>
		/// This performs an implicit conversion from <see cref="ST_Guid"/> to <see cref="Guid"/>.
		/// </summary>
		public static implicit operator Guid( ST_Guid value )
		{
			return value._value;
		}
	}
}
