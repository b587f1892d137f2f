namespace Infragistics.Documents.OfficeOpenXml.Word
{
	/// <summary>The WordprocessingML simple type ST_BrClear (where text restarts after a text wrapping break).</summary>
	internal enum ST_BrClear
	{
		/// <summary>
		/// Names spell the schema's values exactly, case included.
		/// </summary>
		none,
		left,
		right,
		all
	}

	/// <summary>The WordprocessingML simple type ST_BrType (kind of break).</summary>
	internal enum ST_BrType
	{
		textWrapping,
		page,
		column
	}

	/// <summary>The WordprocessingML simple type ST_Em (emphasis mark).</summary>
	internal enum ST_Em
	{
		none,
		dot,
		comma,
		circle,
		underDot
	}

	/// <summary>The WordprocessingML simple type ST_FldCharType (part of a complex field).</summary>
	internal enum ST_FldCharType
	{
		/// <summary>
		/// begin opens a complex field, separate divides its code from its result, end closes it.
		/// </summary>
		begin,
		separate,
		end
	}
}
