/*
 * Represents one media query, made of an optional qualifier, a media type and a list of feature
 * expressions, and both evaluates it and writes it. IsMediaAllowed first requires the type to
 * match the context (All matches any type, Unknown matches none) and every expression to hold. For
 * a Not query it then inverts that result. Serialize writes text such as "not screen and
 * (min-width: 600px)".
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Documents.Core.CSS
{
	internal class MediaQuery
	{
		public static readonly MediaQuery AllQuery;
		public const string AndTextLower = "and";
		public static readonly MediaQuery InvalidQuery;

		static MediaQuery()
		{
			AllQuery = new MediaQuery(MediaQueryQualifier.None, MediaType.All, new List<MediaQueryExpression>());
			// "not all" with no expressions: the helper returns true for every context, and Not
			// inverts it, so this query never matches.
			InvalidQuery = new MediaQuery(MediaQueryQualifier.Not, MediaType.All, new List<MediaQueryExpression>());
		}

		public MediaQuery(MediaQueryQualifier qualifier, MediaType type, List<MediaQueryExpression> expressions)
		{
			this.Qualifier = qualifier;
			this.Type = type;
			this.Expressions = expressions;
		}

		public List<MediaQueryExpression> Expressions { get; private set; }
		public MediaQueryQualifier Qualifier { get; private set; }
		public MediaType Type { get; private set; }

		public bool IsEquivalentTo(MediaQuery other)
		{
			if (Qualifier == other.Qualifier && Type == other.Type && Expressions.Count == other.Expressions.Count)
				return Expressions.Zip(other.Expressions, (a, b) => a.IsEquivalentTo(b)).All(r => r);
			return false;
		}

		public bool IsMediaAllowed(MediaContext context)
		{
			bool allowed = IsMediaAllowedHelper(context);

			// The qualifier is applied to the whole conjunction, so "not screen and (color)" is
			// true whenever either part fails.
			if (this.Qualifier == MediaQueryQualifier.Not)
				return !allowed;

			return allowed;
		}

		private bool IsMediaAllowedHelper(MediaContext context)
		{
			if (this.Type == MediaType.Unknown)
				return false;
			// All matches any context type; any other type must equal the context's type exactly.
			if (Type != MediaType.All && this.Type != context.Type)
				return false;

			foreach (MediaQueryExpression expression in Expressions)
				if (!expression.IsMediaAllowed(context))
					return false;

			return true;
		}

		public void Serialize(SerializationContext context)
		{
			if (this.Qualifier != MediaQueryQualifier.None)
			{
				context.Writer.Write(CSSUtilities.ToCSSText(this.Qualifier));
				context.Writer.Write(' ');
			}

			context.Writer.Write(CSSUtilities.ToCSSText(this.Type));

			// Each expression is joined with " and ", so a query with no expressions is just its
			// type, e.g. "screen".
			foreach (MediaQueryExpression expression in Expressions)
			{
				context.Writer.Write(' ');
				context.Writer.Write(AndTextLower);
				context.Writer.Write(' ');
				expression.Serialize(context);
			}
		}
	}
}
