// Module 14 (transport documents, packing lists and bills of lading) through the running site: a BL master typed into
// Pag_AddBLMaster with its carrier's number is stored, found by Pag_SearchBLMaster and updated from the link of the
// search; an unknown carrier number gets the page's own message and stores nothing, and so does a master numbered as a
// stored one, new or renamed (BLL234, in Spanish and English); a transport document typed into the
// packing list form (shipper and receiver locations, departure, carrier, guide number) is stored with its shippers and
// receivers and found by its number in the transport document and packing list searches; a serial number typed for a
// package of the seeded packing list is stored and shown again; an equipment typed for a new transport document in the
// packing list form is kept as its packing list, opens in its packages popup and shows in the packing list search; a
// packing list's line is packed by its package setting (prefix and first number typed) and its new package takes a serial
// number; a LORMETO typed for the seeded reception line (2 pieces missing, its reason and remarks) in the reception's popup
// is stored, listed and kept as the line's justified quantity; a new packing list's route is picked in the route search
// its form opens (ConsultarRutasLogisticas) and is stored with the document and its final location; a transport document
// started from its search's "new" (DocumentoTransporte) takes its shipper, receiver, departure, carrier and guide, is
// stored and opens again from the search's link with them; a stored transport document with no final location (BL-54303)
// takes the route picked in the route search its route button opens (posted back as btnRefreshRoute's argument): shown
// and stored on Aplicar; the packing list search by purchase order finds each transport document whose lines carry it,
// by the packing list line's order line or by its invoice line (ST_FacturaXOrdenCompra); a line whose invoice line has
// serial numbers is packed and its package takes a serial number no package holds.
using System.Collections.Generic;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    /// <summary>
    /// Classes in the xUnit collection "Site" run one after another, never in parallel, and share
    /// one SiteFixture, which xUnit passes to the constructor.
    /// </summary>
    [Collection("Site")]
    public class Module14TransportTests
    {
        readonly SiteFixture site;

        public Module14TransportTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Opens a new connection per call and returns the first column of the first row, or null
        /// when there is none; DELETE and UPDATE batches are run only for their effect.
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
        public void ABLMasterIsCreatedFoundAndUpdated()
        {
            Scalar("DELETE FROM ST_BLMaster WHERE BLMasterNumber LIKE 'MBL-T14%'");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddBLMaster.aspx");
            // The carrier is typed by its number, TRANS001. The stored IdCarrier is 9003, and the
            // carrier's name shows on the page.
            c.Post(new Dictionary<string, string> { { "txtBlMasterNumber", "MBL-T14-1" }, { "txtCarrier", "TRANS001" }, { "btnApply", "OK" } });
            Assert.Equal(9003, System.Convert.ToInt32(Scalar("SELECT IdCarrier FROM ST_BLMaster WHERE BLMasterNumber = 'MBL-T14-1'")));
            Assert.Contains("Transportes Rápidos", System.Net.WebUtility.HtmlDecode(c.Html));
            // The new master's id is read back to build the link and the edit URL below.
            var id = System.Convert.ToInt32(Scalar("SELECT IdBLMaster FROM ST_BLMaster WHERE BLMasterNumber = 'MBL-T14-1'"));

            var s = new SiteClient(site);
            s.Get("/WEB/Forms/Pag_SearchBLMaster.aspx");
            // "T14" is only part of the number. MBL-T14-1 must be found and MBL-9002 must be left
            // out, which shows the filter applies.
            s.Post(new Dictionary<string, string> { { "txtBlMasterNumber", "T14" }, { "btnSearch", "OK" } });
            Assert.Contains("Pag_AddBLMaster.aspx?IdBlMaster=" + id + "\">MBL-T14-1<", s.Html);
            Assert.DoesNotContain("MBL-9002", s.Html);

            // Opening the page with IdBlMaster loads the stored number into the field. Posting
            // only a new number renames that same row.
            s.Get("/WEB/Forms/Pag_AddBLMaster.aspx?IdBlMaster=" + id);
            Assert.Contains("value=\"MBL-T14-1\"", s.Html);
            s.Post(new Dictionary<string, string> { { "txtBlMasterNumber", "MBL-T14-2" }, { "btnApply", "OK" } });
            Assert.Equal("MBL-T14-2", Scalar("SELECT BLMasterNumber FROM ST_BLMaster WHERE IdBLMaster = " + id));
        }

        [Fact]
        public void AnUnknownCarrierGetsThePagesMessage()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddBLMaster.aspx");
            // With an unknown carrier nothing is stored, and lblMessage has some text; the regex
            // does not fix the wording, so the check holds in any language.
            c.Post(new Dictionary<string, string> { { "txtBlMasterNumber", "MBL-T14-X" }, { "txtCarrier", "NOEXISTE" }, { "btnApply", "OK" } });
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_BLMaster WHERE BLMasterNumber = 'MBL-T14-X'")));
            Assert.Matches("id=\"[^\"]*lblMessage\"[^>]*>[^<]+<", c.Html);
        }

        [Fact]
        public void ADuplicateBLMasterNumberGetsItsMessage()
        {
            // Each culture gets its own client, so each pass sends its own language.
            foreach (var culture in new[] { "es-MX", "en-US" })
            {
                var c = new SiteClient(site, culture: culture);
                c.Get("/WEB/Forms/Pag_AddBLMaster.aspx");
                // MBL-9001 already exists, so creating it again shows the message and the count
                // stays at 1.
                c.Post(new Dictionary<string, string> { { "txtBlMasterNumber", "MBL-9001" }, { "txtCarrier", "TRANS001" }, { "btnApply", "OK" } });
                Assert.Contains(culture == "es-MX" ? "Ya existe un BL master con ese número." : "A BL master with that number already exists.", System.Net.WebUtility.HtmlDecode(c.Html));
                Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_BLMaster WHERE BLMasterNumber = 'MBL-9001'")));

                // Renaming master 9002 to the existing MBL-9001 is refused as well, and 9002 keeps
                // its number.
                c.Get("/WEB/Forms/Pag_AddBLMaster.aspx?IdBlMaster=9002");
                c.Post(new Dictionary<string, string> { { "txtBlMasterNumber", "MBL-9001" }, { "btnApply", "OK" } });
                Assert.Contains(culture == "es-MX" ? "Ya existe un BL master con ese número." : "A BL master with that number already exists.", System.Net.WebUtility.HtmlDecode(c.Html));
                Assert.Equal("MBL-9002", Scalar("SELECT BLMasterNumber FROM ST_BLMaster WHERE IdBLMaster = 9002"));
            }
        }

        [Fact]
        public void ATransportDocumentIsCreatedAndFound()
        {
            // Locations are deleted before their document, for guide BL-T14-1.
            Scalar("DELETE FROM ST_UbicacionesXDocumentoTransporte WHERE IdDocumentoTransporte IN (SELECT IdDocumentoTransporte FROM ST_DocumentoTransporte WHERE Guia1 = 'BL-T14-1'); DELETE FROM ST_DocumentoTransporte WHERE Guia1 = 'BL-T14-1'");
            var c = new SiteClient(site);
            // Each post of the form presses one step's button in turn: shipper location, receiver
            // location, departure, then carrier and guide. The document is looked up after the
            // carrier step.
            c.Get("/Formas/PackingList.aspx?IdTipoTransporte=3");
            c.Post(new Dictionary<string, string> { { "txtUbicacionEmb", "UBPROV001" }, { "btnValUbicacionEmb", "x" } });
            c.Post(new Dictionary<string, string> { { "txtUbicacionRec", "CLN01" }, { "btnValUbicacionRec", "x" } });
            Assert.Contains(">CLN01<", c.Html);
            c.Post(new Dictionary<string, string> { { "txtFechaS", "2026-12-15" }, { "txtHoraS", "10" }, { "txtMinutoS", "30" }, { "btnSiguienteDG", "OK" } });
            c.Post(new Dictionary<string, string> { { "cmbProveedoresTransporte", "9003" }, { "txtGuia1", "BL-T14-1" }, { "txtTotalCollect", "0" }, { "txtTotalPrepaid", "0" }, { "btnSiguienteDI", "OK" } });
            var id = System.Convert.ToInt32(Scalar("SELECT IdDocumentoTransporte FROM ST_DocumentoTransporte WHERE Guia1 = 'BL-T14-1' AND IdTransportista = 9003 AND FechaSalida = '2026-12-15 10:30'"));
            Assert.Equal(2L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_UbicacionesXDocumentoTransporte WHERE IdDocumentoTransporte = " + id + " AND IdUbicacion IN (9001, 1201)")));

            // The same guide search runs on both search pages, each with a fresh client.
            foreach (var page in new[] { "/Formas/ConsultarDocumentoTransporte.aspx", "/Formas/ConsultarPackingList.aspx" })
            {
                var s = new SiteClient(site);
                s.Get(page);
                // radGuia with txtTipoConsulta "G" searches by guide. "T14" is a partial guide
                // that matches BL-T14-1.
                s.Post(new Dictionary<string, string> { { "txtNumeroGuia", "T14" }, { "radGuia", "radGuia" }, { "txtTipoConsulta", "G" }, { "btnBuscar", "OK" } });
                // The link must carry the new id and transport type 3.
                Assert.Contains("IdDocumentoTransporte=" + id + "&amp;IdTipoTransporte=3\">BL-T14-1<", s.Html);
                Assert.Contains("Transportes Rápidos", System.Net.WebUtility.HtmlDecode(s.Html));
            }
        }

        [Fact]
        public void APackageTakesItsSerialNumber()
        {
            // Clears package 9002's serial number, so the stored value checked afterwards can only
            // come from this post.
            Scalar("UPDATE ST_PackageIdentifier SET SerialNumber = NULL WHERE IdPackageIdentifier = 9002");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pop_AddPackageSerialNumbers.aspx?controlClientId=btnPackageSeries&IdPackingList=9001");
            Assert.Contains(">PKG-9001-2<", c.Html);
            // The field name carries the master page's ctl00$ContentPlaceHolder1 prefix. Row ctl03
            // is the row whose serial number lands on identifier 9002.
            c.Post(new Dictionary<string, string> { { "ctl00$ContentPlaceHolder1$grdSerialNumber$ctl03$txtSerialNumber", "SN-T14-2" }, { "btnApply", "OK" } });
            Assert.Equal("SN-T14-2", Scalar("SELECT SerialNumber FROM ST_PackageIdentifier WHERE IdPackageIdentifier = 9002"));
            c.Get("/WEB/Forms/Pop_AddPackageSerialNumbers.aspx?controlClientId=btnPackageSeries&IdPackingList=9001");
            Assert.Contains("value=\"SN-T14-2\"", c.Html);
        }

        [Fact]
        public void APackingListIsCreatedAndFound()
        {
            Scalar("DELETE FROM ST_PackingList WHERE EquipmentNumber = 'CAJA-T14-1'; DELETE FROM ST_UbicacionesXDocumentoTransporte WHERE IdDocumentoTransporte IN (SELECT IdDocumentoTransporte FROM ST_DocumentoTransporte WHERE Guia1 = 'BL-T14-PL'); DELETE FROM ST_DocumentoTransporte WHERE Guia1 = 'BL-T14-PL'");
            var c = new SiteClient(site);
            c.Get("/Formas/PackingList.aspx?IdTipoTransporte=3");
            c.Post(new Dictionary<string, string> { { "txtUbicacionEmb", "UBPROV001" }, { "btnValUbicacionEmb", "x" } });
            c.Post(new Dictionary<string, string> { { "txtUbicacionRec", "CLN01" }, { "btnValUbicacionRec", "x" } });
            c.Post(new Dictionary<string, string> { { "txtFechaS", "2026-12-16" }, { "txtHoraS", "9" }, { "txtMinutoS", "15" }, { "btnSiguienteDG", "OK" } });
            c.Post(new Dictionary<string, string> { { "cmbProveedoresTransporte", "9003" }, { "txtGuia1", "BL-T14-PL" }, { "txtTotalCollect", "0" }, { "txtTotalPrepaid", "0" }, { "btnSiguienteDI", "OK" } });
            // The equipment step stores its type, pay type, number and serial on the packing list
            // that the query below joins to the document through IdTransportDocument.
            c.Post(new Dictionary<string, string> { { "cmbEquipos", "10312" }, { "cmbTipoPago", "C" }, { "txtNumeroEquipo", "CAJA-T14-1" }, { "txtTotalImporteEquipo", "1500" }, { "ddlBLCurrency", "1901" }, { "txtNumeroSerie", "SER-T14-1" }, { "btnAgregarEquipo", "OK" } });
            var id = System.Convert.ToInt32(Scalar("SELECT p.IdPackingList FROM ST_PackingList p JOIN ST_DocumentoTransporte d ON d.IdDocumentoTransporte = p.IdTransportDocument WHERE d.Guia1 = 'BL-T14-PL' AND p.EquipmentNumber = 'CAJA-T14-1' AND p.IdEquipmentType = 10312 AND p.SerialNumber = 'SER-T14-1' AND p.TipoPago = 'C'"));
            // The answer links to the settings popup of the new packing list's id.
            Assert.Contains("Pop_PackingListSettings.aspx?idPackingList=" + id + "&amp;", c.Html);

            c.Get("/WEB/Forms/Pop_PackingListSettings.aspx?idPackingList=" + id + "&PackingListNumber=BL-T14-PL");
            Assert.Contains(">CAJA-T14-1<", c.Html);
            var s = new SiteClient(site);
            s.Get("/Formas/ConsultarPackingList.aspx");
            s.Post(new Dictionary<string, string> { { "txtNumeroGuia", "BL-T14-PL" }, { "radGuia", "radGuia" }, { "txtTipoConsulta", "G" }, { "btnBuscar", "OK" } });
            Assert.Contains(">CAJA-T14-1<", s.Html);
        }
        [Fact]
        public void APackingListLineIsPackedAndItsPackageTakesASerialNumber()
        {
            Scalar("DELETE FROM ST_RelPackageContentInvoiceOrder WHERE IdPackageContent IN (SELECT c.IdPackageContent FROM ST_PackageContent c JOIN ST_BLPackage b ON b.IdBLPackage = c.IdBLPackage WHERE b.IdPackingList = 9003); " +
                "DELETE FROM ST_PackageContent WHERE IdBLPackage IN (SELECT IdBLPackage FROM ST_BLPackage WHERE IdPackingList = 9003); " +
                "DELETE FROM ST_PackageIdentifier WHERE IdPackingList = 9003; DELETE FROM ST_BLPackage WHERE IdPackingList = 9003; " +
                "UPDATE ST_PackingListDetail SET QtyWhitoutPackage = 5 WHERE IdPackingListDetail = 9003");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pop_PackingListSettings.aspx?idPackingList=9003&PackingListNumber=PL-9003");
            // Setting 1401 must be offered for the line.
            Assert.Contains("value=\"1401\">", c.Html);
            // Row ctl02 is ticked with 5 pieces to pack. The answer opens Pop_AddPackages by
            // script, and the regex takes the URL out of its window.open call.
            c.Post(new Dictionary<string, string> { { "ctl02$chkPack", "on" }, { "ctl02$txtPack", "5" }, { "btnGenPackages", "OK" } });
            var popup = System.Text.RegularExpressions.Regex.Match(c.Html, "window.open\\('(Pop_AddPackages.aspx[^']*)'").Groups[1].Value;
            // The popup URL carries the lists of lines, settings and quantities: 9003, 1401 and 5.
            Assert.Contains("ListaPLD=9003&ListaPLS=1401&Qtys=5", popup);

            var p = new SiteClient(site);
            // HtmlDecode turns any entity in the captured URL back into plain characters before
            // the Get.
            p.Get("/WEB/Forms/" + System.Net.WebUtility.HtmlDecode(popup));
            // Prefix CJ-T14- with start 7 makes package CJ-T14-7 of 5 pieces of part 902 on
            // setting 1401. The line's unpacked quantity falls from 5 to 0.
            p.Post(new Dictionary<string, string> { { "txtPrefix", "CJ-T14-" }, { "txtStartsIn", "7" }, { "btnGenPackages", "OK" } });
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_PackageIdentifier i JOIN ST_BLPackage b ON b.IdBLPackage = i.IdBLPackage WHERE i.IdPackingList = 9003 AND i.Number = 'CJ-T14-7' AND i.IdPart = 902 AND i.Quantity = 5 AND b.IdPackageSetting = 1401")));
            Assert.Equal(0m, System.Convert.ToDecimal(Scalar("SELECT QtyWhitoutPackage FROM ST_PackingListDetail WHERE IdPackingListDetail = 9003")));
            c.Get("/WEB/Forms/Pop_PackingListSettings.aspx?idPackingList=9003&PackingListNumber=PL-9003");
            Assert.Contains("CJ-T14-7", c.Html);

            var s = new SiteClient(site);
            // The package serial popup for list 9003 must list the new package before its serial
            // number is typed.
            s.Get("/WEB/Forms/Pop_AddPackageSerialNumbers.aspx?controlClientId=btnPackageSeries&IdPackingList=9003");
            Assert.Contains(">CJ-T14-7<", s.Html);
            s.Post(new Dictionary<string, string> { { "ctl02$txtSerialNumber", "SN-T14-7" }, { "btnApply", "OK" } });
            Assert.Equal("SN-T14-7", Scalar("SELECT SerialNumber FROM ST_PackageIdentifier WHERE IdPackingList = 9003 AND Number = 'CJ-T14-7'"));
        }
        [Fact]
        public void ALORMETOIsTypedForAReceptionLine()
        {
            Scalar("DELETE FROM ST_LORMETO WHERE IdReceptionDetail = 1401; UPDATE ReceptionDetail SET JustifiedQuantity = 0 WHERE IdReceptionDetail = 1401");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pop_AddLORMETO.aspx?IdReceptionDetail=1401&lormeto=1");
            Assert.Contains(">MP-901<", c.Html);
            // Choosing merchandise status 21 posts back with the combo as the postback target
            // before the reason and the difference are sent.
            c.Post(new Dictionary<string, string> { { "ctl02$cmbStatusMerchandise", "21" } }, "ctl02$cmbStatusMerchandise");
            // A difference of 2 missing pieces is stored as Quantity -2, and the line's
            // JustifiedQuantity becomes -2 too.
            c.Post(new Dictionary<string, string> { { "cmbReason", "11402001" }, { "txtComments", "Faltaron 2 piezas T14" }, { "ctl02$txtGrdDifference", "2" }, { "btnApply", "OK" } });
            Assert.Equal(-2m, System.Convert.ToDecimal(Scalar("SELECT Quantity FROM ST_LORMETO WHERE IdReceptionDetail = 1401 AND IdPackingListDetail = 9001 AND IdCatLORMETOConcept = 11402001 AND Remarks = 'Faltaron 2 piezas T14'")));
            Assert.Contains("Faltaron 2 piezas T14", c.Html);
            Assert.Equal(-2m, System.Convert.ToDecimal(Scalar("SELECT JustifiedQuantity FROM ReceptionDetail WHERE IdReceptionDetail = 1401")));
        }

        [Fact]
        public void ANewPackingListGetsItsRoute()
        {
            // Locations are deleted before their document, for guide BL-T14-RT.
            Scalar("DELETE FROM ST_UbicacionesXDocumentoTransporte WHERE IdDocumentoTransporte IN (SELECT IdDocumentoTransporte FROM ST_DocumentoTransporte WHERE Guia1 = 'BL-T14-RT'); DELETE FROM ST_DocumentoTransporte WHERE Guia1 = 'BL-T14-RT'");
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/Formas/PackingList.aspx?IdTipoTransporte=3");
            c.Post(new Dictionary<string, string> { { "txtUbicacionEmb", "UBPROV001" }, { "btnValUbicacionEmb", "x" } });
            c.Post(new Dictionary<string, string> { { "txtUbicacionRec", "CLN01" }, { "btnValUbicacionRec", "x" } });
            c.Post(new Dictionary<string, string> { { "txtFechaS", "12/18/2026" }, { "txtHoraS", "7" }, { "txtMinutoS", "0" }, { "btnSiguienteDG", "OK" } });
            c.Post(new Dictionary<string, string> { { "cmbProveedoresTransporte", "9003" }, { "txtGuia1", "BL-T14-RT" }, { "txtTotalCollect", "0" }, { "txtTotalPrepaid", "0" }, { "btnSiguienteDI", "OK" } });
            // After the final location is validated, the page holds a window.open call for the
            // route search.
            c.Post(new Dictionary<string, string> { { "txtUbicacionFinal", "CLN01" }, { "btnValUbicacionFinal", "x" } });

            // The HTML is decoded before matching, so the popup URL comes out with plain "&".
            var popup = System.Text.RegularExpressions.Regex.Match(System.Net.WebUtility.HtmlDecode(c.Html), "window.open\\('(ConsultarRutasLogisticas.aspx[^']*)'").Groups[1].Value;
            // CtlRetorno names the field that the route search writes its choice into.
            Assert.Contains("CtlRetorno=txtIdRutaNueva", popup);
            var r = new SiteClient(site, culture: "en-US");
            r.Get("/Formas/" + popup);
            Assert.Contains(">RL-1503<", r.Html);
            // Posts back with an empty form, using as target the first grid postback found in the
            // page, where &#39; is the encoded quote. The answer sets the opener's txtIdRutaNueva
            // to 1503.
            r.Post(new Dictionary<string, string>(), System.Text.RegularExpressions.Regex.Match(r.Html, "__doPostBack\\(&#39;([^&]*grdRutas[^&]*)&#39;").Groups[1].Value);
            Assert.Contains("getElementById('txtIdRutaNueva').value=1503", r.Html);

            // The test does what that script does: it posts 1503 in txtIdRutaNueva with __Page as
            // the target, and the route step then stores route 1503 with final location 1201.
            c.Post(new Dictionary<string, string> { { "txtIdRutaNueva", "1503" } }, "__Page");
            c.Post(new Dictionary<string, string> { { "btnSiguienteRT", "OK" } });
            Assert.Equal(1503, System.Convert.ToInt32(Scalar("SELECT IdRutaLogistica FROM ST_DocumentoTransporte WHERE Guia1 = 'BL-T14-RT' AND IdUbicacionFinal = 1201")));
            Assert.Contains("RL-1503", c.Html);
        }

        // a transport document made from an invoice (ConsultarDocumentoTransporteFactura, Terrestre + Continuar) comes to its
        // route step after its carrier and guide, where the invoice's parts' default route is looked up (GetAvailablePartsInfo),
        // and takes the route picked with its final location (#238 item 14)
        [Fact]
        public void ADocumentMadeFromAnInvoiceComesToItsRouteStep()
        {
            // Locations are deleted before their document, for guide BL-T14-FA.
            Scalar("DELETE FROM ST_UbicacionesXDocumentoTransporte WHERE IdDocumentoTransporte IN (SELECT IdDocumentoTransporte FROM ST_DocumentoTransporte WHERE Guia1 = 'BL-T14-FA'); DELETE FROM ST_DocumentoTransporte WHERE Guia1 = 'BL-T14-FA'");
            var c = new SiteClient(site);
            c.Get("/Formas/ConsultarDocumentoTransporteFactura.aspx?IdFactura=9001");
            // Type 3 with lnkCreate redirects to DocumentoTransporte for invoice 9001, and c.Url
            // holds the URL after the redirect.
            c.Post(new Dictionary<string, string> { { "cmbTiposDocumentoN", "3" }, { "lnkCreate", "OK" } });
            Assert.Contains("DocumentoTransporte.aspx?IdTipoTransporte=3&IdFactura=9001", c.Url);
            c.Post(new Dictionary<string, string> { { "txtUbicacionEmb", "UBPROV001" }, { "btnValUbicacionEmb", "x" } });
            c.Post(new Dictionary<string, string> { { "txtUbicacionRec", "CLN01" }, { "btnValUbicacionRec", "x" } });
            // This page takes the departure as one date and time field, not as the separate date,
            // hour and minute of the packing list form.
            c.Post(new Dictionary<string, string> { { "tzShipmentDate$txtTime", "2026-12-19 08:45" }, { "btnSiguienteDG", "OK" } });
            c.Post(new Dictionary<string, string> { { "cmbProveedoresTransporte", "9003" }, { "txtGuia1", "BL-T14-FA" }, { "txtTotalCollect", "0" }, { "txtTotalPrepaid", "0" }, { "btnSiguienteDI", "OK" } });
            // After the carrier step the page shows the route step's button.
            Assert.Contains("btnSiguienteRT", c.Html);
            c.Post(new Dictionary<string, string> { { "txtUbicacionFinal", "CLN01" }, { "btnValUbicacionFinal", "x" } });
            c.Post(new Dictionary<string, string> { { "txtIdRutaNueva", "1503" } }, "__Page");
            c.Post(new Dictionary<string, string> { { "btnSiguienteRT", "OK" } });
            Assert.Equal(1503, System.Convert.ToInt32(Scalar("SELECT IdRutaLogistica FROM ST_DocumentoTransporte WHERE Guia1 = 'BL-T14-FA' AND IdUbicacionFinal = 1201")));
        }

        [Fact]
        public void AStoredDocumentTakesTheRoutePicked()
        {
            // Clears document 54303's route, so RL-1503 can only show once it is picked.
            Scalar("UPDATE ST_DocumentoTransporte SET IdRutaLogistica = NULL WHERE IdDocumentoTransporte = 54303");
            var c = new SiteClient(site);
            c.Get("/Formas/DocumentoTransporte.aspx?IdDocumentoTransporte=54303&IdTipoTransporte=3");
            Assert.DoesNotContain("RL-1503", c.Html);
            var popup = System.Text.RegularExpressions.Regex.Match(System.Net.WebUtility.HtmlDecode(c.Html), "window.open\\('(ConsultarRutasLogisticas.aspx[^']*)'").Groups[1].Value;
            // controlClientId tells the route search to answer through btnRefreshRoute.
            Assert.Contains("controlClientId=btnRefreshRoute", popup);
            var r = new SiteClient(site);
            r.Get("/Formas/" + popup);
            Assert.Contains(">RL-1503<", r.Html);
            // The regex accepts either the __doPostBack call with &#39; quotes or
            // WebForm_DoPostback with &quot;, and takes the grid's target up to the next "&".
            r.Post(new Dictionary<string, string>(), System.Text.RegularExpressions.Regex.Match(r.Html, "(?:__doPostBack\\(&#39;|WebForm_DoPostback\\(&quot;)([^&]*grdRutas[^&]*)&").Groups[1].Value);
            Assert.Contains("window.opener.__doPostBack('btnRefreshRoute', '1503')", r.Html);

            c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "1503" } }, "btnRefreshRoute");
            Assert.Contains("RL-1503", c.Html);
            // The route id must also sit in txtIdRuta. The regex accepts the name before or after
            // the value in the tag.
            Assert.Matches("name=\"txtIdRuta\"[^>]*value=\"1503\"|value=\"1503\"[^>]*name=\"txtIdRuta\"", c.Html);
            // Aplicar stores the route, and the fresh Get afterwards shows it read back from the
            // database.
            c.Post(new Dictionary<string, string> { { "btnAplicar", "Aplicar" } });
            Assert.Equal(1503, System.Convert.ToInt32(Scalar("SELECT IdRutaLogistica FROM ST_DocumentoTransporte WHERE IdDocumentoTransporte = 54303")));
            c.Get("/Formas/DocumentoTransporte.aspx?IdDocumentoTransporte=54303&IdTipoTransporte=3");
            Assert.Contains("RL-1503", c.Html);
        }

        [Fact]
        public void TheTransportDocumentPageStoresAndOpensADocument()
        {
            // Locations are deleted before their document, for guide BL-T14-DT.
            Scalar("DELETE FROM ST_UbicacionesXDocumentoTransporte WHERE IdDocumentoTransporte IN (SELECT IdDocumentoTransporte FROM ST_DocumentoTransporte WHERE Guia1 = 'BL-T14-DT'); DELETE FROM ST_DocumentoTransporte WHERE Guia1 = 'BL-T14-DT'");
            var c = new SiteClient(site);
            c.Get("/Formas/ConsultarDocumentoTransporte.aspx");
            // Type 3 with lnkCreate on the search page leads to a new DocumentoTransporte with
            // IdTipoTransporte 3.
            c.Post(new Dictionary<string, string> { { "cmbTiposDocumentoN", "3" }, { "lnkCreate", "OK" } });
            Assert.Contains("DocumentoTransporte.aspx?IdTipoTransporte=3", c.Url);
            c.Post(new Dictionary<string, string> { { "txtUbicacionEmb", "UBPROV001" }, { "btnValUbicacionEmb", "x" } });
            c.Post(new Dictionary<string, string> { { "txtUbicacionRec", "CLN01" }, { "btnValUbicacionRec", "x" } });
            c.Post(new Dictionary<string, string> { { "tzShipmentDate$txtTime", "2026-12-17 08:45" }, { "btnSiguienteDG", "OK" } });
            c.Post(new Dictionary<string, string> { { "cmbProveedoresTransporte", "9003" }, { "txtGuia1", "BL-T14-DT" }, { "txtTotalCollect", "0" }, { "txtTotalPrepaid", "0" }, { "btnSiguienteDI", "OK" } });
            // The query finds the document only if its guide, carrier 9003 and departure
            // 2026-12-17 08:45 were all stored.
            var id = System.Convert.ToInt32(Scalar("SELECT IdDocumentoTransporte FROM ST_DocumentoTransporte WHERE Guia1 = 'BL-T14-DT' AND IdTransportista = 9003 AND FechaSalida = '2026-12-17 08:45'"));

            var s = new SiteClient(site);
            s.Get("/Formas/ConsultarDocumentoTransporte.aspx");
            s.Post(new Dictionary<string, string> { { "txtNumeroGuia", "BL-T14-DT" }, { "radGuia", "radGuia" }, { "txtTipoConsulta", "G" }, { "btnBuscar", "OK" } });
            Assert.Contains("DocumentoTransporte.aspx?IdDocumentoTransporte=" + id + "&amp;IdTipoTransporte=3\">BL-T14-DT<", s.Html);
            // The reopened document shows its guide in a field and both locations as text.
            s.Get("/Formas/DocumentoTransporte.aspx?IdDocumentoTransporte=" + id + "&IdTipoTransporte=3");
            Assert.Contains("value=\"BL-T14-DT\"", s.Html);
            Assert.Contains(">UBPROV001<", s.Html);
            Assert.Contains(">CLN01<", s.Html);
        }

        [Fact]
        public void ThePackageIdentifiersFlyoutFiltersAndPages()
        {
            // seq_1_to_14 yields 1 to 14, so fourteen identifiers 9701 to 9714 numbered T14ID-001
            // to T14ID-014 are added to package 9001 of list 9001.
            Scalar("INSERT INTO ST_PackageIdentifier (IdPackageIdentifier, IdPackingList, Number, IdPackageType, IdPart, Quantity, SerialNumber, Active, IdBLPackage, IdPackingListDetail) " +
                   "SELECT 9700 + seq, 9001, CONCAT('T14ID-', LPAD(seq, 3, '0')), 1, 901, 1, CONCAT('T14SN-', seq), 1, 9001, 9001 FROM seq_1_to_14");
            // The finally block deletes ids 9701 to 9714 even when an assertion fails, so other
            // tests never see them.
            try
            {
                var c = new SiteClient(site);
                // ListaBLP lists existing packages 9001 and 9002. The first package row, ctl02,
                // holds the flyout with its identifiers grid.
                c.Get("/WEB/Forms/Pop_AddCustomPackage.aspx?ListaPLD=&ListaBLP=9001,9002&IdPackingList=9001");
                Assert.Contains("grdPackages$ctl02$FlyoutVer$grdIdentifier", c.Html);
                // T14ID-007 is typed in the identifiers grid's field in row ctl12 and Filter is
                // pressed, so only that number shows and T14ID-006 goes.
                c.Post(new Dictionary<string, string> { { "ctl00$ContentPlaceHolder1$grdPackages$ctl02$FlyoutVer$grdIdentifier$ctl12$txtNumber", "T14ID-007" },
                    { "ctl00$ContentPlaceHolder1$grdPackages$ctl02$FlyoutVer$btnFilter", "Filter" } });
                Assert.Matches(">\\s*T14ID-007\\s*<", c.Html);
                Assert.DoesNotContain("T14ID-006", c.Html);
                c.Get("/WEB/Forms/Pop_AddCustomPackage.aspx?ListaPLD=&ListaBLP=9001,9002&IdPackingList=9001");
                // The page is loaded fresh so the filter is gone. "Page$2" is the grid's paging
                // argument, and page 2 must show T14ID-014 but not T14ID-001.
                c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "Page$2" } }, "ctl00$ContentPlaceHolder1$grdPackages$ctl02$FlyoutVer$grdIdentifier"); // its pager "2"
                Assert.Contains("T14ID-014", c.Html);
                Assert.DoesNotContain("T14ID-001", c.Html);
            }
            finally { Scalar("DELETE FROM ST_PackageIdentifier WHERE IdPackageIdentifier BETWEEN 9701 AND 9714"); }
        }

        [Fact]
        public void ThePackingListSearchByOrderFindsEachDocumentCarryingIt()
        {
            var c = new SiteClient(site);
            c.Get("/Formas/ConsultarPackingList.aspx");
            // The end date is posted empty, so only order OC-54300 filters the search. Four
            // documents carry it and BL-9002 does not.
            c.Post(new Dictionary<string, string> { { "txtOrden", "OC-54300" }, { "txtFecSalidaFin", "" }, { "btnBuscar", "OK" } });
            foreach (var bl in new[] { "BL-9001", "BL-54301", "BL-54302", "BL-54303" })
                Assert.Contains(">" + bl + "<", c.Html);
            Assert.DoesNotContain(">BL-9002<", c.Html);

            c.Get("/Formas/ConsultarPackingList.aspx");
            // OC-9002 finds BL-9002 and neither document of the first search.
            c.Post(new Dictionary<string, string> { { "txtOrden", "OC-9002" }, { "txtFecSalidaFin", "" }, { "btnBuscar", "OK" } });
            Assert.Contains(">BL-9002<", c.Html);
            Assert.DoesNotContain(">BL-9001<", c.Html);
            Assert.DoesNotContain(">BL-54301<", c.Html);
        }

        [Fact]
        public void ALineWithSerialNumbersIsPackedAndItsPackagesTakeFreeSerialNumbers()
        {
            // PL-11701's MP-901 comes from invoice line 1911, which has serial numbers (SN-0001 and SN-0002 are on board PL-9001)
            var c = new SiteClient(site);
            // Row ctl02 of list 11701 is ticked with 20 pieces to pack.
            c.Get("/WEB/Forms/Pop_PackingListSettings.aspx?idPackingList=11701");
            c.Post(new Dictionary<string, string> { { "ctl02$chkPack", "on" }, { "ctl02$txtPack", "20" }, { "btnGenPackages", "OK" } });
            var popup = System.Text.RegularExpressions.Regex.Match(c.Html, "window.open\\('(Pop_AddPackages.aspx[^']*)'").Groups[1].Value;
            c.Get("/WEB/Forms/" + System.Net.WebUtility.HtmlDecode(popup));
            // Prefix ST-T14- with start 1 gives two packages of 10 pieces each on setting 1402, 2
            // × 10 = 20, and the line is left with 0 unpacked.
            c.Post(new Dictionary<string, string> { { "txtPrefix", "ST-T14-" }, { "txtStartsIn", "1" }, { "btnGenPackages", "OK" } });
            Assert.Equal(2L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_PackageIdentifier i JOIN ST_BLPackage b ON b.IdBLPackage = i.IdBLPackage WHERE i.IdPackingList = 11701"
                + " AND i.Number IN ('ST-T14-1', 'ST-T14-2') AND i.IdPart = 901 AND i.Quantity = 10 AND b.IdPackageSetting = 1402")));
            Assert.Equal(0m, System.Convert.ToDecimal(Scalar("SELECT QtyWhitoutPackage FROM ST_PackingListDetail WHERE IdPackingListDetail = 11701")));
            // GROUP_CONCAT would join every serial on this list's packages with commas, so getting
            // "SN-0003" alone means exactly one serial row was added, and it is SN-0003.
            Assert.Equal("SN-0003", Scalar("SELECT GROUP_CONCAT(r.SerialNumber) FROM ST_RelPackageIdentifierSerialNumber r JOIN ST_PackageIdentifier i"
                + " ON i.IdPackageIdentifier = r.IdPackageIdentifier WHERE i.IdPackingList = 11701"));
        }

        // the seeded packing list's settings list its packages, and its serial number windows open with their titles
        [Fact]
        public void TheSeededPackingListShowsItsPackagesAndItsSerialPopupsTheirTitles()
        {
            var c = new SiteClient(site);
            // The settings list each package as number, " / ", then serial number, as in
            // "PKG-9001-1 / SN-PKG-0001".
            c.Get("/WEB/Forms/Pop_PackingListSettings.aspx?idPackingList=9001&PackingListNumber=PL-9001");
            Assert.Contains("PKG-9001-1 / SN-PKG-0001", c.Html);
            Assert.Contains("PKG-9001-2 /", c.Html);
            // The client has no culture set, and the titles are checked in Spanish after HTML
            // decoding.
            c.Get("/WEB/Forms/Pop_AddPackageSerialNumbers.aspx?controlClientId=btnPackageSeries&IdPackingList=9001");
            Assert.Contains("Números de serie de empaques", System.Net.WebUtility.HtmlDecode(c.Html));
            c.Get("/WEB/Forms/Pop_AddOnBoardSerialNumbers.aspx?controlClientId=btnOnBoardSeries&IdPackingList=9001");
            Assert.Contains("Números de serie embarcados", System.Net.WebUtility.HtmlDecode(c.Html));
        }

        // a BL made from a closed cargo release takes as its ETA its departure plus the transit of its route's rate for its
        // equipment's type (#184 item 1): RL-1501's rate for type 10312 takes 2 days
        [Fact]
        public void ABLFromACargoReleaseTakesTheTransitOfItsEquipmentTypesRate()
        {
            string tracking = "TRK-ETA" + System.DateTime.Now.Ticks % 100000000;
            var c = new SiteClient(site);
            // The finally block reopens release 54400 and clears the reshipped flags and the
            // equipment type, even when the BL fails.
            try
            {
                // Gives packing list 54400 equipment type 10312, whose rate on route 1501 sets the
                // transit.
                Scalar("UPDATE ST_PackingList SET IdEquipmentType = 10312 WHERE IdPackingList = 54400");
                c.Get("/WEB/Forms/Pag_AddCargoRelease.aspx?IdCargoRelease=54400");
                // The release is closed first. The next post then creates the BL with currency,
                // transport type, the carrier's hidden id and number, the tracking number and
                // route 1501.
                c.Post(new Dictionary<string, string> { { "btnCloseCargoRelease", "x" } });
                c.Post(new Dictionary<string, string> { { "ddlCurrency", "1902" }, { "ddlTransportTypes", "3" }, { "ddlTransportType", "3" },
                    { "txtCarrier$hfdId", "9003" }, { "txtCarrier$txtAutoCompleteAdd", "TRANS001" }, { "txtTrackingNumber", tracking },
                    { "hdnIdLogisticRoute", "1501" }, { "btnCreateBL", "x" } });
                // A transit of 2 days on the rate makes FechaETA 48 hours after FechaSalida.
                Assert.Equal(48L, System.Convert.ToInt64(Scalar("SELECT TIMESTAMPDIFF(HOUR, FechaSalida, FechaETA) FROM ST_DocumentoTransporte"
                    + " WHERE Guia1 = '" + tracking + "' AND IdRutaLogistica = 1501")));
            }
            finally
            {
                // the seeded release and its packing list as the other modules' tests find them
                Scalar("UPDATE CargoRelease SET DocumentStatus = 'O', ReShipped = 0 WHERE IdCargoRelease = 54400;"
                    + " UPDATE ST_PackingList SET ReShipped = 0, IdEquipmentType = NULL WHERE IdPackingList = 54400");
            }
        }

        // DocumentoTransporte's prepaid total: two charges typed on BL-13002's prepaid equipment CAJA-13-002,
        // 312.80 USD and 575 MXN (33.3333 USD at the seeded rate), make its prepaid total 346.1333 USD: each charge once
        // (before, the equipment's amount, which recalcularMontoEquipo makes its charges' sum, was added to the charges again).
        [Fact]
        public void ChargesInTwoCurrenciesCountOnceInThePrepaidTotal()
        {
            // Removes document 13002's extra charges and clears packing list 13002's TotalImporte,
            // so the totals hold only the two charges posted here.
            Scalar("DELETE FROM ST_CargoExtraDocumento WHERE IdDocumentoTransporte = 13002; UPDATE ST_PackingList SET TotalImporte = NULL WHERE IdPackingList = 13002");
            var c = new SiteClient(site);
            c.Get("/Formas/DocumentoTransporte.aspx?IdDocumentoTransporte=13002");
            // Each pair is an amount and a currency id.
            foreach (var charge in new[] { new[] { "312.80", "1902" }, new[] { "575", "1901" } }) // USD, MXN
            {
                // Each charge takes three posts: a new row, then the service choice, which posts
                // back with ddlService as its target, then the row's update.
                c.Post(new Dictionary<string, string> { { "btnNuevoCargo", "Nuevo cargo" } });
                c.Post(new Dictionary<string, string> { { "ddlService", "1101" } }, "ddlService"); // Maniobras: its annexes
                // The update button's name includes the grid row's prefix, so it is read from the
                // HTML instead of being typed.
                string update = System.Text.RegularExpressions.Regex.Match(c.Html, "name=\"([^\"]*grdCargosExtra[^\"]*\\$btnUpdate)\"").Groups[1].Value;
                c.Post(new Dictionary<string, string> { { "ddlAnexo", "10301" }, { "txtMontoCargo", charge[0] }, { "ddlSurchargeType", "T" },
                    { "cmbMoneda", charge[1] }, { "ddlEquipment", "13002" }, { update, "Actualizar" } });
            }
            // The sum of the active charges is rounded to 4 places: 312.80 + 33.3333 = 346.1333.
            Assert.Equal(346.1333m, System.Math.Round(System.Convert.ToDecimal(Scalar("SELECT SUM(Total) FROM ST_CargoExtraDocumento WHERE IdDocumentoTransporte = 13002 AND Activo = 1")), 4));
            // Takes the inner HTML of the lblCostoTotal span, using Singleline so it can span line
            // breaks, then strips the tags to leave only the text.
            string totals = System.Text.RegularExpressions.Regex.Replace(System.Text.RegularExpressions.Regex.Match(c.Html, "id=\"[^\"]*lblCostoTotal\"[^>]*>(.*?)</span>",
                System.Text.RegularExpressions.RegexOptions.Singleline).Groups[1].Value, "<[^>]*>", "");
            Assert.Contains("Prepagado: 346.1333", totals);
            // With both charges counted as prepaid, the collect total stays at 0.0000.
            Assert.Contains("Total por cobrar: 0.0000", totals);
        }

        // DocumentoTransporte's forum lists: its load fills the causes and their factors of transport documents, named
        // in the user's language (the culture es-MX compared with "es" by StartsWith)
        [Fact]
        public void TheBLsCauseListsReadTheUsersLanguage()
        {
            // Each entry holds a culture, the cause text expected for it and the factor text
            // expected for it.
            foreach (var lang in new[] { new[] { "es-MX", "Retraso en la salida del embarque", "Transportista" }, new[] { "en-US", "Shipment departure delay", "Carrier" } })
            {
                var c = new SiteClient(site, culture: lang[0]);
                c.Get("/Formas/DocumentoTransporte.aspx?IdDocumentoTransporte=13002");
                // Newlines are replaced by spaces because "." does not match "\n", so ".*" can
                // reach across the select's options.
                Assert.Matches("id=\"[^\"]*ddlCausa\"[^>]*>.*>" + lang[1] + "</option>", c.Html.Replace("\n", " "));
                Assert.Matches("id=\"[^\"]*DropDownCauseFactor\"[^>]*>.*>" + lang[2] + "</option>", c.Html.Replace("\n", " "));
            }
        }
    }
}
