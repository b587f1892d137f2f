using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Documents.Core.Html
{
    /// <summary>
    /// The attributes of an <see cref="HtmlNode"/>, in document order. Names are compared case-insensitively.
    /// </summary>
    internal class HtmlAttributeCollection : IEnumerable<HtmlAttribute>
    {
        #region Fields

        private readonly List<HtmlAttribute> _attributes = new List<HtmlAttribute>();

        #endregion // Fields

        #region Methods

        /// <summary>
        /// Sets the attribute with the specified name: replaces the value of an existing attribute of that name
        /// (keeping its position), or appends a new attribute.
        /// </summary>
        /// <param name="name">The attribute name.</param>
        /// <param name="value">The attribute value.</param>
        public void Add(string name, string value)
        {
            // The search is linear and case-insensitive, so "ID" and "id" are the same attribute.
            // A replaced attribute keeps the name casing of its first occurrence.
            HtmlAttribute attribute = this.Find(name);
            if (attribute != null)
                attribute.Value = value ?? string.Empty;
            else
                _attributes.Add(new HtmlAttribute(name, value));
        }

        /// <summary>
        /// Returns a value indicating whether an attribute with the specified name exists.
        /// </summary>
        public bool Contains(string name)
        {
            return this.Find(name) != null;
        }

        /// <summary>
        /// Returns the attribute with the specified name, or null.
        /// </summary>
        public HtmlAttribute Find(string name)
        {
            foreach (HtmlAttribute attribute in _attributes)
            {
                // The ordinal comparison keeps name matching independent of the current culture's
                // casing rules.
                if (string.Equals(attribute.Name, name, StringComparison.OrdinalIgnoreCase))
                    return attribute;
            }

            return null;
        }

        /// <inheritdoc />
        public IEnumerator<HtmlAttribute> GetEnumerator()
        {
            // This is the list's own enumerator. Appending a new attribute during enumeration
            // throws, but replacing an existing attribute's value does not, because it leaves the
            // list unchanged.
            return _attributes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _attributes.GetEnumerator();
        }

        #endregion // Methods
    }
}
