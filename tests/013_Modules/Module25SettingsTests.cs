// Module 25 (administration and settings) through the running site: a custom query typed into Pag_CustomQueryEdit is
// saved over the data dictionary's public names and run by Pag_CustomQueryResults, and found again by
// Pag_CustomQuery; a query with an asterisk gets the page's own message and is not saved; a database setting changed in
// Pag_AppSettings is read back by the sign-in (DEV_IP_LIST: an address list without 127.0.0.1 refuses it); a price
// tolerance typed into Pag_CompanySettings is kept by currency and listed, and its quantity tolerance read back; an
// external application and its user are added, changed and deleted in Pag_ExternalApplication (006's object commands).
// Attachment types added one after another in Pag_CompanySettings as relating to invoices are all kept and listed.
// The reports' defaults applied in Pag_CompanySettings are shown selected when the page opens again in English, and
// applying them again as shown keeps them.
using System.Collections.Generic;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    /// <summary>
    /// Each test here drives the site through SiteClient and checks the database with Scalar.
    /// Several tests change the shared Settings row for IdCompany 1 and set it back in a finally
    /// block, so a failed assertion still leaves that row as the other tests expect.
    /// </summary>
    [Collection("Site")]
    public class Module25SettingsTests
    {
        readonly SiteFixture site;

        public Module25SettingsTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Scalar is the same helper as in the module 24 tests: a new connection for each call,
        /// returning the first column of the first row. It is also used for statements whose result
        /// is ignored.
        /// </summary>
        static object Scalar(string sql)
        {
            using (var cn = new MySqlConnection(SiteFixture.Db))
            {
                cn.Open();
                using (var cmd = new MySqlCommand(sql, cn)) return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void ACustomQueryIsSavedRunAndFound()
        {
            // An earlier run's query is removed so that the COUNT of exactly 1 below holds on a
            // rerun.
            Scalar("DELETE FROM ST_CustomQuery WHERE DisplayName = 'Proveedores PROV'");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_CustomQueryEdit.aspx");
            c.Post(new Dictionary<string, string> { { "txtName", "Proveedores PROV" }, { "txtDescription", "Entidades cuyo número empieza con PROV" },
                { "txtSQL", "SELECT Number, Name FROM Companies WHERE Number LIKE 'PROV%'" }, { "btnApply", "Apply" } });
            // After Apply the client ends on the results page, and c.Url carries its Id query
            // string.
            Assert.Contains("Pag_CustomQueryResults.aspx?Id=", c.Url);
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_CustomQuery WHERE DisplayName = 'Proveedores PROV' AND CreatedBy = 'admin'")));
            // The page is HTML-decoded so that the accented and comma-bearing company name
            // compares literally. PROV001 being present and ST001 absent shows the LIKE filter was
            // applied.
            string html = System.Net.WebUtility.HtmlDecode(c.Html);
            Assert.Contains("PROV001", html);
            Assert.Contains("Aceros del Norte, S.A. de C.V.", html);
            Assert.DoesNotContain("ST001", html);

            // The search takes only the partial text PROV and must still find the saved display
            // name.
            c.Get("/WEB/Forms/Pag_CustomQuery.aspx");
            c.Post(new Dictionary<string, string> { { "txtName", "PROV" }, { "btnSearch", "Search" } });
            Assert.Contains("Proveedores PROV", System.Net.WebUtility.HtmlDecode(c.Html));
        }

        [Fact]
        public void AQueryWithAnAsteriskIsRefused()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_CustomQueryEdit.aspx");
            c.Post(new Dictionary<string, string> { { "txtName", "Todo" }, { "txtDescription", "Todas las columnas" },
                { "txtSQL", "SELECT * FROM Companies" }, { "btnApply", "Apply" } });
            Assert.Contains("Pag_CustomQueryEdit.aspx", c.Url);
            // The pattern needs at least one character between the label's opening tag and the
            // next tag, so an empty message fails it.
            Assert.Matches("id=\"[^\"]*lblMsg\"[^>]*>[^<]+<", c.Html);
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_CustomQuery WHERE DisplayName = 'Todo'")));
        }

        [Fact]
        public void ADatabaseSettingIsReadBackByTheSignIn()
        {
            var c = new SiteClient(site);
            try
            {
                c.Get("/WEB/Forms/Pag_AppSettings.aspx");
                // The search, the edit and the update are three postbacks in a row, and each one
                // acts on the page returned by the one before.
                c.Post(new Dictionary<string, string> { { "txtSearch", "DEV_IP" }, { "btnSearch", "Search" } });
                c.Post(new Dictionary<string, string> { { "btnEdit", "Edit" } });
                c.Post(new Dictionary<string, string> { { "txtValue", "10.0.0.9" }, { "btnUpdate", "Update" } });
                Assert.Equal("10.0.0.9", Scalar("SELECT Value FROM AppSettings WHERE [Key] = 'DEV_IP_LIST'"));
                // Spaces are stripped first, so a cell padded around the value still matches.
                Assert.Contains(">10.0.0.9<", c.Html.Replace(" ", ""));

                var other = new SiteClient(site);
                Assert.Contains("/WEB/Public/SignIn.aspx", other.Url); // refused: 127.0.0.1 is not in the list
            }
            finally
            {
                // The list is restored and set active even when an assertion fails, so that later
                // clients can sign in again.
                Scalar("UPDATE AppSettings SET Value = '127.0.0.1', Active = 1 WHERE [Key] = 'DEV_IP_LIST'");
            }
            // This runs only when the try block passed: a fresh client reaching Bienvenida.aspx
            // shows that the restored setting lets the sign-in through.
            Assert.Contains("Bienvenida.aspx", new SiteClient(site).Url);
        }

        [Fact]
        public void ACompanyToleranceIsKeptAndReadBack()
        {
            // Company 1's price tolerances are cleared so that exactly one row exists for the
            // posted currency.
            Scalar("DELETE FROM ST_TolerancePrice WHERE IdCompany = 1");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_CompanySettings.aspx");
            c.Post(new Dictionary<string, string> { { "ddlCurrency", "1902" }, { "txtPriceTolerance", "7.25" }, { "btnApplyTolerances", "" } });
            Assert.Equal(7.25m, System.Convert.ToDecimal(Scalar("SELECT TolerancePriceValue FROM ST_TolerancePrice WHERE IdCompany = 1 AND IdCurrency = 1902")));
            // The listed row shows the value with four decimals, and the next cell shows the
            // currency code USD.
            Assert.Matches(">7\\.2500</td><td>USD<", c.Html);

            c.Post(new Dictionary<string, string> { { "txtQtyTolerance", "4" }, { "btnApplyQuantity", "" } });
            // The page is reopened with a plain Get, so the quantity must come back from storage
            // rather than from the posted form. It is shown as 4.0000, and the alternation accepts
            // the value attribute on either side of the name.
            c.Get("/WEB/Forms/Pag_CompanySettings.aspx");
            Assert.Matches("<input[^>]*value=\"4\\.0000\"[^>]*txtQtyTolerance|<input[^>]*txtQtyTolerance[^>]*value=\"4\\.0000\"", c.Html);
        }

        [Fact]
        public void AnExternalApplicationAndItsUserAreKept()
        {
            // The user row is deleted before the application, since the user carries the
            // application's IdExternalApplication.
            Scalar("DELETE FROM ExternalUser WHERE UserName = 'tms.sur'");
            Scalar("DELETE FROM ExternalApplication WHERE ApplicationID = 'TMS-SUR'");
            // The client runs in en-US culture, which matches the month-first date strings posted
            // to the date boxes below.
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/WEB/Forms/Pag_ExternalApplication.aspx");
            Assert.Contains("ERP-NORTE", c.Html);
            c.Post(new Dictionary<string, string> { { "btnAppNew", "New" } });
            // Applying with only the ID filled in must produce the page's error label and store
            // nothing.
            c.Post(new Dictionary<string, string> { { "txtAppID", "TMS-SUR" }, { "btnAppApply", "Apply" } });
            Assert.Matches("id=\"[^\"]*lblErrorMessage\"[^>]*>[^<]+<", c.Html); // no dates: the page's own message, nothing stored
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ExternalApplication WHERE ApplicationID = 'TMS-SUR'")));

            // The second Apply fills in the rest of the application. Its ID is not posted again,
            // yet the row is found with the ID that was typed first.
            c.Post(new Dictionary<string, string> { { "txtAppName", "TMS del Sur" }, { "txtAppSymKey", "c2VjcmV0by1zdXI=" },
                { "dtpAppStart$txtDate", "02/01/2026" }, { "dtpAppEnd$txtDate", "12/31/2027" }, { "btnAppApply", "Apply" } });
            object id = Scalar("SELECT IdExternalApplication FROM ExternalApplication WHERE ApplicationID = 'TMS-SUR' AND ApplicationName = 'TMS del Sur'");
            Assert.NotNull(id);
            c.Post(new Dictionary<string, string> { { "btnUserNew", "New" } });
            c.Post(new Dictionary<string, string> { { "txtUserName", "tms.sur" }, { "txtUserCode", "sur2026" }, { "ddlUserOwner", "admin" },
                { "dtpUserStart$txtDate", "02/01/2026" }, { "dtpUserEnd$txtDate", "06/30/2027" }, { "btnUserApply", "Apply" } });
            // Compares the boxed id values, so the user must be tied to exactly the application
            // saved above.
            Assert.Equal(id, Scalar("SELECT IdExternalApplication FROM ExternalUser WHERE UserName = 'tms.sur' AND AccessCode = 'sur2026' AND IdUser = 'admin'"));

            // The user is deleted first, then the application is renamed, and then it is deleted;
            // each check reads the table after its step.
            c.Post(new Dictionary<string, string> { { "btnUserDelete", "Delete" } });
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ExternalUser WHERE UserName = 'tms.sur'")));
            c.Post(new Dictionary<string, string> { { "txtAppName", "TMS del Sureste" }, { "btnAppApply", "Apply" } });
            Assert.Equal("TMS del Sureste", Scalar("SELECT ApplicationName FROM ExternalApplication WHERE IdExternalApplication = " + id));
            c.Post(new Dictionary<string, string> { { "btnAppDelete", "Delete" } });
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ExternalApplication WHERE ApplicationID = 'TMS-SUR'")));
            Assert.DoesNotContain("TMS-SUR", c.Html);
        }

        [Fact]
        public void InvoiceAttachmentTypesAreAddedAndListed()
        {
            // The attachment list starts from NULL, so the stored value below depends only on the
            // two types added here.
            Scalar("UPDATE Settings SET AttachmentFileInvoice = NULL WHERE IdCompany = 1");
            try
            {
                var c = new SiteClient(site);
                c.Get("/WEB/Forms/Pag_CompanySettings.aspx");
                // Each type is added in two postbacks: Add AT opens the choice, and Apply AT
                // stores the type picked in ddlAttachmentManager.
                c.Post(new Dictionary<string, string> { { "btnAddAT", "Add AT" } });
                c.Post(new Dictionary<string, string> { { "ddlAttachmentManager", "77" }, { "btnApplyAT", "Apply AT" } }); // Archivo de respuesta de pago
                Assert.Matches("lblAttFI[^>]*>Archivo de respuesta de pago<", c.Html);

                c.Post(new Dictionary<string, string> { { "btnAddAT", "Add AT" } });
                c.Post(new Dictionary<string, string> { { "ddlAttachmentManager", "1" }, { "btnApplyAT", "Apply AT" } }); // Acuse de recibo firmado
                // The list is stored as names joined by commas with a leading comma, in the order
                // added, not as the posted drop-down values.
                Assert.Equal(",PaymentConfirmation,PortEntry", Scalar("SELECT AttachmentFileInvoice FROM Settings WHERE IdCompany = 1"));
                string html = System.Net.WebUtility.HtmlDecode(c.Html);
                Assert.Matches("lblAttFI[^>]*>Archivo de respuesta de pago<", html);
                Assert.Matches("lblAttFI[^>]*>Acuse de recibo firmado<", html);
            }
            finally
            {
                Scalar("UPDATE Settings SET AttachmentFileInvoice = NULL WHERE IdCompany = 1");
            }
        }

        [Fact]
        public void TheReportsDefaultsAreReadBackAndKept()
        {
            // CONCAT_WS skips NULL columns, so any setting left unset would shift the later parts
            // of the string and the comparison would fail.
            const string stored = "SELECT CONCAT_WS('|', DateTypeDefaultPedimentosReport, IntervalDefaultPedimentosReport, IntervalDefaultPurchaseInvoice, " +
                "IntervalDefaultSalesInvoice, IdIntervalContributionsReport, IdIntervalOriginalContributionsreport, ShowMessageOrderReport, " +
                "SignificativeDifferenceLowerLimit, SignificativeDifferenceUpperLimit) FROM Settings WHERE IdCompany = 1";
            // The ticked box is stored as 1, and both limits as plain whole numbers.
            const string expected = "1|3|MesActual|SemanaActual|1|3|1|5|15";
            try
            {
                var c = new SiteClient(site);
                c.Get("/WEB/Forms/Pag_CompanySettings.aspx");
                c.Post(new Dictionary<string, string> { { "ddlTipoFechaReportePedimentos", "1" }, { "ddlIntervaloReportePedimentos", "3" },
                    { "ddlIntervaloCompra", "MesActual" }, { "ddlIntervaloVenta", "SemanaActual" }, { "ddlIntervaloFPContribuciones", "1" },
                    { "ddlIntervalFPOContributions", "3" }, { "ckbShowMessageOrderReport", "on" }, { "txtSignificativeDifferenceLowerLimit", "5" },
                    { "txtSignificativeDifferenceUpperLimit", "15" }, { "btnAplicarConfiguracionReportes", "Aplicar configuracion reportes" } });
                Assert.Equal(expected, Scalar(stored));

                // A separate client in en-US culture reopens the page, so the read-back is checked
                // under English labels.
                var e = new SiteClient(site, culture: "en-US");
                e.Get("/WEB/Forms/Pag_CompanySettings.aspx");
                // Line breaks are removed because the pattern's dot does not match a newline
                // without Singleline.
                string html = e.Html.Replace("\r", "").Replace("\n", "");
                foreach (var pair in new[] { new[] { "ddlTipoFechaReportePedimentos", "1" }, new[] { "ddlIntervaloReportePedimentos", "3" },
                    new[] { "ddlIntervaloCompra", "MesActual" }, new[] { "ddlIntervaloVenta", "SemanaActual" },
                    new[] { "ddlIntervaloFPContribuciones", "1" }, new[] { "ddlIntervalFPOContributions", "3" } })
                    Assert.Matches("<select[^>]*id=\"[^\"]*" + pair[0] + "\"[^>]*>(?:(?!</select>).)*<option[^>]*selected[^>]*value=\"" + pair[1] + "\"", html);
                Assert.Matches("<input[^>]*id=\"[^\"]*ckbShowMessageOrderReport\"[^>]*checked", html);
                Assert.Matches("<input[^>]*value=\"5\"[^>]*txtSignificativeDifferenceLowerLimit|<input[^>]*txtSignificativeDifferenceLowerLimit[^>]*value=\"5\"", html);
                Assert.Matches("<input[^>]*value=\"15\"[^>]*txtSignificativeDifferenceUpperLimit|<input[^>]*txtSignificativeDifferenceUpperLimit[^>]*value=\"15\"", html);

                // Only the button is posted, so whatever the reopened page shows is what gets
                // applied, and the stored string must stay the same.
                e.Post(new Dictionary<string, string> { { "btnAplicarConfiguracionReportes", "Aplicar configuracion reportes" } }); // applied again as shown
                Assert.Equal(expected, Scalar(stored));
            }
            finally
            {
                // The report defaults are set back to NULL, and the checkbox to 0, whether or not
                // the assertions passed.
                Scalar("UPDATE Settings SET DateTypeDefaultPedimentosReport = NULL, IntervalDefaultPedimentosReport = NULL, IntervalDefaultPurchaseInvoice = NULL, " +
                    "IntervalDefaultSalesInvoice = NULL, IdIntervalContributionsReport = NULL, IdIntervalOriginalContributionsreport = NULL, " +
                    "ShowMessageOrderReport = 0, SignificativeDifferenceLowerLimit = NULL, SignificativeDifferenceUpperLimit = NULL WHERE IdCompany = 1");
            }
        }


        // the documentary audit applied in Pag_CompanySettings to a document type's attachment types is kept in the company's
        // settings list, shown ticked on reopening, and an unticked type leaves it (#183 item 4)
        [Fact]
        public void ADocumentaryAuditIsKeptForTheCompanyShownAndTakenOff()
        {
            // Orden de compra (POR, document type 1): 12201 Orden de compra firmada (chlAttachment_0), 12202 Imagen (chlAttachment_1)
            const string audit = "SELECT COALESCE(MAX(IdDocumentaryAudit), 0) FROM ST_DocumentaryAudit WHERE IdDocumentType = 1 AND IdAttachmentType = ";
            // FIND_IN_SET looks for an audit id within the comma-separated DocumentAudit list; {0}
            // is filled in with that id.
            const string kept = "SELECT COUNT(*) FROM Settings WHERE IdCompany = 1 AND FIND_IN_SET({0}, DocumentAudit) > 0";
            // The list as it was is saved here and written back in the finally block.
            object list = Scalar("SELECT DocumentAudit FROM Settings WHERE IdCompany = 1");
            try
            {
                var c = new SiteClient(site);
                c.Get("/WEB/Forms/Pag_CompanySettings.aspx");
                c.Post(new Dictionary<string, string> { { "ddlDocumentType", "POR" } }, "ddlDocumentType");
                Assert.Contains("Orden de compra firmada", c.Html);
                // The two checkbox-list items are posted under their form names with their
                // attachment-type values, then the audit is applied.
                c.Post(new Dictionary<string, string> { { "chlAttachment$0", "12201" }, { "chlAttachment$1", "12202" },
                    { "btnApplyDocumentaryAudit", "Apply" } });
                // The newest audit id is read for each attachment type; COALESCE gives 0 when none
                // exists, which the next assertion rejects.
                long signed = System.Convert.ToInt64(Scalar(audit + "12201")), image = System.Convert.ToInt64(Scalar(audit + "12202"));
                Assert.True(signed > 0 && image > 0);
                Assert.Equal(1L, System.Convert.ToInt64(Scalar(string.Format(kept, signed))));
                Assert.Equal(1L, System.Convert.ToInt64(Scalar(string.Format(kept, image))));

                // The page is reopened and the type chosen again, so the ticks must come from the
                // stored list.
                c.Get("/WEB/Forms/Pag_CompanySettings.aspx");
                c.Post(new Dictionary<string, string> { { "ddlDocumentType", "POR" } }, "ddlDocumentType");
                Assert.Matches("<input[^>]*chlAttachment_0\"[^>]*checked", c.Html);
                Assert.Matches("<input[^>]*chlAttachment_1\"[^>]*checked", c.Html);

                // untick the signed purchase order (a browser does not post an unticked box)
                c.Html = System.Text.RegularExpressions.Regex.Replace(c.Html, "(<input[^>]*chlAttachment_0\"[^>]*?)\\s*checked=\"checked\"", "$1");
                c.Post(new Dictionary<string, string> { { "btnApplyDocumentaryAudit", "Apply" } });
                // Only the signed order's id leaves the list; the image's id stays.
                Assert.Equal(0L, System.Convert.ToInt64(Scalar(string.Format(kept, signed))));
                Assert.Equal(1L, System.Convert.ToInt64(Scalar(string.Format(kept, image))));

                c.Get("/WEB/Forms/Pag_CompanySettings.aspx");
                c.Post(new Dictionary<string, string> { { "ddlDocumentType", "POR" } }, "ddlDocumentType");
                // After reopening, the first box must be unticked and the second still ticked.
                Assert.DoesNotMatch("<input[^>]*chlAttachment_0\"[^>]*checked", c.Html);
                Assert.Matches("<input[^>]*chlAttachment_1\"[^>]*checked", c.Html);
            }
            finally
            {
                using (var cn = new MySqlConnection(SiteFixture.Db))
                {
                    cn.Open();
                    // A single command restores the saved list through a parameter and deletes the
                    // audit rows made for both attachment types.
                    using (var cmd = new MySqlCommand("UPDATE Settings SET DocumentAudit = @list WHERE IdCompany = 1; " +
                        "DELETE FROM ST_DocumentaryAudit WHERE IdDocumentType = 1 AND IdAttachmentType IN (12201, 12202)", cn))
                    {
                        cmd.Parameters.AddWithValue("@list", list);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}
