namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>
	/// No fill (noFill), for a shape or a line.
	/// </summary>
	internal class CT_NoFillProperties : IEG_FillProperties, IEG_LineFillProperties
	{
		/// <summary>
		/// There are two Accept overloads because this class is both a shape fill and a line fill.
		/// The type of visitor passed picks which one runs.
		/// </summary>
		public TResult Accept<TArg, TResult>(IEG_FillPropertiesVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitCT_NoFillProperties(this, argument);
		}

		public TResult Accept<TArg, TResult>(IEG_LineFillPropertiesVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitCT_NoFillProperties(this, argument);
		}
	}

	/// <summary>
	/// A fill with one color (solidFill), for a shape, a line or text.
	/// </summary>
	internal class CT_SolidFillProperties : IEG_FillProperties, IEG_LineFillProperties
	{
		/// <summary>
		/// The color's transforms travel with it in ColorTransforms.
		/// </summary>
		public EG_ColorChoice Value { get; set; }

		public TResult Accept<TArg, TResult>(IEG_FillPropertiesVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitCT_SolidFillProperties(this, argument);
		}

		public TResult Accept<TArg, TResult>(IEG_LineFillPropertiesVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitCT_SolidFillProperties(this, argument);
		}
	}

	/// <summary>
	/// The fill of the containing group (grpFill).
	/// </summary>
	internal class CT_GroupFillProperties : IEG_FillProperties
	{
		public TResult Accept<TArg, TResult>(IEG_FillPropertiesVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitCT_GroupFillProperties(this, argument);
		}
	}

	/// <summary>
	/// A picture fill (blipFill): the picture, the part of it used and how it fills the box.
	/// </summary>
	internal class CT_BlipFillProperties : IEG_FillProperties
	{
		/// <summary>
		/// Dpi and RotWithShape are nullable, so null can mark an attribute that was not given,
		/// distinct from any value it could hold.
		/// </summary>
		public uint? Dpi { get; set; }

		public bool? RotWithShape { get; set; }

		public CT_Blip Blip { get; set; }

		public CT_RelativeRect SrcRect { get; set; }

		/// <summary>
		/// Holds either a stretch or a tile object. Accept on it picks the visitor method.
		/// </summary>
		public IEG_FillModeProperties FillMode { get; set; }

		public TResult Accept<TArg, TResult>(IEG_FillPropertiesVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitCT_BlipFillProperties(this, argument);
		}
	}

	/// <summary>
	/// A picture (blip): the relationship ids of the embedded or linked image and its color change.
	/// </summary>
	internal class CT_Blip
	{
		public string Embed { get; set; }

		public string Link { get; set; }

		public ST_BlipCompression CState { get; set; }

		/// <summary>
		/// ClrFrom and ClrTo each reach their color through CT_Color.Value.
		/// </summary>
		public CT_Color ClrFrom { get; set; }

		public CT_Color ClrTo { get; set; }
	}

	/// <summary>
	/// A picture stretched over the fill rectangle (stretch).
	/// </summary>
	internal class CT_StretchInfoProperties : IEG_FillModeProperties
	{
		/// <summary>
		/// These are insets of the fill rectangle within the box.
		/// </summary>
		public CT_RelativeRect FillRect { get; set; }

		public TResult Accept<TArg, TResult>(IEG_FillModePropertiesVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitCT_StretchInfoProperties(this, argument);
		}
	}

	/// <summary>
	/// A picture tiled over the box (tile).
	/// </summary>
	internal class CT_TileInfoProperties : IEG_FillModeProperties
	{
		public TResult Accept<TArg, TResult>(IEG_FillModePropertiesVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitCT_TileInfoProperties(this, argument);
		}
	}

	/// <summary>
	/// A rectangle given by the insets of its left, top, right and bottom edges (srcRect, fillRect).
	/// </summary>
	internal class CT_RelativeRect
	{
		/// <summary>
		/// Each value moves its own edge toward the centre. With all four at zero, the rectangle
		/// covers the whole box.
		/// </summary>
		public ST_Percentage L { get; set; }

		public ST_Percentage T { get; set; }

		public ST_Percentage R { get; set; }

		public ST_Percentage B { get; set; }
	}
}
