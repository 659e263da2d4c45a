// Module 16 (cargo releases, pickups and cargo orders) through the running site: a cargo release typed into its page
// (location, destination, container, carrier, number, PRO number, driver) is stored and found again by its number;
// applying a new cargo release that has no container yet gets the page's own message; a cargo order typed into its page
// (office, operator, guide, departure, freight) takes its number from the office's pattern and is found by its operator;
// the carrier page's pickup requests for two release events open in Pop_PickupRequest by their own ids; a closed order's
// invoice moved to another carrier asks for the exception (cause, factor, observations) and, applied, takes the new carrier.
// Two seals typed into a new cargo order's Sellos dialog are stored with its container; a final destination picked from
// the cargo order's list gives its postal code, city, state and country, and the order keeps them; an open cargo release
// is found by the open status and not by the closed one. A cargo release's print (Tipo=CR) holds its carrier, entry
// number, destination, container, status and its lines' part and supplier. A line of a cargo release typed with its
// package type, its pickup confirmed with its full quantity in that package, reads confirmed. A cargo order's line taken
// from a port entry's packages carries their invoice, and the order is found by it.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    [Collection("Site")]
    public class Module16CargoTests
    {
        const string NewCargoRelease = "/WEB/Forms/Pag_AddCargoRelease.aspx?TipoOperacion=1";
        readonly SiteFixture site;

        public Module16CargoTests(SiteFixture site)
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
        public void ACargoReleaseIsStoredAndFound()
        {
            string number = "CR-T" + DateTime.Now.Ticks % 100000000;
            var c = new SiteClient(site);
            c.Get(NewCargoRelease);
            c.Post(new Dictionary<string, string> { { "txtLocationNumber", "PLANTA01" }, { "btnLocationNumber", "x" } });
            c.Post(new Dictionary<string, string> { { "txtDestination", "NLD01" }, { "btnDestination", "x" } });
            c.Post(new Dictionary<string, string> { { "ddlEquipmentTypeDlg", "10311" }, { "grdtxtContainers", "TRLR1601" }, { "btnAddContainers", "x" } });
            c.Post(new Dictionary<string, string> { { "txtCarrier$txtAutoCompleteAdd", "TRANS001 / Transportes Rapidos" }, { "txtCarrier$hfdId", "9003" },
                                                         { "txtCargoReleaseNumber", number }, { "txtPRONumber", "PRO-1601" }, { "txtDriver", "Juan Lopez" },
                                                         { "btnApply", "x" } });
            int id = Convert.ToInt32(Scalar("SELECT IdCargoRelease FROM CargoRelease WHERE Number = '" + number + "'"));
            Assert.Equal("Juan Lopez", Scalar("SELECT Driver FROM CargoRelease WHERE IdCargoRelease = " + id));
            Assert.Equal(2, Convert.ToInt32(Scalar("SELECT IdDestinationLocation FROM RelCargoReleaseDestination WHERE IdCargoRelease = " + id)));
            Assert.Equal("TRLR1601", Scalar("SELECT Container FROM ST_Container WHERE IdCargoRelease = " + id));

            c.Get("/WEB/Forms/Pag_SearchCargoRelease.aspx");
            c.Post(new Dictionary<string, string> { { "txtCargoReleaseNumber", number }, { "btnSearch", "x" } });
            Assert.Contains("Pag_AddCargoRelease.aspx?idCargoRelease=" + id, c.Html);

            c.Get("/WEB/Forms/Pag_AddCargoRelease.aspx?idCargoRelease=" + id);
            Assert.Contains(number, c.Html);
            Assert.Contains("PRO-1601", c.Html);
            Assert.Contains("NLD01", c.Html);
        }

        [Fact]
        public void ACargoReleaseWithoutContainersGetsThePagesMessage()
        {
            var c = new SiteClient(site);
            c.Get(NewCargoRelease);
            c.Post(new Dictionary<string, string> { { "txtCargoReleaseNumber", "CR-NONE" }, { "btnApply", "x" } });
            Assert.Matches("lblExceptions\">[^<]+<", c.Html);
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM CargoRelease WHERE Number = 'CR-NONE'")));
        }

        [Fact]
        public void ACargoOrderIsBuiltAndFound()
        {
            string operador = "Operador T" + DateTime.Now.Ticks % 100000000;
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_CargoOrder.aspx?OperationType=1");
            c.Post(new Dictionary<string, string> { { "txtOficina", "PLANTA01" }, { "txtIdOficina", "9003" }, { "btnOficina", "x" } });
            c.Post(new Dictionary<string, string> { { "txtOperador", operador }, { "txtNumeroTalonGuia", "G-T16" }, { "txtFecha", "15/12/2026" },
                                                         { "ddlTipoFlete", "1" }, { "ddlTipoTransporte", "1" }, { "ddlMonedaFlete", "1901" }, { "txtCostoFlete", "1500" },
                                                         { "rdlFacturarA", "C" }, { "rdlEntregarA", "A" }, { "btnAplicar", "x" } });
            string number = (string)Scalar("SELECT CargoOrderNumber FROM CargoOrder WHERE Operator = '" + operador + "' ORDER BY IdCargoOrder DESC LIMIT 1");
            Assert.StartsWith("OCI-", number);
            Assert.Contains(number, c.Html);

            c.Get("/WEB/Forms/Pag_SearchCargoOrder.aspx?OperationType=1");
            c.Post(new Dictionary<string, string> { { "txtOperador", operador }, { "btnBuscar", "x" } });
            Assert.Contains(number, c.Html);
        }

        [Fact]
        public void TheCarrierPagesPickupRequestsOpenInTheirPopup()
        {
            const string reset = "DELETE p, d FROM ST_PickupRequest p JOIN ST_PickupRequestDetail d ON d.IdPickupRequest = p.IdPickupRequest"
                + " WHERE d.IdReleaseDetail IN (9001, 9002); UPDATE ST_ReleaseDetail SET IdCarrier = NULL WHERE IdReleaseDetail IN (9001, 9002)";
            Scalar(reset);
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_CarrierRelease.aspx");
            var typed = new Dictionary<string, string> { { "ButtonApply", "Apply" } };
            foreach (Match row in Regex.Matches(c.Html, "<tr>(?:(?!</tr>).)*>REL-900[12]<(?:(?!</tr>).)*</tr>", RegexOptions.Singleline))
            {
                string name = Regex.Match(row.Value, "name=\"([^\"]*\\$)cmbSelectCarrier\"").Groups[1].Value;
                typed[name + "cmbSelectCarrier"] = "9003";
                typed[name + "CheckBoxSelect"] = "on";
            }
            c.Post(typed);
            string ids = Regex.Match(c.Html, "Pop_PickupRequest.aspx\\?lsturl=([0-9%C]+)&").Groups[1].Value.Replace("%2C", ",");
            Assert.Equal((string)Scalar("SELECT GROUP_CONCAT(IdPickupRequest ORDER BY IdPickupRequest) FROM ST_PickupRequestDetail WHERE IdReleaseDetail IN (9001, 9002)"), ids);
            c.Get("/WEB/Forms/Pop_PickupRequest.aspx?lsturl=" + ids + "&type=R");
            foreach (string id in ids.Split(','))
                Assert.Matches("lblPickupRequest[^>]*>" + id + "<", c.Html);
            Scalar(reset);
        }

        [Fact]
        public void AClosedOrdersInvoiceMovedToAnotherCarrierTakesItAfterItsException()
        {
            Scalar("UPDATE Factura SET IdTransportista = 9003 WHERE IdFactura = 16012");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_CarrierRelease.aspx");
            c.Post(new Dictionary<string, string> { { "rblOptions", "OrderClosed" } }, "rblOptions");
            string row = Regex.Match(c.Html, ">FAC-16012</td><td><select name=\"([^\"]*\\$)cmbSelectCarrier\"").Groups[1].Value;
            Assert.NotEqual("", row);
            c.Post(new Dictionary<string, string> { { row + "btnEdit", "Edit" } });
            c.Post(new Dictionary<string, string> { { row + "cmbSelectCarrier", "902" }, { row + "btnUpdate", "Update" } });
            Assert.Equal(9003, Convert.ToInt32(Scalar("SELECT IdTransportista FROM Factura WHERE IdFactura = 16012")));
            string cause = Regex.Match(c.Html, "name=\"[^\"]*\\$ddlCausa\"[^>]*>\\s*<option[^>]*value=\"([^\"]+)\"").Groups[1].Value;
            string aduana = Regex.Match(c.Html, "<option[^>]*value=\"([^\"]+)\">Aduana<").Groups[1].Value;
            c.Post(new Dictionary<string, string> { { "ddlCausa", cause }, { "DropDownCauseFactor", aduana },
                                                         { "txtObservations", "Retenida en aduana" }, { "btnApply", "Apply" } });
            Assert.Equal(902, Convert.ToInt32(Scalar("SELECT IdTransportista FROM Factura WHERE IdFactura = 16012")));
            Assert.Equal(902, Convert.ToInt32(Scalar("SELECT IdCarrier FROM ST_PickupRequest WHERE IdInvoice = 16012 AND Active = 1")));
            Scalar("UPDATE Factura SET IdTransportista = NULL WHERE IdFactura = 16012");
        }

        [Fact]
        public void ANewCargoOrdersSealsAreStoredWithItsContainer()
        {
            string operador = "Operador S" + DateTime.Now.Ticks % 100000000;
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_CargoOrder.aspx?OperationType=1");
            c.Post(new Dictionary<string, string> { { "txtOficina", "PLANTA01" }, { "txtIdOficina", "9003" }, { "btnOficina", "x" } });
            foreach (string seal in new[] { "SEAL-T16-A", "SEAL-T16-B" })
            {
                c.Post(new Dictionary<string, string> { { "btnSellos", "x" } });
                string box = Regex.Match(c.Html, "name=\"([^\"]*grdtxtSeal)\"").Groups[1].Value;
                c.Post(new Dictionary<string, string> { { box, seal }, { "btnApplySeal", "x" } });
            }
            c.Post(new Dictionary<string, string> { { "txtOperador", operador }, { "txtFecha", "15/12/2026" }, { "ddlTipoFlete", "1" },
                                                     { "ddlTipoTransporte", "3" }, { "ddlMonedaFlete", "1901" }, { "txtCostoFlete", "1500" },
                                                     { "txtEquipment$txtAutoCompleteAdd", "53TR - CAJA 53 PIES" }, { "txtEquipment$hfdId", "2" },
                                                     { "txtNumeroEquipo", "TRL-T16-1" }, { "rdlFacturarA", "C" }, { "rdlEntregarA", "A" }, { "btnAplicar", "x" } });
            Assert.Equal("SEAL-T16-A,SEAL-T16-B", (string)Scalar("SELECT GROUP_CONCAT(s.Seal ORDER BY s.Seal) FROM ST_SealXContainer s"
                + " JOIN ST_Container k ON k.IdContainer = s.IdContainer JOIN CargoOrder o ON o.IdCargoOrder = k.IdCargoOrder WHERE o.Operator = '" + operador + "'"));
        }

        [Fact]
        public void ACargoOrdersFinalDestinationPickedFromTheListKeepsItsPlace()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_CargoOrder.aspx?OperationType=1&Id=2");
            c.Post(new Dictionary<string, string> { { "__EVENTTARGET", "ctl00$ContentPlaceHolder1$rdlListaDestinoFinal$3" }, { "rdlListaDestinoFinal", "11701" } });
            Assert.Contains("value=\"64000\"", c.Html);
            Assert.DoesNotContain("30 días", c.Html);
            c.Post(new Dictionary<string, string> { { "btnAplicarEditarDestino", "x" } });
            c.Post(new Dictionary<string, string> { { "btnAplicar", "x" } });
            Assert.Equal("1931/1921/193/64000", (string)Scalar("SELECT CONCAT(DFCiudad, '/', DFEstado, '/', DFPais, '/', DFCodigoPostal) FROM CargoOrder WHERE IdCargoOrder = 2"));
        }

        [Fact]
        public void OpenCargoReleasesAreFoundByTheOpenStatus()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_SearchCargoRelease.aspx");
            c.Post(new Dictionary<string, string> { { "rblStatus", "O" }, { "txtCargoReleaseNumber", "CR-16901" }, { "btnSearch", "x" } });
            Assert.Contains("CR-16901", c.Html);
            c.Get("/WEB/Forms/Pag_SearchCargoRelease.aspx");
            c.Post(new Dictionary<string, string> { { "rblStatus", "F" }, { "txtCargoReleaseNumber", "CR-16901" }, { "btnSearch", "x" } });
            Assert.DoesNotContain(">CR-16901<", c.Html);
            Assert.Equal("O", Scalar("SELECT DocumentStatus FROM CargoRelease WHERE IdCargoRelease = 9001"));
        }

        // Pag_PickupConfirmation, cargo releases: a line of a cargo release typed with package type Caja, its pickup confirmed
        // with its full quantity in Caja, reads confirmed (not "NA")
        [Fact]
        public void ACargoReleaseLineConfirmedInFullWithItsPackageReadsConfirmed()
        {
            string number = "CR-H3T" + DateTime.Now.Ticks % 100000000;
            var c = new SiteClient(site);
            c.Get(NewCargoRelease);
            c.Post(new Dictionary<string, string> { { "txtLocationNumber", "PLANTA01" }, { "btnLocationNumber", "x" } });
            c.Post(new Dictionary<string, string> { { "txtDestination", "NLD01" }, { "btnDestination", "x" } });
            c.Post(new Dictionary<string, string> { { "ddlEquipmentTypeDlg", "10311" }, { "grdtxtContainers", "TRLR1602" }, { "btnAddContainers", "x" } });
            c.Post(new Dictionary<string, string> { { "txtCarrier$txtAutoCompleteAdd", "TRANS001 / Transportes Rapidos" }, { "txtCarrier$hfdId", "9003" },
                                                         { "txtCargoReleaseNumber", number }, { "cmbPackageType", "1" }, { "btnApply", "x" } });
            int id = Convert.ToInt32(Scalar("SELECT IdCargoRelease FROM CargoRelease WHERE Number = '" + number + "'"));
            int line = Convert.ToInt32(Scalar("INSERT INTO CargoReleaseDetail (IdCargoRelease, Item, IdPart, IdSupplier, IdDestinationLocation, Description, RequiredQuantity, IdCarrier)"
                + " VALUES (" + id + ", 1, 901, 9001, 9003, 'Lamina', 80, 9003); SELECT LAST_INSERT_ID()"));
            Scalar("INSERT INTO ST_PickupRequest (IdPickupRequest, IdCompany, Date, Login, IdCarrier, IdCargoReleaseDetail, Sent, Active)"
                + " SELECT MAX(IdPickupRequest) + 1, 1, NOW(), 'admin', 9003, " + line + ", 1, 1 FROM ST_PickupRequest;"
                + " INSERT INTO ST_PickupRequestDetail (IdPickupRequest, IdReleaseDetail, IdCargoReleaseDetail)"
                + " SELECT IdPickupRequest, 0, " + line + " FROM ST_PickupRequest WHERE IdCargoReleaseDetail = " + line);
            c.Get("/WEB/Forms/Pag_PickupConfirmation.aspx");
            c.Post(new Dictionary<string, string> { { "rblSelectReleaseCargo", "CargoRelease" } }, "rblSelectReleaseCargo");
            string row = Regex.Match(c.Html, ">" + number + "<(?:(?!</tr>).)*name=\"([^\"]*\\$)btnEditCargo\"", RegexOptions.Singleline).Groups[1].Value;
            Assert.NotEqual("", row);
            c.Post(new Dictionary<string, string> { { row + "btnEditCargo", "x" } });
            c.Post(new Dictionary<string, string> { { row + "ddlPackageTypeCargo", "1" }, { row + "txtQtyPackConfirmationCargo", "80" },
                                                     { row + "txtConfirmationCargo", "22/12/2026" }, { row + "btnUpdateCargo", "x" } });
            c.Post(new Dictionary<string, string> { { row + "cbConfirmCargo", "on" }, { "btnConfirm", "x" } });
            Assert.Matches(">" + number + "<(?:(?!</tr>).)*>Confirmado<", c.Html);
            Assert.Equal("80/1", (string)Scalar("SELECT CONCAT(ConfirmedQty, '/', IdPackTypeConfirmed) FROM ST_PickupConfirmation WHERE TypeEvent = 'C' AND IdPreBLPackage = " + line));
        }

        // Pag_AddCargoRelease's currency list names the currencies in the user's language
        [Fact]
        public void TheCurrenciesAreListedInTheUsersLanguage()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddCargoRelease.aspx");
            Assert.Contains(">PESO MEXICANO<", c.Html);
            Assert.Contains(">DOLAR ESTADOUNIDENSE<", c.Html);
            Assert.DoesNotContain(">MEXICAN PESO<", c.Html);
            var e = new SiteClient(site, culture: "en-US");
            e.Get("/WEB/Forms/Pag_AddCargoRelease.aspx");
            Assert.Contains(">MEXICAN PESO<", e.Html);
            Assert.Contains(">US DOLLAR<", e.Html);
        }

        // Issue #175 item 3 (module 16): a closed cargo release's "Enviar a externo" sends its cross-dock order to the outside
        // service Web.config's LicenseWebService names (its WebServiceExternal row; here pointed at the test host's portal
        // listener, which keeps what it is sent) and marks the release sent; the button then offers to send it again.
        [Fact]
        public void AClosedCargoReleaseIsSentToTheExternalServiceAndMarkedSent()
        {
            Scalar("INSERT INTO WebServiceExternal (Name, URL) VALUES ('LicenseWebService', 'http://127.0.0.1:" + site.InboxPort + "/Licenses') "
                + "ON DUPLICATE KEY UPDATE URL = VALUES(URL)");
            Scalar("INSERT IGNORE INTO CargoRelease (IdCargoRelease, IdCompany, Number, Date, IdLocation, Login, TipoOperacion, DocumentStatus) "
                + "VALUES (17503, 1, 'CR-17503', '2026-12-11', 9001, 'admin', '1', 'F')");
            Scalar("INSERT IGNORE INTO RelCargoReleaseDestination (IdCargoRelease, IdDestinationLocation) VALUES (17503, 9003)");
            Scalar("INSERT IGNORE INTO CargoReleaseDetail (IdCargoReleaseDetail, IdCargoRelease, Item, IdPart, IdSupplier, IdDestinationLocation, "
                + "Description, RequiredQuantity, ShippedQuantity, Status) VALUES (17503, 17503, 1, 52772, 9001, 9003, 'Lamina rolada', 10, 10, 'P')");
            Scalar("UPDATE CargoRelease SET SentToExternal = 0, SentToExternalDate = NULL WHERE IdCargoRelease = 17503");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddCargoRelease.aspx?IdCargoRelease=17503");
            Assert.Contains("value=\"Enviar a externo\"", c.Html);
            c.Post(new Dictionary<string, string> { { "btnSendToExternal", "Enviar a externo" } });
            Assert.Contains("value=\"Reenviar a externo\"", c.Html);
            Assert.True(Convert.ToBoolean(Scalar("SELECT SentToExternal FROM CargoRelease WHERE IdCargoRelease = 17503")));
            Assert.NotNull(Scalar("SELECT SentToExternalDate FROM CargoRelease WHERE IdCargoRelease = 17503"));
            Assert.Contains(site.InboxRequests, r => r.Contains("<orderNumber>CR-17503</orderNumber>"));
        }

        // Issue #175 items 1 and 2: Create BL of a second closed cargo release that ships
        // the same packing list (CR-54401 after CR-54400, whose BL shipped PL-54400 again) makes its BL with a copy of the
        // equipment (before: 500 in CreateEquipmentsForCrossDocking, the packing list shipped again was not found), and the BL
        // keeps its logistic route, ETA and prepaid total and its equipment the amount of its rate table
        [Fact]
        public void ASecondCargoReleaseOfAPackingListShippedAgainGetsItsBL()
        {
            string tracking = "TRK-T" + DateTime.Now.Ticks % 100000000 + "-";
            var c = new SiteClient(site);
            try
            {
                foreach (string cr in new[] { "54400", "54401" })
                {
                    c.Get("/WEB/Forms/Pag_AddCargoRelease.aspx?IdCargoRelease=" + cr);
                    c.Post(new Dictionary<string, string> { { "btnCloseCargoRelease", "x" } });
                    c.Post(new Dictionary<string, string> { { "ddlCurrency", "1902" }, { "ddlTransportTypes", "3" }, { "ddlTransportType", "3" },
                        { "txtCarrier$hfdId", "9003" }, { "txtCarrier$txtAutoCompleteAdd", "TRANS001" }, { "txtTrackingNumber", tracking + cr },
                        { "hdnIdLogisticRoute", "1501" }, { "btnCreateBL", "x" } });
                }
                Assert.True(Convert.ToBoolean(Scalar("SELECT ReShipped FROM ST_PackingList WHERE IdPackingList = 54400")));
                Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM ST_DocumentoTransporte d JOIN ST_PackingList p"
                    + " ON p.IdTransportDocument = d.IdDocumentoTransporte WHERE d.Guia1 = '" + tracking + "54401' AND d.IdRutaLogistica = 1501"
                    + " AND d.FechaETA IS NOT NULL AND d.TotalPrepaid > 0 AND p.TotalImporte = d.TotalPrepaid")));
            }
            finally
            {
                // the seeded releases open again, as the other modules' tests find them
                Scalar("UPDATE CargoRelease SET DocumentStatus = 'O', ReShipped = 0 WHERE IdCargoRelease IN (54400, 54401);"
                    + " UPDATE ST_PackingList SET ReShipped = 0 WHERE IdPackingList = 54400");
            }
        }

        // ImpresionDocumentos Tipo=CR: a cargo release typed into its page (carrier, entry number, destination, container)
        // with two lines prints each of them, its status and the lines' part and supplier
        [Fact]
        public void ACargoReleasesPrintHoldsItsValues()
        {
            string number = "CR-P" + DateTime.Now.Ticks % 100000000;
            var c = new SiteClient(site);
            c.Get(NewCargoRelease);
            c.Post(new Dictionary<string, string> { { "txtLocationNumber", "PLANTA01" }, { "btnLocationNumber", "x" } });
            c.Post(new Dictionary<string, string> { { "txtDestination", "NLD01" }, { "btnDestination", "x" } });
            c.Post(new Dictionary<string, string> { { "ddlEquipmentTypeDlg", "10311" }, { "grdtxtContainers", "TRLR1602" }, { "btnAddContainers", "x" } });
            c.Post(new Dictionary<string, string> { { "txtCarrier$txtAutoCompleteAdd", "TRANS001 / Transportes Rapidos" }, { "txtCarrier$hfdId", "9003" },
                                                         { "txtCargoReleaseNumber", number }, { "txtEntryNumber", "ENT-1602" }, { "btnApply", "x" } });
            int id = Convert.ToInt32(Scalar("SELECT IdCargoRelease FROM CargoRelease WHERE Number = '" + number + "'"));
            Scalar("INSERT INTO CargoReleaseDetail (IdCargoRelease, Item, IdPart, IdSupplier, RequiredQuantity, ShippedQuantity) VALUES ("
                + id + ", 1, 901, 9001, 5, 5), (" + id + ", 2, 902, 9001, 3, 3)");

            c.Get("/Formas/ImpresionDocumentos.aspx?Tipo=CR&IdCargoRelease=" + id);
            Assert.Contains("<column name=\"Carrier\">Transportes R", c.Html);
            Assert.Contains("<column name=\"EntryNumber\">ENT-1602<", c.Html);
            Assert.Matches("<column name=\"Destination\">[^<]*Nuevo Laredo<", c.Html);
            Assert.Contains("<column name=\"Container\">TRLR1602<", c.Html);
            Assert.Contains("<column name=\"Status\">Abierto<", c.Html);
            Assert.Contains("<column name=\"PartNumber\">MP-901<", c.Html);
            Assert.Contains("<column name=\"PartNumber\">MP-902<", c.Html);
            Assert.Equal(2, Regex.Matches(c.Html, "<column name=\"Supplier\">Aceros del Norte").Count);
        }

        // Pag_CargoOrder, "Add entry details": a port entry line picked for cargo order CO-0002 (PE-1601/2, packages of
        // invoice FAC-9001 on shipment TR-1601) is stored with its invoice, shown on the order's lines and found by that invoice
        [Fact]
        public void ACargoOrderLineTakenFromAPortEntryCarriesItsInvoice()
        {
            const string reset = "DELETE FROM ST_ShipmentTraficoPDADF WHERE IdPortEntryDetail = 1602; DELETE FROM CargoOrderDetail WHERE IdPortEntryDetail = 1602";
            Scalar(reset);
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_CargoOrder.aspx?OperationType=1&Id=2");
            c.Post(new Dictionary<string, string> { { "btnAddEntryDetail", "x" } });
            string box = Regex.Match(c.Html, "name=\"([^\"]*\\$chkSeleccion)\"(?:(?!</tr>).)*>PE-1601/2<", RegexOptions.Singleline).Groups[1].Value;
            Assert.NotEqual("", box);
            c.Post(new Dictionary<string, string> { { box, "on" }, { "btnApplyEntryDetail", "x" } });
            Assert.Equal("FAC-9001", (string)Scalar("SELECT NumeroFactura FROM CargoOrderDetail WHERE IdCargoOrder = 2 AND IdPortEntryDetail = 1602"));
            Assert.Matches("(?s)>PE-1601<(?:(?!</tr>).)*>FAC-9001<", c.Html);

            c.Get("/WEB/Forms/Pag_SearchCargoOrder.aspx?OperationType=1");
            c.Post(new Dictionary<string, string> { { "txtSearchInvoice$txtAutoCompleteAdd", "FAC-9001" }, { "txtSearchInvoice$hfdId", "9001" }, { "btnBuscar", "x" } });
            Assert.Contains(">CO-0002<", c.Html);
            Scalar(reset);
        }
    }
}
