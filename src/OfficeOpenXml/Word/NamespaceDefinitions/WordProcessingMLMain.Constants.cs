/*
 * Holds the two URIs and the prefix of the WordprocessingML main namespace, and one string
 * constant for each local name of it that the code uses. GetNamespaceUri returns the strict URI
 * only for the strict class and the transitional URI for any other value, while NamespacePrefix
 * gives "w" for both. The names are built from the strict URI alone, so their values stay the same
 * whichever conformance a document uses.
 */
using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;

namespace Infragistics.Documents.OfficeOpenXml.Word.NamespaceDefinitions
{
	/// <summary>
	/// The namespace URIs, the prefix and the names of the WordprocessingML main namespace.
	/// </summary>
	/// <remarks>
	/// Every name is the strict namespace followed by "/" and the local name. WordprocessingML attributes are
	/// qualified with the w: prefix, so one name serves an element and an attribute of the same local name.
	/// A local name that is a C# keyword has a leading '_' in the identifier only.
	/// </remarks>
	internal sealed partial class WordProcessingMLMain : XmlNamespaceDefinitionBase
	{
		#region Member Variables

		/// <summary>
		/// The namespace URI used in transitional documents.
		/// </summary>
		public const string NamespaceTransitional = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";

		/// <summary>
		/// The namespace URI used in strict documents.
		/// </summary>
		public const string NamespaceStrict = "http://purl.oclc.org/ooxml/wordprocessingml/main";

		#region Names

		/// <summary>
		/// The names are kept in ordinal order of their identifiers, where '_' sorts before
		/// lowercase letters and an uppercase letter sorts before a lowercase one: _object comes
		/// before abstractNum, b before bCs, and bCs before background.
		/// </summary>
		public const string _default = NamespaceStrict + "/default";
		/// <summary>
		/// Joining two constants with + is itself a constant expression, so the compiler builds
		/// each full string and every name can serve as a switch case label or in another constant.
		/// </summary>
		public const string _null = NamespaceStrict + "/null";
		public const string _object = NamespaceStrict + "/object";
		public const string abstractNum = NamespaceStrict + "/abstractNum";
		public const string abstractNumId = NamespaceStrict + "/abstractNumId";
		public const string adjustRightInd = NamespaceStrict + "/adjustRightInd";
		public const string after = NamespaceStrict + "/after";
		public const string afterAutospacing = NamespaceStrict + "/afterAutospacing";
		public const string afterLines = NamespaceStrict + "/afterLines";
		public const string aliases = NamespaceStrict + "/aliases";
		public const string author = NamespaceStrict + "/author";
		public const string autoRedefine = NamespaceStrict + "/autoRedefine";
		public const string b = NamespaceStrict + "/b";
		public const string bCs = NamespaceStrict + "/bCs";
		public const string background = NamespaceStrict + "/background";
		public const string basedOn = NamespaceStrict + "/basedOn";
		public const string bdr = NamespaceStrict + "/bdr";
		public const string before = NamespaceStrict + "/before";
		public const string beforeAutospacing = NamespaceStrict + "/beforeAutospacing";
		public const string beforeLines = NamespaceStrict + "/beforeLines";
		public const string between = NamespaceStrict + "/between";
		public const string bidi = NamespaceStrict + "/bidi";
		public const string bidiVisual = NamespaceStrict + "/bidiVisual";
		public const string body = NamespaceStrict + "/body";
		public const string bottom = NamespaceStrict + "/bottom";
		public const string bottomFromText = NamespaceStrict + "/bottomFromText";
		public const string br = NamespaceStrict + "/br";
		public const string cantSplit = NamespaceStrict + "/cantSplit";
		public const string caps = NamespaceStrict + "/caps";
		public const string clear = NamespaceStrict + "/clear";
		public const string color = NamespaceStrict + "/color";
		public const string conformance = NamespaceStrict + "/conformance";
		public const string contextualSpacing = NamespaceStrict + "/contextualSpacing";
		public const string cs = NamespaceStrict + "/cs";
		public const string customStyle = NamespaceStrict + "/customStyle";
		public const string date = NamespaceStrict + "/date";
		public const string defaultTabStop = NamespaceStrict + "/defaultTabStop";
		public const string dirty = NamespaceStrict + "/dirty";
		public const string docDefaults = NamespaceStrict + "/docDefaults";
		public const string document = NamespaceStrict + "/document";
		public const string drawing = NamespaceStrict + "/drawing";
		public const string dstrike = NamespaceStrict + "/dstrike";
		public const string dxaOrig = NamespaceStrict + "/dxaOrig";
		public const string dyaOrig = NamespaceStrict + "/dyaOrig";
		public const string eastAsia = NamespaceStrict + "/eastAsia";
		public const string em = NamespaceStrict + "/em";
		public const string emboss = NamespaceStrict + "/emboss";
		/// <summary>
		/// The names end and start and the names left and right are four separate strings; nothing
		/// among these constants maps one pair onto the other.
		/// </summary>
		public const string end = NamespaceStrict + "/end";
		public const string fill = NamespaceStrict + "/fill";
		public const string firstColumn = NamespaceStrict + "/firstColumn";
		public const string firstRow = NamespaceStrict + "/firstRow";
		public const string fldChar = NamespaceStrict + "/fldChar";
		public const string fldCharType = NamespaceStrict + "/fldCharType";
		public const string fldLock = NamespaceStrict + "/fldLock";
		public const string format = NamespaceStrict + "/format";
		public const string frame = NamespaceStrict + "/frame";
		public const string hRule = NamespaceStrict + "/hRule";
		public const string horzAnchor = NamespaceStrict + "/horzAnchor";
		public const string id = NamespaceStrict + "/id";
		public const string ilvl = NamespaceStrict + "/ilvl";
		public const string ins = NamespaceStrict + "/ins";
		public const string insideH = NamespaceStrict + "/insideH";
		public const string insideV = NamespaceStrict + "/insideV";
		public const string instrText = NamespaceStrict + "/instrText";
		public const string isLgl = NamespaceStrict + "/isLgl";
		public const string jc = NamespaceStrict + "/jc";
		public const string keepLines = NamespaceStrict + "/keepLines";
		public const string keepNext = NamespaceStrict + "/keepNext";
		public const string kern = NamespaceStrict + "/kern";
		public const string lang = NamespaceStrict + "/lang";
		public const string lastColumn = NamespaceStrict + "/lastColumn";
		public const string lastRow = NamespaceStrict + "/lastRow";
		public const string leader = NamespaceStrict + "/leader";
		public const string left = NamespaceStrict + "/left";
		public const string leftFromText = NamespaceStrict + "/leftFromText";
		public const string line = NamespaceStrict + "/line";
		public const string lineRule = NamespaceStrict + "/lineRule";
		public const string link = NamespaceStrict + "/link";
		public const string locked = NamespaceStrict + "/locked";
		public const string lvl = NamespaceStrict + "/lvl";
		public const string lvlJc = NamespaceStrict + "/lvlJc";
		public const string lvlOverride = NamespaceStrict + "/lvlOverride";
		public const string lvlRestart = NamespaceStrict + "/lvlRestart";
		public const string lvlText = NamespaceStrict + "/lvlText";
		public const string mirrorIndents = NamespaceStrict + "/mirrorIndents";
		public const string multiLevelType = NamespaceStrict + "/multiLevelType";
		public const string name = NamespaceStrict + "/name";
		public const string next = NamespaceStrict + "/next";
		public const string noHBand = NamespaceStrict + "/noHBand";
		public const string noProof = NamespaceStrict + "/noProof";
		public const string noVBand = NamespaceStrict + "/noVBand";
		public const string noWrap = NamespaceStrict + "/noWrap";
		public const string num = NamespaceStrict + "/num";
		public const string numFmt = NamespaceStrict + "/numFmt";
		public const string numId = NamespaceStrict + "/numId";
		public const string numPr = NamespaceStrict + "/numPr";
		public const string numStyleLink = NamespaceStrict + "/numStyleLink";
		public const string numbering = NamespaceStrict + "/numbering";
		public const string oMath = NamespaceStrict + "/oMath";
		public const string outline = NamespaceStrict + "/outline";
		public const string pos = NamespaceStrict + "/pos";
		public const string right = NamespaceStrict + "/right";
		public const string rightFromText = NamespaceStrict + "/rightFromText";
		/// <summary>
		/// A string built on the transitional URI never equals any of these names, because the two
		/// URIs already differ before the local name is appended.
		/// </summary>
		public const string rsidDel = NamespaceStrict + "/rsidDel";
		public const string rsidR = NamespaceStrict + "/rsidR";
		public const string rsidRPr = NamespaceStrict + "/rsidRPr";
		public const string rsidTr = NamespaceStrict + "/rsidTr";
		public const string shadow = NamespaceStrict + "/shadow";
		public const string shd = NamespaceStrict + "/shd";
		public const string smallCaps = NamespaceStrict + "/smallCaps";
		public const string snapToGrid = NamespaceStrict + "/snapToGrid";
		public const string space = NamespaceStrict + "/space";
		public const string spacing = NamespaceStrict + "/spacing";
		public const string specVanish = NamespaceStrict + "/specVanish";
		public const string start = NamespaceStrict + "/start";
		public const string startOverride = NamespaceStrict + "/startOverride";
		public const string strike = NamespaceStrict + "/strike";
		public const string style = NamespaceStrict + "/style";
		public const string styleId = NamespaceStrict + "/styleId";
		public const string styleLink = NamespaceStrict + "/styleLink";
		public const string styles = NamespaceStrict + "/styles";
		public const string suff = NamespaceStrict + "/suff";
		public const string suppressAutoHyphens = NamespaceStrict + "/suppressAutoHyphens";
		public const string suppressLineNumbers = NamespaceStrict + "/suppressLineNumbers";
		public const string suppressOverlap = NamespaceStrict + "/suppressOverlap";
		public const string sz = NamespaceStrict + "/sz";
		public const string szCs = NamespaceStrict + "/szCs";
		public const string t = NamespaceStrict + "/t";
		public const string tab = NamespaceStrict + "/tab";
		public const string tabs = NamespaceStrict + "/tabs";
		public const string tbl = NamespaceStrict + "/tbl";
		public const string tblBorders = NamespaceStrict + "/tblBorders";
		public const string tblCellMar = NamespaceStrict + "/tblCellMar";
		public const string tblCellSpacing = NamespaceStrict + "/tblCellSpacing";
		public const string tblGrid = NamespaceStrict + "/tblGrid";
		public const string tblInd = NamespaceStrict + "/tblInd";
		public const string tblLayout = NamespaceStrict + "/tblLayout";
		public const string tblLook = NamespaceStrict + "/tblLook";
		public const string tblOverlap = NamespaceStrict + "/tblOverlap";
		public const string tblPr = NamespaceStrict + "/tblPr";
		public const string tblPrEx = NamespaceStrict + "/tblPrEx";
		public const string tblStyle = NamespaceStrict + "/tblStyle";
		public const string tblStyleColBandSize = NamespaceStrict + "/tblStyleColBandSize";
		public const string tblStylePr = NamespaceStrict + "/tblStylePr";
		public const string tblStyleRowBandSize = NamespaceStrict + "/tblStyleRowBandSize";
		public const string tblW = NamespaceStrict + "/tblW";
		public const string tblpPr = NamespaceStrict + "/tblpPr";
		public const string tblpX = NamespaceStrict + "/tblpX";
		public const string tblpXSpec = NamespaceStrict + "/tblpXSpec";
		public const string tblpY = NamespaceStrict + "/tblpY";
		public const string tblpYSpec = NamespaceStrict + "/tblpYSpec";
		public const string tc = NamespaceStrict + "/tc";
		public const string tcBorders = NamespaceStrict + "/tcBorders";
		public const string tcFitText = NamespaceStrict + "/tcFitText";
		public const string tcMar = NamespaceStrict + "/tcMar";
		public const string tcPr = NamespaceStrict + "/tcPr";
		public const string tcW = NamespaceStrict + "/tcW";
		public const string tentative = NamespaceStrict + "/tentative";
		public const string textAlignment = NamespaceStrict + "/textAlignment";
		public const string textDirection = NamespaceStrict + "/textDirection";
		public const string themeColor = NamespaceStrict + "/themeColor";
		public const string themeFill = NamespaceStrict + "/themeFill";
		public const string themeFillShade = NamespaceStrict + "/themeFillShade";
		public const string themeFillTint = NamespaceStrict + "/themeFillTint";
		public const string themeFontLang = NamespaceStrict + "/themeFontLang";
		public const string themeShade = NamespaceStrict + "/themeShade";
		public const string themeTint = NamespaceStrict + "/themeTint";
		public const string tl2br = NamespaceStrict + "/tl2br";
		public const string top = NamespaceStrict + "/top";
		public const string topFromText = NamespaceStrict + "/topFromText";
		public const string topLinePunct = NamespaceStrict + "/topLinePunct";
		public const string tplc = NamespaceStrict + "/tplc";
		public const string tr = NamespaceStrict + "/tr";
		public const string tr2bl = NamespaceStrict + "/tr2bl";
		public const string trHeight = NamespaceStrict + "/trHeight";
		public const string trPr = NamespaceStrict + "/trPr";
		public const string type = NamespaceStrict + "/type";
		public const string u = NamespaceStrict + "/u";
		public const string uiPriority = NamespaceStrict + "/uiPriority";
		public const string unhideWhenUsed = NamespaceStrict + "/unhideWhenUsed";
		public const string vAlign = NamespaceStrict + "/vAlign";
		public const string vMerge = NamespaceStrict + "/vMerge";
		public const string val = NamespaceStrict + "/val";
		public const string vanish = NamespaceStrict + "/vanish";
		public const string vertAlign = NamespaceStrict + "/vertAlign";
		public const string vertAnchor = NamespaceStrict + "/vertAnchor";
		/// <summary>
		/// The local name w is the same as the namespace prefix, so the qualified name is w:w; the
		/// string still holds the strict URI followed by "/w", not the prefix.
		/// </summary>
		public const string w = NamespaceStrict + "/w";
		public const string wAfter = NamespaceStrict + "/wAfter";
		public const string wBefore = NamespaceStrict + "/wBefore";
		public const string webHidden = NamespaceStrict + "/webHidden";
		public const string widowControl = NamespaceStrict + "/widowControl";
		public const string wordWrap = NamespaceStrict + "/wordWrap";

		#endregion Names

		#endregion Member Variables

		#region Methods

		#region GetNamespaceUri

		/// <summary>
		/// Determines the namespace URI to be used in an XML document for particular conformance class.
		/// </summary>
		/// <param name="conformance">The conformance class to be used.</param>
		/// <returns>The appropriate namespace URI.</returns>
		public override string GetNamespaceUri( ST_ConformanceClass conformance )
		{
			// Only the strict class selects the strict URI; the explicit transitional case and the
			// default return the same URI, so a value outside the enum, cast to
			// ST_ConformanceClass, also gives the transitional one.
			switch ( conformance )
			{
				case ST_ConformanceClass.transitional:
					return NamespaceTransitional;

				case ST_ConformanceClass.strict:
					return NamespaceStrict;

				default:
					return NamespaceTransitional;
			}
		}

		#endregion GetNamespaceUri

		#endregion Methods

		#region Properties

		#region NamespacePrefix

		/// <summary>
		/// Gets a namespace prefix used for qualified XML names, e.g. "w:p".
		/// </summary>
		public override string NamespacePrefix
		{
			// The prefix does not depend on conformance: strict and transitional documents both
			// use w, bound to different URIs.
			get { return "w"; }
		}

		#endregion NamespacePrefix

		#endregion Properties
	}
}
