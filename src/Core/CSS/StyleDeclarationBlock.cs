/*
 * Holds the ordered declarations of one CSS rule or inline style and supports list-like editing,
 * lookup by property name and serialization. Name lookups scan the list in order and take the
 * first case-insensitive match, so when a name appears twice, the earlier declaration is the one
 * found, read and removed. Serialize writes each declaration through the shared
 * SerializationContext, adding braces and indentation only outside inline attributes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Infragistics.Documents.Core.CSS.Rules;

namespace Infragistics.Documents.Core.CSS
{
    // http://dev.w3.org/csswg/css-syntax/
    internal class StyleDeclarationBlock : IEnumerable<StyleDeclaration>
    {
        #region Constructors

        public StyleDeclarationBlock(Rule parentRule = null)
        {
            _declarations = new List<StyleDeclaration>();
            ParentRule = parentRule;
        }

        #endregion Constructors

        #region Interfaces Implementation - IEnumerable

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _declarations.GetEnumerator();
        }

        #endregion Interfaces Implementation - IEnumerable

        #region Object Methods - ToString

        public override string ToString()
        {
            var writer = new StringWriter();
            // The context is marked as being for an inline attribute, so Serialize skips the
            // braces and indentation even though includeBraces is true, and the result holds only
            // the declarations.
            var context = new SerializationContext(writer, isForInlineAttribute: true);
            Serialize(context, includeBraces: true);
            writer.Flush();
            return writer.GetStringBuilder().ToString();
        }

        #endregion Object Methods - ToString

        #region Public Methods

        public void Add(StyleDeclaration declaration)
        {
            _declarations.Add(declaration);
        }

        public void Clear()
        {
            _declarations.Clear();
        }

        public IEnumerator<StyleDeclaration> GetEnumerator()
        {
            return _declarations.GetEnumerator();
        }

        public int IndexOf(StyleDeclaration declaration)
        {
            return _declarations.IndexOf(declaration);
        }

        public int IndexOf(string propertyName)
        {
            for (int i = 0; i < _declarations.Count; i++)
            {
                if (string.Equals(propertyName, _declarations[i].Name, StringUtilities.StringComparisonInvariantCultureIgnoreCase))
                    return i;
            }

            return -1;
        }

        public void Insert(int index, StyleDeclaration declaration)
        {
            _declarations.Insert(index, declaration);
        }

        public bool IsEquivalentTo(StyleDeclarationBlock other)
        {
            // Declarations are compared pairwise by position, so the same declarations in a
            // different order are not equivalent. Blocks with different counts fail before any
            // pairing.
            if (this.Count != other.Count)
                return false;

            return this._declarations.Zip(other._declarations, (a, b) => a.IsEquivalentTo(b)).All(r => r);
        }

        public bool Remove(StyleDeclaration declaration)
        {
            return _declarations.Remove(declaration);
        }

        /// <summary>
        /// Removes only the first declaration whose name matches case-insensitively, and returns
        /// false when none matches.
        /// </summary>
        public bool Remove(string propertyName)
        {
            var index = IndexOf(propertyName);
            if (index < 0)
                return false;

            RemoveAt(index);
            return true;
        }

        public void RemoveAt(int index)
        {
            _declarations.RemoveAt(index);
        }

        public void Serialize(SerializationContext context, bool includeBraces = true)
        {
            // Indent after the opening brace and Unindent before the closing one keep the
            // context's indent level balanced for the caller.
            if (includeBraces && !context.IsForInlineAttribute)
            {
                context.Writer.Write(" {");
                context.Writer.WriteLine();
                context.Indent();
            }

            foreach (var declaration in _declarations)
            {
                declaration.Serialize(context);
            }

            if (includeBraces && !context.IsForInlineAttribute)
            {
                context.Unindent();
                context.WriteIndent();
                context.Writer.WriteLine('}');
            }
        }

        /// <summary>
        /// Uses the name indexer, so the first case-insensitive match supplies the value. When
        /// nothing matches, value is null and the method returns false.
        /// </summary>
        public bool TryGetDeclarationValue(string propertyName, out object value)
        {
            var declaration = this[propertyName];
            if (declaration == null)
            {
                value = null;
                return false;
            }

            value = declaration.Value;
            return true;
        }

        #endregion Public Methods

        #region Properties

        [NotNull]
        public int Count
        {
            get { return _declarations.Count; }
        }

        [CanBeNull]
        public StyleDeclaration this[int index]
        {
            get { return _declarations[index]; }
        }

        [CanBeNull]
        public StyleDeclaration this[string propertyName]
        {
            // Returns null for an unknown name instead of throwing, unlike the integer indexer,
            // which throws for an index outside the list.
            get
            {
                int index = IndexOf(propertyName);
                if (index < 0)
                    return null;

                return _declarations[index];
            }
        }

        /// <summary>
        /// Set only by the constructor, and null when the block was created without a rule.
        /// </summary>
        [CanBeNull]
        public Rule ParentRule { get; private set; }

        #endregion Properties

        #region Fields

        [NotNull]
        private readonly List<StyleDeclaration> _declarations;

        #endregion Fields
    }
}
