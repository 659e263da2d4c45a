/*
 * Runs the web form that creates, edits, signs and browses one origin affidavit for a supplier
 * entity, along with its part detail lines and its history of earlier copies. A record id arrives
 * in the IdAffidavitOrigen query value, and DesplegarDatosAffidavit loads that record into the
 * form. Saving, deleting lines and signing end by redirecting back to this page with the id, so
 * the form reloads from storage. The hidden fields txtIdAffidavitOrigen and txtIdEntidad carry the
 * current affidavit and entity ids between postbacks. Changing a signed record first copies it
 * into history and clears its signature; a copy has IdAffidavitValid set and is shown read-only.
 */
namespace SupplyTrack.Formas
{
    using MELTEMEX.SupplyTrack.Clases;
    using BrimelorD.Logic.DAL;
    using Brimelor.Shared;
    using Brimelor.Shared.Enums;
    using Microsoft.ApplicationBlocks.Data;
    using Obout.Grid;
    using SupplyTrack.BLL;
    using SupplyTrack.DAL;
    using SupplyTrack.Events;
    using SupplyTrack.Exceptions;
    using SupplyTrack.Objects;
    using SupplyTrack.Tools;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Globalization;
    using System.Resources;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    /// <summary>
    /// The page depends on SupplyTrackPage for getLoginInfo. Its grids are addressed by fixed
    /// column indexes, so any reordering of columns in the markup also requires changing the
    /// indexes used in Page_Load, the ItemDataBound handlers and btnEliminarDetalle.
    /// </summary>
    public class AffidavitOrigen : SupplyTrackPage
    {
        protected HtmlHead HeadOriginCertif;
        protected HtmlForm CertificadOrigen;
        protected ScriptManager ScriptManager1;
        protected HtmlGenericControl Encabezado;
        protected HtmlInputHidden txtCatalogo;
        protected HtmlTableCell tdCeldaIzq;
        protected HtmlGenericControl h1TypeOfDocument;
        protected Button btnNuevo;
        protected Button btnBuscar;
        protected HtmlInputButton btnImprimir;
        protected Button btnSendNotification;
        protected HtmlInputButton btnCerrar;
        protected CheckBox chkActivo;
        protected Label lblHistorial;
        protected HtmlInputText txtReferencia;
        protected RequiredFieldValidator reqReferencia;
        protected CheckBox chkVigencia;
        /// <summary>
        /// Id of the affidavit on screen. It is empty for a new affidavit until the first save.
        /// btnAplicar, btnEliminarDetalle and btSign_click_ok treat an empty or non-positive value
        /// as "not saved yet". ConsultaGridDetalle passes the value to int.Parse, so it needs a
        /// number.
        /// </summary>
        protected HtmlInputHidden txtIdAffidavitOrigen;
        protected HtmlInputHidden txtNuevo;
        /// <summary>
        /// Holds "1" or "0", copied from chkVigencia by chkFechasVigencia. Page_Load sends it as
        /// the Vigencia value of the part and invoice lookup window.
        /// </summary>
        protected HtmlInputHidden txtAffidavitVigencia;
        protected HtmlInputHidden txtExportador;
        protected HtmlInputHidden txtEnumAffidavit;
        protected HtmlTableRow trFechas;
        protected Label lblFechaInicial;
        protected TextBox txtFechaIni;
        protected DrameTec.Calendar2.Calendar cldInitialDate;
        protected AjaxControlToolkit.MaskedEditExtender meeInitialDate;
        protected AjaxControlToolkit.MaskedEditValidator mevInitialDate;
        protected RequiredFieldValidator reqFechaIni;
        protected Label lblFechaFinal;
        protected TextBox txtFechaFin;
        protected DrameTec.Calendar2.Calendar cldFinalDate;
        protected AjaxControlToolkit.MaskedEditExtender meeFinalDate;
        protected CustomValidator FinalDateValidator;
        protected AjaxControlToolkit.MaskedEditValidator mevFinalDate;
        protected RequiredFieldValidator reqFechaFin;
        protected HtmlInputText txtEntidad;
        protected Button btnDetalleProveedor;
        protected Button lnkProveedores;
        protected RequiredFieldValidator reqEntidad;
        /// <summary>
        /// Id of the selected entity. DesplegarDatosEntidad writes "-1" here when no entity is
        /// chosen. btnAplicar, checkChanges and ConsultaGridDetalle parse it with int.Parse, so it
        /// must hold a number before any of them runs.
        /// </summary>
        protected HtmlInputHidden txtIdEntidad;
        protected HtmlGenericControl lblSupplierName;
        protected HtmlTextArea txtObserv;
        protected HtmlInputButton btnObserv;
        protected Label lblRazonSocialExportador;
        protected Label lblRFCExportador;
        protected Label lblDomicilioExportador;
        protected Label lblCiudadExportador;
        protected Label lblCPExportador;
        protected Label lblEstadoExportador;
        protected Label lblPaisExportador;
        protected TextBox txtFechaFirma;
        protected Button btnSign;
        protected Label lblImagen;
        protected HtmlInputButton btnImagen;
        protected ValidationSummary valError;
        protected CustomValidator cusError;
        protected Label lblMensajes2;
        protected Button btnAplicar;
        protected Button btnDetalle;
        protected System.Web.UI.WebControls.DataGrid grdCertificadOrigen;
        protected HtmlGenericControl divDetalleAffidavit;
        protected Label lblDetalleAffidavit;
        protected System.Web.UI.WebControls.DataGrid grdDetalleAffidavit;
        protected Button btnNuevoDetalle;
        protected Button btnEliminarDetalle;
        protected Button btnVerTodos;
        protected Button btnCerrarDetalle;
        protected HtmlInputHidden txtDesplegar;
        protected HtmlTable Table1;
        protected HtmlTableRow trExpander;
        protected HtmlGenericControl lblTipoEntidadE;
        protected Label lblExpandableContainer;
        protected HtmlTableRow trGrd;
        protected Grid grdHistory;
        protected CompareValidator compFechaInicial;
        protected CompareValidator comFechas;
        protected CompareValidator compFechaFirma;
        protected HtmlInputButton btnFechaIni;
        protected HtmlInputButton btnFechaFin;
        protected HtmlInputButton btnfechafirma;
        protected HtmlImage imgFechaInicial;
        protected HtmlImage imgFechaFinal;
        protected HtmlTableCell tdCeldaDer;
        /// <summary>
        /// Built anew in each Page_Load from the AppStrings setting. It is null until then, which
        /// is why grdCertificadOrigen_ItemDataBound tests it before use.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;


        /// <summary>
        /// Runs on every request. The culture setup and the event-target dispatch at the end apply
        /// to postbacks as well as to the first load. Only SupplyTrackValidationException is caught
        /// here, so any other exception, such as a FormatException from a non-numeric id, leaves
        /// this method.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // CreateSpecificCulture turns a neutral name such as "es" into a specific culture,
                // which date formatting and parsing need. Later DateTime.Parse calls therefore
                // read dates in the order the session's culture uses.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(
                    (string)Session["culture"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(
                    (string)Session["culture"]);
                LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"],
                        System.Reflection.Assembly.GetExecutingAssembly());
                // The signing date is never typed in by the user. DesplegarDatosAffidavit fills it
                // from the stored SignDate.
                txtFechaFirma.Enabled = false;

                if (!IsPostBack)
                {
                    List<OriginCertificate> source = new List<OriginCertificate>();

                    // Binds an empty list so the history grid renders with no rows until
                    // MuestraHistorialAffidavit fills it.
                    FillOboutGrid(grdHistory, source, Session["Culture"].ToString());
                    // "-1" is the same "no signature" value that IsSigned treats as unsigned.
                    ViewState.Add("UserSignature", "-1");
                    // Runs before any label is set. A user without the viewing role is redirected
                    // away before the rest of the setup is done.
                    Restricciones();
                    btnCerrar.Visible = false;
                    lblExpandableContainer.Text = LocRM.GetString("Historial");
                    divDetalleAffidavit.Visible = false;
                    grdCertificadOrigen.Visible = false;
                    lblFechaInicial.Text = LocRM.GetString("FechaInicial") + ":";
                    lblFechaFinal.Text = LocRM.GetString("FechaFinal") + ":";
                    reqFechaIni.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqFechaIni.ToolTip = LocRM.GetString("reqRequerido1");
                    reqFechaFin.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqFechaFin.ToolTip = LocRM.GetString("reqRequerido1");
                    reqReferencia.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqReferencia.ToolTip = LocRM.GetString("reqRequerido1");
                    FinalDateValidator.ErrorMessage = LocRM.GetString("regIncorrecto");
                    FinalDateValidator.ToolTip = LocRM.GetString("regIncorrecto");
                    btnAplicar.Text = LocRM.GetString("Aplicar");
                    btnDetalle.Text = LocRM.GetString("Detalles");
                    btnNuevoDetalle.Text = LocRM.GetString("Nuevo");
                    btnEliminarDetalle.Text = LocRM.GetString("Eliminar");
                    btnVerTodos.Text = LocRM.GetString("VerTodos");
                    btnCerrarDetalle.Text = LocRM.GetString("Cerrar");
                    btnImprimir.Visible = false;
                    btnSendNotification.Visible = false;
                    btnImagen.Visible = false;
                    lblImagen.Visible = false;
                    lblImagen.Text = LocRM.GetString("Imagen") + ":";

                    // Indexes 0 to 12 must match the column order declared for grdCertificadOrigen
                    // in the page markup. Columns 1, 2 and 5 keep their markup headers.
                    grdCertificadOrigen.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                    grdCertificadOrigen.Columns[3].HeaderText = LocRM.GetString("Tipo");
                    grdCertificadOrigen.Columns[4].HeaderText = LocRM.GetString("Referencia");
                    grdCertificadOrigen.Columns[6].HeaderText = LocRM.GetString("Exportador");
                    grdCertificadOrigen.Columns[7].HeaderText = LocRM.GetString("PaisOperacion");
                    grdCertificadOrigen.Columns[8].HeaderText = LocRM.GetString("Importador");
                    grdCertificadOrigen.Columns[9].HeaderText = LocRM.GetString("PaisImportacion");
                    grdCertificadOrigen.Columns[10].HeaderText = LocRM.GetString("Tratado");
                    grdCertificadOrigen.Columns[11].HeaderText = LocRM.GetString("FechaInicial");
                    grdCertificadOrigen.Columns[12].HeaderText = LocRM.GetString("FechaFinal");

                    grdHistory.Columns[1].HeaderText = LocRM.GetString("FechaInicial");
                    grdHistory.Columns[2].HeaderText = LocRM.GetString("FechaFinal");
                    grdHistory.Columns[3].HeaderText = LocRM.GetString("FechaFirma");
                    grdHistory.Columns[4].HeaderText = LocRM.GetString("FechaHistorial");

                    ViewState.Add("Orden", string.Empty);
                    ViewState.Add("tblCertificadOrigen", null);
                    lblDetalleAffidavit.Text = LocRM.GetString("DetalleAffidavit");
                    // Column 0 holds the detail id. It is hidden from view, yet btnEliminarDetalle
                    // still reads it through Cells[0].Text to know which lines to delete.
                    grdDetalleAffidavit.Columns[0].Visible = false;

                    grdDetalleAffidavit.Columns[1].HeaderText = LocRM.GetString("PartePlanta");
                    grdDetalleAffidavit.Columns[2].HeaderText = LocRM.GetString("ParteProv");
                    grdDetalleAffidavit.Columns[3].HeaderText = LocRM.GetString("Descripcion");
                    grdDetalleAffidavit.Columns[4].HeaderText = Resources.SupplyTrack.DescriptionEng;
                    grdDetalleAffidavit.Columns[5].HeaderText = Resources.SupplyTrack.HTSOrigin;
                    grdDetalleAffidavit.Columns[6].HeaderText = Resources.SupplyTrack.HTSDestiny;
                    grdDetalleAffidavit.Columns[7].HeaderText = LocRM.GetString("PaisOrigen");
                    grdDetalleAffidavit.Columns[8].HeaderText = LocRM.GetString("OtrosPaisesOrigen");

                    ViewState.Add("OrdenDetalle", string.Empty);
                    ViewState.Add("tblDetalleAffidavit", null);
                    string connection = ApplicationSettings.ConnectionString;
                    string cultura = Session["culture"].ToString();
                    // Sets the date row and the date validators from the initial state of
                    // chkVigencia before any record is loaded.
                    chkFechasVigencia();

                    if (Request.QueryString["CtlRetorno"] != null)
                    {
                    }
                    if (Request.QueryString["Referencia"] != null)
                    {
                    }

                    btnCerrar.Attributes.Add("onclick", "window.close();");

                    // A record loaded here fills every field and also sets which controls are
                    // locked.
                    if (Request.QueryString["IdAffidavitOrigen"] != null)
                    {
                        DesplegarDatosAffidavit(int.Parse(Request.QueryString["IdAffidavitOrigen"]));
                    }

                    // Runs after the record load. For a session of type "P", the entity shown is
                    // replaced by the user's own entity, even when the loaded record named another
                    // one.
                    checkSupplierProfile();
                    // Stores the enum name as text, for client script to read.
                    txtEnumAffidavit.Value = DocumentGeneralType.Affidavit.ToString();
                }
                // __EVENTTARGET is posted by __doPostBack. A non-empty argument reloads the page
                // for that id through a redirect. An empty argument only rebinds the detail grid
                // for the current hidden ids.
                if (Request.Params[postEventSourceID] == "CargarDetalleAffidavit")
                {
                    if (Request.Params[postEventArgumentID] != "")
                    {
                        ViewState["IdOriginCertificate"] = Request.Params[postEventArgumentID];
                        Response.Redirect("AffidavitOrigen.aspx?IdAffidavitOrigen=" + Request.Params[postEventArgumentID]);
                    }

                    ConsultaGridDetalle();
                }

                string connectionString = ApplicationSettings.ConnectionString;
                switch (Request.Params[postEventSourceID])
                {
                    // Opens the part or invoice lookup window. It does so only when the user has
                    // role 1241, the record exists and the record is not a history copy
                    // (IdAffidavitValid empty). The value typed in the grid's last row is carried
                    // into the window's query string.
                    case "ShowPartsXPart":

                        AffidavitOriginBLL affidavitOriginBLL = new AffidavitOriginBLL(getLoginInfo());
                        AffidavitOrigin affidavitOrigin = new AffidavitOrigin();
                        affidavitOrigin = affidavitOriginBLL.Select(int.Parse(txtIdAffidavitOrigen.Value));
                        if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1241")
                            && affidavitOrigin != null && !affidavitOrigin.IdAffidavitValid.HasValue)
                        {
                            string strOpcVtn = "'width=900,height=300,top=250,left=50,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes'";

                            string idSupplier = string.Empty;
                            string valOp1 = string.Empty;
                            string valOp2 = string.Empty;
                            string valOp3 = string.Empty;

                            idSupplier = txtIdEntidad.Value;
                            // The last control in the grid's inner table is its final row.
                            // FindControl is used there to read the txtNumParte or txtFactura box
                            // for the "Part" or "Invoice" argument.
                            int rowCount = grdDetalleAffidavit.Controls[0].Controls.Count;
                            DataGridItem dgitem = (DataGridItem)grdDetalleAffidavit.Controls[0].Controls[rowCount - 1];

                            if (Request.Params[postEventArgumentID] != null)
                            {
                                if (Request.Params[postEventArgumentID] == "Part")
                                {
                                    valOp1 = ((TextBox)dgitem.FindControl("txtNumParte")).Text;
                                }
                                else if (Request.Params[postEventArgumentID] == "Invoice")
                                {
                                    valOp2 = ((TextBox)dgitem.FindControl("txtFactura")).Text;
                                }
                            }

                            // Only one of Parte and Factura gets a value, matching the event
                            // argument. The other stays empty. For example, "Part" with a box
                            // reading "ABC" gives Parte=ABC&Factura= in the window's URL.
                            string strScript = "window.open('" + ConfigurationSettings.AppSettings["DirSitio"].ToString() + "/formas/ConsultaPorParteFacturasAffidavit.aspx?IdExportador=" + idSupplier + "&Vigencia=" + txtAffidavitVigencia.Value + "&IdAffidavit=" + txtIdAffidavitOrigen.Value + "&Parte=" + valOp1 + "&Factura=" + valOp2 + "','buscapartes'," + strOpcVtn + ");";
                            ScriptManager.RegisterStartupScript(this, this.GetType(), "ValidateSN", strScript, true);
                        }
                        break;
                }

                // The name matches the Funcion value that lnkProveedores_Click passes to the
                // entity search window. The argument is the chosen entity id, which
                // ConsultarDatosEntidad then loads into the form.
                if (Request.Params[postEventSourceID] == "ConsultarEntidad1")
                {
                    txtIdEntidad.Value = Request.Params[postEventArgumentID].ToString();
                    this.ConsultarDatosEntidad();
                }
            }
            catch (SupplyTrackValidationException valEx)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = valEx.Message;
            }
        }

        /// <summary>
        /// checkSupplierProfile: verifica a que campos del formulario debe asignarle el RFC del perfil del usuario (Session)
        /// </summary>
        private void checkSupplierProfile()
        {
            // Session IdEntidad must hold an integer, or int.Parse throws, even for sessions whose
            // Tipo is not "P".
            int idSupplier = int.Parse(Session["IdEntidad"].ToString());

            // For a "P" session, the entity is fixed to the user's own. Both entity pickers are
            // disabled so it cannot be changed.
            if (Session["Tipo"].ToString() == "P")
            {
                txtIdEntidad.Value = idSupplier.ToString();
                this.ConsultarDatosEntidad();

                btnDetalleProveedor.Enabled = false;
                lnkProveedores.Enabled = false;
            }
        }

        /// <summary>
        /// Passing false locks the editable fields and shows the history label. Passing true
        /// unlocks them, but re-enables save and line delete only for role 1241. This keeps the
        /// same rule that Restricciones applies on the first load.
        /// </summary>
        private void DisableAll(bool enabled)
        {
            if (!enabled)
            {
                lblHistorial.Visible = true;

                cldFinalDate.Enabled = false;
                cldInitialDate.Enabled = false;
                txtObserv.Disabled = true;
                txtFechaFin.Enabled = false;
                txtFechaIni.Enabled = false;
                txtReferencia.Disabled = true;
                chkActivo.Enabled = false;
                chkVigencia.Enabled = false;
                btnAplicar.Enabled = false;
                btnEliminarDetalle.Enabled = false;
                btnObserv.Disabled = true;
                btnDetalleProveedor.Enabled = false;
                lnkProveedores.Enabled = false;
            }
            else
            {
                lblHistorial.Visible = false;

                cldFinalDate.Enabled = true;
                cldInitialDate.Enabled = true;
                txtObserv.Disabled = false;
                txtFechaFin.Enabled = true;
                txtFechaIni.Enabled = true;
                txtReferencia.Disabled = false;
                chkActivo.Enabled = true;
                chkVigencia.Enabled = true;
                if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1241"))
                {
                    btnAplicar.Enabled = true;
                    btnEliminarDetalle.Enabled = true;
                }
                btnObserv.Disabled = false;
                btnDetalleProveedor.Enabled = true;
                lnkProveedores.Enabled = true;
            }
        }

        /// <summary>
        /// Reads IdAffidavitOrigin from the first selected history record and reloads the page for
        /// that id. This works both for the live record and for a history copy.
        /// </summary>
        protected void grdHistory_Select(object sender, GridRecordEventArgs e)
        {
            try
            {
                Hashtable ht = (Hashtable)e.RecordsCollection[0];
                int idAffidavitOrigin = int.Parse(ht["IdAffidavitOrigin"].ToString());

                Response.Redirect(@"AffidavitOrigen.aspx?IdAffidavitOrigen=" + idAffidavitOrigin.ToString());

            }
            catch (SupplyTrackValidationException x)
            {
                throw x;
            }
        }

        /// <summary>
        /// The grid language is the first two letters of the culture, so "es-MX" becomes "es". A
        /// culture string shorter than two characters makes Substring throw. The style and
        /// localization folders are relative to the page's own folder.
        /// </summary>
        public static void FillOboutGrid(Grid grid, object source, string culture)
        {
            grid.AutoGenerateColumns = false;
            grid.FolderLocalization = @"../Web/Resources/GridStyle/Localization";
            grid.FolderStyle = @"../Web/Resources/GridStyle";
            grid.Language = culture.Substring(0, 2);
            grid.DataSource = source;
            grid.DataBind();
        }

        /// <summary>
        /// Treats the record as signed when column 26 of the first result row is neither empty nor
        /// "-1". In that case the value is kept in ViewState UserSignature. Any exception, for
        /// example when the query returns no rows, reads as unsigned.
        /// </summary>
        private bool IsSigned()
        {
            DataTable tblResultado = ConsultarCertificadOrigen();
            string strFirma = string.Empty;

            try
            {
                strFirma = tblResultado.Rows[0].ItemArray[26].ToString();

                if (strFirma == string.Empty || strFirma == "-1")
                {
                    return false;
                }
                else
                {
                    ViewState["UserSignature"] = strFirma;
                    return true;
                }
            }
            catch
            {
                strFirma = string.Empty;
                return false;
            }
        }

        protected void btnNuevo_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Starts a blank form by reloading the page with the newDocumentType query value.
                Response.Redirect(@"AffidavitOrigen.aspx?newDocumentType=aff");
                btnDetalle.Visible = false;
                divDetalleAffidavit.Visible = false;
                grdCertificadOrigen.Visible = false;
                lblMensajes2.Text = string.Empty;
                txtIdAffidavitOrigen.Value = string.Empty;
                chkFechasVigencia();
                btnSign.Visible = false;


                txtIdAffidavitOrigen.Value = string.Empty;

                LimpiarCampos();
                SeleccionaExportacion();

                btnDetalle.Visible = false;
                grdCertificadOrigen.Visible = false;
                lblMensajes2.Text = string.Empty;

                btnImprimir.Visible = false;
                btnImagen.Visible = false;
                lblImagen.Visible = false;
            }
            catch (SupplyTrackValidationException valEx)
            {
                cusError.ErrorMessage = valEx.Message;
                cusError.IsValid = false;
            }
        }

        protected void btnBuscar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The true argument ends the response right after the redirect is issued.
                Response.Redirect("ConsultarAffidavitOrigen.aspx", true);
            }
            catch (SupplyTrackValidationException valEx)
            {
                cusError.ErrorMessage = valEx.Message;
                cusError.IsValid = false;
            }

        }

        /// <summary>
        /// Takes a history snapshot of a record in this order: copy the header (which returns the
        /// copy's id), copy its detail lines under that id, repoint the history links through
        /// UpdatePtrsHistoryAffidavit, then clear the live record's signature. The snapshot must be
        /// taken before the record is changed, because it copies what is stored at that moment.
        /// </summary>
        private void createHistoryAffidavit(int idAffidavitOrigen)
        {
            LoginInfo oLoginInfo = new LoginInfo();
            AffidavitOriginBLL affidavitOriginBLL = new AffidavitOriginBLL(oLoginInfo);
            AffidavitOrigin affidavitOrigin = new AffidavitOrigin();
            AffidavitOriginFinder affidavitOriginFinder = new AffidavitOriginFinder();

            int idAffidavitOriginBackup = int.MinValue;

            affidavitOrigin = affidavitOriginBLL.Select(idAffidavitOrigen);
            idAffidavitOriginBackup = affidavitOriginBLL.InsertAffidavitOriginBackup(affidavitOrigin);




            //Incializamos el AffidavitOriginFinder con el Id anterior del Affidavit para poder hacer la copia de los Details y ya teniendo el nuevo Id Affidavit Origen
            affidavitOriginFinder = new AffidavitOriginFinder();
            affidavitOriginFinder.IdAffidavitOrigin = idAffidavitOrigen;
            // IdAffidavitOriginLog names the copy that will receive the detail lines.
            // IdAffidavitOrigin names the record whose lines are copied.
            affidavitOriginFinder.IdAffidavitOriginLog = idAffidavitOriginBackup;
            affidavitOriginBLL.InsertAffidavitOriginDetailsBackup(affidavitOriginFinder);

            affidavitOriginFinder = new AffidavitOriginFinder();
            // In this finder, IdAffidavitOriginNew is the live id and IdAffidavitOrigin is the
            // copy's id, the reverse of how the previous finder uses IdAffidavitOrigin.
            affidavitOriginFinder.IdAffidavitOriginNew = idAffidavitOrigen;
            affidavitOriginFinder.IdAffidavitOrigin = idAffidavitOriginBackup;
            affidavitOriginBLL.UpdatePtrsHistoryAffidavit(affidavitOriginFinder);


            affidavitOrigin = new AffidavitOrigin();
            affidavitOrigin.IdAffidavitOrigin = idAffidavitOrigen;
            // An empty LoginSignature leaves the live record unsigned after the snapshot, so it
            // has to be signed again.
            affidavitOrigin.LoginSignature = string.Empty;
            affidavitOriginBLL.UpdateAffidavitOriginSignature(affidavitOrigin);
        }

        /// <summary>
        /// Saves the form. A positive hidden id means update; anything else means insert. StartDate
        /// and EndDate are set only when chkVigencia is checked, and are parsed with the session
        /// culture.
        /// </summary>
        protected void btnAplicar_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!Page.IsValid) return; // the required reference and dates are checked on the server too
                LoginInfo oLoginInfo = new LoginInfo();
                AffidavitOriginBLL affidavitOriginBLL = new AffidavitOriginBLL(oLoginInfo);
                AffidavitOrigin affidavitOrigin = new AffidavitOrigin();
                AffidavitOrigin newAffidavitOrigin = new AffidavitOrigin();
                AffidavitOriginFinder affidavitOriginFinder = new AffidavitOriginFinder();
                int idAffidavitOrigen = int.MinValue;

                newAffidavitOrigin.Reference = txtReferencia.Value;
                newAffidavitOrigin.Active = chkActivo.Checked;
                newAffidavitOrigin.Validity = chkVigencia.Checked;
                if (chkVigencia.Checked)
                {
                    newAffidavitOrigin.StartDate = DateTime.Parse(txtFechaIni.Text);
                    newAffidavitOrigin.EndDate = DateTime.Parse(txtFechaFin.Text);
                }
                newAffidavitOrigin.CreationDate = DateTime.Today;
                newAffidavitOrigin.IdCompany = int.Parse(Session["IdCompania"].ToString());
                newAffidavitOrigin.IdOriginEntity = int.Parse(txtIdEntidad.Value);
                newAffidavitOrigin.Notes = txtObserv.Value;

                // TryParse plus the positive test sends an empty, non-numeric, zero or negative id
                // to the insert branch.
                if (int.TryParse(txtIdAffidavitOrigen.Value, out idAffidavitOrigen) && idAffidavitOrigen > 0)
                {
                    affidavitOrigin = affidavitOriginBLL.Select(idAffidavitOrigen);
                    // When nothing differs from the stored record, no snapshot or update happens
                    // and the user gets an alert. The grid refresh at the end still runs for the
                    // existing id.
                    if (checkChanges(idAffidavitOrigen))
                    {
                        // A signed record is copied to history before it is overwritten, so the
                        // signed version survives the change.
                        if (affidavitOrigin.LoginSignature != null)
                        {
                            createHistoryAffidavit(idAffidavitOrigen);
                        }

                        newAffidavitOrigin.IdAffidavitOrigin = idAffidavitOrigen;
                        affidavitOriginBLL.Update(newAffidavitOrigin);

                        // The page only gives the event object the id inside a using block, which
                        // disposes it at the end of the block.
                        using (AffidavitOrigenModified events = new AffidavitOrigenModified())
                        {
                            events.IdAffidavitOrigen = idAffidavitOrigen;
                        }

                        // After an update the page reloads for the same id. The redirect ends the
                        // response, so the refresh below runs only for inserts or for the "no
                        // changes" case.
                        Response.Redirect("AffidavitOrigen.aspx?IdAffidavitOrigen=" + idAffidavitOrigen.ToString());
                    }
                    else
                    {
                        string strMensaje = "alert('" + LocRM.GetString("NoChangesToApply") + "');";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "Warning", strMensaje, true);
                    }
                }
                else
                {
                    // After an insert there is no redirect. Instead the code below puts the new id
                    // into the hidden field and binds the detail grid for it.
                    idAffidavitOrigen = affidavitOriginBLL.Insert(newAffidavitOrigin);
                    using (AffidavitOrigenCreated events = new AffidavitOrigenCreated())
                    {
                        events.IdAffidavitOrigen = idAffidavitOrigen;
                    }
                }

                if (idAffidavitOrigen > 0)
                {
                    txtIdAffidavitOrigen.Value = idAffidavitOrigen.ToString();
                    ConsultaGridDetalle();
                }
            }
            catch (SupplyTrackValidationException valEx)
            {
                cusError.ErrorMessage = valEx.Message;
                cusError.IsValid = false;
            }
        }

        protected void chkVigencia_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                chkFechasVigencia();
            }
            catch (SupplyTrackValidationException valEx)
            {
                cusError.ErrorMessage = valEx.Message;
                cusError.IsValid = false;
            }
        }

        /// <summary>
        /// Changing the country clears the displayed entity, because DesplegarDatosEntidad with -1
        /// empties its fields.
        /// </summary>
        protected void cmbPaisOperacion_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                DesplegarDatosEntidad(-1);
            }
            catch (SupplyTrackValidationException valEx)
            {
                cusError.ErrorMessage = valEx.Message;
                cusError.IsValid = false;
            }
        }

        protected void cmbPaisImportacion_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                DesplegarDatosEntidad(-1);
            }
            catch (SupplyTrackValidationException valEx)
            {
                cusError.ErrorMessage = valEx.Message;
                cusError.IsValid = false;
            }
        }

        protected void cmbExportador_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
            }
            catch (SupplyTrackValidationException valEx)
            {
                cusError.ErrorMessage = valEx.Message;
                cusError.IsValid = false;
            }
        }

        protected void btnDetalle_Click(object sender, System.EventArgs e)
        {
            try
            {
            }
            catch (SupplyTrackValidationException valEx)
            {
                cusError.ErrorMessage = valEx.Message;
                cusError.IsValid = false;
            }
        }

        /// <summary>
        /// Fills each detail row with its primary origin country and percentage, binds the nested
        /// grid of other origin countries, and colours the origin HTS cell red when the HTS codes
        /// disagree. A row with no primary country returns early, so its nested grid and colouring
        /// are skipped.
        /// </summary>
        private void grdDetalleAffidavit_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                // The single | evaluates both comparisons. On bool operands it gives the same
                // result as ||.
                if (
                        e.Item.ItemType == ListItemType.AlternatingItem |
                        e.Item.ItemType == ListItemType.Item
                   )
                {
                    LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();

                    AffidavitOriginDetail affidavitOriginDetail = (AffidavitOriginDetail)e.Item.DataItem;
                    OriginXAffidavitDetail OriginXAffidavitDetail = new OriginXAffidavitDetail();
                    OriginXAffidavitDetailBLL OriginXAffidavitDetailBLL = new OriginXAffidavitDetailBLL(oLoginInfo);
                    IList<OriginXAffidavitDetail> Lst = new List<OriginXAffidavitDetail>();
                    OriginXAffidavitDetail oOriginXAffidavitDetail = new OriginXAffidavitDetail();

                    OriginXAffidavitDetail.Primary = true;
                    OriginXAffidavitDetail.IdAffidavitOriginDetail = affidavitOriginDetail.IdAffidavitOriginDetail;
                    Lst = OriginXAffidavitDetailBLL.Select(OriginXAffidavitDetail);

                    // Only the first primary record is shown, even if the query returns more than
                    // one.
                    if (Lst.Count > 0) oOriginXAffidavitDetail = Lst[0]; else return;

                    Label lblPaisPrimario = (Label)e.Item.FindControl("lblOriginCountryPrimary");
                    Label lblPorcPrimario = (Label)e.Item.FindControl("lblPercentageOriginCountryPrimary");

                    lblPaisPrimario.Text = oOriginXAffidavitDetail.CountryOrigin;
                    lblPorcPrimario.Text = oOriginXAffidavitDetail.PercentageString;

                    OriginXAffidavitDetail = new OriginXAffidavitDetail();
                    OriginXAffidavitDetail.IdAffidavitOriginDetail = affidavitOriginDetail.IdAffidavitOriginDetail;
                    OriginXAffidavitDetail.Primary = false;
                    Lst = OriginXAffidavitDetailBLL.Select(OriginXAffidavitDetail);

                    DataGrid grdLstOtrosPaises = e.Item.FindControl("grdLstOtrosPaises") as DataGrid;
                    grdLstOtrosPaises.GridLines = GridLines.None;
                    grdLstOtrosPaises.DataSource = Lst;
                    grdLstOtrosPaises.DataBind();

                    // Codes shorter than six characters are flagged when the whole strings differ.
                    // Codes of six or more are flagged when their first six characters differ. For
                    // example, "847130" against "847130900" is not flagged, while "8471" against
                    // "847130" is flagged.
                    if (
                        ((affidavitOriginDetail.HTSDestiny.Length < 6 || affidavitOriginDetail.HTSOrigin.Length < 6) &&
                        affidavitOriginDetail.HTSOrigin != affidavitOriginDetail.HTSDestiny) ||
                        (affidavitOriginDetail.HTSDestiny.Length >= 6 && affidavitOriginDetail.HTSOrigin.Length >= 6 &&
                        affidavitOriginDetail.HTSDestiny.Substring(0, 6) != affidavitOriginDetail.HTSOrigin.Substring(0, 6)))
                    {
                        // Cell 5 is the HTSOrigin column, matching the header set in Page_Load.
                        e.Item.Cells[5].Style.Add(HtmlTextWriterStyle.Color, "RED");
                    }
                }
            }
            catch (SupplyTrackValidationException valEx)
            {
                cusError.ErrorMessage = valEx.Message;
                cusError.IsValid = false;
            }
        }

        protected void btnCerrarDetalle_Click(object sender, System.EventArgs e)
        {
            try
            {
                lblMensajes2.Text = string.Empty;
                lblMensajes2.Visible = true;
                lblDetalleAffidavit.Text = LocRM.GetString("DetalleCertificadOrigen");
            }
            catch (SupplyTrackValidationException valEx)
            {
                cusError.ErrorMessage = valEx.Message;
                cusError.IsValid = false;
            }
        }

        private void chkVigencia_ServerChange(object sender, System.EventArgs e)
        {
            try
            {
                chkFechasVigencia();
            }
            catch (SupplyTrackValidationException valEx)
            {
                cusError.ErrorMessage = valEx.Message;
                cusError.IsValid = false;
            }
        }

        /// <summary>
        /// Deletes the checked detail lines for good. If none are checked, nothing happens. Ids
        /// come from the hidden column 0. A signed record is snapshotted to history before the
        /// first deletion, so the signed set of lines is kept.
        /// </summary>
        protected void btnEliminarDetalle_Click(object sender, System.EventArgs e)
        {
            try
            {
                IList<int> lstAffidavitDetail = new List<int>();
                LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
                AffidavitOriginDetailBLL affidavitOriginDetailBLL = new AffidavitOriginDetailBLL(oLoginInfo);
                int idAffidavitOrigen = int.MinValue;
                AffidavitOriginBLL affidavitOriginBLL = new AffidavitOriginBLL(oLoginInfo);
                AffidavitOrigin affidavitOrigin = new AffidavitOrigin();

                foreach (DataGridItem dataGridItem in grdDetalleAffidavit.Items)
                {
                    if (((CheckBox)dataGridItem.FindControl("chkEliminar")).Checked)
                    {
                        lstAffidavitDetail.Add(int.Parse(dataGridItem.Cells[0].Text));
                    }
                }

                if (lstAffidavitDetail.Count > 0)
                {
                    if (int.TryParse(txtIdAffidavitOrigen.Value, out idAffidavitOrigen) && idAffidavitOrigen > 0)
                    {
                        affidavitOrigin = affidavitOriginBLL.Select(idAffidavitOrigen);
                        if (affidavitOrigin.LoginSignature != null)
                        {
                            createHistoryAffidavit(idAffidavitOrigen);
                        }
                    }

                    foreach (int idAffidavitOriginDetail in lstAffidavitDetail)
                        affidavitOriginDetailBLL.PhysicalDelete(idAffidavitOriginDetail);

                    // Reloading for the same id rebuilds the grid without the deleted lines and
                    // shows the snapshot in the history grid.
                    Response.Redirect("AffidavitOrigen.aspx?IdAffidavitOrigen=" + txtIdAffidavitOrigen.Value);
                }
            }
            catch (SupplyTrackValidationException valEx)
            {
                cusError.ErrorMessage = valEx.Message;
                cusError.IsValid = false;
            }
        }

        private void grdCertificadOrigen_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                // Includes SelectedItem so that the selected row's link is also relabelled.
                if (e.Item.ItemType == ListItemType.Item |
                     e.Item.ItemType == ListItemType.AlternatingItem |
                        e.Item.ItemType == ListItemType.SelectedItem)
                {
                    // Skipped when LocRM has not been created yet, so a bind that runs before
                    // Page_Load does not fail.
                    if (LocRM != null)
                        ((LinkButton)e.Item.Cells[0].Controls[0]).Text = LocRM.GetString("Seleccionar");
                }

            }
            catch (SupplyTrackValidationException valEx)
            {
                cusError.ErrorMessage = valEx.Message;
                cusError.IsValid = false;
            }
        }

        protected void btnSendNotification_Click(object sender, System.EventArgs e)
        {
            try
            {
            }
            catch (SupplyTrackValidationException valEx)
            {
                cusError.ErrorMessage = valEx.Message;
                cusError.IsValid = false;
            }
        }

        private void grdProductores_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                if (e.Item.ItemType == ListItemType.Item | e.Item.ItemType == ListItemType.AlternatingItem)
                {
                    // A row whose second cell is "Encabezado" is drawn as a group heading. The
                    // first cell is hidden and the third spans three columns, bold and
                    // left-aligned.
                    if (e.Item.Cells[1].Text == "Encabezado")
                    {
                        e.Item.Cells[0].Visible = false;
                        e.Item.Cells[2].Attributes.Add("align", "Left");
                        e.Item.Cells[2].Font.Bold = true;
                        e.Item.Cells[2].ColumnSpan = 3;
                    }
                }
            }
            catch (SupplyTrackValidationException valEx)
            {
                cusError.ErrorMessage = valEx.Message;
                cusError.IsValid = false;
            }
        }

        protected void btnProductores_ServerClick(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Binds the table first and then appends the "(---)" item with value "-1". DataBind
        /// replaces the list items, so an item added before binding would be lost.
        /// </summary>
        private void LlenarCombo(DropDownList Combo, DataTable tblTabla,
            string strTexto, string strValor, bool AgregarItem)
        {
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;

            Combo.DataSource = tblTabla;
            Combo.DataBind();

            if (AgregarItem)
            {
                Combo.Items.Add("(---)");
                Combo.Items[Combo.Items.Count - 1].Value = "-1";
                Combo.SelectedValue = "-1";
            }
        }

        private void LlenarCombo(HtmlSelect Combo, DataTable tblTabla, string strTexto, string strValor, bool AgregarItem)
        {
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;

            Combo.DataSource = tblTabla;
            Combo.DataBind();

            if (AgregarItem)
            {
                Combo.Items.Add("(---)");
                Combo.Items[Combo.Items.Count - 1].Value = "-1";
                Combo.Value = "-1";
            }
        }

        /// <summary>
        /// Resets the form to a blank, active affidavit. The call to DesplegarDatosEntidad with -1
        /// also sets the hidden entity id to "-1".
        /// </summary>
        private void LimpiarCampos()
        {
            txtFechaIni.Text = string.Empty;
            txtFechaFin.Text = string.Empty;

            txtReferencia.Value = string.Empty;

            txtIdAffidavitOrigen.Value = string.Empty;

            txtObserv.Value = string.Empty;
            txtObserv.Value = string.Empty;

            DesplegarDatosEntidad(-1);

            chkActivo.Checked = true;

            DataTable tblTrasportista = new DataTable();
            tblTrasportista.Columns.Add("IdEntidad");
            tblTrasportista.Columns.Add("Pais");
            tblTrasportista.Columns.Add("RazonSocial");
            tblTrasportista.Columns.Add("Seleccionado");
        }

        /// <summary>
        /// Queries the certificates with the form's reference and dates, formatted with the
        /// DateFormat resource. It caches that table in ViewState and returns it. As a side step it
        /// rebinds the history grid with the company's certificate dates; when ViewState holds
        /// IdOriginCertificate, the record named in the IdAffidavitOrigen query value is put first.
        /// </summary>
        private DataTable ConsultarCertificadOrigen()
        {
            int idCompania = Convert.ToInt32(Session["IdCompania"]);
            int idIncoterm = int.MinValue;
            int idOperationPais = int.MinValue;
            int idSupplier = int.MinValue;
            int idSupplierPlant = int.MinValue;

            int idPais = int.MinValue;
            int idTreaty = int.MinValue;
            string strConexion = ApplicationSettings.ConnectionString;
            string strPlantas = "";
            string strNumeroReferencia = txtReferencia.Value;
            string strFechaIni = string.Empty;
            // An empty date box becomes an empty filter string. A non-empty box must hold a date
            // Convert.ToDateTime can read, or it throws.
            if (txtFechaIni.Text != string.Empty) strFechaIni = Convert.ToDateTime(txtFechaIni.Text).ToString(Resources.SupplyTrack.DateFormat);
            string strFechaFin = string.Empty;
            if (txtFechaFin.Text != string.Empty) strFechaFin = Convert.ToDateTime(txtFechaFin.Text).ToString(Resources.SupplyTrack.DateFormat);
            string strFechaFirma = string.Empty;
            if (txtFechaFirma.Text != string.Empty) strFechaFirma = Convert.ToDateTime(txtFechaFirma.Text).ToString(Resources.SupplyTrack.DateFormat);
            string strCultura = Session["culture"].ToString();
            bool blnVigencia = chkVigencia.Checked;
            bool blnActivo = chkActivo.Checked;

            DataTable tblResultado = clsCertificadOrigen.Consultar(strConexion, idCompania, idSupplierPlant, strPlantas, strFechaIni, strFechaFin, strNumeroReferencia, idIncoterm, idOperationPais, idPais, strCultura, true, idTreaty).Tables[0];
            ViewState["tblCertificadOrigen"] = tblResultado;

            IList<OriginCertificate> originCertificateList = new List<OriginCertificate>();
            OriginCertificate originCertificate = new OriginCertificate();
            LoginInfo oLoginInfo = new LoginInfo();

            try
            {
            }
            catch
            {
            }
            originCertificate.IdCompania = int.Parse(Session["IdCompania"].ToString());
            OriginCertificateBLL originCertificateBLL = new OriginCertificateBLL(oLoginInfo);
            originCertificateList = originCertificateBLL.SelectOriginCertificateDates(originCertificate);
            List<OriginCertificate> orDoc = new List<OriginCertificate>();

            foreach (OriginCertificate objOrCer in originCertificateList)
            {
                orDoc.Add(objOrCer);
            }

            if (ViewState["IdOriginCertificate"] != null)
            {
                OriginCertificate certificadOrigen = new OriginCertificate();
                OriginCertificateBLL bancoBLL = new OriginCertificateBLL(oLoginInfo);
                certificadOrigen = bancoBLL.Select(int.Parse(Request.QueryString["IdAffidavitOrigen"].ToString()));
                orDoc.Insert(0, certificadOrigen);
            }

            FillOboutGrid(grdHistory, orDoc, Session["Culture"].ToString());

            return tblResultado;
        }

        /// <summary>
        /// Resets the result grid to page 0 with no selection before rebinding.
        /// </summary>
        private void Buscar()
        {
            grdCertificadOrigen.CurrentPageIndex = 0;
            grdCertificadOrigen.SelectedIndex = -1;

            DataTable tblResultado = ConsultarCertificadOrigen();

            if (tblResultado.Rows.Count > 0)
            {
                // More than 150 rows hides the grid and asks for a narrower search. For example,
                // 151 rows shows the message only, while 150 rows are bound.
                if (tblResultado.Rows.Count > 150)
                {
                    grdCertificadOrigen.Visible = false;
                    lblMensajes2.Text = LocRM.GetString("AfinarBusqueda");
                    return;
                }
                else
                {
                    lblMensajes2.Text = LocRM.GetString("RegistrosEncontrados") + ": " + tblResultado.Rows.Count.ToString();
                    grdCertificadOrigen.Visible = true;
                    grdCertificadOrigen.DataSource = tblResultado;
                    grdCertificadOrigen.DataBind();
                }
            }
            else
            {
                grdCertificadOrigen.Visible = false;
                lblMensajes2.Text = LocRM.GetString("BusquedaNula");
            }

            btnDetalle.Visible = false;
            btnImprimir.Visible = false;
        }

        /// <summary>
        /// Selects the first item whose value matches. If none matches, the current selection stays
        /// unchanged.
        /// </summary>
        public void BuscarEnCombo(DropDownList Combo, string Valor)
        {
            for (int I = 0; I <= Combo.Items.Count - 1; I++)
            {
                if (Combo.Items[I].Value == Valor)
                {
                    Combo.SelectedIndex = I;
                    return;
                }
            }
        }

        public void BuscarEnCombo(HtmlSelect Combo, string Valor)
        {
            for (int I = 0; I <= Combo.Items.Count - 1; I++)
            {
                if (Combo.Items[I].Value == Valor)
                {
                    Combo.SelectedIndex = I;
                    return;
                }
            }
        }

        /// <summary>
        /// First falls back to the "-1" item, so a text that matches nothing ends on "(---)". The
        /// list must hold a "-1" item, as LlenarCombo adds when AgregarItem is true, or be empty.
        /// </summary>
        public void BuscarEnComboXTexto(DropDownList Combo, string Texto)
        {
            Combo.SelectedValue = "-1";
            for (int I = 0; I <= Combo.Items.Count - 1; I++)
            {
                if (Combo.Items[I].Text == Texto)
                {
                    Combo.SelectedIndex = I;
                    return;
                }
            }
        }

        /// <summary>
        /// Showing the dates also enables their required validators. Unchecking hides the row and
        /// disables the validators, so btnAplicar's Page.IsValid does not fail on empty date boxes.
        /// </summary>
        private void chkFechasVigencia()
        {
            trFechas.Visible = chkVigencia.Checked;
            txtAffidavitVigencia.Value = chkVigencia.Checked ? "1" : "0";
            reqFechaIni.Enabled = chkVigencia.Checked;
            reqFechaFin.Enabled = chkVigencia.Checked;
        }

        /// <summary>
        /// Looks up the company's own entity and then the catalog for its country. An entity id
        /// from a non-empty PC query value takes precedence. Without PC, a session of type "L" uses
        /// its own entity id. When an id is found, the catalog and entity data are queried again
        /// for that entity's country.
        /// </summary>
        private void SeleccionaExportacion()
        {
            DataTable tblCatalogo = new DataTable();

            string strConexion = ApplicationSettings.ConnectionString;
            tblCatalogo = clsEntidad.ConsultarDatosEntidad(strConexion, "C", Convert.ToInt32(Session["IdCompania"].ToString()), Convert.ToInt32(Session["IdCompania"].ToString())).Tables[0];
            tblCatalogo = clsCatalogos.ConsultaCatalogo(strConexion, Convert.ToInt32(tblCatalogo.Rows[0]["IdPais"]), 1, true, Session["culture"].ToString()).Tables[0];

            int intIdEntidad = int.MinValue;
            if (Request.QueryString["PC"] != null)
            {
                if (!Request.QueryString["PC"].ToString().Equals(string.Empty)) intIdEntidad = int.Parse(Request.QueryString["PC"]);
            }
            else
            {
                if (Session["Tipo"].ToString() == "L") intIdEntidad = int.Parse(Session["IdEntidad"].ToString());
            }
            if (intIdEntidad != int.MinValue)
            {
                int intPaisIdioma = clsEntidad.ConsultarPaisdEntidad(strConexion, intIdEntidad);
                tblCatalogo = clsCatalogos.ConsultaCatalogo(strConexion, intPaisIdioma, 1, true, Session["culture"].ToString()).Tables[0];
                tblCatalogo = clsEntidad.Consultar(strConexion, intIdEntidad, Session["culture"].ToString()).Tables[0];
            }
            else
            {
            }
        }

        private void LlenarExportador()
        {
            DataTable tblCatalogo = new DataTable();
            string strConexion = ApplicationSettings.ConnectionString;
            tblCatalogo = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, 1, true, Session["culture"].ToString()).Tables[0];
            DesplegarDatosEntidad(-1);
        }

        /// <summary>
        /// Any id below 1 clears the displayed entity and stores "-1". Otherwise the first row for
        /// the id fills the number, name, RFC, address, city, postal code, state and country
        /// labels. The hidden id is then rewritten from that row.
        /// </summary>
        private void DesplegarDatosEntidad(int IdEntidad)
        {
            if (IdEntidad < 1)
            {
                txtEntidad.Value = string.Empty;
                lblRFCExportador.Text = string.Empty;
                lblDomicilioExportador.Text = string.Empty;
                lblCiudadExportador.Text = string.Empty;
                lblCPExportador.Text = string.Empty;
                lblEstadoExportador.Text = string.Empty;
                lblPaisExportador.Text = string.Empty;
                txtIdEntidad.Value = "-1";
            }
            else
            {
                DataRow drEntidad = clsEntidad.Consultar(ApplicationSettings.ConnectionString, IdEntidad, Session["culture"].ToString()).Tables[0].Rows[0];
                this.txtEntidad.Value = drEntidad["NumeroEntidad"].ToString();
                lblRazonSocialExportador.Text = drEntidad["RazonSocial"].ToString();
                lblRFCExportador.Text = drEntidad["RFC"].ToString();
                lblDomicilioExportador.Text = drEntidad["Dir1"].ToString();
                lblCiudadExportador.Text = drEntidad["Ciudad"].ToString();
                lblCPExportador.Text = drEntidad["CP"].ToString();
                lblEstadoExportador.Text = drEntidad["Estado"].ToString();
                lblPaisExportador.Text = drEntidad["Pais"].ToString();
                txtIdEntidad.Value = drEntidad["IdEntidad"].ToString();
            }
        }

        private void Detalle()
        {
            lblMensajes2.Visible = false;
            grdCertificadOrigen.Visible = false;

            divDetalleAffidavit.Visible = true;
            ConsultaGridDetalle();
        }

        /// <summary>
        /// Makes both grids visible and binds the detail lines for the affidavit and supplier in
        /// the hidden fields. Both fields must hold integers. An empty affidavit id, as on a new
        /// form, makes int.Parse throw FormatException.
        /// </summary>
        private void ConsultaGridDetalle()
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            AffidavitOriginDetailBLL affidavitOriginDetailBLL = new AffidavitOriginDetailBLL(oLoginInfo);
            AffidavitOriginDetailFinder affidavitOriginDetailFinder = new AffidavitOriginDetailFinder();
            IList<AffidavitOriginDetail> lst = new List<AffidavitOriginDetail>();

            divDetalleAffidavit.Visible = true;
            grdCertificadOrigen.Visible = true;

            affidavitOriginDetailFinder.IdAffidavitOrigin = int.Parse(txtIdAffidavitOrigen.Value.ToString());
            affidavitOriginDetailFinder.IdSupplier = int.Parse(txtIdEntidad.Value);
            lst = affidavitOriginDetailBLL.Select(affidavitOriginDetailFinder);

            grdDetalleAffidavit.DataSource = lst;
            grdDetalleAffidavit.DataBind();
        }

        /// <summary>
        /// Role 1236 is needed to see the page at all. Without it the user is redirected, and
        /// Menu=0 adds OcultarMenu=1 to the redirect. Role 1241 enables save and line delete, and
        /// role 1242 enables signing.
        /// </summary>
        private void Restricciones()
        {
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"])
                    .IsInRole("1236"))
                if (Request.QueryString["Menu"] != null && Request.QueryString["Menu"] == "0")
                    Response.Redirect("noacceso.aspx?OcultarMenu=1");
                else
                    Response.Redirect("noacceso.aspx");

            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"])
                    .IsInRole("1241"))
            {
                btnAplicar.Enabled = false;
                btnEliminarDetalle.Enabled = false;
            }

            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"])
                    .IsInRole("1242"))
                btnSign.Enabled = false;
        }

        /// <summary>
        /// For a history copy, the grid lists the live record it points to through
        /// IdAffidavitValid. For a live record, it lists that record's history copies.
        /// </summary>
        private void MuestraHistorialAffidavit(int idAffidavitOrigen)
        {
            LoginInfo oLoginInfo = new LoginInfo();
            AffidavitOriginBLL affidavitOriginBLL = new AffidavitOriginBLL(oLoginInfo);
            IList<AffidavitOrigin> lst = new List<AffidavitOrigin>();
            AffidavitOrigin affidavitOrigin = new AffidavitOrigin();


            affidavitOrigin = affidavitOriginBLL.Select(idAffidavitOrigen);

            if (affidavitOrigin.IdAffidavitValid.HasValue)
            {
                affidavitOrigin = affidavitOriginBLL.Select(affidavitOrigin.IdAffidavitValid.Value);
                lst.Add(affidavitOrigin);
            }
            else
            {
                lst = affidavitOriginBLL.SelectHistoryAffidavitOrigin(idAffidavitOrigen);
            }

            FillOboutGrid(grdHistory, lst, Session["Culture"].ToString());
        }

        /// <summary>
        /// Fills the form from the stored record and binds its lines and history. It locks the form
        /// for a history copy and wires the print button. A signed record shows its sign date,
        /// hides the sign button and shows print. Ids of zero or below leave the form unchanged.
        /// </summary>
        private void DesplegarDatosAffidavit(int idAffidavitOrigen)
        {
            try
            {
                LoginInfo oLoginInfo = new LoginInfo();
                AffidavitOriginBLL affidavitOriginBLL = new AffidavitOriginBLL(oLoginInfo);
                AffidavitOrigin affidavitOrigin = new AffidavitOrigin();

                if (idAffidavitOrigen > 0)
                {
                    affidavitOrigin = affidavitOriginBLL.Select(idAffidavitOrigen);

                    txtIdAffidavitOrigen.Value = affidavitOrigin.IdAffidavitOrigin.ToString();

                    txtReferencia.Value = affidavitOrigin.Reference;

                    // The dates use DateTime.ToString with the current culture, without the
                    // DateFormat resource.
                    txtFechaIni.Text = affidavitOrigin.StartDate.ToString();
                    txtFechaFin.Text = affidavitOrigin.EndDate.ToString();

                    chkActivo.Checked = affidavitOrigin.Active;
                    chkVigencia.Checked = affidavitOrigin.Validity;

                    txtObserv.Value = affidavitOrigin.Notes;

                    if (affidavitOrigin.SignDate.HasValue)
                    {
                        txtFechaFirma.Text = affidavitOrigin.SignDate.Value.ToString(Resources.SupplyTrack.DateFormat);
                        btnSign.Visible = false;
                        btnImprimir.Visible = true;
                    }

                    // Runs before ConsultaGridDetalle, because the detail query reads the supplier
                    // id that this call writes to txtIdEntidad.
                    DesplegarDatosEntidad(affidavitOrigin.IdOriginEntity);
                    ConsultaGridDetalle();

                    // A set IdAffidavitValid marks this record as a history copy, which is shown
                    // read-only.
                    if (affidavitOrigin.IdAffidavitValid.HasValue)
                    {
                        DisableAll(false);
                        lblHistorial.Visible = true;
                    }
                    else
                    {
                        DisableAll(true);
                        lblHistorial.Visible = false;
                    }

                    MuestraHistorialAffidavit(idAffidavitOrigen);

                    // Botón Print 
                    btnImprimir.Attributes.Add(
                    "onclick",
                    @"window.open('ImpresionDocumentos.aspx?Tipo=AO&Id=" +
                    txtIdAffidavitOrigen.Value +
                    @"','AO','location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
                }

            }
            catch (SupplyTrackValidationException valEx)
            {
                cusError.ErrorMessage = valEx.Message;
                cusError.IsValid = false;
            }
        }

        /// <summary>
        /// Signs the affidavit in three checks, and any failed check shows its own alert. The
        /// record must be saved with a positive id, it must have at least one detail line, and the
        /// session login must appear as authorized in the user signature list. On success it stores
        /// the login and today's date as the signature, raises the authorized event, raises the HTS
        /// event if codes differ, and reloads the page.
        /// </summary>
        protected void btSign_click_ok(object sender, System.EventArgs e)
        {
            int idAffidavitOrigen = int.MinValue;
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            AffidavitOriginBLL affidavitOriginBLL = new AffidavitOriginBLL(oLoginInfo);
            AffidavitOriginDetailBLL affidavitOriginDetailBLL = new AffidavitOriginDetailBLL(oLoginInfo);
            AffidavitOriginDetailFinder affidavitOriginDetailFinder = new AffidavitOriginDetailFinder();
            AffidavitOrigin affidavitOrigin = new AffidavitOrigin();
            IList<AffidavitOriginDetail> lst = new List<AffidavitOriginDetail>();
            string strMensaje = string.Empty;

            if (int.TryParse(txtIdAffidavitOrigen.Value, out idAffidavitOrigen) && idAffidavitOrigen > 0)
            {
                affidavitOriginDetailFinder.IdAffidavitOrigin = idAffidavitOrigen;
                affidavitOriginDetailFinder.IdSupplier = int.Parse(txtIdEntidad.Value);
                lst = affidavitOriginDetailBLL.Select(affidavitOriginDetailFinder);

                if (lst.Count > 0)
                {
                    UserSignFinder userSignFinder = new UserSignFinder();

                    userSignFinder.Login = Session["Login"].ToString();
                    userSignFinder.Authotized = true;

                    UserSignBLL userSignBLL = new UserSignBLL(oLoginInfo);
                    IList<UserSign> lstSignUser = userSignBLL.Select(userSignFinder);
                    if (lstSignUser.Count > 0)
                    {
                        affidavitOrigin.IdAffidavitOrigin = idAffidavitOrigen;
                        affidavitOrigin.LoginSignature = Session["Login"].ToString();
                        affidavitOrigin.SignDate = DateTime.Today;

                        affidavitOriginBLL.UpdateAffidavitOriginSignature(affidavitOrigin);

                        using (AffidavitOrigenAuthorized events = new AffidavitOrigenAuthorized())
                        {
                            events.IdAffidavitOrigen = idAffidavitOrigen;
                        }

                        if (checkDifferencesHTS(idAffidavitOrigen))
                        {
                            using (AffidavitOrigenHTSDifferences events = new AffidavitOrigenHTSDifferences())
                            {
                                events.IdAffidavitOrigen = idAffidavitOrigen;
                            }
                        }

                        Response.Redirect("AffidavitOrigen.aspx?IdAffidavitOrigen=" + txtIdAffidavitOrigen.Value);
                    }
                    else
                    {
                        strMensaje = @"alert('" + Resources.SupplyTrack.NotSignAuthorized + @"');";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "Warning", strMensaje, true);
                    }
                }
                else
                {
                    strMensaje = @"alert('" + Resources.SupplyTrack.AffidavitWithoutDetails + @"');";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "Warning", strMensaje, true);
                }
            }
            else
            {
                strMensaje = @"alert('" + Resources.SupplyTrack.AffidavitNotSaved + @"');";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Warning", strMensaje, true);
            }

        }

        /// <summary>
        /// Returns the first settings record for the login's company, or null when there is none.
        /// </summary>
        private Settings getSettingsObject()
        {
            SettingsBLL settingsBLL = new SettingsBLL(new LoginInfo());
            Settings settings = new Settings();
            IList<Settings> lstSettings = new List<Settings>();

            settings.IdCompany = getLoginInfo().IdCompany;
            lstSettings = settingsBLL.Select(settings);

            return lstSettings.Count > 0 ? lstSettings[0] : null;
        }

        /// <summary>
        /// Returns true as soon as one detail line has both HTS codes at least six characters long
        /// with different first six characters. Unlike the grid colouring, shorter codes never
        /// count here. The supplier comes from the stored record rather than from the hidden field.
        /// </summary>
        protected bool checkDifferencesHTS(int idAffidavit)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            AffidavitOriginDetailBLL affidavitOriginDetailBLL = new AffidavitOriginDetailBLL(oLoginInfo);
            AffidavitOriginDetailFinder affidavitOriginDetailFinder = new AffidavitOriginDetailFinder();
            IList<AffidavitOriginDetail> lstAffidavitOrigenDetails = new List<AffidavitOriginDetail>();
            AffidavitOriginBLL affidavitOriginBLL = new AffidavitOriginBLL(oLoginInfo);
            AffidavitOrigin affidavitOrigin = new AffidavitOrigin();

            affidavitOrigin = affidavitOriginBLL.Select(idAffidavit);

            affidavitOriginDetailFinder.IdSupplier = affidavitOrigin.IdOriginEntity;
            affidavitOriginDetailFinder.IdAffidavitOrigin = idAffidavit;
            lstAffidavitOrigenDetails = affidavitOriginDetailBLL.Select(affidavitOriginDetailFinder);

            foreach (AffidavitOriginDetail affidavitOriginDetail in lstAffidavitOrigenDetails)
            {
                if (affidavitOriginDetail.HTSOrigin.Length >= 6 && affidavitOriginDetail.HTSDestiny.Length >= 6 &&
                  affidavitOriginDetail.HTSDestiny.Substring(0, 6) != affidavitOriginDetail.HTSOrigin.Substring(0, 6))
                    return true;                
            }
            return false;
        }
        protected override void OnInit(EventArgs e)
        {
            // CODEGEN: Esta llamada es requerida por el Diseñador de Web Forms ASP.NET.
            InitializeComponent();
            // The event handlers are attached before the base OnInit runs, so they are in place
            // before any grid is bound.
            base.OnInit(e);
        }

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar 
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            grdCertificadOrigen.ItemDataBound += new DataGridItemEventHandler(grdCertificadOrigen_ItemDataBound);
            grdDetalleAffidavit.ItemDataBound += new DataGridItemEventHandler(grdDetalleAffidavit_ItemDataBound);
        }

        /// <summary>
        /// Compares the form against the stored record and returns true at the first difference.
        /// The dates count only while chkVigencia is checked. The parameter is overwritten from the
        /// hidden id, and an id that is empty or not positive returns false. For example, changing
        /// only the notes returns true.
        /// </summary>
        private bool checkChanges(int idAffidavitOrigin)
        {
            LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            AffidavitOriginBLL affidavitOriginBLL = new AffidavitOriginBLL(oLoginInfo);
            AffidavitOrigin affidavitOrigin = new AffidavitOrigin();

            if (int.TryParse(txtIdAffidavitOrigen.Value, out idAffidavitOrigin) && idAffidavitOrigin > 0)
            {
                affidavitOrigin = affidavitOriginBLL.Select(idAffidavitOrigin);

                if ((affidavitOrigin.Reference != txtReferencia.Value) ||
                    (affidavitOrigin.Active != chkActivo.Checked) ||
                    (affidavitOrigin.Validity != chkVigencia.Checked) ||
                    (chkVigencia.Checked && affidavitOrigin.StartDate != DateTime.Parse(txtFechaIni.Text)) ||
                    (chkVigencia.Checked && affidavitOrigin.EndDate != DateTime.Parse(txtFechaFin.Text)) ||
                    (affidavitOrigin.IdOriginEntity != int.Parse(txtIdEntidad.Value)) ||
                    (affidavitOrigin.Notes != txtObserv.Value))
                    return true;
            }

            return false;
        }

        protected void lnkProveedores_Click(object sender, EventArgs e)
        {
            try
            {
                string strFiltroNumeroCorporativo = string.Empty;

                if (!txtEntidad.Value.Equals(string.Empty))
                    strFiltroNumeroCorporativo = "&NumeroEntidad=" + txtEntidad.Value;

                // The key built from DateTime.Now differs on each click, so the script block is
                // registered every time. The search window is opened with
                // Funcion=ConsultarEntidad1, and NumeroEntidad is added when the entity box holds
                // text.
                ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), DateTime.Now.ToString(), "window.open('Entidades.aspx?Funcion=ConsultarEntidad1&OcultarCampos=Si&mostrarCompania=yes&CtlRetorno=&Tipo=P" + strFiltroNumeroCorporativo + "','searchEntity','width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
            }
            catch (SupplyTrackValidationException)
            {
            }
        }

        protected void btnDetalleProveedor_Click(object sender, EventArgs e)
        {
            try
            {
                DetalleProveedor();
            }
            catch (SupplyTrackValidationException)
            {
            }
        }

        /// <summary>
        /// Resolves the typed entity number to an id and loads it only when exactly one type "P"
        /// entity matches. An empty box, no match or several matches leave the form unchanged.
        /// </summary>
        private void DetalleProveedor()
        {
            try
            {
                if (txtEntidad.Value.Trim() == "")
                {
                    return;
                }
                bool busquedaExacta = false;
                string connectionString = ApplicationSettings.ConnectionString;
                int idCompany = int.Parse(Session["IdCompania"].ToString());
                //Filtro
                if (Session["IdEntidad"] != null && Session["Tipo"].ToString() != "C")
                {
                    idCompany = int.Parse(Session["IdEntidad"].ToString());
                }

                DataTable tblEntidad = new DataTable();
                tblEntidad = clsEntidad.Consultar(connectionString, txtEntidad.Value.Trim(), "", "", "P", int.Parse(Session["IdCompania"].ToString()), true, "", Session["culture"].ToString(), busquedaExacta, idCompany, false, true, true, true).Tables[0];

                if (tblEntidad.Rows.Count == 0)
                {
                    return;
                }
                if (tblEntidad.Rows.Count > 1)
                {
                    return;
                }
                txtIdEntidad.Value = tblEntidad.Rows[0]["IdEntidad"].ToString().Trim();
                this.ConsultarDatosEntidad();
            }
            catch (SupplyTrackValidationException)
            {
            }
        }

        /// <summary>
        /// Reads the entity's Tipo first, because the detail query needs it. DesplegarDatosEntidad
        /// then queries the same id again and rewrites the number and name set here, adding the
        /// address labels. An empty hidden id does nothing.
        /// </summary>
        private void ConsultarDatosEntidad()
        {
            if (txtIdEntidad.Value.Trim() != "")
            {
                Entidad entidad = new Entidad();
                EntidadBLL entidadBLL = new EntidadBLL(new LoginInfo());

                entidad = entidadBLL.Select(int.Parse(txtIdEntidad.Value.ToString()));

                DataTable tblEntidad = new DataTable();
                tblEntidad = clsEntidad.ConsultarDatosEntidad(ApplicationSettings.ConnectionString, entidad.Tipo.ToString(), int.Parse(txtIdEntidad.Value.ToString()), Convert.ToInt32(Session["IdCompania"])).Tables[0];
                string strValordeEntidad;
                string strValorNumeroCorporativo;
                string strDireccion1;

                if (tblEntidad.Rows.Count > 0)
                {
                    txtEntidad.Value = tblEntidad.Rows[0]["NumeroEntidad"].ToString();
                    strValordeEntidad = tblEntidad.Rows[0]["NumeroCorporativo"].ToString();
                    strDireccion1 = tblEntidad.Rows[0]["Dir1"].ToString();
                    lblRazonSocialExportador.Text = tblEntidad.Rows[0]["RazonSocial"].ToString();
                    DesplegarDatosEntidad(int.Parse(txtIdEntidad.Value.ToString()));
                }
            }
        }

        /// <summary>
        /// Looks up each history row's record by the id in its first cell. The history date in cell
        /// 4 is cleared for live records, so it is shown only on history copies. Each data row
        /// costs one Select call.
        /// </summary>
        protected void grdHistory_OnRowDataBound(object sender, GridRowEventArgs e)
        {
            AffidavitOriginBLL affidavitOriginBLL = new AffidavitOriginBLL(SupplyTrackPage.getLoginInfo());
            AffidavitOrigin affidavitOrigin = new AffidavitOrigin();

            try
            {
                int idAffidavitOrigin;
                switch (e.Row.RowType)
                {
                    case GridRowType.DataRow:
                        idAffidavitOrigin = int.Parse(e.Row.Cells[0].Text);
                        affidavitOrigin = affidavitOriginBLL.Select(idAffidavitOrigin);

                        if (!affidavitOrigin.IdAffidavitValid.HasValue)
                        {
                            e.Row.Cells[4].Text = string.Empty;
                        }
                        break;
                }

            }
            catch (SupplyTrackValidationException)
            {
            }
        }
    }
}
