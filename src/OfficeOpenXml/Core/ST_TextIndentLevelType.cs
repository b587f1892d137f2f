using System;
using System.Globalization;

using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	internal struct ST_TextIndentLevelType
	{
		private readonly Int32 _value;

		public ST_TextIndentLevelType( Int32 value )
		{
			// Only levels 0 through 8 are allowed. The check runs on every construction, including
			// the implicit conversion from Int32.
			Utilities.VerifyValueInRange<ST_TextIndentLevelType>( value, "value", 0, 8 );
			_value = value;
		}

		public static ST_TextIndentLevelType Parse( String value )
		{
			// Malformed text throws from Int32.Parse. An integer such as "9" fails the level check
			// in the constructor.
			return (ST_TextIndentLevelType)Int32.Parse( value, NumberStyles.Integer, CultureInfo.InvariantCulture );
		}

		public static ST_TextIndentLevelType? TryParse( String value )
		{
			Int32 result;
			if ( Int32.TryParse( value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result ) )
				return (ST_TextIndentLevelType)result;

			return null;
		}

		/// <summary>
		/// Overridden.
		/// </summary>
		public override String ToString()
		{
			return _value.ToString( CultureInfo.InvariantCulture );
		}

		/// <summary>
		/// This performs an implicit conversion from <see cref="ST_TextIndentLevelType"/> to <see cref="Int32"/>.
		/// </summary>
		public static implicit operator Int32( ST_TextIndentLevelType value )
		{
			return value._value;
		}

		/// <summary>
		/// This performs an implicit conversion from <see cref="Int32"/> to <see cref="ST_TextIndentLevelType"/>.
		/// </summary>
		public static implicit operator ST_TextIndentLevelType( Int32 value )
		{
			return new ST_TextIndentLevelType( value );
		}
	}
}
