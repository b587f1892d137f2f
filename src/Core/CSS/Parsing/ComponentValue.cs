#region Using directives

using System;
using System.Collections.Generic;

#endregion // Using directives

namespace Infragistics.Documents.Core.CSS.Parsing
{
	/// <summary>
	/// A <em>component value</em> is one of the preserved tokens, a function, or a simple block.
	/// </summary>
	internal abstract class ComponentValue
    {
        /// <summary>
        /// Gets the token that is represented by a <see cref="ComponentValue"/>
        /// </summary>
        public virtual Token GetToken()
        {
            // Values that wrap no single token inherit this, so the value getters and the
            // delimiter and identifier checks read the EOF token instead of failing.
            return Token.EOFToken;
        }

        /// <summary>
        /// Gets the token value.
        /// </summary>
        private object GetTokenValue()
	    {
	        return this.GetToken().Value;
	    }

        /// <summary>
        /// Gets the token cast to a type.
        /// </summary>
        public T GetTokenValue<T>() where T:class
	    {
	        // 'as' gives null rather than throwing when the value is not a T, for example when a
	        // number token's boxed value is requested as a string.
	        return this.GetTokenValue() as T;
	    }

        /// <summary>
        /// Gets the token value as a nullable value type; null when the value is not a <typeparamref name="T"/>.
        /// </summary>
        public T? GetTokenValueNullable<T>() where T:struct
	    {
	        // Unboxing with 'as T?' matches only the exact boxed type: a number token holding an
	        // int, requested as double, yields null rather than a converted value.
	        return this.GetTokenValue() as T?;
	    }

        /// <summary>
        /// Gets whether this value is a delimiter whose value matches the specified value.
        /// </summary>
        /// <param name="value">The value to match.</param>
        /// <returns>Whether this represents a matching delimiter.</returns>
        public bool IsDelimiter(string value)
	    {
	        // The type test runs first, so only delimiter values reach the comparison; string '=='
	        // here is ordinal and case-sensitive.
	        return this.IsToken(TokenType.Delimiter) && this.GetTokenValue<string>() == value;
	    }

        /// <summary>
        /// Gets whether this value is an identifier whose value matches the specified case insensitive string.
        /// </summary>
        public bool IsIdentifierCaseInsensitive(string value)
	    {
            // Unlike IsDelimiter, identifiers compare ignoring case, so "Bold" matches "bold".
            return IsToken(TokenType.Identifier) &&
                string.Equals(this.GetTokenValue<string>(), value, StringUtilities.StringComparisonInvariantCultureIgnoreCase);
	    }

        /// <summary>
        /// Gets whether the type of this value is <see cref="TokenType.EOF"/>.
        /// </summary>
        public virtual bool IsEOF
        {
            get { return false; }
        }

        /// <summary>
        /// Gets whether the token of this value is of the specified type.
        /// </summary>
        /// <param name="type">The token type.</param>
        public abstract bool IsToken(TokenType type);

        /// <summary>
		/// <para>
		/// Converts the component value to a value that can be applied in a style declaration.
		/// </para>
		/// </summary>
		/// <param name="context">A <see cref="CSSParseContext"/> that represents the range of values
		/// belonging to a property.</param>
		/// <param name="originalText">The original text from which this value was parsed.</param>
		/// <returns>An object that represents the value.</returns>
		public abstract object ToDeclarationValue(CSSParseContext context, string originalText);

	    /// <summary>
	    /// Gets an enumerable list of tokens that represents the component value.
	    /// </summary>
	    public abstract IEnumerable<Token> Tokenize();
	}
}
