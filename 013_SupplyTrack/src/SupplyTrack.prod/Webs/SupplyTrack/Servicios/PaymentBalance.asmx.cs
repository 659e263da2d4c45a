/*
 * Receives a supplier payment-balance XML document over SOAP, checks the credentials, and
 * validates the document against an XSD. It then resolves the company, and for each supplier, each
 * invoice and each payment it writes invoice-detail statuses and payment rows through the BLL
 * classes. The returned document is built up in xRoot and holds only the supplier and invoice
 * elements that failed, each followed by its Log text; fully successful suppliers are left out. A
 * web-service execution id from InserLogWebService gates per-item error logging, the final
 * FinishExecution call and the email notification. SendNotification reads ASP.NET session values,
 * so it depends on the method's EnableSession setting.
 */
using System;
using System.Web;
using System.Collections;
using System.Web.Services;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Linq;
using SupplyTrack.Objects;
using System.IO;
using System.Collections.Generic;
using MELTEMEX.SupplyTrack.Clases;
using System.Configuration;
using System.Globalization;
using SupplyTrack.BLL;
using SupplyTrack.DAL;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Web service class with a single SOAP operation plus two private helpers: getIdCurrency is
    /// used while inserting payments, and SendNotification runs after the document has been
    /// processed.
    /// </summary>
    [WebService(Namespace = "urn:brimelor:MLD.WS.PaymentBalance")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class PaymentBalance : System.Web.Services.WebService
    {
        /// <summary>
        /// Returns a result XmlDocument in every path but one: NotAuthorized when the login fails,
        /// InvalidXML when XSD validation fails, and an error document for any exception caught
        /// below, including parse failures of dates or amounts. A null return happens only when a
        /// found invoice cannot be reloaded (see below).
        /// </summary>
        [WebMethod(EnableSession = true)]
        public XmlDocument UpdatePaymentBalance(XmlDocument XMLdoc, string login, string password,string mails)
        {
            string Error;
            LoginInfo loginInfo = new LoginInfo();
            XmlDataDocument oXmlDataDoc = new XmlDataDocument();
            LogWebService objLogWS = new LogWebService();
            // Log execution id; it stays 0 until login succeeds, and only a positive value enables
            // RegisterLogWS_V1, FinishExecution and the notification.
            int execution = 0;
            string field = string.Empty;
            string invoiceStatus = string.Empty;
            string invoiceNumber = string.Empty;
            string invoiceTotalAmount = string.Empty;
            DateTime invoiceDate = DateTime.MinValue;
            DateTime paymentDate = DateTime.MinValue;
            string paymentReferenceNumber = string.Empty;
            string paymentDocumentType = string.Empty;
            string paymentAmount = string.Empty;
            string paymentCurrency = string.Empty;
            XElement Root;
            // Accumulates the response; only failing supplier blocks and their logs are added to
            // it.
            XElement xRoot = new XElement("Root");
            // Replaced with a fresh element for each supplier, and xInvoice for each invoice; the
            // initial instances matter only if the loops never run.
            XElement xInvoices = new XElement("Invoices");
            XElement xInvoice = new XElement("Invoice");
            XDocument newXDoc = new XDocument();
            XmlDocument newDoc;
            // rootLog marks a supplier TaxID with no entity, invoiceLog an invoice not found, and
            // invalidInvoice a payment whose DocumentType acronym was not found. generalLog and
            // invalidInvoice are reset only when a supplier block is written to xRoot, so they can
            // carry over between invoices of the same supplier.
            bool rootLog = false;
            bool generalLog = false;
            bool invoiceLog = false;
            bool invalidInvoice = false;

            FacturaFinder objFinecoCompra = new FacturaFinder();
            FacturaCompra objFacturaCompra = new FacturaCompra();
            // int.MinValue acts as a "not looked up yet" value and is reset for each invoice.
            int iIdFacturaCompra = int.MinValue;
            int iIdStatusInvoice = int.MinValue;
            Payment objPayment = new Payment();
            PaymentFinder objFinderPayment = new PaymentFinder();
            // Stays -1 when the payment document type acronym has no match, and is inserted with
            // the payment in that case.
            int iIdDocumentType = -1;
            XElement xLogText;
            FacturaDetalleFinder objFinderInvoiceDetailSSPP = new FacturaDetalleFinder();
            IList<FacturaDetalleCompra> objLstFacturaDetalle = new List<FacturaDetalleCompra>();

            IList<Entidad> objLstSuppliersXNotify = new List<Entidad>();
            // Receives the first matching entity of every supplier that was found; a TaxID
            // repeated in two Invoices elements is added twice. SendNotification uses it as the
            // list of recipients.
            IList<Entidad> objLstSuppliersWSPagos = new List<Entidad>();
            String paymentCurrencyCode = string.Empty;
            int idCurrency = -1;
            decimal exchangeRate = 0;

            try
            {
                // A null result is treated as a failed login.
                loginInfo = WebServiceClass.GetLoginInfo(login, password);
                XmlDataDocument xmlDoc = new XmlDataDocument();

                if (loginInfo != null)
                {
                    execution = WebServiceClass.InserLogWebService(loginInfo, HttpContext.Current.Request.Path);

                    FacturaCompraBLL objFacturaBLL = new FacturaCompraBLL(loginInfo);
                    PaymentBLL objPaymentBLL = new PaymentBLL(loginInfo);
                    FacturaDetalleCompraBLL objFacturaDetalleBLL = new FacturaDetalleCompraBLL(loginInfo);
                    // Copies the caller's document by its OuterXml, so the input is validated and
                    // read from this copy.
                    xmlDoc.LoadXml(XMLdoc.OuterXml);

                    // The schema path is resolved relative to the service's own folder.
                    Boolean isValid = XMLUtilities.ValidateXML(Server.MapPath(".\\XSD\\BalancePayment.xsd"), xmlDoc);

                    if (isValid)
                    {
                        XDocument xDoc = XDocument.Load(new XmlNodeReader(xmlDoc));
                        Root = xDoc.Root;
                        string sNumEntidadCompania = Root.Attribute("Company").Value;
                        Root.SetAttributeValue("Company", sNumEntidadCompania);

                        IList<Entidad> listEntities = new List<Entidad>();
                        EntidadFinder objFinderEntidad = new EntidadFinder();
                        EntidadDAL objEntidadDAL = new EntidadDAL();
                        objFinderEntidad.NumeroEntidad = sNumEntidadCompania;
                        // Looks the company up by the Company attribute; the first match is used,
                        // and idCompania stays -1 when there is none.
                        listEntities = objEntidadDAL.Select(objFinderEntidad);
                        int idCompania = -1;
                        if (listEntities.Count > 0)
                            idCompania = listEntities[0].IdEntidad;

                        // This Root Log element is reused as the supplier-level log. LINQ to XML
                        // copies an element that already has a parent when it is added elsewhere,
                        // so clearing it later does not change copies already placed in xRoot.
                        XElement xLog = Root.Element("Log");
                        xLog.RemoveNodes();
                        rootLog = false;
                        IEnumerable<XElement> xInvoicesRoots = Root.Elements("Invoices");
                        if (idCompania != -1)
                        {
                            // Each Invoices element is one supplier, identified by its TaxID
                            // attribute.
                            foreach (XElement xSupplier in xInvoicesRoots)
                            {
                                xLog.RemoveNodes();
                                rootLog = false;
                                invoiceLog = false;
                                // The supplier TaxID is matched against the entity RFC and is also
                                // used as the supplier filter in the invoice search.
                                field = xSupplier.Attribute("TaxID").Value;

                                xInvoices = new XElement("Invoices");
                                xInvoices.SetAttributeValue("TaxID", field);

                                EntidadBLL objLoginBLL = new EntidadBLL(loginInfo);
                                EntidadFinder objEntityFinder = new EntidadFinder();
                                objEntityFinder.RFC = field;
                                objLstSuppliersXNotify = objLoginBLL.Select(objEntityFinder);

                                if (objLstSuppliersXNotify.Count != 0)
                                {
                                    XElement xLogInvoiceXML = xSupplier.Element("Log");
                                    // Clears the supplier's own Log from the input, so that
                                    // invoice-level messages can be collected into it.
                                    xLogInvoiceXML.RemoveNodes();
                                    invoiceLog = false;

                                    objLstSuppliersWSPagos.Add(objLstSuppliersXNotify[0]);

                                    IEnumerable<XElement> xInvoicesRoot = xSupplier.Elements("Invoice");
                                    foreach (XElement xInvoice2 in xInvoicesRoot)
                                    {
                                        xLogInvoiceXML.RemoveNodes();
                                        objFinecoCompra = new FacturaFinder();
                                        objFacturaCompra = new FacturaCompra();
                                        iIdFacturaCompra = int.MinValue;
                                        iIdStatusInvoice = int.MinValue;

                                        invoiceStatus = xInvoice2.Attribute("Status").Value;
                                        // DateTime.Parse here uses the server culture, while
                                        // payment dates below must be exactly yyyy-MM-dd.
                                        invoiceDate = DateTime.Parse(xInvoice2.Attribute("Date").Value);
                                        invoiceNumber = xInvoice2.Attribute("Number").Value;
                                        invoiceTotalAmount = xInvoice2.Attribute("Total").Value;

                                        xInvoice = new XElement("Invoice");
                                        xInvoice.SetAttributeValue("Number", invoiceNumber);
                                        xInvoice.SetAttributeValue("Status", invoiceStatus);
                                        // Setting a DateTime attribute writes it in the XML
                                        // round-trip format, whatever the input spelling.
                                        xInvoice.SetAttributeValue("Date", invoiceDate);
                                        xInvoice.SetAttributeValue("Total", invoiceTotalAmount);

                                        objFinecoCompra.NumeroEntidadCompania = sNumEntidadCompania;//company entity number attribute
                                        objFinecoCompra.RfcSupplier = field;//suppier's RFC
                                        objFinecoCompra.Folio = invoiceNumber;//invoice number
                                        // A positive id means the invoice was found for this
                                        // company, supplier and folio.
                                        iIdFacturaCompra = objFacturaBLL.SelectFacturaToUpdatePayment(objFinecoCompra);
                                        if (iIdFacturaCompra > 0)
                                        {
                                            FacturaCompra eMoneda = new FacturaCompra();
                                            eMoneda = objFacturaBLL.Select(iIdFacturaCompra);

                                            // This leaves the whole request with a null result;
                                            // FinishExecution and the notification are skipped.
                                            if (eMoneda == null) return null;

                                            invoiceLog = false;
                                            // update invoice status and invoice detail status
                                            objFinecoCompra = new FacturaFinder();
                                            objFinecoCompra.AcronymStatusInvoiceERP = invoiceStatus;
                                            // Maps the ERP status acronym to its id. When nothing
                                            // matches, -1 is written to every detail row of the
                                            // invoice.
                                            objFacturaCompra = objFacturaBLL.SelectStatusInvoiceErp(objFinecoCompra);
                                            iIdStatusInvoice = objFacturaCompra == null ? -1 : objFacturaCompra.IdStatusInvoicesERP;

                                            objFinderInvoiceDetailSSPP = new FacturaDetalleFinder();
                                            objFinderInvoiceDetailSSPP.IdFactura = iIdFacturaCompra;
                                            objLstFacturaDetalle = objFacturaDetalleBLL.Select(objFinderInvoiceDetailSSPP);
                                            foreach (FacturaDetalleCompra fcDetalle in objLstFacturaDetalle)
                                            {
                                                fcDetalle.IdStatusInvoiceDetailERP = iIdStatusInvoice;
                                                objFacturaDetalleBLL.Update(fcDetalle);
                                            }

                                            // Root.Element("Log") is the same element as xLog, so
                                            // this clears the supplier-level log and sends payment
                                            // messages there.
                                            XElement xLogPayment = Root.Element("Log");
                                            xLogPayment.RemoveNodes();
                                            IEnumerable<XElement> xPaymentRoot = xInvoice2.Elements("Payment");

                                            // An invoice with no Payment elements still gets one
                                            // row: zero amounts, null dates, document type 0, and
                                            // the invoice's own currency on both sides.
                                            if (xPaymentRoot.Count() == 0)
                                            {
                                                objPayment = new Payment();
                                                objPayment.ReferenceNumber = string.Empty;
                                                objPayment.Amount = 0;
                                                objPayment.Date = null;
                                                objPayment.IdPaymentDocumentType = 0;
                                                objPayment.IdInvoice = iIdFacturaCompra;
                                                objPayment.InvoiceTotalAmount = 0;
                                                objPayment.IdInvoiceCurrency = eMoneda.IdMoneda;
                                                objPayment.InvoiceCurrencyChange = 0;
                                                objPayment.InvoiceDate = null;
                                                objPayment.IdPaymentCurrency = eMoneda.IdMoneda;
                                                objPayment.PaymentCurrencyChange = 0;
                                                objPaymentBLL.Insert(objPayment);
                                            }

                                            foreach (XElement xPayment in xPaymentRoot)
                                            {
                                                objPayment = new Payment();
                                                objFinderPayment = new PaymentFinder();
                                                iIdDocumentType = -1;
                                                // Any other date format throws, and the outer catch
                                                // then returns an error document; inserts and
                                                // updates already made in this call are not undone
                                                // here.
                                                paymentDate = DateTime.ParseExact(xPayment.Attribute("Date").Value, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                                                paymentDocumentType = xPayment.Attribute("DocumentType").Value;
                                                paymentAmount = xPayment.Attribute("Amount").Value;
                                                paymentReferenceNumber = xPayment.Attribute("ReferenceNumber") != null ? xPayment.Attribute("ReferenceNumber").Value : string.Empty;//ReferenceNumber can be empty.
                                                paymentCurrencyCode = xPayment.Attribute("Currency") != null ? xPayment.Attribute("Currency").Value : string.Empty;
                                                // Decimal.Parse uses the server culture. When the
                                                // attribute is absent the exchange rate is 0.
                                                exchangeRate = xPayment.Attribute("ExchangeRate") !=null ? Decimal.Parse(xPayment.Attribute("ExchangeRate").Value) : 0;

                                                // Returns -1 unless the code (empty when Currency is
                                                // absent) matches exactly one active catalog entry.
                                                idCurrency = getIdCurrency(loginInfo, paymentCurrencyCode);

                                                objFinderPayment.Acronym = paymentDocumentType;
                                                // objPayment temporarily holds the document-type
                                                // lookup result and is replaced before the insert.
                                                objPayment = objPaymentBLL.SelectObjectPaymentDocumentType(objFinderPayment);
                                                if (objPayment != null)
                                                    iIdDocumentType = objPayment.IdPaymentDocumentType;
                                                else
                                                {
                                                    // Processing continues after this message: the
                                                    // payment below is still inserted with document type
                                                    // -1.
                                                    invalidInvoice = true;
                                                    xLogText = new XElement("LogText", Resources.LogMessages.PaymentDocumentTypeNotFound);
                                                    xLogPayment.Add(xLogText);
                                                    if (execution > 0)
                                                        WebServiceClass.RegisterLogWS_V1(loginInfo, execution, XMLUtilities.ToXmlDocument(xPayment), Resources.LogMessages.InvalidCompany);
                                                    // Adding the input Payment element copies it, so the
                                                    // response invoice shows the offending payment,
                                                    // followed by the log.
                                                    xInvoice.Add(xPayment);
                                                    xInvoice.Add(xLogPayment);
                                                }

                                                // Reloads the invoice for each payment to take its
                                                // currency id and exchange rate.
                                                objFacturaCompra = objFacturaBLL.Select(iIdFacturaCompra);
                                                ///insert a payment un DB
                                                objPayment = new Payment();
                                                objPayment.ReferenceNumber = paymentReferenceNumber;
                                                // Amount and invoice total are parsed with the
                                                // server culture, and a malformed value throws to
                                                // the outer catch.
                                                objPayment.Amount = decimal.Parse(paymentAmount);
                                                objPayment.Date = paymentDate;
                                                objPayment.IdPaymentDocumentType = iIdDocumentType;
                                                objPayment.IdInvoice = iIdFacturaCompra;
                                                objPayment.InvoiceTotalAmount = decimal.Parse(invoiceTotalAmount);
                                                objPayment.IdInvoiceCurrency = objFacturaCompra.IdMoneda;
                                                objPayment.InvoiceCurrencyChange = objFacturaCompra.TipoCambio;
                                                objPayment.InvoiceDate = invoiceDate;
                                                objPayment.IdPaymentCurrency = idCurrency;
                                                objPayment.PaymentCurrencyChange = exchangeRate;
                                                objPaymentBLL.Insert(objPayment);
                                            }
                                        }
                                        else
                                        {
                                            invoiceLog = true;
                                            generalLog = true;
                                            xLogText = new XElement("LogText", Resources.LogMessages.InvalidInvoice);
                                            xLogInvoiceXML.Add(xLogText);
                                            if (execution > 0)
                                                WebServiceClass.RegisterLogWS_V1(loginInfo, execution, XMLUtilities.ToXmlDocument(xInvoice2), Resources.LogMessages.InvalidCompany);
                                        }
                                        // A not-found invoice is echoed as received, while a
                                        // document-type failure outputs the rebuilt xInvoice.
                                        // Because invalidInvoice is not cleared per invoice, later
                                        // invoices of the same supplier are echoed too.
                                        if (invoiceLog || invalidInvoice)
                                        {
                                            if (invoiceLog)
                                                xInvoices.Add(xInvoice2);
                                            else
                                                xInvoices.Add(xInvoice);

                                            // Places the log directly after the invoice inside
                                            // Invoices, then resets invoiceLog for the next
                                            // invoice.
                                            if (xLogInvoiceXML.HasElements)
                                                xInvoices.Add(xLogInvoiceXML);//I want the log messages before close the Invoice node
                                            invoiceLog = false;
                                        }
                                    }
                                }//end if suppliers list is not empty
                                else
                                {
                                    // Unknown supplier: its invoices are not processed, and the
                                    // whole input supplier element is echoed with the root-level
                                    // log.
                                    rootLog = true;
                                    xLogText = new XElement("LogText", Resources.LogMessages.InvalidSupplier);
                                    xLog.Add(xLogText);
                                    if (execution > 0)
                                        WebServiceClass.RegisterLogWS_V1(loginInfo, execution, XMLUtilities.ToXmlDocument(xSupplier), Resources.LogMessages.InvalidCompany);
                                }
                                // Only suppliers with a failure reach the response. rootLog echoes
                                // the input element; otherwise the rebuilt Invoices block is used.
                                if (rootLog || generalLog || invalidInvoice)
                                {
                                    if (rootLog)
                                        xRoot.Add(xSupplier);
                                    else
                                        xRoot.Add(xInvoices);

                                    // xLog holds either the unknown-supplier message or the
                                    // payment document-type messages gathered through xLogPayment.
                                    if (xLog.HasElements)
                                        xRoot.Add(xLog);

                                    generalLog = false;
                                    invoiceLog = false;
                                    invalidInvoice = false;
                                }
                            }                            
                        }
                        else
                        {
                            // The company entity was not found, so no supplier is processed.
                            XElement xLogWarning = Root.Element("Log");
                            xLogWarning.RemoveNodes();
                            xLogText = new XElement("LogText", Resources.LogMessages.InvalidCompany);
                            xLogWarning.Add(xLogText);
                            xInvoice.Add(xLogWarning);
                        }

                        // At this point xInvoices is the element built for the last supplier
                        // processed.
                        if (xInvoices.HasElements)
                        {
                            xRoot.Add(xInvoices);
                        }
                        newXDoc.Add(xRoot);
                        newDoc = XMLUtilities.ToXmlDocument(newXDoc);
                        //FINISH EXECUTION
                        if (execution > 0)
                        {
                            // Closes the execution log before emailing the suppliers gathered in
                            // objLstSuppliersWSPagos. An exception from SendNotification goes to
                            // the catch below after FinishExecution has already run.
                            WebServiceClass.FinishExecution(execution);
                            SendNotification(objLstSuppliersWSPagos, idCompania);
                        }
                    }
                    else
                    {
                        newDoc = WebServiceClass.XMLResult(Resources.LogMessages.InvalidXML);
                    }
                }
                else
                {
                    newDoc = WebServiceClass.XMLResult(Resources.LogMessages.NotAuthorized);
                }
            }
            catch (Exception ex)
            {
                // OnError turns the exception into a message, and the caller receives it as a
                // result document, not as a SOAP fault.
                Error = WebServiceClass.OnError(ex, loginInfo);
                newDoc = WebServiceClass.XMLResult(Error);
            }

            return newDoc;
        }

        #region FUNCTIONS
        /// <summary>
        /// Resolves a currency code to its catalog id by searching active entries of catalog domain
        /// 2 whose StringVar2 equals the code. Zero matches or several matches both give -1.
        /// </summary>
        private int getIdCurrency(LoginInfo objLoginInfo, String currency)
        {
            CatalogoFinder objFinderCatalogo = new CatalogoFinder();
            IList<Catalogo> objCatalogLst = new List<Catalogo>();
            CatalogoBLL objCatalogoBLL = new CatalogoBLL(objLoginInfo);

            objFinderCatalogo.StringVar2 = currency;
            objFinderCatalogo.IdDominio = 2;
            objFinderCatalogo.Activo = true;
            objCatalogLst = objCatalogoBLL.Select(objFinderCatalogo);

            if (objCatalogLst.Count != 1)
            {
                return -1;
            }

            return objCatalogLst[0].IdCatalogo;
        }

        /// <summary>
        /// Emails the balance-load notice to the found suppliers' contacts. It builds a
        /// comma-separated address list, a small parameter XML with the site URL, and a
        /// culture-specific XSLT template path, then calls EnviarNotificacion only when at least
        /// one address exists.
        /// </summary>
        private void SendNotification(IList<Entidad> lstSuppliers, int Company)
        {
            String destinies = "";
            String Subject;
            String SiteUrl;
            String myConsignee = "";
            String XslPath;
            String Culture;
            string sLogin;
            int Country;

            //suppliers
            LoginInfo loginInfo = new LoginInfo();
            // The user lookup runs with a new, empty LoginInfo and not the caller's credentials.
            UserBLL userBLL = new UserBLL(loginInfo);
            User user = new User();
            int countSup = 0;

            // Sized for every supplier but filled only for users with an email. countSup counts
            // the filled slots.
            string[] destines = new string[lstSuppliers.Count];

            foreach (Entidad sup in lstSuppliers)
            {
                user = userBLL.Select(sup.LoginContacto);
                if (user != null && user.Email != null)
                    destines[countSup++] = user.Email;
            }

            // Joins only the filled slots: with 3 suppliers where the second has no email,
            // countSup is 2 and the result is "first,third".
            destinies = String.Join(",", destines, 0, countSup);

            Subject = Resources.SupplyTrack.SubjectPaymentBalance;

            // The same DirSitio setting fills both URLSitio and URLSitioEstilo below.
            SiteUrl = ConfigurationSettings.AppSettings["DirSitio"];

            //creamos el xml que vamos a mandar
            XmlDataDocument xmlDoc = new XmlDataDocument();
            XmlDocument xmlParam = new XmlDocument();

            XmlElement root = xmlParam.CreateElement("Root");
            xmlParam.AppendChild(root);

            XmlElement Param = xmlParam.DocumentElement;
            XmlElement URLSitio = xmlParam.CreateElement("URLSitio");
            URLSitio.InnerText = SiteUrl;
            root.AppendChild(URLSitio);
            XmlElement URLSitioEstilo = xmlParam.CreateElement("URLSitioEstilo");
            URLSitioEstilo.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            root.AppendChild(URLSitioEstilo);
            // InnerXml of the parameter document is "<Root>" with the two URL elements, reloaded
            // into the XmlDataDocument handed to the notifier.
            xmlDoc.LoadXml(xmlParam.InnerXml);

            XslPath = Server.MapPath("../Recursos/Plantillas/PaymentBalanceLoadNotification.xslt");
            // Requires a session Culture of at least two characters, and this runs even when there
            // are no recipients. A missing value throws here.
            Culture = Session["Culture"].ToString().Substring(0, 2);

            //obtenemos el xpath en base al lenguaje del usuario
            switch (Culture)
            {
                // Only es, en, Es and En are mapped. Any other prefix leaves the template XPath
                // empty.
                case "es": myConsignee = "//PlantillaEs"; break;
                case "en": myConsignee = "//PlantillaEn"; break;
                case "Es": myConsignee = "//PlantillaEs"; break;
                case "En": myConsignee = "//PlantillaEn"; break;
            }

            // Requires an objLoginInfo in the session, which GetLoginInfo in this method is not
            // shown to set.
            sLogin = ((LoginInfo)Session["objLoginInfo"]).Login;
            Country = Company;

            if (!destinies.Equals("")) //se manda solo si hay proveedores para mandar notificacion
            {
                LoginInfo objLoginInfo = new LoginInfo();
                // The session company id takes priority, and the resolved company entity id is
                // used only when the session has none.
                if (Session["IdCompania"] != null)
                {
                    objLoginInfo.IdCompany = Convert.ToInt32(Session["IdCompania"].ToString());
                }
                else
                {
                    objLoginInfo.IdCompany = Country;
                }
                GeneralContentBLL objGeneralContentBLL = new GeneralContentBLL(objLoginInfo);

                // Recipients pass through GetNotificationsCopyByEmail first, and the company
                // entity id is passed again in the Country argument.
                objGeneralContentBLL.EnviarNotificacion(objGeneralContentBLL.GetNotificationsCopyByEmail(destinies),
                                                        Subject,
                                                        xmlDoc,
                                                        XslPath,
                                                        myConsignee,
                                                        false,
                                                        Culture,
                                                        sLogin,
                                                        Country,
                                                        SiteUrl);
            }
        }
        #endregion
    }
}
