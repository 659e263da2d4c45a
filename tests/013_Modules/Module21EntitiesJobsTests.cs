// Module 21's other jobs through the running site: a destination typed in a state's city (the country and state chosen
// post back their states and cities) is kept with its names and functions and found by part of its name; a deposit typed
// on a bank account found by its number is kept with the account's balance after it and listed; a supplier found by its
// number is punctuated by hand for a cause; the movement notice transfer report lists the notices of the operation type
// chosen created between the dates given; a location's movement notice data (patent, address type, validity picked in
// its calendars, who prepares it) is kept, shown again and changed; the inspection popup of a location lists the suppliers
// of the part validated, and one is given its inspection frequency; a global insurance keeps the incoterms ticked on it;
// a movement notice a partner sends again under its folio changes and takes out its items by their reference numbers.
using System;
using System.Collections.Generic;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    /// <summary>
    /// Each test drives the running site through a SiteClient that keeps the page state between
    /// posts, and reads the result back through Scalar on its own connection. Tests that create
    /// rows under their own keys delete those rows before the run, and most delete them after it as
    /// well. The supplier test instead bounds its rows by the highest id seen at the start. The
    /// movement notice test skips the page and posts a SOAP envelope straight to the site's
    /// service, sending the same folio twice.
    /// </summary>
    [Collection("Site")]
    public class Module21EntitiesJobsTests
    {
        readonly SiteFixture site;

        public Module21EntitiesJobsTests(SiteFixture site)
        {
            this.site = site;
        }

        static object Scalar(string sql)
        {
            using (var db = new MySqlConnection(SiteFixture.Db))
            {
                db.Open();
                return new MySqlCommand(sql, db).ExecuteScalar();
            }
        }

        [Fact]
        public void DestinationIsKeptInACityAndFound()
        {
            // Function and destination rows are deleted before the port, because both are found by
            // joining on the port row.
            Scalar("DELETE f FROM ST_FuncionesLOCODEXOrigenDestino f JOIN ST_Port p ON p.IdPort = f.IdDestino WHERE p.LOCODE = 'MXT21'");
            Scalar("DELETE d FROM ST_PortDestino d JOIN ST_Port p ON p.IdPort = d.IdPort WHERE p.LOCODE = 'MXT21'");
            Scalar("DELETE FROM ST_Port WHERE LOCODE = 'MXT21'");
            var c = new SiteClient(site);
            c.Get("/Forms/Destinos.aspx");
            // Giving the dropdown as the event target posts it back like a selection change, so
            // the states of country 193 are rendered.
            c.Post(new Dictionary<string, string> { { "cboPais", "193" } }, "cboPais");
            Assert.Contains("Tamaulipas", c.Html);
            c.Post(new Dictionary<string, string> { { "cboEstado", "1921" } }, "cboEstado");
            c.Post(new Dictionary<string, string> { { "cboCiudad", "1931" }, { "txtLOCODE", "MXT21" }, { "txtIATA", "T21" },
                { "txtNombre", "Puerto Prueba T21" }, { "txtName", "Test Port T21" }, { "txtLatitud", "25.5" }, { "txtLongitud", "-100.3" },
                { "chklFuncionesOficiales$0", "1" }, { "chkActivo", "on" }, { "btnAplicar", "x" } });
            // The inner joins count the port only if its destination row and its official function
            // were both stored with it.
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_Port p JOIN ST_PortDestino d ON d.IdPort = p.IdPort" +
                " JOIN ST_FuncionesLOCODEXOrigenDestino f ON f.IdDestino = p.IdPort WHERE p.LOCODE = 'MXT21' AND p.IdCity = 1931" +
                " AND d.IATA = 'T21' AND d.Nombre = 'Puerto Prueba T21' AND f.Codigo = '1' AND f.Oficial = 1")));
            c.Get("/Forms/Destinos.aspx");
            // The search uses only part of the name typed, so it is a partial match.
            c.Post(new Dictionary<string, string> { { "txtNombre", "Prueba T21" }, { "chkActivo", "on" }, { "btnBuscar", "x" } });
            Assert.Contains("MXT21", c.Html);
            Assert.Contains("Monterrey", c.Html);
            // The same three deletes run again at the end, in the same child-first order, so no
            // test port stays behind.
            Scalar("DELETE f FROM ST_FuncionesLOCODEXOrigenDestino f JOIN ST_Port p ON p.IdPort = f.IdDestino WHERE p.LOCODE = 'MXT21'");
            Scalar("DELETE d FROM ST_PortDestino d JOIN ST_Port p ON p.IdPort = d.IdPort WHERE p.LOCODE = 'MXT21'");
            Scalar("DELETE FROM ST_Port WHERE LOCODE = 'MXT21'");
        }

        [Fact]
        public void DepositIsKeptOnAnAccountAndListed()
        {
            Scalar("DELETE FROM ST_Movimiento WHERE Referencia = 'DEP-T21'");
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/Formas/Depositos.aspx");
            // The new form has to be opened, and the account found by its number, before a
            // movement can be applied to it.
            c.Post(new Dictionary<string, string> { { "btnNuevo", "x" } });
            c.Post(new Dictionary<string, string> { { "txtCuenta", "0123456789" }, { "btnConsultarCuenta", "x" } });
            Assert.Contains("Banamex", c.Html);
            c.Post(new Dictionary<string, string> { { "cboTipo", "D" }, { "txtReferencia", "DEP-T21" }, { "txtFecha", "03/05/2026" },
                { "txtHora", "10:30" }, { "txtImporte", "1500.50" }, { "txtConcepto", "Deposito de prueba T21" }, { "btnAplicar", "x" } });
            // Under the en-US culture of this client, 03/05/2026 is March 5. The stored datetime
            // then reads 2026-03-05 10:30:00, on account 1901.
            Assert.Equal("1901/2026-03-05 10:30:00/1500.50", Scalar("SELECT CONCAT(IdCuenta, '/', Fecha, '/', Importe) FROM ST_Movimiento" +
                " WHERE Referencia = 'DEP-T21' AND Tipo = 'D'"));
            Assert.Contains("DEP-T21", c.Html);
            Scalar("DELETE FROM ST_Movimiento WHERE Referencia = 'DEP-T21'");
        }

        [Fact]
        public void SupplierIsPunctuatedByHand()
        {
            // COALESCE gives 0 on an empty table, so any id above last was created by this test.
            long last = Convert.ToInt64(Scalar("SELECT COALESCE(MAX(IdPunctuation), 0) FROM ST_PunctuationEntidad"));
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_PunctuateSupplier.aspx");
            c.Post(new Dictionary<string, string> { { "txtReferenceNumber", "PROV001" }, { "ValidateButton", "Ok" } });
            Assert.Contains("Aceros del Norte", c.Html);
            c.Post(new Dictionary<string, string> { { "ddlCause", "1" }, { "txtComments", "Entrega tardia T21" }, { "btnAddPunctuation", "x" } });
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_PunctuationEntidad WHERE IdPunctuation > " + last +
                " AND IdEntidad = 9001 AND Evento = 'ManualPunctuation' AND ManualCreation = 1")));
            // Every punctuation created after the starting id is removed, not only the one
            // checked.
            Scalar("DELETE FROM ST_PunctuationEntidad WHERE IdPunctuation > " + last);
        }

        [Fact]
        public void TransferReportListsTheNoticesOfTheOperationChosen()
        {
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/WEB/Reports/MovementNoticeReport1.aspx");
            // The dates are month first for the en-US client. The operation type picked decides
            // which notices appear.
            c.Post(new Dictionary<string, string> { { "rblFormats", "PDF" }, { "dtpFechaInicio", "01/01/2026" }, { "dtpFechaFinal", "12/31/2026" },
                { "ddlOperationType", "2101" }, { "btnGenerate", "x" } });
            // The report output names its fields in markup, so the folio is checked as the content
            // of its Folio field.
            Assert.Contains("<field name=\"Folio\">AT-2102</field>", c.Html);
            Assert.DoesNotContain("AT-2101", c.Html);
        }

        [Fact]
        public void LocationMovementNoticeDataIsKeptAndChanged()
        {
            Scalar("DELETE FROM ST_MovementNoticeLocation WHERE IdUbicacion = 2");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_MovementNoticeLocation.aspx?IdLocation=2");
            // The dates here are day first. 01/12/2026 is stored as 2026-12-01, as the check below
            // shows.
            var data = new Dictionary<string, string> { { "ddlPatente", "1" }, { "ddlAddressType", "1" }, { "txtStartDate", "01/12/2026" },
                { "txtEndDate", "28/12/2026" }, { "txtName", "Elaboro T21" }, { "txtCURP", "RUMM800101MNLZRR09" }, { "txtClavePlanta", "PL-T21" },
                { "btnApply", "x" } };
            c.Post(data);
            Assert.Equal("1/1/2026-12-01/2026-12-28/PL-T21", Scalar("SELECT CONCAT(IdPatente, '/', IdAddressType, '/', DATE(StartDateValidity), '/'," +
                " DATE(EndDateValidity), '/', ClavePlanta) FROM ST_MovementNoticeLocation WHERE IdUbicacion = 2 AND NameElaborate = 'Elaboro T21'"));
            c.Get("/WEB/Forms/Pag_MovementNoticeLocation.aspx?IdLocation=2");
            Assert.Contains("Elaboro T21", c.Html);
            data["txtName"] = "Elaboro T21 B";
            c.Post(data);
            // GROUP_CONCAT would list both names if the second apply had added a row. A single
            // name shows it changed the existing one.
            Assert.Equal("Elaboro T21 B", Scalar("SELECT GROUP_CONCAT(NameElaborate) FROM ST_MovementNoticeLocation WHERE IdUbicacion = 2"));
            Scalar("DELETE FROM ST_MovementNoticeLocation WHERE IdUbicacion = 2");
        }

        [Fact]
        public void ThePartValidatedInTheInspectionPopupListsItsSuppliersAndOneIsInspected()
        {
            Scalar("DELETE FROM ST_RelPartLocationSupplier WHERE IdLocation = 9003 AND IdPart = 902");
            var c = new SiteClient(site);
            c.Get("/web/forms/Pop_AddRelLocationPart.aspx?IdLocation=9003");
            // The radio button is given as the event target so the page switches to part mode
            // before the part is validated.
            c.Post(new Dictionary<string, string> { { "rdbParteModelo", "rdbParte" } }, "ctl00$ContentPlaceHolder1$rdbParte");
            c.Post(new Dictionary<string, string> { { "txtNumParteModelo", "MP-902" }, { "btnValidatePartClient", "x" } });
            // The supplier must appear as adjacent cells of the list that the validation rendered.
            Assert.Contains("<td>PROV001</td><td>Aceros del Norte, S.A. de C.V.</td>", c.Html);
            // The frequency is applied to the supplier listed for part 902 at location 9003,
            // checked by supplier 9001 below.
            c.Post(new Dictionary<string, string> { { "txtFrequencyParts", "3" }, { "btnAplicar", "x" } });
            Assert.Equal(3, Convert.ToInt32(Scalar("SELECT Frequency FROM ST_RelPartLocationSupplier WHERE IdLocation = 9003 AND IdPart = 902 AND IdSupplier = 9001")));
            Scalar("DELETE FROM ST_RelPartLocationSupplier WHERE IdLocation = 9003 AND IdPart = 902");
        }

        [Fact]
        public void GlobalInsuranceKeepsTheIncotermsTicked()
        {
            Scalar("DELETE x FROM ST_IncotermXInsurance x JOIN ST_Insurance i ON i.IdInsurance = x.IdInsurance WHERE i.InsuranceNumber = 'POL-G-T21'");
            Scalar("DELETE FROM ST_Insurance WHERE InsuranceNumber = 'POL-G-T21'");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddInsurance.aspx");
            // Posting the type dropdown as the event target renders the fields used by the global
            // type before the supplier is validated.
            c.Post(new Dictionary<string, string> { { "DropDownListInsuranceType", "G" } }, "ctl00$ContentPlaceHolder1$DropDownListInsuranceType");
            c.Post(new Dictionary<string, string> { { "TextBoxSupplier", "ASEG2111" }, { "rblMaterialsInvoiceNationality", "E" },
                { "rblMaterialsInvoiceType", "S" }, { "btnValidateSupplier", "x" } });
            c.Post(new Dictionary<string, string> { { "TextBoxInsuranceNumber", "POL-G-T21" }, { "TextBoxInsuranceDescription", "Poliza global T21" },
                { "TextBoxDateFrom", "01/01/2029" }, { "TextBoxDateTo", "31/12/2029" }, { "rdlAmountType", "P" }, { "TextBoxAmount", "0.5" },
                { "rblMaterialsInvoiceNationality", "E" }, { "rblMaterialsInvoiceType", "S" }, { "ddlCoverage", "false" },
                { "cklIncoterms$0", "27547" }, { "cklIncoterms$2", "27542" }, { "btnApply", "x" } });
            Assert.Equal("27542,27547", Scalar("SELECT GROUP_CONCAT(x.IdIncoterm ORDER BY x.IdIncoterm) FROM ST_IncotermXInsurance x" +
                " JOIN ST_Insurance i ON i.IdInsurance = x.IdInsurance WHERE i.InsuranceNumber = 'POL-G-T21' AND i.InsuranceType = 'G'"));
            Scalar("DELETE x FROM ST_IncotermXInsurance x JOIN ST_Insurance i ON i.IdInsurance = x.IdInsurance WHERE i.InsuranceNumber = 'POL-G-T21'");
            Scalar("DELETE FROM ST_Insurance WHERE InsuranceNumber = 'POL-G-T21'");
        }

        [Fact]
        public void AMovementNoticeSentAgainChangesAndTakesOutItsItemsByTheirReferenceNumbers()
        {
            // The shared FROM tail selects the detail lines of the folio. It is used below for
            // both the DELETE and the SELECTs.
            const string lines = "FROM ST_MovementNoticeDetail d JOIN ST_MovementNotice m ON m.IdMovementNotice = d.IdMovementNotice WHERE m.Folio = '21110021'";
            Scalar("DELETE d " + lines);
            Scalar("DELETE FROM ST_MovementNotice WHERE Folio = '21110021'");
            // Builds the notice with item 1's quantity and item 2's deletion flag, posts it as a
            // SOAP request and returns the response body.
            Func<string, string, string> send = (quantity1, deletion2) =>
            {
                const string ns = "urn:brimelor:MLD.WS.DataTransfer";
                // xmlns="" keeps the notice's own elements out of the service namespace declared
                // on xmlDoc.
                string notice = "<MovementNotice xmlns=\"\"><Header Folio=\"21110021\" MovementNoticeDate=\"2026-12-16\"><OriginLocation Number=\"MTY01\"/>"
                    + "<DestinationLocation Number=\"NLD01\"/><ElaborateBy Name=\"Elaboro T21\"/></Header><Items>"
                    + "<Item ReferenceNumber=\"R-T21-1\" ItemNumber=\"1\" MaterialNumber=\"PN-1001\" UnitOfMeasurement=\"PZ\" Quantity=\"" + quantity1 + "\" DollarsValue=\"100\"/>"
                    + "<Item ReferenceNumber=\"R-T21-2\" ItemNumber=\"2\" MaterialNumber=\"PN-1002\" UnitOfMeasurement=\"PZ\" Quantity=\"20\" DollarsValue=\"50\" DeletionIndicator=\""
                    + deletion2 + "\"/></Items></MovementNotice>";
                var client = new System.Net.WebClient();
                client.Headers["Content-Type"] = "text/xml; charset=utf-8";
                // The SOAPAction value is sent in double quotes, as the header form of SOAP 1.1
                // uses.
                client.Headers["SOAPAction"] = "\"urn:brimelor:MLD.WS\"";
                return client.UploadString(site.BaseUrl + "/Servicios/MovementNotice.asmx", "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope "
                    + "xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><xmlDoc xmlns=\"" + ns + "\">" + notice + "</xmlDoc><login xmlns=\"" + ns
                    + "\">admin</login><password xmlns=\"" + ns + "\">C063C70BEB61708E9C54129EC4ED0762BDCA34B9</password><mails xmlns=\"" + ns + "\"></mails></soap:Body></soap:Envelope>");
            };
            Assert.Contains("<Result>OK</Result>", send("10", "0"));
            // ROUND keeps the decimal quantities stored from showing fraction digits, so 10 reads
            // as 10.
            Assert.Equal("R-T21-1:10,R-T21-2:20", Scalar("SELECT GROUP_CONCAT(CONCAT(d.ReferenceNumber, ':', ROUND(d.Quantity)) ORDER BY d.ReferenceNumber) " + lines));
            Assert.Contains("<Result>OK</Result>", send("15", "1")); // sent again: item 1 changed, item 2 taken out
            // Item 2, sent with DeletionIndicator 1, is gone. Item 1 holds the new quantity under
            // the same reference number.
            Assert.Equal("R-T21-1:15", Scalar("SELECT GROUP_CONCAT(CONCAT(d.ReferenceNumber, ':', ROUND(d.Quantity)) ORDER BY d.ReferenceNumber) " + lines));
        }
    }
}
