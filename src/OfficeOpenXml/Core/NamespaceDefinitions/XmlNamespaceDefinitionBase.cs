using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using Infragistics.Documents.Core;
using Infragistics.Documents.Core.Packaging;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

namespace Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions
{
	/// <summary>
	/// Provides formalized implementations of the common Xml schema manipulation APIs.
	/// </summary>
	internal abstract class XmlNamespaceDefinitionBase
	{
		// Per Office behavior, any content inside of a list attribute (e.g. those whose value 
		// is a set of whitespace separated parts - like dgm:pt/dgm:cxnLst/@srcOrd) must be 
		// trimmed of leading/trailing whitespace.
		//
		private static readonly char[] WhiteSpaceCharacters = new char[] { ' ', '\r', '\n', '\t' };

		#region PreserveSpaceMode enum

		/// <summary>
		/// Combinable flags for how whitespace is preserved for element values whose value can contain whitespace.
		/// </summary>
		[Flags]
		protected enum PreserveSpaceMode : byte
		{
			// do not honor leading or trailing whitespace
			None,

			// honor the leading whitespace for strings. when this setting is applied
			// a missing xml:space attribute means that the leading whitespace should
			// be honored.
			HonorLeadingWhitespace = 2,

			// honor the trailing whitespace for strings. when this setting is applied
			// a missing xml:space attribute means that the trailing whitespace should
			// be honored.
			HonorTrailingWhitespace = 4,

			// honor both whitespace when reading and preserve both when writing (same
			// as setting xml:space="preserve").
			HonorBoth = HonorLeadingWhitespace | HonorTrailingWhitespace
		}

		#endregion // PreserveSpaceMode enum

		#region Base class overrides

		#region GetNamespaceUri
		/// <summary>
		/// Returns the namespace associated with this namespace definition.
		/// </summary>
		public abstract string GetNamespaceUri(ST_ConformanceClass conformance);
		#endregion //GetNamespaceUri

		#region NamespacePrefix
		/// <summary>
		/// Provides access to the suggested namespace prefix for this namespace.
		/// </summary>
		public abstract string NamespacePrefix { get; }
		#endregion //NamespacePrefix 

		#endregion //Base class overrides

		#region Methods

		#region Public/Internal

		// These are methods which are considered public to all types derived from this
		// class, such as for use by types which contain collections of a given element.

		#region AssertUnknownAttributeAllowed

		[Conditional("DEBUG")]
		protected static void AssertUnknownAttributeAllowed(XmlPartManagerBase partManager, AttributeValue attribute)
		{
		}
		#endregion //AssertUnknownAttributeAllowed

		#region GetEnumAttributeString
		/// <summary>
		/// Returns null when the value equals the default and is not required, so null tells the
		/// caller there is nothing to write; otherwise it gives the same text as the one-argument
		/// overload.
		/// </summary>
		public static string GetEnumAttributeString<T>(T value, T defaultValue, bool valueIsRequired = false)
		{
			if (valueIsRequired == false && object.Equals(value, defaultValue))
			{
				return null;
			}

			return GetEnumAttributeString<T>(value);
		}
		#endregion //GetEnumAttributeString

		#region GetEnumAttributeString
		/// <summary>
		/// Turns an enum member back into its attribute text, the reverse of
		/// ParseAttributeEnumValue: a leading '_' is dropped, so "_default" gives "default" and
		/// "_0" gives "0".
		/// </summary>
		public static string GetEnumAttributeString<T>(T enumValue)
		{
			Type type = typeof(T);

			#region ST_FillMethod

			// "linear sigma" holds a space that no identifier can, so its member linearsigma is
			// mapped by hand before the generic path.
			if (type == typeof(ST_FillMethod))
			{
				// A generic T cannot be cast straight to a given enum, so the value is boxed to
				// object first.
				ST_FillMethod fillMethod = (ST_FillMethod)(object)enumValue;
				if (fillMethod == ST_FillMethod.linearsigma)
					return "linear sigma";
			}
			#endregion //ST_FillMethod

			// Enum ToString never returns an empty string, so value[0] below is always in range; a
			// value with no member gives its number, such as "7", which passes through unchanged.
			string value = enumValue.ToString();

			if ( value[0] == '_' )
				return value.Substring(1);

			return value;
		}
		#endregion //GetEnumAttributeString

		#region GetLocalName
		/// <summary>
		/// Extracts the local name from a namespace-qualified name.
		/// </summary>
		/// <param name="fullyQualifiedName">The name whose local part should be returned.</param>
		/// <returns>The local name of the specified name</returns>
		protected static string GetLocalName(string fullyQualifiedName)
		{
			// Only the text after the last '/' is kept: "a/b/c" gives "c", and a name with no '/'
			// comes back whole.
			int lastForwardSlash = fullyQualifiedName.LastIndexOf('/');
			if (lastForwardSlash < 0)
				return fullyQualifiedName;

			return fullyQualifiedName.Substring(lastForwardSlash + 1);
		}
		#endregion //GetLocalName

		#region ParseAttributeEnumValue

		/// <summary>
		/// Parses an attribute value returning the associated enumeration value.
		/// </summary>
		/// <typeparam name="T">Struct type. Must be one of the defined generated enumerations</typeparam>
		/// <param name="value">String value from the attribute</param>
		/// <param name="defaultValue">A default value if the attribute is null or empty</param>
		/// <returns>Returns the specified value as a enum member</returns>
		public static T ParseAttributeEnumValue<T>(string value, T defaultValue = default(T))
			 where T : struct
		{
			// Null and "" both give defaultValue; whitespace-only text does not and goes on to be
			// parsed.
			if ( string.IsNullOrEmpty(value) )
				return defaultValue;

			bool prependUnderscore = false;

			// Matching is case-sensitive, here and in the Enum.TryParse calls below (ignoreCase is
			// false).
			switch (value)
			{
				// These values are C# keywords, so their members carry a leading '_' (e.g.
				// _default) and the unprefixed try is skipped.
				case "continue": case "decimal": case "default":
				case "double": case "fixed": case "long": case "short":
				case "base": prependUnderscore = true; break;

				// The Excel 2007 sample for Pasted3 had a stray character in one of the
				// fill method enum values
				case "linear sigma": value = ST_FillMethod.linearsigma.ToString(); break;

				default:
					// Text starting with a digit is tried only with '_': Enum.TryParse accepts
					// numeric text, so "1" would otherwise succeed as the underlying value 1 even
					// when no member has that value.
					if ( '0' <= value[0] && value[0] <= '9' )
						prependUnderscore = true;
					break;
			}


			T result;

			if (prependUnderscore == false && Enum.TryParse(value, false, out result))
				return result;

			// For prefixed values this is the only try; for the others it is the fallback when the
			// plain name has no member.
			if (Enum.TryParse("_" + value, false, out result))
				return result;

			// Text that matches no member gives the default instead of throwing.
			return defaultValue;
		}
		#endregion //ParseAttributeEnumValue

		#endregion //Public/Internal

		#region Protected

		#region Attribute Parsing/Writing methods

		#region ParseAttributeValue

		/// <summary>
		/// Parses an attribute value returning the associated value.
		/// </summary>
		/// <typeparam name="T">Struct type</typeparam>
		/// <param name="value">String value from the attribute</param>
		/// <param name="defaultValue">A default value if the attribute is null or empty</param>
		/// <returns>Returns the specified value as a type</returns>
		public static T ParseAttributeValue<T>(AttributeValue value, T defaultValue, Func<string, T> parseMethod)
			where T : struct
		{
			// Only null or empty text falls back to the default; any other text, including
			// whitespace, reaches parseMethod, and its exceptions propagate.
			if (string.IsNullOrEmpty(value.Value))
				return defaultValue;

			return parseMethod(value.Value);
		}
		#endregion // ParseAttributeValue

		#region ParseList

		/// <summary>
		/// Splits a whitespace separated value string into its individual items.
		/// </summary>
		/// <typeparam name="T">The type of the parsed items.</typeparam>
		/// <param name="value">The string to split.</param>
		/// <param name="parseItem">Converts each item into the result type.</param>
		/// <returns>The parsed items.</returns>
		public static List<T> ParseList<T>(string value, Func<string,T> parseItem)
		{
			// Splits on the same four characters as IsWhiteSpace, with runs collapsed and leading
			// or trailing whitespace ignored: "  1 2\t\n3 " gives "1", "2", "3", and "" or
			// all-whitespace gives an empty list. value must not be null, since its Length is
			// read.
			List<T> results = new List<T>();

			int startOfItem = -1;
			int length = value.Length;

			for (int i = 0; i < length; ++i)
			{
				char c = value[i];
				switch (c)
				{
					// these are the SPS defined whitespace characters
					case '\t': case '\n': case '\r': case ' ':

						// if startOfItem doesn't have a real value then we're
						// in the whitespace sequence so we can ignore this character
						if ( startOfItem == -1 )
							continue;

						// otherwise we should append the item we've traced and reset
						// the startOfItem so that we know we aren't in the string anymore
						results.Add( parseItem( value.Substring( startOfItem, i - startOfItem ) ) );
						startOfItem = -1;

						break;

					default:
						// if we are not on a whitespace character then we have content
						// and if startOfItem is not set then we need to record the start of
						// this item
						if (startOfItem == -1)
							startOfItem = i;

						break;
				}
			}

			// The last item has no whitespace after it, so it is added here; without this "1 2"
			// would yield only "1".
			if ( startOfItem != -1 )
				results.Add( parseItem( value.Substring( startOfItem ) ) );

			return results;
		} 
		#endregion // ParseList

		#region Read/Write Element methods

		#region xsi:bool

		/// <summary>
		/// Reads the current element's text as a boolean; the element is expected to carry no
		/// attributes.
		/// </summary>
		protected static void ReadXmlBooleanElement(XmlPartManagerBase partManager,
			string elementName, out bool value)
		{
			#region Verify Element Attributes
			// This element defines no attributes, so any attribute fails the assertion in DEBUG
			// builds only; release builds skip Debug.Assert and read the value anyway. The other
			// ReadXml*Element methods repeat this check.
			if ( partManager.XmlReadManager.CurrentElementAttributes.Any<AttributeValue>( ))
			{
				foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
				{
					// Parse any prefix into the appropriate namespace.
					var fullyQualifiedName = attribute.AttributeName.GetStrictQualifiedName(partManager.DocumentManager);
					switch (fullyQualifiedName)
					{
						default:
							Debug.Assert(false, elementName + " does not define the attribute: " + fullyQualifiedName);
							break;
					}
				}
			}
			#endregion //Verify Element

			// There were instances where it was wrote "false" instead of "0". While I'm not sure 
			// if that was a bug in Excel, lets support the text value.
			if (!bool.TryParse(partManager.XmlReadManager.CurrentElementValue, out value))
				value = ST_OnOff.ParseBool(partManager.XmlReadManager.CurrentElementValue);
		}

		protected static void WriteXmlBooleanElement(XmlPartManagerBase partManager,
			string elementName, string defaultPrefix, bool value)
		{
			partManager.XmlWriteManager.WriteStartElement(elementName, defaultPrefix);
			// bool.ToString gives "True" or "False", but the lowercase forms are what xsd:boolean
			// allows, hence the lowercasing.
			partManager.XmlWriteManager.WriteValue(value.ToString().ToLowerInvariant());
		}
		#endregion //xsi:bool

		#region xsi:byte

		protected static void ReadXmlByteElement(XmlPartManagerBase partManager,
			string elementName, out sbyte value)
		{
			#region Verify Element Attributes
			if ( partManager.XmlReadManager.CurrentElementAttributes.Any<AttributeValue>( ))
			{
				foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
				{
					// Parse any prefix into the appropriate namespace.
					var fullyQualifiedName = attribute.AttributeName.GetStrictQualifiedName(partManager.DocumentManager);
					switch (fullyQualifiedName)
					{
						default:
							Debug.Assert(false, elementName + " does not define the attribute: " + fullyQualifiedName);
							break;
					}
				}
			}
			#endregion //Verify Element

			// Parsing uses the invariant culture, so the text is read the same on every machine;
			// text outside -128..127 throws OverflowException, malformed text FormatException, and
			// null ArgumentNullException.
			value = sbyte.Parse(partManager.XmlReadManager.CurrentElementValue, CultureInfo.InvariantCulture);
		}

		protected static void WriteXmlByteElement(XmlPartManagerBase partManager,
			string elementName, string defaultPrefix, sbyte value)
		{
			partManager.XmlWriteManager.WriteStartElement(elementName, defaultPrefix);
			partManager.XmlWriteManager.WriteValue(value.ToString(CultureInfo.InvariantCulture));
		}
		#endregion //xsi:byte

		#region xsi:dateTime

		// The xsi type for dateTime is "W3CDTF"
		// e.g. "2000-11-15T16:04Z"
		// For more information see: http://www.w3.org/TR/NOTE-datetime
		protected static void ReadXmlDateTimeElement(XmlPartManagerBase partManager,
			string elementName, out DateTime value)
		{
			#region Verify Element Attributes
			string xsiType = null;
			if ( partManager.XmlReadManager.CurrentElementAttributes.Any<AttributeValue>( ))
			{
				foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
				{
					// Parse any prefix into the appropriate namespace.
					var fullyQualifiedName = attribute.AttributeName.GetStrictQualifiedName(partManager.DocumentManager);
					switch (fullyQualifiedName)
					{
						case XmlSchemaInstance.type: xsiType = partManager.XmlReadManager.ResolveRawEntityName(attribute.Value); break;
						default:
							Debug.Assert(false, elementName + " does not define the attribute: " + fullyQualifiedName);
							break;
					}
				}
			}
			#endregion //Verify Element
			
			value = PackageUtilities.ParseW3CDTFValue(partManager.XmlReadManager.CurrentElementValue);
		}

		protected static void WriteXmlDateTimeElement(XmlPartManagerBase partManager,
			string elementName, string defaultPrefix, DateTime value)
		{
			partManager.XmlWriteManager.WriteStartElement(elementName, defaultPrefix);

			QualifiedNameInfo type = new QualifiedNameInfo(DcTerms.Instance.NamespacePrefix,
				DcTerms.Instance.GetNamespaceUri(partManager.DocumentManager.Conformance),
				GetLocalName(DcTerms.W3CDTF));
			
			// The xsi:type attribute has to come after WriteStartElement and before WriteValue,
			// because attributes cannot be added once element content has started.
			partManager.XmlWriteManager.WriteAttribute(XmlSchemaInstance.type, type.ToString());
			partManager.XmlWriteManager.WriteValue(PackageUtilities.DateTimeToW3CDTFValue(value));
		}
		#endregion //xsi:dateTime

		#region xsi:decimal

		protected static void ReadXmlDecimalElement(XmlPartManagerBase partManager,
			string elementName, out decimal value)
		{
			#region Verify Element Attributes
			if ( partManager.XmlReadManager.CurrentElementAttributes.Any<AttributeValue>( ))
			{
				foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
				{
					// Parse any prefix into the appropriate namespace.
					var fullyQualifiedName = attribute.AttributeName.GetStrictQualifiedName(partManager.DocumentManager);
					switch (fullyQualifiedName)
					{
						default:
							Debug.Assert(false, elementName + " does not define the attribute: " + fullyQualifiedName);
							break;
					}
				}
			}
			#endregion //Verify Element

			// decimal.Parse's default styles accept a thousands separator, so "1,000" gives 1000,
			// whereas the int.Parse-style readers reject it.
			value = decimal.Parse(partManager.XmlReadManager.CurrentElementValue, CultureInfo.InvariantCulture);
		}

		protected static void WriteXmlDecimalElement(XmlPartManagerBase partManager,
			string elementName, string defaultPrefix, decimal value)
		{
			partManager.XmlWriteManager.WriteStartElement(elementName, defaultPrefix);
			partManager.XmlWriteManager.WriteValue(value.ToString(CultureInfo.InvariantCulture));
		}
		#endregion //xsi:decimal

		#region xsi:double

		protected static void ReadXmlDoubleElement(XmlPartManagerBase partManager,
			string elementName, out double value)
		{
			#region Verify Element Attributes
			if ( partManager.XmlReadManager.CurrentElementAttributes.Any<AttributeValue>( ))
			{
				foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
				{
					// Parse any prefix into the appropriate namespace.
					var fullyQualifiedName = attribute.AttributeName.GetStrictQualifiedName(partManager.DocumentManager);
					switch (fullyQualifiedName)
					{
						default:
							Debug.Assert(false, elementName + " does not define the attribute: " + fullyQualifiedName);
							break;
					}
				}
			}
			#endregion //Verify Element
			
			value = double.Parse(partManager.XmlReadManager.CurrentElementValue, CultureInfo.InvariantCulture);
		}

		protected static void WriteXmlDoubleElement(XmlPartManagerBase partManager,
			string elementName, string defaultPrefix, double value)
		{
			partManager.XmlWriteManager.WriteStartElement(elementName, defaultPrefix);
			partManager.XmlWriteManager.WriteValue(value.ToString(CultureInfo.InvariantCulture));
		}
		#endregion //xsi:double

		#region xsi:float

		protected static void ReadXmlFloatElement(XmlPartManagerBase partManager,
			string elementName, out float value)
		{
			#region Verify Element Attributes
			if ( partManager.XmlReadManager.CurrentElementAttributes.Any<AttributeValue>( ))
			{
				foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
				{
					// Parse any prefix into the appropriate namespace.
					var fullyQualifiedName = attribute.AttributeName.GetStrictQualifiedName(partManager.DocumentManager);
					switch (fullyQualifiedName)
					{
						default:
							Debug.Assert(false, elementName + " does not define the attribute: " + fullyQualifiedName);
							break;
					}
				}
			}
			#endregion //Verify Element

			value = float.Parse(partManager.XmlReadManager.CurrentElementValue, CultureInfo.InvariantCulture);
		}

		protected static void WriteXmlFloatElement(XmlPartManagerBase partManager,
			string elementName, string defaultPrefix, float value)
		{
			partManager.XmlWriteManager.WriteStartElement(elementName, defaultPrefix);
			partManager.XmlWriteManager.WriteValue(value.ToString(CultureInfo.InvariantCulture));
		}
		#endregion //xsi:float

		#region xsi:int

		protected static void ReadXmlIntElement(XmlPartManagerBase partManager,
			string elementName, out int value)
		{
			#region Verify Element Attributes
			if ( partManager.XmlReadManager.CurrentElementAttributes.Any<AttributeValue>( ))
			{
				foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
				{
					// Parse any prefix into the appropriate namespace.
					var fullyQualifiedName = attribute.AttributeName.GetStrictQualifiedName(partManager.DocumentManager);
					switch (fullyQualifiedName)
					{
						default:
							Debug.Assert(false, elementName + " does not define the attribute: " + fullyQualifiedName);
							break;
					}
				}
			}
			#endregion //Verify Element

			// Text outside the Int32 range throws OverflowException instead of wrapping.
			value = int.Parse(partManager.XmlReadManager.CurrentElementValue, CultureInfo.InvariantCulture);
		}

		protected static void WriteXmlIntElement(XmlPartManagerBase partManager,
			string elementName, string defaultPrefix, int value)
		{
			partManager.XmlWriteManager.WriteStartElement(elementName, defaultPrefix);
			partManager.XmlWriteManager.WriteValue(value.ToString(CultureInfo.InvariantCulture));
		}
		#endregion //xsi:int

		#region xsi:long
		protected static void ReadXmlLongElement(XmlPartManagerBase partManager,
			string elementName, out long value)
		{
			#region Verify Element Attributes
			if ( partManager.XmlReadManager.CurrentElementAttributes.Any<AttributeValue>( ))
			{
				foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
				{
					// Parse any prefix into the appropriate namespace.
					var fullyQualifiedName = attribute.AttributeName.GetStrictQualifiedName(partManager.DocumentManager);
					switch (fullyQualifiedName)
					{
						default:
							Debug.Assert(false, elementName + " does not define the attribute: " + fullyQualifiedName);
							break;
					}
				}
			}
			#endregion //Verify Element
			
			value = long.Parse(partManager.XmlReadManager.CurrentElementValue, CultureInfo.InvariantCulture);
		}

		protected static void WriteXmlLongElement(XmlPartManagerBase partManager,
			string elementName, string defaultPrefix, long value)
		{
			partManager.XmlWriteManager.WriteStartElement(elementName, defaultPrefix);
			partManager.XmlWriteManager.WriteValue(value.ToString(CultureInfo.InvariantCulture));
		}
		#endregion //xsi:long

		#region xsi:short

		protected static void ReadXmlShortElement(XmlPartManagerBase partManager,
			string elementName, out short value)
		{
			#region Verify Element Attributes
			if ( partManager.XmlReadManager.CurrentElementAttributes.Any<AttributeValue>( ))
			{
				foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
				{
					// Parse any prefix into the appropriate namespace.
					var fullyQualifiedName = attribute.AttributeName.GetStrictQualifiedName(partManager.DocumentManager);
					switch (fullyQualifiedName)
					{
						default:
							Debug.Assert(false, elementName + " does not define the attribute: " + fullyQualifiedName);
							break;
					}
				}
			}
			#endregion //Verify Element

			// Text outside -32768..32767 throws OverflowException.
			value = short.Parse(partManager.XmlReadManager.CurrentElementValue, CultureInfo.InvariantCulture);
		}

		protected static void WriteXmlShortElement(XmlPartManagerBase partManager,
			string elementName, string defaultPrefix, short value)
		{
			partManager.XmlWriteManager.WriteStartElement(elementName, defaultPrefix);
			partManager.XmlWriteManager.WriteValue(value.ToString(CultureInfo.InvariantCulture));
		}
		#endregion //xsi:short

		#region xsi:string

		/// <summary>
		/// Uses the same four characters as WhiteSpaceCharacters and ParseList; keep all three in
		/// step. char.IsWhiteSpace would also accept characters such as the non-breaking space,
		/// which are not treated as whitespace here.
		/// </summary>
		private static bool IsWhiteSpace(char c)
		{
			switch(c)
			{
				// these are the SPS defined whitespace characters
				case ' ': case '\n': case '\r': case '\t':
					return true;
			}

			return false;
		}

		/// <summary>
		/// defaultPreserveSpaceMode says which ends keep their whitespace when the element has no
		/// xml:space attribute.
		/// </summary>
		protected static void ReadXmlStringElement(XmlPartManagerBase partManager,
			string elementName, out string value, PreserveSpaceMode defaultPreserveSpaceMode = PreserveSpaceMode.None)
		{
			#region Verify Element Attributes
			foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
			{
				// Parse any prefix into the appropriate namespace.
				var fullyQualifiedName = attribute.AttributeName.GetStrictQualifiedName(partManager.DocumentManager);
				switch (fullyQualifiedName)
				{
					// xml:space="preserve" means that leading and trailing whitespace is kept.
					case XmlNamespace.space:
						// Only the exact value "preserve" adds HonorBoth; "default" or any other
						// value leaves the caller's mode as it was, since flags are only ever
						// added here.
						if (attribute.Value == "preserve")
							defaultPreserveSpaceMode |= PreserveSpaceMode.HonorBoth;
						break;

					default:
						Debug.Assert(false, elementName + " does not define the attribute: " + fullyQualifiedName);
						break;
				}
			}
			#endregion //Verify Element

			value = partManager.XmlReadManager.CurrentElementValue;

			if (value != null)
			{
				// With None, "  a " becomes "a" and "   " becomes "" (TrimStart already empties
				// it); with HonorLeadingWhitespace, "  a " becomes "  a" and "   " stays whole,
				// because TrimEnd is skipped for whitespace-only text.
				if ((defaultPreserveSpaceMode & PreserveSpaceMode.HonorLeadingWhitespace) == 0)
					value = value.TrimStart(WhiteSpaceCharacters);

				// Only trim the trailing whitespace when the value does not consist solely of whitespace.
				if ((defaultPreserveSpaceMode & PreserveSpaceMode.HonorTrailingWhitespace) == 0 && string.IsNullOrWhiteSpace(value) == false)
					value = value.TrimEnd(WhiteSpaceCharacters);
			}
		}

		/// <summary>
		/// Writes xml:space="preserve" only where reading back with the same mode would trim: a
		/// whitespace first character without HonorLeadingWhitespace, or a whitespace last
		/// character without HonorTrailingWhitespace. With HonorLeadingWhitespace, " a" gets no
		/// attribute but "a " does; null or "" never gets one.
		/// </summary>
		protected static void WriteXmlStringElement(XmlPartManagerBase partManager,
			string elementName, string defaultPrefix, string value, Action beforeWriteValueCallback = null,
            PreserveSpaceMode defaultPreserveSpaceMode = PreserveSpaceMode.None)
		{
			partManager.XmlWriteManager.WriteStartElement(elementName, defaultPrefix);

			// We don't need to this if we're preserving both whitespace options.
			//
			if (defaultPreserveSpaceMode != PreserveSpaceMode.HonorBoth)
			{
				// Use our own enum so we can indicate whether leading and/or trailing whitespace is to be preserved.
				//
				if (!string.IsNullOrEmpty(value))
				{
					if ((IsWhiteSpace(value[0]) && (defaultPreserveSpaceMode & PreserveSpaceMode.HonorLeadingWhitespace) == 0) ||
						(IsWhiteSpace(value[value.Length - 1]) && (defaultPreserveSpaceMode & PreserveSpaceMode.HonorTrailingWhitespace) == 0))
					{
						XmlNamespace.WriteSpacePreserveAttribute(partManager.XmlWriteManager);
					}
				}
			}

			// We need to be able to ensure that the xml:space attribute is written before the value so do
			// this here and pass it in.
			if (beforeWriteValueCallback != null)
				beforeWriteValueCallback();

			partManager.XmlWriteManager.WriteValue(value);
		}

		#endregion //xsi:string

		#region xsi:unsignedByte

		protected static void ReadXmlUnsignedByteElement(XmlPartManagerBase partManager,
			string elementName, out byte value)
		{
			#region Verify Element Attributes
			if ( partManager.XmlReadManager.CurrentElementAttributes.Any<AttributeValue>( ))
			{
				foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
				{
					// Parse any prefix into the appropriate namespace.
					var fullyQualifiedName = attribute.AttributeName.GetStrictQualifiedName(partManager.DocumentManager);
					switch (fullyQualifiedName)
					{
						default:
							Debug.Assert(false, elementName + " does not define the attribute: " + fullyQualifiedName);
							break;
					}
				}
			}
			#endregion //Verify Element
			
			// Valid range is 0..255; "-1" or "256" throws OverflowException.
			value = byte.Parse(partManager.XmlReadManager.CurrentElementValue, CultureInfo.InvariantCulture);
		}

		protected static void WriteXmlUnsignedByteElement(XmlPartManagerBase partManager,
			string elementName, string defaultPrefix, byte value)
		{
			partManager.XmlWriteManager.WriteStartElement(elementName, defaultPrefix);
			partManager.XmlWriteManager.WriteValue(value.ToString(CultureInfo.InvariantCulture));
		}
		#endregion //xsi:unsignedByte

		#region xsi:unsignedInt

		protected static void ReadXmlUnsignedIntElement(XmlPartManagerBase partManager,
			string elementName, out uint value)
		{
			#region Verify Element Attributes
			if ( partManager.XmlReadManager.CurrentElementAttributes.Any<AttributeValue>( ))
			{
				foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
				{
					// Parse any prefix into the appropriate namespace.
					var fullyQualifiedName = attribute.AttributeName.GetStrictQualifiedName(partManager.DocumentManager);
					switch (fullyQualifiedName)
					{
						default:
							Debug.Assert(false, elementName + " does not define the attribute: " + fullyQualifiedName);
							break;
					}
				}
			}
			#endregion //Verify Element

			// Negative text such as "-1" throws OverflowException.
			value = uint.Parse(partManager.XmlReadManager.CurrentElementValue, CultureInfo.InvariantCulture);
		}

		protected static void WriteXmlUnsignedIntElement(XmlPartManagerBase partManager,
			string elementName, string defaultPrefix, uint value)
		{
			partManager.XmlWriteManager.WriteStartElement(elementName, defaultPrefix);
			partManager.XmlWriteManager.WriteValue(value.ToString(CultureInfo.InvariantCulture));
		}
		#endregion //xsi:unsignedInt

		#region xsi:unsignedLong

		protected static void ReadXmlUnsignedLongElement(XmlPartManagerBase partManager,
			string elementName, out ulong value)
		{
			#region Verify Element Attributes
			if ( partManager.XmlReadManager.CurrentElementAttributes.Any<AttributeValue>( ))
			{
				foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
				{
					// Parse any prefix into the appropriate namespace.
					var fullyQualifiedName = attribute.AttributeName.GetStrictQualifiedName(partManager.DocumentManager);
					switch (fullyQualifiedName)
					{
						default:
							Debug.Assert(false, elementName + " does not define the attribute: " + fullyQualifiedName);
							break;
					}
				}
			}
			#endregion //Verify Element
			
			value = ulong.Parse(partManager.XmlReadManager.CurrentElementValue, CultureInfo.InvariantCulture);
		}

		protected static void WriteXmlUnsignedLongElement(XmlPartManagerBase partManager,
			string elementName, string defaultPrefix, ulong value)
		{
			partManager.XmlWriteManager.WriteStartElement(elementName, defaultPrefix);
			partManager.XmlWriteManager.WriteValue(value.ToString(CultureInfo.InvariantCulture));
		}
		#endregion //xsi:unsignedLong

		#region xsi:unsignedShort

		protected static void ReadXmlUnsignedShortElement(XmlPartManagerBase partManager,
			string elementName, out ushort value)
		{
			#region Verify Element Attributes
			if ( partManager.XmlReadManager.CurrentElementAttributes.Any<AttributeValue>( ))
			{
				foreach (AttributeValue attribute in partManager.XmlReadManager.CurrentElementAttributes)
				{
					// Parse any prefix into the appropriate namespace.
					var fullyQualifiedName = attribute.AttributeName.GetStrictQualifiedName(partManager.DocumentManager);
					switch (fullyQualifiedName)
					{
						default:
							Debug.Assert(false, elementName + " does not define the attribute: " + fullyQualifiedName);
							break;
					}
				}
			}
			#endregion //Verify Element
			
			// Valid range is 0..65535; anything outside it throws OverflowException.
			value = ushort.Parse(partManager.XmlReadManager.CurrentElementValue, CultureInfo.InvariantCulture);
		}

		protected static void WriteXmlUnsignedShortElement(XmlPartManagerBase partManager,
			string elementName, string defaultPrefix, ushort value)
		{
			partManager.XmlWriteManager.WriteStartElement(elementName, defaultPrefix);
			partManager.XmlWriteManager.WriteValue(value.ToString(CultureInfo.InvariantCulture));
		}
		#endregion //xsi:unsignedShort

		#endregion //Read/Write Element methods

		#endregion //Attribute Parsing/Writing methods

		#endregion //Protected

		#endregion //Methods
	}
}
