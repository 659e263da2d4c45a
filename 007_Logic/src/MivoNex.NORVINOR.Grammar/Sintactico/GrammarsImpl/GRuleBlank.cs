namespace SupplyTrack.Grammar
{
    /// <summary>
    /// Parsear espacios en blanco at start of an expression.
    /// </summary>
    public class GRuleBlank : GRule
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="GRuleBlank"/> class.
        /// </summary>
        public GRuleBlank()
        {
        }

        /// <summary>
        /// Check the input chars when validate a expresion.
        /// </summary>
        /// <param name="reader">chars if validate a expresion.</param>
        /// <param name="index">index char start.</param>
        /// <param name="loopCount">recursivity count.</param>
        /// <param name="endPos">index end position.</param>
        /// <returns>Return instance <see cref="Token"/> with result started valid expresion. null if does not start a valid expresion.</returns>
        public override Token Validate(CharReader reader, int index, int loopCount, ref int endPos)
        {
            if (loopCount < 5000)
            {
                ++loopCount;

                Token token = new Token(index, index, reader, null, null);
                char ch = reader.CharAt(index);
                if ((ch == ' ') || (ch == '\r') || (ch == '\n') ||
                    (ch == '\t') || (ch == '\0'))
                {
                    token.start = index;
                    token.end = index;
                    return token;
                }
                else
                {
                    return null;
                }
            }

            return null;
        }
    }
}
