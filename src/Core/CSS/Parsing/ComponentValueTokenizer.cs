using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Documents.Core.CSS.Parsing
{
    internal class ComponentValueTokenizer : ITokenizer
    {
        readonly IEnumerator<Token> _tokenEnumerable;

        readonly List<ComponentValue> _values;

        public ComponentValueTokenizer(List<ComponentValue> values)
        {
            _values = values;
            _tokenEnumerable = _values.SelectMany(v => v.Tokenize()).GetEnumerator();
        }

        public Token ConsumeToken()
        {
            if (_tokenEnumerable.MoveNext())
            {
                return _tokenEnumerable.Current;
            }

            return Token.EOFToken;
        }
    }
}
