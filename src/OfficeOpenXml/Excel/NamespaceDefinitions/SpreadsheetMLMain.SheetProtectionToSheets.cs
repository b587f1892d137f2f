/*
 * Maps the attributes of sheetProtection, sheets and sheetView elements between the XML reader or
 * writer of a part manager and plain out or optional parameters. Protection comes in two
 * overloads: one carrying a password value, and one carrying algorithmName, hashValue, saltValue
 * and spinCount, with ShouldReadStrictSheetProtectionElement looking at the current element to
 * choose which reader to call. Each reader first seeds every out parameter with a default, then
 * walks the current element's attributes and overwrites only those it recognises. Each writer
 * starts the element and writes an attribute only when its value differs from the matching
 * default, so reading the output restores the values passed in. None of these write methods writes
 * an end element, so closing the element, and any child content, is left to the caller.
 */
using System;
using System.Globalization;
using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

namespace Infragistics.Documents.OfficeOpenXml.Excel.NamespaceDefinitions
{
    sealed partial class SpreadsheetMLMain : XmlNamespaceDefinitionBase
    {
        #region PARSE AND WRITE METHODS

        // sheetProtection
        #region ReadSheetProtectionElement

        /// <summary>
        /// Methods reads a sheetProtection element.
        /// </summary>
        /// <param name="partManager"><see cref="XmlPartManagerBase"/></param>
        /// <param name="passwordValue">ST_UnsignedShortHex - See <see cref="ST_UnsignedShortHex"/></param>
        /// <param name="sheetValue">System.Boolean</param>
        /// <param name="objectsValue">System.Boolean</param>
        /// <param name="scenariosValue">System.Boolean</param>
        /// <param name="formatCellsValue">System.Boolean</param>
        /// <param name="formatColumnsValue">System.Boolean</param>
        /// <param name="formatRowsValue">System.Boolean</param>
        /// <param name="insertColumnsValue">System.Boolean</param>
        /// <param name="insertRowsValue">System.Boolean</param>
        /// <param name="insertHyperlinksValue">System.Boolean</param>
        /// <param name="deleteColumnsValue">System.Boolean</param>
        /// <param name="deleteRowsValue">System.Boolean</param>
        /// <param name="selectLockedCellsValue">System.Boolean</param>
        /// <param name="sortValue">System.Boolean</param>
        /// <param name="autoFilterValue">System.Boolean</param>
        /// <param name="pivotTablesValue">System.Boolean</param>
        /// <param name="selectUnlockedCellsValue">System.Boolean</param>
        public static void ReadSheetProtectionElement(XmlPartManagerBase partManager, out ST_UnsignedShortHex? passwordValue, out bool sheetValue, out bool objectsValue, out bool scenariosValue, out bool formatCellsValue, out bool formatColumnsValue, out bool formatRowsValue, out bool insertColumnsValue, out bool insertRowsValue, out bool insertHyperlinksValue, out bool deleteColumnsValue, out bool deleteRowsValue, out bool selectLockedCellsValue, out bool sortValue, out bool autoFilterValue, out bool pivotTablesValue, out bool selectUnlockedCellsValue)
        {
            // These defaults match the optional parameter defaults of the password overload of
            // WriteSheetProtectionElement, and the writer omits any attribute holding its default.
            // An absent attribute therefore reads back as the value that was written. For example,
            // an element carrying only sheet set to on yields sheetValue true, formatCellsValue
            // true and selectLockedCellsValue false, with passwordValue left null.
            passwordValue = null;
            sheetValue = false;
            objectsValue = false;
            scenariosValue = false;
            formatCellsValue = true;
            formatColumnsValue = true;
            formatRowsValue = true;
            insertColumnsValue = true;
            insertRowsValue = true;
            insertHyperlinksValue = true;
            deleteColumnsValue = true;
            deleteRowsValue = true;
            selectLockedCellsValue = false;
            sortValue = true;
            autoFilterValue = true;
            pivotTablesValue = true;
            selectUnlockedCellsValue = false;

            // Each attribute name is resolved through GetStrictQualifiedName with the document
            // manager before matching, so the case labels compare against that resolved name
            // rather than the raw name. Unrecognised attributes match no case and are skipped. If
            // a name appears twice, the later value overwrites the earlier one.
            foreach (AttributeValue currentAttribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo current = currentAttribute.AttributeName;
                switch (current.GetStrictQualifiedName(partManager.DocumentManager))
                {
                case password_Attribute:
                    // passwordValue stays null unless this attribute is present. The writer uses
                    // that null to decide whether to emit the attribute at all.
                    passwordValue = ST_UnsignedShortHex.Parse(currentAttribute.Value);
                    break;
                case sheet_Attribute:
                    // Every boolean flag goes through ST_OnOff.ParseBool, the same type whose
                    // ToString the writers use, so the text form written for a flag is the form
                    // read back here.
                    sheetValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case objects_Attribute:
                    objectsValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case scenarios_Attribute:
                    scenariosValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case formatCells_Attribute:
                    formatCellsValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case formatColumns_Attribute:
                    formatColumnsValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case formatRows_Attribute:
                    formatRowsValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case insertColumns_Attribute:
                    insertColumnsValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case insertRows_Attribute:
                    insertRowsValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case insertHyperlinks_Attribute:
                    insertHyperlinksValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case deleteColumns_Attribute:
                    deleteColumnsValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case deleteRows_Attribute:
                    deleteRowsValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case selectLockedCells_Attribute:
                    selectLockedCellsValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case sort_Attribute:
                    sortValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case autoFilter_Attribute:
                    autoFilterValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case pivotTables_Attribute:
                    pivotTablesValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case selectUnlockedCells_Attribute:
                    selectUnlockedCellsValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                }
            }
        }
        #endregion ReadSheetProtectionElement

        #region WriteSheetProtectionElement

        /// <summary>
        /// Method writes out a sheetProtection element.
        /// </summary>
        /// <param name="partManager"><see cref="XmlPartManagerBase"/></param>
        /// <param name="passwordValue">ST_UnsignedShortHex - See <see cref="ST_UnsignedShortHex"/></param>
        /// <param name="sheetValue">System.Boolean</param>
        /// <param name="objectsValue">System.Boolean</param>
        /// <param name="scenariosValue">System.Boolean</param>
        /// <param name="formatCellsValue">System.Boolean</param>
        /// <param name="formatColumnsValue">System.Boolean</param>
        /// <param name="formatRowsValue">System.Boolean</param>
        /// <param name="insertColumnsValue">System.Boolean</param>
        /// <param name="insertRowsValue">System.Boolean</param>
        /// <param name="insertHyperlinksValue">System.Boolean</param>
        /// <param name="deleteColumnsValue">System.Boolean</param>
        /// <param name="deleteRowsValue">System.Boolean</param>
        /// <param name="selectLockedCellsValue">System.Boolean</param>
        /// <param name="sortValue">System.Boolean</param>
        /// <param name="autoFilterValue">System.Boolean</param>
        /// <param name="pivotTablesValue">System.Boolean</param>
        /// <param name="selectUnlockedCellsValue">System.Boolean</param>
        public static void WriteSheetProtectionElement(XmlPartManagerBase partManager, ST_UnsignedShortHex? passwordValue = null, bool sheetValue = false, bool objectsValue = false, bool scenariosValue = false, bool formatCellsValue = true, bool formatColumnsValue = true, bool formatRowsValue = true, bool insertColumnsValue = true, bool insertRowsValue = true, bool insertHyperlinksValue = true, bool deleteColumnsValue = true, bool deleteRowsValue = true, bool selectLockedCellsValue = false, bool sortValue = true, bool autoFilterValue = true, bool pivotTablesValue = true, bool selectUnlockedCellsValue = false)
        {
            // Declare a variable to hold the current attribute value before it is passed in to the XmlPartManager's WriteAttribute method.
            String _currentAttributeValue;

            // Only the start of the element is written here. The attributes that follow attach to
            // it, and the caller must end it.
            partManager.XmlWriteManager.WriteStartElement(sheetProtection);
            // A null password writes no attribute, which the reader turns back into null.
            if (passwordValue != null)
            {
                _currentAttributeValue = passwordValue.ToString();
                partManager.XmlWriteManager.WriteAttribute(password_Attribute, _currentAttributeValue);
            }
            // objects and scenarios are nested inside the sheet check, so they are written only
            // when sheetValue is also true. For example, sheetValue false with objectsValue true
            // writes neither attribute, and reading the element back gives objectsValue false.
            if (sheetValue == true)
            {
                _currentAttributeValue = ST_OnOff.ToString(sheetValue);
                partManager.XmlWriteManager.WriteAttribute(sheet_Attribute, _currentAttributeValue);
                if (objectsValue == true)
                {
                    _currentAttributeValue = ST_OnOff.ToString(objectsValue);
                    partManager.XmlWriteManager.WriteAttribute(objects_Attribute, _currentAttributeValue);
                }
                if (scenariosValue == true)
                {
                    _currentAttributeValue = ST_OnOff.ToString(scenariosValue);
                    partManager.XmlWriteManager.WriteAttribute(scenarios_Attribute, _currentAttributeValue);
                }
            }
            // This flag and the other default-true flags are written only when false. An
            // all-default call therefore produces a bare sheetProtection start element. For
            // example, formatCellsValue false writes formatCells with the ST_OnOff text for false.
            if (formatCellsValue != true)
            {
                _currentAttributeValue = ST_OnOff.ToString(formatCellsValue);
                partManager.XmlWriteManager.WriteAttribute(formatCells_Attribute, _currentAttributeValue);
            }
            if (formatColumnsValue != true)
            {
                _currentAttributeValue = ST_OnOff.ToString(formatColumnsValue);
                partManager.XmlWriteManager.WriteAttribute(formatColumns_Attribute, _currentAttributeValue);
            }
            if (formatRowsValue != true)
            {
                _currentAttributeValue = ST_OnOff.ToString(formatRowsValue);
                partManager.XmlWriteManager.WriteAttribute(formatRows_Attribute, _currentAttributeValue);
            }
            if (insertColumnsValue != true)
            {
                _currentAttributeValue = ST_OnOff.ToString(insertColumnsValue);
                partManager.XmlWriteManager.WriteAttribute(insertColumns_Attribute, _currentAttributeValue);
            }
            if (insertRowsValue != true)
            {
                _currentAttributeValue = ST_OnOff.ToString(insertRowsValue);
                partManager.XmlWriteManager.WriteAttribute(insertRows_Attribute, _currentAttributeValue);
            }
            if (insertHyperlinksValue != true)
            {
                _currentAttributeValue = ST_OnOff.ToString(insertHyperlinksValue);
                partManager.XmlWriteManager.WriteAttribute(insertHyperlinks_Attribute, _currentAttributeValue);
            }
            if (deleteColumnsValue != true)
            {
                _currentAttributeValue = ST_OnOff.ToString(deleteColumnsValue);
                partManager.XmlWriteManager.WriteAttribute(deleteColumns_Attribute, _currentAttributeValue);
            }
            if (deleteRowsValue != true)
            {
                _currentAttributeValue = ST_OnOff.ToString(deleteRowsValue);
                partManager.XmlWriteManager.WriteAttribute(deleteRows_Attribute, _currentAttributeValue);
            }
            // selectLockedCells defaults to false, so the test is reversed and the attribute is
            // written only when the value is true.
            if (selectLockedCellsValue == true)
            {
                _currentAttributeValue = ST_OnOff.ToString(selectLockedCellsValue);
                partManager.XmlWriteManager.WriteAttribute(selectLockedCells_Attribute, _currentAttributeValue);
            }
            // sort, autoFilter and pivotTables return to the default-true pattern, each written
            // only when false.
            if (sortValue != true)
            {
                _currentAttributeValue = ST_OnOff.ToString(sortValue);
                partManager.XmlWriteManager.WriteAttribute(sort_Attribute, _currentAttributeValue);
            }
            if (autoFilterValue != true)
            {
                _currentAttributeValue = ST_OnOff.ToString(autoFilterValue);
                partManager.XmlWriteManager.WriteAttribute(autoFilter_Attribute, _currentAttributeValue);
            }
            if (pivotTablesValue != true)
            {
                _currentAttributeValue = ST_OnOff.ToString(pivotTablesValue);
                partManager.XmlWriteManager.WriteAttribute(pivotTables_Attribute, _currentAttributeValue);
            }
            // Like selectLockedCells, this flag defaults to false and is written only when true.
            if (selectUnlockedCellsValue == true)
            {
                _currentAttributeValue = ST_OnOff.ToString(selectUnlockedCellsValue);
                partManager.XmlWriteManager.WriteAttribute(selectUnlockedCells_Attribute, _currentAttributeValue);
            }
        }
        #endregion WriteSheetProtectionElement

        #region ShouldReadStrictSheetProtectionElement

        /// <summary>
        /// Methods looks at the attributes of a sheetProtection element to decide if it should be read as a transitional or strict element.
        /// </summary>
        /// <param name="partManager"><see cref="XmlPartManagerBase"/></param>
        /// <returns></returns>
        public static bool ShouldReadStrictSheetProtectionElement(XmlPartManagerBase partManager)
        {
            // A document whose conformance class is strict always selects the hash-based reader,
            // whatever attributes the element carries.
            if (partManager.DocumentManager.Conformance == ST_ConformanceClass.strict)
                return true;

            // The first decisive attribute in iteration order settles the result. Any of the four
            // hash attributes returns true, and password returns false. For example, an element
            // listing password before hashValue returns false. Every other attribute is skipped.
            foreach (AttributeValue currentAttribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo current = currentAttribute.AttributeName;
                switch (current.GetStrictQualifiedName(partManager.DocumentManager))
                {
                case algorithmName_Attribute:
                case hashValue_Attribute:
                case saltValue_Attribute:
                case spinCount_Attribute:
                    return true;
                case password_Attribute:
                    return false;
                }
            }
            // With no decisive attribute, for example only boolean flags, the password overload is
            // chosen, and it reports a null password.
            return false;
        }
        #endregion ShouldReadStrictSheetProtectionElement

        #region ReadSheetProtectionElement

        /// <summary>
        /// Methods reads a sheetProtection element.
        /// </summary>
        /// <param name="partManager"><see cref="XmlPartManagerBase"/></param>
        /// <param name="algorithmNameValue">System.String</param>
        /// <param name="hashValueValue">System.String</param>
        /// <param name="saltValueValue">System.String</param>
        /// <param name="spinCountValue">ST_UnsignedInt - See <see cref="ST_UnsignedInt"/></param>
        /// <param name="sheetValue">System.Boolean</param>
        /// <param name="objectsValue">System.Boolean</param>
        /// <param name="scenariosValue">System.Boolean</param>
        /// <param name="formatCellsValue">System.Boolean</param>
        /// <param name="formatColumnsValue">System.Boolean</param>
        /// <param name="formatRowsValue">System.Boolean</param>
        /// <param name="insertColumnsValue">System.Boolean</param>
        /// <param name="insertRowsValue">System.Boolean</param>
        /// <param name="insertHyperlinksValue">System.Boolean</param>
        /// <param name="deleteColumnsValue">System.Boolean</param>
        /// <param name="deleteRowsValue">System.Boolean</param>
        /// <param name="selectLockedCellsValue">System.Boolean</param>
        /// <param name="sortValue">System.Boolean</param>
        /// <param name="autoFilterValue">System.Boolean</param>
        /// <param name="pivotTablesValue">System.Boolean</param>
        /// <param name="selectUnlockedCellsValue">System.Boolean</param>
        public static void ReadSheetProtectionElement(XmlPartManagerBase partManager, out string algorithmNameValue, out string hashValueValue, out string saltValueValue, out uint? spinCountValue, out bool sheetValue, out bool objectsValue, out bool scenariosValue, out bool formatCellsValue, out bool formatColumnsValue, out bool formatRowsValue, out bool insertColumnsValue, out bool insertRowsValue, out bool insertHyperlinksValue, out bool deleteColumnsValue, out bool deleteRowsValue, out bool selectLockedCellsValue, out bool sortValue, out bool autoFilterValue, out bool pivotTablesValue, out bool selectUnlockedCellsValue)
        {
            // The flag defaults are the same as in the password overload. The four hash-related
            // values start as null and stay null when their attributes are absent, which the write
            // overload relies on for spinCount.
            algorithmNameValue = null;
            hashValueValue = null;
            saltValueValue = null;
            spinCountValue = null;
            sheetValue = false;
            objectsValue = false;
            scenariosValue = false;
            formatCellsValue = true;
            formatColumnsValue = true;
            formatRowsValue = true;
            insertColumnsValue = true;
            insertRowsValue = true;
            insertHyperlinksValue = true;
            deleteColumnsValue = true;
            deleteRowsValue = true;
            selectLockedCellsValue = false;
            sortValue = true;
            autoFilterValue = true;
            pivotTablesValue = true;
            selectUnlockedCellsValue = false;

            foreach (AttributeValue currentAttribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo current = currentAttribute.AttributeName;
                switch (current.GetStrictQualifiedName(partManager.DocumentManager))
                {
                case algorithmName_Attribute:
                    // algorithmName, hashValue and saltValue are kept as the raw attribute text,
                    // with no decoding or validation here.
                    algorithmNameValue = currentAttribute.Value;
                    break;
                case hashValue_Attribute:
                    hashValueValue = currentAttribute.Value;
                    break;
                case saltValue_Attribute:
                    saltValueValue = currentAttribute.Value;
                    break;
                case spinCount_Attribute:
                    // The spin count is parsed with the invariant culture, matching how the writer
                    // formats it. uint.Parse throws FormatException for non-numeric text and
                    // OverflowException for negative values or values above 4294967295, and that
                    // exception ends the read.
                    spinCountValue = uint.Parse(currentAttribute.Value, CultureInfo.InvariantCulture);
                    break;
                case sheet_Attribute:
                    sheetValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case objects_Attribute:
                    objectsValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case scenarios_Attribute:
                    scenariosValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case formatCells_Attribute:
                    formatCellsValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case formatColumns_Attribute:
                    formatColumnsValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case formatRows_Attribute:
                    formatRowsValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case insertColumns_Attribute:
                    insertColumnsValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case insertRows_Attribute:
                    insertRowsValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case insertHyperlinks_Attribute:
                    insertHyperlinksValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case deleteColumns_Attribute:
                    deleteColumnsValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case deleteRows_Attribute:
                    deleteRowsValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case selectLockedCells_Attribute:
                    selectLockedCellsValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case sort_Attribute:
                    sortValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case autoFilter_Attribute:
                    autoFilterValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case pivotTables_Attribute:
                    pivotTablesValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case selectUnlockedCells_Attribute:
                    selectUnlockedCellsValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                }
            }
        }
        #endregion ReadSheetProtectionElement

        #region WriteSheetProtectionElement

        /// <summary>
        /// Method writes out a sheetProtection element.
        /// </summary>
        /// <param name="partManager"><see cref="XmlPartManagerBase"/></param>
        /// <param name="algorithmNameValue">System.String</param>
        /// <param name="hashValueValue">System.String</param>
        /// <param name="saltValueValue">System.String</param>
        /// <param name="spinCountValue">ST_UnsignedInt - See <see cref="ST_UnsignedInt"/></param>
        /// <param name="sheetValue">System.Boolean</param>
        /// <param name="objectsValue">System.Boolean</param>
        /// <param name="scenariosValue">System.Boolean</param>
        /// <param name="formatCellsValue">System.Boolean</param>
        /// <param name="formatColumnsValue">System.Boolean</param>
        /// <param name="formatRowsValue">System.Boolean</param>
        /// <param name="insertColumnsValue">System.Boolean</param>
        /// <param name="insertRowsValue">System.Boolean</param>
        /// <param name="insertHyperlinksValue">System.Boolean</param>
        /// <param name="deleteColumnsValue">System.Boolean</param>
        /// <param name="deleteRowsValue">System.Boolean</param>
        /// <param name="selectLockedCellsValue">System.Boolean</param>
        /// <param name="sortValue">System.Boolean</param>
        /// <param name="autoFilterValue">System.Boolean</param>
        /// <param name="pivotTablesValue">System.Boolean</param>
        /// <param name="selectUnlockedCellsValue">System.Boolean</param>
        public static void WriteSheetProtectionElement(XmlPartManagerBase partManager, string algorithmNameValue = null, string hashValueValue = null, string saltValueValue = null, uint? spinCountValue = null, bool sheetValue = false, bool objectsValue = false, bool scenariosValue = false, bool formatCellsValue = true, bool formatColumnsValue = true, bool formatRowsValue = true, bool insertColumnsValue = true, bool insertRowsValue = true, bool insertHyperlinksValue = true, bool deleteColumnsValue = true, bool deleteRowsValue = true, bool selectLockedCellsValue = false, bool sortValue = true, bool autoFilterValue = true, bool pivotTablesValue = true, bool selectUnlockedCellsValue = false)
        {
            // Declare a variable to hold the current attribute value before it is passed in to the XmlPartManager's WriteAttribute method.
            String _currentAttributeValue;

            // As in the other overload, only the start of the element is written, and the caller
            // must end it.
            partManager.XmlWriteManager.WriteStartElement(sheetProtection);

            // Unlike spinCount, the three string values are passed to WriteAttribute on every call
            // with no null check here. What appears in the output for a null string is decided by
            // WriteAttribute.
            _currentAttributeValue = algorithmNameValue;
            partManager.XmlWriteManager.WriteAttribute(algorithmName_Attribute, _currentAttributeValue);

            _currentAttributeValue = hashValueValue;
            partManager.XmlWriteManager.WriteAttribute(hashValue_Attribute, _currentAttributeValue);

            _currentAttributeValue = saltValueValue;
            partManager.XmlWriteManager.WriteAttribute(saltValue_Attribute, _currentAttributeValue);

            // spinCount is written only when it has a value, using the invariant culture so the
            // reader's invariant parse accepts it. For example, 100000 is written as 100000, with
            // no group separators.
            if (spinCountValue != null)
            {
                _currentAttributeValue = spinCountValue.Value.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(spinCount_Attribute, _currentAttributeValue);
            }
            // The same nesting applies as in the password overload: objects and scenarios appear
            // only when sheetValue is true.
            if (sheetValue == true)
            {
                _currentAttributeValue = ST_OnOff.ToString(sheetValue);
                partManager.XmlWriteManager.WriteAttribute(sheet_Attribute, _currentAttributeValue);
                if (objectsValue == true)
                {
                    _currentAttributeValue = ST_OnOff.ToString(objectsValue);
                    partManager.XmlWriteManager.WriteAttribute(objects_Attribute, _currentAttributeValue);
                }
                if (scenariosValue == true)
                {
                    _currentAttributeValue = ST_OnOff.ToString(scenariosValue);
                    partManager.XmlWriteManager.WriteAttribute(scenarios_Attribute, _currentAttributeValue);
                }
            }
            // Default-true flags are written only when false, which keeps them symmetric with the
            // reader's defaults.
            if (formatCellsValue != true)
            {
                _currentAttributeValue = ST_OnOff.ToString(formatCellsValue);
                partManager.XmlWriteManager.WriteAttribute(formatCells_Attribute, _currentAttributeValue);
            }
            if (formatColumnsValue != true)
            {
                _currentAttributeValue = ST_OnOff.ToString(formatColumnsValue);
                partManager.XmlWriteManager.WriteAttribute(formatColumns_Attribute, _currentAttributeValue);
            }
            if (formatRowsValue != true)
            {
                _currentAttributeValue = ST_OnOff.ToString(formatRowsValue);
                partManager.XmlWriteManager.WriteAttribute(formatRows_Attribute, _currentAttributeValue);
            }
            if (insertColumnsValue != true)
            {
                _currentAttributeValue = ST_OnOff.ToString(insertColumnsValue);
                partManager.XmlWriteManager.WriteAttribute(insertColumns_Attribute, _currentAttributeValue);
            }
            if (insertRowsValue != true)
            {
                _currentAttributeValue = ST_OnOff.ToString(insertRowsValue);
                partManager.XmlWriteManager.WriteAttribute(insertRows_Attribute, _currentAttributeValue);
            }
            if (insertHyperlinksValue != true)
            {
                _currentAttributeValue = ST_OnOff.ToString(insertHyperlinksValue);
                partManager.XmlWriteManager.WriteAttribute(insertHyperlinks_Attribute, _currentAttributeValue);
            }
            if (deleteColumnsValue != true)
            {
                _currentAttributeValue = ST_OnOff.ToString(deleteColumnsValue);
                partManager.XmlWriteManager.WriteAttribute(deleteColumns_Attribute, _currentAttributeValue);
            }
            if (deleteRowsValue != true)
            {
                _currentAttributeValue = ST_OnOff.ToString(deleteRowsValue);
                partManager.XmlWriteManager.WriteAttribute(deleteRows_Attribute, _currentAttributeValue);
            }
            // selectLockedCells defaults to false, so it is written only when true.
            if (selectLockedCellsValue == true)
            {
                _currentAttributeValue = ST_OnOff.ToString(selectLockedCellsValue);
                partManager.XmlWriteManager.WriteAttribute(selectLockedCells_Attribute, _currentAttributeValue);
            }
            // sort, autoFilter and pivotTables are written only when false, matching their true
            // defaults.
            if (sortValue != true)
            {
                _currentAttributeValue = ST_OnOff.ToString(sortValue);
                partManager.XmlWriteManager.WriteAttribute(sort_Attribute, _currentAttributeValue);
            }
            if (autoFilterValue != true)
            {
                _currentAttributeValue = ST_OnOff.ToString(autoFilterValue);
                partManager.XmlWriteManager.WriteAttribute(autoFilter_Attribute, _currentAttributeValue);
            }
            if (pivotTablesValue != true)
            {
                _currentAttributeValue = ST_OnOff.ToString(pivotTablesValue);
                partManager.XmlWriteManager.WriteAttribute(pivotTables_Attribute, _currentAttributeValue);
            }
            // selectUnlockedCells defaults to false and is written only when true.
            if (selectUnlockedCellsValue == true)
            {
                _currentAttributeValue = ST_OnOff.ToString(selectUnlockedCellsValue);
                partManager.XmlWriteManager.WriteAttribute(selectUnlockedCells_Attribute, _currentAttributeValue);
            }
        }
        #endregion WriteSheetProtectionElement

        // sheets
        #region ReadSheetsElement

        /// <summary>
        /// This method should be used to read a sheets element. It is useful for debugging purposes to print all the attributes of an element.
        /// </summary>
        /// <param name="partManager"><see cref="XmlPartManagerBase"/></param>
        [System.Diagnostics.Conditional("DEBUG")]
        public static void ReadSheetsElement(XmlPartManagerBase partManager)
        {
            // Because of the Conditional DEBUG attribute, calls to this method are left out of
            // builds where the DEBUG symbol is not defined at the call site. The switch has no
            // cases, so the loop only resolves each attribute name and extracts nothing.
            foreach (AttributeValue currentAttribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo current = currentAttribute.AttributeName;
                switch (current.GetStrictQualifiedName(partManager.DocumentManager))
                {
                }
            }
        }
        #endregion ReadSheetsElement

        #region WriteSheetsElement
        /// <summary>
        /// Method writes out a sheets element.
        /// </summary>
        /// <param name="partManager"><see cref="XmlPartManagerBase"/></param>
        public static void WriteSheetsElement(XmlPartManagerBase partManager)
        {
            // No attributes are written for sheets. Child elements and the end tag are left to the
            // caller.
            partManager.XmlWriteManager.WriteStartElement(sheets);
        }
        #endregion WriteSheetsElement

        // u
        #region ReadSheetViewElement

        /// <summary>
        /// Methods reads a u element.
        /// </summary>
        /// <param name="partManager"><see cref="XmlPartManagerBase"/></param>
        /// <param name="workbookViewIdValue">System.UInt32</param>
        /// <param name="windowProtectionValue">System.Boolean</param>
        /// <param name="showFormulasValue">System.Boolean</param>
        /// <param name="showGridLinesValue">System.Boolean</param>
        /// <param name="showRowColHeadersValue">System.Boolean</param>
        /// <param name="showZerosValue">System.Boolean</param>
        /// <param name="rightToLeftValue">System.Boolean</param>
        /// <param name="tabSelectedValue">System.Boolean</param>
        /// <param name="showRulerValue">System.Boolean</param>
        /// <param name="showOutlineSymbolsValue">System.Boolean</param>
        /// <param name="defaultGridColorValue">System.Boolean</param>
        /// <param name="showWhiteSpaceValue">System.Boolean</param>
        /// <param name="viewValue">ST_SheetViewType - See <see cref="ST_SheetViewType"/></param>
        /// <param name="topLeftCellValue">ST_CellRef - See <see cref="ST_CellRef"/></param>
        /// <param name="colorIdValue">System.UInt32</param>
        /// <param name="zoomScaleValue">System.UInt32</param>
        /// <param name="zoomScaleNormalValue">System.UInt32</param>
        /// <param name="zoomScaleSheetLayoutViewValue">System.UInt32</param>
        /// <param name="zoomScalePageLayoutViewValue">System.UInt32</param>
        public static void ReadSheetViewElement(XmlPartManagerBase partManager, out uint workbookViewIdValue, out bool windowProtectionValue, out bool showFormulasValue, out bool showGridLinesValue, out bool showRowColHeadersValue, out bool showZerosValue, out bool rightToLeftValue, out bool tabSelectedValue, out bool showRulerValue, out bool showOutlineSymbolsValue, out bool defaultGridColorValue, out bool showWhiteSpaceValue, out ST_SheetViewType viewValue, out string topLeftCellValue, out uint colorIdValue, out uint zoomScaleValue, out uint zoomScaleNormalValue, out uint zoomScaleSheetLayoutViewValue, out uint zoomScalePageLayoutViewValue)
        {
            // These defaults stand whenever the matching attribute is absent. colorId starts at 64
            // and zoomScale at the defaultScaleValue constant. The three view-specific zoom scales
            // start at 0, and topLeftCell starts as null.
            windowProtectionValue = false;
            showFormulasValue = false;
            showGridLinesValue = true;
            showRowColHeadersValue = true;
            showZerosValue = true;
            rightToLeftValue = false;
            tabSelectedValue = false;
            showRulerValue = true;
            showOutlineSymbolsValue = true;
            defaultGridColorValue = true;
            showWhiteSpaceValue = true;
            viewValue = ST_SheetViewType.normal;
            topLeftCellValue = null;
            colorIdValue = 64;
            zoomScaleValue = defaultScaleValue;
            zoomScaleNormalValue = 0;
            zoomScaleSheetLayoutViewValue = 0;
            zoomScalePageLayoutViewValue = 0;

            // workbookViewId is also seeded because C# requires every out parameter to be assigned
            // before the method returns. The value 0 is what callers see when the attribute is
            // missing.
            workbookViewIdValue = 0;

            // Matching follows the same rule as the protection readers: names are resolved through
            // GetStrictQualifiedName, unknown attributes are skipped, and a repeated name keeps
            // its last value.
            foreach (AttributeValue currentAttribute in partManager.XmlReadManager.CurrentElementAttributes)
            {
                QualifiedNameInfo current = currentAttribute.AttributeName;
                switch (current.GetStrictQualifiedName(partManager.DocumentManager))
                {
                case windowProtection_Attribute:
                    // The display flags go through ST_OnOff.ParseBool, so each value takes
                    // whatever boolean that parser yields for the attribute text.
                    windowProtectionValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case showFormulas_Attribute:
                    showFormulasValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case showGridLines_Attribute:
                    showGridLinesValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case showRowColHeaders_Attribute:
                    showRowColHeadersValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case showZeros_Attribute:
                    showZerosValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case rightToLeft_Attribute:
                    rightToLeftValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case tabSelected_Attribute:
                    tabSelectedValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case showRuler_Attribute:
                    showRulerValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case showOutlineSymbols_Attribute:
                    showOutlineSymbolsValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case defaultGridColor_Attribute:
                    defaultGridColorValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case showWhiteSpace_Attribute:
                    showWhiteSpaceValue = ST_OnOff.ParseBool(currentAttribute.Value);
                    break;
                case view_Attribute:
                    // The view value held so far is passed as the second argument to
                    // ParseAttributeEnumValue. That is ST_SheetViewType.normal unless an earlier
                    // view attribute on the same element has already replaced it.
                    viewValue = ParseAttributeEnumValue<ST_SheetViewType>(currentAttribute.Value, viewValue);
                    break;
                case topLeftCell_Attribute:
                    // topLeftCell is stored as the raw cell-reference text. It is not parsed or
                    // checked here and stays null when absent.
                    topLeftCellValue = currentAttribute.Value;
                    break;
                case colorId_Attribute:
                    // colorId and the zoom values below are parsed as invariant-culture unsigned
                    // integers. Text that is not a non-negative whole number within uint range
                    // makes uint.Parse throw, which ends the read.
                    colorIdValue = uint.Parse(currentAttribute.Value, CultureInfo.InvariantCulture);
                    break;
                case zoomScale_Attribute:
                    // A present zoomScale replaces the defaultScaleValue seed. The other three
                    // zoom scales keep 0 unless their own attribute appears.
                    zoomScaleValue = uint.Parse(currentAttribute.Value, CultureInfo.InvariantCulture);
                    break;
                case zoomScaleNormal_Attribute:
                    zoomScaleNormalValue = uint.Parse(currentAttribute.Value, CultureInfo.InvariantCulture);
                    break;
                case zoomScaleSheetLayoutView_Attribute:
                    zoomScaleSheetLayoutViewValue = uint.Parse(currentAttribute.Value, CultureInfo.InvariantCulture);
                    break;
                case zoomScalePageLayoutView_Attribute:
                    zoomScalePageLayoutViewValue = uint.Parse(currentAttribute.Value, CultureInfo.InvariantCulture);
                    break;
                case workbookViewId_Attribute:
                    // workbookViewId is parsed the same way as the other unsigned values. It
                    // overwrites the 0 seeded above, and a repeated attribute keeps the last
                    // value.
                    workbookViewIdValue = uint.Parse(currentAttribute.Value, CultureInfo.InvariantCulture);
                    break;
                }
            }
        }
        #endregion ReadSheetViewElement
        #endregion PARSE AND WRITE METHODS
    }
}
