using System.Collections.Generic;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>
	/// A color (EG_ColorChoice) with the transforms that its child elements apply to it, in document order.
	/// </summary>
	internal abstract class EG_ColorChoice
	{
		/// <summary>
		/// The list is created here and its setter is private, so readers can add transforms
		/// without a null check and the list object itself is never replaced.
		/// </summary>
		protected EG_ColorChoice()
		{
			this.ColorTransforms = new List<IEG_ColorTransform>();
		}

		public List<IEG_ColorTransform> ColorTransforms { get; private set; }

		/// <summary>
		/// Each subclass sends itself to its own Visit method. Callers that need no argument can
		/// leave it out and get default(TArg).
		/// </summary>
		public abstract TResult Accept<TArg, TResult>(IEG_ColorChoiceVisitor<TArg, TResult> visitor, TArg argument = default(TArg));
	}

	/// <summary>
	/// A color held by another element (CT_Color), such as clrFrom and clrTo.
	/// </summary>
	internal class CT_Color
	{
		/// <summary>
		/// Holds any of the four color kinds below. The runtime type picks which Visit method
		/// Accept calls.
		/// </summary>
		public EG_ColorChoice Value { get; set; }
	}

	/// <summary>
	/// An RGB color (srgbClr).
	/// </summary>
	internal class CT_SRgbColor : EG_ColorChoice
	{
		public ST_HexColorRGB Value { get; set; }

		public override TResult Accept<TArg, TResult>(IEG_ColorChoiceVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitCT_SRgbColor(this, argument);
		}
	}

	/// <summary>
	/// A color of the theme's color scheme (schemeClr).
	/// </summary>
	internal class CT_SchemeColor : EG_ColorChoice
	{
		public ST_SchemeColorVal Value { get; set; }

		public override TResult Accept<TArg, TResult>(IEG_ColorChoiceVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitCT_SchemeColor(this, argument);
		}
	}

	/// <summary>
	/// A system color (sysClr) with the RGB value it last had.
	/// </summary>
	internal class CT_SysColor : EG_ColorChoice
	{
		public ST_SystemColorVal Value { get; set; }

		public ST_HexColorRGB LastColor { get; set; }

		public override TResult Accept<TArg, TResult>(IEG_ColorChoiceVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitCT_SysColor(this, argument);
		}
	}

	/// <summary>
	/// A preset (named) color (prstClr).
	/// </summary>
	internal class CT_PresetColor_Core : EG_ColorChoice
	{
		public ST_PresetColorVal Value { get; set; }

		public override TResult Accept<TArg, TResult>(IEG_ColorChoiceVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			// The visitor method has no _Core suffix, unlike this class name.
			return visitor.VisitCT_PresetColor(this, argument);
		}
	}
}
