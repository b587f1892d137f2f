/*
 * Exposes the style sheet a link refers to; only this class can assign it.
 */
namespace Infragistics.Documents.Core.CSS
{
	internal class LinkStyle
	{
		public StyleSheet Sheet { get; private set; }
	}
}
