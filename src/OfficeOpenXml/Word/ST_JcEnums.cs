namespace Infragistics.Documents.OfficeOpenXml.Word
{
	/// <summary>The WordprocessingML simple type ST_Jc (paragraph alignment): the strict values first, then the transitional-only left and right.</summary>
	internal enum ST_Jc
	{
		start,
		center,
		end,
		both,
		/// <summary>
		/// Kashida values justify Arabic text by elongating characters.
		/// </summary>
		mediumKashida,
		distribute,
		numTab,
		highKashida,
		lowKashida,
		thaiDistribute,
		/// <summary>
		/// Values are implicit, so a member added above shifts every later integer.
		/// </summary>
		left,
		right
	}

	/// <summary>The WordprocessingML simple type ST_JcTable (table alignment; left and right are transitional only).</summary>
	internal enum ST_JcTable
	{
		center,
		end,
		left,
		right,
		start
	}

	/// <summary>The WordprocessingML simple type ST_VerticalJc (vertical alignment of a section or table cell).</summary>
	internal enum ST_VerticalJc
	{
		top,
		center,
		both,
		bottom
	}
}
