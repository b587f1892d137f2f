/*
 * Prints the anchors and shapes of one worksheet drawing part of an .xlsx package. Run opens the
 * package, picks the drawing part whose URI sorts lowest under /xl/drawings/, and loads it with
 * the nested DrawingPartManager. As the XML is read, that manager's element callbacks build anchor
 * objects through the context stack: the root pushes the anchor list, each anchor pushes itself,
 * and each marker pushes itself so that the child elements fill the nearest object. The printing
 * helpers then walk the loaded list, recurse into group shapes, and print positions and sizes in
 * EMUs. The manager only reads; saving throws.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;
using Infragistics.Documents.OfficeOpenXml.Excel;
using Infragistics.Documents.OfficeOpenXml.Excel.NamespaceDefinitions;

namespace Example
{
    /// <summary>
    /// The <c>drawing FILE.xlsx</c> mode: loads the first drawing part of a workbook (xl/drawings/*.xml) through a
    /// drawing part manager of its own, as the Excel library would, and prints each anchor and its shapes.
    /// </summary>
    internal static class DrawingMode
    {
        /// <summary>
        /// The same string filters the package parts in Run and identifies the manager's part type,
        /// so the two always agree.
        /// </summary>
        private const string DrawingContentType = "application/vnd.openxmlformats-officedocument.drawing+xml";

        /// <summary>
        /// Expects args[0] to be the mode word and args[1] the path. Returns 0 after printing, or 1
        /// with one error line on stderr; every exception from opening, loading or printing ends up
        /// in that one line.
        /// </summary>
        public static int Run(string[] args)
        {
            if (args.Length < 2)
                return Fail("usage: Example drawing FILE.xlsx");

            try
            {
                using (OfficeDocumentManager document = OfficePackage.Open(args[1]))
                {
                    // Ordinal ordering makes the choice deterministic, but it compares characters,
                    // not numbers: /xl/drawings/drawing10.xml sorts before
                    // /xl/drawings/drawing2.xml.
                    PackagePart part = document.Package.GetParts()
                        .Where(p => p.ContentType == DrawingContentType && p.Uri.OriginalString.StartsWith("/xl/drawings/", StringComparison.Ordinal))
                        .OrderBy(p => p.Uri.OriginalString, StringComparer.Ordinal)
                        .FirstOrDefault();

                    if (part == null)
                        return Fail(args[1] + ": no drawing part");

                    // The list comes back as the manager's LoadedData, which the wsDr callback
                    // sets. A null result becomes an empty list, so the header then reports 0
                    // anchors.
                    List<EG_Anchor> anchors = (List<EG_Anchor>)document.LoadPart(new DrawingPartManager(), part.Uri) ?? new List<EG_Anchor>();

                    Console.WriteLine(part.Uri + ": " + anchors.Count + " anchor(s)");
                    foreach (EG_Anchor anchor in anchors)
                    {
                        Console.WriteLine(DescribeAnchor(anchor));
                        // Shapes print two spaces under their anchor, and each group level adds
                        // two more.
                        PrintShapes(anchor.Shapes, "  ");
                    }
                }

                return 0;
            }
            catch (Exception ex)
            {
                return Fail(args[1] + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Every failure in this mode prints with the "error: " prefix and yields exit code 1.
        /// </summary>
        private static int Fail(string message)
        {
            Console.Error.WriteLine("error: " + message);
            return 1;
        }

        #region Printing

        /// <summary>
        /// Handles only the three anchor classes the manager creates: whatever is neither two-cell
        /// nor one-cell is cast to the absolute kind.
        /// </summary>
        private static string DescribeAnchor(EG_Anchor anchor)
        {
            if (anchor is CT_TwoCellAnchor twoCell)
                return "twoCellAnchor editAs=" + twoCell.EditAs + " from " + DescribeMarker(twoCell.From) + " to " + DescribeMarker(twoCell.To);

            if (anchor is CT_OneCellAnchor oneCell)
                return "oneCellAnchor from " + DescribeMarker(oneCell.From) + " ext " + DescribeSize(oneCell.Ext);

            CT_AbsoluteAnchor absolute = (CT_AbsoluteAnchor)anchor;
            return "absoluteAnchor pos " + DescribePoint(absolute.Pos) + " ext " + DescribeSize(absolute.Ext);
        }

        /// <summary>
        /// A group shape prints its own line and then its children one level deeper. Unrecognised
        /// content prints only its type name.
        /// </summary>
        private static void PrintShapes(IEnumerable<IGraphicalObjectContent> shapes, string indent)
        {
            foreach (IGraphicalObjectContent shape in shapes)
            {
                switch (shape)
                {
                    case CT_Shape sp:
                        Console.WriteLine(indent + "sp " + DescribeName(sp.NvSpPr?.CNvPr) + DescribeTransform(sp.SpPr?.Xfrm) + DescribeText(sp.TxBody));
                        break;

                    case CT_Picture pic:
                        Console.WriteLine(indent + "pic " + DescribeName(pic.NvPicPr?.CNvPr) + DescribeTransform(pic.SpPr?.Xfrm) + " embed=" + pic.BlipFill?.Blip?.Embed);
                        break;

                    case CT_Connector cxnSp:
                        Console.WriteLine(indent + "cxnSp " + DescribeName(cxnSp.NvCxnSpPr?.CNvPr) + DescribeTransform(cxnSp.SpPr?.Xfrm));
                        break;

                    case CT_GroupShape grpSp:
                        Console.WriteLine(indent + "grpSp " + DescribeName(grpSp.NvGrpSpPr?.CNvPr) + DescribeTransform(grpSp.GrpSpPr?.Xfrm));
                        PrintShapes(grpSp.Shapes, indent + "  ");
                        break;

                    case CT_GraphicalObjectFrame frame:
                        // A graphic frame shows the Id of the first CT_RelId among the graphicData
                        // contents. If Graphic or GraphicData is null the whole chain yields null,
                        // and no " chart=" suffix is printed.
                        string chartId = frame.Graphic?.GraphicData?.ContentByStrictElementName.Select(c => c.Item2).OfType<CT_RelId>().Select(r => r.Id).FirstOrDefault();
                        Console.WriteLine(indent + "graphicFrame " + DescribeName(frame.NvGraphicFramePr?.CNvPr) + DescribeTransform(frame.Xfrm) + (chartId == null ? "" : " chart=" + chartId));
                        break;

                    default:
                        Console.WriteLine(indent + shape.GetType().Name);
                        break;
                }
            }
        }

        private static string DescribeName(CT_NonVisualDrawingProps properties)
        {
            // Prints, for example, "Picture 1" id=3, or (unnamed) when the shape has no non-visual
            // properties.
            return properties == null ? "(unnamed)" : "\"" + properties.Name + "\" id=" + (uint)properties.Id;
        }

        /// <summary>
        /// Adds each part only when it is present or differs from the default: offset, extents, a
        /// non-zero rotation, and the flips that are set. A rotation of 90 degrees gives " rot=90",
        /// formatted with the invariant culture so the decimal separator is always '.'. With no
        /// transform the result is empty, and the line ends after the name.
        /// </summary>
        private static string DescribeTransform(CT_Transform2D xfrm)
        {
            if (xfrm == null)
                return string.Empty;

            string text = string.Empty;
            if (xfrm.Offset != null)
                text += " at " + DescribePoint(xfrm.Offset);
            if (xfrm.Extents != null)
                text += " size " + DescribeSize(xfrm.Extents);
            if (xfrm.GetRotationResolved().ToDegrees() != 0)
                text += " rot=" + xfrm.GetRotationResolved().ToDegrees().ToString(CultureInfo.InvariantCulture);
            if (xfrm.GetHorizontalFlipResolved())
                text += " flipH";
            if (xfrm.GetVerticalFlipResolved())
                text += " flipV";

            return text;
        }

        private static string DescribeText(CT_TextBody textBody)
        {
            if (textBody == null)
                return string.Empty;

            // Only CT_RegularTextRun runs count, so other run kinds add no text. Paragraphs are
            // joined with a literal backslash and n, so paragraphs "Hello" and "World" print as
            // text="Hello\nWorld" on one line.
            IEnumerable<string> paragraphs = textBody.P.Select(p => string.Concat(p.R.OfType<CT_RegularTextRun>().Select(r => r.T)));
            return " text=\"" + string.Join("\\n", paragraphs) + "\"";
        }

        private static string DescribeMarker(CT_Marker marker)
        {
            // Column and row are indices and their offsets are EMUs, for example (col 2 +0, row 5
            // +12700); "?" stands for a missing marker.
            return marker == null ? "?" : "(col " + marker.Col + " +" + marker.ColOff.GetEmus() + ", row " + marker.Row + " +" + marker.RowOff.GetEmus() + ")";
        }

        private static string DescribePoint(CT_Point2D point)
        {
            return point == null ? "?" : "(" + point.X.GetEmus() + ", " + point.Y.GetEmus() + ")";
        }

        private static string DescribeSize(CT_PositiveSize2D size)
        {
            // Prints width x height in EMUs, for example 914400x457200.
            return size == null ? "?" : (long)size.CX + "x" + (long)size.CY;
        }

        #endregion Printing

        #region DrawingPartManager

        /// <summary>
        /// Reads a worksheet drawing part: wsDr and its anchors through DrawingMLSpreadsheetDrawing, the shapes of each
        /// anchor through DrawingPartManagerHelpers with the anchor (IShapesOwner) on the context stack. LoadedData is
        /// the list of anchors.
        /// </summary>
        private sealed class DrawingPartManager : XmlPartManagerBase
        {
            public override string ContentType
            {
                get { return DrawingContentType; }
            }

            public override bool IsNumbered
            {
                get { return true; }
            }

            /// <summary>
            /// Gives a part name only for Excel; for any other application it returns null.
            /// </summary>
            public override string GetPartName(OfficeApplication application)
            {
                return application == OfficeApplication.Excel ? "/xl/drawings/drawing.xml" : null;
            }

            public override string GetRelationshipType(ST_ConformanceClass conformance)
            {
                // Strict packages use the purl.oclc.org relationship namespace and transitional
                // ones the 2006 schemas namespace, so both kinds of package can find the drawing.
                return conformance == ST_ConformanceClass.strict
                    ? "http://purl.oclc.org/ooxml/officeDocument/relationships/drawing"
                    : "http://schemas.openxmlformats.org/officeDocument/2006/relationships/drawing";
            }

            /// <summary>
            /// The base registration runs first. The callbacks keep a fixed protocol on the context
            /// stack: anchors look up List&lt;EG_Anchor&gt;, marker fields look up the nearest
            /// CT_Marker, and ext, pos and clientData look up the nearest EG_Anchor. The shape
            /// callbacks are registered last and expect the anchor on the stack.
            /// </summary>
            protected override void InitializeForSerialization()
            {
                base.InitializeForSerialization();

                this.RegisterOnElementLoadedCallback(DrawingMLSpreadsheetDrawing.wsDr, pm =>
                {
                    List<EG_Anchor> anchors = new List<EG_Anchor>();
                    // The same list becomes the load result and sits on the stack, so AddAnchor
                    // can append each anchor to it.
                    pm.LoadedData = anchors;
                    pm.ContextStack.Push(anchors);
                });
                this.RegisterOnElementLoadedCallback(DrawingMLSpreadsheetDrawing.twoCellAnchor, pm =>
                {
                    ST_EditAs editAs;
                    // Only a two-cell anchor carries editAs, which is read here before the anchor
                    // is created.
                    DrawingMLSpreadsheetDrawing.ReadTwoCellAnchorElement(pm, out editAs);
                    AddAnchor(pm, new CT_TwoCellAnchor { EditAs = editAs });
                });
                this.RegisterOnElementLoadedCallback(DrawingMLSpreadsheetDrawing.oneCellAnchor, pm => AddAnchor(pm, new CT_OneCellAnchor()));
                this.RegisterOnElementLoadedCallback(DrawingMLSpreadsheetDrawing.absoluteAnchor, pm => AddAnchor(pm, new CT_AbsoluteAnchor()));
                // The bool tells AddMarker whether the marker is the from or the to marker of a
                // two-cell anchor.
                this.RegisterOnElementLoadedCallback(DrawingMLSpreadsheetDrawing.from, pm => AddMarker(pm, true));
                this.RegisterOnElementLoadedCallback(DrawingMLSpreadsheetDrawing.to, pm => AddMarker(pm, false));
                this.RegisterOnElementLoadedCallback(DrawingMLSpreadsheetDrawing.col, pm => { int v; DrawingMLSpreadsheetDrawing.ReadColElement(pm, out v); pm.ContextStack.Get<CT_Marker>().Col = v; });
                this.RegisterOnElementLoadedCallback(DrawingMLSpreadsheetDrawing.colOff, pm => { ST_Coordinate v; DrawingMLSpreadsheetDrawing.ReadColOffElement(pm, out v); pm.ContextStack.Get<CT_Marker>().ColOff = v; });
                this.RegisterOnElementLoadedCallback(DrawingMLSpreadsheetDrawing.row, pm => { int v; DrawingMLSpreadsheetDrawing.ReadRowElement(pm, out v); pm.ContextStack.Get<CT_Marker>().Row = v; });
                this.RegisterOnElementLoadedCallback(DrawingMLSpreadsheetDrawing.rowOff, pm => { ST_Coordinate v; DrawingMLSpreadsheetDrawing.ReadRowOffElement(pm, out v); pm.ContextStack.Get<CT_Marker>().RowOff = v; });
                // ext belongs to one-cell and absolute anchors. On any other anchor the size is
                // read and then dropped.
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
                // pos is kept only on an absolute anchor.
                this.RegisterOnElementLoadedCallback(DrawingMLSpreadsheetDrawing.pos, pm =>
                {
                    ST_Coordinate x, y;
                    DrawingMLSpreadsheetDrawing.ReadPosElement(pm, out x, out y);
                    if (pm.ContextStack.Get<EG_Anchor>() is CT_AbsoluteAnchor absolute)
                        absolute.Pos = new CT_Point2D { X = x, Y = y };
                });
                this.RegisterOnElementLoadedCallback(DrawingMLSpreadsheetDrawing.clientData, pm =>
                {
                    bool locks, prints;
                    DrawingMLSpreadsheetDrawing.ReadClientDataElement(pm, out locks, out prints);
                    // The locks-with-sheet and prints-with-sheet flags are stored on whichever
                    // anchor is nearest on the stack.
                    pm.ContextStack.Get<EG_Anchor>().ClientData = new CT_AnchorClientData { FLocksWithSheet = locks, FPrintsWithSheet = prints };
                });

                DrawingPartManagerHelpers.RegisterLoadCallbacks(this);
            }

            private static void AddAnchor(XmlPartManagerBase partManager, EG_Anchor anchor)
            {
                // If no anchor list is on the stack, the anchor is not collected. It is still
                // pushed, so its child elements have a target.
                partManager.ContextStack.Get<List<EG_Anchor>>()?.Add(anchor);
                partManager.ContextStack.Push(anchor);
            }

            private static void AddMarker(XmlPartManagerBase partManager, bool isFrom)
            {
                CT_Marker marker = new CT_Marker();
                EG_Anchor anchor = partManager.ContextStack.Get<EG_Anchor>();

                // A one-cell anchor has only a from marker, so it takes the marker whatever the
                // element is. Every other anchor is treated as two-cell, and isFrom picks From or
                // To.
                if (anchor is CT_OneCellAnchor oneCell)
                    oneCell.From = marker;
                else if (isFrom)
                    ((CT_TwoCellAnchor)anchor).From = marker;
                else
                    ((CT_TwoCellAnchor)anchor).To = marker;

                // Pushed so the col, colOff, row and rowOff callbacks fill this marker.
                partManager.ContextStack.Push(marker);
            }

            /// <summary>
            /// This manager only reads; any attempt to save a drawing through it throws.
            /// </summary>
            protected override WorkItem SaveCore(object context)
            {
                throw new NotSupportedException("The example only reads drawing parts.");
            }
        }

        #endregion DrawingPartManager
    }
}
