namespace Infragistics.Documents.Core.CSS.Selectors
{
	#region Using Directives

	using System.Globalization;
	using System.Text;
	#endregion // Using Directives

	#region ANPlusBExpression Class [Internal]

	/// <summary>
	/// The <c>an+b</c> argument of the nth-child family of structural pseudo classes. A null coefficient counts as zero.
	/// </summary>
	internal sealed class ANPlusBExpression
	{
		#region Static Members

		/// <summary>
		/// The expression for the <c>even</c> keyword: <c>2n</c>.
		/// </summary>
		public static readonly ANPlusBExpression Even = new ANPlusBExpression(2, null);

		/// <summary>
		/// The expression for the <c>odd</c> keyword: <c>2n+1</c>.
		/// </summary>
		public static readonly ANPlusBExpression Odd = new ANPlusBExpression(2, 1);
		#endregion // Static Members

		#region CTor

		/// <summary>
		/// Initializes a new <see cref="ANPlusBExpression"/>.
		/// </summary>
		/// <param name="a">The step (the multiplier of n), or null for none.</param>
		/// <param name="b">The offset, or null for none.</param>
		public ANPlusBExpression(int? a, int? b)
		{
			this.A = a;
			this.B = b;
		}
		#endregion // CTor

		#region Base Class Overrides

		#region Equals

		/// <summary>
		/// Equality treats a missing coefficient as zero, so (2, null) equals (2, 0) and Even
		/// equals new ANPlusBExpression(2, 0).
		/// </summary>
		public override bool Equals(object obj)
		{
			ANPlusBExpression other = obj as ANPlusBExpression;
			return other != null
				&& this.A.GetValueOrDefault() == other.A.GetValueOrDefault()
				&& this.B.GetValueOrDefault() == other.B.GetValueOrDefault();
		}
		#endregion // Equals

		#region GetHashCode

		public override int GetHashCode()
		{
			// Hashes the same zero-defaulted values as Equals, so equal expressions hash alike.
			// For 2n+1 this is 2 * 397 ^ 1 = 794 ^ 1 = 795.
			return this.A.GetValueOrDefault() * 397 ^ this.B.GetValueOrDefault();
		}
		#endregion // GetHashCode

		#region ToString

		/// <summary>
		/// Returns the expression as CSS text, e.g. <c>2n+1</c>, <c>-n+3</c>, <c>n</c> or <c>5</c>.
		/// </summary>
		public override string ToString()
		{
			int a = this.A.GetValueOrDefault();
			int b = this.B.GetValueOrDefault();

			// With a zero step only the offset is written: (0, 5) gives "5", and (null, null)
			// gives "0".
			if (a == 0)
				return b.ToString(CultureInfo.InvariantCulture);

			StringBuilder sb = new StringBuilder();

			if (a == 1)
				sb.Append('n');
			else if (a == -1)
				sb.Append("-n");
			else
				sb.Append(a.ToString(CultureInfo.InvariantCulture)).Append('n');

			// A zero offset is left out ("2n"). A negative offset carries its own minus sign, so
			// (-1, -3) gives "-n-3".
			if (b > 0)
				sb.Append('+').Append(b.ToString(CultureInfo.InvariantCulture));
			else if (b < 0)
				sb.Append(b.ToString(CultureInfo.InvariantCulture));

			return sb.ToString();
		}
		#endregion // ToString

		#endregion // Base Class Overrides

		#region Properties

		/// <summary>
		/// Gets the step, the multiplier of n.
		/// </summary>
		public int? A { get; private set; }

		/// <summary>
		/// Gets the offset.
		/// </summary>
		public int? B { get; private set; }
		#endregion // Properties
	}
	#endregion // ANPlusBExpression Class
}
