/*
 * Static helpers used across the library: exception and range helpers, hex digit parsing,
 * rounding, a stable merge sort and reading a file named by an href. Most members are thin
 * wrappers over .NET calls. The static constructor registers the code-page provider before any
 * member runs, so EncodingGetEncoding can return code pages outside the built-in set.
 * TryGetFileStream is the one member that touches the file system, and it turns the expected path
 * and I/O errors into a null result instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace Infragistics.Documents.Core
{
    /// <summary>
    /// General helper methods shared by the CSS and the Office Open XML code.
    /// </summary>
    internal static class Utilities
    {
        #region Constructor

        static Utilities()
        {
            // Code pages such as Windows-1252 are not built into .NET: register the provider once.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        #endregion // Constructor

        #region CreateFormatException

        /// <summary>
        /// The message names the type by its short name, e.g. CreateFormatException&lt;int&gt;("x")
        /// gives "The value 'x' is not a valid Int32."; the exception is returned for the caller to
        /// throw.
        /// </summary>
        public static FormatException CreateFormatException<T>(string value)
        {
            return new FormatException(string.Format(CultureInfo.InvariantCulture,
                "The value '{0}' is not a valid {1}.", value, typeof(T).Name));
        }

        #endregion // CreateFormatException

        #region EncodingGetEncoding

        /// <summary>
        /// Relies on the provider registered by the static constructor, which has run by the time
        /// this member is reached; a code page that no provider knows still makes
        /// Encoding.GetEncoding throw.
        /// </summary>
        public static Encoding EncodingGetEncoding(int codepage)
        {
            return Encoding.GetEncoding(codepage);
        }

        #endregion // EncodingGetEncoding

        #region EncodingGetWebName

        public static string EncodingGetWebName(Encoding encoding)
        {
            return encoding.WebName;
        }

        #endregion // EncodingGetWebName

        #region ForEach

        public static void ForEach<T>(IEnumerable<T> items, Action<T> action)
        {
            foreach (T item in items)
                action(item);
        }

        #endregion // ForEach

        #region GetAssemblyFromType

        public static Assembly GetAssemblyFromType(Type type)
        {
            return type.Assembly;
        }

        #endregion // GetAssemblyFromType

        #region GetHexValue

        /// <summary>
        /// Maps one hex digit of either case to 0 to 15: '7' gives 7, 'b' and 'B' give 11.
        /// IsHexDigit accepts exactly the same characters, so checking it first avoids the
        /// exception.
        /// </summary>
        public static int GetHexValue(char c)
        {
            if (c >= '0' && c <= '9')
                return c - '0';

            if (c >= 'a' && c <= 'f')
                return c - 'a' + 10;

            if (c >= 'A' && c <= 'F')
                return c - 'A' + 10;

            throw new ArgumentOutOfRangeException("c", c, "The character is not a hexadecimal digit.");
        }

        #endregion // GetHexValue

        #region GetString

        public static string GetString(string name)
        {
            return SR.GetString(name);
        }

        #endregion // GetString

        #region IsHexDigit

        public static bool IsHexDigit(char c)
        {
            return (c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F');
        }

        #endregion // IsHexDigit

        #region MidpointRoundingAwayFromZero

        /// <summary>
        /// Unlike the default Math.Round, which rounds halves to even (2.5 gives 2), halves go away
        /// from zero here: 2.5 gives 3 and -2.5 gives -3.
        /// </summary>
        public static double MidpointRoundingAwayFromZero(double value)
        {
            return Math.Round(value, MidpointRounding.AwayFromZero);
        }

        #endregion // MidpointRoundingAwayFromZero

        #region SortMergeGeneric

        /// <summary>
        /// Sorts the list with a merge sort, which is stable: items that compare equal keep their order.
        /// </summary>
        public static void SortMergeGeneric<T>(List<T> list, IComparer<T> comparer)
        {
            // A list of zero or one item is already sorted and is left untouched.
            if (list.Count < 2)
                return;

            // Sorting works on a copy array and a scratch buffer of the same length, then writes
            // the result back into the list in place.
            T[] items = list.ToArray();
            T[] buffer = new T[items.Length];
            SortMergeGenericHelper(items, buffer, 0, items.Length, comparer);

            for (int i = 0; i < items.Length; i++)
                list[i] = items[i];
        }

        private static void SortMergeGenericHelper<T>(T[] items, T[] buffer, int start, int end, IComparer<T> comparer)
        {
            // Sorts the half-open range [start, end); a range of one item is already sorted.
            if (end - start < 2)
                return;

            // Example: start 0 and end 5 give middle 2, so [0, 2) and [2, 5) are sorted first and
            // then merged.
            int middle = (start + end) / 2;
            SortMergeGenericHelper(items, buffer, start, middle, comparer);
            SortMergeGenericHelper(items, buffer, middle, end, comparer);

            int left = start;
            int right = middle;
            for (int i = start; i < end; i++)
            {
                // Taking the left item when the comparer returns 0 is what keeps equal items in
                // their original order; once one run is used up, the rest comes from the other.
                if (right >= end || (left < middle && comparer.Compare(items[left], items[right]) <= 0))
                    buffer[i] = items[left++];
                else
                    buffer[i] = items[right++];
            }

            // Copies the merged run back so the enclosing merge sees this range sorted; the buffer
            // is shared, but each call only writes its own range.
            Array.Copy(buffer, start, items, start, end - start);
        }

        #endregion // SortMergeGeneric

        #region TryGetFileStream

        /// <summary>
        /// Opens the file that <paramref name="href"/> names, resolved against the folder of <paramref name="sourcePath"/>,
        /// and returns a seekable stream over it, or null when it cannot be found or read.
        /// </summary>
        public static Stream TryGetFileStream(string sourcePath, string href, out string fullPath)
        {
            // fullPath starts as null, but after the path is resolved it keeps its value even when
            // null is returned later.
            fullPath = null;
            if (string.IsNullOrEmpty(href))
                return null;

            try
            {
                Uri uri;
                if (Uri.TryCreate(href, UriKind.Absolute, out uri))
                {
                    // Absolute URIs that are not file URIs, such as http ones, are not fetched.
                    if (!uri.IsFile)
                        return null;

                    fullPath = uri.LocalPath;
                }
                else
                {
                    // Escapes are decoded and any query or fragment is cut, so
                    // "my%20sheet.css?v=2#top" becomes "my sheet.css".
                    string path = Uri.UnescapeDataString(href);
                    int queryIndex = path.IndexOfAny(new char[] { '?', '#' });
                    if (queryIndex >= 0)
                        path = path.Substring(0, queryIndex);

                    // A relative href is taken relative to the folder of sourcePath; with no
                    // sourcePath, Path.GetFullPath resolves it against the current directory.
                    string directory = string.IsNullOrEmpty(sourcePath) ? null : Path.GetDirectoryName(Path.GetFullPath(sourcePath));
                    fullPath = Path.GetFullPath(directory == null ? path : Path.Combine(directory, path));
                }

                if (!File.Exists(fullPath))
                    return null;

                // The whole file is read at once, so the file is closed on return and the caller
                // owns a seekable in-memory stream.
                return new MemoryStream(File.ReadAllBytes(fullPath));
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException || ex is UriFormatException)
            {
                // Only the listed path, URI and I/O exceptions become null; any other exception
                // propagates to the caller.
                return null;
            }
        }

        #endregion // TryGetFileStream

        #region VerifyValueInRange

        /// <summary>
        /// Both bounds are inclusive, so minValue and maxValue themselves pass; T only supplies the
        /// type name in the exception message.
        /// </summary>
        public static void VerifyValueInRange<T>(double value, string paramName, double minValue, double maxValue)
        {
            if (value < minValue || value > maxValue)
            {
                throw new ArgumentOutOfRangeException(paramName, value, string.Format(CultureInfo.InvariantCulture,
                    "The value of a {0} must be between {1} and {2}.", typeof(T).Name, minValue, maxValue));
            }
        }

        #endregion // VerifyValueInRange
    }
}
