namespace Infragistics.Documents.Core.CSS.Rules
{
    /// <summary> Identifies the kind of a <see cref="Rule"/>. </summary>
    internal enum RuleType
    {
        /// <summary> A style rule: a selector group and a declaration block. </summary>
        Style,

        /// <summary> An @charset rule. </summary>
        Charset,

        /// <summary> An @import rule. </summary>
        Import,

        /// <summary> An @media rule. </summary>
        Media,

        /// <summary> An @font-face rule. </summary>
        FontFace,

        /// <summary> An @page rule. </summary>
        Page,

        /// <summary> A page margin rule (@top-left, @bottom-center, ...) inside an @page rule. </summary>
        Margin,

        /// <summary> An @namespace rule. </summary>
        Namespace,
    }
}
