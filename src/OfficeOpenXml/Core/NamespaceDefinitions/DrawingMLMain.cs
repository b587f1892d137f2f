/*
 * Reads and writes the attributes of DrawingML main elements (colours and colour transforms,
 * fills, lines, transforms, locks, fonts, paragraph and run properties) for a part manager, and
 * acts as the namespace definition that maps a conformance class to its URI. Each public Read
 * method walks the attributes of the element the part manager's read manager is on, matches each
 * one by its strict qualified name, and returns parsed values through out parameters. Most Write
 * methods open an element with the "a" prefix and add its attributes, many only when set, leaving
 * child content and the closing tag to the caller. Elements that share a schema type go through
 * one private CT_ helper pair, and the public wrapper supplies only the element name. All methods
 * are static, Instance serves only the base-class overrides, and percentage values are parsed and
 * formatted with the document manager's Conformance, read on each call.
 */
using System;
using System.Globalization;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

namespace Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions
{
    /// <summary>
    /// Represents the DrawingML main schema (shapes, fills, lines, colours and text shared by every drawing host).
    /// </summary>
    /// <remarks>
    /// <p><span class="inheritInfoLabel">Namespace: </span><span class="namespaceName">http://schemas.openxmlformats.org/drawingml/2006/main</span></p>
    /// <p>Unlike the other namespace definitions, <see cref="Namespace"/> ends with a "/": element names are written <c>DrawingMLMain.Namespace + "xfrm"</c>.</p>
    /// </remarks>
    internal sealed class DrawingMLMain : XmlNamespaceDefinitionBase
    {
        #region Member Variables

        /// <summary>
        /// The strict namespace followed by a "/", the prefix of every strict element name of this namespace.
        /// </summary>
        public const string Namespace = NamespaceStrict + @"/";

        /// <summary>
        /// The URI GetNamespaceUri returns for the strict class, and the base of Namespace, so
        /// every tag constant below is a strict name. The readers compare against names in this
        /// strict form, as GetStrictQualifiedName returns them.
        /// </summary>
        public const string NamespaceStrict = @"http://purl.oclc.org/ooxml/drawingml/main";

        /// <summary>
        /// Returned by GetNamespaceUri for every conformance value other than strict. No tag
        /// constant is built on it.
        /// </summary>
        public const string NamespaceTransitional = @"http://schemas.openxmlformats.org/drawingml/2006/main";

        /// <summary>
        /// The prefix most writers pass to WriteStartElement and the one NamespacePrefix reports.
        /// The writers of CT_NonVisualDrawingProps, CT_Point2D and CT_PositiveSize2D call the
        /// one-argument WriteStartElement and do not pass it.
        /// </summary>
        internal const string _NamespacePrefix = @"a";

        #region Tags

        /// <summary>
        /// Tag names are NamespaceStrict, a "/" and the local name; for example alpha is
        /// NamespaceStrict + "/alpha". They are the element names the writers start and the names
        /// passed to VerifyCurrentElementName by the readers that check the current element.
        /// </summary>
        public const string alpha = Namespace + @"alpha";
        public const string alphaMod = Namespace + @"alphaMod";
        public const string alphaOff = Namespace + @"alphaOff";
        public const string avLst = Namespace + @"avLst";
        public const string blip = Namespace + @"blip";
        public const string blipFill = Namespace + @"blipFill";
        public const string blue = Namespace + @"blue";
        public const string blueMod = Namespace + @"blueMod";
        public const string blueOff = Namespace + @"blueOff";
        public const string bodyPr = Namespace + @"bodyPr";
        public const string chExt = Namespace + @"chExt";
        public const string chOff = Namespace + @"chOff";
        public const string comp = Namespace + @"comp";
        public const string cs = Namespace + @"cs";
        public const string ea = Namespace + @"ea";
        public const string effectRef = Namespace + @"effectRef";
        /// <summary>
        /// The ext tag, used for the extents element through the CT_PositiveSize2D helpers; chExt
        /// shares those helpers.
        /// </summary>
        public const string ext = Namespace + @"ext";
        public const string fillRect = Namespace + @"fillRect";
        public const string fillRef = Namespace + @"fillRef";
        public const string fontRef = Namespace + @"fontRef";
        public const string gd = Namespace + @"gd";
        public const string graphic = Namespace + @"graphic";
        public const string graphicData = Namespace + @"graphicData";
        public const string graphicFrameLocks = Namespace + @"graphicFrameLocks";
        public const string gray = Namespace + @"gray";
        public const string green = Namespace + @"green";
        public const string greenMod = Namespace + @"greenMod";
        public const string greenOff = Namespace + @"greenOff";
        public const string headEnd = Namespace + @"headEnd";
        public const string hue = Namespace + @"hue";
        public const string hueMod = Namespace + @"hueMod";
        public const string hueOff = Namespace + @"hueOff";
        public const string inv = Namespace + @"inv";
        public const string latin = Namespace + @"latin";
        /// <summary>
        /// The ln tag. Its attributes w, cap, cmpd and algn share constant names with the line-end,
        /// run and paragraph elements, but ReadLnElement parses them into its own types.
        /// </summary>
        public const string ln = Namespace + @"ln";
        public const string lnRef = Namespace + @"lnRef";
        public const string lum = Namespace + @"lum";
        public const string lumMod = Namespace + @"lumMod";
        public const string lumOff = Namespace + @"lumOff";
        public const string noFill = Namespace + @"noFill";
        /// <summary>
        /// The off tag, written through the CT_Point2D helpers; chOff uses the same pair.
        /// </summary>
        public const string off = Namespace + @"off";
        public const string p = Namespace + @"p";
        public const string picLocks = Namespace + @"picLocks";
        public const string pPr = Namespace + @"pPr";
        public const string prstClr = Namespace + @"prstClr";
        public const string prstGeom = Namespace + @"prstGeom";
        /// <summary>
        /// The r tag is namespace-qualified. The bare r_Attribute below has the same local name but
        /// is the r edge of CT_RelativeRect, and the two are never interchangeable.
        /// </summary>
        public const string r = Namespace + @"r";
        public const string red = Namespace + @"red";
        public const string redMod = Namespace + @"redMod";
        public const string redOff = Namespace + @"redOff";
        public const string rPr = Namespace + @"rPr";
        public const string sat = Namespace + @"sat";
        public const string satMod = Namespace + @"satMod";
        public const string satOff = Namespace + @"satOff";
        public const string schemeClr = Namespace + @"schemeClr";
        public const string shade = Namespace + @"shade";
        public const string solidFill = Namespace + @"solidFill";
        public const string spLocks = Namespace + @"spLocks";
        public const string srcRect = Namespace + @"srcRect";
        public const string srgbClr = Namespace + @"srgbClr";
        public const string stretch = Namespace + @"stretch";
        public const string sysClr = Namespace + @"sysClr";
        /// <summary>
        /// The t tag, read and written as a string element by ReadTElement and WriteTElement,
        /// unlike t_Attribute, the top edge of CT_RelativeRect.
        /// </summary>
        public const string t = Namespace + @"t";
        public const string tailEnd = Namespace + @"tailEnd";
        public const string tint = Namespace + @"tint";
        public const string xfrm = Namespace + @"xfrm";

        #endregion Tags

        #region Attributes

        /// <summary>
        /// Attribute names are bare local names, private to this class. They are the case labels
        /// the readers match GetStrictQualifiedName results against, and the names the writers pass
        /// to WriteAttribute. The relationship attributes embed and link come from
        /// OfficeDocumentRelationships instead.
        /// </summary>
        private const string algn_Attribute = @"algn";
        private const string altLang_Attribute = @"altLang";
        private const string anchor_Attribute = @"anchor";
        private const string anchorCtr_Attribute = @"anchorCtr";
        /// <summary>
        /// Shared by CT_RelativeRect, where it fills bValue as an ST_Percentage, and by rPr, where
        /// it fills a bool through ST_OnOff; each reader's own switch decides which.
        /// </summary>
        private const string b_Attribute = @"b";
        private const string baseline_Attribute = @"baseline";
        private const string bIns_Attribute = @"bIns";
        private const string bmk_Attribute = @"bmk";
        /// <summary>
        /// Shared by ln, parsed as ST_LineCap, and by rPr, parsed as ST_TextCapsType.
        /// </summary>
        private const string cap_Attribute = @"cap";
        private const string charset_Attribute = @"charset";
        private const string cmpd_Attribute = @"cmpd";
        private const string compatLnSpc_Attribute = @"compatLnSpc";
        /// <summary>
        /// Read and written only on blip; the reader falls back to ST_BlipCompression.none for it.
        /// </summary>
        private const string cstate_Attribute = @"cstate";
        private const string cx_Attribute = @"cx";
        private const string cy_Attribute = @"cy";
        private const string defTabSz_Attribute = @"defTabSz";
        private const string descr_Attribute = @"descr";
        private const string dirty_Attribute = @"dirty";
        private const string dpi_Attribute = @"dpi";
        private const string eaLnBrk_Attribute = @"eaLnBrk";
        private const string err_Attribute = @"err";
        private const string flipH_Attribute = @"flipH";
        private const string flipV_Attribute = @"flipV";
        private const string fmla_Attribute = @"fmla";
        private const string fontAlgn_Attribute = @"fontAlgn";
        private const string forceAA_Attribute = @"forceAA";
        private const string fromWordArt_Attribute = @"fromWordArt";
        private const string hangingPunct_Attribute = @"hangingPunct";
        private const string hidden_Attribute = @"hidden";
        private const string horzOverflow_Attribute = @"horzOverflow";
        private const string i_Attribute = @"i";
        /// <summary>
        /// The id of CT_NonVisualDrawingProps, parsed as ST_DrawingElementId. Relationship ids on
        /// blip use OfficeDocumentRelationships.embed and link, not this constant.
        /// </summary>
        private const string id_Attribute = @"id";
        /// <summary>
        /// Shared by the style matrix references (lnRef, fillRef, effectRef), parsed as uint, and
        /// by fontRef, parsed as the ST_FontCollectionIndex enum.
        /// </summary>
        private const string idx_Attribute = @"idx";
        private const string indent_Attribute = @"indent";
        private const string kern_Attribute = @"kern";
        private const string kumimoji_Attribute = @"kumimoji";
        private const string l_Attribute = @"l";
        private const string lang_Attribute = @"lang";
        private const string lastClr_Attribute = @"lastClr";
        private const string latinLnBrk_Attribute = @"latinLnBrk";
        private const string len_Attribute = @"len";
        private const string lIns_Attribute = @"lIns";
        private const string lvl_Attribute = @"lvl";
        private const string marL_Attribute = @"marL";
        private const string marR_Attribute = @"marR";
        private const string name_Attribute = @"name";
        private const string noAdjustHandles_Attribute = @"noAdjustHandles";
        private const string noChangeArrowheads_Attribute = @"noChangeArrowheads";
        private const string noChangeAspect_Attribute = @"noChangeAspect";
        private const string noChangeShapeType_Attribute = @"noChangeShapeType";
        /// <summary>
        /// Passed as lastAttributeName by the picLocks methods, so the shared locking helpers treat
        /// it as the eleventh flag.
        /// </summary>
        private const string noCrop_Attribute = @"noCrop";
        private const string noDrilldown_Attribute = @"noDrilldown";
        private const string noEditPoints_Attribute = @"noEditPoints";
        private const string noGrp_Attribute = @"noGrp";
        private const string noMove_Attribute = @"noMove";
        private const string noProof_Attribute = @"noProof";
        private const string noResize_Attribute = @"noResize";
        private const string normalizeH_Attribute = @"normalizeH";
        private const string noRot_Attribute = @"noRot";
        private const string noSelect_Attribute = @"noSelect";
        /// <summary>
        /// Passed as lastAttributeName by the spLocks methods, in the same slot noCrop fills for
        /// picLocks.
        /// </summary>
        private const string noTextEdit_Attribute = @"noTextEdit";
        private const string numCol_Attribute = @"numCol";
        private const string panose_Attribute = @"panose";
        private const string pitchFamily_Attribute = @"pitchFamily";
        private const string prst_Attribute = @"prst";
        /// <summary>
        /// The r edge of CT_RelativeRect, distinct from the r element tag above.
        /// </summary>
        private const string r_Attribute = @"r";
        private const string rIns_Attribute = @"rIns";
        private const string rot_Attribute = @"rot";
        private const string rotWithShape_Attribute = @"rotWithShape";
        private const string rtl_Attribute = @"rtl";
        private const string rtlCol_Attribute = @"rtlCol";
        private const string smtClean_Attribute = @"smtClean";
        private const string smtId_Attribute = @"smtId";
        private const string spc_Attribute = @"spc";
        private const string spcCol_Attribute = @"spcCol";
        private const string spcFirstLastPara_Attribute = @"spcFirstLastPara";
        private const string strike_Attribute = @"strike";
        private const string sz_Attribute = @"sz";
        /// <summary>
        /// The t edge of CT_RelativeRect, distinct from the t element tag above.
        /// </summary>
        private const string t_Attribute = @"t";
        private const string tIns_Attribute = @"tIns";
        private const string title_Attribute = @"title";
        private const string type_Attribute = @"type";
        private const string typeface_Attribute = @"typeface";
        private const string u_Attribute = @"u";
        private const string upright_Attribute = @"upright";
        private const string uri_Attribute = @"uri";
        /// <summary>
        /// The single value attribute of the colour transforms and colours (CT_Angle, the
        /// percentage types, prstClr, schemeClr, srgbClr, sysClr). Each reader parses it with a
        /// different type.
        /// </summary>
        private const string val_Attribute = @"val";
        private const string vert_Attribute = @"vert";
        private const string vertOverflow_Attribute = @"vertOverflow";
        /// <summary>
        /// Shared by the line ends, parsed as ST_LineEndWidth, and by ln, parsed as ST_LineWidth.
        /// </summary>
        private const string w_Attribute = @"w";
        private const string wrap_Attribute = @"wrap";
        private const string x_Attribute = @"x";
        private const string y_Attribute = @"y";

        #endregion Attributes

        #region Others

        // CT_TextFont@charset default
        private const sbyte defaultCharsetValue = 1;

        #endregion Others

        #endregion //Member Variables

        #region Constructor

        /// <summary>
        /// Private, so Instance is the only object. The read and write methods are static; the
        /// instance exists to serve GetNamespaceUri and NamespacePrefix through the base class.
        /// </summary>
        private DrawingMLMain()
        {
        }

        #endregion Constructor

        #region Base Class Overrides

        #region GetNamespaceUri

        /// <summary>
        /// Returns the namespace associated with the specified conformance class.
        /// </summary>
        public override string GetNamespaceUri(ST_ConformanceClass conformance)
        {
            // Only strict selects NamespaceStrict. Transitional and any other enum value fall
            // through to NamespaceTransitional.
            switch (conformance)
            {
                case ST_ConformanceClass.strict:
                    return NamespaceStrict;
                default:
                    return NamespaceTransitional;
            }
        }

        #endregion GetNamespaceUri

        #region NamespacePrefix

        /// <summary>
        /// Returns the preferred prefix to use for this namespace.
        /// </summary>
        public override string NamespacePrefix
        {
            // The same constant the writers pass, so the prefix reported and the prefix written
            // agree.
            get { return _NamespacePrefix; }
        }

        #endregion NamespacePrefix

        #endregion Base Class Overrides

        #region Methods

        #region CT_Angle

        /// <summary>
        /// Backs hueOff. It starts from default(ST_Angle), so an element without val yields that
        /// default, and it ignores every attribute other than val. Unlike the percentage readers it
        /// parses without the conformance class.
        /// </summary>
        private static void ReadCT_AngleElement(XmlPartManagerBase partManager, out ST_Angle valValue)
        {
            valValue = default(ST_Angle);

            // Reads only the attributes of the element the read manager is already on, so the
            // caller must position the reader on that element first. The same loop shape recurs in
            // every attribute reader in this class.
            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                // The attribute name is compared in its strict form, as GetStrictQualifiedName
                // returns it for this document manager, against bare constants such as
                // val_Attribute.
                switch (name.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case val_Attribute:
                        valValue = ST_Angle.Parse(attribute.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes val for every value, zero included, and leaves the element open for the caller to
        /// close.
        /// </summary>
        private static void WriteCT_AngleElement(XmlPartManagerBase partManager,
            string elementName,
            ST_Angle valValue)
        {
            partManager.XmlWriteManager.WriteStartElement(elementName, _NamespacePrefix);

            partManager.XmlWriteManager.WriteAttribute(val_Attribute, valValue.ToString());
        }

        #endregion CT_Angle

        #region CT_FixedPercentage

        /// <summary>
        /// Backs alphaOff. Conformance is read once before the loop and passed to Parse, so the
        /// parse knows which conformance class the document uses. A missing val leaves
        /// default(ST_FixedPercentage).
        /// </summary>
        private static void ReadCT_FixedPercentageElement(XmlPartManagerBase partManager, out ST_FixedPercentage valValue)
        {
            valValue = default(ST_FixedPercentage);

            ST_ConformanceClass conformance = partManager.DocumentManager.Conformance;

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                switch (name.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case val_Attribute:
                        valValue = ST_FixedPercentage.Parse(attribute.Value, conformance);
                        break;
                }
            }
        }

        /// <summary>
        /// Formats val with the document's current Conformance, the same value
        /// ReadCT_FixedPercentageElement parses with, so a value read and written within one
        /// document manager uses one form. val is always written.
        /// </summary>
        private static void WriteCT_FixedPercentageElement(XmlPartManagerBase partManager,
            string elementName,
            ST_FixedPercentage valValue)
        {
            partManager.XmlWriteManager.WriteStartElement(elementName, _NamespacePrefix);

            ST_ConformanceClass conformance = partManager.DocumentManager.Conformance;

            partManager.XmlWriteManager.WriteAttribute(val_Attribute, valValue.ToString(conformance));
        }

        #endregion CT_FixedPercentage

        #region CT_Percentage

        /// <summary>
        /// The shared reader behind red, green, blue, lum and sat and their Mod and Off forms, each
        /// of which carries one ST_Percentage val. A missing val leaves default(ST_Percentage).
        /// </summary>
        private static void ReadCT_PercentageElement(XmlPartManagerBase partManager, out ST_Percentage valValue)
        {
            valValue = default(ST_Percentage);

            ST_ConformanceClass conformance = partManager.DocumentManager.Conformance;

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                switch (name.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case val_Attribute:
                        valValue = ST_Percentage.Parse(attribute.Value, conformance);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes val with the current Conformance for every value, for each of the colour
        /// components that share CT_Percentage.
        /// </summary>
        private static void WriteCT_PercentageElement(XmlPartManagerBase partManager,
            string elementName,
            ST_Percentage valValue)
        {
            partManager.XmlWriteManager.WriteStartElement(elementName, _NamespacePrefix);

            ST_ConformanceClass conformance = partManager.DocumentManager.Conformance;

            partManager.XmlWriteManager.WriteAttribute(val_Attribute, valValue.ToString(conformance));
        }

        #endregion CT_Percentage

        #region CT_PositiveFixedAngle

        /// <summary>
        /// Backs hue. It parses without a conformance class, like CT_Angle, and a missing val
        /// leaves default(ST_PositiveFixedAngle).
        /// </summary>
        private static void ReadCT_PositiveFixedAngleElement(XmlPartManagerBase partManager, out ST_PositiveFixedAngle valValue)
        {
            valValue = default(ST_PositiveFixedAngle);

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                switch (name.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case val_Attribute:
                        valValue = ST_PositiveFixedAngle.Parse(attribute.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes val unconditionally, using the type's own ToString with no conformance argument.
        /// </summary>
        private static void WriteCT_PositiveFixedAngleElement(XmlPartManagerBase partManager,
            string elementName,
            ST_PositiveFixedAngle valValue)
        {
            partManager.XmlWriteManager.WriteStartElement(elementName, _NamespacePrefix);

            partManager.XmlWriteManager.WriteAttribute(val_Attribute, valValue.ToString());
        }

        #endregion CT_PositiveFixedAngle

        #region CT_PositiveFixedPercentage

        /// <summary>
        /// Backs alpha, shade and tint. Parsing takes the document's Conformance, and a missing val
        /// leaves default(ST_PositiveFixedPercentage).
        /// </summary>
        private static void ReadCT_PositiveFixedPercentageElement(XmlPartManagerBase partManager, out ST_PositiveFixedPercentage valValue)
        {
            valValue = default(ST_PositiveFixedPercentage);

            ST_ConformanceClass conformance = partManager.DocumentManager.Conformance;

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                switch (name.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case val_Attribute:
                        valValue = ST_PositiveFixedPercentage.Parse(attribute.Value, conformance);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes val with the current Conformance for every value; callers are alpha, shade and
        /// tint.
        /// </summary>
        private static void WriteCT_PositiveFixedPercentageElement(XmlPartManagerBase partManager,
            string elementName,
            ST_PositiveFixedPercentage valValue)
        {
            partManager.XmlWriteManager.WriteStartElement(elementName, _NamespacePrefix);

            ST_ConformanceClass conformance = partManager.DocumentManager.Conformance;

            partManager.XmlWriteManager.WriteAttribute(val_Attribute, valValue.ToString(conformance));
        }

        #endregion CT_PositiveFixedPercentage

        #region CT_PositivePercentage

        /// <summary>
        /// Backs alphaMod and hueMod. Parsing takes the document's Conformance, and a missing val
        /// leaves default(ST_PositivePercentage).
        /// </summary>
        private static void ReadCT_PositivePercentageElement(XmlPartManagerBase partManager, out ST_PositivePercentage valValue)
        {
            valValue = default(ST_PositivePercentage);

            ST_ConformanceClass conformance = partManager.DocumentManager.Conformance;

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                switch (name.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case val_Attribute:
                        valValue = ST_PositivePercentage.Parse(attribute.Value, conformance);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes val with the current Conformance for every value.
        /// </summary>
        private static void WriteCT_PositivePercentageElement(XmlPartManagerBase partManager,
            string elementName,
            ST_PositivePercentage valValue)
        {
            partManager.XmlWriteManager.WriteStartElement(elementName, _NamespacePrefix);

            ST_ConformanceClass conformance = partManager.DocumentManager.Conformance;

            partManager.XmlWriteManager.WriteAttribute(val_Attribute, valValue.ToString(conformance));
        }

        #endregion CT_PositivePercentage

        #region CT_NonVisualDrawingProps

        /// <summary>
        /// Returns id, name, descr, hidden and title of a non-visual properties element. The
        /// defaults differ on purpose: name starts null, while descr and title start empty, the
        /// values WriteCT_NonVisualDrawingPropsElement treats as absent. An element read without
        /// descr or title is therefore written back without them.
        /// </summary>
        public static void ReadCT_NonVisualDrawingPropsElement(XmlPartManagerBase partManager,
            string elementName,
            out ST_DrawingElementId idValue,
            out string nameValue,
            out string descrValue,
            out bool hiddenValue,
            out string titleValue)
        {
            idValue = default(ST_DrawingElementId);
            nameValue = null;
            descrValue = string.Empty;
            hiddenValue = false;
            titleValue = string.Empty;

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                switch (name.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case id_Attribute:
                        // ST_DrawingElementId.Parse turns the text into the id; a missing id
                        // leaves default(ST_DrawingElementId).
                        idValue = ST_DrawingElementId.Parse(attribute.Value);
                        break;
                    case name_Attribute:
                        nameValue = attribute.Value;
                        break;
                    case descr_Attribute:
                        descrValue = attribute.Value;
                        break;
                    case hidden_Attribute:
                        // hidden goes through ST_OnOff.ParseBool; without the attribute it stays
                        // false, the value the writer omits.
                        hiddenValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                    case title_Attribute:
                        titleValue = attribute.Value;
                        break;
                }
            }
        }

        /// <summary>
        /// Writes id and name always, descr and title only when non-empty, and hidden only when
        /// true. For example, id 2, name "Picture 1", descr "", hidden false and title null give an
        /// element with just id and name.
        /// </summary>
        public static void WriteCT_NonVisualDrawingPropsElement(XmlPartManagerBase partManager,
            string elementName,
            ST_DrawingElementId idValue,
            string nameValue,
            string descrValue,
            bool hiddenValue,
            string titleValue)
        {
            // Uses the one-argument WriteStartElement, without _NamespacePrefix, unlike most
            // writers in this class; the caller's elementName is written as given.
            partManager.XmlWriteManager.WriteStartElement(elementName);

            partManager.XmlWriteManager.WriteAttribute(id_Attribute, idValue.ToString());

            partManager.XmlWriteManager.WriteAttribute(name_Attribute, nameValue);

            // IsNullOrEmpty skips the attribute for both null and "", so the empty default from
            // the reader and a null from other callers behave the same.
            if (!string.IsNullOrEmpty(descrValue))
                partManager.XmlWriteManager.WriteAttribute(descr_Attribute, descrValue);

            // Only true is written. A document that had hidden set to false explicitly is written
            // back without the attribute, which reads again as false.
            if (hiddenValue)
                partManager.XmlWriteManager.WriteAttribute(hidden_Attribute, ST_OnOff.ToString(hiddenValue));

            if (!string.IsNullOrEmpty(titleValue))
                partManager.XmlWriteManager.WriteAttribute(title_Attribute, titleValue);
        }

        #endregion CT_NonVisualDrawingProps

        #region CT_Point2D

        /// <summary>
        /// Backs off and chOff. x and y each start at default(ST_Coordinate), so a missing
        /// coordinate reads as that default rather than failing.
        /// </summary>
        public static void ReadCT_Point2DElement(XmlPartManagerBase partManager,
            string elementName,
            out ST_Coordinate xValue,
            out ST_Coordinate yValue)
        {
            xValue = default(ST_Coordinate);
            yValue = default(ST_Coordinate);

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                switch (name.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case x_Attribute:
                        xValue = ST_Coordinate.Parse(attribute.Value);
                        break;
                    case y_Attribute:
                        yValue = ST_Coordinate.Parse(attribute.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes both x and y every time, zero included, using the one-argument WriteStartElement
        /// like the non-visual properties writer.
        /// </summary>
        public static void WriteCT_Point2DElement(XmlPartManagerBase partManager,
            string elementName,
            ST_Coordinate xValue,
            ST_Coordinate yValue)
        {
            partManager.XmlWriteManager.WriteStartElement(elementName);

            partManager.XmlWriteManager.WriteAttribute(x_Attribute, xValue.ToString());

            partManager.XmlWriteManager.WriteAttribute(y_Attribute, yValue.ToString());
        }

        #endregion CT_Point2D

        #region CT_PositiveSize2D

        /// <summary>
        /// Backs ext and chExt. cx and cy each start at default(ST_PositiveCoordinate) and are
        /// parsed with ST_PositiveCoordinate.Parse when present.
        /// </summary>
        public static void ReadCT_PositiveSize2DElement(XmlPartManagerBase partManager,
            string elementName,
            out ST_PositiveCoordinate cxValue,
            out ST_PositiveCoordinate cyValue)
        {
            cxValue = default(ST_PositiveCoordinate);
            cyValue = default(ST_PositiveCoordinate);

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                switch (name.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case cx_Attribute:
                        cxValue = ST_PositiveCoordinate.Parse(attribute.Value);
                        break;
                    case cy_Attribute:
                        cyValue = ST_PositiveCoordinate.Parse(attribute.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes cx and cy every time, through the one-argument WriteStartElement.
        /// </summary>
        public static void WriteCT_PositiveSize2DElement(XmlPartManagerBase partManager,
            string elementName,
            ST_PositiveCoordinate cxValue,
            ST_PositiveCoordinate cyValue)
        {
            partManager.XmlWriteManager.WriteStartElement(elementName);

            partManager.XmlWriteManager.WriteAttribute(cx_Attribute, cxValue.ToString());

            partManager.XmlWriteManager.WriteAttribute(cy_Attribute, cyValue.ToString());
        }

        #endregion CT_PositiveSize2D

        #region CT_RelativeRect

        /// <summary>
        /// Backs fillRect and srcRect. Each edge starts at 0.0, converted implicitly to
        /// ST_Percentage, so an edge missing from the element reads as zero.
        /// </summary>
        private static void ReadCT_RelativeRectElement(XmlPartManagerBase partManager,
            out ST_Percentage lValue,
            out ST_Percentage tValue,
            out ST_Percentage rValue,
            out ST_Percentage bValue)
        {
            lValue = 0.0;
            tValue = 0.0;
            rValue = 0.0;
            bValue = 0.0;

            // Read once; every edge is parsed with the same conformance class.
            ST_ConformanceClass conformance = partManager.DocumentManager.Conformance;

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                switch (name.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case l_Attribute:
                        lValue = ST_Percentage.Parse(attribute.Value, conformance);
                        break;
                    case t_Attribute:
                        tValue = ST_Percentage.Parse(attribute.Value, conformance);
                        break;
                    case r_Attribute:
                        rValue = ST_Percentage.Parse(attribute.Value, conformance);
                        break;
                    case b_Attribute:
                        bValue = ST_Percentage.Parse(attribute.Value, conformance);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes only the edges that are not zero. For example, l=0, t=10%, r=0, b=0 gives an
        /// element carrying only t, and edges l, r and b read back as zero, so nothing is lost on a
        /// round trip.
        /// </summary>
        private static void WriteCT_RelativeRectElement(XmlPartManagerBase partManager,
            string elementName,
            ST_Percentage lValue,
            ST_Percentage tValue,
            ST_Percentage rValue,
            ST_Percentage bValue)
        {
            partManager.XmlWriteManager.WriteStartElement(elementName, _NamespacePrefix);

            ST_ConformanceClass conformance = partManager.DocumentManager.Conformance;

            // The cast to double is what makes the zero test possible; zero is exactly the value
            // ReadCT_RelativeRectElement assumes for an absent edge.
            if ((double)lValue != 0)
                partManager.XmlWriteManager.WriteAttribute(l_Attribute, lValue.ToString(conformance));

            if ((double)tValue != 0)
                partManager.XmlWriteManager.WriteAttribute(t_Attribute, tValue.ToString(conformance));

            if ((double)rValue != 0)
                partManager.XmlWriteManager.WriteAttribute(r_Attribute, rValue.ToString(conformance));

            if ((double)bValue != 0)
                partManager.XmlWriteManager.WriteAttribute(b_Attribute, bValue.ToString(conformance));
        }

        #endregion CT_RelativeRect

        #region CT_LineEndProperties

        /// <summary>
        /// Backs headEnd and tailEnd. All three values are nullable and stay null when their
        /// attribute is absent, so the caller can tell "not given" from any enum value.
        /// </summary>
        private static void ReadCT_LineEndPropertiesElement(XmlPartManagerBase partManager,
            out ST_LineEndType? typeValue,
            out ST_LineEndWidth? wValue,
            out ST_LineEndLength? lenValue)
        {
            typeValue = null;
            wValue = null;
            lenValue = null;

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                switch (name.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case type_Attribute:
                        // ParseAttributeEnumValue maps the attribute text to the enum; type, w and
                        // len each use their own enum type.
                        typeValue = ParseAttributeEnumValue<ST_LineEndType>(attribute.Value);
                        break;
                    case w_Attribute:
                        wValue = ParseAttributeEnumValue<ST_LineEndWidth>(attribute.Value);
                        break;
                    case len_Attribute:
                        lenValue = ParseAttributeEnumValue<ST_LineEndLength>(attribute.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes each of type, w and len only when it has a value, so a null read from an absent
        /// attribute stays absent when written back.
        /// </summary>
        private static void WriteCT_LineEndPropertiesElement(XmlPartManagerBase partManager,
            string elementName,
            ST_LineEndType? typeValue,
            ST_LineEndWidth? wValue,
            ST_LineEndLength? lenValue)
        {
            partManager.XmlWriteManager.WriteStartElement(elementName, _NamespacePrefix);

            if (typeValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(type_Attribute, GetEnumAttributeString(typeValue.Value));

            if (wValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(w_Attribute, GetEnumAttributeString(wValue.Value));

            if (lenValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(len_Attribute, GetEnumAttributeString(lenValue.Value));
        }

        #endregion CT_LineEndProperties

        #region CT_StyleMatrixReference

        /// <summary>
        /// Backs lnRef, fillRef and effectRef, whose only attribute is idx. A missing idx leaves 0.
        /// </summary>
        private static void ReadCT_StyleMatrixReferenceElement(XmlPartManagerBase partManager, out uint idxValue)
        {
            idxValue = default(uint);

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                switch (name.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case idx_Attribute:
                        // NumberStyles.Integer allows surrounding white space and a leading sign,
                        // and the invariant culture fixes the digits. "3" and " 3 " give 3; "-1"
                        // throws OverflowException for uint, and non-numeric text throws
                        // FormatException.
                        idxValue = uint.Parse(attribute.Value, NumberStyles.Integer, CultureInfo.InvariantCulture);
                        break;
                }
            }
        }

        /// <summary>
        /// idx is always written, formatted with the invariant culture to mirror the parse.
        /// </summary>
        private static void WriteCT_StyleMatrixReferenceElement(XmlPartManagerBase partManager,
            string elementName,
            uint idxValue)
        {
            partManager.XmlWriteManager.WriteStartElement(elementName, _NamespacePrefix);

            partManager.XmlWriteManager.WriteAttribute(idx_Attribute, idxValue.ToString(CultureInfo.InvariantCulture));
        }

        #endregion CT_StyleMatrixReference

        #region CT_TextFont

        /// <summary>
        /// Reads typeface, panose, pitchFamily and charset of a font element. charset is returned
        /// nullable so each caller chooses what an absent charset means: ReadEaElement and
        /// ReadLatinElement fall back to defaultCharsetValue, while ReadCsElement passes null
        /// through.
        /// </summary>
        private static void ReadCT_TextFontElement(XmlPartManagerBase partManager,
            out string typefaceValue,
            out ST_Panose panoseValue,
            out sbyte? pitchFamilyValue,
            out sbyte? charsetValue)
        {
            typefaceValue = null;
            panoseValue = null;
            pitchFamilyValue = null;
            charsetValue = null;

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                switch (name.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case typeface_Attribute:
                        typefaceValue = attribute.Value;
                        break;
                    case panose_Attribute:
                        // panose stays null when absent, and the writer tests for null before
                        // writing it.
                        panoseValue = ST_Panose.Parse(attribute.Value);
                        break;
                    case pitchFamily_Attribute:
                        // sbyte.Parse accepts -128 to 127 with NumberStyles.Integer and the
                        // invariant culture; text outside that range throws OverflowException, and
                        // non-numeric text throws FormatException. The same holds for charset
                        // below.
                        pitchFamilyValue = sbyte.Parse(attribute.Value, NumberStyles.Integer, CultureInfo.InvariantCulture);
                        break;
                    case charset_Attribute:
                        charsetValue = sbyte.Parse(attribute.Value, NumberStyles.Integer, CultureInfo.InvariantCulture);
                        break;
                }
            }
        }

        /// <summary>
        /// Takes charset as a plain sbyte, not nullable, so callers holding a null from
        /// ReadCsElement must supply a value. typeface is always written, and panose and
        /// pitchFamily only when present.
        /// </summary>
        private static void WriteCT_TextFontElement(XmlPartManagerBase partManager,
            string elementName,
            string typefaceValue,
            ST_Panose panoseValue,
            sbyte? pitchFamilyValue,
            sbyte charsetValue)
        {
            partManager.XmlWriteManager.WriteStartElement(elementName, _NamespacePrefix);

            partManager.XmlWriteManager.WriteAttribute(typeface_Attribute, typefaceValue);

            if (panoseValue != null)
                partManager.XmlWriteManager.WriteAttribute(panose_Attribute, panoseValue.ToString());

            if (pitchFamilyValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(pitchFamily_Attribute, pitchFamilyValue.Value.ToString(CultureInfo.InvariantCulture));

            // charset is omitted when it equals defaultCharsetValue, the value the Ea and Latin
            // readers substitute for a missing charset, so an absent charset stays absent across a
            // read and write. Any other value, 0 included, is written.
            if (charsetValue != defaultCharsetValue)
                partManager.XmlWriteManager.WriteAttribute(charset_Attribute, charsetValue.ToString(CultureInfo.InvariantCulture));
        }

        #endregion CT_TextFont

        #region Alpha

        /// <summary>
        /// The read wrappers pass no element name because the helper reads whichever element is
        /// current. The write wrappers pass the tag so one helper can emit several elements. alpha
        /// carries an ST_PositiveFixedPercentage.
        /// </summary>
        public static void ReadAlphaElement(XmlPartManagerBase partManager, out ST_PositiveFixedPercentage value)
        {
            ReadCT_PositiveFixedPercentageElement(partManager, out value);
        }

        public static void WriteAlphaElement(XmlPartManagerBase partManager, ST_PositiveFixedPercentage value)
        {
            // Writes alpha with its val, leaving it open for the caller to close.
            WriteCT_PositiveFixedPercentageElement(partManager, alpha, value);
        }

        #endregion Alpha

        #region AlphaMod

        /// <summary>
        /// alphaMod carries an ST_PositivePercentage, unlike alpha and alphaOff.
        /// </summary>
        public static void ReadAlphaModElement(XmlPartManagerBase partManager, out ST_PositivePercentage value)
        {
            ReadCT_PositivePercentageElement(partManager, out value);
        }

        public static void WriteAlphaModElement(XmlPartManagerBase partManager, ST_PositivePercentage value)
        {
            WriteCT_PositivePercentageElement(partManager, alphaMod, value);
        }

        #endregion AlphaMod

        #region AlphaOff

        /// <summary>
        /// alphaOff carries an ST_FixedPercentage, the one colour transform here read through
        /// CT_FixedPercentage.
        /// </summary>
        public static void ReadAlphaOffElement(XmlPartManagerBase partManager, out ST_FixedPercentage value)
        {
            ReadCT_FixedPercentageElement(partManager, out value);
        }

        public static void WriteAlphaOffElement(XmlPartManagerBase partManager, ST_FixedPercentage value)
        {
            WriteCT_FixedPercentageElement(partManager, alphaOff, value);
        }

        #endregion AlphaOff

        #region AvLst

        /// <summary>
        /// Opens avLst with no attributes. The caller writes its children, such as gd through
        /// WriteGdElement, and closes it.
        /// </summary>
        public static void WriteAvLstElement(XmlPartManagerBase partManager)
        {
            partManager.XmlWriteManager.WriteStartElement(avLst, _NamespacePrefix);
        }

        #endregion AvLst

        #region Blip

        /// <summary>
        /// Reads embed, link and cstate of blip. embed and link start as empty strings, which
        /// WriteBlipElement treats as absent. cstate starts at ST_BlipCompression.none, so the out
        /// value is never null even when the attribute is missing.
        /// </summary>
        public static void ReadBlipElement(XmlPartManagerBase partManager,
            out string embedValue,
            out string linkValue,
            out ST_BlipCompression? cstateValue,
            bool verifyElementName = true)
        {
            // Callers that have already checked the element name can pass false to skip
            // VerifyCurrentElementName.
            if (verifyElementName)
                partManager.VerifyCurrentElementName(blip);

            embedValue = string.Empty;
            linkValue = string.Empty;
            cstateValue = ST_BlipCompression.none;

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                switch (name.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    // The relationship ids are matched by the OfficeDocumentRelationships
                    // constants because they belong to that namespace, not to this one.
                    case OfficeDocumentRelationships.embed:
                        embedValue = attribute.Value;
                        break;
                    case OfficeDocumentRelationships.link:
                        linkValue = attribute.Value;
                        break;
                    case cstate_Attribute:
                        // This overload is given none as its fallback value, the same value the
                        // out parameter starts with.
                        cstateValue = ParseAttributeEnumValue<ST_BlipCompression>(attribute.Value, ST_BlipCompression.none);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes embed and link only when non-empty, and cstate only when it has a value. Because
        /// ReadBlipElement always returns a cstate, a blip read and written back passes a non-null
        /// cstate into the three-argument GetEnumAttributeString.
        /// </summary>
        public static void WriteBlipElement(XmlPartManagerBase partManager,
            string embedValue,
            string linkValue,
            ST_BlipCompression? cstateValue)
        {
            partManager.XmlWriteManager.WriteStartElement(blip, _NamespacePrefix);

            if (!string.IsNullOrEmpty(embedValue))
                partManager.XmlWriteManager.WriteAttribute(OfficeDocumentRelationships.embed, embedValue);

            if (!string.IsNullOrEmpty(linkValue))
                partManager.XmlWriteManager.WriteAttribute(OfficeDocumentRelationships.link, linkValue);

            if (cstateValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(cstate_Attribute, GetEnumAttributeString(cstateValue.Value, ST_BlipCompression.none, false));
        }

        #endregion Blip

        #region BlipFill

        public static void ReadBlipFillElement(XmlPartManagerBase partManager,
            out uint? dpiValue,
            out bool? rotWithShapeValue)
        {
            // The same attributes as the host's blipFill (CT_BlipFillProperties): the drawing namespace reads them.
            partManager.DocumentManager.DrawingPropertiesNamespace.ReadBlipFillElement(partManager, out dpiValue, out rotWithShapeValue);
        }

        /// <summary>
        /// Writes dpi with the invariant culture and rotWithShape through ST_OnOff, each only when
        /// the nullable has a value. Reading goes through the drawing namespace, but writing stays
        /// here with the "a" prefix.
        /// </summary>
        public static void WriteBlipFillElement(XmlPartManagerBase partManager,
            uint? dpiValue,
            bool? rotWithShapeValue)
        {
            partManager.XmlWriteManager.WriteStartElement(blipFill, _NamespacePrefix);

            if (dpiValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(dpi_Attribute, dpiValue.Value.ToString(CultureInfo.InvariantCulture));

            if (rotWithShapeValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(rotWithShape_Attribute, ST_OnOff.ToString(rotWithShapeValue.Value));
        }

        #endregion BlipFill

        #region Blue

        /// <summary>
        /// blue carries an ST_Percentage through the CT_Percentage reader, like red and green.
        /// </summary>
        public static void ReadBlueElement(XmlPartManagerBase partManager, out ST_Percentage value)
        {
            ReadCT_PercentageElement(partManager, out value);
        }

        /// <summary>
        /// Writes blue with val formatted for the current conformance class.
        /// </summary>
        public static void WriteBlueElement(XmlPartManagerBase partManager, ST_Percentage value)
        {
            WriteCT_PercentageElement(partManager, blue, value);
        }

        #endregion Blue

        #region BlueMod

        /// <summary>
        /// blueMod reads through the same CT_Percentage helper as blue.
        /// </summary>
        public static void ReadBlueModElement(XmlPartManagerBase partManager, out ST_Percentage value)
        {
            ReadCT_PercentageElement(partManager, out value);
        }

        /// <summary>
        /// Writes blueMod through the shared CT_Percentage writer.
        /// </summary>
        public static void WriteBlueModElement(XmlPartManagerBase partManager, ST_Percentage value)
        {
            WriteCT_PercentageElement(partManager, blueMod, value);
        }

        #endregion BlueMod

        #region BlueOff

        /// <summary>
        /// blueOff reads through the same CT_Percentage helper.
        /// </summary>
        public static void ReadBlueOffElement(XmlPartManagerBase partManager, out ST_Percentage value)
        {
            ReadCT_PercentageElement(partManager, out value);
        }

        /// <summary>
        /// Writes blueOff through the shared CT_Percentage writer.
        /// </summary>
        public static void WriteBlueOffElement(XmlPartManagerBase partManager, ST_Percentage value)
        {
            WriteCT_PercentageElement(partManager, blueOff, value);
        }

        #endregion BlueOff

        #region BodyPr

        /// <summary>
        /// Every value is nullable and starts null, so an absent attribute stays distinguishable
        /// from a given one, except upright, which is a plain bool that starts false. The nineteen
        /// outs follow the order of WriteBodyPrElement's parameters, so a read result can be passed
        /// straight back.
        /// </summary>
        public static void ReadBodyPrElement(XmlPartManagerBase partManager,
            out int? rotValue,
            out bool? spcFirstLastParaValue,
            out ST_TextVertOverflowType? vertOverflowValue,
            out ST_TextHorzOverflowType? horzOverflowValue,
            out ST_TextVerticalType? vertValue,
            out ST_TextWrappingType? wrapValue,
            out ST_Coordinate32? lInsValue,
            out ST_Coordinate32? tInsValue,
            out ST_Coordinate32? rInsValue,
            out ST_Coordinate32? bInsValue,
            out int? numColValue,
            out int? spcColValue,
            out bool? rtlColValue,
            out bool? fromWordArtValue,
            out ST_TextAnchoringType? anchorValue,
            out bool? anchorCtrValue,
            out bool? forceAAValue,
            out bool uprightValue,
            out bool? compatLnSpcValue)
        {
            rotValue = null;
            spcFirstLastParaValue = null;
            vertOverflowValue = null;
            horzOverflowValue = null;
            vertValue = null;
            wrapValue = null;
            lInsValue = null;
            tInsValue = null;
            rInsValue = null;
            bInsValue = null;
            numColValue = null;
            spcColValue = null;
            rtlColValue = null;
            fromWordArtValue = null;
            anchorValue = null;
            anchorCtrValue = null;
            forceAAValue = null;
            uprightValue = false;
            compatLnSpcValue = null;

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                switch (name.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case rot_Attribute:
                        // rot, numCol and spcCol are plain ints parsed with NumberStyles.Integer
                        // and the invariant culture; text outside the int range throws
                        // OverflowException.
                        rotValue = int.Parse(attribute.Value, NumberStyles.Integer, CultureInfo.InvariantCulture);
                        break;
                    case spcFirstLastPara_Attribute:
                        spcFirstLastParaValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                    case vertOverflow_Attribute:
                        vertOverflowValue = ParseAttributeEnumValue<ST_TextVertOverflowType>(attribute.Value);
                        break;
                    case horzOverflow_Attribute:
                        horzOverflowValue = ParseAttributeEnumValue<ST_TextHorzOverflowType>(attribute.Value);
                        break;
                    case vert_Attribute:
                        vertValue = ParseAttributeEnumValue<ST_TextVerticalType>(attribute.Value);
                        break;
                    case wrap_Attribute:
                        wrapValue = ParseAttributeEnumValue<ST_TextWrappingType>(attribute.Value);
                        break;
                    // The four insets are parsed with ST_Coordinate32.Parse and are each null when
                    // absent.
                    case lIns_Attribute:
                        lInsValue = ST_Coordinate32.Parse(attribute.Value);
                        break;
                    case tIns_Attribute:
                        tInsValue = ST_Coordinate32.Parse(attribute.Value);
                        break;
                    case rIns_Attribute:
                        rInsValue = ST_Coordinate32.Parse(attribute.Value);
                        break;
                    case bIns_Attribute:
                        bInsValue = ST_Coordinate32.Parse(attribute.Value);
                        break;
                    case numCol_Attribute:
                        numColValue = int.Parse(attribute.Value, NumberStyles.Integer, CultureInfo.InvariantCulture);
                        break;
                    case spcCol_Attribute:
                        spcColValue = int.Parse(attribute.Value, NumberStyles.Integer, CultureInfo.InvariantCulture);
                        break;
                    case rtlCol_Attribute:
                        rtlColValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                    case fromWordArt_Attribute:
                        fromWordArtValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                    case anchor_Attribute:
                        anchorValue = ParseAttributeEnumValue<ST_TextAnchoringType>(attribute.Value);
                        break;
                    case anchorCtr_Attribute:
                        anchorCtrValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                    case forceAA_Attribute:
                        forceAAValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                    case upright_Attribute:
                        uprightValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                    case compatLnSpc_Attribute:
                        compatLnSpcValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes each nullable attribute only when it has a value, so the attributes a document
        /// left out stay out.
        /// </summary>
        public static void WriteBodyPrElement(XmlPartManagerBase partManager,
            int? rotValue,
            bool? spcFirstLastParaValue,
            ST_TextVertOverflowType? vertOverflowValue,
            ST_TextHorzOverflowType? horzOverflowValue,
            ST_TextVerticalType? vertValue,
            ST_TextWrappingType? wrapValue,
            ST_Coordinate32? lInsValue,
            ST_Coordinate32? tInsValue,
            ST_Coordinate32? rInsValue,
            ST_Coordinate32? bInsValue,
            int? numColValue,
            int? spcColValue,
            bool? rtlColValue,
            bool? fromWordArtValue,
            ST_TextAnchoringType? anchorValue,
            bool? anchorCtrValue,
            bool? forceAAValue,
            bool uprightValue,
            bool? compatLnSpcValue)
        {
            partManager.XmlWriteManager.WriteStartElement(bodyPr, _NamespacePrefix);

            // rot is written with the invariant culture when present, a zero rotation included,
            // unlike WriteXfrmElement, which drops a zero rotation.
            if (rotValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(rot_Attribute, rotValue.Value.ToString(CultureInfo.InvariantCulture));

            if (spcFirstLastParaValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(spcFirstLastPara_Attribute, ST_OnOff.ToString(spcFirstLastParaValue.Value));

            if (vertOverflowValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(vertOverflow_Attribute, GetEnumAttributeString(vertOverflowValue.Value));

            if (horzOverflowValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(horzOverflow_Attribute, GetEnumAttributeString(horzOverflowValue.Value));

            if (vertValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(vert_Attribute, GetEnumAttributeString(vertValue.Value));

            if (wrapValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(wrap_Attribute, GetEnumAttributeString(wrapValue.Value));

            // Insets are formatted with ST_Coordinate32's ToString, the counterpart of the Parse
            // used by the reader.
            if (lInsValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(lIns_Attribute, lInsValue.Value.ToString());

            if (tInsValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(tIns_Attribute, tInsValue.Value.ToString());

            if (rInsValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(rIns_Attribute, rInsValue.Value.ToString());

            if (bInsValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(bIns_Attribute, bInsValue.Value.ToString());

            if (numColValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(numCol_Attribute, numColValue.Value.ToString(CultureInfo.InvariantCulture));

            if (spcColValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(spcCol_Attribute, spcColValue.Value.ToString(CultureInfo.InvariantCulture));

            if (rtlColValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(rtlCol_Attribute, ST_OnOff.ToString(rtlColValue.Value));

            if (fromWordArtValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(fromWordArt_Attribute, ST_OnOff.ToString(fromWordArtValue.Value));

            if (anchorValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(anchor_Attribute, GetEnumAttributeString(anchorValue.Value));

            if (anchorCtrValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(anchorCtr_Attribute, ST_OnOff.ToString(anchorCtrValue.Value));

            if (forceAAValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(forceAA_Attribute, ST_OnOff.ToString(forceAAValue.Value));

            // upright is written only when true. False, whether given or defaulted, produces no
            // attribute and reads back as false.
            if (uprightValue)
                partManager.XmlWriteManager.WriteAttribute(upright_Attribute, ST_OnOff.ToString(uprightValue));

            if (compatLnSpcValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(compatLnSpc_Attribute, ST_OnOff.ToString(compatLnSpcValue.Value));
        }

        #endregion BodyPr

        #region ChExt

        /// <summary>
        /// chExt shares CT_PositiveSize2D with ext; a missing cx or cy reads as
        /// default(ST_PositiveCoordinate).
        /// </summary>
        public static void ReadChExtElement(XmlPartManagerBase partManager, out ST_PositiveCoordinate cxValue, out ST_PositiveCoordinate cyValue)
        {
            ReadCT_PositiveSize2DElement(partManager, chExt, out cxValue, out cyValue);
        }

        /// <summary>
        /// Writes chExt with both cx and cy, through the one-argument WriteStartElement.
        /// </summary>
        public static void WriteChExtElement(XmlPartManagerBase partManager, ST_PositiveCoordinate cxValue, ST_PositiveCoordinate cyValue)
        {
            WriteCT_PositiveSize2DElement(partManager, chExt, cxValue, cyValue);
        }

        #endregion ChExt

        #region ChOff

        /// <summary>
        /// chOff shares CT_Point2D with off, and both coordinates default when absent.
        /// </summary>
        public static void ReadChOffElement(XmlPartManagerBase partManager, out ST_Coordinate xValue, out ST_Coordinate yValue)
        {
            ReadCT_Point2DElement(partManager, chOff, out xValue, out yValue);
        }

        /// <summary>
        /// Writes chOff with both x and y.
        /// </summary>
        public static void WriteChOffElement(XmlPartManagerBase partManager, ST_Coordinate xValue, ST_Coordinate yValue)
        {
            WriteCT_Point2DElement(partManager, chOff, xValue, yValue);
        }

        #endregion ChOff

        #region Comp

        /// <summary>
        /// Opens comp with no attributes; the caller adds its content and closes it.
        /// </summary>
        public static void WriteCompElement(XmlPartManagerBase partManager)
        {
            partManager.XmlWriteManager.WriteStartElement(comp, _NamespacePrefix);
        }

        #endregion Comp

        #region Cs

        /// <summary>
        /// Verifies the element name by default and leaves charset nullable, unlike ReadEaElement
        /// and ReadLatinElement, which substitute defaultCharsetValue.
        /// </summary>
        public static void ReadCsElement(XmlPartManagerBase partManager, out string typefaceValue, out ST_Panose panoseValue, out sbyte? pitchFamilyValue, out sbyte? charsetValue,
            bool verifyElementName = true)
        {
            if (verifyElementName)
                partManager.VerifyCurrentElementName(cs);

            ReadCT_TextFontElement(partManager, out typefaceValue, out panoseValue, out pitchFamilyValue, out charsetValue);
        }

        /// <summary>
        /// charset is a plain sbyte here, so a caller holding a null charset from ReadCsElement
        /// decides the value passed in.
        /// </summary>
        public static void WriteCsElement(XmlPartManagerBase partManager, string typefaceValue, ST_Panose panoseValue, sbyte? pitchFamilyValue, sbyte charsetValue)
        {
            WriteCT_TextFontElement(partManager, cs, typefaceValue, panoseValue, pitchFamilyValue, charsetValue);
        }

        #endregion Cs

        #region Ea

        /// <summary>
        /// A missing charset becomes defaultCharsetValue. For example, an ea element with only
        /// typeface reads charset 1, and WriteEaElement then omits charset because it equals that
        /// default.
        /// </summary>
        public static void ReadEaElement(XmlPartManagerBase partManager, out string typefaceValue, out ST_Panose panoseValue, out sbyte? pitchFamilyValue, out sbyte charsetValue)
        {
            sbyte? charset;
            ReadCT_TextFontElement(partManager, out typefaceValue, out panoseValue, out pitchFamilyValue, out charset);
            charsetValue = charset ?? defaultCharsetValue;
        }

        /// <summary>
        /// Writes ea with the same shared font writer as latin and cs.
        /// </summary>
        public static void WriteEaElement(XmlPartManagerBase partManager, string typefaceValue, ST_Panose panoseValue, sbyte? pitchFamilyValue, sbyte charsetValue)
        {
            WriteCT_TextFontElement(partManager, ea, typefaceValue, panoseValue, pitchFamilyValue, charsetValue);
        }

        #endregion Ea

        #region EffectRef

        /// <summary>
        /// effectRef's idx is read as uint by the shared style matrix helper.
        /// </summary>
        public static void ReadEffectRefElement(XmlPartManagerBase partManager, out uint idxValue)
        {
            ReadCT_StyleMatrixReferenceElement(partManager, out idxValue);
        }

        /// <summary>
        /// Writes effectRef with idx in invariant form.
        /// </summary>
        public static void WriteEffectRefElement(XmlPartManagerBase partManager, uint idxValue)
        {
            WriteCT_StyleMatrixReferenceElement(partManager, effectRef, idxValue);
        }

        #endregion EffectRef

        #region Ext

        /// <summary>
        /// ext reads cx and cy through CT_PositiveSize2D.
        /// </summary>
        public static void ReadExtElement(XmlPartManagerBase partManager, out ST_PositiveCoordinate cxValue, out ST_PositiveCoordinate cyValue)
        {
            ReadCT_PositiveSize2DElement(partManager, ext, out cxValue, out cyValue);
        }

        /// <summary>
        /// Writes ext with cx and cy always present.
        /// </summary>
        public static void WriteExtElement(XmlPartManagerBase partManager, ST_PositiveCoordinate cxValue, ST_PositiveCoordinate cyValue)
        {
            WriteCT_PositiveSize2DElement(partManager, ext, cxValue, cyValue);
        }

        #endregion Ext

        #region FillRect

        /// <summary>
        /// fillRect reads four edges, each zero when absent.
        /// </summary>
        public static void ReadFillRectElement(XmlPartManagerBase partManager, out ST_Percentage lValue, out ST_Percentage tValue, out ST_Percentage rValue, out ST_Percentage bValue)
        {
            ReadCT_RelativeRectElement(partManager, out lValue, out tValue, out rValue, out bValue);
        }

        /// <summary>
        /// Writes fillRect with zero edges left out; all four zero give an element with no
        /// attributes.
        /// </summary>
        public static void WriteFillRectElement(XmlPartManagerBase partManager, ST_Percentage lValue, ST_Percentage tValue, ST_Percentage rValue, ST_Percentage bValue)
        {
            WriteCT_RelativeRectElement(partManager, fillRect, lValue, tValue, rValue, bValue);
        }

        #endregion FillRect

        #region FillRef

        /// <summary>
        /// fillRef's idx is read as uint; a missing idx is 0.
        /// </summary>
        public static void ReadFillRefElement(XmlPartManagerBase partManager, out uint idxValue)
        {
            ReadCT_StyleMatrixReferenceElement(partManager, out idxValue);
        }

        /// <summary>
        /// Writes fillRef with idx always present.
        /// </summary>
        public static void WriteFillRefElement(XmlPartManagerBase partManager, uint idxValue)
        {
            WriteCT_StyleMatrixReferenceElement(partManager, fillRef, idxValue);
        }

        #endregion FillRef

        #region FontRef

        /// <summary>
        /// Unlike the other references, fontRef's idx is an enum value parsed with
        /// ParseAttributeEnumValue. A missing idx leaves default(ST_FontCollectionIndex).
        /// </summary>
        public static void ReadFontRefElement(XmlPartManagerBase partManager, out ST_FontCollectionIndex idxValue)
        {
            idxValue = default(ST_FontCollectionIndex);

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                switch (name.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case idx_Attribute:
                        idxValue = ParseAttributeEnumValue<ST_FontCollectionIndex>(attribute.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// idx is always written, default value included.
        /// </summary>
        public static void WriteFontRefElement(XmlPartManagerBase partManager, ST_FontCollectionIndex idxValue)
        {
            partManager.XmlWriteManager.WriteStartElement(fontRef, _NamespacePrefix);

            partManager.XmlWriteManager.WriteAttribute(idx_Attribute, GetEnumAttributeString(idxValue));
        }

        #endregion FontRef

        #region Gd

        /// <summary>
        /// Reads name and fmla of gd, each null when absent.
        /// </summary>
        public static void ReadGdElement(XmlPartManagerBase partManager,
            out string nameValue,
            out string fmlaValue)
        {
            nameValue = null;
            fmlaValue = null;

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                switch (name.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case name_Attribute:
                        nameValue = attribute.Value;
                        break;
                    case fmla_Attribute:
                        fmlaValue = attribute.Value;
                        break;
                }
            }
        }

        /// <summary>
        /// Writes both name and fmla with no null check; how a null value is handled rests with
        /// WriteAttribute.
        /// </summary>
        public static void WriteGdElement(XmlPartManagerBase partManager,
            string nameValue,
            string fmlaValue)
        {
            partManager.XmlWriteManager.WriteStartElement(gd, _NamespacePrefix);

            partManager.XmlWriteManager.WriteAttribute(name_Attribute, nameValue);

            partManager.XmlWriteManager.WriteAttribute(fmla_Attribute, fmlaValue);
        }

        #endregion Gd

        #region Graphic

        /// <summary>
        /// Opens graphic with no attributes; the caller writes graphicData inside it and closes
        /// both.
        /// </summary>
        public static void WriteGraphicElement(XmlPartManagerBase partManager)
        {
            partManager.XmlWriteManager.WriteStartElement(graphic, _NamespacePrefix);
        }

        #endregion Graphic

        #region GraphicData

        /// <summary>
        /// Reads the uri of graphicData, null when absent. The uri is returned as raw text and is
        /// not checked here.
        /// </summary>
        public static void ReadGraphicDataElement(XmlPartManagerBase partManager, out string uriValue)
        {
            uriValue = null;

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                switch (name.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case uri_Attribute:
                        uriValue = attribute.Value;
                        break;
                }
            }
        }

        /// <summary>
        /// Writes graphicData with its uri and leaves it open for the content the caller writes
        /// inside.
        /// </summary>
        public static void WriteGraphicDataElement(XmlPartManagerBase partManager, string uriValue)
        {
            partManager.XmlWriteManager.WriteStartElement(graphicData, _NamespacePrefix);

            partManager.XmlWriteManager.WriteAttribute(uri_Attribute, uriValue);
        }

        #endregion GraphicData

        #region GraphicFrameLocks

        /// <summary>
        /// Writes the six graphic frame locks, each only when true, so an unlocked frame gets an
        /// empty element. No matching reader is in this class.
        /// </summary>
        public static void WriteGraphicFrameLocksElement(XmlPartManagerBase partManager,
            bool noGrpValue,
            bool noDrilldownValue,
            bool noSelectValue,
            bool noChangeAspectValue,
            bool noMoveValue,
            bool noResizeValue)
        {
            partManager.XmlWriteManager.WriteStartElement(graphicFrameLocks, _NamespacePrefix);

            if (noGrpValue)
                partManager.XmlWriteManager.WriteAttribute(noGrp_Attribute, ST_OnOff.ToString(noGrpValue));

            if (noDrilldownValue)
                partManager.XmlWriteManager.WriteAttribute(noDrilldown_Attribute, ST_OnOff.ToString(noDrilldownValue));

            if (noSelectValue)
                partManager.XmlWriteManager.WriteAttribute(noSelect_Attribute, ST_OnOff.ToString(noSelectValue));

            if (noChangeAspectValue)
                partManager.XmlWriteManager.WriteAttribute(noChangeAspect_Attribute, ST_OnOff.ToString(noChangeAspectValue));

            if (noMoveValue)
                partManager.XmlWriteManager.WriteAttribute(noMove_Attribute, ST_OnOff.ToString(noMoveValue));

            if (noResizeValue)
                partManager.XmlWriteManager.WriteAttribute(noResize_Attribute, ST_OnOff.ToString(noResizeValue));
        }

        #endregion GraphicFrameLocks

        #region Gray

        /// <summary>
        /// Opens gray with no attributes.
        /// </summary>
        public static void WriteGrayElement(XmlPartManagerBase partManager)
        {
            partManager.XmlWriteManager.WriteStartElement(gray, _NamespacePrefix);
        }

        #endregion Gray

        #region Green

        /// <summary>
        /// green carries an ST_Percentage through CT_Percentage.
        /// </summary>
        public static void ReadGreenElement(XmlPartManagerBase partManager, out ST_Percentage value)
        {
            ReadCT_PercentageElement(partManager, out value);
        }

        /// <summary>
        /// Writes green with val formatted for the current conformance class.
        /// </summary>
        public static void WriteGreenElement(XmlPartManagerBase partManager, ST_Percentage value)
        {
            WriteCT_PercentageElement(partManager, green, value);
        }

        #endregion Green

        #region GreenMod

        /// <summary>
        /// greenMod reads through the shared CT_Percentage helper.
        /// </summary>
        public static void ReadGreenModElement(XmlPartManagerBase partManager, out ST_Percentage value)
        {
            ReadCT_PercentageElement(partManager, out value);
        }

        /// <summary>
        /// Writes greenMod through the shared CT_Percentage writer.
        /// </summary>
        public static void WriteGreenModElement(XmlPartManagerBase partManager, ST_Percentage value)
        {
            WriteCT_PercentageElement(partManager, greenMod, value);
        }

        #endregion GreenMod

        #region GreenOff

        /// <summary>
        /// greenOff reads through the shared CT_Percentage helper.
        /// </summary>
        public static void ReadGreenOffElement(XmlPartManagerBase partManager, out ST_Percentage value)
        {
            ReadCT_PercentageElement(partManager, out value);
        }

        /// <summary>
        /// Writes greenOff through the shared CT_Percentage writer.
        /// </summary>
        public static void WriteGreenOffElement(XmlPartManagerBase partManager, ST_Percentage value)
        {
            WriteCT_PercentageElement(partManager, greenOff, value);
        }

        #endregion GreenOff

        #region HeadEnd

        /// <summary>
        /// headEnd reads type, w and len as nullable enums through the line-end helper.
        /// </summary>
        public static void ReadHeadEndElement(XmlPartManagerBase partManager, out ST_LineEndType? typeValue, out ST_LineEndWidth? wValue, out ST_LineEndLength? lenValue)
        {
            ReadCT_LineEndPropertiesElement(partManager, out typeValue, out wValue, out lenValue);
        }

        /// <summary>
        /// Writes headEnd with only the line-end values that are present.
        /// </summary>
        public static void WriteHeadEndElement(XmlPartManagerBase partManager, ST_LineEndType? typeValue, ST_LineEndWidth? wValue, ST_LineEndLength? lenValue)
        {
            WriteCT_LineEndPropertiesElement(partManager, headEnd, typeValue, wValue, lenValue);
        }

        #endregion HeadEnd

        #region Hue

        /// <summary>
        /// hue carries an ST_PositiveFixedAngle, parsed without conformance.
        /// </summary>
        public static void ReadHueElement(XmlPartManagerBase partManager, out ST_PositiveFixedAngle value)
        {
            ReadCT_PositiveFixedAngleElement(partManager, out value);
        }

        /// <summary>
        /// Writes hue with val always present.
        /// </summary>
        public static void WriteHueElement(XmlPartManagerBase partManager, ST_PositiveFixedAngle value)
        {
            WriteCT_PositiveFixedAngleElement(partManager, hue, value);
        }

        #endregion Hue

        #region HueMod

        /// <summary>
        /// hueMod is a percentage, not an angle, and reads through CT_PositivePercentage.
        /// </summary>
        public static void ReadHueModElement(XmlPartManagerBase partManager, out ST_PositivePercentage value)
        {
            ReadCT_PositivePercentageElement(partManager, out value);
        }

        /// <summary>
        /// Writes hueMod with val formatted for the current conformance class.
        /// </summary>
        public static void WriteHueModElement(XmlPartManagerBase partManager, ST_PositivePercentage value)
        {
            WriteCT_PositivePercentageElement(partManager, hueMod, value);
        }

        #endregion HueMod

        #region HueOff

        /// <summary>
        /// hueOff carries a signed ST_Angle, unlike hue's positive fixed angle.
        /// </summary>
        public static void ReadHueOffElement(XmlPartManagerBase partManager, out ST_Angle value)
        {
            ReadCT_AngleElement(partManager, out value);
        }

        /// <summary>
        /// Writes hueOff with val always present, zero included.
        /// </summary>
        public static void WriteHueOffElement(XmlPartManagerBase partManager, ST_Angle value)
        {
            WriteCT_AngleElement(partManager, hueOff, value);
        }

        #endregion HueOff

        #region Inv

        /// <summary>
        /// Opens inv with no attributes.
        /// </summary>
        public static void WriteInvElement(XmlPartManagerBase partManager)
        {
            partManager.XmlWriteManager.WriteStartElement(inv, _NamespacePrefix);
        }

        #endregion Inv

        #region Latin

        /// <summary>
        /// Like ReadEaElement, it substitutes defaultCharsetValue for a missing charset, so a
        /// caller always receives a plain sbyte.
        /// </summary>
        public static void ReadLatinElement(XmlPartManagerBase partManager, out string typefaceValue, out ST_Panose panoseValue, out sbyte? pitchFamilyValue, out sbyte charsetValue)
        {
            sbyte? charset;
            ReadCT_TextFontElement(partManager, out typefaceValue, out panoseValue, out pitchFamilyValue, out charset);
            charsetValue = charset ?? defaultCharsetValue;
        }

        /// <summary>
        /// Writes latin; charset is omitted when it equals defaultCharsetValue.
        /// </summary>
        public static void WriteLatinElement(XmlPartManagerBase partManager, string typefaceValue, ST_Panose panoseValue, sbyte? pitchFamilyValue, sbyte charsetValue)
        {
            WriteCT_TextFontElement(partManager, latin, typefaceValue, panoseValue, pitchFamilyValue, charsetValue);
        }

        #endregion Latin

        #region Ln

        /// <summary>
        /// Reads ln's w as ST_LineWidth and cap, cmpd and algn as enums. Each is null when absent.
        /// </summary>
        public static void ReadLnElement(XmlPartManagerBase partManager,
            out ST_LineWidth? wValue,
            out ST_LineCap? capValue,
            out ST_CompoundLine? cmpdValue,
            out ST_PenAlignment? algnValue)
        {
            wValue = null;
            capValue = null;
            cmpdValue = null;
            algnValue = null;

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                switch (name.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case w_Attribute:
                        wValue = ST_LineWidth.Parse(attribute.Value);
                        break;
                    case cap_Attribute:
                        capValue = ParseAttributeEnumValue<ST_LineCap>(attribute.Value);
                        break;
                    case cmpd_Attribute:
                        cmpdValue = ParseAttributeEnumValue<ST_CompoundLine>(attribute.Value);
                        break;
                    case algn_Attribute:
                        algnValue = ParseAttributeEnumValue<ST_PenAlignment>(attribute.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes each of the four ln attributes only when it has a value.
        /// </summary>
        public static void WriteLnElement(XmlPartManagerBase partManager,
            ST_LineWidth? wValue,
            ST_LineCap? capValue,
            ST_CompoundLine? cmpdValue,
            ST_PenAlignment? algnValue)
        {
            partManager.XmlWriteManager.WriteStartElement(ln, _NamespacePrefix);

            if (wValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(w_Attribute, wValue.Value.ToString());

            if (capValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(cap_Attribute, GetEnumAttributeString(capValue.Value));

            if (cmpdValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(cmpd_Attribute, GetEnumAttributeString(cmpdValue.Value));

            if (algnValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(algn_Attribute, GetEnumAttributeString(algnValue.Value));
        }

        #endregion Ln

        #region LnRef

        /// <summary>
        /// lnRef's idx is read as uint through the style matrix helper.
        /// </summary>
        public static void ReadLnRefElement(XmlPartManagerBase partManager, out uint idxValue)
        {
            ReadCT_StyleMatrixReferenceElement(partManager, out idxValue);
        }

        /// <summary>
        /// Writes lnRef with idx in invariant form.
        /// </summary>
        public static void WriteLnRefElement(XmlPartManagerBase partManager, uint idxValue)
        {
            WriteCT_StyleMatrixReferenceElement(partManager, lnRef, idxValue);
        }

        #endregion LnRef

        #region Lum

        /// <summary>
        /// lum carries an ST_Percentage through CT_Percentage.
        /// </summary>
        public static void ReadLumElement(XmlPartManagerBase partManager, out ST_Percentage value)
        {
            ReadCT_PercentageElement(partManager, out value);
        }

        /// <summary>
        /// Writes lum with val formatted for the current conformance class.
        /// </summary>
        public static void WriteLumElement(XmlPartManagerBase partManager, ST_Percentage value)
        {
            WriteCT_PercentageElement(partManager, lum, value);
        }

        #endregion Lum

        #region LumMod

        /// <summary>
        /// lumMod reads through the shared CT_Percentage helper.
        /// </summary>
        public static void ReadLumModElement(XmlPartManagerBase partManager, out ST_Percentage value)
        {
            ReadCT_PercentageElement(partManager, out value);
        }

        /// <summary>
        /// Writes lumMod through the shared CT_Percentage writer.
        /// </summary>
        public static void WriteLumModElement(XmlPartManagerBase partManager, ST_Percentage value)
        {
            WriteCT_PercentageElement(partManager, lumMod, value);
        }

        #endregion LumMod

        #region LumOff

        /// <summary>
        /// lumOff reads through the shared CT_Percentage helper.
        /// </summary>
        public static void ReadLumOffElement(XmlPartManagerBase partManager, out ST_Percentage value)
        {
            ReadCT_PercentageElement(partManager, out value);
        }

        /// <summary>
        /// Writes lumOff through the shared CT_Percentage writer.
        /// </summary>
        public static void WriteLumOffElement(XmlPartManagerBase partManager, ST_Percentage value)
        {
            WriteCT_PercentageElement(partManager, lumOff, value);
        }

        #endregion LumOff

        #region NoFill

        /// <summary>
        /// Opens noFill with no attributes; the caller closes it.
        /// </summary>
        public static void WriteNoFillElement(XmlPartManagerBase partManager)
        {
            partManager.XmlWriteManager.WriteStartElement(noFill, _NamespacePrefix);
        }

        #endregion NoFill

        #region Off

        /// <summary>
        /// off reads x and y through CT_Point2D, each defaulting when absent.
        /// </summary>
        public static void ReadOffElement(XmlPartManagerBase partManager, out ST_Coordinate xValue, out ST_Coordinate yValue)
        {
            ReadCT_Point2DElement(partManager, off, out xValue, out yValue);
        }

        /// <summary>
        /// Writes off with both x and y.
        /// </summary>
        public static void WriteOffElement(XmlPartManagerBase partManager, ST_Coordinate xValue, ST_Coordinate yValue)
        {
            WriteCT_Point2DElement(partManager, off, xValue, yValue);
        }

        #endregion Off

        #region P

        /// <summary>
        /// Opens p with no attributes; the caller writes its content, such as pPr and r, and closes
        /// it.
        /// </summary>
        public static void WritePElement(XmlPartManagerBase partManager)
        {
            partManager.XmlWriteManager.WriteStartElement(p, _NamespacePrefix);
        }

        #endregion P

        #region CT_Locking

        // picLocks and spLocks share the locking attributes of the schema (AG_Locking) and add one of their own.
        private static void ReadCT_LockingElement(XmlPartManagerBase partManager, string lastAttributeName,
            out bool noGrpValue,
            out bool noSelectValue,
            out bool noRotValue,
            out bool noChangeAspectValue,
            out bool noMoveValue,
            out bool noResizeValue,
            out bool noEditPointsValue,
            out bool noAdjustHandlesValue,
            out bool noChangeArrowheadsValue,
            out bool noChangeShapeTypeValue,
            out bool lastValue)
        {
            // Every flag starts false, the value WriteCT_LockingElement omits, so a flag absent on
            // reading stays absent on writing.
            noGrpValue = false;
            noSelectValue = false;
            noRotValue = false;
            noChangeAspectValue = false;
            noMoveValue = false;
            noResizeValue = false;
            noEditPointsValue = false;
            noAdjustHandlesValue = false;
            noChangeArrowheadsValue = false;
            noChangeShapeTypeValue = false;
            lastValue = false;

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                switch (name.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    // ST_OnOff.ParseBool converts each lock attribute; the ten shared flags each
                    // have their own case.
                    case noGrp_Attribute:
                        noGrpValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                    case noSelect_Attribute:
                        noSelectValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                    case noRot_Attribute:
                        noRotValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                    case noChangeAspect_Attribute:
                        noChangeAspectValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                    case noMove_Attribute:
                        noMoveValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                    case noResize_Attribute:
                        noResizeValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                    case noEditPoints_Attribute:
                        noEditPointsValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                    case noAdjustHandles_Attribute:
                        noAdjustHandlesValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                    case noChangeArrowheads_Attribute:
                        noChangeArrowheadsValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                    case noChangeShapeType_Attribute:
                        noChangeShapeTypeValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                    // lastAttributeName is a runtime argument and cannot be a case label, so the
                    // element's own flag (noCrop or noTextEdit) is matched here by comparing the
                    // strict name again. Any other attribute is ignored.
                    default:
                        if (name.GetStrictQualifiedName(partManager.DocumentManager) == lastAttributeName)
                            lastValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the ten shared flags and then the element's own flag under lastAttributeName,
        /// each only when true. With every flag false the element has no attributes at all.
        /// </summary>
        private static void WriteCT_LockingElement(XmlPartManagerBase partManager, string elementName, string lastAttributeName,
            bool noGrpValue,
            bool noSelectValue,
            bool noRotValue,
            bool noChangeAspectValue,
            bool noMoveValue,
            bool noResizeValue,
            bool noEditPointsValue,
            bool noAdjustHandlesValue,
            bool noChangeArrowheadsValue,
            bool noChangeShapeTypeValue,
            bool lastValue)
        {
            partManager.XmlWriteManager.WriteStartElement(elementName, _NamespacePrefix);

            if (noGrpValue)
                partManager.XmlWriteManager.WriteAttribute(noGrp_Attribute, ST_OnOff.ToString(noGrpValue));

            if (noSelectValue)
                partManager.XmlWriteManager.WriteAttribute(noSelect_Attribute, ST_OnOff.ToString(noSelectValue));

            if (noRotValue)
                partManager.XmlWriteManager.WriteAttribute(noRot_Attribute, ST_OnOff.ToString(noRotValue));

            if (noChangeAspectValue)
                partManager.XmlWriteManager.WriteAttribute(noChangeAspect_Attribute, ST_OnOff.ToString(noChangeAspectValue));

            if (noMoveValue)
                partManager.XmlWriteManager.WriteAttribute(noMove_Attribute, ST_OnOff.ToString(noMoveValue));

            if (noResizeValue)
                partManager.XmlWriteManager.WriteAttribute(noResize_Attribute, ST_OnOff.ToString(noResizeValue));

            if (noEditPointsValue)
                partManager.XmlWriteManager.WriteAttribute(noEditPoints_Attribute, ST_OnOff.ToString(noEditPointsValue));

            if (noAdjustHandlesValue)
                partManager.XmlWriteManager.WriteAttribute(noAdjustHandles_Attribute, ST_OnOff.ToString(noAdjustHandlesValue));

            if (noChangeArrowheadsValue)
                partManager.XmlWriteManager.WriteAttribute(noChangeArrowheads_Attribute, ST_OnOff.ToString(noChangeArrowheadsValue));

            if (noChangeShapeTypeValue)
                partManager.XmlWriteManager.WriteAttribute(noChangeShapeType_Attribute, ST_OnOff.ToString(noChangeShapeTypeValue));

            // The element's own flag is written last, after the shared ones, under the name the
            // wrapper passed.
            if (lastValue)
                partManager.XmlWriteManager.WriteAttribute(lastAttributeName, ST_OnOff.ToString(lastValue));
        }

        #endregion CT_Locking

        #region PicLocks

        /// <summary>
        /// Passes noCrop as the last attribute name, so picLocks gets the ten shared locks plus
        /// noCrop through the common helper.
        /// </summary>
        public static void ReadPicLocksElement(XmlPartManagerBase partManager,
            out bool noGrpValue,
            out bool noSelectValue,
            out bool noRotValue,
            out bool noChangeAspectValue,
            out bool noMoveValue,
            out bool noResizeValue,
            out bool noEditPointsValue,
            out bool noAdjustHandlesValue,
            out bool noChangeArrowheadsValue,
            out bool noChangeShapeTypeValue,
            out bool noCropValue)
        {
            ReadCT_LockingElement(partManager, noCrop_Attribute, out noGrpValue, out noSelectValue, out noRotValue,
                out noChangeAspectValue, out noMoveValue, out noResizeValue, out noEditPointsValue,
                out noAdjustHandlesValue, out noChangeArrowheadsValue, out noChangeShapeTypeValue, out noCropValue);
        }

        /// <summary>
        /// Writes picLocks with noCrop as the element's own flag; only true flags are written.
        /// </summary>
        public static void WritePicLocksElement(XmlPartManagerBase partManager,
            bool noGrpValue,
            bool noSelectValue,
            bool noRotValue,
            bool noChangeAspectValue,
            bool noMoveValue,
            bool noResizeValue,
            bool noEditPointsValue,
            bool noAdjustHandlesValue,
            bool noChangeArrowheadsValue,
            bool noChangeShapeTypeValue,
            bool noCropValue)
        {
            WriteCT_LockingElement(partManager, picLocks, noCrop_Attribute, noGrpValue, noSelectValue, noRotValue,
                noChangeAspectValue, noMoveValue, noResizeValue, noEditPointsValue,
                noAdjustHandlesValue, noChangeArrowheadsValue, noChangeShapeTypeValue, noCropValue);
        }

        #endregion PicLocks

        #region PPr

        /// <summary>
        /// All eleven values are nullable and null when absent. marL, marR, lvl, indent and
        /// defTabSz use their types' own Parse, and algn and fontAlgn use enums.
        /// </summary>
        public static void ReadPPrElement(XmlPartManagerBase partManager,
            out ST_TextMargin? marLValue,
            out ST_TextMargin? marRValue,
            out ST_TextIndentLevelType? lvlValue,
            out ST_TextIndent? indentValue,
            out ST_TextAlignType? algnValue,
            out ST_Coordinate32? defTabSzValue,
            out bool? rtlValue,
            out bool? eaLnBrkValue,
            out ST_TextFontAlignType? fontAlgnValue,
            out bool? latinLnBrkValue,
            out bool? hangingPunctValue)
        {
            marLValue = null;
            marRValue = null;
            lvlValue = null;
            indentValue = null;
            algnValue = null;
            defTabSzValue = null;
            rtlValue = null;
            eaLnBrkValue = null;
            fontAlgnValue = null;
            latinLnBrkValue = null;
            hangingPunctValue = null;

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                switch (name.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case marL_Attribute:
                        marLValue = ST_TextMargin.Parse(attribute.Value);
                        break;
                    case marR_Attribute:
                        marRValue = ST_TextMargin.Parse(attribute.Value);
                        break;
                    case lvl_Attribute:
                        // lvl uses ST_TextIndentLevelType.Parse; a value that type rejects fails
                        // here rather than being ignored.
                        lvlValue = ST_TextIndentLevelType.Parse(attribute.Value);
                        break;
                    case indent_Attribute:
                        indentValue = ST_TextIndent.Parse(attribute.Value);
                        break;
                    case algn_Attribute:
                        algnValue = ParseAttributeEnumValue<ST_TextAlignType>(attribute.Value);
                        break;
                    case defTabSz_Attribute:
                        defTabSzValue = ST_Coordinate32.Parse(attribute.Value);
                        break;
                    case rtl_Attribute:
                        rtlValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                    case eaLnBrk_Attribute:
                        eaLnBrkValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                    case fontAlgn_Attribute:
                        fontAlgnValue = ParseAttributeEnumValue<ST_TextFontAlignType>(attribute.Value);
                        break;
                    case latinLnBrk_Attribute:
                        latinLnBrkValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                    case hangingPunct_Attribute:
                        hangingPunctValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes each pPr attribute only when it has a value, in a fixed order independent of the
        /// order read.
        /// </summary>
        public static void WritePPrElement(XmlPartManagerBase partManager,
            ST_TextMargin? marLValue,
            ST_TextMargin? marRValue,
            ST_TextIndentLevelType? lvlValue,
            ST_TextIndent? indentValue,
            ST_TextAlignType? algnValue,
            ST_Coordinate32? defTabSzValue,
            bool? rtlValue,
            bool? eaLnBrkValue,
            ST_TextFontAlignType? fontAlgnValue,
            bool? latinLnBrkValue,
            bool? hangingPunctValue)
        {
            partManager.XmlWriteManager.WriteStartElement(pPr, _NamespacePrefix);

            if (marLValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(marL_Attribute, marLValue.Value.ToString());

            if (marRValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(marR_Attribute, marRValue.Value.ToString());

            if (lvlValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(lvl_Attribute, lvlValue.Value.ToString());

            if (indentValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(indent_Attribute, indentValue.Value.ToString());

            if (algnValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(algn_Attribute, GetEnumAttributeString(algnValue.Value));

            if (defTabSzValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(defTabSz_Attribute, defTabSzValue.Value.ToString());

            if (rtlValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(rtl_Attribute, ST_OnOff.ToString(rtlValue.Value));

            if (eaLnBrkValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(eaLnBrk_Attribute, ST_OnOff.ToString(eaLnBrkValue.Value));

            if (fontAlgnValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(fontAlgn_Attribute, GetEnumAttributeString(fontAlgnValue.Value));

            if (latinLnBrkValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(latinLnBrk_Attribute, ST_OnOff.ToString(latinLnBrkValue.Value));

            if (hangingPunctValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(hangingPunct_Attribute, ST_OnOff.ToString(hangingPunctValue.Value));
        }

        #endregion PPr

        #region PrstClr

        /// <summary>
        /// A missing val leaves default(ST_PresetColorVal); the reader does not report whether the
        /// attribute was present.
        /// </summary>
        public static void ReadPrstClrElement(XmlPartManagerBase partManager, out ST_PresetColorVal valValue)
        {
            valValue = default(ST_PresetColorVal);

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                switch (name.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case val_Attribute:
                        valValue = ParseAttributeEnumValue<ST_PresetColorVal>(attribute.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes val for every value, the default included.
        /// </summary>
        public static void WritePrstClrElement(XmlPartManagerBase partManager, ST_PresetColorVal valValue)
        {
            partManager.XmlWriteManager.WriteStartElement(prstClr, _NamespacePrefix);

            partManager.XmlWriteManager.WriteAttribute(val_Attribute, GetEnumAttributeString(valValue));
        }

        #endregion PrstClr

        #region PrstGeom

        /// <summary>
        /// A missing prst leaves default(ST_ShapeType).
        /// </summary>
        public static void ReadPrstGeomElement(XmlPartManagerBase partManager, out ST_ShapeType prstValue)
        {
            prstValue = default(ST_ShapeType);

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                switch (name.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case prst_Attribute:
                        prstValue = ParseAttributeEnumValue<ST_ShapeType>(attribute.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes prst for every value; children such as avLst are the caller's.
        /// </summary>
        public static void WritePrstGeomElement(XmlPartManagerBase partManager, ST_ShapeType prstValue)
        {
            partManager.XmlWriteManager.WriteStartElement(prstGeom, _NamespacePrefix);

            partManager.XmlWriteManager.WriteAttribute(prst_Attribute, GetEnumAttributeString(prstValue));
        }

        #endregion PrstGeom

        #region R

        /// <summary>
        /// Opens r with no attributes; the caller writes rPr and t inside it and closes it.
        /// </summary>
        public static void WriteRElement(XmlPartManagerBase partManager)
        {
            partManager.XmlWriteManager.WriteStartElement(r, _NamespacePrefix);
        }

        #endregion R

        #region Red

        /// <summary>
        /// red carries an ST_Percentage through CT_Percentage.
        /// </summary>
        public static void ReadRedElement(XmlPartManagerBase partManager, out ST_Percentage value)
        {
            ReadCT_PercentageElement(partManager, out value);
        }

        /// <summary>
        /// Writes red with val formatted for the current conformance class.
        /// </summary>
        public static void WriteRedElement(XmlPartManagerBase partManager, ST_Percentage value)
        {
            WriteCT_PercentageElement(partManager, red, value);
        }

        #endregion Red

        #region RedMod

        /// <summary>
        /// redMod reads through the shared CT_Percentage helper.
        /// </summary>
        public static void ReadRedModElement(XmlPartManagerBase partManager, out ST_Percentage value)
        {
            ReadCT_PercentageElement(partManager, out value);
        }

        /// <summary>
        /// Writes redMod through the shared CT_Percentage writer.
        /// </summary>
        public static void WriteRedModElement(XmlPartManagerBase partManager, ST_Percentage value)
        {
            WriteCT_PercentageElement(partManager, redMod, value);
        }

        #endregion RedMod

        #region RedOff

        /// <summary>
        /// redOff reads through the shared CT_Percentage helper.
        /// </summary>
        public static void ReadRedOffElement(XmlPartManagerBase partManager, out ST_Percentage value)
        {
            ReadCT_PercentageElement(partManager, out value);
        }

        /// <summary>
        /// Writes redOff through the shared CT_Percentage writer.
        /// </summary>
        public static void WriteRedOffElement(XmlPartManagerBase partManager, ST_Percentage value)
        {
            WriteCT_PercentageElement(partManager, redOff, value);
        }

        #endregion RedOff

        #region RPr

        /// <summary>
        /// elementName is used only for the name check, so this reader serves any element with
        /// these run property attributes, while WriteRPrElement always writes rPr. Each value
        /// starts null, and strings stay null when absent.
        /// </summary>
        public static void ReadRPrElement(XmlPartManagerBase partManager,
            out bool? kumimojiValue,
            out string langValue,
            out string altLangValue,
            out ST_TextFontSize? szValue,
            out bool? bValue,
            out bool? iValue,
            out ST_TextUnderlineType? uValue,
            out ST_TextStrikeType? strikeValue,
            out int? kernValue,
            out ST_TextCapsType? capValue,
            out ST_TextPoint? spcValue,
            out bool? normalizeHValue,
            out ST_Percentage? baselineValue,
            out bool? noProofValue,
            out bool? dirtyValue,
            out bool? errValue,
            out bool? smtCleanValue,
            out uint? smtIdValue,
            out string bmkValue,
            string elementName,
            bool verifyElementName = true)
        {
            // When verifyElementName is true, the current element must have the caller-given name.
            if (verifyElementName)
                partManager.VerifyCurrentElementName(elementName);

            kumimojiValue = null;
            langValue = null;
            altLangValue = null;
            szValue = null;
            bValue = null;
            iValue = null;
            uValue = null;
            strikeValue = null;
            kernValue = null;
            capValue = null;
            spcValue = null;
            normalizeHValue = null;
            baselineValue = null;
            noProofValue = null;
            dirtyValue = null;
            errValue = null;
            smtCleanValue = null;
            smtIdValue = null;
            bmkValue = null;

            // Only baseline needs the conformance class; it is read once before the loop.
            ST_ConformanceClass conformance = partManager.DocumentManager.Conformance;

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                switch (name.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case kumimoji_Attribute:
                        kumimojiValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                    case lang_Attribute:
                        langValue = attribute.Value;
                        break;
                    case altLang_Attribute:
                        altLangValue = attribute.Value;
                        break;
                    case sz_Attribute:
                        szValue = ST_TextFontSize.Parse(attribute.Value);
                        break;
                    case b_Attribute:
                        bValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                    case i_Attribute:
                        iValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                    case u_Attribute:
                        uValue = ParseAttributeEnumValue<ST_TextUnderlineType>(attribute.Value);
                        break;
                    case strike_Attribute:
                        strikeValue = ParseAttributeEnumValue<ST_TextStrikeType>(attribute.Value);
                        break;
                    case kern_Attribute:
                        kernValue = int.Parse(attribute.Value, NumberStyles.Integer, CultureInfo.InvariantCulture);
                        break;
                    case cap_Attribute:
                        capValue = ParseAttributeEnumValue<ST_TextCapsType>(attribute.Value);
                        break;
                    case spc_Attribute:
                        spcValue = ST_TextPoint.Parse(attribute.Value);
                        break;
                    case normalizeH_Attribute:
                        normalizeHValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                    case baseline_Attribute:
                        baselineValue = ST_Percentage.Parse(attribute.Value, conformance);
                        break;
                    case noProof_Attribute:
                        noProofValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                    case dirty_Attribute:
                        dirtyValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                    case err_Attribute:
                        errValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                    case smtClean_Attribute:
                        smtCleanValue = ST_OnOff.ParseBool(attribute.Value);
                        break;
                    case smtId_Attribute:
                        // smtId is parsed as uint; "-1" throws OverflowException and non-numeric
                        // text throws FormatException.
                        smtIdValue = uint.Parse(attribute.Value, NumberStyles.Integer, CultureInfo.InvariantCulture);
                        break;
                    case bmk_Attribute:
                        bmkValue = attribute.Value;
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the nullable attributes only when they have values, but writes lang, altLang and
        /// bmk without any test.
        /// </summary>
        public static void WriteRPrElement(XmlPartManagerBase partManager,
            bool? kumimojiValue,
            string langValue,
            string altLangValue,
            ST_TextFontSize? szValue,
            bool? bValue,
            bool? iValue,
            ST_TextUnderlineType? uValue,
            ST_TextStrikeType? strikeValue,
            int? kernValue,
            ST_TextCapsType? capValue,
            ST_TextPoint? spcValue,
            bool? normalizeHValue,
            ST_Percentage? baselineValue,
            bool? noProofValue,
            bool? dirtyValue,
            bool? errValue,
            bool? smtCleanValue,
            uint? smtIdValue,
            string bmkValue)
        {
            partManager.XmlWriteManager.WriteStartElement(rPr, _NamespacePrefix);

            ST_ConformanceClass conformance = partManager.DocumentManager.Conformance;

            if (kumimojiValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(kumimoji_Attribute, ST_OnOff.ToString(kumimojiValue.Value));

            // lang and altLang are passed straight to WriteAttribute, even when null as the reader
            // returns them for absent attributes; how null is handled rests with WriteAttribute.
            partManager.XmlWriteManager.WriteAttribute(lang_Attribute, langValue);

            partManager.XmlWriteManager.WriteAttribute(altLang_Attribute, altLangValue);

            if (szValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(sz_Attribute, szValue.Value.ToString());

            if (bValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(b_Attribute, ST_OnOff.ToString(bValue.Value));

            if (iValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(i_Attribute, ST_OnOff.ToString(iValue.Value));

            if (uValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(u_Attribute, GetEnumAttributeString(uValue.Value));

            if (strikeValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(strike_Attribute, GetEnumAttributeString(strikeValue.Value));

            if (kernValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(kern_Attribute, kernValue.Value.ToString(CultureInfo.InvariantCulture));

            if (capValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(cap_Attribute, GetEnumAttributeString(capValue.Value));

            if (spcValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(spc_Attribute, spcValue.Value.ToString());

            if (normalizeHValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(normalizeH_Attribute, ST_OnOff.ToString(normalizeHValue.Value));

            // baseline is formatted with the conformance class read above, mirroring how the
            // reader parsed it.
            if (baselineValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(baseline_Attribute, baselineValue.Value.ToString(conformance));

            if (noProofValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(noProof_Attribute, ST_OnOff.ToString(noProofValue.Value));

            if (dirtyValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(dirty_Attribute, ST_OnOff.ToString(dirtyValue.Value));

            if (errValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(err_Attribute, ST_OnOff.ToString(errValue.Value));

            if (smtCleanValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(smtClean_Attribute, ST_OnOff.ToString(smtCleanValue.Value));

            if (smtIdValue.HasValue)
                partManager.XmlWriteManager.WriteAttribute(smtId_Attribute, smtIdValue.Value.ToString(CultureInfo.InvariantCulture));

            // bmk, like lang, is passed with no null test.
            partManager.XmlWriteManager.WriteAttribute(bmk_Attribute, bmkValue);
        }

        #endregion RPr

        #region Sat

        /// <summary>
        /// sat carries an ST_Percentage through CT_Percentage.
        /// </summary>
        public static void ReadSatElement(XmlPartManagerBase partManager, out ST_Percentage value)
        {
            ReadCT_PercentageElement(partManager, out value);
        }

        /// <summary>
        /// Writes sat with val formatted for the current conformance class.
        /// </summary>
        public static void WriteSatElement(XmlPartManagerBase partManager, ST_Percentage value)
        {
            WriteCT_PercentageElement(partManager, sat, value);
        }

        #endregion Sat

        #region SatMod

        /// <summary>
        /// satMod reads through the shared CT_Percentage helper.
        /// </summary>
        public static void ReadSatModElement(XmlPartManagerBase partManager, out ST_Percentage value)
        {
            ReadCT_PercentageElement(partManager, out value);
        }

        /// <summary>
        /// Writes satMod through the shared CT_Percentage writer.
        /// </summary>
        public static void WriteSatModElement(XmlPartManagerBase partManager, ST_Percentage value)
        {
            WriteCT_PercentageElement(partManager, satMod, value);
        }

        #endregion SatMod

        #region SatOff

        /// <summary>
        /// satOff reads through the shared CT_Percentage helper.
        /// </summary>
        public static void ReadSatOffElement(XmlPartManagerBase partManager, out ST_Percentage value)
        {
            ReadCT_PercentageElement(partManager, out value);
        }

        /// <summary>
        /// Writes satOff through the shared CT_Percentage writer.
        /// </summary>
        public static void WriteSatOffElement(XmlPartManagerBase partManager, ST_Percentage value)
        {
            WriteCT_PercentageElement(partManager, satOff, value);
        }

        #endregion SatOff

        #region SchemeClr

        /// <summary>
        /// A missing val leaves default(ST_SchemeColorVal).
        /// </summary>
        public static void ReadSchemeClrElement(XmlPartManagerBase partManager, out ST_SchemeColorVal valValue)
        {
            valValue = default(ST_SchemeColorVal);

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                switch (name.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case val_Attribute:
                        valValue = ParseAttributeEnumValue<ST_SchemeColorVal>(attribute.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes val for every value; colour transforms inside schemeClr are written by the caller
        /// before closing.
        /// </summary>
        public static void WriteSchemeClrElement(XmlPartManagerBase partManager, ST_SchemeColorVal valValue)
        {
            partManager.XmlWriteManager.WriteStartElement(schemeClr, _NamespacePrefix);

            partManager.XmlWriteManager.WriteAttribute(val_Attribute, GetEnumAttributeString(valValue));
        }

        #endregion SchemeClr

        #region Shade

        /// <summary>
        /// shade carries an ST_PositiveFixedPercentage, the same type as alpha and tint.
        /// </summary>
        public static void ReadShadeElement(XmlPartManagerBase partManager, out ST_PositiveFixedPercentage value)
        {
            ReadCT_PositiveFixedPercentageElement(partManager, out value);
        }

        /// <summary>
        /// Writes shade with val formatted for the current conformance class.
        /// </summary>
        public static void WriteShadeElement(XmlPartManagerBase partManager, ST_PositiveFixedPercentage value)
        {
            WriteCT_PositiveFixedPercentageElement(partManager, shade, value);
        }

        #endregion Shade

        #region SolidFill

        /// <summary>
        /// Opens solidFill with no attributes; the caller writes the colour element inside and
        /// closes it.
        /// </summary>
        public static void WriteSolidFillElement(XmlPartManagerBase partManager)
        {
            partManager.XmlWriteManager.WriteStartElement(solidFill, _NamespacePrefix);
        }

        #endregion SolidFill

        #region SpLocks

        /// <summary>
        /// Passes noTextEdit as the last attribute name, so spLocks gets the ten shared locks plus
        /// noTextEdit.
        /// </summary>
        public static void ReadSpLocksElement(XmlPartManagerBase partManager,
            out bool noGrpValue,
            out bool noSelectValue,
            out bool noRotValue,
            out bool noChangeAspectValue,
            out bool noMoveValue,
            out bool noResizeValue,
            out bool noEditPointsValue,
            out bool noAdjustHandlesValue,
            out bool noChangeArrowheadsValue,
            out bool noChangeShapeTypeValue,
            out bool noTextEditValue)
        {
            ReadCT_LockingElement(partManager, noTextEdit_Attribute, out noGrpValue, out noSelectValue, out noRotValue,
                out noChangeAspectValue, out noMoveValue, out noResizeValue, out noEditPointsValue,
                out noAdjustHandlesValue, out noChangeArrowheadsValue, out noChangeShapeTypeValue, out noTextEditValue);
        }

        /// <summary>
        /// Writes spLocks with noTextEdit as the element's own flag; only true flags are written.
        /// </summary>
        public static void WriteSpLocksElement(XmlPartManagerBase partManager,
            bool noGrpValue,
            bool noSelectValue,
            bool noRotValue,
            bool noChangeAspectValue,
            bool noMoveValue,
            bool noResizeValue,
            bool noEditPointsValue,
            bool noAdjustHandlesValue,
            bool noChangeArrowheadsValue,
            bool noChangeShapeTypeValue,
            bool noTextEditValue)
        {
            WriteCT_LockingElement(partManager, spLocks, noTextEdit_Attribute, noGrpValue, noSelectValue, noRotValue,
                noChangeAspectValue, noMoveValue, noResizeValue, noEditPointsValue,
                noAdjustHandlesValue, noChangeArrowheadsValue, noChangeShapeTypeValue, noTextEditValue);
        }

        #endregion SpLocks

        #region SrcRect

        /// <summary>
        /// srcRect reads four edges through CT_RelativeRect, each zero when absent.
        /// </summary>
        public static void ReadSrcRectElement(XmlPartManagerBase partManager, out ST_Percentage lValue, out ST_Percentage tValue, out ST_Percentage rValue, out ST_Percentage bValue)
        {
            ReadCT_RelativeRectElement(partManager, out lValue, out tValue, out rValue, out bValue);
        }

        /// <summary>
        /// Writes srcRect with zero edges left out, like fillRect.
        /// </summary>
        public static void WriteSrcRectElement(XmlPartManagerBase partManager, ST_Percentage lValue, ST_Percentage tValue, ST_Percentage rValue, ST_Percentage bValue)
        {
            WriteCT_RelativeRectElement(partManager, srcRect, lValue, tValue, rValue, bValue);
        }

        #endregion SrcRect

        #region SrgbClr

        /// <summary>
        /// A missing val leaves default(ST_HexColorRGB); the text is parsed by
        /// ST_HexColorRGB.Parse.
        /// </summary>
        public static void ReadSrgbClrElement(XmlPartManagerBase partManager, out ST_HexColorRGB valValue)
        {
            valValue = default(ST_HexColorRGB);

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                switch (name.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case val_Attribute:
                        valValue = ST_HexColorRGB.Parse(attribute.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes val for every value, formatted by ST_HexColorRGB's ToString.
        /// </summary>
        public static void WriteSrgbClrElement(XmlPartManagerBase partManager, ST_HexColorRGB valValue)
        {
            partManager.XmlWriteManager.WriteStartElement(srgbClr, _NamespacePrefix);

            partManager.XmlWriteManager.WriteAttribute(val_Attribute, valValue.ToString());
        }

        #endregion SrgbClr

        #region Stretch

        /// <summary>
        /// Opens stretch with no attributes; the caller writes children such as fillRect and closes
        /// it.
        /// </summary>
        public static void WriteStretchElement(XmlPartManagerBase partManager)
        {
            partManager.XmlWriteManager.WriteStartElement(stretch, _NamespacePrefix);
        }

        #endregion Stretch

        #region SysClr

        /// <summary>
        /// Reads val as an enum and lastClr as ST_HexColorRGB. Each stays at its default when
        /// absent.
        /// </summary>
        public static void ReadSysClrElement(XmlPartManagerBase partManager,
            out ST_SystemColorVal valValue,
            out ST_HexColorRGB lastClrValue)
        {
            valValue = default(ST_SystemColorVal);
            lastClrValue = default(ST_HexColorRGB);

            foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo name = attribute.AttributeName;

                switch (name.GetStrictQualifiedName(partManager.DocumentManager))
                {
                    case val_Attribute:
                        valValue = ParseAttributeEnumValue<ST_SystemColorVal>(attribute.Value);
                        break;
                    case lastClr_Attribute:
                        lastClrValue = ST_HexColorRGB.Parse(attribute.Value);
                        break;
                }
            }
        }

        public static void WriteSysClrElement(XmlPartManagerBase partManager,
            ST_SystemColorVal valValue,
            ST_HexColorRGB lastClrValue)
        {
            partManager.XmlWriteManager.WriteStartElement(sysClr, _NamespacePrefix);

            partManager.XmlWriteManager.WriteAttribute(val_Attribute, GetEnumAttributeString(valValue));

            // lastClr is written for every value, including the default returned when the read
            // element had none.
            partManager.XmlWriteManager.WriteAttribute(lastClr_Attribute, lastClrValue.ToString());
        }

        #endregion SysClr

        #region T

        public static void ReadTElement(XmlPartManagerBase partManager, out string value)
        {
            // The text of a run is kept as written: leading and trailing whitespace belong to it.
            ReadXmlStringElement(partManager, t, out value, PreserveSpaceMode.HonorBoth);
        }

        /// <summary>
        /// Uses the same PreserveSpaceMode as ReadTElement, so reading and writing treat the text's
        /// whitespace alike.
        /// </summary>
        public static void WriteTElement(XmlPartManagerBase partManager, string value)
        {
            WriteXmlStringElement(partManager, t, _NamespacePrefix, value, null, PreserveSpaceMode.HonorBoth);
        }

        #endregion T

        #region TailEnd

        /// <summary>
        /// tailEnd shares the line-end helper with headEnd.
        /// </summary>
        public static void ReadTailEndElement(XmlPartManagerBase partManager, out ST_LineEndType? typeValue, out ST_LineEndWidth? wValue, out ST_LineEndLength? lenValue)
        {
            ReadCT_LineEndPropertiesElement(partManager, out typeValue, out wValue, out lenValue);
        }

        /// <summary>
        /// Writes tailEnd with only the line-end values that are present.
        /// </summary>
        public static void WriteTailEndElement(XmlPartManagerBase partManager, ST_LineEndType? typeValue, ST_LineEndWidth? wValue, ST_LineEndLength? lenValue)
        {
            WriteCT_LineEndPropertiesElement(partManager, tailEnd, typeValue, wValue, lenValue);
        }

        #endregion TailEnd

        #region Tint

        /// <summary>
        /// tint carries an ST_PositiveFixedPercentage, the same type as shade.
        /// </summary>
        public static void ReadTintElement(XmlPartManagerBase partManager, out ST_PositiveFixedPercentage value)
        {
            ReadCT_PositiveFixedPercentageElement(partManager, out value);
        }

        /// <summary>
        /// Writes tint with val formatted for the current conformance class.
        /// </summary>
        public static void WriteTintElement(XmlPartManagerBase partManager, ST_PositiveFixedPercentage value)
        {
            WriteCT_PositiveFixedPercentageElement(partManager, tint, value);
        }

        #endregion Tint

        #region Xfrm

        public static void ReadXfrmElement(XmlPartManagerBase partManager,
            out ST_Angle rotValue,
            out bool flipHValue,
            out bool flipVValue)
        {
            // The same attributes as the host's xfrm (CT_Transform2D): the drawing namespace reads them.
            partManager.DocumentManager.DrawingPropertiesNamespace.ReadXfrmElement(partManager, out rotValue, out flipHValue, out flipVValue);
        }

        /// <summary>
        /// Writes rot only when it is not zero degrees, and flipH and flipV only when true. For
        /// example, rotation 0 with no flips gives an xfrm with no attributes, and the caller
        /// writes off and ext inside it.
        /// </summary>
        public static void WriteXfrmElement(XmlPartManagerBase partManager,
            ST_Angle rotValue,
            bool flipHValue,
            bool flipVValue)
        {
            partManager.XmlWriteManager.WriteStartElement(xfrm, _NamespacePrefix);

            // The test uses ToDegrees, so any ST_Angle whose degree value is zero is left out,
            // however it was built.
            if (rotValue.ToDegrees() != 0)
                partManager.XmlWriteManager.WriteAttribute(rot_Attribute, rotValue.ToString());

            if (flipHValue)
                partManager.XmlWriteManager.WriteAttribute(flipH_Attribute, ST_OnOff.ToString(flipHValue));

            if (flipVValue)
                partManager.XmlWriteManager.WriteAttribute(flipV_Attribute, ST_OnOff.ToString(flipVValue));
        }

        #endregion Xfrm

        #endregion Methods

        #region Instance

        /// <summary>
        /// Returns the <see cref="DrawingMLMain"/> instance.
        /// </summary>
        public static readonly DrawingMLMain Instance = new DrawingMLMain();

        #endregion Instance
    }
}
