/*
 * Models the CSS `content` and `font-family` property values, turning parsed CSS tokens into value
 * objects and back. `CSSContent` is either a `none`/`normal` keyword or an ordered list of
 * `CSSContentComponent` subclasses, one for each of string, url, counter, counters, attr and quote
 * items. Computing a content value passes each component through the cascader. Counter, attr and
 * quote components resolve into plain string components, reading or changing the cascader's
 * counter and quote state on the way. `CSSFontFamilyCollection` holds an ordered fallback list of
 * `CSSFontFamily` values, each either a named family or a generic family mapped to a fixed
 * concrete face name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Infragistics.Documents.Core.CSS.Cascading;
using Infragistics.Documents.Core.CSS.Properties;

namespace Infragistics.Documents.Core.CSS.Values
{
	internal class CSSContent
	{
		/// <summary>
		/// The keyword instances have a set `Type` and an empty `Components` array, so code reading
		/// `Components` never meets null for them.
		/// </summary>
		public static readonly CSSContent None = new CSSContent(CSSContentType.None);
		public static readonly CSSContent Normal = new CSSContent(CSSContentType.Normal);

		/// <summary>
		/// Non-null only for the `none`/`normal` keyword instances; list instances leave it null
		/// and carry their items in `Components`.
		/// </summary>
		public readonly CSSContentType? Type;
		public readonly CSSContentComponent[] Components;

		private CSSContent(CSSContentType type)
		{
			this.Type = type;
			this.Components = new CSSContentComponent[0];
		}

		/// <summary>
		/// Leaves `Type` null and stores the given array reference itself, so the caller must not
		/// change it afterwards.
		/// </summary>
		public CSSContent(params CSSContentComponent[] components)
		{
			this.Components = components;
		}

		public override bool Equals(object obj)
		{
			CSSContent other = obj as CSSContent;
			if (other == null)
				return false;

			// A keyword instance compares only by `Type`; a list instance on the other side has a
			// null `Type` and so is unequal.
			if (this.Type != null)
				return this.Type == other.Type;

			if (this.Components.Length != other.Components.Length)
				return false;
			for (int i = 0; i < this.Components.Length; i++)
			{
				if (!this.Components[i].Equals(other.Components[i]))
					return false;
			}

			return true;
		}

		public override int GetHashCode()
		{
			if (this.Type != null)
				return this.Type.GetHashCode();

			int hash = 0;
			for (int i = 0; i < this.Components.Length; i++)
			{
				// Position-dependent XOR: with component hashes h0 and h1 the result is h0 ^ (h1
				// << 1), so swapping the two items usually changes the hash. The shift repeats
				// every 16 positions.
				hash = hash ^ (this.Components[i].GetHashCode() << (i % 16));
			}

			return hash;
		}

		public override string ToString()
		{
			if (this.Type != null)
				return CSSUtilities.ToCSSText(this.Type.Value);

			return string.Join(
				" ",
				this.Components.Select(c => c.ToString()));
		}

		public static CSSContent GetComputedValue(CSSCascader cascader, SinglePropertyDefinition<CSSContent> property, CSSContent specifiedValue)
		{
			// Both `none` and `normal` compute to `None`; list instances have a null `Type` and
			// fall through to per-component computation.
			if (specifiedValue.Type == None.Type ||
				specifiedValue.Type == Normal.Type)
			{
				return None;
			}

			CSSContentComponent[] computedComponents = new CSSContentComponent[specifiedValue.Components.Length];
			for (int i = 0; i < specifiedValue.Components.Length; i++)
			{
				// Components are computed in list order. The order matters because quote
				// components change the cascader's quote level, which later quote components read.
				computedComponents[i] = specifiedValue.Components[i].GetComputedValue(cascader);
			}

			return new CSSContent(computedComponents);
		}

		public object ToCSSValue()
		{
			if (this.Type != null)
				return CSSUtilities.ToCSSText(this.Type.Value);

			// A single component is unwrapped and several become an `object[]`, which is the same
			// shape `TryParse` accepts.
			if (this.Components.Length == 1)
				return this.Components[0].ToCSSValue();

			return 
				this.Components
					.Select(c => c.ToCSSValue())
					.ToArray();
		}

		public static bool TryParse(object value, out CSSContent content)
		{
			content = null;

			CSSContentComponent component;
			CSSContentType enumValue;

			// An `object[]` is taken as a space-separated list of components; otherwise the value
			// is tried as one component and then as a keyword.
			object[] cssValues = value as object[];
			if (cssValues != null)
			{
				List<CSSContentComponent> components = new List<CSSContentComponent>(cssValues.Length);
				for (int i = 0; i < cssValues.Length; i++)
				{
					// Parsing stops at the first token that is not a component, and the content is
					// built from the tokens before it.
					if (!CSSContentComponent.TryParse(cssValues[i], out component))
						break;

					components.Add(component);
				}

				content = new CSSContent(components.ToArray());
				return true;
			}

			if (CSSContentComponent.TryParse(value, out component))
			{
				content = new CSSContent(component);
				return true;
			}

			// Only `normal` and `none` are accepted here; any other content-type value leaves the
			// switch and returns false.
			if (CSSUtilities.TryParseContentType(value, out enumValue))
			{
				switch (enumValue)
				{
					case CSSContentType.Normal:
						content = Normal;
						return true;

					case CSSContentType.None:
						content = None;
						return true;
				}
			}

			return false;
		}
	}

	/// <summary>
	/// Base for one item of a content list. `GetComputedValue` resolves the item against the
	/// cascader, and `ToCSSValue` gives back the token form that `TryParse` reads.
	/// </summary>
	internal abstract class CSSContentComponent
	{
		public abstract override bool Equals(object obj);
		public abstract override int GetHashCode();
		public abstract CSSContentComponent GetComputedValue(CSSCascader cascader);
		/// <summary>
		/// Sealed so a component's text is always the text of its CSS token form.
		/// </summary>
		public sealed override string ToString()
		{
			return this.ToCSSValue().ToString();
		}

		public abstract object ToCSSValue();

		public static bool TryParse(object value, out CSSContentComponent component)
		{
			// Tried in order: string literal, `url(...)`, one of the `attr`/`counter`/`counters`
			// functions, and finally a quote keyword.
			StringLiteral stringLiteral = value as StringLiteral;
			if (stringLiteral != null)
			{
				component = new CSSContentStringComponent(stringLiteral.Value);
				return true;
			}

			UrlValue urlValue = value as UrlValue;
			if (urlValue != null)
			{
				component = new CSSContentUrlComponent(urlValue);
				return true;
			}

			CSSFunction function = value as CSSFunction;
			if (function != null)
			{
				if (string.Equals(function.Name, "attr", StringUtilities.StringComparisonInvariantCultureIgnoreCase))
				{
					// `attr` needs a single identifier argument; with any other argument, or an
					// unknown function name, control falls through to the quote-keyword check
					// below.
					string attr = function.Argument as string;
					if (attr != null)
					{
						component = new CSSContentAttributeComponent(attr);
						return true;
					}
				}
				else if (string.Equals(function.Name, "counter", StringUtilities.StringComparisonInvariantCultureIgnoreCase))
				{
					// The counter parsers return null for malformed arguments, which becomes a
					// false result.
					component = CSSContentCounterComponent.TryParse(function);
					return component != null;
				}
				else if (string.Equals(function.Name, "counters", StringUtilities.StringComparisonInvariantCultureIgnoreCase))
				{
					component = CSSContentCountersComponent.TryParse(function);
					return component != null;
				}
			}

			CSSContentQuoteType quoteType;
			if (CSSUtilities.TryParseContentQuoteType(value, out quoteType))
			{
				component = new CSSContentQuoteComponent(quoteType);
				return true;
			}

			component = null;
			return false;
		}
	}

	internal sealed class CSSContentStringComponent : CSSContentComponent
	{
		public readonly string Text;

		public CSSContentStringComponent(string text)
		{
			this.Text = text;
		}

		public override bool Equals(object obj)
		{
			var other = obj as CSSContentStringComponent;
			return
				other != null &&
				this.Text == other.Text;
		}

		public override int GetHashCode()
		{
			return this.Text.GetHashCode();
		}

		/// <summary>
		/// A literal string is already final, so the same instance is returned.
		/// </summary>
		public override CSSContentComponent GetComputedValue(CSSCascader cascader)
		{
			return this;
		}

		public override object ToCSSValue()
		{
			return new StringLiteral(this.Text);
		}
	}

	internal sealed class CSSContentUrlComponent : CSSContentComponent
	{
		public readonly UrlValue Url;

		public CSSContentUrlComponent(UrlValue Url)
		{
			this.Url = Url;
		}

		public override bool Equals(object obj)
		{
			var other = obj as CSSContentUrlComponent;
			return
				other != null &&
				this.Url.Equals(other.Url);
		}

		public override int GetHashCode()
		{
			return this.Url.GetHashCode();
		}

		public override CSSContentComponent GetComputedValue(CSSCascader cascader)
		{
			// The url is resolved through `UrlValue.GetComputedValue` and wrapped in a new
			// component.
			return new CSSContentUrlComponent(UrlValue.GetComputedValue(cascader, this.Url));
		}

		public override object ToCSSValue()
		{
			return this.Url;
		}
	}

	internal sealed class CSSContentCounterComponent : CSSContentComponent
	{
		public readonly string CounterName;
		public readonly CSSListStyleType ListStyleType;

		public CSSContentCounterComponent(string counterName, CSSListStyleType listStyleType = CSSListStyleType.Decimal)
		{
			this.CounterName = counterName;
			this.ListStyleType = listStyleType;
		}

		public override bool Equals(object obj)
		{
			var other = obj as CSSContentCounterComponent;
			return
				other != null &&
				this.CounterName == other.CounterName &&
				this.ListStyleType == other.ListStyleType;
		}

		public override int GetHashCode()
		{
			// Adds the list style's numeric value to the name hash, so the same counter name shown
			// with different styles usually hashes differently.
			return this.CounterName.GetHashCode() + (byte)this.ListStyleType;
		}

		public override CSSContentComponent GetComputedValue(CSSCascader cascader)
		{
			// Reads the counter's current value from the cascader and formats it in the list
			// style, so computed content holds only a string where the counter was.
			return new CSSContentStringComponent(
				CSSUtilities.FormatListNumber(
					cascader.GetCounterValue(this.CounterName),
					this.ListStyleType));
		}

		public override object ToCSSValue()
		{
			// The decimal style is the default, so it is left out and the result parses back
			// through the single-argument path of `TryParse`.
			if (this.ListStyleType == CSSListStyleType.Decimal)
				return new CSSFunction("counter", this.CounterName);

			return new CSSFunction(
				"counter",
				new CSSBinaryExpression(
					this.CounterName,
					CSSOperator.ArgumentSeparator,
					CSSUtilities.ToCSSText(this.ListStyleType)));
		}

		public static CSSContentCounterComponent TryParse(CSSFunction function)
		{
			// A bare identifier argument means `counter(name)` with decimal style. Otherwise
			// exactly two arguments are required, a name identifier and a list-style keyword.
			string counterName = function.Argument as string;
			if (counterName != null)
			{
				return new CSSContentCounterComponent(counterName);
			}
			else
			{
				object[] arguments = function.GetAllArguments();
				if (arguments.Length != 2)
					return null;

				counterName = arguments[0] as string;
				if (counterName == null)
					return null;

				CSSListStyleType listStyle;
				if (CSSUtilities.TryParseListStyleType(arguments[1], out listStyle))
					return new CSSContentCounterComponent(counterName, listStyle);
			}

			return null;
		}
	}

	internal sealed class CSSContentCountersComponent : CSSContentComponent
	{
		public readonly string CounterName;
		public readonly CSSListStyleType ListStyleType;
		public readonly string Separator;

		public CSSContentCountersComponent(string counterName, string separator, CSSListStyleType listStyleType = CSSListStyleType.Decimal)
		{
			this.CounterName = counterName;
			this.ListStyleType = listStyleType;
			this.Separator = separator;
		}

		public override bool Equals(object obj)
		{
			var other = obj as CSSContentCountersComponent;
			return
				other != null &&
				this.CounterName == other.CounterName &&
				this.Separator == other.Separator &&
				this.ListStyleType == other.ListStyleType;
		}

		public override int GetHashCode()
		{
			// Shifts the separator hash by 4 before the XOR so that name and separator are not
			// symmetric, then adds the list style's numeric value.
			return
				(this.CounterName.GetHashCode() ^
				(this.Separator.GetHashCode() << 4)) +
				(byte)this.ListStyleType;
		}

		public override CSSContentComponent GetComputedValue(CSSCascader cascader)
		{
			// Formats every value the cascader reports for the counter and joins them with the
			// separator; for example, values 1, 2 and 3 with "." become "1.2.3".
			return new CSSContentStringComponent(
				string.Join(
					this.Separator,
					cascader.GetCounterValues(this.CounterName)
						.Select(c => CSSUtilities.FormatListNumber(c, this.ListStyleType))));
		}

		public override object ToCSSValue()
		{
			// Omits the style argument when it is decimal, matching the two-argument form that
			// `TryParse` accepts.
			if (this.ListStyleType == CSSListStyleType.Decimal)
				return new CSSFunction(
					"counters",
					new CSSBinaryExpression(
						this.CounterName,
						CSSOperator.ArgumentSeparator,
						new StringLiteral(this.Separator)));

			return new CSSFunction(
				"counters",
				CSSBinaryExpression.CreateMultiple(
					CSSOperator.ArgumentSeparator,
					this.CounterName, new StringLiteral(this.Separator), CSSUtilities.ToCSSText(this.ListStyleType)));
		}

		public static CSSContentCountersComponent TryParse(CSSFunction function)
		{
			// Accepts two or three arguments: a name identifier, a separator string literal, and
			// an optional list-style keyword that defaults to decimal.
			object[] arguments = function.GetAllArguments();
			if (arguments.Length < 2 || arguments.Length > 3)
				return null;

			string counterName = arguments[0] as string;
			StringLiteral separator = arguments[1] as StringLiteral;
			if (counterName == null || separator == null)
				return null;

			CSSListStyleType listStyle = CSSListStyleType.Decimal;
			if (arguments.Length == 3 && !CSSUtilities.TryParseListStyleType(arguments[2], out listStyle))
				return null;

			return new CSSContentCountersComponent(counterName, separator.Value, listStyle);
		}
	}

	internal sealed class CSSContentAttributeComponent : CSSContentComponent
	{
		public readonly string AttributeName;

		public CSSContentAttributeComponent(string attributeName)
		{
			this.AttributeName = attributeName;
		}

		public override bool Equals(object obj)
		{
			var other = obj as CSSContentAttributeComponent;
			return
				other != null &&
				this.AttributeName == other.AttributeName;
		}

		public override int GetHashCode()
		{
			return this.AttributeName.GetHashCode();
		}

		public override CSSContentComponent GetComputedValue(CSSCascader cascader)
		{
			// Reads the attribute from the element being finalized; a missing attribute yields an
			// empty string through the supplied default.
			return new CSSContentStringComponent(cascader.FinalizingElement.GetAttributeValue(this.AttributeName, string.Empty));
		}

		public override object ToCSSValue()
		{
			return new CSSFunction("attr", this.AttributeName);
		}
	}

	internal sealed class CSSContentQuoteComponent : CSSContentComponent
	{
		public readonly CSSContentQuoteType Type;

		public CSSContentQuoteComponent(CSSContentQuoteType type)
		{
			this.Type = type;
		}

		public override bool Equals(object obj)
		{
			var other = obj as CSSContentQuoteComponent;
			return
				other != null &&
				this.Type == other.Type;
		}

		public override int GetHashCode()
		{
			return this.Type.GetHashCode();
		}

		public override CSSContentComponent GetComputedValue(CSSCascader cascader)
		{
			// Any unlisted quote type is treated as an open quote.
			switch (this.Type)
			{
				case CSSContentQuoteType.OpenQuote:
				default:
					{
						// An open quote reads the quote at the current level and then raises the
						// level. A close quote lowers the level before reading, so a matched pair
						// uses the same level: open at level 0 raises it to 1, and the close
						// lowers it back to 0 and reads the level-0 close quote.
						string openQuote = cascader.FinalizingComputedStyle.GetValue(CSSPropertyTable.Quotes).GetOpenQuote(cascader.CurrentQuoteLevel);
						cascader.IncrementQuoteLevel();
						return new CSSContentStringComponent(openQuote);
					}

				case CSSContentQuoteType.CloseQuote:
					{
						cascader.DecrementQuoteLevel();
						string closeQuote = cascader.FinalizingComputedStyle.GetValue(CSSPropertyTable.Quotes).GetCloseQuote(cascader.CurrentQuoteLevel);
						return new CSSContentStringComponent(closeQuote);
					}

				// The `no-open-quote` and `no-close-quote` keywords only move the quote level and
				// produce empty text.
				case CSSContentQuoteType.NoOpenQuote:
					cascader.IncrementQuoteLevel();
					return new CSSContentStringComponent(string.Empty);

				case CSSContentQuoteType.NoCloseQuote:
					cascader.DecrementQuoteLevel();
					return new CSSContentStringComponent(string.Empty);
			}
		}

		public override object ToCSSValue()
		{
			return CSSUtilities.ToCSSText(this.Type);
		}
	}

	/// <summary>
	/// An ordered font fallback list; equality and hashing are element-wise and position-dependent,
	/// like `CSSContent`.
	/// </summary>
	internal class CSSFontFamilyCollection
	{
		public static readonly CSSFontFamilyCollection Default = new CSSFontFamilyCollection(CSSFontFamily.Serif);

		public readonly CSSFontFamily[] Families;

		public CSSFontFamilyCollection(params CSSFontFamily[] families)
		{
			this.Families = families;
		}

		public override bool Equals(object obj)
		{
			CSSFontFamilyCollection other = obj as CSSFontFamilyCollection;
			if (other == null)
				return false;

			if (this.Families.Length != other.Families.Length)
				return false;
			for (int i = 0; i < this.Families.Length; i++)
			{
				if (!this.Families[i].Equals(other.Families[i]))
					return false;
			}

			return true;
		}

		public override int GetHashCode()
		{
			int hash = 0;
			for (int i = 0; i < this.Families.Length; i++)
			{
				hash = hash ^ (this.Families[i].GetHashCode() << (i % 16));
			}

			return hash;
		}

		public override string ToString()
		{
			if (this.Families.Length == 1)
				return this.Families[0].ToString();

			return string.Join(
				", ",
				this.Families.Select(f => f.ToString()));
		}

		/// <summary>
		/// Returns the first family that is generic or installed on the system. If none qualifies
		/// it falls back to the last listed family, and an empty list gives `Serif`.
		/// </summary>
		public CSSFontFamily GetFirstInstalledFontFamily()
		{
			for (int i = 0; i < this.Families.Length; i++)
			{
				CSSFontFamily family = this.Families[i];
				if (family.GenericFamily != null || CSSUtilities.IsFontInstalled(family.FamilyName))
					return family;
			}

			if (this.Families.Length > 0)
				return this.Families[this.Families.Length - 1];

			return CSSFontFamily.Serif;
		}

		public object ToCSSValue()
		{
			if (this.Families.Length == 1)
				return this.Families[0].ToCSSValue();

			return
				this.Families
					.Select(v => v.ToCSSValue())
					.ToArray();
		}

		public static bool TryParse(object value, out CSSFontFamilyCollection fontFamilies)
		{
			fontFamilies = null;

			// An `object[]` is a comma-separated family list; any other value is parsed as a
			// single family.
			object[] cssValues = value as object[];
			if (cssValues != null)
			{
				CSSFontFamily[] families = new CSSFontFamily[cssValues.Length];
				for (int i = 0; i < families.Length; i++)
				{
					// One unparsable entry fails the whole list; no partial collection is
					// returned.
					if (!CSSFontFamily.TryParse(cssValues[i], out families[i]))
						return false;
				}
				fontFamilies = new CSSFontFamilyCollection(families);
				return true;
			}

			CSSFontFamily fontFamily;
			if (CSSFontFamily.TryParse(value, out fontFamily))
			{
				fontFamilies = new CSSFontFamilyCollection(new[] { fontFamily });
				return true;
			}

			return false;
		}
	}

	/// <summary>
	/// Exactly one of `FamilyName` and `GenericFamily` is set by the constructors; a
	/// default-constructed value has neither.
	/// </summary>
	internal struct CSSFontFamily
	{
		public static readonly CSSFontFamily Serif = new CSSFontFamily(CSSGenericFamily.Serif);

		/// <summary>
		/// Fixed concrete face names that stand in for the generic families, used in both
		/// directions by `GetResolvedFamilyName` and `FromResolvedFamilyName`.
		/// </summary>
		private const string FontFamilyGenericCursive = "Comic Sans MS";
		private const string FontFamilyGenericFantasy = "Impact";
		private const string FontFamilyGenericMonospace = "Courier New";
		private const string FontFamilyGenericSansSerif = "Helvetica";
		private const string FontFamilyGenericSerif = "Times New Roman";

		public readonly string FamilyName;
		public readonly CSSGenericFamily? GenericFamily;

		public CSSFontFamily(string familyName)
		{
			this.FamilyName = familyName;
			this.GenericFamily = null;
		}
		public CSSFontFamily(CSSGenericFamily genericFamily)
		{
			this.FamilyName = null;
			this.GenericFamily = genericFamily;
		}

		public override bool Equals(object obj)
		{
			// `as CSSFontFamily?` unboxes a boxed `CSSFontFamily` and yields null for any other
			// type.
			CSSFontFamily? other = obj as CSSFontFamily?;
			return
				other != null &&
				this.FamilyName == other.Value.FamilyName &&
				this.GenericFamily == other.Value.GenericFamily;
		}

		public override int GetHashCode()
		{
			if (this.FamilyName != null)
				return this.FamilyName.GetHashCode();

			// The generic enum hash is shifted so it is less likely to collide with small values
			// from other families.
			if (this.GenericFamily != null)
				return this.GenericFamily.GetHashCode() << 4;

			return 0;
		}

		public override string ToString()
		{
			return this.ToCSSValue().ToString();
		}

		public static CSSFontFamily FromResolvedFamilyName(string familyName)
		{
			// Reverses `GetResolvedFamilyName`: an exact, case-sensitive match on one of the five
			// face names becomes the generic family again, and any other name stays a named
			// family.
			switch (familyName)
			{
				case FontFamilyGenericCursive: return new CSSFontFamily(CSSGenericFamily.Cursive);
				case FontFamilyGenericFantasy: return new CSSFontFamily(CSSGenericFamily.Fantasy);
				case FontFamilyGenericMonospace: return new CSSFontFamily(CSSGenericFamily.Monospace);
				case FontFamilyGenericSansSerif: return new CSSFontFamily(CSSGenericFamily.SansSerif);
				case FontFamilyGenericSerif: return new CSSFontFamily(CSSGenericFamily.Serif);
				default: return new CSSFontFamily(familyName);
			}
		}

		public string GetResolvedFamilyName()
		{
			// A null or empty name falls back to the generic family's face, and with neither set
			// the serif face is used.
			if (!string.IsNullOrEmpty(this.FamilyName))
				return this.FamilyName;

			if (this.GenericFamily != null)
				switch (this.GenericFamily.Value)
				{
					case CSSGenericFamily.Cursive: return FontFamilyGenericCursive;
					case CSSGenericFamily.Fantasy: return FontFamilyGenericFantasy;
					case CSSGenericFamily.SansSerif: return FontFamilyGenericSansSerif;
					case CSSGenericFamily.Serif: return FontFamilyGenericSerif;
					case CSSGenericFamily.Monospace: return FontFamilyGenericMonospace;
					default: break;
				}

			return FontFamilyGenericSerif;
		}

		public double GetXHeight()
		{
			// Builds a WPF `Typeface` from the resolved name; `XHeight` is given as a fraction of
			// the em size.
			return new System.Windows.Media.Typeface(this.GetResolvedFamilyName()).XHeight;
		}

		public static bool TryParse(object value, out CSSFontFamily fontFamily)
		{
			CSSGenericFamily family;
			// Generic-family keywords are tried first; a string or string literal that is not one
			// becomes a named family.
			if (CSSUtilities.TryParseGenericFamily(value, out family))
			{
				fontFamily = new CSSFontFamily(family);
				return true;
			}

			string name = value as string;
			if (name == null)
			{
				StringLiteral literal = value as StringLiteral;
				if (literal != null)
				{
					name = literal.Value;
				}
			}

			if (name != null)
			{
				fontFamily = new CSSFontFamily(name);
				return true;
			}

			// On failure the out value is a default instance with neither name nor generic family.
			fontFamily = new CSSFontFamily();
			return false;
		}

		public object ToCSSValue()
		{
			if (this.FamilyName != null)
				return new StringLiteral(this.FamilyName);

			if (this.GenericFamily != null)
				return CSSUtilities.ToCSSText(this.GenericFamily.Value);

			// Only a default instance, with neither member set, reaches this empty-string result.
			return string.Empty;
		}
	}
}
