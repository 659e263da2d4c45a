/*
 * Imports pipe-delimited customs declaration files on a Web Forms page, decoding each into text
 * and reading it line by line, with each line's first field choosing the action. General-data
 * lines set the current declaration's values, buffered lines are written once the first 551 line
 * creates the declaration, and a closing 801 line writes the per-item buffers and attaches the
 * file. Three attachment types instead send ERR or CLA files to a business component whose
 * validator responses fill a grid. If a rectification needs confirmation, the text, its bytes and
 * the pending declaration's start line go to ViewState and Session so the next postback resumes
 * there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections;
using System.Threading;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Objects.Others;
using SupplyTrack.Exceptions;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using Brimelor.Shared.Enums;
using MELTEMEX.SupplyTrack.Clases;


/// <summary>
/// It Imports the files in SAAIM3 format
/// </summary>
namespace SupplyTrack.Formas
{
    /// <summary>
    /// Page class behind the import screen. The handlers read the Session keys objLoginInfo,
    /// culture, Tipo, IdEntidad and IdCompania; a missing or malformed key surfaces as an exception
    /// when it is dereferenced or parsed, not as a message to the user.
    /// </summary>
    public class TransferenciaSAAIM3 : SupplyTrackPage
    {
        /// <summary>
        /// Created anew on every Page_Load from the AppStrings application setting and the
        /// executing assembly; every localized label and message built through LocRM depends on
        /// Page_Load having run first in the request.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        protected ScriptManager script;
        protected DrameTec.Window.Dialog dlgPendingLinks;
        protected GridView grdPendingLinks;
        protected HtmlTableCell tdCeldaIzq;
        /// <summary>
        /// Visible entity number; the dialog opened by btnEntidadDespacho puts its current value
        /// into the query string, and DesplegarDatosEntidad rewrites it with the number stored for
        /// the selected entity.
        /// </summary>
        protected HtmlInputText txtNumEntidadDespacho;
        protected Button btnValEntidadDespacho;
        protected HtmlInputButton btnEntidadDespacho;
        /// <summary>
        /// Holds the numeric id of the selected clearing entity across postbacks;
        /// ProcesaArchivoSAAIM3 refuses to parse a file while it is empty, and both it and
        /// FillDdlPatente read it with int.Parse.
        /// </summary>
        protected HtmlInputHidden txtIdEntidadDespacho;
        protected RequiredFieldValidator reqEntidadDespacho;
        protected HtmlGenericControl lblDatosEntidadDespacho;
        /// <summary>
        /// Shown only while the attachment type is one of the three values that route uploads to
        /// ProcesarArchivoERRorCLA, which needs the patent and customs office chosen inside this
        /// panel.
        /// </summary>
        protected UpdatePanel udpPatenteAduana;
        protected Label lblPatente;
        protected DropDownList ddlPatente;
        protected CompareValidator cmpDdlPatente;
        protected RequiredFieldValidator reqDdlPatente;
        protected Label lblAduana;
        protected DropDownList ddlAduana;
        protected CompareValidator cmpDdlAduana;
        protected RequiredFieldValidator reqDdlAduana;
        protected FileUpload txtUploadFile;
        protected RequiredFieldValidator RequiredFieldValidatorUpload;
        protected Label lblAttachmentType;
        protected DropDownList ddlAttachmentType;
        protected CompareValidator cvAttachmentType;
        protected Button btnSubirArchivo;
        protected Button btnClearList;
        protected ValidationSummary ValidationSummary1;
        protected CustomValidator cust;
        protected UpdatePanel udpResponseValidator;
        protected Label lblEtiquetaFileName;
        protected Label lblViewResponseValidatorFileName;
        protected Label lblFirmaCorrecta;
        protected GridView grdValidatorResponses;
        /// <summary>
        /// Collects HTML messages across all files and declarations of one click; most writes
        /// append with +=, so earlier messages stay visible, while a few assignments replace the
        /// whole text outright.
        /// </summary>
        protected HtmlGenericControl lblMensajes;
        /// <summary>
        /// Receives labels and buttons created at run time for declarations whose items still need
        /// manual linking; they are added to its Controls collection during the click and are not
        /// rebuilt on the next postback.
        /// </summary>
        protected HtmlGenericControl dvPartidasAmbiguas;
        protected HtmlGenericControl lblFiles;
        protected HtmlTableCell tdCeldaDer;

        /// <summary>
        /// Backing field of intPedimentos: the count of declarations inserted in the current
        /// request, plus any count restored from ViewState after a confirmation round.
        /// </summary>
        int eye;

        #region HelperMethods

        #region R554
        /// <summary>
        /// Buffers one 554 line's item identifier together with the declaration and item ids that
        /// were current when the line was read, so the row can be written when the 801 line
        /// arrives.
        /// </summary>
        public class R554
        {
            /// <summary>
            /// Origin flag passed through unchanged to InsertarIdentificadorXPedimentoSAAIM3; the
            /// 554 case in ProcesaArchivoSAAIM3 always passes 'S'.
            /// </summary>
            public readonly char Origen;

            /// <summary>
            /// The -1 and empty-string initializers run before the constructor body, which then
            /// assigns every field, so an instance always carries exactly the values passed to it.
            /// </summary>
            public readonly int IdPrepedimento = -1;
            public readonly int IdPartida = -1;
            public readonly string Identificador = string.Empty;
            public readonly string Complemento1 = string.Empty;
            public readonly string Complemento2 = string.Empty;
            public readonly string Complemento3 = string.Empty;
            public readonly int IdPaisOperacion = -1;
            /// <summary>
            /// Copied from the PedimentoNuevo column returned when the declaration was inserted,
            /// and handed unchanged to the insert made for the 801 record.
            /// </summary>
            public readonly bool PedimentoNuevo = false;

            /// <summary>
            /// Plain field copy with no validation; IdPartida can still be int.MinValue when a 601
            /// line opened the declaration and no 551 item has been inserted before this 554 line.
            /// </summary>
            public R554(int pIdPrepedimento, int pIdPartida,
                string pIdentificador, string pComplemento1, string pComplemento2, string pComplemento3,
                int pIdPaisOperacion, bool pPedimentoNuevo, char pOrigen)
            {
                this.IdPrepedimento = pIdPrepedimento;
                this.IdPartida = pIdPartida;
                this.Identificador = pIdentificador;
                this.Complemento1 = pComplemento1;
                this.Complemento2 = pComplemento2;
                this.Complemento3 = pComplemento3;
                this.IdPaisOperacion = pIdPaisOperacion;
                this.PedimentoNuevo = pPedimentoNuevo;
                this.Origen = pOrigen;
            }
        }
        #endregion

        #region R556
        /// <summary>
        /// Buffers one 556 item-level rate until the 801 record, keeping the declaration id, item
        /// id, operation type and new-declaration flag that were current when the line was read.
        /// </summary>
        public class R556
        {
            public readonly int IdPrepedimento = -1; //pIdPrepedimento
            public readonly int IdPartida = -1;
            public readonly string Contribucion = string.Empty;
            public readonly string TipoTasa = string.Empty;
            /// <summary>
            /// float.MinValue is only the initial value; the constructor always replaces it with
            /// the rate parsed from field 5 of the line.
            /// </summary>
            public readonly float fltTasa = float.MinValue;
            public readonly int IdPaisOperacion = -1;
            public readonly string TipoOperacion = string.Empty;
            public readonly bool PedimentoNuevo = false;
            
            public R556(int pIdPrepedimento, int pIdPartida, string pContribucion, string pTipoTasa, float pfltTasa, int pIdPaisOperacion, string pTipoOperacion, bool pPedimentoNuevo)
            {
                IdPrepedimento = pIdPrepedimento;
                IdPartida = pIdPartida;
                Contribucion = pContribucion;
                TipoTasa = pTipoTasa;
                fltTasa = pfltTasa;
                IdPaisOperacion = pIdPaisOperacion;
                TipoOperacion = pTipoOperacion;
                PedimentoNuevo = pPedimentoNuevo;
            }
        }
        #endregion

        #region R557
        /// <summary>
        /// Buffers one 557 item-level contribution amount until the 801 record, together with the
        /// declaration, item and country ids current when the line was read.
        /// </summary>
        public class R557
        {
            public readonly int IdPrepedimento = -1;
            public readonly int IdPartida = -1;
            public readonly string Contribucion = string.Empty;
            public readonly string FormaPago = string.Empty;
            public readonly float Importe = float.MinValue;
            public readonly int IdPaisOperacion = -1;

            public R557(int pIdPrepedimento, int pIdPartida, string pContribucion, string pFormaPago, float pImporte, int pIdPaisOperacion)
            {
                IdPrepedimento = pIdPrepedimento;
                IdPartida = pIdPartida;
                Contribucion = pContribucion;
                FormaPago = pFormaPago;
                Importe = pImporte;
                IdPaisOperacion = pIdPaisOperacion;
            }
        }
        #endregion

        #region R512
        /// <summary>
        /// One 512 discharge line after parsing; InsertarDescargos stores -1 and DateTime.MinValue
        /// in the numeric and date fields to mark values that failed to parse, and IsValidR512
        /// rejects any instance carrying those markers.
        /// </summary>
        public class R512
        {
            public readonly string NumeroPedimentoOriginal;
            public readonly string NumeroPatenteOriginal;
            public readonly string SeccionAduaneraOriginal;
            public readonly DateTime FechaOperacionOriginal;
            public readonly string FraccionArancelariaOriginal;
            public readonly int UnidadMedidaOriginal;
            public readonly double CantidadMercanciaDescargada;
            public readonly string ClaveDocumentoOriginal = string.Empty;

            /// <summary>
            /// Trims every string argument; the only caller passes elements produced by
            /// string.Split, which are never null, so Trim cannot throw for that caller.
            /// </summary>
            public R512(string pNumeroPedimentoOriginal, string pNumeroPatenteOriginal, string pSeccionAduaneraOriginal, DateTime pFechaOperacionOriginal, string pFraccionArancelariaOriginal, int pUnidadMedidaOriginal, double pCantidadMercanciaDescargada, string pClaveDocumentoOriginal)
            {
                NumeroPedimentoOriginal = pNumeroPedimentoOriginal.Trim();
                NumeroPatenteOriginal = pNumeroPatenteOriginal.Trim();
                SeccionAduaneraOriginal = pSeccionAduaneraOriginal.Trim();
                FechaOperacionOriginal = pFechaOperacionOriginal;
                FraccionArancelariaOriginal = pFraccionArancelariaOriginal.Trim();
                UnidadMedidaOriginal = pUnidadMedidaOriginal;
                CantidadMercanciaDescargada = pCantidadMercanciaDescargada;

                // Taken from field 5 of the 512 line; IsValidR512 requires it to be non-empty
                // after trimming.
                ClaveDocumentoOriginal = pClaveDocumentoOriginal.Trim();
            }
        }
        #endregion

        #region "R502"


        /// Register502
        /// TipoRegistro	
        /// NumeroPedimento	
        /// RFC	
        /// CURP	
        /// NombreTransportista	
        /// PaisTransporte	
        /// IdentificadorTransporte	
        /// TotalBultos	
        /// DomicilioTransportista
        public class R502
        {
            /// <summary>
            /// Splits the raw 502 line on '|' and copies fields 1 to 8; empty fields leave the
            /// property at its default, null for strings and 0 for TotalBultos. A line with fewer
            /// than nine fields throws IndexOutOfRangeException, and a non-numeric TotalBultos
            /// field throws FormatException from int.Parse.
            /// </summary>
            public R502(string strRegister502)
            {
                string[] arrR502 = strRegister502.Split(new char[] { '|' });
                if (!string.IsNullOrEmpty(arrR502[1]))
                {
                    NumeroPedimento = arrR502[1];
                }
                if (!string.IsNullOrEmpty(arrR502[2]))
                {
                    RFC = arrR502[2];
                }
                if (!string.IsNullOrEmpty(arrR502[3]))
                {
                    CURP = arrR502[3];
                }
                if (!string.IsNullOrEmpty(arrR502[4]))
                {
                    NombreTransportista = arrR502[4];
                }
                if (!string.IsNullOrEmpty(arrR502[5]))
                {
                    PaisTransporte = arrR502[5];
                }
                if (!string.IsNullOrEmpty(arrR502[6]))
                {
                    IdentificadorTransporte = arrR502[6];
                }
                if (!string.IsNullOrEmpty(arrR502[7]))
                {
                    TotalBultos = int.Parse(arrR502[7]);
                }
                if (!string.IsNullOrEmpty(arrR502[8]))
                {
                    DomicilioTransportista = arrR502[8];
                }
            }

            /// <summary>
            /// Not set by the constructor; insertR502 takes the declaration id from its own
            /// parameter instead of reading this property.
            /// </summary>
            private int idPrepedimento;
            private string numeroPedimento;
            private string rFC;
            private string cURP;
            private string nombreTransportista;
            private string paisTransporte;
            private int idPaisTransporte;
            private string identificadorTransporte;
            private int totalBultos;
            private string domicilioTransportista;

            public int IdPrepedimento
            {
                get { return idPrepedimento; }
                set { idPrepedimento = value; }
            }

            public string NumeroPedimento
            {
                get { return numeroPedimento; }
                set { numeroPedimento = value; }
            }

            public string RFC
            {
                get { return rFC; }
                set { rFC = value; }
            }

            public string CURP
            {
                get { return cURP; }
                set { cURP = value; }
            }

            public string NombreTransportista
            {
                get { return nombreTransportista; }
                set { nombreTransportista = value; }
            }

            public string PaisTransporte
            {
                get { return paisTransporte; }
                set { paisTransporte = value; }
            }

            public int IdPaisTransporte
            {
                get { return idPaisTransporte; }
                set { idPaisTransporte = value; }
            }

            public string IdentificadorTransporte
            {
                get { return identificadorTransporte; }
                set { identificadorTransporte = value; }
            }

            public int TotalBultos
            {
                get { return totalBultos; }
                set { totalBultos = value; }
            }

            public string DomicilioTransportista
            {
                get { return domicilioTransportista; }
                set { domicilioTransportista = value; }
            }

        }
        #endregion

        #region R516
        /// Register516
        /// TipoRegistro
        /// NumeroPedimento
        /// IdentificadorTransporte
        /// NumeroCandado
        public class R516
        {
            /// <summary>
            /// Same pattern as R502 for a 516 line: fields 1 to 3 are copied when non-empty, and a
            /// line with fewer than four fields throws IndexOutOfRangeException.
            /// </summary>
            public R516(string strRegister516)
            {
                string[] arrR516 = strRegister516.Split(new char[] { '|' });
                if (!string.IsNullOrEmpty(arrR516[1]))
                {
                    NumeroPedimento = arrR516[1];
                }
                if (!string.IsNullOrEmpty(arrR516[2]))
                {
                    IdentificadorTransporte = arrR516[2];
                }
                if (!string.IsNullOrEmpty(arrR516[3]))
                {
                    NumeroCandado = arrR516[3];
                }

            }

            private int idPrepedimento;
            private string numeroPedimento;
            private string identificadorTransporte;
            private string numeroCandado;

            public int IdPrepedimento
            {
                get { return idPrepedimento; }
                set { idPrepedimento = value; }
            }

            public string NumeroPedimento
            {
                get { return numeroPedimento; }
                set { numeroPedimento = value; }
            }

            public string IdentificadorTransporte
            {
                get { return identificadorTransporte; }
                set { identificadorTransporte = value; }
            }

            public string NumeroCandado
            {
                get { return numeroCandado; }
                set { numeroCandado = value; }
            }

        }
        #endregion

        #region R504
        public class R504
        {
            /// <summary>
            /// Copies fields 1 to 3 of a 504 line; field 2 goes to NumeroContenedor and field 3 to
            /// TipoContenedor, the reverse of the order the properties are declared in, so keep the
            /// indexes when editing.
            /// </summary>
            public R504(string strRegister504)
            {

                string[] arrR504 = strRegister504.Split(new char[] { '|' });

                if (!string.IsNullOrEmpty(arrR504[1]))
                {
                    NumeroPedimento = arrR504[1];
                }
                if (!string.IsNullOrEmpty(arrR504[2]))
                {
                    NumeroContenedor = arrR504[2];
                }
                if (!string.IsNullOrEmpty(arrR504[3]))
                {
                    TipoContenedor = arrR504[3];
                }
            }
            private int idPrepedimento;
            private string numeroPedimento;
            private string tipoContenedor;
            private string numeroContenedor;

            public int IdPrepedimento
            {
                get { return idPrepedimento; }
                set { idPrepedimento = value; }
            }

            public string NumeroPedimento
            {
                get { return numeroPedimento; }
                set { numeroPedimento = value; }
            }

            public string TipoContenedor
            {
                get { return tipoContenedor; }
                set { tipoContenedor = value; }
            }

            public string NumeroContenedor
            {
                get { return numeroContenedor; }
                set { numeroContenedor = value; }
            }
        }
        #endregion

        #region R553
        /// <summary>
        /// A 553 permit line. The readonly fields come from the line, while IdPartida and IdPermiso
        /// start at -1 and are filled in by ValidateR553 before InsertPermisosXPartida reads them.
        /// </summary>
        public class R553
        {
            public readonly int NumeroPartida;
            public readonly string ClavePermiso;
            public readonly string FirmaDescargo;
            public readonly string NumeroPermiso;
            public readonly decimal ValorComercialDolares;
            public readonly decimal CantidadUMTUMC;

            /// <summary>
            /// The declaration id current in ProcesaArchivoSAAIM3 when the line was read; it is
            /// int.MinValue when the 553 line comes before the line that opens the declaration, and
            /// ValidateR553 then searches items under that value.
            /// </summary>
            public readonly int IdPrepedimento;
            public int IdPartida;
            public int IdPermiso;

            /// <summary>
            /// Reads fields 3 to 8, so the line needs at least nine fields. An item number that
            /// does not parse leaves NumeroPartida at -1, which IsCorrectRegister553 reports; empty
            /// signature or permit-number fields leave those strings null.
            /// </summary>
            public R553(int IdPrepedimento, string strRegister553)
            {
                var arrR553 = strRegister553.Split(new char[] { '|' });

                this.IdPartida = -1;
                this.IdPermiso = -1;
                this.IdPrepedimento = IdPrepedimento;
                this.NumeroPartida = -1;

                int intParsed;
                if (int.TryParse(arrR553[3], out intParsed))
                {
                    this.NumeroPartida = intParsed;
                }

                // Copied without an emptiness check; an empty permit code is kept and reported
                // later by IsCorrectRegister553.
                this.ClavePermiso = arrR553[4];

                if (!string.IsNullOrEmpty(arrR553[5]))
                {
                    this.FirmaDescargo = arrR553[5];
                }

                if (!string.IsNullOrEmpty(arrR553[6]))
                {
                    this.NumeroPermiso = arrR553[6];
                }

                // Both amounts default to zero; Convert.ToDecimal parses non-empty fields with the
                // thread culture set in Page_Load and throws FormatException on text that is not a
                // number.
                this.ValorComercialDolares = new decimal();
                this.CantidadUMTUMC = new decimal();

                if (!string.IsNullOrEmpty(arrR553[7]))
                {
                    ValorComercialDolares = Convert.ToDecimal(arrR553[7]);
                }
                if (!string.IsNullOrEmpty(arrR553[8]))
                {
                    CantidadUMTUMC = Convert.ToDecimal(arrR553[8]);
                }
            }

            /// <summary>
            /// Checks the two fields without which no lookup is possible and collects a message for
            /// each failure instead of stopping at the first. Example: item number -1 and an empty
            /// permit code give two messages and false; item 3 with code X1 gives an empty list and
            /// true.
            /// </summary>
            public bool IsCorrectRegister553(out List<string> lstMessages)
            {
                lstMessages = new List<string>();
                bool isCorrect = true;

                if (!(this.NumeroPartida > 0))
                {
                    lstMessages.Add(Resources.Errors.SAAIM3_553_4_Missing);
                    isCorrect = false;
                }
                if (string.IsNullOrEmpty(this.ClavePermiso))
                {
                    lstMessages.Add(Resources.Errors.SAAIM3_553_5_Missing);
                    isCorrect = false;
                }
               
                return isCorrect;
            }

            /// <summary>
            /// Resolves the line in three steps: the permit code must match exactly one permit, the
            /// item number must match exactly one item of the declaration, and when both ids were
            /// found the pair must not be linked already. Each failure adds a message; IdPermiso
            /// and IdPartida are set as side effects and are the values InsertPermisosXPartida
            /// inserts.
            /// </summary>
            public bool ValidateR553(out List<string> lstMessages)
            {
                // getLoginInfo is called without an instance, so it is reachable from this nested
                // class as a static member of the base page.
                LoginInfo loginInfo = getLoginInfo();
                PermisosBLL permisoBLL = new PermisosBLL(loginInfo);
                PartidaXPedimentoBLL partidaXPedimentoBLL = new PartidaXPedimentoBLL(loginInfo);
                PermisosXPartidaBLL permisosXPartidaBLL = new PermisosXPartidaBLL(loginInfo);
                bool isValido = true;

                lstMessages = new List<string>();
                string strError = string.Empty;

                // The out argument replaces lstMessages, so when the structural check fails its
                // messages are the ones returned and none of the lookups run.
                if (this.IsCorrectRegister553(out lstMessages))
                {
                    IList<Permisos> listPermisos;


                    if (string.IsNullOrEmpty(this.ClavePermiso))
                    {
                        strError = StringHelper.Replace(Resources.SupplyTrack.PermissionCodeItIsEmpty, "#ItemLevelNumber#", this.NumeroPartida);
                        lstMessages.Add(strError);
                        isValido = false;
                    }
                    else
                    {
                        listPermisos = permisoBLL.Select(new Permisos()
                        {
                            ClavePermiso = this.ClavePermiso,
                        });

                        // Only an exact single match counts; zero matches and several matches each
                        // add their own message and leave IdPermiso at -1.
                        if (listPermisos.Count == 1)
                        {
                            this.IdPermiso = listPermisos[0].IdPermiso;
                        }
                        else if (listPermisos.Count == 0)
                        {
                            strError = StringHelper.Replace(Resources.SupplyTrack.PermissionCodeNotFoundForItemLevelNumber.Replace("#PermissionCode#", this.ClavePermiso), "#ItemLevelNumber#", this.NumeroPartida);
                            lstMessages.Add(strError);
                            isValido = false;
                        }
                        else if (listPermisos.Count > 1)
                        {
                            strError = StringHelper.Replace(Resources.SupplyTrack.PermissionCodeItIsAmbiguousForItemLevelNumber.Replace("#PermissionCode#", this.ClavePermiso), "#ItemLevelNumber#", this.NumeroPartida);
                            lstMessages.Add(strError);
                            isValido = false;
                        }
                    }


                    // Runs even when the permit lookup failed, so one call can report a permit
                    // problem and an item problem together.
                    var listPartidaXPedimento = partidaXPedimentoBLL.Select(new PartidaXPedimento()
                    {
                        IdPrePedimento = this.IdPrepedimento,
                        NumeroPartida = this.NumeroPartida
                    });
                    if (listPartidaXPedimento.Count == 1)
                    {
                        this.IdPartida = listPartidaXPedimento[0].IdPartida;
                    }
                    else if (listPartidaXPedimento.Count == 0)
                    {
                        strError = StringHelper.Replace(Resources.SupplyTrack.ItemLevelNumberNotFound, "#ItemLevelNumber#", this.NumeroPartida);
                        lstMessages.Add(strError);
                        isValido = false;
                    }
                    else if (listPartidaXPedimento.Count > 1)
                    {
                        strError = StringHelper.Replace(Resources.SupplyTrack.ItemLevelNumberItIsAmbiguous, "#ItemLevelNumber#", this.NumeroPartida);
                        lstMessages.Add(strError);
                        isValido = false;
                    }

                    // Both ids stay at -1 unless their lookups returned exactly one row, so the
                    // duplicate check runs only for fully resolved lines.
                    if (this.IdPartida > 0 && this.IdPermiso > 0)
                    {
                        var listPermisosXPartida = permisosXPartidaBLL.Select(new PermisosXPartida()
                        {
                            IdPermiso = this.IdPermiso,
                            IdPartida = this.IdPartida
                        });

                        // Any existing link between this permit and this item counts as a
                        // duplicate; nothing here updates the existing row.
                        if (listPermisosXPartida.Count > 0)
                        {
                            strError = StringHelper.Replace(Resources.SupplyTrack.ItemLevelNumberAlreadyContainsPermissionCode, "#ItemLevelNumber#", this.NumeroPartida).Replace("#PermissionCode#", this.ClavePermiso);
                            lstMessages.Add(strError);
                            isValido = false;
                        }
                    }
                }
                else
                {
                    isValido = false;
                }

                return isValido;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Runs on every request in this order: sets the label, checks a role and redirects users
        /// without it, sets the thread cultures from Session, builds LocRM, does the first-load
        /// setup, and finally handles a postback raised by the entity selection dialog.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                lblAttachmentType.Text = Resources.SupplyTrack.AttachmentType;

                // Response.Redirect(string) ends the response, so nothing after it runs for a user
                // without the role.
                if (!new SupplyTrack.BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("952"))
                    Response.Redirect("noacceso.aspx");

                //For multi-language
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(Session["culture"] as string);
                // The UI culture picks the language of resource strings, while the culture set
                // just above is the one float.Parse, decimal.Parse and Convert.ToDecimal use later
                // on file fields; under a culture with a comma decimal separator, float.Parse
                // reads "1.5" as 15 because the point is then a group separator.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Session["culture"] as string);
                // The resource base name comes from configuration; ResourceManager.GetString
                // returns null for a key that is missing, which shows up as empty text where it is
                // used.
                LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                if (!IsPostBack)
                {
                    // First request only: fills the attachment types, sets the button texts and
                    // wires the entity dialog.
                    LoadDocTypeForSAAIM3();

                    btnSubirArchivo.Text = LocRM.GetString("IniciarTransferencia");
                    btnClearList.Text = LocRM.GetString("ClearUploadList");
                    
                    // The dialog URL carries Funcion=DesplegarDatosEntidadDespacho, the same name
                    // the __EVENTTARGET switch below matches, and the number typed in
                    // txtNumEntidadDespacho as a starting filter.
                    btnEntidadDespacho.Attributes.Add("onclick", "javascript:var w =window.open('Entidades.aspx?Tipo=A&Funcion=DesplegarDatosEntidadDespacho&SelecTipo=Si&NumeroEntidad=' + TransferenciaSAAIM3.txtNumEntidadDespacho.value + '&OcultarCampos=Si&CtlRetorno=',null,'width=800,height=400,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes')");

                    // For a session of type A the entity is fixed to the session's own entity: its
                    // id is filled in, its data shown, the lookup controls hidden and disabled,
                    // and the patent list loaded; Session["Tipo"] must exist or ToString throws.
                    if (Session["Tipo"].ToString() == "A")
                    {
                        txtIdEntidadDespacho.Value = Session["IdEntidad"].ToString();
                        DesplegarDatosEntidad(lblDatosEntidadDespacho, int.Parse(txtIdEntidadDespacho.Value), txtNumEntidadDespacho);
                        btnValEntidadDespacho.Visible = false;
                        btnEntidadDespacho.Visible = false;
                        txtNumEntidadDespacho.Disabled = true;
                        FillDdlPatente();
                    }
                }
                // The raw event target lets a postback with a custom target and argument deliver
                // the chosen entity id; any other target falls through the switch and is ignored.
                string PostEventSourceID = Request.Params["__EVENTTARGET"] as string;
                if (PostEventSourceID != null)
                {
                    switch (PostEventSourceID)
                    {
                        case "DesplegarDatosEntidadDespacho":
                            // __EVENTARGUMENT must hold a numeric entity id; int.Parse throws
                            // FormatException otherwise, and that exception is not one the catch
                            // below handles.
                            txtIdEntidadDespacho.Value = Request.Params["__EVENTARGUMENT"].ToString().Trim();
                            DesplegarDatosEntidad(lblDatosEntidadDespacho, int.Parse(txtIdEntidadDespacho.Value), txtNumEntidadDespacho);
                            FillDdlPatente();
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (SupplyTrackValidationException sExc)
            {
                // Only validation exceptions become a message on the custom validator; every other
                // exception propagates out of Page_Load.
                cust.ErrorMessage = getSupplyTrackErrorMessage(sExc.Message);
                cust.IsValid = false;
            }
        }

        protected override void OnInit(EventArgs e)
        {
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            InitializeComponent();
            // InitializeComponent has an empty body, so only the base initialization has an effect
            // here.
            base.OnInit(e);
        }

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        /// <summary>
        /// Wraps eye; reset to 0 at the start of each upload click and replaced by
        /// ViewState["TotalTransferredPedimentos"] when ProcesaArchivoSAAIM3 resumes after a
        /// confirmation.
        /// </summary>
        int intPedimentos
        {
            get { return this.eye; }
            set { this.eye = value; }
        }

        /// <summary>
        /// Returns true only for a non-empty upload whose lower-cased extension is one of the
        /// listed office, image or PDF types; the caller treats true as invalid, so those files are
        /// listed as failed instead of being parsed. Example: report.PDF gives pdf and true;
        /// data.txt and a zero-length file give false.
        /// </summary>
        protected bool InvalidFileExtension(HttpPostedFile hpf)
        {

            bool returnValue = false;
            if (hpf.ContentLength > 0)
            {
                // Path.GetFileName drops any client-side directory in the posted name before
                // MapPath builds a server path; the path serves only to extract the extension.
                string fileName = Server.MapPath("../SAAIM3/" + Path.GetFileName(hpf.FileName));

                // Takes the text after the last directory separator so dots in folder names do not
                // affect the split; a name with no dot leaves that whole piece as the last
                // element, which matches no case and returns false.
                string fileType = fileName.Substring(fileName.LastIndexOf(Path.DirectorySeparatorChar));
                string[] fileTypes = fileType.Split(new char[] { '.' });
                string type = fileTypes[fileTypes.Length - 1].ToLower();

                switch (type)
                {
                    case "xlsx":
                    case "docx":
                    case "doc":
                    case "xls":
                    case "jpg":
                    case "jpeg":
                    case "bmp":
                    case "pdf":
                        returnValue = true;
                        break;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Processes every posted file in order. Attachment types 75, 74 and 73 send ERR or CLA
        /// files to ProcesarArchivoERRorCLA; anything else is decoded with GetSAAIM3String and
        /// parsed by ProcesaArchivoSAAIM3. A postback with no new bytes but a saved string resumes
        /// the file that stopped for confirmation. Any error that sets the validator returns at
        /// once, skipping the remaining files and the summary.
        /// </summary>
        protected void btnSubirArchivo_Click(object sender, System.EventArgs e)
        {
            try
            {
                // With a saved string in ViewState page validation is not consulted, so a resume
                // postback proceeds even though the upload field is empty.
                if (this.ViewState["SAAIM3Str"] == null && !this.Page.IsValid)
                    return;

                // Request.Files holds one entry per file input on the form, including inputs left
                // empty, whose ContentLength is 0 and FileName empty.
                HttpFileCollection HttpUploadedFiles = Request.Files;
                // The count starts from zero for each click; ProcesaArchivoSAAIM3 may replace it
                // with the count saved before a confirmation.
                intPedimentos = 0;
                string strInvalidFiles = string.Empty;
                string strSuccessFiles = string.Empty;
                lblMensajes.InnerHtml = string.Empty;
                bool boolRequiredFields = false;

                // Any non-empty MandatoryFieldsSAAIM3 setting turns on ValidFieldsSAAIM3 for every
                // file of this click.
                if (!string.IsNullOrEmpty(ApplicationSettings.MandatoryFieldsSAAIM3))
                    boolRequiredFields = true;

                for (int i = 0; i < HttpUploadedFiles.Count; i++)
                {
                    HttpPostedFile hpf = HttpUploadedFiles[i];
                    string StrSAAIM3 = string.Empty;
                    byte[] data = new byte[0];
                    byte[] dataSAAIMFile = new byte[0];
                    string hpfType = string.Empty;
                    // The extension is the text after the last dot; a name without a dot gives the
                    // whole name, and an empty FileName gives an empty string.
                    string[] arrFileName = hpf.FileName.Split(new char[] { '.' });
                    string extension = arrFileName[arrFileName.Length - 1];

                    // Created per file with the login info from the static accessor; only the
                    // pre-checks of the validator-response path use it.
                    BLL.RelatedFilesSAAIM3ToPedimentoBLL raSaaim3 = new BLL.RelatedFilesSAAIM3ToPedimentoBLL(SupplyTrackPage.getLoginInfo());

                    // These three values are the same set ddlAttachmentType_OnSelectedIndexChanged
                    // uses to show the patent and customs office lists that
                    // ProcesarArchivoERRorCLA requires.
                    if (ddlAttachmentType.SelectedValue == "75"
                       || ddlAttachmentType.SelectedValue == "74"
                       || ddlAttachmentType.SelectedValue == "73")
                    {

                        if (ddlAttachmentType.SelectedValue == "74")
                        {
                            // Copies the whole upload into a MemoryStream using its length as
                            // buffer size; a zero-length upload gives buffer size 0, which
                            // Stream.CopyTo rejects with ArgumentOutOfRangeException. The copy
                            // leaves the upload stream at its end, which is why
                            // ProcesarArchivoERRorCLA rewinds it before reading.
                            Stream stream = new System.IO.MemoryStream();
                            hpf.InputStream.CopyTo(stream, Convert.ToInt32(hpf.InputStream.Length));

                            // A rejected file stops the whole click; files after it are not
                            // processed and no summary is written.
                            if (!raSaaim3.IsValidDeleteFile(stream))
                            {
                                cust.ErrorMessage = Resources.SupplyTrack.InvalidDeleteFile;
                                cust.IsValid = false;
                                return;
                            }
                        }
                        // Same pre-check as the one above, with IsValidDesistFile and its own
                        // message.
                        if (ddlAttachmentType.SelectedValue == "73")
                        {
                            Stream stream = new System.IO.MemoryStream();
                            hpf.InputStream.CopyTo(stream, Convert.ToInt32(hpf.InputStream.Length));
                            if (!raSaaim3.IsValidDesistFile(stream))
                            {
                                cust.ErrorMessage = Resources.SupplyTrack.InvalidDesistFile;
                                cust.IsValid = false;
                                return;
                            }
                        }
                        // The extension is lower-cased first, so ERR and err are both accepted on
                        // this path.
                        if ((extension.ToLower() == "err") || (extension.ToLower() == "cla"))
                        {
                            ProcesarArchivoERRorCLA(hpf.InputStream, hpf.FileName, extension, dataSAAIMFile);
                        }
                        else
                        {
                            // Any other extension under these attachment types ends the click with
                            // an error message.
                            cust.ErrorMessage = Resources.Errors.ArchivoInvalidoErrCla;
                            cust.IsValid = false;
                            return;
                        }
                    }
                    else
                    {
                        // On the parsing path the comparison is case-sensitive, so only lowercase
                        // err and cla are rejected here.
                        if ((extension != "err") && (extension != "cla"))
                        {
                            // A non-empty upload is a new file; a zero-length slot is either an
                            // unused input or the resume postback after a confirmation, told apart
                            // by the saved string in ViewState.
                            if (hpf.ContentLength > 0)
                            {
                                // True means the extension is one of the office, image or PDF
                                // types, so the file is listed as failed and never decoded.
                                if (InvalidFileExtension(hpf))
                                {
                                    strInvalidFiles = strInvalidFiles + "<br>" + hpf.FileName;
                                }
                                else
                                {
                                    hpfType = hpf.ContentType;

                                    Stream fs = hpf.InputStream;

                                    // With mandatory fields configured, ValidFieldsSAAIM3 reads
                                    // the stream first; a failure only sets a message and leaves
                                    // StrSAAIM3 empty, so the file is then listed as failed.
                                    if (boolRequiredFields)
                                    {
                                        if (!ValidFieldsSAAIM3(fs))
                                            lblMensajes.InnerHtml = "<font style='COLOR: red'>" + Resources.SupplyTrack.MissingFields + "<br></font>";
                                        else
                                        {
                                            // The file name is saved so a later resume, whose
                                            // upload slot has no name, can still pass it on;
                                            // Position is reset because GetSAAIM3String left the
                                            // stream at its end.
                                            StrSAAIM3 = GetSAAIM3String(fs);
                                            ViewState.Add("nameFile", hpf.FileName);
                                            fs.Position = 0;
                                            data = GetSAAIM3Data(fs, StrSAAIM3);
                                        }
                                    }
                                    else
                                    {
                                        // Same decoding as in the branch above when no mandatory
                                        // fields are configured.
                                        StrSAAIM3 = GetSAAIM3String(fs);
                                        ViewState.Add("nameFile", hpf.FileName);
                                        fs.Position = 0;
                                        data = GetSAAIM3Data(fs, StrSAAIM3);
                                    }
                                }
                            }
                            else if (this.ViewState["SAAIM3Str"] != null)
                            {
                                StrSAAIM3 = this.ViewState["SAAIM3Str"].ToString();

                                if (Session["SAAIMFile"] != null)
                                {
                                    hpfType = hpf.ContentType;
                                    data = (byte[])Session["SAAIMFile"];
                                    hpf.InputStream.Read(data, 0, data.Length);
                                }

                            }

                            // An empty string means no decoding produced a text whose first '|'
                            // sits at index 3, or the slot had neither bytes nor saved text, so
                            // the file name is added to the failed list.
                            if (!string.IsNullOrEmpty(StrSAAIM3))
                            {
                                // When the slot carries no file name, the name saved in
                                // ViewState["nameFile"] is used; ToString throws
                                // NullReferenceException if it was never stored.
                                ProcesaArchivoSAAIM3(StrSAAIM3, string.IsNullOrEmpty(hpf.FileName) ? this.ViewState["nameFile"].ToString() : hpf.FileName, data, ref strSuccessFiles, ref strInvalidFiles, hpfType);
                            }
                            else
                                strInvalidFiles = strInvalidFiles + "<br>" + hpf.FileName;
                        }
                        else
                        {
                            cust.ErrorMessage = Resources.Errors.ArchivoInvalido;
                            cust.IsValid = false;
                            return;
                        }
                    }
                }

                // Runs once per click after the loop, regardless of how the individual files
                // ended, unless an earlier return left the method.
                FraccionBLL fraBLL = new FraccionBLL(getLoginInfo());
                fraBLL.TriggerImportExportFormHTSCodeAutomaticallyCreated();

                // The names are appended with +=, so the label keeps whatever text it already had.
                if (strSuccessFiles != string.Empty)
                    lblFiles.InnerHtml += "<br><br>" + LocRM.GetString("SuccessFiles") + ":<br>" + strSuccessFiles;
                if (strInvalidFiles != string.Empty)
                    lblFiles.InnerHtml += "<br><br>" + LocRM.GetString("FailedFiles") + ":<br>" + strInvalidFiles + "<br>";
            }
            catch (SqlException ex)
            {
                // Two specific SqlException numbers are turned into resource messages on the
                // validator; every other SQL error is rethrown unchanged.
                if (ex.Number == 44444)
                {
                    cust.ErrorMessage = Resources.Errors.BLL310;
                    cust.IsValid = false;
                }
                else if (ex.Number == 8114)
                {
                    cust.ErrorMessage = Resources.Errors.BLL337;
                    cust.IsValid = false;
                }
                else
                    throw;
            }
            catch (SupplyTrackValidationException sExc)
            {
                // A validation exception from any file becomes the validator message and ends the
                // loop for the remaining files.
                cust.ErrorMessage = getSupplyTrackErrorMessage(sExc.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Re-encodes the decoded text with the reader's encoding rather than returning the raw
        /// upload. The ReadLine call makes StreamReader inspect the byte order mark, since
        /// CurrentEncoding reflects a detected mark only after the first read and is UTF-8 when
        /// there is none; the line itself is discarded.
        /// </summary>
        private byte[] GetSAAIM3Data(Stream SAAIM3, string SAAIM3String)
        {
            StreamReader srSAAIM3 = new StreamReader(SAAIM3);
            string strLinea = srSAAIM3.ReadLine();
            byte[] binData = srSAAIM3.CurrentEncoding.GetBytes(SAAIM3String);  // Converted SAAIM3 to bytes
            return binData;
        }

        /// <summary>
        /// Tries four decodings in turn: the default reader with byte order mark detection and
        /// UTF-8 fallback, then UTF-16 little-endian, UTF-8 and UTF-16 big-endian, keeping the
        /// first whose text has its first '|' at index 3, as in 500|... Reading a UTF-16 file as
        /// UTF-8 interleaves null characters and puts that '|' at index 6, so the next decoding is
        /// tried. If none matches, the result is an empty string.
        /// </summary>
        private string GetSAAIM3String(Stream SAAIM3)
        {
            // None of the readers is disposed; disposing a StreamReader closes the underlying
            // stream, which this method and its callers reposition afterwards.
            StreamReader srSAAIM3 = new StreamReader(SAAIM3);
            string strLinea = string.Empty;
            string strSAAIM3 = string.Empty;

            #region Find Encoding
            // Joins the lines with CRLF whatever line ending the file used; the final null read
            // also appends one CRLF, so the text always ends with an empty line.
            while (strLinea != null)
            {
                strLinea = srSAAIM3.ReadLine();
                strSAAIM3 = strSAAIM3 + (strLinea ?? "") + "\r\n";
            }

            // An empty file yields just CRLF, IndexOf returns -1, and all four decodings are tried
            // before the empty result is returned.
            if (strSAAIM3.IndexOf("|", 0) != 3)
            {
                strLinea = string.Empty;
                strSAAIM3 = string.Empty;

                // Each retry rewinds the stream because the previous reader consumed it to the
                // end.
                SAAIM3.Position = 0;

                System.IO.StreamReader srSAAIM3Unicode = new System.IO.StreamReader(SAAIM3, System.Text.Encoding.Unicode);
                while (strLinea != null)
                {
                    strLinea = srSAAIM3Unicode.ReadLine();
                    strSAAIM3 = strSAAIM3 + (strLinea ?? "") + "\r\n";
                }

                if (strSAAIM3.IndexOf("|", 0) != 3)
                {
                    strLinea = string.Empty;
                    strSAAIM3 = string.Empty;

                    SAAIM3.Position = 0;
                    System.IO.StreamReader srSAAIM3UTF8 = new System.IO.StreamReader(SAAIM3, System.Text.Encoding.UTF8);
                    while (strLinea != null)
                    {
                        strLinea = srSAAIM3UTF8.ReadLine();
                        strSAAIM3 = strSAAIM3 + (strLinea ?? "") + "\r\n";
                    }

                    if (strSAAIM3.IndexOf("|", 0) != 3)
                    {
                        strLinea = string.Empty;
                        strSAAIM3 = string.Empty;

                        SAAIM3.Position = 0;
                        System.IO.StreamReader srSAAIM3BigEndianUnicode = new System.IO.StreamReader(SAAIM3, System.Text.Encoding.BigEndianUnicode);
                        while (strLinea != null)
                        {
                            strLinea = srSAAIM3BigEndianUnicode.ReadLine();
                            strSAAIM3 = strSAAIM3 + (strLinea ?? "") + "\r\n";
                        }

                        if (strSAAIM3.IndexOf("|", 0) != 3)
                        {
                            strSAAIM3 = string.Empty;
                        }
                    }
                }
            }
            #endregion

            return strSAAIM3;
        }

        /// <summary>
        /// Parses one decoded file from top to bottom. Declaration-level lines are buffered until
        /// the first 551 line opens the declaration, which inserts it and flushes the buffers;
        /// later 551 lines insert items, item-level 554, 556 and 557 lines are collected, and the
        /// 801 line writes those lists and finishes the declaration. Several failures return from
        /// the whole method at once with no rollback step here, and a confirmation exception saves
        /// what is needed to resume at the current block's 500 line.
        /// </summary>
        private void ProcesaArchivoSAAIM3(string SAAIM3Str, string strNombreArchivo, byte[] hpf, ref string strSuccessFiles, ref string strInvalidFiles, string hpfType)
        {
            // Without a selected clearing entity nothing is parsed, and the file appears in
            // neither the success nor the failure list.
            if (txtIdEntidadDespacho.Value == "")
            {
                lblMensajes.InnerHtml = "<font style='COLOR: red'>" + LocRM.GetString("ValidarEntidad") + "<br></font>";
            }
            else
            {
                string strRegistro = string.Empty;
                string strPatente = string.Empty;
                string strPedimento = string.Empty;
                string strAduana = string.Empty;
                string strTipoOperacion = string.Empty;
                string strClaveDocumento = string.Empty;
                bool boolRectificacion = false;
                string strFechaPagoRectificacion = string.Empty;
                string strPedimentoOriginal = string.Empty;
                string strPatenteOriginal = string.Empty;
                string strAduanaOriginal = string.Empty;
                string strSeccionEntradaSalida = string.Empty;
                string strRfcImportadorExportador = string.Empty;
                string strCurpAgenteAduanal = string.Empty;
                float fltTipoCambio = 0;
                int intFletes = 0;
                int intSeguros = 0;
                int intEmbalajes = 0;
                int intOtrosIncrementables = 0;
                float fltPesoBruto = 0;
                string strTransporteSalida = string.Empty;
                string strTransporteArribo = string.Empty;
                string strTransporteEntradaSalida = string.Empty;
                string strDestinoMercancia = string.Empty;
                string strObservaciones = string.Empty;
                string strFechaEntrada = string.Empty;
                string strFechaPago = string.Empty;
                string strTrafico = string.Empty;
                string strClaveDocumentoOriginal = string.Empty;
                string strFechaOperacionOriginal = string.Empty;
                string strObservacionesPartida = string.Empty;
                // int.MinValue means no declaration is open; the item-level cases check it before
                // doing anything.
                int intIdPrepedimento = int.MinValue;
                int intIdPaisOperacion = int.MinValue;
                int idEntidadDespacho = int.Parse(txtIdEntidadDespacho.Value);
                int intIdPartida = int.MinValue;
                // Set when inserting the declaration failed, so later 551 lines of the same block
                // do not try to insert it again; the 500 case clears it.
                bool boolErrorPedimento = false;
                // Read from the PedimentoNuevo column after insertion; together with a traffic
                // reference it decides whether item quantities are distributed over traffic
                // details.
                bool boolPedimentoNuevo = false;
                string strFormaPago = string.Empty;
                string strContinuidad = string.Empty;
                // intNumLinea is the 1-based number of the line being processed; intLineaInicio
                // keeps the number of the latest 500 line and is what the confirmation handler
                // saves as the resume point.
                int intNumLinea = 1;
                int intLineaInicio = 1;

                // Filled from fields 30 to 34 of a long enough 501 line and passed to the
                // declaration insert; a field that does not parse as decimal becomes null instead
                // of failing.
                decimal? strR554_iva = null;
                decimal? strR554_cd = null;
                decimal? strR554_rt_554_38 = null;
                decimal? strR554_cg = null;
                decimal? strR554_cc_igi = null;
                
                #region Colecciones
                // Item-level and transport records collected while reading; the transport lists
                // are emptied after they are inserted when a declaration opens, and the item-level
                // lists are written by the 801 case.
                List<R553> lstR553 = new List<R553>();
                List<R554> lstR554 = new List<R554>();
                List<R556> lstR556 = new List<R556>();
                List<R557> lstR557 = new List<R557>();
                List<R502> lstR502 = new List<R502>();
                List<R504> lstR504 = new List<R504>();
                List<R516> lstR516 = new List<R516>();

                #endregion

                // Messages and the transferred count saved by a previous confirmation round are
                // restored, so the resumed run continues the earlier output and total.
                if (this.ViewState["Messages"] != null && this.ViewState["Messages"] != string.Empty)
                {
                    lblMensajes.InnerHtml = this.ViewState["Messages"].ToString();
                }
                if (this.ViewState["TotalTransferredPedimentos"] != null && this.ViewState["TotalTransferredPedimentos"] != string.Empty)
                {
                    intPedimentos = int.Parse(this.ViewState["TotalTransferredPedimentos"].ToString());
                }
                // Raw declaration-level lines kept as strings; the Insertar methods split them
                // again once the declaration id exists.
                ArrayList arrFacturas = new ArrayList();
                ArrayList arrIdentificadores = new ArrayList();
                ArrayList arrTasas = new ArrayList();
                ArrayList arrContribuciones = new ArrayList();
                ArrayList arrDiferencias = new ArrayList();
                ArrayList arrDescargos = new ArrayList();

                // Receives a pair of declaration id and number at each 801 line, the shape
                // AnalizePendingLinks reads.
                IList<Pair> lstPairTransferedList = new List<Pair>();

                // Two readers over the same text: strrdrCOVE only supplies the first line for
                // ValidSAAIM3, while strrdrSAAIM3 drives the main loop from the beginning.
                System.IO.StringReader strrdrSAAIM3 = new System.IO.StringReader(SAAIM3Str);
                System.IO.StringReader strrdrCOVE = new System.IO.StringReader(SAAIM3Str);
                string line = strrdrCOVE.ReadLine();
                string[] check = line.Split('|');

                PedimentoBLL pedimentoBLL;
                Pedimento pedimento;
                DataTable dtbCliente;

                // The first line must split into exactly seven fields; otherwise the file is
                // listed as failed and nothing is written.
                if (!ValidSAAIM3(check))
                {
                    strInvalidFiles = strInvalidFiles + "<br>" + strNombreArchivo;
                    strrdrSAAIM3.Close();
                }
                else
                {
                    strrdrCOVE.Close();

                    using (System.IO.StringReader strr = strrdrSAAIM3)
                    {
                        List<int> intIdPrepedimentolist = new List<int>();
                        List<string> stringListMessageRectification = new List<string>();
                        try
                        {
                            bool boolHayRectificacion = false;
                            bool boolSeguir = false;

                            if (this.ViewState["BeginLine"] != null && this.ViewState["BeginLine"] != string.Empty)
                            {
                                int intBeginLine = int.Parse(this.ViewState["BeginLine"].ToString());
                                if (intBeginLine > 1)
                                {
                                    for (int intLinea = 1; intLinea < intBeginLine; intLinea++)
                                    {
                                        strr.ReadLine();
                                    }
                                }
                                intNumLinea = intBeginLine;
                            }

                            // Reused at each 501 line to look for an existing declaration with the
                            // same number, patent, customs office, importer or exporter RFC and
                            // years.
                            PedimentoBLL pedimentoBLLConsulta = new PedimentoBLL(getLoginInfo());
                            IList<Pedimento> lstPedimentosExistentes = new List<Pedimento>();
                            TrackingNumberXPedimentoBLL trackingBLL = new TrackingNumberXPedimentoBLL(getLoginInfo());
                            IList<TrackingNumberXPedimento> lstTrackingNumbers = new List<TrackingNumberXPedimento>();
                            // Set by a 501 line whose existing declaration is closed and
                            // authorized; while set, lines are skipped up to the next 500 or 501
                            // line, and only the next 501 line recomputes it.
                            bool boolSaltarPedimento = false;

                            while ((strRegistro = strr.ReadLine()) != null)
                            {
                                string[] arrRegistro;

                                // Skipping consumes lines in this inner loop and stops on a 500 or
                                // 501 line, which then falls through to the normal switch; the
                                // line counter advances for every skipped line.
                                if (boolSaltarPedimento)
                                {
                                    while (strRegistro != null)
                                    {
                                        arrRegistro = strRegistro.Split('|');
                                        if (arrRegistro[0] == "501" || arrRegistro[0] == "500")
                                            break;

                                        strRegistro = strr.ReadLine();
                                        intNumLinea++;
                                    }
                                    // The text ended while skipping, so the main loop ends as
                                    // well.
                                    if (strRegistro == null)
                                        break;
                                }

                                arrRegistro = strRegistro.Split('|');
                                // Each line is routed by its first field; codes without a case
                                // fall to the default and are ignored. Every case indexes fields
                                // directly, so a line shorter than its case expects throws
                                // IndexOutOfRangeException.
                                switch (arrRegistro[0])
                                {
                                    #region Encabezado Pedimento
                                    case "500":
                                        // Marks where this block starts, which becomes the resume
                                        // point if a confirmation is needed later in the block.
                                        intLineaInicio = intNumLinea;

                                        // A declaration id still set at this point belongs to the
                                        // previous block, so it is updated and reported before the
                                        // per-declaration state is cleared.
                                        if (intIdPrepedimento != int.MinValue)
                                        {
                                            dtbCliente = clsPrepedimento.ActualizarPedimentoSAAIM3(ApplicationSettings.ConnectionString, intIdPrepedimento, strTipoOperacion);
                                            pedimentoBLL = new PedimentoBLL(getLoginInfo());
                                            pedimento = new Pedimento();
                                            pedimento = pedimentoBLL.Select(intIdPrepedimento);
                                            
                                            // Declarations flagged Multiubicacion get an extra
                                            // resource text in the transfer message.
                                            if (pedimento.Multiubicacion)
                                            {
                                                lblMensajes.InnerHtml += LocRM.GetString("Pedimento") + " " + strPedimento + " " + LocRM.GetString("transferido") + " " + Resources.SupplyTrack.AsMultipleLocation + "<br><br>";
                                            }
                                            else
                                            {
                                                lblMensajes.InnerHtml += LocRM.GetString("Pedimento") + " " + strPedimento + " " + LocRM.GetString("transferido") + "<br><br>";
                                            }

                                            #region Validaciones para Despliegue de Partidas Ambiguas
                                            // Uses the first row of the returned table; QtyDetails
                                            // must hold a number or int.Parse throws
                                            // FormatException.
                                            if (dtbCliente != null)
                                            {
                                                SecurityBLL securityBLL = new SecurityBLL(getLoginInfo());

                                                var intQtyDetails = int.Parse(dtbCliente.Rows[0]["QtyDetails"].ToString());
                                                var strAutorizo = dtbCliente.Rows[0]["Autorizo"].ToString();
                                                var strNumeroPedimento = dtbCliente.Rows[0]["NumeroPedimento"].ToString();
                                                var strIdPrePedimento = dtbCliente.Rows[0]["IdPrePedimento"].ToString();
                                                var strTipoOperacion2 = dtbCliente.Rows[0]["TipoOperacion"].ToString();

                                                // The linking hints appear only when the declaration
                                                // has no Autorizo value and the user holds the role
                                                // checked here.
                                                if (strAutorizo == string.Empty && securityBLL.IsInRole("1304"))
                                                {
                                                    // A positive QtyDetails count adds a note that the
                                                    // declaration is not linked.
                                                    if (intQtyDetails > 0)
                                                    {
                                                        var labelInformation = new Label();
                                                        labelInformation.Text = Resources.SupplyTrack.PedimentoNoLigado + " " + strNumeroPedimento + ". <br/>";
                                                        labelInformation.CssClass = "Message";
                                                        dvPartidasAmbiguas.Controls.Add(labelInformation);
                                                    }

                                                    // Also warns when linked item quantities exceed
                                                    // their limits, as reported by
                                                    // ValidarCantidadesPartidasLigadas.
                                                    var boolQtyExceed = new PartidaXPedimentoBLL(getLoginInfo()).ValidarCantidadesPartidasLigadas(intIdPrepedimento);
                                                    if (boolQtyExceed)
                                                    {
                                                        var labelInf = new Label();
                                                        labelInf.Text = Resources.LogMessages.CantidadesSobrepasadas + " <br/>";
                                                        labelInf.CssClass = "Message";
                                                        dvPartidasAmbiguas.Controls.Add(labelInf);
                                                    }

                                                    // Either condition adds a button that opens the
                                                    // declaration page for manual linking, with the id
                                                    // and operation type from the returned row in its
                                                    // query string.
                                                    if (intQtyDetails > 0 || boolQtyExceed)
                                                    {
                                                        var labelLigar = new Label();
                                                        labelLigar.Text = Resources.SupplyTrack.LigarPedimentoManualmente + " ";
                                                        dvPartidasAmbiguas.Controls.Add(labelLigar);

                                                        var linkButton = new HtmlInputButton();
                                                        linkButton.Value = Resources.SupplyTrack.ClickHere;
                                                        linkButton.CausesValidation = false;
                                                        linkButton.Attributes.Add("class", "LinkUnderlineButton");
                                                        linkButton.Attributes.Add("onclick", "window.open('Prepedimento.aspx?IdPrepedimento=" + strIdPrePedimento + "&IdTipoOperacion=" + strTipoOperacion2 + "', 'Pedimento', 'width=900,height=700,top=100,lef=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");

                                                        dvPartidasAmbiguas.Controls.Add(linkButton);
                                                    }
                                                }
                                            }
                                            #endregion
                                        }

                                        #region Clean

                                        // Resets the per-declaration state. Patent, number,
                                        // operation type and the other 501 values, arrDescargos
                                        // and lstTrackingNumbers are not touched here; they keep
                                        // their values until a later line overwrites them or a
                                        // flush empties them.
                                        strObservaciones = string.Empty;
                                        intIdPrepedimento = int.MinValue;
                                        intIdPartida = int.MinValue;
                                        boolRectificacion = false;
                                        strFechaPagoRectificacion = string.Empty;
                                        strPedimentoOriginal = string.Empty;
                                        strPatenteOriginal = string.Empty;
                                        strAduanaOriginal = string.Empty;
                                        boolErrorPedimento = false;
                                        arrFacturas.Clear();
                                        arrIdentificadores.Clear();
                                        arrTasas.Clear();
                                        arrContribuciones.Clear();
                                        arrDiferencias.Clear();

                                        #endregion

                                        break;
                                    #endregion
                                    #region Rectificacion
                                    // A 701 line marks the declaration as a rectification,
                                    // overwrites patent, number, customs office and document code,
                                    // and keeps the original declaration's references for the
                                    // insert and for UpdatePedimentoRectificacion.
                                    case "701":
                                        boolRectificacion = true;
                                        strPatente = arrRegistro[1];
                                        strPedimento = arrRegistro[2];
                                        strAduana = arrRegistro[3];
                                        strClaveDocumento = arrRegistro[4];
                                        // Reorders an eight-character ddMMyyyy field into yyyyMMdd
                                        // by taking characters 4 to 7, then 2 to 3, then 0 to 1; a
                                        // shorter field makes Substring throw
                                        // ArgumentOutOfRangeException.
                                        strFechaPagoRectificacion = arrRegistro[5].Substring(4, 4) + arrRegistro[5].Substring(2, 2) + arrRegistro[5].Substring(0, 2);
                                        strPedimentoOriginal = arrRegistro[6];
                                        strPatenteOriginal = arrRegistro[7];
                                        strAduanaOriginal = arrRegistro[8];
                                        strClaveDocumentoOriginal = arrRegistro[9];
                                        strFechaOperacionOriginal = arrRegistro[10];
                                        // Nothing later in the loop sets this back to false, so
                                        // after one 701 line every later block of the file takes
                                        // the rectification branch when its first 551 line
                                        // arrives.
                                        boolHayRectificacion = true;

                                        break;
                                    #endregion
                                    #region Datos Generales
                                    // A 501 line sets the declaration's general values; exchange
                                    // rate and weight go through float.Parse and the four
                                    // increment fields through int.Parse with the thread culture,
                                    // so an empty one throws FormatException. Fields 7, 15 and 21
                                    // to 28 are not read.
                                    case "501":
                                        strPatente = arrRegistro[1];
                                        strPedimento = arrRegistro[2];
                                        strAduana = arrRegistro[3];
                                        strTipoOperacion = arrRegistro[4];
                                        strClaveDocumento = arrRegistro[5];
                                        strSeccionEntradaSalida = arrRegistro[6];
                                        strRfcImportadorExportador = arrRegistro[8];
                                        strCurpAgenteAduanal = arrRegistro[9];
                                        fltTipoCambio = float.Parse(arrRegistro[10]);
                                        intFletes = int.Parse(arrRegistro[11]);
                                        intSeguros = int.Parse(arrRegistro[12]);
                                        intEmbalajes = int.Parse(arrRegistro[13]);
                                        intOtrosIncrementables = int.Parse(arrRegistro[14]);
                                        fltPesoBruto = float.Parse(arrRegistro[16]);
                                        strTransporteSalida = arrRegistro[17];
                                        strTransporteArribo = arrRegistro[18];
                                        strTransporteEntradaSalida = arrRegistro[19];
                                        strDestinoMercancia = arrRegistro[20];
                                        strContinuidad = arrRegistro[29];

                                        // Fields 30 to 34 are parsed only when the line has more
                                        // than 31 fields; shorter lines keep the previous values.
                                        if (arrRegistro.Length > 31)
                                        {
                                            decimal decValor;
                                            if (decimal.TryParse(arrRegistro[30], out decValor))
                                                strR554_iva = decValor;
                                            else
                                                strR554_iva = null;
                                            if (decimal.TryParse(arrRegistro[31], out decValor))
                                                strR554_cd = decValor;
                                            else
                                                strR554_cd = null;
                                            if (decimal.TryParse(arrRegistro[32], out decValor))
                                                strR554_rt_554_38 = decValor;
                                            else
                                                strR554_rt_554_38 = null;
                                            if (decimal.TryParse(arrRegistro[33], out decValor))
                                                strR554_cg = decValor;
                                            else
                                                strR554_cg = null;
                                            if (decimal.TryParse(arrRegistro[34], out decValor))
                                                strR554_cc_igi = decValor;
                                            else
                                                strR554_cc_igi = null;
                                        }

                                        // Element 1 and then element 0 of the year array go to the
                                        // lookup; getFechasConsolidadoSAAIM3 always leaves one of
                                        // the two null.
                                        string[] arrFechasConsolidado = getFechasConsolidadoSAAIM3(strPedimento, SAAIM3Str);
                                        lstPedimentosExistentes = pedimentoBLLConsulta.SelectPedimentoByNumeroPatenteAduana(strPedimento, strPatente, strAduana, strRfcImportadorExportador, arrFechasConsolidado[1], arrFechasConsolidado[0]);
                                        // Only the first match is inspected: closed and authorized
                                        // means a message and skipping the rest of this block,
                                        // anything else lets the block continue.
                                        if (lstPedimentosExistentes.Count > 0)
                                        {
                                            if (lstPedimentosExistentes[0].Cerrado && lstPedimentosExistentes[0].Autorizado)
                                            {
                                                stringListMessageRectification.Add(string.Format(Resources.SupplyTrack.PedimentoClosedAndAuthorized, lstPedimentosExistentes[0].Aduanas, lstPedimentosExistentes[0].Patente, lstPedimentosExistentes[0].NumeroPedimento));
                                                boolSaltarPedimento = true;
                                            }
                                            else
                                            {
                                                boolSaltarPedimento = false;
                                            }
                                        }
                                        else
                                        {
                                            boolSaltarPedimento = false;
                                        }

                                        break;
                                    #endregion
                                    #region Guias
                                    case "503":
                                        // Tracking numbers are collected while reading and
                                        // inserted when the declaration opens; Convert.ToChar
                                        // throws FormatException unless field 3 is exactly one
                                        // character long.
                                        if (!string.IsNullOrEmpty(arrRegistro[2]))
                                        {
                                            TrackingNumberXPedimento trackingNumber = new TrackingNumberXPedimento();
                                            trackingNumber.TrackingNumber = arrRegistro[2];
                                            trackingNumber.TrackingType = Convert.ToChar(arrRegistro[3]);
                                            lstTrackingNumbers.Add(trackingNumber);
                                        }
                                        break;
                                    #endregion
                                    #region Facturas
                                    case "505":
                                        // The 505, 507, 509, 510, 702 and 512 cases only buffer
                                        // the raw line; their fields are parsed once the
                                        // declaration id is known.
                                        arrFacturas.Add(strRegistro);
                                        break;
                                    #endregion
                                    #region Fechas
                                    case "506":
                                        if (strPedimento != string.Empty)
                                        {
                                            // The date type is parsed as an integer first, so 01
                                            // and 1 select the same case; types 1 and 5 set the
                                            // entry date, type 2 the payment date, others are
                                            // ignored. The case acts only after a number has been
                                            // read from a 501, 701 or 601 line.
                                            switch (int.Parse(arrRegistro[2]).ToString())
                                            {
                                                case "1":
                                                case "5":
                                                    strFechaEntrada = arrRegistro[3].Substring(4, 4) + arrRegistro[3].Substring(2, 2) + arrRegistro[3].Substring(0, 2);
                                                    break;
                                                case "2":
                                                    strFechaPago = arrRegistro[3].Substring(4, 4) + arrRegistro[3].Substring(2, 2) + arrRegistro[3].Substring(0, 2);
                                                    break;
                                            }
                                        }
                                        break;
                                    #endregion
                                    #region Identificadores
                                    case "507":
                                        arrIdentificadores.Add(strRegistro);
                                        break;
                                    #endregion
                                    #region Tasas
                                    case "509":
                                        arrTasas.Add(strRegistro);
                                        break;
                                    #endregion
                                    #region Contribuciones
                                    case "510":
                                        arrContribuciones.Add(strRegistro);
                                        break;
                                    #endregion
                                    #region Diferencias
                                    case "702":
                                        arrDiferencias.Add(strRegistro);
                                        break;
                                    #endregion
                                    #region Observaciones
                                    case "511":
                                        // Observation text from field 3 is joined with single
                                        // spaces; the 551 case later searches the combined text
                                        // for a TRAFICO marker.
                                        if (strPedimento != string.Empty)
                                        {
                                            if (strObservaciones.Length > 0)
                                                strObservaciones += " ";
                                            strObservaciones += arrRegistro[3];
                                        }
                                        break;
                                    #endregion
                                    #region Descargos
                                    case "512":
                                        arrDescargos.Add(strRegistro);
                                        break;
                                    #endregion
                                    #region Partidas
                                    case "551":
                                        // Only the first 551 line of a block opens the
                                        // declaration; after a failed insert boolErrorPedimento
                                        // keeps later 551 lines from retrying.
                                        if (intIdPrepedimento == int.MinValue && !boolErrorPedimento)
                                        {
                                            strTrafico = string.Empty;
                                            // Extracts the first word after TRAFICO. Example:
                                            // observations REF TRAFICO: AB12, X give ": AB12, X",
                                            // then " AB12 X" after removing commas, points and
                                            // colons, then "AB12 X" after Trim; the added space
                                            // lets Substring stop at the first space, yielding
                                            // AB12.
                                            int intIndiceTrafico = strObservaciones.IndexOf("TRAFICO");
                                            if (intIndiceTrafico > -1)
                                            {
                                                strTrafico = strObservaciones.Substring(intIndiceTrafico + 7);
                                                strTrafico = strTrafico.Replace(",", "");
                                                strTrafico = strTrafico.Replace(".", "");
                                                strTrafico = strTrafico.Replace(":", "");
                                                strTrafico = strTrafico.Trim();
                                                strTrafico += " ";
                                                strTrafico = strTrafico.Substring(0, strTrafico.IndexOf(" ")).Trim();
                                            }

                                            pedimentoBLL = new PedimentoBLL(getLoginInfo());

                                            if (boolHayRectificacion)
                                            {
                                                bool boolConfirmado = false;
                                                // Any non-empty __EVENTARGUMENT on this postback is
                                                // treated as the user's confirmation.
                                                string strArgumento = Request.Form["__EVENTARGUMENT"];
                                                if (strArgumento != null && strArgumento != string.Empty)
                                                {
                                                    boolConfirmado = true;
                                                }

                                                // An already-registered rectification adds a
                                                // message, shows all rectification messages and
                                                // returns from the method, ending processing of the
                                                // whole file at this line.
                                                if (pedimentoBLL.isRectificado(new Pedimento()
                                                {
                                                    Patente = strPatente,
                                                    NumeroPedimento = strPedimento,
                                                    AduanaDespacho = strAduana,
                                                    PatenteAduanalOriginal = strPatenteOriginal,
                                                    NumeroPedimentoOriginal = strPedimentoOriginal,
                                                    AduanaSeccionOriginal = strAduanaOriginal
                                                }, boolConfirmado))
                                                {
                                                    string strMensajeRectificacion = string.Format(Resources.SupplyTrack.ErrorExistRectification, strAduana, strPatente, strPedimento);
                                                    stringListMessageRectification.Add(strMensajeRectificacion);
                                                    ShowMessageRectificacion(stringListMessageRectification);
                                                    return;
                                                }

                                                // boolSeguir becomes true when
                                                // IsPedimentoAffectedByInventoryReconciliation
                                                // returns false or the user confirmed; once true it
                                                // is not reset for later blocks.
                                                if (!pedimentoBLL.IsPedimentoAffectedByInventoryReconciliation(intIdPrepedimento) || boolConfirmado)
                                                {
                                                    boolSeguir = true;
                                                }
                                            }
                                            else
                                            {
                                                boolSeguir = true;
                                            }

                                            if (boolSeguir)
                                            {
                                                PatentXEntityFinder patentFinder = new PatentXEntityFinder();
                                                patentFinder.IdEntity = idEntidadDespacho;
                                                patentFinder.Number = strPatente;
                                                patentFinder.Curp = strCurpAgenteAduanal;
                                                PatentXEntityBLL patentBLL = new PatentXEntityBLL(getLoginInfo());

                                                // The patent must resolve to the logged-in company;
                                                // otherwise a message is added and the method
                                                // returns, so later declarations of the file are not
                                                // processed.
                                                if (patentBLL.EsPatenteXIdCompany(patentFinder) != getLoginInfo().IdCompany)
                                                {
                                                    lblMensajes.InnerHtml += "<font style='COLOR: red'>" + Resources.SupplyTrack.PatentOtherClearanceOperator + "<br><br></font>";
                                                    boolErrorPedimento = true;
                                                    return;
                                                }

                                                // Inserts the declaration with all values gathered
                                                // so far in this block; the first row's Mensaje
                                                // column reports the outcome.
                                                DataTable dtbPedimento = clsPrepedimento.InsertarPedimentoSAAIM3(ApplicationSettings.ConnectionString, int.Parse(Session["IdCompania"].ToString()), idEntidadDespacho, strPedimento, strPatente, strAduana, strTipoOperacion, strSeccionEntradaSalida, strRfcImportadorExportador, strCurpAgenteAduanal, fltTipoCambio, intFletes, intSeguros, intEmbalajes, intOtrosIncrementables, fltPesoBruto, strTransporteEntradaSalida, strTransporteArribo, strTransporteSalida, strDestinoMercancia, strNombreArchivo, User.Identity.Name, int.Parse(Session["IdCompania"].ToString()), strFechaEntrada, strFechaPago, strObservaciones, strClaveDocumento, strTrafico, boolRectificacion, strPedimentoOriginal, strPatenteOriginal, strAduanaOriginal, strFechaPagoRectificacion, strFormaPago, strContinuidad, strR554_iva, strR554_cd, strR554_rt_554_38, strR554_cg, strR554_cc_igi);

                                                // A named error adds a message, clears the pending
                                                // rectification messages and sets
                                                // boolErrorPedimento, leaving intIdPrepedimento at
                                                // int.MinValue so item lines are ignored for the
                                                // rest of the block. Any other value means success
                                                // and supplies the new ids and the new-declaration
                                                // flag.
                                                switch (dtbPedimento.Rows[0]["Mensaje"].ToString())
                                                {
                                                    case "ErrorPedimento":
                                                        stringListMessageRectification.Clear();
                                                        lblMensajes.InnerHtml += "<font style='COLOR: red'>" + LocRM.GetString("ErrorPedimento").Replace("(num)", strPedimento) + "<br><br></font>";
                                                        boolErrorPedimento = true;
                                                        break;
                                                    case "ErrorPatente":
                                                        stringListMessageRectification.Clear();
                                                        lblMensajes.InnerHtml += "<font style='COLOR: red'>" + LocRM.GetString("ErrorPatente") + ": " + strPatente + "<br><br></font>";
                                                        boolErrorPedimento = true;
                                                        break;
                                                    case "ErrorPedimentoOriginal":
                                                        stringListMessageRectification.Clear();
                                                        lblMensajes.InnerHtml += "<font style='COLOR: red'>" + LocRM.GetString("ErrorPedimentoOriginal").Replace("(num)", strPedimentoOriginal) + "<br><br></font>";
                                                        boolErrorPedimento = true;
                                                        break;
                                                    case "ErrorPedimentoConSCM":
                                                        stringListMessageRectification.Clear();
                                                        lblMensajes.InnerHtml += "<font style='COLOR: red'>" + LocRM.GetString("ErrorPedimentoConSCM").Replace("(num)", strPedimento) + "<br><br></font>";
                                                        boolErrorPedimento = true;
                                                        break;
                                                    default:
                                                        intIdPrepedimento = int.Parse(dtbPedimento.Rows[0]["IdPrepedimento"].ToString());
                                                        intIdPaisOperacion = int.Parse(dtbPedimento.Rows[0]["IdPaisOperacion"].ToString());
                                                        boolPedimentoNuevo = bool.Parse(dtbPedimento.Rows[0]["PedimentoNuevo"].ToString());
                                                        // Counts successful inserts through this branch
                                                        // only; declarations opened by a 601 line are not
                                                        // counted.
                                                        intPedimentos += 1;
                                                        break;
                                                }
                                            }

                                            if (intIdPrepedimento != int.MinValue)
                                            {
                                                // Without a 701 original date the current time is
                                                // stored as the original operation date; a present
                                                // value must match ddMMyyyy exactly or ParseExact
                                                // throws FormatException.
                                                DateTime dtFechaOperacionOriginal = DateTime.Now;
                                                if (!string.IsNullOrEmpty(strFechaOperacionOriginal))
                                                {
                                                    dtFechaOperacionOriginal = DateTime.ParseExact(strFechaOperacionOriginal, "ddMMyyyy", CultureInfo.InvariantCulture);
                                                }

                                                pedimentoBLL.UpdatePedimentoRectificacion(new Pedimento()
                                                {
                                                    IdPrepedimento = intIdPrepedimento,
                                                    PatenteAduanalOriginal = strPatenteOriginal,
                                                    NumeroPedimentoOriginal = strPedimentoOriginal,
                                                    AduanaSeccionOriginal = strAduanaOriginal,
                                                    ClaveDocumentoOriginal = strClaveDocumentoOriginal,
                                                    FechaOperacionOriginal = dtFechaOperacionOriginal,
                                                    Rectificacion = boolRectificacion
                                                });

                                                // Flushes every buffer into the now-known
                                                // declaration in a fixed order; each call is
                                                // followed by Clear so the next block starts empty.
                                                InsertarFacturas(arrFacturas, intIdPrepedimento, intIdPaisOperacion, strTipoOperacion, strRfcImportadorExportador);
                                                arrFacturas.TrimToSize();
                                                arrFacturas.Clear();
                                                InsertarIdentificadores(arrIdentificadores, intIdPrepedimento, intIdPaisOperacion);
                                                arrIdentificadores.TrimToSize();
                                                arrIdentificadores.Clear();
                                                InsertarTasas(arrTasas, intIdPrepedimento, intIdPaisOperacion, strTipoOperacion);
                                                arrTasas.TrimToSize();
                                                arrTasas.Clear();
                                                InsertarContribuciones(arrContribuciones, intIdPrepedimento, intIdPaisOperacion);
                                                arrContribuciones.TrimToSize();
                                                arrContribuciones.Clear();
                                                InsertarDiferencias(arrDiferencias, intIdPrepedimento, intIdPaisOperacion);
                                                arrDiferencias.TrimToSize();
                                                arrDiferencias.Clear();
                                                InsertarDescargos(arrDescargos, intIdPrepedimento);
                                                arrDescargos.TrimToSize();
                                                arrDescargos.Clear();

                                                // Every buffered tracking number gets the new
                                                // declaration id and is inserted.
                                                if (lstTrackingNumbers.Count > 0)
                                                {
                                                    foreach (TrackingNumberXPedimento trackingItem in lstTrackingNumbers)
                                                    {
                                                        trackingItem.IdPrepedimento = intIdPrepedimento;
                                                        trackingBLL.Insert(trackingItem);
                                                    }
                                                }

                                                // This list grows over the whole file; each 801 line
                                                // attaches the uploaded file to every id in it.
                                                intIdPrepedimentolist.Add(intIdPrepedimento);

                                                // Only transport, container and seal lines read
                                                // before this point are inserted; lines of these
                                                // types after it stay in their lists until the next
                                                // declaration opens.
                                                insertR502(intIdPrepedimento, lstR502);
                                                lstR502.Clear();
                                                insertR504(intIdPrepedimento, lstR504);
                                                lstR504.Clear();
                                                insertR516(intIdPrepedimento, lstR516);
                                                lstR516.Clear();
                                            }
                                        }

                                        // Runs for every 551 line while a declaration is open,
                                        // including the first one that just opened it.
                                        if (intIdPrepedimento != int.MinValue)
                                        {
                                            LoginInfo loginInfoActual = LoginInfo.CurrentLoginInfo;
                                            AppSettingsBLL appSettingsBLL = new AppSettingsBLL(loginInfoActual);
                                            // The Carga551Nico setting chooses the tariff code:
                                            // value True, or no setting at all, appends field 4 to
                                            // field 2, any other value uses field 2 alone.
                                            // Example: fields 12345678 and 01 give 1234567801 or
                                            // 12345678.
                                            AppSettings appSettingNico = appSettingsBLL.SelectAppSettingsByKey("Carga551Nico");

                                            string strFraccion;
                                            if (appSettingNico != null)
                                            {
                                                if (appSettingNico.Value == "True")
                                                    strFraccion = arrRegistro[2] + arrRegistro[4];
                                                else
                                                    strFraccion = arrRegistro[2];
                                            }
                                            else
                                            {
                                                strFraccion = arrRegistro[2] + arrRegistro[4];
                                            }

                                            int intSecuencia = int.Parse(arrRegistro[3]);
                                            // An empty subdivision becomes 0; the decimal and
                                            // float fields below use the thread culture and throw
                                            // FormatException when empty, except field 14, which
                                            // is checked first and becomes 0.
                                            int intSubdivision = arrRegistro[4] == string.Empty ? 0 : int.Parse(arrRegistro[4]);
                                            string strDescripcion = arrRegistro[5];
                                            decimal decPrecioUnitario = decimal.Parse(arrRegistro[6]);
                                            decimal decValorAduana = decimal.Parse(arrRegistro[7]);
                                            decimal decValorComercial = decimal.Parse(arrRegistro[8]);
                                            decimal decValorDolares = decimal.Parse(arrRegistro[9]);
                                            float fltCantidadUMC = float.Parse(arrRegistro[10]);
                                            string strUMC = arrRegistro[11].Trim();
                                            decimal decCantidadUMT = decimal.Parse(arrRegistro[12]);
                                            string strUMT = arrRegistro[13].Trim();
                                            float fltValorAgregado;
                                            if (arrRegistro[14].Trim() == string.Empty)
                                                fltValorAgregado = 0;
                                            else
                                                fltValorAgregado = float.Parse(arrRegistro[14]);
                                            int intVinculacion = int.Parse(arrRegistro[15]);
                                            string strMetodoValoracion = arrRegistro[16];
                                            string strPaisOrigenDestino = arrRegistro[20];
                                            string strPaisVendedorComprador = arrRegistro[21];

                                            // The previous item's accumulated 558 observations are
                                            // written before the next item is inserted; the last
                                            // item's are written by the 801 case.
                                            if (intIdPartida != int.MinValue)
                                            {
                                                clsPrepedimento.ActualizarPartidaSAAIM3(ApplicationSettings.ConnectionString, intIdPartida, strObservacionesPartida);
                                            }

                                            // The insert returns the new item id and the id of its
                                            // UMT unit in the first row of the first table.
                                            DataTable dtbPartida = clsPrepedimento.InsertaPartidaSAAIM3(ApplicationSettings.ConnectionString, intIdPrepedimento, intSecuencia, strFraccion, strDescripcion, intSubdivision, intVinculacion, strMetodoValoracion, strUMC, fltCantidadUMC, strUMT, decCantidadUMT, strPaisVendedorComprador, strPaisOrigenDestino, decValorAduana, decValorDolares, decValorComercial, decPrecioUnitario, fltValorAgregado).Tables[0];
                                            intIdPartida = int.Parse(dtbPartida.Rows[0]["IdPartida"].ToString());
                                            int intIdUMT = int.Parse(dtbPartida.Rows[0]["IdUMT"].ToString());

                                            CatalogoBLL catalogoBLL = new CatalogoBLL(getLoginInfo());
                                            int intCodigoUMC = 0;
                                            int intCodigoUMT = 0;
                                            int.TryParse(strUMC, out intCodigoUMC);
                                            int.TryParse(strUMT, out intCodigoUMT);
                                            CodeOfficialAnnex22 codigoUMC = default(CodeOfficialAnnex22);
                                            CodeOfficialAnnex22 codigoUMT = default(CodeOfficialAnnex22);

                                            switch (dtbPartida.Rows[0]["Mensaje"].ToString())
                                            {
                                                case "ErrorUnidadDeMedidaUMT":
                                                    // Enum.TryParse accepts any numeric string even when
                                                    // no member has that value, so IsDefined resets such
                                                    // values to the default member before they appear in
                                                    // the message.
                                                    if (!Enum.TryParse<CodeOfficialAnnex22>(intCodigoUMT.ToString(), out codigoUMT))
                                                        codigoUMT = default(CodeOfficialAnnex22);
                                                    if (!Enum.IsDefined(typeof(CodeOfficialAnnex22), codigoUMT))
                                                        codigoUMT = default(CodeOfficialAnnex22);

                                                    // The message tells whether the unit was empty,
                                                    // unknown to the catalogue or not in the official
                                                    // list; in every case boolErrorPedimento is set and
                                                    // the method returns, ending the file.
                                                    if (string.IsNullOrEmpty(strUMT))
                                                    {
                                                        lblMensajes.InnerHtml += "<font style='COLOR: red'>" + string.Format(Resources.Errors.SAAIM3_551_14_MissingUnitOfMeasure, intSecuencia) + "<br><br></font>";
                                                    }
                                                    else if (!catalogoBLL.ExisteCodigoUOM(strUMT))
                                                    {
                                                        lblMensajes.InnerHtml += "<font style='COLOR: red'>" + string.Format(Resources.SupplyTrack.CodeUOMDoesNotExist, intSecuencia, codigoUMT.ToString(), strUMT) + "<br><br></font>";
                                                    }
                                                    else if (!catalogoBLL.IsUMOOfficialAnnex22(strUMT))
                                                    {
                                                        lblMensajes.InnerHtml += "<font style='COLOR: red'>" + string.Format(Resources.SupplyTrack.CodeUOMIsNotOfficial, intSecuencia, codigoUMT.ToString(), strUMT) + "<br><br></font>";
                                                    }
                                                    boolErrorPedimento = true;
                                                    return;
                                                case "ErrorUnidadDeMedidaUMC":
                                                    if (!Enum.TryParse<CodeOfficialAnnex22>(intCodigoUMC.ToString(), out codigoUMC))
                                                        codigoUMC = default(CodeOfficialAnnex22);
                                                    if (!Enum.IsDefined(typeof(CodeOfficialAnnex22), codigoUMC))
                                                        codigoUMC = default(CodeOfficialAnnex22);

                                                    if (string.IsNullOrEmpty(strUMC))
                                                    {
                                                        lblMensajes.InnerHtml += "<font style='COLOR: red'>" + string.Format(Resources.Errors.SAAIM3_551_12_MissingUnitOfMeasure, intSecuencia) + "<br><br></font>";
                                                    }
                                                    else if (!catalogoBLL.ExisteCodigoUOM(strUMC))
                                                    {
                                                        lblMensajes.InnerHtml += "<font style='COLOR: red'>" + string.Format(Resources.SupplyTrack.CodeUOMDoesNotExist, intSecuencia, codigoUMC.ToString(), strUMC) + "<br><br></font>";
                                                    }
                                                    else if (!catalogoBLL.IsUMOOfficialAnnex22(strUMC))
                                                    {
                                                        lblMensajes.InnerHtml += "<font style='COLOR: red'>" + string.Format(Resources.SupplyTrack.CodeUOMIsNotOfficial, intSecuencia, codigoUMC.ToString(), strUMC) + "<br><br></font>";
                                                    }
                                                    boolErrorPedimento = true;
                                                    return;
                                            }

                                            // Observations start empty for the item just inserted.
                                            strObservacionesPartida = string.Empty;

                                            // New declarations with a traffic reference take
                                            // quantities from the traffic details available for
                                            // this item; otherwise the short overload of
                                            // AplicarDetallePrepedimento runs with only the
                                            // declaration id.
                                            if (boolPedimentoNuevo && strTrafico != string.Empty)
                                            {
                                                DataSet dtsDetallesTrafico = clsPrepedimento.ConsultarDetallesTraficoDisponiblesXPartida(ApplicationSettings.ConnectionString, int.Parse(Session["IdCompania"].ToString()), strTrafico, intIdPrepedimento, strTipoOperacion, intIdPaisOperacion, strFechaPago, intIdPartida);
                                                if (dtsDetallesTrafico.Tables.Count > 0)
                                                {
                                                    float fltCantidadAplicada = 0;
                                                    float fltCantidad = 0;
                                                    foreach (DataRow drwDetalle in dtsDetallesTrafico.Tables[0].Rows)
                                                    {
                                                        fltCantidad = float.Parse(drwDetalle["CantidadUMC"].ToString());
                                                        // Each detail's quantity is capped at the item
                                                        // quantity minus fltCantidadAplicada, which stays 0
                                                        // in this loop; with item quantity 10 and details of
                                                        // 6 and 12, the applied amounts are 6 and 10.
                                                        if (fltCantidadUMC - fltCantidadAplicada < fltCantidad)
                                                        {
                                                            fltCantidad = fltCantidadUMC - fltCantidadAplicada;
                                                        }

                                                        // The UMT quantity is scaled in proportion to UMC:
                                                        // applying 6 of an item with 10 UMC and 20 UMT
                                                        // passes 6 × (20 / 10) = 12. A zero UMC quantity
                                                        // makes the decimal division throw
                                                        // DivideByZeroException. DBNull ids are passed as
                                                        // int.MinValue.
                                                        clsPrepedimento.AplicarDetallePrepedimento(ApplicationSettings.ConnectionString, intIdPrepedimento,
                                                            int.Parse(drwDetalle["IdFactura"].ToString()),
                                                            int.Parse(drwDetalle["Item"].ToString()),
                                                            int.Parse(drwDetalle["IdDetalleFactura"].ToString()),
                                                            int.Parse(drwDetalle["IdDetalleRecepcion"].ToString()),
                                                            intSecuencia,
                                                            int.Parse(drwDetalle["IdParte"].ToString()),
                                                            fltCantidad,
                                                            (decimal)fltCantidad * (decCantidadUMT / (decimal)fltCantidadUMC),
                                                            int.Parse(drwDetalle["IdUMC"].ToString()),
                                                            intIdUMT,
                                                            int.Parse(drwDetalle["IdUMP"].ToString()),
                                                            decimal.Parse(drwDetalle["PrecioUnitario"].ToString()),
                                                            float.Parse(drwDetalle["FactorUMCaUMP"].ToString()),
                                                            float.Parse(drwDetalle["FactorMoneda"].ToString()),
                                                            drwDetalle["IdMetodoValoracion"] == DBNull.Value ? int.MinValue : int.Parse(drwDetalle["IdMetodoValoracion"].ToString()),
                                                            int.Parse(drwDetalle["IdFraccion"].ToString()),
                                                            "IG",
                                                            0f,
                                                            int.Parse(drwDetalle["IdPaisVendedorComprador"].ToString()),
                                                            int.Parse(drwDetalle["IdPaisOrigenDestino"].ToString()),
                                                            drwDetalle["IdTratado"] == DBNull.Value ? int.MinValue : int.Parse(drwDetalle["IdTratado"].ToString()),
                                                            int.MinValue,
                                                            drwDetalle["IdCertificadoOrigen"] == DBNull.Value ? int.MinValue : int.Parse(drwDetalle["IdCertificadoOrigen"].ToString()),
                                                            int.Parse(drwDetalle["IdParteProveedor"].ToString()),
                                                            fltTipoCambio,
                                                            strTipoOperacion,
                                                            intIdPaisOperacion,
                                                            float.Parse(drwDetalle["ValorAgregadoUnitario"].ToString()),
                                                            fltCantidad,
                                                            int.Parse(drwDetalle["IdUMC"].ToString()),
                                                            decimal.MinValue,
                                                            decimal.MinValue,
                                                            false);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                clsPrepedimento.AplicarDetallePrepedimento(ApplicationSettings.ConnectionString, intIdPrepedimento);
                                            }
                                        }
                                        break;
                                    #endregion
                                    #region Permisos
                                    case "553":
                                        // Captures the declaration id current at this line; the
                                        // permit is validated and inserted by the 801 case.
                                        lstR553.Add(new R553(intIdPrepedimento, strRegistro));
                                        break;
                                    #endregion
                                    #region Datos Transporte
                                    case "502":
                                        lstR502.Add(new R502(strRegistro));
                                        break;
                                    #endregion
                                    #region Contenedores
                                    case "504":
                                        lstR504.Add(new R504(strRegistro));
                                        break;
                                    #endregion
                                    #region Candados
                                    case "516":
                                        lstR516.Add(new R516(strRegistro));
                                        break;
                                    #endregion
                                    #region Identificadores Partida
                                    case "554":
                                        // Item identifiers are kept only while a declaration is
                                        // open and are tied to the most recent item id.
                                        if (intIdPrepedimento != int.MinValue)
                                        {
                                            string strIdentificador = arrRegistro[4];
                                            string strComplemento1 = arrRegistro[5];
                                            string strComplemento2 = arrRegistro[6];
                                            string strComplemento3 = arrRegistro[7];
                                            lstR554.Add(new R554(intIdPrepedimento, intIdPartida, strIdentificador, strComplemento1, strComplemento2, strComplemento3, intIdPaisOperacion, boolPedimentoNuevo, 'S'));
                                        }
                                        break;
                                    #endregion
                                    #region Tasas Partida
                                    case "556":
                                        if (intIdPrepedimento != int.MinValue)
                                        {
                                            // Parsing and reprinting drops leading zeros, so a
                                            // contribution code 03 is stored as 3; a non-numeric
                                            // code throws FormatException.
                                            string strContribucionTasa = int.Parse(arrRegistro[4]).ToString();
                                            float fltTasaPartida = float.Parse(arrRegistro[5]);
                                            string strTipoTasa = arrRegistro[6];
                                            lstR556.Add(new R556(intIdPrepedimento, intIdPartida, strContribucionTasa, strTipoTasa, fltTasaPartida, intIdPaisOperacion, strTipoOperacion, boolPedimentoNuevo));
                                        }
                                        break;
                                    #endregion
                                    #region Contribuciones Partida
                                    case "557":
                                        if (intIdPrepedimento != int.MinValue)
                                        {
                                            string strContribucionPartida = int.Parse(arrRegistro[4]).ToString();
                                            string strFormaPagoPartida = arrRegistro[5];
                                            float fltImporte = float.Parse(arrRegistro[6]);
                                            lstR557.Add(new R557(intIdPrepedimento, intIdPartida, strContribucionPartida, strFormaPagoPartida, fltImporte, intIdPaisOperacion));
                                        }
                                        break;
                                    #endregion
                                    #region Observaciones Partida
                                    case "558":
                                        if (intIdPrepedimento != int.MinValue)
                                        {
                                            if (strObservacionesPartida.Length > 0)
                                                strObservacionesPartida += " ";
                                            // Field 5 of each 558 line is appended to the current
                                            // item's observations, separated by spaces.
                                            strObservacionesPartida += arrRegistro[5];
                                        }
                                        break;
                                    #endregion
                                    #region Consolidado
                                    // A 601 line resolves the operating and clearing entities by
                                    // RFC, the patent, the customs office and the document code,
                                    // reuses an existing declaration when one matches or creates
                                    // one, and then marks it consolidated.
                                    case "601":
                                        {
                                            EntidadBLL entidadBLL = new EntidadBLL(getLoginInfo());
                                            EntidadFinder entidadFinder = new EntidadFinder();
                                            PedimentoBLL pedimentoBLLConsolidado = new PedimentoBLL(getLoginInfo());
                                            PedimentoDAL pedimentoDAL = new PedimentoDAL();
                                            Pedimento pedimentoConsolidado = new Pedimento();

                                            int intIdEntidadOperacion = -1;
                                            int intIdEntidadDespacho = -1;
                                            int intIdPatente = -1;
                                            string strRfcEntidadDespacho = string.Empty;

                                            strPatente = arrRegistro[1];
                                            strPedimento = arrRegistro[2];
                                            strAduana = arrRegistro[3];
                                            strClaveDocumento = arrRegistro[4];
                                            strTipoOperacion = arrRegistro[5];
                                            strRfcImportadorExportador = arrRegistro[7];
                                            strDestinoMercancia = arrRegistro[9];
                                            strRfcEntidadDespacho = arrRegistro[10];

                                            float fltTipoCambioDia = 0;
                                            SupplyTrack.Objects.TipoCambio tipoCambio = new SupplyTrack.Objects.TipoCambio();
                                            TipoCambioBLL tipoCambioBLL = new TipoCambioBLL(getLoginInfo());
                                            int intIdClaveDocumento = -1;
                                            int intIdAduana = -1;

                                            // Uses today's exchange rate; without a rate, or with
                                            // rate 0, the value passed on is 0.
                                            tipoCambio = tipoCambioBLL.SelectExchangeRate(DateTime.Today);
                                            if (tipoCambio != null && tipoCambio.TipoDeCambio != 0)
                                            {
                                                fltTipoCambioDia = (float)tipoCambio.TipoDeCambio;
                                            }

                                            Pedimento pedimentoTemp = new Pedimento();

                                            // An RFC with no matching entity adds a message and
                                            // returns from the method, ending the file; when
                                            // several entities match, only the first is used.
                                            if (!string.IsNullOrEmpty(strRfcImportadorExportador))
                                            {
                                                entidadFinder.RFC = strRfcImportadorExportador;
                                                IList<Entidad> lstEntidad = entidadBLL.SelectEntityByRFC(entidadFinder);

                                                if (lstEntidad.Count > 0)
                                                {
                                                    intIdEntidadOperacion = lstEntidad[0].IdEntidad;

                                                    // Copies the entity's stored contact and address
                                                    // data into pedimentoTemp so they can be passed to
                                                    // AplicarPrepedimento.
                                                    DataTable dtb = clsEntidad.Consultar(ApplicationSettings.ConnectionString, intIdEntidadOperacion, Session["culture"].ToString()).Tables[0];

                                                    pedimentoTemp.EntidadOperacionRazonSocial = dtb.Rows[0]["RazonSocial"].ToString();
                                                    pedimentoTemp.EntidadOperacionNumeroEntidad = dtb.Rows[0]["NumeroEntidad"].ToString();
                                                    pedimentoTemp.EntidadOperacionRFC = dtb.Rows[0]["RFC"].ToString();
                                                    pedimentoTemp.EntidadOperacionTelefono = dtb.Rows[0]["Telefono1"].ToString();
                                                    pedimentoTemp.EntidadOperacionContacto = dtb.Rows[0]["Contacto"].ToString();
                                                    pedimentoTemp.EntidadOperacionEmail = dtb.Rows[0]["email"].ToString();
                                                    pedimentoTemp.EntidadOperacionIdPais = Convert.ToInt32(dtb.Rows[0]["IdPais"]);
                                                    pedimentoTemp.EntidadOperacionIdEstado = Convert.ToInt32(dtb.Rows[0]["IdEstado"]);
                                                    pedimentoTemp.EntidadOperacionEstado = dtb.Rows[0]["Estado"].ToString();
                                                    pedimentoTemp.EntidadOperacionIdCiudad = Convert.ToInt32(dtb.Rows[0]["IdCiudad"]);
                                                    pedimentoTemp.EntidadOperacionCiudad = dtb.Rows[0]["Ciudad"].ToString();
                                                    pedimentoTemp.EntidadOperacionCurp = dtb.Rows[0]["CURP"].ToString();
                                                    pedimentoTemp.EntidadOperacionStreet = dtb.Rows[0]["Street"].ToString();
                                                    pedimentoTemp.EntidadOperacionExtNumber = dtb.Rows[0]["ExtNumber"].ToString();
                                                    pedimentoTemp.EntidadOperacionIntNumber = dtb.Rows[0]["IntNumber"].ToString();
                                                    pedimentoTemp.EntidadOperacionNeighborhood = dtb.Rows[0]["Neigh"].ToString();
                                                    pedimentoTemp.EntidadOperacionCodigoPostal = dtb.Rows[0]["CP"].ToString();
                                                }
                                                else
                                                {
                                                    lblMensajes.InnerHtml += "<font style='COLOR: red'>" + Resources.LogMessages.CompanyWithRFCNotFound.Replace("{0}", strRfcImportadorExportador) + "<br><br></font>";
                                                    return;
                                                }
                                            }

                                            if (!string.IsNullOrEmpty(strRfcEntidadDespacho))
                                            {
                                                entidadFinder.RFC = strRfcEntidadDespacho;
                                                IList<Entidad> lstEntidadDespacho = entidadBLL.SelectEntityByRFC(entidadFinder);

                                                if (lstEntidadDespacho.Count > 0)
                                                {
                                                    intIdEntidadDespacho = lstEntidadDespacho[0].IdEntidad;

                                                    DataTable dtbDespacho = clsEntidad.Consultar(ApplicationSettings.ConnectionString, intIdEntidadDespacho, Session["culture"].ToString()).Tables[0];

                                                    pedimentoTemp.EntidadDespachoRazonSocial = dtbDespacho.Rows[0]["RazonSocial"].ToString();
                                                    pedimentoTemp.EntidadDespachoNumeroEntidad = dtbDespacho.Rows[0]["NumeroEntidad"].ToString();
                                                    pedimentoTemp.EntidadDespachoRFC = dtbDespacho.Rows[0]["RFC"].ToString();
                                                    pedimentoTemp.EntidadDespachoDireccion = dtbDespacho.Rows[0]["Dir1"].ToString();
                                                    pedimentoTemp.EntidadDespachoTelefono = dtbDespacho.Rows[0]["Telefono1"].ToString();
                                                    pedimentoTemp.EntidadDespachoContacto = dtbDespacho.Rows[0]["Contacto"].ToString();
                                                    pedimentoTemp.EntidadDespachoEmail = dtbDespacho.Rows[0]["email"].ToString();
                                                    pedimentoTemp.EntidadDespachoIdPais = Convert.ToInt32(dtbDespacho.Rows[0]["IdPais"]);
                                                    pedimentoTemp.EntidadDespachoIdEstado = Convert.ToInt32(dtbDespacho.Rows[0]["IdEstado"]);
                                                    pedimentoTemp.EntidadDespachoEstado = dtbDespacho.Rows[0]["Estado"].ToString();
                                                    pedimentoTemp.EntidadDespachoIdCiudad = Convert.ToInt32(dtbDespacho.Rows[0]["IdCiudad"]);
                                                    pedimentoTemp.EntidadDespachoCiudad = dtbDespacho.Rows[0]["Ciudad"].ToString();
                                                    pedimentoTemp.EntidadDespachoCodigoPostal = dtbDespacho.Rows[0]["CP"].ToString();
                                                }
                                                else
                                                {
                                                    lblMensajes.InnerHtml += "<font style='COLOR: red'>" + Resources.LogMessages.CompanyWithRFCNotFound.Replace("{0}", strRfcEntidadDespacho) + "<br><br></font>";
                                                    return;
                                                }
                                            }

                                            if (!string.IsNullOrEmpty(strPatente))
                                            {
                                                PatentXEntityBLL patentXEntityBLL = new PatentXEntityBLL(getLoginInfo());
                                                PatentXEntityFinder patentXEntityFinder = new PatentXEntityFinder();

                                                patentXEntityFinder.Number = strPatente;

                                                // Only the first patent with this number is used; no
                                                // match leaves intIdPatente at -1.
                                                IList<PatentXEntity> lstPatent = patentXEntityBLL.Select(patentXEntityFinder);

                                                if (lstPatent.Count > 0)
                                                {
                                                    intIdPatente = lstPatent[0].IdPatent;
                                                    pedimentoTemp.AgenteAduanalNombre = lstPatent[0].Name;
                                                    pedimentoTemp.AgenteAduanalRFC = lstPatent[0].RFC;
                                                    pedimentoTemp.AgenteAduanalCurp = lstPatent[0].CURP;
                                                }
                                            }

                                            if (!string.IsNullOrEmpty(strAduana))
                                            {
                                                CatalogoBLL catBLL = new CatalogoBLL(getLoginInfo());
                                                CatalogoFinder catFinder = new CatalogoFinder();

                                                catFinder.Activo = true;
                                                // Looks up the customs office among active entries
                                                // of catalogue domain 44 by its code; no match
                                                // leaves intIdAduana at -1.
                                                catFinder.IdDominio = 44;
                                                catFinder.StringVar1 = strAduana;

                                                IList<Catalogo> lstCatalogo = catBLL.Select(catFinder);

                                                if (lstCatalogo.Count > 0)
                                                {
                                                    intIdAduana = lstCatalogo[0].IdCatalogo;
                                                }
                                            }

                                            if (!string.IsNullOrEmpty(strClaveDocumento))
                                            {
                                                PedimentoDAL pedimentoDAL2 = new PedimentoDAL();
                                                Pedimento pedimentoTemp2 = new Pedimento();
                                                pedimentoTemp2.Code = strClaveDocumento;
                                                intIdClaveDocumento = pedimentoDAL2.SelectImportExportCodeByCodeValue(pedimentoTemp2);
                                            }

                                            // When no declaration is open, an existing one is
                                            // searched by number, operation type, entities and
                                            // patent; a non-positive result is turned back into
                                            // int.MinValue.
                                            if (intIdPrepedimento < 0)
                                            {
                                                Pedimento PedimentoSearchFinder = new Pedimento();

                                                PedimentoSearchFinder.NumeroPedimento = strPedimento;
                                                // int.Parse throws FormatException when the
                                                // operation type field is not numeric.
                                                PedimentoSearchFinder.TipoOperacion = int.Parse(strTipoOperacion);
                                                PedimentoSearchFinder.IdEntidadOperacion = intIdEntidadOperacion;
                                                PedimentoSearchFinder.IdEntidadDespacho = intIdEntidadDespacho;
                                                PedimentoSearchFinder.IdPatente = intIdPatente;

                                                intIdPrepedimento = pedimentoDAL.SelectExistsPedimentoWSV2(PedimentoSearchFinder);

                                                if (!(intIdPrepedimento > 0))
                                                    intIdPrepedimento = int.MinValue;
                                            }

                                            Settings objSettings = new Settings();
                                            SettingsBLL objSettingsBLL = new SettingsBLL(getLoginInfo());
                                            objSettings = objSettingsBLL.SelectCompany(getLoginInfo().IdCompany);
                                            bool blnUseElectronicPayment = objSettings.UseElectronicPayment;

                                            if (intIdPrepedimento == int.MinValue)
                                            {
                                                // Creates the declaration with the resolved ids and
                                                // the copied entity and agent data; most other
                                                // arguments are constant empty or minimum values.
                                                intIdPrepedimento = clsPrepedimento.AplicarPrepedimento(ApplicationSettings.ConnectionString, intIdPrepedimento, strTipoOperacion, string.Empty, intIdEntidadOperacion, intIdEntidadDespacho, int.MinValue, fltTipoCambioDia, true, strPedimento, intIdClaveDocumento, int.MinValue, intIdPatente, intIdAduana, string.Empty, int.MinValue, string.Empty, false, -1, -1, -1, -1, -1, string.Empty, new decimal(int.MinValue), int.MinValue, blnUseElectronicPayment, decimal.MinValue, string.Empty, string.Empty, decimal.MinValue, decimal.MinValue, decimal.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, string.Empty, pedimentoTemp.EntidadOperacionRazonSocial, pedimentoTemp.EntidadOperacionNumeroEntidad, pedimentoTemp.EntidadOperacionRFC, pedimentoTemp.EntidadOperacionTelefono, pedimentoTemp.EntidadOperacionContacto, pedimentoTemp.EntidadOperacionEmail, pedimentoTemp.EntidadOperacionIdPais, pedimentoTemp.EntidadOperacionIdEstado, pedimentoTemp.EntidadOperacionEstado, pedimentoTemp.EntidadOperacionIdCiudad, pedimentoTemp.EntidadOperacionCiudad, pedimentoTemp.EntidadOperacionCurp, pedimentoTemp.EntidadOperacionCodigoPostal, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, int.MinValue, int.MinValue, string.Empty, int.MinValue, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, int.MinValue, int.MinValue, string.Empty, int.MinValue, string.Empty, pedimentoTemp.EntidadDespachoRazonSocial, pedimentoTemp.EntidadDespachoNumeroEntidad, pedimentoTemp.EntidadDespachoRFC, pedimentoTemp.EntidadDespachoDireccion, pedimentoTemp.EntidadDespachoTelefono, pedimentoTemp.EntidadDespachoContacto, pedimentoTemp.EntidadDespachoEmail, pedimentoTemp.EntidadDespachoIdPais, pedimentoTemp.EntidadDespachoIdEstado, pedimentoTemp.EntidadDespachoEstado, pedimentoTemp.EntidadDespachoIdCiudad, pedimentoTemp.EntidadDespachoCiudad, pedimentoTemp.EntidadDespachoCodigoPostal, pedimentoTemp.AgenteAduanalNombre, pedimentoTemp.AgenteAduanalRFC, pedimentoTemp.AgenteAduanalCurp, pedimentoTemp.EntidadOperacionStreet, pedimentoTemp.EntidadOperacionExtNumber, pedimentoTemp.EntidadOperacionIntNumber, pedimentoTemp.EntidadOperacionNeighborhood, 'U', null, null, null, null, false, null, -1, -1, -1);
                                            }

                                            // The id stays set after this case, so following 551
                                            // lines skip the opening step and insert items
                                            // straight into this declaration.
                                            if (intIdPrepedimento > 0)
                                            {
                                                pedimentoConsolidado = pedimentoBLLConsolidado.Select(intIdPrepedimento);

                                                if (pedimentoConsolidado != null)
                                                {
                                                    pedimentoBLLConsolidado.UpdatePedimentoToConsolidado(intIdPrepedimento);
                                                    pedimentoConsolidado.Consolidated = true;

                                                    pedimentoConsolidado.CreatedBy = "S";
                                                    pedimentoBLLConsolidado.Update(pedimentoConsolidado);
                                                }
                                            }
                                        }
                                        break;

                                    #endregion

                                    #region FIEL
                                    case "800":
                                        // Stores fields 3 and 4 on the open declaration; Select
                                        // must return a declaration for that id or the assignments
                                        // throw.
                                        if (intIdPrepedimento != int.MinValue)
                                        {
                                            pedimentoBLL = new PedimentoBLL(getLoginInfo());
                                            pedimento = pedimentoBLL.Select(intIdPrepedimento);
                                            
                                            pedimento.IdPrepedimento = intIdPrepedimento;
                                            pedimento.FIEL = arrRegistro[3]; // FIEL
                                            pedimento.NoCertificado = arrRegistro[4]; // Certificado
                                            pedimentoBLL.Update(pedimento);
                                        }
                                        break;

                                    #endregion

                                    #region Fin Pedimento
                                    // Finishes the open declaration: recalculates it, writes the
                                    // buffered permits, identifiers, rates and contributions,
                                    // reports the transfer, attaches the file, offers manual
                                    // linking, saves the last item's observations and runs the
                                    // business events.
                                    case "801":
                                        if (intIdPrepedimento != int.MinValue)
                                        {
                                            // The returned table feeds the linking hints further
                                            // down in this case.
                                            dtbCliente = clsPrepedimento.ActualizarPedimentoSAAIM3(ApplicationSettings.ConnectionString, intIdPrepedimento, strTipoOperacion);

                                            // Permit lines that fail validation only add messages;
                                            // the valid ones are inserted with the ids
                                            // ValidateR553 resolved.
                                            InsertPermisosXPartida(lstR553);

                                            // lstR553, lstR554, lstR556 and lstR557 are written
                                            // with the ids captured per line and are not cleared
                                            // in this method, so they still hold these entries
                                            // when a later 801 line arrives.
                                            foreach (R554 itemR554 in lstR554)
                                            {
                                                clsPrepedimento.InsertarIdentificadorXPedimentoSAAIM3(ApplicationSettings.ConnectionString, itemR554.IdPrepedimento, itemR554.IdPartida, itemR554.Identificador, itemR554.Complemento1, itemR554.Complemento2, itemR554.Complemento3, itemR554.IdPaisOperacion, itemR554.PedimentoNuevo, itemR554.Origen);
                                            }
                                            foreach (R556 itemR556 in lstR556)
                                            {
                                                clsPrepedimento.InsertarTasaXPedimentoSAAIM3(ApplicationSettings.ConnectionString, itemR556.IdPrepedimento, itemR556.IdPartida, itemR556.Contribucion, itemR556.TipoTasa, itemR556.fltTasa, itemR556.IdPaisOperacion, itemR556.TipoOperacion, itemR556.PedimentoNuevo);
                                            }
                                            foreach (R557 itemR557 in lstR557)
                                            {
                                                clsPrepedimento.InsertarContribucionXPedimentoSAAIM3(ApplicationSettings.ConnectionString, itemR557.IdPrepedimento, itemR557.IdPartida, itemR557.Contribucion, itemR557.FormaPago, itemR557.Importe, itemR557.IdPaisOperacion);
                                            }

                                            pedimentoBLL = new PedimentoBLL(getLoginInfo());
                                            pedimento = new Pedimento();
                                            pedimento = pedimentoBLL.Select(intIdPrepedimento);

                                            if (pedimento.Multiubicacion)
                                            {
                                                lblMensajes.InnerHtml += LocRM.GetString("Pedimento") + " " + strPedimento + " " + LocRM.GetString("transferido") + " " + Resources.SupplyTrack.AsMultipleLocation + "<br><br>";
                                            }
                                            else
                                            {
                                                lblMensajes.InnerHtml += LocRM.GetString("Pedimento") + " " + strPedimento + " " + LocRM.GetString("transferido") + "<br><br>";
                                            }

                                            // Uploads the file again and attaches it to every
                                            // declaration created so far in this file.
                                            addAttachingfile(intIdPrepedimentolist, hpf, strNombreArchivo, hpfType);

                                            #region Validaciones para Despliegue de Partidas Ambiguas
                                            if (dtbCliente != null)
                                            {
                                                SecurityBLL securityBLL = new SecurityBLL(getLoginInfo());

                                                var intQtyDetails = int.Parse(dtbCliente.Rows[0]["QtyDetails"].ToString());
                                                var strAutorizo = dtbCliente.Rows[0]["Autorizo"].ToString();
                                                var strNumeroPedimento = dtbCliente.Rows[0]["NumeroPedimento"].ToString();
                                                var strIdPrePedimento = dtbCliente.Rows[0]["IdPrePedimento"].ToString();
                                                var strTipoOperacion2 = dtbCliente.Rows[0]["TipoOperacion"].ToString();

                                                if (strAutorizo == string.Empty && securityBLL.IsInRole("1304"))
                                                {
                                                    if (intQtyDetails > 0)
                                                    {
                                                        var labelInformation = new Label();
                                                        labelInformation.Text = Resources.SupplyTrack.PedimentoNoLigado + " " + strNumeroPedimento + ". <br/>";
                                                        labelInformation.CssClass = "Message";
                                                        dvPartidasAmbiguas.Controls.Add(labelInformation);
                                                    }

                                                    var boolQtyExceed = new PartidaXPedimentoBLL(getLoginInfo()).ValidarCantidadesPartidasLigadas(intIdPrepedimento);
                                                    if (boolQtyExceed)
                                                    {
                                                        var labelInf = new Label();
                                                        labelInf.Text = Resources.LogMessages.CantidadesSobrepasadas + " <br/>";
                                                        labelInf.CssClass = "Message";
                                                        dvPartidasAmbiguas.Controls.Add(labelInf);
                                                    }

                                                    if (intQtyDetails > 0 || boolQtyExceed)
                                                    {
                                                        var labelLigar = new Label();
                                                        labelLigar.Text = Resources.SupplyTrack.LigarPedimentoManualmente + " ";
                                                        dvPartidasAmbiguas.Controls.Add(labelLigar);

                                                        var linkButton = new HtmlInputButton();
                                                        linkButton.Value = Resources.SupplyTrack.ClickHere;
                                                        linkButton.CausesValidation = false;
                                                        linkButton.Attributes.Add("class", "LinkUnderlineButton");
                                                        linkButton.Attributes.Add("onclick", "window.open('Prepedimento.aspx?IdPrepedimento=" + strIdPrePedimento + "&IdTipoOperacion=" + strTipoOperacion2 + "', 'Pedimento', 'width=900,height=700,top=100,lef=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");

                                                        dvPartidasAmbiguas.Controls.Add(linkButton);
                                                    }
                                                }
                                            }
                                            #endregion

                                            // Writes the accumulated 558 observations of the last
                                            // item inserted.
                                            clsPrepedimento.ActualizarPartidaSAAIM3(ApplicationSettings.ConnectionString, intIdPartida, strObservacionesPartida);
                                            lstPairTransferedList.Add(new Pair(intIdPrepedimento, strPedimento));
                                            // The detail update and business events run after all
                                            // inserts for the declaration.
                                            clsPrepedimento.ActualizarDetallePrepedimentoSAAIM3(ApplicationSettings.ConnectionString, intIdPrepedimento);
                                            pedimentoBLL.ImportExportFormOnLoadSAAIM3FileBusinessEvents(intIdPrepedimento);
                                        }
                                        break;
                                    #endregion

                                    default:
                                        break;
                                }
                                // Advances for every line handled by the switch, keeping
                                // intNumLinea aligned with the reader for the resume point.
                                intNumLinea++;
                            }

                            // Shows any rectification and skip messages gathered while reading;
                            // the list is never null at this point.
                            if (stringListMessageRectification != null)
                            {
                                ShowMessageRectificacion(stringListMessageRectification);
                            }

                            strrdrSAAIM3.Close();

                            // Total of declarations inserted, including any count restored from a
                            // previous round.
                            lblMensajes.InnerHtml += LocRM.GetString("PedimentosTransferidos").ToUpper() + ": " + intPedimentos;
                        }
                        catch (BLL.SATPedimentoBLL.WarningActualNeedsConfirmation confirmationEx)
                        {
                            // Caught when a call in the loop reports that a rectification needs
                            // the user's consent. The handler registers a confirm dialog whose
                            // acceptance calls ConfirmedCreateImpoExpoFormByUser, and saves the
                            // text, the file bytes, the start line of the current block, the
                            // messages and the count, which btnSubirArchivo_Click and this method
                            // read back on the next postback. The exception's patent, number and
                            // customs office values fill the tokens of the resource text.
                            string scriptMessage = "var rs = confirm('"
                            + Resources.SupplyTrack.WarningActualNeedsConfirmation
                            .Replace("#PatenteActual#", confirmationEx.PatenteActual)
                            .Replace("#PedimentoActual#", confirmationEx.PedimentoActual)
                            .Replace("#AduanaActual#", confirmationEx.AduanaActual)
                            .Replace("#PatenteOriginal#", confirmationEx.PatenteOriginal)
                            .Replace("#PedimentoOriginal#", confirmationEx.PedimentoOriginal)
                            .Replace("#AduanaOriginal#", confirmationEx.AduanaOriginal)
                            + "');if(rs){ConfirmedCreateImpoExpoFormByUser();}";

                            // Removes line breaks followed by indentation, since a raw line break
                            // inside the single-quoted script string would end the script
                            // statement.
                            scriptMessage = scriptMessage.Replace("\r\n      ", string.Empty).Replace("\r\n    ", string.Empty);
                            
                            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "confirmationMSG", scriptMessage, true);

                            // Fill the Viewstate
                            this.ViewState.Add("SAAIM3Str", SAAIM3Str);
                            Session["SAAIMFile"] = hpf;
                            // The saved start line is the latest 500 line, so the whole block,
                            // including the lines before the point that raised the exception, is
                            // read again after confirmation.
                            this.ViewState.Add("BeginLine", (intLineaInicio).ToString());
                            // InnerText is saved rather than InnerHtml; on the next round the
                            // saved text is assigned back to InnerHtml.
                            this.ViewState.Add("Messages", lblMensajes.InnerText);
                            this.ViewState.Add("TotalTransferredPedimentos", intPedimentos.ToString());

                        }
                        catch (Exception ex)
                        {
                            // Validation exceptions become the validator message; any other
                            // exception is rethrown after the reader is closed.
                            strrdrSAAIM3.Close();
                            if (ex is SupplyTrackValidationException)
                            {
                                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                                cust.IsValid = false;
                            }
                            else
                            {
                                throw ex;
                            }
                        }
                    }
                }
            }
        }

        #region AnalizePendingLinks
        /// <summary>
        /// Counts the pending details of each transferred declaration; those with at least one are
        /// bound to grdPendingLinks and the dialog is set to open on load.
        /// </summary>
        private void AnalizePendingLinks(IList<Pair> TransferedList)
        {
            IList<LinkInvoiceImportExport> lstLinkInvoiceImportExport = new List<LinkInvoiceImportExport>();

            foreach (Pair objPair in TransferedList)
            {
                // First must hold the declaration id as int and Second the declaration number as
                // string; other types make the casts throw InvalidCastException.
                int intIdPrepedimento = (int)objPair.First;
                PrepedimentoDetailBLL prepedimentoDetailBLL = new PrepedimentoDetailBLL(getLoginInfo());
                int intPendings = prepedimentoDetailBLL.SelectImportExportPendingDetails(intIdPrepedimento);

                if (intPendings > 0)
                {
                    LinkInvoiceImportExport objLinkInvoiceImportExport = new LinkInvoiceImportExport();

                    objLinkInvoiceImportExport.IdPrepedimento = intIdPrepedimento;
                    objLinkInvoiceImportExport.NumeroPedimento = (string)objPair.Second;

                    lstLinkInvoiceImportExport.Add(objLinkInvoiceImportExport);
                }                
            }

            if (lstLinkInvoiceImportExport.Count > 0)
            {
                grdPendingLinks.DataSource = lstLinkInvoiceImportExport;
                grdPendingLinks.DataBind();

                dlgPendingLinks.VisibleOnLoad = true;
            }
        }
        #endregion

        #region Validaciones
        /// <summary>
        /// The first line must have exactly seven fields, that is six '|' separators; both fewer
        /// and more fail.
        /// </summary>
        private bool ValidSAAIM3(string[] arrRegistro)
        {
            bool boolValid = true;

            if (arrRegistro.Length < 7 || arrRegistro.Length > 7)
                boolValid = false;

            return boolValid;
        }
        #endregion

        /// <summary>
        /// Optional structural check run before decoding when mandatory codes are configured. It
        /// reads the stream to the end, keeping for each line a key made of its three-character
        /// code and one field, counts 801 and 800 lines, and then checks that the configured codes
        /// appear per declaration and that those counts agree with the number in the last 801 line.
        /// The stream is not rewound afterwards.
        /// </summary>
        private bool ValidFieldsSAAIM3(Stream SAAIM3)
        {
            StreamReader srSAAIM3 = new StreamReader(SAAIM3);
            string line;
            List<string> lstClient = new List<string>();
            string[] arrFields;
            // Field 2 of the last 801 line read; it stays -1 when the file has none, which leads
            // to the final false branch.
            int intQtyLines = -1;
            int intTotalInvoices = 0;
            int intTotalTaxAmounts = 0;

            // Comma-separated record codes from configuration that must be present in the file.
            string[] arrRequired = ApplicationSettings.MandatoryFieldsSAAIM3.Split(',');

            List<string> lstIdentifier = new List<string>();
            List<string> lstAllIdentifiers = new List<string>();
            Dictionary<string, string> dccExists = new Dictionary<string, string>();

            while ((line = srSAAIM3.ReadLine()) != null)
            {
                arrFields = line.Split('|');

                // A 500 line adds fields 3, 2 and 4 joined to lstClient, used to detect repeated
                // headers, and its code plus field 3 to the key list.
                if (arrFields[0].Equals("500"))
                {
                    lstClient.Add(arrFields[3] + arrFields[2] + arrFields[4]);
                    lstAllIdentifiers.Add(arrFields[0] + arrFields[3]);
                }
                if (arrFields[0].Equals("801"))
                {
                    intQtyLines = int.Parse(arrFields[2].ToString());
                    lstAllIdentifiers.Add(arrFields[0] + "801");
                    intTotalInvoices++;
                }
                if (arrFields[0].Equals("501"))
                {
                    lstAllIdentifiers.Add(arrFields[0] + arrFields[2]);
                }
                if (arrFields[0].Equals("800"))
                {
                    intTotalTaxAmounts++;
                }
                // Lines other than 500, 501 and 801 add their code plus field 1; a line with an
                // empty first field adds nothing, and a line without a second field throws
                // IndexOutOfRangeException.
                if (!arrFields[0].Equals("500"))
                {
                    if (!arrFields[0].Equals("501"))
                    {
                        if (!arrFields[0].Equals("801"))
                        {
                            if (!string.IsNullOrEmpty(arrFields[0]))
                                lstAllIdentifiers.Add(arrFields[0] + arrFields[1]);
                        }
                    }
                }
            }
            // Duplicate keys collapse, so each code and field combination is examined once.
            HashSet<string> hashSet = new HashSet<string>(lstAllIdentifiers);

            // Several declarations: the number of 500 headers must equal the count in the 801
            // line, and no two headers may repeat the same field combination.
            if (intQtyLines > 1)
            {
                if (lstClient.Count != intQtyLines)
                    return false;
                else
                {
                    foreach (string stringItem in lstClient)
                    {
                        var current = stringItem;

                        if (!lstIdentifier.Contains(current))
                        {
                            lstIdentifier.Add(current);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }

                if (lstIdentifier.Count != intQtyLines)
                    return false;

                if (lstIdentifier.Count == intQtyLines)
                {
                    string newCurrent = string.Empty;

                    // Walks the keys; whenever the text after the code changes and the current
                    // code was already seen in the group or is 801, the finished group must
                    // contain every required code other than 801, and if 800 is required the
                    // number of 800 lines must equal intQtyLines. A new group then starts with
                    // this code.
                    foreach (string identifier in hashSet)
                    {
                        var current = identifier;

                        if (!newCurrent.Equals(current.Substring(3, current.Length - 3)))
                        {
                            newCurrent = current.Substring(3, current.Length - 3);

                            if (dccExists.ContainsKey(current.Substring(0, 3)) || current.Substring(0, 3).Equals("801"))
                            {
                                for (int i = 0; i < arrRequired.Length; i++)
                                {
                                    if (!arrRequired[i].Equals("801"))
                                    {
                                        if (!dccExists.ContainsKey(arrRequired[i]))
                                            return false;
                                        else if (arrRequired[i].Equals("800"))
                                        {
                                            if (intTotalTaxAmounts != intQtyLines)
                                                return false;
                                        }
                                    }
                                }

                                dccExists.Clear();
                                dccExists.Add(current.Substring(0, 3), current.Substring(0, 3));

                            }
                        }

                        // Records the code for the current group with the text after the code as
                        // value, so the key 801801 stores 801 as its value.
                        if (!dccExists.ContainsKey(current.Substring(0, 3)))
                        {
                            dccExists.Add(current.Substring(0, 3), current.Substring(3, current.Length - 3));
                        }

                        // Once an 801 value is in the group, a required 801 demands exactly one
                        // 801 line in the whole file; zero or more than one returns false.
                        if (dccExists.ContainsValue("801"))
                        {
                            for (int i = 0; i < arrRequired.Length; i++)
                            {
                                if (arrRequired[i].Equals("801"))
                                {
                                    if (!dccExists.ContainsKey(arrRequired[i]))
                                        return false;
                                    else if (intTotalInvoices == 0 || intTotalInvoices > 1)
                                        return false;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // A single declaration, count 1 in the 801 line: every required code must be among
                // the keys and the file must contain exactly one 800 line. A count of 0 or no 801
                // line returns false.
                if (intQtyLines > 0)
                {
                    foreach (string sIdentifier in hashSet)
                    {
                        var current = sIdentifier;

                        // Dictionary.Add throws ArgumentException when two keys share the same
                        // three-character code, for example two 551 lines with different field 1
                        // values.
                        dccExists.Add(current.Substring(0, 3), current.Substring(3, current.Length - 3));
                    }

                    for (int i = 0; i < arrRequired.Length; i++)
                    {
                        if (!dccExists.ContainsKey(arrRequired[i]))
                            return false;
                        else if (intTotalTaxAmounts > 1 || intTotalTaxAmounts == 0)
                            return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes each buffered 505 invoice line. Missing values are taken from an existing invoice
        /// found by name and company; an invoice without currency, dollar value or supplier RFC
        /// only adds a message and is not inserted. The currency factor is dollar value over total,
        /// rounded to eight places: 550 over 10000 gives 0.055. A validation exception stops the
        /// remaining invoices.
        /// </summary>
        private void InsertarFacturas(IEnumerable arrFacturas, int idPrepedimento, int idPaisOperacion, string tipoOperacion, string RFCCompania)
        {
            try
            {
                string strFechaEmision;
                string strNombreFactura;
                string strCondicionesVenta;
                string strMoneda;
                // These values are declared outside the loop, so an invoice that neither supplies
                // nor looks up one of them keeps the value of the previous invoice;
                // dblFactorMonedaFactura starts at 1.
                float fltValorDolares = 0;
                float fltTotal = 0;
                string strRFCProveedor = string.Empty;
                string strRazonSocialProveedor = string.Empty;
                double dblFactorMonedaFactura = 1;
                int intIdFactura = int.MinValue;
                string[] line;
                foreach (Object objRegistro in arrFacturas)
                {
                    line = objRegistro.ToString().Split('|');

                    // Field 2 is reordered from ddMMyyyy to yyyyMMdd; an empty field becomes
                    // 19000101.
                    if (line[2] != string.Empty)
                        strFechaEmision = line[2].Substring(4, 4) + line[2].Substring(2, 2) + line[2].Substring(0, 2);
                    else
                        strFechaEmision = "19000101";

                    strNombreFactura = line[3];
                    strCondicionesVenta = line[4];
                    strMoneda = line[5];

                    FacturaBLL facBLL = new FacturaBLL(getLoginInfo());
                    FacturaFinder facFinder = new FacturaFinder();

                    facFinder.IdCompania = int.Parse(Session["IdCompania"].ToString());
                    facFinder.EDocument = strNombreFactura;

                    // An existing invoice with this name and company supplies dollar value, total,
                    // supplier RFC and name, and ISO currency code, each only when the file leaves
                    // that field empty.
                    IList<Factura> lstFactura = facBLL.IsCOVE(facFinder);

                    if (lstFactura.Count > 0)  // Si existe por EDocument y IdCompania
                    {
                        if (line[6] == string.Empty)
                            fltValorDolares = (float)lstFactura[0].ValorDolar;
                        if (line[7] == string.Empty)
                            fltTotal = (float)lstFactura[0].Total;

                        EntidadBLL entidadBLL = new EntidadBLL(getLoginInfo());
                        Entidad entidadTemp = entidadBLL.Select(lstFactura[0].IdProveedor);
                        if (entidadTemp != null)
                        {
                            if (line[10] == string.Empty)
                                strRFCProveedor = entidadTemp.RFC;
                            if (line[11] == string.Empty)
                                strRazonSocialProveedor = entidadTemp.RazonSocial;
                        }

                        CatCurrencyBLL catCurrencyBLL = new CatCurrencyBLL(getLoginInfo());
                        CatalogFinder catCurrencyFinder = new CatalogFinder();
                        IList<CatCurrency> lstCatCurrency;

                        catCurrencyFinder.IdCatalog = lstFactura[0].IdMoneda;
                        catCurrencyFinder.IdCountry = idPaisOperacion;
                        lstCatCurrency = catCurrencyBLL.SelectCustomCurrency(catCurrencyFinder);

                        if (lstCatCurrency.Count > 0)
                        {
                            if (strMoneda == string.Empty)
                                strMoneda = lstCatCurrency[0].CodigoISO2;
                        }
                    }

                    // Without a currency, an invoice whose name contains COVE is reported as not
                    // existing for the supplier (operation type 1) or the customer; any other name
                    // gets the missing-currency message.
                    if (strMoneda == string.Empty)
                    {
                        if (strNombreFactura.Contains("COVE"))
                        {
                            if (tipoOperacion == "1")
                                lblMensajes.InnerHtml += "<font style='COLOR: red'>" + LocRM.GetString("LaFactura") + ": " + strNombreFactura + " " + LocRM.GetString("DelProveedor") + " " + strRFCProveedor + " " + strRazonSocialProveedor + " " + LocRM.GetString("NoExiste") + "<br></font>";
                            else
                                lblMensajes.InnerHtml += "<font style='COLOR: red'>" + LocRM.GetString("LaFactura") + ": " + strNombreFactura + " " + LocRM.GetString("DelCliente") + " " + strRFCProveedor + " " + strRazonSocialProveedor + " " + LocRM.GetString("NoExiste") + "<br></font>";
                        }
                        else
                        {
                            lblMensajes.InnerHtml += "<font style='COLOR: red'>" + LocRM.GetString("MissingCurrencyCantLink") + ": " + strNombreFactura + "<br></font>";
                        }
                    }
                    else
                    {
                        #region Asignar Datos

                        // A non-empty field 6 overrides the looked-up dollar value; a zero value
                        // after that blocks the insert.
                        if (line[6] != string.Empty)
                            fltValorDolares = float.Parse(line[6]);
                        if (fltValorDolares == 0)
                        {
                            lblMensajes.InnerHtml += "<font style='COLOR: red'>" + Resources.SupplyTrack.MissingDollarValueCantLink + ": " + strNombreFactura + "<br></font>";
                        }
                        else 
                        {
                            if (line[7] != string.Empty)
                                fltTotal = float.Parse(line[7]);

                            if (line[10] != string.Empty)
                                strRFCProveedor = line[10];
                            // The supplier RFC is required for the insert; the message names
                            // supplier or customer by operation type.
                            if ((strRFCProveedor == null) || strRFCProveedor == string.Empty)
                            {
                                if (tipoOperacion == "1")
                                {
                                    lblMensajes.InnerHtml += "<font style='COLOR: red'>" + Resources.SupplyTrack.MissingRFCProveedorCantLink + ": " + strNombreFactura + "<br></font>";
                                }
                                else
                                {
                                    lblMensajes.InnerHtml += "<font style='COLOR: red'>" + Resources.SupplyTrack.MissingRFCClienteCantLink + ": " + strNombreFactura + "<br></font>";
                                }
                            }
                            else
                            {
                                if (line[11] != string.Empty)
                                    strRazonSocialProveedor = line[11];
                                // The factor is computed only when both amounts are positive;
                                // otherwise the previous factor, initially 1, is passed to the
                                // insert.
                                if (fltValorDolares > 0 && fltTotal > 0)
                                    dblFactorMonedaFactura = Math.Round((double.Parse(fltValorDolares.ToString()) / double.Parse(fltTotal.ToString())), 8);

                                if (fltValorDolares > 0 && fltTotal > 0)
                                    dblFactorMonedaFactura = Math.Round((double.Parse(fltValorDolares.ToString()) / double.Parse(fltTotal.ToString())), 8);

                                #endregion

                                DataTable dtbFactura = clsPrepedimento.InsertarFacturaPedimentoSAAIM3(ApplicationSettings.ConnectionString, int.Parse(Session["IdCompania"].ToString()), idPrepedimento, strNombreFactura, strFechaEmision, strCondicionesVenta, strMoneda, fltTotal, dblFactorMonedaFactura, fltValorDolares, strRFCProveedor, strRazonSocialProveedor, idPaisOperacion, RFCCompania);
                                intIdFactura = int.Parse(dtbFactura.Rows[0]["idFactura"].ToString());
                                #region Messages And Missing Handler
                                // An ErrorIdMoneda result adds a message and continues with the
                                // next invoice, skipping the zero-id check.
                                switch (dtbFactura.Rows[0]["Mensaje"].ToString())
                                {
                                    case "ErrorIdMoneda":

                                        lblMensajes.InnerHtml += "<font style='COLOR: red'>" + string.Format(Resources.Errors.ErrorIdMonedaSAAIM3, strMoneda, idPaisOperacion) + "<br></font>";
                                        continue;
                                }

                                // An id of 0 means the invoice was not created; a message is added
                                // and a business event is recorded for the declaration and
                                // supplier RFC.
                                if (intIdFactura == 0)
                                {
                                    PedimentoBLL pedimentoBLL = new PedimentoBLL(getLoginInfo());

                                    if (tipoOperacion == "1")
                                    {
                                        lblMensajes.InnerHtml += "<font style='COLOR: red'>" + LocRM.GetString("LaFactura") + ": " + strNombreFactura + " " + LocRM.GetString("DelProveedor") + " " + strRFCProveedor + " " + strRazonSocialProveedor + " " + LocRM.GetString("NoExiste") + "<br></font>";
                                        pedimentoBLL.ImportExportFormOnLoadSAAIM3FileInvalidInvoiceSupplier(idPrepedimento, strRFCProveedor);
                                    }
                                    else
                                    {
                                        lblMensajes.InnerHtml += "<font style='COLOR: red'>" + LocRM.GetString("LaFactura") + ": " + strNombreFactura + " " + LocRM.GetString("DelCliente") + " " + strRFCProveedor + " " + strRazonSocialProveedor + " " + LocRM.GetString("NoExiste") + "<br></font>";
                                        pedimentoBLL.ImportExportFormOnLoadSAAIM3FileInvalidInvoiceSupplier(idPrepedimento, strRFCProveedor);
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                }
            }
            catch (SupplyTrackValidationException sExc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(sExc.Message);
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Writes buffered 507 declaration-level identifiers from fields 2 to 5 with item id
        /// int.MinValue, origin S and new-declaration flag false; the try surrounds the loop, so a
        /// validation exception skips the remaining lines.
        /// </summary>
        private void InsertarIdentificadores(IEnumerable arrIdentificadores, int idPrepedimento, int idPaisOperacion)
        {
            try
            {
                string strIdentificador;
                string strComplemento1;
                string strComplemento2;
                string strComplemento3;
                char chrOrigen;
                string[] line;
                foreach (Object objRegistro in arrIdentificadores)
                {
                    line = objRegistro.ToString().Split('|');

                    strIdentificador = line[2];
                    strComplemento1 = line[3];
                    strComplemento2 = line[4];
                    strComplemento3 = line[5];
                    chrOrigen = 'S';

                    clsPrepedimento.InsertarIdentificadorXPedimentoSAAIM3(ApplicationSettings.ConnectionString, idPrepedimento, int.MinValue, strIdentificador, strComplemento1, strComplemento2, strComplemento3, idPaisOperacion, false, chrOrigen);
                }
            }
            catch (SupplyTrackValidationException sExc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(sExc.Message);
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Writes buffered 509 declaration-level rates with item id int.MinValue; a validation
        /// exception skips the remaining lines.
        /// </summary>
        private void InsertarTasas(IEnumerable arrTasas, int idPrepedimento, int idPaisOperacion, string tipoOperacion)
        {
            try
            {
                string strContribucion;
                float fltTasa;
                string strTipoTasa;
                string[] line;
                foreach (Object objRegistro in arrTasas)
                {
                    line = objRegistro.ToString().Split('|');

                    // The int round trip drops leading zeros of the contribution code; the rate is
                    // parsed with the thread culture.
                    strContribucion = int.Parse(line[2]).ToString();
                    fltTasa = float.Parse(line[3]);
                    strTipoTasa = line[4];

                    clsPrepedimento.InsertarTasaXPedimentoSAAIM3(ApplicationSettings.ConnectionString, idPrepedimento, int.MinValue, strContribucion, strTipoTasa, fltTasa, idPaisOperacion, tipoOperacion, false);
                }
            }
            catch (SupplyTrackValidationException sExc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(sExc.Message);
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Writes buffered 510 declaration-level contributions: normalized code from field 2, field
        /// 3, and the amount from field 4.
        /// </summary>
        private void InsertarContribuciones(IEnumerable arrContribuciones, int idPrepedimento, int idPaisOperacion)
        {
            try
            {
                string strContribucion;
                string strRegimen;
                float fltValor;
                string[] line;
                foreach (Object objRegistro in arrContribuciones)
                {
                    line = objRegistro.ToString().Split('|');

                    strContribucion = int.Parse(line[2]).ToString();
                    strRegimen = line[3];
                    fltValor = float.Parse(line[4]);

                    clsPrepedimento.InsertarContribucionXPedimentoSAAIM3(ApplicationSettings.ConnectionString, idPrepedimento, int.MinValue, strContribucion, strRegimen, fltValor, idPaisOperacion);
                }
            }
            catch (SupplyTrackValidationException sExc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(sExc.Message);
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Writes buffered 702 difference lines: normalized code from field 2, field 3, and the
        /// amount from field 4.
        /// </summary>
        private void InsertarDiferencias(IEnumerable arrDiferencias, int idPrepedimento, int idPaisOperacion)
        {
            try
            {
                string strContribucion;
                string strSubdivisionTasa;
                float fltContribucion;
                string[] line;
                foreach (Object objRegistro in arrDiferencias)
                {
                    line = objRegistro.ToString().Split('|');

                    strContribucion = int.Parse(line[2]).ToString();
                    strSubdivisionTasa = line[3];
                    fltContribucion = float.Parse(line[4]);

                    clsPrepedimento.InsertarDiferenciasContribucionXPedimentoSAAIM3(ApplicationSettings.ConnectionString, idPrepedimento, strContribucion, strSubdivisionTasa, fltContribucion, idPaisOperacion);
                }
            }
            catch (SupplyTrackValidationException sExc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(sExc.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Validates the typed entity number as type A and, on a unique match, shows its data and
        /// reloads the patent list.
        /// </summary>
        protected void btnValEntidadDespacho_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (ValidarEntidad(txtNumEntidadDespacho, txtIdEntidadDespacho, "A"))
                {
                    DesplegarDatosEntidad(lblDatosEntidadDespacho, int.Parse(txtIdEntidadDespacho.Value), txtNumEntidadDespacho);
                    FillDdlPatente();
                }
            }
            catch (SupplyTrackValidationException sExc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(sExc.Message);
                cust.IsValid = false;
            }
        }

        #region Informacion de Entidad (Copia de Impo-Expo)

        /// <summary>
        /// Returns true and stores the id only when exactly one entity matches; an empty number, no
        /// match or several matches set a message and return false. IdUser is the company id, or
        /// the session entity id when one exists and the session type is not C, and each type
        /// grants client access only to users holding its role.
        /// </summary>
        private bool ValidarEntidad(HtmlInputText txtNumeroEntidad, HtmlInputHidden txtId, string Tipo)
        {
            if (txtNumeroEntidad.Value.Trim() == "")
            {
                cust.ErrorMessage = LocRM.GetString("IndicarNumeroEntidad");
                cust.IsValid = false;
                return false;
            }
            else
            {
                String sc = ApplicationSettings.ConnectionString;
                int IdUser = int.Parse(Session["IdCompania"].ToString());
                // The && stops evaluation before Session["Tipo"] is read when no entity id is
                // stored.
                if (Session["IdEntidad"] != null && Session["Tipo"].ToString() != "C")
                {
                    IdUser = int.Parse(Session["IdEntidad"].ToString());
                }
                bool clientAccess = false;
                switch (Tipo)
                {
                    case "P":  // Proveedor
                        if (new SupplyTrack.BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("983")) clientAccess = true;
                        break;
                    case "T":  // Transportista
                        if (new SupplyTrack.BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("985")) clientAccess = true;
                        break;
                    case "C":  // Cliente
                        break;
                    case "A":  // Agente Aduanal
                        if (new SupplyTrack.BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("986")) clientAccess = true;
                        break;
                    case "L":  // Consignatarios
                        if (new SupplyTrack.BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("982")) clientAccess = true;
                        break;
                }
                // Queries entities by number with the type, company, culture, access flag and user
                // id; only the number of rows decides the outcome.
                DataTable dttEntidad = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(sc, txtNumeroEntidad.Value.Trim(), "", "", Tipo, int.Parse(Session["IdCompania"].ToString()), true, "", Session["culture"].ToString(), clientAccess, IdUser, false, true, true, true).Tables[0];
                if (dttEntidad.Rows.Count == 0)
                {
                    cust.ErrorMessage = LocRM.GetString("BuscarEntidadVentanaE");
                    cust.IsValid = false;
                    return false;
                }
                else if (dttEntidad.Rows.Count > 1)
                {
                    cust.ErrorMessage = LocRM.GetString("EntidadAfinaBusqueda");
                    cust.IsValid = false;
                    return false;
                }
                else
                {
                    txtId.Value = dttEntidad.Rows[0]["IdEntidad"].ToString().Trim();
                    return true;
                }
            }
        }

        /// <summary>
        /// Loads the entity by id, writes its number back into the text box and renders its data as
        /// an HTML table inside Etiqueta; the first row must exist.
        /// </summary>
        private void DesplegarDatosEntidad(HtmlGenericControl Etiqueta, int IdEntidad, HtmlInputText txtNumeroEntidad)
        {
            DataTable dttEntidad = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(ApplicationSettings.ConnectionString, IdEntidad, Session["culture"].ToString()).Tables[0];
            txtNumeroEntidad.Value = dttEntidad.Rows[0]["NumeroEntidad"].ToString();
            string pgWeb1 = dttEntidad.Rows[0]["pgWeb1"].ToString();
            string pgWeb2 = dttEntidad.Rows[0]["pgWeb2"].ToString();
            string txtpgWeb1 = dttEntidad.Rows[0]["pgWeb1"].ToString();
            #region Control de sitioweb
            // The side link shows a localized label as its text, while pgWeb1 remains the link
            // target.
            txtpgWeb1 = LocRM.GetString("SitioWeb");
            #endregion
            string RazonSocial = dttEntidad.Rows[0]["RazonSocial"].ToString();
            string NumeroEntidad = dttEntidad.Rows[0]["NumeroEntidad"].ToString();
            string RFC = dttEntidad.Rows[0]["RFC"].ToString();
            string Dir1 = dttEntidad.Rows[0]["Dir1"].ToString();
            string Dir2 = dttEntidad.Rows[0]["Dir2"].ToString();
            string Telefono1 = dttEntidad.Rows[0]["Telefono1"].ToString();
            string Contacto = dttEntidad.Rows[0]["Contacto"].ToString();
            string email = dttEntidad.Rows[0]["email"].ToString();
            #region Asignar Datos Entidad
            Etiqueta.InnerHtml = "<table border='0' cellSpacing='0' width='100%'>" +
                "<tr>" +
                  "<td width='177px'><label class='LabelEtiquetas' runat='server'>" + LocRM.GetString("RazonSocial") + ":</label> </td> " +
                  "<td width='50%'><A href='" + pgWeb2 + "' target=blank>" + RazonSocial + "</A></td>" +
                  "<td rowspan=7 valign=top><A class='LinkUnderline' href ='" + pgWeb1 + "' target='blank'>" + txtpgWeb1 + "</A></td>" +
                  "</tr>" +
                  "<tr>" +
                  "<td >" + LocRM.GetString("Numero") + ":</td>" +
                  "<td ><label runat='server' class='LabelEtiquetas'>" + NumeroEntidad + "</label></td>" +
                "</tr>" +
                "<tr>" +
                  "<td ><label runat='server' class='LabelEtiquetas'>" + LocRM.GetString("RFC") + ":</label></td>" +
                  "<td ><label runat='server' class='LabelEtiquetas' >" + RFC + "</label></td>" +
				"</tr>" +
                "<tr>" +
                  "<td ><label runat='server' class='LabelEtiquetas'>" + LocRM.GetString("Domicilio") + ":</label></td>" +
                  "<td ><label runat='server' class='LabelEtiquetas' >" + Dir1 + "</label></td>" +
                "</tr>" +
                "<tr>" +
                  "<td ><label runat='server' class='LabelEtiquetas'>" + LocRM.GetString("DomicilioFiscal") + ":</label></td>" +
                  "<td ><label runat='server' class='LabelEtiquetas' >" + Dir2 + "</label></td>" +
                "</tr>" +
                "<tr>" +
                  "<td ><label runat='server' class='LabelEtiquetas'>" + LocRM.GetString("Telefono") + ":</label></td>" +
                  "<td ><label runat='server' class='LabelEtiquetas' >" + Telefono1 + "</label></td> " +
                "</tr>" +
                "<tr>" +
                  "<td ><label runat='server' class='LabelEtiquetas'>" + LocRM.GetString("Contacto") + ":</label></td>" +
                  "<td ><A class='LinkUnderline' href='mailto:" + email + "'>" + Contacto + "</A></td> " +
                "</tr>" +
              "</table>";
            #endregion
            // Stores the entity's country in ViewState only when the text box has the ID
            // txtNumImpoExpo.
            if (txtNumeroEntidad.ID == "txtNumImpoExpo")
                this.ViewState.Add("IdPaisOperacion", dttEntidad.Rows[0]["IdPais"].ToString());
        }
        #endregion

        /// <summary>
        /// Only disposes the upload control; the ViewState and Session entries saved for resuming
        /// are left as they are.
        /// </summary>
        protected void btnClearList_Click(object sender, EventArgs e)
        {
            txtUploadFile.Dispose();
        }
        
        /// <summary>
        /// Binds the attachment types from SelectSAAIM3Attachments, with DisplayName as text and
        /// IdAttachmentType as value, and selects the first when there is one.
        /// </summary>
        private void LoadDocTypeForSAAIM3()
        {
            ddlAttachmentType.Items.Clear();

            AttachmentTypeBLL attBLL = new AttachmentTypeBLL(getLoginInfo());
            IList<AttachmentType> listAttachmentType = attBLL.SelectSAAIM3Attachments();

            ddlAttachmentType.DataSource = listAttachmentType;
            ddlAttachmentType.DataTextField = "DisplayName";
            ddlAttachmentType.DataValueField = "IdAttachmentType";

            ddlAttachmentType.DataBind();

            if (listAttachmentType != null && listAttachmentType.Count > 0)
                ddlAttachmentType.SelectedIndex = 0;
        }

        /// <summary>
        /// Writes the buffered 512 discharge lines only if every one is valid: each invalid one
        /// adds its messages and nothing is inserted. Otherwise the declaration's discharges not
        /// tied to details are deleted first and each line is inserted; an unknown original patent
        /// adds a message but the line is still inserted.
        /// </summary>
        private void InsertarDescargos(IEnumerable arrDescargos, int idPrepedimento)
        {
            try
            {
                string strNumeroPedimentoOriginal;
                string strNumeroPatenteOriginal;
                string strSeccionAduaneraOriginal;
                DateTime dtFechaOperacionOriginal;
                string strFraccionArancelariaOriginal;
                int intUnidadMedidaOriginal;
                double dblCantidadMercanciaDescargada;
                List<R512> lstR512 = new List<R512>();
                string[] line;
                foreach (Object objRegistro in arrDescargos)
                {
                    line = objRegistro.ToString().Split('|');
                    // Fields used: 2 original patent, 3 original number, 4 customs section, 5
                    // document code, 6 date, 7 tariff code, 8 unit, 9 quantity.
                    strNumeroPedimentoOriginal = line[3];
                    strNumeroPatenteOriginal = line[2];
                    strSeccionAduaneraOriginal = line[4];

                    // A date not matching ddMMyyyy becomes DateTime.MinValue; an unparsable unit
                    // or quantity becomes -1, so a quantity written as -1 in the file is rejected
                    // like a missing one.
                    if (!DateTime.TryParseExact(line[6], "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtFechaOperacionOriginal))
                    {
                        dtFechaOperacionOriginal = DateTime.MinValue;
                    }

                    strFraccionArancelariaOriginal = line[7];
                    
                    if (!int.TryParse(line[8], out intUnidadMedidaOriginal))
                    {
                        intUnidadMedidaOriginal = -1;
                    }

                    if (!double.TryParse(line[9], out dblCantidadMercanciaDescargada))
                    {
                        dblCantidadMercanciaDescargada = -1;
                    }

                    R512 r512 = new R512(strNumeroPedimentoOriginal, strNumeroPatenteOriginal, strSeccionAduaneraOriginal, dtFechaOperacionOriginal, strFraccionArancelariaOriginal, intUnidadMedidaOriginal, dblCantidadMercanciaDescargada, line[5]);
                    lstR512.Add(r512);
                }

                bool blnAllOK = true;
                //Validations
                foreach (var item in lstR512)
                {
                    R512 r512Temp = item;

                    if (!IsValidR512(r512Temp))
                    {
                        blnAllOK = false;
                        GenerateErrorMessageRegister512(r512Temp);
                    }
                }

                // Deleting before inserting makes a re-import replace the declaration's
                // detail-independent discharges instead of adding to them.
                if (blnAllOK)
                {
                    PrepedimentoDescargoBLL pedDescargoBLL = new PrepedimentoDescargoBLL(getLoginInfo());
                    pedDescargoBLL.DeletePedimentoDescargo(new PrepedimentoDescargoFinder()
                    {
                        IdPrepedimento = idPrepedimento,
                        RelatedToPedimentoDetails = false
                    });

                    PatentXEntityBLL patentBLL = new PatentXEntityBLL(getLoginInfo());
                    
                    foreach (var item in lstR512)
                    {
                        R512 r512Temp = item;
                        
                        var intOriginalPatentID = patentBLL.GetIdPatenteByNumber(r512Temp.NumeroPatenteOriginal);
                        if (intOriginalPatentID == 0)
                        {
                            lblMensajes.InnerHtml += "<font style='COLOR: red'>" + string.Format(Resources.SupplyTrack.Descargos512NoInsertados, r512Temp.NumeroPatenteOriginal) + "<br></font>";
                        }

                        clsPrepedimento.InsertarDescargosXPedimentoSAAIM3(ApplicationSettings.ConnectionString, idPrepedimento, int.MinValue,
                            r512Temp.NumeroPedimentoOriginal, 
                            r512Temp.NumeroPatenteOriginal, 
                            r512Temp.SeccionAduaneraOriginal,
                            r512Temp.ClaveDocumentoOriginal, 
                            r512Temp.FechaOperacionOriginal,
                            r512Temp.FraccionArancelariaOriginal, 
                            r512Temp.UnidadMedidaOriginal,
                            r512Temp.CantidadMercanciaDescargada,
                            int.MinValue,
                            true,
                            null);
                    }
                }
            }
            catch (SupplyTrackValidationException sExc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(sExc.Message);
                cust.IsValid = false;
            }
        }

        #region Masage Rectification

        /// <summary>
        /// Joins the non-empty messages with line breaks and appends them in red; an empty or
        /// all-empty list leaves the messages untouched.
        /// </summary>
        public void ShowMessageRectificacion(List<String> listMassage)
        {
            string strMassageRectification = string.Empty;
            for (int i = 0; i < listMassage.Count; i++)
            {
                if (listMassage[i] != string.Empty)
                {
                    strMassageRectification = strMassageRectification + listMassage[i] + "<br>";
                }
            }

            if (strMassageRectification != string.Empty)
            {
                lblMensajes.InnerHtml += "<font style='COLOR: red'>" + strMassageRectification + "<br></font>";
            }
        }

        #endregion


        /// <summary>
        /// Uploads the bytes once to get a Guid and links that file to every declaration in the
        /// list with the selected attachment type. A failure for one declaration is logged and
        /// reported with its error id while the loop continues; an upload failure is not caught
        /// here.
        /// </summary>
        public void addAttachingfile(List<int> intIdPrepedimentolist, byte[] hpf, string Nombre, string Type)
        {
            PedimentoBLL pedimentoBLL = new PedimentoBLL(getLoginInfo());
            Pedimento pedTemp = new Pedimento();
            BinaryFileBLL fileBLL = new BinaryFileBLL(getLoginInfo());

            Guid gFileGuid = fileBLL.UploadFile(hpf, Nombre, Type);

            foreach (int intIdPrepedimento in intIdPrepedimentolist)
            {                
                pedTemp = pedimentoBLL.Select(intIdPrepedimento);

                try
                {
                    AttachmentTypeBLL attachmentTypeBLL = new AttachmentTypeBLL(getLoginInfo());
                    AttachedFileBLL attFileBLL = new AttachedFileBLL(getLoginInfo());
                    AttachmentType objAttType = attachmentTypeBLL.Select(int.Parse(ddlAttachmentType.SelectedValue));
                    var attachedFile = new AttachedFile()
                    {
                        gFileGuid = gFileGuid,
                        DocumentID = pedTemp.IdPrepedimento
                    };

                    attFileBLL.AttachFile(Brimelor.Shared.Enums.DocumentGeneralType.AttachmentsPedimento, objAttType, attachedFile);
                }
                catch (System.Exception ex)
                {
                    var intErrorID = BLL.ErrorLogBLL.InsertErrorLog(ex, getLoginInfo());
                    lblMensajes.InnerHtml += string.Format(Resources.Errors.ErrorAttachingGALDARIO_numGALDARIO_idError, pedTemp.NumeroPedimento, intErrorID);
                }
            }
        }
        /// <summary>
        /// Copies the UTF-16 code units of the string byte for byte, two bytes per character, so
        /// "AB" gives four bytes; no encoding object or byte order mark is involved.
        /// </summary>
        private static System.Byte[] GetBytes(string str)
        {
            byte[] bytes = new byte[str.Length * sizeof(char)];
            System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }

        #region R512
        /// <summary>
        /// Returns false at the first empty or marker value, checking patent, number, section,
        /// document code, date, tariff code, unit and quantity in that order.
        /// </summary>
        public bool IsValidR512(R512 pR512)
        {
            if(string.IsNullOrEmpty(pR512.NumeroPatenteOriginal))
            {
                return false;
            }
            if (string.IsNullOrEmpty(pR512.NumeroPedimentoOriginal))
            {
                return false;
            }
            if (string.IsNullOrEmpty(pR512.SeccionAduaneraOriginal))
            {
                return false;
            }
            if (string.IsNullOrEmpty(pR512.ClaveDocumentoOriginal))
            {
                return false;
            }
            if(pR512.FechaOperacionOriginal == DateTime.MinValue)
            {
                return false;
            }
            if (string.IsNullOrEmpty(pR512.FraccionArancelariaOriginal))
            {
                return false;
            }
            if (pR512.UnidadMedidaOriginal == -1)
            {
                return false;
            }
            if (pR512.CantidadMercanciaDescargada == -1)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Unlike IsValidR512, reports every failing field, one red message each, for the same
        /// checks.
        /// </summary>
        public void GenerateErrorMessageRegister512(R512 pR512)
        {
            if (string.IsNullOrEmpty(pR512.NumeroPatenteOriginal))
            {
                lblMensajes.InnerHtml += "<font style='COLOR: red'>" + Resources.Errors.SAAIM3_512_3_MissingOriginalPatentNumber + "<br></font>";
            }
            if (string.IsNullOrEmpty(pR512.NumeroPedimentoOriginal))
            {
                lblMensajes.InnerHtml += "<font style='COLOR: red'>" + Resources.Errors.SAAIM3_512_4_MissingNumberOfOriginalDocument + "<br></font>";
            }
            if (string.IsNullOrEmpty(pR512.SeccionAduaneraOriginal))
            {
                lblMensajes.InnerHtml += "<font style='COLOR: red'>" + Resources.Errors.SAAIM3_512_5_MissingOriginalCustomSection + "<br></font>";
            }
            if (string.IsNullOrEmpty(pR512.ClaveDocumentoOriginal))
            {
                lblMensajes.InnerHtml += "<font style='COLOR: red'>" + Resources.Errors.SAAIM3_512_6_MissingCodeForOriginalDocument + "<br></font>";
            }
            if (pR512.FechaOperacionOriginal == DateTime.MinValue)
            {
                lblMensajes.InnerHtml += "<font style='COLOR: red'>" + Resources.Errors.SAAIM3_512_7_MissingOriginalTransactionDate + "<br></font>";
            }
            if (string.IsNullOrEmpty(pR512.FraccionArancelariaOriginal))
            {
                lblMensajes.InnerHtml += "<font style='COLOR: red'>" + Resources.Errors.SAAIM3_512_8_MissingFraccionOriginal + "<br></font>";
            }
            if (pR512.UnidadMedidaOriginal == -1)
            {
                lblMensajes.InnerHtml += "<font style='COLOR: red'>" + Resources.Errors.SAAIM3_512_9_MissingUnitOfMeasure + "<br></font>";
            }
            if (pR512.CantidadMercanciaDescargada == -1)
            {
                lblMensajes.InnerHtml += "<font style='COLOR: red'>" + Resources.Errors.SAAIM3_512_10_MissingAmountGoodsDischarged + "<br></font>";
            }
        }
        #endregion
        
        /// <summary>
        /// Insert PermisosXPartida based on lstR553 if no error exists
        /// </summary>
        /// <param name="lstR553"></param>
        private void InsertPermisosXPartida(List<R553> lstR553)
        {
            // ValidateR553 resolves IdPartida and IdPermiso on each item, and only items that pass
            // are inserted with them; failures show one red message per problem.
            LoginInfo loginInfo = getLoginInfo();
            PermisosXPartidaBLL permisosXPartidaBLL = new PermisosXPartidaBLL(loginInfo);
            List<string> lstMessages;
            foreach (var item in lstR553)
            {
                lstMessages = new List<string>();

                if (item.ValidateR553(out lstMessages))
                {
                    var itemPermisosXPartida = new PermisosXPartida()
                    {
                        IdPartida = item.IdPartida,
                        NumeroPermiso = item.NumeroPermiso,
                        NumeroPartida = item.NumeroPartida,
                        ValorComercialDolares = item.ValorComercialDolares,
                        CantidadUMTUMC = item.CantidadUMTUMC,
                        IdPermiso = item.IdPermiso,
                        FirmaDescargo = item.FirmaDescargo
                    };

                    permisosXPartidaBLL.Insert(itemPermisosXPartida);
                }
                else
                {
                    foreach (var strError in lstMessages)
                    {
                        lblMensajes.InnerHtml += "<font style='COLOR: red'>" + strError + "<br></font>";
                    }
                }
            }
        }

        /// <summary>
        /// Shows the patent and customs office panel and enables its validators only for the three
        /// attachment types of the validator-response path.
        /// </summary>
        protected void ddlAttachmentType_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            bool blnVisible = false;
            if (ddlAttachmentType.SelectedValue == "75"
                || ddlAttachmentType.SelectedValue == "74"
                || ddlAttachmentType.SelectedValue == "73")
            {
                blnVisible = true;
            }

            udpPatenteAduana.Visible = blnVisible;
            cmpDdlPatente.Enabled = blnVisible;
            cmpDdlAduana.Enabled = blnVisible;
            reqDdlPatente.Enabled = blnVisible;
            reqDdlAduana.Enabled = blnVisible;
        }

        protected void ddlPatente_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the customs offices for the newly chosen patent.
            FillDdlAduana();
        }

        private void FillDdlPatente()
        {
            // Lists the patents of the selected clearing entity; the hidden id must be numeric or
            // int.Parse throws FormatException.
            DataTable dtbPatentAduana = clsEntidad.ConsultarPatentesXEntidad(ApplicationSettings.ConnectionString, int.Parse(txtIdEntidadDespacho.Value.Trim()), true, Session["culture"].ToString()).Tables[0];
            FillObjects.LlenarCombo(ddlPatente, dtbPatentAduana, "DisplayPatente", "IdPatente", true);
        }

        private void FillDdlAduana()
        {
            // int.Parse throws FormatException when the selected patent value is not numeric.
            DataTable dtbPatentAduana = clsEntidad.ConsultarAduanasXPatente(ApplicationSettings.ConnectionString, int.Parse(ddlPatente.SelectedValue), Session["culture"].ToString()).Tables[0];
            FillObjects.LlenarCombo(ddlAduana, dtbPatentAduana, "Clave", "IdAduana", true);
        }

        /// <summary>
        /// Sends an ERR or CLA file to ProcesarArchivoERR with the chosen patent, customs office
        /// and attachment type, then shows the responses in grdValidatorResponses or, when there
        /// are none, lblFirmaCorrecta. Without a positive patent and customs office id nothing
        /// happens and no message is shown.
        /// </summary>
        private void ProcesarArchivoERRorCLA(Stream stream, string nomArchivo, string extension, byte[] binData)
        {
            LoginInfo loginInfo = getLoginInfo();
            RelatedFilesSAAIM3ToPedimentoBLL relSaaim3ToPetBLL = new RelatedFilesSAAIM3ToPedimentoBLL(loginInfo);
            List<ValidatorResponse> valResponses = new List<ValidatorResponse>();

            int patenteID = -1;
            int.TryParse(ddlPatente.SelectedValue, out patenteID);
            int aduanaID = -1;
            int.TryParse(ddlAduana.SelectedValue, out aduanaID);

            if (patenteID > 0 && aduanaID > 0)
            {
                // The pre-checks in btnSubirArchivo_Click copied the stream to its end, so it is
                // rewound before the business call reads it.
                stream.Position = 0;

                valResponses = relSaaim3ToPetBLL.ProcesarArchivoERR(stream, patenteID, aduanaID, nomArchivo, extension, int.Parse(ddlAttachmentType.SelectedValue));

                lblViewResponseValidatorFileName.Text = nomArchivo;

                if (valResponses != null && valResponses.Count > 0)
                {
                    grdValidatorResponses.DataSource = valResponses;
                    grdValidatorResponses.DataBind();

                    grdValidatorResponses.Visible = true;

                    lblFirmaCorrecta.Visible = false;
                    lblEtiquetaFileName.Visible = true;
                    lblViewResponseValidatorFileName.Visible = true;
                }
                else
                {
                    grdValidatorResponses.DataSource = null;
                    grdValidatorResponses.DataBind();

                    grdValidatorResponses.Visible = false;

                    lblFirmaCorrecta.Visible = true;
                    lblEtiquetaFileName.Visible = false;
                    lblViewResponseValidatorFileName.Visible = false;
                }

                udpResponseValidator.Visible = true;
            }
        }
        /// <summary>
        /// Picks the row icon by severity: E gives the red image, A the gray one, and any other
        /// severity keeps the image's existing URL. DataItem must be a ValidatorResponse or valResp
        /// is null.
        /// </summary>
        protected void grdValidatorResponses_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                var valResp = e.Row.DataItem as ValidatorResponse;
                Image imgExceptionType = (Image)e.Row.FindControl("imgException");

                switch (valResp.Severity)
                {
                    case 'E':
                        imgExceptionType.ImageUrl = "../Web/Images/Exceptions en rojo.png";
                        break;
                    case 'A':
                        imgExceptionType.ImageUrl = "../Web/Images/Exceptions en gris.png";
                        break;
                }
            }
        }
        #region R502, R504, R516 Insert
        /// <summary>
        /// SAAIM3_502_DatosTransporte
        /// </summary>
        /// <param name="idPrepedimento"></param>
        /// <param name="lstR502"></param>
        protected void insertR502(int idPrepedimento, IList<R502> lstR502)
        {
            // One Register502 object is refilled for each buffered line and passed to
            // InsertRegistro502, with the declaration id taken from the parameter.
            Register502 register502 = new Register502();
            TransferenciaSAAIM3BLL transBLL = new TransferenciaSAAIM3BLL();

            foreach (var item in lstR502)
            {
                register502.IdPrepedimento = idPrepedimento;
                register502.NumeroPedimento = item.NumeroPedimento;
                register502.RFC = item.RFC;
                register502.Curp = item.CURP;
                register502.RazonSocial = item.NombreTransportista;
                register502.Pais = item.PaisTransporte;
                register502.IdentificacionTransporte = item.IdentificadorTransporte;
                register502.TotalBultos = item.TotalBultos;
                register502.DomicilioTransportista = item.DomicilioTransportista;

                transBLL.InsertRegistro502(register502);
            }
        }
        protected void insertR516(int idPrepedimento, IList<R516> lstR516)
        {
            // Same pattern for seal lines, with NumeroCandado going to Seal.
            Register516 register516 = new Register516();
            TransferenciaSAAIM3BLL transBLL = new TransferenciaSAAIM3BLL();

            foreach (var item in lstR516)
            {
                register516.IdPrepedimento = idPrepedimento;
                register516.NumeroPedimento = item.NumeroPedimento;
                register516.IdentificadorTransporte = item.IdentificadorTransporte;
                register516.Seal = item.NumeroCandado;

                transBLL.InsertRegistro516(register516);
            }
        }
        protected void insertR504(int idPrepedimento, IList<R504> lstR504)
        {
            // Same pattern for container lines.
            Register504 register504 = new Register504();
            TransferenciaSAAIM3BLL transBLL = new TransferenciaSAAIM3BLL();

            foreach (var item in lstR504)
            {
                register504.IdPrepedimento = idPrepedimento;
                register504.NumeroPedimento = item.NumeroPedimento;
                register504.NumeroContenedor = item.NumeroContenedor;
                register504.TipoContenedor = item.TipoContenedor;

                transBLL.InsertRegistro504(register504);
            }
        }
        #endregion

        /// <summary>
        /// Reads the years of the pedimento dates from the file
        /// </summary>
        /// <param name="numPedimento"></param>
        /// <param name="SAAIM3Str"></param>
        /// <returns>Object with 2 values YearOfImport YearOfExport</returns>
        public string[] getFechasConsolidadoSAAIM3(string numPedimento, string SAAIM3Str)
        {
            // Scans the whole text, not only the given declaration: the last 506 line of type 1 or
            // 5 supplies element 0 and the last of type 2 element 1, each the four characters at
            // positions 4 to 7 of the date field. If any 507 line has PC in field 2, element 1 is
            // set to null, otherwise element 0. numPedimento is only tested for being non-empty.
            System.IO.StringReader strrdrSAAIM3 = new System.IO.StringReader(SAAIM3Str);

            string line;
            string[] arrRegistro;
            string[] yearPedimento = new string[2] ;
            bool boolExport = false;
            using (System.IO.StringReader strr = strrdrSAAIM3)
            {
                while ((line = strr.ReadLine()) != null)
                {
                    arrRegistro = line.Split('|');
                    switch (arrRegistro[0])
                    {
                        case "506":
                            if (numPedimento != string.Empty)
                            {
                                switch (int.Parse(arrRegistro[2]).ToString())
                                {
                                    case "1":
                                    case "5":
                                        yearPedimento[0] = arrRegistro[3].Substring(4, 4);
                                        break;
                                    case "2":
                                        yearPedimento[1] = arrRegistro[3].Substring(4, 4);
                                        break;
                                }
                            }
                            break;
                        case "507":
                            if (numPedimento != string.Empty)
                            {
                                switch (arrRegistro[2])
                                {
                                    case "PC":
                                        boolExport = true;
                                        break;
                                }
                            }
                            break;
                    }
                }

                if (boolExport)
                    yearPedimento[1] = null;
                else
                    yearPedimento[0] = null;
            }
            return yearPedimento;
        }

        /// <summary>
        /// Reads only the first line and returns it re-encoded with the reader's encoding; an empty
        /// stream gives a null line, which makes GetBytes throw ArgumentNullException.
        /// </summary>
        public static byte[] ReadFully(Stream input)
        {
            System.IO.StreamReader srPedimento = new StreamReader(input);
            string strLinea = srPedimento.ReadLine();
            byte[] binData = srPedimento.CurrentEncoding.GetBytes(strLinea);  // Converted SAAIM to bytes
            return binData;
        }
    }
}
