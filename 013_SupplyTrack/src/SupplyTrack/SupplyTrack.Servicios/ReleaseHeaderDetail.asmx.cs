/*
 * Accepts a SOAP XML document of release headers and their detail events, validates it against an
 * XSD, and inserts each header and detail through the business layer. It answers with a Root
 * document holding Headers, Details and a single Result element. AddReleaseHeaderDetail
 * authenticates, validates, then processes every header before any detail, so detail lookups can
 * find releases the header pass just created. Record-level validation problems are written as
 * LogText entries on the record itself through AddLog and raise bandLog, while unexpected
 * exceptions raise bandError, which skips the following phases. Instance fields carry the login,
 * the loaded input document, the log id, the last inserted release id and these flags between the
 * helper methods during one call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.IO;
using System.Web.Services;
using System.Web.Services.Protocols;

using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using MELTEMEX.SupplyTrack.Clases;


namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Summary description for ReleaseHeaderDetail
    /// </summary>
    [WebService(Namespace = "urn:brimelor:BELVIREL.WS.ReleaseHeaderDetail")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [SoapDocumentService(System.Web.Services.Description.SoapBindingUse.Literal, SoapParameterStyle.Bare, RoutingStyle = SoapServiceRoutingStyle.SoapAction)]
    public class ReleaseHeaderDetail : System.Web.Services.WebService
    {
        /// <summary>
        /// Id of the web-service log row for this call; it starts at 0 and is set only after a
        /// successful login, so an exception thrown during login reaches FinishExecution with 0.
        /// </summary>
        private int idLogWebService = new Int32();
        /// <summary>
        /// Input document as an XDocument; the header pass and InicializaEventosReleases both query
        /// it, and AddLog writes Log elements into its records.
        /// </summary>
        private XDocument OriginalXMLDoc;
        /// <summary>
        /// Recipient list for the log notification, taken from the mails argument of the call.
        /// </summary>
        private string Mails;

        /// <summary>
        /// Login of the caller; InsertaHeaderRelease may fill its IdCompany, so later BLL objects
        /// built from it receive that company.
        /// </summary>
        LoginInfo objLoginInfo = new LoginInfo();
        /// <summary>
        /// Raised by any record-level validation failure; it makes the Result become LOG MESSAGES
        /// and triggers the log notification.
        /// </summary>
        bool bandLog = false;
        /// <summary>
        /// Raised by unexpected exceptions; once set, the next processing phase is skipped and the
        /// Result stays the last error message.
        /// </summary>
        bool bandError = false;
        bool ok = true;

        /// <summary>
        /// Placeholder texts replaced from resources at the start of each call; Subject also gets
        /// the settings prefix in SendNotification.
        /// </summary>
        string Title = "Title";
        string Subject = "Subject";
        string Body   = "Body";
        /// <summary>
        /// Company of the authenticated caller, -1 until login succeeds; getSettingsObject filters
        /// settings by it.
        /// </summary>
        protected int g_idCompany = -1;

        /// <summary>
        /// Running state shared across detail records: IDReleaseOfDetail remembers the release of
        /// the previous detail, and CumQtyD is reset to 0 whenever that release changes.
        /// </summary>
        private decimal CumQtyD = 0;
        private int IDReleaseOfDetail = 0;

        /// <summary>
        /// Id of the release most recently inserted by InsertaHeaderRelease; -1 means none, and a
        /// value above -1 allows the release notification.
        /// </summary>
        private int IdReleseNew = -1;

        #region Services

        /// <summary>
        /// Entry point. Login failure and XSD failure return early through ReturnXmlWithResult.
        /// Otherwise the call runs SearchReleaseBase, the header pass, the detail pass and the
        /// optional release notification, then builds the Result. Any exception escaping these
        /// steps becomes an XMLResult error document after the log is closed.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [SoapDocumentMethod("urn:brimelor:BELVIREL.WS", RequestNamespace = "urn:brimelor:BELVIREL.WS.DataTransfer", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        public XmlDocument AddReleaseHeaderDetail(XmlDocument xmlDoc, string login, string password, string mails)
        {
            string LogMessage;
            bool bandInserted = false;

            Title = Resources.LogMessages.Title + " Releases";
            Subject = Resources.LogMessages.Subject + "Releases";
            Body = Resources.LogMessages.Body;
            Mails = mails;

            XmlDocument xRes = new XmlDocument();
            try
            {
                // Response skeleton; processed headers and details are added under these
                // containers, and AppendResult keeps one Result element beside them.
                XDocument doc = new XDocument(new XElement("Root"));
                doc.Root.Add(new XElement("Headers"));
                doc.Root.Add(new XElement("Details"));

                bool bandValidXml = false;

                this.objLoginInfo = WebServiceClass.GetLoginInfo(login, password);

                // A null login means the credentials were rejected; no log row exists yet, which
                // is why ReturnXmlWithResult skips FinishExecution for NotAuthorized.
                if (objLoginInfo != null)
                {
                    g_idCompany = objLoginInfo.IdCompany;
                    idLogWebService = WebServiceClass.InserLogWebService(objLoginInfo, System.Web.HttpContext.Current.Request.Path);
                    try
                    {
                        // An exception during validation becomes an InvalidXML result carrying the
                        // exception message, while a plain false falls to the else branch with
                        // InvalidXML alone.
                        bandValidXml = XMLUtilities.ValidateXML(Server.MapPath(".\\XSD\\ReleaseHeaderDetail.xsd"), xmlDoc);
                    }
                    catch (Exception err)
                    {
                        return ReturnXmlWithResult(doc, Resources.LogMessages.InvalidXML + err.Message, idLogWebService);
                    }

                    if (bandValidXml)
                    {

                        // Copies the validated XmlDocument into LINQ to XML. Element names are
                        // case-sensitive, so the input root must be named root in lower case,
                        // unlike the response Root.
                        OriginalXMLDoc = XDocument.Load(new XmlNodeReader(xmlDoc));


                        try
                        {
                            ReleaseBLL ObjReleaseBLL = new ReleaseBLL(this.objLoginInfo);
                            // Runs before any insert; if it throws, bandError is set and both the
                            // header and the detail passes are skipped.
                            ObjReleaseBLL.SearchReleaseBase(OriginalXMLDoc);
                        }
                        catch (Exception ex)
                        {
                            bandError = true;
                            LogMessage = WebServiceClass.OnError(ex, this.objLoginInfo);
                            doc = AppendResult(doc, LogMessage);
                        }

                        if (!bandError)
                        {
                            var Headers =
                                from p in OriginalXMLDoc.Elements("root").Elements("Headers").Elements("ReleaseHeader")
                                select p;

                            foreach (var item in Headers)
                            {
                                // Rowdata and strosXml refer to the same element of
                                // OriginalXMLDoc, so Log entries added while processing stay on
                                // the input record. Adding that parented element to the response
                                // adds a copy that includes those entries.
                                XElement Rowdata = item;
                                bool Inserted = false;
                                System.Xml.Linq.XElement strosXml = Rowdata;
                                try
                                {
                                    // InsertaHeaderRelease throws a plain Exception when the
                                    // header or its events are invalid. Such headers land in the
                                    // general catch below, set bandError and, unlike a
                                    // SupplyTrackValidationException, are still copied to the
                                    // response with their Log.
                                    Inserted = InsertaHeaderRelease(ref strosXml, doc);
                                    doc.Root.Element("Headers").Add(strosXml);
                                }
                                catch (SupplyTrackValidationException exSupplyTrackValidationError)
                                {
                                    // A validation exception from the business layer records its
                                    // message as the Result and leaves the header out of the
                                    // response.
                                    bandLog = true;
                                    doc = AppendResult(doc, "ERROR " + exSupplyTrackValidationError.Message);
                                }
                                catch (Exception ex)
                                {
                                    bandError = true;
                                    LogMessage = WebServiceClass.OnError(ex, this.objLoginInfo);
                                    doc = AppendResult(doc, LogMessage);
                                    doc.Root.Element("Headers").Add(strosXml);
                                }
                                // Overwritten on every iteration, so after both passes it holds
                                // the outcome of the last record processed.
                                bandInserted = Inserted;
                            }
                        }

                        // Details run only after all headers so SelectReleaseByKey can find
                        // releases created in the header pass; an error in any header skips this
                        // pass entirely.
                        if (!bandError)
                        {
                            var Details =
                                from p in OriginalXMLDoc.Elements("root").Elements("Details").Elements("ReleaseDetail")
                                select p;

                            foreach (var item in Details)
                            {
                                XElement Rowdata = item;
                                bool Inserted = false;
                                System.Xml.Linq.XElement strosXml = Rowdata;
                                try
                                {
                                    // A detail that fails validation returns false without
                                    // throwing, so it is still added to the response carrying its
                                    // Log entries; only an exception keeps it out.
                                    Inserted = InsertaDetalleRelease(ref strosXml);
                                    doc.Root.Element("Details").Add(strosXml);
                                }
                                catch (Exception ex)
                                {
                                    bandError = true;
                                    LogMessage = WebServiceClass.OnError(ex, this.objLoginInfo);
                                    doc = AppendResult(doc, LogMessage);
                                }
                                bandInserted = Inserted;
                            }
                        }
                        // Requires both a successful last record and a release inserted in this
                        // call, and the id is reset after sending. Only SupplyTrackException is
                        // caught here, so any other failure reaches the outer catch.
                        if (bandInserted && IdReleseNew > -1)
                        {
                            try
                            {
                                ReleaseBLL ObjReleaseBLL = new ReleaseBLL(this.objLoginInfo);
                                ObjReleaseBLL.SendNotification(IdReleseNew, "Generar");
                                IdReleseNew = -1;
                            }
                            catch (SupplyTrackException exSupplyTrack)
                            {
                                SupplyTrack.Objects.ErrorLog.Insert(exSupplyTrack);
                            }
                        }

                        // AppendResult replaces any existing Result, so the final value is OK, LOG
                        // MESSAGES, or the last error message when only bandError is set.
                        if (!bandLog && !bandError)
                            doc = AppendResult(doc, "OK");

                        if (bandLog)
                        {
                            doc = AppendResult(doc, "LOG MESSAGES");
                            if (ApplicationSettings.SendWebServiceNotification)
                            {
                                try
                                {
                                    SendNotification(doc);
                                }
                                catch (Exception ex)
                                {
                                    SupplyTrack.Objects.ErrorLog.Insert(ex);
                                }
                            }
                        }

                        // The response is converted before the log is closed, and the XML
                        // declaration is added afterwards so the returned document starts with an
                        // explicit UTF-8 declaration.
                        xRes = XMLUtilities.ToXmlDocument(doc);

                        WebServiceClass.FinishExecution(idLogWebService);

                        xRes.InsertBefore(xRes.CreateXmlDeclaration("1.0", "UTF-8", null), xRes.DocumentElement);

                        return xRes;
                    }
                    else
                        return ReturnXmlWithResult(doc, Resources.LogMessages.InvalidXML, idLogWebService);
                }
                else
                    return ReturnXmlWithResult(doc, Resources.LogMessages.NotAuthorized, idLogWebService);
            }
            catch (Exception ex)
            {
                // Closes the log row, turns the exception into a logged message and returns it as
                // a standalone result document instead of a SOAP fault.
                WebServiceClass.FinishExecution(idLogWebService);
                LogMessage = WebServiceClass.OnError(ex, this.objLoginInfo);
                xRes = WebServiceClass.XMLResult(LogMessage);
                return xRes;
            }
        }

        #endregion

        #region Global Util Functions

        /// <summary>
        /// Metodo que se encarga de enviar la notificacion del log de releases
        /// </summary>
        /// <param name="XDocumentLog">Xml con el log</param>
        private void SendNotification(XDocument XDocumentLog)
        {
            // Loads the response into an XmlDataDocument whose DataSet schema comes from the same
            // XSD used for request validation, then sends it to Mails. Send failures go to
            // ErrorLog, but schema or load failures propagate to the caller.
            XmlDocument doc = XMLUtilities.ToXmlDocument(XDocumentLog);
            XmlDataDocument xdoc = new XmlDataDocument();
            xdoc.DataSet.ReadXmlSchema(Server.MapPath(".\\XSD\\ReleaseHeaderDetail.xsd"));
            xdoc.LoadXml(doc.InnerXml);
            SupplyTrack.Objects.Settings objSettings = getSettingsObject();
            // Prefixes the company's PreSubjectText and a space when settings exist. The Subject
            // field itself is changed and is reset only at the start of AddReleaseHeaderDetail.
            Subject = Subject.Insert(0, (objSettings != null) ? objSettings.PreSubjectText + " " : string.Empty);
            try
            {
                WebServiceClass.SendNotification(xdoc, Subject, Title, Body, Mails);
            }
            catch (Exception ex)
            {
                SupplyTrack.Objects.ErrorLog.Insert(ex);
            }
        }

        private Settings getSettingsObject()
        {
            // Settings are queried with an empty LoginInfo and filtered only by g_idCompany; the
            // first match is returned, or null when the list is empty.
            SettingsBLL objSettingsBLL = new SettingsBLL(new LoginInfo());
            Settings objSettings = new Settings();
            IList<Settings> lstSettings = new List<Settings>();

            objSettings.IdCompany = g_idCompany;
            lstSettings = objSettingsBLL.Select(objSettings);
            return lstSettings.Count > 0 ? lstSettings[0] : null;
        }

        /// <summary>
        /// Metodo que se encarga de agregar el Log a un record del Xml de actualizacion
        /// </summary>
        /// <param name="record">Row de actualizacion</param>
        /// <param name="LogMessage">Mensaje de error</param>
        private void AddLog(ref XElement record, string LogMessage)
        {
            // Appends one LogText under the record's Log element, creating Log on first use, so
            // repeated calls on a record accumulate entries. The whole record, including the new
            // entry, is then registered under idLogWebService.
            XElement LogMsg = new XElement("LogText", LogMessage);
            XElement Log = record.Element("Log");
            if (Log == null)
            {
                XElement strLog = new XElement("Log");
                strLog.Add(LogMsg);
                record.Add(strLog);
            }
            else
                record.Element("Log").Add(LogMsg);

            XmlNode objNode = GetXmlNode(record);

            WebServiceClass.RegisterLogWS_V1(objLoginInfo, idLogWebService, objNode, LogMessage);
        }

        private System.Xml.XmlNode GetXmlNode(XElement element)
        {
            // Copies the element into a new XmlDocument through a reader and returns the document
            // node itself, which is what RegisterLogWS_V1 receives.
            using (System.Xml.XmlReader xmlReader = element.CreateReader())
            {
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.Load(xmlReader);
                return xmlDoc;
            }
        }

        /// <summary>
        /// Metodo que agrega el resultado al Xml y lo retorna
        /// </summary>
        /// <param name="XDocument">Xml de respuesta</param>
        /// <param name="result">Resultado a agregar</param>
        /// <param name="idLogWebService">Id del log del web service</param>
        /// <returns>Xml con el resultado</returns>
        private XmlDocument ReturnXmlWithResult(XDocument XDocument, string result, int idLogWebService)
        {
            // Used by the early-exit paths. The response is converted before the notification is
            // sent, so the returned document does not depend on the notification outcome.
            XDocument = AppendResult(XDocument, result);
            XmlDocument xmlDoc = XMLUtilities.ToXmlDocument(XDocument);

            // NotAuthorized happens before a log row is inserted, so closing the log is skipped
            // only for that result.
            if (result != Resources.LogMessages.NotAuthorized)
                WebServiceClass.FinishExecution(idLogWebService);

            if (ApplicationSettings.SendWebServiceNotification)
            {
                try
                {
                    SendNotification(XDocument);
                }
                catch (Exception ex)
                {
                    SupplyTrack.Objects.ErrorLog.Insert(ex);
                }
            }

            return xmlDoc;
        }

        private XDocument AppendResult(XDocument doc, string Result)
        {
            // Keeps exactly one Result element under Root: an existing one gets its value
            // replaced, otherwise a new one is added. The same doc is returned so callers can
            // reassign it.
            XElement xr = doc.Root.Element("Result");
            if (xr != null)
            {
                doc.Root.SetElementValue("Result", Result);
            }
            else
            {
                XElement strxml = new XElement("Result", Result);
                doc.Root.Add(strxml);
            }
            return doc;

        }

        /// <summary>
        /// Metodo de registro de Log de trazabilidad de integracion
        /// </summary>
        /// <param name="objLoginfo">Datos de login del usario que esta accediento</param>
        private void RegisterLog(LoginInfo objLoginfo)
        {
            // Inserts a trace row with the caller's login, the current local time and web service
            // id 1 directly through the data layer.
            LogWebService objLogWebService = new LogWebService();
            LogWebServiceDAL objLogWebServiceDAL = new LogWebServiceDAL();
            objLogWebService.Login = objLoginfo.Login;
            objLogWebService.DateExecution = DateTime.Now;
            objLogWebService.IdWebService = 1;
            objLogWebServiceDAL.Insert(objLogWebService);
        }

        #endregion

        #region Header

        #region Header Inserts
        /// <summary>
        /// Builds the Release from the header and gathers its events from the input details,
        /// inserting it only if both succeed. On success the new release id is kept in IdReleseNew
        /// for the notification. On failure a plain Exception is thrown, so the method never
        /// returns false.
        /// </summary>
        private bool InsertaHeaderRelease(ref XElement record, XDocument doc)
        {
            Release ObjRelease = new Release();
            ReleaseBLL ReleaseBLL = new ReleaseBLL(this.objLoginInfo);
            bool ok = false;

            bool Header = InicializaObjReleases(ref record, ref ObjRelease);
            if (Header)
            {
                ok = InicializaEventosReleases(ref record, ref ObjRelease, doc);
            }
            if ((Header) && (ok))
            {
                ReleaseBLL.InsertHeaderRelease(ObjRelease);
                // When the caller's login has no company, the inserted release's company is stored
                // on the shared objLoginInfo.
                if (objLoginInfo.IdCompany < 1)
                {
                    objLoginInfo.IdCompany = ObjRelease.IdCompany;
                    ReleaseBLL = new ReleaseBLL(objLoginInfo);
                }

                IdReleseNew = ObjRelease.IdRelease;
            }
            else
            {
                if (!Header)
                {
                    throw new Exception("Invalid Header");
                }
                else
                {
                    if (!ok)
                    {
                        throw new Exception("Invalid Detail");
                    }
                }
            }
            return ((!Header) ? false : ok);
        }

        private bool InicializaEventosReleases(ref XElement record, ref Release objRelease, XDocument XDocumentLog)
        {
            // Collects the input details belonging to this header and splits them into firm and
            // forecast lists on the Release. A header with no parseable events is rejected with
            // NoEventsForRelease.
            bool bandOk = true;
            ReleaseDetailBLL ObjReleaseDetailBLL = new ReleaseDetailBLL(objLoginInfo);
            ReleaseDetailFinder finder = new ReleaseDetailFinder();
            IList<ReleaseDetail> ForeCast = new List<ReleaseDetail>();
            IList<ReleaseDetail> Firm = new List<ReleaseDetail>();
            string ReleaseNumber = objRelease.Number;

            string partNumber = record.Element("PartNumber").Value;
            string supplierNumber = WebServiceValidation.cleanCharByLeft(record.Element("SupplierNumber").Value, '0');
            // A detail matches when the release number and supplier number agree after the same
            // cleanCharByLeft call used for the header values, and the part number matches
            // exactly. objRelease.Number was normalized in InicializaObjReleases, which must run
            // first.
            var Details =
                from p in OriginalXMLDoc.Elements("root").Elements("Details").Elements("ReleaseDetail")
                where WebServiceValidation.cleanCharByLeft(p.Element("ReleaseNumber").Value, '0') == ReleaseNumber
                && p.Element("PartNumber").Value == partNumber
                && WebServiceValidation.cleanCharByLeft(p.Element("SupplierNumber").Value, '0') == supplierNumber
                select p;

            foreach (var item in Details)
            {
                ReleaseDetail objReleaseDetail = new ReleaseDetail();
                XElement strXML = item;
                // Parsed with the release lookup and duplicate check skipped, since the release is
                // not stored yet, and without validation logging. A failing detail is left out of
                // both lists instead of rejecting the header, but an exception inside still adds a
                // Log entry to it.
                bool Ok = InicializaObjDetailRelease(ref strXML, ref objReleaseDetail, true, false);
                if (Ok)
                {
                    if (objReleaseDetail.Firm)
                        Firm.Add(objReleaseDetail);
                    else
                        ForeCast.Add(objReleaseDetail);

                }

            }
            objRelease.LstFirmDetails = Firm;
            objRelease.LstForeCastDetails = ForeCast;

            if ((objRelease.LstForeCastDetails.Count + objRelease.LstFirmDetails.Count) == 0)
            {
                bandOk = false;
                AddLog(ref record, Resources.LogMessages.NoEventsForRelease);
            }

            return bandOk;

        }

        /// <summary>
        /// Parses a detail with the release lookup, the duplicate check and logging enabled, and
        /// inserts it only when all pass. Failures show up in the record's Log and the false
        /// return, not as exceptions.
        /// </summary>
        private bool InsertaDetalleRelease(ref XElement record)
        {
            ReleaseDetailBLL ObjReleaseDetailBLL = new ReleaseDetailBLL(this.objLoginInfo);
            ReleaseDetail ObjReleaseDetail = new ReleaseDetail();

            bool ok = InicializaObjDetailRelease(ref record, ref ObjReleaseDetail, false, true);
            if (ok)
                ObjReleaseDetailBLL.InsertWSObjectReleaseDetail(ObjReleaseDetail);


            return ok;
        }

        /// <summary>
        /// Fills a ReleaseDetail from a detail record. bandOmiteIdRelease skips resolving the
        /// parent release and the duplicate check. addLog controls whether validation messages are
        /// written, though exceptions are always logged. Every failure sets bandLog and returns
        /// false.
        /// </summary>
        private bool InicializaObjDetailRelease(ref XElement record, ref ReleaseDetail ObjDetalleRelease, bool bandOmiteIdRelease, bool addLog)
        {
            bool ok = true;
            DateTime DTemp;
            string LogMessage = string.Empty;

            int idRelease = 0;
            
            decimal DTemp2;
            decimal finalQuantity;
            decimal CumQty;
            ReleaseFinder ReleaseFinder = new ReleaseFinder();
            ReleaseBLL ReleaseBLL = new ReleaseBLL(this.objLoginInfo);
            ReleaseWsBLL ReleaseWsBLL = new ReleaseWsBLL(this.objLoginInfo);
            UbicacionBLL UbicacionBLL = new UbicacionBLL(this.objLoginInfo);
            try
            {


                if (!bandOmiteIdRelease)
                {
                    string releaseNumberValue = WebServiceValidation.cleanCharByLeft(record.Element("ReleaseNumber").Value, '0');
                    string supplierNumberValue = WebServiceValidation.cleanCharByLeft(record.Element("SupplierNumber").Value, '0');
                    string partNumberValue = record.Element("PartNumber").Value;

                    ReleaseFinder.ReleaseNumber = releaseNumberValue;
                    ReleaseFinder.IdCompany = WebServiceValidation.ValidCompany(record.Element("Company").Value);

                    // An unknown company is recorded but processing continues, so the release
                    // lookup below runs with company -1 and the method still returns false.
                    if (ReleaseFinder.IdCompany == -1)
                    {
                        if (addLog)
                            AddLog(ref record, Resources.LogMessages.InvalidCompany);
                        ok = false;
                        bandLog = true;
                    }

                    idRelease = ReleaseWsBLL.SelectReleaseByKey(releaseNumberValue, supplierNumberValue, partNumberValue, ReleaseFinder.IdCompany);
                    if (idRelease > 0)
                        ObjDetalleRelease.IdRelease = idRelease;
                    else
                    {
                        ok = false;
                        bandLog = true;
                        if (addLog)
                            AddLog(ref record, Resources.LogMessages.InvalidReleaseNumber);
                    }
                }

                // Firm values 1 and 2 count as firm; any other value makes a forecast event.
                ObjDetalleRelease.Firm = (record.Element("Firm").Value == "1" || record.Element("Firm").Value == "2") ? true : false;

                // A date or number that fails to parse keeps its default, DateTime.MinValue or 0,
                // rather than rejecting the record.
                DateTime.TryParse(record.Element("Date").Value, out DTemp);
                ObjDetalleRelease.Date = DTemp;

                decimal.TryParse(record.Element("Quantity").Value, out finalQuantity);
                decimal.TryParse(record.Element("QuantityReceived").Value, out DTemp2);
                // The stored quantity is the outstanding amount: Quantity 100 with
                // QuantityReceived 30 gives 70.
                finalQuantity -= DTemp2;

                ObjDetalleRelease.Quantity = finalQuantity;

                // Tracks release changes across consecutive details. For releases 5, 5, 8 the
                // first call stores 5, the second changes nothing, and the third resets CumQtyD to
                // 0 and stores 8. In the omitted-release path idRelease stays 0.
                if (IDReleaseOfDetail == 0)
                {
                    IDReleaseOfDetail = idRelease;
                }
                
                if (IDReleaseOfDetail != idRelease)
                {
                    CumQtyD = 0;
                    IDReleaseOfDetail = idRelease;
                }
                
                string slValue = WebServiceValidation.cleanCharByLeft(record.Element("SupplierNumber").Value, '0');
                // The supplier's location decides auto-confirmation: with
                // AutoReleaseFinalConfirmation set, the event is confirmed at its own date and
                // outstanding quantity with status A. Exceptions from these lookups are caught
                // below and logged on the record.
                int IdSupplier = UbicacionBLL.SelectLocationByNumber(slValue);
                Ubicacion ubicacionFinal = new Ubicacion();
                ubicacionFinal = UbicacionBLL.Select(IdSupplier);

                if (ubicacionFinal.AutoReleaseFinalConfirmation)
                {
                    ObjDetalleRelease.ConfirmedDate = DTemp;
                    ObjDetalleRelease.ConfirmedQuantity = finalQuantity;
                    ObjDetalleRelease.Status = "A";
                }
                if (!bandOmiteIdRelease)
                {
                    ReleaseDetailBLL ObjReleaseDetailBLL = new ReleaseDetailBLL(this.objLoginInfo);
                    // The duplicate check runs on the fully filled object, after IdRelease, Firm,
                    // Date, Quantity and any confirmation fields are set.
                    IList<ReleaseDetail> Flst = ObjReleaseDetailBLL.SelectObjectDuplicated(ObjDetalleRelease);

                    if (Flst.Count > 0)
                    {
                        string releaseNumberValue = WebServiceValidation.cleanCharByLeft(record.Element("ReleaseNumber").Value, '0');
                        string supplierNumberValue = WebServiceValidation.cleanCharByLeft(record.Element("SupplierNumber").Value, '0');
                        string partNumberValue = record.Element("PartNumber").Value;

                        ok = false;
                        bandLog = true;
                        if (addLog)
                        {
                            // The message uses the raw SupplierNumber and Company values from the
                            // record rather than the normalized ones.
                            AddLog(ref record, Resources.LogMessages.RepeatedReleaseEvent +
                                Resources.LogMessages.ReleaseNumber + releaseNumberValue +
                                Resources.LogMessages.SupplierNumber + record.Element("SupplierNumber").Value +
                                Resources.LogMessages.PartNumber + partNumberValue + Resources.LogMessages.Company + record.Element("Company").Value);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while reading or looking up values is logged on the record
                // whatever addLog says, and the detail counts as failed.
                LogMessage = SupplyTrack.Objects.WebServiceClass.OnError(ex, this.objLoginInfo);
                AddLog(ref record, LogMessage);
                ok = false;
                bandLog = true;
            }
            return ok;
        }

        /// <summary>
        /// Fills a Release from a header record. It checks, in order, the company, that release,
        /// supplier and part are unique, DateMax, the supplier location, the order detail and
        /// destination, the customer location, the origin location and CreatedBy. Each failed check
        /// adds its message to the record's Log and throws. The catch then adds the OnError text as
        /// a second LogText entry and returns false.
        /// </summary>
        private bool InicializaObjReleases(ref XElement record, ref Release  ObjRelease)
        {
            ReleaseBLL ObjReleaseBLL                        = new ReleaseBLL(this.objLoginInfo);
            UbicacionBLL ObjUbicacionBLL                    = new UbicacionBLL(this.objLoginInfo);
            OrdenDetalleBLL objOrdenDetalleBLL              = new OrdenDetalleBLL(this.objLoginInfo);
            ReleaseWsBLL ObjReleaseWsBLL                    = new ReleaseWsBLL(this.objLoginInfo);
            OrdenCompraBLL ObjOrdenCompraBLL                = new OrdenCompraBLL(this.objLoginInfo);
            ReleaseFinder ReleaseFinder                     = new ReleaseFinder();
            OrdenCompra objOrden = new OrdenCompra();
            int i;
            int i2;
            bool ok = true;

            try
            {
                ObjRelease.IdCompany = WebServiceValidation.ValidCompany(record.Element("Company").Value);

                if (ObjRelease.IdCompany == -1)
                {
                    AddLog(ref record, Resources.LogMessages.InvalidCompany);
                    ok = false;
                    bandLog = true;
                    throw new Exception("Invalid Company");
                }

                ObjRelease.Number = WebServiceValidation.cleanCharByLeft(record.Element("ReleaseNumber").Value, '0');
                string newSupplierNumber = WebServiceValidation.cleanCharByLeft(record.Element("SupplierNumber").Value, '0');
                string partNumberValue = record.Element("PartNumber").Value;

                // A release already stored with the same number, supplier and part for the company
                // is rejected.
                if (ObjReleaseWsBLL.SelectReleaseByKey(ObjRelease.Number,
                            newSupplierNumber,
                            partNumberValue, ObjRelease.IdCompany)
                            > 0)
                {
                    AddLog(ref record, Resources.LogMessages.RepeatedReleasForSupplier);
                    ok = false;
                    bandLog = true;
                    throw new Exception(Resources.LogMessages.RepeatedReleasForSupplier);
                }



                string supplierLocationNumber;
                DateTime DTemp;
                DateTime.TryParse(record.Element("Date").Value, out DTemp);
                ObjRelease.Date = DTemp;
                DateTime ParsedDocMaxDateTime;
                // DateMax is optional: a missing element, empty text or 0000-00-00 leaves it
                // unset, and any other value must parse.
                if (record.Element("DateMax") != null &&
                    !string.IsNullOrEmpty(record.Element("DateMax").Value) &&
                    record.Element("DateMax").Value != "0000-00-00")
                {
                    if (DateTime.TryParse(record.Element("DateMax").Value, out ParsedDocMaxDateTime))
                    {
                        ObjRelease.DateMax = ParsedDocMaxDateTime;
                    }
                    else
                    {
                        AddLog(ref record, Resources.LogMessages.InvalidDateTime + " " + record.Element("DateMax").Value);
                        bandLog = true;
                        ok = false;
                        throw new Exception(Resources.LogMessages.InvalidDateTime + " " + record.Element("DateMax").Value);
                    }
                }
                
                DateTime DTemp_date;
                DateTime.TryParse(record.Element("DateCreated").Value, out DTemp_date);
                ObjRelease.DateCreated = DTemp_date;

                supplierLocationNumber = WebServiceValidation.cleanCharByLeft(record.Element("SupplierLocationNumber").Value, '0');
                newSupplierNumber = WebServiceValidation.cleanCharByLeft(record.Element("SupplierNumber").Value, '0');
                // The supplier location is looked up first with type P and then with type 2; the
                // first id above 0 is used.
                i = ObjUbicacionBLL.SelectIdLocationBySupplier(newSupplierNumber, supplierLocationNumber, "P");
                if (i > 0)
                    ObjRelease.IdSupplierLocation = i;
                else
                {
                    i = ObjUbicacionBLL.SelectIdLocationBySupplier(newSupplierNumber, supplierLocationNumber, "2");
                    if (i > 0)
                        ObjRelease.IdSupplierLocation = i;
                    else
                    {
                        AddLog(ref record, Resources.LogMessages.InvalidLocation + " : " + Resources.LogMessages.SupplierLocation);
                        bandLog = true;
                        ok = false;
                        throw new Exception(Resources.LogMessages.InvalidLocation + " : " + Resources.LogMessages.SupplierLocation);
                    }
                }

                string orderNumberValue = record.Element("OrderNumber").Value;
                // The part number must belong to the given order. The order's IdUbicacion becomes
                // the destination location, and the order detail's CantidadOrden seeds both
                // accumulated values.
                i2 = objOrdenDetalleBLL.SelectIdOrderDetailByItemAndOrdernumber(partNumberValue, orderNumberValue);
                
                if (i2 > 0)
                {
                    
                    ObjRelease.IdOrderDetail = i2;
                    int IdOrden = objOrdenDetalleBLL.SelectIdOrderByOrdernumber(partNumberValue, orderNumberValue);
                    objOrden = ObjOrdenCompraBLL.Select(IdOrden);

                    i = objOrden.IdUbicacion;


                    OrdenDetalle detalleOrden = new OrdenDetalle();
                    OrdenDetalleBLL OrdenDetalleBLL = new OrdenDetalleBLL(this.objLoginInfo);
                    detalleOrden = OrdenDetalleBLL.Select(i2);

                    
                    ObjRelease.FinalAccumulated = detalleOrden.CantidadOrden;
                    ObjRelease.Accumulated = detalleOrden.CantidadOrden;

                    if (i > 0)
                        ObjRelease.IdDestinationLocation = i;
                    else
                    {
                        AddLog(ref record, Resources.LogMessages.InvalidLocation + " : " + Resources.LogMessages.DestinyLocation);
                        bandLog = true;
                        ok = false;
                        throw new Exception(Resources.LogMessages.InvalidLocation + " : " + Resources.LogMessages.DestinyLocation);
                    }
                }
                else
                {
                    AddLog(ref record, Resources.LogMessages.ModelAndOrderNotRelated);
                    bandLog = true;
                    ok = false;
                    throw new Exception(Resources.LogMessages.ModelAndOrderNotRelated);
                }

                // The customer location uses CustomerNumber as sent together with the normalized
                // CustomerLocationNumber and type C. The variable supplierLocationNumber is reused
                // for it and for the origin below.
                supplierLocationNumber = WebServiceValidation.cleanCharByLeft(record.Element("CustomerLocationNumber").Value, '0');
                string customerNumber = record.Element("CustomerNumber").Value;
                i = ObjUbicacionBLL.SelectIdLocationBySupplier(customerNumber, supplierLocationNumber, "C");
                if (i > 0)
                    ObjRelease.IdCustomerLocation = i;
                else
                {
                    AddLog(ref record, Resources.LogMessages.InvalidLocation + " : " + Resources.LogMessages.CustomerLocation);
                    bandLog = true;
                    ok = false;
                    throw new Exception(Resources.LogMessages.InvalidLocation + " : " + Resources.LogMessages.CustomerLocation);
                }

                supplierLocationNumber = WebServiceValidation.cleanCharByLeft(record.Element("OriginLocationNumber").Value, '0');
                i = ObjUbicacionBLL.SelectLocationByNumber(supplierLocationNumber);
                if (i > 0)
                    ObjRelease.IdOriginLocation = i;
                else
                {
                    AddLog(ref record, Resources.LogMessages.InvalidLocation + " : " + Resources.LogMessages.OriginLocation);
                    bandLog = true;
                    ok = false;
                    throw new Exception(Resources.LogMessages.InvalidLocation + " : " + Resources.LogMessages.OriginLocation);
                }

                ReleaseWsBLL ObjPreviousReleaseWsBLL = new ReleaseWsBLL(this.objLoginInfo);
                // A previous release is optional; only ids above 0 are linked.
                int idPreviousRelease = ObjPreviousReleaseWsBLL.SelectPreviousRelease(ObjRelease.Number,
                        newSupplierNumber,
                        partNumberValue, ObjRelease.IdCompany);
                if (idPreviousRelease > 0)
                {
                    ObjRelease.IdPreviousRelease = idPreviousRelease;
                }

                string createdBy;
                string Value = record.Element("CreatedBy").Value;
                // ValidUserLogin returning an empty string means CreatedBy was not accepted.
                createdBy = WebServiceValidation.ValidUserLogin(Value);
                if (createdBy != string.Empty)
                    ObjRelease.CreatedBy = createdBy;
                else
                {
                    AddLog(ref record, Resources.LogMessages.InvalidEmployeeNumber + " : CreatedBy");
                    bandLog = true;
                    ok = false;
                    throw new Exception(Resources.LogMessages.InvalidEmployeeNumber + " : CreatedBy");
                }

                char ReleaseType;
                // char.TryParse succeeds only for a single character; otherwise Type becomes the
                // null character.
                char.TryParse(record.Element("Type").Value, out ReleaseType);
                ObjRelease.Type = ReleaseType;
                // Releases created here are stored with status A, Closed true and creation mode W.
                ObjRelease.Status = "A";
                ObjRelease.Closed = true;
                ObjRelease.CreationMode = "W";

                DateTime.TryParse(record.Element("ERPTransmissionDate").Value, out DTemp);
                ObjRelease.ERPTransferDate = DTemp;
                ObjRelease.ERPTransferNumber = record.Element("ERPTransmissionNumber").Value;

            }catch(Exception ex)
            {
                // Catches both the deliberate throws above and unexpected errors, such as a
                // missing element whose Value is read, and reports them on the record.
                string LogMessage = SupplyTrack.Objects.WebServiceClass.OnError(ex, this.objLoginInfo);
                AddLog(ref record, LogMessage);
                ok = false;
                bandLog = true;
            }
            return ok;
        }
        #endregion

     


        #endregion
    }
}
