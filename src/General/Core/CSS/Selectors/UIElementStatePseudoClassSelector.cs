/*
 * Matches form-state pseudo-classes. Most types combine a state flag the element already carries
 * with a check that its Name is in a fixed list. In-range and out-of-range instead parse the
 * value, min, max and step attributes and compare them numerically. Invalid, optional,
 * placeholder-shown, read-only, read-write, required and valid return a flag or its negation with
 * no name check.
 */
namespace Infragistics.Documents.Core.CSS.Selectors
{
	#region Using Directives

	using Html = Infragistics.Documents.Core.Html;
	#endregion // Using Directives

	#region UIElementStatePseudoClassSelector Class [Internal]

	/// <summary>
	/// A <see cref="PseudoClassSelector"/> that checks for an element within a document to match some state.
	/// </summary>
	internal sealed class UIElementStatePseudoClassSelector : PseudoClassSelector
	{
		#region CTor

		/// <summary>
		/// Initializes the UI state pseudo class.
		/// </summary>
		/// <param name="type">The type of pseudo class to match against.</param>
		public UIElementStatePseudoClassSelector(UIElementStatePseudoClassType type)
		{
			this.Type = type;
		}
		#endregion // CTor

		#region Base Class Overrides

		#region Accept

		public override void Accept(SelectorVisitor visitor)
		{
            visitor.VisitUIElementStatePseudoClassSelector(this);
		}
		#endregion // Accept

		#region DoesApplyTo

		public override bool DoesApplyTo(SelectorQueryInfo info)
		{
			// Name is compared with == against strings such as "input:checkbox", so the test is
			// exact and case-sensitive, and a Name not in the list never matches.
			switch (this.Type)
			{
				case UIElementStatePseudoClassType.Checked:
					return info.Element.IsChecked
						&& (info.Element.Name == "option" || info.Element.Name == "input:checkbox" || info.Element.Name == "input:radio");

				case UIElementStatePseudoClassType.Default:
					// Default also requires IsCurrent to be false.
					return info.Element.IsDefault && !info.Element.IsCurrent
						&& (info.Element.Name == "input:submit" || info.Element.Name == "input:image" || info.Element.Name == "button:submit");

				case UIElementStatePseudoClassType.Disabled:
					return info.Element.IsDisabled
						&& (info.Element.Name == "input" || info.Element.Name == "select" || info.Element.Name == "option" || 
						info.Element.Name == "optgroup" || info.Element.Name == "button" || info.Element.Name == "textArea");

				case UIElementStatePseudoClassType.Enabled:
					// Enabled negates IsDisabled over the same name list as Disabled, so each
					// listed element matches exactly one of the two.
					return !info.Element.IsDisabled
						&& (info.Element.Name == "input" || info.Element.Name == "select" || info.Element.Name == "option" ||
						info.Element.Name == "optgroup" || info.Element.Name == "button" || info.Element.Name == "textArea");

				case UIElementStatePseudoClassType.Indeterminate:
					return info.Element.IsIndeterminate
						&& (info.Element.Name == "input:checkbox" || info.Element.Name == "input:radio" || info.Element.Name == "progress");

				case UIElementStatePseudoClassType.InRange:
					// All three attributes must be present, and value, min and max must parse as
					// decimal under the current culture; otherwise the result is false.
					if ((info.Element.Name == "input:number" || info.Element.Name == "input:range") &&
						info.Element.ContainsAttribute("value") && 
						info.Element.ContainsAttribute("min") && 
						info.Element.ContainsAttribute("max"))
					{
						decimal rangeValue;
						decimal min;
						decimal max;
						int step;

						// Step passes when absent, exactly "any", or an integer that is zero or
						// evenly divides value minus min. Example: min 0, max 10, step 2: value 4
						// is in range, 5 fails the step test, and 12 fails the bounds.
						return decimal.TryParse(info.Element.GetAttributeValue("value")
							, out rangeValue) &&
							decimal.TryParse(info.Element.GetAttributeValue("min")
							, out min) &&
							decimal.TryParse(info.Element.GetAttributeValue("max")
							, out max) &&
							(
							(info.Element.ContainsAttribute("step") && info.Element.GetAttributeValue("step").Equals("any"))
							|| !info.Element.ContainsAttribute("step")
							|| (info.Element.ContainsAttribute("step") && int.TryParse(info.Element.GetAttributeValue("step")
							, out step) && (step == 0 || (rangeValue - min) % step == 0))
							)
							&& min <= rangeValue && rangeValue <= max;
					}
					return false;

				case UIElementStatePseudoClassType.Invalid:
					return info.Element.IsInvalid;

				case UIElementStatePseudoClassType.NotChecked:
					// NotChecked uses the same names as Checked, so each such element matches
					// exactly one of the two.
					return !info.Element.IsChecked
						&& (info.Element.Name == "option" || info.Element.Name == "input:checkbox" || info.Element.Name == "input:radio");

				case UIElementStatePseudoClassType.Optional:
					// No name check, so any element that is not required matches, including
					// non-form elements.
					return !info.Element.IsRequired;

				case UIElementStatePseudoClassType.OutOfRange:
					// Same attribute and parsing rules as InRange, but step only has to be absent,
					// "any" or parse as an integer. Example: min 0, max 10, value 12 is out of
					// range.
					if ((info.Element.Name == "input:number" || info.Element.Name == "input:range") &&
						info.Element.ContainsAttribute("value") &&
						info.Element.ContainsAttribute("min") &&
						info.Element.ContainsAttribute("max"))
					{
						decimal rangeValue;
						decimal min;
						decimal max;
						int step;

						if (decimal.TryParse(info.Element.GetAttributeValue("value")
							, out rangeValue) &&
							decimal.TryParse(info.Element.GetAttributeValue("min")
							, out min) &&
							decimal.TryParse(info.Element.GetAttributeValue("max")
							, out max) &&
							(
							(info.Element.ContainsAttribute("step") && info.Element.GetAttributeValue("step").Equals("any"))
							|| !info.Element.ContainsAttribute("step")
							|| (info.Element.ContainsAttribute("step") && int.TryParse(info.Element.GetAttributeValue("step")
							, out step))
							)
							&& (min > rangeValue || rangeValue > max))
						{
							return true;
						}
					}
                    return false;

				case UIElementStatePseudoClassType.PlaceholderShown:
					return info.Element.IsPlaceholderShown;

				case UIElementStatePseudoClassType.ReadOnly:
					return info.Element.IsReadOnly;

				case UIElementStatePseudoClassType.ReadWrite:
					// Like Optional, this is the plain negation of a flag with no name check.
					return !info.Element.IsReadOnly;

				case UIElementStatePseudoClassType.Required:
					return info.Element.IsRequired;

				case UIElementStatePseudoClassType.Valid:
					return info.Element.IsValid;
			}

			// Should never get to this point in the code
			return true;
		}
		#endregion // DoesApplyTo

		#region IsEquivalentTo

		public override bool IsEquivalentTo(Selector other)
		{
			UIElementStatePseudoClassSelector otherAsUIElementStatePseudoClassSelector = other as UIElementStatePseudoClassSelector;
			// Only the type is compared, since it is the selector's sole state.
			return otherAsUIElementStatePseudoClassSelector != null
				&& this.Type == otherAsUIElementStatePseudoClassSelector.Type;
		}
		#endregion // IsEquivalentTo

		#endregion // Base Class Overrides

		#region Properties

		public UIElementStatePseudoClassType Type { get; private set; }
		#endregion //Properties
	}
	#endregion // UIElementStatePseudoClassSelector Class
}
