// Module 26 (reports and test pages) through the running site: the reports page lists the reports of a module and
// produces the export report from the seeded export pedimentos (through the report stand-in), or says there is nothing
// to report for a pedimento that does not exist; a report scheduled in ScheduleReport is kept with its receivers and listed;
// a report asked on screen is left in the session and shown by Pag_ScreenReport; a report asked as Excel comes out as a
// workbook (the initial inventory report) or is handed to the report stand-in as Excel (the export report); the anual
// report is produced from its layout's data sets; a test page opens for the user its query string names; the INEGI
// complementary report run for exports lists the export pedimentos only. A cargo order's freight counts in the transport
// dashboards; a sale invoice discharged on Pag_DischargeOnline shows in the invoice discharge report.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    /// <summary>
    /// The Site collection hands one SiteFixture to every test here, and xUnit runs members of a
    /// collection one after another, so the tests that write rows (schedules, invoices, tasks, bill
    /// of materials lines) don't overlap on the shared database.
    /// </summary>
    [Collection("Site")]
    public class Module26ReportsTests
    {
        /// <summary>
        /// Each SiteClient in these tests is built from this fixture.
        /// </summary>
        readonly SiteFixture site;

        /// <summary>
        /// xUnit supplies the collection's single fixture instance through this constructor.
        /// </summary>
        public Module26ReportsTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Opens a new connection to SiteFixture.Db for every call and returns ExecuteScalar's
        /// result: the first column of the first row, or null when nothing comes back. Tests also
        /// send DELETE and INSERT through it and ignore the result. When several statements are
        /// sent, as in the scheduled-report test, the value comes from the first statement that
        /// yields rows.
        /// </summary>
        static object Scalar(string sql)
        {
            using (var cn = new MySqlConnection(SiteFixture.Db))
            {
                cn.Open();
                // The command is disposed on return, then the outer using closes the connection,
                // so no connection outlives a call.
                using (var cmd = new MySqlCommand(sql, cn)) return cmd.ExecuteScalar();
            }
        }

        // Formas/Reportes.aspx with the export module (22) and its export report chosen
        static SiteClient ExportReport(SiteFixture site, string culture = "es-MX")
        {
            // The culture decides how the page reads typed dates, so callers type dates day first
            // under the default es-MX and month first under en-US.
            var c = new SiteClient(site, culture: culture);
            c.Get("/Formas/Reportes.aspx");
            // The module and the report are chosen in separate posts, because the report list only
            // fills once a module is posted. As with every selection change in this file, the
            // list's own name goes as the second argument.
            c.Post(new Dictionary<string, string> { { "cmbModulos", "22" } }, "cmbModulos");
            // Fails here, before any report is generated, if module 22 does not offer the export
            // report.
            Assert.Contains("value=\"rptExportReport\"", c.Html);
            c.Post(new Dictionary<string, string> { { "cmbReportes", "rptExportReport" } }, "cmbReportes");
            return c;
        }

        [Fact]
        public void TheExportReportIsProducedFromTheSeededPedimentos()
        {
            var c = ExportReport(site);
            // Format 0 asks for PDF. The dates are day first because the client is es-MX, and they
            // bracket the seeded export pedimentos.
            c.Post(new Dictionary<string, string> { { "rptExportReport$txtDate", "01/11/2026" }, { "rptExportReport$txtDateEnd", "30/11/2026" },
                { "rblFormatos", "0" }, { "btnGenerar", "Generar" } });
            // The body is checked both as a PDF and for the layout name and the data rows it
            // carries, so one response proves the format, the layout and the query result.
            Assert.StartsWith("%PDF", c.Html);
            Assert.Contains("ExportReport.rpt", c.Html);
            Assert.Contains("<column name=\"pedimento\">6001002</column>", c.Html);
            Assert.Contains("EXP-7002", c.Html);
        }

        [Fact]
        public void TheExportReportReadsTheDatesInTheUsersCulture()
        {
            var c = ExportReport(site, "en-US");
            // The dates are typed month first, as en-US writes them. The first field of the start
            // date is 21, which can only be a day, so the range only makes sense when the page
            // reads dates in the client's culture.
            c.Post(new Dictionary<string, string> { { "rptExportReport$txtPatente", "3420" }, { "rptExportReport$txtDate", "11/21/2026" },
                { "rptExportReport$txtDateEnd", "11/30/2026" }, { "rblFormatos", "0" }, { "btnGenerar", "Generar" } });
            // The patente and the late-month window keep 6001004 and leave out 6001002, which the
            // day-first test at the top finds.
            Assert.Contains("<column name=\"pedimento\">6001004</column>", c.Html);
            Assert.DoesNotContain("6001002", c.Html);
        }

        [Fact]
        public void AnUnknownPedimentoHasNothingToReport()
        {
            var c = ExportReport(site);
            // Only the pedimento is given, with no dates. The message is in Spanish because the
            // client keeps the default es-MX culture.
            c.Post(new Dictionary<string, string> { { "rptExportReport$txtPedimento", "9999999" }, { "rblFormatos", "0" }, { "btnGenerar", "Generar" } });
            Assert.Contains("No hay información para crear el reporte.", c.Html);
        }

        [Fact]
        public void AScheduledReportIsKeptAndListed()
        {
            // Removes every 6:45 schedule left by earlier runs, together with its receivers, so
            // the single-value checks below find just this run's rows. The LEFT JOIN also lets
            // schedules that have no receivers be deleted.
            Scalar("DELETE c, r FROM ST_ScheduledReportConfig c LEFT JOIN ST_ReportReceiver r ON r.IdScheduledReportConfig = c.IdScheduledReportConfig WHERE c.ExecutionHour = 6 AND c.ExecutionMinute = 45");
            var c = new SiteClient(site);
            c.Get("/WEB/Reports/ScheduleReport.aspx");
            // Module and report are posted one at a time, so the report list and then the
            // scheduling fields fill before the schedule is sent.
            c.Post(new Dictionary<string, string> { { "ddlModule", "2" } }, "ddlModule");
            c.Post(new Dictionary<string, string> { { "ddlReport", "3" } }, "ddlReport");
            // Asks for 6:45 in Mexico City time, every 2 days (frequency 1 with txtEachDays 2),
            // attachment option 1, active, with one extra receiver. The start and end dates are
            // typed month first.
            c.Post(new Dictionary<string, string> { { "ddlHours", "6" }, { "ddlMinutes", "45" }, { "ddlTimeZone", "America/Mexico_City" },
                { "dtpStartDate$txtDate", "12/15/2026" }, { "dtpEndDate$txtDate", "12/31/2027" }, { "fqReport$rblFrecuency", "1" },
                { "fqReport$txtEachDays", "2" }, { "rblAttachment", "1" }, { "chkActive", "on" },
                { "txtAdditionalEMails", "aduanas@supplytrack.test" }, { "btnSchedule", "OK" } });
            // Attachment option 1 is stored as "PDF", and txtEachDays becomes EachValue, so
            // EachValue = 2 picks out this schedule.
            Assert.Equal("PDF", Scalar("SELECT AttachmentType FROM ST_ScheduledReportConfig WHERE IdReport = 3 AND ExecutionHour = 6 AND ExecutionMinute = 45 AND EachValue = 2"));
            Assert.Equal("aduanas@supplytrack.test", Scalar("SELECT r.ReceiverEmail FROM ST_ReportReceiver r JOIN ST_ScheduledReportConfig c ON c.IdScheduledReportConfig = r.IdScheduledReportConfig WHERE c.ExecutionHour = 6 AND c.ExecutionMinute = 45"));
            // The list on the same response shows the hour as HH:mm followed by the zone's UTC
            // offset.
            Assert.Contains("06:45(UTC-06:00)", c.Html);
        }

        [Fact]
        public void AReportAskedOnScreenOpensInTheScreenReportPage()
        {
            var c = new SiteClient(site);
            c.Get("/Formas/Reportes.aspx");
            // Module 25 holds report 84, the invoice discharge report. Its date fields sit under
            // rptInvoiceDischarge.
            c.Post(new Dictionary<string, string> { { "cmbModulos", "25" } }, "cmbModulos");
            c.Post(new Dictionary<string, string> { { "cmbReportes", "84" } }, "cmbReportes");
            // Format 4 asks for the report on screen, so the response only points to
            // Pag_ScreenReport.aspx instead of carrying the rows.
            c.Post(new Dictionary<string, string> { { "rptInvoiceDischarge$txtDOFromDate", "01/01/2026" }, { "rptInvoiceDischarge$txtDOToDate", "12/12/2026" },
                { "rblFormatos", "4" }, { "btnGenerar", "Generar" } });
            Assert.Contains("Pag_ScreenReport.aspx", c.Html);
            // The GET must come from the same client c, because the report is held in that
            // client's session.
            c.Get("/Formas/Pag_ScreenReport.aspx");
            Assert.Contains("EXP-901", c.Html);
            Assert.Contains("6000901", c.Html);
        }

        // the location dashboard (MTY01) of February 2025: its billed freight
        static decimal LocationFreight(SiteClient c)
        {
            // Picks February by its Spanish month name and the year, then refreshes the location
            // dashboard.
            c.Get("/WEB/Forms/Pag_TransportLocationAnalysisDashboard.aspx");
            c.Post(new Dictionary<string, string> { { "ddlMonths", "febrero" }, { "txtYear", "2025" }, { "btnUpdate", "OK" } });
            // The regex takes the text of lblTotal up to the next '<'. es-MX parsing reads ',' as
            // the group separator and '.' as the decimal point, so "12,345.00" gives 12345.00. If
            // the label is missing, the match is empty and Parse throws.
            return decimal.Parse(Regex.Match(c.Html, "lblTotal\"[^>]*>([^<]*)<").Groups[1].Value, new CultureInfo("es-MX"));
        }

        [Fact]
        public void ACargoOrdersFreightCountsInTheTransportDashboards()
        {
            var c = new SiteClient(site);
            // The total is read before the order is added, so the check below only needs the
            // difference and still holds with other February freight in the database.
            decimal before = LocationFreight(c);
            // Ticks modulo 100000000 keeps at most eight digits, which makes the order number
            // unlikely to repeat between runs.
            string number = "CO-R26-" + DateTime.Now.Ticks % 100000000;
            c.Get("/WEB/Forms/Pag_CargoOrder.aspx?OperationType=1");
            // Office MTY01 matches the dashboard's location. The order date is typed day first so
            // that it lands in the dashboard's month. The freight is 12345.00.
            c.Post(new Dictionary<string, string> { { "txtOficina", "MTY01" }, { "txtIdOficina", "1" }, { "txtNumeroOrdenCarga", number },
                { "hdnLineaTransporte", "TR902" }, { "txtOperador", "Operador R26" }, { "txtFecha", "10/02/2025 10:00" }, { "ddlTipoFlete", "1" },
                { "ddlTipoTransporte", "1" }, { "ddlMonedaFlete", "1901" }, { "txtCostoFlete", "12345.00" }, { "ddlCargoType", "1" },
                { "rdlFacturarA", "C" }, { "rdlEntregarA", "A" }, { "btnAplicar", "x" } });
            // The stored amount is checked first, so a failure points either to saving the order
            // or to the dashboard.
            Assert.Equal(12345m, Convert.ToDecimal(Scalar("SELECT AmountFreight FROM CargoOrder WHERE CargoOrderNumber = '" + number + "'")));
            // The dashboard total must rise by exactly the new freight.
            Assert.Equal(before + 12345m, LocationFreight(c));
        }

        [Fact]
        public void ASaleInvoiceDischargedOnlineShowsInTheInvoiceDischargeReport()
        {
            // The time to the millisecond makes the invoice number unique within a day.
            string number = "FV-R" + DateTime.Now.ToString("HHmmssfff");
            // The invoice is written straight into the database as a sale ('V') with final
            // destination type 'F'. Its id is then looked up by number, because this INSERT
            // returns nothing through Scalar.
            Scalar("INSERT INTO Factura (NumeroFactura, IdCompania, IdMoneda, Estatus, IdCliente, FechaFactura, Tipo, FinalDestinationType) VALUES ('"
                + number + "', 1, 2, 1, 901, '2026-03-30', 'V', 'F')");
            long invoice = Convert.ToInt64(Scalar("SELECT IdFactura FROM Factura WHERE NumeroFactura = '" + number + "'"));
            // One detail line for part 902 gives the discharge grid something to discharge.
            Scalar("INSERT INTO FacturaDetalle (IdFactura, Item, IdParte, CantidadUMC, IdUMC) VALUES (" + invoice + ", 1, 902, 1, 70703)");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_DischargeOnline.aspx");
            // Searches the invoices whose final destination is foreign, which matches the 'F'
            // stored above.
            c.Post(new Dictionary<string, string> { { "FinalDestination", "rdbFinalDestinationForeign" }, { "btnSearch", "?" } });
            // Finds the grid row whose invoice label shows the new id and keeps its client id, for
            // example "…grdDischargeInvoices_ctl05". Turning '_' into '$' gives the name prefix
            // that the row's posted fields use, such as "…grdDischargeInvoices$ctl05".
            string row = Regex.Match(c.Html, "id=\"([^\"]*grdDischargeInvoices_ctl\\d+)_lblInvoice(?:_\\d+)?\"[^>]*>" + invoice + "<").Groups[1].Value.Replace('_', '$');
            // Ticks that row's discharge box, sets its destiny to F and applies scenario 602.
            c.Post(new Dictionary<string, string> { { row + "$cbDischarge", "on" }, { row + "$rblDestinyType", "F" },
                { "ddlDischargeScenario", "602" }, { "btnDischargeScenario", "OK" } });
            // The invoice's Discharged flag must now be 1.
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT Discharged FROM Factura WHERE IdFactura = " + invoice)));

            c.Get("/Formas/Reportes.aspx");
            c.Post(new Dictionary<string, string> { { "cmbModulos", "25" } }, "cmbModulos");
            c.Post(new Dictionary<string, string> { { "cmbReportes", "84" } }, "cmbReportes");
            // Both bounds are the invoice's own date, typed day first, so the on-screen report
            // covers just that day.
            c.Post(new Dictionary<string, string> { { "rptInvoiceDischarge$txtDOFromDate", "30/03/2026" }, { "rptInvoiceDischarge$txtDOToDate", "30/03/2026" },
                { "rblFormatos", "4" }, { "btnGenerar", "Generar" } });
            c.Get("/Formas/Pag_ScreenReport.aspx");
            Assert.Contains(number, c.Html);
        }

        [Fact]
        public void AReportAskedAsExcelComesOutAsExcel()
        {
            // en-US, so the inventory date is typed month first.
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/Formas/Reportes.aspx");
            c.Post(new Dictionary<string, string> { { "cmbModulos", "23" } }, "cmbModulos");
            c.Post(new Dictionary<string, string> { { "cmbReportes", "rptInitialInventory" } }, "cmbReportes");
            // Format 1 asks for Excel.
            c.Post(new Dictionary<string, string> { { "rptInitialInventory$dtpPaymentDate$txtDate", "11/30/2026" }, { "rblFormatos", "1" }, { "btnGenerar", "Generar" } });
            // An xlsx workbook is a zip archive, so the body starts with the "PK" signature and
            // contains the entry name of its first worksheet.
            Assert.StartsWith("PK", c.Html);
            Assert.Contains("xl/worksheets/sheet1.xml", c.Html);

            // A fresh es-MX client, so the export dates are typed day first.
            c = ExportReport(site);
            c.Post(new Dictionary<string, string> { { "rptExportReport$txtDate", "01/11/2026" }, { "rptExportReport$txtDateEnd", "30/11/2026" },
                { "rblFormatos", "1" }, { "btnGenerar", "Generar" } });
            // The export report goes to the report engine with Excel as its format and still
            // carries the seeded row.
            Assert.Contains("<report format=\"Excel\"", c.Html);
            Assert.Contains("<column name=\"pedimento\">6001002</column>", c.Html);
        }

        [Fact]
        public void TheAnualReportIsProducedFromItsLayout()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Reports/AnualReport.aspx");
            // This page takes the format by name ("PDF") rather than by number.
            c.Post(new Dictionary<string, string> { { "txtFromStatusDate", "01/01/2026" }, { "txtToStatusDate", "12/12/2026" },
                { "rblFormats", "PDF" }, { "btnGenerate", "Generate report" } });
            Assert.Contains("AnualReport.rdlc", c.Html);
            // The response names the layout, one of its data sets and a seeded pedimento read
            // through it.
            Assert.Contains("<table name=\"DataSet24\">", c.Html);
            Assert.Contains("<field name=\"Pediment\">6001002</field>", c.Html);
        }

        [Fact]
        public void ATestPageOpensForTheUserOfItsQueryString()
        {
            var c = new SiteClient(site);
            // The user, password and company site come only from the query string. The process
            // button appearing shows that the page opened for that user.
            c.Get("/Test/TestMilestoneConfig.aspx?login=admin&password=supplytrack&idCompanySite=1");
            Assert.Contains("btnProcess", c.Html);
        }

        [Fact]
        public void TheConsumptionReportOfAnyOriginListsTheSeededConsumption()
        {
            var c = new SiteClient(site);
            // IdReporte in the query string opens report 92 directly, without posting a module
            // first.
            c.Get("/Formas/Reportes.aspx?IdReporte=92");
            // Both the autocomplete's text and its hidden id are filled, as a user's pick would
            // leave them. Format 4 puts the report on screen.
            c.Post(new Dictionary<string, string> { { "rptConsumption$acPart$txtAutoCompleteAdd", "MP-902" }, { "rptConsumption$acPart$hfdId", "902" },
                { "rptConsumption$txtDate", "01/03/2026" }, { "rptConsumption$txtDateEnd", "31/03/2026" }, { "rptConsumption$rblStatus", "0" },
                { "rblFormatos", "4" }, { "btnGenerar", "Generar" } });
            Assert.Contains("Pag_ScreenReport.aspx", c.Html);
            c.Get("/Formas/Pag_ScreenReport.aspx");
            Assert.Contains("MP-902", c.Html);
            Assert.Contains("WO-901", c.Html);
        }

        [Fact]
        public void TheINEGIComplementaryReportIsRunByType()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Reports/INEGIComplementaryReport.aspx");
            Assert.Contains("Exportación", c.Html); // rblType: Importación (1) and Exportación (2), SAT_Pedimento.ClaveTipoOperacion
            // Screen format with type 2 shows the rows in this response.
            c.Post(new Dictionary<string, string> { { "rblFormats", "Screen" }, { "rblType", "2" }, { "btnGenerate", "Generar reporte" } });
            Assert.Contains("6001002", c.Html);       // an export pedimento
            Assert.DoesNotContain("6001001", c.Html); // an import pedimento
        }

        // the report controls no list offered (86, 89, 90, 91, 92) are listed under their control's module, and the reports
        // whose section the filter switch shows and whose values GeneraURL hands (5, 17, 18, 22, 35, 50); each generates
        [Fact]
        public void TheReportsThePageHoldsAreListedUnderTheirModuleAndGenerate()
        {
            var c = new SiteClient(site);
            c.Get("/Formas/Reportes.aspx");
            // Module 14 has to list report 86 by its option text before it is generated as PDF.
            c.Post(new Dictionary<string, string> { { "cmbModulos", "14" } }, "cmbModulos");
            Assert.Contains("value=\"86\">Reporte de compradores</option>", c.Html);
            c.Post(new Dictionary<string, string> { { "cmbReportes", "86" } }, "cmbReportes");
            c.Post(new Dictionary<string, string> { { "rblFormatos", "0" }, { "btnGenerar", "Generar" } });
            Assert.StartsWith("%PDF", c.Html);
            Assert.Contains("BuyersReport.rpt", c.Html);
            Assert.Contains("<column name=\"FTN\">FTN-901</column>", c.Html);

            c = new SiteClient(site);
            c.Get("/Formas/Reportes.aspx");
            // Module 13 holds both 89 and 90; report 89 is run for PT-903 and has to list its
            // material MP-902.
            c.Post(new Dictionary<string, string> { { "cmbModulos", "13" } }, "cmbModulos");
            Assert.Contains("value=\"89\"", c.Html);
            Assert.Contains("value=\"90\"", c.Html);
            c.Post(new Dictionary<string, string> { { "cmbReportes", "89" } }, "cmbReportes");
            c.Post(new Dictionary<string, string> { { "rptMaterialStructure$AutoModel$txtAutoCompleteAdd", "PT-903" },
                { "rptMaterialStructure$AutoModel$hfdId", "903" }, { "rblFormatos", "0" }, { "btnGenerar", "Generar" } });
            Assert.Contains("MaterialStructure.rpt", c.Html);
            Assert.Contains("<column name=\"PartNumber\">MP-902</column>", c.Html);

            c = new SiteClient(site);
            c.Get("/Formas/Reportes.aspx");
            c.Post(new Dictionary<string, string> { { "cmbModulos", "19" } }, "cmbModulos");
            // Module 19 has to offer all four of these reports.
            foreach (string id in new[] { "17", "18", "22", "35" })
                Assert.Contains("value=\"" + id + "\"", c.Html);
            c.Post(new Dictionary<string, string> { { "cmbReportes", "17" } }, "cmbReportes");
            // Report 17's date fields are posted under their own names, with no control prefix.
            c.Post(new Dictionary<string, string> { { "txtInitialDate", "01/03/2026" }, { "txtEndDate", "31/03/2026" },
                { "rblFormatos", "0" }, { "btnGenerar", "Generar" } });
            Assert.StartsWith("%PDF", c.Html);
            Assert.Contains("ReleaseDemandBehavior.rpt", c.Html);
            Assert.Contains("<column name=\"ReleaseNumber\">REL-10821</column>", c.Html);
            Assert.DoesNotContain("REL-53400", c.Html); // a December release, out of the dates typed
        }

        [Fact]
        public void ALineTypedOnTheBillOfMaterialsShowsInTheBillOfMaterialsReport()
        {
            // The bill of materials page's autocomplete fields are posted under this prefix; its
            // buttons and plain fields go by short name.
            const string P = "ctl00$ContentPlaceHolder1$";
            // Removes an earlier TER-300 line under model 24025, so the report shows only the
            // quantity typed here.
            Scalar("DELETE FROM MaterialStructure WHERE IdPartModelParent = 24025 AND IdPartModel = 1003");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_BillOfMaterials.aspx");
            // The model is picked as a postback of the autocomplete itself, with "Select" as the
            // event argument.
            c.Post(new Dictionary<string, string> { { P + "txtModel$txtAutoCompleteAdd", "MOD-A24" }, { P + "txtModel$hfdId", "24025" },
                { "__EVENTARGUMENT", "Select" } }, P + "txtModel");
            // Search, then new child, then apply: each post depends on the page state left by the
            // one before it.
            c.Post(new Dictionary<string, string> { { "btnSearch", "x" } });
            c.Post(new Dictionary<string, string> { { "btnNewChild", "x" } });
            // Adds TER-300 with a required quantity of 6.25, no scrap and no waste.
            c.Post(new Dictionary<string, string> { { P + "txtMaterial$txtAutoCompleteAdd", "TER-300" }, { P + "txtMaterial$hfdId", "1003" },
                { "txtStartDate", "01/02/2026" }, { "txtRequiredQty", "6.25" }, { "txtScrapQty", "0" }, { "txtWasteQty", "0" }, { "btnApply", "x" } });

            c.Get("/Formas/Reportes.aspx");
            c.Post(new Dictionary<string, string> { { "cmbModulos", "13" } }, "cmbModulos");
            c.Post(new Dictionary<string, string> { { "cmbReportes", "90" } }, "cmbReportes");
            // Choosing the by-model option is posted first, so that the model search field
            // appears.
            c.Post(new Dictionary<string, string> { { "rptBillOfMaterialsWithoutWasteScrap$ResultsBy", "rdbModel" } }, "rptBillOfMaterialsWithoutWasteScrap$rdbModel");
            // Read day first, the model date falls one month after the line's start date.
            c.Post(new Dictionary<string, string> { { "rptBillOfMaterialsWithoutWasteScrap$acModel$txtAutoCompleteAdd", "MOD-A24" },
                { "rptBillOfMaterialsWithoutWasteScrap$acModel$hfdId", "24025" }, { "rptBillOfMaterialsWithoutWasteScrap$txtModelDate", "01/03/2026" },
                { "rblFormatos", "4" }, { "btnGenerar", "Generar" } });
            c.Get("/Formas/Pag_ScreenReport.aspx");
            // The row has to show the model, then the material, then any cell, then the required
            // quantity with six decimals (6.25 shown as 6.250000).
            Assert.Matches("MOD-A24</td><td[^>]*>TER-300</td><td[^>]*>[^<]*</td><td[^>]*>6.250000<", c.Html);
        }

        [Fact]
        // a reference picked in a report's search control is kept and filters the report (ClearControls keeps the control
        // the report shows, found by its ClientID, as the page stands on its own): active items of PROV002 only
        public void AReportBySupplierListsOnlyThatSuppliersItems()
        {
            var c = new SiteClient(site);
            c.Get("/Formas/Reportes.aspx");
            c.Post(new Dictionary<string, string> { { "cmbModulos", "19" } }, "cmbModulos");
            c.Post(new Dictionary<string, string> { { "cmbReportes", "22" } }, "cmbReportes");
            // Validating PROV002 must leave it in the search field, checked next, before the
            // report is generated.
            c.Post(new Dictionary<string, string> { { "CtrlActiveItemsSearchSupplierEntity$txtReferenceNumber", "PROV002" },
                { "CtrlActiveItemsSearchSupplierEntity$ValidateButton", "Ok" } });
            Assert.Contains("value=\"PROV002\"", c.Html);
            c.Post(new Dictionary<string, string> { { "rblFormatos", "0" }, { "btnGenerar", "Generar" } });
            Assert.Contains("ActiveItemsBySupplier.rpt", c.Html);
            // The report must hold PROV002's rows and none of PROV001's.
            Assert.Contains("<column name=\"SupplierNumber\">PROV002</column>", c.Html);
            Assert.DoesNotContain("<column name=\"SupplierNumber\">PROV001</column>", c.Html);
        }

        [Fact]
        // a due schedule of the HTS configuration log (no company of the seed uses the interface it reports on, so nothing
        // to mail) run by the task SendScheduledReports, as Pag_TaskEdit adds it and Pag_TaskExecute runs it: logged OK and
        // its next execution set a day later at its time
        public void ADueScheduledReportIsRunByTheTaskSendScheduledReports()
        {
            // Removes a task left by an earlier run, so the IdTask lookup below returns this run's
            // task.
            Scalar("DELETE FROM Tasks WHERE TaskData = 'module 26 reports'");
            // A daily schedule (frequency 1, every 1) for 7:45 UTC, already due one minute ago.
            // LAST_INSERT_ID returns the new id, which the checks below use.
            object id = Scalar("INSERT INTO ST_ScheduledReportConfig (IdReport, IdCompany, Login, ExecutionHour, ExecutionMinute, ExecutionTimeZoneUTC, "
                + "IdReportFrecuency, EachValue, AttachmentType, Active, NextExecutionUTC) VALUES (2, 1, 'admin', 7, 45, 'UTC', 1, 1, 'PDF', 1, UTC_TIMESTAMP() - INTERVAL 1 MINUTE); SELECT LAST_INSERT_ID()");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_TaskEdit.aspx");
            // The task is added through Pag_TaskEdit with a next execution far in the future, so
            // it only runs when Pag_TaskExecute asks for it.
            c.Post(new Dictionary<string, string> { { "valTaskCode", "SendScheduledReports" }, { "valTaskData", "module 26 reports" },
                { "valAdditionAmount$textbox", "1" }, { "valAdditionUnit", "DAY" }, { "valNextExecutionDateUTC$txtDate", "31/12/2030 10:00" },
                { "valRecoverySeconds$textbox", "30" }, { "btnApply", "Aplicar" } });

            // Executes the task right away, by the id found from its TaskData.
            c.Get("/WEB/Forms/Pag_TaskExecute.aspx?IdTask=" + Scalar("SELECT IdTask FROM Tasks WHERE TaskData = 'module 26 reports'"));

            Assert.Contains("Task code: SendScheduledReports", c.Html);
            // Only a finished log entry (with an end time) counts, and it must read OK.
            Assert.Equal("OK", Scalar("SELECT ExecutionResult FROM ST_ScheduledReportLog WHERE IdScheduledReportConfig = " + id + " AND EndExecutionDateUTC IS NOT NULL"));
            // The next execution must now lie in the future while keeping the schedule's 07:45.
            Assert.Equal("07:45", Scalar("SELECT DATE_FORMAT(NextExecutionUTC, '%H:%i') FROM ST_ScheduledReportConfig WHERE IdScheduledReportConfig = " + id + " AND NextExecutionUTC > UTC_TIMESTAMP()"));
        }
    }
}
