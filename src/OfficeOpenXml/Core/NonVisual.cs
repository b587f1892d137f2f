namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>
	/// What the non-visual properties of every drawing object share: the cNvPr element.
	/// </summary>
	internal abstract class CT_NonVisualBase
	{
		/// <summary>
		/// Declared on the base so code can reach cNvPr of any drawing object without knowing its
		/// kind; it is null until set.
		/// </summary>
		public CT_NonVisualDrawingProps CNvPr { get; set; }
	}

	/// <summary>
	/// The non-visual properties of a shape (nvSpPr).
	/// </summary>
	internal class CT_ShapeNonVisual : CT_NonVisualBase
	{
		public CT_NonVisualDrawingShapeProps CNvSpPr { get; set; }
	}

	/// <summary>
	/// The non-visual properties of a picture (nvPicPr).
	/// </summary>
	internal class CT_PictureNonVisual : CT_NonVisualBase
	{
		public CT_NonVisualPictureProperties CNvPicPr { get; set; }
	}

	/// <summary>
	/// The non-visual properties of a connection shape (nvCxnSpPr).
	/// </summary>
	internal class CT_ConnectorNonVisual : CT_NonVisualBase
	{
		public CT_NonVisualConnectorProperties CNvCxnSpPr { get; set; }
	}

	/// <summary>
	/// The non-visual properties of a group shape (nvGrpSpPr).
	/// </summary>
	internal class CT_GroupShapeNonVisual : CT_NonVisualBase
	{
		public CT_NonVisualGroupDrawingShapeProps CNvGrpSpPr { get; set; }
	}

	/// <summary>
	/// The non-visual properties of a graphic frame (nvGraphicFramePr).
	/// </summary>
	internal class CT_GraphicalObjectFrameNonVisual : CT_NonVisualBase
	{
		public CT_NonVisualGraphicFrameProperties CNvGraphicFramePr { get; set; }
	}

	/// <summary>
	/// The id, name, description, title and visibility of a drawing object (cNvPr).
	/// </summary>
	internal class CT_NonVisualDrawingProps
	{
		/// <summary>
		/// These are plain auto-properties with no checks: references and strings start null and
		/// Hidden starts false until a reader or caller sets them.
		/// </summary>
		public ST_DrawingElementId Id { get; set; }

		public string Name { get; set; }

		public string Descr { get; set; }

		public bool Hidden { get; set; }

		public string Title { get; set; }
	}

	/// <summary>
	/// The non-visual drawing properties of a shape (cNvSpPr).
	/// </summary>
	internal class CT_NonVisualDrawingShapeProps
	{
		public bool TxBox { get; set; }

		public CT_ShapeLocking SpLocks { get; set; }
	}

	/// <summary>
	/// The non-visual drawing properties of a picture (cNvPicPr).
	/// </summary>
	internal class CT_NonVisualPictureProperties
	{
		public bool PreferRelativeResize { get; set; }

		public CT_PictureLocking PicLocks { get; set; }
	}

	/// <summary>
	/// The non-visual drawing properties of a connection shape (cNvCxnSpPr): its locks and the shapes it joins.
	/// </summary>
	internal class CT_NonVisualConnectorProperties
	{
		public CT_ConnectorLocking CxnSpLocks { get; set; }

		/// <summary>
		/// StCxn and EndCxn are set independently; either may be null while the other is not.
		/// </summary>
		public CT_Connection StCxn { get; set; }

		public CT_Connection EndCxn { get; set; }
	}

	/// <summary>
	/// The non-visual drawing properties of a group shape (cNvGrpSpPr).
	/// </summary>
	internal class CT_NonVisualGroupDrawingShapeProps
	{
		public CT_GroupLocking GrpSpLocks { get; set; }
	}

	/// <summary>
	/// The non-visual drawing properties of a graphic frame (cNvGraphicFramePr).
	/// </summary>
	internal class CT_NonVisualGraphicFrameProperties
	{
		public CT_GraphicalObjectFrameLocking GraphicFrameLocks { get; set; }
	}
}
