/*
 * Takes an uploaded bank payment file, saves it under the SAAIM3 folder, and checks it against the
 * company's entity RFC and the company's PECE setting. It then attaches the file to every
 * pedimento it names and reads it line by line, recording payment requests through
 * SolicitudPagoActualizada and payments through PagoActualizado. Parsing state lives in local
 * variables of btnSubirArchivo_Click across lines, so a request record is only submitted when the
 * next 10 record starts or the file ends. A successful payment modulates the pedimento, generates
 * missing PDF attachments through AttachFiles and AttachedFiles, and starts invoice work.
 * Page_Load must run before the click handler because it builds LocRM, and all feedback goes to
 * lblMensajes or the cust validator.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using System.IO;
using SupplyTrack.Exceptions;
using SupplyTrack.FileFormats;
using SupplyTrack.Objects;
using System.Data.SqlClient;
using SupplyTrack.Tools;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.DAL;
using Brimelor.Shared.Tools;
using Brimelor.Shared.Enums;
using Brimelor.Shared.SL.Objects;
using System.Collections.Generic;
using Brimelor.Shared.Objects;

namespace SupplyTrack.Formas {
    /// <summary>
    /// getLoginInfo and getSupplyTrackErrorMessage, called unqualified throughout, are inherited
    /// from SupplyTrackPage's hierarchy; every BLL object here is built from the login they return.
    /// </summary>
    public class TransferenciaPagos : SupplyTrackPage {
        /// <summary>
        /// Protected control fields are bound by ASP.NET to the controls in the page markup with
        /// matching IDs, so renaming one requires renaming the markup control too.
        /// </summary>
        protected HtmlTableCell tdCeldaIzq;
        protected HtmlInputFile txtArchivo;
        protected RequiredFieldValidator rfvArchivo;
        protected DropDownList ddlPaymentType;
        protected CompareValidator cvPaymentType;
        protected Button btnSubirArchivo;
        protected ValidationSummary ValidationSummary1;
        protected CustomValidator cust;
        /// <summary>
        /// Message area shared by every method below: results are appended to InnerHtml, failures
        /// are wrapped in red font tags, and the PECE error-code branch replaces the whole content
        /// through InnerText.
        /// </summary>
        protected HtmlGenericControl lblMensajes;
        protected HtmlTableCell tdCeldaDer;
        /// <summary>
        /// Rebuilt in Page_Load on every request, because page fields do not survive between
        /// postbacks; every LocRM.GetString call in the handlers depends on that.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e) {
            try {
                // Role "959" is checked before anything else; the single-argument
                // Response.Redirect ends the request, so users without the role never reach the
                // culture setup or the handlers.
                if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("959"))
                    Response.Redirect("noacceso.aspx");
                // CurrentCulture comes from Session["culture"] and governs number parsing, so
                // every decimal.Parse of an amount field in the click handler uses this culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                // The UI culture selects which localized strings LocRM and the Resources classes
                // return for this request.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
                // The resource base name is read from the AppStrings application setting and
                // looked up in this assembly.
                LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
                // On a postback the dropdown keeps its items through view state, so the list is
                // only bound on the first load.
                if (!IsPostBack) {
                    btnSubirArchivo.Text = LocRM.GetString("IniciarTransferencia");
                    LoadDocType();
                }
            } catch (SupplyTrackValidationException ex) {
                // Validation failures are shown through the cust validator by setting its message
                // and marking it invalid, which makes the ValidationSummary display it.
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Fills the payment type dropdown with the attachment types returned by
        /// SelectPaymentFileAttachments, showing DisplayName and storing IdAttachmentType as each
        /// value.
        /// </summary>
        protected void LoadDocType() {
            ddlPaymentType.Items.Clear();
            AttachmentTypeBLL bll = new AttachmentTypeBLL(getLoginInfo());
            IList<AttachmentType> lst = bll.SelectPaymentFileAttachments();
            ddlPaymentType.DataSource = lst;
            ddlPaymentType.DataTextField = "DisplayName";
            ddlPaymentType.DataValueField = "IdAttachmentType";
            ddlPaymentType.DataBind();
            // The placeholder is inserted after DataBind, because binding rebuilds the item list
            // and would drop it; its value "-1" is what int.Parse sees in the click handler when
            // nothing is chosen.
            ddlPaymentType.Items.Insert(0, new System.Web.UI.WebControls.ListItem("(----)", "-1"));
        }

        /// <summary>
        /// Handles the upload: saves, validates and attaches the file, then walks it line by line,
        /// turning 10/20/30/40 records or PECE-format lines into payment request and payment
        /// updates, and finally reports how many updates succeeded.
        /// </summary>
        protected void btnSubirArchivo_Click(object sender, EventArgs e) {
            try {
                // Path.GetFileName keeps only the file name part of what the browser sent, so the
                // file always lands directly in the SAAIM3 folder beside the page directory.
                string ruta = Server.MapPath("../SAAIM3/" + Path.GetFileName(txtArchivo.PostedFile.FileName));
                // Keeps the last 12 characters of the full path as the file identifier passed to
                // the update calls; for "ABCDEFGH.TXT" that is the whole name, while for "A.TXT"
                // it becomes "SAAIM3\A.TXT".
                string archivo = ruta.Substring(ruta.Length - 12, 12);
                try {
                    // An IOException while saving is reported through cust and the handler stops
                    // before any parsing.
                    txtArchivo.PostedFile.SaveAs(ruta);
                } catch (IOException ex) {
                    cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                    cust.IsValid = false;
                    return;
                }
                // This plain Exception is not a SupplyTrackValidationException, so the handler's
                // catch does not take it and it leaves the page.
                if (!File.Exists(ruta)) {
                    throw new Exception(LocRM.GetString("ArchivoNoExiste"));
                }
                // Detecta los distintos formatos
                using (StreamReader r = new StreamReader(ruta)) {
                    AttachmentTypeBLL bll = new AttachmentTypeBLL(getLoginInfo());
                    AttachmentType attachmentType = null;
                    // The dropdown value is parsed as an int; the "-1" placeholder is passed on
                    // unchanged, and a null result simply skips the type cross-check further down.
                    attachmentType = bll.SelectAttachmentTypeById(int.Parse(ddlPaymentType.SelectedValue.ToString()));
                    LoginInfo login = getLoginInfo();
                    SettingsBLL configBLL = new SettingsBLL(login);
                    // isPECE chooses which record layout the loop below accepts and how
                    // GetTypeOfAttachment classifies the file.
                    bool isPECE = configBLL.SelectIsPECEactiveByIdCompany(login.IdCompany);
                    // Every attachment created by this page, including the generated PDFs, is
                    // filed under the "GALDARIO" document type.
                    DocumentGeneralType docType = Document.GetEnum("GALDARIO");
                    AttachedFileBLL fileBLL = new AttachedFileBLL(getLoginInfo());
                    EntidadFinder filtersEntidad = new EntidadFinder();
                    filtersEntidad.IdEntidad = getLoginInfo().IdCompany;
                    EntidadBLL entidadBll = new EntidadBLL(getLoginInfo());
                    // The entity is looked up by the logged-in company id; its first entry's RFC
                    // is the only RFC a request or register-30 file may carry.
                    IList<Entidad> lstEntidad = entidadBll.SelectentityById(filtersEntidad);
                    // PaymentFile parses the upload; its FileType, ContainsRegister30, GetRFCs and
                    // GetIdPedimentos drive the checks and the attaching below.
                    PaymentFile pf = new PaymentFile(txtArchivo.PostedFile.FileName, r, new Brimelor.Shared.Tools.ResultMessages(), isPECE);
                    if (pf.FileType == PaymentFileType.Request) {
                        IList<string> rfcs = pf.GetRFCs();
                        // A file naming no RFC, more than one, or one different from the company
                        // entity's RFC is rejected: the message is shown,
                        // InvalidPaymentFileException is called, and the validation exception
                        // stops all further processing.
                        if (rfcs.Count != 1 || rfcs[0] != lstEntidad[0].RFC) {
                            lblMensajes.InnerHtml = string.Empty;
                            lblMensajes.InnerHtml += "<br>" + Resources.SupplyTrack.PaymentInvalid;
                            PedimentoBLL plBLL = new PedimentoBLL(getLoginInfo());
                            plBLL.InvalidPaymentFileException(getLoginInfo().Login, 0);
                            throw new SupplyTrackValidationException(Resources.SupplyTrack.PaymentInvalid);
                        }
                    } else if (pf.ContainsRegister30) {
                        IList<string> rfcs = pf.GetRFCs();
                        if (rfcs.Count != 1 || rfcs[0] != lstEntidad[0].RFC) {
                            lblMensajes.InnerHtml = string.Empty;
                            lblMensajes.InnerHtml += "<br>" + Resources.SupplyTrack.PaymentInvalid;
                            PedimentoBLL plBLL = new PedimentoBLL(getLoginInfo());
                            plBLL.InvalidPaymentFileException(getLoginInfo().Login, 0);
                            throw new SupplyTrackValidationException(Resources.SupplyTrack.PaymentInvalid);
                        }
                    }
                    string typeOfAttachment = null;
                    // Classification looks only at the first line of the saved file; see
                    // GetTypeOfAttachment for the length and prefix table.
                    typeOfAttachment = GetTypeOfAttachment(ruta);
                    // "Error" means the first line matched no known layout for the current PECE
                    // setting, so the file is refused before anything is attached.
                    if (typeOfAttachment == "Error") {
                        throw new SupplyTrackValidationException(Resources.SupplyTrack.ErrorAttachedFile);
                    }
                    if (typeOfAttachment == "ArchivoPECAenPECE") {
                        throw new SupplyTrackValidationException(Resources.SupplyTrack.IsPECAinPECE);
                    }
                    if (typeOfAttachment == "ArchivoPECEenPECA") {
                        throw new SupplyTrackValidationException(Resources.SupplyTrack.IsPECEinPECA);
                    }
                    // The chosen attachment type must agree with the detected content: for
                    // example, choosing PaymentConfirmation for a file whose first line classifies
                    // as ArchivoSolicitud throws FileNotMatch, and so does choosing
                    // PaymentRequisition for an ArchivoRespuesta file.
                    if (attachmentType != null) {
                        if (attachmentType.TypeKey_String == "PaymentConfirmation" && typeOfAttachment == "ArchivoSolicitud") {
                            throw new SupplyTrackValidationException(Resources.SupplyTrack.FileNotMatch);
                        } else if (attachmentType.TypeKey_String == "PaymentRequisition" && typeOfAttachment == "ArchivoRespuesta") {
                            throw new SupplyTrackValidationException(Resources.SupplyTrack.FileNotMatch);
                        }
                    }
                    // One reader is opened and its BaseStream is handed to AttachFile once for
                    // each pedimento id that PaymentFile found, together with the posted file.
                    using (StreamReader sReader = new StreamReader(ruta)) {
                        foreach (int idPedimento in pf.GetIdPedimentos()) {
                            fileBLL.AttachFile(docType, idPedimento, attachmentType, sReader.BaseStream, string.Empty, txtArchivo.PostedFile);
                        }
                    }
                    // Aplica el pago
                    lblMensajes.InnerHtml = string.Empty;
                    // These locals carry state across loop iterations: a 10 record fills them, 20
                    // records add to pagoEfectivo, and the values are consumed when the next 10
                    // record or the end of the file arrives; electronico and turno are only set by
                    // 30 records, so PECE lines reuse the last values or empty strings.
                    string banco = string.Empty;
                    string aduana = string.Empty;
                    string patente = string.Empty;
                    string pedimento = string.Empty;
                    string cuenta = string.Empty;
                    string numeroTransaccion = string.Empty;
                    string NumeroTransaccionSAT = string.Empty;
                    decimal pagoTotalDecimal = 0;
                    int pagoEfectivo = 0;
                    string caja = string.Empty;
                    string operacion = string.Empty;
                    string fechaPago = string.Empty;
                    string electronico = string.Empty;
                    string turno = string.Empty;
                    string numeroOperacion = string.Empty;
                    bool validacionCapturaComercial = false;
                    // Counts successful request and payment updates; the total is appended to the
                    // message area after the loop.
                    int resultado = 0;
                    using (StreamReader sReader = new StreamReader(ruta)) {
                        string linea = string.Empty;
                        while ((linea = sReader.ReadLine()) != null) {
                            linea.Trim();
                            // Blank lines are skipped; every other line must have at least two
                            // characters for the prefix check.
                            if (linea != "") {
                                // Lines starting with 10, 20 or 30 always use the fixed record
                                // layout, and 40 lines use it only when PECE is off; every other
                                // line, including 40 lines under PECE, falls through to the PECE
                                // branch.
                                if (linea.Substring(0, 2) == "10" || linea.Substring(0, 2) == "20" || linea.Substring(0, 2) == "30" || (linea.Substring(0, 2) == "40" && !isPECE)) {
                                    switch (linea.Substring(0, 2)) {
                                        case "10": {

                                                // A non-empty pedimento means the previous 10 record
                                                // is still pending; for a file shaped 10(A), 20, 20,
                                                // 10(B), request A is submitted here with both cash
                                                // amounts when B's header arrives, and B waits for
                                                // the next header or the end of the file.
                                                if (pedimento != string.Empty) {
                                                    // Va ficha de solicitud de pago
                                                    validacionCapturaComercial = ContribucionesXPedimentoSAAIM3(aduana, patente, pedimento);
                                                    if (validacionCapturaComercial || !isPECE) {
                                                        if (SolicitudPagoActualizada(aduana, patente, pedimento, banco, cuenta, pagoTotalDecimal, pagoEfectivo, archivo)) {
                                                            resultado++;
                                                        }
                                                    } else {
                                                        throw new SupplyTrackValidationException(Resources.LogMessages.IsnotPayMethod0);
                                                    }
                                                }
                                                // Obtencion de datos
                                                banco = linea.Substring(2, 2);
                                                aduana = linea.Substring(4, 2);
                                                patente = linea.Substring(6, 4);
                                                pedimento = linea.Substring(10, 7);
                                                cuenta = linea.Substring(34, 5);
                                                pagoTotalDecimal = decimal.Parse(linea.Substring(39, 12));
                                                // Cash starts at zero for each new request so that
                                                // 20 records belonging to the previous header are
                                                // not carried over.
                                                pagoEfectivo = 0;
                                                break;
                                            }
                                        case "20": {
                                                // A 20 line adds the 12-character amount at 11-22 to
                                                // the cash total only when its field at 8-10 parses
                                                // to zero; "  0" counts, while "  5" is ignored.
                                                if (int.Parse(linea.Substring(8, 3).Trim()) == 0) {
                                                    pagoEfectivo += int.Parse(linea.Substring(11, 12));
                                                }
                                                break;
                                            }
                                        case "30": {
                                                // A 30 record reads up to position 66, so it needs
                                                // at least 67 characters, matching the 30-record
                                                // length in GetTypeOfAttachment.
                                                turno = linea.Substring(66, 1);
                                                patente = linea.Substring(4, 4);
                                                aduana = linea.Substring(2, 2);
                                                pedimento = linea.Substring(8, 7);
                                                caja = linea.Substring(28, 2);
                                                operacion = linea.Substring(30, 10);
                                                electronico = linea.Substring(40, 10);
                                                // The eight characters at 50-57 are reordered as
                                                // 54-57, 52-53, 50-51, then a space and the eight
                                                // characters at 58-65; for example "AABBCCCC"
                                                // followed by "hh:mm:ss" becomes "CCCCBBAA
                                                // hh:mm:ss".
                                                fechaPago = linea.Substring(54, 4) + linea.Substring(52, 2) + linea.Substring(50, 2) + " " + linea.Substring(58, 8);
                                                validacionCapturaComercial = ContribucionesXPedimentoSAAIM3(aduana, patente, pedimento);
                                                if (validacionCapturaComercial || !isPECE) {
                                                    // The two-character caja field is parsed to an int
                                                    // here, so it must hold digits; numeroTransaccion is
                                                    // passed as whatever an earlier PECE line left, or
                                                    // empty.
                                                    if (PagoActualizado(aduana, patente, pedimento, int.Parse(caja), operacion, electronico, fechaPago, turno, archivo, numeroTransaccion)) {
                                                        resultado++;

                                                        PedimentoBLL pedimentoBLL = new PedimentoBLL(getLoginInfo());
                                                        // The pedimento is looked up by number and company
                                                        // only; the event below is raised for the first
                                                        // match.
                                                        PedimentoFinder pedimentoFinder = new PedimentoFinder { NumeroPedimento = pedimento, IdCompania = getLoginInfo().IdCompany };
                                                        IList<Pedimento> pedimentos = pedimentoBLL.Select(pedimentoFinder);
                                                        if (pedimentos.Count > 0) {
                                                            // The event object receives the prepedimento id and
                                                            // is disposed when the using block ends; nothing
                                                            // else is done with it here.
                                                            using (SupplyTrack.Events.ImportExportFormPaymentProcessed importFormPaymentProcessedEvent =
                                                                new SupplyTrack.Events.ImportExportFormPaymentProcessed()) {
                                                                importFormPaymentProcessedEvent.IdPedimento = pedimentos[0].IdPrepedimento;
                                                            }
                                                        }
                                                    }

                                                } else {
                                                    throw new SupplyTrackValidationException(Resources.LogMessages.IsnotPayMethod0);
                                                }
                                                // Clearing pedimento stops the next 10 header and
                                                // the end-of-file step from submitting a payment
                                                // request for the pedimento that this 30 record just
                                                // paid.
                                                pedimento = string.Empty;
                                                break;
                                            }
                                        case "40": {
                                                PaymentErrorCatalogBLL errorBLL = new PaymentErrorCatalogBLL(getLoginInfo());
                                                PaymentErrorCatalogFinder finder = new PaymentErrorCatalogFinder();
                                                string aduanaDespacho = linea.Substring(2, 2);
                                                string patent = linea.Substring(4, 4);
                                                string pediment = linea.Substring(8, 7);
                                                // The error code is the last three characters of the
                                                // line; a line ending in "123" looks up code "123"
                                                // in the catalog for the current login culture.
                                                string errorCode = linea.Substring(linea.Length - 3);
                                                finder.Culture = LoginInfo.CurrentLoginInfo.Culture;
                                                finder.ErrorCode = errorCode;
                                                PaymentErrorCatalog error = errorBLL.SelectPaymentErrorByCode(finder);
                                                if (error != null) {
                                                    // Known codes show aduana, patente and pedimento
                                                    // with the catalog description; unknown codes show
                                                    // the same header with the raw code, both in red and
                                                    // appended to earlier messages.
                                                    lblMensajes.InnerHtml += "<font style='color: red'>" + Resources.SupplyTrack.AduanaDespacho + ": " + aduanaDespacho + " " +
                                                        Resources.SupplyTrack.Patent + ": " + patent + " " +
                                                        Resources.SupplyTrack.Pediment + ": " + pediment + "<br>" +
                                                        string.Format(Resources.SupplyTrack.PaymentErrorCode, error.ErrorCode, error.ErrorDescription) +
                                                        "</font><br><br>";
                                                } else {
                                                    lblMensajes.InnerHtml += "<font style='color: red'>" + Resources.SupplyTrack.AduanaDespacho + ": " + aduanaDespacho + " " +
                                                        Resources.SupplyTrack.Patent + ": " + patent + " " +
                                                        Resources.SupplyTrack.Pediment + ": " + pediment + "<br>" +
                                                        string.Format(Resources.SupplyTrack.PaymentErrorCodeUnkown, errorCode) +
                                                        "</font><br><br>";
                                                }
                                                break;
                                            }
                                    }
                                } else {
                                    // Formato de PECE (Al utilizar este formato PECE se podra saber cuando ha sido exitoso el pago de la obligacion o en su defecto el banco nos mostrara el error.
                                    if (isPECE) {
                                        try {
                                            // The trimmed text from position 75 onward picks the
                                            // case: a 125-character line leaves 50 characters (a
                                            // payment response), a 78-character line leaves three
                                            // (an error code), and a 75-character line leaves
                                            // nothing and can only match the request case.
                                            string responsecode = linea.Substring(75).Trim();
                                            if (responsecode.Length > 3) {
                                                lblMensajes.Style.Add("color", "0c1a35");
                                                // A payment response stores bank at 0-4, SAT
                                                // transaction at 5-24, aduana at 25-27, patente at
                                                // 28-35 (only its first four characters are kept),
                                                // pedimento at 36-42, operation number at 43-55,
                                                // account at 56-60 and total at 61-74.
                                                banco = linea.Substring(0, 5);    //01  *
                                                NumeroTransaccionSAT = linea.Substring(5, 20);   //03  *
                                                aduana = linea.Substring(25, 3);   //04 *
                                                patente = linea.Substring(28, 8);   //05 *
                                                patente = patente.Substring(0, 4);
                                                pedimento = linea.Substring(36, 7);    //06 *
                                                numeroOperacion = linea.Substring(43, 13);    //07
                                                cuenta = linea.Substring(56, 5);    //08 *
                                                pagoTotalDecimal = decimal.Parse(linea.Substring(61, 14));    //09 * 
                                                // The date uses the same reordering as the 30
                                                // record, but starting at 75: 79-82, 77-78, 75-76, a
                                                // space, then the time at 83-90.
                                                fechaPago = linea.Substring(79, 4) + linea.Substring(77, 2) + linea.Substring(75, 2) + " " + linea.Substring(83, 8);   //10 * 
                                                operacion = linea.Substring(91, 14);    //11   
                                                numeroTransaccion = linea.Substring(105, 20);
                                                // PECE lines carry no caja, so "0" is used and
                                                // int.Parse in the call below yields 0.
                                                caja = "0";      //12   
                                                validacionCapturaComercial = ContribucionesXPedimentoSAAIM3(aduana, patente, pedimento);
                                                // The bank key update runs before the contribution
                                                // check, so it happens even when the check below
                                                // throws.
                                                ActualizaPedimentoPorClaveBanco(pedimento, banco);
                                                // Inside this branch isPECE is always true, so only
                                                // the contribution check decides whether the payment
                                                // is applied.
                                                if (validacionCapturaComercial == true && isPECE == true) {
                                                    // numeroTransaccion from 105-124 goes into
                                                    // PagoActualizado's last parameter, while
                                                    // NumeroTransaccionSAT from 5-24 is written as the
                                                    // capture line below.
                                                    if (PagoActualizado(aduana, patente, pedimento, int.Parse(caja), operacion, electronico, fechaPago, turno, archivo, numeroTransaccion)) {
                                                        resultado++;

                                                        //Para actualizar la linea de captura
                                                        PedimentoBLL pedimentoBLL = new PedimentoBLL(getLoginInfo());
                                                        PedimentoFinder pedimentoFinder = new PedimentoFinder { NumeroPedimento = pedimento, IdCompania = getLoginInfo().IdCompany };
                                                        IList<Pedimento> pedimentos = pedimentoBLL.Select(pedimentoFinder);
                                                        if (pedimentos.Count > 0) {
                                                            // Only the first pedimento matching number and
                                                            // company gets the SAT transaction stored as its
                                                            // capture line before the event is raised.
                                                            pedimentoBLL.UpdateSoloLineaCaptura(pedimentos[0].IdPrepedimento, NumeroTransaccionSAT);

                                                            using (SupplyTrack.Events.ImportExportFormPaymentProcessed importFormPaymentProcessedEvent =
                                                                new SupplyTrack.Events.ImportExportFormPaymentProcessed()) {
                                                                importFormPaymentProcessedEvent.IdPedimento = pedimentos[0].IdPrepedimento;
                                                            }
                                                        }
                                                    }
                                                } else {
                                                    throw new SupplyTrackValidationException(Resources.LogMessages.IsnotPayMethod0);
                                                }
                                                // Cleared so the end-of-file step does not submit a
                                                // payment request for a pedimento that was just
                                                // paid.
                                                pedimento = string.Empty;
                                            } else if (responsecode.Trim().Length == 3) {
                                                // A three-character response is a bank error code;
                                                // InnerText replaces every earlier message, and the
                                                // catalog lookup uses the untrimmed text from
                                                // position 75.
                                                lblMensajes.Style.Add("color", "red");
                                                CatalogoErrorPECEBLL catalogoErrorPECEBLL = new CatalogoErrorPECEBLL(login);
                                                CatalogoErrorPECE catalogoErrorPECE = new CatalogoErrorPECE();
                                                catalogoErrorPECE = catalogoErrorPECEBLL.SelectErrorPECEByCode(linea.Substring(75));
                                                lblMensajes.InnerText = (catalogoErrorPECE != null ? "Error: " + linea.Substring(75) + ", " + catalogoErrorPECE.ErrorDescription : Resources.SupplyTrack.UnknownError + ": " + linea.Substring(75));
                                            } else if (linea.Trim().Length == 75 && pf.FileType == PaymentFileType.Request) {
                                                NumeroTransaccionSAT = linea.Substring(5, 20);   //03  *
                                                aduana = linea.Substring(25, 3);   //04 *
                                                patente = linea.Substring(28, 8);   //05 *
                                                patente = patente.Substring(0, 4);
                                                pedimento = linea.Substring(36, 7);    //06 *
                                                banco = linea.Substring(0, 5);    //01  *
                                                cuenta = linea.Substring(56, 5);    //08 *
                                                pagoTotalDecimal = decimal.Parse(linea.Substring(61, 14));    //09 * 
                                                if (pedimento != string.Empty) {
                                                    // Va ficha de solicitud de pago
                                                    validacionCapturaComercial = ContribucionesXPedimentoSAAIM3(aduana, patente, pedimento);
                                                    if (validacionCapturaComercial || !isPECE) {
                                                        if (SolicitudPagoActualizada(aduana, patente, pedimento, banco, cuenta, pagoTotalDecimal, pagoEfectivo, archivo)) {
                                                            resultado++;

                                                            //Para actualizar la linea de captura
                                                            PedimentoBLL pedimentoBLL = new PedimentoBLL(getLoginInfo());
                                                            // Unlike the payment branches, this lookup also
                                                            // filters by patente and aduana before updating the
                                                            // capture line.
                                                            PedimentoFinder pedimentoFinder = new PedimentoFinder { NumeroPedimento = pedimento, IdCompania = getLoginInfo().IdCompany, Patente = patente, Aduana = aduana };
                                                            IList<Pedimento> pedimentos = pedimentoBLL.Select(pedimentoFinder);
                                                            if (pedimentos.Count > 0) {
                                                                pedimentoBLL.UpdateSoloLineaCaptura(pedimentos[0].IdPrepedimento, NumeroTransaccionSAT);
                                                            }
                                                        }
                                                    } else {
                                                        throw new SupplyTrackValidationException(Resources.LogMessages.IsnotPayMethod0);
                                                    }
                                                }
                                                // Cleared so the end-of-file step does not submit
                                                // this request a second time.
                                                pedimento = string.Empty;
                                            }
                                        } catch (SupplyTrackValidationException ex) {
                                            // Validation failures inside the PECE branch only set
                                            // the validator message, leaving IsValid untouched,
                                            // and the loop goes on with the next line.
                                            cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                                        }
                                    }
                                }
                            }
                        }
                        sReader.Close();
                    }
                    // Submits the last pending 10 record, which has no following header to trigger
                    // it; a file ending 10(C), 20 has request C sent here with the 20 line's cash.
                    if (pedimento != string.Empty) {
                        validacionCapturaComercial = ContribucionesXPedimentoSAAIM3(aduana, patente, pedimento);
                        if (validacionCapturaComercial || !isPECE) {
                            if (SolicitudPagoActualizada(aduana, patente, pedimento, banco, cuenta, pagoTotalDecimal, pagoEfectivo, archivo)) {
                                resultado++;
                                //Para actualizar la linea de captura
                                PedimentoBLL pedimentoBLL = new PedimentoBLL(getLoginInfo());
                                PedimentoFinder pedimentoFinder = new PedimentoFinder { NumeroPedimento = pedimento, IdCompania = getLoginInfo().IdCompany, Patente = patente, Aduana = aduana };
                                IList<Pedimento> pedimentos = pedimentoBLL.Select(pedimentoFinder);
                                if (pedimentos.Count > 0) {
                                    pedimentoBLL.UpdateSoloLineaCaptura(pedimentos[0].IdPrepedimento, NumeroTransaccionSAT);
                                }
                            }
                        } else {
                            throw new SupplyTrackValidationException(Resources.LogMessages.IsnotPayMethod0);
                        }
                    }
                    // The count covers requests and payments together, including those submitted
                    // before a later failure.
                    lblMensajes.InnerHtml += "<br>" + LocRM.GetString("PedimentosActualizados") + ": " + resultado.ToString();
                }
            } catch (SupplyTrackValidationException ex) {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Passes the pedimento number and bank field straight to
        /// clsPrepedimento.UpdateBancoFromClave on the application connection string.
        /// </summary>
        private void ActualizaPedimentoPorClaveBanco(string pedimento, string banco) {
            clsPrepedimento.UpdateBancoFromClave(ApplicationSettings.ConnectionString, pedimento, banco);
        }

        /// <summary>
        /// Stores a payment request through clsPrepedimento.ActualizarSolicitudPago and reports the
        /// result; returns true only when the returned first row has both IdPrepedimento and
        /// IdBanco, and appends a red message naming the missing piece otherwise.
        /// </summary>
        private bool SolicitudPagoActualizada(string aduanaDespacho, string patente, string pedimento, string banco, string cuenta, decimal pagoTotal, int pagoEfectivo, string archivo) {
            bool r = false;
            try {
                // Consulta Banco y Cuenta
                LoginInfo login = getLoginInfo();
                SettingsBLL configBLL = new SettingsBLL(login);
                // The PECE flag is read again on every call rather than taken from the caller.
                bool isPECE = configBLL.SelectIsPECEactiveByIdCompany(login.IdCompany);

                // The company id is parsed from Session["IdCompania"] and the acting user comes
                // from User.Identity.Name, so both must be present in the session and the request.
                DataTable dt = clsPrepedimento.ActualizarSolicitudPago(ApplicationSettings.ConnectionString, aduanaDespacho, patente, pedimento, banco, cuenta, pagoTotal, pagoEfectivo, User.Identity.Name, archivo, int.Parse(Session["IdCompania"].ToString()), isPECE);
                // A null IdPrepedimento in the first row means the pedimento does not exist; that
                // is checked before the bank, so only one error is shown per request.
                if (dt.Rows[0]["IdPrepedimento"] == System.DBNull.Value) {
                    lblMensajes.InnerHtml += "<font style='COLOR: red'>" + LocRM.GetString("ElPedimento") + ": " + pedimento + " " + LocRM.GetString("NoExiste") + "</font><br><br>";
                } else {
                    if (dt.Rows[0]["IdBanco"] == System.DBNull.Value) {
                        lblMensajes.InnerHtml += "<font style='COLOR: red'>" + LocRM.GetString("ElBanco") + ": " + banco + " " + LocRM.GetString("NoExiste") + ". " + LocRM.GetString("ActualizaCatalogoBancos") + "</font><br><br>";
                    } else {
                        lblMensajes.InnerHtml += LocRM.GetString("SolicitudPagoActualizada") + " " + pedimento + "<br><br>";
                        r = true;
                    }
                }
            } catch (SupplyTrackValidationException ex) {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
            return r;
        }


        /// <summary>
        /// Stores a payment through clsPrepedimento.ActualizarPago and, when the returned row has
        /// pedimento, bank and account, runs the follow-up work: modulation, the shipment update,
        /// PDF generation, invoice processing and partial shipment reports. Returns true once the
        /// payment is recorded.
        /// </summary>
        private bool PagoActualizado(string aduanaDespacho, string patente, string pedimento, int caja, string operacion, string electronico, string fechaPago, string turno, string archivo, string NumeroTransaccionSAT) {
            bool r = false;
            try {
                // Consulta Banco y Cuenta
                LoginInfo login = getLoginInfo();
                SettingsBLL configBLL = new SettingsBLL(login);
                bool isPECE = configBLL.SelectIsPECEactiveByIdCompany(login.IdCompany);

                // Besides the payment fields, this passes the session company id and culture, the
                // user name and the PECE flag.
                DataTable dt = clsPrepedimento.ActualizarPago(ApplicationSettings.ConnectionString, aduanaDespacho, patente, pedimento, caja, operacion, electronico, fechaPago, turno, User.Identity.Name, archivo, int.Parse(Session["IdCompania"].ToString()), Session["culture"].ToString(), NumeroTransaccionSAT, isPECE);
                if (dt.Rows[0]["IdPrepedimento"] == System.DBNull.Value) {
                    lblMensajes.InnerHtml += "<font style='COLOR: red'>" + LocRM.GetString("ElPedimento") + ": " + pedimento + " " + LocRM.GetString("NoExiste") + "</font><br><br>";
                } else {
                    string banco = dt.Rows[0]["IdBanco"].ToString();
                    // A null IdBanco means no payment request was stored for this pedimento, so a
                    // payment cannot be matched to a bank.
                    if (dt.Rows[0]["IdBanco"] == System.DBNull.Value) {
                        lblMensajes.InnerHtml += "<font style='COLOR: red'>" + LocRM.GetString("SolicitudPagoRequerida") + ": " + pedimento + "</font><br><br>";
                    } else {
                        if (dt.Rows[0]["IdCuenta"] == System.DBNull.Value) {
                            // The localized template holds the literal placeholders NumeroPatente,
                            // NombreBanco and NumeroPedimento, which are replaced with the
                            // patente, the row's Banco column and the pedimento.
                            string strMensaje = LocRM.GetString("CuentaAutorizadaRequerida");
                            strMensaje = strMensaje.Replace("NumeroPatente", patente);
                            strMensaje = strMensaje.Replace("NombreBanco", dt.Rows[0]["Banco"].ToString());
                            strMensaje = strMensaje.Replace("NumeroPedimento", pedimento);
                            lblMensajes.InnerHtml += "<font style='COLOR: red'>" + strMensaje + "</font><br><br>";
                        } else {
                            lblMensajes.InnerHtml += LocRM.GetString("PagoActualizado") + " " + pedimento + "<br><br>";
                            // r is set before the follow-up work, so a
                            // SupplyTrackValidationException thrown by that work is reported
                            // through cust but the method still returns true.
                            r = true;

                            // Se envia la modulacion del pedimento

                            ModularPedimentoPagado(int.Parse(dt.Rows[0]["IdPrepedimento"].ToString()));

                            PartialShipmentBLL partialBLL = new PartialShipmentBLL(getLoginInfo());
                            partialBLL.ActualizarEmbarque(int.Parse(dt.Rows[0]["IdPrepedimento"].ToString()));
                            #region GeneracionPDF

                            string nameAttachment = string.Empty;
                            AttachmentTypeBLL attachmentTypeBLL = new AttachmentTypeBLL(login);
                            AttachedFileBLL attachedFileBLL = new AttachedFileBLL(login);
                            byte[] b = null;
                            string name = string.Empty;
                            // idDoc is the prepedimento id, the key every generated attachment and
                            // link row below uses.
                            int idDoc = Convert.ToInt32(dt.Rows[0]["IdPrepedimento"].ToString());
                            DocumentGeneralType docRevision = Document.GetEnum("GALDARIO");
                            // A timestamp of the form yyyyMMdd_HHmmss; most later documents take a
                            // fresh value just before naming, so names record when each file was
                            // generated.
                            string fecha = DateTime.Now.ToString("yyyyMMdd_HHmmss");

                            //Se obtiene el pedimento para su número y para ver si es consolidado
                            PedimentoBLL pedimentoBLL = new PedimentoBLL(login);
                            Pedimento objPedimento = new Pedimento();
                            objPedimento = pedimentoBLL.Select(idDoc);

                            //Existen partidas?
                            if (pedimentoBLL.HasPartidas(idDoc)) {
                                //Para Pedimento Completo
                                AttachedFileBLL fileBLL = new AttachedFileBLL(login);
                                // One query object is reused: Code stays "GALDARIO", DocumentID
                                // stays idDoc, and only EnumeratedKey changes before each
                                // existence check, so each document kind is generated only when
                                // none is attached yet.
                                AttachedFile objetoPedimentoComplete = new AttachedFile { DocumentType_String = "GALDARIO" };
                                AttachedFile resultPedimentoComplete = new AttachedFile { DocumentType_String = "GALDARIO" };
                                Settings confi = new Settings();
                                SettingsBLL bllConfig = new SettingsBLL(login);
                                // Company settings decide which document kinds are generated; each
                                // kind checks its own flag alongside the existence check.
                                confi = bllConfig.SelectCompany(LoginInfo.CurrentLoginInfo.IdCompany); //Para Configuraciones por Compañia

                                objetoPedimentoComplete.DocumentID = idDoc;
                                objetoPedimentoComplete.Code = "GALDARIO";
                                objetoPedimentoComplete.EnumeratedKey = "ImportExportForm";
                                resultPedimentoComplete = null;
                                resultPedimentoComplete = fileBLL.SelectAttachedFileByIdPedimentoCodeEnumeratedKey(objetoPedimentoComplete);

                                if (resultPedimentoComplete == null && confi.GenerarPedimentoCompleto) {
                                    nameAttachment = attachmentTypeBLL.IsNUllorEmptyPrex("ImportExportForm");
                                    b = attachedFileBLL.GetPedimentoComplete(idDoc);
                                    // The name is the type prefix, pedimento number, "Complete",
                                    // the timestamp and ".pdf"; the simplified form uses
                                    // "Simplified" in the same place.
                                    name = nameAttachment + objPedimento.NumeroPedimento + "Complete" + fecha + ".pdf";
                                    AttachFiles(docRevision, idDoc, "ImportExportForm", b, name);
                                }

                                //Pedimento simplificado
                                objetoPedimentoComplete.EnumeratedKey = "ImportExportFormSimplified";
                                resultPedimentoComplete = null;
                                resultPedimentoComplete = fileBLL.SelectAttachedFileByIdPedimentoCodeEnumeratedKey(objetoPedimentoComplete);

                                if (resultPedimentoComplete == null && confi.GenerarPedimentoSimplificado) {
                                    string nameAttachmentSimplified = attachmentTypeBLL.IsNUllorEmptyPrex("ImportExportFormSimplified");
                                    b = attachedFileBLL.GetPedimentoSimplified(idDoc);
                                    name = nameAttachmentSimplified + objPedimento.NumeroPedimento + "Simplified" + fecha + ".pdf";
                                    AttachFiles(docRevision, idDoc, "ImportExportFormSimplified", b, name);
                                }

                                // Para Remesas
                                if (objPedimento.Consolidated) {
                                    IList<Remesa> listRemesas = new List<Remesa>();
                                    RemesaBLL remesasBLL = new RemesaBLL(login);
                                    listRemesas = remesasBLL.SelectRemesasXIdPrepedimento(objPedimento.IdPrepedimento);
                                    if (listRemesas.Count > 0) {
                                        AttachedFileRemesaBLL attachedFileRemesaBLL = new AttachedFileRemesaBLL();
                                        AttachedFileRemesaFinder finderAttachedFileRemesa = new AttachedFileRemesaFinder();
                                        AttachedFileRemesa attachedFileRemesa = new AttachedFileRemesa();
                                        foreach (Remesa remesa in listRemesas) {
                                            finderAttachedFileRemesa.IdRemesa = remesa.IdRemesa;
                                            finderAttachedFileRemesa.IdPrepedimento = idDoc;
                                            attachedFileRemesa = null;
                                            attachedFileRemesa = attachedFileRemesaBLL.SelectObjectAttachedFileRemesa(finderAttachedFileRemesa);
                                            if (attachedFileRemesa == null && confi.GenerarAvisosConsolidado) {
                                                nameAttachment = attachmentTypeBLL.IsNUllorEmptyPrex("COVE");
                                                b = attachedFileBLL.GetAvisoConsolidado(remesa.IdRemesa);
                                                fecha = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                                name = nameAttachment + "Remesa" + remesa.Number.ToString() + fecha + ".pdf";

                                                // AttachedFiles returns the new attachment's GUID,
                                                // which is used to fetch its IdAttachedFile for the
                                                // link row.
                                                Guid idAttached = AttachedFiles(docRevision, idDoc, "COVE", b, name).Value;
                                                resultPedimentoComplete = attachedFileBLL.SelectAttachedFileByFileGUID(idAttached);
                                                finderAttachedFileRemesa.IdAttachedFile = resultPedimentoComplete.IdAttachedFile;
                                                attachedFileRemesaBLL.InsertObjectAttachedFileRemesa(finderAttachedFileRemesa);
                                            }
                                        }
                                    }
                                }

                                // Para hoja de calculo y manifiesto de valor
                                PedimentoBLL pedimetnosBLL = new PedimentoBLL(login);
                                // The operation type is looked up by pedimento number, aduana and
                                // patente; only type 1 gets the spreadsheet, value manifest and
                                // MVA documents.
                                int IdTipoOperacion = pedimetnosBLL.ObenerTipoOperacionByNumeroPedimentoAduanaPatente(new PedimentoFinder { NumeroPedimento = pedimento, Aduana = aduanaDespacho, Patente = patente });
                                if (IdTipoOperacion == 1) {
                                    //Hoja de Calculo
                                    objetoPedimentoComplete.EnumeratedKey = "SpreadSheet";
                                    resultPedimentoComplete = null;
                                    resultPedimentoComplete = fileBLL.SelectAttachedFileByIdPedimentoCodeEnumeratedKey(objetoPedimentoComplete);
                                    if (resultPedimentoComplete == null && confi.GenerarHojaCalculo) {
                                        nameAttachment = attachmentTypeBLL.IsNUllorEmptyPrex("SpreadSheet");
                                        b = attachedFileBLL.GetHojaCalculo(objPedimento);
                                        fecha = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                        name = nameAttachment + objPedimento.NumeroPedimento + fecha + ".pdf";
                                        AttachFiles(docRevision, idDoc, "SpreadSheet", b, name);
                                    }
                                    //Manifiesto de Valor
                                    objetoPedimentoComplete.EnumeratedKey = "ValueManifest";
                                    resultPedimentoComplete = null;
                                    resultPedimentoComplete = fileBLL.SelectAttachedFileByIdPedimentoCodeEnumeratedKey(objetoPedimentoComplete);
                                    if (resultPedimentoComplete == null && confi.GenerarManifestacionValor) {
                                        nameAttachment = attachmentTypeBLL.IsNUllorEmptyPrex("ValueManifest");
                                        b = attachedFileBLL.GetManifestacionValor(idDoc);
                                        fecha = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                        name = nameAttachment + objPedimento.NumeroPedimento + fecha + ".pdf";
                                        AttachFiles(docRevision, idDoc, "ValueManifest", b, name);
                                    }

                                    //Manifiesto de Valor - MVA
                                    NManifestacionValorBLL nmanifestacionValorBLL = new NManifestacionValorBLL(login);
                                    IList<int> lstIdManifestacion = new List<int>();
                                    lstIdManifestacion = nmanifestacionValorBLL.SelectNMVbyidPedimento(idDoc);
                                    if (lstIdManifestacion.Count > 0) {
                                        AttachedFileMV fileformaNMV = new AttachedFileMV();
                                        AttachedFileMV fileMvExiste = new AttachedFileMV();
                                        AttachedFileMVBLL attachedFileMVBLL = new AttachedFileMVBLL(login);
                                        NManifestacionValor nuevaMva = new NManifestacionValor();
                                        NManifestacionValorBLL nuevaMvaBLL = new NManifestacionValorBLL(login);

                                        // The company flag is checked once for all manifests, and
                                        // each manifest is skipped when a link row already exists
                                        // for it.
                                        if (confi.GenerarNuevaManifestacionValor) {
                                            foreach (int MVid in lstIdManifestacion) {
                                                fileformaNMV.IdNManifestacionValor = MVid;
                                                fileformaNMV.IdPrepedimento = idDoc;
                                                fileMvExiste = null;
                                                fileMvExiste = attachedFileMVBLL.SelectObjectAttachedFileMV(fileformaNMV);
                                                if (fileMvExiste == null) {
                                                    nuevaMva = nuevaMvaBLL.SelectObjNManifestacionValorById(MVid);
                                                    // Manifests without an eDocument are skipped;
                                                    // otherwise two PDFs are made (MOVAcknowledgment
                                                    // from GetMVA and ValueManifest from GetMVD), each
                                                    // linked through the same link object with
                                                    // IdAttachedFile overwritten between the inserts.
                                                    if (!string.IsNullOrEmpty(nuevaMva.eDocument)) {
                                                        nameAttachment = attachmentTypeBLL.IsNUllorEmptyPrex("MOVAcknowledgment");
                                                        b = attachedFileBLL.GetMVA(MVid);
                                                        fecha = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                                        name = nameAttachment + nuevaMva.eDocument + fecha + ".pdf";
                                                        Guid idAttMVA = AttachedFiles(docRevision, idDoc, "MOVAcknowledgment", b, name).Value;
                                                        resultPedimentoComplete = attachedFileBLL.SelectAttachedFileByFileGUID(idAttMVA);
                                                        if (resultPedimentoComplete != null) {
                                                            fileformaNMV.IdAttachedFile = resultPedimentoComplete.IdAttachedFile;
                                                            attachedFileMVBLL.InsertObjectAttachedFileMV(fileformaNMV);
                                                        }

                                                        nameAttachment = attachmentTypeBLL.IsNUllorEmptyPrex("ValueManifest");
                                                        b = attachedFileBLL.GetMVD(MVid);
                                                        fecha = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                                        name = nameAttachment + nuevaMva.eDocument + fecha + ".pdf";
                                                        Guid idAttMVD = AttachedFiles(docRevision, idDoc, "ValueManifest", b, name).Value;
                                                        resultPedimentoComplete = attachedFileBLL.SelectAttachedFileByFileGUID(idAttMVD);
                                                        if (resultPedimentoComplete != null) {
                                                            fileformaNMV.IdAttachedFile = resultPedimentoComplete.IdAttachedFile;
                                                            attachedFileMVBLL.InsertObjectAttachedFileMV(fileformaNMV);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // Para DODA
                                DODADetailBLL dodaBLL = new DODADetailBLL(login);
                                IList<DODADetail> lstIdDoda = new List<DODADetail>();
                                lstIdDoda = dodaBLL.SelectDodaByPedimento(idDoc);
                                // Each DODA detail is linked through AttachedFileDODA; generation
                                // needs the GenerarDODAPDF flag and a non-empty IntegrationNumber,
                                // while the file name uses TransactionNumber.
                                if (lstIdDoda.Count > 0) {
                                    AttachedFileDODA fileformaDODA = new AttachedFileDODA();
                                    AttachedFileDODA fileDODAExiste = new AttachedFileDODA();
                                    AttachedFileDODABLL attachedFileDODABLL = new AttachedFileDODABLL(login);
                                    DODA dodas = new DODA();
                                    DODABLL dodasBLL = new DODABLL(login);

                                    foreach (DODADetail doda in lstIdDoda) {
                                        fileformaDODA.IdDoda = doda.IdDODA;
                                        fileformaDODA.IdPrepedimento = doda.IdPrepedimento;
                                        fileDODAExiste = null;
                                        fileDODAExiste = attachedFileDODABLL.SelectObjectAttachedFileDODA(fileformaDODA);
                                        if (fileDODAExiste == null && confi.GenerarDODAPDF) {
                                            dodas = dodasBLL.Select(doda.IdDODA);
                                            if (!string.IsNullOrEmpty(dodas.IntegrationNumber)) {
                                                nameAttachment = attachmentTypeBLL.IsNUllorEmptyPrex("DODA");
                                                b = attachedFileBLL.GetDODA(doda.IdDODA);
                                                fecha = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                                name = nameAttachment + dodas.TransactionNumber + fecha + ".pdf";
                                                Guid idAttDoda = AttachedFiles(docRevision, idDoc, "DODA", b, name).Value;
                                                resultPedimentoComplete = attachedFileBLL.SelectAttachedFileByFileGUID(idAttDoda);
                                                if (resultPedimentoComplete != null) {
                                                    fileformaDODA.IdAttachedFile = resultPedimentoComplete.IdAttachedFile;
                                                    attachedFileDODABLL.InsertObjectAttachedFileDODA(fileformaDODA);
                                                }
                                            }
                                        }
                                    }
                                }

                                // Para AVC
                                AVCBLL avcBLL = new AVCBLL(login);
                                IList<AVCDetalle> lstIdAvc = new List<AVCDetalle>();
                                lstIdAvc = avcBLL.SelectAVCbyidPedimento(idDoc);
                                // AVC documents check no company flag: any AVC without a link row
                                // and with a non-empty NumeroAVC gets a PDF named after that
                                // number.
                                if (lstIdAvc.Count > 0) {
                                    AttachedFileAVC fileformaAVC = new AttachedFileAVC();
                                    AttachedFileAVC fileAVCExiste = new AttachedFileAVC();
                                    AttachedFileAVCBLL attachedFileAVCBLL = new AttachedFileAVCBLL(login);
                                    AVC avc = new AVC();

                                    foreach (AVCDetalle avcDetalle in lstIdAvc) {
                                        fileformaAVC.IdAVC = avcDetalle.IdAVC;
                                        fileformaAVC.IdPrepedimento = avcDetalle.IdPedimento;
                                        fileAVCExiste = null;
                                        fileAVCExiste = attachedFileAVCBLL.SelectObjectAttachedFileAVC(fileformaAVC);
                                        if (fileAVCExiste == null) {
                                            avc = avcBLL.SelectAVCbyIdAVC(fileformaAVC.IdAVC);
                                            if (!string.IsNullOrEmpty(avc.NumeroAVC)) {
                                                nameAttachment = attachmentTypeBLL.IsNUllorEmptyPrex("AVC");
                                                b = attachedFileBLL.GetAVC(avc.IdAVC);
                                                fecha = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                                name = nameAttachment + avc.NumeroAVC + fecha + ".pdf";
                                                Guid idAttAvc = AttachedFiles(docRevision, idDoc, "AVC", b, name).Value;
                                                resultPedimentoComplete = attachedFileBLL.SelectAttachedFileByFileGUID(idAttAvc);
                                                if (resultPedimentoComplete != null) {
                                                    fileformaAVC.IdAttachedFile = resultPedimentoComplete.IdAttachedFile;
                                                    attachedFileAVCBLL.InsertObjectAttachedFileAVC(fileformaAVC);
                                                }
                                            }
                                        }
                                    }
                                }

                                // Para RDD
                                ListDocumentDetailBLL rddBLL = new ListDocumentDetailBLL(login);
                                IList<ListDocumentDetail> lstIdRdd = new List<ListDocumentDetail>();
                                lstIdRdd = rddBLL.GetIdListDocumentByPedimento(idDoc);
                                // Each document list gets a PDF when it has no link row and
                                // GenerarRelacionDocumentos is on, named after the list's Folio.
                                if (lstIdRdd.Count > 0) {
                                    AttachedFileListDocument fileformaRDD = new AttachedFileListDocument();
                                    AttachedFileListDocument fileRDDExiste = new AttachedFileListDocument();
                                    AttachedFileListDocumentBLL attachedFileRDDBLL = new AttachedFileListDocumentBLL(login);
                                    ListDocument rdd = new ListDocument();
                                    ListDocumentBLL listDocumentBLL = new ListDocumentBLL(login);

                                    foreach (ListDocumentDetail detalleRDD in lstIdRdd) {
                                        fileformaRDD.IdListDocument = detalleRDD.IdListDocument;
                                        fileformaRDD.IdPrepedimento = detalleRDD.IdPrepedimento;
                                        fileRDDExiste = null;
                                        fileRDDExiste = attachedFileRDDBLL.SelectObjectAttachedFileListDocument(fileformaRDD);
                                        if (fileRDDExiste == null && confi.GenerarRelacionDocumentos) {
                                            nameAttachment = attachmentTypeBLL.IsNUllorEmptyPrex("ListOfDocuments");
                                            b = attachedFileBLL.GetRelacionDocumentos(detalleRDD.IdPrepedimento, detalleRDD.IdListDocument);
                                            rdd = listDocumentBLL.SelectListDocumentByIdListDocument(detalleRDD.IdListDocument);
                                            fecha = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                            name = nameAttachment + rdd.Folio + fecha + ".pdf";
                                            Guid idAttRDD = AttachedFiles(docRevision, idDoc, "ListOfDocuments", b, name).Value;
                                            resultPedimentoComplete = attachedFileBLL.SelectAttachedFileByFileGUID(idAttRDD);
                                            if (resultPedimentoComplete != null) {
                                                fileformaRDD.IdAttachedFile = resultPedimentoComplete.IdAttachedFile;
                                                attachedFileRDDBLL.InsertObjectAttachedFileListDocument(fileformaRDD);
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion

                            // Para Factura Postpago / Factura Web
                            int numTokenPed = 0;
                            // numTokenPed stays 0 when the id does not parse, which also skips the
                            // partial shipment step below.
                            if (int.TryParse(dt.Rows[0]["IdPrepedimento"].ToString(), out numTokenPed)) {
                                PedimentoBLL pedimentoBLL2 = new PedimentoBLL(login);
                                
                                FacturasLogRK fac = new FacturasLogRK();
                                IList<FacturasLite> ilsFac = new List<FacturasLite>();
                                FacturasLiteBLL facturaBLL = new FacturasLiteBLL();
                                fac.IdPrepedimento = numTokenPed;
                                fac.Login = getLoginInfo().Login;
                                ilsFac = pedimentoBLL2.GetIdFacturasRelPedimentosByIdPrepedimento(fac);
                                if (ilsFac != null && ilsFac.Count > 0) {
                                    foreach (FacturasLite row in ilsFac) {
                                        // RunThread is called once per invoice related to the
                                        // pedimento, receiving the current HttpContext along with
                                        // the invoice id, purchase and prepedimento id.
                                        facturaBLL.RunThread(row.IdFactura, row.Compra, System.Web.HttpContext.Current, numTokenPed);
                                    }
                                }
                            }

                            if (numTokenPed > 0) {
                                IdentificadoresXPedimentoBLL identificadoresXPedimentoBLL = new IdentificadoresXPedimentoBLL(login);
                                // Partial shipment reports are only produced when
                                // ConsultarIdentificadorPDXPedimento returns true for this
                                // pedimento.
                                if (identificadoresXPedimentoBLL.ConsultarIdentificadorPDXPedimento(numTokenPed) == true) {
                                    PartialShipmentBLL partialShipmentBLL = new PartialShipmentBLL(login);
                                    IList<PartialShipment> ilPartialShipment = new List<PartialShipment>();
                                    ilPartialShipment = partialShipmentBLL.SelectIdPartialShipmentByIdPedimento(numTokenPed);
                                    int numPagina2 = 0;
                                    foreach (PartialShipment pShipment in ilPartialShipment) {
                                        string nameAttachment1 = attachmentTypeBLL.IsNUllorEmptyPrex("PedimentoParteII");
                                        byte[] reporte = attachedFileBLL.GetPartialShipment(pShipment.IdPartialShipment, numTokenPed);
                                        //Guardar PDF
                                        fecha = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                        string nombre1 = nameAttachment1 + objPedimento.NumeroPedimento + fecha;
                                        // A name equal to the previous one gets a counter: two
                                        // shipments in the same second give
                                        // "prefix+number+timestamp.pdf" and then
                                        // "prefix+number+timestamp(1).pdf"; name still holds the
                                        // last PDF name from above when the first comparison is
                                        // made.
                                        name = (name == nombre1 + ".pdf" ? nombre1 + "(" + numPagina2 + ").pdf" : nombre1 + ".pdf");
                                        AttachFiles(docRevision, numTokenPed, "PedimentoParteII", reporte, name);
                                        numPagina2++;
                                    }
                                }
                            }
                        }
                    }
                }
            } catch (SupplyTrackValidationException ex) {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
            return r;
        }

        /// <summary>
        /// Delegates to PedimentoBLL.IsPedimentoModulado with a BLL built from the current login.
        /// </summary>
        public bool IsPedimentoModulado(int Id_Prepedimento) {
            PedimentoBLL bll = new PedimentoBLL(getLoginInfo());
            return bll.IsPedimentoModulado(Id_Prepedimento);
        }

        /// <summary>
        /// Delegates to RemesaBLL.IsRemesaModulada with a BLL built from the current login.
        /// </summary>
        public bool IsRemesaModulada(int Id_Remesa) {
            RemesaBLL bll = new RemesaBLL(getLoginInfo());
            return bll.IsRemesaModulada(Id_Remesa);
        }

        /// <summary>
        /// Sets modulation on a paid pedimento and releases goods on its invoices and shipments; a
        /// consolidated pedimento is handled through each of its remesas instead of itself, and
        /// anything already modulated is left alone so that repeated payments do not modulate
        /// twice.
        /// </summary>
        public void ModularPedimentoPagado(int IdPrepedimento) {
            PedimentoBLL plBLL = new PedimentoBLL(getLoginInfo());
            Pedimento pedimento = new Pedimento();
            pedimento = plBLL.ObetenerPedimentoPorId(IdPrepedimento);
            if (pedimento.Consolidated == true) //Se busca si el pedimento es Consolidado, se busca en sus hijos que sean Remesas
            {
                RemesaBLL remesaBLL = new RemesaBLL(getLoginInfo());
                IList<Remesa> remesas = remesaBLL.SelectRemesasXIdPrepedimento(IdPrepedimento);
                for (int k = 0; k < remesas.Count; k++) {
                    if (!IsRemesaModulada(remesas[k].IdRemesa)) {
                        remesas[k].IdRemesa = remesas[k].IdRemesa;
                        // Each unmodulated remesa gets the current login and time before
                        // ModularRemesa, then goods are released on its invoices and then on its
                        // shipments.
                        remesas[k].LoginModulacion = getLoginInfo().Login;
                        remesas[k].FechaModulacion = DateTime.Now;
                        remesaBLL.ModularRemesa(remesas[k]);
                        remesaBLL.LiberarMercanciaFacturas(remesas[k]);
                        remesaBLL.LiberarMercanciaEmbarques(remesas[k]);
                    }
                }
            } else {
                // Se fija la modulacion al pedimento
                if (!IsPedimentoModulado(IdPrepedimento)) {
                    // Only the date is set here before ModularPedimento, followed by the invoice
                    // and shipment releases in that order.
                    pedimento.FechaModulacion = DateTime.Now;
                    plBLL.ModularPedimento(pedimento);

                    //Para liberar la mercancía de facturas y embarques
                    plBLL.LiberarMercanciaFacturas(pedimento);
                    plBLL.LiberarMercanciaEmbarques(pedimento);
                }
            }
        }
        /// <summary>
        /// Attaches generated bytes as a PDF under the attachment type whose key is fileType;
        /// nothing happens when CanAttachFile refuses or the data exceeds 2097152 bytes (2 × 1024 ×
        /// 1024), and the caller is not told which.
        /// </summary>
        public void AttachFiles(DocumentGeneralType doc, int idDoc, String fileType, byte[] fileData, String fileName) {
            AttachedFileBLL fileBll = new AttachedFileBLL(getLoginInfo());
            AttachmentTypeBLL typeBLL = new AttachmentTypeBLL(getLoginInfo());
            AttachmentTypeFinder finderTipoAtach = new AttachmentTypeFinder();
            finderTipoAtach.Key = fileType;
            // The type is resolved by key, so each fileType string passed in must exist as an
            // attachment type key.
            AttachmentType attachmentType = typeBLL.SelectAttachmentTypeByKey(finderTipoAtach);

            Boolean permiso = true;
            permiso = fileBll.CanAttachFile(doc, idDoc, attachmentType.IdAttachmentType, fileName);

            if (fileData.Length <= 2097152)//2MB
            {
                if (permiso == true) {
                    fileBll.AttachFile(doc, idDoc, attachmentType, fileData, string.Empty, fileName, "application/pdf");
                }
            }

        }

        /// <summary>
        /// Returns true only when a pedimento matches the number, patente and aduana and the first
        /// match has at least one forma de pago 0 contribution row; no match or no rows gives
        /// false.
        /// </summary>
        public bool ContribucionesXPedimentoSAAIM3(string strAduanaDespacho, string strPatente, string strNumeroPedimento) {
            bool validacion = false;
            LoginInfo login = getLoginInfo();
            IList<ContribucionesXPedimentoSAAIM3> lst = new List<ContribucionesXPedimentoSAAIM3>();
            PedimentoBLL pedimetnosBLL = new PedimentoBLL(login);
            IList<Pedimento> lstMapDetalle = new List<Pedimento>();
            lstMapDetalle = pedimetnosBLL.SelectPedimentoByNumeroPatenteAduana(strNumeroPedimento, strPatente, strAduanaDespacho, null, null, null);
            if (lstMapDetalle.Count > 0) {
                Pedimento pedimetnoDetalle = lstMapDetalle[0];
                lst = pedimetnosBLL.SelectPedimentoFormaDePago0ByIdPrepedimento(pedimetnoDetalle.IdPrepedimento);
                validacion = lst.Count > 0;
            }
            return validacion;
        }

        /// <summary>
        /// Same as AttachFiles but returns the new attachment's GUID, or null when CanAttachFile
        /// refuses or the data exceeds 2097152 bytes.
        /// </summary>
        public Guid? AttachedFiles(DocumentGeneralType doc, int idDoc, String fileType, byte[] fileData, String fileName) {
            AttachedFileBLL fileBll = new AttachedFileBLL(getLoginInfo());
            AttachmentTypeBLL typeBLL = new AttachmentTypeBLL(getLoginInfo());
            AttachmentTypeFinder finderTipoAtach = new AttachmentTypeFinder();
            finderTipoAtach.Key = fileType;
            AttachmentType attachmentType = typeBLL.SelectAttachmentTypeByKey(finderTipoAtach);

            Boolean permiso = true;
            permiso = fileBll.CanAttachFile(doc, idDoc, attachmentType.IdAttachmentType, fileName);

            if (fileData.Length <= 2097152)//2MB
            {
                if (permiso == true) {
                    return (Guid?)fileBll.AttachFile(doc, idDoc, attachmentType, fileData, string.Empty, fileName, "application/pdf");
                }
            }

            return null;
        }

        /// <summary>
        /// Classifies a saved payment file from its first line alone, using the two characters at
        /// 0-1, the two at 5-6 and the line's length as read; an empty file or an unmatched line
        /// gives "Error".
        /// </summary>
        public string GetTypeOfAttachment(string strArchivo) {
            string typeOfAttachment = "Error";
            LoginInfo login = getLoginInfo();
            SettingsBLL configBLL = new SettingsBLL(login);
            string register = null;
            string centralBank = null;
            bool isPECE = configBLL.SelectIsPECEactiveByIdCompany(login.IdCompany);
            using (StreamReader sReader = new StreamReader(strArchivo)) {
                string linea = string.Empty;
                // ?? turns an empty file into an empty line, which keeps the "Error" result.
                linea = sReader.ReadLine() ?? "";
                linea.Trim();
                if (linea != "") {
                    // Any non-empty first line must have at least seven characters for these two
                    // substrings.
                    register = linea.Substring(0, 2);
                    centralBank = linea.Substring(5, 2);
                    // Under PECE, "03" at 5-6 with length 75 is a request and with length 125 or
                    // 78 a response; a line fitting one of the other layouts (10 with 51, 30 with
                    // 67, 40 with 75) is reported as ArchivoPECAenPECE so the caller can refuse
                    // it.
                    if (isPECE) {
                        if (centralBank == "03" && linea.Length == 75) {
                            typeOfAttachment = "ArchivoSolicitud";
                        } else if ((centralBank == "03" && linea.Length == 125) || (centralBank == "03" && linea.Length == 78)) {
                            typeOfAttachment = "ArchivoRespuesta";
                        } else if ((register == "10" && linea.Length == 51) || (register == "30" && linea.Length == 67)|| (register == "40" && linea.Length == 75)) {   // cuando se trata de validaciones como estan en la caja de herramientas se hace el tipo de archivo caja 10 que es pago, Caja de archivo 30 recibos de las transferencias y caja de archivo 40 son validaciones to do lo demás no se validan
                            typeOfAttachment = "ArchivoPECAenPECE";  // Error el archivo que se intenta ingresar es PECA y se esta validando como PECE
                        }
                    } else {
                        // With PECE off the checks are mirrored: 10 with length 51 is a request,
                        // 30 with 67 or 40 with 75 a response, and the PECE lengths with "03"
                        // yield ArchivoPECEenPECA.
                        if (register == "10" && linea.Length == 51) {
                            typeOfAttachment = "ArchivoSolicitud";
                        } else if ((register == "30" && linea.Length == 67) || (register == "40" && linea.Length == 75)) {
                            typeOfAttachment = "ArchivoRespuesta";
                        } else if ((centralBank == "03" && linea.Length == 75) || (centralBank == "03" && linea.Length == 125) || (centralBank == "03" && linea.Length == 78)) {
                            typeOfAttachment = "ArchivoPECEenPECA"; // Error esta intentando ingresar un archivo PECE, cuando solo se permite PECA
                        }
                    }
                }
                sReader.Close();
            }
            return typeOfAttachment;
        }

        /// <summary>
        /// InitializeComponent runs before base.OnInit so any designer wiring is in place before
        /// the base page's init handling.
        /// </summary>
        protected override void OnInit(EventArgs e) {
            //
            // CODEGEN: esta llamada es requerida por el Diseñador de Web Forms ASP.NET.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent() {

        }
    }
}
