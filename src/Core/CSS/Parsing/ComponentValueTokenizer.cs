/*
 * Flattens component values into one stream of tokens, handed out one per ConsumeToken call.
 */
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Documents.Core.CSS.Parsing
{
    internal class ComponentValueTokenizer : ITokenizer
    {
        readonly IEnumerator<Token> _tokenEnumerator;

        readonly List<ComponentValue> _values;

        public ComponentValueTokenizer(List<ComponentValue> values)
        {
            _values = values;
            _tokenEnumerator = _values.SelectMany(v => v.Tokenize()).GetEnumerator();
        }

        public Token ConsumeToken()
        {
            // Tokenize runs lazily as tokens are pulled; after the last one, every further call
            // returns the EOF token.
            if (_tokenEnumerator.MoveNext())
            {
                return _tokenEnumerator.Current;
            }

            return Token.EOFToken;
        }
    }
}
