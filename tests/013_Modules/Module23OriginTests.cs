// Module 23 (certificates of origin and affidavits) through the running site: an affidavit of origin typed into
// AffidavitOrigen for a supplier is stored and found by ConsultarAffidavitOrigen; a certificate of origin typed into
// CertificadOrigen (importer, treaty, legal representative) is stored and found by ConsultarCertificadoOrigen; an
// affidavit without a reference gets the page's own required-field message and is not stored; a certificate's options
// (OpcionesCO) open it for changes (its validity dates typed as their mask shows them), which are stored and read back; the certificates of origin log lists a file's rows.
using System.Collections.Generic;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    [Collection("Site")]
    public class Module23OriginTests
    {
        readonly SiteFixture site;

        public Module23OriginTests(SiteFixture site)
        {
            this.site = site;
        }

        static long Count(string sql)
        {
            using (var cn = new MySqlConnection(SiteFixture.Db))
            {
                cn.Open();
                using (var cmd = new MySqlCommand(sql, cn)) return System.Convert.ToInt64(cmd.ExecuteScalar());
            }
        }

        [Fact]
        public void AnAffidavitIsStoredAndFound()
        {
            Count("DELETE FROM ST_AffidavitOrigin WHERE Reference = 'AFF-T23'");
            var c = new SiteClient(site);
            c.Get("/Formas/AffidavitOrigen.aspx");
            c.Post(new Dictionary<string, string> { { "txtEntidad", "PR12302" }, { "btnDetalleProveedor", "OK" } });
            c.Post(new Dictionary<string, string> { { "txtReferencia", "AFF-T23" }, { "txtObserv", "Arneses" }, { "btnAplicar", "OK" } });
            Assert.Equal(1L, Count("SELECT COUNT(*) FROM ST_AffidavitOrigin WHERE Reference = 'AFF-T23' AND IdOriginEntity = 12302"));

            var s = new SiteClient(site);
            s.Get("/Formas/ConsultarAffidavitOrigen.aspx");
            s.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "12302" } }, "ConsultarEntidad1");
            s.Post(new Dictionary<string, string> { { "txtReferencia", "AFF-T23" }, { "btnBuscar", "OK" } });
            Assert.Contains("AFF-T23", s.Html);
        }

        [Fact]
        public void ACertificateIsStoredAndFound()
        {
            Count("DELETE FROM ST_CertificadoOrigen WHERE Referencia = 'CO-T23'");
            var c = new SiteClient(site);
            c.Get("/Formas/CertificadOrigen.aspx");
            c.Post(new Dictionary<string, string> { { "cmbPaisImportacion", "2" } }, "cmbPaisImportacion");
            c.Post(new Dictionary<string, string> { { "chkImportadores$0", "12301" }, { "cmbTratados", "20021" }, { "chkSameAsSupplier", "on" },
                { "txtReferencia", "CO-T23" }, { "txtRepresLegal", "Luis Garza" }, { "txtEmpresa", "SupplyTrack Demo" }, { "txtCargo", "Gerente" },
                { "txtNumHojas", "1" }, { "btnAplicar", "OK" } });
            Assert.Equal(1L, Count("SELECT COUNT(*) FROM ST_CertificadoOrigen c JOIN ST_ImportadoresXCertificadoOrigen i ON i.IdCertificadoOrigen = c.IdCertificadoOrigen WHERE c.Referencia = 'CO-T23' AND i.IdImportador = 12301 AND c.IdTratado = 20021"));

            var s = new SiteClient(site);
            s.Get("/Formas/ConsultarCertificadoOrigen.aspx");
            s.Post(new Dictionary<string, string> { { "txtReferencia", "CO-T23" }, { "btnBuscar", "OK" } });
            Assert.Contains("CO-T23", s.Html);
            Assert.Contains("Importadora Texas", s.Html);
        }

        [Fact]
        public void AnAffidavitWithoutReferenceIsRefused()
        {
            long before = Count("SELECT COUNT(*) FROM ST_AffidavitOrigin");
            var c = new SiteClient(site);
            c.Get("/Formas/AffidavitOrigen.aspx");
            c.Post(new Dictionary<string, string> { { "txtEntidad", "PR12302" }, { "btnDetalleProveedor", "OK" } });
            c.Post(new Dictionary<string, string> { { "txtReferencia", "" }, { "btnAplicar", "OK" } });
            Assert.Matches("id=\"reqReferencia\"[^>]*>[^<]+<", c.Html);
            Assert.Equal(before, Count("SELECT COUNT(*) FROM ST_AffidavitOrigin"));
        }

        [Fact]
        public void ACertificatesOptionsAreStoredAndReRead()
        {
            Count("UPDATE ST_CertificadoOrigen SET RepresCargo = 'Gerente de comercio exterior', NumHojas = 1 WHERE IdCertificadoOrigen = 12301");
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/Formas/OpcionesCO.aspx?Id=12301");
            c.Post(new Dictionary<string, string>(), "lnkModificar");
            c.Post(new Dictionary<string, string> { { "txtFechaIni", "01/01/2026" }, { "txtFechaFin", "12/31/2026" }, { "txtCargo", "Directora T23" },
                { "txtNumHojas", "2" }, { "btnAplicar", "OK" } });
            Assert.Equal(1L, Count("SELECT COUNT(*) FROM ST_CertificadoOrigen WHERE IdCertificadoOrigen = 12301 AND RepresCargo = 'Directora T23' AND NumHojas = 2"));

            var s = new SiteClient(site, culture: "en-US");
            s.Get("/Formas/OpcionesCO.aspx?Id=12301");
            s.Post(new Dictionary<string, string>(), "lnkModificar");
            Assert.Matches("<input(?=[^>]*name=\"txtCargo\")(?=[^>]*value=\"Directora T23\")", s.Html);
        }

        [Fact]
        public void TheCertificateOfOriginLogListsAFilesRows()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Reports/Pag_CertificateOfOriginReportLog.aspx");
            c.Post(new Dictionary<string, string> { { "txtFileName", "co_enero" }, { "rblFormats", "PDF" }, { "btnGenerate", "x" } });
            Assert.StartsWith("%PDF", c.Html);
            Assert.Contains("<field name=\"PartNumber\">ARN-200</field>", c.Html);
            Assert.Contains("<field name=\"LogMessage\">Parte no encontrada</field>", c.Html);
        }
    }
}
