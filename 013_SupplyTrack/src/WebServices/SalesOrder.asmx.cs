/*
 * Takes a batch of sales orders as XML over SOAP, checks the caller's login and password,
 * validates the document against SalesOrder.xsd, and turns each Header element into an OrdenVenta.
 * Each header's company, customer, locations, seller, dates, currency, recipient, incoterm and
 * cost center are resolved through the BLL and WebServiceValidation helpers, and the order is
 * inserted or updated depending on whether its order number already exists. Detail lines are
 * handed to OrdenDetalleBLL, which reports into a shared Details element. Every validation problem
 * is written into the request's own Log element and, once a log header exists, into the
 * web-service log. The response echoes the processed headers and details plus a Result summary and
 * may also be emailed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using MELTEMEX.SupplyTrack.Clases;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using SupplyTrack.Events;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using Resources;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Document-literal with bare parameters means each method parameter travels as its own element
    /// directly under the SOAP body, not inside a wrapper element. Requests are dispatched by the
    /// SOAPAction header rather than by the body element name.
    /// </summary>
    [WebService(Namespace = "urn:brimelor:BELVIREL.WS.SalesOrder")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [SoapDocumentService(SoapBindingUse.Literal, SoapParameterStyle.Bare, RoutingStyle = SoapServiceRoutingStyle.SoapAction)]
    [System.ComponentModel.ToolboxItem(false)]
    public class SalesOrder : System.Web.Services.WebService
    {
        /// <summary>
        /// Exceptions raised while orders are processed are caught and turned into the Result text.
        /// Building the reply, loading it into the data document and sending notification happen
        /// after that try block, so failures there are not caught by it. The returned node is a
        /// whole XmlDocument whose root is Root, holding optional Headers and Details sections and
        /// always a final Result.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [SoapDocumentMethod("urn:brimelor:BELVIREL.WS", RequestNamespace = "urn:brimelor:BELVIREL.WS.DataTransfer", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        public XmlNode AddSalesOrders(XmlDocument xmlDoc, string login, string password, string mails)

        {
            // First holds the request converted to LINQ to XML, and is later replaced by the
            // response document built from result.
            XDocument xDoc = new XDocument();
            XmlDocument returnXML;

            // Used only to load the finished response against the XSD so it can be passed to the
            // notification mail.
            XmlDataDocument xmldatadoc = new XmlDataDocument();
            // Response root; the Headers, Details and Result elements are appended to it only at
            // the end.
            XElement result = new XElement("Root");
            // Collects every Header element after its Log child has been rewritten, whether the
            // header failed, was inserted or was updated.
            XElement headers = new XElement("Headers");
            // Passed by ref to the detail validation and insert calls, which add their own entries
            // and LogText messages to it.
            XElement details = new XElement("Details");
            // Final status element; ends up as OK, LOG MESSAGES, an invalid XML text, a
            // not-authorised text or an error message.
            XElement logstw = new XElement("Result");
            string subject = "Title";
            string body = "Subject";
            string bodyhtml = "Body";
            // Never set to true here, so the detail BLL calls always get false and the
            // notification step is always considered.
            bool isTest = false;
            bool isError = false;
            ParteModeloBLL parteModeloBLL;
            EntidadFinder finder;
            OrdenDetalleBLL ordenDetalleBLL;
            OrdenVentaBLL ordenVentaBLL;
            UserBLL userBLL;
            CauseBLL causeBLL;
            CostCenterBLL costcenterBLL;
            FacturaDetalle detail;
            FacturaDetalleFinder finderDetail;
            FacturaDetalleBLL detailBLL;
            IList<FacturaDetalle> listDetails;
            UbicacionBLL ubicacionBLL;
            CatalogoBLL catalogBLL;
            UbicacionFinder finderUbicacion;
            CatalogoBLL categoryBLL;
            // Scratch value reused by almost every lookup; the validation helpers signal "not
            // found" by returning -1 into it.
            int number = -1;
            int id = -1;
            string text = string.Empty;
            bool hasErrors = false;
            // Reset to true for each header; becomes false only when ValidSalesOrder finds an
            // existing order with the same number.
            bool isNew = true;
            // Set when any header fails; later also set when a non-trivial LogText message is
            // found, and it decides between OK and LOG MESSAGES.
            bool hasLogs = false;
            // Stays -1 until the log header is inserted; every RegisterLogWS_V1 call is guarded by
            // a check that it is positive.
            int logHeaderId = -1;
            string login2 = string.Empty;
            Petitioner petitioner = new Petitioner();
            PetitionerBLL petBLL;
            Catalogo start = null;
            Catalogo finish = null;
            Catalogo category = null;
            char type;
            string companyNumber;
            string locationNumber;
            IList<Catalogo> categories = new List<Catalogo>();
            IList<ParteModelo> parteModelos = new List<ParteModelo>();
            OrdenVenta items;
            IList<OrdenDetalle> detalles;
            OrdenDetalle ordenDetalle;
            OrdenDetalleFinder finder2;
            OrdenCompraBLL ordenCompraBLL = null;
            CatCurrencyBLL currencyBLL;
            CatMeasureUnitBLL measureUnitBLL;
            CatalogFinder finderMeasure = new CatalogFinder();
            IList<CatMeasureUnit> measureUnits;
            CostCenterXAccountXSubAccountBLL costCXAXSCBLL;
            string invoice;
            string po;
            string msg;

            // These three texts are used only by the notification email at the end.
            subject = Resources.LogMessages.Title + " Sales Orders";
            body = Resources.LogMessages.Subject + "Sales Orders";
            bodyhtml = Resources.LogMessages.Body;

            // Starting from an empty object means OnError receives that object, not null, if
            // GetLoginInfo itself throws.
            LoginInfo loginInfo = new LoginInfo();

            try
            {
                string id2;

                // A null result means the credentials were rejected and the call goes straight to
                // the not-authorised Result.
                loginInfo = WebServiceClass.GetLoginInfo(login, password);

                if (loginInfo != null)
                {
                    // Opens a log header for this call, keyed to the request path; its id ties
                    // together all later log entries, FinishExecution and Notified.
                    logHeaderId = WebServiceClass.InserLogWebService(loginInfo, HttpContext.Current.Request.Path);                    

                    UbicacionBLL localizacionBLL;
                    Ubicacion localizacion;

                    // Every BLL shares the same login info, so all lookups and writes run in the
                    // caller's context.
                    catalogBLL = new CatalogoBLL(loginInfo);
                    parteModeloBLL = new ParteModeloBLL(loginInfo);
                    ordenDetalleBLL = new OrdenDetalleBLL(loginInfo);
                    ordenVentaBLL = new OrdenVentaBLL(loginInfo);
                    userBLL = new UserBLL(loginInfo);
                    causeBLL = new CauseBLL(loginInfo);
                    costcenterBLL = new CostCenterBLL(loginInfo);
                    detailBLL = new FacturaDetalleBLL(loginInfo);
                    ubicacionBLL = new UbicacionBLL(loginInfo);
                    categoryBLL = new CatalogoBLL(loginInfo);
                    petBLL = new PetitionerBLL(loginInfo);
                    currencyBLL = new CatCurrencyBLL(loginInfo);
                    measureUnitBLL = new CatMeasureUnitBLL(loginInfo);
                    costCXAXSCBLL = new CostCenterXAccountXSubAccountBLL(loginInfo);
                    localizacionBLL = new UbicacionBLL(loginInfo);
                    localizacion = new Ubicacion();
                    SettingsBLL SettingsBLL = new SettingsBLL(loginInfo);
                    EntidadBLL CompaniaBLL = new EntidadBLL(loginInfo);

                    // The schema path is resolved relative to the service folder. A document that
                    // fails this check processes no header and gets the invalid XML Result.
                    if (XMLUtilities.ValidateXML(Server.MapPath(".\\XSD\\SalesOrder.xsd"), xmlDoc))
                    {
                        bool isOnline = false;
                        // XmlNodeReader streams the incoming DOM into an XDocument so the rest of
                        // the method can use LINQ to XML.
                        xDoc = XDocument.Load(new XmlNodeReader(xmlDoc));

                        XElement doc = xDoc.Element("Root");

                        XElement xheaders = doc.Element("Headers");
                        // With no Headers element, or an empty one, nothing is processed; headers
                        // and details stay empty, and the Result comes out OK.
                        if (xheaders != null && xheaders.HasElements)
                        {
                            var header = from p in xheaders.Elements("Header")
                                         select p;

                            // Each header is handled on its own; a failure in one header's fields
                            // only marks that header, but an exception anywhere ends the whole
                            // batch in the catch block.
                            foreach (XElement l in header)
                            {
                                items = new OrdenVenta();

                                // Clearing the Log element means the reply carries only messages
                                // from this run. A Header without a Log child makes RemoveNodes
                                // throw, which aborts the batch.
                                XElement logtr = l.Element("Log");
                                logtr.RemoveNodes();

                                // Both flags must be reset here because they carry over from the
                                // previous header.
                                hasErrors = false;
                                isNew = true;

                                XNode node = l;
                                // A standalone copy of the header, attached to each web-service
                                // log entry for this header.
                                XmlNode requestNode = XMLUtilities.ToXmlDocument(node);

                                // Taken as sent, unlike the customer, customer location and order
                                // numbers, which are first run through cleanCharByLeft with '0'.
                                items.CompanyLocationNumber = l.Element("CompanyLocationNumber").Value;

                                companyNumber = l.Element("CompanyLocationDescription").Value;

                                // Looks the location up by its number with type "C"; IdUbicacion
                                // of -1 marks it as not found.
                                localizacion = localizacionBLL.SelectObjLocationByNumber(items.CompanyLocationNumber, "C");
                                number = localizacion.IdUbicacion;
                                
                                if (number == -1)
                                {
                                    hasErrors = true;
                                    XElement error = new XElement("LogText",
                                        Resources.LogMessages.InvalidLocation + ": CompanyLocationNumber");
                                    logtr.Add(error);

                                    if ( logHeaderId > 0 ) WebServiceClass.RegisterLogWS_V1(loginInfo, logHeaderId, requestNode, Resources.LogMessages.InvalidLocation + ": CompanyLocationNumber");
                                }
                                else
                                {
                                    items.IdUbicacionCompania = number;
                                }

                                // The company comes from the same location record. An invalid
                                // company skips every remaining header field, while an invalid
                                // location alone only marks the error and continues.
                                number = localizacion.IdEntidad;
                                if (number == -1)
                                {
                                    hasErrors = true;
                                    XElement error = new XElement("LogText",
                                     Resources.LogMessages.InvalidCompany);
                                    logtr.Add(error);

                                    if (logHeaderId > 0) WebServiceClass.RegisterLogWS_V1(loginInfo, logHeaderId, requestNode, Resources.LogMessages.InvalidCompany);
                                }
                                else
                                {
                                    items.IdCompania = number;

                                    // The cleaned customer number is kept in id2 and reused later
                                    // in the Observaciones text.
                                    id2 = WebServiceValidation.cleanCharByLeft(l.Element("CustomerNumber").Value, '0');

                                    // Resolves the customer as a child entity of the company with
                                    // kind 'L'; -1 means it does not belong to this company.
                                    number = WebServiceValidation.ValidChildEntity(items.IdCompania, id2, 'L');
                                    if (number == -1)
                                    {
                                        hasErrors = true;
                                        XElement error = new XElement("LogText",
                                         Resources.LogMessages.InvalidClient + " " + id2);
                                        logtr.Add(error);

                                        if ( logHeaderId > 0 ) WebServiceClass.RegisterLogWS_V1(loginInfo, logHeaderId, requestNode, Resources.LogMessages.InvalidClient + " " + id2);
                                    }
                                    else
                                    {
                                        // Customer Location Number
                                        string CustomerLocationNumber = "";
                                        CustomerLocationNumber = WebServiceValidation.cleanCharByLeft(l.Element("CustomerLocationNumber").Value, '0');
                                        items.CustomerLocationNumber = CustomerLocationNumber;
                                        items.IdProveedor = number;
                                        // The customer location is checked against the customer
                                        // just resolved, so this step runs only after the customer
                                        // is known.
                                        number = WebServiceValidation.ValidLocation(items.IdProveedor, CustomerLocationNumber, string.Empty);

                                        if (number == -1)
                                        {
                                            hasErrors = true;
                                            XElement error = new XElement("LogText",
                                                Resources.LogMessages.InvalidLocation + ":" + Resources.LogMessages.ClientLocation + " " + CustomerLocationNumber);
                                            logtr.Add(error);

                                            if (logHeaderId > 0) WebServiceClass.RegisterLogWS_V1(loginInfo, logHeaderId, requestNode, Resources.LogMessages.InvalidLocation + ":" + Resources.LogMessages.ClientLocation + " " + CustomerLocationNumber);
                                        }
                                        else
                                        {
                                            items.IdUbicacionProveedor = number;

                                            //"OrderNumber".
                                            text = l.Element("OrderNumber").Value;
                                            // The cleaned number is both stored on the order and
                                            // used for the existence check below.
                                            items.NumeroOrden = WebServiceValidation.cleanCharByLeft(text, '0');

                                            // A match switches this header to the update path and
                                            // gives the order the existing id, so detail lines
                                            // attach to that order.
                                            number = WebServiceValidation.ValidSalesOrder(items.IdCompania, 0, items.NumeroOrden);
                                            if (number != -1)
                                            {
                                                isNew = false;
                                                items.IdOrden = number;
                                            }
                                        }
                                    }

                                    //"SellerUserName".
                                    items.Vendedor = l.Element("SellerUserName").Value;
                                    // An empty SellerUserName leaves Login unset and skips user
                                    // handling.
                                    if (items.Vendedor.Length > 0)
                                    {
                                        // An empty return means no user with that login exists, so
                                        // a new one is created using the DefaultEmailUserSAP
                                        // setting as its email.
                                        login2 = WebServiceValidation.ValidUserLogin(items.Vendedor);

                                        UserBLL userBLL2 = new UserBLL(loginInfo);

                                        if (login2.Length == 0) {
                                            string defaultEmailUserSAP = new SettingsBLL(loginInfo).SelectColumnValueFromSettinsByColumnNameString("DefaultEmailUserSAP").StringResult;
                                            string generatedUsr = userBLL2.createUser(defaultEmailUserSAP, items.Vendedor, items.IdCompania, false, true, "");
                                            items.Login = generatedUsr;
                                        }
                                        else
                                        {
                                            IList<User> users = new List<User>();

                                            var userFinder = new UserFinder();
                                            userFinder.Login = login2;
                                            userFinder.IdEntidad = items.IdCompania;

                                            users = userBLL2.Select(userFinder);

                                            // The login exists but has no link to this company, so
                                            // a user-by-entity link is inserted before the login
                                            // is used.
                                            if (users.Count == 0)
                                                MELTEMEX.SupplyTrack.Clases.clsAcceso.InsertaUsuarioXEntidadExist(SupplyTrack.Tools.ApplicationSettings.ConnectionString, login2, items.IdCompania);

                                            items.Login = login2;
                                        }
                                    }

                                    //"EndDate".
                                    var supplierEndDate = l.Element("EndDate").Value;
                                    // That exact string is the one value mapped to a null end
                                    // date. Any other text goes through DateTime.Parse, which uses
                                    // the server culture and throws on bad input, ending the batch
                                    // in the catch block.
                                    if (supplierEndDate == "1967-08-13") items.FechaFinal = null; else items.FechaFinal = DateTime.Parse(supplierEndDate);

                                    //"CreationDate".
                                    items.FechaCreacion = DateTime.Parse(l.Element("CreationDate").Value);

                                    //"DeliveryDate".
                                    var supplierDeliveryDate = l.Element("DeliveryDate").Value;
                                    // The same string here means "no delivery date", replaced by
                                    // the last day of the current year on the server clock.
                                    if (supplierDeliveryDate == "1967-08-13")
                                    {
                                        string year = DateTime.Now.Year.ToString();
                                        items.FechaEntrega = DateTime.Parse(year + "-12-31");
                                    }
                                    else
                                    {
                                        items.FechaEntrega = DateTime.Parse(supplierDeliveryDate);
                                    }

                                    //"Currency".
                                    items.Moneda = l.Element("Currency").Value;
                                    // Currency is looked up in catalog domain 2 by name and
                                    // description; a missing match is the only catalog miss in
                                    // this header that is reported as an error.
                                    finish = WebServiceValidation.validCatalog(new Catalogo() { IdDominio = 2, Name = items.Moneda, Description = items.Moneda });
                                    if (finish != null)
                                    {
                                        items.IdMoneda = finish.IdCatalogo;
                                    }
                                    else
                                    {
                                        hasErrors = true;
                                        XElement error = new XElement("LogText",
                                            Resources.LogMessages.CurrencyNotFound);
                                        logtr.Add(error);

                                        if (logHeaderId > 0) WebServiceClass.RegisterLogWS_V1(loginInfo, logHeaderId, requestNode, Resources.LogMessages.CurrencyNotFound);
                                    }

                                    //"PaymentType".
                                    items.FormaPago = l.Element("PaymentType").Value;
                                    // Payment type is optional, and a value with no catalog match
                                    // in domain 7 leaves IdFormaPago unset without any log
                                    // message.
                                    if (items.FormaPago.Length > 0)
                                    {
                                        category = new Catalogo();
                                        category.Name = items.FormaPago;
                                        category.Description = items.FormaPago;
                                        category.IdDominio = 7;
                                        finish = WebServiceValidation.validCatalog(category);
                                        if (finish != null)
                                        {
                                            items.IdFormaPago = finish.IdCatalogo;
                                        }
                                    }

                                    // Only the first character is used; an empty value makes the
                                    // index throw, which ends the batch in the catch block.
                                    type = l.Element("TypeOfRecipient").Value[0];
                                    companyNumber = l.Element("RecipientCompanyNumber").Value;
                                    locationNumber = l.Element("RecipientLocationNumber").Value;
                                    var finderCategory = new CatalogoFinder();
                                    // Catalog domain 26 is searched with StringVar1 set to that
                                    // character; no rows means the recipient type is rejected.
                                    finderCategory.IdDominio = 26;
                                    finderCategory.StringVar1 = type.ToString();
                                    categories = categoryBLL.Select(finderCategory);

                                    if (categories.Count == 0)
                                    {
                                        hasErrors = true;
                                        XElement error = new XElement("LogText", Resources.LogMessages.InvalidTypeOfRecipient);
                                        logtr.Add(error);

                                        if (logHeaderId > 0) WebServiceClass.RegisterLogWS_V1(loginInfo, logHeaderId, requestNode, Resources.LogMessages.InvalidTypeOfRecipient);
                                    }
                                    else
                                    {
                                        // For 'C' the recipient is the ordering company itself;
                                        // any other type is resolved as a child entity of that
                                        // company.
                                        if (type == 'C') number = items.IdCompania;
                                        else {
                                            number = WebServiceValidation.ValidChildEntity(items.IdCompania, companyNumber, type);
                                        }

                                        // If the recipient entity or its location is not found,
                                        // IdUbicacion simply stays unset and no error is logged.
                                        // When several locations match, the first one is taken.
                                        if (number >= 0)
                                        {
                                            finderUbicacion = new UbicacionFinder();
                                            finderUbicacion.NumeroCompania = companyNumber;
                                            finderUbicacion.NumeroUbicacion = locationNumber;
                                            finderUbicacion.IdEntidad = number;
                                            IList<Ubicacion> ubicacions = ubicacionBLL.SelectLocationOfCompany(finderUbicacion);
                                            if (ubicacions.Count > 0)
                                            {
                                                items.IdUbicacion = ubicacions[0].IdUbicacion;
                                            }
                                        }
                                    }

                                    //"Incoterm".
                                    items.Incoterm = l.Element("Incoterm").Value;

                                    // Incoterm is matched in catalog domain 8; an unmatched value
                                    // leaves IdIncoterm unset with no error.
                                    category = new Catalogo();
                                    category.Name = items.Incoterm;
                                    category.Description = items.Incoterm;
                                    category.IdDominio = 8;
                                    finish = WebServiceValidation.validCatalog(category);
                                    if (finish != null)
                                    {
                                        items.IdIncoterm = finish.IdCatalogo;
                                    }

                                    //"Observaciones".
                                    Settings CompanySettings = SettingsBLL.SelectCompany(items.IdCompania);

                                    // When the company has a default customer order entity, the
                                    // customer sent in the XML is replaced by that entity. Before
                                    // that, the original customer's number, name, address, city
                                    // and country are saved into Observaciones.
                                    if(CompanySettings != null && CompanySettings.IdDefaultCustomerOrder > 0)
                                    {
                                        Entidad SupplyEntity = CompaniaBLL.Select(items.IdProveedor);

                                        string logObservaciones = Resources.SupplyTrack.Customer + ": " + id2;
                                        //Se concatena la siguiente información a los comentarios del pedido de venta para que se muestre 
                                        //la información del pedido de compra generado y poder identificarlo cuando se genere la factura
                                        //del pedido de venta con el CAS antes de que lleguen los datos por interfaz.
                                        if (SupplyEntity != null)
                                        {
                                            logObservaciones += " / " + SupplyEntity.RazonSocial + " / " + SupplyEntity.Dir1 + "\n";
                                            // City and country ids are turned into names with a
                                            // catalog Select by id, and each name is appended with
                                            // slashes as separators.
                                            logObservaciones += categoryBLL.Select(SupplyEntity.IdCiudad).Name + " / ";
                                            logObservaciones += "/ " + categoryBLL.Select(SupplyEntity.IdPais).Name;
                                        }
                                        items.Observaciones = logObservaciones;

                                        // The default entity's own number serves as both its
                                        // supplier number and its location number.
                                        SupplyEntity = CompaniaBLL.Select(CompanySettings.IdDefaultCustomerOrder);
                                        items.SupplierNumber = SupplyEntity.NumeroEntidad;
                                        items.CustomerLocationNumber = SupplyEntity.NumeroEntidad;
                                        items.IdProveedor = SupplyEntity.IdEntidad;
                                        // The location must be checked again because the customer
                                        // was replaced; the earlier IdUbicacionProveedor is
                                        // overwritten only if this check succeeds.
                                        number = WebServiceValidation.ValidLocation(items.IdProveedor, items.CustomerLocationNumber, string.Empty);

                                        if (number == -1)
                                        {
                                            hasErrors = true;
                                            XElement error = new XElement("LogText", Resources.LogMessages.InvalidLocationSupplier + ": " + items.CustomerLocationNumber);
                                            logtr.Add(error);
                                            if (logHeaderId > 0) WebServiceClass.RegisterLogWS_V1(loginInfo, logHeaderId, requestNode, Resources.LogMessages.InvalidLocationSupplier + ": " + items.CustomerLocationNumber);
                                        }
                                        else
                                        {
                                            items.IdUbicacionProveedor = number;
                                        }
                                    }
                                    
                                    //"Comments".
                                    var xcomments = l.Element("Comments");
                                    // Comments is optional; when it is absent, the order's
                                    // Comments keeps its default.
                                    if (xcomments!= null)
                                    {
                                        items.Comments = xcomments.Value;
                                    }

                                    //"Type".
                                    items.Tipo = l.Element("Type").Value == "Open" ? "A" : "C";

                                    string classification = l.Element("Classification").Value;
                                    // Only "M" marks the order as not a service; any other
                                    // classification makes it a service order.
                                    if (classification == "M")
                                    {                                        
                                        items.Service = false;
                                    }
                                    else
                                    {
                                        items.Service = true;
                                    }

                                    // bool.Parse accepts only true or false, ignoring case and
                                    // surrounding spaces; anything else throws and ends the batch
                                    // in the catch block.
                                    items.Activo = bool.Parse(l.Element("Active").Value);

                                    string costCenterNumber = "";
                                    var xCostCenterNumber = l.Element("CostCenterNumber");
                                    if (xCostCenterNumber != null)
                                    {
                                        costCenterNumber = xCostCenterNumber.Value;
                                    }

                                    // A missing or empty CostCenterNumber is stored as -1, meaning
                                    // no cost center.
                                    if (costCenterNumber == string.Empty)
                                    {
                                        items.IdCostCenter = -1;
                                    }

                                    else
                                    {

                                        number = WebServiceValidation.ValidCostCenter(items.IdCompania, costCenterNumber);
                                        if (number == -1)
                                        {
                                            // When UsingCostCenterWS is off, an unknown cost
                                            // center is created on the fly, using its number as
                                            // its description. When it is on, the unknown number
                                            // is reported as an error instead.
                                            if (!new SettingsBLL(loginInfo).SelectColumnValueFromSettinsByColumnNameBool("UsingCostCenterWS").BoolResult)
                                            {
                                                CostCenter costCenter = new CostCenter();
                                                costCenter.IdCompany = items.IdCompania;
                                                costCenter.Description = costCenterNumber;
                                                costCenter.CostCenterNumber = costCenterNumber;
                                                items.IdCostCenter = costcenterBLL.Insert(costCenter);
                                            }
                                            else
                                            {
                                                hasErrors = true;
                                                XElement error = new XElement("LogText", Resources.LogMessages.InvalidCostCenter + ": " + costCenterNumber);
                                                logtr.Add(error);

                                                if (logHeaderId > 0) WebServiceClass.RegisterLogWS_V1(loginInfo, logHeaderId, requestNode, Resources.LogMessages.InvalidCostCenter + ": " + costCenterNumber);
                                            }
                                        }
                                        else
                                        {
                                            items.IdCostCenter = number;
                                        }
                                    }

                                }

                                // Runs for every header, including ones that already failed, and
                                // is given the whole document's Details element, the order number
                                // text, the Active flag and isTest. A null return marks this
                                // header as failed.
                                detalles = ordenDetalleBLL.ValidXMLOrderDetailSO(doc.Element("Details"), logHeaderId, ref details, text, items.Activo, isTest);
                                if (detalles == null) hasErrors = true;

                                // Three outcomes: a failed header is only echoed, a new order is
                                // inserted, and an existing order is updated.
                                if (hasErrors)
                                {
                                    // The failed header is returned with its Log messages, and
                                    // hasLogs forces the Result to LOG MESSAGES.
                                    headers.Add(l);
                                    hasLogs = true;
                                }
                                else if (isNew)
                                {
                                    // The new id is copied onto the order so the detail lines
                                    // below are linked to it.
                                    id = ordenVentaBLL.InsertSalesOrder(items);
                                    items.IdOrden = id;
                                    string logAction = "Generar";
                                    string logModule = items.TipoOrden.Equals('C') ? "OC" : "OV";

                                    headers.Add(l);
                                }
                                else
                                {
                                    // The RegisterUpdate message added to the Log is skipped later
                                    // when the Result is decided, so an update alone still ends as
                                    // OK.
                                    ordenVentaBLL.UpdateSalesOrder(items);

                                    XElement error = new XElement("LogText",
                                        Resources.LogMessages.RegisterUpdate);
                                    logtr.Add(error);

                                    if (logHeaderId > 0) WebServiceClass.RegisterLogWS_V1(loginInfo, logHeaderId, requestNode, Resources.LogMessages.RegisterUpdate);

                                    headers.Add(l);
                                    isNew = true;
                                    id = items.IdOrden;
                                    string logAction = "Modificar";
                                    string logModule = items.TipoOrden.Equals('C') ? "OC" : "OV";
                                }
                                
                                // Runs whenever validation returned a list. A line whose
                                // IdPartesXOrdenCompra is -1 is inserted as new; any other value
                                // means the line already exists.
                                if (detalles != null)
                                {
                                    foreach (OrdenDetalle ordenDetalle2 in detalles)
                                    {
                                        isNew = false;
                                        if (ordenDetalle2.IdPartesXOrdenCompra == -1) isNew = true;

                                        // Every line is tied to the header's order id as set by
                                        // the insert or update above.
                                        ordenDetalle2.IdOrden = items.IdOrden;

                                        if(!String.IsNullOrEmpty(ordenDetalle2.NewPUM))
                                        {
                                            // A new purchase unit code is resolved into a unit id,
                                            // and that same id is used for both IdUMP and IdUMC.
                                            number = WebServiceValidation.ValidSAPMeasurementUnit(ordenDetalle2.IdCompania, ordenDetalle2.NewPUM);
                                            ordenDetalle2.IdUMP = number;
                                            ordenDetalle2.IdUMC = number;

                                            // The event object gets the order id and unit code and
                                            // is disposed when the using block ends.
                                            using (NewMeasurementUnit _event = new NewMeasurementUnit())
                                            {
                                                _event.IdPurchaseOrder = ordenDetalle2.IdOrden;
                                                _event.Code = ordenDetalle2.NewPUM;
                                            }
                                        }

                                        // Saves the line against the customer resolved for this
                                        // header; any messages are added to the shared details
                                        // element through the ref argument.
                                        ordenDetalleBLL.InsertDetailSO(isNew, ordenDetalle2, items.IdProveedor, logHeaderId, ref details, isTest);
                                    }
                                }
                            }
                        }

                        // Decides the Result. Any failed header gives LOG MESSAGES. Otherwise the
                        // LogText entries in details and then in headers are scanned, ignoring
                        // blank ones and the RegisterUpdate text; the first real message gives LOG
                        // MESSAGES. For example, one updated header with no detail messages leaves
                        // only RegisterUpdate, so the Result is OK.
                        if (hasLogs)
                        {
                            logstw = new XElement("Result", "LOG MESSAGES");
                        }
                        else
                        {
                            var logsElements = from el in details.Descendants("LogText")
                                               select el;
                            foreach (var el in logsElements)
                            {
                                XElement xlog = el;
                                if (!String.IsNullOrWhiteSpace(xlog.Value) && xlog.Value != Resources.LogMessages.RegisterUpdate)
                                {
                                    logstw = new XElement("Result", "LOG MESSAGES");
                                    hasLogs = true;
                                    break;
                                }
                            }

                            var headerElements = from el in headers.Descendants("LogText")
                                                 select el;
                            foreach (var el in headerElements)
                            {
                                XElement xlog = el;
                                if (!String.IsNullOrWhiteSpace(xlog.Value) && xlog.Value != Resources.LogMessages.RegisterUpdate)
                                {
                                    logstw = new XElement("Result", "LOG MESSAGES");
                                    hasLogs = true;
                                    break;
                                }
                            }

                            if (hasLogs == false)
                            {
                                logstw = new XElement("Result", "OK");
                            }
                        }

                        // Marks the logged run as finished; this happens only on the valid XML
                        // path.
                        if (logHeaderId > 0) SupplyTrack.Objects.WebServiceClass.FinishExecution(logHeaderId);
                    }
                    else
                    {
                        logstw = new XElement("Result", Resources.LogMessages.InvalidXML);
                    }
                }
                else
                {
                    logstw = new XElement("Result", Resources.LogMessages.NotAuthorized);
                }

                // Only non-empty sections are added, so a rejected login or invalid document
                // returns a Root holding just Result.
                if (headers.HasElements)
                {
                    result.Add(headers);
                }
                if (details.HasElements)
                {
                    result.Add(details);
                }

            }
            catch (Exception ex)
            {
                // OnError records the exception and returns its message text. An exception whose
                // message is exactly "XSD Exception" is reported as invalid XML. Headers already
                // handled are not echoed, because the sections are appended only inside the try
                // block.
                msg = SupplyTrack.Objects.WebServiceClass.OnError(ex, loginInfo);
                if (ex.Message == "XSD Exception") logstw = new XElement("Result", Resources.LogMessages.InvalidXML);
                else logstw = new XElement("Result", msg);
            }

            // Result is appended last, so it always follows Headers and Details in the reply.
            result.Add(logstw);
            xDoc = new XDocument(result);

            // The reply is converted back to an XmlDocument, and a version 1.0 UTF-8 declaration
            // is placed before its root.
            returnXML = XMLUtilities.ToXmlDocument(xDoc);
            XmlDeclaration xmldecl;
            xmldecl = returnXML.CreateXmlDeclaration("1.0", "UTF-8", null);
            returnXML.PrependChild(xmldecl);

            // The DataSet schema has to be loaded before LoadXml so the reply's elements map into
            // the schema's tables for the notification.
            xmldatadoc.DataSet.ReadXmlSchema(Server.MapPath(".\\XSD\\SalesOrder.xsd"));
            xmldatadoc.LoadXml(returnXML.InnerXml);

            // isTest is always false here, so whether mail is sent depends only on the
            // SendWebServiceNotification setting.
            if (!isTest)
            {
                if (SupplyTrack.Tools.ApplicationSettings.SendWebServiceNotification)
                {
                    try
                    {
                        // A mail failure is written to the error log and swallowed, so the caller
                        // still gets its response.
                        WebServiceClass.SendNotification(xmldatadoc, body, subject, bodyhtml, mails);
                    }
                    catch (Exception x)
                    {
                        ErrorLog.Insert(x);
                    }
                }
            }

            // Marks the log header as notified; this runs whether or not a mail was actually sent.
            if ( logHeaderId > 0 ) SupplyTrack.Objects.WebServiceClass.Notified(logHeaderId);
            return returnXML;
        }
    }
}
