namespace Infragistics.Documents.Core.CSS.Properties
{
	/// <summary>
	/// The index of each side's sub-property in the SubProperties of a <see cref="FourSidesPropertyDefinition"/>.
	/// </summary>
	internal enum PropertyOffsets
	{
		/// <summary>The top side (index 0).</summary>
		Top = 0,

		/// <summary>The right side (index 1).</summary>
		Right = 1,

		/// <summary>The bottom side (index 2).</summary>
		Bottom = 2,

		/// <summary>The left side (index 3).</summary>
		Left = 3,
	}
}
