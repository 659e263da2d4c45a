using System;
using System.IO;
using System.Web;
using System.Xml;
using SupplyTrack.Servicios.V2;
using SupplyTrack.Tests.BLL;
using SupplyTrack.Tests.Logic;
using Xunit;

namespace SupplyTrack.Tests.Services
{
    /// <summary>
    /// WSTransfer.DataTransfer, the web service partners post their XML documents to, as the host calls it: the user's
    /// login, the call logged against the service's registered address, the document type (the root element) looked up
    /// with its XSD/XSLT, the document loaded by its BLL (here CatCurrencyBLL for a Currencies document) and the result.
    /// </summary>
    [Collection("Logic007 appSettings")] // sets process-wide appSettings that other tests of the collection set too
    public class WSTransferTests
    {
        private const string Site = "http://127.0.0.1/SupplyTrack";
        private const string Path = "/SupplyTrack/Servicios/V2/WSTransfer.asmx";

        private static string Seed()
        {
            BllData.EnsureMaps("WebServices", "CatCurrency", "Settings", "User", "Entidad");
            int n = BllData.UniqueNumber();
            int company = n; // an id of its own: the seeded company keeps its id 1
            BllData.Execute("INSERT INTO GT_ENTIDADES (IdEntidad, NumeroEntidad, Tipo, RazonSocial) VALUES (" + n + ", 'WS" + n + "', 'C', 'Partner " + n + "')");
            string login = "ws" + n;
            BllData.Execute("INSERT INTO GT_USERS (Login, UserName, PasswordHash) VALUES ('" + login + "', 'Web service', 'secret');"
                + "INSERT INTO GT_USUARIOSXENTIDADES (Login, IdEntidad) VALUES ('" + login + "', " + company + ");"
                + "INSERT INTO Settings (IdCompany, PreSubjectText) VALUES (" + company + ", 'ST');"
                + "INSERT INTO ST_WebService (WebServiceName, Url) SELECT 'WSTransfer', 'http://127.0.0.1" + Path + "' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://127.0.0.1" + Path + "');");
            return login;
        }

        private static XmlDocument Post(string xml, string login, string password)
        {
            var document = new XmlDocument();
            document.LoadXml(xml);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            HttpContext.Current = new HttpContext(new HttpRequest("WSTransfer.asmx", "http://127.0.0.1" + Path, ""), new HttpResponse(TextWriter.Null));
            try
            {
                // the site's web.config keys the service reads, set where the web configuration keeps them
                Logic007Data.SetAppSetting("DirSitio", Site);
                Logic007Data.SetAppSetting("SupportWebService", "");
                Logic007Data.SetAppSetting("Culture", "es-MX");
                return new WSTransfer().DataTransfer(document, login, password, "");
            }
            finally { HttpContext.Current = null; }
        }

        [Fact]
        public void ACurrenciesDocumentIsStoredAndLogged()
        {
            string login = Seed();
            string iso = "Z" + (char)('A' + BllData.UniqueNumber() % 26) + (char)('A' + BllData.UniqueNumber() % 26);
            BllData.Execute("DELETE FROM CatCurrency WHERE CodigoISO3 = '" + iso + "'");

            Post("<Currencies><Currency ISOCode=\"" + iso + "\" ISOCodeCountry=\"ZZ\" Name=\"Test peso\" Active=\"true\">"
                + "<Description Culture=\"es-MX\" DisplayDescription=\"Peso de prueba\" /></Currency></Currencies>", login, "secret");

            Assert.Equal("Test peso|Peso de prueba|es", BllData.Scalar("SELECT CONCAT(Name, '|', Description, '|', Culture) FROM CatCurrency WHERE CodigoISO3 = '" + iso + "'"));
            // the call, logged against the service's address, with the document it received, named by its ISO code
            Assert.EndsWith(iso, (string)BllData.Scalar("SELECT d.DocNumber FROM LogWebServiceDetail d JOIN LogWebService l ON l.Id_Log = d.Id_Log "
                + "WHERE l.Login = '" + login + "' AND l.Description = 'Currencies' ORDER BY d.Id_LogDetail LIMIT 1"));
        }

        // the EEI document type is the database's own (db/modules): an EEI sent by the company is stored with its carrier
        [Fact]
        public void AnEEIDocumentIsStoredWithItsCarrier()
        {
            string login = Seed();
            BllData.EnsureMaps("Shipments", "MassLoading");
            string reference = "SRN-T" + BllData.UniqueNumber();

            Post("<EEI><messageType>EEI</messageType><batchID>1</batchID><sender>WS" + login.Substring(2) + "</sender><receiver>AES</receiver>"
                + "<SHIPMENTREFERENCENUMBER>" + reference + "</SHIPMENTREFERENCENUMBER><CARRIERNAME>Transportes del Norte</CARRIERNAME></EEI>", login, "secret");

            Assert.Equal("Transportes del Norte|" + login.Substring(2), BllData.Scalar("SELECT CONCAT(CarrierName, '|', IdCompany) FROM ST_EEI WHERE ShipmentReferenceNumber = '" + reference + "'"));
        }

        // a purchase order a partner sends for the seeded company ST001 (its own parent), to a supplier and part the site holds:
        // the PurchaseOrders type is the database's own, the company is found by its number, the order stored with its line
        [Fact]
        public void APurchaseOrderForTheSeededCompanyIsStoredWithItsLine()
        {
            Seed();
            BllData.EnsureMaps("MassLoading", "Parts", "Catalogo", "PaymentTerms", "Milestones");
            string number = "PO-T" + BllData.UniqueNumber();
            Func<string, string, string> company = (id, type) => "<Company CompanyNumber=\"" + id + "\"><CorporateNumber>" + id + "</CorporateNumber><CompanyName>" + id
                + "</CompanyName><Address>Av. Industrial 100</Address><ZIPCode>64000</ZIPCode><PhoneNumber1>8180000000</PhoneNumber1><PhoneNumber2/><Fax/><Taxid/><Url/><Urllogo/>"
                + "<ShortName>" + id + "</ShortName><Type>" + type + "</Type><BusinessOrderType/><Active>true</Active><ISOCountry>MX</ISOCountry><ISOState>NL</ISOState><ISOCity>Monterrey</ISOCity></Company>";
            Func<string, string> location = id => "<Location LocationNumber=\"" + id + "\"><Description>" + id + "</Description><Address>Av. Industrial 100</Address><ISOCountry>MX</ISOCountry>"
                + "<ISOState>NL</ISOState><ISOCity>Monterrey</ISOCity><ZIPCode>64000</ZIPCode><Type>P</Type><Default>false</Default><Active>true</Active></Location>";
            string user = "FirstName=\"Admin\" LastName=\"ST\" eMail=\"admin@127.0.0.1\"";

            Post("<PurchaseOrders><PurchaseOrder OrderNumber=\"" + number + "\">" + company("ST001", "COMPANY") + "<Currency ISOCode=\"USD\"/><Buyer " + user + "/>"
                + "<SupplierLocation>" + company("PROV001", "SUPPLIER") + location("UBPROV001") + "</SupplierLocation>"
                + "<DestinationLocation>" + company("ST001", "COMPANY") + location("MTY01") + "</DestinationLocation>"
                + "<CustomerLocation>" + company("ST001", "COMPANY") + location("MTY01") + "</CustomerLocation><Incoterm>EXW</Incoterm>"
                + "<PetitionerCode " + user + "/><UserNameAuthorization " + user + "/><InitialDate>2026-12-20T00:00:00</InitialDate><EndDate>2027-12-20T00:00:00</EndDate>"
                + "<DeliveryDate>2026-12-30T00:00:00</DeliveryDate><CreationDate>2026-12-20T00:00:00</CreationDate>"
                + "<PaymentTerm Name=\"NET30\" Days=\"30\"><Description DisplayDescription=\"Neto 30\" Culture=\"es-MX\"/></PaymentTerm><Type>P</Type><Classification>M</Classification>"
                + "<Comments/><RequisitionNumber/><Area/><SpotBuy>false</SpotBuy><SpotBuyCause/><Active>true</Active><MaterialItems><MaterialItem Item=\"1\"><CompanyNumber>ST001</CompanyNumber>"
                + "<SupplierNumber>PROV001</SupplierNumber><OrderNumber>" + number + "</OrderNumber><PartModel><CompanyPartNumber>MP-901</CompanyPartNumber>"
                + "<Description DisplayDescription=\"Lamina\" Culture=\"es-MX\"/><Type>P</Type></PartModel><DeliveryDate>2026-12-30T00:00:00</DeliveryDate><UnitPrice>12.5</UnitPrice>"
                + "<PUM Name=\"Pieza\" Type=\"\"/><CUM Name=\"Pieza\" Type=\"\"/><PUMQuantity>10</PUMQuantity><CUMQuantity>10</CUMQuantity><Comments/><Blocked>false</Blocked></MaterialItem>"
                + "</MaterialItems></PurchaseOrder></PurchaseOrders>", "admin", "C063C70BEB61708E9C54129EC4ED0762BDCA34B9");

            int order = SupplyTrack.Objects.WebServiceValidation.ValidPurchseOrder(1, 9001, number); // the order found by its number
            Assert.Equal("1|901|10.0000", BllData.Scalar("SELECT CONCAT(d.Item, '|', d.IdParte, '|', d.CantidadUMC) FROM ST_PartesXOrdenCompra d WHERE d.IdOrden = " + order));
        }

        [Fact]
        public void AWrongPasswordStoresNothing()
        {
            string login = Seed();
            XmlDocument result = Post("<Currencies><Currency ISOCode=\"ZZQ\" Name=\"Refused\" Active=\"true\" /></Currencies>", login, "wrong");

            string invalidUser = new System.Resources.ResourceManager("Resources.LogMessages", typeof(WSTransfer).Assembly).GetString("InvalidUserName");
            Assert.StartsWith(invalidUser, result.SelectSingleNode("descendant::Message").InnerText); // then what the notification gave
            Assert.Null(BllData.Scalar("SELECT IdCatalog FROM CatCurrency WHERE Name = 'Refused'"));
        }
    }
}
