using System;
using System.Collections.Generic;
using Infragistics.Documents.Core.CSS.Cascading;
using Infragistics.Documents.Core.CSS.Values;

namespace Infragistics.Documents.Core.CSS.Properties
{
	/// <summary>
	/// A property which defines a notion of four sides. For example, in the padding property:
	/// <code>
	///     padding: 1px 2px 3px 4px
	/// </code>
	/// 1px is the top padding, 2px is the right padding, 3px is the bottom padding and 4px is the left padding.
	/// </summary>
	internal sealed class FourSidesPropertyDefinition : ShorthandPropertyDefinitionBase
	{
		#region Constructor

		public FourSidesPropertyDefinition(
			string name,
			PropertyDefinitionBase topProperty,
			PropertyDefinitionBase rightProperty,
			PropertyDefinitionBase bottomProperty,
			PropertyDefinitionBase leftProperty
		) : 
		base(name, new PropertyDefinitionBase[] { topProperty, rightProperty, bottomProperty, leftProperty })
		{
		}

		#endregion Constructor

		#region GetSubDeclarations

		/// <summary>
		/// A single value, CSS-wide keyword or not, is copied to all four sides. An empty array
		/// falls to the default case and yields nothing.
		/// </summary>
		protected override IEnumerable<KeyValuePair<PropertyDefinitionBase, object>> GetSubDeclarations(object value, bool isValueRaw)
		{
			object[] declaredValues = value as object[];

			if (declaredValues == null)
				declaredValues = new object[] { value };

			// A CSS-wide keyword mixed with other values drops the whole declaration.
			if (declaredValues.Length != 1)
			{
				for (int i = 0; i < declaredValues.Length; i++)
				{
					if (CSSUtilities.IsCSSWideValue(declaredValues[i], true))
						yield break;
				}
			} 

			var topProperty = SubProperties[(int)PropertyOffsets.Top];
			var rightProperty = SubProperties[(int)PropertyOffsets.Right];
			var bottomProperty = SubProperties[(int)PropertyOffsets.Bottom];
			var leftProperty = SubProperties[(int)PropertyOffsets.Left];

			object topValue, rightValue, bottomValue, leftValue;
			// Example: "1px 2px" gives top/bottom 1px and right/left 2px. "1px 2px 3px" gives top
			// 1px, right/left 2px and bottom 3px.
			switch (declaredValues.Length)
			{
				case 1:
					topValue = rightValue = bottomValue = leftValue = declaredValues[0];
					break;
				case 2:
					topValue = bottomValue = declaredValues[0];
					leftValue = rightValue = declaredValues[1];
					break;
				case 3:
					topValue = declaredValues[0];
					leftValue = rightValue = declaredValues[1];
					bottomValue = declaredValues[2];
					break;
				case 4:
					topValue = declaredValues[0];
					rightValue = declaredValues[1];
					bottomValue = declaredValues[2];
					leftValue = declaredValues[3];
					break;
				default:
					// If they passed too many values, do not process any of them.
					yield break;
			}

			yield return new KeyValuePair<PropertyDefinitionBase, object>(topProperty, topValue);
			yield return new KeyValuePair<PropertyDefinitionBase, object>(rightProperty, rightValue);
			yield return new KeyValuePair<PropertyDefinitionBase, object>(bottomProperty, bottomValue);
			yield return new KeyValuePair<PropertyDefinitionBase, object>(leftProperty, leftValue);
		}

		#endregion GetSubDeclarations

		#region Overrides

		/// <summary>
		/// All four sides must be declared in the block, otherwise the block is left unchanged.
		/// </summary>
		public override StyleDeclaration TryMergeSubProperties(CSSCascader cascader, StyleDeclarationBlock style, Cascading.CSSComputedStyleBase computedStyle)
		{
			// If we removed all components, don't insert the shorthand
			int topIndex = style.IndexOf(SubProperties[(int)PropertyOffsets.Top].Name);
			if (topIndex < 0)
				return null;

			// If we removed all components, don't insert the shorthand
			int rightIndex = style.IndexOf(SubProperties[(int)PropertyOffsets.Right].Name);
			if (rightIndex < 0)
				return null;

			// If we removed all components, don't insert the shorthand
			int bottomIndex = style.IndexOf(SubProperties[(int)PropertyOffsets.Bottom].Name);
			if (bottomIndex < 0)
				return null;

			// If we removed all components, don't insert the shorthand
			int leftIndex = style.IndexOf(SubProperties[(int)PropertyOffsets.Left].Name);
			if (leftIndex < 0)
				return null;

			StyleDeclaration topStyle = style[topIndex];
			StyleDeclaration rightStyle = style[rightIndex];
			StyleDeclaration bottomStyle = style[bottomIndex];
			StyleDeclaration leftStyle = style[leftIndex];

			// All declarations must have identical importance
			if (
				topStyle.IsImportant != rightStyle.IsImportant ||
				topStyle.IsImportant != bottomStyle.IsImportant ||
				topStyle.IsImportant != leftStyle.IsImportant)
			{
				return null;
			}

			// The shorthand can only be used when the left and right values are equal.
			if (!CSSValueEqualityComparer.Instance.Equals(leftStyle.Value, rightStyle.Value))
				return null;

			// The shortest form is chosen, and left equals right at this point. All equal gives
			// one value, top equal to bottom gives two, otherwise three. Example: 1px 2px 3px 2px
			// becomes "1px 2px 3px". The four-value form is never produced.
			object value;
			if (CSSValueEqualityComparer.Instance.Equals(topStyle.Value, bottomStyle.Value))
			{
				if (CSSValueEqualityComparer.Instance.Equals(topStyle.Value, leftStyle.Value))
					value = topStyle.Value;
				else
					value = new object[] { topStyle.Value, leftStyle.Value };
			}
			else
			{
				value = new object[] { topStyle.Value, leftStyle.Value, bottomStyle.Value };
			}

			// Taken before removal. Every removed entry sits at or after this index, so inserting
			// here puts the shorthand where the first side declaration was.
			int insertIndex = Math.Min(topIndex, Math.Min(leftIndex, Math.Min(bottomIndex, rightIndex)));

			style.Remove(SubProperties[(int)PropertyOffsets.Top].Name);
			style.Remove(SubProperties[(int)PropertyOffsets.Right].Name);
			style.Remove(SubProperties[(int)PropertyOffsets.Bottom].Name);
			style.Remove(SubProperties[(int)PropertyOffsets.Left].Name);

			// Top's importance stands for all four, since they were checked to be equal above.
			StyleDeclaration shorthandStyle = new StyleDeclaration(Name, value, topStyle.IsImportant);
			style.Insert(insertIndex, shorthandStyle);

			return shorthandStyle;
		}

		#endregion Overrides
	}
}
