/*
 * Runs the ASP.NET Web Forms page that creates and edits an instruction letter. The letter has a
 * header (type, date, author and a location picked through cascading drop-downs), a grid of
 * location users checked to receive notices, and a grid of instruction lines. On first load the
 * page either fills the form from the record named by the IdCI query value or prepares a blank
 * form; after that, the cascade handlers, grid commands and buttons post back and call the
 * clsCartaInstrucciones methods. Between postbacks, ViewState "IdCartaInstrucciones" holds the
 * saved letter id (null until the header is saved), and "tblInstrucciones" holds the last bound
 * instruction table. Saves and edits end in EnviarNotificacion, which reads the notification
 * configuration, groups recipients by language and sends one mail per language through EnviarMail.
 * Every handler catches only SupplyTrackValidationException and shows its message through the cust
 * validator, so other exceptions propagate.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Globalization;
using System.Threading;
using System.Resources;
using System.Reflection;
using System.Xml;
using MELTEMEX.Talmero.Utilities;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using SupplyTrack.WEB.UserControls;

namespace SupplyTrack.Formas
{
    /// <summary>
    /// Derives from SupplyTrackPage, which supplies the getLoginInfo member called below without
    /// qualification.
    /// </summary>
    public class CartaInstrucciones : SupplyTrackPage
    {
        protected ScriptManager scriptManager1;
        protected UpdatePanel udpPagina;
        protected HtmlTableCell tdCeldaIzq;
        protected Button btnNuevo;
        protected HtmlInputButton btnConsultar;
        protected Label lblMessage;
        protected DropDownList cboTipoEntidad;
        protected Label lblNumero;
        protected DropDownList cboEntidad;
        protected SupplyTrackTimeZoneControl tzcDate;
        protected DropDownList cboUbicacion;
        protected CompareValidator compUbicacion;
        protected DropDownList cboTipo;
        protected CompareValidator compTipo;
        protected HtmlGenericControl lblDatosUbicacion;
        /// <summary>
        /// Holds the author's login rather than the display name; Aplicar sends this value as the
        /// author of the letter.
        /// </summary>
        protected HtmlInputHidden txtElaboro;
        protected Label lblNombreElaboro;
        protected HtmlGenericControl divUsuariosUbicacion;
        /// <summary>
        /// Rows keep the chkEnviar checkbox in cell 0 and the user login as text in cell 1; Aplicar
        /// and the validation both read those fixed positions.
        /// </summary>
        protected DataGrid grdUsuariosUbicacion;
        protected CustomValidator custUsuarios;
        protected CheckBox chkActivo;
        protected ValidationSummary ValidationSummary1;
        /// <summary>
        /// Serves as the page's error display: each catch block copies the exception message here
        /// and marks it invalid, which shows the message in ValidationSummary1.
        /// </summary>
        protected CustomValidator cust;
        protected HtmlTable tblGrid;
        /// <summary>
        /// Rows keep the instruction id as text in cell 0, the edit link, checkbox and textboxes in
        /// cell 3, and the status code in cell 4; several handlers read these positions directly.
        /// </summary>
        protected DataGrid grdDetalleCI;
        protected Button btnAplicar;
        protected Button btnEliminar;
        protected HtmlGenericControl lblProceso;
        protected HtmlTableCell tdCeldaDer;
        /// <summary>
        /// Not kept across postbacks, so Page_Load creates it on every request before any event
        /// handler uses it for localized text.
        /// </summary>
        protected ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // The culture is taken from the session on every request so that resource lookups,
                // DateTime.Parse and number formatting all follow the user's language.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(((string)Session["culture"]));
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                // The resource base name comes from the AppStrings app setting and is looked up in
                // this assembly.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                if (!IsPostBack)
                {
                    // Role checks run first, so a user without access is redirected before any
                    // data is loaded.
                    Restricciones();
                    compUbicacion.ToolTip = LocRM.GetString("reqRequerido1");
                    compUbicacion.ErrorMessage = LocRM.GetString("reqRequerido");
                    compTipo.ToolTip = LocRM.GetString("reqRequerido1");
                    compTipo.ErrorMessage = LocRM.GetString("reqRequerido");
                    custUsuarios.ToolTip = LocRM.GetString("reqRequerido1");
                    custUsuarios.ErrorMessage = LocRM.GetString("reqRequerido");
                    // Column indexes 2 and 5 are fixed positions in the grid markup; reordering
                    // the columns there would relabel the wrong headers.
                    grdDetalleCI.Columns[2].HeaderText = LocRM.GetString("Instrucciones");
                    grdDetalleCI.Columns[5].HeaderText = LocRM.GetString("Eliminar");
                    btnAplicar.Text = LocRM.GetString("Aplicar");
                    btnEliminar.Text = LocRM.GetString("Eliminar");
                    chkActivo.Text = LocRM.GetString("Activo");
                    // Defaults to "-1", the value of the placeholder added to cboTipo at the end
                    // of this block, so a new letter shows no type selected.
                    string strTipo = "-1";
                    string strConnectionString = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
                    // Both keys start as null; a null id is how Aplicar and the Agregar command
                    // know the letter has not been saved yet.
                    ViewState.Add("IdCartaInstrucciones", null);
                    ViewState.Add("tblInstrucciones", null);
                    if (Request.QueryString["IdCI"] != null)
                    {
                        // IdCI is parsed with int.Parse, so a non-numeric value throws
                        // FormatException, which the catch below does not handle. The result is
                        // read as three tables: 0 is the header, 1 is the recipient users and 2 is
                        // the instruction lines. Taking Rows[0] means an unknown id throws instead
                        // of showing an empty form.
                        DataSet dsCartaInstrucciones = clsCartaInstrucciones.ConsultarCartaInstrucciones(strConnectionString, int.Parse(Request.QueryString["IdCI"]), Session["culture"].ToString());
                        DataRow drCartaInstrucciones = dsCartaInstrucciones.Tables[0].Rows[0];
                        ViewState["IdCartaInstrucciones"] = drCartaInstrucciones["IdCartaInstrucciones"].ToString();
                        lblNumero.Text = drCartaInstrucciones["Numero"].ToString();
                        // Date and time come back as separate columns and are joined with a space
                        // and parsed under the culture set above.
                        tzcDate.CompanyDateTime = DateTime.Parse(drCartaInstrucciones["Fecha"].ToString() + " " + drCartaInstrucciones["Hora"].ToString());
                        strTipo = drCartaInstrucciones["Tipo"].ToString();
                        txtElaboro.Value = drCartaInstrucciones["Elaboro"].ToString();
                        lblNombreElaboro.Text = drCartaInstrucciones["NombreElaboro"].ToString();
                        // In edit mode each cascade combo gets only the saved option, so entity
                        // and location cannot be changed here; btnNuevo reloads the full catalog
                        // when it sees this single item.
                        cboTipoEntidad.Items.Add(new ListItem(drCartaInstrucciones["DescripcionTipoEntidad"].ToString(), drCartaInstrucciones["TipoEntidad"].ToString()));
                        cboTipoEntidad.SelectedIndex = 0;
                        cboEntidad.Items.Add(new ListItem(drCartaInstrucciones["EntidadUbicacion"].ToString(), drCartaInstrucciones["IdEntidad"].ToString()));
                        cboEntidad.SelectedIndex = 0;
                        cboUbicacion.Items.Add(new ListItem(drCartaInstrucciones["DescripcionUbicacion"].ToString(), drCartaInstrucciones["IdUbicacion"].ToString()));
                        cboUbicacion.SelectedIndex = 0;
                        string strTabla;
                        // Builds the same location detail table that DespeglarDatosUbicacion
                        // builds, using values from the letter query instead of a separate
                        // location lookup.
                        strTabla = "<table border='0' width='100%'>";
                        strTabla = strTabla + "<tr><td width='81px'><asp:Label runat='server' CssClass='labelEtiquetas'>" + LocRM.GetString("Numero") + ":</asp:label></td>" +
                                   "<td width='367px'>" + drCartaInstrucciones["NumeroUbicacion"].ToString() + "</td></tr>";
                        strTabla = strTabla + "<tr><td><asp:Label runat='server' CssClass='labelEtiquetas'>" + LocRM.GetString("Tipo") + ":</asp:label></td>" +
                                   "<td width='367px'>" + drCartaInstrucciones["NombreTipoUbicacion"].ToString() + "</td></tr>";
                        strTabla = strTabla + "<tr><td><asp:Label runat='server' CssClass='labelEtiquetas'>" + LocRM.GetString("Domicilio") + ":</asp:label></td>" +
                                   "<td>" + drCartaInstrucciones["Domicilio"].ToString() + "</td></tr>";
                        strTabla = strTabla + "<tr><td><asp:Label runat='server' CssClass='labelEtiquetas'>" + LocRM.GetString("Ciudad") + ":</asp:label></td>" +
                                   "<td>" + drCartaInstrucciones["Ciudad"].ToString() + "</td></tr>";
                        strTabla = strTabla + "<tr><td><asp:Label runat='server' CssClass='labelEtiquetas'>" + LocRM.GetString("Estado") + ":</asp:label></td>" +
                                   "<td>" + drCartaInstrucciones["Estado"].ToString() + "</td></tr>";
                        strTabla = strTabla + "<tr><td><asp:Label runat='server' CssClass='labelEtiquetas'>" + LocRM.GetString("Pais") + ":</asp:label></td>" +
                                   "<td>" + drCartaInstrucciones["NombrePais"].ToString() + "</td></tr>";
                        strTabla = strTabla + "<tr><td><asp:Label runat='server' CssClass='labelEtiquetas'>" + LocRM.GetString("CP") + ":</asp:label></td>" +
                                   "<td>" + drCartaInstrucciones["CP"].ToString() + "</td></tr>";
                        strTabla = strTabla + "</table>";
                        lblDatosUbicacion.InnerHtml = strTabla;
                        lblDatosUbicacion.Visible = true;
                        grdUsuariosUbicacion.DataSource = dsCartaInstrucciones.Tables[1];
                        grdUsuariosUbicacion.DataBind();
                        // The users panel is hidden when the letter has no recipients.
                        divUsuariosUbicacion.Visible = grdUsuariosUbicacion.Items.Count > 0;
                        // Keeps table 2 so that grid edit and cancel can rebind without another
                        // database call.
                        ViewState["tblInstrucciones"] = dsCartaInstrucciones.Tables[2];
                        grdDetalleCI.DataSource = dsCartaInstrucciones.Tables[2];
                        grdDetalleCI.DataBind();
                    }
                    else
                    {
                        // A new letter starts at the server's current time, with the signed-in
                        // user as author; the user's display name is looked up for the label only.
                        tzcDate.CompanyDateTime = DateTime.Now;
                        txtElaboro.Value = User.Identity.Name;
                        lblNombreElaboro.Text = clsAcceso.ConsultarDatosUsuario(strConnectionString, txtElaboro.Value, int.Parse(Session["IdEntidad"].ToString()), Session["culture"].ToString()).Tables[0].Rows[0]["UserName"].ToString();
                        // Entity types come from the catalog query. Column StringVar1 becomes each
                        // option's value and Nombre its text, and the list is sorted by Nombre
                        // with the placeholder selected.
                        DataView dvTiposEnt = clsCatalogos.ConsultaCatalogo(strConnectionString, int.MinValue, 26, true, Session["culture"].ToString()).Tables[0].DefaultView;
                        CargarCombo(cboTipoEntidad, dvTiposEnt, "Nombre", "StringVar1", "Nombre", "-1");
                        // Resets the lower cascade levels to their placeholder, clearing the
                        // location details and the users grid.
                        CargarComboEntidad("-1", -1);
                        CargarComboUbicacion(-1, -1);
                        // Binds an empty table that has the instruction schema, so the grid
                        // renders with no rows and its footer can be used to add the first line.
                        grdDetalleCI.DataSource = dtInstrucciones();
                        grdDetalleCI.DataBind();
                    }
                    // The type list is built after both branches so that new and edited letters
                    // get the same options; the saved one-letter code or "-1" is then selected.
                    // Setting SelectedValue to a code not among these five throws
                    // ArgumentOutOfRangeException.
                    cboTipo.Items.Add(new ListItem(LocRM.GetString("Importacion"), "I"));
                    cboTipo.Items.Add(new ListItem(LocRM.GetString("Exportacion"), "E"));
                    cboTipo.Items.Add(new ListItem(LocRM.GetString("CambioUbicacion"), "C"));
                    cboTipo.Items.Add(new ListItem(LocRM.GetString("ManejoMercancias"), "M"));
                    cboTipo.Items.Add(new ListItem("(------)", "-1"));
                    cboTipo.SelectedValue = strTipo;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Reloads locations for the chosen entity with none selected. The placeholder value "-1"
        /// parses to -1, which clears the location combo, details and users instead of querying.
        /// </summary>
        protected void cboEntidad_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                CargarComboUbicacion(int.Parse(cboEntidad.SelectedValue), -1);
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Reloads entities for the chosen type; choosing the placeholder "-1" clears the entity
        /// and location combos and the details below them.
        /// </summary>
        protected void cboTipoEntidad_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                CargarComboEntidad(cboTipoEntidad.SelectedValue, -1);
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Shows the details and recipient users of the chosen location; -1 hides them.
        /// </summary>
        protected void cboUbicacion_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DespeglarDatosUbicacion(int.Parse(cboUbicacion.SelectedValue));
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Resets the form to a new, unsaved letter without reloading the page. Clearing the
        /// ViewState id makes the next Aplicar insert instead of update. The author fields are left
        /// as they were.
        /// </summary>
        protected void btnNuevo_Click(object sender, EventArgs e)
        {
            try
            {
                ViewState["IdCartaInstrucciones"] = null;
                lblNumero.Text = String.Empty;
                tzcDate.Clear();
                cboTipo.SelectedValue = "-1";
                grdDetalleCI.EditItemIndex = -1;
                grdDetalleCI.DataSource = dtInstrucciones();
                grdDetalleCI.DataBind();
                chkActivo.Checked = true;
                // A count of one means the combo holds only the single saved entry from edit mode,
                // so the full type catalog is loaded; when the catalog is already loaded it is
                // reused.
                if (cboTipoEntidad.Items.Count == 1)
                {
                    DataView dvTiposEnt = clsCatalogos.ConsultaCatalogo(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.MinValue, 26, true, Session["culture"].ToString()).Tables[0].DefaultView;
                    CargarCombo(cboTipoEntidad, dvTiposEnt, "Nombre", "StringVar1", "Nombre", "-1");
                }
                // The placeholder "-1" is always present because CargarCombo appends it, so this
                // selection cannot miss.
                cboTipoEntidad.SelectedValue = "-1";
                CargarComboEntidad("-1", -1);
                CargarComboUbicacion(-1, -1);
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
        protected void btnAplicar_Click(object sender, EventArgs e)
        {
            try
            {
                // Page.IsValid reflects validators run before this handler; Aplicar sets
                // custUsuarios itself and checks again.
                if (!Page.IsValid)
                    return;
                Aplicar();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Puts the clicked row in edit mode and hides the footer so the add row is not shown while
        /// a line is being edited. It rebinds from the ViewState copy instead of the database.
        /// </summary>
        private void grdDetalleCI_EditCommand(object source, DataGridCommandEventArgs e)
        {
            try
            {
                grdDetalleCI.EditItemIndex = e.Item.ItemIndex;
                grdDetalleCI.ShowFooter = false;
                grdDetalleCI.DataSource = (DataTable)ViewState["tblInstrucciones"];
                grdDetalleCI.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Leaves edit mode, restores the footer and rebinds the last stored table.
        /// </summary>
        private void grdDetalleCI_CancelCommand(object source, DataGridCommandEventArgs e)
        {
            try
            {
                grdDetalleCI.EditItemIndex = -1;
                grdDetalleCI.ShowFooter = true;
                grdDetalleCI.DataSource = (DataTable)ViewState["tblInstrucciones"];
                grdDetalleCI.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Saves the edited text of an existing line, then reloads the grid from the database.
        /// </summary>
        private void grdDetalleCI_UpdateCommand(object source, DataGridCommandEventArgs e)
        {
            try
            {
                grdDetalleCI.EditItemIndex = -1;
                grdDetalleCI.ShowFooter = true;
                // The row id is read from the text of cell 0, and the new text from the
                // txtInstruccion textbox in cell 3.
                int idInstruccion = int.Parse(e.Item.Cells[0].Text);
                string strInstruccion = ((TextBox)e.Item.Cells[3].FindControl("txtInstruccion")).Text;
                // The call's return value replaces the row id, and that returned value is what
                // EnviarNotificacion receives as the letter id.
                idInstruccion = clsCartaInstrucciones.AplicarDetalleCartaInstrucciones(SupplyTrack.Tools.ApplicationSettings.ConnectionString, idInstruccion, strInstruccion);
                CargarGrid();
                EnviarNotificacion("Modificar", idInstruccion);
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Handles only the "Agregar" command raised from the footer; the other commands have their
        /// own handlers.
        /// </summary>
        private void grdDetalleCI_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            try
            {
                if (e.CommandName == "Agregar")
                {
                    // A new line needs a letter id, so an unsaved letter is first saved through
                    // Aplicar, which also sends that save's own notification.
                    if (ViewState["IdCartaInstrucciones"] == null)
                        Aplicar();
                    string strInstruccion = ((TextBox)e.Item.Cells[3].FindControl("txtInstruccionNueva")).Text;
                    // int.MinValue fills the line-id slot, the same no-id value Aplicar uses for
                    // an unsaved letter, and each added line starts with status "N".
                    int idInstruccion = clsCartaInstrucciones.AplicarDetalleCartaInstrucciones(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.MinValue, int.Parse(ViewState["IdCartaInstrucciones"].ToString()), strInstruccion, "N");
                    CargarGrid();
                    //idInstruccion se regresa como id de carta de instrucciones aunque no se use porque las otras funciones no posibilitan crear la sobrecarga nnecesaria
                    if (ViewState["IdCartaInstrucciones"] != null)
                        EnviarNotificacion("Modificar", int.Parse(ViewState["IdCartaInstrucciones"].ToString()));
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Runs for every bound row but acts only on data rows; header and footer rows pass through
        /// unchanged.
        /// </summary>
        private void grdDetalleCI_ItemDataBound(Object sender, DataGridItemEventArgs e)
        {
            try
            {
                switch (e.Item.ItemType)
                {
                    case ListItemType.Item:
                    case ListItemType.AlternatingItem:
                        // Cell 4 holds the status code. Lines in any status other than "N" lose
                        // their edit link and delete checkbox, so only new lines can be changed or
                        // removed from this page.
                        if (e.Item.Cells[4].Text != "N")
                        {
                            ((LinkButton)e.Item.Cells[3].FindControl("lnkEditar")).Visible = false;
                            ((CheckBox)e.Item.Cells[3].FindControl("chkEliminar")).Visible = false;
                        }
                        break;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Deletes every checked instruction line in one call and then reloads the grid.
        /// </summary>
        protected void btnEliminar_Click(object sender, EventArgs e)
        {
            try
            {
                string idInstrucciones = string.Empty;
                CheckBox chk;
                // Collects the ids as a comma list; for example, checked rows 12 and 15 give
                // "12,15," and then "12,15" once the trailing comma is cut.
                foreach (DataGridItem dgItem in grdDetalleCI.Items)
                {
                    chk = (CheckBox)dgItem.Cells[3].FindControl("chkEliminar");
                    if (chk != null && chk.Checked)
                        idInstrucciones = idInstrucciones + dgItem.Cells[0].Text + ",";
                }
                if (idInstrucciones.Length > 0)
                    idInstrucciones = idInstrucciones.Substring(0, idInstrucciones.Length - 1);
                // Checked again after trimming so that nothing is sent to the database when no box
                // is checked.
                if (idInstrucciones.Length > 0)
                {
                   clsCartaInstrucciones.EliminarInstrucciones(SupplyTrack.Tools.ApplicationSettings.ConnectionString, idInstrucciones);
                    CargarGrid();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Sorts the view, binds it, then appends the "(------)" placeholder with value "-1" as the
        /// last item. The requested value is selected if present; otherwise the placeholder is
        /// selected, so passing "-1" always lands on the placeholder.
        /// </summary>
        private void CargarCombo(DropDownList cbo, DataView dv, string strSort, string strValue, string strText, string strSelectedValue)
        {
            try
            {
                dv.Sort = strSort;
                cbo.DataValueField = strValue;
                cbo.DataTextField = strText;
                cbo.DataSource = dv;
                cbo.DataBind();
                cbo.Items.Add(new ListItem("(------)", "-1"));
                if (cbo.Items.FindByValue(strSelectedValue) == null)
                    cbo.SelectedValue = "-1";
                else
                    cbo.SelectedValue = strSelectedValue;
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// The placeholder type "-1" clears both lower combos to their placeholder, hides the
        /// location details and rebinds the users grid with an empty schema.
        /// </summary>
        private void CargarComboEntidad(string tipoEntidad, int idEntidad)
        {
            try
            {
                if (tipoEntidad == "-1")
                {
                    cboEntidad.Items.Clear();
                    cboEntidad.Items.Add(new ListItem("(------)", "-1"));
                    cboEntidad.SelectedValue = "-1";
                    cboUbicacion.Items.Clear();
                    cboUbicacion.Items.Add(new ListItem("(------)", "-1"));
                    cboUbicacion.SelectedValue = "-1";
                    lblDatosUbicacion.InnerHtml = string.Empty;
                    lblDatosUbicacion.Visible = false;
                    grdUsuariosUbicacion.DataSource = dtUsuarios();
                    grdUsuariosUbicacion.DataBind();
                    divUsuariosUbicacion.Visible = grdUsuariosUbicacion.Items.Count > 0;
                }
                else
                {
                    // Loads the child entities of the company in Session["IdCompania"] for the
                    // chosen type, sorted by RazonSocial, and selects idEntidad when it is in the
                    // list.
                    DataView dvEntHija = clsEntidad.ConsultarEntidadesHijas(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(Session["IdCompania"].ToString()), tipoEntidad, true).Tables[0].DefaultView;
                    CargarCombo(cboEntidad, dvEntHija, "RazonSocial", "IdEntidad", "RazonSocial", idEntidad.ToString());
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// When idEntidad is -1 it clears everything below the entity level. Otherwise the query
        /// uses cboEntidad's current selection rather than the idEntidad argument, so cboEntidad
        /// must already be set when this is called.
        /// </summary>
        private void CargarComboUbicacion(int idEntidad, int idUbicacion)
        {
            try
            {
                if (idEntidad == -1)
                {
                    cboUbicacion.Items.Clear();
                    cboUbicacion.Items.Add(new ListItem("(------)", "-1"));
                    lblDatosUbicacion.InnerHtml = string.Empty;
                    lblDatosUbicacion.Visible = false;
                    grdUsuariosUbicacion.DataSource = dtUsuarios();
                    grdUsuariosUbicacion.DataBind();
                    divUsuariosUbicacion.Visible = grdUsuariosUbicacion.Items.Count > 0;
                }
                else
                {
                    DataView dvUbica = clsUbicacion.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(cboEntidad.SelectedValue), true, Session["culture"].ToString()).Tables[0].DefaultView;
                    // After loading the list it shows the details of idUbicacion; the value -1
                    // selects the placeholder and hides the details.
                    CargarCombo(cboUbicacion, dvUbica, "DescripcionyCiudad", "IdUbicacion", "DescripcionyCiudad", idUbicacion.ToString());
                    DespeglarDatosUbicacion(idUbicacion);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// The value -1 hides the detail block and binds an empty users table. Any other id loads
        /// that location's address into an HTML table and lists its contacts and administrators as
        /// possible recipients.
        /// </summary>
        private void DespeglarDatosUbicacion(int idUbicacion)
        {
            try
            {
                if (idUbicacion == -1)
                {
                    lblDatosUbicacion.InnerHtml = string.Empty;
                    lblDatosUbicacion.Visible = false;
                    grdUsuariosUbicacion.DataSource = dtUsuarios();
                    grdUsuariosUbicacion.DataBind();
                }
                else
                {
                    // Only the first row of the location query is used, so an unknown id throws
                    // when Rows[0] is read.
                    DataTable dtUbica = clsUbicacion.ConsultarUbicacionXId(SupplyTrack.Tools.ApplicationSettings.ConnectionString, idUbicacion, Session["culture"].ToString()).Tables[0];
                    
                    string strTabla;
                    strTabla = "<table border='0' width='100%'>";
                    strTabla = strTabla + "<tr><td width='81px'><asp:Label runat='server' CssClass='labelEtiquetas'>" + LocRM.GetString("Numero") + ":<asp:label/></td>" +
                               "<td width='70%'>" + dtUbica.Rows[0]["NumeroUbicacion"].ToString() + "</td></tr>";
                    strTabla = strTabla + "<tr><td><asp:Label runat='server' CssClass='labelEtiquetas'>" + LocRM.GetString("Tipo") + ":<asp:label/></td>" +
                               "<td width='70%'>" + dtUbica.Rows[0]["NombreTipoUbicacion"].ToString() + "</td></tr>";
                    strTabla = strTabla + "<tr><td><asp:Label runat='server' CssClass='labelEtiquetas'>" + LocRM.GetString("Domicilio") + ":<asp:label/></td>" +
                               "<td>" + dtUbica.Rows[0]["Domicilio"].ToString() + "</td></tr>";
                    strTabla = strTabla + "<tr><td><asp:Label runat='server' CssClass='labelEtiquetas'>" + LocRM.GetString("Ciudad") + ":<asp:label/></td>" +
                               "<td>" + dtUbica.Rows[0]["Ciudad"].ToString() + "</td></tr>";
                    strTabla = strTabla + "<tr><td><asp:Label runat='server' CssClass='labelEtiquetas'>" + LocRM.GetString("Estado") + ":<asp:label/></td>" +
                               "<td>" + dtUbica.Rows[0]["Estado"].ToString() + "</td></tr>";
                    strTabla = strTabla + "<tr><td><asp:Label runat='server' CssClass='labelEtiquetas'>" + LocRM.GetString("Pais") + ":<asp:label/></td>" +
                               "<td>" + dtUbica.Rows[0]["NombrePais"].ToString() + "</td></tr>";
                    strTabla = strTabla + "<tr><td><asp:Label runat='server' CssClass='labelEtiquetas'>" + LocRM.GetString("CP") + ":<asp:label/></td>" +
                               "<td>" + dtUbica.Rows[0]["CP"].ToString() + "</td></tr>";
                    strTabla = strTabla + "</table>";
                    lblDatosUbicacion.InnerHtml = strTabla;
                    lblDatosUbicacion.Visible = true;

                    // Adds an Enviar column defaulting to false, so each listed user has a false
                    // Enviar value to bind and the user table matches the schema of dtUsuarios.
                    DataTable dtUsuariosDestino = clsAcceso.ConsultarContactoyAdministradoresUbicacion(SupplyTrack.Tools.ApplicationSettings.ConnectionString, idUbicacion).Tables[0];
                    DataColumn dc = new DataColumn("Enviar", typeof(Boolean));
                    dc.DefaultValue = false;
                    dtUsuariosDestino.Columns.Add(dc);
                    DataView dvUsuDest = dtUsuariosDestino.DefaultView;
                    // Recipients are shown in UserName order.
                    dvUsuDest.Sort = "UserName";

                    grdUsuariosUbicacion.DataSource = dvUsuDest;
                    grdUsuariosUbicacion.DataBind();
                }
                // Set after either branch so that the panel shows only when the grid has rows.
                divUsuariosUbicacion.Visible = grdUsuariosUbicacion.Items.Count > 0;
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Requires a saved letter, because it parses the ViewState id and a null id would fail. It
        /// reloads the lines from the database and refreshes the ViewState copy that edit and
        /// cancel rebind from.
        /// </summary>
        private void CargarGrid()
        {
            try
            {
                DataTable dtInstrucciones = clsCartaInstrucciones.ConsultarDetalleCartaInstrucciones(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(ViewState["IdCartaInstrucciones"].ToString())).Tables[0];
                grdDetalleCI.DataSource = dtInstrucciones;
                grdDetalleCI.DataBind();
                ViewState["tblInstrucciones"] = dtInstrucciones;
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Turns a one-letter status code into localized text: N, R, P, T and C each map to a
        /// resource string, and a null reference or any other code returns an empty string.
        /// </summary>
        public string DescripcionEstatus(object estatus)
        {
            string strEstatus = (string)estatus;
            if (strEstatus != null)
                switch (strEstatus)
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
                }
            return string.Empty;
        }
        /// <summary>
        /// Returns an empty table with the instruction grid's columns, so the grid can bind with
        /// zero rows.
        /// </summary>
        private DataTable dtInstrucciones()
        {
            DataTable dtInstrucciones = new DataTable();
            dtInstrucciones.Columns.Add(new DataColumn("Numero", typeof(int)));
            dtInstrucciones.Columns.Add(new DataColumn("IdInstruccion", typeof(int)));
            dtInstrucciones.Columns.Add(new DataColumn("Instruccion", typeof(string)));
            dtInstrucciones.Columns.Add(new DataColumn("Estatus", typeof(string)));
            return dtInstrucciones;
        }
        /// <summary>
        /// Returns an empty table with the users grid's columns, including the boolean Enviar
        /// column, used when no location is selected.
        /// </summary>
        private DataTable dtUsuarios()
        {
            DataTable dtUsuarios = new DataTable();
            dtUsuarios.Columns.Add(new DataColumn("Login", typeof(string)));
            dtUsuarios.Columns.Add(new DataColumn("UserName", typeof(string)));
            dtUsuarios.Columns.Add(new DataColumn("Email", typeof(string)));
            dtUsuarios.Columns.Add(new DataColumn("Enviar", typeof(Boolean)));
            return dtUsuarios;
        }
        /// <summary>
        /// Saves the letter header, its recipient users and any checked line deletions, then
        /// notifies. At least one recipient must be checked: the loop stops at the first checked
        /// box, and if none is checked custUsuarios fails and the method returns without saving.
        /// </summary>
        private void Aplicar()
        {
            try
            {
                bool bchk = false;
                DataGridItem dgritem;
                foreach (DataGridItem item in grdUsuariosUbicacion.Items)
                {
                    dgritem = (DataGridItem)item;
                    CheckBox chkEn = (CheckBox)dgritem.Cells[0].FindControl("chkEnviar");
                    if (chkEn.Checked)
                    {
                        bchk = true;
                        break;
                    }
                }
                custUsuarios.IsValid = bchk;
                if (!Page.IsValid)
                    return;

                string strConnectionString = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
                // int.MinValue stands for "no value" for both the id and the number of an unsaved
                // letter. An existing id switches the notification action from "Generar" to
                // "Modificar".
                int idCartaInstrucciones = int.MinValue;
                int numero = int.MinValue;
                string accion = "Generar";
                if (ViewState["IdCartaInstrucciones"] != null)
                {
                    idCartaInstrucciones = int.Parse(ViewState["IdCartaInstrucciones"].ToString());
                    accion = "Modificar";
                }
                if (lblNumero.Text != string.Empty)
                    numero = int.Parse(lblNumero.Text);
                // The date is sent as text in the fixed pattern yyyyMMdd HH:mm, with a 24-hour
                // clock, so it does not depend on the user's culture.
                string strFechaHora = tzcDate.CompanyDateTime.ToString("yyyyMMdd HH:mm");

                DataTable dtCartaInstrucciones = clsCartaInstrucciones.AplicarCartaInstrucciones
                    (
                        strConnectionString,
                        idCartaInstrucciones,
                        numero,
                        strFechaHora,
                        cboTipo.SelectedValue,
                        txtElaboro.Value,
                        int.Parse(Session["IdCompania"].ToString()),
                        int.Parse(cboUbicacion.SelectedValue),
                        true
                    );
                // The returned row carries the id and number assigned to the letter; storing the
                // id makes later adds and saves update this same letter.
                ViewState["IdCartaInstrucciones"] = dtCartaInstrucciones.Rows[0]["IdCartaInstrucciones"].ToString();
                idCartaInstrucciones = int.Parse(dtCartaInstrucciones.Rows[0]["IdCartaInstrucciones"].ToString());
                lblNumero.Text = dtCartaInstrucciones.Rows[0]["Numero"].ToString();
                // Recipients are replaced, not merged: all stored users are removed, then each
                // checked row is re-added with the login from cell 1, so unchecking a user removes
                // them from the letter.
                clsCartaInstrucciones.EliminarUsuariosXCartaInstrucciones(strConnectionString, idCartaInstrucciones);
                string idUsuariosDestino = string.Empty;
                foreach (DataGridItem item in grdUsuariosUbicacion.Items)
                {
                    dgritem = (DataGridItem)item;
                    CheckBox chkEn = (CheckBox)dgritem.Cells[0].FindControl("chkEnviar");
                    if (chkEn.Checked)
                    {
                        clsCartaInstrucciones.AplicarUsuariosXCartaInstrucciones(strConnectionString, idCartaInstrucciones, dgritem.Cells[1].Text);
                    }
                }
                // Applies the same checked-line deletion as btnEliminar, so a single save also
                // removes the lines marked for deletion.
                string idInstrucciones = string.Empty;
                CheckBox chk;
                foreach (DataGridItem dgItem in grdDetalleCI.Items)
                {
                    chk = (CheckBox)dgItem.Cells[3].FindControl("chkEliminar");
                    if (chk != null && chk.Checked)
                        idInstrucciones = idInstrucciones + dgItem.Cells[0].Text + ",";
                }
                if (idInstrucciones.Length > 0)
                    idInstrucciones = idInstrucciones.Substring(0, idInstrucciones.Length - 1);
                if (idInstrucciones.Length > 0)
                    clsCartaInstrucciones.EliminarInstrucciones(strConnectionString, idInstrucciones);
                CargarGrid();
                //Determinar accion a realizar, enfocada a las notificaciones del evento de carta de instrucciones
                if (!chkActivo.Checked)
                    accion = "Cancelar";
                // chkActivo affects only the notification here: an unchecked box sends "Cancelar"
                // instead of "Generar" or "Modificar".
                EnviarNotificacion(accion, idCartaInstrucciones);
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Checks three role codes against the session login. Lacking the first redirects to
        /// noacceso.aspx, which ends the response; lacking the second disables saving; lacking the
        /// third hides the query button.
        /// </summary>
        private void Restricciones()
        {
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("785")) Response.Redirect("noacceso.aspx");
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("805")) btnAplicar.Enabled = false;
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("806")) btnConsultar.Visible = false;
        }
        /// <summary>
        /// Finds which actors are configured for the "CI" module and this action, turns them into
        /// recipients and sends one mail per notification language. Only the last mail sent is
        /// written to the notification log.
        /// </summary>
        private void EnviarNotificacion(string accion, int idCartaInstrucciones)
        {
            try
            {
                LoginInfo sessionLoginInfo = getLoginInfo();
                string strConnectionString = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
                DataTable dtTipoNotificacion = clsNotificaciones.ConsultarConfiguracionNotificaciones(strConnectionString, "CI", accion, int.Parse(Session["IdCompania"].ToString())).Tables[0];
                // The list starts and ends with commas so that a search for ",PER," or ",SCL,"
                // matches a whole code. For example, two non-personalized actors A and B plus any
                // personalized rows give ",A,B,PER,", with PER added only once.
                string destinatarios = ",";
                DataRow dr;
                bool enviarSCL;
                foreach (DataRow row in dtTipoNotificacion.Rows)
                {
                    dr = (DataRow)row;
                    if (!bool.Parse(dr["Personalizada"].ToString()))
                        destinatarios = destinatarios + dr["Actor"].ToString() + ",";
                    else
                    {
                        if (!destinatarios.Contains(",PER,"))
                            destinatarios = destinatarios + "PER" + ",";
                    }
                }
                // The SCL actor sets the read-confirmation flag that is passed to EnviarMail for
                // every language group.
                enviarSCL = (destinatarios.IndexOf(",SCL,") > -1);
                destinatarios.Replace("SCL,", string.Empty);
                // When no configuration row applies, nothing is sent or logged.
                if (destinatarios == ",")
                    return;

                DataTable dtDestinatariosNotificacion = clsNotificaciones.ConsultarDestinatariosNotificacionCartaInstrucciones(strConnectionString, idCartaInstrucciones, destinatarios, User.Identity.Name, int.Parse(Session["IdCompania"].ToString())).Tables[0];
                string dests = string.Empty;
                string idioma = string.Empty;
                string[] valoresEmail = null; //Posicion 0 = Remitente, 1 = Asunto, 2 = Mensaje
                // Addresses are grouped by consecutive rows that share a language, and a group is
                // sent when the language changes. For example, rows in languages X, X, Y send one
                // mail to two addresses in X during the loop and one to the Y address after it. A
                // language that appears again later starts a separate mail.
                foreach (DataRow row in dtDestinatariosNotificacion.Rows)
                {
                    dr = (DataRow)row;
                    if (dr["IdiomaNotificacion"].ToString() == idioma)
                    {
                        dests = dests + dr["Email"].ToString() + ",";
                    }
                    else
                    {
                        if (dests != string.Empty)
                        {
                            valoresEmail = EnviarMail(idCartaInstrucciones, dests, idioma, enviarSCL, accion, sessionLoginInfo.Culture, sessionLoginInfo.Login, sessionLoginInfo.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]);
                            dests = string.Empty;
                        }
                        idioma = dr["IdiomaNotificacion"].ToString();
                        dests = dests + dr["Email"].ToString() + ",";
                    }
                }
                // Sends the last group, which the loop never flushes itself.
                if (dests != string.Empty)
                {
                    valoresEmail = EnviarMail(idCartaInstrucciones, dests, idioma, enviarSCL, accion, sessionLoginInfo.Culture, sessionLoginInfo.Login, sessionLoginInfo.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]);
                    dests = string.Empty;
                }
                // Logs the sender, subject and message id of the final mail together with the
                // whole recipient table.
                if (valoresEmail != null)
                    clsNotificaciones.AplicarBitacoraNotificaciones(strConnectionString, "CI", idCartaInstrucciones, User.Identity.Name, valoresEmail[0], valoresEmail[1], valoresEmail[2], dtDestinatariosNotificacion);
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Builds the mail for one language group. The letter and instruction tables are renamed
        /// and related with Nested set, so that in the XML view each instruction element sits
        /// inside its letter element. That document, plus the site address and action elements, is
        /// rendered through the XSLT template and sent from the letter's URG_Email address. It
        /// returns sender, subject and message id for the notification log.
        /// </summary>
        private string[] EnviarMail(int idCartaInstrucciones, string destinatarios, string idiomaNotificacion, bool confirmacionLectura, string accion, string culture, string login, int company, string site)
        {
            DataSet dsMessage = clsNotificaciones.ConsultarDatosNotificacionCartaInstrucciones(SupplyTrack.Tools.ApplicationSettings.ConnectionString, idCartaInstrucciones, User.Identity.Name, idiomaNotificacion);
            dsMessage.Tables[0].TableName = "CartaInstrucciones";
            dsMessage.Tables[1].TableName = "Instrucciones";
            dsMessage.Relations.Add("InstruccionesXCartaInstrucciones", dsMessage.Tables["CartaInstrucciones"].Columns["IdCartaInstrucciones"], dsMessage.Tables["Instrucciones"].Columns["IdCartaInstrucciones"]).Nested = true;
            dsMessage.EnforceConstraints = false;
            
            // XmlDataDocument exposes the DataSet as XML; SelectSingleNode then finds the first
            // letter element, where the extra values for the template are appended.
            XmlDataDocument docMessage = new XmlDataDocument(dsMessage);
            XmlNode docMessageParent = docMessage.SelectSingleNode("//CartaInstrucciones");
            XmlElement docMessageChild = docMessage.CreateElement("URLSitio");
            docMessageChild.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            docMessageParent.AppendChild(docMessageChild);
            docMessageChild = docMessage.CreateElement("URLSitioEstilo");
            docMessageChild.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            docMessageParent.AppendChild(docMessageChild);
            // AccionRealizada carries the action text (Generar, Modificar or Cancelar) into the
            // template.
            docMessageChild = docMessage.CreateElement("AccionRealizada");
            docMessageChild.InnerText = accion;
            docMessageParent.AppendChild(docMessageChild);

            // The content object is built with only the company id from the session.
            GeneralContentBLL generalContentBLL = new GeneralContentBLL(new LoginInfo { IdCompany = Convert.ToInt32(Session["IdCompania"].ToString()) });
            DataRow drCartaInstrucciones = dsMessage.Tables["CartaInstrucciones"].Rows[0];
            string strSubject = LocRM.GetString("NotificacionRecepcion") + " " + drCartaInstrucciones["Numero"].ToString();
            Settings settings = getSettingsObject();
            // When company settings exist, their PreSubjectText and a space are placed before the
            // subject; for example, prefix P and subject S 7 give "P S 7".
            strSubject = strSubject.Insert(0, (settings != null) ? settings.PreSubjectText + " " : string.Empty);
            
            string strMsgId = generalContentBLL.EnviarNotificacion(
                  drCartaInstrucciones["URG_Email"].ToString(),
                  generalContentBLL.GetNotificationsCopyByEmail(destinatarios),
                  strSubject,
                  docMessage,
                  Server.MapPath("../Recursos/Plantillas/NotificacionCartaInstrucciones.xslt"),
                  idiomaNotificacion,
                  ConfigurationSettings.AppSettings["SMTPServer"],
                  confirmacionLectura,
                  culture,
                  login,
                  company,
                  site);

            // Send errors do not throw; they are reported in lblMessage, with the failing
            // addresses appended when CorreosExeption is not empty.
            if (generalContentBLL.MessageExeption != string.Empty)
            {
                if (generalContentBLL.CorreosExeption == string.Empty)
                    lblMessage.Text = generalContentBLL.MessageExeption;
                else
                    lblMessage.Text = generalContentBLL.MessageExeption + generalContentBLL.CorreosExeption;
            }

            string[] retorno = { drCartaInstrucciones["URG_Email"].ToString(), strSubject, strMsgId };
            return retorno;
        }
        /// <summary>
        /// Queries the settings rows for the current login's company and returns the first one, or
        /// null when there are none.
        /// </summary>
        private Settings getSettingsObject()
        {
            SettingsBLL settingsBLL = new SettingsBLL(new LoginInfo());
            Settings settings = new Settings();
            IList<Settings> settingsList = new List<Settings>();
            settings.IdCompany = getLoginInfo().IdCompany;
            settingsList = settingsBLL.Select(settings);
            return (settingsList.Count > 0) ? settingsList[0] : null;
        }
        /// <summary>
        /// Grid events are attached here because their handlers are private; they must be wired
        /// before base.OnInit so postback events reach them.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }
        private void InitializeComponent()
        {
            grdDetalleCI.ItemCommand += new DataGridCommandEventHandler(grdDetalleCI_ItemCommand);
            grdDetalleCI.CancelCommand += new DataGridCommandEventHandler(grdDetalleCI_CancelCommand);
            grdDetalleCI.EditCommand += new DataGridCommandEventHandler(grdDetalleCI_EditCommand);
            grdDetalleCI.UpdateCommand += new DataGridCommandEventHandler(grdDetalleCI_UpdateCommand);
            grdDetalleCI.ItemDataBound += new DataGridItemEventHandler(grdDetalleCI_ItemDataBound);
        }
    }
}
