/*
 * Imports broker invoices sent as XML and exports stored ones back in the same XML shape, as a
 * SOAP web service. AddInvoiceCustomBroker authenticates the caller and checks the request against
 * the InvoiceBroker schema. It then walks each Factura and its Conceptos through HeaderValidations
 * and DetailValidations, which turn codes in the XML into database ids and write LogText messages
 * into each element's Log child. Valid headers and details are inserted or updated through the BLL
 * classes, and records that failed or were updated are echoed back with their logs. GetInvoces
 * reads one company's invoices for a date range and rebuilds the XML through the find helpers and
 * the construc builders. Both methods return a Root element that ends with a Result element.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Xml;
using System.Xml.Linq;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Resources;
using Catalogo = SupplyTrack.Objects.Catalogo;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Summary description for Broker
    /// </summary>
    [WebService(Namespace = "urn:brimelor:MLD.WS.Invoice_Broker")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class Invoice_Broker : System.Web.Services.WebService
    {
        /// <summary>
        /// Method to add invoices for brokers
        /// </summary>
        /// <param name="xmlDoc">XML Doc with invoices information</param>
        /// <returns>result XML</returns>
        [WebMethod(EnableSession = true)]
        public XmlNode AddInvoiceCustomBroker(XmlDocument xmlDoc, String login, String password, String mails)
        {
            // Response tree; rootNode receives the Facturas element (only when something is
            // echoed) and then Result, and the whole tree is converted to an XmlDocument at the
            // end.
            XDocument xmlFinalDoc = new XDocument();
            // Holds a copy of the response bound to the InvoiceBroker schema; it is used only as
            // the payload of the notification mail sent after processing.
            XmlDataDocument xmlData = new XmlDataDocument();
            // Facturas collects only the records that need the caller's attention: those with
            // validation errors or those that were updated instead of inserted.
            XElement rootNode = new XElement("Root");
            XElement Invoices = new XElement("Facturas");
            XElement Result = new XElement("Result");

            XmlDocument returnXml;
            XElement logResult;

            CatCurrencyBLL cu;

            CatalogoBLL oCatalo;

            SupplyTrack.Objects.CatalogFinder finder = new SupplyTrack.Objects.CatalogFinder();
            // Replaced with a fresh object for every Factura, so ids resolved for one record never
            // carry over into the next.
            TransferInvoiceBroker invoice = new TransferInvoiceBroker();
            TransferInvoiceBrokerBLL headerBLL;
            TransferInvoiceDetailBrokerBLL detailBLL;

            string Title = "Title";
            string Subject = "Subject";
            string Body = "Body";

            // breakerRecord holds the result of the latest header or concept validation, where
            // true means at least one check failed and a LogText was written.
            bool breakerRecord = false;
            // Passed by ref to both validators; they set it to false when the invoice or item
            // already exists, and this method sets it back to true after each update so the next
            // record starts as an insert.
            bool insert = true;

            // logs turns true when any record is echoed, which makes Result "LOG MESSAGES";
            // deployXml turns true only when Result is "OK", and only then is the notification
            // mail skipped.
            bool logs = false;
            bool deployXml = false;

            #region ConfTexts

            // Subject and title get a fixed suffix for this service; the body text is used as it
            // is.
            Title = LogMessages.Title + " Custom Broker Invoice";
            Subject = LogMessages.Subject + "Custom Broker Invoice";
            Body = LogMessages.Body;

            #endregion

            LoginInfo logInfo = new LoginInfo();
            int idLogWebService = 0;

            try
            {
                // A null LoginInfo means the credentials were refused, and the request ends with a
                // NotAuthorized Result and no processing.
                logInfo = WebServiceClass.GetLoginInfo(login, password);

                if (logInfo != null)
                {
                    // The id of the service log row; later log, finish and notified calls run only
                    // when it is positive or non-zero, so a zero id turns off all service logging
                    // for this request.
                    idLogWebService = WebServiceClass.InserLogWebService(logInfo, HttpContext.Current.Request.Path);
                    oCatalo = new SupplyTrack.BLL.CatalogoBLL(logInfo);
                    cu = new CatCurrencyBLL(logInfo);

                    headerBLL = new TransferInvoiceBrokerBLL(logInfo);
                    detailBLL = new TransferInvoiceDetailBrokerBLL(logInfo);
                    // The schema path is resolved relative to the service's folder; a document
                    // that fails the check gets the InvalidXML Result, and the catch-all below
                    // maps an "XSD Exception" message to the same text.
                    if (XMLUtilities.ValidateXML(Server.MapPath(".\\XSD\\InvoiceBroker.xsd"), xmlDoc))
                    {
                        // XDocument.Load over an XmlNodeReader builds a separate LINQ to XML tree,
                        // so the Log edits made below change only this copy and not the caller's
                        // xmlDoc.
                        XDocument xdoc = XDocument.Load(new XmlNodeReader(xmlDoc));
                        XElement root = xdoc.Element("Root");
                        XElement records = root.Element("Facturas");

                        if (records != null && records.HasElements)
                        {
                            // Each Factura under Facturas is handled on its own; an error in one
                            // record doesn't stop the others, but an exception thrown while
                            // parsing any record aborts the whole batch into the catch blocks.
                            var recordList = records.Elements("Factura").Select(e => e);
                            foreach (XElement record in recordList)
                            {
                                invoice = new TransferInvoiceBroker();
                                invoice.Login = login;
                                // Fills invoice from the record's attributes and writes the
                                // record's LogText messages; when the invoice number already
                                // exists for the company and supplier, it also sets insert to
                                // false and sets invoice.IdInvoice.
                                breakerRecord = HeaderValidations(invoice, record, idLogWebService, logInfo, ref insert);

                                // record_ marks this Factura to be echoed in the response; part_
                                // marks that at least one of its concepts was flagged or updated.
                                bool record_ = false;
                                bool part_ = false;

                                // HeaderValidations has already cleared and refilled this Log
                                // element, so new messages added here come after the header
                                // messages.
                                XElement orderWizardDetailLog = record.Element("Log");
                                XNode node = (XNode)(record);
                                // Snapshot of the record, converted through
                                // XMLUtilities.ToXmlDocument, that is sent with the update message
                                // to the service log.
                                XmlNode XNodeInvoiceIn = XMLUtilities.ToXmlDocument(node);

                                // A header with errors is echoed and nothing is stored; its
                                // concepts are then skipped too, because the detail block below
                                // requires breakerRecord to be false.
                                if (breakerRecord)
                                {
                                    record_ = true;
                                    logs = true;
                                }
                                else
                                {
                                    if (insert)
                                    {
                                        // The new id is stored on the invoice so the details
                                        // inserted below point to this header and the check before
                                        // the details passes.
                                        int idInvoice = headerBLL.Insert(invoice);
                                        invoice.IdInvoice = idInvoice;
                                    }
                                    else
                                    {
                                        // Updates the header found by ValidInvoice, adds a
                                        // RegisterUpdate LogText, echoes the record and sends a
                                        // "Modificar" notification for the invoice id.
                                        headerBLL.Update(invoice);
                                        XElement logInvoice = new XElement("LogText", LogMessages.RegisterUpdate);
                                        orderWizardDetailLog = record.Element("Log");
                                        orderWizardDetailLog.Add(logInvoice);
                                        if (idLogWebService > 0)
                                            WebServiceClass.RegisterLogWS_V1(logInfo, idLogWebService, XNodeInvoiceIn, LogMessages.RegisterUpdate);
                                        // Resets the shared flag; without this, every later record
                                        // and concept would be handled as an update.
                                        insert = true;
                                        record_ = true;
                                        SendNotification("Modificar", invoice.IdInvoice, logInfo);
                                    }
                                    
                                }

                                // Details are stored only under a header that was stored; if
                                // Insert returned an id of zero or less, every concept of that
                                // record is skipped without a log message.
                                if (invoice.IdInvoice > 0 && !breakerRecord)
                                {
                                    XElement orderWizardDetails = record.Element("Conceptos");

                                    if (orderWizardDetails != null && orderWizardDetails.HasElements)
                                    {
                                        var conceptsList = orderWizardDetails.Elements("Concepto").Select(p => p);

                                        foreach (XElement concept in conceptsList)
                                        {
                                            TransferInvoiceDetailBroker invoiceDetailIn = new TransferInvoiceDetailBroker();

                                            // Re-read for each concept so the CheckConceptsLog
                                            // note after the loop goes into the record's own Log
                                            // element.
                                            orderWizardDetailLog = record.Element("Log");

                                            XElement conceptLog = concept.Element("Log");
                                            // Clears any log text the caller sent inside the
                                            // concept; DetailValidations clears it again before
                                            // writing its own messages.
                                            conceptLog.RemoveNodes();

                                            // breakerRecord now carries the result of each concept
                                            // in turn instead of the header result.
                                            breakerRecord = false;
                                            XNode node2 = (XNode)(record);
                                            XmlNode XNodeInvoiceIn2 = XMLUtilities.ToXmlDocument(node2);

                                            // The detail takes the header id before validation so
                                            // that an insert or update links it to this invoice.
                                            invoiceDetailIn.IdInvoice = invoice.IdInvoice;
                                            //conceptos
                                            breakerRecord = DetailValidations(invoiceDetailIn, invoice, concept, idLogWebService, logInfo, ref insert);

                                            // A failing concept is not stored, but the header
                                            // stays stored and the remaining concepts are still
                                            // processed; the record is echoed so the caller can
                                            // read the concept's Log.
                                            if (breakerRecord)
                                            {
                                                part_ = true;
                                                record_ = true;
                                                logs = true;
                                            }
                                            else
                                            {
                                                if (insert)
                                                {
                                                    // Insert path for a concept whose Item number is new
                                                    // on this invoice.
                                                    detailBLL.InsertInvoiceDetail(invoiceDetailIn);
                                                }
                                                else
                                                {
                                                    // Update path: the existing detail row is
                                                    // overwritten, a RegisterUpdate LogText goes into
                                                    // the concept's Log, and insert is reset for the
                                                    // next concept.
                                                    detailBLL.UpdateInvoiceDetail(invoiceDetailIn);
                                                    XElement logInofDetail = new XElement("LogText", LogMessages.RegisterUpdate);
                                                    conceptLog.Add(logInofDetail);
                                                    part_ = true;
                                                    record_ = true;
                                                    logs = true;
                                                    insert = true;
                                                }
                                            }
                                        }

                                        // One CheckConceptsLog note is added to the Factura's Log,
                                        // however many concepts were flagged, pointing the caller
                                        // to the concept logs.
                                        if (part_)
                                        {
                                            XElement logOrder = new XElement("LogText", LogMessages.CheckConceptsLog);
                                            orderWizardDetailLog.Add(logOrder);
                                        }
                                    }
                                }

                                // Add clones an XElement that already has a parent, so the echoed
                                // copy shows the Log contents as they stand at this point.
                                if (record_)
                                {
                                    Invoices.Add(record);
                                }
                            }
                        }

                        // Result is a single status for the whole batch: one echoed record is
                        // enough to turn it from "OK" to "LOG MESSAGES".
                        if (logs)
                        {
                            Result = new XElement("Result", "LOG MESSAGES");
                        }
                        else
                        {
                            Result = new XElement("Result", "OK");
                            deployXml = true;
                        }

                        // The execution is marked finished only on the schema-valid path; refused
                        // logins, invalid XML and exceptions skip this call.
                        if (idLogWebService > 0)
                            WebServiceClass.FinishExecution(idLogWebService);
                    }
                    else
                    {
                        Result = new XElement("Result", LogMessages.InvalidXML);
                        
                    }
                }
                else
                {
                    Result = new XElement("Result", LogMessages.NotAuthorized);
                }

                // Facturas goes into the response only when at least one record was echoed, so a
                // clean batch answers with Root and Result alone.
                if (Invoices.HasElements)
                {
                    rootNode.Add(Invoices);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // The exception message is used as a resource key; ResourceManager.GetString
                // returns null for an unknown key, and XElement ignores null content, so Result is
                // then empty.
                Result = new XElement("Result", Resources.SupplyTrack.ResourceManager.GetString(ex.Message));

            }
            catch (Exception ex)
            {
                // OnError produces the status text for the logged error; the "XSD Exception"
                // message is replaced by the InvalidXML text so both schema failure paths answer
                // the same way.
                string statusInfo = WebServiceClass.OnError(ex, logInfo);
                if (ex.Message == "XSD Exception")
                    Result = new XElement("Result", LogMessages.InvalidXML);
                else
                    Result = new XElement("Result", statusInfo);
            }

            // Result is always the last child of Root, after Facturas when that element is
            // present.
            rootNode.Add(Result);
            xmlFinalDoc.Add(rootNode);

            // The declaration is added after the conversion so the returned XmlDocument starts
            // with a version 1.0, UTF-8 declaration.
            returnXml = XMLUtilities.ToXmlDocument(xmlFinalDoc);

            XmlDeclaration xmldecl;
            xmldecl = returnXml.CreateXmlDeclaration("1.0", "UTF-8", null);
            returnXml.PrependChild(xmldecl);

            // XmlDataDocument needs its DataSet schema before data is loaded, so the schema is
            // read first and the response is loaded afterwards.
            xmlData.DataSet.ReadXmlSchema(Server.MapPath(".\\XSD\\InvoiceBroker.xsd"));

            xmlData.LoadXml(returnXml.InnerXml);

            /*Notifies*/
            if (!deployXml)
                WebServiceClass.SendNotification(xmlData, Subject, Title, Body, mails);
            // Before this, the mail is sent whenever Result isn't a clean "OK", which includes
            // NotAuthorized, invalid XML and exceptions; the service log row is then marked as
            // notified when one exists.
            if (idLogWebService != 0)
                WebServiceClass.Notified(idLogWebService);

            return returnXml;
        }

        /// <summary>
        /// Method to check header info
        /// </summary>
        /// <param name="Invoice">invoice in xml</param>
        /// <param name="record">record in xml</param>
        /// <param name="idLogWebService">id in log webservice</param>
        /// <param name="objLoginInfo">obj to check login info</param>
        /// <param name="insert">variable to indicate insert or update</param>
        /// <returns>true if exists error or false if no exists ... in validations</returns>
        private bool HeaderValidations(TransferInvoiceBroker Invoice, XElement record, int idLogWebService, LoginInfo objLoginInfo, ref bool insert)
        {

            // Element returns null when the record has no Log child, so every Factura must carry
            // one; clearing it leaves only this run's messages.
            XElement eleLog = record.Element("Log");
            eleLog.RemoveNodes();

            bool exists = false;
            XNode node = (XNode)(record);
            // Snapshot of the record taken after its Log was cleared, sent with each failure
            // message to the service log.
            XmlNode XNodeEntradaLog = XMLUtilities.ToXmlDocument(node);
            Int32 id = -1;

            // Each call builds its own BLL objects from the caller's login info.
            SupplyTrack.BLL.TransferInvoiceBrokerBLL oHeadertBLL = new SupplyTrack.BLL.TransferInvoiceBrokerBLL(objLoginInfo);
            SupplyTrack.BLL.CatalogoBLL oCatalog = new SupplyTrack.BLL.CatalogoBLL(objLoginInfo);
            SupplyTrack.BLL.CatCurrencyBLL oCurencyCatalog = new SupplyTrack.BLL.CatCurrencyBLL(objLoginInfo);

            SupplyTrack.Objects.CatalogFinder finderC = new SupplyTrack.Objects.CatalogFinder();
            SupplyTrack.Objects.CatalogoFinder finder = new SupplyTrack.Objects.CatalogoFinder();
            
            // Fixed status values set before any check, so every invoice built here carries them
            // whether it is inserted or updated.
            Invoice.Status = '3';
            Invoice.StatusIndicator = "O";
            /* Validate Comany
            *  Validate Customer
            *  Validate Entity Destination
            */
            string idEntidad = record.Attribute("NumeroCompania").Value;

            // ValidCompany returns -1 for an unknown company number, and that case is the only
            // error reported for the record, since every later check sits in the else branch.
            id = oHeadertBLL.ValidCompany(idEntidad);

            if (id == -1)
            {
                exists = true;
                XElement log = new XElement("LogText", LogMessages.InvalidCompany);
                eleLog.Add(log);
                if (idLogWebService > 0)
                    WebServiceClass.RegisterLogWS_V1(objLoginInfo, idLogWebService, XNodeEntradaLog, LogMessages.InvalidCompany);
            }
            else
            {
                // The one company id fills company, customer and destination entity alike.
                Invoice.IdCompany = id;
                Invoice.IdCustomer = id;
                Invoice.IdEntityDestination = id;
                /* Validate Locatin Addres from XML file with Company address */
                XElement locationAddress = record.Element("DomicilioDestinatario");
                // The recipient address is matched against the company's locations; each of the
                // five attributes must be present, because reading .Value of a missing attribute
                // throws and aborts the whole batch.
                id = oHeadertBLL.ValidLocationAddress(
                Invoice.IdCompany,
                locationAddress.Attribute("calle").Value,
                locationAddress.Attribute("localidad").Value,
                locationAddress.Attribute("estado").Value,
                locationAddress.Attribute("pais").Value,
                locationAddress.Attribute("codigoPostal").Value);

                if (id == -1)
                {
                    exists = true;
                    XElement log = new XElement("LogText", LogMessages.InvalidLocation + ":" + LogMessages.RecipientLocation);
                    eleLog.Add(log);
                    if (idLogWebService > 0)
                        WebServiceClass.RegisterLogWS_V1(objLoginInfo, idLogWebService,
                            XNodeEntradaLog, LogMessages.InvalidLocation + ":" + LogMessages.RecipientLocation);
                }
                else
                {
                    // The matched location id fills customer, invoice and company location fields
                    // alike.
                    Invoice.IdCustomerLocation = id;
                    Invoice.IdLocation = id;
                    Invoice.IdCompanyLocation = id;
                }

                /*validate Suplier*/
                string idSuplier = record.Attribute("RFC_Proveedor").Value;
                // The supplier is found by its RFC among the company's child entities of kind 'P';
                // the int.Parse of ToString gives back the same company id.
                id = oHeadertBLL.ValidChildEntityRFC(int.Parse(Invoice.IdCompany.ToString()), idSuplier, 'P');

                if (id == -1)
                {
                    exists = true;
                    XElement log = new XElement("LogText", LogMessages.InvalidSupplier);
                    eleLog.Add(log);
                    if (idLogWebService > 0)
                        WebServiceClass.RegisterLogWS_V1(objLoginInfo, idLogWebService,
                            XNodeEntradaLog, LogMessages.InvalidSupplier);
                }
                else
                {
                    Invoice.IdSupplier = id;

                    /* Validate Invoice Address */
                    XElement invoiceAddress = record.Element("DomicilioEmisor");
                    // The issuer address is matched against the supplier's locations, so it is
                    // checked only when the supplier itself resolved.
                    id = oHeadertBLL.ValidLocationAddress(
                    Invoice.IdSupplier,
                    invoiceAddress.Attribute("calle").Value,
                    invoiceAddress.Attribute("localidad").Value,
                    invoiceAddress.Attribute("estado").Value,
                    invoiceAddress.Attribute("pais").Value,
                    invoiceAddress.Attribute("codigoPostal").Value);

                    if (id == -1)
                    {
                        exists = true;
                        XElement log = new XElement("LogText", LogMessages.InvalidLocation + ":" + LogMessages.SupplierLocation);
                        eleLog.Add(log);
                        if (idLogWebService > 0)
                            WebServiceClass.RegisterLogWS_V1(objLoginInfo, idLogWebService,
                                XNodeEntradaLog, LogMessages.InvalidLocation + ":" + LogMessages.SupplierLocation);
                    }
                    else
                    {
                        // Runs only when company, supplier and supplier address all resolved;
                        // otherwise the invoice number is never set and insert keeps the value the
                        // caller passed in.
                        Invoice.IdSupplierLocation = id;
                        /*validate Invoice*/
                        string numberInvoice = record.Attribute("NumeroFactura").Value;//actual value;
                        Invoice.InvoiceNumber = numberInvoice;
                        // An existing invoice for the same company, supplier and number gives its
                        // id, which turns this record into an update; -1 leaves insert as it is,
                        // and it is not set back to true here.
                        id = oHeadertBLL.ValidInvoice(Invoice.IdCompany, Invoice.IdSupplier, numberInvoice);

                        if (id != -1)
                        {
                            insert = false;
                            Invoice.IdInvoice = id;
                        }
                    }
                }

                /*Validate Date Invoice*/
                Invoice.InvoiceDate = DateTime.Parse(record.Attribute("FechaFactura").Value);

                /* Validate Coin to Payment Type */
                string coin = record.Attribute("Moneda").Value;

                // FechaFactura was parsed just before with DateTime.Parse; a date it can't read
                // throws and ends the whole request in the catch-all, not in a LogText entry. The
                // currency is found by its ISO3 code, and the first match is used.
                finderC = new SupplyTrack.Objects.CatalogFinder();
                finderC.CodigoISO3 = coin;

                IList<CatCurrency> listCoin =
                            oCurencyCatalog.Select(finderC);

                if (listCoin.Count == 0)
                {
                    exists = true;
                    XElement log = new XElement("LogText", LogMessages.CurrencyNotFound);
                    eleLog.Add(log);
                    if (idLogWebService > 0)
                        WebServiceClass.RegisterLogWS_V1(objLoginInfo, idLogWebService, XNodeEntradaLog, LogMessages.CurrencyNotFound);
                }
                else
                {
                    Invoice.IdCurrency = (int)listCoin[0].IdCatalog;
                }
                /*Validate Invoice Payment Type*/
                string paytype = record.Attribute("FormaPago").Value;

                // "No Aplica" is stored as -1 without any catalog lookup; any other text must
                // match a catalog name in the payment-type domain.
                if (paytype == "No Aplica")
                {
                    Invoice.IdPaymentTerm = -1;
                }
                else
                {
                    finder = new SupplyTrack.Objects.CatalogoFinder();

                    // The payment type is searched by name within a fixed catalog domain, and the
                    // first match wins.
                    finder.IdDominio = 7;
                    finder.Name = paytype;

                    IList<Catalogo> list =
                                oCatalog.Select(finder);

                    if (list.Count == 0)
                    {
                        exists = true;
                        XElement log = new XElement("LogText", LogMessages.InvalidPaymentType);
                        eleLog.Add(log);
                        if (idLogWebService > 0)
                            WebServiceClass.RegisterLogWS_V1(objLoginInfo, idLogWebService, XNodeEntradaLog, LogMessages.InvalidPaymentType);
                    }
                    else
                    {
                        Invoice.IdPaymentTerm = list[0].IdCatalogo;
                    }
                }

                /*Change Rate */
                Invoice.ExchangeRate = decimal.Parse(record.Attribute("TipoCambio").Value);

                /*Factor Change Money*/
                Invoice.CurrencyConversion = decimal.Parse(record.Attribute("FactorMoneda").Value);

                /*Validate Incoterm*/
                string incoterm = record.Attribute("Incoterm").Value;
                // The exchange rate and currency factor above come from decimal.Parse, which
                // throws on text it can't read. The incoterm is then searched by name in its own
                // catalog domain, and the first match is used.
                finder = new SupplyTrack.Objects.CatalogoFinder();

                finder.IdDominio = 8;
                finder.Name = incoterm;

                IList<Catalogo> listIncoterm =
                            oCatalog.Select(finder);

                if (listIncoterm.Count == 0)
                {
                    exists = true;
                    XElement log = new XElement("LogText", LogMessages.InvalidIncoterm);
                    eleLog.Add(log);
                    if (idLogWebService > 0)
                        WebServiceClass.RegisterLogWS_V1(objLoginInfo, idLogWebService, XNodeEntradaLog, LogMessages.InvalidIncoterm);
                }
                else
                {
                    Invoice.IdIncoterm = listIncoterm[0].IdCatalogo;
                }
                /*TYPE INVOICE*/
                finder = new SupplyTrack.Objects.CatalogoFinder();
                string typeInvoice = record.Attribute("Tipo").Value;
                // Maps the XML Tipo value to the catalog name searched in domain 69; getTypeInvoce
                // maps catalog names back to XML words in the export direction.
                switch(typeInvoice)
                {
                    case "Invoice":
                        finder.Name = "INVOICE";
                        break;
                    case "CreditMemo":
                        finder.Nombre = "CREDIT MEMO";
                        break;
                    case "DebitMemo":
                        finder.Nombre = "DEBIT MEMO";
                        break;
                    case "Proforma":
                        finder.Nombre = "PROFORMA";
                        break;
                    case "PartialDelivery":
                        finder.Nombre = "PARTIAL DELIVERY";
                        break;
                    case "Service":
                        finder.Nombre = "SCM INVOICE";
                        break;
                }
                // The domain is set after the switch, so it applies to every Tipo value, including
                // ones the switch does not list.
                finder.IdDominio = 69;

                IList<Catalogo> listTypeInvoice =
                            oCatalog.Select(finder);

                if (listTypeInvoice.Count == 0)
                {
                    exists = true;
                    XElement log = new XElement("LogText", LogMessages.InvalidInvoiceType);
                    eleLog.Add(log);

                    if (idLogWebService > 0)
                        WebServiceClass.RegisterLogWS_V1(objLoginInfo, idLogWebService, XNodeEntradaLog, LogMessages.InvalidInvoiceType);
                }
                else
                {
                    // Only the first character of the catalog's StringVar1 is stored as the
                    // invoice type; findCatalogoByType searches domain 69 by that same character
                    // during export.
                    Invoice.InvoiceType = listTypeInvoice[0].StringVar1[0];
                }

                //(OPCIONALES)
                Invoice.ControlNumber = record.Attribute("NoControl") != null ? record.Attribute("NoControl").Value : string.Empty;
                Invoice.Retentions = record.Attribute("Retenciones") != null ? decimal.Parse(record.Attribute("Retenciones").Value) : 0;
                Invoice.Taxes = record.Attribute("Impuestos") != null ? decimal.Parse(record.Attribute("Impuestos").Value) : 0;
                Invoice.AdvancePayment = record.Attribute("Anticipos") != null ? decimal.Parse(record.Attribute("Anticipos").Value) : 0;

                // Required amounts with no fallback: a missing attribute or unreadable number
                // aborts the whole request, not just this record.
                Invoice.SubTotal = decimal.Parse(record.Attribute("SubTotal").Value);
                Invoice.Total = decimal.Parse(record.Attribute("Total").Value);
                Invoice.MaterialsCost = decimal.Parse(record.Attribute("ValorMateriales").Value);
                Invoice.ServicesCost = decimal.Parse(record.Attribute("ValorServicios").Value);

                Invoice.Serie = record.Attribute("Serie") != null ? record.Attribute("Serie").Value : string.Empty;
                Invoice.Seal = record.Attribute("Sello") != null ? record.Attribute("Sello").Value : string.Empty;
                Invoice.Certificate = record.Attribute("Certificado") != null ? record.Attribute("Certificado").Value : string.Empty;
                Invoice.CertificateNumber = record.Attribute("NoCertificado") != null ? record.Attribute("NoCertificado").Value : string.Empty;

                // The Observaciones element must exist; its text is taken as it is, and an empty
                // element gives an empty string.
                Invoice.Observations = record.Element("Observaciones").Value;
            }

            // The invoice fields that could be resolved are filled even when true is returned, but
            // the caller then stores nothing.
            return exists;

        }

        /// <summary>
        /// Method to validate detail invoces
        /// </summary>
        /// <param name="InvoiceDetail">invoice per Detail</param>
        /// <param name="Invoice">Invoice</param>
        /// <param name="record">Record for detail</param>
        /// <param name="idLogWebService">id in logWebService</param>
        /// <param name="objLoginInfo">to check login Info</param>
        /// <param name="insert">variable to indicate insert or update</param>
        /// <returns>true if exists error or false if no exists ... in validations</returns>
        private bool DetailValidations(
            TransferInvoiceDetailBroker InvoiceDetail,
            TransferInvoiceBroker Invoice,
            XElement record,
            int idLogWebService,
            LoginInfo objLoginInfo,
            ref bool insert)
        {

            /* Validation by invoice detail */
            XElement eleLog = record.Element("Log");
            // Clears the concept's Log so only the messages from this run remain; the concept must
            // carry a Log child.
            eleLog.RemoveNodes();

            bool exists = false;
            XNode node = (XNode)(record);
            // Snapshot of the concept, not of the whole record, sent with each failure to the
            // service log.
            XmlNode XNodeEntradaLog = XMLUtilities.ToXmlDocument(node);
            Int32 id = -1;

            SupplyTrack.BLL.TransferInvoiceBrokerBLL oHeadertBLL = new SupplyTrack.BLL.TransferInvoiceBrokerBLL(objLoginInfo);
            SupplyTrack.BLL.TransferInvoiceDetailBrokerBLL oDetailBLL = new SupplyTrack.BLL.TransferInvoiceDetailBrokerBLL(objLoginInfo);
            SupplyTrack.BLL.CatalogoBLL oCatalog = new SupplyTrack.BLL.CatalogoBLL(objLoginInfo);
            SupplyTrack.BLL.CatMeasureUnitBLL oUmBLL = new SupplyTrack.BLL.CatMeasureUnitBLL(objLoginInfo);
            SupplyTrack.BLL.CatCurrencyBLL oCurencyCatalog = new SupplyTrack.BLL.CatCurrencyBLL(objLoginInfo);

            SupplyTrack.Objects.CatalogFinder finderC = new SupplyTrack.Objects.CatalogFinder();
            SupplyTrack.Objects.CatalogoFinder finder = new SupplyTrack.Objects.CatalogoFinder();


            /* Validate Parte
            */
            string part = record.Attribute("NumeroParte").Value;
            // The part number must belong to the invoice's company as a part of kind 'P'; -1 means
            // it was not found.
            id = oHeadertBLL.ValidCompanyPart(
                part,
                Invoice.IdCompany,
                'P');


            // An unknown part skips the item, order and release checks, but price, quantities,
            // amounts and unit below are still parsed and checked.
            if (id == -1)
            {
                exists = true;
                XElement log = new XElement("LogText", LogMessages.InvalidCompanyPartNumber);
                eleLog.Add(log);
                if (idLogWebService > 0)
                    WebServiceClass.RegisterLogWS_V1(objLoginInfo, idLogWebService,
                        XNodeEntradaLog, LogMessages.InvalidCompanyPartNumber);
            }
            else
            {
                InvoiceDetail.IdPart = id;
                /*Validar repeticion*/
                InvoiceDetail.Item = int.Parse(record.Attribute("Item").Value);
                TransferInvoiceDetailBroker detailRepeat =
                    oHeadertBLL.ValidInvoiceItemNumber(InvoiceDetail.Item,
                    Invoice.IdInvoice);

                if (detailRepeat != null)
                {
                    
                    // Same item number with the same part means the concept is an update of that
                    // row; with a different part the concept is rejected.
                    if (InvoiceDetail.IdPart == detailRepeat.IdPart)
                    {
                        insert = false;
                        InvoiceDetail.IdInvoiceDetail = detailRepeat.IdInvoiceDetail;
                    }
                    else
                    {
                        exists = true;
                        XElement log = new XElement("LogText", LogMessages.InvalidOrderNumber);
                        eleLog.Add(log);
                        if (idLogWebService > 0)
                            WebServiceClass.RegisterLogWS_V1(objLoginInfo, idLogWebService,
                                XNodeEntradaLog, LogMessages.RepeatedItemNumber);
                    }
                }

                // The purchase order must belong to the invoice's company and supplier; -1 rejects
                // the concept.
                string orderNumber = record.Attribute("NumeroOrdenCompra").Value;
                id = oHeadertBLL.ValidPurchaseOrder(Invoice.IdCompany, Invoice.IdSupplier, orderNumber);

                if (id != -1)
                {
                    InvoiceDetail.IdOrder = id;

                    int itemOrder = int.Parse(record.Attribute("ItemOrdenCompra").Value);
                    // The order item is checked against the part and order; a null result leaves
                    // IdOrderDetail unset and adds no log message.
                    OrdenDetalle orderDetails = oHeadertBLL.ValidOrderDetailItem(itemOrder, InvoiceDetail.IdPart, InvoiceDetail.IdOrder);

                    if (orderDetails != null)
                    {
                        if (orderDetails.IdParte == InvoiceDetail.IdPart)
                        {
                            InvoiceDetail.IdOrderDetail = orderDetails.IdPartesXOrdenCompra;

                            // ReleaseNumber is optional; when it is given it must resolve,
                            // FechaRelease then becomes required, and the date must match one of
                            // that release's details.
                            string releaseNumber = record.Attribute("ReleaseNumber") != null ? record.Attribute("ReleaseNumber").Value : string.Empty;
                            if (!string.IsNullOrEmpty(releaseNumber))
                            {
                                int idRelease = oHeadertBLL.validRelease(releaseNumber, InvoiceDetail.IdOrderDetail, Invoice.IdCompany);

                                if (idRelease > 0)
                                {
                                    InvoiceDetail.IdRelease = idRelease;

                                    if (record.Attribute("FechaRelease") != null)
                                    {
                                        // DateTime.Parse throws on a date it can't read, which
                                        // aborts the request instead of writing
                                        // InvalidReleaseDate.
                                        DateTime dateReference = DateTime.Parse(record.Attribute("FechaRelease").Value);

                                        int idReleaseDetail = oHeadertBLL.ValidReleaseDetail(dateReference, idRelease);

                                        if (idReleaseDetail == -1)
                                        {
                                            exists = true;
                                            XElement log = new XElement("LogText", LogMessages.InvalidReleaseDate);
                                            eleLog.Add(log);
                                            if (idLogWebService > 0)
                                                WebServiceClass.RegisterLogWS_V1(objLoginInfo, idLogWebService,
                                                    XNodeEntradaLog, LogMessages.InvalidReleaseDate);
                                        }
                                        else
                                        {
                                            InvoiceDetail.IdReleaseDetail = idReleaseDetail;
                                        }
                                    }
                                    else
                                    {
                                        exists = true;
                                        XElement log = new XElement("LogText", LogMessages.MissingReleaseDate);
                                        eleLog.Add(log);
                                        if (idLogWebService > 0)
                                            WebServiceClass.RegisterLogWS_V1(objLoginInfo, idLogWebService,
                                                XNodeEntradaLog, LogMessages.MissingReleaseDate);
                                    }
                                }
                                else
                                {
                                    exists = true;
                                    XElement log = new XElement("LogText", LogMessages.InvalidReleaseNumber);
                                    eleLog.Add(log);
                                    if (idLogWebService > 0)
                                        WebServiceClass.RegisterLogWS_V1(objLoginInfo, idLogWebService,
                                            XNodeEntradaLog, LogMessages.InvalidReleaseNumber);
                                }
                            }
                        }
                        else
                        {
                            exists = true;
                            XElement log = new XElement("LogText", LogMessages.InvalidOrderItemNumber);
                            eleLog.Add(log);
                            if (idLogWebService > 0)
                                WebServiceClass.RegisterLogWS_V1(objLoginInfo, idLogWebService,
                                    XNodeEntradaLog, LogMessages.InvalidOrderItemNumber);
                        }
                    }
                }
                else
                {
                    exists = true;
                    XElement log = new XElement("LogText", LogMessages.InvalidOrderNumber);
                    eleLog.Add(log);
                    if (idLogWebService > 0)
                        WebServiceClass.RegisterLogWS_V1(objLoginInfo, idLogWebService,
                            XNodeEntradaLog, LogMessages.InvalidOrderNumber);
                }
            }

            // These values are parsed for every concept, valid or not, and a missing attribute or
            // unreadable number aborts the whole request.
            InvoiceDetail.UnitPrice = decimal.Parse(record.Attribute("PrecioUnitario").Value);

            // The UMP and UMC quantities are both taken from CantidadUMP.
            InvoiceDetail.UMPQuantity = decimal.Parse(record.Attribute("CantidadUMP").Value);
            InvoiceDetail.UMCQuantity = decimal.Parse(record.Attribute("CantidadUMP").Value);

            InvoiceDetail.Description = record.Attribute("Descripcion").Value;
            InvoiceDetail.Amount = decimal.Parse(record.Attribute("Importe").Value);
            InvoiceDetail.Tax = decimal.Parse(record.Attribute("Impuesto").Value);
            InvoiceDetail.Total = decimal.Parse(record.Attribute("Total").Value);

            //Validate UMP


            string UMPNameRecord = record.Attribute("UnidadMedida").Value;


            // The unit is searched by name, and the failure message includes the name received,
            // for example "... : PZA" when UnidadMedida is "PZA".
            finderC = new SupplyTrack.Objects.CatalogFinder();
            finderC.Nombre = UMPNameRecord;

            IList<CatMeasureUnit> listUnitMessure =
                        oUmBLL.Select(finderC);

            if (listUnitMessure.Count == 0)
            {
                exists = true;
                XElement log = new XElement("LogText", LogMessages.InvalidUnit + " " + Resources.SupplyTrack.PUM + " : " + UMPNameRecord);
                eleLog.Add(log);
                if (idLogWebService > 0)
                    WebServiceClass.RegisterLogWS_V1(objLoginInfo, idLogWebService,
                        XNodeEntradaLog, LogMessages.InvalidUnit + " " + Resources.SupplyTrack.PUM + " : " + UMPNameRecord);
            }
            else
            {
                // The first matching unit fills both the UMP and the UMC unit ids.
                InvoiceDetail.IdUMP = (int)listUnitMessure[0].IdCatalog;
                InvoiceDetail.IdUMC = (int)listUnitMessure[0].IdCatalog;
            }

            // Any single failed check above makes this true, and the caller then skips storing the
            // concept.
            return exists;
        }

        /// <summary>
        /// Methos to send notification
        /// </summary>
        /// <param name="action">action to do</param>
        /// <param name="idInvoice">id in invoice</param>
        /// <param name="objLoginInfo">Login Info to check</param>
        /// <returns>get Table</returns>
        private FacturaCompra SendNotification(string action, int idInvoice, LoginInfo objLoginInfo)
        {
            // Loads the stored purchase invoice, builds paths for the notification XSLT, the
            // Spanish and English report templates and a temporary PDF named from the invoice
            // number, then hands them all to FacturaCompraBLL.SendNotification.
            SupplyTrack.BLL.FacturaCompraBLL oFacturaBLL = new SupplyTrack.BLL.FacturaCompraBLL(objLoginInfo);
            bool isEvlelix = false;

            FacturaCompra oFactura = oFacturaBLL.Select(idInvoice);

            string xslt = Server.MapPath("~/Recursos/Plantillas/NotificacionFacturaCompra.xslt");
            string[] originalRpt = new string[2];
            originalRpt[0] = Server.MapPath("~/Reportes/Facturas/FacturaDefault_es.rpt");
            originalRpt[1] = Server.MapPath("~/Reportes/Facturas/FacturaDefault_en.rpt");

            // The PDF path is built from NumeroFactura, for example "FC" plus "A100" gives
            // Reportes/Temp/FCA100.pdf.
            string[] files_ = new string[] { Server.MapPath("~/Reportes/Temp/FC" + oFactura.NumeroFactura + ".pdf") };

            if (isEvlelix)
            {
                files_[0] = Server.MapPath("~/Reportes/Temp/FS" + oFactura.NumeroFactura + ".pdf");
            }

            oFacturaBLL.SendNotification(idInvoice, xslt, files_, originalRpt, isEvlelix, action);

            return oFactura;
        }

        /// <summary>
        /// Method to Get the invoices up to date for a Broker type company.
        /// </summary>
        /// <param name="CompanyNumber">name compani</param>
        /// <param name="dateIni">Initial date range</param>
        /// <param name="dateEnd">End date range</param>
        /// <param name="login">login to check</param>
        /// <param name="password">password to check</param>
        /// <returns>XML Structure invoices Broker</returns>
        [WebMethod(EnableSession = true)]
        public XmlDocument GetInvoces(string CompanyNumber, DateTime dateIni, DateTime dateEnd, string login, string password)
        {
            // Builds the export response with the XmlDocument DOM; every element is created from
            // docWrite so it can be appended to that document.
            XmlDocument docWrite = new XmlDocument();
                        
            XmlNode xmlRoot= docWrite.CreateElement("Root");
            XmlNode xmlNodeInvoices = docWrite.CreateElement("Facturas");
            XmlElement xmlElementFactory = null;
            XmlElement addressXMLInvoce = null;
            XmlElement addressXMLRecipient = null;
            XmlElement xmlElementComments = null;
            // Created up front, then replaced for each invoice that has details and set to null
            // after being appended, which decides whether a later invoice gets a Conceptos
            // element.
            XmlNode xmlNodeConceptos = docWrite.CreateElement("Conceptos");
            XmlElement xmlElementConcepto = null;
            
            XmlElement xmlStatusResult = docWrite.CreateElement("Result");
            XmlNode xmlNodeLog = null;

            SupplyTrack.Objects.LoginInfo objLoginInfo = new SupplyTrack.Objects.LoginInfo();
            int idLogWebService = 0;

            SupplyTrack.BLL.TransferInvoiceBrokerBLL bllInvoceBroker = new SupplyTrack.BLL.TransferInvoiceBrokerBLL(objLoginInfo);
            SupplyTrack.Objects.Entidad entidad = null;
            SupplyTrack.Objects.CatCurrency catCurrency = null;
            SupplyTrack.Objects.Catalogo payTerm = null;
            SupplyTrack.Objects.Catalogo Incoterm = null;
            SupplyTrack.Objects.Catalogo Type = null;

            SupplyTrack.Objects.Ubicacion ubicacion = null;
            SupplyTrack.Objects.Catalogo objLocalidad = null;
            SupplyTrack.Objects.Catalogo objEstado = null;
            SupplyTrack.Objects.Catalogo objPais = null;

            SupplyTrack.BLL.TransferInvoiceDetailBrokerBLL bllInvoceDetailBroker = new SupplyTrack.BLL.TransferInvoiceDetailBrokerBLL(objLoginInfo);
            IList<TransferInvoiceDetailBroker> invoceDetailList = null;
            SupplyTrack.Objects.Catalogo unidadMedida = null;
            SupplyTrack.Objects.ParteModelo numeroParte = null;

            
            int idCompanyTMP = 0;
            // Nothing in this method adds to listLog, so each Log element written from it has no
            // LogText children.
            List<string> listLog = new List<string>();

            try
            {
                objLoginInfo = WebServiceClass.GetLoginInfo(login, password);
                if (objLoginInfo != null)
                {

                    #region Validations
                    // Turns the company number into the company id used to filter invoices;
                    // ValidCompany gives -1 for an unknown number.
                    idCompanyTMP = bllInvoceBroker.ValidCompany(CompanyNumber);

                    // Reads the company's invoices of type 'C' dated between dateIni and dateEnd.
                    IList<SupplyTrack.Objects.TransferInvoiceBroker> invoceBrokerList =
                            bllInvoceBroker.getInvocesByDate(idCompanyTMP, dateIni, dateEnd, 'C'/*tipo de factura*/);

                    #endregion

                    if (invoceBrokerList != null && invoceBrokerList.Count > 0)
                    {
                        #region wizardWrite
                        
                        #region Header of Invoices

                        foreach (SupplyTrack.Objects.TransferInvoiceBroker wizardHeader in invoceBrokerList)
                        {
                            // Supplier, currency, payment term, incoterm and type are resolved for
                            // each invoice; a null result makes the header builder throw, and
                            // Facturas is then never added to Root because that append comes after
                            // the loop.
                            entidad = findEntidad(objLoginInfo, wizardHeader.IdSupplier);

                            catCurrency = findCatCurrency(objLoginInfo, wizardHeader.IdCurrency);

                            payTerm = findCatalogo(objLoginInfo, wizardHeader.IdPaymentTerm);

                            Incoterm = findCatalogo(objLoginInfo, wizardHeader.IdIncoterm);

                            // The type is found through the single character saved during import,
                            // not through a catalog id.
                            Type = findCatalogoByType(objLoginInfo, wizardHeader.InvoiceType);

                            #region Header of invoce 

                            // Builds the Factura element and its attributes; the child elements
                            // are appended after the addresses, comments and concepts are built.
                            xmlElementFactory = construcHeaderXMLInvoceBroker(CompanyNumber, docWrite,wizardHeader, entidad,
                                catCurrency, payTerm, Incoterm, Type);
                            #endregion

                            #region Address(es)

                            // DomicilioEmisor comes from the supplier location and
                            // DomicilioDestinatario from IdLocation; the same variables are reused
                            // for both addresses, so each address is built right after its
                            // lookups.
                            ubicacion = findUbicacion(objLoginInfo, wizardHeader.IdSupplierLocation);

                            objLocalidad = findCatalogo(objLoginInfo, ubicacion.IdCiudad);
                            objEstado = findCatalogo(objLoginInfo, ubicacion.IdEstado);
                            objPais = findCatalogo(objLoginInfo, ubicacion.IdPais);

                            addressXMLInvoce = construcAddressXMLInvoceBroker("DomicilioEmisor", docWrite, ubicacion, objLocalidad, objEstado, objPais);

                            ubicacion = findUbicacion(objLoginInfo, wizardHeader.IdLocation);

                            objLocalidad = findCatalogo(objLoginInfo, ubicacion.IdCiudad);
                            objEstado = findCatalogo(objLoginInfo, ubicacion.IdEstado);
                            objPais = findCatalogo(objLoginInfo, ubicacion.IdPais);

                            addressXMLRecipient = construcAddressXMLInvoceBroker("DomicilioDestinatario", docWrite, ubicacion, objLocalidad, objEstado, objPais);
                            #endregion
                            #region Commets
                            // A null Observations writes no element; the variable is reset after
                            // appending, so comments never carry over to the next invoice.
                            if (wizardHeader.Observations != null)
                            {
                                xmlElementComments = docWrite.CreateElement("Observaciones");

                                xmlElementComments.InnerText = wizardHeader.Observations;
                                
                            }
                            #endregion
                            #region detail List Invoice
                            // Details are read per invoice; a new Conceptos element is created
                            // only when the list has entries.
                            invoceDetailList = bllInvoceDetailBroker.SelectOrderByInvoceDetail(wizardHeader.IdInvoice);

                            // Without details nothing new is created: for the first invoice the
                            // empty Conceptos made with the declarations is appended, and for
                            // later invoices the variable is null from the previous reset, so no
                            // Conceptos is written.
                            if (invoceDetailList != null && invoceDetailList.Count > 0)
                            {
                                xmlNodeConceptos = docWrite.CreateElement("Conceptos");

                                
                                foreach (SupplyTrack.Objects.TransferInvoiceDetailBroker wizardDetail in invoceDetailList)
                                {

                                    // The unit is read through the general catalog by its UMP id,
                                    // and the part number comes from the ParteModelo record.
                                    unidadMedida = findCatalogo(objLoginInfo, wizardDetail.IdUMP);
                                    numeroParte = findParteModelo(objLoginInfo, wizardDetail.IdPart);
                                    
                                    #region Header of invoce 

                                    xmlElementConcepto = construcConceptoXMLDetailInvoceBroker(docWrite, wizardDetail, unidadMedida, numeroParte);

                                    /*log*/

                                    xmlNodeLog = construcLogXMLInvoceBroker(docWrite, listLog);
                                    // Each Concepto ends with a Log element built from listLog.
                                    xmlElementConcepto.AppendChild(xmlNodeLog);

                                    xmlNodeConceptos.AppendChild(xmlElementConcepto);

                                    #endregion

                                }
                            }
                            else
                            {

                            }

                            #endregion

                            #region Append Elements

                            // Child order inside Factura: issuer address, recipient address,
                            // Observaciones if present, Conceptos if present, then Log.
                            xmlElementFactory.AppendChild(addressXMLInvoce);
                            xmlElementFactory.AppendChild(addressXMLRecipient);

                            if (xmlElementComments != null)
                            {
                                xmlElementFactory.AppendChild(xmlElementComments);
                                xmlElementComments = null;
                            }

                            if (xmlNodeConceptos != null)
                            {
                                xmlElementFactory.AppendChild(xmlNodeConceptos);
                                xmlNodeConceptos = null;
                            }

                            xmlNodeLog = construcLogXMLInvoceBroker(docWrite, listLog);
                            xmlElementFactory.AppendChild(xmlNodeLog);
                            xmlNodeInvoices.AppendChild(xmlElementFactory);

                            #endregion

                        }
                        
                        // Facturas is appended only when invoices were found and built without an
                        // exception; otherwise Root holds only Result.
                        xmlRoot.AppendChild(xmlNodeInvoices);
                        #endregion
                        #endregion
                    }
                    else
                    {

                    }

                    // "OK" is also the answer when no invoices match the range.
                    xmlStatusResult.InnerText = "OK";
                }
                else
                {
                    xmlStatusResult.InnerText = LogMessages.NotAuthorized;
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                // Same resource-key handling as the import method; an unknown key yields an empty
                // Result text.
                xmlStatusResult.InnerText = Resources.SupplyTrack.ResourceManager.GetString(ex.Message);

            }
            catch (Exception ex)
            {
                // OnError builds the status text from the exception, and the "XSD Exception"
                // message is replaced by the InvalidXML text.
                string statusInfo = WebServiceClass.OnError(ex, objLoginInfo);
                if (ex.Message == "XSD Exception")
                {
                    xmlStatusResult.InnerText = LogMessages.InvalidXML;
                }
                else
                {
                    xmlStatusResult.InnerText = statusInfo;
                }
            }
            
            if (idLogWebService != 0) WebServiceClass.Notified(idLogWebService);

            // Result is appended after Facturas, so it is always the last child of Root.
            xmlRoot.AppendChild(xmlStatusResult);
            docWrite.AppendChild(xmlRoot);

            // The declaration is prepended so the document begins with version 1.0 and UTF-8.
            XmlDeclaration xmldecl;
            xmldecl = docWrite.CreateXmlDeclaration("1.0", "UTF-8", null);
            docWrite.PrependChild(xmldecl);


            return docWrite;
        }
        #region Find Methods

        /// <summary>
        /// Method to find the catalogs of web service information returns the
        /// information of login
        /// </summary>
        /// <param name="Loginfo">information of login</param>
        /// <param name="IdCatalogo">id catalog to search</param>
        /// <returns>Cat Result</returns>
        private SupplyTrack.Objects.Catalogo findCatalogo(SupplyTrack.Objects.LoginInfo Loginfo, int IdCatalogo)
        {
            // Each find helper builds its own BLL from the login info and returns whatever Select
            // returns for the id, null included, without any checks.
            SupplyTrack.Objects.Catalogo objResult = null;
            SupplyTrack.BLL.CatalogoBLL bllCatalog = new SupplyTrack.BLL.CatalogoBLL(Loginfo);

            objResult = bllCatalog.Select(IdCatalogo);

            return objResult;
        }


        private SupplyTrack.Objects.Catalogo findCatalogoByType(SupplyTrack.Objects.LoginInfo Loginfo, char Type)
        {
            SupplyTrack.Objects.Catalogo objResult = null;
            SupplyTrack.Objects.CatalogoFinder finder = new SupplyTrack.Objects.CatalogoFinder();
            SupplyTrack.BLL.CatalogoBLL bllCatalog = new SupplyTrack.BLL.CatalogoBLL(Loginfo);

            // The reverse of the import step: the stored single-character type is searched in
            // StringVar1 within domain 69, and the first match or null is returned.
            finder.StringVar1 = Type.ToString();
            finder.IdDominio = 69;

            IList<SupplyTrack.Objects.Catalogo> list =
                        bllCatalog.Select(finder);

            if (list != null && list.Count > 0)
            {
                objResult = list[0];
            }

            return objResult;
        }

        /// <summary>
        /// Method to find the catalogs of web service information for currency  returns the
        /// information of login
        /// </summary>
        /// <param name="Loginfo">information of login</param>
        /// <param name="IdCurrency">id catalog to search</param>
        /// <returns>Cat Currency Result</returns>
        private SupplyTrack.Objects.CatCurrency findCatCurrency(SupplyTrack.Objects.LoginInfo Loginfo, int IdCurrency)
        {
            SupplyTrack.Objects.CatCurrency objResult = null;
            SupplyTrack.Objects.CatalogFinder finder = new SupplyTrack.Objects.CatalogFinder();
            SupplyTrack.BLL.CatCurrencyBLL bllCatalog = new SupplyTrack.BLL.CatCurrencyBLL(Loginfo);

            // The currency is selected directly by its id.
            objResult = bllCatalog.Select(IdCurrency);

            return objResult;
        }

        /// <summary>
        /// Method to find Entidad
        /// </summary>
        /// <param name="Loginfo">loginInfo to search</param>
        /// <param name="IdEntidad">id entidad to search</param>
        /// <returns>request Object Entidad</returns>
        private SupplyTrack.Objects.Entidad findEntidad(SupplyTrack.Objects.LoginInfo Loginfo, int IdEntidad)
        {
            SupplyTrack.Objects.Entidad objResult = null;
            SupplyTrack.Objects.EntidadFinder finder = new SupplyTrack.Objects.EntidadFinder();
            SupplyTrack.BLL.EntidadBLL bllCatalog = new SupplyTrack.BLL.EntidadBLL(Loginfo);

            // The supplier entity is read by id; its RFC fills the RFC_Proveedor attribute.
            objResult = bllCatalog.Select(IdEntidad);

            return objResult;
        }

        /// <summary>
        /// Method to find the model part catalogs of web service information for Model Part
        /// returns the information of login
        /// </summary>
        /// <param name="Loginfo">information of login</param>
        /// <param name="IdPart">id model part to search</param>
        /// <returns>Cat model Part Result</returns>
        private SupplyTrack.Objects.ParteModelo findParteModelo(SupplyTrack.Objects.LoginInfo Loginfo, int IdPart)
        {
            SupplyTrack.Objects.ParteModelo objResult = null;
            SupplyTrack.BLL.ParteModeloBLL bllCatalog = new SupplyTrack.BLL.ParteModeloBLL(Loginfo);

            // Returns the part model whose NumeroCompania becomes NumeroParte in the output.
            objResult = bllCatalog.Select(IdPart);

            return objResult;
        }

        /// <summary>
        /// Method to find the location
        /// </summary>
        /// <param name="Loginfo">login to Check</param>
        /// <param name="IdUbicacion">id of location</param>
        /// <returns>Object Location</returns>
        private SupplyTrack.Objects.Ubicacion findUbicacion(SupplyTrack.Objects.LoginInfo Loginfo, int IdUbicacion)
        {
            SupplyTrack.Objects.Ubicacion objResult = null;
            SupplyTrack.BLL.UbicacionBLL bllCatalog = new SupplyTrack.BLL.UbicacionBLL(Loginfo);

            // Returns the location whose Domicilio, CP and city, state and country ids feed the
            // address builder.
            objResult = bllCatalog.Select(IdUbicacion);

            return objResult;
        }

        #endregion

        #region Create Document XML into Get Invoces Method

        /// <summary>
        /// Method to construct header in xml document to get invoices
        /// </summary>
        /// <param name="companyNumber">companyNumber</param>
        /// <param name="docWrite">document xml to construct</param>
        /// <param name="invoce">InvoceBroker </param>
        /// <param name="Proveedor">Entidad </param>
        /// <param name="catCurrency">catCurrency</param>
        /// <param name="payTerm">Content to payment</param>
        /// <param name="Incoterm">Content to Incoterm</param>
        /// <param name="Type">Content to Type</param>
        /// <returns>return Xml Element</returns>
        private XmlElement construcHeaderXMLInvoceBroker(string companyNumber, XmlDocument docWrite, 
            SupplyTrack.Objects.TransferInvoiceBroker invoce,
            Entidad Proveedor,
            CatCurrency catCurrency,
            Catalogo payTerm,
            Catalogo Incoterm,
            Catalogo Type)
        {
            // Builds the Factura element with the same attribute names that the import side reads,
            // so an exported invoice has the same shape as an imported one.
            XmlElement xmlElement = docWrite.CreateElement("Factura");
            XmlAttribute xmlAtributeN1 = null;
            XmlAttribute xmlAtributeN2 = null;
            XmlAttribute xmlAtributeN3 = null;
            XmlAttribute xmlAtributeN4 = null;
            XmlAttribute xmlAtributeN5 = null;
            XmlAttribute xmlAtributeN6 = null;
            XmlAttribute xmlAtributeN7 = null;
            XmlAttribute xmlAtributeN8 = null;
            XmlAttribute xmlAtributeN9 = null;
            XmlAttribute xmlAtributeN10 = null;
            XmlAttribute xmlAtributeN11 = null;
            XmlAttribute xmlAtributeN12 = null;
            XmlAttribute xmlAtributeN14 = null;
            XmlAttribute xmlAtributeN15 = null;
            XmlAttribute xmlAtributeN16 = null;
            XmlAttribute xmlAtributeN17 = null;
            XmlAttribute xmlAtributeN18 = null;
            XmlAttribute xmlAtributeN19 = null;
            XmlAttribute xmlAtributeN20 = null;
            XmlAttribute xmlAtributeN21 = null;
            XmlAttribute xmlAtributeN22 = null;
            XmlAttribute xmlAtributeN23 = null;

            // Required attributes are always created; the ones after them depend on the invoice's
            // values.
            xmlAtributeN1 = docWrite.CreateAttribute("Login");
            xmlAtributeN2 = docWrite.CreateAttribute("RFC_Proveedor");
            xmlAtributeN3 = docWrite.CreateAttribute("NumeroCompania");
            xmlAtributeN4 = docWrite.CreateAttribute("NumeroFactura");
            xmlAtributeN5 = docWrite.CreateAttribute("FechaFactura");
            xmlAtributeN6 = docWrite.CreateAttribute("Moneda");
            xmlAtributeN7 = docWrite.CreateAttribute("FormaPago");
            xmlAtributeN8 = docWrite.CreateAttribute("TipoCambio");
            xmlAtributeN9 = docWrite.CreateAttribute("FactorMoneda");
            xmlAtributeN10 = docWrite.CreateAttribute("Incoterm");
            xmlAtributeN11 = docWrite.CreateAttribute("Tipo");




            // Optional attributes are created only when the source property isn't null, and each
            // later step checks for null again before setting a value or appending.
            xmlAtributeN12 = invoce.ControlNumber != null ? docWrite.CreateAttribute("NoControl") : null;
            xmlAtributeN14 = invoce.Taxes != null ? docWrite.CreateAttribute("Impuestos") : null;
            xmlAtributeN15 = invoce.Retentions != null ? docWrite.CreateAttribute("Retenciones") : null;
            xmlAtributeN16 = invoce.AdvancePayment != null ? docWrite.CreateAttribute("Anticipos") : null;


            xmlAtributeN17 = docWrite.CreateAttribute("SubTotal");
            xmlAtributeN18 = docWrite.CreateAttribute("Total");
            xmlAtributeN19 = docWrite.CreateAttribute("ValorMateriales");
            xmlAtributeN20 = docWrite.CreateAttribute("ValorServicios");
                       
            


            xmlAtributeN21 = invoce.Serie != null ? docWrite.CreateAttribute("Serie") : null;
            xmlAtributeN22 = invoce.Seal != null ? docWrite.CreateAttribute("Sello") : null;
            xmlAtributeN23 = invoce.CertificateNumber != null ? docWrite.CreateAttribute("NoCertificado") : null;
            XmlAttribute xmlAtributeN24 = invoce.Certificate != null ? docWrite.CreateAttribute("Certificado") : null;
            XmlAttribute xmlAtributeN25 = docWrite.CreateAttribute("TipoFactura");
            
            /*Inserting value*/

            xmlAtributeN1.Value = invoce.Login;
            // A null supplier, currency, payment term, incoterm or type throws here, and
            // GetInvoces turns that into its error Result.
            xmlAtributeN2.Value = Proveedor.RFC;
            xmlAtributeN3.Value = companyNumber;
            xmlAtributeN4.Value = invoce.InvoiceNumber;
            // Dates use the fixed yyyy-MM-dd pattern, while the decimal values use ToString with
            // the current culture.
            xmlAtributeN5.Value = invoce.InvoiceDate.ToString("yyyy-MM-dd");
            xmlAtributeN6.Value = catCurrency.CodigoISO3;
            xmlAtributeN7.Value = payTerm.Name;
            xmlAtributeN8.Value = invoce.ExchangeRate.ToString();
            xmlAtributeN9.Value = invoce.CurrencyConversion.ToString();
            xmlAtributeN10.Value = Incoterm.Name;
            // The catalog name is mapped back to the Spanish word; a name the map doesn't know
            // gives an empty Tipo.
            xmlAtributeN11.Value = getTypeInvoce(Type.Name);
              
            if (xmlAtributeN12 != null)
                xmlAtributeN12.Value = invoce.ControlNumber;
            if (xmlAtributeN14 != null)
                xmlAtributeN14.Value = invoce.Taxes.ToString();
            if (xmlAtributeN15 != null)
                xmlAtributeN15.Value = invoce.Retentions.ToString();
            if (xmlAtributeN16 != null)
                xmlAtributeN16.Value = invoce.AdvancePayment.ToString();
            xmlAtributeN17.Value = invoce.SubTotal.ToString();
            xmlAtributeN18.Value = invoce.Total.ToString();
            xmlAtributeN19.Value = invoce.MaterialsCost.ToString();
            xmlAtributeN20.Value = invoce.ServicesCost.ToString();
            if (xmlAtributeN21 != null)
                xmlAtributeN21.Value = invoce.Serie;
            if (xmlAtributeN22 != null)
                xmlAtributeN22.Value = invoce.Seal;
            if (xmlAtributeN23 != null)
                xmlAtributeN23.Value = invoce.CertificateNumber;
            if (xmlAtributeN24 != null)
                xmlAtributeN24.Value = invoce.Certificate;
            // TipoFactura is written only on export: "Compra" when Purchase is true, otherwise
            // "Venta".
            xmlAtributeN25.Value = invoce.Purchase ? "Compra" : "Venta";

            // Attributes are appended in a fixed order: required header values, optional tax and
            // payment values, amounts, then optional seal and certificate data, and TipoFactura
            // last.
            xmlElement.Attributes.Append(xmlAtributeN1);
            xmlElement.Attributes.Append(xmlAtributeN2);
            xmlElement.Attributes.Append(xmlAtributeN3);
            xmlElement.Attributes.Append(xmlAtributeN4);
            xmlElement.Attributes.Append(xmlAtributeN5);
            xmlElement.Attributes.Append(xmlAtributeN6);
            xmlElement.Attributes.Append(xmlAtributeN7);
            xmlElement.Attributes.Append(xmlAtributeN8);
            xmlElement.Attributes.Append(xmlAtributeN9);
            xmlElement.Attributes.Append(xmlAtributeN10);
            xmlElement.Attributes.Append(xmlAtributeN11);

            if (xmlAtributeN12 != null)
                xmlElement.Attributes.Append(xmlAtributeN12);
            if (xmlAtributeN14 != null)
                xmlElement.Attributes.Append(xmlAtributeN14);
            if (xmlAtributeN15 != null)
                xmlElement.Attributes.Append(xmlAtributeN15);
            if (xmlAtributeN16 != null)
                xmlElement.Attributes.Append(xmlAtributeN16);

            xmlElement.Attributes.Append(xmlAtributeN17);
            xmlElement.Attributes.Append(xmlAtributeN18);
            xmlElement.Attributes.Append(xmlAtributeN19);
            xmlElement.Attributes.Append(xmlAtributeN20);
           
            if (xmlAtributeN21 != null)
                xmlElement.Attributes.Append(xmlAtributeN21);
            if (xmlAtributeN22 != null)
                xmlElement.Attributes.Append(xmlAtributeN22);
            if (xmlAtributeN23 != null)
                xmlElement.Attributes.Append(xmlAtributeN23);
            if (xmlAtributeN24 != null)
                xmlElement.Attributes.Append(xmlAtributeN24);
            xmlElement.Attributes.Append(xmlAtributeN25);
            
            
            return xmlElement;
        }

        private XmlElement construcAddressXMLInvoceBroker(
            string nameElement, XmlDocument docWrite,
            SupplyTrack.Objects.Ubicacion ubicacion,
            SupplyTrack.Objects.Catalogo localidad,
            SupplyTrack.Objects.Catalogo estado,
            SupplyTrack.Objects.Catalogo pais)
        {
            // Writes an address element named by the caller with six attributes taken from the
            // location and its catalog names.
            XmlElement xmlElement = docWrite.CreateElement(nameElement);
            XmlAttribute xmlAtributeN1 = null;
            XmlAttribute xmlAtributeN2 = null;
            XmlAttribute xmlAtributeN3 = null;
            XmlAttribute xmlAtributeN4 = null;
            XmlAttribute xmlAtributeN5 = null;
            XmlAttribute xmlAtributeN6 = null;

            xmlAtributeN1 = docWrite.CreateAttribute("calle");
            xmlAtributeN2 = docWrite.CreateAttribute("localidad");
            // municipio gets the same localidad name as the localidad attribute.
            xmlAtributeN3 = docWrite.CreateAttribute("municipio");
            xmlAtributeN4 = docWrite.CreateAttribute("estado");
            xmlAtributeN5 = docWrite.CreateAttribute("pais");
            xmlAtributeN6 = docWrite.CreateAttribute("codigoPostal");

            // A null location or catalog entry throws here, which aborts the whole export into
            // GetInvoces' error Result.
            xmlAtributeN1.Value = ubicacion.Domicilio;
            xmlAtributeN2.Value = localidad.Name;
            xmlAtributeN3.Value = localidad.Name;
            xmlAtributeN4.Value = estado.Name;
            xmlAtributeN5.Value = pais.Name;
            xmlAtributeN6.Value = ubicacion.CP;

            xmlElement.Attributes.Append(xmlAtributeN1);
            xmlElement.Attributes.Append(xmlAtributeN2);
            xmlElement.Attributes.Append(xmlAtributeN3);
            xmlElement.Attributes.Append(xmlAtributeN4);
            xmlElement.Attributes.Append(xmlAtributeN5);
            xmlElement.Attributes.Append(xmlAtributeN6);

            return xmlElement;
        }

        private XmlElement construcConceptoXMLDetailInvoceBroker(
            XmlDocument docWrite, 
            SupplyTrack.Objects.TransferInvoiceDetailBroker invoceDetail,
            SupplyTrack.Objects.Catalogo unidadMedida,
            SupplyTrack.Objects.ParteModelo numeroParte)
        {
            // Builds one Concepto element with the attribute names that DetailValidations reads on
            // import.
            XmlElement xmlElement = docWrite.CreateElement("Concepto");
            XmlAttribute xmlAtributeN1 = null;
            XmlAttribute xmlAtributeN2 = null;
            XmlAttribute xmlAtributeN3 = null;
            XmlAttribute xmlAtributeN4 = null;
            XmlAttribute xmlAtributeN5 = null;
            XmlAttribute xmlAtributeN6 = null;
            XmlAttribute xmlAtributeN7 = null;
            XmlAttribute xmlAtributeN8 = null;
            XmlAttribute xmlAtributeN9 = null;
            XmlAttribute xmlAtributeN10 = null;
            XmlAttribute xmlAtributeN11 = null;
            XmlAttribute xmlAtributeN12 = null;
            XmlAttribute xmlAtributeN13 = null;

             
            xmlAtributeN1 = docWrite.CreateAttribute("Item");
            xmlAtributeN2 = docWrite.CreateAttribute("NumeroOrdenCompra");
            xmlAtributeN3 = docWrite.CreateAttribute("ItemOrdenCompra");
            xmlAtributeN4 = docWrite.CreateAttribute("NumeroParte");
            xmlAtributeN5 = docWrite.CreateAttribute("PrecioUnitario");
            xmlAtributeN6 = docWrite.CreateAttribute("CantidadUMP");
            xmlAtributeN7 = docWrite.CreateAttribute("Descripcion");
            xmlAtributeN8 = docWrite.CreateAttribute("UnidadMedida");
            xmlAtributeN9 = docWrite.CreateAttribute("Importe");
            xmlAtributeN10 = docWrite.CreateAttribute("Impuesto");
            xmlAtributeN11 = docWrite.CreateAttribute("Total");
            /*Optionals*/
            xmlAtributeN12 =                
                invoceDetail.NumberRelease != null ||
                invoceDetail.DateRelease != null ? docWrite.CreateAttribute("ReleaseNumber") : null;
            xmlAtributeN13 =
                invoceDetail.NumberRelease != null ||
                invoceDetail.DateRelease != null ? docWrite.CreateAttribute("FechaRelease") : null;



            xmlAtributeN1.Value = invoceDetail.Item.ToString();
            // Missing order data becomes an empty string, so NumeroOrdenCompra and ItemOrdenCompra
            // are always present, even when empty.
            xmlAtributeN2.Value = invoceDetail.NumberOrder != null? invoceDetail.NumberOrder :string.Empty;
            xmlAtributeN3.Value = invoceDetail.ItemNumberOrder != null ?
                invoceDetail.ItemNumberOrder.ToString()
                : string.Empty;
            // NumeroParte is filled from the part model's NumeroCompania value.
            xmlAtributeN4.Value = numeroParte.NumeroCompania;
            xmlAtributeN5.Value = invoceDetail.UnitPrice.ToString();
            xmlAtributeN6.Value = invoceDetail.UMPQuantity.ToString();
            xmlAtributeN7.Value = invoceDetail.Description;
            xmlAtributeN8.Value = unidadMedida.Name;
            xmlAtributeN9.Value = invoceDetail.Amount.ToString();
            xmlAtributeN10.Value = invoceDetail.Tax.ToString();
            xmlAtributeN11.Value = invoceDetail.Total.ToString();

            if (xmlAtributeN12 != null)
                xmlAtributeN12.Value = invoceDetail.NumberRelease;
            if (xmlAtributeN13 != null)
                xmlAtributeN13.Value = invoceDetail.DateRelease.ToString("yyyy-MM-dd");

            // Attributes follow the Item, order, part, price, quantity, description, unit, amounts
            // order, and the release attributes come last.
            xmlElement.Attributes.Append(xmlAtributeN1);
            if (xmlAtributeN2 != null)
                xmlElement.Attributes.Append(xmlAtributeN2);
            if (xmlAtributeN3 != null)
                xmlElement.Attributes.Append(xmlAtributeN3);
            xmlElement.Attributes.Append(xmlAtributeN4);
            xmlElement.Attributes.Append(xmlAtributeN5);
            xmlElement.Attributes.Append(xmlAtributeN6);
            xmlElement.Attributes.Append(xmlAtributeN7);
            xmlElement.Attributes.Append(xmlAtributeN8);
            xmlElement.Attributes.Append(xmlAtributeN9);
            xmlElement.Attributes.Append(xmlAtributeN10);
            xmlElement.Attributes.Append(xmlAtributeN11);

            if (xmlAtributeN12 != null)
                xmlElement.Attributes.Append(xmlAtributeN12);
            if (xmlAtributeN13 != null)
                xmlElement.Attributes.Append(xmlAtributeN13);

            return xmlElement;
        }

        private XmlNode construcLogXMLInvoceBroker(XmlDocument docWrite, List<string> listaLog)
        {
            // Returns a Log element with one LogText child per string; an empty list gives an
            // empty Log element.
            XmlNode xmlNodeLog = docWrite.CreateElement("Log");
            XmlElement xmlElementComments = null;

            foreach (string txtLog in listaLog)
            {
                xmlElementComments = docWrite.CreateElement("LogText");

                xmlElementComments.InnerText = txtLog;

                xmlNodeLog.AppendChild(xmlElementComments);
            }

            return xmlNodeLog;
        }
        
        #endregion
        /// <summary>
        /// Maps catalog type names to the XML words used on export, for example "CREDIT MEMO"
        /// becomes "NotaCredito"; any other name, "SCM INVOICE" included, gives an empty string.
        /// </summary>
        private string getTypeInvoce(string convertion)
        {
            string returnConvertion = string.Empty;
            switch (convertion)
            {
                case "INVOICE":
                    returnConvertion = "Factura";
                    break;
                case "CREDIT MEMO":
                    returnConvertion = "NotaCredito";
                    break;
                case "DEBIT MEMO":
                    returnConvertion = "NotaCargo";
                    break;
                case "PROFORMA":
                    returnConvertion = "Proforma";
                    break;
                case "PARTIAL DELIVERY":
                    returnConvertion = "Remision";
                    break;
            }
            return returnConvertion;
        }
    }
}
