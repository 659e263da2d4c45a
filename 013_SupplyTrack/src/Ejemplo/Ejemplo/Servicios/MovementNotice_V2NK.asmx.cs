/*
 * Receives a movement notice as a SOAP XML document, authenticates the caller, checks the payload
 * against an XSD, and then creates or updates the notice and its item lines through the
 * business-layer classes. AddMovementNotice drives the request. It stores the login, log id, mail
 * list and root element in instance fields, which CreateMovementNotice, the detail methods and the
 * notification helpers read later. CreateMovementNotice resolves locations, the date and company
 * settings, chooses between insert and update, and writes the header and its details in one
 * transaction. Outcomes collect as Result elements in an XDocument log, which goes back to the
 * caller as an XmlDocument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Services.Description;
using System.ComponentModel;
using System.Xml;
using System.Data;
using System.Xml.Linq;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using IBatisNet.DataMapper;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Tools;
using SupplyTrack.Objects.WSV2;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Web Service Control de Inventarios
    /// </summary>
    [WebService(Namespace = "urn:brimelor:MLD.WS.MovementNotice")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [SoapDocumentService(SoapBindingUse.Literal, SoapParameterStyle.Bare, RoutingStyle = SoapServiceRoutingStyle.SoapAction)]
    [ToolboxItem(false)]
    public class MovementNotice : System.Web.Services.WebService
    {
        /// <summary>
        /// Login of the current request, set by AddMovementNotice and passed to every
        /// business-layer object built by the later methods, so they act for the authenticated
        /// company.
        /// </summary>
        private LoginInfo objLoginInfo = new LoginInfo();
        bool bandLog = false;
        bool bandError = false;
        bool ok = true;
        /// <summary>
        /// Id of the web-service log row inserted after login; the catch blocks in
        /// CreateMovementNotice and AddLogText attach their entries to it.
        /// </summary>
        int idLogWebService;
        int IdCompany = 0;
        /// <summary>
        /// Title, Subject and Body are overwritten from resources at the start of each call and
        /// used only when a notification mail is sent.
        /// </summary>
        string Title = "Title";
        string Subject = "Subject";
        string Body = "Body";
        /// <summary>
        /// Root element of the received document, kept so the catch blocks in CreateMovementNotice
        /// can log the whole payload.
        /// </summary>
        XElement Comprobante;
        string Mails;

        /// <summary>
        /// Company of the logged-in user; it stays -1 when login fails, and getSettingsObject then
        /// looks up settings for -1.
        /// </summary>
        protected int g_idCompany = -1;

        /// <summary>
        /// Metodo del Web Service que guarda una aviso de movimiento.
        /// </summary>
        /// <param name="xmlDoc">XML Documento, recibido desde solicitud.</param>
        /// <param name="login">Usuario de acceso.</param>
        /// <param name="password">Contraseña de acceso.</param>
        /// <param name="mails">mails</param>
        /// <returns>XML con el resultado de la operacion.</returns>

        [WebMethod(EnableSession = true)]
        [SoapDocumentMethod("urn:brimelor:MLD.WS", RequestNamespace = "urn:brimelor:MLD.WS.DataTransfer", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        public XmlDocument AddMovementNotice(XmlDocument xmlDoc, string login, string password, string mails)
        {
            // The response starts as a copy of the request. On the invalid-XML path the
            // MovementNotice node found in it receives the validation result; the other paths
            // replace xmlResult before returning.
            XmlDocument xmlResult = new XmlDocument();
            XDocument XDocumentLog = new XDocument(new XElement("Root"));
            Serialize WSV2 = new Serialize();
            Mails = mails;
            Title = Resources.LogMessages.Title + " Movement Notice";
            Subject = Resources.LogMessages.Subject + "Movement Notice";
            Body = Resources.LogMessages.Body;
            bool result = false;

            xmlResult.LoadXml(xmlDoc.InnerXml);
            XmlNode MovementNoticeNode = xmlResult.SelectSingleNode("descendant::MovementNotice");

            // The web-service class and the document number are resolved before the try block, so
            // an exception from either reaches the SOAP caller as a fault instead of as a Result
            // element.
            WebServiceClass objWSClass = GetWsName(xmlDoc);
            string DocNumber = string.Empty;
            string LogDetail = string.Empty;

            DocNumber = WebServiceClass.GetDocumentNumber(objWSClass.Name, xmlDoc);

            try
            {
                objLoginInfo = WebServiceClass.GetLoginInfo(login, password);

                if (objLoginInfo != null)
                {
                    g_idCompany = objLoginInfo.IdCompany;
                    IdCompany = objLoginInfo.IdCompany;

                    // A log row is opened and the raw request is recorded before validation, so
                    // even rejected payloads leave a trace under idLogWebService.
                    idLogWebService = WebServiceClass.InserLogWebService(objLoginInfo, Context.Request.Path, "MovementNotice");
                    WebServiceClass.RegisterLogReceivedInformation(objLoginInfo, idLogWebService, xmlDoc.OuterXml, objWSClass.Name.ToString(), DocNumber);

                    string XMLValidationMessage = "";
                    // ValidateXML returns the validation message, and an empty string means the
                    // document matched MovementNotice.xsd.
                    XMLValidationMessage = MELTEMEX.SupplyTrack.Clases.XMLUtilities.ValidateXML(Server.MapPath("~/Servicios/XSD/MovementNotice.xsd"), xmlDoc, XMLValidationMessage);

                    if (String.IsNullOrEmpty(XMLValidationMessage))
                    {
                            XDocument doc = XDocument.Load(new XmlNodeReader(xmlDoc));

                            Comprobante = doc.Root;
                            XElement MovementNoticeNodee = Comprobante.Element("Header");
                            // If CreateMovementNotice returns false, no "OK" is added. The Result
                            // elements it wrote while failing are what the caller receives.
                            result = CreateMovementNotice(Comprobante, ref XDocumentLog);
                            if (result){
                                XDocumentLog = AddResultText(XDocumentLog, "OK");
                            } 
                    }
                    else
                    {
                        XDocumentLog = AddResultText(XDocumentLog, Resources.LogMessages.InvalidXML);
                        // Builds the detail text as CauseInformationNotBeTranferred, " \n ",
                        // InvalidXML, " \n " and the validator message. ReturnXmlWithResult then
                        // writes this text over the first Result element, replacing the InvalidXML
                        // text added just above.
                        LogDetail = LogDetail.Insert(0, Resources.LogMessages.CauseInformationNotBeTranferred);
                        LogDetail = LogDetail.Insert(LogDetail.Length, " \n ");
                        LogDetail = LogDetail.Insert(LogDetail.Length, Resources.LogMessages.InvalidXML);
                        LogDetail = LogDetail.Insert(LogDetail.Length, " \n ");
                        LogDetail = LogDetail.Insert(LogDetail.Length, XMLValidationMessage);
                        MovementNoticeNode = WebServiceClass.AddLogResult(xmlResult, MovementNoticeNode, XMLValidationMessage);
                        WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlDoc.FirstChild, Resources.LogMessages.InvalidXML + XMLValidationMessage, DocNumber);

                        return ReturnXmlWithResult(XDocumentLog, LogDetail, idLogWebService);
                    }

                }
                else
                {
                    // No log row was inserted on this path, so RegisterLog receives the null login
                    // and the current idLogWebService. Because the result equals NotAuthorized,
                    // ReturnXmlWithResult also skips FinishExecution.
                    XDocumentLog = AddResultText(XDocumentLog, Resources.LogMessages.NotAuthorized);
                    WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlDoc.FirstChild, Resources.LogMessages.WUserDataNotFound, DocNumber);
                    return ReturnXmlWithResult(XDocumentLog, Resources.LogMessages.NotAuthorized, idLogWebService);
                }

            }
            catch (SupplyTrackValidationException strvex)
            {
                // Validation exceptions thrown by CreateMovementNotice before its own transaction
                // block, such as an invalid folio or an unknown location, arrive here. The method
                // then falls through and returns the log document.
                XDocumentLog = AddResultText(XDocumentLog, strvex.Message);
                WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlDoc.FirstChild, strvex.Message, DocNumber);
            }
            catch (Exception ex)
            {
                // Any other exception returns the document built by XMLResult from OnError's text,
                // not the accumulated log.
                string resultOut = WebServiceClass.OnError(ex, objLoginInfo);
                WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlDoc.FirstChild, ex.Message, DocNumber);
                xmlResult = WebServiceClass.XMLResult(resultOut);
                return xmlResult; 
            }

            // The success path and the validation-exception path end here. Neither goes through
            // ReturnXmlWithResult, so no notification mail is sent and FinishExecution is not
            // called for them.
            xmlResult = MELTEMEX.SupplyTrack.Clases.XMLUtilities.ToXmlDocument(XDocumentLog);
            
            return xmlResult;
        }

        /// <summary>
        /// Validates the header and resolves it to database ids, then inserts or updates the notice
        /// and its items. Validation failures before the transaction block propagate to
        /// AddMovementNotice. Failures inside that block are caught here, rolled back, logged, and
        /// reported as a false return.
        /// </summary>
        private bool CreateMovementNotice(XElement Comprobante, ref XDocument XDocumentLog)
        {

            bool res = false;
            XElement Header = Comprobante.Element("Header");
            XElement Details = Comprobante.Element("Items");

            string OriginLocationNumber;
            string DestLocationNumber;
            string Folio = null;
            string Elaborate;
            string ControlNumber;
            DateTime MovementNoticeDate;

            //Objetos necesarios
            UbicacionBLL objUbicacionBLL = new UbicacionBLL(objLoginInfo);
            MovementNoticeBLL objMovementNoticeBLL = new MovementNoticeBLL(objLoginInfo);
            MovementNoticeLngBLL objMovementNoticeLngBLL = new MovementNoticeLngBLL(objLoginInfo);
            EntidadBLL objEntidadBLL = new EntidadBLL(objLoginInfo);
            PatentXEntityBLL objPatentXEntityBLL = new PatentXEntityBLL(objLoginInfo);
            SettingsBLL objSettingsBLL = new SettingsBLL(objLoginInfo);

            //Objetos de SupplyTracker a llenar
            Ubicacion objLocation = new Ubicacion();
            SupplyTrack.Objects.MovementNotice objMovementNotice = new SupplyTrack.Objects.MovementNotice();
            MovementNoticeLng objMovementNoticeLng = new MovementNoticeLng();
            Settings objSettings;

            //Objetos finder
            IList<SupplyTrack.Objects.MovementNotice> objMovementNoticeList = new List<SupplyTrack.Objects.MovementNotice>();
            int idFolio = -1;

            //Folio de Movimiento
            Folio = Header.Attribute("Folio").Value.Trim();
            // An empty Folio is allowed here but leaves the notice without a folio. A non-empty
            // one must be exactly eight characters and parse as Int32: "00012345" is accepted,
            // "1234567" (seven characters) and "A0012345" throw.
            if (!String.IsNullOrEmpty(Folio))
            {
                if (Int32.TryParse(Folio, out idFolio) && Folio.Length == 8)
                {
                    objMovementNotice.Folio = Folio;
                }
                else
                {
                    throw new SupplyTrackValidationException(string.Format(Resources.SupplyTrack.InvalidFolioMovementNotice, Folio));
                }
            }

            //ORIGEN
            OriginLocationNumber = Header.Element("OriginLocation").Attribute("Number").Value;
            // The origin location number is passed through cleanCharByLeft with '0' and looked up
            // without a company. The entity that owns the location becomes the notice's company.
            OriginLocationNumber = WebServiceValidation.cleanCharByLeft(OriginLocationNumber, '0');
            
            objLocation = objUbicacionBLL.SelectObjLocationByNumber(OriginLocationNumber, "");
            if (objLocation == null || objLocation.IdEntidad <= 0)
                throw new SupplyTrackValidationException(Resources.Errors.OriginCompanyNotFound);

            objMovementNotice.IdCompany = objLocation.IdEntidad;
            objMovementNotice.IdOriginLocation = objLocation.IdUbicacion;

            //DESTINO
            DestLocationNumber = Header.Element("DestinationLocation").Attribute("Number").Value;
            DestLocationNumber = WebServiceValidation.cleanCharByLeft(DestLocationNumber, '0');

            // The destination is first looked up within the origin's company, and then without a
            // company filter if that finds nothing. An error is raised only when both lookups
            // fail.
            UbicacionFinder obj = new UbicacionFinder();
            obj.NumeroUbicacion = DestLocationNumber;
            obj.IdEntidadPadre = objMovementNotice.IdCompany;
            obj.TipoEntidad = "";
            objLocation = objUbicacionBLL.SelectObjLocationByNumberAndIdCompany(obj);

            if (objLocation == null || objLocation.IdEntidad <= 0)
            {
                //revisar ubicacion no siempre viene el numero de cliente
                objLocation = objUbicacionBLL.SelectObjLocationByNumber(DestLocationNumber, "");
                if (objLocation == null || objLocation.IdEntidad <= 0)
                    throw new SupplyTrackValidationException(Resources.Errors.DestinationLocationNotFound);
            }

            objMovementNotice.IdDestinationLocation = objLocation.IdUbicacion;

            Elaborate = null;
            
            // ElaborateBy is optional. When it is missing, NameElaborate is filled further down
            // from the patent-entity record.
            if(Header.Element("ElaborateBy") != null && Header.Element("ElaborateBy").Attribute("Name") != null)
            {
                Elaborate = Header.Element("ElaborateBy").Attribute("Name").Value;
                objMovementNotice.NameElaborate = Elaborate;
            }

            // The literal "0000-00-00" is rejected explicitly. Any other value must parse with
            // DateTime.TryParse under the current culture and becomes CreationDate.
            if (Header.Attribute("MovementNoticeDate").Value.Equals("0000-00-00"))
            {
                throw new SupplyTrackValidationException(Resources.Errors.InvalidMovementNoticeDate);
            }

            if (DateTime.TryParse(Header.Attribute("MovementNoticeDate").Value, out MovementNoticeDate))
            {
                objMovementNotice.CreationDate = MovementNoticeDate;
            }
            else
            {
                throw new SupplyTrackValidationException(Resources.Errors.InvalidMovementNoticeDate);
            }

            ControlNumber = null;
            // ControlNumber is optional by itself, but at least one of ControlNumber and Folio
            // must be non-empty. Folio counts as empty when the attribute held only blanks,
            // because it was trimmed.
            if (Header.Attribute("ControlNumber") != null )
                ControlNumber = Header.Attribute("ControlNumber").Value;

            objMovementNotice.ControlNumber = ControlNumber;

            if (String.IsNullOrEmpty(ControlNumber) && String.IsNullOrEmpty(Folio))
            {
                throw new SupplyTrackValidationException(Resources.Errors.FolioAndControlNumberRequired);
            }

            objSettings = objSettingsBLL.SelectCompany(objMovementNotice.IdCompany);



            // Notice type, operation type, patent and customs all come from the company's
            // settings, and a zero or negative id stops processing with the matching configuration
            // error.
            if (objSettings.IdMovementNoticeType > 0)
            {
                objMovementNotice.IdMovementNoticeType = objSettings.IdMovementNoticeType;
            }
            else
                throw new SupplyTrackValidationException(Resources.LogMessages.ConfigMovementNoticeType); 

            // The settings' movement type is resolved, as a sequence in the user's culture under
            // category "TipoMovimiento", to a language-entry id. When no entry is found,
            // IdMovementType stays unset and processing continues.
            if (!String.IsNullOrEmpty(objSettings.MovementType.ToString()))
            {
                objMovementNoticeLng.Sequence = objSettings.MovementType.ToString();
                objMovementNoticeLng.Culture = objLoginInfo.Culture;
                objMovementNoticeLng.Type = "M";
                objMovementNoticeLng.Category = "TipoMovimiento";
                objMovementNoticeLng = objMovementNoticeLngBLL.SelectMovementNoticeLngBySequence(objMovementNoticeLng);
                if (objMovementNoticeLng != null)
                {
                    objMovementNotice.IdMovementType = objMovementNoticeLng.IdMovementNoticeLng;
                }
            }
            else
                throw new SupplyTrackValidationException(Resources.LogMessages.ConfigMovementType); 
            

            //validar
            int? idOperationType = objMovementNoticeBLL.CalculateMovementNoticeOperationType(ref objMovementNotice);
            // An operation type computed from the notice takes precedence. The settings default is
            // used only when the calculation returns null.
            if (idOperationType.HasValue)
            {
                objMovementNotice.IdOperationType = (int)idOperationType;
            }
            else if (objSettings.IdOperationTypeMovementNotice > 0)
            {
                objMovementNotice.IdOperationType = objSettings.IdOperationTypeMovementNotice;
            }
            else
                throw new SupplyTrackValidationException(Resources.LogMessages.ConfigOperationType); //no se puede calcular el tipo de operacion y no hay una por default


            if (objSettings.IdPatentMovementNotice > 0)
            {
                objMovementNotice.IdPatente = objSettings.IdPatentMovementNotice;
            }
            else
                throw new SupplyTrackValidationException(Resources.LogMessages.ConfigPatent); 


            // The CURP is copied from a notice found through the configured patent. The request
            // fails if no such notice exists.
            SupplyTrack.Objects.MovementNotice objExist = objMovementNoticeBLL.SelectMovementNoticeCURPByPatente(objSettings.IdPatentMovementNotice);
            if (objExist != null)
            {
                objMovementNotice.CURP = objExist.CURP;
            }
            else
                throw new SupplyTrackValidationException(Resources.LogMessages.CURPNotFound); 



            // NameElaborate falls back to the name of the first patent-entity record for this
            // company and patent; if there is none it stays null.
            if (String.IsNullOrEmpty(Elaborate))
            {
                PatentXEntityBLL objPatententBLL = new PatentXEntityBLL(objLoginInfo);
                PatentXEntity objPatent = objPatententBLL.SelectEntidadXPatenteByCompany(new PatentXEntityFinder() { IdCompany = objMovementNotice.IdCompany, IdPatent = objSettings.IdPatentMovementNotice }).FirstOrDefault();
                if (objPatent != null) { objMovementNotice.NameElaborate = objPatent.Name; } 
            }


            if (objSettings.IdCustomMovementNotice > 0)
            {
                objMovementNotice.IdCustoms = objSettings.IdCustomMovementNotice;
            }
            else
                throw new SupplyTrackValidationException(Resources.LogMessages.ConfigCustoms);



            objMovementNotice.ModoCreacion = 'W';

            // Existing notices are searched by control number first, and by folio only when that
            // search found nothing and a folio was sent. More than one folio match fails here,
            // before any transaction starts.
            if (!String.IsNullOrEmpty(ControlNumber))
            {
                //buscar por control number
                objMovementNoticeList = objMovementNoticeBLL.SelectMovementNoticeByControlNumber(objMovementNotice);
            }

            if (objMovementNoticeList.Count == 0 && !String.IsNullOrEmpty(Folio))
            {
                //en caso de no encontrar nada buscamos por folio
                objMovementNoticeList = objMovementNoticeBLL.SelectMovementNoticeByFolio(objMovementNotice);

                if (objMovementNoticeList.Count > 1)
                {
                    //si sigue mas de un registro devolvemos Error
                    throw new SupplyTrackValidationException(String.Format(Resources.Errors.MultipleMovementNoticeFolio, objMovementNotice.Folio));
                }
            }
                    

            // A notice that already carries an acknowledgement can no longer be changed, so the
            // whole request is rejected.
            if (objMovementNoticeList.Count > 0 && !String.IsNullOrEmpty(objMovementNoticeList[0].Acknowledgement))
            {
                throw new SupplyTrackValidationException(Resources.LogMessages.ExitsAcknoledgment);
            }



            // Everything after this point runs inside a try. Exceptions are rolled back only if
            // BeginTransaction was reached, and the IsSessionStarted check covers the throws that
            // happen before it.
            ISqlMapper sqlMapper = Mapper.Instance();
            try
            {

                //Insertar o actualiar Aviso de movimiento
                if (objMovementNoticeList.Count == 0)
                {
                    //insert

                    objMovementNoticeLng = objMovementNoticeLngBLL.Select(objSettings.IdOperationTypeMovementNotice);

                    // The folio rule is read from the language entry of the settings' default
                    // operation type, not from the IdOperationType chosen above. When its Sequence
                    // is "3", the folio is cleared and a control number is required; otherwise a
                    // missing folio is taken from GetMovementNoticeFolio.
                    if (objMovementNoticeLng.Sequence != "3")
                    {
                        //asigna folio
                        if (String.IsNullOrEmpty(objMovementNotice.Folio))
                        {
                            string folio = objMovementNoticeBLL.GetMovementNoticeFolio(objMovementNotice.IdCompany);
                            if (!String.IsNullOrEmpty(folio))
                            {
                                objMovementNotice.Folio = folio;
                            }
                            else
                                throw new SupplyTrackValidationException(Resources.LogMessages.ConfigFolioMovementNotice); 
                        }
                    }
                    else
                    {
                        //no asigna folio si es de baja
                        objMovementNotice.Folio = null;

                        if (String.IsNullOrEmpty(ControlNumber))
                        {
                            throw new SupplyTrackValidationException(Resources.Errors.CantFolioOperation);
                        }
                    }

                    // The header insert and all item changes share one transaction, so a failing
                    // item undoes the new header as well.
                    sqlMapper.BeginTransaction();
                    objMovementNotice.IdMovementNotice = objMovementNoticeBLL.Insert(objMovementNotice);
                    InsertMovementNoticeDetails(Details, ref XDocumentLog, objMovementNotice);
                    sqlMapper.CommitTransaction();
                }
                else if (objMovementNoticeList.Count == 1)
                {
                    //update
                    SupplyTrack.Objects.MovementNotice objResult = objMovementNoticeBLL.Select(objMovementNoticeList[0].IdMovementNotice);

                    // In the update path the transaction starts before folio handling, so a folio
                    // configuration error here is rolled back by the catch below.
                    sqlMapper.BeginTransaction();
                    objMovementNotice.IdMovementNotice = objResult.IdMovementNotice;

                    //compensaria sacar el tipo operacion del aviso de movimiento y asignar en caso contrario se asigna el g default
                    objMovementNoticeLng = objMovementNoticeLngBLL.Select(objSettings.IdOperationTypeMovementNotice);

                    // On update, a missing folio is taken first from the stored notice and
                    // generated only when the stored one is null, so a folio already assigned is
                    // kept.
                    if (objMovementNoticeLng.Sequence != "3")
                    {
                        //asigna folio
                        if (String.IsNullOrEmpty(objMovementNotice.Folio))
                        {
                            if (objResult.Folio != null)
                            {
                                objMovementNotice.Folio = objResult.Folio;
                            }
                            else
                            {
                                string folio = objMovementNoticeBLL.GetMovementNoticeFolio(objMovementNotice.IdCompany);
                                if (!String.IsNullOrEmpty(folio))
                                {
                                    objMovementNotice.Folio = folio;
                                }
                                else
                                    throw new SupplyTrackValidationException(Resources.LogMessages.ConfigFolioMovementNotice);
                            }
                        }
                    }
                    else
                    {
                        //no asigna folio si es de baja
                        objMovementNotice.Folio = null;

                        if (String.IsNullOrEmpty(ControlNumber))
                        {
                            throw new SupplyTrackValidationException(Resources.Errors.CantFolioOperation);
                        }
                    }

                    objMovementNoticeBLL.Update(objMovementNotice);
                    InsertMovementNoticeDetails(Details, ref XDocumentLog, objMovementNotice);

                    sqlMapper.CommitTransaction();
                }
                else
                {
                    //devolvemos error, hay mas de un aviso. Esto no deberia de pasar pero por si las moscas
                    throw new SupplyTrackValidationException(String.Format(Resources.Errors.MultipleMovementNoticeControlNumber, objMovementNotice.ControlNumber));
                }
                res = true;
            }
            catch (SupplyTrackValidationException eStv)
            {
                // Validation errors inside the transaction add the message and a " LOG MESSAGES "
                // marker as two separate Result elements, then return false.
                if (sqlMapper.IsSessionStarted) sqlMapper.RollBackTransaction();
                XDocumentLog = AddResultText(XDocumentLog, eStv.Message);
                XDocumentLog = AddResultText(XDocumentLog, " LOG MESSAGES ");
                WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, Comprobante.ToString(), eStv.Message, ControlNumber);

                return false;
            }
            catch (Exception e)
            {
                // Other exceptions, such as a FormatException from parsing an item, are logged the
                // same way. res is still false here.
                if (sqlMapper.IsSessionStarted)
                {
                    sqlMapper.RollBackTransaction();
                }

                XDocumentLog = AddResultText(XDocumentLog, e.Message);
                WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, Comprobante.ToString(), e.Message, ControlNumber);
            }

            return res;
        }

        /// <summary>
        /// Sends each Item to delete or upsert according to its DeletionIndicator; a missing Items
        /// element leaves the details untouched. A non-numeric indicator makes int.Parse throw,
        /// which aborts the whole transaction.
        /// </summary>
        private void InsertMovementNoticeDetails(XElement items, ref XDocument Log, SupplyTrack.Objects.MovementNotice objMovementNotice)
        {
            int CntDetalles = 0;
            
            if (items == null)
                return;

            CntDetalles = items.Elements("Item").Count();
            var DetailList = items.Elements("Item");
            foreach (XElement Detail in DetailList)
            {

                if (Detail.Attribute("DeletionIndicator") != null && int.Parse(Detail.Attribute("DeletionIndicator").Value) == 1)
                {
                    DeleteMovementNoticeDetail(Detail, ref Log, objMovementNotice, CntDetalles);
                }
                else
                {
                    InsertMovementNoticeDetail(Detail, ref Log, objMovementNotice, CntDetalles);
                }

            }

        }

        /// <summary>
        /// Rebuilds the detail key from ReferenceNumber, ItemNumber and the company's part of type
        /// 'P', then physically deletes the first stored detail matching that key. Nothing happens
        /// if none matches, but an unknown part still fails the request.
        /// </summary>
        private void DeleteMovementNoticeDetail(XElement item, ref XDocument Log, SupplyTrack.Objects.MovementNotice objMovementNotice, int CntDetalles)
        {

            MovementNoticeDetail objMovementNoticeDetail = new MovementNoticeDetail();
            MovementNoticeDetailBLL objMovementNoticeDetailBLL = new MovementNoticeDetailBLL(objLoginInfo);

            IList<MovementNoticeDetail> objMovementNoticeDetldList = new List<MovementNoticeDetail>();
            
            //IdMovementNotice
            objMovementNoticeDetail.IdMovementNotice = objMovementNotice.IdMovementNotice;

            //Reference Number
            string ReferenceNumber = null;
            // A missing or empty ReferenceNumber is rejected, because the reference number is the
            // key used to find the stored detail.
            if (item.Attribute("ReferenceNumber") != null)
                ReferenceNumber = item.Attribute("ReferenceNumber").Value;

            if (!String.IsNullOrEmpty(ReferenceNumber))
            {
                objMovementNoticeDetail.ReferenceNumber = ReferenceNumber;
            }
            else
            {
                throw new SupplyTrackValidationException(Resources.Errors.ReferenceNumberRequired);
            }

            int intItmNumber = -1;
            if (item.Attribute("ItemNumber") != null)
            {
                intItmNumber = int.Parse(item.Attribute("ItemNumber").Value);
                objMovementNoticeDetail.ItemNumber = intItmNumber;
            }

            //Numero de parte
            string noParte = item.Attribute("MaterialNumber").Value;
            // MaterialNumber is matched against the company part numbers with type 'P', and the
            // first match supplies IdPart.
            ParteModeloFinder parteModeloFinder = new ParteModeloFinder();
            ParteModeloBLL parteModelo = new ParteModeloBLL(objLoginInfo);
            ParteModelo objParteModelo = new ParteModelo();
            parteModeloFinder.NumeroParteCompania = noParte;
            parteModeloFinder.IdCompania = objMovementNotice.IdCompany;
            parteModeloFinder.Tipo = 'P';
            objParteModelo = parteModelo.Select(parteModeloFinder).FirstOrDefault();
            if (objParteModelo != null)
            {
                objMovementNoticeDetail.IdPart = objParteModelo.IdParte;
            }
            else
            {
                throw new SupplyTrackValidationException(Resources.LogMessages.PartNumberNotFound.Replace("{0}", noParte));
            }


            //verificar si el aviso existe
            objMovementNoticeDetldList = objMovementNoticeDetailBLL.SelectMovementNoticeDetailByReferenceNumber(objMovementNoticeDetail);
            // Only the first match is deleted, even when the lookup returns several.
            if (objMovementNoticeDetldList.Count > 0)
            {
                objMovementNoticeDetailBLL.PhysicalDelete(objMovementNoticeDetldList[0]);
            }
        }

        /// <summary>
        /// Validates one item and saves it, updating the stored detail found by reference number or
        /// inserting a new one. Every failure throws, so the caller's transaction is rolled back.
        /// </summary>
        private void InsertMovementNoticeDetail(XElement item, ref XDocument Log, SupplyTrack.Objects.MovementNotice objMovementNotice, int CntDetalles)
        {

            MovementNoticeDetail objMovementNoticeDetail = new MovementNoticeDetail();

            MovementNoticeDetailBLL objMovementNoticeDetailBLL = new MovementNoticeDetailBLL(objLoginInfo);

            IList<MovementNoticeDetail> objMovementNoticeDetldList = new List<MovementNoticeDetail>();
            //IdMovementNotice
            objMovementNoticeDetail.IdMovementNotice = objMovementNotice.IdMovementNotice;

            //Reference Number
            string ReferenceNumber = null;
            // The reference number is mandatory because it decides between update and insert
            // further down.
            if (item.Attribute("ReferenceNumber") != null)
                ReferenceNumber = item.Attribute("ReferenceNumber").Value;

            if (!String.IsNullOrEmpty(ReferenceNumber))
            {
                objMovementNoticeDetail.ReferenceNumber = ReferenceNumber;
            }
            else
            {
                throw new SupplyTrackValidationException(Resources.Errors.ReferenceNumberRequired);
            }

            int intItmNumber = -1;
            if (item.Attribute("ItemNumber") != null)
            {
                intItmNumber = int.Parse(item.Attribute("ItemNumber").Value);
                objMovementNoticeDetail.ItemNumber = intItmNumber;
            }

            //Numero de parte
            string noParte = item.Attribute("MaterialNumber").Value;
            // Part resolution matches the delete path: company part number, type 'P', and the
            // first result.
            ParteModeloFinder parteModeloFinder = new ParteModeloFinder();
            ParteModeloBLL parteModelo = new ParteModeloBLL(objLoginInfo);
            ParteModelo objParteModelo = new ParteModelo();
            parteModeloFinder.NumeroParteCompania = noParte;
            parteModeloFinder.IdCompania = objMovementNotice.IdCompany;
            parteModeloFinder.Tipo = 'P';
            objParteModelo = parteModelo.Select(parteModeloFinder).FirstOrDefault();
            if (objParteModelo != null)
            {
                objMovementNoticeDetail.IdPart = objParteModelo.IdParte;
            }
            else
            {
                throw new SupplyTrackValidationException(Resources.LogMessages.PartNumberNotFound.Replace("{0}", noParte));
            }
            //UnitOfMeasurement
            

            if (String.IsNullOrEmpty(item.Attribute("UnitOfMeasurement").Value))
            {
                throw new SupplyTrackValidationException(Resources.Errors.NotFoundUnitOfMeasurament);
            }

            string unitOfMeasurement = item.Attribute("UnitOfMeasurement").Value;

            // The unit code must map to a positive catalog id through SelectIdUMCodigos; otherwise
            // the error names the code that was sent.
            int idUM = -1;
            idUM = new CatalogoBLL(objLoginInfo).SelectIdUMCodigos(unitOfMeasurement);
            if (idUM > 0)
            {
                objMovementNoticeDetail.IdMeasurementUnit = idUM;
            }
            else
            {
                throw new SupplyTrackValidationException(Resources.LogMessages.MUNotCustomsCode.Replace("{0}",unitOfMeasurement));
            }

            //Quantity
            string quantity = item.Attribute("Quantity").Value;
            // Quantity and DollarsValue are parsed with Decimal.Parse under the current culture.
            // Empty values give validation errors, while malformed ones throw FormatException.
            if (!String.IsNullOrEmpty(quantity))
            {
                objMovementNoticeDetail.Quantity = Decimal.Parse(quantity);
            }
            else
            {
                throw new SupplyTrackValidationException(Resources.LogMessages.WSInvalidQuantity);
            }

            //DollarsValue
            string dollars = item.Attribute("DollarsValue").Value;
            if (!String.IsNullOrEmpty(dollars))
            {
                objMovementNoticeDetail.DollarValue = Decimal.Parse(dollars);
            }
            else
            {
                throw new SupplyTrackValidationException(Resources.Errors.InvalidValueDollars);
            }



            //Calcular secuencia
            IList<MovementNoticeDetail> PartList = objMovementNoticeDetailBLL.Select(new MovementNoticeDetail() { IdMovementNotice = objMovementNoticeDetail.IdMovementNotice });
            // A new line is numbered after the details already stored: with 3 existing rows it
            // gets Sequence 4. With none, Sequence keeps the object's default.
            if (PartList.Count > 0) objMovementNoticeDetail.Sequence = PartList.Count + 1;

            //verificar si el aviso existe
            objMovementNoticeDetldList = objMovementNoticeDetailBLL.SelectMovementNoticeDetailByReferenceNumber(objMovementNoticeDetail);
            // An existing detail keeps its id and its original Sequence, so sending the same item
            // again updates it in place without renumbering.
            if (objMovementNoticeDetldList.Count > 0)
            {
                objMovementNoticeDetail.IdMovementNoticeDetail = objMovementNoticeDetldList[0].IdMovementNoticeDetail;
                objMovementNoticeDetail.Sequence = objMovementNoticeDetldList[0].Sequence;
                objMovementNoticeDetailBLL.Update(objMovementNoticeDetail);
            }
            else
            {
                objMovementNoticeDetail.IdMovementNoticeDetail = objMovementNoticeDetailBLL.Insert(objMovementNoticeDetail);
            }



        }

        /// <summary>
        /// Writes the final result text into the log, converts it, and optionally mails it. The
        /// conversion happens before the mail, so a notification failure, which is only written to
        /// ErrorLog, cannot change the response. FinishExecution is skipped for the NotAuthorized
        /// result.
        /// </summary>
        private XmlDocument ReturnXmlWithResult(XDocument XDocument, string result, int idLogWebService)
        {
            XDocument = AppendResult(XDocument, result);
            XmlDocument xmldResult = MELTEMEX.SupplyTrack.Clases.XMLUtilities.ToXmlDocument(XDocument);

            if (ApplicationSettings.SendWebServiceNotification )
            {
                try
                {
                    SendNotification(XDocument);
                }
                catch (Exception errorSendNotification)
                {
                    ErrorLog.Insert(errorSendNotification);
                }
            }

            if (result != Resources.LogMessages.NotAuthorized)
                WebServiceClass.FinishExecution(idLogWebService);

            return xmldResult;
        }

        /// <summary>
        /// Writes Result into the first Result element under Root, or adds one if none exists.
        /// Unlike AddResultText, it does not add a second element.
        /// </summary>
        private XDocument AppendResult(XDocument doc, string Result)
        {
            XElement ResultElement;
            XElement Ele = doc.Root.Element("Result");
            if (Ele != null)
            {
                doc.Root.SetElementValue("Result", Result);
            }
            else
            {
                ResultElement = new XElement("Result", Result);
                doc.Root.Add(ResultElement);
            }

            return doc;
        }

        /// <summary>
        /// Loads the log into an XmlDataDocument whose DataSet schema comes from MovementNotice.xsd
        /// and mails it to the addresses received in the request. The company's PreSubjectText and
        /// a space are prefixed to the Subject field itself.
        /// </summary>
        private void SendNotification(XDocument XDocumentLog)
        {
            XmlDocument xmlDocument = XMLUtilities.ToXmlDocument(XDocumentLog);
            XmlDataDocument xmlTestDocument = new XmlDataDocument();
            xmlTestDocument.DataSet.ReadXmlSchema(Server.MapPath("~/Servicios/XSD/MovementNotice.xsd"));
            xmlTestDocument.LoadXml(xmlDocument.InnerXml);
            Settings settings = getSettingsObject();

            Subject = Subject.Insert(0, (settings != null ? settings.PreSubjectText + " " : string.Empty));
            try
            {
                WebServiceClass.SendNotification(xmlTestDocument, Subject, Title, Body, Mails);
            }
            catch (Exception errorSendNotification)
            {
                ErrorLog.Insert(errorSendNotification);
            }
        }

        /// <summary>
        /// Reads settings with a fresh, empty LoginInfo, filtered by g_idCompany, and returns the
        /// first row or null when there are none.
        /// </summary>
        private Settings getSettingsObject()
        {
            SettingsBLL settingsBLL = new SettingsBLL(new LoginInfo());
            Settings obj = new Settings();
            IList<Settings> list = new List<Settings>();
            obj.IdCompany = g_idCompany;
            list = settingsBLL.Select(obj);
            return (list.Count > 0 ? list[0] : null);
        }

        /// <summary>
        /// Always appends a new Result element, so several messages from one request appear as
        /// sibling Result elements.
        /// </summary>
        private XDocument AddResultText(XDocument LogDocument, string Message)
        {
            XElement TextLogElement = new XElement("Result", Message);

            LogDocument.Root.Add(TextLogElement);

            return LogDocument;
        }

        /// <summary>
        /// Wraps the message as Log/LogText under Root and also records it against the current log
        /// row through RegisterLogWS_V1.
        /// </summary>
        private XDocument AddLogText(XDocument LogDocument, string Message)
        {
            XElement TextLogElement = new XElement("LogText", Message);

            XElement LogElement = new XElement("Log");
            LogElement.Add(TextLogElement);
            LogDocument.Root.Add(LogElement);

            XmlNode nodo = GetXmlNode(LogElement);

            WebServiceClass.RegisterLogWS_V1(objLoginInfo, idLogWebService, nodo, Message);

            return LogDocument;
        }

        /// <summary>
        /// Copies the element into a new XmlDocument and returns that document as the XmlNode.
        /// </summary>
        private XmlNode GetXmlNode(XElement element)
        {
            XmlReader xmlReader = element.CreateReader();
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(xmlReader);
            return xmlDocument;
        }

        /// <summary>
        /// Enum.Parse turns the name "MovementNotice" into a WebServiceType value and throws
        /// ArgumentException if the enum has no such member. The matching WebServiceClass record is
        /// then read by that type.
        /// </summary>
        private WebServiceClass GetWsName(XmlDocument xmlDoc)
        {
            WebServiceClassBLL WSClassBLL = new WebServiceClassBLL();
            WebServiceType webServiceType = (WebServiceType)Enum.Parse(typeof(WebServiceType), "MovementNotice");
            WebServiceClass WsClass = new WebServiceClass(webServiceType);
            return WSClassBLL.SelectNameWebService(WsClass);
        }

    }
}
