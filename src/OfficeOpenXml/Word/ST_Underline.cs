namespace Infragistics.Documents.OfficeOpenXml.Word
{
	/// <summary>The WordprocessingML simple type ST_Underline (underline pattern of a run).</summary>
	internal enum ST_Underline
	{
		single,
		words,
		/// <summary>
		/// Stands for the schema value "double", which is a C# keyword.
		/// </summary>
		_double,
		thick,
		dotted,
		dottedHeavy,
		dash,
		dashedHeavy,
		dashLong,
		dashLongHeavy,
		dotDash,
		dashDotHeavy,
		dotDotDash,
		dashDotDotHeavy,
		wave,
		wavyHeavy,
		wavyDouble,
		none
	}
}
