/*
 * Runs GrammarSQL over whole SQL statements. Parse validates from the first character and returns
 * the root token, and All flattens the token tree depth-first, each parent before its children.
 * The tests then look up clauses by their rule name and compare the exact text each one covers.
 */
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Exceptions;
using SupplyTrack.Grammar;
using Xunit;

namespace SupplyTrack.Tests.Logic
{
    public class GrammarSQLTests
    {
        private static Token Parse(string query)
        {
            int end = 0;
            // The end position returned through ref is discarded; only the token tree is used
            // here.
            return new GrammarSQL().Validate(new CharReader(query), 0, 0, ref end);
        }

        private static IEnumerable<Token> All(Token token)
        {
            yield return token;
            foreach (Token child in token.lstTokensChildrens)
                foreach (Token t in All(child))
                    yield return t;
        }

        [Fact]
        public void Validate_ParsesASelectIntoItsClauses()
        {
            const string query = "SELECT p.Name, s.Qty AS Quantity FROM Parts AS p INNER JOIN Stock AS s ON p.Id = s.IdPart WHERE s.Qty > 0 AND p.Name LIKE 'A%' GROUP BY p.Name ORDER BY p.Name DESC";

            Token token = Parse(query);
            // Only tokens produced by a named rule are kept, so the clause lookups below skip
            // anonymous pieces.
            var names = All(token).Where(t => t.rName != null).ToList();

            Assert.Equal("r_Query", token.rName);
            Assert.Equal(query, token.text);
            // The WHERE text stops right before GROUP BY, so each clause token spans only its own
            // words.
            Assert.Equal("WHERE s.Qty > 0 AND p.Name LIKE 'A%'", names.First(t => t.rName == "r_ClauseWhere").text);
            Assert.Equal("GROUP BY p.Name", names.First(t => t.rName == "r_ClauseGroupBy").text);
            Assert.Contains(names, t => t.rName == "r_ClauseJoin" && t.text.StartsWith("INNER JOIN Stock"));
        }

        [Fact]
        public void Validate_RejectsAnIncompleteStatement_NamingWhereItStops()
        {
            var ex = Assert.Throws<SupplyTrackValidationException>(() => Parse("SELECT Name FROM Parts WHERE"));

            Assert.Contains("WHERE", ex.Message);
        }
    }
}
