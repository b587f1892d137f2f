namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>
	/// What the properties of a shape (spPr) and of a group (grpSpPr) share.
	/// </summary>
	internal abstract class CT_ShapePropertiesBase
	{
		/// <summary>
		/// Nullable, so an absent mode stays distinguishable from every set one.
		/// </summary>
		public ST_BlackWhiteMode? BwMode { get; set; }

		/// <summary>
		/// Null means no fill is set here. A set fill is one of the kinds IEG_FillPropertiesVisitor
		/// visits.
		/// </summary>
		public IEG_FillProperties Fill { get; set; }
	}

	/// <summary>
	/// The visual properties of a shape, picture or connector (spPr).
	/// </summary>
	internal class CT_ShapeProperties : CT_ShapePropertiesBase
	{
		public CT_Transform2D Xfrm { get; set; }

		public IEG_Geometry Geom { get; set; }

		public CT_LineProperties Ln { get; set; }
	}

	/// <summary>
	/// The visual properties of a group (grpSpPr).
	/// </summary>
	internal class CT_GroupShapeProperties : CT_ShapePropertiesBase
	{
		/// <summary>
		/// Xfrm is declared on each subclass rather than the base, because a group's transform also
		/// carries the child coordinate space.
		/// </summary>
		public CT_GroupTransform2D Xfrm { get; set; }
	}

	/// <summary>
	/// The references of a shape into the theme's style matrix and fonts (style).
	/// </summary>
	internal class CT_ShapeStyle
	{
		public CT_StyleMatrixReference LnRef { get; set; }

		public CT_StyleMatrixReference FillRef { get; set; }

		public CT_StyleMatrixReference EffectRef { get; set; }

		public CT_FontReference FontRef { get; set; }
	}

	/// <summary>
	/// A reference to an entry of the theme's style matrix, with the color to use in it (lnRef, fillRef, effectRef).
	/// </summary>
	internal class CT_StyleMatrixReference
	{
		public uint Idx { get; set; }

		public EG_ColorChoice Color { get; set; }
	}

	/// <summary>
	/// A reference to a theme font, with the color to use for it (fontRef).
	/// </summary>
	internal class CT_FontReference
	{
		public ST_FontCollectionIndex Idx { get; set; }

		public EG_ColorChoice Color { get; set; }
	}
}
