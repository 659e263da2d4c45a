/*
 * Receives an electronic invoice (CFDI) as XML and turns it into a purchase invoice with detail
 * rows, then tries to tie each invoice concept to the purchase order items listed in the XML
 * addenda. TransferPurchaseInvoices is the entry point. It authenticates, resolves the company,
 * stores the CFDI as a temporary record and fills in its details from the XML. It then calls
 * CreateInvoice, runs LinkPurchaseOrder for each order element and finishes with
 * VerifyLinkedItems. The steps share state through instance fields (login info, company id, CFDI
 * id, inserted invoice id, root element, log id), so these must be set in that order before the
 * helpers run. Messages pile up in one result XDocument, and AddLogText also registers each one
 * against the web-service log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using SupplyTrack.EntityFactory;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using System.Xml;
using MELTEMEX.SupplyTrack.Clases;
using System.Xml.Schema;
using System.Xml.Linq;
using SupplyTrack.Enums;

namespace SupplyTrack.Servicios
{
    [WebService(Namespace = "urn:brimelor:MLD.WS.PurchaseInvoice")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class PurchaseInvoice : System.Web.Services.WebService
    {
        /// <summary>
        /// Login context passed to every business-layer object; TransferPurchaseInvoices replaces
        /// it with the result of GetLoginInfo, and ValidatePrice and SendNotification overwrite its
        /// IdCompany with the resolved company id.
        /// </summary>
        private SupplyTrack.Objects.LoginInfo objLoginInfo = new SupplyTrack.Objects.LoginInfo();
        private bool bandLog = false;
        private bool bandError = false;
        private bool ok = true;
        /// <summary>
        /// Id of the web-service log row created after login; AddLogText registers each message
        /// under it and ReturnXmlWithResult closes it, so it must be set before either runs.
        /// </summary>
        private int idLogWebService;
        /// <summary>
        /// Entity id of the company found from NumeroCompania; every supplier, client, location,
        /// order and tolerance lookup filters by it, and it stays 0 until TransferPurchaseInvoices
        /// resolves it.
        /// </summary>
        private int IdCompany = 0;
        /// <summary>
        /// Namespace in the braced form that LINQ to XML accepts, so concatenating it with a local
        /// name such as "Emisor" yields the namespaced element name used in every lookup below.
        /// </summary>
        private string Namespace = "{http://www.sat.gob.mx/cfd/2}";
        /// <summary>
        /// Root element of the CFDI being processed, assigned by both public methods and read by
        /// the helpers that parse header attributes.
        /// </summary>
        private XElement Comprobante;

        /// <summary>
        /// Recipients, title, subject and body for the log notification; TransferPurchaseInvoices
        /// sets them from resources at the start of each call, and the XDocument overload of
        /// SendNotification later prefixes Subject.
        /// </summary>
        private string Mails;
        private string Title = "Title";
        private string Subject = "Subject";
        private string Body = "Body";

        /// <summary>
        /// Id returned by InsertCFDITemp for the stored CFDI; a value of -1 or lower makes
        /// TransferPurchaseInvoices return the CFDIPreloaded result.
        /// </summary>
        private int idInvoiceCFDI;
        /// <summary>
        /// Id of the purchase invoice that CreateInvoice inserted or that existPurcharseInvoice
        /// found; the CFDI header and its details are linked to it, and
        /// DeleteInvoiceAndRelatedInformation removes it.
        /// </summary>
        private int idFacturaInsertada;

        /// <summary>
        /// When true, the invoice is typed 'S', order links go through the service relation, and
        /// the notification PDF uses the service prefix; TransferPurchaseInvoices resets it to
        /// false on every call.
        /// </summary>
        private bool bandServices = false;

        /// <summary>
        /// Company id taken from the login rather than from NumeroCompania; only getSettingsObject
        /// reads it, and it stays -1 until a login succeeds.
        /// </summary>
        protected int g_idCompany = -1;

        /// <summary>
        /// Checks an uploaded CFDI against the schema. It then compares the folio with
        /// pInvoiceNumber, the issuer RFC with the supplier's, the receiver RFC with the company's,
        /// and the subTotal with the sum of quantity times unit value. It returns an empty string
        /// only when all four match, and in that case the CFDI is first stored and linked to
        /// idFactura. Otherwise it returns the joined resource messages, or xmlNotvalid on a schema
        /// failure. For example, concepts 2 × 10.50 and 1 × 5 sum to 26.00, and a subTotal of "26"
        /// still matches because decimal equality ignores scale.
        /// </summary>
        public string ValidatePurchaseInvoice(XmlDocument XMLPurchaseInvoice, string pInvoiceNumber, int idFactura, int idSupplier, int idCompany)
        {
            string message = string.Empty;
            bool result = XMLUtilities.ValidateXML(Server.MapPath("~/Servicios/XSD/PurchaseInvoice.xsd"), XMLPurchaseInvoice);

            if (result)
            {
                // Two separate entity lookups by primary key, one for the supplier and one for the
                // receiving company; their RFC properties are compared against the XML below.
                var entidadBLL = new EntidadBLL(objLoginInfo);
                var Supplier = entidadBLL.Select(idSupplier);

                var entidadBLL_ = new EntidadBLL(objLoginInfo);
                var Company = entidadBLL_.Select(idCompany);

                // XmlNodeReader streams the DOM document into an XDocument so the rest of the
                // method can use LINQ to XML with namespaced names.
                XDocument doc = XDocument.Load(new XmlNodeReader(XMLPurchaseInvoice));
                Comprobante = doc.Root;

                XElement Emisor = Comprobante.Element(Namespace + "Emisor");
                XElement Receptor = Comprobante.Element(Namespace + "Receptor");
                XElement Impuestos = Comprobante.Element(Namespace + "Impuestos");

                string EmisorNumber = Emisor.Attribute("rfc").Value;
                string ReceptorNumber = Receptor.Attribute("rfc").Value;

                // serie is optional in the XML and becomes an empty string when absent.
                string serie = Comprobante.Attribute("serie") == null ? "" : Comprobante.Attribute("serie").Value;
                string folio = Comprobante.Attribute("folio").Value;
                // decimal.Parse without a culture argument uses the thread's current culture to
                // read the separators in the XML amounts.
                decimal total = decimal.Parse(Comprobante.Attribute("total").Value);
                decimal subTotal = decimal.Parse(Comprobante.Attribute("subTotal").Value);
                decimal TotalImpuestos = decimal.Parse(Impuestos.Attribute("totalImpuestosTrasladados").Value);

                XElement Conceptos = Comprobante.Element(Namespace + "Conceptos");

                var Items = from p in Conceptos.Elements(Namespace + "Concepto")
                            select p;

                decimal subTotalValidate = new decimal(0);

                decimal quantity = new decimal(0);
                decimal price = new decimal(0);

                // Accumulates quantity × unit value over every Concepto in document order; with no
                // concepts the sum stays 0.
                foreach (XElement Item in Items)
                {
                    quantity = decimal.Parse(Item.Attribute("cantidad").Value);
                    price = decimal.Parse(Item.Attribute("valorUnitario").Value);
                    subTotalValidate += quantity * price;
                }

                // Each mismatch appends its own message and the first three end with a break tag,
                // so up to four messages can be returned together.
                if (folio != pInvoiceNumber)
                    message += Resources.SupplyTrack.DifferenceInvoiceNumberCFDI + "</br>";
                if (Supplier.RFC != EmisorNumber)
                    message += Resources.SupplyTrack.DifferenceSupplierRFCCFDI + "</br>";
                if (Company.RFC != ReceptorNumber)
                    message += Resources.SupplyTrack.DifferenceCustomerRFCCFDI + "</br>";
                if (subTotal != subTotalValidate)
                    message += Resources.SupplyTrack.DifferenceDetailsCFDI;

                var invoiceCFDBLL = new InvoiceCFDBLL(objLoginInfo);

                // Only a CFDI that passes every comparison is stored, for the given company, and
                // has its details linked to the existing invoice idFactura.
                if (string.IsNullOrEmpty(message))
                {
                    var idInvoiceCFD = invoiceCFDBLL.InsertCFDITemp(Comprobante, idCompany);
                    invoiceCFDBLL.UpdateInvoiceCFDDEtailLinkedInvoice(idInvoiceCFD, idFactura);
                }
            }
            else
                message = Resources.SupplyTrack.xmlNotvalid;

            return message;
        }


        /// <summary>
        /// This method is used to generate an invoice based on the CFDi, it also send email notofications or ivalid documents or errors
        /// </summary>
        /// <param name="XMLPurchaseInvoice">CFDi</param>
        /// <param name="Login"></param>
        /// <param name="Password"></param>
        /// <param name="mails"></param>
        /// <param name="NumeroCompania"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public XmlDocument TransferPurchaseInvoices(XmlDocument XMLPurchaseInvoice, string Login, string Password, string mails, string NumeroCompania)
        {
            //Objetos Respuesta
            XmlDocument resultXmlDocument = new XmlDocument();
            // Collects the Log elements and the Result element returned to the caller; its
            // concatenated text is also saved as the CFDI log at the end of a successful run.
            XDocument resultXDocument = new XDocument(new XElement("Root"));
            bool Valid = false;
            // Per-call fields are reset here because the helpers read them instead of taking
            // parameters.
            bandServices = false;
            Mails = mails;
            // Subject gets the settings pre-subject text inserted later, once for each log
            // notification sent during this call.
            Title = Resources.LogMessages.Title + " Purchase Invoice";
            Subject = Resources.LogMessages.Subject + " Purchase Invoice";
            this.Body = Resources.LogMessages.Body;

            try
            {
                // A null login is the only path to the NotAuthorized result; any exception thrown
                // here goes to the outer catch instead.
                objLoginInfo = WebServiceClass.GetLoginInfo(Login, Password);
                if (objLoginInfo != null)
                {
                    g_idCompany = objLoginInfo.IdCompany;
                    // The log row is created before any validation so that every later message and
                    // result can be recorded under idLogWebService.
                    idLogWebService = WebServiceClass.InserLogWebService(objLoginInfo, HttpContext.Current.Request.Path);

                    //VALIDAR XML
                    try
                    {
                        // A schema mismatch and an exception thrown while validating both return
                        // InvalidXML; the exception message is appended only in the second case.
                        Valid = XMLUtilities.ValidateXML(Server.MapPath("~/Servicios/XSD/PurchaseInvoice.xsd"), XMLPurchaseInvoice);
                        if (!Valid)
                            return ReturnXmlWithResult(resultXDocument, Resources.LogMessages.InvalidXML, idLogWebService);
                    }
                    catch (Exception ex)
                    {
                        return ReturnXmlWithResult(resultXDocument, Resources.LogMessages.InvalidXML + ex.Message, idLogWebService);
                    }

                    if (Valid)
                    {

                        var entidadBLL = new EntidadBLL(objLoginInfo);

                        // Looks up the entity of type 'C' whose number matches NumeroCompania; the
                        // first match becomes IdCompany, and an empty list ends the call with
                        // CompanyNotExist.
                        EntidadFinder entidadFinder = new EntidadFinder();
                        entidadFinder.Tipo = 'C';
                        entidadFinder.NumeroEntidad = NumeroCompania;
                        var test = entidadBLL.Select(entidadFinder);

                        if (test.Count == 0)
                            return ReturnXmlWithResult(resultXDocument, Resources.LogMessages.CompanyNotExist, idLogWebService);

                        IdCompany = test[0].IdEntidad;
                        XDocument doc = XDocument.Load(new XmlNodeReader(XMLPurchaseInvoice));
                        var invoiceCFDBLL = new InvoiceCFDBLL(objLoginInfo);
                        Comprobante = doc.Root;
                        // The CFDI is persisted before the invoice exists so that its details can
                        // be read back as InvoiceDetailCFD rows with ids and item numbers.
                        idInvoiceCFDI = invoiceCFDBLL.InsertCFDITemp(Comprobante, IdCompany);
                        if (idInvoiceCFDI > -1)
                        {


                            IList<InvoiceDetailCFD> lstInvoiceCFDDetails = null;
                            InvoiceDetailCFDFinder invoiceDetailCFDFinder = new InvoiceDetailCFDFinder();
                            invoiceDetailCFDFinder.IdInvoiceCFD = idInvoiceCFDI;

                            var invoiceDetailCFDBLL = new InvoiceDetailCFDBLL(objLoginInfo);
                            // The stored detail rows are loaded so later steps can attach XML-only
                            // data, part ids and links to each one.
                            lstInvoiceCFDDetails = invoiceDetailCFDBLL.Select(invoiceDetailCFDFinder);
                            
                            // Matches concepts to details by position (first concept to Item 1)
                            // and sets unit, amount, identification number, part id and the
                            // service or part flags that CreateInvoice branches on.
                            FillComplementaryInformation(ref lstInvoiceCFDDetails, Comprobante);

                            // The last argument is true, so CreateInvoice skips the folio check. A
                            // true result means the invoice was created or already existed; false
                            // means a lookup failed, and the method then returns only the log
                            // without a Result element.
                            var flagInternalError = CreateInvoice(lstInvoiceCFDDetails, Comprobante, ref resultXDocument, true);
                            if (flagInternalError)
                            {

                                // Links the stored CFDI header to the purchase invoice whenever an
                                // invoice id is known, including one found by
                                // existPurcharseInvoice.
                                if (idFacturaInsertada > 0)
                                {
                                    var CFDIDAL = new InvoiceCFDDAL();
                                    var objInvoiceCFD = new InvoiceCFD();
                                    objInvoiceCFD.IdInvoice = idFacturaInsertada;
                                    objInvoiceCFD.IdInvoiceCFD = idInvoiceCFDI;
                                    CFDIDAL.UpdateInvoiceCFDLinkedInvoice(objInvoiceCFD);
                                }


                                //Tomar las ordenes de compra
                                XElement Addenda = Comprobante.Element(Namespace + "Addenda");
                                // Without an Addenda element the order-linking step is skipped and
                                // the invoice stays unlinked.
                                if (Addenda != null)
                                {
                                    var PurchaseOrders = Addenda.Elements(Namespace + "Ordenes");

                                    if (PurchaseOrders.Count() > 0)
                                    {
                                        // Each order is matched against all details; a detail
                                        // already linked by an earlier order is excluded from
                                        // later matches, so the first order that accepts a concept
                                        // keeps it.
                                        foreach (XElement PurchaseOrder in PurchaseOrders)
                                        {
                                            LinkPurchaseOrder(PurchaseOrder, ref resultXDocument, idInvoiceCFDI, Comprobante, ref lstInvoiceCFDDetails);
                                        }
                                        // Runs once after all orders so the all-or-nothing link
                                        // check sees every match attempt.
                                        VerifyLinkedItems(ref lstInvoiceCFDDetails, Comprobante, ref resultXDocument);
                                    }
                                }

                                var invoiceCFD = new InvoiceCFD();
                                invoiceCFD.IdInvoiceCFD = idInvoiceCFDI;
                                // Root.Value concatenates the text of every Log and Result element
                                // without separators; that string is stored as the CFDI log.
                                invoiceCFD.Log = resultXDocument.Root.Value;
                                invoiceCFDBLL.UpdateInvoiceCFDLog(invoiceCFD);

                                resultXmlDocument = XMLUtilities.ToXmlDocument(resultXDocument);
                            }

                        }
                        else
                            return ReturnXmlWithResult(resultXDocument, Resources.Errors.CFDIPreloaded, idLogWebService);
                    }
                }
                else
                {
                    // The NotAuthorized message is added both as a Log element and as the Result;
                    // ReturnXmlWithResult does not close a web-service log for this message
                    // because none was created.
                    XElement loginError = new XElement("Log", Resources.LogMessages.NotAuthorized);
                    resultXDocument.Root.Add(loginError);
                    return ReturnXmlWithResult(resultXDocument, Resources.LogMessages.NotAuthorized, idLogWebService);
                }

            }
            catch (Exception ex)
            {
                // Any exception not caught earlier, including attribute access on missing XML
                // elements, is turned into a plain result document from OnError, and the collected
                // log elements are dropped.
                string message = WebServiceClass.OnError(ex, objLoginInfo);
                return resultXmlDocument = WebServiceClass.XMLResult(message);
            }
            // Reached when CreateInvoice returned false and after the success path, which converts
            // the same document again.
            resultXmlDocument = XMLUtilities.ToXmlDocument(resultXDocument);
            return resultXmlDocument;
        }

        /// <summary>
        /// Converts the log to an XmlDataDocument bound to the schema, prefixes the subject with
        /// the company's pre-subject text and mails it to Mails; send failures are written to
        /// ErrorLog and not rethrown.
        /// </summary>
        private void SendNotification(XDocument XDocumentLog)
        {
            XmlDocument XMLLogs = XMLUtilities.ToXmlDocument(XDocumentLog);
            XmlDataDocument log = new XmlDataDocument();
            // The DataSet schema is read before LoadXml so the loaded nodes are mapped onto the
            // schema's tables, which XmlDataDocument only does when the schema comes first.
            log.DataSet.ReadXmlSchema(Server.MapPath("~/Servicios/XSD/PurchaseInvoice.xsd"));
            log.LoadXml(XMLLogs.InnerXml);

            Objects.Settings object_Settings = getSettingsObject();
            // Insert at position 0 prepends the text; with no settings row, an empty string is
            // inserted and Subject is unchanged.
            Subject = Subject.Insert(0, (object_Settings != null ? object_Settings.PreSubjectText + " " : string.Empty));

            try
            {
                WebServiceClass.SendNotification(log, Subject, Title, this.Body, this.Mails);
            }
            catch (Exception ex)
            {
                ErrorLog.Insert(ex);
            }
        }

        /// <summary>
        /// Reads settings filtered by g_idCompany using a fresh, empty LoginInfo, and returns the
        /// first row or null when there is none.
        /// </summary>
        private Objects.Settings getSettingsObject()
        {
            var bll = new SettingsBLL(new Objects.LoginInfo());
            var finder = new Objects.Settings();
            IList<Objects.Settings> list = new List<Objects.Settings>();
            finder.IdCompany = g_idCompany;
            list = bll.Select(finder);
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// Verifies that every item of the CFDI is linked to a purchase order item; if so the links are stored, otherwise the unlinked items are logged
        /// </summary>
        /// <param name="CFDDetails"></param>
        /// <param name="Comprobante"></param>
        /// <param name="log"></param>
        private void VerifyLinkedItems(ref IList<InvoiceDetailCFD> CFDDetails, XElement Comprobante, ref XDocument log)
        {
            // If every detail is linked (an empty list also counts, since 0 equals 0), the method
            // stores the links for the header and each detail. Otherwise it only logs each
            // unlinked item with its item and order numbers.
            var LinkedCFDDetails = from p in CFDDetails
                                   where p.LinkedToPOItem == true
                                   select p;

            if (LinkedCFDDetails.Count() == CFDDetails.Count())
            {
                // Re-reads the concepts and part lookups, so Service and IdParte are taken again
                // from the description lookup wherever a part is found, replacing values copied
                // during linking.
                FillComplementaryInformation(ref CFDDetails, Comprobante);
                var invoiceCFDBLL = new InvoiceCFDBLL(objLoginInfo);
                invoiceCFDBLL.UpdateInvoiceCFDDEtailLinkedInvoice(idInvoiceCFDI, idFacturaInsertada);

                var invoiceDetailCFDBLL = new InvoiceDetailCFDBLL(objLoginInfo);

                // Service details are linked through their service-detail id and goods details
                // through their goods-detail id, both created in CreateInvoice; each detail then
                // gets its part number updated.
                foreach (var detail in CFDDetails)
                {
                    if (detail.Service)
                        invoiceDetailCFDBLL.UpdateInvoiceCFDDEtailLinkedServiceInvoice(detail.IdInvoiceDetailCFD, detail.IdInvoiceDetailService);
                    else
                        invoiceDetailCFDBLL.UpdateInvoiceCFDDEtailLinkedInvoice(detail.IdInvoiceDetailCFD, detail.IdDetalleFactura);

                    invoiceDetailCFDBLL.UpdatePartNumber(detail.IdParte, detail.IdInvoiceDetailCFD);
                }
            }
            else
            {
                var nonLinkedCFDDetails = from p in CFDDetails
                                          where p.LinkedToPOItem == false
                                          select p;

                foreach (InvoiceDetailCFD detail in nonLinkedCFDDetails)
                {
                    log = AddLogText(log, Resources.LogMessages.UnlinkedItemToPO.Replace("#ITEMNUMBER# ", detail.Item.ToString()).Replace("#PONUMBER#", detail.NoOrden));
                }
            }
        }

        /// <summary>
        /// Links the CFDI items to the items of a purchase order of the addenda section, validating price, quantity, contract and fiscal year
        /// </summary>
        /// <param name="PurchaseOrder"></param>
        /// <returns>
        /// True if the last processed item was linked.
        /// </returns>
        private bool LinkPurchaseOrder(XElement PurchaseOrder, ref XDocument log, int idInvoiceCFDI, XElement Comprobante, ref IList<InvoiceDetailCFD> CFDDetails)
        {
            // ret is set to true at the start of every detail, so only the last detail's outcome
            // survives; with no details the method returns false.
            bool ret = false;
            // Takes the order number from the Orden child of this Ordenes element; a missing child
            // or attribute throws and ends the call through the outer catch.
            string poNumber = PurchaseOrder.Element(Namespace + "Orden").Attribute("NoOrdenCompra").Value;

            var Items = PurchaseOrder.Elements(Namespace + "Items");

            bool esquemaTransf = false;

            DateTime invoiceDate = DateTime.Parse(Comprobante.Attribute("fecha").Value);

            //Validar pais emisor y receptor
            string paisEmisor = Comprobante.Element(Namespace + "Emisor").Element(Namespace + "DomicilioFiscal").Attribute("pais").Value;
            string paisReceptor = Comprobante.Element(Namespace + "Receptor").Element(Namespace + "Domicilio").Attribute("pais").Value;

            if (paisEmisor.ToLower() != paisReceptor.ToLower())
                esquemaTransf = true;

            foreach (InvoiceDetailCFD detail in CFDDetails)
            {
                ret = true;

                // Rewrites each Item attribute through int.Parse so that, for example, "007"
                // becomes "7" and matches detail.Item.ToString(); a non-numeric value throws
                // FormatException.
                foreach (XElement Item in Items)
                {
                    int Item_ = int.Parse(Item.Attribute("Item").Value);
                    Item.Attribute("Item").Value = Item_.ToString();
                }

                // Deferred query that is re-evaluated at each Count and First call; it matches
                // this detail's item number and yields nothing once the detail is linked.
                var result = Items.Where(p => p.Attribute("Item").Value == detail.Item.ToString() && !detail.LinkedToPOItem);

                // Exactly one matching addenda item is needed to link; zero matches mean the
                // concept is not in this order and nothing is logged, while several matches are
                // logged further down.
                if (result.Count() == 1)
                {
                    string itemPO = result.First().Attribute("ItemOrden").Value;

                    // The order item and order number are kept on the detail even when linking
                    // fails, so VerifyLinkedItems can name them in its message.
                    detail.TempPOItem = itemPO;
                    detail.NoOrden = poNumber;

                    OrdenDetalle objOrderDetail = LinkItemsPItoPO(poNumber, itemPO, detail.Service);

                    // When no order detail is found, ret becomes false, and every later check is
                    // guarded by ret, which keeps objOrderDetail from being dereferenced while
                    // null.
                    if (objOrderDetail == null)
                    {
                        log = AddLogText(log, Resources.LogMessages.UnlinkedItemToPOInvoiceNotCreated.Replace("#ITEMNUMBER#", itemPO).Replace("#PONUMBER#", poNumber));
                        ret = false;
                    }
                    else
                        if (ValidatePrice(objOrderDetail.PrecioUnitario, detail.UnitValue))
                    {
                        log = AddLogText(log, Resources.LogMessages.ItemNotMatchOnPrice.Replace("#ITEMNUMBER#", itemPO).Replace("#PONUMBER#", poNumber));
                        ret = false;
                    }

                    if (ret)
                        if (objOrderDetail.OrderType == "C" && ValidateQuantity(objOrderDetail.CantidadUMC, detail.Quantity))
                        {
                            log = AddLogText(log, Resources.LogMessages.ItemNotMatchOnQty.Replace("#ITEMNUMBER#", itemPO).Replace("#PONUMBER#", poNumber));
                            ret = false;
                        }

                    // The contract check applies only to service details under the transfer
                    // scheme; a missing contract or one not valid on the invoice date blocks the
                    // link.
                    if (ret && esquemaTransf != false)
                    {
                        if (detail.Service)
                        {
                            var contractBLL = new ContratoBLL(objLoginInfo);
                            var contractFinder = new ContratoFinder();
                            contractFinder.IdPartesXOrdenCompra = objOrderDetail.IdPartesXOrdenCompra;
                            var contract = contractBLL.SelectContractByIdOrderDetail(contractFinder);

                            if (contract == null || !contractBLL.IsContractValid(contract, invoiceDate))
                            {
                                log = AddLogText(log, Resources.LogMessages.ItemWithOutContract.Replace("#ITEMNUMBER#", itemPO).Replace("#PONUMBER#", poNumber));
                                ret = false;
                            }
                        }
                    }

                    // ValidateFiscalYear returns true when the invoice year is not accepted, which
                    // blocks the link.
                    if (ret && ValidateFiscalYear(invoiceDate, objOrderDetail.IdPartesXOrdenCompra))
                    {
                        ret = false;
                        log = AddLogText(log, Resources.LogMessages.InvoiceYeraRequirements);
                    }

                    // A successful match marks the detail linked and copies the part and
                    // order-detail ids, then writes the service or goods relation immediately,
                    // before VerifyLinkedItems runs.
                    if (ret)
                    {
                        detail.LinkedToPOItem = true;
                        detail.IdParte = objOrderDetail.IdParte;
                        detail.IdPartesXOrdenCompra = objOrderDetail.IdPartesXOrdenCompra;

                        if (bandServices)
                            RelFacturaServicioXOrdenCompraServicio(detail);
                        else
                            RelFacturaXOrdenCompra(detail, Comprobante, ref log);
                    }
                }
                // Duplicate addenda entries for one item are logged, and the detail stays unlinked
                // by this order.
                if (result.Count() > 1)
                    log = AddLogText(log, Resources.LogMessages.ItemRepeatedValues);
            }

            return ret;
        }

        /// <summary>
        /// Returns true to reject. An invoice from the current year is always accepted; an invoice
        /// from another year is rejected unless cost-center settings exist, the invoice is from the
        /// previous year, and today's month and day are not past the configured limit. Example:
        /// with a limit of month 1, day 31, an invoice from last year passes when today is month 1,
        /// day 15, and is rejected when today is month 2, day 5.
        /// </summary>
        private bool ValidateFiscalYear(DateTime invoiceDate, int idPurchaseOrderDetail)
        {
            var CostCenterXFiscalYearBLL = new CostCenterXFiscalYearBLL(objLoginInfo);
            var CostCenterXFiscalYear = CostCenterXFiscalYearBLL.SelectCostCenterSettingsByOrderDetail(idPurchaseOrderDetail);
            // DateTime.Now is the server's local clock, so the year boundary follows server time.
            DateTime CurrentDate = DateTime.Now;

            if (invoiceDate.Year != CurrentDate.Year)
            {
                if (CostCenterXFiscalYear == null)
                    return true;
                else
                {
                    DateTime limitNextYear = new DateTime(invoiceDate.Year + 1, CurrentDate.Month, CurrentDate.Day);
                    DateTime limitDate = new DateTime(CurrentDate.Year, CostCenterXFiscalYear.LimitMonth, CostCenterXFiscalYear.LimitDay);

                    if (invoiceDate.Year + 1 == CurrentDate.Year && limitNextYear <= limitDate)
                        return false;
                    else
                        return true;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Validate the quantity of the CFDI item against the purchase order item quantity using the company quantity tolerance
        /// </summary>
        /// <param name="OrderDetailQuantity"></param>
        /// <param name="InvoiceDetailQuantity"></param>
        /// <returns>True if the quantity does not match</returns>
        private bool ValidateQuantity(decimal OrderDetailQuantity, decimal InvoiceDetailQuantity)
        {
            // Reads the company settings for IdCompany; without settings every quantity counts as
            // a mismatch.
            var entidadBLL = new EntidadBLL(objLoginInfo);
            EntidadFinder entidadFinder = new EntidadFinder();
            entidadFinder.IdEntidad = IdCompany;
            var test = entidadBLL.SelectCompanySettings(entidadFinder);

            if (test == null)
                return true;

            // The accepted band is inclusive on both ends. Example: order 100 with tolerance 2
            // accepts 98 through 102 and rejects 102.5.
            if (InvoiceDetailQuantity >= OrderDetailQuantity - (test.ToleranciaCantidad) && InvoiceDetailQuantity <= OrderDetailQuantity + (test.ToleranciaCantidad))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Returns true for a mismatch. It looks up the price tolerance for the currency catalog
        /// entry named "PESO MEXICANO" in domain 2, and only a positive tolerance can make it
        /// return false. Example: order 10.00 with tolerance 0.50 accepts 10.40 and rejects 10.60.
        /// </summary>
        private bool ValidatePrice(decimal OrderDetailPrice, decimal InvoiceDetailPrice)
        {
            // Changes the shared login context so the tolerance and catalog lookups run under the
            // resolved company.
            objLoginInfo.IdCompany = IdCompany;

            TolerancePriceBLL tolerancePriceBLL = new TolerancePriceBLL(objLoginInfo);
            CatalogoFinder finder_Currency = new CatalogoFinder();
            finder_Currency.Nombre = "PESO MEXICANO";
            finder_Currency.IdDominio = 2;
            CatalogoBLL cBLL = new CatalogoBLL(objLoginInfo);
            // Takes the first catalog match; an empty result throws ArgumentOutOfRangeException.
            int idCurrency = cBLL.Select(finder_Currency)[0].IdCatalogo;
            decimal tolerancePrice = tolerancePriceBLL.SelectTolerance(idCurrency);

            if (tolerancePrice > new decimal(0))
            {
                if (InvoiceDetailPrice >= OrderDetailPrice - tolerancePrice && InvoiceDetailPrice <= OrderDetailPrice + tolerancePrice)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Writes the relation between a goods invoice detail and its order detail, passing the
        /// invoiced quantity and optional release and max-min ids (-1 when absent). Release or
        /// max-min entries pointing at a different order detail are logged, but the relation is
        /// still inserted, and the method returns true.
        /// </summary>
        private bool RelFacturaXOrdenCompra(InvoiceDetailCFD ObjDetalleFactura, XElement Comprobante, ref XDocument log)
        {
            //Validar release
            XElement Addenda = Comprobante.Element(Namespace + "Addenda");
            // Release and MaxMin entries sit directly under the Addenda and are matched to the
            // detail by their Item attribute.
            var Release = Addenda.Elements(Namespace + "Release");
            var MaxMin = Addenda.Elements(Namespace + "MaxMin");
            var facturaCompraBLL = new FacturaCompraBLL(objLoginInfo);

            int idDetalleFactura = ObjDetalleFactura.IdDetalleFactura;
            int idOrdenCompraDetalle = ObjDetalleFactura.IdPartesXOrdenCompra;
            decimal cantidad = ObjDetalleFactura.Quantity;
            int idRelease = -1;
            int idMaxMin = -1;

            if (Release.Count() > 0)
            {
                //Validar si coincide el release y la linea
                var items = from p in Release
                            where int.Parse(p.Attribute("Item").Value) == ObjDetalleFactura.Item
                            select p.Attribute("NoRelease").Value;

                if (items.Count() > 0)
                {
                    var releaseDetailBLL = new ReleaseDetailBLL(objLoginInfo);
                    var releaseDetailFinder = new ReleaseDetailFinder();
                    releaseDetailFinder.IdCompany = IdCompany;
                    // Only the first release number listed for this item is used, and it is looked
                    // up by company and invoice date.
                    releaseDetailFinder.ReleaseNumber = items.First();
                    releaseDetailFinder.InvoiceDate = DateTime.Parse(Comprobante.Attribute("fecha").Value);

                    var releaseDetails = releaseDetailBLL.SelectReleaseDetailByNumber(releaseDetailFinder);

                    if (releaseDetails.Count() > 0)
                    {
                        // The first release detail returned supplies the id stored in the
                        // relation; its order detail is compared with the one linked to this
                        // invoice detail.
                        idRelease = releaseDetails[0].IdReleaseDetail;
                        int idd = releaseDetails[0].IdOrderDetail;

                        if (ObjDetalleFactura.IdPartesXOrdenCompra != idd)
                        {
                            log = AddLogText(log, Resources.SupplyTrack.ReleaseEventNotFound);
                        }
                    }
                }
            }

            if (MaxMin.Count() > 0)
            {
                var itemsMaxMin = from p in MaxMin
                                  where int.Parse(p.Attribute("Item").Value) == ObjDetalleFactura.Item
                                  select p.Attribute("NoMaxMIn").Value;

                if (itemsMaxMin.Count() == 0)
                    idMaxMin = -1;
                else
                {
                    var maxMinEventBLL = new MaxMinEventBLL(objLoginInfo);
                    var maxMin = maxMinEventBLL.Select(idMaxMin);

                    if (maxMin != null)
                    {
                        if (maxMin.IdOrderDetail != ObjDetalleFactura.IdPartesXOrdenCompra)
                        {
                            log = AddLogText(log, Resources.SupplyTrack.MaxMinEventNotFound);
                        }
                    }

                    // The max-min id stored in the relation is the first NoMaxMIn number listed
                    // for this item; a non-numeric value throws.
                    idMaxMin = int.Parse(itemsMaxMin.First());
                }
            }

            facturaCompraBLL.InsertRelationPurchaseOrderDetail(idDetalleFactura, idOrdenCompraDetalle, cantidad, idRelease, idMaxMin, true);

            return true;
        }

        /// <summary>
        /// Creates the service relation between the order detail found during linking and the
        /// service invoice detail inserted by CreateInvoice.
        /// </summary>
        private void RelFacturaServicioXOrdenCompraServicio(InvoiceDetailCFD Detail)
        {
            var facturaDetalleServicioBLL = new FacturaDetalleServicioBLL(objLoginInfo);
            facturaDetalleServicioBLL.InsertFacturaServicioXOrdenServicio(Detail.IdPartesXOrdenCompra, Detail.IdInvoiceDetailService);
        }

        /// <summary>
        /// Walks the concepts in document order and pairs the n-th one with the detail whose Item
        /// is n. First throws InvalidOperationException when no detail has that number. The part is
        /// looked up by the detail's description within the company: type 'S' sets Service, type
        /// 'P' sets RelatedToPart, and any match sets IdParte. Without a match, these stay as they
        /// were.
        /// </summary>
        private void FillComplementaryInformation(ref IList<InvoiceDetailCFD> Lista, XElement Comprobante)
        {
            //conceptos
            XElement Conceptos = Comprobante.Element(Namespace + "Conceptos");

            var Items = from p in Conceptos.Elements(Namespace + "Concepto")
                        select p;

            int idItem = 1;

            //Revisar si es de servicio o producto
            ParteModeloBLL partModeloBLL = new ParteModeloBLL(objLoginInfo);
            // One finder object is reused; only FullDescription changes from one concept to the
            // next.
            ParteModelo partModelo = new ParteModelo();
            partModelo.IdCompania = this.IdCompany;

            foreach (XElement Item in Items)
            {
                InvoiceDetailCFD currentItem = Lista.Where(p => p.Item == idItem).First();

                // unidad and noIdentificacion are optional and become empty strings, while importe
                // is required and parsed as a decimal.
                currentItem.Unidad = Item.Attribute("unidad") == null ? string.Empty : Item.Attribute("unidad").Value;
                currentItem.Importe = decimal.Parse(Item.Attribute("importe").Value);
                currentItem.NoIdentificacion = Item.Attribute("noIdentificacion") == null ? string.Empty : Item.Attribute("noIdentificacion").Value;
                partModelo.FullDescription = currentItem.Description;

                var buscaparte = partModeloBLL.SelectPartByDescription(partModelo);

                if (buscaparte.Count > 0)
                {
                    if (buscaparte[0].Tipo == 'S')
                    {
                        currentItem.Service = true;
                    }
                    else if (buscaparte[0].Tipo == 'P')
                    {
                        currentItem.RelatedToPart = true;
                    }

                    currentItem.IdParte = buscaparte[0].IdParte;
                }

                idItem++;
            }
        }

        /// <summary>
        /// Removes the inserted invoice and its related data; CreateInvoice calls it when a
        /// detail's service or part cannot be resolved.
        /// </summary>
        private void DeleteInvoiceAndRelatedInformation()
        {
            var facturaBLL = new FacturaCompraBLL(objLoginInfo);
            facturaBLL.DeleteInvoiceAndRelated(idFacturaInsertada);
        }

        /// <summary>
        /// Returns false and logs when the CFDI has no serie. Otherwise it looks up the supplier's
        /// folio range by serie, approval number and year, folio and date, and returns false when
        /// none is found. noAprobacion, anoAprobacion and folio must be integers, or int.Parse
        /// throws.
        /// </summary>
        private bool ValidateFolios(XElement Comprobante, ref XDocument Log, int idProveedor)
        {
            FoliosCFD objFolios = new FoliosCFD();
            FoliosCFDBLL folioCFD = new FoliosCFDBLL();
            bool Ret = true;

            if (Comprobante.Attribute("serie") == null)
            {
                Ret = false;
                Log = AddLogText(Log, Resources.LogMessages.InvoiceWithOutSerial);
            }

            if (Ret)
            {
                objFolios.IdCompany = IdCompany;
                objFolios.IdEntidad = idProveedor;
                objFolios.Serie = Comprobante.Attribute("serie").Value;
                objFolios.ApprovalNumber = int.Parse(Comprobante.Attribute("noAprobacion").Value);
                objFolios.ApprovalYear = int.Parse(Comprobante.Attribute("anoAprobacion").Value);
                objFolios.Folio = int.Parse(Comprobante.Attribute("folio").Value);
                objFolios.InvoiceDate = DateTime.Parse(Comprobante.Attribute("fecha").Value);

                FoliosCFD objF = folioCFD.SelectFoliosBySupplier(objFolios);
                if (objF == null)
                    Ret = false;
            }

            return Ret;
        }

        /// <summary>
        /// Builds a lookup from the company, the supplier found by issuer RFC, the serie and the
        /// folio. A lookup only runs when company and supplier ids are positive and the folio is
        /// not empty. When a positive invoice id comes back, it is stored in idFacturaInsertada so
        /// the caller links to the existing invoice.
        /// </summary>
        private bool existPurcharseInvoice(XElement Comprobante)
        {
            bool band = false;
            var facturaCompraBLL = new FacturaCompraBLL(objLoginInfo);

            Factura factura = new Factura();
            factura.IdCompania = IdCompany;
            factura.IdProveedor = GetSupplierIdFromRFC(Comprobante.Element(Namespace + "Emisor").Attribute("rfc").Value);
            factura.Serie = Comprobante.Attribute("serie") == null ? "" : Comprobante.Attribute("serie").Value;
            factura.NumeroFactura = Comprobante.Attribute("folio").Value;

            if (factura.IdCompania > 0 && factura.IdProveedor > 0 && !string.IsNullOrEmpty(factura.NumeroFactura))
            {


                int? idFactura;
                idFactura = null;
                idFactura = facturaCompraBLL.SelectIdFacturaBySupplierAndNumber(factura);

                if (idFactura.HasValue)
                {
                    if (idFactura.Value > 0)
                    {
                        band = true;
                        this.idFacturaInsertada = idFactura.Value;
                    }
                }
            }

            return band;
        }

        /// <summary>
        /// Creates the purchase invoice header and one detail row per CFDI detail, returning true
        /// when done or when the invoice already exists. Each failed lookup (supplier, supplier
        /// location, folio when checked, client, client location, default location, service or
        /// part) logs a message and returns false. A detail failure also deletes the invoice
        /// already inserted.
        /// </summary>
        private bool CreateInvoice(IList<InvoiceDetailCFD> lstInvoiceCFDDetails, XElement Comprobante, ref XDocument Log, bool esquema)
        {
            bool ret = false;
            //validaciones para que no duplique facturas sino mte con el mensaje
            if (existPurcharseInvoice(Comprobante))
            {
                ret = true;
                return ret;
            }

            var facturaBLL = new FacturaCompraBLL(objLoginInfo);
            var catalogoBLL = new CatalogoBLL(objLoginInfo);
            var factura = new Objects.FacturaCompra();
            factura.Compra = true;
            factura.Login = objLoginInfo.Login;

            // Suppliers are found by RFC with entity type "2"; -1 means no supplier has this RFC
            // in the company.
            factura.IdProveedor = GetSupplierIdFromRFC(Comprobante.Element(Namespace + "Emisor").Attribute("rfc").Value);
            if (factura.IdProveedor == -1)
            {
                Log = AddLogText(Log, Resources.LogMessages.SupplierWithOutRFC.Replace("#RFCNUMBER#", Comprobante.Element(Namespace + "Emisor").Attribute("rfc").Value));
                return ret;
            }

            // The supplier location must match the issuer's fiscal address for a type 'P' entity
            // belonging to this supplier.
            factura.IdUbicacionProveedor = GetIdLocationFromInvoiceEntity(Comprobante.Element(Namespace + "Emisor"), 'P', factura.IdProveedor);
            if (factura.IdUbicacionProveedor == -1)
            {
                Log = AddLogText(Log, Resources.LogMessages.SupplierLocationNotFoundWithRFC.Replace("#RFCNUMBER#", Comprobante.Element(Namespace + "Emisor").Attribute("rfc").Value));
                return ret;
            }

            //Validar pais emisor y receptor
            string paisEmisor = Comprobante.Element(Namespace + "Emisor").Element(Namespace + "DomicilioFiscal").Attribute("pais").Value;
            string paisReceptor = Comprobante.Element(Namespace + "Receptor").Element(Namespace + "Domicilio").Attribute("pais").Value;

            // This comparison is exact and case-sensitive, unlike the one in LinkPurchaseOrder;
            // folios are only checked when the countries match and esquema is false.
            if (paisEmisor == paisReceptor && !esquema)
            {
                if (!ValidateFolios(Comprobante, ref Log, factura.IdProveedor))
                {
                    string serie = Comprobante.Attribute("serie") == null ? "" : Comprobante.Attribute("serie").Value;
                    string folio = Comprobante.Attribute("folio").Value;
                    string noAprobacion = Comprobante.Attribute("noAprobacion").Value;
                    string anoAprobacion = Comprobante.Attribute("anoAprobacion").Value;
                    string fecha = Comprobante.Attribute("fecha").Value;

                    Log = AddLogText(Log, Resources.LogMessages.InvoiceWithOutFolio.Replace("#FOLIONUMBER#", folio).Replace("#SERIENUMBER#", serie).Replace("#APPROVALNUMBER#", noAprobacion).Replace("#APPROVALYEAR#", anoAprobacion).Replace("#INVOICEDATE#", fecha));
                    return ret;
                }
            }

            // The client is found by receiver RFC without a type filter, and its location must
            // match the receiver address for type 'C'.
            factura.IdCliente = GetClientIdFromRFC(Comprobante.Element(Namespace + "Receptor").Attribute("rfc").Value);
            if (factura.IdCliente == -1)
            {
                Log = AddLogText(Log, Resources.LogMessages.ClientNotFoundWithRFC.Replace("#RFCNUMBER#", Comprobante.Element(Namespace + "Receptor").Attribute("rfc").Value));
                return ret;
            }

            factura.IdUbicacionCliente = GetIdLocationFromInvoiceEntity(Comprobante.Element(Namespace + "Receptor"), 'C', factura.IdCliente);
            if (factura.IdUbicacionCliente == -1)
            {
                Log = AddLogText(Log, Resources.LogMessages.ClientLocationNotFound.Replace("#RFCNUMBER#", Comprobante.Element(Namespace + "Receptor").Attribute("rfc").Value));
                return ret;
            }

            // The client's default location must be at least 1; it may be replaced below by the
            // company's default port location.
            factura.IdUbicacion = GetDefaultClientLocationFromRFC(Comprobante.Element(Namespace + "Receptor").Attribute("rfc").Value);
            if (factura.IdUbicacion < 1)
            {
                Log = AddLogText(Log, Resources.LogMessages.ClientDefaultLocationNotFound.Replace("#RFCNUMBER#", Comprobante.Element(Namespace + "Receptor").Attribute("rfc").Value));
                return ret;
            }

            factura.IdCompania = IdCompany;
            factura.NumeroFactura = Comprobante.Attribute("folio").Value;
            // serie is required at this point; a CFDI without it throws here and ends in the outer
            // catch of TransferPurchaseInvoices.
            factura.Serie = Comprobante.Attribute("serie").Value;
            factura.FechaFactura = DateTime.Parse(Comprobante.Attribute("fecha").Value);

            var settingsBLL = new SettingsBLL(objLoginInfo);
            var ubicacionBLL = new UbicacionBLL(objLoginInfo);

            var settings = settingsBLL.SelectCompany(IdCompany);

            // A configured default port location replaces the location and sets the destination
            // entity to the owner of that location.
            if (settings.IdPortLocationPurchaseInvoiceDefault > 0)
            {
                var ubicacionfinder = ubicacionBLL.Select(settings.IdPortLocationPurchaseInvoiceDefault);

                if (ubicacionfinder != null)
                {
                    factura.IdUbicacion = ubicacionfinder.IdUbicacion;
                    factura.IdEntidadDestino = ubicacionfinder.IdEntidad;
                }
            }

            CatalogoFinder finder_Currency = new CatalogoFinder();
            finder_Currency.Nombre = "PESO MEXICANO";
            finder_Currency.IdDominio = 2;
            // The currency is always the catalog entry found by name in domain 2; its conversion
            // factor is looked up for the invoice date and left unset when none exists.
            factura.IdMoneda = catalogoBLL.Select(finder_Currency)[0].IdCatalogo;
            CatCurrencyBLL catCurrencyBLL = new CatCurrencyBLL(objLoginInfo);
            CatCurrency catCurrency = new CatCurrency();
            catCurrency = catCurrencyBLL.SelectCurrency(factura.IdMoneda, factura.FechaFactura.Value);

            if (catCurrency != null)
                factura.FactorMoneda = decimal.Parse(catCurrency.Factor.ToString());

            TipoCambioBLL exchangeRateBLL = new TipoCambioBLL(objLoginInfo);
            // The exchange rate is taken for the server's current day, not the invoice date.
            TipoCambio exchageRate = exchangeRateBLL.SelectExchangeRate(DateTime.Today);

            if (exchageRate != null)
                factura.TipoCambio = decimal.Parse(exchageRate.TipoDeCambio.ToString());

            CatalogoFinder finder_Incoterm = new CatalogoFinder();
            finder_Incoterm.Nombre = "No Aplica";
            finder_Incoterm.IdDominio = 8;

            // The incoterm is the "No Aplica" entry of domain 8; an empty catalog result throws.
            factura.IdIncoterm = catalogoBLL.Select(finder_Incoterm)[0].IdCatalogo;
            factura.Activo = true;
            factura.IndicadorEstado = 'O'.ToString();

            if (bandServices) factura.Tipo = 'S';
            else
            {
                // "ingreso" maps to type 'C' and "egreso" to 'N'; any other value leaves Tipo at
                // its default.
                switch (Comprobante.Attribute("tipoDeComprobante").Value)
                {
                    case "ingreso":
                        factura.Tipo = 'C';
                        break;
                    case "egreso":
                        factura.Tipo = 'N';
                        break;
                }

            }

            factura.Total = decimal.Parse(Comprobante.Attribute("total").Value);
            // The whole total is treated as materials value and services value is set to zero.
            factura.ValorMateriales = factura.Total;
            factura.ValorServicios = 0;
            factura.Subtotal = decimal.Parse(Comprobante.Attribute("subTotal").Value);
            factura.ModoCreacion = 'W';
            factura.ExtraCharges = false;
            factura.Elaboro = objLoginInfo.Login;

            // The returned id is what the details, links, hazmat references, deletion and
            // notification use.
            idFacturaInsertada = facturaBLL.Insert(factura);

            // One of three event objects is created and disposed with IdPurchaseInvoice set:
            // transit when TransitType is true, fiscal when neither TypeMiscelaneous nor
            // TransitType has a value, and the generic one otherwise.
            if (factura.TransitType.HasValue && factura.TransitType.Value)
            {
                using (Events.PurchasetransitInvoiceCreated e = new Events.PurchasetransitInvoiceCreated())
                {
                    e.IdPurchaseInvoice = factura.IdFactura;
                }
            }
            else
                if (!factura.TypeMiscelaneous.HasValue && !factura.TransitType.HasValue)
                {
                    using (Events.PurchaseFiscalInvoiceCreated e = new Events.PurchaseFiscalInvoiceCreated())
                    {
                        e.IdPurchaseInvoice = factura.IdFactura;
                    }
                }
                else
                {
                    using (Events.PurchaseInvoiceCreated e = new Events.PurchaseInvoiceCreated())
                    {
                        e.IdPurchaseInvoice = factura.IdFactura;
                    }
                }

            foreach (InvoiceDetailCFD detail in lstInvoiceCFDDetails)
            {
                // The Service flag set in FillComplementaryInformation decides between a service
                // detail row and a goods detail row.
                if (detail.Service)
                {
                    var facturaDetalleServicioBLL = new FacturaDetalleServicioBLL(objLoginInfo);
                    var ObjdetalleFacturaServicio = new FacturaDetalleServicio();
                    var serviceBLL = new ServiceBLL(objLoginInfo);
                    var finder = new CatalogFinder();

                    ObjdetalleFacturaServicio.IdFactura = idFacturaInsertada;
                    ObjdetalleFacturaServicio.Item = detail.Item;
                    // The service comes from the detail's part; a negative id means none exists,
                    // and the invoice is deleted before returning false.
                    ObjdetalleFacturaServicio.IdServicio = serviceBLL.SelectServiceByPart(detail.IdParte);
                    if (ObjdetalleFacturaServicio.IdServicio < 0)
                    {
                        Log = AddLogText(Log, Resources.LogMessages.RelatedServiceNotFound.Replace("#IDPART#", detail.IdParte.ToString()).Replace("#DESCRIPTION#", detail.Description));
                        DeleteInvoiceAndRelatedInformation();
                        return ret;
                    }
                    ObjdetalleFacturaServicio.PrecioUnitario = detail.UnitValue;
                    ObjdetalleFacturaServicio.Cantidad = detail.Quantity;
                    ObjdetalleFacturaServicio.Impuesto = 0;
                    ObjdetalleFacturaServicio.Total = detail.Importe;
                    var finderAnexo = new CatalogoFinder();
                    finderAnexo.Nombre = "No Aplica";
                    finderAnexo.IdDominio = 34;
                    ObjdetalleFacturaServicio.IdAnexo = catalogoBLL.Select(finderAnexo)[0].IdCatalogo;
                    ObjdetalleFacturaServicio.Importe = detail.Importe;
                    ObjdetalleFacturaServicio.Own = false;
                    ObjdetalleFacturaServicio.Domestic = false;
                    ObjdetalleFacturaServicio.IdCurrency = factura.IdMoneda;
                    ObjdetalleFacturaServicio.CurrencyConversion = 1;
                    ObjdetalleFacturaServicio.ExchangeRate = 1;
                    ObjdetalleFacturaServicio.TotalServiceCurrency = detail.Importe;
                    // The new service-detail id is stored on the detail as well, because the
                    // service relation and VerifyLinkedItems read it later.
                    detail.IdInvoiceDetailService = ObjdetalleFacturaServicio.IdDetalleFacturaServicio = facturaDetalleServicioBLL.Insert(ObjdetalleFacturaServicio);

                    //Reference hazmat
                    if (ObjdetalleFacturaServicio.IdDetalleFacturaServicio > 0)
                    {
                        FacturaCompraBLL purchaseInvoiceBLL = new FacturaCompraBLL(objLoginInfo);
                        purchaseInvoiceBLL.DetailInvoiceHazmat(idFacturaInsertada, detail.IdParte);
                    }
                }
                else
                {
                    var facturaDetalleCompraBLL = new FacturaDetalleCompraBLL(objLoginInfo);
                    var ObjdetalleFacturaCompra = new FacturaDetalleCompra();
                    var finder = new CatalogoFinder();

                    ObjdetalleFacturaCompra.IdFactura = idFacturaInsertada;
                    ObjdetalleFacturaCompra.Item = detail.Item;
                    ObjdetalleFacturaCompra.IdParte = detail.IdParte;
                    // A goods detail needs a part id from the description lookup; a negative one
                    // deletes the invoice and returns false.
                    if (ObjdetalleFacturaCompra.IdParte < 0)
                    {
                        Log = AddLogText(Log, Resources.LogMessages.RelatedPartNotFound + " " + detail.Description);
                        DeleteInvoiceAndRelatedInformation();
                        return ret;
                    }
                    ObjdetalleFacturaCompra.PrecioUnitario = detail.UnitValue;
                    ObjdetalleFacturaCompra.CantidadUMC = detail.Quantity;
                    // The unit of measure is looked up by name in domain 15; an empty unit uses
                    // the "sinUMP" entry, and the same id is stored as both UMC and UMP.
                    finder.Nombre = detail.Unidad;
                    finder.IdDominio = 15;

                    if (finder.Nombre == "")
                    {
                        finder.Nombre = "sinUMP";
                        finder.IdDominio = 15;
                        ObjdetalleFacturaCompra.IdUMC = catalogoBLL.Select(finder)[0].IdCatalogo;
                        ObjdetalleFacturaCompra.IdUMP = catalogoBLL.Select(finder)[0].IdCatalogo;
                    }
                    else
                    {
                        var finderResult = catalogoBLL.Select(finder);
                        ObjdetalleFacturaCompra.IdUMC = finderResult[0].IdCatalogo;
                        ObjdetalleFacturaCompra.IdUMP = finderResult[0].IdCatalogo;
                    }

                    ObjdetalleFacturaCompra.Importe = detail.Importe;
                    ObjdetalleFacturaCompra.Total = detail.Importe;
                    // The goods-detail id is stored on the detail so RelFacturaXOrdenCompra and
                    // VerifyLinkedItems can link it.
                    detail.IdDetalleFactura = facturaDetalleCompraBLL.Insert(ObjdetalleFacturaCompra);

                    //Actualizar Referencias
                    if (detail.IdDetalleFactura > 0)
                    {
                        FacturaCompraBLL purchaseInvoiceBLL = new FacturaCompraBLL(objLoginInfo);
                        purchaseInvoiceBLL.DetailInvoiceHazmat(idFacturaInsertada, detail.IdParte);
                    }
                }
            }

            ret = true;

            if (ret)
            {
                //Send Notification
                if (ApplicationSettings.SendWebServiceNotification)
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

            return ret;
        }

        /// <summary>
        /// Uses the DomicilioFiscal element and falls back to Domicilio when it is absent. It
        /// searches locations by the full address and entity type, keeps those owned by idEntidad,
        /// and returns the first id or -1. calle, municipio, estado, pais and codigoPostal are
        /// required; a missing one, or both elements missing, throws.
        /// </summary>
        private int GetIdLocationFromInvoiceEntity(XElement InvEntity, char TipoEntidad, int idEntidad)
        {
            int retColocation = -1;
            XElement EntityLocation = InvEntity.Element(Namespace + "DomicilioFiscal");

            if (EntityLocation == null)
            {
                EntityLocation = InvEntity.Element(Namespace + "Domicilio");
            }

            var ubicacionBLL = new UbicacionBLL(objLoginInfo);
            var ubicacionFinder = new UbicacionFiscalFinder();
            ubicacionFinder.Calle = EntityLocation.Attribute("calle").Value;
            ubicacionFinder.NoExterior = EntityLocation.Attribute("noExterior") == null ? string.Empty : EntityLocation.Attribute("noExterior").Value;
            ubicacionFinder.NoInterior = EntityLocation.Attribute("noInterior") == null ? string.Empty : EntityLocation.Attribute("noInterior").Value;
            ubicacionFinder.Colonia = EntityLocation.Attribute("colonia") == null ? string.Empty : EntityLocation.Attribute("colonia").Value;
            ubicacionFinder.Municipio = EntityLocation.Attribute("municipio").Value;
            ubicacionFinder.Estado = EntityLocation.Attribute("estado").Value;
            ubicacionFinder.Pais = EntityLocation.Attribute("pais").Value;
            ubicacionFinder.CodigoPostal = EntityLocation.Attribute("codigoPostal").Value;
            ubicacionFinder.Tipo = TipoEntidad.ToString();

            var result = ubicacionBLL.SelectLocationIdByFiscalAddress(ubicacionFinder);
            var result_ = from p in result
                          where p.IdEntidad == idEntidad
                          select p.IdUbicacion;
            if (result_.Count() > 0) retColocation = result_.First();

            return retColocation;
        }

        /// <summary>
        /// Returns the first entity of type "2" with this RFC in the company, or -1 when there is
        /// none.
        /// </summary>
        private int GetSupplierIdFromRFC(string rfc)
        {
            int idSupplier = -1;

            EntidadFinder entidadFinder = new EntidadFinder();
            var entidadbll = new EntidadBLL(objLoginInfo);
            entidadFinder.IdCompania = IdCompany;
            entidadFinder.RFC = rfc;
            entidadFinder.TipoEntidad = "2";

            var result = entidadbll.SelectEntityByRFC(entidadFinder);
            if (result.Count > 0)
                idSupplier = result[0].IdEntidad;

            return idSupplier;
        }

        /// <summary>
        /// Same RFC lookup as for suppliers but without an entity type filter, returning the first
        /// match's id or -1.
        /// </summary>
        private int GetClientIdFromRFC(string rfc)
        {
            int idClient = -1;

            EntidadFinder entidadFinder = new EntidadFinder();
            var entidadbll = new EntidadBLL(objLoginInfo);
            entidadFinder.IdCompania = IdCompany;
            entidadFinder.RFC = rfc;

            var result = entidadbll.SelectEntityByRFC(entidadFinder);
            if (result.Count > 0)
                idClient = result[0].IdEntidad;

            return idClient;
        }

        /// <summary>
        /// Returns the default location of the first entity with this RFC, or -1 when no entity
        /// matches.
        /// </summary>
        private int GetDefaultClientLocationFromRFC(string rfc)
        {
            int idDefaultLocation = -1;

            EntidadFinder entidadFinder = new EntidadFinder();
            var entidadbll = new EntidadBLL(objLoginInfo);
            entidadFinder.IdCompania = IdCompany;
            entidadFinder.RFC = rfc;

            var result = entidadbll.SelectEntityByRFC(entidadFinder);
            if (result.Count > 0)
                idDefaultLocation = result[0].IdDefaultLocation;

            return idDefaultLocation;
        }

        /// <summary>
        /// Link the purchase invoice item with the purchase order
        /// </summary>
        /// <param name="PurchaseOrderNumber"></param>
        /// <param name="ItemPO"></param>
        /// <param name="serviceDetailFlag"></param>
        /// <returns></returns>
        private OrdenDetalle LinkItemsPItoPO(string PurchaseOrderNumber, string ItemPO, bool serviceDetailFlag)
        {
            // ItemPO must be an integer, or Int32.Parse throws. The order detail is searched by
            // order number, item, service flag and company, and null means no match.
            var orderDetailBLL = new OrdenDetalleBLL(objLoginInfo);

            var OrderDetailFinder = new OrdenDetalleFinder();
            OrderDetailFinder.Item = Int32.Parse(ItemPO);
            OrderDetailFinder.NumeroOrden = PurchaseOrderNumber;
            OrderDetailFinder.Service = serviceDetailFlag;
            OrderDetailFinder.IdCompania = IdCompany;

            var ObjOrderDetail = orderDetailBLL.SelectIdOrderDetailByItemAndOrdernumber(OrderDetailFinder);
            return ObjOrderDetail;
        }

        /// <summary>
        /// Appends a Log element to the root and records the same element and message against
        /// idLogWebService; it returns the same document, so callers that reassign their reference
        /// keep working.
        /// </summary>
        private XDocument AddLogText(XDocument LogDocument, string Message)
        {
            XElement p = new XElement("Log", Message);
            LogDocument.Root.Add(p);

            XmlNode Node = GetXmlNode(p);
            WebServiceClass.RegisterLogWS_V1(objLoginInfo, this.idLogWebService, Node, Message);

            return LogDocument;
        }

        /// <summary>
        /// Copies the element into a standalone XmlDocument through a reader and returns that
        /// document as the node passed to the log registration.
        /// </summary>
        private XmlNode GetXmlNode(XElement element)
        {
            XmlReader reader = element.CreateReader();
            XmlDocument doc = new XmlDocument();
            doc.Load(reader);
            return doc;
        }

        /// <summary>
        /// Sets the Result text and converts the document before sending any notification, so the
        /// returned XML reflects the state at that moment. Notification errors are written to
        /// ErrorLog only. The web-service log is finished for every result except NotAuthorized.
        /// </summary>
        private XmlDocument ReturnXmlWithResult(XDocument XDocument, string result, int idLogWebService)
        {
            XDocument = AppendResult(XDocument, result);
            XmlDocument ResultXml = XMLUtilities.ToXmlDocument(XDocument);

            if (ApplicationSettings.SendWebServiceNotification)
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

            return ResultXml;
        }

        /// <summary>
        /// Sets the Result element's text, adding a new unqualified Result element to the root when
        /// the namespaced lookup finds none.
        /// </summary>
        private XDocument AppendResult(XDocument doc, string Result)
        {
            XElement ResultTag = doc.Root.Element(Namespace + "Result");

            if (ResultTag != null)
                doc.Root.SetElementValue("Result", Result);
            else
            {
                XElement Result_ = new XElement("Result", Result);
                doc.Root.Add(Result_);
            }

            return doc;
        }

        /// <summary>
        /// Inserts a log row with the given login, the current local time and web-service id 1.
        /// </summary>
        private void RegisterLog(LoginInfo objLoginfo)
        {
            LogWebService objLog = new LogWebService();
            LogWebServiceBLL objLogWSBLL = new LogWebServiceBLL(objLoginInfo);

            objLog.Login = objLoginfo.Login;
            objLog.DateExecution = System.DateTime.Now;
            objLog.IdWebService = 1;

            objLogWSBLL.Insert(objLog);
        }

        #region Validar XML
        /// <summary>
        /// Validates a DOM document against the XSD at urlXSD. Any validation event, warnings
        /// included, makes it return false. Exceptions raised while reading the schema or
        /// validating are replaced by a generic "XSD Exception" after the stream is closed.
        /// </summary>
        public static bool ValidateXML(string urlXSD, XmlDocument xmlDoc)
        {
            bool valid = true;
            string result;
            ValidationEventHandler eventHandler = new ValidationEventHandler(delegate(object sender, ValidationEventArgs e)
            {
                switch (e.Severity)
                {
                    case XmlSeverityType.Error:
                        result = "Error: {0}" + e.Message;
                        break;
                    case XmlSeverityType.Warning:
                        result = "Warning {0}" + e.Message;
                        break;
                }
                valid = false;
            });

            // The reader is opened before the try block, so a missing file throws its own
            // exception without the generic wrapping.
            System.IO.StreamReader Stream = new System.IO.StreamReader(urlXSD);

            try
            {
                XmlSchema schema = XmlSchema.Read(Stream, eventHandler);
                // The schema is added to the document's own schema set, which Validate then uses
                // for the whole document.
                xmlDoc.Schemas.Add(schema);
                ValidationEventHandler e1 = new ValidationEventHandler(eventHandler);
                xmlDoc.Validate(e1);
            }
            catch (Exception)
            {
                Stream.Close();
                throw new Exception ("XSD Exception");
            }
            Stream.Close();
            return valid;
        }
        #endregion

        /// <summary>
        /// Send notification to the defined recept list when the invoice and its related information has been inserted successfully
        /// </summary>
        /// <param name="idInvoice"></param>
        /// <param name="Log"></param>
        /// <returns></returns>
        FacturaCompra SendNotification(int idInvoice, ref XDocument Log)
        {
            // Loads the invoice, builds the template, report and PDF paths, and asks the business
            // layer to send the notification. It logs "Notification Send" when that returns true
            // and returns the invoice. A validation exception is logged and yields null, while
            // other exceptions reach the caller.
            try
            {
                // Sets the shared login context to the resolved company before building the
                // invoice business object.
                objLoginInfo.IdCompany = IdCompany;
                var invoiceBLL = new FacturaCompraBLL(objLoginInfo);
                bool serviceInvoice = false;
                if (bandServices)
                    serviceInvoice = true;

                var invoice = invoiceBLL.Select(idInvoice);

                //Message Settings
                string scrpitPath = Server.MapPath("~/Recursos/Plantillas/NotificacionFacturaCompra.xslt");
                // Spanish and English report templates are passed together.
                string[] rptODTPath = { Server.MapPath("~/Reportes/Facturas/FacturaDefault_es.rpt"),
                                          Server.MapPath("~/Reportes/Facturas/FacturaDefault_en.rpt") };
                // Slashes in the invoice number become underscores to form a single file name, so
                // invoice "A/12" produces "FCA_12.pdf", or "FSA_12.pdf" for a service invoice.
                string[] pdfFilePath = { Server.MapPath("~/Reportes/Temp/FC" + invoice.NumeroFactura.Replace('\\', '_').Replace('/', '_') + ".pdf") };

                if (serviceInvoice)
                {
                    pdfFilePath[0] = Server.MapPath("~/Reportes/Temp/FS" + invoice.NumeroFactura.Replace('\\', '_').Replace('/', '_') + ".pdf");
                }

                if (invoiceBLL.SendNotification(idInvoice, scrpitPath, pdfFilePath, rptODTPath, serviceInvoice))
                    Log = AddLogText(Log, "Notification Send");

                return invoice;
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException)
            {
                Log = AddLogText(Log, " Invoice Created but cant send the notification");
            }
            return null;
        }
    }
}
