namespace Infragistics.Documents.Core.CSS
{
	/// <summary>
	/// Identifies a media type (CSS 2.1, section 7.3).
	/// </summary>
	internal enum MediaType
	{
		/// <summary>An unrecognized media type; it never matches.</summary>
		Unknown,

		/// <summary>all: every device.</summary>
		All,

		/// <summary>aural: speech synthesizers (deprecated in favour of speech).</summary>
		Aural,

		/// <summary>braille: braille tactile feedback devices.</summary>
		Braille,

		/// <summary>embossed: paged braille printers.</summary>
		Embossed,

		/// <summary>handheld: handheld devices.</summary>
		Handheld,

		/// <summary>print: paged material and print preview.</summary>
		Print,

		/// <summary>projection: projected presentations.</summary>
		Projection,

		/// <summary>screen: color computer screens.</summary>
		Screen,

		/// <summary>speech: speech synthesizers.</summary>
		Speech,

		/// <summary>tty: media with a fixed-pitch character grid.</summary>
		TTY,

		/// <summary>tv: television-type devices.</summary>
		TV,
	}

	/// <summary>
	/// Identifies the qualifier before the media type of a <see cref="MediaQuery"/>.
	/// </summary>
	internal enum MediaQueryQualifier
	{
		/// <summary>No qualifier.</summary>
		None,

		/// <summary>not: the query matches when its condition does not.</summary>
		Not,

		/// <summary>only: hides the query from older user agents; it does not change the result.</summary>
		Only,
	}

	/// <summary>
	/// Identifies a media feature tested by a <see cref="MediaQueryExpression"/> (Media Queries, section 4).
	/// </summary>
	internal enum MediaFeature
	{
		/// <summary>An unrecognized media feature; the expression is invalid.</summary>
		Unknown,

		/// <summary>width: the width of the viewport.</summary>
		Width,

		/// <summary>height: the height of the viewport.</summary>
		Height,

		/// <summary>device-width: the width of the output device.</summary>
		DeviceWidth,

		/// <summary>device-height: the height of the output device.</summary>
		DeviceHeight,

		/// <summary>orientation: portrait or landscape.</summary>
		Orientation,

		/// <summary>aspect-ratio: the ratio of width to height.</summary>
		AspectRatio,

		/// <summary>device-aspect-ratio: the ratio of device-width to device-height.</summary>
		DeviceAspectRatio,

		/// <summary>color: the number of bits per color component.</summary>
		Color,

		/// <summary>color-index: the number of entries in the color lookup table.</summary>
		ColorIndex,

		/// <summary>monochrome: the number of bits per pixel in a monochrome frame buffer.</summary>
		Monochrome,

		/// <summary>resolution: the pixel density of the output device.</summary>
		Resolution,

		/// <summary>scan: progressive or interlace (tv).</summary>
		Scan,

		/// <summary>grid: whether the device is grid-based.</summary>
		Grid,
	}

	/// <summary>
	/// Identifies the 'min-' or 'max-' prefix of a media feature.
	/// </summary>
	internal enum MediaFeatureQualifier
	{
		/// <summary>No prefix: the feature must equal the value.</summary>
		None,

		/// <summary>min-: the feature must be at least the value.</summary>
		Min,

		/// <summary>max-: the feature must be at most the value.</summary>
		Max,
	}
}
