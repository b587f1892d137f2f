/*
 * Identifies the pages an @page rule targets: an optional page name followed by pseudo-classes,
 * rendered by ToString as text like "wide:first". Equality requires the same name, compared
 * case-sensitively, and the same pseudo-classes in the same order. The hash combines only the name
 * and the pseudo-class count, which equal selectors always share.
 */
using System;
using System.Linq;

namespace Infragistics.Documents.Core.CSS
{
	internal class PageSelector
	{
		public readonly string Name;
		public readonly PagePseudoClass[] PagePseudoClasses;

		public PageSelector(params PagePseudoClass[] pagePseudoClasses)
			: this(null, pagePseudoClasses)
		{
		}

		public PageSelector(string name, params PagePseudoClass[] pagePseudoClasses)
		{
			this.Name = name;
			this.PagePseudoClasses = pagePseudoClasses;
		}

		public override bool Equals(object obj)
		{
			PageSelector other = obj as PageSelector;
			if (other != null && string.Equals(this.Name, other.Name, StringComparison.InvariantCulture) && this.PagePseudoClasses.Length == other.PagePseudoClasses.Length)
				return this.PagePseudoClasses.Zip(other.PagePseudoClasses, (a, b) => a == b).All(r => r);
			return false;
		}

		public override int GetHashCode()
		{
			// A null name contributes 0, so an unnamed selector with two pseudo-classes hashes to
			// 2.
			return (this.Name == null ? 0 : this.Name.GetHashCode()) + this.PagePseudoClasses.Length;
		}

		public override string ToString()
		{
			// With no name the result starts empty, so a selector with only First yields ":"
			// followed by that pseudo-class text.
			string selector = this.Name ?? string.Empty;
			for (int i = 0; i < this.PagePseudoClasses.Length; ++i)
				selector += ":" + CSSUtilities.ToCSSText(this.PagePseudoClasses[i]);
			return selector;
		}
	}
}
