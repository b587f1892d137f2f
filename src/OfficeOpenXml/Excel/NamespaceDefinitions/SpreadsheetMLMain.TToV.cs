namespace Infragistics.Documents.OfficeOpenXml.Excel.NamespaceDefinitions
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml;

    using SYSTEM_XML_SCHEMA = System.Xml.Schema;
    using Infragistics.Documents.OfficeOpenXml.Core;
    using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;
    using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;

    #region SpreadsheetMLMain Class

    internal sealed partial class SpreadsheetMLMain : XmlNamespaceDefinitionBase
    {
        #region Methods

        #region ReadTableElement

        /// <summary>
        /// Reads the CT_Table element using the specified part manager.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        /// <param name="idValue">The id value.</param>
        /// <param name="nameValue">The name value.</param>
        /// <param name="displayNameValue">The display name value.</param>
        /// <param name="commentValue">The comment value.</param>
        /// <param name="refValue">The ref value.</param>
        /// <param name="tableTypeValue">The table type value.</param>
        /// <param name="headerRowCountValue">The header row count value.</param>
        /// <param name="insertRowValue">if set to <c>true</c> [insert row value].</param>
        /// <param name="insertRowShiftValue">if set to <c>true</c> [insert row shift value].</param>
        /// <param name="totalsRowCountValue">The totals row count value.</param>
        /// <param name="totalsRowShownValue">if set to <c>true</c> [totals row shown value].</param>
        /// <param name="publishedValue">if set to <c>true</c> [published value].</param>
        /// <param name="headerRowDxfIdValue">The header row DXF id value.</param>
        /// <param name="dataDxfIdValue">The data DXF id value.</param>
        /// <param name="totalsRowDxfIdValue">The totals row DXF id value.</param>
        /// <param name="headerRowBorderDxfIdValue">The header row border DXF id value.</param>
        /// <param name="tableBorderDxfIdValue">The table border DXF id value.</param>
        /// <param name="totalsRowBorderDxfIdValue">The totals row border DXF id value.</param>
        /// <param name="headerRowCellStyleValue">The header row cell style value.</param>
        /// <param name="dataCellStyleValue">The data cell style value.</param>
        /// <param name="totalsRowCellStyleValue">The totals row cell style value.</param>
        /// <param name="connectionIdValue">The connection id value.</param>
        public static void ReadTableElement(XmlPartManagerBase partManager,
            out UInt32 idValue,
            out String nameValue,
            out String displayNameValue,
            out String commentValue,
            out String refValue,
            out ST_TableType tableTypeValue,
            out UInt32 headerRowCountValue,
            out Boolean insertRowValue,
            out Boolean insertRowShiftValue,
            out UInt32 totalsRowCountValue,
            out Boolean totalsRowShownValue,
            out Boolean publishedValue,
            out UInt32? headerRowDxfIdValue,
            out UInt32? dataDxfIdValue,
            out UInt32? totalsRowDxfIdValue,
            out UInt32? headerRowBorderDxfIdValue,
            out UInt32? tableBorderDxfIdValue,
            out UInt32? totalsRowBorderDxfIdValue,
            out String headerRowCellStyleValue,
            out String dataCellStyleValue,
            out String totalsRowCellStyleValue,
            out UInt32? connectionIdValue)
        {
            // Each out value starts at the value that WriteTableElement treats as its default and
            // leaves out. An attribute missing from the XML therefore reads back as the same value
            // that was skipped on write. Changing a default here needs the same change in the
            // writer's parameter list and in its "!=" check, or a round trip will alter the table.
            idValue = 0;
            nameValue = null;
            displayNameValue = null;
            commentValue = null;
            refValue = null;
            tableTypeValue = ST_TableType.worksheet;
            headerRowCountValue = 1;
            insertRowValue = false;
            insertRowShiftValue = false;
            totalsRowCountValue = 0;
            totalsRowShownValue = true;
            publishedValue = false;
            headerRowDxfIdValue = null;
            dataDxfIdValue = null;
            totalsRowDxfIdValue = null;
            headerRowBorderDxfIdValue = null;
            tableBorderDxfIdValue = null;
            totalsRowBorderDxfIdValue = null;
            headerRowCellStyleValue = null;
            dataCellStyleValue = null;
            totalsRowCellStyleValue = null;
            connectionIdValue = null;

            // CurrentElementAttributes belongs to the element the reader is positioned on. This
            // method must therefore be called while the reader is on the table start tag.
            IEnumerable<AttributeValue> attributeValues = partManager.XmlReadManager.CurrentElementAttributes;
            foreach (AttributeValue attributeValue in attributeValues)
            {
                QualifiedNameInfo attributeName = attributeValue.AttributeName;
                // The cases compare against the name returned by GetStrictQualifiedName, so the
                // attribute constants must be in that same form.
                String strictQualifiedName = attributeName.GetStrictQualifiedName(partManager.DocumentManager);

                // Attributes not listed in the switch are skipped without error. If the same name
                // appears twice, the later value wins, because each case simply overwrites.
                switch (strictQualifiedName)
                {
                    case id_Attribute:
                        // UInt32.Parse with the invariant culture throws FormatException for
                        // non-numeric text. It throws OverflowException for a negative value or
                        // one above 4294967295. The exception leaves this method, so no later
                        // attribute is read.
                        idValue =
                            UInt32.Parse(attributeValue.Value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case name_Attribute:
                        nameValue = attributeValue.Value;
                        break;
                    case displayName_Attribute:
                        displayNameValue = attributeValue.Value;
                        break;
                    case comment_Attribute:
                        commentValue = attributeValue.Value;
                        break;
                    case ref_Attribute:
                        refValue = attributeValue.Value;
                        break;
                    case tableType_Attribute:
                        // tableTypeValue is passed to ParseAttributeEnumValue along with the text,
                        // so it must already hold its initial value before the loop.
                        tableTypeValue = ParseAttributeEnumValue<ST_TableType>(attributeValue.Value, tableTypeValue);
                        break;
                    case headerRowCount_Attribute:
                        headerRowCountValue =
                            UInt32.Parse(attributeValue.Value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case insertRow_Attribute:
                        insertRowValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case insertRowShift_Attribute:
                        insertRowShiftValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case totalsRowCount_Attribute:
                        totalsRowCountValue =
                            UInt32.Parse(attributeValue.Value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case totalsRowShown_Attribute:
                        totalsRowShownValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case published_Attribute:
                        publishedValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case headerRowDxfId_Attribute:
                        // Assigning the parsed number to a nullable marks the attribute as
                        // present. Each id stays null only when its attribute is absent, so an
                        // absent id stays distinct from 0.
                        headerRowDxfIdValue =
                            UInt32.Parse(attributeValue.Value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case dataDxfId_Attribute:
                        dataDxfIdValue =
                            UInt32.Parse(attributeValue.Value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case totalsRowDxfId_Attribute:
                        totalsRowDxfIdValue =
                            UInt32.Parse(attributeValue.Value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case headerRowBorderDxfId_Attribute:
                        headerRowBorderDxfIdValue =
                            UInt32.Parse(attributeValue.Value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case tableBorderDxfId_Attribute:
                        tableBorderDxfIdValue =
                            UInt32.Parse(attributeValue.Value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case totalsRowBorderDxfId_Attribute:
                        totalsRowBorderDxfIdValue =
                            UInt32.Parse(attributeValue.Value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case headerRowCellStyle_Attribute:
                        headerRowCellStyleValue = attributeValue.Value;
                        break;
                    case dataCellStyle_Attribute:
                        dataCellStyleValue = attributeValue.Value;
                        break;
                    case totalsRowCellStyle_Attribute:
                        totalsRowCellStyleValue = attributeValue.Value;
                        break;
                    case connectionId_Attribute:
                        connectionIdValue =
                            UInt32.Parse(attributeValue.Value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                }
            }
        } 

        #endregion

        #region WriteTableElement

        /// <summary>
        /// Writes the CT_Table element using the specified part manager.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        /// <param name="idValue">The id value.</param>
        /// <param name="nameValue">The name value.</param>
        /// <param name="displayNameValue">The display name value.</param>
        /// <param name="commentValue">The comment value.</param>
        /// <param name="refValue">The ref value.</param>
        /// <param name="tableTypeValue">The table type value.</param>
        /// <param name="headerRowCountValue">The header row count value.</param>
        /// <param name="insertRowValue">if set to <c>true</c> [insert row value].</param>
        /// <param name="insertRowShiftValue">if set to <c>true</c> [insert row shift value].</param>
        /// <param name="totalsRowCountValue">The totals row count value.</param>
        /// <param name="totalsRowShownValue">if set to <c>true</c> [totals row shown value].</param>
        /// <param name="publishedValue">if set to <c>true</c> [published value].</param>
        /// <param name="headerRowDxfIdValue">The header row DXF id value.</param>
        /// <param name="dataDxfIdValue">The data DXF id value.</param>
        /// <param name="totalsRowDxfIdValue">The totals row DXF id value.</param>
        /// <param name="headerRowBorderDxfIdValue">The header row border DXF id value.</param>
        /// <param name="tableBorderDxfIdValue">The table border DXF id value.</param>
        /// <param name="totalsRowBorderDxfIdValue">The totals row border DXF id value.</param>
        /// <param name="headerRowCellStyleValue">The header row cell style value.</param>
        /// <param name="dataCellStyleValue">The data cell style value.</param>
        /// <param name="totalsRowCellStyleValue">The totals row cell style value.</param>
        /// <param name="connectionIdValue">The connection id value.</param>
        public static void WriteTableElement(XmlPartManagerBase partManager,
            UInt32 idValue,
            String nameValue,
            String displayNameValue,
            String commentValue,
            String refValue,
            ST_TableType tableTypeValue = ST_TableType.worksheet,
            UInt32 headerRowCountValue = 1,
            Boolean insertRowValue = false,
            Boolean insertRowShiftValue = false,
            UInt32 totalsRowCountValue = 0,
            Boolean totalsRowShownValue = true,
            Boolean publishedValue = false,
            UInt32? headerRowDxfIdValue = null,
            UInt32? dataDxfIdValue = null,
            UInt32? totalsRowDxfIdValue = null,
            UInt32? headerRowBorderDxfIdValue = null,
            UInt32? tableBorderDxfIdValue = null,
            UInt32? totalsRowBorderDxfIdValue = null,
            String headerRowCellStyleValue = null,
            String dataCellStyleValue = null,
            String totalsRowCellStyleValue = null,
            UInt32? connectionIdValue = null)
        {
            // Only the start tag is opened here; this method never ends the element. The caller
            // writes any child elements afterwards and closes it. The same holds for every Write
            // method in this file that calls WriteStartElement directly.
            partManager.XmlWriteManager.WriteStartElement(table, null);

            // id has no default and is always written. The reader leaves it 0 when the attribute
            // is missing.
            String attributeValue = idValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
            partManager.XmlWriteManager.WriteAttribute(id_Attribute, attributeValue);

            // The string attributes go to WriteAttribute with no null check here. The reader maps
            // an absent attribute back to null.
            attributeValue = nameValue;
            partManager.XmlWriteManager.WriteAttribute(name_Attribute, attributeValue);

            attributeValue = displayNameValue;
            partManager.XmlWriteManager.WriteAttribute(displayName_Attribute, attributeValue);

            attributeValue = commentValue;
            partManager.XmlWriteManager.WriteAttribute(comment_Attribute, attributeValue);

            attributeValue = refValue;
            partManager.XmlWriteManager.WriteAttribute(ref_Attribute, attributeValue);

            // Attributes that have a default are written only when the value differs from it, and
            // ReadTableElement restores that default when the attribute is absent. For example, a
            // headerRowCountValue of 1 writes nothing and reads back as 1, while 0 writes
            // headerRowCount="0".
            if (tableTypeValue != ST_TableType.worksheet)
            {
                attributeValue = GetEnumAttributeString<ST_TableType>(tableTypeValue);
                partManager.XmlWriteManager.WriteAttribute(tableType_Attribute, attributeValue);
            }

            if (headerRowCountValue != 1)
            {
                attributeValue = headerRowCountValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(headerRowCount_Attribute, attributeValue);
            }

            // insertRow and insertRowShift default to false and are written only when true,
            // matching the reader's initial values.
            if (insertRowValue)
            {
                attributeValue = ST_OnOff.ToString(insertRowValue);
                partManager.XmlWriteManager.WriteAttribute(insertRow_Attribute, attributeValue);
            }

            if (insertRowShiftValue)
            {
                attributeValue = ST_OnOff.ToString(insertRowShiftValue);
                partManager.XmlWriteManager.WriteAttribute(insertRowShift_Attribute, attributeValue);
            }

            if (totalsRowCountValue != 0)
            {
                attributeValue = totalsRowCountValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(totalsRowCount_Attribute, attributeValue);
            }

            // The default is true, so only false is written, and a missing totalsRowShown reads
            // back as true.
            if (totalsRowShownValue != true)
            {
                attributeValue = ST_OnOff.ToString(totalsRowShownValue);
                partManager.XmlWriteManager.WriteAttribute(totalsRowShown_Attribute, attributeValue);
            }

            if (publishedValue != false)
            {
                attributeValue = ST_OnOff.ToString(publishedValue);
                partManager.XmlWriteManager.WriteAttribute(published_Attribute, attributeValue);
            }

            // The nullable ids are written only when set. Null leaves the attribute out, and it
            // reads back as null, so "not set" and 0 stay distinct.
            if (headerRowDxfIdValue.HasValue)
            {
                attributeValue = headerRowDxfIdValue.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(headerRowDxfId_Attribute, attributeValue);
            }

            if (dataDxfIdValue.HasValue)
            {
                attributeValue = dataDxfIdValue.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(dataDxfId_Attribute, attributeValue);
            }

            if (totalsRowDxfIdValue.HasValue)
            {
                attributeValue = totalsRowDxfIdValue.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(totalsRowDxfId_Attribute, attributeValue);
            }

            if (headerRowBorderDxfIdValue.HasValue)
            {
                attributeValue =
                    headerRowBorderDxfIdValue.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(headerRowBorderDxfId_Attribute, attributeValue);
            }

            if (tableBorderDxfIdValue.HasValue)
            {
                attributeValue =
                    tableBorderDxfIdValue.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(tableBorderDxfId_Attribute, attributeValue);
            }

            if (totalsRowBorderDxfIdValue.HasValue)
            {
                attributeValue =
                    totalsRowBorderDxfIdValue.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(totalsRowBorderDxfId_Attribute, attributeValue);
            }

            // The three cell style names are passed as given, including null. The order of the
            // WriteAttribute calls sets the attribute order in the output.
            attributeValue = headerRowCellStyleValue;
            partManager.XmlWriteManager.WriteAttribute(headerRowCellStyle_Attribute, attributeValue);

            attributeValue = dataCellStyleValue;
            partManager.XmlWriteManager.WriteAttribute(dataCellStyle_Attribute, attributeValue);

            attributeValue = totalsRowCellStyleValue;
            partManager.XmlWriteManager.WriteAttribute(totalsRowCellStyle_Attribute, attributeValue);

            // Written last and only when set.
            if (connectionIdValue.HasValue)
            {
                attributeValue = connectionIdValue.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(connectionId_Attribute, attributeValue);
            }
        }
        #endregion

        #region ReadTablePartElement
        /// <summary>
        /// Reads the CT_TablePart element using the specified part manager.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        /// <param name="idValue">The id value.</param>
        public static void ReadTablePartElement(XmlPartManagerBase partManager, out String idValue)
        {
            // Stays null when the element carries no matching id attribute.
            idValue = null;

            IEnumerable<AttributeValue> attributeValues = partManager.XmlReadManager.CurrentElementAttributes;
            foreach (AttributeValue attributeValue in attributeValues)
            {
                QualifiedNameInfo attributeName = attributeValue.AttributeName;
                String strictQualifiedName = attributeName.GetStrictQualifiedName(partManager.DocumentManager);

                // The relationship id is matched against a literal namespace-qualified name, not a
                // named constant. This string must stay identical to the one in
                // WriteTablePartElement, or an id written there will not be read back.
                if (strictQualifiedName == "http://purl.oclc.org/ooxml/officeDocument/relationships/id")
                {
                    idValue = attributeValue.Value;
                }
            }
        }

        /// <summary>
        /// Writes the CT_TablePart element using the specified part manager.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        /// <param name="idValue">The id value.</param>
        public static void WriteTablePartElement(XmlPartManagerBase partManager, String idValue = null)
        {
            partManager.XmlWriteManager.WriteStartElement(tablePart, null);

            // The same literal name that ReadTablePartElement matches. It is passed to
            // WriteAttribute even when idValue is left at its null default.
            partManager.XmlWriteManager.WriteAttribute("http://purl.oclc.org/ooxml/officeDocument/relationships/id", idValue);
        }
        #endregion

        #region ReadTablePartsElement
        /// <summary>
        /// Reads the CT_TableParts element using the specified part manager.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        /// <param name="countValue">The count value.</param>
        public static void ReadTablePartsElement(XmlPartManagerBase partManager, out UInt32? countValue)
        {
            // Null means the count attribute was absent. The value is not checked here against the
            // number of tablePart children.
            countValue = null;

            IEnumerable<AttributeValue> attributeValues = partManager.XmlReadManager.CurrentElementAttributes;
            foreach (AttributeValue attributeValue in attributeValues)
            {
                QualifiedNameInfo attributeName = attributeValue.AttributeName;
                String strictQualifiedName = attributeName.GetStrictQualifiedName(partManager.DocumentManager);

                if (strictQualifiedName == count_Attribute)
                {
                    countValue = UInt32.Parse(attributeValue.Value, System.Globalization.CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// Writes the CT_TableParts element using the specified part manager.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        /// <param name="countValue">The count value.</param>
        public static void WriteTablePartsElement(XmlPartManagerBase partManager, UInt32? countValue = null)
        {
            partManager.XmlWriteManager.WriteStartElement(tableParts, null);

            // Written only when provided, so a null count and an absent attribute map to each
            // other.
            if (countValue.HasValue)
            {
                String attributeValue = countValue.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(count_Attribute, attributeValue);
            }
        }
        #endregion

        #region ReadTableStyleElement
        /// <summary>
        /// Reads the CT_TableStyle element using the specified part manager.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        /// <param name="nameValue">The name value.</param>
        /// <param name="pivotValue">if set to <c>true</c> [pivot value].</param>
        /// <param name="tableValue">if set to <c>true</c> [table value].</param>
        /// <param name="countValue">The count value.</param>
        public static void ReadTableStyleElement(XmlPartManagerBase partManager,
            out String nameValue,
            out Boolean pivotValue,
            out Boolean tableValue,
            out UInt32? countValue)
        {
            // pivot and table default to true, matching the writer, which writes them only when
            // false.
            nameValue = null;
            pivotValue = true;
            tableValue = true;
            countValue = null;

            IEnumerable<AttributeValue> attributeValues = partManager.XmlReadManager.CurrentElementAttributes;
            foreach (AttributeValue attributeValue in attributeValues)
            {
                QualifiedNameInfo attributeName = attributeValue.AttributeName;
                String strictQualifiedName = attributeName.GetStrictQualifiedName(partManager.DocumentManager);

                switch (strictQualifiedName)
                {
                    case name_Attribute:
                        nameValue = attributeValue.Value;
                        break;
                    case pivot_Attribute:
                        pivotValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case table_Attribute:
                        tableValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case count_Attribute:
                        countValue = UInt32.Parse(attributeValue.Value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the CT_TableStyle element using the specified part manager.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        /// <param name="nameValue">The name value.</param>
        /// <param name="pivotValue">if set to <c>true</c> [pivot value].</param>
        /// <param name="tableValue">if set to <c>true</c> [table value].</param>
        /// <param name="countValue">The count value.</param>
        public static void WriteTableStyleElement(XmlPartManagerBase partManager, 
            String nameValue, 
            Boolean pivotValue = true, 
            Boolean tableValue = true, 
            UInt32? countValue = null)
        {
            partManager.XmlWriteManager.WriteStartElement(tableStyle, null);

            // name has no default and is always passed to WriteAttribute.
            String attributeValue = nameValue;
            partManager.XmlWriteManager.WriteAttribute(name_Attribute, attributeValue);

            if (pivotValue != true)
            {
                attributeValue = ST_OnOff.ToString(pivotValue);
                partManager.XmlWriteManager.WriteAttribute(pivot_Attribute, attributeValue);
            }

            if (tableValue != true)
            {
                attributeValue = ST_OnOff.ToString(tableValue);
                partManager.XmlWriteManager.WriteAttribute(table_Attribute, attributeValue);
            }

            if (countValue.HasValue)
            {
                attributeValue = countValue.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(count_Attribute, attributeValue);
            }
        } 
        #endregion

        #region ReadTableStyleElementElement
        /// <summary>
        /// Reads the CT_TableStyleElement element using the specified part manager.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        /// <param name="typeValue">The type value.</param>
        /// <param name="sizeValue">The size value.</param>
        /// <param name="dxfIdValue">The DXF id value.</param>
        public static void ReadTableStyleElementElement(XmlPartManagerBase partManager,
            out ST_TableStyleType typeValue,
            out UInt32 sizeValue,
            out UInt32? dxfIdValue)
        {
            // size starts at 1, the writer's default, which is omitted on write. typeValue is
            // passed to ParseAttributeEnumValue with the text, so it must be initialized before
            // the loop.
            typeValue = ST_TableStyleType.wholeTable;
            sizeValue = 1;
            dxfIdValue = null;

            IEnumerable<AttributeValue> attributeValues = partManager.XmlReadManager.CurrentElementAttributes;
            foreach (AttributeValue attributeValue in attributeValues)
            {
                QualifiedNameInfo attributeName = attributeValue.AttributeName;
                String strictQualifiedName = attributeName.GetStrictQualifiedName(partManager.DocumentManager);

                switch (strictQualifiedName)
                {
                    case type_Attribute:
                        typeValue = ParseAttributeEnumValue<ST_TableStyleType>(attributeValue.Value, typeValue);
                        break;
                    case size_Attribute:
                        sizeValue = UInt32.Parse(attributeValue.Value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case dxfId_Attribute:
                        dxfIdValue = UInt32.Parse(attributeValue.Value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the CT_TableStyleElement element using the specified part manager.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        /// <param name="typeValue">The type value.</param>
        /// <param name="sizeValue">The size value.</param>
        /// <param name="dxfIdValue">The DXF id value.</param>
        public static void WriteTableStyleElementElement(XmlPartManagerBase partManager,
            ST_TableStyleType typeValue,
            UInt32 sizeValue = 1,
            UInt32? dxfIdValue = null)
        {
            partManager.XmlWriteManager.WriteStartElement(tableStyleElement, null);

            // type has no default in the writer and is always written, even when it is wholeTable.
            String attributeValue = GetEnumAttributeString<ST_TableStyleType>(typeValue);
            partManager.XmlWriteManager.WriteAttribute(type_Attribute, attributeValue);

            // size is written only when it differs from 1, so a missing size reads back as 1.
            if (sizeValue != 1)
            {
                attributeValue = sizeValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(size_Attribute, attributeValue);
            }

            if (dxfIdValue.HasValue)
            {
                attributeValue = dxfIdValue.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(dxfId_Attribute, attributeValue);
            }
        } 
        #endregion

        #region ReadTableStyleInfoElement
        /// <summary>
        /// Reads the CT_TableStyleInfo element using the specified part manager.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        /// <param name="nameValue">The name value.</param>
        /// <param name="showFirstColumnValue">The show first column value.</param>
        /// <param name="showLastColumnValue">The show last column value.</param>
        /// <param name="showRowStripesValue">The show row stripes value.</param>
        /// <param name="showColumnStripesValue">The show column stripes value.</param>
        public static void ReadTableStyleInfoElement(XmlPartManagerBase partManager,
            out String nameValue,
            out Boolean? showFirstColumnValue,
            out Boolean? showLastColumnValue,
            out Boolean? showRowStripesValue,
            out Boolean? showColumnStripesValue)
        {
            nameValue = null;
            // Nullable flags keep "attribute absent" apart from an explicit false. The writer
            // emits each flag only when it has a value, so all three states survive a round trip.
            showFirstColumnValue = null;
            showLastColumnValue = null;
            showRowStripesValue = null;
            showColumnStripesValue = null;

            IEnumerable<AttributeValue> attributeValues = partManager.XmlReadManager.CurrentElementAttributes;
            foreach (AttributeValue attributeValue in attributeValues)
            {
                QualifiedNameInfo attributeName = attributeValue.AttributeName;
                String strictQualifiedName = attributeName.GetStrictQualifiedName(partManager.DocumentManager);

                switch (strictQualifiedName)
                {
                    case name_Attribute:
                        nameValue = attributeValue.Value;
                        break;
                    case showFirstColumn_Attribute:
                        showFirstColumnValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case showLastColumn_Attribute:
                        showLastColumnValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case showRowStripes_Attribute:
                        showRowStripesValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case showColumnStripes_Attribute:
                        showColumnStripesValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the CT_TableStyleInfo element using the specified part manager.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        /// <param name="nameValue">The name value.</param>
        /// <param name="showFirstColumnValue">The show first column value.</param>
        /// <param name="showLastColumnValue">The show last column value.</param>
        /// <param name="showRowStripesValue">The show row stripes value.</param>
        /// <param name="showColumnStripesValue">The show column stripes value.</param>
        public static void WriteTableStyleInfoElement(XmlPartManagerBase partManager,
            String nameValue,
            Boolean? showFirstColumnValue,
            Boolean? showLastColumnValue,
            Boolean? showRowStripesValue,
            Boolean? showColumnStripesValue)
        {
            partManager.XmlWriteManager.WriteStartElement(tableStyleInfo, null);

            String attributeValue = nameValue;
            partManager.XmlWriteManager.WriteAttribute(name_Attribute, attributeValue);

            // Null writes nothing rather than a default, and only the unwrapped value reaches
            // ST_OnOff.ToString.
            if (showFirstColumnValue.HasValue)
            {
                attributeValue = ST_OnOff.ToString(showFirstColumnValue.Value);
                partManager.XmlWriteManager.WriteAttribute(showFirstColumn_Attribute, attributeValue);
            }

            if (showLastColumnValue.HasValue)
            {
                attributeValue = ST_OnOff.ToString(showLastColumnValue.Value);
                partManager.XmlWriteManager.WriteAttribute(showLastColumn_Attribute, attributeValue);
            }

            if (showRowStripesValue.HasValue)
            {
                attributeValue = ST_OnOff.ToString(showRowStripesValue.Value);
                partManager.XmlWriteManager.WriteAttribute(showRowStripes_Attribute, attributeValue);
            }

            if (showColumnStripesValue.HasValue)
            {
                attributeValue = ST_OnOff.ToString(showColumnStripesValue.Value);
                partManager.XmlWriteManager.WriteAttribute(showColumnStripes_Attribute, attributeValue);
            }
        } 
        #endregion

        #region ReadTableStylesElement
        /// <summary>
        /// Reads the CT_TableStyles element using the specified part manager.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        /// <param name="countValue">The count value.</param>
        /// <param name="defaultTableStyleValue">The default table style value.</param>
        /// <param name="defaultPivotStyleValue">The default pivot style value.</param>
        public static void ReadTableStylesElement(XmlPartManagerBase partManager,
            out UInt32? countValue,
            out String defaultTableStyleValue,
            out String defaultPivotStyleValue)
        {
            // All three start as null, so a missing attribute is reported as absent rather than as
            // 0 or an empty name.
            countValue = null;
            defaultTableStyleValue = null;
            defaultPivotStyleValue = null;

            IEnumerable<AttributeValue> attributeValues = partManager.XmlReadManager.CurrentElementAttributes;
            foreach (AttributeValue attributeValue in attributeValues)
            {
                QualifiedNameInfo attributeName = attributeValue.AttributeName;
                String strictQualifiedName = attributeName.GetStrictQualifiedName(partManager.DocumentManager);

                switch (strictQualifiedName)
                {
                    case count_Attribute:
                        countValue = UInt32.Parse(attributeValue.Value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case defaultTableStyle_Attribute:
                        defaultTableStyleValue = attributeValue.Value;
                        break;
                    case defaultPivotStyle_Attribute:
                        defaultPivotStyleValue = attributeValue.Value;
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the CT_TableStyles element using the specified part manager.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        /// <param name="countValue">The count value.</param>
        /// <param name="defaultTableStyleValue">The default table style value.</param>
        /// <param name="defaultPivotStyleValue">The default pivot style value.</param>
        public static void WriteTableStylesElement(XmlPartManagerBase partManager,
            UInt32? countValue = null,
            String defaultTableStyleValue = null,
            String defaultPivotStyleValue = null)
        {
            partManager.XmlWriteManager.WriteStartElement(tableStyles, null);

            // count is written only when it has a value.
            if (countValue.HasValue)
            {
                String attributeValue = countValue.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(count_Attribute, attributeValue);
            }

            // Unlike count, the default style names are passed as given, including null.
            partManager.XmlWriteManager.WriteAttribute(defaultTableStyle_Attribute, defaultTableStyleValue);

            partManager.XmlWriteManager.WriteAttribute(defaultPivotStyle_Attribute, defaultPivotStyleValue);
        }
        #endregion

        #region ReadTElement
        /// <summary>
        /// Reads the t element using the specified part manager.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        /// <param name="value">The value.</param>
        public static void ReadTElement(XmlPartManagerBase partManager, out String value)
        {
            // Both t methods use PreserveSpaceMode.None, so reading and writing handle whitespace
            // the same way.
            ReadXmlStringElement(partManager, t, out value, XmlNamespaceDefinitionBase.PreserveSpaceMode.None);

            // Unescaping runs after the raw string is read. It mirrors WriteTElement, which
            // escapes before writing.
            value = UnescapeVString(value, false);
        }

        /// <summary>
        /// Writes the t element using the specified part manager.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        /// <param name="value">The value.</param>
        public static void WriteTElement(XmlPartManagerBase partManager, String value)
        {
            // The text is escaped before it goes to WriteXmlStringElement, and ReadTElement undoes
            // this after reading. EscapeVString and UnescapeVString must stay a matched pair, or
            // text written here will not read back unchanged.
            value = EscapeVString(value);

            WriteXmlStringElement(partManager, t, null, value, null, XmlNamespaceDefinitionBase.PreserveSpaceMode.None);
        }
        #endregion

        #region ReadTextElement
        /// <summary>
        /// Reads the text element using the specified part manager.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        [Conditional("DEBUG")]
        public static void ReadTextElement(XmlPartManagerBase partManager)
        {
            // Because of ConditionalAttribute("DEBUG"), calls to this method are dropped by the
            // compiler unless DEBUG is defined where they are made. The attribute requires that
            // the method return nothing and have no out parameters, which is why it yields no
            // values.
            IEnumerable<AttributeValue> attributeValues = partManager.XmlReadManager.CurrentElementAttributes;
            foreach (AttributeValue attributeValue in attributeValues)
            {
                QualifiedNameInfo attributeName = attributeValue.AttributeName;
                String strictQualifiedName = attributeName.GetStrictQualifiedName(partManager.DocumentManager);
            }
        }

        /// <summary>
        /// Writes the text element using the specified part manager.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        public static void WriteTextElement(XmlPartManagerBase partManager)
        {
            // Opens the text element with no attributes and leaves it open for the caller's
            // content.
            partManager.XmlWriteManager.WriteStartElement(text, null);
        }
        #endregion

        #region ReadTopElement
        /// <summary>
        /// Reads the top element using the specified part manager.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        /// <param name="styleValue">The style value.</param>
        public static void ReadTopElement(XmlPartManagerBase partManager, out ST_BorderStyle styleValue)
        {
            // Delegates to the shared CT_BorderPr reader; only the element name top is specific to
            // this method.
            ReadCT_BorderPrElement(partManager, top, out styleValue);
        }

        /// <summary>
        /// Writes the top element using the specified part manager.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        /// <param name="styleValue">The style value.</param>
        public static void WriteTopElement(XmlPartManagerBase partManager, 
            ST_BorderStyle styleValue = ST_BorderStyle.none)
        {
            // none is the default; whether it is written is decided in WriteCT_BorderPrElement.
            WriteCT_BorderPrElement(partManager, top, styleValue);
        }
        #endregion

        #region ReadTop10Element
        /// <summary>
        /// Reads the top_10 element using the specified part manager.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        /// <param name="valValue">The val value.</param>
        /// <param name="topValue">if set to <c>true</c> [top value].</param>
        /// <param name="percentValue">if set to <c>true</c> [percent value].</param>
        /// <param name="filterValValue">The filter val value.</param>
        public static void ReadTop10Element(XmlPartManagerBase partManager,
            out Double valValue,
            out Boolean topValue,
            out Boolean percentValue,
            out Double? filterValValue)
        {
            // These mirror WriteTop10Element: top is true and percent is false. val has no writer
            // default and reads as 0 when missing, and filterVal reads as null.
            topValue = true;
            percentValue = false;
            valValue = 0;
            filterValValue = null;

            IEnumerable<AttributeValue> attributeValues = partManager.XmlReadManager.CurrentElementAttributes;
            foreach (AttributeValue attributeValue in attributeValues)
            {
                QualifiedNameInfo attributeName = attributeValue.AttributeName;
                String strictQualifiedName = attributeName.GetStrictQualifiedName(partManager.DocumentManager);

                switch (strictQualifiedName)
                {
                    case top_Attribute:
                        topValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case percent_Attribute:
                        percentValue = ST_OnOff.ParseBool(attributeValue.Value);
                        break;
                    case val_Attribute:
                        // The invariant culture fixes "." as the decimal separator whatever the
                        // current culture is. As with the integer attributes, text that cannot be
                        // parsed throws and ends the read.
                        valValue = Double.Parse(attributeValue.Value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case filterVal_Attribute:
                        filterValValue = Double.Parse(attributeValue.Value, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the top_10 element using the specified part manager.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        /// <param name="valValue">The val value.</param>
        /// <param name="topValue">if set to <c>true</c> [top value].</param>
        /// <param name="percentValue">if set to <c>true</c> [percent value].</param>
        /// <param name="filterValValue">The filter val value.</param>
        public static void WriteTop10Element(XmlPartManagerBase partManager,
            Double valValue,
            Boolean topValue = true, 
            Boolean percentValue = false, 
            Double? filterValValue = null)
        {
            partManager.XmlWriteManager.WriteStartElement(top10, null);

            String attributeValue;

            // top is written only when false and percent only when true, so the defaults in
            // ReadTop10Element come back on read.
            if (topValue != true)
            {
                attributeValue = ST_OnOff.ToString(topValue);
                partManager.XmlWriteManager.WriteAttribute(top_Attribute, attributeValue);
            }

            if (percentValue != false)
            {
                attributeValue = ST_OnOff.ToString(percentValue);
                partManager.XmlWriteManager.WriteAttribute(percent_Attribute, attributeValue);
            }

            // "R" produces text that Double.Parse turns back into the same Double, so a value read
            // by ReadTop10Element and written again is unchanged; for example, 0.1 stays "0.1".
            // val has no default and is always written.
            attributeValue = valValue.ToString("R", System.Globalization.CultureInfo.InvariantCulture);
            partManager.XmlWriteManager.WriteAttribute(val_Attribute, attributeValue);

            // filterVal uses the same "R" format and is left out when null.
            if (filterValValue.HasValue)
            {
                attributeValue = filterValValue.Value.ToString("R", System.Globalization.CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(filterVal_Attribute, attributeValue);
            }
        }
        #endregion

        #region ReadTotalsRowFormulaElement

        /// <summary>
        /// Reads the CT_TableFormula element using the specified part manager.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        /// <param name="value">The value.</param>
        /// <param name="arrayValue">if set to <c>true</c> [array value].</param>
        public static void ReadTotalsRowFormulaElement(XmlPartManagerBase partManager,
            out String value,
            out Boolean arrayValue)
        {
            // Shares the CT_TableFormula reader; only the element name totalsRowFormula is
            // specific to this method.
            ReadCT_TableFormulaElement(partManager, totalsRowFormula, out value, out arrayValue);
        }

        /// <summary>
        /// Writes the CT_TableFormula element using the specified part manager.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        /// <param name="value">The value.</param>
        /// <param name="arrayValue">if set to <c>true</c> [array value].</param>
        public static void WriteTotalsRowFormulaElement(XmlPartManagerBase partManager,
            String value,
            Boolean arrayValue = false)
        {
            // arrayValue defaults to false here, and the shared writer decides how it is emitted.
            WriteCT_TableFormulaElement(partManager, totalsRowFormula, value, arrayValue);
        } 
        #endregion

        #region ReadUElement
        /// <summary>
        /// Reads the u element using the specified part manager.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        /// <param name="valValue">The val value.</param>
        public static void ReadUElement(XmlPartManagerBase partManager, out ST_UnderlineValues valValue)
        {
            // _single is the default on both sides. The writer omits val for _single, and the
            // reader starts from it, so a u element without val reads as _single. The value is
            // also passed to ParseAttributeEnumValue, so it must be set before the loop.
            valValue = ST_UnderlineValues._single;

            IEnumerable<AttributeValue> attributeValues = partManager.XmlReadManager.CurrentElementAttributes;
            foreach (AttributeValue attributeValue in attributeValues)
            {
                QualifiedNameInfo attributeName = attributeValue.AttributeName;
                String strictQualifiedName = attributeName.GetStrictQualifiedName(partManager.DocumentManager);

                if (strictQualifiedName == val_Attribute)
                {
                    valValue = ParseAttributeEnumValue<ST_UnderlineValues>(attributeValue.Value, valValue);
                }
            }
        }

        /// <summary>
        /// Writes the u element using the specified part manager.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        /// <param name="valValue">The val value.</param>
        public static void WriteUElement(XmlPartManagerBase partManager, 
            ST_UnderlineValues valValue = ST_UnderlineValues._single)
        {
            partManager.XmlWriteManager.WriteStartElement(u, null);

            // Only a value other than _single is written; this matches ReadUElement's initial
            // value.
            if (valValue != ST_UnderlineValues._single)
            {
                String attributeValue = GetEnumAttributeString<ST_UnderlineValues>(valValue);
                partManager.XmlWriteManager.WriteAttribute(val_Attribute, attributeValue);
            }
        }
        #endregion

        #region ReadVElement
        /// <summary>
        /// Reads the v element using the specified part manager.
        /// </summary>
        /// <param name="partManager">The part manager.</param>
        /// <param name="value">The value.</param>
        public static void ReadVElement(XmlPartManagerBase partManager, out String value)
        {
            // Unlike ReadTElement, the text is returned without passing through UnescapeVString.
            ReadXmlStringElement(partManager, v, out value, XmlNamespaceDefinitionBase.PreserveSpaceMode.None);
        } 
        #endregion

        #endregion
    } 

    #endregion
} 
