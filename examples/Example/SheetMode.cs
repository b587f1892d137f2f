/*
 * Round-trips the first worksheet of an .xlsx and checks the result. Read follows the package
 * relationships to the workbook and uses WorkbookManager to get the first sheet's name and
 * relationship id. It resolves the sheet URI, loads the sheet with SheetManager into the Sheet,
 * Row and Cell model, resolves shared strings, and builds the printable Lines. WriteCopy builds a
 * new package from the source's parts and relationships, leaving out the sheet and the workbook's
 * link to it; SheetManager then writes the sheet back from the model in its recorded child order.
 * Run rereads the copy and requires identical Lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Text;
using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;
using Infragistics.Documents.OfficeOpenXml.Excel;
using Infragistics.Documents.OfficeOpenXml.Excel.NamespaceDefinitions;
using Infragistics.Documents.OfficeOpenXml.Excel.PartManagers;

namespace Example
{
    /// <summary>
    /// The <c>sheet</c> mode: reads the first worksheet of an .xlsx through SpreadsheetMLMain, prints its dimension,
    /// merged cells and cell values (shared strings resolved), writes it into FILE-copy.xlsx and reads the copy back.
    /// </summary>
    /// <remarks>
    /// The worksheet's other elements (views, columns, page setup, ...) are kept as the reader cached them; every other
    /// part of the package is copied as it is.
    /// </remarks>
    internal static class SheetMode
    {
        // SpreadsheetMLMain has no names or Read/Write methods for the root and the cell: the Excel library's own.
        private const string WorksheetElement = SpreadsheetMLMain.NamespaceStrict + "/worksheet";
        /// <summary>
        /// Callbacks and the writer use these strict names for the root and the cell. SheetManager
        /// reads the cell's attributes itself.
        /// </summary>
        private const string CellElement = SpreadsheetMLMain.NamespaceStrict + "/c";

        /// <summary>
        /// Takes exactly two arguments. The copy sits beside the source: data/book.xlsx gives
        /// data/book-copy.xlsx. Exceptions are not caught here; Program.Main reports them as one
        /// "sheet: FILE: message" line.
        /// </summary>
        public static int Run(string[] args)
        {
            if (args.Length != 2)
                return Program.Fail("sheet", "usage: sheet FILE.xlsx");

            string path = args[1];
            string copyPath = Path.ChangeExtension(path, null) + "-copy.xlsx";
            FirstSheet original, copy;

            using (OfficeDocumentManager source = OfficePackage.Open(path))
            {
                // A package with no workbook relationship, no sheet element or no sheet part gives
                // null here and is reported as bad input.
                original = Read(source) ?? throw new InvalidDataException("not a workbook with a worksheet");

                Console.WriteLine("Sheet '" + original.Name + "' (" + original.SheetUri + ", " + source.Conformance + ")");
                original.Lines.ForEach(Console.WriteLine);
                // Runs inside the using because WriteCopy streams parts out of the still-open
                // source package.
                WriteCopy(source, original, copyPath);
            }

            // The copy is opened only after WriteCopy has disposed its stream, so the file is
            // complete on disk.
            using (OfficeDocumentManager documentManager = OfficePackage.Open(copyPath))
                copy = Read(documentManager);

            // The check compares the dimension, merged ranges and every printed cell line in
            // order; a copy without a readable sheet also fails.
            if (copy == null || copy.Lines.SequenceEqual(original.Lines) == false)
                return Program.Fail("sheet", copyPath + ": the copy does not read back the same");

            Console.WriteLine("Wrote " + copyPath + ": it reads back the same");
            return 0;
        }

        #region Read, print and copy

        // Reads the workbook's first sheet and the lines that describe it; null when there is none.
        private static FirstSheet Read(OfficeDocumentManager documentManager)
        {
            // Each step depends on the one before it: workbook URI, then the first sheet entry,
            // then the sheet URI, then the loaded sheet. It returns null at the first gap.
            Package package = documentManager.Package;
            WorkbookManager workbookManager = new WorkbookManager();
            FirstSheet first = new FirstSheet();

            first.WorkbookUri = GetTarget(package.GetRelationshipsByType(workbookManager.GetRelationshipType(documentManager.Conformance)), new Uri("/", UriKind.Relative));
            // WorkbookManager's load result is { name, relationship id } of the first sheet
            // element, or null if the workbook lists none.
            string[] nameAndId = first.WorkbookUri == null ? null : (string[])documentManager.LoadPart(workbookManager, first.WorkbookUri);
            if (nameAndId == null)
                return null;

            first.Name = nameAndId[0];
            first.RelationshipId = nameAndId[1];
            PackagePart workbookPart = package.GetPart(first.WorkbookUri);
            // The sheet relationship is found by that id and resolved against the workbook URI:
            // worksheets/sheet1.xml from /xl/workbook.xml gives /xl/worksheets/sheet1.xml.
            first.SheetUri = GetTarget(workbookPart.GetRelationships().Where(r => r.Id == nameAndId[1]), first.WorkbookUri);
            first.Sheet = first.SheetUri == null ? null : (Sheet)documentManager.LoadPart(new SheetManager(), first.SheetUri);
            if (first.Sheet == null)
                return null;

            SharedStringsManager stringsManager = new SharedStringsManager();
            Uri stringsUri = GetTarget(workbookPart.GetRelationshipsByType(stringsManager.GetRelationshipType(documentManager.Conformance)), first.WorkbookUri);
            // Shared strings are optional. Without the part the list is empty, and "s" cells print
            // as "shared string N" instead of failing.
            List<StringBuilder> strings = (stringsUri == null ? null : (List<StringBuilder>)documentManager.LoadPart(stringsManager, stringsUri)) ?? new List<StringBuilder>();

            first.Lines.Add("Dimension: " + (first.Sheet.Dimension ?? "(none)"));
            first.Lines.Add("Merged:    " + (first.Sheet.MergedCells.Count == 0 ? "(none)" : string.Join(", ", first.Sheet.MergedCells)));

            // Cells in file order, row by row. Cells with no value, formula or inline text, such
            // as style-only cells, are skipped.
            foreach (Cell cell in first.Sheet.Rows.SelectMany(r => r.Cells).Where(c => c.Value != null || c.Formula != null || c.InlineText != null))
            {
                string value;
                int index;
                switch (cell.Type)
                {
                    // The index is range-checked against the loaded strings: the value "3" with
                    // only two strings prints "shared string 3". The t types below are handled by
                    // name; numbers, errors and a missing t fall to the default case.
                    case "s": value = int.TryParse(cell.Value, out index) && index >= 0 && index < strings.Count ? "\"" + strings[index] + "\"" : "shared string " + cell.Value; break;
                    case "inlineStr": value = "\"" + cell.InlineText + "\" (inline)"; break;
                    case "str": value = "\"" + cell.Value + "\""; break;
                    // Only "1" prints TRUE; any other value prints FALSE.
                    case "b": value = cell.Value == "1" ? "TRUE" : "FALSE"; break;
                    default: value = cell.Value ?? "(no value)"; break;
                }

                // A cell that shares another cell's formula has empty f text and an si index, so
                // it prints "(shared formula 0)" rather than a bare "=".
                if (cell.Formula != null)
                    value += "  =" + (cell.Formula.Length == 0 && cell.SharedIndex != null ? "(shared formula " + cell.SharedIndex + ")" : cell.Formula);

                // The reference is padded to six characters, so "A1" and "AB100" line up their
                // values.
                first.Lines.Add("  " + (cell.Reference ?? "?").PadRight(6) + value);
            }

            return first;
        }

        private static Uri GetTarget(IEnumerable<PackageRelationship> relationships, Uri sourceUri)
        {
            PackageRelationship relationship = relationships.FirstOrDefault();
            // Only the first relationship counts. Its target, possibly relative, is resolved
            // against the source part's URI, and null is returned when there is none.
            return relationship == null ? null : PackUriHelper.ResolvePartUri(sourceUri, relationship.TargetUri);
        }

        // Copies every part and relationship of the source but the sheet, which SheetManager writes.
        private static void WriteCopy(OfficeDocumentManager source, FirstSheet first, string copyPath)
        {
            // FileMode.Create replaces an existing copy.
            using (FileStream stream = new FileStream(copyPath, FileMode.Create, FileAccess.ReadWrite))
            using (OfficeDocumentManager copy = OfficeDocumentManager.Create(stream, OfficeApplication.Excel, source.Conformance))
            {
                // Relationship parts are left out because their contents are rebuilt through
                // CreateRelationship below. The sheet is left out because SheetManager writes it.
                // ToList is needed because the list is walked twice.
                List<PackagePart> parts = source.Package.GetParts().Where(p => p.Uri != first.SheetUri && PackUriHelper.IsRelationshipPartUri(p.Uri) == false).ToList();

                // All parts are created before any part relationships, so GetPart on the copy
                // finds each of them in the second pass.
                foreach (PackagePart part in parts)
                {
                    using (Stream from = part.GetStream(FileMode.Open, FileAccess.Read))
                    using (Stream to = copy.Package.CreatePart(part.Uri, part.ContentType, CompressionOption.Normal).GetStream(FileMode.Create, FileAccess.Write))
                        from.CopyTo(to);
                }

                // Ids are kept, so references inside the copied parts still match their
                // relationships.
                foreach (PackageRelationship r in source.Package.GetRelationships())
                    copy.Package.CreateRelationship(r.TargetUri, r.TargetMode, r.RelationshipType, r.Id);

                foreach (PackagePart part in parts)
                {
                    // The workbook's link to the sheet is skipped because SavePart creates it from
                    // the workbook URI and the original relationship id, which keeps the
                    // workbook's r:id pointing at the new sheet.
                    foreach (PackageRelationship r in part.GetRelationships().Where(r => part.Uri != first.WorkbookUri || r.Id != first.RelationshipId))
                        copy.Package.GetPart(part.Uri).CreateRelationship(r.TargetUri, r.TargetMode, r.RelationshipType, r.Id);
                }

                // The sheet is saved last, once the workbook part exists in the copy. The sheet's
                // own relationships are then attached to the new part under their original ids.
                PackagePart newSheet = copy.Package.GetPart(copy.SavePart(new SheetManager(), first.Sheet, first.WorkbookUri, first.RelationshipId));
                foreach (PackageRelationship r in source.Package.GetPart(first.SheetUri).GetRelationships())
                    newSheet.CreateRelationship(r.TargetUri, r.TargetMode, r.RelationshipType, r.Id);
            }
        }

        #endregion // Read, print and copy

        #region Model

        /// <summary>
        /// Lines holds what Run prints and what the read-back check compares; the URIs and id are
        /// what WriteCopy needs.
        /// </summary>
        private sealed class FirstSheet
        {
            public Uri WorkbookUri, SheetUri;
            public string Name, RelationshipId;
            public Sheet Sheet;
            public readonly List<string> Lines = new List<string>();
        }

        /// <summary>
        /// Children records the worksheet's children in read order: the strict name of each element
        /// this manager handles, or the UnknownElementCache of any other child. SaveCore writes
        /// them back in that order.
        /// </summary>
        private sealed class Sheet
        {
            public string Dimension;
            public readonly List<string> MergedCells = new List<string>();
            public readonly List<Row> Rows = new List<Row>();

            // The worksheet's children in order: the strict name of an element read above, or the cache of another.
            public readonly List<object> Children = new List<object>();
        }

        /// <summary>
        /// These fields hold what ReadRowElement produced and go back unchanged to WriteRowElement;
        /// the three row outputs read into discards are not kept.
        /// </summary>
        private sealed class Row
        {
            public uint? Index;
            public List<string> Spans;
            public uint Style;
            public bool CustomFormat, Hidden, CustomHeight, Collapsed;
            public double? Height;
            public byte OutlineLevel;
            public readonly List<Cell> Cells = new List<Cell>();
        }

        /// <summary>
        /// The attributes stay raw strings. InlineText stays null unless an is element was read,
        /// and Formula stays null unless an f element was read.
        /// </summary>
        private sealed class Cell
        {
            public string Reference, Style, Type, Value, InlineText, Formula, FormulaRange;
            public ST_CellFormulaType FormulaType;
            public uint? SharedIndex;
        }

        #endregion // Model

        #region Part managers

        /// <summary>
        /// xl/worksheets/sheetN.xml: the dimension, the rows with their cells, the merged cells, and the cache of
        /// every other child of the worksheet, written back in the order read (without a sheet: an empty one).
        /// </summary>
        internal sealed class SheetManager : WorksheetPartManager
        {
            public SheetManager()
            {
                // The new Sheet is both the load result and the stack top that all later callbacks
                // fill.
                this.RegisterOnElementLoadedCallback(WorksheetElement, pm => pm.ContextStack.Push(pm.LoadedData = new Sheet()));
                // Known records the dimension's position and returns the sheet, whose field then
                // receives the value.
                this.RegisterOnElementLoadedCallback(SpreadsheetMLMain.dimension, pm => SpreadsheetMLMain.ReadDimensionElement(pm, out Known(pm).Dimension));
                this.RegisterOnElementLoadedCallback(SpreadsheetMLMain.sheetData, pm => { SpreadsheetMLMain.ReadSheetDataElement(pm); Known(pm); });
                // The row goes into the sheet and onto the stack, so its cells are added to it.
                // The last three outputs are discarded and are not written back.
                this.RegisterOnElementLoadedCallback(SpreadsheetMLMain.row, pm =>
                {
                    Row row = new Row();
                    SpreadsheetMLMain.ReadRowElement(pm, out row.Index, out row.Spans, out row.Style, out row.CustomFormat, out row.Height,
                        out row.Hidden, out row.CustomHeight, out row.OutlineLevel, out row.Collapsed, out _, out _, out _);
                    pm.ContextStack.Get<Sheet>().Rows.Add(row);
                    pm.ContextStack.Push(row);
                });
                // For unqualified attributes the strict name is the bare name; other attributes
                // are ignored.
                this.RegisterOnElementLoadedCallback(CellElement, pm =>
                {
                    // The cell's attributes are unqualified: r (reference), s (style index) and t (type).
                    Cell cell = new Cell();
                    foreach (AttributeValue attribute in pm.XmlReadManager.CurrentElementAttributes)
                    {
                        switch (attribute.AttributeName.GetStrictQualifiedName(pm.DocumentManager))
                        {
                            case "r": cell.Reference = attribute.Value; break;
                            case "s": cell.Style = attribute.Value; break;
                            case "t": cell.Type = attribute.Value; break;
                        }
                    }

                    pm.ContextStack.Get<Row>().Cells.Add(cell);
                    pm.ContextStack.Push(cell);
                });
                this.RegisterOnElementLoadedCallback(SpreadsheetMLMain.v, pm => SpreadsheetMLMain.ReadVElement(pm, out pm.ContextStack.Get<Cell>().Value));
                // Only the formula type, range, shared index and text are kept; the other outputs
                // are discarded and are not written back.
                this.RegisterOnElementLoadedCallback(SpreadsheetMLMain.f, pm =>
                {
                    Cell cell = pm.ContextStack.Get<Cell>();
                    SpreadsheetMLMain.ReadFElement(pm, out cell.FormulaType, out _, out cell.FormulaRange, out _, out _, out _, out _, out _, out _,
                        out _, out cell.SharedIndex, out _, out cell.Formula);
                });
                // Starting from an empty string lets the t callback append, and marks the cell as
                // inline even when it has no text.
                this.RegisterOnElementLoadedCallback(SpreadsheetMLMain._is, pm => { SpreadsheetMLMain.ReadIsElement(pm); pm.ContextStack.Get<Cell>().InlineText = string.Empty; });
                // Rich runs are entered only so their t text reaches the cell; run properties are
                // not kept.
                this.RegisterOnElementLoadedCallback(SpreadsheetMLMain.r, pm => SpreadsheetMLMain.ReadRElement(pm));
                // Every t under one is element is appended, so the runs "ab" and "c" give "abc".
                this.RegisterOnElementLoadedCallback(SpreadsheetMLMain.t, pm => { string text; SpreadsheetMLMain.ReadTElement(pm, out text); pm.ContextStack.Get<Cell>().InlineText += text; });
                // The count attribute is discarded; SaveCore writes the list size instead.
                this.RegisterOnElementLoadedCallback(SpreadsheetMLMain.mergeCells, pm => { SpreadsheetMLMain.ReadMergeCellsElement(pm, out _); Known(pm); });
                this.RegisterOnElementLoadedCallback(SpreadsheetMLMain.mergeCell, pm => { string reference; SpreadsheetMLMain.ReadMergeCellElement(pm, out reference); pm.ContextStack.Get<Sheet>().MergedCells.Add(reference); });
            }

            // The worksheet's other children are cached where they stand, to be written back.
            public override UnknownElementAction GetUnknownElementAction(string strictElementName)
            {
                // Only children read directly under the worksheet, where the Sheet is the stack
                // top, are cached whole; deeper unknown elements get the base action.
                return this.ContextStack.Current is Sheet ? UnknownElementAction.CacheStructure : base.GetUnknownElementAction(strictElementName);
            }

            public override void OnUnknownStructureElementAndChildrenLoaded(UnknownElementCache unknownElement)
            {
                // Adding the cache here keeps its place among the known children, such as after
                // sheetData and before mergeCells.
                this.ContextStack.Get<Sheet>().Children.Add(unknownElement);
            }

            // Notes the place of the element being read among the worksheet's children.
            private static Sheet Known(XmlPartManagerBase pm)
            {
                Sheet sheet = pm.ContextStack.Get<Sheet>();
                // The strict name is the key SaveCore switches on.
                sheet.Children.Add(pm.XmlReadManager.CurrentElementName.GetStrictQualifiedName(pm.DocumentManager));
                return sheet;
            }

            protected override WorkItem SaveCore(object context)
            {
                // A null context gives a worksheet that contains only an empty sheetData.
                Sheet sheet = (Sheet)context ?? new Sheet { Children = { SpreadsheetMLMain.sheetData } };
                XmlWriteManager writer = this.XmlWriteManager;

                writer.WriteStartElement(WorksheetElement);
                writer.WriteNamespaceDeclaration(OfficeDocumentRelationships.Instance);

                // Each known case opens its element through a Write*Element call, and the shared
                // WriteEndElement after the switch closes it. Caches are written whole and skip
                // that close.
                foreach (object child in sheet.Children)
                {
                    if (child is UnknownElementCache)
                    {
                        writer.WriteUnknownElement((UnknownElementCache)child);
                        continue;
                    }

                    switch ((string)child)
                    {
                        case SpreadsheetMLMain.dimension:
                            SpreadsheetMLMain.WriteDimensionElement(this, sheet.Dimension);
                            break;

                        case SpreadsheetMLMain.sheetData:
                            SpreadsheetMLMain.WriteSheetDataElement(this);
                            sheet.Rows.ForEach(this.WriteRow);
                            break;

                        case SpreadsheetMLMain.mergeCells:
                            // The count is recomputed from the list, so it always matches the
                            // mergeCell elements written.
                            SpreadsheetMLMain.WriteMergeCellsElement(this, (uint)sheet.MergedCells.Count);
                            foreach (string reference in sheet.MergedCells)
                            {
                                SpreadsheetMLMain.WriteMergeCellElement(this, reference);
                                writer.WriteEndElement();
                            }
                            break;
                    }

                    writer.WriteEndElement();
                }

                // Closes the worksheet root.
                writer.WriteEndElement();
                return WorkItem.Completed;
            }

            private void WriteRow(Row row)
            {
                XmlWriteManager writer = this.XmlWriteManager;
                // The row element opened here is closed at the end of this method, after all its
                // cells.
                SpreadsheetMLMain.WriteRowElement(this, row.Index, row.Spans, row.Style, row.CustomFormat, row.Height, row.Hidden, row.CustomHeight,
                    row.OutlineLevel, row.Collapsed);

                foreach (Cell cell in row.Cells)
                {
                    writer.WriteStartElement(CellElement);
                    writer.WriteAttribute("r", cell.Reference);
                    writer.WriteAttribute("s", cell.Style);
                    writer.WriteAttribute("t", cell.Type);

                    // A cell's children are written in the order f, is, v, each only when it was
                    // read.
                    if (cell.Formula != null)
                    {
                        SpreadsheetMLMain.WriteFElement(this, cell.Formula, cell.FormulaType, refValue: cell.FormulaRange, siValue: cell.SharedIndex);
                        writer.WriteEndElement();
                    }

                    if (cell.InlineText != null)
                    {
                        SpreadsheetMLMain.WriteIsElement(this);
                        SpreadsheetMLMain.WriteTElement(this, cell.InlineText);
                        writer.WriteEndElement();
                        // Closes t and then is.
                        writer.WriteEndElement();
                    }

                    if (cell.Value != null)
                    {
                        SpreadsheetMLMain.WriteVElement(this, cell.Value);
                        writer.WriteEndElement();
                    }

                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// xl/workbook.xml: reads the name and relationship id of its first sheet; writes a workbook of one sheet.
        /// </summary>
        internal sealed class WorkbookManager : WorkbookPartManagerBase
        {
            /// <summary>
            /// Used only as the sheet's relationship id in a workbook saved by this manager.
            /// </summary>
            public const string SheetRelationshipId = "rId1";

            public WorkbookManager()
            {
                this.RegisterOnElementLoadedCallback(SpreadsheetMLMain.workbook, pm => SpreadsheetMLMain.ReadWorkbookElement(pm, out _));
                this.RegisterOnElementLoadedCallback(SpreadsheetMLMain.sheets, pm => SpreadsheetMLMain.ReadSheetsElement(pm));
                this.RegisterOnElementLoadedCallback(SpreadsheetMLMain.sheet, pm =>
                {
                    string name, id;
                    SpreadsheetMLMain.ReadSheetElement(pm, out name, out _, out _, out id);
                    // Keeps the first sheet element's name and id; the sheet elements that follow
                    // leave the result unchanged.
                    pm.LoadedData = pm.LoadedData ?? new string[] { name, id };
                });
            }

            public override string ContentType { get { return WorkbookContentTypeValue; } }

            /// <summary>
            /// The three closing calls close sheet, sheets and workbook, in that order.
            /// </summary>
            protected override WorkItem SaveCore(object context)
            {
                SpreadsheetMLMain.WriteWorkbookElement(this, this.DocumentManager.Conformance);
                SpreadsheetMLMain.WriteSheetsElement(this);
                SpreadsheetMLMain.WriteSheetElement(this, "Sheet1", 1, ST_SheetState.visible, SheetRelationshipId);
                this.XmlWriteManager.WriteEndElement();
                this.XmlWriteManager.WriteEndElement();
                this.XmlWriteManager.WriteEndElement();

                return WorkItem.Completed;
            }
        }

        /// <summary>
        /// xl/sharedStrings.xml, read only: the text of each string item (the runs of a rich one joined).
        /// </summary>
        private sealed class SharedStringsManager : XmlPartManagerBase
        {
            public SharedStringsManager()
            {
                // The new list is both the load result and the stack entry that the si and t
                // callbacks fill.
                this.RegisterOnElementLoadedCallback(SpreadsheetMLMain.sst, pm => { SpreadsheetMLMain.ReadSstElement(pm, out _, out _); pm.ContextStack.Push(pm.LoadedData = new List<StringBuilder>()); });
                // Each item starts a new builder, so list indexes match the shared-string indexes
                // in "s" cells.
                this.RegisterOnElementLoadedCallback(SpreadsheetMLMain.si, pm => { SpreadsheetMLMain.ReadSiElement(pm); pm.ContextStack.Get<List<StringBuilder>>().Add(new StringBuilder()); });
                this.RegisterOnElementLoadedCallback(SpreadsheetMLMain.r, pm => SpreadsheetMLMain.ReadRElement(pm));
                // t appends to the last item, so the rich runs "Hello " and "World" of one item
                // become "Hello World".
                this.RegisterOnElementLoadedCallback(SpreadsheetMLMain.t, pm => { string text; SpreadsheetMLMain.ReadTElement(pm, out text); pm.ContextStack.Get<List<StringBuilder>>().Last().Append(text); });
            }

            public override string ContentType { get { return "application/vnd.openxmlformats-officedocument.spreadsheetml.sharedStrings+xml"; } }
            public override bool IsNumbered { get { return false; } }
            public override string GetPartName(OfficeApplication application) { return "/xl/sharedStrings.xml"; }
            /// <summary>
            /// As with drawings, the relationship type depends on whether the package is strict or
            /// transitional.
            /// </summary>
            public override string GetRelationshipType(ST_ConformanceClass conformance)
            {
                return conformance == ST_ConformanceClass.strict
                    ? "http://purl.oclc.org/ooxml/officeDocument/relationships/sharedStrings"
                    : "http://schemas.openxmlformats.org/officeDocument/2006/relationships/sharedStrings";
            }

            /// <summary>
            /// Reading only: WriteCopy copies this part's bytes instead.
            /// </summary>
            protected override WorkItem SaveCore(object context)
            {
                throw new NotSupportedException("The sheet mode copies the shared strings part as it is.");
            }
        }

        #endregion // Part managers
    }
}
