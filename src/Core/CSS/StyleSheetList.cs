/*
 * Keeps style sheets in a list in insertion order and exposes them for enumeration, counting and
 * access by index.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Documents.Core.CSS
{
    // http://www.codeproject.com/Articles/28787/Introduction-to-Document-Object-Model-DOM?fid=1552074&df=90&mpp=50&sort=Position&spc=None&tid=3587557
    // http://help.dottoro.com/ljvmceao.php
    // http://dev.w3.org/csswg/cssom/#stylesheetlist
    // http://stackoverflow.com/questions/21400764/remove-css-style-sheet-from-document
    internal class StyleSheetList : IEnumerable<StyleSheet>
    {
        #region Constructors

        public StyleSheetList()
        {
            _styleSheets = new List<StyleSheet>();
        }

        #endregion Constructors

        #region Interfaces Implementation - IEnumerable

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _styleSheets.GetEnumerator();
        }

        #endregion Interfaces Implementation - IEnumerable

        #region Public Methods

        /// <summary>
        /// Appends without any checks, so null entries and repeated sheets are stored as given.
        /// </summary>
        public void Add(StyleSheet styleSheet)
        {
            _styleSheets.Add(styleSheet);
        }

        /// <summary>
        /// The enumerator comes straight from the backing list, so calling Add during an
        /// enumeration makes that enumeration throw.
        /// </summary>
        public IEnumerator<StyleSheet> GetEnumerator()
        {
            return _styleSheets.GetEnumerator();
        }

        #endregion Public Methods

        #region Properties

        [NotNull]
        public int Count
        {
            get { return _styleSheets.Count; }
        }

        /// <summary>
        /// The index must be between 0 and Count - 1, or the backing list throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public StyleSheet this[int index]
        {
            get { return _styleSheets[index]; }
        }

        #endregion Properties

        #region Fields

        [NotNull]
        private readonly List<StyleSheet> _styleSheets;

        #endregion Fields
    }
}
