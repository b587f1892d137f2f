namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>
	/// The unit of an <see cref="ST_UniversalMeasure"/>: the suffix of the schema pattern
	/// <c>-?[0-9]+(\.[0-9]+)?(mm|cm|in|pt|pc|pi)</c> (ECMA-376 Part 1).
	/// </summary>
	internal enum ST_UniversalMeasure_UnitType
	{
		/// <summary>Millimeters ("mm").</summary>
		millimeters,

		/// <summary>Centimeters ("cm").</summary>
		centimeters,

		/// <summary>Inches ("in").</summary>
		inches,

		/// <summary>Points, 1/72 inch ("pt").</summary>
		points,

		/// <summary>Picas, 12 points ("pc").</summary>
		picas,

		/// <summary>Picas written with the alternative suffix "pi".</summary>
		picasPi
	}
}
