using System;
using System.Collections.Generic;
using Infragistics.Documents.Core.CSS.Cascading;
using Infragistics.Documents.Core.CSS.Selectors;

namespace Infragistics.Documents.Core.CSS.Properties
{
	/// <summary>
	/// A property definition used to identify a delimiter which ocurrs in between shorthand property values. For example, in the border property:
	/// <code>
	///     border: 1px [/] 14px
	/// </code>
	/// </summary>
	internal sealed class DelimiterPlaceholderProperty : PropertyDefinitionBase 
	{
		#region Instances

		/// <summary>
		/// The name and the matched delimiter are both "/".
		/// </summary>
		public static readonly DelimiterPlaceholderProperty Slash = new DelimiterPlaceholderProperty("/");

		#endregion Instances

		#region Constructor

		private DelimiterPlaceholderProperty(string delimiter) : base(delimiter)
		{
			_delimiter = delimiter;
		}

		#endregion Constructor

		#region Overrides

		/// <summary>
		/// A delimiter holds no value of its own, so it adds no declarations.
		/// </summary>
		public override void AddDeclaredValues(List<CSSCascader.DeclarationInfo> declarations, object valueRaw, DeclarationOrigin origin, SelectorSpecificity specificity, int scopeLevel) 
		{

		}

		public override bool CanConvertSingleValueToCSSValue(object declaredValue)
		{
			// Matches only this exact string, case included; null or a non-string never matches.
			return _delimiter.Equals(declaredValue);
		}

		public override bool CanParseSingleValue(object valueRaw)
		{
			return _delimiter.Equals(valueRaw);
		}

		protected override void AddDeclaredValuesOnStyleAttributeCore(StyleDeclarationBlock style, object declaredValue, bool isImportant) { }

		#endregion Overrides

		#region Fields

		private readonly string _delimiter;

		#endregion Fields
	}
}
