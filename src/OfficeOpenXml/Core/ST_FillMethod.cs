namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>The VML simple type ST_FillMethod (gradient fill method); "linear sigma" is the member linearsigma.</summary>
	internal enum ST_FillMethod
	{
		none,
		linear,
		sigma,
		any,
		/// <summary>
		/// Named linearsigma because an identifier cannot hold the space in "linear sigma".
		/// </summary>
		linearsigma
	}
}
