// Module 21 (entities, locations and other catalogues) through the running site: a supplier typed into the entities page is
// kept with its street address and found by part of its name, then a location typed into its locations page is kept and
// listed; a second supplier with the same short name gives the page's own message; an insurance typed into its page
// with an insurance company found by its number is kept and listed by the insurance search; a transport service typed into
// a carrier's services page is kept and found by its executive; a service typed into the services catalogue is kept and
// found by part of its name; an air carrier typed into the carrier popup a transport document of air transport opens is kept
// with that type and listed by the search popup, and the same short name again gives the popup's own message; a contract
// typed for an entity is kept with its dates and listed; a corporate typed is kept with a company added to it and found; a
// carrier typed with its transport type is kept and found by name; the entity search popup lists the entities of the type
// its opener asks for; a movement notices file uploaded is recorded (its notices, each with its own transfer type, and lines)
// and a notice is reported; a movement notice typed from the search page's New (Pag_MovementNotice) is kept and found by
// its folio.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    /// <summary>
    /// Drives the running site's catalogue pages as a browser would, and checks each outcome both
    /// in the database rows and in the HTML that comes back. Most tests first delete whatever an
    /// earlier run left under a test-only key, so runs can repeat; child rows are deleted before
    /// their parents because those deletes find them through a join on the parent. Most posting
    /// goes through SiteClient, which loads a page with Get before its first Post. The notices
    /// upload instead builds raw requests with SendForm, sharing one cookie container between them.
    /// Scalar serves both the cleanup and the checks, and the xUnit Site collection keeps these
    /// tests from running in parallel with others in it.
    /// </summary>
    [Collection("Site")]
    public class Module21EntitiesTests
    {
        /// <summary>
        /// The fixture xUnit hands in; this class reads only its BaseUrl, and it is passed on to
        /// each SiteClient.
        /// </summary>
        readonly SiteFixture site;

        public Module21EntitiesTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Opens a fresh connection for each call, so no statement shares state with another.
        /// ExecuteScalar returns the first column of the first row, or null when no row comes back,
        /// which is what the NotNull checks rely on. DELETE statements return no row, and their
        /// result is discarded. COUNT results go through Convert.ToInt64 before they are compared
        /// with a long.
        /// </summary>
        static object Scalar(string sql)
        {
            using (var db = new MySqlConnection(SiteFixture.Db))
            {
                db.Open();
                return new MySqlCommand(sql, db).ExecuteScalar();
            }
        }

        /// <summary>
        /// Returns a new dictionary on each call, so a test may blank fields in its copy without
        /// touching any other test. The keys are the supplier form's boxes, with btnAplicar as the
        /// pressed button. Only the number, name and short name vary, and the short name is what
        /// the cleanup and the duplicate check key on.
        /// </summary>
        static Dictionary<string, string> Supplier(string number, string name, string shortName)
        {
            return new Dictionary<string, string> { { "txtNumeroEntidad", number }, { "txtRazonSocial", name },
                { "txtNombreCorto", shortName }, { "txtRFC", "TST210101AAA" }, { "txtDir1", "Av. Prueba 21" },
                { "txtStreet", "Av. Prueba" }, { "txtNumExt", "21" }, { "txtTelefono1", "8180002121" }, { "txtContacto", "Contacto 21" },
                { "txtEmail", "t21@example.mx" }, { "cboGiros", "210201" }, { "chkActivo", "on" }, { "btnAplicar", "Aplicar" } };
        }

        [Fact]
        public void SupplierIsAddedWithALocationAndFound()
        {
            // Addresses and locations are found through the entity row, so they are deleted first;
            // in the other order the joins would match nothing and leave rows behind.
            Scalar("DELETE a FROM ST_Address a JOIN GT_ENTIDADES e ON e.IdEntidad = a.IdEntity WHERE e.NombreCorto = 'TST21'");
            Scalar("DELETE u FROM GT_UBICACIONES u JOIN GT_ENTIDADES e ON e.IdEntidad = u.IdEntidad WHERE e.NombreCorto = 'TST21'");
            Scalar("DELETE FROM GT_ENTIDADES WHERE NombreCorto = 'TST21'");
            var c = new SiteClient(site);
            // Tipo=P opens the page for suppliers, the type the lookup below requires.
            c.Get("/Formas/Entidades.aspx?Tipo=P");
            c.Post(Supplier("T21-01", "Proveedora de Prueba 21", "TST21"));
            // A null here means the Apply post stored nothing; the id then keys the address check
            // and the locations page.
            object id = Scalar("SELECT IdEntidad FROM GT_ENTIDADES WHERE NombreCorto = 'TST21' AND Tipo = 'P' AND NumeroEntidad = 'T21-01'");
            Assert.NotNull(id);
            // The street comes from txtStreet and is kept apart from the one-line address in
            // txtDir1, which holds a longer text.
            Assert.Equal("Av. Prueba", Scalar("SELECT Street FROM ST_Address WHERE IdEntity = " + id));

            c.Get("/Formas/Entidades.aspx?Tipo=P");
            // Searching with the middle of the name, "de Prueba 21", checks that the search
            // matches inside the name and not only from its start.
            c.Post(new Dictionary<string, string> { { "txtRazonSocial", "de Prueba 21" }, { "chkActivo", "on" }, { "btnBuscar", "Buscar" } });
            Assert.Contains("T21-01", c.Html);

            // The locations page is opened for the supplier just stored, through its IdEntidad.
            c.Get("/Formas/Ubicaciones.aspx?IdEntidad=" + id + "&Refresh=0");
            c.Post(new Dictionary<string, string> { { "txtNumero", "UB-21" }, { "cboTipoUbicacion", "210301" },
                { "txtDescripcion", "Planta de prueba 21" }, { "txtDomicilio", "Carretera 21 km 1" }, { "txtStreet", "Carretera 21" },
                { "txtNumExt", "1" }, { "txtEstado", "Nuevo Leon" }, { "chkActivo", "on" }, { "btnAplicar", "Aplicar" } });
            // The new location must be stored under that supplier, and the page must also list it
            // after Apply.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_UBICACIONES WHERE IdEntidad = " + id +
                " AND NumeroUbicacion = 'UB-21' AND Descripcion = 'Planta de prueba 21'")));
            Assert.Contains("Planta de prueba 21", c.Html);
        }

        [Fact]
        public void RepeatedShortNameGivesThePagesMessage()
        {
            // Leftover rows from an earlier run would make the count below something other than
            // one.
            Scalar("DELETE a FROM ST_Address a JOIN GT_ENTIDADES e ON e.IdEntidad = a.IdEntity WHERE e.NombreCorto = 'TST21B'");
            Scalar("DELETE FROM GT_ENTIDADES WHERE NombreCorto = 'TST21B'");
            var c = new SiteClient(site);
            c.Get("/Formas/Entidades.aspx?Tipo=P");
            // The first post stores the supplier; the second reuses its short name with a
            // different number and name, so only the short name clashes.
            c.Post(Supplier("T21-02", "Proveedora de Prueba 21 B", "TST21B"));
            c.Get("/Formas/Entidades.aspx?Tipo=P");
            c.Post(Supplier("T21-03", "Proveedora de Prueba 21 C", "TST21B"));
            // The message label's id may carry a container prefix ending in an underscore, or none
            // at all; the pattern asks only that the label holds some text before its closing tag.
            Assert.Matches("id=\"(?:[^\"]*_)?cust\"[^>]*>[^<]+<", c.Html);
            // Exactly one row proves the second Apply was refused rather than stored beside the
            // first.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_ENTIDADES WHERE NombreCorto = 'TST21B'")));
        }

        [Fact]
        public void InsuranceIsAddedAndFound()
        {
            Scalar("DELETE FROM ST_Insurance WHERE InsuranceNumber = 'POL-T21'");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddInsurance.aspx");
            // The supplier box is validated first, in a post of its own. The stored
            // IdInsuranceSupplier of 2111 for the typed ASEG2111 shows that this step is what
            // resolves the company the Apply then uses.
            c.Post(new Dictionary<string, string> { { "TextBoxSupplier", "ASEG2111" }, { "btnValidateSupplier", "x" } });
            // No Get comes between the two posts, so the Apply is posted from the page the
            // validation returned.
            c.Post(new Dictionary<string, string> { { "TextBoxInsuranceNumber", "POL-T21" }, { "TextBoxInsuranceDescription", "Poliza T21" },
                { "TextBoxDateFrom", "2026-01-01" }, { "TextBoxDateTo", "2026-12-31" }, { "rdlAmountType", "P" }, { "TextBoxAmount", "0.5" },
                { "DropDownListInsuranceType", "O" }, { "ddlCoverage", "false" }, { "btnApply", "x" } });
            Assert.Equal(2111L, System.Convert.ToInt64(Scalar("SELECT IdInsuranceSupplier FROM ST_Insurance WHERE InsuranceNumber = 'POL-T21'")));
            // The search popup, opened with no filter, must list the new policy.
            c.Get("/WEB/Forms/Pop_SearchInsurance.aspx");
            Assert.Contains("POL-T21", c.Html);
        }

        [Fact]
        public void CarrierServiceIsAddedAndFound()
        {
            // Cleanup goes by the executive's name, the only field here unique to this test.
            Scalar("DELETE FROM GT_SERVICIOSTRANSPORTE WHERE Ejecutivo = 'Ejecutivo T21'");
            var c = new SiteClient(site);
            // The service is added under entity 902, and the stored row is checked against that
            // same id.
            c.Get("/Formas/Servicios.aspx?IdEntidad=902");
            c.Post(new Dictionary<string, string> { { "cboTipoTransporte", "3" }, { "txtEjecutivo", "Ejecutivo T21" },
                { "txtTelefono", "8180002121" }, { "txtEmail", "t21@example.mx" }, { "chkActivo", "on" }, { "btnAplicar", "x" } });
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_SERVICIOSTRANSPORTE WHERE IdEntidad = 902" +
                " AND IdTipoTransporte = 3 AND Ejecutivo = 'Ejecutivo T21' AND Email = 't21@example.mx'")));
            // The search is posted with the type list at -1 and only a prefix of the executive's
            // name, so the new row must match by part of its name; the other executive's absence
            // shows the filter was applied.
            c.Post(new Dictionary<string, string> { { "cboTipoTransporte", "-1" }, { "txtEjecutivo", "Ejecutivo T2" }, { "btnBuscar", "x" } });
            Assert.Contains("Ejecutivo T21", c.Html);
            Assert.DoesNotContain("Laura Garza", c.Html);
        }

        [Fact]
        public void CatalogueServiceIsAddedAndFoundByName()
        {
            Scalar("DELETE FROM CatService WHERE ServiceNumber = 'SRV-T21'");
            var c = new SiteClient(site);
            c.Get("/Formas/CatServicios.aspx");
            // The value posted in cmbAnexo is expected back as IdAnnex 10302.
            c.Post(new Dictionary<string, string> { { "txtNumeroServicio", "SRV-T21" }, { "cmbLenguaje", "es" },
                { "txtName", "Maniobras de prueba T21" }, { "txtDescripcionEs", "Maniobras de descarga T21" }, { "cmbAnexo", "10302" },
                { "cmbClasificacion", "0" }, { "chkActivo", "on" }, { "btnAplicar", "Aplicar" } });
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM CatService WHERE ServiceNumber = 'SRV-T21'" +
                " AND Name = 'Maniobras de prueba T21' AND IdAnnex = 10302")));
            c.Get("/Formas/CatServicios.aspx");
            // The search uses part of the name again, and the catalogue's other service, SRV-MAN,
            // must be filtered out.
            c.Post(new Dictionary<string, string> { { "txtName", "de prueba T21" }, { "chkActivo", "on" }, { "btnBuscar", "Buscar" } });
            Assert.Contains("SRV-T21", c.Html);
            Assert.DoesNotContain("SRV-MAN", c.Html);
        }

        [Fact]
        public void ServicesPickerKeepsToActiveServices()
        {
            Scalar("DELETE FROM CatService WHERE ServiceNumber = 'SRV-T21X'");
            var c = new SiteClient(site);
            c.Get("/Formas/CatServicios.aspx");
            // chkActivo is left out, as a browser leaves out an unchecked box, so the service is
            // stored as inactive.
            c.Post(new Dictionary<string, string> { { "txtNumeroServicio", "SRV-T21X" }, { "cmbLenguaje", "es" },
                { "txtName", "Fumigacion inactiva T21" }, { "txtDescripcionEs", "Fumigacion T21" }, { "cmbAnexo", "10302" },
                { "cmbClasificacion", "0" }, { "btnAplicar", "Aplicar" } });
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT Active FROM CatService WHERE ServiceNumber = 'SRV-T21X'")));
            // The picker popup, opened with only a control id, must show the active SRV-MAN and
            // hide the inactive one.
            c.Get("/WEB/Forms/Pop_SearchServices.aspx?controlClientId=x_btnValidateService");
            Assert.Contains("SRV-MAN", c.Html);
            Assert.DoesNotContain("SRV-T21X", c.Html);
        }

        [Fact]
        public void AirCarrierIsAddedFromATransportDocumentAndFound()
        {
            Scalar("DELETE FROM ST_Carrier3 WHERE NombreCorto = 'AIRT21'");
            var c = new SiteClient(site);
            // The document page is loaded for transport type 210401 before the popup. The popup's
            // own URL carries no type, yet the stored Tipo is expected to be 210401, so this visit
            // must come first.
            c.Get("/Formas/DocumentoTransporte.aspx?IdTipoTransporte=210401");
            Assert.Contains("Pop_AddCarrier3.aspx?controlClientId=", c.Html);
            // The same fields are posted twice, the second time to get the duplicate message.
            var carrier = new Dictionary<string, string> { { "lblName", "Carga Aerea T21" }, { "lblShortName", "AIRT21" },
                { "lblUrlPage", "www.t21.example.mx" }, { "Apply", "Aplicar" } };
            c.Get("/WEB/Forms/Pop_AddCarrier3.aspx?controlClientId=x");
            c.Post(carrier);
            Assert.Equal(210401L, System.Convert.ToInt64(Scalar("SELECT Tipo FROM ST_Carrier3 WHERE NombreCorto = 'AIRT21' AND Nombre = 'Carga Aerea T21'")));
            c.Get("/WEB/Forms/Pop_SearchCarrier3.aspx?controlClientId=x");
            Assert.Contains("AIRT21", c.Html);
            // The other carrier checked here must not appear, so the popup's list is narrowed
            // rather than showing every carrier.
            Assert.DoesNotContain("MAERSK", c.Html);
            c.Get("/WEB/Forms/Pop_AddCarrier3.aspx?controlClientId=x");
            c.Post(carrier);
            // The repeated short name is refused with the popup's own text, and the count stays at
            // one.
            Assert.Contains("Already Carrier 3 Exist", c.Html);
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_Carrier3 WHERE NombreCorto = 'AIRT21'")));
        }

        [Fact]
        public void ContractIsKeptWithItsDatesAndListed()
        {
            // Links to entities are deleted before the contract they join to.
            Scalar("DELETE x FROM ST_ContratoXEntidad x JOIN ST_Contratos k ON k.IdContrato = x.IdContrato WHERE k.Numero = 'CTR-T21'");
            Scalar("DELETE FROM ST_Contratos WHERE Numero = 'CTR-T21'");
            // The en-US culture makes the page read dates month first. The posted 03/01 start is
            // stored as the first day of the third month, and the 02/28 end as the last day of the
            // second, as the year-month-day text below shows.
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/Formas/Contratos.aspx?IdEntidad=9001");
            c.Post(new Dictionary<string, string> { { "txtNumero", "CTR-T21" }, { "txtFechaInicial", "03/01/2026" },
                { "txtFechaFinal", "02/28/2027" }, { "cmbMoneda", "1901" }, { "chkActivo", "on" }, { "btnAplicar", "Aplicar" } });
            // DATE drops any time part, so only the day is compared.
            Assert.Equal("2026-03-01/2027-02-28", Scalar("SELECT CONCAT(DATE(FechaInicial), '/', DATE(FechaFinal)) FROM ST_Contratos" +
                " WHERE Numero = 'CTR-T21' AND IdEntidad = 9001 AND IdMoneda = 1901"));
            c.Get("/Formas/Contratos.aspx?IdEntidad=9001");
            c.Post(new Dictionary<string, string> { { "txtNumero", "CTR-T21" }, { "chkActivo", "on" }, { "btnBuscar", "x" } });
            Assert.Contains("CTR-T21", c.Html);
            // The list shows the start date in the same month-first form it was typed in.
            Assert.Contains("03/01/2026", c.Html);
        }

        [Fact]
        public void CorporateIsKeptWithACompanyAndFound()
        {
            // Company links are deleted before their corporate.
            Scalar("DELETE x FROM ST_CorporateCompany x JOIN ST_Corporate k ON k.IdCorporate = x.IdCorporate WHERE k.CorporateNumber = 'CORP-T21'");
            Scalar("DELETE FROM ST_Corporate WHERE CorporateNumber = 'CORP-T21'");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddCompaniesCorporate.aspx");
            c.Post(new Dictionary<string, string> { { "txtCorporateNumber", "CORP-T21" }, { "txtCorporateName", "Corporativo de Prueba T21" },
                { "chkActive", "on" }, { "btnApply", "x" } });
            object id = Scalar("SELECT IdCorporate FROM ST_Corporate WHERE CorporateNumber = 'CORP-T21'");
            Assert.NotNull(id);
            // btnCompanies opens the corporate's companies part; adding a company needs the
            // corporate stored first, which the NotNull above checks.
            c.Post(new Dictionary<string, string> { { "btnCompanies", "x" } });
            // Both the visible company number and the hidden id are posted, as a picker would fill
            // them in, and the stored link is expected to carry the hidden 9001.
            c.Post(new Dictionary<string, string> { { "txtNumberNameCompany", "PROV001" }, { "hdnIdNumberNameCompany", "9001" }, { "btnAdd", "x" } });
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_CorporateCompany WHERE IdCorporate = " + id + " AND IdCompany = 9001")));
            Assert.Contains("PROV001", c.Html);
            c.Get("/WEB/Forms/Pag_SearchCompaniesCorporate.aspx");
            // The corporate must be found by the start of its name alone.
            c.Post(new Dictionary<string, string> { { "txtCorporateName", "Corporativo de Prueba" }, { "chkActive", "on" }, { "btnSearch", "x" } });
            Assert.Contains("CORP-T21", c.Html);
        }

        [Fact]
        public void CarrierIsKeptWithItsTransportTypeAndFound()
        {
            // Relation rows are found through the carrier's catalogue row, so they are deleted
            // first.
            Scalar("DELETE r FROM GT_RelacionCatalogos r JOIN GT_CATALOGOS k ON k.IdCatalogo = r.IdCatalogoP WHERE k.Nombre = 'Fletes de Prueba T21'");
            Scalar("DELETE FROM GT_CATALOGOS WHERE Nombre = 'Fletes de Prueba T21'");
            var c = new SiteClient(site);
            c.Get("/Forms/Carriers.aspx");
            // The transport type is chosen and added first, in a post of its own, so that the
            // Apply that follows stores the carrier with that type.
            c.Post(new Dictionary<string, string> { { "lstTiposTransportes", "3" }, { "btnAgregar", "" } });
            c.Post(new Dictionary<string, string> { { "txtCarrier", "Fletes de Prueba T21" }, { "txtIATA", "FPT" }, { "cmbPaises", "193" },
                { "chkActivo", "on" }, { "btnAplicar", "Aplicar" } });
            // The IATA box is expected to be stored in StringVar1.
            object id = Scalar("SELECT IdCatalogo FROM GT_CATALOGOS WHERE Nombre = 'Fletes de Prueba T21' AND StringVar1 = 'FPT'");
            Assert.NotNull(id);
            // IdCatalogoP is the carrier and IdCatalogoH is transport type 3, added above.
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_RelacionCatalogos WHERE IdCatalogoP = " + id + " AND IdCatalogoH = 3")));
            c.Get("/Forms/Carriers.aspx");
            c.Post(new Dictionary<string, string> { { "txtCarrier", "Fletes de Prueba" }, { "chkActivo", "on" }, { "btnBuscar", "Search" } });
            Assert.Contains("Fletes de Prueba T21", c.Html);
        }

        [Fact]
        public void EntitySearchPopupListsTheTypeItsOpenerAsks()
        {
            var c = new SiteClient(site);
            // Param=L must list only customers, leaving out the supplier. The popup turns the
            // opener's client id into its postback name by changing underscores to dollar signs,
            // so ctl00_ContentPlaceHolder1_btnCustomer becomes
            // ctl00$ContentPlaceHolder1$btnCustomer.
            c.Get("/WEB/Forms/Pop_SearchEntity.aspx?controlClientId=ctl00_ContentPlaceHolder1_btnCustomer&Param=L");
            Assert.Contains("CL901", c.Html);
            Assert.DoesNotContain("PROV001", c.Html);
            Assert.Contains("__doPostBack('ctl00$ContentPlaceHolder1$btnCustomer'", c.Html);
            // Param=P with filterParam PROV00 must list the matching supplier and no customer.
            c.Get("/WEB/Forms/Pop_SearchEntity.aspx?controlClientId=x_btnSupplier&Param=P&filterParam=PROV00");
            Assert.Contains("PROV001", c.Html);
            Assert.DoesNotContain("CL901", c.Html);
        }

        // The movement notices file (SAT's layout: a header, per notice its 2101, 2102, goods 2110 and 2198 blocks, a trailer
        // with the count of notices and of lines), uploaded as the browser posts a file box
        const string NoticesFile =
            "2100|SDE010101AB1|01032026|1\r\n" +
            "2101|SDE010101AB1|AT-T21-01|A\r\n" +
            "2102|SDE010101AB1|AT-T21-01|1|1|IM|PRG-001|MTY01|SDE010101AB1|IM|PRG-002|NLD01|01032026\r\n" +
            "2110|SDE010101AB1|AT-T21-01|1|Tornillo hexagonal 1/4|1|500|125.50\r\n" +
            "2198|SDE010101AB1|AT-T21-01|3945|RUMM800101MNLZRR09|X|X\r\n" +
            "2101|SDE010101AB1|AT-T21-02|A\r\n" +
            "2102|SDE010101AB1|AT-T21-02|1|2|IM|PRG-001|NLD01|SDE010101AB1|IM|PRG-002|MTY01|02032026\r\n" +
            "2110|SDE010101AB1|AT-T21-02|1|Tornillo hexagonal 1/4|1|20|80.00\r\n" +
            "2198|SDE010101AB1|AT-T21-02|3945|RUMM800101MNLZRR09|X|X\r\n" +
            "2199|2|8\r\n";

        /// <summary>
        /// Sends one request outside SiteClient, with the caller's cookie container, so the sign-in
        /// session carries over between calls. With data it posts the UTF-8 bytes under the content
        /// type given; with null data it sends a plain GET. A WebException that still carries a
        /// response is unwrapped, so an error page comes back as text for the asserts instead of
        /// being thrown. An exception without a response is still thrown.
        /// </summary>
        string SendForm(CookieContainer cookies, string path, string data, string contentType)
        {
            var request = (HttpWebRequest)WebRequest.Create(site.BaseUrl + path);
            request.CookieContainer = cookies;
            if (data != null)
            {
                request.Method = "POST";
                request.ContentType = contentType;
                byte[] bytes = Encoding.UTF8.GetBytes(data);
                using (Stream s = request.GetRequestStream()) s.Write(bytes, 0, bytes.Length);
            }
            HttpWebResponse response;
            try { response = (HttpWebResponse)request.GetResponse(); }
            catch (WebException e) when (e.Response != null) { response = (HttpWebResponse)e.Response; }
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return reader.ReadToEnd();
        }

        [Fact]
        public void MovementNoticesFileIsRecordedAndReported()
        {
            // Detail and related-file rows hang under the notices, so they are deleted first; the
            // LIKE catches both folios in the file.
            Scalar("DELETE d FROM ST_MovementNoticeDetail d JOIN ST_MovementNotice n ON n.IdMovementNotice = d.IdMovementNotice WHERE n.Folio LIKE 'AT-T21-%'");
            Scalar("DELETE r FROM ST_RelatedFileMovementNotice r JOIN ST_MovementNotice n ON n.IdMovementNotice = r.IdMovementNotice WHERE n.Folio LIKE 'AT-T21-%'");
            Scalar("DELETE FROM ST_MovementNotice WHERE Folio LIKE 'AT-T21-%'");
            const string page = "/WEB/Forms/Pag_MovementNoticeTransference.aspx";
            var cookies = new CookieContainer();
            // Signs in through a URL the site accepts for automatic login; the reply matters only
            // for the cookies it sets.
            SendForm(cookies, "/WEB/Public/SignIn.aspx?company=1&login=admin&hash=C063C70BEB61708E9C54129EC4ED0762BDCA34B9&auto=true", null, null);
            // The page's first load supplies the hidden state fields and the real control names.
            string html = SendForm(cookies, page, null, null);
            // A GUID without dashes, 32 hex digits, is unlikely to occur in the file text, so it
            // can mark where each part starts and ends.
            string boundary = Guid.NewGuid().ToString("N");
            var body = new StringBuilder();
            // Appends one text part per call; each part starts with the boundary and ends with
            // CRLF.
            Action<string, string> field = (name, value) => body.Append("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + name + "\"\r\n\r\n" + value + "\r\n");
            // The __V prefix picks __VIEWSTATE and its companions. The values are HTML-decoded
            // because they sit in attributes and must be sent back as the page produced them.
            foreach (Match m in Regex.Matches(html, "<input type=\"hidden\" name=\"(__V[^\"]+|__EVENTVALIDATION)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                field(m.Groups[1].Value, WebUtility.HtmlDecode(m.Groups[2].Value));
            // Control names are found by their ending because the container prefix before
            // $ddlFileType depends on the page; the file type chosen is the movement-notice one.
            field(Regex.Match(html, "name=\"([^\"]*\\$ddlFileType)\"").Groups[1].Value, "AvisoTraslado");
            // The start button is sent with an empty value; posting its name is what marks it as
            // pressed.
            field(Regex.Match(html, "name=\"([^\"]*\\$btnStartTransfer)\"").Groups[1].Value, "");
            // The file part comes last and adds a filename and a content type; the closing
            // boundary, with two trailing dashes, then ends the body.
            body.Append("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + Regex.Match(html, "name=\"([^\"]*\\$txtUploadFile)\"").Groups[1].Value
                + "\"; filename=\"avisos_t21.txt\"\r\nContent-Type: text/plain\r\n\r\n" + NoticesFile + "\r\n--" + boundary + "--\r\n");
            html = SendForm(cookies, page, body.ToString(), "multipart/form-data; boundary=" + boundary);
            // The reply shows the dialog listing the notices read, with the second folio among
            // them.
            Assert.Contains("AT-T21-02", html);

            // each notice's customs office picked in the dialog's grid, then applied
            var form = new StringBuilder();
            // This time the form is URL-encoded from the reply's own hidden fields, since the page
            // state changed with the upload.
            foreach (Match m in Regex.Matches(html, "<input type=\"hidden\" name=\"(__V[^\"]+|__EVENTVALIDATION)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                form.Append(WebUtility.UrlEncode(m.Groups[1].Value) + "=" + WebUtility.UrlEncode(WebUtility.HtmlDecode(m.Groups[2].Value)) + "&");
            // Each row of the dialog's grid has its own customs list, and every one of them is set
            // to 240.
            foreach (Match m in Regex.Matches(html, "name=\"([^\"]*\\$ddlCustoms)\""))
                form.Append(WebUtility.UrlEncode(m.Groups[1].Value) + "=240&");
            form.Append(WebUtility.UrlEncode(Regex.Match(html, "name=\"([^\"]*\\$btnApplyMsg)\"").Groups[1].Value) + "=x");
            SendForm(cookies, page, form.ToString(), "application/x-www-form-urlencoded");
            // Two notices, each with one goods line, give 2/2; a notice lacking customs 240 or
            // lacking lines would drop out of the join.
            Assert.Equal("2/2", Scalar("SELECT CONCAT(COUNT(DISTINCT n.IdMovementNotice), '/', COUNT(d.IdMovementNoticeDetail)) FROM ST_MovementNotice n" +
                " JOIN ST_MovementNoticeDetail d ON d.IdMovementNotice = n.IdMovementNotice WHERE n.Folio LIKE 'AT-T21-%' AND n.IdCustoms = 240"));
            // Origin and destination come from the 2102 block's location numbers, MTY01 and then
            // NLD01 for the first notice. The block's last field is read as day, month and
            // four-digit year.
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_MovementNotice n JOIN GT_UBICACIONES o ON o.IdUbicacion = n.IdOriginLocation" +
                " JOIN GT_UBICACIONES t ON t.IdUbicacion = n.IdDestinationLocation WHERE n.Folio = 'AT-T21-01' AND o.NumeroUbicacion = 'MTY01'" +
                " AND t.NumeroUbicacion = 'NLD01' AND DATE(n.MovementDate) = '2026-03-01'")));
            // each notice with its own transfer type (1 between plants, 2 to submaquila)
            Assert.Equal("AT-T21-01:2103,AT-T21-02:2104", Scalar("SELECT GROUP_CONCAT(Folio, ':', IdMovementNoticeType ORDER BY Folio)" +
                " FROM ST_MovementNotice WHERE Folio LIKE 'AT-T21-%'"));

            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_SearchMovementNotice.aspx");
            // The search is posted with the exact folio.
            c.Post(new Dictionary<string, string> { { "txtFolioOfNotice", "AT-T21-02" }, { "btnSearch", "x" } });
            Assert.Contains("AT-T21-02", c.Html);
            c.Get("/WEB/Reports/MovementNoticeReport.aspx");
            // The report is asked for one folio in PDF format, and the reply is expected to carry
            // its data as named field elements, with the destination given by its location number.
            c.Post(new Dictionary<string, string> { { "rblFormats", "PDF" }, { "txtFolioAviso", "AT-T21-01" }, { "btnGenerate", "x" } });
            Assert.Contains("<field name=\"Folio\">AT-T21-01</field>", c.Html);
            Assert.Contains("<field name=\"UbicacionDestino\">NLD01</field>", c.Html);
        }

        [Fact]
        public void AMovementNoticeTypedFromTheSearchPageIsKeptAndFound()
        {
            Scalar("DELETE FROM ST_MovementNotice WHERE Folio = 'AT-T21-NEW'");
            // en-US reads the typed dates month first, so 3/15 is stored as the fifteenth day of
            // the third month.
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/WEB/Forms/Pag_SearchMovementNotice.aspx");
            // New moves to the editing page; the check reads the address reached after the post.
            c.Post(new Dictionary<string, string> { { "btnNew", "New" } });
            Assert.Contains("Pag_MovementNotice.aspx", c.Url);
            // The patente change is posted as its own event, with ddlPatente as the target.
            // Customs 240 appears among the options only after it, so this post must come before
            // the save.
            c.Post(new Dictionary<string, string> { { "ddlPatente", "9101" } }, "ddlPatente");
            Assert.Contains("value=\"240\"", c.Html);
            c.Post(new Dictionary<string, string> {
                { "txtFolio", "AT-T21-NEW" }, { "txtControlNumber", "CN-T21" }, { "txtCreationDate", "3/15/2026" }, { "txtMovementDate", "3/16/2026" },
                { "ddlOperationType", "2102" }, { "ddlTransferType", "2103" }, { "ddlMovementType", "2105" }, { "ddlOriginLocation", "1" },
                { "ddlDestinationLocation", "11702" }, { "ddlPatente", "9101" }, { "ddlCustoms", "240" }, { "txtNameElaborate", "Elaboro T21" },
                { "txtCURP", "CURP800101HNLXXX01" }, { "btnSave", "Apply" } });
            // Every typed field is part of the lookup, so a null id means at least one of them was
            // not stored as typed.
            object id = Scalar("SELECT IdMovementNotice FROM ST_MovementNotice WHERE Folio = 'AT-T21-NEW' AND IdCompany = 1 AND ControlNumber = 'CN-T21'"
                + " AND DATE(CreationDate) = '2026-03-15' AND DATE(MovementDate) = '2026-03-16' AND IdOperationType = 2102 AND IdMovementNoticeType = 2103"
                + " AND IdMovementType = 2105 AND IdOriginLocation = 1 AND IdDestinationLocation = 11702 AND IdPatente = 9101 AND IdCustoms = 240"
                + " AND NameElaborate = 'Elaboro T21' AND CURP = 'CURP800101HNLXXX01'");
            Assert.NotNull(id);
            // After the save, the page is reached again with the new id in its address and the
            // folio filled in.
            Assert.Contains("Pag_MovementNotice.aspx?IdMovementNotice=" + id, c.Url);
            Assert.Contains("value=\"AT-T21-NEW\"", c.Html);

            c.Get("/WEB/Forms/Pag_SearchMovementNotice.aspx");
            c.Post(new Dictionary<string, string> { { "txtFolioOfNotice", "AT-T21-NEW" }, { "btnSearch", "x" } });
            // The search row must show the control number and ALM01, the text the test expects for
            // the stored notice.
            Assert.Contains("CN-T21", c.Html);
            Assert.Contains("ALM01", c.Html);
        }


        [Fact]
        public void ACostCenterAddedInPopSearchCostCenterComesBackByTheGridsCallbackWithItsPick()
        {
            // Ticks modulo 100000 gives a code that changes between runs, from CC-T0 to CC-T99999,
            // so a leftover from a failed run rarely clashes.
            string code = "CC-T" + DateTime.Now.Ticks % 100000;
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pop_SearchCostCenter.aspx?controlClientId=ctl00_ContentPlaceHolder1_btnValidateCostCenter");
            Assert.Contains("function onSelectRecordGridObout", c.Html);   // registered on the first load only
            // The grid's edit row is taken up to the first closing div; Singleline lets the dot
            // cross line breaks.
            string edit = Regex.Match(c.Html, "<div id=\"[^\"]*grdCostCenter_edit\".*?</div>", RegexOptions.Singleline).Value;
            // The second argument of obGridSave in that row is the id that the grid's callback
            // posts under.
            string field = Regex.Match(edit, "obGridSave\\('[^']*','([^']*)'\\)").Groups[1].Value;
            // The try makes the cleanup in finally run even when an assert fails.
            try
            {
                // the Save of the edit row: the grid's callback with the record typed
                c.Post(new Dictionary<string, string> { { "__CALLBACKID", field },
                    { "__CALLBACKPARAM", "insert|IdCatalog=&Name=" + Uri.EscapeDataString(code) + "&Description=Centro+de+prueba" } });
                Assert.Equal("Centro de prueba", Scalar("SELECT Description FROM CostCenter WHERE CostCenterNumber = '" + code + "'"));
                // the answer is the grid's rows only (the page in the browser stays, with its script), the new one picked as the others
                Assert.Matches("^\\d+\\|r<table id=\"[^\"]*grdCostCenter\"", c.Html);
                Assert.DoesNotContain("<html", c.Html);
                // The new row's onclick passes its record as HTML-encoded JSON holding the typed
                // Name, as the other rows do.
                Assert.Matches("<tr onclick=\"onSelectRecordGridObout\\(\\[\\{[^\"]*&quot;Name&quot;:&quot;" + code + "&quot;", c.Html);
            }
            finally
            {
                Scalar("DELETE FROM CostCenter WHERE CostCenterNumber = '" + code + "'");
            }
        }


        // a new supplier without street and exterior number is not stored, and the page says why (the validators' message,
        // beside the boxes and in the page's summary)
        [Fact]
        public void SupplierWithoutStreetGivesTheRequiredFieldsMessage()
        {
            // Cleanup by short name comes before a test that expects no row at all.
            Scalar("DELETE FROM GT_ENTIDADES WHERE NombreCorto = 'TST21S'");
            var c = new SiteClient(site);
            c.Get("/Formas/Entidades.aspx?Tipo=P");
            var typed = Supplier("T21-05", "Proveedora sin calle 21", "TST21S");
            // Only the street and exterior number are blanked, leaving every other field as in the
            // other supplier tests, so these two are the reason the Apply fails.
            typed["txtStreet"] = ""; typed["txtNumExt"] = "";
            c.Post(typed);
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_ENTIDADES WHERE NombreCorto = 'TST21S'")));
            Assert.Matches("id=\"[^\"]*rfvStreet\"[^>]*>Campo obligatorio\\.<", c.Html);
            Assert.Matches("id=\"[^\"]*rfvNumExt\"[^>]*>Campo obligatorio\\.<", c.Html);
        }
    }
}
