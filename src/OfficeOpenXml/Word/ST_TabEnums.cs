namespace Infragistics.Documents.OfficeOpenXml.Word
{
	/// <summary>The WordprocessingML simple type ST_TabJc (tab stop alignment; left and right are transitional only).</summary>
	internal enum ST_TabJc
	{
		clear,
		start,
		center,
		end,
		/// <summary>
		/// The leading underscore avoids the C# keyword decimal; the schema value is "decimal".
		/// </summary>
		_decimal,
		bar,
		num,
		left,
		right
	}

	/// <summary>The WordprocessingML simple type ST_TabTlc (tab leader character).</summary>
	internal enum ST_TabTlc
	{
		none,
		dot,
		hyphen,
		underscore,
		heavy,
		middleDot
	}
}
