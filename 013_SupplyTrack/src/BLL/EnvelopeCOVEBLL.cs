using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Web.UI.WebControls;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.Events;
using SupplyTrack.WEB.Forms;
using Resources;
using System.Data;
using System.Web;
using System.Text;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// An instance holds the state of one submission: the selected rows, the loaded FIEL and
    /// certificate, the supplier tracked for automotive relations and the last signature all carry
    /// from one call to the next. A fresh object per request keeps one submission's values out of
    /// the next.
    /// </summary>
    public class EnvelopeCOVEBLL
    {
        #region Variables
        /// <summary>
        /// LoginInfo read from the session in the constructor and handed to every BLL created here.
        /// It also supplies the company id used in lookups and the login name stored as the
        /// requesting or modifying user.
        /// </summary>
        private LoginInfo li = null;
        /// <summary>
        /// The single key row configured for the session company. CreateFirmaElectronica signs with
        /// it whenever no active FIEL is found for IdFiel.
        /// </summary>
        private CompanyKey companyKey = null;
        /// <summary>
        /// Set only by getInformation. Fill_Header and Fill_ConsultarRespuestaCoveServicio read its
        /// RFC and web-service password, so building any envelope before getInformation fails on a
        /// null reference.
        /// </summary>
        private FIEL _FIEL = null;
        /// <summary>
        /// Built by getInformation from the FIEL certificate file. Its Base64 certificate is copied
        /// into every firmaElectronica block, both for the request and for the answer query.
        /// </summary>
        private CertificateKey certificateKey = null;
        /// <summary>
        /// Physical root of the site. It locates the XSLT template, the temporary certificate
        /// folder and the simulated response files, so it must point at the folder that contains
        /// Recursos, TmpCFDI and Test.
        /// </summary>
        private string ServerPath = string.Empty;
        /// <summary>
        /// Invoice currently being handled. In single-invoice mode the caller sets it. In relation
        /// mode FillInvoiceIA and FillInvoiceNoIA overwrite it with each invoice they read, so
        /// after their loop it holds the last one. Fill_Mercancias, Fill_Comprobante and the
        /// single-invoice update and record-keeping paths read it.
        /// </summary>
        public int idFactura = -1;
        public int idCustomBroker = -1;
        /// <summary>
        /// FIEL used for signing. A value of -1 sends CreateFirmaElectronica straight to the
        /// company key. getInformation sets it only after the FIEL has been validated.
        /// </summary>
        public int IdFiel = -1;
        /// <summary>
        /// Fixed by the constructor from the figure type. It decides which invoice events are
        /// raised and, in automotive relations, whether the shared supplier is the issuer. It can
        /// differ from comprobante.tipoOperacion, which the builders take from the invoice's Compra
        /// flag.
        /// </summary>
        public readonly string tipoOperacion = string.Empty;
        /// <summary>
        /// Operation-type codes written into comprobante.tipoOperacion and compared against
        /// tipoOperacion.
        /// </summary>
        const string TOCE_IMP = "TOCE.IMP";
        const string TOCE_EXP = "TOCE.EXP";
        /// <summary>
        /// Email of the logged-in user. The constructor requires it, and every comprobante copies
        /// it. The builders reject it when it is longer than 70 characters.
        /// </summary>
        private string correoElectronico = string.Empty;
        /// <summary>
        /// Supplier of the first invoice in an automotive relation, where -1 means not chosen yet.
        /// FillInvoiceIA sets it and rejects later invoices from another supplier.
        /// Fill_ComprobanteIA resets it on a mismatch and after filling an import issuer.
        /// </summary>
        private int idProveedorIA = -1;
        /// <summary>
        /// Last signature produced by Fill_RecibirCove. After a successful reception it is saved as
        /// the invoice seal by RecibirCoveServicio and UpdateRelatedInvoices, and as the detail
        /// seal by UpdateRelatedInvoiceDetails.
        /// </summary>
        private string Firma;

        #region valores opcionales
        public string patente = string.Empty;
        /// <summary>
        /// When MultipleInvoice is set, true chooses the automotive (IA) relation service over the
        /// non-automotive one. getInformation overwrites it from the FIEL, so a value set before
        /// that call is lost.
        /// </summary>
        public bool AutomotiveIndustry;
        public bool RequestCoveByDetail = false;
        /// <summary>
        /// Rows selected by the caller. Builders and record keepers filter it by Accion:
        /// RequerirCove normally and Adenda when IsAdenda is true. Using the same filter in every
        /// method keeps each row's index equal to the index of its invoice in the sent comprobante.
        /// </summary>
        public List<InvoiceRowForCove> lstInvoiceRowForCove = new List<InvoiceRowForCove>();
        #endregion
        #endregion

        #region Propiedades adicionales
        bool multipleInvoice = false;
        /// <summary>
        /// True sends a relation (one comprobante listing several invoices); false sends one
        /// Comprobante for idFactura. Almost every method branches on it, so it must not change
        /// between building and recording a request.
        /// </summary>
        public bool MultipleInvoice
        {
            get { return multipleInvoice; }
            set { multipleInvoice = value; }
        }

        bool isAdenda = false;
        /// <summary>
        /// When true, the request amends an existing COVE. Rows with Accion Adenda are used, and
        /// all of them must share one stored eDocument and one relation number.
        /// </summary>
        public bool IsAdenda
        {
            get { return isAdenda; }
            set { isAdenda = value; }
        }

        string RFCConsulta = null;
        /// <summary>
        /// Pipe-separated list of query RFCs. The builders split it on '|' into rfcConsulta, and
        /// RecordKeepingCOVEDetail joins the array back with '|'.
        /// </summary>
        public string RFC_CONSULTA
        {
            get { return RFCConsulta; }
            set { RFCConsulta = value; }
        }

        string NombreRFCConsulta;
        /// <summary>
        /// Name stored as RazonSocialRFC in the COVE detail record, read through GetNameRFC.
        /// </summary>
        public string NOMBRE_RFC_CONSULTA
        {
            get { return NombreRFCConsulta; }
            set { NombreRFCConsulta = value; }
        }

        private int idPatenteAgenteAduanal = -1;
	    /// <summary>
	    /// Id of the customs-agent patent whose number Fill_PatenteAduanal sends. It stays -1 until
	    /// the caller sets it.
	    /// </summary>
	    public int IDPATENTE_AGENTE_ADUANAL
	    {
		    get { return idPatenteAgenteAduanal;}
		    set { idPatenteAgenteAduanal = value;}
	    }
        
        
        #endregion

        /// <summary>
        /// One invoice, or invoice detail, chosen for a request, with the action to take and the
        /// ids needed to sign it. The ids and flags are readonly; only the requested flag, the
        /// operation number, the entity patent and the RFC name can change after construction.
        /// </summary>
        public class InvoiceRowForCove
        {
            /// <summary>
            /// Operation number tied to the row. It starts as the constructor argument and is
            /// replaced through SetRequestCOVE once the service answers.
            /// </summary>
            protected int requestCOVE;
            public readonly int IdFactura, IdDetalleFactura, IdPatente, IdFiel, IdCompany;
            public readonly bool Subdivided, RequestNewCove;
            protected bool requestedCove;
            /// <summary>
            /// Left writable, unlike the readonly ids above, so the caller can adjust it after
            /// building the row.
            /// </summary>
            public int IdPatenteEntidad;
            public string NombreRFC;
            public readonly EnumAccion Accion;
            /// <summary>
            /// RequerirCove rows go into a new request and Adenda rows into an amendment. The
            /// filters in this class never pick RespuestaCove rows.
            /// </summary>
            public enum EnumAccion
            {
                RequerirCove,
                RespuestaCove,
                Adenda
            }
            /// <summary>
            /// False from construction until SetRequestedCove runs, which
            /// UpdateRelatedInvoiceDetails calls after saving the detail.
            /// </summary>
            public bool RequestedCove { get { return requestedCove; } }
            public int RequestCOVE { get { return requestCOVE; } }
            /// <summary>
            /// Copies every argument as given; the requested flag starts false whatever the
            /// arguments are.
            /// </summary>
            public InvoiceRowForCove(int RequestCOVE, int IdFactura, int IdDetalleFactura, bool RequestNewCove, bool Subdivided, int IdPatente, int IdFiel, int IdCompany, EnumAccion Accion, int idPatenteEntidad, string nombreRFC)
            {
                requestCOVE = RequestCOVE;
                this.IdFactura = IdFactura;
                this.IdDetalleFactura = IdDetalleFactura;
                this.Subdivided = Subdivided;
                this.IdPatente = IdPatente;
                this.IdFiel = IdFiel;
                this.IdCompany = IdCompany;
                this.Accion = Accion;
                this.requestedCove = false;
                this.RequestNewCove = RequestNewCove;
                this.IdPatenteEntidad = idPatenteEntidad;
                this.NombreRFC = nombreRFC;
            }
            public void SetRequestedCove()
            {
                requestedCove = true;
            }
            /// <summary>
            /// Replaces the operation number given at construction with the one the service
            /// returned.
            /// </summary>
            public void SetRequestCOVE(int NewRequestCOVE)
            {
                requestCOVE = NewRequestCOVE;
            }
        }

        

        /// <summary>
        /// The numeric values match the figure numbers the constructor receives. Unknow is only the
        /// starting value before parsing.
        /// </summary>
        private enum TipoFigura
        {
            Unknow = -1,
            Exportacion = 4,
            Importacion = 5
        }

        /// <summary>
        /// Constructor, obtiene datos a utilizar en SAT
        /// </summary>
        /// <param name="paramServerPath">Ruta física del servidor</param>
        /// <param name="paramtipoFigura">Tipo de figura: 4=Exportador, 5=Importador</param>
        public EnvelopeCOVEBLL(string paramServerPath, int paramtipoFigura)
        {
            // The class can only be built inside a web request. If the session has no objLoginInfo
            // entry, li is null and the later li.Login read throws.
            li = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];

            // Kept for the file paths built later: the template, the temporary certificate folder
            // and the simulation files.
            ServerPath = paramServerPath;

            TipoFigura tf = TipoFigura.Unknow;
            // The number is turned into text so TryParse can match the enum's numeric values.
            // Figure 5 maps to TOCE.IMP and figure 4 maps to TOCE.EXP.
            if (Enum.TryParse<TipoFigura>(paramtipoFigura.ToString(), out tf))
            {
                if (tf == TipoFigura.Importacion)
                {
                    this.tipoOperacion = EnvelopeCOVEBLL.TOCE_IMP;
                }
                else if (tf == TipoFigura.Exportacion)
                {
                    this.tipoOperacion = EnvelopeCOVEBLL.TOCE_EXP;
                }
            }
            else
            {
                throw new Exception("Only allow the following values \u200B\u200Bfor Figure Type(tipofigura): 4=Exportador or 5=Importador");
            }

            // The user's email is mandatory for the COVE. If the login matches no user, the
            // constructor stops here before any key is loaded; if several users match, the first
            // one's email is used.
            UserBLL objUserBLL = new UserBLL(li);
            UserFinder objUserFinder = new UserFinder();
            objUserFinder.Login = li.Login;
            IList<User> lsUsers = objUserBLL.SelectByLogin(objUserFinder);
            if (lsUsers.Count > 0)
                this.correoElectronico = lsUsers[0].Email;
            else
                throw new Exception(Errors.NeedSpecifyEmail);

            // The company key is looked up by the session company id.
            CompanyKeyFinder objFinderKey = new CompanyKeyFinder();
            CompanyKeyDAL objDALKey = new CompanyKeyDAL();


            objFinderKey.IdCompany = li.IdCompany;
            // Exactly one key row must exist. Zero rows and more than one row both end in the
            // 'settings not available' error.
            IList<CompanyKey> lKeys = objDALKey.SelectAllCompanyKey(objFinderKey);
            if (lKeys.Count == 1)
            {
                companyKey = lKeys[0];
            }
            else
                throw new Exception(global::Resources.SupplyTrack.SATSettings + " " + global::Resources.SupplyTrack.NotAvailable);
        }
        #region Metodos para Rellenar COVE

        /// <summary>
        /// Builds the WS-Security UsernameToken, with the FIEL RFC as user and the FIEL web-service
        /// password. SoapRecibirCoveServicio later checks that this password is present and marks
        /// it as plain text.
        /// </summary>
        private contentHeader Fill_Header()
        {
            contentHeader objHeader = new contentHeader();

            // The header objects are created fresh each time, so the request and the answer query
            // each carry their own token.
            objHeader.Security = new contentSecurity();
            objHeader.Security.UsernameToken = new contentUsernameToken();
            objHeader.Security.UsernameToken.Username = _FIEL.RFC;
            objHeader.Security.UsernameToken.Password = _FIEL.PasswordWS;

            return objHeader;
        }

        /// <summary>
        /// Builds the factura block of a single-invoice request. The origin-certificate flag and
        /// the authorized exporter number come from the stored invoice. The subdivision flag comes
        /// from the first row in lstInvoiceRowForCove with the same invoice id, and stays 0 when no
        /// row matches.
        /// </summary>
        private FacturaCove Fill_FacturaCove(int IdFactura)
        {
            FacturaCove objFacturaCove = new FacturaCove();

            FacturaBLL objFacturaBLL = new FacturaBLL(li);


            // The service expects 1 or 0 rather than a boolean, so the flag is converted here.
            bool IsCertificadoOrigen = objFacturaBLL.GetFungeCertificadoOrigen(idFactura);
            if (IsCertificadoOrigen)
                objFacturaCove.certificadoOrigen = 1;
            else
                objFacturaCove.certificadoOrigen = 0;

            // The authorized exporter number is sent exactly as FacturaBLL returns it.
            objFacturaCove.numeroExportadorAutorizado = objFacturaBLL.GetNumeroExportadorAutorizado(idFactura);

            //para la subdivisión 1 es Si
            //para la subdivisión 0 es No
            objFacturaCove.subdivision = 0;

            // Only the first matching row counts; because of the break, later rows for the same
            // invoice, such as one per detail, are ignored.
            foreach (InvoiceRowForCove itemInvoiceSelected in lstInvoiceRowForCove)
            {
                if (itemInvoiceSelected.IdFactura == IdFactura)
                {
                    objFacturaCove.subdivision = itemInvoiceSelected.Subdivided ? 1 : 0;
                    break;
                }
            }

            return objFacturaCove;
        }

        /// <summary>
        /// Builds one invoice entry of a non-automotive relation, including its own issuer and
        /// receiver. It returns null when the invoice cannot be read, and Fill_ComprobanteNoIA
        /// turns that null into an error naming the invoice id.
        /// </summary>
        private FacturaCoveNoIA FillInvoiceNoIA(InvoiceRowForCove itemInvoiceForCove)
        {
            FacturaCoveNoIA objInvoiceNoIA = null;

            FacturaBLL objFacturaBLL = new FacturaBLL(li);


            // The invoice is reread by id, so the row only supplies the id and the subdivision
            // flag.
            Factura objFactura = objFacturaBLL.Select(itemInvoiceForCove.IdFactura);
            if (objFactura == null)
            {
                return null;
            }

            //EnvelopeCOVEBLL.idFactura es una variable de la clase en uso, y se le asigna el valor de idFactura actual a revisar en COVE, para que pueda accederse desde fuera de la clase.
            idFactura = objFactura.IdFactura;
            //CREACION DEL OBJETO PARA FacturaCoveNoIA
            objInvoiceNoIA = new FacturaCoveNoIA();
            // idFactura must hold this invoice before Fill_Mercancias runs, because that method
            // reads the field rather than taking an invoice id. The currency id and factor still
            // come from this invoice.
            objInvoiceNoIA.Mercancias = Fill_Mercancias(objFactura.IdMoneda, objFactura.FactorMoneda);


            // For a purchase the supplier issues and the company receives. For a sale the company
            // issues and the client receives.
            if (objFactura.Compra)
            {
                objInvoiceNoIA.Emisor = Fill_Emisor(objFactura.IdProveedor, idFactura);
                objInvoiceNoIA.Destinatario = Fill_Destinatario(objFactura.IdCompania, idFactura);
            }
            else
            {
                objInvoiceNoIA.Emisor = Fill_Emisor(objFactura.IdCompania, idFactura);
                objInvoiceNoIA.Destinatario = Fill_Destinatario(objFactura.IdCliente, idFactura);
            }



            // Same 1/0 origin-certificate conversion as the single-invoice factura block.
            bool IsCertificadoOrigen = objFacturaBLL.GetFungeCertificadoOrigen(idFactura);
            if (IsCertificadoOrigen)
                objInvoiceNoIA.certificadoOrigen = 1;
            else
                objInvoiceNoIA.certificadoOrigen = 0;

            objInvoiceNoIA.NumeroFactura = objFactura.NumeroFactura;

            //para la subdivisión 1 es Si
            //para la subdivisión 0 es No
            if (itemInvoiceForCove.Subdivided)
                objInvoiceNoIA.subdivision = 1;
            else
                objInvoiceNoIA.subdivision = 0;

            return objInvoiceNoIA;
        }

        /// <summary>
        /// Builds one invoice entry of an automotive relation. Unlike the non-automotive entry it
        /// has no issuer or receiver of its own, because Fill_ComprobanteIA sets those once for the
        /// whole relation; for that reason all invoices must share one supplier.
        /// </summary>
        private FacturaCoveIA FillInvoiceIA(InvoiceRowForCove itemInvoiceForCove)
        {
            FacturaCoveIA objInvoiceIA = null;

            FacturaBLL objFacturaBLL = new FacturaBLL(li);

            // A null result from the read returns null, and the caller reports it as a supplier
            // mismatch.
            Factura objFactura = objFacturaBLL.Select(itemInvoiceForCove.IdFactura);
            if (objFactura == null)
            {
                return null;
            }

            //EnvelopeCOVEBLL.idFactura es una variable de la clase en uso, y se le asigna el valor de idFactura actual a revisar en COVE, para que pueda accederse desde fuera de la clase.
            idFactura = objFactura.IdFactura;
            //CREACION DEL OBJETO PARA FacturaCoveIA
            objInvoiceIA = new FacturaCoveIA();
            // Set after idFactura for the same reason as in FillInvoiceNoIA: Fill_Mercancias reads
            // the field.
            objInvoiceIA.Mercancias = Fill_Mercancias(objFactura.IdMoneda, objFactura.FactorMoneda);

            bool IsCertificadoOrigen = objFacturaBLL.GetFungeCertificadoOrigen(idFactura);
            if (IsCertificadoOrigen)
                objInvoiceIA.certificadoOrigen = 1;
            else
                objInvoiceIA.certificadoOrigen = 0;

            objInvoiceIA.NumeroFactura = objFactura.NumeroFactura;

            //para la subdivisión 1 es Si
            //para la subdivisión 0 es No
            if (itemInvoiceForCove.Subdivided)
                objInvoiceIA.subdivision = 1;
            else
                objInvoiceIA.subdivision = 0;

            // The first invoice fixes idProveedorIA, and a later invoice from another supplier
            // makes this method return null. Example: suppliers 7, 7 and 9 give an entry, an entry
            // and then null, which raises the caller's 'not all from the same supplier' error.
            if (AutomotiveIndustry)
            {
                idProveedorIA = idProveedorIA == -1 ? objFactura.IdProveedor : idProveedorIA;
                objInvoiceIA = idProveedorIA == objFactura.IdProveedor ? objInvoiceIA : null;
            }

            return objInvoiceIA;
        }

        /// <summary>
        /// Returns a one-element array whose element is the number of the first PatentXEntity found
        /// for IDPATENTE_AGENTE_ADUANAL. The element stays null when the header has no invoices for
        /// actions or no patent matches, but the array itself is never null.
        /// </summary>
        private string[] Fill_PatenteAduanal(Pag_AsignarAgenteAduanal.HeaderInvoiceForCove objHeaderInvoiceForCove)
        {
            string[] Patente = null;
            Patente = new string[1];
            if (objHeaderInvoiceForCove.lstInvoiceForActions.Count > 0)
            {
                PatentXEntityFinder objFinder = new PatentXEntityFinder();
                PatentXEntityBLL objBLL = new PatentXEntityBLL(li);
                objFinder.IdPatent = IDPATENTE_AGENTE_ADUANAL;
                // The patent is looked up by the id stored on this object, not by anything in the
                // header. Only the first match is used.
                IList<PatentXEntity> Patents = objBLL.Select(objFinder);

                if (Patents.Count > 0)
                    Patente[0] = Patents[0].Number;               
            }
            return Patente;
        }

        /// <summary>
        /// Splits the FIEL RFC on commas. It returns null when getInformation has not loaded a
        /// FIEL.
        /// </summary>
        private string[] Fill_RFCConsulta()
        {
            string[] RFConsulta = null;
            if (_FIEL != null)
            {
                RFConsulta = _FIEL.RFC.Split(',');
            }
            return RFConsulta;
        }

        /// <summary>
        /// Turns raw address parts into a Domicilio, cleaning each text with
        /// ClassTools.RemoveSpecialCharacters. For municipio and entidadFederativa the free-text
        /// city and state win, and a catalog lookup by id happens only when the text is empty and
        /// the id is positive, so callers pass -1 or 0 to turn a lookup off. Parts whose cleaned
        /// value is empty are left unset rather than set to empty text.
        /// </summary>
        private Domicilio Fill_Domicilio(string paramCalle, string paramNumInt, string paramNumExt, string paramColonia, string paramPais, int IdCiudad, int IdEstado, string CP, string Ciudad, string Estado)
        {
            Domicilio objDomicilio = new Domicilio();

            // An empty or null street leaves calle unset. Otherwise the street is trimmed, and
            // cleaned only when something remains.
            if (!string.IsNullOrEmpty(paramCalle))
            {
                if (paramCalle.Length > 100)
                    objDomicilio.calle = paramCalle.Substring(0, 99);
                else
                    objDomicilio.calle = paramCalle.Trim();

                if (!string.IsNullOrEmpty(objDomicilio.calle))
                {
                    objDomicilio.calle = ClassTools.RemoveSpecialCharacters(objDomicilio.calle, false);
                }
            }

            // The number is tested after cleaning and stored only when something remains, so a
            // value that cleans down to nothing is dropped instead of being sent empty.
            if (!string.IsNullOrEmpty(ClassTools.RemoveSpecialCharacters(paramNumInt, true)))
            {
                objDomicilio.numeroInterior = ClassTools.RemoveSpecialCharacters(paramNumInt.Trim(), false);
            }

            if (!string.IsNullOrEmpty(ClassTools.RemoveSpecialCharacters(paramNumExt, true)))
            {
                objDomicilio.numeroExterior = ClassTools.RemoveSpecialCharacters(paramNumExt.Trim(), false);
            }

            // Colonia uses IsNullOrWhiteSpace, so a value that cleans down to spaces only is
            // dropped as well.
            if (!string.IsNullOrWhiteSpace(ClassTools.RemoveSpecialCharacters(paramColonia, true)))
            {
                objDomicilio.colonia = ClassTools.RemoveSpecialCharacters(paramColonia.Trim(), false);
            }


            // pais is always set and is trimmed before any check, so callers must pass a non-null
            // country code; every caller passes the country catalog's StringVar2.
            objDomicilio.pais = paramPais.Trim();
            if (!string.IsNullOrEmpty(objDomicilio.pais))
            {
                objDomicilio.pais = ClassTools.RemoveSpecialCharacters(objDomicilio.pais, false);
            }

            // One catalog reader serves both the city and the state lookups below.
            CatalogoBLL objCatalogoBLL = new CatalogoBLL(li);
            Catalogo objCatalogo = new Catalogo();
            // City text wins over the catalog id. With neither text nor a positive id, municipio
            // stays unset.
            if (!string.IsNullOrEmpty(Ciudad))
            {
                objDomicilio.municipio = ClassTools.RemoveSpecialCharacters(Ciudad.Trim(), false);
            }
            else if (IdCiudad > 0)
            {
                // A positive city id takes the catalog entry's Name, then trims and cleans it when
                // it is not empty.
                objCatalogo = objCatalogoBLL.Select(IdCiudad);
                objDomicilio.municipio = objCatalogo.Name;

                if (!string.IsNullOrEmpty(objDomicilio.municipio))
                {
                    objDomicilio.municipio = ClassTools.RemoveSpecialCharacters(objDomicilio.municipio.Trim(), false);
                }
            }

            if (!string.IsNullOrEmpty(Estado))
            {
                objDomicilio.entidadFederativa = ClassTools.RemoveSpecialCharacters(Estado.Trim(), false);
            }
            else if (IdEstado > 0)
            {
                objCatalogo = objCatalogoBLL.Select(IdEstado);
                // The state catalog name is cut to its first 30 characters before cleaning, and
                // the result is trimmed afterwards. Example: a 35-character name keeps 30.
                if (objCatalogo.Nombre.ToString().Length > 30)
                {

                    objDomicilio.entidadFederativa = ClassTools.RemoveSpecialCharacters(objCatalogo.Nombre.ToString().Substring(0, 30), false);
                }
                else
                {



                    objDomicilio.entidadFederativa = ClassTools.RemoveSpecialCharacters(objCatalogo.Nombre, false);
                }

                objDomicilio.entidadFederativa = objDomicilio.entidadFederativa.Trim();

            }

            // The postal code is only trimmed, not cleaned.
            if (!string.IsNullOrEmpty(CP))
            {
                objDomicilio.codigoPostal = CP.Trim();
            }

            return objDomicilio;
        }

        /// <summary>
        /// Fills the issuer from the invoice's FacturaCongelado record when one exists, and
        /// otherwise from the entity record and its address. The identifier type depends on whether
        /// the country catalog name reads México, and the country code sent is the catalog's
        /// StringVar2. If the country lookup finds nothing, the issuer is returned with no
        /// identifier, name or address.
        /// </summary>
        private Emisor Fill_Emisor(int paramIdEmisor, int idFactura)
        {
            FacturaBLL objFacturaBLL = new FacturaBLL(li);
            // The FacturaCongelado record is read by invoice id, and whether it exists decides
            // which of the two branches below runs.
            SupplyTrack.Objects.Factura objFactConge = objFacturaBLL.FacturaCongelado(idFactura);

            Emisor objEmisor = new Emisor();

            EntidadBLL objEntidadBLL = new EntidadBLL(li);
            EntidadFinder objEntidadFinder = new EntidadFinder();
            objEntidadFinder.IdEntidad = paramIdEmisor;
            IList<Entidad> lEntidad = objEntidadBLL.Select(objEntidadFinder);

            // When FacturaCongelado returns a record, its Emisor fields are used and the entity
            // list is not consulted.
            if (objFactConge != null)
            {
                CatalogoBLL objCatalogoBLL = new CatalogoBLL(li);
                Catalogo objCatalogoFinder = new Catalogo();
                // A null country id is sent to the catalog query as -1.
                objCatalogoFinder.IdCatalogo = objFactConge.EmisorIdPais == null ? -1 : (int)objFactConge.EmisorIdPais;
                IList<Catalogo> lPaisEntidad = objCatalogoBLL.SelectCatalogoAll(objCatalogoFinder);

                if (lPaisEntidad.Count > 0)
                {
                    //México = 'RFC'
                    //Otros Paises = 'TAXID'

                    if (lPaisEntidad[0].Nombre.ToUpper() == "MÉXICO" || lPaisEntidad[0].Nombre.ToUpper() == "MEXICO")
                        objEmisor.tipoIdentificador = 1;
                    else
                        objEmisor.tipoIdentificador = 0;

                    // The identification is the stored tax id, whatever the identifier type.
                    objEmisor.identificacion = objFactConge.EmisorTaxId;

                    string paramCalle = null;
                    string paramNumInt = null;
                    string paramNumExt = null;
                    string paramColonia = null;
                    // Null parts become empty strings and the others are trimmed, so
                    // Fill_Domicilio never receives null for these four parts from this branch.
                    paramCalle = objFactConge.EmisorStreet == null ? "" : objFactConge.EmisorStreet.Trim();
                    paramNumInt = objFactConge.EmisorIntNumber == null ? "" : objFactConge.EmisorIntNumber.Trim();
                    paramNumExt = objFactConge.EmisorExtNumber == null ? "" : objFactConge.EmisorExtNumber.Trim();
                    paramColonia = objFactConge.EmisorNeighborhood == null ? "" : objFactConge.EmisorNeighborhood.Trim();
                    objEmisor.nombre = objFactConge.EmisorRazonSocial == null ? "" : objFactConge.EmisorRazonSocial.Trim();

                    // The name is cleaned only when something remains after trimming.
                    if (!string.IsNullOrEmpty(objEmisor.nombre))
                    {
                        objEmisor.nombre = ClassTools.RemoveSpecialCharacters(objEmisor.nombre, false);
                    }

                    // For purchases the SentCity and SentState flags decide which catalog ids
                    // reach Fill_Domicilio. An id whose flag is off is nulled here and so passed
                    // as -1, which turns off the lookup for that part while the free-text city and
                    // state are still passed. Example: SentCity true and SentState false nulls
                    // EmisorIdEstado, so only the city can still be looked up by id.
                    if (objFactConge.Compra)
                    {
                        if (objFactConge.SentCity && objFactConge.SentState)
                            objEmisor.domicilio = Fill_Domicilio(paramCalle, paramNumInt, paramNumExt, paramColonia, lPaisEntidad[0].StringVar2,
                                objFactConge.EmisorIdCiudad == null ? -1 : (int)objFactConge.EmisorIdCiudad,
                                    objFactConge.EmisorIdEstado == null ? -1 : (int)objFactConge.EmisorIdEstado, objFactConge.EmisorCodigoPostal,
                                        objFactConge.EmisorCiudad, objFactConge.EmisorEstado);
                        else if (!objFactConge.SentCity && !objFactConge.SentState)
                        {
                            objFactConge.EmisorIdEstado = null;
                            objFactConge.EmisorIdCiudad = null;
                            objEmisor.domicilio = Fill_Domicilio(paramCalle, paramNumInt, paramNumExt, paramColonia, lPaisEntidad[0].StringVar2,
                                objFactConge.EmisorIdCiudad == null ? -1 : (int)objFactConge.EmisorIdCiudad,
                                    objFactConge.EmisorIdEstado == null ? -1 : (int)objFactConge.EmisorIdEstado, objFactConge.EmisorCodigoPostal,
                                        objFactConge.EmisorCiudad, objFactConge.EmisorEstado);
                        }
                        else if (!objFactConge.SentCity)
                        {
                            objFactConge.EmisorIdCiudad = null;
                            objEmisor.domicilio = Fill_Domicilio(paramCalle, paramNumInt, paramNumExt, paramColonia, lPaisEntidad[0].StringVar2,
                                objFactConge.EmisorIdCiudad == null ? -1 : (int)objFactConge.EmisorIdCiudad,
                                    objFactConge.EmisorIdEstado == null ? -1 : (int)objFactConge.EmisorIdEstado, objFactConge.EmisorCodigoPostal,
                                        objFactConge.EmisorCiudad, objFactConge.EmisorEstado);
                        }
                        else
                        {
                            objFactConge.EmisorIdEstado = null;

                            objEmisor.domicilio = Fill_Domicilio(paramCalle, paramNumInt, paramNumExt, paramColonia, lPaisEntidad[0].StringVar2,
                                objFactConge.EmisorIdCiudad == null ? -1 : (int)objFactConge.EmisorIdCiudad,
                                    objFactConge.EmisorIdEstado == null ? -1 : (int)objFactConge.EmisorIdEstado, objFactConge.EmisorCodigoPostal,
                                        objFactConge.EmisorCiudad, objFactConge.EmisorEstado);
                        }
                    }
                    else
                    {
                        // Sales invoices pass both catalog ids unchanged, whatever the flags say.
                        objEmisor.domicilio = Fill_Domicilio(paramCalle, paramNumInt, paramNumExt, paramColonia, lPaisEntidad[0].StringVar2,
                                objFactConge.EmisorIdCiudad == null ? -1 : (int)objFactConge.EmisorIdCiudad,
                                    objFactConge.EmisorIdEstado == null ? -1 : (int)objFactConge.EmisorIdEstado, objFactConge.EmisorCodigoPostal,
                                        objFactConge.EmisorCiudad, objFactConge.EmisorEstado);
                    }
                }
            }
            else if (lEntidad.Count > 0)
            {
                CatalogoBLL objCatalogoBLL = new CatalogoBLL(li);
                Catalogo objCatalogoFinder = new Catalogo();
                // Without a FacturaCongelado record, the country comes from the entity's IdPais.
                objCatalogoFinder.IdCatalogo = lEntidad[0].IdPais;
                IList<Catalogo> lPaisEntidad = objCatalogoBLL.SelectCatalogoAll(objCatalogoFinder);

                if (lPaisEntidad.Count > 0)
                {
                    //México = 'RFC'
                    //Otros Paises = 'TAXID'
                    if (lPaisEntidad[0].Nombre.ToUpper() == "MÉXICO" || lPaisEntidad[0].Nombre.ToUpper() == "MEXICO")
                        objEmisor.tipoIdentificador = 1;
                    else
                        objEmisor.tipoIdentificador = 0;

                    // The entity's RFC field is sent as the identification for every country.
                    objEmisor.identificacion = lEntidad[0].RFC;

                    AddressBLL objAddressBLL = new AddressBLL(li);
                    Address objAddress = new Address();

                    string paramCalle = null;
                    string paramNumInt = null;
                    string paramNumExt = null;
                    string paramColonia = null;
                    // The address is looked up by entity id. When no address row exists, only the
                    // entity's Dir1 is used as the street, and the numbers and colonia stay null.
                    objAddress = objAddressBLL.selectAddres(new Address() { IdEntity = lEntidad[0].IdEntidad });
                    if (objAddress != null)
                    {
                        paramCalle = objAddress.Street == null ? "" : objAddress.Street.Trim();
                        paramNumInt = objAddress.IntNumber == null ? "" : objAddress.IntNumber.Trim();
                        paramNumExt = objAddress.ExtNumber == null ? "" : objAddress.ExtNumber.Trim();
                        paramColonia = objAddress.Neighborhood == null ? "" : objAddress.Neighborhood.Trim();
                    }
                    else
                    {
                        paramCalle = lEntidad[0].Dir1 == null ? "" : lEntidad[0].Dir1.Trim();
                    }
                    // A null company name becomes an empty string and is not cleaned.
                    objEmisor.nombre = lEntidad[0].RazonSocial == null ? "" : lEntidad[0].RazonSocial.Trim();
                    if (!string.IsNullOrEmpty(objEmisor.nombre))
                    {
                        objEmisor.nombre = ClassTools.RemoveSpecialCharacters(objEmisor.nombre, false);
                    }
                    if (objFactConge.Compra)
                    {
                        if (objFactConge.SentCity && objFactConge.SentState)
                            objEmisor.domicilio = Fill_Domicilio(paramCalle, paramNumInt, paramNumExt, paramColonia, lPaisEntidad[0].StringVar2, objFactConge.EmisorIdCiudad == null ? -1 : (int)objFactConge.EmisorIdCiudad, objFactConge.EmisorIdEstado == null ? -1 : (int)objFactConge.EmisorIdEstado, objFactConge.EmisorCodigoPostal, objFactConge.EmisorCiudad, objFactConge.EmisorEstado);
                        else if (!objFactConge.SentCity && !objFactConge.SentState)
                        {
                            objFactConge.EmisorIdEstado = null;
                            objFactConge.EmisorIdCiudad = null;
                            objEmisor.domicilio = Fill_Domicilio(paramCalle, paramNumInt, paramNumExt, paramColonia, lPaisEntidad[0].StringVar2, 0, 0, objFactConge.EmisorCodigoPostal, objFactConge.EmisorCiudad, objFactConge.EmisorEstado);
                        }
                        else if (!objFactConge.SentCity)
                        {
                            objFactConge.EmisorIdCiudad = null;
                            objEmisor.domicilio = Fill_Domicilio(paramCalle, paramNumInt, paramNumExt, paramColonia, lPaisEntidad[0].StringVar2, 0, objFactConge.EmisorIdEstado == null ? -1 : (int)objFactConge.EmisorIdEstado, objFactConge.EmisorCodigoPostal, objFactConge.EmisorEstado, objFactConge.EmisorCiudad);
                        }
                        else
                        {
                            objEmisor.domicilio = Fill_Domicilio(paramCalle, paramNumInt, paramNumExt, paramColonia, lPaisEntidad[0].StringVar2, lEntidad[0].IdCiudad, 0, lEntidad[0].CP, lEntidad[0].Ciudad, lEntidad[0].Estado);
                        }
                    }
                }
            }

            return objEmisor;
        }

        //fill for deliver to
        private Destinatario Fill_DestinatarioByUbicaciones(int paramIdDestinatario, int idFactura)
        {
            // Fills the receiver from the invoice's deliver-to location. It uses the DeliverTo
            // fields of the FacturaCongelado record when one exists, and otherwise the location
            // entity found by SelectByIdUbicacion with its address looked up by location id.
            // Unlike in Fill_Destinatario, the stored values are passed to Fill_Domicilio without
            // trimming or null replacement.
            FacturaBLL objFacturaBLL = new FacturaBLL(li);
            SupplyTrack.Objects.Factura objFactConge = objFacturaBLL.FacturaCongelado(idFactura);

            Destinatario objDestinatario = new Destinatario();

            EntidadBLL objEntidadBLL = new EntidadBLL(li);
            EntidadFinder objEntidadFinder = new EntidadFinder();
            objEntidadFinder.IdEntidad = paramIdDestinatario;
            // The entity is found through the location lookup, so paramIdDestinatario is a
            // location id here.
            IList<Entidad> lEntidad = objEntidadBLL.SelectByIdUbicacion(objEntidadFinder);

            if (objFactConge != null)
            {
                CatalogoBLL objCatalogoBLL = new CatalogoBLL(li);
                Catalogo objCatalogoFinder = new Catalogo();
                // A null DeliverTo country id is sent to the catalog query as -1.
                objCatalogoFinder.IdCatalogo = objFactConge.DeliverToIdPais == null ? -1 : (int)objFactConge.DeliverToIdPais;
                IList<Catalogo> lPaisEntidad = objCatalogoBLL.SelectCatalogoAll(objCatalogoFinder);

                if (lPaisEntidad.Count > 0)
                {
                    //México = 'RFC'
                    //Otros Paises = 'TAXID'
                    if (lPaisEntidad[0].Nombre.ToUpper() == "MÉXICO" || lPaisEntidad[0].Nombre.ToUpper() == "MEXICO")
                        objDestinatario.tipoIdentificador = 1;
                    else
                        objDestinatario.tipoIdentificador = 0;

                    // The identification is the deliver-to tax id taken from the FacturaCongelado
                    // record.
                    objDestinatario.identificacion = objFactConge.DeliverToTaxId;

                    string paramCalle = null;
                    string paramNumInt = null;
                    string paramNumExt = null;
                    string paramColonia = null;

                    // These parts are copied as stored; Fill_Domicilio does the trimming and
                    // cleaning.
                    paramCalle = objFactConge.DeliverToStreet;
                    paramNumInt = objFactConge.DeliverToIntNumber;
                    paramNumExt = objFactConge.DeliverToExtNumber;
                    paramColonia = objFactConge.DeliverToNeighborhood;



                    objDestinatario.nombre = objFactConge.DeliverToRazonSocial;

                    if (!string.IsNullOrEmpty(objDestinatario.nombre))
                    {
                        objDestinatario.nombre = ClassTools.RemoveSpecialCharacters(objDestinatario.nombre, false);
                    }

                    // Purchases use SentCity and SentState, and sales use SentCity2 and
                    // SentState2, with the same rule: an id whose flag is off is nulled and so
                    // reaches Fill_Domicilio as -1, which turns off its catalog lookup.
                    if (objFactConge.Compra)
                    {
                        if (objFactConge.SentCity && objFactConge.SentState)
                            objDestinatario.domicilio = Fill_Domicilio(paramCalle, paramNumInt, paramNumExt, paramColonia, lPaisEntidad[0].StringVar2,
                                objFactConge.DeliverToIdCiudad == null ? -1 : (int)objFactConge.DeliverToIdCiudad,
                                    objFactConge.DeliverToIdEstado == null ? -1 : (int)objFactConge.DeliverToIdEstado, objFactConge.DeliverToCodigoPostal,
                                        objFactConge.DeliverToCiudad, objFactConge.DeliverToEstado);
                        else if (!objFactConge.SentCity && !objFactConge.SentState)
                        {
                            objFactConge.DeliverToIdEstado = null;
                            objFactConge.DeliverToIdCiudad = null;
                            objDestinatario.domicilio = Fill_Domicilio(paramCalle, paramNumInt, paramNumExt, paramColonia, lPaisEntidad[0].StringVar2,
                                objFactConge.DeliverToIdCiudad == null ? -1 : (int)objFactConge.DeliverToIdCiudad,
                                    objFactConge.DeliverToIdEstado == null ? -1 : (int)objFactConge.DeliverToIdEstado, objFactConge.DeliverToCodigoPostal,
                                        objFactConge.DeliverToCiudad, objFactConge.DeliverToEstado);
                        }
                        else if (!objFactConge.SentCity)
                        {
                            objFactConge.DeliverToIdCiudad = null;
                            objDestinatario.domicilio = Fill_Domicilio(paramCalle, paramNumInt, paramNumExt, paramColonia, lPaisEntidad[0].StringVar2,
                                objFactConge.DeliverToIdCiudad == null ? -1 : (int)objFactConge.DeliverToIdCiudad,
                                    objFactConge.DeliverToIdEstado == null ? -1 : (int)objFactConge.DeliverToIdEstado, objFactConge.DeliverToCodigoPostal,
                                        objFactConge.DeliverToCiudad, objFactConge.DeliverToEstado);
                        }
                        else
                        {
                            objFactConge.DeliverToIdEstado = null;
                            objDestinatario.domicilio = Fill_Domicilio(paramCalle, paramNumInt, paramNumExt, paramColonia, lPaisEntidad[0].StringVar2,
                                objFactConge.DeliverToIdCiudad == null ? -1 : (int)objFactConge.DeliverToIdCiudad,
                                    objFactConge.DeliverToIdEstado == null ? -1 : (int)objFactConge.DeliverToIdEstado, objFactConge.DeliverToCodigoPostal,
                                        objFactConge.DeliverToCiudad, objFactConge.DeliverToEstado);
                        }
                    }
                    else
                    {
                        // Sales apply the second pair of flags to the deliver-to ids.
                        if (objFactConge.SentCity2 && objFactConge.SentState2)
                            objDestinatario.domicilio = Fill_Domicilio(paramCalle, paramNumInt, paramNumExt, paramColonia, lPaisEntidad[0].StringVar2,
                                objFactConge.DeliverToIdCiudad == null ? -1 : (int)objFactConge.DeliverToIdCiudad,
                                    objFactConge.DeliverToIdEstado == null ? -1 : (int)objFactConge.DeliverToIdEstado, objFactConge.DeliverToCodigoPostal,
                                        objFactConge.DeliverToCiudad, objFactConge.DeliverToEstado);
                        else if (!objFactConge.SentCity2 && !objFactConge.SentState2)
                        {
                            objFactConge.DeliverToIdCiudad = null;
                            objFactConge.DeliverToIdEstado = null;

                            objDestinatario.domicilio = Fill_Domicilio(paramCalle, paramNumInt, paramNumExt, paramColonia, lPaisEntidad[0].StringVar2,
                                objFactConge.DeliverToIdCiudad == null ? -1 : (int)objFactConge.DeliverToIdCiudad,
                                    objFactConge.DeliverToIdEstado == null ? -1 : (int)objFactConge.DeliverToIdEstado, objFactConge.DeliverToCodigoPostal,
                                        objFactConge.DeliverToCiudad, objFactConge.DeliverToEstado);
                        }
                        else if (!objFactConge.SentCity2)
                        {
                            objFactConge.DeliverToIdCiudad = null;
                            objDestinatario.domicilio = Fill_Domicilio(paramCalle, paramNumInt, paramNumExt, paramColonia, lPaisEntidad[0].StringVar2,
                                objFactConge.DeliverToIdCiudad == null ? -1 : (int)objFactConge.DeliverToIdCiudad,
                                    objFactConge.DeliverToIdEstado == null ? -1 : (int)objFactConge.DeliverToIdEstado, objFactConge.DeliverToCodigoPostal,
                                        objFactConge.DeliverToCiudad, objFactConge.DeliverToEstado);
                        }
                        else
                        {
                            objFactConge.DeliverToIdEstado = null;
                            objDestinatario.domicilio = Fill_Domicilio(paramCalle, paramNumInt, paramNumExt, paramColonia, lPaisEntidad[0].StringVar2,
                                objFactConge.DeliverToIdCiudad == null ? -1 : (int)objFactConge.DeliverToIdCiudad,
                                    objFactConge.DeliverToIdEstado == null ? -1 : (int)objFactConge.DeliverToIdEstado, objFactConge.DeliverToCodigoPostal,
                                        objFactConge.DeliverToCiudad, objFactConge.DeliverToEstado);
                        }
                    }
                }
            }
            else if (lEntidad.Count > 0)
            {
                CatalogoBLL objCatalogoBLL = new CatalogoBLL(li);
                Catalogo objCatalogoFinder = new Catalogo();
                // Without a FacturaCongelado record, the country comes from the location entity's
                // IdPais.
                objCatalogoFinder.IdCatalogo = lEntidad[0].IdPais;
                IList<Catalogo> lPaisEntidad = objCatalogoBLL.SelectCatalogoAll(objCatalogoFinder);

                if (lPaisEntidad.Count > 0)
                {
                    //México = 'RFC'
                    //Otros Paises = 'TAXID'
                    if (lPaisEntidad[0].Nombre.ToUpper() == "MÉXICO" || lPaisEntidad[0].Nombre.ToUpper() == "MEXICO")
                        objDestinatario.tipoIdentificador = 1;
                    else
                        objDestinatario.tipoIdentificador = 0;

                    // The location entity's RFC field is sent as the identification.
                    objDestinatario.identificacion = lEntidad[0].RFC;

                    AddressBLL objAddressBLL = new AddressBLL(li);
                    Address objAddress = new Address();

                    string paramCalle = null;
                    string paramNumInt = null;
                    string paramNumExt = null;
                    string paramColonia = null;
                    // Addresses here are keyed by IdLocation, matching the location lookup above.
                    objAddress = objAddressBLL.selectAddres(new Address() { IdLocation = lEntidad[0].IdEntidad });
                    if (objAddress != null)
                    {
                        paramCalle = objAddress.Street;
                        paramNumInt = objAddress.IntNumber;
                        paramNumExt = objAddress.ExtNumber;
                        paramColonia = objAddress.Neighborhood;
                    }
                    else
                    {
                        paramCalle = lEntidad[0].Dir1;
                    }
                    // The company name is copied as stored and cleaned only when it is not empty.
                    objDestinatario.nombre = lEntidad[0].RazonSocial;

                    if (!string.IsNullOrEmpty(objDestinatario.nombre))
                    {
                        objDestinatario.nombre = ClassTools.RemoveSpecialCharacters(objDestinatario.nombre, false);
                    }

                    if (objFactConge.Compra)
                    {
                        if (objFactConge.SentCity && objFactConge.SentState)
                            objDestinatario.domicilio = Fill_Domicilio(paramCalle, paramNumInt, paramNumExt, paramColonia, lPaisEntidad[0].StringVar2,
                                lEntidad[0].IdCiudad, lEntidad[0].IdEstado, lEntidad[0].CP, lEntidad[0].Ciudad, lEntidad[0].Estado);
                        else if (!objFactConge.SentCity && !objFactConge.SentState)
                        {
                            objDestinatario.domicilio = Fill_Domicilio(paramCalle, paramNumInt, paramNumExt, paramColonia, lPaisEntidad[0].StringVar2,
                                0, 0, lEntidad[0].CP, lEntidad[0].Ciudad, lEntidad[0].Estado);
                        }
                        else if (!objFactConge.SentCity)
                        {
                            objDestinatario.domicilio = Fill_Domicilio(paramCalle, paramNumInt, paramNumExt, paramColonia, lPaisEntidad[0].StringVar2,
                                0, lEntidad[0].IdEstado, lEntidad[0].CP, lEntidad[0].Ciudad, lEntidad[0].Estado);
                        }
                        else
                        {
                            objDestinatario.domicilio = Fill_Domicilio(paramCalle, paramNumInt, paramNumExt, paramColonia, lPaisEntidad[0].StringVar2,
                                lEntidad[0].IdCiudad, 0, lEntidad[0].CP, lEntidad[0].Ciudad, lEntidad[0].Estado);
                        }
                    }
                }
            }

            return objDestinatario;
        }


        /// <summary>
        /// Fills the receiver from the Receptor fields of the FacturaCongelado record when one
        /// exists, and otherwise from the entity and its address by entity id. The first branch
        /// applies the SentCity and SentState rule to both purchases and sales; the entity branch
        /// passes the entity's city and state ids as they are.
        /// </summary>
        private Destinatario Fill_Destinatario(int paramIdDestinatario, int idFactura)
        {
            FacturaBLL objFacturaBLL = new FacturaBLL(li);
            SupplyTrack.Objects.Factura objFactConge = objFacturaBLL.FacturaCongelado(idFactura);

            Destinatario objDestinatario = new Destinatario();
            EntidadBLL objEntidadBLL = new EntidadBLL(li);
            EntidadFinder objEntidadFinder = new EntidadFinder();
            objEntidadFinder.IdEntidad = paramIdDestinatario;
            // The entity is read up front, but it is used only when no FacturaCongelado record
            // exists.
            IList<Entidad> lEntidad = objEntidadBLL.Select(objEntidadFinder);

            if (objFactConge != null)
            {
                CatalogoBLL objCatalogoBLL = new CatalogoBLL(li);
                Catalogo objCatalogoFinder = new Catalogo();
                // A null Receptor country id is sent to the catalog query as -1.
                objCatalogoFinder.IdCatalogo = objFactConge.ReceptorIdPais == null ? -1 : (int)objFactConge.ReceptorIdPais;
                IList<Catalogo> lPaisEntidad = objCatalogoBLL.SelectCatalogoAll(objCatalogoFinder);


                if (lPaisEntidad.Count > 0)
                {
                    //México = 'RFC'
                    //Otros Paises = 'TAXID'
                    if (lPaisEntidad[0].Nombre.ToUpper() == "MÉXICO" || lPaisEntidad[0].Nombre.ToUpper() == "MEXICO")
                        objDestinatario.tipoIdentificador = 1;
                    else
                        objDestinatario.tipoIdentificador = 0;

                    // The identification is the receptor tax id taken from the FacturaCongelado
                    // record.
                    objDestinatario.identificacion = objFactConge.ReceptorTaxId;

                    string paramCalle = null;
                    string paramNumInt = null;
                    string paramNumExt = null;
                    string paramColonia = null;
                    // Null parts become empty strings and the others are trimmed before
                    // Fill_Domicilio cleans them.
                    paramCalle = objFactConge.ReceptorStreet == null ? "" : objFactConge.ReceptorStreet.Trim();
                    paramNumInt = objFactConge.ReceptorIntNumber == null ? "" : objFactConge.ReceptorIntNumber.Trim();
                    paramNumExt = objFactConge.ReceptorExtNumber == null ? "" : objFactConge.ReceptorExtNumber.Trim();
                    paramColonia = objFactConge.ReceptorNeighborhood == null ? "" : objFactConge.ReceptorNeighborhood.Trim();
                    objDestinatario.nombre = objFactConge.ReceptorRazonSocial == null ? "" : objFactConge.ReceptorRazonSocial.Trim();

                    if (!string.IsNullOrEmpty(objDestinatario.nombre))
                    {
                        objDestinatario.nombre = ClassTools.RemoveSpecialCharacters(objDestinatario.nombre, false);
                    }

                    // Both sides of this Compra test apply the same flag rule with the same flags,
                    // so purchases and sales are treated alike here.
                    if (!objFactConge.Compra)
                    {
                        if (objFactConge.SentCity && objFactConge.SentState)
                            objDestinatario.domicilio = Fill_Domicilio(paramCalle, paramNumInt, paramNumExt, paramColonia, lPaisEntidad[0].StringVar2,
                                objFactConge.ReceptorIdCiudad == null ? -1 : (int)objFactConge.ReceptorIdCiudad,
                                    objFactConge.ReceptorIdEstado == null ? -1 : (int)objFactConge.ReceptorIdEstado, objFactConge.ReceptorCodigoPostal,
                                        objFactConge.ReceptorCiudad, objFactConge.ReceptorEstado);
                        else if (!objFactConge.SentCity && !objFactConge.SentState)
                        {
                            objFactConge.ReceptorIdCiudad = null;
                            objFactConge.ReceptorIdEstado = null;

                            objDestinatario.domicilio = Fill_Domicilio(paramCalle, paramNumInt, paramNumExt, paramColonia, lPaisEntidad[0].StringVar2,
                                objFactConge.ReceptorIdCiudad == null ? -1 : (int)objFactConge.ReceptorIdCiudad,
                                    objFactConge.ReceptorIdEstado == null ? -1 : (int)objFactConge.ReceptorIdEstado, objFactConge.ReceptorCodigoPostal,
                                        objFactConge.ReceptorCiudad, objFactConge.ReceptorEstado);
                        }
                        else if (!objFactConge.SentCity)
                        {
                            objFactConge.ReceptorIdCiudad = null;
                            objDestinatario.domicilio = Fill_Domicilio(paramCalle, paramNumInt, paramNumExt, paramColonia, lPaisEntidad[0].StringVar2,
                                objFactConge.ReceptorIdCiudad == null ? -1 : (int)objFactConge.ReceptorIdCiudad,
                                    objFactConge.ReceptorIdEstado == null ? -1 : (int)objFactConge.ReceptorIdEstado, objFactConge.ReceptorCodigoPostal,
                                        objFactConge.ReceptorCiudad, objFactConge.ReceptorEstado);
                        }
                        else
                        {
                            objFactConge.ReceptorIdEstado = null;
                            objDestinatario.domicilio = Fill_Domicilio(paramCalle, paramNumInt, paramNumExt, paramColonia, lPaisEntidad[0].StringVar2,
                                objFactConge.ReceptorIdCiudad == null ? -1 : (int)objFactConge.ReceptorIdCiudad,
                                    objFactConge.ReceptorIdEstado == null ? -1 : (int)objFactConge.ReceptorIdEstado, objFactConge.ReceptorCodigoPostal,
                                        objFactConge.ReceptorCiudad, objFactConge.ReceptorEstado);
                        }
                    }
                    else
                    {
                        if (objFactConge.SentCity && objFactConge.SentState)
                            objDestinatario.domicilio = Fill_Domicilio(paramCalle, paramNumInt, paramNumExt, paramColonia, lPaisEntidad[0].StringVar2,
                                objFactConge.ReceptorIdCiudad == null ? -1 : (int)objFactConge.ReceptorIdCiudad,
                                    objFactConge.ReceptorIdEstado == null ? -1 : (int)objFactConge.ReceptorIdEstado, objFactConge.ReceptorCodigoPostal,
                                        objFactConge.ReceptorCiudad, objFactConge.ReceptorEstado);
                        else if (!objFactConge.SentCity && !objFactConge.SentState)
                        {
                            objFactConge.ReceptorIdCiudad = null;
                            objFactConge.ReceptorIdEstado = null;

                            objDestinatario.domicilio = Fill_Domicilio(paramCalle, paramNumInt, paramNumExt, paramColonia, lPaisEntidad[0].StringVar2,
                                objFactConge.ReceptorIdCiudad == null ? -1 : (int)objFactConge.ReceptorIdCiudad,
                                    objFactConge.ReceptorIdEstado == null ? -1 : (int)objFactConge.ReceptorIdEstado, objFactConge.ReceptorCodigoPostal,
                                        objFactConge.ReceptorCiudad, objFactConge.ReceptorEstado);
                        }
                        else if (!objFactConge.SentCity)
                        {
                            objFactConge.ReceptorIdCiudad = null;
                            objDestinatario.domicilio = Fill_Domicilio(paramCalle, paramNumInt, paramNumExt, paramColonia, lPaisEntidad[0].StringVar2,
                                objFactConge.ReceptorIdCiudad == null ? -1 : (int)objFactConge.ReceptorIdCiudad,
                                    objFactConge.ReceptorIdEstado == null ? -1 : (int)objFactConge.ReceptorIdEstado, objFactConge.ReceptorCodigoPostal,
                                        objFactConge.ReceptorCiudad, objFactConge.ReceptorEstado);
                        }
                        else
                        {
                            objFactConge.ReceptorIdEstado = null;
                            objDestinatario.domicilio = Fill_Domicilio(paramCalle, paramNumInt, paramNumExt, paramColonia, lPaisEntidad[0].StringVar2,
                                objFactConge.ReceptorIdCiudad == null ? -1 : (int)objFactConge.ReceptorIdCiudad,
                                    objFactConge.ReceptorIdEstado == null ? -1 : (int)objFactConge.ReceptorIdEstado, objFactConge.ReceptorCodigoPostal,
                                        objFactConge.ReceptorCiudad, objFactConge.ReceptorEstado);
                        }
                    }
                }
            }
            else if (lEntidad.Count > 0)
            {
                CatalogoBLL objCatalogoBLL = new CatalogoBLL(li);
                Catalogo objCatalogoFinder = new Catalogo();
                // Without a FacturaCongelado record, the country comes from the entity's IdPais.
                objCatalogoFinder.IdCatalogo = lEntidad[0].IdPais;
                IList<Catalogo> lPaisEntidad = objCatalogoBLL.SelectCatalogoAll(objCatalogoFinder);

                if (lPaisEntidad.Count > 0)
                {
                    //México = 'RFC'
                    //Otros Paises = 'TAXID'
                    if (lPaisEntidad[0].Nombre.ToUpper() == "MÉXICO" || lPaisEntidad[0].Nombre.ToUpper() == "MEXICO")
                        objDestinatario.tipoIdentificador = 1;
                    else
                        objDestinatario.tipoIdentificador = 0;

                    objDestinatario.identificacion = lEntidad[0].RFC;

                    AddressBLL objAddressBLL = new AddressBLL(li);
                    Address objAddress = new Address();

                    string paramCalle = null;
                    string paramNumInt = null;
                    string paramNumExt = null;
                    string paramColonia = null;
                    // The address is looked up by entity id. Without an address row only Dir1
                    // becomes the street, and the numbers and colonia stay null.
                    objAddress = objAddressBLL.selectAddres(new Address() { IdEntity = lEntidad[0].IdEntidad });
                    if (objAddress != null)
                    {
                        paramCalle = objAddress.Street == null ? "" : objAddress.Street.Trim();
                        paramNumInt = objAddress.IntNumber == null ? "" : objAddress.IntNumber.Trim();
                        paramNumExt = objAddress.ExtNumber == null ? "" : objAddress.ExtNumber.Trim();
                        paramColonia = objAddress.Neighborhood == null ? "" : objAddress.Neighborhood.Trim();
                    }
                    else
                    {
                        paramCalle = lEntidad[0].Dir1 == null ? "" : lEntidad[0].Dir1.Trim();
                    }
                    objDestinatario.nombre = lEntidad[0].RazonSocial == null ? "" : lEntidad[0].RazonSocial.Trim();
                    if (!string.IsNullOrEmpty(objDestinatario.nombre))
                    {
                        objDestinatario.nombre = ClassTools.RemoveSpecialCharacters(objDestinatario.nombre, false);
                    }
                    // The entity branch always passes its own city and state ids and texts, so a
                    // lookup happens whenever a text is empty and its id is positive.
                    objDestinatario.domicilio = Fill_Domicilio(paramCalle, paramNumInt, paramNumExt, paramColonia, lPaisEntidad[0].StringVar2, lEntidad[0].IdCiudad, lEntidad[0].IdEstado, lEntidad[0].CP, lEntidad[0].Ciudad, lEntidad[0].Estado);
                }
            }

            return objDestinatario;
        }

        /// <summary>
        /// Builds the specific descriptions for one invoice detail: one entry per serial number,
        /// each repeating the brand, model and submodel, or a single entry without a serial when
        /// there are none. The array always has at least one slot, so the method never returns
        /// null; with no serials and no brand, model or submodel, that slot stays null, which
        /// RecordKeepingCOVEDetail checks through descripcionesEspecificas[0]. Example: serials S1
        /// and S2 with brand B give two entries, B/S1 and B/S2.
        /// </summary>
        private DescripcionMercancia[] Fill_DescripcionesEspecificas(int IdDetalleFactura, int IdParte, string Brand, string SubModel, string Model)
        {
            FacturaDetalleBLL objFacturaDetalleBLL = new FacturaDetalleBLL(li);
            // Serial numbers are read per invoice detail, so each line of the invoice has its own
            // list.
            IList<string> SerialNumbers = objFacturaDetalleBLL.SelectSerialNumbersFromIdDetailInvoice(IdDetalleFactura);
            // The size is the serial count, or 1 when there are no serials, so index 0 always
            // exists.
            DescripcionMercancia[] objDescripciones = new DescripcionMercancia[SerialNumbers.Count == 0 ? 1 : SerialNumbers.Count];
            if (SerialNumbers.Count > 0)
            {
                for (int i = 0; i < SerialNumbers.Count; i++)
                {
                    DescripcionMercancia objDescripcion = new DescripcionMercancia();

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

                    // Each serial is trimmed, while brand, model and submodel are trimmed copies
                    // repeated on every entry.
                    objDescripcion.numeroSerie = SerialNumbers[i].Trim();

                    objDescripciones[i] = objDescripcion;
                }
            }
            else
            {
                // Without serials, an entry is created only when at least one of brand, model or
                // submodel has text.
                if (!string.IsNullOrEmpty(Brand) || !string.IsNullOrEmpty(Model) || !string.IsNullOrEmpty(SubModel))
                {
                    DescripcionMercancia objDescripcion = new DescripcionMercancia();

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

                    if (objDescripcion != null)
                    {
                        objDescripciones[0] = objDescripcion;
                    }
                }
            }

            return objDescripciones.Length > 0 ? objDescripciones : null;
        }

        /// <summary>
        /// Returns the currency's ISO three-letter code, or an empty string when the catalog id is
        /// not found, in which case tipoMoneda is sent empty.
        /// </summary>
        private string getMoneda(int paramIdCatalog)
        {
            string Moneda = string.Empty;
            CatCurrencyBLL objCurrencyBLL = new CatCurrencyBLL(li);
            CatalogFinder objFinder = new CatalogFinder();
            objFinder.IdCatalog = paramIdCatalog;
            // The currency is searched by catalog id, and the first match wins.
            IList<CatCurrency> lMoneda = objCurrencyBLL.Select(objFinder);
            if (lMoneda.Count > 0)
                //Se lee la variable del codigoISO para cumplir las especificaciones del Anexo 22
                Moneda = lMoneda[0].CodigoISO3;
            return Moneda;
        }

        /// <summary>
        /// Maps an internal unit id to the COVE unit code through the COVE unit catalog. It returns
        /// an empty string when no mapping exists.
        /// </summary>
        private string getClaveUnidadMedida(int paramIdUnidad)
        {
            string claveUM = string.Empty;
            COVEMeasurementUnitDAL objCOVEUnitMeasureDAL = new COVEMeasurementUnitDAL();
            // The first mapping found is used when several exist.
            IList<COVEMeasurementUnit> lCOVEUM = objCOVEUnitMeasureDAL.SelectCatalogoUMCOVE(paramIdUnidad);
            if (lCOVEUM.Count > 0)
            {
                claveUM = lCOVEUM[0].ClaveUM;
            }
            return claveUM;
        }

        /// <summary>
        /// Metodo para llenar los datos de la clave publica
        /// </summary>
        /// <returns></returns>
        private FirmaElectronica Fill_FirmaElectronicaCertificado()
        {
            // Only the certificate is set here; the original string and the signature are added
            // after the body has been turned into its original string. When getInformation has not
            // run, the null certificateKey fails inside the try and is reported as a certificate
            // error.
            try
            {
                FirmaElectronica FirmaElectronica = new FirmaElectronica();
                FirmaElectronica.certificado = certificateKey.CertificadoBase64;
                return FirmaElectronica;
            }
            catch (Exception ex)
            {
                throw new Exception(Errors.ErrorGenerateCertificate + " " + ex.Message);
            }
        }
        
        /// <summary>
        /// Metodo para Rellenar el comprobante
        /// </summary>
        private Comprobante Fill_Comprobante(Pag_AsignarAgenteAduanal.HeaderInvoiceForCove objHeaderInvoiceForCove)
        {
            // Builds the single-invoice Comprobante for idFactura, which the caller must have set.
            // It throws when the purchase invoice cannot be read, when the email is longer than 70
            // characters, and, through Fill_Mercancias, when the invoice has no details.
            FacturaCompraBLL objFacturaCompraBLL = new FacturaCompraBLL(li);
            FacturaCompra objFactura = objFacturaCompraBLL.Select(idFactura);

            if (objFactura == null)
            {
                throw new Exception(Errors.InvoiceNotFound);
            }

            FacturaDetalleCompraBLL objDetailBLL = new FacturaDetalleCompraBLL(li);
            // Details are loaded here only to gather accessory texts into the observations; the
            // goods themselves come from Fill_Mercancias.
            IList<FacturaDetalleCompra> objDetails = objDetailBLL.Select(new FacturaDetalleFinder() { IdFactura = objFactura.IdFactura });

            Comprobante objComprobante = new Comprobante();

            // An amendment carries the COVE already stored on the invoice.
            if (IsAdenda)
            {
                objComprobante.eDocument = objFactura.EDocument;
            }

            // The operation type follows the invoice's Compra flag, not the figure type given to
            // the constructor.
            if (objFactura.Compra)
                objComprobante.tipoOperacion = TOCE_IMP;
            else
                objComprobante.tipoOperacion = TOCE_EXP;

            // The patent array always has one slot, and its value may be null when no patent was
            // found.
            string[] PatenteAduanal = Fill_PatenteAduanal(objHeaderInvoiceForCove);
            if (PatenteAduanal != null) objComprobante.patenteAduanal = PatenteAduanal;

            // The issue date is the invoice date, whereas relation requests use the current time.
            objComprobante.fechaExpedicion = Convert.ToDateTime(objFactura.FechaFactura);

            // Newlines and carriage returns are replaced by spaces before text is sent.
            char CharEnter = '\n';
            char CharEnterSalto = '\r';
            char caracterVacio = ' ';
            bool add = true;

            // Each detail with accessories adds its item number and text to the invoice
            // observations. The first one adds the ' Accesorios:' label and later ones add only
            // the item. The invoice object read here is changed in memory and is not saved by this
            // method.
            foreach (FacturaDetalleCompra obj in objDetails)
            {

                if (!string.IsNullOrWhiteSpace(obj.Accesorios))
                {
                    if (add)
                    {

                        // Existing observations are kept and the accessories are appended after
                        // them; when there are none, the accessories text starts the observations.
                        if (!string.IsNullOrWhiteSpace(objFactura.Observaciones))
                            objFactura.Observaciones += " Accesorios: " + caracterVacio + "Línea/ítem: " + obj.Item + caracterVacio + obj.Accesorios.Trim() + caracterVacio;
                        else
                        {
                            objFactura.Observaciones = string.Empty;
                            objFactura.Observaciones = " Accesorios: " + "Línea/ítem: " + obj.Item + " " + obj.Accesorios.Trim() + " ";
                        }

                        objFactura.Observaciones = objFactura.Observaciones.Replace(CharEnter, caracterVacio).Replace(CharEnterSalto, caracterVacio).Trim();

                        // After the first accessory, later details add only 'Línea/ítem:' with the
                        // item and its text.
                        add = false;
                    }
                    else
                    {
                        objFactura.Observaciones += "Línea/ítem: " + obj.Item + caracterVacio + obj.Accesorios.Trim() + caracterVacio;
                        objFactura.Observaciones = objFactura.Observaciones.Replace(CharEnter, caracterVacio).Replace(CharEnterSalto, caracterVacio).Trim();
                    }
                }
            }

            // Observations over 300 characters are cut; then newlines become spaces and the text
            // is cleaned. When the invoice has no observations and no detail has accessories,
            // observaciones is left unset.
            if (!string.IsNullOrWhiteSpace(objFactura.Observaciones))
            {
                objFactura.Observaciones = objFactura.Observaciones.Trim();
                if (objFactura.Observaciones.Length > 300)
                    objComprobante.observaciones = objFactura.Observaciones.Substring(0, 299).Replace(CharEnter, caracterVacio).Replace(CharEnterSalto, caracterVacio).Trim();
                else
                    objComprobante.observaciones = objFactura.Observaciones.Replace(CharEnter, caracterVacio).Replace(CharEnterSalto, caracterVacio).Trim();
                // Cleaning runs last, on the already shortened text.
                objComprobante.observaciones = ClassTools.RemoveSpecialCharacters(objComprobante.observaciones, false);                

            }

            // RFC_CONSULTA is split on '|' into the list of query RFCs. An empty value leaves
            // rfcConsulta unset.
            string RFC = GetRFC();
            if (!string.IsNullOrEmpty(RFC))
            {
                string[] Identificador = new string[0];
                Identificador = RFC.Split('|');
                objComprobante.rfcConsulta = Identificador;
            }

            // The service field takes at most 70 characters, so a longer email stops the request
            // instead of being cut.
            if (correoElectronico.Length <= 70)
            {
                // The single-invoice request trims the email; the relation builders copy it as it
                // is.
                objComprobante.correoElectronico = correoElectronico == null ? "" : correoElectronico.Trim();
            }
            else
            {
                throw new Exception(Errors.MaximumLengthEmail);
            }

            // At this point the signature block holds only the certificate; Fill_RecibirCove fills
            // in the rest.
            objComprobante.firmaElectronica = Fill_FirmaElectronicaCertificado();
            objComprobante.numeroFacturaOriginal = objFactura.NumeroFactura;
            // The factura block reads the subdivision flag of the first row for this invoice.
            objComprobante.factura = Fill_FacturaCove(objFactura.IdFactura);

            // For a purchase the supplier issues and the company receives. For a sale the company
            // issues; a positive deliver-to location becomes the receiver, a null one falls back
            // to the client, and a deliver-to id of zero or less leaves destinatario unset.
            if (objFactura.Compra)
            {
                objComprobante.emisor = Fill_Emisor(objFactura.IdProveedor, objFactura.IdFactura);
                objComprobante.destinatario = Fill_Destinatario(objFactura.IdCompania, objFactura.IdFactura);
            }
            else
            {
                objComprobante.emisor = Fill_Emisor(objFactura.IdCompania, objFactura.IdFactura);

                //Aplica sólo para las facturas de exportacion, las de importación conservarán el delivery to normal
                if (objFactura.IdDeliverTo != null)
                {
                    // Only a positive location id is looked up as a deliver-to receiver.
                    if (objFactura.IdDeliverTo != null && (int)objFactura.IdDeliverTo > 0)
                        objComprobante.destinatario = Fill_DestinatarioByUbicaciones((int)objFactura.IdDeliverTo, objFactura.IdFactura);
                }
                else
                {
                    objComprobante.destinatario = Fill_Destinatario(objFactura.IdCliente, objFactura.IdFactura);
                }
            }

            // tipoFigura is copied from the header rather than from the constructor argument.
            objComprobante.tipoFigura = objHeaderInvoiceForCove.TipoFigura;

            // The goods are read for idFactura, so the field must refer to the same invoice as
            // objFactura.
            objComprobante.mercancias = Fill_Mercancias(objFactura.IdMoneda, objFactura.FactorMoneda);

            return objComprobante;
        }

        /// <summary>
        /// Builds the automotive relation comprobante from the filtered rows. Each row becomes a
        /// FacturaCoveIA, a single issuer is set for the shared supplier, and a relation number is
        /// added; an amendment also takes the COVE and relation number its rows already share. Any
        /// row that cannot be read, or that belongs to another supplier, stops the whole build with
        /// an exception.
        /// </summary>
        private ComprobanteIA Fill_ComprobanteIA(Pag_AsignarAgenteAduanal.HeaderInvoiceForCove objHeaderInvoiceForCove)
        {
            //Variable temporal para obtener el número COVE, en caso de ser Adenda
            string Cove;

            ComprobanteIA objComprobante = new ComprobanteIA();

            // Rows are picked with the same Accion filter used later by the update and
            // record-keeping methods, so LstInvoices[i] there always describes
            // lstInvoiceFilter[i].
            List<EnvelopeCOVEBLL.InvoiceRowForCove> InvoiceForCoveToRequest = lstInvoiceRowForCove.Where(x => x.Accion == EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion.RequerirCove).ToList();
            if (IsAdenda)
                InvoiceForCoveToRequest = lstInvoiceRowForCove.Where(x => x.Accion == EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion.Adenda).ToList();
            // One slot per filtered row, filled in the same order as the rows.
            objComprobante.LstInvoices = new FacturaCoveIA[InvoiceForCoveToRequest.Count];

            for (int i = 0; i < InvoiceForCoveToRequest.Count; i++)
            {
                // Each call rereads the invoice and overwrites idFactura, so after the loop
                // idFactura is the last row's invoice.
                FacturaCoveIA itemInvoice = FillInvoiceIA(InvoiceForCoveToRequest[i]);
                if (itemInvoice != null)
                {
                    objComprobante.LstInvoices[i] = itemInvoice;
                }
                else
                {
                    // The supplier is cleared before throwing, so a retry on the same object
                    // starts a fresh supplier check.
                    idProveedorIA = -1;
                    throw new Exception("The invoices selected are not all from the same supplier.");
                }
            }

            if (IsAdenda)
            {
                // For an amendment every row must carry the same stored COVE. NumeroCove returns
                // null when two rows differ and an empty string when none has one, and both cases
                // stop the build.
                Cove = NumeroCove(InvoiceForCoveToRequest);
                if (!string.IsNullOrEmpty(Cove))
                {
                    objComprobante.eDocument = Cove;
                }
                else
                {
                    throw new Exception("Could not find a single COVE for the Adenda");
                }                
            }

            // Same 70-character limit as the single-invoice comprobante, but the email is copied
            // without trimming.
            if (correoElectronico.Length <= 70)
            {
                objComprobante.correoElectronico = correoElectronico;
            }
            else
            {
                throw new Exception(Errors.MaximumLengthEmail);
            }

            // As in every builder, this block holds only the certificate until Fill_RecibirCove
            // signs.
            objComprobante.firmaElectronica = Fill_FirmaElectronicaCertificado();

            // One-slot patent array, whose value may be null.
            objComprobante.patenteAduanal = Fill_PatenteAduanal(objHeaderInvoiceForCove);


            // The query RFC list comes from RFC_CONSULTA split on '|', and it is left unset when
            // that value is empty.
            string RFC = GetRFC();
            if (!string.IsNullOrEmpty(GetRFC()))
            {
                string[] Identificador = new string[0];
                Identificador = RFC.Split('|');
                objComprobante.rfcConsulta = Identificador;
            }

            // A new relation gets a number built from the current time. An amendment must reuse
            // the relation number its rows already share, under the same null and empty rule as
            // NumeroCove.
            if (!this.IsAdenda)
            {
                // Numbers built within the same second are identical.
                objComprobante.NumeroRelacionFacturas = GenerateNumeroRelacionFacturas();
            }
            else
            {
                string NumeroRelacion = this.NumeroRelacionFacturas(InvoiceForCoveToRequest);
                if (!string.IsNullOrEmpty(NumeroRelacion))
                {
                    objComprobante.NumeroRelacionFacturas = NumeroRelacion;
                }
                else
                {
                    throw new Exception("Could not find a single Relation Number for the Adenda");
                }
            }

            // Relations are dated with the current time rather than with an invoice date.
            objComprobante.fechaExpedicion = System.DateTime.Now;

            Factura objFactura = new Factura();
            FacturaBLL objFacturaBLL = new FacturaBLL(li);

            // idFactura holds the last row read by FillInvoiceIA, so the operation type follows
            // that invoice.
            objFactura = objFacturaBLL.Select(idFactura);
            if (objFactura.Compra)
            {
                objComprobante.tipoOperacion = TOCE_IMP;
            }
            else
            {
                objComprobante.tipoOperacion = TOCE_EXP;
            }

            objComprobante.tipoFigura = objHeaderInvoiceForCove.TipoFigura;

            // This branch uses the constructor's tipoOperacion, while comprobante.tipoOperacion
            // above follows the invoice. For imports the shared supplier is the issuer and the
            // session company is the receiver, and idProveedorIA is then reset so the next
            // relation starts clean. For exports only the issuer is set, from the invoice's
            // company.
            if (tipoOperacion == TOCE_IMP)
            {
                // idProveedorIA must still hold the supplier fixed by FillInvoiceIA when this
                // runs.
                objComprobante.emisor = Fill_Emisor(idProveedorIA, objFactura.IdFactura);
                objComprobante.destinatario = Fill_Destinatario(li.IdCompany, objFactura.IdFactura);
                idProveedorIA = -1;
            }
            else
            {
                // Exports set no receiver at the relation level.
                objComprobante.emisor = Fill_Emisor(objFactura.IdCompania, objFactura.IdFactura);
            }

            // Header observations longer than 300 characters are cut, newlines become spaces, and
            // the text is cleaned; it is set to null when nothing remains.
            if (!string.IsNullOrEmpty(objHeaderInvoiceForCove.ObservacionesRelacionFacturas))
            {
                char CharEnter = '\n';
                char CharEnterSalto = '\r';
                char caracterVacio = ' ';

                objComprobante.observaciones = objHeaderInvoiceForCove.ObservacionesRelacionFacturas;
                if (objComprobante.observaciones.Length > 300)
                    objComprobante.observaciones = objComprobante.observaciones.Substring(0, 299).Replace(CharEnter, caracterVacio).Replace(CharEnterSalto, caracterVacio).Trim();
                else
                    objComprobante.observaciones = objComprobante.observaciones.Replace(CharEnter, caracterVacio).Replace(CharEnterSalto, caracterVacio).Trim();
                objComprobante.observaciones = ClassTools.RemoveSpecialCharacters(objComprobante.observaciones, false);
                // Null rather than empty text when cleaning removes everything.
                if (string.IsNullOrEmpty(objComprobante.observaciones))
                    objComprobante.observaciones = null;
            }
            return objComprobante;
        }

        /// <summary>
        /// Builds the non-automotive relation comprobante. Each row becomes a FacturaCoveNoIA with
        /// its own issuer and receiver, so unlike the automotive variant there is no supplier check
        /// and no relation-level parties. The amendment, email, patent, RFC, relation-number and
        /// observation rules are the same as in the automotive variant.
        /// </summary>
        private ComprobanteNoIA Fill_ComprobanteNoIA(Pag_AsignarAgenteAduanal.HeaderInvoiceForCove objHeaderInvoiceForCove)
        {
            //Variable temporal para obtener el número COVE, en caso de ser Adenda
            string Cove;

            ComprobanteNoIA objComprobante = new ComprobanteNoIA();


            //Se recupera la colección de facturas que requieren un Cove o Adenda            
            List<EnvelopeCOVEBLL.InvoiceRowForCove> InvoiceForCoveToRequest = lstInvoiceRowForCove.Where(x => x.Accion == EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion.RequerirCove).ToList();
            if (IsAdenda)
                InvoiceForCoveToRequest = lstInvoiceRowForCove.Where(x => x.Accion == EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion.Adenda).ToList();
            // One slot per filtered row, filled in row order, which the record-keeping loops rely
            // on.
            objComprobante.LstInvoices = new FacturaCoveNoIA[InvoiceForCoveToRequest.Count];

            //Si una factura no está completa se manda mensaje al usuario que revise el detalle de la factura


            //Se asigna el listado completo de facturas por separado, cada elemento corresponde a una factura completa con sus campos ya validados en ws de COVE
            //Se hace el cambio a consultar Cove por cada Factura en lugar de por cada detalle de factura
            for (int i = 0; i < InvoiceForCoveToRequest.Count; i++)
            {
                // Each call overwrites idFactura with the invoice it reads.
                FacturaCoveNoIA itemInvoice = FillInvoiceNoIA(InvoiceForCoveToRequest[i]);
                if (itemInvoice != null)
                {
                    objComprobante.LstInvoices[i] = itemInvoice;
                }
                else
                {
                    // Builds the error text by splitting Errors.InvoiceNotFound on spaces and
                    // inserting the invoice id before the third word. Example: a message 'A B C D'
                    // for invoice 42 becomes 'A B 42 C D ' with a trailing space.
                    char[] delimitador1 = { ' ' };
                    string[] Errores = Errors.InvoiceNotFound.Split(delimitador1);
                    string UnificaMensaje = "";
                    for (int j = 0; j < Errores.Length; j++)
                    {
                        UnificaMensaje += j==2? InvoiceForCoveToRequest[i].IdFactura.ToString()+ " " + Errores[j] + " ": Errores[j] + " ";                        
                    }
                    // The first unreadable row stops the build; rows after it are not read.
                    throw new Exception(UnificaMensaje);
                }
            }

            if (IsAdenda)
            {
                // Same shared-COVE rule as in the automotive variant.
                Cove = NumeroCove(InvoiceForCoveToRequest);
                if (!string.IsNullOrEmpty(Cove))
                {
                    objComprobante.eDocument = Cove;
                }
                else
                {
                    throw new Exception("Could not find a single COVE for the Adenda");
                }                
            }

            if (correoElectronico.Length <= 70)
            {
                objComprobante.correoElectronico = correoElectronico;
            }
            else
            {
                throw new Exception(Errors.MaximumLengthEmail);
            }

            // The signature block holds only the certificate until signing.
            objComprobante.firmaElectronica = Fill_FirmaElectronicaCertificado();

            // One-slot patent array, whose value may be null.
            objComprobante.patenteAduanal = Fill_PatenteAduanal(objHeaderInvoiceForCove);


            string RFC = GetRFC();
            if (!string.IsNullOrEmpty(GetRFC()))
            {
                string[] Identificador = new string[0];
                Identificador = RFC.Split('|');
                objComprobante.rfcConsulta = Identificador;
            }

            Factura objFactura = new Factura();
            FacturaBLL objFacturaBLL = new FacturaBLL(li);

            // As in the automotive variant, the operation type follows idFactura, which holds the
            // last row read.
            objFactura = objFacturaBLL.Select(idFactura);
            if (objFactura.Compra)
            {
                objComprobante.tipoOperacion = TOCE_IMP;
            }
            else
            {
                objComprobante.tipoOperacion = TOCE_EXP;
            }

            objComprobante.tipoFigura = objHeaderInvoiceForCove.TipoFigura;
            // Same relation-number rule as in the automotive variant.
            if (!this.IsAdenda)
            {                
                objComprobante.NumeroRelacionFacturas = GenerateNumeroRelacionFacturas();
            }
            else
            {                
                string NumeroRelacion = this.NumeroRelacionFacturas(InvoiceForCoveToRequest);
                if (!string.IsNullOrEmpty(NumeroRelacion))
                {                    
                    objComprobante.NumeroRelacionFacturas = NumeroRelacion;
                }
                else
                {
                    throw new Exception("Could not find a single Relation Number for the Adenda");
                }                
            }

            objComprobante.fechaExpedicion = System.DateTime.Now;

            // Same observation handling as in the automotive variant.
            if (!string.IsNullOrEmpty(objHeaderInvoiceForCove.ObservacionesRelacionFacturas))
            {
                char CharEnter = '\n';
                char CharEnterSalto = '\r';
                char caracterVacio = ' ';

                objComprobante.observaciones = objHeaderInvoiceForCove.ObservacionesRelacionFacturas;
                if (objComprobante.observaciones.Length > 300)
                    objComprobante.observaciones = objComprobante.observaciones.Substring(0, 299).Replace(CharEnter, caracterVacio).Replace(CharEnterSalto, caracterVacio).Trim();
                else
                    objComprobante.observaciones = objComprobante.observaciones.Replace(CharEnter, caracterVacio).Replace(CharEnterSalto, caracterVacio).Trim();
                objComprobante.observaciones = ClassTools.RemoveSpecialCharacters(objComprobante.observaciones, false);
                if (string.IsNullOrEmpty(objComprobante.observaciones))
                    objComprobante.observaciones = null;
            }
            return objComprobante;
        }

        //retorna el objeto para la peticion VIA BODY
        private contentBody Fill_BodyInvoice(Pag_AsignarAgenteAduanal.HeaderInvoiceForCove objHeaderInvoiceForCove)
        {
            // Fills exactly one of the three services and leaves the others null: the automotive
            // relation when MultipleInvoice and AutomotiveIndustry are both true, the
            // non-automotive relation when only MultipleInvoice is true, and the single COVE
            // otherwise. Each service carries one comprobante, and later methods read
            // comprobantes[0] under the same flag test.
            contentBody objBody = new contentBody();
            // All three are cleared first so that exactly one is set when the method returns.
            objBody.solicitarRecibirCoveServicio = null;
            objBody.solicitarRecibirRelacionFacturasIAServicio = null;
            objBody.solicitarRecibirRelacionFacturasNoIAServicio = null;

            if (MultipleInvoice)
            {
                if (AutomotiveIndustry)
                {
                    objBody.solicitarRecibirRelacionFacturasIAServicio = new SolicitarRecibirRelacionFacturasIAServicio();
                    objBody.solicitarRecibirRelacionFacturasIAServicio.comprobantes = new ComprobanteIA[1];
                    objBody.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0] = Fill_ComprobanteIA(objHeaderInvoiceForCove);
                }
                else
                {
                    objBody.solicitarRecibirRelacionFacturasNoIAServicio = new SolicitarRecibirRelacionFacturasNoIAServicio();
                    objBody.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes = new ComprobanteNoIA[1];
                    objBody.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0] = Fill_ComprobanteNoIA(objHeaderInvoiceForCove);
                }
            }
            else
            {
                // Single mode wraps the one Comprobante in a one-element array.
                objBody.solicitarRecibirCoveServicio = new SolicitarRecibirCoveServicio();
                objBody.solicitarRecibirCoveServicio.comprobantes = new Comprobante[1];
                objBody.solicitarRecibirCoveServicio.comprobantes[0] = Fill_Comprobante(objHeaderInvoiceForCove);
            }
            return objBody;
        }

        /// <summary>
        /// Metodo para almacenar la cadena original de la peticion
        /// </summary>
        /// <returns>Cadena para obtener la firma electronica</returns>
        private string CreateOriginalStringRecibirCoveServicio(object solicitarRecibirCoveServicio)
        {
            // Derives the original string to sign. The service object is serialized to XML without
            // namespaces or indentation and transformed with the CoveV2.xsl template under
            // Recursos/Plantillas. The cast chosen by the flags must match the object passed, so
            // the flags must not change between Fill_BodyInvoice and this call. Every failure,
            // including a missing template, is rethrown with the original-string error text.
            try
            {
                // Backslashes are swapped for the platform separator so the path resolves wherever
                // the separator differs.
                string appPath = (ServerPath + "\\Recursos\\Plantillas\\CoveV2.xsl").Replace('\\', Path.DirectorySeparatorChar);
                if (File.Exists(appPath))
                {
                    XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                    // Mapping an empty prefix to an empty namespace stops XmlSerializer from
                    // adding its default xsi and xsd declarations, which keeps them out of the
                    // signed text.
                    ns.Add(string.Empty, string.Empty);
                    // The XML is written into memory and never touches disk.
                    MemoryStream memoryStream = new MemoryStream();
                    XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
                    // No indentation, so any whitespace in the signed text comes from the template
                    // alone.
                    xmlTextWriter.Formatting = Formatting.None;
                    if (MultipleInvoice)
                    {
                        if (AutomotiveIndustry)
                        {
                            XmlSerializer mXmlSerializer = new XmlSerializer(typeof(SolicitarRecibirRelacionFacturasIAServicio));

                            mXmlSerializer.Serialize(xmlTextWriter, (SolicitarRecibirRelacionFacturasIAServicio)solicitarRecibirCoveServicio, ns);
                        }
                        else
                        {
                            XmlSerializer mXmlSerializer = new XmlSerializer(typeof(SolicitarRecibirRelacionFacturasNoIAServicio));

                            mXmlSerializer.Serialize(xmlTextWriter, (SolicitarRecibirRelacionFacturasNoIAServicio)solicitarRecibirCoveServicio, ns);
                        }
                    }
                    else
                    {
                        XmlSerializer mXmlSerializer = new XmlSerializer(typeof(SolicitarRecibirCoveServicio));

                        mXmlSerializer.Serialize(xmlTextWriter, (SolicitarRecibirCoveServicio)solicitarRecibirCoveServicio, ns);
                    }

                    //Assign Buffer
                    memoryStream.Position = 0;
                    // The stream has just been rewound, so the document loads from its start.
                    XmlDocument mXmlDocument = new XmlDocument();
                    mXmlDocument.Load(memoryStream);
                    //Create Transform
                    XslCompiledTransform mXslTransform = new XslCompiledTransform();
                    // The template is loaded on every call, so a change to the file applies to the
                    // next request.
                    mXslTransform.Load(appPath);
                    StringWriter mStringWriter = new StringWriter();

                    // The transform's text output is returned as it is, as the original string.
                    mXslTransform.Transform(mXmlDocument.CreateNavigator(), null, mStringWriter);

                    return mStringWriter.ToString();
                }
                else
                {
                    // A missing template stops the request, and the error names the full path that
                    // was tried.
                    throw new Exception(Errors.FileNotFound + ": " + appPath);
                }
            }
            catch (Exception ex)
            {
                // The wrapped message puts the original-string error text before the inner
                // message.
                throw new Exception(Errors.ErrorGenerateOriginalString + ex.Message);
            }
        }

        /// <summary>
        /// Metodo para crear la firma electronica
        /// </summary>
        /// <returns>Regresa la firma electronica</returns>
        public string CreateFirmaElectronica(string CadenaOriginal, int IdFiel)
        {
            // Signs the original string. With an IdFiel of 0 or more it first tries the active
            // FIEL with that id and uses its key, key file name, password and certificate; when
            // none matches, or IdFiel is -1, it falls back to the company key with an empty
            // password. The signing itself happens in Key.GenerarDigitalSingnature, and any
            // failure is rethrown with the signature error text.
            try
            {
                string clave = "";
                SupplyTrack.Objects.Key key = new SupplyTrack.Objects.Key();
                // Only a non-negative IdFiel tries the FIEL path.
                if (IdFiel > -1)
                {
                    FielBLL objFielBLL = new FielBLL(li);
                    FIELFinder objFinder = new FIELFinder();
                    objFinder.IdFIEL = IdFiel;
                    objFinder.Active = true;
                    IList<FIEL> lFIEL = objFielBLL.Select(objFinder);
                    // The first active FIEL with that id signs, with its own key password.
                    if (lFIEL.Count > 0 && lFIEL != null)
                    {
                        FIEL _fiel = lFIEL[0];
                        return key.GenerarDigitalSingnature(CadenaOriginal, _fiel.KeyFile, _fiel.KeyFileName, _fiel.Password, _fiel.CertificateFile);
                    }
                }
                // The company key is used with an empty password.
                return key.GenerarDigitalSingnature(CadenaOriginal, companyKey.KeyFile, companyKey.KeyFileName, clave, companyKey.CertificateFile);
            }
            catch (Exception ex)
            {
                throw new Exception(Errors.ErrorGenerateDigitalSignature + " " + ex.Message);
            }
        }

        //retorna el objeto para llenar la clase para realizar la peticion
        private Envelope Fill_RecibirCove(Pag_AsignarAgenteAduanal.HeaderInvoiceForCove objHeaderInvoiceForCove)
        {
            // Assembles the full request. After the header and body, the chosen service's original
            // string is derived and signed, and both values are placed into
            // comprobantes[0].firmaElectronica. The original string is derived before those two
            // values are set, so they are not part of the signed text. The signature is also kept
            // in Firma for the seal updates after a successful reception.
            Envelope recibirCove = new Envelope();
            // The header needs the FIEL loaded by getInformation.
            recibirCove.Header = Fill_Header();
            // The body is built, and the invoices read, before anything is signed, so read errors
            // surface before signing.
            recibirCove.Body = Fill_BodyInvoice(objHeaderInvoiceForCove);
            string cadenaOriginal;
            string firmaElectronica;
            if (MultipleInvoice)
            {
                if (AutomotiveIndustry)
                {
                    // Signing uses IdFiel, with the fallback rules of CreateFirmaElectronica.
                    cadenaOriginal = CreateOriginalStringRecibirCoveServicio(recibirCove.Body.solicitarRecibirRelacionFacturasIAServicio);
                    firmaElectronica = CreateFirmaElectronica(cadenaOriginal, IdFiel);
                    recibirCove.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].firmaElectronica.cadenaOriginal = cadenaOriginal;
                    recibirCove.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].firmaElectronica.firma = firmaElectronica;
                    // Firma is overwritten on each build, so it always belongs to the latest
                    // envelope.
                    this.Firma = firmaElectronica;
                }
                else
                {
                    cadenaOriginal = CreateOriginalStringRecibirCoveServicio(recibirCove.Body.solicitarRecibirRelacionFacturasNoIAServicio);
                    firmaElectronica = CreateFirmaElectronica(cadenaOriginal, IdFiel);
                    recibirCove.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].firmaElectronica.cadenaOriginal = cadenaOriginal;
                    recibirCove.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].firmaElectronica.firma = firmaElectronica;
                    this.Firma = firmaElectronica;
                }
            }
            else
            {
                // Single mode signs the single COVE service the same way.
                cadenaOriginal = CreateOriginalStringRecibirCoveServicio(recibirCove.Body.solicitarRecibirCoveServicio);
                firmaElectronica = CreateFirmaElectronica(cadenaOriginal, IdFiel);
                recibirCove.Body.solicitarRecibirCoveServicio.comprobantes[0].firmaElectronica.cadenaOriginal = cadenaOriginal;
                recibirCove.Body.solicitarRecibirCoveServicio.comprobantes[0].firmaElectronica.firma = firmaElectronica;
                this.Firma = firmaElectronica;
            }
            return recibirCove;

        }

        public string ObtenerFirmaFactura(Pag_AsignarAgenteAduanal.HeaderInvoiceForCove objHeaderInvoiceForCove)
        {
            // Builds the header and body as for a real request and returns the original string of
            // the single-invoice service, without signing or sending anything. Despite its name it
            // returns the original string, not a signature.
            Envelope cliente = new Envelope();
            cliente.Header = Fill_Header();
            cliente.Body = Fill_BodyInvoice(objHeaderInvoiceForCove);
            // Only the single-invoice service is passed on, whatever the flags are.
            string cadenaOriginal = CreateOriginalStringRecibirCoveServicio(cliente.Body.solicitarRecibirCoveServicio);
            return cadenaOriginal;
        }

        //retorna el objeto para llenar la clase para realizar la peticion
        private Envelope Fill_ConsultarRespuestaCoveServicio(int paramNumeroDeOperacion)
        {
            // Builds the answer query for an operation number. Its original string is the number
            // and the FIEL RFC between pipes, trimmed, and it is signed with the same key choice
            // as the request. Example: operation 123 and RFC XYZ give '|123|XYZ|'.
            try
            {
                Envelope consultarRespuesta = new Envelope();
                consultarRespuesta.Header = Fill_Header();
                consultarRespuesta.Body = new contentBody();
                consultarRespuesta.Body.solicitarConsultarRespuestaCoveServicio = new SolicitarConsultarRespuestaCoveServicio();
                // The number is the one returned by the reception.
                consultarRespuesta.Body.solicitarConsultarRespuestaCoveServicio.numeroOperacion = paramNumeroDeOperacion;
                consultarRespuesta.Body.solicitarConsultarRespuestaCoveServicio.firmaElectronica = new FirmaElectronica();
                // No XSLT template is used here; the string is built directly.
                consultarRespuesta.Body.solicitarConsultarRespuestaCoveServicio.firmaElectronica.cadenaOriginal =
                    "|" + paramNumeroDeOperacion + "|" + _FIEL.RFC + "|";
                consultarRespuesta.Body.solicitarConsultarRespuestaCoveServicio.firmaElectronica.cadenaOriginal =
                    consultarRespuesta.Body.solicitarConsultarRespuestaCoveServicio.firmaElectronica.cadenaOriginal.Trim();
                // The query is signed with the same IdFiel as the request.
                consultarRespuesta.Body.solicitarConsultarRespuestaCoveServicio.firmaElectronica.firma =
                    CreateFirmaElectronica(consultarRespuesta.Body.solicitarConsultarRespuestaCoveServicio.firmaElectronica.cadenaOriginal, IdFiel);
                // A fresh certificate block is built only to copy its certificate.
                consultarRespuesta.Body.solicitarConsultarRespuestaCoveServicio.firmaElectronica.certificado = Fill_FirmaElectronicaCertificado().certificado;
                return consultarRespuesta;
            }
            catch (Exception ex)
            {
                // Only the message is rethrown, so the caller sees the inner error text without
                // this method's own wrapper.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Serializes the request Envelope into an indented SOAP document with the soapenv, oxml
        /// and wsse prefixes, then adjusts the security header. The password node must exist and be
        /// non-empty; it then gets a Type attribute for the plain-text password profile, and the
        /// wsse declaration is removed from the root element. Any failure is rethrown with the
        /// RecibirCOVE creation error text.
        /// </summary>
        private XmlDocument SoapRecibirCoveServicio(Envelope paramRecibirCove)
        {
            try
            {
                MemoryStream memoryStream = new MemoryStream();
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();

                // The prefixes fix how elements are named in the sent XML; the XPath below relies
                // on the same bindings.
                ns.Add("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");
                ns.Add("oxml", "http://www.ventanillaunica.gob.mx/cove/ws/oxml/");
                ns.Add("wsse", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");

                XmlTextWriter xmltextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
                // Indentation is harmless here because the signature covers the separate original
                // string, not this document.
                xmltextWriter.Formatting = System.Xml.Formatting.Indented;

                XmlSerializer mXmlSerializer = new XmlSerializer(typeof(Envelope));
                // The whole Envelope, header and body, is serialized in one pass.
                mXmlSerializer.Serialize(xmltextWriter, paramRecibirCove, ns);

                //Assign Buffer
                memoryStream.Position = 0;
                XmlDocument mXmlDocument = new XmlDocument();
                mXmlDocument.Load(memoryStream);
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(mXmlDocument.NameTable);
                nsmgr.AddNamespace("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");
                nsmgr.AddNamespace("oxml", "http://www.ventanillaunica.gob.mx/cove/ws/oxml/");
                nsmgr.AddNamespace("wsse", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");


                // lPass[0] is null when the path matches nothing, and the next check reports that
                // as a missing password.
                XmlNodeList lPass = mXmlDocument.SelectNodes("/soapenv:Envelope/soapenv:Header/wsse:Security/wsse:UsernameToken/wsse:Password", nsmgr);
                XmlNode passwordNode = lPass[0];

                // Validar información previa del WebService del SAT antes de construir Petición
                // El nodo de la contraseña siempre presenta un elemento
                if (passwordNode == null)
                {
                    throw new Exception(Errors.PasswordWebServiceSatNotExist);
                }

                // An empty password is treated the same as a missing node.
                if (passwordNode.InnerText.Equals(String.Empty))
                {
                    throw new Exception(Errors.PasswordWebServiceSatNotExist);
                }


                // The attribute has no namespace, so it appears on Password as a plain Type
                // attribute.
                XmlNode attUserPass = mXmlDocument.CreateNode(XmlNodeType.Attribute, "Type", "");
                attUserPass.Value = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordText";

                // SetNamedItem replaces any Type attribute that is already there.
                passwordNode.Attributes.SetNamedItem(attUserPass);

                //eliminando wsse, porque es un nodo hijo, por eso da error la seguridad
                mXmlDocument.DocumentElement.RemoveAttribute("xmlns:wsse");

                MemoryStream output = new MemoryStream();
                // The document is saved into a memory stream that is then closed; the returned
                // XmlDocument is what gets sent.
                mXmlDocument.Save(output);
                memoryStream.Close();
                output.Close();
                xmltextWriter.Close();

                return mXmlDocument;
            }
            catch (Exception ex)
            {
                throw new Exception(Errors.ErrorCreatingRecibirCOVE + " " + ex.Message);
            }
        }

        /// <summary>
        /// Same serialization as SoapRecibirCoveServicio, applied to the answer query, with the
        /// SOAP encoding prefix added and without the password checks. If the Password node is
        /// missing, the attribute step fails and the failure is rethrown with the RespuestaCOVE
        /// creation error text.
        /// </summary>
        private XmlDocument SoapRespuestaCoveServicio(Envelope paramRespuestaCove)
        {
            try
            {
                MemoryStream memoryStream = new MemoryStream();
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");
                // The SOAP encoding prefix is declared only in the query document.
                ns.Add("SOAP-ENC", "http://schemas.xmlsoap.org/soap/encoding/");
                ns.Add("wsse", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
                ns.Add("oxml", "http://www.ventanillaunica.gob.mx/cove/ws/oxml/");

                XmlTextWriter xmltextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
                xmltextWriter.Formatting = System.Xml.Formatting.Indented;

                XmlSerializer mXmlSerializer = new XmlSerializer(typeof(Envelope));
                mXmlSerializer.Serialize(xmltextWriter, paramRespuestaCove, ns);

                //Assign Buffer
                memoryStream.Position = 0;
                XmlDocument mXmlDocument = new XmlDocument();
                mXmlDocument.Load(memoryStream);
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(mXmlDocument.NameTable);
                nsmgr.AddNamespace("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");
                nsmgr.AddNamespace("SOAP-ENC", "http://schemas.xmlsoap.org/soap/encoding/");
                nsmgr.AddNamespace("wsse", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
                nsmgr.AddNamespace("oxml", "http://www.ventanillaunica.gob.mx/cove/ws/oxml/");

                // Same XPath as the request, bound to the same prefixes.
                XmlNodeList lPass = mXmlDocument.SelectNodes("/soapenv:Envelope/soapenv:Header/wsse:Security/wsse:UsernameToken/wsse:Password", nsmgr);
                XmlNode passwordNode = lPass[0];

                XmlNode attUserPass = mXmlDocument.CreateNode(XmlNodeType.Attribute, "Type", "");
                attUserPass.Value = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordText";

                // The same plain-text password marking as on the request.
                passwordNode.Attributes.SetNamedItem(attUserPass);

                //eliminando wsse, porque es un nodo hijo, por eso da error la seguridad
                mXmlDocument.DocumentElement.RemoveAttribute("xmlns:wsse");

                MemoryStream output = new MemoryStream();
                mXmlDocument.Save(output);
                memoryStream.Close();
                output.Close();
                xmltextWriter.Close();

                return mXmlDocument;
            }
            catch (Exception ex)
            {

                throw new Exception(Errors.ErrorCreatingRespuestaCOVE + " " + ex.Message);
            }
        }

        /// <summary>
        /// Metodo para llamar al webservice
        /// </summary>
        /// <param name="XmlData">Objeto tipo XmlDocument habiendo creado antes la envoltura del envelope</param>
        /// <param name="p_NameWS">Nombre del web service configurado</param>
        /// <returns>Retorna un XmlDocument con la respuesta del WebService</returns>
        private XmlDocument CallWebServices(XmlDocument XmlData, string p_NameWS)
        {
            // Looks up the external web-service configuration by name, attaches the request
            // document and lets WebServiceExternalBLL make the call. An empty name, or a name with
            // no configuration, stops before any call is made; every error is rethrown with the
            // COVE call error text.
            try
            {
                if (string.IsNullOrEmpty(p_NameWS))
                {
                    throw new Exception(Errors.WSNameIsNullOrEmpty);
                }

                XmlDocument doc = new XmlDocument();
                WebServiceExternalBLL objWebServiceExternalBLL = new WebServiceExternalBLL(li);
                // The configuration is found by name, and the first match wins.
                IList<WebServiceExternal> lwebService = objWebServiceExternalBLL.Select(new WebServiceExternal() { Name = p_NameWS });
                if (lwebService.Count > 0)
                {
                    WebServiceExternal objWebService = lwebService[0];
                    // The request travels on the configuration object itself.
                    objWebService.XmlData = XmlData;
                    doc = objWebServiceExternalBLL.CallWebService(objWebService);
                }
                else
                {
                    // The error text names the web service that has no configuration.
                    throw new Exception(global::Resources.SupplyTrack.ThereIsNotConfigurationForWS.Replace("#NameWS#", p_NameWS));
                }
                return doc;
            }
            catch (Exception ex)
            {
                throw new Exception(Errors.ErrorCallWebServicesCOVE + " " + ex.Message);
            }
        }
        #endregion

        #region SOLICITAR RECIBIR COVE SERVICIO
        /// <summary>
        /// Metodo para Recibir el Cove por el envelope
        /// </summary>
        public int RecibirCoveServicio(Pag_AsignarAgenteAduanal.HeaderInvoiceForCove objHeaderInvoiceForCove, out string errorMessage)
        {
            // Runs the whole request: build and sign, serialize, send or simulate, and read the
            // operation number, reception time and message. It then stores the sent XML, and on
            // the exact success message it records the acknowledgement and details, updates the
            // invoices and queries the answer at once. It returns the operation number, and
            // errorMessage comes from that answer query. Any other message is thrown, and every
            // exception is logged before it is rethrown.
            try
            {
                // Needs getInformation to have run and the rows and flags to be set.
                Envelope envelope = Fill_RecibirCove(objHeaderInvoiceForCove);
                // Serialization checks the password before anything is sent.
                XmlDocument envelopeWS = SoapRecibirCoveServicio(envelope);

                string mensaje = string.Empty;
                int numOperacion = int.MinValue;
                // DateTime.Today has a zero time of day, so the fallback reception time is
                // midnight, which Convert.ToDateTime later reads as today at 00:00.
                string horaRecepcion = System.DateTime.Today.TimeOfDay.ToString();

                XmlDocument solicitarRecibirCoveServicio = new XmlDocument();

                SettingsBLL objSettingsBLL = new SettingsBLL(li);
                SupplyTrack.Objects.Settings objSetting = new SupplyTrack.Objects.Settings();
                objSetting = objSettingsBLL.SelectColumnValueFromSettinsByColumnNameBool("SimulateResponseForCOVE");
                // The SimulateResponseForCOVE setting swaps the service call for a canned answer
                // built from the test files, so everything after this point runs the same way in
                // both modes.
                if (objSetting.BoolResult)
                {
                    solicitarRecibirCoveServicio = SimuleRecibirCoveService(envelopeWS);
                }
                else
                {
                    // The service name comes from ApplicationSettings.RecibirCoveService.
                    solicitarRecibirCoveServicio = CallWebServices(envelopeWS, ApplicationSettings.RecibirCoveService);
                }


                // The answer is read through the prefix S for the SOAP envelope namespace; the
                // XPath depends only on this binding, not on the prefix the answer itself uses.
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(solicitarRecibirCoveServicio.NameTable);
                nsmgr.AddNamespace("S", "http://schemas.xmlsoap.org/soap/envelope/");
                nsmgr.AddNamespace("wsse", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
                nsmgr.AddNamespace("wsu", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd");

                // Reads the children of the first element inside Body. An answer without that
                // element fails on the index and ends in the catch.
                XmlNodeList body = solicitarRecibirCoveServicio.SelectNodes("/S:Envelope/S:Body", nsmgr);
                for (int x = 0; x < body[0].FirstChild.SelectSingleNode(".").ChildNodes.Count; x++)
                {
                    XmlNode nodo = body[0].FirstChild.SelectSingleNode(".").ChildNodes[x];
                    // Unknown child names are ignored, and a missing numeroDeOperacion leaves
                    // int.MinValue.
                    switch (nodo.Name)
                    {
                        case "numeroDeOperacion":
                            // int.Parse throws on a non-numeric operation number, which also ends
                            // in the catch.
                            numOperacion = int.Parse(nodo.FirstChild.Value);
                            break;
                        case "horaRecepcion":
                            horaRecepcion = nodo.FirstChild.Value;
                            break;
                        case "mensajeInformativo":
                            mensaje = nodo.FirstChild.Value;
                            break;
                    }
                }

                // The sent XML is stored before the message is checked, so a rejected request
                // still leaves its XML on the invoices; in relation mode this applies only to
                // closed invoices.
                KeepRecordCOVEXML(envelopeWS, true);


                // Success is recognized only by this exact text; any other message is thrown as
                // the error.
                if (mensaje == "La recepción del COVE fue exitosa.")
                {
                    // The acknowledgement and the COVE detail are both built from the envelope
                    // object, not from the XML.
                    RecordKeepingAcuseCOVESent(envelope);
                    RecordKeepingCOVEDetail(envelope);
                    if (MultipleInvoice)
                    {
                        // Relation mode updates every filtered row with the operation number and
                        // with the relation number read back from the sent comprobante.
                        string NumeroRelacionFacturas = GetNumeroRelacionFacturas(envelope);
                        UpdateRelatedInvoices(numOperacion, horaRecepcion, NumeroRelacionFacturas);
                    }
                    else
                    {
                        // Single mode records the operation number, reception time, user and COVE
                        // XML flag on idFactura. Subdivision and relation number are cleared here,
                        // and the subdivision is set again below from the sent factura block.
                        FacturaCompraDAL objFacturaCompraDAL = new FacturaCompraDAL();
                        FacturaCompra objFacturaCompra = new FacturaCompra();
                        objFacturaCompra.IdFactura = idFactura;
                        objFacturaCompra.RequestCOVE = numOperacion;
                        // Convert.ToDateTime reads the service's time with the current culture and
                        // throws on text it cannot parse.
                        objFacturaCompra.DateRequestCOVE = Convert.ToDateTime(horaRecepcion);
                        objFacturaCompra.UserRequestCOVE = li.Login;
                        objFacturaCompra.Subdivided = false;
                        objFacturaCompra.NumeroRelacionFacturas = null;
                        objFacturaCompra.COVExML = true;

                        //Nueva validacion, checar si la factura esta cerrada. 
                        if (this.FacturaCerrada(idFactura))
                        {
                            // Only a closed invoice gets the request information, the event and
                            // the seal. An open invoice gets none of them, although its
                            // subdivision flag below is still updated.
                            objFacturaCompraDAL.UpdateInformationRequestCove(objFacturaCompra);
                            if (tipoOperacion.Equals(TOCE_IMP))
                            {
                                // The event object only receives the invoice id inside the using
                                // block; whatever it does happens in its own constructor or
                                // disposal.
                                using (PurchaseInvoiceCOVERequired evt = new PurchaseInvoiceCOVERequired())
                                {
                                    evt.IdPurchaseInvoice = objFacturaCompra.IdFactura;
                                }                            
                            }
                            else
                            {
                                using (SalesInvoiceCOVERequired evt = new SalesInvoiceCOVERequired())
                                {
                                    evt.IdSalesInvoice = objFacturaCompra.IdFactura;
                                }                            
                            }
                            // The seal is the signature kept by Fill_RecibirCove for this
                            // envelope.
                            objFacturaCompra.Sello = Firma;
                            objFacturaCompraDAL.UpdateSello(objFacturaCompra);
                        }
                        
                        // Only the single-invoice service carries a factura block with a
                        // subdivision flag.
                        if (envelope.Body.solicitarRecibirCoveServicio != null)
                        {
                            bool Subdivided = false;
                            // A subdivision value of 1 becomes true; any other value becomes
                            // false.
                            if (envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].factura.subdivision == 1)
                            {
                                Subdivided = true;
                            }

                            UpdateInvoiceSubdividedField(idFactura, Subdivided);
                        }
                    }                    
                    // The answer is queried right away with the new operation number. Its status
                    // code is not used here; only its error text is passed out through
                    // errorMessage.
                    int response = ConsultarRespuestaCoveServicio(numOperacion, out errorMessage);
                    return numOperacion;
                }
                else
                {
                    // The service's own message becomes the exception text, is logged below and
                    // reaches the caller.
                    throw new Exception(mensaje);
                }
            }
            catch (Exception ex)
            {
                // Every failure is logged with the session login before it is rethrown.
                ErrorLogBLL.InsertErrorLog(ex, li);
                throw ex;
            }

        }
        #endregion

        #region Validación de factura cerrada
        /// <summary>
        /// Reads the invoice by id. Callers use it to skip open invoices when saving XML,
        /// acknowledgements, COVE detail and request data.
        /// </summary>
        protected bool FacturaCerrada(int idFactura)
        {
            FacturaDAL objFacturaDAL = new FacturaDAL(); //Invoca la consulta que extrae datos relacionados a la factura que se basa en el IdFActura
            // The invoice is read through the DAL directly rather than through FacturaBLL.
            Factura objFactura = objFacturaDAL.SelectfacturaById(idFactura);
            if (objFactura.IndicadorEstado == "F")
            {   
                return true; // si la factura esta F, significa que la misma esta Cerrada 
            }
            else
            {
                return false; // sino mandara FALSE   
            }   
        }
        #endregion
        #region SERVICIO CONSULTAR RESPUESTA
        /// <summary>
        /// Metodo para Obtener el Control de Errores de la Peticion Soap
        /// </summary>
        public int ConsultarRespuestaCoveServicio(int paramNumeroDeOperacion , out string error)
        {
            // Queries the answer for an operation number. It returns 1 when neither an eDocument
            // nor a true error flag is found, 2 when an eDocument is found and 3 when the error
            // flag is true. On 2 it stores the eDocument and amendment number, raises the
            // generated events and records the response XML, acknowledgement and COVE detail; on 3
            // it marks the invoices with an error. The response XML is stored in every case, and
            // error collects the service's error texts as HTML lines.
            try
            {
                // 1 is the starting value, kept when the answer has neither an eDocument nor a
                // true error flag.
                int responseOperation = 1;
                string eDocumentCove = string.Empty;
                string numeroAdenda = string.Empty;
                bool ContinueErrors = false;
                error = string.Empty;

                string numeroFacturaORelacionFacturas = string.Empty;
                // The query needs the FIEL and certificate loaded by getInformation.
                Envelope consultarRespuestaEnvelope = Fill_ConsultarRespuestaCoveServicio(paramNumeroDeOperacion);
                XmlDocument envelopeWS = SoapRespuestaCoveServicio(consultarRespuestaEnvelope);

                XmlDocument solicitarRecibirCoveServicio = new XmlDocument();

                SettingsBLL objSettingsBLL = new SettingsBLL(li);
                SupplyTrack.Objects.Settings objSetting = new SupplyTrack.Objects.Settings();
                objSetting = objSettingsBLL.SelectColumnValueFromSettinsByColumnNameBool("SimulateResponseForCOVE");
                // The same simulation switch as in the reception, with its own canned file.
                if (objSetting.BoolResult)
                {
                    solicitarRecibirCoveServicio = SimuleConsultarRespuestaCoveService(envelopeWS);
                }
                else
                {
                    solicitarRecibirCoveServicio = CallWebServices(envelopeWS, ApplicationSettings.ConsultarRespuestaCoveService);
                }

                

                XmlNamespaceManager nsmgr = new XmlNamespaceManager(solicitarRecibirCoveServicio.NameTable);
                nsmgr.AddNamespace("S", "http://schemas.xmlsoap.org/soap/envelope/");
                nsmgr.AddNamespace("wsse", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
                nsmgr.AddNamespace("wsu", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd");

                // Only the respuestasOperaciones children of the first Body element are parsed
                // here; the whole child list is later handed to RecordKeepingAcuseCOVEResponse.
                XmlNodeList body = solicitarRecibirCoveServicio.SelectNodes("/S:Envelope/S:Body", nsmgr);
                XmlNode nodo = body[0];
                XmlNode nodo1 = nodo.FirstChild;
                XmlNodeList list = nodo1.ChildNodes;
                foreach (XmlNode childNode in list)
                {
                    string name = childNode.Name;
                    switch (name)
                    {
                        case "respuestasOperaciones":
                            XmlNodeList childList = childNode.ChildNodes;
                            foreach (XmlNode child in childList)
                            {
                                name = child.Name;
                                switch (name)
                                {
                                    // The status follows the last relevant node in document order:
                                    // an eDocument after a true contieneError turns 3 back into 2,
                                    // and a true contieneError after an eDocument turns 2 into 3.
                                    case "contieneError":
                                        ContinueErrors = Convert.ToBoolean(child.FirstChild.Value);
                                        if (ContinueErrors)
                                            responseOperation = 3;
                                        break;
                                    case "eDocument":
                                        eDocumentCove = child.FirstChild.Value; //Este es el valor del COVE ya creado.
                                        responseOperation = 2;
                                        break;
                                    case "numeroAdenda":
                                        // The amendment number stays empty when the answer has no
                                        // such node.
                                        numeroAdenda = child.FirstChild.Value;
                                        break;
                                    case "numeroFacturaORelacionFacturas":
                                        numeroFacturaORelacionFacturas = child.FirstChild.Value;
                                        break;
                                    // Each errors node adds the invoice or relation number seen so
                                    // far, then each error text, all separated by <br /> for
                                    // display; the number is empty when its node comes after the
                                    // errors. Example: number F1 with errors E1 and E2 gives
                                    // 'F1:<br />E1<br />E2<br />'.
                                    case "errores":
                                        XmlNodeList errors = child.ChildNodes;
                                        error = error + numeroFacturaORelacionFacturas + ":<br />";
                                        foreach (XmlNode node in errors)
                                        {
                                            error = error +node.FirstChild.Value + "<br />";
                                        }
                                        break;
                                }
                            }
                            break;
                    }
                }

                if (responseOperation == 2)
                {
                    // Relation mode gives every filtered row the same eDocument and amendment
                    // number; single mode updates only idFactura.
                    if (MultipleInvoice)
                    {
                        // Same Accion filter as the builders, so the updated rows are exactly the
                        // ones sent.
                        List<EnvelopeCOVEBLL.InvoiceRowForCove> lstInvoiceFilter = lstInvoiceRowForCove.Where(x => x.Accion == EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion.RequerirCove).ToList();
                        if (IsAdenda)
                            lstInvoiceFilter = lstInvoiceRowForCove.Where(x => x.Accion == EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion.Adenda).ToList();

                        foreach (EnvelopeCOVEBLL.InvoiceRowForCove itemInvoice in lstInvoiceFilter)
                        {
                            // UpdateeDocument also sets the COVE XML flag, which is true only when
                            // the eDocument is not empty.
                            UpdateeDocument(itemInvoice.IdFactura, eDocumentCove, numeroAdenda);
                            if (tipoOperacion.Equals(TOCE_IMP))
                            {
                                using (PurchaseInvoiceCOVEGenerated evt = new PurchaseInvoiceCOVEGenerated())
                                {
                                    evt.IdPurchaseInvoice = itemInvoice.IdFactura;
                                }                                
                            }
                            else
                            {
                                using (SalesInvoiceCOVEGenerated evt = new SalesInvoiceCOVEGenerated())
                                {
                                    evt.IdSalesInvoice = itemInvoice.IdFactura;
                                }                                
                            }
                            
                        }
                    }
                    else
                    {
                        // Single mode relies on idFactura still naming the invoice that was sent.
                        UpdateeDocument(idFactura, eDocumentCove, numeroAdenda);
                        if (tipoOperacion.Equals(TOCE_IMP))
                        {
                            using(PurchaseInvoiceCOVEGenerated evt = new PurchaseInvoiceCOVEGenerated())
                            {
                                evt.IdPurchaseInvoice = idFactura;    
                            }
                            
                        }
                        else
                        {
                            using(SalesInvoiceCOVEGenerated evt = new SalesInvoiceCOVEGenerated())
                            {
                                evt.IdSalesInvoice = idFactura;    
                            }
                        }
                    }

                    // The response XML, acknowledgement and detail are recorded only after the
                    // invoices hold the eDocument. RecordKeepingCOVEDetailResponse needs the
                    // COVEInfo rows written on the request side.
                    KeepRecordCOVEXML(solicitarRecibirCoveServicio, false);
                    RecordKeepingAcuseCOVEResponse(list);                    
                    RecordKeepingCOVEDetailResponse(eDocumentCove);

                    return responseOperation;
                }
                else if(responseOperation == 3)
                {
                    // Errors mark the same rows an eDocument would have updated. The method then
                    // falls through to store the response XML and return 3.
                    if (MultipleInvoice)
                    {
                        List<EnvelopeCOVEBLL.InvoiceRowForCove> lstInvoiceFilter = lstInvoiceRowForCove.Where(x => x.Accion == EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion.RequerirCove).ToList();
                        if (IsAdenda)
                            lstInvoiceFilter = lstInvoiceRowForCove.Where(x => x.Accion == EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion.Adenda).ToList();

                        foreach (EnvelopeCOVEBLL.InvoiceRowForCove itemInvoice in lstInvoiceFilter)
                        {
                            UpdateErrorCove(itemInvoice.IdFactura);
                        }
                    }
                    else
                    {
                        // Single mode marks only idFactura.
                        UpdateErrorCove(idFactura);
                    }
                }
                // Shared ending for codes 1 and 3; code 2 has already returned after storing the
                // XML.
                KeepRecordCOVEXML(solicitarRecibirCoveServicio, false);
                return responseOperation;
            }
            catch (Exception ex)
            {
                // Failures are logged before they are rethrown, as in the reception.
                ErrorLogBLL.InsertErrorLog(ex, li); 
                throw ex;
            }
        }

        
        #endregion

        #region Setters
        /// <summary>
        /// Returns RFC_CONSULTA unchanged; the builders split it on '|'.
        /// </summary>
        public string GetRFC()
        {
            return RFC_CONSULTA;
        }

        #endregion

        /// <summary>
        /// Valida que exista la fiel enviada en el parámetro. Además crea la llave pública del certificado indicado en la FIEL.
        /// </summary>
        /// <param name="idpatente"></param>
        /// <param name="idFiel"></param>
        /// <param name="idCompany"></param>
        public void getInformation(int idpatente, int idFiel, int idCompany)
        {
            // Must run before any envelope is built. It loads the active, valid FIEL with this id
            // for the company and requires exactly one match. It builds the certificate key from
            // the FIEL's certificate file, in the TmpCFDI folder under the server path and tagged
            // with the login. Only after that succeeds are IdFiel and AutomotiveIndustry set, the
            // latter from the FIEL's automotive flag.
            FielBLL objFIELBLL = new FielBLL(li);
            FIELFinder objFIELFinder = new FIELFinder();
            objFIELFinder.IdFIEL = idFiel;
            objFIELFinder.Active = true;
            objFIELFinder.IdCompany = idCompany;
            IList<FIEL> lCompany = objFIELBLL.SelectValidFIEL(objFIELFinder);
            if (lCompany.Count == 1 && lCompany != null)
            {
                _FIEL = lCompany[0];
                // The certificate key is kept for every certificate block of this object.
                certificateKey = new CertificateKey(_FIEL.CertificateFile, ServerPath + "\\TmpCFDI\\", li.Login);
            }
            else
            {
                throw new Exception(global::Resources.SupplyTrack.InvalidFiel);
            }
            IdFiel = idFiel;
            // AutomotiveIndustry is overwritten here, so it always matches the FIEL in use.
            AutomotiveIndustry = objFIELBLL.SelectIndustriaAutomotrizFiel(IdFiel);
        }

        #region Actualizar Requests
        /// <summary>
        /// metodo para Actualizar el campo de Subdivisión de la factura.
        /// </summary>
        /// <param name="IdFactura">Id de la factura a actualizar</param>
        /// <param name="Subdivided">Indica si la factura está subdividida</param>
        private void UpdateInvoiceSubdividedField(int IdFactura, bool Subdivided)
        {
            // Reads the invoice and saves it back with the new subdivision flag. An unknown id is
            // skipped without error.
            FacturaBLL objFacturaBLL = new FacturaBLL(li);
            Factura objFactura = objFacturaBLL.Select(IdFactura);
            if (objFactura != null)
            {
                objFactura.Subdivided = Subdivided;
                objFacturaBLL.Update(objFactura);
            }
        }

        /// <summary>
        /// Builds one Mercancia per detail of the invoice in idFactura, not of any argument, so
        /// callers must set idFactura first. Quantities are rounded to 3 decimals, unit and total
        /// values to 6, and the dollar value is the total times the currency factor rounded to 4.
        /// An invoice without details throws. Example: a total of 1234.5678 with factor 0.05 gives
        /// 61.72839, sent as 61.7284.
        /// </summary>
        public Mercancia[] Fill_Mercancias(int paramIdMoneda, decimal paramFactorMoneda)
        {
            FacturaDetalleBLL objFacturaDetalleBLL = new FacturaDetalleBLL(li);
            // Details come from the COVE-specific query, so its filter decides which lines are
            // sent.
            IList<FacturaDetalle> lFacturaDetalle = objFacturaDetalleBLL.SelectFacturaDetallesForCOVEByIdFactura(idFactura);
            IList<FacturaDetalle> FacturaDetalleList = new List<FacturaDetalle>();

            if (lFacturaDetalle.Count > 0)
            {
                foreach (FacturaDetalle detalle in lFacturaDetalle)
                {
                    FacturaDetalleList.Add(detalle);
                }

                int count = FacturaDetalleList.Count;
                // The currency code is looked up once and shared by every line.
                string Moneda = getMoneda(paramIdMoneda);
                Mercancia[] lMercancia = new Mercancia[count];
                for (int i = 0; i < count; i++)
                {
                    FacturaDetalle objDetail = FacturaDetalleList[i];
                    lMercancia[i] = new Mercancia();

                    // A blank description leaves descripcionGenerica unset; otherwise it is
                    // trimmed and cleaned.
                    if (!string.IsNullOrWhiteSpace(FacturaDetalleList[i].Descripcion))
                    {                        
                        lMercancia[i].descripcionGenerica = ClassTools.RemoveSpecialCharacters(FacturaDetalleList[i].Descripcion.Trim(), false);
                    }

                    // A specific-description array always comes back, so this null test always
                    // passes.
                    DescripcionMercancia[] lDescMercancia = Fill_DescripcionesEspecificas(objDetail.IdDetalleFactura, objDetail.IdParte, objDetail.Brand, objDetail.SubModel, objDetail.Model);
                    if (lDescMercancia != null)
                    {
                        lMercancia[i].descripcionesEspecificas = lDescMercancia;
                    }
                    // SendUMTtoCOVE picks CantidadUMT with IdUMT over CantidadUMC with IdUMC; each
                    // pair is used whole, so a quantity always travels with its own unit.
                    if (objDetail.SendUMTtoCOVE)
                    {
                        lMercancia[i].cantidad = decimal.Round(objDetail.CantidadUMT, 3);
                        lMercancia[i].claveUnidadMedida = getClaveUnidadMedida((int)objDetail.IdUMT);
                    }
                    else
                    {
                        lMercancia[i].cantidad = decimal.Round(objDetail.CantidadUMC, 3);
                        lMercancia[i].claveUnidadMedida = getClaveUnidadMedida(objDetail.IdUMC);
                    }
                    
                    // decimal.Round rounds ties to even, so a value exactly halfway ends on an
                    // even last digit.
                    lMercancia[i].valorUnitario = decimal.Round(objDetail.PrecioUnitario, 6);
                    lMercancia[i].valorTotal = decimal.Round(objDetail.Total, 6);
                    // The factor multiplies the unrounded total, and the product is rounded once.
                    lMercancia[i].valorDolares = decimal.Round(paramFactorMoneda * objDetail.Total, 4);

                    lMercancia[i].tipoMoneda = Moneda;
                }
                return lMercancia;
            }
            else
                throw new Exception(Errors.InvoiceWithoutDetails);
        }
        #endregion

        #region Simular llamadas a Ws externo
        /// <summary>
        /// Returns a canned reception answer loaded from Test/COVEWS under the server path, with a
        /// random eight-digit operation number and the current time as reception time; the request
        /// itself is ignored. The rest of the answer, including the message RecibirCoveServicio
        /// compares, comes from the test file as it is.
        /// </summary>
        public XmlDocument SimuleRecibirCoveService(XmlDocument doc)
        {
            Random rand = new Random();
            XmlDocument receptor = new XmlDocument();
            // GetFullPath normalizes the mixed separators in the built path.
            string ruta = System.IO.Path.GetFullPath(ServerPath + "/Test/COVEWS/solicitarRecibirCoveServicioResponse.xml");
            receptor.Load(ruta);
            XmlNodeList operacionNumeroArray = receptor.GetElementsByTagName("numeroDeOperacion");
            // Random.Next excludes its upper bound, so the number lies between 10000000 and
            // 99999998.
            operacionNumeroArray[0].InnerText = rand.Next(10000000, 99999999).ToString();
            XmlNodeList horaArray = receptor.GetElementsByTagName("horaRecepcion");
            // The time is written with the current culture, which is the same culture
            // Convert.ToDateTime later uses to read it.
            horaArray[0].InnerText = System.DateTime.Now.ToString();
            return receptor;
        }
        /// <summary>
        /// Returns a canned answer to the query in doc. It copies the requested operation number,
        /// stamps the current time, adds a random amendment number for amendments and sets an
        /// eDocument. A new request gets a random COVE-like number; an amendment reuses the COVE of
        /// the invoices sent under that operation when they agree, and a random one otherwise.
        /// </summary>
        public XmlDocument SimuleConsultarRespuestaCoveService(XmlDocument doc)
        {
            Random rand = new Random();
            XmlDocument receptor = new XmlDocument();
            string ruta = System.IO.Path.GetFullPath(ServerPath + "/Test/COVEWS/solicitarConsultarRespuestaCoveServicioResponse.xml");
            receptor.Load(ruta);
            // Amendment numbers are ADEN followed by nine random digits, placed right after the
            // first child of respuestasOperaciones.
            if (IsAdenda)
            {
                XmlNode adendaNumberNode = receptor.CreateNode(XmlNodeType.Element, "numeroAdenda", null);
                adendaNumberNode.InnerText = "ADEN" + rand.Next(100000000, 999999999);
                XmlNodeList bodyNode = receptor.GetElementsByTagName("respuestasOperaciones");
                bodyNode[0].InsertAfter(adendaNumberNode, bodyNode[0].FirstChild);
            }

            // GetElementsByTagName matches the qualified name, so the prefix must be oxml, as
            // written by SoapRespuestaCoveServicio.
            XmlNodeList numeroOperacionArray = doc.GetElementsByTagName("oxml:numeroOperacion");
            XmlNodeList numberUsernameArray = doc.GetElementsByTagName("Username");
            XmlNodeList operacionNumeroArray = receptor.GetElementsByTagName("numeroOperacion");
            // The canned answer echoes the requested operation number, so later lookups by number
            // find the sent invoices.
            operacionNumeroArray[0].InnerText = numeroOperacionArray[0].InnerText;
            XmlNodeList eDocumentArray = receptor.GetElementsByTagName("eDocument");
            string eDocument;
            if (!IsAdenda)
            {
                // The pattern is COVE, three digits, a letter, a digit from 0 to 8, three letters
                // and another digit from 0 to 8; for example COVE123A4BCD5.
                eDocument = "COVE" + rand.Next(100, 999) + this.GetLetter(true) + rand.Next(0, 9) + this.GetRandomString(3, true) + rand.Next(0, 9);
                eDocumentArray[0].InnerText = eDocument;
            }
            else
            {
                FacturaBLL objFacturaBLL = new FacturaBLL(li);
                IList<Factura> lstFactura = new List<Factura>();
                // Invoices are found by the operation number just copied from the request.
                lstFactura = objFacturaBLL.SelectInvoicesByNumeroOperacion(operacionNumeroArray[0].InnerText);
                string eDocumentCove = NumeroCove(lstFactura);
                if (!string.IsNullOrEmpty(eDocumentCove))
                {
                    // When NumeroCove finds a shared COVE, the first listed invoice's stored
                    // eDocument is sent back.
                    eDocumentArray[0].InnerText = lstFactura[0].EDocument;
                }
                else
                {
                    eDocument = "COVE" + rand.Next(100, 999) + this.GetLetter(true) + rand.Next(0, 9) + this.GetRandomString(3, true) + rand.Next(0, 9);
                    eDocumentArray[0].InnerText = eDocument;
                }
            }
            XmlNodeList horaArray = receptor.GetElementsByTagName("horaRecepcion");
            // The reception time is written with the current culture.
            horaArray[0].InnerText = System.DateTime.Now.ToString();
            return receptor;
        }

        /// <summary>
        /// Concatenates Length letters from GetLetter, in upper case when ToUpper is true. A Length
        /// of 0 or less gives an empty string.
        /// </summary>
        public string GetRandomString(int Length, bool ToUpper)
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            string letter = string.Empty;
            for (int i = 0; i < Length; i++)
            {
                stringBuilder.Append(GetLetter(ToUpper));
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Picks one of the 26 letters a to z with a generator seeded from the current millisecond,
        /// then changes its case as requested.
        /// </summary>
        public string GetLetter(bool ToUpper)
        {
            System.Random rnd = new System.Random(DateTime.Now.Millisecond);
            int letter = rnd.Next(0, 26);
            char ch = (char)('a' + letter);
            if (ToUpper)
            {
                return ch.ToString().ToUpper();
            }
            else
            {
                return ch.ToString().ToLower();
            }
        }
        #endregion

        #region Generar NumeroRelacion
        /// <summary>
        /// extrae datos del formateo del numero de relacion, año, mes, dia, hora, min y seg
        /// </summary>
        /// <returns>cadena</returns>
        public string GenerateNumeroRelacionFacturas()
        {
            // Builds a 14-character stamp from local time: the four-digit year, then month, day,
            // hour (24-hour), minute and second, each padded to two digits. Example: month 3, day
            // 5 at 09:07:04 gives the year followed by 0305090704. Two relations started within
            // the same second get the same number.
            DateTime now = System.DateTime.Now;
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            stringBuilder.Append(now.Year.ToString());
            stringBuilder.Append(now.Month < 10 ? "0" + now.Month.ToString() : now.Month.ToString());
            stringBuilder.Append(now.Day < 10 ? "0" + now.Day.ToString() : now.Day.ToString());
            stringBuilder.Append(now.Hour < 10 ? "0" + now.Hour.ToString() : now.Hour.ToString());
            stringBuilder.Append(now.Minute < 10 ? "0" + now.Minute.ToString() : now.Minute.ToString());
            stringBuilder.Append(now.Second < 10 ? "0" + now.Second.ToString() : now.Second.ToString());

            return stringBuilder.ToString();
        }
        #endregion

        #region Update COVE
        #region Update RFC + COVE
        /// <summary>
        /// Writes the eDocument, amendment number and COVE XML flag for one invoice through the
        /// purchase-invoice DAL. An empty eDocument stores the flag as false.
        /// </summary>
        private void UpdateeDocument(int IdFactura, string eDocument, string Adenda)
        {
            FacturaCompraDAL objFacturaCompraDAL = new FacturaCompraDAL();
            FacturaCompra objFacturaCompra = new FacturaCompra();
            objFacturaCompra.IdFactura = IdFactura;
            objFacturaCompra.EDocument = eDocument;
            objFacturaCompra.Adenda = Adenda;
            objFacturaCompra.COVExML = String.IsNullOrEmpty(eDocument) ? false : true;
            objFacturaCompraDAL.UpdateeDocumentCove(objFacturaCompra);
        }

        /// <summary>
        /// Marks one invoice as having a COVE error; only the invoice id is sent.
        /// </summary>
        private void UpdateErrorCove(int IdFactura)
        {
            FacturaCompraDAL objFacturaCompraDAL = new FacturaCompraDAL();
            FacturaCompra objFacturaCompra = new FacturaCompra();
            objFacturaCompra.IdFactura = IdFactura;
            objFacturaCompraDAL.UpdateErrorCove(objFacturaCompra);
        }
        #endregion

        #region Update RequestCOVE
        /// <summary>
        /// Reads back the relation number of the sent comprobante from the service that matches
        /// AutomotiveIndustry. It returns null for a null envelope, or when that service is absent,
        /// as in single mode.
        /// </summary>
        private string GetNumeroRelacionFacturas(Envelope objEnvelope)
        {
            string NumeroRelacionFacturas = null;
            if (objEnvelope != null)
            {
                if (AutomotiveIndustry)
                {
                    if (objEnvelope.Body.solicitarRecibirRelacionFacturasIAServicio != null)
                    {
                        // The number is taken from the envelope that was signed, so it matches
                        // what the service received.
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
            return NumeroRelacionFacturas;
        }

        /// <summary>
        /// metodo para Actualizar el campo de Request Cove.
        /// </summary>
        /// <param name="operationNumber">Numero de operación, ya sea devuelto por la peticion de recibir cove o consultar cove</param>
        /// <param name="horaRecepcion">hora en que se realizo la peticion</param>
        /// <param name="NumeroRelacionFacturas">Cadena String que indica el numero de relacion</param>
        private void UpdateRelatedInvoiceDetails(int operationNumber, string horaRecepcion, string NumeroRelacionFacturas)
        {
            // Saves request data per invoice detail. For each filtered row it stores the row's
            // detail id and subdivision with the operation number, reception time, user, signature
            // and relation number, and then marks the row as requested with that number.
            FacturaDetalleBLL objFacturaDetalleBLL = new FacturaDetalleBLL(li);

            // Same Accion filter as the builders.
            List<EnvelopeCOVEBLL.InvoiceRowForCove> lstInvoiceFilter = lstInvoiceRowForCove.Where(x => x.Accion == EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion.RequerirCove).ToList();
            if (IsAdenda)
                lstInvoiceFilter = lstInvoiceRowForCove.Where(x => x.Accion == EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion.Adenda).ToList();

            foreach (EnvelopeCOVEBLL.InvoiceRowForCove itemInvoice in lstInvoiceFilter)
            {
                FacturaDetalle objFacturaDetalle = new FacturaDetalle();
                objFacturaDetalle.IdDetalleFactura = itemInvoice.IdDetalleFactura;
                objFacturaDetalle.Subdivided = itemInvoice.Subdivided;
                objFacturaDetalle.RequestCOVE = operationNumber;
                // Convert.ToDateTime parses horaRecepcion with the current culture and throws on
                // text it cannot read.
                objFacturaDetalle.DateRequestCOVE = Convert.ToDateTime(horaRecepcion);
                objFacturaDetalle.UserRequestCOVE = li.Login;
                objFacturaDetalle.Sello = Firma;
                objFacturaDetalle.NumeroRelacionFacturas = NumeroRelacionFacturas;

                objFacturaDetalleBLL.UpdateInformationRequestCoveForDetailInvoice(objFacturaDetalle);
                // The row takes the service's operation number in place of the one it was built
                // with.
                itemInvoice.SetRequestCOVE(operationNumber);
                itemInvoice.SetRequestedCove();
            }
        }

        /// <summary>
        /// Metodo para Actualizar el campo de Request Cove.
        /// </summary>
        /// <param name="operationNumber">Numero de operación, ya sea devuelto por la peticion de recibir cove o consultar cove</param>
        private void UpdateRelatedInvoices(int operationNumber, string horaRecepcion, string NumeroRelacionFacturas)
        {
            // Saves request data per invoice of a relation, only for closed invoices. One
            // FacturaCompra object is reused: the operation number, time and user set once apply
            // to all, while subdivision, id and relation number change per row. After the first
            // closed invoice, Sello already holds Firma when the next update runs.
            FacturaCompraDAL objFacturaCompraDAL = new FacturaCompraDAL();

            #region Update Factura Request Cove
            // Time and user are set once for the whole relation.
            FacturaCompra objFacturaCompra = new FacturaCompra()
            {
                RequestCOVE = operationNumber,
                DateRequestCOVE = Convert.ToDateTime(horaRecepcion),
                UserRequestCOVE = li.Login
            };

            // Same Accion filter as the builders, so every sent invoice is considered.
            List<EnvelopeCOVEBLL.InvoiceRowForCove> lstInvoiceFilter = lstInvoiceRowForCove.Where(x => x.Accion == EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion.RequerirCove).ToList();
            if (IsAdenda)
                lstInvoiceFilter = lstInvoiceRowForCove.Where(x => x.Accion == EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion.Adenda).ToList();

            for (int i = 0; i < lstInvoiceFilter.Count; i++)
            {
                // Only these three values change from one invoice to the next.
                objFacturaCompra.Subdivided = lstInvoiceFilter[i].Subdivided;
                objFacturaCompra.IdFactura = lstInvoiceFilter[i].IdFactura;
                objFacturaCompra.NumeroRelacionFacturas = NumeroRelacionFacturas;

                //Nueva validacion, checar si la factura esta cerrada. 
                if (this.FacturaCerrada(lstInvoiceFilter[i].IdFactura))
                {
                    // For each invoice the order is request data, then the event, then the seal.
                    objFacturaCompraDAL.UpdateInformationRequestCove(objFacturaCompra);

                    if (tipoOperacion.Equals(TOCE_IMP))
                    {
                        using (PurchaseInvoiceCOVERequired evt = new PurchaseInvoiceCOVERequired())
                        {
                            evt.IdPurchaseInvoice = objFacturaCompra.IdFactura;    
                        }                        
                    }
                    else
                    {
                        using (SalesInvoiceCOVERequired evt = new SalesInvoiceCOVERequired())
                        {
                            evt.IdSalesInvoice = objFacturaCompra.IdFactura;    
                        }                        
                    }
                    // The seal is the signature of the relation, so all invoices share it.
                    objFacturaCompra.Sello = Firma;
                    objFacturaCompraDAL.UpdateSello(objFacturaCompra);
                }
            }

            #endregion
        }
        #endregion

        #region GUARDAR XML
        #region XML - COVE
        /// <summary>
        /// Stores the request XML (Request true) or the response XML for the invoices: in relation
        /// mode for each closed filtered row, and in single mode for idFactura without the closed
        /// check.
        /// </summary>
        public void KeepRecordCOVEXML(XmlDocument XmlData, bool Request)
        {

            COVEFilesBLL objCOVEFilesBLL = new COVEFilesBLL(li);
            if (Request)
            {

                // Relation mode stores one copy of the same XML per closed invoice.
                if (MultipleInvoice)
                {
                    List<EnvelopeCOVEBLL.InvoiceRowForCove> lstInvoiceFilter = lstInvoiceRowForCove.Where(x => x.Accion == EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion.RequerirCove).ToList();
                    if (IsAdenda)
                        lstInvoiceFilter = lstInvoiceRowForCove.Where(x => x.Accion == EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion.Adenda).ToList();

                    for (int i = 0; i < lstInvoiceFilter.Count; i++)
                    {
                        if (this.FacturaCerrada(lstInvoiceFilter[i].IdFactura)) //Valida si la factura esta cerrada, para guardar los XML
                        {
                            objCOVEFilesBLL.GenerateXMLSent(lstInvoiceFilter[i].IdFactura, XmlData);
                        }
                    }
                }
                else
                {
                    // Single mode saves the XML even for an open invoice.
                    objCOVEFilesBLL.GenerateXMLSent(idFactura, XmlData);
                }
            }
            else
            {
                if (MultipleInvoice)
                {

                    List<EnvelopeCOVEBLL.InvoiceRowForCove> lstInvoiceFilter = lstInvoiceRowForCove.Where(x => x.Accion == EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion.RequerirCove).ToList();
                    if (IsAdenda)
                        lstInvoiceFilter = lstInvoiceRowForCove.Where(x => x.Accion == EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion.Adenda).ToList();

                    for (int i = 0; i < lstInvoiceFilter.Count; i++)
                    {
                        if (this.FacturaCerrada(lstInvoiceFilter[i].IdFactura))  //Valida si la factura esta cerrada, para guardar los XML
                        {
                            objCOVEFilesBLL.GenerateXMLResponse(lstInvoiceFilter[i].IdFactura, XmlData);
                        }
                    }
                }
                else
                {
                    // Single mode saves the response XML even for an open invoice.
                    objCOVEFilesBLL.GenerateXMLResponse(idFactura, XmlData);
                }
            }
        }
        #endregion        

        #region Account COVE Request Sent
        /// <summary>
        /// Records the sending side of the acknowledgement: the requester RFC from the header user,
        /// the original string and signature from comprobantes[0], the modification time and user,
        /// and the requester name from the FIEL matching that RFC and company. Relation mode saves
        /// it for each closed filtered row, and single mode for idFactura. The record is passed to
        /// InsertUpdateAcuseCOVE with false here and with true from the response side.
        /// </summary>
        public void RecordKeepingAcuseCOVESent(Envelope envelope)
        {
            try
            {
                // A null envelope saves nothing.
                if (envelope != null)
                {
                    AcuseCOVE objAcuseCOVE = new AcuseCOVE();
                    AcuseCOVEBLL objAcuseCOVEBLL = new AcuseCOVEBLL(li);
                    FielBLL objFielBLL = new FielBLL(li);
                    FIEL objFielSolicitante = new FIEL();
                    FIELFinder objFIELFinder = new FIELFinder();

                    if (MultipleInvoice)
                    {
                        if (AutomotiveIndustry)
                        {
                            if (envelope.Body.solicitarRecibirRelacionFacturasIAServicio != null)
                            {

                                // The header user is the FIEL RFC set by Fill_Header.
                                objAcuseCOVE.RFCsolicitante = envelope.Header.Security.UsernameToken.Username;
                                objAcuseCOVE.CadenaOriginal = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].firmaElectronica.cadenaOriginal;
                                objAcuseCOVE.SelloDigital = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].firmaElectronica.firma;
                                objAcuseCOVE.FechaModificacion = System.DateTime.Now;
                                objAcuseCOVE.UsuarioModificacion = li.Login;

                                objFIELFinder.RFC = objAcuseCOVE.RFCsolicitante;
                                objFIELFinder.IdCompany = li.IdCompany;
                                objFielSolicitante = objFielBLL.SelectFielByRFCandIdCompany(objFIELFinder);

                                // When no FIEL matches, Solicitante is left unset and the record
                                // is still saved.
                                if (objFielSolicitante != null)
                                {
                                    objAcuseCOVE.Solicitante = objFielSolicitante.Name;
                                }

                                // Same Accion filter as the builders.
                                List<EnvelopeCOVEBLL.InvoiceRowForCove> lstInvoiceFilter = lstInvoiceRowForCove.Where(x => x.Accion == EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion.RequerirCove).ToList();
                                if (IsAdenda)
                                    lstInvoiceFilter = lstInvoiceRowForCove.Where(x => x.Accion == EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion.Adenda).ToList();

                                for (int i = 0; i < lstInvoiceFilter.Count; i++)
                                {
                                    if (this.FacturaCerrada(lstInvoiceFilter[i].IdFactura))//Valida si la factura esta cerrada, para guardar el Acuse de COVE
                                    {
                                        // The same object is saved once per invoice, with only
                                        // IdFactura changed.
                                        objAcuseCOVE.IdFactura = lstInvoiceFilter[i].IdFactura;
                                        objAcuseCOVEBLL.InsertUpdateAcuseCOVE(objAcuseCOVE, false);
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio != null)
                            {
                                objAcuseCOVE.RFCsolicitante = envelope.Header.Security.UsernameToken.Username;
                                objAcuseCOVE.CadenaOriginal = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].firmaElectronica.cadenaOriginal;
                                objAcuseCOVE.SelloDigital = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].firmaElectronica.firma;
                                objAcuseCOVE.FechaModificacion = System.DateTime.Now;
                                objAcuseCOVE.UsuarioModificacion = li.Login;

                                objFIELFinder.RFC = objAcuseCOVE.RFCsolicitante;
                                objFIELFinder.IdCompany = li.IdCompany;
                                objFielSolicitante = objFielBLL.SelectFielByRFCandIdCompany(objFIELFinder);
                                if (objFielSolicitante != null)
                                {
                                    objAcuseCOVE.Solicitante = objFielSolicitante.Name;
                                }

                                List<EnvelopeCOVEBLL.InvoiceRowForCove> lstInvoiceFilter = lstInvoiceRowForCove.Where(x => x.Accion == EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion.RequerirCove).ToList();
                                if (IsAdenda)
                                    lstInvoiceFilter = lstInvoiceRowForCove.Where(x => x.Accion == EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion.Adenda).ToList();

                                for (int i = 0; i < lstInvoiceFilter.Count; i++)
                                {
                                    if (this.FacturaCerrada(lstInvoiceFilter[i].IdFactura))//Valida si la factura esta cerrada, para guardar el Acuse de COVE
                                    {
                                        objAcuseCOVE.IdFactura = lstInvoiceFilter[i].IdFactura;
                                        objAcuseCOVEBLL.InsertUpdateAcuseCOVE(objAcuseCOVE, false);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Single mode reads the same values from the single COVE service.
                        if (envelope.Body.solicitarRecibirCoveServicio != null)
                        {
                            objAcuseCOVE.RFCsolicitante = envelope.Header.Security.UsernameToken.Username;
                            objAcuseCOVE.CadenaOriginal = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].firmaElectronica.cadenaOriginal;
                            objAcuseCOVE.SelloDigital = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].firmaElectronica.firma;
                            objAcuseCOVE.FechaModificacion = System.DateTime.Now;
                            objAcuseCOVE.UsuarioModificacion = li.Login;

                            objFIELFinder.RFC = objAcuseCOVE.RFCsolicitante;
                            objFIELFinder.IdCompany = li.IdCompany;
                            objFielSolicitante = objFielBLL.SelectFielByRFCandIdCompany(objFIELFinder);
                            if (objFielSolicitante != null)
                            {
                                objAcuseCOVE.Solicitante = objFielSolicitante.Name;
                            }

                            // Single mode saves for idFactura without the closed check.
                            objAcuseCOVE.IdFactura = idFactura;
                            objAcuseCOVEBLL.InsertUpdateAcuseCOVE(objAcuseCOVE, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Account COVE Request Response
        /// <summary>
        /// Records the response side of the acknowledgement from the children of the answer's first
        /// Body element: the reception time, the COVE and amendment numbers from
        /// respuestasOperaciones, and the legend text. Each saved record whose returned id is
        /// positive is then attached through AdjuntarAcuseCOVE. Unlike the sending side, relation
        /// mode saves every filtered row without the closed check.
        /// </summary>
        public void RecordKeepingAcuseCOVEResponse(XmlNodeList XmlData)
        {
            // A null node list records nothing.
            if (XmlData != null)
            {
                AcuseCOVE objAcuseCOVE = new AcuseCOVE();
                AcuseCOVEBLL objAcuseCOVEBLL = new AcuseCOVEBLL(li);
                // Stays -1 unless InsertUpdateAcuseCOVE returns an id.
                int IdAcuseCOVE = -1;

                foreach (XmlNode childNode in XmlData)
                {
                    string name = childNode.Name;
                    switch (name)
                    {
                        case "horaRecepcion":
                            // Convert.ToDateTime reads the service's time with the current
                            // culture, and unreadable text throws to the caller.
                            objAcuseCOVE.FechaRegistro = Convert.ToDateTime(childNode.FirstChild.Value);
                            break;
                        case "respuestasOperaciones":
                            XmlNodeList childList = childNode.ChildNodes;
                            foreach (XmlNode child in childList)
                            {
                                name = child.Name;
                                switch (name)
                                {
                                    case "eDocument":
                                        // The COVE number comes from the same node the status
                                        // check used.
                                        objAcuseCOVE.NumeroCOVE = child.FirstChild.Value;
                                        break;
                                    case "numeroAdenda":
                                        objAcuseCOVE.Adenda = child.FirstChild.Value;
                                        break;
                                }
                            }
                            break;
                        case "leyenda":
                            // Five accented-vowel HTML entities in the legend are turned back into
                            // their characters; any other entity stays as written.
                            objAcuseCOVE.Leyenda = childNode.FirstChild.Value.Replace("&iacute;", "í").Replace("&aacute;", "á").Replace("&eacute;", "é").Replace("&oacute;", "ó").Replace("&uacute;", "ú");
                            break;
                    }
                }
                // Modification time and user are set after parsing and are shared by every invoice
                // saved below.
                objAcuseCOVE.FechaModificacion = System.DateTime.Now;
                objAcuseCOVE.UsuarioModificacion = li.Login;


                // Same Accion filter as the builders.
                if (MultipleInvoice)
                {
                    List<EnvelopeCOVEBLL.InvoiceRowForCove> lstInvoiceFilter = lstInvoiceRowForCove.Where(x => x.Accion == EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion.RequerirCove).ToList();
                    if (IsAdenda)
                        lstInvoiceFilter = lstInvoiceRowForCove.Where(x => x.Accion == EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion.Adenda).ToList();
                    foreach (EnvelopeCOVEBLL.InvoiceRowForCove itemInvoice in lstInvoiceFilter)
                    {
                        objAcuseCOVE.IdFactura = itemInvoice.IdFactura;
                        // Passed with true, where the sending side passes false; only a positive
                        // id is attached.
                        IdAcuseCOVE = objAcuseCOVEBLL.InsertUpdateAcuseCOVE(objAcuseCOVE, true);
                        if (IdAcuseCOVE > 0)
                        {
                            objAcuseCOVEBLL.AdjuntarAcuseCOVE(IdAcuseCOVE);
                        }
                    }
                }
                else
                {
                    // Single mode saves for idFactura.
                    objAcuseCOVE.IdFactura = idFactura;
                    IdAcuseCOVE = objAcuseCOVEBLL.InsertUpdateAcuseCOVE(objAcuseCOVE, true);
                    if (IdAcuseCOVE > 0)
                    {
                        objAcuseCOVEBLL.AdjuntarAcuseCOVE(IdAcuseCOVE);
                    }
                }
            }
        }
        #endregion

        #region Detail of the COVE Request
        /// <summary>
        /// Copies what was sent into COVEInfo and COVEInfoDetail rows. For each invoice it finds a
        /// COVEInfo matching the filled object and updates it, or inserts a new one. It then
        /// deletes that row's details and inserts one per Mercancia with quantity, description,
        /// currency, values, unit, and the brand, model, submodel and comma-joined serials of its
        /// specific descriptions. Relation modes handle closed filtered rows, pairing row j with
        /// LstInvoices[j]; single mode handles idFactura.
        /// </summary>
        public void RecordKeepingCOVEDetail(Envelope envelope)
        {
            try
            {
                if (envelope != null)
                {
                    COVEInfo objCOVEInfo = new COVEInfo();
                    COVEInfoBLL objCOVEInfoBLL = new COVEInfoBLL(li);
                    COVEInfoDetail objCOVEDetail = new COVEInfoDetail();
                    COVEInfoDetailBLL objCOVEDBLL = new COVEInfoDetailBLL(li);
                    // Reassigned by each Select, so it always reflects the current invoice.
                    IList<COVEInfo> lCOVEInfo = new List<COVEInfo>();

                    int IdCOVEInfo = -1;

                    if (MultipleInvoice)
                    {
                        if (AutomotiveIndustry)
                        {
                            // Both the service and its comprobantes must be present, otherwise
                            // nothing is recorded.
                            if (envelope.Body.solicitarRecibirRelacionFacturasIAServicio != null &&
                                envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes != null)
                            {
                                // In the automotive relation the parties are set once for the
                                // whole relation, so every invoice row gets the same issuer and
                                // receiver data.
                                if (envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario != null)
                                {
                                    if (envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.domicilio != null)
                                    {
                                        objCOVEInfo.CalleDestinatario = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.domicilio.calle;
                                        objCOVEInfo.ColoniaDestinatario = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.domicilio.colonia;
                                        objCOVEInfo.CPDestinatario = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.domicilio.codigoPostal;
                                        objCOVEInfo.EntidadFederativaDestinatario = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.domicilio.entidadFederativa;
                                        objCOVEInfo.LocalidadDestinatario = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.domicilio.localidad;
                                        objCOVEInfo.MunicipioDestinatario = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.domicilio.municipio;
                                        objCOVEInfo.NoExteriorDestinatario = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.domicilio.numeroExterior;
                                        objCOVEInfo.NoInteriorDestinatario = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.domicilio.numeroInterior;
                                        // The sent country code is mapped back to a catalog
                                        // country through SelectPaisPorStringVar.
                                        objCOVEInfo.PaisDestinatario = new CatalogoBLL(li).SelectPaisPorStringVar(envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.domicilio.pais);
                                    }
                                    if (envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.identificacion != null)
                                        objCOVEInfo.IdentificadorDestinatario = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.identificacion.ToString();
                                    objCOVEInfo.TipoIdentificadorDestinatario = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.tipoIdentificador.ToString();
                                    objCOVEInfo.RazonSocialDestinatario = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.nombre;
                                    objCOVEInfo.ApellidoPDestinatario = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.apellidoPaterno;
                                    objCOVEInfo.ApellidoMDestinatario = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].destinatario.apellidoMaterno;
                                }
                                if (envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor != null)
                                {
                                    if (envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.domicilio != null)
                                    {
                                        objCOVEInfo.CalleProveedor = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.domicilio.calle;
                                        objCOVEInfo.ColoniaProveedor = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.domicilio.colonia;
                                        objCOVEInfo.CPProveedor = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.domicilio.codigoPostal;
                                        objCOVEInfo.EntidadFederativaProveedor = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.domicilio.entidadFederativa;
                                        objCOVEInfo.LocalidadProveedor = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.domicilio.localidad;
                                        objCOVEInfo.MunicipioProveedor = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.domicilio.municipio;
                                        objCOVEInfo.NoExteriorProveedor = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.domicilio.numeroExterior;
                                        objCOVEInfo.NoInteriorProveedor = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.domicilio.numeroInterior;
                                        objCOVEInfo.PaisProveedor = new CatalogoBLL(li).SelectPaisPorStringVar(envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.domicilio.pais);
                                    }
                                    if (envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.identificacion != null)
                                        objCOVEInfo.IdentificadorProveedor = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.identificacion.ToString();
                                    objCOVEInfo.TipoIdentificadorProveedor = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.tipoIdentificador.ToString();
                                    objCOVEInfo.RazonSocialProveedor = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.nombre;
                                    objCOVEInfo.ApellidoPProveedor = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.apellidoPaterno;
                                    objCOVEInfo.ApellidoMProveedor = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].emisor.apellidoMaterno;
                                }
                                // Only the first patent slot is stored, and it may hold null.
                                if (envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].patenteAduanal != null)
                                    objCOVEInfo.Patente = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].patenteAduanal[0];
                                // tipoFigura is stored as text.
                                objCOVEInfo.TipoFigura = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].tipoFigura.ToString();
                                objCOVEInfo.TipoOperacion = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].tipoOperacion;

                                // The query RFCs are joined with '|' and the last pipe is removed.
                                // Example: XYZ and ABC give 'XYZ|ABC'.
                                if (envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].rfcConsulta != null)
                                {
                                    string[] Rfc = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].rfcConsulta;
                                    foreach (string Identificador in Rfc)
                                    {

                                        objCOVEInfo.RFCConsulta += Identificador + "|";
                                    }
                                    objCOVEInfo.RFCConsulta = objCOVEInfo.RFCConsulta.Remove(objCOVEInfo.RFCConsulta.Count() - 1, 1);
                                }

                                // In relation mode NumeroFactura holds the relation number rather
                                // than an invoice number.
                                objCOVEInfo.NumeroFactura = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].NumeroRelacionFacturas;
                                objCOVEInfo.Observaciones = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].observaciones;
                                objCOVEInfo.FechaExpedicion = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].fechaExpedicion;
                                // The RFC name comes from NOMBRE_RFC_CONSULTA.
                                objCOVEInfo.RazonSocialRFC = GetNameRFC();


                                List<EnvelopeCOVEBLL.InvoiceRowForCove> lstInvoiceFilter = lstInvoiceRowForCove.Where(x => x.Accion == EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion.RequerirCove).ToList();
                                if (IsAdenda)
                                    lstInvoiceFilter = lstInvoiceRowForCove.Where(x => x.Accion == EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion.Adenda).ToList();

                                // Index j walks both lstInvoiceFilter and LstInvoices. This works
                                // because Fill_ComprobanteIA filled LstInvoices from the same
                                // filter in the same order, and skipping an open invoice does not
                                // shift the pairing.
                                for (int j = 0; j < lstInvoiceFilter.Count; j++)
                                {
                                    if (this.FacturaCerrada(lstInvoiceFilter[j].IdFactura))                                    
                                    {
                                        objCOVEInfo.IdFactura = lstInvoiceFilter[j].IdFactura;
                                        // Flags of 1 become true and any other value false,
                                        // mirroring the 1/0 conversion used when building.
                                        objCOVEInfo.CertificadoOrigen = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[j].certificadoOrigen == 1 ? true : false;
                                        objCOVEInfo.NoExportadorAutorizado = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[j].numeroExportadorAutorizado;
                                        objCOVEInfo.Subdivision = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[j].subdivision == 1 ? true : false;
                                        objCOVEInfo.RelacionFacturas = true;
                                        // The filled object itself is the search criterion, so the
                                        // fields set above and IdFactura take part in the match.
                                        lCOVEInfo = objCOVEInfoBLL.Select(objCOVEInfo);
                                        if (lCOVEInfo.Count > 0)
                                        {
                                            // After the update, the object's IdCOVEInfo goes back
                                            // to -1 so it does not carry this row's id into the
                                            // next invoice's Select or Insert; the local variable
                                            // keeps the id for the details below.
                                            objCOVEInfo.IdCOVEInfo = IdCOVEInfo = lCOVEInfo[0].IdCOVEInfo;
                                            objCOVEInfoBLL.Update(objCOVEInfo);
                                            objCOVEInfo.IdCOVEInfo = -1;
                                        }
                                        else
                                        {
                                            // Insert returns the new id, which the details below
                                            // are linked to.
                                            IdCOVEInfo = objCOVEInfoBLL.Insert(objCOVEInfo);
                                        }
                                        // A non-positive id skips the detail rows for this
                                        // invoice.
                                        if (IdCOVEInfo > 0)
                                        {
                                            objCOVEDBLL.DeleteByIdCOVEInfo(IdCOVEInfo);

                                            // One detail row per Mercancia of this invoice.
                                            int count = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[j].Mercancias.Count();
                                            for (int i = 0; i < count; i++)
                                            {
                                                objCOVEDetail.CantidadUMC = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[j].Mercancias[i].cantidad;
                                                objCOVEDetail.DescripcionMercancia = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[j].Mercancias[i].descripcionGenerica;
                                                objCOVEDetail.IdCOVEInfo = IdCOVEInfo;
                                                objCOVEDetail.Moneda = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[j].Mercancias[i].tipoMoneda;
                                                objCOVEDetail.Total = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[j].Mercancias[i].valorTotal;
                                                objCOVEDetail.TotalDolares = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[j].Mercancias[i].valorDolares;
                                                objCOVEDetail.UMC = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[j].Mercancias[i].claveUnidadMedida;
                                                objCOVEDetail.ValorUnitario = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[j].Mercancias[i].valorUnitario;
                                                // descripcionesEspecificas always has a slot 0 (see
                                                // Fill_DescripcionesEspecificas). It is null only
                                                // when the detail had no serials, brand, model or
                                                // submodel, and then brand, model and serials are
                                                // not filled for that line.
                                                if (envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[j].Mercancias[i].descripcionesEspecificas[0] != null)
                                                {
                                                    objCOVEDetail.Marca = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[j].Mercancias[i].descripcionesEspecificas[0].marca;
                                                    objCOVEDetail.Modelo = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[j].Mercancias[i].descripcionesEspecificas[0].modelo;
                                                    objCOVEDetail.SubModelo = envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[j].Mercancias[i].descripcionesEspecificas[0].subModelo;
                                                    // Serials from every slot are joined with commas and
                                                    // the trailing comma is removed. Example: S1 and S2
                                                    // give 'S1,S2'.
                                                    for (int k = 0; k < envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[j].Mercancias[i].descripcionesEspecificas.Length; k++)
                                                    {
                                                        objCOVEDetail.NoSerie = objCOVEDetail.NoSerie + envelope.Body.solicitarRecibirRelacionFacturasIAServicio.comprobantes[0].LstInvoices[j].Mercancias[i].descripcionesEspecificas[k].numeroSerie + ",";
                                                    }

                                                    //Se quita la coma final si la hubiere
                                                    if (objCOVEDetail != null && objCOVEDetail.NoSerie != null)
                                                    {
                                                        // Only a final comma is removed; commas inside a
                                                        // serial stay.
                                                        if (objCOVEDetail.NoSerie.Length - 1 >= 0 && objCOVEDetail.NoSerie.ElementAt(objCOVEDetail.NoSerie.Length - 1) == ',')
                                                        {
                                                            objCOVEDetail.NoSerie = objCOVEDetail.NoSerie.Remove(objCOVEDetail.NoSerie.Length - 1, 1);
                                                        }
                                                    }

                                                }
                                                // The same detail object is reused, so its text
                                                // fields are cleared after each insert to keep one
                                                // line's serials and brand out of the next line.
                                                objCOVEDBLL.Insert(objCOVEDetail);
                                                objCOVEDetail.NoSerie = "";
                                                objCOVEDetail.Marca = "";
                                                objCOVEDetail.Modelo = "";
                                                objCOVEDetail.SubModelo = "";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // In the non-automotive relation each invoice has its own parties, so
                            // they are read from LstInvoices[j] inside the loop below.
                            if (envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio != null &&
                                envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes != null)
                            {
                                // COVE starts empty; RecordKeepingCOVEDetailResponse fills it in
                                // once the answer arrives.
                                objCOVEInfo.COVE = "";
                                // Relation-level values are set once, before the per-invoice loop.
                                objCOVEInfo.FechaExpedicion = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].fechaExpedicion;
                                objCOVEInfo.NumeroFactura = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].NumeroRelacionFacturas;
                                objCOVEInfo.Observaciones = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].observaciones;
                                // Only the first patent slot is stored.
                                if (envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].patenteAduanal != null)
                                    objCOVEInfo.Patente = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].patenteAduanal[0];
                                if (envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].rfcConsulta != null)
                                {
                                    string[] Rfc = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].rfcConsulta;
                                    foreach (string Identificador in Rfc)
                                    {
                                        objCOVEInfo.RFCConsulta += Identificador + "|";
                                    }
                                    objCOVEInfo.RFCConsulta = objCOVEInfo.RFCConsulta.Remove(objCOVEInfo.RFCConsulta.Count() - 1, 1);
                                }
                                objCOVEInfo.TipoFigura = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].tipoFigura.ToString();
                                objCOVEInfo.TipoOperacion = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].tipoOperacion;
                                // The RFC name comes from NOMBRE_RFC_CONSULTA.
                                objCOVEInfo.RazonSocialRFC = GetNameRFC();

                                List<EnvelopeCOVEBLL.InvoiceRowForCove> lstInvoiceFilter = lstInvoiceRowForCove.Where(x => x.Accion == EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion.RequerirCove).ToList();
                                if (IsAdenda)
                                    lstInvoiceFilter = lstInvoiceRowForCove.Where(x => x.Accion == EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion.Adenda).ToList();

                                // Same index pairing as in the automotive branch, relying on the
                                // order used by Fill_ComprobanteNoIA.
                                for (int j = 0; j < lstInvoiceFilter.Count; j++)
                                {
                                    if (this.FacturaCerrada(lstInvoiceFilter[j].IdFactura)) //Valida si la factura esta cerrada, la almacena en CoveInfo
                                    {
                                        objCOVEInfo.IdFactura = lstInvoiceFilter[j].IdFactura;
                                        //Destinatario
                                        if (envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Destinatario != null)
                                        {
                                            if (envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Destinatario.domicilio != null)
                                            {
                                                objCOVEInfo.CalleDestinatario = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Destinatario.domicilio.calle;
                                                objCOVEInfo.ColoniaDestinatario = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Destinatario.domicilio.colonia;
                                                objCOVEInfo.CPDestinatario = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Destinatario.domicilio.codigoPostal;
                                                objCOVEInfo.EntidadFederativaDestinatario = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Destinatario.domicilio.entidadFederativa;
                                                objCOVEInfo.LocalidadDestinatario = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Destinatario.domicilio.localidad;
                                                objCOVEInfo.MunicipioDestinatario = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Destinatario.domicilio.municipio;
                                                objCOVEInfo.NoExteriorDestinatario = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Destinatario.domicilio.numeroExterior;
                                                objCOVEInfo.NoInteriorDestinatario = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Destinatario.domicilio.numeroInterior;
                                                objCOVEInfo.PaisDestinatario = new CatalogoBLL(li).SelectPaisPorStringVar(envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Destinatario.domicilio.pais);
                                            }
                                            if (envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Destinatario.identificacion != null)
                                                objCOVEInfo.IdentificadorDestinatario = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Destinatario.identificacion.ToString();
                                            objCOVEInfo.TipoIdentificadorDestinatario = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Destinatario.tipoIdentificador.ToString();
                                            objCOVEInfo.RazonSocialDestinatario = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Destinatario.nombre;
                                        }

                                        //Emisor
                                        if (envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Emisor != null)
                                        {
                                            if (envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Emisor.domicilio != null)
                                            {
                                                objCOVEInfo.CalleProveedor = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Emisor.domicilio.calle;
                                                objCOVEInfo.ColoniaProveedor = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Emisor.domicilio.colonia;
                                                objCOVEInfo.CPProveedor = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Emisor.domicilio.codigoPostal;
                                                objCOVEInfo.EntidadFederativaProveedor = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Emisor.domicilio.entidadFederativa;
                                                objCOVEInfo.LocalidadProveedor = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Emisor.domicilio.localidad;
                                                objCOVEInfo.MunicipioProveedor = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Emisor.domicilio.municipio;
                                                objCOVEInfo.NoExteriorProveedor = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Emisor.domicilio.numeroExterior;
                                                objCOVEInfo.NoInteriorProveedor = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Emisor.domicilio.numeroInterior;
                                                objCOVEInfo.PaisProveedor = new CatalogoBLL(li).SelectPaisPorStringVar(envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Emisor.domicilio.pais);
                                            }
                                            if (envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Emisor.identificacion != null)
                                                objCOVEInfo.IdentificadorProveedor = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Emisor.identificacion.ToString();
                                            objCOVEInfo.TipoIdentificadorProveedor = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Emisor.tipoIdentificador.ToString();
                                            objCOVEInfo.RazonSocialProveedor = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Emisor.nombre;
                                            objCOVEInfo.ApellidoPProveedor = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Emisor.apellidoPaterno;
                                            objCOVEInfo.ApellidoMProveedor = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Emisor.apellidoMaterno;
                                        }

                                        //Certificado de Origen
                                        objCOVEInfo.CertificadoOrigen = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].certificadoOrigen == 1 ? true : false;
                                        // The exporter number is stored exactly as it was sent.
                                        objCOVEInfo.NoExportadorAutorizado = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].numeroExportadorAutorizado;
                                        //Subdivisión
                                        objCOVEInfo.Subdivision = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].subdivision == 1 ? true : false;

                                        // Marks the row as belonging to a relation, as opposed to
                                        // a single invoice.
                                        objCOVEInfo.RelacionFacturas = true;


                                        lCOVEInfo = objCOVEInfoBLL.Select(objCOVEInfo);
                                        if (lCOVEInfo.Count > 0)
                                        {
                                            objCOVEInfo.IdCOVEInfo = IdCOVEInfo = lCOVEInfo[0].IdCOVEInfo;
                                            objCOVEInfoBLL.Update(objCOVEInfo);
                                            objCOVEInfo.IdCOVEInfo = -1;
                                        }
                                        else
                                        {
                                            IdCOVEInfo = objCOVEInfoBLL.Insert(objCOVEInfo);
                                        }
                                        if (IdCOVEInfo > 0)
                                        {
                                            // Old details are deleted first, so repeating a
                                            // request replaces the goods instead of duplicating
                                            // them.
                                            objCOVEDBLL.DeleteByIdCOVEInfo(IdCOVEInfo);

                                            int count = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Mercancias.Count();
                                            for (int i = 0; i < count; i++)
                                            {
                                                objCOVEDetail.CantidadUMC = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Mercancias[i].cantidad;
                                                objCOVEDetail.DescripcionMercancia = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Mercancias[i].descripcionGenerica;
                                                objCOVEDetail.IdCOVEInfo = IdCOVEInfo;
                                                objCOVEDetail.Moneda = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Mercancias[i].tipoMoneda;
                                                objCOVEDetail.Total = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Mercancias[i].valorTotal;
                                                objCOVEDetail.TotalDolares = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Mercancias[i].valorDolares;
                                                objCOVEDetail.UMC = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Mercancias[i].claveUnidadMedida;
                                                objCOVEDetail.ValorUnitario = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Mercancias[i].valorUnitario;
                                                // Slot 0 always exists, and a null slot skips brand,
                                                // model and serials.
                                                if (envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Mercancias[i].descripcionesEspecificas[0] != null)
                                                {
                                                    objCOVEDetail.Marca = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Mercancias[i].descripcionesEspecificas[0].marca;
                                                    objCOVEDetail.Modelo = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Mercancias[i].descripcionesEspecificas[0].modelo;
                                                    objCOVEDetail.SubModelo = envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Mercancias[i].descripcionesEspecificas[0].subModelo;
                                                    for (int k = 0; k < envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Mercancias[i].descripcionesEspecificas.Length; k++)
                                                    {
                                                        objCOVEDetail.NoSerie = objCOVEDetail.NoSerie + envelope.Body.solicitarRecibirRelacionFacturasNoIAServicio.comprobantes[0].LstInvoices[j].Mercancias[i].descripcionesEspecificas[k].numeroSerie + ",";
                                                    }

                                                    //Se quita la coma final si la hubiere
                                                    if (objCOVEDetail != null && objCOVEDetail.NoSerie != null)
                                                    {
                                                        if (objCOVEDetail.NoSerie.Length - 1 >= 0 && objCOVEDetail.NoSerie.ElementAt(objCOVEDetail.NoSerie.Length - 1) == ',')
                                                        {
                                                            objCOVEDetail.NoSerie = objCOVEDetail.NoSerie.Remove(objCOVEDetail.NoSerie.Length - 1, 1);
                                                        }
                                                    }

                                                }
                                                objCOVEDBLL.Insert(objCOVEDetail);
                                                objCOVEDetail.NoSerie = "";
                                                objCOVEDetail.Marca = "";
                                                objCOVEDetail.Modelo = "";
                                                objCOVEDetail.SubModelo = "";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (envelope.Body.solicitarRecibirCoveServicio != null && envelope.Body.solicitarRecibirCoveServicio.comprobantes != null)
                        {
                            //Destinatario
                            if (envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].destinatario != null)
                            {
                                objCOVEInfo.CalleDestinatario = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].destinatario.domicilio.calle;
                                objCOVEInfo.ColoniaDestinatario = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].destinatario.domicilio.colonia;
                                objCOVEInfo.CPDestinatario = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].destinatario.domicilio.codigoPostal;
                                objCOVEInfo.EntidadFederativaDestinatario = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].destinatario.domicilio.entidadFederativa;
                                objCOVEInfo.IdentificadorDestinatario = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].destinatario.identificacion != null ? envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].destinatario.identificacion.ToString() : "";
                                objCOVEInfo.LocalidadDestinatario = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].destinatario.domicilio.localidad;
                                objCOVEInfo.MunicipioDestinatario = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].destinatario.domicilio.municipio;
                                objCOVEInfo.NoExteriorDestinatario = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].destinatario.domicilio.numeroExterior;
                                objCOVEInfo.NoInteriorDestinatario = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].destinatario.domicilio.numeroInterior;
                                objCOVEInfo.PaisDestinatario = new CatalogoBLL(li).SelectPaisPorStringVar(envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].destinatario.domicilio.pais);
                                objCOVEInfo.RazonSocialDestinatario = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].destinatario.nombre;
                                objCOVEInfo.TipoIdentificadorDestinatario = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].destinatario.tipoIdentificador.ToString();
                            }


                            //Proveedor
                            if (envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor != null)
                            {
                                if (envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.domicilio != null)
                                {
                                    objCOVEInfo.CalleProveedor = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.domicilio.calle;
                                    objCOVEInfo.ColoniaProveedor = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.domicilio.colonia;
                                    objCOVEInfo.CPProveedor = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.domicilio.codigoPostal;
                                    objCOVEInfo.EntidadFederativaProveedor = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.domicilio.entidadFederativa;
                                    objCOVEInfo.LocalidadProveedor = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.domicilio.localidad;
                                    objCOVEInfo.MunicipioProveedor = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.domicilio.municipio;
                                    objCOVEInfo.NoExteriorProveedor = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.domicilio.numeroExterior;
                                    objCOVEInfo.NoInteriorProveedor = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.domicilio.numeroInterior;
                                    objCOVEInfo.PaisProveedor = new CatalogoBLL(li).SelectPaisPorStringVar(envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.domicilio.pais);
                                }
                                if (envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.identificacion != null)
                                    objCOVEInfo.IdentificadorProveedor = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.identificacion.ToString();
                                objCOVEInfo.TipoIdentificadorProveedor = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.tipoIdentificador.ToString();
                                objCOVEInfo.RazonSocialProveedor = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.nombre;
                                objCOVEInfo.ApellidoPProveedor = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.apellidoPaterno;
                                objCOVEInfo.ApellidoMProveedor = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].emisor.apellidoMaterno;
                            }

                            // Only the single COVE service has a factura block with these flags.
                            if (envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].factura != null)
                            {
                                objCOVEInfo.CertificadoOrigen = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].factura.certificadoOrigen == 1 ? true : false;
                                objCOVEInfo.NoExportadorAutorizado = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].factura.numeroExportadorAutorizado;
                                objCOVEInfo.Subdivision = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].factura.subdivision == 1 ? true : false;
                            }

                            objCOVEInfo.FechaExpedicion = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].fechaExpedicion;
                            objCOVEInfo.NumeroFactura = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].numeroFacturaOriginal;
                            objCOVEInfo.Observaciones = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].observaciones;
                            if (envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].patenteAduanal != null)
                                objCOVEInfo.Patente = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].patenteAduanal[0];
                            if (envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].rfcConsulta != null)
                            {
                                string[] Rfc = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].rfcConsulta;
                                foreach (string Identificador in Rfc)
                                {
                                    objCOVEInfo.RFCConsulta += Identificador + "|";
                                }
                                // Same '|' joining as in the relation branches.
                                objCOVEInfo.RFCConsulta = objCOVEInfo.RFCConsulta.Remove(objCOVEInfo.RFCConsulta.Count() - 1, 1);
                            }
                            objCOVEInfo.TipoFigura = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].tipoFigura.ToString();
                            objCOVEInfo.TipoOperacion = envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].tipoOperacion;
                            // Single mode saves one COVEInfo for idFactura, with RelacionFacturas
                            // false.
                            objCOVEInfo.IdFactura = idFactura;
                            objCOVEInfo.RelacionFacturas = false;
                            objCOVEInfo.RazonSocialRFC = GetNameRFC();
                            // Select, then update or insert, as in the relation branches.
                            lCOVEInfo = objCOVEInfoBLL.Select(objCOVEInfo);
                            if (lCOVEInfo.Count > 0)
                            {
                                objCOVEInfo.IdCOVEInfo = IdCOVEInfo = lCOVEInfo[0].IdCOVEInfo;
                                objCOVEInfoBLL.Update(objCOVEInfo);
                                objCOVEInfo.IdCOVEInfo = -1;
                            }
                            else
                            {
                                IdCOVEInfo = objCOVEInfoBLL.Insert(objCOVEInfo);
                            }
                            // Details are replaced only when a valid id exists.
                            if (IdCOVEInfo > 0)
                            {
                                objCOVEDBLL.DeleteByIdCOVEInfo(IdCOVEInfo);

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
                                        for (int k = 0; k < envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].mercancias[i].descripcionesEspecificas.Length; k++)
                                        {
                                            // Appending to a null NoSerie starts from empty text,
                                            // so the first serial has no leading separator.
                                            objCOVEDetail.NoSerie += envelope.Body.solicitarRecibirCoveServicio.comprobantes[0].mercancias[i].descripcionesEspecificas[k].numeroSerie + ",";
                                        }

                                        //Se quita la coma final si la hubiere
                                        if (objCOVEDetail != null && objCOVEDetail.NoSerie != null)
                                        {
                                            if (objCOVEDetail.NoSerie.Length - 1 >= 0 && objCOVEDetail.NoSerie.ElementAt(objCOVEDetail.NoSerie.Length - 1) == ',')
                                            {
                                                objCOVEDetail.NoSerie = objCOVEDetail.NoSerie.Remove(objCOVEDetail.NoSerie.Length - 1, 1);
                                            }
                                        }

                                    }
                                    // The same clearing after each insert as in the relation
                                    // branches.
                                    objCOVEDBLL.Insert(objCOVEDetail);
                                    objCOVEDetail.NoSerie = "";
                                    objCOVEDetail.Marca = "";
                                    objCOVEDetail.Modelo = "";
                                    objCOVEDetail.SubModelo = "";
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

        #endregion
        
        #region Detail Response of the COVE Request
        /// <summary>
        /// Once the answer carries a COVE, writes it onto each invoice's COVEInfo, reads that row
        /// back and attaches it. When the company's DeleteCOVEInfo setting is on, the invoice's
        /// previously attached COVE is deleted first. An empty COVE does nothing.
        /// </summary>
        public void RecordKeepingCOVEDetailResponse(string COVE)
        {
            if (!string.IsNullOrEmpty(COVE))
            {
                COVEInfo objCOVEInfo = new COVEInfo();
                COVEInfoBLL objCOVEInfoBLL = new COVEInfoBLL(li);

                SettingsBLL objSettingsBLL = new SettingsBLL(li);
                Settings objSettings = new Settings();
                // The company settings decide whether earlier attachments are deleted.
                objSettings = objSettingsBLL.SelectConfigCOVEInfo(li.IdCompany);
                int IdCOVEInfo = -1;

                if (MultipleInvoice)
                {
                    // Same Accion filter as the builders.
                    List<EnvelopeCOVEBLL.InvoiceRowForCove> lstInvoiceFilter = lstInvoiceRowForCove.Where(x => x.Accion == EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion.RequerirCove).ToList();
                    if (IsAdenda)
                        lstInvoiceFilter = lstInvoiceRowForCove.Where(x => x.Accion == EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion.Adenda).ToList();
                    foreach (EnvelopeCOVEBLL.InvoiceRowForCove itemInvoice in lstInvoiceFilter)
                    {
                        objCOVEInfo.IdFactura = itemInvoice.IdFactura;
                        objCOVEInfo.COVE = COVE;
                        // The COVE is written by invoice id before the row is read back.
                        objCOVEInfoBLL.UpdateCOVEbyIdFactura(objCOVEInfo);
                        // Select(...)[0] needs the row written by RecordKeepingCOVEDetail during
                        // the request; with no row, the indexing throws to the caller.
                        IdCOVEInfo = objCOVEInfoBLL.Select(objCOVEInfo)[0].IdCOVEInfo;
                        if (IdCOVEInfo > 0)
                        {
                            // Deleting first keeps a single attached COVE per invoice when the
                            // setting is on.
                            if (objSettings.DeleteCOVEInfo)
                            {
                                objCOVEInfoBLL.DeleteCOVEAttached(itemInvoice.IdFactura);
                            }
                            // Attachment happens only for a positive id.
                            objCOVEInfoBLL.AttachCOVEInfo(IdCOVEInfo);
                        }
                    }
                }
                else
                {
                    // Single mode handles idFactura the same way.
                    objCOVEInfo.IdFactura = idFactura;
                    objCOVEInfo.COVE = COVE;
                    objCOVEInfoBLL.UpdateCOVEbyIdFactura(objCOVEInfo);
                    IdCOVEInfo = objCOVEInfoBLL.Select(objCOVEInfo)[0].IdCOVEInfo;
                    if (IdCOVEInfo > 0)
                    {
                        if (objSettings.DeleteCOVEInfo)
                        {
                            objCOVEInfoBLL.DeleteCOVEAttached(idFactura);
                        }
                        objCOVEInfoBLL.AttachCOVEInfo(IdCOVEInfo);
                    }
                }
            }
        }
        #endregion
        #endregion

        #region Obtener lo relacionado con el TieneFielRepsonsable en [Compañia]
        /// <summary>
        /// Returns NOMBRE_RFC_CONSULTA, which is stored as RazonSocialRFC in COVEInfo.
        /// </summary>
        public string GetNameRFC()
        {
            return NOMBRE_RFC_CONSULTA;
        }
        #endregion
        #endregion

        #region Metodos Auxiliares
        #region numeroCove
        //Validacion para solo poder colocar facturas que tengan mismo eDocument en caso de pedir ADENDA
        private string NumeroCove(List<EnvelopeCOVEBLL.InvoiceRowForCove> lista)
        {
            // Returns the COVE shared by the rows' invoices: the first non-empty eDocument when
            // every non-empty one equals it, an empty string when none has one, and null as soon
            // as two differ. Empty eDocuments are skipped. Example: '', X, X gives X, and X, Y
            // gives null. Each row's invoice is read again through FacturaBLL.
            string eDocument = "";
            foreach (EnvelopeCOVEBLL.InvoiceRowForCove item in lista)
            {
                Factura objFactura = null;
                // The invoice is reread for every row, so the check uses stored values.
                objFactura = new FacturaBLL(li).Select(item.IdFactura);
                if (eDocument == "")
                {
                    // The first non-empty eDocument becomes the reference.
                    eDocument = string.IsNullOrEmpty(objFactura.EDocument) ? "" : objFactura.EDocument;
                }
                // A different non-empty value ends the loop with null.
                if (eDocument != objFactura.EDocument && !string.IsNullOrEmpty(objFactura.EDocument))
                {
                    eDocument = null;
                    break;
                }
            }          
            return eDocument;
        }

        //Validacion para solo poder colocar facturas que tengan mismo eDocument en caso de pedir ADENDA
        private string NumeroCove(IList<Factura> lista)
        {
            // Same rule as the row-list overload, applied to invoices that are already listed,
            // each reread by id. SimuleConsultarRespuestaCoveService uses it.
            string eDocument = "";
            foreach (Factura item in lista)
            {
                Factura objFactura = null;
                // Only the id of the listed invoice is used; the comparison reads a fresh copy.
                objFactura = new FacturaBLL(li).Select(item.IdFactura);
                if (eDocument == "")
                {
                    eDocument = string.IsNullOrEmpty(objFactura.EDocument) ? "" : objFactura.EDocument;
                }
                if (eDocument != objFactura.EDocument && !string.IsNullOrEmpty(objFactura.EDocument))
                {
                    eDocument = null;
                    break;
                }
            }
            return eDocument;
        }
        #endregion

        #region Numero Relacion Facturas
        /// <summary>
        /// Validacion para solo poder colocar facturas que tengan mismo numero de relación en caso de pedir ADENDA
        /// </summary>
        /// <param name="lista">Lista con facturas y sus respectivos detalles</param>
        /// <returns>null si las facturas consultadas no tienen el mismo numero de relación</returns>
        private string NumeroRelacionFacturas(List<EnvelopeCOVEBLL.InvoiceRowForCove> lista)
        {
            // Same agreement rule as NumeroCove, applied to NumeroRelacionFacturas: empty values
            // are skipped, '' means none was found and null means two differ. Example: R1, '', R1
            // gives R1.
            string numRelacion = "";
            foreach (EnvelopeCOVEBLL.InvoiceRowForCove item in lista)
            {
                Factura objFactura = null;
                // Each invoice is reread by id before comparing.
                objFactura = new FacturaBLL(li).Select(item.IdFactura);
                if (numRelacion == "")
                {
                    numRelacion = string.IsNullOrEmpty(objFactura.NumeroRelacionFacturas) ? "" : objFactura.NumeroRelacionFacturas;
                }
                // A differing non-empty relation number ends the loop with null, which the
                // builders reject.
                if (numRelacion != objFactura.NumeroRelacionFacturas && !string.IsNullOrEmpty(objFactura.NumeroRelacionFacturas))
                {
                    numRelacion = null;
                    break;
                }
            }
            return numRelacion;
        }
        #endregion
        #endregion
    }
}
