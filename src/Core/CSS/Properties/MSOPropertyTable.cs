/*
 * Holds a single table instance, built by the static constructor, which registers two
 * non-inherited string properties with an empty default. Both properties are parsed as text or a
 * string literal and stored unchanged. Because of the registration order, StyleLink gets
 * single-property index 0 and StyleName gets index 1.
 */
using Infragistics.Documents.Core.CSS.Cascading;
using Infragistics.Documents.Core.CSS.Selectors;

namespace Infragistics.Documents.Core.CSS.Properties
{
	internal sealed class MSOPropertyTable : CSSPropertyTableBase
	{
		#region Constructor

		static MSOPropertyTable()
		{
			MSOPropertyTable table = new MSOPropertyTable();
			Instance = table;
			StyleLink = table.AddProp("mso-style-link", string.Empty, false, CSSUtilities.TryParseTextOrStringLiteral, IdentityConversion<string>());
			StyleName = table.AddProp("mso-style-name", string.Empty, false, CSSUtilities.TryParseTextOrStringLiteral, IdentityConversion<string>());
		}

		/// <summary>
		/// Being private, this constructor can only be reached from the static constructor, which
		/// creates the one Instance.
		/// </summary>
		private MSOPropertyTable()
		{
		} 

		#endregion Constructor

		#region Instances

		public static readonly MSOPropertyTable Instance;

		#endregion Instances

		#region Properties

		#region StyleLink

		public static readonly SinglePropertyDefinition<string> StyleLink;

		#endregion StyleLink

		#region StyleName

		public static readonly SinglePropertyDefinition<string> StyleName;

		#endregion StyleName

		#endregion Properties
	}
}
