namespace Infragistics.Documents.Core.CSS.Properties
{
	/// <summary>
	/// Tries to convert a raw declared value into the typed value of a property.
	/// </summary>
	/// <typeparam name="T">The type of the property value.</typeparam>
	/// <param name="value">The raw value, as parsed from the style sheet.</param>
	/// <param name="result">The typed value when the conversion succeeds.</param>
	/// <returns>True if <paramref name="value"/> is a valid value for the property.</returns>
	internal delegate bool TryParseValueDelegate<T>(object value, out T result);
}
