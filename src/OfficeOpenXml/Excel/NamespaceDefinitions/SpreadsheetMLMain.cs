/*
 * Reads and writes elements of the SpreadsheetML main namespace through a part manager, and picks
 * the transitional or strict namespace URI from the conformance class. Each Read method first sets
 * its out values to defaults. It then walks the current element's attributes from XmlReadManager,
 * matches each by the name GetStrictQualifiedName returns, and parses its text; names it doesn't
 * list are ignored. The matching Write method starts the element through XmlWriteManager and, in
 * most cases, adds an attribute only when its value differs from that read default, so an omitted
 * attribute reads back as the same default. Many element methods forward to shared CT_ helpers
 * with their own element name, and a private pair of routines escapes and unescapes text in the
 * _xHHHH_ form.
 */
namespace Infragistics.Documents.OfficeOpenXml.Excel.NamespaceDefinitions
{
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using Utilities = Infragistics.Documents.Core.Utilities;
    using Infragistics.Documents.OfficeOpenXml.Core;
    using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;
    using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

    /// <summary>
    /// Represents the SpreadsheetML main namespace and provides methods for reading and writing its elements.
    /// </summary>
    internal sealed partial class SpreadsheetMLMain : XmlNamespaceDefinitionBase
    {
        #region Constructor

        /// <summary>
        /// Private, so instances can only be created from inside the class itself; the element
        /// helpers below are all static and need no instance.
        /// </summary>
        private SpreadsheetMLMain()
        {
        }

        #endregion Constructor

        #region Methods

        #region Public

        /// <summary>
        /// Determines the namespace URI to be used in an XML document for particular conformance class.
        /// </summary>
        /// <param name="conformance">The conformance class to be used.</param>
        /// <returns>The appropriate namespace URI.</returns>
        public override string GetNamespaceUri( ST_ConformanceClass conformance )
        {
            // Only strict selects NamespaceStrict; transitional and any other enum value,
            // including one not listed here, yield NamespaceTransitional.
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

        #endregion Public

        #endregion Methods

        #region Properties

        #region NamespacePrefix

        /// <summary>
        /// Gets a namespace prefix used for qualified XML names, e.g. "a:element1"
        /// </summary>
        public override string NamespacePrefix
        {
            get
            {
                // we must use an empty prefix for this namespace so all qualified names omit the prefix
                // and we can use the same types for both SML and OML
                return null;
            }
        }

        #endregion NamespacePrefix

        #endregion Properties

        #region XmlProperty

        #region vString

        /// <summary>
        /// Copies the run value[firstCharIndexToAppend, currentCharIndex) into result and then
        /// moves firstCharIndexToAppend to currentCharIndex + 1, so the character at
        /// currentCharIndex is left out and the caller appends whatever replaces it. Passing
        /// value.Length as currentCharIndex flushes the tail. Both parameters are ref because the
        /// builder is created on first use and the run start must advance for the caller's loop.
        /// </summary>
        private static void AppendPreviousCharBlock( ref StringBuilder result, string value, int currentCharIndex, ref int firstCharIndexToAppend )
        {
            // Creating the builder lazily, sized to the whole input, means a string that needs no
            // change never allocates one.
            if ( result == null )
                result = new StringBuilder( value.Length );

            // When firstCharIndexToAppend already equals currentCharIndex the count is zero and
            // nothing is copied, as happens for two adjacent replaced characters.
            result.Append( value, firstCharIndexToAppend, currentCharIndex - firstCharIndexToAppend );

            firstCharIndexToAppend = currentCharIndex + 1;
        }

        /// <summary>
        /// Escapes text for storage: characters XML can't carry become _xHHHH_ with four upper-case
        /// hex digits, and an underscore that would otherwise be read back as such an escape is
        /// written as _x005F_. UnescapeVString reverses both. Null gives null, and the same
        /// instance is returned when nothing needed escaping.
        /// </summary>
        private static string EscapeVString( string value )
        {
            if ( value == null )
                return null;

            StringBuilder result = null;
            // The start index of the block that does not contain escape chars and
            // has to be appended as is to the result.
            int firstCharIndexToAppend = 0;

            for ( int i = 0; i < value.Length; i++ )
            {
                char c = value[i];

                // The '_' char is escaped in the form _x005F_ whenever it starts a sequence of the form _xHHHH_.
                if ( c == '_' )
                {
                    // Length > i + 6 guarantees that indices i+1 through i+6 exist, so the
                    // seven-character pattern fits. Example: in "a_x0041_b" the underscore at
                    // index 1 matches, so "a" is flushed, "_x005F_" is appended and copying
                    // resumes at index 2, giving "a_x005F_x0041_b".
                    if ( value.Length > i + 6 &&
                        value[i + 1] == 'x' &&
                        value[i + 6] == '_' &&
                        Utilities.IsHexDigit( value[i + 2] ) &&
                        Utilities.IsHexDigit( value[i + 3] ) &&
                        Utilities.IsHexDigit( value[i + 4] ) &&
                        Utilities.IsHexDigit( value[i + 5] ) )
                    {
                        // Only the underscore is replaced here; the rest of the pattern, such as
                        // "x0041_", holds only ordinary characters and is copied unchanged with
                        // the following run.
                        AppendPreviousCharBlock( ref result, value, i, ref firstCharIndexToAppend );
                        result.Append( "_x005F_" );
                    }
                }

                // Allowed characters are tab, line feed, carriage return, 0x20 to 0xD7FF, 0xE000
                // to 0xFFFD and 0xFFFF; they stay in the current run. An underscore that was just
                // escaped also reaches this continue, which is harmless because
                // firstCharIndexToAppend already points past it.
                if ( c == '\t' ||
                    c == '\n' ||
                    c == '\r' ||
                    ( c >= 32 && c <= 55295 ) ||
                    ( c >= 57344 && c <= 65533 ) ||
                    c == 65535 )
                {
                    continue;
                }

                // Everything else, meaning other control characters below 0x20, each UTF-16
                // surrogate unit (0xD800 to 0xDFFF) and 0xFFFE, is replaced by its own code.
                // Example: U+0001 becomes "_x0001_", and a supplementary character becomes two
                // escapes, one per UTF-16 unit.
                AppendPreviousCharBlock( ref result, value, i, ref firstCharIndexToAppend );
                result.AppendFormat( "_x{0:X4}_", (int)c );
            }

            // Every replacement moves firstCharIndexToAppend to at least 1, so 0 here means
            // nothing was escaped and the original string, including an empty one, is returned
            // without building a copy.
            if ( firstCharIndexToAppend == 0 )
                return value;

            // Flushes the characters after the last escape.
            AppendPreviousCharBlock( ref result, value, value.Length, ref firstCharIndexToAppend );
            return result.ToString();
        }

        /// <summary>
        /// Reverses EscapeVString: each _xHHHH_ whose four middle characters parse as hex becomes
        /// the single character with that code, so "_x005F_" becomes "_". With removeNewLines set,
        /// CR, LF and CRLF are deleted outright rather than replaced by a space. Null gives null,
        /// and the input instance is returned when nothing changed.
        /// </summary>
        private static string UnescapeVString( string value, bool removeNewLines = false )
        {
            if ( value == null )
                return null;

            StringBuilder result = null;
            // The start index of the block that does not contain escape chars and
            // has to be appended as is to the result.
            int firstCharIndexToAppend = 0;

            for ( int i = 0; i < value.Length; i++ )
            {
                char c = value[i];

                // escaped values have the form _xHHHH_
                if ( c == '_' )
                {
                    // Unlike the escape side, the four middle characters are not checked one by
                    // one; int.TryParse with NumberStyles.HexNumber decides, and a sequence it
                    // rejects stays in the text as it is.
                    if ( value.Length > i + 6 &&
                        value[i + 1] == 'x' &&
                        value[i + 6] == '_' )
                    {
                        string intStr = value.Substring( i + 2, 4 );
                        int intValue;
                        if ( int.TryParse( intStr, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out intValue ) )
                        {
                            AppendPreviousCharBlock( ref result, value, i, ref firstCharIndexToAppend );
                            // Four hex digits give at most 0xFFFF, so the cast to char keeps the
                            // whole value.
                            result.Append( (char)intValue );

                            // skip the escape block
                            i += 6;
                            // AppendPreviousCharBlock left firstCharIndexToAppend at i + 1; adding
                            // 6 moves it past the closing underscore, the same index the loop
                            // reaches after i += 6 and its own increment. Example: "a_x0041_b"
                            // flushes "a", appends 'A', resumes at index 8 and yields "aAb".
                            // Unescaping "a_x005F_x0041_b" gives back "a_x0041_b", because the
                            // text after the first escape is copied literally.
                            firstCharIndexToAppend += 6;
                        }
                    }
                }
                else if ( removeNewLines )
                {
                    // A lone LF is dropped by flushing the run before it; AppendPreviousCharBlock
                    // already leaves the character itself out.
                    if ( c == '\n' )
                    {
                        AppendPreviousCharBlock( ref result, value, i, ref firstCharIndexToAppend );
                    }
                    else if ( c == '\r' )
                    {
                        // A CR is dropped the same way, and a following LF is skipped too so CRLF
                        // counts as one break. Example: "a\r\nb" becomes "ab".
                        AppendPreviousCharBlock( ref result, value, i, ref firstCharIndexToAppend );
                        if ( i + 1 < value.Length && value[i + 1] == '\n' )
                        {
                            // skip the new line char
                            i++;
                            // Keeps the copy start in step with i, so the skipped LF isn't copied
                            // with the next run.
                            firstCharIndexToAppend++;
                        }
                    }
                }
            }

            // As in EscapeVString, 0 means nothing was replaced or removed.
            if ( firstCharIndexToAppend == 0 )
                return value;

            AppendPreviousCharBlock( ref result, value, value.Length, ref firstCharIndexToAppend );
            return result.ToString();
        }

        #endregion vString

        #region CT_BooleanPropertyElement

        /// <summary>
        /// valValue is true when the val attribute is absent and otherwise comes from
        /// ST_OnOff.ParseBool of its text. Other attributes are ignored, and if val appears more
        /// than once the last one wins.
        /// </summary>
        private static void ReadCT_BooleanPropertyElement( XmlPartManagerBase partManager, string elementName,
            out bool valValue )
        {
            valValue = true;

            foreach ( AttributeValue attr in partManager.XmlReadManager.CurrentElementAttributes )
            {
                QualifiedNameInfo qNameInfo = attr.AttributeName;

                string qName = qNameInfo.GetStrictQualifiedName( partManager.DocumentManager );

                if ( qName == val_Attribute )
                    valValue = ST_OnOff.ParseBool( attr.Value );
            }
        }

        /// <summary>
        /// Starts the element and writes val only when the value is false, matching the reader's
        /// default of true, so a true value produces an element without attributes. The element is
        /// not ended here.
        /// </summary>
        private static void WriteCT_BooleanPropertyElement( XmlPartManagerBase partManager, string elementName,
            bool valValue = true )
        {
            partManager.XmlWriteManager.WriteStartElement( elementName );

            if ( valValue == false )
            {
                string val = ST_OnOff.ToString( valValue );
                partManager.XmlWriteManager.WriteAttribute( val_Attribute, val );
            }
        }

        #endregion CT_BooleanPropertyElement

        #region CT_BorderPrElement

        /// <summary>
        /// Performs the actual read of the CT_BorderPr element.
        /// </summary>
        public static void ReadCT_BorderPrElement( XmlPartManagerBase partManager, string elementName,
            out ST_BorderStyle styleValue )
        {
            // With no style attribute the border style reads as none, the same value the writer
            // leaves out.
            styleValue = ST_BorderStyle.none;

            foreach ( AttributeValue attr in partManager.XmlReadManager.CurrentElementAttributes )
            {
                QualifiedNameInfo qNameInfo = attr.AttributeName;

                string qName = qNameInfo.GetStrictQualifiedName( partManager.DocumentManager );

                if ( qName == style_Attribute )
                    styleValue = ParseAttributeEnumValue<ST_BorderStyle>( attr.Value, styleValue );
            }
        }

        /// <summary>
        /// Writes the CT_BorderPr element to the current XML file.
        /// </summary>
        public static void WriteCT_BorderPrElement( XmlPartManagerBase partManager, string elementName,
            ST_BorderStyle styleValue = ST_BorderStyle.none )
        {
            // Starts the element and omits style when it is none, so reading it back gives none
            // again.
            partManager.XmlWriteManager.WriteStartElement( elementName );

            if ( styleValue != ST_BorderStyle.none )
            {
                string val = GetEnumAttributeString<ST_BorderStyle>( styleValue );
                partManager.XmlWriteManager.WriteAttribute( style_Attribute, val );
            }
        }

        #endregion CT_BorderPrElement

        #region CT_ColorElement

        /// <summary>
        /// Performs the actual read of the CT_ColorElement element.
        /// </summary>
        internal static void ReadCT_ColorElement( XmlPartManagerBase partManager, string elementName,
            out bool? autoValue, out uint? indexedValue, out ST_UnsignedIntHex? rgbValue, out uint? themeValue, out double tintValue )
        {
            // Each nullable output stays null when its attribute is absent; tint uses 0 instead,
            // which WriteCT_ColorElement also treats as absent.
            autoValue = null;
            indexedValue = null;
            rgbValue = null;
            themeValue = null;
            tintValue = 0;

            foreach ( AttributeValue attr in partManager.XmlReadManager.CurrentElementAttributes )
            {
                QualifiedNameInfo qNameInfo = attr.AttributeName;

                string qName = qNameInfo.GetStrictQualifiedName( partManager.DocumentManager );

                switch ( qName )
                {
                    case auto_Attribute:
                        autoValue = ST_OnOff.ParseBool( attr.Value );
                        break;

                    case indexed_Attribute:
                        // uint.Parse with the invariant culture throws on text that isn't an
                        // unsigned decimal number, so a malformed indexed or theme value stops the
                        // read.
                        indexedValue = uint.Parse( attr.Value, CultureInfo.InvariantCulture );
                        break;

                    case rgb_Attribute:
                        ST_UnsignedIntHex rgb = ST_UnsignedIntHex.Parse( attr.Value );
                        // Only a six-digit string gets the alpha byte, by ORing the value with
                        // 0xFF000000. Example: "FF0000" as 0x00FF0000 becomes 0xFFFF0000, while an
                        // eight-digit string keeps the alpha it states.
                        if ( attr.Value != null && attr.Value.Length == 6 )
                        {
                            // Make the alpha channel opaque for 6 digit hex strings. OpenXML allows omitting the alpha
                            // when it does not matter and assumes that the alpha channel is set to FF in such cases.
                            rgb = new ST_UnsignedIntHex( ( uint )rgb | 0xFF000000 );
                        }
                        rgbValue = rgb;
                        break;

                    case theme_Attribute:
                        themeValue = uint.Parse( attr.Value, CultureInfo.InvariantCulture );
                        break;

                    case tint_Attribute:
                        // The invariant culture makes the period the decimal separator whatever
                        // the thread's culture is.
                        tintValue = double.Parse( attr.Value, CultureInfo.InvariantCulture );
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the CT_ColorElement element to the current XML file.
        /// </summary>
        internal static void WriteCT_ColorElement( XmlPartManagerBase partManager, string elementName,
            bool? autoValue = null, uint? indexedValue = null, ST_UnsignedIntHex? rgbValue = null, uint? themeValue = null, double tintValue = 0 )
        {
            // Starts the element and adds only the attributes that were given, in the order auto,
            // indexed, rgb, theme, tint.
            partManager.XmlWriteManager.WriteStartElement( elementName );

            string val;
            if ( autoValue != null )
            {
                val = ST_OnOff.ToString( autoValue.Value );
                partManager.XmlWriteManager.WriteAttribute( auto_Attribute, val );
            }

            if ( indexedValue != null )
            {
                val = indexedValue.Value.ToString( CultureInfo.InvariantCulture );
                partManager.XmlWriteManager.WriteAttribute( indexed_Attribute, val );
            }

            if ( rgbValue != null )
            {
                val = rgbValue.Value.ToString();
                partManager.XmlWriteManager.WriteAttribute( rgb_Attribute, val );
            }

            if ( themeValue != null )
            {
                val = themeValue.Value.ToString( CultureInfo.InvariantCulture );
                partManager.XmlWriteManager.WriteAttribute( theme_Attribute, val );
            }

            // A tint of exactly 0 is never written, since the reader supplies 0 when the attribute
            // is missing.
            if ( tintValue != 0 )
            {
                // The "R" round-trip format keeps the double's full precision, so the tint parses
                // back to the same value.
                val = tintValue.ToString( "R", CultureInfo.InvariantCulture );
                partManager.XmlWriteManager.WriteAttribute( tint_Attribute, val );
            }
        }

        #endregion CT_ColorElement

        #region CT_FormulaElement

        /// <summary>
        /// Performs the actual read of the CT_FormulaElement element.
        /// <paramref name="value"/> contains the value of the current element.
        /// </summary>
        private static void ReadCT_FormulaElement( XmlPartManagerBase partManager, string elementName,
            out string value )
        {
            // elementName is passed through, so this helper serves any element of this type;
            // reading and writing both use PreserveSpaceMode.None.
            ReadXmlStringElement( partManager, elementName, out value, PreserveSpaceMode.None );
        }

        /// <summary>
        /// Writes the CT_FormulaElement element to the current XML file.
        /// </summary>
        /// <param name="value">The value of the element.</param>
        private static void WriteCT_FormulaElement( XmlPartManagerBase partManager, string elementName,
            string value )
        {
            WriteXmlStringElement( partManager, elementName, null, value, null, PreserveSpaceMode.None );
        }

        #endregion CT_FormulaElement

        #region CT_PageBreakElement

        private static void ReadCT_PageBreakElement( XmlPartManagerBase partManager, string elementName,
            out uint countValue, out uint manualBreakCountValue )
        {
            // Both counts default to 0 when missing; unlisted attributes are skipped, and
            // uint.Parse throws on malformed or negative text.
            countValue = 0;
            manualBreakCountValue = 0;

            foreach ( AttributeValue attr in partManager.XmlReadManager.CurrentElementAttributes )
            {
                QualifiedNameInfo qNameInfo = attr.AttributeName;
                switch ( qNameInfo.GetStrictQualifiedName( partManager.DocumentManager ) )
                {
                    case count_Attribute:
                        countValue = uint.Parse( attr.Value, CultureInfo.InvariantCulture );
                        break;

                    case manualBreakCount_Attribute:
                        manualBreakCountValue = uint.Parse( attr.Value, CultureInfo.InvariantCulture );
                        break;
                }
            }
        }

        private static void WriteCT_PageBreakElement( XmlPartManagerBase partManager, string elementName,
             uint countValue = 0, uint manualBreakCountValue = 0 )
        {
            // Zero counts are left out, mirroring the reader's default, so writing 0 and reading
            // back gives 0.
            partManager.XmlWriteManager.WriteStartElement( elementName );

            string val;

            if ( countValue != 0 )
            {
                val = countValue.ToString( CultureInfo.InvariantCulture );
                partManager.XmlWriteManager.WriteAttribute( count_Attribute, val );
            }

            if ( manualBreakCountValue != 0 )
            {
                val = manualBreakCountValue.ToString( CultureInfo.InvariantCulture );
                partManager.XmlWriteManager.WriteAttribute( manualBreakCount_Attribute, val );
            }
        }

        #endregion CT_PageBreakElement

        #region CT_TableFormulaElement

        /// <summary>
        /// Performs the actual read of the CT_TableFormula element.
        /// <paramref name="value"/> contains the value of the current element.
        /// </summary>
        private static void ReadCT_TableFormulaElement( XmlPartManagerBase partManager, string elementName,
            out string value, out bool arrayValue )
        {
            // arrayValue stays false unless an array attribute sets it.
            arrayValue = false;
            foreach ( AttributeValue attr in partManager.XmlReadManager.CurrentElementAttributes )
            {
                QualifiedNameInfo qNameInfo = attr.AttributeName;

                string qName = qNameInfo.GetStrictQualifiedName( partManager.DocumentManager );

                if ( qName == array_Attribute )
                    arrayValue = ST_OnOff.ParseBool( attr.Value );
            }

            // The element's text is taken from CurrentElementValue only after the attributes have
            // been scanned.
            value = partManager.XmlReadManager.CurrentElementValue;
        }

        /// <summary>
        /// Writes the CT_TableFormula element to the current XML file.
        /// </summary>        
        /// <param name="value">The value of the element.</param>
        private static void WriteCT_TableFormulaElement( XmlPartManagerBase partManager, string elementName,
            string value, bool arrayValue = false )
        {
            partManager.XmlWriteManager.WriteStartElement( elementName );

            // array is written only when true, matching the reader's default of false.
            if ( arrayValue == true )
            {
                string val = ST_OnOff.ToString( arrayValue );
                partManager.XmlWriteManager.WriteAttribute( array_Attribute, val );
            }

            // The value comes after the attribute because XML attributes cannot follow element
            // content.
            partManager.XmlWriteManager.WriteValue( value );
        }

        #endregion CT_TableFormulaElement

        #endregion XmlProperty

        #region Element Methods

        #region alignment

        /// <summary>
        /// Reads the alignment element from the specified part manager.
        /// </summary>
        /// <param name="partManager">The Part manager.</param>
        public static void ReadAlignmentElement( XmlPartManagerBase partManager,
            out ST_HorizontalAlignment? horizontalValue, out ST_VerticalAlignment? verticalValue, out uint? textRotationValue, out bool wrapTextValue,
            out uint? indentValue, out int? relativeIndentValue, out bool justifyLastLineValue, out bool shrinkToFitValue, out uint? readingOrderValue )
        {
            // A null output means that attribute was absent; the three flags default to false, the
            // same value WriteAlignmentElement leaves out.
            horizontalValue = null;
            verticalValue = null;
            textRotationValue = null;
            wrapTextValue = false;
            indentValue = null;
            relativeIndentValue = null;
            justifyLastLineValue = false;
            shrinkToFitValue = false;
            readingOrderValue = null;

            foreach ( AttributeValue attr in partManager.XmlReadManager.CurrentElementAttributes )
            {
                QualifiedNameInfo qNameInfo = attr.AttributeName;

                switch ( qNameInfo.GetStrictQualifiedName( partManager.DocumentManager ) )
                {
                    case horizontal_Attribute:
                        // ParseAttributeEnumValue gets general for horizontal and top for vertical
                        // as its second argument; the result is always stored, so the output is
                        // non-null whenever the attribute appears.
                        horizontalValue = ParseAttributeEnumValue<ST_HorizontalAlignment>( attr.Value, ST_HorizontalAlignment.general );
                        break;

                    case vertical_Attribute:
                        verticalValue = ParseAttributeEnumValue<ST_VerticalAlignment>( attr.Value, ST_VerticalAlignment.top );
                        break;

                    case textRotation_Attribute:
                        // textRotation, indent and readingOrder parse as uint and throw on
                        // negative text, while relativeIndent parses as a signed int and may be
                        // negative.
                        textRotationValue = uint.Parse( attr.Value, CultureInfo.InvariantCulture );
                        break;

                    case wrapText_Attribute:
                        wrapTextValue = ST_OnOff.ParseBool( attr.Value );
                        break;

                    case indent_Attribute:
                        indentValue = uint.Parse( attr.Value, CultureInfo.InvariantCulture );
                        break;

                    case relativeIndent_Attribute:
                        relativeIndentValue = int.Parse( attr.Value, CultureInfo.InvariantCulture );
                        break;

                    case justifyLastLine_Attribute:
                        justifyLastLineValue = ST_OnOff.ParseBool( attr.Value );
                        break;

                    case shrinkToFit_Attribute:
                        shrinkToFitValue = ST_OnOff.ParseBool( attr.Value );
                        break;

                    case readingOrder_Attribute:
                        readingOrderValue = uint.Parse( attr.Value, CultureInfo.InvariantCulture );
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the alignment element to the current XML file.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        public static void WriteAlignmentElement( XmlPartManagerBase partManager,
            ST_HorizontalAlignment? horizontalValue = null, ST_VerticalAlignment? verticalValue = null, uint? textRotationValue = null, bool wrapTextValue = false,
            uint? indentValue = null, int? relativeIndentValue = null, bool justifyLastLineValue = false, bool shrinkToFitValue = false, uint? readingOrderValue = null )
        {
            // Nullable attributes are written whenever they have a value, even 0, while the three
            // boolean flags are written only when true.
            partManager.XmlWriteManager.WriteStartElement( alignment );

            string val;

            if ( horizontalValue != null )
            {
                val = GetEnumAttributeString( horizontalValue.Value );
                partManager.XmlWriteManager.WriteAttribute( horizontal_Attribute, val );
            }

            if ( verticalValue != null )
            {
                val = GetEnumAttributeString( verticalValue.Value );
                partManager.XmlWriteManager.WriteAttribute( vertical_Attribute, val );
            }

            if ( textRotationValue != null )
            {
                val = textRotationValue.Value.ToString( CultureInfo.InvariantCulture );
                partManager.XmlWriteManager.WriteAttribute( textRotation_Attribute, val );
            }

            if ( wrapTextValue )
            {
                val = ST_OnOff.ToString( wrapTextValue );
                partManager.XmlWriteManager.WriteAttribute( wrapText_Attribute, val );
            }

            if ( indentValue != null )
            {
                val = indentValue.Value.ToString( CultureInfo.InvariantCulture );
                partManager.XmlWriteManager.WriteAttribute( indent_Attribute, val );
            }

            if ( relativeIndentValue != null )
            {
                val = relativeIndentValue.Value.ToString( CultureInfo.InvariantCulture );
                partManager.XmlWriteManager.WriteAttribute( relativeIndent_Attribute, val );
            }

            if ( justifyLastLineValue )
            {
                val = ST_OnOff.ToString( justifyLastLineValue );
                partManager.XmlWriteManager.WriteAttribute( justifyLastLine_Attribute, val );
            }

            if ( shrinkToFitValue )
            {
                val = ST_OnOff.ToString( shrinkToFitValue );
                partManager.XmlWriteManager.WriteAttribute( shrinkToFit_Attribute, val );
            }

            if ( readingOrderValue != null )
            {
                val = readingOrderValue.Value.ToString( CultureInfo.InvariantCulture );
                partManager.XmlWriteManager.WriteAttribute( readingOrder_Attribute, val );
            }
        }

        #endregion alignment

        #region anchor

        /// <summary>
        /// Reads the anchor element from the specified part manager.
        /// </summary>
        /// <param name="partManager">The Part manager.</param>
        public static void ReadAnchorElement( XmlPartManagerBase partManager,
            out bool moveWithCellsValue, out bool sizeWithCellsValue )
        {
            // Both flags default to false when their attribute is missing.
            moveWithCellsValue = false;
            sizeWithCellsValue = false;

            foreach ( AttributeValue attr in partManager.XmlReadManager.CurrentElementAttributes )
            {
                QualifiedNameInfo qNameInfo = attr.AttributeName;

                switch ( qNameInfo.GetStrictQualifiedName( partManager.DocumentManager ) )
                {
                    case moveWithCells_Attribute:
                        moveWithCellsValue = ST_OnOff.ParseBool( attr.Value );
                        break;

                    case sizeWithCells_Attribute:
                        sizeWithCellsValue = ST_OnOff.ParseBool( attr.Value );
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the anchor element to the current XML file.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        public static void WriteAnchorElement( XmlPartManagerBase partManager,
            bool moveWithCellsValue = false, bool sizeWithCellsValue = false )
        {
            // Flags are written only when true, so an anchor with both flags false has no
            // attributes.
            partManager.XmlWriteManager.WriteStartElement( anchor );

            string val;

            if ( moveWithCellsValue )
            {
                val = ST_OnOff.ToString( moveWithCellsValue );
                partManager.XmlWriteManager.WriteAttribute( moveWithCells_Attribute, val );
            }

            if ( sizeWithCellsValue )
            {
                val = ST_OnOff.ToString( sizeWithCellsValue );
                partManager.XmlWriteManager.WriteAttribute( sizeWithCells_Attribute, val );
            }
        }

        #endregion anchor

        #region author

        /// <summary>
        /// Reads the author element from the specified part manager.
        /// </summary>
        /// <param name="partManager">The Part manager.</param>
        public static void ReadAuthorElement( XmlPartManagerBase partManager, out string value )
        {
            // Reads the author text through ReadXmlStringElement without whitespace preservation;
            // WriteAuthorElement uses the same mode.
            ReadXmlStringElement( partManager, author, out value, PreserveSpaceMode.None );
        }

        /// <summary>
        /// Writes the author element to the current XML file.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        public static void WriteAuthorElement( XmlPartManagerBase partManager, string value )
        {
            WriteXmlStringElement( partManager, author, null, value, null, PreserveSpaceMode.None );
        }

        #endregion author

        #region authors

        /// <summary>
        /// Reads the authors element from the specified part manager.
        /// </summary>
        /// <param name="partManager">The Part manager.</param>
        [System.Diagnostics.Conditional( "DEBUG" )]
        public static void ReadAuthorsElement( XmlPartManagerBase partManager )
        {
            // Because of Conditional("DEBUG"), calls to this method are dropped unless DEBUG is
            // defined where the call is compiled. The loop only resolves each attribute's name and
            // keeps nothing, since the element yields no values.
            foreach ( AttributeValue attr in partManager.XmlReadManager.CurrentElementAttributes )
            {
                QualifiedNameInfo qNameInfo = attr.AttributeName;

                qNameInfo.GetStrictQualifiedName( partManager.DocumentManager );
            }
        }

        /// <summary>
        /// Writes the authors element to the current XML file.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        public static void WriteAuthorsElement( XmlPartManagerBase partManager )
        {
            // Only starts the element; no attributes are written.
            partManager.XmlWriteManager.WriteStartElement( authors );
        }

        #endregion authors

        #region autoFilter

        /// <summary>
        /// Reads the autoFilter element from the specified part manager.
        /// </summary>
        /// <param name="partManager">The Part manager.</param>
        public static void ReadAutoFilterElement( XmlPartManagerBase partManager,
            out string refValue )
        {
            // refValue stays null when the element has no ref attribute.
            refValue = null;

            foreach ( AttributeValue attr in partManager.XmlReadManager.CurrentElementAttributes )
            {
                QualifiedNameInfo qNameInfo = attr.AttributeName;

                string qName = qNameInfo.GetStrictQualifiedName( partManager.DocumentManager );

                if ( qName == ref_Attribute )
                    refValue = attr.Value;
            }
        }

        /// <summary>
        /// Writes the autoFilter element to the current XML file.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        public static void WriteAutoFilterElement( XmlPartManagerBase partManager, string refValue )
        {
            partManager.XmlWriteManager.WriteStartElement( autoFilter );

            // Unlike most optional attributes in this class, ref is written without a check on its
            // value.
            partManager.XmlWriteManager.WriteAttribute( ref_Attribute, refValue );
        }

        #endregion autoFilter

        #region b

        /// <summary>
        /// Reads the b element from the specified part manager.
        /// </summary>
        /// <param name="partManager">The Part manager.</param>
        public static void ReadBElement( XmlPartManagerBase partManager,
            out bool valValue )
        {
            // b is a boolean property element, so a bare element with no val reads as true.
            ReadCT_BooleanPropertyElement( partManager, b, out valValue );
        }

        /// <summary>
        /// Writes the b element to the current XML file.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        public static void WriteBElement( XmlPartManagerBase partManager,
            bool valValue = true )
        {
            // Passing true writes the element with no val attribute, and false writes val
            // explicitly.
            WriteCT_BooleanPropertyElement( partManager, b, valValue );
        }

        #endregion b

        #region bgColor

        /// <summary>
        /// Reads the bgColor element from the specified part manager.
        /// </summary>
        /// <param name="partManager">The Part manager.</param>
        public static void ReadBgColorElement( XmlPartManagerBase partManager,
            out bool? autoValue, out uint? indexedValue, out ST_UnsignedIntHex? rgbValue, out uint? themeValue, out double tintValue )
        {
            // bgColor shares the CT_ColorElement handling: null means absent, a tint of 0 means
            // absent, and a six-digit rgb gains an opaque alpha byte.
            ReadCT_ColorElement( partManager, bgColor, out autoValue, out indexedValue, out rgbValue, out themeValue, out tintValue );
        }

        /// <summary>
        /// Writes the bgColor element to the current XML file.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        public static void WriteBgColorElement( XmlPartManagerBase partManager,
            bool? autoValue = null, uint? indexedValue = null, ST_UnsignedIntHex? rgbValue = null, uint? themeValue = null, double tintValue = 0 )
        {
            WriteCT_ColorElement( partManager, bgColor, autoValue, indexedValue, rgbValue, themeValue, tintValue );
        }

        #endregion bgColor

        #region bookViews

        /// <summary>
        /// Reads the bookViews element from the specified part manager.
        /// </summary>
        /// <param name="partManager">The Part manager.</param>
        [System.Diagnostics.Conditional( "DEBUG" )]
        public static void ReadBookViewsElement( XmlPartManagerBase partManager )
        {
            // The same DEBUG-only attribute walk as ReadAuthorsElement.
            foreach ( AttributeValue attr in partManager.XmlReadManager.CurrentElementAttributes )
            {
                QualifiedNameInfo qNameInfo = attr.AttributeName;

                qNameInfo.GetStrictQualifiedName( partManager.DocumentManager );
            }
        }

        /// <summary>
        /// Writes the bookViews element to the current XML file.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        public static void WriteBookViewsElement( XmlPartManagerBase partManager )
        {
            partManager.XmlWriteManager.WriteStartElement( bookViews );
        }

        #endregion bookViews

        #region border

        /// <summary>
        /// Reads the border element from the specified part manager.
        /// </summary>
        /// <param name="partManager">The Part manager.</param>
        public static void ReadBorderElement( XmlPartManagerBase partManager,
            out bool diagonalUpValue, out bool diagonalDownValue, out bool outlineValue )
        {
            diagonalUpValue = false;
            diagonalDownValue = false;
            // outline is the one border flag that defaults to true when absent.
            outlineValue = true;

            foreach ( AttributeValue attr in partManager.XmlReadManager.CurrentElementAttributes )
            {
                QualifiedNameInfo qNameInfo = attr.AttributeName;

                switch ( qNameInfo.GetStrictQualifiedName( partManager.DocumentManager ) )
                {
                    case diagonalUp_Attribute:
                        diagonalUpValue = ST_OnOff.ParseBool( attr.Value );
                        break;

                    case diagonalDown_Attribute:
                        diagonalDownValue = ST_OnOff.ParseBool( attr.Value );
                        break;

                    case outline_Attribute:
                        outlineValue = ST_OnOff.ParseBool( attr.Value );
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the border element to the current XML file.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        public static void WriteBorderElement( XmlPartManagerBase partManager,
            bool diagonalUpValue = false, bool diagonalDownValue = false, bool outlineValue = true )
        {
            partManager.XmlWriteManager.WriteStartElement( border );

            string val;

            if ( diagonalUpValue )
            {
                val = ST_OnOff.ToString( diagonalUpValue );
                partManager.XmlWriteManager.WriteAttribute( diagonalUp_Attribute, val );
            }

            if ( diagonalDownValue )
            {
                val = ST_OnOff.ToString( diagonalDownValue );
                partManager.XmlWriteManager.WriteAttribute( diagonalDown_Attribute, val );
            }

            // outline is written only when false, the inverse of the diagonal flags, so each
            // attribute appears only when it differs from the reader's default.
            if ( !outlineValue )
            {
                val = ST_OnOff.ToString( outlineValue );
                partManager.XmlWriteManager.WriteAttribute( outline_Attribute, val );
            }
        }

        #endregion border

        #region borders

        /// <summary>
        /// Reads the borders element from the specified part manager.
        /// </summary>
        /// <param name="partManager">The Part manager.</param>
        public static void ReadBordersElement( XmlPartManagerBase partManager,
            out uint? countValue )
        {
            // countValue is null when count is missing, which lets callers tell an absent count
            // from 0.
            countValue = null;

            foreach ( AttributeValue attr in partManager.XmlReadManager.CurrentElementAttributes )
            {
                QualifiedNameInfo qNameInfo = attr.AttributeName;

                string qName = qNameInfo.GetStrictQualifiedName( partManager.DocumentManager );

                if ( qName == count_Attribute )
                    countValue = uint.Parse( attr.Value, CultureInfo.InvariantCulture );
            }
        }

        /// <summary>
        /// Writes the borders element to the current XML file.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        public static void WriteBordersElement( XmlPartManagerBase partManager,
            uint? countValue = null )
        {
            partManager.XmlWriteManager.WriteStartElement( borders );

            // Any non-null count is written, including 0.
            if ( countValue != null )
            {
                string val = countValue.Value.ToString( CultureInfo.InvariantCulture );
                partManager.XmlWriteManager.WriteAttribute( count_Attribute, val );
            }
        }

        #endregion borders

        #region bottom

        /// <summary>
        /// Reads the bottom element from the specified part manager.
        /// </summary>
        /// <param name="partManager">The Part manager.</param>
        public static void ReadBottomElement( XmlPartManagerBase partManager,
            out ST_BorderStyle styleValue )
        {
            // bottom is a CT_BorderPr element, so a missing style reads as none.
            ReadCT_BorderPrElement( partManager, bottom, out styleValue );
        }

        /// <summary>
        /// Writes the bottom element to the current XML file.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        public static void WriteBottomElement( XmlPartManagerBase partManager,
            ST_BorderStyle styleValue = ST_BorderStyle.none )
        {
            // none is left out when writing, matching the reader's default.
            WriteCT_BorderPrElement( partManager, bottom, styleValue );
        }

        #endregion bottom

        #endregion Element Methods
    }
}
