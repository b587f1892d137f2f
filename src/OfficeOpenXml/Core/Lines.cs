namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>
	/// The outline of a shape or of text (ln).
	/// </summary>
	internal class CT_LineProperties
	{
		/// <summary>
		/// Every attribute property is nullable, so null can stand for an attribute that is absent.
		/// </summary>
		public ST_LineWidth? W { get; set; }

		public ST_LineCap? Cap { get; set; }

		public ST_CompoundLine? Cmpd { get; set; }

		public ST_PenAlignment? Algn { get; set; }

		/// <summary>
		/// Fill, LineDash and LineJoin each hold one member of their choice group. Accept picks the
		/// visitor method for it.
		/// </summary>
		public IEG_LineFillProperties Fill { get; set; }

		public IEG_LineDashProperties LineDash { get; set; }

		public IEG_LineJoinProperties LineJoin { get; set; }

		/// <summary>
		/// Both ends share one type, so only the property tells which end it is.
		/// </summary>
		public CT_LineEndProperties HeadEnd { get; set; }

		public CT_LineEndProperties TailEnd { get; set; }
	}

	/// <summary>
	/// The decoration at one end of a line (headEnd, tailEnd).
	/// </summary>
	internal class CT_LineEndProperties
	{
		public ST_LineEndType? Type { get; set; }

		public ST_LineEndWidth? W { get; set; }

		public ST_LineEndLength? Len { get; set; }
	}

	/// <summary>
	/// A preset dash (prstDash).
	/// </summary>
	internal class CT_PresetLineDashProperties : IEG_LineDashProperties
	{
		/// <summary>
		/// The dash classes keep no values, so only the kind of dash is recorded.
		/// </summary>
		public TResult Accept<TArg, TResult>(IEG_LineDashPropertiesVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitCT_PresetLineDashProperties(this, argument);
		}
	}

	/// <summary>
	/// A custom dash (custDash).
	/// </summary>
	internal class CT_DashStopList : IEG_LineDashProperties
	{
		public TResult Accept<TArg, TResult>(IEG_LineDashPropertiesVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitCT_DashStopList(this, argument);
		}
	}

	/// <summary>
	/// A round line join (round).
	/// </summary>
	internal class CT_LineJoinRound : IEG_LineJoinProperties
	{
		/// <summary>
		/// The join classes have no fields, so the type alone records the join.
		/// </summary>
		public TResult Accept<TArg, TResult>(IEG_LineJoinPropertiesVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitCT_LineJoinRound(this, argument);
		}
	}

	/// <summary>
	/// A bevelled line join (bevel).
	/// </summary>
	internal class CT_LineJoinBevel : IEG_LineJoinProperties
	{
		public TResult Accept<TArg, TResult>(IEG_LineJoinPropertiesVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitCT_LineJoinBevel(this, argument);
		}
	}

	/// <summary>
	/// A mitered line join (miter).
	/// </summary>
	internal class CT_LineJoinMiterProperties : IEG_LineJoinProperties
	{
		public TResult Accept<TArg, TResult>(IEG_LineJoinPropertiesVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitCT_LineJoinMiterProperties(this, argument);
		}
	}
}
