// Module 14's menu pages through the running site, the jobs Module14TransportTests leaves: the transport documents by
// invoice (ConsultarDocumentoTransporteFactura) lists the documents whose packing lists carry invoice AN-1911; the package
// settings search (Pag_SearchPackageSettings) lists part MP-902's supplier and opens its packing settings, where a new
// configuration's first level is added; a pack issue typed for a line of invoice AN-1911 (Pag_PackIssues) is stored; the
// carrier of BL-9002, and of BL master MBL-9001 with its house, is changed in Pag_UpdateBL's window; the BL house menu
// (Pag_BLHouseMenu) finds the BL masters of a number with their houses; the packing list search (ConsultarPackingList) by
// invoice date lists the documents of that day's invoices, and none for a day without invoices.
// A package's serial number on board (Pop_AddOnBoardSerialNumbers) is changed to another of its invoice line's, and one
// that line lacks is refused. BL-9002's print (ImpresionDocumentos, Tipo DT) lists its shipper and its two receivers by
// name and prints for the receiver picked. A package made in Pop_AddCustomPackage of two lines of PL-11704 keeps how
// much of each line it holds, and its identifiers, type and dimensions show in its popups.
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
    public class Module14TransportJobsTests
    {
        readonly SiteFixture site;

        public Module14TransportJobsTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Opens a new connection per call and returns the first column of the first row, or null
        /// when nothing comes back; DELETE and UPDATE batches are run only for their effect.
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
        public void TheTransportDocumentsOfAnInvoiceAreListed()
        {
            var c = new SiteClient(site);
            c.Get("/Formas/ConsultarDocumentoTransporteFactura.aspx");
            // The end date is posted empty, so only the invoice number filters the search.
            // Matching ">BL-9001<" checks an element's whole text, so a longer number such as
            // BL-90010 would not pass for it.
            c.Post(new Dictionary<string, string> { { "txtFactura", "AN-1911" }, { "txtFecSalidaFin", "" }, { "btnBuscar", "OK" } });
            Assert.Contains(">BL-9001<", c.Html);
            Assert.Contains(">BL-9002<", c.Html);
            // BL-55200 stands for a document whose packing lists do not carry AN-1911, so it must
            // stay out of the result.
            Assert.DoesNotContain(">BL-55200<", c.Html);
        }

        [Fact]
        public void APartsPackageSettingTakesANewConfiguration()
        {
            // Every setting of part 902 except 1401 is removed, so the configuration added below
            // is numbered 2 on every run; the same delete at the end cleans up.
            Scalar("DELETE FROM ST_PackageSettings WHERE IdPart = 902 AND IdPackageSetting <> 1401");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_SearchPackageSettings.aspx");
            c.Post(new Dictionary<string, string> { { "txtReferenceNumber", "MP-902" }, { "ValidateButton", "Ok" } });
            Assert.Contains(">PROV001<", c.Html);
            // The result's link carries the part and supplier ids that the popup is opened with
            // next; "&amp;" is how the query separator appears in the HTML.
            Assert.Contains("Pop_AddPackingSettings.aspx?IdPart=902&amp;IdSupplier=9001", c.Html);

            // This client uses en-US, so the dates below are typed month first and the package
            // type text is checked in English.
            var p = new SiteClient(site, culture: "en-US");
            p.Get("/WEB/Forms/Pop_AddPackingSettings.aspx?IdPart=902&IdSupplier=9001&MasterType=pop");
            // Adding a configuration selects node '2'. Its first level, node "2,0", is then the
            // parent that btnNew gets.
            p.Post(new Dictionary<string, string> { { "btnAddConfiguration", "OK" } });
            Assert.Contains("ob_OnNodeSelect('2')", p.Html);
            p.Post(new Dictionary<string, string> { { "children", "2,0" }, { "btnNew", "OK" } });
            Assert.Contains("value=\"0.25000\"", p.Html);
            // The net and gross weights are posted straight into their hidden fields, along with
            // the typed prefix, type, use, capacity, dimensions and validity dates.
            p.Post(new Dictionary<string, string> { { "txtPrefix", "PAL-T14-" }, { "ddlPackageType", "2" }, { "ddlUseType", "11401001" },
                { "txtCapacity", "100" }, { "txtlenghtcm", "120" }, { "txtWidhtcm", "100" }, { "txtHeightcm", "90" }, { "txtPackagekg", "20" },
                { "hdnNetWeight", "25" }, { "hdnGrossWeight", "45" }, { "txtStartDate", "12/15/2026" }, { "txtEndDate", "12/31/2026" }, { "btnApply", "OK" } });
            // The count must be exactly 1: one active row for configuration 2 with the posted
            // type, use, capacity and gross weight.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_PackageSettings WHERE IdPart = 902 AND IdSupplier = 9001 AND SettingNumber = 2 " +
                "AND IdPackageType = 2 AND IdUseType = 11401001 AND Total = 100 AND IdUMC = 70703 AND UnitWeight = 0.25 AND GrossWeight = 45 AND Active = 1")));
            Assert.Contains("Pallet, Returnable", p.Html);
            // Removes the new configuration again so that later tests see part 902 with setting
            // 1401 only.
            Scalar("DELETE FROM ST_PackageSettings WHERE IdPart = 902 AND IdPackageSetting <> 1401");
        }

        // #215 item 7: a new packing configuration waits for its authorization; its level changed without a start date keeps
        // the new capacity; deleted, it goes, no package using it
        [Fact]
        public void ANewPackingConfigurationIsPendingAndIsChangedAndDeleted()
        {
            // Same reset as in the previous test, so the configuration added here is numbered 2 as
            // well.
            Scalar("DELETE FROM ST_PackageSettings WHERE IdPart = 902 AND IdPackageSetting <> 1401");
            var p = new SiteClient(site, culture: "en-US");
            p.Get("/WEB/Forms/Pop_AddPackingSettings.aspx?IdPart=902&IdSupplier=9001&MasterType=pop");
            p.Post(new Dictionary<string, string> { { "btnAddConfiguration", "OK" } });
            p.Post(new Dictionary<string, string> { { "children", "2,0" }, { "btnNew", "OK" } });
            // Unlike the previous test, no end date is posted.
            p.Post(new Dictionary<string, string> { { "txtPrefix", "PAL-215-" }, { "ddlPackageType", "2" }, { "ddlUseType", "11401001" },
                { "txtCapacity", "100" }, { "txtlenghtcm", "120" }, { "txtWidhtcm", "100" }, { "txtHeightcm", "90" }, { "txtPackagekg", "20" },
                { "hdnNetWeight", "25" }, { "hdnGrossWeight", "45" }, { "txtStartDate", "12/15/2026" }, { "btnApply", "OK" } });
            // After Apply the new configuration is stored with Authorized 0, and reloading the
            // popup labels it as pending.
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT Authorized FROM ST_PackageSettings WHERE IdPart = 902 AND SettingNumber = 2")));
            p.Get("/WEB/Forms/Pop_AddPackingSettings.aspx?IdPart=902&IdSupplier=9001&MasterType=pop");
            Assert.Contains("Configuration 2 (Pending authorization)", p.Html);

            p.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "21" } }, "LoadLevel");
            Assert.Contains("value=\"PAL-215-\"", p.Html);
            // Only the capacity and the weights are sent, with no start date, and the stored Total
            // becomes 120.
            p.Post(new Dictionary<string, string> { { "txtCapacity", "120" }, { "hdnNetWeight", "30" }, { "hdnGrossWeight", "50" }, { "children", "21" }, { "btnApply", "OK" } });
            Assert.Equal(120m, System.Convert.ToDecimal(Scalar("SELECT Total FROM ST_PackageSettings WHERE IdPart = 902 AND SettingNumber = 2")));

            // Deleting node 21 removes the row of configuration 2, so the count falls to 0.
            p.Post(new Dictionary<string, string> { { "children", "21" }, { "btnDelete", "OK" } });
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_PackageSettings WHERE IdPart = 902 AND SettingNumber = 2")));
        }

        [Fact]
        public void APackIssueIsSentForAnInvoiceLine()
        {
            Scalar("DELETE FROM ST_PackageIssueDetail WHERE IdPackageIssue IN (SELECT IdPackageIssue FROM ST_PackageIssue WHERE IdInvoice = 1911); DELETE FROM ST_PackageIssue WHERE IdInvoice = 1911");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_PackIssues.aspx");
            // Validating the invoice number lists its lines, and MP-902 must be among them.
            c.Post(new Dictionary<string, string> { { "txtInvoiceNumber", "AN-1911" }, { "btnValidateInvoice", "OK" } });
            Assert.Contains(">MP-902<", c.Html);
            c.Post(new Dictionary<string, string> { { "rdbIssues", "rdbIssues" }, { "ctl03$NotifiedColum", "on" }, { "txtComments", "Caja T14 golpeada" }, { "btnSend", "OK" } });
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_PackageIssue i JOIN ST_PackageIssueDetail d ON d.IdPackageIssue = i.IdPackageIssue " +
                "WHERE i.IdInvoice = 1911 AND i.Type = 'P' AND i.Comment = 'Caja T14 golpeada' AND d.IdInvoiceDetail = 1912")));
        }

        [Fact]
        public void ABLsCarrierIsChanged()
        {
            Scalar("UPDATE ST_DocumentoTransporte SET IdTransportista = 9003 WHERE IdDocumentoTransporte = 9002");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_UpdateBL.aspx");
            c.Post(new Dictionary<string, string> { { "txtNumber", "BL-9002" }, { "btnSearch", "OK" } });
            Assert.Contains(">BL-9002<", c.Html);
            // The row's update button opens the carrier window with the current carrier filled in.
            c.Post(new Dictionary<string, string> { { "ctl02$btnUpdateBL", "OK" } });
            Assert.Contains("value=\"TRANS001\"", c.Html);
            // Validating number TR902 in the supplier search control picks the new carrier before
            // Apply, and 902 is then the stored IdTransportista.
            c.Post(new Dictionary<string, string> { { "seNewTransportSupplier$txtReferenceNumber", "TR902" }, { "seNewTransportSupplier$ValidateButton", "Ok" } });
            c.Post(new Dictionary<string, string> { { "btnApply", "OK" } });
            Assert.Equal(902, System.Convert.ToInt32(Scalar("SELECT IdTransportista FROM ST_DocumentoTransporte WHERE IdDocumentoTransporte = 9002")));
            // The HTML is decoded first because the page writes accented letters as entities.
            Assert.Contains("Transportes del Bajío", System.Net.WebUtility.HtmlDecode(c.Html));
            Scalar("UPDATE ST_DocumentoTransporte SET IdTransportista = 9003 WHERE IdDocumentoTransporte = 9002");
        }

        [Fact]
        public void ABLMastersCarrierIsChangedWithItsHouses()
        {
            // Both the master and transport document 9001 start from carrier 9003, so the two
            // checks after Apply show that the change reached both.
            Scalar("UPDATE ST_BLMaster SET IdCarrier = 9003 WHERE IdBLMaster = 9001; UPDATE ST_DocumentoTransporte SET IdTransportista = 9003 WHERE IdDocumentoTransporte = 9001");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_UpdateBL.aspx");
            // Search type "1" makes the page search BL masters instead of BLs.
            c.Post(new Dictionary<string, string> { { "rblDocumentSearchType", "1" }, { "txtNumber", "MBL-9001" }, { "btnSearch", "OK" } });
            Assert.Contains(">MBL-9001<", c.Html);
            // The master row's own button, btnUpdateBLMaster, opens the same carrier window.
            c.Post(new Dictionary<string, string> { { "ctl02$btnUpdateBLMaster", "OK" } });
            c.Post(new Dictionary<string, string> { { "seNewTransportSupplier$txtReferenceNumber", "TR902" }, { "seNewTransportSupplier$ValidateButton", "Ok" } });
            c.Post(new Dictionary<string, string> { { "btnApply", "OK" } });
            Assert.Equal(902, System.Convert.ToInt32(Scalar("SELECT IdCarrier FROM ST_BLMaster WHERE IdBLMaster = 9001")));
            Assert.Equal(902, System.Convert.ToInt32(Scalar("SELECT IdTransportista FROM ST_DocumentoTransporte WHERE IdDocumentoTransporte = 9001")));
            Scalar("UPDATE ST_BLMaster SET IdCarrier = 9003 WHERE IdBLMaster = 9001; UPDATE ST_DocumentoTransporte SET IdTransportista = 9003 WHERE IdDocumentoTransporte = 9001");
        }

        [Fact]
        public void ThePackingListSearchFindsTheDocumentsOfAnInvoiceDate()
        {
            var c = new SiteClient(site);
            c.Get("/Formas/ConsultarPackingList.aspx");
            c.Post(new Dictionary<string, string> { { "txtInvoiceDate", "08/12/2026" }, { "btnBuscar", "OK" } }); // AN-54300's and AN-55200's day
            Assert.Contains(">BL-54301<", c.Html);
            Assert.Contains(">BL-55200<", c.Html);
            Assert.DoesNotContain(">BL-9002<", c.Html); // its invoices are of January and February
            // The form is loaded again before the second date. Finding no ">BL-" anywhere in the
            // page means no document is listed.
            c.Get("/Formas/ConsultarPackingList.aspx");
            c.Post(new Dictionary<string, string> { { "txtInvoiceDate", "15/03/2026" }, { "btnBuscar", "OK" } }); // no invoice that day
            Assert.DoesNotContain(">BL-", c.Html);
        }

        [Fact]
        public void TheBLHouseMenuFindsBLMastersWithTheirHouses()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_BLHouseMenu.aspx");
            // The partial number "MBL-90" matches both masters. Each master links to
            // Pag_AddBLMaster by its id.
            c.Post(new Dictionary<string, string> { { "txtNumber", "MBL-90" }, { "btnSearch", "OK" } });
            Assert.Contains("Pag_AddBLMaster.aspx?IdBlMaster=9001\">MBL-9001<", c.Html);
            Assert.Contains("Pag_AddBLMaster.aspx?IdBlMaster=9002\">MBL-9002<", c.Html);
            // "[^>]*" lets other attributes stand between house BL-9001's link query, which
            // carries Menu=0, and the end of its tag.
            Assert.Matches("IdDocumentoTransporte=9001&amp;Menu=0[^>]*>BL-9001<", c.Html);
        }

        [Fact]
        public void ABillOfLadingPrintsForTheReceiverPicked()
        {
            var c = new SiteClient(site);
            // Tipo DT with Id 9002 opens the print page of transport document 9002.
            c.Get("/Formas/ImpresionDocumentos.aspx?Tipo=DT&Id=9002");
            // The raw HTML is compared without decoding, so the accents are written here as the
            // numeric entities the page emits.
            Assert.Contains(">Pl&#225;sticos Industriales, S.A. de C.V. - Bodega Pl&#225;sticos Industriales<", c.Html);
            Assert.Contains("value=\"2\">SupplyTrack Demo, S.A. de C.V. - Almac&#233;n Nuevo Laredo<", c.Html);
            c.Post(new Dictionary<string, string> { { "cboReceptor", "2" }, { "btnContinuar", "Continuar" } });
            // After Continuar the body is a PDF. It starts with "%PDF", and the text BL-9002
            // appears in it as read into c.Html.
            Assert.StartsWith("%PDF", c.Html);
            Assert.Contains("BL-9002", c.Html);
        }

        [Fact]
        public void APackagesSerialNumberOnBoardIsChangedToAnotherOfItsInvoiceLine()
        {
            // The same popup, for packing list 9001, is loaded again before each Apply, so each
            // post works on the stored state.
            const string Popup = "/WEB/Forms/Pop_AddOnBoardSerialNumbers.aspx?IdPackingList=9001";
            var c = new SiteClient(site);
            c.Get(Popup);
            // SN-9999 is not a serial number of the invoice line, so the popup answers with its
            // refusal message.
            c.Post(new Dictionary<string, string> { { "grdSerialNumber$ctl01$txtSerialNumber", "SN-9999" }, { "btnApply", "OK" } });
            Assert.Contains("No se encontró el número de serie en la partida de la factura.", c.Html);
            c.Get(Popup);
            c.Post(new Dictionary<string, string> { { "grdSerialNumber$ctl01$txtSerialNumber", "SN-0003" }, { "btnApply", "OK" } });
            // CONCAT joins the serial number and its id, so one query checks both: relation 9001
            // now holds SN-0003 with id 9003.
            Assert.Equal("SN-0003/9003", Scalar("SELECT CONCAT(SerialNumber, '/', IdSerialNumber) FROM ST_RelPackageIdentifierSerialNumber WHERE IdRelPackageIdentifierSerialNumber = 9001"));
            c.Get(Popup);
            // Typing SN-0001 in row ctl02 moves relation 9001 back to SN-0001 with id 9001.
            c.Post(new Dictionary<string, string> { { "grdSerialNumber$ctl02$txtSerialNumber", "SN-0001" }, { "btnApply", "OK" } }); // back, in the other box
            Assert.Equal("SN-0001/9001", Scalar("SELECT CONCAT(SerialNumber, '/', IdSerialNumber) FROM ST_RelPackageIdentifierSerialNumber WHERE IdRelPackageIdentifierSerialNumber = 9001"));
        }

        [Fact]
        public void ACustomPackageOfTwoLinesKeepsEachLineAndShowsItsIdentifiers()
        {
            // Clears the packages of list 11704 from the child rows up and sets each line's
            // unpacked quantity back to its full Quantity, so both lines can be packed again.
            Scalar("DELETE FROM ST_RelPackageIdentifierPackingListDetail WHERE IdPackageIdentifier IN (SELECT IdPackageIdentifier FROM ST_PackageIdentifier WHERE IdPackingList = 11704); " +
                "DELETE FROM ST_PackageContent WHERE IdBLPackage IN (SELECT IdBLPackage FROM ST_BLPackage WHERE IdPackingList = 11704); " +
                "DELETE FROM ST_PackageIdentifier WHERE IdPackingList = 11704; DELETE FROM ST_BLPackage WHERE IdPackingList = 11704; " +
                "UPDATE ST_PackingListDetail SET QtyWhitoutPackage = Quantity WHERE IdPackingList = 11704");
            var p = new SiteClient(site);
            p.Get("/WEB/Forms/Pop_AddCustomPackage.aspx?ListaPLD=11703,11704&ListaBLP=&IdPackingList=11704");
            p.Post(new Dictionary<string, string> { { "txtPrefix", "CJ-" }, { "txtStartIn", "31" }, { "ddlPackageType", "1" }, { "ddlUseType", "11401002" },
                { "txtlenghtcm", "40" }, { "txtWidhtcm", "30" }, { "txtHeightcm", "25" }, { "txtPackagekg", "1.5" },
                { "ctl02$txtPackingTemplate", "8" }, { "ctl02$txtPackageQuantityTemplate", "4" },
                { "ctl03$txtPackingTemplate", "4" }, { "ctl03$txtPackageQuantityTemplate", "2" }, { "btnApply", "OK" } });
            // The deletes above leave list 11704 with no package, so MAX finds the package just
            // made.
            object idBLPackage = Scalar("SELECT MAX(IdBLPackage) FROM ST_BLPackage WHERE IdPackingList = 11704");
            // each package holds 4 of line 11703 (MP-901) and 2 of line 11704 (MP-902)
            Assert.Equal(4L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_RelPackageIdentifierPackingListDetail r JOIN ST_PackageIdentifier i ON i.IdPackageIdentifier = r.IdPackageIdentifier " +
                "WHERE i.IdBLPackage = " + idBLPackage + " AND i.Number IN ('CJ-31', 'CJ-32') AND ((r.IdPackingListDetail = 11703 AND r.QtyCUM = 4) OR (r.IdPackingListDetail = 11704 AND r.QtyCUM = 2))")));
            // Two identifiers times two lines give the 4 relation rows counted above, and CJ-31
            // holds 4 + 2 = 6 pieces in all.
            Assert.Equal(6m, System.Convert.ToDecimal(Scalar("SELECT Quantity FROM ST_PackageIdentifier WHERE IdBLPackage = " + idBLPackage + " AND Number = 'CJ-31'")));

            var c = new SiteClient(site);
            // The identifiers popup lists both numbers and the name of type 1, "Caja".
            c.Get("/WEB/Forms/Pop_AddPackageIdentifiers.aspx?IdBLPackage=" + idBLPackage);
            Assert.Contains(">CJ-31<", c.Html);
            Assert.Contains(">CJ-32<", c.Html);
            Assert.Contains(">Caja<", c.Html);

            // The list's settings popup shows the package type and the dimensions 40, 30 and 25 as
            // cell text.
            c.Get("/WEB/Forms/Pop_PackingListSettings.aspx?idPackingList=11704&PackingListNumber=PL-11704");
            Assert.Contains(">Caja<", c.Html);
            Assert.Contains(">40<", c.Html);
            Assert.Contains(">30<", c.Html);
            Assert.Contains(">25<", c.Html);
        }
    }
}
