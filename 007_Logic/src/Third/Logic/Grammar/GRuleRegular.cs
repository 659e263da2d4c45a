/*
 * Grammar rule that treats its child rules as ordered alternatives and applies them once,
 * optionally or repeatedly, depending on its RuleRegularType. At each position the children are
 * tried in the order they were added, and the first match wins. Each winning token becomes a child
 * of the returned token, which runs from the start index to the last matched character and carries
 * this rule's name.
 */
using System.Collections.Generic;

namespace SupplyTrack.Grammar
{
    public class GRuleRegular : GRule
    {
        private RuleRegularType typeRule;
        private List<GRule> lstRule;
        private string strname;

        public string name { get { return strname; } set { strname = value; } }

        public GRuleRegular(RuleRegularType type)
        {
            lstRule = new List<GRule>();
            typeRule = type;
        }

        public void Add(GRule rule)
        {
            lstRule.Add(rule);
        }

        public override Token Validate(CharReader reader, int start, int loopCount, ref int endPos)
        {
            if (loopCount < 5000)
            {
                loopCount++;

                bool valid = (typeRule == RuleRegularType.One_Zero || typeRule == RuleRegularType.N_Times); // Si es opcional, ya es válido
                int i = start;
                IList<Token> lstToken = new List<Token>();
                bool stop;
                do
                {
                    bool validated = false;

                    foreach (GRule re in lstRule)
                    {
                        if (reader.IsInside(i))
                        {
                            // Passing the incremented loopCount makes each nesting level count
                            // toward the 5000 limit.
                            Token currentToken = re.Validate(reader, i, loopCount, ref endPos);

                            if (currentToken != null)
                            {
                                lstToken.Add(currentToken);

                                i = currentToken.end + 1;
                                endPos = i;
                                validated = true;
                                break;
                            }
                        }
                    }

                    valid = valid || validated;
                    // Only One_More and N_Times repeat, and only while a child matched. For
                    // example, One_More over a digit rule on "12a" matches '1' and '2', fails on
                    // 'a', and returns a token spanning 0 to 1.
                    stop = !(typeRule == RuleRegularType.One_More || typeRule == RuleRegularType.N_Times) || !validated;
                } while (!stop);

                if (valid)
                {
                    // For an optional type with no match, i is still start, so the token spans
                    // start to start-1 and has no children.
                    return new Token(start, i - 1, reader, name, lstToken);
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
    }
}
