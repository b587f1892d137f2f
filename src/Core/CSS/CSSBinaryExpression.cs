/*
 * Represents a CSS value made of two operands joined by an operator, such as comma-separated
 * function arguments or a fraction. Instances are immutable. Longer lists are built as
 * right-nested chains by CreateMultiple and flattened again by CSSFunction.GetAllArguments.
 * Equality and hashing combine both operands with the operator, and IComparable can order only
 * fractions of two integers.
 */
namespace Infragistics.Documents.Core.CSS
{
    // http://www.w3.org/TR/css3-values/#component-combinators

    internal class CSSBinaryExpression : System.IComparable
    {
        #region Constructors

        public CSSBinaryExpression([NotNull] object left, CSSOperator op, [NotNull] object right)
        {
            Left = left;
            Operator = op;
            Right = right;
        }

        #endregion Constructors

        #region Object Methods - GetHashCode, Equals, ToString

        public override int GetHashCode()
        {
            // Because + binds tighter than ^, this computes Left ^ ((Right << 2) + operator), so
            // swapping the operands usually changes the hash.
            return Left.GetHashCode() ^ (Right.GetHashCode() << 2) + (byte)Operator;
        }

        public override bool Equals(object obj)
        {
            var other = obj as CSSBinaryExpression;
            if (other == null)
                return false;

            return this.Operator == other.Operator &&
                this.Left.Equals(other.Left) &&
                this.Right.Equals(other.Right);
        }

        public override string ToString()
        {
            string op;
            // Only Fraction renders differently: ArgumentSeparator and every other operator render
            // as ", ", so a fraction of 1 and 2 prints as "1/2" and a separator pair prints as "a,
            // b".
            switch (Operator)
            {
                case CSSOperator.ArgumentSeparator:
                    op = ", ";
                    break;

                case CSSOperator.Fraction:
                    op = "/";
                    break;

                default:
                    op = ", ";
                    break;
            }

            return string.Format("{0}{1}{2}", Left, op, Right);
        }

        #endregion Object Methods - GetHashCode, Equals, ToString

        #region IComparable

        // Ratios (integer fractions such as the media features aspect-ratio 16/9) compare by their value.
        public int CompareTo(object obj)
        {
            var other = obj as CSSBinaryExpression;
            if (other == null || this.Operator != CSSOperator.Fraction || other.Operator != CSSOperator.Fraction ||
                !(this.Left is int) || !(this.Right is int) || !(other.Left is int) || !(other.Right is int))
                throw new System.ArgumentException("Only ratios of integers can be compared.", "obj");

            // Cross-multiplies instead of dividing, so no rounding occurs, and widens to long so
            // the int products cannot overflow. For example, 16/9 against 4/3 compares 48 with 36
            // and returns a positive result.
            return ((long)(int)this.Left * (int)other.Right).CompareTo((long)(int)other.Left * (int)this.Right);
        }

        #endregion IComparable

        #region Public Static Methods

        /// <summary>
        /// Builds a right-nested chain from the last argument backwards, so (a, b, c) becomes a op
        /// (b op c). Fewer than two arguments yield null.
        /// </summary>
        [CanBeNull]
        public static CSSBinaryExpression CreateMultiple(CSSOperator @operator, [NotNull] params object[] arguments)
        {
            if (arguments.Length < 2)
                return null;

            var right = arguments[arguments.Length - 1];

            for (int i = arguments.Length - 2; i >= 0; i--)
            {
                right = new CSSBinaryExpression(arguments[i], @operator, right);
            }

            return ((CSSBinaryExpression)right);
        }

        #endregion Public Static Methods

        #region Properties

        [NotNull]
        public readonly object Left;

        public readonly CSSOperator Operator;

        [NotNull]
        public readonly object Right;

        #endregion Properties
    }
}
