using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Infragistics.Documents.Core.CSS.Rules;
using Infragistics.Documents.Core.CSS.Selectors;

namespace Infragistics.Documents.Core.CSS.Parsing
{
    internal class CSSComponentValueParser : ValueParseHelper<ComponentValue>
    {
        private enum CombinatorType : byte
        {
            DescendantDirect,
            DescendantGeneral,
            SiblingDirect,
            SiblingGeneral
        }

        /// <summary>
        /// HasTrailingWhitespace is set after construction, once the following whitespace token is
        /// seen. Some An+B forms reject whitespace after a sign.
        /// </summary>
        private sealed class ComponentValueInfo
        {
            public bool HasTrailingWhitespace;
            public readonly ComponentValue Value;

            public ComponentValueInfo(ComponentValue value, bool hasTrailingWhitespace = false)
            {
                this.Value = value;
                this.HasTrailingWhitespace = hasTrailingWhitespace;
            }
        }

        private const string AnyNamespaceDelimiter = "*";
        private const string NamespaceSeparator = "|";
        private const string NegativeSignText = "-";
        private const string PositiveSignText = "+";

        private readonly Action _onSyntaxErrorAction;
        private readonly string _originalText;
        private readonly CSSParseContext _parseContext;

        public CSSComponentValueParser(CSSParseContext parseContext, List<ComponentValue> values, string originalText, Action onSyntaxErrorAction = null)
            : base(values, EOFComponentValue.Instance)
        {
            this._onSyntaxErrorAction = onSyntaxErrorAction;
            this._originalText = originalText;
            this._parseContext = parseContext;
        }

        /// <summary>
        /// Gets a value indicating whether a parsing error had occurred.
        /// </summary>
        public bool HasParseError { get; private set; }

        /// <summary>
        /// Consumes a whitespace token, if the next significant/current token is a whitespace.
        /// </summary>
        public void ConsumeInsignificantWhitespace()
        {
            // This consumes a whole run of whitespace values, not just one.
            ComponentValue next = this.PeekNextValue();
            while (next.IsToken(TokenType.Whitespace))
            {
                this.ConsumeNextValue();
                next = this.PeekNextValue();
            }
        }

        public Rule ParseAtRulePrelude(CSSParseContext context)
        {
            this.ConsumeInsignificantWhitespace();
            this.ConsumeNextValue();

            if (!this.CurrentValue.IsToken(TokenType.AtKeyword))
                return null;

            // At-keywords are matched ignoring case. An unknown at-rule reports an error, while
            // input that does not start with an at-keyword returns null without one.
            switch (this.CurrentValue.GetTokenValue<string>().ToLowerInvariant())
            {
                case "font-face":
                    return this.ParseAtFontFaceRule();
                case "import":
                    return this.ParseAtImportRule();
                case "media":
                    return this.ParseAtMediaRule();
                case "namespace":
                    return this.ParseAtNamespaceRule();
                case "page":
                    return this.ParseAtPageRule();
                default:
                    this.OnParseError();
                    break;
            }

            return null;
        }

        /// <summary>
        /// Parses a declaration block.
        /// </summary>
        /// <param name="declarationBlock">The declaration block to add the parsed declarations.</param>
        public void ParseDeclarationBlock(StyleDeclarationBlock declarationBlock)
        {
            this.ConsumeInsignificantWhitespace();

            while (true)
            {
                ComponentValue next = this.PeekNextValue();
                if (next.IsEOF)
                    break;

                if (!next.IsToken(TokenType.Identifier))
                {
                    // The offending value is consumed first so SkipBadDeclaration starts from it.
                    // If that value is itself the semicolon, nothing more is dropped.
                    this.OnParseError();
                    this.ConsumeNextValue();
                    this.SkipBadDeclaration();
                    continue;
                }

                StyleDeclaration declaration = this.ParseDeclaration();

                if (declaration == null)
                {
                    this.SkipBadDeclaration();
                    continue;
                }

                declarationBlock.Add(declaration);
                this.ConsumeInsignificantWhitespace();
            }
        }

        /// <summary>
        /// Drops the rest of a bad declaration up to and including its semicolon, so that the declarations after it are kept.
        /// </summary>
        private void SkipBadDeclaration()
        {
            // The loop stops with the semicolon as the current value, so it is already consumed.
            // At the end of input the rest is dropped. No error is reported here, because the
            // caller or ParseDeclaration already did.
            while (!this.IsEOF && !this.CurrentValue.IsToken(TokenType.Semicolon))
                this.ConsumeNextValue();

            this.ConsumeInsignificantWhitespace();
        }

        public object ParseExpression()
        {
            this.ConsumeInsignificantWhitespace();

            object left = this.ParseTerm();
            if (left == null)
                return null;

            object right = null;
            while (true)
            {
                this.ConsumeInsignificantWhitespace();

                // Two terms with no operator between them are combined as if separated by an
                // argument separator. The result is left-associative: "a, b / c" builds ((a, b) /
                // c).
                CSSOperator? @operator = this.ParseOperator();

                this.ConsumeInsignificantWhitespace();

                right = this.ParseTerm();
                if (right == null)
                {
                    // A missing term ends the expression normally only when no operator was read.
                    // An operator with nothing after it is an error.
                    if (@operator == null)
                        break;

                    this.OnParseError();
                    return null;
                }

                left = new CSSBinaryExpression(left, @operator ?? CSSOperator.ArgumentSeparator, right);
            }

            return left;
        }

        public bool ParsePageRuleList(PageRule owningPageRule)
        {
            this.ConsumeInsignificantWhitespace();

            while (true)
            {
                ComponentValue next = this.PeekNextValue();
                if (next.IsEOF)
                    break;

                if (next.IsToken(TokenType.AtKeyword))
                {
                    // An at-keyword that is not a valid margin box has already reported an error.
                    // It then fails the identifier test below, which stops the loop.
                    MarginRule marginRule = this.ParsePageMarginBox();
                    if (marginRule != null)
                    {
                        owningPageRule.Rules.Add(marginRule);
                        this.ConsumeInsignificantWhitespace();

                        continue;
                    }
                }

                if (!next.IsToken(TokenType.Identifier))
                {
                    this.OnParseError();
                    break;
                }

                StyleDeclaration declaration = this.ParseDeclaration();

                // Unlike ParseDeclarationBlock, there is no recovery here. The first bad
                // declaration ends the list.
                if (declaration == null)
                    break;

                owningPageRule.Style.Add(declaration);
                this.ConsumeInsignificantWhitespace();
            }

            // The result reflects every error this parser has seen, including errors from earlier
            // calls on the same instance.
            return !this.HasParseError;
        }

        public Selector ParseSelectorsGroup()
        {
            this.ConsumeInsignificantWhitespace();

            SingleElementSelector first = this.ParseSelector();
            if (first == null)
                return null;

            List<SingleElementSelector> allSelectors = new List<SingleElementSelector>(4) { first };
            while (true)
            {
                this.ConsumeInsignificantWhitespace();

                // The value after each selector is consumed to test it for a comma. If it is
                // anything else, the check below turns it into an error, so trailing content
                // rejects the whole group.
                this.ConsumeNextValue();
                if (!this.CurrentValue.IsToken(TokenType.Comma))
                    break;

                this.ConsumeInsignificantWhitespace();

                SingleElementSelector next = this.ParseSelector();
                if (next == null)
                {
                    this.OnParseError();
                    break;
                }

                allSelectors.Add(next);
            }

            if (!this.IsEOF)
                this.OnParseError();

            // Any error, including one reported by a nested parser, discards the whole group
            // instead of keeping the selectors that did parse.
            if (this.HasParseError)
                return null;

            // A single selector is returned unwrapped. SelectorGroup is built only for a
            // comma-separated list.
            if (allSelectors.Count == 1)
                return allSelectors[0];

            return new SelectorGroup(allSelectors);
        }

        private static SingleElementSelector CreateCombinatorSelector(SingleElementSelector previous, CombinatorType combinatorType, SingleElementSelector next)
        {
            switch (combinatorType)
            {
                case CombinatorType.DescendantDirect:
                    return new DescendantCombinatorSelector(previous, next, DescendantCombinatorType.Direct);

                case CombinatorType.DescendantGeneral:
                    return new DescendantCombinatorSelector(previous, next, DescendantCombinatorType.General);

                case CombinatorType.SiblingDirect:
                    return new SiblingCombinatorSelector(previous, next, SiblingCombinatorType.Direct);

                default:
                    return new SiblingCombinatorSelector(previous, next, SiblingCombinatorType.General);
            }
        }

        private SingleElementSelector CreatePseudoClassSelector(string pseudoClassName)
        {
            switch (pseudoClassName)
            {
                case "target":
                    return TargetPseudoClassSelector.Instance;
                case "enabled":
                    return new UIElementStatePseudoClassSelector(UIElementState.Enabled);
                case "disabled":
                    return new UIElementStatePseudoClassSelector(UIElementState.Disabled);
                case "checked":
                    return new UIElementStatePseudoClassSelector(UIElementState.Checked);
                case "indeterminate":
                    return new UIElementStatePseudoClassSelector(UIElementState.Indeterminate);
                case "link":
                    return new DynamicPseudoClassSelector(DynamicPseudoClassType.Link);
                case "visited":
                    return new DynamicPseudoClassSelector(DynamicPseudoClassType.Visited);
                case "hover":
                    return new DynamicPseudoClassSelector(DynamicPseudoClassType.Hover);
                case "active":
                    return new DynamicPseudoClassSelector(DynamicPseudoClassType.Active);
                case "focus":
                    return new DynamicPseudoClassSelector(DynamicPseudoClassType.Focus);
                case "root":
                    return new StructuralPseudoClassSelector(StructuralPseudoClassType.Root, null);
                case "first-child":
                    return new StructuralPseudoClassSelector(StructuralPseudoClassType.FirstChild, null);
                case "last-child":
                    return new StructuralPseudoClassSelector(StructuralPseudoClassType.LastChild, null);
                case "first-of-type":
                    return new StructuralPseudoClassSelector(StructuralPseudoClassType.FirstOfType, null);
                case "last-of-type":
                    return new StructuralPseudoClassSelector(StructuralPseudoClassType.LastOfType, null);
                case "only-child":
                    return new StructuralPseudoClassSelector(StructuralPseudoClassType.OnlyChild, null);
                case "only-of-type":
                    return new StructuralPseudoClassSelector(StructuralPseudoClassType.OnlyOfType, null);
                case "empty":
                    return new StructuralPseudoClassSelector(StructuralPseudoClassType.Empty, null);

                default:
                    this.OnParseError();
                    break;
            }

            return null;
        }

        private SingleElementSelector CreatePseudoClassSelector(FunctionComponentValue function)
        {
            string name = function.Name.ToLowerInvariant();

            // lang() is accepted only with exactly one identifier argument. A quoted language or
            // extra arguments fall through to the error.
            if (name == "lang" && function.Arguments.Count == 1 && function.Arguments[0].IsToken(TokenType.Identifier))
            {
                return new LangPseudoClassSelector(function.Arguments[0].GetTokenValue<string>());
            }

            StructuralPseudoClassType? structuralPseudoClassType = GetStructuralPseudoClassType(name);
            if (structuralPseudoClassType != null)
            {
                // The child parser reports through this parser's OnParseError, so errors in the
                // arguments also set HasParseError here.
                CSSComponentValueParser argsParser = new CSSComponentValueParser(this._parseContext, function.Arguments, this._originalText, this.OnParseError);

                ANPlusBExpression anB = argsParser.ParseANPlusBExpression();
                if (anB != null)
                    return new StructuralPseudoClassSelector(structuralPseudoClassType.Value, anB);
            }

            // This also covers nth-*() arguments with a bad form and unknown function names. In
            // both cases null is returned.
            this.OnParseError();
            return null;
        }

        private SingleElementSelector CreatePseudoElementSelector(SingleElementSelector baseSelector, ParserSnapshot revertPointForMissingBaseSelector, string pseudoElementName)
        {
            if (baseSelector == null)
            {
                // With no base selector the parser rewinds to before the colon and returns null
                // without an error. The simple-selector sequence then ends there, and
                // ParseSelector later reparses the same tokens through ParsePseudo(first) with a
                // real base.
                this.Revert(revertPointForMissingBaseSelector);
                return null;
            }

            switch (pseudoElementName)
            {
                case "first-line":
                    return new PseudoElementSelector(baseSelector, PseudoElementType.FirstLine);
                case "first-letter":
                    return new PseudoElementSelector(baseSelector, PseudoElementType.FirstLetter);
                case "before":
                    return new PseudoElementSelector(baseSelector, PseudoElementType.Before);
                case "after":
                    return new PseudoElementSelector(baseSelector, PseudoElementType.After);
                case "selection":
                    return new PseudoElementSelector(baseSelector, PseudoElementType.Selection);

                default:
                    this.OnParseError();
                    break;
            }

            return null;
        }

        private static int GetSign(string text)
        {
            // Any text other than "+" gives -1. Callers check IsSign first, so only "+" and "-"
            // reach here.
            if (text == PositiveSignText)
                return 1;

            return -1;
        }

        private static StructuralPseudoClassType? GetStructuralPseudoClassType(string nameLower)
        {
            switch (nameLower)
            {
                case "nth-child":
                    return StructuralPseudoClassType.NthChild;

                case "nth-last-child":
                    return StructuralPseudoClassType.NthLastChild;

                case "nth-of-type":
                    return StructuralPseudoClassType.NthOfType;

                case "nth-last-of-type":
                    return StructuralPseudoClassType.NthLastOfType;

                default:
                    return null;
            }
        }

        private static bool IsSign(string text)
        {
            return text == NegativeSignText || text == PositiveSignText;
        }

        /// <summary>
        /// Nested parsers receive this method as their callback. An error therefore marks every
        /// parser up the chain, and then reaches the caller's action.
        /// </summary>
        private void OnParseError()
        {
            this.HasParseError = true;

            if (this._onSyntaxErrorAction != null)
                this._onSyntaxErrorAction();
        }

        private ANPlusBExpression ParseANPlusBExpression()
        {
            List<ComponentValueInfo> significantValues = new List<ComponentValueInfo>();

            this.ConsumeNextValue();

            // Only preserved tokens may appear in an An+B argument. Whitespace is not kept as a
            // value but marks the value before it. Leading whitespace is dropped.
            while (!this.IsEOF)
            {
                if (!(this.CurrentValue is PreservedToken))
                {
                    this.OnParseError();
                    return null;
                }

                if (this.CurrentValue.IsToken(TokenType.Whitespace))
                {
                    if (significantValues.Count != 0)
                        significantValues[significantValues.Count - 1].HasTrailingWhitespace = true;
                }
                else
                {
                    significantValues.Add(new ComponentValueInfo(this.CurrentValue));
                }

                this.ConsumeNextValue();
            }

            // Any count outside 1 to 4, including an empty argument list, gives null without
            // reporting an error here. The caller reports it.
            switch (significantValues.Count)
            {
                case 1:
                    return this.ParseANPlusBExpression1Value(significantValues);

                case 2:
                    return this.ParseANPlusBExpression2Value(significantValues);

                case 3:
                    return this.ParseANPlusBExpression3Value(significantValues);

                case 4:
                    return this.ParseANPlusBExpression4Value(significantValues);
            }

            return null;
        }

        private ANPlusBExpression ParseANPlusBExpression1Value(List<ComponentValueInfo> significantValues)
        {
            ComponentValue v0 = significantValues[0].Value;

            if (v0.IsToken(TokenType.Identifier))
            {
                string value = v0.GetTokenValue<string>();

                int number = 0;
                switch (value.ToLowerInvariant())
                {
                    case "even":
                        return ANPlusBExpression.Even;

                    case "odd":
                        return ANPlusBExpression.Odd;

                    case "n":
                        // "n" and "-n" have no constant term, so b is null.
                        return new ANPlusBExpression(1, null);

                    case "-n":
                        return new ANPlusBExpression(-1, null);

                    default:
                        // Identifiers such as "n-3" or "-n-3" carry b inside the identifier.
                        // Example: "-n-3" gives a = -1, b = -3.
                        if (this.TryParseNDashDigitIdentifier(value, out number))
                        {
                            return new ANPlusBExpression(1, number);
                        }
                        else if (this.TryParseDashNDashDigitIdentifier(value, out number))
                        {
                            return new ANPlusBExpression(-1, number);
                        }
                        break;
                }
            }
            else if (v0.IsToken(TokenType.Number))
            {
                // A plain integer such as "5" has no n term, so a is null. A non-integer number
                // leaves value null and the argument is rejected.
                int? value = v0.GetTokenValueNullable<int>();

                if (value != null)
                    return new ANPlusBExpression(null, value.Value);
            }
            else if (v0.IsToken(TokenType.Dimension))
            {
                Token token = v0.GetToken();

                int n, number;
                // A dimension such as "2n" gives a = 2. "2n-3" carries b in its unit and gives a =
                // 2, b = -3.
                if (this.TryParseNDimension(token, out n))
                {
                    return new ANPlusBExpression(n, null);
                }
                else if (this.TryParseNDashDigitDimension(token, out n, out number))
                {
                    return new ANPlusBExpression(n, number);
                }
            }

            return null;
        }

        private ANPlusBExpression ParseANPlusBExpression2Value(List<ComponentValueInfo> significantValues)
        {
            ComponentValue v0 = significantValues[0].Value;
            ComponentValue v1 = significantValues[1].Value;

            if (v0.IsToken(TokenType.Delimiter) && v1.IsToken(TokenType.Identifier))
            {
                // A sign delimiter must touch the "n" that follows it. Example: "+n" is accepted
                // and "+ n" is not.
                if (significantValues[0].HasTrailingWhitespace) //Not allowed in this combination
                    return null;

                string firstValue = v0.GetTokenValue<string>();
                string secondValue = v1.GetTokenValue<string>();

                if (IsSign(firstValue))
                {
                    int number;
                    if (this.TryParseNDashDigitIdentifier(secondValue, out number))
                    {
                        // "+n-3" is tokenized as "+" and "n-3", which gives a = 1, b = -3. "-n-3"
                        // is lexed as a single identifier, so a leading "-" delimiter does not
                        // normally reach this branch.
                        return new ANPlusBExpression(GetSign(firstValue), number);
                    }
                    else if (secondValue.ToLowerInvariant() == "n")
                    {
                        return new ANPlusBExpression(GetSign(firstValue), null);
                    }
                }
            }
            else if (v0.IsToken(TokenType.Dimension) && v1.IsToken(TokenType.Number))
            {
                Token firstToken = v0.GetToken();
                Token secondToken = v1.GetToken();

                int n;
                // "2n +3" needs a signed number. "2n- 3" needs an unsigned number, and the dash in
                // the unit makes b negative, which gives b = -3.
                if (TryParseNDimension(firstToken, out n))
                {
                    int number;
                    if (TryParseSignedInteger(secondToken, out number))
                    {
                        return new ANPlusBExpression(n, number);
                    }
                }
                else
                {
                    int number;

                    if (this.TryParseNDashDimension(firstToken, out n))
                    {
                        if (this.TryParseSignlessInteger(secondToken, out number))
                        {
                            return new ANPlusBExpression(n, -number);
                        }
                    }
                }
            }
            else if (v0.IsToken(TokenType.Identifier) && v1.IsToken(TokenType.Number))
            {
                string firstValue = v0.GetTokenValue<string>().ToLowerInvariant();
                Token secondToken = v1.GetToken();

                // The leading dash of the identifier decides a. Example: "-n +3" gives a = -1, b =
                // 3, and "n- 3" gives a = 1, b = -3.
                int sign = firstValue[0] == '-' ? -1 : 1;

                int number;
                switch (firstValue)
                {
                    case "n":
                    case "-n":
                        if (this.TryParseSignedInteger(secondToken, out number))
                        {
                            return new ANPlusBExpression(sign, number);
                        }
                        break;

                    case "n-":
                    case "-n-":
                        if (this.TryParseSignlessInteger(secondToken, out number))
                        {
                            return new ANPlusBExpression(sign, -number);
                        }
                        break;
                }
            }

            return null;
        }

        private ANPlusBExpression ParseANPlusBExpression3Value(List<ComponentValueInfo> significantValues)
        {
            ComponentValue v0 = significantValues[0].Value;
            ComponentValue v1 = significantValues[1].Value;
            ComponentValue v2 = significantValues[2].Value;

            // "+n +3" and "+n- 3" both start with a "+" delimiter, which must touch the "n".
            if (v0.IsDelimiter(PositiveSignText) && v1.IsToken(TokenType.Identifier) && v2.IsToken(TokenType.Number))
            {
                if (significantValues[0].HasTrailingWhitespace)
                    return null;

                string secondValue = v1.GetTokenValue<string>().ToLowerInvariant();
                Token token = v2.GetToken();

                int number;
                if (secondValue == "n")
                {
                    if (this.TryParseSignedInteger(token, out number))
                    {
                        return new ANPlusBExpression(1, number);
                    }
                }
                else if (secondValue == "n-" && this.TryParseSignlessInteger(token, out number))
                {
                    return new ANPlusBExpression(1, -number);
                }
            }
            else if (v1.IsToken(TokenType.Delimiter) && v2.IsToken(TokenType.Number))
            {
                string signValue = v1.GetTokenValue<string>();
                Token token = v2.GetToken();

                int number;
                if (IsSign(signValue) && this.TryParseSignlessInteger(token, out number))
                {
                    int finalNumber = GetSign(signValue) * number;

                    if (v0.IsToken(TokenType.Dimension))
                    {
                        Token firstToken = v0.GetToken();

                        int n;
                        if (this.TryParseNDimension(firstToken, out n))
                        {
                            return new ANPlusBExpression(n, finalNumber);
                        }
                    }
                    else if (v0.IsToken(TokenType.Identifier))
                    {
                        string firstValue = v0.GetTokenValue<string>().ToLowerInvariant();
                        if (firstValue == "n")
                        {
                            return new ANPlusBExpression(1, finalNumber);
                        }
                        else if (firstValue == "-n")
                        {
                            return new ANPlusBExpression(-1, finalNumber);
                        }
                    }
                }
            }

            return null;
        }

        private ANPlusBExpression ParseANPlusBExpression4Value(List<ComponentValueInfo> significantValues)
        {
            ComponentValue v0 = significantValues[0].Value;
            ComponentValue v1 = significantValues[1].Value;
            ComponentValue v2 = significantValues[2].Value;
            ComponentValue v3 = significantValues[3].Value;

            // "+n + 3" is the only four-value form accepted. It gives a = 1 and b with the sign of
            // the middle delimiter.
            if (v0.IsDelimiter(PositiveSignText) && v1.IsIdentifierCaseInsensitive("n") && v2.IsToken(TokenType.Delimiter) && v3.IsToken(TokenType.Number))
            {
                if (significantValues[0].HasTrailingWhitespace) //Not allowed in this combination
                    return null;

                string signValue = v2.GetTokenValue<string>();
                Token numberToken = v3.GetToken();

                int number;
                if (IsSign(signValue) && this.TryParseSignlessInteger(numberToken, out number))
                {
                    return new ANPlusBExpression(1, GetSign(signValue) * number);
                }
            }

            return null;
        }

        private FontFaceRule ParseAtFontFaceRule()
        {
            this.ConsumeInsignificantWhitespace();
            this.ConsumeNextValue();

            // The prelude of @font-face must be empty apart from whitespace.
            if (!this.CurrentValue.IsEOF)
                return null;

            return new FontFaceRule();
        }

        private ImportRule ParseAtImportRule()
        {
            // At least one whitespace value must directly follow the @import keyword.
            this.ConsumeNextValue(); //Consume whitespace

            //This is required
            if (!this.CurrentValue.IsToken(TokenType.Whitespace))
            {
                this.OnParseError();
                return null;
            }

            this.ConsumeNextValue();

            string uri;
            if (this.CurrentValue.IsToken(TokenType.Url) || this.CurrentValue.IsToken(TokenType.String))
            {
                uri = this.CurrentValue.GetTokenValue<string>();
            }
            else
            {
                this.OnParseError();
                return null;
            }

            // Parsing stops before the semicolon, which is consumed and checked just below. An
            // @import with no media list gives an empty list.
            var mediaList = this.ParseMediaQueryList(false, TokenType.Semicolon);

            this.ConsumeNextValue();

            if (!this.CurrentValue.IsToken(TokenType.Semicolon))
            {
                this.OnParseError();
                return null;
            }

            return new ImportRule(uri, mediaList, null);
        }

        private MediaRule ParseAtMediaRule()
        {
            MediaList mediaList = this.ParseMediaQueryList(true);
            if (mediaList == null)
            {
                this.OnParseError();
                return null;
            }

            return new MediaRule(mediaList);
        }

        private NamespaceRule ParseAtNamespaceRule()
        {
            this.ConsumeInsignificantWhitespace();
            this.ConsumeNextValue();

            // The prefix is optional. Without one, the string or URL must come next. Every failure
            // here returns null without reporting an error.
            string namespacePrefix = null;

            if (this.CurrentValue.IsToken(TokenType.Identifier))
            {
                namespacePrefix = this.CurrentValue.GetTokenValue<string>();

                this.ConsumeInsignificantWhitespace();
                this.ConsumeNextValue();
            }

            if (!this.CurrentValue.IsToken(TokenType.String) && !this.CurrentValue.IsToken(TokenType.Url))
                return null;

            string uri = this.CurrentValue.GetTokenValue<string>();

            this.ConsumeInsignificantWhitespace();
            this.ConsumeNextValue();

            if (!this.CurrentValue.IsToken(TokenType.Semicolon))
                return null;

            this.ConsumeInsignificantWhitespace();
            this.ConsumeNextValue();

            if (!this.CurrentValue.IsEOF)
                return null;

            return new NamespaceRule(namespacePrefix, uri);
        }

        private PageRule ParseAtPageRule()
        {
            this.ConsumeInsignificantWhitespace();

            // The selector list may be empty, as in "@page {", and still gives a PageRule.
            var selectorSequence = this.ParsePageSelectorList();

            this.ConsumeNextValue();
            if (!this.IsEOF)
                return null;

            return new PageRule(selectorSequence);
        }

        private AttributeSelector ParseAttrib()
        {
            ComponentValue next = this.PeekNextValue();

            SimpleBlock simpleBlock = next as SimpleBlock;
            if (simpleBlock == null || simpleBlock.Type != SimpleBlockType.Bracket)
                return null;

            this.ConsumeNextValue();

            CSSComponentValueParser parser = new CSSComponentValueParser(this._parseContext, simpleBlock.Values, this._originalText, this.OnParseError);

            string ns = parser.ParseNamespacePrefix();
            string localName;

            // The attribute block is read in a child parser with forms [attr], [ns|attr] and [attr
            // op value]. The value may be an identifier or a string.
            parser.ConsumeNextValue();
            if (parser.CurrentValue.IsToken(TokenType.Identifier))
            {
                localName = parser.CurrentValue.GetTokenValue<string>();

                parser.ConsumeInsignificantWhitespace();

                AttributeValueComparison? comparison;
                string value = null;

                parser.ConsumeNextValue();
                if (parser.IsEOF)
                {
                    // If nothing follows the name, only the attribute's presence is tested.
                    comparison = AttributeValueComparison.Exists;
                    value = null;
                }
                else
                {
                    ComponentValue curr = parser.CurrentValue;

                    if (curr.IsToken(TokenType.PrefixMatch))
                        comparison = AttributeValueComparison.BeginsWith;
                    else if (curr.IsToken(TokenType.SuffixMatch))
                        comparison = AttributeValueComparison.EndsWith;
                    else if (curr.IsToken(TokenType.SubStringMatch))
                        comparison = AttributeValueComparison.ContainsSubstring;
                    else if (curr.IsToken(TokenType.IncludeMatch))
                        comparison = AttributeValueComparison.IncludeExact;
                    else if (curr.IsToken(TokenType.DashMatch))
                        comparison = AttributeValueComparison.ValueExactOrDash;
                    else if (curr.IsDelimiter("="))
                        comparison = AttributeValueComparison.Equals;
                    else
                        comparison = null;

                    parser.ConsumeInsignificantWhitespace();

                    parser.ConsumeNextValue();
                    if (parser.CurrentValue.IsToken(TokenType.Identifier) || parser.CurrentValue.IsToken(TokenType.String))
                    {
                        value = parser.CurrentValue.GetTokenValue<string>();

                        parser.ConsumeInsignificantWhitespace();
                    }

                    parser.ConsumeNextValue();

                    // A missing value or trailing content is an error. An unknown operator is only
                    // rejected below, after the value has been read.
                    if (value == null || !parser.IsEOF)
                    {
                        this.OnParseError();
                        return null;
                    }
                }

                if (comparison != null)
                    return new AttributeSelector(localName, ns, comparison.Value, value);
            }

            this.OnParseError();
            return null;
        }

        private ClassSelector ParseClass()
        {
            if (!this.PeekNextValue().IsDelimiter("."))
                return null;

            // Both the "." and the value after it are consumed. A "." without an identifier after
            // it is an error.
            this.ConsumeNextValue();
            this.ConsumeNextValue();

            string name;
            if (this.CurrentValue.IsToken(TokenType.Identifier))
            {
                name = this.CurrentValue.GetTokenValue<string>();
            }
            else
            {
                this.OnParseError();
                return null;
            }

            return new ClassSelector(name);
        }

        private CombinatorType? ParseCombinator()
        {
            ComponentValue next = this.PeekNextValue();
            bool hasLeadingWhitespace = next.IsToken(TokenType.Whitespace);

            // Up to two values are looked at: optional whitespace, then a possible delimiter.
            // Example: "a > b" and "a>b" both give DescendantDirect. "a b" gives
            // DescendantGeneral, and only the whitespace is consumed.
            ComponentValue combinatorValue = hasLeadingWhitespace ? this.PeekNextValue(2) : next;

            if (combinatorValue.IsToken(TokenType.Delimiter))
            {
                CombinatorType? combinatorType;

                switch (combinatorValue.GetTokenValue<string>())
                {
                    case "+":
                        combinatorType = CombinatorType.SiblingDirect;
                        break;

                    case ">":
                        combinatorType = CombinatorType.DescendantDirect;
                        break;

                    case "~":
                        combinatorType = CombinatorType.SiblingGeneral;
                        break;

                    default:
                        combinatorType = null;
                        break;
                }

                if (combinatorType != null)
                {
                    // The leading whitespace, the delimiter and any whitespace after it are all
                    // consumed, so the next sequence starts at a significant value.
                    if (hasLeadingWhitespace)
                        this.ConsumeNextValue(); //Consume whitespace

                    this.ConsumeNextValue(); //Consume delimiter
                    this.ConsumeInsignificantWhitespace();

                    return combinatorType.Value;
                }
            }

            // Whitespace followed by a delimiter that is not a combinator still counts as a
            // descendant combinator. In that case only the whitespace has been consumed.
            if (hasLeadingWhitespace)
            {
                this.ConsumeNextValue(); //Consume whitespace

                return CombinatorType.DescendantGeneral;
            }

            return null;
        }

        private StyleDeclaration ParseDeclaration()
        {
            // The caller has already checked that this value is an identifier. It becomes the
            // property name.
            this.ConsumeNextValue();

            string propertyName = this.CurrentValue.GetTokenValue<string>();

            this.ConsumeInsignificantWhitespace();
            this.ConsumeNextValue();

            if (!this.CurrentValue.IsToken(TokenType.Colon))
            {
                this.OnParseError();
                return null;
            }

            List<ComponentValue> componentValues = new List<ComponentValue>();
            int familyNameStart = 0;

            while (true)
            {
                this.ConsumeInsignificantWhitespace();

                this.ConsumeNextValue();
                if (this.IsEOF)
                    break;

                FunctionComponentValue function = this.CurrentValue as FunctionComponentValue;
                if (function != null)
                {
                    // Functions are kept as whole values. Their arguments are not looked at here.
                    componentValues.Add(function);                    
                }
                else
                {
                    PreservedToken preservedToken = this.CurrentValue as PreservedToken;
                    // Anything that is neither a function nor a preserved token, such as a nested
                    // block, makes the whole declaration invalid.
                    if (preservedToken == null)
                    {
                        this.OnParseError();
                        return null;
                    }

                    // Commas are dropped from the value list but mark where one family name ends.
                    // Example: "font-family: Times New Roman, serif" gives the two values "Times
                    // New Roman" and "serif".
                    if (preservedToken.IsToken(TokenType.Comma))
                    {
                        JoinFamilyName(propertyName, componentValues, familyNameStart);
                        familyNameStart = componentValues.Count;
                        continue; //Dump commas
                    }

                    if (preservedToken.IsToken(TokenType.Semicolon))
                        break; //Reached the end of the declaration

                    componentValues.Add(preservedToken);
                }
            }

            bool isImportant = false;
            if (2 <= componentValues.Count)
            {
                // Whitespace was already skipped, so "! important" and "!important" both appear as
                // the last two values. The check is only made at the end of the value list.
                if (componentValues[componentValues.Count - 2].IsDelimiter("!")
                    && componentValues[componentValues.Count - 1].IsIdentifierCaseInsensitive("important"))
                {
                    isImportant = true;
                    componentValues.RemoveRange(componentValues.Count - 2, 2); //Dump trailing !important
                }
            }

            // The last family group is joined only after "!important" is removed, so "important"
            // is never merged into a family name. Moving this call above the check would break
            // that.
            JoinFamilyName(propertyName, componentValues, familyNameStart);

            if (componentValues.Count == 0)
            {
                this.OnParseError();
                return null;
            }

            // A value that does not convert is dropped silently instead of failing the
            // declaration. A single remaining value is stored unwrapped, and several are stored as
            // an array.
            object[] actualValues = componentValues.Select(v => v.ToDeclarationValue(this._parseContext, this._originalText))
                                                  .Where(dv => dv != null)
                                                  .ToArray();

            if (actualValues.Length == 1)
                return new StyleDeclaration(propertyName, actualValues[0], isImportant);

            return new StyleDeclaration(propertyName, actualValues, isImportant);
        }

        /// <summary>
        /// In a font-family list, joins the identifiers of one family name (e.g. <c>Times New Roman</c>) into one identifier,
        /// with a space between them.
        /// </summary>
        private static void JoinFamilyName(string propertyName, List<ComponentValue> componentValues, int start)
        {
            // This only applies to font-family. The property name is compared ignoring case.
            if (!string.Equals(propertyName, Properties.CSSPropertyTable.FontFamily.Name, StringUtilities.StringComparisonInvariantCultureIgnoreCase))
                return;

            // A group is joined only when it has at least two values and all of them are
            // identifiers. A quoted family name or a single word is left as it is.
            int count = componentValues.Count - start;
            if (count < 2 || componentValues.Skip(start).Any(v => !v.IsToken(TokenType.Identifier)))
                return;

            Token first = componentValues[start].GetToken();
            Token last = componentValues[componentValues.Count - 1].GetToken();
            // The words are joined with a single space whatever the spacing in the source was. The
            // new token's span runs from the first word's start to the last word's end. Example:
            // "Times" at 10 and "Roman" at 20 with length 5 gives start 10 and length 15.
            string name = string.Join(" ", componentValues.Skip(start).Select(v => v.GetTokenValue<string>()));

            componentValues.RemoveRange(start, count);
            componentValues.Add(new PreservedToken(new Token(TokenType.Identifier, first.StartIndex, last.StartIndex + last.Length - first.StartIndex, name)));
        }

        private string ParseElementName()
        {
            ComponentValue next = this.PeekNextValue();
            if (!next.IsToken(TokenType.Identifier))
                return null;

            this.ConsumeNextValue();

            return this.CurrentValue.GetTokenValue<string>();
        }

        private MediaQueryExpression ParseMediaExpression(out bool isError)
        {
            ComponentValue next = this.PeekNextValue();

            SimpleBlock simpleBlock = next as SimpleBlock;
            // Input that is not a parenthesized block is not an error here. isError stays false
            // and the caller decides.
            if (simpleBlock == null || simpleBlock.Type != SimpleBlockType.Paren)
            {
                isError = false;
                return null;
            }

            this.ConsumeNextValue();

            var parser = new CSSComponentValueParser(this._parseContext, simpleBlock.Values, this._originalText, this.OnParseError);
            var expression = parser.ParseMediaExpressionHelper();

            this.ConsumeInsignificantWhitespace();

            // isError is set only when a block was present but its contents failed to parse.
            isError = expression == null;
            return expression;
        }

        private MediaQueryExpression ParseMediaExpressionHelper()
        {
            this.ConsumeInsignificantWhitespace();

            string mediaFeature = this.ParseMediaFeature();
            if (mediaFeature == null)
            {
                this.OnParseError();
                return null;
            }

            this.ConsumeInsignificantWhitespace();

            object expression = null;

            if (this.PeekNextValue().IsToken(TokenType.Colon))
            {
                this.ConsumeNextValue();
                this.ConsumeInsignificantWhitespace();

                expression = this.ParseExpression();

                if (expression == null)
                {
                    this.OnParseError();
                    return null;
                }
            }

            // After the feature and its optional value, the block must end. Example: "(width:
            // 100px)" passes, while "(width 100px)" is an error.
            this.ConsumeNextValue();

            if (!this.IsEOF)
            {
                this.OnParseError();
                return null;
            }

            MediaFeatureQualifier featureQualifier;
            var feature = MediaQueryExpression.ParseFeature(mediaFeature, out featureQualifier);

            return new MediaQueryExpression(feature, featureQualifier, expression);
        }

        private string ParseMediaFeature()
        {
            this.ConsumeNextValue();

            if (!this.CurrentValue.IsToken(TokenType.Identifier))
            {
                this.OnParseError();
                return null;
            }

            return this.CurrentValue.GetTokenValue<string>();
        }

        private MediaQuery ParseMediaQuery(bool isRequired)
        {
            bool hasQualifierOrExpression = false;

            MediaQueryQualifier qualifier = MediaQueryQualifier.None;

            ComponentValue next = this.PeekNextValue();
            if (next.IsToken(TokenType.Identifier))
            {
                MediaQueryQualifier? qualifierValue = CSSUtilities.MediaQueryQualifierFromCSSText(next.GetTokenValue<string>());
                if (qualifierValue != null)
                {
                    qualifier = qualifierValue.Value;
                    this.ConsumeNextValue();
                    this.ConsumeInsignificantWhitespace();

                    hasQualifierOrExpression = true;
                }
            }

            var expressions = new List<MediaQueryExpression>();
            bool isError = false;

            this.ConsumeInsignificantWhitespace();

            MediaType? type = this.ParseMediaType();
            if (type == null)
            {
                // A qualifier must be followed by a media type, so a qualifier without one is an
                // error.
                if (hasQualifierOrExpression)
                {
                    isError = true;
                }
                else
                {
                    // With no type, the query applies to all media but must start with an
                    // expression. When none is required, as for @import, an empty query gives null
                    // instead of an error.
                    type = MediaType.All;

                    bool isMediaExpressionError;
                    MediaQueryExpression expression = this.ParseMediaExpression(out isMediaExpressionError);
                    if (expression != null)
                    {
                        expressions.Add(expression);
                    }
                    else if (isRequired)
                    {
                        isError = true;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            else
            {
                this.ConsumeInsignificantWhitespace();
            }

            while (true)
            {
                bool hasAnd = false;

                next = this.PeekNextValue();
                if (next.IsToken(TokenType.Identifier))
                {
                    if (next.GetTokenValue<string>().ToLowerInvariant() == "and")
                    {
                        this.ConsumeNextValue();
                        this.ConsumeInsignificantWhitespace();

                        hasAnd = true;
                    }
                }

                if (!hasAnd)
                    break;

                bool isMediaExpressionError;
                MediaQueryExpression expression = this.ParseMediaExpression(out isMediaExpressionError);

                if (expression != null)
                    expressions.Add(expression);
                else
                    isError = true;
            }

            // A bad query skips ahead to the next comma or the end, without consuming it. It
            // becomes InvalidQuery, so the other queries in the list still apply.
            if (isError || expressions.Any(e => !e.IsValid))
            {
                while (true)
                {
                    next = this.PeekNextValue();
                    if (next.IsEOF || next.IsToken(TokenType.Comma))
                        break;

                    this.ConsumeNextValue();
                }

                return MediaQuery.InvalidQuery;
            }

            return new MediaQuery(qualifier, type.Value, expressions);
        }

        private MediaList ParseMediaQueryList(bool isRequired, TokenType endTokenType = TokenType.EOF)
        {
            MediaList list = new MediaList();

            this.ConsumeInsignificantWhitespace();
            if (this.PeekNextValue().IsEOF)
            {
                // For @media an empty list means all media. For @import it stays empty.
                if (isRequired)
                    list.Add(MediaQuery.AllQuery);
            }
            else
            {
                MediaQuery query = this.ParseMediaQuery(isRequired);
                if (query != null)
                {
                    list.Add(query);

                    while (true)
                    {
                        ComponentValue next = this.PeekNextValue();

                        if (next.IsToken(endTokenType) || next.IsEOF)
                            break;

                        // Trailing content after a query replaces that query with InvalidQuery.
                        // The parser then skips to the next comma or the end.
                        if (!next.IsToken(TokenType.Comma))
                        {
                            list.RemoveAt(list.Count - 1);
                            list.Add(MediaQuery.InvalidQuery);

                            do
                            {
                                this.ConsumeNextValue();
                                next = this.PeekNextValue();
                            } while (!next.IsToken(endTokenType) && !next.IsEOF && !next.IsToken(TokenType.Comma));

                            if (next.IsToken(endTokenType) || next.IsEOF)
                                break;
                        }

                        this.ConsumeNextValue(); //Comma
                        this.ConsumeInsignificantWhitespace();

                        // Every query after a comma is required. An empty one therefore becomes
                        // InvalidQuery instead of null.
                        list.Add(this.ParseMediaQuery(true));
                    }
                }
            }

            return list;
        }

        private MediaType? ParseMediaType()
        {
            ComponentValue next = this.PeekNextValue();
            if (!next.IsToken(TokenType.Identifier))
                return null;

            this.ConsumeNextValue();

            return CSSUtilities.MediaTypeFromCSSText(this.CurrentValue.GetTokenValue<string>());
        }

        private string ParseNamespacePrefix()
        {
            // Forms handled: "|name" returns an empty prefix (no namespace), "ns|" returns "ns",
            // and "*|" returns "*". Anything else rewinds and returns null, which means the
            // default namespace.
            ParserSnapshot snapshot = this.Snapshot();

            this.ConsumeNextValue();

            //Note - See comment below on Default namespace
            if (this.CurrentValue.IsDelimiter(NamespaceSeparator))
                return String.Empty;

            string namespacePrefix = null;

            if (this.CurrentValue.IsToken(TokenType.Identifier))
            {
                namespacePrefix = this.CurrentValue.GetTokenValue<string>();
            }
            else if (this.CurrentValue.IsDelimiter(AnyNamespaceDelimiter))
            {
                namespacePrefix = AnyNamespaceDelimiter;
            }

            if (namespacePrefix != null)
            {
                this.ConsumeNextValue();

                //Easier to check if there is a separator, rather than anything else
                if (this.CurrentValue.IsDelimiter(NamespaceSeparator))
                    return namespacePrefix;
            }

            this.Revert(snapshot);

            //Note
            //  According to specs, we're supposed to return the default namespace
            //  However, this will force all parsers to completely deal with the values
            //  This becomes a problem when handling something like media queries which require namespace support
            //  So, we simply defer the need to retrieve the default namespace until the caller really needs it

            return null;
        }

        private NegationPseudoClassSelector ParseNegation()
        {
            // If the colon does not start "not(", the parser rewinds so ParsePseudo can read the
            // same colon.
            ParserSnapshot snapshot = this.Snapshot();

            if (!this.PeekNextValue().IsToken(TokenType.Colon))
                return null;

            this.ConsumeNextValue();
            this.ConsumeNextValue();

            FunctionComponentValue function = this.CurrentValue as FunctionComponentValue;
            if (function == null || !String.Equals(function.Name, "not", StringUtilities.StringComparisonInvariantCultureIgnoreCase))
            {
                Revert(snapshot);
                return null;
            }

            var argsParser = new CSSComponentValueParser(this._parseContext, function.Arguments, this._originalText, this.OnParseError);
            SimpleSelector simpleSelector = argsParser.ParseNegationArg();

            // The argument of :not() must be exactly one simple selector. Trailing content makes
            // the whole negation an error.
            argsParser.ConsumeNextValue();
            if (simpleSelector == null || !argsParser.IsEOF)
            {
                this.OnParseError();
                return null;
            }

            return new NegationPseudoClassSelector(simpleSelector);
        }

        private SimpleSelector ParseNegationArg()
        {
            TypeSelector typeSelector = this.ParseTypeSelector();
            if (typeSelector != null)
                return typeSelector;

            UniversalSelector universalSelector = this.ParseUniversal();
            if (universalSelector != null)
                return universalSelector;

            ClassSelector classSelector = this.ParseClass();
            if (classSelector != null)
                return classSelector;

            AttributeSelector attrib = this.ParseAttrib();
            if (attrib != null)
                return attrib;

            var pseudo = this.ParsePseudo();
            if (pseudo != null)
            {
                SimpleSelector simpleSelector = pseudo as SimpleSelector;
                if (simpleSelector == null)
                {
                    this.OnParseError();
                    return null;
                }
                // Only simple pseudo selectors are allowed inside :not().
                return simpleSelector;
            }
            
            ComponentValue next = this.PeekNextValue();
            // An id is read from a hash token, whether restricted or unrestricted.
            if (next.IsToken(TokenType.HashId) || next.IsToken(TokenType.HashUnrestricted))
            {
                this.ConsumeNextValue();
                return new IdSelector(next.GetTokenValue<string>());
            }

            return null;
        }

        private CSSOperator? ParseOperator()
        {
            ComponentValue next = this.PeekNextValue();
            // A comma maps to an argument separator and "/" maps to a slash. Whitespace after
            // either is consumed.
            if (next.IsToken(TokenType.Comma))
            {
                this.ConsumeNextValue();
                this.ConsumeInsignificantWhitespace();

                return CSSOperator.ArgumentSeparator;
            }
            
            if (next.IsDelimiter("/"))
            {
                this.ConsumeNextValue();
                this.ConsumeInsignificantWhitespace();

                return CSSOperator.Slash;
            }

            return null;
        }

        private MarginRule ParsePageMarginBox()
        {
            //We've already consumed the leading whitespace

            this.ConsumeNextValue();

            PageMarginArea? marginArea = CSSUtilities.PageMarginAreaFromCSSText(this.CurrentValue.GetTokenValue<string>());
            if (marginArea == null)
            {
                this.OnParseError();
                return null;
            }

            this.ConsumeInsignificantWhitespace();

            this.ConsumeNextValue();

            SimpleBlock simpleBlock = this.CurrentValue as SimpleBlock;
            // The margin box body must be a brace block. Its declarations go into the new rule's
            // Style.
            if (simpleBlock == null || simpleBlock.Type != SimpleBlockType.Brace)
            {
                this.OnParseError();
                return null;
            }

            var marginRule = new MarginRule(marginArea.Value);
            simpleBlock.ToCSSStyleDeclarationBlock(this._parseContext, marginRule.Style, this._originalText);

            return marginRule;
        }

        /// <summary>
        /// A colon must be followed by a known page pseudo-class. Anything else is reported as an
        /// error.
        /// </summary>
        private PagePseudoClass? ParsePagePseudoClass()
        {
            if (!this.PeekNextValue().IsToken(TokenType.Colon))
                return null;

            this.ConsumeNextValue();

            this.ConsumeNextValue();
            if (this.CurrentValue.IsToken(TokenType.Identifier))
            {
                PagePseudoClass? pseudoClass = CSSUtilities.PagePseudoClassFromCSSText(this.CurrentValue.GetTokenValue<string>());
                if (pseudoClass != null)
                    return pseudoClass;
            }

            this.OnParseError();
            return null;
        }

        private PageSelector ParsePageSelector()
        {
            string name = null;

            if (this.PeekNextValue().IsToken(TokenType.Identifier))
            {
                this.ConsumeNextValue();
                name = this.CurrentValue.GetTokenValue<string>();
            }

            var classes = new List<PagePseudoClass>();

            while (true)
            {
                PagePseudoClass? pseudoClass = this.ParsePagePseudoClass();
                if (pseudoClass == null)
                    break;

                classes.Add(pseudoClass.Value);
            }
            
            // Null means no page selector at all, and nothing has been consumed apart from any
            // pseudo-classes tried. Example: "toc:first:left" gives a name and two pseudo-classes.
            if (name == null && classes.Count == 0)
                return null;

            return new PageSelector(name, classes.ToArray());
        }

        private List<PageSelector> ParsePageSelectorList()
        {
            var selectors = new List<PageSelector>();

            PageSelector selector = this.ParsePageSelector();
            if (selector != null)
            {
                selectors.Add(selector);

                while (true)
                {
                    // Each selector after the first must follow a comma. The value after the list
                    // has already been consumed by the time the loop exits.
                    this.ConsumeInsignificantWhitespace();

                    this.ConsumeNextValue();
                    if (!this.CurrentValue.IsToken(TokenType.Comma))
                        break;

                    this.ConsumeInsignificantWhitespace();

                    selector = this.ParsePageSelector();
                    if (selector == null)
                        break;

                    selectors.Add(selector);
                }
            }

            return selectors;
        }

        private SingleElementSelector ParsePseudo(SingleElementSelector baseSelector = null)
        {
            ParserSnapshot snapshot = this.Snapshot();

            if (!this.PeekNextValue().IsToken(TokenType.Colon))
                return null;

            this.ConsumeNextValue();
            this.ConsumeNextValue();

            if (this.CurrentValue.IsToken(TokenType.Colon))
            {
                this.ConsumeNextValue();
                // After "::" the name is looked up as a pseudo-element even if it is unknown. An
                // unknown name is reported as an error by CreatePseudoElementSelector.
                return this.CreatePseudoElementSelector(baseSelector, snapshot, this.CurrentValue.GetTokenValue<string>().ToLowerInvariant());
            }
            else if (this.CurrentValue.IsToken(TokenType.Identifier))
            {
                string pseudoName = this.CurrentValue.GetTokenValue<string>().ToLowerInvariant();
                // These four legacy pseudo-elements are also accepted with a single colon. Every
                // other single-colon name is a pseudo-class, and is allowed only when there is no
                // base selector.
                if (pseudoName == "first-line" || pseudoName == "first-letter" || pseudoName == "before"  || pseudoName == "after")
                {
                    return this.CreatePseudoElementSelector(baseSelector, snapshot, pseudoName);
                }
                else if (baseSelector == null)
                {
                    return this.CreatePseudoClassSelector(pseudoName);                    
                }
            }
            else if (this.CurrentValue is FunctionComponentValue && baseSelector == null)
            {
                return this.CreatePseudoClassSelector((FunctionComponentValue)this.CurrentValue);
            }

            this.OnParseError();
            return null;
        }

        private SingleElementSelector ParseSelector()
        {
            SimpleSelector selector = this.ParseSimpleSelectorSequence();
            if (selector == null)
            {
                // A selector that starts directly with a pseudo-element, such as "::before", has
                // no simple selector. NullSingleElementSelector is passed as the base, so
                // CreatePseudoElementSelector does not rewind.
                return this.ParsePseudo(NullSingleElementSelector.Instance);
            }

            SingleElementSelector first = selector;

            while (true)
            {
                ParserSnapshot snapshot = this.Snapshot();

                CombinatorType? combinatorType = this.ParseCombinator();
                if (combinatorType == null)
                    break;

                selector = this.ParseSimpleSelectorSequence();
                if (selector == null)
                {
                    // Whitespace followed by something that is not a selector, such as a trailing
                    // space before a comma or the end, is not a descendant combinator. Rewinding
                    // leaves that whitespace for the caller. A missing right-hand side after "+",
                    // ">" or "~" is always an error.
                    if (combinatorType.Value == CombinatorType.DescendantGeneral)
                    {
                        //This is maybe the end of a selector (no more combinators) - Revert back to CombinatorType.DescendantGeneral
                        this.Revert(snapshot);
                        return first;
                    }

                    this.OnParseError();
                    return null;
                }

                first = CreateCombinatorSelector(first, combinatorType.Value, selector);
            }

            // A pseudo-element may only end the whole compound selector. Whatever pseudo-element
            // follows the last sequence is applied to the combined selector.
            SingleElementSelector pseudo = this.ParsePseudo(first);
            if (pseudo != null)
                return pseudo;

            return first;
        }

        private SimpleSelector ParseSimpleSelectorSequence()
        {
            var selectors = new List<SimpleSelector>(4);

            // At most one type or universal selector starts a sequence. It is followed by any
            // number of class, attribute, negation, pseudo-class and id parts.
            TypeSelector typeSelector = this.ParseTypeSelector();
            if (typeSelector != null)
            {
                selectors.Add(typeSelector);
            }
            else
            {
                UniversalSelector universalSelector = this.ParseUniversal();
                if (universalSelector != null)
                    selectors.Add(universalSelector);
            }
            
            while (true)
            {
                SimpleSelector nextSelector = this.ParseSimpleSelectorSequenceSuffix();
                if (nextSelector == null)
                    break;

                selectors.Add(nextSelector);
            }

            if (selectors.Count == 0)
                return null;

            // A sequence with one part is returned unwrapped instead of as a
            // SimpleSelectorSequence.
            if (selectors.Count == 1)
                return selectors[0];

            return new SimpleSelectorSequence(selectors.ToArray());
        }

        private SimpleSelector ParseSimpleSelectorSequenceSuffix()
        {
            ClassSelector classSelector = this.ParseClass();
            if (classSelector != null)
                return classSelector;

            AttributeSelector attrib = this.ParseAttrib();
            if (attrib != null)
                return attrib;

            NegationPseudoClassSelector negationPseudo = this.ParseNegation();
            if (negationPseudo != null)
                return negationPseudo;

            var pseudo = this.ParsePseudo();
            if (pseudo != null)
            {
                // A pseudo selector that is not a SimpleSelector cannot belong to a sequence and
                // is treated as an error.
                SimpleSelector simpleSelector = pseudo as SimpleSelector;
                if (simpleSelector == null)
                {
                    this.OnParseError();
                    return null;
                }
                return simpleSelector;
            }

            ComponentValue next = this.PeekNextValue();
            if (next.IsToken(TokenType.HashId) || next.IsToken(TokenType.HashUnrestricted))
            {
                this.ConsumeNextValue();
                return new IdSelector(next.GetTokenValue<string>());
            }

            return null;
        }

        private object ParseTerm()
        {
            // The next value is converted before it is consumed. A value that does not convert is
            // left in place for the caller.
            object value = this.PeekNextValue().ToDeclarationValue(this._parseContext, this._originalText);

            if (value != null)
            {
                this.ConsumeNextValue();
                this.ConsumeInsignificantWhitespace();
            }

            return value;
        }

        private TypeSelector ParseTypeSelector()
        {
            ParserSnapshot snapshot = this.Snapshot();

            string ns = this.ParseNamespacePrefix();

            string localName = this.ParseElementName();
            if (localName == null)
            {
                // The parser rewinds, including past any namespace prefix, so ParseUniversal can
                // retry the same input as "ns|*".
                this.Revert(snapshot);
                return null;
            }

            return new TypeSelector(localName, ns);
        }

        private UniversalSelector ParseUniversal()
        {
            ParserSnapshot snapshot = this.Snapshot();

            string ns = this.ParseNamespacePrefix();

            ComponentValue next = this.PeekNextValue();
            if (next.IsDelimiter(AnyNamespaceDelimiter))
            {
                this.ConsumeNextValue();
                return new UniversalSelector(ns);
            }

            // The parser rewinds past a prefix already read when no "*" follows, so the input is
            // left as it was.
            this.Revert(snapshot);
            return null;
        }

        private bool TryParseDashNDashDigitIdentifier(string identifierName, out int number)
        {
            if (identifierName.StartsWith("-n-", StringUtilities.StringComparisonInvariantCultureIgnoreCase))
            {
                // Substring(2) keeps the second dash, so the rest parses as a negative number.
                // Example: "-n-3" gives "-3", and -3 becomes b.
                string subValue = identifierName.Substring(2);
                if (Int32.TryParse(subValue, NumberStyles.Integer, CultureInfo.CurrentCulture, out number))
                    return true;
            }

            number = 0;
            return false;
        }

        private bool TryParseNDimension(Token dimensionToken, out int number)
        {
            // Only integer coefficients are accepted, so a dimension such as "2.5n" is rejected.
            // The unit must be exactly "n", ignoring case.
            if (!(dimensionToken.Value is int))
            {
                number = 0;
                return false;
            }

            if (!String.Equals(dimensionToken.ValueUnit, "n", StringUtilities.StringComparisonInvariantCultureIgnoreCase))
            {
                number = 0;
                return false;
            }

            number = (int)dimensionToken.Value;
            return true;
        }

        private bool TryParseNDashDigitDimension(Token dimensionToken, out int number, out int unitNumber)
        {
            if (!(dimensionToken.Value is int))
            {
                number = 0;
                unitNumber = 0;
                return false;
            }

            number = (int)dimensionToken.Value;

            if (dimensionToken.ValueUnit.StartsWith("n-", StringUtilities.StringComparisonInvariantCultureIgnoreCase))
            {
                // Substring(1) keeps the dash of the unit. Example: a unit of "n-3" gives "-3", so
                // b = -3. number is set before the unit is checked.
                string subValue = dimensionToken.ValueUnit.Substring(1);
                if (Int32.TryParse(subValue, NumberStyles.Integer, CultureInfo.CurrentCulture, out unitNumber))
                    return true;
            }

            unitNumber = 0;
            return false;
        }

        private bool TryParseNDashDigitIdentifier(string identifierName, out int number)
        {
            if (identifierName.StartsWith("n-", StringUtilities.StringComparisonInvariantCultureIgnoreCase))
            {
                // Substring(1) keeps the dash. Example: "n-3" gives "-3", so b = -3.
                string subValue = identifierName.Substring(1);
                if (Int32.TryParse(subValue, NumberStyles.Integer, CultureInfo.CurrentCulture, out number))
                    return true;
            }

            number = 0;
            return false;
        }

        private bool TryParseNDashDimension(Token dimensionToken, out int number)
        {
            if (!(dimensionToken.Value is int))
            {
                number = 0;
                return false;
            }

            // "2n-" gives a = 2. The following unsigned number is negated by the caller.
            if (!String.Equals(dimensionToken.ValueUnit, "n-", StringUtilities.StringComparisonInvariantCultureIgnoreCase))
            {
                number = 0;
                return false;
            }

            number = (int)dimensionToken.Value;
            return true;
        }

        private bool TryParseSignedInteger(Token numberToken, out int number)
        {
            if (!(numberToken.Value is int))
            {
                number = 0;
                return false;
            }

            number = (int)numberToken.Value;
            // A Number token keeps its sign in the text but not in its type, so the sign is found
            // by looking at the first source character. Example: "+3" and "-3" pass because the
            // first character is not a digit, while "3" fails. The out value is set either way, so
            // callers must check the result.
            return !CSSUtilities.IsDigit(numberToken.GetText(this._originalText)[0]);
        }

        private bool TryParseSignlessInteger(Token numberToken, out int number)
        {
            if (!(numberToken.Value is int))
            {
                number = 0;
                return false;
            }

            number = (int)numberToken.Value;
            // This is the reverse test: only text that starts with a digit passes. Example: "3"
            // passes and "+3" fails. Forms such as "n- 3" or "2n + 3" carry the sign elsewhere and
            // need this.
            return CSSUtilities.IsDigit(numberToken.GetText(this._originalText)[0]);
        }
    }
}
