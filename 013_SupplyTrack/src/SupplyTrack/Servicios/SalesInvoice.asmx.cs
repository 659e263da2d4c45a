using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI.WebControls;
using System.Xml;
using System.Xml.Linq;
using SupplyTrack.BLL;
using SupplyTrack.InventoryEngine;
using SupplyTrack.Objects;
using System.Data.SqlClient;
using SupplyTrack.Exceptions;
using Express = SupplyTrack.Objects.SyncWindow.Express;
using SupplyTrack.DAL;
using System.IO;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Published as a document/literal SOAP service with bare parameters, dispatched by SOAPAction.
    /// ASP.NET creates a new instance of an ASMX service class for each request, so the instance
    /// fields below start from their initializers on every call.
    /// </summary>
    [WebService(Namespace = "urn:brimelor:BELVIREL.WS.SalesInvoice")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Services.Protocols.SoapDocumentService(System.Web.Services.Description.SoapBindingUse.Literal, System.Web.Services.Protocols.SoapParameterStyle.Bare, RoutingStyle = System.Web.Services.Protocols.SoapServiceRoutingStyle.SoapAction)]
    [ToolboxItem(false)]
    public class SalesInvoice : System.Web.Services.WebService
    {

        /// <summary>
        /// Replaced by the result of GetLoginInfo at the start of each call and passed to every BLL
        /// constructor. ValidatePrice and SendNotification(int, ref XDocument) overwrite its
        /// IdCompany with the IdCompany field, so BLL objects created after those calls see that
        /// company.
        /// </summary>
        private LoginInfo objLoginInfo = new LoginInfo();
        private bool bandLog = false;
        private bool bandError = false;
        private bool ok = true;
        /// <summary>
        /// Issuing company, set in AddSalesInvoices from the entity of the Emisor location and used
        /// as the company filter for client, part, order-detail and settings lookups. In the
        /// CreateInvoice intercompany branch for a company that is not implemented, it is
        /// reassigned to the receiving company. That changes the scope of every lookup made later
        /// in the same request.
        /// </summary>
        private int IdCompany = 0;
        /// <summary>
        /// Receiving company for intercompany invoices, assigned only in that same CreateInvoice
        /// branch and otherwise left at 0. LinkItemsSItoSO uses it instead of IdCompany when its
        /// SoloCompra argument is true.
        /// </summary>
        private int IdCompanyCompra = 0;
        /// <summary>
        /// Id of the web-service log entry created after a successful login. AddLogText registers
        /// every Log element under it, and ReturnXmlWithResult closes it with FinishExecution. When
        /// login fails it is never assigned and stays 0, and ReturnXmlWithResult skips
        /// FinishExecution for that not-authorized result.
        /// </summary>
        private int idLogWebService;

        /// <summary>
        /// Namespace in LINQ to XML expanded-name form, braces included, so concatenating it with a
        /// local name, as in Namespace + "Emisor", yields the XName of an element in the invoice
        /// namespace. Every lookup into the incoming invoice depends on it. The Root, Log, LogText
        /// and Result elements this class creates carry no namespace.
        /// </summary>
        private string Namespace = "{http://www.sat.gob.mx/cfd/2}";
        /// <summary>
        /// Mail title, subject and body defaults. AddSalesInvoices replaces all three from
        /// resources on every call, before anything can send a notification.
        /// </summary>
        private string Title = "Title";
        private string Subject = "Subject";
        private string Body = "Body";
        /// <summary>
        /// Set to true when InsertDetailsCFD finds that every Concepto maps to a service part.
        /// InsertCFDITemp then flags the CFD header as a service invoice, and SendNotification(int,
        /// ref XDocument) switches to the service attachment name. AddSalesInvoices resets it to
        /// false at the start. InsertInvoiceDetails declares a local of the same name that hides
        /// this field.
        /// </summary>
        private bool bandServices = false;
        /// <summary>
        /// Root element of the incoming invoice, set in AddSalesInvoices. FillDetailAttributes
        /// reads this field rather than a parameter for the Ordenes, Emisor and Receptor data, so
        /// it must be assigned before any detail is built.
        /// </summary>
        private XElement Comprobante;
        /// <summary>
        /// Recipient list handed to the log notification sent by SendNotification(XDocument).
        /// </summary>
        private string Mails;
        private int idInvoiceCFDI;
		/// <summary>
		/// Company of the authenticated login, -1 until GetLoginInfo succeeds. getSettingsObject
		/// filters Settings rows by it, so this value is separate from IdCompany, which comes from
		/// the invoice Emisor.
		/// </summary>
		protected int g_idCompany = -1;
        /// <summary>
        /// Invoice id used for the detail rows, the discharge and the notification. CreateInvoice
        /// sets it either to an existing invoice with the same company, client and number, or to
        /// the id returned by the insert. In the intercompany branch it is left unchanged, while
        /// ObjFacturaVenta.IdFactura takes the purchase invoice id.
        /// </summary>
        private int idFacturaInsertada;
        /// <summary>
        /// Returns one of three shapes. Early failures (not authorized, invalid XML, company not
        /// found) go through ReturnXmlWithResult, which adds a Result element, may e-mail the log
        /// and closes the log entry. Any unhandled exception becomes the document built by
        /// WebServiceClass.XMLResult from OnError. Otherwise the accumulated log is returned as it
        /// stands. When the invoice has no Addenda, or an Addenda without Ordenes, nothing is
        /// recorded and the returned Root has no Result element.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [System.Web.Services.Protocols.SoapDocumentMethod("urn:brimelor:BELVIREL.WS", RequestNamespace = "urn:brimelor:BELVIREL.WS.DataTransfer", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public XmlDocument AddSalesInvoices(XmlDocument xmlDoc, string login, string password, string mails)
        {
            //Result
            XmlDocument result = new XmlDocument();
            // The helpers append Log and Result elements to this root. CreateInvoice receives it
            // by ref so its additions reach the response.
            XDocument LogDocument = new XDocument(new XElement("Root"));
            bool Validated = false;
            bandServices = false;
            Mails = mails;
            // Set fresh on each call; SendNotification(XDocument) later inserts the settings
            // prefix in front of Subject.
            Title = Resources.LogMessages.Title + " Sales Invoice";
            Subject = Resources.LogMessages.Subject + " Sales Invoice";
            Body = Resources.LogMessages.Body;
            String MsgError;
            try
            {
                // Credentials are resolved first. A null result takes the not-authorized branch at
                // the end, which returns without creating a log entry.
                objLoginInfo = WebServiceClass.GetLoginInfo(login, password);
                if (objLoginInfo != null)
                {
                    g_idCompany = objLoginInfo.IdCompany;
                    // The log entry is opened before validation, so every later failure, an
                    // invalid document included, is recorded under idLogWebService and closed by
                    // ReturnXmlWithResult.
                    idLogWebService = WebServiceClass.InserLogWebService(objLoginInfo, HttpContext.Current.Request.Path);
                    try
                    {
                        // Validates against the XSD under ~/Servicios/XSD. An exception during
                        // validation is answered like a failed validation, with the exception
                        // message appended to the invalid-XML text.
                        Validated = MELTEMEX.SupplyTrack.Clases.XMLUtilities.ValidateXML(Server.MapPath("~/Servicios/XSD/SalesInvoice.xsd"), xmlDoc);
                        if (!Validated)
                            return ReturnXmlWithResult(LogDocument, Resources.LogMessages.InvalidXML, idLogWebService);
                    }
                    catch (Exception exValidation)
                    {
                        return ReturnXmlWithResult(LogDocument, Resources.LogMessages.InvalidXML + exValidation.Message, idLogWebService);
                    }
                    // Always true at this point, because a false result has already returned
                    // above.
                    if (Validated)
                    {
                        // Converts the DOM document to LINQ to XML through an XmlNodeReader, so
                        // the rest of the code can navigate it with XName lookups.
                        XDocument XMLInvoice = XDocument.Load(new XmlNodeReader(xmlDoc));
                        InvoiceCFDBLL objInvoiceCFDIBLL = new InvoiceCFDBLL(objLoginInfo);

                        Comprobante = XMLInvoice.Root;
                        EntidadBLL EntidadBLL = new EntidadBLL(objLoginInfo);
                        EntidadFinder EntidadFinder = new EntidadFinder();
                        EntidadFinder.Tipo = 'C';
                        UbicacionBLL ubicacionBLL = new UbicacionBLL(objLoginInfo);
                        Ubicacion ubicacion = new Ubicacion();
                        // The company code is the Emisor nombre attribute passed through
                        // cleanCharByLeft with '0', the same treatment every entity and order
                        // number gets below. A missing Emisor element or nombre attribute throws
                        // NullReferenceException, which the outer catch turns into an error
                        // result.
                        String sCompanyCode = WebServiceValidation.cleanCharByLeft(Comprobante.Element(Namespace + "Emisor").Attribute("nombre").Value, '0');
                        // Searches locations of type "C" by that number; an IdEntidad of -1 is
                        // treated as company not found.
                        ubicacion = ubicacionBLL.SelectObjLocationByNumber(sCompanyCode, "C");
                        if (ubicacion.IdEntidad == -1)
                            return ReturnXmlWithResult(LogDocument, Resources.Errors.MSG_CompanyNotFound, idLogWebService);
                        // From here on, IdCompany scopes every lookup made in the helpers.
                        IdCompany = ubicacion.IdEntidad;
                        // Only an Addenda holding at least one Ordenes element leads to creation
                        // or cancellation. Every helper below assumes the Addenda exists.
                        XElement addenda = Comprobante.Element(Namespace + "Addenda");
                        if (addenda != null)
                        {
                            IEnumerable<XElement> OrdenInvoice = addenda.Elements(Namespace + "Ordenes");
                            if (OrdenInvoice.Count() > 0)
                            {
                                FacturaVentaBLL facturaVentaBLL = new FacturaVentaBLL(objLoginInfo);
                                // ValidInvoiceCancel chooses the path: false creates the invoice,
                                // true hands the whole document to SalesInvoiceCancel.
                                if (!facturaVentaBLL.ValidInvoiceCancel(Comprobante))
                                {
                                    // When CreateInvoice returns false it has already written its
                                    // own Result messages, so OK is added only on success.
                                    bool a = CreateInvoice(Comprobante, ref LogDocument, true);
                                    if (a)
                                    {
                                        LogDocument = AddResultText(LogDocument, "OK");
                                    }
                                }
                                else
                                {
                                    // SalesInvoiceCancel returns log XML. A non-empty value is
                                    // copied into a Log element and marked LOG MESSAGES; an empty
                                    // one counts as success.
                                    string xml_log = facturaVentaBLL.SalesInvoiceCancel(Comprobante);
                                    if (!string.IsNullOrEmpty(xml_log))
                                    {
                                        LogDocument = AddLogText(LogDocument, xml_log);
                                        LogDocument = AddResultText(LogDocument, "LOG MESSAGES");
                                    }
                                    else
                                    {
                                        LogDocument = AddResultText(LogDocument, "OK");
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The not-authorized text appears twice: once as a Log element here and once
                    // as the Result added by ReturnXmlWithResult.
                    XElement NotAuthorized = new XElement("Log", Resources.LogMessages.NotAuthorized);
                    LogDocument.Root.Add(NotAuthorized);
                    return ReturnXmlWithResult(LogDocument, Resources.LogMessages.NotAuthorized, idLogWebService);
                }
            }
            catch (Exception exception)
            {
                // If GetLoginInfo itself threw, objLoginInfo is still the empty LoginInfo from the
                // field initializer when it reaches OnError.
                MsgError = WebServiceClass.OnError(exception, objLoginInfo);
                return result = WebServiceClass.XMLResult(MsgError);
            }
            // Success and business-failure paths end here. Unlike ReturnXmlWithResult, this path
            // neither e-mails the log nor calls FinishExecution.
            result = MELTEMEX.SupplyTrack.Clases.XMLUtilities.ToXmlDocument(LogDocument);
            return result;
        }
        
        /// <summary>
        /// Converts the log to a DOM document and loads it into an XmlDataDocument whose DataSet
        /// schema is read from the same SalesInvoice.xsd, so the mail sender receives the log as
        /// data shaped by that schema. Send failures are written to ErrorLog and not rethrown.
        /// </summary>
        private void SendNotification(XDocument XDocumentLog)
        {
            XmlDocument LogResult = MELTEMEX.SupplyTrack.Clases.XMLUtilities.ToXmlDocument(XDocumentLog);
            XmlDataDocument dataDocument = new XmlDataDocument();
            dataDocument.DataSet.ReadXmlSchema(Server.MapPath("~/Servicios/XSD/SalesInvoice.xsd"));
            dataDocument.LoadXml(LogResult.InnerXml);

            Settings objSettings = getSettingsObject();
            // Subject is modified in place. With a PreSubjectText of "ABC", the subject becomes
            // "ABC " followed by the previous subject; with no settings row, nothing is inserted.
            Subject = Subject.Insert(0, (objSettings != null ? objSettings.PreSubjectText + " " : string.Empty));
            try
            {
                WebServiceClass.SendNotification(dataDocument, Subject, Title, Body, Mails);
            }
            catch (Exception ex)
            {
                ErrorLog.Insert(ex);
            }
        }

        /// <summary>
        /// Reads Settings through a BLL built with an empty LoginInfo, filtering only by
        /// g_idCompany. Returns the first row, or null when none matches; the caller treats null as
        /// no subject prefix.
        /// </summary>
        private Settings getSettingsObject()
        {
            SettingsBLL objBLL = new SettingsBLL(new LoginInfo());
            Settings oSettings = new Settings();
            IList<Settings> objList = new List<Settings>();
            oSettings.IdCompany = g_idCompany;
            objList = objBLL.Select(oSettings);
            return objList.Count > 0 ? objList[0] : null;
        }

        //Method to verify if all the Items can be linked
        private void VerifyLinkedItems(ref IList<InvoiceDetailCFD> CFDDetails, XElement Comprobante, ref XDocument log)
        {
            // Has two outcomes. When every detail is linked, it fills unit and amount, repeats the
            // cancellation check used by AddSalesInvoices, and writes OK or the cancellation log.
            // Otherwise it writes one not-linked message per Ordenes element.
            // FillComplementaryInformation mutates the CFDDetails list in place.
            FacturaVentaBLL facturaVentaBLL = new FacturaVentaBLL(objLoginInfo);
            //If are all linked
            if (CFDDetails.Where(p => p.LinkedToPOItem).Count() == CFDDetails.Count())
            {
                FillComplementaryInformation(ref CFDDetails, Comprobante);

                bool a = false;
                if (!facturaVentaBLL.ValidInvoiceCancel(Comprobante))
                {
                    log = AddResultText(log, "OK");
                }
                else
                {
                    string xml_log = facturaVentaBLL.SalesInvoiceCancel(Comprobante);
                    if (!string.IsNullOrEmpty(xml_log))
                    {
                        log = AddLogText(log, xml_log);
                        log = AddResultText(log, "LOG MESSAGES");
                    }
                    else
                    {
                        log = AddResultText(log, "OK");
                    }
                }
                if (a)
                {
                    InvoiceCFDBLL invoiceCFDBLL = new InvoiceCFDBLL(objLoginInfo);
                    invoiceCFDBLL.UpdateInvoiceCFDDEtailLinkedInvoice(idInvoiceCFDI, idFacturaInsertada);
                    InvoiceDetailCFDBLL invoiceDetailCFDBLL = new InvoiceDetailCFDBLL(objLoginInfo);
                    foreach (InvoiceDetailCFD Detail in CFDDetails)
                    {
                        if (Detail.Service)
                            invoiceDetailCFDBLL.UpdateInvoiceCFDDEtailLinkedServiceInvoice(Detail.IdInvoiceDetailCFD, Detail.IdInvoiceDetailService);
                        else
                            invoiceDetailCFDBLL.UpdateInvoiceCFDDEtailLinkedInvoice(Detail.IdInvoiceDetailCFD, Detail.IdDetalleFactura);
                        invoiceDetailCFDBLL.UpdatePartNumber(Detail.IdParte, Detail.IdInvoiceDetailCFD);
                    }
                }
            }
            else
            {
                // Reports every Ordenes element, not only the unlinked ones, using the first Orden
                // and first Items child of each. Each message gets its own LOG MESSAGES result, so
                // three orders give three Log and three Result elements.
                XElement Addenda = Comprobante.Element(Namespace + "Addenda");
                IEnumerable<XElement> OrdenInvoice = Addenda.Elements(Namespace + "Ordenes");
                foreach (XElement SalesOrder in OrdenInvoice)
                {
                    string SalesOrderNumber = WebServiceValidation.cleanCharByLeft(SalesOrder.Element(Namespace + "Orden").Attribute("NoOrdenCompra").Value, '0');
                    string ItemPO = WebServiceValidation.cleanCharByLeft(SalesOrder.Element(Namespace + "Items").Attribute("ItemOrden").Value, '0');
                    log = AddLogText(log, Resources.LogMessages.ItemWithOutDetail_SO.Replace("#ITEMNUMBER#", ItemPO).Replace("#SONUMBER#", SalesOrderNumber));
                    log = AddResultText(log, "LOG MESSAGES");
                }
            }
        }

        //Method to add related Sales Order
        private bool LinkSalesOrder(XElement SalesOrder, ref XDocument log, int idInvoiceCFDI, XElement Comprobante, ref IList<InvoiceDetailCFD> CFDDetails)
        {
            // Links each not-yet-linked detail to the Items of this SalesOrder whose Item number
            // equals the detail Item. success is reset to true at the top of every iteration, so
            // the returned value reflects only the last detail processed. An empty CFDDetails list
            // returns false.
            bool success = false;
            string SalesOrderNumber = WebServiceValidation.cleanCharByLeft(SalesOrder.Element(Namespace + "Orden").Attribute("NoOrdenCompra").Value, '0');
            IEnumerable<XElement> ItemsSalesOrder = SalesOrder.Elements(Namespace + "Items");

            bool BandInternational = false;
            // The invoice date and both country codes are read once per order. DateTime.Parse uses
            // the current culture, and a missing DomicilioFiscal or Domicilio element throws
            // NullReferenceException.
            DateTime InvoiceDate = DateTime.Parse(Comprobante.Attribute("fecha").Value);
            string sCountryEmisor = Comprobante.Element(Namespace + "Emisor").Element(Namespace + "DomicilioFiscal").Attribute("pais").Value;
            string sCountryReceptor = Comprobante.Element(Namespace + "Receptor").Element(Namespace + "Domicilio").Attribute("pais").Value;
            // Countries are compared through ToLower, so "MEX" and "mex" count as the same country
            // and the invoice is domestic.
            if (sCountryEmisor.ToLower() != sCountryReceptor.ToLower())
                BandInternational = true;

            //Get Invoice Detail Item
            foreach (InvoiceDetailCFD Detail in CFDDetails)
            {
                success = true;
                // Item attributes are normalized by int.Parse then ToString, so an Item of "007"
                // matches a detail Item of 7, and a non-numeric Item throws FormatException. The
                // LinkedToPOItem test sits inside the predicate, so a detail already linked by an
                // earlier order yields no matches. The query is deferred and re-evaluated by each
                // Count and First call below.
                IEnumerable<XElement> OriginalItem = ItemsSalesOrder.Where(p => int.Parse(p.Attribute("Item").Value).ToString() == Detail.Item.ToString() && !Detail.LinkedToPOItem);
                int totalCount = OriginalItem.Count();
                // Only an unambiguous match is linked: with exactly one candidate, the order item
                // number and order number are copied onto the detail before the lookup.
                if (OriginalItem.Count() == 1)
                {
                    string ItemPO = OriginalItem.First().Attribute("ItemOrden").Value;
                    Detail.TempPOItem = ItemPO;
                    Detail.NoOrden = SalesOrderNumber;

                    // Looks up the order line in IdCompany, since SoloCompra is false; a null
                    // result marks the detail as failed.
                    OrdenDetalle salesOrderDetail = LinkItemsSItoSO(SalesOrderNumber, ItemPO, Detail.Service, false);
                    if (salesOrderDetail == null)
                    {
                        log = AddLogText(log, Resources.LogMessages.UnlinkedItemToSOInvoiceNotCreated.Replace("#ITEMNUMBER#", ItemPO).Replace("#SONUMBER#", SalesOrderNumber));
                        success = false;
                    }
                    else
                    {
                        if (ValidatePrice(salesOrderDetail.PrecioUnitario, Detail.UnitValue))
                        {

                        }
                    }
                    // ValidateQuantity returns true when the quantity is outside tolerance. "C"
                    // orders are checked against both bounds, "A" orders only against the upper
                    // one. A mismatch adds a log line but does not clear success. Testing success
                    // first also keeps a null salesOrderDetail from being dereferenced.
                    if (success && salesOrderDetail.OrderType == "C" && ValidateQuantity(salesOrderDetail.CantidadUMC, Detail.Quantity, true))
                    {
                        log = AddLogText(log, Resources.LogMessages.ItemNotMatchOnQty_SI.Replace("#ITEMNUMBER#", ItemPO).Replace("#SONUMBER#", SalesOrderNumber));
                    }
                    else if (success && salesOrderDetail.OrderType == "A" && ValidateQuantity(salesOrderDetail.CantidadUMC, Detail.Quantity, false))
                    {
                        log = AddLogText(log, Resources.LogMessages.ItemNotMatchOnQty_SI.Replace("#ITEMNUMBER#", ItemPO).Replace("#SONUMBER#", SalesOrderNumber));
                    }

                    // International service lines need a contract for the order line that
                    // IsContractValid accepts at the invoice date; without one the detail fails.
                    if (success && BandInternational && Detail.Service)
                    {
                        ContratoBLL contratoBLL = new ContratoBLL(objLoginInfo);
                        ContratoFinder finder = new ContratoFinder();
                        finder.IdPartesXOrdenCompra = salesOrderDetail.IdPartesXOrdenCompra;
                        Contrato contrato = contratoBLL.SelectContractByIdOrderDetail(finder);
                        if (contrato == null || !contratoBLL.IsContractValid(contrato, InvoiceDate))
                        {
                            log = AddLogText(log, Resources.LogMessages.ItemWithOutContract_SI.Replace("#ITEMNUMBER#", ItemPO).Replace("#SONUMBER#", SalesOrderNumber));
                            success = false;
                        }
                    }
                    // Any failure on this detail adds the InvoiceYeraRequirements message and,
                    // below, a LOG MESSAGES result.
                    if (!success)
                    {
                        success = false;
                        log = AddLogText(log, Resources.LogMessages.InvoiceYeraRequirements);
                    }
                    // Marking the detail linked and copying the part and order-line ids is what
                    // makes later calls for other orders skip this detail.
                    if (success)
                    {
                        Detail.LinkedToPOItem = true;
                        Detail.IdParte = salesOrderDetail.IdParte;
                        Detail.IdPartesXOrdenCompra = salesOrderDetail.IdPartesXOrdenCompra;
                    }
                    else
                        log = AddResultText(log, "LOG MESSAGES");
                }
                // Several Items with the same number are reported, but the detail stays unlinked
                // and this case does not clear success.
                if (OriginalItem.Count() > 1)
                {
                    log = AddLogText(log, Resources.LogMessages.ItemRepeatedValues);
                }
            }

            return success;
        }

        //Method to validate if the invoice is before the establish date
        private bool ValidateFiscalYear(DateTime invoiceDate, int idSalesOrderDetail)
        {
            // Returns false for an invoice dated in the server's current year. For any other year
            // it returns true when no cost-center settings exist. Otherwise limitDate takes
            // today's month and day in the year after the invoice, and thresholdDate takes the
            // configured limit month and day in the current year. Only an invoice from the
            // previous year whose limitDate falls on or before the threshold returns false. With
            // today in month 3 and a limit in month 4, such an invoice gives false, while one two
            // years old gives true.
            CostCenterXFiscalYearBLL costCenterXFiscalYearBLL = new CostCenterXFiscalYearBLL(objLoginInfo);
            CostCenterXFiscalYear ccfyValidation = costCenterXFiscalYearBLL.SelectCostCenterSettingsByOrderDetail(idSalesOrderDetail);
            DateTime serverDate = DateTime.Now;

            //If invoice is of current year
            if (!(invoiceDate.Year == serverDate.Year))
            {
                if (ccfyValidation == null)
                    return true;

                DateTime limitDate = new DateTime(invoiceDate.Year + 1, serverDate.Month, serverDate.Day);
                DateTime thresholdDate = new DateTime(serverDate.Year, ccfyValidation.LimitMonth, ccfyValidation.LimitDay);

                if (invoiceDate.Year + 1 == serverDate.Year && limitDate <= thresholdDate)
                    return false;
                else
                    return true;
            }
            else
                return false;
        }

        //Method to validate quantity tolerance
        private bool ValidateQuantity(decimal OrderDetailQuantity, decimal InvoiceDetailQuantity, bool OrderClose)
        {
            // Returns true when the invoice quantity is outside the company tolerance and false
            // when it is acceptable; callers log a mismatch on true. Company settings are queried
            // on every call using the IdCompany field. With an order of 100 and a tolerance of 5,
            // the closed check (OrderClose true) accepts 95 to 105, so 104 gives false and 106
            // gives true. The open check only caps at 105, so 20 gives false.
            EntidadBLL entidadBLL = new EntidadBLL(objLoginInfo);
            EntidadFinder finder = new EntidadFinder();

            finder.IdEntidad = IdCompany;
            Entidad companyEntity = entidadBLL.SelectCompanySettings(finder);

            if (companyEntity == null)//Si la empresa es null, es necesario que regrese valido la cantidad para que no se lance el error de SPU.
                return true;
            else if (OrderClose)
            {
                if (InvoiceDetailQuantity >= OrderDetailQuantity - companyEntity.ToleranciaCantidad && InvoiceDetailQuantity <= OrderDetailQuantity + companyEntity.ToleranciaCantidad)
                    return false;
                else
                    return true;
            }
            else
            {
                if (InvoiceDetailQuantity <= OrderDetailQuantity + companyEntity.ToleranciaCantidad)
                    return false;
                else
                    return true;
            }
        }

        //Method to validate price tolerance
        private bool ValidatePrice(decimal OrderDetailPrice, decimal InvoiceDetailPrice)
        {
            // Sets objLoginInfo.IdCompany to the invoice company, which persists for every BLL
            // built afterwards. It then takes the first catalog row named in the finder within
            // domain 2, the domain CreateInvoice uses for Moneda, and reads that currency's price
            // tolerance. Returns false only when the tolerance is positive and the invoice price
            // lies within it, and true otherwise, a zero tolerance included. With an order price
            // of 10.00 and a tolerance of 0.50, 10.40 gives false and 10.60 gives true. An empty
            // catalog result throws from the [0] index.
            objLoginInfo.IdCompany = IdCompany;
            TolerancePriceBLL objTolerancePriceBLL = new TolerancePriceBLL(objLoginInfo);

            CatalogoFinder finder = new CatalogoFinder();
            finder.Nombre = "PESO MEXICANO";
            finder.IdDominio = 2;
            CatalogoBLL objCatalogoBLL = new CatalogoBLL(objLoginInfo);
            int IdPesoMexicano = objCatalogoBLL.Select(finder)[0].IdCatalogo;

            decimal tolerance = objTolerancePriceBLL.SelectTolerance(IdPesoMexicano);

            if (tolerance > 0)
            {
                if (InvoiceDetailPrice >= OrderDetailPrice - tolerance && InvoiceDetailPrice <= OrderDetailPrice + tolerance)
                    return false;
            }
            return true;
        }

        //Method to relate invoice detail with purchase order parts
        private bool RelFacturaXOrdenCompra(InvoiceDetailCFD ObjDetalleFactura, XElement Comprobante, ref XDocument log)
        {
            // Looks for Addenda Release and MaxMin elements whose Item equals the detail Item. A
            // release number is resolved with the company and invoice date, and the first release
            // detail found supplies idReleaseDetail; a MaxMin number is parsed directly as the
            // event id. When the release or event points at a different order line than the
            // detail, a message is logged but the relation is still inserted. Absent references
            // stay -1, the value then passed to InsertRelationPurchaseOrderDetail. Every path that
            // does not throw returns true.
            XElement Addenda = Comprobante.Element(Namespace + "Addenda");
            IEnumerable<XElement> addendaReleasePart = Addenda.Elements(Namespace + "Release");
            IEnumerable<XElement> addendaMaxMinPart = Addenda.Elements(Namespace + "MaxMin");
            
            FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(objLoginInfo);
            int idFacturaDetalle = ObjDetalleFactura.IdDetalleFactura;
            int idPartesXOrdenCompra = ObjDetalleFactura.IdPartesXOrdenCompra;
            decimal cantidad = ObjDetalleFactura.Quantity;
            int idReleaseDetail = -1;
            int idMaxMinEvent = -1;

            if (addendaReleasePart.Count() > 0)
            {
                // Each Item attribute goes through int.Parse, so a non-numeric Item throws
                // FormatException; only the first matching NoRelease is used.
                var sDocMinAttributes = addendaReleasePart.Where(p => int.Parse(p.Attribute("Item").Value) == ObjDetalleFactura.Item).Select(p => p.Attribute("NoRelease").Value);
                if (sDocMinAttributes.Count() > 0)
                {
                    ReleaseDetailBLL objReleaseDetailBLL = new ReleaseDetailBLL(objLoginInfo);
                    ReleaseDetailFinder finder = new ReleaseDetailFinder();
                    finder.IdCompany = IdCompany;
                    finder.ReleaseNumber = sDocMinAttributes.First();
                    finder.InvoiceDate = DateTime.Parse(Comprobante.Attribute("fecha").Value);
                    IList<ReleaseDetail> ReleaseDetailList = objReleaseDetailBLL.SelectReleaseDetailByNumber(finder);

                    if (ReleaseDetailList.Count() > 0)
                    {
                        idReleaseDetail = ReleaseDetailList[0].IdReleaseDetail;
                        int IdOrderDetailFromRelease = ReleaseDetailList[0].IdOrderDetail;
                        if (ObjDetalleFactura.IdPartesXOrdenCompra != IdOrderDetailFromRelease)
                        {
                            log = AddLogText(log, Resources.SupplyTrack.ReleaseEventNotFound);
                        }
                    }
                }
            }

            if (addendaMaxMinPart.Count() > 0)
            {
                var sMaxMinAttributes = addendaMaxMinPart.Where(p => int.Parse(p.Attribute("Item").Value) == ObjDetalleFactura.Item).Select(p => p.Attribute("NoMaxMIn").Value);
                if (sMaxMinAttributes.Count() == 0)
                {
                    idMaxMinEvent = -1;
                }
                else
                {
                    // NoMaxMIn is parsed as the event id, so a non-numeric value throws
                    // FormatException. An id that finds no event yields null and no message.
                    idMaxMinEvent = int.Parse(sMaxMinAttributes.First());
                    MaxMinEventBLL objMaxMinEventBLL = new MaxMinEventBLL(objLoginInfo);
                    MaxMinEvent ObjRetailMaxMinEvent = objMaxMinEventBLL.Select(idMaxMinEvent);
                    if (ObjRetailMaxMinEvent != null)
                    {
                        if (ObjRetailMaxMinEvent.IdOrderDetail != ObjDetalleFactura.IdPartesXOrdenCompra)
                        {
                            log = AddLogText(log, Resources.SupplyTrack.MaxMinEventNotFound);
                        }
                    }
                }
            }

            // The final argument is true in this overload and false in the CDetail overload;
            // otherwise the two bodies match.
            facturaCompraBLL.InsertRelationPurchaseOrderDetail(idFacturaDetalle, idPartesXOrdenCompra, cantidad, idReleaseDetail, idMaxMinEvent, true);
            return true;
        }
        /// <summary>
        /// Same lookup and insertion as the InvoiceDetailCFD overload, for details built by
        /// FillDetailAttributes. InsertInvoiceDetails calls it for each newly inserted goods line,
        /// between BeginTransaction and CommitTransaction in CreateInvoice, and CreateInvoice is
        /// only reached when the Addenda exists.
        /// </summary>
        private bool RelFacturaXOrdenCompra(CDetail ObjDetalleFactura, XElement Comprobante, ref XDocument log)
        {
            XElement Addenda = Comprobante.Element(Namespace + "Addenda");
            IEnumerable<XElement> addendaReleasePart = Addenda.Elements(Namespace + "Release");
            IEnumerable<XElement> addendaMaxMinPart = Addenda.Elements(Namespace + "MaxMin");

            FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(objLoginInfo);
            int idFacturaDetalle = ObjDetalleFactura.IdDetalleFactura;
            int idPartesXOrdenCompra = ObjDetalleFactura.IdPartesXOrdenCompra;
            decimal cantidad = ObjDetalleFactura.Quantity;
            int idReleaseDetail = -1;
            int idMaxMinEvent = -1;

            if (addendaReleasePart.Count() > 0)
            {
                var sDocMinAttributes = addendaReleasePart.Where(p => int.Parse(p.Attribute("Item").Value) == ObjDetalleFactura.Item).Select(p => p.Attribute("NoRelease").Value);
                if (sDocMinAttributes.Count() > 0)
                {
                    ReleaseDetailBLL objReleaseDetailBLL = new ReleaseDetailBLL(objLoginInfo);
                    ReleaseDetailFinder finder = new ReleaseDetailFinder();
                    finder.IdCompany = IdCompany;
                    finder.ReleaseNumber = sDocMinAttributes.First();
                    finder.InvoiceDate = DateTime.Parse(Comprobante.Attribute("fecha").Value);
                    IList<ReleaseDetail> ReleaseDetailList = objReleaseDetailBLL.SelectReleaseDetailByNumber(finder);

                    if (ReleaseDetailList.Count() > 0)
                    {
                        idReleaseDetail = ReleaseDetailList[0].IdReleaseDetail;
                        int IdOrderDetailFromRelease = ReleaseDetailList[0].IdOrderDetail;
                        if (ObjDetalleFactura.IdPartesXOrdenCompra != IdOrderDetailFromRelease)
                        {
                            log = AddLogText(log, Resources.SupplyTrack.ReleaseEventNotFound);
                        }
                    }
                }
            }

            if (addendaMaxMinPart.Count() > 0)
            {
                var sMaxMinAttributes = addendaMaxMinPart.Where(p => int.Parse(p.Attribute("Item").Value) == ObjDetalleFactura.Item).Select(p => p.Attribute("NoMaxMIn").Value);
                if (sMaxMinAttributes.Count() == 0)
                {
                    idMaxMinEvent = -1;
                }
                else
                {
                    idMaxMinEvent = int.Parse(sMaxMinAttributes.First());
                    MaxMinEventBLL objMaxMinEventBLL = new MaxMinEventBLL(objLoginInfo);
                    MaxMinEvent ObjRetailMaxMinEvent = objMaxMinEventBLL.Select(idMaxMinEvent);
                    if (ObjRetailMaxMinEvent != null)
                    {
                        if (ObjRetailMaxMinEvent.IdOrderDetail != ObjDetalleFactura.IdPartesXOrdenCompra)
                        {
                            log = AddLogText(log, Resources.SupplyTrack.MaxMinEventNotFound);
                        }
                    }
                }
            }
            facturaCompraBLL.InsertRelationPurchaseOrderDetail(idFacturaDetalle, idPartesXOrdenCompra, cantidad, idReleaseDetail, idMaxMinEvent, false);
            return true;
        }

        //Method to relate Invoice detail service with order detail service 
        private void RelFacturaServicioXOrdenCompraServicio(InvoiceDetailCFD Detail)
        {
            // Relates the service order line to the service invoice detail id held by the detail.
            FacturaDetalleServicioBLL facturaDetalleServicioBLL = new FacturaDetalleServicioBLL(objLoginInfo);
            facturaDetalleServicioBLL.InsertFacturaServicioXOrdenServicio(Detail.IdPartesXOrdenCompra, Detail.IdInvoiceDetailService);
        }
        /// <summary>
        /// CDetail version used by InsertInvoiceDetails. IdInvoiceDetailService keeps its default 0
        /// when the service detail insert was skipped because the company is not implemented, and
        /// that 0 is passed on.
        /// </summary>
        private void RelFacturaServicioXOrdenCompraServicio(CDetail Detail)
        {
            FacturaDetalleServicioBLL facturaDetalleServicioBLL = new FacturaDetalleServicioBLL(objLoginInfo);
            facturaDetalleServicioBLL.InsertFacturaServicioXOrdenServicio(Detail.IdPartesXOrdenCompra, Detail.IdInvoiceDetailService);
        }

        //Method to fill unit and amount values in the invoice detail object
        private void FillComplementaryInformation(ref IList<InvoiceDetailCFD> Lista, XElement Comprobante)
        {
            // Walks Concepto elements in document order, pairing the i-th Concepto with the Item
            // of the first Items child of the i-th Ordenes element. The matching detail is found
            // by comparing both sides through IntegerStringValidation. First throws
            // InvalidOperationException when no detail matches, and GetItemInvoice throws when
            // there are fewer Ordenes than Concepto. A missing unidad becomes an empty string,
            // while importe is required.
            XElement Conceptos = Comprobante.Element(Namespace + "Conceptos");
            IEnumerable<XElement> ListaConceptos = Conceptos.Elements(Namespace + "Concepto").Select(p => p);
            int idItem = 0;
            foreach (XElement Concept in ListaConceptos)
            {
                InvoiceDetailCFD detail = Lista.Where(p => (WebServiceClass.IntegerStringValidation(p.Item.ToString()) == WebServiceClass.IntegerStringValidation(GetItemInvoice(Comprobante, idItem)))).First();
                detail.Unidad = Concept.Attribute("unidad") == null ? String.Empty : Concept.Attribute("unidad").Value;
                detail.Importe = decimal.Parse(Concept.Attribute("importe").Value);
                idItem++;
            }
        }

        //Method to delete invoice and related information
        private void DeleteInvoiceAndRelatedInformation()
        {
            // Relies on idFacturaInsertada having been set by CreateInvoice earlier in the same
            // request.
            FacturaVentaBLL facturaVentaBLL = new FacturaVentaBLL(objLoginInfo);
            facturaVentaBLL.DeleteInvoiceAndRelated(idFacturaInsertada);
        }
                
        //Method to validate if a folio exists in the database
        private bool ValidateFolios(XElement Comprobante, ref XDocument Log, int idProveedor)
        {
            // valida starts true, so the lookup block always runs. The folio key combines company,
            // supplier id, serie, approval number and year, folio and date; false means no
            // registered folio matches. serie, noAprobacion, anoAprobacion and folio are read
            // without null checks, so a missing attribute throws NullReferenceException and a
            // non-numeric one throws FormatException. The FoliosCFDBLL here is created without a
            // LoginInfo.
            FoliosCFD objFolios = new FoliosCFD();
            FoliosCFDBLL objFoliosCFDBLL = new FoliosCFDBLL();
            bool valida = true;

            if (valida)
            {
                objFolios.IdCompany = IdCompany;
                objFolios.IdEntidad = idProveedor;
                objFolios.Serie = Comprobante.Attribute("serie").Value;
                objFolios.ApprovalNumber = int.Parse(Comprobante.Attribute("noAprobacion").Value);
                objFolios.ApprovalYear = int.Parse(Comprobante.Attribute("anoAprobacion").Value);
                objFolios.Folio = int.Parse(Comprobante.Attribute("folio").Value);
                objFolios.InvoiceDate = DateTime.Parse(Comprobante.Attribute("fecha").Value);
                FoliosCFD objFoliosCFDGeted = objFoliosCFDBLL.SelectFoliosBySupplier(objFolios);
                if (objFoliosCFDGeted == null)
                    valida = false;
            }
            return valida;
        }

        //Method to create the sales invoice
        private bool CreateInvoice(XElement Comprobante, ref XDocument Log, bool esquema)
        {
            // Returns false, with an explanatory Result already in Log, when the client, a
            // location, the payer or a validation inside the transaction fails. Returns true once
            // the transaction commits. Any other exception escapes to AddSalesInvoices after a
            // rollback. The header is assembled from Receptor, Emisor and Addenda before the
            // transaction starts; only invoice lookup, insertion and detail writing run inside it.
            // The discharge and the notification run after commit, so an exception there leaves
            // the invoice committed.
            bool ok = false;

            Catalogo ObjCatalogoValidate = null;
            Catalogo ObjCatIncoterm = null;

            FacturaVentaBLL facturaVentaBLL = new FacturaVentaBLL(objLoginInfo);
            CatalogoBLL catalogoBLL = new CatalogoBLL(objLoginInfo);
            UbicacionBLL objUbicacionBLL = new UbicacionBLL(objLoginInfo);
            NumberERPBLL numberERP = new NumberERPBLL(objLoginInfo);
            NumberERPFinder finderNumberERP = new NumberERPFinder();
            NumberERP ObjNumberERP = new NumberERP();

            UbicacionFinder FinderUbication = new UbicacionFinder();
            Ubicacion ObjUbication = new Ubicacion();

            bool bandIntercompany = false;
            FacturaVenta ObjFacturaVenta = new FacturaVenta();
            ObjFacturaVenta.Compra = false;
            ObjFacturaVenta.Login = objLoginInfo.Login;
            string sCountryEmisor = Comprobante.Element(Namespace + "Emisor").Element(Namespace + "DomicilioFiscal").Attribute("pais").Value;
            string sCountryReceptor = Comprobante.Element(Namespace + "Receptor").Element(Namespace + "Domicilio").Attribute("pais").Value;

            string sClientRFC = Comprobante.Element(Namespace + "Receptor").Attribute("rfc").Value;
            EntidadFinder ClientFinder = new EntidadFinder();
            ClienteBLL ClientBLL = new ClienteBLL(objLoginInfo);
            EntidadFinder EntidadFinder = new EntidadFinder();

            IList<Cliente> clientList = new List<Cliente>();

            // The client is looked up by the Receptor nombre number as entity type 'L' within
            // IdCompany, and the first match is taken.
            ClientFinder.NumeroEntidad = WebServiceValidation.cleanCharByLeft(Comprobante.Element(Namespace + "Receptor").Attribute("nombre").Value, '0');
            ClientFinder.Tipo = 'L';
            ClientFinder.IdCompania = IdCompany;
            clientList = ClientBLL.Select(ClientFinder);

            if (clientList.Count > 0)
                ObjFacturaVenta.IdCliente = clientList[0].IdEntidad;
            else
            {
                Log = AddResultText(Log, Resources.LogMessages.ClientWithNumberNotFound.Replace("#CLIENTNUMBER#", Comprobante.Element(Namespace + "Receptor").Attribute("nombre").Value));
                return ok;
            }

            // Client, supplier and destination all start as the client. IdEntidadDestino may later
            // be replaced by a broker ship-to location or the default port location.
            ObjFacturaVenta.IdProveedor = ObjFacturaVenta.IdCliente;
            ObjFacturaVenta.IdEntidadDestino = ObjFacturaVenta.IdCliente; 

            // Reached with -1 only when the lookup returned an entity whose id is -1; in that case
            // the RFC message is reported.
            if (ObjFacturaVenta.IdCliente == -1)
            {
                Log = AddResultText(Log, Resources.LogMessages.ClientNotFoundWithRFC.Replace("#RFCNUMBER#", Comprobante.Element(Namespace + "Receptor").Attribute("rfc").Value));
                return ok;
            }
            else
            {
                ObjUbication = new Ubicacion();
                FinderUbication = new UbicacionFinder();
                FinderUbication.IdEntidad = ObjFacturaVenta.IdCliente;
                // The client's location comes from SelectUbication by entity; -1 stops with the
                // client-location message.
                ObjUbication = objUbicacionBLL.SelectUbication(FinderUbication);

                ObjFacturaVenta.IdUbicacionCliente = ObjUbication.IdUbicacion;
                ObjFacturaVenta.IdUbicacionProveedor = ObjFacturaVenta.IdUbicacionCliente;

                if (ObjFacturaVenta.IdUbicacionCliente == -1)
                {
                    Log = AddResultText(Log, Resources.LogMessages.ClientLocationNotFound.Replace("#RFCNUMBER#", Comprobante.Element(Namespace + "Receptor").Attribute("rfc").Value));
                    return ok;
                }
                else
                {
                    ObjFacturaVenta.IdUbicacionCliente = ObjUbication.IdUbicacion;
                    ObjFacturaVenta.IdUbicacionProveedor = ObjFacturaVenta.IdUbicacionCliente;
                    // IdUbicacion is the location found by the Receptor number through
                    // GetDefaultClientLocationFrom; any value below 1 stops with the
                    // default-location message.
                    ObjFacturaVenta.IdUbicacion = GetDefaultClientLocationFrom(WebServiceValidation.cleanCharByLeft(Comprobante.Element(Namespace + "Receptor").Attribute("nombre").Value, '0'));

                    if (ObjFacturaVenta.IdUbicacion < 1)
                    {
                        Log = AddResultText(Log, Resources.LogMessages.ClientDefaultLocationNotFound.Replace("#RFCNUMBER#", Comprobante.Element(Namespace + "Receptor").Attribute("rfc").Value));
                        return ok;
                    }
                    else
                    {
                        // The invoice number is the folio after cleanCharByLeft with '0'. serie is
                        // optional and defaults to an empty string.
                        ObjFacturaVenta.NumeroFactura = WebServiceValidation.cleanCharByLeft(Comprobante.Attribute("folio").Value, '0');
                        ObjFacturaVenta.Serie = Comprobante.Attribute("serie") == null ? string.Empty : Comprobante.Attribute("serie").Value;
                        ObjFacturaVenta.FechaFactura = DateTime.Parse(Comprobante.Attribute("fecha").Value);
                        ObjUbication = new Ubicacion();
                        // Company and location are resolved again from the Emisor number, which
                        // also sets IdCompania on the invoice; a location id below 1 stops here.
                        ObjUbication = objUbicacionBLL.SelectObjLocationByNumber(WebServiceValidation.cleanCharByLeft(Comprobante.Element(Namespace + "Emisor").Attribute("nombre").Value, '0'), "C");

                        ObjFacturaVenta.IdCompania = ObjUbication.IdEntidad;
                        ObjFacturaVenta.IdUbicacionCompania = ObjUbication.IdUbicacion;

                        if (ObjFacturaVenta.IdUbicacionCompania < 1)
                        {
                            Log = AddResultText(Log, Resources.LogMessages.CompanyDefaultLocationNotFound.Replace("#LOCATIONNUMBER", Comprobante.Element(Namespace + "Emisor").Attribute("nombre").Value));
                            return ok;
                        }
                        else
                        {
                            ObjFacturaVenta.Activo = true;
                            // Open ("O") or closed ("F") status depends on the
                            // CreateWSSalesInvoiceOpen setting, read through the LoginInfo stored
                            // in Session rather than objLoginInfo.
                            if (new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("CreateWSSalesInvoiceOpen").BoolResult)
                                ObjFacturaVenta.IndicadorEstado = "O";
                            else
                                ObjFacturaVenta.IndicadorEstado = "F";
                            // TipoFactura must be exactly one character, otherwise char.Parse
                            // throws FormatException. It is mapped through the company's ERP
                            // invoice types for culture "en". With a mapping, Tipo is the Code of
                            // the mapped invoice type, which must also be a single character.
                            // Without one, the XML character is used as it is.
                            char InvoiceTypeFromXML = char.Parse(Comprobante.Element(Namespace + "Addenda").Attribute("TipoFactura").Value);
                            CatInvoiceERPTypeFinder ObjCatInvoiceERPTypeFinder = new CatInvoiceERPTypeFinder();
                            CatInvoiceERPTypeBLL ObjCatInvoiceERPTypeBLL = new CatInvoiceERPTypeBLL(objLoginInfo);
                            IList<CatInvoiceERPType> ObjCatInvoiceERPTypeList = new List<CatInvoiceERPType>();
                            CatInvoiceType ObjCatInvoiceType = new CatInvoiceType();
                            CatInvoiceTypeBLL ObjCatInvoiceTypeBLL = new CatInvoiceTypeBLL(objLoginInfo);
                            ObjCatInvoiceERPTypeFinder.IdCompany = IdCompany;
                            ObjCatInvoiceERPTypeFinder.ERPType = InvoiceTypeFromXML.ToString();
                            ObjCatInvoiceERPTypeFinder.Culture = "en";
                            ObjCatInvoiceERPTypeList = ObjCatInvoiceERPTypeBLL.Select(ObjCatInvoiceERPTypeFinder);
                            if (ObjCatInvoiceERPTypeList.Count > 0)
                            {
                                ObjCatInvoiceType = ObjCatInvoiceTypeBLL.Select(ObjCatInvoiceERPTypeList[0].IdInvoiceType);
                                ObjFacturaVenta.Tipo = char.Parse(ObjCatInvoiceType.Code);
                            }
                            else
                                ObjFacturaVenta.Tipo = InvoiceTypeFromXML;
                            // Impuestos is the sum of all Addenda Invoice Taxes, and Total adds it
                            // to the total attribute. A total of 1000 with Taxes of 100 and 60
                            // gives Impuestos 160 and Total 1160, which also becomes
                            // ValorMateriales, while ValorServicios is 0.
                            ObjFacturaVenta.Impuestos = GetValueIVA(Comprobante, null);
                            ObjFacturaVenta.Subtotal = decimal.Parse(Comprobante.Attribute("subTotal").Value);
                            ObjFacturaVenta.Total = decimal.Parse(Comprobante.Attribute("total").Value) + ObjFacturaVenta.Impuestos;
                            ObjFacturaVenta.ValorMateriales = ObjFacturaVenta.Total;
                            ObjFacturaVenta.ValorServicios = 0;
                            ObjFacturaVenta.ModoCreacion = 'W';
                            ObjFacturaVenta.ExtraCharges = false;
                            ObjFacturaVenta.Elaboro = objLoginInfo.Login;
                            #region Fill Catalogs

                            // Payment form, Incoterm and currency are each checked through
                            // validCatalog against their own catalog domain (7, 8 and 2). When
                            // validCatalog returns null, the corresponding id keeps whatever the
                            // new object held. formaDePago, Incoterm and Moneda are read without
                            // null checks, so a missing attribute throws.
                            string sFormaPago = Comprobante.Attribute("formaDePago").Value;
                            ObjCatalogoValidate = new Catalogo();
                            ObjCatalogoValidate.Name = sFormaPago;
                            ObjCatalogoValidate.Description = sFormaPago;
                            ObjCatalogoValidate.IdDominio = 7;
                            ObjCatalogoValidate = WebServiceValidation.validCatalog(ObjCatalogoValidate);
                            if (ObjCatalogoValidate != null)
                            {
                                ObjFacturaVenta.IdFormaPago = ObjCatalogoValidate.IdCatalogo;
                            }

                            string sTermsDelivery = Comprobante.Attribute("Incoterm").Value;
                            ObjCatalogoValidate = new Catalogo();
                            ObjCatalogoValidate.Name = sTermsDelivery;
                            ObjCatalogoValidate.Description = sTermsDelivery;
                            ObjCatalogoValidate.IdDominio = 8;
                            ObjCatalogoValidate = WebServiceValidation.validCatalog(ObjCatalogoValidate);
                            if (ObjCatalogoValidate != null)
                            {
                                ObjFacturaVenta.IdIncoterm = ObjCatalogoValidate.IdCatalogo;
                            }

                            //Moneda
                            string sMoneda = Comprobante.Element(Namespace + "Addenda").Attribute("Moneda").Value;
                            ObjCatalogoValidate = new Catalogo();
                            ObjCatalogoValidate.Name = sMoneda;
                            ObjCatalogoValidate.Description = sMoneda;
                            ObjCatalogoValidate.IdDominio = 2;
                            ObjCatalogoValidate = WebServiceValidation.validCatalog(ObjCatalogoValidate);
                            if (ObjCatalogoValidate != null)
                            {
                                ObjFacturaVenta.IdMoneda = ObjCatalogoValidate.IdCatalogo;
                            }
                            #endregion
                            // Login is replaced by the Addenda Seller, or an empty string when
                            // Seller is absent, while Elaboro keeps the authenticated login.
                            ObjFacturaVenta.Login = Comprobante.Element(Namespace + "Addenda").Attribute("Seller") == null? string.Empty: Comprobante.Element(Namespace + "Addenda").Attribute("Seller").Value;
                            // The payer defaults to the Receptor nombre when the Addenda has no
                            // Payer and is resolved the same way as the client; not finding it
                            // returns false.
                            string sPayer = string.Empty;
                            if (Comprobante.Element(Namespace + "Addenda").Attribute("Payer") != null)
                                sPayer = Comprobante.Element(Namespace + "Addenda").Attribute("Payer").Value;
                            else
                                sPayer = Comprobante.Element(Namespace + "Receptor").Attribute("nombre").Value;
                            ClientFinder.NumeroEntidad = WebServiceValidation.cleanCharByLeft(sPayer, '0');
                            ClientFinder.Tipo = 'L';
                            ClientFinder.IdCompania = IdCompany;
                            clientList = ClientBLL.Select(ClientFinder);

                            if (clientList.Count > 0)
                                ObjFacturaVenta.idPayer = clientList[0].IdEntidad;
                            else
                            {
                                Log = AddResultText(Log, Resources.LogMessages.PayerWithNumberNotFound.Replace("#CLIENTNUMBER#", sPayer));
                                return ok;
                            }

                            // ExchanceRate, spelled this way in the XML, defaults to 1. ValorDolar
                            // is Total times that rate, so a Total of 1160 at a rate of 2 gives
                            // 2320.
                            decimal ExchangeRate = Comprobante.Element(Namespace + "Addenda").Attribute("ExchanceRate") == null ? 1 : decimal.Parse(Comprobante.Element(Namespace + "Addenda").Attribute("ExchanceRate").Value);
                            ObjFacturaVenta.TipoCambio = ExchangeRate;
                            ObjFacturaVenta.ValorDolar = ObjFacturaVenta.Total * ObjFacturaVenta.TipoCambio;
                            CustomBrokerbyCustomerBLL objCustomBrokerbyCustomerBLL = new CustomBrokerbyCustomerBLL(objLoginInfo);
                            CustomBrokerbyCustomer customBrokerbyCustomer = new CustomBrokerbyCustomer();
                            FinderUbication = new UbicacionFinder();
                            ObjUbication = new Ubicacion();

                            // A broker ship-to location for this company and client replaces both
                            // the destination entity and IdUbicacion, provided it has a positive
                            // id and resolves. Otherwise the company's default port location from
                            // settings does the same, if one is configured.
                            customBrokerbyCustomer = objCustomBrokerbyCustomerBLL.SelectCustomBrokerLocationByCompanyAndCustomer(ObjFacturaVenta.IdCompania, ObjFacturaVenta.IdCliente);
                            if(customBrokerbyCustomer != null && customBrokerbyCustomer.IdShipToLocation > 0)
                            {
                                int idUbicacionColocacion = customBrokerbyCustomer.IdShipToLocation;
                                FinderUbication.IdUbicacion = idUbicacionColocacion;
                                ObjUbication = objUbicacionBLL.SelectUbication(FinderUbication);
                                if (ObjUbication != null)
                                {
                                    ObjFacturaVenta.IdEntidadDestino = ObjUbication.IdEntidad;
                                    ObjFacturaVenta.IdUbicacion = ObjUbication.IdUbicacion;
                                }
                            }
                            else
                            {
                                SettingsBLL objSettingsBLL = new SettingsBLL(objLoginInfo);
                                UbicacionBLL objUbicacionBLL2 = new UbicacionBLL(objLoginInfo);
                                Settings objSettings = objSettingsBLL.SelectCompany(ObjFacturaVenta.IdCompania);
                                if (objSettings.IdPortLocationSalesInvoiceDefault > 0)
                                {
                                    Ubicacion objUbicacionPuerto = objUbicacionBLL2.Select(objSettings.IdPortLocationSalesInvoiceDefault);
                                    if (objUbicacionPuerto != null)
                                    {
                                        ObjFacturaVenta.IdUbicacion = objUbicacionPuerto.IdUbicacion;
                                        ObjFacturaVenta.IdEntidadDestino = objUbicacionPuerto.IdEntidad;
                                    }
                                }
                            }

                            FacturaBLL FacturaBLL = new FacturaBLL(objLoginInfo);
                            FacturaFinder FactFinder = new FacturaFinder();
                            IList<Factura> ListFactura = new List<Factura>();

                            FactFinder.IdCompania = ObjFacturaVenta.IdCompania;
                            FactFinder.IdProveedor = ObjFacturaVenta.IdProveedor;
                            FactFinder.NumeroFactura = ObjFacturaVenta.NumeroFactura;

                            // Existing invoices are found by company, IdProveedor (which holds the
                            // client) and invoice number. A match is reused instead of inserted,
                            // so a repeated submission lands on the same invoice.
                            ListFactura = FacturaBLL.SelectByFinder(FactFinder);

                            // IBatisNet's shared mapper holds the transaction for the lookups and
                            // inserts that follow; both catch blocks roll back only if a session
                            // was started.
                            IBatisNet.DataMapper.ISqlMapper ObjMapper = IBatisNet.DataMapper.Mapper.Instance();
                            ObjMapper.BeginTransaction();
                            try
                            {
                                if (ListFactura.Count > 0)
                                {
                                    idFacturaInsertada = ListFactura[0].IdFactura;
                                    ObjFacturaVenta.IdFactura = idFacturaInsertada;
                                }
                                else
                                {
                                    // A new invoice is inserted only when IsCompanyImplemented is
                                    // true. Otherwise bandIntercompany is set, nothing is
                                    // inserted, and detail writing later runs with SoloCompra
                                    // true.
                                    EntidadBLL objEntidadBLL = new EntidadBLL(objLoginInfo);
                                    bool blSystem = objEntidadBLL.IsCompanyImplemented(ObjFacturaVenta.IdCompania, true);
                                    if (blSystem)//valida que la propiedad este asignada
                                    {
                                        idFacturaInsertada = facturaVentaBLL.Insert(ObjFacturaVenta);
                                        ObjFacturaVenta.IdFactura = idFacturaInsertada;
                                    }
                                    else
                                    {
                                        bandIntercompany = true;
                                    }
                                }

                                // bandInterCompany, with a capital C, is a different variable from
                                // bandIntercompany. It is true when a NumberERP mapping exists for
                                // the Receptor number under the invoice company.
                                bool bandInterCompany = IsInterCompany(Comprobante, ObjFacturaVenta.IdCompania);
                                bool blsInvoice = false;
                                int idFactCompra = 0;
                                if (bandInterCompany) //Verify if it is InterCompany
                                {
                                    FacturaCompraBLL objFacturaCompraBLL = new FacturaCompraBLL(objLoginInfo);
                                    string sClient = WebServiceValidation.cleanCharByLeft(Comprobante.Element(Namespace + "Receptor").Attribute("nombre").Value, '0');
                                    string sSupplier = WebServiceValidation.cleanCharByLeft(Comprobante.Element(Namespace + "Emisor").Attribute("nombre").Value, '0');
                                    // AddPurchaseInvoiceBySalesInvoice is called for every
                                    // intercompany invoice. A true result throws
                                    // SupplyTrackValidationException, which the catch below turns
                                    // into a rollback and a false return.
                                    blsInvoice = objFacturaCompraBLL.AddPurchaseInvoiceBySalesInvoice(ObjFacturaVenta, sSupplier, sClient);
                                    if (blsInvoice)
                                    {
                                        throw new SupplyTrackValidationException(Resources.LogMessages.NotInsertPurchaseInvoice);
                                    }
                                    //Guardar el idFactura para lugego mandarlo a llamar y así insertar los detalles de la factura.
                                    if (bandIntercompany)
                                    {
                                        // Runs only when the company is not implemented. The
                                        // receiving company is found through its NumberERP entry
                                        // (NumberLocation, or NumberCompany when that is empty)
                                        // and a type "C" location, and IdCompany and
                                        // IdCompanyCompra both become that company. If a purchase
                                        // invoice with the same number exists there, it supplies
                                        // ObjFacturaVenta.IdFactura for the details.
                                        FacturaCompra ObjFacturaCompra = new FacturaCompra();
                                        ObjNumberERP = new NumberERP();
                                        finderNumberERP = new NumberERPFinder();
                                        numberERP = new NumberERPBLL(objLoginInfo);
                                        ObjNumberERP = new NumberERP();
                                        objUbicacionBLL = new UbicacionBLL(objLoginInfo);
                                        ObjUbication = new Ubicacion();
                                        facturaVentaBLL = new FacturaVentaBLL(objLoginInfo);

                                        string NumberCompanyDebit = WebServiceValidation.cleanCharByLeft(Comprobante.Element(Namespace + "Receptor").Attribute("nombre").Value, '0');
                                        finderNumberERP.IdCompany = ObjFacturaVenta.IdCompania;
                                        finderNumberERP.NumberInERP = NumberCompanyDebit;
                                        ObjNumberERP = numberERP.SelectNumberERP(finderNumberERP);
                                        string strNumberLocation;
                                        if (!string.IsNullOrEmpty(ObjNumberERP.NumberLocation))
                                            strNumberLocation = ObjNumberERP.NumberLocation;
                                        else
                                            strNumberLocation = ObjNumberERP.NumberCompany;

                                        ObjUbication = objUbicacionBLL.SelectObjLocationByNumber(strNumberLocation, "C");


                                        ObjFacturaCompra.IdCompania = IdCompany = IdCompanyCompra = ObjUbication.IdEntidad;
                                        ObjFacturaCompra.NumeroFactura = ObjFacturaVenta.NumeroFactura;
                                        ObjFacturaCompra = objFacturaCompraBLL.SelectFacturaCompraByNumber(ObjFacturaCompra);
                                        if (ObjFacturaCompra != null)
                                        {
                                            idFactCompra = ObjFacturaCompra.IdFactura;
                                            ObjFacturaVenta.IdFactura = ObjFacturaCompra.IdFactura;
                                        }
                                    }
                                }

                                // Details are written only when IdFactura is above -1, with
                                // bandIntercompany passed as SoloCompra.
                                if (ObjFacturaVenta.IdFactura > -1)
                                {
                                    InsertInvoiceDetails(Log, Comprobante, ObjFacturaVenta, bandIntercompany);                                    
                                }
                                // ok is set before the commit, so the post-commit steps see true.
                                ok = true;
                                ObjMapper.CommitTransaction();
                            }
                            catch (SupplyTrackValidationException ufe)
                            {
                                {
                                    // Validation failures from detail building or the intercompany
                                    // checks roll back, add the message and a LOG MESSAGES result,
                                    // and return false without the discharge or notification.
                                    if (ObjMapper.IsSessionStarted)
                                        ObjMapper.RollBackTransaction();
                                    Log = AddResultText(Log, ufe.Message);
                                    Log = AddResultText(Log, "LOG MESSAGES");
                                    return false;
                                }
                            }
                            catch (Exception uafe)
                            {
                                // Any other exception rolls back and is rethrown to the outer
                                // catch in AddSalesInvoices, which turns it into an error
                                // document.
                                if (ObjMapper.IsSessionStarted)
                                    ObjMapper.RollBackTransaction();
                                throw uafe;
                            }
                           
                            DischargesOnlineBLL objDischargesOnlineBLL = new DischargesOnlineBLL(objLoginInfo);                            

                            // Requires DischargeOnWSTransference to be enabled and a discharge
                            // scenario configured for the login company. An express sync window is
                            // then opened for the discharge engine and disposed by the using
                            // block. The engine receives the invoice with IdFactura set back to
                            // idFacturaInsertada.
                            if(new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("DischargeOnWSTransference").BoolResult)
                            {
                                ObjFacturaVenta.IdFactura = idFacturaInsertada;
                                int? idScenarioForDischarge = objDischargesOnlineBLL.selectIdScenarioForDischarge(objLoginInfo.IdCompany);
                                if (idScenarioForDischarge != null)
                                {
                                    ServerSession oSession = new ServerSession();
                                    SyncWindowBLL oWindowBLL = new SyncWindowBLL(oSession);
                                    using (Express oExpressSync = oWindowBLL.CreateExpressWindow(objLoginInfo.IdCompany, objLoginInfo.Login))
                                    {
                                        DischargeEngine oDischargeEngine = new DischargeEngine(objLoginInfo.IdCompany, idScenarioForDischarge.Value, oExpressSync.IdSyncWindow);
                                        oDischargeEngine.InvoiceDischarge(new Objects.Discharge.DSummary(), ObjFacturaVenta);
                                    }
                                }
                            }


                            //Send an e-mail to notify the user
                            if (ok)
                            {
                                // Notification also requires the application-wide
                                // SendWebServiceNotification switch. Its exceptions go to
                                // ErrorLog, so a mail problem does not change the true result.
                                if (SupplyTrack.Tools.ApplicationSettings.SendWebServiceNotification)
                                {
                                    try
                                    {
                                        SendNotification(idFacturaInsertada, ref Log);
                                    }
                                    catch (Exception ex)
                                    {
                                        ErrorLog.Insert(ex);
                                    }
                                }
                            }

                            return ok;
                        }
                    }
                }
            }
        }

        //Method to obtain the location of an entity
        private int GetIdLocationFromInvoiceEntity(XElement InvEntity, char TipoEntidad, int idEntidad)
        {
            // Resolves a location id from the entity's nombre number, after cleanCharByLeft with
            // '0', through SelectLocationByNumber.
            int ubicacion = -1;
            UbicacionBLL objUbicacionBLL = new UbicacionBLL(objLoginInfo);
            string sNumberEntity = WebServiceValidation.cleanCharByLeft(InvEntity.Attribute("nombre").Value, '0');
            ubicacion = objUbicacionBLL.SelectLocationByNumber(sNumberEntity);
            return ubicacion;
        }

        //Method to get Supplier Id from its RFC
        private int GetSupplierIdFromRFC(string entityNumber)
        {
            // The argument is used as NumeroEntidad for SelectCompanyByNumberRFC within IdCompany;
            // a null entity leaves -1.
            int idProveedor = -1;
            EntidadFinder finder = new EntidadFinder();
            EntidadBLL entidadBLL = new EntidadBLL(objLoginInfo);

            finder.IdCompania = IdCompany;
            finder.NumeroEntidad = entityNumber;
            Entidad entidad = entidadBLL.SelectCompanyByNumberRFC(finder);

            if (entidad != null)
            {
                idProveedor = entidad.IdEntidad;
            }

            return idProveedor;
        }

        //Method to get Client Id from its RFC
        private int GetClientIdFromRFC(string rfc)
        {
            // Returns the first entity with this RFC in IdCompany, or -1 when the list is empty.
            int idCliente = -1;
            EntidadFinder finder = new EntidadFinder();
            EntidadBLL entidadBLL = new EntidadBLL(objLoginInfo);

            finder.IdCompania = IdCompany;
            finder.RFC = rfc;
            IList<Entidad> client = entidadBLL.SelectEntityByRFC(finder);

            if (client.Count > 0)
                idCliente = client[0].IdEntidad;

            return idCliente;
        }

        //Method to get the default Purchase Locatio nof the client using the company number
        private int GetDefaultClientLocationFrom(string numberLocation)
        {
            // Returns the SelectLocationByNumber result unchanged; CreateInvoice treats any value
            // below 1 as no default location.
            int idLocation = -1;
            UbicacionBLL ubicacionBLL = new UbicacionBLL(objLoginInfo);
            idLocation = ubicacionBLL.SelectLocationByNumber(numberLocation);

            return idLocation;
        }
        
        //Method to append result to an XDocument
        private XmlDocument ReturnXmlWithResult(XDocument XDocument, String result, int idLogWebService)
        {
            // Adds the result text, converts the document for the response, optionally e-mails the
            // log through SendNotification(XDocument) with errors sent to ErrorLog, and closes the
            // log entry. The close is skipped only when result equals the not-authorized text
            // exactly, the one case where idLogWebService was never assigned.
            XDocument = AppendResult(XDocument, result);
            XmlDocument XML = MELTEMEX.SupplyTrack.Clases.XMLUtilities.ToXmlDocument(XDocument);

            //Send an e-mail to notify the user
            if (SupplyTrack.Tools.ApplicationSettings.SendWebServiceNotification)
            {
                try
                {
                    SendNotification(XDocument);
                }
                catch (Exception ex)
                {
                    ErrorLog.Insert(ex);
                }
            }

            if (result != Resources.LogMessages.NotAuthorized)
                WebServiceClass.FinishExecution(idLogWebService);

            return XML;
        }

        //Method to append result to an XDocument
        private XDocument AppendResult(XDocument doc, string Result)
        {
            // Looks for a Result child in the invoice namespace; when there is none, it appends a
            // Result element without namespace, like those added by AddResultText.
            XElement resultado = doc.Root.Element(Namespace + "Result");
            if (resultado != null)
            {
                doc.Root.SetElementValue("Result", Result);
            }
            else
            {
                resultado = new XElement("Result", Result);
                doc.Root.Add(resultado);
            }

            return doc;
        }

        //Method to Link item Sales invoice to Sales Order

        private OrdenDetalle LinkItemsSItoSO(string SalesOrderNumber, string ItemPO, bool serviceDetailFlag, bool SoloCompra)
        {
            // Builds the order-detail lookup from the item number, the order number and the
            // service flag. int.Parse accepts leading zeros, so "010" and "10" query the same
            // item, and a non-numeric item throws FormatException. Callers treat a null result as
            // an item that cannot be linked.
            OrdenDetalleBLL objOrdenDetalleBLL = new OrdenDetalleBLL(objLoginInfo);
            OrdenDetalleFinder finder = new OrdenDetalleFinder();

            finder.Item = int.Parse(ItemPO);
            finder.NumeroOrden = SalesOrderNumber;
            finder.Service = serviceDetailFlag;
            finder.IdCompania = IdCompany;

            if (SoloCompra)//Si es de compra tomar el id company de la ubicacion
            {
                finder.IdCompania = IdCompanyCompra;
            }

            OrdenDetalle orderDetail = objOrdenDetalleBLL.SelectIdOrderDetailByItemAndOrdernumber(finder);

            return orderDetail;
        }

        //Method to insert CFDI temporaly in the database
        private int InsertCFDITemp(XElement Comprobante)
        {
            // Saves the incoming CFD as a header plus one detail per Concepto, unless a CFD with
            // the same serie, number, supplier RFC and company RFC already exists. Supplier is the
            // Emisor RFC and Company is the Receptor RFC; the currency is the fixed code shown.
            // Returns the new id, the existing id (after updating that record) when its IdInvoice
            // is positive, or -1 otherwise.
            InvoiceCFD invoice = new InvoiceCFD();
            InvoiceCFDBLL objInvoiceCFDBLL = new InvoiceCFDBLL(objLoginInfo);
            XElement Emisor = Comprobante.Element(Namespace + "Emisor");
            XElement Receptor = Comprobante.Element(Namespace + "Receptor");

            invoice.Login = objLoginInfo.Login;
            invoice.Supplier = Emisor.Attribute("rfc").Value;
            invoice.Company = Receptor.Attribute("rfc").Value;
            invoice.Serie = Comprobante.Attribute("serie") == null ? "" : Comprobante.Attribute("serie").Value;
			invoice.InvoiceNumber = WebServiceValidation.cleanCharByLeft(Comprobante.Attribute("folio").Value, '0');
            invoice.Date = DateTime.Parse(Comprobante.Attribute("fecha").Value);
            invoice.Currency = ("MXN");
            XElement Domicilio = Receptor.Element(Namespace + "Domicilio");
            // Address parts are joined with a space after each present part except municipio:
            // calle "Main", noExterior "10" and municipio "Centro" give "Main 10 Centro".
            // Domicilio and pais are required.
            invoice.Address = (Domicilio.Attribute("calle") == null ? string.Empty : Domicilio.Attribute("calle").Value + " ");
            invoice.Address += (Domicilio.Attribute("noExterior") == null ? string.Empty : Domicilio.Attribute("noExterior").Value + " ");
            invoice.Address += (Domicilio.Attribute("noInterior") == null ? string.Empty : Domicilio.Attribute("noInterior").Value + " ");
            invoice.Address += (Domicilio.Attribute("colonia") == null ? string.Empty : Domicilio.Attribute("colonia").Value + " ");
            invoice.Address += (Domicilio.Attribute("municipio") == null ? string.Empty : Domicilio.Attribute("municipio").Value);
            invoice.Country = (Domicilio.Attribute("pais").Value);
            invoice.State = (Domicilio.Attribute("estado") == null ? string.Empty : Domicilio.Attribute("estado").Value);
            invoice.City = (Domicilio.Attribute("municipio") == null ? string.Empty : Domicilio.Attribute("municipio").Value);
            invoice.ZipCode = (Domicilio.Attribute("codigoPostal") == null ? string.Empty : Domicilio.Attribute("codigoPostal").Value);
            invoice.Total = decimal.Parse(Comprobante.Attribute("total").Value);
            invoice.SubTotal = decimal.Parse(Comprobante.Attribute("subTotal").Value);
            invoice.OK = true;
            invoice.DateTransfer = DateTime.Now;

            InvoiceCFDBLL invoiceCFDBLL = new InvoiceCFDBLL(objLoginInfo);
            InvoiceCFDFinder invoiceCFDFinder = new InvoiceCFDFinder();
            invoiceCFDFinder.Serie = invoice.Serie;
            invoiceCFDFinder.InvoiceNumber = invoice.InvoiceNumber;
            invoiceCFDFinder.Supplier = invoice.Supplier;
            invoiceCFDFinder.Company = invoice.Company;
            IList<InvoiceCFD> cfdList = invoiceCFDBLL.SelectCFD(invoiceCFDFinder);
            int idCFDi = -1;

            if (cfdList.Count == 0)
            {
                idCFDi = objInvoiceCFDBLL.Insert(invoice);
                // Details are inserted before the service check because InsertDetailsCFD is what
                // sets bandServices.
                InsertDetailsCFD(Comprobante, idCFDi);
                if (bandServices)
                {
                    InvoiceCFD cfd = new InvoiceCFD();
                    cfd.IdInvoiceCFD = idCFDi;
                    cfd.Service = true;
                    objInvoiceCFDBLL.UpdateInvoiceCFDService(cfd);
                }
            }
            else //If the invoice CFD was previous saved
            {
                if (cfdList[0].IdInvoice > 0)//Only update if the invoice wasnt create
                {
                    idCFDi = cfdList[0].IdInvoiceCFD;
                    invoice.IdInvoiceCFD = idCFDi;
                    objInvoiceCFDBLL.Update(invoice);
                }
            }
            return idCFDi;
        }

        //Method to insert CFD`s details temporaly into the database
        private void InsertDetailsCFD(XElement Comprobante, int IdInvoiceCFDHeader)
        {
            // Each Concepto takes its Item from the Ordenes element at the same position. It is
            // classified by the first part whose full description equals the Concepto description
            // (Tipo 'S' for service, 'P' for part) and inserted with its unit value. bandServices
            // becomes true only when the service count equals the Concepto count, which also holds
            // for a document with no Concepto at all.
            InvoiceDetailCFDBLL invoiceDetailCFDBLL = new InvoiceDetailCFDBLL(objLoginInfo);
            ParteModeloBLL objParteModeloBLL = new ParteModeloBLL(objLoginInfo);
            XElement Conceptos = Comprobante.Element(Namespace + "Conceptos");
            IEnumerable<XElement> ListaConceptos = Conceptos.Elements(Namespace + "Concepto").Select(p => p);
            int Item = 0;
            int packGTMServicios = 0;
            foreach (XElement Concept in ListaConceptos)
            {
                InvoiceDetailCFD detail = new InvoiceDetailCFD();

                detail.IdInvoiceCFD = IdInvoiceCFDHeader;
                // int.Parse on the raw Item returned by GetItemInvoice; leading zeros are accepted
                // and non-numeric text throws FormatException.
                detail.Item = int.Parse(GetItemInvoice(Comprobante, Item));
                detail.Description = Concept.Attribute("descripcion").Value;


                ParteModelo objParteModelo = new ParteModelo();
                objParteModelo.IdCompania = IdCompany;
                objParteModelo.FullDescription = detail.Description;
                IList<ParteModelo> objList = objParteModeloBLL.SelectPartByDescription(objParteModelo);

                if (objList.Count > 0)
                {

                    if (objList[0].Tipo == 'S')
                    {
                        packGTMServicios = packGTMServicios + 1;
                        detail.Service = true;
                    }
                    else if (objList[0].Tipo == 'P')
                    {
                        detail.RelatedToPart = true;
                    }
                }
                detail.Quantity = decimal.Parse(Concept.Attribute("cantidad").Value);
                detail.UMC = (Concept.Attribute("unidad") == null ? "Without UMC" : Concept.Attribute("unidad").Value);
                // The unit value is importe divided by cantidad when cantidad is positive: importe
                // 250 and cantidad 4 give 62.5. A cantidad of 0 or below keeps importe as the unit
                // value.
                if (decimal.Parse(Concept.Attribute("cantidad").Value) > 0)
                    detail.UnitValue = decimal.Parse(Concept.Attribute("importe").Value) / decimal.Parse(Concept.Attribute("cantidad").Value);
                else
                    detail.UnitValue = decimal.Parse(Concept.Attribute("importe").Value);
                invoiceDetailCFDBLL.Insert(detail);
                Item++;
            }
            if (ListaConceptos.Count() == packGTMServicios)
                bandServices = true;
        }        

        //Method to add a message to the log file of the one web service
        private XDocument AddLogText(XDocument LogDocument, string Message)
        {
            // Appends a Log element holding a LogText child and registers the same element,
            // converted to an XmlNode, under idLogWebService, so every call also writes to the
            // web-service log. The document is modified in place and returned, so the callers'
            // reassignments keep the same instance.
            XElement LogTextXML = new XElement("LogText", Message);
            XElement LogXML = new XElement("Log");
            LogXML.Add(LogTextXML);
            LogDocument.Root.Add(LogXML);

            XmlNode node = GetXmlNode(LogXML);
            WebServiceClass.RegisterLogWS_V1(objLoginInfo, idLogWebService, node, Message);
            return LogDocument;
        }

        //Method to append a result message to the XDocument
        private XDocument AddResultText(XDocument LogDocument, string Message)
        {
            // Appends one more Result element without touching existing ones or the database;
            // repeated calls leave several Result elements in call order.
            XElement ResultMess = new XElement("Result", Message);
            LogDocument.Root.Add(ResultMess);
            return LogDocument;
        }

        //Method to convert an element of XML to XmlNode
        private XmlNode GetXmlNode(XElement element)
        {
            // Loads the element into a new XmlDocument through its reader and returns the document
            // itself, an XmlNode whose root is a copy of the element.
            System.Xml.XmlReader xmlReader = element.CreateReader();
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlReader);

            return doc;
        }

        //Method to send email notifications
        private FacturaCompra SendNotification(int idInvoice, ref XDocument Log)
        {
            // Points objLoginInfo at IdCompany, loads the invoice through FacturaCompraBLL, and
            // asks that BLL to render the reports and send the mail with the XSLT template. The
            // attachment name is FC, or FS when bandServices is set, followed by the invoice
            // number with slashes and backslashes replaced by underscores, so "A/12" gives
            // FCA_12.pdf. A successful send adds a log line and OK. Only
            // SupplyTrackValidationException is handled here; other exceptions reach the caller,
            // which writes them to ErrorLog. Returns the loaded invoice, or null after a handled
            // exception.
            try
            {
                objLoginInfo.IdCompany = IdCompany;
                FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(objLoginInfo);
                bool bandSales = false;
                if (bandServices)
                    bandSales = true;
                FacturaCompra ObjFacturaCompra = facturaCompraBLL.Select(idInvoice);
                string XSLTNotificationTemplate = Server.MapPath("~/Recursos/Plantillas/NotificacionFacturaVenta.xslt");
                string[] reports = new string[2];
                reports[0] = (Server.MapPath("~/Reportes/Facturas/FacturaDefault_es.rpt"));
                reports[1] = (Server.MapPath("~/Reportes/Facturas/FacturaDefault_en.rpt"));
                string[] attachment = new string[] { Server.MapPath("~/Reportes/Temp/FC" + ObjFacturaCompra.NumeroFactura.Replace('\\', '_').Replace('/', '_') + ".pdf") };
                if (bandSales)
                {
                    attachment[0] = (Server.MapPath("~/Reportes/Temp/FS" + ObjFacturaCompra.NumeroFactura.Replace('\\', '_').Replace('/', '_') + ".pdf"));
                }
                if (facturaCompraBLL.SendNotification(idInvoice, XSLTNotificationTemplate, attachment, reports, bandSales))
                {
                    Log = AddLogText(Log, "Notification Send");
                    Log = AddResultText(Log, "OK");
                }
                return ObjFacturaCompra;
            }
            catch (SupplyTrackValidationException)
            {
                Log = AddLogText(Log, " Invoice Created but cant send the notification");
                Log = AddResultText(Log, "LOG MESSAGES");
            }

            return null;
        }

        //Method to get IVA value from the invoice XML
        private decimal GetValueIVA(XElement Comprobante, int? Item)
        {
            // With an item number, returns the Taxes of the first Addenda Invoice element whose
            // Item matches, or 0 when none does. Without one, it sums the Taxes of every Invoice
            // element, so 100 and 60 give 160. Non-numeric Item or Taxes values throw
            // FormatException, and the Addenda must exist.
            XElement Addenda = Comprobante.Element(Namespace + "Addenda");
            IEnumerable<XElement> Invoicing = Addenda.Elements(Namespace + "Invoice");
            decimal iva = 0;
            if (Item.HasValue)
            {
                if (Invoicing.Count() > 0)
                {
                    var Iva = Invoicing.Where(p => int.Parse(p.Attribute("Item").Value) == Item).Select(p => p.Attribute("Taxes").Value);
                    if (Iva.Count() > 0)
                    {
                        iva = decimal.Parse(Iva.First());
                    }
                }
            }
            else
            {
                if (Invoicing.Count() > 0)
                {
                    decimal ivaper = 0;
                    var Iva = Invoicing.Select(p => p.Attribute("Taxes").Value);
                    if (Iva.Count() > 0)
                    {
                        foreach (string ivaString in Iva)
                        {
                            ivaper += decimal.Parse(ivaString);
                        }
                        iva = ivaper;
                    }
                }
            }

            return iva;
        }

        /// <summary>
        /// Pairs by position: index i selects the i-th Ordenes element and returns the raw Item of
        /// its first Items child, so the Concepto order must match the Ordenes order. An index past
        /// the last Ordenes throws ArgumentOutOfRangeException, and an Ordenes without Items throws
        /// InvalidOperationException from First.
        /// </summary>
        private string GetItemInvoice(XElement Comprobante, int index)
        {
            XElement Addenda = Comprobante.Element(Namespace + "Addenda");
            IEnumerable<XElement> OrdenInvoice = Addenda.Elements(Namespace + "Ordenes");
            List<XElement> OrdenInvoiceList = OrdenInvoice.ToList<XElement>();
            XElement item = OrdenInvoiceList[index];
            IEnumerable<XElement> ItemsInvoice = item.Elements(Namespace + "Items");
            string ItemPO = ItemsInvoice.First().Attribute("Item").Value;
            
            return ItemPO;
        }

        /// <summary>
        /// Same positional rule, returning the NoOrdenCompra of the first Orden child of the i-th
        /// Ordenes element without normalization.
        /// </summary>
        private string GetOrderNumberInvoice(XElement Comprobante, int index)
        {
            XElement Addenda = Comprobante.Element(Namespace + "Addenda");
            IEnumerable<XElement> OrdenInvoice = Addenda.Elements(Namespace + "Ordenes");
            List<XElement> OrdenInvoiceList = OrdenInvoice.ToList<XElement>();
            XElement item = OrdenInvoiceList[index];
            IEnumerable<XElement> OrderInvoice = item.Elements(Namespace + "Orden");
            string orderNumber = OrderInvoice.First().Attribute("NoOrdenCompra").Value;

            return orderNumber;
        }

        /// <summary>
        /// Same positional rule, returning the ItemOrden of the first Items child: the sales order
        /// line number, whereas GetItemInvoice returns the invoice item number.
        /// </summary>
        private string GetItemOrdenInvoice(XElement Comprobante, int index)
        {
            XElement Addenda = Comprobante.Element(Namespace + "Addenda");
            IEnumerable<XElement> OrdenInvoice = Addenda.Elements(Namespace + "Ordenes");
            List<XElement> OrdenInvoiceList = OrdenInvoice.ToList<XElement>();
            XElement item = OrdenInvoiceList[index];
            IEnumerable<XElement> ItemsInvoice = item.Elements(Namespace + "Items");
            string ItemPO = ItemsInvoice.First().Attribute("ItemOrden").Value;
            
            return ItemPO;
        }

        //Method to insert the invoice detail
        private void InsertInvoiceDetails(XDocument Log, XElement Comprobante, Factura ObjFactura, bool SoloCompra)
        {
            // Log is passed by value, but AddLogText modifies the document in place, so messages
            // still reach the caller's log. The local bandServices hides the field and becomes
            // true once the first pass inserts a goods detail row. The method has three stages. A
            // first pass writes the sales details when the invoice has none and SoloCompra is
            // false. A check then looks for an intercompany purchase invoice that still lacks
            // details. A second pass over every Concepto handles service lines and intercompany
            // purchase details.
            XElement Conceptos = Comprobante.Element(Namespace + "Conceptos");
            IEnumerable<XElement> ListaConceptos = Conceptos.Elements(Namespace + "Concepto").Select(p => p);
            CatalogoBLL catalogoBLL = new CatalogoBLL(objLoginInfo);
            EntidadBLL entidadBLL = new EntidadBLL(objLoginInfo);
            bool bandServices = false;
            FacturaVentaBLL facturaVentaBLL = new FacturaVentaBLL(objLoginInfo);
            //if no exist detail into factura
            if (!HasInvoiceDetails(ObjFactura.IdFactura) && !SoloCompra)
            {

                // Each FillDetailAttributes call resolves the order line and may throw
                // SupplyTrackValidationException, which aborts the whole transaction in
                // CreateInvoice.
                for (int i = 0; i < ListaConceptos.Count(); i++)
                {
                    CDetail ObjDetalle = FillDetailAttributes(Log, ListaConceptos, i, SoloCompra);
                    if (ObjDetalle.Service)
                    {
                        // HasInvoiceDetails is queried again for each service line, so a service
                        // line is written here only while that query still reports no detail rows
                        // for the invoice.
                        if (!HasInvoiceDetails(ObjFactura.IdFactura))
                        {
                            FacturaDetalleServicioBLL facturaDetalleServicioBLL = new FacturaDetalleServicioBLL(objLoginInfo);
                            FacturaDetalleServicio ObjFacturaDetalleServicio = new FacturaDetalleServicio();
                            ServiceBLL objServiceBLL = new ServiceBLL(objLoginInfo);
                            CatalogFinder CategoriaFinder = new CatalogFinder();
                            ObjFacturaDetalleServicio.IdFactura = idFacturaInsertada;
                            ObjFacturaDetalleServicio.Item = ObjDetalle.Item;
                            // A service line needs a service linked to its part; without one, the
                            // validation exception names the part id and description.
                            ObjFacturaDetalleServicio.IdServicio = objServiceBLL.SelectServiceByPart(ObjDetalle.IdParte);
                            if (ObjFacturaDetalleServicio.IdServicio < 0)
                            {
                                throw new SupplyTrackValidationException(Resources.LogMessages.RelatedServiceNotFound.Replace("#IDPART", ObjDetalle.IdParte.ToString()).Replace("#DESCRIPTION#", ObjDetalle.Description));
                            }
                            ObjFacturaDetalleServicio.PrecioUnitario = ObjDetalle.UnitValue;
                            ObjFacturaDetalleServicio.Cantidad = ObjDetalle.Quantity;
                            ObjFacturaDetalleServicio.Impuesto = 0;
                            ObjFacturaDetalleServicio.Total = ObjDetalle.Importe;
                            CatalogoFinder catalogoFinder = new CatalogoFinder();
                            catalogoFinder.Nombre = "No Aplica";
                            catalogoFinder.IdDominio = 34;
                            // The annex is the first catalog row with the name shown in domain 34;
                            // an empty result throws from the [0] index.
                            ObjFacturaDetalleServicio.IdAnexo = (catalogoBLL.Select(catalogoFinder)[0].IdCatalogo);
                            ObjFacturaDetalleServicio.Importe = ObjDetalle.Importe;
                            ObjFacturaDetalleServicio.Own = false;
                            ObjFacturaDetalleServicio.Domestic = false;
                            ObjFacturaDetalleServicio.IdCurrency = ObjFactura.IdMoneda;
                            ObjFacturaDetalleServicio.CurrencyConversion = 1;
                            ObjFacturaDetalleServicio.ExchangeRate = 1;
                            ObjFacturaDetalleServicio.TotalServiceCurrency = ObjDetalle.Importe;

                            // Insertion and hazmat registration require IsCompanyImplemented; the
                            // order-line relation below is written either way.
                            bool blSystem = entidadBLL.IsCompanyImplemented(ObjFactura.IdCompania, true);
                            if (blSystem)//valida que la propiedad este asignada
                            {
                                ObjDetalle.IdInvoiceDetailService = ObjFacturaDetalleServicio.IdDetalleFacturaServicio = facturaDetalleServicioBLL.Insert(ObjFacturaDetalleServicio);
                                facturaVentaBLL.DetailInvoiceHazmat(ObjFactura.IdFactura, ObjDetalle.IdParte);//Inserta el hazmat de la parte del servicio.
                            }
                            RelFacturaServicioXOrdenCompraServicio(ObjDetalle);
                        }
                    }
                    else
                    {
                        FacturaDetalleVentaBLL facturaDetalleVentaBLL = new FacturaDetalleVentaBLL(objLoginInfo);
                        FacturaDetalleCompraBLL facturaDetalleCompraBLL = new FacturaDetalleCompraBLL(objLoginInfo);
                        FacturaDetalleCompra ObjFacturaDetalleCompra = new FacturaDetalleCompra();
                        CatalogoFinder CategoriaFinder = new CatalogoFinder();
                        ObjFacturaDetalleCompra.IdFactura = idFacturaInsertada;
                        ObjFacturaDetalleCompra.Item = ObjDetalle.Item;
                        ObjFacturaDetalleCompra.IdParte = ObjDetalle.IdParte;
                        ObjFacturaDetalleCompra.PrecioUnitario = ObjDetalle.UnitValue;
                        ObjFacturaDetalleCompra.CantidadUMC = ObjDetalle.Quantity;
                        ObjFacturaDetalleCompra.CantidadUMP = ObjDetalle.Quantity;
                        CategoriaFinder.Name = ObjDetalle.Unidad;
                        CategoriaFinder.IdDominio = 15;
                        // The unit of measure comes from catalog domain 15, looked up by the
                        // Concepto unidad, or by the name "sinUMP" when unidad was empty. The
                        // first row found fills both IdUMC and IdUMP, and no row throws from the
                        // [0] index.
                        if (CategoriaFinder.Name == "")
                        {
                            CategoriaFinder.Name = "sinUMP";
                            CategoriaFinder.IdDominio = 15;
                            ObjFacturaDetalleCompra.IdUMC = catalogoBLL.Select(CategoriaFinder)[0].IdCatalogo;
                            ObjFacturaDetalleCompra.IdUMP = catalogoBLL.Select(CategoriaFinder)[0].IdCatalogo;
                        }
                        else
                        {
                            IList<Catalogo> listCatalogo = catalogoBLL.Select(CategoriaFinder);

                            ObjFacturaDetalleCompra.IdUMC = listCatalogo[0].IdCatalogo;
                            ObjFacturaDetalleCompra.IdUMP = listCatalogo[0].IdCatalogo;
                        }
                        ObjFacturaDetalleCompra.Importe = ObjDetalle.Importe;
                        // Tax comes from the Addenda Invoice element with the same Item, and Total
                        // is importe plus that tax, so 500 with Taxes of 80 gives 580.
                        ObjFacturaDetalleCompra.Impuesto = GetValueIVA(Comprobante, ObjFacturaDetalleCompra.Item);
                        ObjFacturaDetalleCompra.Total = ObjDetalle.Importe + ObjFacturaDetalleCompra.Impuesto;

                        FacturaDetalleVenta ObjFacturaDetalleVenta = new FacturaDetalleVenta();
                        // An existing sales detail matching this detail is reused by id. Only when
                        // none exists is a row inserted, the part possibly registered for the
                        // supplier, and the order relation written.
                        ObjFacturaDetalleVenta = facturaDetalleVentaBLL.SelectFacturaDetalleVentaValidate(ObjFacturaDetalleCompra);
                        if (ObjFacturaDetalleVenta == null)
                        {
                            bool blSystem = entidadBLL.IsCompanyImplemented(ObjFactura.IdCompania, true);
                            if (blSystem)//valida que la propiedad este asignada
                            {
                                ObjDetalle.IdDetalleFactura = facturaDetalleCompraBLL.Insert(ObjFacturaDetalleCompra);

                                if (ObjDetalle.IdDetalleFactura > 0)//Si se inserto el Detalle.
                                {
                                    bandServices = true;
                                    facturaVentaBLL.DetailInvoiceHazmat(ObjFactura.IdFactura, ObjDetalle.IdParte);//Inserta el hazmat de la parte.
                                }
                            }
                            {
                                // This block does not depend on IsCompanyImplemented. With
                                // AddPartXSupplierInvoice enabled, the part's company number is
                                // registered against IdProveedor, which holds the client, with
                                // type "L".
                                SettingsBLL settingsBLL = new SettingsBLL(objLoginInfo);
                                if (settingsBLL.SelectColumnValueFromSettinsByColumnNameBool("AddPartXSupplierInvoice").BoolResult)
                                {
                                    Parte objParte = new Parte();
                                    ParteBLL objParteBLL = new ParteBLL(objLoginInfo);
                                    objParte = objParteBLL.Select(ObjDetalle.IdParte);
                                    ObjDetalle.Part = objParte.NumeroCompania;

                                    WebServiceValidation.addPartXSuppler(ObjFacturaDetalleCompra.IdParte,
                                        ObjFacturaDetalleCompra.IdUMC, ObjFactura.IdProveedor, ObjDetalle.Part, "L");
                                }
                            }
                            RelFacturaXOrdenCompra(ObjDetalle, Comprobante, ref Log);
                        }
                        else
                        {
                            ObjDetalle.IdDetalleFactura = ObjFacturaDetalleVenta.IdDetalleFactura;
                            ObjFacturaDetalleCompra.IdDetalleFactura = ObjFacturaDetalleVenta.IdDetalleFactura;
                        }
                    }
                }
            }
            bool bandFacturaCompra = false;
            // Second stage, for an intercompany invoice that now has detail rows. When the
            // receiving company already has a purchase invoice with this number but no detail
            // rows, and SoloCompra is false, bandFacturaCompra is set.
            if (HasInvoiceDetails(ObjFactura.IdFactura))
            {
                bool blInternational = IsInterCompany(Comprobante, ObjFactura.IdCompania);
                if (blInternational) //Verify if it is InterCompany
                {
                    FacturaCompra ObjFacturaCompra = new FacturaCompra();
                    NumberERPFinder finderNumberERP = new NumberERPFinder();
                    NumberERPBLL numberERP = new NumberERPBLL(objLoginInfo);
                    NumberERP ObjNumberERP = new NumberERP();
                    UbicacionBLL objUbicacionBLL = new UbicacionBLL(objLoginInfo);
                    Ubicacion ObjUbication = new Ubicacion();
                    FacturaCompraBLL objFacturaCompraBLL = new FacturaCompraBLL(objLoginInfo);
                    string NumberCompanyDebit = WebServiceValidation.cleanCharByLeft(Comprobante.Element(Namespace + "Receptor").Attribute("nombre").Value, '0');
                    finderNumberERP.IdCompany = ObjFactura.IdCompania;
                    finderNumberERP.NumberInERP = NumberCompanyDebit;
                    ObjNumberERP = numberERP.SelectNumberERP(finderNumberERP);
                    string strNumberLocation;
                    if (!string.IsNullOrEmpty(ObjNumberERP.NumberLocation))
                        strNumberLocation = ObjNumberERP.NumberLocation;
                    else
                        strNumberLocation = ObjNumberERP.NumberCompany;

                    ObjUbication = objUbicacionBLL.SelectObjLocationByNumber(strNumberLocation, "C");
                    //First, validate pourchase invoice
                    ObjFacturaCompra.IdCompania = ObjUbication.IdEntidad;
                    ObjFacturaCompra.NumeroFactura = ObjFactura.NumeroFactura;
                    ObjFacturaCompra = objFacturaCompraBLL.SelectFacturaCompraByNumber(ObjFacturaCompra);
                    if (ObjFacturaCompra != null)
                    {
                        if (ObjFacturaCompra.IdFactura > 0 && !HasInvoiceDetails(ObjFacturaCompra.IdFactura) && !SoloCompra)
                        {
                            bandFacturaCompra = true;
                        }
                    }
                }
            }
            // Second pass over every Concepto. Service lines repeat the service insertion while
            // the invoice still has no detail rows. Goods lines rebuild the detail and may then
            // add an intercompany purchase detail. For example, a first pass that inserted goods
            // rows, with SoloCompra false, lets each intercompany goods line add its purchase
            // detail.
            for (int i = 0; i < ListaConceptos.Count(); i++)
            {
                CDetail ObjDetalle = FillDetailAttributes(Log, ListaConceptos, i, SoloCompra);
                if (ObjDetalle.Service)
                {
                    if (!HasInvoiceDetails(ObjFactura.IdFactura))
                    {
                        FacturaDetalleServicioBLL facturaDetalleServicioBLL = new FacturaDetalleServicioBLL(objLoginInfo);
                        FacturaDetalleServicio ObjFacturaDetalleServicio = new FacturaDetalleServicio();
                        ServiceBLL objServiceBLL = new ServiceBLL(objLoginInfo);
                        CatalogFinder CategoriaFinder = new CatalogFinder();
                        ObjFacturaDetalleServicio.IdFactura = idFacturaInsertada;
                        ObjFacturaDetalleServicio.Item = ObjDetalle.Item;
                        ObjFacturaDetalleServicio.IdServicio = objServiceBLL.SelectServiceByPart(ObjDetalle.IdParte);
                        if (ObjFacturaDetalleServicio.IdServicio < 0)
                        {
                            throw new SupplyTrackValidationException(Resources.LogMessages.RelatedServiceNotFound.Replace("#IDPART", ObjDetalle.IdParte.ToString()).Replace("#DESCRIPTION#", ObjDetalle.Description));
                        }
                        ObjFacturaDetalleServicio.PrecioUnitario = ObjDetalle.UnitValue;
                        ObjFacturaDetalleServicio.Cantidad = ObjDetalle.Quantity;
                        ObjFacturaDetalleServicio.Impuesto = 0;
                        ObjFacturaDetalleServicio.Total = ObjDetalle.Importe;
                        CatalogoFinder catalogoFinder = new CatalogoFinder();
                        catalogoFinder.Nombre = "No Aplica";
                        catalogoFinder.IdDominio = 34;
                        ObjFacturaDetalleServicio.IdAnexo = (catalogoBLL.Select(catalogoFinder)[0].IdCatalogo);
                        ObjFacturaDetalleServicio.Importe = ObjDetalle.Importe;
                        ObjFacturaDetalleServicio.Own = false;
                        ObjFacturaDetalleServicio.Domestic = false;
                        ObjFacturaDetalleServicio.IdCurrency = ObjFactura.IdMoneda;
                        ObjFacturaDetalleServicio.CurrencyConversion = 1;
                        ObjFacturaDetalleServicio.ExchangeRate = 1;
                        ObjFacturaDetalleServicio.TotalServiceCurrency = ObjDetalle.Importe;

                        bool blSystem = entidadBLL.IsCompanyImplemented(ObjFactura.IdCompania, true);
                        if (blSystem)//valida que la propiedad este asignada
                        {
                            ObjDetalle.IdInvoiceDetailService = ObjFacturaDetalleServicio.IdDetalleFacturaServicio = facturaDetalleServicioBLL.Insert(ObjFacturaDetalleServicio);
                            if (ObjFacturaDetalleServicio.IdDetalleFacturaServicio > 0)//Si se inserto el servicio
                            {
                                facturaVentaBLL.DetailInvoiceHazmat(ObjFactura.IdFactura, ObjDetalle.IdParte);//Inserta el hazmat de la parte del servicio.
                            }
                        }
                        RelFacturaServicioXOrdenCompraServicio(ObjDetalle);
                    }
                }
                else
                {
                    FacturaDetalleVentaBLL facturaDetalleVentaBLL = new FacturaDetalleVentaBLL(objLoginInfo);
                    FacturaDetalleCompraBLL facturaDetalleCompraBLL = new FacturaDetalleCompraBLL(objLoginInfo);
                    FacturaDetalleCompra ObjFacturaDetalleCompra = new FacturaDetalleCompra();
                    CatalogoFinder CategoriaFinder = new CatalogoFinder();
                    ObjFacturaDetalleCompra.IdFactura = idFacturaInsertada;
                    ObjFacturaDetalleCompra.Item = ObjDetalle.Item;
                    ObjFacturaDetalleCompra.IdParte = ObjDetalle.IdParte;
                    ObjFacturaDetalleCompra.PrecioUnitario = ObjDetalle.UnitValue;
                    ObjFacturaDetalleCompra.CantidadUMC = ObjDetalle.Quantity;
                    ObjFacturaDetalleCompra.CantidadUMP = ObjDetalle.Quantity;
                    CategoriaFinder.Name = ObjDetalle.Unidad;
                    CategoriaFinder.IdDominio = 15;
                    if (CategoriaFinder.Name == "")
                    {
                        CategoriaFinder.Name = "sinUMP";
                        CategoriaFinder.IdDominio = 15;
                        ObjFacturaDetalleCompra.IdUMC = catalogoBLL.Select(CategoriaFinder)[0].IdCatalogo;
                        ObjFacturaDetalleCompra.IdUMP = catalogoBLL.Select(CategoriaFinder)[0].IdCatalogo;
                    }
                    else
                    {
                        IList<Catalogo> listCatalogo = catalogoBLL.Select(CategoriaFinder);

                        ObjFacturaDetalleCompra.IdUMC = listCatalogo[0].IdCatalogo;
                        ObjFacturaDetalleCompra.IdUMP = listCatalogo[0].IdCatalogo;
                    }
                    ObjFacturaDetalleCompra.Importe = ObjDetalle.Importe;
                    ObjFacturaDetalleCompra.Impuesto = GetValueIVA(Comprobante, ObjFacturaDetalleCompra.Item);
                    ObjFacturaDetalleCompra.Total = ObjDetalle.Importe + ObjFacturaDetalleCompra.Impuesto;
                    // Writing goes ahead when the invoice has no detail rows, when SoloCompra is
                    // false and the first pass inserted a goods row, or when bandFacturaCompra is
                    // set. With SoloCompra true, bandFacturaCompra is never set, so only an
                    // invoice without detail rows goes ahead.
                    if (!(HasInvoiceDetails(ObjFactura.IdFactura) && (SoloCompra || !bandServices) && !bandFacturaCompra))
                    {
                        bool blInternational = IsInterCompany(Comprobante, ObjFactura.IdCompania);
                        bool blsInvoice = false;
                        if (blInternational) //Verify if it is InterCompany
                        {
                            //Agregar la factura de compra y sus detalles.
                            XElement Addenda = Comprobante.Element(Namespace + "Addenda");
                            // iPurchase ends as the order number of the last Ordenes element,
                            // because the loop assigns it on each pass; that single number is
                            // passed for every line.
                            IEnumerable<XElement> OrdenInvoice = Addenda.Elements(Namespace + "Ordenes");
                            string iPurchase = string.Empty;
                            foreach (XElement SalesOrder in OrdenInvoice)
                            {
                                iPurchase = WebServiceValidation.cleanCharByLeft(SalesOrder.Element(Namespace + "Orden").Attribute("NoOrdenCompra").Value, '0');
                            }
                            FacturaDetalleCompraBLL objFacturaDetalleCompraBLL = new FacturaDetalleCompraBLL(objLoginInfo);
                            string sClient = WebServiceValidation.cleanCharByLeft(Comprobante.Element(Namespace + "Receptor").Attribute("nombre").Value, '0');
                            string sSupplier = WebServiceValidation.cleanCharByLeft(Comprobante.Element(Namespace + "Emisor").Attribute("nombre").Value, '0');
                            // AddPurchaseInvoiceDetailBySalesInvoice receives the detail, both
                            // entity numbers, the invoice number and company, that order number
                            // and the whole document. A true result throws the validation
                            // exception that rolls CreateInvoice back.
                            blsInvoice = objFacturaDetalleCompraBLL.AddPurchaseInvoiceDetailBySalesInvoice(ObjFacturaDetalleCompra, sSupplier, sClient, ObjFactura.NumeroFactura, ObjFactura.IdCompania, iPurchase,Comprobante);
                            if (blsInvoice)
                            {
                                throw new SupplyTrackValidationException(Resources.LogMessages.NotInsertDetailPurcahseInvoice);
                            }
                            facturaVentaBLL.DetailInvoiceHazmat(ObjFactura.IdFactura, ObjDetalle.IdParte);//Inserta el hazmat de la parte.
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a CDetail for the Concepto at index, reading the Ordenes, Emisor and Receptor
        /// data from the Comprobante field rather than from the Conceptos argument. Unlike
        /// LinkSalesOrder, it throws SupplyTrackValidationException when no order line is found or
        /// when an international service line lacks a valid contract. A quantity outside tolerance
        /// only adds a log line. Any detail it returns is marked LinkedToPOItem, with the part and
        /// order-line ids copied from the order line.
        /// </summary>
        public CDetail FillDetailAttributes(XDocument log, IEnumerable<XElement> Conceptos, int index, bool SoloCompra)
            {
            var Concepto = Conceptos.ElementAt(index);
            CDetail detail = new CDetail();
            detail.Item = int.Parse(GetItemInvoice(Comprobante, index));
            detail.Description = Concepto.Attribute("descripcion").Value;
            // Same unit value rule as InsertDetailsCFD: importe 90 over cantidad 3 gives 30, and a
            // non-positive cantidad keeps importe.
            if (decimal.Parse(Concepto.Attribute("cantidad").Value) > 0)
                detail.UnitValue = decimal.Parse(Concepto.Attribute("importe").Value) / decimal.Parse(Concepto.Attribute("cantidad").Value);
            else
                detail.UnitValue = decimal.Parse(Concepto.Attribute("importe").Value);
            detail.Quantity = decimal.Parse(Concepto.Attribute("cantidad").Value);
            // UMC falls back to "Without UMC" while Unidad falls back to an empty string;
            // InsertInvoiceDetails tests Unidad for the empty case.
            detail.UMC = (Concepto.Attribute("unidad") == null ? "Without UMC" : Concepto.Attribute("unidad").Value);
            detail.Unidad = Concepto.Attribute("unidad") == null ? string.Empty : Concepto.Attribute("unidad").Value;
            detail.Importe = decimal.Parse(Concepto.Attribute("importe").Value);

            ParteModelo objParteModelo = new ParteModelo();
            objParteModelo.IdCompania = IdCompany;
            objParteModelo.FullDescription = detail.Description;
            ParteModeloBLL objParteModeloBLL = new ParteModeloBLL(objLoginInfo);
            IList<ParteModelo> objList = objParteModeloBLL.SelectPartByDescription(objParteModelo);
            if (objList.Count > 0)
            {
                if (objList[0].Tipo == 'S')
                {
                    detail.Service = true;
                }
                else if (objList[0].Tipo == 'P')
                {
                    detail.RelatedToPart = true;
                }
            }
            string ItemPO = GetItemOrdenInvoice(Comprobante, index);

            string SalesOrderNumber = WebServiceValidation.cleanCharByLeft(GetOrderNumberInvoice(Comprobante, index), '0');
            // With SoloCompra true, the order line is looked up in IdCompanyCompra instead of
            // IdCompany.
            OrdenDetalle salesOrderDetail = LinkItemsSItoSO(SalesOrderNumber, ItemPO, detail.Service, SoloCompra);
            if (salesOrderDetail == null)
            {
                throw new SupplyTrackValidationException(Resources.LogMessages.UnlinkedItemToSOInvoiceNotCreated.Replace("#ITEMNUMBER#", ItemPO).Replace("#SONUMBER#", SalesOrderNumber));
            }
            if (salesOrderDetail.OrderType == "C" && ValidateQuantity(salesOrderDetail.CantidadUMC, detail.Quantity, true))
            {
                log = AddLogText(log, Resources.LogMessages.ItemNotMatchOnQty_SI.Replace("#ITEMNUMBER#", ItemPO).Replace("#SONUMBER#", SalesOrderNumber));
            }
            else if (salesOrderDetail.OrderType == "A" && ValidateQuantity(salesOrderDetail.CantidadUMC, detail.Quantity, false))
            {
                log = AddLogText(log, Resources.LogMessages.ItemNotMatchOnQty_SI.Replace("#ITEMNUMBER#", ItemPO).Replace("#SONUMBER#", SalesOrderNumber));
            }

            bool bandIntercompany = false;
            string sCountryEmisor = Comprobante.Element(Namespace + "Emisor").Element(Namespace + "DomicilioFiscal").Attribute("pais").Value;
            string sCountryReceptor = Comprobante.Element(Namespace + "Receptor").Element(Namespace + "Domicilio").Attribute("pais").Value;
            // Here the local bandIntercompany means only that the Emisor and Receptor countries
            // differ, compared through ToLower.
            if (sCountryEmisor.ToLower() != sCountryReceptor.ToLower())
                bandIntercompany = true;

            if (bandIntercompany && detail.Service)
            {
                DateTime InvoiceDate = DateTime.Parse(Comprobante.Attribute("fecha").Value);

                ContratoBLL contratoBLL = new ContratoBLL(objLoginInfo);
                Contrato contrato = contratoBLL.SelectContractByIdOrderDetail(new ContratoFinder() { IdPartesXOrdenCompra = salesOrderDetail.IdPartesXOrdenCompra });

                if (contrato == null || !contratoBLL.IsContractValid(contrato, InvoiceDate))
                {
                    throw new SupplyTrackValidationException(Resources.LogMessages.ItemWithOutContract_SI.Replace("#ITEMNUMBER#", ItemPO).Replace("#SONUMBER#", SalesOrderNumber));
                }
            }
            
            detail.LinkedToPOItem = true;
            detail.IdParte = salesOrderDetail.IdParte;
            detail.IdPartesXOrdenCompra = salesOrderDetail.IdPartesXOrdenCompra;

            return detail;
        }

        /// <summary>
        /// True when NumberERP has an entry for the Receptor number under the given company,
        /// whatever the countries; a null lookup result means no mapping.
        /// </summary>
        public bool IsInterCompany(XElement Comprobante, int IdCompania)
        {
            bool bandIntercompany = false;
            string sCompanyCode = WebServiceValidation.cleanCharByLeft(Comprobante.Element(Namespace + "Receptor").Attribute("nombre").Value, '0');
            NumberERP ObjNumberERP = new NumberERPBLL(objLoginInfo).SelectNumberERP(new NumberERPFinder() { IdCompany = IdCompania, NumberInERP = sCompanyCode });
            if (ObjNumberERP != null)
                bandIntercompany = true;
            return bandIntercompany;
        }

        /// <summary>
        /// Queries the invoice's detail rows on every call. InsertInvoiceDetails calls it
        /// repeatedly, so rows inserted earlier in the same pass change its answer.
        /// </summary>
        public bool HasInvoiceDetails(int IdFactura)
        {
            FacturaDetalleBLL objLLogic = new FacturaDetalleBLL(objLoginInfo);
            IList<FacturaDetalle> __list = objLLogic.Select(new FacturaDetalleFinder() { IdFactura = IdFactura });
            if (__list.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Reads the LoginInfo cached under "objLoginInfo" in the ASP.NET session; the cast yields
        /// null when the key is absent. It depends on HttpContext.Current, so it only works during
        /// a request, and the web method's EnableSession is what makes Session available there.
        /// </summary>
        public static LoginInfo getLoginInfo()
        {
            LoginInfo objLogin = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
            return objLogin;
        }

        /// <summary>
        /// Carries one Concepto through detail insertion. FillDetailAttributes fills the XML values
        /// and the order-line ids, and the insert code writes back IdDetalleFactura or
        /// IdInvoiceDetailService. Integer ids stay 0 until set.
        /// </summary>
        public class CDetail
        {
            /// <summary>
            /// Invoice item number, parsed from the Item of the Ordenes element at the same
            /// position as the Concepto.
            /// </summary>
            public int Item { get; set; }
            public string Description { get; set; }
            public decimal UnitValue { get; set; }
            public decimal Quantity { get; set; }
            public string Unidad { get; set; }
            public decimal Importe { get; set; }
            /// <summary>
            /// Service detail id, set only when the service insert ran.
            /// </summary>
            public int IdInvoiceDetailService { get; set; }

            public int IdPartesXOrdenCompra { get; set; }

            public int IdParte { get; set; }

            public bool Service { get; set; }
            public bool RelatedToPart { get; set; }
            public string UMC { get; set; }
            public bool LinkedToPOItem { get; set; }

            /// <summary>
            /// Id of the inserted goods detail, or of the existing sales detail that was reused.
            /// </summary>
            public int IdDetalleFactura { get; set; }

            /// <summary>
            /// Company part number, filled only when the AddPartXSupplierInvoice setting is
            /// enabled.
            /// </summary>
            public string Part { get; set; }
        }
    }
}
