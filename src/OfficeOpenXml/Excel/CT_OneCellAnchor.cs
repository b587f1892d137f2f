namespace Infragistics.Documents.OfficeOpenXml.Excel
{
    using Infragistics.Documents.OfficeOpenXml.Core;

    /// <summary>
    /// Anchor element that positions the anchor within a cell depending on the location 
    /// of the marker and size of the image or chart.
    /// This element is a one cell anchor of a graphic object. Therefore, the graphic object moves 
    /// with cells, but its size shall remain the same.
    /// </summary>
    /// <seealso cref="Infragistics.Documents.OfficeOpenXml.Excel.EG_Anchor" />
    internal class CT_OneCellAnchor : EG_Anchor
    {
        /// <summary>
        /// Gets or sets the from element specifies the position of the marker of this anchor.
        /// </summary>
        public CT_Marker From
        {
            // Only the start marker is stored. The size comes from Ext, so the object moves with
            // its cell but keeps its extent.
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
        /// Routes to VisitCT_OneCellAnchor. The visitor interface must keep a matching method for
        /// every EG_Anchor subclass that overrides Accept.
        /// </summary>
        public override TResult Accept<TArg, TResult>(IEG_AnchorVisitor<TArg, TResult> visitor, TArg argument = default(TArg))
        {
            return visitor.VisitCT_OneCellAnchor(this, argument);
        }

        #endregion EG_Anchor

    }
}
