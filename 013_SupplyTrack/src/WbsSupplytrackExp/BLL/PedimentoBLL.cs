/*
 * Imports pedimento records from a web-service XML message into the database and returns the same
 * message with a Log added to each pedimento. LoadXML reads the message both as a plain
 * XmlDocument and as a typed Prepedimento wrapper. For each pedimento it resolves codes against
 * catalogs, checks or creates the operating and broker companies, finds or creates the patent and
 * bank, then inserts or updates the pedimento row. With that row id it writes items, identifiers,
 * contributions, SAAI data, electronic payment, incrementables and attachments through other BLL
 * and DAL classes. A failed check sets a flag that later stages test before running. An unexpected
 * exception is logged and rethrown, which ends the run.
 */
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Xml;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using Microsoft.ApplicationBlocks.Data;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Tools.PaymentTax_Eshop_Eny_Service;
using SupplyTrack.Tools;
using SupplyTrack.Properties;
namespace SupplyTrack.BLL
{
    public partial class PedimentoBLL : GenericBLL<Pedimento, PedimentoDAL, int, PedimentoFinder>
    {
        #region CustomMethods

        #region Web Service

        #region PedimentosV2
        /// <summary>
        /// Walks the Pedimento elements under the first Pedimentos element of XMLDoc in document
        /// order. idLogWebService receives log registrations only when it is greater than zero.
        /// objWSTransferParam.ErrorFlag is set to true on each failed customs-code or company check
        /// here. The returned ResultObjects carries only XMLDoc, which is the caller's own document
        /// object reloaded with the Log entries added during processing.
        /// </summary>
        public ResultObjects LoadXML(XmlDocument XMLDoc, LoginInfo objLoginInfo, int idLogWebService, WSTransferParam objWSTransferParam)
        {
            XmlDocument oXML = new XmlDocument();
            // result is filled only after the loop. entidad holds the latest answer from
            // LoadXMLNodo for the company checks.
            ResultObjects result = new ResultObjects();
            ResultObjects entidad = new ResultObjects();
            // One Pedimento object is created here and refilled for each pedimento the loop
            // visits.
            Pedimento pedimento = new Pedimento();
            Pedimento pedimento1;
            Catalogo catalogoPedimento;
            // The DAL objects and the EntidadBLL are created once and shared by every pedimento in
            // the message.
            PedimentoDAL customsProcedureDAL = new PedimentoDAL();
            CatalogoDAL catalogDAL = new CatalogoDAL();
            EntidadBLL entityBLL = new EntidadBLL(li);
            // Despite its name, registroValido becomes true when a check fails, and every later
            // stage runs only while it is false.
            bool registroValido = false;
            // oXML is a separate copy of the message. It and root are used only as targets of the
            // AddLogResult calls in the incrementables section. The typed wrapper below is what is
            // written back to XMLDoc at the end.
            oXML.LoadXml(XMLDoc.InnerXml);

            XmlNode root;
            string nameTag = string.Empty;
            char nameTyp;
            // aduana keeps the customs catalog id found for the current pedimento and is passed to
            // AplicarAduanasXPatente when a new patent is created.
            int aduana = -1;
            // typeOfOperation supplies the Type of a newly created patent, which takes the first
            // character of its text, so 1 becomes '1'.
            int typeOfOperation = -1;
            // The typed wrapper is parsed from the same XML. Its nodes are edited in place, with
            // log entries appended or removed, and are serialised back into XMLDoc after the loop.
            XmlV2Class.Prepedimento.Prepedimento2 pedimentos = XmlV2Class.Prepedimento.Prepedimento2.LoadFromString(XMLDoc.InnerXml);
            // Only the first Pedimentos container is taken, so pedimentos in any further container
            // are not visited.
            XmlV2Class.Prepedimento.PedimentosType pedimentosTipe = pedimentos.Pedimentos.First;
            root = oXML.SelectSingleNode("descendant::Pedimento");
            foreach (XmlV2Class.Prepedimento.Pedimento Pedimento in pedimentosTipe.Pedimento2)
            {
                int idPedimento = -1;
                XmlV2Class.Prepedimento.Log log;
                // Each pedimento needs a Log element to collect its messages. The first existing
                // one is reused, otherwise a new one is appended. An empty Log is removed again
                // near the end of the successful path.
                if (Pedimento.Log2.Exists)
                {
                    log = Pedimento.Log2.First;
                }
                else
                {
                    log = Pedimento.Log2.Append();
                }

                // The number is copied before the try block so the catch handler can name this
                // pedimento in its error message.
                pedimento.NumeroPedimento = Pedimento.Number.Value;

                try
                {
                    #region Aduana
                    catalogoPedimento = new Catalogo();
                    catalogoPedimento.StringVar1 = Pedimento.CustomsCode.Value;
                    // SelectAduanaID maps the customs code text to a catalog entry. A null result
                    // means the code is unknown and fails the whole pedimento.
                    catalogoPedimento = catalogDAL.SelectAduanaID(catalogoPedimento);
                    if (catalogoPedimento != null)
                    {
                        // The same catalog id fills both the customs office and the dispatch
                        // customs office.
                        pedimento.IdAduana = catalogoPedimento.IdCatalogo;
                        pedimento.IdAduanaDespacho = catalogoPedimento.IdCatalogo;
                        aduana = catalogoPedimento.IdCatalogo;
                    }
                    else
                    {
                        /*update log for activity*/
                        log.LogText.Append().Value = Resources.LogMessages.InvalidCustomsCode.Replace("{0}", Pedimento.CustomsCode.Value);
                        // With a positive web-service log id, the failure is also registered
                        // against that log, together with the pedimento's node and the document
                        // number taken from XMLDoc.
                        if (idLogWebService > 0)
                            WebServiceClass.RegisterLog(li, idLogWebService, Pedimento.Node, Resources.LogMessages.CompanyInvalid, WebServiceClass.GetDocumentNumber(WebServiceType.Pedimentos, XMLDoc));
                        // Marking the record as failed skips every later step for this pedimento,
                        // including the database write.
                        registroValido = true;
                        objWSTransferParam.ErrorFlag = true;
                    }
                    #endregion

                    // Everything below runs only when the customs code resolved. Otherwise the
                    // pedimento keeps its log message and nothing is stored for it.
                    if (!registroValido)
                    {
                        #region OperationType
                        // decimal.ToInt32 drops any fraction, so 2.7 gives 2. A value outside the
                        // int range throws OverflowException, which the catch below wraps and
                        // rethrows.
                        typeOfOperation = pedimento.TipoOperacion = decimal.ToInt32(Pedimento.OperationType2.Value);
                        #endregion
                        if (Pedimento.Reference.Exists())
                            pedimento.Referencia = Pedimento.Reference.Value;
                        pedimento.Rectificacion = Pedimento.Rectification.Value;
                        // Rectificado is set to false on every import through this path.
                        pedimento.Rectificado = false;
                        pedimento.Consolidated = Pedimento.Consolidated.Value;

                        #region ClavePedimento
                        pedimento1 = new Pedimento();
                        pedimento1.ClavePedimento = Pedimento.Code.Value;
                        // SelectClavePedimentoID turns the pedimento code text into its id. The
                        // same id is stored as both the declared code and the real code.
                        pedimento.IdClavePedimento = customsProcedureDAL.SelectClavePedimentoID(pedimento1);
                        pedimento.IdClavePedimentoReal = pedimento.IdClavePedimento;
                        #endregion

                        #region DestinoOrigenMercancia
                        
                        // Destination/origin is optional. When the element is missing, or its
                        // value has no catalog entry, IdDestinoOrigen is left unchanged.
                        if ((Pedimento.GoodsDestination2.Exists())){
                            catalogoPedimento = new Catalogo();
                            catalogoPedimento.StringVar1 = Pedimento.GoodsDestination2.Value;
                            catalogoPedimento = catalogDAL.SelectGoodsDestinationPedimentoID(catalogoPedimento);
                            if (catalogoPedimento != null)
                                pedimento.IdDestinoOrigen = catalogoPedimento.IdCatalogo;
                        }


                        #endregion
                        #region EntryTransport
                        // EntryTransport is reused as a scratch string for the entry, exit and
                        // arrival transport codes. Each code that is present is resolved with
                        // SelectTransportTypePedimentoID, and an unknown code leaves its field
                        // unchanged.
                        string EntryTransport = string.Empty;
                        if (Pedimento.CodeTransport_In.Exists())
                        {
                            catalogoPedimento = new Catalogo();
                            EntryTransport = Pedimento.CodeTransport_In.Value.ToString();
                            catalogoPedimento = catalogDAL.SelectTransportTypePedimentoID(EntryTransport);
                            if (catalogoPedimento != null)
                            {
                                pedimento.IdTransporteEntrada = catalogoPedimento.IdCatalogo;
                                // Only the entry transport is also copied into a "real" field,
                                // IdTransporteEntradaReal.
                                pedimento.IdTransporteEntradaReal = catalogoPedimento.IdCatalogo;
                            }
                        }
                        #endregion
                        #region ExitTransport
                        if (Pedimento.CodeTransport_Out.Exists())
                        {
                            catalogoPedimento = new Catalogo();
                            EntryTransport = Pedimento.CodeTransport_Out.Value.ToString();
                            catalogoPedimento = catalogDAL.SelectTransportTypePedimentoID(EntryTransport);
                            if (catalogoPedimento != null)
                                pedimento.IdTransporteSalida = catalogoPedimento.IdCatalogo;
                        }
                        #endregion
                        #region ArrivalTransport
                        if (Pedimento.CodeTransport_Arrival.Exists())
                        {
                            catalogoPedimento = new Catalogo();
                            EntryTransport = Pedimento.CodeTransport_Arrival.Value.ToString();
                            catalogoPedimento = catalogDAL.SelectTransportTypePedimentoID(EntryTransport);
                            if (catalogoPedimento != null)
                                pedimento.IdTransporteArribo = catalogoPedimento.IdCatalogo;
                        }
                        #endregion

                        pedimento.ValorUSD = Pedimento.TotalValueForeign.Value;
                        pedimento.ValorComercial = Pedimento.ComercialTotalValueForeign.Value;
                        pedimento.TipoCambio = Pedimento.CurrencyFactor.Value;
                        if (Pedimento.PaymentDate.Exists())
                        {
                            // A missing payment date, or DateTime.MinValue, is stored as
                            // 1753-01-01. That is the lower bound of the SQL Server datetime type,
                            // so the write does not receive 0001-01-01.
                            if (Pedimento.PaymentDate.Value.Value == DateTime.MinValue)
                                pedimento.FechaPago = new DateTime(1753, 1, 1);
                            else
                                pedimento.FechaPago = Pedimento.PaymentDate.Value.Value;
                        }
                        else
                        {
                            pedimento.FechaPago = new DateTime(1753, 1, 1);
                        }
                        // The presentation date follows the same substitution rule as the payment
                        // date.
                        if (Pedimento.EntryDate.Exists())
                        {
                            if (Pedimento.EntryDate.Value.Value == DateTime.MinValue)
                                pedimento.FechaPresentacion = new DateTime(1753, 1, 1);
                            else
                                pedimento.FechaPresentacion = Pedimento.EntryDate.Value.Value;
                        }
                        else
                        {
                            pedimento.FechaPresentacion = new DateTime(1753, 1, 1);
                        }
                        pedimento.PesoBruto = decimal.ToDouble(Pedimento.GrossWeight.Value);
                        pedimento.ValorAduana = Pedimento.CustomsTotalValue.Value;
                        // Insurance, freight, packaging and other incrementables are optional.
                        // decimal.ToInt32 truncates them, so 1500.99 is stored as 1500. Absent
                        // elements leave their fields unchanged.
                        if (Pedimento.Insurance.Exists())
                            pedimento.Seguros = decimal.ToInt32(Pedimento.Insurance.Value);
                        if (Pedimento.Freight.Exists())
                            pedimento.Fletes = decimal.ToInt32(Pedimento.Freight.Value);
                        if (Pedimento.Packaging.Exists())
                            pedimento.Embalajes = decimal.ToInt32(Pedimento.Packaging.Value);
                        if (Pedimento.OtherIncremental.Exists())
                            pedimento.OtrosIncrementables = decimal.ToInt32(Pedimento.OtherIncremental.Value);
                        // Incremental2 sets the Incrementables value here. Its presence also
                        // decides, further down, whether the detailed incrementable rows are
                        // deleted and rebuilt.
                        if (Pedimento.Incremental2.Exists())
                            pedimento.Incrementables = Pedimento.Incremental2.Value;

                        #region Regimen
                        // The regimen resolves like the customs code, but an unknown regimen does
                        // not fail the record. Both regimen fields are simply left unchanged.
                        catalogoPedimento = new Catalogo();
                        catalogoPedimento.StringVar1 = Pedimento.Regimen.Value;
                        catalogoPedimento = catalogDAL.SelectRegimenPedimentoID(catalogoPedimento);
                        if (catalogoPedimento != null)
                        {
                            pedimento.IdRegimen = catalogoPedimento.IdCatalogo;
                            pedimento.IdRegimenReal = catalogoPedimento.IdCatalogo;
                        }
                        #endregion

                        if (Pedimento.CertificateSerieNumber.Exists())
                            pedimento.NoCertificado = Pedimento.CertificateSerieNumber.Value;
                        if (Pedimento.AdvancedElectronicSign.Exists())
                            pedimento.FIEL = Pedimento.AdvancedElectronicSign.Value;

                        #region Observaciones
                        // Each note is appended to Observaciones followed by a space. Notes "A"
                        // and "B" on a null or empty value give "A B ", with a trailing space.
                        if (Pedimento.Notes.Exists)
                        {
                            XmlV2Class.Prepedimento.NotesType noteType = Pedimento.Notes.First;
                            foreach (XmlV2Class.Prepedimento.NoteType note in noteType.Note)
                            {
                                pedimento.Observaciones = pedimento.Observaciones + note.Value + " ";
                            }
                        }
                        #endregion
                        #region ExpirationDate
                        // Expiry and extraction dates are copied only when present, and without
                        // the 1753 substitution used for the payment and presentation dates.
                        if (Pedimento.ExpiryDate.Exists())
                            pedimento.ExpirationDate = Pedimento.ExpiryDate.Value.Value;
                        #endregion

                        #region ExtractionDate
                        if (Pedimento.ExtractionDate.Exists())
                            pedimento.ExtractionDate = Pedimento.ExtractionDate.Value.Value;
                        #endregion
                        #region ElectronicAcknowledgePedComplete
                        if (Pedimento.ElectronicAcknowledge.Exists())
                            pedimento.ElectronicAcknowledgePedComplete = Pedimento.ElectronicAcknowledge.Value;
                        #endregion
                        #region ReasonRectification
                        if (Pedimento.ReasonRectification.Exists())
                            pedimento.MotivoRectificacion = Pedimento.ReasonRectification.Value;
                        #endregion
                        #region Company
                        // The operating company comes from the first ImpoExpoCompany element. A
                        // ValidateCompany result of -1 leads to the type check and the creation
                        // path. Any other result is used directly as the entity id.
                        XmlV2Class.Prepedimento.Entity Entity = Pedimento.ImpoExpoCompany.First;
                        string CompanyNumber = Entity.CompanyNumber.Value;
                        int idEntidad = entityBLL.ValidateCompany(CompanyNumber, Entity.CompanyNumber.Value);
                        if (idEntidad == -1)
                        {
                            nameTag = Entity.Type2.First.Value;
                            nameTyp = entityBLL.Definedtype(nameTag);
                            // For the operating company, only a type that Definedtype maps to 'C'
                            // may be created. Any other type is logged as an invalid company and
                            // fails the record.
                            if (nameTyp != 'C')
                            {
                                log.LogText.Append().Value = Resources.LogMessages.CompanyInvalid;
                                if (idLogWebService > 0)
                                    WebServiceClass.RegisterLog(li, idLogWebService, Pedimento.Node, Resources.LogMessages.CompanyInvalid, WebServiceClass.GetDocumentNumber(WebServiceType.Pedimentos, XMLDoc));
                                registroValido = true;
                                objWSTransferParam.ErrorFlag = true;
                            }
                            else
                            {
                                // LoadXMLNodo builds the company from its XML node and reports the
                                // new id in IdObject. A null result or an IdObject of -1 fails the
                                // record.
                                entidad = entityBLL.LoadXMLNodo(Pedimento.ImpoExpoCompany.First.Node, li, idLogWebService, string.Empty, objWSTransferParam);
                                if (entidad != null && entidad.IdObject != -1)
                                {
                                    pedimento.IdEntidadOperacion = entidad.IdObject;
                                }
                                else
                                {
                                    registroValido = true;
                                    objWSTransferParam.ErrorFlag = true;

                                    // On failure, the reason is read from the first
                                    // Entities/Company/Log/LogText element of the document
                                    // LoadXMLNodo returned. It is copied into this pedimento's
                                    // Log, so the caller sees why the company was rejected.
                                    XmlNodeList contribuItionlistnodo = entidad.XMLDoc.GetElementsByTagName("Entities");
                                    XmlNodeList privilegenodolist = ((XmlElement)contribuItionlistnodo[0]).GetElementsByTagName("Company");
                                    XmlNodeList listnodologo = ((XmlElement)privilegenodolist[0]).GetElementsByTagName("Log");
                                    XmlNodeList listnodoLogText = ((XmlElement)listnodologo[0]).GetElementsByTagName("LogText");
                                    string logtext = listnodoLogText[0].InnerText;
                                    log.LogText.Append().Value = logtext;

                                    if (idLogWebService > 0)
                                        WebServiceClass.RegisterLog(li, idLogWebService, Pedimento.Node, logtext, WebServiceClass.GetDocumentNumber(WebServiceType.Pedimentos, XMLDoc));
                                }
                            }
                        }
                        else
                            pedimento.IdEntidadOperacion = idEntidad;
                        #endregion

                        // The broker company is handled only when the operating company check
                        // succeeded.
                        if (!registroValido)
                        {
                            #region CustomBrokerCompany
                            XmlV2Class.Prepedimento.Entity entity = Pedimento.CustomBrokerCompany.First;
                            string myCompany = entity.CompanyNumber.Value;
                            int myEntityCustomBroker = entityBLL.ValidateCompany(myCompany, Entity.CompanyNumber.Value);
                            if (myEntityCustomBroker == -1)
                            {
                                nameTag = entity.Type2.First.Value;
                                nameTyp = entityBLL.Definedtype(nameTag);
                                // This check is the reverse of the operating company's: a broker
                                // whose type maps to 'C' is rejected, and any other type may be
                                // created.
                                if (nameTyp == 'C')
                                {
                                    log.LogText.Append().Value = Resources.LogMessages.CompanyInvalid;
                                    if (idLogWebService > 0)
                                        WebServiceClass.RegisterLog(li, idLogWebService, Pedimento.Node, Resources.LogMessages.CompanyInvalid, WebServiceClass.GetDocumentNumber(WebServiceType.Pedimentos, XMLDoc));
                                    registroValido = true;
                                    objWSTransferParam.ErrorFlag = true;
                                }
                                else
                                {
                                    entidad = new ResultObjects();
                                    entidad = entityBLL.LoadXMLNodo(Pedimento.CustomBrokerCompany.First.Node, li, idLogWebService, string.Empty, objWSTransferParam);
                                    if (entidad != null && entidad.IdObject != -1)
                                    {
                                        pedimento.IdEntidadDespacho = entidad.IdObject;
                                    }
                                    else
                                    {
                                        // The failure handling mirrors the operating company's.
                                        // The first LogText of the returned document is copied
                                        // into the Log and, with a positive log id, also
                                        // registered.
                                        registroValido = true;
                                        objWSTransferParam.ErrorFlag = true;
                                        XmlNodeList contribuItionlistnodo = entidad.XMLDoc.GetElementsByTagName("Entities");
                                        XmlNodeList privilegenodolist = ((XmlElement)contribuItionlistnodo[0]).GetElementsByTagName("Company");
                                        XmlNodeList listnodologo = ((XmlElement)privilegenodolist[0]).GetElementsByTagName("Log");
                                        XmlNodeList listnodoLogText = ((XmlElement)listnodologo[0]).GetElementsByTagName("LogText");
                                        string logtext = listnodoLogText[0].InnerText;
                                        log.LogText.Append().Value = logtext;
                                        if (idLogWebService > 0)
                                            WebServiceClass.RegisterLog(li, idLogWebService, Pedimento.Node, logtext, WebServiceClass.GetDocumentNumber(WebServiceType.Pedimentos, XMLDoc));
                                    }
                                }
                            }
                            else
                                pedimento.IdEntidadDespacho = myEntityCustomBroker;
                            #endregion

                            // Locations, patent, bank and previous pedimento are resolved only
                            // when both companies are known.
                            if (!registroValido)
                            {
                                #region IdUbicacionPedimento
                                // Each company's locations are selected with EntidadOnly set, and
                                // the first one returned is used; an empty list leaves the field
                                // unchanged. The operating company supplies IdUbicacionPedimento
                                // and the broker supplies IdUbicacion.
                                UbicacionFinder ubicacionFinder = new UbicacionFinder();
                                UbicacionBLL ubicacionBLL = new UbicacionBLL(li);
                                IList<Ubicacion> list = new List<Ubicacion>();
                                ubicacionFinder.IdEntidad = pedimento.IdEntidadOperacion;
                                ubicacionFinder.EntidadOnly = true;
                                list = ubicacionBLL.Select(ubicacionFinder);
                                if (list.Count > 0)
                                    pedimento.IdUbicacionPedimento = ((Ubicacion)list[0]).IdUbicacion;
                                #endregion

                                #region IdUbicacion
                                list = new List<Ubicacion>();
                                ubicacionFinder = new UbicacionFinder();
                                ubicacionFinder.IdEntidad = pedimento.IdEntidadDespacho;
                                ubicacionFinder.EntidadOnly = true;
                                list = ubicacionBLL.Select(ubicacionFinder);
                                if (list.Count > 0)
                                    pedimento.IdUbicacion = ((Ubicacion)list[0]).IdUbicacion;
                                #endregion

                                #region patente
                                PatentXEntityFinder patentesXEntidadFinder = new PatentXEntityFinder();
                                PatentXEntity patentesXEntidad = new PatentXEntity();
                                PatentXEntityBLL patentesXEntidadBLL = new PatentXEntityBLL(li);
                                IList<PatentXEntity> listPatentesXEntidad = new List<PatentXEntity>();

                                int idNewPatentXEntity = -1;
                                //buscar la patente
                                patentesXEntidadFinder.Number = Pedimento.Patent.Value;
                                // The patent is searched by its number under the broker company,
                                // and the first match is reused.
                                patentesXEntidadFinder.IdEntity = pedimento.IdEntidadDespacho;
                                listPatentesXEntidad = patentesXEntidadBLL.Select(patentesXEntidadFinder);
                                if (listPatentesXEntidad.Count > 0)
                                    pedimento.IdPatente = listPatentesXEntidad[0].IdPatent;
                                else
                                {
                                    // When the broker has no such patent, a new one is created
                                    // from the broker entity's country, RFC and CURP. It is named
                                    // after the patent number and typed by the first character of
                                    // the operation type. If the broker entity cannot be loaded,
                                    // IdPatente is left unchanged.
                                    Entidad entidadPadre = new Entidad();
                                    EntidadBLL entidadPadreBLL = new EntidadBLL(li);
                                    entidadPadre = entidadPadreBLL.Select(pedimento.IdEntidadDespacho);
                                    if (entidadPadre != null)
                                    {
                                        patentesXEntidad.Number = Pedimento.Patent.Value;
                                        patentesXEntidad.IdEntity = entidadPadre.IdEntidad;
                                        patentesXEntidad.Name = patentesXEntidad.Number;
                                        patentesXEntidad.Type = typeOfOperation.ToString()[0];
                                        patentesXEntidad.IdCountry = entidadPadre.IdPais;
                                        patentesXEntidad.Active = true;
                                        patentesXEntidad.RFC = entidadPadre.RFC;
                                        patentesXEntidad.CURP = entidadPadre.Curp;
                                        idNewPatentXEntity = patentesXEntidadBLL.Insert(patentesXEntidad);
                                        pedimento.IdPatente = idNewPatentXEntity;
                                        // The new patent is then linked, by catalog id, to the
                                        // customs office resolved at the top of this pedimento.
                                        clsEntidad.AplicarAduanasXPatente(ApplicationSettings.ConnectionString, idNewPatentXEntity, aduana);
                                    }
                                }

                                #endregion

                                #region BankPayment
                                // Bank payment is optional. The bank is matched by KeyIdentifier
                                // in the bank catalog. When it is absent, it is inserted as a
                                // generic catalog entry with domain id 9 and the login's culture,
                                // and the new entry's id is used instead.
                                if (Pedimento.BankPayment2.Exists)
                                {
                                    XmlV2Class.Prepedimento.BankPayment bankPayment = Pedimento.BankPayment2.First;
                                    CatalogFinder catalogoFinder = new CatalogFinder();
                                    IList<CatBank> listaBancos = new List<CatBank>();
                                    CatBankBLL bancoBLL = new CatBankBLL(li);
                                    catalogoFinder.StringVar1 = bankPayment.Bank.First.KeyIdentifier.Value;
                                    listaBancos = bancoBLL.Select(catalogoFinder);
                                    if (listaBancos.Count > 0)
                                    {
                                        // IdCatalog is converted through its string form, so its
                                        // text must parse as an int.
                                        pedimento.IdBanco = int.Parse(listaBancos[0].IdCatalog.ToString());
                                    }
                                    else
                                    {
                                        catalogoPedimento = new Catalogo();
                                        catalogoPedimento.Nombre = bankPayment.Bank.First.ShortName.Value;
                                        catalogoPedimento.Name = bankPayment.Bank.First.ShortName.Value;
                                        catalogoPedimento.Descripcion = bankPayment.Bank.First.Name.Value;
                                        catalogoPedimento.Description = bankPayment.Bank.First.Name.Value;
                                        catalogoPedimento.StringVar1 = bankPayment.Bank.First.KeyIdentifier.Value;
                                        catalogoPedimento.IdDominio = 9;
                                        catalogoPedimento.Activo = true;
                                        catalogoPedimento.Culture = li.Culture;
                                        pedimento.IdBanco = catalogDAL.InsertGenericCatalogo(catalogoPedimento);
                                    }
                                    pedimento.Cuenta = bankPayment.AccountNumber.Value;
                                    pedimento.Operacion = bankPayment.TransactionNumber.Value;
                                    pedimento.Electronico = bankPayment.ElectronicTransactionNumber.Value;
                                    // CashBank goes through int.Parse, so a non-numeric value
                                    // throws FormatException and ends the whole run through the
                                    // catch below. Both amounts are truncated by decimal.ToInt32.
                                    pedimento.Caja = int.Parse(bankPayment.CashBank.Value);
                                    pedimento.PagoTotal = decimal.ToInt32(bankPayment.Amount.Value);
                                    pedimento.PagoEfectivo = decimal.ToInt32(bankPayment.CashAmount.Value);
                                    // The bank payment date is copied without the 1753
                                    // substitution applied to the pedimento's own dates.
                                    pedimento.FechaPagoBanco = bankPayment.PaymentDate.Value.Value; 
                                    // Only the first character of the shift is kept, so "M1"
                                    // becomes 'M'.
                                    if (bankPayment.Shift.Exists())
                                        pedimento.Turno = bankPayment.Shift.Value[0];
                                }
                                #endregion

                                #region PreviousPedimento
                                if (Pedimento.PreviousPedimento.Exists)
                                {
                                    // An earlier pedimento is resolved by PreviusPedimento from
                                    // its element plus the broker and operating company ids. The
                                    // resulting id is stored as the pedimento being rectified.
                                    int myPrePedimento = PreviusPedimento(Pedimento.PreviousPedimento.First, pedimento.IdEntidadDespacho, pedimento.IdEntidadOperacion);
                                    pedimento.IdPedimentoRectificacion = myPrePedimento;
                                }
                                #endregion

                            }
                        }

                        #region prepedimentoNovus
                        #region TrackingNumber
                        // Tracking numbers are joined as number plus identifier, separated by
                        // commas. Entries ("123","A") and ("456","B") give "123A,456B" when the
                        // field starts null. This block runs even when a company check failed.
                        if (Pedimento.TrackingNumbers.Exists)
                        {
                            XmlV2Class.Prepedimento.TrackingNumbersType tracking = Pedimento.TrackingNumbers.First;
                            int total = tracking.TrackingNumber2.Count;
                            for (int i = 0; i < total; i++)
                            {
                                XmlV2Class.Prepedimento.TrackingNumber track = tracking.TrackingNumber2[i];
                                string currentNumber = track.Number.Value;
                                string identifier = track.Identifier2.Value;

                                pedimento.TrackingNumber += currentNumber + identifier;
                                // The comma goes only between entries, never after the last one.
                                if (i + 1 < total)
                                {
                                    pedimento.TrackingNumber += ",";
                                }
                            }
                        }
                        #endregion

                        // Nothing is written to the database for this pedimento when any check
                        // above failed.
                        if (!registroValido)
                        {
                            #region InsertUpdatePedimento
                            // A positive id from SelectExistsPedimentoWSV2 means a matching row
                            // exists; it is updated under that id. Otherwise the insert returns
                            // the new row's id, which all the child records below use.
                            idPedimento = customsProcedureDAL.SelectExistsPedimentoWSV2(pedimento);
                            if (idPedimento > 0)
                            {
                                pedimento.IdPrepedimento = idPedimento;
                                customsProcedureDAL.UpdatePedimentoWebServiceV2(pedimento);
                            }
                            else
                                idPedimento = customsProcedureDAL.InsertPedimentoWebServiceV2(pedimento);
                            #endregion

                            #region PedimentoItem
                            // Items come from the first Items element, and each is stored through
                            // a fresh PedimentoItemBLL. A failing item only adds its exception
                            // message to the Log, so the other items and the later stages still
                            // run.
                            XmlV2Class.Prepedimento.ItemsType itemType = Pedimento.Items.First;
                            foreach (XmlV2Class.Prepedimento.PedimentoItem Item in itemType.Item)
                            {
                                PedimentoItemBLL pedimentoItemBLL = new PedimentoItemBLL(li);
                                try
                                {
                                    pedimentoItemBLL.PedimentoItemWebService(Item, idPedimento, idLogWebService,objWSTransferParam);

                                }
                                catch (Exception ex)
                                {
                                    log.LogText.Append().Value = ex.Message;
                                }
                            }
                            #endregion

                            #region Identifier
                            // Identifiers are replaced, not merged. Every stored identifier of
                            // this pedimento is physically deleted before the ones from the XML
                            // are inserted, so re-sending the same pedimento does not duplicate
                            // them.
                            if (Pedimento.Identifiers.Exists)
                            {
                                PedimentoIdentifierDAL pedimentIdentifierBLL = new PedimentoIdentifierDAL();
                                PedimentoIdentifierBLL noSoap = new PedimentoIdentifierBLL(li);
                                IList<PedimentoIdentifier> listIdentifiers = pedimentIdentifierBLL.SelectPedimentoIdentifier(idPedimento);
                                if (listIdentifiers.Count > 0)
                                {
                                    foreach (PedimentoIdentifier identifier in listIdentifiers)
                                    {
                                        noSoap.PhysicalDelete(identifier);
                                    }
                                }

                                XmlV2Class.Prepedimento.IdentifiersType identifier2 = Pedimento.Identifiers.First;
                                foreach (XmlV2Class.Prepedimento.Identifier Identifier in identifier2.Identifier2)
                                {
                                    PedimentoIdentifier identifiers = new PedimentoIdentifier();
                                    identifiers.Identifier = Identifier.Identifier2.Value;
                                    identifiers.Complement1 = Identifier.Commplement1.Value;
                                    identifiers.Complement2 = Identifier.Commplement2.Value;
                                    identifiers.IdPrePedimento = idPedimento;
                                    pedimentIdentifierBLL.InsertIndentificadorPartidaPedimento(identifiers);
                                }
                            }
                            #endregion

                            #region Contribution
                            if (Pedimento.Contributions.Exists)
                            {
                                PedimentoContributionDAL pedimentoContributionBLL = new PedimentoContributionDAL();
                                XmlV2Class.Prepedimento.ContributionsType contributions = Pedimento.Contributions.First;
                                // Each Contribution element becomes one row, with its fee and
                                // payment method codes stored as strings and linked to the
                                // pedimento id.
                                foreach (XmlV2Class.Prepedimento.Contribution contribution2 in contributions.Contribution2)
                                {
                                    PedimentoContribution contribution = new PedimentoContribution();
                                    contribution.QuotaCode = contribution2.Fee2.Value.ToString();
                                    contribution.PaymentFormCode = contribution2.PaymentMethod.Value.ToString();
                                    contribution.Amount = contribution2.Amount.Value;
                                    contribution.IdPedimento = idPedimento;
                                    pedimentoContributionBLL.InsertContributionPartidaPedimento(contribution);
                                }
                            }
                            #endregion

                            #region SAAI
                            if (Pedimento.SAAI.Exists)
                            {
                                // The SAAI node is loaded with the pedimento's number, patent
                                // text, customs code text and truncated operation type, passed
                                // alongside the node.
                                LoadSAAINode(Pedimento.SAAI.First.Node, Pedimento.Number.Value, Pedimento.Patent.Value, Pedimento.CustomsCode.Value, decimal.ToInt32(Pedimento.OperationType2.Value), objLoginInfo, idLogWebService, objWSTransferParam);
                            }
                            #endregion

                            #region ElectronicPayment
                            // The electronic payment node is passed with the login, log id and
                            // transfer parameters, but no pedimento id.
                            if (Pedimento.ElectronicPayment.Exists)
                                LoadElectronicPaymentNodoXML(Pedimento.ElectronicPayment.First.Node, objLoginInfo, idLogWebService, objWSTransferParam);

                            #endregion

                            #region Incrementables

                            // When Incremental2 is present, the incrementable rows stored for this
                            // pedimento are physically deleted. They are then rebuilt from the
                            // Incrementals elements. The filter used for the deletion has only
                            // IdPrepedimento set.
                            if (Pedimento.Incremental2.Exists())
                            {
                                IncrementableBLL incrementableBLL = new IncrementableBLL(li);
                                IList<Incrementable> listIncrementable_del = new List<Incrementable>();
                                listIncrementable_del = incrementableBLL.Select(new Incrementable { IdPrepedimento = idPedimento });
                                if (listIncrementable_del.Count > 0)
                                {
                                    foreach (Incrementable increment in listIncrementable_del)
                                    {
                                        incrementableBLL.PhysicalDelete(increment);
                                    }
                                }
                                IList<Incrementable> list = new List<Incrementable>();
                                foreach (XmlV2Class.Prepedimento.Incremental Incremental in Pedimento.Incrementals)
                                {

                                    // Next decides whether the built incrementable is kept; only
                                    // an unknown currency clears it.
                                    bool Next = true;
                                    // Without a positive pedimento id, each incremental only logs
                                    // PedimentNotFound and nothing is built.
                                    if (idPedimento > 0)
                                    {
                                        Incrementable incremental = new Incrementable();
                                        XmlV2Class.Prepedimento.IncrementalType incrementalType = Incremental.Incremental2.First;
                                        incremental.IdPrepedimento = idPedimento;

                                        char charIncre;

                                        // char.TryParse succeeds only for a one-character string.
                                        // Any other value leaves charIncre as '\0', which is then
                                        // stored as the type.
                                        char.TryParse(incrementalType.IncrementalType2.Value, out charIncre);
                                        incremental.IncrementableType = charIncre;
                                        incremental.Factura = incrementalType.InvoiceNumber.Value;
                                        incremental.Fecha = incrementalType.Date.Value.Value;
                                        incremental.Importe = incrementalType.Amount.Value;
                                        if (incrementalType.Description2.Exists())
                                            incremental.Descripcion = incrementalType.Description2.Value;
                                        incremental.FactorMoneda = (double)incrementalType.ExchangeRate.Value;
                                        CatalogoFinder catalogoFinder = new CatalogoFinder();
                                        // Currencies are looked up in catalog domain 2. A culture
                                        // containing "us" or "en" matches on Name, and anything
                                        // else matches on Nombre. For example, "en-US" uses Name
                                        // and "es-MX" uses Nombre.
                                        catalogoFinder.IdDominio = 2;
                                        if (incrementalType.Currency2.First.Description2.First.Culture.Value.ToLower().Contains("us") || incrementalType.Currency2.First.Description2.First.Culture.Value.ToLower().Contains("en"))
                                        {
                                            catalogoFinder.Name = incrementalType.Currency2.First.Name.Value;
                                        }
                                        else
                                        {
                                            catalogoFinder.Nombre = incrementalType.Currency2.First.Name.Value;
                                        }
                                        IList<Catalogo> lCurrency = new CatalogoBLL(li).Select(catalogoFinder);
                                        if (lCurrency.Count > 0)
                                            incremental.IdMoneda = lCurrency[0].IdCatalogo;
                                        else
                                        {
                                            // An unknown currency is logged through AddLogResult,
                                            // which returns the root for the next log call, and
                                            // this incrementable is dropped.
                                            string strVar = Resources.LogMessages.IncrementalCurrencyNotExist.Replace("#CURRENCYNAME#", incrementalType.Currency2.First.Name.Value);
                                            root = WebServiceClass.AddLogResult(oXML, root, strVar, idLogWebService, li, WebServiceClass.GetDocumentNumber(WebServiceType.Pedimentos, XMLDoc));
                                            Next = false;
                                        }
                                        // The optional service is matched by operating company and
                                        // service number. An unknown service, or a missing
                                        // operating company, is logged, but the incrementable is
                                        // still saved without IdService.
                                        if (incrementalType.Service2.Exists)
                                        {
                                            if (pedimento.IdEntidadOperacion > 0)
                                            {
                                                var ser = new Service
                                                {
                                                    IdCompania = pedimento.IdEntidadOperacion,
                                                    NumeroServicio = incrementalType.Service2.First.Number.First.Value,
                                                };

                                                var serli = new ServiceBLL(li).Select(ser);

                                                if (serli.Count > 0)
                                                {
                                                    incremental.IdService = serli[0].IdServicio;
                                                }
                                                else
                                                {
                                                    string strVar = Resources.LogMessages.IncrementalServiceNotExist.Replace("#SERVICENUMBER#", incrementalType.Service2.First.Number.First.Value);
                                                    root = WebServiceClass.AddLogResult(oXML, root, strVar, idLogWebService, li, WebServiceClass.GetDocumentNumber(WebServiceType.Pedimentos, XMLDoc));
                                                }
                                            }
                                            else
                                            {
                                                string strVar = Resources.SupplyTrack.OperationEntity + " " + Resources.SupplyTrack.NotFound;
                                                root = WebServiceClass.AddLogResult(oXML, root, strVar, idLogWebService, li, WebServiceClass.GetDocumentNumber(WebServiceType.Pedimentos, XMLDoc));
                                            }

                                        }
                                        if (Next)
                                        {
                                            list.Add(incremental);
                                        }
                                    }
                                    else
                                    {
                                        string strVar = Resources.Errors.PedimentNotFound;
                                        root = WebServiceClass.AddLogResult(oXML, root, strVar, idLogWebService, li, WebServiceClass.GetDocumentNumber(WebServiceType.Pedimentos, XMLDoc));
                                    }
                                }
                                // Each kept incrementable is looked up again with itself as the
                                // filter. Exactly one match is updated, no match leads to an
                                // insert, and two or more matches leave it untouched.
                                foreach (Incrementable item in list)
                                {
                                    IList<Incrementable> lIncement = incrementableBLL.Select(item);
                                    if (lIncement.Count > 0)
                                    {
                                        if (lIncement.Count == 1)
                                        {
                                            incrementableBLL.Update(item);
                                        }
                                    }
                                    else
                                        {
                                            int increment = incrementableBLL.Insert(item);
                                        }
                                }
                            }
                            #endregion

                            #region attached

                            if (Pedimento.File.Exists)
                            {
                                // Each File element is passed as an attached document to a new
                                // AttachedFileBLL, along with the login, log id and transfer
                                // parameters.
                                foreach (XmlV2Class.Prepedimento.AttachedDocument attached in Pedimento.File)
                                {
                                    AttachedFileBLL archivosAdjuntosBLL = new AttachedFileBLL(li);
                                    archivosAdjuntosBLL.loadAttachedDocument(attached.Node, li, idLogWebService,objWSTransferParam);
                                }
                            }
                            #endregion
                        }

                        #endregion

                        // A Log with no LogText is removed, so successful pedimentos come back
                        // without an empty Log. This step is skipped when the customs code was
                        // unknown, because that Log already holds the message.
                        if (!log.LogText.Exists)
                        {
                            Pedimento.Log2.Remove();
                        }
                    }

                }
                catch (Exception ex)
                {
                    // An exception is wrapped with the pedimento number put in place of
                    // #importExportForm#. The inner message is appended only for
                    // SupplyTrackValidationException. After the error log is written, the wrapper
                    // is rethrown, so the remaining pedimentos are not processed and no result is
                    // returned.
                    SupplyTrackUnhandledException unhandledException = new SupplyTrackUnhandledException(Resources.LogMessages.WS_UnhandledExceptionImporExportForm
                            .Replace("#importExportForm#", pedimento.NumeroPedimento) +
                            (ex is SupplyTrackValidationException ? "\n" + ex.Message : string.Empty), ex);
                    ErrorLogBLL.InsertErrorLog(unhandledException, objLoginInfo);
                    throw unhandledException;
                }
            }

            // FinishExecution closes the web-service log run. It runs for any non-zero id, while
            // the registrations above require a positive one.
            if (idLogWebService != 0)
                WebServiceClass.FinishExecution(idLogWebService);

            // Reloading the caller's XMLDoc from the wrapper's node carries the appended and
            // removed Log elements out of the method. result.XMLDoc then refers to that same
            // object.
            XMLDoc.LoadXml(pedimentos.Node.InnerXml);
            result.XMLDoc = XMLDoc;
            return result;
        }

        #endregion




        #endregion

        #endregion
    }
}
