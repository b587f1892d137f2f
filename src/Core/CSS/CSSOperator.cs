namespace Infragistics.Documents.Core.CSS
{
	/// <summary>
	/// Identifies the operator that joins the two sides of a <see cref="CSSBinaryExpression"/>.
	/// </summary>
	internal enum CSSOperator : byte
	{
		/// <summary>',' between the items of a list or the arguments of a function.</summary>
		ArgumentSeparator,

		/// <summary>'/' between a numerator and a denominator (e.g. an aspect ratio such as 16/9).</summary>
		Fraction,

		/// <summary>The parser's name for <see cref="Fraction"/>, after the '/' character.</summary>
		Slash = Fraction,
	}
}
