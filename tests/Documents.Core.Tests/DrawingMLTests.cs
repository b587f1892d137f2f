/*
 * Round-trip tests for DrawingML element writers and readers. Each test writes elements into a
 * part of a new in-memory spreadsheet package, loads the part back with callbacks keyed by element
 * name, and checks both the values the readers return and the XML attributes actually written.
 * RoundTrip saves the part through ElementPartManager, whose SaveCore runs the test's write
 * action, then loads it so the registered callbacks fire, and returns the written root element.
 * Each Write call opens an element and leaves it open, and End closes the innermost one, so writes
 * and Ends must balance in nesting order. Read callbacks fill captured locals, which the asserts
 * check once RoundTrip returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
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
    /// Writes DrawingML elements with DrawingMLMain and DrawingMLSpreadsheetDrawing into a part and reads them back
    /// with the matching Read methods.
    /// </summary>
    public class DrawingMLTests
    {
        /// <summary>
        /// The DrawingML main namespace, used to find child elements in the returned XML.
        /// </summary>
        private static readonly XNamespace A = "http://schemas.openxmlformats.org/drawingml/2006/main";

        #region Shape properties

        /// <summary>
        /// Rotation is stored in 60000ths of a degree, so 90 degrees becomes rot=5400000. A flip is
        /// written as 1 and left out when false, and a zero rotation adds no rot attribute, so the
        /// second case has no attributes at all.
        /// </summary>
        [Theory]
        [InlineData(90.0, true, false, "rot=5400000 flipH=1")]
        [InlineData(0.0, false, false, "")]
        public void Xfrm_RotationFlipsOffsetAndSizeRoundTrip(double degrees, bool flipH, bool flipV, string attributes)
        {
            ST_Angle rotation = default(ST_Angle);
            bool readFlipH = false, readFlipV = false;
            ST_Coordinate x = 0, y = 0;
            ST_PositiveCoordinate cx = 0, cy = 0;

            // off and ext are written as children of xfrm, each closed before the next opens; the
            // last End closes xfrm.
            XElement written = RoundTrip(
                pm =>
                {
                    DrawingMLMain.WriteXfrmElement(pm, ST_Angle.FromDegrees(degrees), flipH, flipV);
                    DrawingMLMain.WriteOffElement(pm, 685800, -19050);
                    End(pm);
                    DrawingMLMain.WriteExtElement(pm, 2362200, 1409700);
                    End(pm);
                    End(pm);
                },
                Read(DrawingMLMain.xfrm, pm => DrawingMLMain.ReadXfrmElement(pm, out rotation, out readFlipH, out readFlipV)),
                Read(DrawingMLMain.off, pm => DrawingMLMain.ReadOffElement(pm, out x, out y)),
                Read(DrawingMLMain.ext, pm => DrawingMLMain.ReadExtElement(pm, out cx, out cy)));

            // Namespace declarations are filtered out so only the element's own attributes are
            // compared, in document order.
            Assert.Equal(attributes, string.Join(" ", written.Attributes().Where(a => !a.IsNamespaceDeclaration).Select(a => a.Name.LocalName + "=" + a.Value)));
            Assert.Equal((float)degrees, rotation.ToDegrees());
            Assert.Equal((flipH, flipV), (readFlipH, readFlipV));
            // The x and y offsets are coordinates that can be negative, here -19050 EMUs, while
            // the sizes are positive coordinates cast straight to long.
            Assert.Equal((685800L, -19050L, 2362200L, 1409700L), (x.GetEmus(), y.GetEmus(), (long)cx, (long)cy));
        }

        /// <summary>
        /// The conformance class changes how a percentage is written: transitional writes 75% as
        /// 75000, in thousandths of a percent, and strict writes "75%". Either way the reader gives
        /// back the same value.
        /// </summary>
        [Theory]
        [InlineData("transitional", "75000")]
        [InlineData("strict", "75%")]
        public void SolidFill_ColoursAndTheirTransformsRoundTrip(string conformanceClass, string lumModText)
        {
            ST_ConformanceClass conformance = (ST_ConformanceClass)Enum.Parse(typeof(ST_ConformanceClass), conformanceClass);
            // Each callback appends a tag and the value it read, so the list records which
            // elements were seen, in what order, and their values.
            List<string> read = new List<string>();

            XElement written = RoundTrip(
                pm =>
                {
                    // solidFill holds srgbClr with four transforms, then schemeClr with one tint,
                    // then sysClr and prstClr; each child is closed before its next sibling opens.
                    DrawingMLMain.WriteSolidFillElement(pm);
                    DrawingMLMain.WriteSrgbClrElement(pm, new ST_HexColorRGB(0xC0, 0x50, 0x4D));
                    DrawingMLMain.WriteLumModElement(pm, new ST_Percentage(75));
                    End(pm);
                    DrawingMLMain.WriteLumOffElement(pm, new ST_Percentage(25));
                    End(pm);
                    DrawingMLMain.WriteAlphaElement(pm, new ST_PositiveFixedPercentage(new ST_Percentage(40)));
                    End(pm);
                    DrawingMLMain.WriteHueOffElement(pm, ST_Angle.FromDegrees(30));
                    End(pm);
                    End(pm);
                    DrawingMLMain.WriteSchemeClrElement(pm, ST_SchemeColorVal.accent2);
                    DrawingMLMain.WriteTintElement(pm, new ST_PositiveFixedPercentage(new ST_Percentage(60)));
                    End(pm);
                    End(pm);
                    // sysClr also takes a last colour, which comes back as a second out value.
                    DrawingMLMain.WriteSysClrElement(pm, ST_SystemColorVal.windowText, new ST_HexColorRGB(0, 0, 0));
                    End(pm);
                    DrawingMLMain.WritePrstClrElement(pm, ST_PresetColorVal.black);
                    End(pm);
                    End(pm);
                },
                conformance,
                Read(DrawingMLMain.solidFill, pm => read.Add("solidFill")),
                Read(DrawingMLMain.srgbClr, pm => { ST_HexColorRGB v; DrawingMLMain.ReadSrgbClrElement(pm, out v); read.Add("srgbClr " + v); }),
                Read(DrawingMLMain.lumMod, pm => { ST_Percentage v; DrawingMLMain.ReadLumModElement(pm, out v); read.Add("lumMod " + (double)v); }),
                Read(DrawingMLMain.lumOff, pm => { ST_Percentage v; DrawingMLMain.ReadLumOffElement(pm, out v); read.Add("lumOff " + (double)v); }),
                Read(DrawingMLMain.alpha, pm => { ST_PositiveFixedPercentage v; DrawingMLMain.ReadAlphaElement(pm, out v); read.Add("alpha " + (double)v); }),
                Read(DrawingMLMain.hueOff, pm => { ST_Angle v; DrawingMLMain.ReadHueOffElement(pm, out v); read.Add("hueOff " + v.ToDegrees()); }),
                Read(DrawingMLMain.schemeClr, pm => { ST_SchemeColorVal v; DrawingMLMain.ReadSchemeClrElement(pm, out v); read.Add("schemeClr " + v); }),
                Read(DrawingMLMain.tint, pm => { ST_PositiveFixedPercentage v; DrawingMLMain.ReadTintElement(pm, out v); read.Add("tint " + (double)v); }),
                Read(DrawingMLMain.sysClr, pm => { ST_SystemColorVal v; ST_HexColorRGB last; DrawingMLMain.ReadSysClrElement(pm, out v, out last); read.Add("sysClr " + v + " " + last); }),
                Read(DrawingMLMain.prstClr, pm => { ST_PresetColorVal v; DrawingMLMain.ReadPrstClrElement(pm, out v); read.Add("prstClr " + v); }));

            // Entries follow document order, and percentages read back in percent units, so 75
            // rather than 75000.
            Assert.Equal(
                new[] { "solidFill", "srgbClr C0504D", "lumMod 75", "lumOff 25", "alpha 40", "hueOff 30", "schemeClr accent2", "tint 60", "sysClr windowText 000000", "prstClr black" },
                read);
            // Only the first lumMod's raw val attribute is checked, since that is where the
            // conformance class shows.
            Assert.Equal(lumModText, (string)written.Descendants().First(e => e.Name.LocalName == "lumMod").Attribute("val"));
        }

        [Fact]
        public void Ln_WidthCapCompoundAlignmentFillAndEndsRoundTrip()
        {
            // Nullable locals stay null if their reader never runs, so a missing element fails at
            // .Value.
            ST_LineWidth? width = null;
            ST_LineCap? cap = null;
            ST_CompoundLine? compound = null;
            ST_PenAlignment? alignment = null;
            bool noFill = false;
            (ST_LineEndType?, ST_LineEndWidth?, ST_LineEndLength?) head = default, tail = default;

            XElement written = RoundTrip(
                pm =>
                {
                    // The width is given as text through Parse, and the pen alignment member _in
                    // is written as "in", which a later assert checks.
                    DrawingMLMain.WriteLnElement(pm, ST_LineWidth.Parse("12700"), ST_LineCap.rnd, ST_CompoundLine.dbl, ST_PenAlignment._in);
                    DrawingMLMain.WriteNoFillElement(pm);
                    End(pm);
                    DrawingMLMain.WriteHeadEndElement(pm, ST_LineEndType.oval, ST_LineEndWidth.sm, ST_LineEndLength.sm);
                    End(pm);
                    // A null width leaves out the w attribute and reads back as null.
                    DrawingMLMain.WriteTailEndElement(pm, ST_LineEndType.triangle, null, ST_LineEndLength.lg);
                    End(pm);
                    End(pm);
                },
                Read(DrawingMLMain.ln, pm => DrawingMLMain.ReadLnElement(pm, out width, out cap, out compound, out alignment)),
                Read(DrawingMLMain.noFill, pm => noFill = true),
                Read(DrawingMLMain.headEnd, pm => DrawingMLMain.ReadHeadEndElement(pm, out head.Item1, out head.Item2, out head.Item3)),
                Read(DrawingMLMain.tailEnd, pm => DrawingMLMain.ReadTailEndElement(pm, out tail.Item1, out tail.Item2, out tail.Item3)));

            Assert.Equal(12700, (int)width.Value);
            Assert.Equal((ST_LineCap.rnd, ST_CompoundLine.dbl, ST_PenAlignment._in), (cap.Value, compound.Value, alignment.Value));
            Assert.True(noFill);
            // Casts to the nullable types are needed so the expected tuple has the same type as
            // head.
            Assert.Equal(((ST_LineEndType?)ST_LineEndType.oval, (ST_LineEndWidth?)ST_LineEndWidth.sm, (ST_LineEndLength?)ST_LineEndLength.sm), head);
            Assert.Equal(((ST_LineEndType?)ST_LineEndType.triangle, (ST_LineEndWidth?)null, (ST_LineEndLength?)ST_LineEndLength.lg), tail);
            Assert.Equal("in", (string)written.Attribute("algn"));
            // The omitted width is checked in the XML itself, not only through the reader.
            Assert.Null(written.Element(A + "tailEnd").Attribute("w"));
        }

        #endregion Shape properties

        #region Text

        [Fact]
        public void Paragraph_WithPropertiesAndRunsRoundTrips()
        {
            ST_TextAlignType? alignment = null;
            List<string> runs = new List<string>();
            string lang = null;
            ST_TextFontSize? size = null;
            bool? bold = null, italic = null;
            ST_TextUnderlineType? underline = null;

            XElement written = RoundTrip(
                pm =>
                {
                    // Each run is an r holding rPr then t; the three Ends in the loop close rPr, t
                    // and r, and the End after the loop closes p.
                    DrawingMLMain.WritePElement(pm);
                    // Only the alignment argument of the paragraph properties is set; every other
                    // argument is null.
                    DrawingMLMain.WritePPrElement(pm, null, null, null, null, ST_TextAlignType.ctr, null, null, null, null, null, null);
                    End(pm);
                    foreach (string text in new[] { "  Hello ", "world" })
                    {
                        DrawingMLMain.WriteRElement(pm);
                        // Bold is false for the first run and true for the second. Passing false
                        // rather than null makes the first run read back as False, while italic is
                        // passed as null and stays null.
                        DrawingMLMain.WriteRPrElement(pm, null, "en-US", null, 1100, text == "world", null, ST_TextUnderlineType.sng,
                            null, null, null, null, null, null, null, null, null, null, null, null);
                        End(pm);
                        DrawingMLMain.WriteTElement(pm, text);
                        End(pm);
                        End(pm);
                    }
                    End(pm);
                },
                Read(DrawingMLMain.p, pm => { }),
                Read(DrawingMLMain.pPr, pm =>
                {
                    // The reader returns every paragraph property through out parameters; only the
                    // alignment goes to a captured local.
                    ST_TextMargin? marL, marR; ST_TextIndentLevelType? level; ST_TextIndent? indent; ST_Coordinate32? tab;
                    bool? rtl, eaBreak, latinBreak, hanging; ST_TextFontAlignType? fontAlignment;
                    DrawingMLMain.ReadPPrElement(pm, out marL, out marR, out level, out indent, out alignment, out tab, out rtl, out eaBreak, out fontAlignment, out latinBreak, out hanging);
                }),
                Read(DrawingMLMain.r, pm => { }),
                Read(DrawingMLMain.rPr, pm =>
                {
                    bool? kumimoji, normalize, noProof, dirty, err, smtClean; string altLang, bookmark; ST_TextStrikeType? strike; int? kern;
                    ST_TextCapsType? caps; ST_TextPoint? spacing; ST_Percentage? baseline; uint? smtId;
                    DrawingMLMain.ReadRPrElement(pm, out kumimoji, out lang, out altLang, out size, out bold, out italic, out underline, out strike, out kern, out caps,
                        out spacing, out normalize, out baseline, out noProof, out dirty, out err, out smtClean, out smtId, out bookmark, DrawingMLMain.rPr);
                    // The bold value is logged before the run's text, so the list alternates
                    // between bold flag and text.
                    runs.Add("b=" + bold);
                }),
                Read(DrawingMLMain.t, pm => { string text; DrawingMLMain.ReadTElement(pm, out text); runs.Add(text); }));

            Assert.Equal(ST_TextAlignType.ctr, alignment);
            // The first run's leading and trailing spaces must come back unchanged.
            Assert.Equal(new[] { "b=False", "  Hello ", "b=True", "world" }, runs);
            Assert.Equal(("en-US", 1100, ST_TextUnderlineType.sng), (lang, (int)size.Value, underline.Value));
            Assert.Null(italic);
            // Exactly two r elements sit directly under p.
            Assert.Equal(2, written.Elements(A + "r").Count());
        }

        #endregion Text

        #region Spreadsheet drawing

        /// <summary>
        /// twoCell is the default, so no editAs attribute is written for it and the reader still
        /// returns twoCell. read starts as absolute so that a reader that never ran would fail the
        /// first case.
        /// </summary>
        [Theory]
        [InlineData("twoCell", null)]
        [InlineData("oneCell", "oneCell")]
        public void TwoCellAnchor_EditAsIsWrittenOnlyWhenNotTheDefault(string editAsName, string attribute)
        {
            ST_EditAs editAs = (ST_EditAs)Enum.Parse(typeof(ST_EditAs), editAsName);
            ST_EditAs read = ST_EditAs.absolute;

            XElement written = RoundTrip(
                pm =>
                {
                    DrawingMLSpreadsheetDrawing.WriteTwoCellAnchorElement(pm, editAs);
                    End(pm);
                },
                Read(DrawingMLSpreadsheetDrawing.twoCellAnchor, pm => DrawingMLSpreadsheetDrawing.ReadTwoCellAnchorElement(pm, out read)));

            Assert.Equal(editAs, read);
            Assert.Equal(attribute, (string)written.Attribute("editAs"));
        }

        #endregion Spreadsheet drawing

        #region Helpers

        private static void End(XmlPartManagerBase partManager)
        {
            // Closes the innermost element that a Write call left open.
            partManager.XmlWriteManager.WriteEndElement();
        }

        private static KeyValuePair<string, Action<XmlPartManagerBase>> Read(string strictElementName, Action<XmlPartManagerBase> read)
        {
            // Pairs an element name with the callback ElementPartManager registers for it.
            return new KeyValuePair<string, Action<XmlPartManagerBase>>(strictElementName, read);
        }

        private static XElement RoundTrip(Action<XmlPartManagerBase> write, params KeyValuePair<string, Action<XmlPartManagerBase>>[] reads)
        {
            // Uses the transitional conformance class.
            return RoundTrip(write, ST_ConformanceClass.transitional, reads);
        }

        /// <summary>
        /// Writes a part with <paramref name="write"/> into a new document of the conformance class, loads it with the
        /// read callbacks, and returns the written XML.
        /// </summary>
        private static XElement RoundTrip(Action<XmlPartManagerBase> write, ST_ConformanceClass conformance, params KeyValuePair<string, Action<XmlPartManagerBase>>[] reads)
        {
            // The package lives in a MemoryStream that is disposed with the manager.
            using (OfficeDocumentManager documentManager = OfficeDocumentManager.Create(new MemoryStream(), OfficeApplication.Excel, conformance))
            {
                ElementPartManager partManager = new ElementPartManager(write, reads);
                // Saving runs SaveCore, and with it the test's write action, before the part is
                // loaded back.
                Uri partUri = documentManager.SavePart(partManager, null);
                // Loading with the same manager fires the callbacks registered in its constructor
                // as the matching elements are read.
                documentManager.LoadPart(partManager, partUri);

                // The raw XML is read straight from the package part, so asserts can see
                // attributes the readers hide, such as left-out defaults.
                using (Stream stream = documentManager.Package.GetPart(partUri).GetStream(FileMode.Open, FileAccess.Read))
                    return XElement.Load(stream);
            }
        }

        /// <summary>
        /// A part manager that writes what a test writes and calls the test's read callbacks for the elements.
        /// </summary>
        private sealed class ElementPartManager : XmlPartManagerBase
        {
            /// <summary>
            /// The test's write action, run when the part is saved.
            /// </summary>
            private readonly Action<XmlPartManagerBase> _write;

            public ElementPartManager(Action<XmlPartManagerBase> write, IEnumerable<KeyValuePair<string, Action<XmlPartManagerBase>>> reads)
            {
                _write = write;

                // Callbacks are registered in the constructor, so all of them are in place before
                // LoadPart begins reading.
                foreach (KeyValuePair<string, Action<XmlPartManagerBase>> read in reads)
                    this.RegisterOnElementLoadedCallback(read.Key, read.Value);
            }

            public override string ContentType
            {
                get { return "application/xml"; }
            }

            public override bool IsNumbered
            {
                get { return false; }
            }

            public override string GetPartName(OfficeApplication application)
            {
                // A fixed part name is enough because each RoundTrip call creates its own package.
                return "/xl/drawings/element.xml";
            }

            public override string GetRelationshipType(ST_ConformanceClass conformance)
            {
                // The same relationship type is returned for every conformance class.
                return "http://schemas.openxmlformats.org/officeDocument/2006/relationships/drawing";
            }

            protected override WorkItem SaveCore(object context)
            {
                _write(this);
                // All writing happens inside _write before this returns, so the work item is
                // reported as already completed.
                return WorkItem.Completed;
            }
        }

        #endregion Helpers
    }
}
