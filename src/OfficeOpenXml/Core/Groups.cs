namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>
	/// A color transform (EG_ColorTransform): one child of a color element that alters the color.
	/// </summary>
	internal interface IEG_ColorTransform
	{
		/// <summary>
		/// Every interface in this file has the same shape. Accept hands the object and the
		/// argument to the visitor's matching Visit method and returns its result. A new
		/// implementing type therefore needs a new Visit method on the visitor.
		/// </summary>
		TResult Accept<TArg, TResult>(IEG_ColorTransformVisitor<TArg, TResult> visitor, TArg argument = default(TArg));
	}

	/// <summary>
	/// A fill (EG_FillProperties) of a shape, a group or a text run.
	/// </summary>
	internal interface IEG_FillProperties
	{
		TResult Accept<TArg, TResult>(IEG_FillPropertiesVisitor<TArg, TResult> visitor, TArg argument = default(TArg));
	}

	/// <summary>
	/// A fill of a line (EG_LineFillProperties).
	/// </summary>
	internal interface IEG_LineFillProperties
	{
		/// <summary>
		/// One class may implement both fill interfaces, as noFill and solidFill do, so it can
		/// serve as a shape fill and as a line fill.
		/// </summary>
		TResult Accept<TArg, TResult>(IEG_LineFillPropertiesVisitor<TArg, TResult> visitor, TArg argument = default(TArg));
	}

	/// <summary>
	/// How a picture fills its box (EG_FillModeProperties): stretched or tiled.
	/// </summary>
	internal interface IEG_FillModeProperties
	{
		TResult Accept<TArg, TResult>(IEG_FillModePropertiesVisitor<TArg, TResult> visitor, TArg argument = default(TArg));
	}

	/// <summary>
	/// The geometry of a shape (EG_Geometry): preset or custom.
	/// </summary>
	internal interface IEG_Geometry
	{
		TResult Accept<TArg, TResult>(IEG_GeometryVisitor<TArg, TResult> visitor, TArg argument = default(TArg));
	}

	/// <summary>
	/// The dash of a line (EG_LineDashProperties): preset or custom.
	/// </summary>
	internal interface IEG_LineDashProperties
	{
		TResult Accept<TArg, TResult>(IEG_LineDashPropertiesVisitor<TArg, TResult> visitor, TArg argument = default(TArg));
	}

	/// <summary>
	/// How the segments of a line join (EG_LineJoinProperties): round, bevel or miter.
	/// </summary>
	internal interface IEG_LineJoinProperties
	{
		TResult Accept<TArg, TResult>(IEG_LineJoinPropertiesVisitor<TArg, TResult> visitor, TArg argument = default(TArg));
	}

	/// <summary>
	/// A run of text in a paragraph (EG_TextRun).
	/// </summary>
	internal interface IEG_TextRun
	{
		TResult Accept<TArg, TResult>(IEG_TextRunVisitor<TArg, TResult> visitor, TArg argument = default(TArg));
	}

	/// <summary>
	/// A drawing object held by an anchor or a group: shape, picture, connector, group, graphic frame
	/// or alternate content.
	/// </summary>
	internal interface IGraphicalObjectContent
	{
		TResult Accept<TArg, TResult>(IGraphicalObjectContentVisitor<TArg, TResult> visitor, TArg argument = default(TArg));
	}

	/// <summary>
	/// Holds the drawing objects loaded inside it (a group shape, or the host's anchor).
	/// </summary>
	internal interface IShapesOwner
	{
		/// <summary>
		/// This is called with each drawing object as it is loaded inside the owner. The document
		/// manager is passed along with it.
		/// </summary>
		void AddShape(OfficeDocumentManager documentManager, IGraphicalObjectContent shape);
	}

	/// <summary>
	/// An object whose spPr element loads into <see cref="SpPr"/>.
	/// </summary>
	internal interface ICT_ShapePropertiesOwner
	{
		/// <summary>
		/// These properties have setters so the reader can assign the loaded objects.
		/// </summary>
		CT_ShapeProperties SpPr { get; set; }
	}

	/// <summary>
	/// An object whose style element loads into <see cref="Style"/>.
	/// </summary>
	internal interface ICT_ShapeStyleOwner
	{
		CT_ShapeStyle Style { get; set; }
	}
}
