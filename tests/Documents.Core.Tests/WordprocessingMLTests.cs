/*
 * Checks that WordprocessingML elements come back unchanged after a write and a read, in both
 * conformance classes. Each test hands a ReadLogPartManager a writer lambda that mixes
 * WordProcessingMLMain Write calls with raw WriteStartElement and WriteEndElement calls on its
 * XmlWriteManager. It then registers, per element name, a handler that calls the matching Read
 * method and returns a log string. RoundTrip and Join come from SpreadsheetMLTests through the
 * static using. RoundTrip yields the ordered log and the written XDocument, and the test checks
 * both: the log for read values, the XML for names and texts that differ between strict and
 * transitional.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;
using Infragistics.Documents.OfficeOpenXml.Word;
using Infragistics.Documents.OfficeOpenXml.Word.NamespaceDefinitions;
using Xunit;
using static Documents.Core.Tests.SpreadsheetMLTests;

namespace Documents.Core.Tests
{
    /// <summary>
    /// WordprocessingML parts written with the WordProcessingMLMain Write methods and read back with its Read methods,
    /// in a transitional and a strict package, through a part manager as the Word library writes one.
    /// </summary>
    public class WordprocessingMLTests
    {
        #region Constants

        /// <summary>
        /// The namespace the XML assertions expect in a transitional package; compared against the
        /// written document, so it must match what the library emits for transitional output.
        /// </summary>
        private const string WmlTransitional = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        /// <summary>
        /// The namespace expected in a strict package, selected in place of the transitional one
        /// whenever the theory runs with strict true.
        /// </summary>
        private const string WmlStrict = "http://purl.oclc.org/ooxml/wordprocessingml/main";

        #endregion // Constants

        #region Document

        /// <summary>
        /// Runs once per conformance class, so every write and read below is exercised against both
        /// namespaces and both sets of justification texts.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Document_RoundTrips(bool strict)
        {
            // Passed both to the document element writer and to ST_MeasurementOrPercent.Parse, so
            // the root and the parsed widths follow the same class as the package.
            ST_ConformanceClass conformance = strict ? ST_ConformanceClass.strict : ST_ConformanceClass.transitional;
            // The lambda writes the whole part. Every Write call leaves its element open, so each
            // one is paired with a WriteEndElement, and child elements are written before their
            // parent's end. A missing or extra end call shifts every later element to a different
            // parent.
            ReadLogPartManager partManager = new ReadLogPartManager(pm =>
            {
                XmlWriteManager writer = pm.XmlWriteManager;
                // Opens document then body; both stay open until the final two WriteEndElement
                // calls at the end of the lambda.
                WordProcessingMLMain.WriteDocumentElement(pm, conformance);
                WordProcessingMLMain.WriteBodyElement(pm);

                // Paragraphs, runs and their property containers are the caller's elements.
                writer.WriteStartElement(WordProcessingMLMain.NamespaceStrict + "/p");
                // The paragraph stays open past the pPr block so that the run, which follows, is
                // written as its child.
                writer.WriteStartElement(WordProcessingMLMain.NamespaceStrict + "/pPr");
                WordProcessingMLMain.WriteJcElement(pm, ST_Jc.start);
                writer.WriteEndElement();
                // Spacing sets before, after, line and lineRule, and leaves the lines and auto
                // variants unset. The spacing handler logs only some of these, so the expected
                // entry has 120, then an empty beforeLines slot, then 240, 360 and auto.
                WordProcessingMLMain.WriteSpacingElement(pm, ST_TwipsMeasure.Parse("120"), afterValue: ST_TwipsMeasure.Parse("240"), lineValue: ST_SignedTwipsMeasure.Parse("360"), lineRuleValue: ST_LineSpacingRule.auto);
                writer.WriteEndElement();
                // Two tab stops inside one tabs container. The second has no leader, which the log
                // shows as an empty slot between _decimal and 720.
                WordProcessingMLMain.WriteTabsElement(pm);
                WordProcessingMLMain.WriteTabElement(pm, ST_TabJc.end, ST_TabTlc.dot, ST_SignedTwipsMeasure.Parse("4320"));
                writer.WriteEndElement();
                WordProcessingMLMain.WriteTabElement(pm, ST_TabJc._decimal, null, ST_SignedTwipsMeasure.Parse("720"));
                writer.WriteEndElement();
                // This end closes tabs. The numPr block after it is therefore a sibling of tabs
                // inside pPr.
                writer.WriteEndElement();
                WordProcessingMLMain.WriteNumPrElement(pm);
                WordProcessingMLMain.WriteNumIdElement(pm, 3);
                writer.WriteEndElement();
                writer.WriteEndElement();
                // Closes pPr. The paragraph itself is still open.
                writer.WriteEndElement();

                // The run is a child of the still-open paragraph and carries its own property
                // container. The shd written inside rPr has no read handler, so it is not in the
                // log and is checked only in the XML.
                writer.WriteStartElement(WordProcessingMLMain.NamespaceStrict + "/r");
                writer.WriteStartElement(WordProcessingMLMain.NamespaceStrict + "/rPr");
                WordProcessingMLMain.WriteBElement(pm, true);
                writer.WriteEndElement();
                // Underline is given a value and a color, with theme color, tint and shade left
                // null. The handler logs val, color and themeColor, which gives a trailing empty
                // slot.
                WordProcessingMLMain.WriteUElement(pm, ST_Underline._double, ST_HexColor.Parse("0000FF"), null, null, null);
                writer.WriteEndElement();
                // Color sets a value, a theme color and a tint, and no shade. All four are logged,
                // so the expected entry ends with one empty slot.
                WordProcessingMLMain.WriteColorElement(pm, ST_HexColor.Parse("FF0000"), ST_ThemeColor.accent1, ST_UcharHexNumber.Parse("BF"), null);
                writer.WriteEndElement();
                WordProcessingMLMain.WriteSzElement(pm, ST_HpsMeasure.Parse("24"));
                writer.WriteEndElement();
                // Shading with val clear, color auto and a fill, every other attribute null. These
                // three are asserted by attribute name after the round trip.
                WordProcessingMLMain.WriteShdElement(pm, ST_Shd.clear, ST_HexColor.Parse("auto"), null, null, null, ST_HexColor.Parse("FFFF00"), null, null, null);
                writer.WriteEndElement();
                writer.WriteEndElement();
                // The text keeps a leading space, a trailing space and a double inner space, so
                // the XML must mark it with xml:space preserve for a reader to keep them.
                WordProcessingMLMain.WriteTElement(pm, " Hello  world ");
                writer.WriteEndElement();
                WordProcessingMLMain.WriteBrElement(pm, ST_BrType.page, ST_BrClear.all);
                writer.WriteEndElement();
                // Closes the run. The ins written next is an empty element directly inside the
                // paragraph, and having no handler it is verified only through its date attribute
                // in the XML.
                writer.WriteEndElement();
                WordProcessingMLMain.WriteInsElement(pm, "Ann", new DateTime(2026, 12, 12, 8, 30, 0), "1");
                writer.WriteEndElement();
                // Closes the paragraph; the table that follows is a sibling of it inside body.
                writer.WriteEndElement();

                // Opens the table and its properties. The tblPr read handler pushes a context
                // marker, and the jc handler below relies on it.
                WordProcessingMLMain.WriteTblElement(pm);
                WordProcessingMLMain.WriteTblPrElement(pm);
                // The width is parsed with the package's conformance class and read back as 9000
                // dxa in both runs.
                WordProcessingMLMain.WriteTblWElement(pm, ST_MeasurementOrPercent.Parse("9000", conformance), ST_TblWidth.dxa);
                writer.WriteEndElement();
                // The same jc element name as in pPr, but written with the table justification
                // type. Its transitional text differs from the paragraph one, as the XML checks
                // show.
                WordProcessingMLMain.WriteJcElement(pm, ST_JcTable.end);
                writer.WriteEndElement();
                WordProcessingMLMain.WriteTblBordersElement(pm);
                // The top border sets val, color, size and space, with shadow left null, which is
                // why the logged entry ends in an empty slot.
                WordProcessingMLMain.WriteTopElement(pm, ST_Border.single, ST_HexColor.Parse("auto"), null, null, null, ST_EighthPointMeasure.Parse("4"), ST_PointMeasure.Parse("0"), null, null);
                writer.WriteEndElement();
                // A start border is written 'left' in a transitional document.
                WordProcessingMLMain.WriteStartElement(pm, ST_Border._double, ST_HexColor.Parse("00FF00"), null, null, null, ST_EighthPointMeasure.Parse("8"), null, true, null);
                writer.WriteEndElement();
                // Only the border style is set here; the logged color and size slots are empty.
                WordProcessingMLMain.WriteInsideHElement(pm, ST_Border.dashed, null, null, null, null, null, null, null, null);
                writer.WriteEndElement();
                writer.WriteEndElement();
                WordProcessingMLMain.WriteTblLayoutElement(pm, ST_TblLayoutType._fixed);
                writer.WriteEndElement();
                // The six flags are read back in the same order and logged as True, False, True,
                // False, False, True.
                WordProcessingMLMain.WriteTblLookElement(pm, true, false, true, false, false, true);
                writer.WriteEndElement();
                // Closes tblPr. The grid and the row are written as its siblings inside tbl.
                writer.WriteEndElement();
                WordProcessingMLMain.WriteTblGridElement(pm);
                writer.WriteEndElement();
                // One row holding one cell. The cell is given no id, so its log entry ends at the
                // space after tc.
                WordProcessingMLMain.WriteTrElement(pm);
                WordProcessingMLMain.WriteTcElement(pm);
                WordProcessingMLMain.WriteTcPrElement(pm);
                WordProcessingMLMain.WriteTcWElement(pm, ST_MeasurementOrPercent.Parse("4500", conformance), ST_TblWidth.dxa);
                writer.WriteEndElement();
                // Vertical merge is set to restart, and the handler reads it back through
                // ReadVMergeElement.
                WordProcessingMLMain.WriteVMergeElement(pm, ST_Merge.restart);
                writer.WriteEndElement();
                writer.WriteEndElement();
                // An empty paragraph closes out the cell content before the cell, row and table
                // ends.
                writer.WriteStartElement(WordProcessingMLMain.NamespaceStrict + "/p");
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
                // This fourth end in a row closes tbl; the next two close body and then document.
                writer.WriteEndElement();

                writer.WriteEndElement();
                writer.WriteEndElement();
            });

            // The conformance read from the root is logged, so the first entry differs between the
            // two runs.
            partManager.On(WordProcessingMLMain.document, pm => { ST_ConformanceClass c; WordProcessingMLMain.ReadDocumentElement(pm, out c); return "document " + c; });
            partManager.On(WordProcessingMLMain.body, pm => { WordProcessingMLMain.ReadBodyElement(pm); return "body"; });
            // The caller-written containers need no Read call. Their handlers only log the name,
            // so their order in the log is checked.
            partManager.On(WordProcessingMLMain.NamespaceStrict + "/p", pm => "p");
            partManager.On(WordProcessingMLMain.NamespaceStrict + "/pPr", pm => "pPr");
            partManager.On(WordProcessingMLMain.NamespaceStrict + "/r", pm => "r");
            partManager.On(WordProcessingMLMain.NamespaceStrict + "/rPr", pm => "rPr");
            // jc holds ST_Jc in a paragraph and ST_JcTable in a table: the caller knows which from its context.
            partManager.On(WordProcessingMLMain.jc, pm =>
            {
                // The tblPr handler pushes tblPr onto the context stack. While that is the current
                // context, jc is parsed as table justification; otherwise it is parsed as
                // paragraph justification. Reading the table value as ST_Jc would give the wrong
                // enum.
                if (pm.ContextStack.Current as string == "tblPr")
                {
                    ST_JcTable tableJc;
                    WordProcessingMLMain.ReadJcElement(pm, out tableJc);
                    return "jc " + tableJc;
                }

                ST_Jc jc;
                WordProcessingMLMain.ReadJcElement(pm, out jc);
                return "jc " + jc;
            });
            // All eight spacing values are read, but Join receives five of them. Join writes the
            // name followed by each value after a bar, with a null as an empty slot.
            partManager.On(WordProcessingMLMain.spacing, pm =>
            {
                ST_TwipsMeasure? before, after; ST_DecimalNumber? beforeLines, afterLines; bool? beforeAuto, afterAuto; ST_SignedTwipsMeasure? line; ST_LineSpacingRule? lineRule;
                WordProcessingMLMain.ReadSpacingElement(pm, out before, out beforeLines, out beforeAuto, out after, out afterLines, out afterAuto, out line, out lineRule);
                return Join("spacing", before, beforeLines, after, line, lineRule);
            });
            partManager.On(WordProcessingMLMain.tabs, pm => { WordProcessingMLMain.ReadTabsElement(pm); return "tabs"; });
            partManager.On(WordProcessingMLMain.tab, pm =>
            {
                ST_TabJc val; ST_TabTlc? leader; ST_SignedTwipsMeasure pos;
                WordProcessingMLMain.ReadTabElement(pm, out val, out leader, out pos);
                return Join("tab", val, leader, pos);
            });
            partManager.On(WordProcessingMLMain.numPr, pm => { WordProcessingMLMain.ReadNumPrElement(pm); return "numPr"; });
            // The numId written as 3 is read back as an ST_DecimalNumber and logged through its
            // string form.
            partManager.On(WordProcessingMLMain.numId, pm => { ST_DecimalNumber id; WordProcessingMLMain.ReadNumIdElement(pm, out id); return "numId " + id; });
            partManager.On(WordProcessingMLMain.b, pm => { bool b; WordProcessingMLMain.ReadBElement(pm, out b); return "b " + b; });
            partManager.On(WordProcessingMLMain.u, pm =>
            {
                ST_Underline? val; ST_HexColor? color; ST_ThemeColor? themeColor; ST_UcharHexNumber? tint, shade;
                WordProcessingMLMain.ReadUElement(pm, out val, out color, out themeColor, out tint, out shade);
                return Join("u", val, color, themeColor);
            });
            partManager.On(WordProcessingMLMain.color, pm =>
            {
                ST_HexColor? val; ST_ThemeColor? themeColor; ST_UcharHexNumber? tint, shade;
                WordProcessingMLMain.ReadColorElement(pm, out val, out themeColor, out tint, out shade);
                return Join("color", val, themeColor, tint, shade);
            });
            partManager.On(WordProcessingMLMain.sz, pm => { ST_HpsMeasure sz; WordProcessingMLMain.ReadSzElement(pm, out sz); return "sz " + sz; });
            // Brackets around the text make the preserved leading and trailing spaces visible in
            // the expected entry.
            partManager.On(WordProcessingMLMain.t, pm => { string t; WordProcessingMLMain.ReadTElement(pm, out t); return "t [" + t + "]"; });
            partManager.On(WordProcessingMLMain.br, pm => { ST_BrType type; ST_BrClear clear; WordProcessingMLMain.ReadBrElement(pm, out type, out clear); return Join("br", type, clear); });
            partManager.On(WordProcessingMLMain.tbl, pm => { WordProcessingMLMain.ReadTblElement(pm); return "tbl"; });
            // Pushing tblPr here is what the jc handler tests for. It must happen in this handler
            // because tblPr is read before its child jc.
            partManager.On(WordProcessingMLMain.tblPr, pm => { WordProcessingMLMain.ReadTblPrElement(pm); pm.ContextStack.Push("tblPr"); return "tblPr"; });
            partManager.On(WordProcessingMLMain.tblW, pm => { ST_MeasurementOrPercent w; ST_TblWidth type; WordProcessingMLMain.ReadTblWElement(pm, out w, out type); return Join("tblW", w, type); });
            partManager.On(WordProcessingMLMain.tblBorders, pm => { WordProcessingMLMain.ReadTblBordersElement(pm); return "tblBorders"; });
            partManager.On(WordProcessingMLMain.top, pm =>
            {
                ST_Border val; ST_HexColor? color; ST_ThemeColor? themeColor; ST_UcharHexNumber? tint, shade; ST_EighthPointMeasure? sz; ST_PointMeasure? space; bool? shadow, frame;
                WordProcessingMLMain.ReadTopElement(pm, out val, out color, out themeColor, out tint, out shade, out sz, out space, out shadow, out frame);
                return Join("top", val, color, sz, space, shadow);
            });
            // A single reader is registered under both start and left. In strict the start border
            // is read with ReadStartElement, in transitional with ReadLeftElement. Either way it
            // is logged as start, so one expected list serves both runs.
            Func<XmlPartManagerBase, string> readStartBorder = pm =>
            {
                ST_Border val; ST_HexColor? color; ST_ThemeColor? themeColor; ST_UcharHexNumber? tint, shade; ST_EighthPointMeasure? sz; ST_PointMeasure? space; bool? shadow, frame;
                if (strict)
                    WordProcessingMLMain.ReadStartElement(pm, out val, out color, out themeColor, out tint, out shade, out sz, out space, out shadow, out frame);
                else
                    WordProcessingMLMain.ReadLeftElement(pm, out val, out color, out themeColor, out tint, out shade, out sz, out space, out shadow, out frame);
                return Join("start", val, color, sz, space, shadow);
            };
            partManager.On(WordProcessingMLMain.start, readStartBorder);
            partManager.On(WordProcessingMLMain.left, readStartBorder);
            partManager.On(WordProcessingMLMain.insideH, pm =>
            {
                ST_Border val; ST_HexColor? color; ST_ThemeColor? themeColor; ST_UcharHexNumber? tint, shade; ST_EighthPointMeasure? sz; ST_PointMeasure? space; bool? shadow, frame;
                WordProcessingMLMain.ReadInsideHElement(pm, out val, out color, out themeColor, out tint, out shade, out sz, out space, out shadow, out frame);
                return Join("insideH", val, color, sz);
            });
            partManager.On(WordProcessingMLMain.tblLayout, pm => { ST_TblLayoutType type; WordProcessingMLMain.ReadTblLayoutElement(pm, out type); return "tblLayout " + type; });
            partManager.On(WordProcessingMLMain.tblLook, pm =>
            {
                bool? firstRow, lastRow, firstColumn, lastColumn, noHBand, noVBand; string val;
                WordProcessingMLMain.ReadTblLookElement(pm, out firstRow, out lastRow, out firstColumn, out lastColumn, out noHBand, out noVBand, out val);
                return Join("tblLook", firstRow, lastRow, firstColumn, lastColumn, noHBand, noVBand);
            });
            partManager.On(WordProcessingMLMain.tblGrid, pm => { WordProcessingMLMain.ReadTblGridElement(pm); return "tblGrid"; });
            // The row's four optional values are read and discarded; only the row's position in
            // the log is checked.
            partManager.On(WordProcessingMLMain.tr, pm => { ST_LongHexNumber? rPr, r, del, tr; WordProcessingMLMain.ReadTrElement(pm, out rPr, out r, out del, out tr); return "tr"; });
            partManager.On(WordProcessingMLMain.tc, pm => { string id; WordProcessingMLMain.ReadTcElement(pm, out id); return "tc " + id; });
            partManager.On(WordProcessingMLMain.tcPr, pm => { WordProcessingMLMain.ReadTcPrElement(pm); return "tcPr"; });
            partManager.On(WordProcessingMLMain.tcW, pm => { ST_MeasurementOrPercent w; ST_TblWidth type; WordProcessingMLMain.ReadTcWElement(pm, out w, out type); return Join("tcW", w, type); });
            partManager.On(WordProcessingMLMain.vMerge, pm => { ST_Merge val; WordProcessingMLMain.ReadVMergeElement(pm, out val); return "vMerge " + val; });

            XDocument xml;
            // Runs the writer and the handlers for a Word package of the chosen class, and returns
            // the log together with the written XML.
            List<string> read = RoundTrip(strict, partManager, out xml, OfficeApplication.Word);

            // Elements with no handler, such as shd and ins, are absent from this list. A
            // reordering in the writer lambda or a changed Read value breaks the comparison.
            Assert.Equal(new[]
            {
                "document " + conformance,
                "body",
                "p", "pPr",
                "jc start",
                "spacing|120||240|360|auto",
                "tabs", "tab|end|dot|4320", "tab|_decimal||720",
                "numPr", "numId 3",
                "r", "rPr",
                "b True", "u|_double|0000FF|", "color|FF0000|accent1|BF|", "sz 24",
                "t [ Hello  world ]",
                "br|page|all",
                "tbl", "tblPr",
                "tblW|9000|dxa",
                "jc end",
                "tblBorders",
                "top|single|auto|4|0|",
                "start|_double|00FF00|8||True",
                "insideH|dashed||",
                "tblLayout _fixed",
                "tblLook|True|False|True|False|False|True",
                "tblGrid",
                "tr", "tc ", "tcPr", "tcW|4500|dxa", "vMerge restart",
                "p",
            }, read);

            // The names and the start/end texts are those of the package's conformance class.
            XNamespace w = strict ? WmlStrict : WmlTransitional;
            XElement root = xml.Root;
            Assert.Equal(w + "document", root.Name);
            // Only the strict root carries a conformance attribute; a transitional root has none,
            // which the cast to string yields as null.
            Assert.Equal(strict ? "strict" : null, (string)root.Attribute(w + "conformance"));
            // The paragraph's jc written as start appears as left in transitional, and the table's
            // jc end appears as right.
            Assert.Equal(strict ? "start" : "left", (string)root.Descendants(w + "pPr").Single().Element(w + "jc").Attribute(w + "val"));
            Assert.Equal(strict ? "end" : "right", (string)root.Descendants(w + "tblPr").Single().Element(w + "jc").Attribute(w + "val"));
            // Tab values in document order: the end tab follows the same start/end mapping, while
            // the decimal tab is written decimal in both classes even though its enum member is
            // _decimal.
            Assert.Equal(new[] { strict ? "end" : "right", "decimal" }, root.Descendants(w + "tab").Select(e => (string)e.Attribute(w + "val")));
            // Exactly one border under tblBorders carries the class's start name, so it is not
            // also written under the other name.
            Assert.Single(root.Descendants(w + "tblBorders").Single().Elements(w + (strict ? "start" : "left")));
            XElement t = root.Descendants(w + "t").Single();
            Assert.Equal("preserve", (string)t.Attribute(XNamespace.Xml + "space"));
            XElement shd = root.Descendants(w + "shd").Single();
            Assert.Equal(new[] { "clear", "auto", "FFFF00" }, new[] { "val", "color", "fill" }.Select(a => (string)shd.Attribute(w + a)));
            // The revision time is written with seconds and without a zone offset.
            Assert.Equal("2026-12-12T08:30:00", (string)root.Descendants(w + "ins").Single().Attribute(w + "date"));
        }

        #endregion // Document

        #region Numbering

        /// <summary>
        /// Numbering part round trip, run for both conformance classes like the document test.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Numbering_RoundTrips(bool strict)
        {
            // Writes numbering with one abstract definition holding one level, and one num
            // instance that points back to it by abstractNumId 1.
            ReadLogPartManager partManager = new ReadLogPartManager(pm =>
            {
                XmlWriteManager writer = pm.XmlWriteManager;
                WordProcessingMLMain.WriteNumberingElement(pm);
                WordProcessingMLMain.WriteAbstractNumElement(pm, 1);
                WordProcessingMLMain.WriteMultiLevelTypeElement(pm, ST_MultiLevelType.hybridMultilevel);
                writer.WriteEndElement();
                // Level 0 is marked tentative; the template code is left unset, so the log shows
                // an empty slot before True.
                WordProcessingMLMain.WriteLvlElement(pm, 0, tentativeValue: true);
                // Shares its name with the border start writer, but takes a number here and writes
                // the level's starting value 5.
                WordProcessingMLMain.WriteStartElement(pm, 5);
                writer.WriteEndElement();
                WordProcessingMLMain.WriteNumFmtElement(pm, ST_NumberFormat.lowerRoman, null);
                writer.WriteEndElement();
                WordProcessingMLMain.WriteLvlTextElement(pm, "%1.");
                writer.WriteEndElement();
                // Level justification is written with ST_Jc end, which the final assertion expects
                // as right in transitional.
                WordProcessingMLMain.WriteLvlJcElement(pm, ST_Jc.end);
                writer.WriteEndElement();
                writer.WriteEndElement();
                // Closes lvl and then abstractNum, so num is a sibling of abstractNum under
                // numbering.
                writer.WriteEndElement();
                WordProcessingMLMain.WriteNumElement(pm, 3);
                WordProcessingMLMain.WriteAbstractNumIdElement(pm, 1);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
            });

            partManager.On(WordProcessingMLMain.numbering, pm => { WordProcessingMLMain.ReadNumberingElement(pm); return "numbering"; });
            partManager.On(WordProcessingMLMain.abstractNum, pm => { ST_DecimalNumber id; WordProcessingMLMain.ReadAbstractNumElement(pm, out id); return "abstractNum " + id; });
            partManager.On(WordProcessingMLMain.multiLevelType, pm => { ST_MultiLevelType type; WordProcessingMLMain.ReadMultiLevelTypeElement(pm, out type); return "multiLevelType " + type; });
            partManager.On(WordProcessingMLMain.lvl, pm =>
            {
                ST_DecimalNumber ilvl; ST_LongHexNumber? tplc; bool? tentative;
                WordProcessingMLMain.ReadLvlElement(pm, out ilvl, out tplc, out tentative);
                return Join("lvl", ilvl, tplc, tentative);
            });
            // start is registered again here for this test's own part manager, and is read as the
            // level's start number rather than as a border.
            partManager.On(WordProcessingMLMain.start, pm => { ST_DecimalNumber start; WordProcessingMLMain.ReadStartElement(pm, out start); return "start " + start; });
            // No custom format was written, so the custom slot in the logged entry is empty.
            partManager.On(WordProcessingMLMain.numFmt, pm => { ST_NumberFormat format; string custom; WordProcessingMLMain.ReadNumFmtElement(pm, out format, out custom); return Join("numFmt", format, custom); });
            partManager.On(WordProcessingMLMain.lvlText, pm => { string text; WordProcessingMLMain.ReadLvlTextElement(pm, out text); return "lvlText " + text; });
            partManager.On(WordProcessingMLMain.lvlJc, pm => { ST_Jc jc; WordProcessingMLMain.ReadLvlJcElement(pm, out jc); return "lvlJc " + jc; });
            partManager.On(WordProcessingMLMain.num, pm => { ST_DecimalNumber id; WordProcessingMLMain.ReadNumElement(pm, out id); return "num " + id; });
            partManager.On(WordProcessingMLMain.abstractNumId, pm => { ST_DecimalNumber id; WordProcessingMLMain.ReadAbstractNumIdElement(pm, out id); return "abstractNumId " + id; });

            XDocument xml;
            // Same RoundTrip call as the document test, with this test's handlers.
            List<string> read = RoundTrip(strict, partManager, out xml, OfficeApplication.Word);

            Assert.Equal(new[]
            {
                "numbering",
                "abstractNum 1", "multiLevelType hybridMultilevel",
                "lvl|0||True", "start 5", "numFmt|lowerRoman|", "lvlText %1.", "lvlJc end",
                "num 3", "abstractNumId 1",
            }, read);

            XNamespace w = strict ? WmlStrict : WmlTransitional;
            Assert.Equal(w + "numbering", xml.Root.Name);
            // Checks that level justification follows the class's end text, right in transitional
            // and end in strict.
            Assert.Equal(strict ? "end" : "right", (string)xml.Root.Descendants(w + "lvlJc").Single().Attribute(w + "val"));
        }

        #endregion // Numbering
    }
}
