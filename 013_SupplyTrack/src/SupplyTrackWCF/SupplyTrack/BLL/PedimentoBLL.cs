/*
 * Feeds customs web-service payloads into pedimento records and builds the inputs for
 * documentation rules. Electronic payment responses and SAAI value sets arrive as whole XML
 * documents or as single nodes. The node variants copy the node into a one-entry document and pass
 * it to the document variant, which parses it with the XmlV2Class types, looks up related records
 * and writes them. Per-entry problems become Log nodes and web-service log rows and set ErrorFlag
 * on the shared WSTransferParam. Unexpected exceptions are stored and rethrown as
 * SupplyTrackUnhandledException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.Data.SqlClient;
using System.Transactions;
using System.Linq.Expressions;
using System.Xml;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
using Brimelor.Shared.Enums;
using SupplyTrack.Attrs;
using System.Xml.Linq;

namespace SupplyTrack.BLL
{
	/// <summary>
	/// Represents a set of business rules related to Pedimentos.
	/// </summary>
	public partial class PedimentoBLL : GenericBLL<Pedimento, PedimentoDAL, int, PedimentoFinder>
    {
        /// <summary>
        /// Load ElectronicPayment form a XML
        /// </summary>
        public ResultObjects LoadElectronicPaymentXML(XmlDocument XMLDoc, int idLogWebService, LoginInfo objLoginInfo, WSTransferParam objWSTransferParam)
        {
            // Works on a copy of the input, so result Log nodes are added to the copy and the
            // caller's XMLDoc is left untouched; the copy is what goes back in the result.
            XmlDocument oneXmlDoc = new XmlDocument();
            oneXmlDoc.LoadXml(XMLDoc.InnerXml);
            ResultObjects oneResult = new ResultObjects();
            #region variables

            // The typed parse reads the same XML, and only the first ElectronicPaymentsResponse it
            // yields is processed.
            XmlV2Class.ElectronicPayment.ElectronicPayment2 oNewElecttronic = XmlV2Class.ElectronicPayment.ElectronicPayment2.LoadFromString(XMLDoc.InnerXml);
            XmlV2Class.ElectronicPayment.ElectronicPaymentsResponseType newPayment = oNewElecttronic.ElectronicPaymentsResponse.First;

            #endregion

            // node1 is passed into each AddLogResult call and replaced by what that call returns,
            // so successive log results chain from the previous one.
            XmlNode node1 = oneXmlDoc.SelectSingleNode("descendant::ElectronicPaymentsResponse");
            // Each payment is handled on its own. Failures caught by the inner try are logged and
            // the loop goes on, while anything reaching the outer catch aborts the whole call.
            foreach (XmlV2Class.ElectronicPayment.ElectronicPaymentResponse data in newPayment.ElectronicPaymentResponse2)                     
            {
                try
                {
                    #region registro de pago

                    Entidad pEntidad = new Entidad();
                    EntidadFinder finer = new EntidadFinder();
                    EntidadBLL companiaBLL = new EntidadBLL(this.li);
                    // The company is matched by the payment's TAXID. A null result takes the else
                    // branch, which flags the error and logs a ClientNotFoundWithRFC message
                    // instead of saving.
                    finer.RFC = data.TAXID.Value;
                    pEntidad = companiaBLL.SelectCompanyByRFC(finer);

                    if (pEntidad != null)
                    {
                        #region Pagos

                        ElectronicPayment pElectronicPayment = new ElectronicPayment();

                        #region campos requeridos por el procedimiento

                        pElectronicPayment.IdCompania = pEntidad.IdEntidad;
                        // Only the first two characters of the session culture are kept, e.g.
                        // "es-MX" becomes "es"; a culture string shorter than two characters
                        // throws here.
                        pElectronicPayment.Culture = li.Culture.Substring(0, 2);
                        pElectronicPayment.Archivo = string.Empty;

                        #endregion

                        #region datos generales
                        // Single-digit customs codes are left-padded with a zero, e.g. 7 becomes
                        // "07" while 47 stays "47"; longer codes pass through unchanged.
                        pElectronicPayment.AduanaDespacho = data.Customs.Value.ToString().Length == 1 ? "0"+data.Customs.Value.ToString() : data.Customs.Value.ToString();
                        pElectronicPayment.Patente = data.Patente.Value.ToString();
                        pElectronicPayment.NumeroPedimento = data.DocumentNumber.Value.ToString();
                        // Decimal.ToInt32 truncates toward zero and throws OverflowException for
                        // values outside the Int32 range.
                        pElectronicPayment.Caja = Decimal.ToInt32(data.Origin.Value);
                        pElectronicPayment.Operacion = data.BankTransaction.Value;
                        pElectronicPayment.Electronico = data.ElectronicSign.Value;
                        pElectronicPayment.Referencia = data.Reference.Value;


                        // The calendar date comes from PaymentDate and the time of day from
                        // PaymentHour; the two are combined into FechaPago.
                        int year = data.PaymentDate.Value.Value.Year;
                        int month = data.PaymentDate.Value.Value.Month;
                        int day = data.PaymentDate.Value.Value.Day;

                        // PaymentHour is read by position as two digits at offsets 0, 3 and 6,
                        // e.g. "14:05:30" gives 14, 5 and 30. The separators are not checked, and
                        // a shorter or non-numeric string throws, which the outer catch turns into
                        // an unhandled exception for the whole call.
                        int hours = int.Parse(data.PaymentHour.Value.Substring(0, 2));
                        int minutes = int.Parse(data.PaymentHour.Value.Substring(3, 2));
                        int seconds = int.Parse(data.PaymentHour.Value.Substring(6, 2));

                        // The DateTime constructor throws when a part is out of range, such as an
                        // hour of 24.
                        DateTime PaymentDay = new DateTime(year, month, day, hours, minutes, seconds);
                        pElectronicPayment.FechaPago = PaymentDay;
                        // Only the first character of Shift is stored; an empty Shift throws
                        // IndexOutOfRangeException.
                        pElectronicPayment.Turno = data.Shift.Value[0];

                        #endregion

                        // Culture, Login and the IdCompany used below come from the instance's li,
                        // while objLoginInfo is used only for logging.
                        pElectronicPayment.Login = li.Login;

                        ElectronicPaymentDAL oneElectronicPaymentDAL;
                        oneElectronicPaymentDAL = new ElectronicPaymentDAL();
                        try
                        {
                            // AssignBankPedimento gets the whole input document, not just this
                            // entry, and is called again for every payment in it, before the
                            // payment update.
                            this.AssignBankPedimento(XMLDoc);

                            // A failure here or in AssignBankPedimento skips the event below and
                            // goes to the inner catch, so the remaining payments are still
                            // processed.
                            oneElectronicPaymentDAL.ActualizarPagoPedimentoSAAIM3(pElectronicPayment);
                            // Get Event
                            PedimentoFinder pedimentoFinder = new PedimentoFinder() { NumeroPedimento = pElectronicPayment.NumeroPedimento, IdCompania = li.IdCompany };
                            // The pedimento is looked up by number within the session company;
                            // only the first match is used.
                            IList<Pedimento> lisPedimento = Select(pedimentoFinder);
                            if (lisPedimento.Count > 0)
                            {
                                // The event object is built with the first match's IdPrepedimento
                                // and disposed at once; since the body is empty, any effect comes
                                // from its construction or disposal. When nothing matches, no
                                // event is created.
                                using (Events.ImportExportFormPaymentProcessed evPymentProcessed = new Events.ImportExportFormPaymentProcessed()
                                {
                                    IdPedimento = lisPedimento[0].IdPrepedimento
                                })
                                {
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            objWSTransferParam.ErrorFlag = true;
                            // The exact message "Pedimento no encontrado" is replaced by the
                            // localized ItemNotFound text; any other message is logged as it is.
                            if (ex.Message == "Pedimento no encontrado")
                            {
                                node1 = WebServiceClass.AddLogResult(oneXmlDoc, node1, Resources.SupplyTrack.ItemNotFound, idLogWebService, objLoginInfo, WebServiceClass.GetDocumentNumber(WebServiceType.ElectronicPaymentsResponse, XMLDoc));
                            }
                            else
                            {
                                node1 = WebServiceClass.AddLogResult(oneXmlDoc, node1, ex.Message, idLogWebService, objLoginInfo, WebServiceClass.GetDocumentNumber(WebServiceType.ElectronicPaymentsResponse, XMLDoc));
                            }
                            // The database log row is written only when a positive web-service log
                            // id was supplied; the Log node in the result document is added either
                            // way.
                            if (idLogWebService > 0)
                            {
                                string msgError = ex.Message;
                                // register log for NOT Valid
                                WebServiceClass.RegisterLog(li, idLogWebService, node1, msgError, WebServiceClass.GetDocumentNumber(WebServiceType.ElectronicPaymentsResponse, XMLDoc));
                            }
                        }

                        #endregion
                    }
                    else
                    {
                        objWSTransferParam.ErrorFlag = true;
                        string msgError = Resources.SupplyTrack.Electronic + " " + Resources.SupplyTrack.Payment +
                            ": " + Resources.LogMessages.ClientNotFoundWithRFC.Replace("#RFCNUMBER#", (data.TAXID.Value));

                        node1 = WebServiceClass.AddLogResult(oneXmlDoc, node1, msgError, idLogWebService, objLoginInfo, WebServiceClass.GetDocumentNumber(WebServiceType.ElectronicPaymentsResponse, XMLDoc));
                        if (idLogWebService > 0)
                        {
                            // register log for NOT Valid
                            WebServiceClass.RegisterLog(li, idLogWebService, node1, msgError, WebServiceClass.GetDocumentNumber(WebServiceType.ElectronicPaymentsResponse, XMLDoc));
                        }
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // The wrapped message names the payment Reference and adds the original
                    // message only for a SupplyTrackValidationException. It is stored through
                    // ErrorLogBLL and rethrown, which ends processing of later payments and
                    // discards the result document.
                    SupplyTrackUnhandledException unhException = new SupplyTrackUnhandledException(Resources.LogMessages.WS_UnhandledExceptionElectronicPayment.Replace("#REFERENCE#", data.Reference.Value) + (((ex as SupplyTrackValidationException) == null) ? string.Empty : '\n' + ex.Message), ex);
                    ErrorLogBLL.InsertErrorLog(unhException, objLoginInfo);
                    throw unhException;
                }
            }
            // The result gets a fresh document reparsed from the copy's XML, so it shares no nodes
            // with the working copy.
            oneResult.XMLDoc = new XmlDocument();
            oneResult.XMLDoc.LoadXml(oneXmlDoc.InnerXml);
            return oneResult;
        }

        /// <summary>
        /// Wraps one payment node in an ElectronicPaymentsResponse/ElectronicPaymentResponse
        /// document and processes it with LoadElectronicPaymentXML, passing the log id and login
        /// info in that method's parameter order.
        /// </summary>
        public ResultObjects LoadElectronicPaymentNodoXML(XmlNode ElectronicPaymentNode, LoginInfo objLoginInfo, int idLogWebService, WSTransferParam objWSTransferParam)
        {
            XmlDocument oneXmlDoc = new XmlDocument();
            XmlElement oneRootNode = oneXmlDoc.CreateElement("ElectronicPaymentsResponse");
            oneXmlDoc.AppendChild(oneRootNode);

            XmlElement oneNode = oneXmlDoc.CreateElement("ElectronicPaymentResponse");
            // Only attributes are carried over. Child elements and text of ElectronicPaymentNode
            // are dropped, so every payment field must be an attribute of the node.
            XmlAttribute[] attArray = new XmlAttribute[ElectronicPaymentNode.Attributes.Count];

            // Copy to XmlAttribute[]:
            ElectronicPaymentNode.Attributes.CopyTo(attArray, 0);

            foreach (XmlAttribute att in attArray)
            {
                // Attributes are cloned because an XmlAttribute belongs to its source document and
                // cannot be attached to an element of another document.
                XmlAttribute newAttribute = (XmlAttribute)att.CloneNode(true);
                oneNode.SetAttributeNode(newAttribute);

            }
            oneRootNode.AppendChild(oneNode);
            ResultObjects oneResult = LoadElectronicPaymentXML(oneXmlDoc, idLogWebService, objLoginInfo, objWSTransferParam);
            return oneResult;
        }

        /// <summary>
        /// Loads the SAAI2 Xml containing the header of the imported Form and
        /// sets up a SAAIM3 for each entry containing the logic facts describing the import. 
        /// The import headers should already be present in the database.
        /// </summary>
        /// <param name="XMLDoc">Document containing the SAAI2 import header(s) information.</param>
        /// <returns>An instance of ResultObjects containing the  statement result in XMLDoc.</returns>
        public ResultObjects LoadSaaiXML(XmlDocument XMLDoc, int idLogWebService, LoginInfo objLoginInfo, WSTransferParam objWSTransferParam)
        {
            ResultObjects oneResult = new ResultObjects();
            PedimentoDAL oneDAL = new PedimentoDAL();
            // values is declared outside the try so the outer validation catch can read
            // values.Type. It holds the last value built, or this empty instance if parsing failed
            // first.
            var values = new DataSeparatedValues();
            try
            {
                var saai2 = XmlV2Class.SAAI.SAAI2.LoadFromString(XMLDoc.InnerXml);

                foreach (var data in saai2.SAAIValues)
                {
                    try
                    {
                        // A separate PedimentoBLL on the same li does the reads and updates for
                        // each entry.
                        PedimentoBLL pedimentoBLL = new PedimentoBLL(li);
                        Pedimento impoExpoForm = new Pedimento();
                        IList<Pedimento> foundPedimentos = null;
                        // Entries without a Reference skip this lookup, so foundPedimentos stays
                        // null and the correction branch is skipped; the entry is then resolved
                        // only by number, patent, customs code and operation type below.
                        if (data.Reference.Exists())
                        {
                            foundPedimentos = pedimentoBLL.Select(new PedimentoFinder() { Referencia = data.Reference.Value, NumeroPedimento = data.Number.Value });
                        }
                        // A match by Reference and Number has its number, operation type and
                        // reference refreshed, and its patent and customs office checked against
                        // the incoming values before it is saved.
                        if (foundPedimentos != null && foundPedimentos.Count > 0)
                        {
                            //if pedimento have reference, then is an admissal form from llegadas
                            impoExpoForm = foundPedimentos[0];
                            impoExpoForm.NumeroPedimento = data.Number.Value;
                            impoExpoForm.TipoOperacion = Decimal.ToInt32(data.OperationType2.Value);
                            if (data.Reference.Exists())
                            { impoExpoForm.Referencia = data.Reference.Value; }

                            bool patentBroken = false;
                            bool customsCodeBroken = false;
                            //check that patent entered in the Formatos.xml and patent linked with pedimento are the same
                            PatentXEntityBLL patentXEntityBLL = new PatentXEntityBLL(li);
                            PatentXEntityFinder patentXEntityFinder = new PatentXEntityFinder();
                            patentXEntityFinder.IdPatent = impoExpoForm.IdPatente;
                            // patentBroken becomes true only when the linked patent record exists
                            // and its Number differs from the incoming Patent; a patent id with no
                            // record is left as it is.
                            var lisPatent = patentXEntityBLL.Select(patentXEntityFinder);
                            if(lisPatent.Count > 0)
                            {
                                if(lisPatent[0].Number != data.Patent.Value)
                                {
                                    //if they are different then search for patent from the information entered in the Formatos.xml,
                                    //if patent doesn't exists then pedimento will be linked with the wrong patent
                                    patentBroken = true;
                                }
                            }

                            // The replacement patent is searched by number within the session
                            // company with Type '1'; if none is found, the existing IdPatente is
                            // kept.
                            if (patentBroken)
                            {
                                //search patent entered previously
                                var lisNewPatentXEntity = patentXEntityBLL.Select(new PatentXEntityFinder()
                                {
                                    Number = data.Patent.Value,
                                    IdCompany = li.IdCompany,
                                    Type = '1'
                                });

                                if(lisNewPatentXEntity.Count > 0)
                                {
                                    impoExpoForm.IdPatente = lisNewPatentXEntity[0].IdPatent;
                                }
                            }

                            //check that custom code added in Formatos.xml as the one of this pedimento are the same
                            var customBLLDAL = new CatalogoDAL();
                            CatalogoBLL customsBLL = new CatalogoBLL(li);
                            // The customs office is checked by comparing the catalog's StringVar1
                            // with CustomsCode joined to Section, e.g. "470" matches CustomsCode
                            // "47" plus Section "0".
                            Catalogo custom = customsBLL.Select(impoExpoForm.IdAduanaDespacho);
                            if (custom != null)
                            {
                                if (custom.StringVar1 != (data.CustomsCode.Value + data.Section.Value))
                                {
                                    customsCodeBroken = true;
                                }
                            }
                            
                            // On a mismatch the replacement is looked up with SelectAduanaIDLeft
                            // using CustomsCode alone, without Section; a null result leaves
                            // IdAduanaDespacho unchanged.
                            if (customsCodeBroken)
                            {
                                custom = customBLLDAL.SelectAduanaIDLeft(new Catalogo() { StringVar1 = data.CustomsCode.Value });
                                if (custom != null)
                                {
                                    impoExpoForm.IdAduanaDespacho = custom.IdCatalogo;
                                }
                            }

                            pedimentoBLL.Update(impoExpoForm);
                        }

                        // These four fields are set on either the matched pedimento or a new empty
                        // one, and SelectPedimentoId resolves the id from them; a non-positive id
                        // goes to the not-found branch.
                        impoExpoForm.NumeroPedimento = data.Number.Value;
                        impoExpoForm.Patente = data.Patent.Value;
                        impoExpoForm.Aduanas = data.CustomsCode.Value;
                        impoExpoForm.TipoOperacion = Decimal.ToInt32(data.OperationType2.Value);
                        //Get the ID based on the data destructured
                        int idPedimento = oneDAL.SelectPedimentoId(impoExpoForm);
                        if (idPedimento > 0)
                        {
                            // With a Reference, the form is saved again with IdPrepedimento set to
                            // the resolved id. If no match was found earlier, the object saved
                            // carries only the fields set in this method.
                            if (data.Reference.Exists())
                            {
                                impoExpoForm.IdPrepedimento = idPedimento;
                                impoExpoForm.Referencia = data.Reference.Value;
                                pedimentoBLL.Update(impoExpoForm);
                            }

                            DataSeparatedStructureBLL oDataStructureBLL = new DataSeparatedStructureBLL(this.li);
                            // Each nested SAAIValues block is handled in turn: the raw XML is
                            // stored, the block's values are saved into the data structure, and
                            // DateSAAIM3 is stamped.
                            foreach (XmlV2Class.SAAI.SAAIValuesType3 oSAAIValues in data.SAAIValues)
                            {
                                // Prepara el pedimento a ser guardado en bitácora BL33202
                                PedimentoSaaiBLL oPedimentoSaaiBLL = new PedimentoSaaiBLL(this.li);
                                PedimentoSaai oPedimentoSaai = new PedimentoSaai();
                                oPedimentoSaai.IdPedimento = idPedimento;
                                // The whole input document is stored for every block, not only
                                // this block. After a validation failure below has reloaded XMLDoc
                                // with a Log node, later blocks store that version.
                                oPedimentoSaai.XMLSAAI = XMLDoc.InnerXml;
                                oPedimentoSaaiBLL.SaveXML(oPedimentoSaai);

                                //Carga la estructura de datos del pedimento
                                //"SAAIM3DataExchangeFileStructure" es la estructura del Facts
                                SupplyTrack.Objects.DataSeparatedStructure oDataStructure = new SupplyTrack.Objects.DataSeparatedStructure();
                                // The structure definition is fetched again for every block, using
                                // the configured SAAIM_DSV_NAME.
                                oDataStructure = oDataStructureBLL.GetStructure(ApplicationSettings.SAAIM_DSV_NAME);
                                IList<DataSeparatedValues> lisDataSeparatedValues = new List<DataSeparatedValues>();

                                values = new DataSeparatedValues();
                                string someType = string.Empty;
                                IList<int> manySomeTypeIndexs = new List<int>();
                                foreach (XmlV2Class.SAAI.SAAIValue child1 in oSAAIValues.SAAIValue2)
                                {
                                    values = new DataSeparatedValues();
                                    values.Type = oSAAIValues.Type2.Value;
                                    values.Value = child1.Value2.Value;
                                    values.Index = Decimal.ToInt32(child1.FieldNumber.Value);
                                    // Type2 is the same for every value of one block, so this
                                    // clears the index list only on the first value; after that
                                    // all field numbers of the block accumulate.
                                    if (someType != oSAAIValues.Type2.Value)
                                    {
                                        someType = oSAAIValues.Type2.Value;
                                        manySomeTypeIndexs = new List<int>();
                                    }
                                    manySomeTypeIndexs.Add(values.Index);
                                    // Row counts the recorded field numbers that are at least the
                                    // current one. Repeating field 5 three times gives rows 1, 2
                                    // and 3, while fields 1, 2 and 3 in order each get row 1.
                                    values.Row = manySomeTypeIndexs.Count(o => o >= values.Index);
                                    lisDataSeparatedValues.Add(values);
                                }
                                oDataStructure.Values = lisDataSeparatedValues.ToList();

                                // Each "@IdPedimento" placeholder in the structure's SQL commands
                                // is replaced with the resolved id before saving.
                                oDataStructureBLL.ReplaceCommand(oDataStructure.SQLCommands, "@IdPedimento", idPedimento.ToString());
                                //hack to save structure
                                oDataStructureBLL.IdPrepedimento = idPedimento;

                                try
                                {
                                    //Guarda los campos de la estructura en los campos del pedimento correspondiente
                                    oDataStructureBLL.SaveStructure(oDataStructure);
                                    //Guarda en la propiedad del Pedimento que ya fue ejecutado el procedimiento de SAAIM3
                                    impoExpoForm.IdPrepedimento = idPedimento;
                                    // DateSAAIM3 is stamped only after SaveStructure succeeds, so
                                    // a block that fails validation leaves the previous stamp in
                                    // place.
                                    impoExpoForm.DateSAAIM3 = DateTime.Now;
                                    pedimentoBLL.Update(impoExpoForm);
                                }
                                catch (SupplyTrackValidationException vex)
                                {
                                    objWSTransferParam.ErrorFlag = true;
                                    // On a validation failure, the caller's XMLDoc is rebuilt from
                                    // its root SAAIValues element and a Log node with the block
                                    // type and message is added. The loop goes on with the next
                                    // block, since saai2 was parsed earlier and is not affected by
                                    // the reload.
                                    XmlDataDocument xmlDoc = new XmlDataDocument();
                                    xmlDoc.LoadXml(XMLDoc.OuterXml);
                                    XDocument xdoc = XDocument.Load(new XmlNodeReader(xmlDoc));
                                    XElement element = xdoc.Element("SAAIValues");
                                    XDocument doc = new XDocument(element);
                                    XMLDoc.LoadXml(doc.ToString());

                                    XmlNode oLogNode = XMLDoc.CreateElement("Log");
                                    XmlNode oLogTextNode = XMLDoc.CreateElement("LogText");
                                    oLogTextNode.InnerText = Resources.SupplyTrack.SAAIM3 + " " + Resources.SupplyTrack.Type + " " + values.Type + " " + vex.Message;
                                    oLogNode.AppendChild(oLogTextNode);
                                    // SelectSingleNode("SAAIValues") finds the root element, which
                                    // is where every Log node in this method is appended.
                                    XMLDoc.SelectSingleNode("SAAIValues").AppendChild(oLogNode);
                                }
                            }
                        }
                        else
                        {
                            // When no id is found, a PedimentoNotFound Log is added to the
                            // caller's document, a log row is written only for a positive log id,
                            // and the flag is set; the entry's SAAI blocks are not processed.
                            string msgError = Resources.SupplyTrack.PedimentoNotFound.Replace("#PEDIMENTO_NUMBER#", data.Number.Value);

                            XmlNode oLogNode = XMLDoc.CreateElement("Log");
                            XmlNode oLogTextNode = XMLDoc.CreateElement("LogText");
                            oLogTextNode.InnerText = msgError;
                            oLogNode.AppendChild(oLogTextNode);
                            XMLDoc.SelectSingleNode("SAAIValues").AppendChild(oLogNode);
                            
                            // register log for NOT Valid
                            if (idLogWebService > 0)
                                WebServiceClass.RegisterLog(li, idLogWebService, data.Node, msgError, WebServiceClass.GetDocumentNumber(WebServiceType.SAAIValues, XMLDoc));
                            objWSTransferParam.ErrorFlag = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any other exception in an entry is wrapped with the pedimento number,
                        // stored and rethrown, which ends processing of the remaining entries.
                        objWSTransferParam.ErrorFlag = true;
                        SupplyTrackUnhandledException unhException = new SupplyTrackUnhandledException(
                                ex.Message + "\n" + Resources.LogMessages.WS_UnhandledExceptionSAAIValues.Replace("#PEDIMENTO_NUMBER#", data.Number.Value), ex);
                        ErrorLogBLL.InsertErrorLog(unhException, objLoginInfo);
                        throw unhException;
                    }
                }

                // The returned document is the caller's XMLDoc itself, with any Log nodes added in
                // place.
                oneResult.XMLDoc = XMLDoc;
                return oneResult;
            }
            catch (SupplyTrackValidationException vex)
            {
                // Reached by a SupplyTrackValidationException thrown outside the per-entry try,
                // such as during parsing; the log text uses the type of the last value built,
                // which may be unset.
                objWSTransferParam.ErrorFlag = true;
                XmlDataDocument xmlDoc = new XmlDataDocument();
                xmlDoc.LoadXml(XMLDoc.OuterXml);
                XDocument xdoc = XDocument.Load(new XmlNodeReader(xmlDoc));
                XElement element = xdoc.Element("SAAIValues");
                XDocument doc = new XDocument(element);
                XMLDoc.LoadXml(doc.ToString());

                XmlNode oLogNode = XMLDoc.CreateElement("Log");
                XmlNode oLogTextNode = XMLDoc.CreateElement("LogText");
                oLogTextNode.InnerText = Resources.SupplyTrack.SAAIM3 + " " + Resources.SupplyTrack.Type + " " + values.Type + " " + vex.Message;
                oLogNode.AppendChild(oLogTextNode);
                XMLDoc.SelectSingleNode("SAAIValues").AppendChild(oLogNode);
                oneResult.XMLDoc = XMLDoc;
                return oneResult;
            }
        }

        /// <summary>
        /// Builds a one-entry SAAIValues document from the given key values and the children of
        /// SAAINode, then processes it with LoadSaaiXML.
        /// </summary>
        public ResultObjects LoadSAAINode(XmlNode SAAINode, string PedimentoNumber, string Patent, string CustomsCode, int OperationType, LoginInfo objLoginInfo, int idLogWebService, WSTransferParam objWSTransferParam)
        {
            XmlDocument oneXmlDoc = new XmlDocument();
            XmlElement oneRootNode = oneXmlDoc.CreateElement("SAAIValues");
            oneXmlDoc.AppendChild(oneRootNode);

            XmlElement oneParentNode = oneXmlDoc.CreateElement("SAAIValues");
            // No Reference attribute is set, so LoadSaaiXML skips the lookup by reference.
            // CustomsCode is cut to its first two characters, e.g. "470" becomes "47", and a
            // shorter value throws.
            oneParentNode.SetAttribute("Number", PedimentoNumber);
            oneParentNode.SetAttribute("Patent", Patent);
            oneParentNode.SetAttribute("CustomsCode", CustomsCode.Substring(0, 2));
            oneParentNode.SetAttribute("OperationType", OperationType.ToString());
            // Every child of SAAINode must be an element, since a text or comment child has null
            // Attributes and would throw. Each child becomes a SAAIValue element whatever its own
            // name, carrying clones of its attributes.
            int nodesCount = SAAINode.ChildNodes.Count;
            for (int i = 0; i < nodesCount; i++)
            {
                //Create new element
                XmlElement item = oneXmlDoc.CreateElement("SAAIValue");

                //Create a working copy of the attributes:
                XmlAttribute[] attArray = new XmlAttribute[SAAINode.ChildNodes[i].Attributes.Count];

                //Copy to XmlAttribute[]:
                SAAINode.ChildNodes[i].Attributes.CopyTo(attArray, 0);

                foreach (XmlAttribute att in attArray)
                {
                    XmlAttribute newAttribute = (XmlAttribute)att.CloneNode(true);
                    item.SetAttributeNode(newAttribute);
                }
                oneParentNode.AppendChild(item);
            }

            oneRootNode.AppendChild(oneParentNode);

            ResultObjects oneResult = LoadSaaiXML(oneXmlDoc, idLogWebService, objLoginInfo, objWSTransferParam);
            return oneResult;
        }

        /// <summary>
        /// Handles the incoming ImportXmlOutbound request from EcliseX.
        /// </summary>
        /// <param name="xmlDoc">XML payload containing the driving parameters for the outbound request.</param>
        /// <returns>ResultObjects isntance containing the outbound XML payload.</returns>
        public ResultObjects GetXML(XmlDocument xmlDoc, LoginInfo objLoginInfo, int idLogWebService)
        {
            XmlDocument tempXmlDoc = new XmlDocument();

            ResultObjects oneResult = new ResultObjects();
            PedimentoDAL oneDAL = new PedimentoDAL();
            Pedimento pedimento = new Pedimento();

            // Only the first GenericOutbound element yielded by the parse is read.
            var genericOutbound2 = XmlV2Class.GenericOutbound.GenericOutbound2.LoadFromString(xmlDoc.InnerXml);
            XmlV2Class.GenericOutbound.GenericOutboundType genericOutboundType = genericOutbound2.GenericOutbound3.First;

            //Read the attributes for the parameters
            for (int i = 0; i < genericOutboundType.Parameter.Count; i++)
            {
                string name = genericOutboundType.Parameter.At(i).Name.Value;
                string value = genericOutboundType.Parameter.At(i).Value2.Value;
                // Parameters are matched by exact name: unknown names are ignored and a repeated
                // name keeps its last value. CustomsCode keeps its first two characters, and a
                // non-numeric OperationType throws FormatException.
                switch (name)
                {
                    case "Number":
                        pedimento.NumeroPedimento = value;
                        break;
                    case "Patent":
                        pedimento.Patente = value;
                        break;
                    case "CustomsCode":
                        pedimento.Aduanas = value.Substring(0, 2);
                        break;
                    case "OperationType":
                        pedimento.TipoOperacion = int.Parse(value);
                        break;
                }
            }

            //Get the ID based on the data destructured
            int idPedimento = oneDAL.SelectPedimentoId(pedimento);

            // When no pedimento matches, the empty ResultObjects created above is returned;
            // otherwise the integer overload of GetXML builds the result.
            if (idPedimento > 0)
            {
                oneResult = GetXML(idPedimento);
            }

            return oneResult;
        }

        /// <summary>
        /// Returns the SAAI XML kept for the pedimento by PedimentoSaaiBLL, the same store that
        /// LoadSaaiXML writes to with SaveXML.
        /// </summary>
        public XmlDocument GetXMLSAAI(int p_idPedimento)
        {
            XmlDocument oneResult = new XmlDocument();
            PedimentoSaaiBLL oPedimentoSaaiBll = new PedimentoSaaiBLL(this.li);
            oneResult = oPedimentoSaaiBll.GetXML(p_idPedimento);
            return oneResult;
        }

        /// <summary>
        /// Generates the logic input for an Import-Export Form.
        /// </summary>
        /// <param name="idImpoExpoForm">Primary key of the Import-Export Form.</param>
        /// <returns>RuleInput instance containing the data points for the logic input.</returns>
        public RuleInput GenerateInput(int idImpoExpoForm, RuleValidationType type)
        {
            // Only ImportExportFormDocumentation is supported; any other type throws.
            if (type == RuleValidationType.ImportExportFormDocumentation)
            {
                Pedimento impoExpoForm = new Pedimento();
                PedimentoDAL oPedimentoDAL = new PedimentoDAL();
                impoExpoForm = oPedimentoDAL.Select(idImpoExpoForm);

                //Operation Type
                IList<int> idOperationTypes = new List<int>();
                idOperationTypes.Add(impoExpoForm.TipoOperacion);

                //Transpost Type
                IList<int> idTransportTypes = new List<int>();
                // The "Real" transport and form code ids win when positive; otherwise the declared
                // ones are used, so each of these lists holds one id, possibly 0.
                if (impoExpoForm.IdTransporteEntradaReal > 0)
                    idTransportTypes.Add(impoExpoForm.IdTransporteEntradaReal);
                else
                    idTransportTypes.Add(impoExpoForm.IdTransporteEntrada);

                IList<int> idImportExportFormCodes = new List<int>();
                if (impoExpoForm.IdClavePedimentoReal > 0)
                    idImportExportFormCodes.Add(impoExpoForm.IdClavePedimentoReal);
                else
                    idImportExportFormCodes.Add(impoExpoForm.IdClavePedimento);

                PedimentoIdentifierDAL pedimentoIdentifierDAL = new PedimentoIdentifierDAL();

                IList<int> idHeadIdentifiers = new List<int>();

                // Header and item identifiers are gathered into separate lists of IdIdentifier
                // values, and repeats are kept.
                IList<PedimentoIdentifier> impoExpoHeaderIdentifiers = pedimentoIdentifierDAL.SelectImpoExpoHeaderIdentifier(idImpoExpoForm);
                foreach (PedimentoIdentifier identifier in impoExpoHeaderIdentifiers)
                {
                    idHeadIdentifiers.Add(identifier.IdIdentifier);
                }

                //Items Identifier
                IList<int> idItemIdentifiers = new List<int>();
                IList<PedimentoIdentifier> impoExpoItemIdentifiers = pedimentoIdentifierDAL.SelectImpoExpoItemIdentifier(idImpoExpoForm);
                foreach (PedimentoIdentifier identifier in impoExpoItemIdentifiers)
                {
                    idItemIdentifiers.Add(identifier.IdIdentifier);
                }

                // Attachment types cover files attached to the form itself and to its events,
                // without repeats.
                IList<int> idAttachmentDocuments = GetAttachmentTypeList(idImpoExpoForm);
                 
                RuleInput input = new RuleInput()
                {
                    IdOperationTypes = idOperationTypes,
                    IdTransportTypes = idTransportTypes,
                    IdImportExportFormCodes = idImportExportFormCodes,
                    IdHeadIdentifiers = idHeadIdentifiers,
                    IdItemIdentifiers = idItemIdentifiers,
                    IdAttachmentTypes = idAttachmentDocuments
                };

                return input;
            }
            else
            {
                throw new Exception("Unknown type " + type + " for Import-Export Form rule input.");
            }
        }

        /// <summary>
        /// Evaluates a company's business rule for Import-Export Form documentation.
        /// </summary>
        /// <param name="impoExpoForm">
        /// Import-Export Form to check against a company's Business Rule.
        /// </param>
        /// <returns>null if a business rule for the company does not exist. False if the logic evaluation fails.</returns>
        [UnitTestInfo(UnitTestDevelopmentStatusEnum.Ready)]
        public bool? HasCompleteDocumentation(int idImpoExpoForm)
        {
            RuleValidationBLL ruleValidationBLL = new RuleValidationBLL(this.li);
            // The rule is looked up for the session company, and the form is loaded only when an
            // active rule exists.
            RuleValidation ruleValidation = ruleValidationBLL.GetActiveValidation(this.li.IdCompany, RuleValidationType.ImportExportFormDocumentation);
            if (ruleValidation != null)
            {
                RuleInput input = this.GenerateInput(idImpoExpoForm, RuleValidationType.ImportExportFormDocumentation);
                RuleOutput output = new RuleOutput();
                // The RuleOutput passed to Validate is not read afterwards; only the boolean
                // result is returned.
                bool result = ruleValidationBLL.Validate(ruleValidation, input, output);
                return result;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Gathers the attachment type ids of documents attached directly to the form and of
        /// documents attached to its events.
        /// </summary>
        private IList<int> GetAttachmentTypeList(int idImpoExpoForm)
        {
            IList<int> attachmentTypeIDs = new List<int>();
            AttachedFileFinder attachedFileFinder = new AttachedFileFinder();
            AttachedFileBLL attachedFileBLL = new AttachedFileBLL(this.li);
            IList<AttachedFile> attachedDocuments = new List<AttachedFile>();

            DocumentTypeBLL documentTypeBLL = new DocumentTypeBLL(this.li);
            MLDDocumentType stampDocType = new MLDDocumentType();
            stampDocType.Code = DocumentGeneralType.ImportExportForm.ToString();
            stampDocType.Culture = this.li.Culture;
            // The document type is looked up by the ImportExportForm code and the session culture.
            // If none is found, the finder has no IdDocumentType filter and relies on the other
            // fields set below.
            MLDDocumentType currentDocType = documentTypeBLL.SelectDocumentType(stampDocType);

            attachedFileFinder.DocumentID = idImpoExpoForm;
            if (currentDocType != null) attachedFileFinder.IdDocumentType = currentDocType.IdDocumentType;
            attachedFileFinder.Culture = this.li.Culture;
            attachedFileFinder.idImportExportForm = idImpoExpoForm;
            attachedFileFinder.documentType_String = stampDocType.Code;

            attachedDocuments = attachedFileBLL.SelectAttachedFilesDocument(attachedFileFinder);

            EventManagementBLL eventManagementBLL = new EventManagementBLL(this.li);
            IList<EventManagement> events = new List<EventManagement>();

            AttachedFileBLL attachedFilesBLL = new AttachedFileBLL(this.li);
            IList<AttachedFile> eventDocs = new List<AttachedFile>();

            EventManagementFinder eventManagementFinder = eventManagementBLL.GetFinder(DocumentGeneralType.ImportExportForm, idImpoExpoForm);
            events = eventManagementBLL.Select(eventManagementFinder);
            eventDocs = attachedFilesBLL.SelectDocsFromEvents(events);

            foreach (AttachedFile attachedDocument in attachedDocuments)
            {
                attachmentTypeIDs.Add(attachedDocument.IdAttachmentType);
            }

            foreach (AttachedFile eventDoc in eventDocs)
            {
                attachmentTypeIDs.Add(eventDoc.IdAttachmentType);
            }

            // Distinct removes repeats across both sources, e.g. direct types 3 and 5 plus event
            // types 5 and 8 give 3, 5 and 8.
            return attachmentTypeIDs.Distinct().ToList();
        }
    }
}
