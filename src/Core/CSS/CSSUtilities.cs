using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using Infragistics.Documents.Core.CSS.Cascading;
using Infragistics.Documents.Core.CSS.Parsing;
using Infragistics.Documents.Core.CSS.Properties;
using Infragistics.Documents.Core.CSS.Selectors;
using Infragistics.Documents.Core.CSS.Values;
using System.Windows;
using System.Windows.Media;

namespace Infragistics.Documents.Core.CSS
{
	/// <summary>
	/// Holds the keyword constants for CSS values, properties, selectors and media queries, and the
	/// conversions between keyword text and this library's enums and values. Every TryParse
	/// compares ToLowerInvariant text with these constants, so they must stay lower case.
	/// </summary>
	internal static class CSSUtilities
	{




		#region Constants

		//
		// Colors

		/// <summary>
		/// System active window border.
		/// </summary>
		private const string ColorActiveBorderName = "activeborder";

		/// <summary>
		/// System active window caption.
		/// </summary>
		private const string ColorActiveCaptionName = "activecaption";

		/// <summary>
		/// System background color of multiple document interface (MDI) applications.
		/// </summary>
		private const string ColorAppWorkspaceName = "appworkspace";

		/// <summary>
		/// System desktop.
		/// </summary>
		private const string ColorBackgroundName = "background";

		/// <summary>
		/// The face background color for 3-D elements that appear 3-D due to one layer of surrounding border.
		/// </summary>
		private const string ColorButtonFaceName = "buttonface";

		/// <summary>
		/// The color of the border facing the light source for 3-D elements that appear 3-D due to one layer of surrounding border.
		/// </summary>
		private const string ColorButtonHighlightName = "buttonhighlight";

		/// <summary>
		/// The color of the border away from the light source for 3-D elements that appear 3-D due to one layer of surrounding border.
		/// </summary>
		private const string ColorButtonShadowName = "buttonshadow";

		/// <summary>
		/// System button text.
		/// </summary>
		private const string ColorButtonTextName = "buttontext";

		/// <summary>
		/// System caption text.
		/// </summary>
		private const string ColorCaptionTextName = "captiontext";

		/// <summary>
		/// System dimmed (disabled) text.
		/// </summary>
		private const string ColorGrayTextName = "graytext";

		/// <summary>
		/// Background color of items selected in a control.
		/// </summary>
		private const string ColorHighlightName = "highlight";

		/// <summary>
		/// Text color of items selected in a control.
		/// </summary>
		private const string ColorHighlightTextName = "highlighttext";

		/// <summary>
		/// System inactive window border.
		/// </summary>
		private const string ColorInactiveBorderName = "inactiveborder";

		/// <summary>
		/// System inactive window caption.
		/// </summary>
		private const string ColorInactiveCaptionName = "inactivecaption";

		/// <summary>
		/// System inactive window caption text.
		/// </summary>
		private const string ColorInactiveCaptionTextName = "inactivecaptiontext";

		/// <summary>
		/// The background color of infobar.
		/// </summary>
		private const string ColorInfoBackgroundName = "infobackground";

		/// <summary>
		/// The text color of infobar.
		/// </summary>
		private const string ColorInfoTextName = "infotext";

		/// <summary>
		/// The menu background color. 
		/// 
		/// In CSS2, menu is a system color keyword that indicates that UA should style its menu elements so that they match in style any platform menus displayed by the UA.
		/// </summary>
		private const string ColorMenuName = "menu";

		/// <summary>
		/// The foreground color associate with the menu background color in 'Menu'.
		/// </summary>
		private const string ColorMenuTextName = "menutext";

		/// <summary>
		/// The color of the scroll bar gray area.
		/// </summary>
		private const string ColorScrollbarName = "scrollbar";

		/// <summary>
		/// The very dark shadow color for 3D elements. (The opposite of the 'ButtonHighlight' color.)
		/// </summary>
		private const string ColorThreeDDarkShadowName = "threeddarkshadow";

		/// <summary>
		/// The face background color for 3-D elements that appear 3-D due to two concentric layers of surrounding border.
		/// </summary>
		private const string ColorThreeDFaceName = "threedface";

		/// <summary>
		/// The color of the inner border facing the light source for 3-D elements that appear 3-D due to two concentric layers of surrounding border.
		/// </summary>
		private const string ColorThreeDHighlightName = "threedhighlight";

		/// <summary>
		/// The color of the shadow facing the light source for 3-D elements that appear 3-D due to two concentric layers of surrounding border.
		/// </summary>
		private const string ColorThreeDLightShadowName = "threedlightshadow";

		/// <summary>
		/// The color of the shadow away from the light source for 3-D elements that appear 3-D due to two concentric layers of surrounding border.
		/// </summary>
		private const string ColorThreeDShadowName = "threedshadow";

		/// <summary>
		/// The window background color.
		/// </summary>
		private const string ColorWindowName = "window";

		/// <summary>
		/// The color of the window frame.
		/// </summary>
		private const string ColorWindowFrameName = "windowframe";

		/// <summary>
		/// The window foreground color.
		/// </summary>
		private const string ColorWindowTextName = "windowtext";

		//
		// Additional colors

		/// <summary>
		/// RGB color #F0F8FF
		/// </summary>
		private const string ColorAliceBlueName = "aliceblue";

		/// <summary>
		/// RGB color #FAEBD7
		/// </summary>
		private const string ColorAntiqueWhiteName = "antiquewhite";

		/// <summary>
		/// RGB color #00FFFF
		/// </summary>
		private const string ColorAquaName = "aqua";

		/// <summary>
		/// RGB color #7FFFD4
		/// </summary>
		private const string ColorAquamarineName = "aquamarine";

		/// <summary>
		/// RGB color #F0FFFF
		/// </summary>
		private const string ColorAzureName = "azure";

		/// <summary>
		/// RGB color #F5F5DC
		/// </summary>
		private const string ColorBeigeName = "beige";

		/// <summary>
		/// RGB color #FFE4C4
		/// </summary>
		private const string ColorBisqueName = "bisque";

		/// <summary>
		/// RGB color #000000
		/// </summary>
		public const string ColorBlackName = "black";

		/// <summary>
		/// RGB color #FFEBCD
		/// </summary>
		private const string ColorBlanchedAlmondName = "blanchedalmond";

		/// <summary>
		/// RGB color #0000FF
		/// </summary>
		private const string ColorBlueName = "blue";

		/// <summary>
		/// RGB color #8A2BE2
		/// </summary>
		private const string ColorBlueVioletName = "blueviolet";

		/// <summary>
		/// RGB color #A52A2A
		/// </summary>
		private const string ColorBrownName = "brown";

		/// <summary>
		/// RGB color #DEB887
		/// </summary>
		private const string ColorBurlyWoodName = "burlywood";

		/// <summary>
		/// RGB color #5F9EA0
		/// </summary>
		private const string ColorCadetBlueName = "cadetblue";

		/// <summary>
		/// RGB color #7FFF00
		/// </summary>
		private const string ColorChartreuseName = "chartreuse";

		/// <summary>
		/// RGB color #D2691E
		/// </summary>
		private const string ColorChocolateName = "chocolate";

		/// <summary>
		/// RGB color #FF7F50
		/// </summary>
		private const string ColorCoralName = "coral";

		/// <summary>
		/// RGB color #6495ED
		/// </summary>
		private const string ColorCornflowerBlueName = "cornflowerblue";

		/// <summary>
		/// RGB color #FFF8DC
		/// </summary>
		private const string ColorCornsilkName = "cornsilk";

		/// <summary>
		/// RGB color #DC143C
		/// </summary>
		private const string ColorCrimsonName = "crimson";

		/// <summary>
		/// RGB color #00FFFF
		/// </summary>
		private const string ColorCyanName = "cyan";

		/// <summary>
		/// RGB color #00008B
		/// </summary>
		private const string ColorDarkBlueName = "darkblue";

		/// <summary>
		/// RGB color #008B8B
		/// </summary>
		private const string ColorDarkCyanName = "darkcyan";

		/// <summary>
		/// RGB color #B8860B
		/// </summary>
		private const string ColorDarkGoldenrodName = "darkgoldenrod";

		/// <summary>
		/// RGB color #A9A9A9
		/// </summary>
		private const string ColorDarkGrayName = "darkgray";

		/// <summary>
		/// RGB color #006400
		/// </summary>
		private const string ColorDarkGreenName = "darkgreen";

		/// <summary>
		/// RGB color #BDB76B
		/// </summary>
		private const string ColorDarkKhakiName = "darkkhaki";

		/// <summary>
		/// RGB color #8B008B
		/// </summary>
		private const string ColorDarkMagentaName = "darkmagenta";

		/// <summary>
		/// RGB color #556B2F
		/// </summary>
		private const string ColorDarkOliveGreenName = "darkolivegreen";

		/// <summary>
		/// RGB color #FF8C00
		/// </summary>
		private const string ColorDarkOrangeName = "darkorange";

		/// <summary>
		/// RGB color #9932CC
		/// </summary>
		private const string ColorDarkOrchidName = "darkorchid";

		/// <summary>
		/// RGB color #8B0000
		/// </summary>
		private const string ColorDarkRedName = "darkred";

		/// <summary>
		/// RGB color #E9967A
		/// </summary>
		private const string ColorDarkSalmonName = "darksalmon";

		/// <summary>
		/// RGB color #8FBC8F
		/// </summary>
		private const string ColorDarkSeaGreenName = "darkseagreen";

		/// <summary>
		/// RGB color #483D8B
		/// </summary>
		private const string ColorDarkSlateBlueName = "darkslateblue";

		/// <summary>
		/// RGB color #2F4F4F
		/// </summary>
		private const string ColorDarkSlateGrayName = "darkslategray";

		/// <summary>
		/// RGB color #00CED1
		/// </summary>
		private const string ColorDarkTurquoiseName = "darkturquoise";

		/// <summary>
		/// RGB color #9400D3
		/// </summary>
		private const string ColorDarkVioletName = "darkviolet";

		/// <summary>
		/// RGB color #FF1493
		/// </summary>
		private const string ColorDeepPinkName = "deeppink";

		/// <summary>
		/// RGB color #00BFFF
		/// </summary>
		private const string ColorDeepSkyBlueName = "deepskyblue";

		/// <summary>
		/// RGB color #696969
		/// </summary>
		private const string ColorDimGrayName = "dimgray";

		/// <summary>
		/// RGB color #1E90FF
		/// </summary>
		private const string ColorDodgerBlueName = "dodgerblue";

		/// <summary>
		/// RGB color #B22222
		/// </summary>
		private const string ColorFirebrickName = "firebrick";

		/// <summary>
		/// RGB color #FFFAF0
		/// </summary>
		private const string ColorFloralWhiteName = "floralwhite";

		/// <summary>
		/// RGB color #228B22
		/// </summary>
		private const string ColorForestGreenName = "forestgreen";

		/// <summary>
		/// RGB color #FF00FF
		/// </summary>
		private const string ColorFuchsiaName = "fuchsia";

		/// <summary>
		/// RGB color #DCDCDC
		/// </summary>
		private const string ColorGainsboroName = "gainsboro";

		/// <summary>
		/// RGB color #F8F8FF
		/// </summary>
		private const string ColorGhostWhiteName = "ghostwhite";

		/// <summary>
		/// RGB color #FFD700
		/// </summary>
		private const string ColorGoldName = "gold";

		/// <summary>
		/// RGB color #DAA520
		/// </summary>
		private const string ColorGoldenrodName = "goldenrod";

		/// <summary>
		/// RGB color #808080
		/// </summary>
		public const string ColorGrayName = "gray";

		/// <summary>
		/// RGB color #008000
		/// </summary>
		private const string ColorGreenName = "green";

		/// <summary>
		/// RGB color #ADFF2F
		/// </summary>
		private const string ColorGreenYellowName = "greenyellow";

		/// <summary>
		/// RGB color #F0FFF0
		/// </summary>
		private const string ColorHoneydewName = "honeydew";

		/// <summary>
		/// RGB color #FF69B4
		/// </summary>
		private const string ColorHotPinkName = "hotpink";

		/// <summary>
		/// RGB color #CD5C5C
		/// </summary>
		private const string ColorIndianRedName = "indianred";

		/// <summary>
		/// RGB color #4B0082
		/// </summary>
		private const string ColorIndigoName = "indigo";

		/// <summary>
		/// RGB color #FFFFF0
		/// </summary>
		private const string ColorIvoryName = "ivory";

		/// <summary>
		/// RGB color #F0E68C
		/// </summary>
		private const string ColorKhakiName = "khaki";

		/// <summary>
		/// RGB color #E6E6FA
		/// </summary>
		private const string ColorLavenderName = "lavender";

		/// <summary>
		/// RGB color #FFF0F5
		/// </summary>
		private const string ColorLavenderBlushName = "lavenderblush";

		/// <summary>
		/// RGB color #7CFC00
		/// </summary>
		private const string ColorLawnGreenName = "lawngreen";

		/// <summary>
		/// RGB color #FFFACD
		/// </summary>
		private const string ColorLemonChiffonName = "lemonchiffon";

		/// <summary>
		/// RGB color #ADD8E6
		/// </summary>
		private const string ColorLightBlueName = "lightblue";

		/// <summary>
		/// RGB color #F08080
		/// </summary>
		private const string ColorLightCoralName = "lightcoral";

		/// <summary>
		/// RGB color #E0FFFF
		/// </summary>
		private const string ColorLightCyanName = "lightcyan";

		/// <summary>
		/// RGB color #FAFAD2
		/// </summary>
		private const string ColorLightGoldenrodYellowName = "lightgoldenrodyellow";

		/// <summary>
		/// RGB color #D3D3D3
		/// </summary>
		private const string ColorLightGrayName = "lightgray";

		/// <summary>
		/// RGB color #90EE90
		/// </summary>
		private const string ColorLightGreenName = "lightgreen";

		/// <summary>
		/// RGB color #FFB6C1
		/// </summary>
		private const string ColorLightPinkName = "lightpink";

		/// <summary>
		/// RGB color #FFA07A
		/// </summary>
		private const string ColorLightSalmonName = "lightsalmon";

		/// <summary>
		/// RGB color #20B2AA
		/// </summary>
		private const string ColorLightSeaGreenName = "lightseagreen";

		/// <summary>
		/// RGB color #87CEFA
		/// </summary>
		private const string ColorLightSkyBlueName = "lightskyblue";

		/// <summary>
		/// RGB color #778899
		/// </summary>
		private const string ColorLightSlateGrayName = "lightslategray";

		/// <summary>
		/// RGB color #B0C4DE
		/// </summary>
		private const string ColorLightSteelBlueName = "lightsteelblue";

		/// <summary>
		/// RGB color #FFFFE0
		/// </summary>
		private const string ColorLightYellowName = "lightyellow";

		/// <summary>
		/// RGB color #00FF00
		/// </summary>
		private const string ColorLimeName = "lime";

		/// <summary>
		/// RGB color #32CD32
		/// </summary>
		private const string ColorLimeGreenName = "limegreen";

		/// <summary>
		/// RGB color #FAF0E6
		/// </summary>
		private const string ColorLinenName = "linen";

		/// <summary>
		/// RGB color #FF00FF
		/// </summary>
		private const string ColorMagentaName = "magenta";

		/// <summary>
		/// RGB color #800000
		/// </summary>
		private const string ColorMaroonName = "maroon";

		/// <summary>
		/// RGB color #66CDAA
		/// </summary>
		private const string ColorMediumAquamarineName = "mediumaquamarine";

		/// <summary>
		/// RGB color #0000CD
		/// </summary>
		private const string ColorMediumBlueName = "mediumblue";

		/// <summary>
		/// RGB color #BA55D3
		/// </summary>
		private const string ColorMediumOrchidName = "mediumorchid";

		/// <summary>
		/// RGB color #9370DB
		/// </summary>
		private const string ColorMediumPurpleName = "mediumpurple";

		/// <summary>
		/// RGB color #3CB371
		/// </summary>
		private const string ColorMediumSeaGreenName = "mediumseagreen";

		/// <summary>
		/// RGB color #7B68EE
		/// </summary>
		private const string ColorMediumSlateBlueName = "mediumslateblue";

		/// <summary>
		/// RGB color #00FA9A
		/// </summary>
		private const string ColorMediumSpringGreenName = "mediumspringgreen";

		/// <summary>
		/// RGB color #48D1CC
		/// </summary>
		private const string ColorMediumTurquoiseName = "mediumturquoise";

		/// <summary>
		/// RGB color #C71585
		/// </summary>
		private const string ColorMediumVioletRedName = "mediumvioletred";

		/// <summary>
		/// RGB color #191970
		/// </summary>
		private const string ColorMidnightBlueName = "midnightblue";

		/// <summary>
		/// RGB color #F5FFFA
		/// </summary>
		private const string ColorMintCreamName = "mintcream";

		/// <summary>
		/// RGB color #FFE4E1
		/// </summary>
		private const string ColorMistyRoseName = "mistyrose";

		/// <summary>
		/// RGB color #FFE4B5
		/// </summary>
		private const string ColorMoccasinName = "moccasin";

		/// <summary>
		/// RGB color #FFDEAD
		/// </summary>
		private const string ColorNavajoWhiteName = "navajowhite";

		/// <summary>
		/// RGB color #000080
		/// </summary>
		private const string ColorNavyName = "navy";

		/// <summary>
		/// RGB color #FDF5E6
		/// </summary>
		private const string ColorOldLaceName = "oldlace";

		/// <summary>
		/// RGB color #808000
		/// </summary>
		private const string ColorOliveName = "olive";

		/// <summary>
		/// RGB color #6B8E23
		/// </summary>
		private const string ColorOliveDrabName = "olivedrab";

		/// <summary>
		/// RGB color #FFA500
		/// </summary>
		private const string ColorOrangeName = "orange";

		/// <summary>
		/// RGB color #FF4500
		/// </summary>
		private const string ColorOrangeRedName = "orangered";

		/// <summary>
		/// RGB color #DA70D6
		/// </summary>
		private const string ColorOrchidName = "orchid";

		/// <summary>
		/// RGB color #EEE8AA
		/// </summary>
		private const string ColorPaleGoldenrodName = "palegoldenrod";

		/// <summary>
		/// RGB color #98FB98
		/// </summary>
		private const string ColorPaleGreenName = "palegreen";

		/// <summary>
		/// RGB color #AFEEEE
		/// </summary>
		private const string ColorPaleTurquoiseName = "paleturquoise";

		/// <summary>
		/// RGB color #DB7093
		/// </summary>
		private const string ColorPaleVioletRedName = "palevioletred";

		/// <summary>
		/// RGB color #FFEFD5
		/// </summary>
		private const string ColorPapayaWhipName = "papayawhip";

		/// <summary>
		/// RGB color #FFDAB9
		/// </summary>
		private const string ColorPeachPuffName = "peachpuff";

		/// <summary>
		/// RGB color #CD853F
		/// </summary>
		private const string ColorPeruName = "peru";

		/// <summary>
		/// RGB color #FFC0CB
		/// </summary>
		private const string ColorPinkName = "pink";

		/// <summary>
		/// RGB color #DDA0DD
		/// </summary>
		private const string ColorPlumName = "plum";

		/// <summary>
		/// RGB color #B0E0E6
		/// </summary>
		private const string ColorPowderBlueName = "powderblue";

		/// <summary>
		/// RGB color #800080
		/// </summary>
		private const string ColorPurpleName = "purple";

		/// <summary>
		/// RGB color #FF0000
		/// </summary>
		private const string ColorRedName = "red";

		/// <summary>
		/// RGB color #BC8F8F
		/// </summary>
		private const string ColorRosyBrownName = "rosybrown";

		/// <summary>
		/// RGB color #4169E1
		/// </summary>
		private const string ColorRoyalBlueName = "royalblue";

		/// <summary>
		/// RGB color #8B4513
		/// </summary>
		private const string ColorSaddleBrownName = "saddlebrown";

		/// <summary>
		/// RGB color #FA8072
		/// </summary>
		private const string ColorSalmonName = "salmon";

		/// <summary>
		/// RGB color #F4A460
		/// </summary>
		private const string ColorSandyBrownName = "sandybrown";

		/// <summary>
		/// RGB color #2E8B57
		/// </summary>
		private const string ColorSeaGreenName = "seagreen";

		/// <summary>
		/// RGB color #FFF5EE
		/// </summary>
		private const string ColorSeaShellName = "seashell";

		/// <summary>
		/// RGB color #A0522D
		/// </summary>
		private const string ColorSiennaName = "sienna";

		/// <summary>
		/// RGB color #C0C0C0
		/// </summary>
		private const string ColorSilverName = "silver";

		/// <summary>
		/// RGB color #87CEEB
		/// </summary>
		private const string ColorSkyBlueName = "skyblue";

		/// <summary>
		/// RGB color #6A5ACD
		/// </summary>
		private const string ColorSlateBlueName = "slateblue";

		/// <summary>
		/// RGB color #708090
		/// </summary>
		private const string ColorSlateGrayName = "slategray";

		/// <summary>
		/// RGB color #FFFAFA
		/// </summary>
		private const string ColorSnowName = "snow";

		/// <summary>
		/// RGB color #00FF7F
		/// </summary>
		private const string ColorSpringGreenName = "springgreen";

		/// <summary>
		/// RGB color #4682B4
		/// </summary>
		private const string ColorSteelBlueName = "steelblue";

		/// <summary>
		/// RGB color #D2B48C
		/// </summary>
		private const string ColorTanName = "tan";

		/// <summary>
		/// RGB color #008080
		/// </summary>
		private const string ColorTealName = "teal";

		/// <summary>
		/// RGB color #D8BFD8
		/// </summary>
		private const string ColorThistleName = "thistle";

		/// <summary>
		/// RGB color #FF6347
		/// </summary>
		private const string ColorTomatoName = "tomato";

		/// <summary>
		/// RGB color #FFFFFF (fully transparent)
		/// </summary>
		private const string ColorTransparentName = "transparent";

		/// <summary>
		/// RGB color #40E0D0
		/// </summary>
		private const string ColorTurquoiseName = "turquoise";

		/// <summary>
		/// RGB color #EE82EE
		/// </summary>
		private const string ColorVioletName = "violet";

		/// <summary>
		/// RGB color #F5DEB3
		/// </summary>
		private const string ColorWheatName = "wheat";

		/// <summary>
		/// RGB color #FFFFFF
		/// </summary>
		private const string ColorWhiteName = "white";

		/// <summary>
		/// RGB color #F5F5F5
		/// </summary>
		private const string ColorWhiteSmokeName = "whitesmoke";

		/// <summary>
		/// RGB color #FFFF00
		/// </summary>
		private const string ColorYellowName = "yellow";

		/// <summary>
		/// RGB color #9ACD32
		/// </summary>
		private const string ColorYellowGreenName = "yellowgreen";

		/// <summary>
		/// The work 'function' used to indicate that a function as a parameter.
		/// </summary>
		public const string FunctionAttr = "attr";

		/// <summary>
		/// The work 'counter' used to indicate that a counter function as a parameter.
		/// </summary>
		public const string FunctionCounter = "counter";

		/// <summary>
		/// The work 'counters' used to indicate that a counter function as a parameter.
		/// </summary>
		public const string FunctionCounters = "counters";


		/// <summary>
		/// The string that the style attribute starts with when setting mso-style-link
		/// </summary>
		public const string MSOPropertyStyleLink = "mso-style-link";

		/// <summary>
		/// The string that the style attribute starts with when setting mso-style-name
		/// </summary>
		public const string MSOPropertyStyleName = "mso-style-name";

		/// <summary>
		/// The word 'interlace' used to indicate that an interlace scan method is being used.
		/// </summary>
		public const string ScanInterlace = "interlace";

		/// <summary>
		/// The word 'progressive' used to indicate that a progressive scan method is being used.
		/// </summary>
		public const string ScanProgressive = "progressive";

		/// <summary>
		/// The word 'landscape' used to indicate that an orientation is landscape.
		/// </summary>
		public const string OrientationLandscape = "landscape";

		/// <summary>
		/// The word 'portrait' used to indicate that an orientation is portrait.
		/// </summary>
		public const string OrientationPortrait = "portrait";

		/// <summary>
		/// The text used to specify method to set the azimuth angle of a spatially-positioned audio sound.
		/// </summary>
		public const string PropertyAzimuth = "azimuth";

		/// <summary>
		/// The name of the 'background' property. 
		/// </summary>
		public const string PropertyBackground = "background";

		/// <summary>
		/// The name of the 'background-attachment' property. 
		/// </summary>
		public const string PropertyBackgroundAttachment = "background-attachment";

		/// <summary>
		/// The name of the 'background-color' property. 
		/// </summary>
		public const string PropertyBackgroundColor = "background-color";

		/// <summary>
		/// The name of the 'background-image' property. 
		/// </summary>
		public const string PropertyBackgroundImage = "background-image";

		/// <summary>
		/// The name of the 'background-position' property. 
		/// </summary>
		public const string PropertyBackgroundPosition = "background-position";

		/// <summary>
		/// The name of the 'background-repeat' property. 
		/// </summary>
		public const string PropertyBackgroundRepeat = "background-repeat";

		/// <summary>
		/// The name of the 'border-collapse' property. 
		/// </summary>
		public const string PropertyBorderCollapse = "border-collapse";

		/// <summary>
		/// The name of the 'border-spacing' property. 
		/// </summary>
		public const string PropertyBorderSpacing = "border-spacing";

		/// <summary>
		/// The names of the 'border-*-style' properties. 
		/// </summary>
		public const string PropertyBorderTopStyle = "border-top-style";
		public const string PropertyBorderRightStyle = "border-right-style";
		public const string PropertyBorderBottomStyle = "border-bottom-style";
		public const string PropertyBorderLeftStyle = "border-left-style";

		/// <summary>
		/// The names of the 'border-*-width' properties. 
		/// </summary>
		public const string PropertyBorderTopWidth = "border-top-width";
		public const string PropertyBorderRightWidth = "border-right-width";
		public const string PropertyBorderBottomWidth = "border-bottom-width";
		public const string PropertyBorderLeftWidth = "border-left-width";

		/// <summary>
		/// The name of the 'bottom' property. 
		/// </summary>
		public const string PropertyBottom = "bottom";

		/// <summary>
		/// The name of the 'caption-side' property. 
		/// </summary>
		public const string PropertyCaptionSide = "caption-side";

		/// <summary>
		/// The name of the 'clear' property. 
		/// </summary>
		public const string PropertyClear = "clear";

		/// <summary>
		/// The name of the 'clip' property. 
		/// </summary>
		public const string PropertyClip = "clip";

		/// <summary>
		/// The name of the 'color' property. 
		/// </summary>
		public const string PropertyColor = "color";

		/// <summary>
		/// The name of the 'border-color' property. 
		/// </summary>
		public const string PropertyBorderColor = "border-color";

		/// <summary>
		/// The name of the 'border-style' property. 
		/// </summary>
		public const string PropertyBorderStyle = "border-style";

		/// <summary>
		/// The name of the 'border-width' property. 
		/// </summary>
		public const string PropertyBorderWidth = "border-width";

		/// <summary>
		/// The name of the 'border-top' property. 
		/// </summary>
		public const string PropertyBorderTop = "border-top";
		public const string PropertyBorderRight = "border-right";
		public const string PropertyBorderBottom = "border-bottom";
		public const string PropertyBorderLeft = "border-left";

		/// <summary>
		/// The name of the 'border' property. 
		/// </summary>
		public const string PropertyBorder = "border";

		/// <summary>
		/// The name of the 'border-top-color' property. 
		/// </summary>
		public const string PropertyBorderTopColor = "border-top-color";
		public const string PropertyBorderRightColor = "border-right-color";
		public const string PropertyBorderBottomColor = "border-bottom-color";
		public const string PropertyBorderLeftColor = "border-left-color";

		/// <summary>
		/// The name of the 'content' property. 
		/// </summary>
		public const string PropertyContent = "content";

		/// <summary>
		/// The name of the 'counter-increment' property. 
		/// </summary>
		public const string PropertyCounterIncrement = "counter-increment";

		/// <summary>
		/// The name of the 'counter-reset' property. 
		/// </summary>
		public const string PropertyCounterReset = "counter-reset";

		/// <summary>
		/// The name of the 'cue' property. 
		/// </summary>
		public const string PropertyCue = "cue";

		/// <summary>
		/// The name of the 'cue-after' property. 
		/// </summary>
		public const string PropertyCueAfter = "cue-after";

		/// <summary>
		/// The name of the 'cue-before' property. 
		/// </summary>
		public const string PropertyCueBefore = "cue-before";

		/// <summary>
		/// The name of the 'cursor' property. 
		/// </summary>
		public const string PropertyCursor = "cursor";

		/// <summary>
		/// The name of the 'direction' property. 
		/// </summary>
		public const string PropertyDirection = "direction";

		/// <summary>
		/// The name of the 'display' property. 
		/// </summary>
		public const string PropertyDisplay = "display";

		/// <summary>
		/// The name of the 'elevation' property. 
		/// </summary>
		public const string PropertyElevation = "elevation";

		/// <summary>
		/// The name of the 'empty-cells' property. 
		/// </summary>
		public const string PropertyEmptyCells = "empty-cells";

		/// <summary>
		/// The name of the 'float' property. 
		/// </summary>
		public const string PropertyFloat = "float";

		/// <summary>
		/// The name of the 'font' property. 
		/// </summary>
		public const string PropertyFont = "font";

		/// <summary>
		/// The name of the 'font-family' property. 
		/// </summary>
		public const string PropertyFontFamily = "font-family";

		/// <summary>
		/// The name of the 'font-size' property. 
		/// </summary>
		public const string PropertyFontSize = "font-size";

		/// <summary>
		/// The name of the 'font-style' property. 
		/// </summary>
		public const string PropertyFontStyle = "font-style";

		/// <summary>
		/// The name of the 'font-variant' property. 
		/// </summary>
		public const string PropertyFontVariant = "font-variant";

		/// <summary>
		/// The name of the 'font-weight' property. 
		/// </summary>
		public const string PropertyFontWeight = "font-weight";

		/// <summary>
		/// The name of the 'height' property. 
		/// </summary>
		public const string PropertyHeight = "height";

		/// <summary>
		/// The name of the 'left' property. 
		/// </summary>
		public const string PropertyLeft = "left";

		/// <summary>
		/// The name of the 'letter-spacing' property. 
		/// </summary>
		public const string PropertyLetterSpacing = "letter-spacing";

		/// <summary>
		/// The name of the 'line-height' property. 
		/// </summary>
		public const string PropertyLineHeight = "line-height";

		/// <summary>
		/// The name of the 'list-style' property. 
		/// </summary>
		public const string PropertyListStyle = "list-style";

		/// <summary>
		/// The name of the 'list-style-image' property. 
		/// </summary>
		public const string PropertyListStyleImage = "list-style-image";

		/// <summary>
		/// The name of the 'list-style-position' property. 
		/// </summary>
		public const string PropertyListStylePosition = "list-style-position";

		/// <summary>
		/// The name of the 'list-style-type' property. 
		/// </summary>
		public const string PropertyListStyleType = "list-style-type";

		/// <summary>
		/// The name of the 'margin' property. 
		/// </summary>
		public const string PropertyMargin = "margin";

		/// <summary>
		/// The name of the 'margin-right' property. 
		/// </summary>
		public const string PropertyMarginRight = "margin-right";
		public const string PropertyMarginLeft = "margin-left";
		public const string PropertyMarginTop = "margin-top";
		public const string PropertyMarginBottom = "margin-bottom";

		/// <summary>
		/// The name of the 'max-height' property. 
		/// </summary>
		public const string PropertyMaxHeight = "max-height";

		/// <summary>
		/// The name of the 'max-width' property. 
		/// </summary>
		public const string PropertyMaxWidth = "max-width";

		/// <summary>
		/// The name of the 'min-height' property. 
		/// </summary>
		public const string PropertyMinHeight = "min-height";

		/// <summary>
		/// The name of the 'min-width' property. 
		/// </summary>
		public const string PropertyMinWidth = "min-width";

		/// <summary>
		/// The name of the 'orphans' property. 
		/// </summary>
		public const string PropertyOrphans = "orphans";

		/// <summary>
		/// The name of the 'outline' property. 
		/// </summary>
		public const string PropertyOutline = "outline";

		/// <summary>
		/// The name of the 'outline-color' property. 
		/// </summary>
		public const string PropertyOutlineColor = "outline-color";

		/// <summary>
		/// The name of the 'outline-style' property. 
		/// </summary>
		public const string PropertyOutlineStyle = "outline-style";

		/// <summary>
		/// The name of the 'outline-width' property. 
		/// </summary>
		public const string PropertyOutlineWidth = "outline-width";

		/// <summary>
		/// The name of the 'overflow' property. 
		/// </summary>
		public const string PropertyOverflow = "overflow";

		/// <summary>
		/// The name of the 'padding' property. 
		/// </summary>
		public const string PropertyPadding = "padding";

		/// <summary>
		/// The name of the 'padding-top' property. 
		/// </summary>
		public const string PropertyPaddingTop = "padding-top";
		public const string PropertyPaddingRight = "padding-right";
		public const string PropertyPaddingBottom = "padding-bottom";
		public const string PropertyPaddingLeft = "padding-left";

		/// <summary>
		/// The name of the 'page-break-after' property. 
		/// </summary>
		public const string PropertyPageBreakAfter = "page-break-after";

		/// <summary>
		/// The name of the 'page-break-before' property. 
		/// </summary>
		public const string PropertyPageBreakBefore = "page-break-before";

		/// <summary>
		/// The name of the 'page-break-inside' property. 
		/// </summary>
		public const string PropertyPageBreakInside = "page-break-inside";

		/// <summary>
		/// The name of the 'pause' property. 
		/// </summary>
		public const string PropertyPause = "pause";

		/// <summary>
		/// The name of the 'pause-after' property. 
		/// </summary>
		public const string PropertyPauseAfter = "pause-after";

		/// <summary>
		/// The name of the 'pause-before' property. 
		/// </summary>
		public const string PropertyPauseBefore = "pause-before";

		/// <summary>
		/// The name of the 'pitch-range' property. 
		/// </summary>
		public const string PropertyPitchRange = "pitch-range";

		/// <summary>
		/// The name of the 'pitch' property. 
		/// </summary>
		public const string PropertyPitch = "pitch";

		/// <summary>
		/// The name of the 'play-during' property. 
		/// </summary>
		public const string PropertyPlayDuring = "play-during";

		/// <summary>
		/// The name of the 'position' property. 
		/// </summary>
		public const string PropertyPosition = "position";

		/// <summary>
		/// The name of the 'quotes' property. 
		/// </summary>
		public const string PropertyQuotes = "quotes";

		/// <summary>
		/// The name of the 'richness' property. 
		/// </summary>
		public const string PropertyRichness = "richness";

		/// <summary>
		/// The name of the 'right' property. 
		/// </summary>
		public const string PropertyRight = "right";

		/// <summary>
		/// The name of the 'speak-header' property. 
		/// </summary>
		public const string PropertySpeakHeader = "speak-header";

		/// <summary>
		/// The name of the 'speak-numeral' property. 
		/// </summary>
		public const string PropertySpeakNumeral = "speak-numeral";

		/// <summary>
		/// The name of the 'speak-punctuation' property. 
		/// </summary>
		public const string PropertySpeakPunctuation = "speak-punctuation";

		/// <summary>
		/// The name of the 'speak' property. 
		/// </summary>
		public const string PropertySpeak = "speak";

		/// <summary>
		/// The name of the 'speech-rate' property. 
		/// </summary>
		public const string PropertySpeechRate = "speech-rate";

		/// <summary>
		/// The name of the 'stress' property. 
		/// </summary>
		public const string PropertyStress = "stress";

		/// <summary>
		/// The name of the 'table-layout' property. 
		/// </summary>
		public const string PropertyTableLayout = "table-layout";

		/// <summary>
		/// The name of the 'text-align' property. 
		/// </summary>
		public const string PropertyTextAlign = "text-align";

		/// <summary>
		/// The name of the 'text-decoration' property. 
		/// </summary>
		public const string PropertyTextDecoration = "text-decoration";

		/// <summary>
		/// The name of the 'text-indent' property. 
		/// </summary>
		public const string PropertyTextIndent = "text-indent";

		/// <summary>
		/// The name of the 'text-transform' property. 
		/// </summary>
		public const string PropertyTextTransform = "text-transform";

		/// <summary>
		/// The name of the 'top' property. 
		/// </summary>
		public const string PropertyTop = "top";

		/// <summary>
		/// The name of the 'unicode-bidi' property. 
		/// </summary>
		public const string PropertyUnicodeBidi = "unicode-bidi";

		/// <summary>
		/// The name of the 'vertical-align' property. 
		/// </summary>
		public const string PropertyVerticalAlign = "vertical-align";

		/// <summary>
		/// The name of the 'visibility' property. 
		/// </summary>
		public const string PropertyVisibility = "visibility";

		/// <summary>
		/// The name of the 'voice-family' property. 
		/// </summary>
		public const string PropertyVoiceFamily = "voice-family";

		/// <summary>
		/// The name of the 'volume' property. 
		/// </summary>
		public const string PropertyVolume = "volume";

		/// <summary>
		/// The name of the 'white-space' property. 
		/// </summary>
		public const string PropertyWhiteSpace = "white-space";

		/// <summary>
		/// The name of the 'windows' property. 
		/// </summary>
		public const string PropertyWindows = "windows";

		/// <summary>
		/// The name of the 'width' property. 
		/// </summary>
		public const string PropertyWidth = "width";

		/// <summary>
		/// The name of the 'word-spacing' property. 
		/// </summary>
		public const string PropertyWordSpacing = "word-spacing";

		/// <summary>
		/// The name of the 'z-index' property. 
		/// </summary>
		public const string PropertyZIndex = "z-index";

		/// <summary>
		/// The size adjustment that 'larger' and 'smaller' will apply to the font size.
		/// </summary>
		public const double SmallerLargerSizeAdjustment = 1.2;

		/// <summary>
		/// Represents the string form of a centimeter value.
		/// </summary>
		public const string UnitsCentimeters = "cm";

		/// <summary>
		/// Represents the string form of a resolution value.
		/// </summary>
		public const string UnitsDpcms = "dpcm";

		/// <summary>
		/// Represents the string form of a resolution value.
		/// </summary>
		public const string UnitsDpis = "dpi";

		/// <summary>
		/// Represents the string form of a font-relative length value.
		/// </summary>
		public const string UnitsEms = "em";

		/// <summary>
		/// Represents the string form of a font-relative length value.
		/// </summary>
		public const string UnitsExs = "ex";

		/// <summary>
		/// Represents the string form of an inch value.
		/// </summary>
		public const string UnitsInches = "in";

		/// <summary>
		/// Represents the string form of a millimeter value.
		/// </summary>
		public const string UnitsMillimeters = "mm";

		/// <summary>
		/// Represents the string form of a pica value.
		/// </summary>
		public const string UnitsPicas = "pc";

		/// <summary>
		/// Represents the string form of a point value.
		/// </summary>
		public const string UnitsPoints = "pt";

		/// <summary>
		/// Represents the string form of a pixel value.
		/// </summary>
		public const string UnitsPixels = "px";

		/// <summary>
		/// Represents the string form of a wildcard namespace value.
		/// </summary>
		public const string UniversalNamespace = "*";

		/// <summary>
		/// The 'auto' value.
		/// </summary>
		public const string ValueAuto = "auto";

		/// <summary>
		/// The 'inherit' value.
		/// </summary>
		public const string ValueInherit = "inherit";

		/// <summary>
		/// The 'initial' value.
		/// </summary>
		public const string ValueInitial = "initial";

		/// <summary>
		/// The 'invert' value.
		/// </summary>
		public const string ValueInvert = "invert";

		/// <summary>
		/// The 'none' value.
		/// </summary>
		public const string ValueNone = "none";

		/// <summary>
		/// The 'normal' value.
		/// </summary>
		public const string ValueNormal = "normal";

		/// <summary>
		/// The 'unset' value.
		/// </summary>
		public const string ValueUnset = "unset";

		#region CSSAbsoluteSize

		/// <summary>
		/// The fixed factor size applied to the normal font size for CSS size 'xx-small'.
		/// </summary>
		public const double CSSAbsoluteSizeXXSmallFactor = 0.55;

		/// <summary>
		/// The fixed factor size applied to the normal font size for CSS size 'x-small'.
		/// </summary>
		public const double CSSAbsoluteSizeXSmallFactor = 0.6;

		/// <summary>
		/// The fixed factor size applied to the normal font size for CSS size 'small'.
		/// </summary>
		public const double CSSAbsoluteSizeSmallFactor = 0.8;

		/// <summary>
		/// The fixed factor size applied to the normal font size for CSS size 'medium'.
		/// </summary>
		public const double CSSAbsoluteSizeMediumFactor = 1;

		/// <summary>
		/// The fixed factor size applied to the normal font size for CSS size 'large'.
		/// </summary>
		public const double CSSAbsoluteSizeLargeFactor = 1.1;

		/// <summary>
		/// The fixed factor size applied to the normal font size for CSS size 'x-large'.
		/// </summary>
		public const double CSSAbsoluteSizeXLargeFactor = 1.5;

		/// <summary>
		/// The fixed factor size applied to the normal font size for CSS size 'xx-large'.
		/// </summary>
		public const double CSSAbsoluteSizeXXLargeFactor = 2;

		/// <summary>
		/// Represents the string form of the CSS size 'xx-small'.
		/// </summary>
		private const string CSSAbsoluteSizeXXSmall = "xx-small";

		/// <summary>
		/// Represents the string form of the CSS size 'x-small'.
		/// </summary>
		private const string CSSAbsoluteSizeXSmall = "x-small";

		/// <summary>
		/// Represents the string form of the CSS size 'small'.
		/// </summary>
		private const string CSSAbsoluteSizeSmall = "small";

		/// <summary>
		/// Represents the string form of the CSS size 'medium'.
		/// </summary>
		private const string CSSAbsoluteSizeMedium = "medium";

		/// <summary>
		/// Represents the string form of the CSS size 'large'.
		/// </summary>
		private const string CSSAbsoluteSizeLarge = "large";

		/// <summary>
		/// Represents the string form of the CSS size 'x-large'.
		/// </summary>
		private const string CSSAbsoluteSizeXLarge = "x-large";

		/// <summary>
		/// Represents the string form of the CSS size 'xx-large'.
		/// </summary>
		private const string CSSAbsoluteSizeXXLarge = "xx-large";
		#endregion CSSAbsoluteSize

		#region CSSBackgroundAttachment

		/// <summary>
		/// Represents the string form of the CSS background attachment 'scroll'.
		/// </summary>
		private const string CSSBackgroundAttachmentScroll = "scroll";

		/// <summary>
		/// Represents the string form of the CSS background attachment 'fixed'.
		/// </summary>
		private const string CSSBackgroundAttachmentFixed = "fixed";

		#endregion CSSBackgroundAttachment

		#region CSSBackgroundPositionHorizontalType

		/// <summary>
		/// Represents the string form of the CSS background horizontal position 'center'.
		/// </summary>
		private const string CSSBackgroundPositionHorizontalTypeCenter = "center";

		/// <summary>
		/// Represents the string form of the CSS background horizontal position 'left'.
		/// </summary>
		private const string CSSBackgroundPositionHorizontalTypeLeft = "left";

		/// <summary>
		/// Represents the string form of the CSS background horizontal position 'right'.
		/// </summary>
		private const string CSSBackgroundPositionHorizontalTypeRight = "right";

		#endregion CSSBackgroundPositionHorizontalType

		#region CSSBackgroundPositionVerticalType

		/// <summary>
		/// Represents the string form of the CSS background vertical position 'center'.
		/// </summary>
		private const string CSSBackgroundPositionVerticalTypeCenter = "center";

		/// <summary>
		/// Represents the string form of the CSS background vertical position 'top'.
		/// </summary>
		private const string CSSBackgroundPositionVerticalTypeTop = "top";

		/// <summary>
		/// Represents the string form of the CSS background vertical position 'bottom'.
		/// </summary>
		private const string CSSBackgroundPositionVerticalTypeBottom = "bottom";

		#endregion CSSBackgroundPositionVerticalType

		#region CSSBackgroundRepeat

		/// <summary>
		/// Represents the string form of the CSS background repeat 'repeat'.
		/// </summary>
		private const string CSSBackgroundRepeatRepeat = "repeat";

		/// <summary>
		/// Represents the string form of the CSS background repeat 'repeat-x'.
		/// </summary>
		private const string CSSBackgroundRepeatRepeatX = "repeat-x";

		/// <summary>
		/// Represents the string form of the CSS background repeat 'repeat-y'.
		/// </summary>
		private const string CSSBackgroundRepeatRepeatY = "repeat-y";

		/// <summary>
		/// Represents the string form of the CSS background repeat 'no-repeat'.
		/// </summary>
		private const string CSSBackgroundRepeatNoRepeat = "no-repeat";

		#endregion CSSBackgroundRepeat

		#region CSSBorderCollapse

		/// <summary>
		/// Represents the string form of the CSS border collapse 'separate'.
		/// </summary>
		private const string CSSBorderCollapseSeparate = "separate";

		/// <summary>
		/// Represents the string form of the CSS border collapse 'collapse'.
		/// </summary>
		private const string CSSBorderCollapseCollapse = "collapse";

		#endregion CSSBorderCollapse

		#region CSSBorderStyle

		/// <summary>
		/// Represents the string form of the CSS border style 'none'.
		/// </summary>
		private const string CSSBorderStyleNone = "none";

		/// <summary>
		/// Represents the string form of the CSS border style 'hidden'.
		/// </summary>
		private const string CSSBorderStyleHidden = "hidden";

		/// <summary>
		/// Represents the string form of the CSS border style 'dotted'.
		/// </summary>
		private const string CSSBorderStyleDotted = "dotted";

		/// <summary>
		/// Represents the string form of the CSS border style 'dashed'.
		/// </summary>
		private const string CSSBorderStyleDashed = "dashed";

		/// <summary>
		/// Represents the string form of the CSS border style 'solid'.
		/// </summary>
		public const string CSSBorderStyleSolid = "solid";

		/// <summary>
		/// Represents the string form of the CSS border style 'double'.
		/// </summary>
		private const string CSSBorderStyleDouble = "double";

		/// <summary>
		/// Represents the string form of the CSS border style 'groove'.
		/// </summary>
		private const string CSSBorderStyleGroove = "groove";

		/// <summary>
		/// Represents the string form of the CSS border style 'ridge'.
		/// </summary>
		private const string CSSBorderStyleRidge = "ridge";

		/// <summary>
		/// Represents the string form of the CSS border style 'inset'.
		/// </summary>
		public const string CSSBorderStyleInset = "inset";

		/// <summary>
		/// Represents the string form of the CSS border style 'outset'.
		/// </summary>
		public const string CSSBorderStyleOutset = "outset";

		#endregion CSSBorderStyle

		#region CSSBorderWidthType

		/// <summary>
		/// Represents the string form of the CSS border width 'thin'.
		/// </summary>
		private const string CSSBorderWidthTypeThin = "thin";

		/// <summary>
		/// Represents the string form of the CSS border width 'medium'.
		/// </summary>
		private const string CSSBorderWidthTypeMedium = "medium";

		/// <summary>
		/// Represents the string form of the CSS border width 'thick'.
		/// </summary>
		private const string CSSBorderWidthTypeThick = "thick";

		#endregion CSSBorderWidthType

		#region CSSCaptionSide

		/// <summary>
		/// Represents the string form of the CSS caption side 'top'.
		/// </summary>
		private const string CSSCaptionSideTop = "top";

		/// <summary>
		/// Represents the string form of the CSS caption side 'bottom'.
		/// </summary>
		private const string CSSCaptionSideBottom = "bottom";

		#endregion CSSCaptionSide

		#region CSSClear

		/// <summary>
		/// Represents the string form of the CSS clear 'none'.
		/// </summary>
		private const string CSSClearNone = "none";

		/// <summary>
		/// Represents the string form of the CSS clear 'left'.
		/// </summary>
		private const string CSSClearLeft = "left";

		/// <summary>
		/// Represents the string form of the CSS clear 'right'.
		/// </summary>
		private const string CSSClearRight = "right";

		/// <summary>
		/// Represents the string form of the CSS clear 'both'.
		/// </summary>
		private const string CSSClearBoth = "both";
		#endregion CSSClear

		#region CSSContent

		/// <summary>
		/// Represents the string form of the transparent color value.
		/// </summary>
		private const string ColorNameTransparent = "transparent";

		/// <summary>
		/// Represents the string form of the CSS content 'open-quote'.
		/// </summary>
		private const string CSSContentQuoteTypeOpenQuote = "open-quote";

		/// <summary>
		/// Represents the string form of the CSS content 'close-quote'.
		/// </summary>
		private const string CSSContentQuoteTypeCloseQuote = "close-quote";

		/// <summary>
		/// Represents the string form of the CSS content 'no-open-quote'.
		/// </summary>
		private const string CSSContentQuoteTypeNoOpenQuote = "no-open-quote";

		/// <summary>
		/// Represents the string form of the CSS content 'no-close-quote'.
		/// </summary>
		private const string CSSContentQuoteTypeNoCloseQuote = "no-close-quote";

		/// <summary>
		/// Represents the string form of the CSS content 'normal'.
		/// </summary>
		private const string CSSContentTypeNormal = "normal";

		/// <summary>
		/// Represents the string form of the CSS content 'none'.
		/// </summary>
		private const string CSSContentTypeNone = "none";

		#endregion CSSContent

		#region CSSDirection

		/// <summary>
		/// Represents the string form of the CSS direction 'ltr'.
		/// </summary>
		private const string CSSDirectionLtr = "ltr";

		/// <summary>
		/// Represents the string form of the CSS direction 'rtl'.
		/// </summary>
		private const string CSSDirectionRtl = "rtl";

		#endregion CSSDirection

		#region CSSDisplay

		/// <summary>
		/// Represents the string form of the CSS display 'inline'.
		/// </summary>
		private const string CSSDisplayInline = "inline";

		/// <summary>
		/// Represents the string form of the CSS display 'block'.
		/// </summary>
		public const string CSSDisplayBlock = "block";

		/// <summary>
		/// Represents the string form of the CSS display 'list-item'.
		/// </summary>
		private const string CSSDisplayListItem = "list-item";

		/// <summary>
		/// Represents the string form of the CSS display 'inline-block'.
		/// </summary>
		private const string CSSDisplayInlineBlock = "inline-block";

		/// <summary>
		/// Represents the string form of the CSS display 'table'.
		/// </summary>
		private const string CSSDisplayTable = "table";

		/// <summary>
		/// Represents the string form of the CSS display 'inline-table'.
		/// </summary>
		private const string CSSDisplayInlineTable = "inline-table";

		/// <summary>
		/// Represents the string form of the CSS display 'table-row-group'.
		/// </summary>
		private const string CSSDisplayTableRowGroup = "table-row-group";

		/// <summary>
		/// Represents the string form of the CSS display 'table-header-group'.
		/// </summary>
		private const string CSSDisplayTableHeaderGroup = "table-header-group";

		/// <summary>
		/// Represents the string form of the CSS display 'table-footer-group'.
		/// </summary>
		private const string CSSDisplayTableFooterGroup = "table-footer-group";

		/// <summary>
		/// Represents the string form of the CSS display 'table-row'.
		/// </summary>
		private const string CSSDisplayTableRow = "table-row";

		/// <summary>
		/// Represents the string form of the CSS display 'table-column-group'.
		/// </summary>
		private const string CSSDisplayTableColumnGroup = "table-column-group";

		/// <summary>
		/// Represents the string form of the CSS display 'table-column'.
		/// </summary>
		private const string CSSDisplayTableColumn = "table-column";

		/// <summary>
		/// Represents the string form of the CSS display 'table-cell'.
		/// </summary>
		private const string CSSDisplayTableCell = "table-cell";

		/// <summary>
		/// Represents the string form of the CSS display 'table-caption'.
		/// </summary>
		private const string CSSDisplayTableCaption = "table-caption";

		/// <summary>
		/// Represents the string form of the CSS display 'none'.
		/// </summary>
		private const string CSSDisplayNone = "none";

		#endregion CSSDisplay

		#region CSSEmptyCells

		/// <summary>
		/// Represents the string form of the CSS empty cells 'show'.
		/// </summary>
		private const string CSSEmptyCellsShow = "show";

		/// <summary>
		/// Represents the string form of the CSS empty cells 'hide'.
		/// </summary>
		private const string CSSEmptyCellsHide = "hide";

		#endregion CSSEmptyCells

		#region CSSFloat

		/// <summary>
		/// Represents the string form of the CSS float 'none'.
		/// </summary>
		private const string CSSFloatNone = "none";

		/// <summary>
		/// Represents the string form of the CSS float 'left'.
		/// </summary>
		private const string CSSFloatLeft = "left";

		/// <summary>
		/// Represents the string form of the CSS float 'right'.
		/// </summary>
		private const string CSSFloatRight = "right";
		#endregion CSSFloat

		#region CSSFontStyle

		/// <summary>
		/// Represents the string form of the CSS font style 'normal'.
		/// </summary>
		private const string CSSFontStyleNormal = "normal";

		/// <summary>
		/// Represents the string form of the CSS font style 'italic'.
		/// </summary>
		private const string CSSFontStyleItalic = "italic";

		/// <summary>
		/// Represents the string form of the CSS font style 'oblique'.
		/// </summary>
		private const string CSSFontStyleOblique = "oblique";

		#endregion CSSFontStyle

		#region CSSFontVariant

		/// <summary>
		/// Represents the string form of the CSS font variant 'normal'.
		/// </summary>
		private const string CSSFontVariantNormal = "normal";

		/// <summary>
		/// Represents the string form of the CSS font variant 'small-caps'.
		/// </summary>
		private const string CSSFontVariantSmallCaps = "small-caps";

		#endregion CSSFontVariant

		#region CSSFontWeight

		/// <summary>
		/// Represents the string form of the CSS font weight 'normal'.
		/// </summary>
		private const string CSSFontWeightNormal = "normal";

		/// <summary>
		/// Represents the string form of the CSS font weight 'bold'.
		/// </summary>
		private const string CSSFontWeightBold = "bold";

		/// <summary>
		/// Represents the string form of the CSS font weight 'bolder'.
		/// </summary>
		private const string CSSFontWeightBolder = "bolder";

		/// <summary>
		/// Represents the string form of the CSS font weight 'lighter'.
		/// </summary>
		private const string CSSFontWeightLighter = "lighter";
		#endregion CSSFontWeight

		#region CSSGenericFamily

		/// <summary>
		/// Represents the string form of the CSS generic family 'serif'.
		/// </summary>
		private const string CSSGenericFamilySerif = "serif";

		/// <summary>
		/// Represents the string form of the CSS generic family 'sans-serif'.
		/// </summary>
		private const string CSSGenericFamilySansSerif = "sans-serif";

		/// <summary>
		/// Represents the string form of the CSS generic family 'cursive'.
		/// </summary>
		private const string CSSGenericFamilyCursive = "cursive";

		/// <summary>
		/// Represents the string form of the CSS generic family 'fantasy'.
		/// </summary>
		private const string CSSGenericFamilyFantasy = "fantasy";

		/// <summary>
		/// Represents the string form of the CSS generic family 'monospace'.
		/// </summary>
		private const string CSSGenericFamilyMonospace = "monospace";

		#endregion CSSGenericFamily

		#region CSSListStylePosition

		/// <summary>
		/// Represents the string form of the CSS list style position 'outside'.
		/// </summary>
		private const string CSSListStylePositionOutside = "outside";

		/// <summary>
		/// Represents the string form of the CSS list style position 'inside'.
		/// </summary>
		private const string CSSListStylePositionInside = "inside";

		#endregion CSSListStylePosition

		#region CSSListStyleType

		/// <summary>
		/// Represents the string form of the CSS list style type 'disc'.
		/// </summary>
		public const string CSSListStyleTypeDisc = "disc";

		/// <summary>
		/// Represents the string form of the CSS list style type 'circle'.
		/// </summary>
		public const string CSSListStyleTypeCircle = "circle";

		/// <summary>
		/// Represents the string form of the CSS list style type 'square'.
		/// </summary>
		public const string CSSListStyleTypeSquare = "square";

		/// <summary>
		/// Represents the string form of the CSS list style type 'decimal'.
		/// </summary>
		public const string CSSListStyleTypeDecimal = "decimal";

		/// <summary>
		/// Represents the string form of the CSS list style type 'decimal-leading-zero'.
		/// </summary>
		public const string CSSListStyleTypeDecimalLeadingZero = "decimal-leading-zero";

		/// <summary>
		/// Represents the string form of the CSS list style type 'lower-roman'.
		/// </summary>
		public const string CSSListStyleTypeLowerRoman = "lower-roman";

		/// <summary>
		/// Represents the string form of the CSS list style type 'upper-roman'.
		/// </summary>
		public const string CSSListStyleTypeUpperRoman = "upper-roman";

		/// <summary>
		/// Represents the string form of the CSS list style type 'lower-greek'.
		/// </summary>
		public const string CSSListStyleTypeLowerGreek = "lower-greek";

		/// <summary>
		/// Represents the string form of the CSS list style type 'lower-latin'.
		/// </summary>
		public const string CSSListStyleTypeLowerLatin = "lower-latin";

		/// <summary>
		/// Represents the string form of the CSS list style type 'upper-latin'.
		/// </summary>
		public const string CSSListStyleTypeUpperLatin = "upper-latin";

		/// <summary>
		/// Represents the string form of the CSS list style type 'armenian'.
		/// </summary>
		public const string CSSListStyleTypeArmenian = "armenian";

		/// <summary>
		/// Represents the string form of the CSS list style type 'georgian'.
		/// </summary>
		public const string CSSListStyleTypeGeorgian = "georgian";

		/// <summary>
		/// Represents the string form of the CSS list style type 'lower-alpha'.
		/// </summary>
		public const string CSSListStyleTypeLowerAlpha = "lower-alpha";

		/// <summary>
		/// Represents the string form of the CSS list style type 'upper-alpha'.
		/// </summary>
		public const string CSSListStyleTypeUpperAlpha = "upper-alpha";

		/// <summary>
		/// Represents the string form of the CSS list style type 'none'.
		/// </summary>
		public const string CSSListStyleTypeNone = "none";

		#endregion CSSListStyleType

		#region CSSOverflow

		/// <summary>
		/// Represents the string form of the CSS overflow 'visible'.
		/// </summary>
		private const string CSSOverflowVisible = "visible";

		/// <summary>
		/// Represents the string form of the CSS overflow 'hidden'.
		/// </summary>
		private const string CSSOverflowHidden = "hidden";

		/// <summary>
		/// Represents the string form of the CSS overflow 'scroll'.
		/// </summary>
		private const string CSSOverflowScroll = "scroll";

		/// <summary>
		/// Represents the string form of the CSS overflow 'auto'.
		/// </summary>
		private const string CSSOverflowAuto = "auto";

		#endregion CSSOverflow

		#region CSSPageBreak

		/// <summary>
		/// Represents the string form of the CSS page break 'auto'.
		/// </summary>
		private const string CSSPageBreakAuto = "auto";

		/// <summary>
		/// Represents the string form of the CSS page break 'always'.
		/// </summary>
		private const string CSSPageBreakAlways = "always";

		/// <summary>
		/// Represents the string form of the CSS page break 'avoid'.
		/// </summary>
		private const string CSSPageBreakAvoid = "avoid";

		/// <summary>
		/// Represents the string form of the CSS page break 'left'.
		/// </summary>
		private const string CSSPageBreakLeft = "left";

		/// <summary>
		/// Represents the string form of the CSS page break 'right'.
		/// </summary>
		private const string CSSPageBreakRight = "right";

		#endregion CSSPageBreak

		#region CSSPosition

		/// <summary>
		/// Represents the string form of the CSS position 'static'.
		/// </summary>
		private const string CSSPositionStatic = "static";

		/// <summary>
		/// Represents the string form of the CSS position 'relative'.
		/// </summary>
		private const string CSSPositionRelative = "relative";

		/// <summary>
		/// Represents the string form of the CSS position 'absolute'.
		/// </summary>
		private const string CSSPositionAbsolute = "absolute";

		/// <summary>
		/// Represents the string form of the CSS position 'fixed'.
		/// </summary>
		private const string CSSPositionFixed = "fixed";

		#endregion CSSPosition

		#region CSSRelativeSize

		/// <summary>
		/// Represents the string form of the CSS relative size 'larger'.
		/// </summary>
		private const string CSSRelativeSizeLarger = "larger";

		/// <summary>
		/// Represents the string form of the CSS relative size 'smaller'.
		/// </summary>
		private const string CSSRelativeSizeSmaller = "smaller";

		#endregion CSSRelativeSize

		#region CSSSpeak

		/// <summary>
		/// Represents the string form of the CSS speak 'normal'.
		/// </summary>
		private const string CSSSpeakNormal = "normal";

		/// <summary>
		/// Represents the string form of the CSS speak 'none'.
		/// </summary>
		private const string CSSSpeakNone = "none";

		/// <summary>
		/// Represents the string form of the CSS speak 'spell-out'.
		/// </summary>
		private const string CSSSpeakSpellOut = "spell-out";

		#endregion CSSSpeak

		#region CSSSpeakHeader

		/// <summary>
		/// Represents the string form of the CSS speak header 'once'.
		/// </summary>
		private const string CSSSpeakHeaderOnce = "once";

		/// <summary>
		/// Represents the string form of the CSS speak header 'always'.
		/// </summary>
		private const string CSSSpeakHeaderAlways = "always";

		#endregion CSSSpeakHeader

		#region CSSSpeakNumeral

		/// <summary>
		/// Represents the string form of the CSS speak numeral 'continuous'.
		/// </summary>
		private const string CSSSpeakNumeralContinuous = "continuous";

		/// <summary>
		/// Represents the string form of the CSS speak numeral 'digits'.
		/// </summary>
		private const string CSSSpeakNumeralDigits = "digits";

		#endregion CSSSpeakNumeral

		#region CSSSpeakPunctuation

		/// <summary>
		/// Represents the string form of the CSS speak punctuation 'none'.
		/// </summary>
		private const string CSSSpeakPunctuationNone = "none";
		/// <summary>
		/// Represents the string form of the CSS speak punctuation 'code'.
		/// </summary>
		private const string CSSSpeakPunctuationCode = "code";

		#endregion CSSSpeakPunctuation

		#region CSSTableLayout

		/// <summary>
		/// Represents the string form of the CSS table layout 'auto'.
		/// </summary>
		private const string CSSTableLayoutAuto = "auto";

		/// <summary>
		/// Represents the string form of the CSS table layout 'fixed'.
		/// </summary>
		private const string CSSTableLayoutFixed = "fixed";

		#endregion CSSTableLayout

		#region CSSTextAlign

		/// <summary>
		/// Represents the string form of the CSS text align 'left'.
		/// </summary>
		private const string CSSTextAlignLeft = "left";

		/// <summary>
		/// Represents the string form of the CSS text align 'right'.
		/// </summary>
		private const string CSSTextAlignRight = "right";

		/// <summary>
		/// Represents the string form of the CSS text align 'center'.
		/// </summary>
		public const string CSSTextAlignCenter = "center";

		/// <summary>
		/// Represents the string form of the CSS text align 'justify'.
		/// </summary>
		private const string CSSTextAlignJustify = "justify";

		#endregion CSSTextAlign

		#region CSSTextDecoration

		/// <summary>
		/// Represents the string form of the CSS text decoration 'none'.
		/// </summary>
		private const string CSSTextDecorationNone = "none";

		/// <summary>
		/// Represents the string form of the CSS text decoration 'underline'.
		/// </summary>
		private const string CSSTextDecorationUnderline = "underline";

		/// <summary>
		/// Represents the string form of the CSS text decoration 'overline'.
		/// </summary>
		private const string CSSTextDecorationOverline = "overline";

		/// <summary>
		/// Represents the string form of the CSS text decoration 'line-through'.
		/// </summary>
		private const string CSSTextDecorationLineThrough = "line-through";

		/// <summary>
		/// Represents the string form of the CSS text decoration 'blink'.
		/// </summary>
		private const string CSSTextDecorationBlink = "blink";

		#endregion CSSTextDecoration

		#region CSSTextTransform

		/// <summary>
		/// Represents the string form of the CSS text transform 'none'.
		/// </summary>
		private const string CSSTextTransformNone = "none";

		/// <summary>
		/// Represents the string form of the CSS text transform 'capitalize'.
		/// </summary>
		private const string CSSTextTransformCapitalize = "capitalize";

		/// <summary>
		/// Represents the string form of the CSS text transform 'uppercase'.
		/// </summary>
		private const string CSSTextTransformUppercase = "uppercase";

		/// <summary>
		/// Represents the string form of the CSS text transform 'lowercase'.
		/// </summary>
		private const string CSSTextTransformLowercase = "lowercase";

		#endregion CSSTextTransform

		#region CSSUnicodeBidi

		/// <summary>
		/// Represents the string form of the CSS unicode bidi 'normal'.
		/// </summary>
		private const string CSSUnicodeBidiNormal = "normal";

		/// <summary>
		/// Represents the string form of the CSS unicode bidi 'embed'.
		/// </summary>
		private const string CSSUnicodeBidiEmbed = "embed";

		/// <summary>
		/// Represents the string form of the CSS unicode bidi 'bidi-override'.
		/// </summary>
		private const string CSSUnicodeBidiBidiOverride = "bidi-override";
		#endregion CSSUnicodeBidi

		#region CSSVerticalAlignType

		/// <summary>
		/// Represents the string form of the CSS vertical align type 'baseline'.
		/// </summary>
		private const string CSSVerticalAlignTypeBaseline = "baseline";

		/// <summary>
		/// Represents the string form of the CSS vertical align type 'sub'.
		/// </summary>
		private const string CSSVerticalAlignTypeSub = "sub";

		/// <summary>
		/// Represents the string form of the CSS vertical align type 'super'.
		/// </summary>
		private const string CSSVerticalAlignTypeSuper = "super";

		/// <summary>
		/// Represents the string form of the CSS vertical align type 'top'.
		/// </summary>
		private const string CSSVerticalAlignTypeTop = "top";

		/// <summary>
		/// Represents the string form of the CSS vertical align type 'text-top'.
		/// </summary>
		private const string CSSVerticalAlignTypeTextTop = "text-top";

		/// <summary>
		/// Represents the string form of the CSS vertical align type 'middle'.
		/// </summary>
		private const string CSSVerticalAlignTypeMiddle = "middle";

		/// <summary>
		/// Represents the string form of the CSS vertical align type 'bottom'.
		/// </summary>
		private const string CSSVerticalAlignTypeBottom = "bottom";

		/// <summary>
		/// Represents the string form of the CSS vertical align type 'text-bottom'.
		/// </summary>
		private const string CSSVerticalAlignTypeTextBottom = "text-bottom";

		#endregion CSSVerticalAlignType

		#region CSSVisibility

		/// <summary>
		/// Represents the string form of the CSS visibility 'visible'.
		/// </summary>
		private const string CSSVisibilityVisible = "visible";

		/// <summary>
		/// Represents the string form of the CSS visibility 'hidden'.
		/// </summary>
		private const string CSSVisibilityHidden = "hidden";

		/// <summary>
		/// Represents the string form of the CSS visibility 'collapse'.
		/// </summary>
		private const string CSSVisibilityCollapse = "collapse";
		#endregion CSSVisibility

		#region CSSWhiteSpace

		/// <summary>
		/// Represents the string form of the CSS white space 'normal'.
		/// </summary>
		private const string CSSWhiteSpaceNormal = "normal";

		/// <summary>
		/// Represents the string form of the CSS white space 'pre'.
		/// </summary>
		private const string CSSWhiteSpacePre = "pre";

		/// <summary>
		/// Represents the string form of the CSS white space 'nowrap'.
		/// </summary>
		public const string CSSWhiteSpaceNoWrap = "nowrap";

		/// <summary>
		/// Represents the string form of the CSS white space 'pre-wrap'.
		/// </summary>
		private const string CSSWhiteSpacePreWrap = "pre-wrap";

		/// <summary>
		/// Represents the string form of the CSS white space 'pre-line'.
		/// </summary>
		private const string CSSWhiteSpacePreLine = "pre-line";

		#endregion CSSWhiteSpace

		#region Selectors

		/// <summary>
		/// Written back by the AttributeValueComparison ToCSSText below.
		/// </summary>
		private const string AttributeValueComparisonContainsSpaceSeparatedValue = "~=";
		private const string AttributeValueComparisonContainsValue = "*=";
		private const string AttributeValueComparisonEndsWithValue = "$=";
		public const string AttributeValueComparisonEqualsValue = "=";
		private const string AttributeValueComparisonEqualsValueOrStartsWithValueDash = "|=";
		private const string AttributeValueComparisonStartsWithValue = "^=";

		/// <summary>
		/// Only the child combinator has a symbol. A general descendant combinator is written as a
		/// single space.
		/// </summary>
		public const string DescendantCombinatorTypeDirect = ">";

		public const string DynamicPseudoClassTypeActive = "active";
		public const string DynamicPseudoClassTypeFocus = "focus";
		public const string DynamicPseudoClassTypeHover = "hover";
		public const string DynamicPseudoClassTypeLink = "link";
		public const string DynamicPseudoClassTypeVisited = "visited";

		public const string PseudoElementTypeAfter = "after";
		public const string PseudoElementTypeBefore = "before";
		public const string PseudoElementTypeFirstLetter = "first-letter";
		public const string PseudoElementTypeFirstLine = "first-line";
		public const string PseudoElementTypeSelection = "selection";

		public const string SiblingCombinatorTypeDirect = "+";
		public const string SiblingCombinatorTypeGeneral = "~";

		public const string StructuralPseudoClassTypeEmpty = "empty";
		public const string StructuralPseudoClassTypeFirstChild = "first-child";
		public const string StructuralPseudoClassTypeFirstOfType = "first-of-type";
		public const string StructuralPseudoClassTypeLastChild = "last-child";
		public const string StructuralPseudoClassTypeLastOfType = "last-of-type";
		public const string StructuralPseudoClassTypeNthChild = "nth-child";
		public const string StructuralPseudoClassTypeNthLastChild = "nth-last-child";
		public const string StructuralPseudoClassTypeNthLastOfType = "nth-last-of-type";
		public const string StructuralPseudoClassTypeNthOfType = "nth-of-type";
		public const string StructuralPseudoClassTypeOnlyChild = "only-child";
		public const string StructuralPseudoClassTypeOnlyOfType = "only-of-type";
		public const string StructuralPseudoClassTypeRoot = "root";

		public const string UIElementStateChecked = "checked";
		public const string UIElementStateDisabled = "disabled";
		public const string UIElementStateEnabled = "enabled";
		public const string UIElementStateIndeterminate = "indeterminate";

		#endregion Selectors

		#region Media Queries

		/// <summary>
		/// Compared with lower-cased input, like all keyword constants here.
		/// </summary>
		private const string MediaFeatureWidth = "width";
		private const string MediaFeatureHeight = "height";
		private const string MediaFeatureDeviceWidth = "device-width";
		private const string MediaFeatureDeviceHeight = "device-height";
		private const string MediaFeatureOrientation = "orientation";
		private const string MediaFeatureAspectRatio = "aspect-ratio";
		private const string MediaFeatureDeviceAspectRatio = "device-aspect-ratio";
		private const string MediaFeatureColor = "color";
		private const string MediaFeatureColorIndex = "color-index";
		private const string MediaFeatureMonochrome = "monochrome";
		private const string MediaFeatureResolution = "resolution";
		private const string MediaFeatureScan = "scan";
		private const string MediaFeatureGrid = "grid";

		private const string MediaQueryQualifierNone = "";
		private const string MediaQueryQualifierNot = "not";
		private const string MediaQueryQualifierOnly = "only";

		private const string MediaTypeAll = "all";
		private const string MediaTypeAural = "aural";
		private const string MediaTypeBraille = "braille";
		private const string MediaTypeEmbossed = "embossed";
		private const string MediaTypeHandheld = "handheld";
		private const string MediaTypePrint = "print";
		private const string MediaTypeProjection = "projection";
		private const string MediaTypeScreen = "screen";
		private const string MediaTypeSpeech = "speech";
		private const string MediaTypeTTY = "tty";
		private const string MediaTypeTV = "tv";

		/// <summary>
		/// Names of the page-margin boxes, read by PageMarginAreaFromCSSText and written by its
		/// ToCSSText.
		/// </summary>
		private const string TopLeftCornerTextLower = "top-left-corner";
		private const string TopLeftTextLower = "top-left";
		private const string TopCenterTextLower = "top-center";
		private const string TopRightCornerTextLower = "top-right-corner";
		private const string TopRightTextLower = "top-right";
		private const string BottomLeftCornerTextLower = "bottom-left-corner";
		private const string BottomLeftTextLower = "bottom-left";
		private const string BottomCenterTextLower = "bottom-center";
		private const string BottomRightCornerTextLower = "bottom-right-corner";
		private const string BottomRightTextLower = "bottom-right";
		private const string LeftTopTextLower = "left-top";
		private const string LeftMiddleTextLower = "left-middle";
		private const string LeftBottomTextLower = "left-bottom";
		private const string RightTopTextLower = "right-top";
		private const string RightMiddleTextLower = "right-middle";
		private const string RightBottomTextLower = "right-bottom";

		private const string PagePseudoClassLeft = "left";
		private const string PagePseudoClassRight = "right";
		private const string PagePseudoClassFirst = "first";
		private const string PagePseudoClassBlank = "blank";

		#endregion Media Queries

		#region ListStyleType Text

		/// <summary>
		/// Represents the text that is formatted from the list number that corresponds with the 'disc' style type.
		/// </summary>
		public const string ListStyleTypeDiscLevelText = "●";

		/// <summary>
		/// Represents the text that is formatted from the list number that corresponds with the 'circle' style type.
		/// </summary>
		public const string ListStyleTypeCircleLevelText = "○";

		/// <summary>
		/// Represents the text that is formatted from the list number that corresponds with the 'square' style type.
		/// </summary>
		public const string ListStyleTypeSquareLevelText = "■";

		/// <summary>
		/// Represents the format text that is used to format from the list number that corresponds with the 'decimal-leading-zero' style type.
		/// </summary>
		public const string ListStyleTypeDecimalLeadingZeroLevelFormat = "00";

		#endregion ListStyleType Text

		/// <summary>
		/// The string that is used to format the Unicode value of the specified character in a CSS-escape sequence.
		/// </summary>
		private const string UnicodeValueFormat = "\\{0} ";
		#endregion Constants

		#region Members

		/// <summary>
		/// Each thread gets its own builder, so concurrent CreateStringLiteral calls do not mix
		/// their output. A ThreadStatic initializer would run for the first thread only, so the
		/// builder is created on first use instead.
		/// </summary>
		[ThreadStatic]
		private static StringBuilder _stringLiteralSb;

		/// <summary>
		/// Built once, on the first IsFontInstalled call. Fonts installed after that are not seen.
		/// </summary>
		private static HashSet<string> _installedFonts;

		/// <summary>
		/// Ordered from the largest value down, because FormatListNumberAsAdditive takes symbols
		/// greedily in this order. No entry has the value 0, so zero and negative numbers format as
		/// an empty string.
		/// </summary>
		private static readonly Tuple<int, string>[] ArmenianSymbols = new Tuple<int, string>[]
		{
			Tuple.Create( 9000, "Ք" ), Tuple.Create( 8000, "Փ" ), Tuple.Create( 7000, "Ւ" ), Tuple.Create( 6000, "Ց" ),
			Tuple.Create( 5000, "Ր" ), Tuple.Create( 4000, "Տ" ), Tuple.Create( 3000, "Վ" ), Tuple.Create( 2000, "Ս" ),
			Tuple.Create( 1000, "Ռ" ), Tuple.Create( 900, "Ջ" ), Tuple.Create( 800, "Պ" ), Tuple.Create( 700, "Չ" ),
			Tuple.Create( 600, "Ո" ), Tuple.Create( 500, "Շ" ), Tuple.Create( 400, "Ն" ), Tuple.Create( 300, "Յ" ),
			Tuple.Create( 200, "Մ" ), Tuple.Create( 100, "Ճ" ), Tuple.Create( 90, "Ղ" ), Tuple.Create( 80, "Ձ" ),
			Tuple.Create( 70, "Հ" ), Tuple.Create( 60, "Կ" ), Tuple.Create( 50, "Ծ" ), Tuple.Create( 40, "Խ" ),
			Tuple.Create( 30, "Լ" ), Tuple.Create( 20, "Ի" ), Tuple.Create( 10, "Ժ" ), Tuple.Create( 9, "Թ" ),
			Tuple.Create( 8, "Ը" ), Tuple.Create( 7, "Է" ), Tuple.Create( 6, "Զ" ), Tuple.Create( 5, "Ե" ),
			Tuple.Create( 4, "Դ" ), Tuple.Create( 3, "Գ" ), Tuple.Create( 2, "Բ" ), Tuple.Create( 1, "Ա" )
		};

		/// <summary>
		/// Follows the same order rule as ArmenianSymbols. The largest entry is 10000.
		/// </summary>
		private static readonly Tuple<int, string>[] GeorgianSymbols = new Tuple<int, string>[]
		{
			Tuple.Create( 10000, "ჵ" ), Tuple.Create( 9000, "ჰ" ), Tuple.Create( 8000, "ჯ" ), Tuple.Create( 7000, "ჴ" ),
			Tuple.Create( 6000, "ხ" ), Tuple.Create( 5000, "ჭ" ), Tuple.Create( 4000, "წ" ), Tuple.Create( 3000, "ძ" ),
			Tuple.Create( 2000, "ც" ), Tuple.Create( 1000, "ჩ" ), Tuple.Create( 900, "შ" ), Tuple.Create( 800, "ყ" ),
			Tuple.Create( 700, "ღ" ), Tuple.Create( 600, "ქ" ), Tuple.Create( 500, "ფ" ), Tuple.Create( 400, "ჳ" ),
			Tuple.Create( 300, "ტ" ), Tuple.Create( 200, "ს" ), Tuple.Create( 100, "რ" ), Tuple.Create( 90, "ჟ" ),
			Tuple.Create( 80, "პ" ), Tuple.Create( 70, "ო" ), Tuple.Create( 60, "ჲ" ), Tuple.Create( 50, "ნ" ),
			Tuple.Create( 40, "მ" ), Tuple.Create( 30, "ლ" ), Tuple.Create( 20, "კ" ), Tuple.Create( 10, "ი" ),
			Tuple.Create( 9, "თ" ), Tuple.Create( 8, "ჱ" ), Tuple.Create( 7, "ზ" ), Tuple.Create( 6, "ვ" ),
			Tuple.Create( 5, "ე" ), Tuple.Create( 4, "დ" ), Tuple.Create( 3, "გ" ), Tuple.Create( 2, "ბ" ),
			Tuple.Create( 1, "ა" )
		};

		/// <summary>
		/// The subtractive pairs let the greedy walk produce standard numerals: 1994 is M + CM + XC
		/// + IV = MCMXCIV. Above 3999 the M repeats, so 4000 is MMMM.
		/// </summary>
		private static readonly Tuple<int, string>[] RomanSymbolsUpper = new Tuple<int, string>[]
		{
			Tuple.Create( 1000, "M" ), Tuple.Create( 900, "CM" ), Tuple.Create( 500, "D" ), Tuple.Create( 400, "CD" ),
			Tuple.Create( 100, "C" ), Tuple.Create( 90, "XC" ), Tuple.Create( 50, "L" ), Tuple.Create( 40, "XL" ),
			Tuple.Create( 10, "X" ), Tuple.Create( 9, "IX" ), Tuple.Create( 5, "V" ), Tuple.Create( 4, "IV" ),
			Tuple.Create( 1, "I" )
		};

		/// <summary>
		/// The lower-case twin of RomanSymbolsUpper, with the same values and order.
		/// </summary>
		private static readonly Tuple<int, string>[] RomanSymbolsLower = new Tuple<int, string>[]
		{
			Tuple.Create( 1000, "m" ), Tuple.Create( 900, "cm" ), Tuple.Create( 500, "d" ), Tuple.Create( 400, "cd" ),
			Tuple.Create( 100, "c" ), Tuple.Create( 90, "xc" ), Tuple.Create( 50, "l" ), Tuple.Create( 40, "xl" ),
			Tuple.Create( 10, "x" ), Tuple.Create( 9, "ix" ), Tuple.Create( 5, "v" ), Tuple.Create( 4, "iv" ),
			Tuple.Create( 1, "i" )
		};
		#endregion Members














		#region Methods

		#region Public








		#region AreSegmentBreaksCollapsible




		/// <summary>
		/// True when line breaks in text collapse like other white space. Only normal and nowrap
		/// collapse them; pre, pre-wrap and pre-line keep them. An unknown value asserts in debug
		/// builds and collapses.
		/// </summary>
		public static bool AreSegmentBreaksCollapsible( this Infragistics.Documents.Core.CSS.Values.CSSWhiteSpace style )
		{
			switch ( style )
			{
				case Infragistics.Documents.Core.CSS.Values.CSSWhiteSpace.Normal:
				case Infragistics.Documents.Core.CSS.Values.CSSWhiteSpace.NoWrap:
					return true;
				case Infragistics.Documents.Core.CSS.Values.CSSWhiteSpace.Pre:
				case Infragistics.Documents.Core.CSS.Values.CSSWhiteSpace.PreWrap:
				case Infragistics.Documents.Core.CSS.Values.CSSWhiteSpace.PreLine:
					return false;
				default:
					Debug.Fail( "Invalid CSSWhitespace." );
					return true;
			}
		}
		#endregion AreSegmentBreaksCollapsible

		#region CreateStringLiteral

		/// <summary>
		/// Encloses the value in stringEnclosingChar and writes that character and line feeds as
		/// hex escapes. With the default quote, it's becomes 'it\27 s'.
		/// </summary>
		public static string CreateStringLiteral( string value, char stringEnclosingChar = '\'' )
		{

			// Created lazily because the field is ThreadStatic.
			if ( CSSUtilities._stringLiteralSb == null )
				CSSUtilities._stringLiteralSb = new StringBuilder( );

			CSSUtilities._stringLiteralSb.Append( stringEnclosingChar );

			for ( int i = 0; i < value.Length; i++ )
			{
				char character = value[i];


				// If we encountered the enclosing character or a line feed, output it as an escaped value
				if ( character == stringEnclosingChar ||
					character == '\n' )
				{
					CSSUtilities._stringLiteralSb.Append( ToEscapedHexValue( character ) );
					continue;
				}

				CSSUtilities._stringLiteralSb.Append( character );
			}


			CSSUtilities._stringLiteralSb.Append( stringEnclosingChar );

			string toRet = CSSUtilities._stringLiteralSb.ToString( );
			// Cleared after use so the next call on this thread starts empty.
			CSSUtilities._stringLiteralSb.Clear( );
			return toRet;
		}
		#endregion CreateStringLiteral





		#region FormatListNumber

		/// <summary>
		/// Formats an integer list value using the specified CSS list style type.
		/// </summary>
		/// <param name="number">The list value to format.</param>
		/// <param name="listStyleType">The style type to use to format the list number.</param>
		/// <returns></returns>
		public static string FormatListNumber( int number, CSSListStyleType listStyleType )
		{
			// Bullet styles ignore the number, and None gives an empty string. An unknown style
			// asserts in debug builds and formats as decimal.
			switch ( listStyleType )
			{
				case CSSListStyleType.Armenian:
					return FormatListNumberAsAdditive( number, ArmenianSymbols );

				case CSSListStyleType.Circle:
					return CSSUtilities.ListStyleTypeCircleLevelText;

				case CSSListStyleType.Decimal:
					return number.ToString( );

				case CSSListStyleType.DecimalLeadingZero:
					// Pads to two digits: 7 becomes "07", while 123 stays "123".
					return number.ToString( CSSUtilities.ListStyleTypeDecimalLeadingZeroLevelFormat );

				case CSSListStyleType.Disc:
					return CSSUtilities.ListStyleTypeDiscLevelText;

				case CSSListStyleType.Georgian:
					return FormatListNumberAsAdditive( number, GeorgianSymbols );

				case CSSListStyleType.LowerAlpha:
				case CSSListStyleType.LowerLatin:
					return FormatListNumberAsAlphabetic( number, 'a', 'z' );

				// Worked example: 18 lands on final sigma and is moved to sigma, 24 lands on psi
				// and becomes omega, and 25 wraps to alpha alpha.
				case CSSListStyleType.LowerGreek:
					// 24 letters α..ω without the final sigma ς: count over the 24 code points α..ψ, then move each letter from ς on up by one
					return new string( FormatListNumberAsAlphabetic( number, 'α', 'ψ' ).Select( c => c >= 'ς' ? (char)( c + 1 ) : c ).ToArray( ) );

				case CSSListStyleType.LowerRoman:
					return FormatListNumberAsAdditive( number, RomanSymbolsLower );

				case CSSListStyleType.None:
					return string.Empty;

				case CSSListStyleType.Square:
					return CSSUtilities.ListStyleTypeSquareLevelText;

				case CSSListStyleType.UpperAlpha:
				case CSSListStyleType.UpperLatin:
					return FormatListNumberAsAlphabetic( number, 'A', 'Z' );

				case CSSListStyleType.UpperRoman:
					return FormatListNumberAsAdditive( number, RomanSymbolsUpper );

				default:
					Debug.Fail( "Invalid list style type." );
					goto case CSSListStyleType.Decimal;
			}
		}

		/// <summary>
		/// Formats an integer list value using an alphabetic algorithm.
		/// </summary>
		/// <param name="value">The integer to format.</param>
		/// <param name="firstLetter">The first letter used in the letter scheme.</param>
		/// <param name="lastLetter">The last letter used in the range.</param>
		/// <returns>A string representing the formatted list value.</returns>
		private static string FormatListNumberAsAlphabetic( int value, char firstLetter, char lastLetter )
		{
			// Letters have no zero and no sign, so 0 and negative numbers fall back to their
			// decimal digits.
			if ( value <= 0 )
				return value.ToString( );

			// The number of letters, counted inclusively: 'a'..'z' is 26.
			int range = lastLetter - ( firstLetter - 1 );

			string retVal = string.Empty;

			while ( value != 0 )
			{
				// This is a bijective base: the value is lowered by one before each letter because
				// no letter stands for zero. 26 is z, 27 is aa, 28 is ab, 702 is zz and 703 is
				// aaa.
				value--;
				retVal = ( (char)( firstLetter + ( value % range ) ) ).ToString( ) + retVal;
				value /= range;
			}





			return retVal;
		}
		#endregion FormatListNumber

		#region FormatListNumberAsAdditive
		/// <summary>
		/// Formats an integer list value using an additive algorithm.
		/// </summary>
		/// <param name="value">The integer to format.</param>
		/// <param name="symbols">The symbols for use in the additive formatting algorithm.</param>
		/// <returns>A string representing the formatted list value.</returns>
		private static string FormatListNumberAsAdditive( int value, Tuple<int, string>[] symbols )
		{
			// Zero and below use the table's zero symbol if it has one, and otherwise give an
			// empty string.
			if ( value <= 0 )
			{
				Tuple<int, string> zeroTuple = symbols.FirstOrDefault( t => t.Item1 == 0 );

				if ( zeroTuple != null )
					return zeroTuple.Item2;

				return string.Empty;
			}

			StringBuilder retVal = new StringBuilder( );

			// Walks from the largest value, and each symbol repeats as often as it fits: with the
			// Roman table, 30 is XXX.
			for ( int i = 0; i < symbols.Length && 0 < value; i++ )
			{
				int currentSymbolValue = symbols[i].Item1;
				string currentSymbol = symbols[i].Item2;

				int currentSymbolCount = value / currentSymbolValue;

				// if the digit is zero, skip it
				for ( int j = 0; j < currentSymbolCount; j++ )
				{
					retVal.Append( currentSymbol );
				}

				value -= currentSymbolValue * currentSymbolCount;
			}

			// A remainder means the table cannot express the value. The tables here all end at 1,
			// so they never leave one.
			if ( value != 0 )
				return string.Empty;

			return retVal.ToString( );
		}
		#endregion FormatListNumberAsAdditive

		#region GetAbsoluteLength




		/// <summary>
		/// Resolves the specified dimension to an absolute length by usings the font-size from
		/// the computed style to resolve em and ex values and using the font family to resolve
		/// ex values.
		/// </summary>
		/// <param name="computedStyle">The computed style to obtain the font size and family from.</param>
		/// <param name="dimension">The length value to resolve.</param>
		/// <param name="cascader">The CSSCascader containing the context information.</param>
		/// <returns>A length value containing the absolute length or null if the value cannot be resolved</returns>
		public static DimensionValue GetAbsoluteLength( this CSSComputedStyleBase computedStyle, DimensionValue dimension, CSSCascader cascader )
		{
			// em and ex resolve against the style's font size; ex also uses its first installed
			// font family.
			return dimension.ResolveAbsoluteLength( computedStyle.GetAbsoluteFontSizeLength( cascader ), computedStyle.GetFontFamily( ) );
		}
		#endregion GetAbsoluteLength

		#region GetAbsoluteFontSizeLength




		/// <summary>
		/// Gets the absolute font size from a computed style.
		/// </summary>
		/// <remarks>
		/// Since computed values are already absolute lengths this method primarily returns the font size
		/// property value. If, however, font size is not defined in the style then the default font size
		/// is returned instead.
		/// </remarks>
		/// <param name="computedStyle">The computed style to obtain the font size from.</param>
		/// <param name="cascader">The CSSCascader containing the context information.</param>
		/// <returns>The absolute font size length.</returns>
		public static DimensionValue GetAbsoluteFontSizeLength( this CSSComputedStyleBase computedStyle, CSSCascader cascader )
		{
			DimensionValue absoluteFontSize = null;

			if ( computedStyle != null )
			{
				// Only a CSSFontSize holds an absolute length. Any other value, or a null style,
				// falls back to the context's normal font size in points.
				object fontSize = computedStyle.GetValue( CSSPropertyTable.FontSize.Name );

				if ( fontSize is CSSFontSize )
					absoluteFontSize = ( (CSSFontSize)fontSize ).Length;
			}




			// If we don't have an absolute font size, just use the initial font size
			if ( absoluteFontSize == null )
				absoluteFontSize = new DimensionValue( cascader.Context.NormalFontSizePoints, CSSUtilities.UnitsPoints );

			return absoluteFontSize;
		}
		#endregion GetAbsoluteFontSizeLength

		#region GetBlockEndType




		/// <summary>
		/// Maps an opening token to its closing token. Any other token asserts in debug builds and
		/// gives CloseBrace.
		/// </summary>
		public static TokenType GetBlockEndType( TokenType blockStartType )
		{
			switch ( blockStartType )
			{
				case TokenType.OpenBrace:
					return TokenType.CloseBrace;

				case TokenType.OpenBracket:
					return TokenType.CloseBracket;

				case TokenType.OpenParen:
					return TokenType.CloseParen;


				default:
					Debug.Assert( false, "This token does not represent the start of a block." );
					goto case TokenType.OpenBrace;
			}
		}
		#endregion GetBlockEndType

		#region GetBlockType





		/// <summary>
		/// Any token that does not open a block asserts in debug builds and gives Brace.
		/// </summary>
		public static SimpleBlockType GetBlockType( TokenType blockStartType )
		{
			switch ( blockStartType )
			{
				case TokenType.OpenBrace:
					return SimpleBlockType.Brace;
				case TokenType.OpenBracket:
					return SimpleBlockType.Bracket;
				case TokenType.OpenParen:
					return SimpleBlockType.Paren;
				default:
					Debug.Assert( false, "This token does not represent the start of any block." );
					goto case TokenType.OpenBrace;
			}
		}
		#endregion GetBlockType

		#region GetComputedDisplay




		/// <summary>
		/// Gets the 'computed' value of the 'display' property.
		/// </summary>
		/// <remarks>
		/// If a display property cannot be applied to a certain element then it is changed. For example,
		/// when a flow element uses the table display property the value is changed to block for both
		/// specified and computed display properties.
		/// </remarks>
		/// <see href="http://www.w3.org/TR/CSS2/cascade.html#computed-value" />
		/// <param name="cascader">The context object to use during the cascade operation.</param>
		/// <param name="property">The display property.</param>
		/// <param name="specifiedValue">The value as specified in the CSS style information.</param>
		/// <returns>The value of the property after the cascade.</returns>
		public static CSSDisplay GetComputedDisplay( CSSCascader cascader, SinglePropertyDefinition<CSSDisplay> property, CSSDisplay specifiedValue )
		{
			// The 'none' display takes precedence and prevents any other style rule from applying and the following rules apply to the 
			// remaining display types.
			if ( specifiedValue == CSSDisplay.None )
				return specifiedValue;

			// An element can have one of three display behaviors, subject to the constraints listed below.

			// Abnormal flow
			// - An element is said to be out of the normal flow if 'float' has a value other than none or if the element is absolutely 
			//	 positioned (either 'position: absolute' or 'position: fixed' ).
			CSSPosition position = CSSPropertyTable.Position.GetValue( cascader.FinalizingComputedStyle );

			// Absolutely and fixed positioned elements are out of flow, so their display is mapped
			// like that of floats.
			if ( position == CSSPosition.Fixed || position == CSSPosition.Absolute )
				return GetComputedDisplayForAbnormalFlow( specifiedValue );

			CSSFloat floatValue = CSSPropertyTable.Float.GetValue( cascader.FinalizingComputedStyle );

			if ( floatValue != CSSFloat.None )
				return GetComputedDisplayForAbnormalFlow( specifiedValue );

			// The 'block' and 'list-item' display types can apply to any element that is not abnormal flow and not the root element or 
			// child of a table or table-like element. The block or list-item display value of an element child of a table or table-like 
			// element will be computed as table or inline depending on the inline/block status of the table or table-like element.

			if ( cascader.FinalizingElement.ParentNode == null ||
				cascader.FinalizingElement.ParentNode.NodeType == Html.HtmlNodeType.Document )
				return GetComputedDisplayForAbnormalFlow( specifiedValue );


			// Only in-flow elements whose parent is an element reach this line. The root, which
			// has no parent or a document as parent, was mapped like an out-of-flow element above.
			return specifiedValue;
		}
		#endregion GetComputedDisplay

		#region GetComputedDisplayForAbnormalFlow




		/// <summary>
		/// Inline-table becomes table, and inline, inline-block and every table-internal display
		/// become block. Block, list-item, table and none are kept.
		/// </summary>
		public static CSSDisplay GetComputedDisplayForAbnormalFlow( CSSDisplay specifiedValue )
		{
			switch ( specifiedValue )
			{
				case CSSDisplay.InlineTable:
					return CSSDisplay.Table;

				case CSSDisplay.Inline:
				case CSSDisplay.InlineBlock:
				case CSSDisplay.TableRowGroup:
				case CSSDisplay.TableHeaderGroup:
				case CSSDisplay.TableFooterGroup:
				case CSSDisplay.TableRow:
				case CSSDisplay.TableColumnGroup:
				case CSSDisplay.TableColumn:
				case CSSDisplay.TableCell:
				case CSSDisplay.TableCaption:
					return CSSDisplay.Block;

				default:
					return specifiedValue;
			}
		}
		#endregion GetComputedDisplayForAbnormalFlow

		#region GetComputedFontWeight





		/// <summary>
		/// Numeric weights pass through, normal becomes 400 and bold becomes 700. Bolder and
		/// lighter step from the parent's weight, taken as 400 when the parent has none.
		/// </summary>
		public static CSSFontWeight GetComputedFontWeight( CSSCascader cascader, SinglePropertyDefinition<CSSFontWeight> property, CSSFontWeight specifiedValue )
		{
			switch ( specifiedValue )
			{
				case CSSFontWeight.Value100:
				case CSSFontWeight.Value200:
				case CSSFontWeight.Value300:
				case CSSFontWeight.Value400:
				case CSSFontWeight.Value500:
				case CSSFontWeight.Value600:
				case CSSFontWeight.Value700:
				case CSSFontWeight.Value800:
				case CSSFontWeight.Value900:
					return specifiedValue;

				case CSSFontWeight.Normal:
					return CSSFontWeight.Value400;

				case CSSFontWeight.Bold:
					return CSSFontWeight.Value700;

				case CSSFontWeight.Bolder:
					{
						// With no parent style, the Bold keyword is returned rather than a numeric
						// weight.
						if ( cascader.FinalizingComputedStyleParent == null )
							return CSSFontWeight.Bold;

						CSSFontWeight parentFontWeight = CSSPropertyTable.FontWeight.GetValue(
							cascader.FinalizingComputedStyleParent,
							CSSFontWeight.Value400 );

						// For bolder, a parent of 100–300 gives 400, 400–500 gives 700, and 600 or
						// more gives 900. A parent of 500 therefore gives 700.
						switch ( parentFontWeight )
						{
							case CSSFontWeight.Value100:
							case CSSFontWeight.Value200:
							case CSSFontWeight.Value300:
								return CSSFontWeight.Value400;

							case CSSFontWeight.Value400:
							case CSSFontWeight.Value500:
								return CSSFontWeight.Value700;

							case CSSFontWeight.Value600:
							case CSSFontWeight.Value700:
							case CSSFontWeight.Value800:
							case CSSFontWeight.Value900:
								return CSSFontWeight.Value900;

							default:
								Debug.Fail( "Unexpected parent font weight value", parentFontWeight.ToString( ) );
								return CSSFontWeight.Value700;
						}
					}

				case CSSFontWeight.Lighter:
					{
						// With no parent style, the Normal keyword is returned rather than a
						// numeric weight.
						if ( cascader.FinalizingComputedStyleParent == null )
							return CSSFontWeight.Normal;

						CSSFontWeight parentFontWeight = CSSPropertyTable.FontWeight.GetValue(
							cascader.FinalizingComputedStyleParent,
							CSSFontWeight.Value400 );

						// For lighter, a parent of up to 500 gives 100, 600–700 gives 400, and
						// 800–900 gives 700.
						switch ( parentFontWeight )
						{
							case CSSFontWeight.Value100:
							case CSSFontWeight.Value200:
							case CSSFontWeight.Value300:
							case CSSFontWeight.Value400:
							case CSSFontWeight.Value500:
								return CSSFontWeight.Value100;

							case CSSFontWeight.Value600:
							case CSSFontWeight.Value700:
								return CSSFontWeight.Value400;

							case CSSFontWeight.Value800:
							case CSSFontWeight.Value900:
								return CSSFontWeight.Value700;

							default:
								Debug.Fail( "Unexpected parent font weight value", parentFontWeight.ToString( ) );
								return CSSFontWeight.Value400;
						}
					}

				default:
					Debug.Fail( "Invalid font weight value", specifiedValue.ToString( ) );
					// An unknown weight asserts in debug builds and computes as normal, which is
					// 400.
					goto case CSSFontWeight.Normal;
			}
		}
		#endregion GetComputedFontWeight

		#region GetComputedTextAlign





		public static CSSTextAlign GetComputedTextAlign( CSSCascader cascader, SinglePropertyDefinition<CSSTextAlign> property, CSSTextAlign specifiedValue )
		{
			// Only DetectFromDirection depends on another property. Ltr gives left and rtl gives
			// right, and direction's initial value applies when none is computed.
			if ( specifiedValue != CSSTextAlign.DetectFromDirection )
				return specifiedValue;

			CSSDirection computedValue = (CSSDirection?)cascader.FinalizingComputedStyle.GetValue( CSSPropertyTable.Direction.Name ) ?? CSSPropertyTable.Direction.InitialValue;

			switch ( computedValue )
			{
				case CSSDirection.Ltr:
					return CSSTextAlign.Left;

				case CSSDirection.Rtl:
					return CSSTextAlign.Right;

				default:
					Debug.Fail( "No support for the specified CSS direction." );
					goto case CSSDirection.Ltr;
			}
		}
		#endregion GetComputedTextAlign

		#region GetFontFamily




		/// <summary>
		/// Gets the font family from a computed style.
		/// </summary>
		/// <remarks>
		/// Only the font family as specified in the style is returned since the family collection only
		/// contains installed fonts. If none if the fonts are installed then the first font is the defacto
		/// serif font.
		/// </remarks>
		/// <param name="computedStyle">The computed style to obtain the font family from.</param>
		/// <returns>The font family that will be used to render the text.</returns>
		public static CSSFontFamily GetFontFamily( this CSSComputedStyleBase computedStyle )
		{
			// A null style gives serif; otherwise the first installed family in the list is
			// returned.
			if ( computedStyle != null )
				return computedStyle.GetValue<CSSFontFamilyCollection>( CSSPropertyTable.FontFamily ).GetFirstInstalledFontFamily( );
			else
				return CSSFontFamily.Serif;
		}
		#endregion GetFontFamily

		#region IsAllCaps




		public static bool IsAllCaps( this CSSTextTransform textTransform )
		{
			return textTransform == CSSTextTransform.Uppercase;
		}
		#endregion IsAllCaps

		#region IsBold




		public static bool IsBold( this CSSFontWeight fontWeight )
		{
			// Compares the underlying byte values with Value700, so the answer for keyword members
			// depends on where they sit in CSSFontWeight. The numeric weights 700 to 900 count as
			// bold.
			return (byte)fontWeight >= (byte)CSSFontWeight.Value700;
		}
		#endregion IsBold

		#region IsCSSWideValue




		/// <summary>
		/// Indicates whether the specified value represents one of the keywords that can be used for all properties including 'inherit', 'initial', and 'unset'.
		/// </summary>
		/// <param name="value">The 'value' to check.</param>
		/// <param name="checkForUnsetValue">Specifies if the check should check for the 'unset' value as well.</param>
		/// <returns>True if the value matches one of the keywords that can be used for all properties, otherwise the result is false.</returns>
		public static bool IsCSSWideValue( object value, bool checkForUnsetValue = true )
		{
			string valueAsString = value as string;

			// Only strings can be these keywords; any other object gives false.
			if ( valueAsString == null )
				return false;

			StringComparer stringComparer = StringUtilities.StringComparerInvariantCultureIgnoreCase;

			// The comparison ignores case, so "INHERIT" matches. Unset counts only when
			// checkForUnsetValue is true.
			return
				stringComparer.Equals( valueAsString, ValueInherit ) ||
				stringComparer.Equals( valueAsString, ValueInitial ) ||
				( checkForUnsetValue && stringComparer.Equals( valueAsString, ValueUnset ) );
		}
		#endregion IsCSSWideValue

		#region IsDigit




		public static bool IsDigit( char c )
		{
			// Accepts ASCII digits only, unlike char.IsDigit, which also accepts other Unicode
			// decimal digits.
			return '0' <= c && c <= '9';
		}
		#endregion IsDigit

		#region IsFontInstalled




		/// <summary>
		/// Indicates whether the specified font is installed on the system.
		/// </summary>
		/// <param name="fontName">The name of the font.</param>
		/// <returns>True if the font is installed on the system, otherwise the result is false.</returns>
		public static bool IsFontInstalled( string fontName )
		{
			if ( fontName == null )
				return false;

			// Matched against each family's Source exactly, with case, because HashSet uses the
			// default ordinal string comparer.
			if ( _installedFonts == null )
				_installedFonts = new HashSet<string>( Fonts.SystemFontFamilies.Select( f => f.Source ) );

			return _installedFonts.Contains( fontName );
		}
		#endregion IsFontInstalled

		#region IsHexDigit




		public static bool IsHexDigit( char c )
		{
			return
				IsDigit( c ) ||
				'A' <= c && c <= 'F' ||
				'a' <= c && c <= 'f';
		}
		#endregion IsHexDigit

		#region IsIdentifierStart




		/// <summary>
		/// Looks at up to three characters. An identifier starts with a name-start character, a
		/// hyphen followed by a name-start character or a valid escape, or a valid escape. "-a"
		/// starts an identifier; "-1" does not.
		/// </summary>
		public static bool IsIdentifierStart( char first, char second, char third )
		{
			if ( IsNameStartCodePoint( first ) )
				return true;


			switch ( first )
			{
				case '-':
					return IsNameStartCodePoint( second ) || IsValidEscape( second, third );


				case '\\':
					return IsValidEscape( first, second );

				default:
					return false;
			}
		}
		#endregion IsIdentifierStart

		#region IsImportant







		/// <summary>
		/// An unknown origin asserts in debug builds and counts as normal.
		/// </summary>
		public static bool IsImportant( this DeclarationOrigin origin )
		{
			switch ( origin )
			{
				case DeclarationOrigin.ImportantUserAgent:
				case DeclarationOrigin.ImportantAuthor:
					return true;

				case DeclarationOrigin.NormalAuthor:
				case DeclarationOrigin.NormalUserAgent:
					return false;

				default:
					Debug.Fail( "Unexpected declaration origin." );
					goto case DeclarationOrigin.NormalAuthor;
			}
		}
		#endregion IsImportant

		#region IsItalic




		public static bool IsItalic( this CSSFontStyle fontStyle )
		{
			return fontStyle == CSSFontStyle.Italic || fontStyle == CSSFontStyle.Oblique;
		}
		#endregion IsItalic

		#region IsLetter




		public static bool IsLetter( char c )
		{
			return IsUppercaseLetter( c ) || IsLowercaseLetter( c );
		}
		#endregion IsLetter

		#region IsLowercaseLetter




		public static bool IsLowercaseLetter( char c )
		{
			return 'a' <= c && c <= 'z';
		}
		#endregion IsLowercaseLetter

		#region IsNameCodePoint




		public static bool IsNameCodePoint( char c )
		{
			return
				IsNameStartCodePoint( c ) ||
				IsDigit( c ) ||
				c == '-';
		}
		#endregion IsNameCodePoint

		#region IsNameStartCodePoint




		/// <summary>
		/// Accepts ASCII letters, the underscore and every character from U+0080 up.
		/// </summary>
		public static bool IsNameStartCodePoint( char c )
		{
			return
				IsLetter( c ) ||
				IsNonAsciiCodePoint( c ) ||
				c == '_';
		}
		#endregion IsNameStartCodePoint

		#region IsNewline




		public static bool IsNewline( char c )
		{
			//The canonical definition specifies other characters as well,
			//but since we consume only character data it is not relevant.
			return c == '\n';
		}
		#endregion IsNewline

		#region IsNonAsciiCodePoint




		public static bool IsNonAsciiCodePoint( char c )
		{
			// Works on UTF-16 code units, so each half of a surrogate pair counts as non-ASCII.
			return 0x80 <= c;
		}
		#endregion IsNonAsciiCodePoint

		#region IsNonPrintableCodePoint




		public static bool IsNonPrintableCodePoint( char c )
		{
			// Tab, line feed, form feed and carriage return (U+0009, U+000A, U+000C, U+000D) are
			// excluded, as are the printable ASCII characters.
			return
				'\x0' <= c && c <= '\x8' ||
				'\xB' == c ||
				'\xE' <= c && c <= '\x1F' ||
				'\x7F' == c;
		}
		#endregion IsNonPrintableCodePoint

		#region IsNumberStart




		/// <summary>
		/// "+5", "-.5" and ".5" start a number; "+.a", "-x" and a "." followed by a non-digit do
		/// not.
		/// </summary>
		public static bool IsNumberStart( char first, char second, char third )
		{
			if ( IsDigit( first ) )
				return true;


			switch ( first )
			{
				case '+':
				case '-':
					{
						if ( IsDigit( second ) )
							return true;


						if ( second == '.' && IsDigit( third ) )
							return true;

						return false;
					}

				case '.':
					return IsDigit( second );

				default:
					return false;
			}
		}
		#endregion IsNumberStart

		#region IsOrderedListType




		/// <summary>
		/// Bullet styles and none are unordered. An unknown style asserts in debug builds and
		/// counts as unordered.
		/// </summary>
		public static bool IsOrderedListType( this CSSListStyleType listStyleType )
		{
			switch ( listStyleType )
			{
				case CSSListStyleType.Decimal:
				case CSSListStyleType.DecimalLeadingZero:
				case CSSListStyleType.LowerRoman:
				case CSSListStyleType.UpperRoman:
				case CSSListStyleType.LowerGreek:
				case CSSListStyleType.LowerLatin:
				case CSSListStyleType.UpperLatin:
				case CSSListStyleType.Armenian:
				case CSSListStyleType.Georgian:
				case CSSListStyleType.LowerAlpha:
				case CSSListStyleType.UpperAlpha:
					return true;

				case CSSListStyleType.Disc:
				case CSSListStyleType.Circle:
				case CSSListStyleType.Square:
				case CSSListStyleType.None:
					return false;

				default:
					Debug.Fail( "Invalid CSSListStyleType." );
					return false;
			}
		}
		#endregion IsOrderedListType

		#region IsSmallCaps




		public static bool IsSmallCaps( this CSSFontVariant fontVariant )
		{
			return fontVariant == CSSFontVariant.SmallCaps;
		}
		#endregion IsSmallCaps

		#region IsStrikethrough




		public static bool IsStrikethrough( this CSSTextDecoration textDecoration )
		{
			// The value is a set of flags, so "underline line-through" counts as strikethrough
			// too.
			return textDecoration.HasFlag( CSSTextDecoration.LineThrough );
		}
		#endregion IsStrikethrough

		#region IsSurrogateCodePoint




		public static bool IsSurrogateCodePoint( char c )
		{
			return '\xD800' <= c && c <= '\xDFFF';
		}
		#endregion IsSurrogateCodePoint

		#region IsUppercaseLetter




		public static bool IsUppercaseLetter( char c )
		{
			return 'A' <= c && c <= 'Z';
		}
		#endregion IsUppercaseLetter

		#region IsValidCounterName




		/// <summary>
		/// Rejects none, inherit and initial in any case. Unset is accepted, because the wide-value
		/// check is told to skip it.
		/// </summary>
		public static bool IsValidCounterName( string value )
		{
			return
				!string.Equals( value, ValueNone, StringComparison.InvariantCultureIgnoreCase ) &&
				!IsCSSWideValue( value, false );
		}
		#endregion IsValidCounterName

		#region IsValidEscape




		/// <summary>
		/// A backslash starts a valid escape unless a line feed follows it.
		/// </summary>
		public static bool IsValidEscape( char first, char second )
		{
			if ( first != '\\' )
				return false;


			if ( IsNewline( second ) )
				return false;

			return true;
		}
		#endregion IsValidEscape

		#region IsWhitespace




		public static bool IsWhitespace( char c )
		{
			// Only line feed, tab and space count as white space. This matches IsNewline, which
			// treats only line feed as a break.
			return
				IsNewline( c ) ||
				'\t' == c ||
				' ' == c;
		}
		#endregion IsWhitespace

		#region IsWhiteSpaceCollapsible




		/// <summary>
		/// Pre-line collapses spaces while keeping line breaks, which is why it answers differently
		/// here than in AreSegmentBreaksCollapsible. An unknown value asserts in debug builds and
		/// keeps white space, the opposite default of that method.
		/// </summary>
		public static bool IsWhiteSpaceCollapsible( this CSSWhiteSpace style )
		{
			switch ( style )
			{
				case CSSWhiteSpace.Normal:
				case CSSWhiteSpace.NoWrap:
				case CSSWhiteSpace.PreLine:
					return true;

				case CSSWhiteSpace.Pre:
				case CSSWhiteSpace.PreWrap:
					return false;

				default:
					Debug.Fail( "Invalid CSSWhitespace." );
					return false;
			}
		}
		#endregion IsWhiteSpaceCollapsible

		#region ToAbsoluteSize




		/// <summary>
		/// Converts the relative size value to an absolute length value by multiplying against a base font size.
		/// </summary>
		/// <param name="relativeSize">The relative size to convert.</param>
		/// <param name="baseFontSize">The absolute base font size value to use in the conversion.</param>
		/// <returns>The absolute length representing the applied relative size.</returns>
		public static DimensionValue ToAbsoluteSize( this CSSRelativeSize relativeSize, DimensionValue baseFontSize )
		{
			// Scales by 1.2 and keeps the unit: 12pt becomes 14.4pt for larger and 10pt for
			// smaller. Any other value is treated as larger.
			switch ( relativeSize )
			{
				case CSSRelativeSize.Larger:
					return new DimensionValue( SmallerLargerSizeAdjustment * baseFontSize.Value, baseFontSize.Unit );

				case CSSRelativeSize.Smaller:
					return new DimensionValue( baseFontSize.Value / SmallerLargerSizeAdjustment, baseFontSize.Unit );

				default:
					goto case CSSRelativeSize.Larger;
			}
		}
		#endregion ToAbsoluteSize

		#region ToPercentage





		/// <summary>
		/// Converts the specified CSS background position horizontal type to an equivalent percentage.
		/// </summary>
		/// <param name="value">The CSS background position horizontal type to convert.</param>
		/// <returns>The percentage to use in place of the horizontal type value.</returns>
		public static PercentValue ToPercentage( this CSSBackgroundPositionHorizontalType value )
		{
			// Left is 0%, center 50% and right 100%. An unknown value asserts in debug builds and
			// gives 50%.
			switch ( value )
			{
				case CSSBackgroundPositionHorizontalType.Left:
					return new PercentValue( 0 );

				case CSSBackgroundPositionHorizontalType.Center:
					return new PercentValue( 50 );

				case CSSBackgroundPositionHorizontalType.Right:
					return new PercentValue( 100 );

				default:
					Debug.Fail( "Unexpected CSSBackgroundPositionHorizontalType." );
					return new PercentValue( 50 );
			}
		}

		/// <summary>
		/// Converts the specified CSS background position vertical type to an equivalent percentage.
		/// </summary>
		/// <param name="value">The CSS background position vertical type to convert.</param>
		/// <returns>The percentage to use in place of the vertical type value.</returns>
		public static PercentValue ToPercentage( this CSSBackgroundPositionVerticalType value )
		{
			switch ( value )
			{
				case CSSBackgroundPositionVerticalType.Top:
					return new PercentValue( 0 );

				case CSSBackgroundPositionVerticalType.Center:
					return new PercentValue( 50 );

				case CSSBackgroundPositionVerticalType.Bottom:
					return new PercentValue( 100 );

				default:
					Debug.Fail( "Unexpected CSSBackgroundPositionVerticalType." );
					return new PercentValue( 50 );
			}
		}
		#endregion ToPercentage

		#region ToPtSize




		/// <summary>
		/// Converts an absolute CSS size to a length in points using the specified normal font size.
		/// </summary>
		/// <param name="absoluteSize">The absolute CSS size to convert.</param>
		/// <param name="normalFontSizePoints">The normal font size in points.</param>
		/// <returns>A length in points representing the specified absolute CSS size.</returns>
		public static DimensionValue ToPtSize( this CSSAbsoluteSize absoluteSize, int normalFontSizePoints )
		{
			double factor;

			// Multiplies the normal size by the keyword's factor. With 12pt, x-small is 7.2pt,
			// large 13.2pt and xx-large 24pt. An unknown size asserts in debug builds and uses
			// medium.
			switch ( absoluteSize )
			{
				case CSSAbsoluteSize.XXSmall:
					factor = CSSAbsoluteSizeXXSmallFactor;
					break;

				case CSSAbsoluteSize.XSmall:
					factor = CSSAbsoluteSizeXSmallFactor;
					break;

				case CSSAbsoluteSize.Small:
					factor = CSSAbsoluteSizeSmallFactor;
					break;

				case CSSAbsoluteSize.Medium:
					factor = CSSAbsoluteSizeMediumFactor;
					break;

				case CSSAbsoluteSize.Large:
					factor = CSSAbsoluteSizeLargeFactor;
					break;

				case CSSAbsoluteSize.XLarge:
					factor = CSSAbsoluteSizeXLargeFactor;
					break;

				case CSSAbsoluteSize.XXLarge:
					factor = CSSAbsoluteSizeXXLargeFactor;
					break;

				default:
					Debug.Fail( "Invalid CSSAbsoluteSize", absoluteSize.ToString( ) );
					goto case CSSAbsoluteSize.Medium;
			}

			return new DimensionValue( factor * normalFontSizePoints, CSSUtilities.UnitsPoints );
		}
		#endregion ToPtSize

		#region ToEscapedHexValue







		public static string ToEscapedHexValue( this char c )
		{
			// http://www.w3.org/TR/2006/WD-CSS21-20060411/syndata.html#character-set
			// "To include a code point that has no corresponding character in the document character set, user style sheet authors
			//  can denote such a code point with the CSS escape mechanism (\26 place)."
			return string.Format( CSSUtilities.UnicodeValueFormat, ( (int)c ).ToString( "X" ).ToUpperInvariant( ) );
		}






		#endregion ToEscapedHexValue

		#region TryParseAbsoluteSize




		/// <summary>
		/// Like the TryParse methods below, this reads only strings and ignores case. On false, the
		/// out value keeps the default set at the top.
		/// </summary>
		public static bool TryParseAbsoluteSize( object value, out CSSAbsoluteSize absoluteSize )
		{
			absoluteSize = CSSAbsoluteSize.XXSmall;
			string valueAsString = value as string;

			if ( valueAsString != null )
			{
				switch ( valueAsString.ToLowerInvariant( ) )
				{
					case CSSUtilities.CSSAbsoluteSizeXXSmall:
						absoluteSize = CSSAbsoluteSize.XXSmall;
						return true;

					case CSSUtilities.CSSAbsoluteSizeXSmall:
						absoluteSize = CSSAbsoluteSize.XSmall;
						return true;

					case CSSUtilities.CSSAbsoluteSizeSmall:
						absoluteSize = CSSAbsoluteSize.Small;
						return true;

					case CSSUtilities.CSSAbsoluteSizeMedium:
						absoluteSize = CSSAbsoluteSize.Medium;
						return true;

					case CSSUtilities.CSSAbsoluteSizeLarge:
						absoluteSize = CSSAbsoluteSize.Large;
						return true;

					case CSSUtilities.CSSAbsoluteSizeXLarge:
						absoluteSize = CSSAbsoluteSize.XLarge;
						return true;

					case CSSUtilities.CSSAbsoluteSizeXXLarge:
						absoluteSize = CSSAbsoluteSize.XXLarge;
						return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Writes the keyword for a value; an unknown value writes medium.
		/// </summary>
		public static string ToCSSText(this CSSAbsoluteSize value)
		{
			switch (value)
			{
				case CSSAbsoluteSize.XXSmall: return CSSUtilities.CSSAbsoluteSizeXXSmall;
				case CSSAbsoluteSize.XSmall: return CSSUtilities.CSSAbsoluteSizeXSmall;
				case CSSAbsoluteSize.Small: return CSSUtilities.CSSAbsoluteSizeSmall;
				case CSSAbsoluteSize.Medium: return CSSUtilities.CSSAbsoluteSizeMedium;
				case CSSAbsoluteSize.Large: return CSSUtilities.CSSAbsoluteSizeLarge;
				case CSSAbsoluteSize.XLarge: return CSSUtilities.CSSAbsoluteSizeXLarge;
				case CSSAbsoluteSize.XXLarge: return CSSUtilities.CSSAbsoluteSizeXXLarge;
				default: return CSSUtilities.CSSAbsoluteSizeMedium;
			}
		}

		#endregion TryParseAbsoluteSize

		#region TryParseBackgroundAttachment




		public static bool TryParseBackgroundAttachment( object value, out CSSBackgroundAttachment backgroundAttachment )
		{
			backgroundAttachment = CSSBackgroundAttachment.Scroll;
			string valueAsString = value as string;

			if ( valueAsString != null )
			{
				switch ( valueAsString.ToLowerInvariant( ) )
				{
					case CSSUtilities.CSSBackgroundAttachmentScroll:
						backgroundAttachment = CSSBackgroundAttachment.Scroll;
						return true;

					case CSSUtilities.CSSBackgroundAttachmentFixed:
						backgroundAttachment = CSSBackgroundAttachment.Fixed;
						return true;
				}
			}

			return false;
		}

		public static string ToCSSText(this CSSBackgroundAttachment value)
		{
			switch (value)
			{
				case CSSBackgroundAttachment.Scroll: return CSSUtilities.CSSBackgroundAttachmentScroll;
				case CSSBackgroundAttachment.Fixed: return CSSUtilities.CSSBackgroundAttachmentFixed;
				default: return CSSUtilities.CSSBackgroundAttachmentScroll;
			}
		}

		#endregion TryParseBackgroundAttachment

		#region TryParseBackgroundPositionHorizontalType





		/// <summary>
		/// Attempts to parses the specified value into its equivalent CSS background position horizontal type.
		/// </summary>
		/// <param name="value">The value to parse.</param>
		/// <param name="type">On return, contains the CSS background position horizontal type.</param>
		/// <returns>true if the value could be parsed, otherwise false.</returns>
		public static bool TryParseBackgroundPositionHorizontalType( object value, out CSSBackgroundPositionHorizontalType type )
		{
			// On failure the out value is left, while ToCSSText below falls back to center for
			// unknown values.
			string valueAsString = value as string;

			if ( valueAsString != null )
			{
				switch ( valueAsString.ToLowerInvariant( ) )
				{
					case CSSUtilities.CSSBackgroundPositionHorizontalTypeCenter:
						type = CSSBackgroundPositionHorizontalType.Center;
						return true;

					case CSSUtilities.CSSBackgroundPositionHorizontalTypeLeft:
						type = CSSBackgroundPositionHorizontalType.Left;
						return true;

					case CSSUtilities.CSSBackgroundPositionHorizontalTypeRight:
						type = CSSBackgroundPositionHorizontalType.Right;
						return true;
				}
			}

			type = CSSBackgroundPositionHorizontalType.Left;
			return false;
		}

		/// <summary>
		/// Gets a CSS literal that describes this horizontal type.
		/// </summary>
		/// <returns>A CSS literal that describes this horizontal type.</returns>
		public static string ToCSSText( this CSSBackgroundPositionHorizontalType value )
		{
			switch ( value )
			{
				case CSSBackgroundPositionHorizontalType.Center:
					return CSSUtilities.CSSBackgroundPositionHorizontalTypeCenter;

				case CSSBackgroundPositionHorizontalType.Left:
					return CSSUtilities.CSSBackgroundPositionHorizontalTypeLeft;

				case CSSBackgroundPositionHorizontalType.Right:
					return CSSUtilities.CSSBackgroundPositionHorizontalTypeRight;

				default:
					Debug.Fail( "Unexpected value in CSSBackgroundPositionHorizontalTypeExtensions.ToCSSText" );
					return CSSUtilities.CSSBackgroundPositionHorizontalTypeCenter;
			}
		}
		#endregion TryParseBackgroundPositionHorizontalType

		#region TryParseBackgroundPositionVerticalType




		/// <summary>
		/// Attempts to parses the specified value into its equivalent CSS background position vertical type.
		/// </summary>
		/// <param name="value">The value to parse.</param>
		/// <param name="type">On return, contains the CSS background position vertical type.</param>
		/// <returns>true if the value could be parsed, otherwise false.</returns>
		public static bool TryParseBackgroundPositionVerticalType( object value, out CSSBackgroundPositionVerticalType type )
		{
			string valueAsString = value as string;

			if ( valueAsString != null )
			{
				switch ( valueAsString.ToLowerInvariant( ) )
				{
					case CSSUtilities.CSSBackgroundPositionVerticalTypeCenter:
						type = CSSBackgroundPositionVerticalType.Center;
						return true;

					case CSSUtilities.CSSBackgroundPositionVerticalTypeTop:
						type = CSSBackgroundPositionVerticalType.Top;
						return true;

					case CSSUtilities.CSSBackgroundPositionVerticalTypeBottom:
						type = CSSBackgroundPositionVerticalType.Bottom;
						return true;
				}
			}

			type = CSSBackgroundPositionVerticalType.Top;
			return false;
		}


		/// <summary>
		/// Gets a CSS literal that describes this vertical type.
		/// </summary>
		/// <returns>A CSS literal that describes this vertical type.</returns>
		public static string ToCSSText( this CSSBackgroundPositionVerticalType value )
		{
			switch ( value )
			{
				case CSSBackgroundPositionVerticalType.Center:
					return CSSUtilities.CSSBackgroundPositionVerticalTypeCenter;

				case CSSBackgroundPositionVerticalType.Top:
					return CSSUtilities.CSSBackgroundPositionVerticalTypeTop;

				case CSSBackgroundPositionVerticalType.Bottom:
					return CSSUtilities.CSSBackgroundPositionVerticalTypeBottom;

				default:
					Debug.Fail( "Unexpected value in CSSBackgroundPositionVerticalTypeExtensions.ToCSSText" );
					return CSSUtilities.CSSBackgroundPositionVerticalTypeCenter;
			}
		}
		#endregion TryParseBackgroundPositionVerticalType

		#region TryParseBackgroundRepeat




		public static bool TryParseBackgroundRepeat( object value, out CSSBackgroundRepeat backgroundRepeat )
		{
			backgroundRepeat = CSSBackgroundRepeat.Repeat;
			string valueAsString = value as string;

			if ( valueAsString != null )
			{
				switch ( valueAsString.ToLowerInvariant( ) )
				{
					case CSSUtilities.CSSBackgroundRepeatRepeat:
						backgroundRepeat = CSSBackgroundRepeat.Repeat;
						return true;

					case CSSUtilities.CSSBackgroundRepeatRepeatX:
						backgroundRepeat = CSSBackgroundRepeat.RepeatX;
						return true;

					case CSSUtilities.CSSBackgroundRepeatRepeatY:
						backgroundRepeat = CSSBackgroundRepeat.RepeatY;
						return true;

					case CSSUtilities.CSSBackgroundRepeatNoRepeat:
						backgroundRepeat = CSSBackgroundRepeat.NoRepeat;
						return true;
				}
			}

			return false;
		}

		public static string ToCSSText(this CSSBackgroundRepeat value)
		{
			switch (value)
			{
				case CSSBackgroundRepeat.Repeat: return CSSUtilities.CSSBackgroundRepeatRepeat;
				case CSSBackgroundRepeat.RepeatX: return CSSUtilities.CSSBackgroundRepeatRepeatX;
				case CSSBackgroundRepeat.RepeatY: return CSSUtilities.CSSBackgroundRepeatRepeatY;
				case CSSBackgroundRepeat.NoRepeat: return CSSUtilities.CSSBackgroundRepeatNoRepeat;
				default: return CSSUtilities.CSSBackgroundRepeatRepeat;
			}
		}

		#endregion TryParseBackgroundRepeat

		#region TryParseBorderCollapse




		public static bool TryParseBorderCollapse( object value, out CSSBorderCollapse borderCollapse )
		{
			borderCollapse = CSSBorderCollapse.Separate;
			string valueAsString = value as string;

			if ( valueAsString != null )
			{
				switch ( valueAsString.ToLowerInvariant( ) )
				{
					case CSSUtilities.CSSBorderCollapseSeparate:
						borderCollapse = CSSBorderCollapse.Separate;
						return true;

					case CSSUtilities.CSSBorderCollapseCollapse:
						borderCollapse = CSSBorderCollapse.Collapse;
						return true;
				}
			}

			return false;
		}

		public static string ToCSSText(this CSSBorderCollapse value)
		{
			switch (value)
			{
				case CSSBorderCollapse.Separate: return CSSUtilities.CSSBorderCollapseSeparate;
				case CSSBorderCollapse.Collapse: return CSSUtilities.CSSBorderCollapseCollapse;
				default: return CSSUtilities.CSSBorderCollapseSeparate;
			}
		}

		#endregion TryParseBorderCollapse

		#region TryParseBorderStyle




		public static bool TryParseBorderStyle( object value, out CSSBorderStyle borderStyle )
		{
			borderStyle = CSSBorderStyle.None;
			string valueAsString = value as string;

			if ( valueAsString == null )
				return false;

			switch ( valueAsString.ToLowerInvariant( ) )
			{
				case CSSUtilities.CSSBorderStyleNone:
					borderStyle = CSSBorderStyle.None;
					return true;

				case CSSUtilities.CSSBorderStyleHidden:
					borderStyle = CSSBorderStyle.Hidden;
					return true;

				case CSSUtilities.CSSBorderStyleDotted:
					borderStyle = CSSBorderStyle.Dotted;
					return true;

				case CSSUtilities.CSSBorderStyleDashed:
					borderStyle = CSSBorderStyle.Dashed;
					return true;

				case CSSUtilities.CSSBorderStyleSolid:
					borderStyle = CSSBorderStyle.Solid;
					return true;

				case CSSUtilities.CSSBorderStyleDouble:
					borderStyle = CSSBorderStyle.Double;
					return true;

				case CSSUtilities.CSSBorderStyleGroove:
					borderStyle = CSSBorderStyle.Groove;
					return true;

				case CSSUtilities.CSSBorderStyleRidge:
					borderStyle = CSSBorderStyle.Ridge;
					return true;

				case CSSUtilities.CSSBorderStyleInset:
					borderStyle = CSSBorderStyle.Inset;
					return true;

				case CSSUtilities.CSSBorderStyleOutset:
					borderStyle = CSSBorderStyle.Outset;
					return true;

				default:
					return false;
			}
		}

		public static string ToCSSText(this CSSBorderStyle value)
		{
			switch (value)
			{
				case CSSBorderStyle.None: return CSSUtilities.CSSBorderStyleNone;
				case CSSBorderStyle.Hidden: return CSSUtilities.CSSBorderStyleHidden;
				case CSSBorderStyle.Dotted: return CSSUtilities.CSSBorderStyleDotted;
				case CSSBorderStyle.Dashed: return CSSUtilities.CSSBorderStyleDashed;
				case CSSBorderStyle.Solid: return CSSUtilities.CSSBorderStyleSolid;
				case CSSBorderStyle.Double: return CSSUtilities.CSSBorderStyleDouble;
				case CSSBorderStyle.Groove: return CSSUtilities.CSSBorderStyleGroove;
				case CSSBorderStyle.Ridge: return CSSUtilities.CSSBorderStyleRidge;
				case CSSBorderStyle.Inset: return CSSUtilities.CSSBorderStyleInset;
				case CSSBorderStyle.Outset: return CSSUtilities.CSSBorderStyleOutset;
				default: return CSSUtilities.CSSBorderStyleNone;
			}
		}
		#endregion TryParseBorderStyle

		#region TryParseBorderWidthType




		public static bool TryParseBorderWidthType( object value, out CSSBorderWidthType borderWidthType )
		{
			borderWidthType = CSSBorderWidthType.Thin;
			string valueAsString = value as string;

			if ( valueAsString != null )
			{
				switch ( valueAsString.ToLowerInvariant( ) )
				{
					case CSSUtilities.CSSBorderWidthTypeThin:
						borderWidthType = CSSBorderWidthType.Thin;
						return true;

					case CSSUtilities.CSSBorderWidthTypeMedium:
						borderWidthType = CSSBorderWidthType.Medium;
						return true;

					case CSSUtilities.CSSBorderWidthTypeThick:
						borderWidthType = CSSBorderWidthType.Thick;
						return true;

					// An unknown string sets Thin and fails, just as a non-string does.
					default:
						borderWidthType = CSSBorderWidthType.Thin;
						return false;
				}
			}

			return false;
		}

		public static string ToCSSText(this CSSBorderWidthType value)
		{
			switch (value)
			{
				case CSSBorderWidthType.Thin: return CSSUtilities.CSSBorderWidthTypeThin;
				case CSSBorderWidthType.Medium: return CSSUtilities.CSSBorderWidthTypeMedium;
				case CSSBorderWidthType.Thick: return CSSUtilities.CSSBorderWidthTypeThick;
				default: return CSSUtilities.CSSBorderWidthTypeThin;
			}
		}

		#endregion TryParseBorderWidthType

		#region TryParseCaptionSide




		public static bool TryParseCaptionSide( object value, out CSSCaptionSide captionSide )
		{
			captionSide = CSSCaptionSide.Top;
			string valueAsString = value as string;

			if ( valueAsString != null )
			{
				switch ( valueAsString.ToLowerInvariant( ) )
				{
					case CSSUtilities.CSSCaptionSideTop:
						captionSide = CSSCaptionSide.Top;
						return true;

					case CSSUtilities.CSSCaptionSideBottom:
						captionSide = CSSCaptionSide.Bottom;
						return true;
				}
			}

			return false;
		}

		public static string ToCSSText(this CSSCaptionSide value)
		{
			switch (value)
			{
				case CSSCaptionSide.Top: return CSSUtilities.CSSCaptionSideTop;
				case CSSCaptionSide.Bottom: return CSSUtilities.CSSCaptionSideBottom;
				default: return CSSUtilities.CSSCaptionSideTop;
			}
		}

		#endregion TryParseCaptionSide

		#region TryParseClear




		public static bool TryParseClear( object value, out CSSClear clear )
		{
			clear = CSSClear.None;
			string valueAsString = value as string;

			if ( valueAsString != null )
			{
				switch ( valueAsString.ToLowerInvariant( ) )
				{
					case CSSUtilities.CSSClearNone:
						clear = CSSClear.None;
						return true;

					case CSSUtilities.CSSClearLeft:
						clear = CSSClear.Left;
						return true;

					case CSSUtilities.CSSClearRight:
						clear = CSSClear.Right;
						return true;

					case CSSUtilities.CSSClearBoth:
						clear = CSSClear.Both;
						return true;
				}
			}

			return false;
		}


		public static string ToCSSText(this CSSClear value)
		{
			switch (value)
			{
				case CSSClear.None: return CSSUtilities.CSSClearNone;
				case CSSClear.Left: return CSSUtilities.CSSClearLeft;
				case CSSClear.Right: return CSSUtilities.CSSClearRight;
				case CSSClear.Both: return CSSUtilities.CSSClearBoth;
				default: return CSSUtilities.CSSClearNone;
			}
		}
		#endregion TryParseClear

		#region TryParseColor




		/// <summary>
		/// Accepts a color name, a hash value of 3 or 6 hex digits, or a function of three
		/// arguments read as red, green and blue. Any failure sets default(Color).
		/// </summary>
		public static bool TryParseColor( object value, out Color color )
		{
			string valueAsString = value as string;

			// A string is looked up by name only; hex text arrives as a HashValue.
			if ( valueAsString != null )
				return ColorHelper.Instance.TryGetColorFromName( valueAsString, out color );

			HashValue valueAsHash = value as HashValue;

			if ( valueAsHash != null )
			{
				string hashValue = valueAsHash.Value;

				// short hand form of 3, e.g. #FF0 
				if ( hashValue.Length == 3 )
					hashValue = string.Format( "{0}{0}{1}{1}{2}{2}", hashValue[0], hashValue[1], hashValue[2] );

				// long form of 6, e.g. #FFFF00
				int numericValue;
				// After the 3-digit form is expanded, any length other than 6, such as 4 or 8
				// digits, fails.
				if ( hashValue.Length == 6 && int.TryParse( hashValue, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out numericValue ) )
				{
					// 1E90FF gives red 0x1E (30), green 0x90 (144) and blue 0xFF (255). Alpha is
					// always opaque.
					byte r = (byte)( ( numericValue & 0xFF0000 ) >> 16 );
					byte g = (byte)( ( numericValue & 0x00FF00 ) >> 8 );
					byte b = (byte)( numericValue & 0x0000FF );

					color = Color.FromArgb( 0xFF, r, g, b );
					return true;
				}

				color = default( Color );
				return false;
			}

			CSSFunction valueAsFunction = value as CSSFunction;

			if ( valueAsFunction != null )
			{
				object[] arguments = valueAsFunction.GetAllArguments( );

				// Any function with three arguments is read this way; its name is not checked.
				if ( arguments.Length == 3 )
				{
					byte[] bytes = new byte[3];
					bool allParsed = true;
					for ( int i = 0; i < bytes.Length; i++ )
					{
						int colorValue;

						if ( arguments[i] is int )
							colorValue = (int)arguments[i];
						else
						{
							PercentValue percentValue = arguments[i] as PercentValue;

							// Percentages scale to 0–255 with halves rounded away from zero: 50%
							// is 127.5, which gives 128.
							if ( percentValue != null )
								colorValue = (int)Utilities.MidpointRoundingAwayFromZero( percentValue.Value * 0xFF / 100 );
							else
							{
								colorValue = 0;
								allParsed = false;
								Debug.Fail( "Unexpected color value" );
							}
						}

						// Clamps to a byte: 300 and 120% (306) give 255, and -5 gives 0.
						bytes[i] = (byte)Math.Max( 0, Math.Min( colorValue, 0xFF ) );
					}

					// A single argument that is neither an int nor a percentage fails the whole
					// color.
					if ( allParsed )
					{
						color = Color.FromArgb( 0xFF, bytes[0], bytes[1], bytes[2] );
						return true;
					}
				}
			}

			color = default( Color );
			return false;
		}

		public static object ColorToCSSValue( Color color )
		{
			string colorName;

			// A color gets a name only when it matches a table entry exactly, alpha included.
			// Otherwise it is written as six hex digits and its alpha is dropped.
			if ( ColorHelper.Instance.TryGetNameFromColor( color, out colorName ) )
			{
				return colorName;
			}
			else
			{
				return new HashValue( string.Format( "{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B ) );
			}
		}
		#endregion TryParseColor

		#region TryParseColorAndTransparent




		public static bool TryParseColorAndTransparent( object value, out Color color )
		{
			// Checked first, in any case, and mapped to Colors.Transparent.
			if ( string.Equals( value as string, CSSUtilities.ColorTransparentName, StringComparison.InvariantCultureIgnoreCase ) )
			{
				color = Colors.Transparent;
				return true;
			}

			return CSSUtilities.TryParseColor( value, out color );
		}

		public static object ColorAndTransparentToCSSValue( Color color )
		{
			// Only Colors.Transparent gets the keyword. Other fully transparent colors are written
			// as hex without alpha.
			if ( color == Colors.Transparent )
				return "transparent";

			return ColorToCSSValue( color );
		}
		#endregion TryParseColorAndTransparent

		#region TryParseContentQuoteType




		public static bool TryParseContentQuoteType( object value, out CSSContentQuoteType type )
		{
			string valueAsString = value as string;

			if ( valueAsString != null )
			{
				switch ( valueAsString.ToLowerInvariant( ) )
				{
					case CSSUtilities.CSSContentQuoteTypeOpenQuote:
						type = CSSContentQuoteType.OpenQuote;
						return true;

					case CSSUtilities.CSSContentQuoteTypeCloseQuote:
						type = CSSContentQuoteType.CloseQuote;
						return true;

					case CSSUtilities.CSSContentQuoteTypeNoOpenQuote:
						type = CSSContentQuoteType.NoOpenQuote;
						return true;

					case CSSUtilities.CSSContentQuoteTypeNoCloseQuote:
						type = CSSContentQuoteType.NoCloseQuote;
						return true;
				}
			}

			type = CSSContentQuoteType.OpenQuote;
			return false;
		}

		public static string ToCSSText(this CSSContentQuoteType value)
		{
			switch (value)
			{
				case CSSContentQuoteType.OpenQuote: return CSSUtilities.CSSContentQuoteTypeOpenQuote;
				case CSSContentQuoteType.CloseQuote: return CSSUtilities.CSSContentQuoteTypeCloseQuote;
				case CSSContentQuoteType.NoOpenQuote: return CSSUtilities.CSSContentQuoteTypeNoOpenQuote;
				case CSSContentQuoteType.NoCloseQuote: return CSSUtilities.CSSContentQuoteTypeNoCloseQuote;
				default: return CSSUtilities.CSSContentQuoteTypeOpenQuote;
			}
		}

		#endregion TryParseContentQuoteType

		#region TryParseContentType




		public static bool TryParseContentType( object value, out CSSContentType type )
		{
			string valueAsString = value as string;

			if ( valueAsString != null )
			{
				switch ( valueAsString.ToLowerInvariant( ) )
				{
					case CSSUtilities.CSSContentTypeNormal:
						type = CSSContentType.Normal;
						return true;

					case CSSUtilities.CSSContentTypeNone:
						type = CSSContentType.None;
						return true;
				}
			}

			type = CSSContentType.Normal;
			return false;
		}


		public static string ToCSSText(this CSSContentType value)
		{
			switch (value)
			{
				case CSSContentType.Normal: return CSSUtilities.CSSContentTypeNormal;
				case CSSContentType.None: return CSSUtilities.CSSContentTypeNone;
				default: return CSSUtilities.CSSContentTypeNormal;
			}
		}

		#endregion TryParseContentType

		#region TryParseDirection




		/// <summary>
		/// Any unrecognised text fails with ltr.
		/// </summary>
		public static bool TryParseDirection( object value, out CSSDirection direction )
		{
			direction = CSSDirection.Ltr;
			string valueAsString = value as string;

			if ( valueAsString != null )
			{
				switch ( valueAsString.ToLowerInvariant( ) )
				{
					case CSSUtilities.CSSDirectionLtr:
						direction = CSSDirection.Ltr;
						return true;

					case CSSUtilities.CSSDirectionRtl:
						direction = CSSDirection.Rtl;
						return true;

					default:
						direction = CSSDirection.Ltr;
						return false;
				}
			}

			return false;
		}

		public static string ToCSSText(this CSSDirection value)
		{
			switch (value)
			{
				case CSSDirection.Ltr: return CSSUtilities.CSSDirectionLtr;
				case CSSDirection.Rtl: return CSSUtilities.CSSDirectionRtl;
				default: return CSSUtilities.CSSDirectionLtr;
			}
		}

		#endregion TryParseDirection

		#region TryParseDisplay




		/// <summary>
		/// An unknown string fails with Inline, the initial value of display.
		/// </summary>
		public static bool TryParseDisplay( object value, out CSSDisplay display )
		{
			display = CSSDisplay.Inline;
			string valueAsString = value as string;

			if ( valueAsString != null )
			{
				switch ( valueAsString.ToLowerInvariant( ) )
				{
					case CSSUtilities.CSSDisplayInline:
						display = CSSDisplay.Inline;
						return true;

					case CSSUtilities.CSSDisplayBlock:
						display = CSSDisplay.Block;
						return true;

					case CSSUtilities.CSSDisplayListItem:
						display = CSSDisplay.ListItem;
						return true;

					case CSSUtilities.CSSDisplayInlineBlock:
						display = CSSDisplay.InlineBlock;
						return true;

					case CSSUtilities.CSSDisplayTable:
						display = CSSDisplay.Table;
						return true;

					case CSSUtilities.CSSDisplayInlineTable:
						display = CSSDisplay.InlineTable;
						return true;

					case CSSUtilities.CSSDisplayTableRowGroup:
						display = CSSDisplay.TableRowGroup;
						return true;

					case CSSUtilities.CSSDisplayTableHeaderGroup:
						display = CSSDisplay.TableHeaderGroup;
						return true;

					case CSSUtilities.CSSDisplayTableFooterGroup:
						display = CSSDisplay.TableFooterGroup;
						return true;

					case CSSUtilities.CSSDisplayTableRow:
						display = CSSDisplay.TableRow;
						return true;

					case CSSUtilities.CSSDisplayTableColumnGroup:
						display = CSSDisplay.TableColumnGroup;
						return true;

					case CSSUtilities.CSSDisplayTableColumn:
						display = CSSDisplay.TableColumn;
						return true;

					case CSSUtilities.CSSDisplayTableCell:
						display = CSSDisplay.TableCell;
						return true;

					case CSSUtilities.CSSDisplayTableCaption:
						display = CSSDisplay.TableCaption;
						return true;

					case CSSUtilities.CSSDisplayNone:
						display = CSSDisplay.None;
						return true;

					default:
						display = CSSDisplay.Inline;
						return false;
				}
			}

			return false;
		}

		public static string ToCSSText(this CSSDisplay value)
		{
			switch (value)
			{
				case CSSDisplay.Inline: return CSSUtilities.CSSDisplayInline;
				case CSSDisplay.Block: return CSSUtilities.CSSDisplayBlock;
				case CSSDisplay.ListItem: return CSSUtilities.CSSDisplayListItem;
				case CSSDisplay.InlineBlock: return CSSUtilities.CSSDisplayInlineBlock;
				case CSSDisplay.Table: return CSSUtilities.CSSDisplayTable;
				case CSSDisplay.InlineTable: return CSSUtilities.CSSDisplayInlineTable;
				case CSSDisplay.TableRowGroup: return CSSUtilities.CSSDisplayTableRowGroup;
				case CSSDisplay.TableHeaderGroup: return CSSUtilities.CSSDisplayTableHeaderGroup;
				case CSSDisplay.TableFooterGroup: return CSSUtilities.CSSDisplayTableFooterGroup;
				case CSSDisplay.TableRow: return CSSUtilities.CSSDisplayTableRow;
				case CSSDisplay.TableColumnGroup: return CSSUtilities.CSSDisplayTableColumnGroup;
				case CSSDisplay.TableColumn: return CSSUtilities.CSSDisplayTableColumn;
				case CSSDisplay.TableCell: return CSSUtilities.CSSDisplayTableCell;
				case CSSDisplay.TableCaption: return CSSUtilities.CSSDisplayTableCaption;
				case CSSDisplay.None: return CSSUtilities.CSSDisplayNone;
				default: return CSSUtilities.CSSDisplayInline;
			}
		}
		#endregion TryParseDisplay

		#region TryParseEmptyCells




		public static bool TryParseEmptyCells( object value, out CSSEmptyCells emptyCells )
		{
			emptyCells = CSSEmptyCells.Show;
			string valueAsString = value as string;

			if ( valueAsString != null )
			{
				switch ( valueAsString.ToLowerInvariant( ) )
				{
					case CSSUtilities.CSSEmptyCellsShow:
						emptyCells = CSSEmptyCells.Show;
						return true;

					case CSSUtilities.CSSEmptyCellsHide:
						emptyCells = CSSEmptyCells.Hide;
						return true;

					default:
						emptyCells = CSSEmptyCells.Show;
						return false;
				}
			}

			return false;
		}

		public static string ToCSSText(this CSSEmptyCells value)
		{
			switch (value)
			{
				case CSSEmptyCells.Show: return CSSUtilities.CSSEmptyCellsShow;
				case CSSEmptyCells.Hide: return CSSUtilities.CSSEmptyCellsHide;
				default: return CSSUtilities.CSSEmptyCellsShow;
			}
		}

		#endregion TryParseEmptyCells

		#region TryParseFloat




		/// <summary>
		/// Named _float because float is a C# keyword.
		/// </summary>
		public static bool TryParseFloat( object value, out CSSFloat _float )
		{
			_float = CSSFloat.None;
			string valueAsString = value as string;

			if ( valueAsString != null )
			{
				switch ( valueAsString.ToLowerInvariant( ) )
				{
					case CSSUtilities.CSSFloatNone:
						_float = CSSFloat.None;
						return true;

					case CSSUtilities.CSSFloatLeft:
						_float = CSSFloat.Left;
						return true;

					case CSSUtilities.CSSFloatRight:
						_float = CSSFloat.Right;
						return true;

					default:
						_float = CSSFloat.None;
						return false;
				}
			}

			return false;
		}

		public static string ToCSSText(this CSSFloat value)
		{
			switch (value)
			{
				case CSSFloat.None: return CSSUtilities.CSSFloatNone;
				case CSSFloat.Left: return CSSUtilities.CSSFloatLeft;
				case CSSFloat.Right: return CSSUtilities.CSSFloatRight;
				default: return CSSUtilities.CSSFloatNone;
			}
		}

		#endregion TryParseFloat

		#region TryParseFontStyle




		public static bool TryParseFontStyle( object value, out CSSFontStyle fontStyle )
		{
			fontStyle = CSSFontStyle.Normal;
			string valueAsString = value as string;

			if ( valueAsString == null )
				return false;

			switch ( valueAsString.ToLowerInvariant( ) )
			{
				case CSSUtilities.CSSFontStyleNormal:
					fontStyle = CSSFontStyle.Normal;
					return true;

				case CSSUtilities.CSSFontStyleItalic:
					fontStyle = CSSFontStyle.Italic;
					return true;

				case CSSUtilities.CSSFontStyleOblique:
					fontStyle = CSSFontStyle.Oblique;
					return true;
			}

			return false;
		}

		public static string ToCSSText(this CSSFontStyle value)
		{
			switch (value)
			{
				case CSSFontStyle.Normal: return CSSUtilities.CSSFontStyleNormal;
				case CSSFontStyle.Italic: return CSSUtilities.CSSFontStyleItalic;
				case CSSFontStyle.Oblique: return CSSUtilities.CSSFontStyleOblique;
				default: return CSSUtilities.CSSFontStyleNormal;
			}
		}
		#endregion TryParseFontStyle

		#region TryParseFontVariant




		public static bool TryParseFontVariant( object value, out CSSFontVariant fontVariant )
		{
			fontVariant = CSSFontVariant.Normal;
			string valueAsString = value as string;

			if ( valueAsString == null )
				return false;

			switch ( valueAsString.ToLowerInvariant( ) )
			{
				case CSSUtilities.CSSFontVariantNormal:
					fontVariant = CSSFontVariant.Normal;
					return true;

				case CSSUtilities.CSSFontVariantSmallCaps:
					fontVariant = CSSFontVariant.SmallCaps;
					return true;

				default:
					return false;
			}
		}

		public static string ToCSSText(this CSSFontVariant value)
		{
			switch (value)
			{
				case CSSFontVariant.Normal: return CSSUtilities.CSSFontVariantNormal;
				case CSSFontVariant.SmallCaps: return CSSUtilities.CSSFontVariantSmallCaps;
				default: return CSSUtilities.CSSFontVariantNormal;
			}
		}

		#endregion TryParseFontVariant

		#region TryParseFontWeight





		public static bool TryParseFontWeight( object value, out CSSFontWeight fontWeight )
		{
			fontWeight = CSSFontWeight.Normal;
			string valueAsString = value as string;

			if ( valueAsString != null )
			{
				switch ( valueAsString.ToLowerInvariant( ) )
				{
					case CSSUtilities.CSSFontWeightNormal:
						fontWeight = CSSFontWeight.Normal;
						return true;

					case CSSUtilities.CSSFontWeightBold:
						fontWeight = CSSFontWeight.Bold;
						return true;

					case CSSUtilities.CSSFontWeightBolder:
						fontWeight = CSSFontWeight.Bolder;
						return true;

					case CSSUtilities.CSSFontWeightLighter:
						fontWeight = CSSFontWeight.Lighter;
						return true;

					default:
						return false;
				}
			}

			// Keywords arrive as strings and numeric weights as ints. Only the nine multiples of
			// 100 from 100 to 900 are accepted, so 450 and the string "700" both fail.
			if ( value is int )
			{
				switch ( (int)value )
				{
					case 100:
						fontWeight = CSSFontWeight.Value100;
						return true;

					case 200:
						fontWeight = CSSFontWeight.Value200;
						return true;

					case 300:
						fontWeight = CSSFontWeight.Value300;
						return true;

					case 400:
						fontWeight = CSSFontWeight.Value400;
						return true;

					case 500:
						fontWeight = CSSFontWeight.Value500;
						return true;

					case 600:
						fontWeight = CSSFontWeight.Value600;
						return true;

					case 700:
						fontWeight = CSSFontWeight.Value700;
						return true;

					case 800:
						fontWeight = CSSFontWeight.Value800;
						return true;

					case 900:
						fontWeight = CSSFontWeight.Value900;
						return true;

					default:
						return false;
				}
			}

			return false;
		}

		/// <summary>
		/// Keywords come back as strings and numeric weights as boxed ints, the same forms
		/// TryParseFontWeight accepts, so the two round-trip.
		/// </summary>
		public static object ToCSSValue(this CSSFontWeight value)
		{
			switch (value)
			{
				case CSSFontWeight.Normal: return CSSUtilities.CSSFontWeightNormal;
				case CSSFontWeight.Bold: return CSSUtilities.CSSFontWeightBold;
				case CSSFontWeight.Bolder: return CSSUtilities.CSSFontWeightBolder;
				case CSSFontWeight.Lighter: return CSSUtilities.CSSFontWeightLighter;
				case CSSFontWeight.Value100: return 100;
				case CSSFontWeight.Value200: return 200;
				case CSSFontWeight.Value300: return 300;
				case CSSFontWeight.Value400: return 400;
				case CSSFontWeight.Value500: return 500;
				case CSSFontWeight.Value600: return 600;
				case CSSFontWeight.Value700: return 700;
				case CSSFontWeight.Value800: return 800;
				case CSSFontWeight.Value900: return 900;
				default: return CSSUtilities.CSSFontWeightNormal;
			}
		}

		#endregion TryParseFontWeight

		#region TryParseGenericFamily




		public static bool TryParseGenericFamily( object value, out CSSGenericFamily genericFamily )
		{
			genericFamily = CSSGenericFamily.Serif;
			string valueAsString = value as string;

			if ( valueAsString == null )
				return false;

			switch ( valueAsString.ToLowerInvariant( ) )
			{
				case CSSUtilities.CSSGenericFamilySerif:
					genericFamily = CSSGenericFamily.Serif;
					return true;

				case CSSUtilities.CSSGenericFamilySansSerif:
					genericFamily = CSSGenericFamily.SansSerif;
					return true;

				case CSSUtilities.CSSGenericFamilyCursive:
					genericFamily = CSSGenericFamily.Cursive;
					return true;

				case CSSUtilities.CSSGenericFamilyFantasy:
					genericFamily = CSSGenericFamily.Fantasy;
					return true;

				case CSSUtilities.CSSGenericFamilyMonospace:
					genericFamily = CSSGenericFamily.Monospace;
					return true;

				default:
					return false;
			}
		}

		public static string ToCSSText(this CSSGenericFamily genericFamily)
		{
			switch (genericFamily)
			{
				case CSSGenericFamily.Serif: return CSSUtilities.CSSGenericFamilySerif;
				case CSSGenericFamily.SansSerif: return CSSUtilities.CSSGenericFamilySansSerif;
				case CSSGenericFamily.Cursive: return CSSUtilities.CSSGenericFamilyCursive;
				case CSSGenericFamily.Fantasy: return CSSUtilities.CSSGenericFamilyFantasy;
				case CSSGenericFamily.Monospace: return CSSUtilities.CSSGenericFamilyMonospace;
				default: return CSSUtilities.CSSGenericFamilySerif;
			}
		}

		#endregion TryParseGenericFamily

		#region TryParseInteger




		public static bool TryParseInteger( object value, out int integer )
		{
			// Accepts only a boxed int: 2.0 as a double fails, and integer is 0 on failure.
			integer = ( value as int? ) ?? 0;
			return value is int;
		}
		#endregion TryParseInteger

		#region TryParseListStylePosition




		public static bool TryParseListStylePosition( object value, out CSSListStylePosition listStylePosition )
		{
			listStylePosition = CSSListStylePosition.Outside;
			string valueAsString = value as string;

			if ( valueAsString == null )
				return false;

			switch ( valueAsString.ToLowerInvariant( ) )
			{
				case CSSUtilities.CSSListStylePositionOutside:
					listStylePosition = CSSListStylePosition.Outside;
					return true;

				case CSSUtilities.CSSListStylePositionInside:
					listStylePosition = CSSListStylePosition.Inside;
					return true;

				default:
					return false;
			}
		}

		public static string ToCSSText(this CSSListStylePosition value)
		{
			switch (value)
			{
				case CSSListStylePosition.Outside: return CSSUtilities.CSSListStylePositionOutside;
				case CSSListStylePosition.Inside: return CSSUtilities.CSSListStylePositionInside;
				default: return CSSUtilities.CSSListStylePositionOutside;
			}
		}

		#endregion TryParseListStylePosition

		#region TryParseListStyleType




		public static bool TryParseListStyleType( object value, out CSSListStyleType listStyleType )
		{
			listStyleType = CSSListStyleType.Disc;
			string valueAsString = value as string;

			if ( valueAsString == null )
				return false;

			switch ( valueAsString.ToLowerInvariant( ) )
			{
				case CSSUtilities.CSSListStyleTypeDisc:
					listStyleType = CSSListStyleType.Disc;
					return true;

				case CSSUtilities.CSSListStyleTypeCircle:
					listStyleType = CSSListStyleType.Circle;
					return true;

				case CSSUtilities.CSSListStyleTypeSquare:
					listStyleType = CSSListStyleType.Square;
					return true;

				case CSSUtilities.CSSListStyleTypeDecimal:
					listStyleType = CSSListStyleType.Decimal;
					return true;

				case CSSUtilities.CSSListStyleTypeDecimalLeadingZero:
					listStyleType = CSSListStyleType.DecimalLeadingZero;
					return true;

				case CSSUtilities.CSSListStyleTypeLowerRoman:
					listStyleType = CSSListStyleType.LowerRoman;
					return true;

				case CSSUtilities.CSSListStyleTypeUpperRoman:
					listStyleType = CSSListStyleType.UpperRoman;
					return true;

				case CSSUtilities.CSSListStyleTypeLowerGreek:
					listStyleType = CSSListStyleType.LowerGreek;
					return true;

				case CSSUtilities.CSSListStyleTypeLowerLatin:
					listStyleType = CSSListStyleType.LowerLatin;
					return true;

				case CSSUtilities.CSSListStyleTypeUpperLatin:
					listStyleType = CSSListStyleType.UpperLatin;
					return true;

				case CSSUtilities.CSSListStyleTypeArmenian:
					listStyleType = CSSListStyleType.Armenian;
					return true;

				case CSSUtilities.CSSListStyleTypeGeorgian:
					listStyleType = CSSListStyleType.Georgian;
					return true;

				case CSSUtilities.CSSListStyleTypeLowerAlpha:
					listStyleType = CSSListStyleType.LowerAlpha;
					return true;

				case CSSUtilities.CSSListStyleTypeUpperAlpha:
					listStyleType = CSSListStyleType.UpperAlpha;
					return true;

				case CSSUtilities.CSSListStyleTypeNone:
					listStyleType = CSSListStyleType.None;
					return true;

				default:
					return false;
			}
		}

		public static string ToCSSText(this CSSListStyleType value)
		{
			switch (value)
			{
				case CSSListStyleType.Disc: return CSSUtilities.CSSListStyleTypeDisc;
				case CSSListStyleType.Circle: return CSSUtilities.CSSListStyleTypeCircle;
				case CSSListStyleType.Square: return CSSUtilities.CSSListStyleTypeSquare;
				case CSSListStyleType.Decimal: return CSSUtilities.CSSListStyleTypeDecimal;
				case CSSListStyleType.DecimalLeadingZero: return CSSUtilities.CSSListStyleTypeDecimalLeadingZero;
				case CSSListStyleType.LowerRoman: return CSSUtilities.CSSListStyleTypeLowerRoman;
				case CSSListStyleType.UpperRoman: return CSSUtilities.CSSListStyleTypeUpperRoman;
				case CSSListStyleType.LowerGreek: return CSSUtilities.CSSListStyleTypeLowerGreek;
				case CSSListStyleType.LowerLatin: return CSSUtilities.CSSListStyleTypeLowerLatin;
				case CSSListStyleType.UpperLatin: return CSSUtilities.CSSListStyleTypeUpperLatin;
				case CSSListStyleType.Armenian: return CSSUtilities.CSSListStyleTypeArmenian;
				case CSSListStyleType.Georgian: return CSSUtilities.CSSListStyleTypeGeorgian;
				case CSSListStyleType.LowerAlpha: return CSSUtilities.CSSListStyleTypeLowerAlpha;
				case CSSListStyleType.UpperAlpha: return CSSUtilities.CSSListStyleTypeUpperAlpha;
				case CSSListStyleType.None: return CSSUtilities.CSSListStyleTypeNone;
				default: return CSSUtilities.CSSListStyleTypeDisc;
			}
		}

		#endregion TryParseListStyleType



		#region TryParseLength




		public static bool TryParseLength( object value, bool allowNegative, out DimensionValue length )
		{
			// A unitless number is a length only when it is zero (0 or 0.0), which gives zero
			// points. A bare 5 fails.
			if ( value is int || value is double )
			{
				double number = Convert.ToDouble( value );

				// Lengths CAN be missing units when they are set to a value of zero.  Both CSS 2.1 and CSS 3 specifes that integer zeros
				// CAN be used in place of zero lengths.

				if ( number == 0 )
				{
					length = DimensionValue.ZeroPoints;
					return true;
				}

				length = null;
				return false;
			}

			if ( value is DimensionValue )
			{
				length = (DimensionValue)value;

				// A negative dimension fails when negatives are not allowed, and the out value
				// still holds it.
				if ( length.Value < 0 && !allowNegative )
					return false;

				return length.HasLengthUnits( );
			}

			length = null;
			return false;
		}
		#endregion TryParseLength

		#region TryParseNumber




		public static bool TryParseNumber( object value, out double number )
		{
			// Accepts ints and doubles only; numeric text fails.
			if ( value is int || value is double )
			{
				number = Convert.ToDouble( value );
				return true;
			}

			number = 0;
			return false;
		}
		#endregion TryParseNumber

		#region TryParseOverflow




		public static bool TryParseOverflow( object value, out CSSOverflow overflow )
		{
			overflow = CSSOverflow.Visible;
			string valueAsString = value as string;

			if ( valueAsString == null )
				return false;

			switch ( valueAsString.ToLowerInvariant( ) )
			{
				case CSSUtilities.CSSOverflowVisible:
					overflow = CSSOverflow.Visible;
					return true;

				case CSSUtilities.CSSOverflowHidden:
					overflow = CSSOverflow.Hidden;
					return true;

				case CSSUtilities.CSSOverflowScroll:
					overflow = CSSOverflow.Scroll;
					return true;

				case CSSUtilities.CSSOverflowAuto:
					overflow = CSSOverflow.Auto;
					return true;

				default:
					return false;
			}
		}

		public static string ToCSSText(this CSSOverflow value)
		{
			switch (value)
			{
				case CSSOverflow.Visible: return CSSUtilities.CSSOverflowVisible;
				case CSSOverflow.Hidden: return CSSUtilities.CSSOverflowHidden;
				case CSSOverflow.Scroll: return CSSUtilities.CSSOverflowScroll;
				case CSSOverflow.Auto: return CSSUtilities.CSSOverflowAuto;
				default: return CSSUtilities.CSSOverflowVisible;
			}
		}



		#endregion TryParseOverflow

		#region TryParsePageBreak




		public static bool TryParsePageBreak( object value, out CSSPageBreak pageBreak )
		{
			pageBreak = CSSPageBreak.Auto;
			string valueAsString = value as string;

			if ( valueAsString == null )
				return false;

			switch ( valueAsString.ToLowerInvariant( ) )
			{
				case CSSUtilities.CSSPageBreakAuto:
					pageBreak = CSSPageBreak.Auto;
					return true;

				case CSSUtilities.CSSPageBreakAlways:
					pageBreak = CSSPageBreak.Always;
					return true;

				case CSSPageBreakAvoid:
					pageBreak = CSSPageBreak.Avoid;
					return true;

				case CSSUtilities.CSSPageBreakLeft:
					pageBreak = CSSPageBreak.Left;
					return true;

				case CSSUtilities.CSSPageBreakRight:
					pageBreak = CSSPageBreak.Right;
					return true;

				default:
					return false;
			}
		}

		public static string ToCSSText(this CSSPageBreak value)
		{
			switch (value)
			{
				case CSSPageBreak.Auto: return CSSUtilities.CSSPageBreakAuto;
				case CSSPageBreak.Always: return CSSUtilities.CSSPageBreakAlways;
				case CSSPageBreak.Avoid: return CSSUtilities.CSSPageBreakAvoid;
				case CSSPageBreak.Left: return CSSUtilities.CSSPageBreakLeft;
				case CSSPageBreak.Right: return CSSUtilities.CSSPageBreakRight;
				default: return CSSUtilities.CSSPageBreakAuto;
			}
		}

		#endregion TryParsePageBreak

		#region TryParsePageBreakInside




		/// <summary>
		/// Only auto and avoid are valid here; left, right and always fail.
		/// </summary>
		public static bool TryParsePageBreakInside( object value, out CSSPageBreak pageBreak )
		{
			pageBreak = CSSPageBreak.Auto;
			string valueAsString = value as string;

			if ( valueAsString == null )
				return false;

			switch ( valueAsString.ToLowerInvariant( ) )
			{
				case CSSUtilities.CSSPageBreakAuto:
					pageBreak = CSSPageBreak.Auto;
					return true;

				case CSSPageBreakAvoid:
					pageBreak = CSSPageBreak.Avoid;
					return true;

				default:
					return false;
			}
		}
		#endregion TryParsePageBreakInside

		#region TryParsePosition




		public static bool TryParsePosition( object value, out CSSPosition position )
		{
			position = CSSPosition.Static;
			string valueAsString = value as string;

			if ( valueAsString == null )
				return false;

			switch ( valueAsString.ToLowerInvariant( ) )
			{
				case CSSUtilities.CSSPositionStatic:
					position = CSSPosition.Static;
					return true;

				case CSSUtilities.CSSPositionRelative:
					position = CSSPosition.Relative;
					return true;

				case CSSUtilities.CSSPositionAbsolute:
					position = CSSPosition.Absolute;
					return true;

				case CSSUtilities.CSSPositionFixed:
					position = CSSPosition.Fixed;
					return true;

				default:
					return false;
			}
		}

		public static string ToCSSText(this CSSPosition value)
		{
			switch (value)
			{
				case CSSPosition.Static: return CSSUtilities.CSSPositionStatic;
				case CSSPosition.Relative: return CSSUtilities.CSSPositionRelative;
				case CSSPosition.Absolute: return CSSUtilities.CSSPositionAbsolute;
				case CSSPosition.Fixed: return CSSUtilities.CSSPositionFixed;
				default: return CSSUtilities.CSSPositionStatic;
			}
		}
		#endregion TryParsePosition

		#region TryParseRelativeSize




		public static bool TryParseRelativeSize( object value, out CSSRelativeSize relativeSize )
		{
			relativeSize = CSSRelativeSize.Larger;
			string valueAsString = value as string;

			if ( valueAsString != null )
			{
				switch ( valueAsString.ToLowerInvariant( ) )
				{
					case CSSUtilities.CSSRelativeSizeLarger:
						relativeSize = CSSRelativeSize.Larger;
						return true;

					case CSSUtilities.CSSRelativeSizeSmaller:
						relativeSize = CSSRelativeSize.Smaller;
						return true;
				}
			}

			return false;
		}

		public static string ToCSSText(this CSSRelativeSize value)
		{
			switch (value)
			{
				case CSSRelativeSize.Larger: return CSSUtilities.CSSRelativeSizeLarger;
				case CSSRelativeSize.Smaller: return CSSUtilities.CSSRelativeSizeSmaller;
				default: return CSSUtilities.CSSRelativeSizeLarger;
			}
		}

		#endregion TryParseRelativeSize

		#region TryParseSpeak




		public static bool TryParseSpeak( object value, out CSSSpeak speak )
		{
			speak = CSSSpeak.Normal;
			string valueAsString = value as string;

			if ( valueAsString == null )
				return false;

			switch ( valueAsString.ToLowerInvariant( ) )
			{
				case CSSUtilities.CSSSpeakNormal:
					speak = CSSSpeak.Normal;
					return true;

				case CSSUtilities.CSSSpeakNone:
					speak = CSSSpeak.None;
					return true;

				case CSSUtilities.CSSSpeakSpellOut:
					speak = CSSSpeak.SpellOut;
					return true;

				default:
					return false;
			}
		}

		public static string ToCSSText(this CSSSpeak value)
		{
			switch (value)
			{
				case CSSSpeak.Normal: return CSSUtilities.CSSSpeakNormal;
				case CSSSpeak.None: return CSSUtilities.CSSSpeakNone;
				case CSSSpeak.SpellOut: return CSSUtilities.CSSSpeakSpellOut;
				default: return CSSUtilities.CSSSpeakNormal;
			}
		}

		#endregion TryParseSpeak

		#region TryParseSpeakHeader




		public static bool TryParseSpeakHeader( object value, out CSSSpeakHeader speakHeader )
		{
			speakHeader = CSSSpeakHeader.Once;
			string valueAsString = value as string;

			if ( valueAsString == null )
				return false;

			switch ( valueAsString.ToLowerInvariant( ) )
			{
				case CSSUtilities.CSSSpeakHeaderOnce:
					speakHeader = CSSSpeakHeader.Once;
					return true;

				case CSSUtilities.CSSSpeakHeaderAlways:
					speakHeader = CSSSpeakHeader.Always;
					return true;

				default:
					return false;
			}
		}

		public static string ToCSSText(this CSSSpeakHeader value)
		{
			switch (value)
			{
				case CSSSpeakHeader.Once: return CSSUtilities.CSSSpeakHeaderOnce;
				case CSSSpeakHeader.Always: return CSSUtilities.CSSSpeakHeaderAlways;
				default: return CSSUtilities.CSSSpeakHeaderOnce;
			}
		}

		#endregion TryParseSpeakHeader

		#region TryParseSpeakNumeral




		public static bool TryParseSpeakNumeral( object value, out CSSSpeakNumeral speakNumeral )
		{
			speakNumeral = CSSSpeakNumeral.Continuous;
			string valueAsString = value as string;

			if ( valueAsString == null )
				return false;

			switch ( valueAsString.ToLowerInvariant( ) )
			{
				case CSSUtilities.CSSSpeakNumeralContinuous:
					speakNumeral = CSSSpeakNumeral.Continuous;
					return true;

				case CSSUtilities.CSSSpeakNumeralDigits:
					speakNumeral = CSSSpeakNumeral.Digits;
					return true;

				default:
					return false;
			}
		}

		public static string ToCSSText(this CSSSpeakNumeral value)
		{
			switch (value)
			{
				case CSSSpeakNumeral.Continuous: return CSSUtilities.CSSSpeakNumeralContinuous;
				case CSSSpeakNumeral.Digits: return CSSUtilities.CSSSpeakNumeralDigits;
				default: return CSSUtilities.CSSSpeakNumeralContinuous;
			}
		}

		#endregion TryParseSpeakNumeral

		#region TryParseSpeakPunctuation




		public static bool TryParseSpeakPunctuation( object value, out CSSSpeakPunctuation speakPunctuation )
		{
			speakPunctuation = CSSSpeakPunctuation.None;
			string valueAsString = value as string;

			if ( valueAsString == null )
				return false;

			switch ( valueAsString.ToLowerInvariant( ) )
			{
				case CSSUtilities.CSSSpeakPunctuationNone:
					speakPunctuation = CSSSpeakPunctuation.None;
					return true;

				case CSSUtilities.CSSSpeakPunctuationCode:
					speakPunctuation = CSSSpeakPunctuation.Code;
					return true;

				default:
					return false;
			}
		}

		public static string ToCSSText(this CSSSpeakPunctuation value)
		{
			switch (value)
			{
				case CSSSpeakPunctuation.None: return CSSUtilities.CSSSpeakPunctuationNone;
				case CSSSpeakPunctuation.Code: return CSSUtilities.CSSSpeakPunctuationCode;
				default: return CSSUtilities.CSSSpeakPunctuationNone;
			}
		}

		#endregion TryParseSpeakPunctuation

		#region TryParseTextOrStringLiteral




		/// <summary>
		/// Accepts an identifier string or a StringLiteral's value. Anything else fails with text
		/// null.
		/// </summary>
		public static bool TryParseTextOrStringLiteral( object value, out string text )
		{
			text = value as string;

			if ( text != null )
				return true;

			StringLiteral stringValue = value as StringLiteral;

			if ( stringValue != null )
			{
				text = stringValue.Value;
				return true;
			}

			return false;
		}
		#endregion TryParseTextOrStringLiteral

		#region TryParseTableLayout




		public static bool TryParseTableLayout( object value, out CSSTableLayout tableLayout )
		{
			tableLayout = CSSTableLayout.Auto;
			string valueAsString = value as string;

			if ( valueAsString == null )
				return false;

			switch ( valueAsString.ToLowerInvariant( ) )
			{
				case CSSUtilities.CSSTableLayoutAuto:
					tableLayout = CSSTableLayout.Auto;
					return true;

				case CSSUtilities.CSSTableLayoutFixed:
					tableLayout = CSSTableLayout.Fixed;
					return true;

				default:
					return false;
			}
		}

		public static string ToCSSText(this CSSTableLayout value)
		{
			switch (value)
			{
				case CSSTableLayout.Auto: return CSSUtilities.CSSTableLayoutAuto;
				case CSSTableLayout.Fixed: return CSSUtilities.CSSTableLayoutFixed;
				default: return CSSUtilities.CSSTableLayoutAuto;
			}
		}

		#endregion TryParseTableLayout

		#region TryParseTextAlign




		public static bool TryParseTextAlign( object value, out CSSTextAlign textAlign )
		{
			// On failure the value is DetectFromDirection, which GetComputedTextAlign resolves
			// later.
			textAlign = CSSTextAlign.DetectFromDirection;
			string valueAsString = value as string;

			if ( valueAsString == null )
				return false;

			switch ( valueAsString.ToLowerInvariant( ) )
			{
				case CSSUtilities.CSSTextAlignLeft:
					textAlign = CSSTextAlign.Left;
					return true;

				case CSSUtilities.CSSTextAlignRight:
					textAlign = CSSTextAlign.Right;
					return true;

				case CSSUtilities.CSSTextAlignCenter:
					textAlign = CSSTextAlign.Center;
					return true;

				case CSSUtilities.CSSTextAlignJustify:
					textAlign = CSSTextAlign.Justify;
					return true;

				default:
					return false;
			}
		}

		public static string ToCSSText(this CSSTextAlign value)
		{
			switch (value)
			{
				case CSSTextAlign.Left: return CSSUtilities.CSSTextAlignLeft;
				case CSSTextAlign.Right: return CSSUtilities.CSSTextAlignRight;
				case CSSTextAlign.Center: return CSSUtilities.CSSTextAlignCenter;
				case CSSTextAlign.Justify: return CSSUtilities.CSSTextAlignJustify;
				default: return CSSUtilities.CSSTextAlignLeft;
			}
		}
		#endregion TryParseTextAlign

		#region TryParseTextDecoration




		/// <summary>
		/// Accepts a single keyword or a list of keywords. List entries combine as flags, so
		/// underline and overline give both. A none entry returns None at once, without checking
		/// the entries after it. An unknown entry before it fails the whole list.
		/// </summary>
		public static bool TryParseTextDecoration( object value, out CSSTextDecoration textDecoration )
		{
			string valueAsString = value as string;
			if ( valueAsString != null )
				return TryParseTextDecorationHelper( valueAsString, out textDecoration );

			object[] valueAsList = value as object[];
			if ( valueAsList != null )
			{
				textDecoration = CSSTextDecoration.None;

				for ( int i = 0; i < valueAsList.Length; i++ )
				{
					CSSTextDecoration currentValue;

					if ( !TryParseTextDecorationHelper( valueAsList[i], out currentValue ) )
					{
						textDecoration = CSSTextDecoration.None;
						return false;
					}

					// This indicates the 'none' value
					if ( currentValue == CSSTextDecoration.None )
					{
						textDecoration = CSSTextDecoration.None;
						return true;
					}

					textDecoration |= currentValue;
				}

				return true;
			}

			textDecoration = CSSTextDecoration.None;
			return false;
		}

		private static bool TryParseTextDecorationHelper( object value, out CSSTextDecoration textDecoration )
		{
			textDecoration = CSSTextDecoration.None;
			string valueAsString = value as string;

			if ( valueAsString == null )
				return false;

			switch ( valueAsString.ToLowerInvariant( ) )
			{
				case CSSUtilities.CSSTextDecorationNone:
					textDecoration = CSSTextDecoration.None;
					return true;

				case CSSUtilities.CSSTextDecorationUnderline:
					textDecoration = CSSTextDecoration.Underline;
					return true;

				case CSSUtilities.CSSTextDecorationOverline:
					textDecoration = CSSTextDecoration.Overline;
					return true;

				case CSSUtilities.CSSTextDecorationLineThrough:
					textDecoration = CSSTextDecoration.LineThrough;
					return true;

				case CSSUtilities.CSSTextDecorationBlink:
					textDecoration = CSSTextDecoration.Blink;
					return true;

				default:
					return false;
			}
		}

		public static object ToCSSValue(this CSSTextDecoration value)
		{
			// Writes the flags in a fixed order: underline, overline, line-through, blink. No flag
			// gives "none", one flag gives a string, and several give a string array, the same
			// forms TryParseTextDecoration reads.
			List<string> stringValues = new List<string>( );


			if ( value.HasFlag( CSSTextDecoration.Underline ) )
			{
				stringValues.Add( ToCSSTextHelper( CSSTextDecoration.Underline ) );
				value &= ~CSSTextDecoration.Underline;
			}


			if ( value.HasFlag( CSSTextDecoration.Overline ) )
			{
				stringValues.Add( ToCSSTextHelper( CSSTextDecoration.Overline ) );
				value &= ~CSSTextDecoration.Overline;
			}


			if ( value.HasFlag( CSSTextDecoration.LineThrough ) )
			{
				stringValues.Add( ToCSSTextHelper( CSSTextDecoration.LineThrough ) );
				value &= ~CSSTextDecoration.LineThrough;
			}


			if ( value.HasFlag( CSSTextDecoration.Blink ) )
			{
				stringValues.Add( ToCSSTextHelper( CSSTextDecoration.Blink ) );
				value &= ~CSSTextDecoration.Blink;
			}


			if ( stringValues.Count == 0 )
				return CSSUtilities.CSSTextDecorationNone;

			if ( stringValues.Count == 1 )
				return stringValues[0];

			return stringValues.ToArray( );
		}

		private static string ToCSSTextHelper(CSSTextDecoration value)
		{
			switch (value)
			{
				case CSSTextDecoration.None: return CSSUtilities.CSSTextDecorationNone;
				case CSSTextDecoration.Underline: return CSSUtilities.CSSTextDecorationUnderline;
				case CSSTextDecoration.Overline: return CSSUtilities.CSSTextDecorationOverline;
				case CSSTextDecoration.LineThrough: return CSSUtilities.CSSTextDecorationLineThrough;
				case CSSTextDecoration.Blink: return CSSUtilities.CSSTextDecorationBlink;
				default: return CSSUtilities.CSSTextDecorationNone;
			}
		}

		#endregion TryParseTextDecoration

		#region TryParseTextTransform




		public static bool TryParseTextTransform( object value, out CSSTextTransform textTransform )
		{
			textTransform = CSSTextTransform.None;
			string valueAsString = value as string;

			if ( valueAsString == null )
				return false;

			switch ( valueAsString.ToLowerInvariant( ) )
			{
				case CSSUtilities.CSSTextTransformNone:
					textTransform = CSSTextTransform.None;
					return true;

				case CSSUtilities.CSSTextTransformCapitalize:
					textTransform = CSSTextTransform.Capitalize;
					return true;

				case CSSUtilities.CSSTextTransformUppercase:
					textTransform = CSSTextTransform.Uppercase;
					return true;

				case CSSUtilities.CSSTextTransformLowercase:
					textTransform = CSSTextTransform.Lowercase;
					return true;

				default:
					return false;
			}
		}

		public static string ToCSSText(this CSSTextTransform value)
		{
			switch (value)
			{
				case CSSTextTransform.None: return CSSUtilities.CSSTextTransformNone;
				case CSSTextTransform.Capitalize: return CSSUtilities.CSSTextTransformCapitalize;
				case CSSTextTransform.Uppercase: return CSSUtilities.CSSTextTransformUppercase;
				case CSSTextTransform.Lowercase: return CSSUtilities.CSSTextTransformLowercase;
				default: return CSSUtilities.CSSTextTransformNone;
			}
		}
		#endregion TryParseTextTransform

		#region TryParseUnicodeBidi




		public static bool TryParseUnicodeBidi( object value, out CSSUnicodeBidi unicodeBidi )
		{
			unicodeBidi = CSSUnicodeBidi.Normal;
			string valueAsString = value as string;

			if ( valueAsString == null )
				return false;

			switch ( valueAsString.ToLowerInvariant( ) )
			{
				case CSSUtilities.CSSUnicodeBidiNormal:
					unicodeBidi = CSSUnicodeBidi.Normal;
					return true;

				case CSSUtilities.CSSUnicodeBidiEmbed:
					unicodeBidi = CSSUnicodeBidi.Embed;
					return true;

				case CSSUtilities.CSSUnicodeBidiBidiOverride:
					unicodeBidi = CSSUnicodeBidi.BidiOverride;
					return true;

				default:
					return false;
			}
		}

		public static string ToCSSText(this CSSUnicodeBidi value)
		{
			switch (value)
			{
				case CSSUnicodeBidi.Normal: return CSSUtilities.CSSUnicodeBidiNormal;
				case CSSUnicodeBidi.Embed: return CSSUtilities.CSSUnicodeBidiEmbed;
				case CSSUnicodeBidi.BidiOverride: return CSSUtilities.CSSUnicodeBidiBidiOverride;
				default: return CSSUtilities.CSSUnicodeBidiNormal;
			}
		}
		#endregion TryParseUnicodeBidi

		#region TryParseVerticalAlignType




		public static bool TryParseVerticalAlignType( object value, out CSSVerticalAlignType type )
		{
			type = CSSVerticalAlignType.Baseline;
			string valueAsString = value as string;

			if ( valueAsString != null )
			{
				switch ( valueAsString.ToLowerInvariant( ) )
				{
					case CSSUtilities.CSSVerticalAlignTypeBaseline:
						type = CSSVerticalAlignType.Baseline;
						return true;

					case CSSUtilities.CSSVerticalAlignTypeSub:
						type = CSSVerticalAlignType.Sub;
						return true;

					case CSSUtilities.CSSVerticalAlignTypeSuper:
						type = CSSVerticalAlignType.Super;
						return true;

					case CSSUtilities.CSSVerticalAlignTypeTop:
						type = CSSVerticalAlignType.Top;
						return true;

					case CSSUtilities.CSSVerticalAlignTypeTextTop:
						type = CSSVerticalAlignType.TextTop;
						return true;

					case CSSUtilities.CSSVerticalAlignTypeMiddle:
						type = CSSVerticalAlignType.Middle;
						return true;

					case CSSUtilities.CSSVerticalAlignTypeBottom:
						type = CSSVerticalAlignType.Bottom;
						return true;

					case CSSUtilities.CSSVerticalAlignTypeTextBottom:
						type = CSSVerticalAlignType.TextBottom;
						return true;
				}
			}

			return false;
		}

		public static string ToCSSText(this CSSVerticalAlignType value)
		{
			switch (value)
			{
				case CSSVerticalAlignType.Baseline: return CSSUtilities.CSSVerticalAlignTypeBaseline;
				case CSSVerticalAlignType.Sub: return CSSUtilities.CSSVerticalAlignTypeSub;
				case CSSVerticalAlignType.Super: return CSSUtilities.CSSVerticalAlignTypeSuper;
				case CSSVerticalAlignType.Top: return CSSUtilities.CSSVerticalAlignTypeTop;
				case CSSVerticalAlignType.TextTop: return CSSUtilities.CSSVerticalAlignTypeTextTop;
				case CSSVerticalAlignType.Middle: return CSSUtilities.CSSVerticalAlignTypeMiddle;
				case CSSVerticalAlignType.Bottom: return CSSUtilities.CSSVerticalAlignTypeBottom;
				case CSSVerticalAlignType.TextBottom: return CSSUtilities.CSSVerticalAlignTypeTextBottom;
				default: return CSSUtilities.CSSVerticalAlignTypeBaseline;
			}
		}
		#endregion TryParseVerticalAlignType

		#region TryParseVisibility




		public static bool TryParseVisibility( object value, out CSSVisibility visibility )
		{
			visibility = CSSVisibility.Visible;
			string valueAsString = value as string;

			if ( valueAsString == null )
				return false;

			switch ( valueAsString.ToLowerInvariant( ) )
			{
				case CSSUtilities.CSSVisibilityVisible:
					visibility = CSSVisibility.Visible;
					return true;

				case CSSUtilities.CSSVisibilityHidden:
					visibility = CSSVisibility.Hidden;
					return true;

				case CSSUtilities.CSSVisibilityCollapse:
					visibility = CSSVisibility.Collapse;
					return true;

				default:
					return false;
			}
		}

		public static string ToCSSText(this CSSVisibility value)
		{
			switch (value)
			{
				case CSSVisibility.Visible: return CSSUtilities.CSSVisibilityVisible;
				case CSSVisibility.Hidden: return CSSUtilities.CSSVisibilityHidden;
				case CSSVisibility.Collapse: return CSSUtilities.CSSVisibilityCollapse;
				default: return CSSUtilities.CSSVisibilityVisible;
			}
		}
		#endregion TryParseVisibility

		#region TryParseWhiteSpace




		public static bool TryParseWhiteSpace( object value, out CSSWhiteSpace whiteSpace )
		{
			whiteSpace = CSSWhiteSpace.Normal;
			string valueAsString = value as string;

			if ( valueAsString == null )
				return false;

			switch ( valueAsString.ToLowerInvariant( ) )
			{
				case CSSUtilities.CSSWhiteSpaceNormal:
					whiteSpace = CSSWhiteSpace.Normal;
					return true;

				case CSSUtilities.CSSWhiteSpacePre:
					whiteSpace = CSSWhiteSpace.Pre;
					return true;

				case CSSUtilities.CSSWhiteSpaceNoWrap:
					whiteSpace = CSSWhiteSpace.NoWrap;
					return true;

				case CSSUtilities.CSSWhiteSpacePreWrap:
					whiteSpace = CSSWhiteSpace.PreWrap;
					return true;

				case CSSUtilities.CSSWhiteSpacePreLine:
					whiteSpace = CSSWhiteSpace.PreLine;
					return true;

				default:
					return false;
			}
		}

		public static string ToCSSText(this CSSWhiteSpace value)
		{
			switch (value)
			{
				case CSSWhiteSpace.Normal: return CSSUtilities.CSSWhiteSpaceNormal;
				case CSSWhiteSpace.Pre: return CSSUtilities.CSSWhiteSpacePre;
				case CSSWhiteSpace.NoWrap: return CSSUtilities.CSSWhiteSpaceNoWrap;
				case CSSWhiteSpace.PreWrap: return CSSUtilities.CSSWhiteSpacePreWrap;
				case CSSWhiteSpace.PreLine: return CSSUtilities.CSSWhiteSpacePreLine;
				default: return CSSUtilities.CSSWhiteSpaceNormal;
			}
		}
		#endregion TryParseWhiteSpace

		#region UsesInlineBox




		public static bool UsesInlineBox( this CSSDisplay display )
		{
			return display == CSSDisplay.Inline || display == CSSDisplay.InlineBlock;
		}
		#endregion UsesInlineBox

		#endregion Public

		#region Selectors

		#region AttributeValueComparison








		public static string ToCSSText( this AttributeValueComparison comparison )
		{
			switch ( comparison )
			{
				case AttributeValueComparison.EqualsValue:
					return CSSUtilities.AttributeValueComparisonEqualsValue;

				case AttributeValueComparison.ContainsSpaceSeparatedValue:
					return CSSUtilities.AttributeValueComparisonContainsSpaceSeparatedValue;

				case AttributeValueComparison.EqualsValueOrStartsWithValueDash:
					return CSSUtilities.AttributeValueComparisonEqualsValueOrStartsWithValueDash;

				case AttributeValueComparison.StartsWithValue:
					return CSSUtilities.AttributeValueComparisonStartsWithValue;

				case AttributeValueComparison.EndsWithValue:
					return CSSUtilities.AttributeValueComparisonEndsWithValue;

				case AttributeValueComparison.ContainsValue:
					return CSSUtilities.AttributeValueComparisonContainsValue;

				default:
					Debug.Fail( "Unexpected comparison." );
					return CSSUtilities.AttributeValueComparisonEqualsValue;
			}
		}
		#endregion AttributeValueComparison

		#region DescendantCombinatorType









		/// <summary>
		/// The child combinator is written with spaces around it, as " &gt; ", and the descendant
		/// combinator as a single space.
		/// </summary>
		public static string ToCSSText( this DescendantCombinatorType type )
		{
			switch ( type )
			{
				case DescendantCombinatorType.Direct:
					return " " + CSSUtilities.DescendantCombinatorTypeDirect + " ";

				case DescendantCombinatorType.General:
					return " ";

				default:
					Debug.Fail( "Unexpected descendant combinator type." );
					return " " + CSSUtilities.DescendantCombinatorTypeDirect + " ";
			}
		}
		#endregion DescendantCombinatorType

		#region DynamicPseudoClassType








		public static string ToCSSText( this DynamicPseudoClassType type )
		{
			switch ( type )
			{
				case DynamicPseudoClassType.Link:
					return CSSUtilities.DynamicPseudoClassTypeLink;

				case DynamicPseudoClassType.Visited:
					return CSSUtilities.DynamicPseudoClassTypeVisited;

				case DynamicPseudoClassType.Hover:
					return CSSUtilities.DynamicPseudoClassTypeHover;

				case DynamicPseudoClassType.Active:
					return CSSUtilities.DynamicPseudoClassTypeActive;

				case DynamicPseudoClassType.Focus:
					return CSSUtilities.DynamicPseudoClassTypeFocus;

				default:
					Debug.Fail( "Unexpected dynamic pseudo class type." );
					return CSSUtilities.DynamicPseudoClassTypeLink;
			}
		}
		#endregion DynamicPseudoClassType

		#region PseudoElementType








		public static string ToCSSText( this PseudoElementType type )
		{
			switch ( type )
			{
				case PseudoElementType.FirstLine:
					return CSSUtilities.PseudoElementTypeFirstLine;

				case PseudoElementType.FirstLetter:
					return CSSUtilities.PseudoElementTypeFirstLetter;

				case PseudoElementType.Before:
					return CSSUtilities.PseudoElementTypeBefore;

				case PseudoElementType.After:
					return CSSUtilities.PseudoElementTypeAfter;

				case PseudoElementType.Selection:
					return CSSUtilities.PseudoElementTypeSelection;

				default:
					Debug.Fail( "Unexpected pseudo element type." );
					return CSSUtilities.PseudoElementTypeFirstLine;
			}
		}
		#endregion PseudoElementType

		#region SiblingCombinatorType








		/// <summary>
		/// Both sibling combinators are written with spaces around them: " + " and " ~ ".
		/// </summary>
		public static string ToCSSText( this SiblingCombinatorType type )
		{
			switch ( type )
			{
				case SiblingCombinatorType.Direct:
					return " " + CSSUtilities.SiblingCombinatorTypeDirect + " ";

				case SiblingCombinatorType.General:
					return " " + CSSUtilities.SiblingCombinatorTypeGeneral + " ";

				default:
					Debug.Fail( "Unexpected sibling combinator type." );
					return " " + CSSUtilities.SiblingCombinatorTypeDirect + " ";
			}
		}
		#endregion SiblingCombinatorType

		#region StructuralPseudoClassType








		public static string ToCSSText( this StructuralPseudoClassType type )
		{
			switch ( type )
			{
				case StructuralPseudoClassType.Root:
					return CSSUtilities.StructuralPseudoClassTypeRoot;

				case StructuralPseudoClassType.NthChild:
					return CSSUtilities.StructuralPseudoClassTypeNthChild;

				case StructuralPseudoClassType.NthLastChild:
					return CSSUtilities.StructuralPseudoClassTypeNthLastChild;

				case StructuralPseudoClassType.NthOfType:
					return CSSUtilities.StructuralPseudoClassTypeNthOfType;

				case StructuralPseudoClassType.NthLastOfType:
					return CSSUtilities.StructuralPseudoClassTypeNthLastOfType;

				case StructuralPseudoClassType.FirstChild:
					return CSSUtilities.StructuralPseudoClassTypeFirstChild;

				case StructuralPseudoClassType.LastChild:
					return CSSUtilities.StructuralPseudoClassTypeLastChild;

				case StructuralPseudoClassType.FirstOfType:
					return CSSUtilities.StructuralPseudoClassTypeFirstOfType;

				case StructuralPseudoClassType.LastOfType:
					return CSSUtilities.StructuralPseudoClassTypeLastOfType;

				case StructuralPseudoClassType.OnlyChild:
					return CSSUtilities.StructuralPseudoClassTypeOnlyChild;

				case StructuralPseudoClassType.OnlyOfType:
					return CSSUtilities.StructuralPseudoClassTypeOnlyOfType;

				case StructuralPseudoClassType.Empty:
					return CSSUtilities.StructuralPseudoClassTypeEmpty;

				default:
					Debug.Fail( "Unexpected structural pseudo class type" );
					return CSSUtilities.StructuralPseudoClassTypeRoot;
			}
		}
		#endregion StructuralPseudoClassType

		#region UIElementState








		public static string ToCSSText( this UIElementState type )
		{
			switch ( type )
			{
				case UIElementState.Enabled:
					return CSSUtilities.UIElementStateEnabled;

				case UIElementState.Disabled:
					return CSSUtilities.UIElementStateDisabled;

				case UIElementState.Checked:
					return CSSUtilities.UIElementStateChecked;

				case UIElementState.Indeterminate:
					return CSSUtilities.UIElementStateIndeterminate;

				default:
					Debug.Fail( "Unexpected UI element state." );
					return CSSUtilities.UIElementStateEnabled;
			}
		}
		#endregion UIElementState

		#endregion Selectors

		#region Media Queries

		#region MediaFeature







		/// <summary>
		/// The text must not be null. An unknown name maps to MediaFeature.Unknown instead of
		/// failing.
		/// </summary>
		public static MediaFeature MediaFeatureFromCSSText( string mediaFeatureText )
		{
			switch ( mediaFeatureText.ToLowerInvariant( ) )
			{
				case CSSUtilities.MediaFeatureWidth:
					return MediaFeature.Width;

				case CSSUtilities.MediaFeatureHeight:
					return MediaFeature.Height;

				case CSSUtilities.MediaFeatureDeviceWidth:
					return MediaFeature.DeviceWidth;

				case CSSUtilities.MediaFeatureDeviceHeight:
					return MediaFeature.DeviceHeight;

				case CSSUtilities.MediaFeatureOrientation:
					return MediaFeature.Orientation;

				case CSSUtilities.MediaFeatureAspectRatio:
					return MediaFeature.AspectRatio;

				case CSSUtilities.MediaFeatureDeviceAspectRatio:
					return MediaFeature.DeviceAspectRatio;

				case CSSUtilities.MediaFeatureColor:
					return MediaFeature.Color;

				case CSSUtilities.MediaFeatureColorIndex:
					return MediaFeature.ColorIndex;

				case CSSUtilities.MediaFeatureMonochrome:
					return MediaFeature.Monochrome;

				case CSSUtilities.MediaFeatureResolution:
					return MediaFeature.Resolution;

				case CSSUtilities.MediaFeatureScan:
					return MediaFeature.Scan;

				case CSSUtilities.MediaFeatureGrid:
					return MediaFeature.Grid;

				default:
					return MediaFeature.Unknown;
			}
		}

		public static string ToCSSText(this MediaFeature mediaFeature)
		{
			switch (mediaFeature)
			{
				case MediaFeature.Width: return CSSUtilities.MediaFeatureWidth;
				case MediaFeature.Height: return CSSUtilities.MediaFeatureHeight;
				case MediaFeature.DeviceWidth: return CSSUtilities.MediaFeatureDeviceWidth;
				case MediaFeature.DeviceHeight: return CSSUtilities.MediaFeatureDeviceHeight;
				case MediaFeature.Orientation: return CSSUtilities.MediaFeatureOrientation;
				case MediaFeature.AspectRatio: return CSSUtilities.MediaFeatureAspectRatio;
				case MediaFeature.DeviceAspectRatio: return CSSUtilities.MediaFeatureDeviceAspectRatio;
				case MediaFeature.Color: return CSSUtilities.MediaFeatureColor;
				case MediaFeature.ColorIndex: return CSSUtilities.MediaFeatureColorIndex;
				case MediaFeature.Monochrome: return CSSUtilities.MediaFeatureMonochrome;
				case MediaFeature.Resolution: return CSSUtilities.MediaFeatureResolution;
				case MediaFeature.Scan: return CSSUtilities.MediaFeatureScan;
				case MediaFeature.Grid: return CSSUtilities.MediaFeatureGrid;
				// "unknown" reads back as Unknown through the default branch of
				// MediaFeatureFromCSSText.
				case MediaFeature.Unknown: return "unknown";
				default: return string.Empty;
			}
		}

		#endregion MediaFeature

		#region MediaQueryQualifier








		/// <summary>
		/// Unlike media features, an unknown qualifier gives null.
		/// </summary>
		public static MediaQueryQualifier? MediaQueryQualifierFromCSSText( string mediaQueryQualifierText )
		{
			switch ( mediaQueryQualifierText.ToLowerInvariant( ) )
			{
				case CSSUtilities.MediaQueryQualifierNone:
					return MediaQueryQualifier.None;

				case CSSUtilities.MediaQueryQualifierNot:
					return MediaQueryQualifier.Not;

				case CSSUtilities.MediaQueryQualifierOnly:
					return MediaQueryQualifier.Only;

				default:
					return null;
			}
		}

		public static string ToCSSText(this MediaQueryQualifier mediaQueryQualifier)
		{
			switch (mediaQueryQualifier)
			{
				case MediaQueryQualifier.None: return CSSUtilities.MediaQueryQualifierNone;
				case MediaQueryQualifier.Not: return CSSUtilities.MediaQueryQualifierNot;
				case MediaQueryQualifier.Only: return CSSUtilities.MediaQueryQualifierOnly;
				default:
					Debug.Fail( "Unexpected media query qualifier passed to ToCSSText." );
					return string.Empty;
			}
		}

		#endregion MediaQueryQualifier

		#region MediaType







		/// <summary>
		/// The text must not be null. An unknown type maps to MediaType.Unknown.
		/// </summary>
		public static MediaType MediaTypeFromCSSText( string mediaTypeText )
		{
			switch ( mediaTypeText.ToLowerInvariant( ) )
			{
				case CSSUtilities.MediaTypeAll:
					return MediaType.All;

				case CSSUtilities.MediaTypeAural:
					return MediaType.Aural;

				case CSSUtilities.MediaTypeBraille:
					return MediaType.Braille;

				case CSSUtilities.MediaTypeEmbossed:
					return MediaType.Embossed;

				case CSSUtilities.MediaTypeHandheld:
					return MediaType.Handheld;

				case CSSUtilities.MediaTypePrint:
					return MediaType.Print;

				case CSSUtilities.MediaTypeProjection:
					return MediaType.Projection;

				case CSSUtilities.MediaTypeScreen:
					return MediaType.Screen;

				case CSSUtilities.MediaTypeSpeech:
					return MediaType.Speech;

				case CSSUtilities.MediaTypeTTY:
					return MediaType.TTY;

				case CSSUtilities.MediaTypeTV:
					return MediaType.TV;

				default:
					return MediaType.Unknown;
			}
		}

		public static string ToCSSText(this MediaType mediaType)
		{
			switch (mediaType)
			{
				case MediaType.All: return CSSUtilities.MediaTypeAll;
				case MediaType.Aural: return CSSUtilities.MediaTypeAural;
				case MediaType.Braille: return CSSUtilities.MediaTypeBraille;
				case MediaType.Embossed: return CSSUtilities.MediaTypeEmbossed;
				case MediaType.Handheld: return CSSUtilities.MediaTypeHandheld;
				case MediaType.Print: return CSSUtilities.MediaTypePrint;
				case MediaType.Projection: return CSSUtilities.MediaTypeProjection;
				case MediaType.Screen: return CSSUtilities.MediaTypeScreen;
				case MediaType.Speech: return CSSUtilities.MediaTypeSpeech;
				case MediaType.TTY: return CSSUtilities.MediaTypeTTY;
				case MediaType.TV: return CSSUtilities.MediaTypeTV;
				case MediaType.Unknown: return "unknown";
				default:
					Debug.Fail( "Unexpected CSSMediaType." );
					return string.Empty;
			}
		}

		#endregion MediaType

		#region PageMarginArea








		/// <summary>
		/// The text must not be null. An unknown area name gives null.
		/// </summary>
		public static PageMarginArea? PageMarginAreaFromCSSText( string pageMarginAreaText )
		{
			switch ( pageMarginAreaText.ToLowerInvariant( ) )
			{
				case CSSUtilities.TopLeftCornerTextLower:
					return PageMarginArea.TopLeftCorner;

				case CSSUtilities.TopLeftTextLower:
					return PageMarginArea.TopLeft;

				case CSSUtilities.TopCenterTextLower:
					return PageMarginArea.TopCenter;

				case CSSUtilities.TopRightTextLower:
					return PageMarginArea.TopRight;

				case CSSUtilities.TopRightCornerTextLower:
					return PageMarginArea.TopRightCorner;

				case CSSUtilities.BottomLeftCornerTextLower:
					return PageMarginArea.BottomLeftCorner;

				case CSSUtilities.BottomLeftTextLower:
					return PageMarginArea.BottomLeft;

				case CSSUtilities.BottomCenterTextLower:
					return PageMarginArea.BottomCenter;

				case CSSUtilities.BottomRightTextLower:
					return PageMarginArea.BottomRight;

				case CSSUtilities.BottomRightCornerTextLower:
					return PageMarginArea.BottomRightCorner;

				case CSSUtilities.LeftTopTextLower:
					return PageMarginArea.LeftTop;

				case CSSUtilities.LeftMiddleTextLower:
					return PageMarginArea.LeftMiddle;

				case CSSUtilities.LeftBottomTextLower:
					return PageMarginArea.LeftBottom;

				case CSSUtilities.RightTopTextLower:
					return PageMarginArea.RightTop;

				case CSSUtilities.RightMiddleTextLower:
					return PageMarginArea.RightMiddle;

				case CSSUtilities.RightBottomTextLower:
					return PageMarginArea.RightBottom;

				default:
					return null;
			}
		}

		public static string ToCSSText( this PageMarginArea pageMarginArea )
		{
			switch ( pageMarginArea )
			{
				case PageMarginArea.TopLeftCorner:
					return CSSUtilities.TopLeftCornerTextLower;

				case PageMarginArea.TopLeft:
					return CSSUtilities.TopLeftTextLower;

				case PageMarginArea.TopCenter:
					return CSSUtilities.TopCenterTextLower;

				case PageMarginArea.TopRight:
					return CSSUtilities.TopRightTextLower;

				case PageMarginArea.TopRightCorner:
					return CSSUtilities.TopRightCornerTextLower;

				case PageMarginArea.BottomLeftCorner:
					return CSSUtilities.BottomLeftCornerTextLower;

				case PageMarginArea.BottomLeft:
					return CSSUtilities.BottomLeftTextLower;

				case PageMarginArea.BottomCenter:
					return CSSUtilities.BottomCenterTextLower;

				case PageMarginArea.BottomRight:
					return CSSUtilities.BottomRightTextLower;

				case PageMarginArea.BottomRightCorner:
					return CSSUtilities.BottomRightCornerTextLower;

				case PageMarginArea.LeftTop:
					return CSSUtilities.LeftTopTextLower;

				case PageMarginArea.LeftMiddle:
					return CSSUtilities.LeftMiddleTextLower;

				case PageMarginArea.LeftBottom:
					return CSSUtilities.LeftBottomTextLower;

				case PageMarginArea.RightTop:
					return CSSUtilities.RightTopTextLower;

				case PageMarginArea.RightMiddle:
					return CSSUtilities.RightMiddleTextLower;

				case PageMarginArea.RightBottom:
					return CSSUtilities.RightBottomTextLower;

				default:
					Debug.Fail( "Unexpected page margin area." );
					return CSSUtilities.TopLeftCornerTextLower;
			}
		}
		#endregion PageMarginArea

		#region PagePseudoClass








		/// <summary>
		/// The text must not be null. An unknown pseudo-class gives null.
		/// </summary>
		public static PagePseudoClass? PagePseudoClassFromCSSText( string pagePseudoClassText )
		{
			switch ( pagePseudoClassText.ToLowerInvariant( ) )
			{
				case CSSUtilities.PagePseudoClassLeft:
					return PagePseudoClass.Left;

				case CSSUtilities.PagePseudoClassRight:
					return PagePseudoClass.Right;

				case CSSUtilities.PagePseudoClassFirst:
					return PagePseudoClass.First;

				case CSSUtilities.PagePseudoClassBlank:
					return PagePseudoClass.Blank;

				default:
					return null;
			}
		}

		public static string ToCSSText(this PagePseudoClass pagePseudoClass)
		{
			switch (pagePseudoClass)
			{
				case PagePseudoClass.Left: return CSSUtilities.PagePseudoClassLeft;
				case PagePseudoClass.Right: return CSSUtilities.PagePseudoClassRight;
				case PagePseudoClass.First: return CSSUtilities.PagePseudoClassFirst;
				case PagePseudoClass.Blank: return CSSUtilities.PagePseudoClassBlank;
				default:
					Debug.Fail( "Unexpected page pseudo class." );
					return string.Empty;
			}
		}
		#endregion PagePseudoClass

		#endregion Media Queries

		#endregion Methods

		#region ColorHelper class

		/// <summary>
		/// Maps CSS color names to colors and back.
		/// </summary>
		private class ColorHelper
		{
			/// <summary>
			/// One color can have several names, and this map keeps the last name registered for
			/// it.
			/// </summary>
			private readonly Dictionary<Color, string> _colorToNameMappings;
			private readonly Dictionary<string, Color> _nameToColorMappings;

			/// <summary>
			/// A single shared instance, built once when ColorHelper is first used.
			/// </summary>
			public static readonly ColorHelper Instance = new ColorHelper( );

			private ColorHelper( )
			{
				_colorToNameMappings = new Dictionary<Color, string>( );
				// Name lookup ignores case; the color map uses Color's own equality.
				_nameToColorMappings = new Dictionary<string, Color>( StringUtilities.StringComparerInvariantCultureIgnoreCase );

				this.Register( ColorAliceBlueName, Color.FromArgb( 0xFF, 240, 248, 255 ) );
				this.Register( ColorAntiqueWhiteName, Color.FromArgb( 0xFF, 250, 235, 215 ) );
				this.Register( ColorAquaName, Color.FromArgb( 0xFF, 0, 255, 255 ) );
				this.Register( ColorAquamarineName, Color.FromArgb( 0xFF, 127, 255, 212 ) );
				this.Register( ColorAzureName, Color.FromArgb( 0xFF, 240, 255, 255 ) );
				this.Register( ColorBeigeName, Color.FromArgb( 0xFF, 245, 245, 220 ) );
				this.Register( ColorBisqueName, Color.FromArgb( 0xFF, 255, 228, 196 ) );
				this.Register( ColorBlackName, Color.FromArgb( 0xFF, 0, 0, 0 ) );
				this.Register( ColorBlanchedAlmondName, Color.FromArgb( 0xFF, 255, 235, 205 ) );
				this.Register( ColorBlueName, Color.FromArgb( 0xFF, 0, 0, 255 ) );
				this.Register( ColorBlueVioletName, Color.FromArgb( 0xFF, 138, 43, 226 ) );
				this.Register( ColorBrownName, Color.FromArgb( 0xFF, 165, 42, 42 ) );
				this.Register( ColorBurlyWoodName, Color.FromArgb( 0xFF, 222, 184, 135 ) );
				this.Register( ColorCadetBlueName, Color.FromArgb( 0xFF, 95, 158, 160 ) );
				this.Register( ColorChartreuseName, Color.FromArgb( 0xFF, 127, 255, 0 ) );
				this.Register( ColorChocolateName, Color.FromArgb( 0xFF, 210, 105, 30 ) );
				this.Register( ColorCoralName, Color.FromArgb( 0xFF, 255, 127, 80 ) );
				this.Register( ColorCornflowerBlueName, Color.FromArgb( 0xFF, 100, 149, 237 ) );
				this.Register( ColorCornsilkName, Color.FromArgb( 0xFF, 255, 248, 220 ) );
				this.Register( ColorCrimsonName, Color.FromArgb( 0xFF, 220, 20, 60 ) );
				// Registered after aqua with the same value, so 0,255,255 is written as cyan.
				this.Register( ColorCyanName, Color.FromArgb( 0xFF, 0, 255, 255 ) );
				this.Register( ColorDarkBlueName, Color.FromArgb( 0xFF, 0, 0, 139 ) );
				this.Register( ColorDarkCyanName, Color.FromArgb( 0xFF, 0, 139, 139 ) );
				this.Register( ColorDarkGoldenrodName, Color.FromArgb( 0xFF, 184, 134, 11 ) );
				this.Register( ColorDarkGrayName, Color.FromArgb( 0xFF, 169, 169, 169 ) );
				this.Register( ColorDarkGreenName, Color.FromArgb( 0xFF, 0, 100, 0 ) );
				this.Register( ColorDarkKhakiName, Color.FromArgb( 0xFF, 189, 183, 107 ) );
				this.Register( ColorDarkMagentaName, Color.FromArgb( 0xFF, 139, 0, 139 ) );
				this.Register( ColorDarkOliveGreenName, Color.FromArgb( 0xFF, 85, 107, 47 ) );
				this.Register( ColorDarkOrangeName, Color.FromArgb( 0xFF, 255, 140, 0 ) );
				this.Register( ColorDarkOrchidName, Color.FromArgb( 0xFF, 153, 50, 204 ) );
				this.Register( ColorDarkRedName, Color.FromArgb( 0xFF, 139, 0, 0 ) );
				this.Register( ColorDarkSalmonName, Color.FromArgb( 0xFF, 233, 150, 122 ) );
				this.Register( ColorDarkSeaGreenName, Color.FromArgb( 0xFF, 143, 188, 143 ) );
				this.Register( ColorDarkSlateBlueName, Color.FromArgb( 0xFF, 72, 61, 139 ) );
				this.Register( ColorDarkSlateGrayName, Color.FromArgb( 0xFF, 47, 79, 79 ) );
				this.Register( ColorDarkTurquoiseName, Color.FromArgb( 0xFF, 0, 206, 209 ) );
				this.Register( ColorDarkVioletName, Color.FromArgb( 0xFF, 148, 0, 211 ) );
				this.Register( ColorDeepPinkName, Color.FromArgb( 0xFF, 255, 20, 147 ) );
				this.Register( ColorDeepSkyBlueName, Color.FromArgb( 0xFF, 0, 191, 255 ) );
				this.Register( ColorDimGrayName, Color.FromArgb( 0xFF, 105, 105, 105 ) );
				this.Register( ColorDodgerBlueName, Color.FromArgb( 0xFF, 30, 144, 255 ) );
				this.Register( ColorFirebrickName, Color.FromArgb( 0xFF, 178, 34, 34 ) );
				this.Register( ColorFloralWhiteName, Color.FromArgb( 0xFF, 255, 250, 240 ) );
				this.Register( ColorForestGreenName, Color.FromArgb( 0xFF, 34, 139, 34 ) );
				this.Register( ColorFuchsiaName, Color.FromArgb( 0xFF, 255, 0, 255 ) );
				this.Register( ColorGainsboroName, Color.FromArgb( 0xFF, 220, 220, 220 ) );
				this.Register( ColorGhostWhiteName, Color.FromArgb( 0xFF, 248, 248, 255 ) );
				this.Register( ColorGoldName, Color.FromArgb( 0xFF, 255, 215, 0 ) );
				this.Register( ColorGoldenrodName, Color.FromArgb( 0xFF, 218, 165, 32 ) );
				this.Register( ColorGrayName, Color.FromArgb( 0xFF, 128, 128, 128 ) );
				this.Register( ColorGreenName, Color.FromArgb( 0xFF, 0, 128, 0 ) );
				this.Register( ColorGreenYellowName, Color.FromArgb( 0xFF, 173, 255, 47 ) );
				this.Register( ColorHoneydewName, Color.FromArgb( 0xFF, 240, 255, 240 ) );
				this.Register( ColorHotPinkName, Color.FromArgb( 0xFF, 255, 105, 180 ) );
				this.Register( ColorIndianRedName, Color.FromArgb( 0xFF, 205, 92, 92 ) );
				this.Register( ColorIndigoName, Color.FromArgb( 0xFF, 75, 0, 130 ) );
				this.Register( ColorIvoryName, Color.FromArgb( 0xFF, 255, 255, 240 ) );
				this.Register( ColorKhakiName, Color.FromArgb( 0xFF, 240, 230, 140 ) );
				this.Register( ColorLavenderName, Color.FromArgb( 0xFF, 230, 230, 250 ) );
				this.Register( ColorLavenderBlushName, Color.FromArgb( 0xFF, 255, 240, 245 ) );
				this.Register( ColorLawnGreenName, Color.FromArgb( 0xFF, 124, 252, 0 ) );
				this.Register( ColorLemonChiffonName, Color.FromArgb( 0xFF, 255, 250, 205 ) );
				this.Register( ColorLightBlueName, Color.FromArgb( 0xFF, 173, 216, 230 ) );
				this.Register( ColorLightCoralName, Color.FromArgb( 0xFF, 240, 128, 128 ) );
				this.Register( ColorLightCyanName, Color.FromArgb( 0xFF, 224, 255, 255 ) );
				this.Register( ColorLightGoldenrodYellowName, Color.FromArgb( 0xFF, 250, 250, 210 ) );
				this.Register( ColorLightGrayName, Color.FromArgb( 0xFF, 211, 211, 211 ) );
				this.Register( ColorLightGreenName, Color.FromArgb( 0xFF, 144, 238, 144 ) );
				this.Register( ColorLightPinkName, Color.FromArgb( 0xFF, 255, 182, 193 ) );
				this.Register( ColorLightSalmonName, Color.FromArgb( 0xFF, 255, 160, 122 ) );
				this.Register( ColorLightSeaGreenName, Color.FromArgb( 0xFF, 32, 178, 170 ) );
				this.Register( ColorLightSkyBlueName, Color.FromArgb( 0xFF, 135, 206, 250 ) );
				this.Register( ColorLightSlateGrayName, Color.FromArgb( 0xFF, 119, 136, 153 ) );
				this.Register( ColorLightSteelBlueName, Color.FromArgb( 0xFF, 176, 196, 222 ) );
				this.Register( ColorLightYellowName, Color.FromArgb( 0xFF, 255, 255, 224 ) );
				this.Register( ColorLimeName, Color.FromArgb( 0xFF, 0, 255, 0 ) );
				this.Register( ColorLimeGreenName, Color.FromArgb( 0xFF, 50, 205, 50 ) );
				this.Register( ColorLinenName, Color.FromArgb( 0xFF, 250, 240, 230 ) );
				// Registered after fuchsia with the same value, so 255,0,255 is written as
				// magenta.
				this.Register( ColorMagentaName, Color.FromArgb( 0xFF, 255, 0, 255 ) );
				this.Register( ColorMaroonName, Color.FromArgb( 0xFF, 128, 0, 0 ) );
				this.Register( ColorMediumAquamarineName, Color.FromArgb( 0xFF, 102, 205, 170 ) );
				this.Register( ColorMediumBlueName, Color.FromArgb( 0xFF, 0, 0, 205 ) );
				this.Register( ColorMediumOrchidName, Color.FromArgb( 0xFF, 186, 85, 211 ) );
				this.Register( ColorMediumPurpleName, Color.FromArgb( 0xFF, 147, 112, 219 ) );
				this.Register( ColorMediumSeaGreenName, Color.FromArgb( 0xFF, 60, 179, 113 ) );
				this.Register( ColorMediumSlateBlueName, Color.FromArgb( 0xFF, 123, 104, 238 ) );
				this.Register( ColorMediumSpringGreenName, Color.FromArgb( 0xFF, 0, 250, 154 ) );
				this.Register( ColorMediumTurquoiseName, Color.FromArgb( 0xFF, 72, 209, 204 ) );
				this.Register( ColorMediumVioletRedName, Color.FromArgb( 0xFF, 199, 21, 133 ) );
				this.Register( ColorMidnightBlueName, Color.FromArgb( 0xFF, 25, 25, 112 ) );
				this.Register( ColorMintCreamName, Color.FromArgb( 0xFF, 245, 255, 250 ) );
				this.Register( ColorMistyRoseName, Color.FromArgb( 0xFF, 255, 228, 225 ) );
				this.Register( ColorMoccasinName, Color.FromArgb( 0xFF, 255, 228, 181 ) );
				this.Register( ColorNavajoWhiteName, Color.FromArgb( 0xFF, 255, 222, 173 ) );
				this.Register( ColorNavyName, Color.FromArgb( 0xFF, 0, 0, 128 ) );
				this.Register( ColorOldLaceName, Color.FromArgb( 0xFF, 253, 245, 230 ) );
				this.Register( ColorOliveName, Color.FromArgb( 0xFF, 128, 128, 0 ) );
				this.Register( ColorOliveDrabName, Color.FromArgb( 0xFF, 107, 142, 35 ) );
				this.Register( ColorOrangeName, Color.FromArgb( 0xFF, 255, 165, 0 ) );
				this.Register( ColorOrangeRedName, Color.FromArgb( 0xFF, 255, 69, 0 ) );
				this.Register( ColorOrchidName, Color.FromArgb( 0xFF, 218, 112, 214 ) );
				this.Register( ColorPaleGoldenrodName, Color.FromArgb( 0xFF, 238, 232, 170 ) );
				this.Register( ColorPaleGreenName, Color.FromArgb( 0xFF, 152, 251, 152 ) );
				this.Register( ColorPaleTurquoiseName, Color.FromArgb( 0xFF, 175, 238, 238 ) );
				this.Register( ColorPaleVioletRedName, Color.FromArgb( 0xFF, 219, 112, 147 ) );
				this.Register( ColorPapayaWhipName, Color.FromArgb( 0xFF, 255, 239, 213 ) );
				this.Register( ColorPeachPuffName, Color.FromArgb( 0xFF, 255, 218, 185 ) );
				this.Register( ColorPeruName, Color.FromArgb( 0xFF, 205, 133, 63 ) );
				this.Register( ColorPinkName, Color.FromArgb( 0xFF, 255, 192, 203 ) );
				this.Register( ColorPlumName, Color.FromArgb( 0xFF, 221, 160, 221 ) );
				this.Register( ColorPowderBlueName, Color.FromArgb( 0xFF, 176, 224, 230 ) );
				this.Register( ColorPurpleName, Color.FromArgb( 0xFF, 128, 0, 128 ) );
				this.Register( ColorRedName, Color.FromArgb( 0xFF, 255, 0, 0 ) );
				this.Register( ColorRosyBrownName, Color.FromArgb( 0xFF, 188, 143, 143 ) );
				this.Register( ColorRoyalBlueName, Color.FromArgb( 0xFF, 65, 105, 225 ) );
				this.Register( ColorSaddleBrownName, Color.FromArgb( 0xFF, 139, 69, 19 ) );
				this.Register( ColorSalmonName, Color.FromArgb( 0xFF, 250, 128, 114 ) );
				this.Register( ColorSandyBrownName, Color.FromArgb( 0xFF, 244, 164, 96 ) );
				this.Register( ColorSeaGreenName, Color.FromArgb( 0xFF, 46, 139, 87 ) );
				this.Register( ColorSeaShellName, Color.FromArgb( 0xFF, 255, 245, 238 ) );
				this.Register( ColorSiennaName, Color.FromArgb( 0xFF, 160, 82, 45 ) );
				this.Register( ColorSilverName, Color.FromArgb( 0xFF, 192, 192, 192 ) );
				this.Register( ColorSkyBlueName, Color.FromArgb( 0xFF, 135, 206, 235 ) );
				this.Register( ColorSlateBlueName, Color.FromArgb( 0xFF, 106, 90, 205 ) );
				this.Register( ColorSlateGrayName, Color.FromArgb( 0xFF, 112, 128, 144 ) );
				this.Register( ColorSnowName, Color.FromArgb( 0xFF, 255, 250, 250 ) );
				this.Register( ColorSpringGreenName, Color.FromArgb( 0xFF, 0, 255, 127 ) );
				this.Register( ColorSteelBlueName, Color.FromArgb( 0xFF, 70, 130, 180 ) );
				this.Register( ColorTanName, Color.FromArgb( 0xFF, 210, 180, 140 ) );
				this.Register( ColorTealName, Color.FromArgb( 0xFF, 0, 128, 128 ) );
				this.Register( ColorThistleName, Color.FromArgb( 0xFF, 216, 191, 216 ) );
				this.Register( ColorTomatoName, Color.FromArgb( 0xFF, 255, 99, 71 ) );
				// Alpha 0 keeps transparent apart from white in the color map. This value equals
				// Colors.Transparent.
				this.Register( ColorTransparentName, Color.FromArgb( 0, 255, 255, 255 ) );
				this.Register( ColorTurquoiseName, Color.FromArgb( 0xFF, 64, 224, 208 ) );
				this.Register( ColorVioletName, Color.FromArgb( 0xFF, 238, 130, 238 ) );
				this.Register( ColorWheatName, Color.FromArgb( 0xFF, 245, 222, 179 ) );
				this.Register( ColorWhiteName, Color.FromArgb( 0xFF, 255, 255, 255 ) );
				this.Register( ColorWhiteSmokeName, Color.FromArgb( 0xFF, 245, 245, 245 ) );
				this.Register( ColorYellowName, Color.FromArgb( 0xFF, 255, 255, 0 ) );
				this.Register( ColorYellowGreenName, Color.FromArgb( 0xFF, 154, 205, 50 ) );
				// These system colors take fixed values instead of coming from SystemColors.
				this.Register( ColorButtonFaceName, Color.FromArgb( 0xFF, 240, 240, 240 ) );
				// Set in the name map only. Its value is white's, and registering it both ways
				// would make white serialize as buttonhighlight.
				_nameToColorMappings[ColorButtonHighlightName] = Color.FromArgb( 0xFF, 255, 255, 255 );
				// Registered both ways, so 160,160,160 is written as buttonshadow.
				this.Register( ColorButtonShadowName, Color.FromArgb( 0xFF, 160, 160, 160 ) );
			}

			private void Register( string name, Color color )
			{
				_nameToColorMappings[name] = color;
				_colorToNameMappings[color] = name;
			}

			/// <summary>
			/// colorName must not be null, since Dictionary.TryGetValue throws for a null key.
			/// </summary>
			public bool TryGetColorFromName( string colorName, out Color color )
			{
				if ( _nameToColorMappings.TryGetValue( colorName, out color ) )
					return true;

				// The remaining system colors are read from SystemColors at call time, so they
				// follow the current system settings and are never produced by
				// TryGetNameFromColor. The switch compares lower-cased text, while the dictionary
				// above already ignores case.
				switch ( colorName.ToLowerInvariant( ) )
				{
					case ColorActiveBorderName:
						color = SystemColors.ActiveBorderColor;
						return true;

					case ColorActiveCaptionName:
						color = SystemColors.ActiveCaptionColor;
						return true;

					case ColorAppWorkspaceName:
						color = SystemColors.AppWorkspaceColor;
						return true;

					case ColorGrayTextName:
						color = SystemColors.GrayTextColor;
						return true;

					case ColorHighlightName:
						color = SystemColors.HighlightColor;
						return true;

					case ColorHighlightTextName:
						color = SystemColors.HighlightTextColor;
						return true;

					case ColorInactiveBorderName:
						color = SystemColors.InactiveBorderColor;
						return true;

					case ColorInactiveCaptionName:
						color = SystemColors.InactiveCaptionColor;
						return true;

					case ColorInactiveCaptionTextName:
						color = SystemColors.InactiveCaptionTextColor;
						return true;

					case ColorInfoTextName:
						color = SystemColors.InfoTextColor;
						return true;

					case ColorMenuName:
						color = SystemColors.MenuColor;
						return true;

					case ColorMenuTextName:
						color = SystemColors.MenuTextColor;
						return true;

					case ColorWindowName:
						color = SystemColors.WindowColor;
						return true;

					case ColorWindowFrameName:
						color = SystemColors.WindowFrameColor;
						return true;

					case ColorWindowTextName:
						color = SystemColors.WindowTextColor;
						return true;

					default:
						color = default( Color );
						return false;
				}
			}

			public bool TryGetNameFromColor( Color color, out string colorName )
			{
				return _colorToNameMappings.TryGetValue( color, out colorName );
			}
		}

		#endregion ColorHelper class
	}
}
