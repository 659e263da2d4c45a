// Module 19 (landed cost, accounting, banking and currencies) through the running site: a bank account typed into
// CuentasBancarias is stored and listed, and a customs broker's patent authorized on it in its Autorizaciones popup is
// stored and shown; an account number the company already has gets the page's own message; an exchange rate typed into
// TipoCambio is stored, and one whose dates overlap it is refused with the page's message; a currency factor typed into
// FactorMoneda is the one a pedimento's decrementables take for the currency; the landed cost of the seeded
// purchase invoice AN-1911 (its value and its share of its pedimento's charges) is shown by document and by part; the
// seeded February statement of account 9876543210 is reported by month and its payment of pedimento 6000902 matches the
// pedimento's contributions; the GL batch journal of 27-30 March 2026 lists the paid pedimentos with their patent's
// configured accounts, is refused with the page's message while the export pedimento 6000604 (no configuration) has blank
// accounts, and once they are typed into the grid is produced (the Excel report) and the typed accounts are kept. A
// bank's name and description changed in English in Pop_AddBanks leave its Spanish ones as they were.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    [Collection("Site")]
    public class Module19AccountingTests
    {
        const string AccountsPage = "/Forms/CuentasBancarias.aspx?IdEntidad=1&Master=normal";
        readonly SiteFixture site;

        public Module19AccountingTests(SiteFixture site)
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
        public void ABankAccountIsKeptAndAPatentIsAuthorizedOnIt()
        {
            string number = "77" + (DateTime.Now.Ticks % 100000000).ToString("00000000");
            var c = new SiteClient(site, culture: "en-US");
            c.Get(AccountsPage);
            c.Post(new Dictionary<string, string> { { "cboEstado", "1921" } }, "cboEstado");
            c.Post(new Dictionary<string, string> { { "cboBanco", "1912" }, { "txtSucursal", "Apodaca" }, { "txtNumeroCuenta", number },
                { "txtSWIFT", "BCMRMXMM" }, { "cboCiudad", "1931" }, { "cmbMoneda", "1902" }, { "ddlDay", "5" },
                { "txtClaveBanco", "012" }, { "btnAplicar", "x" } });
            object id = Scalar("SELECT IdCuenta FROM ST_CuentasBancarias WHERE NumeroCuenta = '" + number + "' AND IdEntidad = 1 AND IdBanco = 1912");
            Assert.NotNull(id);
            Assert.Contains(number, c.Html);
            Assert.Contains("Autorizaciones.aspx?IdCuenta=" + id, c.Html);

            c.Get("/Forms/Autorizaciones.aspx?IdCuenta=" + id);
            Assert.Contains(number, c.Html);
            c.Post(new Dictionary<string, string> { { "cboPatente", "2" }, { "txtFechaInicial", "03/01/2026" }, { "txtFechaFinal", "12/31/2026" },
                { "btnAplicar", "x" } });
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_AutorizacionesCuentasBancarias WHERE IdCuenta = " + id
                + " AND IdPatente = 2 AND FechaInicial = '2026-03-01' AND FechaFinal = '2026-12-31'")));
            string grid = Regex.Match(c.Html, "id=\"[^\"]*grdAutorizaciones\".*?</table>", RegexOptions.Singleline).Value;
            Assert.Contains("1627", grid);
        }

        [Fact]
        public void AnAccountNumberAlreadyRegisteredGetsThePagesMessage()
        {
            var c = new SiteClient(site);
            c.Get(AccountsPage);
            c.Post(new Dictionary<string, string> { { "cboBanco", "1911" }, { "txtSucursal", "Monterrey Centro" }, { "txtNumeroCuenta", "0123456789" },
                { "cmbMoneda", "1901" }, { "btnAplicar", "x" } });
            Assert.Matches("lblerrorcuentaduplicada\"[^>]*>[^<]*0123456789", c.Html);
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_CuentasBancarias WHERE NumeroCuenta = '0123456789'")));
        }

        [Fact]
        public void AnExchangeRateIsStoredAndAnOverlappingOneIsRefused()
        {
            int year = 2100 + (int)(DateTime.Now.Ticks % 800);
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/Formas/TipoCambio.aspx");
            c.Post(new Dictionary<string, string> { { "cboMonedaOrigen", "1902" }, { "cboMonedaDestino", "1901" }, { "txtFechaInicial", "03/01/" + year },
                { "txtFechaFinal", "03/31/" + year }, { "txtTipoCambio", "17.3512" }, { "btnAplicar", "x" } });
            Assert.Equal(17.3512m, Convert.ToDecimal(Scalar("SELECT TipoDeCambio FROM TipoCambio WHERE IdMonedaOrigen = 1902 AND IdMonedaDestino = 1901 "
                + "AND IdCompania IS NULL AND FechaInicial = '" + year + "-03-01'")));

            c.Get("/Formas/TipoCambio.aspx");
            c.Post(new Dictionary<string, string> { { "cboMonedaOrigen", "1902" }, { "cboMonedaDestino", "1901" }, { "txtFechaInicial", "03/15/" + year },
                { "txtFechaFinal", "04/15/" + year }, { "txtTipoCambio", "17.40" }, { "btnAplicar", "x" } });
            Assert.Matches("ValidationSummary\"[^>]*>\\s*<ul><li>[^<]+</li>", c.Html);
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM TipoCambio WHERE IdMonedaOrigen = 1902 AND YEAR(FechaInicial) = " + year)));
        }

        [Fact]
        public void ACurrencyFactorTypedInFactorMonedaIsTheOneTheInvoicesRead()
        {
            string today = DateTime.Today.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/Formas/FactorMoneda.aspx");
            c.Post(new Dictionary<string, string> { { "cboMoneda", "1902" }, { "txtFactor", "1.0123" }, { "txtFechaInicial", today },
                { "txtFechaFinal", today }, { "btnAplicar", "x" } });
            object id = Scalar("SELECT IdFactorMoneda FROM GT_FactorMoneda WHERE IdMoneda = 1902 AND Factor = 1.0123 AND FechaInicial = CURDATE()");
            Assert.NotNull(id);
            try
            {
                // the dollar of the invoices' currencies (CatCurrency 1902) takes it in the decrementables of a pedimento
                c.Get("/Formas/Decrementables.aspx?IdPrepedimento=604");
                c.Post(new Dictionary<string, string> { { "cmbCurrency", "1902" } }, "cmbCurrency");
                Assert.Matches("value=\"1.012300\" name=\"txtCurrencyConversion\"", c.Html);
            }
            finally
            {
                Scalar("DELETE FROM GT_FactorMoneda WHERE IdFactorMoneda = " + id);
            }
        }

        [Fact]
        public void TheLandedCostOfAnInvoiceIsShownByDocumentAndByPart()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pop_LandedCost.aspx?IdInvoice=1911");
            Assert.Contains("AN-1911", c.Html);
            Assert.Contains("POL-1911", c.Html);
            Assert.Contains("84.71", c.Html);      // the insurance's share by value: 120 x 1,500 / 2,125
            Assert.Contains("2,241.18", c.Html);   // the invoice's value and its charges

            c.Post(new Dictionary<string, string> { { "grpLevel", "rdbPartLevel" } });
            Assert.Contains("MP-901", c.Html);
            Assert.Contains("18.67647", c.Html);   // 12.5 plus the line's share of the charges per unit
        }

        [Fact]
        public void ASeededPedimentoPaymentIsConciliatedWithTheBankStatement()
        {
            var c = new SiteClient(site);
            c.Get("/Formas/ConciliacionBancaria.aspx");
            c.Post(new Dictionary<string, string> { { "txtCuenta", "9876543210" }, { "btnConsultarCuenta", "x" } });
            c.Post(new Dictionary<string, string> { { "rblType", "M" }, { "cboMes", "02" }, { "txtA\u00f1o", "2026" }, { "btnReport", "x" } });
            Assert.Contains("25,000.00", c.Html);   // the balance the month opens with
            // the payment's row: its pedimento, and the withdrawal and amount cells the grid's row binding writes
            Assert.Matches("PECE-6000902</td><td>[^<]*</td><td>6000902</td>(?:(?!</tr>).)*lblWithdrawal[^>]*>\\$ 4,800.00<(?:(?!</tr>).)*lblImporte[^>]*>-4800.00<", c.Html);

            c.Get("/WEB/Forms/Pag_BankConciliation.aspx");
            c.Post(new Dictionary<string, string> { { "ddlAccount", "1902" } }, "ddlAccount");
            string file = Regex.Match(c.Html, "__doPostBack\\(&#39;([^&]*lnkFile)&#39;[^>]*>estado-1902-202602").Groups[1].Value;
            c.Post(new Dictionary<string, string>(), file);
            // the withdrawal (not red) and the pedimento's contributions beside it
            Assert.Matches("<td>240</td><td>4800.00</td>.*?6000902</a></span></td><td><span id=\"[^\"]*lblAmount[^\"]*\">4800.00</span>", c.Html);
        }

        [Fact]
        public void TheGLBatchJournalIsProducedWithTheAccountsTypedForAPedimentoWithoutConfiguration()
        {
            const string kept = "DELETE FROM ST_GLBatchJournal WHERE Patente = '3420' AND Pedimento = '6000604'";
            // what is typed for the export pedimento 6000604 (patent 3420 has accounts for its imports only), by grid column
            var accounts = new Dictionary<string, string> { { "12", "ST01" }, { "13", "ST01" }, { "14", "MXN" }, { "15", "100342" },
                { "16", "KR" }, { "17", "510020" }, { "18", "D" }, { "19", "Impuestos de exportación" }, { "20", "210020" }, { "21", "C" },
                { "22", "V0" }, { "23", "CC3000" }, { "24", "IVA0" }, { "25", "D" }, { "26", "S0" } };
            Scalar(kept);
            try
            {
                var c = new SiteClient(site);
                c.Get("/WEB/Forms/Pag_GLBatchJournal.aspx");
                c.Post(new Dictionary<string, string> { { "txtFechaInicial", "27/03/2026" }, { "txtFechaFinal", "30/03/2026" },
                    { "RadioButtonListOption", "1" }, { "btnSearch", "x" } });
                Assert.Contains("value=\"CC2000\"", c.Html);   // the import 6000603 takes patent 3420's configured cost center
                c.Post(new Dictionary<string, string> { { "btnGenerate", "x" } });
                Assert.Contains("Llene los campos vac&#237;os de la tabla.", c.Html);
                Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_GLBatchJournal WHERE Pedimento = '6000604'")));

                var typed = new Dictionary<string, string> { { "btnGenerate", "x" } };
                foreach (Match m in Regex.Matches(c.Html, "name=\"([^\"]*EditableGrid_cell_(\\d+)_\\d+)\" value=\"\""))
                    typed[m.Groups[1].Value] = accounts[m.Groups[2].Value];
                Assert.Equal(15, typed.Count - 1);
                c.Post(typed);
                Assert.Contains("Tipo=GLBJ", c.Url);
                Assert.Contains("<column name=\"Pedimento\">6000604</column>", c.Html);
                Assert.Contains("<column name=\"CostCenter\">CC3000</column>", c.Html);
                Assert.Equal("510020 CC3000 admin", Scalar("SELECT CONCAT_WS(' ', GLAccount1, CostCenter, ReportUser) FROM ST_GLBatchJournal "
                    + "WHERE Patente = '3420' AND Pedimento = '6000604' AND Aduana = '240'"));
            }
            finally
            {
                Scalar(kept);
            }
        }

        [Fact]
        public void AnIncrementableIsDeletedAndThePedimentosTotalsFollow()
        {
            const string kept = "DELETE FROM GT_IncrementablesXPrepedimento WHERE IdPrepedimento = 9002 AND Factura IN ('T19-EMB', 'T19-FLT')";
            Scalar(kept);
            try
            {
                var c = new SiteClient(site);
                c.Get("/Formas/Incrementables.aspx?IdPrepedimento=9002");
                c.Post(new Dictionary<string, string> { { "cboIncrementable", "E" }, { "txtDescripcion", "Tarimas" }, { "txtFactura", "T19-EMB" },
                    { "txtFecha", "10/03/2026" }, { "txtImporte", "2400" }, { "cboMoneda", "1901" }, { "txtFactorMoneda", "0.05" }, { "btnAplicar", "x" } });
                c.Post(new Dictionary<string, string> { { "btnNew", "x" } });
                c.Post(new Dictionary<string, string> { { "cboIncrementable", "F" }, { "txtDescripcion", "Flete terrestre" }, { "txtFactura", "T19-FLT" },
                    { "txtFecha", "11/03/2026" }, { "txtImporte", "850" }, { "cboMoneda", "1902" }, { "txtFactorMoneda", "1" }, { "btnAplicar", "x" } });
                Assert.Contains("<td>T19-EMB</td>", c.Html);
                Assert.Contains("<td>T19-FLT</td>", c.Html);

                // the freight's row is ticked and deleted
                string box = Regex.Match(c.Html, "<td>T19-FLT</td>.*?name=\"([^\"]*chkEliminar)\"", RegexOptions.Singleline).Groups[1].Value;
                c.Post(new Dictionary<string, string> { { box, "on" }, { "btnEliminar", "x" } });
                Assert.DoesNotContain("<td>T19-FLT</td>", c.Html);
                Assert.Contains("<td>T19-EMB</td>", c.Html);
                Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_IncrementablesXPrepedimento WHERE IdPrepedimento = 9002 AND Factura = 'T19-FLT'")));
                // the header keeps the packing's dollars (2,400 x 0.05) and no freight
                Assert.Equal("120.00 -", Scalar("SELECT CONCAT_WS(' ', Embalajes, COALESCE(Fletes, '-')) FROM GT_Prepedimento WHERE IdPrepedimento = 9002"));
            }
            finally
            {
                Scalar(kept);
                Scalar("CALL GT_AplicarIncrementablesXPrepedimentoEnGT_Prepedimento(9002)");
            }
        }

        [Fact]
        public void ABankEditedInEnglishKeepsItsSpanishName()
        {
            const string restore = "UPDATE CatBank SET Name = IF(Culture = 'en', 'BBVA Mexico', 'BBVA México'), "
                + "Description = IF(Culture = 'en', 'BBVA Mexico', 'BBVA México, S.A.') WHERE IdCatalog = 1902";
            try
            {
                var c = new SiteClient(site, culture: "en-US");
                c.Get("/WEB/Forms/Pop_AddBanks.aspx?controlClientId=txtBank");
                Assert.Contains("BBVA Mexico", c.Html);
                c.Post(new Dictionary<string, string> { { "grdBanks", "update|IdCatalog=1902&Name=Bajio+Bank+19&Description=Bajio+Bank+of+Mexico" } });
                Assert.Equal("Bajio Bank 19|Bajio Bank of Mexico", Scalar("SELECT CONCAT(Name, '|', Description) FROM CatBank WHERE IdCatalog = 1902 AND Culture = 'en'"));
                Assert.Equal("BBVA México|BBVA México, S.A.", Scalar("SELECT CONCAT(Name, '|', Description) FROM CatBank WHERE IdCatalog = 1902 AND Culture = 'es'"));
            }
            finally
            {
                Scalar(restore);
            }
        }

        [Fact]
        public void TheStatementOfAccountShowsNoMinusOneForAnEmptyAmount()
        {
            // a statement as Pag_BankConciliation keeps an uploaded one: -1 for the empty withdrawal of a deposit and deposit of a withdrawal
            const string clean = "DELETE FROM ST_BankStatement WHERE IdFile = 19901; DELETE FROM ST_BankStatementFile WHERE IdFile = 19901";
            Scalar(clean);
            try
            {
                Scalar("INSERT INTO ST_BankStatementFile (IdFile, IdAccount, IdCompany, FileName, Login, UploadDate) VALUES (19901, 1902, 1, 'estado-t19.csv', 'admin', NOW());"
                    + "INSERT INTO ST_BankStatement (IdBankStatement, IdFile, OperationDate, Description, Deposits, Withdrawal, Balance) VALUES"
                    + " (19901, 19901, '2026-07-06', 'Deposito T19', 21500.75, -1, 53700.75), (19902, 19901, '2026-07-13', 'Retiro T19', -1, 3890.40, 49810.35)");
                var c = new SiteClient(site);
                c.Get("/Formas/Reportes.aspx?IdReporte=69&AccountNumber=9876543210");
                c.Post(new Dictionary<string, string> { { "txtFechaInicial", "10/07/2026" }, { "txtFechaFinal", "31/07/2026" }, { "rblFormatos", "0" }, { "btnGenerar", "Generar" } });
                Assert.Contains("<column name=\"Concepto\">Retiro T19</column>", c.Html);
                Assert.Contains("<column name=\"Deposito\">0.00</column>", c.Html);
                Assert.DoesNotContain("-1.00", c.Html);
            }
            finally
            {
                Scalar(clean);
            }
        }
    }
}
