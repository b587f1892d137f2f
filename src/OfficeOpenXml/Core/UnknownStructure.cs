/*
 * Wraps one element tree and exposes its root, which is fixed at construction.
 */
namespace Infragistics.Documents.OfficeOpenXml.Core
{
	internal class UnknownStructure
	{
		private readonly UnknownElementCache _rootElement;

		public UnknownStructure(
			UnknownElementCache rootElement)
		{
			_rootElement = rootElement;
		}

		public UnknownElementCache RootElement
		{
			get { return _rootElement; }
		}
	}
}
