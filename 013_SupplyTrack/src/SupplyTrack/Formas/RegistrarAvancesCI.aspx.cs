/*
 * Shows one instruction, chosen by the IdInstruccion query-string value, and lets the user add,
 * edit and delete its progress entries in a DataGrid. Page_Load sets the thread culture from the
 * session and loads localized strings. On the first request it fills the header labels and grid,
 * and caches the user name, instruction id, status code and progress table in ViewState for later
 * postbacks. Adding a row from the footer and updating an edited row both resolve an optional
 * reference text to an id. When several documents match, the matches go into Session and a
 * Referencias.aspx window opens. A later postback with event source "SeleccionReferencia" then
 * completes that pending save in Page_Load. After each change CargarGrid reloads the rows and
 * status, and validation exceptions are shown through the cust validator.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Threading;

namespace SupplyTrack.Formas
{
    /// <summary>
    /// Descripción breve de RegistrarAvancesCI.
    /// </summary>
    public class RegistrarAvancesCI : SupplyTrackPage
    {
        /// <summary>
        /// Header labels are filled only on the first request from the instruction's first row;
        /// lblEstatus is the only one rewritten later, by CargarGrid after each change.
        /// </summary>
        protected System.Web.UI.WebControls.Label lblNumero;
        protected System.Web.UI.WebControls.Label lblFecha;
        protected System.Web.UI.WebControls.Label lblEntidadUbicacion;
        protected System.Web.UI.WebControls.Label lblTipo;
        protected System.Web.UI.WebControls.Label lblEnviadaPor;
        protected System.Web.UI.WebControls.Label lblUbicacion;
        protected System.Web.UI.WebControls.Label lblEstatus;
        protected System.Web.UI.WebControls.Label lblInstruccion;
        /// <summary>
        /// Cell 4 of each row holds the reference controls and the chkEliminar checkbox, DataKeys
        /// holds each progress entry's id, and cell 6's text is read as the row's reference type
        /// code when editing.
        /// </summary>
        protected System.Web.UI.WebControls.DataGrid grdAvances;
        protected System.Web.UI.WebControls.Button btnEliminar;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnCerrar;
        /// <summary>
        /// Page-level validator that every handler sets invalid, with a message, when a
        /// SupplyTrackValidationException or a failed lookup must be reported.
        /// </summary>
        protected System.Web.UI.WebControls.CustomValidator cust;
        protected System.Web.UI.WebControls.ValidationSummary ValidationSummary;
        /// <summary>
        /// Rebuilt on every request in Page_Load; the grid events, the code-to-text helpers and
        /// ItemDataBound all read it, and they run after Page_Load in the page lifecycle.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // CreateSpecificCulture gives a culture usable for formatting and parsing, so the
                // date and time text parsed later is read in the user's session culture.
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((String)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((String)Session["culture"]);
                // The resource base name comes from the AppStrings app setting and is looked up in
                // the executing assembly.
                LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                // Setup runs only on the first request; postbacks rely on the values this block
                // stores in ViewState rather than the query string or a new query.
                if (!IsPostBack)
                {
                    // Headers are set by column position, so the order of the grid's columns in
                    // markup must match Fecha, Registró, Avance and Notas.
                    grdAvances.Columns[0].HeaderText = LocRM.GetString("Fecha");
                    grdAvances.Columns[1].HeaderText = LocRM.GetString("Registró");
                    grdAvances.Columns[2].HeaderText = LocRM.GetString("Avance");
                    grdAvances.Columns[3].HeaderText = LocRM.GetString("Notas");
                    btnEliminar.Text = LocRM.GetString("Eliminar");
                    btnCerrar.Value = LocRM.GetString("Cerrar");

                    String connectionString = SupplyTrack.Tools.ApplicationSettings.ConnectionString;

                    //usuario que realiza los avances
                    this.ViewState.Add("Usuario", MELTEMEX.SupplyTrack.Clases.clsAcceso.ConsultarDatosUsuario(connectionString, User.Identity.Name, int.Parse(Session["IdEntidad"].ToString()), Session["culture"].ToString()).Tables[0].Rows[0]["UserName"].ToString());

                    // The returned DataSet is read as two tables: table 0 is the instruction
                    // itself and table 1 is its progress rows. int.Parse throws if IdInstruccion
                    // is missing or not numeric.
                    DataSet ds = MELTEMEX.SupplyTrack.Clases.clsCartaInstrucciones.ConsultarInstruccionXId(connectionString, int.Parse(Request.QueryString["IdInstruccion"]), Session["culture"].ToString());

                    // Only the first row is used, so the query is expected to return exactly the
                    // requested instruction.
                    DataRow dr = ds.Tables[0].Rows[0];

                    // Stored as a string; every save, delete and reload parses it back, so later
                    // postbacks do not depend on the query string.
                    this.ViewState.Add("IdInstruccion", dr["IdInstruccion"].ToString());

                    lblNumero.Text = dr["Numero"].ToString();
                    lblFecha.Text = dr["FechaInstruccion"].ToString();
                    lblTipo.Text = TipoInstruccion(dr["Tipo"].ToString());
                    lblEnviadaPor.Text = dr["Elaboro"].ToString();
                    lblEntidadUbicacion.Text = dr["EntidadUbicacion"].ToString();
                    lblUbicacion.Text = dr["Ubicacion"].ToString();
                    // The raw status code is kept because CargarGrid and CancelCommand compare it
                    // with "T" to decide whether the footer row for new entries is shown.
                    this.ViewState.Add("Estatus", dr["Estatus"].ToString());
                    lblEstatus.Text = DescripcionEstatus(dr["Estatus"].ToString());
                    lblInstruccion.Text = dr["Instruccion"].ToString();

                    // Binding here fires ItemDataBound, which reads ViewState["Usuario"]; that key
                    // was added just above, so this order must be kept.
                    grdAvances.DataSource = ds.Tables[1];
                    grdAvances.DataBind();

                    // The cached table lets Edit and Cancel rebind without querying the database
                    // again.
                    this.ViewState.Add("tblAvances", ds.Tables[1]);
                }
                // Handles the postback that carries a chosen reference after a lookup returned
                // several matches. The argument is "id,text"; for example "42,ABC" gives pArgs[0]
                // "42" for the hidden id and pArgs[1] "ABC" for the textbox.
                if (Request.Params[postEventSourceID] == "SeleccionReferencia")
                {
                    // Set by the Agregar branch to -1 or by UpdateCommand to the edited row's
                    // index just before the selection window was opened.
                    int itemReferencia = int.Parse(this.ViewState["itemReferencia"].ToString());
                    string RefValue = Request.Params[postEventArgumentID];
                    string[] pArgs = RefValue.Split(',');

                    string tipo = string.Empty;
                    // The id sent back overrides any lookup; it is both written to the hidden
                    // field and passed to the save below.
                    int idReferencia = int.Parse(pArgs[0]);

                    string fecha = string.Empty;
                    int avance = 0;
                    string nota = string.Empty;

                    // -1 stands for the footer row of a new entry; any other value is the index of
                    // the row being edited.
                    if (itemReferencia == -1)
                    {
                        //Caso: Nuevo
                        DataGridItem dgItem = (DataGridItem)grdAvances.Controls[0].Controls[grdAvances.Controls[0].Controls.Count - 1];
                        ((HtmlInputHidden)dgItem.Cells[4].FindControl("txtIdReferenciaNuevo")).Value = pArgs[0];
                        ((TextBox)dgItem.Cells[4].FindControl("txtReferenciaNuevo")).Text = pArgs[1];

                        // dgItem is the footer row, taken as the last row of the grid's inner
                        // table. Date and time text are joined with a space, parsed in the current
                        // culture and rewritten as "yyyyMMdd HH:mm", for example a 14:30 entry
                        // ends in "14:30" after the eight-digit date.
                        fecha = System.Convert.ToDateTime(((TextBox)dgItem.Cells[0].FindControl("txtFechaNueva")).Text + ' ' + ((TextBox)dgItem.Cells[0].FindControl("txtHoraNueva")).Text).ToString("yyyyMMdd HH:mm");
                        // Only SupplyTrackValidationException is caught below, so a non-numeric
                        // progress value raises a FormatException that leaves Page_Load.
                        avance = int.Parse(((TextBox)dgItem.Cells[2].FindControl("txtAvanceNuevo")).Text);
                        nota = ((TextBox)dgItem.Cells[3].FindControl("txtNotaNueva")).Text;
                        tipo = ((DropDownList)dgItem.Cells[4].FindControl("cboTipoReferenciaNuevo")).SelectedValue;

                        // The nine-argument overload creates an entry: int.MinValue fills the slot
                        // that the edit path fills with an existing id, and the instruction id and
                        // current user are passed.
                        MELTEMEX.SupplyTrack.Clases.clsCartaInstrucciones.AplicarAvancesXInstruccion(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.MinValue, int.Parse(this.ViewState["IdInstruccion"].ToString()), fecha, User.Identity.Name, avance, nota, tipo, idReferencia);
                        // Reloading refreshes the rows, the status label and whether the footer is
                        // shown.
                        CargarGrid();
                    }
                    else
                    {
                        // Caso Edición
                        DataGridItem dgItem = grdAvances.Items[itemReferencia];
                        ((HtmlInputHidden)dgItem.Cells[4].FindControl("txtIdReferencia")).Value = pArgs[0];
                        ((TextBox)dgItem.Cells[4].FindControl("txtReferencia")).Text = pArgs[1];

                        // The progress entry's id comes from the grid's DataKeys at the saved row
                        // index, not from the posted argument.
                        int idAvance = int.Parse(grdAvances.DataKeys[itemReferencia].ToString());

                        fecha = System.Convert.ToDateTime(((TextBox)dgItem.Cells[0].FindControl("txtFecha")).Text + ' ' + ((TextBox)dgItem.Cells[0].FindControl("txtHora")).Text).ToString("yyyyMMdd HH:mm");
                        avance = int.Parse(((TextBox)dgItem.Cells[2].FindControl("txtAvance")).Text);
                        nota = ((TextBox)dgItem.Cells[3].FindControl("txtNota")).Text;
                        tipo = ((DropDownList)dgItem.Cells[4].FindControl("cboTipoReferencia")).SelectedValue;

                        // The seven-argument overload updates an existing entry by idAvance and
                        // takes neither the instruction id nor the user.
                        MELTEMEX.SupplyTrack.Clases.clsCartaInstrucciones.AplicarAvancesXInstruccion(SupplyTrack.Tools.ApplicationSettings.ConnectionString, idAvance, fecha, avance, nota, tipo, idReferencia);

                        // Edit mode is cleared before CargarGrid rebinds, so the row renders
                        // read-only again.
                        grdAvances.EditItemIndex = -1;
                        CargarGrid();
                    }

                }

            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException sex)
            {
                // The message goes through getSupplyTrackErrorMessage and the validator, so the
                // ValidationSummary shows it.
                cust.ErrorMessage = getSupplyTrackErrorMessage(sex.Message);
                cust.IsValid = false;
            }
        }

        #region Web Form Designer generated code
        /// <summary>
        /// Event handlers are attached in InitializeComponent before base.OnInit, so they are in
        /// place before any postback events are raised.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdAvances.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.grdAvances_ItemCommand);
            this.grdAvances.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.grdAvances_CancelCommand);
            this.grdAvances.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.grdAvances_EditCommand);
            this.grdAvances.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.grdAvances_UpdateCommand);
            this.grdAvances.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdAvances_ItemDataBound);

        }
        #endregion
        /// <summary>
        /// Maps the one-letter instruction type code to localized text; any other code yields an
        /// empty string.
        /// </summary>
        private string TipoInstruccion(string tipo)
        {
            switch (tipo)
            {
                case "I":
                    return LocRM.GetString("Importacion");
                case "E":
                    return LocRM.GetString("Exportacion");
                case "M":
                    return LocRM.GetString("CambioUbicacion");
                case "C":
                    return LocRM.GetString("ManejoMercancias");
            }
            return "";
        }
        /// <summary>
        /// Maps the status code to localized text; "T" is also the code that hides the footer row
        /// for new entries.
        /// </summary>
        public string DescripcionEstatus(string estatus)
        {
            switch (estatus)
            {
                case "N":
                    return LocRM.GetString("Nueva");
                case "R":
                    return LocRM.GetString("Recibida");
                case "P":
                    return LocRM.GetString("EnProceso");
                case "T":
                    return LocRM.GetString("Terminada");
                case "C":
                    return LocRM.GetString("Cerrada");
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Prepares the input rows as the grid binds; other item types are left as rendered.
        /// </summary>
        private void grdAvances_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            try
            {

                switch (e.Item.ItemType)
                {
                    // The footer is prefilled with the current date and time in "HH:mm", matching
                    // what the save code parses, and with the user name cached in ViewState on
                    // first load.
                    case ListItemType.Footer:
                        ((TextBox)e.Item.Cells[0].FindControl("txtFechaNueva")).Text = DateTime.Now.ToShortDateString();
                        ((TextBox)e.Item.Cells[0].FindControl("txtHoraNueva")).Text = DateTime.Now.ToString("HH:mm");
                        ((Label)e.Item.Cells[1].FindControl("lblRegistroNuevo")).Text = this.ViewState["Usuario"].ToString();
                        ((TextBox)e.Item.Cells[2].FindControl("txtAvanceNuevo")).Attributes.Add("style", "text-align:right;");
                        break;

                    // The edit row only needs alignment; its values come from the bound data.
                    case ListItemType.EditItem:
                        ((TextBox)e.Item.Cells[2].FindControl("txtAvance")).Attributes.Add("style", "text-align:right;");
                        break;

                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException sex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(sex.Message);
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Only the "Agregar" command is acted on here; edit, update and cancel arrive through
        /// their own handlers and fall through the switch.
        /// </summary>
        private void grdAvances_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            try
            {
                switch (e.CommandName)
                {
                    case "Agregar":
                        try
                        {
                            // The reference is optional: with empty text the entry is saved with
                            // an empty type and idReferencia int.MinValue.
                            string referencia = ((TextBox)e.Item.Cells[4].FindControl("txtReferenciaNuevo")).Text.Trim();
                            string tipoReferencia = string.Empty;
                            int idReferencia = int.MinValue;
                            if (referencia.Trim() != string.Empty)
                            {
                                CustomValidator custReferenciaNuevo = (CustomValidator)e.Item.Cells[4].FindControl("custReferenciaNuevo");

                                tipoReferencia = ((DropDownList)e.Item.Cells[4].FindControl("cboTipoReferenciaNuevo")).SelectedValue;

                                // "-1" is the placeholder row from dtTiposReferencia, so a
                                // reference text with no chosen type fails the row's validator and
                                // nothing is saved.
                                custReferenciaNuevo.IsValid = tipoReferencia != "-1";
                                if (!custReferenciaNuevo.IsValid)
                                    return;

                                DataSet dsReferencias = MELTEMEX.SupplyTrack.Clases.clsCartaInstrucciones.ConsultarIDReferencia(SupplyTrack.Tools.ApplicationSettings.ConnectionString, tipoReferencia, referencia, Session["culture"].ToString());
                                // The match count decides the path: none reports an error, one is
                                // used directly, and more than one defers the save to a selection
                                // window.
                                switch (dsReferencias.Tables[0].Rows.Count)
                                {
                                    case 0:
                                        cust.ErrorMessage = LocRM.GetString("DocumentoNoExiste");
                                        cust.IsValid = false;
                                        return;

                                    case 1:
                                        ((HtmlInputHidden)e.Item.Cells[4].FindControl("txtIdReferenciaNuevo")).Value = dsReferencias.Tables[0].Rows[0]["IdReferencia"].ToString();
                                        idReferencia = int.Parse(dsReferencias.Tables[0].Rows[0]["IdReferencia"].ToString());
                                        break;

                                    default:
                                        // The matches wait in Session and itemReferencia -1 marks
                                        // the footer, so the SeleccionReferencia branch of
                                        // Page_Load can finish this save later.
                                        Session.Add("dsReferencias", dsReferencias);
                                        this.ViewState.Add("itemReferencia", -1);
                                        // The chosen type code is added to the window's URL as the
                                        // Tipo parameter.
                                        string strScript = "<script>window.open (\"Referencias.aspx?Tipo=" + tipoReferencia + "\", \"pop\", \"height=400,width=800,Top=50,left=50,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes\");</script>";
                                        ClientScript.RegisterClientScriptBlock(this.GetType(), "Referencias", strScript);
                                        return;
                                }
                            }

                            // Uses the same date and time conversion as the deferred save in
                            // Page_Load, giving "yyyyMMdd HH:mm".
                            string fecha = System.Convert.ToDateTime(((TextBox)e.Item.Cells[0].FindControl("txtFechaNueva")).Text + ' ' + ((TextBox)e.Item.Cells[0].FindControl("txtHoraNueva")).Text).ToString("yyyyMMdd HH:mm");
                            int avance = int.Parse(((TextBox)e.Item.Cells[2].FindControl("txtAvanceNuevo")).Text);
                            string nota = ((TextBox)e.Item.Cells[3].FindControl("txtNotaNueva")).Text;

                            // Reached with either no reference or exactly one match; int.MinValue
                            // marks a new entry as in Page_Load.
                            MELTEMEX.SupplyTrack.Clases.clsCartaInstrucciones.AplicarAvancesXInstruccion(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.MinValue, int.Parse(this.ViewState["IdInstruccion"].ToString()), fecha, User.Identity.Name, avance, nota, tipoReferencia, idReferencia);
                            CargarGrid();
                        }
                        catch (SupplyTrack.Exceptions.SupplyTrackValidationException sex)
                        {
                            cust.ErrorMessage = getSupplyTrackErrorMessage(sex.Message);
                            cust.IsValid = false;
                        }
                        break;
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException sex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(sex.Message);
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Re-queries the instruction's progress: table 0 replaces the cached rows, and the first
        /// row of table 1 supplies the status. The status then decides the footer and label before
        /// the grid is rebound. It is called after every add, update and delete.
        /// </summary>
        private void CargarGrid()
        {
            try
            {
                DataSet ds = MELTEMEX.SupplyTrack.Clases.clsCartaInstrucciones.ConsultarAvancesXInstruccion(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(this.ViewState["IdInstruccion"].ToString()), Session["culture"].ToString());
                this.ViewState["tblAvances"] = ds.Tables[0];

                this.ViewState["Estatus"] = ds.Tables[1].Rows[0]["Estatus"].ToString();
                // With status "T" the footer row for new entries is hidden, so no more progress
                // can be added from the grid.
                grdAvances.ShowFooter = this.ViewState["Estatus"].ToString() != "T";
                lblEstatus.Text = DescripcionEstatus(this.ViewState["Estatus"].ToString());

                grdAvances.DataSource = ds.Tables[0];
                grdAvances.DataBind();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException sex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(sex.Message);
                cust.IsValid = false;
            }

        }
        /// <summary>
        /// Edit mode hides the footer so only one input row is shown. The grid is rebound from the
        /// cached table, then the row's reference type dropdown is set from cell 6. A code not in
        /// the dropdown selects the "-1" placeholder.
        /// </summary>
        private void grdAvances_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            try
            {
                grdAvances.EditItemIndex = e.Item.ItemIndex;
                grdAvances.ShowFooter = false;
                grdAvances.DataSource = (DataTable)this.ViewState["tblAvances"];
                grdAvances.DataBind();

                // The dropdown must be looked up after DataBind, since binding recreates the edit
                // row's controls.
                DropDownList cboTipoReferencia = (DropDownList)grdAvances.Items[grdAvances.EditItemIndex].Cells[4].FindControl("cboTipoReferencia");
                if (cboTipoReferencia.Items.FindByValue(e.Item.Cells[6].Text) == null)
                    cboTipoReferencia.SelectedValue = "-1";
                else
                    cboTipoReferencia.SelectedValue = e.Item.Cells[6].Text;

            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException sex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(sex.Message);
                cust.IsValid = false;
            }

        }
        /// <summary>
        /// Mirrors the Agregar branch for an edited row; when several references match, the row's
        /// index is stored so Page_Load can finish the update after a selection.
        /// </summary>
        private void grdAvances_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            try
            {
                string referencia = ((TextBox)e.Item.Cells[4].FindControl("txtReferencia")).Text.Trim();
                string tipoReferencia = string.Empty;
                int idReferencia = int.MinValue;

                if (referencia.Trim() != string.Empty)
                {
                    CustomValidator custReferencia = (CustomValidator)e.Item.Cells[4].FindControl("custReferencia");

                    tipoReferencia = ((DropDownList)e.Item.Cells[4].FindControl("cboTipoReferencia")).SelectedValue;

                    // Rejects reference text with the "-1" placeholder type, as in the add path.
                    custReferencia.IsValid = tipoReferencia != "-1";
                    if (!custReferencia.IsValid)
                        return;

                    DataSet dsReferencias = MELTEMEX.SupplyTrack.Clases.clsCartaInstrucciones.ConsultarIDReferencia(SupplyTrack.Tools.ApplicationSettings.ConnectionString, tipoReferencia, referencia, Session["culture"].ToString());
                    switch (dsReferencias.Tables[0].Rows.Count)
                    {
                        case 0:
                            cust.ErrorMessage = LocRM.GetString("DocumentoNoExiste");
                            cust.IsValid = false;
                            return;

                        case 1:
                            ((HtmlInputHidden)e.Item.Cells[4].FindControl("txtIdReferencia")).Value = dsReferencias.Tables[0].Rows[0]["IdReferencia"].ToString();
                            idReferencia = int.Parse(dsReferencias.Tables[0].Rows[0]["IdReferencia"].ToString());
                            break;

                        default:
                            Session.Add("dsReferencias", dsReferencias);
                            // The edited row's index, not -1, tells Page_Load to update this row
                            // after a reference is chosen.
                            this.ViewState.Add("itemReferencia", e.Item.ItemIndex);
                            string strScript = "<script>window.open (\"Referencias.aspx?Tipo=" + tipoReferencia + "\", \"pop\", \"height=400,width=800,Top=50,left=50,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes\");</script>";
                            ClientScript.RegisterClientScriptBlock(this.GetType(), "Referencias", strScript);
                            return;
                    }
                }

                // DataKeys supplies the progress id of the edited row.
                int idAvance = int.Parse(grdAvances.DataKeys[e.Item.ItemIndex].ToString());
                string fecha = System.Convert.ToDateTime(((TextBox)e.Item.Cells[0].FindControl("txtFecha")).Text + ' ' + ((TextBox)e.Item.Cells[0].FindControl("txtHora")).Text).ToString("yyyyMMdd HH:mm");
                int avance = int.Parse(((TextBox)e.Item.Cells[2].FindControl("txtAvance")).Text);
                string nota = ((TextBox)e.Item.Cells[3].FindControl("txtNota")).Text;

                MELTEMEX.SupplyTrack.Clases.clsCartaInstrucciones.AplicarAvancesXInstruccion(SupplyTrack.Tools.ApplicationSettings.ConnectionString, idAvance, fecha, avance, nota, tipoReferencia, idReferencia);

                // Edit mode is cleared before reloading so the row shows read-only.
                grdAvances.EditItemIndex = -1;
                CargarGrid();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException sex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(sex.Message);
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Leaves edit mode without saving, restores the footer by the cached status and rebinds
        /// from the cached table without a query.
        /// </summary>
        private void grdAvances_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            try
            {
                grdAvances.EditItemIndex = -1;
                grdAvances.ShowFooter = this.ViewState["Estatus"].ToString() != "T";
                grdAvances.DataSource = (DataTable)this.ViewState["tblAvances"];
                grdAvances.DataBind();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException sex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(sex.Message);
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Builds a comma-separated list of the checked rows' ids, for example ids 5 and 9 give
        /// "5,9," and then "5,9" after the trailing comma is cut. Nothing is deleted when no box is
        /// checked, but the grid is still reloaded.
        /// </summary>
        protected void btnEliminar_Click(object sender, System.EventArgs e)
        {
            try
            {
                string idAvances = string.Empty;
                foreach (DataGridItem dgItem in grdAvances.Items)
                {
                    CheckBox chk = (CheckBox)dgItem.Cells[4].FindControl("chkEliminar");
                    // The null check skips rows whose cell 4 has no chkEliminar control.
                    if (chk != null && chk.Checked)
                        idAvances += grdAvances.DataKeys[dgItem.ItemIndex].ToString() + ",";
                }
                if (idAvances.Length > 0)
                    idAvances = idAvances.Substring(0, idAvances.Length - 1);

                if (idAvances.Length > 0)
                    MELTEMEX.SupplyTrack.Clases.clsCartaInstrucciones.EliminarAvancesXInstruccion(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(this.ViewState["IdInstruccion"].ToString()), idAvances);

                CargarGrid();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException sex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(sex.Message);
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Builds the reference type list: a "-1" placeholder row that the add and update
        /// validators reject, then codes O, F, DT, RU, PP and CO with localized descriptions.
        /// </summary>
        public DataTable dtTiposReferencia()
        {
            DataTable dtTipos = new DataTable();
            dtTipos.Columns.Add(new DataColumn("Tipo", typeof(string)));
            dtTipos.Columns.Add(new DataColumn("Descripcion", typeof(string)));

            DataRow dr = dtTipos.NewRow();
            dr["Tipo"] = "-1";
            dr["Descripcion"] = "(------)";
            dtTipos.Rows.Add(dr);

            dr = dtTipos.NewRow();
            dr["Tipo"] = "O";
            dr["Descripcion"] = LocRM.GetString("Orden");
            dtTipos.Rows.Add(dr);

            dr = dtTipos.NewRow();
            dr["Tipo"] = "F";
            dr["Descripcion"] = LocRM.GetString("Factura");
            dtTipos.Rows.Add(dr);

            dr = dtTipos.NewRow();
            dr["Tipo"] = "DT";
            dr["Descripcion"] = LocRM.GetString("DocumentoTransporte");
            dtTipos.Rows.Add(dr);

            dr = dtTipos.NewRow();
            dr["Tipo"] = "RU";
            dr["Descripcion"] = LocRM.GetString("RecepcionUbicacion");
            dtTipos.Rows.Add(dr);

            dr = dtTipos.NewRow();
            dr["Tipo"] = "PP";
            dr["Descripcion"] = LocRM.GetString("Prepedimento");
            dtTipos.Rows.Add(dr);

            dr = dtTipos.NewRow();
            dr["Tipo"] = "CO";
            dr["Descripcion"] = LocRM.GetString("CertificadoOrigen");
            dtTipos.Rows.Add(dr);

            return dtTipos;
        }

        /// <summary>
        /// Maps a reference type code to the same localized text as dtTiposReferencia. The argument
        /// is cast to string, so it must be a string or null. Null or an unknown code returns an
        /// empty string.
        /// </summary>
        public string DescripcionTipoReferencia(object tipoReferencia)
        {
            switch ((string)tipoReferencia)
            {
                case "O":
                    return LocRM.GetString("Orden");
                case "F":
                    return LocRM.GetString("Factura");
                case "DT":
                    return LocRM.GetString("DocumentoTransporte");
                case "PP":
                    return LocRM.GetString("Prepedimento");
                case "CO":
                    return LocRM.GetString("CertificadoOrigen");
                case "RU":
                    return LocRM.GetString("RecepcionUbicacion");
                default:
                    return string.Empty;
            }            
        }

    }
}
