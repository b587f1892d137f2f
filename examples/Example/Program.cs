using System;
using System.IO;
using Infragistics.Documents.Core.CSS;
using Infragistics.Documents.Core.CSS.Parsing;

namespace Example
{
    /// <summary>
    /// A small caller of the Documents.Core library: each mode works on a file the user names.
    /// </summary>
    internal static class Program
    {
        private const string Usage = "usage: Example css FILE.css | html FILE.html | props FILE.xlsx|FILE.docx [--title T --creator C] | sheet FILE.xlsx | word FILE.docx | drawing FILE.xlsx";

        private static int Main(string[] args)
        {
            if (args.Length < 2)
                return Fail("error", Usage);

            try
            {
                switch (args[0])
                {
                    case "css":
                        return PrintStyleSheet(args[1]);

                    case "html":
                        return HtmlMode.Run(args);

                    case "props":
                        return PropsMode.Run(args);

                    case "sheet":
                        return SheetMode.Run(args);

                    case "word":
                        return WordMode.Run(args);

                    case "drawing":
                        return DrawingMode.Run(args);

                    default:
                        return Fail("error", Usage);
                }
            }
            catch (Exception ex)
            {
                // Bad input in any mode: one line, "MODE: FILE: what went wrong".
                return Fail(args[0], args[1] + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Prints a one-line error and returns the exit code of a failed mode.
        /// </summary>
        public static int Fail(string mode, string message)
        {
            Console.Error.WriteLine(mode + ": " + message);
            return 1;
        }

        /// <summary>
        /// Parses a style sheet and prints it serialized.
        /// </summary>
        private static int PrintStyleSheet(string path)
        {
            CSSStyleSheet sheet;
            using (FileStream stream = File.OpenRead(path))
                sheet = StyleSheetParser.ParseCSSStyleSheet(new ParseContext { FilePath = Path.GetFullPath(path) }, stream);

            if (sheet == null)
                throw new InvalidDataException("not a style sheet");

            sheet.Serialize(new SerializationContext(Console.Out));
            return 0;
        }
    }
}
