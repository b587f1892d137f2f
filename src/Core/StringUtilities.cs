/*
 * Exposes invariant-culture string comparison as one StringComparison constant and two
 * StringComparer instances, one ignoring case and one not, so comparisons that use them give the
 * same result under any current culture.
 */
using System;

namespace Infragistics.Documents.Core
{
    /// <summary>
    /// Culture-invariant string comparison settings shared by the library.
    /// </summary>
    internal static class StringUtilities
    {
        public const StringComparison StringComparisonInvariantCultureIgnoreCase = StringComparison.InvariantCultureIgnoreCase;

        public static readonly StringComparer StringComparerInvariantCultureIgnoreCase = StringComparer.InvariantCultureIgnoreCase;

        public static readonly StringComparer StringComparerInvariantCulture = StringComparer.InvariantCulture;
    }
}
