/*
 * Builds the full CSSComputedStyle from a context and its cascaded values. The method is virtual,
 * so a subclass can supply a derived style type instead.
 */
using System.Collections.Generic;

namespace Infragistics.Documents.Core.CSS.Cascading
{
    internal class CSSComputedStyleFactory
    {
        #region Methods

        #region Public Methods

        #region CreateComputedStyle

        public virtual CSSComputedStyle CreateComputedStyle(CSSCascadeContext context, Dictionary<string, object> cascadedValues)
        {
            return new CSSComputedStyle(context, cascadedValues);
        }
        #endregion // CreateComputedStyle

        #endregion // Public Methods

        #endregion // Methods
    }
}
