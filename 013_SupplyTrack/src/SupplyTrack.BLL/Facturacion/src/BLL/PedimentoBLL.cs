/*
 * Builds and sends status data for Pedimento records, and checks their rectification, closed and
 * consolidated states. PedimentoStatusData reads a stored record plus its entity, patent, catalog,
 * identifier and audit data into a status XML document. Its status comes from
 * GetStatusPedimento(int). GetXMLPedimentoStatus turns an inbound parameter list into a finder and
 * resolves one record id for PedimentoStatusData. The send methods take that XML, or the document
 * from GetXML, validate it against a schema and transform it with XSLT before calling a configured
 * external service. Several other methods pass straight through to data-access classes, rethrowing
 * failures as a plain Exception with the same message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Attrs;
using System.Xml;
using Brimelor.Shared.Tools;
using XmlV2Class;
using SupplyTrack.Enums;

namespace SupplyTrack.BLL
{
    public partial class PedimentoBLL : GenericBLL<Pedimento, SupplyTrack.DAL.PedimentoDAL, int, PedimentoFinder>
    {
        /// <summary>
        /// Builds the status XML for one record, or returns an empty ResultObjects with XMLDoc
        /// unset when Select finds nothing. Optional parts are skipped rather than failing: a
        /// missing patent link, a missing customs catalog value, a transport code that doesn't
        /// parse, or a non-positive regimen id. The typed document is serialized with SaveToString
        /// and reloaded into a plain XmlDocument. The send methods can then run XPath, validation
        /// and XSLT on it.
        /// </summary>
        [UnitTestInfoAttribute(SupplyTrack.Attrs.UnitTestDevelopmentStatusEnum.Tested)]
        public ResultObjects PedimentoStatusData(int p_IdPrepedimento)
        {
            Pedimento objPedimento = Select(p_IdPrepedimento);
            ResultObjects resultObjects = new ResultObjects();
            if (objPedimento != null)
            {
                XmlV2Class.Prepedimento.Prepedimento2 xmlDocPedimento2 = XmlV2Class.Prepedimento.Prepedimento2.CreateDocument();
                XmlV2Class.Prepedimento.PedimentosStatusType pedimentosStatus = xmlDocPedimento2.PedimentosStatus.Append();
                XmlV2Class.Prepedimento.PedimentoStatusType2 pedimentoStatus2 = pedimentosStatus.PedimentoStatus2.Append();
                Catalogo objCatalogo = new Catalogo();
                CatalogoBLL catalogoBLL = new CatalogoBLL(li);
                XmlDocument xmlD = new XmlDocument();
                EntidadBLL entidadBLL = new EntidadBLL(li);
                Entidad objE = null;
                // When the operating entity is not found, CompanyNumber holds the resource text
                // CompanyNumberNotValid instead of a number. Downstream schema validation sees
                // that text either way.
                objE = entidadBLL.Select(objPedimento.IdEntidadOperacion);
                if (objE != null)
                {
                    pedimentoStatus2.CompanyNumber.Value = objE.NumeroEntidad;
                }
                else
                {
                    pedimentoStatus2.CompanyNumber.Value = Resources.LogMessages.CompanyNumberNotValid;
                }
                pedimentoStatus2.Number.Value = objPedimento.NumeroPedimento;
                // Only the first PatentXEntity matching the patent id supplies the patent number.
                // With no match, Patent is left unset.
                IList<PatentXEntity> iPat = new PatentXEntityBLL(li).Select(new PatentXEntityFinder { IdPatent = objPedimento.IdPatente });
                if (iPat.Count > 0)
                    pedimentoStatus2.Patent.Value = iPat[0].Number;
                // StringVar1 of the customs catalog entry carries both codes. Its first two
                // characters become CustomsCode and its last character becomes Section; for
                // example "ABC" gives "AB" and "C". Substring(0, 2) needs a value of at least two
                // characters.
                objCatalogo = catalogoBLL.Select(objPedimento.IdAduanaDespacho);
                if (objCatalogo != null && !string.IsNullOrEmpty(objCatalogo.StringVar1))
                    pedimentoStatus2.CustomsCode.Value = objCatalogo.StringVar1.Substring(0, 2);
                if (objCatalogo != null && !string.IsNullOrEmpty(objCatalogo.StringVar1))
                    pedimentoStatus2.Section.Value = objCatalogo.StringVar1.Substring(objCatalogo.StringVar1.Length - 1, 1);
                pedimentoStatus2.OperationType2.Value = objPedimento.TipoOperacion;
                pedimentoStatus2.Reference.Value = objPedimento.Referencia;
                pedimentoStatus2.Code.Value = objPedimento.ClavePedimento;
                // Consolidated is written only when true, so a non-consolidated record leaves the
                // element at its default.
                if (objPedimento.Consolidated)
                {
                    pedimentoStatus2.Consolidated.Value = true;
                }
                // The arrival transport code comes back as a string. If decimal.TryParse fails,
                // CodeTransport_Arrival is not set; the -1 initial value is overwritten by
                // TryParse and is never written to the XML.
                string strCodeTransport = new SupplyTrack.DAL.PedimentoDAL().getCodeOfTransporteArriboByPrepedimento(p_IdPrepedimento);
                decimal CodeTransport = new decimal(-1);
                if (decimal.TryParse(strCodeTransport, out CodeTransport))
                    pedimentoStatus2.CodeTransport_Arrival.Value = CodeTransport;
                // IdRegimen is preferred when positive; otherwise IdRegimenReal is used. If both
                // are 0 or less, no Regimen is written.
                int idRegimen = (objPedimento.IdRegimen > 0 ? objPedimento.IdRegimen : objPedimento.IdRegimenReal);
                if (idRegimen > 0)
                {
                    objCatalogo = catalogoBLL.Select(idRegimen);
                    if (!string.IsNullOrEmpty(objCatalogo.StringVar1))
                    {
                        pedimentoStatus2.Regimen.Value = objCatalogo.StringVar1;
                    }
                }
                // GetStatusPedimento(int) returns a non-nullable enum, so the nullable here always
                // holds a value and .Value below does not throw for that reason.
                EnumPedimentoStatus? enumPededimentoStatus = GetStatusPedimento(p_IdPrepedimento);
                pedimentoStatus2.Status.Value = (int)enumPededimentoStatus.Value;
                SupplyTrack.DAL.PedimentoIdentifierDAL identifierDAL = new SupplyTrack.DAL.PedimentoIdentifierDAL();
                IList<PedimentoIdentifier> identifierList = identifierDAL.SelectPedimentoIdentifier(p_IdPrepedimento);
                // Each identifier row becomes its own Identifiers entry with the identifier and
                // both complements, in the order the data-access call returns them.
                if (identifierList.Count > 0)
                {
                    foreach (PedimentoIdentifier identifier in identifierList)
                    {
                        XmlV2Class.Prepedimento.Identifier Identifier = pedimentoStatus2.Identifiers.Append();
                        Identifier.Identifier2.Value = identifier.Identifier;
                        Identifier.Commplement1.Value = identifier.Complement1;
                        Identifier.Commplement2.Value = identifier.Complement2;
                    }
                }
                // Rejection audit texts are attached only for Rejected records, one Log2 entry per
                // audit string. GetStatusPedimento has already required at least one such audit to
                // reach this status.
                if (enumPededimentoStatus.Equals(EnumPedimentoStatus.Rejected))
                {
                    IList<string> laudit = GetPedimentoRejectedAudits(p_IdPrepedimento);
                    foreach (string audit in laudit)
                    {
                        XmlV2Class.Prepedimento.xs.anyType log = pedimentoStatus2.Log2.Append();
                        log.Value = audit;
                    }
                }
                string xmlDocString = xmlDocPedimento2.SaveToString(true); ;
                xmlD.LoadXml(xmlDocString);
                resultObjects.XMLDoc = xmlD;
            }
            return resultObjects;
        }
        /// <summary>
        /// Reads the first GenericOutbound element of the inbound document and copies recognized
        /// Name/Value parameters into a finder. Recognized names are Number, Patent, CustomsCode
        /// and OperationType. Any other name is ignored, and a repeated name keeps its last value.
        /// The search is always scoped to the idCompany field rather than to objLogInfo. When no
        /// record id above 0 is found, the empty ResultObjects is returned without XML.
        /// </summary>
        public ResultObjects GetXMLPedimentoStatus(System.Xml.XmlDocument xmlDocument, LoginInfo objLogInfo, int idLogWebService)
        {
            XmlV2Class.GenericOutbound.GenericOutbound2 xmlGenericOutbound2GenericOutboundImport2 = XmlV2Class.GenericOutbound.GenericOutbound2.LoadFromString(xmlDocument.InnerXml);
            XmlV2Class.GenericOutbound.GenericOutboundType xmlGenericOutboundTypeGenericOutboundImport = xmlGenericOutbound2GenericOutboundImport2.GenericOutbound3.First;
            ResultObjects resultObjects = new ResultObjects();
            PedimentoFinder objPedimentoFIND = new PedimentoFinder();
            int i = 0;
            string strName;
            string strValue;
            for (; i < xmlGenericOutboundTypeGenericOutboundImport.Parameter.Count; i++)
            {
                strName = xmlGenericOutboundTypeGenericOutboundImport.Parameter.At(i).Name.Value;
                strValue = xmlGenericOutboundTypeGenericOutboundImport.Parameter.At(i).Value2.Value;
                switch (strName)
                {
                    case "Number":
                        objPedimentoFIND.NumeroPedimento = strValue;
                        break;
                    case "Patent":
                        objPedimentoFIND.Patente = strValue;
                        break;
                    case "CustomsCode":
                        objPedimentoFIND.Aduana = strValue;
                        break;
                    case "OperationType":
                        objPedimentoFIND.OperationType = strValue;
                        break;
                }
            }
            objPedimentoFIND.IdCompania = idCompany;
            int? idPedimento = new SupplyTrack.DAL.PedimentoDAL().SelectPedimentoCB(objPedimentoFIND);
            // With a null id the lifted comparison idPedimento > 0 is false, so the null check
            // after it is not what guards the .Value call.
            if (idPedimento > 0 && idPedimento != null)
            {
                resultObjects = this.PedimentoStatusData(idPedimento.Value);
            }
            return resultObjects;
        }
        public int getVinculoByIdPrepedimento(int p_IdPrepedimento)
        {
            try
            {
                return new SupplyTrack.DAL.PedimentoDAL().getVinculoByIdPrepedimento(p_IdPrepedimento);
            }
            catch (Exception exc)
            {
                // The rethrown exception keeps only the inner message, prefixed with the class and
                // method location. The inner exception's type is not preserved.
                throw new Exception("Error; Location:PedimentoBLL.cs; Method:getVinculoByIdPrepedimento;\n" + exc.Message);
            }
        }
        /// <summary>
        /// Returns true in both branches. When any of patent, original number or original customs
        /// section is empty, mensaje is null. Otherwise mensaje is the ExistingRectificationSuccess
        /// text formatted with section, patent and the current number, in that order. A formatting
        /// failure propagates unchanged through the rethrow.
        /// </summary>
        public bool ValidarRectificacion(SATPedimentoRectificacion objSATPedimentRectificacion, out string mensaje)
        {
            SupplyTrack.DAL.PedimentoDAL pedimentoDAL = new SupplyTrack.DAL.PedimentoDAL();
            try
            {
                if (string.IsNullOrEmpty(objSATPedimentRectificacion.PatenteAduanalOriginal) || string.IsNullOrEmpty(objSATPedimentRectificacion.NumeroPedimentoOriginal) || string.IsNullOrEmpty(objSATPedimentRectificacion.SeccionAduaneraDespachoOriginal))
                {
                    mensaje = null;
                    return true;
                }
                else
                {
                    mensaje = string.Format(Resources.SupplyTrack.ExistingRectificationSuccess, objSATPedimentRectificacion.SeccionAduaneraDespachoOriginal, objSATPedimentRectificacion.PatenteAduanalOriginal, objSATPedimentRectificacion.PedimentoActual);
                    return true;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Scans sheet index 2 of the workbook from row index 1, so row 0 is never read. For each
        /// row it looks up a SAT record by patent (column 2), customs code (columns 3 and 4
        /// concatenated) and number (column 0). For example, cells "16" and "1" give customs "161".
        /// Messages accumulate in mensaje across rows. A null book returns true with an empty list.
        /// </summary>
        [UnitTestInfoAttribute(Attrs.UnitTestDevelopmentStatusEnum.Test_Has_Problems, Description = "This method or its related method uses Resources of App_GlobalResources which are not available when running Unit Tests.\r\nSteps in http://articles.example/Blogs/archive/2009/07/16/resource-files-and-asp-net-mvc-projects.aspx must be followed in order to get a 'Passed' result.")]
        public bool ValidarRectificacion(ExcelBook book, out List<string> mensaje)
        {
            mensaje = new List<string>();
            PedimentoBLL pd = new PedimentoBLL(this.li);
            SATPedimento pedimentoSelect = new SATPedimento();
            SATPedimentoRectificacion pedimentoRectificacion = new SATPedimentoRectificacion();
            SATPedimentoBLL bll = new SATPedimentoBLL(li);
            string strValidarRectificacion = string.Empty;

            if (book != null)
            {
                for (int x = 1; x < book.Sheets[2].RowCount; x++)
                {
                    pedimentoSelect = new SATPedimento();
                    string Patente = book.Sheets[2].GetValue(x, 2) != null ? book.Sheets[2].GetValue(x, 2).ToString() : null;
                    string Aduana = book.Sheets[2].GetValue(x, 3) != null && book.Sheets[2].GetValue(x, 4) != null ? book.Sheets[2].GetValue(x, 3).ToString() + book.Sheets[2].GetValue(x, 4).ToString() : null;
                    string NumeroPedimento = book.Sheets[2].GetValue(x, 0) != null ? book.Sheets[2].GetValue(x, 0).ToString() : null;
                    // A row with any of the three key values missing is skipped for lookup,
                    // leaving pedimentoSelect null so nothing is added for it.
                    if (Patente != null && Aduana != null && NumeroPedimento != null)
                        pedimentoSelect = bll.SearchPedimento(Patente, Aduana, NumeroPedimento);
                    else
                        pedimentoSelect = null;
                    SATPedimentoParams satPedimentoParams = new SATPedimentoParams();
                    satPedimentoParams.NumeroPedimento = NumeroPedimento;
                    satPedimentoParams.Aduana = Aduana;
                    satPedimentoParams.Patente = Patente;
                    // First path: the found record already has a rectification, which is validated
                    // with the row's number as the current number. On success, the
                    // "MassageRectificacionTrue" marker is added before the message text. Second
                    // path: the rectification is searched by the row's parameters instead.
                    if (pedimentoSelect != null)
                    {
                        pedimentoRectificacion = bll.GetPedimentoRectificacion(pedimentoSelect.IdSATPedimento);
                        if (pedimentoRectificacion != null)
                        {
                            pedimentoRectificacion.PedimentoActual = NumeroPedimento;
                            // This resolves to the SATPedimentoRectificacion overload, which fills
                            // strValidarRectificacion for the message.
                            if (pd.ValidarRectificacion(pedimentoRectificacion, out strValidarRectificacion))
                            {
                                mensaje.Add("MassageRectificacionTrue");
                                mensaje.Add(strValidarRectificacion);
                            }
                            else
                            {
                                // A failure here discards everything collected for earlier rows
                                // and returns false with only this row's error. This differs from
                                // the second path, which keeps earlier messages and still returns
                                // true.
                                mensaje.Clear();
                                mensaje.Add(string.Format(Resources.SupplyTrack.ExistingRectificationError, Aduana, Patente, NumeroPedimento));
                                return false;
                            }

                        }
                        else
                        {
                            pedimentoRectificacion = new SATPedimentoRectificacion();
                            pedimentoRectificacion = bll.SelectRectificacionesSAT(satPedimentoParams);
                            if (pedimentoRectificacion != null)
                            {
                                SATPedimentoFinder satPedimentoFinder = new SATPedimentoFinder();
                                satPedimentoFinder.IdRectificacion = pedimentoRectificacion.IdSATPedimentoRectificacion;
                                // The first SAT record linked to the found rectification supplies
                                // the original patent, customs and number. Its number is also used
                                // as PedimentoActual, not the row's number.
                                IList<SATPedimento> pedimentosSAT = bll.SearchPedimentos(satPedimentoFinder);
                                if (pedimentosSAT.Count > 0)
                                {
                                    pedimentoRectificacion = new SATPedimentoRectificacion();
                                    pedimentoRectificacion.PatenteAduanalOriginal = pedimentosSAT[0].PatenteAduanal;
                                    pedimentoRectificacion.SeccionAduaneraDespachoOriginal = pedimentosSAT[0].AduanaDespacho;
                                    pedimentoRectificacion.NumeroPedimentoOriginal = pedimentosSAT[0].NumeroPedimento;
                                    pedimentoRectificacion.PedimentoActual = pedimentosSAT[0].NumeroPedimento;
                                    if (pd.ValidarRectificacion(pedimentoRectificacion, out strValidarRectificacion))
                                    {
                                        mensaje.Add(strValidarRectificacion);
                                    }
                                    else
                                    {
                                        mensaje.Add(string.Format(Resources.SupplyTrack.ExistingRectificationError, satPedimentoParams.Aduana, satPedimentoParams.Patente, satPedimentoParams.NumeroPedimento));
                                        // Stops scanning further rows; the method still returns
                                        // true with the messages gathered so far.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return true;

        }
        /// <summary>
        /// Returns false only when the record exists and its Cerrado flag is set. It returns true
        /// for an open record and also when no record is found.
        /// </summary>
        public bool IsClosedPedimento(int IdPrepedimento)
        {
            Pedimento objP = new Pedimento();
            PedimentoBLL pedimentoBLL = new PedimentoBLL(li);
            objP = pedimentoBLL.Select(IdPrepedimento);
            if (objP != null)
            {
                if (objP != null && objP.Cerrado)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Decides whether a consolidated record is still open. The key is treated as virtual only
        /// when exactly one ClavePedimento matches the record's real key id and the first character
        /// of its operation type, and that match is marked Virtual. A non-virtual key is open when
        /// Consolidated and not ConsolidatedClose. A virtual key is open when Consolidated, not
        /// Cerrado, and HasPartidas returns false. A missing record returns false.
        /// </summary>
        public bool IsConsolidatedOpen(int IdPrepedimento)
        {
            Pedimento objP = new Pedimento();
            PedimentoBLL pedimentoBLL = new PedimentoBLL(li);
            objP = pedimentoBLL.Select(IdPrepedimento);
            if (objP != null)
            {
                IList<ClavePedimento> list = new List<ClavePedimento>();
                list = SelectClavesPedimento(new ClavePedimento { IdClave = objP.IdClavePedimentoReal, TipoOperacion = objP.TipoOperacion.ToString().ToCharArray(0, 1)[0] });
                bool isVirtual = false;
                if (list.Count == 1 && list[0].Virtual)
                {
                    isVirtual = true;
                }
                if (!isVirtual)
                {
                    if (objP.Consolidated && !objP.ConsolidatedClose)
                    {
                        return true;
                    }
                    else {
                        return false;
                    }
                }
                else
                {
                    if (objP.Consolidated && !objP.Cerrado)
                    {
                        if (HasPartidas(objP.IdPrepedimento))
                            return false;
                        else
                            return true;
                    }
                    else
                        return false;
                }
            }
            else
                return false;
        }
        public Pedimento SelectPedimentoNumeroCompleto(int idPrepedimento)
        {
            SupplyTrack.DAL.PedimentoDAL pedimentoDAL = new SupplyTrack.DAL.PedimentoDAL();
            return pedimentoDAL.SelectPedimentoNumeroCompleto(idPrepedimento);
        }
        /// <summary>
        /// Writes only when the record's Rectificacion flag is set; otherwise the call does
        /// nothing. DAL failures are rethrown as a plain Exception carrying only the message.
        /// </summary>
        public void UpdatePedimentoRectificacion(Pedimento objPedimento)
        {
            SupplyTrack.DAL.PedimentoDAL pedimentoDAL = new SupplyTrack.DAL.PedimentoDAL();
            try
            {
                if (objPedimento.Rectificacion)
                {
                    pedimentoDAL.UpdatePedimentoRectificacion(objPedimento);
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }
        /// <summary>
        /// Both data-access lookups run before any decision. A current record found for the
        /// original returns true. Otherwise an existing record for these values returns false. When
        /// neither is found and force is false, the method throws a WarningActualNeedsConfirmation
        /// exception carrying the current and original patent, number and customs values. Calling
        /// again with force set to true returns false instead of throwing.
        /// </summary>
        public bool isRectificado(Pedimento objPedimento, bool force)
        {
            SupplyTrack.DAL.PedimentoDAL pedimentoDAL = new SupplyTrack.DAL.PedimentoDAL();
            Pedimento temp = pedimentoDAL.GetPedimentoActualByOriginal(objPedimento);
            Pedimento existPedimento = pedimentoDAL.verifyIfExistPedimentInBrimelor(objPedimento);
            if (temp != null)
            {
                return true;
            }
            else if (existPedimento != null)
            {
                return false;
            }
            else
            {
                if (!force)
                {
                    throw (new SATPedimentoBLL.WarningActualNeedsConfirmation { PatenteActual = objPedimento.Patente, PedimentoActual = objPedimento.NumeroPedimento, AduanaActual = objPedimento.AduanaDespacho, PatenteOriginal = objPedimento.PatenteAduanalOriginal, PedimentoOriginal = objPedimento.NumeroPedimentoOriginal, AduanaOriginal = objPedimento.AduanaSeccionOriginal });
                }
                else
                {
                    return false;
                }
            }
        }
        [UnitTestInfoAttribute(Attrs.UnitTestDevelopmentStatusEnum.Tested)]
        public void UpdatePedimentoToConsolidado(int IdPrepedimento)
        {
            SupplyTrack.DAL.PedimentoDAL pedimentoDAL = new SupplyTrack.DAL.PedimentoDAL();
            try
            {
                pedimentoDAL.UpdatePedimentoToConsolidado(IdPrepedimento);
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Runs only when the status web-service flag is set; otherwise, or when no service
        /// configuration or XML is available, it returns null. The service configuration comes from
        /// GetID_WSPatenteSettings with kind 1, where the full-document sender uses 0. The XSD and
        /// XSLT paths are resolved with HttpContext.Current.Server.MapPath, so an active HTTP
        /// request context is required.
        /// </summary>
        public XmlDocument SendStatusToCustomBrokerSystem(int p_IdPrepedimento, string strChangeStatus=null)
        {
            XmlDocument xmlDocumentStatusPatente = null;
            if(bWSCustomBrokerWebServiceStatusPedimento)
            {
                xmlDocumentStatusPatente = null;
                int? idWSPatenteSettings = GetID_WSPatenteSettings(p_IdPrepedimento, 1);

                IList<WebServiceExternal> il = new List<WebServiceExternal>();
                WebServiceExternalBLL wsBLL = new WebServiceExternalBLL(li);
                if (idWSPatenteSettings.HasValue)
                {
                    il = wsBLL.Select(new WebServiceExternal() { IdWebServiceExternal = idWSPatenteSettings.Value });
                }
                if (il.Count > 0)
                {
                    WebServiceExternal ws = il[0];
                    ResultObjects ro = PedimentoStatusData(p_IdPrepedimento);
                    if (ro != null)
                        xmlDocumentStatusPatente = ro.XMLDoc;
                    if (xmlDocumentStatusPatente != null)
                    {
                        // RootElement from the service configuration is used both to locate the
                        // PedimentoStatus child when overriding the status and to attach the
                        // validation log on failure.
                        XmlNode xmlRoot = xmlDocumentStatusPatente.SelectSingleNode(ws.RootElement);
                        //Validate XML
                        string strXsdMsg = ws.XsdPath;
                        List<string> errors = new List<string>();
                        //Grabar el estatus como cerrado
                        if(!string.IsNullOrEmpty(strChangeStatus))
                        {
                            XmlNode xmlPedimentStaus =  xmlRoot.SelectSingleNode("PedimentoStatus");
                            XmlAttribute xmlStatus = xmlPedimentStaus.Attributes["Status"];
                            string strStatus = string.Empty;
                            int intStatus = -1;
                            if (xmlStatus != null)
                            {
                                switch (strChangeStatus.ToUpper())
                                {
                                    case "CLOSED":
                                        intStatus = (int)EnumPedimentoStatus.Closed;
                                        strStatus = intStatus.ToString();
                                        break;
                                    default:
                                        break;
                                }
                                xmlStatus.Value = strStatus;
                            }

                        }
                        // On a schema failure the error text is added to the document. A log row
                        // holding the rejected XML and the send time is then inserted before the
                        // validation exception is thrown, so nothing is sent.
                        if (false == XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath(strXsdMsg), xmlDocumentStatusPatente, out errors))
                        {
                            string strErrorMessage = wsBLL.GenerateMessageFromListErrors(errors, Resources.LogMessages.CauseInformationNotBeTranferred, Resources.LogMessages.InvalidXML);
                            WebServiceClass.AddLogResult(xmlDocumentStatusPatente, xmlRoot, strErrorMessage);
                            WebServiceExternalLog wsLog = new WebServiceExternalLog();
                            wsLog.IdWebServiceExternal = ws.IdWebServiceExternal;
                            wsLog.XMLSent = xmlDocumentStatusPatente;
                            wsLog.DateSent = DateTime.Now;
                            wsLog.IdWebServiceExternalLog = new SupplyTrack.DAL.WebServiceExternalLogDAL().Insert(wsLog);
                            throw new SupplyTrackValidationException(strErrorMessage);
                        }

                        // The service receives the XSLT output stored in ws.XmlData, not the
                        // validated document itself. Validation exceptions from the call are
                        // rethrown as new ones carrying only the message.
                        ws.XmlData = wsBLL.TransformXSLT(System.Web.HttpContext.Current.Server.MapPath(ws.XsltPath), xmlDocumentStatusPatente, wsBLL.GetXsltArgumentList(ws));
                        try
                        {
                            return wsBLL.CallWebService(ws);
                        }
                        catch (SupplyTrackValidationException e)
                        {
                            throw new SupplyTrackValidationException(e.Message);
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Same sequence as the status sender, but gated by the general web-service flag. It uses
        /// settings kind 0 and the full document from GetXML. A schema failure adds the error to
        /// the document and throws without inserting a log row. Returns null when the flag is off,
        /// no configuration is found, or GetXML gives no document.
        /// </summary>
        public XmlDocument SendPedimentoCompletoToCustomBrokerSystem(int p_IdPrepedimento)
        {
            if (bWSCustomBrokerWebService)
            {
                IList<WebServiceExternal> il = new List<WebServiceExternal>();
                WebServiceExternalBLL wsBLL = new WebServiceExternalBLL(li);
                int? idWSPatenteSettings = GetID_WSPatenteSettings(p_IdPrepedimento, 0);
                if (idWSPatenteSettings.HasValue)
                {
                    il = wsBLL.Select(new WebServiceExternal() { IdWebServiceExternal = idWSPatenteSettings.Value });
                }
                if (il.Count > 0)
                {
                    WebServiceExternal ws = il[0];
                    ResultObjects ro = GetXML(p_IdPrepedimento);
                    if (ro != null && ro.XMLDoc != null)
                    {
                        //Validate XML
                        string strXsdMsg = ws.XsdPath;
                        List<string> errors = new List<string>();
                        if (false == XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath(strXsdMsg), ro.XMLDoc, out errors))
                        {
                            string strErrorMessage = wsBLL.GenerateMessageFromListErrors(errors, Resources.LogMessages.CauseInformationNotBeTranferred, Resources.LogMessages.InvalidXML);
                            XmlNode xmlRoot = ro.XMLDoc.SelectSingleNode(ws.RootElement);
                            WebServiceClass.AddLogResult(ro.XMLDoc, xmlRoot, strErrorMessage);
                            throw new SupplyTrackValidationException(strErrorMessage);
                        }
                        ws.XmlData = wsBLL.TransformXSLT(System.Web.HttpContext.Current.Server.MapPath(ws.XsltPath), ro.XMLDoc, wsBLL.GetXsltArgumentList(ws));
                        try
                        {
                            return wsBLL.CallWebService(ws);
                        }
                        catch (SupplyTrackValidationException e)
                        {
                            throw new SupplyTrackValidationException(e.Message);
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Sends a caller-supplied document. The service configuration is found by the name stored
        /// in the CustomBrokerWebServiceStatusPedimento setting, which is read twice. An empty
        /// setting leaves the list empty and the method returns null. Any exception from the
        /// service call, not only validation ones, is rethrown as a SupplyTrackValidationException
        /// with the same message.
        /// </summary>
        public XmlDocument SendStatusToCustomBrokerSystem(XmlDocument p_xmlDoc)
        {
            if (bWSCustomBrokerWebServiceStatusPedimento)
            {
                WebServiceExternalBLL wsBLL = new WebServiceExternalBLL(li);
                IList<WebServiceExternal> il = new List<WebServiceExternal>();
                if (!string.IsNullOrEmpty(new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("CustomBrokerWebServiceStatusPedimento").StringResult))
                {
                    il = wsBLL.Select(new WebServiceExternal() { Name = new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("CustomBrokerWebServiceStatusPedimento").StringResult });
                }
                if (il.Count > 0)
                {
                    WebServiceExternal ws = il[0];
                    if (p_xmlDoc != null)
                    {
                        string strXsdMsg = ws.XsdPath;
                        List<string> errors = new List<string>();
                        if (false == XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath(strXsdMsg), p_xmlDoc, out errors))
                        {
                            string strErrorMessage = wsBLL.GenerateMessageFromListErrors(errors, Resources.LogMessages.CauseInformationNotBeTranferred, Resources.LogMessages.InvalidXML);
                            XmlNode xmlRoot = p_xmlDoc.SelectSingleNode(ws.RootElement);
                            WebServiceClass.AddLogResult(p_xmlDoc, xmlRoot, strErrorMessage);
                            WebServiceExternalLog wsLog = new WebServiceExternalLog();
                            wsLog.IdWebServiceExternal = ws.IdWebServiceExternal;
                            wsLog.XMLSent = p_xmlDoc;
                            wsLog.DateSent = DateTime.Now;
                            wsLog.IdWebServiceExternalLog = new SupplyTrack.DAL.WebServiceExternalLogDAL().Insert(wsLog);
                            throw new SupplyTrackValidationException(strErrorMessage);
                        }
                        ws.XmlData = wsBLL.TransformXSLT(System.Web.HttpContext.Current.Server.MapPath(ws.XsltPath), p_xmlDoc, wsBLL.GetXsltArgumentList(ws));
                        try
                        {
                            return wsBLL.CallWebService(ws);
                        }
                        catch (Exception exc)
                        {
                            throw new SupplyTrackValidationException(exc.Message);
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Looks for the first PedimentoStatus element anywhere below the given node and casts its
        /// Status attribute to the enum without range checks. Without such an element the result is
        /// InProcess. A missing or non-numeric Status attribute makes int.Parse or the attribute
        /// access throw.
        /// </summary>
        public EnumPedimentoStatus GetStatusPedimento(XmlNode p_XmlNode)
        {
            XmlNode xmlNode = p_XmlNode.SelectSingleNode("descendant::PedimentoStatus");
            int intStatus = -1;
            EnumPedimentoStatus enumPellStatus = EnumPedimentoStatus.InProcess;
            if (xmlNode != null)
            {
                intStatus = int.Parse(xmlNode.Attributes["Status"].Value);
                enumPellStatus = (EnumPedimentoStatus)intStatus;
            }
            return enumPellStatus;
        }

        /// <summary>
        /// Derives status from record flags in a fixed priority. Rejected needs a real
        /// authorization date (not MinValue), Autorizado false, a non-empty Autorizo and at least
        /// one rejection audit. Next come Closed (Cerrado), then Authorized, then FinishedInvoicing
        /// when DateSAAIM3 is set, and otherwise InProcess. For example, a record both closed and
        /// authorized reports Closed. The lookup uses a fresh LoginInfo rather than this instance's
        /// li.
        /// </summary>
        public EnumPedimentoStatus GetStatusPedimento(int p_IdPrepedimento)
        {
            EnumPedimentoStatus enumStatus;
            LoginInfo li = new LoginInfo();
            PedimentoBLL pedimentoBLL = new PedimentoBLL(li);
            Pedimento pedimento = null;
            pedimento = pedimentoBLL.Select(p_IdPrepedimento);
            if (pedimento.FechaAutorizacion.HasValue && pedimento.FechaAutorizacion.Value != DateTime.MinValue && !pedimento.Autorizado && !string.IsNullOrEmpty(pedimento.Autorizo)&& GetPedimentoRejectedAudits(p_IdPrepedimento).Count>0)
            {
                enumStatus = EnumPedimentoStatus.Rejected;
            }
            else if (pedimento.Cerrado)
            {
                enumStatus = EnumPedimentoStatus.Closed;
            }
            else if(pedimento.Autorizado)
            {
                enumStatus = EnumPedimentoStatus.Authorized;
            }
            else if(pedimento.DateSAAIM3.HasValue)
            {
                enumStatus = EnumPedimentoStatus.FinishedInvoicing;
            }
            else
            {
                enumStatus = EnumPedimentoStatus.InProcess;
            }
            return enumStatus;
        }

        public string SelectClavePedimentoByIdClavePedimento(Int32 p_IdClavePedimento)
        {
            SupplyTrack.DAL.PedimentoDAL pedimentoDAL = new SupplyTrack.DAL.PedimentoDAL();
            String strClave = string.Empty;
            try
            {
                strClave = pedimentoDAL.SelectClavePedimentoByIdClavePedimento(p_IdClavePedimento);
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
            return strClave;
        }

        public IList<ClavePedimento> SelectActiveClavesPedimentoByOperationType(ClavePedimento obj)
        {
            SupplyTrack.DAL.PedimentoDAL pedimentoDAL = new SupplyTrack.DAL.PedimentoDAL();
            try
            {
                return pedimentoDAL.SelectActiveClavesPedimentoByOperationType(obj);
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Returns an empty string when no active Number pattern exists for the patent and customs
        /// pair. The patent id passed to the pattern search comes from the PatentXEntity row loaded
        /// for idPatente. The pattern is stamped with patent and customs before generating. UseDML
        /// picks NumeroPedimentoDMLBLL as the generator instead of the pattern class's own
        /// NextPedimentoNumber.
        /// </summary>
        public string GetPedimentoNumber(int idPatente, int idAduana)
        {
            string num = string.Empty;
            PedimentoNumberPatternBLL pedimentoNumberPatternBLL = new PedimentoNumberPatternBLL(li);
            SupplyTrack.DAL.PatentXEntityDAL patentXEntityDAL = new SupplyTrack.DAL.PatentXEntityDAL();
            PatentXEntity patentXEntity = new PatentXEntity();
            PedimentoNumberPattern npp = null;
            patentXEntity = patentXEntityDAL.SelectAllEntidadesXPatente(idPatente);

            npp = pedimentoNumberPatternBLL.SearchPatternFor(PedimentoObjectType.Number, patentXEntity.IdPatent, idAduana);
            if (npp != null && npp.Active)
            {
                npp.IdPatente = patentXEntity.IdPatent;
                npp.IdCustoms = idAduana;
                if (npp.UseDML)
                    num = new NumeroPedimentoDMLBLL(li).ObtenerSiguienteNumeroPatron(npp);
                else
                    num = pedimentoNumberPatternBLL.NextPedimentoNumber(npp);
            }
            return num;
        }

        /// <summary>
        /// Same lookup as GetPedimentoNumber but for the Reference pattern, always generated by
        /// NextPedimentoReference. It returns an empty string when no active pattern is found.
        /// </summary>
        public string GetPedimentoReference(int idPatente, int idAduana)
        {
            string num = string.Empty;
            PedimentoNumberPatternBLL pedimentoNumberPatternBLL = new PedimentoNumberPatternBLL(li);
            SupplyTrack.DAL.PatentXEntityDAL patentXEntityDAL = new SupplyTrack.DAL.PatentXEntityDAL();
            PatentXEntity patentXEntity = new PatentXEntity();
            PedimentoNumberPattern npp = null;
            patentXEntity = patentXEntityDAL.SelectAllEntidadesXPatente(idPatente);

            npp = pedimentoNumberPatternBLL.SearchPatternFor(PedimentoObjectType.Reference, patentXEntity.IdPatent, idAduana);
            if (npp != null && npp.Active)
            {
                npp.IdPatente = patentXEntity.IdPatent;
                npp.IdCustoms = idAduana;
                num = pedimentoNumberPatternBLL.NextPedimentoReference(npp);
            }
                return num;
        }

        [UnitTestInfoAttribute(Attrs.UnitTestDevelopmentStatusEnum.Tested)]
        public void UpdatePedimentoToConsolidatedClose(int IdPrepedimento)
        {
            SupplyTrack.DAL.PedimentoDAL pedimentoDAL = new SupplyTrack.DAL.PedimentoDAL();
            try
            {
                pedimentoDAL.UpdatePedimentoToConsolidatedClose(IdPrepedimento);
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }

        public bool IsPedimentoAffectedByInventoryReconciliation(int IdPrepedimento)
        {
            return new SupplyTrack.DAL.PedimentoDAL().IsPedimentoAffectedByInventoryReconciliation(IdPrepedimento);
        }

        public void DeletePedimentoNotes(int idPedimento)
        {
            SupplyTrack.DAL.PedimentoNoteDAL pedimentoNoteDAL = new SupplyTrack.DAL.PedimentoNoteDAL();
            // The note DAL receives this instance's mapper before the physical delete. The
            // detail-note delete below sets none.
            pedimentoNoteDAL.Map = this.mapper;
            try
            {
                pedimentoNoteDAL.PhysicalDelete(idPedimento);
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }
        public void DeletePedimentoDetailNotes(int idDetallePedimento)
        {
            SupplyTrack.DAL.PedimentoDetailNoteDAL pedimentoDetailNoteDAL = new SupplyTrack.DAL.PedimentoDetailNoteDAL();
            try
            {
                pedimentoDetailNoteDAL.PhysicalDelete(idDetallePedimento);
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }
    }
}
