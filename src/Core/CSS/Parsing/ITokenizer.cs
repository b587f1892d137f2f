namespace Infragistics.Documents.Core.CSS.Parsing
{
	/// <summary>
	/// A source of CSS tokens.
	/// </summary>
	internal interface ITokenizer
	{
		/// <summary>
		/// Consumes and returns the next token; at the end of the input, returns <see cref="Token.EOFToken"/> on every call.
		/// </summary>
		Token ConsumeToken();
	}
}
