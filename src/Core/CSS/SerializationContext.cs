/*
 * Holds the writer state shared while CSS objects are turned back into text: the target
 * TextWriter, whether the output goes into an inline style attribute, and a current indent depth.
 * Callers bracket nested blocks with Indent and Unindent. WriteIndent writes SpacesPerIndent times
 * the depth in spaces, e.g. 2 × 3 = 6.
 */
namespace Infragistics.Documents.Core.CSS
{
	internal class SerializationContext
	{
		public readonly bool IsForInlineAttribute;
		public readonly int SpacesPerIndent;
		public readonly System.IO.TextWriter Writer;

		private const int DefaultSpacesPerIndent = 2;
		private int _indentCount = 0;

		public SerializationContext(System.IO.TextWriter writer, bool isForInlineAttribute = false, int spacesPerIndent = DefaultSpacesPerIndent)
		{
			this.Writer = writer;
			this.SpacesPerIndent = spacesPerIndent;
			this.IsForInlineAttribute = isForInlineAttribute;
		}

		public void Indent()
		{
			_indentCount++;
		}

		public void Unindent()
		{
			_indentCount--;
		}

		public void WriteIndent()
		{
			this.Writer.Write(new string(' ', this.SpacesPerIndent * _indentCount));
		}

		/// <summary>
		/// An empty name writes nothing. Otherwise the first character is checked as a name start
		/// and later ones as name characters, so a leading digit gets hex-escaped while the same
		/// digit later in the name does not.
		/// </summary>
		public void WriteNameEscaped(string name)
		{
			if (name.Length == 0)
				return;

			char currentChar = name[0];

			if (CSSUtilities.IsNameStartCodePoint(currentChar))
				this.Writer.Write(currentChar);
			else
				this.Writer.Write(CSSUtilities.ToEscapedHexValue(currentChar));

			for (int i = 1; i < name.Length; ++i)
			{
				currentChar = name[i];

				if (CSSUtilities.IsNameCodePoint(currentChar))
					this.Writer.Write(currentChar);
				else
					this.Writer.Write(CSSUtilities.ToEscapedHexValue(currentChar));
			}
		}
	}
}
