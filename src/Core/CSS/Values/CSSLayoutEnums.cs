namespace Infragistics.Documents.Core.CSS.Values
{
	/// <summary>
	/// Represents a value of the CSS 'display' property.
	/// </summary>
	internal enum CSSDisplay
	{
		/// <summary>inline</summary>
		Inline,

		/// <summary>block</summary>
		Block,

		/// <summary>list-item</summary>
		ListItem,

		/// <summary>inline-block</summary>
		InlineBlock,

		/// <summary>table</summary>
		Table,

		/// <summary>inline-table</summary>
		InlineTable,

		/// <summary>table-row-group</summary>
		TableRowGroup,

		/// <summary>table-header-group</summary>
		TableHeaderGroup,

		/// <summary>table-footer-group</summary>
		TableFooterGroup,

		/// <summary>table-row</summary>
		TableRow,

		/// <summary>table-column-group</summary>
		TableColumnGroup,

		/// <summary>table-column</summary>
		TableColumn,

		/// <summary>table-cell</summary>
		TableCell,

		/// <summary>table-caption</summary>
		TableCaption,

		/// <summary>none: the element generates no box.</summary>
		None,
	}

	/// <summary>
	/// Represents a value of the CSS 'float' property.
	/// </summary>
	internal enum CSSFloat
	{
		/// <summary>none</summary>
		None,

		/// <summary>left</summary>
		Left,

		/// <summary>right</summary>
		Right,
	}

	/// <summary>
	/// Represents a value of the CSS 'clear' property.
	/// </summary>
	internal enum CSSClear
	{
		/// <summary>none</summary>
		None,

		/// <summary>left: below every earlier left-floating box.</summary>
		Left,

		/// <summary>right: below every earlier right-floating box.</summary>
		Right,

		/// <summary>both: below every earlier floating box.</summary>
		Both,
	}

	/// <summary>
	/// Represents a value of the CSS 'position' property.
	/// </summary>
	internal enum CSSPosition
	{
		/// <summary>static</summary>
		Static,

		/// <summary>relative</summary>
		Relative,

		/// <summary>absolute</summary>
		Absolute,

		/// <summary>fixed</summary>
		Fixed,
	}

	/// <summary>
	/// Represents a value of the CSS 'overflow' property.
	/// </summary>
	internal enum CSSOverflow
	{
		/// <summary>visible</summary>
		Visible,

		/// <summary>hidden</summary>
		Hidden,

		/// <summary>scroll</summary>
		Scroll,

		/// <summary>auto</summary>
		Auto,
	}

	/// <summary>
	/// Represents a value of the CSS 'visibility' property.
	/// </summary>
	internal enum CSSVisibility
	{
		/// <summary>visible</summary>
		Visible,

		/// <summary>hidden: the box is invisible but still affects layout.</summary>
		Hidden,

		/// <summary>collapse: for table rows and columns, removes them; otherwise like 'hidden'.</summary>
		Collapse,
	}

	/// <summary>
	/// Represents a value of the CSS 'table-layout' property.
	/// </summary>
	internal enum CSSTableLayout
	{
		/// <summary>auto: the automatic table layout algorithm.</summary>
		Auto,

		/// <summary>fixed: the fixed table layout algorithm.</summary>
		Fixed,
	}

	/// <summary>
	/// Represents a value of the CSS 'caption-side' property.
	/// </summary>
	internal enum CSSCaptionSide
	{
		/// <summary>top</summary>
		Top,

		/// <summary>bottom</summary>
		Bottom,
	}

	/// <summary>
	/// Represents a value of the CSS 'empty-cells' property.
	/// </summary>
	internal enum CSSEmptyCells
	{
		/// <summary>show: borders and backgrounds are drawn around empty cells.</summary>
		Show,

		/// <summary>hide: nothing is drawn around empty cells.</summary>
		Hide,
	}

	/// <summary>
	/// Represents a value of the CSS 'page-break-before' and 'page-break-after' properties.
	/// </summary>
	internal enum CSSPageBreak
	{
		/// <summary>auto</summary>
		Auto,

		/// <summary>always</summary>
		Always,

		/// <summary>avoid</summary>
		Avoid,

		/// <summary>left: one or two page breaks so that the next page is a left page.</summary>
		Left,

		/// <summary>right: one or two page breaks so that the next page is a right page.</summary>
		Right,
	}
}
