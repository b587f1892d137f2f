namespace Infragistics.Documents.OfficeOpenXml.Excel
{
    /// <summary>
    /// Anchor element that positions the two corners of the anchor within a cell depending 
    /// on the location of each respective marker and the size of the image or chart. 
    /// This element is a two cell anchor of a graphic object. Therefore, the 
    /// anchor will move with its corners.
    /// </summary>
    /// <seealso cref="Infragistics.Documents.OfficeOpenXml.Excel.EG_Anchor" />
    internal class CT_TwoCellAnchor : EG_Anchor
    {
        /// <summary>
        /// Gets or sets the editAs attribute specifies how this anchor behaves when any cells between the two anchor cells are changed—i.e. inserted or deleted—or the sheet is altered as well.
        /// </summary>
        public ST_EditAs EditAs
        {
            // Holds default(ST_EditAs) until assigned. editAs decides how From and To react when
            // cells between them are inserted or deleted.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the from element specifies the position of the first marker of this anchor. 
        /// </summary>
        public CT_Marker From
        {
            // From and To are separate markers. Nothing in this class orders them, so any rule
            // that To lies after From is left to the code that fills them.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the to specifies the position of the second marker of this anchor.
        /// </summary>
        public CT_Marker To
        {
            get;
            set;
        }

        #region EG_Anchor

        /// <summary>
        /// Routes to VisitCT_TwoCellAnchor, so the visitor sees the two-marker form and can read
        /// EditAs, From and To together.
        /// </summary>
        public override TResult Accept<TArg, TResult>(IEG_AnchorVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
        {
            return visitor.VisitCT_TwoCellAnchor(this, argument);
        }

        #endregion EG_Anchor

    }
}
