using System.IO;

namespace Infragistics.Documents.OfficeOpenXml.Core.PartManagers
{
    /// <summary>
    /// Reads and writes one kind of package part. A manager describes its parts (content type, part name,
    /// relationship type, whether several are numbered) and loads or saves the part stream that the
    /// <see cref="OfficeDocumentManager"/> hands it.
    /// </summary>
    internal abstract class PartManagerBase
    {
        /// <summary>
        /// The document whose part is read or written.
        /// </summary>
        public OfficeDocumentManager DocumentManager { get; private set; }

        /// <summary>
        /// The stream of the part being read or written.
        /// </summary>
        public Stream PartStream { get; private set; }

        /// <summary>
        /// The content type of the parts this manager reads and writes.
        /// </summary>
        public abstract string ContentType { get; }

        /// <summary>
        /// Whether a document can hold several parts of this type, numbered from 1 (e.g. /xl/slicers/slicer1.xml).
        /// </summary>
        public abstract bool IsNumbered { get; }

        /// <summary>
        /// Returns the name of the part in a package of <paramref name="application"/>; for a numbered part, the name
        /// without its number. Null when the application has no such part.
        /// </summary>
        public abstract string GetPartName(OfficeApplication application);

        /// <summary>
        /// Returns the type of the relationship that targets a part of this type.
        /// </summary>
        public abstract string GetRelationshipType(ST_ConformanceClass conformance);

        /// <summary>
        /// Returns the data the part was read into; null-able callers should expect whatever the
        /// derived manager produced, as no value is enforced here.
        /// </summary>
        public abstract WorkItem<object> Load();

        /// <summary>
        /// Writes the part to PartStream; context is what the derived manager saves from.
        /// </summary>
        public abstract WorkItem Save(object context);

        /// <summary>
        /// Returns a copy of this manager bound to one part of a document, so that a manager set up once (e.g. with
        /// its load callbacks) serves every part it reads or writes.
        /// </summary>
        internal PartManagerBase CreateForSerialization(OfficeDocumentManager documentManager, Stream partStream)
        {
            // MemberwiseClone copies fields shallowly, so reference fields still point at the
            // template's objects until InitializeForSerialization replaces them.
            PartManagerBase partManager = (PartManagerBase)this.MemberwiseClone();
            partManager.DocumentManager = documentManager;
            partManager.PartStream = partStream;
            // Runs after DocumentManager and PartStream are set, so an override can already use
            // both.
            partManager.InitializeForSerialization();

            return partManager;
        }

        /// <summary>
        /// Called on the copy made for one part before it is read or written: a derived manager copies here the state
        /// it must not share with the manager it was copied from.
        /// </summary>
        protected virtual void InitializeForSerialization()
        {
        }
    }
}
