using System.Collections.Generic;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>
	/// A preset shape geometry (prstGeom) with its adjust values.
	/// </summary>
	internal class CT_PresetGeometry2D : IEG_Geometry
	{
		public ST_ShapeType Prst { get; set; }

		/// <summary>
		/// The guides live in AvLst.Gd. That list may be empty but is never null once AvLst exists.
		/// </summary>
		public CT_GeomGuideList AvLst { get; set; }

		public TResult Accept<TArg, TResult>(IEG_GeometryVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitCT_PresetGeometry2D(this, argument);
		}
	}

	/// <summary>
	/// A custom shape geometry (custGeom), kept as its outer XML and written back as is.
	/// </summary>
	internal class CT_CustomGeometry2D : IEG_Geometry
	{
		/// <summary>
		/// This text is written back unchanged, so anything put here must itself be a complete
		/// custGeom element.
		/// </summary>
		public string XmlCache { get; set; }

		public TResult Accept<TArg, TResult>(IEG_GeometryVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitCT_CustomGeometry2D(this, argument);
		}
	}

	/// <summary>
	/// A list of shape guides (avLst).
	/// </summary>
	internal class CT_GeomGuideList
	{
		/// <summary>
		/// The list is created here and its setter is private, so guides are added to this list and
		/// never swapped for another.
		/// </summary>
		public CT_GeomGuideList()
		{
			this.Gd = new List<CT_GeomGuide>();
		}

		public List<CT_GeomGuide> Gd { get; private set; }
	}

	/// <summary>
	/// A shape guide (gd): a name and the formula that gives its value.
	/// </summary>
	internal class CT_GeomGuide
	{
		public string Name { get; set; }

		/// <summary>
		/// The formula is kept as text. Nothing here evaluates it.
		/// </summary>
		public string Fmla { get; set; }
	}
}
