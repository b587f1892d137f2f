using System;
using System.Globalization;
using System.IO;
using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;
using Infragistics.Documents.OfficeOpenXml.Excel.PartManagers;

namespace Example
{
    /// <summary>
    /// The <c>props</c> mode: reads the core properties (docProps/core.xml) and extended properties (docProps/app.xml)
    /// of an .xlsx or .docx, or writes a title and creator into a new one. Its part managers are its own, as the
    /// Excel and Word libraries would write them.
    /// </summary>
    /// <remarks>
    /// <c>props FILE.xlsx|FILE.docx</c> prints the title, creator, dates and application;
    /// <c>props NEW.xlsx|NEW.docx --title T --creator C</c> writes a new document with these properties and prints
    /// what it reads back.
    /// </remarks>
    internal static class PropsMode
    {
        private const string ApplicationName = "Documents.Core Example";
        private const string SmlStrict = "http://purl.oclc.org/ooxml/spreadsheetml/main/";
        private const string WmlStrict = "http://purl.oclc.org/ooxml/wordprocessingml/main/";

        /// <summary>
        /// Runs the mode on the arguments that follow "props" (a leading "props" is skipped).
        /// </summary>
        /// <returns>0, or 1 after a one-line error.</returns>
        public static int Run(string[] args)
        {
            if (args.Length > 0 && args[0] == "props")
                args = args[1..];

            string title = null;
            string creator = null;
            string path = null;

            for (int i = 0; i < args.Length; i++)
            {
                if ((args[i] == "--title" || args[i] == "--creator") && i + 1 < args.Length)
                {
                    if (args[i] == "--title")
                        title = args[++i];
                    else
                        creator = args[++i];
                }
                else if (path == null && args[i].StartsWith("--", StringComparison.Ordinal) == false)
                {
                    path = args[i];
                }
                else
                {
                    return Fail("usage: props FILE.xlsx|FILE.docx [--title T] [--creator C]");
                }
            }

            if (path == null)
                return Fail("usage: props FILE.xlsx|FILE.docx [--title T] [--creator C]");

            try
            {
                if (title != null || creator != null)
                {
                    int result = Write(path, title, creator);
                    if (result != 0)
                        return result;
                }

                return Read(path);
            }
            catch (Exception ex)
            {
                return Fail(path + ": " + ex.Message);
            }
        }

        #region Read and write

        private static int Read(string path)
        {
            string error;
            OfficeDocumentManager documentManager = OfficePackage.Open(path, out error);
            if (documentManager == null)
                return Fail(error);

            using (documentManager)
            {
                Properties properties = (Properties)documentManager.LoadPart(new CorePropertiesPartManager()) ?? new Properties();
                documentManager.LoadPart(new ExtendedPropertiesPartManager { Properties = properties });

                Console.WriteLine("Document:    " + documentManager.Application + " (" + documentManager.Conformance + ")");
                Console.WriteLine("Title:       " + Show(properties.Title));
                Console.WriteLine("Creator:     " + Show(properties.Creator));
                Console.WriteLine("Created:     " + Show(properties.Created));
                Console.WriteLine("Modified:    " + Show(properties.Modified));
                Console.WriteLine("Application: " + Show(properties.Application));
            }

            return 0;
        }

        private static int Write(string path, string title, string creator)
        {
            OfficeApplication application;
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".xlsx": application = OfficeApplication.Excel; break;
                case ".docx": application = OfficeApplication.Word; break;
                default: return Fail(path + ": the new file must be an .xlsx or a .docx");
            }

            DateTime now = DateTime.UtcNow;
            Properties properties = new Properties
            {
                Title = title,
                Creator = creator,
                Created = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, DateTimeKind.Utc),
                Application = ApplicationName,
            };
            properties.Modified = properties.Created;

            using (FileStream stream = new FileStream(path, FileMode.CreateNew, FileAccess.ReadWrite))
            using (OfficeDocumentManager documentManager = OfficeDocumentManager.Create(stream, application, ST_ConformanceClass.transitional))
            {
                if (application == OfficeApplication.Excel)
                {
                    Uri workbook = documentManager.SavePart(new WorkbookManager(), null);
                    documentManager.SavePart(new SheetManager(), null, workbook, WorkbookManager.SheetRelationshipId);
                }
                else
                {
                    documentManager.SavePart(new DocumentManager(), null);
                }

                documentManager.SavePart(new CorePropertiesPartManager(), properties);
                documentManager.SavePart(new ExtendedPropertiesPartManager(), properties);
            }

            Console.WriteLine("Wrote " + path);
            return 0;
        }

        private static int Fail(string message)
        {
            Console.Error.WriteLine("props: " + message);
            return 1;
        }

        private static string Show(string value)
        {
            return string.IsNullOrEmpty(value) ? "(none)" : value;
        }

        private static string Show(DateTime? value)
        {
            return value == null ? "(none)" : value.Value.ToString("yyyy-MM-dd HH:mm:ss 'UTC'", CultureInfo.InvariantCulture);
        }

        #endregion // Read and write

        #region Properties

        private sealed class Properties
        {
            public string Title;
            public string Creator;
            public DateTime? Created;
            public DateTime? Modified;
            public string Application;
        }

        #endregion // Properties

        #region Part managers

        /// <summary>
        /// docProps/core.xml: cp:coreProperties with dc:title, dc:creator, dcterms:created and dcterms:modified.
        /// </summary>
        private sealed class CorePropertiesPartManager : XmlPartManagerBase
        {
            public CorePropertiesPartManager()
            {
                this.RegisterOnElementLoadedCallback(CoreProperties.coreProperties, pm => pm.ContextStack.Push(pm.LoadedData = new Properties()));
                this.RegisterOnElementLoadedCallback(DcElements.title, pm => DcElements.ReadTitleElement(pm, out pm.ContextStack.Get<Properties>().Title));
                this.RegisterOnElementLoadedCallback(DcElements.creator, pm => DcElements.ReadCreatorElement(pm, out pm.ContextStack.Get<Properties>().Creator));
                this.RegisterOnElementLoadedCallback(DcTerms.created, pm =>
                {
                    DateTime value;
                    DcTerms.ReadCreatedElement(pm, out value);
                    pm.ContextStack.Get<Properties>().Created = value;
                });
                this.RegisterOnElementLoadedCallback(DcTerms.modified, pm =>
                {
                    DateTime value;
                    DcTerms.ReadModifiedElement(pm, out value);
                    pm.ContextStack.Get<Properties>().Modified = value;
                });
            }

            public override string ContentType { get { return "application/vnd.openxmlformats-package.core-properties+xml"; } }
            public override bool IsNumbered { get { return false; } }
            public override string GetPartName(OfficeApplication application) { return "/docProps/core.xml"; }
            public override string GetRelationshipType(ST_ConformanceClass conformance) { return "http://schemas.openxmlformats.org/package/2006/relationships/metadata/core-properties"; }

            protected override WorkItem SaveCore(object context)
            {
                Properties properties = (Properties)context;

                CoreProperties.WriteCorePropertiesElement(this);

                if (properties.Title != null)
                {
                    DcElements.WriteTitleElement(this, properties.Title);
                    this.XmlWriteManager.WriteEndElement();
                }

                if (properties.Creator != null)
                {
                    DcElements.WriteCreatorElement(this, properties.Creator);
                    this.XmlWriteManager.WriteEndElement();
                }

                DcTerms.WriteCreatedElement(this, properties.Created.Value);
                this.XmlWriteManager.WriteEndElement();
                DcTerms.WriteModifiedElement(this, properties.Modified.Value);
                this.XmlWriteManager.WriteEndElement();

                this.XmlWriteManager.WriteEndElement();
                return WorkItem.Completed;
            }
        }

        /// <summary>
        /// docProps/app.xml: Properties with Application.
        /// </summary>
        private sealed class ExtendedPropertiesPartManager : XmlPartManagerBase
        {
            public Properties Properties;

            public ExtendedPropertiesPartManager()
            {
                this.RegisterOnElementLoadedCallback(OfficeDocumentExtendedProperties.Properties, pm => pm.ContextStack.Push(((ExtendedPropertiesPartManager)pm).Properties));
                this.RegisterOnElementLoadedCallback(OfficeDocumentExtendedProperties.Application, pm => OfficeDocumentExtendedProperties.ReadApplicationElement(pm, out pm.ContextStack.Get<Properties>().Application));
            }

            public override string ContentType { get { return "application/vnd.openxmlformats-officedocument.extended-properties+xml"; } }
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
                OfficeDocumentExtendedProperties.WritePropertiesElement(this);
                OfficeDocumentExtendedProperties.WriteApplicationElement(this, ((Properties)context).Application);
                this.XmlWriteManager.WriteEndElement();
                this.XmlWriteManager.WriteEndElement();

                return WorkItem.Completed;
            }
        }

        /// <summary>
        /// xl/workbook.xml with one sheet.
        /// </summary>
        private sealed class WorkbookManager : WorkbookPartManagerBase
        {
            public const string SheetRelationshipId = "rId1";

            public override string ContentType { get { return WorkbookContentTypeValue; } }

            protected override WorkItem SaveCore(object context)
            {
                XmlWriteManager writer = this.XmlWriteManager;

                writer.WriteStartElement(SmlStrict + "workbook");
                writer.WriteNamespaceDeclaration(OfficeDocumentRelationships.Instance);
                writer.WriteStartElement(SmlStrict + "sheets");
                writer.WriteStartElement(SmlStrict + "sheet");
                writer.WriteAttribute("name", "Sheet1");
                writer.WriteAttribute("sheetId", "1");
                writer.WriteAttribute(OfficeDocumentRelationships.id, SheetRelationshipId);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();

                return WorkItem.Completed;
            }
        }

        /// <summary>
        /// xl/worksheets/sheet1.xml, empty.
        /// </summary>
        private sealed class SheetManager : WorksheetPartManager
        {
            protected override WorkItem SaveCore(object context)
            {
                this.XmlWriteManager.WriteStartElement(SmlStrict + "worksheet");
                this.XmlWriteManager.WriteStartElement(SmlStrict + "sheetData");
                this.XmlWriteManager.WriteEndElement();
                this.XmlWriteManager.WriteEndElement();

                return WorkItem.Completed;
            }
        }

        /// <summary>
        /// word/document.xml with an empty paragraph.
        /// </summary>
        private sealed class DocumentManager : XmlPartManagerBase
        {
            public override string ContentType { get { return "application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml"; } }
            public override bool IsNumbered { get { return false; } }
            public override string GetPartName(OfficeApplication application) { return application == OfficeApplication.Word ? "/word/document.xml" : null; }

            public override string GetRelationshipType(ST_ConformanceClass conformance)
            {
                return conformance == ST_ConformanceClass.strict
                    ? WorkbookPartManagerBase.RelationshipTypeValueStrict
                    : WorkbookPartManagerBase.RelationshipTypeValueTransitional;
            }

            protected override WorkItem SaveCore(object context)
            {
                XmlWriteManager writer = this.XmlWriteManager;

                writer.WriteStartElement(WmlStrict + "document", "w");
                writer.WriteStartElement(WmlStrict + "body", "w");
                writer.WriteStartElement(WmlStrict + "p", "w");
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();

                return WorkItem.Completed;
            }
        }

        #endregion // Part managers
    }
}
