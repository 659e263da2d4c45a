// Written for the build: the base of the grammar rules and the reader and token they work on
// (GRuleBlank, GRuleDigit, GRuleList, GRuleRegular, GRuleNotQuote and GrammarSQL derive from GRule).
using System;
using System.Collections.Generic;

namespace SupplyTrack.Grammar
{
    /// <summary>A rule of a grammar: recognises a token starting at a position of the text.</summary>
    public abstract class GRule
    {
        /// <summary>The token the rule recognises at start, or null; endPos tells how far the reading got.</summary>
        public abstract Token Validate(CharReader reader, int start, int loopCount, ref int endPos);
    }

    /// <summary>How many times a GRuleRegular accepts one of its rules.</summary>
    public enum RuleRegularType
    {
        One,
        One_Zero,
        One_More,
        N_Times,
    }

    /// <summary>The text a grammar reads, char by char.</summary>
    public class CharReader
    {
        private readonly string text;

        public CharReader(string text)
        {
            this.text = text ?? string.Empty;
        }

        public bool IsInside(int index)
        {
            return index >= 0 && index < text.Length;
        }

        /// <summary>The char at index, '\0' outside the text.</summary>
        public char CharAt(int index)
        {
            return IsInside(index) ? text[index] : '\0';
        }

        public int Length()
        {
            return text.Length;
        }

        public string Substring(int start, int length)
        {
            return text.Substring(start, length);
        }
    }

    /// <summary>A piece of the text recognised by a rule, with the tokens of its parts.</summary>
    public class Token
    {
        public int start;
        public int end;
        public string rName;
        public string text;
        public string ReplaceValue;
        public List<Token> lstTokensChildrens;

        public Token(int start, int end, CharReader reader, string name, IList<Token> children)
        {
            this.start = start;
            this.end = end;
            this.rName = name;
            this.text = end >= start && reader.IsInside(start) ? reader.Substring(start, Math.Min(end, reader.Length() - 1) - start + 1) : string.Empty;
            this.lstTokensChildrens = children == null ? new List<Token>() : new List<Token>(children);
        }
    }

    /// <summary>A letter (or underscore) of a name.</summary>
    public class GRuleLetter : GRule
    {
        public override Token Validate(CharReader reader, int index, int loopCount, ref int endPos)
        {
            char ch = reader.CharAt(index);
            if (loopCount < 5000 && reader.IsInside(index) && (char.IsLetter(ch) || ch == '_'))
                return new Token(index, index, reader, null, null);
            return null;
        }
    }

    /// <summary>A fixed word or symbol, compared without regard to case.</summary>
    public class GRuleLiteral : GRule
    {
        private readonly string literal;

        public GRuleLiteral(string literal)
        {
            this.literal = literal;
        }

        public override Token Validate(CharReader reader, int index, int loopCount, ref int endPos)
        {
            if (loopCount >= 5000)
                return null;
            for (int i = 0; i < literal.Length; i++)
                if (!reader.IsInside(index + i) || char.ToUpperInvariant(reader.CharAt(index + i)) != char.ToUpperInvariant(literal[i]))
                    return null;
            return new Token(index, index + literal.Length - 1, reader, literal, null);
        }
    }
}
