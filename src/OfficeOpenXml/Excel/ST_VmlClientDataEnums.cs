namespace Infragistics.Documents.OfficeOpenXml.Excel
{
    /// <summary>The VML Excel (x:) simple type ST_ObjectType (object type of an x:ClientData element).</summary>
    internal enum ST_ObjectType
    {
        /// <summary>
        /// Names keep the exact casing of the VML tokens, e.g. GBox, RTxt and LineA, rather than
        /// ordinary Pascal case.
        /// </summary>
        Button,
        Checkbox,
        Dialog,
        Drop,
        Edit,
        GBox,
        Label,
        LineA,
        List,
        Movie,
        Note,
        Pict,
        Radio,
        RTxt,
        Scroll,
        Spin,
        Shape,
        Group,
        Rect
    }

    /// <summary>The VML Excel (x:) simple type ST_CF (clipboard format of an x:CF element).</summary>
    internal enum ST_CF
    {
        PictOld,
        Pict,
        Bitmap,
        PictPrint,
        PictScreen
    }
}
