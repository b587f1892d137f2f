using System;

using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Excel
{
    /// <summary>
    /// The VML boolean of the x: client data elements (ECMA-376 Part 4): "True" or "t", "False" or "f",
    /// and a blank value, which means true (an empty &lt;x:Visible/&gt; element shows the object).
    /// </summary>
    internal struct ST_TrueFalseBlank
    {
        public static bool ParseBool(string value)
        {
            switch (value)
            {
                // Null is treated the same as the blank value, so an absent or empty value reads
                // as true.
                case null:
                case "":
                case "True":
                case "t":
                    return true;

                case "False":
                case "f":
                    return false;

                default:
                    // Any other spelling throws a format exception instead of falling back. This
                    // includes lowercase "true" and "false".
                    throw Utilities.CreateFormatException<ST_TrueFalseBlank>(value);
            }
        }

        /// <summary>
        /// Returns the text of the value: blank for true (the element is written empty), "False" for false.
        /// </summary>
        public static string ToString(bool value)
        {
            // True is written blank, not "True". ParseBool reads blank back as true, so a round
            // trip keeps the value.
            return value ? string.Empty : "False";
        }
    }
}
