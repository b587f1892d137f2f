/*
 * Writes a selector tree back as CSS text through recursive visits that share one
 * SerializationContext. Compound selectors recurse into their parts in source order. Combinators
 * write the left side, the combinator text, then the right side. Pseudo-elements write their base
 * first, groups join their members with ", ", and negation wraps its argument in :not(...).
 * Element, attribute, class, id and language names go through WriteNameEscaped so unusual
 * characters become hex escapes, while keyword parts come from CSSUtilities.ToCSSText. The null
 * element selector and any unhandled selector type write nothing.
 */
using System;
using Infragistics.Documents.Core.CSS.Selectors;

namespace Infragistics.Documents.Core.CSS
{
	internal class SerializationSelectorVisitor : SelectorVisitor
	{
		private readonly SerializationContext _context;

		public SerializationSelectorVisitor(SerializationContext context)
		{
			_context = context;
		}

		public override void DefaultVisit(Selector selector)
		{
		}

		/// <summary>
		/// An empty prefix writes nothing here, so with the caller's "|" the output is e.g. "|p",
		/// the no-namespace form.
		/// </summary>
		private void WriteNamespacePrefix(string prefix)
		{
			if (prefix == "*") // any namespace: '*' itself, not a name
				_context.Writer.Write('*');
			else
				_context.WriteNameEscaped(prefix);
		}

		public override void VisitAttributeSelector(AttributeSelector selector)
		{
			_context.Writer.Write('[');
			// A null prefix omits the namespace part and its "|" entirely, which is different from
			// an empty prefix.
			if (selector.NamespacePrefix != null)
			{
				WriteNamespacePrefix(selector.NamespacePrefix);
				_context.Writer.Write('|');
			}
			_context.WriteNameEscaped(selector.AttributeName);
			// AnyValue writes only "[name]"; any other comparison appends the operator text and a
			// single-quoted value.
			if (selector.Comparison != AttributeValueComparison.AnyValue)
			{
				_context.Writer.Write(CSSUtilities.ToCSSText(selector.Comparison));
				_context.Writer.Write(CSSUtilities.CreateStringLiteral(selector.ConditionalValue, '\''));
			}
			_context.Writer.Write(']');
		}

		public override void VisitClassSelector(ClassSelector selector)
		{
			_context.Writer.Write('.');
			_context.WriteNameEscaped(selector.ClassName);
		}

		public override void VisitDescendantCombinatorSelector(DescendantCombinatorSelector selector)
		{
			selector.AncestorSelector.Accept(this);

			// Nothing is written around the combinator text, so that text alone separates the two
			// sides.
			_context.Writer.Write(CSSUtilities.ToCSSText(selector.Type));

			selector.DescendantSelector.Accept(this);
		}

		public override void VisitDynamicPseudoClassSelector(DynamicPseudoClassSelector selector)
		{
			_context.Writer.Write(':');
			_context.Writer.Write(CSSUtilities.ToCSSText(selector.Type));
		}

		public override void VisitIdSelector(IdSelector selector)
		{
			_context.Writer.Write('#');
			_context.WriteNameEscaped(selector.IdName);
		}

		public override void VisitLangPseudoClassSelector(LangPseudoClassSelector selector)
		{
			_context.Writer.Write(':');
			_context.Writer.Write("lang");
			_context.Writer.Write('(');
			_context.WriteNameEscaped(selector.LangName);
			_context.Writer.Write(')');
		}

		public override void VisitNegationPseudoClassSelector(NegationPseudoClassSelector selector)
		{
			_context.Writer.Write(':');
			_context.Writer.Write("not");
			_context.Writer.Write('(');
			selector.Argument.Accept(this);
			_context.Writer.Write(')');
		}

		public override void VisitNullSingleElementSelector(NullSingleElementSelector selector)
		{
		}

		public override void VisitPseudoElementSelector(PseudoElementSelector selector)
		{
			// The base is written before the "::", giving e.g. "p::before".
			selector.BaseSelector.Accept(this);
			_context.Writer.Write(':');
			_context.Writer.Write(':');
			_context.Writer.Write(CSSUtilities.ToCSSText(selector.Type));
		}

		public override void VisitSelectorGroup(SelectorGroup selector)
		{
			// An empty group writes nothing; otherwise ", " goes only between members.
			if (selector.Selectors.Count == 0)
				return;

			selector.Selectors[0].Accept(this);

			for (int i = 1; i < selector.Selectors.Count; ++i)
			{
				_context.Writer.Write(", ");
				selector.Selectors[i].Accept(this);
			}
		}

		public override void VisitSiblingCombinatorSelector(SiblingCombinatorSelector selector)
		{
			selector.PreviousSelector.Accept(this);

			_context.Writer.Write(CSSUtilities.ToCSSText(selector.Type));

			selector.NextSelector.Accept(this);
		}

		public override void VisitSimpleSelectorSequence(SimpleSelectorSequence selector)
		{
			foreach (SimpleSelector innerSelector in selector.Components)
				innerSelector.Accept(this);
		}

		public override void VisitStructuralPseudoClassSelector(StructuralPseudoClassSelector selector)
		{
			_context.Writer.Write(':');
			_context.Writer.Write(CSSUtilities.ToCSSText(selector.Type));

			// Without an nth expression no parentheses are written, e.g. ":first-child" versus
			// ":nth-child(2n+1)", where the inner text comes from the expression's ToString.
			if (selector.NthExpression != null)
			{
				_context.Writer.Write('(');
				_context.Writer.Write(selector.NthExpression.ToString());
				_context.Writer.Write(')');
			}
		}

		public override void VisitTargetPseudoClassSelector(TargetPseudoClassSelector selector)
		{
			_context.Writer.Write(':');
			_context.Writer.Write("target");
		}

		public override void VisitTypeSelector(TypeSelector selector)
		{
			if (selector.NamespacePrefix != null)
			{
				WriteNamespacePrefix(selector.NamespacePrefix);
				_context.Writer.Write('|');
			}
			_context.WriteNameEscaped(selector.ElementName);
		}

		public override void VisitUIElementStatePseudoClassSelector(UIElementStatePseudoClassSelector selector)
		{
			_context.Writer.Write(':');
			_context.Writer.Write(CSSUtilities.ToCSSText(selector.State));
		}

		public override void VisitUniversalSelector(UniversalSelector selector)
		{
			// A prefix gives e.g. "svg|*"; without one only "*" is written.
			if (selector.NamespacePrefix != null)
			{
				WriteNamespacePrefix(selector.NamespacePrefix);
				_context.Writer.Write('|');
			}
			_context.Writer.Write('*');
		}
	}
}
