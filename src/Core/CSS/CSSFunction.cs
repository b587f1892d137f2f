/*
 * Represents a CSS functional notation as a name plus a single argument object. When there are
 * several arguments, that object is a tree of ArgumentSeparator binary expressions.
 * GetAllArguments walks the tree and returns the arguments in source order, and equality compares
 * names without regard to case.
 */
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Documents.Core.CSS
{
    // http://www.w3.org/TR/css3-values/#functional-notations

    internal class CSSFunction
    {
        #region Constructors

        public CSSFunction([NotNull] string name, [NotNull] object argument)
        {
            Argument = argument;
            Name = name;
        }

        #endregion Constructors

        #region Object Methods - GetHashCode, Equals, ToString

        public override bool Equals(object obj)
        {
            var other = obj as CSSFunction;
            if (other == null)
                return false;

            // Names compare case-insensitively under the invariant culture, while arguments
            // compare through their own Equals.
            return string.Equals(Name, other.Name, StringUtilities.StringComparisonInvariantCultureIgnoreCase) &&
                object.Equals(Argument, other.Argument);
        }

        public override int GetHashCode()
        {
            return Name.GetHashCode() ^ Argument.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format("{0}({1})", Name, Argument);
        }

        #endregion Object Methods - GetHashCode, Equals, ToString

        #region Public Methods

        [NotNull]
        public object[] GetAllArguments()
        {
            var allObjects = new List<object>();
            GetAllArgumentsHelper(Argument, allObjects);
            return allObjects.ToArray();
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Recurses left and then right, but only through ArgumentSeparator nodes. So rgb(1, 2, 3),
        /// stored as 1 , (2 , 3), yields [1, 2, 3]. Any other node, including a Fraction
        /// expression, is kept whole as one argument.
        /// </summary>
        private void GetAllArgumentsHelper([NotNull] object currentArgument, [NotNull] List<object> allObjects)
        {
            var binaryExpression = currentArgument as CSSBinaryExpression;
            if (binaryExpression != null && binaryExpression.Operator == CSSOperator.ArgumentSeparator)
            {
                GetAllArgumentsHelper(binaryExpression.Left, allObjects);
                GetAllArgumentsHelper(binaryExpression.Right, allObjects);
            }
            else
            {
                allObjects.Add(currentArgument);
            }
        }

        #endregion Private Methods

        #region Properties

        [NotNull]
        public readonly object Argument;

        [NotNull]
        public readonly string Name;

        #endregion Properties
    }
}
