/*
 * Bundles the origin details of a style sheet being parsed: its source file and encoding, and the
 * HTML node, XML instruction or sheet that referred to it. FilePathResolved prefers the explicit
 * path, falls back to the owner document's path and otherwise returns null.
 */
using System.Text;

namespace Infragistics.Documents.Core.CSS
{
	internal class ParseContext
	{
		public string FilePath { get; set; }
		public string FilePathResolved
		{
			get
			{
				if (this.FilePath != null) return this.FilePath;
				if (this.OwnerDocument != null) return this.OwnerDocument.FilePath;
				return null;
			}
		}
		public System.Text.Encoding HttpEncoding { get; set; }
		public Infragistics.Documents.Core.Html.HtmlNode LinkNode { get; set; }
		public Infragistics.Documents.Core.Html.HtmlDocument OwnerDocument { get; set; }
		public System.Xml.XmlElement ProcessingInstruction { get; set; }
		public CSSStyleSheet ReferringStyleSheet { get; set; }
	}
}
