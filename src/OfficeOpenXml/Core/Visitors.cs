/*
 * Visitor interfaces for the DrawingML choice groups, each with one Visit method for every
 * concrete type that can fill that group. A node's Accept calls the matching method, as the shape
 * classes and CT_RegularTextRun do, so a visitor handles each kind without type tests. TArg
 * carries caller state into the visit and TResult comes back out through Accept. Adding a member
 * to one of these interfaces makes every class that implements it add that method too.
 */
namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>
	/// Visits each kind of color choice (EG_ColorChoice).
	/// </summary>
	internal interface IEG_ColorChoiceVisitor<TArg, TResult>
	{
		TResult VisitCT_SchemeColor(CT_SchemeColor value, TArg argument);

		TResult VisitCT_SRgbColor(CT_SRgbColor value, TArg argument);

		TResult VisitCT_SysColor(CT_SysColor value, TArg argument);

		/// <summary>
		/// The parameter type is CT_PresetColor_Core, so an implementation must name that type and
		/// not CT_PresetColor.
		/// </summary>
		TResult VisitCT_PresetColor(CT_PresetColor_Core value, TArg argument);
	}

	/// <summary>
	/// Visits each kind of color transform (EG_ColorTransform).
	/// </summary>
	internal interface IEG_ColorTransformVisitor<TArg, TResult>
	{
		/// <summary>
		/// There is one method per transform kind, and each visit sees a single transform; a
		/// visitor that combines several transforms keeps its running state in TArg or in its own
		/// fields.
		/// </summary>
		TResult VisitColorTransform_Alpha(ColorTransform_Alpha value, TArg argument);

		TResult VisitColorTransform_AlphaMod(ColorTransform_AlphaMod value, TArg argument);

		TResult VisitColorTransform_AlphaOff(ColorTransform_AlphaOff value, TArg argument);

		TResult VisitColorTransform_Blue(ColorTransform_Blue value, TArg argument);

		TResult VisitColorTransform_BlueMod(ColorTransform_BlueMod value, TArg argument);

		TResult VisitColorTransform_BlueOff(ColorTransform_BlueOff value, TArg argument);

		TResult VisitColorTransform_Comp(ColorTransform_Comp value, TArg argument);

		TResult VisitColorTransform_Gray(ColorTransform_Gray value, TArg argument);

		TResult VisitColorTransform_Green(ColorTransform_Green value, TArg argument);

		TResult VisitColorTransform_GreenMod(ColorTransform_GreenMod value, TArg argument);

		TResult VisitColorTransform_GreenOff(ColorTransform_GreenOff value, TArg argument);

		TResult VisitColorTransform_Hue(ColorTransform_Hue value, TArg argument);

		TResult VisitColorTransform_HueMod(ColorTransform_HueMod value, TArg argument);

		TResult VisitColorTransform_HueOff(ColorTransform_HueOff value, TArg argument);

		TResult VisitColorTransform_Inv(ColorTransform_Inv value, TArg argument);

		TResult VisitColorTransform_Lum(ColorTransform_Lum value, TArg argument);

		TResult VisitColorTransform_LumMod(ColorTransform_LumMod value, TArg argument);

		TResult VisitColorTransform_LumOff(ColorTransform_LumOff value, TArg argument);

		TResult VisitColorTransform_Red(ColorTransform_Red value, TArg argument);

		TResult VisitColorTransform_RedMod(ColorTransform_RedMod value, TArg argument);

		TResult VisitColorTransform_RedOff(ColorTransform_RedOff value, TArg argument);

		TResult VisitColorTransform_Sat(ColorTransform_Sat value, TArg argument);

		TResult VisitColorTransform_SatMod(ColorTransform_SatMod value, TArg argument);

		TResult VisitColorTransform_SatOff(ColorTransform_SatOff value, TArg argument);

		TResult VisitColorTransform_Shade(ColorTransform_Shade value, TArg argument);

		TResult VisitColorTransform_Tint(ColorTransform_Tint value, TArg argument);
	}

	/// <summary>
	/// Visits each kind of blip fill mode (EG_FillModeProperties).
	/// </summary>
	internal interface IEG_FillModePropertiesVisitor<TArg, TResult>
	{
		/// <summary>
		/// These are the two ways a blip fill can lay its image into the shape.
		/// </summary>
		TResult VisitCT_StretchInfoProperties(CT_StretchInfoProperties value, TArg argument);

		TResult VisitCT_TileInfoProperties(CT_TileInfoProperties value, TArg argument);
	}

	/// <summary>
	/// Visits each kind of fill (EG_FillProperties).
	/// </summary>
	internal interface IEG_FillPropertiesVisitor<TArg, TResult>
	{
		TResult VisitCT_BlipFillProperties(CT_BlipFillProperties value, TArg argument);

		/// <summary>
		/// CT_ShapePropertiesBase.Fill is typed as this group, so a group's fill can reach any of
		/// these four methods, including a blip fill.
		/// </summary>
		TResult VisitCT_GroupFillProperties(CT_GroupFillProperties value, TArg argument);

		TResult VisitCT_NoFillProperties(CT_NoFillProperties value, TArg argument);

		TResult VisitCT_SolidFillProperties(CT_SolidFillProperties value, TArg argument);
	}

	/// <summary>
	/// Visits each kind of geometry (EG_Geometry).
	/// </summary>
	internal interface IEG_GeometryVisitor<TArg, TResult>
	{
		/// <summary>
		/// CT_ShapeProperties.Geom dispatches here, so a shape's outline is either a preset or a
		/// custom path.
		/// </summary>
		TResult VisitCT_PresetGeometry2D(CT_PresetGeometry2D value, TArg argument);

		TResult VisitCT_CustomGeometry2D(CT_CustomGeometry2D value, TArg argument);
	}

	/// <summary>
	/// Visits each kind of line dash (EG_LineDashProperties).
	/// </summary>
	internal interface IEG_LineDashPropertiesVisitor<TArg, TResult>
	{
		TResult VisitCT_DashStopList(CT_DashStopList value, TArg argument);

		TResult VisitCT_PresetLineDashProperties(CT_PresetLineDashProperties value, TArg argument);
	}

	/// <summary>
	/// Visits each kind of line fill (EG_LineFillProperties).
	/// </summary>
	internal interface IEG_LineFillPropertiesVisitor<TArg, TResult>
	{
		/// <summary>
		/// These names and signatures match IEG_FillPropertiesVisitor, so one class that implements
		/// both interfaces with the same TArg and TResult can serve both through a single public
		/// method.
		/// </summary>
		TResult VisitCT_NoFillProperties(CT_NoFillProperties value, TArg argument);

		TResult VisitCT_SolidFillProperties(CT_SolidFillProperties value, TArg argument);
	}

	/// <summary>
	/// Visits each kind of line join (EG_LineJoinProperties).
	/// </summary>
	internal interface IEG_LineJoinPropertiesVisitor<TArg, TResult>
	{
		TResult VisitCT_LineJoinBevel(CT_LineJoinBevel value, TArg argument);

		TResult VisitCT_LineJoinMiterProperties(CT_LineJoinMiterProperties value, TArg argument);

		TResult VisitCT_LineJoinRound(CT_LineJoinRound value, TArg argument);
	}

	/// <summary>
	/// Visits each kind of text run (EG_TextRun).
	/// </summary>
	internal interface IEG_TextRunVisitor<TArg, TResult>
	{
		/// <summary>
		/// A field is read as a CT_RegularTextRun, so it is also visited through this method.
		/// </summary>
		TResult VisitCT_RegularTextRun(CT_RegularTextRun value, TArg argument);
	}

	/// <summary>
	/// Visits each kind of graphical object (the shapes an anchor or a group holds).
	/// </summary>
	internal interface IGraphicalObjectContentVisitor<TArg, TResult>
	{
		/// <summary>
		/// Accept only hands over the node; the visitor must call Accept itself on each entry of
		/// ChoicesByRequiredNamespaces and on FallbackContent.
		/// </summary>
		TResult VisitAlternateGraphicalObjectContent(AlternateGraphicalObjectContent value, TArg argument);

		TResult VisitCT_Connector(CT_Connector value, TArg argument);

		/// <summary>
		/// The frame's payload sits in GraphicData.ContentByStrictElementName as untyped objects,
		/// which the visitor has to test itself, since none of them is dispatched here.
		/// </summary>
		TResult VisitCT_GraphicalObjectFrame(CT_GraphicalObjectFrame value, TArg argument);

		/// <summary>
		/// Children in Shapes are not visited automatically; a visitor that needs the whole tree
		/// calls Accept on each child, recursing through nested groups.
		/// </summary>
		TResult VisitCT_GroupShape(CT_GroupShape value, TArg argument);

		TResult VisitCT_Picture(CT_Picture value, TArg argument);

		TResult VisitCT_Shape(CT_Shape value, TArg argument);
	}
}
