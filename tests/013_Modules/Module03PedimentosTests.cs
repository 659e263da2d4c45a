// Module 03 (pedimentos and prepedimentos) through the host: an observation typed into the observations catalogue is
// stored and listed, its empty name gives the page's own message, the pedimentos search finds a seeded pedimento by the
// number typed, the pedimentos and deleted-pedimentos reports list the seeded ones, and an identifier typed on a
// pedimento's header is stored and listed (none chosen gives the page's own message); a new pedimento typed on
// Prepedimento (importer, customs broker, patent, customs office, location, key, number) is stored and found by the search,
// one stored under the English sign-in is reopened with its payment date as typed and saved again, and a remittance
// typed in Prepedimento's remesas row is stored and listed; an invoice found by its number in Pop_AddInvoicesToRemesas
// is put, line by line, into the remittance chosen for it; an invoice typed on a new pedimento shows its lines, the lines
// checked become the pedimento's lines in a partida of their fraction, and the pedimento's contributions computed on
// Prepedimento are listed by partida; a traffic picked in the Numero trafico popup, which lists traffics, shows its
// invoice's lines; a pedimento deleted on Prepedimento (its delete button's postback) is kept as deleted, with its
// invoices given back; a traffic picked on an open pedimento shows the lines of its invoices no other pedimento holds,
// and the items linked to a partida without their Sec kept are listed to unlink, each under its partida's number; a
// consolidated pedimento opened again lists its stored remittances; a partida made from items, edited in
// Pop_PartidasXPedimento (its description and its countries' codes shown), is stored with its items; the remittances
// closed by Close remesa open again on Open remesas after its confirm; a pedimento whose lines come from no invoice line
// (603) closes signed in English, and a closed pedimento opens again on Open pedimento after its confirm; two contributions of
// one tax typed in a pedimento's contributions window are listed once each, and Delete on one removes it and its own rate only.
using System.Collections.Generic;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    /// <summary>
    /// Shares the Site collection's SiteFixture, so these tests run one after another against one
    /// site and database; the tests that close or reopen pedimento 603 put its status back in
    /// finally.
    /// </summary>
    [Collection("Site")]
    public class Module03PedimentosTests
    {
        readonly SiteFixture site;

        public Module03PedimentosTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Opens a new connection per statement and returns the first column of the first row, or
        /// null when no row comes back; inserts, updates and deletes ignore the result.
        /// </summary>
        static object Scalar(string sql)
        {
            using (var cn = new MySqlConnection(SiteFixture.Db))
            {
                cn.Open();
                return new MySqlCommand(sql, cn).ExecuteScalar();
            }
        }

        [Fact]
        public void ObservationTypedIsStoredAndListed()
        {
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/Formas/ConsultaObservaciones.aspx?tipoDocumento=PED");
            // The tick count's digits after the tenth mark the names, so a rerun does not meet the
            // row an earlier run stored.
            string mark = System.DateTime.Now.Ticks.ToString().Substring(10);
            // Both the Spanish name (txtNombre) and the English name (txtName) are typed; the
            // query below expects Nombre stored with the document type from the query string in
            // parentheses, and Name as typed.
            c.Post(new Dictionary<string, string> { { "txtNombre", "Sello roto " + mark }, { "txtName", "Broken seal " + mark },
                { "txtDescripcion", "El sello llegó roto" }, { "txtDescription", "The seal arrived broken" }, { "btnAplicar", "Aplicar" } });
            // The row is counted only in catalogue domain 4 and must carry the Spanish description
            // as typed.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_CATALOGOS WHERE IdDominio = 4 AND Nombre = 'Sello roto "
                + mark + " (PED)' AND Name = 'Broken seal " + mark + "' AND Descripcion = 'El sello llegó roto'")));
            // Reloading must list the English name, since the client is in en-US.
            c.Get("/Formas/ConsultaObservaciones.aspx?tipoDocumento=PED");
            Assert.Contains("Broken seal " + mark, c.Html);
        }

        [Fact]
        public void EmptyObservationNameGivesThePageMessage()
        {
            var c = new SiteClient(site);
            c.Get("/Formas/ConsultaObservaciones.aspx?tipoDocumento=PED");
            // With an empty txtNombre the required validator reqNombre must render in red with its
            // Spanish message; this client sets no culture.
            c.Post(new Dictionary<string, string> { { "txtNombre", "" }, { "txtName", "No name" },
                { "txtDescripcion", "x" }, { "txtDescription", "x" }, { "btnAplicar", "Aplicar" } });
            Assert.Matches("id=\"[^\"]*reqNombre\"[^>]*style=\"color:Red;\">Este campo es obligatorio.", c.Html);
        }

        [Fact]
        public void SearchFindsThePedimentoByNumber()
        {
            var c = new SiteClient(site);
            c.Get("/Formas/ConsultarPrepedimentos.aspx");
            // "Active" is checked as rendered; a browser posts "on" for a checkbox without value
            c.Post(new Dictionary<string, string> { { "txtNumeroPedimento", "6000123" }, { "cheActivo", "on" }, { "btnBuscar", "Buscar" } });
            // The count line, the reference and the link all point to pedimento 9001, and REF-9002
            // is left out.
            Assert.Contains("Registros encontrados: 1", c.Html);
            Assert.Contains("REF-9001", c.Html);
            // The & between query parameters renders as &amp; inside the link's attribute.
            Assert.Contains("Prepedimento.aspx?IdPrepedimento=9001&amp;IdTipoOperacion=1", c.Html);
            Assert.DoesNotContain("REF-9002", c.Html);
        }

        [Fact]
        public void ReportsListTheSeededPedimentos()
        {
            var c = new SiteClient(site);
            // The active report lists 6000123 under its full spaced number; the deleted report
            // lists 6000131 and not 6000123, so each report keeps its own set.
            c.Get("/WEB/Reports/Pag_ReportePedimentos.aspx");
            Assert.Contains("26 24 3420 6000123", c.Html);
            Assert.Contains("6000901", c.Html);
            c.Get("/WEB/Reports/Pag_ReportePedimentosEliminados.aspx");
            Assert.Contains("26 24 3420 6000131", c.Html);
            Assert.DoesNotContain("26 24 3420 6000123", c.Html);
        }

        [Fact]
        public void IdentifierTypedOnThePedimentoIsStoredAndListed()
        {
            // Clears a PO identifier left on pedimento 902, so the count below is exactly one.
            Scalar("DELETE FROM GT_IdentificadoresXPedimento WHERE IdPrepedimento = 902 AND Identificador = 'PO'");
            var c = new SiteClient(site);
            c.Get("/Formas/IdentificadoresXPedimento.aspx?IdPrepedimento=902&Level=Header");
            string mark = "OC-" + System.DateTime.Now.Ticks.ToString().Substring(10);
            // 10303 is the code option the stored row shows as PO; at header level it is stored
            // with IdPartida NULL and Origen F, with the mark in Complemento1.
            c.Post(new Dictionary<string, string> { { "ddlIdentifierCode", "10303" }, { "txtComplemento1", mark }, { "btnApply", "x" } });
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_IdentificadoresXPedimento WHERE IdPrepedimento = 902"
                + " AND IdPartida IS NULL AND Identificador = 'PO' AND Complemento1 = '" + mark + "' AND Origen = 'F'")));
            Assert.Contains(mark, c.Html);
        }

        [Fact]
        public void NoIdentifierChosenGivesThePageMessage()
        {
            var c = new SiteClient(site);
            c.Get("/Formas/IdentificadoresXPedimento.aspx?IdPrepedimento=902&Level=Header");
            // The -1 option means none chosen; either language's message passes, since this client
            // sets no culture.
            c.Post(new Dictionary<string, string> { { "ddlIdentifierCode", "-1" }, { "txtComplemento1", "x" }, { "btnApply", "x" } });
            Assert.Matches("id=\"lblMsg\"[^>]*>(Select the item of the identifier\\.|Seleccione la partida del identificador\\.)<", c.Html);
        }

        [Fact]
        public void NewPedimentoTypedIsStoredAndFound()
        {
            // Adds the tick count modulo 899999 to 6100000, giving a number from 6100000 to
            // 6999998, so runs rarely repeat a pedimento number.
            string number = (6100000 + System.DateTime.Now.Ticks % 899999).ToString();
            var c = new SiteClient(site, culture: "en-US");
            // Nuevo=1 opens an empty header. Each post then fills one field and either presses its
            // validation button or posts its list back, as a browser does: importer, customs
            // broker, patent, goods location, customs office. Only then does btnAplicarEncabezado
            // save the header.
            c.Get("/Formas/Prepedimento.aspx?IdTipoOperacion=1&Consolidado=0&Nuevo=1");
            c.Post(new Dictionary<string, string> { { "txtNumImpoExpo", "ST001" }, { "btnValImpoExpo", "x" } });
            // The broker number is set both in the text box and in its hidden field.
            c.Post(new Dictionary<string, string> { { "txtNumEntidadDespacho", "AA3420" }, { "hdnnumDespacho", "AA3420" }, { "btnValEntidadDespacho", "x" } });
            c.Post(new Dictionary<string, string> { { "cmbPatentes", "9101" } }, "cmbPatentes");
            c.Post(new Dictionary<string, string> { { "txtNumUbicacionMerc", "MTY01" }, { "hdnNumUbicacionMerc", "MTY01" }, { "btnValUbicacionMerc", "x" } });
            c.Post(new Dictionary<string, string> { { "cmbAduanas", "240" } }, "cmbAduanas");
            // Under en-US the payment date is read month first, which the stored FechaPago checked
            // below depends on.
            c.Post(new Dictionary<string, string> { { "cmbClavesPedimentos", "1" }, { "txtNumero", number }, { "txtReferencia", "REF-" + number },
                { "txtFechaPago", "03/11/2026" }, { "txtTipoCambio", "17.25" }, { "btnAplicarEncabezado", "x" } });
            // The stored row ties each typed code to its id: importer ST001 to IdEntidadOperacion
            // 1, broker AA3420 to IdEntidadDespacho 9103, patent option 9101 to Patente 3420.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_Prepedimento WHERE NumeroPedimento = '" + number
                + "' AND Referencia = 'REF-" + number + "' AND IdEntidadOperacion = 1 AND IdEntidadDespacho = 9103 AND Patente = '3420'"
                + " AND ClaveAduana = '240' AND IdClavePedimento = 1 AND TipoOperacion = 1 AND FechaPago = '2026-03-11'")));
            c.Get("/Formas/ConsultarPrepedimentos.aspx");
            c.Post(new Dictionary<string, string> { { "txtNumeroPedimento", number }, { "cheActivo", "on" }, { "btnBuscar", "Buscar" } });
            Assert.Contains("REF-" + number, c.Html);
        }

        [Fact]
        public void PedimentoStoredInEnglishIsSavedAgainWithItsDate()
        {
            // The tick count modulo 99999 added to 6500000 gives a number from 6500000 to 6599998.
            string number = (6500000 + System.DateTime.Now.Ticks % 99999).ToString();
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/Formas/Prepedimento.aspx?IdTipoOperacion=1&Consolidado=0&Nuevo=1");
            c.Post(new Dictionary<string, string> { { "txtNumImpoExpo", "ST001" }, { "btnValImpoExpo", "x" } });
            c.Post(new Dictionary<string, string> { { "txtNumEntidadDespacho", "AA3420" }, { "hdnnumDespacho", "AA3420" }, { "btnValEntidadDespacho", "x" } });
            c.Post(new Dictionary<string, string> { { "cmbPatentes", "9101" } }, "cmbPatentes");
            c.Post(new Dictionary<string, string> { { "txtNumUbicacionMerc", "MTY01" }, { "hdnNumUbicacionMerc", "MTY01" }, { "btnValUbicacionMerc", "x" } });
            c.Post(new Dictionary<string, string> { { "cmbAduanas", "240" } }, "cmbAduanas");
            // The typed day is above 12, so the date can only be read month first, as en-US does.
            c.Post(new Dictionary<string, string> { { "cmbClavesPedimentos", "1" }, { "txtNumero", number }, { "txtReferencia", "REF-" + number },
                { "txtFechaPago", "11/28/2026" }, { "txtTipoCambio", "17.25" }, { "btnAplicarEncabezado", "x" } });
            // The id is found by the number and the month-first stored date, so the first save
            // already read the culture's format.
            string idPrepedimento = Scalar("SELECT IdPrepedimento FROM GT_Prepedimento WHERE NumeroPedimento = '" + number
                + "' AND FechaPago = '2026-11-28'").ToString();
            // reopened, the payment date is shown as typed (the user's culture), and the header saved again keeps it
            c.Get("/Formas/Prepedimento.aspx?IdPrepedimento=" + idPrepedimento + "&IdTipoOperacion=1");
            Assert.Matches("<input[^>]*value=\"11/28/2026\"[^>]*name=\"[^\"]*txtFechaPago\"", c.Html);
            // Only the exchange rate changes on the second save; the date posted back from the box
            // must still be stored the same.
            c.Post(new Dictionary<string, string> { { "txtTipoCambio", "18.5" }, { "btnAplicarEncabezado", "x" } });
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_Prepedimento WHERE IdPrepedimento = " + idPrepedimento
                + " AND FechaPago = '2026-11-28' AND TipoCambio = 18.5")));
        }

        [Fact]
        public void RemittanceTypedOnThePedimentoIsStoredAndListed()
        {
            var c = new SiteClient(site);
            c.Get("/Formas/Prepedimento.aspx?IdPrepedimento=902&IdTipoOperacion=1");
            // btnNewRemesa opens an empty remittance row before its fields can be posted.
            c.Post(new Dictionary<string, string> { { "btnNewRemesa", "x" } });
            // The next number is one above the highest stored for pedimento 902, or 1 when there
            // is none.
            string number = (System.Convert.ToInt64(Scalar("SELECT IFNULL(MAX(Number), 0) FROM GT_Remesa WHERE IdPrepedimento = 902")) + 1).ToString();
            c.Post(new Dictionary<string, string> { { "txtRemesaNumber", number }, { "txtBundles", "5" }, { "txtGrossWeight", "400.5" },
                { "btnUpdateRemesa", "x" } });
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_Remesa WHERE IdPrepedimento = 902 AND Number = " + number
                + " AND Bundles = 5 AND PesoBruto = 400.5")));
            // The saved number must appear in a lblRemesaNumber label of the grid that follows.
            Assert.Matches("id=\"[^\"]*lblRemesaNumber[^\"]*\">" + number + "<", c.Html);
        }

        [Fact]
        public void InvoiceFoundBySearchIsPutIntoTheRemittance()
        {
            // Takes invoice 10321 out of every remittance so both of its lines can be added again.
            Scalar("DELETE FROM GT_RemesaDetail WHERE IdInvoice = 10321");
            // A remittance is created in SQL with the next number and its id read back by that
            // number, giving the popup a target of its own.
            long number = System.Convert.ToInt64(Scalar("SELECT IFNULL(MAX(Number), 0) + 1 FROM GT_Remesa WHERE IdPrepedimento = 902"));
            Scalar("INSERT INTO GT_Remesa (IdPrepedimento, Number, FechaRemesa, UserCreated) VALUES (902, " + number + ", NOW(), 'admin')");
            string idRemesa = Scalar("SELECT MAX(IdRemesa) FROM GT_Remesa WHERE IdPrepedimento = 902 AND Number = " + number).ToString();
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pop_AddInvoicesToRemesas.aspx?IdPrepedimento=902");
            c.Post(new Dictionary<string, string> { { "txtInvoiceNumber", "FAC-10321" }, { "btnSearch", "x" } });
            Assert.Contains("FAC-10321", c.Html);
            var lines = new Dictionary<string, string>();
            // Each invoice line carries a hidden field naming the remittance it goes to; every one
            // is set to the new remittance, and a count of two means one per line.
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(c.Html, "name=\"([^\"]*\\$hdnSelectedIdRemesa)\""))
                lines[m.Groups[1].Value] = idRemesa;
            Assert.Equal(2, lines.Count);
            lines["btnAddAndClose"] = "x";
            c.Post(lines);
            // WindowClose() in the response is the popup closing itself after the add.
            Assert.Contains("WindowClose()", c.Html);
            Assert.Equal(2L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_RemesaDetail WHERE IdRemesa = " + idRemesa
                + " AND IdInvoice = 10321 AND ((IdInvoiceDetail = 10321 AND Quantity = 120) OR (IdInvoiceDetail = 10322 AND Quantity = 800))")));
        }

        [Fact]
        public void InvoiceLinesPickedBecomeThePedimentoPartidas()
        {
            Scalar("DELETE FROM GT_DetallePrepedimento WHERE IdDetalleFactura = 10323");
            string number = (6400000 + System.DateTime.Now.Ticks % 99999).ToString();
            var c = new SiteClient(site);
            c.Get("/Formas/Prepedimento.aspx?IdTipoOperacion=1&Consolidado=0&Nuevo=1");
            c.Post(new Dictionary<string, string> { { "txtNumImpoExpo", "ST001" }, { "btnValImpoExpo", "x" } });
            c.Post(new Dictionary<string, string> { { "txtNumEntidadDespacho", "AA3420" }, { "hdnnumDespacho", "AA3420" }, { "btnValEntidadDespacho", "x" } });
            c.Post(new Dictionary<string, string> { { "cmbPatentes", "9101" } }, "cmbPatentes");
            c.Post(new Dictionary<string, string> { { "txtNumUbicacionMerc", "MTY01" }, { "hdnNumUbicacionMerc", "MTY01" }, { "btnValUbicacionMerc", "x" } });
            c.Post(new Dictionary<string, string> { { "cmbAduanas", "240" } }, "cmbAduanas");
            c.Post(new Dictionary<string, string> { { "cmbClavesPedimentos", "1" }, { "txtNumero", number }, { "txtReferencia", "REF-" + number },
                { "txtFechaPago", "03/11/2026" }, { "txtTipoCambio", "17.25" }, { "btnAplicarEncabezado", "x" } });
            // Validating invoice FAC-10322 lists its lines, among them part MP-901.
            c.Post(new Dictionary<string, string> { { "txtNumeroFactura", "FAC-10322" }, { "btnValFactura", "x" } });
            Assert.Contains("MP-901", c.Html);
            // the line is in the invoice's piece (70703, no customs unit): "Actualizar UMC pedimento" gives its quantity in the
            // pedimento unit picked, the Annex 22 piece (10326) by the general conversion piece -> Pieza; none in the kilo (10325),
            // which no conversion reaches
            System.Func<string> quantity = () => System.Text.RegularExpressions.Regex.Match(System.Text.RegularExpressions.Regex.Match(c.Html,
                "<input[^>]*\\$txtCantidadUMCPedimento\"[^>]*>").Value, "value=\"([^\"]*)\"").Groups[1].Value;
            // The kilo gives 0, then the piece gives 60, and the later pick is the one the line is
            // added with; quantity reads the box from the latest response only.
            c.Post(new Dictionary<string, string> { { "cmbUMCPredimento", "10325" }, { "btnActualizarUMCPedimento", "x" } });
            Assert.Equal("0", quantity());
            c.Post(new Dictionary<string, string> { { "cmbUMCPredimento", "10326" }, { "btnActualizarUMCPedimento", "x" } });
            Assert.Equal("60", quantity());
            // Every line's checkbox is checked and every country list set to 193; two names in all
            // means one line with one of each.
            var lines = new Dictionary<string, string>();
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(c.Html, "name=\"([^\"]*\\$chkDetalleFactura)\""))
                lines[m.Groups[1].Value] = "on";
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(c.Html, "name=\"([^\"]*\\$cmbPaises)\""))
                lines[m.Groups[1].Value] = "193";
            Assert.Equal(2, lines.Count);
            lines["btnAgregarDetalle"] = "x";
            c.Post(lines);
            // The line is stored as a pedimento item of 60 in partida 1, which carries the same
            // 60, unit 10326, fraction 72091601 and country 193.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_DetallePrepedimento d JOIN GT_Prepedimento p ON p.IdPrepedimento = d.IdPrepedimento"
                + " JOIN GT_PartidasXPedimentoSAAIM3 x ON x.IdPartida = d.IdPartida WHERE p.NumeroPedimento = '" + number + "' AND d.IdDetalleFactura = 10323"
                + " AND d.Cantidad = 60 AND x.CantidadUMC = 60 AND x.IdUMC = 10326 AND x.Fraccion = '72091601' AND x.IdPaisOrigenDestino = 193 AND x.NumeroPartida = 1")));
            Assert.Matches(new System.Text.RegularExpressions.Regex("id=\"[^\"]*grdDetalles\".*MP-901", System.Text.RegularExpressions.RegexOptions.Singleline), c.Html);
            // Computing contributions must give exactly one IGI contribution tied to a partida.
            c.Post(new Dictionary<string, string> { { "btnCalcularContribuciones", "x" } });
            string idPrepedimento = Scalar("SELECT IdPrepedimento FROM GT_Prepedimento WHERE NumeroPedimento = '" + number + "'").ToString();
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_ContribucionesXPedimentoSAAIM3 c JOIN GT_Cuotas q ON q.IdCuota = c.IdCuota"
                + " WHERE c.IdPrepedimento = " + idPrepedimento + " AND c.IdPartida IS NOT NULL AND q.Clave = 'IGI'")));
            // The per-partida page must list that contribution by its key IGI.
            c.Get("/Formas/ContribucionesPorPartida.aspx?IdPrepedimento=" + idPrepedimento);
            Assert.Contains(">IGI<", c.Html);
        }

        [Fact]
        public void TrafficPickedInItsPopupShowsItsInvoiceLines()
        {
            // traffic TR-10331 carries FAC-10323 (MP-902), which no pedimento holds
            Scalar("INSERT IGNORE INTO ST_ShipmentTrafico (IdShipmentTrafico, TrackingNumber, IdCompany, OperationType, CreatedDate) VALUES (10331, 'TR-10331', 1, 'I', '2026-03-18')");
            Scalar("INSERT IGNORE INTO ST_InvoiceXShipmentTrafico (IdInvoiceXShipmentTrafico, IdShipmentTrafico, IdInvoice) VALUES (10331, 10331, 10323)");
            var c = new SiteClient(site);
            // Prepedimento's Numero trafico popup, "TR-1033" typed, lists the traffics by number; the one picked is handed back
            c.Get("/Formas/ConsultarTraficosSinPrepedimento.aspx?IdUbicacion=1&Funcion=DesplegarDetalleXTrafico&Trafico=TR-1033&IdTipoOperacion=1&IdPaisOperacion=193&IdUbicacionPedimento=-1");
            Assert.DoesNotContain(">FAC-10323<", c.Html);
            // The traffic's link is a __doPostBack with escaped quotes and an empty argument;
            // posting its target picks it. The answer must call DesplegarDetalleXTrafico with the
            // id and number joined by |.
            c.Post(new Dictionary<string, string>(), System.Text.RegularExpressions.Regex.Match(c.Html, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)\">TR-10331<").Groups[1].Value);
            Assert.Contains("__doPostBack('DesplegarDetalleXTrafico','10331|TR-10331')", c.Html);
            // The pick is then replayed on a new pedimento, after its importer, by posting that
            // event target and argument as the popup's script would.
            c.Get("/Formas/Prepedimento.aspx?IdTipoOperacion=1&Consolidado=0&Nuevo=1");
            c.Post(new Dictionary<string, string> { { "txtNumImpoExpo", "ST001" }, { "btnValImpoExpo", "x" } });
            c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "10331|TR-10331" } }, "DesplegarDetalleXTrafico");
            Assert.Matches("txtNumeroTrafico\"[^>]*value=\"TR-10331\"", c.Html);
            Assert.Contains("MP-902", c.Html);
        }

        [Fact]
        public void TrafficPickedOnAnOpenPedimentoLeavesOutItsInvoiceInAnotherPedimento()
        {
            // TR-0001 carries FAC-9001, which pedimento 6000123 holds (FacturaXPedimento 8001, no location), and FAC-9002 (location 1)
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM FacturaXPedimento WHERE IdFactura = 9001 AND IdPrepedimento = 9001")));
            var c = new SiteClient(site);
            c.Get("/Formas/Prepedimento.aspx?IdPrepedimento=53201&IdTipoOperacion=1");
            // The argument is the traffic's id and number joined by |, the form the popup hands
            // back.
            c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "1|TR-0001" } }, "DesplegarDetalleXTrafico");
            Assert.Matches("txtNumeroTrafico\"[^>]*value=\"TR-0001\"", c.Html);
            // The page must not answer with that message but list FAC-9002, leaving out FAC-9001,
            // which pedimento 6000123 holds.
            Assert.DoesNotContain("afine la b", c.Html);
            Assert.Contains(">FAC-9002<", c.Html);
            Assert.DoesNotContain(">FAC-9001<", c.Html);
        }

        [Fact]
        public void LinkedItemsWithoutTheirSecAreListedToUnlink()
        {
            // item 53201 of pedimento 6053201 is in partida 1 (53201) with no Sec kept, as seeded
            Scalar("UPDATE GT_DetallePrepedimento SET IdPartida = 53201, Sec = NULL, NumeroPartida = 1 WHERE IdDetallePrepedimento = 53201");
            var c = new SiteClient(site);
            // Unlink=1 opens the popup to unlink pedimento 53201's items.
            c.Get("/Web/Forms/Pop_LinkInvoiceImportExport.aspx?Unlink=1&IdPrepedimento=53201");
            Assert.Contains("F-53201", c.Html);
            // The partida list must offer 53201 by its number 1, with invoice F-53201 and 73181599
            // shown.
            Assert.Matches("<option[^>]*value=\"53201\"[^>]*>1</option>", c.Html);
            Assert.Contains("73181599", c.Html);
        }

        [Fact]
        public void PedimentoDeletedOnThePageIsKeptAsDeleted()
        {
            // Pedimento 9095 is recreated with one linked invoice, so the delete always starts
            // from an active pedimento.
            Scalar("DELETE FROM GT_Prepedimento WHERE IdPrepedimento = 9095");
            Scalar("INSERT INTO GT_Prepedimento (IdPrepedimento, IdCompany, TipoOperacion, IdClavePedimento, FechaPresentacion, FechaPago,"
                + " NumeroPedimento, IdAduanaDespacho, ClaveAduana, IdPatente, Patente, Referencia, IdEntidadDespacho, IdRegimen, IdEntidadOperacion)"
                + " VALUES (9095, 1, 1, 1, '2026-03-02', '2026-03-02', '26 24 3420 6009095', 240, '240', 9101, '3420', 'REF-9095', 9103, 7, 1)");
            Scalar("INSERT INTO FacturaXPedimento (IdFactura, IdPrepedimento) VALUES (9095, 9095)");
            var c = new SiteClient(site);
            c.Get("/Formas/Prepedimento.aspx?IdPrepedimento=9095&IdTipoOperacion=1");
            // The delete button renders as a __doPostBack to EliminarPrepedimento with an empty
            // argument; posting that event target does what its click does.
            Assert.Contains("__doPostBack(&#39;EliminarPrepedimento&#39;,&#39;&#39;)", c.Html);
            c.Post(new Dictionary<string, string>(), "EliminarPrepedimento");
            // The answer sends the browser by script to the search page with a message.
            Assert.Contains("location.href='ConsultarPrepedimentos.aspx?Mensaje=", c.Html);
            // Deleting keeps the row, inactive and with a deletion date, and drops its invoice
            // links.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_Prepedimento WHERE IdPrepedimento = 9095 AND Activo = 0"
                + " AND FechaEliminacion IS NOT NULL")));
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM FacturaXPedimento WHERE IdPrepedimento = 9095")));
        }

        [Fact]
        public void ComplementInvoiceIsStoredWithTheStatusTheComplementSets()
        {
            // The highest invoice id before the popup runs lets the queries find only the invoice
            // it creates, or all of them when the table is empty.
            long before = System.Convert.ToInt64(Scalar("SELECT COALESCE(MAX(IdFactura), 0) FROM Factura"));
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pop_ComplementoPrePedimento.aspx?IdPrepedimento=54502");
            // The first grid row's quantity and checkbox are posted by their fixed names.
            c.Post(new Dictionary<string, string> { { "grdDetalles$ctl01$txtQty", "12" }, { "grdDetalles$ctl01$cbSelect", "on" }, { "btnApply", "Apply" } });
            // The newest purchase invoice whose number ends in F-54502 must have Status 3 and
            // Activo 1, which the concat joins as 3 1, and its line must hold the 12 typed.
            Assert.Equal("3 1", System.Convert.ToString(Scalar("SELECT CONCAT(Status, ' ', Activo) FROM Factura WHERE IdFactura > " + before
                + " AND NumeroFactura LIKE '%F-54502' AND Compra = 1 ORDER BY IdFactura DESC LIMIT 1")));
            Assert.Equal(12m, System.Convert.ToDecimal(Scalar("SELECT d.CantidadUMC FROM FacturaDetalle d JOIN Factura f ON f.IdFactura = d.IdFactura"
                + " WHERE f.IdFactura > " + before + " AND f.NumeroFactura LIKE '%F-54502' ORDER BY f.IdFactura DESC LIMIT 1")));
        }

        [Fact]
        public void InvoicesWithoutPedimentoShowEachInvoicesOwnCove()
        {
            var c = new SiteClient(site);
            c.Get("/Formas/ConsultarFacturasSinPrepedimento.aspx?IdUbicacionPedimento=-1&Factura=FAC-9002");
            // FAC-9002's COVE was answered (StatusCOVE 2): its e-document is shown, and no COVE button asks VUCEM again
            Assert.Contains("COVE26A10302", c.Html);
            // A RequestCove call for invoice 9002 would be the button asking again; it must be
            // absent once the COVE is answered.
            Assert.DoesNotContain("RequestCove('9002'", c.Html);
            c.Get("/Formas/ConsultarFacturasSinPrepedimento.aspx?IdUbicacionPedimento=-1&Factura=AN-54300");
            // AN-54300's COVE was never requested: no COVE button with an empty request number
            Assert.Contains("AN-54300", c.Html);
            Assert.DoesNotContain("RequestCove('54300'", c.Html);
        }

        [Fact]
        public void StoredRemittancesAreListedWhenThePedimentoIsOpenedAgain()
        {
            var c = new SiteClient(site);
            c.Get("/Formas/Prepedimento.aspx?IdPrepedimento=53210&IdTipoOperacion=1");
            c.Post(new Dictionary<string, string> { { "btnNewRemesa", "x" } });
            string number = (System.Convert.ToInt64(Scalar("SELECT IFNULL(MAX(Number), 0) FROM GT_Remesa WHERE IdPrepedimento = 53210")) + 1).ToString();
            c.Post(new Dictionary<string, string> { { "txtRemesaNumber", number }, { "txtBundles", "14" }, { "txtGrossWeight", "3250.75" },
                { "btnUpdateRemesa", "x" } });
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_Remesa WHERE IdPrepedimento = 53210 AND Number = " + number
                + " AND Bundles = 14 AND PesoBruto = 3250.75")));
            // Reopening must list both the seeded remittance 1 and the new one, so the grid is
            // filled from the store, not from the postback.
            c.Get("/Formas/Prepedimento.aspx?IdPrepedimento=53210&IdTipoOperacion=1");
            Assert.Matches("id=\"[^\"]*lblRemesaNumber[^\"]*\">1<", c.Html);
            Assert.Matches("id=\"[^\"]*lblRemesaNumber[^\"]*\">" + number + "<", c.Html);
        }


        [Fact]
        public void SeededPedimentoOfPatent3901KeepsItsCustomsOfficeAndExchangeRate()
        {
            var c = new SiteClient(site);
            c.Get("/Formas/Prepedimento.aspx?IdPrepedimento=54501&IdTipoOperacion=1");
            // patent 3901 clears at customs office 240 (GT_AduanasXPatente), where the pedimento is: it is the one selected
            Assert.Matches("<option selected=\"selected\" value=\"240\">240</option>", System.Text.RegularExpressions.Regex.Match(c.Html,
                "name=\"[^\"]*cmbAduanas\".*?</select>", System.Text.RegularExpressions.RegexOptions.Singleline).Value);
            // The rate may render before or after the name attribute, so either order matches;
            // 19.0000 is the stored rate with four decimals.
            Assert.Matches("<input[^>]*name=\"[^\"]*txtTipoCambio\"[^>]*value=\"19.0000\"|value=\"19.0000\"[^>]*name=\"[^\"]*txtTipoCambio\"", c.Html);
            // A new pedimento location and goods location are picked before the save, which must
            // still keep office 240 and rate 19.
            c.Post(new Dictionary<string, string> { { "cmbUbicacionPedimento", "11702" } }, "cmbUbicacionPedimento");
            c.Post(new Dictionary<string, string> { { "txtNumUbicacionMerc", "ALM01" }, { "hdnNumUbicacionMerc", "ALM01" }, { "btnValUbicacionMerc", "x" } });
            c.Post(new Dictionary<string, string> { { "btnAplicarEncabezado", "x" } });
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_Prepedimento WHERE IdPrepedimento = 54501"
                + " AND IdAduanaDespacho = 240 AND ClaveAduana = '240' AND TipoCambio = 19")));
        }

        [Fact]
        public void TrackingNumberTypedInItsDialogIsStoredAndListedThere()
        {
            // Removes guides left on pedimento 54500, and the tick digits make the guide new, so
            // the count finds only this one.
            Scalar("DELETE FROM GT_GuiasXPedimento WHERE IdPrepedimento = 54500");
            string guia = "HAWB-" + System.DateTime.Now.Ticks.ToString().Substring(10);
            var c = new SiteClient(site);
            c.Get("/Formas/Prepedimento.aspx?IdPrepedimento=54500&IdTipoOperacion=1");
            c.Post(new Dictionary<string, string> { { "btnTrackingNumber", "x" } });
            // the dialog is shown and holds the grid and its Add
            string dialog = System.Text.RegularExpressions.Regex.Match(c.Html, "id=\"[^\"]*dlgTrackingNumber\" style=\"display:block.*?lblErrorTrackingNumber",
                System.Text.RegularExpressions.RegexOptions.Singleline).Value;
            Assert.Contains("btnAddTrackingNumber", dialog);
            // The type list, number box and Add are named by the dialog's grid, so their full
            // names are read from the dialog's markup before posting.
            string type = System.Text.RegularExpressions.Regex.Match(dialog, "name=\"([^\"]*\\$ddlTrackingTypeDlg)\"").Groups[1].Value;
            string number = System.Text.RegularExpressions.Regex.Match(dialog, "name=\"([^\"]*\\$grdtxtTrackingNumber)\"").Groups[1].Value;
            string add = System.Text.RegularExpressions.Regex.Match(dialog, "name=\"([^\"]*\\$btnAddTrackingNumber)\"").Groups[1].Value;
            // The type H is stored in IdentificadorGuia with the guide typed.
            c.Post(new Dictionary<string, string> { { type, "H" }, { number, guia }, { add, "x" } });
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_GuiasXPedimento WHERE IdPrepedimento = 54500"
                + " AND Guia = '" + guia + "' AND IdentificadorGuia = 'H'")));
            // The match needs display:block, so a closed dialog would match nothing.
            dialog = System.Text.RegularExpressions.Regex.Match(c.Html, "id=\"[^\"]*dlgTrackingNumber\" style=\"display:block.*?lblErrorTrackingNumber",
                System.Text.RegularExpressions.RegexOptions.Singleline).Value;
            Assert.Contains(guia, dialog); // listed in the dialog, shown again after the Add
        }

        [Fact]
        public void GlosaAuditPedimentoOpensAndItsIncrementablesAreAudited()
        {
            var c = new SiteClient(site);
            // Pedimento 50501 must open without the DataTable's row-position error and show its
            // importer's and broker's numbers.
            c.Get("/Formas/Prepedimento.aspx?IdPrepedimento=50501&IdTipoOperacion=1");
            Assert.DoesNotContain("There is no row at position 0", c.Html);
            Assert.Matches("value=\"ST001\"", c.Html);   // its importer
            Assert.Matches("value=\"AA3420\"", c.Html);  // its customs broker
            Assert.Contains("AuditoriaIncrementables.aspx?IdPrepedimento=", c.Html);
            c.Get("/Formas/AuditoriaIncrementables.aspx?IdPrepedimento=50501");
            // The audit shows freight 100.00 and insurance 10.00 in the lblFletesST and
            // lblSegurosST labels.
            Assert.Equal("100.00", System.Text.RegularExpressions.Regex.Match(c.Html, "lblFletesST\">([^<]*)<").Groups[1].Value);
            Assert.Equal("10.00", System.Text.RegularExpressions.Regex.Match(c.Html, "lblSegurosST\">([^<]*)<").Groups[1].Value);
        }

        [Fact]
        public void RectificarAsksItsConfirmInItsDialogAndAcceptOpensTheRectification()
        {
            var c = new SiteClient(site);
            c.Get("/Formas/ConsultarPrepedimentos.aspx");
            // pedimento 6052601, patent 3420, customs office 240: Rectificar shows the dialog holding its message and its two buttons
            c.Post(new Dictionary<string, string> { { "txtNumeroPedimentoR1", "6052601" }, { "txtPatenteR1", "3420" }, { "txtAduanaR1", "240" }, { "btnRectificar", "x" } });
            // The match needs display:block and ends at the first two closing divs, so only the
            // open dialog's markup is searched.
            string dialog = System.Text.RegularExpressions.Regex.Match(c.Html, "id=\"[^\"]*dlgRectificarPedimento\" style=\"display:block.*?</div>\\s*</div>",
                System.Text.RegularExpressions.RegexOptions.Singleline).Value;
            Assert.Contains("btnAcceptRectificacion", dialog);
            Assert.Contains("btnCancelRectificacion", dialog);
            Assert.Contains("Confirme la rectificaci", dialog);
            // Accept opens the pedimento to rectify
            c.Post(new Dictionary<string, string> { { "btnAcceptRectificacion", "x" } });
            // The redirect opens a new pedimento carrying IdPedimentoRectificar, the rectification
            // of 52601.
            Assert.Contains("Prepedimento.aspx?IdPrepedimento=52601&IdTipoOperacion=1&IdPedimentoRectificar=52601&Nuevo=1", c.Url);
        }

        [Fact]
        public void SaveBankFieldsAsksInItsDialogAndContinueStoresThem()
        {
            // Clears pedimento 52601's stored payment so the count below finds only the one saved.
            Scalar("DELETE FROM GT_PagoPedimentoSAAIM3 WHERE IdPrepedimento = 52601");
            var c = new SiteClient(site);
            c.Get("/Formas/Prepedimento.aspx?IdPrepedimento=52601&IdTipoOperacion=1");
            // This first post only brings up the dialog with Continue and Cancel; the values are
            // checked as stored after Continue.
            c.Post(new Dictionary<string, string> { { "txtLineaCaptura", "LC134000222" }, { "txtImportePago", "1500.25" }, { "btnSaveBankFields", "x" } });
            string dialog = System.Text.RegularExpressions.Regex.Match(c.Html, "id=\"[^\"]*dlgSaveBankFields\" style=\"display:block.*?</div>\\s*</div>",
                System.Text.RegularExpressions.RegexOptions.Singleline).Value;
            Assert.Contains("btnContinueBankFields", dialog);
            Assert.Contains("btnCancelBankFields", dialog);
            c.Post(new Dictionary<string, string> { { "btnContinueBankFields", "x" } });
            // The amount typed is stored as PagoTotal, next to the capture line.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_PagoPedimentoSAAIM3 WHERE IdPrepedimento = 52601"
                + " AND LineaCaptura = 'LC134000222' AND PagoTotal = 1500.25")));
        }

        [Fact]
        public void PartidaMadeFromItemsIsEditedAndStoredWithItsItems()
        {
            // pedimento 603's items become its partidas (Prepedimento's Create partidas): none picked a rate type
            var c = new SiteClient(site);
            c.Get("/Formas/Prepedimento.aspx?IdPrepedimento=603&IdTipoOperacion=1");
            // Create partidas must leave a partida of fraction 72091601 on pedimento 603.
            c.Post(new Dictionary<string, string> { { "btnCreatePartidas", "x" } });
            string idPartida = System.Convert.ToString(Scalar("SELECT IdPartida FROM GT_PartidasXPedimentoSAAIM3 WHERE IdPrepedimento = 603"
                + " AND Fraccion = '72091601'"));
            // Convert.ToString turns the null of a missing row into an empty string, so this fails
            // when no partida was made.
            Assert.NotEqual("", idPartida);
            // Ver partidas, Edit partida on the first one (72091601): its description box holds the partida's description, and
            // the country lists show each country's code
            c.Get("/WEB/Forms/Pop_PartidasXPedimento.aspx?IdPrepedimento=603");
            c.Post(new Dictionary<string, string> { { "btnEditPartida", "Edit partida" } });
            string box = System.Text.RegularExpressions.Regex.Match(c.Html, "<textarea[^>]*txtaDescripcion[^>]*>(.*?)</textarea>",
                System.Text.RegularExpressions.RegexOptions.Singleline).Groups[1].Value;
            // The description is HTML-decoded and trimmed before comparing, since the textarea may
            // escape the accents and pad its text.
            Assert.Equal("Lámina de acero rolada en frío", System.Net.WebUtility.HtmlDecode(box).Trim());
            string countries = System.Text.RegularExpressions.Regex.Match(c.Html, "name=\"[^\"]*ddlPaisVendedorComprador\".*?</select>",
                System.Text.RegularExpressions.RegexOptions.Singleline).Value;
            Assert.Matches("<option[^>]*value=\"2\">USA</option>", countries);
            // typed: the description, Sub 0, Vinc 0, valor agregado 12.50, the countries 2 (USA), the unit Kilo; Update partida
            c.Post(new Dictionary<string, string> { { "txtaDescripcion", "Lámina rolada en frío, calibre 18" }, { "txtSub", "0" }, { "txtVinc", "0" },
                { "txtValorAgregado", "12.50" }, { "ddlPaisVendedorComprador", "2" }, { "ddlPaisOrigenDestino", "2" }, { "ddlUMC", "10325" },
                { "btnUpdatePartida", "Update partida" } });
            // Subdivision and Vinculacion are stored as the text 0 on the partida, with the value
            // added, countries and unit posted.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_PartidasXPedimentoSAAIM3 WHERE IdPartida = " + idPartida
                + " AND Descripcion = 'Lámina rolada en frío, calibre 18' AND ValorAgregado = 12.50 AND Subdivision = '0' AND Vinculacion = '0'"
                + " AND IdPaisVendedorComprador = 2 AND IdPaisOrigenDestino = 2 AND IdUMC = 10325")));
            // its item carries the partida's subdivision, link and rate type (the general rate, none picked)
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_DetallePrepedimento WHERE IdPartida = " + idPartida
                + " AND IdDetallePrepedimento = 603 AND Subdivision = 0 AND Vinculacion = 0 AND Identificador = 'I'")));
            // the grid lists it again, not in edit
            Assert.Contains("Lámina rolada en frío, calibre 18", System.Net.WebUtility.HtmlDecode(c.Html));
            Assert.DoesNotContain("btnUpdatePartida", c.Html);
        }

        [Fact]
        public void OpenRemesasOpensTheClosedRemittancesAgain()
        {
            // the consolidated pedimento 6053210 with its remittances closed, as Close remesa leaves it
            Scalar("UPDATE GT_Prepedimento SET ConsolidatedClose = 1 WHERE IdPrepedimento = 53210");
            var c = new SiteClient(site);
            c.Get("/Formas/Prepedimento.aspx?IdPrepedimento=53210&IdTipoOperacion=1");
            // Open remesas asks its confirm (AreYouSureOpenRemesas), then posts back OpenRemesas
            Assert.Contains("confirm(&#39;¿Está seguro de abrir las remesas?&#39;)) __doPostBack(&#39;OpenRemesas&#39;, &#39;&#39;)", c.Html);
            // While the remittances are closed, no Close remesa button is rendered.
            Assert.DoesNotContain("btnCloseRemesa\"", c.Html);
            c.Post(new Dictionary<string, string>(), "OpenRemesas");
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT ConsolidatedClose FROM GT_Prepedimento WHERE IdPrepedimento = 53210")));
            // Reopening is logged in GT_ActionLog as action 3 with description openRemesas on the
            // pedimento.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_ActionLog WHERE IdAction = 3 AND Description = 'openRemesas' AND IdDocument = 53210")));
            // Close remesa is offered again, enabled, and Open remesas no more
            Assert.Matches("<input type=\"submit\" name=\"[^\"]*\\$btnCloseRemesa\"[^>]*>", c.Html);
            Assert.DoesNotMatch("name=\"[^\"]*\\$btnCloseRemesa\"[^>]*disabled", c.Html);
            Assert.DoesNotContain("$btnOpenRemesas\"", c.Html);
        }

        [Fact]
        public void APedimentoWhoseLinesHaveNoInvoiceLineClosesInEnglish()
        {
            // The finally block puts 603 back to status P and not authorized, since other tests in
            // this class open it as an open pedimento.
            try
            {
                var c = new SiteClient(site, culture: "en-US");
                c.Get("/Formas/Prepedimento.aspx?IdPrepedimento=603&IdTipoOperacion=1");
                // The close button is posted with an empty value; the answer must carry no
                // null-reference error from lines without an invoice line.
                c.Post(new Dictionary<string, string> { { "btnClosePedimento", "" } });
                Assert.DoesNotContain("NullReferenceException", c.Html);
                Assert.Equal("C", System.Convert.ToString(Scalar("SELECT Estatus FROM GT_Prepedimento WHERE IdPrepedimento = 603")));
                c.Get("/Formas/Prepedimento.aspx?IdPrepedimento=603&IdTipoOperacion=1");
                // Status C is shown as Paid in English.
                Assert.Matches("lblEstatus\"[^>]*>Paid<", c.Html);
            }
            finally
            {
                Scalar("UPDATE GT_Prepedimento SET Estatus = 'P', Autorizado = 0 WHERE IdPrepedimento = 603");
            }
        }

        [Fact]
        public void AClosedPedimentoIsOpenedAgain()
        {
            try
            {
                // pedimento 603 closed, as Close pedimento leaves it
                Scalar("UPDATE GT_Prepedimento SET Estatus = 'C' WHERE IdPrepedimento = 603");
                var c = new SiteClient(site);
                c.Get("/Formas/Prepedimento.aspx?IdPrepedimento=603&IdTipoOperacion=1");
                // Open pedimento asks its confirm (AreYouSureOpenPedimento), then posts back OpenPedimento
                Assert.Contains("confirm(&#39;¿Está seguro de abrir el pedimento?&#39;)) __doPostBack(&#39;OpenPedimento&#39;, &#39;&#39;)", c.Html);
                // Posting OpenPedimento as the event target does what accepting the confirm does.
                c.Post(new Dictionary<string, string>(), "OpenPedimento");
                // PedimentoBLL.ReOpen: no longer closed, logged as a reopen of the pedimento, and its form shown again
                Assert.Equal("P", System.Convert.ToString(Scalar("SELECT Estatus FROM GT_Prepedimento WHERE IdPrepedimento = 603")));
                // The log's description joins the object's type name and the action text with no
                // separator.
                Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM logaction WHERE IdDocument = 603"
                    + " AND Description = 'SupplyTrack.Objects.PedimentoRe abrir'")));
                Assert.Contains("6000603", c.Html);
                // The form shown again holds the pedimento's number and offers Close pedimento
                // again.
                Assert.Matches("<input type=\"submit\" name=\"[^\"]*\\$btnClosePedimento\"", c.Html);
            }
            finally
            {
                Scalar("UPDATE GT_Prepedimento SET Estatus = 'P', Autorizado = 0 WHERE IdPrepedimento = 603");
            }
        }

        // key IN picked lists its regime IMD, and IN + IMD finds the active IN pedimentos of that regime, not an A1 one
        [Fact]
        public void PedimentoKeyPickedListsItsRegimeAndKeyAndRegimeFindTheirPedimentos()
        {
            var c = new SiteClient(site);
            c.Get("/Formas/ConsultarPrepedimentos.aspx");
            // Picking key 2 posts the list back so the regimes list is filled for it; 7 is then
            // posted as the regime with the same key.
            c.Post(new Dictionary<string, string> { { "cmbClavesPedimentos", "2" } }, "cmbClavesPedimentos");
            string regimes = System.Text.RegularExpressions.Regex.Match(c.Html, "<select[^>]*cmbRegimenes\".*?</select>",
                System.Text.RegularExpressions.RegexOptions.Singleline).Value;
            Assert.Contains(">IMD<", regimes);
            c.Post(new Dictionary<string, string> { { "cmbClavesPedimentos", "2" }, { "cmbRegimenes", "7" }, { "cheActivo", "on" }, { "btnBuscar", "Buscar" } });
            Assert.Contains("REF-901", c.Html);
            Assert.Contains("REF-53201", c.Html);
            Assert.DoesNotContain("REF-9001", c.Html); // an A1 pedimento
        }

        // the search by tracking number lists only the pedimento whose invoices a transport document of that guide carries
        // (BL-53703: packing list 53701, invoice line 1911 of pedimento REF-901); a guide nothing carries lists none
        [Fact]
        public void SearchByTrackingNumberListsOnlyItsPedimento()
        {
            var c = new SiteClient(site);
            c.Get("/Formas/ConsultarPrepedimentos.aspx");
            // The guide is typed in lower case and only as a prefix of BL-53703, so the search
            // must match across case and on part of the number.
            c.Post(new Dictionary<string, string> { { "txtTrackingNumber", "bl-5370" }, { "cheActivo", "on" }, { "btnBuscar", "Buscar" } });
            Assert.Contains("Registros encontrados: 1", c.Html);
            Assert.Contains("Prepedimento.aspx?IdPrepedimento=901&amp;", c.Html);
            c.Get("/Formas/ConsultarPrepedimentos.aspx");
            c.Post(new Dictionary<string, string> { { "txtTrackingNumber", "GUIA-NO-EXISTE-77" }, { "cheActivo", "on" }, { "btnBuscar", "Buscar" } });
            // A guide nothing carries must leave no link to any pedimento.
            Assert.DoesNotContain("Prepedimento.aspx?IdPrepedimento=", c.Html);
        }

        // Issue #174 item 1: a master guide typed in a pedimento's
        // Tracking number dialog (GT_GuiasXPedimento) finds that pedimento in the search by tracking number
        [Fact]
        public void SearchByTrackingNumberFindsTheGuideTypedInThePedimentosDialog()
        {
            // Clears pedimento 54502's guides so the search finds it by this guide alone.
            Scalar("DELETE FROM GT_GuiasXPedimento WHERE IdPrepedimento = 54502");
            // The tick digits after the twelfth make the guide new on each run.
            string guia = "MAWB-T174-" + System.DateTime.Now.Ticks.ToString().Substring(12);
            var c = new SiteClient(site);
            c.Get("/Formas/Prepedimento.aspx?IdPrepedimento=54502&IdTipoOperacion=1");
            c.Post(new Dictionary<string, string> { { "btnTrackingNumber", "x" } });
            // Here the field names are read from the whole page, not from the open dialog.
            string type = System.Text.RegularExpressions.Regex.Match(c.Html, "name=\"([^\"]*\\$ddlTrackingTypeDlg)\"").Groups[1].Value;
            string number = System.Text.RegularExpressions.Regex.Match(c.Html, "name=\"([^\"]*\\$grdtxtTrackingNumber)\"").Groups[1].Value;
            string add = System.Text.RegularExpressions.Regex.Match(c.Html, "name=\"([^\"]*\\$btnAddTrackingNumber)\"").Groups[1].Value;
            c.Post(new Dictionary<string, string> { { type, "M" }, { number, guia }, { add, "x" } });
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_GuiasXPedimento WHERE IdPrepedimento = 54502 AND Guia = '" + guia + "'")));
            c.Get("/Formas/ConsultarPrepedimentos.aspx");
            // Searching in lower case for a guide stored in upper case shows the search ignores
            // case.
            c.Post(new Dictionary<string, string> { { "txtTrackingNumber", guia.ToLower() }, { "cheActivo", "on" }, { "btnBuscar", "Buscar" } });
            Assert.Contains("Registros encontrados: 1", c.Html);
            Assert.Contains("Prepedimento.aspx?IdPrepedimento=54502&amp;", c.Html);
        }

        // ContribucionesPorPartida's "Editar todas las contribuciones" lists a pedimento's item contributions with their
        // boxes; "Guardar contribuciones" stores the values typed in the rows checked (#182 item 3)
        [Fact]
        public void ContributionsEditedAllAtOnceAreStored()
        {
            // an IVA contribution of a partida of the open pedimento 604, as SAAIM3 computes them
            Scalar("INSERT IGNORE INTO GT_PartidasXPedimentoSAAIM3 (IdPartida, IdPrepedimento, NumeroPartida) VALUES (10391, 604, 1)");
            Scalar("INSERT IGNORE INTO GT_TasasXPedimentoSAAIM3 (IdTasasXPedimentoSAAIM3, IdPrepedimento, IdPartida, IdCuota, TipoTasa, Tasa, FormaPago)"
                + " VALUES (10391, 604, 10391, 10302, '1', 16.0000, '0')");
            Scalar("INSERT IGNORE INTO GT_ContribucionesXPedimentoSAAIM3 (IdContribucionesXPedimento, IdPrepedimento, IdPartida, IdCuota, IdFormaPago, Importe, TipoTasa, Tasa)"
                + " VALUES (10391, 604, 10391, 10302, 0, 1000.00, '1', 16.0000)");
            // The tick count modulo 999 added to 6000 gives an amount from 6000 to 6998, so the
            // stored value changes each run.
            string amount = (6000 + System.DateTime.Now.Ticks % 999).ToString();
            var c = new SiteClient(site);
            c.Get("/Formas/ContribucionesPorPartida.aspx?IdPrepedimento=604");
            // Edit all must list the contributions with checkboxes; the checkbox is then posted
            // back on its own before the post with amount, rate and Save.
            c.Post(new Dictionary<string, string> { { "btnEditarAllContribuciones", "x" } });
            Assert.Matches("name=\"[^\"]*\\$chkContribuciones\"", c.Html);
            c.Post(new Dictionary<string, string> { { "chkContribuciones", "on" } }, "chkContribuciones");
            c.Post(new Dictionary<string, string> { { "chkContribuciones", "on" }, { "txtAmount", amount }, { "txtTaxValue", "8" },
                { "btnGuardarContribuciones", "x" } });
            Assert.DoesNotContain("<title>Error 500</title>", c.Html);
            // Saving must set both the contribution and its rate row to 8, and the contribution's
            // amount to the one typed.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_ContribucionesXPedimentoSAAIM3 WHERE IdContribucionesXPedimento = 10391"
                + " AND Importe = " + amount + " AND Tasa = 8")));
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_TasasXPedimentoSAAIM3 WHERE IdTasasXPedimentoSAAIM3 = 10391 AND Tasa = 8")));
            // The list shows the saved amount with two decimals.
            Assert.Contains(">" + amount + ".00<", c.Html);
        }

        [Fact]
        public void EditOperationEntityShowsTheCompanysStateAndCityAndAcceptTakesThem()
        {
            // the seeded company is in Monterrey, Nuevo León (1931, 1921): pedimento 52601's dialog picks both, Aceptar keeps them
            var c = new SiteClient(site);
            c.Get("/Formas/Prepedimento.aspx?IdPrepedimento=52601&IdTipoOperacion=1");
            c.Post(new Dictionary<string, string> { { "btnEditarEntidadOperacion", "x" } });
            // Newlines are replaced so the regex, without Singleline, can cross the options up to
            // the selected one: state 1921 and city 1931.
            Assert.Matches("dropEditarEntidadIdEstado\"[^>]*>((?!</select>).)*<option selected=\"selected\" value=\"1921\">", c.Html.Replace("\n", " "));
            Assert.Matches("dropEditarEntidadIdCiudad\"[^>]*>((?!</select>).)*<option selected=\"selected\" value=\"1931\">", c.Html.Replace("\n", " "));
            c.Post(new Dictionary<string, string> { { "btnEditarEntidadAceptar", "x" } });
            // After Aceptar, the city is kept in the hidden field hdfEntidadOperacionIdCiudad.
            Assert.Matches("hdfEntidadOperacionIdCiudad\"[^>]*value=\"1931\"", c.Html);
        }

        [Fact]
        public void TwoContributionsOfOneTaxAreListedOnceAndDeleteRemovesOnlyItsOwn()
        {
            // pedimento 1901's window: IVA in cash 1500.00 and IVA by form 21 700.00, each listed once; Delete on the cash one
            Scalar("DELETE FROM GT_ContribucionesXPedimentoSAAIM3 WHERE IdPrepedimento = 1901 AND IdPartida IS NULL;"
                + " DELETE FROM GT_TasasXPedimentoSAAIM3 WHERE IdPrepedimento = 1901 AND IdPartida IS NULL");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pop_ContribucionesPorPedimento.aspx?IdPrepedimento=1901");
            // Each pair is a payment form and an amount, form 0 with 1500.00 and form 21 with
            // 700.00, both for tax 10302 with rate type 1 and rate 16.
            foreach (var typed in new[] { new[] { "0", "1500.00" }, new[] { "21", "700.00" } })
            {
                c.Post(new Dictionary<string, string> { { "btnNew", "x" } });
                // New opens an insert row; its lkbInsert link is found by its escaped
                // __doPostBack, and the fields are posted with that link as the event target.
                string insert = System.Text.RegularExpressions.Regex.Match(c.Html, "__doPostBack\\(&#39;([^&]*\\$lkbInsert)&#39;").Groups[1].Value;
                c.Post(new Dictionary<string, string> { { "ddlTaxesN", "10302" }, { "ddlPaymentsFormsN", typed[0] }, { "txtAmountN", typed[1] },
                    { "txtRateTypeN", "1" }, { "txtTaxValueN", "16" } }, insert);
            }
            // Each grid row with a Delete link is one contribution, so two rows means neither was
            // listed twice.
            var rows = System.Text.RegularExpressions.Regex.Matches(c.Html, "<tr[^>]*>(?:(?!</tr>).)*lkbDelete(?:(?!</tr>).)*</tr>",
                System.Text.RegularExpressions.RegexOptions.Singleline);
            Assert.Equal(2, rows.Count);
            // The cash row is the one showing 1500.00, whatever the order of the rows.
            string cash = rows[0].Value.Contains("1500.00") ? rows[0].Value : rows[1].Value;
            c.Post(new Dictionary<string, string>(), System.Text.RegularExpressions.Regex.Match(cash, "__doPostBack\\(&#39;([^&]*\\$lkbDelete)&#39;").Groups[1].Value);
            // Only form 21 with 700.00 is left, in both the contributions and the rates, so Delete
            // removed the cash contribution and its own rate only.
            Assert.Equal("21:700.00", System.Convert.ToString(Scalar("SELECT GROUP_CONCAT(CONCAT(IdFormaPago, ':', Importe))"
                + " FROM GT_ContribucionesXPedimentoSAAIM3 WHERE IdPrepedimento = 1901 AND IdPartida IS NULL")));
            Assert.Equal("21", System.Convert.ToString(Scalar("SELECT GROUP_CONCAT(FormaPago) FROM GT_TasasXPedimentoSAAIM3 WHERE IdPrepedimento = 1901 AND IdPartida IS NULL")));
            Assert.Contains("700.00", c.Html);
            Assert.DoesNotContain("1500.00", c.Html);
        }
    }
}
