// Module 20 (customs catalogues) through the running site: an aduana typed into the customs offices page is kept with
// its country (GT_RelacionCatalogos) and found by its key, then changed through the list's "Select"; a search with no
// criteria gives the page's own message.
using System.Collections.Generic;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    [Collection("Site")]
    public class Module20CustomsCataloguesTests
    {
        readonly SiteFixture site;

        public Module20CustomsCataloguesTests(SiteFixture site)
        {
            this.site = site;
        }

        static object Scalar(string sql)
        {
            using (var db = new MySqlConnection(SiteFixture.Db))
            {
                db.Open();
                return new MySqlCommand(sql, db).ExecuteScalar();
            }
        }

        [Fact]
        public void AduanaIsKeptFoundAndChanged()
        {
            Scalar("DELETE r FROM GT_RelacionCatalogos r JOIN GT_CATALOGOS a ON a.IdCatalogo = r.IdCatalogoH WHERE a.IdDominio = 44 AND a.StringVar1 = '920'");
            Scalar("DELETE FROM GT_CATALOGOS WHERE IdDominio = 44 AND StringVar1 = '920'");
            var c = new SiteClient(site);
            c.Get("/Formas/Aduanas.aspx");
            c.Post(new Dictionary<string, string> { { "cboPais", "1" }, { "txtClave", "920" }, { "txtNombre", "Aduana de prueba 20" },
                { "txtName", "Test customs 20" }, { "chkActivo", "on" }, { "btnAplicar", "Aplicar" } });
            Assert.Equal(1L, System.Convert.ToInt64(Scalar(
                "SELECT COUNT(*) FROM GT_CATALOGOS a JOIN GT_RelacionCatalogos r ON r.IdCatalogoH = a.IdCatalogo AND r.IdCatalogoP = 1 " +
                "WHERE a.IdDominio = 44 AND a.StringVar1 = '920' AND a.Name = 'Test customs 20'")));

            c.Get("/Formas/Aduanas.aspx");
            c.Post(new Dictionary<string, string> { { "txtClave", "920" }, { "chkActivo", "on" }, { "btnBuscar", "x" } });
            Assert.Contains("Test customs 20", c.Html);

            c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "" } }, "grdAduanas$ctl02$ctl00"); // the row's "Select"
            c.Post(new Dictionary<string, string> { { "txtName", "Test customs 20 changed" }, { "chkActivo", "on" }, { "btnAplicar", "Aplicar" } });
            Assert.Equal("Test customs 20 changed", Scalar("SELECT Name FROM GT_CATALOGOS WHERE IdDominio = 44 AND StringVar1 = '920'"));
            Assert.Contains("Test customs 20 changed", c.Html);
        }

        [Fact]
        public void SearchWithNoCriteriaGivesThePagesMessage()
        {
            var c = new SiteClient(site);
            c.Get("/Formas/Aduanas.aspx");
            c.Post(new Dictionary<string, string> { { "cboPais", "-1" }, { "btnBuscar", "x" } });
            Assert.Matches("id=\"cust\"[^>]*>[^<]+<", c.Html);
        }
    }
}
