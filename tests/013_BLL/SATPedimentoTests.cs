/*
 * Checks that SATPedimentoBLL.SearchPedimento, given patent, customs office and number, returns
 * the row with the latest ModifiedDate. Three rows of one number at office 240 are stored out of
 * date order, and a later-dated row at office 470 carries 999. The search must give the 240 row
 * with taxes 150, and null for a number with no rows.
 */
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using Xunit;

namespace SupplyTrack.Tests.BLL
{
    /// <summary>SATPedimentoBLL on MariaDB (Maps/SATPedimento.xml).</summary>
    public class SATPedimentoTests
    {
        public SATPedimentoTests()
        {
            BllData.EnsureMaps("SATPedimento");
        }

        [Fact]
        public void SearchPedimento_GivesTheNewestVersionOfThePedimento_OrNullWhenThereIsNone()
        {
            // A fresh number keeps rows from earlier runs out of the search.
            string numero = BllData.UniqueNumber().ToString();
            // three versions loaded out of order, and the same number at another aduana
            BllData.Execute("INSERT INTO SAT_Pedimento (PatenteAduanal, NumeroPedimento, AduanaDespacho, ClaveDocumento, Impuestos, ModifiedDate) VALUES "
                + "('3420', '" + numero + "', '240', 'A1', 100, '2024-01-10'), ('3420', '" + numero + "', '240', 'A1', 150, '2024-02-10'), "
                + "('3420', '" + numero + "', '240', 'A1', 120, '2024-01-20'), ('3420', '" + numero + "', '470', 'A1', 999, '2024-03-01')");
            var bll = new SATPedimentoBLL(BllData.Login(1));

            SATPedimento newest = bll.SearchPedimento("3420", "240", numero);

            Assert.Equal(150m, newest.Impuestos);
            Assert.Equal("240", newest.AduanaDespacho);
            Assert.Null(bll.SearchPedimento("3420", "240", "0000000"));
        }
    }
}
