using System;
using System.Globalization;

namespace Infragistics.Documents.Core.Packaging
{
    /// <summary>
    /// Helpers for package metadata, such as the W3CDTF dates of the core properties (dcterms:created, modified).
    /// </summary>
    internal static class PackageUtilities
    {
        #region Constants

        // The W3CDTF profile of ISO 8601 (http://www.w3.org/TR/NOTE-datetime): year, year and month, complete date,
        // or complete date with hours and minutes, seconds and fractions of a second, each time with a time zone.
        private static readonly string[] W3CDTFFormats = new string[]
        {
            "yyyy",
            "yyyy-MM",
            "yyyy-MM-dd",
            "yyyy-MM-ddTHH:mmK",
            "yyyy-MM-ddTHH:mm:ssK",
            "yyyy-MM-ddTHH:mm:ss.FFFFFFFK",
        };

        #endregion // Constants

        #region DateTimeToW3CDTFValue

        /// <summary>
        /// Writes a date as a W3CDTF value in UTC, e.g. "2000-11-15T16:04:05Z". A date of unspecified kind is taken
        /// as UTC.
        /// </summary>
        public static string DateTimeToW3CDTFValue(DateTime value)
        {
            // Only Local dates are converted. Utc and Unspecified dates are written with their
            // clock time as it stands, so Unspecified counts as UTC.
            if (value.Kind == DateTimeKind.Local)
                value = value.ToUniversalTime();

            // The format has no fractions, so 16:04:05.9 is written as "16:04:05Z".
            return value.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "Z";
        }

        #endregion // DateTimeToW3CDTFValue

        #region ParseW3CDTFValue

        /// <summary>
        /// Parses a W3CDTF value into a UTC date. A value without a time zone is taken as UTC.
        /// </summary>
        /// <exception cref="FormatException">The value is not a W3CDTF date.</exception>
        public static DateTime ParseW3CDTFValue(string value)
        {
            // value must not be null, and surrounding whitespace is ignored. AssumeUniversal reads
            // a value without a zone as UTC, e.g. "2000" as 2000-01-01 00:00 UTC.
            // AdjustToUniversal converts offsets, e.g. "2000-11-15T18:04+02:00" becomes 16:04 UTC.
            return DateTime.ParseExact(value.Trim(), W3CDTFFormats, CultureInfo.InvariantCulture,
                DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
        }

        #endregion // ParseW3CDTFValue
    }
}
