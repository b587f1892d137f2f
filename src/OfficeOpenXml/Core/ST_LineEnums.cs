namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>The DrawingML simple type ST_LineCap (line ending cap).</summary>
	internal enum ST_LineCap
	{
		rnd,
		sq,
		flat
	}

	/// <summary>The DrawingML simple type ST_CompoundLine (compound line type).</summary>
	internal enum ST_CompoundLine
	{
		sng,
		dbl,
		thickThin,
		thinThick,
		tri
	}

	/// <summary>The DrawingML simple type ST_PenAlignment (alignment of a line to its path).</summary>
	internal enum ST_PenAlignment
	{
		ctr,
		/// <summary>
		/// The underscore is needed because in is a C# keyword; the schema value is "in".
		/// </summary>
		_in
	}

	/// <summary>The DrawingML simple type ST_LineEndType (decoration at a line end).</summary>
	internal enum ST_LineEndType
	{
		none,
		triangle,
		stealth,
		diamond,
		oval,
		arrow
	}

	/// <summary>The DrawingML simple type ST_LineEndWidth (width of a line end decoration).</summary>
	internal enum ST_LineEndWidth
	{
		/// <summary>
		/// Small, medium and large, relative to the width of the line.
		/// </summary>
		sm,
		med,
		lg
	}

	/// <summary>The DrawingML simple type ST_LineEndLength (length of a line end decoration).</summary>
	internal enum ST_LineEndLength
	{
		sm,
		med,
		lg
	}
}
