/*
 * Reads and writes the attributes of the SpreadsheetML v, vertAlign, vertical, workbook,
 * workbookPr, workbookProtection and workbookView elements through the part manager's XML read and
 * write managers. Each reader first sets its out parameters to default values. It then walks the
 * attributes of the element the read manager is currently on, resolves each attribute's name
 * through the document manager, and matches it against the class's attribute-name constants.
 * Attributes it does not recognise are ignored, and when an attribute repeats, the last one wins.
 * Each writer only starts its element and writes attributes, leaving child content and closing to
 * the caller; most writers skip an attribute whose value equals the default its reader assumes, so
 * an omitted attribute reads back as the same value.
 */
#region Using directives

using System;
using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

#endregion // Using directives

namespace Infragistics.Documents.OfficeOpenXml.Excel.NamespaceDefinitions
{
	internal sealed partial class SpreadsheetMLMain : XmlNamespaceDefinitionBase

    {
		#region v Element

		/// <summary>
		/// Writes a v element through the shared string-element helper, which gets the element name
		/// constant and no space preservation.
		/// </summary>
		public static void WriteVElement(XmlPartManagerBase partManager, string value)
		{
			// PreserveSpaceMode.None means this path never adds an xml:space attribute; use the
			// fast variant when whitespace must survive.
			WriteXmlStringElement(partManager, v, null, value, null, PreserveSpaceMode.None);
		}

		/// <summary>
		/// Writes the v element by its local name through the write manager directly, skipping the
		/// shared helper, and can add space preservation. The element is not closed here, so the
		/// caller must end it.
		/// </summary>
		public static void WriteVElementFast(XmlPartManagerBase partManager, string value, bool preserveWhitespace)
		{
			XmlWriteManager xmlWriter = partManager.XmlWriteManager;

			// The element is started by its bare local name, so it picks up whatever default
			// namespace is in scope from enclosing elements.
			xmlWriter.WriteStartElementLocal("v");

			// The xml:space attribute has to be written before WriteValue, because attributes can
			// only follow the start tag and must come before any text content.
			if (preserveWhitespace)
				XmlNamespace.WriteSpacePreserveAttribute(xmlWriter);

			// The value is written as the element's text. Nothing here checks it for null or
			// empty.
			xmlWriter.WriteValue(value);
		}

		#endregion // v Element

		#region vertAlign Element

		/// <summary>
		/// Reads the val attribute of a vertAlign element into an ST_VerticalAlignRun. The value is
		/// baseline when the attribute is absent.
		/// </summary>
		public static void ReadVertAlignElement(XmlPartManagerBase partManager, out ST_VerticalAlignRun valValue)
		{
			// The value is seeded with baseline, which is the result when val is missing. It is
			// also passed to the enum parser as its current value.
			valValue = ST_VerticalAlignRun.baseline;

            // Loops over every attribute of the current element; there is no early exit, so a
            // repeated val attribute overwrites the earlier one.
            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo nameInfo      = attributeValue.AttributeName;
                string            qualifiedName = nameInfo.GetStrictQualifiedName(partManager.DocumentManager);

                // The name is compared in its resolved strict form, so what matters is which
                // namespace the prefix maps to, not the prefix text.
                if (qualifiedName == val_Attribute)
                    valValue = ParseAttributeEnumValue<ST_VerticalAlignRun>(attributeValue.Value, valValue);
            }
        }

		/// <summary>
		/// Starts a vertAlign element and always writes val, even when the value is baseline. This
		/// differs from the workbookPr writer, which skips default values.
		/// </summary>
		public static void WriteVertAlignElement(XmlPartManagerBase partManager, ST_VerticalAlignRun valValue)
		{
            XmlWriteManager xmlWriter = partManager.XmlWriteManager;

            xmlWriter.WriteStartElement(vertAlign);

            // The one-argument overload converts the enum member into its attribute text, with no
            // default-suppression argument.
            string attributeString = GetEnumAttributeString(valValue);
            xmlWriter.WriteAttribute(val_Attribute, attributeString);
		}

		#endregion // vertAlign Element

		#region vertical Element

		/// <summary>
		/// The vertical element has the same shape as the other border-side elements, so reading it
		/// is handed to the shared CT_BorderPr reader, which gets the vertical element name.
		/// </summary>
		public static void ReadVerticalElement(XmlPartManagerBase partManager, out ST_BorderStyle styleValue) { ReadCT_BorderPrElement(partManager, vertical, out styleValue); }
		/// <summary>
		/// Writing is also handed to the shared CT_BorderPr writer. When the caller gives no style,
		/// the none style is used.
		/// </summary>
		public static void WriteVerticalElement(XmlPartManagerBase partManager, ST_BorderStyle styleValue = ST_BorderStyle.none) { WriteCT_BorderPrElement(partManager, vertical, styleValue); }

		#endregion // vertical Element

		#region workbook Element

		/// <summary>
		/// Reads the conformance attribute from the workbook root element. The value is
		/// transitional when the attribute is absent.
		/// </summary>
		public static void ReadWorkbookElement(XmlPartManagerBase partManager, out ST_ConformanceClass conformanceValue)
		{
			// Transitional is the fallback here, so a workbook with no conformance attribute is
			// treated as transitional.
			conformanceValue = ST_ConformanceClass.transitional;

            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo nameInfo      = attributeValue.AttributeName;
                string            qualifiedName = nameInfo.GetStrictQualifiedName(partManager.DocumentManager);

                if (qualifiedName == conformance_Attribute)
                    conformanceValue = ParseAttributeEnumValue<ST_ConformanceClass>(attributeValue.Value, conformanceValue);
            }
        }

		/// <summary>
		/// Starts the workbook root element, declares the namespaces its content uses, and writes
		/// conformance. Children and the closing tag are left to the caller.
		/// </summary>
		public static void WriteWorkbookElement(XmlPartManagerBase partManager, ST_ConformanceClass conformanceValue = ST_ConformanceClass.transitional)
		{
			XmlWriteManager xmlWriter = partManager.XmlWriteManager;

			xmlWriter.WriteStartElement(workbook);

			// The relationships namespace and this class's own namespace are declared on the root,
			// so both are in scope for every element written under it. They must be written before
			// any child content.
			xmlWriter.WriteNamespaceDeclaration(OfficeDocumentRelationships.Instance);
			xmlWriter.WriteNamespaceDeclaration(Instance);

			// Unlike the one-argument conversion used for vertAlign, this call passes the enum's
			// default member and a flag along with the value. The attribute is then written
			// unconditionally with whatever string comes back.
			string attributeString = GetEnumAttributeString(conformanceValue, default(ST_ConformanceClass), false);
			xmlWriter.WriteAttribute(conformance_Attribute, attributeString);
		}

		#endregion // workbook Element

		#region workbookPr Element

		/// <summary>
		/// Reads every recognised workbookPr attribute into its own out parameter. A missing
		/// attribute leaves the matching default from the block below in place.
		/// </summary>
		public static void ReadWorkbookPrElement(XmlPartManagerBase partManager,			
			out bool		 date1904Value, 
			out ST_Objects   showObjectsValue, 
			out bool         showBorderUnselectedTablesValue, 
			out bool         filterPrivacyValue,
			out bool		 promptedSolutionsValue,
			out bool		 showInkAnnotationValue,
			out bool		 backupFileValue,
			out bool		 saveExternalLinkValuesValue,
			out ST_UpdateLinks updateLinksValue,
			out string		 codeNameValue,
			out bool		 hidePivotFieldListValue,
			out bool		 showPivotChartFilterValue,
			out bool		 allowRefreshQueryValue,
			out bool		 publishItemsValue,
			out bool		 checkCompatibilityValue,
			out bool		 autoCompressPicturesValue,
			out bool		 refreshAllConnectionsValue,
			out uint?		 defaultThemeVersionValue,
			out bool		 dateCompatibilityValue)
		{
			// These defaults must stay equal to the writer's parameter defaults and skip
			// conditions. The writer omits any value equal to its default, and this reader
			// restores that value when the attribute is missing. For example, showObjects is
			// written only when it is not all, and it reads back as all.
			date1904Value = false;
			showObjectsValue = ST_Objects.all;
			showBorderUnselectedTablesValue = true;
			filterPrivacyValue = false;
			promptedSolutionsValue = false;
			showInkAnnotationValue = true;
			backupFileValue = false;
			saveExternalLinkValuesValue = true;
			updateLinksValue = ST_UpdateLinks.userSet;
			codeNameValue = null;
			hidePivotFieldListValue = false;
			showPivotChartFilterValue = false;
			allowRefreshQueryValue = false;
			publishItemsValue = false;
			checkCompatibilityValue = false;
			autoCompressPicturesValue = true;
			refreshAllConnectionsValue = false;
			defaultThemeVersionValue = null;
			dateCompatibilityValue = true;

            // Each attribute is resolved to its strict qualified name and sent to one case of the
            // switch. A name that matches no case falls through without any effect.
            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo nameInfo      = attributeValue.AttributeName;
                string            qualifiedName = nameInfo.GetStrictQualifiedName(partManager.DocumentManager);

                // The switch has no default branch, so unknown or future workbookPr attributes are
                // skipped silently, not rejected.
                switch (qualifiedName)
                {
                    case date1904_Attribute:
                        // Boolean attributes go through ST_OnOff.ParseBool, so the accepted
                        // spellings of true and false are whatever that helper accepts.
                        date1904Value = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case showObjects_Attribute:
                        showObjectsValue = ParseAttributeEnumValue<ST_Objects>(attributeValue.Value, showObjectsValue);
                        break;
                    case showBorderUnselectedTables_Attribute:
                        showBorderUnselectedTablesValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case filterPrivacy_Attribute:
                        filterPrivacyValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case promptedSolutions_Attribute:
                        promptedSolutionsValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case showInkAnnotation_Attribute:
                        showInkAnnotationValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case backupFile_Attribute:
                        backupFileValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case saveExternalLinkValues_Attribute:
                        saveExternalLinkValuesValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case updateLinks_Attribute:
                        updateLinksValue = ParseAttributeEnumValue<ST_UpdateLinks>(attributeValue.Value, updateLinksValue);
                        break;
                    case codeName_Attribute:
                        // The code name is kept as raw text. An attribute that is present but
                        // empty gives an empty string, while an absent one gives null.
                        codeNameValue = attributeValue.Value;
                        break;
                    case hidePivotFieldList_Attribute:
                        hidePivotFieldListValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case showPivotChartFilter_Attribute:
                        showPivotChartFilterValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case allowRefreshQuery_Attribute:
                        allowRefreshQueryValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case publishItems_Attribute:
                        publishItemsValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case checkCompatibility_Attribute:
                        checkCompatibilityValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case autoCompressPictures_Attribute:
                        autoCompressPicturesValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case refreshAllConnections_Attribute:
                        refreshAllConnectionsValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case defaultThemeVersion_Attribute:
                        // UInt32.Parse with the invariant culture throws FormatException on
                        // non-digits and OverflowException on negative values or values above
                        // uint.MaxValue. For example, "-1" throws instead of reading.
                        defaultThemeVersionValue = UInt32.Parse(attributeValue.Value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case dateCompatibility_Attribute:
                        dateCompatibilityValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                }
            }
        }

		/// <summary>
		/// Starts a workbookPr element and writes only the attributes whose values differ from the
		/// defaults below. With every argument left at its default, the element gets no attributes
		/// at all.
		/// </summary>
		public static void WriteWorkbookPrElement(XmlPartManagerBase partManager,
			bool            date1904Value = false,
			ST_Objects      showObjectsValue = ST_Objects.all,
			bool			showBorderUnselectedTablesValue = true,
			bool			filterPrivacyValue = false,
			bool            promptedSolutionsValue = false,
			bool            showInkAnnotationValue = true,
			bool            backupFileValue = false,
			bool			saveExternalLinkValuesValue = true,
			ST_UpdateLinks  updateLinksValue = ST_UpdateLinks.userSet,
			string          codeNameValue = null,
			bool            hidePivotFieldListValue = false,
			bool            showPivotChartFilterValue = false,
			bool            allowRefreshQueryValue = false,
			bool            publishItemsValue = false,
			bool            checkCompatibilityValue = false,
			bool            autoCompressPicturesValue = true,
			bool            refreshAllConnectionsValue = false,
            uint?           defaultThemeVersionValue = null,
			bool            dateCompatibilityValue = true)
		{
			XmlWriteManager xmlWriter = partManager.XmlWriteManager;
			// Attributes are written right after the start tag, before any content, and in the
			// order of the checks below, not in the parameter order.
			xmlWriter.WriteStartElement(workbookPr);

			string attributeString;
            // When the default is false, as for date1904, the attribute is written only when the
            // value is true. So the written string is always the true form.
            if (date1904Value)
            {
                attributeString = ST_OnOff.ToString(date1904Value);
                xmlWriter.WriteAttribute(date1904_Attribute, attributeString);
            }

            // Enum attributes are skipped when they equal the reader's default member. Here, all
            // is the value an absent showObjects reads back as.
            if (showObjectsValue != ST_Objects.all)
            {
                attributeString = GetEnumAttributeString(showObjectsValue);
                xmlWriter.WriteAttribute(showObjects_Attribute, attributeString);
            }

			// When the default is true, as for showBorderUnselectedTables, the attribute is
			// written only when the value is false.
			if (showBorderUnselectedTablesValue != true)
			{
				attributeString = ST_OnOff.ToString(showBorderUnselectedTablesValue);
				xmlWriter.WriteAttribute(showBorderUnselectedTables_Attribute, attributeString);
			}

			if (filterPrivacyValue)
			{
				attributeString = ST_OnOff.ToString(filterPrivacyValue);
				xmlWriter.WriteAttribute(filterPrivacy_Attribute, attributeString);
			}

			if (promptedSolutionsValue)
			{
				attributeString = ST_OnOff.ToString(promptedSolutionsValue);
				xmlWriter.WriteAttribute(promptedSolutions_Attribute, attributeString);
			}

			if (showInkAnnotationValue != true)
			{
				attributeString = ST_OnOff.ToString(showInkAnnotationValue);
				xmlWriter.WriteAttribute(showInkAnnotation_Attribute, attributeString);
			}

			if (backupFileValue)
			{
				attributeString = ST_OnOff.ToString(backupFileValue);
				xmlWriter.WriteAttribute(backupFile_Attribute, attributeString);
			}

			if (saveExternalLinkValuesValue != true)
			{
				attributeString = ST_OnOff.ToString(saveExternalLinkValuesValue);
				xmlWriter.WriteAttribute(saveExternalLinkValues_Attribute, attributeString);
			}

            if (updateLinksValue != ST_UpdateLinks.userSet)
            {
                attributeString = GetEnumAttributeString(updateLinksValue);
                xmlWriter.WriteAttribute(updateLinks_Attribute, attributeString);
            }

			// Only null suppresses the code name, so an empty string is written as an empty
			// attribute and reads back as an empty string, not null.
			if (codeNameValue != null)
			{
				attributeString = codeNameValue;
				xmlWriter.WriteAttribute(codeName_Attribute, attributeString);
			}

			if (hidePivotFieldListValue)
			{
				attributeString = ST_OnOff.ToString(hidePivotFieldListValue);
				xmlWriter.WriteAttribute(hidePivotFieldList_Attribute, attributeString);
			}

			if (showPivotChartFilterValue)
			{
				attributeString = ST_OnOff.ToString(showPivotChartFilterValue);
				xmlWriter.WriteAttribute(showPivotChartFilter_Attribute, attributeString);
			}

			if (allowRefreshQueryValue)
			{
				attributeString = ST_OnOff.ToString(allowRefreshQueryValue);
				xmlWriter.WriteAttribute(allowRefreshQuery_Attribute, attributeString);
			}

			if (publishItemsValue)
			{
				attributeString = ST_OnOff.ToString(publishItemsValue);
				xmlWriter.WriteAttribute(publishItems_Attribute, attributeString);
			}

			if (checkCompatibilityValue)
			{
				attributeString = ST_OnOff.ToString(checkCompatibilityValue);
				xmlWriter.WriteAttribute(checkCompatibility_Attribute, attributeString);
			}

			if (autoCompressPicturesValue != true)
			{
				attributeString = ST_OnOff.ToString(autoCompressPicturesValue);
				xmlWriter.WriteAttribute(autoCompressPictures_Attribute, attributeString);
			}

			if (refreshAllConnectionsValue)
			{
				attributeString = ST_OnOff.ToString(refreshAllConnectionsValue);
				xmlWriter.WriteAttribute(refreshAllConnections_Attribute, attributeString);
			}

			// The theme version is written only when a value was supplied. It is formatted with
			// the invariant culture so the digits do not depend on the current thread culture.
			if (defaultThemeVersionValue != null)
			{
				attributeString = defaultThemeVersionValue.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
				xmlWriter.WriteAttribute(defaultThemeVersion_Attribute, attributeString);
			}

			// The dateCompatibility default is true, so only false is written. Leaving it out
			// makes the reader restore true.
			if (dateCompatibilityValue != true)
			{
				attributeString = ST_OnOff.ToString(dateCompatibilityValue);
				xmlWriter.WriteAttribute(dateCompatibility_Attribute, attributeString);
			}
        }

		#endregion // workbookPr Element

		#region workbookProtection Element

		/// <summary>
		/// Reads workbookProtection in its legacy form: three lock flags and two optional 16-bit
		/// password values. The passwords are null when absent.
		/// </summary>
		public static void ReadWorkbookProtectionElement(XmlPartManagerBase partManager, 
			out bool         lockStructureValue,
			out bool         lockWindowsValue,
			out bool         lockRevisionValue,
			out ushort?      workbookPasswordValue,
			out ushort?      revisionsPasswordValue)
		{
			lockStructureValue = false;
			lockWindowsValue = false;
			lockRevisionValue = false;
			workbookPasswordValue = null;
			revisionsPasswordValue = null;

            // Only the five legacy attribute names are matched here. Hash, salt, algorithm and
            // spin-count attributes are ignored by this overload and are handled by the overload
            // further down.
            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo nameInfo      = attributeValue.AttributeName;
                string            qualifiedName = nameInfo.GetStrictQualifiedName(partManager.DocumentManager);

                switch (qualifiedName)
                {
                    case lockStructure_Attribute:
                        lockStructureValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case lockWindows_Attribute:
                        lockWindowsValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case lockRevision_Attribute:
                        lockRevisionValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    // The password text is parsed as an unsigned-short hex value, so it has to fit
                    // in 16 bits as that helper's type defines.
                    case workbookPassword_Attribute:
                        workbookPasswordValue = ST_UnsignedShortHex.ParseUShort(attributeValue.Value);
                        break;
                    case revisionsPassword_Attribute:
                        revisionsPasswordValue = ST_UnsignedShortHex.ParseUShort(attributeValue.Value);
                        break;
                }
            }
        }

		/// <summary>
		/// Starts a workbookProtection element in the legacy form. It writes each lock flag only
		/// when true and each password only when one is supplied.
		/// </summary>
		public static void WriteWorkbookProtectionElement(XmlPartManagerBase partManager,
			bool            lockStructureValue = false,
			bool			lockWindowsValue = false,
			bool			lockRevisionValue = false,
			ushort?			workbookPasswordValue = null,
			ushort?			revisionsPasswordValue = null)
		{
			XmlWriteManager xmlWriter = partManager.XmlWriteManager;
			// Everything after the start tag is attributes. The element is not closed, so the
			// caller decides whether it gets content.
			xmlWriter.WriteStartElement(workbookProtection);

			string attributeString;
			if (lockStructureValue)
			{
				attributeString = ST_OnOff.ToString(lockStructureValue);
				xmlWriter.WriteAttribute(lockStructure_Attribute, attributeString);
			}

			if (lockWindowsValue)
			{
				attributeString = ST_OnOff.ToString(lockWindowsValue);
				xmlWriter.WriteAttribute(lockWindows_Attribute, attributeString);
			}

			if (lockRevisionValue)
			{
				attributeString = ST_OnOff.ToString(lockRevisionValue);
				xmlWriter.WriteAttribute(lockRevision_Attribute, attributeString);
			}

			// The revisions password is written before the workbook password. The cast to ushort
			// is safe to make because of the null check just above it.
			if (revisionsPasswordValue != null)
			{
				attributeString = (new ST_UnsignedShortHex((ushort)revisionsPasswordValue)).ToString();
				xmlWriter.WriteAttribute(revisionsPassword_Attribute, attributeString);
			}

			if (workbookPasswordValue != null)
			{
				attributeString = (new ST_UnsignedShortHex((ushort)workbookPasswordValue)).ToString();
				xmlWriter.WriteAttribute(workbookPassword_Attribute, attributeString);
			}
        }

        /// <summary>
        /// Reads workbookProtection in the hashed form: three lock flags, plus algorithm name,
        /// hash, salt and spin count for both revisions and workbook. This overload differs from
        /// the legacy one only in its out parameters, so the caller chooses the form by the
        /// variables it passes.
        /// </summary>
        public static void ReadWorkbookProtectionElement(XmlPartManagerBase partManager,
            out bool lockStructureValue,
            out bool lockWindowsValue,
            out bool lockRevisionValue,
            out string revisionsAlgorithmNameValue,
            out string revisionsHashValueValue,
            out string revisionsSaltValueValue,
            out uint? revisionsSpinCountValue,
            out string workbookAlgorithmNameValue,
            out string workbookHashValueValue,
            out string workbookSaltValueValue,
            out uint? workbookSpinCountValue)
        {
            // Every string and spin count starts as null, so the caller can tell an absent
            // attribute from one that is present but empty.
            lockStructureValue = false;
            lockWindowsValue = false;
            lockRevisionValue = false;
            revisionsAlgorithmNameValue = null;
            revisionsHashValueValue = null;
            revisionsSaltValueValue = null;
            revisionsSpinCountValue = null;
            workbookAlgorithmNameValue = null;
            workbookHashValueValue = null;
            workbookSaltValueValue = null;
            workbookSpinCountValue = null;

            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo nameInfo = attributeValue.AttributeName;
                string qualifiedName = nameInfo.GetStrictQualifiedName(partManager.DocumentManager);

                switch (qualifiedName)
                {
                    case lockStructure_Attribute:
                        lockStructureValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case lockWindows_Attribute:
                        lockWindowsValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case lockRevision_Attribute:
                        lockRevisionValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case revisionsAlgorithmName_Attribute:
                        revisionsAlgorithmNameValue = attributeValue.Value;
                        break;
                    case revisionsHashValue_Attribute:
                        revisionsHashValueValue = attributeValue.Value;
                        break;
                    case revisionsSaltValue_Attribute:
                        revisionsSaltValueValue = attributeValue.Value;
                        break;
                    // Spin counts are parsed as uint with the invariant culture. A negative or
                    // too-large value throws instead of being clamped.
                    case revisionsSpinCount_Attribute:
                        revisionsSpinCountValue = UInt32.Parse(attributeValue.Value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case workbookAlgorithmName_Attribute:
                        workbookAlgorithmNameValue = attributeValue.Value;
                        break;
                    case workbookHashValue_Attribute:
                        workbookHashValueValue = attributeValue.Value;
                        break;
                    case workbookSaltValue_Attribute:
                        workbookSaltValueValue = attributeValue.Value;
                        break;
                    case workbookSpinCount_Attribute:
                        workbookSpinCountValue = UInt32.Parse(attributeValue.Value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                }
            }
        }

        /// <summary>
        /// Starts a workbookProtection element in the hashed form. Each flag is written only when
        /// true, and each string or count only when it is not null.
        /// </summary>
        public static void WriteWorkbookProtectionElement(XmlPartManagerBase partManager,
            bool lockStructureValue = false,
            bool lockWindowsValue = false,
            bool lockRevisionValue = false,
            string revisionsAlgorithmNameValue = null,
            string revisionsHashValueValue = null,
            string revisionsSaltValueValue = null,
            uint? revisionsSpinCountValue = null,
            string workbookAlgorithmNameValue = null,
            string workbookHashValueValue = null,
            string workbookSaltValueValue = null,
            uint? workbookSpinCountValue = null)
        {
            XmlWriteManager xmlWriter = partManager.XmlWriteManager;
            xmlWriter.WriteStartElement(workbookProtection);

            string attributeString;
            if (lockStructureValue)
            {
                attributeString = ST_OnOff.ToString(lockStructureValue);
                xmlWriter.WriteAttribute(lockStructure_Attribute, attributeString);
            }

            if (lockWindowsValue)
            {
                attributeString = ST_OnOff.ToString(lockWindowsValue);
                xmlWriter.WriteAttribute(lockWindows_Attribute, attributeString);
            }

            if (lockRevisionValue)
            {
                attributeString = ST_OnOff.ToString(lockRevisionValue);
                xmlWriter.WriteAttribute(lockRevision_Attribute, attributeString);
            }

            // The algorithm name, hash and salt are written exactly as given. The writer does not
            // check that the three belong together or that a spin count goes with them.
            if (revisionsAlgorithmNameValue != null)
            {
                attributeString = revisionsAlgorithmNameValue;
                xmlWriter.WriteAttribute(revisionsAlgorithmName_Attribute, attributeString);
            }

            if (revisionsHashValueValue != null)
            {
                // Calling ToString on a string returns that same string, so the hash and salt text
                // go into the attribute unchanged.
                attributeString = revisionsHashValueValue.ToString();
                xmlWriter.WriteAttribute(revisionsHashValue_Attribute, attributeString);
            }

            if (revisionsSaltValueValue != null)
            {
                attributeString = revisionsSaltValueValue.ToString();
                xmlWriter.WriteAttribute(revisionsSaltValue_Attribute, attributeString);
            }

            // The spin count is formatted with the invariant culture so it reads back through
            // UInt32.Parse on any machine.
            if (revisionsSpinCountValue != null)
            {
                attributeString = ((uint)revisionsSpinCountValue).ToString(System.Globalization.CultureInfo.InvariantCulture);
                xmlWriter.WriteAttribute(revisionsSpinCount_Attribute, attributeString);
            }

            if (workbookAlgorithmNameValue != null)
            {
                attributeString = workbookAlgorithmNameValue;
                xmlWriter.WriteAttribute(workbookAlgorithmName_Attribute, attributeString);
            }

            if (workbookHashValueValue != null)
            {
                attributeString = workbookHashValueValue.ToString();
                xmlWriter.WriteAttribute(workbookHashValue_Attribute, attributeString);
            }

            if (workbookSaltValueValue != null)
            {
                attributeString = workbookSaltValueValue.ToString();
                xmlWriter.WriteAttribute(workbookSaltValue_Attribute, attributeString);
            }

            if (workbookSpinCountValue != null)
            {
                attributeString = ((uint)workbookSpinCountValue).ToString(System.Globalization.CultureInfo.InvariantCulture);
                xmlWriter.WriteAttribute(workbookSpinCount_Attribute, attributeString);
            }
        }

        #endregion // workbookProtection Element

        #region workbookView Element

        /// <summary>
        /// Reads the attributes of a single workbookView element: visibility, window state, window
        /// position and size, tab layout, and date grouping.
        /// </summary>
        public static void ReadWorkbookViewElement(XmlPartManagerBase partManager,
			out ST_Visibility   visibilityValue,
			out bool			minimizedValue,
			out bool            showHorizontalScrollValue,
			out bool            showVerticalScrollValue,
			out bool            showSheetTabsValue,
			out int?            xWindowValue,
			out int?            yWindowValue,
			out uint?			windowWidthValue,
			out uint?           windowHeightValue,
			out uint            tabRatioValue,
			out uint			firstSheetValue,
			out uint            activeTabValue,
			out bool			autoFilterDateGroupingValue)
		{
			// These defaults are what an absent attribute reads as. Window position and size stay
			// null, so a missing value can be told apart from an explicit zero.
			visibilityValue = ST_Visibility.visible;
			minimizedValue = false;
			showHorizontalScrollValue = true;
			showVerticalScrollValue = true;
			showSheetTabsValue = true;
			xWindowValue = null;
			yWindowValue = null;
			windowWidthValue = null;
			windowHeightValue = null;
			// The tab ratio falls back to the class constant defaultTabRatioValue when the
			// attribute is missing, not to zero.
			tabRatioValue = defaultTabRatioValue;
			firstSheetValue = 0;
			activeTabValue = 0;
			autoFilterDateGroupingValue = true;

            // Attribute names are resolved and matched one at a time. Names not listed are
            // skipped, and a repeated name keeps its last value.
            foreach (AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo nameInfo      = attributeValue.AttributeName;
                string            qualifiedName = nameInfo.GetStrictQualifiedName(partManager.DocumentManager);

                switch (qualifiedName)
                {
                    case visibility_Attribute:
                        visibilityValue = ParseAttributeEnumValue<ST_Visibility>(attributeValue.Value, visibilityValue);
                        break;
                    case minimized_Attribute:
                        minimizedValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case showHorizontalScroll_Attribute:
                        showHorizontalScrollValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case showVerticalScroll_Attribute:
                        showVerticalScrollValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case showSheetTabs_Attribute:
                        showSheetTabsValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    // Window coordinates are parsed as signed ints, so negative positions such as
                    // "-120" are accepted and give -120.
                    case xWindow_Attribute:
                        xWindowValue = Int32.Parse(attributeValue.Value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case yWindow_Attribute:
                        yWindowValue = Int32.Parse(attributeValue.Value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    // Width and height are parsed as unsigned, so a negative value throws
                    // OverflowException instead of being read.
                    case windowWidth_Attribute:
                        windowWidthValue = UInt32.Parse(attributeValue.Value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case windowHeight_Attribute:
                        windowHeightValue = UInt32.Parse(attributeValue.Value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    // The tab ratio is also parsed as unsigned. When the attribute is present, its
                    // value replaces the class default.
                    case tabRatio_Attribute:
                        tabRatioValue = UInt32.Parse(attributeValue.Value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case firstSheet_Attribute:
                        firstSheetValue = UInt32.Parse(attributeValue.Value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    // The active tab and first sheet are unsigned indexes that default to 0. This
                    // reader does not check them against the number of sheets.
                    case activeTab_Attribute:
                        activeTabValue = UInt32.Parse(attributeValue.Value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case autoFilterDateGrouping_Attribute:
                        autoFilterDateGroupingValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                }
			}
		}

		#endregion // workbookView Element
	}
}
