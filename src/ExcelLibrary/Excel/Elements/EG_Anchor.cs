namespace Infragistics.Documents.OfficeOpenXml.Excel
{
    internal abstract class EG_Anchor
    {
        public CT_AnchorClientData ClientData { get; set; }

        public abstract TResult Accept<TArg, TResult>(IEG_AnchorVisitor<TArg, TResult> visitor, TArg argument = default(TArg));
    }
}
