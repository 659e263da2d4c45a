/*
 * Sends an electronic pedimento file to an external SOAP service and stores the outcome of each
 * attempt as a TransferGaldaRioFile row. UploadFile fills an EnvelopeNAD with the file and
 * credentials. GetXMLpedimentoFile serializes the envelope, and CallWebServices posts it through
 * the web service configured under a given name. The reply is then parsed. A returned transaction
 * id is checked at once through GetEstatusTransaction, which uses the same serialize-and-call path
 * with a different body. CheckTransaction later re-polls stored rows whose result is not yet "OK",
 * so the upload and the status polling are linked only through the saved IDTransaccion and
 * Resultado fields.
 */
#region

using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;

using SupplyTrack;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.NADGlobal;
using SupplyTrack.Tools;
using System.Xml.Serialization;

#endregion

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business logic for transfer records, built on GenericBLL keyed by Int32; the database work
    /// in the methods below goes through new TransferGaldaRioFileDAL instances.
    /// </summary>
    public class TransferGaldaRioFileBLL : GenericBLL<TransferGaldaRioFile, TransferGaldaRioFileDAL, Int32, TransferGaldaRioFile>
    {
        /// <summary>
        /// Hands the login info to the base class; the inherited `li` member is what this class
        /// passes to the other BLL objects it creates.
        /// </summary>
        public TransferGaldaRioFileBLL(LoginInfo info)
            : base(info)
        {
        }

        /// <summary>
        /// Uploads the import export file of a prepedimento and records the transfer.
        /// </summary>
        /// <param name="IdPrepedimento"></param>
        /// <param name="IdEnvio"></param>
        /// <param name="IdSchedule"></param>
        public void UploadFile(Int32 IdPrepedimento, Int32 IdEnvio, int? IdSchedule)
        {
            // The record in objImportExportFile is filled on both the success and the error path,
            // and the finally block writes it in either case.
            Pedimento objPedimento = new Pedimento();
            PedimentoBLL objPedimentoBLL = new PedimentoBLL(li);
            TransferGaldaRioFile objImportExportFile = new TransferGaldaRioFile();
            EnvelopeNAD objPedimentoFile = new EnvelopeNAD();
            HeaderNAD objHeaderNAD = new HeaderNAD();
            BodyNAD objBodyNAD = new BodyNAD();
            BodyFilePedimentoElectronico objBodyFilePedimentoElectronico = new BodyFilePedimentoElectronico();
            System.Xml.XmlDocument objTransferPedimentoFile = new System.Xml.XmlDocument();

            const string FIELD_ID_TRANSACTION = "FilePedimentoElectronicoResult";

            string strFileName;
            string strIEFormFile;
            
            try
            {
                // get import export file 
                strFileName = objPedimentoBLL.GenerateFileName(IdPrepedimento);
                // The file name and the form content both come from PedimentoBLL for the same
                // prepedimento id; Select on the next lines supplies the Patente.
                strIEFormFile = objPedimentoBLL.GetImportExportFormFile(IdPrepedimento);

                // Encoding.ASCII replaces each character outside the ASCII range with '?', so
                // accented text in the form reaches the service altered.
                byte[] bytes = System.Text.Encoding.ASCII.GetBytes(strIEFormFile);

                objPedimento = objPedimentoBLL.Select(IdPrepedimento);

                // Credentials, account and the tax flag come from application settings, not from
                // the pedimento; only Patente, the file bytes and the name vary per call.
                objBodyFilePedimentoElectronico.UserName = ApplicationSettings.WSUser;
                objBodyFilePedimentoElectronico.Clave = ApplicationSettings.WSPassword;
                objBodyFilePedimentoElectronico.Patente = objPedimento.Patente;
                objBodyFilePedimentoElectronico.PedimendoElectronico = bytes;
                objBodyFilePedimentoElectronico.CuentaGlobalWeb = ApplicationSettings.WSCuentaGlobalWeb;
                objBodyFilePedimentoElectronico.Filename = strFileName;
                objBodyFilePedimentoElectronico.chkSinImpuestos = ApplicationSettings.WSchkSinImpuestos;
                
                objBodyNAD.FilePedimentoElectronico = objBodyFilePedimentoElectronico;
                objPedimentoFile.Header = objHeaderNAD;
                objPedimentoFile.Body = objBodyNAD;
                // Header is left empty; the serialized document is the whole SOAP request passed
                // to CallWebServices.
                objTransferPedimentoFile = GetXMLpedimentoFile(objPedimentoFile);

                //Call Webservices
                System.Xml.XmlDocument webResponse = new System.Xml.XmlDocument();
                webResponse = CallWebServices(objTransferPedimentoFile, ApplicationSettings.WSTransferGaldaRioFile);

                // The response is read with XPath, so the soap prefix must be registered on the
                // response's own NameTable before SelectNodes can resolve it.
                XmlNamespaceManager nsMgr = new XmlNamespaceManager(webResponse.NameTable);
                nsMgr.AddNamespace("soap", "http://schemas.xmlsoap.org/soap/envelope/");
                nsMgr.AddNamespace("tem", "http://tempuri.org/");
                XmlNodeList bodyNodes = webResponse.SelectNodes("/soap:Envelope/soap:Body", nsMgr);
                // Walks the children of the first element inside soap:Body (SelectSingleNode(".")
                // returns that same element). If the reply has no Body, bodyNodes[0] throws, and
                // the catch records the attempt as failed.
                for (int iPos = 0; iPos < bodyNodes[0].FirstChild.SelectSingleNode(".").ChildNodes.Count; iPos++)
                {
                    XmlNode xnChildNode = bodyNodes[0].FirstChild.SelectSingleNode(".").ChildNodes[iPos];
                    //Ex tempuri.org OSA -> FilePedimentoElectronicoResult
                    switch (xnChildNode.Name){
                        case FIELD_ID_TRANSACTION:
                            // A 36-character result is taken as a transaction id: the file counts
                            // as sent and its status is fetched immediately. Any other length is
                            // stored as the service's message text, with the file marked not sent.
                            // If no FilePedimentoElectronicoResult child exists, the loop sets
                            // neither field.
                            if (xnChildNode.InnerText.Length == 36)
                            {
                                //ID Transacción
                                objImportExportFile.IDTransaccion = xnChildNode.InnerText;
                                objImportExportFile.Enviado = true;
                                objImportExportFile.Resultado = GetEstatusTransaction(objImportExportFile.IDTransaccion);
                            }
                            else
                            {
                                objImportExportFile.Resultado = xnChildNode.InnerText;
                                objImportExportFile.Enviado = false;
                            }

                            break;
                    }
                }
                
                // Set after the loop so a successful reply still links the row to its prepedimento
                // and time of attempt.
                objImportExportFile.IdPrepedimento = IdPrepedimento;
                objImportExportFile.Fecha = System.DateTime.Now;
            }
            catch (Exception ex)
            {                
                objImportExportFile.IdPrepedimento = IdPrepedimento;
                objImportExportFile.Enviado = false;
                objImportExportFile.Fecha = System.DateTime.Now;
                // The stored result is the localized error prefix plus the id returned by
                // ErrorLog.Insert, which lets a user look up the logged exception.
                objImportExportFile.Resultado = Resources.Errors.AnErrorOccurredWithTheId + ErrorLog.Insert(ex);
            }
            finally
            {
                // A negative IdEnvio means a first attempt: a new row is inserted with Intentos =
                // 1 and the schedule id. Otherwise the existing row is updated and its count grows
                // from the stored value; for example, a stored 2 becomes 3. IdSchedule is only set
                // on the insert path.
                if (IdEnvio < 0)
                {
                    objImportExportFile.Intentos = 1;
                    objImportExportFile.IdSchedule = IdSchedule;
                    InsertTransfer(objImportExportFile);
                }
                else
                {
                    objImportExportFile.IdEnvio = IdEnvio;
                    objImportExportFile.Intentos = this.GetIntentos(IdEnvio) + 1;
                    UpdateTransfer(objImportExportFile);
                }
            }
        }

        /// <summary>
        /// Queries the status through the NADGlobal.Service proxy directly and returns its raw
        /// string array, unlike GetEstatusTransaction, which goes through the configured web
        /// service and returns only the result text.
        /// </summary>
        public void StatusTransaction(string IdTransaccion, out string[] arrResponse)
        {
            NADGlobal.Service objService = new NADGlobal.Service();
            arrResponse = objService.GetValidaIntegracion(IdTransaccion);
        }

        /// <summary>
        /// Writes a fixed action-log entry with id 0 through LogActionBLL.
        /// </summary>
        private void InsertLogAction()
        {
            LogActionBLL objLogActionBLL = new LogActionBLL(li);
            objLogActionBLL.InsertLogAction(0, "Sent Import Export file");
        }

        /// <summary>
        /// Checks the transaction pending
        /// </summary>
        /// <param name="control">TaskControl Object.</param>
        public void CheckTransaction(TaskControl control)
        {
            // Runs through all rows the DAL returns for a filter object with Enviado = true; every
            // one is updated afterwards, including rows already "OK" or without a transaction id.
            string strEstatusTransaction = string.Empty;
            IList<TransferGaldaRioFile> lstTransferGaldaRioFileDAL = new List<TransferGaldaRioFile>();
            TransferGaldaRioFileDAL objTransferGaldaRioFileDAL = new TransferGaldaRioFileDAL();
            TransferGaldaRioFile objObjectGaldaRioFile = new TransferGaldaRioFile();

            objObjectGaldaRioFile.Enviado = true;
            lstTransferGaldaRioFileDAL = objTransferGaldaRioFileDAL.Select(objObjectGaldaRioFile);
            
            foreach (TransferGaldaRioFile objGaldaRioFile in lstTransferGaldaRioFileDAL)
            {
                try
                {
                    
                    // Only rows not yet "OK" and holding a transaction id are re-queried; the rest
                    // pass straight to UpdateTransfer unchanged.
                    if (objGaldaRioFile.Resultado != "OK")
                        if (!string.IsNullOrEmpty(objGaldaRioFile.IDTransaccion))
                        {
                            objGaldaRioFile.Resultado = GetEstatusTransaction(objGaldaRioFile.IDTransaccion);
                            if (objGaldaRioFile.Resultado == "OK")
                            {
                                objGaldaRioFile.Enviado = true;
                            }
                        }
                }
                catch (Exception ex)
                {
                    // An error during polling is recorded on that row only, and the loop moves on;
                    // UpdateTransfer sits outside the try, so a failing update still stops the
                    // loop.
                    objGaldaRioFile.Resultado = Resources.Errors.AnErrorOccurredWithTheId + ErrorLog.Insert(ex);
                }
                UpdateTransfer(objGaldaRioFile);
            }
        }

        /// <summary>
        /// Each call creates its own DAL instance; the whole object is passed to Update, so every
        /// field set on it is written.
        /// </summary>
        public void UpdateTransfer(TransferGaldaRioFile objTansferGaldaRioFile)
        {
            TransferGaldaRioFileDAL objTransferGaldaRioFileDAL = new TransferGaldaRioFileDAL();
            objTransferGaldaRioFileDAL.Update(objTansferGaldaRioFile);
        }

        public void InsertTransfer(TransferGaldaRioFile objTansferGaldaRioFile)
        {
            TransferGaldaRioFileDAL objTransferGaldaRioFileDAL = new TransferGaldaRioFileDAL();
            objTransferGaldaRioFileDAL.Insert(objTansferGaldaRioFile);
        }

        /// <summary>
        /// Reads the stored row by id and returns its attempt count; UploadFile adds one to this
        /// before updating.
        /// </summary>
        public int GetIntentos(Int32 IdEnvio)
        {
            TransferGaldaRioFileDAL objTransferGaldaRioFileDAL = new TransferGaldaRioFileDAL();
            TransferGaldaRioFile objTransferGaldaRioFile = new TransferGaldaRioFile();
            objTransferGaldaRioFile = objTransferGaldaRioFileDAL.Select(IdEnvio);
            return objTransferGaldaRioFile.Intentos;
        }

        /// <summary>
        /// Asks the configured service for a transaction's status by sending a GetValidaIntegracion
        /// body in the same envelope type used for uploads. Exceptions are not caught here, so
        /// callers such as UploadFile and CheckTransaction handle them.
        /// </summary>
        public string GetEstatusTransaction(string IDTransaction)
        {
            string strResult = string.Empty;
            IList<TransferGaldaRioFile> lstTransferGaldaRioFileDAL = new List<TransferGaldaRioFile>();
            TransferGaldaRioFileDAL objTransferGaldaRioFileDAL = new TransferGaldaRioFileDAL();
            EnvelopeNAD objPedimentoFile = new EnvelopeNAD();
            HeaderNAD objHeaderNAD = new HeaderNAD();
            BodyNAD objBodyNAD = new BodyNAD();
            BodyGetValidaIntegracion objBodyGetValidaIntegracion = new BodyGetValidaIntegracion();
            System.Xml.XmlDocument objTransferPedimentoFile = new System.Xml.XmlDocument();

            const string FIELD_ID_TRANSACTION = "GetValidaIntegracionResult";

            objBodyGetValidaIntegracion.IDTransaccion = IDTransaction;
            objBodyNAD.GetValidaIntegracion = objBodyGetValidaIntegracion;
            objPedimentoFile.Header = objHeaderNAD;
            objPedimentoFile.Body = objBodyNAD;
            objTransferPedimentoFile = GetXMLpedimentoFile(objPedimentoFile);

            //Call Webservices
            System.Xml.XmlDocument webResponse = new System.Xml.XmlDocument();
            webResponse = CallWebServices(objTransferPedimentoFile, ApplicationSettings.WSTransferGaldaRioFile);
            XmlNamespaceManager nsMgr = new XmlNamespaceManager(webResponse.NameTable);
            nsMgr.AddNamespace("soap", "http://schemas.xmlsoap.org/soap/envelope/");
            nsMgr.AddNamespace("tem", "http://tempuri.org/");
            XmlNodeList bodyNodes = webResponse.SelectNodes("/soap:Envelope/soap:Body", nsMgr);

            // Returns the text of the GetValidaIntegracionResult child; if it is absent the result
            // is the empty string, and if it appears more than once the last one wins.
            for (int iPos = 0; iPos < bodyNodes[0].FirstChild.SelectSingleNode(".").ChildNodes.Count; iPos++)
            {
                XmlNode xnChildNode = bodyNodes[0].FirstChild.SelectSingleNode(".").ChildNodes[iPos];
                //Ex tempuri.org OSA -> [FIELD_ID_TRANSACTION]
                switch (xnChildNode.Name)
                {
                    case FIELD_ID_TRANSACTION:
                        strResult = xnChildNode.InnerText;
                        break;
                }
            }

            return strResult;
        }

        /// <summary>
        /// Generates the XML from a given pedimentoFile.
        /// </summary>
        /// <param name="pedimentoFile"></param>
        /// <returns></returns>
        public System.Xml.XmlDocument GetXMLpedimentoFile(EnvelopeNAD pedimentoFile)
        {
            try
            {
                // Serializes the envelope into memory with the soapenv and tem prefixes, then
                // loads the bytes back into an XmlDocument so attributes can be edited.
                System.IO.MemoryStream ms = new MemoryStream();
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");
                ns.Add("tem", "http://tempuri.org/");

                XmlTextWriter tw = new XmlTextWriter(ms, System.Text.Encoding.UTF8);
                tw.Formatting = System.Xml.Formatting.Indented;

                XmlSerializer serOut = new XmlSerializer(typeof(EnvelopeNAD));
                serOut.Serialize(tw, pedimentoFile, ns);
                // The stream must be rewound to the start before Load, or the document would be
                // read from the end and fail to parse.
                ms.Position = 0;
                XmlDocument doc = new XmlDocument();
                doc.Load(ms);

                XmlNamespaceManager nsMgr = new XmlNamespaceManager(doc.NameTable);
                nsMgr.AddNamespace("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");
                nsMgr.AddNamespace("tem", "http://tempuri.org/");
                // Strips the root's extra namespace and xsi-type attributes added by the
                // serializer, leaving a root that carries only the declared soapenv and tem
                // prefixes.
                doc.DocumentElement.RemoveAttribute("xmlns:d4p1");
                doc.DocumentElement.RemoveAttribute("d4p1:type");
                doc.DocumentElement.RemoveAttribute("xmlns:q1");

                // The returned document is the one loaded above, so closing the streams afterwards
                // does not affect it.
                MemoryStream mss = new MemoryStream();
                doc.Save(mss);
                ms.Close();
                mss.Close();
                tw.Close();

                return doc;
            }
            catch (System.Exception ex)
            {
                // Callers receive a plain Exception with only the original message; the original
                // type and stack trace are not kept.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Calls the WebServices.
        /// </summary>
        /// <param name="XmlData">The request data in format XmlDocument.</param>
        /// <param name="p_NameWS">The Name of the Webservice ex. (WSstatus).</param>
        /// <returns>Return the response XmlDocument</returns>
        private System.Xml.XmlDocument CallWebServices(System.Xml.XmlDocument XmlData, string p_NameWS)
        {
            try
            {
                // An empty service name is rejected before any lookup.
                if (string.IsNullOrEmpty(p_NameWS))
                {
                    throw new Exception(Resources.Errors.WSNameIsNullOrEmpty);
                }
                else
                {
                    System.Xml.XmlDocument xmlResponse = new XmlDocument();
                    WebServiceExternalBLL oWebServiceExternalBLL = new WebServiceExternalBLL(li);
                    // The service is found by name in stored configuration, and the first match is
                    // used. The request XML is attached to that configuration object and sent
                    // through WebServiceExternalBLL.
                    IList<WebServiceExternal> lsWebServiceExternal = oWebServiceExternalBLL.Select(new WebServiceExternal { Name = p_NameWS });
                    WebServiceExternal webService;
                    if (lsWebServiceExternal.Count > 0)
                    {
                        webService = lsWebServiceExternal[0];
                        webService.XmlData = XmlData;
                        xmlResponse = oWebServiceExternalBLL.CallWebService(webService);
                    }
                    else
                    {
                        // With no configuration for the name, the message's #NameWS# placeholder
                        // is replaced by the requested name.
                        throw new Exception(Resources.SupplyTrack.ThereIsNotConfigurationForWS.Replace("#NameWS#", p_NameWS));
                    }
                    return xmlResponse;
                }
            }
            catch (Exception ex)
            {
                // As in GetXMLpedimentoFile, every failure here, including the two above, surfaces
                // as a plain Exception carrying just the message.
                throw new Exception(ex.Message);
            }
        }
    }
}
