// Module 22 (documents, images and record keeping) through the running site: a transfer proof typed into
// Pag_TransferProof is stored and found by Pag_TransferProofSearch; an empty number gets the BLL's own message and a
// customer that issues no transfer proofs is refused; the document manager lists a purchase order's attached files and
// Pag_DownloadFile hands one back; the progress typed on an instruction of a letter of instructions (RegistrarAvancesCI)
// is stored and shown, a reference document that does not exist gets the page's own message; a letter typed into
// CartaInstrucciones is stored and found by ConsultarCI; the transfer proof report hands a proof's lines, what is pending
// and the invoice that took a line to the report stand-in.
using System.Collections.Generic;
using System.Linq;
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

            c.Get("/WEB/Forms/Pop_DocumentReports.aspx?type=POR&id=9001");
            Assert.Contains("/Formas/ImpresionDocumentos.aspx?Tipo=O&amp;Id=9001", c.Html);
        }
        [Fact]
        public void TheTransferProofReportHandsItsDataToTheReportStandIn()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Reports/TransferProofReport.aspx");
            c.Post(new Dictionary<string, string> { { "txtInitDate", "01/01/2026" }, { "txtEndDate", "02/12/2026" }, { "btnGenerate", "OK" } });
            Assert.Contains("TransferProofReport.rdlc", c.Html);
            Assert.Contains("<field name=\"Folio\">CTM-2026-001</field>", c.Html);
            Assert.Contains("<field name=\"CantidadPendiente\">35.0000</field>", c.Html);
            Assert.Contains("<field name=\"NumeroFactura\">EXP-901</field>", c.Html);
        }

        // the footer row's Agregar link of RegistrarAvancesCI (its name depends on the number of rows)
        static string FooterLink(SiteClient c, string id)
        {
            return System.Text.RegularExpressions.Regex.Match(c.Html, "__doPostBack\\(&#39;([^&]*\\$" + id + ")&#39;|__doPostBack\\('([^']*\\$" + id + ")'").Groups
                .Cast<System.Text.RegularExpressions.Group>().Skip(1).First(g => g.Success).Value;
        }

        [Fact]
        public void AnInstructionsProgressIsRecordedAndShown()
        {
            Scalar("DELETE FROM GT_AvancesXInstruccion WHERE Nota LIKE 'Avance T22%'");
            var c = new SiteClient(site);
            c.Get("/Formas/RegistrarAvancesCI.aspx?IdInstruccion=12203");
            c.Post(new Dictionary<string, string> { { "txtAvanceNuevo", "30" }, { "txtNotaNueva", "Avance T22 caja cargada" },
                { "cboTipoReferenciaNuevo", "O" }, { "txtReferenciaNuevo", "OC-9001" } }, FooterLink(c, "lnkAgregar"));
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_AvancesXInstruccion WHERE IdInstruccion = 12203 AND Avance = 30 AND Nota = 'Avance T22 caja cargada' AND TipoReferencia = 'O' AND IdReferencia = 9001 AND Login = 'admin'")));
            Assert.Equal("P", Scalar("SELECT Estatus FROM GT_Instrucciones WHERE IdInstruccion = 12203"));
            Assert.Contains("Avance T22 caja cargada", c.Html);
            Assert.Contains("OC-9001", c.Html);
        }

        [Fact]
        public void AReferenceThatDoesNotExistGetsThePagesMessage()
        {
            long before = System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_AvancesXInstruccion"));
            var c = new SiteClient(site);
            c.Get("/Formas/RegistrarAvancesCI.aspx?IdInstruccion=12202");
            c.Post(new Dictionary<string, string> { { "txtAvanceNuevo", "10" }, { "txtNotaNueva", "Avance T22 sin factura" },
                { "cboTipoReferenciaNuevo", "F" }, { "txtReferenciaNuevo", "NO-EXISTE-22" } }, FooterLink(c, "lnkAgregar"));
            Assert.Matches("Documento? no existe?s?", c.Html);
            Assert.Equal(before, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_AvancesXInstruccion")));
        }

        [Fact]
        public void ALetterOfInstructionsIsWrittenAndFound()
        {
            Scalar("DELETE FROM GT_Instrucciones WHERE Instruccion = 'Instrucción T22: descargar en el andén 3'");
            var c = new SiteClient(site);
            c.Get("/Formas/CartaInstrucciones.aspx");
            c.Post(new Dictionary<string, string> { { "cboTipoEntidad", "P" } }, "cboTipoEntidad");
            c.Post(new Dictionary<string, string> { { "cboEntidad", "9001" } }, "cboEntidad");
            c.Post(new Dictionary<string, string> { { "cboUbicacion", "9001" } }, "cboUbicacion");
            c.Post(new Dictionary<string, string> { { "cboTipo", "I" }, { "chkEnviar", "on" }, { "txtInstruccionNueva", "Instrucción T22: descargar en el andén 3" } },
                FooterLink(c, "lnkAgregar"));
            object letter = Scalar("SELECT i.IdCartaInstrucciones FROM GT_Instrucciones i WHERE i.Instruccion = 'Instrucción T22: descargar en el andén 3'");
            Assert.NotNull(letter);
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_CartaInstrucciones c JOIN GT_UsuariosXCartaInstrucciones u ON u.IdCartaInstrucciones = c.IdCartaInstrucciones AND u.Login = 'admin' WHERE c.IdCartaInstrucciones = " + letter + " AND c.IdUbicacion = 9001 AND c.Tipo = 'I'")));
            string number = Scalar("SELECT Numero FROM GT_CartaInstrucciones WHERE IdCartaInstrucciones = " + letter).ToString();

            var s = new SiteClient(site);
            s.Get("/Formas/ConsultarCI.aspx");
            s.Post(new Dictionary<string, string> { { "txtNumero", number }, { "btnBuscar", "OK" } });
            Assert.Contains("Instrucción T22: descargar en el andén 3", System.Net.WebUtility.HtmlDecode(s.Html));
            Assert.Contains("CartaInstrucciones.aspx?IdCI=" + letter, s.Html);
        }
    }
}
