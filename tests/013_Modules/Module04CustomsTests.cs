// Module 04 (customs transmission: SAAI M3, DODA, AVC, ANAM, COVE and value manifests) through the running site: a
// customs broker's SAAI M3 FTP folder typed into Pag_ConfigFTPSAAIM3 is stored and listed, the crossing notices are
// found by pedimento in Pag_SearchAVC, Pag_SearchAVC refuses a validity date before the emission date, and
// Pag_GenerateValidationFile writes the SAAI M3 file of pedimento 6000901 (named after its patent, register 800 signed
// with the broker's e.firma).
using System.Collections.Generic;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    [Collection("Site")]
    public class Module04CustomsTests
    {
        readonly SiteFixture site;

        public Module04CustomsTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void FtpSettingsTypedAreStoredAndListed()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_ConfigFTPSAAIM3.aspx");
            c.Post(new Dictionary<string, string>
            {
                { "txtAutoCompleteAdd", "Transportes del Bajío, S.A. de C.V." },
                { "hfdId", "902" }, // the autocomplete's text and the id it picked
                { "txtUserFTP", "m3test" }, { "txtPasswordFTP", "m3secret" }, { "ddlProtocolo", "1" },
                { "txtURLFTP", "127.0.0.1:2121/m3test" }, { "txtRecipients", "admin@127.0.0.1" }, { "txtFileName", "m3test.txt" },
                { "btnApply", "Apply" }
            });
            Assert.Contains("127.0.0.1:2121/m3test", c.Html);

            using (var db = new MySqlConnection(SiteFixture.Db))
            {
                db.Open();
                var cmd = new MySqlCommand("SELECT UserFTP, Protocolo, IdCompany FROM ST_SAAIM3ConfigFTP WHERE IdEntidadDespacho = 902", db);
                using (var r = cmd.ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal("m3test", r.GetString(0));
                    Assert.Equal(1, r.GetInt32(1));
                    Assert.Equal(1, r.GetInt32(2));
                }
            }
        }

        [Fact]
        public void CrossingNoticesAreFoundByPedimento()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_SearchAVC.aspx");
            c.Post(new Dictionary<string, string> { { "rdbOperationType", "1" }, { "txtNumeroPedimento", "6000902" }, { "btnSearchAVC", "Search" } });
            Assert.Contains("AVC26000902", c.Html);
            Assert.DoesNotContain("AVC26000901", c.Html);
        }

        [Fact]
        public void ValidityBeforeEmissionIsRefused()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_SearchAVC.aspx");
            c.Post(new Dictionary<string, string>
            {
                { "rdbOperationType", "1" }, { "txtFechaEmision", "10/03/2026" }, { "txtFechaVigencia", "01/03/2026" }, { "btnSearchAVC", "Search" }
            });
            // Resources.Errors.ValidateDateAVC, in the user's culture
            Assert.True(c.Html.Contains("Validate date AVC") || c.Html.Contains("Validar fecha AVC"));
            Assert.DoesNotContain("AVC26000901", c.Html);
        }

        [Fact]
        public void ValidationFileOfPedimentoIsWritten()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_GenerateValidationFile.aspx?ValidationType=1");
            c.Post(new Dictionary<string, string> { { "ddlBrokerNumber", "3901" } }, "ddlBrokerNumber");
            c.Post(new Dictionary<string, string> { { "txtGALDARIONumber", "6000901" }, { "btnSearch", "Search" } });
            Assert.Contains("6000901", c.Html);
            c.Post(new Dictionary<string, string>
            {
                { "chkPedimento", "on" }, { "txtPrevalidatorCode", "010" }, { "btnGenerateValidationFile", "Generate" }
            });
            Assert.Contains("DownLoadFile(", c.Html);

            using (var db = new MySqlConnection(SiteFixture.Db))
            {
                db.Open();
                var cmd = new MySqlCommand("SELECT p.PrevalidatorCode, p.NoCertificado, (SELECT COUNT(*) FROM GT_RelatedFilesSAAIM3ToPedimento f" +
                    " WHERE f.IdPrepedimento = 901 AND f.FileNameGenerated LIKE 'm3901%') FROM GT_Prepedimento p WHERE p.IdPrepedimento = 901", db);
                using (var r = cmd.ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal("010", r.GetString(0));
                    Assert.Equal("30001000000500003415", r.GetString(1)); // the seeded certificate's serial
                    Assert.True(r.GetInt64(2) >= 1);
                }
            }
        }
    }
}
