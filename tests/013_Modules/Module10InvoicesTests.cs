// Module 10 (commercial invoices) through the running site: an invoice template typed into Pag_InvoiceTemplate is
// stored and listed; a second template of the same name gets the page's own message; a lite purchase invoice typed
// into Pag_FacturasLite (its supplier and destination picked as the page's autocompletes give them) is stored open
// and shown back with its number; an item typed into its popup Pop_AddEditItemLite is stored with its amount, the
// invoice's totals are worked out and the invoice shows it; the items of invoice INV-10901 are linked to the partidas
// of pedimento 901 in Pop_LinkInvoiceImportExport and listed as linked; a commercial (purchase) invoice typed into the form
// the menu's Facturas sends to (with its buyer) is stored open and shown back, and an item typed into Pop_AddEditInvoiceItem is stored
// with its amount and the invoice's totals worked out; an invoice is made from two proformas picked in
// Pop_AddPreformaInvoices, saved in the purchase invoice form with their lines and listed with them in
// Pop_MessageInvoiceFromProformas, the invoice's total that of their lines; an old invoice typed into OldFacturas (its
// supplier by number, where it is sent) is stored with a line typed by part number, and its total is the line's; the
// invoices report generated for an invoice number lists it; the invoices of a cargo release are listed in
// Pop_CreateViewInvoices as the cargo release page opens it; an invoice line picked in ConsultaPorParteFacturas, opened
// from /Formas/ with CertificadOrigen's query string, is added to the certificate with the criterion picked; the line of
// INV-10931, ticked in OldFacturas, is unlinked from the order line it bills (OC-10801) and stays on the invoice; sales
// invoice FV-54401, picked in OldFacturas, prints (ImpresionDocumentos' Continuar) with its line; purchase INV-10931, saved
// without its customer, opens its transport documents from OldFacturas with the company as customer; purchase INV-A902
// makes its order from OldFacturas (Generar orden), its lines linked to it, and the order's notice is logged; the
// purchase invoices report opened with the company's default interval "Semana actual" lists only this week's invoices;
// Delete all serie on an invoice line empties its serial numbers, the new and the stored ones; closing AN-2754, whose
// parts have no tariff unit, asks first and closes on Yes.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    [Collection("Site")]
    public class Module10InvoicesTests
    {
        readonly SiteFixture site;

        public Module10InvoicesTests(SiteFixture site)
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
            return System.Net.WebUtility.HtmlDecode(Regex.Match(c.Html, "id=\"ctl00_ContentPlaceHolder1_" + id + "\"[^>]*>([^<]*)<").Groups[1].Value);
        }

        static SiteClient ApplyTemplate(SiteFixture site, string name)
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_InvoiceTemplate.aspx");
            c.Post(new Dictionary<string, string> { { "txtTemplateName", name }, { "txtSequence", "5" }, { "txtPrefix", "TST" },
                { "txtInitialValue", "100" }, { "ddlCurrency", "1902" }, { "ddlPaymentTerms", "10301" }, { "btnApply", "OK" } });
            return c;
        }

        [Fact]
        public void ATemplateIsStoredAndListed()
        {
            Scalar("DELETE FROM ST_InvoiceTemplate WHERE TemplateName = 'PRUEBA TST'");
            var c = ApplyTemplate(site, "PRUEBA TST");
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_InvoiceTemplate WHERE TemplateName = 'PRUEBA TST' AND Compra = 1 AND SequenceLength = 5 AND PatternPrefix = 'TST' AND StartNumber = 100 AND IdMoneda = 1902")));
            Assert.Contains(">PRUEBA TST<", c.Html);
        }

        [Fact]
        public void ARepeatedTemplateNameGetsThePagesMessage()
        {
            Scalar("DELETE FROM ST_InvoiceTemplate WHERE TemplateName = 'PRUEBA DOBLE'");
            ApplyTemplate(site, "PRUEBA DOBLE");
            var c = ApplyTemplate(site, "PRUEBA DOBLE");
            Assert.Contains("PRUEBA DOBLE", Label(c, "lblError"));
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_InvoiceTemplate WHERE TemplateName = 'PRUEBA DOBLE'")));
        }

        [Fact]
        public void ALiteInvoiceIsCreated()
        {
            Scalar("DELETE FROM Factura WHERE NumeroFactura = 'FL-TEST-1'");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_FacturasLite.aspx?Compra=1");
            c.Post(new Dictionary<string, string> { { "btnNew", "OK" } });
            // supplier location UBPROV001 of PROV001 (9001) and destination MTY01 of the company (1), as FillSupplierForPurchase and FillPortIO give them
            c.Post(new Dictionary<string, string> { { "txtInvoiceNumber", "FL-TEST-1" }, { "txtSuplierLocationNumber", "UBPROV001" },
                { "hdnSupplierId", "9001" }, { "hdnSupplierLocationId", "9001" }, { "txtDestination", "MTY01" }, { "hdnDestinationId", "1" },
                { "hdnDestinationLocationId", "1" }, { "cmbCurrency", "1902" }, { "txtCurrencyConversion", "1" }, { "txtExchangeRate", "18.50" },
                { "txtObservations", "Prueba de modulo 10" }, { "btnApply", "OK" } });
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM Factura WHERE NumeroFactura = 'FL-TEST-1' AND Compra = 1 AND IdProveedor = 9001 AND IdUbicacionProveedor = 9001 AND IdUbicacion = 1 AND IdMoneda = 1902 AND IndicadorEstado = 'O' AND Observaciones = 'Prueba de modulo 10'")));
            Assert.Contains("FL-TEST-1", c.Html);
            Assert.False(string.IsNullOrEmpty(Label(c, "lblMesaggeOfbtnApply")));
        }
    

        [Fact]
        public void AnItemIsAddedToALiteInvoice()
        {
            Scalar("DELETE d FROM FacturaDetalle d JOIN Factura f ON f.IdFactura = d.IdFactura WHERE f.NumeroFactura = 'FL-TEST-2'; DELETE FROM Factura WHERE NumeroFactura = 'FL-TEST-2'");
            Scalar("INSERT INTO Factura (NumeroFactura, IdCompania, IdMoneda, Estatus, Compra, IdProveedor, IdUbicacionProveedor, IdCliente, IdUbicacionCliente, IdUbicacion, FechaFactura, Tipo, Login) VALUES ('FL-TEST-2', 1, 2, 0, 1, 9001, 9001, 1, 1, 1, '2026-03-01', 'C', 'admin')");
            string id = System.Convert.ToString(Scalar("SELECT IdFactura FROM Factura WHERE NumeroFactura = 'FL-TEST-2'"));
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pop_AddEditItemLite.aspx?IdFactura=" + id + "&Compra=1&IdProveedor=9001");
            // part MP-902 (902) as the part autocomplete gives it; tariff item 73181599; units: piece (70703)
            c.Post(new Dictionary<string, string> { { "txtParteModelo", "MP-902" }, { "hdnIdPartModel", "902" }, { "hdnNumeroParteModelo", "MP-902" },
                { "hdnIdParteXProveedor", "0" }, { "hdnDetalleFactura", "-1" }, { "txtDescParteEs", "Tornillo hexagonal 1/4" },
                { "txtDescParteEn", "Hex screw 1/4" }, { "txtCantidadUMC", "100" }, { "txtCantidadUMP", "100" }, { "txtFraccion", "73181599" },
                { "txtPrecioUnitario", "2.50" }, { "ddlUMC", "70703" }, { "hdnUMC", "70703" }, { "ddlUMP", "70703" }, { "hdnUMP", "70703" },
                { "ddlUMO", "70701" }, { "ddlPaisOrigen", "193" }, { "txtItem", "1" }, { "btnSave", "OK" } });
            Assert.Equal(250m, System.Convert.ToDecimal(Scalar("SELECT Importe FROM FacturaDetalle WHERE IdFactura = " + id + " AND IdParte = 902 AND CantidadUMC = 100")));
            Assert.Equal(250m, System.Convert.ToDecimal(Scalar("SELECT Total FROM Factura WHERE IdFactura = " + id)));
            c.Get("/WEB/Forms/Pag_FacturasLite.aspx?Compra=1&IdFactura=" + id);
            Assert.Contains("MP-902", c.Html);
            Assert.Contains("Tornillo hexagonal 1/4", c.Html);
        }

        [Fact]
        public void AnInvoicesItemsAreLinkedToAPedimento()
        {
            Scalar("UPDATE GT_DetallePrepedimento SET IdPartida = NULL, Sec = NULL, NumeroPartida = 0 WHERE IdDetallePrepedimento IN (10901, 10902)");
            var c = new SiteClient(site);
            c.Get("/Web/Forms/Pop_LinkInvoiceImportExport.aspx?IdPrepedimento=901");
            Assert.Contains("INV-10901", c.Html);
            // the first item to partida 1 (10301), the second to partida 2 (10302)
            c.Post(new Dictionary<string, string> { { "ctl00$ContentPlaceHolder1$grdUnlinkedItems$ctl02$ddlGrdSec", "10301" },
                { "ctl00$ContentPlaceHolder1$grdUnlinkedItems$ctl03$ddlGrdSec", "10302" }, { "btnAplicarLiga", "OK" } });
            Assert.Equal("10301,10302", System.Convert.ToString(Scalar("SELECT GROUP_CONCAT(IdPartida ORDER BY IdDetallePrepedimento) FROM GT_DetallePrepedimento WHERE IdDetallePrepedimento IN (10901, 10902)")));
            c.Get("/Web/Forms/Pop_LinkInvoiceImportExport.aspx?IdPrepedimento=901&Unlink=1");
            Assert.Contains("INV-10901", c.Html);
        }

        [Fact]
        public void ACommercialInvoiceIsCreatedFromFacturasWithAnItem()
        {
            Scalar("DELETE d FROM FacturaDetalle d JOIN Factura f ON f.IdFactura = d.IdFactura WHERE f.NumeroFactura = 'CI-TEST-1'; DELETE FROM Factura WHERE NumeroFactura = 'CI-TEST-1'");
            var c = new SiteClient(site);
            c.Get("/Formas/Facturas.aspx?TipoFactura=C");
            Assert.Contains("Pag_AddPurchaseInvoice.aspx", c.Url);
            // supplier location UBPROV001 of PROV001 (9001) and destination MTY01 (1), as the page's autocompletes give them
            c.Post(new Dictionary<string, string> { { "txtInvoiceNumber", "CI-TEST-1" }, { "txtSupplierLocation", "UBPROV001" },
                { "hdnSupplierLocationId", "9001" }, { "hdnSupplierId", "9001" }, { "hdnSupplierLocationNumber", "UBPROV001" },
                { "txtDestinationLocation", "MTY01" }, { "hdnDestinationLocationId", "1" }, { "hdnDestinationId", "1" },
                { "cmbCurrency", "1902" }, { "cmbPaymentTerms", "10301" }, { "cmbIncoterm", "1" }, { "txtCurrencyFactor", "1" },
                { "txtCurrencyChange", "18.5000" }, { "txtAdvances", "0" }, { "txtObservations", "Factura comercial de prueba" },
                { "txtAutoCompBuyer$txtAutoCompleteAdd", "Administrador SupplyTrack" }, { "txtAutoCompBuyer$hfdId", "admin" }, { "btnAply", "OK" } });
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM Factura WHERE NumeroFactura = 'CI-TEST-1' AND Compra = 1 AND Tipo = 'C' AND IdProveedor = 9001 AND IdUbicacion = 1 AND IdMoneda = 1902 AND IndicadorEstado = 'O' AND Login = 'admin'")));
            Assert.Contains("CI-TEST-1", c.Html);
            string id = System.Convert.ToString(Scalar("SELECT IdFactura FROM Factura WHERE NumeroFactura = 'CI-TEST-1'"));
            c.Get("/WEB/Forms/Pop_AddEditInvoiceItem.aspx?IdInvoice=" + id);
            // part MP-902 (902) as the part autocomplete gives it, 100 pieces (70703) at 2.50; the page saves through its taxes
            // grid's update command and answers its grid with "AddDetail" as an exception (the grid's callback shows it)
            Record.Exception(() => c.Post(new Dictionary<string, string> { { "txtItem", "1" }, { "txtPartModel", "MP-902" }, { "hdnIdPartModel", "902" },
                { "txtPartModelDescription", "Tornillo hexagonal 1/4" }, { "ddlCMU", "70703" }, { "txtCMUQuantity", "100" }, { "ddlPMU", "70703" },
                { "txtPMUQuantity", "100" }, { "txtUnitaryPrice", "2.50" }, { "txtHtscode", "73181599" }, { "cmbUMT", "70703" },
                { "txtCantidadUMT", "100" }, { "ddlCOO", "193" }, { "txtWeight", "12" }, { "txtNetWeight", "10" },
                { "grdTaxes", "update|ItemType=AddDetail&Taxes=[]" } }));
            Assert.Contains("AddDetail", c.Html);
            Assert.Equal(250m, System.Convert.ToDecimal(Scalar("SELECT Importe FROM FacturaDetalle WHERE IdFactura = " + id + " AND IdParte = 902 AND CantidadUMC = 100")));
            Assert.Equal(250m, System.Convert.ToDecimal(Scalar("SELECT Total FROM Factura WHERE IdFactura = " + id)));
        }

        [Fact]
        public void AnInvoiceIsMadeFromTwoProformas()
        {
            Scalar("DELETE x FROM ST_InvoiceXProforma x JOIN Factura f ON f.IdFactura = x.IdFactura WHERE f.NumeroFactura = 'CI-PRO-T'; DELETE d FROM FacturaDetalle d JOIN Factura f ON f.IdFactura = d.IdFactura WHERE f.NumeroFactura = 'CI-PRO-T'; DELETE FROM Factura WHERE NumeroFactura = 'CI-PRO-T'");
            var c = new SiteClient(site);
            // the proformas of supplier location UBPROV001 (PRO-10911 and PRO-10912), both picked
            c.Get("/WEB/Forms/Pop_AddPreformaInvoices.aspx");
            c.Post(new Dictionary<string, string> { { "txtSupplierNumber", "UBPROV001" }, { "btnValidateSupplier", "OK" } });
            c.Post(new Dictionary<string, string> { { "btnSearch", "OK" } });
            Assert.Contains("PRO-10912", c.Html);
            c.Post(new Dictionary<string, string>(), "ctl00$ContentPlaceHolder1$grdInvoices$ctl02$lnkAddInvoice");
            c.Post(new Dictionary<string, string>(), "ctl00$ContentPlaceHolder1$grdInvoices$ctl02$lnkAddInvoice");
            c.Post(new Dictionary<string, string> { { "btnCreateFromBLs", "OK" } });
            // the popup sends its opener to the purchase invoice form with the invoice made from their lines
            string url = Regex.Match(c.Html, "window\\.opener\\.location\\.href='([^']*)'").Groups[1].Value;
            Assert.Contains("NewFromProforma=", url);
            c.Get("/WEB/Forms/" + url);
            Assert.Contains("Tornillo hexagonal 1/4", c.Html);
            // customer location ALM01 (11702) of the company, as the page's autocomplete gives it
            c.Post(new Dictionary<string, string> { { "txtInvoiceNumber", "CI-PRO-T" }, { "txtCustomerLocation", "ALM01" },
                { "hdnCustomerLocationId", "11702" }, { "hdnCustomerId", "1" }, { "hdnCustomerLocationNumber", "ALM01" },
                { "cmbPaymentTerms", "10301" }, { "cmbIncoterm", "1" }, { "txtCurrencyChange", "18.5000" }, { "btnAply", "OK" } });
            string id = System.Convert.ToString(Scalar("SELECT IdFactura FROM Factura WHERE NumeroFactura = 'CI-PRO-T' AND Compra = 1 AND IdProveedor = 9001 AND Login = 'admin'"));
            Assert.False(string.IsNullOrEmpty(id));
            Assert.Equal(800m, System.Convert.ToDecimal(Scalar("SELECT SUM(Importe) FROM FacturaDetalle WHERE IdFactura = " + id)));
            Assert.Equal(800m, System.Convert.ToDecimal(Scalar("SELECT Total FROM Factura WHERE IdFactura = " + id)));
            Assert.Equal("10911,10912", System.Convert.ToString(Scalar("SELECT GROUP_CONCAT(IdFacturaProforma ORDER BY IdFacturaProforma) FROM ST_InvoiceXProforma WHERE IdFactura = " + id)));
            c.Get("/WEB/Forms/Pop_MessageInvoiceFromProformas.aspx?IdInvoice=" + id);
            Assert.Contains("PRO-10911", c.Html);
            Assert.Contains("PRO-10912", c.Html);
        }
        [Fact]
        public void AnOldInvoiceIsStoredWithALine()
        {
            Scalar("DELETE d FROM FacturaDetalle d JOIN Factura f ON f.IdFactura = d.IdFactura WHERE f.NumeroFactura = 'OLD-TEST-1'; DELETE FROM Factura WHERE NumeroFactura = 'OLD-TEST-1'");
            var c = new SiteClient(site);
            c.Get("/Forms/OldFacturas.aspx?TipoFactura=C");
            c.Post(new Dictionary<string, string> { { "btnNuevo", "Nuevo" } });
            c.Post(new Dictionary<string, string> { { "txtProveedor", "PROV001" }, { "btnDetalleProveedor", "OK" } });
            // sent to customer 901's plant (1201)
            c.Post(new Dictionary<string, string> { { "cmbTipoEntidad", "L" } }, "cmbTipoEntidad");
            c.Post(new Dictionary<string, string> { { "cmbEntidad", "901" } }, "cmbEntidad");
            c.Post(new Dictionary<string, string> { { "txtFolio", "OLD-TEST-1" }, { "txtFechaFactura", "10/12/2026" }, { "cboMoneda", "1902" },
                { "cboIncoterm", "1201" }, { "txtFactorMoneda", "1" }, { "txtTipoCambio", "18.50" }, { "cmbUbicacionProveedor", "9001" },
                { "cmbUbicacion", "1201" }, { "txtObserv", "Factura de compra antigua" }, { "rbtnlTipo", "C" }, { "btnAplicar", "Aplicar" } });
            string id = System.Convert.ToString(Scalar("SELECT IdFactura FROM Factura WHERE NumeroFactura = 'OLD-TEST-1' AND Compra = 1 AND IdProveedor = 9001 AND IdUbicacionProveedor = 9001 AND IdUbicacion = 1201 AND IdMoneda = 1902"));
            Assert.False(string.IsNullOrEmpty(id));
            // a line of part MP-902: 100 pieces at 2.50
            c.Post(new Dictionary<string, string> { { "txtItem", "10" }, { "txtPartePlanta", "MP-902" }, { "txtParteProveedor", "MP-902" },
                { "txtCantidadUMP", "100" }, { "txtCantidadUMC", "100" }, { "txtPrecioUnitarioN", "2.50" }, { "btnAplicarDetalle", "OK" } });
            Assert.Equal(250m, System.Convert.ToDecimal(Scalar("SELECT Importe FROM FacturaDetalle WHERE IdFactura = " + id + " AND IdParte = 902 AND CantidadUMC = 100")));
            Assert.Equal(250m, System.Convert.ToDecimal(Scalar("SELECT Total FROM Factura WHERE IdFactura = " + id)));
            Assert.Contains("Tornillo hexagonal 1/4", c.Html);
        }

        [Fact]
        public void AnOldInvoicesLineIsUnlinkedFromItsOrder()
        {
            Scalar("INSERT IGNORE INTO ST_FacturaXOrdenCompra (IdFacturaXOrdenCompra, IdDetalleFactura, IdPartesXOrdenCompra, Cantidad) VALUES (10931, 10931, 10801, 10)");
            var c = new SiteClient(site);
            c.Get("/Forms/OldFacturas.aspx?FacturaConsultar=1&TipoFactura=C");
            c.Post(new Dictionary<string, string> { { "txtFolio", "INV-10931" }, { "btnBuscar", "Buscar" } });
            c.Post(new Dictionary<string, string>(), "grdFacturas$ctl01$lnkSeleccionar");
            Assert.Contains("OC-10801", c.Html);
            c.Post(new Dictionary<string, string> { { "grdDetalleFactura$ctl01$chkSeleccionado", "on" }, { "btnDesligar", "Desligar" } });
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_FacturaXOrdenCompra WHERE IdDetalleFactura = 10931")));
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM FacturaDetalle WHERE IdDetalleFactura = 10931")));
            Assert.DoesNotContain("OC-10801", c.Html);
        }

        [Fact]
        public void AnOldSalesInvoicePrintsWithItsLine()
        {
            var c = new SiteClient(site);
            c.Get("/Forms/OldFacturas.aspx?TipoFactura=V");
            c.Post(new Dictionary<string, string> { { "txtFolio", "FV-54401" }, { "btnBuscar", "Buscar" } });
            c.Post(new Dictionary<string, string>(), "grdFacturas$ctl01$lnkSeleccionar");
            Assert.Contains("ImpresionDocumentos.aspx?Tipo=F&amp;Id=54401", c.Html);
            c.Get("/Forms/ImpresionDocumentos.aspx?Tipo=F&Id=54401");
            c.Post(new Dictionary<string, string> { { "btnContinuar", "Continuar" } });
            Assert.StartsWith("%PDF", c.Html);
            Assert.Contains("Tornillo hexagonal 1/4", c.Html);
        }

        [Fact]
        public void AnOldPurchaseInvoiceOpensItsTransportDocuments()
        {
            var c = new SiteClient(site);
            c.Get("/Forms/OldFacturas.aspx?TipoFactura=C");
            c.Post(new Dictionary<string, string> { { "txtFolio", "FC-53301" }, { "btnBuscar", "Buscar" } });
            c.Post(new Dictionary<string, string>(), "grdFacturas$ctl01$lnkSeleccionar");
            // existing documents ("E"): the invoice's customer (the company, 1) goes as IdCliente
            c.Post(new Dictionary<string, string> { { "radlDocumentoTransporte", "E" }, { "btnDocumentoTransporte", "OK" } });
            Assert.Contains("ConsultarDocumentoTransporte.aspx?IdFactura=53301&", c.Url);
            Assert.Contains("&IdCliente=1&", c.Url);
            Assert.DoesNotContain("FormatException", c.Html);
        }

        [Fact]
        public void AnOldPurchaseInvoiceWithoutCustomerOpensItsTransportDocuments()
        {
            // INV-10931, a purchase saved without its customer (IdCliente NULL): the company is its customer
            Assert.Equal(System.DBNull.Value, Scalar("SELECT IdCliente FROM Factura WHERE IdFactura = 10931"));
            var c = new SiteClient(site);
            c.Get("/Forms/OldFacturas.aspx?TipoFactura=C");
            c.Post(new Dictionary<string, string> { { "txtFolio", "INV-10931" }, { "btnBuscar", "Buscar" } });
            c.Post(new Dictionary<string, string>(), "grdFacturas$ctl01$lnkSeleccionar");
            c.Post(new Dictionary<string, string> { { "radlDocumentoTransporte", "E" }, { "btnDocumentoTransporte", "OK" } });
            Assert.Contains("ConsultarDocumentoTransporte.aspx?IdFactura=10931&", c.Url);
            Assert.Contains("&IdCliente=1&", c.Url);
            Assert.DoesNotContain("FormatException", c.Html);
        }

        [Fact]
        public void TheInvoicesReportListsAnInvoice()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Reports/Pag_ReporteFacturas.aspx?Compra=1");
            // the advanced search opened (its filters are cleared while it is closed) and the invoice number typed
            c.Post(new Dictionary<string, string> { { "hdnBusquedaAvanzada", "1" }, { "txtNumeroFactura", "INV-10913" }, { "rblFormats", "PDF" }, { "btnGenerate", "OK" } });
            Assert.Contains(">INV-10913<", c.Html);
            Assert.Contains(">800.0000<", c.Html);
            Assert.DoesNotContain(">PRO-10911<", c.Html);
        }

        [Fact]
        public void ACargoReleasesInvoicesAreListed()
        {
            // cargo release 9002 carries a line of invoice PRO-10911 (CargoReleaseDetail is module 16's table, made after this module's file)
            Scalar("INSERT IGNORE INTO CargoReleaseDetail (IdCargoReleaseDetail, IdCargoRelease, Item, IdPart, IdSupplier, IdCustomer, IdInvoiceDetail, RequiredQuantity, ShippedQuantity) VALUES (10901, 9002, 1, 901, 9001, 1, 10911, 10, 10)");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pop_CreateViewInvoices.aspx?IdCargoRelease=9002&Type=P");
            Assert.Contains(">PRO-10911<", c.Html);
            // a cargo release with no invoice lines: the invoices to make are looked for (the company's default location)
            c.Get("/WEB/Forms/Pop_CreateViewInvoices.aspx?IdCargoRelease=9001&Type=P");
            Assert.DoesNotContain(">PRO-10911<", c.Html);
        }

        [Fact]
        public void ACertificateTakesAnInvoiceLine()
        {
            Scalar("DELETE o FROM ST_OrigenXCertificadoOrigenDetalle o JOIN ST_CertificadoOrigenDetalle d ON d.IdCertificadoOrigenDetalle = o.IdCertificadoOrigenDetalle WHERE d.IdCertificadoOrigen = 12302; DELETE FROM ST_CertificadoOrigenDetalle WHERE IdCertificadoOrigen = 12302");
            var c = new SiteClient(site, culture: "en-US");
            // import certificate CO-2026-002 from supplier 9001, invoice AN-1911 typed, as CertificadOrigen opens the popup
            // (relative to /Formas/)
            c.Get("/Formas/ConsultaPorParteFacturas.aspx?IdExportador=9001&IdImportador=1&Vigencia=0&IdTratado=20021&IdCertificado=12302&Parte=&Factura=AN-1911");
            Assert.Contains("Tornillo hexagonal 1/4", c.Html);
            Assert.Contains(">Net cost<", c.Html);
            // the second line (MP-902 of invoice AN-1911) with criterion B
            c.Post(new Dictionary<string, string> { { "grdParte$ctl02$chkAgregar", "on" }, { "grdParte$ctl02$cboCriterioPreferencial", "230102" },
                { "btnAgregar", "Agregar" } });
            Assert.Contains("window.opener.__doPostBack('CargarDetalleCO'", c.Html);
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_CertificadoOrigenDetalle WHERE IdCertificadoOrigen = 12302 AND IdParte = 902 AND IdCriterioPreferen = 230102 AND IdMetodoCosteo = 230301")));
        }

        [Fact]
        public void ALiteInvoicesItemIsEditedWithItsFractionAndUnit()
        {
            var c = new SiteClient(site);
            // the lines give their tariff item's number (GT_Fracciones' 72091601, not GT_CATALOGOS' OBS1)
            c.Get("/WEB/Forms/Pop_AddEditItemLite.aspx?IdFactura=10321&Compra=1&IdProveedor=9001");
            Assert.Contains("72091601", c.Html);
            Assert.DoesNotContain("OBS1", c.Html);
            // FAC-16011's line in pieces (70703) opens with its unit, and is stored with the fraction typed and that unit
            c.Get("/WEB/Forms/Pop_AddEditItemLite.aspx?IdFactura=16011&Compra=1&IdProveedor=9001");
            c.Post(new Dictionary<string, string> { { "btnEdit", "Edit" } });
            Assert.Matches("<option selected=\"selected\" value=\"70703\">", c.Html);
            c.Post(new Dictionary<string, string> { { "txtFraccion", "72091601" }, { "txtCantidadUMC", "220" }, { "btnSave", "OK" } });
            Assert.Equal("220.0000,10301,70703", System.Convert.ToString(Scalar("SELECT CONCAT(CantidadUMC, ',', IdFraccion, ',', IdUMC) FROM FacturaDetalle WHERE IdDetalleFactura = 16011")));
        }

        [Fact]
        public void AnOldInvoiceMakesItsOrderAndSendsItsNotice()
        {
            // INV-A902 (supplier 903, MP-901 800 and MP-902 2000), picked in OldFacturas, Generar orden: the order with both
            // lines, the invoice's lines linked to it, and its notice (OC, Generar) made and logged in MensajeCorreo
            Scalar("DELETE x FROM ST_FacturaXOrdenCompra x JOIN ST_PartesXOrdenCompra d ON d.IdPartesXOrdenCompra = x.IdPartesXOrdenCompra " +
                "JOIN ST_OrdenCompra o ON o.IdOrden = d.IdOrden WHERE o.NumeroOrden = 'INV-A902'; " +
                "DELETE d FROM ST_PartesXOrdenCompra d JOIN ST_OrdenCompra o ON o.IdOrden = d.IdOrden WHERE o.NumeroOrden = 'INV-A902'; " +
                "DELETE FROM ST_OrdenCompra WHERE NumeroOrden = 'INV-A902'");
            var c = new SiteClient(site);
            c.Get("/Forms/OldFacturas.aspx?TipoFactura=C");
            c.Post(new Dictionary<string, string> { { "txtFolio", "INV-A902" }, { "btnBuscar", "Buscar" } });
            c.Post(new Dictionary<string, string>(), "grdFacturas$ctl01$lnkSeleccionar");
            c.Post(new Dictionary<string, string> { { "btnOrdenAutomatica", "Generar orden" } });
            Assert.DoesNotContain("Object reference", c.Html);
            string id = System.Convert.ToString(Scalar("SELECT MAX(IdOrden) FROM ST_OrdenCompra WHERE NumeroOrden = 'INV-A902' AND IdProveedor = 903"));
            Assert.False(string.IsNullOrEmpty(id));
            Assert.Equal(2L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_PartesXOrdenCompra WHERE IdOrden = " + id +
                " AND ((IdParte = 901 AND CantidadUMC = 800) OR (IdParte = 902 AND CantidadUMC = 2000))")));
            Assert.Equal(2L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_FacturaXOrdenCompra x JOIN ST_PartesXOrdenCompra d " +
                "ON d.IdPartesXOrdenCompra = x.IdPartesXOrdenCompra WHERE d.IdOrden = " + id + " AND x.IdDetalleFactura IN (605, 606)")));
            Assert.Equal("Notificación de orden de compra INV-A902", Scalar("SELECT Asunto FROM MensajeCorreo WHERE Modulo = 'OC' AND IdDocumento = '" + id + "'"));
        }

        // The purchase invoices report, opened and generated with the company's default interval "Semana actual", lists this week's invoice and not last week's of the same number typed.
        [Fact]
        public void TheInvoicesReportAppliesTheDefaultInterval()
        {
            Scalar("DELETE FROM Factura WHERE IdFactura IN (10951, 10952)");
            Scalar("INSERT INTO Factura (IdFactura, NumeroFactura, FechaFactura, Compra, IndicadorEstado, IdProveedor, IdCompania, Activo, IdMoneda, Total) VALUES " +
                "(10951, 'INT-TEST-1', CURDATE(), 1, 'O', 9001, 1, 1, 2, 100), (10952, 'INT-TEST-2', CURDATE() - INTERVAL 7 DAY, 1, 'O', 9001, 1, 1, 2, 100)");
            Scalar("UPDATE Settings SET IntervalDefaultPurchaseInvoice = 'SemanaActual' WHERE IdCompany = 1");
            try
            {
                var c = new SiteClient(site);
                c.Get("/WEB/Reports/Pag_ReporteFacturas.aspx?Compra=1");
                Assert.Contains(">INT-TEST-1<", c.Html);
                // the advanced search opened and both invoices' number typed: the interval alone tells them apart
                c.Post(new Dictionary<string, string> { { "ddlFechaFactura", "SemanaActual" }, { "hdnBusquedaAvanzada", "1" }, { "txtNumeroFactura", "INT-TEST-" },
                    { "rblFormats", "Screen" }, { "btnGenerate", "OK" } });
                Assert.Contains(">INT-TEST-1<", c.Html);
                Assert.DoesNotContain(">INT-TEST-2<", c.Html);
            }
            finally
            {
                Scalar("UPDATE Settings SET IntervalDefaultPurchaseInvoice = NULL WHERE IdCompany = 1");
                Scalar("DELETE FROM Factura WHERE IdFactura IN (10951, 10952)");
            }
        }

        [Fact]
        public void DeleteAllSerieEmptiesTheSerialNumbersOfAnInvoiceLine()
        {
            Scalar("DELETE FROM FacturaDetalleNumerosSerie WHERE IdDetalleFactura = 16011");
            var c = new SiteClient(site);
            // a line not saved yet: three serial numbers added, Delete all serie, one more added -> only that one listed
            c.Get("/WEB/Forms/Pop_AddEditInvoiceItem.aspx?IdInvoice=16011&idInvoiceDetail=16011");
            foreach (string serial in new[] { "SN-T-1", "SN-T-2", "SN-T-3" })
                c.Post(new Dictionary<string, string> { { "TxtSeries", serial }, { "ButtonAddSerie", "Add serie" } });
            Assert.Contains("SN-T-3", c.Html);
            c.Post(new Dictionary<string, string> { { "ButtonDeleteAllSerie", "Delete all serie" } });
            c.Post(new Dictionary<string, string> { { "TxtSeries", "SN-T-4" }, { "ButtonAddSerie", "Add serie" } });
            Assert.Contains("SN-T-4", c.Html);
            Assert.DoesNotContain("SN-T-1", c.Html);
            // a saved line's serial numbers: Delete all serie deletes its rows
            Scalar("INSERT INTO FacturaDetalleNumerosSerie (IdDetalleFactura, IdParte, SerialNumber) VALUES (16011, 9001, 'SN-T-5'), (16011, 9001, 'SN-T-6')");
            c.Get("/WEB/Forms/Pop_AddEditInvoiceItem.aspx?IdInvoice=16011&idInvoiceDetail=16011");
            Assert.Contains("SN-T-6", c.Html);
            c.Post(new Dictionary<string, string> { { "ButtonDeleteAllSerie", "Delete all serie" } });
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM FacturaDetalleNumerosSerie WHERE IdDetalleFactura = 16011")));
        }

        [Fact]
        public void ClosingAnInvoiceWithoutTariffUnitsAsksAndYesClosesIt()
        {
            Scalar("UPDATE Factura SET IndicadorEstado = 'O' WHERE IdFactura = 2754");
            try
            {
                var c = new SiteClient(site, culture: "en-US");
                c.Get("/WEB/Forms/Pag_AddPurchaseInvoice.aspx?IdInvoice=2754");
                c.Post(new Dictionary<string, string> { { "btnSendNotification", "Close send notification" } });
                Assert.Equal("O", Scalar("SELECT IndicadorEstado FROM Factura WHERE IdFactura = 2754"));
                Assert.Contains("Close the invoice anyway?", System.Net.WebUtility.HtmlDecode(c.Html));
                Assert.Contains("__doPostBack(&#39;CloseInvoice&#39;", c.Html.Replace("'", "&#39;"));
                c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "2754" } }, "CloseInvoice");
                Assert.Equal("F", Scalar("SELECT IndicadorEstado FROM Factura WHERE IdFactura = 2754"));
                Assert.Contains("The invoice is closed.", System.Net.WebUtility.HtmlDecode(c.Html));
            }
            finally
            {
                Scalar("UPDATE Factura SET IndicadorEstado = 'O' WHERE IdFactura = 2754");
            }
        }

        // a payment term added in Pop_AddPaymentTerms takes the period picked from its edit row's list
        [Fact]
        public void APaymentTermAddedInPopAddPaymentTermsTakesThePeriodPickedFromItsList()
        {
            string name = "Plazo " + System.DateTime.Now.Ticks % 1000000;
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pop_AddPaymentTerms.aspx?controlClientId=ctl00_ContentPlaceHolder1_btnValidatePayment");
            // the edit row's period is the list cmbPeriods (EditPeriodTemplate), not a text box
            string edit = Regex.Match(c.Html, "<div id=\"[^\"]*grdPaymentTerms_edit\".*?</div>", RegexOptions.Singleline).Value;
            Assert.Matches("<select[^>]*data-field=\"IdPeriod\"", edit);
            Assert.Contains("<option value=\"3\">Meses</option>", edit);
            Assert.DoesNotContain("<input type=\"text\" data-field=\"IdPeriod\"", edit);
            string field = Regex.Match(edit, "obGridSave\\('[^']*','([^']*)'\\)").Groups[1].Value;
            c.Post(new Dictionary<string, string> { { field, "insert|IdCatalog=&Name=" + System.Uri.EscapeDataString(name) + "&Description=Plazo+de+prueba&RequiredQuantity=2&IdPeriod=3" } });
            try
            {
                Assert.Equal(3, System.Convert.ToInt32(Scalar("SELECT IdPeriod FROM GT_PaymentCondition WHERE Nombre = '" + name + "'")));
            }
            finally
            {
                Scalar("DELETE FROM GT_PaymentCondition WHERE Nombre = '" + name + "'");
            }
        }

        // OldFacturas, F-54501 selected, then Nuevo: the additional charges grid lists the charges of domain 61 (Flete,
        // Seguro); "Calcular cargos ad" sums the typed amounts into Fletes/otros, and the invoice applied stores each charge
        [Fact]
        public void AnOldInvoicesAdditionalChargesAreSummedAndStored()
        {
            Scalar("DELETE c FROM GT_CargosAdicionales c JOIN Factura f ON f.IdFactura = c.IdFactura WHERE f.NumeroFactura = 'OLD-TEST-2'; DELETE FROM Factura WHERE NumeroFactura = 'OLD-TEST-2'");
            var c = new SiteClient(site);
            c.Get("/Forms/OldFacturas.aspx?TipoFactura=C");
            c.Post(new Dictionary<string, string> { { "txtFolio", "F-54501" }, { "btnBuscar", "Buscar" } });
            c.Post(new Dictionary<string, string>(), "grdFacturas$ctl01$lnkSeleccionar");
            c.Post(new Dictionary<string, string> { { "btnNuevo", "Nuevo" } });
            Assert.Matches("<td>Flete</td>[\\s\\S]*<td>Seguro</td>", c.Html);
            c.Post(new Dictionary<string, string> { { "grdCargosAdicionales$ctl01$txtImporteCargo", "120" },
                { "grdCargosAdicionales$ctl02$txtImporteCargo", "35.5" }, { "btnCalcularCargosAd", "Calcular cargos ad" } });
            Assert.Equal("155.5", Regex.Match(c.Html, "<input(?=[^>]*name=\"txtFleteOtros\")[^>]*value=\"([^\"]*)\"").Groups[1].Value);
            // the invoice's header, as AnOldInvoiceIsStoredWithALine types it
            c.Post(new Dictionary<string, string> { { "txtProveedor", "PROV001" }, { "btnDetalleProveedor", "OK" } });
            c.Post(new Dictionary<string, string> { { "cmbTipoEntidad", "L" } }, "cmbTipoEntidad");
            c.Post(new Dictionary<string, string> { { "cmbEntidad", "901" } }, "cmbEntidad");
            c.Post(new Dictionary<string, string> { { "txtFolio", "OLD-TEST-2" }, { "txtFechaFactura", "10/12/2026" }, { "cboMoneda", "1902" },
                { "cboIncoterm", "1201" }, { "txtFactorMoneda", "1" }, { "txtTipoCambio", "18.50" }, { "cmbUbicacionProveedor", "9001" },
                { "cmbUbicacion", "1201" }, { "rbtnlTipo", "C" }, { "btnAplicar", "Aplicar" } });
            Assert.Equal(155.5m, System.Convert.ToDecimal(Scalar("SELECT Fletes FROM Factura WHERE NumeroFactura = 'OLD-TEST-2' AND Compra = 1")));
            Assert.Equal("FLE:120.0000,SEG:35.5000", Scalar("SELECT GROUP_CONCAT(g.Codigo, ':', c.Importe ORDER BY g.Codigo) FROM GT_CargosAdicionales c "
                + "JOIN Factura f ON f.IdFactura = c.IdFactura JOIN GT_CATALOGOS g ON g.IdCatalogo = c.IdCargo WHERE f.NumeroFactura = 'OLD-TEST-2'"));
        }

        // #241 item 9: a lite purchase invoice typed into Pag_FacturasLite (stored with the type its list gives) is found where
        // the first commit asks for all invoices (Tipo F): Pag_Comment's invoice box takes its number, es and en
        [Fact]
        public void ALiteInvoiceIsFoundByTheCommentsInvoiceBox()
        {
            Scalar("DELETE FROM Factura WHERE NumeroFactura = 'FL-TEST-9'");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_FacturasLite.aspx?Compra=1");
            c.Post(new Dictionary<string, string> { { "btnNew", "OK" } });
            c.Post(new Dictionary<string, string> { { "txtInvoiceNumber", "FL-TEST-9" }, { "txtSuplierLocationNumber", "UBPROV001" },
                { "hdnSupplierId", "9001" }, { "hdnSupplierLocationId", "9001" }, { "txtDestination", "MTY01" }, { "hdnDestinationId", "1" },
                { "hdnDestinationLocationId", "1" }, { "cmbCurrency", "1902" }, { "txtCurrencyConversion", "1" }, { "txtExchangeRate", "18.50" },
                { "btnApply", "OK" } });
            string id = System.Convert.ToString(Scalar("SELECT IdFactura FROM Factura WHERE NumeroFactura = 'FL-TEST-9'"));
            Assert.False(string.IsNullOrEmpty(id));
            foreach (var culture in new[] { "es-MX", "en-US" })
            {
                var p = new SiteClient(site, culture: culture);
                p.Get("/WEB/Forms/Pag_Comment.aspx");
                p.Post(new Dictionary<string, string> { { "cmbDocumentType", "2" } }, "cmbDocumentType"); // Invoice
                p.Post(new Dictionary<string, string> { { "siInvoice$txtReferenceNumber", "FL-TEST-9" }, { "siInvoice$ValidateButton", "Ok" } });
                Assert.Equal(id, Regex.Match(Regex.Match(p.Html, "<input[^>]*siInvoice\\$hdnObjectId\"[^>]*>").Value, "value=\"([^\"]*)\"").Groups[1].Value);
                Assert.Equal("", Label(p, "lblErrors").Trim());
            }
        }
    }
}
