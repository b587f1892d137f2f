using System;
using System.IO;

namespace Infragistics.Documents.Core.CSS.Rules
{
    /// <summary> A CSS rule that imports a style sheet. </summary>
    internal sealed class ImportRule : Rule
    {
        /// <summary> The literal text at the start of the rule. </summary>
        public const string RuleName = "import";

        /// <summary>
        /// Initializes a new <see cref="ImportRule"/>.
        /// </summary>
        /// <param name="href">An string containing the URI of the style sheet to be imported.</param>
        /// <param name="media">The <see cref="MediaList"/> indicating the intended destination medium for style information.</param>
        /// <param name="styleSheet">[Optional] The loaded style sheet associated with the HRef.</param>
        public ImportRule(string href, MediaList media, CSSStyleSheet styleSheet = null)
        {
            this.HRef = href;
            this.Media = media;
            // StyleSheet may start as null and is filled in by LoadStyleSheet.
            this.StyleSheet = styleSheet;
        }

        /// <inheritdoc />
        public override void Accept(RuleVisitor visitor)
        {
            visitor.VisitImportRule(this);
        }

        /// <inheritdoc />
        public override bool CanStyleElements
        {
            // An imported sheet may contain style rules, so this rule can affect elements.
            get { return true; }
        }

        /// <inheritdoc />
        public override bool IsEquivalentTo(Rule other)
        {
            ImportRule rule = other as ImportRule;
            // HRef is compared case-insensitively under the invariant culture, and two null HRefs
            // match; Media must also be equivalent.
            return rule != null && 
                   string.Equals(this.HRef, rule.HRef, StringUtilities.StringComparisonInvariantCultureIgnoreCase) && 
                   this.Media.IsEquivalentTo(rule.Media);
        }

        /// <summary>
        /// Reads in the CSS style sheet data from the url specified in the <see cref="HRef"/> property.
        /// </summary>
        /// <param name="owningStyleSheet">The CSS style sheet that contains the rule.</param>
        /// <param name="sourcePath">The path of a file that may be used as the base to find related files. This value may be null.</param>
        /// <param name="baseUri">The base <see cref="Uri"/> from which to resolve relative URIs. This value may be null.</param>
        public void LoadStyleSheet(CSSStyleSheet owningStyleSheet, string sourcePath, Uri baseUri = null)
        {
            // If the rule has no URL, then we're done; 
            // leave the StyleSheet property as null.
            if (this.HRef == null)
            {
                return;
            }

            // The lookup sets fullPath, which becomes the parse context's FilePath for the
            // imported sheet.
            string fullPath;
            // The using block disposes the stream on every exit below, including the early
            // returns. Each successful call replaces StyleSheet and appends another entry to
            // ImportedStyleSheets.
            using (Stream fileStream = Utilities.TryGetFileStream(sourcePath, this.HRef, out fullPath))
            {
                // If we could not get the stream from the URL, then we're done. 
                // Leave the StyleSheet property as null.
                if (fileStream == null)
                {
                    return;
                }

                // We need to parse the CSS text to get the CSS style sheets...
                this.StyleSheet = Parsing.StyleSheetParser.ParseCSSStyleSheet(
                    new ParseContext { ReferringStyleSheet = owningStyleSheet, FilePath = fullPath },
                    fileStream,
                    baseUri);

                // If the parser failed to parse the file then we're done. 
                // Leave the StyleSheet property as null.
                if (this.StyleSheet == null)
                {
                    // On this path the sheet is neither linked back to this rule nor added to
                    // ImportedStyleSheets.
                    return;
                }

                // Set the owner rule of the new style sheet.
                this.StyleSheet.OwnerRule = this;

                // Set the parent style sheet of the new style sheet.
                this.StyleSheet.ParentStyleSheet = owningStyleSheet;

                // We need to add this CSS style sheet to the collection of imported style sheets.
                owningStyleSheet.ImportedStyleSheets.Add(this.StyleSheet);
            }
        }

        #region Properties

        /// <summary>
        /// Is RelativePath pointing to the absolute Url if originated as URI ("url(path/to/file)")
        /// or if originated as string then it may be either absolute or relative (UNC share or drive path)
        /// </summary>
        public string HRef { get; private set; }

        /// <summary> The medium list of the rule. </summary>
        public MediaList Media { get; private set; }

        /// <summary> The cache of the loaded stylesheet. </summary>
        public CSSStyleSheet StyleSheet { get; private set; }

        /// <inheritdoc />
        public override RuleType Type
        {
            get { return RuleType.Import; }
        }

        #endregion
    }
}
