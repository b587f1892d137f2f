namespace Infragistics.Documents.Core.CSS.Parsing
{
	/// <summary>
	/// Identifies the brackets that enclose a <see cref="SimpleBlock"/>.
	/// </summary>
	internal enum SimpleBlockType
	{
		/// <summary>A block in curly brackets: '{' ... '}'.</summary>
		Brace,

		/// <summary>A block in square brackets: '[' ... ']'.</summary>
		Bracket,

		/// <summary>A block in parentheses: '(' ... ')'.</summary>
		Paren,
	}
}
