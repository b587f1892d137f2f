/*
 * Checks that each OOXML simple type reads attribute text and writes it back, that it refuses
 * malformed and out-of-range text, and that it converts between units. The table-driven theories
 * look up a type name in Types. Each SimpleType entry there binds that type's static Parse,
 * TryParse and formatting to one delegate shape, which takes the text and an ST_ConformanceClass.
 * Types whose parsing ignores conformance are wrapped by Of. The remaining facts call the types'
 * own static members directly to check unit conversions, equality, colours, booleans and hex
 * values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Excel;
using Infragistics.Documents.OfficeOpenXml.Word;
using Xunit;

namespace Documents.Core.Tests
{
    /// <summary>
    /// The OOXML simple types (ST_*) parse attribute text and format it back.
    /// </summary>
    public class SimpleTypeTests
    {
        #region Parse and format through each type

        /// <summary>
        /// Each row gives a type name, the attribute text, whether the package is strict, and the
        /// text Format must write. The rows pin down normalisations: hex digits and GUIDs come back
        /// in upper case. Percentage types hold thousandths of a percent, so transitional "12.5%"
        /// writes "12500" and strict 50000 writes "50%". ST_TextScale runs the other way: strict
        /// "200" writes "200%", and transitional "150%" loses its sign.
        /// </summary>
        [Theory]
        // DrawingML coordinates and angles
        [InlineData("ST_Angle", "5400000", false, "5400000")]
        [InlineData("ST_FixedAngle", "-5400000", false, "-5400000")]
        [InlineData("ST_PositiveFixedAngle", "10800000", false, "10800000")]
        [InlineData("ST_Coordinate", "-12700", false, "-12700")]
        [InlineData("ST_Coordinate", "2.5cm", true, "2.5cm")]
        [InlineData("ST_PositiveCoordinate", "914400", false, "914400")]
        [InlineData("ST_Coordinate32", "1in", true, "1in")]
        [InlineData("ST_Coordinate32Unqualified", "-635", false, "-635")]
        [InlineData("ST_AdjCoordinate", "100", false, "100")]
        [InlineData("ST_AdjCoordinate", "adj1", false, "adj1")]
        [InlineData("ST_LineWidth", "12700", false, "12700")]
        [InlineData("ST_DrawingElementId", "42", false, "42")]
        // text points and indents
        [InlineData("ST_TextPoint", "1200", false, "1200")]
        [InlineData("ST_TextPoint", "12pt", true, "12pt")]
        [InlineData("ST_TextPointUnqualified", "-1200", false, "-1200")]
        [InlineData("ST_TextFontSize", "1800", false, "1800")]
        [InlineData("ST_TextIndent", "-342900", false, "-342900")]
        [InlineData("ST_TextIndentLevelType", "3", false, "3")]
        [InlineData("ST_TextMargin", "91440", false, "91440")]
        // measures
        [InlineData("ST_UniversalMeasure", "-1.25cm", true, "-1.25cm")]
        [InlineData("ST_PositiveUniversalMeasure", "0.5in", true, "0.5in")]
        [InlineData("ST_TwipsMeasure", "1440", false, "1440")]
        [InlineData("ST_TwipsMeasure", "1in", true, "1in")]
        [InlineData("ST_SignedTwipsMeasure", "-720", false, "-720")]
        [InlineData("ST_HpsMeasure", "24", false, "24")]
        [InlineData("ST_HpsMeasure", "12pt", true, "12pt")]
        [InlineData("ST_SignedHpsMeasure", "-4", false, "-4")]
        [InlineData("ST_EighthPointMeasure", "4", false, "4")]
        [InlineData("ST_PointMeasure", "2", false, "2")]
        // numbers, hex numbers and GUIDs
        [InlineData("ST_DecimalNumber", "-5", false, "-5")]
        [InlineData("ST_UnsignedDecimalNumber", "18446744073709551615", false, "18446744073709551615")]
        [InlineData("ST_LongHexNumber", "1a2b3c4d", false, "1A2B3C4D")]
        [InlineData("ST_UnsignedIntHex", "ff00ff00", false, "FF00FF00")]
        [InlineData("ST_UnsignedShortHex", "cc3d", false, "CC3D")]
        [InlineData("ST_UcharHexNumber", "bf", false, "BF")]
        [InlineData("ST_Guid", "{3f2504e0-4f89-11d3-9a0c-0305e82c3301}", false, "{3F2504E0-4F89-11D3-9A0C-0305E82C3301}")]
        [InlineData("ST_Panose", "020b0604020202020204", false, "020B0604020202020204")]
        // colours
        [InlineData("ST_HexColorRGB", "00ff80", false, "00FF80")]
        [InlineData("ST_HexColorAuto", "auto", false, "auto")]
        [InlineData("ST_HexColor", "auto", false, "auto")]
        [InlineData("ST_HexColor", "ff0000", false, "FF0000")]
        // percentages and scales, which the conformance class formats
        [InlineData("ST_Percentage", "50000", false, "50000")]
        [InlineData("ST_Percentage", "50000", true, "50%")]
        [InlineData("ST_Percentage", "12.5%", false, "12500")]
        [InlineData("ST_FixedPercentage", "-25%", true, "-25%")]
        [InlineData("ST_PositivePercentage", "250000", true, "250%")]
        [InlineData("ST_PositiveFixedPercentage", "100%", false, "100000")]
        [InlineData("ST_DecimalNumberOrPercent", "5000", false, "5000")]
        [InlineData("ST_DecimalNumberOrPercent", "50%", false, "50000")]
        [InlineData("ST_MeasurementOrPercent", "2in", true, "2in")]
        [InlineData("ST_MeasurementOrPercent", "50%", true, "50%")]
        [InlineData("ST_TextScale", "200", true, "200%")]
        [InlineData("ST_TextScale", "150%", false, "150")]
        public void Parse_ThenToString_WritesTheSchemaText(string type, string text, bool strict, string expected)
        {
            // Entries built with Of drop this value. Only entries that pass the conformance on to
            // the type can behave differently with it.
            ST_ConformanceClass conformance = strict ? ST_ConformanceClass.strict : ST_ConformanceClass.transitional;
            // An unknown name throws KeyNotFoundException from the dictionary, so every type named
            // in a row must have an entry in Types.
            SimpleType simpleType = Types[type];

            // For ST_UniversalMeasure, ST_UnsignedDecimalNumber and ST_DecimalNumberOrPercent, the
            // entry's Parse is TryParse(...).Value. Text those types refuse would therefore end
            // here in InvalidOperationException rather than FormatException.
            object value = simpleType.Parse(text, conformance);

            // Format defaults to the value's ToString. Entries built without Of supply their own
            // formatter, and most of those pass the conformance on.
            Assert.Equal(expected, simpleType.Format(value, conformance));
        }

        /// <summary>
        /// Every row must fail both ways: TryParse gives null and Parse throws FormatException. The
        /// set covers null and empty text, unknown unit suffixes such as "px", exponent notation,
        /// fractions for integer types, negatives for unsigned types, and hex values too wide for
        /// their type.
        /// </summary>
        [Theory]
        [InlineData("ST_Angle", "1.5", false)]
        [InlineData("ST_FixedAngle", "x", false)]
        [InlineData("ST_PositiveFixedAngle", "", false)]
        [InlineData("ST_Coordinate", "12px", true)]
        [InlineData("ST_PositiveCoordinate", "-1", false)]
        [InlineData("ST_Coordinate32", "abc", true)]
        [InlineData("ST_Coordinate32Unqualified", "1.5", false)]
        [InlineData("ST_LineWidth", "1.5", false)]
        [InlineData("ST_DrawingElementId", "abc", false)]
        [InlineData("ST_TextPoint", "12px", true)]
        [InlineData("ST_TextFontSize", "abc", false)]
        [InlineData("ST_PositiveUniversalMeasure", "12", true)]
        [InlineData("ST_PositiveUniversalMeasure", "pt", true)]
        [InlineData("ST_PositiveUniversalMeasure", "1e2pt", true)]
        [InlineData("ST_PositiveUniversalMeasure", null, true)]
        [InlineData("ST_PositiveUniversalMeasure", "2px", true)]
        [InlineData("ST_TwipsMeasure", "-720", false)]
        [InlineData("ST_SignedTwipsMeasure", "x", false)]
        [InlineData("ST_HpsMeasure", "-2", false)]
        [InlineData("ST_SignedHpsMeasure", "1.5", false)]
        [InlineData("ST_EighthPointMeasure", "-1", false)]
        [InlineData("ST_PointMeasure", "x", false)]
        [InlineData("ST_DecimalNumber", "1.5", false)]
        [InlineData("ST_LongHexNumber", "XYZ", false)]
        [InlineData("ST_UnsignedIntHex", "1FFFFFFFF", false)]
        [InlineData("ST_UnsignedShortHex", "12345", false)]
        [InlineData("ST_UcharHexNumber", "100", false)]
        [InlineData("ST_Guid", "3F2504E0-4F89-11D3-9A0C-0305E82C3301", false)]
        [InlineData("ST_HexColorRGB", "GG0000", false)]
        [InlineData("ST_HexColorAuto", "Auto", false)]
        [InlineData("ST_HexColor", "red", false)]
        [InlineData("ST_Percentage", "50.5", false)]
        [InlineData("ST_FixedPercentage", "abc%", true)]
        [InlineData("ST_PositivePercentage", "", false)]
        [InlineData("ST_PositiveFixedPercentage", null, true)]
        [InlineData("ST_MeasurementOrPercent", "abc", true)]
        [InlineData("ST_TextScale", "200 %", true)]
        public void BadValue_TryParseGivesNull_ParseThrowsFormatException(string type, string text, bool strict)
        {
            ST_ConformanceClass conformance = strict ? ST_ConformanceClass.strict : ST_ConformanceClass.transitional;
            SimpleType simpleType = Types[type];

            // Entries registered without a TryParse leave it null, so for them only Parse is
            // checked. Such entries include ST_LongHexNumber, ST_SignedTwipsMeasure,
            // ST_SignedHpsMeasure, ST_TextPoint and ST_MeasurementOrPercent.
            if (simpleType.TryParse != null)
                Assert.Null(simpleType.TryParse(text, conformance));

            // The lambda defers the call so that Assert.Throws can catch the exception.
            Assert.Throws<FormatException>(() => simpleType.Parse(text, conformance));
        }

        /// <summary>
        /// Well-formed text whose value lies past the type's schema bounds must be refused with
        /// ArgumentOutOfRangeException, not FormatException. Each row sits just outside a bound,
        /// for example ST_TextIndentLevelType "9", ST_TextMargin "-1" and ST_FixedPercentage
        /// "-100001".
        /// </summary>
        [Theory]
        [InlineData("ST_TextIndent", "51206401")]
        [InlineData("ST_TextFontSize", "99")]
        [InlineData("ST_TextIndentLevelType", "9")]
        [InlineData("ST_TextMargin", "-1")]
        [InlineData("ST_TextPointUnqualified", "400001")]
        [InlineData("ST_LineWidth", "20116801")]
        [InlineData("ST_FixedPercentage", "-100001")]
        [InlineData("ST_PositiveFixedPercentage", "100.5%")]
        public void ValueOutsideTheSchemaRange_IsRefused(string type, string text)
        {
            SimpleType simpleType = Types[type];

            // Transitional is used for every row. For ST_PositiveFixedPercentage the text "100.5%"
            // is past the same 100 percent bound that ToPercent(1.5) hits further down.
            Assert.Throws<ArgumentOutOfRangeException>(() => simpleType.Parse(text, ST_ConformanceClass.transitional));
        }

        #endregion // Parse and format through each type

        #region Lengths

        /// <summary>
        /// Expected twips follow 1440 per inch and 20 per point. So 2.5cm is 2.5 / 2.54 × 1440 ≈
        /// 1417.32, and 25.4mm is exactly 1440. Both pc and pi give 240 per unit. The half-point
        /// types give 10 per unit, so ST_HpsMeasure "24" is 240 and ST_SignedHpsMeasure "-4" is
        /// -40.
        /// </summary>
        [Theory]
        [InlineData("ST_UniversalMeasure", "2.5cm", 1417.3228346456694)]
        [InlineData("ST_UniversalMeasure", "12pt", 240)]
        [InlineData("ST_UniversalMeasure", "25.4mm", 1440)]
        [InlineData("ST_UniversalMeasure", "-0.5in", -720)]
        [InlineData("ST_UniversalMeasure", "2pc", 480)]
        [InlineData("ST_UniversalMeasure", "1pi", 240)]
        [InlineData("ST_PositiveUniversalMeasure", "0.5in", 720)]
        [InlineData("ST_SignedTwipsMeasure", "-720", -720)]
        [InlineData("ST_SignedTwipsMeasure", "1cm", 566.92913385826773)]
        [InlineData("ST_HpsMeasure", "24", 240)]
        [InlineData("ST_HpsMeasure", "12pt", 240)]
        [InlineData("ST_SignedHpsMeasure", "-4", -40)]
        [InlineData("ST_SignedHpsMeasure", "-1pt", -20)]
        public void Measure_ConvertsToTwips(string type, string text, double expectedTwips)
        {
            // All these entries are built with Of, so the conformance passed here has no effect on
            // how the unit-suffixed rows are read.
            object value = Types[type].Parse(text, ST_ConformanceClass.strict);

            // Compared to six decimal places, because the centimetre conversions do not come out
            // as whole twips.
            Assert.Equal(expectedTwips, GetTwips(value), 6);
        }

        /// <summary>
        /// Expected EMUs follow 914400 per inch, 360000 per centimetre and 12700 per point. So
        /// 2.5cm is 900000, 3mm is 108000, and both 12pt and 1pc give 152400. Unqualified
        /// ST_Coordinate and ST_Coordinate32 text is already in EMUs and comes back unchanged.
        /// </summary>
        [Theory]
        [InlineData("ST_UniversalMeasure", "2.5cm", 900000)]
        [InlineData("ST_UniversalMeasure", "12pt", 152400)]
        [InlineData("ST_UniversalMeasure", "1in", 914400)]
        [InlineData("ST_UniversalMeasure", "3mm", 108000)]
        [InlineData("ST_UniversalMeasure", "1pc", 152400)]
        [InlineData("ST_Coordinate", "-914400", -914400)]
        [InlineData("ST_Coordinate", "2.5cm", 900000)]
        [InlineData("ST_Coordinate32", "635", 635)]
        [InlineData("ST_Coordinate32", "12pt", 152400)]
        public void Coordinate_ConvertsToEmus(string type, string text, long expectedEmus)
        {
            object value = Types[type].Parse(text, ST_ConformanceClass.strict);

            // GetEmus returns a long, so the comparison is exact.
            Assert.Equal(expectedEmus, GetEmus(value));
        }

        /// <summary>
        /// Measures in different units compare equal when they describe the same length. This is
        /// checked both through ST_UniversalMeasure.AreEqual and through the == operator of
        /// ST_MeasurementOrPercent. For example, 1in equals 2.54cm and 72pt, while 1in and 1cm
        /// differ.
        /// </summary>
        [Theory]
        [InlineData("1in", "2.54cm", true)]
        [InlineData("72pt", "1in", true)]
        [InlineData("6pc", "6pi", true)]
        [InlineData("1in", "1cm", false)]
        public void UniversalMeasures_AreEqualWhenTheirLengthsAre(string a, string b, bool expected)
        {
            // .Value throws if either text fails to parse, so every row here must hold valid
            // measures.
            Assert.Equal(expected, ST_UniversalMeasure.AreEqual(ST_UniversalMeasure.TryParse(a).Value, ST_UniversalMeasure.TryParse(b).Value));
            Assert.Equal(expected, ST_MeasurementOrPercent.Parse(a, ST_ConformanceClass.strict) == ST_MeasurementOrPercent.Parse(b, ST_ConformanceClass.strict));
        }

        #endregion // Lengths

        #region Percentages

        /// <summary>
        /// Transitional text is thousandths of a percent and strict text carries a percent sign,
        /// yet both read to the same plain percent. Transitional "50000" and strict "50%" each give
        /// 50, and strict "12.5%" gives 12.5.
        /// </summary>
        [Theory]
        [InlineData("ST_Percentage", "50000", false, 50)]
        [InlineData("ST_Percentage", "50%", true, 50)]
        [InlineData("ST_Percentage", "12.5%", true, 12.5)]
        [InlineData("ST_FixedPercentage", "-25000", false, -25)]
        [InlineData("ST_PositivePercentage", "250%", true, 250)]
        [InlineData("ST_PositiveFixedPercentage", "100000", false, 100)]
        public void Percentage_ReadsThousandthsInTransitionalAndPercentInStrict(string type, string text, bool strict, double expectedPercent)
        {
            ST_ConformanceClass conformance = strict ? ST_ConformanceClass.strict : ST_ConformanceClass.transitional;

            object value = Types[type].Parse(text, conformance);

            // ToPercent relies on each type's conversion to double, which yields percent rather
            // than thousandths.
            Assert.Equal(expectedPercent, ToPercent(value));
        }

        /// <summary>
        /// One type carries either a plain decimal or a percentage, and GetDoubleValue reports
        /// through its out flag which of the two it read.
        /// </summary>
        [Theory]
        [InlineData("5000", true, 5000)]
        [InlineData("50%", false, 50)]
        public void DecimalNumberOrPercent_TellsANumberFromAPercentage(string text, bool expectedIsDecimal, double expectedValue)
        {
            bool isDecimal;
            // With "5000" isDecimal is true and the value is 5000. With "50%" it is false and the
            // value is the percent 50, not 50000.
            double value = ST_DecimalNumberOrPercent.TryParse(text, ST_ConformanceClass.strict).Value.GetDoubleValue(out isDecimal);

            Assert.Equal(expectedIsDecimal, isDecimal);
            Assert.Equal(expectedValue, value);
        }

        [Fact]
        public void MeasurementOrPercent_GivesAUniversalMeasureInTwips()
        {
            bool isDecimal;
            ST_MeasurementOrPercent value = ST_MeasurementOrPercent.Parse("0.5in", ST_ConformanceClass.strict);

            Assert.True(value.IsUniversalMeasure);
            // A universal measure inside ST_MeasurementOrPercent comes back from GetDoubleValue in
            // twips, with the decimal flag set: 0.5in is 0.5 × 1440 = 720.
            Assert.Equal(720.0, value.GetDoubleValue(out isDecimal).Value, 6);
            Assert.True(isDecimal);
        }

        [Fact]
        public void PositiveFixedPercentage_ConvertsFractionsToPercentAndThousandths()
        {
            // ToPercent takes a fraction of one, so 0.375 is 37.5 percent. ToThousandthsPercent
            // multiplies a percent by 1000, so 37.5 becomes 37500.
            Assert.Equal(37.5, ST_PositiveFixedPercentage.ToPercent(0.375));
            Assert.Equal(37500, ST_PositiveFixedPercentage.ToThousandthsPercent(37.5));
            // A fraction above one is past the type's 100 percent bound and is refused.
            Assert.Throws<ArgumentOutOfRangeException>(() => ST_PositiveFixedPercentage.ToPercent(1.5));
        }

        #endregion // Percentages

        #region Angles

        /// <summary>
        /// Angles are stored in sixty-thousandths of a degree. So 90 × 60000 = 5400000, -0.5 gives
        /// -30000, 45.5 gives 2730000 and 270 gives 16200000.
        /// </summary>
        [Theory]
        [InlineData("ST_Angle", 90, "5400000")]
        [InlineData("ST_Angle", -0.5, "-30000")]
        [InlineData("ST_FixedAngle", 45.5, "2730000")]
        [InlineData("ST_PositiveFixedAngle", 270, "16200000")]
        public void FromDegrees_WritesSixtyThousandthsOfADegree(string type, double degrees, string expected)
        {
            string text;
            // ST_FixedAngle and ST_PositiveFixedAngle take a float, so the degrees are narrowed
            // first. Every row's value is exact as a float, so nothing is lost.
            switch (type)
            {
                case "ST_Angle": text = ST_Angle.FromDegrees(degrees).ToString(); break;
                case "ST_FixedAngle": text = ST_FixedAngle.FromDegrees((float)degrees).ToString(); break;
                default: text = ST_PositiveFixedAngle.FromDegrees((float)degrees).ToString(); break;
            }

            Assert.Equal(expected, text);
        }

        /// <summary>
        /// The reverse conversion divides by 60000: -2700000 is -45 degrees, 1800000 is 30, and
        /// 21570000 is 359.5.
        /// </summary>
        [Theory]
        [InlineData("ST_Angle", "-2700000", -45)]
        [InlineData("ST_FixedAngle", "1800000", 30)]
        [InlineData("ST_PositiveFixedAngle", "21570000", 359.5)]
        public void ToDegrees_ReadsSixtyThousandthsOfADegree(string type, string text, double expectedDegrees)
        {
            object value = Types[type].Parse(text, ST_ConformanceClass.transitional);

            float degrees;
            // Parse returns object, so the runtime type picks which ToDegrees to call. The last
            // branch casts, and would throw InvalidCastException for any other type.
            if (value is ST_Angle)
                degrees = ((ST_Angle)value).ToDegrees();
            else if (value is ST_FixedAngle)
                degrees = ((ST_FixedAngle)value).ToDegrees();
            else
                degrees = ((ST_PositiveFixedAngle)value).ToDegrees();

            // ToDegrees returns a float. The expected values are exact in float, so the check can
            // use equality with no tolerance.
            Assert.Equal(expectedDegrees, degrees);
        }

        [Fact]
        public void FixedAngles_AreEqualWhenTheirAnglesAre()
        {
            // Parsed and converted angles compare through the types' == and != operators. 60000 is
            // exactly one degree and so differs from two.
            Assert.True(ST_FixedAngle.Parse("60000") == ST_FixedAngle.FromDegrees(1));
            Assert.True(ST_PositiveFixedAngle.Parse("60000") != ST_PositiveFixedAngle.FromDegrees(2));
        }

        #endregion // Angles

        #region Colours

        [Fact]
        public void HexColorRGB_ConvertsToAndFromAnOpaqueColor()
        {
            // Six hex digits read as red, green and blue, with alpha set to 255.
            Assert.Equal(Color.FromArgb(255, 255, 128, 0), ST_HexColorRGB.Parse("FF8000").Color);
            // Converting from a Color keeps only red, green and blue. The alpha of 10 is dropped
            // and each channel becomes two upper-case hex digits, giving "010203".
            Assert.Equal("010203", ((ST_HexColorRGB)Color.FromArgb(10, 1, 2, 3)).ToString());
        }

        /// <summary>
        /// ST_HexColor holds either the lower-case word auto or an RGB value, and exactly one of
        /// IsAuto and IsRGB is set. The bad-value test refuses "Auto" and "red".
        /// </summary>
        [Theory]
        [InlineData("auto", true, false)]
        [InlineData("00FF00", false, true)]
        public void HexColor_IsEitherAutoOrRGB(string text, bool expectedAuto, bool expectedRgb)
        {
            ST_HexColor color = ST_HexColor.Parse(text);

            Assert.Equal(expectedAuto, color.IsAuto);
            Assert.Equal(expectedRgb, color.IsRGB);
        }

        /// <summary>
        /// ST_UnsignedIntHex is an ARGB number. Eight digits are taken whole. Six digits read as
        /// 0x00FF0000, with the missing alpha byte zero, and are written back padded to eight
        /// digits.
        /// </summary>
        [Theory]
        [InlineData("80FF0000", 0x80FF0000u, "80FF0000")]
        [InlineData("FF0000", 0x00FF0000u, "00FF0000")]
        public void UnsignedIntHex_ReadsAnArgbValue(string text, uint expectedArgb, string expectedText)
        {
            ST_UnsignedIntHex value = ST_UnsignedIntHex.Parse(text);

            Assert.Equal(expectedArgb, (uint)value);
            Assert.Equal(expectedText, value.ToString());
        }

        #endregion // Colours

        #region Booleans

        /// <summary>
        /// ST_OnOff accepts both the digits and the words true and false, but it writes "1" for
        /// true and "0" for false. FromBool followed by ToBool must also return the same value.
        /// </summary>
        [Theory]
        [InlineData("1", true)]
        [InlineData("0", false)]
        [InlineData("true", true)]
        [InlineData("false", false)]
        public void OnOff_ParsesNumbersAndWords_WritesNumbers(string text, bool expected)
        {
            bool value = ST_OnOff.ParseBool(text);

            Assert.Equal(expected, value);
            Assert.Equal(expected ? "1" : "0", ST_OnOff.ToString(value));
            Assert.Equal(expected, ST_OnOff.FromBool(value).ToBool());
        }

        /// <summary>
        /// ST_TrueFalseBlank reads empty and null text as true, along with "True" and "t". It reads
        /// "False" and "f" as false.
        /// </summary>
        [Theory]
        [InlineData("True", true)]
        [InlineData("t", true)]
        [InlineData("", true)]
        [InlineData(null, true)]
        [InlineData("False", false)]
        [InlineData("f", false)]
        public void TrueFalseBlank_ReadsBlankAsTrue(string text, bool expected)
        {
            Assert.Equal(expected, ST_TrueFalseBlank.ParseBool(text));
        }

        /// <summary>
        /// Writing is asymmetric: true is written as the empty string and false as "False".
        /// </summary>
        [Theory]
        [InlineData(true, "")]
        [InlineData(false, "False")]
        public void TrueFalseBlank_WritesTrueAsBlank(bool value, string expected)
        {
            Assert.Equal(expected, ST_TrueFalseBlank.ToString(value));
        }

        /// <summary>
        /// Each type rejects a word that the other accepts. "yes" is not an ST_OnOff value, and
        /// lower-case "true" is refused by ST_TrueFalseBlank even though ST_OnOff takes it.
        /// </summary>
        [Theory]
        [InlineData("ST_OnOff", "yes")]
        [InlineData("ST_TrueFalseBlank", "true")]
        public void Boolean_BadValue_ThrowsFormatException(string type, string text)
        {
            if (type == "ST_OnOff")
                Assert.Throws<FormatException>(() => ST_OnOff.ParseBool(text));
            else
                Assert.Throws<FormatException>(() => ST_TrueFalseBlank.ParseBool(text));
        }

        #endregion // Booleans

        #region Legacy hashes

        [Fact]
        public void UnsignedShortHex_ParseUShort_ReadsAPasswordHash()
        {
            // ParseUShort returns the number itself without building an ST_UnsignedShortHex.
            Assert.Equal((ushort)0xCC3D, ST_UnsignedShortHex.ParseUShort("CC3D"));
            // ToString pads to four upper-case hex digits, so 0xAF becomes "00AF".
            Assert.Equal("00AF", new ST_UnsignedShortHex(0xAF).ToString());
        }

        #endregion // Legacy hashes

        #region Helpers

        /// <summary>
        /// Dispatches on the runtime type that Parse returned, because each measure type has its
        /// own GetTwips. A type not listed falls to the last cast and throws InvalidCastException.
        /// </summary>
        private static double GetTwips(object value)
        {
            if (value is ST_UniversalMeasure) return ((ST_UniversalMeasure)value).GetTwips();
            if (value is ST_PositiveUniversalMeasure) return ((ST_PositiveUniversalMeasure)value).GetTwips();
            if (value is ST_SignedTwipsMeasure) return ((ST_SignedTwipsMeasure)value).GetTwips();
            if (value is ST_HpsMeasure) return ((ST_HpsMeasure)value).GetTwips();
            return ((ST_SignedHpsMeasure)value).GetTwips();
        }

        /// <summary>
        /// Same dispatch as GetTwips, over the three types that the EMU rows use.
        /// </summary>
        private static long GetEmus(object value)
        {
            if (value is ST_UniversalMeasure) return ((ST_UniversalMeasure)value).GetEmus();
            if (value is ST_Coordinate) return ((ST_Coordinate)value).GetEmus();
            return ((ST_Coordinate32)value).GetEmus();
        }

        /// <summary>
        /// Relies on each percentage type's implicit conversion to double, which gives plain
        /// percent.
        /// </summary>
        private static double ToPercent(object value)
        {
            if (value is ST_Percentage) return (ST_Percentage)value;
            if (value is ST_FixedPercentage) return (ST_FixedPercentage)value;
            if (value is ST_PositivePercentage) return (ST_PositivePercentage)value;
            return (ST_PositiveFixedPercentage)value;
        }

        /// <summary>
        /// The Parse, TryParse and ToString of one simple type, called the way the namespace definitions call them.
        /// </summary>
        private sealed class SimpleType
        {
            /// <summary>
            /// Takes the attribute text and the conformance class and returns the boxed value; it
            /// throws on text the type refuses.
            /// </summary>
            public Func<string, ST_ConformanceClass, object> Parse;
            /// <summary>
            /// Null for types registered without a TryParse. Otherwise it returns null for text the
            /// type refuses.
            /// </summary>
            public Func<string, ST_ConformanceClass, object> TryParse;
            /// <summary>
            /// The default ignores the conformance class. Entries for types whose text depends on
            /// it replace this default.
            /// </summary>
            public Func<object, ST_ConformanceClass, string> Format = (value, conformance) => value.ToString();
        }

        /// <summary>
        /// Wraps parsers that take only the text and discards the conformance class. Omitting
        /// tryParse leaves TryParse null.
        /// </summary>
        private static SimpleType Of(Func<string, object> parse, Func<string, object> tryParse = null)
        {
            return new SimpleType { Parse = (s, c) => parse(s), TryParse = tryParse == null ? null : (s, c) => tryParse(s) };
        }

        /// <summary>
        /// Keyed by schema type name, which matches the first argument of the theories. An entry
        /// whose Parse is built from TryParse(...).Value accepts only text the type can read,
        /// because a null result throws InvalidOperationException.
        /// </summary>
        private static readonly Dictionary<string, SimpleType> Types = new Dictionary<string, SimpleType>
        {
            { "ST_AdjCoordinate", new SimpleType { Parse = (s, c) => ST_AdjCoordinate.Parse(s), Format = (v, c) => ST_AdjCoordinate.ToString((ST_AdjCoordinate)v) } },
            { "ST_Angle", Of(s => ST_Angle.Parse(s), s => ST_Angle.TryParse(s)) },
            { "ST_Coordinate", Of(s => ST_Coordinate.Parse(s), s => ST_Coordinate.TryParse(s)) },
            { "ST_Coordinate32", Of(s => ST_Coordinate32.Parse(s), s => ST_Coordinate32.TryParse(s)) },
            { "ST_Coordinate32Unqualified", Of(s => ST_Coordinate32Unqualified.Parse(s), s => ST_Coordinate32Unqualified.TryParse(s)) },
            { "ST_DecimalNumber", Of(s => ST_DecimalNumber.Parse(s), s => ST_DecimalNumber.TryParse(s)) },
            { "ST_DecimalNumberOrPercent", new SimpleType { Parse = (s, c) => ST_DecimalNumberOrPercent.TryParse(s, c).Value, Format = (v, c) => ((ST_DecimalNumberOrPercent)v).ToString(c) } },
            { "ST_DrawingElementId", Of(s => ST_DrawingElementId.Parse(s), s => ST_DrawingElementId.TryParse(s)) },
            { "ST_EighthPointMeasure", Of(s => ST_EighthPointMeasure.Parse(s), s => ST_EighthPointMeasure.TryParse(s)) },
            { "ST_FixedAngle", Of(s => ST_FixedAngle.Parse(s), s => ST_FixedAngle.TryParse(s)) },
            { "ST_FixedPercentage", new SimpleType { Parse = (s, c) => ST_FixedPercentage.Parse(s, c), TryParse = (s, c) => ST_FixedPercentage.TryParse(s, c), Format = (v, c) => ((ST_FixedPercentage)v).ToString(c) } },
            { "ST_Guid", Of(s => ST_Guid.Parse(s), s => ST_Guid.TryParse(s)) },
            { "ST_HexColor", Of(s => ST_HexColor.Parse(s), s => ST_HexColor.TryParse(s)) },
            { "ST_HexColorAuto", Of(s => ST_HexColorAuto.Parse(s), s => ST_HexColorAuto.TryParse(s)) },
            { "ST_HexColorRGB", Of(s => ST_HexColorRGB.Parse(s), s => ST_HexColorRGB.TryParse(s)) },
            { "ST_HpsMeasure", Of(s => ST_HpsMeasure.Parse(s), s => ST_HpsMeasure.TryParse(s)) },
            { "ST_LineWidth", Of(s => ST_LineWidth.Parse(s), s => ST_LineWidth.TryParse(s)) },
            { "ST_LongHexNumber", Of(s => ST_LongHexNumber.Parse(s)) },
            { "ST_MeasurementOrPercent", new SimpleType { Parse = (s, c) => ST_MeasurementOrPercent.Parse(s, c), Format = (v, c) => ((ST_MeasurementOrPercent)v).ToString(c) } },
            { "ST_Panose", Of(s => ST_Panose.Parse(s)) },
            { "ST_Percentage", new SimpleType { Parse = (s, c) => ST_Percentage.Parse(s, c), TryParse = (s, c) => ST_Percentage.TryParse(s, c), Format = (v, c) => ((ST_Percentage)v).ToString(c) } },
            { "ST_PointMeasure", Of(s => ST_PointMeasure.Parse(s), s => ST_PointMeasure.TryParse(s)) },
            { "ST_PositiveCoordinate", Of(s => ST_PositiveCoordinate.Parse(s), s => ST_PositiveCoordinate.TryParse(s)) },
            { "ST_PositiveFixedAngle", Of(s => ST_PositiveFixedAngle.Parse(s), s => ST_PositiveFixedAngle.TryParse(s)) },
            { "ST_PositiveFixedPercentage", new SimpleType { Parse = (s, c) => ST_PositiveFixedPercentage.Parse(s, c), TryParse = (s, c) => ST_PositiveFixedPercentage.TryParse(s, c), Format = (v, c) => ((ST_PositiveFixedPercentage)v).ToString(c) } },
            { "ST_PositivePercentage", new SimpleType { Parse = (s, c) => ST_PositivePercentage.Parse(s, c), TryParse = (s, c) => ST_PositivePercentage.TryParse(s, c), Format = (v, c) => ((ST_PositivePercentage)v).ToString(c) } },
            { "ST_PositiveUniversalMeasure", Of(s => ST_PositiveUniversalMeasure.Parse(s), s => ST_PositiveUniversalMeasure.TryParse(s)) },
            { "ST_SignedHpsMeasure", Of(s => ST_SignedHpsMeasure.Parse(s)) },
            { "ST_SignedTwipsMeasure", Of(s => ST_SignedTwipsMeasure.Parse(s)) },
            { "ST_TextFontSize", Of(s => ST_TextFontSize.Parse(s), s => ST_TextFontSize.TryParse(s)) },
            { "ST_TextIndent", Of(s => ST_TextIndent.Parse(s), s => ST_TextIndent.TryParse(s)) },
            { "ST_TextIndentLevelType", Of(s => ST_TextIndentLevelType.Parse(s), s => ST_TextIndentLevelType.TryParse(s)) },
            { "ST_TextMargin", Of(s => ST_TextMargin.Parse(s), s => ST_TextMargin.TryParse(s)) },
            { "ST_TextPoint", Of(s => ST_TextPoint.Parse(s)) },
            { "ST_TextPointUnqualified", Of(s => ST_TextPointUnqualified.Parse(s), s => ST_TextPointUnqualified.TryParse(s)) },
            { "ST_TextScale", new SimpleType { Parse = (s, c) => ST_TextScale.Parse(s, c), TryParse = (s, c) => ST_TextScale.TryParse(s, c), Format = (v, c) => ((ST_TextScale)v).ToString(c) } },
            { "ST_TwipsMeasure", Of(s => ST_TwipsMeasure.Parse(s), s => ST_TwipsMeasure.TryParse(s)) },
            { "ST_UcharHexNumber", Of(s => ST_UcharHexNumber.Parse(s), s => ST_UcharHexNumber.TryParse(s)) },
            { "ST_UniversalMeasure", Of(s => ST_UniversalMeasure.TryParse(s).Value, s => ST_UniversalMeasure.TryParse(s)) },
            { "ST_UnsignedDecimalNumber", Of(s => ST_UnsignedDecimalNumber.TryParse(s).Value) },
            { "ST_UnsignedIntHex", Of(s => ST_UnsignedIntHex.Parse(s), s => ST_UnsignedIntHex.TryParse(s)) },
            { "ST_UnsignedShortHex", Of(s => ST_UnsignedShortHex.Parse(s), s => ST_UnsignedShortHex.TryParse(s)) },
        };

        #endregion // Helpers
    }
}
