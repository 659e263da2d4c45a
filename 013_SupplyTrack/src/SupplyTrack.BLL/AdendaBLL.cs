/*
 * Builds, signs, sends and records COVE requests for the invoices of one adenda, then queries the
 * answer and writes it back to those invoices. EnviarAdenda and ConsultarEstatusAdenda copy their
 * arguments into instance fields that the private Fill_, record-keeping and update methods read,
 * so every flow starts with one of those two. A request is assembled as an Envelope in one of
 * three shapes chosen by IsRelation and IsAutomotive, turned into an original string by an XSLT
 * template, signed, serialized to SOAP and sent to a configured web service or to a file-based
 * simulation. A successful query stores the adenda number, eDocument, acknowledgement and COVE
 * detail records for the invoices.
 */
namespace SupplyTrack.BLL
{
    #region << USING >>

    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.XPath;
    using System.Xml.Linq;
    using System.Xml.Xsl;
    using System.Xml.Serialization;
    using System.Text;
    using System.Linq;
    using System.Collections;
    using System.Collections.Generic;
    using System.Security.Cryptography.X509Certificates;
    using System.Security.Cryptography;

    using SupplyTrack.Objects;
    using SupplyTrack.DAL;
    using SupplyTrack.Tools;
    using SupplyTrack.Events;
    using GlobalResources = Resources.SupplyTrack;
    using Errors = Resources.Errors;
    #endregion

    /// <summary>
    /// One instance carries the fields of a single send or query, so two concurrent calls on the
    /// same instance would overwrite each other's IdAdenda, IdFiel and flags. Select, li and
    /// idCompany are not declared here and come from the GenericBLL base.
    /// </summary>
    public class AdendaBLL : GenericBLL<Adenda, AdendaDAL, Int32, AdendaFinder>
    {
        #region << ENUM >>
        private enum TipoFigura : int
        {
            Unknow = -1,
            Exportacion = 4,
            Importacion = 5
        }
        #endregion << BLL >>
        #region << VARIABLES >>
        
        /// <summary>
        /// IdAdenda, IdFiel, IdPatente, IsRelation, IsAutomotive and ServerPath are assigned only
        /// in EnviarAdenda and ConsultarEstatusAdenda; the public helpers such as
        /// KeepRecordCOVEXML, RecordKeepingAcuseCOVESent or GetNameRFC read them too, so calling
        /// those helpers on a fresh instance works with default values (IdAdenda 0, IdFiel 0, both
        /// flags false).
        /// </summary>
        private int IdAdenda;
        private int IdFiel;
        private int IdPatente;
        /// <summary>
        /// IsRelation false selects the single-invoice request solicitarRecibirCoveServicio;
        /// IsRelation true with IsAutomotive true selects
        /// solicitarRecibirRelacionFacturasIAServicio, and IsRelation true with IsAutomotive false
        /// selects solicitarRecibirRelacionFacturasNoIAServicio. IsAutomotive is ignored when
        /// IsRelation is false, except that FillInvoiceIA still tests it.
        /// </summary>
        private bool IsRelation;
        private bool IsAutomotive;
        /// <summary>
        /// Root folder for the CoveV2.xsl template under Recursos/Plantillas, the TmpCFDI folder
        /// passed to CertificateKey, and the Test/COVEWS response files read by both simulation
        /// methods.
        /// </summary>
        private string ServerPath;

        /// <summary>
        /// Supplier location (EmisorIdUbicacion) of the first invoice seen by FillInvoiceIA; -1
        /// means no invoice has been checked yet. It survives between calls on the same instance
        /// and is put back to -1 only when the supplier check fails or after an import comprobante
        /// is built.
        /// </summary>
        private int idProveedorIA = -1;
        /// <summary>
        /// Holds the signature from the most recent Fill_RecibirCove; UpdateRelatedInvoices and
        /// ActualizarFacturaDesdeAdenda store it as the invoice Sello, so Fill_RecibirCove must run
        /// before them.
        /// </summary>
        private string Firma;
        
        #endregion << VARIABLES >>

        #region << DAL >>
        /// <summary>
        /// Target of the pass-through methods at the end of the class; every adenda, adenda-invoice
        /// and detail lookup used by the Fill_ methods goes through it.
        /// </summary>
        private AdendaDAL dal = new AdendaDAL();

        public AdendaBLL(LoginInfo loginInfo) : base(loginInfo) { }

        /// <summary>
        /// Runs only after a successful query (status 2 in ConsultarRespuestaCoveServicio). It
        /// writes the request data, the adenda number and the eDocument back to the invoices in two
        /// passes, first the request fields, then the eDocument, and finally recalculates the
        /// invoices through UpdateInvoiceFromAdendaRecord.
        /// </summary>
        private void ActualizarFacturaDesdeAdenda()
        {
            // The request is rebuilt and signed again rather than reused, because a query started
            // through ConsultarEstatusAdenda has no envelope from the original send; this also
            // refreshes Firma, which is saved as the Sello further down.
            Envelope objEnvelope = Fill_RecibirCove();
            XmlDocument Response = SoapRecibirCoveServicio(objEnvelope);
            // The rebuilt request document is stored as the sent XML, then the acknowledgement and
            // the COVE header and item rows are written from the same envelope, so the three
            // records always describe the same request.
            KeepRecordCOVEXML(Response, true);
            RecordKeepingAcuseCOVESent(objEnvelope);
            RecordKeepingCOVEDetail(objEnvelope);

            // A second AdendaBLL is used only for Select and GetAdendaInvoiceLstByIdAdenda, which
            // take the id as an argument; its own instance fields are never set.
            AdendaBLL objBLLAdenda = new AdendaBLL(li);
            Adenda objAdenda = new Adenda();

            objAdenda = objBLLAdenda.Select(IdAdenda);

            if (IsRelation)
            {
                // The relation number is read from the envelope just rebuilt, so it matches what
                // was signed; GetNumeroRelacionFacturas returns null if the matching request
                // property is missing.
                string NumeroRelacionFacturas = GetNumeroRelacionFacturas(objEnvelope);

                // DateRequest is turned into text here and parsed back by Convert.ToDateTime in
                // UpdateRelatedInvoices, with the same current culture both ways; the default
                // format drops fractional seconds, so 10:15:30.750 arrives as 10:15:30.
                UpdateRelatedInvoices(objAdenda.NumeroOperacion, objAdenda.DateRequest.ToString(), NumeroRelacionFacturas);
            }
            else
            {
                IList<AdendaInvoice> lstAdendaInvoice = new List<AdendaInvoice>();
                AdendaInvoice objAdendaInvoice = new AdendaInvoice();

                lstAdendaInvoice = objBLLAdenda.GetAdendaInvoiceLstByIdAdenda(IdAdenda);

                // A single-invoice adenda uses only the first AdendaInvoice; an adenda with no
                // invoice rows throws ArgumentOutOfRangeException here.
                objAdendaInvoice = lstAdendaInvoice[0];

                FacturaCompraDAL objFacturaCompraDAL = new FacturaCompraDAL();
                FacturaCompra objFacturaCompra = new FacturaCompra();

                // Subdivided is set false and NumeroRelacionFacturas null because this invoice is
                // not part of a relation; the real subdivision flag is written separately below by
                // UpdateInvoiceSubdividedField.
                objFacturaCompra.IdFactura = objAdendaInvoice.IdFactura;
                objFacturaCompra.RequestCOVE = objAdenda.NumeroOperacion;
                objFacturaCompra.DateRequestCOVE = objAdenda.DateRequest;
                objFacturaCompra.UserRequestCOVE = li.Login;
                objFacturaCompra.Subdivided = false;
                objFacturaCompra.NumeroRelacionFacturas = null;

                // Si ya está cerrada, actualizamos COVE, sino, esperamos hasta que lo haga
                if (FacturaCerrada(objAdendaInvoice.IdFactura))
                {
                    // Request number, date and user are written only for an invoice whose
                    // IndicadorEstado is "F"; an invoice in any other state keeps its old COVE
                    // request fields.
                    objFacturaCompraDAL.UpdateInformationRequestCove(objFacturaCompra);

                    // OperationType "TOCE.IMP" selects the purchase-invoice object and any other
                    // value the sales-invoice object; each object is created, given the invoice id
                    // and disposed at the end of its using block.
                    if (objAdenda.OperationType.Equals("TOCE.IMP"))
                    {
                        using (PurchaseInvoiceCOVERequired downloadCOVE = new PurchaseInvoiceCOVERequired())
                        {
                            downloadCOVE.IdPurchaseInvoice = objFacturaCompra.IdFactura;
                        }
                    }
                    else
                    {
                        using (SalesInvoiceCOVERequired downloadCOVE = new SalesInvoiceCOVERequired())
                        {
                            downloadCOVE.IdSalesInvoice = objFacturaCompra.IdFactura;
                        }
                    }
                    // Firma here is the signature produced by the Fill_RecibirCove call at the top
                    // of this method, not the one from the original send.
                    objFacturaCompra.Sello = Firma;
                    objFacturaCompraDAL.UpdateSello(objFacturaCompra);
                }

                // The subdivision flag is copied from the rebuilt request (subdivision 1 means
                // true) whether or not the invoice is closed, unlike the request fields above.
                if (objEnvelope.Body.solicitarRecibirCoveServicio != null)
                {
                    bool Subdivision = false;
                    if (objEnvelope.Body.solicitarRecibirCoveServicio.comprobantes[0].factura.subdivision == 1)
                        Subdivision = true;

                    UpdateInvoiceSubdividedField(objAdendaInvoice.IdFactura, Subdivision);
                }
            }

            // Second pass: in a relation every invoice of the adenda receives the eDocument and
            // adenda number, closed or not, while the single case touches only the first invoice.
            if (IsRelation)
            {
                IList<AdendaInvoice> lstAdendaInvoice = new List<AdendaInvoice>();
                AdendaInvoice objAdendaInvoice = new AdendaInvoice();

                lstAdendaInvoice = objBLLAdenda.GetAdendaInvoiceLstByIdAdenda(IdAdenda);

                foreach (AdendaInvoice tmp in lstAdendaInvoice)
                {
                    // Writes the eDocument and NumeroAdenda that ConsultarRespuestaCoveServicio
                    // stored through UpdateAdendaNumber just before calling this method, read back
                    // here by Select.
                    UpdateeDocument(tmp.IdFactura, objAdenda.eDocument, objAdenda.NumeroAdenda);

                    if (objAdenda.OperationType.Equals("TOCE.IMP"))
                    {
                        using (PurchaseInvoiceCOVEGenerated downloadCOVE = new PurchaseInvoiceCOVEGenerated())
                        {
                            downloadCOVE.IdPurchaseInvoice = tmp.IdFactura;
                        }
                    }
                    else
                    {
                        using (SalesInvoiceCOVEGenerated downloadCOVE = new SalesInvoiceCOVEGenerated())
                        {
                            downloadCOVE.IdSalesInvoice = tmp.IdFactura;
                        }
                    }
                }
            }
            else
            {
                IList<AdendaInvoice> lstAdendaInvoice = new List<AdendaInvoice>();
                AdendaInvoice objAdendaInvoice = new AdendaInvoice();

                lstAdendaInvoice = objBLLAdenda.GetAdendaInvoiceLstByIdAdenda(IdAdenda);

                UpdateeDocument(lstAdendaInvoice[0].IdFactura, objAdenda.eDocument, objAdenda.NumeroAdenda);

                if (objAdenda.OperationType.Equals("TOCE.IMP"))
                {
                    using (PurchaseInvoiceCOVEGenerated downloadCOVE = new PurchaseInvoiceCOVEGenerated())
                    {
                        downloadCOVE.IdPurchaseInvoice = lstAdendaInvoice[0].IdFactura;
                    }
                }
                else
                {
                    using (SalesInvoiceCOVEGenerated downloadCOVE = new SalesInvoiceCOVEGenerated())
                    {
                        downloadCOVE.IdSalesInvoice = lstAdendaInvoice[0].IdFactura;
                    }
                }
            }

            // The finder passes IdAdenda and IsRelation to the DAL update; IsCompra decides
            // whether purchase or sales invoices are recalculated afterwards.
            AdendaFinder objAdendaFinder = new AdendaFinder();
            objAdendaFinder.IdAdenda = IdAdenda;
            objAdendaFinder.IsRelation = IsRelation;
            
            Boolean IsCompra = objAdenda.OperationType.Equals("TOCE.IMP");
            UpdateInvoiceFromAdendaRecord(objAdendaFinder, IsCompra);

        }

        /// <summary>
        /// Entry point for sending: copies the arguments into the instance fields, builds and signs
        /// the request, sends it, and on acceptance stores the operation number with Estatus 1 and
        /// queries the answer at once. Returns the operation number; a rejected request throws an
        /// Exception whose message is the service's mensajeInformativo, which is empty if the
        /// response had none.
        /// </summary>
        public int EnviarAdenda(int IdAdenda_, int IdFiel_, int IdPatente_, bool IsRelation_, Boolean IsAutomotive_, string ServerPath_, out string errorMessage)
        {
            IdAdenda = IdAdenda_;
            IdFiel = IdFiel_;
            IdPatente = IdPatente_;
            IsRelation = IsRelation_;
            IsAutomotive = IsAutomotive_;
            ServerPath = ServerPath_;

            // Fill_RecibirCove reads the adenda, its invoices, details, FIEL, patent and catalogs,
            // so any missing data surfaces here as an exception before anything is sent.
            Envelope objEnvelope = Fill_RecibirCove();
            XmlDocument Response = SoapRecibirCoveServicio(objEnvelope);
            
            string mensajeInformativo = string.Empty;
            int numeroDeOperacion = int.MinValue;
            string horaRecepcion = DateTime.Today.TimeOfDay.ToString();

            XmlDocument UpdateErrorCove = new XmlDocument();

            SettingsBLL settingsBLL = new SettingsBLL(li);
            Settings settings = new Settings();
            // The boolean setting SimulateResponseForCOVE switches between the canned response
            // file and the configured RecibirCoveService web service; both paths return a SOAP
            // document read the same way below.
            settings = settingsBLL.SelectColumnValueFromSettinsByColumnNameBool("SimulateResponseForCOVE");
            if (settings.BoolResult)
            {
                UpdateErrorCove = SimuleRecibirCoveService(Response);
            }
            else
            {
                UpdateErrorCove = CallWebServices(Response, ApplicationSettings.RecibirCoveService);
            }

            // The prefixes S, wsse and wsu are only aliases for the XPath below; the response is
            // matched by namespace URI, whatever prefixes it actually uses.
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(UpdateErrorCove.NameTable);
            nsmgr.AddNamespace("S", "http://schemas.xmlsoap.org/soap/envelope/");
            nsmgr.AddNamespace("wsse", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
            nsmgr.AddNamespace("wsu", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd");
            XmlNodeList node_body = UpdateErrorCove.SelectNodes("/S:Envelope/S:Body", nsmgr);
            
            // Lee el cuerpo de la respuesta de acuerdo al método
            for (int j = 0; j < node_body[0].FirstChild.SelectSingleNode(".").ChildNodes.Count; j++)
            {
                // Walks the children of the first element inside the SOAP Body; a response without
                // a Body makes node_body[0] null and throws NullReferenceException.
                XmlNode node_response = node_body[0].FirstChild.SelectSingleNode(".").ChildNodes[j];
                
                switch (node_response.Name)
                {
                    case "numeroDeOperacion":
                        // int.Parse throws FormatException on non-numeric text; an operation
                        // number missing from the response leaves int.MinValue.
                        numeroDeOperacion = int.Parse(node_response.FirstChild.Value);
                        break;
                    case "horaRecepcion":
                        horaRecepcion = node_response.FirstChild.Value;
                        break;
                    case "mensajeInformativo":
                        mensajeInformativo = node_response.FirstChild.Value;
                        break;
                }
            }
            
            // Si la respuesta es exitosa actualiza la información respectiva
            if (mensajeInformativo == "La recepción del COVE fue exitosa.")
            {

                // Success is recognised only by exact equality with the Spanish message text, so
                // any change in wording or accents by the service takes the throw path even when
                // the request was accepted.
                Adenda objAdenda = new Adenda();
                objAdenda.IdAdenda = IdAdenda;
                objAdenda.NumeroOperacion = numeroDeOperacion;
                objAdenda.Estatus = 1; // Enviada a pendiente
                objAdenda.UserRequest = li.Login;
                UpdateAdendaOperationNumber(objAdenda);

                string _errorMessage;
                // The query runs with the fields set above; EnviarAdenda returns the operation
                // number, and the outcome of the query reaches the caller only through
                // errorMessage and the records it writes.
                int rta = ConsultarRespuestaCoveServicio(numeroDeOperacion, out _errorMessage);
                errorMessage = _errorMessage;
                return numeroDeOperacion;
            }
            else
            {
                // De lo contrario... envía el error
                throw new Exception(mensajeInformativo);
            }
        }

        /// <summary>
        /// Entry point for polling: sets the same instance fields as EnviarAdenda and runs
        /// ConsultarRespuestaCoveServicio for an operation number obtained earlier. Returns 1 when
        /// the answer carries neither an eDocument nor an error, 2 on success and 3 on error;
        /// Message receives the accumulated error text.
        /// </summary>
        public int ConsultarEstatusAdenda(int OperationNumber, int IdAdenda_, int IdFiel_, int IdPatente_, bool IsRelation_, Boolean IsAutomotive_, string _ServerPath, out string Message)
        {
            IdAdenda = IdAdenda_;
            IdFiel = IdFiel_;
            IdPatente = IdPatente_;
            IsRelation = IsRelation_;
            IsAutomotive = IsAutomotive_;
            ServerPath = _ServerPath;
            
            string __Message;
            int rta = ConsultarRespuestaCoveServicio(OperationNumber, out __Message);
            Message = __Message;
            return rta;
        }

        #endregion << DAL >>

        #region << FILL RECIBIR COVE >>

        /// <summary>
        /// Builds the header and the one request body that the flags select, then produces the
        /// original string from that body, signs it and stores both in
        /// comprobantes[0].firmaElectronica. Also records the signature in Firma.
        /// </summary>
        private Envelope Fill_RecibirCove()
        {
            Envelope objEnvelope = new Envelope();
            objEnvelope.Header = Fill_Header();
            objEnvelope.Body = Fill_BodyInvoice();

            string CadenaOriginal, FirmaDigital;

            // Genera la cadena original y la firma de acuerdo al tipo de envío
            if (IsRelation)
            {
                if (IsAutomotive)
                {
                    // The original string is produced before cadenaOriginal and firma are filled
                    // in, so the signed text comes from the request without those two values.
                    CadenaOriginal = CreateOriginalStringRecibirCoveServicio(objEnvelope.Body.solicitarRecibirRelacionFacturasIAServicio);
                    FirmaDigital = CreateFirmaElectronica(CadenaOriginal);
                    objEnvelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].firmaElectronica.cadenaOriginal = CadenaOriginal;
                    objEnvelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].firmaElectronica.firma = FirmaDigital;
                    Firma = FirmaDigital;
                }
                else
                {
                    CadenaOriginal = CreateOriginalStringRecibirCoveServicio(objEnvelope.Body.solicitarRecibirRelacionFacturasNoIAServicio);
                    FirmaDigital = CreateFirmaElectronica(CadenaOriginal);
                    objEnvelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].firmaElectronica.cadenaOriginal = CadenaOriginal;
                    objEnvelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].firmaElectronica.firma = FirmaDigital;
                    Firma = FirmaDigital;
                }
            }
            else
            {
                CadenaOriginal = CreateOriginalStringRecibirCoveServicio(objEnvelope.Body.solicitarRecibirCoveServicio);
                FirmaDigital = CreateFirmaElectronica(CadenaOriginal);
                objEnvelope.Body.solicitarRecibirCoveServicio.comprobantes[0].firmaElectronica.cadenaOriginal = CadenaOriginal;
                objEnvelope.Body.solicitarRecibirCoveServicio.comprobantes[0].firmaElectronica.firma = FirmaDigital;
                Firma = FirmaDigital;
            }

            return objEnvelope;
        }

        /// <summary>
        /// Signs CadenaOriginal with the FIEL given by IdFiel when it is active, otherwise with the
        /// company key. Exactly one CompanyKey row must exist for li.IdCompany even when the FIEL
        /// is used; zero or several rows throw. Every failure is rethrown with the
        /// ErrorGenerateDigitalSignature prefix and the inner message.
        /// </summary>
        public string CreateFirmaElectronica(string CadenaOriginal)
        {
            try
            {
                CompanyKeyFinder objCompanyKeyFinder = new CompanyKeyFinder();
                CompanyKeyDAL objCompanyKeyDAL = new CompanyKeyDAL();
                CompanyKey objCompanyKey = new CompanyKey();

                objCompanyKeyFinder.IdCompany = li.IdCompany;
                IList<CompanyKey> lstCompanyKey = objCompanyKeyDAL.SelectAllCompanyKey(objCompanyKeyFinder);
                if (lstCompanyKey.Count == 1)
                {
                    objCompanyKey = lstCompanyKey[0];
                }
                else
                {
                    throw new Exception(GlobalResources.SATSettings + " " + GlobalResources.NotAvailable);
                }

                // The company key is used with an empty password, while the FIEL path passes the
                // FIEL's own password.
                string Password = "";
                Key objKey = new Key();

                // Si hay FIEL seleccionada se firma con ella, sino con la llave de la compañía
                if (IdFiel > -1)
                {
                    FielBLL fielBLL = new FielBLL(li);
                    FIELFinder find = new FIELFinder();
                    find.IdFIEL = IdFiel;
                    find.Active = true;
                    IList<FIEL> listaFIEL = fielBLL.Select(find);
                    if (listaFIEL.Count > 0 && listaFIEL != null)
                    {
                        FIEL objFiel = listaFIEL[0];
                        return objKey.GenerarDigitalSingnature(CadenaOriginal, objFiel.KeyFile, objFiel.KeyFileName, objFiel.Password, objFiel.CertificateFile);
                    }
                }

                return objKey.GenerarDigitalSingnature(CadenaOriginal, objCompanyKey.KeyFile, objCompanyKey.KeyFileName, Password, objCompanyKey.CertificateFile);
            }
            catch (Exception ex)
            {
                throw new Exception(Errors.ErrorGenerateDigitalSignature + " " + ex.Message);
            }
        }

        /// <summary>
        /// Serializes the request object with the serializer the flags select, loads it into an
        /// XmlDocument and applies Recursos/Plantillas/CoveV2.xsl under ServerPath; the text output
        /// of the template is the original string. The object passed in must be of the type the
        /// flags select, otherwise the as cast yields null.
        /// </summary>
        private string CreateOriginalStringRecibirCoveServicio(object solicitarRecibirCoveServicio)
        {
            try
            {
                string PathXsl = ServerPath + "/Recursos/Plantillas/CoveV2.xsl";

                if (File.Exists(PathXsl))
                {
                    XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                    // Mapping the empty prefix to the empty namespace keeps XmlSerializer from
                    // adding its default xsi and xsd declarations to the serialized request.
                    ns.Add(string.Empty, string.Empty);

                    MemoryStream stream = new MemoryStream();
                    XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8);
                    // The request is written without indentation here, unlike the indented SOAP
                    // message built in SoapRecibirCoveServicio.
                    writer.Formatting = Formatting.None;

                    // Serializa la solicitud de acuerdo a su tipo
                    XmlSerializer objSerializer;
                    if (IsRelation)
                    {
                        if (IsAutomotive)
                        {
                            objSerializer = new XmlSerializer(typeof(SolicitarRecibirRelacionFacturasIAServicio));
                            objSerializer.Serialize(writer, solicitarRecibirCoveServicio as SolicitarRecibirRelacionFacturasIAServicio, ns);
                        }
                        else
                        {
                            objSerializer = new XmlSerializer(typeof(SolicitarRecibirRelacionFacturasNoIAServicio));
                            objSerializer.Serialize(writer, solicitarRecibirCoveServicio as SolicitarRecibirRelacionFacturasNoIAServicio, ns);
                        }
                    }
                    else
                    {
                        objSerializer = new XmlSerializer(typeof(SolicitarRecibirCoveServicio));
                        objSerializer.Serialize(writer, solicitarRecibirCoveServicio as SolicitarRecibirCoveServicio, ns);
                    }

                    // The stream is rewound after serialization; without it XmlDocument.Load would
                    // start reading at the end and find no root element.
                    stream.Position = 0;
                    XmlDocument doc = new XmlDocument();
                    doc.Load(stream);

                    // Aplica la plantilla para obtener la cadena original
                    XslCompiledTransform xslt = new XslCompiledTransform();
                    xslt.Load(PathXsl);

                    StringWriter result = new StringWriter();
                    xslt.Transform(doc.CreateNavigator(), null, result);
                    return result.ToString();
                }

                // The missing-template error is thrown inside the try, so it reaches the caller
                // wrapped as well, with ErrorGenerateOriginalString placed directly before the
                // FileNotFound text.
                throw new Exception(Errors.FileNotFound + ": " + PathXsl);
            }
            catch (Exception ex)
            {
                throw new Exception(Errors.ErrorGenerateOriginalString + ex.Message);
            }
        }

        /// <summary>
        /// Puts the FIEL's RFC and PasswordWS into the WS-Security UsernameToken. The FIEL must be
        /// active, belong to li.IdCompany and be returned as exactly one valid row; otherwise the
        /// values of a new, empty FIEL are used and SoapRecibirCoveServicio later rejects the
        /// missing or empty password.
        /// </summary>
        private contentHeader Fill_Header()
        {
            // Recupera el FIEL para obtener el RFC y la contraseña del web service
            FielBLL fielBLL = new FielBLL(li);
            FIELFinder find = new FIELFinder();
            find.IdFIEL = IdFiel;
            find.Active = true;
            find.IdCompany = li.IdCompany;
            IList<FIEL> listaFIEL = fielBLL.SelectValidFIEL(find);
            FIEL objFiel = new FIEL();
            if (listaFIEL.Count == 1)
            {
                objFiel = listaFIEL[0];
            }

            contentHeader objHeader = new contentHeader();
            objHeader.Security = new contentSecurity();
            objHeader.Security.UsernameToken = new contentUsernameToken();
            objHeader.Security.UsernameToken.Username = objFiel.RFC;
            objHeader.Security.UsernameToken.Password = objFiel.PasswordWS;
            return objHeader;
        }

        /// <summary>
        /// Leaves exactly one of the three request properties non-null, each with a one-element
        /// comprobantes array; the record-keeping methods and GetNumeroRelacionFacturas rely on
        /// this by reading comprobantes[0] of the property they test for null.
        /// </summary>
        private contentBody Fill_BodyInvoice()
        {
            contentBody objBody = new contentBody();
            objBody.solicitarRecibirCoveServicio = null;
            objBody.solicitarRecibirRelacionFacturasIAServicio = null;
            objBody.solicitarRecibirRelacionFacturasNoIAServicio = null;

            if (IsRelation)
            {
                if (IsAutomotive)
                {
                    objBody.solicitarRecibirRelacionFacturasIAServicio = new SolicitarRecibirRelacionFacturasIAServicio();
                    objBody.solicitarRecibirRelacionFacturasIAServicio.comprobantes = new ComprobanteIA[1];
                    objBody.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0] = Fill_ComprobanteIA();
                }
                else
                {
                    objBody.solicitarRecibirRelacionFacturasNoIAServicio = new SolicitarRecibirRelacionFacturasNoIAServicio();
                    objBody.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes = new ComprobanteNoIA[1];
                    objBody.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0] = Fill_ComprobanteNoIA();
                }
            }
            else
            {
                objBody.solicitarRecibirCoveServicio = new SolicitarRecibirCoveServicio();
                objBody.solicitarRecibirCoveServicio.comprobantes = new Comprobante[1];
                objBody.solicitarRecibirCoveServicio.comprobantes[0] = Fill_Comprobante();
            }

            return objBody;
        }

        /// <summary>
        /// Builds the single-invoice comprobante from the adenda, its first AdendaInvoice, that
        /// invoice's details and the Factura. Observaciones are extended with each detail's
        /// accessories and cleaned, the e-mail is limited to 70 characters, and tipoFigura, parties
        /// and goods are filled by the helpers.
        /// </summary>
        private Comprobante Fill_Comprobante()
        {
            Adenda objAdenda = new Adenda();
            AdendaInvoice objAdendaInvoice = new AdendaInvoice();
            IList<AdendaInvoiceDetail> lstDetalles = new List<AdendaInvoiceDetail>();
            Factura objFactura = new Factura();

            objAdenda = Select(IdAdenda);
            objAdendaInvoice = GetAdendaInvoiceLstByIdAdenda(IdAdenda)[0];
            lstDetalles = GetAdendaDetailsByIdAdendaInvoice(objAdendaInvoice.IdAdendaInvoice);
            // The Factura supplies only fechaExpedicion and the Compra flag that chooses between
            // TipoFiguraImpo and TipoFiguraExpo.
            objFactura = new FacturaBLL(li).Select(objAdendaInvoice.IdFactura);

            Comprobante objComprobante = new Comprobante();
            objComprobante.eDocument = objAdenda.eDocument;
            objComprobante.tipoOperacion = objAdenda.OperationType;

            string[] Patentes = Fill_PatenteAduanal();
            if (Patentes != null)
                objComprobante.patenteAduanal = Patentes;

            // The issue date comes from the invoice's FechaFactura through Convert.ToDateTime,
            // whereas the relation comprobantes use DateTime.Now.
            objComprobante.fechaExpedicion = Convert.ToDateTime(objFactura.FechaFactura);

            char SaltoLinea = '\n';
            char RetornoCarro = '\r';
            char Espacio = ' ';
            bool PrimerAccesorio = true;

            // Agrega los accesorios de cada partida a las observaciones
            foreach (AdendaInvoiceDetail objDetalle in lstDetalles)
            {
                // Accessory text is appended only to the local Adenda object and is not saved.
                // Example: Observaciones "Urgente" and detail Item 3 with Accesorios "cable"
                // produce "Urgente Accesorios:  Línea/ítem: 3 cable" after the trim; an empty
                // Observaciones starts the text at "Accesorios:" instead.
                if (!string.IsNullOrWhiteSpace(objDetalle.Accesorios))
                {
                    if (PrimerAccesorio)
                    {
                        if (!string.IsNullOrWhiteSpace(objAdenda.Observaciones))
                        {
                            objAdenda.Observaciones = objAdenda.Observaciones + " Accesorios: " + Espacio + "Línea/ítem: " + objDetalle.Item + Espacio + objDetalle.Accesorios.Trim() + Espacio;
                        }
                        else
                        {
                            objAdenda.Observaciones = " Accesorios: Línea/ítem: " + objDetalle.Item + " " + objDetalle.Accesorios.Trim() + " ";
                        }
                        // Line breaks are replaced by spaces after each addition so accessory
                        // lists typed on several lines become one line.
                        objAdenda.Observaciones = objAdenda.Observaciones.Replace(SaltoLinea, Espacio).Replace(RetornoCarro, Espacio).Trim();
                        PrimerAccesorio = false;
                    }
                    else
                    {
                        objAdenda.Observaciones = objAdenda.Observaciones + "Línea/ítem: " + objDetalle.Item + Espacio + objDetalle.Accesorios.Trim() + Espacio;
                        objAdenda.Observaciones = objAdenda.Observaciones.Replace(SaltoLinea, Espacio).Replace(RetornoCarro, Espacio).Trim();
                    }
                }
            }

            // Longer text is cut, line breaks become spaces, and RemoveSpecialCharacters runs
            // last; empty or whitespace-only observations leave the field unset.
            if (!string.IsNullOrWhiteSpace(objAdenda.Observaciones))
            {
                if (objAdenda.Observaciones.Length > 300)
                    objComprobante.observaciones = objAdenda.Observaciones.Substring(0, 299).Replace(SaltoLinea, Espacio).Replace(RetornoCarro, Espacio).Trim();
                else
                    objComprobante.observaciones = objAdenda.Observaciones.Replace(SaltoLinea, Espacio).Replace(RetornoCarro, Espacio).Trim();

                objComprobante.observaciones = ClassTools.RemoveSpecialCharacters(objComprobante.observaciones, true);
            }

            string RFCConsulta = objAdenda.RFCConsulta;
            if (!string.IsNullOrEmpty(RFCConsulta))
            {
                // rfcConsulta is sent as a one-element array only when the adenda has an
                // RFCConsulta value.
                objComprobante.rfcConsulta = new string[] { RFCConsulta };
            }

            // An e-mail longer than 70 characters stops the build with MaximumLengthEmail; 70
            // characters or fewer are copied as they are.
            if (!(objAdenda.eMail.Length > 70))
            {
                objComprobante.correoElectronico = objAdenda.eMail;
            }
            else
            {
                throw new Exception(Errors.MaximumLengthEmail);
            }

            objComprobante.firmaElectronica = Fill_FirmaElectronicaCertificado();
            objComprobante.numeroFacturaOriginal = objAdendaInvoice.InvoiceNumber;
            // The subdivision flag comes from the AdendaInvoice row, not from the Factura.
            objComprobante.factura = Fill_FacturaCove(objAdendaInvoice.Subdivision);

            // El tipo de figura depende de si la factura es de compra o de venta
            FielBLL fielBLL = new FielBLL(li);
            // This lookup filters only by IdFiel, without the Active and company filters used for
            // the header and certificate, and listaFIEL[0] throws if nothing matches.
            FIELFinder find = new FIELFinder();
            find.IdFIEL = IdFiel;
            IList<FIEL> listaFIEL = fielBLL.Select(find);
            if (objFactura.Compra)
            {
                objComprobante.tipoFigura = listaFIEL[0].TipoFiguraImpo;
            }
            else
            {
                objComprobante.tipoFigura = listaFIEL[0].TipoFiguraExpo;
            }

            objComprobante.emisor = Fill_Emisor(objAdendaInvoice);
            objComprobante.destinatario = Fill_Destinatario(objAdendaInvoice);
            objComprobante.mercancias = Fill_Mercancias(objAdendaInvoice);

            return objComprobante;
        }

        /// <summary>
        /// Always returns a one-element array; the element is the Number of the first PatentXEntity
        /// for IdPatente and stays null when there is none.
        /// </summary>
        private string[] Fill_PatenteAduanal()
        {
            string[] Patentes = new string[1];

            PatentXEntityFinder objFinder = new PatentXEntityFinder();
            PatentXEntityBLL objBLL = new PatentXEntityBLL(li);
            objFinder.IdPatent = IdPatente;

            IList<PatentXEntity> lstPatentes = objBLL.Select(objFinder);
            if (lstPatentes.Count > 0)
                Patentes[0] = lstPatentes[0].Number;

            return Patentes;
        }

        /// <summary>
        /// Reads the Base64 certificate of the FIEL for IdFiel, which must be active, valid and
        /// belong to the company given by idCompany. When the lookup does not return exactly one
        /// row, reading the certificate fails and the error is rethrown with the
        /// ErrorGenerateCertificate prefix.
        /// </summary>
        private FirmaElectronica Fill_FirmaElectronicaCertificado()
        {
            try
            {
                FielBLL fielBLL = new FielBLL(li);
                FIELFinder find = new FIELFinder();
                CertificateKey objCertificateKey = null;
                FIEL objFiel = new FIEL();

                find.IdFIEL = IdFiel;
                find.Active = true;
                find.IdCompany = idCompany;
                IList<FIEL> listaFIEL = fielBLL.SelectValidFIEL(find);
                if (listaFIEL.Count == 1 && listaFIEL != null)
                {
                    objFiel = listaFIEL[0];
                    // CertificateKey receives the certificate file, the TmpCFDI folder under
                    // ServerPath and li.Login; CertificadoBase64 is the only value read from it.
                    objCertificateKey = new CertificateKey(objFiel.CertificateFile, ServerPath + "\\TmpCFDI\\", li.Login);
                }

                FirmaElectronica objFirma = new FirmaElectronica();
                objFirma.certificado = objCertificateKey.CertificadoBase64;
                return objFirma;
            }
            catch (Exception ex)
            {
                throw new Exception(Errors.ErrorGenerateCertificate + " " + ex.Message);
            }
        }

        /// <summary>
        /// Single-invoice requests always send certificadoOrigen 0 and subdivision as 1 or 0 from
        /// the flag.
        /// </summary>
        private FacturaCove Fill_FacturaCove(bool Subdivision)
        {
            FacturaCove objFacturaCove = new FacturaCove();
            objFacturaCove.certificadoOrigen = 0;
            objFacturaCove.subdivision = Subdivision ? 1 : 0;
            return objFacturaCove;
        }

        /// <summary>
        /// Fills the issuer from the Emisor fields of the AdendaInvoice. A null row or a country id
        /// with no catalog entry returns an Emisor with nothing filled in.
        /// </summary>
        private Emisor Fill_Emisor(AdendaInvoice objAI)
        {
            Emisor objEmisor = new Emisor();

            if (objAI != null)
            {
                CatalogoBLL objCatalogoBLL = new CatalogoBLL(li);
                Catalogo objCatalogo = new Catalogo();
                objCatalogo.IdCatalogo = objAI.EmisorIdPais;
                IList<Catalogo> lstPaises = objCatalogoBLL.SelectCatalogoAll(objCatalogo);

                if (lstPaises.Count > 0)
                {
                    // tipoIdentificador is 1 when the upper-cased country name is MÉXICO or MEXICO
                    // and 0 for any other country.
                    if (lstPaises[0].Nombre.ToUpper() == "MÉXICO" || lstPaises[0].Nombre.ToUpper() == "MEXICO")
                        objEmisor.tipoIdentificador = 1;
                    else
                        objEmisor.tipoIdentificador = 0;

                    objEmisor.identificacion = objAI.EmisorIdentificacion;

                    string Calle = objAI.EmisorCalle;
                    string NumInt = objAI.EmisorNumInt;
                    string NumExt = objAI.EmisorNumExt;
                    string Colonia = objAI.EmisorColonia;

                    objEmisor.nombre = objAI.EmisorNombre;
                    if (!string.IsNullOrEmpty(objEmisor.nombre))
                    {
                        objEmisor.nombre = ClassTools.RemoveSpecialCharacters(objEmisor.nombre, true);
                    }

                    // The country passed to the address is the catalog's StringVar2, not its
                    // Nombre.
                    objEmisor.domicilio = Fill_Domicilio(Calle, NumInt, NumExt, Colonia, lstPaises[0].StringVar2, objAI.EmisorIdCiudad, objAI.EmisorIdEstado, objAI.EmisorCodigoPostal);
                }
            }

            return objEmisor;
        }

        /// <summary>
        /// Same rules as Fill_Emisor, applied to the Receptor fields of the AdendaInvoice.
        /// </summary>
        private Destinatario Fill_Destinatario(AdendaInvoice objAI)
        {
            Destinatario objDestinatario = new Destinatario();

            if (objAI != null)
            {
                CatalogoBLL objCatalogoBLL = new CatalogoBLL(li);
                Catalogo objCatalogo = new Catalogo();
                objCatalogo.IdCatalogo = objAI.ReceptorIdPais;
                IList<Catalogo> lstPaises = objCatalogoBLL.SelectCatalogoAll(objCatalogo);

                if (lstPaises.Count > 0)
                {
                    if (lstPaises[0].Nombre.ToUpper() == "MÉXICO" || lstPaises[0].Nombre.ToUpper() == "MEXICO")
                        objDestinatario.tipoIdentificador = 1;
                    else
                        objDestinatario.tipoIdentificador = 0;

                    objDestinatario.identificacion = objAI.ReceptorIdentificacion;

                    string Calle = objAI.ReceptorCalle;
                    string NumInt = objAI.ReceptorNumInt;
                    string NumExt = objAI.ReceptorNumExt;
                    string Colonia = objAI.ReceptorColonia;

                    objDestinatario.nombre = objAI.ReceptorNombre;
                    if (!string.IsNullOrEmpty(objDestinatario.nombre))
                    {
                        objDestinatario.nombre = ClassTools.RemoveSpecialCharacters(objDestinatario.nombre, true);
                    }

                    objDestinatario.domicilio = Fill_Domicilio(Calle, NumInt, NumExt, Colonia, lstPaises[0].StringVar2, objAI.ReceptorIdCiudad, objAI.ReceptorIdEstado, objAI.ReceptorCodigoPostal);
                }
            }

            return objDestinatario;
        }

        /// <summary>
        /// Optional address parts are set only when they still have text after cleanup, so empty
        /// values leave the element unset instead of sending an empty string; city and state ids of
        /// 0 or less are not looked up.
        /// </summary>
        private Domicilio Fill_Domicilio(string paramCalle, string paramNumInt, string paramNumExt, string paramColonia, string paramPais, int IdCiudad, int IdEstado, string CP)
        {
            Domicilio objDomicilio = new Domicilio();

            if (!string.IsNullOrEmpty(paramCalle))
            {
                // A street longer than 100 characters is cut; shorter streets are trimmed, and
                // both go through RemoveSpecialCharacters.
                if (paramCalle.Length > 100)
                    objDomicilio.calle = paramCalle.Substring(0, 99);
                else
                    objDomicilio.calle = paramCalle.Trim();

                if (!string.IsNullOrEmpty(objDomicilio.calle))
                {
                    objDomicilio.calle = ClassTools.RemoveSpecialCharacters(objDomicilio.calle, true);
                }
            }

            // Interior and exterior numbers are tested after RemoveSpecialCharacters, so a value
            // made only of removed characters is left out.
            if (!string.IsNullOrEmpty(ClassTools.RemoveSpecialCharacters(paramNumInt, true)))
            {
                objDomicilio.numeroInterior = ClassTools.RemoveSpecialCharacters(paramNumInt, true);
            }

            if (!string.IsNullOrEmpty(ClassTools.RemoveSpecialCharacters(paramNumExt, true)))
            {
                objDomicilio.numeroExterior = ClassTools.RemoveSpecialCharacters(paramNumExt, true);
            }

            if (!string.IsNullOrWhiteSpace(ClassTools.RemoveSpecialCharacters(paramColonia, true)))
            {
                objDomicilio.colonia = ClassTools.RemoveSpecialCharacters(paramColonia, true);
            }

            objDomicilio.pais = paramPais.Trim();
            if (!string.IsNullOrEmpty(objDomicilio.pais))
            {
                objDomicilio.pais = ClassTools.RemoveSpecialCharacters(objDomicilio.pais, true);
            }

            CatalogoBLL objCatalogoBLL = new CatalogoBLL(li);
            Catalogo objCatalogo = new Catalogo();

            if (IdCiudad > 0)
            {
                objCatalogo = objCatalogoBLL.Select(IdCiudad);
                // municipio is the catalog Name of the city id, while entidadFederativa below is
                // the catalog StringVar2 of the state id.
                objDomicilio.municipio = objCatalogo.Name;
                if (!string.IsNullOrEmpty(objDomicilio.municipio))
                {
                    objDomicilio.municipio = ClassTools.RemoveSpecialCharacters(objDomicilio.municipio, true);
                }
            }

            if (IdEstado > 0)
            {
                objCatalogo = objCatalogoBLL.Select(IdEstado);
                objDomicilio.entidadFederativa = objCatalogo.StringVar2;
            }

            // The postal code is sent as stored, without trimming or cleanup.
            if (!string.IsNullOrEmpty(CP))
            {
                objDomicilio.codigoPostal = CP;
            }

            return objDomicilio;
        }

        /// <summary>
        /// Converts each detail of the AdendaInvoice into a Mercancia, in the order the DAL returns
        /// them; an invoice without details throws InvoiceWithoutDetails. The currency code is
        /// looked up once for the whole invoice and the unit key once per detail.
        /// </summary>
        public Mercancia[] Fill_Mercancias(AdendaInvoice objAI)
        {
            IList<AdendaInvoiceDetail> lstDetalles = new List<AdendaInvoiceDetail>();
            lstDetalles = GetAdendaDetailsByIdAdendaInvoice(objAI.IdAdendaInvoice);

            if (lstDetalles.Count > 0)
            {
                int TotalDetalles = lstDetalles.Count;
                string Moneda = getMoneda(objAI.IdCurrency);
                Mercancia[] lstMercancias = new Mercancia[TotalDetalles];

                for (int i = 0; i < TotalDetalles; i++)
                {
                    AdendaInvoiceDetail objDetalle = lstDetalles[i];
                    lstMercancias[i] = new Mercancia();

                    if (!string.IsNullOrWhiteSpace(objDetalle.Descripcion))
                    {
                        lstMercancias[i].descripcionGenerica = ClassTools.RemoveSpecialCharacters(objDetalle.Descripcion, true);
                    }

                    // Every Mercancia gets specific descriptions, one per comma-separated serial
                    // number, built by Fill_DescripcionesEspecificas.
                    DescripcionMercancia[] Descripciones = Fill_DescripcionesEspecificas(objDetalle.SerialNumber, objDetalle.Marca, objDetalle.Submodelo, objDetalle.Modelo);
                    if (Descripciones != null)
                    {
                        lstMercancias[i].descripcionesEspecificas = Descripciones;
                    }

                    // decimal.Round rounds halves to the nearest even digit: a quantity of 2.0005
                    // becomes 2.000 and 2.0015 becomes 2.002; unit value and total keep six
                    // decimals and the dollar value four.
                    lstMercancias[i].cantidad = decimal.Round(objDetalle.Cantidad, 3);
                    lstMercancias[i].valorUnitario = decimal.Round(objDetalle.ValorUnitario, 6);
                    lstMercancias[i].valorTotal = decimal.Round(objDetalle.ValorTotal, 6);
                    lstMercancias[i].valorDolares = decimal.Round(objDetalle.ValorDolares, 4);
                    lstMercancias[i].tipoMoneda = Moneda;
                    lstMercancias[i].claveUnidadMedida = getClaveUnidadMedida(objDetalle.IdUnidadMedida);
                }

                return lstMercancias;
            }
            else
            {
                throw new Exception(Errors.InvoiceWithoutDetails);
            }
        }

        /// <summary>
        /// Returns the CodigoISO3 of the first currency for the catalog id, or an empty string when
        /// none matches.
        /// </summary>
        private string getMoneda(int paramIdCatalog)
        {
            string Moneda = string.Empty;

            CatCurrencyBLL objCatCurrencyBLL = new CatCurrencyBLL(li);
            CatalogFinder objFinder = new CatalogFinder();
            objFinder.IdCatalog = paramIdCatalog;

            IList<CatCurrency> lstMonedas = objCatCurrencyBLL.Select(objFinder);
            if (lstMonedas.Count > 0)
                Moneda = lstMonedas[0].CodigoISO3;

            return Moneda;
        }

        /// <summary>
        /// Returns the ClaveUM of the first unit row for the unit id, or an empty string when none
        /// matches.
        /// </summary>
        private string getClaveUnidadMedida(int paramIdUnidad)
        {
            string ClaveUnidad = string.Empty;

            COVEMeasurementUnitDAL objDAL = new COVEMeasurementUnitDAL();
            IList<COVEMeasurementUnit> lstUnidades = objDAL.SelectCatalogoUMCOVE(paramIdUnidad);
            if (lstUnidades.Count > 0)
            {
                ClaveUnidad = lstUnidades[0].ClaveUM;
            }

            return ClaveUnidad;
        }

        /// <summary>
        /// Returns one DescripcionMercancia per comma-separated serial, each carrying the same
        /// trimmed model, brand and submodel. Example: Serial "A1, B2" with brand "X" gives two
        /// entries with numeroSerie "A1" and "B2", both with marca "X".
        /// </summary>
        private DescripcionMercancia[] Fill_DescripcionesEspecificas(string Serial, string Brand, string SubModel, string Model)
        {
            IList<string> lstSeries = Serial.Split(new char[] { ',' }).ToList();
            DescripcionMercancia[] lstDescripciones = new DescripcionMercancia[lstSeries.Count == 0 ? 1 : lstSeries.Count];
            DescripcionMercancia objDescripcion;

            if (lstSeries.Count > 0)
            {
                // Una descripción por cada número de serie
                for (int i = 0; i < lstSeries.Count; i++)
                {
                    objDescripcion = new DescripcionMercancia();
                    if (!string.IsNullOrEmpty(Model))
                    {
                        objDescripcion.modelo = Model.Trim();
                    }
                    if (!string.IsNullOrEmpty(Brand))
                    {
                        objDescripcion.marca = Brand.Trim();
                    }
                    if (!string.IsNullOrEmpty(SubModel))
                    {
                        objDescripcion.subModelo = SubModel.Trim();
                    }
                    objDescripcion.numeroSerie = lstSeries[i].Trim();
                    lstDescripciones[i] = objDescripcion;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(Brand) || !string.IsNullOrEmpty(Model) || !string.IsNullOrEmpty(SubModel))
                {
                    objDescripcion = new DescripcionMercancia();
                    if (!string.IsNullOrEmpty(Model))
                    {
                        objDescripcion.modelo = Model.Trim();
                    }
                    if (!string.IsNullOrEmpty(Brand))
                    {
                        objDescripcion.marca = Brand.Trim();
                    }
                    if (!string.IsNullOrEmpty(SubModel))
                    {
                        objDescripcion.subModelo = SubModel.Trim();
                    }
                    lstDescripciones[0] = objDescripcion;
                }
            }

            return lstDescripciones.Length > 0 ? lstDescripciones : null;
        }

        /// <summary>
        /// Builds the single comprobante for an automotive relation from every invoice of the
        /// adenda. All invoices must share the same supplier location, checked in FillInvoiceIA;
        /// the first mismatch throws and leaves the remaining invoices unbuilt.
        /// </summary>
        private ComprobanteIA Fill_ComprobanteIA()
        {
            ComprobanteIA objComprobante = new ComprobanteIA();
            IList<AdendaInvoice> lstAdendaInvoice = new List<AdendaInvoice>();
            Adenda objAdenda = Select(IdAdenda);
            lstAdendaInvoice = GetAdendaInvoiceLstByIdAdenda(IdAdenda);

            // The array has one slot per AdendaInvoice in DAL order; RecordKeepingCOVEDetail later
            // indexes it by the same position.
            objComprobante.LstInvoices = new FacturaCoveIA[lstAdendaInvoice.Count];

            for (int i = 0; i < lstAdendaInvoice.Count; i++)
            {
                FacturaCoveIA objFacturaIA = FillInvoiceIA(lstAdendaInvoice[i]);
                if (objFacturaIA != null)
                {
                    objComprobante.LstInvoices[i] = objFacturaIA;
                }
                else
                {
                    // The stored supplier is reset before throwing so a later attempt on the same
                    // instance starts the check over.
                    idProveedorIA = -1;
                    throw new Exception("The invoices selected are not all from the same supplier.");
                }
            }

            objComprobante.eDocument = objAdenda.eDocument;

            if (!(objAdenda.eMail.Length > 70))
            {
                objComprobante.correoElectronico = objAdenda.eMail;
            }
            else
            {
                throw new Exception(Errors.MaximumLengthEmail);
            }

            objComprobante.firmaElectronica = Fill_FirmaElectronicaCertificado();
            objComprobante.patenteAduanal = Fill_PatenteAduanal();

            if (!string.IsNullOrEmpty(objAdenda.RFCConsulta))
            {
                objComprobante.rfcConsulta = new string[] { objAdenda.RFCConsulta };
            }

            string NumeroRelacion = objAdenda.NumeroRelacion;
            objComprobante.NumeroRelacionFacturas = NumeroRelacion;
            // The issue date of a relation is the moment the request is built, not an invoice
            // date.
            objComprobante.fechaExpedicion = DateTime.Now;
            objComprobante.tipoOperacion = objAdenda.OperationType;

            FielBLL fielBLL = new FielBLL(li);
            IList<FIEL> listaFIEL;
            FIELFinder find = new FIELFinder();
            find.IdFIEL = IdFiel;
            listaFIEL = fielBLL.Select(find);

            // Imports get issuer and recipient from the first invoice; exports get only the
            // issuer, and only imports reset idProveedorIA afterwards.
            if (objAdenda.OperationType == "TOCE.IMP")
            {
                objComprobante.tipoFigura = listaFIEL[0].TipoFiguraImpo;
                objComprobante.emisor = Fill_Emisor(lstAdendaInvoice[0]);
                objComprobante.destinatario = Fill_Destinatario(lstAdendaInvoice[0]);
                idProveedorIA = -1;
            }
            else
            {
                objComprobante.tipoFigura = listaFIEL[0].TipoFiguraExpo;
                objComprobante.emisor = Fill_Emisor(lstAdendaInvoice[0]);
            }

            if (!string.IsNullOrEmpty(objAdenda.Observaciones))
            {
                char SaltoLinea = '\n';
                char RetornoCarro = '\r';
                char Espacio = ' ';

                objComprobante.observaciones = objAdenda.Observaciones;
                if (objComprobante.observaciones.Length > 300)
                    objComprobante.observaciones = objComprobante.observaciones.Substring(0, 299).Replace(SaltoLinea, Espacio).Replace(RetornoCarro, Espacio).Trim();
                else
                    objComprobante.observaciones = objComprobante.observaciones.Replace(SaltoLinea, Espacio).Replace(RetornoCarro, Espacio).Trim();

                objComprobante.observaciones = ClassTools.RemoveSpecialCharacters(objComprobante.observaciones, true);
                // If cleanup leaves nothing, observaciones is set to null rather than an empty
                // string.
                if (string.IsNullOrEmpty(objComprobante.observaciones))
                    objComprobante.observaciones = null;
            }

            return objComprobante;
        }

        /// <summary>
        /// Builds one invoice of an automotive relation with certificadoOrigen 1. When IsAutomotive
        /// is true the first call records the invoice's EmisorIdUbicacion and later calls return
        /// null on a different value: locations 7, 7, 9 pass twice and fail on the third invoice.
        /// </summary>
        private FacturaCoveIA FillInvoiceIA(AdendaInvoice objAI)
        {
            FacturaCoveIA objFactura = new FacturaCoveIA();
            objFactura.Mercancias = Fill_Mercancias(objAI);
            objFactura.certificadoOrigen = 1;
            objFactura.NumeroFactura = objAI.InvoiceNumber;

            if (objAI.Subdivision)
            {
                objFactura.subdivision = 1;
            }
            else
            {
                objFactura.subdivision = 0;
            }

            // Todas las facturas deben ser del mismo proveedor
            if (IsAutomotive)
            {
                idProveedorIA = idProveedorIA == -1 ? objAI.EmisorIdUbicacion : idProveedorIA;
                objFactura = idProveedorIA == objAI.EmisorIdUbicacion ? objFactura : null;
            }

            return objFactura;
        }

        /// <summary>
        /// Builds the non-automotive relation comprobante; unlike the automotive one it has no
        /// supplier check and each invoice carries its own issuer and recipient.
        /// </summary>
        private ComprobanteNoIA Fill_ComprobanteNoIA()
        {
            ComprobanteNoIA objComprobante = new ComprobanteNoIA();
            IList<AdendaInvoice> lstAdendaInvoice = new List<AdendaInvoice>();
            Adenda objAdenda = Select(IdAdenda);
            lstAdendaInvoice = GetAdendaInvoiceLstByIdAdenda(IdAdenda);

            objComprobante.LstInvoices = new FacturaCoveNoIA[lstAdendaInvoice.Count];

            for (int i = 0; i < lstAdendaInvoice.Count; i++)
            {
                // Invoices are placed in DAL order, which RecordKeepingCOVEDetail relies on when
                // it matches LstInvoices[i] to the i-th AdendaInvoice.
                objComprobante.LstInvoices[i] = FillInvoiceNoIA(lstAdendaInvoice[i]);
            }

            objComprobante.eDocument = objAdenda.eDocument;

            if (!(objAdenda.eMail.Length > 70))
            {
                objComprobante.correoElectronico = objAdenda.eMail;
            }
            else
            {
                throw new Exception(Errors.MaximumLengthEmail);
            }

            objComprobante.firmaElectronica = Fill_FirmaElectronicaCertificado();
            objComprobante.patenteAduanal = Fill_PatenteAduanal();

            if (!string.IsNullOrEmpty(objAdenda.RFCConsulta))
            {
                objComprobante.rfcConsulta = new string[] { objAdenda.RFCConsulta };
            }

            FielBLL fielBLL = new FielBLL(li);
            IList<FIEL> listaFIEL;
            FIELFinder find = new FIELFinder();
            find.IdFIEL = IdFiel;
            listaFIEL = fielBLL.Select(find);

            objComprobante.tipoOperacion = objAdenda.OperationType;
            if (objAdenda.OperationType == "TOCE.IMP")
            {
                objComprobante.tipoFigura = listaFIEL[0].TipoFiguraImpo;
            }
            else
            {
                objComprobante.tipoFigura = listaFIEL[0].TipoFiguraExpo;
            }

            string NumeroRelacion = objAdenda.NumeroRelacion;
            objComprobante.NumeroRelacionFacturas = NumeroRelacion;
            objComprobante.fechaExpedicion = DateTime.Now;

            if (!string.IsNullOrEmpty(objAdenda.Observaciones))
            {
                char SaltoLinea = '\n';
                char RetornoCarro = '\r';
                char Espacio = ' ';

                objComprobante.observaciones = objAdenda.Observaciones;
                if (objComprobante.observaciones.Length > 300)
                    objComprobante.observaciones = objComprobante.observaciones.Substring(0, 299).Replace(SaltoLinea, Espacio).Replace(RetornoCarro, Espacio).Trim();
                else
                    objComprobante.observaciones = objComprobante.observaciones.Replace(SaltoLinea, Espacio).Replace(RetornoCarro, Espacio).Trim();

                objComprobante.observaciones = ClassTools.RemoveSpecialCharacters(objComprobante.observaciones, true);
                if (string.IsNullOrEmpty(objComprobante.observaciones))
                    objComprobante.observaciones = null;
            }

            return objComprobante;
        }

        /// <summary>
        /// Builds one invoice of a non-automotive relation with its goods, issuer, recipient,
        /// certificadoOrigen 1 and subdivision 1 or 0; the Factura is loaded by id, and both
        /// outcomes of its Compra test fill issuer and recipient the same way.
        /// </summary>
        private FacturaCoveNoIA FillInvoiceNoIA(AdendaInvoice objAI)
        {
            FacturaCoveNoIA objFactura = new FacturaCoveNoIA();
            objFactura.Mercancias = Fill_Mercancias(objAI);

            if (new FacturaBLL(li).Select(objAI.IdFactura).Compra)
            {
                objFactura.Emisor = Fill_Emisor(objAI);
                objFactura.Destinatario = Fill_Destinatario(objAI);
            }
            else
            {
                objFactura.Emisor = Fill_Emisor(objAI);
                objFactura.Destinatario = Fill_Destinatario(objAI);
            }

            objFactura.certificadoOrigen = 1;
            objFactura.NumeroFactura = objAI.InvoiceNumber;

            if (objAI.Subdivision)
            {
                objFactura.subdivision = 1;
            }
            else
            {
                objFactura.subdivision = 0;
            }

            return objFactura;
        }

        /// <summary>
        /// Serializes the request Envelope to indented SOAP with the soapenv, oxml and wsse
        /// prefixes, then edits the DOM before returning it. The returned document is what
        /// EnviarAdenda sends and what ActualizarFacturaDesdeAdenda stores as the sent XML. Every
        /// failure is rethrown with the ErrorCreatingRecibirCOVE prefix.
        /// </summary>
        private XmlDocument SoapRecibirCoveServicio(Envelope paramRecibirCove)
        {
            try
            {
                MemoryStream stream = new MemoryStream();
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");
                ns.Add("oxml", "http://www.ventanillaunica.gob.mx/cove/ws/oxml/");
                ns.Add("wsse", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");

                XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8);
                writer.Formatting = Formatting.Indented;

                // Serializa el sobre de acuerdo al schema
                XmlSerializer objSerializer = new XmlSerializer(typeof(Envelope));
                objSerializer.Serialize(writer, paramRecibirCove, ns);

                stream.Position = 0;
                XmlDocument doc = new XmlDocument();
                doc.Load(stream);

                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                nsmgr.AddNamespace("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");
                nsmgr.AddNamespace("oxml", "http://www.ventanillaunica.gob.mx/cove/ws/oxml/");
                nsmgr.AddNamespace("wsse", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
                // SelectNodes returns an empty list when the Password element is absent, and
                // indexing an XmlNodeList past its end yields null, which the check below turns
                // into PasswordWebServiceSatNotExist.
                XmlNodeList node_envelopeHeaderSecurityUsernameTokenPassword = doc.SelectNodes("/soapenv:Envelope/soapenv:Header/wsse:Security/wsse:UsernameToken/wsse:Password", nsmgr);

                // Valida que exista la contraseña del web service
                XmlNode passwordTag = node_envelopeHeaderSecurityUsernameTokenPassword[0];
                if (passwordTag == null)
                {
                    throw new Exception(Errors.PasswordWebServiceSatNotExist);
                }
                if (passwordTag.InnerText.Equals(string.Empty))
                {
                    throw new Exception(Errors.PasswordWebServiceSatNotExist);
                }

                // Agrega el atributo Type a la etiqueta Password
                XmlNode typeAttribute = doc.CreateNode(XmlNodeType.Attribute, "Type", "");
                // The Type attribute carries the PasswordText URI of the WS-Security UsernameToken
                // profile, marking the password as sent in plain text.
                typeAttribute.Value = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordText";
                passwordTag.Attributes.SetNamedItem(typeAttribute);

                // Elimina el atributo wsse del documento
                doc.DocumentElement.RemoveAttribute("xmlns:wsse");

                MemoryStream memoryStream = new MemoryStream();
                doc.Save(memoryStream);

                // Libera recursos
                stream.Close();
                memoryStream.Close();
                writer.Close();

                return doc;
            }
            catch (Exception ex)
            {
                throw new Exception(Errors.ErrorCreatingRecibirCOVE + " " + ex.Message);
            }
        }

        /// <summary>
        /// Returns the canned Test/COVEWS/solicitarRecibirCoveServicioResponse.xml with a random
        /// operation number and the current time, so simulated sends can be queried later. The file
        /// must contain numeroDeOperacion and horaRecepcion elements, otherwise indexing [0]
        /// throws.
        /// </summary>
        private XmlDocument SimuleRecibirCoveService(XmlDocument doc)
        {
            Random rnd = new Random();

            XmlDocument recivedResponse = new XmlDocument();

            // Cargar archivo
            string filename = Path.GetFullPath(ServerPath + "/Test/COVEWS/solicitarRecibirCoveServicioResponse.xml");
            recivedResponse.Load(filename);

            XmlNodeList NumeroDeOperacion = recivedResponse.GetElementsByTagName("numeroDeOperacion");
            // Random.Next excludes the upper bound, so the simulated operation number is an
            // eight-digit value from 10000000 to 99999998.
            NumeroDeOperacion[0].InnerText = rnd.Next(10000000, 99999999).ToString();

            XmlNodeList horaRecepcion = recivedResponse.GetElementsByTagName("horaRecepcion");
            horaRecepcion[0].InnerText = DateTime.Now.ToString();

            return recivedResponse;
        }

        /// <summary>
        /// Posts the SOAP document through the first WebServiceExternal configuration whose Name
        /// matches p_NameWS and returns the service's reply. A null or empty name and a missing
        /// configuration both throw inside the try, so every error arrives with the
        /// ErrorCallWebServicesCOVE prefix.
        /// </summary>
        private XmlDocument CallWebServices(XmlDocument XmlData, string p_NameWS)
        {
            try
            {
                if (string.IsNullOrEmpty(p_NameWS))
                {
                    throw new Exception(Errors.WSNameIsNullOrEmpty);
                }

                XmlDocument Response = new XmlDocument();
                WebServiceExternalBLL objBLL = new WebServiceExternalBLL(li);

                WebServiceExternal objFinder = new WebServiceExternal();
                objFinder.Name = p_NameWS;
                IList<WebServiceExternal> lstWebServices = objBLL.Select(objFinder);

                if (lstWebServices.Count > 0)
                {
                    WebServiceExternal objWebService = lstWebServices[0];
                    objWebService.XmlData = XmlData;
                    Response = objBLL.CallWebService(objWebService);
                }
                else
                {
                    // The placeholder #NameWS# in the resource text is replaced by the requested
                    // service name.
                    throw new Exception(GlobalResources.ThereIsNotConfigurationForWS.Replace("#NameWS#", p_NameWS));
                }

                return Response;
            }
            catch (Exception ex)
            {
                throw new Exception(Errors.ErrorCallWebServicesCOVE + " " + ex.Message);
            }
        }

        #endregion << FILL RECIBIR COVE >>

        #region << RECORD KEEPING >>

        /// <summary>
        /// Stores XmlData as the sent XML when Request is true and as the response XML otherwise.
        /// In a relation only invoices whose IndicadorEstado is "F" get a copy; a single-invoice
        /// adenda always stores it on its first invoice.
        /// </summary>
        public void KeepRecordCOVEXML(XmlDocument XmlData, bool Request)
        {
            COVEFilesBLL objBLL = new COVEFilesBLL(li);

            if (Request)
            {
                if (IsRelation)
                {
                    IList<AdendaInvoice> lstAdendaInvoice = new List<AdendaInvoice>();
                    lstAdendaInvoice = GetAdendaInvoiceLstByIdAdenda(IdAdenda);
                    
                    for (int i = 0; i < lstAdendaInvoice.Count; i++)
                    {
                        if (FacturaCerrada(lstAdendaInvoice[i].IdFactura))
                        {
                            objBLL.GenerateXMLSent(lstAdendaInvoice[i].IdFactura, XmlData);
                        }
                    }
                }
                else
                {
                    IList<AdendaInvoice> lstAdendaInvoice = new List<AdendaInvoice>();
                    lstAdendaInvoice = GetAdendaInvoiceLstByIdAdenda(IdAdenda);
                    objBLL.GenerateXMLSent(lstAdendaInvoice[0].IdFactura, XmlData);
                }
            }
            else
            {
                if (IsRelation)
                {
                    IList<AdendaInvoice> lstAdendaInvoice = new List<AdendaInvoice>();
                    lstAdendaInvoice = GetAdendaInvoiceLstByIdAdenda(IdAdenda);

                    for (int i = 0; i < lstAdendaInvoice.Count; i++)
                    {
                        if (FacturaCerrada(lstAdendaInvoice[i].IdFactura))
                        {
                            objBLL.GenerateXMLResponse(lstAdendaInvoice[i].IdFactura, XmlData);
                        }
                    }
                }
                else
                {
                    IList<AdendaInvoice> lstAdendaInvoice = new List<AdendaInvoice>();
                    lstAdendaInvoice = GetAdendaInvoiceLstByIdAdenda(IdAdenda);
                    objBLL.GenerateXMLResponse(lstAdendaInvoice[0].IdFactura, XmlData);
                }
            }
        }

        /// <summary>
        /// Returns true only when the invoice's IndicadorEstado is exactly "F", compared
        /// case-sensitively.
        /// </summary>
        protected bool FacturaCerrada(int idFactura)
        {
            FacturaDAL objFacturaDAL = new FacturaDAL();
            Factura objFactura = objFacturaDAL.SelectfacturaById(idFactura);

            if (objFactura.IndicadorEstado == "F")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>
        /// Writes an acknowledgement record with the requester RFC from the header, the original
        /// string and the signature of the request shape the flags select, plus the FIEL name when
        /// a FIEL with that RFC exists for the company. Nothing is written when the envelope is
        /// null or the selected request property is null.
        /// </summary>
        public void RecordKeepingAcuseCOVESent(Envelope envelope)
        {
            try
            {
                if (envelope != null)
                {
                    AcuseCOVE objCOVE = new AcuseCOVE();
                    AcuseCOVEBLL objBLL = new AcuseCOVEBLL(li);
                    FielBLL objFielBLL = new FielBLL(li);
                    FIEL objFIEL = new FIEL();
                    FIELFinder objFIELFinder = new FIELFinder();

                    if (IsRelation)
                    {
                        if (IsAutomotive)
                        {
                            if (envelope.Body.solicitarRecibirRelacionFacturasIAServicio != null)
                            {
                                // The RFC comes from the UsernameToken Username that Fill_Header
                                // copied from the FIEL.
                                objCOVE.RFCsolicitante = envelope.Header.Security.UsernameToken.Username;
                                objCOVE.CadenaOriginal = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].firmaElectronica.cadenaOriginal;
                                objCOVE.SelloDigital = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].firmaElectronica.firma;
                                objCOVE.FechaModificacion = System.DateTime.Now;
                                objCOVE.UsuarioModificacion = li.Login;
                                
                                objFIELFinder.RFC = objCOVE.RFCsolicitante;
                                objFIELFinder.IdCompany = li.IdCompany;
                                objFIEL = objFielBLL.SelectFielByRFCandIdCompany(objFIELFinder);
                                if (objFIEL != null)
                                {
                                    objCOVE.Solicitante = objFIEL.Name;
                                }

                                IList<AdendaInvoice> lstAdendaInvoice = new List<AdendaInvoice>();
                                lstAdendaInvoice = GetAdendaInvoiceLstByIdAdenda(IdAdenda);

                                // The same AcuseCOVE object is reused for each invoice with only
                                // IdFactura changed, and only invoices whose IndicadorEstado is
                                // "F" are written.
                                for (int i = 0; i < lstAdendaInvoice.Count; i++)
                                {
                                    if (FacturaCerrada(lstAdendaInvoice[i].IdFactura))
                                    {
                                        objCOVE.IdFactura = lstAdendaInvoice[i].IdFactura;
                                        objBLL.InsertUpdateAcuseCOVE(objCOVE, false);
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio != null)
                            {
                                objCOVE.RFCsolicitante = envelope.Header.Security.UsernameToken.Username;
                                objCOVE.CadenaOriginal = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].firmaElectronica.cadenaOriginal;
                                objCOVE.SelloDigital = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].firmaElectronica.firma;
                                objCOVE.FechaModificacion = System.DateTime.Now;
                                objCOVE.UsuarioModificacion = li.Login;
                                
                                objFIELFinder.RFC = objCOVE.RFCsolicitante;
                                objFIELFinder.IdCompany = li.IdCompany;
                                objFIEL = objFielBLL.SelectFielByRFCandIdCompany(objFIELFinder);
                                if (objFIEL != null)
                                {
                                    objCOVE.Solicitante = objFIEL.Name;
                                }

                                IList<AdendaInvoice> lstAdendaInvoice = new List<AdendaInvoice>();
                                lstAdendaInvoice = GetAdendaInvoiceLstByIdAdenda(IdAdenda);

                                for (int i = 0; i < lstAdendaInvoice.Count; i++)
                                {
                                    if (FacturaCerrada(lstAdendaInvoice[i].IdFactura))
                                    {
                                        objCOVE.IdFactura = lstAdendaInvoice[i].IdFactura;
                                        objBLL.InsertUpdateAcuseCOVE(objCOVE, false);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (envelope.Body.solicitarRecibirCoveServicio != null)
                        {
                            objCOVE.RFCsolicitante = envelope.Header.Security.UsernameToken.Username;
                            objCOVE.CadenaOriginal = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].firmaElectronica.cadenaOriginal;
                            objCOVE.SelloDigital = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].firmaElectronica.firma;
                            objCOVE.FechaModificacion = System.DateTime.Now;
                            objCOVE.UsuarioModificacion = li.Login;

                            objFIELFinder.RFC = objCOVE.RFCsolicitante;
                            objFIELFinder.IdCompany = li.IdCompany;
                            objFIEL = objFielBLL.SelectFielByRFCandIdCompany(objFIELFinder);
                            if (objFIEL != null)
                            {
                                objCOVE.Solicitante = objFIEL.Name;
                            }

                            IList<AdendaInvoice> lstAdendaInvoice = new List<AdendaInvoice>();
                            lstAdendaInvoice = GetAdendaInvoiceLstByIdAdenda(IdAdenda);
                            // The single-invoice record goes to the first invoice whether or not
                            // it is closed, unlike the relation branches.
                            objCOVE.IdFactura = lstAdendaInvoice[0].IdFactura;
                            objBLL.InsertUpdateAcuseCOVE(objCOVE, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Copies party, address, patent, type and invoice data from the sent request into a
        /// COVEInfo row per invoice and replaces its item rows with one COVEInfoDetail per
        /// Mercancia. Existing rows are found with Select and updated, otherwise inserted; the item
        /// rows of that header are always deleted first so a repeated send does not duplicate them.
        /// </summary>
        public void RecordKeepingCOVEDetail(Envelope envelope)
        {
            try
            {
                if (envelope != null)
                {
                    COVEInfo objCOVE = new COVEInfo();
                    COVEInfoBLL objCOVEBLL = new COVEInfoBLL(li);

                    COVEInfoDetail objCOVEDetail = new COVEInfoDetail();
                    COVEInfoDetailBLL objCOVEDetailBLL = new COVEInfoDetailBLL(li);

                    IList<COVEInfo> lstCOVE = new List<COVEInfo>();
                    // Holds the header id of the invoice being written; rows are deleted and
                    // inserted only when it is above 0.
                    int IdCOVEInfo = -1;

                    if (IsRelation)
                    {
                        if (IsAutomotive)
                        {
                            // In an automotive relation the parties are read once from the
                            // comprobante, while the non-automotive branch reads them from each
                            // LstInvoices[i].
                            if (envelope.Body.solicitarRecibirRelacionFacturasIAServicio != null &&
                                envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes != null)
                            {
                                if (envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario != null)
                                {
                                    if (envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.domicilio != null)
                                    {
                                        objCOVE.CalleDestinatario = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.domicilio.calle;
                                        objCOVE.ColoniaDestinatario = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.domicilio.colonia;
                                        objCOVE.CPDestinatario = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.domicilio.codigoPostal;
                                        objCOVE.EntidadFederativaDestinatario = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.domicilio.entidadFederativa;
                                        objCOVE.LocalidadDestinatario = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.domicilio.localidad;
                                        objCOVE.MunicipioDestinatario = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.domicilio.municipio;
                                        objCOVE.NoExteriorDestinatario = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.domicilio.numeroExterior;
                                        objCOVE.NoInteriorDestinatario = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.domicilio.numeroInterior;
                                        objCOVE.PaisDestinatario = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.domicilio.pais;
                                    }

                                    if (envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.identificacion != null)
                                        objCOVE.IdentificadorDestinatario = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.identificacion.ToString();

                                    objCOVE.TipoIdentificadorDestinatario = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.tipoIdentificador.ToString();
                                    objCOVE.RazonSocialDestinatario = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.nombre;
                                    objCOVE.ApellidoPDestinatario = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.apellidoPaterno;
                                    objCOVE.ApellidoMDestinatario = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.apellidoMaterno;
                                }

                                if (envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor != null)
                                {
                                    if (envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.domicilio != null)
                                    {
                                        objCOVE.CalleProveedor = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.domicilio.calle;
                                        objCOVE.ColoniaProveedor = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.domicilio.colonia;
                                        objCOVE.CPProveedor = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.domicilio.codigoPostal;
                                        objCOVE.EntidadFederativaProveedor = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.domicilio.entidadFederativa;
                                        objCOVE.LocalidadProveedor = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.domicilio.localidad;
                                        objCOVE.MunicipioProveedor = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.domicilio.municipio;
                                        objCOVE.NoExteriorProveedor = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.domicilio.numeroExterior;
                                        objCOVE.NoInteriorProveedor = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.domicilio.numeroInterior;
                                        objCOVE.PaisProveedor = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.domicilio.pais;
                                    }

                                    if (envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.identificacion != null)
                                        objCOVE.IdentificadorProveedor = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.identificacion.ToString();

                                    objCOVE.TipoIdentificadorProveedor = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.tipoIdentificador.ToString();
                                    objCOVE.RazonSocialProveedor = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.nombre;
                                    objCOVE.ApellidoPProveedor = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.apellidoPaterno;
                                    objCOVE.ApellidoMProveedor = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.apellidoMaterno;
                                }
                                if (envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].patenteAduanal != null)
                                    objCOVE.Patente = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].patenteAduanal[0];
                                objCOVE.TipoFigura = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].tipoFigura.ToString();
                                objCOVE.TipoOperacion = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].tipoOperacion;
                                if (envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].rfcConsulta != null)
                                    objCOVE.RFCConsulta = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].rfcConsulta[0];
                                objCOVE.NumeroFactura = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].NumeroRelacionFacturas;
                                objCOVE.Observaciones = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].observaciones;
                                objCOVE.FechaExpedicion = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].fechaExpedicion;
                                // RazonSocialRFC is resolved by GetNameRFC from the company
                                // settings, the entity and the FIEL.
                                objCOVE.RazonSocialRFC = GetNameRFC();
                                
                                IList<AdendaInvoice> lstAdendaInvoice = new List<AdendaInvoice>();
                                lstAdendaInvoice = GetAdendaInvoiceLstByIdAdenda(IdAdenda);

                                for (int i = 0; i < lstAdendaInvoice.Count; i++)
                                {
                                    if (FacturaCerrada(lstAdendaInvoice[i].IdFactura))
                                    {
                                        objCOVE.IdFactura = lstAdendaInvoice[i].IdFactura;
                                        // LstInvoices[i] is matched to the i-th AdendaInvoice by
                                        // position, which holds because Fill_ComprobanteIA filled
                                        // the array from the same DAL list in the same order.
                                        objCOVE.CertificadoOrigen = (envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[i].certificadoOrigen == 1 ? true : false);
                                        objCOVE.NoExportadorAutorizado = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[i].numeroExportadorAutorizado;
                                        objCOVE.Subdivision = (envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[i].subdivision == 1 ? true : false);
                                        objCOVE.RelacionFacturas = true;

                                        // The header object doubles as the search filter, so the
                                        // fields filled so far decide which existing COVEInfo row
                                        // is found.
                                        lstCOVE = objCOVEBLL.Select(objCOVE);

                                        if (lstCOVE.Count > 0)
                                        {
                                            objCOVE.IdCOVEInfo = IdCOVEInfo = lstCOVE[0].IdCOVEInfo;
                                            objCOVEBLL.Update(objCOVE);
                                            // After the update the id is put back to -1 so the
                                            // reused object carries no id into the next invoice's
                                            // Select.
                                            objCOVE.IdCOVEInfo = -1;
                                        }
                                        else
                                        {
                                            IdCOVEInfo = objCOVEBLL.Insert(objCOVE);
                                        }

                                        if (IdCOVEInfo > 0)
                                        {
                                            // Deleting the old items before inserting keeps
                                            // exactly one detail row per Mercancia of the current
                                            // request.
                                            objCOVEDetailBLL.DeleteByIdCOVEInfo(IdCOVEInfo);

                                            int count = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[i].Mercancias.Count();

                                            for (int j = 0; j < count; j++)
                                            {
                                                objCOVEDetail.CantidadUMC = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[i].Mercancias[j].cantidad;
                                                objCOVEDetail.DescripcionMercancia = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[i].Mercancias[j].descripcionGenerica;
                                                objCOVEDetail.IdCOVEInfo = IdCOVEInfo;
                                                objCOVEDetail.Moneda = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[i].Mercancias[j].tipoMoneda;
                                                objCOVEDetail.Total = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[i].Mercancias[j].valorTotal;
                                                objCOVEDetail.TotalDolares = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[i].Mercancias[j].valorDolares;
                                                objCOVEDetail.UMC = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[i].Mercancias[j].claveUnidadMedida;
                                                objCOVEDetail.ValorUnitario = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[i].Mercancias[j].valorUnitario;

                                                if (envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[i].Mercancias[j].descripcionesEspecificas[0] != null)
                                                {
                                                    objCOVEDetail.Marca = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[i].Mercancias[j].descripcionesEspecificas[0].marca;
                                                    objCOVEDetail.Modelo = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[i].Mercancias[j].descripcionesEspecificas[0].modelo;
                                                    objCOVEDetail.SubModelo = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[i].Mercancias[j].descripcionesEspecificas[0].subModelo;

                                                    // Serial numbers are joined with commas by prefixing
                                                    // each one and dropping the leading comma after the
                                                    // last: "A1" and "B2" give ",A1", then ",A1,B2",
                                                    // then "A1,B2". Brand, model and submodel come from
                                                    // the first description only.
                                                    for (int k = 0; k < envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[i].Mercancias[j].descripcionesEspecificas.Length; k++)
                                                    {
                                                        objCOVEDetail.NoSerie += "," + envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[i].Mercancias[j].descripcionesEspecificas[k].numeroSerie;

                                                        if (envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[i].Mercancias[j].descripcionesEspecificas.Length == k + 1)
                                                        {
                                                            objCOVEDetail.NoSerie = objCOVEDetail.NoSerie.Remove(0, 1);
                                                        }
                                                    }
                                                }

                                                objCOVEDetailBLL.Insert(objCOVEDetail);
                                                // The serial text is cleared after each insert
                                                // because the same detail object is reused for the
                                                // next Mercancia.
                                                objCOVEDetail.NoSerie = "";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio != null &&
                                envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes != null)
                            {
                                // The non-automotive relation header starts with an empty COVE
                                // value; RecordKeepingCOVEDetailResponse fills it once the answer
                                // arrives.
                                objCOVE.COVE = "";
                                objCOVE.FechaExpedicion = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].fechaExpedicion;
                                objCOVE.NumeroFactura = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].NumeroRelacionFacturas;
                                objCOVE.Observaciones = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].observaciones;

                                if (envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].patenteAduanal != null)
                                    objCOVE.Patente = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].patenteAduanal[0];
                                if (envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].rfcConsulta != null)
                                    objCOVE.RFCConsulta = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].rfcConsulta[0];
                                objCOVE.TipoFigura = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].tipoFigura.ToString();
                                objCOVE.TipoOperacion = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].tipoOperacion;

                                objCOVE.RazonSocialRFC = GetNameRFC();

                                IList<AdendaInvoice> lstAdendaInvoice = new List<AdendaInvoice>();
                                lstAdendaInvoice = GetAdendaInvoiceLstByIdAdenda(IdAdenda);

                                for (int i = 0; i < lstAdendaInvoice.Count; i++)
                                {
                                    if (FacturaCerrada(lstAdendaInvoice[i].IdFactura))
                                    {
                                        objCOVE.IdFactura = lstAdendaInvoice[i].IdFactura;

                                        if (envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Destinatario != null)
                                        {
                                            if (envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Destinatario.domicilio != null)
                                            {
                                                objCOVE.CalleDestinatario = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Destinatario.domicilio.calle;
                                                objCOVE.ColoniaDestinatario = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Destinatario.domicilio.colonia;
                                                objCOVE.CPDestinatario = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Destinatario.domicilio.codigoPostal;
                                                objCOVE.EntidadFederativaDestinatario = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Destinatario.domicilio.entidadFederativa;
                                                objCOVE.LocalidadDestinatario = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Destinatario.domicilio.localidad;
                                                objCOVE.MunicipioDestinatario = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Destinatario.domicilio.municipio;
                                                objCOVE.NoExteriorDestinatario = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Destinatario.domicilio.numeroExterior;
                                                objCOVE.NoInteriorDestinatario = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Destinatario.domicilio.numeroInterior;
                                                objCOVE.PaisDestinatario = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Destinatario.domicilio.pais;
                                            }

                                            if (envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Destinatario.identificacion != null)
                                                objCOVE.IdentificadorDestinatario = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Destinatario.identificacion.ToString();

                                            objCOVE.TipoIdentificadorDestinatario = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Destinatario.tipoIdentificador.ToString();
                                            objCOVE.RazonSocialDestinatario = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Destinatario.nombre;
                                        }

                                        if (envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Emisor != null)
                                        {
                                            if (envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Emisor.domicilio != null)
                                            {
                                                objCOVE.CalleProveedor = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Emisor.domicilio.calle;
                                                objCOVE.ColoniaProveedor = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Emisor.domicilio.colonia;
                                                objCOVE.CPProveedor = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Emisor.domicilio.codigoPostal;
                                                objCOVE.EntidadFederativaProveedor = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Emisor.domicilio.entidadFederativa;
                                                objCOVE.LocalidadProveedor = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Emisor.domicilio.localidad;
                                                objCOVE.MunicipioProveedor = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Emisor.domicilio.municipio;
                                                objCOVE.NoExteriorProveedor = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Emisor.domicilio.numeroExterior;
                                                objCOVE.NoInteriorProveedor = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Emisor.domicilio.numeroInterior;
                                                objCOVE.PaisProveedor = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Emisor.domicilio.pais;
                                            }

                                            if (envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Emisor.identificacion != null)
                                                objCOVE.IdentificadorProveedor = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Emisor.identificacion.ToString();

                                            objCOVE.TipoIdentificadorProveedor = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Emisor.tipoIdentificador.ToString();
                                            objCOVE.RazonSocialProveedor = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Emisor.nombre;
                                            objCOVE.ApellidoPProveedor = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Emisor.apellidoPaterno;
                                            objCOVE.ApellidoMProveedor = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Emisor.apellidoMaterno;
                                        }

                                        objCOVE.CertificadoOrigen = (envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].certificadoOrigen == 1 ? true : false);
                                        objCOVE.NoExportadorAutorizado = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].numeroExportadorAutorizado;
                                        objCOVE.Subdivision = (envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].subdivision == 1 ? true : false);
                                        objCOVE.RelacionFacturas = true;

                                        lstCOVE = objCOVEBLL.Select(objCOVE);

                                        if (lstCOVE.Count > 0)
                                        {
                                            objCOVE.IdCOVEInfo = IdCOVEInfo = lstCOVE[0].IdCOVEInfo;
                                            objCOVEBLL.Update(objCOVE);
                                            objCOVE.IdCOVEInfo = -1;
                                        }
                                        else
                                        {
                                            IdCOVEInfo = objCOVEBLL.Insert(objCOVE);
                                        }

                                        if (IdCOVEInfo > 0)
                                        {
                                            objCOVEDetailBLL.DeleteByIdCOVEInfo(IdCOVEInfo);

                                            int count = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Mercancias.Count();

                                            for (int j = 0; j < count; j++)
                                            {
                                                objCOVEDetail.CantidadUMC = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Mercancias[j].cantidad;
                                                objCOVEDetail.DescripcionMercancia = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Mercancias[j].descripcionGenerica;
                                                objCOVEDetail.IdCOVEInfo = IdCOVEInfo;
                                                objCOVEDetail.Moneda = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Mercancias[j].tipoMoneda;
                                                objCOVEDetail.Total = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Mercancias[j].valorTotal;
                                                objCOVEDetail.TotalDolares = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Mercancias[j].valorDolares;
                                                objCOVEDetail.UMC = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Mercancias[j].claveUnidadMedida;
                                                objCOVEDetail.ValorUnitario = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Mercancias[j].valorUnitario;

                                                if (envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Mercancias[j].descripcionesEspecificas[0] != null)
                                                {
                                                    objCOVEDetail.Marca = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Mercancias[j].descripcionesEspecificas[0].marca;
                                                    objCOVEDetail.Modelo = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Mercancias[j].descripcionesEspecificas[0].modelo;
                                                    objCOVEDetail.SubModelo = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Mercancias[j].descripcionesEspecificas[0].subModelo;

                                                    for (int k = 0; k < envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Mercancias[j].descripcionesEspecificas.Length; k++)
                                                    {
                                                        objCOVEDetail.NoSerie += "," + envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Mercancias[j].descripcionesEspecificas[k].numeroSerie;

                                                        if (envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[i].Mercancias[j].descripcionesEspecificas.Length == k + 1)
                                                        {
                                                            objCOVEDetail.NoSerie = objCOVEDetail.NoSerie.Remove(0, 1);
                                                        }
                                                    }
                                                }

                                                objCOVEDetailBLL.Insert(objCOVEDetail);
                                                objCOVEDetail.NoSerie = "";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Single-invoice branch: one header row for the first invoice with
                        // RelacionFacturas false, filled from the comprobante's parties, factura
                        // and goods.
                        if (envelope.Body.solicitarRecibirCoveServicio != null &&
                            envelope.Body.solicitarRecibirCoveServicio.comprobantes != null)
                        {
                            if (envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].destinatario != null)
                            {
                                objCOVE.CalleDestinatario = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].destinatario.domicilio.calle;
                                objCOVE.ColoniaDestinatario = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].destinatario.domicilio.colonia;
                                objCOVE.CPDestinatario = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].destinatario.domicilio.codigoPostal;
                                objCOVE.EntidadFederativaDestinatario = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].destinatario.domicilio.entidadFederativa;
                                objCOVE.IdentificadorDestinatario = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].destinatario.identificacion != null ? envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].destinatario.identificacion.ToString() : "";
                                objCOVE.LocalidadDestinatario = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].destinatario.domicilio.localidad;
                                objCOVE.MunicipioDestinatario = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].destinatario.domicilio.municipio;
                                objCOVE.NoExteriorDestinatario = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].destinatario.domicilio.numeroExterior;
                                objCOVE.NoInteriorDestinatario = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].destinatario.domicilio.numeroInterior;
                                objCOVE.PaisDestinatario = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].destinatario.domicilio.pais;
                                objCOVE.RazonSocialDestinatario = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].destinatario.nombre;
                                objCOVE.TipoIdentificadorDestinatario = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].destinatario.tipoIdentificador.ToString();
                            }

                            if (envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor != null)
                            {
                                if (envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.domicilio != null)
                                {
                                    objCOVE.CalleProveedor = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.domicilio.calle;
                                    objCOVE.ColoniaProveedor = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.domicilio.colonia;
                                    objCOVE.CPProveedor = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.domicilio.codigoPostal;
                                    objCOVE.EntidadFederativaProveedor = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.domicilio.entidadFederativa;
                                    objCOVE.LocalidadProveedor = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.domicilio.localidad;
                                    objCOVE.MunicipioProveedor = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.domicilio.municipio;
                                    objCOVE.NoExteriorProveedor = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.domicilio.numeroExterior;
                                    objCOVE.NoInteriorProveedor = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.domicilio.numeroInterior;
                                    objCOVE.PaisProveedor = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.domicilio.pais;
                                }

                                if (envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.identificacion != null)
                                    objCOVE.IdentificadorProveedor = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.identificacion.ToString();

                                objCOVE.TipoIdentificadorProveedor = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.tipoIdentificador.ToString();
                                objCOVE.RazonSocialProveedor = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.nombre;
                                objCOVE.ApellidoPProveedor = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.apellidoPaterno;
                                objCOVE.ApellidoMProveedor = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.apellidoMaterno;
                            }

                            // Certificate of origin, authorized exporter and subdivision are
                            // copied only when the comprobante has a factura element.
                            if (envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].factura != null)
                            {
                                objCOVE.CertificadoOrigen = (envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].factura.certificadoOrigen == 1 ? true : false);
                                objCOVE.NoExportadorAutorizado = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].factura.numeroExportadorAutorizado;
                                objCOVE.Subdivision = (envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].factura.subdivision == 1 ? true : false);
                            }
                            
                            objCOVE.FechaExpedicion = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].fechaExpedicion;
                            objCOVE.NumeroFactura = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].numeroFacturaOriginal;
                            objCOVE.Observaciones = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].observaciones;
                            if (envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].patenteAduanal != null)
                                objCOVE.Patente = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].patenteAduanal[0];
                            if (envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].rfcConsulta != null)
                                objCOVE.RFCConsulta = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].rfcConsulta[0];
                            objCOVE.TipoFigura = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].tipoFigura.ToString();
                            objCOVE.TipoOperacion = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].tipoOperacion;
                            
                            IList<AdendaInvoice> lstAdendaInvoice = new List<AdendaInvoice>();
                            lstAdendaInvoice = GetAdendaInvoiceLstByIdAdenda(IdAdenda);

                            objCOVE.IdFactura = lstAdendaInvoice[0].IdFactura;
                            objCOVE.RelacionFacturas = false;
                            objCOVE.RazonSocialRFC = GetNameRFC();

                            lstCOVE = objCOVEBLL.Select(objCOVE);

                            if (lstCOVE.Count > 0)
                            {
                                objCOVE.IdCOVEInfo = IdCOVEInfo = lstCOVE[0].IdCOVEInfo;
                                objCOVEBLL.Update(objCOVE);
                                objCOVE.IdCOVEInfo = -1;
                            }
                            else
                            {
                                IdCOVEInfo = objCOVEBLL.Insert(objCOVE);
                            }

                            if (IdCOVEInfo > 0)
                            {
                                objCOVEDetailBLL.DeleteByIdCOVEInfo(IdCOVEInfo);

                                // The number of item rows written equals the length of the
                                // mercancias array that Fill_Mercancias built, one per adenda
                                // detail.
                                int count = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].mercancias.Count();

                                for (int i = 0; i < count; i++)
                                {
                                    objCOVEDetail.CantidadUMC = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].mercancias[i].cantidad;
                                    objCOVEDetail.DescripcionMercancia = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].mercancias[i].descripcionGenerica;
                                    objCOVEDetail.IdCOVEInfo = IdCOVEInfo;
                                    objCOVEDetail.Moneda = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].mercancias[i].tipoMoneda;
                                    objCOVEDetail.Total = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].mercancias[i].valorTotal;
                                    objCOVEDetail.TotalDolares = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].mercancias[i].valorDolares;
                                    objCOVEDetail.UMC = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].mercancias[i].claveUnidadMedida;
                                    objCOVEDetail.ValorUnitario = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].mercancias[i].valorUnitario;

                                    if (envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].mercancias[i].descripcionesEspecificas[0] != null)
                                    {
                                        objCOVEDetail.Marca = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].mercancias[i].descripcionesEspecificas[0].marca;
                                        objCOVEDetail.Modelo = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].mercancias[i].descripcionesEspecificas[0].modelo;
                                        objCOVEDetail.SubModelo = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].mercancias[i].descripcionesEspecificas[0].subModelo;

                                        for (int j = 0; j < envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].mercancias[i].descripcionesEspecificas.Length; j++)
                                        {
                                            objCOVEDetail.NoSerie += "," + envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].mercancias[i].descripcionesEspecificas[j].numeroSerie;

                                            if (envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].mercancias[i].descripcionesEspecificas.Length == j + 1)
                                            {
                                                objCOVEDetail.NoSerie = objCOVEDetail.NoSerie.Remove(0, 1);
                                            }
                                        }
                                    }

                                    objCOVEDetailBLL.Insert(objCOVEDetail);
                                    objCOVEDetail.NoSerie = "";
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Chooses the name for the COVE record: when the RFC of the valid FIEL equals the entity's
        /// RFC, the settings value NameQueryCOVE is used, otherwise the entity's RazonSocial. Both
        /// the settings and the entity are loaded by li.IdCompany.
        /// </summary>
        public string GetNameRFC()
        {
            SettingsBLL objSetting = new SettingsBLL(li);
            EntidadBLL objEntidad = new EntidadBLL(li);

            SupplyTrack.Objects.Settings objSettings = objSetting.SelectCompany(li.IdCompany);
            SupplyTrack.Objects.Entidad objEntity = objEntidad.Select(li.IdCompany);

            string RFCSettingsCompany = string.Empty;
            string RFCEntity = string.Empty;
            string RFCFIEL = string.Empty;

            string response = string.Empty;

            if (objSettings != null)
            {
                RFCSettingsCompany = objSettings.RFCqueryCOVE;
            }
            if (objEntity != null)
            {
                RFCEntity = objEntity.RFC;
            }

            FielBLL objFielBLL = new FielBLL(li);
            FIELFinder Find = new FIELFinder();
            Find.IdFIEL = IdFiel;
            Find.Active = true;
            Find.IdCompany = li.IdCompany;
            IList<FIEL> listaFIEL = objFielBLL.SelectValidFIEL(Find);
            FIEL objFiel = new FIEL();
            // Only a single valid, active FIEL of the company counts; otherwise the RFC of a new,
            // empty FIEL is compared.
            if (listaFIEL.Count == 1)
            {
                objFiel = listaFIEL[0];
            }
            if (objFiel != null)
            {
                RFCFIEL = objFiel.RFC;
            }

            if (RFCFIEL == RFCEntity)
            {
                response = objSettings.NameQueryCOVE;
            }
            else
            {
                response = objEntity.RazonSocial;
            }

            return response;
        }

        /// <summary>
        /// Writes the request number, date, user, subdivision flag, relation number and Sello to
        /// every closed invoice of a relation. One FacturaCompra object is reused for all invoices,
        /// each pass overwriting IdFactura, Subdivided and NumeroRelacionFacturas.
        /// </summary>
        private void UpdateRelatedInvoices(int operationNumber, string horaRecepcion, string NumeroRelacionFacturas)
        {
            FacturaCompraDAL objFacturaCompraBLL = new FacturaCompraDAL();

            FacturaCompra objFacturaCompra = new FacturaCompra();

            objFacturaCompra.RequestCOVE = operationNumber;
            // horaRecepcion is the text produced by DateRequest.ToString() in
            // ActualizarFacturaDesdeAdenda, parsed back with the current culture.
            objFacturaCompra.DateRequestCOVE = Convert.ToDateTime(horaRecepcion);
            objFacturaCompra.UserRequestCOVE = li.Login;

            IList<AdendaInvoice> lstAdendaInvoice = new List<AdendaInvoice>();
            Adenda objAdenda = new Adenda();

            objAdenda = Select(IdAdenda);
            lstAdendaInvoice = GetAdendaInvoiceLstByIdAdenda(IdAdenda);

            for (int i = 0; i < lstAdendaInvoice.Count; i++)
            {
                objFacturaCompra.Subdivided = lstAdendaInvoice[i].Subdivision;
                objFacturaCompra.IdFactura = lstAdendaInvoice[i].IdFactura;
                objFacturaCompra.NumeroRelacionFacturas = NumeroRelacionFacturas;

                // Invoices whose IndicadorEstado is not "F" are skipped completely, including
                // their Sello.
                if (FacturaCerrada(lstAdendaInvoice[i].IdFactura))
                {
                    objFacturaCompraBLL.UpdateInformationRequestCove(objFacturaCompra);

                    if (objAdenda.OperationType.Equals("TOCE.IMP"))
                    {
                        using (PurchaseInvoiceCOVERequired downloadCOVE = new PurchaseInvoiceCOVERequired())
                        {
                            downloadCOVE.IdPurchaseInvoice = objFacturaCompra.IdFactura;
                        }
                    }
                    else
                    {
                        using (SalesInvoiceCOVERequired downloadCOVE = new SalesInvoiceCOVERequired())
                        {
                            downloadCOVE.IdSalesInvoice = objFacturaCompra.IdFactura;
                        }
                    }
                    objFacturaCompra.Sello = Firma;
                    objFacturaCompraBLL.UpdateSello(objFacturaCompra);
                }
            }                
        }

        /// <summary>
        /// Loads the invoice, sets Subdivided and saves it; an id that loads null is ignored.
        /// </summary>
        private void UpdateInvoiceSubdividedField(int IdFactura, Boolean Subdivided)
        {
            FacturaBLL objFacturaBLL = new FacturaBLL(li);

            Factura objFactura = objFacturaBLL.Select(IdFactura);
            if (objFactura != null)
            {
                objFactura.Subdivided = Subdivided;
                objFacturaBLL.Update(objFactura);
            }
        }

        #endregion << RECORD KEEPING >>

        #region << COVE >>

        #region << CONSULTAR RESPUESTA COVE >>

        /// <summary>
        /// Sends the signed query for an operation number and reads the answer into a status: 1
        /// when neither eDocument nor an error appears, 2 when an eDocument appears, 3 when
        /// contieneError is true. Status 2 stores the adenda number with Estatus 2 and runs every
        /// write-back step; status 3 sets Estatus 3 and clears the adenda number; status 1 changes
        /// nothing. Exceptions are logged with ErrorLogBLL and rethrown.
        /// </summary>
        public int ConsultarRespuestaCoveServicio(int paramNumeroDeOperacion, out string error)
        {
            try
            {
                // temp starts at 1 and only the answer elements below change it, so a reply
                // without respuestasOperaciones comes back as 1.
                int temp = 1;
                string temp_eDocument = string.Empty, temp_NumeroAdenda = string.Empty;
                bool temp_ContieneError = false;
                error = string.Empty;
                string NumeroFactura = string.Empty;

                // The query envelope is signed with the same FIEL or company key rules as the
                // request, through CreateFirmaElectronica.
                Envelope objEnvelope = Fill_ConsultarRespuestaCoveServicio(paramNumeroDeOperacion);
                XmlDocument Response = SoapRespuestaCoveServicio(objEnvelope);

                // Si el método es Simulate, cambiar de Response a UpdateErrorCove
                XmlDocument UpdateErrorCove = new XmlDocument();

                SettingsBLL settingsBLL = new SettingsBLL(li);
                Settings settings = new Settings();
                // The same SimulateResponseForCOVE setting as in EnviarAdenda chooses between the
                // canned answer file and the ConsultarRespuestaCoveService web service.
                settings = settingsBLL.SelectColumnValueFromSettinsByColumnNameBool("SimulateResponseForCOVE");
                if (settings.BoolResult)
                {
                    UpdateErrorCove = SimuleConsultarRespuestaCoveService(Response);
                }
                else
                {
                    UpdateErrorCove = CallWebServices(Response, ApplicationSettings.ConsultarRespuestaCoveService);
                }

                // Prepare namespaces para buscar los nodos
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(UpdateErrorCove.NameTable);
                nsmgr.AddNamespace("S", "http://schemas.xmlsoap.org/soap/envelope/");
                nsmgr.AddNamespace("wsse", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
                nsmgr.AddNamespace("wsu", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd");
                XmlNodeList node_body = UpdateErrorCove.SelectNodes("/S:Envelope/S:Body", nsmgr);

                // Obtiene el nodo Body
                XmlNode body = node_body[0];
                // Obtiene el nodo solicitarConsultarRespuestaCoveServicioResponse
                XmlNode solicitarConsultarRespuestaCoveServicioResponse = body.FirstChild;

                // Busca los hijos relevantes del nodo solicitarConsultarRespuestaCoveServicioResponse
                XmlNodeList listElements = solicitarConsultarRespuestaCoveServicioResponse.ChildNodes;

                // Only top-level children named respuestasOperaciones are read here; horaRecepcion
                // and leyenda are read later by RecordKeepingAcuseCOVEResponse from the same list.
                foreach (XmlNode element in listElements)
                {
                    switch (element.Name)
                    {
                        case "respuestasOperaciones":
                            XmlNodeList list_respuestasOperaciones_hijos = element.ChildNodes;
                            foreach (XmlNode item in list_respuestasOperaciones_hijos)
                            {
                                switch (item.Name)
                                {
                                    // Si también viene eDocument obtiene el valor (con respuesta exitosa)
                                    case "eDocument":
                                        // The status follows the order of the child elements: a
                                        // later contieneError true turns 2 into 3, and a later
                                        // eDocument turns 3 back into 2.
                                        temp_eDocument = item.FirstChild.Value;
                                        temp = 2;
                                        break;
                                    case "numeroAdenda":
                                        temp_NumeroAdenda = item.FirstChild.Value;
                                        break;
                                    case "contieneError":
                                        temp_ContieneError = Convert.ToBoolean(item.FirstChild.Value);
                                        if (temp_ContieneError) temp = 3;
                                        break;
                                    case "numeroFacturaORelacionFacturas":
                                        // The invoice or relation number labels the error block
                                        // only if it appears before errores within the same
                                        // respuestasOperaciones.
                                        NumeroFactura = item.FirstChild.Value;
                                        break;
                                    case "errores":
                                        XmlNodeList list_errores_hijos = item.ChildNodes; // Se supone que son errores
                                        // Errors accumulate as HTML: invoice "F1" with two errors
                                        // gives "F1:<br />first<br />second<br />", and several
                                        // respuestasOperaciones elements append one such block
                                        // each.
                                        error = error + NumeroFactura + ":<br />";
                                        foreach (XmlNode error_trayectoria in list_errores_hijos)
                                        {
                                            error = error + error_trayectoria.FirstChild.Value + "<br />";
                                        }
                                        break;
                                }
                            }
                            break;
                    }
                }

                if (temp == 2)
                {
                    Adenda objAdenda = new Adenda();
                    objAdenda.IdAdenda = IdAdenda;
                    objAdenda.NumeroAdenda = temp_NumeroAdenda;
                    objAdenda.Estatus = 2; // Enviada a correcta

                    // The adenda number is stored before ActualizarFacturaDesdeAdenda runs,
                    // because that method reads it back through Select and copies it to the
                    // invoices.
                    UpdateAdendaNumber(objAdenda);
                    ActualizarFacturaDesdeAdenda();
                    // The response XML, acknowledgement and COVE detail are recorded only after
                    // the invoices are updated, and only on success.
                    KeepRecordCOVEXML(UpdateErrorCove, false);
                    RecordKeepingAcuseCOVEResponse(listElements);
                    RecordKeepingCOVEDetailResponse(temp_eDocument);

                    return temp;
                }
                else if (temp == 3)
                {
                    // On error the adenda number is cleared and no invoice is changed; the error
                    // text is returned through the out parameter.
                    Adenda objAdenda = new Adenda();
                    objAdenda.IdAdenda = IdAdenda;
                    objAdenda.NumeroAdenda = null;
                    objAdenda.Estatus = 3; // Enviada con error
                    UpdateAdendaNumber(objAdenda);
                }
                return temp;
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
                throw ex;
            }
        }
        /// <summary>
        /// Builds the query envelope: the same UsernameToken header as the request, the operation
        /// number, and a signature over the original string "|operation|RFC|", e.g. operation
        /// 12345678 and FIEL RFC R give "|12345678|R|". Any failure is rethrown as a new Exception
        /// carrying only the message.
        /// </summary>
        private Envelope Fill_ConsultarRespuestaCoveServicio(int paramNumeroDeOperacion)
        {
            try
            {
                // Recupera Usuario del FIEL para obtener su RFC
                FielBLL fielBLL = new FielBLL(li);
                FIELFinder find = new FIELFinder();
                find.IdFIEL = IdFiel;
                find.Active = true;
                find.IdCompany = li.IdCompany;
                IList<FIEL> listaFIEL = fielBLL.SelectValidFIEL(find);
                FIEL objFiel = new FIEL();
                if (listaFIEL.Count == 1)
                {
                    objFiel = listaFIEL[0];
                }
                
                Envelope parametros = new Envelope();
                parametros.Header = Fill_Header(); // Crea el Header con usuario y password
                parametros.Body = new contentBody();
                parametros.Body.solicitarConsultarRespuestaCoveServicio = new SolicitarConsultarRespuestaCoveServicio();
                parametros.Body.solicitarConsultarRespuestaCoveServicio.numeroOperacion = paramNumeroDeOperacion;
                parametros.Body.solicitarConsultarRespuestaCoveServicio.firmaElectronica = new FirmaElectronica();
                // The RFC comes from the single valid FIEL of the company; when none is found the
                // RFC of a new, empty FIEL goes into the string.
                parametros.Body.solicitarConsultarRespuestaCoveServicio.firmaElectronica.cadenaOriginal = "|" + paramNumeroDeOperacion + "|" + objFiel.RFC + "|";
                parametros.Body.solicitarConsultarRespuestaCoveServicio.firmaElectronica.cadenaOriginal = parametros.Body.solicitarConsultarRespuestaCoveServicio.firmaElectronica.cadenaOriginal.Trim();
                parametros.Body.solicitarConsultarRespuestaCoveServicio.firmaElectronica.firma = CreateFirmaElectronica(parametros.Body.solicitarConsultarRespuestaCoveServicio.firmaElectronica.cadenaOriginal);
                // The certificate comes from Fill_FirmaElectronicaCertificado, which needs that
                // same single valid FIEL and throws otherwise.
                parametros.Body.solicitarConsultarRespuestaCoveServicio.firmaElectronica.certificado = Fill_FirmaElectronicaCertificado().certificado;
                return parametros;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Serializes the query envelope to indented SOAP, adding a SOAP-ENC prefix to those used
        /// for the request, and makes the same Password Type and xmlns:wsse edits. It does not
        /// check the password first; a missing Password element makes passwordTag null and the
        /// error arrives with the ErrorCreatingRespuestaCOVE prefix.
        /// </summary>
        private XmlDocument SoapRespuestaCoveServicio(Envelope paramRespuestaCove)
        {
            try
            {
                MemoryStream stream = new MemoryStream();
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");
                ns.Add("SOAP-ENC", "http://schemas.xmlsoap.org/soap/encoding/");
                ns.Add("wsse", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
                ns.Add("oxml", "http://www.ventanillaunica.gob.mx/cove/ws/oxml/");

                XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8);
                writer.Formatting = Formatting.Indented;

                // Para serializar la factura se utilizan System.Xml.Serialization
                XmlSerializer objSerializer = new XmlSerializer(typeof(Envelope));
                objSerializer.Serialize(writer, paramRespuestaCove, ns); // Serializa el objeto de acuerdo al schema

                // Genera el objeto xml document y lo retorna
                stream.Position = 0;
                XmlDocument doc = new XmlDocument();
                doc.Load(stream);

                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                nsmgr.AddNamespace("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");
                nsmgr.AddNamespace("SOAP-ENC", "http://schemas.xmlsoap.org/soap/encoding/");
                nsmgr.AddNamespace("wsse", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
                nsmgr.AddNamespace("oxml", "http://www.ventanillaunica.gob.mx/cove/ws/oxml/");
                XmlNodeList node_envelopeHeaderSecurityUsernameTokenPassword = doc.SelectNodes("/soapenv:Envelope/soapenv:Header/wsse:Security/wsse:UsernameToken/wsse:Password", nsmgr);

                // Agrega el atributo Type a la etiqueta Password
                XmlNode passwordTag = node_envelopeHeaderSecurityUsernameTokenPassword[0];
                XmlNode typeAttribute = doc.CreateNode(XmlNodeType.Attribute, "Type", "");
                typeAttribute.Value = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordText";
                passwordTag.Attributes.SetNamedItem(typeAttribute);

                // Elimina el atributo wsse del documento
                doc.DocumentElement.RemoveAttribute("xmlns:wsse");

                MemoryStream memoryStream = new MemoryStream();
                doc.Save(memoryStream);

                // Libera recursos
                stream.Close();
                memoryStream.Close();
                writer.Close();

                return doc;
            }
            catch (Exception ex)
            {
                throw new Exception(Errors.ErrorCreatingRespuestaCOVE + " " + ex.Message);
            }
        }

        /// <summary>
        /// Returns the canned answer from
        /// Test/COVEWS/solicitarConsultarRespuestaCoveServicioResponse.xml with a random adenda
        /// number, the operation number of the query, an eDocument and the current time. The file
        /// must contain respuestasOperaciones, numeroOperacion, eDocument and horaRecepcion
        /// elements.
        /// </summary>
        private XmlDocument SimuleConsultarRespuestaCoveService(XmlDocument doc)
        {
            Random rnd = new Random();

            XmlDocument recivedResponse = new XmlDocument();

            // Cargar archivo
            string filename = Path.GetFullPath(ServerPath + "/Test/COVEWS/solicitarConsultarRespuestaCoveServicioResponse.xml");
            recivedResponse.Load(filename);

            XmlNode Element_NumeroAdenda = recivedResponse.CreateNode(XmlNodeType.Element, "numeroAdenda", null);
            // The simulated adenda number is ADEN followed by nine digits, for example
            // ADEN123456789.
            Element_NumeroAdenda.InnerText = "ADEN" + rnd.Next(100000000, 999999999);
            
            XmlNodeList elemRespuestas = recivedResponse.GetElementsByTagName("respuestasOperaciones");

            // The new numeroAdenda element becomes the second child of the first
            // respuestasOperaciones, where ConsultarRespuestaCoveServicio looks for it.
            elemRespuestas[0].InsertAfter(Element_NumeroAdenda, elemRespuestas[0].FirstChild);

            // Leer numero de operacion y el Username
            XmlNodeList NumeroOperacion = doc.GetElementsByTagName("oxml:numeroOperacion");
            XmlNodeList UserName = doc.GetElementsByTagName("Username");

            // Reemplazar la información en la respuesta del dummy
            XmlNodeList NumeroDeOperacion = recivedResponse.GetElementsByTagName("numeroOperacion");
            NumeroDeOperacion[0].InnerText = NumeroOperacion[0].InnerText;

            // Se modificó por el eDocument exactamente igual al de la factura
            XmlNodeList eDocument = recivedResponse.GetElementsByTagName("eDocument");
            FacturaBLL objBLL = new FacturaBLL(li);
            IList<Factura> lstFacturas = new List<Factura>();
            lstFacturas = objBLL.SelectInvoicesByNumeroOperacion(NumeroDeOperacion[0].InnerText);
            
            // When the adenda already has an eDocument, the eDocument of the first invoice found
            // by operation number is echoed; otherwise a random one is generated.
            string eDocumentAdenda = Select(IdAdenda).eDocument;
            if (!string.IsNullOrEmpty(eDocumentAdenda))
            {
                eDocument[0].InnerText = lstFacturas[0].EDocument;
            }
            else
            {
                // The generated value is COVE, three digits, an upper-case letter, a digit, three
                // upper-case letters and a digit, for example COVE512K3ABC7.
                string COVE = "COVE" + rnd.Next(100, 999) + GetLetter(true) + rnd.Next(0, 9) + GetRandomString(3, true) + rnd.Next(0, 9);
                eDocument[0].InnerText = COVE;
            }

            XmlNodeList horaRecepcion = recivedResponse.GetElementsByTagName("horaRecepcion");
            horaRecepcion[0].InnerText = DateTime.Now.ToString();

            return recivedResponse;
        }
        
        /// <summary>
        /// Stores the eDocument and adenda number on one invoice through UpdateeDocumentCove.
        /// </summary>
        private void UpdateeDocument(int IdFactura, string eDocument, string Adenda)
        {
            FacturaCompraDAL objFacturaCompraBLL = new FacturaCompraDAL();
            FacturaCompra objFacturaCompra = new FacturaCompra();

            objFacturaCompra.IdFactura = IdFactura;
            objFacturaCompra.EDocument = eDocument;
            objFacturaCompra.Adenda = Adenda;

            objFacturaCompraBLL.UpdateeDocumentCove(objFacturaCompra);
        }
        
        /// <summary>
        /// Builds one acknowledgement from the answer's top-level elements and upserts it per
        /// invoice, attaching it when the returned id is above 0. In a relation every invoice gets
        /// it, closed or not; a single adenda writes only its first invoice.
        /// </summary>
        private void RecordKeepingAcuseCOVEResponse(XmlNodeList XmlData)
        {
            if (XmlData != null)
            {
                AcuseCOVE objAcuseCOVE = new AcuseCOVE();
                AcuseCOVEBLL objBLL = new AcuseCOVEBLL(li);
                int IdAcuseCOVE = -1;

                foreach (XmlNode node in XmlData)
                {
                    switch (node.Name)
                    {
                        case "horaRecepcion":
                            // horaRecepcion is parsed with Convert.ToDateTime in the current
                            // culture; text it cannot read throws FormatException.
                            objAcuseCOVE.FechaRegistro = Convert.ToDateTime(node.FirstChild.Value);
                            break;
                        case "respuestasOperaciones":
                            XmlNodeList lsteDocuments = node.ChildNodes;
                            foreach (XmlNode _node in lsteDocuments)
                            {
                                switch (_node.Name)
                                {
                                    case "eDocument":
                                        objAcuseCOVE.NumeroCOVE = _node.FirstChild.Value;
                                        break;
                                    case "numeroAdenda":
                                        objAcuseCOVE.Adenda = _node.FirstChild.Value;
                                        break;
                                }
                            }
                            break;
                        case "leyenda":
                            // Literal HTML entities for the five lower-case accented vowels are
                            // turned into characters, so "Env&iacute;o" becomes "Envío"; other
                            // entities are left as they are.
                            objAcuseCOVE.Leyenda = node.FirstChild.Value.Replace("&iacute;", "í").Replace("&aacute;", "á").Replace("&eacute;", "é").Replace("&oacute;", "ó").Replace("&uacute;", "ú");
                            break;
                    }
                }

                objAcuseCOVE.FechaModificacion = System.DateTime.Now;
                objAcuseCOVE.UsuarioModificacion = li.Login;

                if (IsRelation)
                {
                    IList<AdendaInvoice> lstAdendaInvoice = new List<AdendaInvoice>();
                    lstAdendaInvoice = GetAdendaInvoiceLstByIdAdenda(IdAdenda);

                    foreach (AdendaInvoice tmp in lstAdendaInvoice)
                    {
                        objAcuseCOVE.IdFactura = tmp.IdFactura;
                        IdAcuseCOVE = objBLL.InsertUpdateAcuseCOVE(objAcuseCOVE, true);

                        if (IdAcuseCOVE > 0)
                        {
                            objBLL.AdjuntarAcuseCOVE(IdAcuseCOVE);
                        }
                    }
                }
                else
                {
                    IList<AdendaInvoice> lstAdendaInvoice = new List<AdendaInvoice>();
                    lstAdendaInvoice = GetAdendaInvoiceLstByIdAdenda(IdAdenda);
                    objAcuseCOVE.IdFactura = lstAdendaInvoice[0].IdFactura;

                    IdAcuseCOVE = objBLL.InsertUpdateAcuseCOVE(objAcuseCOVE, true);

                    if (IdAcuseCOVE > 0)
                    {
                        objBLL.AdjuntarAcuseCOVE(IdAcuseCOVE);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the eDocument on the COVEInfo row of each invoice and attaches that row; with the
        /// company setting DeleteCOVEInfo, previously attached COVE files of the invoice are
        /// deleted first. An empty eDocument does nothing.
        /// </summary>
        public void RecordKeepingCOVEDetailResponse(string COVE)
        {
            if (!string.IsNullOrEmpty(COVE))
            {
                COVEInfo objInfo = new COVEInfo();
                COVEInfoBLL objBLL = new COVEInfoBLL(li);
                SettingsBLL settingsBLL = new SettingsBLL(li);
                Settings settings = new Settings();
                settings = settingsBLL.SelectConfigCOVEInfo(li.IdCompany);
                int IdCOVEInfo = -1;

                if (IsRelation)
                {
                    IList<AdendaInvoice> lstAdendaInvoice = new List<AdendaInvoice>();
                    lstAdendaInvoice = GetAdendaInvoiceLstByIdAdenda(IdAdenda);

                    foreach (AdendaInvoice tmp in lstAdendaInvoice)
                    {
                        objInfo.IdFactura = tmp.IdFactura;
                        objInfo.COVE = COVE;
                        objBLL.UpdateCOVEbyIdFactura(objInfo);

                        // The header row is looked up by IdFactura and COVE right after the
                        // update; if Select returns no row, indexing [0] throws.
                        IdCOVEInfo = objBLL.Select(objInfo)[0].IdCOVEInfo;

                        if (IdCOVEInfo > 0)
                        {
                            if (settings.DeleteCOVEInfo)
                            {
                                objBLL.DeleteCOVEAttached(tmp.IdFactura);
                            }

                            objBLL.AttachCOVEInfo(IdCOVEInfo);
                        }
                    }
                }
                else
                {
                    IList<AdendaInvoice> lstAdendaInvoice = new List<AdendaInvoice>();
                    lstAdendaInvoice = GetAdendaInvoiceLstByIdAdenda(IdAdenda);

                    objInfo.IdFactura = lstAdendaInvoice[0].IdFactura;
                    objInfo.COVE = COVE;
                    objBLL.UpdateCOVEbyIdFactura(objInfo);

                    IdCOVEInfo = objBLL.Select(objInfo)[0].IdCOVEInfo;

                    if (IdCOVEInfo > 0)
                    {
                        if (settings.DeleteCOVEInfo)
                        {
                            objBLL.DeleteCOVEAttached(lstAdendaInvoice[0].IdFactura);
                        }

                        objBLL.AttachCOVEInfo(IdCOVEInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Calls UpdateErrorCove of FacturaCompraDAL for one invoice id, with no other field set on
        /// the FacturaCompra passed.
        /// </summary>
        private void UpdateErrorCove(int IdFactura)
        {
            FacturaCompraDAL objFacturaCompraDAL = new FacturaCompraDAL();

            FacturaCompra objFacturaCompra = new FacturaCompra();
            objFacturaCompra.IdFactura = IdFactura;

            objFacturaCompraDAL.UpdateErrorCove(objFacturaCompra);
        }

        /// <summary>
        /// Returns one letter from a to z, since Next(0, 26) yields 0 to 25 added to 'a'; ToUpper
        /// selects the case.
        /// </summary>
        private string GetLetter(bool ToUpper)
        {
            //Crear un objeto Random
            Random rd = new Random(DateTime.Now.Millisecond);

            //Generar un numero aleatorio entre 0 a 26
            int letra_random = rd.Next(0, 26); ; 

            //Letra Minuscula
            char letra   = (char)((int)'a' + letra_random);

            if (ToUpper)
            {
                return letra.ToString().ToUpper();
            }
            else
            {
                return letra.ToString().ToLower();
            }
        }

        /// <summary>
        /// Concatenates Length letters from GetLetter; a Length of 0 or less returns an empty
        /// string.
        /// </summary>
        private string GetRandomString(int Length, bool ToUpper)
        {
            StringBuilder myBuilder = new StringBuilder();
            string Letter = string.Empty;

            for (int i = 0; i < Length; i++)
            {
                myBuilder.Append(GetLetter(ToUpper));
            }
            return myBuilder.ToString();
        }

        /// <summary>
        /// Returns NumeroRelacionFacturas of the relation request the IsAutomotive flag selects, or
        /// null when the envelope or that request property is null; IsRelation is not checked here.
        /// </summary>
        private string GetNumeroRelacionFacturas(Envelope objEnvelope)
        {
            string response = null;

            if (objEnvelope != null)
            {
                if (IsAutomotive)
                {
                    if (objEnvelope.Body.solicitarRecibirRelacionFacturasIAServicio != null)
                    {
                        return objEnvelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].NumeroRelacionFacturas;
                    }
                }
                else
                {
                    if (objEnvelope.Body.solicitarRecibirRelacionFacturasNoIAServicio != null)
                    {
                        return objEnvelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].NumeroRelacionFacturas;
                    }
                }
            }
            return response;
        }
        #endregion << FILL RECIBIR COVE >>

        #region << FILL XML >>
        /// <summary>
        /// The methods from here to UpdateAdendaNumber pass their arguments straight to the
        /// AdendaDAL held in dal and return its result unchanged.
        /// </summary>
        public int InsertAdendaInvoice(AdendaInvoice objParam)
        {
            return dal.InsertAdendaInvoice(objParam);
        }

        public void UpdateAdendaInvoice(AdendaInvoice objParam)
        {
            dal.UpdateAdendaInvoice(objParam);
        }

        public void UpdateAllAdendaInvoice(AdendaInvoice objParam)
        {
            dal.UpdateAllAdendaInvoice(objParam);
        }

        public Adenda GetAdendaByIdFactura(int IdFactura)
        {
            return dal.GetAdendaByIdFactura(IdFactura);
        }

        public AdendaInvoice GetAdendaInvoiceByIdFactura(int IdFactura)
        {
            return dal.GetAdendaInvoiceByIdFactura(IdFactura);
        }

        public Adenda GetAdendaByCOVE(string COVE)
        {
            return dal.GetAdendaByCOVE(COVE);
        }
        
        public IList<AdendaInvoiceDetail> GetAdendaDetailsByIdInvoice(int IdInvoice)
        {
            return dal.GetAdendaDetailsByIdInvoice(IdInvoice);
        }

        public IList<AdendaInvoiceDetail> GetAdendaDetailsByIdAdendaInvoice(int IdAdendaInvoice)
        {
            return dal.GetAdendaDetailsByIdAdendaInvoice(IdAdendaInvoice);
        }

        public AdendaInvoiceDetail GetObjectAdendaInvoiceDetail(int IdAdendaInvoiceDetail)
        {
            return dal.GetObjectAdendaInvoiceDetail(IdAdendaInvoiceDetail);
        }

        public int InsertAdendaInvoiceDetail(AdendaInvoiceDetail objAID)
        {
            return dal.InsertAdendaInvoiceDetail(objAID);
        }

        public void UpdateAdendaInvoiceDetail(AdendaInvoiceDetail objAID)
        {
            dal.UpdateAdendaInvoiceDetail(objAID);
        }

        public Adenda GetAdendaByNumeroRelacion(string NumeroRelacion)
        {
            return dal.GetAdendaByNumeroRelacion(NumeroRelacion);
        }

        /// <summary>
        /// Every flow in this class reads the invoice list through this method, and the code that
        /// pairs LstInvoices[i] with the i-th row relies on it returning rows in the same order on
        /// each call.
        /// </summary>
        public IList<AdendaInvoice> GetAdendaInvoiceLstByIdAdenda(int IdAdenda)
        {
            return dal.GetAdendaInvoiceLstByIdAdenda(IdAdenda);
        }
        public void DeleteAdendaInvoice(int IdAdendaInvoice)
        {
            dal.DeleteAdendaInvoice(IdAdendaInvoice);
        }

        public void UpdateAdendaOperationNumber(Adenda objAdenda)
        {
            dal.UpdateAdendaOperationNumber(objAdenda);
        }
        public void UpdateAdendaNumber(Adenda objAdenda)
        {
            dal.UpdateAdendaNumber(objAdenda);
        }
        /// <summary>
        /// Runs the DAL update for the finder, then recalculates every invoice of the adenda, as
        /// purchase invoices when IsCompra is true and as sales invoices otherwise;
        /// ActualizarFacturaDesdeAdenda passes true for OperationType "TOCE.IMP".
        /// </summary>
        public void UpdateInvoiceFromAdendaRecord(AdendaFinder objAF, Boolean IsCompra)
        {
            dal.UpdateInvoiceFromAdendaRecord(objAF);

            if (IsCompra)
            {
                FacturaCompraBLL objBLLFacturaCompraBLL = new FacturaCompraBLL(li);
                IList<AdendaInvoice> lstAdendaInvoice = GetAdendaInvoiceLstByIdAdenda(objAF.IdAdenda);
                foreach (AdendaInvoice AI in lstAdendaInvoice)
                {
                    AdendaInvoice objAdendaInvoice = AI;
                    objBLLFacturaCompraBLL.CalculateInvoice(objAdendaInvoice.IdFactura);
                }
            }
            else
            {
                FacturaVentaBLL objBLLFacturaVentaBLL = new FacturaVentaBLL(li);
                IList<AdendaInvoice> lstAdendaInvoice = GetAdendaInvoiceLstByIdAdenda(objAF.IdAdenda);
                foreach (AdendaInvoice AI in lstAdendaInvoice)
                {
                    AdendaInvoice objAdendaInvoice = AI;
                    objBLLFacturaVentaBLL.CalculateInvoice(objAdendaInvoice.IdFactura);
                }
            }
        }
        #endregion << FILL XML >>
        #endregion << COVE >>
    }
}
