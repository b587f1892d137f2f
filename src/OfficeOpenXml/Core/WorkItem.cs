using System;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
    /// <summary>
    /// A piece of loading or saving work. The work is done when the item is created, so continuations run at once;
    /// an exception thrown by the work propagates to the caller.
    /// </summary>
    internal class WorkItem
    {
        /// <summary>
        /// Work that is already done.
        /// </summary>
        public static readonly WorkItem Completed = new WorkItem();

        /// <summary>
        /// Runs <paramref name="continuation"/> after this work and returns its result as a work item.
        /// </summary>
        public WorkItem<T> Then<T>(Func<T> continuation)
        {
            // The continuation runs now, on the calling thread, before Then returns. An exception
            // from it propagates out of Then.
            return new WorkItem<T>(continuation());
        }
    }

    /// <summary>
    /// A piece of work that produces a result.
    /// </summary>
    internal class WorkItem<T> : WorkItem
    {
        public WorkItem(T result)
        {
            this.Result = result;
        }

        public T Result { get; private set; }
    }
}
