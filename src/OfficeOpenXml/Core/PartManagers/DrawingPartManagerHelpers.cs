using System;
using System.Linq;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;
namespace Infragistics.Documents.OfficeOpenXml.Core.PartManagers
{
	/// <summary>
	/// Has no fields. The load handlers are private and reachable only through the delegates
	/// RegisterLoadCallbacks hands to the part manager; the save half is a set of extension methods
	/// on XmlPartManagerBase, of which SaveGraphicDataContent, SaveGraphicElement and
	/// SaveGraphicalObjectContent are public and the rest are reached from other savers or from the
	/// visitor. Every handler takes the part manager as its only source of context, so the same
	/// helpers serve any part manager that registers them.
	/// </summary>
	internal static class DrawingPartManagerHelpers
	{
		#region CT_ShapePropertiesBase
		#region Ln
		#region LineFillProperties
		/// <summary>
		/// Attaches a fill that is valid both as an area fill and as a line fill, as noFill and
		/// solidFill are, to the innermost object on the context stack. Only ContextStack.Current
		/// is tested, not a Get&lt;T&gt; lookup as in most loaders, so the fill attaches only when
		/// its owner is the top item. When the top is none of the three accepted types, nothing is
		/// assigned, yet the caller still pushes the fill, so its children load into an object that
		/// nothing references.
		/// </summary>
		private static void ApplyFillOrLineFillProperties<T>(XmlPartManagerBase partManager, T fillProperties) where T : IEG_FillProperties, IEG_LineFillProperties
		{
			CT_LineProperties lineProperties = partManager.ContextStack.Current as CT_LineProperties;
			if (lineProperties != null)
			{
				// Line properties are tried first. For a solidFill nested in ln, the top is the
				// CT_LineProperties pushed by LoadLnElement, so the fill becomes the line's Fill
				// and leaves the enclosing shape properties' Fill untouched.
				lineProperties.Fill = fillProperties;
				return;
			}

			// Tested against the base type, so any shape-properties class deriving from
			// CT_ShapePropertiesBase can receive the fill; SaveSpPrElement writes this Fill after
			// the geometry and before ln.
			CT_ShapePropertiesBase shapeProperties = partManager.ContextStack.Current as CT_ShapePropertiesBase;
			if (shapeProperties != null)
			{
				shapeProperties.Fill = fillProperties;
				return;
			}

			// Reached for fills directly inside rPr or defRPr, where the pushed
			// CT_TextCharacterProperties is on top; SaveRPrElement writes this Fill back after the
			// run's ln and before its fonts.
			CT_TextCharacterProperties textCharacterProperties = partManager.ContextStack.Current as CT_TextCharacterProperties;
			if (textCharacterProperties != null)
			{
				textCharacterProperties.Fill = fillProperties;
				return;
			}
		}
		#endregion //LineFillProperties

		#region FillProperties
		/// <summary>
		/// Variant for fills that are valid only as area fills, used for blipFill outside a picture
		/// and for grpFill. Only a CT_ShapePropertiesBase on top of the stack receives the fill; in
		/// any other context it stays unattached, while the caller still pushes it so its children
		/// have a place to load.
		/// </summary>
		private static void ApplyFillProperties<T>(XmlPartManagerBase partManager, T fillProperties)
			where T : IEG_FillProperties
		{
			CT_ShapePropertiesBase shapeProperties = partManager.ContextStack.Current as CT_ShapePropertiesBase;
			if (shapeProperties != null)
			{
				shapeProperties.Fill = fillProperties;
				return;
			}

		}
		#endregion //FillProperties

		/// <summary>
		/// Creates the guide list stored in the preset geometry's AvLst and pushes it so each gd
		/// child can append to it through LoadGdElement. Assigning replaces any AvLst already set,
		/// so a second avLst in the same prstGeom discards the first list.
		/// </summary>
		private static void LoadAvLstElement(XmlPartManagerBase partManager)
		{
			CT_PresetGeometry2D presetGeometry2D = partManager.ContextStack.Get<CT_PresetGeometry2D>();
			// Without an enclosing prstGeom there is nowhere to attach the list, so the element is
			// ignored and nothing is pushed.
			if (presetGeometry2D == null)
				return; //err

			CT_GeomGuideList avLst = new CT_GeomGuideList();
			presetGeometry2D.AvLst = avLst;
			partManager.ContextStack.Push(avLst);
		}

		/// <summary>
		/// Serves blipFill in two forms. Inside a picture it becomes the picture's own BlipFill and
		/// is read through the document's DrawingPropertiesNamespace; elsewhere it is an ordinary
		/// area fill read through DrawingMLMain. Both branches push the new CT_BlipFillProperties
		/// so blip, srcRect, stretch and the clrFrom and clrTo loaders can find it.
		/// SaveBlipFillElement mirrors the split with its isForCT_Picture flag.
		/// </summary>
		private static void LoadBlipFillElement(XmlPartManagerBase partManager)
		{
			// The picture is located with Get<T> rather than by testing the top of the stack, so
			// the picture branch wins whenever the lookup finds a CT_Picture.
			CT_Picture picture = partManager.ContextStack.Get<CT_Picture>();
			if (picture != null)
			{
				uint? dpi;
				bool? rotWithShape;
				// Dpi and RotWithShape come back nullable; attributes the element lacks stay null
				// and are stored as null.
				partManager.DocumentManager.DrawingPropertiesNamespace.ReadBlipFillElement(partManager, out dpi, out rotWithShape);

				CT_BlipFillProperties blipFillProperties = new CT_BlipFillProperties
				{
					Dpi = dpi,
					RotWithShape = rotWithShape
				};
				// Assigning replaces any BlipFill the picture already had.
				picture.BlipFill = blipFillProperties;
				partManager.ContextStack.Push(blipFillProperties);
				return;
			}

			uint? dpi2;
			bool? rotWithShape2;
			// Same attributes as the picture branch, read through the main DrawingML reader
			// instead of the document's drawing namespace.
			DrawingMLMain.ReadBlipFillElement(partManager, out dpi2, out rotWithShape2);

			CT_BlipFillProperties blipFill = new CT_BlipFillProperties
			{
				Dpi = dpi2,
				RotWithShape = rotWithShape2
			};
			// Attaches only when shape properties are on top of the stack; otherwise the fill is
			// still pushed below but nothing references it.
			ApplyFillProperties(partManager, blipFill);
			partManager.ContextStack.Push(blipFill);
		}

		/// <summary>
		/// Builds and pushes nothing for clrChange itself. Its clrFrom and clrTo children attach
		/// directly to the blip found through the enclosing blip fill, and SaveBlipElement
		/// recreates the clrChange wrapper from those two blip properties.
		/// </summary>
		private static void LoadClrChangeElement(XmlPartManagerBase partManager)
		{
		}

		/// <summary>
		/// Starts the source color of a blip color change. It needs a CT_BlipFillProperties on the
		/// stack and a Blip already set on it, which holds once LoadBlipElement has run for the
		/// enclosing blip; if either is missing the element is ignored.
		/// </summary>
		private static void LoadClrFromElement(XmlPartManagerBase partManager)
		{
			CT_BlipFillProperties blipFillProperties = partManager.ContextStack.Get<CT_BlipFillProperties>();
			if (blipFillProperties == null)
				return; //err

			CT_Blip blip = blipFillProperties.Blip;
			if (blip == null)
				return; //err

			// The empty CT_Color is pushed so the color choice inside clrFrom (schemeClr, srgbClr,
			// sysClr or prstClr) finds it in ApplyColorChoiceToCurrent, which checks CT_Color
			// before any other owner, and becomes its Value.
			CT_Color color = new CT_Color();
			blip.ClrFrom = color;
			partManager.ContextStack.Push(color);
		}

		/// <summary>
		/// Same steps as LoadClrFromElement, with the pushed CT_Color stored as the blip's ClrTo
		/// instead; SaveBlipElement writes clrTo after clrFrom.
		/// </summary>
		private static void LoadClrToElement(XmlPartManagerBase partManager)
		{
			CT_BlipFillProperties blipFillProperties = partManager.ContextStack.Get<CT_BlipFillProperties>();
			if (blipFillProperties == null)
				return; //err

			CT_Blip blip = blipFillProperties.Blip;
			if (blip == null)
				return; //err

			CT_Color color = new CT_Color();
			blip.ClrTo = color;
			partManager.ContextStack.Push(color);
		}

		/// <summary>
		/// Color transforms such as alpha carry a single value and modify the nearest color choice
		/// instead of building a context of their own: the value is read, wrapped in a
		/// ColorTransform_Alpha and appended to that choice's ColorTransforms, and nothing is
		/// pushed. With no color choice on the stack the element is skipped without error.
		/// </summary>
		private static void LoadAlphaElement(XmlPartManagerBase partManager)
		{
			EG_ColorChoice appendParent = partManager.ContextStack.Get<EG_ColorChoice>();
			if (appendParent == null)
				return;

			ST_PositiveFixedPercentage value;
			DrawingMLMain.ReadAlphaElement(partManager,out value);
			// Appending keeps document order. The Save*ClrElement methods replay ColorTransforms
			// in list order, so a tint followed by a shade is written back as tint then shade;
			// repeated transforms of the same kind are kept as separate entries.
			appendParent.ColorTransforms.Add(new ColorTransform_Alpha {Value = value});
		}

		/// <summary>
		/// Same pattern as LoadAlphaElement, with the value read as an ST_PositivePercentage.
		/// </summary>
		private static void LoadAlphaModElement(XmlPartManagerBase partManager)
		{
			EG_ColorChoice appendParent = partManager.ContextStack.Get<EG_ColorChoice>();
			if (appendParent == null)
				return;

			ST_PositivePercentage value;
			DrawingMLMain.ReadAlphaModElement(partManager,out value);
			appendParent.ColorTransforms.Add(new ColorTransform_AlphaMod {Value = value});
		}

		/// <summary>
		/// Same pattern with an ST_FixedPercentage value; alpha, alphaMod and alphaOff each use
		/// their own value type, passed through unchanged.
		/// </summary>
		private static void LoadAlphaOffElement(XmlPartManagerBase partManager)
		{
			EG_ColorChoice appendParent = partManager.ContextStack.Get<EG_ColorChoice>();
			if (appendParent == null)
				return;

			ST_FixedPercentage value;
			DrawingMLMain.ReadAlphaOffElement(partManager,out value);
			appendParent.ColorTransforms.Add(new ColorTransform_AlphaOff {Value = value});
		}

		/// <summary>
		/// Builds the blip of a blip fill from embed, link and cState and pushes it. The clrFrom
		/// and clrTo loaders reach this blip through CT_BlipFillProperties.Blip rather than through
		/// the stack, so a second blip in the same blipFill replaces the first and takes over any
		/// later color-change children.
		/// </summary>
		private static void LoadBlipElement(XmlPartManagerBase partManager)
		{
			CT_BlipFillProperties blipFillProperties = partManager.ContextStack.Get<CT_BlipFillProperties>();
			if (blipFillProperties == null)
				return; //err

			string embed;
			string link;
			ST_BlipCompression? cState;
			DrawingMLMain.ReadBlipElement(partManager, out embed, out link, out cState, true);

			CT_Blip blip = new CT_Blip
			{
				Embed = embed,
				Link = link, 
				CState = cState.Value
			};
			// Assigned before pushing, so the blip is already reachable from the blip fill by the
			// time its own children load.
			blipFillProperties.Blip = blip;
			partManager.ContextStack.Push(blip);
		}

		/// <summary>
		/// Blue, blueMod and blueOff all read an ST_Percentage and append the matching transform to
		/// the nearest color choice; nothing is pushed.
		/// </summary>
		private static void LoadBlueElement(XmlPartManagerBase partManager)
		{
			EG_ColorChoice appendParent = partManager.ContextStack.Get<EG_ColorChoice>();
			if (appendParent == null)
				return;

			ST_Percentage value;
			DrawingMLMain.ReadBlueElement(partManager,out value);
			appendParent.ColorTransforms.Add(new ColorTransform_Blue {Value = value});
		}

		/// <summary>
		/// The Mod variant is stored as its own transform type, so SaveBlueModElement writes it
		/// back as blueMod and not as blue.
		/// </summary>
		private static void LoadBlueModElement(XmlPartManagerBase partManager)
		{
			EG_ColorChoice appendParent = partManager.ContextStack.Get<EG_ColorChoice>();
			if (appendParent == null)
				return;

			ST_Percentage value;
			DrawingMLMain.ReadBlueModElement(partManager,out value);
			appendParent.ColorTransforms.Add(new ColorTransform_BlueMod {Value = value});
		}

		/// <summary>
		/// Offset variant of the blue transform; same lookup, same value type, appended after any
		/// transforms already on the choice.
		/// </summary>
		private static void LoadBlueOffElement(XmlPartManagerBase partManager)
		{
			EG_ColorChoice appendParent = partManager.ContextStack.Get<EG_ColorChoice>();
			if (appendParent == null)
				return;

			ST_Percentage value;
			DrawingMLMain.ReadBlueOffElement(partManager,out value);
			appendParent.ColorTransforms.Add(new ColorTransform_BlueOff {Value = value});
		}

		/// <summary>
		/// Reads every bodyPr attribute through DrawingMLMain.ReadBodyPrElement into locals and
		/// copies them one to one into a new CT_TextBodyProperties on the enclosing text body.
		/// Nullable outputs stay null for attributes the element lacks, and SaveBodyPrElement
		/// passes the same properties back in the same order; TextUpright is the one non-nullable
		/// value in the set.
		/// </summary>
		private static void LoadBodyPrElement(XmlPartManagerBase partManager)
		{
			CT_TextBody textBody = partManager.ContextStack.Get<CT_TextBody>();
			if (textBody == null)
				return; //err

			int? bodyProperties_Rotation;
			bool? bodyProperties_ParagraphSpacing;
			ST_TextVertOverflowType? bodyProperties_TextVerticalOverflow;
			ST_TextHorzOverflowType? bodyProperties_TextHorizontalOverflow;
			ST_TextVerticalType? bodyProperties_VerticalText;
			ST_TextWrappingType? bodyProperties_TextWrappingType;
			ST_Coordinate32? bodyProperties_LeftInset;
			ST_Coordinate32? bodyProperties_TopInset;
			ST_Coordinate32? bodyProperties_RightInset;
			ST_Coordinate32? bodyProperties_BottomInset;
			int? bodyProperties_NumberOfColumns;
			int? bodyProperties_SpaceBetweenColumns;
			bool? bodyProperties_ColumnsRightToLeft;
			bool? bodyProperties_FromWordArt;
			ST_TextAnchoringType? bodyProperties_Anchor;
			bool? bodyProperties_AnchorCenter;
			bool? bodyProperties_ForceAntiAlias;
			bool bodyProperties_TextUpright;
			bool? bodyProperties_CompatibleLineSpacing;
			// The out arguments are positional: their order must match the reader's parameter
			// list. Several share a type, such as the four ST_Coordinate32? insets or the bool?
			// flags, so a swap would compile and silently exchange two values.
			DrawingMLMain.ReadBodyPrElement(partManager, out bodyProperties_Rotation, out bodyProperties_ParagraphSpacing, out bodyProperties_TextVerticalOverflow, out bodyProperties_TextHorizontalOverflow, out bodyProperties_VerticalText, out bodyProperties_TextWrappingType, out bodyProperties_LeftInset, out bodyProperties_TopInset, out bodyProperties_RightInset, out bodyProperties_BottomInset, out bodyProperties_NumberOfColumns, out bodyProperties_SpaceBetweenColumns, out bodyProperties_ColumnsRightToLeft, out bodyProperties_FromWordArt, out bodyProperties_Anchor, out bodyProperties_AnchorCenter, out bodyProperties_ForceAntiAlias, out bodyProperties_TextUpright, out bodyProperties_CompatibleLineSpacing);

			textBody.BodyProperties = new CT_TextBodyProperties
			{
				Rotation = bodyProperties_Rotation,
				ParagraphSpacing = bodyProperties_ParagraphSpacing,
				TextVerticalOverflow = bodyProperties_TextVerticalOverflow,
				TextHorizontalOverflow = bodyProperties_TextHorizontalOverflow,
				VerticalText = bodyProperties_VerticalText,
				TextWrappingType = bodyProperties_TextWrappingType,
				LeftInset = bodyProperties_LeftInset,
				TopInset = bodyProperties_TopInset,
				RightInset = bodyProperties_RightInset,
				BottomInset = bodyProperties_BottomInset,
				NumberOfColumns = bodyProperties_NumberOfColumns,
				SpaceBetweenColumns = bodyProperties_SpaceBetweenColumns,
				ColumnsRightToLeft = bodyProperties_ColumnsRightToLeft,
				FromWordArt = bodyProperties_FromWordArt,
				Anchor = bodyProperties_Anchor,
				AnchorCenter = bodyProperties_AnchorCenter,
				ForceAntiAlias = bodyProperties_ForceAntiAlias,
				TextUpright = bodyProperties_TextUpright,
				CompatibleLineSpacing = bodyProperties_CompatibleLineSpacing
			};

			// Pushed so that elements nested in bodyPr load with these body properties as their
			// context.
			partManager.ContextStack.Push(textBody.BodyProperties);
		}

		/// <summary>
		/// Records a chart reference inside graphicData. The chart part itself is not loaded here;
		/// only its relationship id is kept, paired with the strict element name that
		/// SaveGraphicDataContent later compares to choose the writer.
		/// </summary>
		private static void LoadChartElement(XmlPartManagerBase partManager)
		{
			CT_GraphicalObjectData graphicalObjectData = partManager.ContextStack.Get<CT_GraphicalObjectData>();
			if (graphicalObjectData == null)
				return; //err

			string id;
			DrawingMLChart.ReadChartElement(partManager, out id);

			// The key defaults to the strict chart element name. When the enclosing graphicData's
			// Uri equals the chartex one, the reference is keyed as a chartex chart instead, so
			// SaveGraphicDataContent writes it back through DrawingMLChart2014 rather than
			// DrawingMLChart.
			string strictElementName = "http://purl.oclc.org/ooxml/drawingml/chart/chart";
			if (graphicalObjectData.Uri == "http://schemas.microsoft.com/office/drawing/2014/chartex")
				strictElementName = "http://schemas.microsoft.com/office/drawing/2014/chartex/chart";

			// ContentByStrictElementName is a list of pairs, not a map: two chart elements under
			// one graphicData give two entries, saved in the order they were loaded.
			graphicalObjectData.ContentByStrictElementName.Add(Tuple.Create<string, object>(strictElementName, 
				new CT_RelId {Id = id}));
		}

		/// <summary>
		/// Handler for the chartex chart element, registered under its own qualified name. It reads
		/// through DrawingMLChart2014 and stores the chartex key no matter what Uri the graphicData
		/// has.
		/// </summary>
		private static void LoadChartElementEx(XmlPartManagerBase partManager)
		{
			CT_GraphicalObjectData graphicalObjectData = partManager.ContextStack.Get<CT_GraphicalObjectData>();
			if (graphicalObjectData == null)
				return; //err

			string id;
			DrawingMLChart2014.ReadChartElement(partManager, out id);

			graphicalObjectData.ContentByStrictElementName.Add(Tuple.Create<string, object>("http://schemas.microsoft.com/office/drawing/2014/chartex/chart",
				new CT_RelId { Id = id }));
		}

		/// <summary>
		/// Child extents belong only to a group transform, so the lookup is for
		/// CT_GroupTransform2D, which LoadXfrmElement creates only under group shape properties.
		/// The size is stored as ChildExtents and pushed.
		/// </summary>
		private static void LoadChExtElement(XmlPartManagerBase partManager)
		{
			CT_GroupTransform2D groupTransform2D = partManager.ContextStack.Get<CT_GroupTransform2D>();
			if (groupTransform2D == null)
				return; //err

			ST_PositiveCoordinate positiveSize2D_CX;
			ST_PositiveCoordinate positiveSize2D_CY;
			DrawingMLMain.ReadChExtElement(partManager,out positiveSize2D_CX, out positiveSize2D_CY);

			CT_PositiveSize2D positiveSize2D = new CT_PositiveSize2D
			{
				CX = positiveSize2D_CX, 
				CY = positiveSize2D_CY
			};
			// SaveXfrmElement's group overload writes ChildExtents as chExt, last among the
			// transform's children.
			groupTransform2D.ChildExtents = positiveSize2D;
			partManager.ContextStack.Push(positiveSize2D);
		}

		/// <summary>
		/// Child-offset counterpart of LoadChExtElement: x and y become the group transform's
		/// ChildOffset, written back as chOff after off and ext.
		/// </summary>
		private static void LoadChOffElement(XmlPartManagerBase partManager)
		{
			CT_GroupTransform2D groupTransform2D = partManager.ContextStack.Get<CT_GroupTransform2D>();
			if (groupTransform2D == null)
				return; //err

			ST_Coordinate point2D_X;
			ST_Coordinate point2D_Y;
			DrawingMLMain.ReadChOffElement(partManager,out point2D_X, out point2D_Y);

			CT_Point2D point2D = new CT_Point2D
			{
				X = point2D_X, 
				Y = point2D_Y
			};
			groupTransform2D.ChildOffset = point2D;
			partManager.ContextStack.Push(point2D);
		}

		/// <summary>
		/// Creates the connector's own non-visual properties and pushes them so cxnSpLocks, stCxn
		/// and endCxn can attach to them.
		/// </summary>
		private static void LoadCNvCxnSpPrElement(XmlPartManagerBase partManager)
		{
			CT_ConnectorNonVisual connectorNonVisual = partManager.ContextStack.Get<CT_ConnectorNonVisual>();
			if (connectorNonVisual == null)
				return; //err

			CT_NonVisualConnectorProperties nonVisualConnectorProperties = new CT_NonVisualConnectorProperties();
			connectorNonVisual.CNvCxnSpPr = nonVisualConnectorProperties;
			partManager.ContextStack.Push(nonVisualConnectorProperties);
		}

		/// <summary>
		/// Graphic-frame counterpart. It is pushed, but the graphicFrameLocks handler builds no
		/// object, so GraphicFrameLocks is not set by these loaders.
		/// </summary>
		private static void LoadCNvGraphicFramePrElement(XmlPartManagerBase partManager)
		{
			CT_GraphicalObjectFrameNonVisual graphicalObjectFrameNonVisual = partManager.ContextStack.Get<CT_GraphicalObjectFrameNonVisual>();
			if (graphicalObjectFrameNonVisual == null)
				return; //err

			CT_NonVisualGraphicFrameProperties nonVisualGraphicFrameProperties = new CT_NonVisualGraphicFrameProperties();
			graphicalObjectFrameNonVisual.CNvGraphicFramePr = nonVisualGraphicFrameProperties;
			partManager.ContextStack.Push(nonVisualGraphicFrameProperties);
		}

		/// <summary>
		/// Group-shape counterpart, pushed so grpSpLocks can attach its CT_GroupLocking.
		/// </summary>
		private static void LoadCNvGrpSpPrElement(XmlPartManagerBase partManager)
		{
			CT_GroupShapeNonVisual groupShapeNonVisual = partManager.ContextStack.Get<CT_GroupShapeNonVisual>();
			if (groupShapeNonVisual == null)
				return; //err

			CT_NonVisualGroupDrawingShapeProps nonVisualGroupDrawingShapeProps = new CT_NonVisualGroupDrawingShapeProps();
			groupShapeNonVisual.CNvGrpSpPr = nonVisualGroupDrawingShapeProps;
			partManager.ContextStack.Push(nonVisualGroupDrawingShapeProps);
		}

		/// <summary>
		/// Reads preferRelativeResize through DrawingPropertiesNamespace and pushes the result so
		/// picLocks can attach to it.
		/// </summary>
		private static void LoadCNvPicPrElement(XmlPartManagerBase partManager)
		{
			CT_PictureNonVisual pictureNonVisual = partManager.ContextStack.Get<CT_PictureNonVisual>();
			if (pictureNonVisual == null)
				return; //err

			bool nonVisualPictureProperties_PreferRelativeResize;
			partManager.DocumentManager.DrawingPropertiesNamespace.ReadCNvPicPrElement(partManager, out nonVisualPictureProperties_PreferRelativeResize);

			CT_NonVisualPictureProperties nonVisualPictureProperties = new CT_NonVisualPictureProperties
			{
				PreferRelativeResize = nonVisualPictureProperties_PreferRelativeResize
			};
			pictureNonVisual.CNvPicPr = nonVisualPictureProperties;
			partManager.ContextStack.Push(nonVisualPictureProperties);
		}

		/// <summary>
		/// One handler serves cNvPr for every drawing object: it looks up the common
		/// CT_NonVisualBase type, so whichever non-visual container that lookup finds (nvSpPr,
		/// nvCxnSpPr, nvPicPr, nvGrpSpPr or nvGraphicFramePr) receives CNvPr.
		/// </summary>
		private static void LoadCNvPrElement(XmlPartManagerBase partManager)
		{
			CT_NonVisualBase nonVisualBase = partManager.ContextStack.Get<CT_NonVisualBase>();
			if (nonVisualBase == null)
				return; //err

			ST_DrawingElementId nonVisualDrawingProps_Id;
			string nonVisualDrawingProps_Name;
			string nonVisualDrawingProps_Descr;
			bool nonVisualDrawingProps_Hidden;
			string nonVisualDrawingProps_Title;
			// Id, name, descr, hidden and title are read through the document's drawing namespace,
			// and SaveCNvPrElement passes the same five values back in this order.
			partManager.DocumentManager.DrawingPropertiesNamespace.ReadCNvPrElement(partManager, out nonVisualDrawingProps_Id, out nonVisualDrawingProps_Name, out nonVisualDrawingProps_Descr, out nonVisualDrawingProps_Hidden, out nonVisualDrawingProps_Title);

			CT_NonVisualDrawingProps nonVisualDrawingProps = new CT_NonVisualDrawingProps
			{
				Id = nonVisualDrawingProps_Id, 
				Name = nonVisualDrawingProps_Name, 
				Descr = nonVisualDrawingProps_Descr, 
				Hidden = nonVisualDrawingProps_Hidden, 
				Title = nonVisualDrawingProps_Title
			};
			nonVisualBase.CNvPr = nonVisualDrawingProps;
			partManager.ContextStack.Push(nonVisualDrawingProps);
		}

		/// <summary>
		/// Reads txBox and pushes the result so spLocks can attach to it.
		/// </summary>
		private static void LoadCNvSpPrElement(XmlPartManagerBase partManager)
		{
			CT_ShapeNonVisual shapeNonVisual = partManager.ContextStack.Get<CT_ShapeNonVisual>();
			if (shapeNonVisual == null)
				return; //err

			bool nonVisualDrawingShapeProps_TxBox;
			partManager.DocumentManager.DrawingPropertiesNamespace.ReadCNvSpPrElement(partManager, out nonVisualDrawingShapeProps_TxBox);

			CT_NonVisualDrawingShapeProps nonVisualDrawingShapeProps = new CT_NonVisualDrawingShapeProps
			{
				TxBox = nonVisualDrawingShapeProps_TxBox
			};
			shapeNonVisual.CNvSpPr = nonVisualDrawingShapeProps;
			partManager.ContextStack.Push(nonVisualDrawingShapeProps);
		}

		/// <summary>
		/// Builds a connector from macro and fPublished. The owner lookup is optional: the
		/// connector is pushed either way, so its children still load when no IShapesOwner is on
		/// the stack, but in that case nothing holds on to it.
		/// </summary>
		private static void LoadCxnSpElement(XmlPartManagerBase partManager)
		{
			IShapesOwner shapesOwner = partManager.ContextStack.Get<IShapesOwner>();

			string macro;
			bool fPublished;
			partManager.DocumentManager.DrawingPropertiesNamespace.ReadCxnSpElement(partManager, out macro, out fPublished);

			// add to the ctx stack so the attributes may be loaded
			CT_Connector connector = new CT_Connector
			{
				Macro = macro, 
				FPublished = fPublished
			};
			// Added to the owner before the push, so the connector is already in the owner's
			// shapes when its child elements start loading.
			if (shapesOwner != null)
				shapesOwner.AddShape(partManager.DocumentManager, connector);
			partManager.ContextStack.Push(connector);
		}

		/// <summary>
		/// comp has no value: an empty ColorTransform_Comp is appended to the nearest color choice,
		/// and SaveCompElement writes it back as an element without a value.
		/// </summary>
		private static void LoadCompElement(XmlPartManagerBase partManager)
		{
			EG_ColorChoice appendParent = partManager.ContextStack.Get<EG_ColorChoice>();
			if (appendParent == null)
				return;

			appendParent.ColorTransforms.Add(new ColorTransform_Comp());
		}

		/// <summary>
		/// Builds the Cs font of the nearest text character properties from typeface, panose,
		/// pitchFamily and charset, and pushes it. Charset is nullable here, while the ea and latin
		/// readers return a plain sbyte; on save, a null Charset is replaced by
		/// Drawing2010Slicer.Default_CT_TextFont_CharsetValue.
		/// </summary>
		private static void LoadCsElement(XmlPartManagerBase partManager)
		{
			CT_TextCharacterProperties textCharacterProperties = partManager.ContextStack.Get<CT_TextCharacterProperties>();
			if (textCharacterProperties == null)
				return; //err

			string typeface;
			ST_Panose panose;
			sbyte? pitchFamily;
			sbyte? charset;
			DrawingMLMain.ReadCsElement(partManager, out typeface, out panose, out pitchFamily, out charset, true);

			CT_TextFont textFont = new CT_TextFont
			{
				Typeface = typeface,
				Panose = panose,
				PitchFamily = pitchFamily,
				Charset = charset
			};
			textCharacterProperties.Cs = textFont;
			partManager.ContextStack.Push(textFont);
		}

		/// <summary>
		/// Copies the ten lock flags into a CT_ConnectorLocking on the nearest connector non-visual
		/// properties and pushes it. All ten are bool out arguments, so their order must match
		/// ReadCxnSpLocksElement exactly; a swap would compile and exchange two locks.
		/// </summary>
		private static void LoadCxnSpLocksElement(XmlPartManagerBase partManager)
		{
			CT_NonVisualConnectorProperties nonVisualConnectorProperties = partManager.ContextStack.Get<CT_NonVisualConnectorProperties>();
			if (nonVisualConnectorProperties == null)
				return; //err

			bool noGrp;
			bool noSelect;
			bool noRot;
			bool noChangeAspect;
			bool noMove;
			bool noResize;
			bool noEditPoints;
			bool noAdjustHandles;
			bool noChangeArrowheads;
			bool noChangeShapeType;
			partManager.DocumentManager.DrawingPropertiesNamespace.ReadCxnSpLocksElement(partManager, out noGrp, out noSelect, out noRot, out noChangeAspect, out noMove, out noResize, out noEditPoints, out noAdjustHandles, out noChangeArrowheads, out noChangeShapeType);

			CT_ConnectorLocking connectorLocking = new CT_ConnectorLocking
			{
				NoGrp = noGrp, 
				NoSelect = noSelect, 
				NoRot = noRot, 
				NoChangeAspect = noChangeAspect, 
				NoMove = noMove, 
				NoResize = noResize, 
				NoEditPoints = noEditPoints, 
				NoAdjustHandles = noAdjustHandles, 
				NoChangeArrowheads = noChangeArrowheads, 
				NoChangeShapeType = noChangeShapeType
			};
			nonVisualConnectorProperties.CxnSpLocks = connectorLocking;
			partManager.ContextStack.Push(connectorLocking);
		}

		/// <summary>
		/// Builds the Ea font the same way as the Cs font, reading a non-nullable charset; the
		/// result replaces any earlier Ea and is pushed.
		/// </summary>
		private static void LoadEaElement(XmlPartManagerBase partManager)
		{
			CT_TextCharacterProperties textCharacterProperties = partManager.ContextStack.Get<CT_TextCharacterProperties>();
			if (textCharacterProperties == null)
				return; //err

			string typeface;
			ST_Panose panose;
			sbyte? pitchFamily;
			sbyte charset;
			DrawingMLMain.ReadEaElement(partManager,out typeface, out panose, out pitchFamily, out charset);

			CT_TextFont textFont = new CT_TextFont
			{
				Typeface = typeface,
				Panose = panose,
				PitchFamily = pitchFamily,
				Charset = charset
			};
			textCharacterProperties.Ea = textFont;
			partManager.ContextStack.Push(textFont);
		}

		/// <summary>
		/// effectRef, fillRef and lnRef all become a CT_StyleMatrixReference: the idx is stored,
		/// the reference is pushed, and a color choice nested inside attaches as its Color through
		/// ApplyColorChoiceToCurrent.
		/// </summary>
		private static void LoadEffectRefElement(XmlPartManagerBase partManager)
		{
			CT_ShapeStyle shapeStyle = partManager.ContextStack.Get<CT_ShapeStyle>();
			if (shapeStyle == null)
				return; //err

			uint idx;
			DrawingMLMain.ReadEffectRefElement(partManager,out idx);

			// Replaces any earlier EffectRef; SaveStyleElement writes it third, after lnRef and
			// fillRef.
			CT_StyleMatrixReference styleMatrixReference = new CT_StyleMatrixReference { Idx = idx };
			shapeStyle.EffectRef = styleMatrixReference;
			partManager.ContextStack.Push(styleMatrixReference);
		}

		/// <summary>
		/// Stores the id and idx of the connector's end connection on its non-visual connector
		/// properties and pushes the result; stCxn is handled the same way for the start.
		/// </summary>
		private static void LoadEndCxnElement(XmlPartManagerBase partManager)
		{
			CT_NonVisualConnectorProperties nonVisualConnectorProperties = partManager.ContextStack.Get<CT_NonVisualConnectorProperties>();
			if (nonVisualConnectorProperties == null)
				return; //err

			uint id;
			uint idx;
			partManager.DocumentManager.DrawingPropertiesNamespace.ReadEndCxnElement(partManager, out id, out idx);

			CT_Connection connection = new CT_Connection
			{
				Id = id, 
				Idx = idx
			};
			nonVisualConnectorProperties.EndCxn = connection;
			partManager.ContextStack.Push(connection);
		}

		/// <summary>
		/// Stores cx and cy as the Extents of the nearest CT_Transform2D and pushes the size;
		/// SaveExtElement writes it back after off.
		/// </summary>
		private static void LoadExtElement(XmlPartManagerBase partManager)
		{
			CT_Transform2D transform2D = partManager.ContextStack.Get<CT_Transform2D>();
			if (transform2D == null)
				return; //err

			ST_PositiveCoordinate positiveSize2D_CX;
			ST_PositiveCoordinate positiveSize2D_CY;
			DrawingMLMain.ReadExtElement(partManager,out positiveSize2D_CX, out positiveSize2D_CY);

			CT_PositiveSize2D positiveSize2D = new CT_PositiveSize2D
			{
				CX = positiveSize2D_CX, 
				CY = positiveSize2D_CY
			};
			transform2D.Extents = positiveSize2D;
			partManager.ContextStack.Push(positiveSize2D);
		}

		/// <summary>
		/// Pushes the shared IgnoreChildrenMarker instance instead of a model object, so no model
		/// object for the extension list or its content is built by these handlers and nothing is
		/// kept for saving.
		/// </summary>
		private static void LoadExtLstElement(XmlPartManagerBase partManager)
		{
			partManager.ContextStack.Push(Infragistics.Documents.OfficeOpenXml.Core.IgnoreChildrenMarker.Instance);
		}

		/// <summary>
		/// Stores the fill rectangle's four ST_Percentage edges on the stretch fill mode and pushes
		/// it; without an enclosing stretch the element is ignored.
		/// </summary>
		private static void LoadFillRectElement(XmlPartManagerBase partManager)
		{
			CT_StretchInfoProperties stretchInfoProperties = partManager.ContextStack.Get<CT_StretchInfoProperties>();
			if (stretchInfoProperties == null)
				return; //err

			ST_Percentage relativeRect_L;
			ST_Percentage relativeRect_T;
			ST_Percentage relativeRect_R;
			ST_Percentage relativeRect_B;
			DrawingMLMain.ReadFillRectElement(partManager, out relativeRect_L, out relativeRect_T, out relativeRect_R, out relativeRect_B);

			CT_RelativeRect relativeRect = new CT_RelativeRect
			{
				L = relativeRect_L, 
				T = relativeRect_T, 
				R = relativeRect_R, 
				B = relativeRect_B
			};
			stretchInfoProperties.FillRect = relativeRect;
			partManager.ContextStack.Push(relativeRect);
		}

		/// <summary>
		/// Fill counterpart of LoadEffectRefElement; SaveStyleElement writes FillRef second.
		/// </summary>
		private static void LoadFillRefElement(XmlPartManagerBase partManager)
		{
			CT_ShapeStyle shapeStyle = partManager.ContextStack.Get<CT_ShapeStyle>();
			if (shapeStyle == null)
				return; //err

			uint idx;
			DrawingMLMain.ReadFillRefElement(partManager, out idx);

			CT_StyleMatrixReference styleMatrixReference = new CT_StyleMatrixReference { Idx = idx };
			shapeStyle.FillRef = styleMatrixReference;
			partManager.ContextStack.Push(styleMatrixReference);
		}

		/// <summary>
		/// A field is loaded exactly like a regular run: a CT_RegularTextRun is appended to the
		/// paragraph's R list and pushed so its rPr and t children fill it. On save it goes through
		/// the text-run visitor to SaveRElement and is written as an r element.
		/// </summary>
		private static void LoadFldElement(XmlPartManagerBase partManager)
		{
			CT_TextParagraph textParagraph = partManager.ContextStack.Get<CT_TextParagraph>();
			if (textParagraph == null)
				return; //err

			CT_RegularTextRun regularTextRun = new CT_RegularTextRun();
			textParagraph.R.Add(regularTextRun);
			partManager.ContextStack.Push(regularTextRun);
		}

		/// <summary>
		/// Font references take an ST_FontCollectionIndex instead of a numeric idx and use their
		/// own CT_FontReference; a nested color choice becomes its Color, which
		/// ApplyColorChoiceToCurrent checks last.
		/// </summary>
		private static void LoadFontRefElement(XmlPartManagerBase partManager)
		{
			CT_ShapeStyle shapeStyle = partManager.ContextStack.Get<CT_ShapeStyle>();
			if (shapeStyle == null)
				return; //err

			ST_FontCollectionIndex idx;
			DrawingMLMain.ReadFontRefElement(partManager, out idx);

			CT_FontReference fontReference = new CT_FontReference { Idx = idx };
			shapeStyle.FontRef = fontReference;
			partManager.ContextStack.Push(fontReference);
		}

		/// <summary>
		/// Appends a guide with its name and formula to the nearest guide list and pushes it. List
		/// order is kept, and SaveAvLstElement writes the guides in that order.
		/// </summary>
		private static void LoadGdElement(XmlPartManagerBase partManager)
		{
			CT_GeomGuideList geomGuideList = partManager.ContextStack.Get<CT_GeomGuideList>();
			if (geomGuideList == null)
				return; //err

			string geomGuide_Name;
			string geomGuide_Fmla;
			DrawingMLMain.ReadGdElement(partManager, out geomGuide_Name, out geomGuide_Fmla);

			CT_GeomGuide geomGuide = new CT_GeomGuide
			{
				Name = geomGuide_Name, 
				Fmla = geomGuide_Fmla
			};
			geomGuideList.Gd.Add(geomGuide);
			partManager.ContextStack.Push(geomGuide);
		}

		/// <summary>
		/// The new CT_GraphicalObject is pushed even when no frame takes it, so graphicData always
		/// has a parent to attach to.
		/// </summary>
		private static void LoadGraphicElement(XmlPartManagerBase partManager)
		{
			CT_GraphicalObjectFrame graphicalObjectFrame = partManager.ContextStack.Get<CT_GraphicalObjectFrame>();

			// CT_GraphicalObjectFrame is optional because AlternateContent/Slicer isn't a CT_GraphicalObjectFrame.
			CT_GraphicalObject graphicalObject = new CT_GraphicalObject();
			if (graphicalObjectFrame != null)
				graphicalObjectFrame.Graphic = graphicalObject;
			partManager.ContextStack.Push(graphicalObject);
		}

		/// <summary>
		/// Creates graphicData with its uri on the nearest graphic object and pushes it. The uri is
		/// stored before any chart, chartex or slicer child loads, which LoadChartElement relies on
		/// when choosing its key.
		/// </summary>
		private static void LoadGraphicDataElement(XmlPartManagerBase partManager)
		{
			CT_GraphicalObject graphicalObject = partManager.ContextStack.Get<CT_GraphicalObject>();
			if (graphicalObject == null)
				return; //err

			string uri;
			DrawingMLMain.ReadGraphicDataElement(partManager, out uri);

			CT_GraphicalObjectData graphicalObjectData = new CT_GraphicalObjectData
			{
				Uri = uri
			};
			graphicalObject.GraphicData = graphicalObjectData;
			partManager.ContextStack.Push(graphicalObjectData);
		}

		/// <summary>
		/// Builds a graphic frame from macro and fPublished read through the document's drawing
		/// namespace. Like other top-level drawing objects it is added to the nearest shapes owner
		/// when there is one and pushed in every case.
		/// </summary>
		private static void LoadGraphicFrameElement(XmlPartManagerBase partManager)
		{
			IShapesOwner shapesOwner = partManager.ContextStack.Get<IShapesOwner>();

			string macro;
			bool fPublished;
			partManager.DocumentManager.DrawingPropertiesNamespace.ReadGraphicFrameElement(partManager, out macro, out fPublished);

			// add to the ctx stack so the attributes may be loaded
			CT_GraphicalObjectFrame graphicalObjectFrame = new CT_GraphicalObjectFrame
			{
				Macro = macro, 
				FPublished = fPublished
			};
			if (shapesOwner != null)
				shapesOwner.AddShape(partManager.DocumentManager, graphicalObjectFrame);
			partManager.ContextStack.Push(graphicalObjectFrame);
		}

		/// <summary>
		/// Handles graphicFrameLocks only as a support check. It searches the current element's
		/// attributes for the one whose strict qualified name is the isSupported extension name and
		/// parses it as an on/off value; when that attribute's value is null or parses as false,
		/// the document manager is notified through OnUnsupportedContentDetected. No locking object
		/// is built and nothing is pushed.
		/// </summary>
		private static void LoadGraphicFrameLocksElement(XmlPartManagerBase partManager)
		{
			// Comparing strict qualified names makes the match independent of the prefix the
			// document bound to the extension namespace.
			var isSupported = partManager.XmlReadManager.CurrentElementAttributes.FirstOrDefault(v => v.AttributeName.GetStrictQualifiedName(partManager.DocumentManager) == "http://schemas.infragistics.com/officeExtensions/isSupported");
			if (isSupported.Value == null || !ST_OnOff.ParseBool(isSupported.Value))
				partManager.DocumentManager.OnUnsupportedContentDetected();
			return;
		}

		/// <summary>
		/// gray has no value; a ColorTransform_Gray marker is appended to the nearest color choice.
		/// </summary>
		private static void LoadGrayElement(XmlPartManagerBase partManager)
		{
			EG_ColorChoice appendParent = partManager.ContextStack.Get<EG_ColorChoice>();
			if (appendParent == null)
				return;

			appendParent.ColorTransforms.Add(new ColorTransform_Gray());
		}

		/// <summary>
		/// Green, greenMod and greenOff follow the blue pattern: an ST_Percentage is read and the
		/// matching transform appended to the nearest color choice.
		/// </summary>
		private static void LoadGreenElement(XmlPartManagerBase partManager)
		{
			EG_ColorChoice appendParent = partManager.ContextStack.Get<EG_ColorChoice>();
			if (appendParent == null)
				return;

			ST_Percentage value;
			DrawingMLMain.ReadGreenElement(partManager,out value);
			appendParent.ColorTransforms.Add(new ColorTransform_Green {Value = value});
		}

		private static void LoadGreenModElement(XmlPartManagerBase partManager)
		{
			EG_ColorChoice appendParent = partManager.ContextStack.Get<EG_ColorChoice>();
			if (appendParent == null)
				return;

			ST_Percentage value;
			DrawingMLMain.ReadGreenModElement(partManager,out value);
			appendParent.ColorTransforms.Add(new ColorTransform_GreenMod {Value = value});
		}

		private static void LoadGreenOffElement(XmlPartManagerBase partManager)
		{
			EG_ColorChoice appendParent = partManager.ContextStack.Get<EG_ColorChoice>();
			if (appendParent == null)
				return;

			ST_Percentage value;
			DrawingMLMain.ReadGreenOffElement(partManager,out value);
			appendParent.ColorTransforms.Add(new ColorTransform_GreenOff {Value = value});
		}

		/// <summary>
		/// Goes through ApplyFillProperties, so the group fill attaches only when shape properties
		/// are on top of the stack. On save the visitor writes nothing for CT_GroupFillProperties.
		/// </summary>
		private static void LoadGroupFillElement(XmlPartManagerBase partManager)
		{
			CT_GroupFillProperties groupFillProperties = new CT_GroupFillProperties();
			ApplyFillProperties(partManager, groupFillProperties);
			partManager.ContextStack.Push(groupFillProperties);
		}

		/// <summary>
		/// Builds a group shape with no attributes, adds it to the nearest shapes owner if one is
		/// found, and pushes it as the context for nvGrpSpPr and grpSpPr. SaveGrpSpElement later
		/// writes its Shapes list after those two.
		/// </summary>
		private static void LoadGrpSpElement(XmlPartManagerBase partManager)
		{
			IShapesOwner shapesOwner = partManager.ContextStack.Get<IShapesOwner>();

			CT_GroupShape groupShape = new CT_GroupShape();
			if (shapesOwner != null)
				shapesOwner.AddShape(partManager.DocumentManager, groupShape);
			partManager.ContextStack.Push(groupShape);
		}

		/// <summary>
		/// Copies the seven group lock flags, read through the document's drawing namespace, onto
		/// the nearest group non-visual properties and pushes them; the bool out arguments are
		/// positional like the other lock readers.
		/// </summary>
		private static void LoadGrpSpLocksElement(XmlPartManagerBase partManager)
		{
			CT_NonVisualGroupDrawingShapeProps nonVisualGroupDrawingShapeProps = partManager.ContextStack.Get<CT_NonVisualGroupDrawingShapeProps>();
			if (nonVisualGroupDrawingShapeProps == null)
				return; //err

			bool noGrp;
			bool noUngrp;
			bool noSelect;
			bool noRot;
			bool noChangeAspect;
			bool noMove;
			bool noResize;
			partManager.DocumentManager.DrawingPropertiesNamespace.ReadGrpSpLocksElement(partManager, out noGrp, out noUngrp, out noSelect, out noRot, out noChangeAspect, out noMove, out noResize);

			CT_GroupLocking groupLocking = new CT_GroupLocking
			{
				NoGrp = noGrp, 
				NoUngrp = noUngrp, 
				NoSelect = noSelect, 
				NoRot = noRot, 
				NoChangeAspect = noChangeAspect, 
				NoMove = noMove, 
				NoResize = noResize
			};
			nonVisualGroupDrawingShapeProps.GrpSpLocks = groupLocking;
			partManager.ContextStack.Push(groupLocking);
		}

		/// <summary>
		/// Stores bwMode on new group shape properties of the nearest group shape and pushes them,
		/// so an xfrm inside grpSpPr reaches the group branch of LoadXfrmElement.
		/// </summary>
		private static void LoadGrpSpPrElement(XmlPartManagerBase partManager)
		{
			CT_GroupShape groupShape = partManager.ContextStack.Get<CT_GroupShape>();
			if (groupShape == null)
				return; //err

			ST_BlackWhiteMode? groupShapeProperties_BwMode;
			partManager.DocumentManager.DrawingPropertiesNamespace.ReadGrpSpPrElement(partManager, out groupShapeProperties_BwMode);
			CT_GroupShapeProperties groupShapeProperties = new CT_GroupShapeProperties
			{
				BwMode = groupShapeProperties_BwMode
			};
			groupShape.GrpSpPr = groupShapeProperties;
			partManager.ContextStack.Push(groupShapeProperties);
		}

		/// <summary>
		/// Builds the head end of the nearest line properties; type, w and len stay null when
		/// absent. tailEnd differs only in the reader it uses and the property it sets.
		/// </summary>
		private static void LoadHeadEndElement(XmlPartManagerBase partManager)
		{
			CT_LineProperties lineProperties = partManager.ContextStack.Get<CT_LineProperties>();
			if (lineProperties == null)
				return; //err

			ST_LineEndType? lineEndProperties_Type;
			ST_LineEndWidth? lineEndProperties_W;
			ST_LineEndLength? lineEndProperties_Len;
			DrawingMLMain.ReadHeadEndElement(partManager, out lineEndProperties_Type, out lineEndProperties_W, out lineEndProperties_Len);

			CT_LineEndProperties lineEndProperties = new CT_LineEndProperties
			{
				Type = lineEndProperties_Type, 
				W = lineEndProperties_W, 
				Len = lineEndProperties_Len
			};
			lineProperties.HeadEnd = lineEndProperties;
			partManager.ContextStack.Push(lineEndProperties);
		}

		/// <summary>
		/// hue reads an ST_PositiveFixedAngle; hueMod and hueOff read a percentage and an ST_Angle,
		/// each appended as its own transform type.
		/// </summary>
		private static void LoadHueElement(XmlPartManagerBase partManager)
		{
			EG_ColorChoice appendParent = partManager.ContextStack.Get<EG_ColorChoice>();
			if (appendParent == null)
				return;

			ST_PositiveFixedAngle value;
			DrawingMLMain.ReadHueElement(partManager,out value);
			appendParent.ColorTransforms.Add(new ColorTransform_Hue {Value = value});
		}

		/// <summary>
		/// Same append-to-nearest-choice pattern, with a positive-percentage value.
		/// </summary>
		private static void LoadHueModElement(XmlPartManagerBase partManager)
		{
			EG_ColorChoice appendParent = partManager.ContextStack.Get<EG_ColorChoice>();
			if (appendParent == null)
				return;

			ST_PositivePercentage value;
			DrawingMLMain.ReadHueModElement(partManager,out value);
			appendParent.ColorTransforms.Add(new ColorTransform_HueMod {Value = value});
		}

		/// <summary>
		/// Offset variant of the hue transform, read as an ST_Angle.
		/// </summary>
		private static void LoadHueOffElement(XmlPartManagerBase partManager)
		{
			EG_ColorChoice appendParent = partManager.ContextStack.Get<EG_ColorChoice>();
			if (appendParent == null)
				return;

			ST_Angle value;
			DrawingMLMain.ReadHueOffElement(partManager,out value);
			appendParent.ColorTransforms.Add(new ColorTransform_HueOff {Value = value});
		}

		/// <summary>
		/// inv carries no value and is appended as a ColorTransform_Inv marker.
		/// </summary>
		private static void LoadInvElement(XmlPartManagerBase partManager)
		{
			EG_ColorChoice appendParent = partManager.ContextStack.Get<EG_ColorChoice>();
			if (appendParent == null)
				return;

			appendParent.ColorTransforms.Add(new ColorTransform_Inv());
		}

		/// <summary>
		/// Latin font of the nearest text character properties; same shape as the Ea loader, with a
		/// non-nullable charset.
		/// </summary>
		private static void LoadLatinElement(XmlPartManagerBase partManager)
		{
			CT_TextCharacterProperties textCharacterProperties = partManager.ContextStack.Get<CT_TextCharacterProperties>();
			if (textCharacterProperties == null)
				return; //err

			string typeface;
			ST_Panose panose;
			sbyte? textFont_PitchFamily;
			sbyte textFont_Charset;
			DrawingMLMain.ReadLatinElement(partManager, out typeface, out panose, out textFont_PitchFamily, out textFont_Charset);

			CT_TextFont textFont = new CT_TextFont
			{
				Typeface = typeface, 
				Panose = panose, 
				PitchFamily = textFont_PitchFamily, 
				Charset = textFont_Charset
			};
			textCharacterProperties.Latin = textFont;
			partManager.ContextStack.Push(textFont);
		}

		/// <summary>
		/// Line properties go to shape properties first; text character properties are looked up
		/// only when no CT_ShapeProperties is found. With neither, the element is ignored and
		/// nothing is pushed, so fill, headEnd and tailEnd children find no CT_LineProperties of
		/// their own.
		/// </summary>
		private static void LoadLnElement(XmlPartManagerBase partManager)
		{
			CT_ShapeProperties shapeProperties = partManager.ContextStack.Get<CT_ShapeProperties>();
			// The second lookup runs only when the first fails, which is also why
			// textCharacterProperties is known to be non-null in the else branch below.
			CT_TextCharacterProperties textCharacterProperties = shapeProperties == null ? partManager.ContextStack.Get<CT_TextCharacterProperties>() : null;
			if (shapeProperties == null && textCharacterProperties == null)
				return; //err

			ST_LineWidth? lineProperties_W;
			ST_LineCap? lineProperties_Cap;
			ST_CompoundLine? lineProperties_Cmpd;
			ST_PenAlignment? lineProperties_Algn;
			DrawingMLMain.ReadLnElement(partManager, out lineProperties_W, out lineProperties_Cap, out lineProperties_Cmpd, out lineProperties_Algn);

			CT_LineProperties lineProperties = new CT_LineProperties
			{
				W = lineProperties_W, 
				Cap = lineProperties_Cap, 
				Cmpd = lineProperties_Cmpd, 
				Algn = lineProperties_Algn
			};

			if (shapeProperties != null)
			{
				shapeProperties.Ln = lineProperties;
			}
			else
				textCharacterProperties.Ln = lineProperties;

			// Pushed so the line's fill loads through ApplyFillOrLineFillProperties, which finds
			// these line properties on top of the stack.
			partManager.ContextStack.Push(lineProperties);
		}

		/// <summary>
		/// Line counterpart of LoadEffectRefElement; SaveStyleElement writes LnRef first.
		/// </summary>
		private static void LoadLnRefElement(XmlPartManagerBase partManager)
		{
			CT_ShapeStyle shapeStyle = partManager.ContextStack.Get<CT_ShapeStyle>();
			if (shapeStyle == null)
				return; //err

			uint idx;
			DrawingMLMain.ReadLnRefElement(partManager,out idx);
			CT_StyleMatrixReference lnRef = new CT_StyleMatrixReference
			{
				Idx = idx
			};
			shapeStyle.LnRef = lnRef;
			partManager.ContextStack.Push(lnRef);
		}

		/// <summary>
		/// Creates the text body's list style and pushes it so lvl1pPr can attach.
		/// </summary>
		private static void LoadLstStyleElement(XmlPartManagerBase partManager)
		{
			CT_TextBody textBody = partManager.ContextStack.Get<CT_TextBody>();
			if (textBody == null)
				return; //err

			CT_TextListStyle textListStyle = new CT_TextListStyle();
			textBody.LstStyle = textListStyle;
			partManager.ContextStack.Push(textListStyle);
		}

		/// <summary>
		/// Unlike pPr, the paragraph properties here are built by
		/// CT_TextParagraphProperties.Read_CT_TextParagraphProperties from the current element.
		/// They are stored as level 1 of the list style and pushed so a defRPr inside them can
		/// attach.
		/// </summary>
		private static void LoadLvl1pPrElement(XmlPartManagerBase partManager)
		{
			CT_TextListStyle textListStyle = partManager.ContextStack.Get<CT_TextListStyle>();
			if (textListStyle == null)
				return; //err

			CT_TextParagraphProperties textParagraphProperties = CT_TextParagraphProperties.Read_CT_TextParagraphProperties(partManager);
			textListStyle.Lvl1pPr = textParagraphProperties;
			partManager.ContextStack.Push(textParagraphProperties);
		}

		/// <summary>
		/// Default run properties of a paragraph-properties object, read with the same reader as
		/// rPr; the element name passed last tells the reader which element it is parsing. The
		/// result is pushed so fonts, ln and fills inside defRPr attach to it.
		/// </summary>
		private static void LoadDefRPrElement(XmlPartManagerBase partManager)
		{
			CT_TextParagraphProperties textParagraphProperties = partManager.ContextStack.Get<CT_TextParagraphProperties>();
			if (textParagraphProperties == null)
				return; //err

			bool? kumimoji;
			string lang;
			string altLang;
			ST_TextFontSize? sz;
			bool? b;
			bool? i;
			ST_TextUnderlineType? u;
			ST_TextStrikeType? strike;
			int? kern;
			ST_TextCapsType? cap;
			ST_TextPoint? spc;
			bool? normalizeH;
			ST_Percentage? baseline;
			bool? noProof;
			bool? dirty;
			bool? err;
			bool? smtClean;
			uint? smtId;
			string bmk;
			// The nineteen out arguments are positional and must follow ReadRPrElement's parameter
			// order.
			DrawingMLMain.ReadRPrElement(partManager, out kumimoji, out lang, out altLang, out sz, out b, out i, out u, out strike, out kern, out cap, out spc, out normalizeH, out baseline, out noProof, out dirty, out err, out smtClean, out smtId, out bmk, DrawingMLMain.Namespace + "defRPr", true);

			// Sz is converted from ST_TextFontSize? to int? on the way in and back in
			// SaveRPrElement; a missing sz stays null rather than becoming a default size.
			CT_TextCharacterProperties textCharacterProperties = new CT_TextCharacterProperties
			{
				Kumimoji = kumimoji, 
				Lang = lang, 
				AltLang = altLang, 
				Sz = sz.HasValue ? (int?) sz.Value : null, 
				B = b, 
				I = i, 
				U = u, 
				Strike = strike, 
				Kern = kern, 
				Cap = cap, 
				Spc = spc, 
				NormalizeH = normalizeH, 
				Baseline = baseline, 
				NoProof = noProof, 
				Dirty = dirty, 
				Err = err, 
				SmtClean = smtClean, 
				SmtId = smtId, 
				Bmk = bmk
			};
			textParagraphProperties.DefRPr = textCharacterProperties;
			partManager.ContextStack.Push(textCharacterProperties);
		}

		/// <summary>
		/// lum, lumMod and lumOff each read an ST_Percentage and append their own transform type to
		/// the nearest color choice.
		/// </summary>
		private static void LoadLumElement(XmlPartManagerBase partManager)
		{
			EG_ColorChoice appendParent = partManager.ContextStack.Get<EG_ColorChoice>();
			if (appendParent == null)
				return;

			ST_Percentage value;
			DrawingMLMain.ReadLumElement(partManager,out value);
			appendParent.ColorTransforms.Add(new ColorTransform_Lum {Value = value});
		}

		/// <summary>
		/// Modifier variant of the luminance transform; saved back as lumMod.
		/// </summary>
		private static void LoadLumModElement(XmlPartManagerBase partManager)
		{
			EG_ColorChoice appendParent = partManager.ContextStack.Get<EG_ColorChoice>();
			if (appendParent == null)
				return;

			ST_Percentage value;
			DrawingMLMain.ReadLumModElement(partManager,out value);
			appendParent.ColorTransforms.Add(new ColorTransform_LumMod {Value = value});
		}

		/// <summary>
		/// Offset variant; saved back as lumOff.
		/// </summary>
		private static void LoadLumOffElement(XmlPartManagerBase partManager)
		{
			EG_ColorChoice appendParent = partManager.ContextStack.Get<EG_ColorChoice>();
			if (appendParent == null)
				return;

			ST_Percentage value;
			DrawingMLMain.ReadLumOffElement(partManager,out value);
			appendParent.ColorTransforms.Add(new ColorTransform_LumOff {Value = value});
		}

		/// <summary>
		/// Goes through ApplyFillOrLineFillProperties, so the same element means no line fill under
		/// ln, no area fill under spPr and no text fill under rPr, chosen by what is on top of the
		/// stack.
		/// </summary>
		private static void LoadNoFillElement(XmlPartManagerBase partManager)
		{
			CT_NoFillProperties noFillProperties = new CT_NoFillProperties();
			ApplyFillOrLineFillProperties(partManager, noFillProperties);
			partManager.ContextStack.Push(noFillProperties);
		}

		/// <summary>
		/// Creates the connector's non-visual container and pushes it for cNvPr and cNvCxnSpPr.
		/// </summary>
		private static void LoadNvCxnSpPrElement(XmlPartManagerBase partManager)
		{
			CT_Connector connector = partManager.ContextStack.Get<CT_Connector>();
			if (connector == null)
				return; //err

			CT_ConnectorNonVisual connectorNonVisual = new CT_ConnectorNonVisual();
			connector.NvCxnSpPr = connectorNonVisual;
			partManager.ContextStack.Push(connectorNonVisual);
		}

		/// <summary>
		/// Creates the frame's non-visual container and pushes it for cNvPr and cNvGraphicFramePr.
		/// </summary>
		private static void LoadNvGraphicFramePrElement(XmlPartManagerBase partManager)
		{
			CT_GraphicalObjectFrame graphicalObjectFrame = partManager.ContextStack.Get<CT_GraphicalObjectFrame>();
			if (graphicalObjectFrame == null)
				return; //err

			CT_GraphicalObjectFrameNonVisual graphicalObjectFrameNonVisual = new CT_GraphicalObjectFrameNonVisual();
			graphicalObjectFrame.NvGraphicFramePr = graphicalObjectFrameNonVisual;
			partManager.ContextStack.Push(graphicalObjectFrameNonVisual);
		}

		/// <summary>
		/// Creates the group's non-visual container and pushes it for cNvPr and cNvGrpSpPr.
		/// </summary>
		private static void LoadNvGrpSpPrElement(XmlPartManagerBase partManager)
		{
			CT_GroupShape groupShape = partManager.ContextStack.Get<CT_GroupShape>();
			if (groupShape == null)
				return; //err

			CT_GroupShapeNonVisual groupShapeNonVisual = new CT_GroupShapeNonVisual();
			groupShape.NvGrpSpPr = groupShapeNonVisual;
			partManager.ContextStack.Push(groupShapeNonVisual);
		}

		/// <summary>
		/// Creates the picture's non-visual container and pushes it for cNvPr and cNvPicPr.
		/// </summary>
		private static void LoadNvPicPrElement(XmlPartManagerBase partManager)
		{
			CT_Picture picture = partManager.ContextStack.Get<CT_Picture>();
			if (picture == null)
				return; //err

			CT_PictureNonVisual pictureNonVisual = new CT_PictureNonVisual();
			picture.NvPicPr = pictureNonVisual;
			partManager.ContextStack.Push(pictureNonVisual);
		}

		/// <summary>
		/// Creates the shape's non-visual container and pushes it for cNvPr and cNvSpPr.
		/// </summary>
		private static void LoadNvSpPrElement(XmlPartManagerBase partManager)
		{
			CT_Shape shape = partManager.ContextStack.Get<CT_Shape>();
			if (shape == null)
				return; //err

			CT_ShapeNonVisual shapeNonVisual = new CT_ShapeNonVisual();
			shape.NvSpPr = shapeNonVisual;
			partManager.ContextStack.Push(shapeNonVisual);
		}

		/// <summary>
		/// Stores x and y as the Offset of the nearest CT_Transform2D and pushes the point;
		/// SaveXfrmElement writes off before ext.
		/// </summary>
		private static void LoadOffElement(XmlPartManagerBase partManager)
		{
			CT_Transform2D transform2D = partManager.ContextStack.Get<CT_Transform2D>();
			if (transform2D == null)
				return; //err

			ST_Coordinate point2D_X;
			ST_Coordinate point2D_Y;
			DrawingMLMain.ReadOffElement(partManager,out point2D_X, out point2D_Y);

			CT_Point2D point2D = new CT_Point2D
			{
				X = point2D_X, 
				Y = point2D_Y
			};
			transform2D.Offset = point2D;
			partManager.ContextStack.Push(point2D);
		}

		/// <summary>
		/// Appends a paragraph to the text body's P list and pushes it. Paragraphs keep document
		/// order, and SaveTxBodyElement writes them after bodyPr in that order.
		/// </summary>
		private static void LoadPElement(XmlPartManagerBase partManager)
		{
			CT_TextBody textBody = partManager.ContextStack.Get<CT_TextBody>();
			if (textBody == null)
				return; //err

			CT_TextParagraph textParagraph = new CT_TextParagraph();
			textBody.P.Add(textParagraph);
			partManager.ContextStack.Push(textParagraph);
		}

		/// <summary>
		/// Builds a picture from macro and fPublished, adds it to the nearest shapes owner if any,
		/// and pushes it; while it is on the stack, blipFill takes the picture branch of
		/// LoadBlipFillElement.
		/// </summary>
		private static void LoadPicElement(XmlPartManagerBase partManager)
		{
			IShapesOwner shapesOwner = partManager.ContextStack.Get<IShapesOwner>();

			string macro;
			bool fPublished;
			partManager.DocumentManager.DrawingPropertiesNamespace.ReadPicElement(partManager, out macro, out fPublished);

			// add to the ctx stack so the attributes may be loaded
			CT_Picture picture = new CT_Picture
			{
				Macro = macro, 
				FPublished = fPublished
			};
			if (shapesOwner != null)
				shapesOwner.AddShape(partManager.DocumentManager, picture);
			partManager.ContextStack.Push(picture);
		}

		/// <summary>
		/// Copies eleven picture lock flags onto the nearest non-visual picture properties. They
		/// are read through DrawingMLMain, while cxnSpLocks and grpSpLocks are read through the
		/// document's drawing namespace.
		/// </summary>
		private static void LoadPicLocksElement(XmlPartManagerBase partManager)
		{
			CT_NonVisualPictureProperties nonVisualPictureProperties = partManager.ContextStack.Get<CT_NonVisualPictureProperties>();
			if (nonVisualPictureProperties == null)
				return; //err

			bool noGrp;
			bool noSelect;
			bool noRot;
			bool noChangeAspect;
			bool noMove;
			bool noResize;
			bool noEditPoints;
			bool noAdjustHandles;
			bool noChangeArrowheads;
			bool noChangeShapeType;
			bool noCrop;
			DrawingMLMain.ReadPicLocksElement(partManager, out noGrp, out noSelect, out noRot, out noChangeAspect, out noMove, out noResize, out noEditPoints, out noAdjustHandles, out noChangeArrowheads, out noChangeShapeType, out noCrop);

			CT_PictureLocking pictureLocking = new CT_PictureLocking
			{
				NoGrp = noGrp, 
				NoSelect = noSelect, 
				NoRot = noRot, 
				NoChangeAspect = noChangeAspect, 
				NoMove = noMove, 
				NoResize = noResize, 
				NoEditPoints = noEditPoints, 
				NoAdjustHandles = noAdjustHandles, 
				NoChangeArrowheads = noChangeArrowheads, 
				NoChangeShapeType = noChangeShapeType, 
				NoCrop = noCrop
			};
			nonVisualPictureProperties.PicLocks = pictureLocking;
			partManager.ContextStack.Push(pictureLocking);
		}

		/// <summary>
		/// Builds the paragraph properties of the nearest paragraph from its eleven attributes and
		/// pushes them, so a defRPr inside pPr attaches here; SavePElement writes pPr before the
		/// runs.
		/// </summary>
		private static void LoadPPrElement(XmlPartManagerBase partManager)
		{
			CT_TextParagraph textParagraph = partManager.ContextStack.Get<CT_TextParagraph>();
			if (textParagraph == null)
				return; //err

			ST_TextMargin? textParagraphProperties_MarL;
			ST_TextMargin? textParagraphProperties_MarR;
			ST_TextIndentLevelType? textParagraphProperties_Lvl;
			ST_TextIndent? textParagraphProperties_Indent;
			ST_TextAlignType? textParagraphProperties_Algn;
			ST_Coordinate32? textParagraphProperties_DefTabSz;
			bool? textParagraphProperties_Rtl;
			bool? textParagraphProperties_EaLnBrk;
			ST_TextFontAlignType? textParagraphProperties_FontAlgn;
			bool? textParagraphProperties_LatinLnBrk;
			bool? textParagraphProperties_HangingPunct;
			// Positional out arguments again; MarL and MarR share a type, so their order matters.
			DrawingMLMain.ReadPPrElement(partManager, out textParagraphProperties_MarL, out textParagraphProperties_MarR, out textParagraphProperties_Lvl, out textParagraphProperties_Indent, out textParagraphProperties_Algn, out textParagraphProperties_DefTabSz, out textParagraphProperties_Rtl, out textParagraphProperties_EaLnBrk, out textParagraphProperties_FontAlgn, out textParagraphProperties_LatinLnBrk, out textParagraphProperties_HangingPunct);

			CT_TextParagraphProperties textParagraphProperties = new CT_TextParagraphProperties
			{
				MarL = textParagraphProperties_MarL, 
				MarR = textParagraphProperties_MarR, 
				Lvl = textParagraphProperties_Lvl, 
				Indent = textParagraphProperties_Indent, 
				Algn = textParagraphProperties_Algn, 
				DefTabSz = textParagraphProperties_DefTabSz, 
				Rtl = textParagraphProperties_Rtl, 
				EaLnBrk = textParagraphProperties_EaLnBrk, 
				FontAlgn = textParagraphProperties_FontAlgn, 
				LatinLnBrk = textParagraphProperties_LatinLnBrk, 
				HangingPunct = textParagraphProperties_HangingPunct
			};
			textParagraph.PPr = textParagraphProperties;
			partManager.ContextStack.Push(textParagraphProperties);
		}

		/// <summary>
		/// Color choices look up no parent of their own. The preset color is pushed so its
		/// transform children find it through Get&lt;EG_ColorChoice&gt;, then
		/// ApplyColorChoiceToCurrent hands it to the nearest color owner.
		/// </summary>
		private static void LoadPrstClrElement(XmlPartManagerBase partManager)
		{
			ST_PresetColorVal val;
			DrawingMLMain.ReadPrstClrElement(partManager, out val);
			CT_PresetColor_Core prstColor = new CT_PresetColor_Core
			{
				Value = val
			};
			partManager.ContextStack.Push(prstColor);

			// If no owner is found, the color stays only on the stack and is not kept in the
			// model.
			ApplyColorChoiceToCurrent(partManager, prstColor);
		}

		/// <summary>
		/// Only full CT_ShapeProperties take a geometry: the preset is stored and the geometry
		/// pushed so avLst can attach. Geom also holds custom geometry on save, so a later geometry
		/// of either kind replaces this one.
		/// </summary>
		private static void LoadPrstGeomElement(XmlPartManagerBase partManager)
		{
			CT_ShapeProperties shapeProperties = partManager.ContextStack.Get<CT_ShapeProperties>();
			if (shapeProperties == null)
				return; //err

			ST_ShapeType val;
			DrawingMLMain.ReadPrstGeomElement(partManager, out val);

			CT_PresetGeometry2D presetGeometry2D = new CT_PresetGeometry2D
			{
				Prst = val
			};
			shapeProperties.Geom = presetGeometry2D;
			partManager.ContextStack.Push(presetGeometry2D);
		}

		/// <summary>
		/// red, redMod and redOff each read an ST_Percentage and append their own transform type to
		/// the nearest color choice.
		/// </summary>
		private static void LoadRedElement(XmlPartManagerBase partManager)
		{
			EG_ColorChoice appendParent = partManager.ContextStack.Get<EG_ColorChoice>();
			if (appendParent == null)
				return;

			ST_Percentage value;
			DrawingMLMain.ReadRedElement(partManager,out value);
			appendParent.ColorTransforms.Add(new ColorTransform_Red {Value = value});
		}

		/// <summary>
		/// Modifier variant; saved back as redMod.
		/// </summary>
		private static void LoadRedModElement(XmlPartManagerBase partManager)
		{
			EG_ColorChoice appendParent = partManager.ContextStack.Get<EG_ColorChoice>();
			if (appendParent == null)
				return;
			
			ST_Percentage value;
			DrawingMLMain.ReadRedModElement(partManager,out value);
			appendParent.ColorTransforms.Add(new ColorTransform_RedMod {Value = value});
		}

		/// <summary>
		/// Offset variant; saved back as redOff.
		/// </summary>
		private static void LoadRedOffElement(XmlPartManagerBase partManager)
		{
			EG_ColorChoice appendParent = partManager.ContextStack.Get<EG_ColorChoice>();
			if (appendParent == null)
				return;
			
			ST_Percentage value;
			DrawingMLMain.ReadRedOffElement(partManager,out value);
			appendParent.ColorTransforms.Add(new ColorTransform_RedOff {Value = value});
		}

		/// <summary>
		/// Appends a new regular run to the nearest paragraph and pushes it so rPr and t fill it;
		/// runs keep document order.
		/// </summary>
		private static void LoadRElement(XmlPartManagerBase partManager)
		{
			CT_TextParagraph textParagraph = partManager.ContextStack.Get<CT_TextParagraph>();
			if (textParagraph == null)
				return; //err

			CT_RegularTextRun regularTextRun = new CT_RegularTextRun();
			textParagraph.R.Add(regularTextRun);
			partManager.ContextStack.Push(regularTextRun);
		}

		/// <summary>
		/// Builds the run's character properties with the shared run-properties reader, passing rPr
		/// as the element name, and pushes them so fonts, ln and fills inside rPr attach.
		/// </summary>
		private static void LoadRPrElement(XmlPartManagerBase partManager)
		{
			CT_RegularTextRun regularTextRun = partManager.ContextStack.Get<CT_RegularTextRun>();
			if (regularTextRun == null)
				return; //err

			bool? kumimoji;
			string lang;
			string altLang;
			ST_TextFontSize? sz;
			bool? b;
			bool? i;
			ST_TextUnderlineType? u;
			ST_TextStrikeType? strike;
			int? kern;
			ST_TextCapsType? cap;
			ST_TextPoint? spc;
			bool? normalizeH;
			ST_Percentage? baseline;
			bool? noProof;
			bool? dirty;
			bool? err;
			bool? smtClean;
			uint? smtId;
			string bmk;
			DrawingMLMain.ReadRPrElement(partManager, out kumimoji, out lang, out altLang, out sz, out b, out i, out u, out strike, out kern, out cap, out spc, out normalizeH, out baseline, out noProof, out dirty, out err, out smtClean, out smtId, out bmk, DrawingMLMain.Namespace + "rPr", true);

			CT_TextCharacterProperties textCharacterProperties = new CT_TextCharacterProperties
			{
				Kumimoji = kumimoji, 
				Lang = lang, 
				AltLang = altLang, 
				Sz = sz.HasValue ? (int?) sz.Value : null, 
				B = b, 
				I = i, 
				U = u, 
				Strike = strike, 
				Kern = kern, 
				Cap = cap, 
				Spc = spc, 
				NormalizeH = normalizeH, 
				Baseline = baseline, 
				NoProof = noProof, 
				Dirty = dirty, 
				Err = err, 
				SmtClean = smtClean, 
				SmtId = smtId, 
				Bmk = bmk
			};
			regularTextRun.RPr = textCharacterProperties;
			partManager.ContextStack.Push(textCharacterProperties);
		}

		/// <summary>
		/// sat, satMod and satOff read an ST_Percentage and append their own transform type to the
		/// nearest color choice.
		/// </summary>
		private static void LoadSatElement(XmlPartManagerBase partManager)
		{
			EG_ColorChoice appendParent = partManager.ContextStack.Get<EG_ColorChoice>();
			if (appendParent == null)
				return;
			
			ST_Percentage value;
			DrawingMLMain.ReadSatElement(partManager,out value);
			appendParent.ColorTransforms.Add(new ColorTransform_Sat {Value = value});
		}

		/// <summary>
		/// Modifier variant; saved back as satMod.
		/// </summary>
		private static void LoadSatModElement(XmlPartManagerBase partManager)
		{
			EG_ColorChoice appendParent = partManager.ContextStack.Get<EG_ColorChoice>();
			if (appendParent == null)
				return;
			
			ST_Percentage value;
			DrawingMLMain.ReadSatModElement(partManager,out value);
			appendParent.ColorTransforms.Add(new ColorTransform_SatMod {Value = value});
		}

		/// <summary>
		/// Offset variant; saved back as satOff.
		/// </summary>
		private static void LoadSatOffElement(XmlPartManagerBase partManager)
		{
			EG_ColorChoice appendParent = partManager.ContextStack.Get<EG_ColorChoice>();
			if (appendParent == null)
				return;

			ST_Percentage value;
			DrawingMLMain.ReadSatOffElement(partManager,out value);
			appendParent.ColorTransforms.Add(new ColorTransform_SatOff {Value = value});
		}

		/// <summary>
		/// Theme color counterpart of LoadPrstClrElement: pushed for its transforms, then attached
		/// to the nearest color owner.
		/// </summary>
		private static void LoadSchemeClrElement(XmlPartManagerBase partManager)
		{
			ST_SchemeColorVal val;
			DrawingMLMain.ReadSchemeClrElement(partManager, out val);
			CT_SchemeColor schemeColor = new CT_SchemeColor
			{
				Value = val
			};
			partManager.ContextStack.Push(schemeColor);

			ApplyColorChoiceToCurrent(partManager, schemeColor);
		}

		/// <summary>
		/// Gives a newly read color choice to the first owner found, in a fixed priority: a
		/// CT_Color (blip clrFrom or clrTo), then a solid fill, then a style matrix reference
		/// (lnRef, fillRef or effectRef), then a font reference. The first match wins; for example,
		/// when a solid fill and a style reference can both be found, the solid fill gets the
		/// color. With no match the choice is referenced by nothing.
		/// </summary>
		private static void ApplyColorChoiceToCurrent(XmlPartManagerBase partManager, EG_ColorChoice colorChoice)
		{
			// Every step uses Get<T>, so an owner is matched by type wherever the lookup finds it,
			// not only at the top of the stack as in ApplyFillOrLineFillProperties.
			CT_Color color = partManager.ContextStack.Get<CT_Color>();
			if (color != null)
			{
				// Assigning replaces any earlier value, so a second color choice under the same
				// owner wins.
				color.Value = colorChoice;
				return;
			}

			CT_SolidFillProperties solidFillProperties = partManager.ContextStack.Get<CT_SolidFillProperties>();
			if (solidFillProperties != null)
			{
				solidFillProperties.Value = colorChoice;
				return;
			}

			CT_StyleMatrixReference styleMatrixReference = partManager.ContextStack.Get<CT_StyleMatrixReference>();
			if (styleMatrixReference != null)
			{
				styleMatrixReference.Color = colorChoice;
				return;
			}

			CT_FontReference fontReference = partManager.ContextStack.Get<CT_FontReference>();
			if (fontReference != null)
			{
				fontReference.Color = colorChoice;
				return;
			}
		}

		/// <summary>
		/// shade reads an ST_PositiveFixedPercentage, the same value type as tint, and appends a
		/// ColorTransform_Shade.
		/// </summary>
		private static void LoadShadeElement(XmlPartManagerBase partManager)
		{
			EG_ColorChoice appendParent = partManager.ContextStack.Get<EG_ColorChoice>();
			if (appendParent == null)
				return;

			ST_PositiveFixedPercentage value;
			DrawingMLMain.ReadShadeElement(partManager,out value);
			appendParent.ColorTransforms.Add(new ColorTransform_Shade {Value = value});
		}

		/// <summary>
		/// Records a slicer inside graphicData by name only, keyed by the slicer's strict element
		/// name; SaveGraphicDataContent writes it back through Drawing2010Slicer when the key
		/// matches.
		/// </summary>
		private static void LoadSlicerElement(XmlPartManagerBase partManager)
		{
			CT_GraphicalObjectData graphicalObjectData = partManager.ContextStack.Get<CT_GraphicalObjectData>();
			if (graphicalObjectData == null)
				return; //err

			string name;
			Drawing2010Slicer.ReadSlicerElement(partManager, out name);

			graphicalObjectData.ContentByStrictElementName.Add(Tuple.Create<string, object>("http://schemas.microsoft.com/office/drawing/2010/slicer/slicer",
				new CT_Slicer { Name = name }));
		}

		/// <summary>
		/// The solid fill is pushed after being attached so the color choice inside it finds it in
		/// ApplyColorChoiceToCurrent and becomes its Value.
		/// </summary>
		private static void LoadSolidFillElement(XmlPartManagerBase partManager)
		{
			CT_SolidFillProperties solidFillProperties = new CT_SolidFillProperties();
			ApplyFillOrLineFillProperties(partManager, solidFillProperties);
			partManager.ContextStack.Push(solidFillProperties);
		}

		/// <summary>
		/// Builds a shape from macro, textlink, fLocksText and fPublished, adds it to the nearest
		/// shapes owner if any, and pushes it for nvSpPr, spPr, style and txBody.
		/// </summary>
		private static void LoadSpElement(XmlPartManagerBase partManager)
		{
			IShapesOwner shapesOwner = partManager.ContextStack.Get<IShapesOwner>();

			string macro;
			string textlink;
			bool fLocksText;
			bool fPublished;
			partManager.DocumentManager.DrawingPropertiesNamespace.ReadSpElement(partManager, out macro, out textlink, out fLocksText, out fPublished);

			// add to the ctx stack so the attributes may be loaded
			CT_Shape shape = new CT_Shape
			{
				Macro = macro, 
				Textlink = textlink, 
				FLocksText = fLocksText, 
				FPublished = fPublished
			};
			if (shapesOwner != null)
				shapesOwner.AddShape(partManager.DocumentManager, shape);
			partManager.ContextStack.Push(shape);
		}

		/// <summary>
		/// Copies eleven shape lock flags, read through DrawingMLMain, onto the nearest non-visual
		/// shape properties and pushes the result.
		/// </summary>
		private static void LoadSpLocksElement(XmlPartManagerBase partManager)
		{
			CT_NonVisualDrawingShapeProps nonVisualDrawingShapeProps = partManager.ContextStack.Get<CT_NonVisualDrawingShapeProps>();
			if (nonVisualDrawingShapeProps == null)
				return; //err

			bool noGrp;
			bool noSelect;
			bool noRot;
			bool noChangeAspect;
			bool noMove;
			bool noResize;
			bool noEditPoints;
			bool noAdjustHandles;
			bool noChangeArrowheads;
			bool noChangeShapeType;
			bool noTextEdit;
			DrawingMLMain.ReadSpLocksElement(partManager, out noGrp, out noSelect, out noRot, out noChangeAspect, out noMove, out noResize, out noEditPoints, out noAdjustHandles, out noChangeArrowheads, out noChangeShapeType, out noTextEdit);

			CT_ShapeLocking shapeLocking = new CT_ShapeLocking
			{
				NoGrp = noGrp, 
				NoSelect = noSelect, 
				NoRot = noRot, 
				NoChangeAspect = noChangeAspect, 
				NoMove = noMove, 
				NoResize = noResize, 
				NoEditPoints = noEditPoints, 
				NoAdjustHandles = noAdjustHandles, 
				NoChangeArrowheads = noChangeArrowheads, 
				NoChangeShapeType = noChangeShapeType, 
				NoTextEdit = noTextEdit
			};
			nonVisualDrawingShapeProps.SpLocks = shapeLocking;
			partManager.ContextStack.Push(shapeLocking);
		}

		private static void LoadSpPrElement(XmlPartManagerBase partManager)
		{
			// We should get the IShapePropertiesOwner so we can load the shape properties back into the right thing.
			// For example, we may be in a group shape instead of a regular shape.
			ICT_ShapePropertiesOwner spPrOwner = partManager.ContextStack.Get<ICT_ShapePropertiesOwner>();
			if (spPrOwner == null)
				return; //err

			ST_BlackWhiteMode? shapeProperties_BwMode;
			partManager.DocumentManager.DrawingPropertiesNamespace.ReadSpPrElement(partManager, out shapeProperties_BwMode);

			CT_ShapeProperties shapeProperties = new CT_ShapeProperties
			{
				BwMode = shapeProperties_BwMode
			};
			// Replaces any SpPr the owner had; the new properties are then pushed so xfrm,
			// prstGeom, fills and ln find them.
			spPrOwner.SpPr = shapeProperties;

			partManager.ContextStack.Push(shapeProperties);
		}

		/// <summary>
		/// Stored on the blip fill itself, not on its fill mode; SaveBlipFillElement writes it
		/// after blip and before stretch.
		/// </summary>
		private static void LoadSrcRectElement(XmlPartManagerBase partManager)
		{
			CT_BlipFillProperties blipFillProperties = partManager.ContextStack.Get<CT_BlipFillProperties>();
			if (blipFillProperties == null)
				return; //err

			ST_Percentage relativeRect_L;
			ST_Percentage relativeRect_T;
			ST_Percentage relativeRect_R;
			ST_Percentage relativeRect_B;
			DrawingMLMain.ReadSrcRectElement(partManager, out relativeRect_L, out relativeRect_T, out relativeRect_R, out relativeRect_B);

			CT_RelativeRect relativeRect = new CT_RelativeRect
			{
				L = relativeRect_L, 
				T = relativeRect_T, 
				R = relativeRect_R, 
				B = relativeRect_B
			};
			blipFillProperties.SrcRect = relativeRect;
			partManager.ContextStack.Push(relativeRect);
		}

		/// <summary>
		/// Hex RGB counterpart of LoadPrstClrElement: pushed for its transforms, then attached to
		/// the nearest color owner.
		/// </summary>
		private static void LoadSrgbClrElement(XmlPartManagerBase partManager)
		{
			ST_HexColorRGB val;
			DrawingMLMain.ReadSrgbClrElement(partManager, out val);
			CT_SRgbColor srgbColor = new CT_SRgbColor
			{
				Value = val
			};
			partManager.ContextStack.Push(srgbColor);

			ApplyColorChoiceToCurrent(partManager, srgbColor);
		}

		/// <summary>
		/// Start-connection counterpart of LoadEndCxnElement; stored as StCxn and saved before
		/// endCxn.
		/// </summary>
		private static void LoadStCxnElement(XmlPartManagerBase partManager)
		{
			CT_NonVisualConnectorProperties nonVisualConnectorProperties = partManager.ContextStack.Get<CT_NonVisualConnectorProperties>();
			if (nonVisualConnectorProperties == null)
				return; //err

			uint id;
			uint idx;
			partManager.DocumentManager.DrawingPropertiesNamespace.ReadStCxnElement(partManager, out id, out idx);

			CT_Connection connection = new CT_Connection
			{
				Id = id, 
				Idx = idx
			};
			nonVisualConnectorProperties.StCxn = connection;
			partManager.ContextStack.Push(connection);
		}

		/// <summary>
		/// Creates the stretch fill mode of a blip fill and pushes it so fillRect can attach;
		/// FillMode is written through the visitor after srcRect.
		/// </summary>
		private static void LoadStretchElement(XmlPartManagerBase partManager)
		{
			CT_BlipFillProperties blipFillProperties = partManager.ContextStack.Get<CT_BlipFillProperties>();
			if (blipFillProperties == null)
				return; //err

			CT_StretchInfoProperties stretchInfoProperties = new CT_StretchInfoProperties();
			blipFillProperties.FillMode = stretchInfoProperties;
			partManager.ContextStack.Push(stretchInfoProperties);
		}

		/// <summary>
		/// Looks for any ICT_ShapeStyleOwner so one handler serves every object that has a style;
		/// the new style is pushed for lnRef, fillRef, effectRef and fontRef.
		/// </summary>
		private static void LoadStyleElement(XmlPartManagerBase partManager)
		{
			ICT_ShapeStyleOwner shapeStyleOwner = partManager.ContextStack.Get<ICT_ShapeStyleOwner>();
			if (shapeStyleOwner == null)
				return; //err

			CT_ShapeStyle shapeStyle = new CT_ShapeStyle();
			shapeStyleOwner.Style = shapeStyle;
			partManager.ContextStack.Push(shapeStyle);
		}

		/// <summary>
		/// Keeps both the system color value and lastClr; SaveSysClrElement writes both back along
		/// with any transforms.
		/// </summary>
		private static void LoadSysClrElement(XmlPartManagerBase partManager)
		{
			ST_SystemColorVal val;
			ST_HexColorRGB lastColor;
			DrawingMLMain.ReadSysClrElement(partManager, out val, out lastColor);
			CT_SysColor sysColor = new CT_SysColor
			{
				Value = val, 
				LastColor = lastColor
			};
			partManager.ContextStack.Push(sysColor);

			ApplyColorChoiceToCurrent(partManager, sysColor);
		}

		/// <summary>
		/// Tail counterpart of LoadHeadEndElement; SaveLnElement writes tailEnd after headEnd.
		/// </summary>
		private static void LoadTailEndElement(XmlPartManagerBase partManager)
		{
			CT_LineProperties lineProperties = partManager.ContextStack.Get<CT_LineProperties>();
			if (lineProperties == null)
				return; //err

			ST_LineEndType? lineEndProperties_Type;
			ST_LineEndWidth? lineEndProperties_W;
			ST_LineEndLength? lineEndProperties_Len;
			DrawingMLMain.ReadTailEndElement(partManager, out lineEndProperties_Type, out lineEndProperties_W, out lineEndProperties_Len);

			CT_LineEndProperties lineEndProperties = new CT_LineEndProperties
			{
				Type = lineEndProperties_Type, 
				W = lineEndProperties_W, 
				Len = lineEndProperties_Len
			};
			lineProperties.TailEnd = lineEndProperties;
			partManager.ContextStack.Push(lineEndProperties);
		}

		/// <summary>
		/// Sets the run's text; nothing is pushed.
		/// </summary>
		private static void LoadTElement(XmlPartManagerBase partManager)
		{
			CT_RegularTextRun regularTextRun = partManager.ContextStack.Get<CT_RegularTextRun>();
			if (regularTextRun == null)
				return; //err

			string t;
			DrawingMLMain.ReadTElement(partManager,out t);
			// A null text from the reader becomes String.Empty, so SaveRElement always passes a
			// string to WriteTElement.
			regularTextRun.T = t ?? String.Empty;
		}

		/// <summary>
		/// tint reads an ST_PositiveFixedPercentage and appends a ColorTransform_Tint.
		/// </summary>
		private static void LoadTintElement(XmlPartManagerBase partManager)
		{
			EG_ColorChoice appendParent = partManager.ContextStack.Get<EG_ColorChoice>();
			if (appendParent == null)
				return;
			
			ST_PositiveFixedPercentage value;
			DrawingMLMain.ReadTintElement(partManager,out value);
			appendParent.ColorTransforms.Add(new ColorTransform_Tint {Value = value});
		}

		/// <summary>
		/// Only a CT_Shape takes a text body here; the body is pushed for bodyPr, lstStyle and p.
		/// </summary>
		private static void LoadTxBodyElement(XmlPartManagerBase partManager)
		{
			CT_Shape shape = partManager.ContextStack.Get<CT_Shape>();

			if (shape == null)
				return; //err

			CT_TextBody textBody = new CT_TextBody();
			shape.TxBody = textBody;
			partManager.ContextStack.Push(textBody);
		}

		/// <summary>
		/// One handler for every xfrm, resolved by owner in a fixed order: graphic frame, then
		/// shape properties, then group shape properties. The frame form is read through
		/// DrawingPropertiesNamespace and the others through DrawingMLMain, matching the writer
		/// callbacks SaveGraphicFrameElement and SaveSpPrElement pass to SaveXfrmElement. With none
		/// of the three found, the attributes are read but nothing is attached or pushed.
		/// </summary>
		private static void LoadXfrmElement(XmlPartManagerBase partManager)
		{
			ST_Angle rotation;
			bool horizontalFlip;
			bool verticalFlip;

			// Checked first, so an xfrm is treated as a frame transform whenever a
			// CT_GraphicalObjectFrame is found, even if shape properties could be found as well.
			CT_GraphicalObjectFrame graphicalObjectFrame = partManager.ContextStack.Get<CT_GraphicalObjectFrame>();
			if (graphicalObjectFrame != null)
			{
				partManager.DocumentManager.DrawingPropertiesNamespace.ReadXfrmElement(partManager, out rotation, out horizontalFlip, out verticalFlip);
				CT_Transform2D transform2D = new CT_Transform2D
				{
					Rotation = rotation, 
					HorizontalFlip = horizontalFlip, 
					VerticalFlip = verticalFlip
				};
				graphicalObjectFrame.Xfrm = transform2D;
				partManager.ContextStack.Push(transform2D);
				return;
			}

			// Read before the owner is known, since both remaining branches use the same
			// DrawingMLMain reader.
			DrawingMLMain.ReadXfrmElement(partManager, out rotation, out horizontalFlip, out verticalFlip);

			var shapeProperties = partManager.ContextStack.Get<CT_ShapeProperties>();
			if (shapeProperties != null)
			{
				CT_Transform2D transform2D = new CT_Transform2D();
				transform2D.Rotation = rotation; 
				transform2D.HorizontalFlip = horizontalFlip; 
				transform2D.VerticalFlip = verticalFlip;
				shapeProperties.Xfrm = transform2D;
				partManager.ContextStack.Push(transform2D);
				return;
			}

			// Group shape properties get a CT_GroupTransform2D, the type the chOff and chExt
			// loaders look for, so those two only attach under a group's xfrm.
			var groupShapeProperties = partManager.ContextStack.Get<CT_GroupShapeProperties>();
			if (groupShapeProperties != null)
			{
				CT_GroupTransform2D transform2D = new CT_GroupTransform2D();
				transform2D.Rotation = rotation; 
				transform2D.HorizontalFlip = horizontalFlip; 
				transform2D.VerticalFlip = verticalFlip;
				groupShapeProperties.Xfrm = transform2D;
				partManager.ContextStack.Push(transform2D);
				return;
			}
		}
		#endregion //Ln

		/// <summary>
		/// Binds element names to the Load* handlers on the given part manager; every registration
		/// passes true as the third argument. DrawingML main-namespace names and the fully
		/// qualified chart, chartex and slicer names are registered unconditionally, while names
		/// taken from the document's DrawingPropertiesNamespace, such as sp, pic, spPr and the
		/// non-visual elements, are registered only when that namespace object exists.
		/// </summary>
		public static void RegisterLoadCallbacks(XmlPartManagerBase partManager)
		{
			// Names are built by prefixing the main namespace, so they match elements by namespace
			// and local name.
			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "alpha", LoadAlphaElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "alphaMod", LoadAlphaModElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "alphaOff", LoadAlphaOffElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "avLst", LoadAvLstElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "blip", LoadBlipElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "clrChange", LoadClrChangeElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "clrFrom", LoadClrFromElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "clrTo", LoadClrToElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "blipFill", LoadBlipFillElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "blue", LoadBlueElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "blueMod", LoadBlueModElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "blueOff", LoadBlueOffElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "bodyPr", LoadBodyPrElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "chExt", LoadChExtElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "chOff", LoadChOffElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "comp", LoadCompElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "cs", LoadCsElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "defRPr", LoadDefRPrElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "ea", LoadEaElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "effectRef", LoadEffectRefElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "ext", LoadExtElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "extLst", LoadExtLstElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "fillRect", LoadFillRectElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "fillRef", LoadFillRefElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "fld", LoadFldElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "fontRef", LoadFontRefElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "gd", LoadGdElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "graphic", LoadGraphicElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "graphicData", LoadGraphicDataElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "graphicFrameLocks", LoadGraphicFrameLocksElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "gray", LoadGrayElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "green", LoadGreenElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "greenMod", LoadGreenModElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "greenOff", LoadGreenOffElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "grpFill", LoadGroupFillElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "headEnd", LoadHeadEndElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "hue", LoadHueElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "hueMod", LoadHueModElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "hueOff", LoadHueOffElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "inv", LoadInvElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "latin", LoadLatinElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "ln", LoadLnElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "lnRef", LoadLnRefElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "lstStyle", LoadLstStyleElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "lum", LoadLumElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "lumMod", LoadLumModElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "lumOff", LoadLumOffElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "lvl1pPr", LoadLvl1pPrElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "noFill", LoadNoFillElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "off", LoadOffElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "p", LoadPElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "picLocks", LoadPicLocksElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "pPr", LoadPPrElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "prstClr", LoadPrstClrElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "prstGeom", LoadPrstGeomElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "r", LoadRElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "red", LoadRedElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "redMod", LoadRedModElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "redOff", LoadRedOffElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "rPr", LoadRPrElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "sat", LoadSatElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "satMod", LoadSatModElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "satOff", LoadSatOffElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "schemeClr", LoadSchemeClrElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "shade", LoadShadeElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "solidFill", LoadSolidFillElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "spLocks", LoadSpLocksElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "srcRect", LoadSrcRectElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "srgbClr", LoadSrgbClrElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "stretch", LoadStretchElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "sysClr", LoadSysClrElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "t", LoadTElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "tailEnd", LoadTailEndElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "tint", LoadTintElement, true);

			partManager.RegisterOnElementLoadedCallback(DrawingMLMain.Namespace + "xfrm", LoadXfrmElement, true);

			// Fully qualified names are used because these elements live outside the main
			// DrawingML namespace; the chartex and slicer strings must equal the keys
			// SaveGraphicDataContent compares against, or loaded content would not be written
			// back.
			partManager.RegisterOnElementLoadedCallback("http://purl.oclc.org/ooxml/drawingml/chart/chart", LoadChartElement, true);

			// Chart - Add support for round-tripping new Excel 2013 charts.
			partManager.RegisterOnElementLoadedCallback("http://schemas.microsoft.com/office/drawing/2014/chartex/chart", LoadChartElementEx, true);

			// Slicer
			partManager.RegisterOnElementLoadedCallback("http://schemas.microsoft.com/office/drawing/2010/slicer/slicer", LoadSlicerElement, true);

			// Register callbacks of the default namespace based elements
			DrawingNamespaceDefinitionBase drawingNamespace = partManager.DocumentManager.DrawingPropertiesNamespace;
			// When DrawingPropertiesNamespace is null, shapes, pictures, connectors, frames and
			// their non-visual parts get no handlers at all.
			if (drawingNamespace != null)
			{
				// blipFill and xfrm are registered a second time here under the drawing
				// namespace's names, pointing to the same handlers, which pick their branch from
				// context.
				partManager.RegisterOnElementLoadedCallback(drawingNamespace.blipFill, LoadBlipFillElement, true);

				partManager.RegisterOnElementLoadedCallback(drawingNamespace.cNvCxnSpPr, LoadCNvCxnSpPrElement, true);

				partManager.RegisterOnElementLoadedCallback(drawingNamespace.cNvGraphicFramePr, LoadCNvGraphicFramePrElement, true);

				partManager.RegisterOnElementLoadedCallback(drawingNamespace.cNvGrpSpPr, LoadCNvGrpSpPrElement, true);

				partManager.RegisterOnElementLoadedCallback(drawingNamespace.cNvPicPr, LoadCNvPicPrElement, true);

				partManager.RegisterOnElementLoadedCallback(drawingNamespace.cNvPr, LoadCNvPrElement, true);

				partManager.RegisterOnElementLoadedCallback(drawingNamespace.cNvSpPr, LoadCNvSpPrElement, true);

				partManager.RegisterOnElementLoadedCallback(drawingNamespace.cxnSp, LoadCxnSpElement, true);

				partManager.RegisterOnElementLoadedCallback(drawingNamespace.cxnSpLocks, LoadCxnSpLocksElement, true);

				partManager.RegisterOnElementLoadedCallback(drawingNamespace.endCxn, LoadEndCxnElement, true);

				partManager.RegisterOnElementLoadedCallback(drawingNamespace.graphicFrame, LoadGraphicFrameElement, true);

				partManager.RegisterOnElementLoadedCallback(drawingNamespace.grpSp, LoadGrpSpElement, true);

				partManager.RegisterOnElementLoadedCallback(drawingNamespace.grpSpLocks, LoadGrpSpLocksElement, true);

				partManager.RegisterOnElementLoadedCallback(drawingNamespace.grpSpPr, LoadGrpSpPrElement, true);

				partManager.RegisterOnElementLoadedCallback(drawingNamespace.nvCxnSpPr, LoadNvCxnSpPrElement, true);

				partManager.RegisterOnElementLoadedCallback(drawingNamespace.nvGraphicFramePr, LoadNvGraphicFramePrElement, true);

				partManager.RegisterOnElementLoadedCallback(drawingNamespace.nvGrpSpPr, LoadNvGrpSpPrElement, true);

				partManager.RegisterOnElementLoadedCallback(drawingNamespace.nvPicPr, LoadNvPicPrElement, true);

				partManager.RegisterOnElementLoadedCallback(drawingNamespace.nvSpPr, LoadNvSpPrElement, true);

				partManager.RegisterOnElementLoadedCallback(drawingNamespace.pic, LoadPicElement, true);

				partManager.RegisterOnElementLoadedCallback(drawingNamespace.sp, LoadSpElement, true);

				partManager.RegisterOnElementLoadedCallback(drawingNamespace.spPr, LoadSpPrElement, true);

				partManager.RegisterOnElementLoadedCallback(drawingNamespace.stCxn, LoadStCxnElement, true);

				partManager.RegisterOnElementLoadedCallback(drawingNamespace.style, LoadStyleElement, true);

				partManager.RegisterOnElementLoadedCallback(drawingNamespace.txBody, LoadTxBodyElement, true);

				partManager.RegisterOnElementLoadedCallback(drawingNamespace.xfrm, LoadXfrmElement, true);
			}
		}
        #endregion //CT_ShapePropertiesBase

		#region Helper Methods for Saving Drawing Content

		/// <summary>
		/// Color-transform savers share one form: a null transform writes nothing; otherwise
		/// DrawingMLMain writes the element with its value and WriteEndElement closes it at once.
		/// </summary>
		static void SaveAlphaElement(this XmlPartManagerBase partManager, ColorTransform_Alpha alpha)
		{
			if (alpha == null)
				return; //err

			DrawingMLMain.WriteAlphaElement(partManager ,alpha.Value);
			partManager.XmlWriteManager.WriteEndElement();
		}

        /// <summary>
        /// Same form as SaveAlphaElement for the alphaMod value.
        /// </summary>
        static void SaveAlphaModElement(this XmlPartManagerBase partManager, ColorTransform_AlphaMod alphaMod)
        {
            if (alphaMod == null)
                return; //err

            DrawingMLMain.WriteAlphaModElement(partManager ,alphaMod.Value);
            partManager.XmlWriteManager.WriteEndElement();
        }

		/// <summary>
		/// Same form for the alphaOff value.
		/// </summary>
		static void SaveAlphaOffElement(this XmlPartManagerBase partManager, ColorTransform_AlphaOff alphaOff)
		{
			if (alphaOff == null)
				return; //err

			DrawingMLMain.WriteAlphaOffElement(partManager ,alphaOff.Value);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes alternate content whose choices and fallback are drawing objects, each serialized
		/// through the visitor.
		/// </summary>
		static void SaveAlternateContentElement(this XmlPartManagerBase partManager, AlternateGraphicalObjectContent alternateContent)
		{
			if (alternateContent == null)
				return; //err

			// Each choice pairs its required namespaces with a deferred action, so its content is
			// written only when WriteAlternateContentElement runs that action inside the choice
			// element. A null FallbackContent is passed as a null action rather than as an empty
			// one.
			partManager.XmlWriteManager.WriteAlternateContentElement(
				from c in alternateContent.ChoicesByRequiredNamespaces
				select new AlternateContentChoice(c.Item1,
					() => c.Item2.Accept(DrawingSerializationHelper.Instance, partManager)),
				alternateContent.FallbackContent == null
					? null
					: new Action(
						() => alternateContent.FallbackContent.Accept(DrawingSerializationHelper.Instance, partManager)),
				true);
		}

		/// <summary>
		/// Writes avLst with one gd per guide in list order.
		/// </summary>
		static void SaveAvLstElement(this XmlPartManagerBase partManager, CT_GeomGuideList geomGuideList)
		{
			if (geomGuideList == null)
				return; //err

			DrawingMLMain.WriteAvLstElement(partManager);

			// The method group binds SaveGdElement as an extension on this part manager, so each
			// guide is written by the same writer.
			geomGuideList.Gd.ForEach(partManager.SaveGdElement);

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes the blip with embed, link and cState, then the optional color change, then closes
		/// the blip.
		/// </summary>
		static void SaveBlipElement(this XmlPartManagerBase partManager, CT_Blip blip)
		{
			if (blip == null)
				return; //err

			DrawingMLMain.WriteBlipElement(partManager, 
				blip.Embed,
				blip.Link,
				blip.CState);

			// clrChange is written only when ClrFrom or ClrTo exists, and each inner element also
			// needs a color Value. Example: ClrFrom set with a null Value and ClrTo null gives an
			// empty clrChange element with neither child.
			if (blip.ClrFrom != null || blip.ClrTo != null)
			{
				partManager.XmlWriteManager.WriteStartElement(DrawingMLMain.Namespace + "clrChange");

				if (blip.ClrFrom != null && blip.ClrFrom.Value != null)
				{
					partManager.XmlWriteManager.WriteStartElement(DrawingMLMain.Namespace + "clrFrom");
					// The color choice is written through the visitor, which picks the schemeClr,
					// srgbClr, sysClr or prstClr writer from its type.
					blip.ClrFrom.Value.Accept(DrawingSerializationHelper.Instance, partManager);
					partManager.XmlWriteManager.WriteEndElement();
				}

				if (blip.ClrTo != null && blip.ClrTo.Value != null)
				{
					partManager.XmlWriteManager.WriteStartElement(DrawingMLMain.Namespace + "clrTo");
					blip.ClrTo.Value.Accept(DrawingSerializationHelper.Instance, partManager);
					partManager.XmlWriteManager.WriteEndElement();
				}

				// Closes clrChange.
				partManager.XmlWriteManager.WriteEndElement();
			}
			// Closes the blip opened by WriteBlipElement.
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes blipFill, either in the document's drawing namespace when it belongs to a picture
		/// or in the main namespace otherwise, matching the two load branches.
		/// </summary>
		static void SaveBlipFillElement(this XmlPartManagerBase partManager, CT_BlipFillProperties blipFillProperties, bool isForCT_Picture = false)
		{
			if (blipFillProperties == null)
				return; //err

			// Dpi of 0 and RotWithShape of false are passed as null, the same as absent values.
			// Example: Dpi = 0 and RotWithShape = true become null and true.
			if (isForCT_Picture)
				partManager.DocumentManager.DrawingPropertiesNamespace.WriteBlipFillElement(
					partManager,
					blipFillProperties.Dpi != null && blipFillProperties.Dpi != 0 ? blipFillProperties.Dpi : null, 
					blipFillProperties.RotWithShape != null && blipFillProperties.RotWithShape != false ? blipFillProperties.RotWithShape : null);
			else
				DrawingMLMain.WriteBlipFillElement(
					partManager,
					blipFillProperties.Dpi != null && blipFillProperties.Dpi != 0 ? blipFillProperties.Dpi : null,
					blipFillProperties.RotWithShape != null && blipFillProperties.RotWithShape != false ? blipFillProperties.RotWithShape : null);

			// Children follow a fixed order: blip, srcRect, then the fill mode through the
			// visitor; each is skipped when null.
			SaveBlipElement(partManager, blipFillProperties.Blip);

			SaveSrcRectElement(partManager, blipFillProperties.SrcRect);

			if (blipFillProperties.FillMode != null)
				blipFillProperties.FillMode.Accept(DrawingSerializationHelper.Instance, partManager);

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Same form as SaveAlphaElement for the blue value.
		/// </summary>
		static void SaveBlueElement(this XmlPartManagerBase partManager, ColorTransform_Blue blue)
		{
			if (blue == null)
				return; //err

			DrawingMLMain.WriteBlueElement(partManager ,blue.Value);
			partManager.XmlWriteManager.WriteEndElement();
		}

        /// <summary>
        /// Same form for the blueMod value.
        /// </summary>
        static void SaveBlueModElement(this XmlPartManagerBase partManager, ColorTransform_BlueMod blueMod)
        {
            if (blueMod == null)
                return; //err

            DrawingMLMain.WriteBlueModElement(partManager ,blueMod.Value);
            partManager.XmlWriteManager.WriteEndElement();
        }

		/// <summary>
		/// Same form for the blueOff value.
		/// </summary>
		static void SaveBlueOffElement(this XmlPartManagerBase partManager, ColorTransform_BlueOff blueOff)
		{
			if (blueOff == null)
				return; //err

			DrawingMLMain.WriteBlueOffElement(partManager, blueOff.Value);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Passes all nineteen body properties positionally in the order the reader produced them,
		/// then closes bodyPr with no children.
		/// </summary>
		static void SaveBodyPrElement(this XmlPartManagerBase partManager, CT_TextBodyProperties textBodyProperties)
		{
			if (textBodyProperties == null)
				return; //err

			DrawingMLMain.WriteBodyPrElement(partManager ,
				textBodyProperties.Rotation ,
				textBodyProperties.ParagraphSpacing ,
				textBodyProperties.TextVerticalOverflow ,
				textBodyProperties.TextHorizontalOverflow ,
				textBodyProperties.VerticalText ,
				textBodyProperties.TextWrappingType ,
				textBodyProperties.LeftInset ,
				textBodyProperties.TopInset ,
				textBodyProperties.RightInset ,
				textBodyProperties.BottomInset ,
				textBodyProperties.NumberOfColumns ,
				textBodyProperties.SpaceBetweenColumns ,
				textBodyProperties.ColumnsRightToLeft ,
				textBodyProperties.FromWordArt ,
				textBodyProperties.Anchor ,
				textBodyProperties.AnchorCenter ,
				textBodyProperties.ForceAntiAlias ,
				textBodyProperties.TextUpright ,
				textBodyProperties.CompatibleLineSpacing);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes chExt with cx and cy and closes it.
		/// </summary>
		static void SaveChExtElement(this XmlPartManagerBase partManager, CT_PositiveSize2D positiveSize2D)
		{
			if (positiveSize2D == null)
				return; //err

			DrawingMLMain.WriteChExtElement(partManager ,positiveSize2D.CX ,positiveSize2D.CY);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes chOff with x and y and closes it.
		/// </summary>
		static void SaveChOffElement(this XmlPartManagerBase partManager, CT_Point2D point2D)
		{
			if (point2D == null)
				return; //err

			DrawingMLMain.WriteChOffElement(partManager ,point2D.X ,point2D.Y);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes the connector's non-visual properties with children in a fixed order: cxnSpLocks,
		/// stCxn, endCxn; each is skipped when null.
		/// </summary>
		static void SaveCNvCxnSpPrElement(this XmlPartManagerBase partManager, CT_NonVisualConnectorProperties nonVisualConnectorProperties)
		{
			if (nonVisualConnectorProperties == null)
				return; //err

			partManager.DocumentManager.DrawingPropertiesNamespace.WriteCNvCxnSpPrElement(partManager);
			SaveCxnSpLocksElement(partManager ,nonVisualConnectorProperties.CxnSpLocks);

			SaveStCxnElement(partManager ,nonVisualConnectorProperties.StCxn);

			SaveEndCxnElement(partManager ,nonVisualConnectorProperties.EndCxn);

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes cNvGraphicFramePr and its optional graphicFrameLocks.
		/// </summary>
		static void SaveCNvGraphicFramePrElement(this XmlPartManagerBase partManager, CT_NonVisualGraphicFrameProperties nonVisualGraphicFrameProperties)
		{
			if (nonVisualGraphicFrameProperties == null)
				return; //err

			partManager.DocumentManager.DrawingPropertiesNamespace.WriteCNvGraphicFramePrElement(partManager);
			SaveGraphicFrameLocksElement(partManager ,nonVisualGraphicFrameProperties.GraphicFrameLocks);

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes cNvGrpSpPr and its optional grpSpLocks.
		/// </summary>
		static void SaveCNvGrpSpPrElement(this XmlPartManagerBase partManager, CT_NonVisualGroupDrawingShapeProps nonVisualGroupDrawingShapeProps)
		{

			if (nonVisualGroupDrawingShapeProps == null)
				return; //err

			partManager.DocumentManager.DrawingPropertiesNamespace.WriteCNvGrpSpPrElement(partManager);
			SaveGrpSpLocksElement(partManager ,nonVisualGroupDrawingShapeProps.GrpSpLocks);

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes cNvPicPr with preferRelativeResize and its optional picLocks.
		/// </summary>
		static void SaveCNvPicPrElement(this XmlPartManagerBase partManager, CT_NonVisualPictureProperties nonVisualPictureProperties)
		{
			if (nonVisualPictureProperties == null)
				return; //err

			partManager.DocumentManager.DrawingPropertiesNamespace.WriteCNvPicPrElement(
				partManager,
				nonVisualPictureProperties.PreferRelativeResize);

			SavePicLocksElement(partManager ,nonVisualPictureProperties.PicLocks);

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes cNvPr from the five stored values and closes it without children.
		/// </summary>
		static void SaveCNvPrElement(this XmlPartManagerBase partManager, CT_NonVisualDrawingProps nonVisualDrawingProps)
		{
			if (nonVisualDrawingProps == null)
				return; //err

			partManager.DocumentManager.DrawingPropertiesNamespace.WriteCNvPrElement(
				partManager,
				nonVisualDrawingProps.Id,
				nonVisualDrawingProps.Name,
				nonVisualDrawingProps.Descr,
				nonVisualDrawingProps.Hidden,
				nonVisualDrawingProps.Title);

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes cNvSpPr with txBox and its optional spLocks.
		/// </summary>
		static void SaveCNvSpPrElement(this XmlPartManagerBase partManager, CT_NonVisualDrawingShapeProps nonVisualDrawingShapeProps)
		{
			if (nonVisualDrawingShapeProps == null)
				return; //err

			partManager.DocumentManager.DrawingPropertiesNamespace.WriteCNvSpPrElement(partManager ,nonVisualDrawingShapeProps.TxBox);
			SaveSpLocksElement(partManager ,nonVisualDrawingShapeProps.SpLocks);

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// comp has no value, so only the element itself is written.
		/// </summary>
		static void SaveCompElement(this XmlPartManagerBase partManager, ColorTransform_Comp comp)
		{
			if (comp == null)
				return; //err

			DrawingMLMain.WriteCompElement(partManager);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes the cs font; a null Charset is replaced by
		/// Drawing2010Slicer.Default_CT_TextFont_CharsetValue, so charset always gets a value on
		/// save.
		/// </summary>
		static void SaveCsElement(this XmlPartManagerBase partManager, CT_TextFont textFont)
		{
			if (textFont == null)
				return; //err

			sbyte textFont_Charset = textFont.Charset.HasValue ? textFont.Charset.Value : Drawing2010Slicer.Default_CT_TextFont_CharsetValue;
			DrawingMLMain.WriteCsElement(partManager ,
				textFont.Typeface ,
				textFont.Panose ,
				textFont.PitchFamily ,
				textFont_Charset);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Shared body of the headEnd and tailEnd savers: the callback opens the right element from
		/// type, w and len, and this method closes it; a null value writes nothing.
		/// </summary>
		static void SaveCT_LineEndPropertiesElement(this XmlPartManagerBase partManager, CT_LineEndProperties lineEndProperties, Action<XmlPartManagerBase, ST_LineEndType?, ST_LineEndWidth?, ST_LineEndLength?> saveElementCallback)
		{
			if (lineEndProperties == null)
				return; //err

			saveElementCallback(
				partManager,
				lineEndProperties.Type,
				lineEndProperties.W,
				lineEndProperties.Len);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Shared body of the fillRect and srcRect savers: the callback opens the element with the
		/// four edges, and this method closes it.
		/// </summary>
		static void SaveCT_RelativeRectElement(this XmlPartManagerBase partManager, CT_RelativeRect relativeRect, Action<XmlPartManagerBase, ST_Percentage, ST_Percentage, ST_Percentage, ST_Percentage> saveElementCallback)
		{
			if (relativeRect == null)
				return; //err

			saveElementCallback(
				partManager,
				relativeRect.L,
				relativeRect.T,
				relativeRect.R,
				relativeRect.B);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Custom geometry is written from its cached XML as-is; unlike the other savers no
		/// WriteEndElement follows.
		/// </summary>
		static void SaveCustGeomElement(this XmlPartManagerBase partManager, CT_CustomGeometry2D customGeometry2D)
		{
			if (customGeometry2D == null)
				return; //err

			partManager.XmlWriteManager.WriteRawXml(customGeometry2D.XmlCache);
		}

		/// <summary>
		/// Writes a connector with nvCxnSpPr, spPr and style in that order; fixed attribute values
		/// are passed rather than the connector's Macro and FPublished.
		/// </summary>
		static void SaveCxnSpElement(this XmlPartManagerBase partManager, CT_Connector connector)
		{
			if (connector == null)
				return; //err

			partManager.DocumentManager.DrawingPropertiesNamespace.WriteCxnSpElement(
				partManager,
				null,
				false);

			SaveNvCxnSpPrElement(partManager, connector.NvCxnSpPr);

			SaveSpPrElement(partManager, connector.SpPr);

			SaveStyleElement(partManager, connector.Style);

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Passes the ten connector lock flags positionally to the drawing-namespace writer and
		/// closes the element.
		/// </summary>
		static void SaveCxnSpLocksElement(this XmlPartManagerBase partManager, CT_ConnectorLocking connectorLocking)
		{
			if (connectorLocking == null)
				return; //err

			partManager.DocumentManager.DrawingPropertiesNamespace.WriteCxnSpLocksElement(
				partManager ,
				connectorLocking.NoGrp ,
				connectorLocking.NoSelect ,
				connectorLocking.NoRot ,
				connectorLocking.NoChangeAspect ,
				connectorLocking.NoMove ,
				connectorLocking.NoResize ,
				connectorLocking.NoEditPoints ,
				connectorLocking.NoAdjustHandles ,
				connectorLocking.NoChangeArrowheads ,
				connectorLocking.NoChangeShapeType);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Same as SaveCsElement for the ea font, with the same charset default.
		/// </summary>
		static void SaveEaElement(this XmlPartManagerBase partManager, CT_TextFont textFont)
		{

			if (textFont == null)
				return; //err

			sbyte textFont_Charset = textFont.Charset.HasValue ? textFont.Charset.Value : Drawing2010Slicer.Default_CT_TextFont_CharsetValue;
			DrawingMLMain.WriteEaElement(partManager ,
				textFont.Typeface ,
				textFont.Panose ,
				textFont.PitchFamily ,
				textFont_Charset);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes effectRef with idx and, when set, its color through the visitor.
		/// </summary>
		static void SaveEffectRefElement(this XmlPartManagerBase partManager, CT_StyleMatrixReference styleMatrixReference)
		{
			if (styleMatrixReference == null)
				return; //err

			DrawingMLMain.WriteEffectRefElement(partManager ,styleMatrixReference.Idx);

			if (styleMatrixReference.Color != null)
				styleMatrixReference.Color.Accept(DrawingSerializationHelper.Instance, partManager);

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes endCxn with id and idx and closes it.
		/// </summary>
		static void SaveEndCxnElement(this XmlPartManagerBase partManager, CT_Connection connection)
		{
			if (connection == null)
				return; //err

			partManager.DocumentManager.DrawingPropertiesNamespace.WriteEndCxnElement(
				partManager ,
				connection.Id ,
				connection.Idx);

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes ext with cx and cy and closes it.
		/// </summary>
		static void SaveExtElement(this XmlPartManagerBase partManager, CT_PositiveSize2D positiveSize2D)
		{
			if (positiveSize2D == null)
				return; //err

			DrawingMLMain.WriteExtElement(partManager ,positiveSize2D.CX ,positiveSize2D.CY);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes fillRect through the shared relative-rectangle saver.
		/// </summary>
		static void SaveFillRectElement(this XmlPartManagerBase partManager, CT_RelativeRect relativeRect)
		{
			SaveCT_RelativeRectElement(partManager, relativeRect,
				DrawingMLMain.WriteFillRectElement);
		}

		/// <summary>
		/// Writes fillRef with idx and its optional color.
		/// </summary>
		static void SaveFillRefElement(this XmlPartManagerBase partManager, CT_StyleMatrixReference styleMatrixReference)
		{
			if (styleMatrixReference == null)
				return; //err

			DrawingMLMain.WriteFillRefElement(partManager ,styleMatrixReference.Idx);

			if (styleMatrixReference.Color != null)
				styleMatrixReference.Color.Accept(DrawingSerializationHelper.Instance, partManager);

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes fontRef with idx and its optional color.
		/// </summary>
		static void SaveFontRefElement(this XmlPartManagerBase partManager, CT_FontReference fontReference)
		{
			if (fontReference == null)
				return; //err

			DrawingMLMain.WriteFontRefElement(partManager ,fontReference.Idx);

			if (fontReference.Color != null)
				fontReference.Color.Accept(DrawingSerializationHelper.Instance, partManager);

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes one gd with name and fmla and closes it.
		/// </summary>
		static void SaveGdElement(this XmlPartManagerBase partManager, CT_GeomGuide geomGuide)
		{
			if (geomGuide == null)
				return; //err

			DrawingMLMain.WriteGdElement(partManager, geomGuide.Name, geomGuide.Fmla);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes one entry of graphicData's content list, deciding by the stored object's type
		/// first and by its key second: drawing objects go through the visitor, chart references by
		/// key to the chart or chartex writer, slicers to the slicer writer. A relationship id or
		/// slicer under any other key, and objects of any other type, are skipped without output.
		/// </summary>
		public static void SaveGraphicDataContent(this XmlPartManagerBase partManager, Tuple<String, Object> contentByStrictElementName)
		{
			// Checked first, so content that is itself a drawing object, such as alternate
			// content, is written through the visitor regardless of its key.
			IGraphicalObjectContent graphicObjectContent = contentByStrictElementName.Item2 as IGraphicalObjectContent;
			if (graphicObjectContent != null)
			{
				graphicObjectContent.Accept(DrawingSerializationHelper.Instance, partManager);
				return;
			}

			CT_RelId relId = contentByStrictElementName.Item2 as CT_RelId;
			if (relId != null)
			{
				var strictElementName = contentByStrictElementName.Item1;
				// The keys compared here are the same strings LoadChartElement, LoadChartElementEx
				// and RegisterLoadCallbacks use.
				if (strictElementName == "http://purl.oclc.org/ooxml/drawingml/chart/chart") {
					DrawingMLChart.WriteChartElement(partManager, relId.Id);
					partManager.XmlWriteManager.WriteEndElement();
				}
				else if (strictElementName == "http://schemas.microsoft.com/office/drawing/2014/chartex/chart") {
					DrawingMLChart2014.WriteChartElement(partManager, relId.Id);
					partManager.XmlWriteManager.WriteEndElement();
				}
				return;
			}

			CT_Slicer slicer = contentByStrictElementName.Item2 as CT_Slicer;
			if (slicer != null)
			{
				var strictElementName = contentByStrictElementName.Item1;
				if (strictElementName == "http://schemas.microsoft.com/office/drawing/2010/slicer/slicer") {
					Drawing2010Slicer.WriteSlicerElement(partManager, slicer.Name);
					partManager.XmlWriteManager.WriteEndElement();
				}
				return;
			}
		}

		/// <summary>
		/// Writes graphicData with its uri, then every content entry in list order, then closes it.
		/// </summary>
		static void SaveGraphicDataElement(this XmlPartManagerBase partManager, CT_GraphicalObjectData graphicalObjectData)
		{
			if (graphicalObjectData == null)
				return; //err

			DrawingMLMain.WriteGraphicDataElement(partManager, graphicalObjectData.Uri);
			graphicalObjectData.ContentByStrictElementName.ForEach(partManager.SaveGraphicDataContent);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes graphic and its optional graphicData.
		/// </summary>
		public static void SaveGraphicElement(this XmlPartManagerBase partManager, CT_GraphicalObject graphicalObject)
		{
			if (graphicalObject == null)
				return; //err

			DrawingMLMain.WriteGraphicElement(partManager);

			SaveGraphicDataElement(partManager ,graphicalObject.GraphicData);

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes a graphic frame with its stored macro and fPublished, then nvGraphicFramePr, xfrm
		/// and graphic in that order.
		/// </summary>
		static void SaveGraphicFrameElement(this XmlPartManagerBase partManager, CT_GraphicalObjectFrame graphicalObjectFrame)
		{
			if (graphicalObjectFrame == null)
				return; //err

			partManager.DocumentManager.DrawingPropertiesNamespace.WriteGraphicFrameElement(
				partManager,
				graphicalObjectFrame.Macro,
				graphicalObjectFrame.FPublished);

			SaveNvGraphicFramePrElement(partManager, graphicalObjectFrame.NvGraphicFramePr);

			// The frame's xfrm is written with the drawing-namespace writer, matching the frame
			// branch of LoadXfrmElement.
			SaveXfrmElement(partManager, graphicalObjectFrame.Xfrm,
				partManager.DocumentManager.DrawingPropertiesNamespace.WriteXfrmElement);

			SaveGraphicElement(partManager ,graphicalObjectFrame.Graphic);

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes graphicFrameLocks from six flags through DrawingMLMain and closes it.
		/// </summary>
		static void SaveGraphicFrameLocksElement(this XmlPartManagerBase partManager, CT_GraphicalObjectFrameLocking graphicalObjectFrameLocking)
		{
			if (graphicalObjectFrameLocking == null)
				return; //err

			DrawingMLMain.WriteGraphicFrameLocksElement(partManager, graphicalObjectFrameLocking.NoGrp, 
				graphicalObjectFrameLocking.NoDrilldown, graphicalObjectFrameLocking.NoSelect, 
				graphicalObjectFrameLocking.NoChangeAspect, graphicalObjectFrameLocking.NoMove, 
				graphicalObjectFrameLocking.NoResize);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// gray has no value, so only the element itself is written.
		/// </summary>
		static void SaveGrayElement(this XmlPartManagerBase partManager, ColorTransform_Gray gray)
		{
			if (gray == null)
				return; //err

			DrawingMLMain.WriteGrayElement(partManager);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Same form as SaveAlphaElement for the green value.
		/// </summary>
		static void SaveGreenElement(this XmlPartManagerBase partManager, ColorTransform_Green green)
		{
			if (green == null)
				return; //err

			DrawingMLMain.WriteGreenElement(partManager, green.Value);
			partManager.XmlWriteManager.WriteEndElement();
		}

        /// <summary>
        /// Same form for the greenMod value.
        /// </summary>
        static void SaveGreenModElement(this XmlPartManagerBase partManager, ColorTransform_GreenMod greenMod)
        {
            if (greenMod == null)
                return; //err

            DrawingMLMain.WriteGreenModElement(partManager ,greenMod.Value);
            partManager.XmlWriteManager.WriteEndElement();
        }

		/// <summary>
		/// Same form for the greenOff value.
		/// </summary>
		static void SaveGreenOffElement(this XmlPartManagerBase partManager, ColorTransform_GreenOff greenOff)
		{
			if (greenOff == null)
				return; //err

			DrawingMLMain.WriteGreenOffElement(partManager ,greenOff.Value);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes a group shape with nvGrpSpPr and grpSpPr, then each child shape in list order.
		/// </summary>
		static void SaveGrpSpElement(this XmlPartManagerBase partManager, CT_GroupShape groupShape)
		{
			if (groupShape == null)
				return; //err

			partManager.DocumentManager.DrawingPropertiesNamespace.WriteGrpSpElement(partManager);

			SaveNvGrpSpPrElement(partManager, groupShape.NvGrpSpPr);

			SaveGrpSpPrElement(partManager, groupShape.GrpSpPr);

			// Child shapes go through the visitor, so a nested group reaches this method again and
			// is written recursively.
			groupShape.Shapes.ForEach((s) => s.Accept(DrawingSerializationHelper.Instance, partManager));

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Passes the seven group lock flags positionally and closes the element.
		/// </summary>
		static void SaveGrpSpLocksElement(this XmlPartManagerBase partManager, CT_GroupLocking groupLocking)
		{
			if (groupLocking == null)
				return;
			partManager.DocumentManager.DrawingPropertiesNamespace.WriteGrpSpLocksElement(
				partManager,
				groupLocking.NoGrp,
				groupLocking.NoUngrp,
				groupLocking.NoSelect,
				groupLocking.NoRot,
				groupLocking.NoChangeAspect,
				groupLocking.NoMove,
				groupLocking.NoResize);

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes group shape properties with bwMode, then the group transform, then the optional
		/// fill.
		/// </summary>
		static void SaveGrpSpPrElement(this XmlPartManagerBase partManager, CT_GroupShapeProperties groupShapeProperties)
		{
			if (groupShapeProperties == null)
				return; //err

			partManager.DocumentManager.DrawingPropertiesNamespace.WriteGrpSpPrElement(partManager, groupShapeProperties.BwMode);

			// The two-argument call resolves to the group overload of SaveXfrmElement, which also
			// writes chOff and chExt.
			SaveXfrmElement(partManager ,groupShapeProperties.Xfrm);

			if (groupShapeProperties.Fill != null)
				groupShapeProperties.Fill.Accept(DrawingSerializationHelper.Instance, partManager);

			partManager.XmlWriteManager.WriteEndElement();
		}


		/// <summary>
		/// Writes headEnd through the shared line-end saver.
		/// </summary>
		static void SaveHeadEndElement(this XmlPartManagerBase partManager, CT_LineEndProperties lineEndProperties)
		{
			SaveCT_LineEndPropertiesElement(partManager, lineEndProperties,
				DrawingMLMain.WriteHeadEndElement);
		}

		/// <summary>
		/// Same form as SaveAlphaElement for the hue value.
		/// </summary>
		static void SaveHueElement(this XmlPartManagerBase partManager, ColorTransform_Hue hue)
		{
			if (hue == null)
				return; //err

			DrawingMLMain.WriteHueElement(partManager, hue.Value);
			partManager.XmlWriteManager.WriteEndElement();
		}

        /// <summary>
        /// Same form for the hueMod value.
        /// </summary>
        static void SaveHueModElement(this XmlPartManagerBase partManager, ColorTransform_HueMod hueMod)
        {
            if (hueMod == null)
                return; //err

            DrawingMLMain.WriteHueModElement(partManager ,hueMod.Value);
            partManager.XmlWriteManager.WriteEndElement();
        }

		/// <summary>
		/// Same form for the hueOff value.
		/// </summary>
		static void SaveHueOffElement(this XmlPartManagerBase partManager, ColorTransform_HueOff hueOff)
		{
			if (hueOff == null)
				return; //err

			DrawingMLMain.WriteHueOffElement(partManager, hueOff.Value);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// inv has no value, so only the element itself is written.
		/// </summary>
		static void SaveInvElement(this XmlPartManagerBase partManager, ColorTransform_Inv inv)
		{
			if (inv == null)
				return; //err

			DrawingMLMain.WriteInvElement(partManager);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Same as SaveCsElement for the latin font, with the same charset default.
		/// </summary>
		static void SaveLatinElement(this XmlPartManagerBase partManager, CT_TextFont textFont)
		{
			if (textFont == null)
				return; //err

			sbyte textFont_Charset = textFont.Charset.HasValue ? textFont.Charset.Value : Drawing2010Slicer.Default_CT_TextFont_CharsetValue;
			DrawingMLMain.WriteLatinElement(partManager ,
				textFont.Typeface ,
				textFont.Panose ,
				textFont.PitchFamily ,
				textFont_Charset);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes ln with w, cap, cmpd and algn, then its children in a fixed order: fill, dash,
		/// join, headEnd, tailEnd.
		/// </summary>
		static void SaveLnElement(this XmlPartManagerBase partManager, CT_LineProperties lineProperties)
		{
			if (lineProperties == null)
				return; //err

			DrawingMLMain.WriteLnElement(partManager, lineProperties.W, lineProperties.Cap, lineProperties.Cmpd, lineProperties.Algn);

			if (lineProperties.Fill != null)
				lineProperties.Fill.Accept(DrawingSerializationHelper.Instance, partManager);

            // The visitor writes nothing for dash and join values, so only the fill and the two
            // line ends produce output here.
            if (lineProperties.LineDash != null)
                lineProperties.LineDash.Accept(DrawingSerializationHelper.Instance, partManager);
            
            if (lineProperties.LineJoin != null)
                lineProperties.LineJoin.Accept(DrawingSerializationHelper.Instance, partManager);

			SaveHeadEndElement(partManager, lineProperties.HeadEnd);

			SaveTailEndElement(partManager, lineProperties.TailEnd);

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes lnRef with idx and its optional color.
		/// </summary>
		static void SaveLnRefElement(this XmlPartManagerBase partManager, CT_StyleMatrixReference styleMatrixReference)
		{
			if (styleMatrixReference == null)
				return; //err

			DrawingMLMain.WriteLnRefElement(partManager, styleMatrixReference.Idx);

			if (styleMatrixReference.Color != null)
				styleMatrixReference.Color.Accept(DrawingSerializationHelper.Instance, partManager);

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Same form as SaveAlphaElement for the lum value.
		/// </summary>
		static void SaveLumElement(this XmlPartManagerBase partManager, ColorTransform_Lum lum)
		{
			if (lum == null)
				return; //err

			DrawingMLMain.WriteLumElement(partManager, lum.Value);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Same form for the lumMod value.
		/// </summary>
		static void SaveLumModElement(this XmlPartManagerBase partManager, ColorTransform_LumMod lumMod)
		{
			if (lumMod == null)
				return; //err

			DrawingMLMain.WriteLumModElement(partManager, lumMod.Value);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Same form for the lumOff value.
		/// </summary>
		static void SaveLumOffElement(this XmlPartManagerBase partManager, ColorTransform_LumOff lumOff)
		{
			if (lumOff == null)
				return; //err

			DrawingMLMain.WriteLumOffElement(partManager ,lumOff.Value);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// noFill carries nothing, so only the element itself is written.
		/// </summary>
		static void SaveNoFillElement(this XmlPartManagerBase partManager, CT_NoFillProperties noFillProperties)
		{
			if (noFillProperties == null)
				return; //err

			DrawingMLMain.WriteNoFillElement(partManager);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes nvCxnSpPr with cNvPr first and cNvCxnSpPr second; the other nv* savers use the
		/// same order for their own cNv* element.
		/// </summary>
		static void SaveNvCxnSpPrElement(this XmlPartManagerBase partManager, CT_ConnectorNonVisual connectorNonVisual)
		{
			if (connectorNonVisual == null)
				return; //err

			partManager.DocumentManager.DrawingPropertiesNamespace.WriteNvCxnSpPrElement(
				partManager);

			SaveCNvPrElement(partManager, connectorNonVisual.CNvPr);
			SaveCNvCxnSpPrElement(partManager, connectorNonVisual.CNvCxnSpPr);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes nvGraphicFramePr with cNvPr, then cNvGraphicFramePr.
		/// </summary>
		static void SaveNvGraphicFramePrElement(this XmlPartManagerBase partManager, CT_GraphicalObjectFrameNonVisual graphicalObjectFrameNonVisual)
		{
			if (graphicalObjectFrameNonVisual == null)
				return; //err

			partManager.DocumentManager.DrawingPropertiesNamespace.WriteNvGraphicFramePrElement(
				partManager);

			SaveCNvPrElement(partManager, graphicalObjectFrameNonVisual.CNvPr);
			SaveCNvGraphicFramePrElement(partManager ,graphicalObjectFrameNonVisual.CNvGraphicFramePr);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes nvGrpSpPr with cNvPr, then cNvGrpSpPr.
		/// </summary>
		static void SaveNvGrpSpPrElement(this XmlPartManagerBase partManager, CT_GroupShapeNonVisual groupShapeNonVisual)
		{
			if (groupShapeNonVisual == null)
				return; //err

			partManager.DocumentManager.DrawingPropertiesNamespace.WriteNvGrpSpPrElement(partManager);

			SaveCNvPrElement(partManager, groupShapeNonVisual.CNvPr);
			SaveCNvGrpSpPrElement(partManager, groupShapeNonVisual.CNvGrpSpPr);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes nvPicPr with cNvPr, then cNvPicPr.
		/// </summary>
		static void SaveNvPicPrElement(this XmlPartManagerBase partManager, CT_PictureNonVisual pictureNonVisual)
		{
			if (pictureNonVisual == null)
				return; //err

			partManager.DocumentManager.DrawingPropertiesNamespace.WriteNvPicPrElement(
				partManager);

			SaveCNvPrElement(partManager, pictureNonVisual.CNvPr);
			SaveCNvPicPrElement(partManager ,pictureNonVisual.CNvPicPr);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes nvSpPr with cNvPr, then cNvSpPr.
		/// </summary>
		static void SaveNvSpPrElement(this XmlPartManagerBase partManager, CT_ShapeNonVisual shapeNonVisual)
		{
			if (shapeNonVisual == null)
				return; //err

			partManager.DocumentManager.DrawingPropertiesNamespace.WriteNvSpPrElement(
				partManager);

			SaveCNvPrElement(partManager, shapeNonVisual.CNvPr);
			SaveCNvSpPrElement(partManager ,shapeNonVisual.CNvSpPr);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes off with x and y and closes it.
		/// </summary>
		static void SaveOffElement(this XmlPartManagerBase partManager, CT_Point2D point2D)
		{
			if (point2D == null)
				return; //err

			DrawingMLMain.WriteOffElement(partManager ,point2D.X ,point2D.Y);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes a paragraph with pPr first, then every run in list order.
		/// </summary>
		static void SavePElement(this XmlPartManagerBase partManager, CT_TextParagraph textParagraph)
		{
			if (textParagraph == null)
				return; //err

			DrawingMLMain.WritePElement(partManager);

			SavePPrElement(partManager ,textParagraph.PPr);

			// Runs go through the text-run visitor, which writes each CT_RegularTextRun as an r
			// element.
			textParagraph.R.ForEach((r) => r.Accept(DrawingSerializationHelper.Instance, partManager));

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes a picture with nvPicPr, blipFill and spPr in that order; fixed attribute values
		/// are passed rather than the picture's own Macro and FPublished.
		/// </summary>
		static void SavePicElement(this XmlPartManagerBase partManager, CT_Picture picture)
		{
			if (picture == null)
				return; //err

			partManager.DocumentManager.DrawingPropertiesNamespace.WritePicElement(
				partManager,
				"",
				false);

			SaveNvPicPrElement(partManager ,picture.NvPicPr);

			// The true flag selects the drawing-namespace blipFill writer, matching the picture
			// branch of LoadBlipFillElement.
			SaveBlipFillElement(partManager, picture.BlipFill, true);

			SaveSpPrElement(partManager ,picture.SpPr);

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Passes the eleven picture lock flags positionally and closes the element.
		/// </summary>
		static void SavePicLocksElement(this XmlPartManagerBase partManager, CT_PictureLocking pictureLocking)
		{
			if (pictureLocking == null)
				return; //err

			DrawingMLMain.WritePicLocksElement(partManager, pictureLocking.NoGrp, pictureLocking.NoSelect, 
				pictureLocking.NoRot, pictureLocking.NoChangeAspect, pictureLocking.NoMove, 
				pictureLocking.NoResize, pictureLocking.NoEditPoints, pictureLocking.NoAdjustHandles, 
				pictureLocking.NoChangeArrowheads, pictureLocking.NoChangeShapeType, pictureLocking.NoCrop);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Passes the eleven paragraph properties positionally and closes pPr with no children.
		/// </summary>
		static void SavePPrElement(this XmlPartManagerBase partManager, CT_TextParagraphProperties textParagraphProperties)
		{
			if (textParagraphProperties == null)
				return; //err

			DrawingMLMain.WritePPrElement(partManager ,
				textParagraphProperties.MarL ,
				textParagraphProperties.MarR ,
				textParagraphProperties.Lvl ,
				textParagraphProperties.Indent ,
				textParagraphProperties.Algn ,
				textParagraphProperties.DefTabSz ,
				textParagraphProperties.Rtl ,
				textParagraphProperties.EaLnBrk ,
				textParagraphProperties.FontAlgn ,
				textParagraphProperties.LatinLnBrk ,
				textParagraphProperties.HangingPunct);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes prstClr with its value, then its transforms in list order, then closes it.
		/// </summary>
		static void SavePrstClrElement(this XmlPartManagerBase partManager, CT_PresetColor_Core prstColor)
		{
			if (prstColor == null)
				return; //err

			DrawingMLMain.WritePrstClrElement(partManager, prstColor.Value);

			prstColor.ColorTransforms.ForEach((t) => t.Accept(DrawingSerializationHelper.Instance, partManager));

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes prstGeom with its preset and optional avLst.
		/// </summary>
		static void SavePrstGeomElement(this XmlPartManagerBase partManager, CT_PresetGeometry2D presetGeometry2D)
		{
			if (presetGeometry2D == null)
				return; //err

			DrawingMLMain.WritePrstGeomElement(partManager, presetGeometry2D.Prst);

			SaveAvLstElement(partManager ,presetGeometry2D.AvLst);

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Same form as SaveAlphaElement for the red value.
		/// </summary>
		static void SaveRedElement(this XmlPartManagerBase partManager, ColorTransform_Red red)
		{
			if (red == null)
				return; //err

			DrawingMLMain.WriteRedElement(partManager, red.Value);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Same form for the redMod value.
		/// </summary>
		static void SaveRedModElement(this XmlPartManagerBase partManager, ColorTransform_RedMod redMod)
		{
			if (redMod == null)
				return; //err

			DrawingMLMain.WriteRedModElement(partManager, redMod.Value);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Same form for the redOff value.
		/// </summary>
		static void SaveRedOffElement(this XmlPartManagerBase partManager, ColorTransform_RedOff redOff)
		{
			if (redOff == null)
				return; //err

			DrawingMLMain.WriteRedOffElement(partManager, redOff.Value);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes a run as r containing rPr and t.
		/// </summary>
		static void SaveRElement(this XmlPartManagerBase partManager, CT_RegularTextRun regularTextRun)
		{
			if (regularTextRun == null)
				return; //err

			DrawingMLMain.WriteRElement(partManager);

			SaveRPrElement(partManager ,regularTextRun.RPr);

			// WriteTElement leaves t open with its text written.
			DrawingMLMain.WriteTElement(partManager, regularTextRun.T);

			// The first call closes t and the second closes r; dropping either would leave the
			// rest of the paragraph nested inside this run.
			partManager.XmlWriteManager.WriteEndElement();
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes run properties with their nineteen attributes, then ln, fill, latin, ea and cs in
		/// that order.
		/// </summary>
		static void SaveRPrElement(this XmlPartManagerBase partManager, CT_TextCharacterProperties textCharacterProperties)
		{
			if (textCharacterProperties == null)
				return; //err

			// Sz is converted back from int? to ST_TextFontSize?; null stays null so sz is left
			// out.
			DrawingMLMain.WriteRPrElement(partManager, 
				textCharacterProperties.Kumimoji,
				textCharacterProperties.Lang, 
				textCharacterProperties.AltLang,
				textCharacterProperties.Sz != null ? (ST_TextFontSize?)textCharacterProperties.Sz.Value : null, 
				textCharacterProperties.B, 
				textCharacterProperties.I, 
				textCharacterProperties.U,
				textCharacterProperties.Strike,
				textCharacterProperties.Kern,
				textCharacterProperties.Cap,
				textCharacterProperties.Spc,
				textCharacterProperties.NormalizeH, 
				textCharacterProperties.Baseline,
				textCharacterProperties.NoProof,
				textCharacterProperties.Dirty,
				textCharacterProperties.Err,
				textCharacterProperties.SmtClean,
				textCharacterProperties.SmtId, 
				textCharacterProperties.Bmk);

			SaveLnElement(partManager ,textCharacterProperties.Ln);

			if (textCharacterProperties.Fill != null)
				textCharacterProperties.Fill.Accept(DrawingSerializationHelper.Instance, partManager);

			SaveLatinElement(partManager ,textCharacterProperties.Latin);

			SaveEaElement(partManager ,textCharacterProperties.Ea);

			SaveCsElement(partManager ,textCharacterProperties.Cs);

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Same form as SaveAlphaElement for the sat value.
		/// </summary>
		static void SaveSatElement(this XmlPartManagerBase partManager, ColorTransform_Sat sat)
		{
			if (sat == null)
				return; //err

			DrawingMLMain.WriteSatElement(partManager, sat.Value);
			partManager.XmlWriteManager.WriteEndElement();
		}

        /// <summary>
        /// Same form for the satMod value.
        /// </summary>
        static void SaveSatModElement(this XmlPartManagerBase partManager, ColorTransform_SatMod satMod)
        {
            if (satMod == null)
                return; //err

            DrawingMLMain.WriteSatModElement(partManager ,satMod.Value);
            partManager.XmlWriteManager.WriteEndElement();
        }

		/// <summary>
		/// Same form for the satOff value.
		/// </summary>
		static void SaveSatOffElement(this XmlPartManagerBase partManager, ColorTransform_SatOff satOff)
		{
			if (satOff == null)
				return; //err

			DrawingMLMain.WriteSatOffElement(partManager, satOff.Value);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes schemeClr with its value, then its transforms in list order.
		/// </summary>
		static void SaveSchemeClrElement(this XmlPartManagerBase partManager, CT_SchemeColor schemeColor)
		{
			if (schemeColor == null)
				return; //err

			DrawingMLMain.WriteSchemeClrElement(partManager, schemeColor.Value);

			schemeColor.ColorTransforms.ForEach((t) => t.Accept(DrawingSerializationHelper.Instance, partManager));

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Public entry for writing any top-level drawing object; dispatch is done by the visitor,
		/// and null writes nothing.
		/// </summary>
		public static void SaveGraphicalObjectContent(this XmlPartManagerBase partManager, IGraphicalObjectContent content)
		{
			if (content == null)
				return; //err

			content.Accept(DrawingSerializationHelper.Instance, partManager);
		}

		/// <summary>
		/// Writes solidFill and, when set, its color choice through the visitor.
		/// </summary>
		static void SaveSolidFillElement(this XmlPartManagerBase partManager, CT_SolidFillProperties solidFillProperties)
		{
			if (solidFillProperties == null)
				return; //err

			DrawingMLMain.WriteSolidFillElement(partManager);

			if (solidFillProperties.Value != null)
				solidFillProperties.Value.Accept(DrawingSerializationHelper.Instance, partManager);

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes a shape with nvSpPr, spPr, style and txBody in that order.
		/// </summary>
		static void SaveSpElement(this XmlPartManagerBase partManager, CT_Shape shape)
		{
			if (shape == null)
				return; //err

			// Fixed attribute values are passed here rather than the shape's Macro, Textlink,
			// FLocksText and FPublished.
			partManager.DocumentManager.DrawingPropertiesNamespace.WriteSpElement(
				 partManager,
				null,
				null,
				true,
				false);

			SaveNvSpPrElement(partManager, shape.NvSpPr);
			SaveSpPrElement(partManager, shape.SpPr);
			SaveStyleElement(partManager, shape.Style);
			SaveTxBodyElement(partManager, shape.TxBody);

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Passes the eleven shape lock flags positionally and closes the element.
		/// </summary>
		static void SaveSpLocksElement(this XmlPartManagerBase partManager, CT_ShapeLocking shapeLocking)
		{
			if (shapeLocking == null)
				return; //err

			DrawingMLMain.WriteSpLocksElement(partManager ,
				shapeLocking.NoGrp,
				shapeLocking.NoSelect,
				shapeLocking.NoRot,
				shapeLocking.NoChangeAspect,
				shapeLocking.NoMove,
				shapeLocking.NoResize,
				shapeLocking.NoEditPoints,
				shapeLocking.NoAdjustHandles,
				shapeLocking.NoChangeArrowheads,
				shapeLocking.NoChangeShapeType,
				shapeLocking.NoTextEdit);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes shape properties with bwMode, then xfrm, geometry, fill and ln in that order;
		/// each is skipped when null.
		/// </summary>
		static void SaveSpPrElement(this XmlPartManagerBase partManager, CT_ShapeProperties shapeProperties)
		{
			if (shapeProperties == null)
				return; //err

			partManager.DocumentManager.DrawingPropertiesNamespace.WriteSpPrElement(partManager, shapeProperties.BwMode);

			// Shape transforms use the main DrawingML writer, matching the shape-properties branch
			// of LoadXfrmElement.
			SaveXfrmElement(partManager, shapeProperties.Xfrm, DrawingMLMain.WriteXfrmElement);

			if (shapeProperties.Geom != null)
				shapeProperties.Geom.Accept(DrawingSerializationHelper.Instance, partManager);

			if (shapeProperties.Fill != null)
				shapeProperties.Fill.Accept(DrawingSerializationHelper.Instance, partManager);

			SaveLnElement(partManager ,shapeProperties.Ln);

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes srcRect through the shared relative-rectangle saver.
		/// </summary>
		static void SaveSrcRectElement(this XmlPartManagerBase partManager, CT_RelativeRect relativeRect)
		{
			SaveCT_RelativeRectElement(partManager, relativeRect,
				DrawingMLMain.WriteSrcRectElement);
		}

		/// <summary>
		/// Same form as SaveAlphaElement for the shade value.
		/// </summary>
		static void SaveShadeElement(this XmlPartManagerBase partManager, ColorTransform_Shade shade)
		{
			if (shade == null)
				return; //err

			DrawingMLMain.WriteShadeElement(partManager, shade.Value);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes srgbClr with its value, then its transforms in list order.
		/// </summary>
		static void SaveSrgbClrElement(this XmlPartManagerBase partManager, CT_SRgbColor srgbColor)
		{
			if (srgbColor == null)
				return; //err

			DrawingMLMain.WriteSrgbClrElement(partManager, srgbColor.Value);

			srgbColor.ColorTransforms.ForEach((t) => t.Accept(DrawingSerializationHelper.Instance, partManager));

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes stCxn with id and idx and closes it.
		/// </summary>
		static void SaveStCxnElement(this XmlPartManagerBase partManager, CT_Connection connection)
		{
			if (connection == null)
				return; //err

			partManager.DocumentManager.DrawingPropertiesNamespace.WriteStCxnElement(
				partManager ,
				connection.Id ,
				connection.Idx);

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes stretch and its optional fillRect.
		/// </summary>
		static void SaveStretchElement(this XmlPartManagerBase partManager, CT_StretchInfoProperties stretchInfoProperties)
		{
			if (stretchInfoProperties == null)
				return; //err

			DrawingMLMain.WriteStretchElement(partManager);

			SaveFillRectElement(partManager, stretchInfoProperties.FillRect);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes the style with lnRef, fillRef, effectRef and fontRef in that order.
		/// </summary>
		static void SaveStyleElement(this XmlPartManagerBase partManager, CT_ShapeStyle shapeStyle)
		{
			if (shapeStyle == null)
				return; //err

			partManager.DocumentManager.DrawingPropertiesNamespace.WriteStyleElement(partManager);

			SaveLnRefElement(partManager ,shapeStyle.LnRef);

			SaveFillRefElement(partManager ,shapeStyle.FillRef);

			SaveEffectRefElement(partManager ,shapeStyle.EffectRef);

			SaveFontRefElement(partManager ,shapeStyle.FontRef);

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes sysClr with its value and lastClr, then its transforms in list order.
		/// </summary>
		static void SaveSysClrElement(this XmlPartManagerBase partManager, CT_SysColor sysColor)
		{
			if (sysColor == null)
				return; //err

			DrawingMLMain.WriteSysClrElement(partManager, sysColor.Value, sysColor.LastColor);

			sysColor.ColorTransforms.ForEach((t) => t.Accept(DrawingSerializationHelper.Instance, partManager));

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes tailEnd through the shared line-end saver.
		/// </summary>
		static void SaveTailEndElement(this XmlPartManagerBase partManager, CT_LineEndProperties lineEndProperties)
		{
			SaveCT_LineEndPropertiesElement(partManager, lineEndProperties,
				DrawingMLMain.WriteTailEndElement);
		}

		/// <summary>
		/// Same form as SaveAlphaElement for the tint value.
		/// </summary>
		static void SaveTintElement(this XmlPartManagerBase partManager, ColorTransform_Tint tint)
		{
			if (tint == null)
				return; //err

			DrawingMLMain.WriteTintElement(partManager ,tint.Value);
			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes a text body with bodyPr first and then each paragraph in list order.
		/// </summary>
		static void SaveTxBodyElement(this XmlPartManagerBase partManager, CT_TextBody textBody)
		{
			if (textBody == null)
				return; //err

			partManager.DocumentManager.DrawingPropertiesNamespace.WriteTxBodyElement(partManager);
			SaveBodyPrElement(partManager ,textBody.BodyProperties);
			textBody.P.ForEach(partManager.SavePElement);

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Writes a shape or frame transform; the caller supplies the writer so the element lands
		/// in the right namespace. Rotation and flips come from the transform's resolved getters,
		/// then off and ext follow.
		/// </summary>
		static void SaveXfrmElement(this XmlPartManagerBase partManager, CT_Transform2D transform2D, Action<XmlPartManagerBase, ST_Angle, bool, bool> writeElementCallback)
		{
			if (transform2D == null)
				return; //err

			writeElementCallback(
				partManager,
				transform2D.GetRotationResolved(),
				transform2D.GetHorizontalFlipResolved(),
				transform2D.GetVerticalFlipResolved());

			SaveOffElement(partManager ,transform2D.Offset);

			SaveExtElement(partManager ,transform2D.Extents);

			partManager.XmlWriteManager.WriteEndElement();
		}

		/// <summary>
		/// Group variant: always written with the main DrawingML writer, and after off and ext it
		/// adds chOff and chExt.
		/// </summary>
		static void SaveXfrmElement(this XmlPartManagerBase partManager, CT_GroupTransform2D groupTransform2D)
		{
			if (groupTransform2D == null)
				return; //err

			DrawingMLMain.WriteXfrmElement(partManager,
				groupTransform2D.GetRotationResolved(),
				groupTransform2D.GetHorizontalFlipResolved(),
				groupTransform2D.GetVerticalFlipResolved());

			SaveOffElement(partManager ,groupTransform2D.Offset);

			SaveExtElement(partManager ,groupTransform2D.Extents);

			SaveChOffElement(partManager ,groupTransform2D.ChildOffset);

			SaveChExtElement(partManager, groupTransform2D.ChildExtents);

			partManager.XmlWriteManager.WriteEndElement();
		}

		#endregion //Helper Methods for Saving Drawing Content

        /// <summary>
        /// Single visitor over every polymorphic drawing value the savers meet (colors, transforms,
        /// fill modes, fills, geometries, line dashes, line fills, line joins, text runs and
        /// drawing objects), mapping each concrete type to its Save* method. The bool result is not
        /// read by any Accept call in this class.
        /// </summary>
        class DrawingSerializationHelper : IEG_ColorChoiceVisitor<XmlPartManagerBase, bool>, 
            IEG_ColorTransformVisitor<XmlPartManagerBase, bool>,
            IEG_FillModePropertiesVisitor<XmlPartManagerBase, bool>, 
            IEG_FillPropertiesVisitor<XmlPartManagerBase, bool>, 
            IEG_GeometryVisitor<XmlPartManagerBase, bool>,
            IEG_LineDashPropertiesVisitor<XmlPartManagerBase, bool>,
            IEG_LineFillPropertiesVisitor<XmlPartManagerBase, bool>,
            IEG_LineJoinPropertiesVisitor<XmlPartManagerBase, bool>,
            IEG_TextRunVisitor<XmlPartManagerBase, bool>,
            IGraphicalObjectContentVisitor<XmlPartManagerBase, bool>
        {
            /// <summary>
            /// Shared instance passed to every Accept call; the visitor keeps no state, so one
            /// instance serves all part managers.
            /// </summary>
            public static readonly DrawingSerializationHelper Instance = new DrawingSerializationHelper();
            /// <summary>
            /// Private, so Instance is the only object of this type.
            /// </summary>
            private DrawingSerializationHelper() { }

            #region IEG_ColorChoiceVisitor
            /// <summary>
            /// The four color-choice visits return true; each writes its color element with any
            /// transforms.
            /// </summary>
            bool IEG_ColorChoiceVisitor<XmlPartManagerBase, bool>.VisitCT_SchemeColor(CT_SchemeColor value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveSchemeClrElement(partManager, value);
                return true;
            }

            bool IEG_ColorChoiceVisitor<XmlPartManagerBase, bool>.VisitCT_SRgbColor(CT_SRgbColor value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveSrgbClrElement(partManager, value);
                return true;
            }

            bool IEG_ColorChoiceVisitor<XmlPartManagerBase, bool>.VisitCT_SysColor(CT_SysColor value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveSysClrElement(partManager, value);
                return true;
            }

            bool IEG_ColorChoiceVisitor<XmlPartManagerBase, bool>.VisitCT_PresetColor(CT_PresetColor_Core value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SavePrstClrElement(partManager, value);
                return true;
            }

            #endregion //IEG_ColorChoiceVisitor

            #region IEG_ColorTransformVisitor
            /// <summary>
            /// The color-transform visits return false where the other visits return true; each
            /// writes one transform element.
            /// </summary>
            bool IEG_ColorTransformVisitor<XmlPartManagerBase, bool>.VisitColorTransform_Alpha(ColorTransform_Alpha value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveAlphaElement(partManager, value);
                return false;
            }            

            bool IEG_ColorTransformVisitor<XmlPartManagerBase, bool>.VisitColorTransform_AlphaMod(ColorTransform_AlphaMod value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveAlphaModElement(partManager, value);
                return false;
            }
            

            bool IEG_ColorTransformVisitor<XmlPartManagerBase, bool>.VisitColorTransform_AlphaOff(ColorTransform_AlphaOff value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveAlphaOffElement(partManager, value);
                return false;
            }
            

            bool IEG_ColorTransformVisitor<XmlPartManagerBase, bool>.VisitColorTransform_Blue(ColorTransform_Blue value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveBlueElement(partManager, value);
                return false;
            }
            

            bool IEG_ColorTransformVisitor<XmlPartManagerBase, bool>.VisitColorTransform_BlueMod(ColorTransform_BlueMod value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveBlueModElement(partManager, value);
                return false;
            }

            bool IEG_ColorTransformVisitor<XmlPartManagerBase, bool>.VisitColorTransform_BlueOff(ColorTransform_BlueOff value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveBlueOffElement(partManager, value);
                return false;
            }
            

            bool IEG_ColorTransformVisitor<XmlPartManagerBase, bool>.VisitColorTransform_Comp(ColorTransform_Comp value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveCompElement(partManager, value);
                return false;
            }


            bool IEG_ColorTransformVisitor<XmlPartManagerBase, bool>.VisitColorTransform_Gray(ColorTransform_Gray value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveGrayElement(partManager, value);
                return false;
            }

            bool IEG_ColorTransformVisitor<XmlPartManagerBase, bool>.VisitColorTransform_Green(ColorTransform_Green value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveGreenElement(partManager, value);
                return false;
            }

            bool IEG_ColorTransformVisitor<XmlPartManagerBase, bool>.VisitColorTransform_GreenMod(ColorTransform_GreenMod value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveGreenModElement(partManager, value);
                return false;
            }

            bool IEG_ColorTransformVisitor<XmlPartManagerBase, bool>.VisitColorTransform_GreenOff(ColorTransform_GreenOff value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveGreenOffElement(partManager, value);
                return false;
            }

            bool IEG_ColorTransformVisitor<XmlPartManagerBase, bool>.VisitColorTransform_Hue(ColorTransform_Hue value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveHueElement(partManager, value);
                return false;
            }

            bool IEG_ColorTransformVisitor<XmlPartManagerBase, bool>.VisitColorTransform_HueMod(ColorTransform_HueMod value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveHueModElement(partManager, value);
                return false;
            }

            bool IEG_ColorTransformVisitor<XmlPartManagerBase, bool>.VisitColorTransform_HueOff(ColorTransform_HueOff value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveHueOffElement(partManager, value);
                return false;
            }

            bool IEG_ColorTransformVisitor<XmlPartManagerBase, bool>.VisitColorTransform_Inv(ColorTransform_Inv value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveInvElement(partManager, value);
                return false;
            }

            bool IEG_ColorTransformVisitor<XmlPartManagerBase, bool>.VisitColorTransform_Lum(ColorTransform_Lum value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveLumElement(partManager, value);
                return false;
            }

            bool IEG_ColorTransformVisitor<XmlPartManagerBase, bool>.VisitColorTransform_LumMod(ColorTransform_LumMod value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveLumModElement(partManager, value);
                return false;
            }

            bool IEG_ColorTransformVisitor<XmlPartManagerBase, bool>.VisitColorTransform_LumOff(ColorTransform_LumOff value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveLumOffElement(partManager, value);
                return false;
            }

            bool IEG_ColorTransformVisitor<XmlPartManagerBase, bool>.VisitColorTransform_Red(ColorTransform_Red value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveRedElement(partManager, value);
                return false;
            }

            bool IEG_ColorTransformVisitor<XmlPartManagerBase, bool>.VisitColorTransform_RedMod(ColorTransform_RedMod value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveRedModElement(partManager, value);
                return false;
            }

            bool IEG_ColorTransformVisitor<XmlPartManagerBase, bool>.VisitColorTransform_RedOff(ColorTransform_RedOff value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveRedOffElement(partManager, value);
                return false;
            }

            bool IEG_ColorTransformVisitor<XmlPartManagerBase, bool>.VisitColorTransform_Sat(ColorTransform_Sat value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveSatElement(partManager, value);
                return false;
            }

            bool IEG_ColorTransformVisitor<XmlPartManagerBase, bool>.VisitColorTransform_SatMod(ColorTransform_SatMod value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveSatModElement(partManager, value);
                return false;
            }

            bool IEG_ColorTransformVisitor<XmlPartManagerBase, bool>.VisitColorTransform_SatOff(ColorTransform_SatOff value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveSatOffElement(partManager, value);
                return false;
            }

            bool IEG_ColorTransformVisitor<XmlPartManagerBase, bool>.VisitColorTransform_Shade(ColorTransform_Shade value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveShadeElement(partManager, value);
                return false;
            }

            bool IEG_ColorTransformVisitor<XmlPartManagerBase, bool>.VisitColorTransform_Tint(ColorTransform_Tint value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveTintElement(partManager, value);
                return false;
            }
            #endregion //IEG_ColorTransformVisitor

            #region IEG_FillModePropertiesVisitor
            /// <summary>
            /// Stretch is the one fill mode written here.
            /// </summary>
            bool IEG_FillModePropertiesVisitor<XmlPartManagerBase, bool>.VisitCT_StretchInfoProperties(CT_StretchInfoProperties value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveStretchElement(partManager, value);
                return true;
            }

            /// <summary>
            /// Writes nothing for tile fill modes.
            /// </summary>
            bool IEG_FillModePropertiesVisitor<XmlPartManagerBase, bool>.VisitCT_TileInfoProperties(CT_TileInfoProperties value, XmlPartManagerBase partManager)
            {
                return true;
            }
            #endregion //IEG_FillModePropertiesVisitor

            #region IEG_FillPropertiesVisitor
            /// <summary>
            /// A blip fill reached through this path is written with the main-namespace writer, the
            /// default of SaveBlipFillElement.
            /// </summary>
            bool IEG_FillPropertiesVisitor<XmlPartManagerBase, bool>.VisitCT_BlipFillProperties(CT_BlipFillProperties value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveBlipFillElement(partManager, value);
                return true;
            }

            /// <summary>
            /// Writes nothing for group fills.
            /// </summary>
            bool IEG_FillPropertiesVisitor<XmlPartManagerBase, bool>.VisitCT_GroupFillProperties(CT_GroupFillProperties value, XmlPartManagerBase partManager)
            {
                return true;
            }

            bool IEG_FillPropertiesVisitor<XmlPartManagerBase, bool>.VisitCT_NoFillProperties(CT_NoFillProperties value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveNoFillElement(partManager, value);
                return true;
            }

            bool IEG_FillPropertiesVisitor<XmlPartManagerBase, bool>.VisitCT_SolidFillProperties(CT_SolidFillProperties value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveSolidFillElement(partManager, value);
                return true;
            }
            #endregion //IEG_FillPropertiesVisitor

            #region IEG_GeometryVisitor
            bool IEG_GeometryVisitor<XmlPartManagerBase, bool>.VisitCT_PresetGeometry2D(CT_PresetGeometry2D value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SavePrstGeomElement(partManager, value);
                return true;
            }

            /// <summary>
            /// Custom geometry is written from its cached XML.
            /// </summary>
            bool IEG_GeometryVisitor<XmlPartManagerBase, bool>.VisitCT_CustomGeometry2D(CT_CustomGeometry2D value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveCustGeomElement(partManager, value);
                return true;
            }
            #endregion //IEG_GeometryVisitor

            #region IEG_LineDashPropertiesVisitor
            /// <summary>
            /// Writes nothing for custom dash lists; the preset-dash visit below does the same.
            /// </summary>
            bool IEG_LineDashPropertiesVisitor<XmlPartManagerBase, bool>.VisitCT_DashStopList(CT_DashStopList value, XmlPartManagerBase partManager)
            {
                
                return true;
            }

            bool IEG_LineDashPropertiesVisitor<XmlPartManagerBase, bool>.VisitCT_PresetLineDashProperties(CT_PresetLineDashProperties value, XmlPartManagerBase partManager)
            {
                return true;
            }
            #endregion //IEG_LineDashPropertiesVisitor

            #region IEG_LineFillPropertiesVisitor
            bool IEG_LineFillPropertiesVisitor<XmlPartManagerBase, bool>.VisitCT_NoFillProperties(CT_NoFillProperties value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveNoFillElement(partManager, value);
                return true;
            }

            bool IEG_LineFillPropertiesVisitor<XmlPartManagerBase, bool>.VisitCT_SolidFillProperties(CT_SolidFillProperties value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveSolidFillElement(partManager, value);
                return true;
            }
            #endregion //IEG_LineFillPropertiesVisitor

            #region IEG_LineJoinPropertiesVisitor
            /// <summary>
            /// Writes nothing for any of the three line-join kinds.
            /// </summary>
            bool IEG_LineJoinPropertiesVisitor<XmlPartManagerBase, bool>.VisitCT_LineJoinBevel(CT_LineJoinBevel value, XmlPartManagerBase partManager)
            {
                return true;
            }

            bool IEG_LineJoinPropertiesVisitor<XmlPartManagerBase, bool>.VisitCT_LineJoinMiterProperties(CT_LineJoinMiterProperties value, XmlPartManagerBase partManager)
            {
                return true;
            }

            bool IEG_LineJoinPropertiesVisitor<XmlPartManagerBase, bool>.VisitCT_LineJoinRound(CT_LineJoinRound value, XmlPartManagerBase partManager)
            {
                return true;
            }
            #endregion //IEG_LineJoinPropertiesVisitor

            #region IEG_TextRunVisitor
            /// <summary>
            /// Regular runs, including fields loaded as runs, are written as r elements.
            /// </summary>
            bool IEG_TextRunVisitor<XmlPartManagerBase, bool>.VisitCT_RegularTextRun(CT_RegularTextRun value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveRElement(partManager, value);
                return true;
            }
            #endregion //IEG_TextRunVisitor

            #region IGraphicalObjectContentVisitor
            /// <summary>
            /// Alternate content reaches this visitor again for its choices and fallback.
            /// </summary>
            bool IGraphicalObjectContentVisitor<XmlPartManagerBase, bool>.VisitAlternateGraphicalObjectContent(AlternateGraphicalObjectContent value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveAlternateContentElement(partManager, value);
                return true;

            }

            /// <summary>
            /// Drawing-object visits pass each connector, frame, group, picture or shape to its
            /// saver.
            /// </summary>
            bool IGraphicalObjectContentVisitor<XmlPartManagerBase, bool>.VisitCT_Connector(CT_Connector value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveCxnSpElement(partManager, value);
                return true;

            }

            bool IGraphicalObjectContentVisitor<XmlPartManagerBase, bool>.VisitCT_GraphicalObjectFrame(CT_GraphicalObjectFrame value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveGraphicFrameElement(partManager, value);
                return true;
            }

            bool IGraphicalObjectContentVisitor<XmlPartManagerBase, bool>.VisitCT_GroupShape(CT_GroupShape value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveGrpSpElement(partManager, value);
                return true;
            }

            bool IGraphicalObjectContentVisitor<XmlPartManagerBase, bool>.VisitCT_Picture(CT_Picture value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SavePicElement(partManager, value);
                return true;
            }

            bool IGraphicalObjectContentVisitor<XmlPartManagerBase, bool>.VisitCT_Shape(CT_Shape value, XmlPartManagerBase partManager)
            {
                DrawingPartManagerHelpers.SaveSpElement(partManager, value);
                return true;
            }
            #endregion //IGraphicalObjectContentVisitor
        }
    }
}
