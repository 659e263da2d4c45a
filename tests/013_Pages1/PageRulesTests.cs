/*
 * Host-free tests of page and control helpers: nested subclasses expose the pages' protected
 * members, and a request built in memory is put into Page's private _request field so the page
 * reads its query string as on a live request. The filter control's private static check is
 * reached by reflection.
 */
using System.Reflection;
using System.Web;
using System.Web.UI;
using SupplyTrack.Test;
using SupplyTrack.WEB.Forms;
using SupplyTrack.WEB.UserControls;
using Xunit;

namespace SupplyTrack.Tests.Pages1
{
    // Rules that pages and user controls of the "pages1" list hold and that need no host: a page's query string read on
    // a request built in memory, the SQL literals a page writes, and the field names a filter control accepts.
    public class PageRulesTests
    {
        private class NiuPage : Pag_AddNIU
        {
            public NiuPage(string query)
            {
                HttpRequest request = new HttpRequest("Pag_AddNIU.aspx", "http://127.0.0.1/WEB/Forms/Pag_AddNIU.aspx", query);
                // The field name must match the runtime's Page class: GetField returns null
                // otherwise and SetValue throws.
                typeof(Page).GetField("_request", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this, request);
            }

            public int Doda { get { return IdDoda; } }
        }

        /// <summary>
        /// Only re-exposes the protected static ToSQL and ToBoolean; it is never instantiated.
        /// </summary>
        private class MilestonePage : TestMilestoneConfig
        {
            public static string Sql(string text, bool emptyIsNull) { return ToSQL(text, emptyIsNull); }
            public static bool Flag(string text) { return ToBoolean(text); }
        }

        [Fact]
        public void DodaIdComesFromTheQueryStringAndIsMinusOneWhenAbsent()
        {
            Assert.Equal(17, new NiuPage("IdDoda=17").Doda);
            // An empty query string gives -1.
            Assert.Equal(-1, new NiuPage("").Doda);
        }

        [Fact]
        public void SqlTextLiteralsDoubleTheirQuotesAndEmptyTextMayBeNull()
        {
            // A single quote is doubled inside the quoted literal.
            Assert.Equal("'O''Brien'", MilestonePage.Sql("O'Brien", false));
            Assert.Equal("''", MilestonePage.Sql("", false));
            // Empty text becomes NULL only when emptyIsNull is set; null text becomes NULL either
            // way.
            Assert.Equal("NULL", MilestonePage.Sql("", true));
            Assert.Equal("NULL", MilestonePage.Sql(null, false));
        }

        [Fact]
        public void FlagsAreTrueForOneOrAWordStartingWithY()
        {
            Assert.True(MilestonePage.Flag("1"));
            Assert.True(MilestonePage.Flag("yes"));
            Assert.False(MilestonePage.Flag("0"));
            // null gives false rather than an exception.
            Assert.False(MilestonePage.Flag(null));
        }

        [Fact]
        public void FilterFieldNamesAcceptOnlyNameCharactersDotsAndBrackets()
        {
            MethodInfo isValid = typeof(SupplyTrackFilterControl).GetMethod("IsValidFieldName", BindingFlags.NonPublic | BindingFlags.Static);

            Assert.True((bool)isValid.Invoke(null, new object[] { "Partes.[NumeroParte]" }));
            // A name with a semicolon and spaces is rejected, so it cannot carry a second SQL
            // statement.
            Assert.False((bool)isValid.Invoke(null, new object[] { "NumeroParte; DROP TABLE Partes" }));
            Assert.False((bool)isValid.Invoke(null, new object[] { "" }));
        }
    }
}
