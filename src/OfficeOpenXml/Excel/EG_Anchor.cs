/*
 * Base for anchors: holds client data and owned shapes, and dispatches to a visitor method chosen
 * by the concrete anchor type.
 */
namespace Infragistics.Documents.OfficeOpenXml.Excel
{
    internal abstract class EG_Anchor : Core.IShapesOwner
    {
        public CT_AnchorClientData ClientData { get; set; }

        public System.Collections.Generic.List<Core.IGraphicalObjectContent> Shapes { get; } = new System.Collections.Generic.List<Core.IGraphicalObjectContent>();

        /// <summary>
        /// Ignores documentManager; appends without any duplicate check.
        /// </summary>
        public void AddShape(Core.OfficeDocumentManager documentManager, Core.IGraphicalObjectContent shape) => this.Shapes.Add(shape);

        public abstract TResult Accept<TArg, TResult>(IEG_AnchorVisitor<TArg, TResult> visitor, TArg argument = default(TArg));
    }
}
