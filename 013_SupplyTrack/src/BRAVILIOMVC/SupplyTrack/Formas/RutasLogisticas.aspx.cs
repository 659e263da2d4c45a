/*
 * Lets a user create or edit a logistic route: an origin, optional intermediate stops ("vias") and
 * a destination, plus distance, its unit, transit time, number and active/visible flags. On the
 * first request Page_Load applies the session culture, checks roles, fills the distance-unit list
 * and builds the stop grid in one of three ways: a blank origin/destination pair, a stored route
 * read through clsRutasLogisticas, or origin and destination ports preloaded from the query
 * string. TablaRutas keeps the grid's backing DataTable in ViewState["tblRuta"]. The add-via and
 * delete handlers first copy what the row controls currently show back into that table, then
 * change its rows and rebind. btnAplicar_Click saves the route header, replaces all intermediate
 * stops and, when the page runs as a popup, hands the route id back to the opener window. The
 * fillPortInfoWhenValidated flag lets code fill or clear a row's port control without the port
 * events overwriting that row's text boxes.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.Codificacion;
using SupplyTrack.Components;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.WEB.UserControls;

namespace SupplyTrack.Formas
{
    /// <summary>
    /// The base SupplyTrackPage supplies getSupplyTrackErrorMessage and getLoginInfo, which the
    /// handlers below use.
    /// </summary>
    public class RutasLogisticas : SupplyTrackPage
    {
        /// <summary>
        /// PopupMode is switched on whenever the page is opened from another window through
        /// CtlRetorno, CtlReturnPost or the preload parameters.
        /// </summary>
        protected SupplyTrack.WEB.Sections.PageLayout pageContent;
        protected HtmlTableCell tdCeldaIzq;
        protected HtmlTableCell tdbtnclose;
        protected HtmlInputButton btnNuevo;
        protected HtmlInputButton btnConsultar;
        protected ScriptManager ScriptManager1;
        protected UpdatePanel udpPage;
        protected Label lblTipoTransporte;
        /// <summary>
        /// Holds the transport type id between postbacks; btnAplicar_Click passes it to int.Parse,
        /// so it must hold a number by the time the user saves.
        /// </summary>
        protected HtmlInputHidden txtIdTipoTransporte;
        /// <summary>
        /// An empty value, or any value that does not parse to a positive number, makes
        /// btnAplicar_Click create a new route instead of updating one.
        /// </summary>
        protected HtmlInputHidden txtIdRuta;
        protected HtmlGenericControl EncabezadoGrid;
        /// <summary>
        /// Each grid item is one stop: item 0 is the origin, the last item is the destination and
        /// the items between are vias. Several handlers depend on this order and on grid item i
        /// matching row i of ViewState["tblRuta"].
        /// </summary>
        protected DataGrid grdRuta;
        protected Button btnAgregarVia;
        protected TextBox txtNumero;
        protected RequiredFieldValidator reqNumero;
        protected TextBox txtDistancia;
        protected RequiredFieldValidator reqDistancia;
        protected CompareValidator compDistancia;
        protected DropDownList cboUMDistancia;
        protected CompareValidator compUMDistancia;
        protected TextBox txtTransitTime;
        protected HtmlSelect ddlTimeUnit;
        protected HiddenField hdnTimeUnit;
        protected CheckBox chkActivo;
        protected CheckBox ckbVisibleForEveryone;
        protected CustomValidator cust;
        protected Button btnAplicar;
        protected Label lblMessage;
        protected HtmlTableCell tdCeldaDer;
        protected ValidationSummary ValidationSummary;
        /// <summary>
        /// Rebuilt on every Page_Load, postbacks included, so the event handlers that run
        /// afterwards can read localized strings.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        /// <summary>
        /// While false, spPort_Validated and spPort_Cleared leave the row text boxes alone. Code
        /// sets it to false around its own calls to the port control and then back to true.
        /// </summary>
        protected bool fillPortInfoWhenValidated = true;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Formatting uses a specific culture built from the session value, and resource
                // lookup uses the UI culture. This also decides how float.TryParse reads the
                // distance in btnAplicar_Click.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
                // The resource base name comes from the AppStrings app setting, and the resources
                // are looked up in the executing assembly.
                LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                string connectionString = ApplicationSettings.ConnectionString;


                #region cargaGridsbotones

                // On postbacks nothing here runs. The grid and inputs are restored from view
                // state, and the handlers work from ViewState["tblRuta"].
                if (!Page.IsPostBack)
                {
                    // A user without the access role is redirected away before any data is loaded.
                    Restricciones();
                    EncabezadoGrid.Visible = false;
                    // The header texts are set by position, so these indexes must match the column
                    // order declared for grdRuta.
                    grdRuta.Columns[1].HeaderText = LocRM.GetString("Codigo");
                    grdRuta.Columns[2].HeaderText = LocRM.GetString("Pais");
                    grdRuta.Columns[3].HeaderText = LocRM.GetString("Estado");
                    grdRuta.Columns[4].HeaderText = LocRM.GetString("Ciudad");
                    grdRuta.Columns[5].HeaderText = LocRM.GetString("Puerto");
                    grdRuta.Columns[6].HeaderText = LocRM.GetString("CP");
                    grdRuta.Columns[7].HeaderText = LocRM.GetString("Eliminar");
                    btnAgregarVia.Text = LocRM.GetString("AgregarVia");
                    compDistancia.ToolTip = LocRM.GetString("regIncorrecto");
                    btnAplicar.Text = LocRM.GetString("Aplicar");
                    chkActivo.Text = LocRM.GetString("Activo");

                    // The catalog query gets "D" as a fixed argument plus the session culture. The
                    // list is sorted by name and bound with IdCatalogo as value and Nombre as
                    // text.
                    System.Data.DataView dvwUM = clsCatalogos.ConsultarUnidadesMedida(connectionString, "D", Session["culture"].ToString()).Tables[0].DefaultView;
                    dvwUM.Sort = "nombre asc ";
                    cboUMDistancia.Items.Clear();
                    cboUMDistancia.ClearSelection();
                    cboUMDistancia.DataValueField = "IdCatalogo";
                    cboUMDistancia.DataTextField = "Nombre";
                    cboUMDistancia.DataSource = dvwUM;
                    cboUMDistancia.DataBind();
                    // The "-1" placeholder is inserted after DataBind, because binding would
                    // otherwise clear it. It is also what the form falls back to when a stored
                    // unit is missing from the list.
                    cboUMDistancia.Items.Insert(0, new ListItem("(------)", "-1"));


                    // A missing IdRuta means a new route. The transport type then comes only from
                    // the query string, and its label text is HTML-encoded because it is echoed
                    // from the URL.
                    if (Request.QueryString["IdRuta"] == null)
                    {
                        txtIdRuta.Value = string.Empty;
                        if (Request.QueryString["IdTipoTransporte"] != null) txtIdTipoTransporte.Value = Request.QueryString["IdTipoTransporte"].ToString();
                        if (Request.QueryString["TipoTransporte"] != null) lblTipoTransporte.Text = HttpUtility.HtmlEncode(Request.QueryString["TipoTransporte"].ToString());
                        DataRow drRuta = null;
                        // int.MinValue is the marker TablaRutas uses for "new route", and it then
                        // ignores the null row.
                        TablaRutas(drRuta, int.MinValue);
                    }
                    else
                    {
                        // int.Parse throws on a non-numeric IdRuta. The catch below only handles
                        // SupplyTrackValidationException.
                        int idRutaLogisstica = int.Parse(Request.QueryString["IdRuta"]);
                        txtIdRuta.Value = idRutaLogisstica.ToString();

                        DataTable dt_ = clsRutasLogisticas.Consultar(connectionString, idRutaLogisstica, Session["culture"].ToString()).Tables[0];

                        // When the route id matches no row, nothing is bound, and the grid and
                        // ViewState table stay empty.
                        if (dt_.Rows.Count > 0)
                        {
                            DataRow drRuta = dt_.Rows[0];
                            txtIdTipoTransporte.Value = drRuta["IdTipoTransporte"].ToString();
                            lblTipoTransporte.Text = drRuta["TipoTransporte"].ToString();
                            TablaRutas(drRuta, idRutaLogisstica);
                            txtDistancia.Text = drRuta["Distancia"].ToString();
                            txtTransitTime.Text = drRuta["TransitTime"].ToString();

                            // Setting SelectedValue to a value that is not in the list throws, so
                            // an unknown or missing unit falls back to the "(------)" placeholder.
                            if (cboUMDistancia.Items.FindByValue(drRuta["IdUMDistancia"].ToString()) == null) cboUMDistancia.SelectedValue = "-1";
                            else cboUMDistancia.SelectedValue = drRuta["IdUMDistancia"].ToString();
                            // The flags are read through their string form, so bool.Parse accepts
                            // "True"/"False" but throws on an empty or DBNull value.
                            chkActivo.Checked = bool.Parse(drRuta["Activo"].ToString());
                            txtNumero.Text = drRuta["Numero"].ToString();
                            ckbVisibleForEveryone.Checked = bool.Parse(drRuta["VisibleForEveryone"].ToString());
                        };
                    }

                    // In popup mode the side cells are hidden. btnAplicar_Click later uses the
                    // same parameter to return the saved id to the opener.
                    if (Request.QueryString["CtlRetorno"] != null) // Cuando viene desde ActualizaOrden
                    {
                        pageContent.PopupMode = true;
                        tdCeldaDer.Visible = false;
                        tdCeldaIzq.Visible = false;
                    }

                    // Cuando viene desde ActualizaOrden
                    if (Request.QueryString["CtlReturnPost"] != null)
                    {
                        pageContent.PopupMode = true;
                        tdCeldaDer.Visible = false;
                        tdCeldaIzq.Visible = false;
                    }

                    // The preload runs only when all three ids are present, and it happens after
                    // the branch above. TablaRutas has therefore already stored a blank
                    // origin/destination pair in ViewState, and that pair is overwritten from the
                    // grid controls the next time a via is added or deleted.
                    if (Request.QueryString["IdTipoTransporte"] != null && Request.QueryString["IdOrigen"] != null && Request.QueryString["IdDestino"] != null)
                    {
                        pageContent.PopupMode = true;
                        tdCeldaDer.Visible = false;
                        tdCeldaIzq.Visible = false;
                        tdbtnclose.Visible = true;

                        int idTipoTransporte = int.Parse(Request.QueryString["IdTipoTransporte"].ToString());
                        int idOrigen = int.Parse(Request.QueryString["IdOrigen"].ToString());
                        int idDestino = int.Parse(Request.QueryString["IdDestino"].ToString());
                        preloadgrdRuta(idTipoTransporte, idOrigen, idDestino);
                    }
                }
                #endregion
            }
            catch (SupplyTrackValidationException ex)
            {
                // Validation errors surface through the custom validator, so they appear in the
                // ValidationSummary rather than as an error page.
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// The grid events are wired before base.OnInit, so they are attached before view state and
        /// postback events are handled.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            grdRuta.DeleteCommand += new DataGridCommandEventHandler(grdRuta_DeleteCommand);
            grdRuta.ItemDataBound += new DataGridItemEventHandler(grdRuta_ItemDataBound);
            grdRuta.PreRender += new EventHandler(grdRuta_PreRender);
        }

        #region grid
        /// <summary>
        /// This runs on every request, asynchronous UpdatePanel postbacks included. Showing the
        /// header and queuing the client Formato() call only when rows exist keeps the header
        /// hidden for an empty grid.
        /// </summary>
        private void grdRuta_PreRender(object sender, EventArgs e)
        {
            if (grdRuta.Items.Count > 0)
            {
                EncabezadoGrid.Visible = true;
                ScriptManager.RegisterStartupScript(udpPage, GetType(), "header", "Formato();", true);
            }
            else EncabezadoGrid.Visible = false;
        }

        /// <summary>
        /// Builds eight string columns. The IdDestino column holds the port id of every stop, not
        /// only the destination. For a stored route with two vias, the rows come out as Origen,
        /// Via, Via, Destino.
        /// </summary>
        private void TablaRutas(DataRow drRuta, int idRutaLogistica)
        {
            try
            {
                DataTable dtTablaRuta = new DataTable("Ruta");

                DataColumn column = new DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "Tipo";
                dtTablaRuta.Columns.Add(column);

                column = new DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "Codigos";
                dtTablaRuta.Columns.Add(column);

                column = new DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "Pais";
                dtTablaRuta.Columns.Add(column);

                column = new DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "Estado";
                dtTablaRuta.Columns.Add(column);

                column = new DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "Ciudad";
                dtTablaRuta.Columns.Add(column);

                column = new DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "Puerto";
                dtTablaRuta.Columns.Add(column);

                column = new DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "IdDestino";
                // With an empty-string default, blank rows hold "" rather than DBNull in
                // IdDestino. grdRuta_ItemDataBound casts that value to string, and a DBNull there
                // would fail the cast.
                column.DefaultValue = string.Empty;
                dtTablaRuta.Columns.Add(column);

                column = new DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "CP";
                dtTablaRuta.Columns.Add(column);


                DataRow row;
                // A new route gets exactly two rows with only the Tipo text set; their other
                // columns stay DBNull and bind as empty text.
                if (idRutaLogistica == int.MinValue)
                {
                    row = dtTablaRuta.NewRow();
                    row["Tipo"] = LocRM.GetString("Origen");
                    dtTablaRuta.Rows.Add(row);
                    row = dtTablaRuta.NewRow();
                    row["Tipo"] = LocRM.GetString("Destino");
                    dtTablaRuta.Rows.Add(row);
                }
                else
                {
                    row = dtTablaRuta.NewRow();
                    row["Tipo"] = LocRM.GetString("Origen");
                    row["Codigos"] = drRuta["CodigosOrigen"];
                    row["Pais"] = drRuta["PaisOrigen"];
                    row["Estado"] = drRuta["EstadoOrigen"];
                    row["Ciudad"] = drRuta["CiudadOrigen"];
                    row["Puerto"] = drRuta["NombreOrigen"];
                    row["IdDestino"] = drRuta["IdOrigen"];
                    row["CP"] = drRuta["CPOrigen"];

                    dtTablaRuta.Rows.Add(row);
                    // Vias are added in the order this query returns them, between the origin row
                    // and the destination row.
                    DataTable dtViasRuta = clsRutasLogisticas.ConsultarViasXRutaLogistica(ApplicationSettings.ConnectionString, idRutaLogistica, Session["Culture"].ToString()).Tables[0];

                    for (int i = 0; i <= dtViasRuta.Rows.Count - 1; i++)
                    {
                        row = dtTablaRuta.NewRow();
                        row["Tipo"] = LocRM.GetString("Via");
                        row["Codigos"] = dtViasRuta.Rows[i]["Codigos"];
                        row["Pais"] = dtViasRuta.Rows[i]["Pais"];
                        row["Estado"] = dtViasRuta.Rows[i]["Estado"];
                        row["Ciudad"] = dtViasRuta.Rows[i]["Ciudad"];
                        row["Puerto"] = dtViasRuta.Rows[i]["Nombre"];
                        row["IdDestino"] = dtViasRuta.Rows[i]["IdPuerto"];
                        row["CP"] = dtViasRuta.Rows[i]["CP"];
                        dtTablaRuta.Rows.Add(row);
                    }
                    row = dtTablaRuta.NewRow();
                    row["Tipo"] = LocRM.GetString("Destino");

                    row["Codigos"] = drRuta["CodigosDestino"];
                    row["Pais"] = drRuta["PaisDestino"];
                    row["Estado"] = drRuta["EstadoDestino"];
                    row["Ciudad"] = drRuta["CiudadDestino"];
                    row["Puerto"] = drRuta["NombreDestino"];
                    row["IdDestino"] = drRuta["IdDestinoFinal"];
                    row["CP"] = drRuta["CPDestinoFinal"];
                    dtTablaRuta.Rows.Add(row);
                }
                // Keeping the table in view state lets postback handlers rebuild the grid without
                // going back to the database.
                ViewState.Add("tblRuta", dtTablaRuta);

                grdRuta.DataSource = dtTablaRuta;
                grdRuta.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Only a via can be removed. Its index must lie strictly between the first and last items.
        /// In a four-item grid, items 1 and 2 are removed, while a delete on item 0 or 3 only
        /// blanks that row's fields, so a route always keeps an origin and a destination row.
        /// </summary>
        private void grdRuta_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            try
            {
                if (e.Item.ItemIndex > 0 && e.Item.ItemIndex < grdRuta.Items.Count - 1 && grdRuta.Items.Count > 2)
                {
                    DataTable dtTablaRuta = new DataTable();
                    dtTablaRuta = (System.Data.DataTable)this.ViewState["tblRuta"];
                    // The ViewState table still reflects the last bind, not what the user typed or
                    // picked since then. Every row is therefore refreshed from its controls first;
                    // otherwise the rebind would drop those edits.
                    for (int i = 0; i <= grdRuta.Items.Count - 1; i++)
                    {
                        SupplyTrackSearchPort spPort = (SupplyTrackSearchPort)grdRuta.Items[i].FindControl("spPort");
                        dtTablaRuta.Rows[i]["Codigos"] = ((TextBox)grdRuta.Items[i].FindControl("txtCodigos")).Text;
                        dtTablaRuta.Rows[i]["Pais"] = ((TextBox)grdRuta.Items[i].FindControl("txtPais")).Text;
                        dtTablaRuta.Rows[i]["Estado"] = ((TextBox)grdRuta.Items[i].FindControl("txtEdo")).Text;
                        dtTablaRuta.Rows[i]["Ciudad"] = ((TextBox)grdRuta.Items[i].FindControl("txtCd")).Text;
                        dtTablaRuta.Rows[i]["Puerto"] = spPort.ReferenceNumber;
                        dtTablaRuta.Rows[i]["CP"] = ((TextBox)grdRuta.Items[i].FindControl("txtCP")).Text;
                        dtTablaRuta.Rows[i]["IdDestino"] = spPort.ObjectId;
                    }

                    // The row index equals the grid item index because both come from the same
                    // ordered table.
                    dtTablaRuta.Rows.RemoveAt(e.Item.ItemIndex);
                    this.ViewState["tblRuta"] = dtTablaRuta;

                    grdRuta.DataSource = dtTablaRuta;
                    grdRuta.DataBind();
                }
                else
                {
                    ((TextBox)e.Item.FindControl("txtCodigos")).Text = String.Empty;
                    ((TextBox)e.Item.FindControl("txtPais")).Text = String.Empty;
                    ((TextBox)e.Item.FindControl("txtEdo")).Text = String.Empty;
                    ((TextBox)e.Item.FindControl("txtCd")).Text = String.Empty;
                    ((TextBox)e.Item.FindControl("txtCP")).Text = String.Empty;

                    // The text boxes, including txtCP, are already blanked above. The flag keeps
                    // spPort_Cleared from acting on this programmatic clear.
                    fillPortInfoWhenValidated = false;
                    ((SupplyTrackSearchPort)e.Item.FindControl("spPort")).Clear();
                    fillPortInfoWhenValidated = true;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Only data rows are handled; header, footer and separator items have no port control or
        /// DataItem.
        /// </summary>
        private void grdRuta_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            try
            {
                if (e.Item.ItemType == ListItemType.Item ||
                e.Item.ItemType == ListItemType.AlternatingItem ||
                e.Item.ItemType == ListItemType.SelectedItem)
                {
                    ((Button)e.Item.Cells[7].FindControl("btnDelete")).ToolTip = LocRM.GetString("Eliminar");
                    DataRowView drv = e.Item.DataItem as DataRowView;

                    SupplyTrackSearchPort spPort = (SupplyTrackSearchPort)e.Item.FindControl("spPort");

                    // The port control first gets the stored port name, so a row shows its name
                    // even if no valid id follows.
                    spPort.ReferenceNumber = drv["Puerto"].ToString();

                    int id;

                    // Stored ids, and the ObjectId values copied in by the add and delete
                    // handlers, are held as strings. Only a positive parsed id is validated, so
                    // blank rows and the "" default are skipped.
                    if (drv != null && int.TryParse((string)drv["IdDestino"], out id) && id > 0)
                    {
                        // The port control fills itself from the id, and with the flag off
                        // spPort_Validated does not overwrite the row text boxes that were just
                        // bound from the table.
                        fillPortInfoWhenValidated = false;
                        spPort.ValidateAndFill(id);
                        fillPortInfoWhenValidated = true;
                    }

                    ((TextBox)e.Item.FindControl("txtCodigos")).Attributes.Add("onFocus", "this.blur();");
                    ((TextBox)e.Item.FindControl("txtPais")).Attributes.Add("onFocus", "this.blur();");
                    ((TextBox)e.Item.FindControl("txtEdo")).Attributes.Add("onFocus", "this.blur();");
                    ((TextBox)e.Item.FindControl("txtCd")).Attributes.Add("onFocus", "this.blur();");
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }

        }

        /// <summary>
        /// The port control's naming container is its grid item, which gives the row whose text
        /// boxes to clear. txtCP is left untouched.
        /// </summary>
        protected void spPort_Cleared(object sender, EventArgs e)
        {
            DataGridItem dgItem = (sender as SupplyTrackSearchPort).NamingContainer as DataGridItem;

            if (fillPortInfoWhenValidated)
            {
                ((TextBox)dgItem.FindControl("txtCodigos")).Text = string.Empty;
                ((TextBox)dgItem.FindControl("txtPais")).Text = string.Empty;
                ((TextBox)dgItem.FindControl("txtEdo")).Text = string.Empty;
                ((TextBox)dgItem.FindControl("txtCd")).Text = string.Empty;
            }
        }

        /// <summary>
        /// When a port is found without error, its LOCODE, country, state and city are copied into
        /// the row. Otherwise the exception message, or a not-found resource text, is shown and the
        /// page becomes invalid.
        /// </summary>
        protected void spPort_Validated(object sender, SupplyTrackSearchControlEventArgs<Port> e)
        {
            DataGridItem dgItem = (sender as SupplyTrackSearchPort).NamingContainer as DataGridItem;
            Port port = e.SupplyTrackObject;
            if (e.ObjectFound && e.Exception == null)
            {
                if (fillPortInfoWhenValidated)
                {
                    ((TextBox)dgItem.FindControl("txtCodigos")).Text = port.LOCODE;
                    ((TextBox)dgItem.FindControl("txtPais")).Text = port.Country;
                    ((TextBox)dgItem.FindControl("txtEdo")).Text = port.State;
                    ((TextBox)dgItem.FindControl("txtCd")).Text = port.City;
                }
            }
            else
            {
                string errorMessage;
                if (e.Exception != null)
                    errorMessage = e.Exception.Message;
                else
                    errorMessage = Resources.Errors.PortNotFound;

                cust.ErrorMessage = errorMessage;
                cust.IsValid = false;
            }
        }

        #endregion grid

        /// <summary>
        /// Each check builds a new SecurityBLL from the login info in session.
        /// </summary>
        private void Restricciones()
        {
            // Response.Redirect with only a URL ends the current response, so the later checks
            // never run for this user.
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("783"))
                Response.Redirect("noacceso.aspx?OcultarMenu=1");

            // Without this role the user can still view the route but cannot create, save or add
            // vias.
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("801"))
            {
                btnNuevo.Visible = false;
                btnAplicar.Enabled = false;
                btnAgregarVia.Enabled = false;
            }

            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("802"))
            {
                btnConsultar.Visible = false;
            }
        }

        /// <summary>
        /// Syncs every row from its controls, as the delete handler does, then inserts a blank via
        /// just before the last row so the destination stays last. For [Origen, Via, Destino],
        /// InsertAt(row, 2) gives [Origen, Via, Via, Destino].
        /// </summary>
        protected void btnAgregarVia_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtTablaRuta = new DataTable();
                dtTablaRuta = (System.Data.DataTable)this.ViewState["tblRuta"];
                for (int i = 0; i <= grdRuta.Items.Count - 1; i++)
                {
                    SupplyTrackSearchPort spPort = (SupplyTrackSearchPort)grdRuta.Items[i].FindControl("spPort");
                    dtTablaRuta.Rows[i]["Codigos"] = ((TextBox)grdRuta.Items[i].FindControl("txtCodigos")).Text;
                    dtTablaRuta.Rows[i]["Pais"] = ((TextBox)grdRuta.Items[i].FindControl("txtPais")).Text;
                    dtTablaRuta.Rows[i]["Estado"] = ((TextBox)grdRuta.Items[i].FindControl("txtEdo")).Text;
                    dtTablaRuta.Rows[i]["Ciudad"] = ((TextBox)grdRuta.Items[i].FindControl("txtCd")).Text;
                    dtTablaRuta.Rows[i]["Puerto"] = spPort.ReferenceNumber;
                    dtTablaRuta.Rows[i]["CP"] = ((TextBox)grdRuta.Items[i].FindControl("txtCP")).Text;
                    dtTablaRuta.Rows[i]["IdDestino"] = spPort.ObjectId;
                }

                DataRow row;
                row = dtTablaRuta.NewRow();
                row["Tipo"] = LocRM.GetString("Via");
                dtTablaRuta.Rows.InsertAt(row, dtTablaRuta.Rows.Count - 1);

                this.ViewState["tblRuta"] = dtTablaRuta;

                grdRuta.DataSource = dtTablaRuta;
                grdRuta.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }



        /// <summary>
        /// Saves the header first, because the via rows need the route id it returns. All stored
        /// vias are then replaced with the current middle rows, and finally the id is returned to
        /// an opener window if there is one.
        /// </summary>
        protected void btnAplicar_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(Page.IsValid)) return;
                if (!(Page.IsValid)) return;

                // A failed TryParse leaves 0, which, like any non-positive value, is turned into
                // the int.MinValue marker for a new route.
                int idRutaLogistica;
                int.TryParse(txtIdRuta.Value, out idRutaLogistica);
                if (idRutaLogistica <= 0) idRutaLogistica = int.MinValue;

                string connectionString = ApplicationSettings.ConnectionString;

                if (idRutaLogistica > 0)
                {
                    // The check only applies to an existing route. When ActivaValidacionRuta
                    // returns true for the chosen flags and transport documents exist for the
                    // route, saving stops with the ErrActRuta message.
                    if (clsRutasLogisticas.ActivaValidacionRuta(connectionString, idRutaLogistica, chkActivo.Checked, ckbVisibleForEveryone.Checked, (string)Session["culture"]))
                        if (clsRutasLogisticas.ConsultarDocTransporteXRuta(connectionString, idRutaLogistica).Tables[0].Rows.Count > 0)
                        {
                            cust.ErrorMessage = LocRM.GetString("ErrActRuta");
                            cust.IsValid = false;
                            return;
                        }
                }

                int idOrigen = -1;
                string cpOrigen = string.Empty;
                int idDestino = -1;
                string cpDestino = string.Empty;
                float distancia = 0;
                float transitime = 0;
                string idUMDistancia = string.Empty;

                // The origin is always the first grid item and the destination the last; their
                // port ids come from each row's port control, not from the ViewState table.
                idOrigen = ((SupplyTrackSearchPort)grdRuta.Items[0].FindControl("spPort")).ObjectId;
                cpOrigen = ((TextBox)grdRuta.Items[0].FindControl("txtCP")).Text;
                idDestino = ((SupplyTrackSearchPort)grdRuta.Items[grdRuta.Items.Count - 1].FindControl("spPort")).ObjectId;
                cpDestino = ((TextBox)grdRuta.Items[grdRuta.Items.Count - 1].FindControl("txtCP")).Text;

                // A distance or transit time that does not parse under the session culture is
                // saved as 0.
                float.TryParse(txtDistancia.Text.Trim(), out distancia);
                float.TryParse(txtTransitTime.Text.Trim(), out transitime);

                if (cboUMDistancia.SelectedValue != "-1") idUMDistancia = cboUMDistancia.SelectedValue;
                // The unit id passes through int.Parse, so the placeholder is sent as -1. The
                // company id is read from session, and the returned id is the one the via rows and
                // the opener receive.
                idRutaLogistica = clsRutasLogisticas.Aplicar(connectionString, idRutaLogistica, int.Parse(txtIdTipoTransporte.Value), idOrigen, cpOrigen, idDestino, cpDestino, distancia, int.Parse(cboUMDistancia.SelectedValue), chkActivo.Checked, txtNumero.Text, int.Parse(Session["IdCompania"].ToString()), ckbVisibleForEveryone.Checked, transitime);
                txtIdRuta.Value = idRutaLogistica.ToString();
                if (idRutaLogistica > 0)
                    lblMessage.Text = Resources.SupplyTrack.RouteCreated;

                // Vias are not updated in place: all of them are deleted and the middle rows
                // re-inserted. The loop index is the sequence, so a four-item grid writes vias 1
                // and 2 from items 1 and 2.
                clsRutasLogisticas.EliminarViasXRutaLogistica(connectionString, idRutaLogistica);

                int idPuertoVia = int.MinValue;
                string cpPuertoVia = string.Empty;
                for (int i = 1; i <= grdRuta.Items.Count - 2; i++)
                {
                    idPuertoVia = ((SupplyTrackSearchPort)grdRuta.Items[i].FindControl("spPort")).ObjectId;
                    cpPuertoVia = ((TextBox)grdRuta.Items[i].FindControl("txtCP")).Text;
                    clsRutasLogisticas.AplicarViasXRutaLogistica(connectionString, idRutaLogistica, i, idPuertoVia, cpPuertoVia);
                }

                if (Request.QueryString["CtlRetorno"] != null) // Cuando viene desde ActualizaOrden
                {
                    // The opener's form element named by CtlRetorno gets the new id, then the
                    // opener form is submitted and the popup closes. The element name is escaped
                    // for JavaScript, and the id is an integer.
                    ScriptManager.RegisterStartupScript(udpPage, GetType(), "my", "thisForm = window.opener.document.forms[0].elements['" + HttpUtility.JavaScriptStringEncode(Request.QueryString["CtlRetorno"].ToString()) + "'].value=" + idRutaLogistica.ToString() + ";thisForm = window.opener.document.forms[0].submit();window.close();", true);
                }

                if (Request.QueryString["CtlReturnPost"] != null) // Cuando viene desde ActualizaOrden
                {
                    // Raises a postback in the opener for the control named by CtlReturnPost, with
                    // the route id as the event argument.
                    ScriptManager.RegisterStartupScript(udpPage, GetType(), "my", "window.opener.__doPostBack('" + HttpUtility.JavaScriptStringEncode(Request.QueryString["CtlReturnPost"].ToString()) + "', " + idRutaLogistica.ToString() + ");window.close();", true);
                }

            }
            catch (Exception ex)
            {
                // Every exception is shown through the validator. The "BLL237" message is swapped
                // for its localized resource text, and any other message is shown as is.
                if (ex.Message == "BLL237")
                    cust.ErrorMessage = Resources.Errors.BLL237;
                else
                    cust.ErrorMessage = ex.Message;

                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Loads the transport type's localized name, then looks up the destination and origin
        /// ports as active ports by id. The same criteria object is reused, so only IdPort changes
        /// between the two queries.
        /// </summary>
        protected void preloadgrdRuta(int IdTipoTransporte, int IdOrigen, int IdDestino)
        {

            CatalogoDAL dal = new CatalogoDAL();
            Catalogo oConditions = new Catalogo();
            oConditions.IdCatalogo = IdTipoTransporte;

            if (Session["culture"] != null)
            {
                string culture = Session["culture"].ToString();
                oConditions.Culture = culture;
            }

            Catalogo tipotrans = new Catalogo();
            tipotrans = dal.SelectTransport(oConditions, tipotrans);

            txtIdTipoTransporte.Value = IdTipoTransporte.ToString();
            lblTipoTransporte.Text = tipotrans.Name;

            LoginInfo loginfo = SupplyTrackPage.getLoginInfo();
            PortFinder oSearchCriteria = new PortFinder();
            IList<Port> lstPuertoOrigen = null;
            IList<Port> lstPuertoDestino = null;
            PortBLL pBLL = new PortBLL(loginfo);
            oSearchCriteria.Culture = loginfo.Culture;

            oSearchCriteria.IdPort = IdDestino;
            oSearchCriteria.Active = true;

            lstPuertoDestino = pBLL.Select(oSearchCriteria);

            oSearchCriteria.IdPort = IdOrigen;

            lstPuertoOrigen = pBLL.Select(oSearchCriteria);


            // The preloaded table is bound directly and not written to ViewState["tblRuta"].
            grdRuta.DataSource = fillgrdRuta(lstPuertoOrigen, lstPuertoDestino);
            grdRuta.DataBind();
        }


        /// <summary>
        /// Builds the same eight columns as TablaRutas, with all origin ports first and all
        /// destination ports after them. Ids not found among active ports add no row, so the grid
        /// can end up with fewer than two rows. The CP field always starts empty.
        /// </summary>
        public DataTable fillgrdRuta(IList<Port> lstOrigen, IList<Port> lstDestino)
        {
            DataTable dt = new DataTable();

            dt.Columns.Add("tipo");
            dt.Columns.Add("Codigos");
            dt.Columns.Add("Pais");
            dt.Columns.Add("Estado");
            dt.Columns.Add("Ciudad");
            dt.Columns.Add("Puerto");
            dt.Columns.Add("IdDestino");
            dt.Columns.Add("CP");

            DataRow dr;
            foreach (Port port in lstOrigen)
            {
                dr = dt.NewRow();

                dr["tipo"] = LocRM.GetString("Origen");
                dr["Codigos"] = port.LOCODE;
                dr["Pais"] = port.Country;
                dr["Estado"] = port.State;
                dr["Ciudad"] = port.City;
                dr["Puerto"] = port.Name;
                dr["IdDestino"] = port.IdPort;
                dr["CP"] = string.Empty;
                dt.Rows.Add(dr);
            }

            foreach (Port port in lstDestino)
            {
                dr = dt.NewRow();

                dr["tipo"] = LocRM.GetString("Destino");
                dr["Codigos"] = port.LOCODE;
                dr["Pais"] = port.Country;
                dr["Estado"] = port.State;
                dr["Ciudad"] = port.City;
                dr["Puerto"] = port.Name;
                dr["IdDestino"] = port.IdPort;
                dr["CP"] = string.Empty;
                dt.Rows.Add(dr);
            }

            return dt;
        }
    }
}
