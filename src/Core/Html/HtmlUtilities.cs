using System;

namespace Infragistics.Documents.Core.Html
{
    /// <summary>
    /// Helpers for names and for the position of an element among its element siblings.
    /// </summary>
    internal static class HtmlUtilities
    {
        #region ParsePrefixedName

        /// <summary>
        /// Splits a name such as "svg:rect" at its first colon.
        /// </summary>
        /// <param name="name">The name, with or without a prefix.</param>
        /// <param name="localName">The part after the colon, or the whole name when it has no colon.</param>
        /// <param name="prefix">The part before the colon, or null when the name has no colon.</param>
        public static void ParsePrefixedName(string name, out string localName, out string prefix)
        {
            // A null name gives localName null and prefix null. Only the first colon splits:
            // "a:b:c" gives prefix "a" and localName "b:c"; ":a" gives an empty prefix.
            int colonIndex = name == null ? -1 : name.IndexOf(':');
            if (colonIndex < 0)
            {
                localName = name;
                prefix = null;
                return;
            }

            prefix = name.Substring(0, colonIndex);
            localName = name.Substring(colonIndex + 1);
        }

        #endregion // ParsePrefixedName

        #region Element Siblings

        /// <summary>
        /// Returns the nearest element before <paramref name="node"/> among its siblings, or null.
        /// </summary>
        public static HtmlNode GetPreviousElementSibling(HtmlNode node)
        {
            // Only element nodes count, so text and comment siblings never affect this or the
            // other sibling helpers.
            return HtmlUtilities.GetElementSibling(node, false, false);
        }

        /// <summary>
        /// Returns a value indicating whether no element comes before <paramref name="node"/> among its siblings.
        /// </summary>
        public static bool IsFirst(HtmlNode node)
        {
            return HtmlUtilities.GetElementSibling(node, false, false) == null;
        }

        /// <summary>
        /// Returns a value indicating whether no element comes after <paramref name="node"/> among its siblings.
        /// </summary>
        public static bool IsLast(HtmlNode node)
        {
            return HtmlUtilities.GetElementSibling(node, true, false) == null;
        }

        /// <summary>
        /// Returns a value indicating whether no element of the same name comes before <paramref name="node"/> among its siblings.
        /// </summary>
        public static bool IsFirstOfType(HtmlNode node)
        {
            return HtmlUtilities.GetElementSibling(node, false, true) == null;
        }

        /// <summary>
        /// Returns a value indicating whether no element of the same name comes after <paramref name="node"/> among its siblings.
        /// </summary>
        public static bool IsLastOfType(HtmlNode node)
        {
            return HtmlUtilities.GetElementSibling(node, true, true) == null;
        }

        /// <summary>
        /// Returns the 1-based position of <paramref name="node"/> among its element siblings, counted from the first.
        /// </summary>
        public static int Get1BasedIndexFromStart(HtmlNode node)
        {
            return HtmlUtilities.Get1BasedIndex(node, false, false);
        }

        /// <summary>
        /// Returns the 1-based position of <paramref name="node"/> among its element siblings, counted from the last.
        /// </summary>
        public static int Get1BasedIndexFromEnd(HtmlNode node)
        {
            return HtmlUtilities.Get1BasedIndex(node, true, false);
        }

        /// <summary>
        /// Returns the 1-based position of <paramref name="node"/> among its element siblings of the same name, counted from the first.
        /// </summary>
        public static int Get1BasedIndexOfTypeFromStart(HtmlNode node)
        {
            return HtmlUtilities.Get1BasedIndex(node, false, true);
        }

        /// <summary>
        /// Returns the 1-based position of <paramref name="node"/> among its element siblings of the same name, counted from the last.
        /// </summary>
        public static int Get1BasedIndexOfTypeFromEnd(HtmlNode node)
        {
            return HtmlUtilities.Get1BasedIndex(node, true, true);
        }

        /// <summary>
        /// forward walks toward the end, so it counts the siblings after the node and gives the
        /// index from the end. For element siblings a, b, c, b gets 2 from either side and c gets 3
        /// from the start and 1 from the end.
        /// </summary>
        private static int Get1BasedIndex(HtmlNode node, bool forward, bool sameType)
        {
            int index = 1;
            // Each step resumes from the sibling just found, so one count is a single pass over
            // the siblings. With sameType, each step compares against the found sibling's name,
            // which already matched the node's name ignoring case.
            for (HtmlNode sibling = HtmlUtilities.GetElementSibling(node, forward, sameType);
                sibling != null;
                sibling = HtmlUtilities.GetElementSibling(sibling, forward, sameType))
            {
                index++;
            }

            return index;
        }

        /// <summary>
        /// node must not be null. The node's own name is the type, compared ordinally ignoring
        /// case, so "P" and "p" are the same type. A node with no siblings in that direction gives
        /// null.
        /// </summary>
        private static HtmlNode GetElementSibling(HtmlNode node, bool forward, bool sameType)
        {
            for (HtmlNode sibling = forward ? node.NextSibling : node.PreviousSibling;
                sibling != null;
                sibling = forward ? sibling.NextSibling : sibling.PreviousSibling)
            {
                if (sibling.NodeType != HtmlNodeType.Element)
                    continue;

                if (!sameType || string.Equals(sibling.OriginalName, node.OriginalName, StringComparison.OrdinalIgnoreCase))
                    return sibling;
            }

            return null;
        }

        #endregion // Element Siblings
    }
}
