/*
 * Holds the raw rule list consumed from a stylesheet, before the rules are converted to typed
 * rules.
 */
using System.Collections.Generic;

namespace Infragistics.Documents.Core.CSS.Parsing
{
	internal class StyleSheetInternal
	{
		public List<RuleInternal> Rules { get; set; }
	}
}
