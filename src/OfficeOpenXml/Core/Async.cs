using System;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
    /// <summary>
    /// Control flow over <see cref="WorkItem"/>s: the work runs synchronously, in order.
    /// </summary>
    internal static class Async
    {
        /// <summary>
        /// Runs <paramref name="work"/> when <paramref name="condition"/> is true.
        /// </summary>
        public static WorkItem If(bool condition, Func<WorkItem> work)
        {
            // work is not invoked when condition is false.
            if (condition == false)
                return WorkItem.Completed;

            // A null result counts as completed, so callers never get null.
            return work() ?? WorkItem.Completed;
        }

        /// <summary>
        /// Runs <paramref name="work"/>, then <paramref name="finally"/> whether or not the work failed.
        /// </summary>
        public static WorkItem<T> Try<T>(Func<WorkItem<T>> work, Action @finally)
        {
            // Because the work runs synchronously, @finally runs after it has finished. If work
            // throws, @finally runs and the exception propagates. A null result is returned as is.
            try
            {
                return work();
            }
            finally
            {
                @finally();
            }
        }

        /// <summary>
        /// Runs <paramref name="work"/> with <paramref name="disposable"/>, then disposes it.
        /// </summary>
        public static WorkItem Using<TDisposable>(TDisposable disposable, Func<TDisposable, WorkItem> work)
            where TDisposable : IDisposable
        {
            // disposable is disposed after work returns, even when work throws.
            using (disposable)
            {
                return work(disposable) ?? WorkItem.Completed;
            }
        }
    }
}
