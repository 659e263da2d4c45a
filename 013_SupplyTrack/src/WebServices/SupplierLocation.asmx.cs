/*
 * Receives a batch of suppliers and their locations as an XML document over SOAP and saves them
 * through the BLL classes, writing any problems back into that same document. After the login and
 * password check and XSD validation, AddSupplierLocation walks the Headers/Proveedor rows and
 * inserts or updates the supplier entity, its address and its SCAC code. It then walks the
 * Details/Ubicacion rows and inserts or updates each location and its address. Both passes also
 * copy the record to every company listed in the owning company's
 * CompaniesSharingSuppliersCustomer setting. Validation messages go into the input document
 * through WebServiceClass.AddLogResult, tied to one log id, and a Result element receives the
 * final status. g_idCompany is set during login and read later by getSettingsObject, so the helper
 * only gives a company-specific answer after login has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Linq;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using Resources;
using SupplyTrack.Logic;
using SupplyTrack.DAL;
using System.Collections;
using SupplyTrack.Tools;
using SupplyTrack.Events;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Descripción breve de SupplierLocation
    /// </summary>
    /// 
    [WebService(Namespace = "urn:brimelor:BELVIREL.WS.SupplierLocation")]
    [System.ComponentModel.ToolboxItem(false)]
    [SoapDocumentService(System.Web.Services.Description.SoapBindingUse.Literal, SoapParameterStyle.Bare, RoutingStyle = SoapServiceRoutingStyle.SoapAction)]
    public class SupplierLocation : System.Web.Services.WebService
    {
        /// <summary>
        /// Location kinds that a Ubicacion row selects by number in its Tipo element, for example
        /// "9" casts to SUPPLIERLOCATION. The member is handed to GetTypeId with domain 14, so the
        /// numbers here must match what callers send. Casting an undefined integer does not throw
        /// in C#; it only yields an unnamed value for the catalog lookup.
        /// </summary>
        public enum LocationType {
        [System.ComponentModel.Description("CUSTOM BROKER LOCATION")]
        CUSTOMBROKERLOCATION = 1,
        [System.ComponentModel.Description("LOCATION WAREHOUSE DISTRIBUTION CENTER")]
        LOCATIONWAREHOUSEDISTRIBUTIONCENTER = 2,
        [System.ComponentModel.Description("COMPANY LOCATION")]
        COMPANYLOCATION = 3,
        [System.ComponentModel.Description("LOCATION CUSTOM BONDED WAREHOUSE")]
        LOCATIONCUSTOMBONDEDWAREHOUSE = 4,
        [System.ComponentModel.Description("MIXT WAREHOUSE NORMAL AND CUSTOM BONDED")]
        MIXTWAREHOUSENORMALANDCUSTOMBONDED = 5,
        [System.ComponentModel.Description("CLIENT LOCATION")]
        CLIENTLOCATION = 6,
        [System.ComponentModel.Description("LOCATION FORWARDING")]
        LOCATIONFORWARDING = 7,
        [System.ComponentModel.Description("LOCATION TRANSPORT COMPANY LOT")]
        LOCATIONTRANSPORTCOMPANYLOT = 8,
        [System.ComponentModel.Description("SUPPLIER LOCATION")]
        SUPPLIERLOCATION = 9,
    }
        /// <summary>
        /// Business kinds that a Proveedor row selects by number in its optional Giro element, for
        /// example "3" casts to PRODUCER. The member is resolved through GetTypeId with domain 49
        /// into the entity's IdGiro.
        /// </summary>
        public enum GiroType {
    [System.ComponentModel.Description("TRADER")]
    TRADER = 1,
    [System.ComponentModel.Description("TRADER / PRODUCER")]
    TRADERPRODUCER = 2,
    [System.ComponentModel.Description("PRODUCER")]
    PRODUCER = 3,
    [System.ComponentModel.Description("SERVICES")]
    SERVICES = 4,
  }
        /// <summary>
        /// Company id of the logged-in user, copied from LoginInfo.IdCompany after a successful
        /// login. Until then it holds -1. getSettingsObject filters settings by it when building
        /// the notification subject.
        /// </summary>
        protected int g_idCompany = -1;
        /// <summary>
        /// Turns an enum member into a catalog id. It sets the given domain and
        /// WebServiceClass.stringValueOf(type) as the name on a CatalogoFinder, runs
        /// CatalogoBLL.Select and returns the IdCatalogo of the first match. If nothing matches,
        /// indexing the empty result throws, and AddSupplierLocation's catch turns that into an
        /// error response for the whole call.
        /// </summary>
        private int GetTypeId(System.Enum type, int dominio, SupplyTrack.Objects.LoginInfo logInfo)
        {
            SupplyTrack.Objects.Catalog tipoCatalogo = new SupplyTrack.Objects.Catalog();
            SupplyTrack.BLL.CatalogoBLL catalogoBLL = new SupplyTrack.BLL.CatalogoBLL(logInfo);
            SupplyTrack.Objects.CatalogoFinder catalogoFinderP = new SupplyTrack.Objects.CatalogoFinder();
            IList<SupplyTrack.Objects.Catalogo> listaCatalogo = new List<SupplyTrack.Objects.Catalogo>();

            // The domain keeps names that repeat across catalogs apart, so the same text can
            // resolve to different ids under different domains.
            catalogoFinderP.IdDominio = dominio;
            catalogoFinderP.Name = WebServiceClass.stringValueOf(type);
            listaCatalogo = catalogoBLL.Select(catalogoFinderP);
            // Only the first match is used when several rows share the name within the domain.
            return listaCatalogo[0].IdCatalogo;
        }

        /// <summary>
        /// Session is enabled, and the message uses document/literal bare style. The caller's XML
        /// is the single body part and the returned XmlDocument is the response. The mails
        /// parameter is only used as the recipient list for the notification at the end.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [SoapDocumentMethod("urn:brimelor:BELVIREL.WS", RequestNamespace = "urn:brimelor:BELVIREL.WS.DataTransfer",
     Use = System.Web.Services.Description.SoapBindingUse.Literal,
     ParameterStyle = SoapParameterStyle.Bare)]
        public System.Xml.XmlDocument AddSupplierLocation(System.Xml.XmlDocument xmlDoc, String login, String password, String mails)
        {
            // Holds the message returned by WebServiceClass.OnError when an exception is caught.
            // That message becomes the response text.
            String responseLog = String.Empty;
            // A single entity object is reused for every Proveedor row and overwritten field by
            // field. Each row sets the fields that the insert and update calls read.
            Entidad objCompany = new Entidad();
            LoginInfo logInfo = new LoginInfo();
            // XmlDataDocument copy of the response, built after processing only to pass to the
            // notification sender.
            System.Xml.XmlDataDocument doc = new System.Xml.XmlDataDocument();
            LogWebService logWebService = new Objects.LogWebService();
            String serviceName, subjectLog;
            String bodyLog;
            EntidadFinder entityFinderP = new EntidadFinder();

            // Flags que indican sólo un error por registro
            Boolean witherrorsCompany = false;
            // Set by any problem in the Details/Ubicacion pass. Checked before each location
            // insert or update and again when the final Result text is chosen.
            Boolean witherrorsLocation = false;
            // The service name, subject and body come from the LogMessages resources and are only
            // used by the notification call near the end.
            serviceName = Resources.LogMessages.Title + " Supplier Location ";
            subjectLog = Resources.LogMessages.Subject + "SupplierLocation";
            bodyLog = Resources.LogMessages.Body;
            // Stays 0 unless login succeeds and a web-service log row is created. The final
            // Notified call is skipped while it is 0.
            int idLog = 0;

            try
            {
                // Returns null for credentials that do not authenticate, which leads to the
                // NotAuthorized response further down.
                logInfo = WebServiceClass.GetLoginInfo(login, password);
                if (logInfo != null)
                {
                    // Stored on the instance so that getSettingsObject can later pick this
                    // company's settings without receiving a parameter.
                    g_idCompany = logInfo.IdCompany;
                    // The returned id ties every AddLogResult message, FinishExecution and
                    // Notified call of this request to one log record keyed by the request path.
                    idLog = WebServiceClass.InserLogWebService(logInfo, System.Web.HttpContext.Current.Request.Path);
                    BLL.EntidadBLL entityBLL = new BLL.EntidadBLL(logInfo);
                    BLL.ProveedorBLL entitySupplierBLL = new BLL.ProveedorBLL(logInfo);
                    BLL.UbicacionBLL locationBLL = new BLL.UbicacionBLL(logInfo);
                    // Used first to hold the result of the company lookup in each Proveedor row.
                    // In the Details pass it becomes the location being built for insert or
                    // update.
                    Ubicacion locationCustomer = new Ubicacion();
                    UbicacionFinder locationFinder = new UbicacionFinder();
                    CatCity city = new CatCity();
                    Catalogo state = null;

                    //Create list objects
                    IList<Entidad> listEntity = new List<Entidad>();
                    IList<CatCountry> listCountry = new List<CatCountry>();
                    IList<CatState> listState = new List<CatState>();
                    IList<CatCity> listCity = new List<CatCity>();
                    IList<Ubicacion> listLocation = new List<Ubicacion>();
                    IList<Entidad> listSupplier = new List<Entidad>();


                    //Create bll Objects
                    BLL.ProveedorBLL entitySupplierBLL1 = new BLL.ProveedorBLL(logInfo);
                    BLL.CatCountryBLL countryBLL = new BLL.CatCountryBLL(logInfo);
                    BLL.CatStateBLL stateBLL = new BLL.CatStateBLL(logInfo);
                    BLL.CatCityBLL cityBLL = new BLL.CatCityBLL(logInfo);

                    CatalogFinder fCatalog = new CatalogFinder();
                    EntidadFinder fEntity = new EntidadFinder();

                    BLL.EntidadBLL entityBLL1 = new BLL.EntidadBLL(logInfo);

                    // Recomputed for each row: true when a matching record already exists, so the
                    // row takes the update branch instead of insert.
                    Boolean isupdate;
                    Catalogo type = new Catalogo();
                    // Receives the catalog id from each state and city lookup. -1 means no match,
                    // and then the id field on the entity or location is left as it was.
                    int idDefault = -1;

                    // The XSD path is resolved relative to the service's folder with
                    // Server.MapPath. A document that fails validation is replaced by an
                    // InvalidXML result and nothing is saved.
                    if (XMLUtilities.ValidateXML(Server.MapPath(".\\XSD\\SupplierLocation.xsd"), xmlDoc))
                    {
                        // XDocument.Load through an XmlNodeReader builds a separate tree, so the
                        // XDocument is used only for reading. Log nodes later added to xmlDoc do
                        // not show up in these loops.
                        XDocument xdoc = XDocument.Load(new XmlNodeReader(xmlDoc));
                        IEnumerable<XElement> Root = xdoc.Elements("Root");
                        IEnumerable<XElement> Headers = Root.Elements("Headers");
                        // Each Proveedor element under Root/Headers is one supplier. Rows are
                        // handled in document order and each one's errors are tracked on its own.
                        var data = from supplierLocation in Headers.Elements("Proveedor") select supplierLocation;

                        //OBTENEMOS EL CHILD NODE
                        XmlNode NodeChild = xmlDoc.SelectSingleNode("descendant::Proveedor");

                        // NodeChild starts at the first Proveedor node of xmlDoc and moves one
                        // sibling per row. AddLogResult therefore attaches messages to the node
                        // that matches the row being read.
                        foreach (XElement Headerrow in data)
                        {
                            // Cleared per supplier row, so one row's problems do not stop the next
                            // row from saving.
                            witherrorsCompany = false;
                            string nrocomponia = Headerrow.Element("Compania").Value;
                            // The Compania value is looked up as a location number of type "C". An
                            // IdEntidad above -1 means the company exists, and its id becomes the
                            // supplier's parent IdEntidadP.
                            locationCustomer = locationBLL.SelectObjLocationByNumber(nrocomponia, "C");

                            if (locationCustomer.IdEntidad > -1)
                            {
                                objCompany.IdEntidadP  = locationCustomer.IdEntidad;
                                // Reset so that the lookup result does not carry into the location
                                // fields filled in during the Details pass.
                                locationCustomer = new Ubicacion();
                            }
                            else
                            {
                                NodeChild = WebServiceClass.AddLogResult(xmlDoc, NodeChild, LogMessages.InvalidCompany, idLog, logInfo, null);
                                witherrorsCompany = true;
                            }
                            // Entity
                            objCompany.IdEntidadP = objCompany.IdEntidadP;
                            // The same WebServiceValidation.cleanCharByLeft call with '0' is
                            // applied to every Numero read in this method. Supplier lookups,
                            // inserts and the later location lookups therefore all use one form of
                            // the number.
                            objCompany.NumeroEntidad = WebServiceValidation.cleanCharByLeft(Headerrow.Element("Numero").Value, '0');
                            objCompany.NumeroCorporativo = Headerrow.Element("Coorporativo").Value;
                            objCompany.RazonSocial = Headerrow.Element("Razonsocial").Value;

                            //Address
                            Address address = new Address();
                            // Casting an XElement to string gives null when the element is
                            // missing, so these three optional values can be tested without a null
                            // check on the element.
                            var line = (string)Headerrow.Element("Direccion");
                            var street = (string)Headerrow.Element("Calle");
                            var extnumber = (string)Headerrow.Element("NumExterior");

                            // A structured address wins over the free-text Direccion. Dir1 is
                            // Calle and NumExterior, then NumInterior and Colonia when present,
                            // joined by single spaces. For example Calle "Reforma", NumExterior
                            // "10", no NumInterior and Colonia "Centro" give Dir1 "Reforma 10
                            // Centro".
                            if (!string.IsNullOrEmpty(street) && !string.IsNullOrEmpty(extnumber))
                            {
                                address.Street = street;
                                objCompany.Dir1 = address.Street;

                                address.ExtNumber = extnumber;
                                objCompany.Dir1 += " " + address.ExtNumber;

                                // The Address parts are stored separately from Dir1. Missing parts
                                // are saved as empty strings rather than null.
                                if (Headerrow.Element("NumInterior") != null && !string.IsNullOrEmpty(Headerrow.Element("NumInterior").Value))
                                {
                                    address.IntNumber = Headerrow.Element("NumInterior").Value;
                                    objCompany.Dir1 += " " + address.IntNumber;
                                }
                                else
                                {
                                    address.IntNumber = "";
                                }

                                if (Headerrow.Element("Colonia") != null && !string.IsNullOrEmpty(Headerrow.Element("Colonia").Value))
                                {
                                    address.Neighborhood = Headerrow.Element("Colonia").Value;
                                    objCompany.Dir1 += " " + address.Neighborhood;
                                }
                                else
                                {
                                    address.Neighborhood = "";
                                }
                            }
                            else if (!string.IsNullOrEmpty(line))
                            {
                                objCompany.Dir1 = line;

                                address.Street = objCompany.Dir1;
                                address.ExtNumber = string.Empty;
                                address.IntNumber = string.Empty;
                                address.Neighborhood = string.Empty;
                            }
                            else
                            {
                                // With neither a street plus exterior number nor a Direccion line,
                                // the row is marked as failed and is not inserted or updated.
                                NodeChild = WebServiceClass.AddLogResult(xmlDoc, NodeChild, LogMessages.InvalidAddress, idLog, logInfo, null);
                                witherrorsCompany = true;
                            }

                            // Both codes are optional. CAAT replaces the entity's value only when
                            // non-empty, and an existing CAAT is kept on update when none is sent.
                            // SCAC is only saved when non-empty.
                            var CAAT = (string)Headerrow.Element("CAAT");
                            var SCAC = (string)Headerrow.Element("SCAC");

                            if (!string.IsNullOrEmpty(CAAT))
                            {
                                objCompany.CAAT = Headerrow.Element("CAAT").Value;
                            }

                            // A two-letter code is searched through StringVar3 and a three-letter
                            // code through StringVar2. For any other length neither field is set
                            // and an InvalidCountryCode message is added; the lookup below still
                            // runs.
                            var countryISO = Headerrow.Element("Isopais").Value;
                            var isoLenght = countryISO.Length;
                            fCatalog = new CatalogFinder();

                            if (isoLenght == 2) { fCatalog.StringVar3 = countryISO; }
                            else if (isoLenght == 3) { fCatalog.StringVar2 = countryISO; }
                            else
                            {
                                WebServiceClass.AddLogResult(xmlDoc, NodeChild, LogMessages.InvalidCountryCode, idLog, logInfo, null);
                                witherrorsCompany = true;
                            }

                            // When no country is found, a second InvalidCountryCode message is
                            // added and IdPais is not set from this row.
                            listCountry = countryBLL.SelectCountryByISO3(fCatalog);
                            if (listCountry.Count > 0)
                            {
                                // The first matching country's IdCatalog is converted to int
                                // through its string form.
                                objCompany.IdPais = Int32.Parse(listCountry[0].IdCatalog.ToString());
                            }
                            else
                            {
                                WebServiceClass.AddLogResult(xmlDoc, NodeChild, LogMessages.InvalidCountryCode, idLog, logInfo, null);
                                witherrorsCompany = true;
                            }

                            // The state is matched by its Isoestado text, set on all four name
                            // fields, under the fixed domain 23. The text itself is always stored
                            // in Estado even when no catalog id is found.
                            state = new Catalogo();
                            state.IdDominio = 23;
                            state.Name = Headerrow.Element("Isoestado").Value;
                            state.Nombre = Headerrow.Element("Isoestado").Value;
                            state.Descripcion = Headerrow.Element("Isoestado").Value;
                            state.Description = Headerrow.Element("Isoestado").Value;
                            idDefault = WebServiceValidation.validCatalogStateCity(state).IdCatalogo;
                            if (idDefault != -1)
                            {
                                objCompany.IdEstado = idDefault;
                            }
                            objCompany.Estado = Headerrow.Element("Isoestado").Value;

                            // The city uses the same matching under domain 10. The Isociudad text
                            // is always stored in Ciudad.
                            state = new Catalogo();
                            state.IdDominio = 10;
                            state.Name = Headerrow.Element("Isociudad").Value;
                            state.Nombre = Headerrow.Element("Isociudad").Value;
                            state.Description = Headerrow.Element("Isociudad").Value;
                            state.Descripcion = Headerrow.Element("Isociudad").Value;
                            idDefault = WebServiceValidation.validCatalogStateCity(state).IdCatalogo;
                            if (idDefault != -1)
                            {
                                objCompany.IdCiudad = idDefault;
                            }
                            objCompany.Ciudad = Headerrow.Element("Isociudad").Value;

                            // These elements are read with .Value, so a missing one throws
                            // NullReferenceException. The outer catch then turns the whole call
                            // into an error result.
                            objCompany.CP = Headerrow.Element("Codigopostal").Value;
                            objCompany.Telefono1 = Headerrow.Element("Telefono1").Value;
                            objCompany.Telefono2 = Headerrow.Element("Telefono2").Value;
                            objCompany.Fax = Headerrow.Element("Fax").Value;
                            objCompany.RFC = Headerrow.Element("Taxid").Value;

                            string url = Headerrow.Element("Url").Value;
                            if (url.EndsWith("/"))
                            {
                                int sizemy = url.Length;
                                url = url.Substring(0, sizemy - 1);
                            }
                            objCompany.PgWeb1 = url;
                            // An empty URL is accepted. A non-empty one is rejected only when it
                            // matches neither WebServiceClass.ExRegURL nor ExRegURLHTPP.
                            if (!objCompany.PgWeb1.Equals("") && !WebServiceClass.ValidateExRegular(objCompany.PgWeb1, WebServiceClass.ExRegURL))
                            {
                                if (!objCompany.PgWeb1.Equals("") && !WebServiceClass.ValidateExRegular(objCompany.PgWeb1, WebServiceClass.ExRegURLHTPP))
                                {
                                    WebServiceClass.AddLogResult(xmlDoc, NodeChild, LogMessages.InvalidURL, idLog, logInfo, null);
                                    witherrorsCompany = true;
                                }
                            }

                            // The logo URL goes through the same slash trimming and two-pattern
                            // check as the web page URL.
                            url = Headerrow.Element("Urllogo").Value;
                            if (url.EndsWith("/"))
                            {
                                int sizemy = url.Length;
                                url = url.Substring(0, sizemy - 1);
                            }
                            objCompany.URLLogo = url;
                            if (!objCompany.URLLogo.Equals("") && !WebServiceClass.ValidateExRegular(objCompany.URLLogo, WebServiceClass.ExRegURL))
                            {
                                if (!objCompany.URLLogo.Equals("") && !WebServiceClass.ValidateExRegular(objCompany.URLLogo, WebServiceClass.ExRegURLHTPP))
                                {
                                    WebServiceClass.AddLogResult(xmlDoc, NodeChild, LogMessages.InvalidURL, idLog, logInfo, null);
                                    witherrorsCompany = true;
                                }
                            }

                            objCompany.Email = Headerrow.Element("email").Value;

                            // An empty email passes. A non-empty one must match
                            // WebServiceClass.ExRegMail.
                            if (!objCompany.Email.Equals("") && !WebServiceClass.ValidateExRegular(objCompany.Email, WebServiceClass.ExRegMail))
                            {
                                WebServiceClass.AddLogResult(xmlDoc, NodeChild, LogMessages.InvalidMail, idLog, logInfo, null);
                                witherrorsCompany = true;
                            }

                            objCompany.Contacto = Headerrow.Element("Contacto").Value;
                            // Convert.ToChar on a string throws FormatException unless the text is
                            // exactly one character long. Tipo must therefore be a single letter;
                            // its string form is used in the existence lookup below.
                            objCompany.Tipo = Convert.ToChar(Headerrow.Element("Tipo").Value);
                            objCompany.Siglas = Headerrow.Element("Siglas").Value;
                            // Siglas fills both the acronym and the short name.
                            objCompany.NombreCorto = Headerrow.Element("Siglas").Value;
                            // Giro is optional. When present it must parse as an integer, and an
                            // unmatched catalog name throws inside GetTypeId.
                            if (Headerrow.Element("Giro") != null)
                            {
                                objCompany.IdGiro = GetTypeId((GiroType)int.Parse(Headerrow.Element("Giro").Value), 49, logInfo);
                            }
                            // Only the exact text "1" marks the supplier active. Any other value,
                            // including "true", gives false.
                            objCompany.Activo = Convert.ToBoolean(Headerrow.Element("Activo").Value.Equals("1"));
                            string zonename = Headerrow.Element("TimeZone").Value;
                            if (zonename != "" && zonename != "00:00:00")
                            {
                                zonename.Remove(6, 3);
                                LoginInfo logInfo1 = SupplyTrackPage.getLoginInfo();
                                IList<TimeZoneInformation> list = new TimeZoneInformationBLL(logInfo1).getZones();
                                objCompany.IdTimeZone = list[1].Index;
                            }

                            objCompany.LoginContacto = null;

                            // A supplier already exists when an entity with the same cleaned
                            // number and type exists under the same parent company. Every match
                            // found is updated, and with no match one new entity is inserted.
                            fEntity.NumeroEntidad = objCompany.NumeroEntidad;
                            fEntity.TipoEntidad = objCompany.Tipo.ToString();
                            fEntity.IdEntidadP = objCompany.IdEntidadP;
                            listSupplier = entityBLL.SelectEntitiesByEntidadP(fEntity);
                            isupdate = listSupplier.Count > 0;

                            if (!isupdate)
                            {
                                // Rows with any validation error are skipped here but still keep
                                // the messages added to their node.
                                if (!witherrorsCompany)
                                {
                                    // Insert returns the new entity id. The address and SCAC code
                                    // written next are keyed by that id.
                                    int idSupplier = entityBLL.Insert(objCompany);

                                    objCompany.Vinculo = 0;
                                    objCompany.Vinculo = 0;
                                    entityBLL1.InsertEntityByEntity(objCompany);

                                    AddressBLL addressBLL = new AddressBLL(logInfo);
                                    // An address belongs either to an entity or to a location.
                                    // Here IdEntity is set and IdLocation is null.
                                    address.IdEntity = idSupplier;
                                    address.IdLocation = null;
                                    addressBLL.insertAddess(address);

                                    // On insert the SCAC code is only written when the new entity
                                    // has none yet.
                                    if (!string.IsNullOrEmpty(SCAC))
                                    {
                                        entityFinderP = new EntidadFinder();
                                        entityFinderP.IdEntidad = idSupplier;
                                        Entidad eSCAC = entityBLL.SelectScacCode(entityFinderP);

                                        if (eSCAC == null)
                                        {
                                            eSCAC = new Entidad();
                                            eSCAC.IdEntidad = idSupplier;
                                            eSCAC.ScacCode = SCAC;
                                            entityBLL.InsertSCACCode(eSCAC);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (!witherrorsCompany)
                                {
                                    // Each matching entity is updated with the incoming data. Its
                                    // stored Tipo and EmitsCTM are kept, and CAAT falls back to
                                    // the stored value when the request sends none.
                                    foreach (Entidad p in listSupplier)
                                    {
                                        Entidad objSupplier = p;
                                        objCompany.IdEntidad = objSupplier.IdEntidad;
                                        objCompany.Tipo = objSupplier.Tipo;

                                        objCompany.EmitsCTM = objSupplier.EmitsCTM;
                                        objCompany.CAAT = string.IsNullOrWhiteSpace(CAAT) ? objSupplier.CAAT : CAAT;

                                        entityBLL.Update(objCompany);
                                        // Successful updates also add a RegisterUpdate message, so
                                        // updated rows show an entry in the returned document.
                                        WebServiceClass.AddLogResult(xmlDoc, NodeChild, LogMessages.RegisterUpdate, idLog, logInfo, null);

                                        AddressBLL addressBLL = new AddressBLL(logInfo);
                                        address.IdEntity = objSupplier.IdEntidad;
                                        address.IdLocation = null;
                                        // The address is probed by entity id. An existing row is
                                        // updated and a missing one inserted, so repeated calls do
                                        // not duplicate addresses.
                                        Address eaddresp = addressBLL.selectAddres(address);

                                        if (eaddresp != null)
                                        {
                                            addressBLL.updateAddress(address);
                                        }
                                        else
                                        {
                                            addressBLL.insertAddess(address);
                                        }

                                        // On update the SCAC code is inserted when absent and
                                        // overwritten when present.
                                        if (!string.IsNullOrEmpty(SCAC))
                                        {
                                            entityFinderP = new EntidadFinder();
                                            entityFinderP.IdEntidad = objSupplier.IdEntidad;
                                            Entidad eSCAC = entityBLL.SelectScacCode(entityFinderP);

                                            if (eSCAC == null)
                                            {
                                                eSCAC = new Entidad();
                                                eSCAC.IdEntidad = objSupplier.IdEntidad;
                                                eSCAC.ScacCode = SCAC;
                                                entityBLL.InsertSCACCode(eSCAC);
                                            }
                                            else if (eSCAC != null)
                                            {
                                                eSCAC.ScacCode = SCAC;
                                                entityBLL.UpdateScacCode(eSCAC);
                                            }
                                        }
                                    }
                                }
                            }
                            // Verify if has the ids of companies to share in a record of table GD.Settings
                            Settings objSettings = new Settings();
                            BLL.SettingsBLL settingsBLL = new BLL.SettingsBLL(logInfo);
                            // Settings are read for the supplier's parent company.
                            // CompaniesSharingSuppliersCustomer is a comma-separated list of
                            // company numbers whose copies of the supplier are kept in step.
                            objSettings = settingsBLL.SelectCompany(objCompany.IdEntidadP);

                            EntidadFinder entityFinder = new EntidadFinder();
                            EntidadFinder finderP = new EntidadFinder();

                            // Create a list of entities ip type company
                            IList<Entidad> listCompaniesP = new List<Entidad>();
                            List<string> lstEntityP = new List<string>();

                            if (objSettings != null && !string.IsNullOrWhiteSpace(objSettings.CompaniesSharingSuppliersCustomer))
                            {
                                // Proccedure add pr update, if no have errors
                                if (!witherrorsCompany)
                                {
                                    // Split String for iterations
                                    lstEntityP = objSettings.CompaniesSharingSuppliersCustomer.Split(',').ToList();
                                    foreach (string entityStr in lstEntityP)
                                    {
                                        string numCompP = entityStr;
                                        entityFinder.NumeroEntidad = numCompP.Trim();
                                        // The company number is resolved to an entity id. That id
                                        // becomes the parent under which the shared copy of the
                                        // supplier is searched and saved.
                                        int id = entityBLL.SelectCompanyByNumberRFC(entityFinder).IdEntidad;
                                        // Load of object Entity
                                        finderP.NumeroEntidad = objCompany.NumeroEntidad;
                                        finderP.TipoEntidad = objCompany.Tipo.ToString();
                                        finderP.IdEntidadP = id;

                                        // Set data necesary for query
                                        listCompaniesP = entityBLL.SelectEntitiesByEntidadP(finderP);
                                        // An existing copy under the sharing company is updated
                                        // with the same field rules as the main update. Without a
                                        // copy, a new entity is inserted under that company.
                                        if (listCompaniesP.Count > 0)
                                        {
                                            foreach (Entidad guardEntity in listCompaniesP)
                                            {
                                                Entidad objCompany2 = guardEntity;
                                                objCompany.IdEntidad = objCompany2.IdEntidad;
                                                // IdEntidadP is switched to the sharing company so
                                                // the update writes the copy under that parent.
                                                objCompany.IdEntidadP = id;
                                                objCompany.Tipo = objCompany2.Tipo;

                                                objCompany.EmitsCTM = objCompany2.EmitsCTM;
                                                objCompany.CAAT = string.IsNullOrWhiteSpace(CAAT) ? objCompany2.CAAT : CAAT;
                                                entityBLL.Update(objCompany);

                                                AddressBLL addressBLL = new AddressBLL(logInfo);
                                                address.IdEntity = objCompany2.IdEntidad;
                                                address.IdLocation = null;
                                                Address eaddresp = addressBLL.selectAddres(address);

                                                if (eaddresp != null)
                                                {
                                                    addressBLL.updateAddress(address);
                                                }
                                                else
                                                {
                                                    addressBLL.insertAddess(address);
                                                }

                                                if (!string.IsNullOrEmpty(SCAC))
                                                {
                                                    entityFinderP = new EntidadFinder();
                                                    entityFinderP.IdEntidad = objCompany2.IdEntidad;
                                                    Entidad eSCAC = entityBLL.SelectScacCode(entityFinderP);

                                                    if (eSCAC == null)
                                                    {
                                                        eSCAC = new Entidad();
                                                        eSCAC.IdEntidad = objCompany2.IdEntidad;
                                                        eSCAC.ScacCode = SCAC;
                                                        entityBLL.InsertSCACCode(eSCAC);
                                                    }
                                                    else if (eSCAC != null)
                                                    {
                                                        eSCAC.ScacCode = SCAC;
                                                        entityBLL.UpdateScacCode(eSCAC);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The new copy is inserted with the sharing company as
                                            // parent. Its address and SCAC code are then keyed by
                                            // the id returned from Insert.
                                            objCompany.IdEntidadP = id;

                                            int idSupplier = entityBLL.Insert(objCompany);

                                            objCompany.Vinculo = 0;
                                            entityBLL1.InsertEntityByEntity(objCompany);

                                            AddressBLL addressBLL = new AddressBLL(logInfo);
                                            address.IdEntity = idSupplier;
                                            address.IdLocation = null;
                                            addressBLL.insertAddess(address);

                                            if (!string.IsNullOrEmpty(SCAC))
                                            {
                                                entityFinderP = new EntidadFinder();
                                                entityFinderP.IdEntidad = idSupplier;
                                                Entidad eSCAC = entityBLL.SelectScacCode(entityFinderP);

                                                if (eSCAC == null)
                                                {
                                                    eSCAC = new Entidad();
                                                    eSCAC.IdEntidad = idSupplier;
                                                    eSCAC.ScacCode = SCAC;
                                                    entityBLL.InsertSCACCode(eSCAC);
                                                }
                                            }
                                        }
                                    }
                                }
                            }


                            // Both branches move the cursor to the next sibling, keeping NodeChild
                            // in step with the next Proveedor row.
                            if (!isupdate)
                            {
                                XmlNode auxSupplierLocation = NodeChild.NextSibling;
                                NodeChild = auxSupplierLocation;
                            }
                            else
                                NodeChild = NodeChild.NextSibling;
                        }

                        //Refresh the node.
                        // Let us take all ubication location elements
                        IEnumerable<XElement> Details = Root.Elements("Details");
                        // Each Ubicacion element under Root/Details is one location of a supplier,
                        // handled after all suppliers so that suppliers created in this same call
                        // can be found.
                        var ubicaciones = from locationes in Details.Elements("Ubicacion") select locationes;

                        //OBTENEMOS EL CHILD NODE
                        XmlNode NodeChildZ = xmlDoc.SelectSingleNode("descendant::Ubicacion");

                        // NodeChildZ plays the same role for Ubicacion nodes as NodeChild does for
                        // Proveedor nodes.
                        foreach (var ubic in ubicaciones)
                        {
                            fEntity = new EntidadFinder();
                            fEntity.NumeroEntidad = ubic.Element("Compania").Value;
                            fEntity.TipoEntidad = "C";
                            BLL.UbicacionBLL ubicacionBLL = new BLL.UbicacionBLL(logInfo);
                            Ubicacion objUbication = new Ubicacion();
                            // The owning company is found by its number as a type "C" location. -1
                            // means unknown; the row is flagged, and the supplier search below
                            // runs with parent -1.
                            objUbication = ubicacionBLL.SelectObjLocationByNumber(fEntity.NumeroEntidad, "C");
                            if (objUbication.IdEntidad == -1)
                            {
                                NodeChildZ = WebServiceClass.AddLogResult(xmlDoc, NodeChildZ, Resources.LogMessages.InvalidCompany, idLog, logInfo, null);
                                witherrorsLocation = true;
                            }
                            fEntity = new EntidadFinder();
                            // The supplier is searched as a child entity of the company by its
                            // cleaned number and the type taken from TipoProveedor. Only the first
                            // character of TipoProveedor is used for Tipo, so an empty value
                            // throws.
                            fEntity.NumeroEntidadH = WebServiceValidation.cleanCharByLeft(ubic.Element("Numero").Value, '0');
                            fEntity.Type = ubic.Element("TipoProveedor").Value;
                            fEntity.Tipo = ubic.Element("TipoProveedor").Value[0];
                            if (objUbication.IdEntidad > -1)
                                fEntity.IdEntidad = objUbication.IdEntidad;
                            else fEntity.IdEntidad = -1;
                            listSupplier = entityBLL.SelectChildEntity(fEntity);
                            // With no supplier found the row is flagged. Otherwise the first match
                            // owns the location.
                            if (listSupplier.Count == 0)
                            {
                                NodeChildZ = WebServiceClass.AddLogResult(xmlDoc, NodeChildZ, Resources.LogMessages.InvalidSupplier, idLog, logInfo, null);
                                witherrorsLocation = true;
                            }
                            else locationCustomer.IdEntidad = listSupplier[0].IdEntidad;

                            // The location number is the same cleaned Numero used to find the
                            // supplier, so a location is keyed by its supplier's number under that
                            // supplier.
                            locationCustomer.NumeroUbicacion = WebServiceValidation.cleanCharByLeft(ubic.Element("Numero").Value, '0');
                            locationCustomer.RazonSocial = ubic.Element("Descripcion").Value;

                            Address relAdd = new Address();
                            var relLine = (string)ubic.Element("Direccion");
                            var relStreet = (string)ubic.Element("Calle");
                            var relExtNumber = (string)ubic.Element("NumExterior");

                            // The location address is composed exactly like the supplier address,
                            // into Domicilio, with the same fallback to Direccion and the same
                            // error when both are missing.
                            if (!string.IsNullOrEmpty(relStreet) && !string.IsNullOrEmpty(relExtNumber))
                            {
                                relAdd.Street = relStreet;
                                locationCustomer.Domicilio = relAdd.Street;

                                relAdd.ExtNumber = relExtNumber;
                                locationCustomer.Domicilio += " " + relAdd.ExtNumber;

                                if (ubic.Element("NumInterior") != null && !string.IsNullOrEmpty(ubic.Element("NumInterior").Value))
                                {
                                    relAdd.IntNumber = ubic.Element("NumInterior").Value;
                                    locationCustomer.Domicilio += " " + relAdd.IntNumber;
                                }
                                else
                                {
                                    relAdd.IntNumber = "";
                                }

                                if (ubic.Element("Colonia") != null && !string.IsNullOrEmpty(ubic.Element("Colonia").Value))
                                {
                                    relAdd.Neighborhood = ubic.Element("Colonia").Value;
                                    locationCustomer.Domicilio += " " + relAdd.Neighborhood;
                                }
                                else
                                {
                                    relAdd.Neighborhood = "";
                                }
                            }
                            else if (!string.IsNullOrEmpty(relLine))
                            {
                                locationCustomer.Domicilio = relLine;

                                relAdd.Street = locationCustomer.Domicilio;
                                relAdd.ExtNumber = string.Empty;
                                relAdd.IntNumber = string.Empty;
                                relAdd.Neighborhood = string.Empty;
                            }
                            else
                            {
                                NodeChildZ = WebServiceClass.AddLogResult(xmlDoc, NodeChildZ, LogMessages.InvalidAddress, idLog, logInfo, null);
                                witherrorsLocation = true;
                            }

                            // Country, state and city are resolved the same way as for suppliers
                            // and stored on the location.
                            var countryISO = ubic.Element("Isopais").Value;
                            var isoLenght = countryISO.Length;
                            fCatalog = new CatalogFinder();

                            if (isoLenght == 2) { fCatalog.StringVar3 = countryISO; }
                            else if (isoLenght == 3) { fCatalog.StringVar2 = countryISO; }
                            else
                            {
                                WebServiceClass.AddLogResult(xmlDoc, NodeChildZ, LogMessages.InvalidCountryCode, idLog, logInfo, null);
                                witherrorsLocation = true;
                            }

                            listCountry = countryBLL.SelectCountryByISO3(fCatalog);
                            if (listCountry.Count > 0) locationCustomer.IdPais = Int32.Parse(listCountry[0].IdCatalog.ToString());
                            else
                            {
                                WebServiceClass.AddLogResult(xmlDoc, NodeChildZ, LogMessages.InvalidCountryCode, idLog, logInfo, null);
                                witherrorsLocation = true;
                            }

                            state = new Catalogo();
                            state.IdDominio = 23;
                            state.Name = ubic.Element("Isoestado").Value;
                            state.Nombre = ubic.Element("Isoestado").Value;
                            state.Descripcion = ubic.Element("Isoestado").Value;
                            state.Description = ubic.Element("Isoestado").Value;
                            idDefault = WebServiceValidation.validCatalogStateCity(state).IdCatalogo;
                            if (idDefault != -1) locationCustomer.IdEstado = idDefault;
                            locationCustomer.Estado = ubic.Element("Isoestado").Value;

                            state = new Catalogo();
                            state.IdDominio = 10;
                            state.Name = ubic.Element("Isociudad").Value;
                            state.Nombre = ubic.Element("Isociudad").Value;
                            state.Descripcion = ubic.Element("Isociudad").Value;
                            state.Description = ubic.Element("Isociudad").Value;
                            idDefault = WebServiceValidation.validCatalogStateCity(state).IdCatalogo;
                            if (idDefault != -1)
                            {
                                locationCustomer.IdCiudad = idDefault;
                            }
                            locationCustomer.Ciudad = ubic.Element("Isociudad").Value;
                            // Descripcion fills both the business name and the description of the
                            // location.
                            locationCustomer.Descripcion = ubic.Element("Descripcion").Value;
                            locationCustomer.CP = ubic.Element("Codigopostal").Value;
                            // As with suppliers, only "1" marks the location active.
                            locationCustomer.Activo = ubic.Element("Activo").Value.Equals("1");

                            // Tipo must parse as an integer naming a LocationType, which is
                            // resolved to a catalog id under domain 14.
                            locationCustomer.IdTipoUbicacion = GetTypeId((LocationType)int.Parse(ubic.Element("Tipo").Value), 14, logInfo);

                            locationFinder.NumeroUbicacion = locationCustomer.NumeroUbicacion;
                            locationFinder.IdEntidad = locationCustomer.IdEntidad;

                            // A location exists when the same number is already registered for the
                            // same owning entity.
                            isupdate = locationBLL.Select(locationFinder).Count > 0;

                            if (!isupdate)
                            {
                                if (!witherrorsLocation)
                                {
                                    // New locations are stored with no IdAduana. The returned id
                                    // keys the address row, which has IdEntity null.
                                    locationCustomer.IdAduana = null;

                                    int insertedLocation = locationBLL.Insert(locationCustomer);

                                    AddressBLL addressBLL = new AddressBLL(logInfo);
                                    relAdd.IdEntity = null;
                                    relAdd.IdLocation = insertedLocation;
                                    addressBLL.insertAddess(relAdd);
                                }
                            }
                            else
                            {
                                if (!witherrorsLocation)
                                {
                                    // The first matching location's id is fetched again so the
                                    // update targets that record.
                                    locationCustomer.IdUbicacion = locationBLL.Select(locationFinder)[0].IdUbicacion;
                                    locationBLL.Update(locationCustomer);
                                    AddressBLL addressBLL = new AddressBLL(logInfo);
                                    relAdd.IdEntity = null;
                                    relAdd.IdLocation = locationCustomer.IdUbicacion;
                                    // The address is probed by location id and then updated or
                                    // inserted, the same upsert used for entities.
                                    Address eadd = addressBLL.selectAddres(relAdd);

                                    if (eadd != null)
                                    {
                                        addressBLL.updateAddress(relAdd);
                                    }
                                    else
                                    {
                                        addressBLL.insertAddess(relAdd);
                                    }

                                    WebServiceClass.AddLogResult(xmlDoc, NodeChildZ, LogMessages.RegisterUpdate, idLog, logInfo, null);
                                }
                            }
                            // Verify if has the ids of companies to share in a record of table GD.Settings
                            Settings objSettings = new Settings();
                            BLL.SettingsBLL settingsBLL = new BLL.SettingsBLL(logInfo);
                            // Settings are read for the company named in this Ubicacion row, not
                            // for the supplier.
                            objSettings = settingsBLL.SelectCompany(objUbication.IdEntidad);

                            EntidadFinder entityFinder = new EntidadFinder();
                            UbicacionFinder UbicationFinder = new UbicacionFinder();

                            // Create a list of entities ip type company
                            List<string> lstEntityP = new List<string>();

                            if (objSettings != null && !string.IsNullOrWhiteSpace(objSettings.CompaniesSharingSuppliersCustomer))
                            {
                                // Proccedure add pr update, if no have errors
                                if (!witherrorsLocation)
                                {
                                    // Split String for iterations
                                    lstEntityP = objSettings.CompaniesSharingSuppliersCustomer.Split(',').ToList();
                                    foreach (string entityStr in lstEntityP)
                                    {
                                        string numCompP = entityStr;
                                        entityFinder.NumeroEntidad = numCompP.Trim();
                                        // For each sharing company, the copy of the supplier is
                                        // found by the location number and the first letter of
                                        // TipoProveedor, since both share the cleaned Numero. If
                                        // no copy exists, indexing the empty result throws and the
                                        // catch returns an error result.
                                        int id = entityBLL.SelectCompanyByNumberRFC(entityFinder).IdEntidad;

                                        entityFinder.IdEntidadP = id;
                                        entityFinder.NumeroEntidad = locationCustomer.NumeroUbicacion;
                                        entityFinder.TipoEntidad = ubic.Element("TipoProveedor").Value[0].ToString();
                                        int entidadID = entityBLL.SelectEntitiesByEntidadP(entityFinder)[0].IdEntidad;

                                        UbicationFinder.NumeroUbicacion = locationCustomer.NumeroUbicacion;
                                        UbicationFinder.IdEntidad = entidadID;

                                        // The location is re-pointed to the copied supplier before
                                        // saving, so the same location data is written under each
                                        // sharing company.
                                        locationCustomer.IdEntidad = entidadID;

                                        // An existing location under the copy is updated along
                                        // with its address. Otherwise a new location and address
                                        // are inserted.
                                        if (locationBLL.Select(UbicationFinder).Count > 0)
                                        {
                                            locationCustomer.IdUbicacion = locationBLL.Select(UbicationFinder)[0].IdUbicacion;
                                            locationBLL.Update(locationCustomer);
                                            AddressBLL addressBLL = new AddressBLL(logInfo);
                                            relAdd.IdEntity = null;
                                            relAdd.IdLocation = locationCustomer.IdUbicacion;
                                            Address eadd = addressBLL.selectAddres(relAdd);

                                            if (eadd != null)
                                            {
                                                addressBLL.updateAddress(relAdd);
                                            }
                                            else
                                            {
                                                addressBLL.insertAddess(relAdd);
                                            }
                                        }
                                        else   // Necesito insertar
                                        {
                                            int insertedLocation = locationBLL.Insert(locationCustomer);
                                            AddressBLL addressBLL = new AddressBLL(logInfo);
                                            relAdd.IdEntity = null;
                                            relAdd.IdLocation = insertedLocation;
                                            addressBLL.insertAddess(relAdd);
                                        }
                                    }
                                }
                            }

                            // Both branches advance to the next sibling so NodeChildZ stays on the
                            // Ubicacion node that matches the next row.
                            if (!isupdate && !witherrorsLocation)
                            {
                                XmlNode auxSupplierLocation = NodeChildZ.NextSibling;
                                NodeChildZ = auxSupplierLocation;
                            }
                            else
                                NodeChildZ = NodeChildZ.NextSibling;
                        }

                        // A Result element is appended under the document's first child when the
                        // input did not already contain one, so the status always has a place.
                        if (xmlDoc.SelectSingleNode("descendant::Result") == null)
                        {
                            XmlNode root = xmlDoc.FirstChild;
                            XmlElement xmlResponseLog = xmlDoc.CreateElement("Result");
                            root.AppendChild(xmlResponseLog);
                        }

                        // The status reflects the flags as they stand after both loops. On success
                        // the method returns here, so the notification and Notified steps below
                        // are reached only on the error, invalid XML, not-authorized and exception
                        // paths.
                        if (!witherrorsCompany && !witherrorsLocation)
                        {
                            NodeChild = xmlDoc.SelectSingleNode("descendant::Result");
                            NodeChild.InnerText = LogMessages.OK;
                            return xmlDoc;
                        }
                        else
                        {
                            NodeChild = xmlDoc.SelectSingleNode("descendant::Result");
                            // The generic log message tells the caller to read the per-node
                            // messages. FinishExecution closes the log record under idLog.
                            NodeChild.InnerText = LogMessages.LogMessage;
                            WebServiceClass.FinishExecution(idLog);
                        }
                    }
                    else
                    {
                        // The caller's document is replaced by a new result document, so the
                        // response carries only the InvalidXML message.
                        xmlDoc = WebServiceClass.XMLResult(LogMessages.InvalidXML);
                    }
                }
                else
                {
                    // Failed credentials also replace the document. No log row exists, so idLog
                    // stays 0.
                    xmlDoc = WebServiceClass.XMLResult(LogMessages.NotAuthorized);
                }
            }
            catch (Exception ex)
            {
                // Any exception in the processing above, including missing elements and failed
                // parses, becomes a message from WebServiceClass.OnError and a result document.
                responseLog = WebServiceClass.OnError(ex, logInfo);
                xmlDoc = WebServiceClass.XMLResult(responseLog);
            }
            // These steps are outside the try, so a failure here is not turned into an XML result.
            // The response is copied into an XmlDataDocument loaded with the service's XSD schema
            // before it is sent.
            doc.DataSet.ReadXmlSchema(Server.MapPath(".\\XSD\\SupplierLocation.xsd"));
            doc.LoadXml(xmlDoc.InnerXml);
            // Notifications are sent only when the SendWebServiceNotification application setting
            // is on. The company's PreSubjectText, if settings exist, is put before the subject.
            if (SupplyTrack.Tools.ApplicationSettings.SendWebServiceNotification)
            {
            Settings objConf = getSettingsObject();
            subjectLog = subjectLog.Insert(0, objConf != null? objConf.PreSubjectText + " " : String.Empty);
            WebServiceClass.SendNotification(doc, subjectLog, serviceName, bodyLog, mails);
            }
            // Marks the log as notified only when a log record was created for this request.
            if (idLog != 0) WebServiceClass.Notified(idLog);
            return xmlDoc;
        }

        /// <summary>
        /// Returns the first Settings row for g_idCompany, or null when there is none. The BLL is
        /// built with an empty LoginInfo, and the filter relies only on the company id stored by
        /// AddSupplierLocation.
        /// </summary>
        private Settings getSettingsObject()
        {
            BLL.SettingsBLL settingsBLL = new BLL.SettingsBLL(new LoginInfo());
            Settings filterSettings = new Settings();
            IList<Settings> listSettings = new List<Settings>();

            filterSettings.IdCompany = g_idCompany;
            listSettings = settingsBLL.Select(filterSettings);

            return listSettings.Count > 0 ? listSettings[0] : null;
        }
    }
}
