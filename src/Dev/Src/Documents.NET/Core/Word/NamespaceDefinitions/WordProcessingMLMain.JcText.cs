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

		#region GetST_TabJcText

		/// <summary>
		/// Returns the text of a tab stop alignment for the conformance of the document being written.
		/// </summary>
		/// <param name="partManager">The part manager that writes the part.</param>
		/// <param name="value">The tab stop alignment.</param>
		private static string GetST_TabJcText( XmlPartManagerBase partManager, ST_TabJc value )
		{
			if ( partManager.DocumentManager.Conformance == ST_ConformanceClass.strict )
			{
				switch ( value )
				{
					case ST_TabJc.left:
						return "start";

					case ST_TabJc.right:
						return "end";
				}
			}
			else
			{
				switch ( value )
				{
					case ST_TabJc.start:
						return "left";

					case ST_TabJc.end:
						return "right";
				}
			}

			return GetEnumAttributeString( value );
		}

		#endregion GetST_TabJcText

		#region ParseST_JcText

		/// <summary>
		/// Parses the text of a paragraph alignment in either conformance.
		/// </summary>
		/// <param name="value">The attribute text.</param>
		/// <param name="defaultValue">The value returned for empty or unknown text.</param>
		/// <param name="partManager">The part manager that reads the part.</param>
		private static ST_Jc ParseST_JcText( string value, ST_Jc defaultValue, XmlPartManagerBase partManager )
		{
			switch ( value )
			{
				case "left":
					return ST_Jc.start;

				case "right":
					return ST_Jc.end;

				default:
					return ParseAttributeEnumValue( value, defaultValue );
			}
		}

		#endregion ParseST_JcText

		#region GetST_JcText

		/// <summary>
		/// Returns the text of a paragraph alignment for the conformance of the document being written.
		/// </summary>
		/// <param name="partManager">The part manager that writes the part.</param>
		/// <param name="value">The paragraph alignment.</param>
		private static string GetST_JcText( XmlPartManagerBase partManager, ST_Jc value )
		{
			if ( partManager.DocumentManager.Conformance == ST_ConformanceClass.strict )
			{
				switch ( value )
				{
					case ST_Jc.left:
						return "start";

					case ST_Jc.right:
						return "end";
				}
			}
			else
			{
				switch ( value )
				{
					case ST_Jc.start:
						return "left";

					case ST_Jc.end:
						return "right";
				}
			}

			return GetEnumAttributeString( value );
		}

		#endregion GetST_JcText

		#region ParseST_JcTableText

		/// <summary>
		/// Parses the text of a table alignment in either conformance.
		/// </summary>
		/// <param name="value">The attribute text.</param>
		/// <param name="defaultValue">The value returned for empty or unknown text.</param>
		/// <param name="partManager">The part manager that reads the part.</param>
		private static ST_JcTable ParseST_JcTableText( string value, ST_JcTable defaultValue, XmlPartManagerBase partManager )
		{
			switch ( value )
			{
				case "left":
					return ST_JcTable.start;

				case "right":
					return ST_JcTable.end;

				default:
					return ParseAttributeEnumValue( value, defaultValue );
			}
		}

		#endregion ParseST_JcTableText

		#region GetST_JcTableText

		/// <summary>
		/// Returns the text of a table alignment for the conformance of the document being written.
		/// </summary>
		/// <param name="partManager">The part manager that writes the part.</param>
		/// <param name="value">The table alignment.</param>
		private static string GetST_JcTableText( XmlPartManagerBase partManager, ST_JcTable value )
		{
			if ( partManager.DocumentManager.Conformance == ST_ConformanceClass.strict )
			{
				switch ( value )
				{
					case ST_JcTable.left:
						return "start";

					case ST_JcTable.right:
						return "end";
				}
			}
			else
			{
				switch ( value )
				{
					case ST_JcTable.start:
						return "left";

					case ST_JcTable.end:
						return "right";
				}
			}

			return GetEnumAttributeString( value );
		}

		#endregion GetST_JcTableText

		#endregion Jc Text Helpers
	}
}
