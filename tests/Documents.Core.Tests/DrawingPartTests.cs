/*
 * Tests load a worksheet drawing, given as XML, into a list of anchor objects and check the model
 * shape by shape; they then save it and compare both the reloaded model and the written XML.
 * WorksheetDrawingPartManager loads through element callbacks. They push the anchor list, each
 * anchor and each marker onto the part manager's context stack, so the callbacks of nested
 * elements can attach their values; shapes are left to DrawingPartManagerHelpers. Saving walks the
 * same list with a visitor that opens and closes each anchor element in schema order. Documents
 * are built either in memory holding one drawing part, or as a small workbook package chained
 * workbook, worksheet, drawing by relationships. AssertSameModel compares two loaded graphs by
 * reflection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Reflection;
using System.Text;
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
    /// Loads and saves the shapes of a worksheet drawing part (xl/drawings/drawing1.xml) through
    /// DrawingPartManagerHelpers, in a drawing part manager written as the Excel library would write it.
    /// </summary>
    public class DrawingPartTests
    {
        /// <summary>
        /// Fixed drawing part address, used both to create the part and to load it. The package
        /// test asserts that the drawing part it finds has this same URI.
        /// </summary>
        private static readonly Uri DrawingPartUri = new Uri("/xl/drawings/drawing1.xml", UriKind.Relative);

        /// <summary>
        /// A worksheet drawing as Excel writes it (transitional namespaces): a shape with text, a picture, a connector,
        /// a group of two shapes, a chart, and a shape in alternate content.
        /// </summary>
        internal const string DrawingXml = """
            <?xml version="1.0" encoding="UTF-8" standalone="yes"?>
            <xdr:wsDr xmlns:xdr="http://schemas.openxmlformats.org/drawingml/2006/spreadsheetDrawing" xmlns:a="http://schemas.openxmlformats.org/drawingml/2006/main">
              <xdr:twoCellAnchor editAs="oneCell">
                <xdr:from><xdr:col>1</xdr:col><xdr:colOff>76200</xdr:colOff><xdr:row>2</xdr:row><xdr:rowOff>38100</xdr:rowOff></xdr:from>
                <xdr:to><xdr:col>5</xdr:col><xdr:colOff>0</xdr:colOff><xdr:row>9</xdr:row><xdr:rowOff>114300</xdr:rowOff></xdr:to>
                <xdr:sp macro="" textlink="">
                  <xdr:nvSpPr><xdr:cNvPr id="2" name="Rounded Rectangle 1" descr="A note"/><xdr:cNvSpPr><a:spLocks noGrp="1" noTextEdit="1"/></xdr:cNvSpPr></xdr:nvSpPr>
                  <xdr:spPr>
                    <a:xfrm rot="5400000" flipH="1"><a:off x="685800" y="419100"/><a:ext cx="2362200" cy="1409700"/></a:xfrm>
                    <a:prstGeom prst="roundRect"><a:avLst><a:gd name="adj" fmla="val 16667"/></a:avLst></a:prstGeom>
                    <a:solidFill><a:schemeClr val="accent1"><a:lumMod val="75000"/><a:lumOff val="25000"/></a:schemeClr></a:solidFill>
                    <a:ln w="12700" cap="rnd"><a:solidFill><a:srgbClr val="C00000"/></a:solidFill></a:ln>
                  </xdr:spPr>
                  <xdr:style>
                    <a:lnRef idx="2"><a:schemeClr val="accent1"><a:shade val="50000"/></a:schemeClr></a:lnRef>
                    <a:fillRef idx="1"><a:schemeClr val="accent1"/></a:fillRef>
                    <a:effectRef idx="0"><a:schemeClr val="accent1"/></a:effectRef>
                    <a:fontRef idx="minor"><a:schemeClr val="lt1"/></a:fontRef>
                  </xdr:style>
                  <xdr:txBody>
                    <a:bodyPr vertOverflow="clip" horzOverflow="clip" rtlCol="0" anchor="ctr"/>
                    <a:lstStyle/>
                    <a:p><a:pPr algn="ctr"/><a:r><a:rPr lang="en-US" sz="1100" b="1"/><a:t>Hello </a:t></a:r><a:r><a:rPr lang="en-US" sz="1100" i="1"><a:solidFill><a:schemeClr val="tx1"/></a:solidFill><a:latin typeface="Calibri" panose="020F0502020204030204"/><a:cs typeface="Arial"/></a:rPr><a:t>world</a:t></a:r></a:p>
                  </xdr:txBody>
                </xdr:sp>
                <xdr:clientData/>
              </xdr:twoCellAnchor>
              <xdr:oneCellAnchor>
                <xdr:from><xdr:col>7</xdr:col><xdr:colOff>0</xdr:colOff><xdr:row>1</xdr:row><xdr:rowOff>0</xdr:rowOff></xdr:from>
                <xdr:ext cx="952500" cy="952500"/>
                <xdr:pic>
                  <xdr:nvPicPr><xdr:cNvPr id="3" name="Picture 2"/><xdr:cNvPicPr><a:picLocks noChangeAspect="1" noCrop="1"/></xdr:cNvPicPr></xdr:nvPicPr>
                  <xdr:blipFill><a:blip xmlns:r="http://schemas.openxmlformats.org/officeDocument/2006/relationships" r:embed="rId1"/><a:stretch><a:fillRect/></a:stretch></xdr:blipFill>
                  <xdr:spPr><a:xfrm><a:off x="5334000" y="190500"/><a:ext cx="952500" cy="952500"/></a:xfrm><a:prstGeom prst="rect"><a:avLst/></a:prstGeom></xdr:spPr>
                </xdr:pic>
                <xdr:clientData fLocksWithSheet="0"/>
              </xdr:oneCellAnchor>
              <xdr:absoluteAnchor>
                <xdr:pos x="304800" y="2286000"/>
                <xdr:ext cx="1828800" cy="0"/>
                <xdr:cxnSp macro="">
                  <xdr:nvCxnSpPr><xdr:cNvPr id="4" name="Straight Arrow Connector 3"/><xdr:cNvCxnSpPr><a:cxnSpLocks noChangeShapeType="1"/><a:stCxn id="6" idx="6"/><a:endCxn id="7" idx="1"/></xdr:cNvCxnSpPr></xdr:nvCxnSpPr>
                  <xdr:spPr>
                    <a:xfrm flipV="1"><a:off x="304800" y="2286000"/><a:ext cx="1828800" cy="0"/></a:xfrm>
                    <a:prstGeom prst="straightConnector1"><a:avLst/></a:prstGeom>
                    <a:ln w="19050"><a:solidFill><a:prstClr val="black"/></a:solidFill><a:tailEnd type="triangle" w="med" len="lg"/></a:ln>
                  </xdr:spPr>
                </xdr:cxnSp>
                <xdr:clientData fPrintsWithSheet="0"/>
              </xdr:absoluteAnchor>
              <xdr:twoCellAnchor>
                <xdr:from><xdr:col>1</xdr:col><xdr:colOff>0</xdr:colOff><xdr:row>12</xdr:row><xdr:rowOff>0</xdr:rowOff></xdr:from>
                <xdr:to><xdr:col>4</xdr:col><xdr:colOff>0</xdr:colOff><xdr:row>16</xdr:row><xdr:rowOff>0</xdr:rowOff></xdr:to>
                <xdr:grpSp>
                  <xdr:nvGrpSpPr><xdr:cNvPr id="5" name="Group 4"/><xdr:cNvGrpSpPr><a:grpSpLocks noChangeAspect="1"/></xdr:cNvGrpSpPr></xdr:nvGrpSpPr>
                  <xdr:grpSpPr><a:xfrm><a:off x="609600" y="2286000"/><a:ext cx="1828800" cy="762000"/><a:chOff x="609600" y="2286000"/><a:chExt cx="1828800" cy="762000"/></a:xfrm></xdr:grpSpPr>
                  <xdr:sp macro="" textlink="">
                    <xdr:nvSpPr><xdr:cNvPr id="6" name="Oval 5"/><xdr:cNvSpPr/></xdr:nvSpPr>
                    <xdr:spPr><a:xfrm><a:off x="609600" y="2286000"/><a:ext cx="762000" cy="762000"/></a:xfrm><a:prstGeom prst="ellipse"><a:avLst/></a:prstGeom><a:noFill/></xdr:spPr>
                  </xdr:sp>
                  <xdr:sp macro="" textlink="">
                    <xdr:nvSpPr><xdr:cNvPr id="7" name="Rectangle 6"/><xdr:cNvSpPr/></xdr:nvSpPr>
                    <xdr:spPr><a:xfrm><a:off x="1676400" y="2286000"/><a:ext cx="762000" cy="762000"/></a:xfrm><a:prstGeom prst="rect"><a:avLst/></a:prstGeom><a:solidFill><a:sysClr val="window" lastClr="FFFFFF"/></a:solidFill></xdr:spPr>
                  </xdr:sp>
                </xdr:grpSp>
                <xdr:clientData/>
              </xdr:twoCellAnchor>
              <xdr:twoCellAnchor editAs="absolute">
                <xdr:from><xdr:col>6</xdr:col><xdr:colOff>0</xdr:colOff><xdr:row>12</xdr:row><xdr:rowOff>0</xdr:rowOff></xdr:from>
                <xdr:to><xdr:col>13</xdr:col><xdr:colOff>304800</xdr:colOff><xdr:row>27</xdr:row><xdr:rowOff>0</xdr:rowOff></xdr:to>
                <xdr:graphicFrame macro="">
                  <xdr:nvGraphicFramePr><xdr:cNvPr id="8" name="Chart 7"/><xdr:cNvGraphicFramePr><a:graphicFrameLocks/></xdr:cNvGraphicFramePr></xdr:nvGraphicFramePr>
                  <xdr:xfrm><a:off x="0" y="0"/><a:ext cx="0" cy="0"/></xdr:xfrm>
                  <a:graphic><a:graphicData uri="http://schemas.openxmlformats.org/drawingml/2006/chart"><c:chart xmlns:c="http://schemas.openxmlformats.org/drawingml/2006/chart" xmlns:r="http://schemas.openxmlformats.org/officeDocument/2006/relationships" r:id="rId2"/></a:graphicData></a:graphic>
                </xdr:graphicFrame>
                <xdr:clientData/>
              </xdr:twoCellAnchor>
              <xdr:twoCellAnchor>
                <xdr:from><xdr:col>1</xdr:col><xdr:colOff>0</xdr:colOff><xdr:row>30</xdr:row><xdr:rowOff>0</xdr:rowOff></xdr:from>
                <xdr:to><xdr:col>3</xdr:col><xdr:colOff>0</xdr:colOff><xdr:row>33</xdr:row><xdr:rowOff>0</xdr:rowOff></xdr:to>
                <mc:AlternateContent xmlns:mc="http://schemas.openxmlformats.org/markup-compatibility/2006">
                  <mc:Choice xmlns:x99="http://example.com/drawing/unknown" Requires="x99">
                    <xdr:sp macro="" textlink=""><xdr:nvSpPr><xdr:cNvPr id="9" name="Unknown choice"/><xdr:cNvSpPr/></xdr:nvSpPr><xdr:spPr/></xdr:sp>
                  </mc:Choice>
                  <mc:Choice xmlns:a14="http://schemas.microsoft.com/office/drawing/2010/main" Requires="a14">
                    <xdr:sp macro="" textlink=""><xdr:nvSpPr><xdr:cNvPr id="9" name="A14 choice"/><xdr:cNvSpPr/></xdr:nvSpPr><xdr:spPr/></xdr:sp>
                  </mc:Choice>
                  <mc:Fallback>
                    <xdr:sp macro="" textlink=""><xdr:nvSpPr><xdr:cNvPr id="9" name="Fallback"/><xdr:cNvSpPr/></xdr:nvSpPr><xdr:spPr/></xdr:sp>
                  </mc:Fallback>
                </mc:AlternateContent>
                <xdr:clientData/>
              </xdr:twoCellAnchor>
            </xdr:wsDr>
            """;

        #region Load

        /// <summary>
        /// The six anchors come back in document order and each holds exactly one top-level shape;
        /// the group counts as one shape with its children nested inside it.
        /// </summary>
        [Fact]
        public void Load_EveryShapeReachesItsAnchor()
        {
            List<EG_Anchor> anchors = LoadDrawing(DrawingXml);

            // Each anchor is projected to "AnchorType:ShapeTypes", so a missing, extra or
            // misplaced shape changes the string for that anchor.
            Assert.Equal(
                new[] { "CT_TwoCellAnchor:CT_Shape", "CT_OneCellAnchor:CT_Picture", "CT_AbsoluteAnchor:CT_Connector", "CT_TwoCellAnchor:CT_GroupShape", "CT_TwoCellAnchor:CT_GraphicalObjectFrame", "CT_TwoCellAnchor:CT_Shape" },
                anchors.Select(a => a.GetType().Name + ":" + string.Join(",", a.Shapes.Select(s => s.GetType().Name))));
        }

        [Fact]
        public void Load_AnchorsKeepTheirCellsPositionsAndClientData()
        {
            List<EG_Anchor> anchors = LoadDrawing(DrawingXml);

            // The first anchor carries editAs="oneCell" and cell markers with offsets; 76200 EMU
            // is 6 pt at 12700 EMU per point.
            CT_TwoCellAnchor twoCell = (CT_TwoCellAnchor)anchors[0];
            Assert.Equal(ST_EditAs.oneCell, twoCell.EditAs);
            Assert.Equal((1, 76200L, 2, 38100L), (twoCell.From.Col, twoCell.From.ColOff.GetEmus(), twoCell.From.Row, twoCell.From.RowOff.GetEmus()));
            Assert.Equal((5, 0L, 9, 114300L), (twoCell.To.Col, twoCell.To.ColOff.GetEmus(), twoCell.To.Row, twoCell.To.RowOff.GetEmus()));
            // This clientData element has no attributes, yet both flags read true. An absent
            // attribute loads as true.
            Assert.True(twoCell.ClientData.FLocksWithSheet && twoCell.ClientData.FPrintsWithSheet);

            // A one-cell anchor has only a From marker; its size comes from ext, here 952500 EMU
            // square (75 pt, or 100 px at 9525 EMU per pixel).
            CT_OneCellAnchor oneCell = (CT_OneCellAnchor)anchors[1];
            Assert.Equal((7, 1), (oneCell.From.Col, oneCell.From.Row));
            Assert.Equal((952500L, 952500L), ((long)oneCell.Ext.CX, (long)oneCell.Ext.CY));
            // Only fLocksWithSheet="0" is written on this anchor, so just that flag is false.
            Assert.False(oneCell.ClientData.FLocksWithSheet);

            // An absolute anchor has no cell markers: pos gives 304800 EMU (24 pt) by 2286000 EMU
            // (180 pt), and the extent's height is 0 for a horizontal connector.
            CT_AbsoluteAnchor absolute = (CT_AbsoluteAnchor)anchors[2];
            Assert.Equal((304800L, 2286000L), (absolute.Pos.X.GetEmus(), absolute.Pos.Y.GetEmus()));
            Assert.Equal((1828800L, 0L), ((long)absolute.Ext.CX, (long)absolute.Ext.CY));
            Assert.False(absolute.ClientData.FPrintsWithSheet);

            // The fourth anchor has no editAs attribute, and it loads as twoCell. That is the
            // default for a missing value.
            Assert.Equal(ST_EditAs.twoCell, ((CT_TwoCellAnchor)anchors[3]).EditAs);
            Assert.Equal(ST_EditAs.absolute, ((CT_TwoCellAnchor)anchors[4]).EditAs);
        }

        [Fact]
        public void Load_ShapeWithText()
        {
            // Single() also asserts that the first anchor holds exactly one shape.
            CT_Shape shape = (CT_Shape)LoadDrawing(DrawingXml)[0].Shapes.Single();

            Assert.Equal("Rounded Rectangle 1", shape.NvSpPr.CNvPr.Name);
            // The id is compared after a cast to uint, as the non-visual properties hold it in
            // their own type.
            Assert.Equal(2u, (uint)shape.NvSpPr.CNvPr.Id);
            Assert.Equal("A note", shape.NvSpPr.CNvPr.Descr);

            CT_Transform2D xfrm = shape.SpPr.Xfrm;
            // rot is in 60000ths of a degree, so 5400000 / 60000 = 90 degrees. flipH="1" sets the
            // horizontal flip, and flipV is absent, so it resolves to false.
            Assert.Equal(90f, xfrm.GetRotationResolved().ToDegrees());
            Assert.True(xfrm.GetHorizontalFlipResolved());
            Assert.False(xfrm.GetVerticalFlipResolved());
            Assert.Equal((685800L, 419100L, 2362200L, 1409700L), (xfrm.Offset.X.GetEmus(), xfrm.Offset.Y.GetEmus(), (long)xfrm.Extents.CX, (long)xfrm.Extents.CY));

            // IsType both asserts the geometry is a preset geometry and casts it for the following
            // checks.
            CT_PresetGeometry2D geometry = Assert.IsType<CT_PresetGeometry2D>(shape.SpPr.Geom);
            Assert.Equal(ST_ShapeType.roundRect, geometry.Prst);
            // The adjust list holds one guide whose formula text is kept verbatim.
            CT_GeomGuide guide = geometry.AvLst.Gd.Single();
            Assert.Equal(("adj", "val 16667"), (guide.Name, guide.Fmla));

            // The nested IsType calls assert that the fill is solid and its colour is a scheme
            // colour.
            CT_SchemeColor fillColor = Assert.IsType<CT_SchemeColor>(Assert.IsType<CT_SolidFillProperties>(shape.SpPr.Fill).Value);
            Assert.Equal(ST_SchemeColorVal.accent1, fillColor.Value);
            // Each transform's class name loses its "ColorTransform_" prefix and gets its Value
            // appended, for example "LumMod 75000", meaning 75% in thousandths of a percent. The
            // list order must match the XML order.
            Assert.Equal(new[] { "LumMod 75000", "LumOff 25000" },
                fillColor.ColorTransforms.Select(t => t.GetType().Name.Substring("ColorTransform_".Length) + " " + TransformValue(t)));

            // w is in EMU, so 12700 is a 1 pt line.
            Assert.Equal(12700, (int)shape.SpPr.Ln.W.Value);
            Assert.Equal(ST_LineCap.rnd, shape.SpPr.Ln.Cap);
            CT_SRgbColor lineColor = Assert.IsType<CT_SRgbColor>(Assert.IsType<CT_SolidFillProperties>(shape.SpPr.Ln.Fill).Value);
            // The RGB value is compared through its ToString, as the six hex digits from the XML.
            Assert.Equal("C00000", lineColor.Value.ToString());

            // The style references keep their indexes: lnRef idx 2 and fontRef idx "minor".
            Assert.Equal(2u, shape.Style.LnRef.Idx);
            Assert.Equal(ST_FontCollectionIndex.minor, shape.Style.FontRef.Idx);

            Assert.Equal(ST_TextAnchoringType.ctr, shape.TxBody.BodyProperties.Anchor);
            Assert.Equal(ST_TextVertOverflowType.clip, shape.TxBody.BodyProperties.TextVerticalOverflow);
            // The body holds one paragraph with two runs. The first run's text is "Hello " with a
            // trailing space, so the joined text checks that whitespace inside a:t survives
            // loading.
            CT_TextParagraph paragraph = shape.TxBody.P.Single();
            Assert.Equal(ST_TextAlignType.ctr, paragraph.PPr.Algn);
            List<CT_RegularTextRun> runs = paragraph.R.Cast<CT_RegularTextRun>().ToList();
            Assert.Equal("Hello world", string.Concat(runs.Select(r => r.T)));
            // b="1" loads as true and sz stays 1100, which is in hundredths of a point (11 pt).
            Assert.Equal((true, 1100), (runs[0].RPr.B.Value, runs[0].RPr.Sz.Value));
            Assert.Equal("en-US", runs[1].RPr.Lang);
            Assert.Equal("Calibri", runs[1].RPr.Latin.Typeface);
            Assert.Equal("Arial", runs[1].RPr.Cs.Typeface);
            // The second run's colour comes from the solidFill inside its run properties.
            Assert.Equal(ST_SchemeColorVal.tx1, ((CT_SchemeColor)((CT_SolidFillProperties)runs[1].RPr.Fill).Value).Value);
            // The spLocks flags live under the shape's non-visual properties and load as booleans.
            Assert.True(shape.NvSpPr.CNvSpPr.SpLocks.NoGrp);
            Assert.True(shape.NvSpPr.CNvSpPr.SpLocks.NoTextEdit);
        }

        [Fact]
        public void Load_PictureConnectorGroupAndChart()
        {
            List<EG_Anchor> anchors = LoadDrawing(DrawingXml);

            // The picture is the only shape of the one-cell anchor.
            CT_Picture picture = (CT_Picture)anchors[1].Shapes.Single();
            Assert.Equal("Picture 2", picture.NvPicPr.CNvPr.Name);
            Assert.True(picture.NvPicPr.CNvPicPr.PicLocks.NoChangeAspect);
            Assert.True(picture.NvPicPr.CNvPicPr.PicLocks.NoCrop);
            // The blip's relationship id is kept as text. The test document has no image part
            // behind it, so loading does not depend on one.
            Assert.Equal("rId1", picture.BlipFill.Blip.Embed);
            // Stretch fill mode with an (empty) fillRect child must load as a non-null object.
            Assert.NotNull(Assert.IsType<CT_StretchInfoProperties>(picture.BlipFill.FillMode).FillRect);
            Assert.Equal(5334000L, picture.SpPr.Xfrm.Offset.X.GetEmus());

            CT_Connector connector = (CT_Connector)anchors[2].Shapes.Single();
            Assert.Equal("Straight Arrow Connector 3", connector.NvCxnSpPr.CNvPr.Name);
            // flipV="1" on the connector's transform resolves to a vertical flip.
            Assert.True(connector.SpPr.Xfrm.GetVerticalFlipResolved());
            CT_NonVisualConnectorProperties connections = connector.NvCxnSpPr.CNvCxnSpPr;
            // Start connection (id 6, site 6) and end connection (id 7, site 1) refer to "Oval 5"
            // and "Rectangle 6" inside the group.
            Assert.Equal((6u, 6u, 7u, 1u), (connections.StCxn.Id, connections.StCxn.Idx, connections.EndCxn.Id, connections.EndCxn.Idx));
            Assert.True(connections.CxnSpLocks.NoChangeShapeType);
            Assert.Equal(ST_ShapeType.straightConnector1, ((CT_PresetGeometry2D)connector.SpPr.Geom).Prst);
            Assert.Equal(19050, (int)connector.SpPr.Ln.W.Value);
            // prstClr loads as the Core preset colour type rather than a scheme or RGB colour.
            Assert.Equal(ST_PresetColorVal.black, ((CT_PresetColor_Core)((CT_SolidFillProperties)connector.SpPr.Ln.Fill).Value).Value);
            // The tail arrow keeps all three attributes: type triangle, width med, length lg.
            Assert.Equal((ST_LineEndType.triangle, ST_LineEndWidth.med, ST_LineEndLength.lg),
                (connector.SpPr.Ln.TailEnd.Type.Value, connector.SpPr.Ln.TailEnd.W.Value, connector.SpPr.Ln.TailEnd.Len.Value));

            CT_GroupShape group = (CT_GroupShape)anchors[3].Shapes.Single();
            Assert.Equal("Group 4", group.NvGrpSpPr.CNvPr.Name);
            Assert.True(group.NvGrpSpPr.CNvGrpSpPr.GrpSpLocks.NoChangeAspect);
            // The group's child offset and extent equal its own offset and extent, so child
            // coordinates map 1:1. The oval spans 609600 to 1371600 and the rectangle spans
            // 1676400 to 2438400, which is 609600 + 1828800.
            CT_GroupTransform2D groupXfrm = group.GrpSpPr.Xfrm;
            Assert.Equal((609600L, 1828800L, 609600L, 762000L),
                (groupXfrm.Offset.X.GetEmus(), (long)groupXfrm.Extents.CX, groupXfrm.ChildOffset.X.GetEmus(), (long)groupXfrm.ChildExtents.CY));
            // Group children stay in document order; both are plain shapes.
            Assert.Equal(new[] { "Oval 5", "Rectangle 6" }, group.Shapes.Cast<CT_Shape>().Select(s => s.NvSpPr.CNvPr.Name));
            // The oval has noFill, which loads as its own fill type.
            Assert.IsType<CT_NoFillProperties>(((CT_Shape)group.Shapes[0]).SpPr.Fill);
            Assert.Equal(1676400L, ((CT_Shape)group.Shapes[1]).SpPr.Xfrm.Offset.X.GetEmus());
            // The rectangle's sysClr loads with its system colour value "window".
            Assert.Equal(ST_SystemColorVal.window, ((CT_SysColor)((CT_SolidFillProperties)((CT_Shape)group.Shapes[1]).SpPr.Fill).Value).Value);

            // The chart frame's content is not parsed into a chart model, only kept as graphic
            // data.
            CT_GraphicalObjectFrame frame = (CT_GraphicalObjectFrame)anchors[4].Shapes.Single();
            Assert.Equal("Chart 7", frame.NvGraphicFramePr.CNvPr.Name);
            Assert.Equal("http://schemas.openxmlformats.org/drawingml/2006/chart", frame.Graphic.GraphicData.Uri);
            // The chart element is stored under its strict-namespace name even though the input
            // uses the transitional namespace. Its value is the relationship id object.
            Tuple<string, object> chart = frame.Graphic.GraphicData.ContentByStrictElementName.Single();
            Assert.Equal("http://purl.oclc.org/ooxml/drawingml/chart/chart", chart.Item1);
            Assert.Equal("rId2", ((CT_RelId)chart.Item2).Id);
        }

        /// <summary>
        /// Each case makes a different choice the only recognised one. The a14 case keeps the XML
        /// as is; the x99 case renames the a14 choice so neither choice is recognised.
        /// </summary>
        [Theory]
        [InlineData("a14", "A14 choice")]
        [InlineData("x99", "Fallback")]
        public void Load_AlternateContentLoadsTheChoiceWhoseNamespaceIsRecognised(string recognisedChoice, string expectedName)
        {
            // With the a14 choice removed, no choice is recognised and the fallback loads.
            string xml = recognisedChoice == "a14"
                ? DrawingXml
                : DrawingXml.Replace("Requires=\"a14\"", "Requires=\"x99\"").Replace("xmlns:a14=\"http://schemas.microsoft.com/office/drawing/2010/main\"", "xmlns:x99=\"http://example.com/drawing/unknown\"");

            // Index 5 is the sixth anchor, the one holding mc:AlternateContent. Single() asserts
            // that only one of the three alternatives was loaded.
            CT_Shape shape = (CT_Shape)LoadDrawing(xml)[5].Shapes.Single();

            Assert.Equal(expectedName, shape.NvSpPr.CNvPr.Name);
        }

        #endregion Load

        #region Save

        [Fact]
        public void Save_ThenLoad_GivesTheSameModel()
        {
            // The document manager is disposed at the end of the using block, together with both
            // parts it holds.
            using (OfficeDocumentManager documentManager = CreateDocument(DrawingXml))
            {
                // LoadPart returns the manager's LoadedData, which is the anchor list created by
                // the wsDr callback.
                List<EG_Anchor> anchors = (List<EG_Anchor>)documentManager.LoadPart(new WorksheetDrawingPartManager(), DrawingPartUri);

                // SavePart hands back the URI it wrote to, and the reload reads from that URI
                // rather than assuming the original part name.
                Uri savedUri = documentManager.SavePart(new WorksheetDrawingPartManager(), anchors);
                List<EG_Anchor> reloaded = (List<EG_Anchor>)documentManager.LoadPart(new WorksheetDrawingPartManager(), savedUri);

                // Compares the whole graph, from the anchors down to text runs and colour
                // transforms; failures report a path such as anchors[0].Shapes[0].SpPr.
                AssertSameModel(anchors, reloaded, "anchors");
            }
        }

        [Fact]
        public void Save_WritesTransitionalSpreadsheetDrawing()
        {
            using (OfficeDocumentManager documentManager = CreateDocument(DrawingXml))
            {
                // The model is passed to SavePart as a plain object, just as it came from
                // LoadPart.
                object anchors = documentManager.LoadPart(new WorksheetDrawingPartManager(), DrawingPartUri);
                Uri savedUri = documentManager.SavePart(new WorksheetDrawingPartManager(), anchors);

                XDocument saved;
                // The saved part is read back as raw XML, so element names, namespaces and
                // attributes are checked, not only the model.
                using (Stream stream = documentManager.Package.GetPart(savedUri).GetStream(FileMode.Open, FileAccess.Read))
                    saved = XDocument.Load(stream);

                XNamespace xdr = "http://schemas.openxmlformats.org/drawingml/2006/spreadsheetDrawing";
                XNamespace a = "http://schemas.openxmlformats.org/drawingml/2006/main";
                XNamespace r = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
                XNamespace c = "http://schemas.openxmlformats.org/drawingml/2006/chart";

                // The root must be wsDr in the transitional spreadsheetDrawing namespace.
                Assert.Equal(xdr + "wsDr", saved.Root.Name);
                // Anchors are written in list order, so the element order matches the input.
                Assert.Equal(new[] { "twoCellAnchor", "oneCellAnchor", "absoluteAnchor", "twoCellAnchor", "twoCellAnchor", "twoCellAnchor" },
                    saved.Root.Elements().Select(e => e.Name.LocalName));
                // Element() returns the first twoCellAnchor, whose editAs was oneCell.
                Assert.Equal("oneCell", (string)saved.Root.Element(xdr + "twoCellAnchor").Attribute("editAs"));
                // Attributes holding the default true are omitted, so only the one-cell anchor's
                // lock flag and the absolute anchor's print flag are written, each as 0.
                Assert.Equal(new[] { "", "fLocksWithSheet=0", "fPrintsWithSheet=0", "", "", "" },
                    saved.Descendants(xdr + "clientData").Select(e => string.Join(" ", e.Attributes().Select(a => a.Name.LocalName + "=" + a.Value))));
                // Both relationship ids are written back unchanged, each in the transitional
                // relationships namespace.
                Assert.Equal("rId1", (string)saved.Descendants(a + "blip").Single().Attribute(r + "embed"));
                Assert.Equal("rId2", (string)saved.Descendants(c + "chart").Single().Attribute(r + "id"));
                // The saved runs still join to "Hello world", so the trailing space of the first
                // run was written.
                Assert.Equal("Hello world", string.Concat(saved.Descendants(a + "t").Select(t => t.Value)));
                // Children are shown by local name when in the main DrawingML namespace and by
                // full name otherwise. This asserts the connector lock and both connections are in
                // that namespace, in that order.
                Assert.Equal(new[] { "cxnSpLocks", "stCxn", "endCxn" }, saved.Descendants(xdr + "cNvCxnSpPr").Elements().Select(e => e.Name == a + e.Name.LocalName ? e.Name.LocalName : e.Name.ToString()));
                // The group's non-visual properties hold exactly one child, grpSpLocks.
                Assert.Equal(a + "grpSpLocks", saved.Descendants(xdr + "cNvGrpSpPr").Elements().Single().Name);
            }
        }

        #endregion Save

        #region Package

        [Fact]
        public void Workbook_FirstDrawingPartIsFoundThroughTheWorksheetAndLoaded()
        {
            // The package is written into and read from the same memory stream.
            using (MemoryStream stream = new MemoryStream())
            {
                WriteWorkbookPackage(stream, DrawingXml);
                // Writing leaves the position at the end, so the stream is rewound before Open
                // reads it.
                stream.Position = 0;

                using (OfficeDocumentManager documentManager = OfficeDocumentManager.Open(stream))
                {
                    // Takes drawing parts by content type, ordered by URI string with an ordinal
                    // compare, and loads the first one.
                    PackagePart drawingPart = documentManager.Package.GetParts()
                        .Where(p => p.ContentType == WorksheetDrawingPartManager.DrawingContentType)
                        .OrderBy(p => p.Uri.OriginalString, StringComparer.Ordinal)
                        .First();
                    List<EG_Anchor> anchors = (List<EG_Anchor>)documentManager.LoadPart(new WorksheetDrawingPartManager(), drawingPart.Uri);

                    // The opened document reports transitional conformance, matching the
                    // namespaces of the written parts.
                    Assert.Equal(ST_ConformanceClass.transitional, documentManager.Conformance);
                    Assert.Equal(DrawingPartUri, drawingPart.Uri);
                    // Six anchors, one for each anchor element in the drawing.
                    Assert.Equal(6, anchors.Count);
                }
            }
        }

        /// <summary>
        /// Writes a minimal workbook package ([Content_Types].xml, _rels/.rels, xl/workbook.xml, xl/worksheets/sheet1.xml
        /// with a drawing relationship, and xl/drawings/drawing1.xml).
        /// </summary>
        internal static void WriteWorkbookPackage(Stream stream, string drawingXml)
        {
            // One namespace string serves both as the r prefix in the part XML and as the base of
            // the three relationship type URIs appended below.
            const string Relationships = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";

            // Disposing the package writes it into the stream, which the caller then rewinds and
            // reopens.
            using (Package package = Package.Open(stream, FileMode.Create, FileAccess.ReadWrite))
            {
                // The sheet element's r:id="rId1" must match the id of the workbook-to-worksheet
                // relationship created below.
                PackagePart workbook = CreatePart(package, "/xl/workbook.xml", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml",
                    "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"" + Relationships + "\">" +
                    "<sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                package.CreateRelationship(workbook.Uri, TargetMode.Internal, Relationships + "/officeDocument", "rId1");

                // The worksheet's drawing element uses r:id="rId1", which matches the relationship
                // added to the sheet below.
                PackagePart sheet = CreatePart(package, "/xl/worksheets/sheet1.xml", "application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml",
                    "<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"" + Relationships + "\">" +
                    "<sheetData/><drawing r:id=\"rId1\"/></worksheet>");
                // The relative target is resolved against /xl/workbook.xml, giving
                // /xl/worksheets/sheet1.xml.
                workbook.CreateRelationship(new Uri("worksheets/sheet1.xml", UriKind.Relative), TargetMode.Internal, Relationships + "/worksheet", "rId1");

                CreatePart(package, DrawingPartUri.OriginalString, WorksheetDrawingPartManager.DrawingContentType, drawingXml);
                // From /xl/worksheets/sheet1.xml, "../drawings/drawing1.xml" resolves to
                // /xl/drawings/drawing1.xml, the same URI as DrawingPartUri. Ids rId1 repeat
                // across parts because each part has its own relationship set.
                sheet.CreateRelationship(new Uri("../drawings/drawing1.xml", UriKind.Relative), TargetMode.Internal, Relationships + "/drawing", "rId1");
            }
        }

        private static PackagePart CreatePart(Package package, string name, string contentType, string xml)
        {
            // The part is created with Normal compression under the given name and content type.
            PackagePart part = package.CreatePart(new Uri(name, UriKind.Relative), contentType, CompressionOption.Normal);

            using (Stream stream = part.GetStream(FileMode.Create, FileAccess.Write))
            {
                // An XML declaration has to be the first thing in the stream, so leading
                // whitespace is trimmed. The encoder is built without a byte-order mark, so only
                // the text's own bytes are written.
                byte[] bytes = new UTF8Encoding(false).GetBytes(xml.TrimStart());
                stream.Write(bytes, 0, bytes.Length);
            }

            return part;
        }

        #endregion Package

        #region Helpers

        private static OfficeDocumentManager CreateDocument(string drawingXml)
        {
            // An empty Excel document in memory with transitional conformance. The drawing part is
            // then added directly, with no worksheet or relationship pointing at it.
            OfficeDocumentManager documentManager = OfficeDocumentManager.Create(new MemoryStream(), OfficeApplication.Excel, ST_ConformanceClass.transitional);
            CreatePart(documentManager.Package, DrawingPartUri.OriginalString, WorksheetDrawingPartManager.DrawingContentType, drawingXml);

            return documentManager;
        }

        /// <summary>
        /// Loads the drawing and disposes the document; the tests go on to use the returned model
        /// objects after that.
        /// </summary>
        private static List<EG_Anchor> LoadDrawing(string drawingXml)
        {
            using (OfficeDocumentManager documentManager = CreateDocument(drawingXml))
                return (List<EG_Anchor>)documentManager.LoadPart(new WorksheetDrawingPartManager(), DrawingPartUri);
        }

        private static string TransformValue(object transform)
        {
            // Colour transform types differ, so their Value property is read by reflection. It is
            // formatted with the invariant culture so the text does not follow the current locale.
            return Convert.ToString(transform.GetType().GetProperty("Value").GetValue(transform), System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Compares two object graphs of the model property by property (lists item by item); an empty string is null.
        /// A text body's list style is left out: the helpers load it (LoadLstStyleElement) but do not save it.
        /// </summary>
        private static void AssertSameModel(object expected, object actual, string path)
        {
            // An empty attribute and an absent one are the same (the helpers write a shape's macro as empty or absent).
            if (expected as string == string.Empty)
                expected = null;
            // Same as for expected: an empty string on the loaded side counts as null.
            if (actual as string == string.Empty)
                actual = null;

            // Two nulls are equal and return. If only one side is null, the assertion fails and
            // reports the path.
            if (expected == null || actual == null)
            {
                Assert.True(expected == actual, path + ": " + (expected ?? "null") + " <> " + (actual ?? "null"));
                return;
            }

            // Runtime types must match exactly; for example, a solid fill on one side and a
            // no-fill on the other fails here, before any property is compared.
            Type type = expected.GetType();
            Assert.True(type == actual.GetType(), path + ": " + type.Name + " <> " + actual.GetType().Name);

            // Enums, numbers, booleans and strings are compared with Equals. Strings are caught
            // here before the IEnumerable branch, which would otherwise compare them char by char.
            if (type.IsValueType || type == typeof(string))
            {
                Assert.True(expected.Equals(actual), path + ": " + expected + " <> " + actual);
                return;
            }

            // Lists are compared by count and then item by item in order, so reordered shapes or
            // runs fail.
            if (expected is IEnumerable expectedItems)
            {
                List<object> e = expectedItems.Cast<object>().ToList();
                List<object> a = ((IEnumerable)actual).Cast<object>().ToList();
                // The count check comes first, so the loop below never indexes past the shorter
                // list.
                Assert.True(e.Count == a.Count, path + ": " + e.Count + " items <> " + a.Count);

                for (int i = 0; i < e.Count; i++)
                    AssertSameModel(e[i], a[i], path + "[" + i + "]");

                return;
            }

            // Every other object is compared by its public instance properties, recursing into
            // each. The graph is walked as a tree, so a property leading back to a parent would
            // recurse without end.
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // The helpers load a text body's lstStyle but have no save for it.
                if (type == typeof(CT_TextBody) && property.Name == nameof(CT_TextBody.LstStyle))
                    continue;

                // Indexer properties are skipped because GetValue needs index arguments for them.
                if (property.GetIndexParameters().Length == 0)
                    AssertSameModel(property.GetValue(expected), property.GetValue(actual), path + "." + property.Name);
            }
        }

        #endregion Helpers
    }

    /// <summary>
    /// The drawing part manager of a worksheet (xl/drawings/drawingN.xml), as the Excel library writes it: it loads
    /// wsDr and its anchors (from, to, pos, ext, clientData) through DrawingMLSpreadsheetDrawing, hands the shapes of
    /// each anchor to DrawingPartManagerHelpers with the anchor (IShapesOwner) on the context stack, and saves them
    /// back the same way. LoadedData and the save context are the list of anchors.
    /// </summary>
    internal sealed class WorksheetDrawingPartManager : XmlPartManagerBase
    {
        /// <summary>
        /// Content type of a drawing part; the tests also use it to create and find drawing parts
        /// in a package.
        /// </summary>
        public const string DrawingContentType = "application/vnd.openxmlformats-officedocument.drawing+xml";

        public override string ContentType
        {
            get { return DrawingContentType; }
        }

        /// <summary>
        /// Reports the part as numbered; GetPartName supplies the base name "drawing.xml".
        /// </summary>
        public override bool IsNumbered
        {
            get { return true; }
        }

        /// <summary>
        /// Only Excel gets a part name; any other application gets null.
        /// </summary>
        public override string GetPartName(OfficeApplication application)
        {
            return application == OfficeApplication.Excel ? "/xl/drawings/drawing.xml" : null;
        }

        /// <summary>
        /// A strict document gets the purl.oclc.org relationship type, and any other conformance
        /// gets the transitional one.
        /// </summary>
        public override string GetRelationshipType(ST_ConformanceClass conformance)
        {
            return conformance == ST_ConformanceClass.strict
                ? "http://purl.oclc.org/ooxml/officeDocument/relationships/drawing"
                : "http://schemas.openxmlformats.org/officeDocument/2006/relationships/drawing";
        }

        /// <summary>
        /// Registers per-element load callbacks. Each callback runs when its element is loaded and
        /// works on objects found through the part manager's context stack.
        /// </summary>
        protected override void InitializeForSerialization()
        {
            // Base set-up runs before this manager adds its own callbacks.
            base.InitializeForSerialization();

            // The anchor is the IShapesOwner that the helpers' sp, pic, cxnSp, grpSp and graphicFrame callbacks find.
            this.RegisterOnElementLoadedCallback(DrawingMLSpreadsheetDrawing.wsDr, pm =>
            {
                // The list becomes both the load result and the bottom context entry, which the
                // anchor callbacks find through AddAnchor.
                List<EG_Anchor> anchors = new List<EG_Anchor>();
                pm.LoadedData = anchors;
                pm.ContextStack.Push(anchors);
            });
            // editAs is read before the anchor object exists, so it is set in the initializer.
            this.RegisterOnElementLoadedCallback(DrawingMLSpreadsheetDrawing.twoCellAnchor, pm =>
            {
                ST_EditAs editAs;
                DrawingMLSpreadsheetDrawing.ReadTwoCellAnchorElement(pm, out editAs);
                AddAnchor(pm, new CT_TwoCellAnchor { EditAs = editAs });
            });
            // One-cell and absolute anchors have no attributes of their own to read.
            this.RegisterOnElementLoadedCallback(DrawingMLSpreadsheetDrawing.oneCellAnchor, pm => AddAnchor(pm, new CT_OneCellAnchor()));
            this.RegisterOnElementLoadedCallback(DrawingMLSpreadsheetDrawing.absoluteAnchor, pm => AddAnchor(pm, new CT_AbsoluteAnchor()));
            // from and to each create a marker on the current anchor and push it, so the col,
            // colOff, row and rowOff callbacks that follow can fill it.
            this.RegisterOnElementLoadedCallback(DrawingMLSpreadsheetDrawing.from, pm => AddMarker(pm, true));
            this.RegisterOnElementLoadedCallback(DrawingMLSpreadsheetDrawing.to, pm => AddMarker(pm, false));
            // Each marker child is read and stored on the CT_Marker found in the context stack.
            this.RegisterOnElementLoadedCallback(DrawingMLSpreadsheetDrawing.col, pm => { int v; DrawingMLSpreadsheetDrawing.ReadColElement(pm, out v); pm.ContextStack.Get<CT_Marker>().Col = v; });
            this.RegisterOnElementLoadedCallback(DrawingMLSpreadsheetDrawing.colOff, pm => { ST_Coordinate v; DrawingMLSpreadsheetDrawing.ReadColOffElement(pm, out v); pm.ContextStack.Get<CT_Marker>().ColOff = v; });
            this.RegisterOnElementLoadedCallback(DrawingMLSpreadsheetDrawing.row, pm => { int v; DrawingMLSpreadsheetDrawing.ReadRowElement(pm, out v); pm.ContextStack.Get<CT_Marker>().Row = v; });
            this.RegisterOnElementLoadedCallback(DrawingMLSpreadsheetDrawing.rowOff, pm => { ST_Coordinate v; DrawingMLSpreadsheetDrawing.ReadRowOffElement(pm, out v); pm.ContextStack.Get<CT_Marker>().RowOff = v; });
            // Only one-cell and absolute anchors carry an Ext. An ext found under any other anchor
            // type is read but not stored.
            this.RegisterOnElementLoadedCallback(DrawingMLSpreadsheetDrawing.ext, pm =>
            {
                ST_PositiveCoordinate cx, cy;
                DrawingMLSpreadsheetDrawing.ReadExtElement(pm, out cx, out cy);
                CT_PositiveSize2D ext = new CT_PositiveSize2D { CX = cx, CY = cy };
                EG_Anchor anchor = pm.ContextStack.Get<EG_Anchor>();
                if (anchor is CT_OneCellAnchor oneCell)
                    oneCell.Ext = ext;
                else if (anchor is CT_AbsoluteAnchor absolute)
                    absolute.Ext = ext;
            });
            // pos only appears under an absolute anchor, so the current anchor is cast to that
            // type before its position is set.
            this.RegisterOnElementLoadedCallback(DrawingMLSpreadsheetDrawing.pos, pm =>
            {
                ST_Coordinate x, y;
                DrawingMLSpreadsheetDrawing.ReadPosElement(pm, out x, out y);
                ((CT_AbsoluteAnchor)pm.ContextStack.Get<EG_Anchor>()).Pos = new CT_Point2D { X = x, Y = y };
            });
            // Both flags are stored together. When the attributes are absent the read yields true,
            // as the load test shows.
            this.RegisterOnElementLoadedCallback(DrawingMLSpreadsheetDrawing.clientData, pm =>
            {
                bool locks, prints;
                DrawingMLSpreadsheetDrawing.ReadClientDataElement(pm, out locks, out prints);
                pm.ContextStack.Get<EG_Anchor>().ClientData = new CT_AnchorClientData { FLocksWithSheet = locks, FPrintsWithSheet = prints };
            });

            // The helpers' callbacks handle the shapes themselves and attach them to the anchor
            // currently on the context stack.
            DrawingPartManagerHelpers.RegisterLoadCallbacks(this);
        }

        #region Load

        /// <summary>
        /// The anchor is added to the list, which keeps document order, and then pushed so its
        /// child elements' callbacks can reach it.
        /// </summary>
        private static void AddAnchor(XmlPartManagerBase partManager, EG_Anchor anchor)
        {
            partManager.ContextStack.Get<List<EG_Anchor>>().Add(anchor);
            partManager.ContextStack.Push(anchor);
        }

        /// <summary>
        /// A one-cell anchor takes the marker as From whatever isFrom says. For a two-cell anchor,
        /// isFrom picks From or To.
        /// </summary>
        private static void AddMarker(XmlPartManagerBase partManager, bool isFrom)
        {
            CT_Marker marker = new CT_Marker();
            EG_Anchor anchor = partManager.ContextStack.Get<EG_Anchor>();
            if (anchor is CT_OneCellAnchor oneCell)
                oneCell.From = marker;
            else if (isFrom)
                ((CT_TwoCellAnchor)anchor).From = marker;
            else
                ((CT_TwoCellAnchor)anchor).To = marker;

            // The marker is pushed after being linked, so the four child callbacks write into the
            // marker already stored on the anchor.
            partManager.ContextStack.Push(marker);
        }

        #endregion Load

        #region Save

        /// <summary>
        /// context is the anchor list returned by LoadPart. The wsDr element opens before the
        /// anchors, and the final WriteEndElement closes it.
        /// </summary>
        protected override WorkItem SaveCore(object context)
        {
            DrawingMLSpreadsheetDrawing.WriteWsDrElement(this);

            // Each anchor picks its own Visit method, which writes and closes the whole anchor
            // element.
            foreach (EG_Anchor anchor in (IEnumerable<EG_Anchor>)context)
                anchor.Accept(AnchorWriter.Instance, this);

            this.XmlWriteManager.WriteEndElement();

            // Saving finishes synchronously, so a completed work item is returned.
            return WorkItem.Completed;
        }

        /// <summary>
        /// Visitor that writes one anchor per call. Every Visit method returns true, and SaveCore
        /// ignores the result.
        /// </summary>
        private sealed class AnchorWriter : IEG_AnchorVisitor<XmlPartManagerBase, bool>
        {
            /// <summary>
            /// The writer holds no state, so one shared instance serves every save.
            /// </summary>
            public static readonly AnchorWriter Instance = new AnchorWriter();

            /// <summary>
            /// Schema order for an absolute anchor: pos, then ext, then the shape and clientData.
            /// Each Write*Element opens an element that needs its own WriteEndElement.
            /// </summary>
            public bool VisitCT_AbsoluteAnchor(CT_AbsoluteAnchor value, XmlPartManagerBase partManager)
            {
                DrawingMLSpreadsheetDrawing.WriteAbsoluteAnchorElement(partManager);
                DrawingMLSpreadsheetDrawing.WritePosElement(partManager, value.Pos.X, value.Pos.Y);
                partManager.XmlWriteManager.WriteEndElement();
                DrawingMLSpreadsheetDrawing.WriteExtElement(partManager, value.Ext.CX, value.Ext.CY);
                partManager.XmlWriteManager.WriteEndElement();
                WriteShapesAndClientData(partManager, value);
                return true;
            }

            /// <summary>
            /// Order for a one-cell anchor: from marker, ext, shape, clientData. There is no to
            /// marker.
            /// </summary>
            public bool VisitCT_OneCellAnchor(CT_OneCellAnchor value, XmlPartManagerBase partManager)
            {
                DrawingMLSpreadsheetDrawing.WriteOneCellAnchorElement(partManager);
                WriteMarker(partManager, value.From, DrawingMLSpreadsheetDrawing.WriteFromElement);
                DrawingMLSpreadsheetDrawing.WriteExtElement(partManager, value.Ext.CX, value.Ext.CY);
                partManager.XmlWriteManager.WriteEndElement();
                WriteShapesAndClientData(partManager, value);
                return true;
            }

            /// <summary>
            /// editAs is written on the opening element; then come the from and to markers, the
            /// shape and clientData.
            /// </summary>
            public bool VisitCT_TwoCellAnchor(CT_TwoCellAnchor value, XmlPartManagerBase partManager)
            {
                DrawingMLSpreadsheetDrawing.WriteTwoCellAnchorElement(partManager, value.EditAs);
                WriteMarker(partManager, value.From, DrawingMLSpreadsheetDrawing.WriteFromElement);
                WriteMarker(partManager, value.To, DrawingMLSpreadsheetDrawing.WriteToElement);
                WriteShapesAndClientData(partManager, value);
                return true;
            }

            /// <summary>
            /// The delegate opens either from or to. The four children are each opened and closed,
            /// and the fifth WriteEndElement closes the marker itself.
            /// </summary>
            private static void WriteMarker(XmlPartManagerBase partManager, CT_Marker marker, Action<XmlPartManagerBase> writeElement)
            {
                writeElement(partManager);
                DrawingMLSpreadsheetDrawing.WriteColElement(partManager, marker.Col);
                partManager.XmlWriteManager.WriteEndElement();
                DrawingMLSpreadsheetDrawing.WriteColOffElement(partManager, marker.ColOff);
                partManager.XmlWriteManager.WriteEndElement();
                DrawingMLSpreadsheetDrawing.WriteRowElement(partManager, marker.Row);
                partManager.XmlWriteManager.WriteEndElement();
                DrawingMLSpreadsheetDrawing.WriteRowOffElement(partManager, marker.RowOff);
                partManager.XmlWriteManager.WriteEndElement();
                partManager.XmlWriteManager.WriteEndElement();
            }

            // Writes the anchor's shapes through the helpers, its clientData, and closes the anchor.
            private static void WriteShapesAndClientData(XmlPartManagerBase partManager, EG_Anchor anchor)
            {
                // Each shape is written by the graphical object content save. A group writes its
                // children inside its own element.
                foreach (IGraphicalObjectContent shape in anchor.Shapes)
                    partManager.SaveGraphicalObjectContent(shape);

                // With no client data on the anchor, both flags default to true, the same values a
                // load gives for an empty clientData element.
                CT_AnchorClientData clientData = anchor.ClientData ?? new CT_AnchorClientData { FLocksWithSheet = true, FPrintsWithSheet = true };
                DrawingMLSpreadsheetDrawing.WriteClientDataElement(partManager, clientData.FLocksWithSheet, clientData.FPrintsWithSheet);
                partManager.XmlWriteManager.WriteEndElement();

                // Closes the anchor element that the calling Visit method opened.
                partManager.XmlWriteManager.WriteEndElement();
            }
        }

        #endregion Save
    }
}
