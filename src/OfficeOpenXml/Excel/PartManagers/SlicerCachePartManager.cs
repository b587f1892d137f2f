using Infragistics.Documents.OfficeOpenXml.Excel.NamespaceDefinitions;

namespace Infragistics.Documents.OfficeOpenXml.Excel.PartManagers
{
    /// <summary>
    /// Manages a xml part of type application/vnd.ms-excel.slicerCache+xml.
    /// </summary>
	internal abstract class SlicerCachePartManager : Core.PartManagers.XmlPartManagerBase
	{
        #region BasePartNameInExcel

        /// <summary>
        /// Gets the base name of the part (without the aditional number tag) with the value the document would contain if it were to open in Excel
        /// </summary>
        public const string BasePartNameInExcel = @"/xl/slicerCaches/slicerCache.xml";

        #endregion BasePartNameInExcel

        #region ContentTypeValue

        /// <summary>
        /// The mime type associated with this part.
        /// </summary>
        public const string ContentTypeValue = @"application/vnd.ms-excel.slicerCache+xml";

        #endregion ContentTypeValue

        #region RelationshipTypeValue

        /// <summary>
        /// The relationship type value used when this part is the root of the package.
        /// </summary>
        public const string RelationshipTypeValue =
            @"http://schemas.microsoft.com/office/2007/relationships/slicerCache";
        
        #endregion RelationshipTypeValue

        #region ContentType

        /// <summary>
        /// Gets the content type of the data part.
        /// </summary>
        /// <value>The type of the content.</value>
        public sealed override string ContentType { get { return ContentTypeValue; } }

        #endregion //ContentType

        #region GetPartName

        /// <summary>
        /// Returns the default partname for the specified application.
        /// </summary>
        /// <param name="application">The target application.</param>
        /// <returns>The default partname for the specified application, or null if
        /// there is no default partname for the specified application.</returns> 
        public sealed override string GetPartName(Core.OfficeApplication application)
        {
		    // Only Excel has a default name, and any other application gets null. IsNumbered is
		    // true, so this is a base name such as "/xl/slicerCaches/slicerCache.xml" rather than
		    // the final name of one part.
		    switch (application)
		    {
		        case Core.OfficeApplication.Excel:
		            return BasePartNameInExcel;
                default:
		            return null;
		    }
        }

        #endregion //GetPartName

        #region GetRelationshipType

        /// <summary>
        /// Returns the relationship type for this type of part when a part of this type
        /// is the root part of a package.
        /// </summary>
        /// <param name="conformance">The conformance class that should be used.</param>
        public sealed override string GetRelationshipType(Core.ST_ConformanceClass conformance)
        {
		    // The only label is default, so every conformance class, strict included, gets the
		    // same Microsoft 2007 relationship URI. Slicer caches have no purl.oclc.org form
		    // defined here.
		    switch (conformance)
		    {
		        default:
		            return RelationshipTypeValue;
		    }
        }

        #endregion GetRelationshipType

        #region IsNumbered

        /// <summary>
        /// Indicates whether there can be more than one part of this type serialized
        /// in a document at any given time.
        /// </summary>
        public sealed override bool IsNumbered { get { return true; } }

        #endregion IsNumbered
    }
	
    /// <summary>
    /// Manages a xml part of type application/vnd.ms-excel.slicer+xml.
    /// </summary>
	internal abstract class SlicerPartManager : Core.PartManagers.XmlPartManagerBase
	{
        #region BasePartNameInExcel

        /// <summary>
        /// Gets the base name of the part (without the aditional number tag) with the value the document would contain if it were to open in Excel
        /// </summary>
        public const string BasePartNameInExcel = @"/xl/slicers/slicer.xml";

        #endregion BasePartNameInExcel

        #region ContentTypeValue

        /// <summary>
        /// The mime type associated with this part.
        /// </summary>
        public const string ContentTypeValue = @"application/vnd.ms-excel.slicer+xml";

        #endregion ContentTypeValue

        #region RelationshipTypeValue

        /// <summary>
        /// The relationship type value used when this part is the root of the package.
        /// </summary>
        public const string RelationshipTypeValue =
            @"http://schemas.microsoft.com/office/2007/relationships/slicer";
        
        #endregion RelationshipTypeValue

        #region ContentType

        /// <summary>
        /// Gets the content type of the data part.
        /// </summary>
        /// <value>The type of the content.</value>
        public sealed override string ContentType { get { return ContentTypeValue; } }

        #endregion //ContentType

        #region GetPartName

        /// <summary>
        /// Returns the default partname for the specified application.
        /// </summary>
        /// <param name="application">The target application.</param>
        /// <returns>The default partname for the specified application, or null if
        /// there is no default partname for the specified application.</returns> 
        public sealed override string GetPartName(Core.OfficeApplication application)
        {
		    // This follows the same rule as the slicer cache manager: Excel gets the base name
		    // "/xl/slicers/slicer.xml" and every other application gets null.
		    switch (application)
		    {
		        case Core.OfficeApplication.Excel:
		            return BasePartNameInExcel;
                default:
		            return null;
		    }
        }

        #endregion //GetPartName

        #region GetRelationshipType

        /// <summary>
        /// Returns the relationship type for this type of part when a part of this type
        /// is the root part of a package.
        /// </summary>
        /// <param name="conformance">The conformance class that should be used.</param>
        public sealed override string GetRelationshipType(Core.ST_ConformanceClass conformance)
        {
		    // Every conformance class gets the same Microsoft relationship URI, because slicers
		    // have no separate strict value here.
		    switch (conformance)
		    {
		        default:
		            return RelationshipTypeValue;
		    }
        }

        #endregion GetRelationshipType

        #region IsNumbered

        /// <summary>
        /// Indicates whether there can be more than one part of this type serialized
        /// in a document at any given time.
        /// </summary>
        public sealed override bool IsNumbered { get { return true; } }

        #endregion IsNumbered
    }

    /// <summary>
    /// Manages a xml part of type application/vnd.openxmlformats-officedocument.spreadsheetml.styles+xml.
    /// </summary>
	internal abstract class StylesPartManager : Core.PartManagers.XmlPartManagerBase
	{
        #region ContentTypeValue

        /// <summary>
        /// The mime type associated with this part.
        /// </summary>
        public const string ContentTypeValue = @"application/vnd.openxmlformats-officedocument.spreadsheetml.styles+xml";

        #endregion ContentTypeValue

        #region DefaultPartName

        /// <summary>
        /// The default name of the part used when it is the root of the package.
        /// </summary>
        public const string DefaultPartName = @"/xl/styles.xml";

        #endregion DefaultPartName

        #region RelationshipTypeValueTransitional

        /// <summary>
        /// The relationship type value used when this part is the root of the package.
        /// </summary>
        public const string RelationshipTypeValueTransitional =
            @"http://schemas.openxmlformats.org/officeDocument/2006/relationships/styles";
        #endregion RelationshipTypeValueTransitional

        #region RelationshipTypeValueStrict

        /// <summary>
        /// The relationship type value used when this part is the root of the package.
        /// </summary>
        public const string RelationshipTypeValueStrict =
            @"http://purl.oclc.org/ooxml/officeDocument/relationships/styles";
        #endregion RelationshipTypeValueStrict

        #region ContentType

        /// <summary>
        /// Gets the content type of the data part.
        /// </summary>
        /// <value>The type of the content.</value>
        public sealed override string ContentType { get { return ContentTypeValue; } }

        #endregion //ContentType

        #region GetPartName

        /// <summary>
        /// Returns the default partname for the specified application.
        /// </summary>
        /// <param name="application">The target application.</param>
        /// <returns>The default partname for the specified application, or null if
        /// there is no default partname for the specified application.</returns> 
        public sealed override string GetPartName(Core.OfficeApplication application)
        {
		    // Styles are not numbered (IsNumbered is false), so for Excel "/xl/styles.xml" is the
		    // whole part name rather than a base for numbering. Other applications get null.
		    switch (application)
		    {
		        case Core.OfficeApplication.Excel:
		            return DefaultPartName;
                default:
		            return null;
		    }
        }

        #endregion //GetPartName

        #region GetRelationshipType

        /// <summary>
        /// Returns the relationship type for this type of part when a part of this type
        /// is the root part of a package.
        /// </summary>
        /// <param name="conformance">The conformance class that should be used.</param>
        public sealed override string GetRelationshipType(Core.ST_ConformanceClass conformance)
        {
		    // Strict documents get the purl.oclc.org relationship URI and transitional ones get
		    // the openxmlformats.org URI. The two strings differ in host and path, not just in a
		    // version segment.
		    switch (conformance)
		    {
                case Core.ST_ConformanceClass.transitional: return RelationshipTypeValueTransitional;
                case Core.ST_ConformanceClass.strict: return RelationshipTypeValueStrict;

		        // Any value other than transitional or strict falls back to transitional rather
		        // than throwing. This includes a member added to ST_ConformanceClass later.
		        default:
		            return RelationshipTypeValueTransitional;
		    }
        }

        #endregion //GetRelationshipType

        #region IsNumbered

        /// <summary>
        /// Indicates whether there can be more than one part of this type serialized
        /// in a document at any given time.
        /// </summary>
        public sealed override bool IsNumbered { get { return false; } }

        #endregion IsNumbered
    }

    /// <summary>
    /// Manages a xml part of type application/vnd.openxmlformats-officedocument.spreadsheetml.table+xml.
    /// </summary>
	internal abstract class TablePartManager : Core.PartManagers.XmlPartManagerBase
	{
        #region BasePartName

        /// <summary>
        /// Gets the base name of the part (without the aditional number tag).
        /// </summary>
        public const string BasePartName = @"/xl/tables/table.xml";

        #endregion BasePartName

        #region ContentTypeValue

        /// <summary>
        /// The mime type associated with this part.
        /// </summary>
        public const string ContentTypeValue = @"application/vnd.openxmlformats-officedocument.spreadsheetml.table+xml";

        #endregion ContentTypeValue

        #region RelationshipTypeValueTransitional

        /// <summary>
        /// The relationship type value used when this part is the root of the package.
        /// </summary>
        public const string RelationshipTypeValueTransitional =
            @"http://schemas.openxmlformats.org/officeDocument/2006/relationships/table";

        #endregion RelationshipTypeValueTransitional

        #region RelationshipTypeValueStrict

        /// <summary>
        /// The relationship type value used when this part is the root of the package.
        /// </summary>
        public const string RelationshipTypeValueStrict =
            @"http://purl.oclc.org/ooxml/officeDocument/relationships/table";
        
        #endregion RelationshipTypeValueStrict

        #region ContentType

        /// <summary>
        /// Gets the content type of the data part.
        /// </summary>
        /// <value>The type of the content.</value>
        public sealed override string ContentType { get { return ContentTypeValue; } }

        #endregion //ContentType

        #region GetPartName

        /// <summary>
        /// Returns the default partname for the specified application.
        /// </summary>
        /// <param name="application">The target application.</param>
        /// <returns>The default partname for the specified application, or null if
        /// there is no default partname for the specified application.</returns> 
        public sealed override string GetPartName(Core.OfficeApplication application)
        {
		    // Tables are numbered, so "/xl/tables/table.xml" is a base name shared by every table
		    // part rather than the name of one table. Only Excel gets it, and other applications
		    // get null.
		    switch (application)
		    {
		        case Core.OfficeApplication.Excel:
		            return BasePartName;
                default:
		            return null;
		    }
        }

        #endregion //GetPartName

        #region GetRelationshipType

        /// <summary>
        /// Returns the relationship type for this type of part when a part of this type
        /// is the root part of a package.
        /// </summary>
        /// <param name="conformance">The conformance class that should be used.</param>
        public sealed override string GetRelationshipType(Core.ST_ConformanceClass conformance)
        {
		    // This uses the same mapping as styles. Strict gets the purl.oclc.org table URI, and
		    // transitional or any unlisted value gets the openxmlformats.org one.
		    switch (conformance)
		    {
                case Core.ST_ConformanceClass.transitional: return RelationshipTypeValueTransitional;
                case Core.ST_ConformanceClass.strict: return RelationshipTypeValueStrict;

		        default:
		            return RelationshipTypeValueTransitional;
		    }
        }

        #endregion //GetRelationshipType

        #region IsNumbered

        /// <summary>
        /// Indicates whether there can be more than one part of this type serialized
        /// in a document at any given time.
        /// </summary>
        public sealed override bool IsNumbered { get { return true; } }

        #endregion IsNumbered
    }

    /// <summary>
    /// Manages a xml part of type application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml.
    /// </summary>
	internal abstract class WorkbookPartManagerBase : Core.PartManagers.XmlPartManagerBase
	{
        #region MacroEnabledTemplateContentTypeValue

        /// <summary>
        /// The mime type associated with this part.
        /// </summary>
        public const string MacroEnabledTemplateContentTypeValue = @"application/vnd.ms-excel.template.macroEnabled.main+xml";
        #endregion MacroEnabledTemplateContentTypeValue

        #region MacroEnabledWorkbookContentTypeValue

        /// <summary>
        /// The mime type associated with this part.
        /// </summary>
        public const string MacroEnabledWorkbookContentTypeValue = @"application/vnd.ms-excel.sheet.macroEnabled.main+xml";
        #endregion MacroEnabledWorkbookContentTypeValue

        #region TemplateContentTypeValue

        /// <summary>
        /// The mime type associated with this part.
        /// </summary>
        public const string TemplateContentTypeValue = @"application/vnd.openxmlformats-officedocument.spreadsheetml.template.main+xml";
        #endregion TemplateContentTypeValue

        #region WorkbookContentTypeValue

        /// <summary>
        /// The mime type associated with this part.
        /// </summary>
        public const string WorkbookContentTypeValue = @"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml";
        #endregion WorkbookContentTypeValue

        #region DefaultPartName

        /// <summary>
        /// The default name of the part used when it is the root of the package.
        /// </summary>
        public const string DefaultPartName = @"/xl/workbook.xml";
        #endregion DefaultPartName

        #region RelationshipTypeValueTransitional

        /// <summary>
        /// The relationship type value used when this part is the root of the package.
        /// </summary>
        public const string RelationshipTypeValueTransitional =
            @"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument";
        #endregion RelationshipTypeValueTransitional

        #region RelationshipTypeValueStrict

        /// <summary>
        /// The relationship type value used when this part is the root of the package.
        /// </summary>
        public const string RelationshipTypeValueStrict =
            @"http://purl.oclc.org/ooxml/officeDocument/relationships/officeDocument";
        #endregion RelationshipTypeValueStrict

        #region GetPartName

        /// <summary>
        /// Returns the default partname for the specified application.
        /// </summary>
        /// <param name="application">The target application.</param>
        /// <returns>The default partname for the specified application, or null if
        /// there is no default partname for the specified application.</returns> 
        public sealed override string GetPartName(Core.OfficeApplication application)
        {
		    // Plain, template and macro-enabled workbooks all share "/xl/workbook.xml". The four
		    // content type constants above differ, but this class does not override ContentType,
		    // so which one a workbook part reports is not chosen here.
		    switch (application)
		    {
		        case Core.OfficeApplication.Excel:
		            return DefaultPartName;
                default:
		            return null;
		    }
        }

        #endregion //GetPartName

        #region GetRelationshipType

        /// <summary>
        /// Returns the relationship type for this type of part when a part of this type
        /// is the root part of a package.
        /// </summary>
        /// <param name="conformance">The conformance class that should be used.</param>
        public sealed override string GetRelationshipType(Core.ST_ConformanceClass conformance)
        {
		    // This officeDocument relationship marks the workbook as the package's main part.
		    // Strict and transitional use different URIs, and any unlisted conformance value falls
		    // back to the transitional one.
		    switch (conformance)
		    {
                case Core.ST_ConformanceClass.transitional: return RelationshipTypeValueTransitional;
                case Core.ST_ConformanceClass.strict: return RelationshipTypeValueStrict;

		        default:
		            return RelationshipTypeValueTransitional;
		    }
        }

        #endregion //GetRelationshipType

        #region IsNumbered

        /// <summary>
        /// Indicates whether there can be more than one part of this type serialized
        /// in a document at any given time.
        /// </summary>
        public sealed override bool IsNumbered { get { return false; } }

        #endregion IsNumbered
    }

    /// <summary>
    /// Manages a xml part of type application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml.
    /// </summary>
	internal abstract class WorksheetPartManager : Core.PartManagers.XmlPartManagerBase
	{
        #region BasePartName

        /// <summary>
        /// Gets the base name of the part (without the aditional number tag).
        /// </summary>
        public const string BasePartName = @"/xl/worksheets/sheet.xml";

        #endregion BasePartName

        #region ContentTypeValue

        /// <summary>
        /// The mime type associated with this part.
        /// </summary>
        public const string ContentTypeValue = @"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml";

        #endregion ContentTypeValue

        #region RelationshipTypeValueTransitional

        /// <summary>
        /// The relationship type value used when this part is the root of the package.
        /// </summary>
        public const string RelationshipTypeValueTransitional =
            @"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet";

        #endregion RelationshipTypeValueTransitional

        #region RelationshipTypeValueStrict

        /// <summary>
        /// The relationship type value used when this part is the root of the package.
        /// </summary>
        public const string RelationshipTypeValueStrict =
            @"http://purl.oclc.org/ooxml/officeDocument/relationships/worksheet";
        
        #endregion RelationshipTypeValueStrict

        #region ContentType

        /// <summary>
        /// Gets the content type of the data part.
        /// </summary>
        /// <value>The type of the content.</value>
        public sealed override string ContentType { get { return ContentTypeValue; } }

        #endregion //ContentType

        #region GetPartName

        /// <summary>
        /// Returns the default partname for the specified application.
        /// </summary>
        /// <param name="application">The target application.</param>
        /// <returns>The default partname for the specified application, or null if
        /// there is no default partname for the specified application.</returns> 
        public sealed override string GetPartName(Core.OfficeApplication application)
        {
		    // Worksheets are numbered, so "/xl/worksheets/sheet.xml" is a base name shared by
		    // every sheet part. Applications other than Excel get null.
		    switch (application)
		    {
		        case Core.OfficeApplication.Excel:
		            return BasePartName;
                default:
		            return null;
		    }
        }

        #endregion //GetPartName

        #region GetRelationshipType

        /// <summary>
        /// Returns the relationship type for this type of part when a part of this type
        /// is the root part of a package.
        /// </summary>
        /// <param name="conformance">The conformance class that should be used.</param>
        public sealed override string GetRelationshipType(Core.ST_ConformanceClass conformance)
        {
		    // Strict gets the purl.oclc.org worksheet URI. Transitional and any unlisted value get
		    // the openxmlformats.org URI.
		    switch (conformance)
		    {
                case Core.ST_ConformanceClass.transitional: return RelationshipTypeValueTransitional;
                case Core.ST_ConformanceClass.strict: return RelationshipTypeValueStrict;

		        default:
		            return RelationshipTypeValueTransitional;
		    }
        }

        #endregion //GetRelationshipType

        #region IsNumbered

        /// <summary>
        /// Indicates whether there can be more than one part of this type serialized
        /// in a document at any given time.
        /// </summary>
        public sealed override bool IsNumbered { get { return true; } }

        #endregion IsNumbered
    }
}
