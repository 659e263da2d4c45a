/*
 * Grammar rule that matches exactly one character from '0' to '9' at the given index and returns a
 * one-character token for it, or null otherwise.
 */
namespace SupplyTrack.Grammar
{
    public class GRuleDigit : GRule
    {
        public GRuleDigit()
        {
        }

        public override Token Validate(CharReader reader, int index, int loopCount, ref int endPos)
        {
            // Returns no match once the nesting count passed down by parent rules reaches 5000.
            if (loopCount < 5000)
            {
                loopCount++;

                Token currentToken = new Token(index, index, reader, null, null);

                char ch = reader.CharAt(index);
                if (ch >= '0' && ch <= '9')
                {
                    currentToken.start = index;
                    currentToken.end = index;
                    return currentToken;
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
