/*
 * Writes CSS rules back out as text by visiting each rule type and emitting its at-keyword,
 * prelude and body through one shared SerializationContext. The @media and @page blocks write
 * their inner rules by re-entering this visitor one indent level deeper, then restore the level
 * before the closing brace. Style rules hand their selector to a SerializationSelectorVisitor that
 * writes to the same context and then write their declarations. Rule types without a Visit
 * override fall to DefaultVisit and write nothing.
 */
using System.IO;
using System.Linq;
using System.Text;
using Infragistics.Documents.Core.CSS.Rules;

namespace Infragistics.Documents.Core.CSS
{
	internal class SerializationRuleVisitor : RuleVisitor
	{
		private readonly SerializationContext _context;
		private readonly SerializationSelectorVisitor _selectorVisitor;

		public SerializationRuleVisitor(SerializationContext context)
		{
			_context = context;
			_selectorVisitor = new SerializationSelectorVisitor(_context);
		}

		public override void DefaultVisit(Rule rule)
		{
		}

		public override void VisitCharsetRule(CharsetRule rule)
		{
			string charsetText = string.Format("@charset \"{0}\";", rule.Encoding);
			StreamWriter charsetWriter = _context.Writer as StreamWriter;
			if (charsetWriter != null)
			{
				// CharsetRule is special since the rule must start at the very first character of the stream. If differences between actual
				// encoding (i.e. ASCII) and encoding in charset rule arise, after deserialization (with correct encoding) and serialization
				// we will have actual encoding which is different from encoding in charset rule... so we should explicitly use ASCII.
				byte[] charsetTextBytes = Encoding.ASCII.GetBytes(charsetText);
				charsetWriter.BaseStream.Write(charsetTextBytes, 0, charsetTextBytes.Length);
			}
			else
			{
				// Writers that are not StreamWriters, such as a StringWriter, receive the text
				// normally, with the current indentation.
				_context.WriteIndent();
				_context.Writer.Write(charsetText);
			}
		}

		public override void VisitFontFaceRule(FontFaceRule rule)
		{
			_context.WriteIndent();
			_context.Writer.Write('@');
			_context.Writer.Write("font-face");
			_context.Writer.Write(' ');
			rule.Style.Serialize(_context, true);
		}

		public override void VisitImportRule(ImportRule rule)
		{
			_context.WriteIndent();

			_context.Writer.Write('@');
			_context.Writer.Write("import");
			_context.Writer.Write(' ');

			// The href is written as a single-quoted CSS string literal, followed by the media
			// list, e.g. "@import 'print.css' print;".
			_context.Writer.Write(CSSUtilities.CreateStringLiteral(rule.HRef, '\''));
			_context.Writer.Write(' ');
			rule.Media.Serialize(_context);
			_context.Writer.Write(';');
		}

		public override void VisitMarginRule(MarginRule rule)
		{
			_context.WriteIndent();
			_context.Writer.Write('@');
			_context.Writer.Write(rule.Name);
			_context.Writer.Write(' ');
			rule.Style.Serialize(_context, true);
		}

		public override void VisitMediaRule(MediaRule rule)
		{
			_context.WriteIndent();
			_context.Writer.Write('@');
			_context.Writer.Write("media");
			_context.Writer.Write(' ');
			rule.Media.Serialize(_context);
			_context.Writer.Write(" {");
			_context.Writer.WriteLine();

			// Inner rules are written one level deeper. The Unindent below must follow so the
			// closing brace and later sibling rules return to the outer depth.
			_context.Indent();

			foreach (Rule innerRule in rule.Rules)
				innerRule.Accept(this);

			_context.Writer.WriteLine();
			_context.Unindent();
			_context.WriteIndent();
			_context.Writer.WriteLine('}');
		}

		public override void VisitNamespaceRule(NamespaceRule rule)
		{
			_context.WriteIndent();
			_context.Writer.Write('@');
			_context.Writer.Write("namespace");
			_context.Writer.Write(' ');

			// The prefix is optional; without it the rule declares the default namespace and only
			// the quoted URI follows.
			if (!string.IsNullOrEmpty(rule.Prefix))
			{
				_context.WriteNameEscaped(rule.Prefix);
				_context.Writer.Write(' ');
			}

			_context.Writer.Write(CSSUtilities.CreateStringLiteral(rule.NamespaceUri, '\''));
			_context.Writer.Write(';');
		}

		public override void VisitPageRule(PageRule rule)
		{
			_context.WriteIndent();

			_context.Writer.Write('@');
			_context.Writer.Write("page");
			_context.Writer.Write(' ');

			if (rule.PageSelectors.Count != 0)
			{
				// string.Join uses each PageSelector's ToString, giving e.g. "@page :first,
				// wide:left {".
				_context.Writer.Write(string.Join(", ", rule.PageSelectors));
				_context.Writer.Write(' ');
			}

			_context.Writer.Write('{');
			_context.Writer.WriteLine();

			_context.Indent();

			// The page's own declarations are written before any nested rules inside the same
			// braces.
			rule.Style.Serialize(_context, false);

			foreach (Rule innerRule in rule.Rules)
				innerRule.Accept(this);

			_context.Writer.WriteLine();
			_context.Unindent();

			_context.WriteIndent();
			_context.Writer.WriteLine('}');
		}

		public override void VisitStyleRule(StyleRule rule)
		{
			_context.WriteIndent();
			// The selector text is written first at the current indent, and the declarations
			// follow it.
			rule.Selector.Accept(_selectorVisitor);

			rule.Style.Serialize(_context, true);
		}
	}
}
