namespace Infragistics.Documents.OfficeOpenXml.Excel
{
    using Infragistics.Documents.OfficeOpenXml.Core;

    /// <summary>
    /// Absolute anchor element in DML chartsheet space; there is no concept of columns, 
    /// rows here and the anchor is positioned based upon the absolute position within the 
    /// spreadsheet.
    /// </summary>
    /// <seealso cref="Infragistics.Documents.OfficeOpenXml.Excel.EG_Anchor" />
    internal class CT_AbsoluteAnchor : EG_Anchor
    {
        /// <summary>
        /// Gets or sets the pos element specifies the absolute position of this anchor within the client sheet.
        /// </summary>
        public CT_Point2D Pos
        {
            // No initializer is given, so Pos holds default(CT_Point2D) until a reader or caller
            // assigns it. Ext below follows the same rule.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the ext element specifies the size of this anchor within the client sheet.
        /// </summary>
        public CT_PositiveSize2D Ext
        {
            get;
            set;
        }

        #region EG_Anchor

        /// <summary>
        /// This is double dispatch: the visitor gets this instance as its concrete type, so callers
        /// handle each anchor kind without type tests. If argument is omitted, default(TArg) is
        /// passed, which is null for reference types.
        /// </summary>
        public override TResult Accept<TArg, TResult>(IEG_AnchorVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
        {
            return visitor.VisitCT_AbsoluteAnchor(this, argument);
        }

        #endregion EG_Anchor

    }
}
