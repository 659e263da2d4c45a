/*
 * Code-behind for a page that creates, edits and searches conversion factors between two units of
 * measure, optionally tied to a supplier part number or a company part number. Page_Load sets the
 * culture, checks roles and fills both unit combos once. btnAplicar_Click validates the part
 * fields, saves through clsPartes and reloads the grid through CargarGrid. Selecting a grid row
 * copies its cells into the form and stores its key in ViewState["IdConversion"], which makes the
 * next save an update. The last search result is kept in ViewState, so paging and sorting rebind
 * it without a new query.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Threading;
using System.Resources;
using System.Reflection;
using System.Globalization;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;

namespace SupplyTrack.Formas
{
    /// <summary>
    /// Every handler here catches only SupplyTrackValidationException and shows its message through
    /// the cust validator, so any other exception passes out of the handler.
    /// </summary>
    public class ConversionesUM : SupplyTrackPage
    {
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaIzq;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Button btnNuevo;
        protected System.Web.UI.WebControls.Button btnClearFields;
        protected System.Web.UI.WebControls.DropDownList cboUnidadOrigen;
        protected System.Web.UI.WebControls.CompareValidator compUnidadOrigen;
        protected System.Web.UI.WebControls.DropDownList cboUnidadDestino;
        protected System.Web.UI.WebControls.CompareValidator compUnidadDestino;
        protected System.Web.UI.WebControls.TextBox txtFactor;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqFactor;
        protected System.Web.UI.WebControls.CompareValidator compFactor;
        /// <summary>
        /// Autocomplete for the supplier part number. Its valueID holds the chosen id as text, and
        /// txtIdParteProveedor keeps a copy that is used when valueID does not parse.
        /// </summary>
        protected SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd acNumParteProveedor;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdParteProveedor;
        /// <summary>
        /// Autocomplete for the company part number. The save and CargarGrid read only its valueID,
        /// while txtIdParte is a second source used only when validating the entry.
        /// </summary>
        protected SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd acPart;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdParte;
        protected System.Web.UI.WebControls.CheckBox chkActivo;
        protected System.Web.UI.WebControls.TextBox txtDescripcion;
        protected System.Web.UI.WebControls.CustomValidator cust;
        protected System.Web.UI.WebControls.Button btnAplicar;
        protected System.Web.UI.WebControls.Button btnBuscar;
        protected System.Web.UI.WebControls.Label lblResultado;
        protected System.Web.UI.HtmlControls.HtmlTable tblGrid;
        protected System.Web.UI.WebControls.DataGrid grdConversionesUM;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaDer;

        /// <summary>
        /// Rebuilt in Page_Load on every request, postbacks included, because it is not kept
        /// between requests; the handlers that run after Page_Load, and item binding, depend on it
        /// being set.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;
        protected System.Web.UI.WebControls.ValidationSummary valError;

        #region Page_Load
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The session culture drives both formatting and resource lookup, and the later
                // decimal.Parse and float.Parse calls use CurrentCulture, so the decimal separator
                // in the factor box is read by that culture's rules.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);

                // The resource base name comes from the AppStrings app setting and is looked up in
                // this assembly.
                LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                if (!IsPostBack)
                {
                    // Role checks run before any setup. Response.Redirect with one argument ends
                    // the request, so a user without the page role never gets the combos filled.
                    Restricciones();

                    //// Labels
                    compUnidadOrigen.ErrorMessage = LocRM.GetString("reqRequerido");
                    compUnidadDestino.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqFactor.ErrorMessage = LocRM.GetString("reqRequerido");

                    //// Header de grid
                    grdConversionesUM.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                    // These column indexes must match the grid layout, which the selection handler
                    // also reads by index; columns not listed here keep the header text from the
                    // markup.
                    grdConversionesUM.Columns[2].HeaderText = LocRM.GetString("De");
                    grdConversionesUM.Columns[4].HeaderText = LocRM.GetString("A");
                    grdConversionesUM.Columns[5].HeaderText = LocRM.GetString("Factor");
                    grdConversionesUM.Columns[7].HeaderText = LocRM.GetString("NumeroParteProveedor");
                    grdConversionesUM.Columns[10].HeaderText = LocRM.GetString("Date");
                    btnAplicar.Text = LocRM.GetString("Aplicar");
                    btnBuscar.Text = LocRM.GetString("Buscar");

                    //// Cargar combos
                    DataView dvParam = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, 15, true, Session["culture"].ToString()).Tables[0].DefaultView;
                    dvParam.Sort = "Nombre";

                    //// Unidad Origen
                    cboUnidadOrigen.DataValueField = "IdCatalogo";
                    cboUnidadOrigen.DataTextField = "Nombre";
                    cboUnidadOrigen.DataSource = dvParam;
                    cboUnidadOrigen.DataBind();
                    // The (------) placeholder with value -1 is added after DataBind, so it sits
                    // at the end of the list; choosing it means no unit is chosen, and
                    // LimpiarControles resets each combo to it.
                    cboUnidadOrigen.Items.Add(new ListItem("(------)", "-1"));
                    cboUnidadOrigen.SelectedValue = "-1";

                    //// Unidad Destino
                    cboUnidadDestino.DataValueField = "IdCatalogo";
                    cboUnidadDestino.DataTextField = "Nombre";
                    cboUnidadDestino.DataSource = dvParam;
                    cboUnidadDestino.DataBind();
                    cboUnidadDestino.Items.Add(new ListItem("(------)", "-1"));
                    cboUnidadDestino.SelectedValue = "-1";

                    //// Agregamos variables de estado del forma
                    this.ViewState.Add("Orden", string.Empty);
                    // Together with Orden above (the current sort expression), tblConversionesUM
                    // holds the last search result for paging and sorting, and IdConversion holds
                    // the conversion being edited, where null means a new one.
                    this.ViewState.Add("tblConversionesUM", null);
                    this.ViewState.Add("IdConversion", null);
                }

            } catch (SupplyTrackValidationException validateException)
            {
                cust.ErrorMessage = validateException.Message;
                cust.IsValid = false;
            }
        }
        #endregion

        #region Buttons Events
        #region btnClearFields
        protected void btnClearFields_Click(object sender, System.EventArgs e)
        {
            try
            {
                LimpiarControles();
            }
            catch (SupplyTrackValidationException validateException)
            {
                cust.ErrorMessage = validateException.Message;
                cust.IsValid = false;
            }
        }   
        #endregion

        #region btnNuevo_Click
        protected void btnNuevo_Click(object sender, System.EventArgs e)
        {
            try
            {
                LimpiarControles();
                New();
            }
            catch (SupplyTrackValidationException validateException)
            {
                cust.ErrorMessage = validateException.Message;
                cust.IsValid = false;
            }
        }
        #endregion

        #region btnAplicar_Click
        /// <summary>
        /// Validates the optional supplier and company part entries, saves the conversion, then
        /// either reports a duplicate or reloads the grid; a failed part lookup returns early and
        /// nothing is saved.
        /// </summary>
        protected void btnAplicar_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strConn = ApplicationSettings.ConnectionString;
                DataTable dtParte = new DataTable();

                #region Valida Num de Parte del Proveedor
                if (acNumParteProveedor.Text.Trim() != string.Empty)
                {
                    int iParteProveedor = -1;
                    // valueID is tried first and the hidden field only if that fails. If neither
                    // parses, the lookup is skipped, dtParte stays an empty table, and the
                    // not-found error is shown.
                    if (int.TryParse(acNumParteProveedor.valueID, out iParteProveedor) || int.TryParse(txtIdParteProveedor.Value, out iParteProveedor))
                    {
                        dtParte = clsPartes.ConsultarParteProveedor(strConn, iParteProveedor, int.Parse(Session["IdCompania"].ToString()), Session["culture"].ToString()).Tables[0];
                    }

                    //No existe el proveedor
                    if (dtParte.Rows.Count == 0)
                    {
                        cust.ErrorMessage = Resources.SupplyTrack.NumberPxPDoesntExist;
                        cust.IsValid = false;
                        return;
                    }
                    else
                    {
                        // On a match, the form is rewritten with the stored id, part number and
                        // description, so the saved values come from the database row rather than
                        // from the typed text.
                        txtIdParteProveedor.Value = dtParte.Rows[0]["IdParteProveedor"].ToString();
                        acNumParteProveedor.Text = dtParte.Rows[0]["ParteProveedor"].ToString();
                        txtDescripcion.Text = dtParte.Rows[0]["Descripcion"].ToString();
                    }
                }
                #endregion

                #region Valida Num de Parte de la compañia
                // Same check for the company part number, filtered by the session company; an
                // empty text box skips it, which keeps the part optional.
                DataTable dtPart = new DataTable();
                if (acPart.Text.Trim() != string.Empty)
                {
                    int iParte = -1;
                    if (int.TryParse(acPart.valueID, out iParte) || int.TryParse(txtIdParte.Value, out iParte))
                    {
                        dtPart = clsPartes.ConsultarParte(strConn, iParte, int.Parse(Session["IdCompania"].ToString())).Tables[0];
                    }

                    //No existe la parte
                    if (dtPart.Rows.Count == 0)
                    {
                        cust.ErrorMessage = Resources.SupplyTrack.NumberPDoesntExist;
                        cust.IsValid = false;
                        return;
                    }
                    else
                    {
                        txtIdParte.Value = dtPart.Rows[0]["IdParte"].ToString();
                        acPart.Text = dtPart.Rows[0]["NumeroParteCompania"].ToString();
                    }
                }
                #endregion

                // int.MinValue stands for a new conversion when nothing is being edited; otherwise
                // the id stored by the selection handler or by the previous save is used.
                int iIdConversion = int.MinValue;
                if (this.ViewState["IdConversion"] != null) iIdConversion = int.Parse(this.ViewState["IdConversion"].ToString());

                // Empty fields become -1 so the int.Parse calls below never get an empty string;
                // clearing only the text also drops the old id.
                if (txtIdParteProveedor.Value == string.Empty || acNumParteProveedor.Text == string.Empty) txtIdParteProveedor.Value = "-1";
                if (txtIdParte.Value == string.Empty || acPart.Text == string.Empty) txtIdParte.Value = "-1";
                int iPart = -1;
                // The company part id sent to the save comes from acPart.valueID alone. For
                // example, an empty valueID fails TryParse and leaves 0, and the next line turns
                // that into -1.
                int.TryParse(acPart.valueID, out iPart);
                iPart = iPart > 0 ? iPart : -1;
                // bActive is true only when an existing conversion is being edited, meaning the id
                // is neither -1 nor int.MinValue.
                bool bActive = (iIdConversion != -1 && iIdConversion != int.MinValue) ? true : false;

                // The factor is parsed as decimal under the session culture. The save returns the
                // id as text, which is parsed and written back to ViewState so the next save
                // targets that id.
                iIdConversion = int.Parse(clsPartes.AplicarConversionesUnidadesMedida(ApplicationSettings.ConnectionString, iIdConversion, int.Parse(cboUnidadOrigen.SelectedValue), int.Parse(cboUnidadDestino.SelectedValue),
                                                                                            decimal.Parse(txtFactor.Text), int.Parse(txtIdParteProveedor.Value), chkActivo.Checked, iPart, bActive));
                
                //Guardamos iIdConversion
                this.ViewState["IdConversion"] = iIdConversion;

                // A result of -1 is treated as an existing conversion, and the message's {0} is
                // filled with the Create or the Update1 text depending on whether a grid row is
                // selected.
                if (iIdConversion == -1)
                {
                    //// La Conversion ya existe.
                    cust.ErrorMessage = Resources.SupplyTrack.UnitMeasureConversionExists.Replace("{0}", grdConversionesUM.SelectedIndex == -1 ? Resources.SupplyTrack.Create : Resources.SupplyTrack.Update1);
                    cust.IsValid = false;
                }
                else
                {
                    // With no row selected this was a create, so the id is cleared and the next
                    // Aplicar inserts another conversion. With a row selected, the grid goes back
                    // to page 0 before reloading, so the page index never points past the
                    // refreshed result.
                    if (grdConversionesUM.SelectedIndex == -1)
                    {
                        //// Es nuevo
                        this.ViewState["IdConversion"] = null;
                        CargarGrid();
                    }
                    else
                    {
                        //// Es update
                        grdConversionesUM.CurrentPageIndex = 0;
                        CargarGrid();
                    }
                    lblResultado.Text = string.Empty;
                }
            }
            catch (SupplyTrackValidationException validateException)
            {
                cust.ErrorMessage = validateException.Message;
                cust.IsValid = false;
            }
        }
        #endregion

        #region btnBuscar_Click
        protected void btnBuscar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A search starts from a clean state, with no edited conversion, the first page
                // and no selected row, so a following Aplicar creates a new conversion.
                this.ViewState["IdConversion"] = null;
                grdConversionesUM.CurrentPageIndex = 0;
                grdConversionesUM.SelectedIndex = -1;
                CargarGrid();
            }
            catch (SupplyTrackValidationException validateException)
            {
                cust.ErrorMessage = validateException.Message;
                cust.IsValid = false;
            }
        }
        #endregion
        #endregion

        #region grdConversionesUM
        #region grdConversionesUM_SelectedIndexChanged
        /// <summary>
        /// Copies the selected row into the form by cell index, so these indexes must follow the
        /// grid's column order: 1 and 3 hold the unit ids, 5 the factor, 6 the supplier part id, 7
        /// its labels, 8 the active flag, 9 whether Aplicar is enabled, and 11 and 12 the company
        /// part number and id.
        /// </summary>
        protected void grdConversionesUM_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The grid's data key for the selected row becomes the edited IdConversion, which
                // turns the next Aplicar into an update.
                int iIdConversion = int.Parse(grdConversionesUM.DataKeys[grdConversionesUM.SelectedIndex].ToString());

                this.ViewState["IdConversion"] = iIdConversion;

                // Setting SelectedValue to a value that is not in the list throws, so a unit id
                // missing from the combo falls back to the -1 placeholder.
                if (cboUnidadOrigen.Items.FindByValue(grdConversionesUM.SelectedItem.Cells[1].Text) == null) cboUnidadOrigen.SelectedValue = "-1";
                else cboUnidadOrigen.SelectedValue = grdConversionesUM.SelectedItem.Cells[1].Text;

                if (cboUnidadDestino.Items.FindByValue(grdConversionesUM.SelectedItem.Cells[3].Text) == null) cboUnidadDestino.SelectedValue = "-1";
                else cboUnidadDestino.SelectedValue = grdConversionesUM.SelectedItem.Cells[3].Text;

                txtFactor.Text = grdConversionesUM.SelectedItem.Cells[5].Text;

                //Validamos si IdParteProveedor
                if (grdConversionesUM.SelectedItem.Cells[6].Text == "&nbsp;")
                {
                    // A bound cell with no value renders as &nbsp;, so this branch handles a
                    // conversion without a supplier part and resets its id fields to -1.
                    txtIdParteProveedor.Value = "-1";
                    acNumParteProveedor.Text = string.Empty;
                    acNumParteProveedor.valueID = "-1";
                    txtDescripcion.Text = string.Empty;
                }
                else
                {
                    acNumParteProveedor.valueID = string.Empty;
                    string iIdParteProveedor = grdConversionesUM.SelectedItem.Cells[6].Text;
                    txtIdParteProveedor.Value = iIdParteProveedor;
                    // The part number and description come from Label controls inside the template
                    // column, not from the cell text.
                    acNumParteProveedor.Text = ((System.Web.UI.WebControls.Label)(grdConversionesUM.SelectedItem.Cells[7].FindControl("lblParte"))).Text;
                    acNumParteProveedor.valueID = iIdParteProveedor;
                    txtDescripcion.Text = ((System.Web.UI.WebControls.Label)(grdConversionesUM.SelectedItem.Cells[7].FindControl("lblDescripcionParte"))).Text;
                }

                if (grdConversionesUM.SelectedItem.Cells[11].Text == "&nbsp;")
                {
                    acPart.Text = string.Empty;
                    acPart.valueID = string.Empty;
                    txtIdParte.Value = "-1";
                }
                else
                {
                    acPart.Text = grdConversionesUM.SelectedItem.Cells[11].Text;
                    acPart.valueID = grdConversionesUM.SelectedItem.Cells[12].Text;
                    txtIdParte.Value = grdConversionesUM.SelectedItem.Cells[12].Text;
                }

                // bool.Parse needs the cell text to be True or False; any other text throws a
                // FormatException, which the catch below does not handle.
                chkActivo.Checked = bool.Parse(grdConversionesUM.SelectedItem.Cells[8].Text);
                // Cell 9 decides whether this row may be saved again; a False there disables
                // Aplicar until LimpiarControles enables it again.
                btnAplicar.Enabled = bool.Parse(grdConversionesUM.SelectedItem.Cells[9].Text);
            }
            catch (SupplyTrackValidationException validateException)
            {
                cust.ErrorMessage = validateException.Message;
                cust.IsValid = false;
            }
        }
        #endregion

        #region grdConversionesUM_PageIndexChanged
        /// <summary>
        /// Paging rebinds the table cached in ViewState with the saved sort expression instead of
        /// querying again, so the pages show the last search result.
        /// </summary>
        private void grdConversionesUM_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            try
            {
                grdConversionesUM.CurrentPageIndex = e.NewPageIndex;
                DataView dvConversionesUM = new DataView((DataTable)this.ViewState["tblConversionesUM"]);
                dvConversionesUM.Sort = this.ViewState["Orden"].ToString();
                grdConversionesUM.DataSource = dvConversionesUM;
                grdConversionesUM.DataBind();
            }
            catch (SupplyTrackValidationException validateException)
            {
                cust.ErrorMessage = validateException.Message;
                cust.IsValid = false;
            }
        }

        #endregion

        #region grdConversionesUM_SortCommand
        private void grdConversionesUM_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
        {
            try
            {
                LimpiarControles();
                // Sorting clears the edit form first, then rebinds the cached table and stores the
                // expression in Orden so later page changes keep that order.
                DataView dvConversionesUM = new DataView((DataTable)this.ViewState["tblConversionesUM"]);
                dvConversionesUM.Sort = e.SortExpression;
                this.ViewState["Orden"] = e.SortExpression;
                grdConversionesUM.DataSource = dvConversionesUM;
                grdConversionesUM.DataBind();
            }
            catch (SupplyTrackValidationException validateException)
            {
                cust.ErrorMessage = validateException.Message;
                cust.IsValid = false;
            }
        }
        #endregion

        #region grdConversionesUM_ItemDataBound
        private void grdConversionesUM_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            try
            {
                if (LocRM != null)
                {
                    // Only data rows, including the selected one, get the localized text, and the
                    // cast expects a LinkButton as the first control of cell 0; the LocRM check
                    // above skips this if binding runs before Page_Load has built it.
                    if (e.Item.ItemType == System.Web.UI.WebControls.ListItemType.Item || e.Item.ItemType == System.Web.UI.WebControls.ListItemType.AlternatingItem || e.Item.ItemType == System.Web.UI.WebControls.ListItemType.SelectedItem)
                    {
                        ((System.Web.UI.WebControls.LinkButton)e.Item.Cells[0].Controls[0]).Text = LocRM.GetString("Seleccionar");
                    }

                }
            }
            catch (SupplyTrackValidationException validateException)
            {
                cust.ErrorMessage = validateException.Message;
                cust.IsValid = false;
            }
        }
        #endregion
        #endregion

        #region LimpiarControles
        /// <summary>
        /// Puts the form back in its new-record state: placeholders in both combos, no supplier
        /// part, active checked, Aplicar enabled and no edited id. It also hides the grid and its
        /// table, so results show again only after CargarGrid finds rows.
        /// </summary>
        private void LimpiarControles()
        {
            cboUnidadOrigen.SelectedValue = "-1";
            cboUnidadDestino.SelectedValue = "-1";
            txtFactor.Text = string.Empty;
            txtIdParteProveedor.Value = "-1";
            acNumParteProveedor.Text = string.Empty;
            acPart.Text = string.Empty;
            txtDescripcion.Text = string.Empty;
            chkActivo.Checked = true;
            btnAplicar.Enabled = true;
            this.ViewState["IdConversion"] = null;
            lblResultado.Text = string.Empty;

            //Escondemos
            grdConversionesUM.Visible = false;
            tblGrid.Visible = false;
        }
        #endregion

        #region New
        private void New()
        {
            //Quita Selected Index
            grdConversionesUM.SelectedIndex = -1;
            // Removing the selection sends the next save down the create branch and message, and
            // binding null empties the grid.
            grdConversionesUM.DataSource = null;
            grdConversionesUM.DataBind();
            tblGrid.Visible = false;
            lblResultado.Text = string.Empty;
        }
        #endregion

        #region CargarGrid
        /// <summary>
        /// Queries conversions filtered by what the form holds: both unit ids, the supplier part,
        /// the active flag, the culture, the company part, the session company and the factor. It
        /// then caches the result and binds it to the grid.
        /// </summary>
        private void CargarGrid()
        {
            try
            {
                int iParteProveedor = -1;
                int iParte = -1;
                // The query runs only when both autocomplete valueIDs parse as integers; otherwise
                // the grid and the cached table keep their previous contents.
                if (int.TryParse(acPart.valueID, out iParte) && int.TryParse(acNumParteProveedor.valueID, out iParteProveedor))
                {
                    // Ids of 0 or below are sent as -1. For example, the "-1" valueID set when a
                    // row without a supplier part is selected stays -1.
                    iParte = iParte > 0 ? iParte : -1;
                    iParteProveedor = iParteProveedor > 0 ? iParteProveedor : -1;
                    // An empty factor is sent as float.MinValue; otherwise the text is parsed as a
                    // float under the session culture, while the save parses the same box as a
                    // decimal.
                    DataTable dtResultados = clsPartes.ConsultarConversionesUnidadesMedida(ApplicationSettings.ConnectionString, int.Parse(cboUnidadOrigen.SelectedValue), int.Parse(cboUnidadDestino.SelectedValue),
                                                                                iParteProveedor, chkActivo.Checked, Session["culture"].ToString(), iParte, int.Parse(Session["IdCompania"].ToString()), 
                                                                                txtFactor.Text.Equals(string.Empty) ? float.MinValue : float.Parse(txtFactor.Text)).Tables[0];

                    // The table is cached before the row check, so paging and sorting use it even
                    // when it has no rows.
                    this.ViewState["tblConversionesUM"] = dtResultados;
                    if (dtResultados.Rows.Count == 0)
                    {
                        // With no rows the grid is hidden, but tblGrid keeps whatever visibility
                        // it already had.
                        lblResultado.Text = LocRM.GetString("BusquedaNula");
                        grdConversionesUM.Visible = false;
                    }
                    else
                    {
                        // The count text is the localized label plus the row total, for example
                        // the RegistrosEncontrados string followed by ": 3" for three rows.
                        lblResultado.Text = LocRM.GetString("RegistrosEncontrados") + ": " + dtResultados.Rows.Count.ToString();
                        grdConversionesUM.Visible = true;
                        tblGrid.Visible = true;
                    }

                    grdConversionesUM.DataSource = dtResultados;
                    grdConversionesUM.DataBind();
                }
            }
            catch (SupplyTrackValidationException validateException)
            {
                cust.ErrorMessage = validateException.Message;
                cust.IsValid = false;
            }
        }
        #endregion

        #region Restricciones
        private void Restricciones()
        {
            // Each of the three checks builds its own SecurityBLL from the login in the session.
            // The first one sends the user away from the page, while the other two only hide the
            // Aplicar and Buscar buttons.
            if (!new SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("749"))  Response.Redirect("noacceso.aspx");
            if (!new SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("759")) btnAplicar.Visible = false;
            if (!new SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("760")) btnBuscar.Visible = false;
        }
        #endregion

        #region Web Form Designer generated code
        /// <summary>
        /// InitializeComponent attaches the paging, sorting and item-binding handlers, which are
        /// private and are wired only there, before the base initialization runs.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdConversionesUM.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdConversionesUM_PageIndexChanged);
            this.grdConversionesUM.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.grdConversionesUM_SortCommand);
            this.grdConversionesUM.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdConversionesUM_ItemDataBound);
        }
        #endregion
    }
}
