namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>The DrawingML simple type ST_TextAlignType (paragraph alignment).</summary>
	internal enum ST_TextAlignType
	{
		/// <summary>
		/// l and r are the schema tokens for left and right; ctr is centre.
		/// </summary>
		l,
		ctr,
		r,
		just,
		justLow,
		dist,
		thaiDist
	}

	/// <summary>The DrawingML simple type ST_TextAnchoringType (vertical anchoring of text in its shape).</summary>
	internal enum ST_TextAnchoringType
	{
		/// <summary>
		/// t and b are the schema tokens for top and bottom.
		/// </summary>
		t,
		ctr,
		b,
		just,
		dist
	}

	/// <summary>The DrawingML simple type ST_TextCapsType (capitalization of a text run).</summary>
	internal enum ST_TextCapsType
	{
		none,
		small,
		all
	}

	/// <summary>The DrawingML simple type ST_TextFontAlignType (font alignment within a line).</summary>
	internal enum ST_TextFontAlignType
	{
		auto,
		t,
		ctr,
		/// <summary>
		/// The underscore is needed because base is a C# keyword; the schema value is "base".
		/// </summary>
		_base,
		b
	}

	/// <summary>The DrawingML simple type ST_TextHorzOverflowType (horizontal text overflow).</summary>
	internal enum ST_TextHorzOverflowType
	{
		overflow,
		clip
	}

	/// <summary>The DrawingML simple type ST_TextVertOverflowType (vertical text overflow).</summary>
	internal enum ST_TextVertOverflowType
	{
		overflow,
		ellipsis,
		clip
	}

	/// <summary>The DrawingML simple type ST_TextStrikeType (strike-through of a text run).</summary>
	internal enum ST_TextStrikeType
	{
		noStrike,
		sngStrike,
		dblStrike
	}

	/// <summary>The DrawingML simple type ST_TextUnderlineType (underline of a text run).</summary>
	internal enum ST_TextUnderlineType
	{
		none,
		words,
		sng,
		dbl,
		heavy,
		dotted,
		dottedHeavy,
		dash,
		dashHeavy,
		dashLong,
		dashLongHeavy,
		dotDash,
		dotDashHeavy,
		dotDotDash,
		dotDotDashHeavy,
		wavy,
		wavyHeavy,
		wavyDbl
	}

	/// <summary>The DrawingML simple type ST_TextVerticalType (vertical text direction).</summary>
	internal enum ST_TextVerticalType
	{
		horz,
		vert,
		vert270,
		wordArtVert,
		eaVert,
		mongolianVert,
		wordArtVertRtl
	}

	/// <summary>The DrawingML simple type ST_TextWrappingType (text wrapping in a shape).</summary>
	internal enum ST_TextWrappingType
	{
		none,
		/// <summary>
		/// none lets text run without wrapping; square wraps it at the shape's bounds.
		/// </summary>
		square
	}
}
