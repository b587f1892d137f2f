namespace Infragistics.Documents.Core.CSS.Selectors
{
	#region SelectorSpecificity Struct [Internal]

	/// <summary>
	/// Provides a combined calculation of exactly how a particular selector applies to a given element. 
	/// These values are considered when resolving a style sheet; the higher the specificity, the higher priority 
	/// the selector is when resolving conflicts in values.
	/// </summary>
	internal struct SelectorSpecificity : System.IComparable<SelectorSpecificity>
	{
        /// <summary>
        /// Gets the highest <see cref="SelectorSpecificity"/> value.
        /// </summary>
        public static readonly SelectorSpecificity Highest = new SelectorSpecificity(int.MaxValue, int.MaxValue, int.MaxValue);

        /// <summary>
        /// Gets the lowest <see cref="SelectorSpecificity"/> value.
        /// </summary>
        public static readonly SelectorSpecificity Zero = new SelectorSpecificity(0, 0, 0);

        /// <summary>
        /// Initializes a new <see cref="SelectorSpecificity"/>.
        /// </summary>
        public SelectorSpecificity(int idSelectorCount, int classSelectorCount, int typeSelectorCount)
        {
            this.IdSelectorCount = idSelectorCount;
            this.ClassSelectorCount = classSelectorCount;
            this.TypeSelectorCount = typeSelectorCount;
        }

        /// <summary>
        /// Returns a value indicating whether the specified object instance is equal to this <see cref="SelectorSpecificity"/>.
        /// </summary>
        /// <param name="obj">The specified object instance.</param>
        /// <returns>True if the object instance is a <see cref="SelectorSpecificity"/> and is equal to this instance; False otherwise.</returns>
        public override bool Equals(object obj)
        {
            // The nullable cast gives null for a null object or a non-SelectorSpecificity object,
            // so Equals returns false instead of throwing.
            SelectorSpecificity? other = obj as SelectorSpecificity?;
            return other != null
                && this.IdSelectorCount == other.Value.IdSelectorCount
                && this.ClassSelectorCount == other.Value.ClassSelectorCount
                && this.TypeSelectorCount == other.Value.TypeSelectorCount;
        }

        /// <summary>
        /// Returns a hash code for this <see cref="SelectorSpecificity"/>.
        /// </summary>
        /// <returns>The hash code for this <see cref="SelectorSpecificity"/>.</returns>
        public override int GetHashCode()
        {
            // With weights of 10000 and 100, 1:2:3 hashes to 10203. Equal values always hash
            // alike. Fields of 100 or more can share a hash with other values, which Equals still
            // tells apart.
            return this.IdSelectorCount * 10000 + this.ClassSelectorCount * 100 + this.TypeSelectorCount;
        }

        /// <summary>
        /// Returns a string value expressing this <see cref="SelectorSpecificity"/> as a colon (:) delimited value
        /// comprised of the <see cref="IdSelectorCount"/>, the <see cref="ClassSelectorCount"/>, and the
        /// <see cref="TypeSelectorCount"/>.
        /// </summary>
        public override string ToString()
        {
            // Highest prints as a word rather than as three int.MaxValue counts.
            if (this.Equals(SelectorSpecificity.Highest))
                return "Highest";

            return string.Format("{0}:{1}:{2}", this.IdSelectorCount, this.ClassSelectorCount, TypeSelectorCount);
        }

		/// <summary>
		/// Adds two <see cref="SelectorSpecificity"/> values together, returning a new <see cref="SelectorSpecificity"/> instance.
		/// </summary>
		/// <param name="a">The first calculation.</param>
		/// <param name="b">The second calculation.</param>
		/// <returns>The specificity resulting from the combination of the two source structures.</returns>
		public static SelectorSpecificity operator +(SelectorSpecificity a, SelectorSpecificity b)
		{
			// The sum is taken field by field, e.g. 0:1:1 + 1:0:1 = 1:1:2. Combinators use it to
			// add up their sides.
			return new SelectorSpecificity(a.IdSelectorCount + b.IdSelectorCount, 
                a.ClassSelectorCount + b.ClassSelectorCount, 
                a.TypeSelectorCount + b.TypeSelectorCount);
		}

		#region IComparable<SelectorSpecificity> Members

        /// <summary>
        /// Compares the current instance with another object of the same type and returns an integer that
        /// indicates whether the current instance precedes, follows, or occurs in the same position in the
        /// sort order as the other object.
        /// </summary>
        /// <param name="other">The specificity to compare with the current instance.</param>
        /// <returns>A 32-bit signed integer that indicates the relative order of the objects being compared.</returns>
        public int CompareTo(SelectorSpecificity other)
        {
            // The order is lexicographic: ids, then classes, then types. A lower field decides
            // only when the higher fields tie, so 1:0:0 beats 0:15:20.
            int compareField = this.IdSelectorCount.CompareTo(other.IdSelectorCount);
            if (compareField != 0)
                return compareField;

            compareField = this.ClassSelectorCount.CompareTo(other.ClassSelectorCount);
            if (compareField != 0)
                return compareField;

            compareField = this.TypeSelectorCount.CompareTo(other.TypeSelectorCount);
            if (compareField != 0)
                return compareField;

            // All three counts are equal.
            return 0;
        }
		#endregion

		#region Fields

		/// <summary>
		/// The number of ID's described by the selector.
		/// <example>
		/// div#content ul
		/// ^ 1 ID selector
		/// </example>
		/// </summary>
		public readonly int IdSelectorCount;

		/// <summary>
		/// The number of class entries described by the selector.
		/// <example>
		/// <c>.content .maintxt , div.imp</c>
		/// ^ 2 Class selectors <c>\ | / ^ 1 Class selector</c>
		/// </example>
		/// </summary>
		public readonly int ClassSelectorCount;

		/// <summary>
		/// The number of element names described by the selector.
		/// <example>
		/// li em q b , li div h3 a
		/// ^ 4 type selectors <c>\ /  ^ 5 type selectors</c>
		/// </example>
		/// </summary>
		public readonly int TypeSelectorCount;
		#endregion // Fields
	}
	#endregion // SelectorSpecificity Struct
}
