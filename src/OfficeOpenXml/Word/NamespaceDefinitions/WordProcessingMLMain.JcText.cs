using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

namespace Infragistics.Documents.OfficeOpenXml.Word.NamespaceDefinitions
{
	internal sealed partial class WordProcessingMLMain : XmlNamespaceDefinitionBase
	{
		#region Jc Text Helpers

		// The strict schema names the leading and trailing edges 'start' and 'end'; the transitional schema,
		// as Word writes it, names them 'left' and 'right'. Either member spelling is written in the names of the
		// document's conformance, and both texts are read as start and end in either conformance.

		private static string GetST_TabJcText( XmlPartManagerBase partManager, ST_TabJc value )
		{
			// Tab stops share the start/end mapping, so 'left' becomes 'start' in a strict
			// document and stays 'left' in a transitional one.
			return GetStartEndText( partManager, value );
		}

		private static ST_Jc ParseST_JcText( string value, ST_Jc defaultValue, XmlPartManagerBase partManager )
		{
			// The partManager is not consulted here: left/right and start/end are both accepted
			// whatever the document's conformance.
			return ParseStartEndText( value, defaultValue );
		}

		private static string GetST_JcText( XmlPartManagerBase partManager, ST_Jc value )
		{
			return GetStartEndText( partManager, value );
		}

		private static ST_JcTable ParseST_JcTableText( string value, ST_JcTable defaultValue, XmlPartManagerBase partManager )
		{
			return ParseStartEndText( value, defaultValue );
		}

		private static string GetST_JcTableText( XmlPartManagerBase partManager, ST_JcTable value )
		{
			return GetStartEndText( partManager, value );
		}

		/// <summary>
		/// Returns the text of an alignment for the conformance of the document being written: start/end in a strict
		/// document, left/right in a transitional one.
		/// </summary>
		private static string GetStartEndText<T>( XmlPartManagerBase partManager, T value )
		{
			// Any conformance other than strict gets the transitional left/right spelling.
			bool isStrict = partManager.DocumentManager.Conformance == ST_ConformanceClass.strict;
			string text = GetEnumAttributeString( value );

			switch ( text )
			{
				case "start":
				case "left":
					return isStrict ? "start" : "left";

				case "end":
				case "right":
					return isStrict ? "end" : "right";

				// Values with no leading or trailing edge, such as center, pass through unchanged.
				default:
					return text;
			}
		}

		/// <summary>
		/// Parses the text of an alignment in either conformance: left and right are read as start and end.
		/// </summary>
		private static T ParseStartEndText<T>( string value, T defaultValue ) where T : struct
		{
			// Only the exact lowercase texts are remapped; any other text reaches the enum parser
			// as it is.
			switch ( value )
			{
				case "left":
					value = "start";
					break;

				case "right":
					value = "end";
					break;
			}

			return ParseAttributeEnumValue( value, defaultValue );
		}

		#endregion Jc Text Helpers
	}
}
