// Module 06 (IMMEX / Annex 24 discharges) through the running site: an export invoice of ten gabinetes GM-1 (model
// 903, whose bill of materials takes MP-901 and MP-902) is discharged on Pag_DischargeOnline with the scenario
// "Temporales IMMEX" against the seeded temporary import pedimentos, and Pag_DischargesRollback undoes it; a
// destruction whose folio the company already has is refused with the page's own message, and the invoices added to a
// new one are stored with their totals (before, 0); a manual discharge of the
// regularization 6000603 (A3) takes part of a domestic sale's result and is found again; the volume of operations
// (Pag_ReporteVolumetrico) is filtered by the customs office and transport type picked; a discharge's details, an
// original item ticked with its quantity and units, are generated and stored; a discharge whose date is typed as digits
// alone in Pop_AddPrepedimentoDescargos is stored with that date. DischargeReport offers only the format it lists (Text).
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    [Collection("Site")]
    public class Module06DischargesTests
    {
        readonly SiteFixture site;

        public Module06DischargesTests(SiteFixture site)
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

        /// <summary>The rendered name of a control in the grid row that shows the given text in one of its labels.</summary>
        static string RowControl(string html, string grid, string label, string text, string control)
        {
            Match m = Regex.Match(html, "id=\"([^\"]*" + grid + "_ctl\\d+)_" + label + "(?:_\\d+)?\"[^>]*>" + Regex.Escape(text) + "<");
            Assert.True(m.Success, "no row of " + grid + " shows " + text);
            return m.Groups[1].Value.Replace('_', '$') + "$" + control;
        }

        [Fact]
        public void AnExportInvoiceIsDischargedThroughTheBillOfMaterialsAndRolledBack()
        {
            string number = "EXP-T" + DateTime.Now.ToString("HHmmssfff");
            Scalar("INSERT INTO Factura (NumeroFactura, IdCompania, IdMoneda, Estatus, IdCliente, FechaFactura, Tipo, FinalDestinationType) VALUES ('"
                + number + "', 1, 2, 1, 901, '2026-03-30', 'V', 'F')");
            long invoice = Convert.ToInt64(Scalar("SELECT IdFactura FROM Factura WHERE NumeroFactura = '" + number + "'"));
            Scalar("INSERT INTO FacturaDetalle (IdFactura, Item, IdParte, CantidadUMC, IdUMC) VALUES (" + invoice + ", 1, 903, 10, 102)");
            decimal before = Convert.ToDecimal(Scalar("SELECT SUM(SaldoActual) FROM GT_DetallePrepedimento WHERE IdParte = 901"));

            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_DischargeOnline.aspx");
            c.Post(new Dictionary<string, string> { { "FinalDestination", "rdbFinalDestinationForeign" }, { "btnSearch", "?" } });
            Assert.Contains(number, c.Html);
            c.Post(new Dictionary<string, string>
            {
                { RowControl(c.Html, "grdDischargeInvoices", "lblInvoice", invoice.ToString(), "cbDischarge"), "on" },
                { RowControl(c.Html, "grdDischargeInvoices", "lblInvoice", invoice.ToString(), "rblDestinyType"), "F" },
                { "ddlDischargeScenario", "602" }, { "btnDischargeScenario", "OK" }
            });

            // MP-901: 10 models x (2.5 + 0.05 scrap + 0.1 waste) of the BOM, taken from the oldest pedimento with balance
            string results = "FROM ResultDischarge r JOIN FacturaDetalle d ON d.IdDetalleFactura = r.IdOutputInvoiceDetail WHERE d.IdFactura = " + invoice;
            Assert.Equal(2L, Convert.ToInt64(Scalar("SELECT COUNT(*) " + results + " AND r.Rollbacked = 0")));
            decimal taken = Convert.ToDecimal(Scalar("SELECT SUM(r.RequiredQty + r.ScrapQty + r.WasteQty) " + results + " AND r.IdMaterial = 901"));
            Assert.True(taken > 0);
            Assert.Equal(before - taken, Convert.ToDecimal(Scalar("SELECT SUM(SaldoActual) FROM GT_DetallePrepedimento WHERE IdParte = 901")));
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT Discharged FROM Factura WHERE IdFactura = " + invoice)));

            c.Get("/WEB/Forms/Pag_DischargesRollback.aspx");
            c.Post(new Dictionary<string, string> { { "txtInvoiceNumber", number }, { "btnSearch", "?" } });
            Assert.Contains(number, c.Html);
            c.Post(new Dictionary<string, string> { { "chkSelectItem", "on" }, { "btnApplyRollback", "OK" } });
            Assert.Contains(number, c.Html);
            Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) " + results + " AND r.Rollbacked = 0")));
            Assert.Equal(before, Convert.ToDecimal(Scalar("SELECT SUM(SaldoActual) FROM GT_DetallePrepedimento WHERE IdParte = 901")));
            Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT Discharged FROM Factura WHERE IdFactura = " + invoice)));
        }

        [Fact]
        public void EachMaterialOfTheBillOfMaterialsIsTakenOnce()
        {
            string number = "EXP-B" + DateTime.Now.ToString("HHmmssfff");
            Scalar("INSERT INTO Factura (NumeroFactura, IdCompania, IdMoneda, Estatus, IdCliente, FechaFactura, Tipo, FinalDestinationType) VALUES ('"
                + number + "', 1, 2, 1, 901, '2026-03-30', 'V', 'F')");
            long invoice = Convert.ToInt64(Scalar("SELECT IdFactura FROM Factura WHERE NumeroFactura = '" + number + "'"));
            Scalar("INSERT INTO FacturaDetalle (IdFactura, Item, IdParte, CantidadUMC, IdUMC) VALUES (" + invoice + ", 1, 903, 7, 102)");

            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_DischargeOnline.aspx");
            c.Post(new Dictionary<string, string> { { "FinalDestination", "rdbFinalDestinationForeign" }, { "btnSearch", "?" } });
            c.Post(new Dictionary<string, string>
            {
                { RowControl(c.Html, "grdDischargeInvoices", "lblInvoice", invoice.ToString(), "cbDischarge"), "on" },
                { RowControl(c.Html, "grdDischargeInvoices", "lblInvoice", invoice.ToString(), "rblDestinyType"), "F" },
                { "ddlDischargeScenario", "602" }, { "btnDischargeScenario", "OK" }
            });

            // 7 PT-903: MP-901 7 x (2.5 + 0.05 scrap + 0.1 waste), MP-902 7 x (12 + 0.5 scrap), as its bill of materials asks
            string results = "FROM ResultDischarge r JOIN FacturaDetalle d ON d.IdDetalleFactura = r.IdOutputInvoiceDetail WHERE d.IdFactura = " + invoice;
            Assert.Equal("17.500000 0.350000 0.700000", Scalar("SELECT CONCAT_WS(' ', SUM(r.RequiredQty), SUM(r.ScrapQty), SUM(r.WasteQty)) " + results + " AND r.IdMaterial = 901"));
            Assert.Equal("84.000000 3.500000 0.000000", Scalar("SELECT CONCAT_WS(' ', SUM(r.RequiredQty), SUM(r.ScrapQty), SUM(r.WasteQty)) " + results + " AND r.IdMaterial = 902"));
        }

        /// <summary>The rendered name of the grid row whose hidden field holds the value.</summary>
        static string RowOf(string html, string grid, string hidden, string value)
        {
            Match m = Regex.Match(html, "name=\"([^\"]*" + grid + "\\$ctl\\d+)\\$" + hidden + "\" value=\"" + value + "\"");
            Assert.True(m.Success, "no row of " + grid + " holds " + value);
            return m.Groups[1].Value;
        }

        [Fact]
        public void AManualDischargeOfARegularizationIsStoredAndFound()
        {
            // a result of the domestic sale NAC-603 (MP-902 from the pedimento item 904) to regularize
            long result = Convert.ToInt64(Scalar("INSERT INTO ResultDischarge (IdCompany, IdInputCustomsForm, IdInputCustomsFormDetail, "
                + "IdOutputCustomer, IdOutputInvoiceDetail, IdMaterial, IdUnit, PreviousQuantity, RequiredQty, ScrapQty, WasteQty, "
                + "CurrentQuantity, OriginalQuantity, IdOriginalUnit, ModifiedDate, Type) VALUES (1, 902, 904, 901, 603, 902, 102, 10, 2, 0, 0, 8, 2, 102, NOW(), 'O'); SELECT LAST_INSERT_ID()"));
            decimal before = Convert.ToDecimal(Scalar("SELECT SaldoActual FROM GT_DetallePrepedimento WHERE IdDetallePrepedimento = 604"));

            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_DischargeRegularization.aspx");
            c.Post(new Dictionary<string, string> { { "txtRegDocument", "6000603" }, { "txtRegCode", "603" }, { "btnSearch", "?" } });
            var item = new Dictionary<string, string> { { RowOf(c.Html, "grdRegItems", "IdDetallePrepedimento", "604") + "$RegItem", "rbtnSeleccionar" }, { "ResMode", "rdbResModeSales" } };
            c.Post(new Dictionary<string, string>(item) { { "txtResSalesInvoice", "NAC-603" }, { "txtResPart", "MP-902" }, { "btnResSearch", "?" } });
            string row = RowOf(c.Html, "grdResItems", "IdResultDischarge", result.ToString());
            c.Post(new Dictionary<string, string>(item) { { row + "$ckdSeleccionado", "on" }, { row + "$txtCantidadSeleccionada", "1.5" }, { row + "$txtFactor", "1" }, { "btnAplicar", "OK" } });

            Assert.Equal(1.5m, Convert.ToDecimal(Scalar("SELECT SUM(RequiredQty + ScrapQty + WasteQty) FROM ResultDischargeDetail WHERE IdResultDischarge = " + result)));
            Assert.Equal(before - 1.5m, Convert.ToDecimal(Scalar("SELECT SaldoActual FROM GT_DetallePrepedimento WHERE IdDetallePrepedimento = 604")));
            c.Get("/WEB/Forms/Pag_DischargeManual.aspx?Mode=regime");
            c.Post(new Dictionary<string, string> { { "txtPedimento", "6000603" }, { "btnSearch", "?" } });
            Assert.Contains("<td>6000603</td>", c.Html);
        }

        [Fact]
        public void ADestructionWithAFolioTheCompanyHasIsRefused()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_DischargeForDestruction.aspx");
            c.Post(new Dictionary<string, string> { { "txtFolio", "DES-601" }, { "txtDate", "15/03/2026" }, { "btnApply", "OK" } });
            Assert.Contains("Already exists this folio number", c.Html);
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_Destruction WHERE IdCompany = 1 AND Folio = 'DES-601'")));

            // a new folio is stored and found on the search page
            string folio = "DES-T" + DateTime.Now.ToString("HHmmssfff");
            c.Post(new Dictionary<string, string> { { "txtFolio", folio }, { "txtDate", "15/03/2026" }, { "btnApply", "OK" } });
            Assert.Contains("IdDestruction=", c.Url);
            c.Get("/WEB/Forms/Pag_SearchDischargeForDestruction.aspx");
            c.Post(new Dictionary<string, string> { { "txtFolio", folio }, { "btnSearch", "?" } });
            Assert.Contains(folio, c.Html);
            Assert.DoesNotContain("DES-601", c.Html);
        }

        [Fact]
        public void AnInvoiceAddedToADestructionIsStoredWithItsTotal()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_DischargeForDestruction.aspx");
            string folio = "DES-Q" + DateTime.Now.ToString("HHmmssfff");
            c.Post(new Dictionary<string, string> { { "txtFolio", folio }, { "txtDate", "15/03/2026" }, { "btnApply", "OK" } });
            long destruction = Convert.ToInt64(Scalar("SELECT IdDestruction FROM ST_Destruction WHERE IdCompany = 1 AND Folio = '" + folio + "'"));
            // the seeded purchase invoices SCM-1101 (total 1740) and 1203, numbered 1260 (total 1160), picked in the edit row's box
            c.Post(new Dictionary<string, string> { { "txtAutoCompleteAdd", "SCM-1101" }, { "hfdId", "1101" }, { "hfdName", "SCM-1101" }, { "btnAddInvoice", "+" } });
            c.Post(new Dictionary<string, string> { { "txtAutoCompleteAdd", "1260" }, { "hfdId", "1203" }, { "hfdName", "1260" }, { "btnAddInvoice", "+" } });
            string stored = "SELECT Quantity FROM ST_DestructionDetail WHERE IdDestruction = " + destruction + " AND IdInvoice = ";
            Assert.Equal(1740m, Convert.ToDecimal(Scalar(stored + 1101)));
            Assert.Equal(1160m, Convert.ToDecimal(Scalar(stored + 1203)));
            Assert.Matches("1,?740\\.0000", c.Html);
            Assert.Matches("1,?160\\.0000", c.Html);
        }

        [Fact]
        public void TheVolumeOfOperationsIsFilteredByCustomsAndTransport()
        {
            // Pag_ReporteVolumetrico on screen: 2026 with no filter lists the months of the year's pedimentos; with customs
            // "800 / Colombia" and transport "Aéreo", which no 2026 pedimento has, it lists none
            var c = new SiteClient(site);
            var report = new Dictionary<string, string> { { "ddlYear", "2026" }, { "rblFormats", "Screen" }, { "btnGenerate", "Generar" } };
            c.Get("/WEB/Reports/Pag_ReporteVolumetrico.aspx");
            c.Post(report);
            Assert.Matches("id=\"[^\"]*grdCantidadOperaciones\"[^>]*>\\s*<tr>[\\s\\S]*?</tr><tr>\\s*<td>1</td>", c.Html);
            c.Get("/WEB/Reports/Pag_ReporteVolumetrico.aspx");
            c.Post(new Dictionary<string, string>(report) { { "ddlAduana", "10" }, { "ddlTransportType", "210401" } });
            Assert.Contains("selected=\"selected\" value=\"210401\"", c.Html);
            Assert.DoesNotContain("grdCantidadOperaciones", c.Html);
        }

        [Fact]
        public void ADischargesDetailsAreGeneratedAndStored()
        {
            // a discharge (record 512) of the open export pedimento 9002 on the original pedimento 6000902 (patent 3901,
            // aduana 240, clave IN, fraction 73181599) of 100 Kilo (code 1), as Pop_AddPrepedimentoDescargos' new row stores it
            Scalar("DELETE FROM GT_DetallePrepedimento WHERE IdPrepedimentoDescargo IN (SELECT IdPrepedimentoDescargo FROM GT_PrepedimentoDescargo WHERE IdPrepedimento = 9002 AND NumeroPedimentoOriginal = 6000902)");
            Scalar("DELETE FROM GT_PrepedimentoDescargo WHERE IdPrepedimento = 9002 AND NumeroPedimentoOriginal = 6000902");
            Scalar("CALL ST_CreatePedimentoDescargo(9002, '6000902', '3901', '240', 'IN', '2026-02-10', '73181599', 1, 100, NULL, 1, '2026')");
            long descargo = Convert.ToInt64(Scalar("SELECT MAX(IdPrepedimentoDescargo) FROM GT_PrepedimentoDescargo WHERE IdPrepedimento = 9002"));

            // Details: the original item 904 (MP-902) ticked, 25 typed, Kilo as UMC and UMT, Apply
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pop_GenerateDetailsDischarge.aspx?IdPrepedimentoDescargo=" + descargo + "&returnCtlClick=");
            Assert.Contains("MP-902", c.Html);
            string row = RowOf(c.Html, "tblDetalles", "idDetallePrepedimento", "904");
            c.Post(new Dictionary<string, string> { { row + "$chkSelect", "on" }, { row + "$txtCantidadUMC", "25" }, { row + "$cmbUMCPredimento", "10325" },
                { row + "$cmbUMTPredimento", "10325" }, { row + "$cmbPaises", "10325" }, { "btnApply", "Apply" } });

            Assert.DoesNotContain("La fracción real no es válida", c.Html);
            Assert.DoesNotContain("No hay conversión de unidades", c.Html);
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_DetallePrepedimento WHERE IdPrepedimentoDescargo = " + descargo
                + " AND IdPrepedimento = 9002 AND IdDetallePrepedimentoOriginal = 904 AND Fraccion = '73181501' AND Cantidad = 25")));
        }


        [Fact]
        public void ADischargedDestructionIsPrintedWithWhatItTookAndRolledBack()
        {
            // an export invoice of 5 gabinetes GM-1 (model 903: MP-901 2.5 and MP-902 12 a piece), taken by a new destruction
            string number = "EXP-D" + DateTime.Now.ToString("HHmmssfff");
            Scalar("INSERT INTO Factura (NumeroFactura, IdCompania, IdMoneda, Estatus, IdCliente, FechaFactura, Tipo, FinalDestinationType) VALUES ('"
                + number + "', 1, 2, 1, 901, '2026-03-30', 'V', 'F')");
            long invoice = Convert.ToInt64(Scalar("SELECT IdFactura FROM Factura WHERE NumeroFactura = '" + number + "'"));
            Scalar("INSERT INTO FacturaDetalle (IdFactura, Item, IdParte, CantidadUMC, IdUMC) VALUES (" + invoice + ", 1, 903, 5, 102)");

            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_DischargeForDestruction.aspx");
            string folio = "DES-D" + DateTime.Now.ToString("HHmmssfff");
            c.Post(new Dictionary<string, string> { { "txtFolio", folio }, { "txtDate", "30/03/2026" }, { "btnApply", "OK" } });
            long destruction = Convert.ToInt64(Scalar("SELECT IdDestruction FROM ST_Destruction WHERE IdCompany = 1 AND Folio = '" + folio + "'"));
            c.Post(new Dictionary<string, string> { { "txtAutoCompleteAdd", number }, { "hfdId", invoice.ToString() }, { "hfdName", number }, { "btnAddInvoice", "+" } });
            c.Post(new Dictionary<string, string> { { "btnDischarge", "OK" } });

            // the results are the destruction's, and its print (the report's fields, a line each in the
            // PDF) lists what each took: material, pedimento, item, quantities
            string results = "SELECT COUNT(*) FROM ResultDischarge WHERE IdOutputDestruction = " + destruction + " AND Rollbacked = 0";
            Assert.Equal(2L, Convert.ToInt64(Scalar(results)));
            c.Post(new Dictionary<string, string> { { "btnPrint", "P" } });
            Assert.Contains("<field name=\"Material\">MP-901</field>", c.Html);
            Assert.Contains("<field name=\"Material\">MP-902</field>", c.Html);
            Assert.Matches("<field name=\"Pedimento\">\\d+</field>", c.Html);
            Assert.Matches("<field name=\"NumeroPartida\">\\d+</field>", c.Html);
            Assert.Contains("<field name=\"RequiredQty\">12.500000</field>", c.Html);
            Assert.Contains("<field name=\"RequiredQty\">60.000000</field>", c.Html);

            // Pag_ManualRollback: the destruction's folio (type D) undoes them
            c.Get("/WEB/Forms/Pag_ManualRollback.aspx");
            c.Post(new Dictionary<string, string> { { "rdbOperationType", "D" } });
            c.Post(new Dictionary<string, string> { { "txtAutoCompleteAdd", folio }, { "hfdId", destruction.ToString() }, { "hfdName", folio }, { "btnApply", "OK" } });
            Assert.Contains(folio, c.Html);
            Assert.Equal(0L, Convert.ToInt64(Scalar(results)));
        }

        [Fact]
        public void ADischargeWithItsDateTypedAsDigitsIsStoredWithThatDate()
        {
            // Pop_AddPrepedimentoDescargos of pedimento 603: New, the original pedimento 7000138 (patent 3420, aduana 240,
            // clave A3, fraction 72091601, 4 Kilo) with its operation date typed as digits alone (05032026), Add new
            Scalar("DELETE FROM GT_PrepedimentoDescargo WHERE IdPrepedimento = 603 AND NumeroPedimentoOriginal = 7000138");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pop_AddPrepedimentoDescargos.aspx?IdPrepedimento=603");
            c.Post(new Dictionary<string, string> { { "btnNew", "New" } });
            c.Post(new Dictionary<string, string> { { "txtAnioPedimentoN", "2026" }, { "txtNumeroPedimentoN", "7000138" }, { "txtPatenteN", "3420" },
                { "txtAduanaN", "240" }, { "txtClaveN", "A3" }, { "dtpFechaOpN$txtDate", "05032026" }, { "txtHTSCodeN", "72091601" },
                { "ddlUMN", "1" }, { "txtCantidadN", "4" }, { "chkActivoN", "on" }, { "btnAddNew", "Add new" } });

            // stored on 5 March 2026 (as the site's other date boxes read digits typed alone: their 99/99/9999 mask), and listed
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_PrepedimentoDescargo WHERE IdPrepedimento = 603"
                + " AND NumeroPedimentoOriginal = 7000138 AND FechaOperacionOriginal = '2026-03-05'")));
            Assert.Contains("05/03/2026", c.Html);
        }

        // Pag_ManualRollback's choices are captioned with what the code reads each value as (were S, D, E, R and K, R)
        [Fact]
        public void ManualRollbackChoicesAreCaptioned()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_ManualRollback.aspx");
            foreach (var caption in new[] { ">Sistema<", ">Destrucción<", ">Exportación<", ">Regularización<",
                ">Conservar relación de registros<", ">Eliminar relación de registros<" })
                Assert.Contains(caption, c.Html);
            Assert.DoesNotContain(">S</label>", c.Html);
            Assert.DoesNotContain(">K</label>", c.Html);
        }

        // Pag_ManualRollback by system (Sistema, Total, from a date) rolls back only the results of the invoice items a
        // transfer proof settles when "Constancia de transferencia: Con" is chosen, and only the others with "Sin"
        // (SearchSystemRollbackOutputs read the export form's choice alone and took every result)
        [Fact]
        public void ManualRollbackBySystemKeepsToTheTransferProofChosen()
        {
            // two sales invoices of 2031 (no other invoice is dated from then), each with an item not discharged; the
            // first's item is settled by transfer proof CTM-2403-001's line
            string stamp = DateTime.Now.ToString("HHmmssfff");
            var rows = new Dictionary<string, long>();
            foreach (string kind in new[] { "CTM", "SIN" })
            {
                string number = kind + "-R" + stamp;
                Scalar("INSERT INTO Factura (NumeroFactura, IdCompania, IdMoneda, Estatus, IdCliente, FechaFactura, Tipo, FinalDestinationType) VALUES ('"
                    + number + "', 1, 2, 1, 901, '2031-02-10', 'V', 'F')");
                long invoice = Convert.ToInt64(Scalar("SELECT IdFactura FROM Factura WHERE NumeroFactura = '" + number + "'"));
                Scalar("INSERT INTO FacturaDetalle (IdFactura, Item, IdParte, CantidadUMC, IdUMC) VALUES (" + invoice + ", 1, 902, 6, 102)");
                long item = Convert.ToInt64(Scalar("SELECT IdDetalleFactura FROM FacturaDetalle WHERE IdFactura = " + invoice));
                if (kind == "CTM")
                    Scalar("INSERT INTO ST_TransferProofSettling (IdTransferProofDetail, IdInvoiceDetail, SettledQuantity) VALUES (2430, " + item + ", 6)");
                Scalar("INSERT INTO ResultNotDischarge (IdCompany, IdCustomer, IdInvoiceDetail, IdMaterial, IdUnit, Reason, RequiredQty, ScrapQty, WasteQty, Rollbacked, ModifiedDate, Type)"
                    + " VALUES (1, 901, " + item + ", 902, 102, 'Sin saldo', 6, 0, 0, 0, NOW(), 'O')");
                rows[kind] = Convert.ToInt64(Scalar("SELECT MAX(IdRow) FROM ResultNotDischarge WHERE IdInvoiceDetail = " + item));
            }
            Func<string, long> rolledBack = kind => Convert.ToInt64(Scalar("SELECT Rollbacked FROM ResultNotDischarge WHERE IdRow = " + rows[kind]));

            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_ManualRollback.aspx");
            c.Post(new Dictionary<string, string> { { "rdbOperationType", "S" } });
            Assert.Contains("rdblTransferProof", c.Html);
            var typed = new Dictionary<string, string> { { "rbRollbackType", "T" }, { "dpStartDate$txtDate", "01/01/2031" },
                { "rdblExportForm", "A" }, { "rdblTransferProof", "W" }, { "btnApply", "OK" } };
            c.Post(typed);
            Assert.Equal(1L, rolledBack("CTM"));
            Assert.Equal(0L, rolledBack("SIN"));

            c.Get("/WEB/Forms/Pag_ManualRollback.aspx");
            c.Post(new Dictionary<string, string> { { "rdbOperationType", "S" } });
            typed["rdblTransferProof"] = "N";
            c.Post(typed);
            Assert.Equal(1L, rolledBack("SIN"));
        }

        // Pag_DischargesRollback's customer and supplier filters: of two discharged sales invoices, one to customer location
        // CLN01 (1201), the other from supplier location 1203, each filter lists its own only (selectSalesInvoiceDischarged
        // read neither location and listed both)
        [Fact]
        public void TheRollbackSearchKeepsToTheCustomerOrSupplierPicked()
        {
            string stamp = DateTime.Now.ToString("HHmmssfff");
            string toCustomer = "RBC-" + stamp, fromSupplier = "RBS-" + stamp;
            Scalar("INSERT INTO Factura (NumeroFactura, IdCompania, IdMoneda, Estatus, IdCliente, FechaFactura, Tipo, Discharged, FinalDestinationType, IdUbicacionProveedor, IdUbicacionCliente) VALUES ('"
                + toCustomer + "', 1, 2, 1, 901, '2026-03-30', 'V', 1, 'F', 1, 1201), ('" + fromSupplier + "', 1, 2, 1, 901, '2026-03-30', 'V', 1, 'F', 1203, 1)");

            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_DischargesRollback.aspx");
            c.Post(new Dictionary<string, string> { { "txtCustomer$txtAutoCompleteAdd", "CLN01" }, { "txtCustomer$hfdId", "1201" }, { "btnSearch", "?" } });
            Assert.Contains(toCustomer, c.Html);
            Assert.DoesNotContain(fromSupplier, c.Html);

            c.Get("/WEB/Forms/Pag_DischargesRollback.aspx");
            c.Post(new Dictionary<string, string> { { "txtSupplier$txtAutoCompleteAdd", "1203" }, { "txtSupplier$hfdId", "1203" }, { "btnSearch", "?" } });
            Assert.Contains(fromSupplier, c.Html);
            Assert.DoesNotContain(toCustomer, c.Html);
        }

        // DischargeReport lists Text alone: the report frame offers no PDF, Excel or Word (Mono lets a disabled item be picked,
        // and PDF answered "The report format 'PDF' is not available.")
        [Fact]
        public void TheDischargeReportOffersOnlyTheFormatItLists()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Reports/DischargeReport.aspx");
            string formats = Regex.Match(c.Html, "rblFormats\"[^>]*>(.*?)</select>", RegexOptions.Singleline).Groups[1].Value;
            Assert.Contains("value=\"Text\"", formats);
            Assert.Equal(1, Regex.Matches(formats, "<option").Count);
        }

        // A page whose class is a plain System.Web.UI.Page (no SupplyTrackPage) shows a user signed in English its captions in English
        [Fact]
        public void APlainPageShowsTheSignedInUsersLanguage()
        {
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/WEB/Forms/Pag_DischargeRegularization.aspx");
            Assert.Contains("Transfer proof", c.Html);
            Assert.DoesNotContain("Constancia de transferencia", c.Html);
        }
    }
}
