// Module 22 (documents, images and record keeping) through the running site: a transfer proof typed into
// Pag_TransferProof is stored and found by Pag_TransferProofSearch; an empty number gets the BLL's own message and a
// customer that issues no transfer proofs is refused; the document manager lists a purchase order's attached files and
// Pag_DownloadFile hands one back.
using System.Collections.Generic;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    [Collection("Site")]
    public class Module22DocumentsTests
    {
        readonly SiteFixture site;

        public Module22DocumentsTests(SiteFixture site)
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

        static string Label(SiteClient c, string id)
        {
            return System.Net.WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Match(c.Html, "id=\"[^\"]*" + id + "\"[^>]*>([^<]*)<").Groups[1].Value);
        }

        // a proof of March 2026 issued on 15/04/2026 to the customer typed (901 issues proofs, 902 does not)
        static SiteClient TypeProof(SiteFixture site, string number, string customer)
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_TransferProof.aspx");
            c.Post(new Dictionary<string, string> { { "txtFolio", number }, { "txtArace", "080" }, { "ddlMonth", "3" }, { "txtYear", "2026" },
                { "txtExpeditionDate", "15/04/2026" }, { "acCustomerReq$txtAutoCompleteAdd", "Cliente" }, { "acCustomerReq$hfdId", customer },
                { "rblType", "O" }, { "btnApply", "OK" } });
            return c;
        }

        [Fact]
        public void ATransferProofIsStoredAndFound()
        {
            Scalar("DELETE FROM ST_TransferProof WHERE Number = 'CTM-T22-001'");
            var c = TypeProof(site, "CTM-T22-001", "901");
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_TransferProof WHERE Number = 'CTM-T22-001' AND IdCustomer = 901 AND PeriodStartDate = '2026-03-01' AND PeriodEndDate = '2026-03-31'")));
            Assert.Contains("IdTransferProof=", c.Url);
            Assert.Contains("value=\"CTM-T22-001\"", c.Html);

            var s = new SiteClient(site);
            s.Get("/WEB/Forms/Pag_TransferProofSearch.aspx");
            s.Post(new Dictionary<string, string> { { "txtFolio", "CTM-T22" }, { "btnSearch", "OK" } });
            Assert.Contains(">CTM-T22-001</a>", s.Html);
            Assert.Contains("Cliente Norte", System.Net.WebUtility.HtmlDecode(s.Html));
        }

        [Fact]
        public void AnEmptyNumberGetsThePagesMessage()
        {
            long before = System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_TransferProof"));
            var c = TypeProof(site, "", "901");
            Assert.Equal("Validar número vacío excepción", Label(c, "lblMessageError"));
            Assert.Equal(before, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_TransferProof")));
        }

        [Fact]
        public void ACustomerThatIssuesNoProofsIsRefused()
        {
            var c = TypeProof(site, "CTM-T22-902", "902");
            Assert.NotEqual("", Label(c, "lblMessageError"));
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_TransferProof WHERE Number = 'CTM-T22-902'")));
        }

        [Fact]
        public void TheDocumentManagerListsAnOrdersFilesAndOneIsDownloaded()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_DocumentManager.aspx");
            c.Post(new Dictionary<string, string> { { "ddlDocType", "POR" } }, "ddlDocType");
            c.Post(new Dictionary<string, string> { { "acPurchaseOrder$txtAutoCompleteAdd", "OC-9001" }, { "acPurchaseOrder$hfdId", "9001" },
                { "acPurchaseOrder$hfdName", "OC-9001" }, { "__EVENTARGUMENT", "Select" } }, "ctl00$ContentPlaceHolder1$acPurchaseOrder");
            Assert.Contains("OC-9001-firmada.txt", c.Html);
            Assert.Contains("Pag_DownloadFile.aspx?GUID=c2200000-0000-0000-0000-000000000002", c.Html);

            c.Get("/WEB/Forms/Pag_DownloadFile.aspx?GUID=c2200000-0000-0000-0000-000000000002");
            Assert.Equal("OC-9001 anexo", c.Html);
        }
    }
}
