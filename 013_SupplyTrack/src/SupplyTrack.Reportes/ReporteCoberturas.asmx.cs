/*
 * Takes a batch of coverage records as XML over SOAP and checks the caller's login and password.
 * It then validates the batch against an XSD and stores each record that passes all lookups,
 * returning an XML log of the outcome. Each record runs through the Inserta* helpers in a fixed
 * order, which fill one Coberturas object and clear the shared ok flag on any failure. Records
 * that fail are copied under a ReporteCoberturas element of the log, and their messages are also
 * registered against the run's log id through AddLog. When any record logged a problem, the
 * finished log is emailed to the given addresses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Xml;
using System.Xml.Linq;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.Reportes
{
    [WebService(Namespace = "urn:example:MLD.WS.ReporteCoberturas")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class ReporteCoberturas : WebService
    {        
        /// <summary>
        /// Replaced by the result of GetLoginInfo before any record is handled; every BLL built in
        /// the helpers and AddLog's log registration use it.
        /// </summary>
        private LoginInfo objLoginInfo = new LoginInfo();
        /// <summary>
        /// Id of this run's log entry, returned by InserLogWebService; AddLog attaches each record
        /// message to it and FinishExecution closes it.
        /// </summary>
        private int idLogWebService;
        /// <summary>
        /// Set by any helper that logs a record problem; once set, the Result becomes "LOG
        /// MESSAGES" and a notification is sent.
        /// </summary>
        private bool bandLog = false;
        /// <summary>
        /// Set when a record throws out of the helpers; keeps the Result from being set to "OK".
        /// </summary>
        private bool bandError = false;
        private string Mails;
        /// <summary>
        /// Per-record flag: reset to true before each record and cleared by any failing helper;
        /// only records still ok are inserted.
        /// </summary>
        private bool ok = true;
        /// <summary>
        /// Title, Subject and Body are overwritten at the start of InsertReporteCoberturas and
        /// passed to WebServiceClass.SendNotification.
        /// </summary>
        private string Title = "Title";
        private string Subject= "Subject";
        private string Body = "Body";
        /// <summary>
        /// Stays -1 when login fails, so getSettingsObject then looks up settings with company -1.
        /// </summary>
        protected int g_idCompany = -1;

        /// <summary>
        /// Inserts the reporte coberturas.
        /// </summary>
        /// <param name="XMLCoberturas">The XML coberturas.</param>
        /// <param name="Login">The login.</param>
        /// <param name="Password">The password.</param>
        /// <param name="mails">The mails.</param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public XmlDocument InsertReporteCoberturas(XmlDocument XMLCoberturas, string Login, string Password, string mails)
        {
            CoberturasBLL objCoberturasLogic = new CoberturasBLL(objLoginInfo);
            CatalogoBLL objCatalogLogic = new CatalogoBLL(new LoginInfo());
            XmlDocument rstDocument = new XmlDocument();
            // The response is built from this document: a Root holding the rejected records, Log
            // entries and a single Result element.
            XDocument XDocumentLog = new XDocument(new XElement("Root"));
            string error;
            Mails = mails;
            Title = Resources.LogMessages.Title +" Coverage Report";
            Subject = Resources.LogMessages.Subject +"Coverage Report";
            Body = Resources.LogMessages.Body;

            bool blnOrdenesOk = false;
            

            // A null result means the credentials were rejected and control goes to the
            // NotAuthorized branch.
            objLoginInfo = WebServiceClass.GetLoginInfo(Login, Password);
            if (objLoginInfo != null)
            {
                g_idCompany = objLoginInfo.IdCompany;
                // Records the request path as a new log entry and keeps its id for AddLog and
                // FinishExecution.
                idLogWebService = WebServiceClass.InserLogWebService(objLoginInfo, HttpContext.Current.Request.Path);
                //Valida el archivo XML
                try
                {
                    // An exception while validating returns at once with the exception text added
                    // to the invalid-XML message; a false result goes to the invalid-XML branch
                    // without a message.
                    blnOrdenesOk = XMLUtilities.ValidateXML(Server.MapPath(".\\XSD\\ReporteCoberturas.xsd"), XMLCoberturas);
                }
                catch (Exception ex)
                {
                   
                    WebServiceClass.FinishExecution(idLogWebService);
                    return ReturnXmlWithResult(XDocumentLog, Resources.LogMessages.InvalidXML + ex.Message, idLogWebService);
                }
                if (blnOrdenesOk)
                {
                    // Created before the loop so that failed records have a container to be
                    // appended to.
                    XDocumentLog.Root.Add(new XElement("ReporteCoberturas"));
                    XDocument doc = XDocument.Load(new XmlNodeReader(XMLCoberturas));
                    // Only root/ReporteCoberturas/ReporteCobertura elements are read; a batch with
                    // no such elements processes nothing and its Result is "OK".
                    var rootElements = doc.Elements("root").Elements("ReporteCoberturas");
                    var records = rootElements.Elements("ReporteCobertura").Select(p => p);
                    foreach (var record in records)
                    {
                        try
                        {
                            Coberturas Coberturas = new Coberturas();
                            // Reset for every record, because the helpers only ever set ok to
                            // false.
                            ok = true;
                            // The helpers run in this order and none stops the chain on failure.
                            // InsertaValoresCoberturaExtras needs IdParte and IdProveedor from
                            // InsertaParteXProveedor and the inventories and ReqDiarioPromedio
                            // from InsertaValoresSinRelacion. A missing XML element throws
                            // NullReferenceException; in the helpers without their own try this
                            // goes to the catch below.
                            InsertaParteXProveedor(record, ref XDocumentLog, ref Coberturas);
                            InsertaAlmacen(record, ref XDocumentLog, ref Coberturas);
                            InsertaEmpleado(record, ref XDocumentLog, ref Coberturas);
                            InsertaValoresSinRelacion(record, ref XDocumentLog, ref Coberturas);
                            InsertaReqs(record, ref XDocumentLog, ref Coberturas);
                            InsertaValoresCobertura(record, ref XDocumentLog, ref Coberturas);
                            InsertaValoresCoberturaExtras(record, ref Coberturas);
                            // A failed record already carries the Log children added by AddLog.
                            // Because it still belongs to the input document, adding it to the log
                            // stores a copy.
                            if (ok) {
                                // The id returned by Insert is kept on the object so
                                // AnalyzeCriticElements can reference the saved report.
                                Coberturas.IdReporteCoberturas = objCoberturasLogic.Insert(Coberturas);
                                ActualizaTablasRechazos(Coberturas);
                                AnalyzeCriticElements(Coberturas);
                                }
                            else XDocumentLog.Root.Element("ReporteCoberturas").Add(record);
                        }
                        catch (Exception ex)
                        {
                            // The batch continues with the next record; because AppendResult
                            // replaces the single Result element, only the last error's text
                            // remains.
                            bandError = true;
                            error = WebServiceClass.OnError(ex, objLoginInfo);
                            XDocumentLog = AppendResult(XDocumentLog, error);
                        }
                    }
                    // "OK" is written only when no record logged a problem and none threw.
                    if (!bandLog && !bandError)
                        XDocumentLog = AppendResult(XDocumentLog, "OK");
                    if (bandLog)
                    {
                        // Overwrites any error text in Result: with both flags set the Result
                        // reads "LOG MESSAGES".
                        XDocumentLog = AppendResult(XDocumentLog, "LOG MESSAGES");
                        SendNotification(XDocumentLog);
                    }
                    rstDocument = XMLUtilities.ToXmlDocument(XDocumentLog);
                    WebServiceClass.FinishExecution(idLogWebService);
                    // Adds an XML declaration ahead of the root element of the returned document.
                    rstDocument.InsertBefore(rstDocument.CreateXmlDeclaration("1.0", "UTF-8", null), rstDocument.DocumentElement);
                    return rstDocument;
                }
                else { return ReturnXmlWithResult(XDocumentLog, Resources.LogMessages.InvalidXML, idLogWebService); }
            }
            else 
            {
                // No log entry exists yet on this path, so FinishExecution is not called; the
                // notification is still sent.
                XElement element = new XElement("Log", Resources.LogMessages.NotAuthorized);
                XDocumentLog.Root.Add(element);
                SendNotification(XDocumentLog);
                rstDocument = XMLUtilities.ToXmlDocument(XDocumentLog);
                return rstDocument;
            }
        }

        /// <summary>
        /// Sends the notification.
        /// </summary>
        /// <param name="XDocumentLog">The X document log.</param>
        private void SendNotification(XDocument XDocumentLog)
        {
            // Loads the log into an XmlDataDocument whose DataSet schema comes from the same XSD,
            // so the notification helper receives the log as both XML and a DataSet.
            XmlDocument xmlDoc = XMLUtilities.ToXmlDocument(XDocumentLog);
            XmlDataDocument xmlDataDocument = new XmlDataDocument();
            xmlDataDocument.DataSet.ReadXmlSchema(Server.MapPath(".\\XSD\\ReporteCoberturas.xsd"));

            xmlDataDocument.LoadXml(xmlDoc.InnerXml);
            Settings objSetting = this.getSettingsObject();
            // The Subject field itself is modified, so each call on the same instance prepends the
            // company prefix again.
            Subject = Subject.Insert(0, objSetting != null ? objSetting.PreSubjectText + " " : string.Empty);
            WebServiceClass.SendNotification(xmlDataDocument, this.Subject, this.Title, this.Body, this.Mails);
        }

        /// <summary>
        /// Gets the settings object.
        /// </summary>
        /// <returns></returns>
        private Settings getSettingsObject()
        {
            // Looks up settings for g_idCompany and returns the first match, or null when there is
            // none.
            SettingsBLL settingLogic = new SettingsBLL(new LoginInfo());
            Settings objSettingFinder = new Settings();
            IList<Settings> lst = new List<Settings>();
            objSettingFinder.IdCompany = g_idCompany;

            lst = settingLogic.Select(objSettingFinder);

            return lst.Count > 0 ? lst[0] : null;
        }

        /// <summary>
        /// Adds the log.
        /// </summary>
        /// <param name="record">The record.</param>
        /// <param name="LogMessage">The log message.</param>
        private void AddLog(ref XElement record, string LogMessage)
        {
            // Each message becomes a LogText under one Log child of the record, created on first
            // use.
            XElement element = new XElement("LogText", LogMessage);
            XElement log = record.Element("Log");
            if (log == null)
            {
                log = new XElement("Log");
                log.Add(element);
                record.Add(log);
            }
            else record.Element("Log").Add(element);
            // The whole record is sent with every message it has gathered so far, so a record with
            // two failures is registered twice, the second time with both texts.
            var xmldocnew = GetXmlNode(record);
            WebServiceClass.RegisterLogWS_V1(objLoginInfo, idLogWebService, xmldocnew, LogMessage);
          }

        /// <summary>
        /// Gets the XML node.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns></returns>
        private XmlNode GetXmlNode(XElement element)
        {
            // Copies the element into a standalone XmlDocument through a reader, for the
            // XmlNode-based log call.
            XmlReader xmlReader = element.CreateReader();
            var xmlDoc = new XmlDocument();
            xmlDoc.Load(xmlReader);
            return xmlDoc;
        }

        /// <summary>
        /// Returns the XML with result.
        /// </summary>
        /// <param name="XDocument">The X document.</param>
        /// <param name="result">The result.</param>
        /// <param name="idLogWebService">The id log web service.</param>
        /// <returns></returns>
        private XmlDocument ReturnXmlWithResult(XDocument XDocument, string result, int idLogWebService)
        {
            // Used for whole-batch failures. It sets Result, ends the run's log unless the result
            // is NotAuthorized, and always sends the notification.
            XDocument = AppendResult(XDocument, result);
            XmlDocument rstDocument = XMLUtilities.ToXmlDocument(XDocument);
            if (result != Resources.LogMessages.NotAuthorized)
                WebServiceClass.FinishExecution(idLogWebService);
            SendNotification(XDocument);
            return rstDocument;
        }

        /// <summary>
        /// Appends the result.
        /// </summary>
        /// <param name="doc">The doc.</param>
        /// <param name="Result">The result.</param>
        /// <returns></returns>
        private XDocument AppendResult(XDocument doc, string Result)
        {
            // Keeps exactly one Result element: the first call adds it and later calls replace its
            // value.
            if (doc.Root.Element("Result") != null)
            {
                doc.Root.SetElementValue("Result", Result);
            }
            else
            {
                var ResultElement = new XElement("Result", Result);
                doc.Root.Add(ResultElement);
            }
            return doc;
        }

        /// <summary>
        /// Registers the log.
        /// </summary>
        /// <param name="objLoginfo">The obj loginfo.</param>
        private void RegisterLog(LoginInfo objLoginfo)
        {
            // Writes a log row for the login with the current time and web service id 1.
            LogWebService objLogWebService = new LogWebService();
            LogWebServiceDAL objLogWebServiceManager = new LogWebServiceDAL();
            objLogWebService.Login = objLoginfo.Login;
            objLogWebService.DateExecution = DateTime.Now;
            objLogWebService.IdWebService = 1;
            objLogWebServiceManager.Insert( objLogWebService );
        }

        /// <summary>
        /// Inserts the parte X proveedor.
        /// </summary>
        /// <param name="record">The record.</param>
        /// <param name="XDocumentLog">The X document log.</param>
        /// <param name="Coberturas">The coberturas.</param>
        private void InsertaParteXProveedor(XElement record, ref XDocument XDocumentLog, ref Coberturas Coberturas)
        {
            PartsXSupplierFinder paramPartsXSupplierFinder = new PartsXSupplierFinder();
            PartsXSupplierBLL PartsXSupplierBLL = new PartsXSupplierBLL(objLoginInfo);
            PartsXSupplier partsXSupplier = new PartsXSupplier();
            EntidadBLL entityBLL = new EntidadBLL(objLoginInfo);
            EntidadFinder entity = new EntidadFinder();
            // Resolves the company by number with entity type "C"; when none matches, IdCompania
            // is left unset and the part lookup still runs.
            entity.NumeroEntidad = record.Element("NumeroCompania").Value;
            entity.TipoEntidad = "C";
            var result = entityBLL.Select(entity);
            if (result.Count > 0) paramPartsXSupplierFinder.IdCompania = result[0].IdEntidad;
            paramPartsXSupplierFinder.CompanyPartNumber = record.Element("NumeroParte").Value;
            paramPartsXSupplierFinder.SupplierNumber = record.Element("NumeroProveedor").Value;
            // A null result marks the record failed; otherwise the part and supplier ids are
            // copied for the later helpers.
            partsXSupplier = PartsXSupplierBLL.SelectPartXSupplierIdCompany(paramPartsXSupplierFinder);
            if (partsXSupplier == null)
            {
                bandLog = true;
                ok = false;
                AddLog(ref record, Resources.Errors.PartBySupplierNotFound);
            }
            else
            {
                Coberturas.IdParte = partsXSupplier.IdParte;
                Coberturas.IdProveedor = partsXSupplier.IdProveedor;
            }
        }

        /// <summary>
        /// Inserts the almacen.
        /// </summary>
        /// <param name="record">The record.</param>
        /// <param name="XDocumentLog">The X document log.</param>
        /// <param name="Coberturas">The coberturas.</param>
        private void InsertaAlmacen(XElement record, ref XDocument XDocumentLog, ref Coberturas Coberturas)
        {
            EntidadFinder findAlmacen = new EntidadFinder();
            EntidadBLL AlmacenBLL = new EntidadBLL(objLoginInfo);
            UbicacionBLL ubicacionBLL = new UbicacionBLL(objLoginInfo);
            UbicacionFinder find = new UbicacionFinder();
            // The warehouse location number is searched within the company found by
            // NumeroCompania; the first matching location is used.
            find.NumeroUbicacion = record.Element("Almacen").Value;
            findAlmacen.NumeroEntidad = record.Element("NumeroCompania").Value;
            findAlmacen.TipoEntidad = "C";
            var result = AlmacenBLL.Select(findAlmacen);
            if (result.Count>0) find.IdEntidad = result[0].IdEntidad;
            var resultUbic = ubicacionBLL.SelectLocationOfCompany(find);
            if (resultUbic.Count > 0) Coberturas.IdUbicacionAlmacen = resultUbic[0].IdUbicacion;
            else
            {
                bandLog = true;
                ok = false;
                AddLog(ref record, Resources.LogMessages.WarehouseNotFound);
            }
        }

        /// <summary>
        /// Inserts the empleado.
        /// </summary>
        /// <param name="record">The record.</param>
        /// <param name="XDocumentLog">The X document log.</param>
        /// <param name="Coberturas">The coberturas.</param>
        private void InsertaEmpleado(XElement record, ref XDocument XDocumentLog, ref Coberturas Coberturas)
        {
            Entidad empleadoFinder = new Entidad();
            UserBLL UserBLL = new UserBLL(objLoginInfo);
            UserFinder findUser = new UserFinder();
            // The employee number is mapped to a user, and the first match's Login is stored on
            // the record.
            findUser.NumeroEmpleado = record.Element("NumeroEmpleado").Value;

            var resultUser = UserBLL.SelectUserByEmployeeNumber(findUser);
            if (resultUser.Count>0)
            {
               Coberturas.User= resultUser[0].Login;
            }
            else
            {
                bandLog = true;
                AddLog(ref record, Resources.LogMessages.EmployeeNotFound);
                ok = false;
            }
        }

        /// <summary>
        /// Inserts the valores sin relacion.
        /// </summary>
        /// <param name="record">The record.</param>
        /// <param name="XDocumentLog">The X document log.</param>
        /// <param name="Coberturas">The coberturas.</param>
        private void InsertaValoresSinRelacion(XElement record, ref XDocument XDocumentLog, ref Coberturas Coberturas)
        {
            try
            {
                // TryParse failures do not throw. A value such as "abc" becomes 0 and a bad date
                // becomes DateTime.MinValue, so the catch only sees missing elements.
                decimal invExisteneP; decimal.TryParse(record.Element("InventarioExistentePlanta").Value, out invExisteneP); 
                decimal invExisteneR; decimal.TryParse(record.Element("InventarioExistenteRecibido").Value, out invExisteneR);
                decimal invExisteneT; decimal.TryParse(record.Element("InventarioExistenteTransito").Value, out invExisteneT);
                decimal reqDiarioProm; decimal.TryParse(record.Element("ReqDiarioPromedio").Value, out reqDiarioProm);
                DateTime EtaEst; DateTime.TryParse(record.Element("ETAestimado").Value, out EtaEst);
                Coberturas.InventarioExistentePlanta = invExisteneP;
                Coberturas.InventarioExistenteRecibido = invExisteneR;
                Coberturas.InventarioExistenteTransito = invExisteneT;
                Coberturas.ReqDiarioPromedio = reqDiarioProm;
                Coberturas.ETAestimado = EtaEst;
            }
            catch (Exception ex) { bandLog = true; 
                AddLog(ref record, ex.Message);
                ok = false; }
        }

        /// <summary>
        /// Inserts the reqs.
        /// </summary>
        /// <param name="record">The record.</param>
        /// <param name="XDocumentLog">The X document log.</param>
        /// <param name="Coberturas">The coberturas.</param>
        private void InsertaReqs(XElement record, ref XDocument XDocumentLog, ref Coberturas Coberturas)
        {
            try
            {
                // The six requirement values follow the same rule: unparsable text is stored as 0.
                decimal Req1; decimal.TryParse(record.Element("Req1").Value, out Req1);
                decimal Req2; decimal.TryParse(record.Element("Req2").Value, out Req2);
                decimal Req3; decimal.TryParse(record.Element("Req3").Value, out Req3);
                decimal Req4; decimal.TryParse(record.Element("Req4").Value, out Req4);
                decimal Req5; decimal.TryParse(record.Element("Req5").Value, out Req5);
                decimal Req6; decimal.TryParse(record.Element("Req6").Value, out Req6);
                Coberturas.Req1 = Req1;
                Coberturas.Req2 = Req2;
                Coberturas.Req3 = Req3;
                Coberturas.Req4 = Req4;
                Coberturas.Req5 = Req5;
                Coberturas.Req6 = Req6;
            }
            catch (Exception ex) { bandLog = true;
                AddLog(ref record, ex.Message);
                ok = false; }
        }

        /// <summary>
        /// Inserts the valores cobertura.
        /// </summary>
        /// <param name="record">The record.</param>
        /// <param name="XDocumentLog">The X document log.</param>
        /// <param name="Coberturas">The coberturas.</param>
        private void InsertaValoresCobertura(XElement record, ref XDocument XDocumentLog, ref Coberturas Coberturas)
        {
            try
            {
                DateTime FechaCobertura; DateTime.TryParse(record.Element("FechaCobertura").Value, out FechaCobertura);
                int diasCubiertos; int cantReciboPrograma; DateTime FechaEntregaProgramada;  DateTime.TryParse(record.Element("FechaEntregaProgramada").Value, out  FechaEntregaProgramada);
                // Parsed as int, so a value such as "12.5" fails and is stored as 0.
                int.TryParse(record.Element("DiasCubiertos").Value, out diasCubiertos);
                int.TryParse(record.Element("CantReciboProgramada").Value, out cantReciboPrograma);
                Coberturas.FechaCobertura = FechaCobertura;
                Coberturas.DiasCubiertos = diasCubiertos;
                Coberturas.CantReciboProgramada = cantReciboPrograma;
                Coberturas.FechaEntregaProgramada = FechaEntregaProgramada;
            }
            catch (Exception ex) { bandLog = true;
                AddLog(ref record, ex.Message);
                ok = false; }

        }

        /// <summary>
        /// Inserts the valores cobertura extras.
        /// </summary>
        /// <param name="record">The record.</param>
        /// <param name="ParamCoberturas">The param coberturas.</param>
        private void InsertaValoresCoberturaExtras(XElement record, ref Coberturas ParamCoberturas)
        {
            string idCompaniaStr;
            int idcompania;
            Coberturas paramYMS = new Coberturas();
            CoberturasBLL Logic = new CoberturasBLL(objLoginInfo);
            
            try
            {
                idCompaniaStr = record.Element("NumeroCompania").Value;
                // Anything other than a positive id marks the record failed, but the YMS and
                // rejection lookups below still run.
                idcompania = WebServiceValidation.ValidCompany(idCompaniaStr);
                if (idcompania > 0) ParamCoberturas.IdCompania = idcompania;
                else {
                    bandLog = true;
                    AddLog(ref record, Resources.Errors.MSG_CompanyNotFound);
                    ok = false; }
                // paramYMS is replaced by each lookup's result, so the part, supplier and company
                // keys are copied back into it before every call.
                paramYMS.IdCompania = ParamCoberturas.IdCompania;
                paramYMS.IdParte = ParamCoberturas.IdParte;
                paramYMS.IdProveedor = ParamCoberturas.IdProveedor;
                paramYMS = Logic.SelectAllYMSItemsBySupplier(paramYMS);
                ParamCoberturas.YMS = paramYMS.YMS;
                paramYMS.IdParte = ParamCoberturas.IdParte;
                paramYMS.IdProveedor = ParamCoberturas.IdProveedor;
                paramYMS.IdCompania = ParamCoberturas.IdCompania;
                paramYMS = Logic.SelectRejectedPL(paramYMS);
                ParamCoberturas.CantidadRechazoLP = paramYMS.CantidadRechazoLP;
                paramYMS.IdParte = ParamCoberturas.IdParte;
                paramYMS.IdProveedor = ParamCoberturas.IdProveedor;
                paramYMS.IdCompania = ParamCoberturas.IdCompania;
                paramYMS = Logic.SelectRejectedWMS(paramYMS);
                ParamCoberturas.CantidadRechazoWMS = paramYMS.CantidadRechazoWMS;
                // In-transit inventory is not included. Example: plant 100 + received 20 + YMS 30
                // − LP rejects 5 − WMS rejects 5 = 140.
                ParamCoberturas.CantidadReal = 
                        ParamCoberturas.InventarioExistentePlanta +
                        ParamCoberturas.InventarioExistenteRecibido +
                        ParamCoberturas.YMS - 
                        ParamCoberturas.CantidadRechazoLP - 
                        ParamCoberturas.CantidadRechazoWMS;

                // The real coverage date is now plus CantidadReal / ReqDiarioPromedio days, e.g.
                // 140 / 10 puts it 14 days ahead.
                if (ParamCoberturas.ReqDiarioPromedio > 0)
                    ParamCoberturas.CoberturaReal = DateTime.Now.AddDays(Convert.ToDouble(ParamCoberturas.CantidadReal / ParamCoberturas.ReqDiarioPromedio));
                else {
                    ok = false;
                    AddLog(ref record, Resources.LogMessages.InvalidReqDiarioPromedio);
                    
                }
                // DateTime.Now is read again here and Days truncates, so a 14-day coverage can
                // come out as 13. If CoberturaReal is still null, .Value throws and the catch
                // below logs the message.
                ParamCoberturas.DiasCoberturaReal = ParamCoberturas.CoberturaReal.Value.Subtract(DateTime.Now).Days;

                paramYMS.IdParte = ParamCoberturas.IdParte;
                paramYMS.IdProveedor = ParamCoberturas.IdProveedor;
                paramYMS.IdCompania = ParamCoberturas.IdCompania;
                // The upcoming-shipment lookup supplies the days until real delivery that
                // AnalyzeCriticElements compares against.
                paramYMS = Logic.SelectUpcomingShipment(paramYMS);
                ParamCoberturas.DiasEntregaReal = paramYMS.DiasEntregaReal;
                ParamCoberturas.ConfEmbarqueLeadTime = paramYMS.ConfEmbarqueLeadTime;
            }
            catch (Exception ex) 
            { 
                // Any exception in the lookups or calculations marks the record failed with the
                // exception text as its log entry.
                bandLog = true;
                AddLog(ref record, ex.Message);
                ok = false; }
            

        }

        /// <summary>
        /// Analyzes the critic elements.
        /// </summary>
        /// <param name="param">The param.</param>
        private void AnalyzeCriticElements(Coberturas param)
        {
            ExceptionTrackBLL excTrackLogic = new ExceptionTrackBLL(objLoginInfo);
            // Raises a "Coberturas" exception when stock runs out before the next delivery, e.g.
            // 13 coverage days against 15 delivery days.
            if (param.DiasCoberturaReal < param.DiasEntregaReal)
            {
                excTrackLogic.InsertException(param.IdReporteCoberturas, "Coberturas", true);
            }
        }

        /// <summary>
        /// Actualizas the tablas rechazos.
        /// </summary>
        /// <param name="param">The param.</param>
        private void ActualizaTablasRechazos(Coberturas param)
        {
            // Called after the insert; updates the WMS rejection tables first, then the LP ones,
            // with the saved record.
            CoberturasBLL Logic = new CoberturasBLL(objLoginInfo);
            Logic.UpdateRejectedWMS(param);
            Logic.UpdateRejectedLP(param);
        }

    }
}
