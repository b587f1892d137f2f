using System.Collections.Generic;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>
	/// The text of a shape (txBody): body properties, list styles and paragraphs.
	/// </summary>
	internal class CT_TextBody
	{
		public CT_TextBody()
		{
			// P is created here with a private setter, so a body always has a paragraph list. It
			// is empty when no paragraph was added.
			this.P = new List<CT_TextParagraph>();
		}

		public CT_TextBodyProperties BodyProperties { get; set; }

		public CT_TextListStyle LstStyle { get; set; }

		public List<CT_TextParagraph> P { get; private set; }
	}

	/// <summary>
	/// How the text of a shape is laid out in it (bodyPr).
	/// </summary>
	internal class CT_TextBodyProperties
	{
		/// <summary>
		/// These settings are nullable, so an unset value stays distinguishable from one explicitly
		/// set to the schema default.
		/// </summary>
		public int? Rotation { get; set; }

		public bool? ParagraphSpacing { get; set; }

		public ST_TextVertOverflowType? TextVerticalOverflow { get; set; }

		public ST_TextHorzOverflowType? TextHorizontalOverflow { get; set; }

		public ST_TextVerticalType? VerticalText { get; set; }

		public ST_TextWrappingType? TextWrappingType { get; set; }

		public ST_Coordinate32? LeftInset { get; set; }

		public ST_Coordinate32? TopInset { get; set; }

		public ST_Coordinate32? RightInset { get; set; }

		public ST_Coordinate32? BottomInset { get; set; }

		public int? NumberOfColumns { get; set; }

		public int? SpaceBetweenColumns { get; set; }

		public bool? ColumnsRightToLeft { get; set; }

		public bool? FromWordArt { get; set; }

		public ST_TextAnchoringType? Anchor { get; set; }

		public bool? AnchorCenter { get; set; }

		public bool? ForceAntiAlias { get; set; }

		/// <summary>
		/// Unlike the other flags this is not nullable, so an unset TextUpright and false cannot be
		/// told apart.
		/// </summary>
		public bool TextUpright { get; set; }

		public bool? CompatibleLineSpacing { get; set; }
	}

	/// <summary>
	/// The list styles of a text body (lstStyle).
	/// </summary>
	internal class CT_TextListStyle
	{
		/// <summary>
		/// Only the first-level paragraph properties are held. Other levels have no place in this
		/// class.
		/// </summary>
		public CT_TextParagraphProperties Lvl1pPr { get; set; }
	}

	/// <summary>
	/// A paragraph (p): its properties and its runs.
	/// </summary>
	internal class CT_TextParagraph
	{
		public CT_TextParagraph()
		{
			// Never null. Runs are kept in the order they are added.
			this.R = new List<IEG_TextRun>();
		}

		public CT_TextParagraphProperties PPr { get; set; }

		public List<IEG_TextRun> R { get; private set; }
	}

	/// <summary>
	/// The properties of a paragraph (pPr, lvl1pPr) and the default properties of its runs.
	/// </summary>
	internal class CT_TextParagraphProperties
	{
		public ST_TextMargin? MarL { get; set; }

		public ST_TextMargin? MarR { get; set; }

		public ST_TextIndentLevelType? Lvl { get; set; }

		public ST_TextIndent? Indent { get; set; }

		public ST_TextAlignType? Algn { get; set; }

		public ST_Coordinate32? DefTabSz { get; set; }

		public bool? Rtl { get; set; }

		public bool? EaLnBrk { get; set; }

		public ST_TextFontAlignType? FontAlgn { get; set; }

		public bool? LatinLnBrk { get; set; }

		public bool? HangingPunct { get; set; }

		public CT_TextCharacterProperties DefRPr { get; set; }

		/// <summary>
		/// Reads the paragraph properties from the attributes of the current element (any element of type
		/// CT_TextParagraphProperties, such as lvl1pPr).
		/// </summary>
		public static CT_TextParagraphProperties Read_CT_TextParagraphProperties(XmlPartManagerBase partManager)
		{
			ST_TextMargin? marL;
			ST_TextMargin? marR;
			ST_TextIndentLevelType? lvl;
			ST_TextIndent? indent;
			ST_TextAlignType? algn;
			ST_Coordinate32? defTabSz;
			bool? rtl;
			bool? eaLnBrk;
			ST_TextFontAlignType? fontAlgn;
			bool? latinLnBrk;
			bool? hangingPunct;
			// DrawingMLMain.ReadPPrElement supplies the attribute values. DefRPr is not set here
			// and stays null unless assigned afterwards.
			DrawingMLMain.ReadPPrElement(partManager, out marL, out marR, out lvl, out indent, out algn, out defTabSz, out rtl, out eaLnBrk, out fontAlgn, out latinLnBrk, out hangingPunct);

			return new CT_TextParagraphProperties
			{
				MarL = marL,
				MarR = marR,
				Lvl = lvl,
				Indent = indent,
				Algn = algn,
				DefTabSz = defTabSz,
				Rtl = rtl,
				EaLnBrk = eaLnBrk,
				FontAlgn = fontAlgn,
				LatinLnBrk = latinLnBrk,
				HangingPunct = hangingPunct
			};
		}
	}

	/// <summary>
	/// The properties of a run of text (rPr, defRPr).
	/// </summary>
	internal class CT_TextCharacterProperties
	{
		public bool? Kumimoji { get; set; }

		public string Lang { get; set; }

		public string AltLang { get; set; }

		public int? Sz { get; set; }

		public bool? B { get; set; }

		public bool? I { get; set; }

		public ST_TextUnderlineType? U { get; set; }

		public ST_TextStrikeType? Strike { get; set; }

		public int? Kern { get; set; }

		public ST_TextCapsType? Cap { get; set; }

		public ST_TextPoint? Spc { get; set; }

		public bool? NormalizeH { get; set; }

		public ST_Percentage? Baseline { get; set; }

		public bool? NoProof { get; set; }

		public bool? Dirty { get; set; }

		public bool? Err { get; set; }

		public bool? SmtClean { get; set; }

		public uint? SmtId { get; set; }

		public string Bmk { get; set; }

		public CT_LineProperties Ln { get; set; }

		public IEG_FillProperties Fill { get; set; }

		public CT_TextFont Latin { get; set; }

		public CT_TextFont Ea { get; set; }

		public CT_TextFont Cs { get; set; }
	}

	/// <summary>
	/// A font of a run (latin, ea, cs).
	/// </summary>
	internal class CT_TextFont
	{
		public string Typeface { get; set; }

		public ST_Panose Panose { get; set; }

		public sbyte? PitchFamily { get; set; }

		public sbyte? Charset { get; set; }
	}

	/// <summary>
	/// A run of text (r, and fld read as a run): its properties and its text.
	/// </summary>
	internal class CT_RegularTextRun : IEG_TextRun
	{
		public CT_TextCharacterProperties RPr { get; set; }

		public string T { get; set; }

		/// <summary>
		/// IEG_TextRunVisitor has this single method, so a fld read as a run is visited exactly
		/// like an r.
		/// </summary>
		public TResult Accept<TArg, TResult>(IEG_TextRunVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitCT_RegularTextRun(this, argument);
		}
	}
}
