/*
 * Wraps a Boolean that is always written as "1" or "0". Parsing accepts "0" and "1" itself and
 * passes any other text to Boolean.Parse. FromBool returns one of the two shared static instances
 * instead of building a new one.
 */
using System;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	internal struct ST_OnOff
	{
		internal static readonly ST_OnOff False = new ST_OnOff( false );
		internal static readonly ST_OnOff True = new ST_OnOff( true );

		private readonly Boolean _value;

		public ST_OnOff( Boolean value )
		{
			_value = value;
		}

		public static Boolean ParseBool( String value )
		{
			switch ( value )
			{
				case "0": return false;
				case "1": return true;
				default:
					// Boolean.Parse accepts "true" or "false" in any letter case and throws a
					// FormatException for other text.
					return Boolean.Parse( value );
			}
		}

		/// <summary>
		/// Overridden.
		/// </summary>
		public override String ToString()
		{
			return _value ? "1" : "0";
		}

		public static String ToString( Boolean value )
		{
			return value ? "1" : "0";
		}

		public static ST_OnOff FromBool( Boolean value )
		{
			return value ? ST_OnOff.True : ST_OnOff.False;
		}

		public Boolean ToBool()
		{
			return _value;
		}
	}
}
