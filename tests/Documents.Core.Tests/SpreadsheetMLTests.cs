/*
 * Round-trips SpreadsheetML and VML client-data parts through a package of each conformance class.
 * Each test builds a ReadLogPartManager. Its write action emits elements with the namespace
 * definitions' Write methods and closes each with WriteEndElement. Per strict element name, it
 * registers a callback that reads the element with the matching Read method into one line of text.
 * RoundTrip saves the part into an in-memory package, loads it so the callbacks fill the log in
 * document order, and reopens the raw package as an XDocument. Each test compares the log with an
 * expected list and checks names and attributes in the saved XML.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Xml.Linq;
using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;
using Infragistics.Documents.OfficeOpenXml.Excel;
using Infragistics.Documents.OfficeOpenXml.Excel.NamespaceDefinitions;
using Xunit;

namespace Documents.Core.Tests
{
    /// <summary>
    /// SpreadsheetML parts written with the SpreadsheetMLMain Write methods and read back with its Read methods, in a
    /// transitional and a strict package, through a part manager written here as the Excel library writes one.
    /// </summary>
    public class SpreadsheetMLTests
    {
        #region Constants

        /// <summary>
        /// Namespaces the saved XML is checked against. A part written with strict element names
        /// lands in either the transitional or the strict SpreadsheetML namespace, depending on the
        /// package's conformance class.
        /// </summary>
        private const string SmlTransitional = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        private const string SmlStrict = "http://purl.oclc.org/ooxml/spreadsheetml/main";
        /// <summary>
        /// Used both to register the callback for x14:sortCondition and to tell that element apart
        /// from the main-namespace sortCondition.
        /// </summary>
        private const string X14 = "http://schemas.microsoft.com/office/spreadsheetml/2009/9/main";
        /// <summary>
        /// Relationship namespaces of the two conformance classes, used for attributes such as the
        /// r:id of legacyDrawing.
        /// </summary>
        private const string RelationshipsTransitional = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        private const string RelationshipsStrict = "http://purl.oclc.org/ooxml/officeDocument/relationships";
        /// <summary>
        /// Used to find the mc:Choice element written around x14 content.
        /// </summary>
        private const string McNamespace = "http://schemas.openxmlformats.org/markup-compatibility/2006";

        #endregion // Constants

        #region Worksheet

        /// <summary>
        /// Writes a worksheet that touches most of its child elements. Transitional and strict
        /// packages must give the same read log.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Worksheet_RoundTrips(bool strict)
        {
            // Each Write*Element call opens its element and leaves it open, apart from the
            // self-closing calls noted. The WriteEndElement calls must keep the nesting exact;
            // otherwise later elements would land under the wrong parent and the log order would
            // change.
            ReadLogPartManager partManager = new ReadLogPartManager(pm =>
            {
                XmlWriteManager writer = pm.XmlWriteManager;
                // The root has no Write method, so it is started by its strict qualified name. The
                // XML check of the root name shows it still lands in the package's own namespace.
                writer.WriteStartElement(SpreadsheetMLMain.NamespaceStrict + "/worksheet");
                // Declared on the root so that r:id attributes written later, by hyperlink,
                // pageSetup and legacyDrawing, sit in the relationships namespace. The check on
                // legacyDrawing confirms this.
                writer.WriteNamespaceDeclaration(OfficeDocumentRelationships.Instance);

                SpreadsheetMLMain.WriteDimensionElement(pm, "A1:C3");
                writer.WriteEndElement();

                SpreadsheetMLMain.WriteSheetViewsElement(pm);
                // Only the attributes given are written. The rest read back as the Read method's
                // defaults, such as showRowColHeaders True, view normal, an empty topLeftCell and
                // colorId 64 in the expected line.
                SpreadsheetMLMain.WriteSheetViewElement(pm, 0, tabSelectedValue: true, showGridLinesValue: false, zoomScaleValue: 120);
                // A frozen pane with xSplit 1 and ySplit 2, whose bottom-right part starts at B3.
                SpreadsheetMLMain.WritePaneElement(pm, 1, 2, "B3", ST_Pane.bottomRight, ST_PaneState.frozen);
                writer.WriteEndElement();
                // The sqref list is written as one space-separated attribute and read back as a
                // list, which the callback joins again into "C4 D5:E6".
                SpreadsheetMLMain.WriteSelectionElement(pm, ST_Pane.bottomRight, "C4", 0, new List<string> { "C4", "D5:E6" });
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();

                SpreadsheetMLMain.WriteSheetDataElement(pm);
                // Row 1 gets spans, a height of 20.25 and customHeight. Row 3 below gives none of
                // these, so its spans read back null (logged as "-"), its ht null and its
                // customHeight False.
                SpreadsheetMLMain.WriteRowElement(pm, 1, new List<string> { "1:3" }, htValue: 20.25, customHeightValue: true);
                // A null cell type writes no t attribute, which is why this cell is logged as
                // "c|r=A1" alone.
                WriteCell(pm, "A1", null, () => { SpreadsheetMLMain.WriteVElement(pm, "3.5"); writer.WriteEndElement(); });
                WriteCell(pm, "B1", null, () =>
                {
                    SpreadsheetMLMain.WriteFElement(pm, "SUM(A1:A2)");
                    writer.WriteEndElement();
                    SpreadsheetMLMain.WriteVElement(pm, "7");
                    writer.WriteEndElement();
                });
                WriteCell(pm, "C1", "inlineStr", () =>
                {
                    SpreadsheetMLMain.WriteIsElement(pm);
                    // Leading, trailing and doubled spaces survive the round trip. The writer adds
                    // xml:space="preserve" to t, and the end of the test checks for it.
                    SpreadsheetMLMain.WriteTElement(pm, " two  words ");
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                });
                writer.WriteEndElement();
                SpreadsheetMLMain.WriteRowElement(pm, 3u);
                WriteCell(pm, "B3", "s", () => { SpreadsheetMLMain.WriteVElement(pm, "0"); writer.WriteEndElement(); });
                writer.WriteEndElement();
                writer.WriteEndElement();

                SpreadsheetMLMain.WriteAutoFilterElement(pm, "A1:C3");
                // showButton is written as false. Column 2 below omits it and reads back True, the
                // default.
                SpreadsheetMLMain.WriteFilterColumnElement(pm, 1, showButtonValue: false);
                // iconFilter closes itself (an x14 icon set becomes a whole mc:AlternateContent).
                SpreadsheetMLMain.WriteIconFilterElement(pm, ST_IconSetType._3Flags, 2);
                // Closes filterColumn, not iconFilter, because WriteIconFilterElement closes its
                // own element.
                writer.WriteEndElement();
                SpreadsheetMLMain.WriteFilterColumnElement(pm, 2);
                // The DateTime goes into valIso, which the end of the test checks. dynamicFilter
                // has no registered callback, so it adds no line to the log.
                SpreadsheetMLMain.WriteDynamicFilterElement(pm, ST_DynamicFilterType.aboveAverage, 5.5, new DateTime(2026, 1, 31), null);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();

                SpreadsheetMLMain.WriteSortStateElement(pm, "A2:C3", caseSensitiveValue: true);
                // An x14 icon set is written as mc:AlternateContent with an x14:sortCondition choice.
                SpreadsheetMLMain.WriteSortConditionElement(pm, "B2:B3", true, ST_SortBy.icon, iconSetValue: ST_IconSetType._3Stars, iconIdValue: 1);
                SpreadsheetMLMain.WriteSortConditionElement(pm, "A2:A3", sortByValue: ST_SortBy.cellColor, dxfIdValue: 4);
                // Closes sortState. Neither WriteSortConditionElement call is followed by its own
                // WriteEndElement, because each closes its element, including the whole
                // mc:AlternateContent written for the x14 icon set.
                writer.WriteEndElement();

                // The count argument becomes the count attribute and is read back as 2.
                SpreadsheetMLMain.WriteMergeCellsElement(pm, 2);
                SpreadsheetMLMain.WriteMergeCellElement(pm, "A2:B2");
                writer.WriteEndElement();
                SpreadsheetMLMain.WriteMergeCellElement(pm, "C2:C3");
                writer.WriteEndElement();
                writer.WriteEndElement();

                // The sqref list is written as one attribute. pivot is not written and reads back
                // False.
                SpreadsheetMLMain.WriteConditionalFormattingElement(pm, new List<string> { "A1:A3", "C1" });
                writer.WriteEndElement();

                SpreadsheetMLMain.WriteHyperlinksElement(pm);
                // rId1 is written as r:id. The second hyperlink gives only a location, so its id,
                // tooltip and display read back null and are logged as empty fields.
                SpreadsheetMLMain.WriteHyperlinkElement(pm, "A1", "rId1", tooltipValue: "Open", displayValue: "Site");
                writer.WriteEndElement();
                SpreadsheetMLMain.WriteHyperlinkElement(pm, "B1", locationValue: "Sheet2!A1");
                writer.WriteEndElement();
                writer.WriteEndElement();

                // Omitted attributes read back as defaults, as the expected line shows: pageOrder
                // downThenOver and copies 1.
                SpreadsheetMLMain.WritePageSetupElement(pm, paperSizeValue: 9, scaleValue: 80, orientationValue: ST_Orientation.landscape, horizontalDpiValue: 300, verticalDpiValue: 300, idValue: "rId2");
                writer.WriteEndElement();

                // Only differentFirst is written. differentOddEven reads back False, while
                // scaleWithDoc and alignWithMargins read back True.
                SpreadsheetMLMain.WriteHeaderFooterElement(pm, differentFirstValue: true);
                SpreadsheetMLMain.WriteOddHeaderElement(pm, "&CPage &P");
                writer.WriteEndElement();
                SpreadsheetMLMain.WriteFirstFooterElement(pm, "&LFirst");
                writer.WriteEndElement();
                writer.WriteEndElement();

                // The XML check reads this id in the relationships namespace of the package's
                // conformance class.
                SpreadsheetMLMain.WriteLegacyDrawingElement(pm, "rId3");
                writer.WriteEndElement();

                writer.WriteEndElement();
            });

            // Callbacks are keyed by strict element name whatever namespace the package uses. The
            // root has no Read method, so its callback only logs a fixed word.
            partManager.On(SpreadsheetMLMain.NamespaceStrict + "/worksheet", pm => "worksheet");
            partManager.On(SpreadsheetMLMain.dimension, pm => { string r; SpreadsheetMLMain.ReadDimensionElement(pm, out r); return "dimension " + r; });
            partManager.On(SpreadsheetMLMain.sheetViews, pm => { SpreadsheetMLMain.ReadSheetViewsElement(pm); return "sheetViews"; });
            partManager.On(SpreadsheetMLMain.sheetData, pm => { SpreadsheetMLMain.ReadSheetDataElement(pm); return "sheetData"; });
            partManager.On(SpreadsheetMLMain._is, pm => { SpreadsheetMLMain.ReadIsElement(pm); return "is"; });
            partManager.On(SpreadsheetMLMain.hyperlinks, pm => { SpreadsheetMLMain.ReadHyperlinksElement(pm); return "hyperlinks"; });
            partManager.On(SpreadsheetMLMain.sheetView, pm =>
            {
                uint id, colorId, zoom, zoomNormal, zoomSheetLayout, zoomPageLayout;
                bool windowProtection, formulas, gridLines, headers, zeros, rtl, tabSelected, ruler, outline, defaultGridColor, whiteSpace;
                ST_SheetViewType view;
                string topLeft;
                // The Read method has an out parameter for every attribute of sheetView, but the
                // log keeps only a few of them.
                SpreadsheetMLMain.ReadSheetViewElement(pm, out id, out windowProtection, out formulas, out gridLines, out headers, out zeros, out rtl, out tabSelected, out ruler, out outline, out defaultGridColor, out whiteSpace, out view, out topLeft, out colorId, out zoom, out zoomNormal, out zoomSheetLayout, out zoomPageLayout);
                return Join("sheetView", id, tabSelected, gridLines, headers, view, topLeft, colorId, zoom);
            });
            partManager.On(SpreadsheetMLMain.pane, pm =>
            {
                double x, y; string topLeft; ST_Pane active; ST_PaneState state;
                SpreadsheetMLMain.ReadPaneElement(pm, out x, out y, out topLeft, out active, out state);
                return Join("pane", x, y, topLeft, active, state);
            });
            partManager.On(SpreadsheetMLMain.selection, pm =>
            {
                ST_Pane pane; string active; uint activeId; List<string> sqref;
                SpreadsheetMLMain.ReadSelectionElement(pm, out pane, out active, out activeId, out sqref);
                return Join("selection", pane, active, activeId, string.Join(" ", sqref));
            });
            partManager.On(SpreadsheetMLMain.row, pm =>
            {
                uint? r; List<string> spans; uint s; bool customFormat, hidden, customHeight, collapsed, thickTop, thickBot, ph; double? ht; byte outlineLevel;
                SpreadsheetMLMain.ReadRowElement(pm, out r, out spans, out s, out customFormat, out ht, out hidden, out customHeight, out outlineLevel, out collapsed, out thickTop, out thickBot, out ph);
                return Join("row", r, spans == null ? "-" : string.Join(" ", spans), ht, customHeight, hidden);
            });
            // The c element has no Read method, so this callback lists the current element's
            // attributes as strict qualified name=value. Unqualified names such as r and t stay
            // bare, and an attribute that was not written does not appear.
            partManager.On(SpreadsheetMLMain.NamespaceStrict + "/c", pm => Join("c", pm.XmlReadManager.CurrentElementAttributes.Select(a => a.AttributeName.GetStrictQualifiedName(pm.DocumentManager) + "=" + a.Value).ToArray()));
            partManager.On(SpreadsheetMLMain.f, pm =>
            {
                ST_CellFormulaType t; bool aca, dt2D, dtr, del1, del2, ca, bx; string reference, r1, r2, value; uint? si;
                SpreadsheetMLMain.ReadFElement(pm, out t, out aca, out reference, out dt2D, out dtr, out del1, out del2, out r1, out r2, out ca, out si, out bx, out value);
                return Join("f", t, value);
            });
            partManager.On(SpreadsheetMLMain.v, pm => { string v; SpreadsheetMLMain.ReadVElement(pm, out v); return "v " + v; });
            partManager.On(SpreadsheetMLMain.t, pm => { string t; SpreadsheetMLMain.ReadTElement(pm, out t); return "t [" + t + "]"; });
            partManager.On(SpreadsheetMLMain.autoFilter, pm => { string r; SpreadsheetMLMain.ReadAutoFilterElement(pm, out r); return "autoFilter " + r; });
            partManager.On(SpreadsheetMLMain.filterColumn, pm =>
            {
                uint colId; bool hiddenButton, showButton;
                SpreadsheetMLMain.ReadFilterColumnElement(pm, out colId, out hiddenButton, out showButton);
                return Join("filterColumn", colId, hiddenButton, showButton);
            });
            partManager.On(SpreadsheetMLMain.iconFilter, pm =>
            {
                ST_IconSetType iconSet; uint? iconId;
                SpreadsheetMLMain.ReadIconFilterElement(pm, out iconSet, out iconId);
                return Join("iconFilter", iconSet, iconId);
            });
            partManager.On(SpreadsheetMLMain.sortState, pm =>
            {
                string r; bool columnSort, caseSensitive; ST_SortMethod method;
                SpreadsheetMLMain.ReadSortStateElement(pm, out r, out columnSort, out caseSensitive, out method);
                return Join("sortState", r, columnSort, caseSensitive, method);
            });
            // Shared by both sortCondition names. The current element's strict name tells the x14
            // choice from the main element. In the expected lines, iconSet reads back as _3Arrows
            // where it was not written, and dxfId reads null for the x14 one.
            Func<XmlPartManagerBase, string> readSortCondition = pm =>
            {
                string r, customList; bool descending; ST_SortBy sortBy; uint? dxfId, iconId; ST_IconSetType iconSet;
                SpreadsheetMLMain.ReadSortConditionElement(pm, out r, out descending, out sortBy, out customList, out dxfId, out iconSet, out iconId);
                return Join(pm.XmlReadManager.CurrentElementName.GetStrictQualifiedName(pm.DocumentManager) == X14 + "/sortCondition" ? "x14:sortCondition" : "sortCondition", r, descending, sortBy, dxfId, iconSet, iconId);
            };
            partManager.On(SpreadsheetMLMain.sortCondition, readSortCondition);
            // Registering the x14 name is what lets the condition inside mc:Choice reach the same
            // reader and appear in the log.
            partManager.On(X14 + "/sortCondition", readSortCondition);
            partManager.On(SpreadsheetMLMain.mergeCells, pm => { uint? count; SpreadsheetMLMain.ReadMergeCellsElement(pm, out count); return "mergeCells " + count; });
            partManager.On(SpreadsheetMLMain.mergeCell, pm => { string r; SpreadsheetMLMain.ReadMergeCellElement(pm, out r); return "mergeCell " + r; });
            partManager.On(SpreadsheetMLMain.conditionalFormatting, pm =>
            {
                List<string> sqref; bool pivot;
                SpreadsheetMLMain.ReadConditionalFormattingElement(pm, out sqref, out pivot);
                return Join("conditionalFormatting", string.Join(" ", sqref), pivot);
            });
            partManager.On(SpreadsheetMLMain.hyperlink, pm =>
            {
                string r, id, location, tooltip, display;
                SpreadsheetMLMain.ReadHyperlinkElement(pm, out r, out id, out location, out tooltip, out display);
                return Join("hyperlink", r, id, location, tooltip, display);
            });
            partManager.On(SpreadsheetMLMain.pageSetup, pm =>
            {
                uint paperSize, scale, firstPageNumber, fitToWidth, fitToHeight, horizontalDpi, verticalDpi, copies;
                string paperHeight, paperWidth, id;
                ST_PageOrder pageOrder; ST_Orientation orientation; ST_CellComments cellComments; ST_PrintError errors;
                bool usePrinterDefaults, blackAndWhite, draft, useFirstPageNumber;
                SpreadsheetMLMain.ReadPageSetupElement(pm, out paperSize, out paperHeight, out paperWidth, out scale, out firstPageNumber, out fitToWidth, out fitToHeight, out pageOrder, out orientation, out usePrinterDefaults, out blackAndWhite, out draft, out cellComments, out useFirstPageNumber, out errors, out horizontalDpi, out verticalDpi, out copies, out id);
                return Join("pageSetup", paperSize, scale, orientation, pageOrder, horizontalDpi, verticalDpi, copies, id);
            });
            partManager.On(SpreadsheetMLMain.headerFooter, pm =>
            {
                bool oddEven, first, scaleWithDoc, alignWithMargins;
                SpreadsheetMLMain.ReadHeaderFooterElement(pm, out oddEven, out first, out scaleWithDoc, out alignWithMargins);
                return Join("headerFooter", oddEven, first, scaleWithDoc, alignWithMargins);
            });
            partManager.On(SpreadsheetMLMain.oddHeader, pm => { string v; SpreadsheetMLMain.ReadOddHeaderElement(pm, out v); return "oddHeader " + v; });
            partManager.On(SpreadsheetMLMain.firstFooter, pm => { string v; SpreadsheetMLMain.ReadFirstFooterElement(pm, out v); return "firstFooter " + v; });
            partManager.On(SpreadsheetMLMain.legacyDrawing, pm => { string id; SpreadsheetMLMain.ReadLegacyDrawingElement(pm, out id); return "legacyDrawing " + id; });

            XDocument xml;
            // Returns the log, and through xml the part as it was saved, for the namespace checks
            // below.
            List<string> read = RoundTrip(strict, partManager, out xml);

            // The log follows document order, so this list also pins the nesting and order of the
            // elements written above.
            Assert.Equal(new[]
            {
                "worksheet",
                "dimension A1:C3",
                "sheetViews",
                "sheetView|0|True|False|True|normal||64|120",
                "pane|1|2|B3|bottomRight|frozen",
                "selection|bottomRight|C4|0|C4 D5:E6",
                "sheetData",
                "row|1|1:3|20.25|True|False",
                "c|r=A1",
                "v 3.5",
                "c|r=B1",
                "f|normal|SUM(A1:A2)",
                "v 7",
                "c|r=C1|t=inlineStr",
                "is",
                "t [ two  words ]",
                "row|3|-||False|False",
                "c|r=B3|t=s",
                "v 0",
                "autoFilter A1:C3",
                "filterColumn|1|False|False",
                "iconFilter|_3Flags|2",
                "filterColumn|2|False|True",
                "sortState|A2:C3|False|True|none",
                "x14:sortCondition|B2:B3|True|icon||_3Stars|1",
                "sortCondition|A2:A3|False|cellColor|4|_3Arrows|",
                "mergeCells 2",
                "mergeCell A2:B2",
                "mergeCell C2:C3",
                "conditionalFormatting|A1:A3 C1|False",
                "hyperlinks",
                "hyperlink|A1|rId1||Open|Site",
                "hyperlink|B1||Sheet2!A1||",
                "pageSetup|9|80|landscape|downThenOver|300|300|1|rId2",
                "headerFooter|False|True|True|True",
                "oddHeader &CPage &P",
                "firstFooter &LFirst",
                "legacyDrawing rId3",
            }, read);

            // The names are written in the namespaces of the package's conformance class.
            XNamespace sml = strict ? SmlStrict : SmlTransitional;
            // Chosen by conformance class, like the SpreadsheetML namespace.
            XNamespace r = strict ? RelationshipsStrict : RelationshipsTransitional;
            XElement root = xml.Root;
            Assert.Equal(sml + "worksheet", root.Name);
            // legacyDrawing's id must use the relationships namespace of the package's conformance
            // class.
            Assert.Equal("rId3", (string)root.Element(sml + "legacyDrawing").Attribute(r + "id"));
            Assert.Equal(" two  words ", root.Descendants(sml + "is").Single().Element(sml + "t").Value);
            // Single throws unless exactly one t element exists in the part, so this check also
            // rules out any stray t.
            Assert.Equal("preserve", (string)root.Descendants(sml + "t").Single().Attribute(XNamespace.Xml + "space"));
            // Single succeeds only if the iconFilter wrote no mc:Choice, so the x14 sortCondition
            // must be the only source of one.
            XElement choice = root.Descendants(XName.Get("Choice", McNamespace)).Single();
            Assert.Equal("x14", (string)choice.Attribute("Requires"));
            // The attribute text drops the leading underscore that the enum member _3Stars needs
            // in order to be a C# identifier.
            Assert.Equal("3Stars", (string)choice.Element(XName.Get("sortCondition", X14)).Attribute("iconSet"));
            // valIso is written with no time-zone offset.
            Assert.Equal("2026-01-31T00:00:00", (string)root.Descendants(sml + "dynamicFilter").Single().Attribute("valIso"));
        }

        #endregion // Worksheet

        #region Workbook

        /// <summary>
        /// Writes a workbook part and checks the conformance attribute, escaped sheet names,
        /// defined names and the hex workbook password.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Workbook_RoundTrips(bool strict)
        {
            ST_ConformanceClass conformance = strict ? ST_ConformanceClass.strict : ST_ConformanceClass.transitional;
            ReadLogPartManager partManager = new ReadLogPartManager(pm =>
            {
                XmlWriteManager writer = pm.XmlWriteManager;
                // The conformance class is passed in. The root gets a conformance attribute only
                // in a strict package, and ReadWorkbookElement reads the same class back, as the
                // first expected line shows.
                SpreadsheetMLMain.WriteWorkbookElement(pm, conformance);
                writer.WriteNamespaceDeclaration(OfficeDocumentRelationships.Instance);

                // The hash and salt bytes are compared as base64 after reading, and the spin count
                // reads back as 100000.
                SpreadsheetMLMain.WriteFileSharingElement(pm, "Ann", true, "SHA-512", new byte[] { 1, 2, 3 }, new byte[] { 9, 8 }, 100000);
                writer.WriteEndElement();

                // workbookPassword is a ushort. It is written as four upper-case hex digits,
                // "CC3D" in the XML check, and read back as the same number, which Join logs in
                // decimal.
                SpreadsheetMLMain.WriteWorkbookProtectionElement(pm, lockStructureValue: true, workbookPasswordValue: 0xCC3D);
                writer.WriteEndElement();

                SpreadsheetMLMain.WriteSheetsElement(pm);
                SpreadsheetMLMain.WriteSheetElement(pm, "Data", 1, ST_SheetState.visible, "rId1");
                writer.WriteEndElement();
                // The ampersand and angle brackets are escaped on write and unescaped on read, so
                // the sheet name comes back unchanged.
                SpreadsheetMLMain.WriteSheetElement(pm, "Hidden & <Old>", 4, ST_SheetState.veryHidden, "rId2");
                writer.WriteEndElement();
                writer.WriteEndElement();

                SpreadsheetMLMain.WriteDefinedNamesElement(pm);
                // The defined name's formula is element text and its name is an attribute.
                // localSheetId 0 reads back as 0, not null, and hidden as True.
                SpreadsheetMLMain.WriteDefinedNameElement(pm, "Data!$A$1:$C$3", "_xlnm.Print_Area", localSheetIdValue: 0, hiddenValue: true);
                writer.WriteEndElement();
                // This name sets no localSheetId, so it reads back null, and hidden reads back
                // False.
                SpreadsheetMLMain.WriteDefinedNameElement(pm, "0.2", "Rate", commentValue: "tax rate");
                writer.WriteEndElement();
                writer.WriteEndElement();

                writer.WriteEndElement();
            });

            partManager.On(SpreadsheetMLMain.workbook, pm => { ST_ConformanceClass c; SpreadsheetMLMain.ReadWorkbookElement(pm, out c); return "workbook " + c; });
            partManager.On(SpreadsheetMLMain.fileSharing, pm =>
            {
                string userName, algorithmName; bool readOnly; byte[] hash, salt; uint? spinCount;
                SpreadsheetMLMain.ReadFileSharingElement(pm, out userName, out readOnly, out algorithmName, out hash, out salt, out spinCount);
                return Join("fileSharing", userName, readOnly, algorithmName, Convert.ToBase64String(hash), Convert.ToBase64String(salt), spinCount);
            });
            partManager.On(SpreadsheetMLMain.workbookProtection, pm =>
            {
                bool lockStructure, lockWindows, lockRevision; ushort? workbookPassword, revisionsPassword;
                SpreadsheetMLMain.ReadWorkbookProtectionElement(pm, out lockStructure, out lockWindows, out lockRevision, out workbookPassword, out revisionsPassword);
                return Join("workbookProtection", lockStructure, lockWindows, lockRevision, workbookPassword, revisionsPassword);
            });
            partManager.On(SpreadsheetMLMain.sheets, pm => { SpreadsheetMLMain.ReadSheetsElement(pm); return "sheets"; });
            partManager.On(SpreadsheetMLMain.definedNames, pm => { SpreadsheetMLMain.ReadDefinedNamesElement(pm); return "definedNames"; });
            partManager.On(SpreadsheetMLMain.sheet, pm =>
            {
                string name, id; uint sheetId; ST_SheetState state;
                SpreadsheetMLMain.ReadSheetElement(pm, out name, out sheetId, out state, out id);
                return Join("sheet", name, sheetId, state, id);
            });
            partManager.On(SpreadsheetMLMain.definedName, pm =>
            {
                string value, name, comment, customMenu, description, help, statusBar, shortcutKey;
                uint? localSheetId, functionGroupId;
                bool hidden, function, vbProcedure, xlm, publishToServer, workbookParameter;
                SpreadsheetMLMain.ReadDefinedNameElement(pm, out value, out name, out comment, out customMenu, out description, out help, out statusBar, out localSheetId, out hidden, out function, out vbProcedure, out xlm, out functionGroupId, out shortcutKey, out publishToServer, out workbookParameter);
                return Join("definedName", name, value, comment, localSheetId, hidden);
            });

            XDocument xml;
            List<string> read = RoundTrip(strict, partManager, out xml);

            Assert.Equal(new[]
            {
                "workbook " + conformance,
                "fileSharing|Ann|True|SHA-512|AQID|CQg=|100000",
                "workbookProtection|True|False|False|52285|",
                "sheets",
                "sheet|Data|1|visible|rId1",
                "sheet|Hidden & <Old>|4|veryHidden|rId2",
                "definedNames",
                "definedName|_xlnm.Print_Area|Data!$A$1:$C$3||0|True",
                "definedName|Rate|0.2|tax rate||False",
            }, read);

            XNamespace sml = strict ? SmlStrict : SmlTransitional;
            Assert.Equal(sml + "workbook", xml.Root.Name);
            // A transitional package writes no conformance attribute, so the cast gives null.
            Assert.Equal(strict ? "strict" : null, (string)xml.Root.Attribute("conformance"));
            // The ushort written in decimal appears in the XML as upper-case hex.
            Assert.Equal("CC3D", (string)xml.Root.Element(sml + "workbookProtection").Attribute("workbookPassword"));
        }

        #endregion // Workbook

        #region Styles

        /// <summary>
        /// Writes a style sheet with one entry in each collection and one differential format. It
        /// checks that the Read methods return what was written, and defaults for the rest.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Styles_RoundTrip(bool strict)
        {
            ReadLogPartManager partManager = new ReadLogPartManager(pm =>
            {
                XmlWriteManager writer = pm.XmlWriteManager;
                SpreadsheetMLMain.WriteStyleSheetElement(pm);

                // The count argument becomes the count attribute of each collection and is read
                // back.
                SpreadsheetMLMain.WriteNumFmtsElement(pm, 1);
                SpreadsheetMLMain.WriteNumFmtElement(pm, 164, "0.00%;[Red]-0.00%");
                writer.WriteEndElement();
                writer.WriteEndElement();

                SpreadsheetMLMain.WriteFontsElement(pm, 1);
                SpreadsheetMLMain.WriteFontElement(pm);
                // Called with no value, this logs "b True". The dxf font below passes false and
                // logs "b False", so a false value must reach the file.
                SpreadsheetMLMain.WriteBElement(pm);
                writer.WriteEndElement();
                SpreadsheetMLMain.WriteSzElement(pm, 10.5);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();

                SpreadsheetMLMain.WriteFillsElement(pm, 1);
                SpreadsheetMLMain.WriteFillElement(pm);
                SpreadsheetMLMain.WritePatternFillElement(pm, ST_PatternType.solid);
                // rgb is an ARGB value, written with a tint of -0.25. The unset auto, indexed and
                // theme read back null and are logged as empty fields.
                SpreadsheetMLMain.WriteFgColorElement(pm, rgbValue: new ST_UnsignedIntHex(0xFF00FF00), tintValue: -0.25);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();

                SpreadsheetMLMain.WriteBordersElement(pm, 1);
                // Only diagonalUp is written. diagonalDown reads back False and outline True.
                SpreadsheetMLMain.WriteBorderElement(pm, diagonalUpValue: true);
                SpreadsheetMLMain.WriteLeftElement(pm, ST_BorderStyle.thin);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();

                SpreadsheetMLMain.WriteDxfsElement(pm, 1);
                SpreadsheetMLMain.WriteDxfElement(pm);
                // Callbacks fire by element name alone, so this font inside dxf logs "font" just
                // as the one inside fonts does.
                SpreadsheetMLMain.WriteFontElement(pm);
                SpreadsheetMLMain.WriteBElement(pm, false);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();

                writer.WriteEndElement();
            });

            partManager.On(SpreadsheetMLMain.styleSheet, pm => { SpreadsheetMLMain.ReadStyleSheetElement(pm); return "styleSheet"; });
            partManager.On(SpreadsheetMLMain.numFmts, pm => { uint? count; SpreadsheetMLMain.ReadNumFmtsElement(pm, out count); return "numFmts " + count; });
            partManager.On(SpreadsheetMLMain.numFmt, pm => { uint id; string code; SpreadsheetMLMain.ReadNumFmtElement(pm, out id, out code); return Join("numFmt", id, code); });
            partManager.On(SpreadsheetMLMain.fonts, pm => { uint? count; SpreadsheetMLMain.ReadFontsElement(pm, out count); return "fonts " + count; });
            partManager.On(SpreadsheetMLMain.font, pm => { SpreadsheetMLMain.ReadFontElement(pm); return "font"; });
            partManager.On(SpreadsheetMLMain.b, pm => { bool b; SpreadsheetMLMain.ReadBElement(pm, out b); return "b " + b; });
            // Formatted with the invariant culture so the decimal point in "sz 10.5" does not
            // depend on the machine.
            partManager.On(SpreadsheetMLMain.sz, pm => { double sz; SpreadsheetMLMain.ReadSzElement(pm, out sz); return "sz " + sz.ToString(CultureInfo.InvariantCulture); });
            partManager.On(SpreadsheetMLMain.fills, pm => { uint? count; SpreadsheetMLMain.ReadFillsElement(pm, out count); return "fills " + count; });
            partManager.On(SpreadsheetMLMain.fill, pm => { SpreadsheetMLMain.ReadFillElement(pm); return "fill"; });
            partManager.On(SpreadsheetMLMain.patternFill, pm => { ST_PatternType? type; SpreadsheetMLMain.ReadPatternFillElement(pm, out type); return "patternFill " + type; });
            partManager.On(SpreadsheetMLMain.fgColor, pm =>
            {
                bool? auto; uint? indexed, theme; ST_UnsignedIntHex? rgb; double tint;
                SpreadsheetMLMain.ReadFgColorElement(pm, out auto, out indexed, out rgb, out theme, out tint);
                // rgb is logged as eight hex digits of its uint value, or "-" when it is null.
                return Join("fgColor", auto, indexed, rgb.HasValue ? ((uint)rgb.Value).ToString("X8") : "-", theme, tint);
            });
            partManager.On(SpreadsheetMLMain.borders, pm => { uint? count; SpreadsheetMLMain.ReadBordersElement(pm, out count); return "borders " + count; });
            partManager.On(SpreadsheetMLMain.border, pm =>
            {
                bool up, down, outline;
                SpreadsheetMLMain.ReadBorderElement(pm, out up, out down, out outline);
                return Join("border", up, down, outline);
            });
            partManager.On(SpreadsheetMLMain.left, pm => { ST_BorderStyle style; SpreadsheetMLMain.ReadLeftElement(pm, out style); return "left " + style; });
            partManager.On(SpreadsheetMLMain.dxfs, pm => { uint? count; SpreadsheetMLMain.ReadDxfsElement(pm, out count); return "dxfs " + count; });
            // Registered under a name built from NamespaceStrict, like c in the worksheet test.
            partManager.On(SpreadsheetMLMain.NamespaceStrict + "/dxf", pm => { SpreadsheetMLMain.ReadDxfElement(pm); return "dxf"; });

            XDocument xml;
            List<string> read = RoundTrip(strict, partManager, out xml);

            Assert.Equal(new[]
            {
                "styleSheet",
                "numFmts 1", "numFmt|164|0.00%;[Red]-0.00%",
                "fonts 1", "font", "b True", "sz 10.5",
                "fills 1", "fill", "patternFill solid", "fgColor|||FF00FF00||-0.25",
                "borders 1", "border|True|False|True", "left thin",
                "dxfs 1", "dxf", "font", "b False",
            }, read);

            XNamespace sml = strict ? SmlStrict : SmlTransitional;
            Assert.Equal(sml + "styleSheet", xml.Root.Name);
        }

        #endregion // Styles

        #region Table

        /// <summary>
        /// Writes a table part with an auto filter, two columns (one of them with a totals-row
        /// formula), and style info.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Table_RoundTrips(bool strict)
        {
            ReadLogPartManager partManager = new ReadLogPartManager(pm =>
            {
                XmlWriteManager writer = pm.XmlWriteManager;
                // The arguments are id 3, name Table3, display name Sales, no comment and
                // reference A1:B4, plus totalsRowCount 1 and headerRowDxfId 2. tableType,
                // headerRowCount and totalsRowShown read back as their defaults: worksheet, 1 and
                // True.
                SpreadsheetMLMain.WriteTableElement(pm, 3, "Table3", "Sales", null, "A1:B4", totalsRowCountValue: 1, headerRowDxfIdValue: 2);

                SpreadsheetMLMain.WriteAutoFilterElement(pm, "A1:B3");
                writer.WriteEndElement();

                SpreadsheetMLMain.WriteTableColumnsElement(pm, 2);
                // The first column has a totals-row label but no function, so its function reads
                // back none.
                SpreadsheetMLMain.WriteTableColumnElement(pm, 1, nameValue: "Region", totalsRowLabelValue: "Total");
                writer.WriteEndElement();
                SpreadsheetMLMain.WriteTableColumnElement(pm, 2, nameValue: "Amount", totalsRowFunctionValue: ST_TotalsRowFunction.sum);
                // Written inside the second tableColumn before that column closes. array is not
                // written and reads back False.
                SpreadsheetMLMain.WriteTotalsRowFormulaElement(pm, "SUBTOTAL(109,[Amount])");
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();

                // lastColumn is null and so is not written. It reads back null and logs as an
                // empty field, while the false flags read back False.
                SpreadsheetMLMain.WriteTableStyleInfoElement(pm, "TableStyleMedium2", false, null, true, false);
                writer.WriteEndElement();

                writer.WriteEndElement();
            });

            partManager.On(SpreadsheetMLMain.table, pm =>
            {
                uint id, headerRowCount, totalsRowCount;
                string name, displayName, comment, reference, headerRowCellStyle, dataCellStyle, totalsRowCellStyle;
                ST_TableType tableType;
                bool insertRow, insertRowShift, totalsRowShown, published;
                uint? headerRowDxfId, dataDxfId, totalsRowDxfId, headerRowBorderDxfId, tableBorderDxfId, totalsRowBorderDxfId, connectionId;
                SpreadsheetMLMain.ReadTableElement(pm, out id, out name, out displayName, out comment, out reference, out tableType, out headerRowCount, out insertRow, out insertRowShift, out totalsRowCount, out totalsRowShown, out published, out headerRowDxfId, out dataDxfId, out totalsRowDxfId, out headerRowBorderDxfId, out tableBorderDxfId, out totalsRowBorderDxfId, out headerRowCellStyle, out dataCellStyle, out totalsRowCellStyle, out connectionId);
                // Logs a subset of the many out values, including the defaults read for attributes
                // that were not written.
                return Join("table", id, name, displayName, reference, tableType, headerRowCount, totalsRowCount, totalsRowShown, headerRowDxfId);
            });
            partManager.On(SpreadsheetMLMain.autoFilter, pm => { string r; SpreadsheetMLMain.ReadAutoFilterElement(pm, out r); return "autoFilter " + r; });
            partManager.On(SpreadsheetMLMain.tableColumns, pm => { uint? count; SpreadsheetMLMain.ReadTableColumnsElement(pm, out count); return "tableColumns " + count; });
            partManager.On(SpreadsheetMLMain.tableColumn, pm =>
            {
                uint id; string uniqueName, name, totalsRowLabel, headerRowCellStyle, dataCellStyle, totalsRowCellStyle;
                ST_TotalsRowFunction function; uint? queryTableFieldId, headerRowDxfId, dataDxfId, totalsRowDxfId;
                SpreadsheetMLMain.ReadTableColumnElement(pm, out id, out uniqueName, out name, out function, out totalsRowLabel, out queryTableFieldId, out headerRowDxfId, out dataDxfId, out totalsRowDxfId, out headerRowCellStyle, out dataCellStyle, out totalsRowCellStyle);
                return Join("tableColumn", id, name, function, totalsRowLabel);
            });
            partManager.On(SpreadsheetMLMain.totalsRowFormula, pm => { string f; bool array; SpreadsheetMLMain.ReadTotalsRowFormulaElement(pm, out f, out array); return Join("totalsRowFormula", f, array); });
            partManager.On(SpreadsheetMLMain.tableStyleInfo, pm =>
            {
                string name; bool? firstColumn, lastColumn, rowStripes, columnStripes;
                SpreadsheetMLMain.ReadTableStyleInfoElement(pm, out name, out firstColumn, out lastColumn, out rowStripes, out columnStripes);
                return Join("tableStyleInfo", name, firstColumn, lastColumn, rowStripes, columnStripes);
            });

            XDocument xml;
            List<string> read = RoundTrip(strict, partManager, out xml);

            Assert.Equal(new[]
            {
                "table|3|Table3|Sales|A1:B4|worksheet|1|1|True|2",
                "autoFilter A1:B3",
                "tableColumns 2",
                "tableColumn|1|Region|none|Total",
                "tableColumn|2|Amount|sum|",
                "totalsRowFormula|SUBTOTAL(109,[Amount])|False",
                "tableStyleInfo|TableStyleMedium2|False||True|False",
            }, read);

            XNamespace sml = strict ? SmlStrict : SmlTransitional;
            Assert.Equal(sml + "table", xml.Root.Name);
        }

        #endregion // Table

        #region VML client data

        /// <summary>
        /// Writes a VML root with a shape holding x:ClientData. The checks show that names and
        /// values are the same in both conformance classes.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void VmlClientData_RoundTrips(bool strict)
        {
            // The shape's namespace, used both to write the shape and to register and find it.
            const string vml = "urn:schemas-microsoft-com:vml";
            ReadLogPartManager partManager = new ReadLogPartManager(pm =>
            {
                XmlWriteManager writer = pm.XmlWriteManager;
                // Opens the root xml element with no namespace. The XML check shows it declares
                // the o prefix.
                EmptyNamespace.WriteXmlElement(pm);

                // The shape is the caller's: VmlNamespace names the namespace only.
                writer.WriteStartElement(vml + "/shape");
                writer.WriteAttribute("id", "_x0000_s1025");

                // The ObjectType attribute becomes Note and reads back as ST_ObjectType.Note.
                ExcelNamespace.WriteClientDataElement(pm, ST_ObjectType.Note);
                // True and false flags are written differently. Visible true is an empty element,
                // while AutoFill false holds the text False, as the checks at the end show. Both
                // read back to the bool that was written.
                ExcelNamespace.WriteMoveWithCellsElement(pm, true);
                writer.WriteEndElement();
                ExcelNamespace.WriteSizeWithCellsElement(pm, false);
                writer.WriteEndElement();
                // The anchor text is passed and read back as one unparsed string.
                ExcelNamespace.WriteAnchorElement(pm, "1, 15, 0, 2, 3, 15, 4, 16");
                writer.WriteEndElement();
                ExcelNamespace.WriteAutoFillElement(pm, false);
                writer.WriteEndElement();
                // Row and Column take plain ints and read them back the same way.
                ExcelNamespace.WriteRowElement(pm, 3);
                writer.WriteEndElement();
                ExcelNamespace.WriteColumnElement(pm, 1);
                writer.WriteEndElement();
                ExcelNamespace.WriteVisibleElement(pm, true);
                writer.WriteEndElement();
                // CF takes an ST_CF value, which reads back by its member name.
                ExcelNamespace.WriteCFElement(pm, ST_CF.Bitmap);
                writer.WriteEndElement();
                writer.WriteEndElement();

                writer.WriteEndElement();
                writer.WriteEndElement();
            });

            partManager.On(EmptyNamespace.xml, pm => { EmptyNamespace.ReadXmlElement(pm); return "xml"; });
            partManager.On(vml + "/shape", pm => "shape");
            partManager.On(ExcelNamespace.ClientData, pm => { ST_ObjectType type; ExcelNamespace.ReadClientDataElement(pm, out type); return "ClientData " + type; });
            partManager.On(ExcelNamespace.MoveWithCells, pm => { bool v; ExcelNamespace.ReadMoveWithCellsElement(pm, out v); return "MoveWithCells " + v; });
            partManager.On(ExcelNamespace.SizeWithCells, pm => { bool v; ExcelNamespace.ReadSizeWithCellsElement(pm, out v); return "SizeWithCells " + v; });
            partManager.On(ExcelNamespace.Anchor, pm => { string v; ExcelNamespace.ReadAnchorElement(pm, out v); return "Anchor " + v; });
            partManager.On(ExcelNamespace.AutoFill, pm => { bool v; ExcelNamespace.ReadAutoFillElement(pm, out v); return "AutoFill " + v; });
            // Row and Column read into int, not uint, in line with how they are written.
            partManager.On(ExcelNamespace.Row, pm => { int v; ExcelNamespace.ReadRowElement(pm, out v); return "Row " + v; });
            partManager.On(ExcelNamespace.Column, pm => { int v; ExcelNamespace.ReadColumnElement(pm, out v); return "Column " + v; });
            partManager.On(ExcelNamespace.Visible, pm => { bool v; ExcelNamespace.ReadVisibleElement(pm, out v); return "Visible " + v; });
            partManager.On(ExcelNamespace.CF, pm => { ST_CF v; ExcelNamespace.ReadCFElement(pm, out v); return "CF " + v; });

            XDocument xml;
            List<string> read = RoundTrip(strict, partManager, out xml);

            Assert.Equal(new[]
            {
                "xml", "shape", "ClientData Note",
                "MoveWithCells True", "SizeWithCells False", "Anchor 1, 15, 0, 2, 3, 15, 4, 16", "AutoFill False",
                "Row 3", "Column 1", "Visible True", "CF Bitmap",
            }, read);

            // VML names are the same in both conformance classes; a true x: flag is an empty element.
            XNamespace x = "urn:schemas-microsoft-com:office:excel";
            Assert.Equal("xml", xml.Root.Name.LocalName);
            Assert.Equal("urn:schemas-microsoft-com:office:office", (string)xml.Root.Attribute(XNamespace.Xmlns + "o"));
            XElement clientData = xml.Root.Element(XName.Get("shape", vml)).Element(x + "ClientData");
            Assert.Equal("Note", (string)clientData.Attribute("ObjectType"));
            // An empty element carries the true value, so its text is the empty string.
            Assert.Equal("", clientData.Element(x + "Visible").Value);
            Assert.Equal("False", clientData.Element(x + "AutoFill").Value);
        }

        #endregion // VML client data

        #region Helpers

        /// <summary>
        /// Formats IFormattable values, including enums and boxed numbers, with the invariant
        /// culture, and everything else through Convert.ToString. A null field becomes empty and a
        /// bool becomes True or False. For example, Join("pane", 1.0, 2.0, "B3") gives
        /// "pane|1|2|B3".
        /// </summary>
        internal static string Join(string name, params object[] values)
        {
            return name + "|" + string.Join("|", values.Select(v => v is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : Convert.ToString(v)));
        }

        // A cell as the Excel library writes it: SpreadsheetMLMain has no c element of its own.
        private static void WriteCell(XmlPartManagerBase pm, string reference, string type, Action writeContent)
        {
            // Opened by strict name, as the worksheet root is. Given a null type, WriteAttribute
            // writes no t attribute, as the "c|r=A1" log line shows.
            pm.XmlWriteManager.WriteStartElement(SpreadsheetMLMain.NamespaceStrict + "/c");
            pm.XmlWriteManager.WriteAttribute("r", reference);
            pm.XmlWriteManager.WriteAttribute("t", type);
            // writeContent must close every element it opens, so that the WriteEndElement below
            // closes c itself.
            writeContent();
            pm.XmlWriteManager.WriteEndElement();
        }

        // Saves the part into a package of the conformance class, loads it back and returns what the callbacks read.
        internal static List<string> RoundTrip(bool strict, ReadLogPartManager partManager, out XDocument xml, OfficeApplication application = OfficeApplication.Excel)
        {
            // The same flag chooses both the package's conformance class and the namespaces the
            // XML checks expect.
            ST_ConformanceClass conformance = strict ? ST_ConformanceClass.strict : ST_ConformanceClass.transitional;
            MemoryStream stream = new MemoryStream();
            List<string> read;

            // Create builds a package for the given application and conformance over the stream.
            // SavePart returns the part's Uri, and LoadPart returns the list that LoadCore created
            // and the callbacks filled.
            using (OfficeDocumentManager documentManager = OfficeDocumentManager.Create(stream, application, conformance))
            {
                Uri partUri = documentManager.SavePart(partManager, null);
                read = (List<string>)documentManager.LoadPart(partManager, partUri);
            }

            // The bytes are copied only after the document manager is disposed.
            // MemoryStream.ToArray still works on a closed stream, and the copy is opened
            // read-only as a separate package.
            using (Package package = Package.Open(new MemoryStream(stream.ToArray()), FileMode.Open, FileAccess.Read))
            using (Stream partStream = package.GetPart(new Uri(ReadLogPartManager.PartName, UriKind.Relative)).GetStream())
                xml = XDocument.Load(partStream);

            // Returned only after both packages are closed; xml already holds the loaded document.
            return read;
        }

        // A part manager for one XML part, as the Excel and Word libraries write one: it writes with the Write
        // methods, and each registered callback reads an element with a Read method into a line of text.
        internal sealed class ReadLogPartManager : XmlPartManagerBase
        {
            /// <summary>
            /// The same name is returned for every application, so RoundTrip can reopen the part by
            /// this constant.
            /// </summary>
            public const string PartName = "/part.xml";

            /// <summary>
            /// Run on each save from SaveCore. It emits the whole part and must close every element
            /// it opens.
            /// </summary>
            private readonly Action<XmlPartManagerBase> _write;

            public ReadLogPartManager(Action<XmlPartManagerBase> write)
            {
                _write = write;
            }

            public override string ContentType { get { return "application/xml"; } }
            public override bool IsNumbered { get { return false; } }
            public override string GetPartName(OfficeApplication application) { return PartName; }
            /// <summary>
            /// Returns the same relationship type for both conformance classes.
            /// </summary>
            public override string GetRelationshipType(ST_ConformanceClass conformance) { return "http://example.com/relationships/part"; }

            /// <summary>
            /// Each callback casts LoadedData to a list, so it depends on LoadCore having set
            /// LoadedData before any element is read.
            /// </summary>
            public void On(string strictElementName, Func<XmlPartManagerBase, string> read)
            {
                this.RegisterOnElementLoadedCallback(strictElementName, pm => ((List<string>)pm.LoadedData).Add(read(pm)));
            }

            /// <summary>
            /// A fresh list for each load, so a second load starts an empty log.
            /// </summary>
            protected override WorkItem<object> LoadCore()
            {
                this.LoadedData = new List<string>();
                return base.LoadCore();
            }

            /// <summary>
            /// The context is ignored and writing finishes synchronously, so an already completed
            /// work item is returned.
            /// </summary>
            protected override WorkItem SaveCore(object context)
            {
                _write(this);
                return WorkItem.Completed;
            }
        }

        #endregion // Helpers
    }
}
