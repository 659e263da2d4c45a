/*
 * Imports purchase orders sent as XML through a SOAP web method. It authenticates the caller,
 * records the execution and validates the payload against PurchaseOrder.xsd. For each Header it
 * resolves the company, locations, supplier, buyer, dates, catalog entries and accounting keys
 * through the BLL and WebServiceValidation helpers, then inserts or updates the order and passes
 * its validated detail lines to OrdenDetalleBLL. Problems are added as LogText elements and
 * registered against the execution id returned by InserLogWebService. The reply is a Root element
 * with the processed Headers and Details and a Result of OK, LOG MESSAGES or an error text, which
 * can also be mailed before Notified closes the execution.
 */
namespace SupplyTrack.Servicios
{
    using MELTEMEX.SupplyTrack.Clases;
    using SupplyTrack.BLL;
    using SupplyTrack.BLL.Utilerias;
    using SupplyTrack.Events;
    using SupplyTrack.Events.Sharepoint;
    using SupplyTrack.Objects;
    using SupplyTrack.Objects.Utilerias;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Configuration;
    using System.Web.Services;
    using System.Xml;
    using System.Xml.Linq;

    /// <summary>
    /// SOAPAction routing selects the web method from the SOAPAction header instead of from the
    /// name of the first body element, and the literal, bare binding is repeated on the method
    /// itself.
    /// </summary>
    [WebService(Namespace = "urn:brimelor:MLD.WS.PurchaseOrder")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    [System.Web.Services.Protocols.SoapDocumentService(System.Web.Services.Description.SoapBindingUse.Literal, System.Web.Services.Protocols.SoapParameterStyle.Bare, RoutingStyle = System.Web.Services.Protocols.SoapServiceRoutingStyle.SoapAction)]
    public class PurchaseOrder : System.Web.Services.WebService
    {
        /// <summary>
        /// Session is enabled because the sales-order calls below read Session["culture"]. The
        /// method always returns a document whose Root holds a Result, even after authentication,
        /// schema or runtime failures, because the catch only replaces the Result text.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [System.Web.Services.Protocols.SoapDocumentMethod("urn:brimelor:MLD.WS",
            RequestNamespace = "urn:brimelor:MLD.WS.DataTransfer",
            Use = System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public XmlNode AddPurchaseOrders(XmlDocument xmlDoc, string login, string password, string mails)
        {
            // Holds the final response tree; it is converted to an XmlDocument at the end and
            // returned.
            XDocument XMLResult = new XDocument();
            XmlDocument xmlDo;
            // Used only after the response is built: it loads the response under the PurchaseOrder
            // schema so that SendNotification receives it as a DataSet-backed document.
            XmlDataDocument dataTable = new XmlDataDocument();
            ParteModeloBLL parteBLL;
            EntidadFinder serv;
            XElement logText;
            CatalogoFinder validateItem;
            CatalogoBLL bllCatl;
            IList<Catalogo> lstItem;
            // Built for each header from the XML and reused for the header-then-details flow, so
            // it never carries data between requests.
            IList<ParteModelo> lstParModel = new List<ParteModelo>();
            OrdenCompra order;
            OrdenCompraBLL orderBLL;
            OrdenDetalle OrItem;
            OrdenDetalleFinder validateDetail;
            OrdenDetalleBLL orderDetBLL;
            IList<OrdenDetalle> lstOrdDet = new List<OrdenDetalle>();
            IList<Ubicacion> lstUbi;
            UserFinder us;
            UserBLL UserBLL;
            CauseBLL CauseBLL;
            IList<Cause> lstCause;
            CostCenterBLL CostCenterBLL;
            FacturaDetalle InvItem;
            FacturaDetalleFinder valid;
            FacturaDetalleBLL invDetBLL;
            IList<FacturaDetalle> lst;
            UbicacionBLL uBLL;
            CatalogoBLL catBLL;
            UbicacionFinder ubicaFin;
            PartsXSupplierFinder serv2;
            // ubCompany is a general-purpose id holder reused by almost every lookup below; every
            // WebServiceValidation call returns -1 when nothing matches, and that -1 is what each
            // branch tests.
            int ubCompany = -1;
            int ubLocation = -1;
            int compamyNumber = -1;
            string empNum = string.Empty;
            string userMail = string.Empty;
            // noExist switches between the insert and update paths. It starts true and becomes
            // false once an existing order with the same company and number is found.
            bool ignore = false;
            bool noExist = true;
            // isError is reset for each header and decides whether the header is only echoed back
            // or is actually written.
            bool isError = false;
            Petitioner Petitioner = new Petitioner();
            PetitionerBLL PetitionerBLL;
            // root, headers and details accumulate the response. Processed Header elements are
            // moved into headers, and detail validation writes its messages into details by
            // reference.
            XElement root = new System.Xml.Linq.XElement("Root");
            XElement headers = new System.Xml.Linq.XElement("Headers");
            XElement details = new System.Xml.Linq.XElement("Details");
            XElement returnXml = new XElement("Result");
            string subjectMail = "Title";
            string titleMail = "Subject";
            string bodyMail = "Body";
            bool error = false;
            CatCurrencyBLL currencyBLL;
            CatMeasureUnitBLL measureUnitBLL;
            Catalogo item = null;
            Catalogo item1 = null;
            Catalogo item2 = null;
            IList<CatMeasureUnit> unitlst;
            CostCenterXAccountXSubAccountBLL accountXSubAccountBLL;
            OrdenVentaBLL bll;
            // Set when the supplier number matches a NumberERP record of the company. That match
            // makes the purchase order also a candidate for a sales order in the supplier's
            // company.
            bool wasSalesTransaction = false;
            string messageAux = string.Empty;
            string SupplierNumber = string.Empty;
            // This flag is what turns the Result into LOG MESSAGES. It is set when any header ends
            // in error, or when the final scan finds a LogText other than the RegisterUpdate
            // message.
            bool bodysSupCompImpSpotBuy = false;
            SettingsBLL SettingsBLL = null;
            ProveedorBLL ProvBLL = null;

            // These texts come from the LogMessages resources and are used only when the
            // notification mail is sent at the end.
            subjectMail = Resources.LogMessages.Title + " Purchase Orders";
            titleMail = Resources.LogMessages.Subject + "Purchase Orders";
            bodyMail = Resources.LogMessages.Body;

            // Declared outside the try so that the catch block can pass it to OnError, whatever
            // stage the failure happened at.
            LoginInfo login1 = new LoginInfo();
            // Zero means no execution row was created; every database log call below is guarded by
            // idExec > 0 so logging is skipped rather than attempted without an id.
            int idExec = 0;
            try
            {
                //autentifica al usuario
                login1 = WebServiceClass.GetLoginInfo(login, password);
                if (login1 != null)
                {
                    //1.- guarda la ejecucion del WS a la BD
                    idExec = WebServiceClass.InserLogWebService(login1, System.Web.HttpContext.Current.Request.Path);
                    //instancia BLLs a emplear
                    bllCatl = new CatalogoBLL(login1);
                    parteBLL = new ParteModeloBLL(login1);
                    orderDetBLL = new OrdenDetalleBLL(login1);
                    orderBLL = new OrdenCompraBLL(login1);
                    UserBLL = new UserBLL(login1);
                    CauseBLL = new CauseBLL(login1);
                    CostCenterBLL = new CostCenterBLL(login1);
                    invDetBLL = new FacturaDetalleBLL(login1);
                    uBLL = new UbicacionBLL(login1);
                    catBLL = new CatalogoBLL(login1);
                    PetitionerBLL = new PetitionerBLL(login1);
                    currencyBLL = new CatCurrencyBLL(login1);
                    measureUnitBLL = new CatMeasureUnitBLL(login1);
                    accountXSubAccountBLL = new CostCenterXAccountXSubAccountBLL(login1);
                    SettingsBLL = new SettingsBLL(login1);
                    ProvBLL = new ProveedorBLL(login1);
                    // Schema validation gates all processing. A false result gives the InvalidXML
                    // Result, and an exception whose message is "XSD Exception" is mapped to the
                    // same Result in the catch.
                    if (XMLUtilities.ValidateXML(Server.MapPath(".\\XSD\\PurchaseOrder.xsd"), xmlDoc))
                    {
                        // XmlNodeReader turns the incoming XmlDocument into an XDocument so the
                        // rest of the method can use LINQ to XML.
                        XDocument xml = XDocument.Load(new XmlNodeReader(xmlDoc));
                        XElement root2 = xml.Element("Root");
                        XElement headers2 = root2.Element("Headers");
                        bool isCompanyImplemented = false;
                        bool wasSaved = false;

                        // Set from the NumberERP lookup. It decides whether
                        // AddSalesOrderByPurchaseOrder is called and is passed to both detail
                        // methods.
                        bool isSuppCompanyImplementationSpotBuy = false;

                        // A missing or empty Headers element skips the loop entirely; with no
                        // messages collected the Result then becomes OK.
                        if (headers2 != null && headers2.HasElements)
                        {
                            IEnumerable<XElement> hheaders = from p in headers2.Elements("Header") select p;
                            foreach (XElement header in hheaders)
                            {
                                // A fresh order object per header keeps the values of one header
                                // out of the next.
                                order = new OrdenCompra();
                                // An existing Log child is emptied with RemoveNodes, so the echoed
                                // header carries only the messages produced by this run.
                                XElement log = header.Element("Log");
                                if (log == null)
                                {
                                    log = new XElement("Log");
                                }
                                log.RemoveNodes();
                                // Reset per header, so an error in one header does not block the
                                // headers after it.
                                isError = false;
                                XNode node1 = header;
                                // An XmlNode copy of the whole header is passed with every
                                // RegisterLogWS_V1 call, so each stored log entry carries the
                                // header it refers to.
                                XmlNode log2 = XMLUtilities.ToXmlDocument(node1);
                                //Validar el numero de compañia
                                string compNum = header.Element("CompanyNumber").Value;
                                UbicacionBLL locBLL = new UbicacionBLL(login1);
                                var location = new SupplyTrack.Objects.Ubicacion();
                                order.CompanyLocationNumber = header.Element("CompanyLocationNumber").Value;
                                order.CompanyLocationDescription = header.Element("CompanyLocationDescription").Value;

                                // The company location is looked up by its number with the "C"
                                // argument. The returned object's IdUbicacion and IdEntidad are
                                // read next, and -1 in either marks it as not found.
                                location = locBLL.SelectObjLocationByNumber(order.CompanyLocationNumber, "C");
                                //Campania                            
                                ubCompany = location.IdUbicacion;
                                if (ubCompany == -1)
                                {
                                    isError = true;
                                    logText = new System.Xml.Linq.XElement("LogText", Resources.LogMessages.InvalidLocation + ": " + order.CompanyLocationNumber);
                                    log.Add(logText);
                                    if (idExec > 0)
                                        WebServiceClass.RegisterLogWS_V1(login1, idExec, log2, Resources.LogMessages.InvalidLocation + ": " + order.CompanyLocationNumber);
                                }
                                else
                                {
                                    order.IdUbicacionCompania = ubCompany;
                                }

                                // The same location result supplies the company id. When it is -1
                                // the rest of the header fields are not read at all, but the
                                // header still flows into detail validation with isError set.
                                ubCompany = location.IdEntidad;
                                if (ubCompany == -1)
                                {
                                    isError = true;
                                    logText = new System.Xml.Linq.XElement("LogText", Resources.LogMessages.InvalidCompany);
                                    log.Add(logText);
                                    if (idExec > 0)
                                        WebServiceClass.RegisterLogWS_V1(login1, idExec, log2, Resources.LogMessages.InvalidCompany);
                                }
                                else
                                {
                                    order.IdCompania = ubCompany;
                                    //Proveedor
                                    SupplierNumber = WebServiceValidation.cleanCharByLeft(header.Element("SupplierNumber").Value, '0');

                                    NumberERPBLL numberERPBLL = new NumberERPBLL(login1);
                                    NumberERPFinder numberERPFinder = new NumberERPFinder();
                                    NumberERP numberERPDTO = new NumberERP();

                                    // Looks up the supplier number among the company's ERP
                                    // numbers. A non-null record marks a sales transaction, and
                                    // its NumberCompany is checked to see whether that company is
                                    // implemented.
                                    numberERPFinder.IdCompany = order.IdCompania;
                                    numberERPFinder.NumberInERP = SupplierNumber;
                                    numberERPDTO = numberERPBLL.SelectNumberERP(numberERPFinder);

                                    if (numberERPDTO != null)
                                    {
                                        wasSalesTransaction = true;
                                        //verificar si esta implementada la compania
                                        EntidadBLL ddBLL = new EntidadBLL(login1);
                                        isSuppCompanyImplementationSpotBuy = ddBLL.IsSuppCompanyImplemented(numberERPDTO.NumberCompany);
                                    }

                                    // messageAux holds the normalized order number; it becomes
                                    // NumeroOrden and is also passed to detail validation so that
                                    // detail lines are tied to this order number.
                                    messageAux = WebServiceValidation.cleanCharByLeft(header.Element("OrderNumber").Value, '0');

                                    // Resolves the supplier as a child entity of the company; -1
                                    // logs InvalidSupplier and skips the supplier-location and
                                    // existing-order checks.
                                    ubCompany = WebServiceValidation.ValidChildEntityByType(order.IdCompania, SupplierNumber);
                                    if (ubCompany == -1)
                                    {
                                        isError = true;
                                        logText = new System.Xml.Linq.XElement("LogText", Resources.LogMessages.InvalidSupplier + " " + SupplierNumber);
                                        log.Add(logText);
                                        if (idExec > 0)
                                            WebServiceClass.RegisterLogWS_V1(login1, idExec, log2, Resources.LogMessages.InvalidSupplier);
                                    }
                                    else
                                    {
                                        order.SupplierLocationNumber = WebServiceValidation.cleanCharByLeft(header.Element("SupplierLocationNumber").Value, '0');
                                        order.IdProveedor = ubCompany;
                                        // The supplier location must belong to the resolved
                                        // supplier; only when it does is the order number assigned
                                        // and checked for an existing order.
                                        ubCompany = WebServiceValidation.ValidLocation(order.IdProveedor, order.SupplierLocationNumber, string.Empty);
                                        if (ubCompany == -1)
                                        {
                                            isError = true;
                                            logText = new System.Xml.Linq.XElement("LogText", Resources.LogMessages.InvalidLocationSupplier + ": " + order.SupplierLocationNumber);
                                            log.Add(logText);
                                            if (idExec > 0)
                                                WebServiceClass.RegisterLogWS_V1(login1, idExec, log2, Resources.LogMessages.InvalidLocationSupplier + ": " + order.SupplierLocationNumber);
                                        }
                                        else
                                        {
                                            order.IdUbicacionProveedor = ubCompany;
                                            order.NumeroOrden = messageAux;

                                            // A match here returns the existing order id and
                                            // selects the update path later; the check is repeated
                                            // just before writing.
                                            ubCompany = WebServiceValidation.ValidPurchseOrder(order.IdCompania, null, order.NumeroOrden);
                                            if (ubCompany != -1)
                                            {
                                                noExist = false;
                                                order.IdOrden = ubCompany;
                                            }
                                        }
                                    }

                                    order.BuyerUserName = header.Element("BuyerUserName").Value;

                                    // An empty BuyerUserName leaves order.Login unset and creates
                                    // no user.
                                    if (order.BuyerUserName.Length > 0)
                                    {
                                        // ValidUserLogin returns an empty string when the user is
                                        // unknown, which leads to the create-user branch.
                                        empNum = WebServiceValidation.ValidUserLogin(order.BuyerUserName);

                                        var UserBLL1 = new UserBLL(login1);
                                        if (empNum.Length == 0) //Si no existe el usuario
                                        {
                                            // The new buyer account gets the address stored in the
                                            // DefaultEmailUserSAP setting and is created for the
                                            // order's company; the login returned by createUser is
                                            // stored on the order.
                                            string inpEmail = new SupplyTrack.BLL.SettingsBLL(login1).SelectColumnValueFromSettinsByColumnNameString("DefaultEmailUserSAP").StringResult;
                                            string inpLogin1 = UserBLL1.createUser(inpEmail, order.BuyerUserName, order.IdCompania, false, true, string.Empty);
                                            order.Login = inpLogin1;
                                        }
                                        else
                                        {
                                            //Si existe, revisa si esta ligado a la compania
                                            IList<User> lstUser1 = new List<User>();
                                            us = new UserFinder();
                                            us.Login = empNum;
                                            us.IdEntidad = order.IdCompania;
                                            // An existing user with no row for this company is
                                            // linked to it through InsertaUsuarioXEntidadExist
                                            // before the login is stored on the order.
                                            lstUser1 = UserBLL1.Select(us);
                                            if (lstUser1.Count == 0)
                                                clsAcceso.InsertaUsuarioXEntidadExist(SupplyTrack.Tools.ApplicationSettings.ConnectionString, empNum, order.IdCompania);
                                            order.Login = empNum;
                                        }
                                    }

                                    string endDate = header.Element("EndDate").Value;
                                    // The exact text 1967-08-13 stores no end date. Any other text
                                    // goes through Convert.ToDateTime, which parses with the
                                    // current culture; a value it cannot parse throws into the
                                    // outer catch, and the remaining headers are not processed.
                                    if (endDate == "1967-08-13")
                                        order.FechaFinal = null;
                                    else
                                        order.FechaFinal = Convert.ToDateTime(endDate);
                                    order.FechaCreacion = Convert.ToDateTime(header.Element("CreationDate").Value);
                                    // The start date always equals the creation date; the XML has
                                    // no separate start date.
                                    order.FechaInicial = order.FechaCreacion;

                                    //fecha de entrega
                                    string deliveryDate = header.Element("DeliveryDate").Value;
                                    // The same literal delivery date is replaced by December 31 of
                                    // the server's current year, built by appending "-12-31" to
                                    // DateTime.Now.Year.
                                    if (deliveryDate == "1967-08-13")
                                    {
                                        string year = System.DateTime.Now.Year.ToString();
                                        order.FechaEntrega = Convert.ToDateTime(year + "-12-31");
                                    }
                                    else
                                    {
                                        order.FechaEntrega = Convert.ToDateTime(deliveryDate);
                                    }

                                    order.Moneda = header.Element("Currency").Value;
                                    // The currency is matched in the Currency catalog domain,
                                    // using the text as both Name and Description; a null result
                                    // logs CurrencyNotFound and marks the header as failed.
                                    item2 = WebServiceValidation.validCatalog(new Catalogo() { IdDominio = (int)Domain.Currency, Name = order.Moneda, Description = order.Moneda });
                                    if (item2 != null)
                                    {
                                        order.IdMoneda = item2.IdCatalogo;
                                    }
                                    else
                                    {
                                        isError = true;
                                        logText = new System.Xml.Linq.XElement("LogText", Resources.LogMessages.CurrencyNotFound);
                                        log.Add(logText);
                                        if (idExec > 0)
                                            WebServiceClass.RegisterLogWS_V1(login1, idExec, log2, Resources.LogMessages.CurrencyNotFound);
                                    }

                                    order.FormaPago = header.Element("PaymentType").Value;

                                    // PaymentType is optional; an empty or unmatched value leaves
                                    // IdFormaPago unset without raising an error.
                                    if (order.FormaPago.Length > 0)
                                    {
                                        item = new SupplyTrack.Objects.Catalogo();
                                        item.Name = order.FormaPago;
                                        item.Description = order.FormaPago;
                                        item.IdDominio = (int)Domain.MetodoPago;
                                        Catalogo item3 = WebServiceValidation.validCatalog(item);

                                        if (item3 != null)
                                        {
                                            order.IdFormaPago = item3.IdCatalogo;
                                        }
                                    }

                                    // Only the first character of TypeOfRecipient is kept; an
                                    // empty value throws IndexOutOfRangeException, which the outer
                                    // catch turns into the Result text.
                                    order.TypeOfRecipient = header.Element("TypeOfRecipient").Value[0];
                                    order.RecipientCompanyNumber = header.Element("RecipientCompanyNumber").Value;
                                    order.RecipientLocationNumber = header.Element("RecipientLocationNumber").Value;

                                    SettingsBLL SetBLL = new SettingsBLL(login1);
                                    // When the company setting is on, the recipient checks are
                                    // skipped and the order ships to the company location.
                                    bool isPOShipTo = SetBLL.GetPOShipToCompany(order.IdCompania);
                                    if (!isPOShipTo)
                                    {
                                        // The recipient character must exist in the
                                        // TypeOfRecipient catalog domain, matched through
                                        // StringVar1.
                                        validateItem = new CatalogoFinder();
                                        validateItem.IdDominio = (int)Domain.TypeOfRecipient;
                                        validateItem.StringVar1 = order.TypeOfRecipient.ToString();
                                        lstItem = bllCatl.Select(validateItem);
                                        if (lstItem.Count == 0)
                                        {
                                            isError = true;
                                            logText = new System.Xml.Linq.XElement("LogText", Resources.LogMessages.InvalidTypeOfRecipient);
                                            log.Add(logText);
                                            if (idExec > 0)
                                                WebServiceClass.RegisterLogWS_V1(login1, idExec, log2, Resources.LogMessages.InvalidTypeOfRecipient);
                                        }
                                        else
                                        {
                                            IList<Ubicacion> lstTemp = new List<Ubicacion>();
                                            IList<Ubicacion> lstTemp1 = new List<Ubicacion>();
                                            // The company and supplier locations are loaded by id
                                            // and their countries compared. When IdPais matches,
                                            // the type is forced to 'C' whatever letter was sent,
                                            // so the order ships to the buying company.
                                            ubicaFin = new UbicacionFinder();
                                            ubicaFin.IdUbicacion = order.IdUbicacionCompania;
                                            lstTemp = uBLL.Select(ubicaFin);
                                            ubicaFin.IdUbicacion = order.IdUbicacionProveedor;
                                            lstTemp1 = uBLL.Select(ubicaFin);
                                            if (lstTemp[0].IdPais == lstTemp1[0].IdPais)
                                                order.TypeOfRecipient = 'C';

                                            // For 'C' the company itself is the recipient;
                                            // otherwise ValidChildEntity resolves the recipient
                                            // company number as a child of type TypeOfRecipient.
                                            if (order.TypeOfRecipient == 'C')
                                            {
                                                ubCompany = order.IdCompania;
                                            }
                                            else
                                                ubCompany = WebServiceValidation.ValidChildEntity(order.IdCompania, order.RecipientCompanyNumber, order.TypeOfRecipient);

                                            // A recipient that cannot be resolved does not fail
                                            // the header; the order falls back to the company
                                            // location.
                                            if (ubCompany < 0 || order.TypeOfRecipient == 'C')
                                            {
                                                order.IdUbicacion = order.IdUbicacionCompania;
                                            }
                                            else
                                            {
                                                // The recipient location is searched by company
                                                // number, location number and entity id; no match
                                                // again falls back to the company location, and the
                                                // first match is used otherwise.
                                                ubicaFin = new UbicacionFinder();
                                                ubicaFin.NumeroCompania = order.RecipientCompanyNumber;
                                                ubicaFin.NumeroUbicacion = order.RecipientLocationNumber;
                                                ubicaFin.IdEntidad = ubCompany;
                                                lstUbi = uBLL.SelectLocationOfCompany(ubicaFin);
                                                if (lstUbi.Count == 0)
                                                {
                                                    order.IdUbicacion = order.IdUbicacionCompania;
                                                }
                                                else
                                                {
                                                    order.IdUbicacion = lstUbi[0].IdUbicacion;
                                                }
                                            }
                                        }
                                    }
                                    else order.IdUbicacion = order.IdUbicacionCompania;

                                    order.Incoterm = header.Element("Incoterm").Value;

                                    // The Incoterm is matched in its catalog domain; an unmatched
                                    // value leaves IdIncoterm unset with no log entry.
                                    item = new SupplyTrack.Objects.Catalogo();
                                    item.Name = order.Incoterm;
                                    item.Description = order.Incoterm;
                                    item.IdDominio = (int)Domain.Incoterm;
                                    Catalogo item4 = WebServiceValidation.validCatalog(item);

                                    if (item4 != null)
                                    {
                                        order.IdIncoterm = item4.IdCatalogo;
                                    }

                                    // Company settings can name a default supplier; when
                                    // IdDefaultSupplierOrder is positive, the order is reassigned
                                    // to that supplier.
                                    Settings set = SettingsBLL.SelectCompany(order.IdCompania);

                                    if (set != null && set.IdDefaultSupplierOrder > 0)
                                    {
                                        //Sobre escribe el proveedor por el defualt                
                                        var ubic = uBLL.Select(order.IdUbicacionProveedor);
                                        string tmpString = Resources.SupplyTrack.Supplier + ": " + SupplierNumber;

                                        if (ubic != null)
                                        {
                                            tmpString += " / " + ubic.Descripcion + " / " + ubic.Domicilio + "\n";
                                            var cat1 = bllCatl.Select(ubic.IdCiudad);
                                            tmpString += cat1.Name + " / ";
                                            cat1 = bllCatl.Select(ubic.IdPais);
                                            tmpString += "/ " + cat1.Name;
                                        }
                                        order.Observaciones = tmpString;

                                        // The default supplier's NumeroEntidad is used both as
                                        // supplier number and as location number, and the location
                                        // is then validated against that supplier like the
                                        // original one.
                                        var prov1 = ProvBLL.Select(set.IdDefaultSupplierOrder);
                                        order.SupplierNumber = prov1.NumeroEntidad;
                                        order.SupplierLocationNumber = prov1.NumeroEntidad;
                                        order.IdProveedor = prov1.IdEntidad;

                                        ubCompany = WebServiceValidation.ValidLocation(order.IdProveedor, order.SupplierLocationNumber, string.Empty);
                                        if (ubCompany == -1)
                                        {
                                            isError = true;
                                            logText = new System.Xml.Linq.XElement("LogText", Resources.LogMessages.InvalidLocationSupplier + ": " + order.SupplierLocationNumber);
                                            log.Add(logText);
                                            if (idExec > 0)
                                                WebServiceClass.RegisterLogWS_V1(login1, idExec, log2, Resources.LogMessages.InvalidLocationSupplier + ": " + order.SupplierLocationNumber);
                                        }
                                        else
                                        {
                                            order.IdUbicacionProveedor = ubCompany;
                                        }

                                    }

                                    XElement temp = header.Element("Comments");
                                    if (temp != null)
                                    {
                                        order.Comments = temp.Value;
                                    }

                                    // UserNameAuthorization is read only when present; an empty
                                    // value below fails the header as not authorized.
                                    XElement user = header.Element("UserNameAuthorization");
                                    if (user != null)
                                    {
                                        order.UserNameAuthorization = user.Value;
                                    }

                                    if (order.UserNameAuthorization.Length > 0)
                                    {
                                        us = new UserFinder();
                                        us.UserName = order.UserNameAuthorization;
                                        // An authorizer who does not resolve to an employee number
                                        // leaves Authorized unset without logging an error; only
                                        // an empty user name is treated as an error.
                                        empNum = WebServiceValidation.ValidEmployeeNumber(order.UserNameAuthorization);
                                        if (empNum.Length > 0)
                                        {
                                            order.Authorized = empNum;
                                        }
                                    }
                                    else
                                    {
                                        //no authorizado
                                        isError = true;
                                        logText = new System.Xml.Linq.XElement("LogText", Resources.LogMessages.OrderNotAuthorized);
                                        log.Add(logText);
                                        if (idExec > 0)
                                            WebServiceClass.RegisterLogWS_V1(login1, idExec, log2, Resources.LogMessages.OrderNotAuthorized);
                                    }

                                    XElement temp2 = header.Element("RequisitionNumber");
                                    if (temp2 != null)
                                    {
                                        order.NoRequisicion = header.Element("RequisitionNumber").Value;
                                    }
                                    XElement temp3 = header.Element("Area");
                                    if (temp3 != null)
                                    {
                                        order.AreaSolicitante = header.Element("Area").Value;
                                    }

                                    string revDate = "";
                                    // RevisionDate and PrintingDate follow the same rule as
                                    // EndDate: the literal 1967-08-13 stores null and any other
                                    // text is parsed.
                                    XElement temp4 = header.Element("RevisionDate");
                                    if (temp4 != null)
                                    {
                                        revDate = temp4.Value;
                                    }
                                    if (revDate == "1967-08-13")
                                    {
                                        order.FechaRevision = null;
                                    }
                                    else
                                    {
                                        order.FechaRevision = Convert.ToDateTime(revDate);
                                    }
                                    string prtDate = "";
                                    XElement temp5 = header.Element("PrintingDate");
                                    if (temp5 != null)
                                    {
                                        prtDate = temp5.Value;
                                    }
                                    if (prtDate == "1967-08-13")
                                    {
                                        order.FechaImpresion = null;
                                    }
                                    else
                                    {
                                        order.FechaImpresion = Convert.ToDateTime(prtDate);
                                    }

                                    XElement temp6 = header.Element("SpotBuy");
                                    if (temp6 != null)
                                    {
                                        // Convert.ToBoolean accepts only "True" or "False", in any
                                        // letter case, with surrounding white space allowed; any
                                        // other text throws into the outer catch.
                                        order.SpotBuy = Convert.ToBoolean(temp6.Value);
                                    }


                                    // A spot buy needs a cause whose description matches
                                    // SpotBuyCause; the first match supplies IdCauseSpotBuy, and
                                    // no match fails the header.
                                    if (order.SpotBuy == true)
                                    {
                                        CauseFinder causeFinder = new CauseFinder();

                                        XElement temp7 = header.Element("SpotBuyCause");
                                        if (temp7 != null)
                                        {
                                            order.SpotBuyCause = temp7.Value;
                                        }
                                        causeFinder.Description = order.SpotBuyCause;

                                        lstCause = CauseBLL.SelectByName(causeFinder);
                                        if (lstCause.Count == 0)
                                        {
                                            isError = true;
                                            logText = new System.Xml.Linq.XElement("LogText", Resources.LogMessages.InvalidSpotBuyCause);
                                            log.Add(logText);
                                            if (idExec > 0)
                                                WebServiceClass.RegisterLogWS_V1(login1, idExec, log2, Resources.LogMessages.InvalidSpotBuyCause);
                                        }
                                        else
                                        {
                                            order.IdCauseSpotBuy = lstCause[0].IdCause;
                                        }
                                    }

                                    // Only the exact text "Open" gives type "A"; any other value,
                                    // including other letter cases, gives "C". The value is also
                                    // passed to detail validation.
                                    order.Tipo = header.Element("Type").Value == "Open" ? "A" : "C";
                                    string tempStr3 = "";
                                    XElement temp8 = header.Element("Classification");
                                    if (temp8 != null)
                                    {
                                        tempStr3 = header.Element("Classification").Value;
                                    }

                                    // Only the classification "M" marks the order as not a
                                    // service; a missing element or any other text makes it a
                                    // service order.
                                    if (tempStr3 == "M")
                                    {
                                        order.Service = false;
                                    }
                                    else
                                    {
                                        order.Service = true;
                                    }

                                    // Active is required and is also passed to detail validation.
                                    order.Activo = Convert.ToBoolean(header.Element("Active").Value);

                                    XElement temp9 = header.Element("PetitionerCode");
                                    if (temp9 != null)
                                    {
                                        // An empty petitioner code is stored as null rather than
                                        // as an empty string.
                                        order.Solicitante = header.Element("PetitionerCode").Value.Length > 0 ? header.Element("PetitionerCode").Value : null;
                                    }

                                    string temp10 = "";
                                    XElement temp11 = header.Element("CostCenterNumber");
                                    if (temp11 != null)
                                    {
                                        temp10 = temp11.Value;
                                    }
                                    // An empty cost center is stored as -1, which means none; the
                                    // ledger and subledger accounts follow the same convention.
                                    if (temp10 == "") //si es null o está vacio no insertara
                                    {
                                        order.IdCostCenter = -1;
                                    }
                                    else
                                    {
                                        ubCompany = WebServiceValidation.ValidCostCenter(order.IdCompania, temp10);
                                        if (ubCompany == -1)
                                        {
                                            // An unknown cost center is created on the fly, with
                                            // its number also used as description, only while the
                                            // UsingCostCenterWS setting is false; when it is true
                                            // the header fails with InvalidCostCenter.
                                            if (!new SupplyTrack.BLL.SettingsBLL(login1).SelectColumnValueFromSettinsByColumnNameBool("UsingCostCenterWS").BoolResult)
                                            {
                                                CostCenter cost = new CostCenter();
                                                cost.IdCompany = order.IdCompania;
                                                cost.Description = temp10;
                                                cost.CostCenterNumber = temp10;
                                                order.IdCostCenter = CostCenterBLL.Insert(cost);
                                            }
                                            else
                                            {
                                                isError = true;
                                                logText = new System.Xml.Linq.XElement("LogText", Resources.LogMessages.InvalidCostCenter + ": " + temp10);
                                                log.Add(logText);
                                                if (idExec > 0)
                                                    WebServiceClass.RegisterLogWS_V1(login1, idExec, log2, Resources.LogMessages.InvalidCostCenter + ": " + temp10);
                                            }
                                        }
                                        else
                                        {
                                            order.IdCostCenter = ubCompany;
                                        }
                                    }

                                    string temp12 = header.Element("LedgerAccountNumber").Value;
                                    if (temp12 == "") //si es null o está vacio no insertara
                                    {
                                        order.IdLedgerAccount = -1;
                                    }
                                    else
                                    {
                                        // Ledger accounts are never created here; an unknown
                                        // number fails the header.
                                        ubCompany = WebServiceValidation.ValidLedgerAccount(order.IdCompania, temp12);
                                        if (ubCompany == -1)
                                        {
                                            isError = true;
                                            logText = new System.Xml.Linq.XElement("LogText", Resources.LogMessages.InvalidLedgerAccount + ": " + temp12);
                                            log.Add(logText);
                                            if (idExec > 0)
                                                WebServiceClass.RegisterLogWS_V1(login1, idExec, log2, Resources.LogMessages.InvalidLedgerAccount + ": " + temp12);
                                        }
                                        else
                                        {
                                            order.IdLedgerAccount = ubCompany;
                                        }
                                    }

                                    string temp13 = header.Element("SubLedgerAccountNumber").Value;
                                    if (temp13 == "") //si es null o está vacio no insertara
                                    {
                                        order.IdSubLedgerAccount = -1;
                                    }
                                    else
                                    {
                                        // The subledger account is resolved within the company; an
                                        // unknown number fails the header but the relation step
                                        // below still runs.
                                        ubCompany = WebServiceValidation.ValidSubLedgerAccount(order.IdCompania, temp13);
                                        if (ubCompany == -1)
                                        {
                                            isError = true;
                                            logText = new System.Xml.Linq.XElement("LogText", Resources.LogMessages.InvalidSubAccount + ": " + temp13);
                                            log.Add(logText);
                                            if (idExec > 0)
                                                WebServiceClass.RegisterLogWS_V1(login1, idExec, log2, Resources.LogMessages.InvalidSubAccount + ": " + temp13);
                                        }
                                        else
                                        {
                                            order.IdSubLedgerAccount = ubCompany;
                                        }

                                        // With UsingCostCenterWS false, a missing cost center,
                                        // account and subaccount triple is inserted. This step
                                        // runs only when a subledger number was sent, and it can
                                        // store -1 for the parts that were left empty.
                                        if (!new SupplyTrack.BLL.SettingsBLL(login1).SelectColumnValueFromSettinsByColumnNameBool("UsingCostCenterWS").BoolResult)
                                        {
                                            ubCompany = WebServiceValidation.ValidCostCenterXAccountXSubAccount(order.IdLedgerAccount, order.IdSubLedgerAccount, order.IdCostCenter);
                                            if (ubCompany == -1)
                                            {
                                                var relation = new CostCenterXAccountXSubAccount();
                                                relation.IdCostCenter = order.IdCostCenter;
                                                relation.IdLedgerAccount = order.IdLedgerAccount;
                                                relation.IdSubLedgerAccount = order.IdSubLedgerAccount;
                                                accountXSubAccountBLL.Insert(relation);
                                            }
                                        }
                                    }

                                }

                                // A sales transaction with an implemented supplier company creates
                                // the sales order before the details are processed, with true as
                                // the last argument. On success it logs AddSalesOrder and sets
                                // isError, so the header is only echoed and the insert and update
                                // branches below are skipped.
                                if (!isError && wasSalesTransaction)
                                {
                                    bll = new OrdenVentaBLL(login1);
                                    string urlTemplate = Server.MapPath("../Recursos/Plantillas/NotificacionOrdenVenta.xslt");
                                    if (isSuppCompanyImplementationSpotBuy)
                                    {
                                        wasSaved = bll.AddSalesOrderByPurchaseOrder(order, urlTemplate, Session["culture"].ToString(), true);
                                        if (wasSaved)
                                        {
                                            logText = new System.Xml.Linq.XElement("LogText", Resources.LogMessages.AddSalesOrder);
                                            log.Add(logText);
                                            if (idExec > 0)
                                                WebServiceClass.RegisterLogWS_V1(login1, idExec, log2, Resources.LogMessages.AddSalesOrder);

                                            isError = true;
                                        }
                                    }

                                }

                                // The Details section of the request is validated for this
                                // header's order number. Messages are written into details by
                                // reference, and a null return marks the header as failed.
                                lstOrdDet = orderDetBLL.ValidXMLOrderDetailPO(root2.Element("Details"), idExec, ref details, messageAux, order.Activo, wasSalesTransaction, order.Tipo, isSuppCompanyImplementationSpotBuy);

                                if (lstOrdDet == null)
                                    isError = true;

                                // A failed header is echoed into the response with its Log
                                // messages and forces the LOG MESSAGES Result.
                                if (isError)
                                {
                                    headers.Add(header);
                                    bodysSupCompImpSpotBuy = true;
                                }
                                else
                                {
                                    //VALIDAR QUE NO EXISTA
                                    ubCompany = WebServiceValidation.ValidPurchseOrder(order.IdCompania, null, order.NumeroOrden);
                                    if (ubCompany != -1)
                                    {
                                        noExist = false;
                                        order.IdOrden = ubCompany;
                                    }
                                    if (noExist)
                                    {

                                        //verificar si esta implementada la compania
                                        EntidadBLL ddBLL = new EntidadBLL(login1);
                                        // The order is inserted only when the company of compNum
                                        // is implemented; the returned IdOrden is what the detail
                                        // lines are attached to below.
                                        isCompanyImplemented = ddBLL.IsSuppCompanyImplemented(compNum);
                                        if (isCompanyImplemented)
                                        {
                                            order.IdOrden = orderBLL.InsertPurchaseOrder(order);
                                        }
                                        // After the purchase order is saved, the sales order is
                                        // created with false as the last argument, unlike the call
                                        // made before detail validation.
                                        if (wasSalesTransaction)
                                        {
                                            bll = new OrdenVentaBLL(login1);
                                            string urlTemplate = Server.MapPath("../Recursos/Plantillas/NotificacionOrdenVenta.xslt");
                                            if (isSuppCompanyImplementationSpotBuy)
                                            {
                                                wasSaved = bll.AddSalesOrderByPurchaseOrder(order, urlTemplate, Session["culture"].ToString(), false);
                                            }
                                        }

                                        string status = "Generar";
                                        string type = order.TipoOrden.Equals('C') ? "OC" : "OV";

                                        headers.Add(header);
                                    }
                                    else
                                    {
                                        // An existing order is updated in place using the IdOrden
                                        // found earlier; the RegisterUpdate message logged next is
                                        // excluded from the final error scan, so updates alone
                                        // still give OK.
                                        orderBLL.UpdatePurchaseOrder(order);
                                        if (wasSalesTransaction)
                                        {
                                            bll = new OrdenVentaBLL(login1);
                                            string urlTemplate = Server.MapPath("../Recursos/Plantillas/NotificacionOrdenVenta.xslt");
                                            if (isSuppCompanyImplementationSpotBuy)
                                            {
                                                wasSaved = bll.AddSalesOrderByPurchaseOrder(order, urlTemplate, Session["culture"].ToString(), false);
                                            }
                                        }
                                        logText = new System.Xml.Linq.XElement("LogText", Resources.LogMessages.RegisterUpdate);
                                        log.Add(logText);
                                        if (idExec > 0)
                                            WebServiceClass.RegisterLogWS_V1(login1, idExec, log2, Resources.LogMessages.RegisterUpdate);

                                        headers.Add(header);
                                        // noExist is set back to true so that the next header
                                        // starts on the insert path.
                                        noExist = true;
                                    }
                                }

                                // Detail lines returned by validation are written whatever the
                                // header's error state; each one is checked again for company
                                // implementation before InsertDetailPO.
                                if (lstOrdDet != null)
                                {
                                    foreach (var detail in lstOrdDet)
                                    {
                                        //verificar si esta implementada la compania
                                        EntidadBLL ddBLL = new EntidadBLL(login1);
                                        isCompanyImplemented = ddBLL.IsSuppCompanyImplemented(compNum);
                                        
                                        noExist = false;
                                        // -1 in IdPartesXOrdenCompra marks a line that does not
                                        // exist yet, so InsertDetailPO receives true and creates
                                        // it instead of updating it.
                                        if (detail.IdPartesXOrdenCompra == -1)
                                            noExist = true;

                                        // Every line is attached to the order id set by the
                                        // insert, the existing-order lookup or the earlier
                                        // validation.
                                        detail.IdOrden = order.IdOrden;

                                        // A NewPUM code is resolved to a measurement unit of the
                                        // line's company, and the same id is used for both IdUMP
                                        // and IdUMC.
                                        if (!string.IsNullOrEmpty(detail.NewPUM))
                                        {
                                            int ump = WebServiceValidation.ValidSAPMeasurementUnit(detail.IdCompania, detail.NewPUM);
                                            detail.IdUMP = ump;
                                            detail.IdUMC = ump;
                                            using (NewMeasurementUnit newMeasurementUnit = new NewMeasurementUnit())
                                            {
                                                newMeasurementUnit.IdPurchaseOrder = detail.IdOrden;
                                                newMeasurementUnit.Code = detail.NewPUM;
                                            }
                                        }                                            

                                        // Detail errors from InsertDetailPO also go into details
                                        // by reference, and the final scan reads them from there.
                                        orderDetBLL.InsertDetailPO(noExist, detail, order.IdProveedor, wasSalesTransaction, idExec, ref details, isSuppCompanyImplementationSpotBuy, isCompanyImplemented);

                                    }
                                }
                            }
                        }

                        // Any failed header gives LOG MESSAGES straight away; otherwise the
                        // collected LogText in details and then in headers is scanned.
                        if (bodysSupCompImpSpotBuy)
                        {
                            returnXml = new XElement("Result", "LOG MESSAGES");
                        }
                        else
                        {
                            // The first LogText that is not blank and not the RegisterUpdate
                            // message switches the Result to LOG MESSAGES. For example, details
                            // whose only messages are RegisterUpdate still give OK.
                            IEnumerable<XElement> node = from el in details.Descendants("LogText") select el;
                            foreach (var logItem in node)
                            {
                                XElement el = logItem;
                                if (!string.IsNullOrWhiteSpace(el.Value) && el.Value != Resources.LogMessages.RegisterUpdate)
                                {
                                    returnXml = new XElement("Result", "LOG MESSAGES");
                                    bodysSupCompImpSpotBuy = true;
                                    break;
                                }
                            }
                            IEnumerable<XElement> node2 = from el in headers.Descendants("LogText") select el;
                            foreach (var logItem in node2)
                            {
                                XElement el = logItem;
                                if (!string.IsNullOrWhiteSpace(el.Value) && el.Value != Resources.LogMessages.RegisterUpdate)
                                {
                                    returnXml = new XElement("Result", "LOG MESSAGES");
                                    bodysSupCompImpSpotBuy = true;
                                    break;
                                }
                            }
                            if (!bodysSupCompImpSpotBuy)
                            {
                                returnXml = new XElement("Result", "OK");
                            }
                        }

                        // The execution is marked finished only on the path where the XML passed
                        // validation.
                        if (idExec > 0)
                            WebServiceClass.FinishExecution(idExec);
                    }
                    else
                    {
                        returnXml = new XElement("Result", Resources.LogMessages.InvalidXML);
                    }
                }
                else
                {
                    returnXml = new XElement("Result", Resources.LogMessages.NotAuthorized);
                }

                // Headers and Details are attached only when they hold elements, so a rejected
                // login or an invalid document returns a Root with only a Result.
                if (headers.HasElements)
                {
                    root.Add(headers);
                }
                if (details.HasElements)
                {
                    root.Add(details);
                }
            }
            catch (Exception e)
            {
                // OnError handles the exception for this login and returns the text placed in
                // Result; an exception whose message is "XSD Exception" is reported as InvalidXML
                // instead.
                string msg = WebServiceClass.OnError(e, login1);
                if (e.Message == "XSD Exception")
                    returnXml = new XElement("Result", Resources.LogMessages.InvalidXML);
                else
                    returnXml = new XElement("Result", msg);
            }
            // The Result is always the last child of Root, after any Headers and Details.
            root.Add(returnXml);
            XMLResult.Add(root);
            xmlDo = XMLUtilities.ToXmlDocument(XMLResult);
            XmlDeclaration xmldecl;
            // The UTF-8 declaration is added in front of the converted document before it is
            // loaded and returned.
            xmldecl = xmlDo.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDo.PrependChild(xmldecl);
            // The schema is read into the DataSet before LoadXml so the response is mapped into
            // tables for the notification mail.
            dataTable.DataSet.ReadXmlSchema(Server.MapPath(".\\XSD\\PurchaseOrder.xsd"));
            dataTable.LoadXml(xmlDo.InnerXml);
            if (!error)
            {
                // Mail is sent only when the SendWebServiceNotification application setting is on;
                // a failure in sending is stored through ErrorLog.Insert and does not change the
                // response.
                if (SupplyTrack.Tools.ApplicationSettings.SendWebServiceNotification)
                {
                    try
                    {
                        WebServiceClass.SendNotification(dataTable, titleMail, subjectMail, bodyMail, mails);
                    }
                    catch (Exception ex) { SupplyTrack.Objects.ErrorLog.Insert(ex); }
                }
            }
            // Notified is called for every recorded execution, including those that ended in the
            // catch block.
            if (idExec > 0)
                WebServiceClass.Notified(idExec);

            // The XmlDocument is returned as the XmlNode result.
            return xmlDo;
        }
    }

}
