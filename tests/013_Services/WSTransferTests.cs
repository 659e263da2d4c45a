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
                + "INSERT INTO ST_WebService (WebServiceName, Url) SELECT 'WSTransfer', 'http://127.0.0.1" + Path + "' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://127.0.0.1" + Path + "');"
                + "INSERT INTO ST_WebService (WebServiceName, Name, Xsd, Xslt) SELECT 'WSTransfer', 'Currencies', '', '' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Name = 'Currencies');");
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
