namespace Infragistics.Documents.OfficeOpenXml.Excel
{
    /// <summary>
    /// Visits each kind of anchor of a spreadsheet drawing (EG_Anchor).
    /// </summary>
    /// <typeparam name="TArg">The type of the argument passed to each visit.</typeparam>
    /// <typeparam name="TResult">The type of the result of each visit.</typeparam>
    internal interface IEG_AnchorVisitor<TArg, TResult>
    {
        /// <summary>
        /// There is one method per anchor kind, so a new kind needs a method here and in every
        /// implementation.
        /// </summary>
        TResult VisitCT_AbsoluteAnchor(CT_AbsoluteAnchor value, TArg argument);

        TResult VisitCT_OneCellAnchor(CT_OneCellAnchor value, TArg argument);

        TResult VisitCT_TwoCellAnchor(CT_TwoCellAnchor value, TArg argument);
    }
}
