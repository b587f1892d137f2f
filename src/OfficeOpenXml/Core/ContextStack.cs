using System.Collections.Generic;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
    /// <summary>
    /// The objects that element callbacks push while a part is read or written. The reader pops what an element
    /// pushed once the element and its children have been read.
    /// </summary>
    internal sealed class ContextStack
    {
        /// <summary>
        /// The top of the stack is the last list item. Get scans down from there, and PopTo cuts
        /// everything above a saved count in one call.
        /// </summary>
        private readonly List<object> _items = new List<object>();

        /// <summary>
        /// The item pushed last, or null when the stack is empty.
        /// </summary>
        public object Current
        {
            get { return _items.Count == 0 ? null : _items[_items.Count - 1]; }
        }

        /// <summary>
        /// True when the item on top is the <see cref="IgnoreChildrenMarker"/>.
        /// </summary>
        public bool ShouldIgnoreChildren
        {
            // This is a reference comparison. It holds because the marker's constructor is
            // private, so Instance is the only marker there is.
            get { return this.Current == IgnoreChildrenMarker.Instance; }
        }

        internal int Count
        {
            get { return _items.Count; }
        }

        /// <summary>
        /// Returns the nearest item of type <typeparamref name="T"/>, searching from the top, or the default value.
        /// </summary>
        public T Get<T>()
        {
            // The nearest match wins, so an inner element's object hides an outer one of the same
            // type. Null items never match.
            for (int i = _items.Count - 1; i >= 0; i--)
            {
                if (_items[i] is T)
                    return (T)_items[i];
            }

            // For a reference type this is null, so callers must check the result.
            return default(T);
        }

        public void Push(object item)
        {
            _items.Add(item);
        }

        /// <summary>
        /// Removes the items above the first <paramref name="count"/> ones.
        /// </summary>
        internal void PopTo(int count)
        {
            // A count at or above the current size leaves the stack unchanged. With 5 items,
            // PopTo(3) removes the items at indexes 3 and 4.
            if (_items.Count > count)
                _items.RemoveRange(count, _items.Count - count);
        }
    }
}
