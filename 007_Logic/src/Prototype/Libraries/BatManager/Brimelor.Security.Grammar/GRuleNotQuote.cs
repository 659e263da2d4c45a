/*
 * Matches exactly one character at the given index when it is anything other than a single quote,
 * and returns a one-character token with no name or children. A quote, or a loop count of 5000 or
 * more, gives null.
 */
namespace SupplyTrack.Grammar
{
    public class GRuleNotQuote: GRule
    {
        public GRuleNotQuote()
        {

        }

        /// <summary>
        /// Validates if the token validates correctly.
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public override Token Validate(CharReader reader, int index, int loopCount, ref int endPos)
        {
            if (loopCount < 5000)
            {
                // The incremented count is never passed on, because this rule calls no child
                // rules.
                loopCount++;
                Token tok = new Token(index, index, reader, null, null);
                
                char ch = reader.CharAt(index);
                if (ch != '\'') 
                {
                    tok.start = index;
                    tok.end = index;
                    return tok;
                }
                return null;
            }
            return null;
        }
    }
}
