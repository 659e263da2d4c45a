// Module 08: the purchase-order search with a business unit (GT_CATALOGOS domain 28, ConsultarUnidadN's pick in
// txtIdUnidadN) lists the orders with a line whose part belongs to that unit (GT_CatalogosXParte), and not the others.
using System.Collections.Generic;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    [Collection("Site")]
    public class Module08BusinessUnitTests
    {
        readonly SiteFixture site;

        public Module08BusinessUnitTests(SiteFixture site)
        {
            this.site = site;
        }

        static void Run(string sql)
        {
            using (var cn = new MySqlConnection(SiteFixture.Db))
            {
                cn.Open();
                using (var cmd = new MySqlCommand(sql, cn)) cmd.ExecuteNonQuery();
            }
        }

        [Fact]
        public void TheOrderSearchByBusinessUnitListsTheOrdersWithItsParts()
        {
            // part 9001 (on order OC-9001, not on OC-9002) in the unit 'UEN Electrónica'
            Run("INSERT IGNORE INTO GT_CatalogosXParte (IdParte, IdCatalogo) VALUES (9001, 70705)");
            try
            {
                var c = new SiteClient(site);
                c.Get("/Formas/ConsultaOrdenesCompra.aspx?TipoOrden=C&TypeMenu=774");
                c.Post(new Dictionary<string, string> { { "txtUnidadN", "UEN Electrónica" }, { "txtIdUnidadN", "70705" }, { "btnBusqueda", "x" } });
                Assert.Contains("DetalleOrdenCompra.aspx?IdOrden=9001", c.Html);
                Assert.DoesNotContain("DetalleOrdenCompra.aspx?IdOrden=9002", c.Html);
            }
            finally
            {
                Run("DELETE FROM GT_CatalogosXParte WHERE IdParte = 9001 AND IdCatalogo = 70705");
            }
        }
    }
}
