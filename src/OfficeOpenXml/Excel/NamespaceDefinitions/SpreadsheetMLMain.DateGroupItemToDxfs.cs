using System;
using System.Diagnostics.Contracts;
using System.Diagnostics;
using System.Globalization;
using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;

namespace Infragistics.Documents.OfficeOpenXml.Excel.NamespaceDefinitions
{
    internal sealed partial class SpreadsheetMLMain : XmlNamespaceDefinitionBase
    {
        #region WriteDateGroupItemElement
        /// <summary>
        /// Writes the dateGroupItem element out to XML
        /// </summary>
        /// <param name="partManager">Part manager.</param>
        /// <param name="dateTimeGroupingValue">Date time grouping value.</param>
        /// <param name="yearValue">Year value.</param>
        /// <param name="monthValue">Month value.</param>
        /// <param name="dayValue">Day value.</param>
        /// <param name="hourValue">Hour value.</param>
        /// <param name="minuteValue">Minute value.</param>
        /// <param name="secondValue">Second value.</param>
        public static void WriteDateGroupItemElement(XmlPartManagerBase partManager, ST_DateTimeGrouping dateTimeGroupingValue, UInt16 yearValue,
            UInt16? monthValue = null, UInt16? dayValue = null, UInt16? hourValue = null, UInt16? minuteValue = null, UInt16? secondValue = null)
        {
            // partManager is dereferenced immediately and must not be null. Only the start tag and
            // its attributes are written; nothing in this method closes the element, so the caller
            // must end it.
            partManager.XmlWriteManager.WriteStartElement(dateGroupItem);

            //  Required Attribute
            //  ==============================================================
            string stringValue = yearValue.ToString(CultureInfo.InvariantCulture);
            // The year is always written. The invariant culture keeps the digits independent of
            // the thread's current culture; UInt16 limits the year to 0 through 65535, e.g. 2015
            // becomes "2015".
            partManager.XmlWriteManager.WriteAttribute(year_Attribute, stringValue);




            //  Optional Attributes
            //  ==============================================================
            if (monthValue != null)
            {
                // Each optional part is written only when it has a value: null leaves the
                // attribute out, while zero is written as "0". The attributes come out in the
                // order year, month, day, hour, minute, second, then dateTimeGrouping.
                stringValue = monthValue.Value.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(month_Attribute, stringValue);
            }
            if (dayValue != null)
            {
                stringValue = dayValue.Value.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(day_Attribute, stringValue);
            }
            if (hourValue != null)
            {
                stringValue = hourValue.Value.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(hour_Attribute, stringValue);
            }
            if (minuteValue != null)
            {
                stringValue = minuteValue.Value.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(minute_Attribute, stringValue);
            }
            if (secondValue != null)
            {
                stringValue = secondValue.Value.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(second_Attribute, stringValue);
            }

            //  Required Attribute
            //  ==============================================================
            stringValue = GetEnumAttributeString(dateTimeGroupingValue);
            // This attribute is required but written last; attribute order has no meaning in XML,
            // so its position does not change how the element is read.
            partManager.XmlWriteManager.WriteAttribute(dateTimeGrouping_Attribute, stringValue);
        }
        #endregion // WriteDateGroupItemElement

        #region ReadDdeItemElement
        /// <summary>
        /// Processes a <i>ddeItem</i> element.
        /// </summary>
        /// <param name="partManager">The manager for the part being processed.</param>
        /// <param name="nameValue">Name of item.</param>
        /// <param name="oleValue">True if linked table is ole object.</param>
        /// <param name="adviseValue">True if values from server should be retrieved automatically.</param>
        /// <param name="preferPicValue">True if picture representation is preferred from server.</param>
        public static void ReadDdeItemElement(XmlPartManagerBase partManager,
            out string nameValue,
            out bool oleValue,
            out bool adviseValue,
            out bool preferPicValue)
        {
            // Contract.Requires states the non-null precondition for partManager, which every
            // later line dereferences.
            Contract.Requires(partManager != null);

            // Each output starts at what the reader reports when its attribute is absent: null for
            // the name, false for each flag. Those false defaults equal the flag values
            // WriteDdeItemElement leaves out.
            nameValue = null;
            oleValue = false;
            adviseValue = false;
            preferPicValue = false;

            //  Read all of the attributes in the current element.
            foreach (AttributeValue attValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                //  Get the attribute name
                QualifiedNameInfo qualifiedAttributeName = attValue.AttributeName;
                // The strict qualified name returned here is what the case labels are compared
                // against; a label written in any other form never matches.
                string attributeName = qualifiedAttributeName.GetStrictQualifiedName(partManager.DocumentManager);

                //  Determine which attribute is being parsed and handle it accordingly.
                switch (attributeName)
                {
                    case name_Attribute:
                        nameValue = attValue.Value;
                        break;
                    case ole_Attribute:
                        oleValue = ST_OnOff.ParseBool(attValue.Value);
                        break;
                    case advise_Attribute:
                        adviseValue = ST_OnOff.ParseBool(attValue.Value);
                        break;
                    case preferPic_Attribute:
                        preferPicValue = ST_OnOff.ParseBool(attValue.Value);
                        break;
                    // Unrecognized attributes are skipped without error, so an unexpected
                    // attribute does not stop the read.
                    default:
                        break;
                }
            }
        }
        #endregion // ReadDdeItemElement

        #region WriteDdeItemElement
        /// <summary>
        /// Writes the ddeItem element out to XML
        /// </summary>
        /// <param name="partManager">The manager for the part being written.</param>
        /// <param name="nameValue">Name of item.</param>
        /// <param name="oleValue">True if linked table is ole object.</param>
        /// <param name="adviseValue">True if values from server should be retrieved automatically.</param>
        /// <param name="preferPicValue">True if picture representation is preferred from server.</param>
        public static void WriteDdeItemElement(XmlPartManagerBase partManager,
            string nameValue = null,
            bool oleValue = false,
            bool adviseValue = false,
            bool preferPicValue = false)
        {
            Contract.Requires(partManager != null);

            // Opens ddeItem; the name is written first, then any flags that are true, and the
            // element is left open.
            partManager.XmlWriteManager.WriteStartElement(ddeItem);

            //  Optional Attributes
            //  ==============================================================
            string stringValue = nameValue;
            partManager.XmlWriteManager.WriteAttribute(name_Attribute, stringValue);
            // A flag is written only when true; an omitted flag reads back as false because
            // ReadDdeItemElement starts every flag at false.
            if (oleValue)
            {
                stringValue = ST_OnOff.ToString(oleValue);
                partManager.XmlWriteManager.WriteAttribute(ole_Attribute, stringValue);
            }
            if (adviseValue)
            {
                stringValue = ST_OnOff.ToString(adviseValue);
                partManager.XmlWriteManager.WriteAttribute(advise_Attribute, stringValue);
            }
            if (preferPicValue)
            {
                stringValue = ST_OnOff.ToString(preferPicValue);
                partManager.XmlWriteManager.WriteAttribute(preferPic_Attribute, stringValue);
            }
        }
        #endregion // WriteDdeItemElement

        #region ReadDdeItemsElement
        /// <summary>
        /// Processes a <i>ddeItems</i> element.
        /// </summary>
        /// <param name="partManager">The manager for the part being processed.</param>
        [Conditional("DEBUG")]
        public static void ReadDdeItemsElement(XmlPartManagerBase partManager)
        {
            // Because of [Conditional("DEBUG")] the compiler removes every call to this method
            // from non-DEBUG builds, so nothing outside DEBUG may depend on what it does. The
            // attribute also requires a void return and allows no out parameters, so this method
            // cannot be extended to hand attribute values back.
            Contract.Requires(partManager != null);

            //  Read all of the attributes in the current element.
            foreach (AttributeValue attValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                //  Get the attribute name
                QualifiedNameInfo qualifiedAttributeName = attValue.AttributeName;
                string attributeName = qualifiedAttributeName.GetStrictQualifiedName(partManager.DocumentManager);
            }
        }
        #endregion // ReadDdeItemsElement

        #region WriteDdeItemsElement
        /// <summary>
        /// Writes the ddeItems element out to XML
        /// </summary>
        /// <param name="partManager">The manager for the part being written.</param>
        public static void WriteDdeItemsElement(XmlPartManagerBase partManager)
        {
            Contract.Requires(partManager != null);

            // Only opens the ddeItems container, which carries no attributes.
            partManager.XmlWriteManager.WriteStartElement(ddeItems);
        }
        #endregion // WriteDdeItemsElement

        #region ReadDdeLinkElement
        /// <summary>
        /// Processes a <i>ddeLink</i> element.
        /// </summary>
        /// <param name="partManager">The manager for the part being processed.</param>
        /// <param name="service">Service.</param>
        /// <param name="topic">Topic.</param>
        public static void ReadDdeLinkElement(XmlPartManagerBase partManager,
            out string service,
            out string topic)
        {
            Contract.Requires(partManager != null);

            // service and topic stay null when their attributes are absent.
            service = null;
            topic = null;

            //  Read all of the attributes in the current element.
            foreach (AttributeValue attValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                //  Get the attribute name
                QualifiedNameInfo qualifiedAttributeName = attValue.AttributeName;
                string attributeName = qualifiedAttributeName.GetStrictQualifiedName(partManager.DocumentManager);

                //  Determine which attribute is being parsed and handle it accordingly.
                switch (attributeName)
                {
                    case ddeService_Attribute:
                        service = attValue.Value;
                        break;
                    case ddeTopic_Attribute:
                        topic = attValue.Value;
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion // ReadDdeLinkElement

        #region WriteDdeLinkElement
        /// <summary>
        /// Writes the ddeLink element out to XML
        /// </summary>
        /// <param name="partManager">The manager for the part being written.</param>
        /// <param name="service">Service.</param>
        /// <param name="topic">Topic.</param>
        public static void WriteDdeLinkElement(XmlPartManagerBase partManager, string service = null, string topic = null)
        {
            Contract.Requires(partManager != null);

            // Opens ddeLink and writes service and topic as required attributes; nothing here
            // closes the element.
            partManager.XmlWriteManager.WriteStartElement(ddeLink);

            //  Required Attribute
            //  ==============================================================
            string value = service;
            partManager.XmlWriteManager.WriteAttribute(ddeService_Attribute, value);

            //  Required Attribute
            //  ==============================================================
            value = topic;
            partManager.XmlWriteManager.WriteAttribute(ddeTopic_Attribute, value);
        }
        #endregion // WriteDdeLinkElement

        #region ReadDefinedNameElement
        /// <summary>
        /// Processes a <i>definedName</i> element.
        /// </summary>
        /// <param name="partManager">The manager for the part being processed.</param>
        /// <param name="value">Represents the text contained within the element. Values will be returned as String.</param>
        /// <param name="nameValue">Name.</param>
        /// <param name="commentValue">Comment.</param>
        /// <param name="customMenuValue">Custom menu.</param>
        /// <param name="descriptionValue">Description.</param>
        /// <param name="helpValue">Help info.</param>
        /// <param name="statusBarValue">Text for status bar.</param>
        /// <param name="localSheetIdValue">Local sheet id.</param>
        /// <param name="hiddenValue">True if hidden.</param>
        /// <param name="functionValue">True if function.</param>
        /// <param name="vbProcedureValue">True if VB procedure.</param>
        /// <param name="xlmValue">True if XLM.</param>
        /// <param name="functionGroupIdValue">Function group id.</param>
        /// <param name="shortcutKeyValue">Shortcut key.</param>
        /// <param name="publishToServerValue">Publish to server.</param>
        /// <param name="workbookParameterValue">Workbook parameter.</param>
        public static void ReadDefinedNameElement(XmlPartManagerBase partManager,
            out string value,
            out string nameValue,
            out string commentValue,
            out string customMenuValue,
            out string descriptionValue,
            out string helpValue,
            out string statusBarValue,
            out uint? localSheetIdValue,
            out bool hiddenValue,
            out bool functionValue,
            out bool vbProcedureValue,
            out bool xlmValue,
            out uint? functionGroupIdValue,
            out string shortcutKeyValue,
            out bool publishToServerValue,
            out bool workbookParameterValue)
        {
            Contract.Requires(partManager != null);

            // Every attribute output starts at null or false, which is what the caller sees when
            // that attribute is absent. value is set only after the loop because it comes from the
            // element text, not an attribute.
            nameValue = null;
            commentValue = null;
            customMenuValue = null;
            descriptionValue = null;
            helpValue = null;
            statusBarValue = null;
            localSheetIdValue = null;
            hiddenValue = false;
            functionValue = false;
            vbProcedureValue = false;
            xlmValue = false;
            functionGroupIdValue = null;
            shortcutKeyValue = null;
            publishToServerValue = false;
            workbookParameterValue = false;

            //  Read all of the attributes in the current element.
            foreach (AttributeValue attValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                //  Get the attribute name
                QualifiedNameInfo qualifiedAttributeName = attValue.AttributeName;
                string attributeName = qualifiedAttributeName.GetStrictQualifiedName(partManager.DocumentManager);

                //  Determine which attribute is being parsed and handle it accordingly.
                switch (attributeName)
                {
                    case name_Attribute:
                        nameValue = attValue.Value;
                        break;
                    case comment_Attribute:
                        commentValue = attValue.Value;
                        break;
                    case customMenu_Attribute:
                        customMenuValue = attValue.Value;
                        break;
                    case description_Attribute:
                        descriptionValue = attValue.Value;
                        break;
                    case help_Attribute:
                        helpValue = attValue.Value;
                        break;
                    case statusBar_Attribute:
                        statusBarValue = attValue.Value;
                        break;
                    case localSheetId_Attribute:
                        string uintString = attValue.Value;
                        Contract.Assume(null != uintString);
                        // UInt32.Parse with the invariant culture takes decimal digits with
                        // optional surrounding whitespace; "7" gives 7, while "abc" throws
                        // FormatException and "4294967296" throws OverflowException, and either
                        // exception ends the read of the whole element.
                        localSheetIdValue = UInt32.Parse(uintString, CultureInfo.InvariantCulture);
                        break;
                    case hidden_Attribute:
                        hiddenValue = ST_OnOff.ParseBool(attValue.Value);
                        break;
                    case function_Attribute:
                        functionValue = ST_OnOff.ParseBool(attValue.Value);
                        break;
                    case vbProcedure_Attribute:
                        vbProcedureValue = ST_OnOff.ParseBool(attValue.Value);
                        break;
                    case xlm_Attribute:
                        xlmValue = ST_OnOff.ParseBool(attValue.Value);
                        break;
                    case functionGroupId_Attribute:
                        string functionGroupIdValueString = attValue.Value;
                        Contract.Assume(null != functionGroupIdValueString);
                        functionGroupIdValue = UInt32.Parse(functionGroupIdValueString, CultureInfo.InvariantCulture);
                        break;
                    case shortcutKey_Attribute:
                        shortcutKeyValue = attValue.Value;
                        break;
                    case publishToServer_Attribute:
                        publishToServerValue = ST_OnOff.ParseBool(attValue.Value);
                        break;
                    case workbookParameter_Attribute:
                        workbookParameterValue = ST_OnOff.ParseBool(attValue.Value);
                        break;
                    default:
                        break;
                }
            }

            // The element text is read only after the attribute loop, and this last assignment
            // still satisfies C#'s rule that every out parameter is set before return. It passes
            // through UnescapeVString with true, while WriteDefinedNameElement applies
            // EscapeVString on the way out, so changing either conversion changes what a written
            // value reads back as.
            value = UnescapeVString(partManager.XmlReadManager.CurrentElementValue, true);
        }
        #endregion // ReadDefinedNameElement

        #region WriteDefinedNameElement
        /// <summary>
        /// Writes the definedName element out to XML
        /// </summary>
        /// <param name="partManager">The manager for the part being written.</param>
        /// <param name="value">Represents the text contained within the element. Values should be supplied as String.</param>
        /// <param name="nameValue">Name.</param>
        /// <param name="commentValue">Comment.</param>
        /// <param name="customMenuValue">Custom menu.</param>
        /// <param name="descriptionValue">Description.</param>
        /// <param name="helpValue">Help info.</param>
        /// <param name="statusBarValue">Text for status bar.</param>
        /// <param name="localSheetIdValue">Local sheet id.</param>
        /// <param name="hiddenValue">True if hidden.</param>
        /// <param name="functionValue">True if function.</param>
        /// <param name="vbProcedureValue">True if VB procedure.</param>
        /// <param name="xlmValue">True if XLM.</param>
        /// <param name="functionGroupIdValue">Function group id.</param>
        /// <param name="shortcutKeyValue">Shortcut key.</param>
        /// <param name="publishToServerValue">Publish to server.</param>
        /// <param name="workbookParameterValue">Workbook parameter.</param>
        public static void WriteDefinedNameElement(XmlPartManagerBase partManager,
            string value,
            string nameValue,
            string commentValue = null,
            string customMenuValue = null,
            string descriptionValue = null,
            string helpValue = null,
            string statusBarValue = null,
            uint? localSheetIdValue = null,
            bool hiddenValue = false,
            bool functionValue = false,
            bool vbProcedureValue = false,
            bool xlmValue = false,
            uint? functionGroupIdValue = null,
            string shortcutKeyValue = null,
            bool publishToServerValue = false,
            bool workbookParameterValue = false)
        {
            Contract.Requires(partManager != null);

            // Opens definedName; the name, then the optional attributes, then the text are
            // written, and nothing here closes the element.
            partManager.XmlWriteManager.WriteStartElement(definedName);

            //  Required Attribute
            //  ==============================================================
            string value2 = nameValue;
            partManager.XmlWriteManager.WriteAttribute(name_Attribute, value2);

            //  Optional Attributes
            //  ==============================================================
            if (null != commentValue)
            {
                // Optional strings are tested only for null, so an empty string still produces the
                // attribute with an empty value.
                value2 = commentValue;
                partManager.XmlWriteManager.WriteAttribute(comment_Attribute, value2);
            }
            if (null != customMenuValue)
            {
                value2 = customMenuValue;
                partManager.XmlWriteManager.WriteAttribute(customMenu_Attribute, value2);
            }
            if (null != descriptionValue)
            {
                value2 = descriptionValue;
                partManager.XmlWriteManager.WriteAttribute(description_Attribute, value2);
            }
            if (null != helpValue)
            {
                value2 = helpValue;
                partManager.XmlWriteManager.WriteAttribute(help_Attribute, value2);
            }
            if (null != statusBarValue)
            {
                value2 = statusBarValue;
                partManager.XmlWriteManager.WriteAttribute(statusBar_Attribute, value2);
            }
            // Only null leaves localSheetId out; a sheet id of 0 is written as "0".
            if (null != localSheetIdValue)
            {
                value2 = localSheetIdValue.Value.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(localSheetId_Attribute, value2);
            }
            // Flags are written only when true; ReadDefinedNameElement starts every flag at false,
            // so an omitted flag reads back as false.
            if (hiddenValue)
            {
                value2 = ST_OnOff.ToString(hiddenValue);
                partManager.XmlWriteManager.WriteAttribute(hidden_Attribute, value2);
            }
            if (functionValue)
            {
                value2 = ST_OnOff.ToString(functionValue);
                partManager.XmlWriteManager.WriteAttribute(function_Attribute, value2);
            }
            if (vbProcedureValue)
            {
                value2 = ST_OnOff.ToString(vbProcedureValue);
                partManager.XmlWriteManager.WriteAttribute(vbProcedure_Attribute, value2);
            }
            if (xlmValue)
            {
                value2 = ST_OnOff.ToString(xlmValue);
                partManager.XmlWriteManager.WriteAttribute(xlm_Attribute, value2);
            }
            if (null != functionGroupIdValue)
            {
                value2 = functionGroupIdValue.Value.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(functionGroupId_Attribute, value2);
            }
            if (null != shortcutKeyValue)
            {
                value2 = shortcutKeyValue;
                partManager.XmlWriteManager.WriteAttribute(shortcutKey_Attribute, value2);
            }
            if (publishToServerValue)
            {
                value2 = ST_OnOff.ToString(publishToServerValue);
                partManager.XmlWriteManager.WriteAttribute(publishToServer_Attribute, value2);
            }
            if (workbookParameterValue)
            {
                value2 = ST_OnOff.ToString(workbookParameterValue);
                partManager.XmlWriteManager.WriteAttribute(workbookParameter_Attribute, value2);
            }

            // Text value
            value2 = value;
            // Text is written after every attribute; with a streaming writer such as XmlWriter,
            // attributes cannot follow element content. A null value writes no text, while an
            // empty string still goes through EscapeVString and WriteValue.
            if (null != value2)
            {
                partManager.XmlWriteManager.WriteValue(EscapeVString(value2));
            }
        }
        #endregion // WriteDefinedNameElement

        #region ReadDefinedNameElement
        /// <summary>
        /// Processes a <i>definedName</i> element.
        /// </summary>
        /// <param name="partManager">The manager for the part being processed.</param>
        /// <param name="nameValue">Name.</param>
        /// <param name="refersToValue">Formula.</param>
        /// <param name="sheetIdValue">Local sheet id.</param>
        public static void ReadDefinedNameElement(XmlPartManagerBase partManager,
            out string nameValue,
            out string refersToValue,
            out uint? sheetIdValue)
        {
            // This overload reads the shape where the formula is the refersTo attribute and the
            // sheet id is sheetId instead of localSheetId, with no element text. It reads the same
            // definedName element as the other overload, so the caller picks the shape by the
            // overload it calls.
            Contract.Requires(partManager != null);

            nameValue = null;
            refersToValue = null;
            sheetIdValue = null;

            //  Read all of the attributes in the current element.
            foreach (AttributeValue attValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                //  Get the attribute name
                QualifiedNameInfo qualifiedAttributeName = attValue.AttributeName;
                string attributeName = qualifiedAttributeName.GetStrictQualifiedName(partManager.DocumentManager);

                //  Determine which attribute is being parsed and handle it accordingly.
                switch (attributeName)
                {
                    case name_Attribute:
                        nameValue = attValue.Value;
                        break;
                    case refersTo_Attribute:
                        refersToValue = attValue.Value;
                        break;
                    case sheetId_Attribute:
                        string uintString = attValue.Value;
                        Contract.Assume(null != uintString);
                        // Same parse rules as localSheetId in the other overload: decimal text in
                        // 0 to 4294967295, otherwise FormatException or OverflowException ends the
                        // read.
                        sheetIdValue = UInt32.Parse(uintString, CultureInfo.InvariantCulture);
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion // ReadDefinedNameElement

        #region WriteDefinedNameElement
        /// <summary>
        /// Writes the definedName element out to XML
        /// </summary>
        /// <param name="partManager">The manager for the part being written.</param>
        /// <param name="nameValue">Name.</param>
        /// <param name="refersToValue">Formula.</param>
        /// <param name="sheetIdValue">Local sheet id.</param>
        public static void WriteDefinedNameElement(XmlPartManagerBase partManager,
            string nameValue,
            string refersToValue = null,
            uint? sheetIdValue = null)
        {
            Contract.Requires(partManager != null);

            partManager.XmlWriteManager.WriteStartElement(definedName);

            //  Required Attribute
            //  ==============================================================
            string value = nameValue;
            partManager.XmlWriteManager.WriteAttribute(name_Attribute, value);

            //  Required Attribute
            //  ==============================================================
            value = refersToValue;
            partManager.XmlWriteManager.WriteAttribute(refersTo_Attribute, value);

            //  Optional Attributes
            //  ==============================================================
            if (null != sheetIdValue)
            {
                // sheetId is written only when supplied; 0 is written as "0".
                value = sheetIdValue.Value.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(sheetId_Attribute, value);
            }
        }
        #endregion // WriteDefinedNameElement

        #region ReadDefinedNamesElement
        /// <summary>
        /// Processes a <i>definedNames</i> element.
        /// </summary>
        /// <param name="partManager">The manager for the part being processed.</param>
        [Conditional("DEBUG")]
        public static void ReadDefinedNamesElement(XmlPartManagerBase partManager)
        {
            // Calls to this method are compiled away outside DEBUG builds; the loop only resolves
            // each attribute name.
            Contract.Requires(partManager != null);

            //  Read all of the attributes in the current element.
            foreach (AttributeValue attValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                //  Get the attribute name
                QualifiedNameInfo qualifiedAttributeName = attValue.AttributeName;
                string attributeName = qualifiedAttributeName.GetStrictQualifiedName(partManager.DocumentManager);
            }
        }
        #endregion // ReadDefinedNamesElement

        #region WriteDefinedNamesElement
        /// <summary>
        /// Writes the definedNames element out to XML
        /// </summary>
        /// <param name="partManager">The manager for the part being written.</param>
        public static void WriteDefinedNamesElement(XmlPartManagerBase partManager)
        {
            Contract.Requires(partManager != null);

            // Only opens the definedNames container, which carries no attributes.
            partManager.XmlWriteManager.WriteStartElement(definedNames);
        }
        #endregion // WriteDefinedNamesElement

        #region ReadDiagonalElement
        /// <summary>
        /// Processes a <i>diagonal</i> element.
        /// </summary>
        /// <param name="partManager">The manager for the part being processed.</param>
        /// <param name="styleValue">Style.</param>
        public static void ReadDiagonalElement(XmlPartManagerBase partManager,
            out ST_BorderStyle styleValue)
        {
            // Delegates to the shared CT_BorderPr reader with the diagonal element name; the style
            // is the only value returned for this element.
            ReadCT_BorderPrElement(partManager, diagonal, out styleValue);
        }
        #endregion // ReadDiagonalElement

        #region WriteDiagonalElement
        /// <summary>
        /// Writes the diagonal element out to XML
        /// </summary>
        /// <param name="partManager">The manager for the part being written.</param>
        /// <param name="styleValue">Style.</param>
        public static void WriteDiagonalElement(XmlPartManagerBase partManager,
            ST_BorderStyle styleValue = ST_BorderStyle.none)
        {
            // The style defaults to none and is passed unchanged to the shared CT_BorderPr writer
            // together with the diagonal element name.
            WriteCT_BorderPrElement(partManager, diagonal, styleValue);
        }
        #endregion // WriteDiagonalElement

        #region ReadDimensionElement
        /// <summary>
        /// Processes a <i>dimension</i> element.
        /// </summary>
        /// <param name="partManager">The manager for the part being processed.</param>
        /// <param name="refValue">Indicates the used range.</param>
        public static void ReadDimensionElement(XmlPartManagerBase partManager,
            out string refValue)
        {
            Contract.Requires(partManager != null);

            refValue = null;

            //  Read all of the attributes in the current element.
            foreach (AttributeValue attValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                //  Get the attribute name
                QualifiedNameInfo qualifiedAttributeName = attValue.AttributeName;
                string attributeName = qualifiedAttributeName.GetStrictQualifiedName(partManager.DocumentManager);

                //  Determine which attribute is being parsed and handle it accordingly.
                switch (attributeName)
                {
                    // ref is kept as raw text; no range parsing happens here, so the reference is
                    // passed on exactly as read.
                    case ref_Attribute:
                        refValue = attValue.Value;
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion // ReadDimensionElement

        #region WriteDimensionElement
        /// <summary>
        /// Writes the dimension element out to XML
        /// </summary>
        /// <param name="partManager">The manager for the part being written.</param>
        /// <param name="refValue">Indicates the used range.</param>
        public static void WriteDimensionElement(XmlPartManagerBase partManager,
            string refValue)
        {
            Contract.Requires(partManager != null);

            // Opens dimension and writes ref as its only attribute; nothing here closes the
            // element.
            partManager.XmlWriteManager.WriteStartElement(dimension);

            //  Required Attribute
            //  ==============================================================
            partManager.XmlWriteManager.WriteAttribute(ref_Attribute, refValue);
        }
        #endregion // WriteDimensionElement

        #region ReadDrawingElement
        /// <summary>
        /// Processes a <i>drawing</i> element.
        /// </summary>
        /// <param name="partManager">The manager for the part being processed.</param>
        /// <param name="idValue">Id of drawing part.</param>
        public static void ReadDrawingElement(XmlPartManagerBase partManager,
            out string idValue)
        {
            Contract.Requires(partManager != null);

            idValue = null;

            //  Read all of the attributes in the current element.
            foreach (AttributeValue attValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                //  Get the attribute name
                QualifiedNameInfo qualifiedAttributeName = attValue.AttributeName;
                string attributeName = qualifiedAttributeName.GetStrictQualifiedName(partManager.DocumentManager);

                //  Determine which attribute is being parsed and handle it accordingly.
                switch (attributeName)
                {
                    // The relationship id is matched by this full strict-namespace literal, not by
                    // a named constant; it must stay identical to the literal in
                    // WriteDrawingElement and to the form GetStrictQualifiedName returns, or
                    // idValue is left null without error.
                    case "http://purl.oclc.org/ooxml/officeDocument/relationships/id":
                        idValue = attValue.Value;
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion // ReadDrawingElement

        #region WriteDrawingElement
        /// <summary>
        /// Writes the drawing element out to XML
        /// </summary>
        /// <param name="partManager">The manager for the part being written.</param>
        /// <param name="idValue">Id of drawing part.</param>
        public static void WriteDrawingElement(XmlPartManagerBase partManager,
            string idValue)
        {
            Contract.Requires(partManager != null);

            partManager.XmlWriteManager.WriteStartElement(drawing);

            //  Required Attribute
            //  ==============================================================
            partManager.XmlWriteManager.WriteAttribute("http://purl.oclc.org/ooxml/officeDocument/relationships/id", idValue);
        }
        #endregion // WriteDrawingElement

        #region ReadDrawingHFElement
        /// <summary>
        /// Processes a <i>drawingHF</i> element.
        /// </summary>
        /// <param name="partManager">The manager for the part being processed.</param>
        /// <param name="idValue">Id of drawing part for header/footer.</param>
        /// <param name="lhoValue">Left header picture offset from origin, as a fraction of the header width.</param>
        /// <param name="lheValue">Left header picture effective extent.</param>
        /// <param name="lhfValue">Left header picture cropped dimension, as a fraction of header width.</param>
        /// <param name="choValue">Center header picture offset from origin, as a fraction of the header width.</param>
        /// <param name="cheValue">Center header picture effective extent.</param>
        /// <param name="chfValue">Center header picture cropped dimension, as a fraction of header width.</param>
        /// <param name="rhoValue">Right header picture offset from origin, as a fraction of the header width.</param>
        /// <param name="rheValue">Right header picture effective extent.</param>
        /// <param name="rhfValue">Right header picture cropped dimension, as a fraction of header width.</param>
        /// <param name="lfoValue">Left footer picture offset from origin, as a fraction of the header width.</param>
        /// <param name="lfeValue">Left footer picture effective extent.</param>
        /// <param name="lffValue">Left footer picture cropped dimension, as a fraction of header width.</param>
        /// <param name="cfoValue">Center footer picture offset from origin, as a fraction of the header width.</param>
        /// <param name="cfeValue">Center footer picture effective extent.</param>
        /// <param name="cffValue">Center footer picture cropped dimension, as a fraction of header width.</param>
        /// <param name="rfoValue">Right footer picture offset from origin, as a fraction of the header width.</param>
        /// <param name="rfeValue">Right footer picture effective extent.</param>
        /// <param name="rffValue">Right footer picture cropped dimension, as a fraction of header width.</param>
        public static void ReadDrawingHFElement(XmlPartManagerBase partManager,
            out string idValue,
            out uint? lhoValue,
            out uint? lheValue,
            out uint? lhfValue,
            out uint? choValue,
            out uint? cheValue,
            out uint? chfValue,
            out uint? rhoValue,
            out uint? rheValue,
            out uint? rhfValue,
            out uint? lfoValue,
            out uint? lfeValue,
            out uint? lffValue,
            out uint? cfoValue,
            out uint? cfeValue,
            out uint? cffValue,
            out uint? rfoValue,
            out uint? rfeValue,
            out uint? rffValue)
        {
            Contract.Requires(partManager != null);

            // All nineteen outputs start at null, and each offset stays null unless its attribute
            // is present, so a caller can tell an absent value from an explicit 0.
            idValue = null;
            lhoValue = null;
            lheValue = null;
            lhfValue = null;
            choValue = null;
            cheValue = null;
            chfValue = null;
            rhoValue = null;
            rheValue = null;
            rhfValue = null;
            lfoValue = null;
            lfeValue = null;
            lffValue = null;
            cfoValue = null;
            cfeValue = null;
            cffValue = null;
            rfoValue = null;
            rfeValue = null;
            rffValue = null;

            //  Read all of the attributes in the current element.
            foreach (AttributeValue attValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                //  Get the attribute name
                QualifiedNameInfo qualifiedAttributeName = attValue.AttributeName;
                string attributeName = qualifiedAttributeName.GetStrictQualifiedName(partManager.DocumentManager);

                //  Determine which attribute is being parsed and handle it accordingly.
                switch (attributeName)
                {
                    // Same relationship id literal as in ReadDrawingElement and
                    // WriteDrawingHFElement; change all of them together.
                    case "http://purl.oclc.org/ooxml/officeDocument/relationships/id":
                        idValue = attValue.Value;
                        break;
                    case lho_Attribute:
                        // C# switch sections share one declaration space, so each case that parses
                        // a number needs its own local name; reusing uintString in a later case
                        // would fail to compile as a duplicate declaration. Contract.Assume only
                        // informs the contracts checker and does not validate the text at runtime.
                        string uintString = attValue.Value;
                        Contract.Assume(null != uintString);
                        // Non-digit text or a value above 4294967295 throws here and abandons the
                        // remaining attributes of the element.
                        lhoValue = UInt32.Parse(uintString, CultureInfo.InvariantCulture);
                        break;
                    case lhe_Attribute:
                        string uintString2 = attValue.Value;
                        Contract.Assume(null != uintString2);
                        lheValue = UInt32.Parse(uintString2, CultureInfo.InvariantCulture);
                        break;
                    case lhf_Attribute:
                        string uintString3 = attValue.Value;
                        Contract.Assume(null != uintString3);
                        lhfValue = UInt32.Parse(uintString3, CultureInfo.InvariantCulture);
                        break;
                    case cho_Attribute:
                        string uintString4 = attValue.Value;
                        Contract.Assume(null != uintString4);
                        choValue = UInt32.Parse(uintString4, CultureInfo.InvariantCulture);
                        break;
                    case che_Attribute:
                        string uintString5 = attValue.Value;
                        Contract.Assume(null != uintString5);
                        cheValue = UInt32.Parse(uintString5, CultureInfo.InvariantCulture);
                        break;
                    case chf_Attribute:
                        string uintString6 = attValue.Value;
                        Contract.Assume(null != uintString6);
                        chfValue = UInt32.Parse(uintString6, CultureInfo.InvariantCulture);
                        break;
                    case rho_Attribute:
                        string uintString7 = attValue.Value;
                        Contract.Assume(null != uintString7);
                        rhoValue = UInt32.Parse(uintString7, CultureInfo.InvariantCulture);
                        break;
                    case rhe_Attribute:
                        string uintString8 = attValue.Value;
                        Contract.Assume(null != uintString8);
                        rheValue = UInt32.Parse(uintString8, CultureInfo.InvariantCulture);
                        break;
                    case rhf_Attribute:
                        string uintString9 = attValue.Value;
                        Contract.Assume(null != uintString9);
                        rhfValue = UInt32.Parse(uintString9, CultureInfo.InvariantCulture);
                        break;
                    case lfo_Attribute:
                        string uintString10 = attValue.Value;
                        Contract.Assume(null != uintString10);
                        lfoValue = UInt32.Parse(uintString10, CultureInfo.InvariantCulture);
                        break;
                    case lfe_Attribute:
                        string uintString11 = attValue.Value;
                        Contract.Assume(null != uintString11);
                        lfeValue = UInt32.Parse(uintString11, CultureInfo.InvariantCulture);
                        break;
                    case lff_Attribute:
                        string uintString12 = attValue.Value;
                        Contract.Assume(null != uintString12);
                        lffValue = UInt32.Parse(uintString12, CultureInfo.InvariantCulture);
                        break;
                    case cfo_Attribute:
                        string uintString13 = attValue.Value;
                        Contract.Assume(null != uintString13);
                        cfoValue = UInt32.Parse(uintString13, CultureInfo.InvariantCulture);
                        break;
                    case cfe_Attribute:
                        string uintString14 = attValue.Value;
                        Contract.Assume(null != uintString14);
                        cfeValue = UInt32.Parse(uintString14, CultureInfo.InvariantCulture);
                        break;
                    case cff_Attribute:
                        string uintString15 = attValue.Value;
                        Contract.Assume(null != uintString15);
                        cffValue = UInt32.Parse(uintString15, CultureInfo.InvariantCulture);
                        break;
                    case rfo_Attribute:
                        string uintString16 = attValue.Value;
                        Contract.Assume(null != uintString16);
                        rfoValue = UInt32.Parse(uintString16, CultureInfo.InvariantCulture);
                        break;
                    case rfe_Attribute:
                        string uintString17 = attValue.Value;
                        Contract.Assume(null != uintString17);
                        rfeValue = UInt32.Parse(uintString17, CultureInfo.InvariantCulture);
                        break;
                    case rff_Attribute:
                        string uintString18 = attValue.Value;
                        Contract.Assume(null != uintString18);
                        rffValue = UInt32.Parse(uintString18, CultureInfo.InvariantCulture);
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion // ReadDrawingHFElement

        #region WriteDrawingHFElement
        /// <summary>
        /// Writes the drawingHF element out to XML
        /// </summary>
        /// <param name="partManager">The manager for the part being written.</param>
        /// <param name="idValue">Id of drawing part for header/footer.</param>
        /// <param name="lhoValue">Left header picture offset from origin, as a fraction of the header width.</param>
        /// <param name="lheValue">Left header picture effective extent.</param>
        /// <param name="lhfValue">Left header picture cropped dimension, as a fraction of header width.</param>
        /// <param name="choValue">Center header picture offset from origin, as a fraction of the header width.</param>
        /// <param name="cheValue">Center header picture effective extent.</param>
        /// <param name="chfValue">Center header picture cropped dimension, as a fraction of header width.</param>
        /// <param name="rhoValue">Right header picture offset from origin, as a fraction of the header width.</param>
        /// <param name="rheValue">Right header picture effective extent.</param>
        /// <param name="rhfValue">Right header picture cropped dimension, as a fraction of header width.</param>
        /// <param name="lfoValue">Left footer picture offset from origin, as a fraction of the header width.</param>
        /// <param name="lfeValue">Left footer picture effective extent.</param>
        /// <param name="lffValue">Left footer picture cropped dimension, as a fraction of header width.</param>
        /// <param name="cfoValue">Center footer picture offset from origin, as a fraction of the header width.</param>
        /// <param name="cfeValue">Center footer picture effective extent.</param>
        /// <param name="cffValue">Center footer picture cropped dimension, as a fraction of header width.</param>
        /// <param name="rfoValue">Right footer picture offset from origin, as a fraction of the header width.</param>
        /// <param name="rfeValue">Right footer picture effective extent.</param>
        /// <param name="rffValue">Right footer picture cropped dimension, as a fraction of header width.</param>
        public static void WriteDrawingHFElement(XmlPartManagerBase partManager,
            string idValue,
            uint? lhoValue = null,
            uint? lheValue = null,
            uint? lhfValue = null,
            uint? choValue = null,
            uint? cheValue = null,
            uint? chfValue = null,
            uint? rhoValue = null,
            uint? rheValue = null,
            uint? rhfValue = null,
            uint? lfoValue = null,
            uint? lfeValue = null,
            uint? lffValue = null,
            uint? cfoValue = null,
            uint? cfeValue = null,
            uint? cffValue = null,
            uint? rfoValue = null,
            uint? rfeValue = null,
            uint? rffValue = null)
        {
            Contract.Requires(partManager != null);

            partManager.XmlWriteManager.WriteStartElement(drawingHF);

            //  Required Attribute
            //  ==============================================================
            string value = idValue;
            // The id attribute name must match the literal ReadDrawingHFElement compares against,
            // or the id will not be found on reading.
            partManager.XmlWriteManager.WriteAttribute("http://purl.oclc.org/ooxml/officeDocument/relationships/id", value);

            //  Optional Attributes
            //  ==============================================================
            if (null != lhoValue)
            {
                // Each offset is written only when supplied, and 0 is written as "0". The order is
                // left, center, right header, then left, center, right footer, each as o, e, f.
                value = lhoValue.Value.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(lho_Attribute, value);
            }
            if (null != lheValue)
            {
                value = lheValue.Value.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(lhe_Attribute, value);
            }
            if (null != lhfValue)
            {
                value = lhfValue.Value.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(lhf_Attribute, value);
            }
            if (null != choValue)
            {
                value = choValue.Value.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(cho_Attribute, value);
            }
            if (null != cheValue)
            {
                value = cheValue.Value.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(che_Attribute, value);
            }
            if (null != chfValue)
            {
                value = chfValue.Value.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(chf_Attribute, value);
            }
            if (null != rhoValue)
            {
                value = rhoValue.Value.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(rho_Attribute, value);
            }
            if (null != rheValue)
            {
                value = rheValue.Value.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(rhe_Attribute, value);
            }
            if (null != rhfValue)
            {
                value = rhfValue.Value.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(rhf_Attribute, value);
            }
            if (null != lfoValue)
            {
                value = lfoValue.Value.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(lfo_Attribute, value);
            }
            if (null != lfeValue)
            {
                value = lfeValue.Value.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(lfe_Attribute, value);
            }
            if (null != lffValue)
            {
                value = lffValue.Value.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(lff_Attribute, value);
            }
            if (null != cfoValue)
            {
                value = cfoValue.Value.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(cfo_Attribute, value);
            }
            if (null != cfeValue)
            {
                value = cfeValue.Value.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(cfe_Attribute, value);
            }
            if (null != cffValue)
            {
                value = cffValue.Value.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(cff_Attribute, value);
            }
            if (null != rfoValue)
            {
                value = rfoValue.Value.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(rfo_Attribute, value);
            }
            if (null != rfeValue)
            {
                value = rfeValue.Value.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(rfe_Attribute, value);
            }
            if (null != rffValue)
            {
                value = rffValue.Value.ToString(CultureInfo.InvariantCulture);
                partManager.XmlWriteManager.WriteAttribute(rff_Attribute, value);
            }
        }
        #endregion // WriteDrawingHFElement

        #region ReadDxfElement
        /// <summary>
        /// Processes a <i>dxf</i> element.
        /// </summary>
        /// <param name="partManager">The manager for the part being processed.</param>
        /// <param name="strictElementName">Strict qualified name of the element.</param>
        [Conditional("DEBUG")]
        public static void ReadDxfElement(XmlPartManagerBase partManager,
            string strictElementName = "http://purl.oclc.org/ooxml/spreadsheetml/main/dxf")
        {
            // Calls to this method are compiled away outside DEBUG builds, so no caller may rely
            // on it running.
            Contract.Requires(partManager != null);

            //  Read all of the attributes in the current element.
            foreach (AttributeValue attValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                //  Get the attribute name
                QualifiedNameInfo qualifiedAttributeName = attValue.AttributeName;
                string attributeName = qualifiedAttributeName.GetStrictQualifiedName(partManager.DocumentManager);
            }
        }
        #endregion // ReadDxfElement

        #region WriteDxfElement
        /// <summary>
        /// Writes the dxf element out to XML
        /// </summary>
        /// <param name="partManager">The manager for the part being written.</param>
        /// <param name="strictElementName">Strict qualified name of the element.</param>
        public static void WriteDxfElement(XmlPartManagerBase partManager,
            string strictElementName = "http://purl.oclc.org/ooxml/spreadsheetml/main/dxf")
        {
            Contract.Requires(partManager != null);

            // The element name comes from the argument, not the dxf constant, so a caller can open
            // another element with the same shape through this method; the default is the strict
            // dxf name.
            partManager.XmlWriteManager.WriteStartElement(strictElementName);
        }
        #endregion // WriteDxfElement

        #region ReadDxfsElement
        /// <summary>
        /// Processes a <i>dxfs</i> element.
        /// </summary>
        /// <param name="partManager">The manager for the part being processed.</param>
        /// <param name="countValue">Count of elements.</param>
        public static void ReadDxfsElement(XmlPartManagerBase partManager,
            out uint? countValue)
        {
            Contract.Requires(partManager != null);

            // null means the count attribute was absent.
            countValue = null;

            //  Read all of the attributes in the current element.
            foreach (AttributeValue attValue in partManager.XmlReadManager.CurrentElementAttributes)
            {
                //  Get the attribute name
                QualifiedNameInfo qualifiedAttributeName = attValue.AttributeName;
                string attributeName = qualifiedAttributeName.GetStrictQualifiedName(partManager.DocumentManager);

                //  Determine which attribute is being parsed and handle it accordingly.
                switch (attributeName)
                {
                    // count is taken from the attribute only and is not checked here against the
                    // number of dxf children. The same parse rules apply: decimal text in 0 to
                    // 4294967295, otherwise an exception ends the read.
                    case count_Attribute:
                        string uIntValue = attValue.Value;
                        Contract.Assume(null != uIntValue);
                        countValue = UInt32.Parse(uIntValue, CultureInfo.InvariantCulture);
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion // ReadDxfsElement
    }
}
