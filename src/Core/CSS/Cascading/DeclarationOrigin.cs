namespace Infragistics.Documents.Core.CSS.Cascading
{
	/// <summary>
	/// Identifies where a declaration comes from and whether it is '!important' (CSS 2.1, section 6.4.1).
	/// </summary>
	/// <remarks>
	/// The values rank the origins from the strongest (0) to the weakest: the cascader sorts declarations by
	/// descending value so that the strongest one comes last and wins.
	/// </remarks>
	internal enum DeclarationOrigin : byte
	{
		/// <summary>An '!important' declaration of the user agent style sheet.</summary>
		ImportantUserAgent = 0,

		/// <summary>An '!important' declaration of an author style sheet or style attribute.</summary>
		ImportantAuthor = 1,

		/// <summary>A normal declaration of an author style sheet, style attribute or presentational attribute.</summary>
		NormalAuthor = 2,

		/// <summary>A normal declaration of the user agent style sheet.</summary>
		NormalUserAgent = 3,
	}
}
