/*
 * Matches a fixed sequence of child rules, each starting where the previous match ended, and wraps
 * their tokens in one Token named after the list. Any child that fails makes the whole list fail
 * with null. A loop counter capped at 5000 bounds the nesting depth, and a list named
 * "r_ColumnSelectList" refuses to match at a '*'.
 */
using System;
using System.Collections.Generic;

namespace SupplyTrack.Grammar
{
    /// <summary>
    /// Succession of rules.
    /// </summary>
    public class GRuleList: GRule
    {
        private string str_name;
        public string name
        {
            get { return str_name; }
            set { str_name = value; }
        }

        private List<GRule> lstRule;

        public GRuleList()
        {
            lstRule = new List<GRule>();
        }

        public void Add(GRule rule)
        {
            lstRule.Add(rule);
        }

        /// <summary>
        /// Validates if the token validates correctly.
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="start"></param>
        /// <returns></returns>
        public override Token Validate(CharReader reader, int start, int loopCount, ref int endPos)
        {
            // loopCount is passed by value, so it counts nesting depth along one call chain rather
            // than total calls; at 5000 or more the rule returns null.
            if (loopCount < 5000)
            {
                loopCount++;

                int pos = start;

                IList<Token> lst = new List<Token>();

                foreach (GRule rule in lstRule)
                {
                    // The check runs before every child, not only the first, so a '*' at any
                    // child's start position fails this named list.
                    if (name != null && name.Equals("r_ColumnSelectList"))
                    {
                        if (reader.CharAt(pos).Equals('*'))
                            return null;
                    }
                    Token tok = rule.Validate(reader, pos, loopCount, ref endPos);

                    if (tok != null)
                    {
                        lst.Add(tok);
                        pos = tok.end + 1;
                        // endPos moves forward after each successful child and keeps the last good
                        // position when a later child fails.
                        endPos = pos;
                    }
                    else
                    {
                        return null;
                    }
                }

                // Worked example: with start 10 and children matching 10–12 and 13–15, pos ends at
                // 16, so the token spans 10 to 15; with no children the token spans 10 to 9.
                return new Token(start, pos - 1, reader, name, lst);
            }
            return null;
        }

    }
}
