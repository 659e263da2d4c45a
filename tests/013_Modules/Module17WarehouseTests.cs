// Module 17 (warehouse and yard, WMS and YMS) through the running site: a yard reception typed into
// Pag_AddYMSReception at the yard location PATIO01 (11701) is stored with its transport and found by its receiver in
// Pag_SearchYMSReception; a warehouse reception opened in Pag_WMSReception at ALM01 (11702) is stored, and the same
// number again at that location gets the page's own message.
using System.Collections.Generic;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    [Collection("Site")]
    public class Module17WarehouseTests
    {
        readonly SiteFixture site;

        public Module17WarehouseTests(SiteFixture site)
        {
            this.site = site;
        }

        static object Scalar(string sql)
        {
            using (var cn = new MySqlConnection(SiteFixture.Db))
            {
                cn.Open();
                using (var cmd = new MySqlCommand(sql, cn)) return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void AYardReceptionIsStoredAndFound()
        {
            Scalar("DELETE FROM ST_YMSInOut WHERE Identifier = 'TRK-T17'; DELETE FROM YMSReception WHERE Receiver = 'Vigilante T17'");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddYMSReception.aspx?IdLocation=11701");
            c.Post(new Dictionary<string, string> {
                { "txtDriverName", "Chofer T17" }, { "txtReceivedData", "Vigilante T17" }, { "cmbGuardHouse", "11702" },
                { "txtComments", "Caja de prueba" }, { "ddlTypeTransport", "2" }, { "txtTransportIdentifier", "TRK-T17" },
                { "btnApply", "Apply" } });
            object id = Scalar("SELECT IdYMSReception FROM YMSReception WHERE Receiver = 'Vigilante T17' AND DriverName = 'Chofer T17' AND IdLocation = 11701");
            Assert.NotNull(id);
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_YMSInOut WHERE Identifier = 'TRK-T17' AND IdEquipment = 2 AND IdYMSReception = " + id)));

            var s = new SiteClient(site);
            s.Get("/WEB/Forms/Pag_SearchYMSReception.aspx");
            s.Post(new Dictionary<string, string> { { "txtReceivedby", "T17" }, { "btnSearch", "Search" } });
            Assert.Contains(">" + id + "<", s.Html);
            Assert.Contains("Chofer T17", s.Html);
        }

        [Fact]
        public void AWarehouseReceptionIsOpenedOnceAtItsLocation()
        {
            Scalar("DELETE FROM Reception WHERE Number = 'REC-T17'");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_WMSReception.aspx?TipoOperacion=1&idLocation=11702");
            c.Post(new Dictionary<string, string> { { "txtReceptionNumber", "REC-T17" }, { "txtComments", "Resina" }, { "btnApply", "Apply" } });
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM Reception WHERE Number = 'REC-T17' AND IdLocation = 11702 AND Login = 'admin' AND Remarks = 'Resina'")));

            c.Get("/WEB/Forms/Pag_WMSReception.aspx?TipoOperacion=1&idLocation=11702");
            c.Post(new Dictionary<string, string> { { "txtReceptionNumber", "REC-T17" }, { "btnApply", "Apply" } });
            Assert.Contains("WMS reception number already exists", c.Html);
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM Reception WHERE Number = 'REC-T17'")));
        }
    }
}
