/*
 * Exercises the OOXML infrastructure through part managers defined here, which load and save XML
 * parts of real System.IO.Packaging packages via OfficeDocumentManager. On load, the read manager
 * calls callbacks registered under strict element names, whichever conformance the file uses;
 * these callbacks pass state through the context stack and hand back their result as LoadedData.
 * On save, each manager's SaveCore writes strict names, and the write manager emits them in the
 * document's conformance. Helpers build packages with a workbook main part so Open accepts them,
 * and saved bytes are reread with Package or LINQ to XML. Other cases cover unknown-element
 * caching, enum attribute text, W3CDTF dates, qualified names and the Excel part descriptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;
using Infragistics.Documents.OfficeOpenXml.Excel.PartManagers;
using Xunit;

namespace Documents.Core.Tests
{
    /// <summary>
    /// The OOXML infrastructure as the Excel and Word libraries use it: their part managers (written here) load and
    /// save XML parts of a real package through the read and write managers and the namespace definitions.
    /// </summary>
    public class OoxmlInfrastructureTests
    {
        #region Constants

        /// <summary>
        /// Files are written here in the transitional namespace, while callbacks and writers always
        /// use the strict one, so each load and save has to map between the two.
        /// </summary>
        private const string SmlTransitional = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        private const string SmlStrict = "http://purl.oclc.org/ooxml/spreadsheetml/main";
        private const string DmlTransitional = "http://schemas.openxmlformats.org/drawingml/2006/main";
        private const string McNamespace = "http://schemas.openxmlformats.org/markup-compatibility/2006";
        /// <summary>
        /// Every TestPartManager saves to and loads from this single part name.
        /// </summary>
        private const string TestPartName = "/xl/test.xml";

        /// <summary>
        /// The core-properties part uses the same relationship type in both conformances, so a
        /// constant is enough; the extended-properties type is asked of its manager instead.
        /// </summary>
        private const string CorePropertiesRelationshipType = "http://schemas.openxmlformats.org/package/2006/relationships/metadata/core-properties";
        private const string CorePropertiesContentType = "application/vnd.openxmlformats-package.core-properties+xml";
        private const string ExtendedPropertiesContentType = "application/vnd.openxmlformats-officedocument.extended-properties+xml";

        #endregion // Constants

        #region Load

        [Fact]
        public void LoadPart_CallsCallbacksByStrictName_WithContextStack_LoadedData_AndAlternateContent()
        {
            // Expected trace by sibling index under root: item a (0) keeps its spaces; item b (1)
            // has no text of its own, and its hidden item is cut off by the marker pushed for
            // skip; the unknown element (2) and its item are not loaded; the first
            // AlternateContent (3) takes the choice requiring the recognised prefix a; the second
            // (4) falls back because zz is not recognised.
            const string xml =
                "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" +
                "<root xmlns=\"" + SmlTransitional + "\" xmlns:mc=\"" + McNamespace + "\" xmlns:a=\"" + DmlTransitional + "\">" +
                "<item name=\"a\"> one </item>" +
                "<item name=\"b\"><skip><item name=\"hidden\">x</item></skip></item>" +
                "<unknown><item name=\"inside unknown\"/></unknown>" +
                "<mc:AlternateContent>" +
                "<mc:Choice xmlns:zz=\"urn:not-recognised\" Requires=\"zz\"><item name=\"choice zz\"/></mc:Choice>" +
                "<mc:Choice Requires=\"a\"><item name=\"choice a\"/></mc:Choice>" +
                "<mc:Fallback><item name=\"fallback 1\"/></mc:Fallback>" +
                "</mc:AlternateContent>" +
                "<mc:AlternateContent>" +
                "<mc:Choice xmlns:zz=\"urn:not-recognised\" Requires=\"zz\"><item name=\"choice zz 2\"/></mc:Choice>" +
                "<mc:Fallback><item name=\"fallback 2\"/></mc:Fallback>" +
                "</mc:AlternateContent>" +
                "</root>";

            TestPartManager partManager = new TestPartManager();
            // Pushing the list at root lets every item callback find it with Get, however many
            // names are stacked above it.
            partManager.RegisterOnElementLoadedCallback(SmlStrict + "/root", pm => pm.ContextStack.Push(new List<string>()));
            partManager.RegisterOnChildrenLoadedCallback(SmlStrict + "/root", pm =>
            {
                // What the children pushed was popped: the list is on top again.
                pm.LoadedData = pm.ContextStack.Current;
            });
            // Each item pushes its own name, so whatever loads beneath an item sits above the list
            // on the stack.
            partManager.RegisterOnElementLoadedCallback(SmlStrict + "/item", pm =>
            {
                // Single fails the test unless the item has exactly one attribute;
                // CurrentElementIndex is the position among root's children, and content chosen
                // from an AlternateContent takes that AlternateContent's index.
                string name = pm.XmlReadManager.CurrentElementAttributes.Single().Value;
                pm.ContextStack.Get<List<string>>().Add(name + "=" + pm.XmlReadManager.CurrentElementValue + "@" + pm.XmlReadManager.CurrentElementIndex);
                pm.ContextStack.Push(name);
            });
            // With IgnoreChildrenMarker on the stack the loader skips this element's children,
            // which is why the hidden item never reaches the list.
            partManager.RegisterOnElementLoadedCallback(SmlStrict + "/skip", pm => pm.ContextStack.Push(IgnoreChildrenMarker.Instance));

            using (OfficeDocumentManager documentManager = OpenPackage(CreatePackage(xml)))
            {
                // The test part has no relationship of its own, so it is loaded by its URI;
                // LoadedData comes back as object and is cast.
                List<string> items = (List<string>)documentManager.LoadPart(partManager, new Uri(TestPartName, UriKind.Relative));

                Assert.Equal(new[] { "a= one @0", "b=@1", "choice a=@3", "fallback 2=@4" }, items);
                // The part holds an unregistered element and choices whose prefix is not
                // recognised, and the manager is expected to report unsupported content.
                Assert.True(documentManager.UnsupportedContentDetected);
            }
        }

        #endregion // Load

        #region Save

        [Theory]
        [InlineData(false, SmlTransitional, "http://schemas.openxmlformats.org/officeDocument/2006/relationships")]
        [InlineData(true, SmlStrict, "http://purl.oclc.org/ooxml/officeDocument/relationships")]
        public void SavePart_WritesStrictNamesInTheDocumentsConformance(bool strict, string smlUri, string relationshipsUri)
        {
            // Both cases write the same strict names; only the conformance the document is created
            // with decides the namespaces that come out.
            ST_ConformanceClass conformance = strict ? ST_ConformanceClass.strict : ST_ConformanceClass.transitional;
            TestPartManager partManager = new TestPartManager();
            partManager.SaveAction = (pm, context) =>
            {
                // The callback writes strict names only; the assertions below check they are
                // emitted in the chosen conformance's namespaces.
                XmlWriteManager writer = pm.XmlWriteManager;
                writer.WriteStartElement(SmlStrict + "/worksheet");
                writer.WriteNamespaceDeclaration(OfficeDocumentRelationships.Instance);
                // The second argument marks the extensions namespace as ignorable, which is
                // expected to yield mc:Ignorable="ig" on the root.
                writer.WriteNamespaceDeclaration(IGOfficeExtensions.Instance, true);
                // A null value is expected to write no attribute at all, as the assertion on
                // codeName checks.
                writer.WriteAttribute("codeName", null);

                writer.WriteStartElement(SmlStrict + "/dimension");
                // context is the object given to SavePart, here the range text.
                writer.WriteAttribute("ref", (string)context);
                // The namespace of the r:id attribute also follows conformance, as the theory's
                // relationshipsUri column shows.
                writer.WriteAttribute(OfficeDocumentRelationships.id, "rId1");
                writer.WriteEndElement();

                // Writes mc:AlternateContent with one choice that requires the vt namespace, plus
                // a fallback; the vt declaration is expected on the Choice element itself.
                writer.WriteAlternateContentElement(
                    new[] { new AlternateContentChoice(OfficeDocumentDocPropsVTypes.Instance, () => { writer.WriteStartElement(SmlStrict + "/choice"); writer.WriteEndElement(); }) },
                    () => { writer.WriteStartElement(SmlStrict + "/fallback"); writer.WriteEndElement(); },
                    true);

                writer.WriteEndElement();
            };

            MemoryStream stream = new MemoryStream();
            // The part is read back only after the using block has disposed the manager and the
            // package has been written out.
            using (OfficeDocumentManager documentManager = OfficeDocumentManager.Create(stream, OfficeApplication.Excel, conformance))
                documentManager.SavePart(partManager, "A1:B2");

            string xml = ReadPartText(stream, TestPartName);
            XElement root = XDocument.Parse(xml).Root;
            XNamespace sml = smlUri;
            XNamespace mc = McNamespace;
            // The vt namespace differs between conformances, so it is asked of the namespace
            // definition rather than written out.
            XNamespace vt = OfficeDocumentDocPropsVTypes.Instance.GetNamespaceUri(conformance);

            // A UTF-8 byte order mark may precede the declaration, so it is trimmed before the
            // check.
            Assert.StartsWith("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>", xml.TrimStart('\uFEFF'));
            Assert.Equal(sml + "worksheet", root.Name);
            Assert.Null(root.Attribute("codeName"));
            Assert.Equal("ig", (string)root.Attribute(mc + "Ignorable"));
            Assert.Equal("A1:B2", (string)root.Element(sml + "dimension").Attribute("ref"));
            Assert.Equal("rId1", (string)root.Element(sml + "dimension").Attribute(XName.Get("id", relationshipsUri)));

            XElement choice = root.Element(mc + "AlternateContent").Element(mc + "Choice");
            Assert.Equal("vt", (string)choice.Attribute("Requires"));
            Assert.Equal(vt.NamespaceName, choice.GetNamespaceOfPrefix("vt").NamespaceName);
            Assert.NotNull(choice.Element(sml + "choice"));
            Assert.NotNull(root.Element(mc + "AlternateContent").Element(mc + "Fallback").Element(sml + "fallback"));
        }

        #endregion // Save

        #region Core and extended properties

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CoreAndExtendedProperties_RoundTripThroughAPackage(bool strict)
        {
            ST_ConformanceClass conformance = strict ? ST_ConformanceClass.strict : ST_ConformanceClass.transitional;
            // Title has leading and trailing spaces to check that they survive. HeadingPairs mixes
            // a string and an int with no base type given, and is expected to read back as a
            // variant vector.
            DocumentProperties written = new DocumentProperties
            {
                Title = " Budget ",
                Creator = "Ann",
                Keywords = "money",
                Created = new DateTime(2024, 3, 5, 6, 7, 8, DateTimeKind.Utc),
                Modified = new DateTime(2024, 4, 1, 0, 0, 0, DateTimeKind.Utc),
                Application = "Microsoft Excel",
                DocSecurity = 2,
                ScaleCrop = true,
                HeadingPairs = new CT_Vector(new List<object> { "Worksheets", 2 }),
                TitlesOfParts = new CT_Vector(new List<object> { "Sheet1", "Sheet2" }, ST_VectorBaseType.lpstr),
            };

            MemoryStream stream = new MemoryStream();
            using (OfficeDocumentManager documentManager = OfficeDocumentManager.Create(stream, OfficeApplication.Excel, conformance))
            {
                // The workbook is saved first so that the package has a main part; without one,
                // OpenPackage below would be rejected, as the Open test at the end shows.
                documentManager.SavePart(new TestWorkbookPartManager(), null);
                // Both properties managers take the same DocumentProperties as their context, each
                // writing its own fields.
                documentManager.SavePart(new CorePropertiesPartManager(), written);
                documentManager.SavePart(new ExtendedPropertiesPartManager(), written);
            }

            using (Package package = Package.Open(new MemoryStream(stream.ToArray()), FileMode.Open, FileAccess.Read))
            {
                Assert.Equal(CorePropertiesContentType, package.GetPart(new Uri("/docProps/core.xml", UriKind.Relative)).ContentType);
                Assert.Equal(ExtendedPropertiesContentType, package.GetPart(new Uri("/docProps/app.xml", UriKind.Relative)).ContentType);
                Assert.Single(package.GetRelationshipsByType(CorePropertiesRelationshipType));
                // The extended-properties relationship type depends on conformance, so the manager
                // itself supplies the expected value.
                Assert.Single(package.GetRelationshipsByType(new ExtendedPropertiesPartManager().GetRelationshipType(conformance)));
            }

            string coreXml = ReadPartText(stream, "/docProps/core.xml");
            // The created time is written in UTC and tagged with the W3CDTF xsi:type.
            Assert.Contains("<dcterms:created xsi:type=\"dcterms:W3CDTF\">2024-03-05T06:07:08Z</dcterms:created>", coreXml);

            using (OfficeDocumentManager documentManager = OpenPackage(stream))
            {
                // Conformance and application are not passed to Open; they are detected from the
                // package.
                Assert.Equal(conformance, documentManager.Conformance);
                Assert.Equal(OfficeApplication.Excel, documentManager.Application);

                // The core manager creates the DocumentProperties and returns it; the extended
                // manager is then handed that same object through Properties, so app.xml fills in
                // the remaining fields.
                DocumentProperties read = (DocumentProperties)documentManager.LoadPart(new CorePropertiesPartManager());
                documentManager.LoadPart(new ExtendedPropertiesPartManager { Properties = read });

                Assert.Equal(written.Title, read.Title);
                Assert.Equal(written.Creator, read.Creator);
                Assert.Equal(written.Keywords, read.Keywords);
                Assert.Equal(written.Created, read.Created);
                Assert.Equal(written.Modified, read.Modified);
                Assert.Equal(written.Application, read.Application);
                Assert.Equal(written.DocSecurity, read.DocSecurity);
                Assert.True(read.ScaleCrop);
                // HeadingPairs was built without a base type and reads back as variant, while
                // TitlesOfParts keeps the lpstr it was given.
                Assert.Equal(ST_VectorBaseType.variant, read.HeadingPairs.BaseType);
                Assert.Equal(new object[] { "Worksheets", 2 }, read.HeadingPairs.Elements);
                Assert.Equal(ST_VectorBaseType.lpstr, read.TitlesOfParts.BaseType);
                Assert.Equal(new object[] { "Sheet1", "Sheet2" }, read.TitlesOfParts.Elements);
            }
        }

        [Theory]
        [InlineData("2024-03-05T08:07:08+02:00", "2024-03-05T06:07:08Z")]
        [InlineData("2024-03-05T06:07:08.25Z", "2024-03-05T06:07:08Z")]
        [InlineData("2024-03-05", "2024-03-05T00:00:00Z")]
        [InlineData("2024", "2024-01-01T00:00:00Z")]
        public void W3CDTFDates_AreReadInUtcAndWrittenInUtc(string text, string expected)
        {
            // Parsing converts to UTC: an offset of +02:00 takes two hours off, 08:07:08 becoming
            // 06:07:08Z. The written form carries no fractional seconds. A missing month or day
            // becomes the first, and a missing time becomes midnight.
            DateTime value = Infragistics.Documents.Core.Packaging.PackageUtilities.ParseW3CDTFValue(text);

            Assert.Equal(DateTimeKind.Utc, value.Kind);
            Assert.Equal(expected, Infragistics.Documents.Core.Packaging.PackageUtilities.DateTimeToW3CDTFValue(value));
        }

        [Fact]
        public void W3CDTFDates_RejectOtherText()
        {
            // Text that is not in W3CDTF form is rejected with FormatException.
            Assert.Throws<FormatException>(() => Infragistics.Documents.Core.Packaging.PackageUtilities.ParseW3CDTFValue("5 March 2024"));
        }

        #endregion // Core and extended properties

        #region Unknown elements

        [Fact]
        public void UnknownElement_CachedAsStructure_IsWrittenBackInTheOtherConformance()
        {
            // extLst has no callback; with CacheStructure it is kept whole as a tree of
            // UnknownElementCache nodes, including the child in the DrawingML namespace.
            const string xml =
                "<root xmlns=\"" + SmlTransitional + "\">" +
                "<extLst><ext uri=\"{X}\"><a:t xmlns:a=\"" + DmlTransitional + "\" a:lang=\"en\">text</a:t><b/></ext></extLst>" +
                "</root>";

            // Setting the action on this manager overrides the base choice for every unknown
            // element.
            TestPartManager partManager = new TestPartManager { UnknownElementAction = UnknownElementAction.CacheStructure };
            // Registering root, even with an empty callback, makes it a known element, leaving
            // extLst as the unknown one.
            partManager.RegisterOnElementLoadedCallback(SmlStrict + "/root", pm => { });

            UnknownElementCache cache;
            using (OfficeDocumentManager documentManager = OpenPackage(CreatePackage(xml)))
            {
                documentManager.LoadPart(partManager, new Uri(TestPartName, UriKind.Relative));
                // The structure callback is expected to run once, for extLst, and not separately
                // for each of its descendants.
                cache = partManager.UnknownStructures.Single();

                // Cache lookups take strict names plus the document manager, which maps the
                // transitional names read from the file; the DrawingML t and its lang attribute
                // are likewise found under the strict DrawingML namespace.
                UnknownElementCache ext = cache.GetChild(SmlStrict + "/ext", documentManager);
                UnknownElementCache text = ext.GetDescendants("http://purl.oclc.org/ooxml/drawingml/main/t", documentManager).Single();
                Assert.Equal("{X}", ext.GetAttribute("uri", documentManager).Value.Value);
                Assert.Equal("en", text.GetAttribute("http://purl.oclc.org/ooxml/drawingml/main/lang", documentManager).Value.Value);
                Assert.Equal("text", text.Value);
                // ext holds child elements and no text, so its Value is null, while the text of t
                // is kept.
                Assert.Null(ext.Value);
            }

            TestPartManager writer = new TestPartManager();
            writer.SaveAction = (pm, context) =>
            {
                pm.XmlWriteManager.WriteStartElement(SmlStrict + "/root");
                // The cache is written back inside a new root; in a strict document every cached
                // name comes out in its strict namespace.
                pm.XmlWriteManager.WriteUnknownElement((UnknownElementCache)context);
                pm.XmlWriteManager.WriteEndElement();
            };

            MemoryStream stream = new MemoryStream();
            // The cache is used after the loading manager has been disposed, and it is saved
            // through a different manager.
            using (OfficeDocumentManager documentManager = OfficeDocumentManager.Create(stream, OfficeApplication.Excel, ST_ConformanceClass.strict))
                documentManager.SavePart(writer, cache);

            XElement root = XDocument.Parse(ReadPartText(stream, TestPartName)).Root;
            XNamespace sml = SmlStrict;
            XNamespace dml = "http://purl.oclc.org/ooxml/drawingml/main";
            XElement t = root.Element(sml + "extLst").Element(sml + "ext").Element(dml + "t");
            Assert.Equal("text", t.Value);
            Assert.Equal("en", (string)t.Attribute(dml + "lang"));
            Assert.NotNull(root.Element(sml + "extLst").Element(sml + "ext").Element(sml + "b"));
        }

        [Fact]
        public void UnknownElement_HandedOverAsRawXml_IsWrittenBackByWriteRawXml()
        {
            const string xml = "<root xmlns=\"" + SmlTransitional + "\"><extLst><ext uri=\"{X}\">v</ext></extLst><known/></root>";

            // CacheRawXml hands the unknown element over as XML text through OnUnknownXmlLoaded
            // instead of as a cache tree.
            TestPartManager partManager = new TestPartManager { UnknownElementAction = UnknownElementAction.CacheRawXml };
            partManager.RegisterOnElementLoadedCallback(SmlStrict + "/root", pm => { });
            // known comes after extLst, so its LoadedData shows that loading goes on past the
            // raw-cached element.
            partManager.RegisterOnElementLoadedCallback(SmlStrict + "/known", pm => pm.LoadedData = "known loaded");

            using (OfficeDocumentManager documentManager = OpenPackage(CreatePackage(xml)))
                Assert.Equal("known loaded", documentManager.LoadPart(partManager, new Uri(TestPartName, UriKind.Relative)));

            Tuple<string, string> unknown = partManager.UnknownXml.Single();
            // The element name is reported in strict form although the file used the transitional
            // namespace.
            Assert.Equal(SmlStrict + "/extLst", unknown.Item1);

            TestPartManager writer = new TestPartManager();
            writer.SaveAction = (pm, context) =>
            {
                pm.XmlWriteManager.WriteStartElement(SmlStrict + "/root");
                pm.XmlWriteManager.WriteRawXml((string)context);
                pm.XmlWriteManager.WriteEndElement();
            };

            MemoryStream stream = new MemoryStream();
            // The text is written into a transitional document, like the one it came from, and is
            // read back under the transitional namespace.
            using (OfficeDocumentManager documentManager = OfficeDocumentManager.Create(stream, OfficeApplication.Excel, ST_ConformanceClass.transitional))
                documentManager.SavePart(writer, unknown.Item2);

            XNamespace sml = SmlTransitional;
            XElement root = XDocument.Parse(ReadPartText(stream, TestPartName)).Root;
            Assert.Equal("v", root.Element(sml + "extLst").Element(sml + "ext").Value);
        }

        #endregion // Unknown elements

        #region Enum attribute text

        [Theory]
        [InlineData("default", TestKeywordValues._default)]
        [InlineData("double", TestKeywordValues._double)]
        [InlineData("3Arrows", TestKeywordValues._3Arrows)]
        [InlineData("plain", TestKeywordValues.plain)]
        [InlineData("", TestKeywordValues.none)]
        [InlineData("Plain", TestKeywordValues.none)]
        public void ParseAttributeEnumValue_AddsTheUnderscoreOfKeywordsAndDigits(string text, TestKeywordValues expected)
        {
            // Text that would be a C# keyword, or that starts with a digit, maps to the member
            // with a leading underscore. Matching is case-sensitive, so "Plain", like empty text,
            // yields the fallback none.
            Assert.Equal(expected, XmlNamespaceDefinitionBase.ParseAttributeEnumValue(text, TestKeywordValues.none));
        }

        [Theory]
        [InlineData(TestKeywordValues._default, "default")]
        [InlineData(TestKeywordValues._3Arrows, "3Arrows")]
        [InlineData(TestKeywordValues.plain, "plain")]
        public void GetEnumAttributeString_DropsTheUnderscore(TestKeywordValues value, string expected)
        {
            // Writing strips that leading underscore again.
            Assert.Equal(expected, XmlNamespaceDefinitionBase.GetEnumAttributeString(value));
        }

        [Fact]
        public void EnumAttributeText_OfSchemaEnums()
        {
            // When the value equals the given default, null is returned so the attribute can be
            // left out; passing true as the third argument forces the text even then.
            Assert.Null(XmlNamespaceDefinitionBase.GetEnumAttributeString(ST_ConformanceClass.transitional, ST_ConformanceClass.transitional));
            Assert.Equal("strict", XmlNamespaceDefinitionBase.GetEnumAttributeString(ST_ConformanceClass.strict, ST_ConformanceClass.transitional));
            Assert.Equal("transitional", XmlNamespaceDefinitionBase.GetEnumAttributeString(ST_ConformanceClass.transitional, ST_ConformanceClass.transitional, true));
            Assert.Equal(ST_ConformanceClass.strict, XmlNamespaceDefinitionBase.ParseAttributeEnumValue<ST_ConformanceClass>("strict"));

            // A member whose schema text contains a space, such as "linear sigma", maps both ways
            // to the name without it.
            Assert.Equal("linear sigma", XmlNamespaceDefinitionBase.GetEnumAttributeString(ST_FillMethod.linearsigma));
            Assert.Equal(ST_FillMethod.linearsigma, XmlNamespaceDefinitionBase.ParseAttributeEnumValue<ST_FillMethod>("linear sigma"));
        }

        #endregion // Enum attribute text

        #region QualifiedNameInfo

        [Theory]
        [InlineData(SmlTransitional, false, SmlStrict + "/row")]
        [InlineData(SmlStrict, true, SmlStrict + "/row")]
        [InlineData(McNamespace, false, McNamespace + "/row")]
        [InlineData("http://purl.org/dc/terms/", true, "http://purl.org/dc/terms/row")]
        [InlineData(null, true, "row")]
        public void QualifiedNameInfo_ResolvesToTheStrictName(string namespaceUri, bool strict, string expected)
        {
            // SpreadsheetML names in either conformance resolve to the strict form. Markup
            // compatibility and Dublin Core terms are kept as they are, and no namespace gives the
            // bare local name.
            ST_ConformanceClass conformance = strict ? ST_ConformanceClass.strict : ST_ConformanceClass.transitional;
            using (OfficeDocumentManager documentManager = OfficeDocumentManager.Create(new MemoryStream(), OfficeApplication.Excel, conformance))
            {
                QualifiedNameInfo name = new QualifiedNameInfo("x", namespaceUri, "row");

                Assert.Equal(expected, name.GetStrictQualifiedName(documentManager));
                // Converting to the document's conformance first and then resolving without a
                // manager is expected to give the same strict name.
                Assert.Equal(expected, name.ToCurrentConformance(documentManager).GetStrictQualifiedName(null));
                // ToString joins the prefix and local name, whatever the namespace.
                Assert.Equal("x:row", name.ToString());
            }
        }

        [Fact]
        public void QualifiedNameInfo_WithoutDocumentManager_KeepsTheNamespace()
        {
            // Without a document manager the transitional namespace is left as it is.
            Assert.Equal(SmlTransitional + "/row", new QualifiedNameInfo(null, SmlTransitional, "row").GetStrictQualifiedName(null));
        }

        #endregion // QualifiedNameInfo

        #region Excel part descriptions

        [Theory]
        [InlineData(typeof(TestSlicerCachePartManager), "application/vnd.ms-excel.slicerCache+xml", "/xl/slicerCaches/slicerCache.xml", "http://schemas.microsoft.com/office/2007/relationships/slicerCache", "http://schemas.microsoft.com/office/2007/relationships/slicerCache", true)]
        [InlineData(typeof(TestSlicerPartManager), "application/vnd.ms-excel.slicer+xml", "/xl/slicers/slicer.xml", "http://schemas.microsoft.com/office/2007/relationships/slicer", "http://schemas.microsoft.com/office/2007/relationships/slicer", true)]
        [InlineData(typeof(TestStylesPartManager), "application/vnd.openxmlformats-officedocument.spreadsheetml.styles+xml", "/xl/styles.xml", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/styles", "http://purl.oclc.org/ooxml/officeDocument/relationships/styles", false)]
        [InlineData(typeof(TestTablePartManager), "application/vnd.openxmlformats-officedocument.spreadsheetml.table+xml", "/xl/tables/table.xml", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/table", "http://purl.oclc.org/ooxml/officeDocument/relationships/table", true)]
        [InlineData(typeof(TestWorkbookPartManager), "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml", "/xl/workbook.xml", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument", "http://purl.oclc.org/ooxml/officeDocument/relationships/officeDocument", false)]
        [InlineData(typeof(TestWorksheetPartManager), "application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml", "/xl/worksheets/sheet.xml", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet", "http://purl.oclc.org/ooxml/officeDocument/relationships/worksheet", true)]
        public void ExcelPartManagers_DescribeTheirParts(Type type, string contentType, string partName, string transitionalRelationship, string strictRelationship, bool isNumbered)
        {
            // Each type is built through its public parameterless constructor, so nothing beyond
            // the class declarations is needed.
            PartManagerBase partManager = (PartManagerBase)Activator.CreateInstance(type);

            Assert.Equal(contentType, partManager.ContentType);
            // Numbered parts are described by an unnumbered name; the number is only added when
            // SavePart creates the part.
            Assert.Equal(partName, partManager.GetPartName(OfficeApplication.Excel));
            // These managers describe Excel parts only, so a Word document gets no part name.
            Assert.Null(partManager.GetPartName(OfficeApplication.Word));
            // The slicer and slicer cache relationship types are the same in both conformances;
            // the others switch namespace.
            Assert.Equal(transitionalRelationship, partManager.GetRelationshipType(ST_ConformanceClass.transitional));
            Assert.Equal(strictRelationship, partManager.GetRelationshipType(ST_ConformanceClass.strict));
            Assert.Equal(isNumbered, partManager.IsNumbered);
        }

        [Fact]
        public void SavePart_NumbersNumberedParts_AndRelatesThemToTheirSource()
        {
            MemoryStream stream = new MemoryStream();
            Uri workbook, sheet1, sheet2, styles;
            using (OfficeDocumentManager documentManager = OfficeDocumentManager.Create(stream, OfficeApplication.Excel, ST_ConformanceClass.strict))
            {
                workbook = documentManager.SavePart(new TestWorkbookPartManager(), null);
                // Passing the workbook URI as source relates the new part to the workbook instead
                // of the package; numbered worksheets get 1, 2, in saving order.
                sheet1 = documentManager.SavePart(new TestWorksheetPartManager(), null, workbook);
                // An explicit relationship id is used as given rather than generated.
                sheet2 = documentManager.SavePart(new TestWorksheetPartManager(), null, workbook, "rId7");
                styles = documentManager.SavePart(new TestStylesPartManager(), null, workbook);
            }

            // Styles is not numbered, so it keeps its name as described.
            Assert.Equal(new[] { "/xl/workbook.xml", "/xl/worksheets/sheet1.xml", "/xl/worksheets/sheet2.xml", "/xl/styles.xml" },
                new[] { workbook, sheet1, sheet2, styles }.Select(u => u.OriginalString));

            using (Package package = Package.Open(new MemoryStream(stream.ToArray()), FileMode.Open, FileAccess.Read))
            {
                PackagePart workbookPart = package.GetPart(workbook);
                // Relationship targets are stored relative to the workbook's folder, so they lack
                // the leading /xl/.
                Assert.Equal(new[] { "worksheets/sheet1.xml", "worksheets/sheet2.xml" },
                    workbookPart.GetRelationshipsByType(TestWorksheetPartManager.RelationshipTypeValueStrict).Select(r => r.TargetUri.OriginalString));
                Assert.Equal("worksheets/sheet2.xml", workbookPart.GetRelationship("rId7").TargetUri.OriginalString);
                // Only the workbook is related from the package itself; the other parts hang off
                // it.
                Assert.Single(package.GetRelationshipsByType(TestWorkbookPartManager.RelationshipTypeValueStrict));
            }
        }

        [Fact]
        public void Open_RejectsAFileThatIsNotAnOfficeDocument()
        {
            // Bytes that are not a ZIP package at all throw FileFormatException.
            Assert.Throws<FileFormatException>(() => OfficeDocumentManager.Open(new MemoryStream(Encoding.UTF8.GetBytes("not a zip"))));

            MemoryStream packageWithoutMainPart = new MemoryStream();
            using (Package package = Package.Open(packageWithoutMainPart, FileMode.Create, FileAccess.ReadWrite))
                WritePart(package.CreatePart(new Uri(TestPartName, UriKind.Relative), "application/xml"), "<root/>");

            // A valid package whose only part has no main-document relationship is rejected in the
            // same way.
            Assert.Throws<FileFormatException>(() => OpenPackage(packageWithoutMainPart));
        }

        #endregion // Excel part descriptions

        #region Helpers

        /// <summary>
        /// Mirrors how schema enums name their members, with an underscore before a C# keyword or a
        /// leading digit; none is the fallback handed to parsing.
        /// </summary>
        public enum TestKeywordValues
        {
            none,
            _default,
            _double,
            _3Arrows,
            plain,
        }

        // A package laid out as Excel writes it: a workbook and the part under test.
        private static MemoryStream CreatePackage(string testPartXml)
        {
            // The workbook is written in the transitional namespace and related from the package
            // with the transitional officeDocument type, so Open finds a main part. The test part
            // has no relationship and is loaded by URI.
            MemoryStream stream = new MemoryStream();
            using (Package package = Package.Open(stream, FileMode.Create, FileAccess.ReadWrite))
            {
                Uri workbookUri = new Uri("/xl/workbook.xml", UriKind.Relative);
                WritePart(package.CreatePart(workbookUri, TestWorkbookPartManager.WorkbookContentTypeValue), "<workbook xmlns=\"" + SmlTransitional + "\"/>");
                package.CreateRelationship(workbookUri, TargetMode.Internal, TestWorkbookPartManager.RelationshipTypeValueTransitional);

                WritePart(package.CreatePart(new Uri(TestPartName, UriKind.Relative), "application/xml"), testPartXml);
            }

            return stream;
        }

        private static OfficeDocumentManager OpenPackage(MemoryStream stream)
        {
            // The manager gets a fresh stream over a copy of the bytes, so the caller's stream and
            // its position stay as they were and can be read again.
            return OfficeDocumentManager.Open(new MemoryStream(stream.ToArray()));
        }

        private static string ReadPartText(MemoryStream stream, string partName)
        {
            // Reopening from a copy of the bytes lets a part be read even after the manager that
            // wrote it has been disposed.
            using (Package package = Package.Open(new MemoryStream(stream.ToArray()), FileMode.Open, FileAccess.Read))
            using (StreamReader reader = new StreamReader(package.GetPart(new Uri(partName, UriKind.Relative)).GetStream()))
                return reader.ReadToEnd();
        }

        private static void WritePart(PackagePart part, string xml)
        {
            // FileMode.Create replaces any content; Encoding.UTF8.GetBytes adds no byte order
            // mark.
            using (Stream stream = part.GetStream(FileMode.Create, FileAccess.Write))
            {
                byte[] bytes = Encoding.UTF8.GetBytes(xml);
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// Public fields rather than properties, because the read helpers fill them through out
        /// arguments.
        /// </summary>
        private sealed class DocumentProperties
        {
            public string Title, Creator, Keywords, Application;
            public DateTime Created, Modified;
            public int DocSecurity;
            public bool ScaleCrop;
            public CT_Vector HeadingPairs, TitlesOfParts;
        }

        // A part manager for any XML part, as a caller writes one.
        private sealed class TestPartManager : XmlPartManagerBase
        {
            /// <summary>
            /// Run by SaveCore with this manager and the context given to SavePart; it must write
            /// the whole part, root included.
            /// </summary>
            public Action<XmlPartManagerBase, object> SaveAction;
            /// <summary>
            /// Ignore leaves the choice to the base class; any other value overrides it for every
            /// unknown element.
            /// </summary>
            public UnknownElementAction UnknownElementAction = UnknownElementAction.Ignore;
            public readonly List<UnknownElementCache> UnknownStructures = new List<UnknownElementCache>();
            public readonly List<Tuple<string, string>> UnknownXml = new List<Tuple<string, string>>();

            public override string ContentType { get { return "application/xml"; } }
            public override bool IsNumbered { get { return false; } }
            public override string GetPartName(OfficeApplication application) { return TestPartName; }
            public override string GetRelationshipType(ST_ConformanceClass conformance) { return "http://example.com/relationships/test"; }

            public override UnknownElementAction GetUnknownElementAction(string strictElementName)
            {
                return this.UnknownElementAction == UnknownElementAction.Ignore ? base.GetUnknownElementAction(strictElementName) : this.UnknownElementAction;
            }

            public override void OnUnknownStructureElementAndChildrenLoaded(UnknownElementCache unknownElement)
            {
                this.UnknownStructures.Add(unknownElement);
            }

            public override void OnUnknownXmlLoaded(string strictElementName, string xml)
            {
                this.UnknownXml.Add(Tuple.Create(strictElementName, xml));
            }

            /// <summary>
            /// The whole part is written within this call, so Completed is returned straight away.
            /// </summary>
            protected override WorkItem SaveCore(object context)
            {
                this.SaveAction(this, context);
                return WorkItem.Completed;
            }
        }

        private sealed class CorePropertiesPartManager : XmlPartManagerBase
        {
            public CorePropertiesPartManager()
            {
                // The root callback both sets LoadedData and pushes the new object, so the child
                // callbacks below find it with Get.
                this.RegisterOnElementLoadedCallback(CoreProperties.coreProperties, pm => pm.ContextStack.Push(pm.LoadedData = new DocumentProperties()));
                this.RegisterOnElementLoadedCallback(DcElements.title, pm => DcElements.ReadTitleElement(pm, out pm.ContextStack.Get<DocumentProperties>().Title));
                this.RegisterOnElementLoadedCallback(DcElements.creator, pm => DcElements.ReadCreatorElement(pm, out pm.ContextStack.Get<DocumentProperties>().Creator));
                // The keywords language is read into a local and then dropped; only the text is
                // kept.
                this.RegisterOnElementLoadedCallback(CoreProperties.keywords, pm => { string lang; CoreProperties.ReadKeywordsElement(pm, out lang, out pm.ContextStack.Get<DocumentProperties>().Keywords); });
                this.RegisterOnElementLoadedCallback(DcTerms.created, pm => DcTerms.ReadCreatedElement(pm, out pm.ContextStack.Get<DocumentProperties>().Created));
                this.RegisterOnElementLoadedCallback(DcTerms.modified, pm => DcTerms.ReadModifiedElement(pm, out pm.ContextStack.Get<DocumentProperties>().Modified));
            }

            public override string ContentType { get { return CorePropertiesContentType; } }
            public override bool IsNumbered { get { return false; } }
            public override string GetPartName(OfficeApplication application) { return "/docProps/core.xml"; }
            public override string GetRelationshipType(ST_ConformanceClass conformance) { return CorePropertiesRelationshipType; }

            protected override WorkItem SaveCore(object context)
            {
                DocumentProperties properties = (DocumentProperties)context;

                // Each write call opens its element and leaves it open, so each one is followed by
                // WriteEndElement; the last one closes coreProperties.
                CoreProperties.WriteCorePropertiesElement(this);
                DcElements.WriteTitleElement(this, properties.Title);
                this.XmlWriteManager.WriteEndElement();
                DcElements.WriteCreatorElement(this, properties.Creator);
                this.XmlWriteManager.WriteEndElement();
                // null writes the keywords with no language.
                CoreProperties.WriteKeywordsElement(this, null, properties.Keywords);
                this.XmlWriteManager.WriteEndElement();
                DcTerms.WriteCreatedElement(this, properties.Created);
                this.XmlWriteManager.WriteEndElement();
                DcTerms.WriteModifiedElement(this, properties.Modified);
                this.XmlWriteManager.WriteEndElement();
                this.XmlWriteManager.WriteEndElement();

                return WorkItem.Completed;
            }
        }

        private sealed class ExtendedPropertiesPartManager : XmlPartManagerBase
        {
            /// <summary>
            /// Must be set before LoadPart, since the properties root pushes this object as the
            /// target of the field callbacks.
            /// </summary>
            public DocumentProperties Properties;

            public ExtendedPropertiesPartManager()
            {
                // Registers the vt callbacks that build CT_Vector values, on which the vector
                // handling below depends.
                OfficeDocumentDocPropsVTypes.RegisterVariantElementCallbacks(this);

                this.RegisterOnElementLoadedCallback(OfficeDocumentExtendedProperties.Properties, pm => pm.ContextStack.Push(((ExtendedPropertiesPartManager)pm).Properties));
                this.RegisterOnElementLoadedCallback(OfficeDocumentExtendedProperties.Application, pm => OfficeDocumentExtendedProperties.ReadApplicationElement(pm, out pm.ContextStack.Get<DocumentProperties>().Application));
                this.RegisterOnElementLoadedCallback(OfficeDocumentExtendedProperties.DocSecurity, pm => OfficeDocumentExtendedProperties.ReadDocSecurityElement(pm, out pm.ContextStack.Get<DocumentProperties>().DocSecurity));
                this.RegisterOnElementLoadedCallback(OfficeDocumentExtendedProperties.ScaleCrop, pm => OfficeDocumentExtendedProperties.ReadScaleCropElement(pm, out pm.ContextStack.Get<DocumentProperties>().ScaleCrop));
                // HeadingPairs and TitlesOfParts push their own element name as a marker, so the
                // vector callback can tell whose vector it holds.
                this.RegisterOnElementLoadedCallback(OfficeDocumentExtendedProperties.HeadingPairs, pm => pm.ContextStack.Push(OfficeDocumentExtendedProperties.HeadingPairs));
                this.RegisterOnElementLoadedCallback(OfficeDocumentExtendedProperties.TitlesOfParts, pm => pm.ContextStack.Push(OfficeDocumentExtendedProperties.TitlesOfParts));

                // The vector the vt:vector callback pushed is still on the stack when its children are loaded.
                this.RegisterOnChildrenLoadedCallback(OfficeDocumentDocPropsVTypes.vector, pm =>
                {
                    CT_Vector vector = (CT_Vector)pm.ContextStack.Current;
                    DocumentProperties properties = pm.ContextStack.Get<DocumentProperties>();

                    // Get<string> finds the nearest marker below the vector; any marker other than
                    // HeadingPairs is taken as TitlesOfParts.
                    if (pm.ContextStack.Get<string>() == OfficeDocumentExtendedProperties.HeadingPairs)
                        properties.HeadingPairs = vector;
                    else
                        properties.TitlesOfParts = vector;
                });
            }

            public override string ContentType { get { return ExtendedPropertiesContentType; } }
            public override bool IsNumbered { get { return false; } }
            public override string GetPartName(OfficeApplication application) { return "/docProps/app.xml"; }

            public override string GetRelationshipType(ST_ConformanceClass conformance)
            {
                return conformance == ST_ConformanceClass.strict
                    ? "http://purl.oclc.org/ooxml/officeDocument/relationships/extendedProperties"
                    : "http://schemas.openxmlformats.org/officeDocument/2006/relationships/extended-properties";
            }

            protected override WorkItem SaveCore(object context)
            {
                DocumentProperties properties = (DocumentProperties)context;

                OfficeDocumentExtendedProperties.WritePropertiesElement(this);
                OfficeDocumentExtendedProperties.WriteApplicationElement(this, properties.Application);
                this.XmlWriteManager.WriteEndElement();
                OfficeDocumentExtendedProperties.WriteDocSecurityElement(this, properties.DocSecurity);
                this.XmlWriteManager.WriteEndElement();
                OfficeDocumentExtendedProperties.WriteScaleCropElement(this, properties.ScaleCrop);
                this.XmlWriteManager.WriteEndElement();
                // HeadingPairs and TitlesOfParts each wrap a vector written by SaveVector, and the
                // end counts balance only if SaveVector closes its own element, leaving one
                // WriteEndElement per wrapper.
                OfficeDocumentExtendedProperties.WriteHeadingPairsElement(this);
                OfficeDocumentDocPropsVTypes.SaveVector(this, properties.HeadingPairs);
                this.XmlWriteManager.WriteEndElement();
                OfficeDocumentExtendedProperties.WriteTitlesOfPartsElement(this);
                OfficeDocumentDocPropsVTypes.SaveVector(this, properties.TitlesOfParts);
                this.XmlWriteManager.WriteEndElement();
                this.XmlWriteManager.WriteEndElement();

                return WorkItem.Completed;
            }
        }

        // The Excel library's part managers derive from the abstract ones and add the saving.
        private sealed class TestSlicerCachePartManager : SlicerCachePartManager
        {
            protected override WorkItem SaveCore(object context) { return WriteEmptyRoot(this, "slicerCacheDefinition"); }
        }

        private sealed class TestSlicerPartManager : SlicerPartManager
        {
            protected override WorkItem SaveCore(object context) { return WriteEmptyRoot(this, "slicers"); }
        }

        private sealed class TestStylesPartManager : StylesPartManager
        {
            protected override WorkItem SaveCore(object context) { return WriteEmptyRoot(this, "styleSheet"); }
        }

        private sealed class TestTablePartManager : TablePartManager
        {
            protected override WorkItem SaveCore(object context) { return WriteEmptyRoot(this, "table"); }
        }

        private sealed class TestWorkbookPartManager : WorkbookPartManagerBase
        {
            /// <summary>
            /// The content type comes from the base class constant, the same one CreatePackage uses
            /// for the workbook part.
            /// </summary>
            public override string ContentType { get { return WorkbookContentTypeValue; } }

            protected override WorkItem SaveCore(object context) { return WriteEmptyRoot(this, "workbook"); }
        }

        private sealed class TestWorksheetPartManager : WorksheetPartManager
        {
            protected override WorkItem SaveCore(object context) { return WriteEmptyRoot(this, "worksheet"); }
        }

        /// <summary>
        /// Writes an empty root under its strict name; the write manager emits it in the document's
        /// namespace, which is all these tests need from the part.
        /// </summary>
        private static WorkItem WriteEmptyRoot(XmlPartManagerBase partManager, string localName)
        {
            partManager.XmlWriteManager.WriteStartElement(SmlStrict + "/" + localName);
            partManager.XmlWriteManager.WriteEndElement();

            return WorkItem.Completed;
        }

        #endregion // Helpers
    }
}
