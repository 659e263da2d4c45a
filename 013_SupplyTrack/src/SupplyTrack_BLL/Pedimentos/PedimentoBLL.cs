/*
 * Business logic for pedimento records, built on the generic BLL base. Most methods fill a finder
 * or entity and pass it to a PedimentoDAL, or to another entity's BLL built with the same li
 * value, then post-process the result. The web-service methods form a chain.
 * GetID_WSPatenteSettings picks the external service configured for the pedimento's patente.
 * SendPedimentoConsolidadoToCustomBrokerSystem builds the XML, validates it against an XSD,
 * transforms it with XSLT and calls the service. The *Call methods turn the returned document into
 * a status saved through UpdateStatusCBS, or raise a SupplyTrackValidationException. Other helpers
 * total packing-list data, split and format text and amounts, audit quantities against a company
 * tolerance, and delete a prepedimento with its notes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Data.SqlTypes;
using System.Xml;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Attrs;
using SupplyTrack.DAL;
using SupplyTrack.Enums;
using SupplyTrack.Events;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using XmlV2Class;
using XmlV2Class.ElectronicPayment;
using ElectronicPaymentResponse = XmlV2Class.ElectronicPayment.ElectronicPaymentResponse;

namespace SupplyTrack.BLL
{	
	public partial class PedimentoBLL : GenericBLL<Pedimento, PedimentoDAL, int, PedimentoFinder>
	{
		#region Methods
        #region OriginalMethods
        /// <summary>
        /// Deletes the pedimento-level notes first. Then, for each PartidaXPedimento found for this
        /// pedimento, it physically deletes the detail notes whose IdReference is that partida's
        /// IdPartida. Any exception rolls back an open mapper session and is rethrown wrapped in
        /// SupplyTrackUnhandledException, together with the connection, the login and the request
        /// URL. The error path therefore needs a current HttpContext with a request.
        /// </summary>
        [UnitTestInfo(UnitTestDevelopmentStatusEnum.NotStarted)]
        public void DeleteAllPedimentoNotes(int idPedimento)
        {
            PedimentoDetailNoteBLL objPDNBLL = new PedimentoDetailNoteBLL(this.li);
            PartidaXPedimentoBLL objPXPBLL = new PartidaXPedimentoBLL(this.li);
            PartidaXPedimento objPXP = new PartidaXPedimento();
            PedimentoNote objPN = new PedimentoNote();

            try
            {
                IList<PartidaXPedimento> il = new List<PartidaXPedimento>();
                objPXP = new PartidaXPedimento();
                objPXP.IdPrePedimento = idPedimento;
                this.DeletePedimentoNotes(idPedimento);
                il = objPXPBLL.Select(objPXP);//Buscamos todas las partidas del pedimento
                foreach (PartidaXPedimento item in il)
                {
                    // objPN is created once, before the loop, and only its IdReference changes per
                    // item, so each PhysicalDelete call carries just the current partida's id.
                    objPN.IdReference = item.IdPartida;
                    objPDNBLL.PhysicalDelete(objPN);
                }
            }

            catch (Exception ex)
            {
                // The rollback runs only when the inherited mapper reports an open session.
                // Without one, the exception is wrapped and rethrown directly.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Splits the text into consecutive 120-character chunks, and the last chunk holds whatever
        /// remains. Characters are appended one at a time, and the buffer is flushed each time the
        /// index reaches a nonzero multiple of 120. Example: a 250-character string gives chunks of
        /// 120, 120 and 10 characters. An empty string gives an empty list.
        /// </summary>
        public List<string> GetStringsSeparatedBy120Caracteres(string p_String)
        {
            List<string> lstStr = new List<string>();
            string strTemp = string.Empty;
            int i = 0;
            int n = 120;

            for (i = 0; i < p_String.Length; i++)
            {
                // The i != 0 test keeps the loop from flushing before the first character. At each
                // flush the buffer holds exactly n characters.
                if (i != 0 && i % n == 0)
                {
                    if (strTemp != string.Empty)
                        lstStr.Add(strTemp);
                    strTemp = string.Empty;
                }
                strTemp = strTemp + p_String[i];
            }

            // Flushes the trailing chunk. For a length that is an exact multiple of 120, such as
            // 240, this is the second full chunk, because the loop only flushes when it reaches
            // the next character.
            if (strTemp != string.Empty)
                lstStr.Add(strTemp);

            return lstStr;
        }

        /// <summary>
        /// Obtiene el Id Prepedimento filtrado por su GUID.
        /// </summary>
        public Nullable<int> GetIdPedimentoByGUID(Guid p_GUID)
        {
            // Map is not assigned on this DAL, unlike in SelectPedimentoConsolidatedWS, so this
            // lookup is not bound to the inherited mapper.
            PedimentoDAL objDAL = new PedimentoDAL();
            return objDAL.GetIdPedimentoByGUID(p_GUID);
        }

        /// <summary>
        /// Joins the inner text of the Log children under the first PedimentoStatus element found.
        /// Between entries it puts the separator followed by one space, with nothing after the last
        /// entry. Example: logs "A" and "B" with separator "," give "A, B". The result is an empty
        /// string when there is no PedimentoStatus element or it has no Log child.
        /// </summary>
        public string GetLogsStatusPedimento(XmlNode p_XmlNode, string p_Separador)
        {
            string strLogsError = string.Empty;
            int i = 0;

            // The descendant axis searches the whole subtree, so a whole response document can be
            // passed in, as the *Call methods do.
            XmlNode nPedimentoStatus = p_XmlNode.SelectSingleNode("descendant::PedimentoStatus");
            XmlNodeList nlLog = null;
            if (nPedimentoStatus != null)
            {
                nlLog = nPedimentoStatus.SelectNodes("Log");
                if (nlLog != null && nlLog.Count > 0)
                {
                    for (i = 0; i < nlLog.Count; i++)
                    {
                        strLogsError = strLogsError + nlLog[i].InnerText;
                        if ((i + 1) < nlLog.Count)
                            strLogsError = strLogsError + p_Separador + " ";
                    }
                }
            }

            return strLogsError;
        }

        /// <summary>
        /// Totals GrossWeight over the packing-list details tied to the invoice detail of the
        /// prepedimento's first DetallePedimento. It returns -1 when the prepedimento has no detail
        /// rows and 0 when there are no packing rows, so callers can tell "no details" apart from
        /// "no weight". Example: packing rows of 10.5 and 4.5 give 15.0.
        /// </summary>
        public double CalculateWeight(int p_IdPrepedimento)
        {
            PackingListDetailBLL objPLDBLL = new PackingListDetailBLL(this.li);
            DetallePedimentoBLL objDPBLL = new DetallePedimentoBLL(this.li);
            IList<DetallePedimento> ilDPs = null;
            IList<PackingListDetail> ilPLDs = null;
            double dPesoBruto = -1;

            ilDPs = objDPBLL.Select(new DetallePedimento() { IdPrepedimento = p_IdPrepedimento });
            int IdDetalleFactura;

            if (ilDPs.Count > 0)
            {
                dPesoBruto = 0;
                // Only the first detail row's IdDetalleFactura is used. Packing lists tied to
                // other detail rows of the same prepedimento are not counted.
                IdDetalleFactura = ilDPs[0].IdDetalleFactura;
                ilPLDs = objPLDBLL.Select(new PackingListDetailFinder() { IdDetalleFactura = IdDetalleFactura });
                if (ilPLDs.Count > 0)
                {
                    foreach (PackingListDetail item in ilPLDs)
                    {
                        dPesoBruto = dPesoBruto + item.GrossWeight;
                    }
                }
            }

            return dPesoBruto;
        }

        /// <summary>
        /// Follows the same lookup path as CalculateWeight but totals CantidadXEmpaque, counting a
        /// row without a value as 0. It returns -1 when there are no detail rows. Example:
        /// quantities 3, null and 5 give 8, and all-null quantities give 0.
        /// </summary>
        public int CalculateBulks(int p_IdPrepedimento)
        {
            PackingListDetailBLL objPLDBLL = new PackingListDetailBLL(this.li);
            DetallePedimentoBLL objDPBLL = new DetallePedimentoBLL(this.li);
            IList<DetallePedimento> ilDPs = null;
            IList<PackingListDetail> ilPLDs = null;
            int iBultos = -1;
            int iBultosTmp = 0;

            ilDPs = objDPBLL.Select(new DetallePedimento() { IdPrepedimento = p_IdPrepedimento });
            int IdDetalleFactura;

            if (ilDPs.Count > 0)
            {
                iBultos = 0;
                IdDetalleFactura = ilDPs[0].IdDetalleFactura;
                ilPLDs = objPLDBLL.Select(new PackingListDetailFinder() { IdDetalleFactura = IdDetalleFactura });
                if (ilPLDs.Count > 0)
                {
                    foreach (PackingListDetail item in ilPLDs)
                    {
                        iBultosTmp = 0;
                        if (item.CantidadXEmpaque.HasValue)
                        {
                            iBultosTmp = item.CantidadXEmpaque.Value;
                        }
                        iBultos = iBultos + iBultosTmp;
                    }
                }
            }

            return iBultos;
        }

        public IList<string> GetPedimentoRejectedAudits(int p_IdPrepedimento)
        {
            PedimentoDAL objDAL = new PedimentoDAL();
            return objDAL.GetPedimentoRejectedAudits(p_IdPrepedimento);
        }

        public void CleanTrackingNumberFromPedimento(int p_IdPrepedimento)
        {
            PedimentoDAL objDAL = new PedimentoDAL();
            objDAL.CleanTrackingNumberFromPedimento(p_IdPrepedimento);
        }
        #endregion OriginalMethods

        #region WebServices
        /// <summary>
        /// Selects consolidated pedimentos for the company id taken from li and the given operation
        /// type. The DAL is bound to the inherited mapper, so an open session is rolled back before
        /// the exception is rethrown.
        /// </summary>
        public IList<ObjectWS> SelectPedimentoConsolidatedWS(string p_operationType)
        {
            PedimentoDAL objDAL = new PedimentoDAL();
            objDAL.Map = mapper;

            PedimentoFinder objFinder = new PedimentoFinder();
            objFinder.IdCompania = li.IdCompany;
            objFinder.OperationType = p_operationType;

            try
            {
                return objDAL.SelectPedimentoConsolidatedWS(objFinder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Bound to the inherited mapper like SelectPedimentoConsolidatedWS, but without any
        /// rollback handling.
        /// </summary>
        public Pedimento GetPedimentoConsolidatedByInvoice(int p_IdInvoice)
        {
            PedimentoDAL objDAL = new PedimentoDAL();
            objDAL.Map = mapper;
            return objDAL.GetPedimentoConsolidatedByInvoice(p_IdInvoice);
        }

		/// <summary>
        /// Se utiliza para enviar pedimento completo(Invoice y Remesas) y/o pedimento temporal por WebService.
		/// </summary>
        public XmlDocument SendPedimentoConsolidadoToCustomBrokerSystem(int p_IdPrepedimento)
        {
            // Returns null without sending anything when bWSCustomBrokerWebService is false, when
            // the patente has no service id for option 3, when no WebServiceExternal row matches
            // that id, or when GetXML yields no document. Otherwise the request is checked against
            // the configured XSD and transformed with the configured XSLT, and the service's
            // response document is returned.
            WebServiceExternalBLL objWSEBLL;
            IList<WebServiceExternal> ilWSEs;
            Nullable<int> IdWSPatenteSetting;
            XmlDocument objResponse = null;

            if (bWSCustomBrokerWebService)
            {
                objWSEBLL = new WebServiceExternalBLL(this.li);
                ilWSEs = new List<WebServiceExternal>();
                // Option 3 of GetID_WSPatenteSettings selects the consolidated-pedimento service
                // setting for this pedimento's patente.
                IdWSPatenteSetting = this.GetID_WSPatenteSettings(p_IdPrepedimento, 3);

                if (IdWSPatenteSetting.HasValue)
                {
                    ilWSEs = objWSEBLL.Select(new WebServiceExternal() { IdWebServiceExternal = IdWSPatenteSetting.Value });
                }

                // ilWSEs starts as an empty list, so a missing setting id skips the send instead
                // of failing on the index below.
                if (ilWSEs.Count > 0)
                {
                    XmlDocument objXMLDocRequest = null;
                    WebServiceExternal objWSE = ilWSEs[0];
                    // GetXML may return null, or a result with no XMLDoc; either case leaves
                    // objXMLDocRequest null and the method returns null.
                    ResultObjects resultObjects = GetXML(p_IdPrepedimento);
                    if (resultObjects != null)
                        objXMLDocRequest = resultObjects.XMLDoc;

                    if (objXMLDocRequest != null)
                    {
                        // XsdPath and XsltPath are resolved through Server.MapPath, so they are
                        // application-relative and need a current HttpContext.
                        string strXsdPath = objWSE.XsdPath;
                        //Llenamos los mensajes
                        List<string> lstMessageError = new List<string>();
                        //Validamos Peticion
                        if (!XMLUtilities.ValidateXML(HttpContext.Current.Server.MapPath(strXsdPath), objXMLDocRequest, out lstMessageError))
                        {
                            // On a validation failure, the error text is added to the request
                            // under the configured root element, the request is logged as sent,
                            // and a validation exception aborts the method. The service is never
                            // called in that case.
                            string strMessageError = objWSEBLL.GenerateMessageFromListErrors(lstMessageError, Resources.LogMessages.CauseInformationNotBeTranferred, Resources.LogMessages.InvalidXML);
                            XmlNode xmlNode = objXMLDocRequest.SelectSingleNode(objWSE.RootElement);
                            WebServiceClass.AddLogResult(objXMLDocRequest, xmlNode, strMessageError);
                            //Guardamos el Log del Error de validaciÛn del documento
                            WebServiceExternalLog objWSEL = new WebServiceExternalLog();
                            objWSEL.IdWebServiceExternal = objWSE.IdWebServiceExternal;
                            objWSEL.XMLSent = objXMLDocRequest;
                            objWSEL.DateSent = DateTime.Now;
                            // The insert returns the new log id, which is stored back on the log
                            // object before the exception is thrown.
                            objWSEL.IdWebServiceExternalLog = new WebServiceExternalLogDAL().Insert(objWSEL);
                            throw new SupplyTrackValidationException(strMessageError);
                        }

                        // The XSLT output, built with the argument list taken from the service
                        // settings, is stored on objWSE before objWSE is handed to CallWebService.
                        objWSE.XmlData = objWSEBLL.TransformXSLT(HttpContext.Current.Server.MapPath(objWSE.XsltPath), objXMLDocRequest, objWSEBLL.GetXsltArgumentList(objWSE));
                        try
                        {
                            objResponse = objWSEBLL.CallWebService(objWSE);
                        }
                        catch (Exception ex)
                        {
                            // Any failure from the service call reaches callers only as its
                            // message inside a SupplyTrackValidationException.
                            throw new SupplyTrackValidationException(ex.Message);
                        }
                    }
                }
            }

            return objResponse;
        }

        /// <summary>
        /// Maps an option code to the external-service setting id for the pedimento's patente. Each
        /// of the options 0 to 3 calls a different PatenteSettingsBLL lookup with IdPatente, and
        /// that lookup's result may itself be null. The method returns null when the pedimento does
        /// not exist or the option falls outside 0 to 3.
        /// </summary>
        public Nullable<int> GetID_WSPatenteSettings(int p_IdPrepedimento, int p_OptionCBS)
        {
            PatenteSettingsBLL objPSBLL = new PatenteSettingsBLL(this.li);
            Pedimento objPedimento = null;
            // The pedimento is read through a new PedimentoBLL built with the same li value, not
            // through this instance.
            PedimentoBLL objBLL = new PedimentoBLL(this.li);
            Nullable<int> iId = null;
            int iIdPatente = -1;

            objPedimento = objBLL.Select(p_IdPrepedimento);
            if (objPedimento != null)
            {
                iIdPatente = objPedimento.IdPatente;
                switch (p_OptionCBS)
                {
                    case 0:
                        iId = objPSBLL.WSSendPedimentoCompletoToCustomBroker(iIdPatente);//pedimento completo
                        break;
                    case 1:
                        iId = objPSBLL.WSSendPedimentoStatusToCustomBroker(iIdPatente);//status pedimento
                        break;
                    case 2:
                        iId = objPSBLL.WSSendPedimentoRemesaToCustomBroker(iIdPatente);//remesa
                        break;
                    case 3:
                        iId = objPSBLL.WSSendPedimentoConsolidadoToCustomBroker(iIdPatente);//pedimento consolidado
                        break;
                    default:
                        iId = null;
                        break;
                }
            }
            return iId;
        }

        /// <summary>
        /// Stores the enum's integer value in StatusCBS and saves the whole pedimento through
        /// Update. If Select finds no pedimento, nothing is written.
        /// </summary>
        [UnitTestInfo(UnitTestDevelopmentStatusEnum.NotStarted)]
        public void UpdateStatusCBS(int p_IdPrepedimento, EnumPedimentoStatus p_Enum)
        {
            int iStatus = (int)p_Enum;
            Pedimento objPedimento = null;

            objPedimento = this.Select(p_IdPrepedimento);
            if (objPedimento != null)
            {
                objPedimento.StatusCBS = iStatus;
                this.Update(objPedimento);
            }
        }

        /// <summary>
        /// Returns false with an empty string for any integer that EnumPedimentoStatus does not
        /// define. For defined values it returns true and a display text. Most texts come from
        /// resources, InCustomSystem uses fixed English text, and LogError and NA combine resource
        /// words. A defined member without a case here returns true with an empty string.
        /// </summary>
        public bool ResourceEnumPedimentoStatus(int p_iEnumPS, out string strResource)
        {
            bool blnResult = false;
            strResource = string.Empty;
            // Enum.IsDefined guards the cast below, so undefined numbers never reach the switch.
            if (Enum.IsDefined(typeof(EnumPedimentoStatus), p_iEnumPS))
            {
                blnResult = true;
                switch ((EnumPedimentoStatus)p_iEnumPS)
                {
                    case EnumPedimentoStatus.Authorized:
                        strResource = Resources.SupplyTrack.Authorized;
                        break;
                    case EnumPedimentoStatus.Closed:
                        strResource = Resources.SupplyTrack.Closed;
                        break;
                    case EnumPedimentoStatus.Created:
                        strResource = Resources.SupplyTrack.Created;
                        break;
                    case EnumPedimentoStatus.Delete:
                        strResource = Resources.SupplyTrack.Delete;
                        break;
                    case EnumPedimentoStatus.InCustomSystem:
                        strResource = "In custom system";
                        break;
                    case EnumPedimentoStatus.LogError:
                        strResource = Resources.SupplyTrack.Log + " error";
                        break;
                    case EnumPedimentoStatus.NA:
                        strResource = Resources.SupplyTrack.No + " " + Resources.SupplyTrack.Authorized;
                        break;
                    case EnumPedimentoStatus.Valid:
                        strResource = Resources.SupplyTrack.Valid;
                        break;
                }
            }
            return blnResult;
        }

        /// <summary>
        /// The DAL is bound to the inherited mapper before the update runs, so the update takes
        /// part in its session.
        /// </summary>
        [UnitTestInfo(UnitTestDevelopmentStatusEnum.NotStarted)]
        public void UpdateValores(Pedimento param)
        {
            new PedimentoDAL
            {
                Map = this.mapper
            }.UpdateValores(param);
        }

        /// <summary>
        /// Returns true as soon as one remesa of the prepedimento has SentCustomBroker false. It
        /// returns false when there are no remesas or every one has been sent.
        /// </summary>
        [UnitTestInfo(UnitTestDevelopmentStatusEnum.NotStarted)]
        public bool RemesasPendingToSendCBS(int p_IdPrepedimento)
        {
            RemesaBLL objBLL = new RemesaBLL(li);
            Remesa objRemesa = new Remesa();
            objRemesa.IdPrepedimento = p_IdPrepedimento;
            bool blnPending = false;

            IList<Remesa> ilRemesas = objBLL.Select(objRemesa);

            if (ilRemesas.Count > 0)
            {
                foreach (Remesa objRemesaTemp in ilRemesas)
                {
                    if (objRemesaTemp.SentCustomBroker == false)
                    {
                        blnPending = true;
                        break;
                    }
                }
            }
            return blnPending;
        }

        /// <summary>
        /// Returns true only when idPatente is positive and an active Reference pattern exists for
        /// the given aduana. The pattern search uses the IdPatent of the record returned by
        /// SelectAllEntidadesXPatente, not idPatente directly.
        /// </summary>
        public bool IsAutomaticReferenceActive(int idPatente, int idAduana)
        {
            string strPatternForReference = string.Empty;
            PedimentoNumberPatternBLL blOPatternNumberPedimentoNum = new PedimentoNumberPatternBLL(li);
            PatentXEntityDAL daOPatentXEntity = new PatentXEntityDAL();
            PatentXEntity objPatentPEntity = new PatentXEntity();
            PedimentoNumberPattern objOPatternReference = null;

            if (idPatente > 0)
            {
                objPatentPEntity = daOPatentXEntity.SelectAllEntidadesXPatente(idPatente);
                objOPatternReference = blOPatternNumberPedimentoNum.SearchPatternFor(PedimentoObjectType.Reference, objPatentPEntity.IdPatent, idAduana);
                if (objOPatternReference != null && objOPatternReference.Active)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same steps as IsAutomaticReferenceActive, but it searches for the Number pattern instead
        /// of the Reference pattern.
        /// </summary>
        public bool IsAutomaticNumberActive(int idPatente, int idAduana)
        {
            string strPatternForNumber = string.Empty;
            PedimentoNumberPatternBLL blOPatternNumberPedimentoNum = new PedimentoNumberPatternBLL(li);
            PatentXEntityDAL daOPatentXEntity = new PatentXEntityDAL();
            PatentXEntity objPatentPEntity = new PatentXEntity();
            PedimentoNumberPattern objOPatternNumber = null;

            if (idPatente > 0)
            {
                objPatentPEntity = daOPatentXEntity.SelectAllEntidadesXPatente(idPatente);
                objOPatternNumber = blOPatternNumberPedimentoNum.SearchPatternFor(PedimentoObjectType.Number, objPatentPEntity.IdPatent, idAduana);
                if (objOPatternNumber != null && objOPatternNumber.Active)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the first electronic-payment response and finds catalogue entries with IdDominio 9
        /// whose Name equals the response's bank name. If one exists, it finds the pedimento and
        /// sets IdBanco to the first entry's IdCatalogo. A non-empty Reference finds the pedimento
        /// by reference alone. An empty Reference switches to patente and document number, plus a
        /// dispatch-aduana check. The method returns true whether or not anything was updated.
        /// Parsing and navigation errors propagate.
        /// </summary>
        public bool AssignBankPedimento(XmlDocument XMLDoc)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(XMLDoc.InnerXml);

            ElectronicPayment2 objPayment = ElectronicPayment2.LoadFromString(XMLDoc.InnerXml);
            string strBank = objPayment.ElectronicPaymentsResponse.First.ElectronicPaymentResponse2.First.Bank.First.Name.Value.ToString();
            IList<Catalogo> ilBancos = new CatalogoBLL(li).Select(new CatalogoFinder() { IdDominio = 9, Name = strBank });
            if (ilBancos.Count > 0)
            {
                PedimentoBLL objBLLPedimento = new PedimentoBLL(li);
                PedimentoFinder objFinderPedimento = new PedimentoFinder();
                Pedimento objPedimento = null;
                string strAduanaDespacho = null;
                bool booFlag = true;

                // Every field is read from the first ElectronicPaymentResponse2 entry; any further
                // responses in the document are not looked at.
                objFinderPedimento.Referencia = ((ElectronicPaymentResponse)objPayment.ElectronicPaymentsResponse.First.ElectronicPaymentResponse2.First).Reference.Value.ToString();
                if (objFinderPedimento.Referencia.Equals(string.Empty))
                {
                    objFinderPedimento.Patente = ((ElectronicPaymentResponse)objPayment.ElectronicPaymentsResponse.First.ElectronicPaymentResponse2.First).Patente.Value.ToString();
                    strAduanaDespacho = ((ElectronicPaymentResponse)objPayment.ElectronicPaymentsResponse.First.ElectronicPaymentResponse2.First).Customs.Value.ToString();
                    objFinderPedimento.NumeroPedimento = ((ElectronicPaymentResponse)objPayment.ElectronicPaymentsResponse.First.ElectronicPaymentResponse2.First).DocumentNumber.Value.ToString();
                }

                IList<Pedimento> ilPedimentos = objBLLPedimento.Select(objFinderPedimento);
                if (ilPedimentos.Count > 0)
                {
                    objPedimento = ilPedimentos[0];
                    // strAduanaDespacho stays null on the reference path, so the prefix check
                    // applies only when matching by patente and number. Example: a Customs value
                    // of "240" accepts an AduanaDespacho of "2400".
                    if (strAduanaDespacho != null && !objPedimento.AduanaDespacho.StartsWith(strAduanaDespacho))
                        booFlag = false;
                    if (booFlag)
                    {
                        objPedimento.IdBanco = ilBancos[0].IdCatalogo;
                        objBLLPedimento.Update(objPedimento);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Valida que la patente exista o en caso contrario que no este autorizada
        /// </summary>
        public bool? IsPatenteAutorizada(int IdPatente)
        {
            // Three possible results: null when no PatenteSettings row exists for the patente,
            // otherwise the Active flag of the first row returned.
            bool? ActivationAccess = null;
            PatenteSettingsBLL objPatenteSettingsBLL = new PatenteSettingsBLL(li);
            PatenteSettings objPatenteSettings = new PatenteSettings();
            IList<PatenteSettings> ilistRestults = null;

            objPatenteSettings.IdPatente = IdPatente;
            ilistRestults = objPatenteSettingsBLL.Select(objPatenteSettings);

            if (ilistRestults != null && ilistRestults.Count > 0)
            {
                if (ilistRestults[0].Active)//validar si la patente activa para mandar estos datos
                {
                    ActivationAccess = true;
                }
                else
                {
                    ActivationAccess = false;
                }
            }

            return ActivationAccess;
        }
        #endregion WebServices

        [UnitTestInfo(UnitTestDevelopmentStatusEnum.NotStarted)]
        public bool PedimentoMLToBeUpdatedFromSAT(int idPrepedimento)
        {
            if (idPrepedimento > 0)
            {
                Pedimento objPedimento = this.Select(idPrepedimento);
                // True only for a pedimento that is neither closed nor authorized and that was
                // either created with CreatedBy "U" (ignoring case) or is consolidated. Ids of
                // zero or below return false without any lookup.
                if (objPedimento != null && ((string.Equals(objPedimento.CreatedBy, "U", StringComparison.OrdinalIgnoreCase)
                        && !objPedimento.Cerrado && !objPedimento.Autorizado) ||
                        (objPedimento.Consolidated && !objPedimento.Cerrado && !objPedimento.Autorizado)))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public bool PedimentoIsPaid(Pedimento p_Pedimento)
        {
            bool blReturn = false;

            if (p_Pedimento != null)
            {
                int iIdPrepedimento = p_Pedimento.IdPrepedimento;
                string strNumeroPedimento = p_Pedimento.NumeroPedimento;
                // A pedimento counts as paid only when FechaPago holds something other than
                // DateTime.MinValue and Estatus is 'C'. A null pedimento is never paid.
                if (p_Pedimento.FechaPago != DateTime.MinValue && p_Pedimento.Estatus == 'C')
                {
                    blReturn = true;
                }
            }

            return blReturn;
        }

        /// <summary>
        /// Clears Cerrado, sets ReOpen and saves the pedimento. It then writes an edit action log
        /// whose text is the Pedimento type name followed by the ReOpen resource, and finally
        /// creates the form-opened event object for this id.
        /// </summary>
        [UnitTestInfo(UnitTestDevelopmentStatusEnum.Implemented,
            Description = "One of the methods that uses objLogActionBLL.InsertLogAction uses Http.Context.Current which is no available. Therefore test can't be run.")]
        [UnitTestInfo(UnitTestDevelopmentStatusEnum.Partial,
            Description = "This method or its related method uses Resources of App_GlobalResources which are not available when running Unit Tests.\r\n" +
                "Steps in http://blog.example/archive/2009/07/16/resource-files-and-asp-net-mvc-projects.aspx must be followed in order to get a 'Passed' result.")]
        public void ReOpen(int p_idPedimento)
        {
            LogActionBLL objLogActionBLL = new LogActionBLL(li);

            Pedimento objPedimento = this.Select(p_idPedimento);
            objPedimento.Cerrado = false;
            objPedimento.ReOpen = true;
            this.Update(objPedimento);

            //Insert log
            objLogActionBLL.InsertLogAction((int)SupplyTrack.Enums.ActionsEnum.ToEdit,
                typeof(Pedimento).ToString() + Resources.SupplyTrack.ReOpen, p_idPedimento);

            // Only IdPedimento is set on the event object before the using block disposes it.
            using (ImportExportFormOpened objEvent = new ImportExportFormOpened())
                objEvent.IdPedimento = p_idPedimento;
        }

        /// <summary>
        /// Loads the pedimento and passes it to the overload that takes a Pedimento.
        /// </summary>
        [UnitTestInfo(UnitTestDevelopmentStatusEnum.NotStarted)]
        public bool IsRelatedToDocument(int p_IdPedimento)
        {
            Pedimento objPedimento = this.Select(p_IdPedimento);
            return this.IsRelatedToDocument(objPedimento);
        }

        [UnitTestInfo(UnitTestDevelopmentStatusEnum.NotStarted)]
        public DataSet ConsultarDetalleParaPrepedimentoXFactura(PedimentoParams p_PedimentoParams)
        {
            PedimentoDAL objDAL = new PedimentoDAL();
            return objDAL.ConsultarDetalleParaPrepedimentoXFactura(p_PedimentoParams);
        }

        /// <summary>
        /// Three steps in a fixed order. First the DAL updates the partidas. Then
        /// GT_RecalculaValorAduanaXPartida recomputes each partida's value. Finally
        /// RecalcularIVAyDTAPartida works from those values, so it must run last. The stored
        /// procedure runs on ApplicationSettings.ConnectionString, not through the mapper.
        /// IdPrepedimento must have a value, because .Value throws otherwise.
        /// </summary>
        [UnitTestInfo(UnitTestDevelopmentStatusEnum.NotStarted)]
        public void ActualizarPartidasXPedimentoSAAIM3(PedimentoParams p_PedimentoParam)
        {
            PedimentoDAL objDAL = new PedimentoDAL();
            objDAL.ActualizarPartidasXPedimentoSAAIM3(p_PedimentoParam);
            // Regla:  El valor de Aduana de partida siempre se calcula por default. Y las tasas de
            // de IVA y DTA se determinan por default por el sistema pero pueden se ajustadas por una regla por Rango.
            DataSetHelper.ExecuteNonQuery(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, 
                "GT_RecalculaValorAduanaXPartida",
                new SqlParameter[] { new SqlParameter("@idPrepedimento", (object)p_PedimentoParam.IdPrepedimento) });

            // Proceso:
            // 1.- IVA
            // 2.- Si IVA = '0.00', 
            // 3.- Calcula % de paartida de total de IVA en ValorAduana.
            // 4.- Calcula el % de IVA en la Partida.
            this.RecalcularIVAyDTAPartida(p_PedimentoParam.IdPrepedimento.Value);
        }

        /// <summary>
        /// Runs the same three-step sequence as ActualizarPartidasXPedimentoSAAIM3; only the DAL
        /// update method called first is different.
        /// </summary>
        public void ActualizarPartidasXPedimentoSAAIM3_DML(PedimentoParams p_PedimentoParam)
        {
            PedimentoDAL objDAL = new PedimentoDAL();
            objDAL.ActualizarPartidasXPedimentoSAAIM3_DML(p_PedimentoParam);
            // Regla:  El valor de Aduana de partida siempre se calcula por default. Y las tasas de
            // de IVA y DTA se determinan por default por el sistema pero pueden se ajustadas por una regla por Rango.
            DataSetHelper.ExecuteNonQuery(ApplicationSettings.ConnectionString, CommandType.StoredProcedure,
                "GT_RecalculaValorAduanaXPartida",
                new SqlParameter[] { new SqlParameter("@idPrepedimento", (object)p_PedimentoParam.IdPrepedimento) });

            // Proceso:
            // 1.- IVA
            // 2.- Si IVA = '0.00', 
            // 3.- Calcula % de paartida de total de IVA en ValorAduana.
            // 4.- Calcula el % de IVA en la Partida.
            this.RecalcularIVAyDTAPartida(p_PedimentoParam.IdPrepedimento.Value);
        }

        [UnitTestInfo(UnitTestDevelopmentStatusEnum.NotStarted)]
        public DataSet ConsultarDetalleParaPrepedimentoXFacturaRemesa(PedimentoParams p_PedimentoParams)
        {
            PedimentoDAL objDAL = new PedimentoDAL();
            return objDAL.ConsultarDetalleParaPrepedimentoXFacturaRemesa(p_PedimentoParams);
        }

        /// <summary>
        /// Obtiene de la base de datos si el IdPerdimento tiene disponible material para creear la remesa.
        /// </summary>
        [UnitTestInfo(UnitTestDevelopmentStatusEnum.NotStarted)]
        public bool AreAvailableDetailsForRemesa(PedimentoParams p_PedimentoParams)
        {
            PedimentoDAL objDAL = new PedimentoDAL();
            return objDAL.AreAvailableDetailsForRemesa(p_PedimentoParams);
        }

        /// <summary>
        /// Fills a finder with number, patente, dispatch aduana and operation type, then asks the
        /// DAL whether that combination already exists.
        /// </summary>
        [UnitTestInfo(UnitTestDevelopmentStatusEnum.NotStarted)]
        public bool IsPedimentoRepeated(string NumeroPedimento, int IdPatente, int IdAduanaDespacho, string TipoOperacion)
        {
            PedimentoFinder objPedimentoFinder = new PedimentoFinder();
            objPedimentoFinder.IdPatente = IdPatente;
            objPedimentoFinder.IdAduanaDespacho = IdAduanaDespacho;
            objPedimentoFinder.NumeroPedimento = NumeroPedimento;
            objPedimentoFinder.OperationType = TipoOperacion;   
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            return objPedimentoDAL.IsPedimentoRepeatedByUQ(objPedimentoFinder);
        }

        /// <returns>0=Valor Total en Dolar; 1=Valor Factura; 2=Valor Pago</returns>
        public string[] GetValoresFromInvoice(DataTable tblFacturas, decimal decExchangeRate)
        {
            // The dollar total is the sum of PrecioUnitario × CantidadUMC over all rows. That
            // total times the exchange rate fills both other entries, and every value is formatted
            // as "N4" in the current culture. Example: rows 2.5×4 and 1×10 at rate 18 give
            // "20.0000", "360.0000", "360.0000". An empty table gives zeros, and a non-numeric
            // cell throws FormatException.
            decimal decValorxQtyWithUOM = new decimal(0);
            decimal decQtyWithUMC = new decimal(0);
            decimal decTotalDolarAmount = new decimal(0);
            decimal decTotalControlAmount = new decimal(0);

            if (tblFacturas.Rows.Count > 0)
            {
                foreach (DataRow rowTmp in tblFacturas.Rows)
                {
                    decValorxQtyWithUOM = new decimal(0);
                    decValorxQtyWithUOM = decimal.Parse(rowTmp["PrecioUnitario"].ToString());
                    decQtyWithUMC = decimal.Parse(rowTmp["CantidadUMC"].ToString());
                    decValorxQtyWithUOM = (decValorxQtyWithUOM * decQtyWithUMC);
                    decTotalDolarAmount = decTotalDolarAmount + decValorxQtyWithUOM;
                }
            }
            // Entries 1 and 2 of the returned array are built from the same product, so they
            // always hold the same text.
            decTotalControlAmount = (decTotalDolarAmount * decExchangeRate);
            return new string[] { decTotalDolarAmount.ToString("N4"), decTotalControlAmount.ToString("N4"), decTotalControlAmount.ToString("N4") };
        }

        [UnitTestInfo(UnitTestDevelopmentStatusEnum.NotStarted)]
        public string GetExchangeRateOnSelectedPaymentDate(string DateSelected)
        {
            TipoCambio objTCImportacion = new TipoCambio();
            TipoCambioBLL blTCambio = new TipoCambioBLL(li);
            DateTime dtTemporal;

            // The text is parsed with the current culture, and the exchange rate is looked up for
            // the day before the parsed date.
            if (!string.IsNullOrEmpty(DateSelected) && DateTime.TryParse(DateSelected, out dtTemporal))
            {
                //Se obtiene el tipo de cambio del dia anterior
                objTCImportacion = blTCambio.SelectExchangeRate(dtTemporal.AddDays(-1));
                // The result is an empty string for empty or unparsable text, for a missing rate,
                // or for a rate of zero.
                if (objTCImportacion != null && objTCImportacion.TipoDeCambio != 0)
                    return objTCImportacion.TipoDeCambio.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Does nothing unless both flags are true. Otherwise it sends the status, saves the status
        /// parsed from the response, and, on InCustomSystem, closes a consolidated pedimento when
        /// both IsConsolidated and Close are set. LogError throws with the ErrorLogSIS text
        /// followed by the comma-joined logs. The status is saved before that exception, so it is
        /// still recorded.
        /// </summary>
        public void SendPedimentoStatusToCustomBrokerCall(int p_IdPrepedimento, bool WSSendStatusPedimentoToCustomBroker, bool CallCustomBrokerSystem, bool IsConsolidated = false, bool Close = false)
        {
            if (WSSendStatusPedimentoToCustomBroker && CallCustomBrokerSystem)
            {
                XmlDocument xmlDoc = SendStatusToCustomBrokerSystem(p_IdPrepedimento, null);
                if (xmlDoc != null)
                {
                    EnumPedimentoStatus eps = GetStatusPedimento(xmlDoc);
                    UpdateStatusCBS(p_IdPrepedimento, eps);
                    if (eps == EnumPedimentoStatus.InCustomSystem)
                    {
                        if (IsConsolidated && Close)
                        {
                            UpdatePedimentoToConsolidatedClose(p_IdPrepedimento);
                        }
                    }
                    else if (eps == EnumPedimentoStatus.LogError)
                    {
                        string strLog = string.Empty;
                        strLog = Resources.SupplyTrack.ErrorLogSIS;
                        strLog += GetLogsStatusPedimento(xmlDoc, ",");
                        throw new SupplyTrackValidationException(strLog);
                    }
                }
                else
                {
                    // A null response from the status send ends in the not-sent validation
                    // exception.
                    throw new SupplyTrackValidationException(Resources.Errors.PrepedimentoNotSendToCustomBroker);
                }
            }
        }

        /// <summary>
        /// Picks the consolidated sender or the complete sender from the pedimento's Consolidated
        /// flag; a missing pedimento is treated as not consolidated. The response is handled as in
        /// SendPedimentoStatusToCustomBrokerCall, without the close step. The consolidated sender
        /// returns null when its service is disabled or not configured, so those cases end in the
        /// not-sent exception.
        /// </summary>
        public void SendPedimentoCompletoToCustomBrokerCall(int p_IdPrepedimento, bool WSSendPedimentoCompletoToCustomBroker, bool CallCustomBrokerSystem)
        {
            if (WSSendPedimentoCompletoToCustomBroker && CallCustomBrokerSystem)
            {
                bool blnConsolidated = false;
                Pedimento objPedimento = this.Select(p_IdPrepedimento);
                if (objPedimento != null)
                {
                    blnConsolidated = objPedimento.Consolidated;
                }

                XmlDocument xmlDoc = null;
                if (!blnConsolidated)
                {
                    xmlDoc = SendPedimentoCompletoToCustomBrokerSystem(p_IdPrepedimento);
                }
                else
                {
                    xmlDoc = this.SendPedimentoConsolidadoToCustomBrokerSystem(p_IdPrepedimento);
                }

                if (xmlDoc != null)
                {
                    EnumPedimentoStatus eps = GetStatusPedimento(xmlDoc);
                    this.UpdateStatusCBS(p_IdPrepedimento, eps);
                    if (eps == EnumPedimentoStatus.InCustomSystem)
                    {

                    }
                    else if (eps == EnumPedimentoStatus.LogError)
                    {
                        string strLog = string.Empty;
                        strLog = Resources.SupplyTrack.ErrorLogSIS;
                        strLog += GetLogsStatusPedimento(xmlDoc, ",");
                        throw new SupplyTrackValidationException(strLog);
                    }
                }
                else
                {
                    throw new SupplyTrackValidationException(Resources.Errors.PrepedimentoNotSendToCustomBroker);
                }
            }
        }

        /// <summary>
        /// Without multi-location, the entity must equal the company id from li. With
        /// multi-location, the check goes to ValidateMultilocationEntities with the prepedimento id
        /// and that company id.
        /// </summary>
        public bool ValidOperationEntity(int IdPrepedimento, int IdOperationEntity, bool MultiLocation)
        {
            bool isValid = true;
            int iSessionIdCompany = li.IdCompany;

            if (MultiLocation == false)
            {
                if (!(IdOperationEntity == iSessionIdCompany))
                {
                    isValid = false;
                }
            }
            else
            {
                isValid = this.ValidateMultilocationEntities(IdPrepedimento, iSessionIdCompany);
            }

            return isValid;
        }

        /// <summary>
        /// Audita si dos cantidades estan dentro del rango de tolerancia establecido en la tabla de Settings de Brimelor.
        /// </summary>
        [UnitTestInfo(UnitTestDevelopmentStatusEnum.NotStarted)]
        public bool AuditarCantidades(string A, string B)
        {
            // Parses both texts as float in the current culture and accepts them when their
            // difference lies within plus or minus the tolerance, limits included. The tolerance
            // is an integer read for the company. Example: "10.4" against "10" with tolerance 1
            // differs by 0.4 and passes. Any exception, including unparsable or null input,
            // returns false.
            try
            {
                float fDif;
                float fcEscrito;
                float fcCalculada;

                fcEscrito = float.Parse(A.Trim());
                fcCalculada = float.Parse(B.Trim());

                fDif = fcEscrito - fcCalculada;

                SettingsBLL blSETTINGS = new SettingsBLL(li);
                int iIdCompany = li.IdCompany;
                // The tolerance is whole-numbered, so with a value of 0 only an exact float match
                // passes.
                int iTolerance = blSETTINGS.SelectBrimelorAuditTolerance(iIdCompany);

                if (fDif <= iTolerance && fDif >= -iTolerance)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Parses the text with the current culture and returns an eight-digit year-month-day
        /// string. Unparsable text throws FormatException.
        /// </summary>
        public string AFechaAnsi(string Fecha)
        {
            return Convert.ToDateTime(Fecha).ToString("yyyyMMdd");
        }

        /// <summary>
        /// The deleted event object is created and disposed first. Then all pedimento and partida
        /// notes are removed, then the SAT pedimento reference, and last the prepedimento itself
        /// through clsPrepedimento on the application connection string.
        /// </summary>
        public void EliminarPrepedimento(int p_IdPrepedimento)
        {
            SATPedimentoBLL objSATPedimentoBLL = new SATPedimentoBLL(li);
            using (ImportExportFormDeleted objEvent = new ImportExportFormDeleted())
                objEvent.IdPedimento = p_IdPrepedimento;
            this.DeleteAllPedimentoNotes(p_IdPrepedimento);
            objSATPedimentoBLL.DeletePedimentoReference(p_IdPrepedimento);
            clsPrepedimento.EliminarPrepedimento(ApplicationSettings.ConnectionString, p_IdPrepedimento);
        }
		#endregion Methods
	}
}
