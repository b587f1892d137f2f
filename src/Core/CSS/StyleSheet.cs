/*
 * Declares the shared properties of a style sheet as an abstract base with no behavior of its own.
 */
using System;
using System.Text;
using Infragistics.Documents.Core.Html;

namespace Infragistics.Documents.Core.CSS
{
    // http://dev.w3.org/csswg/cssom/#cssstylesheet
    // http://www.codeproject.com/Articles/28787/Introduction-to-Document-Object-Model-DOM?fid=1552074&df=90&mpp=50&sort=Position&spc=None&tid=3587557
    internal abstract class StyleSheet
    {
        #region Properties

        public bool Disabled { get; set; }
        /// <summary>
        /// Encoding, HRef, Media, Title and Type have private setters, so only code inside this
        /// class can assign them. Disabled, OwnerNode and ParentStyleSheet can be set by any
        /// caller.
        /// </summary>
        public Encoding Encoding { get; private set; }
        public string HRef { get; private set; }
        public MediaList Media { get; private set; }
        public HtmlNode OwnerNode { get; set; }
        public StyleSheet ParentStyleSheet { get; set; }
        public string Title { get; private set; }
        public string Type { get; private set; }

        #endregion Properties
    }
}
