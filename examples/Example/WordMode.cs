/*
 * Loads the main part of a .docx into a list of paragraphs and prints each with its alignment,
 * then each run with its direct bold, italic and size. DocumentPartManager registers one callback
 * per element. The document callback creates the list, each w:p pushes a Para, and each w:r pushes
 * a TextRun. Leaf elements write into the nearest object of the needed type on the context stack.
 * Container elements have empty callbacks, which lets their runs be reached. PropsMode also uses
 * the same manager to write a document of one empty paragraph.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;
using Infragistics.Documents.OfficeOpenXml.Word;
using Infragistics.Documents.OfficeOpenXml.Word.NamespaceDefinitions;
using Infragistics.Documents.OfficeOpenXml.Excel.PartManagers;

namespace Example
{
    /// <summary>
    /// The <c>word</c> mode: reads word/document.xml of a .docx through WordProcessingMLMain and prints each paragraph's
    /// text and alignment (w:jc), and its runs' direct bold, italic and size.
    /// </summary>
    /// <remarks>
    /// Paragraphs in tables and runs in hyperlinks, insertions, smart tags, simple fields and content controls are
    /// read too. Properties that a run takes from styles are not resolved.
    /// </remarks>
    internal static class WordMode
    {
        // WordProcessingMLMain has no names for these containers: the Word library's own.
        private const string Paragraph = WordProcessingMLMain.NamespaceStrict + "/p";
        private const string ParagraphProperties = WordProcessingMLMain.NamespaceStrict + "/pPr";
        private const string RunElement = WordProcessingMLMain.NamespaceStrict + "/r";
        private const string RunProperties = WordProcessingMLMain.NamespaceStrict + "/rPr";
        private const string Italic = WordProcessingMLMain.NamespaceStrict + "/i";
        /// <summary>
        /// Local names only; the constructor joins each one to the strict namespace.
        /// </summary>
        private static readonly string[] RunContainers = { "hyperlink", "ins", "smartTag", "fldSimple", "sdt", "sdtContent" };

        public static int Run(string[] args)
        {
            // Exactly "word FILE" is accepted; any extra argument is a usage error.
            if (args.Length != 2)
                return Program.Fail("word", "usage: word FILE.docx");

            using (OfficeDocumentManager documentManager = OfficePackage.Open(args[1]))
            {
                // The part is loaded only when the package says it is a Word document. Otherwise,
                // or when loading yields null, the null check below throws.
                List<Para> paragraphs = documentManager.Application == OfficeApplication.Word
                    ? (List<Para>)documentManager.LoadPart(new DocumentPartManager())
                    : null;

                if (paragraphs == null)
                    throw new InvalidDataException("not a Word document");

                Console.WriteLine("Document (" + documentManager.Conformance + "): " + paragraphs.Count + " paragraphs");

                for (int i = 0; i < paragraphs.Count; i++)
                {
                    Para paragraph = paragraphs[i];
                    // Paragraphs are numbered from 1. The line shows the w:jc value or "no jc",
                    // then the concatenated text of all runs.
                    Console.WriteLine((i + 1) + ". [" + (paragraph.Alignment == null ? "no jc" : paragraph.Alignment.ToString()) + "] "
                        + Quote(string.Concat(paragraph.Runs.Select(r => r.Text))));

                    // Each run gets its own indented line, so the run boundaries and their direct
                    // formatting are visible.
                    foreach (TextRun run in paragraph.Runs)
                        Console.WriteLine("     " + Quote(run.Text) + Describe(run));
                }
            }

            return 0;
        }

        /// <summary>
        /// Only values set directly on the run are listed, and an explicit false is shown as "off".
        /// For example, Bold true and Size 11 give " bold 11pt". A run with no direct formatting
        /// gives an empty string.
        /// </summary>
        private static string Describe(TextRun run)
        {
            string text = string.Empty;

            if (run.Bold != null)
                text += run.Bold.Value ? " bold" : " bold off";

            if (run.Italic != null)
                text += run.Italic.Value ? " italic" : " italic off";

            if (run.Size != null)
                text += " " + run.Size.Value.ToString(CultureInfo.InvariantCulture) + "pt";

            return text;
        }

        private static string Quote(string text)
        {
            // Tabs and line breaks are escaped so that each paragraph or run stays on one output
            // line.
            return "\"" + text.Replace("\t", "\\t").Replace("\n", "\\n") + "\"";
        }

        #region Model

        private sealed class Para
        {
            /// <summary>
            /// Null means the paragraph had no w:jc.
            /// </summary>
            public ST_Jc? Alignment;
            public readonly List<TextRun> Runs = new List<TextRun>();
        }

        private sealed class TextRun
        {
            /// <summary>
            /// Starts empty so that t, tab and br can append in document order. For example, t "A",
            /// then tab, then t "B" give "A\tB".
            /// </summary>
            public string Text = string.Empty;
            /// <summary>
            /// Null means the property is not set on the run itself.
            /// </summary>
            public bool? Bold, Italic;
            public double? Size;
        }

        #endregion // Model

        #region Part manager

        /// <summary>
        /// word/document.xml: reads paragraphs with their jc, runs with their text, b, i and sz; writes a document of
        /// one empty paragraph.
        /// </summary>
        internal sealed class DocumentPartManager : XmlPartManagerBase
        {
            public DocumentPartManager()
            {
                this.RegisterOnElementLoadedCallback(WordProcessingMLMain.document, pm =>
                {
                    WordProcessingMLMain.ReadDocumentElement(pm, out _);
                    // The list becomes the part's LoadedData, which Run receives from LoadPart,
                    // and it is pushed so each paragraph callback can find it.
                    pm.ContextStack.Push(pm.LoadedData = new List<Para>());
                });
                this.RegisterOnElementLoadedCallback(WordProcessingMLMain.body, pm => WordProcessingMLMain.ReadBodyElement(pm));
                this.RegisterOnElementLoadedCallback(WordProcessingMLMain.tbl, pm => WordProcessingMLMain.ReadTblElement(pm));
                // Row and cell values are discarded. The callbacks only let table paragraphs be
                // reached, and those join the same flat list in document order.
                this.RegisterOnElementLoadedCallback(WordProcessingMLMain.tr, pm => WordProcessingMLMain.ReadTrElement(pm, out _, out _, out _, out _));
                this.RegisterOnElementLoadedCallback(WordProcessingMLMain.tc, pm => WordProcessingMLMain.ReadTcElement(pm, out _));

                foreach (string container in RunContainers)
                    this.RegisterOnElementLoadedCallback(WordProcessingMLMain.NamespaceStrict + "/" + container, pm => { });

                this.RegisterOnElementLoadedCallback(Paragraph, pm =>
                {
                    Para paragraph = new Para();
                    // Each paragraph is added to the list before being pushed, so its order
                    // follows the document, even inside tables.
                    pm.ContextStack.Get<List<Para>>().Add(paragraph);
                    pm.ContextStack.Push(paragraph);
                });
                this.RegisterOnElementLoadedCallback(ParagraphProperties, pm => { });
                this.RegisterOnElementLoadedCallback(WordProcessingMLMain.jc, pm =>
                {
                    ST_Jc value;
                    WordProcessingMLMain.ReadJcElement(pm, out value);
                    // w:jc is read inside pPr, and Get<Para>() sets it on the paragraph that the p
                    // callback pushed.
                    pm.ContextStack.Get<Para>().Alignment = value;
                });
                this.RegisterOnElementLoadedCallback(RunElement, pm =>
                {
                    TextRun run = new TextRun();
                    pm.ContextStack.Get<Para>().Runs.Add(run);
                    pm.ContextStack.Push(run);
                });

                // The run properties of a paragraph mark (pPr/rPr) are skipped.
                this.RegisterOnElementLoadedCallback(RunProperties, pm =>
                {
                    // Inside w:r, the current entry is the TextRun pushed by the run callback, so
                    // the rPr children write to that run.
                    if (pm.ContextStack.Current is TextRun == false)
                        pm.ContextStack.Push(IgnoreChildrenMarker.Instance);
                });
                this.RegisterOnElementLoadedCallback(WordProcessingMLMain.b, pm =>
                {
                    bool value;
                    WordProcessingMLMain.ReadBElement(pm, out value);
                    pm.ContextStack.Get<TextRun>().Bold = value;
                });
                this.RegisterOnElementLoadedCallback(Italic, pm =>
                {
                    // w:i is a CT_OnOff like w:b, and the library reads no other form of it.
                    bool value;
                    WordProcessingMLMain.ReadBElement(pm, out value);
                    pm.ContextStack.Get<TextRun>().Italic = value;
                });
                this.RegisterOnElementLoadedCallback(WordProcessingMLMain.sz, pm =>
                {
                    ST_HpsMeasure value;
                    WordProcessingMLMain.ReadSzElement(pm, out value);
                    // sz is in half-points, and twips are twentieths of a point: w:val 22 is 220
                    // twips, which gives 11.
                    pm.ContextStack.Get<TextRun>().Size = value.GetTwips() / 20;
                });
                this.RegisterOnElementLoadedCallback(WordProcessingMLMain.t, pm =>
                {
                    string text;
                    WordProcessingMLMain.ReadTElement(pm, out text);
                    // Appended rather than assigned, because a run can hold several w:t elements.
                    pm.ContextStack.Get<TextRun>().Text += text;
                });
                this.RegisterOnElementLoadedCallback(WordProcessingMLMain.tab, pm =>
                {
                    WordProcessingMLMain.ReadTabElement(pm);
                    // A tab becomes "\t", which Quote prints as \t.
                    pm.ContextStack.Get<TextRun>().Text += "\t";
                });
                this.RegisterOnElementLoadedCallback(WordProcessingMLMain.br, pm =>
                {
                    WordProcessingMLMain.ReadBrElement(pm, out _, out _);
                    // A break becomes "\n", which Quote prints as \n.
                    pm.ContextStack.Get<TextRun>().Text += "\n";
                });
            }

            public override string ContentType { get { return "application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml"; } }
            public override bool IsNumbered { get { return false; } }
            public override string GetPartName(OfficeApplication application) { return "/word/document.xml"; }

            public override string GetRelationshipType(ST_ConformanceClass conformance)
            {
                // Uses the strict or transitional relationship-type constant of Excel's
                // WorkbookPartManagerBase, chosen by conformance.
                return conformance == ST_ConformanceClass.strict
                    ? WorkbookPartManagerBase.RelationshipTypeValueStrict
                    : WorkbookPartManagerBase.RelationshipTypeValueTransitional;
            }

            protected override WorkItem SaveCore(object context)
            {
                // Writes document, body and one empty p. The three WriteEndElement calls close p,
                // body and document in that order.
                WordProcessingMLMain.WriteDocumentElement(this, this.DocumentManager.Conformance);
                WordProcessingMLMain.WriteBodyElement(this);
                this.XmlWriteManager.WriteStartElement(Paragraph);
                this.XmlWriteManager.WriteEndElement();
                this.XmlWriteManager.WriteEndElement();
                this.XmlWriteManager.WriteEndElement();

                return WorkItem.Completed;
            }
        }

        #endregion // Part manager
    }
}
