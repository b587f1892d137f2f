namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>The document property variant type simple type ST_VectorBaseType (element type of a vt:vector).</summary>
	internal enum ST_VectorBaseType
	{
		variant,
		i1,
		i2,
		i4,
		i8,
		ui1,
		ui2,
		ui4,
		ui8,
		r4,
		r8,
		lpstr,
		lpwstr,
		bstr,
		date,
		filetime,
		/// <summary>
		/// Written _bool because bool is a C# keyword.
		/// </summary>
		_bool,
		cy,
		error,
		clsid
	}
}
