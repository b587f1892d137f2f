namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>
	/// The opacity transform (alpha).
	/// </summary>
	internal class ColorTransform_Alpha : IEG_ColorTransform
	{
		/// <summary>
		/// Alpha, shade and tint take ST_PositiveFixedPercentage, while the component and most
		/// modulation transforms take ST_Percentage. Changing a Value type changes what a transform
		/// can hold and what its visitors read.
		/// </summary>
		public ST_PositiveFixedPercentage Value { get; set; }

		/// <summary>
		/// Double dispatch: the visitor method for this exact class is called, so visitors need no
		/// type tests. An omitted argument is default(TArg), e.g. null for a reference type.
		/// </summary>
		public TResult Accept<TArg, TResult>(IEG_ColorTransformVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			// Each Accept must name its own class's Visit method. One copied from another class
			// would send the transform to the wrong handler.
			return visitor.VisitColorTransform_Alpha(this, argument);
		}
	}

	/// <summary>
	/// The opacity modulation transform (alphaMod).
	/// </summary>
	internal class ColorTransform_AlphaMod : IEG_ColorTransform
	{
		/// <summary>
		/// alphaMod and hueMod take ST_PositivePercentage, unlike the red, green, blue, lum and sat
		/// modulations, which take ST_Percentage.
		/// </summary>
		public ST_PositivePercentage Value { get; set; }

		public TResult Accept<TArg, TResult>(IEG_ColorTransformVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitColorTransform_AlphaMod(this, argument);
		}
	}

	/// <summary>
	/// The opacity offset transform (alphaOff).
	/// </summary>
	internal class ColorTransform_AlphaOff : IEG_ColorTransform
	{
		/// <summary>
		/// alphaOff is the only offset that takes ST_FixedPercentage. The other percentage offsets
		/// take ST_Percentage.
		/// </summary>
		public ST_FixedPercentage Value { get; set; }

		public TResult Accept<TArg, TResult>(IEG_ColorTransformVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitColorTransform_AlphaOff(this, argument);
		}
	}

	/// <summary>
	/// The blue component transform (blue).
	/// </summary>
	internal class ColorTransform_Blue : IEG_ColorTransform
	{
		public ST_Percentage Value { get; set; }

		public TResult Accept<TArg, TResult>(IEG_ColorTransformVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitColorTransform_Blue(this, argument);
		}
	}

	/// <summary>
	/// The blue modulation transform (blueMod).
	/// </summary>
	internal class ColorTransform_BlueMod : IEG_ColorTransform
	{
		public ST_Percentage Value { get; set; }

		public TResult Accept<TArg, TResult>(IEG_ColorTransformVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitColorTransform_BlueMod(this, argument);
		}
	}

	/// <summary>
	/// The blue offset transform (blueOff).
	/// </summary>
	internal class ColorTransform_BlueOff : IEG_ColorTransform
	{
		public ST_Percentage Value { get; set; }

		public TResult Accept<TArg, TResult>(IEG_ColorTransformVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitColorTransform_BlueOff(this, argument);
		}
	}

	/// <summary>
	/// The complement transform (comp).
	/// </summary>
	internal class ColorTransform_Comp : IEG_ColorTransform
	{
		/// <summary>
		/// comp, gray and inv carry no Value: the kind alone defines the transform, so visitors
		/// have nothing else to read.
		/// </summary>
		public TResult Accept<TArg, TResult>(IEG_ColorTransformVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitColorTransform_Comp(this, argument);
		}
	}

	/// <summary>
	/// The grayscale transform (gray).
	/// </summary>
	internal class ColorTransform_Gray : IEG_ColorTransform
	{
		public TResult Accept<TArg, TResult>(IEG_ColorTransformVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitColorTransform_Gray(this, argument);
		}
	}

	/// <summary>
	/// The green component transform (green).
	/// </summary>
	internal class ColorTransform_Green : IEG_ColorTransform
	{
		public ST_Percentage Value { get; set; }

		public TResult Accept<TArg, TResult>(IEG_ColorTransformVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitColorTransform_Green(this, argument);
		}
	}

	/// <summary>
	/// The green modulation transform (greenMod).
	/// </summary>
	internal class ColorTransform_GreenMod : IEG_ColorTransform
	{
		public ST_Percentage Value { get; set; }

		public TResult Accept<TArg, TResult>(IEG_ColorTransformVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitColorTransform_GreenMod(this, argument);
		}
	}

	/// <summary>
	/// The green offset transform (greenOff).
	/// </summary>
	internal class ColorTransform_GreenOff : IEG_ColorTransform
	{
		public ST_Percentage Value { get; set; }

		public TResult Accept<TArg, TResult>(IEG_ColorTransformVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitColorTransform_GreenOff(this, argument);
		}
	}

	/// <summary>
	/// The hue transform (hue).
	/// </summary>
	internal class ColorTransform_Hue : IEG_ColorTransform
	{
		/// <summary>
		/// hue takes an angle, ST_PositiveFixedAngle, not a percentage. A new visitor must not
		/// treat its Value like the component transforms' values.
		/// </summary>
		public ST_PositiveFixedAngle Value { get; set; }

		public TResult Accept<TArg, TResult>(IEG_ColorTransformVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitColorTransform_Hue(this, argument);
		}
	}

	/// <summary>
	/// The hue modulation transform (hueMod).
	/// </summary>
	internal class ColorTransform_HueMod : IEG_ColorTransform
	{
		public ST_PositivePercentage Value { get; set; }

		public TResult Accept<TArg, TResult>(IEG_ColorTransformVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitColorTransform_HueMod(this, argument);
		}
	}

	/// <summary>
	/// The hue offset transform (hueOff).
	/// </summary>
	internal class ColorTransform_HueOff : IEG_ColorTransform
	{
		/// <summary>
		/// hueOff takes ST_Angle, a different type from hue's ST_PositiveFixedAngle.
		/// </summary>
		public ST_Angle Value { get; set; }

		public TResult Accept<TArg, TResult>(IEG_ColorTransformVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitColorTransform_HueOff(this, argument);
		}
	}

	/// <summary>
	/// The inverse transform (inv).
	/// </summary>
	internal class ColorTransform_Inv : IEG_ColorTransform
	{
		public TResult Accept<TArg, TResult>(IEG_ColorTransformVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitColorTransform_Inv(this, argument);
		}
	}

	/// <summary>
	/// The luminance transform (lum).
	/// </summary>
	internal class ColorTransform_Lum : IEG_ColorTransform
	{
		/// <summary>
		/// lum, lumMod and lumOff all take ST_Percentage, the same type as the sat transforms.
		/// </summary>
		public ST_Percentage Value { get; set; }

		public TResult Accept<TArg, TResult>(IEG_ColorTransformVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitColorTransform_Lum(this, argument);
		}
	}

	/// <summary>
	/// The luminance modulation transform (lumMod).
	/// </summary>
	internal class ColorTransform_LumMod : IEG_ColorTransform
	{
		public ST_Percentage Value { get; set; }

		public TResult Accept<TArg, TResult>(IEG_ColorTransformVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitColorTransform_LumMod(this, argument);
		}
	}

	/// <summary>
	/// The luminance offset transform (lumOff).
	/// </summary>
	internal class ColorTransform_LumOff : IEG_ColorTransform
	{
		public ST_Percentage Value { get; set; }

		public TResult Accept<TArg, TResult>(IEG_ColorTransformVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitColorTransform_LumOff(this, argument);
		}
	}

	/// <summary>
	/// The red component transform (red).
	/// </summary>
	internal class ColorTransform_Red : IEG_ColorTransform
	{
		public ST_Percentage Value { get; set; }

		public TResult Accept<TArg, TResult>(IEG_ColorTransformVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitColorTransform_Red(this, argument);
		}
	}

	/// <summary>
	/// The red modulation transform (redMod).
	/// </summary>
	internal class ColorTransform_RedMod : IEG_ColorTransform
	{
		public ST_Percentage Value { get; set; }

		public TResult Accept<TArg, TResult>(IEG_ColorTransformVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitColorTransform_RedMod(this, argument);
		}
	}

	/// <summary>
	/// The red offset transform (redOff).
	/// </summary>
	internal class ColorTransform_RedOff : IEG_ColorTransform
	{
		public ST_Percentage Value { get; set; }

		public TResult Accept<TArg, TResult>(IEG_ColorTransformVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitColorTransform_RedOff(this, argument);
		}
	}

	/// <summary>
	/// The saturation transform (sat).
	/// </summary>
	internal class ColorTransform_Sat : IEG_ColorTransform
	{
		public ST_Percentage Value { get; set; }

		public TResult Accept<TArg, TResult>(IEG_ColorTransformVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitColorTransform_Sat(this, argument);
		}
	}

	/// <summary>
	/// The saturation modulation transform (satMod).
	/// </summary>
	internal class ColorTransform_SatMod : IEG_ColorTransform
	{
		public ST_Percentage Value { get; set; }

		public TResult Accept<TArg, TResult>(IEG_ColorTransformVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitColorTransform_SatMod(this, argument);
		}
	}

	/// <summary>
	/// The saturation offset transform (satOff).
	/// </summary>
	internal class ColorTransform_SatOff : IEG_ColorTransform
	{
		public ST_Percentage Value { get; set; }

		public TResult Accept<TArg, TResult>(IEG_ColorTransformVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitColorTransform_SatOff(this, argument);
		}
	}

	/// <summary>
	/// The shade (darker) transform (shade).
	/// </summary>
	internal class ColorTransform_Shade : IEG_ColorTransform
	{
		public ST_PositiveFixedPercentage Value { get; set; }

		public TResult Accept<TArg, TResult>(IEG_ColorTransformVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitColorTransform_Shade(this, argument);
		}
	}

	/// <summary>
	/// The tint (lighter) transform (tint).
	/// </summary>
	internal class ColorTransform_Tint : IEG_ColorTransform
	{
		public ST_PositiveFixedPercentage Value { get; set; }

		public TResult Accept<TArg, TResult>(IEG_ColorTransformVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
		{
			return visitor.VisitColorTransform_Tint(this, argument);
		}
	}
}
