using System;
using System.Collections.Generic;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>
	/// A shape (sp), possibly with text.
	/// </summary>
	internal class CT_Shape : IGraphicalObjectContent, ICT_ShapePropertiesOwner, ICT_ShapeStyleOwner
	{
		public string Macro { get; set; }

		public string Textlink { get; set; }

		public bool FLocksText { get; set; }

		public bool FPublished { get; set; }

		public CT_ShapeNonVisual NvSpPr { get; set; }

		public CT_ShapeProperties SpPr { get; set; }

		public CT_ShapeStyle Style { get; set; }

		public CT_TextBody TxBody { get; set; }

		/// <summary>
		/// Each kind calls its own visitor method, so a new kind of content needs a member on
		/// IGraphicalObjectContentVisitor and in every visitor. When no argument is given,
		/// default(TArg) is passed.
		/// </summary>
		public TResult Accept<TArg, TResult>(IGraphicalObjectContentVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitCT_Shape(this, argument);
		}
	}

	/// <summary>
	/// A picture (pic).
	/// </summary>
	internal class CT_Picture : IGraphicalObjectContent, ICT_ShapePropertiesOwner, ICT_ShapeStyleOwner
	{
		public string Macro { get; set; }

		public bool FPublished { get; set; }

		public CT_PictureNonVisual NvPicPr { get; set; }

		public CT_BlipFillProperties BlipFill { get; set; }

		public CT_ShapeProperties SpPr { get; set; }

		public CT_ShapeStyle Style { get; set; }

		public TResult Accept<TArg, TResult>(IGraphicalObjectContentVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitCT_Picture(this, argument);
		}
	}

	/// <summary>
	/// A connection shape (cxnSp), a line that may join two shapes.
	/// </summary>
	internal class CT_Connector : IGraphicalObjectContent, ICT_ShapePropertiesOwner, ICT_ShapeStyleOwner
	{
		public string Macro { get; set; }

		public bool FPublished { get; set; }

		public CT_ConnectorNonVisual NvCxnSpPr { get; set; }

		public CT_ShapeProperties SpPr { get; set; }

		public CT_ShapeStyle Style { get; set; }

		public TResult Accept<TArg, TResult>(IGraphicalObjectContentVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitCT_Connector(this, argument);
		}
	}

	/// <summary>
	/// A group shape (grpSp) and the drawing objects it holds.
	/// </summary>
	internal class CT_GroupShape : IGraphicalObjectContent, IShapesOwner
	{
		/// <summary>
		/// Shapes is created here and has a private setter, so it is never null. Callers add to it
		/// instead of replacing it.
		/// </summary>
		public CT_GroupShape()
		{
			this.Shapes = new List<IGraphicalObjectContent>();
		}

		public CT_GroupShapeNonVisual NvGrpSpPr { get; set; }

		public CT_GroupShapeProperties GrpSpPr { get; set; }

		public List<IGraphicalObjectContent> Shapes { get; private set; }

		public void AddShape(OfficeDocumentManager documentManager, IGraphicalObjectContent shape)
		{
			// Appends with no duplicate check, so the list keeps the order in which shapes were
			// added.
			this.Shapes.Add(shape);
		}

		public TResult Accept<TArg, TResult>(IGraphicalObjectContentVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitCT_GroupShape(this, argument);
		}
	}

	/// <summary>
	/// A graphic frame (graphicFrame) holding a chart, a slicer or another graphical object.
	/// </summary>
	internal class CT_GraphicalObjectFrame : IGraphicalObjectContent
	{
		public string Macro { get; set; }

		public bool FPublished { get; set; }

		public CT_GraphicalObjectFrameNonVisual NvGraphicFramePr { get; set; }

		public CT_Transform2D Xfrm { get; set; }

		public CT_GraphicalObject Graphic { get; set; }

		public TResult Accept<TArg, TResult>(IGraphicalObjectContentVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitCT_GraphicalObjectFrame(this, argument);
		}
	}

	/// <summary>
	/// A graphical object (graphic).
	/// </summary>
	internal class CT_GraphicalObject
	{
		public CT_GraphicalObjectData GraphicData { get; set; }
	}

	/// <summary>
	/// The data of a graphical object (graphicData): the URI of its kind, and its child elements as pairs
	/// of strict element name and content (a <see cref="CT_RelId"/> for a chart, a <see cref="CT_Slicer"/>
	/// for a slicer, or an <see cref="IGraphicalObjectContent"/>).
	/// </summary>
	internal class CT_GraphicalObjectData
	{
		public CT_GraphicalObjectData()
		{
			// Created here with a private setter, so the list is never null.
			this.ContentByStrictElementName = new List<Tuple<string, object>>();
		}

		public string Uri { get; set; }

		/// <summary>
		/// A list of pairs rather than a dictionary keeps the children's order and lets one element
		/// name occur more than once.
		/// </summary>
		public List<Tuple<string, object>> ContentByStrictElementName { get; private set; }
	}

	/// <summary>
	/// Drawing content written as markup-compatibility alternate content: one choice for each namespace
	/// that a consumer must understand, and the fallback for the others.
	/// </summary>
	internal class AlternateGraphicalObjectContent : IGraphicalObjectContent
	{
		public AlternateGraphicalObjectContent()
		{
			// Never null. The choices keep the order they were added in.
			this.ChoicesByRequiredNamespaces = new List<Tuple<XmlNamespaceDefinitionBase, IGraphicalObjectContent>>();
		}

		public List<Tuple<XmlNamespaceDefinitionBase, IGraphicalObjectContent>> ChoicesByRequiredNamespaces { get; private set; }

		/// <summary>
		/// Used for consumers that understand none of the namespaces in
		/// ChoicesByRequiredNamespaces. It stays null until set.
		/// </summary>
		public IGraphicalObjectContent FallbackContent { get; set; }

		public TResult Accept<TArg, TResult>(IGraphicalObjectContentVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitAlternateGraphicalObjectContent(this, argument);
		}
	}

	/// <summary>
	/// A reference to another part by relationship id (c:chart, cx:chart).
	/// </summary>
	internal class CT_RelId
	{
		public string Id { get; set; }
	}

	/// <summary>
	/// A slicer shown by a graphic frame (sle:slicer), by the slicer's name.
	/// </summary>
	internal class CT_Slicer
	{
		public string Name { get; set; }
	}

	/// <summary>
	/// The end of a connector joined to a shape (stCxn, endCxn): the shape's id and its connection site.
	/// </summary>
	internal class CT_Connection
	{
		public uint Id { get; set; }

		public uint Idx { get; set; }
	}
}
