namespace Infragistics.Documents.Core.CSS.Values
{
	/// <summary>
	/// Represents a value of the CSS 'border-collapse' property.
	/// </summary>
	internal enum CSSBorderCollapse
	{
		/// <summary>collapse: the collapsing border model.</summary>
		Collapse,

		/// <summary>separate: the separated borders model.</summary>
		Separate,
	}

	/// <summary>
	/// Represents a value of the CSS 'border-style' properties.
	/// </summary>
	internal enum CSSBorderStyle
	{
		/// <summary>none: no border; its width computes to 0.</summary>
		None,

		/// <summary>hidden: like 'none', but wins border conflicts of collapsed table borders.</summary>
		Hidden,

		/// <summary>dotted</summary>
		Dotted,

		/// <summary>dashed</summary>
		Dashed,

		/// <summary>solid</summary>
		Solid,

		/// <summary>double</summary>
		Double,

		/// <summary>groove</summary>
		Groove,

		/// <summary>ridge</summary>
		Ridge,

		/// <summary>inset</summary>
		Inset,

		/// <summary>outset</summary>
		Outset,
	}

	/// <summary>
	/// Represents a keyword of the CSS 'border-width' properties.
	/// </summary>
	internal enum CSSBorderWidthType
	{
		/// <summary>thin</summary>
		Thin,

		/// <summary>medium</summary>
		Medium,

		/// <summary>thick</summary>
		Thick,
	}
}
