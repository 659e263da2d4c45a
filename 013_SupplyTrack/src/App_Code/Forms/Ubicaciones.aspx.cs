/*
 * Maintains the locations (Ubicaciones) that belong to one entity, whose id arrives in the
 * IdEntidad query string. On the first request Page_Load fills the country, location-type and
 * time-zone lists, reads the entity row to preselect its country, state and city, applies role
 * checks chosen by the entity's Tipo letter, and binds the grid of that entity's locations.
 * Selecting a grid row runs Editar, which copies the row's cells into the form and loads the
 * extended address. btnAplicar_Click saves through clsUbicacion.Aplicar and then inserts or
 * updates the address. The hidden txtIdUbicacion is the shared state: empty means a new location,
 * otherwise it holds the id being edited, and every popup button passes it on. Country, state and
 * city lists cascade, and each refill starts with a "(------)" item valued -1 that the methods
 * treat as "nothing selected".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI.WebControls;

namespace SupplyTrack.Forms
{

    /// <summary>
    /// Clase de servicio que corresponde a la página de Ubicaciones 
    /// </summary>
    /// <remarks>
    /// Página de administración de Ubicaciones o de Entidades
    /// Realiza todas las operaciones para el mantenimiento de Ubicaciones
    /// </remarks>
    public class Ubicaciones : SupplyTrackPage
    {
        #region Controls

        protected System.Web.UI.ScriptManager ScriptManager1;
        protected Button btnNuevo;
        protected Button btnClearFields;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnCerrar;
        protected System.Web.UI.UpdatePanel updData;
        protected System.Web.UI.HtmlControls.HtmlGenericControl workdiv1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblIndicacion;
        protected Label lblMensaje;
        protected Label lblTipoEntidad;
        protected Label lblRazonSocial;
        protected DropDownList cboTipoUbicacion;
        protected CompareValidator compTipoUbicacion;
        protected TextBox txtNumero;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected CheckBox chkConsecutivo;
        protected TextBox txtDescripcion;
        protected RequiredFieldValidator reqDescripcion;
        protected TextBox txtDomicilio;
        protected TextBox txtStreet;
        protected RequiredFieldValidator rfvStreet;
        protected TextBox txtNumExt;
        protected RequiredFieldValidator rfvNumExt;
        protected TextBox txtNumInt;
        protected TextBox txtNeighbord;
        protected DropDownList cboPais;
        protected CompareValidator compPais;
        protected System.Web.UI.UpdatePanel updStates;
        protected TextBox txtEstado;
        protected DropDownList cboEstado;
        protected RequiredFieldValidator reqEstado;
        protected System.Web.UI.UpdatePanel updCities;
        protected DropDownList cboCiudad;
        protected CompareValidator compCiudad;
        protected TextBox txtCP;
        protected DropDownList cboAduana;
        protected WebControlsEx.DropDownListEx ddlTimeZone;
        protected CheckBox chkCanReceive;
        protected CheckBox chkNacional;
        protected System.Web.UI.HtmlControls.HtmlTableRow trActivateYMS;
        protected CheckBox chkActivateYMS;
        protected TextBox txtTimeLimit;
        protected AjaxControlToolkit.MaskedEditExtender meeHour;
        protected AjaxControlToolkit.MaskedEditValidator mevHour;
        protected CheckBox chkBank;
        protected System.Web.UI.HtmlControls.HtmlTableRow trActivateWMS;
        protected CheckBox chkActivateWMS;
        protected CheckBox chkActivo;
        protected System.Web.UI.HtmlControls.HtmlTableRow trAutomaticRelease;
        protected Label lblRecintoFiscal;
        protected CheckBox chkRecintoFiscal;
        protected CheckBox chkAutoReleaseConfirmation;
        protected System.Web.UI.HtmlControls.HtmlTableRow trInspection;
        protected CheckBox chkInspection;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdUbicacion;
        protected System.Web.UI.HtmlControls.HtmlInputHidden paisentidad;
        protected Button btnAplicar;
        protected Button btnSearch;
        protected Button btnInspection;
        protected Button btnYMS;
        protected Button btnWMS;
        protected Button btnStorehouse;
        protected Button btnAdministradores;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnCaseta;
        protected Button btnMovementNotice;
        protected Button btnShipmentType;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblLinkRegreso;
        protected Label lblMensajes1;
        protected CustomValidator cust;
        protected System.Web.UI.UpdatePanel updGrid;
        protected System.Web.UI.HtmlControls.HtmlTable EncabezadoGrid;
        protected DataGrid grdUbicaciones;
        protected System.Resources.ResourceManager LocRM;
        protected CheckBox Checkbox1;
        protected System.Web.UI.HtmlControls.HtmlInputText txtFechaFactura;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divmain;
        protected TextBox txtNombre;
        protected DropDownList cboTipoAdministrador;
        protected TextBox txtTelefono;
        protected TextBox txtEmail;
        protected RequiredFieldValidator reqFechaInicial;
        protected CompareValidator compFechaFinal;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdMenu;
        protected System.Web.UI.HtmlControls.HtmlTable tblUbicaciones;
        protected System.Web.UI.HtmlControls.HtmlInputText txtFechaInicial;
        protected System.Web.UI.HtmlControls.HtmlInputText txtFechaFinal;

        #endregion

        #region Properties

        /// <summary>
        /// Tells btnAplicar_Click whether to update or insert the extended address row. An empty
        /// hidden id gives true, a stored address gives true, and a missing address or any
        /// exception gives false.
        /// </summary>
        public bool ExtendedAddress
        {
            get
            {
                try
                {
                    // An empty id counts as "exists". btnAplicar_Click reads this property only
                    // after Aplicar has written the new id into the hidden field, so this branch
                    // does not decide a save.
                    if (txtIdUbicacion.Value == null || txtIdUbicacion.Value == string.Empty)
                        return true;

                    // Looks the address up by location id only; the other Address fields stay
                    // unset for the query.
                    SupplyTrack.BLL.AddressBLL addBLL = new BLL.AddressBLL(SupplyTrackPage.getLoginInfo());
                    SupplyTrack.Objects.Address add = new Objects.Address();
                    add.IdLocation = int.Parse(txtIdUbicacion.Value);
                    return addBLL.ExistAddress(add);
                }
                catch (Exception)
                {
                    // Every failure is treated as "no address", including int.Parse on a
                    // non-numeric hidden value or an error in the data layer. Callers then take
                    // the insert path.
                    return false;
                }
            }
        }

        #endregion

        #region "Events"

        #region "init"

        /// <summary>
        /// init
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {

                // The culture name must be in Session["culture"]. A null value makes both culture
                // constructors throw, and that exception is not the validation type handled below.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);

                // Built on every request, because the field is not kept between postbacks. The
                // resource base name comes from the AppStrings setting and is resolved against the
                // executing assembly. ItemDataBound skips localizing when this is still null.
                LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                btnAdministradores.Text = LocRM.GetString("Administradores");
                // Column 23 of the grid gets a localized header. ItemDataBound also writes link
                // text into the controls of cells 23 and 24, so those indexes depend on the grid's
                // column layout.
                grdUbicaciones.Columns[23].HeaderText = LocRM.GetString("UbicacionesAlmacenamiento");
                btnCaseta.Value = LocRM.GetString("Caseta");
                btnInspection.Text = LocRM.GetString("Inspection");

                // Runs on every request, so btnAdministradores is enabled exactly when the hidden
                // id holds a value.
                MostrarOcultarAdmon();

                // Visibility of the YMS, WMS and inspection controls is recomputed from the user's
                // roles on each request, before any postback handler runs.
                SeguridadWMS();

                if (!IsPostBack)
                {
                    // Wires the YMS checkbox to the client-side habilitatiempo function, which
                    // toggles the time-limit input without a postback.
                    chkActivateYMS.Attributes.Add("onclick", "javascript:habilitatiempo()");
                    // Enables or hides the storehouse button, the inspection checkbox and the
                    // inspection row according to the WMS checkbox. This runs after SeguridadWMS,
                    // so it can hide the inspection row again even for users with a WMS role.
                    StatusWMS();
                    btnCerrar.Attributes.Add("onclick", "window.close()");

                    // Catalog type 1 supplies the country list, sorted by name. LlenarCombo then
                    // puts the -1 placeholder at the top.
                    DataView dv = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.MinValue, 1, true, Session["culture"].ToString()).Tables[0].DefaultView;
                    dv.Sort = " nombre asc ";
                    LlenarCombo(cboPais, dv, "Nombre", "IdCatalogo", true);
                    // City is cleared before state. LlenarComboEstado clears the city list again
                    // anyway, so both lists start with only the placeholder.
                    LlenarComboCiudad(-1, -1);
                    LlenarComboEstado(-1, -1);

                    // Catalog type 14 supplies the location-type list.
                    dv = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.MinValue, 14, true, Session["culture"].ToString()).Tables[0].DefaultView;
                    dv.Sort = " nombre asc ";
                    LlenarCombo(cboTipoUbicacion, dv, "Nombre", "IdCatalogo", true);
                    dv = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.MinValue, 18, true, Session["culture"].ToString()).Tables[0].DefaultView;
                    dv.Sort = " nombre asc ";
                    // Time zones come from the business layer and are bound with DisplayName as
                    // text and Index as value. The two resource strings are passed to the extended
                    // dropdown's Fill.
                    IList<Objects.TimeZoneInformation> zones = new SupplyTrack.BLL.TimeZoneInformationBLL(SupplyTrackPage.getLoginInfo()).getZones();
                    ddlTimeZone.Fill(zones, "DisplayName", "Index", Resources.SupplyTrack.AllItemsCmb, Resources.SupplyTrack.NoRecords);
                    // IdEntidad must be present and numeric, and the entity must exist: int.Parse
                    // and Rows[0] throw otherwise. These exceptions are not caught by the
                    // validation handler below.
                    System.Data.DataRow dr = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdEntidad"])).Tables[0].Rows[0];
                    // Stores the entity's own country so that cboPais_SelectedIndexChanged can
                    // compare any later choice against it when it sets chkNacional.
                    paisentidad.Value = dr["IdPais"].ToString();
                    BuscarEnCombo(cboPais, dr["IdPais"].ToString());
                    int idPais = -1;
                    // A DBNull column is not null, so the ?? never applies; its ToString() is
                    // empty, TryParse fails and sets idPais to 0, not -1. The same holds for
                    // idEstado and idCiudad below.
                    int.TryParse((dr["IdPais"] ?? string.Empty).ToString(), out idPais);
                    // Checked only when the entity's country was found in the list. For example,
                    // with IdPais 7 present in cboPais both sides are 7; if 7 is absent, the
                    // selection stays "-1" and the box is cleared.
                    chkNacional.Checked = (idPais == int.Parse(cboPais.SelectedValue));
                    int idEstado = -1;
                    int.TryParse((dr["IdEstado"] ?? string.Empty).ToString(), out idEstado);
                    // States are loaded for the entity's country with its state preselected, then
                    // cities for that state with its city preselected. The state list must be
                    // filled first, because filling it clears the city list.
                    LlenarComboEstado(idPais, idEstado);
                    int idCiudad = -1;
                    int.TryParse((dr["IdCiudad"] ?? string.Empty).ToString(), out idCiudad);
                    LlenarComboCiudad(idEstado, idCiudad);
                    // The entity's Dir1 line becomes the default for both the plain address and
                    // the street field of the extended address.
                    txtDomicilio.Text = dr["Dir1"].ToString();
                    txtStreet.Text = dr["Dir1"].ToString();
                    txtCP.Text = dr["CP"].ToString();

                    // The Tipo letter picks the label and three role codes. The first code shows
                    // or hides Aplicar, Nuevo and Administradores, the second must be held or the
                    // user is redirected to noacceso.aspx, and the third controls btnShipmentType.
                    // Response.Redirect ends the request with a ThreadAbortException, which the
                    // validation catch does not handle, so nothing after it runs. Any letter not
                    // listed leaves the labels and buttons as they are in the markup.
                    switch (dr["Tipo"].ToString())
                    {
                        case "C":
                            btnAplicar.Visible = btnNuevo.Visible = btnAdministradores.Visible = new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("878");
                            if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("879"))
                                Response.Redirect("noacceso.aspx?OcultarMenu=1");
							lblTipoEntidad.Text = LocRM.GetString("Compania") + ":";
                            btnShipmentType.Visible = new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1735");

                            break;
                        case "P":
                            btnAplicar.Visible = btnNuevo.Visible = btnAdministradores.Visible = new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("880");
                            if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("881"))
                                Response.Redirect("noacceso.aspx?OcultarMenu=1");
							lblTipoEntidad.Text = LocRM.GetString("Proveedor") + ":";
                            btnShipmentType.Visible = new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1734");

                            break;
                        case "L":
                            btnAplicar.Visible = btnNuevo.Visible = btnAdministradores.Visible = new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("883");
                            if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("884"))
                                Response.Redirect("noacceso.aspx?OcultarMenu=1");
							lblTipoEntidad.Text = LocRM.GetString("Cliente") + ":" ;
                            btnShipmentType.Visible = new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1730");
							
                            break;
                        case "A":
                            btnAplicar.Visible = btnNuevo.Visible = btnAdministradores.Visible = new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("885");
                            if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("886"))
                                Response.Redirect("noacceso.aspx?OcultarMenu=1");
							lblTipoEntidad.Text =  LocRM.GetString("AgenteAduanal") + ":";
                            btnShipmentType.Visible = new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1731");
							
                            break;
                        // "U" only sets the label; it applies no role check, and the button
                        // visibility from the markup stays as it is.
                        case "U":
							lblTipoEntidad.Text = LocRM.GetString("UEN") + ":";
							break;
                        case "M":
                            btnAplicar.Visible = btnNuevo.Visible = btnAdministradores.Visible = new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("887");
                            if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("888"))
                                Response.Redirect("noacceso.aspx?OcultarMenu=1");
							lblTipoEntidad.Text = LocRM.GetString("Almacen") + ":";
                            btnShipmentType.Visible = new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1732");
							
                            break;
                        case "T":
                            btnAplicar.Visible = btnNuevo.Visible = btnAdministradores.Visible = new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("889");
                            if (!new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("890"))
                                Response.Redirect("noacceso.aspx?OcultarMenu=1");
							lblTipoEntidad.Text = LocRM.GetString("ProveedorTransporte") + ":";
                            btnShipmentType.Visible = new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1733");

                            break;
                    }

                    lblRazonSocial.Text = dr["RazonSocial"].ToString();

                    // Loads every location of the entity, stores the table in ViewState for paging
                    // and binds the grid.
                    DesplegarUbicaciones(true);

                    // When the page is opened for a given location, that row is selected by
                    // matching its id against cell 6. BuscarEnGrid looks only at the rows of the
                    // bound page, so Editar runs only when the id is on the first page.
                    if (Request.QueryString["IdUbicacion"] != null)
                    {
                        BuscarEnGrid(Request.QueryString["IdUbicacion"].ToString(), grdUbicaciones, 6);
                        if (grdUbicaciones.SelectedIndex != -1)
                            Editar();

                    }

                    // Fills the customs list for the selected country and selects the placeholder.
                    LlenarComboAduana(int.Parse(cboPais.SelectedValue), "-1");
                }

                string conexion = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
                // Handles custom postbacks whose source, read from the request parameter named
                // postEventSourceID, is "1", "23" or "10". These are the catalog types used for
                // the country, state and city lists, and the parameter named postEventArgumentID
                // carries the id to select. Each case rebinds its list before selecting, and an id
                // missing from the list leaves the fresh default selection.
                switch (Request.Params[postEventSourceID])
                {
                    case "1":
                        // The old value is kept so that the lower lists cascade only when the
                        // country really changes. Repeating the same country keeps the loaded
                        // states and cities.
                        string oldvalue = cboPais.SelectedValue;
                        DataView dv1 = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(conexion, int.MinValue, 1, true, Session["culture"].ToString()).Tables[0].DefaultView;
                        dv1.Sort = " nombre asc ";
                        LlenarCombo(cboPais, dv1, "Nombre", "IdCatalogo", true);
                        if (cboPais.Items.FindByValue(Request.Params[postEventArgumentID]) != null)
                            cboPais.SelectedValue = Request.Params[postEventArgumentID];
                        if (cboPais.SelectedValue != oldvalue)
                        {
                            // Refilling the states clears the cities. The cities are then reloaded
                            // for whatever state the new list has selected.
                            LlenarComboEstado(int.Parse(cboPais.SelectedValue), -1);
                            LlenarComboCiudad(int.Parse(cboEstado.SelectedValue), -1);
                        }
                        break;
                    case "23":
                        string dvalue = cboEstado.SelectedValue;
                        // This overload takes the country as the parent id, so the state list is
                        // limited to the selected country. Cities reload only when the state
                        // selection changes.
                        DataView dv2 = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(conexion, int.MinValue, int.Parse(cboPais.SelectedValue), 23, true, Session["culture"].ToString()).Tables[0].DefaultView;
                        dv2.Sort = " Nombre asc ";
                        LlenarCombo(cboEstado, dv2, "Nombre", "IdCatalogo", true);
                        if (cboEstado.Items.FindByValue(Request.Params[postEventArgumentID]) != null)
                            cboEstado.SelectedValue = Request.Params[postEventArgumentID];
                        if (cboEstado.SelectedValue != dvalue)
                        {
                            LlenarComboCiudad(int.Parse(cboEstado.SelectedValue), -1);
                        }
                        break;
                    case "10":
                        // Rebinds the cities of the selected state. No list depends on the city,
                        // so nothing cascades further.
                        DataView dv3 = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(conexion, int.MinValue, int.Parse(cboEstado.SelectedValue), 10, true, Session["culture"].ToString()).Tables[0].DefaultView;
                        dv3.Sort = " Nombre asc ";
                        LlenarCombo(cboCiudad, dv3, "Nombre", "IdCatalogo", true);
                        if (cboCiudad.Items.FindByValue(Request.Params[postEventArgumentID]) != null)
                            cboCiudad.SelectedValue = Request.Params[postEventArgumentID];
                        break;
                }

                // Registered on every request against the page itself, so the element with id
                // timelimit is shown or hidden to match the YMS checkbox after each response. The
                // script uses the checkbox's ClientID, because ASP.NET renames server control ids.
                System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "TimeLimit", "timelimit.style.display = document.getElementById('" + chkActivateYMS.ClientID + "').checked == true ? 'block' : 'none';",true);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        #region "Web Form Designer generated code"

        /// <summary>
        /// The grid handlers must be attached on every request before base.OnInit, because event
        /// subscriptions are not kept between postbacks.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            /// <summary>
            /// CALL THE 'InitializeComponent' METHOD.
            /// </summary>
            ///
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Subscribes only paging, sorting and item binding. Select and item-created handling for
        /// the grid are not attached in this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdUbicaciones.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdUbicaciones_PageIndexChanged);
            this.grdUbicaciones.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.grdUbicaciones_SortCommand);
            this.grdUbicaciones.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdUbicaciones_ItemDataBound);
        }
        #endregion

        /// <summary>
        /// seguridad WMS
        /// </summary>
        private void SeguridadWMS()
        {
            // Each of the three blocks tests six role codes and shows its controls when the user
            // holds any one of them. The first block governs btnYMS, the YMS activation row and
            // btnCaseta. The second governs the storehouse button and the WMS and inspection rows.
            // The third governs btnInspection.
            SupplyTrack.BLL.SecurityBLL objSecurityBLL =
                new SupplyTrack.BLL.SecurityBLL((Objects.LoginInfo)Session["objLoginInfo"]);

            if (!objSecurityBLL.IsInRole("1004") && !objSecurityBLL.IsInRole("1013") && !objSecurityBLL.IsInRole("1022") && !objSecurityBLL.IsInRole("1031") && !objSecurityBLL.IsInRole("1040") && !objSecurityBLL.IsInRole("1049"))
            {
                btnYMS.Visible = false;
                trActivateYMS.Visible = false;
                btnCaseta.Visible = false;
            }
            else
            {
                btnYMS.Visible = true;
                trActivateYMS.Visible = true;
                btnCaseta.Visible = true;
            }

            if (!objSecurityBLL.IsInRole("1007") && !objSecurityBLL.IsInRole("1016") && !objSecurityBLL.IsInRole("1025") && !objSecurityBLL.IsInRole("1034") && !objSecurityBLL.IsInRole("1043") && !objSecurityBLL.IsInRole("1052"))
            {
                btnWMS.Visible = false;
                btnStorehouse.Visible = false;
                trActivateWMS.Visible = false;
                trInspection.Visible = false;
            }
            else
            {
                btnStorehouse.Visible = true;
                trActivateWMS.Visible = true;
                trInspection.Visible = true;
            }

            if (!objSecurityBLL.IsInRole("1010") && !objSecurityBLL.IsInRole("1019") && !objSecurityBLL.IsInRole("1028") && !objSecurityBLL.IsInRole("1037") && !objSecurityBLL.IsInRole("1046") && !objSecurityBLL.IsInRole("1055"))
            {
                btnInspection.Visible = false;
            }
            else
            {
                btnInspection.Visible = true;
            }
        }

        /// <summary>
        /// Busca el ID en el hidden,para hacer la selección respectiva dentro del grid 
        /// </summary>
        /// <param name="Id">Identificador del elemento a buscar</param>
        private void BuscarEnGrid(string Id, DataGrid Grid, int Celda)
        {
            // Compares the rendered text of column Celda with Id on each row of the current page
            // and selects the first exact match. With no match SelectedIndex is left untouched,
            // which on a first request is -1.
            for (int i = 0; i < Grid.Items.Count; i++)
            {
                if (Grid.Items[i].Cells[Celda].Text == Id)
                {
                    Grid.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Limpia los campos que se encuentran dentro del formulario
        /// </summary>
        protected void btnNuevo_Click(object sender, EventArgs e)
        {
            // Prepares the form for a new location. Binding a null source empties the grid; the
            // table in ViewState["dtLocations"] is kept.
            try
            {
                ClearFields();
                grdUbicaciones.DataSource = null;
                grdUbicaciones.DataBind();
                EncabezadoGrid.Visible = false;
                lblMensajes1.Text = string.Empty;
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Llena los combos que se encuentran en la forma
        /// </summary>
        private void LlenarCombo(DropDownList cbo, DataView dv, string strTexto, string strValor, bool AgregarItem)
        {
            // The placeholder is inserted after DataBind, because binding replaces all items. It
            // therefore always sits at index 0 with value "-1", the sentinel the fill and search
            // methods test for.
            try
            {
                cbo.DataTextField = strTexto;
                cbo.DataValueField = strValor;
                cbo.DataSource = dv;
                cbo.DataBind();
                if (AgregarItem)
                {
                    cbo.Items.Insert(0, new ListItem("(------)", "-1"));
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        private bool Inspeccion()
        {
            // Visible is false when the parent trInspection row is hidden, so a hidden row or a
            // disabled checkbox makes this false whatever the checkbox holds.
            if (chkInspection.Visible && chkInspection.Enabled)
                return chkInspection.Checked;
            else
                return false;
        }

        /// <summary>
        /// Aplica cada uno de los campos llenados en la forma para dar de alta o modificar una ubicacion
        /// </summary>
        protected void btnAplicar_Click(object sender, System.EventArgs e)
        {
            // Saves the form as a new location (hidden id empty) or as an update, then stores the
            // extended address, enables the location-dependent popups and either returns the id to
            // an opener window or refreshes the grid.
            try
            {
                lblMensaje.Text = string.Empty;
                int idConsecutivo = int.MinValue;
                DateTime time;
                // The time limit is read as "H:M" text. "14:30" becomes 14 h 30 min on a fixed
                // base day. Text without a colon, or an hour above 23, throws an exception that is
                // not caught here. Without YMS the value is midnight of that same day.
                if (txtTimeLimit.Text != string.Empty && chkActivateYMS.Checked)
                {
                    time = new DateTime(1900, 1, 1, int.Parse(txtTimeLimit.Text.Split(':')[0]), int.Parse(txtTimeLimit.Text.Split(':')[1]), 0);
                }
                else
                {
                    time = new DateTime(1900, 1, 1, 0, 0, 0);
                }

                // int.MinValue marks a new record for both the duplicate check and Aplicar.
                if (!txtIdUbicacion.Value.Equals(string.Empty))
                    idConsecutivo = int.Parse(txtIdUbicacion.Value);

                // Looks up the entered number among the entity's locations. Only a new record is
                // rejected when the number exists; during an edit the result is ignored.
                DataSet resultado = MELTEMEX.SupplyTrack.Clases.clsUbicacion.ConsultarNumeroUbicacion(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdEntidad"]), txtNumero.Text.Trim());

                if (resultado.Tables[0].Rows.Count > 0 && idConsecutivo == int.MinValue)
                {
                    lblMensaje.Text = LocRM.GetString("NumeroUbicacionRepetido");
                    return;
                }

                // Aplicar returns the location's id, new or existing, and it is written back to
                // the hidden field. The address save and the popup URLs below depend on it. State
                // and city are sent both as ids and as the selected item texts, so an unselected
                // list sends -1 and the placeholder text.
                txtIdUbicacion.Value = MELTEMEX.SupplyTrack.Clases.clsUbicacion.Aplicar(
                    SupplyTrack.Tools.ApplicationSettings.ConnectionString,
                    idConsecutivo,
                    int.Parse(cboTipoUbicacion.SelectedValue),
                    int.Parse(Request.QueryString["IdEntidad"]),
                    txtNumero.Text.Trim(),
                    txtDescripcion.Text.Trim(),
                    txtDomicilio.Text.Trim(),
                    int.Parse(cboCiudad.SelectedValue),
                    cboEstado.SelectedItem.Text.Trim(),
                    cboCiudad.SelectedItem.Text.Trim(),
                    int.Parse(cboPais.SelectedValue),
                    int.Parse(cboEstado.SelectedValue),
                    txtCP.Text.Trim(),
                    chkActivo.Checked,
                    chkNacional.Checked,
                    int.Parse(cboAduana.SelectedValue),
                    chkActivateYMS.Checked,
                    chkActivateWMS.Checked,
                    time,
                    chkBank.Checked,
                    chkCanReceive.Checked,
                    int.Parse(ddlTimeZone.SelectedValue),
                    chkInspection.Checked,
                    chkAutoReleaseConfirmation.Checked,
                    chkRecintoFiscal.Checked
                ).ToString();


                #region "Dirección"

                // The extended address is keyed by the location id just returned. ExtendedAddress
                // is read after that id is set, so it inserts when no address row exists yet and
                // updates otherwise.
                SupplyTrack.BLL.AddressBLL addBLL = new BLL.AddressBLL(SupplyTrackPage.getLoginInfo());
                SupplyTrack.Objects.Address add = new Objects.Address();
                add.IdLocation = int.Parse(txtIdUbicacion.Value);
                add.Street = txtStreet.Text;
                add.ExtNumber = txtNumExt.Text;
                add.IntNumber = txtNumInt.Text;
                add.Neighborhood = txtNeighbord.Text;

                if (!ExtendedAddress)
                    addBLL.insertAddess(add);
                else
                    addBLL.updateAddress(add);
                #endregion

                WMS();
                // After a save the location exists, so the popups that need its id are enabled.
                // Their URLs are rebuilt with the id, and the YMS, guard-house, storehouse and
                // inspection buttons follow the checkboxes just saved.
                btnAdministradores.Enabled = true;
                btnMovementNotice.Enabled = true;
                btnMovementNotice.OnClientClick = "window.open('../WEB/Forms/Pag_MovementNoticeLocation.aspx?IdLocation=" + txtIdUbicacion.Value + "','MovementNoticeLocation','width=800,height=400,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');";
                btnShipmentType.Enabled = true;
                btnShipmentType.OnClientClick = "window.open('../WEB/Forms/Pop_ShipmentTypeConfiguration.aspx?IdLocation=" + txtIdUbicacion.Value + "','ShipmentTypeConfiguration','width=800,height=400,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');"; 
                btnYMS.Enabled = chkActivateYMS.Checked;
                btnCaseta.Disabled = !chkActivateYMS.Checked;
                btnStorehouse.Enabled = chkActivateWMS.Checked;
                btnInspection.Enabled = Inspeccion();

                // When the page was opened as a picker, the id goes back to the opener and the
                // window closes, so the grid is not refreshed.
                if (RegresarIdUbicacion())
                    return;

                // Rebinds the grid with the filtered query, which uses the same form values, so it
                // lists the rows that match what was just saved.
                DesplegarUbicaciones(false);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// CtlRetorno names an element of the opener's first form. The script writes the location
        /// id into it, submits the opener and closes this window. The element name is escaped with
        /// JavaScriptStringEncode, while the id is written as a bare numeric literal.
        /// </summary>
        private bool RegresarIdUbicacion()
        {
            if (Request.QueryString["CtlRetorno"] != null)
            {
                System.Web.UI.ScriptManager.RegisterStartupScript(updData, this.GetType(), "ReturnId", "thisForm = window.opener.document.forms[0].elements['" + System.Web.HttpUtility.JavaScriptStringEncode(Request.QueryString["CtlRetorno"].ToString()) + "'].value=" + txtIdUbicacion.Value + ";thisForm = window.opener.document.forms[0].submit();window.close();", true);
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Realiza la Edicion de la ubicacion seleccionada
        /// </summary>
        private void Editar()
        {
            // Requires a selected grid row. The form is filled from fixed cell indexes: 6 id, 1
            // number, 7 type, 3 description, 8 address, 9 country, 14 state id, 11 city id, 10
            // state text, 12 postal code, 16 customs, 17 YMS, 18 WMS, 25 time limit, 26 bank, 27
            // can receive, 29 time zone and 30 inspection. Changing the grid's columns means
            // changing these indexes.
            LlenarComboCiudad(-1, -1);
            LlenarComboEstado(-1, -1);
            txtIdUbicacion.Value = grdUbicaciones.SelectedItem.Cells[6].Text;
            // A DataGrid renders an empty cell as "&nbsp;", so that text is treated as an empty
            // number. The postal code gets the same treatment below.
            if (grdUbicaciones.SelectedItem.Cells[1].Text.Equals("&nbsp;"))
                txtNumero.Text = string.Empty;
            else
                txtNumero.Text = grdUbicaciones.SelectedItem.Cells[1].Text;
            cboTipoUbicacion.SelectedValue = grdUbicaciones.SelectedItem.Cells[7].Text;
            txtDescripcion.Text = grdUbicaciones.SelectedItem.Cells[3].Text;
            txtDomicilio.Text = grdUbicaciones.SelectedItem.Cells[8].Text;
            // The country must be selected before the states are loaded, and the states before the
            // cities. Each fill reads the list above it, and filling the states clears the cities.
            cboPais.SelectedValue = grdUbicaciones.SelectedItem.Cells[9].Text;
            LlenarComboEstado(int.Parse(cboPais.SelectedValue), int.Parse(grdUbicaciones.SelectedItem.Cells[14].Text));
            LlenarComboCiudad(int.Parse(cboEstado.SelectedValue), int.Parse(grdUbicaciones.SelectedItem.Cells[11].Text));
            txtEstado.Text = grdUbicaciones.SelectedItem.Cells[10].Text;
            if (grdUbicaciones.SelectedItem.Cells[12].Text.Equals("&nbsp;"))
                txtCP.Text = string.Empty;
            else
                txtCP.Text = grdUbicaciones.SelectedItem.Cells[12].Text;
            // These flags come from labels inside template columns rather than bound cells, so
            // they are found by control id. An empty national label counts as false.
            chkActivo.Checked = bool.Parse((grdUbicaciones.SelectedItem.FindControl("lblActive") as Label).Text);
            chkAutoReleaseConfirmation.Checked = bool.Parse((grdUbicaciones.SelectedItem.FindControl("lblAutoFinalConfirmation") as Label).Text);
            chkNacional.Checked = bool.Parse(string.IsNullOrEmpty((grdUbicaciones.SelectedItem.FindControl("lblNational") as Label).Text) ? "false" :(grdUbicaciones.SelectedItem.FindControl("lblNational") as Label).Text);
            LlenarComboAduana(int.Parse(cboPais.SelectedValue), grdUbicaciones.SelectedItem.Cells[16].Text);
            chkActivo.Visible = true;
            chkCanReceive.Checked = bool.Parse(grdUbicaciones.SelectedItem.Cells[27].Text);
            // Called directly so that the YMS and WMS checkboxes are enabled only when the
            // location can receive. Unchecking would also clear both boxes, but the lines after
            // this one load their stored values again.
            chkCanReceive_CheckedChanged(chkCanReceive, new EventArgs());
            chkActivateWMS.Checked = bool.Parse(grdUbicaciones.SelectedItem.Cells[18].Text);
            chkInspection.Checked = bool.Parse(grdUbicaciones.SelectedItem.Cells[30].Text);

            // Only a WMS-enabled location refreshes the storehouse button and the inspection
            // controls here. Otherwise they keep the state from earlier in the request.
            if (chkActivateWMS.Checked)
                StatusWMS();

            chkActivateYMS.Checked = bool.Parse(grdUbicaciones.SelectedItem.Cells[17].Text);
            // The stored time is split into hour and minute for the masked input, so 14:30 is
            // shown as "14:30".
            txtTimeLimit.Text = DateTime.Parse(grdUbicaciones.SelectedItem.Cells[25].Text).Hour.ToString() +
                ":" + DateTime.Parse(grdUbicaciones.SelectedItem.Cells[25].Text).Minute.ToString();
            chkBank.Checked = bool.Parse(grdUbicaciones.SelectedItem.Cells[26].Text);

            chkBank.Enabled = chkCanReceive.Enabled = true;

            btnStorehouse.Enabled = chkActivateWMS.Checked;
            btnYMS.Enabled = chkActivateYMS.Checked;
            btnCaseta.Disabled = !chkActivateYMS.Checked;
            btnInspection.Enabled = Inspeccion();

            // The guard-house popup receives the location id in its query string; the button is a
            // plain HTML input, so the script goes into its onclick attribute.
            btnCaseta.Attributes.Add("onclick", "window.open('../WEB/Forms/Pop_AddGuardHouse.aspx?idLocation=" + txtIdUbicacion.Value + " ' , 'MyOpenWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=800,height=400')");
            btnInspection.Enabled = Inspeccion();
            MostrarOcultarAdmon();

            // A stored time-zone index missing from the list falls back to the first item instead
            // of throwing.
            if (ddlTimeZone.Items.FindByValue(grdUbicaciones.SelectedItem.Cells[29].Text) == null)
                ddlTimeZone.SelectedIndex = 0;
            else
                ddlTimeZone.SelectedValue = grdUbicaciones.SelectedItem.Cells[29].Text;

            #region "Dirección"

            SupplyTrack.BLL.AddressBLL addBLL = new BLL.AddressBLL(SupplyTrackPage.getLoginInfo());
            SupplyTrack.Objects.Address add = new Objects.Address();
            add.IdLocation = int.Parse(txtIdUbicacion.Value);
            // When the location has no extended address, the street is taken from the plain
            // address and the other parts are left empty.
            add = addBLL.selectAddres(add);

            if (add != null)
            {
                txtStreet.Text = add.Street;
                txtNumExt.Text = add.ExtNumber;
                txtNumInt.Text = add.IntNumber;
                txtNeighbord.Text = add.Neighborhood;
            }
            else
            {
                txtStreet.Text = txtDomicilio.Text;
                txtNumExt.Text = string.Empty;
                txtNumInt.Text = string.Empty;
                txtNeighbord.Text = string.Empty;
            }
            #endregion

            btnMovementNotice.Enabled = true;
            btnMovementNotice.OnClientClick = "window.open('../WEB/Forms/Pag_MovementNoticeLocation.aspx?IdLocation=" + txtIdUbicacion.Value + "','MovementNoticeLocation','width=800,height=400,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');";
            btnShipmentType.Enabled = true;
            btnShipmentType.OnClientClick = "window.open('../WEB/Forms/Pop_ShipmentTypeConfiguration.aspx?IdLocation=" + txtIdUbicacion.Value + "','ShipmentTypeConfiguration','width=800,height=400,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');";

            // The recinto fiscal flag is not among the grid columns, so it is read from the
            // business layer by location id.
            SupplyTrack.BLL.UbicacionBLL ubicacionBLL = new BLL.UbicacionBLL(SupplyTrackPage.getLoginInfo());
            SupplyTrack.Objects.Ubicacion ubicacion = new Objects.Ubicacion();
            ubicacion = ubicacionBLL.SelectUbication(new Objects.UbicacionFinder { IdUbicacion = int.Parse(txtIdUbicacion.Value) });
            chkRecintoFiscal.Checked = ubicacion.IsRecintoFiscal;

        }
        /// <summary>
        /// Procesa el evento de la páginación
        /// </summary>
        /// <param name="source">grdUbicaciones</param>
        /// <param name="e">DataGridPageChangedEventArgs</param>
        private void grdUbicaciones_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            // Any edit in progress is discarded. The grid is rebound from the table stored in
            // ViewState by DesplegarUbicaciones, without a database query.
            try
            {
                ClearFields();
                grdUbicaciones.SelectedIndex = -1;
                this.grdUbicaciones.CurrentPageIndex = e.NewPageIndex;
                this.grdUbicaciones.DataSource = (DataTable)this.ViewState["dtLocations"];
                this.grdUbicaciones.DataBind();

            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Control de creación de ítems dentro del Grid
        /// </summary>
        protected void grid_ItemCreated(Object sender, DataGridItemEventArgs e)
        {
            // Gives the pager row's first cell an explicit colspan attribute equal to its
            // ColumnSpan, so the pager spans the grid when rendered.
            try
            {
                if (e.Item.ItemType == ListItemType.Pager && e.Item.Cells.Count > 0)
                {
                    e.Item.Cells[0].Attributes.Add("colspan", e.Item.Cells[0].ColumnSpan.ToString());
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Despliega las ubicaciones existentes en el grid
        /// </summary>
        private void DesplegarUbicaciones(bool all)
        {
            // With all set, lists every location of the entity. Otherwise filters by type, number,
            // description, address, city, country, postal code and active flag from the form,
            // passing an empty state name. The result is kept in ViewState["dtLocations"] so that
            // paging can rebind without a query.
            DataTable dtUbicaciones = null;
            if (all)
            {
                dtUbicaciones = MELTEMEX.SupplyTrack.Clases.clsUbicacion.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdEntidad"]), true, Session["culture"].ToString()).Tables[0];
            }
            else
            {

                dtUbicaciones = MELTEMEX.SupplyTrack.Clases.clsUbicacion.Consultar(
                    SupplyTrack.Tools.ApplicationSettings.ConnectionString, //connectionString
                    int.Parse(Request.QueryString["IdEntidad"]), //entidad
                    int.Parse(cboTipoUbicacion.SelectedValue),//cboUbicacion
                    txtNumero.Text, //txtUbicacion
                    txtDescripcion.Text, 	//txtDescripcion
                    txtDomicilio.Text, //txtDomicilio
                    int.Parse(cboCiudad.SelectedValue), //cboCiudad
                    string.Empty,	//cboEstado
                    int.Parse(cboPais.SelectedValue), //cboPais
                    txtCP.Text, //txtCP
                    chkActivo.Checked,//chkActivo
                    Session["culture"].ToString()
                ).Tables[0];
            }

            this.ViewState.Add("dtLocations", dtUbicaciones);//AGREGO EL DATATABLE DE LAS UBICACIONES

            if (dtUbicaciones.Rows.Count > 0)
            {
                this.grdUbicaciones.DataSource = dtUbicaciones;
                // PageCount still reflects the previous binding at this point. For example, with
                // PageSize 10 and 3 earlier pages, a result of 25 rows gives 30 > 25 and returns
                // to page 0, while 30 or more rows keep the current page.
                if (dtUbicaciones.Rows.Count == 0 ||
                    (this.grdUbicaciones.PageCount * this.grdUbicaciones.PageSize) > dtUbicaciones.Rows.Count)
                {
                    this.grdUbicaciones.CurrentPageIndex = 0;
                }

                this.grdUbicaciones.DataBind();
                grdUbicaciones.Visible = true;
                lblMensajes1.Text = LocRM.GetString("RegistrosEncontrados") + ": " + dtUbicaciones.Rows.Count;
                EncabezadoGrid.Visible = true;
            }
            else
            {
                // With no rows the grid and its header are hidden. The "BusquedaNula" message is
                // shown only when no entity id is in the query string.
                grdUbicaciones.Visible = false;
                if (Request.QueryString["IdEntidad"] != null)
                {
                    lblMensajes1.Text = string.Empty;

                }
                else
                {
                    lblMensajes1.Text = LocRM.GetString("BusquedaNula");
                }
                EncabezadoGrid.Visible = false;
            }
        }

        /// <summary>
        /// Método auxiliar para limpiar los ComboBox
        /// </summary>
        private void LimpiarCombo(DropDownList cbo)
        {
            // Leaves only the "-1" placeholder, the same state LlenarCombo produces for an empty
            // source.
            try
            {
                cbo.Items.Clear();
                cbo.Items.Insert(0, new ListItem("(------)", "-1"));
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Llama mensaje para la valiadación del tipo de ubicación
        /// </summary>
        private void LlamaMensaje()
        {
            // Shows the localized SeleccionaTipoUbicacion text in a browser alert after the
            // updData panel's response.
            System.Web.UI.ScriptManager.RegisterStartupScript(updData, this.GetType(), "ValidateType", "alert('" + LocRM.GetString("SeleccionaTipoUbicacion") + "'); ", true);
        }

        /// <summary>
        /// Procesa el evento que Ordena de una mejor manera el grid
        /// </summary>
        /// <param name="source">grdUbicaciones</param>
        /// <param name="e">Columna a ordenar</param>
        private void grdUbicaciones_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
        {

            // Sorting queries every location of the entity again rather than the filtered table in
            // ViewState, and remembers the expression in ViewState["Orden"].
            try
            {
                System.Data.DataView dataView = new DataView(Consultar());
                dataView.Sort = e.SortExpression;
                ViewState["Orden"] = e.SortExpression;
                grdUbicaciones.DataSource = dataView;
                grdUbicaciones.DataBind();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Consulta de acuerdo a los parámetros seleccionados
        /// </summary>
        private System.Data.DataTable Consultar()
        {
            // The same unfiltered query that DesplegarUbicaciones runs when all is true.
            return MELTEMEX.SupplyTrack.Clases.clsUbicacion.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdEntidad"]), true, Session["culture"].ToString()).Tables[0];
        }

        /// <summary>
        /// Actualiza los estados y aduanas al cambiar el país
        /// </summary>
        protected void cboPais_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A new country reloads the states, which also clears the cities, and the customs
            // list. chkNacional is checked only when the choice equals the entity's country stored
            // in paisentidad.
            try
            {
                LlenarComboEstado(int.Parse(cboPais.SelectedValue), -1);
                if (int.Parse(cboPais.SelectedValue.ToString()) == int.Parse(paisentidad.Value))
                    chkNacional.Checked = true;
                else
                    chkNacional.Checked = false;
                LlenarComboAduana(int.Parse(cboPais.SelectedValue), "-1");
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Llena el combo de las Ciudades
        /// </summary>
        private void LlenarComboCiudad(int idEstado, int idCiudad)
        {
            // -1 clears the city list. For any other state, catalog type 10 is loaded for that
            // state, and a non-negative idCiudad is selected by value.
            try
            {
                if (idEstado == -1)
                {
                    LimpiarCombo(cboCiudad);
                }
                else
                {
                    DataView dv = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.MinValue, idEstado, 10, true, Session["culture"].ToString()).Tables[0].DefaultView;
                    dv.Sort = " Nombre asc ";
                    LlenarCombo(cboCiudad, dv, "Nombre", "IdCatalogo", true);
                    if (idCiudad > -1)
                    {
                        BuscarEnCombo(cboCiudad, idCiudad.ToString());
                        // If no item has that value, the city's name is looked up in the catalog
                        // and matched against the item texts. BuscarEnCombo falls back to its text
                        // search when the value is not numeric.
                        if (cboCiudad.SelectedValue == "-1")
                        {
                            BuscarEnCombo(cboCiudad,new SupplyTrack.BLL.CatalogoBLL(new Objects.LoginInfo()).SelectNameFromCatalogo(new Objects.Catalogo(){IdCatalog = idCiudad}));
                        }      
                    }                   
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Llena el combo de Estados
        /// </summary>
        private void LlenarComboEstado(int idPais, int idEstado)
        {
            // The city list is cleared first in every case, so callers must refill cities after
            // calling this. -1 leaves only the placeholder; any other id loads catalog type 23 for
            // that country.
            try
            {
                LimpiarCombo(cboCiudad);
                if (idPais == -1)
                {
                    LimpiarCombo(cboEstado);
                }
                else
                {
                    DataView dv = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.MinValue, idPais, 23, true, Session["culture"].ToString()).Tables[0].DefaultView;
                    dv.Sort = " Nombre asc ";
                    LlenarCombo(cboEstado, dv, "Nombre", "IdCatalogo", true);
                    // A state id of -1 skips the search, so the default selection after binding
                    // stays.
                    if (idEstado > -1)
                        BuscarEnCombo(cboEstado, idEstado.ToString());
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Actualiza las ciudades al cambiar el estado
        /// </summary>
        protected void cboEstado_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Reloads the cities for the newly chosen state with nothing preselected.
                LlenarComboCiudad(int.Parse(cboEstado.SelectedValue), -1);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Procesa el evento cuando cambia el combo de tipo de ubicacion
        /// </summary>
        /// <param name="sender">cboUbicacion</param>
        private void cboTipoUbicacion_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            // For any type other than "1", the entity's locations of that type are read. If there
            // are any, the first row's number and id are copied into the form, which turns the
            // next save into an update of that record.
            try
            {
                chkConsecutivo.Checked = false;
                if (cboTipoUbicacion.SelectedValue.ToString() != "1")
                {
                    DataSet dsUbicaciones = MELTEMEX.SupplyTrack.Clases.clsUbicacion.Consultar(
                        SupplyTrack.Tools.ApplicationSettings.ConnectionString,
                        int.Parse(Request.QueryString["IdEntidad"]),
                        int.Parse(cboTipoUbicacion.SelectedValue.ToString()),
                        true, Session["culture"].ToString()
                    );
                    if (dsUbicaciones.Tables[0].Rows.Count > 0)
                    {
                        txtNumero.Text = dsUbicaciones.Tables[0].Rows[0]["NumeroUbicacion"].ToString();
                        txtIdUbicacion.Value = dsUbicaciones.Tables[0].Rows[0]["IdUbicacion"].ToString();
                    }
                    dsUbicaciones.Dispose();
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// idPais only decides between clearing and filling; the customs query itself uses
        /// cboPais.SelectedValue. An idAduana missing from the list selects the placeholder.
        /// </summary>
        private void LlenarComboAduana(int idPais, string idAduana)
        {
            try
            {
                if (idPais == -1)
                {
                    LimpiarCombo(cboAduana);
                }
                else
                {
                    DataView dv = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultarAduanas(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(cboPais.SelectedValue), true, Session["culture"].ToString()).Tables[0].DefaultView;
                    dv.Sort = " Aduana asc ";
                    LlenarCombo(cboAduana, dv, "Aduana", "IdAduana", true);
                    if (cboAduana.Items.FindByValue(idAduana.ToString()) == null)
                        cboAduana.SelectedValue = "-1";
                    else
                        cboAduana.SelectedValue = idAduana;
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Single quotes are removed from the description, in the textbox itself, before it is
        /// placed inside the quoted window.open script. Accesos.aspx then receives the entity id,
        /// the location id and the description.
        /// </summary>
        protected void btnAdministradores_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (txtDescripcion.Text.Contains("'"))
                    txtDescripcion.Text = txtDescripcion.Text.Replace("'", string.Empty);

                System.Web.UI.ScriptManager.RegisterStartupScript(updData, this.GetType(), "Users", "window.open('Accesos.aspx?IdEntidad=" + Request.QueryString["IdEntidad"].ToString() + "&IdUbicacion=" + txtIdUbicacion.Value + "&Ubicacion=" + txtDescripcion.Text.Trim() + "','AddConfigurationYMS','width=800,height=400,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Administrators can be managed only for a saved location, so the button depends on a
        /// non-blank hidden id.
        /// </summary>
        private void MostrarOcultarAdmon()
        {
            if (txtIdUbicacion.Value.Trim() == string.Empty)
                btnAdministradores.Enabled = false;
            else
                btnAdministradores.Enabled = true;
        }

        /// <summary>
        /// Busca en los combos cada uno de estos
        /// </summary>
        public void BuscarEnCombo(DropDownList Combo, string Valor)
        {
            // Resets to the placeholder, so the list must contain "-1". A positive number is then
            // searched by value. A non-numeric Valor makes Convert.ToInt32 throw, and the empty
            // catch skips to the text search; a null Valor converts to 0 and also skips the value
            // search.
            Combo.SelectedValue = "-1";
            int i;
            try
            {
                if (Convert.ToInt32(Valor) > 0)
                {
                    i = 0;
                    while (!(i > Combo.Items.Count - 1))
                    {
                        if (Combo.Items[i].Value == Valor)
                        {
                            Combo.SelectedIndex = i;
                            break;
                        }
                        i = i + 1;
                    }
                }
            }
            catch (Exception) { }

            // The text search always runs and overrides a value match when some item's text equals
            // Valor. With a name such as a city name, this is the only search that can match.
            i = 0;
            while (!(i > Combo.Items.Count - 1))
            {
                if (Combo.Items[i].Text == Valor)
                {
                    Combo.SelectedIndex = i;
                    return;
                }
                i = i + 1;
            }

        }

        /// <summary>
        /// Asigna los textos localizados a los enlaces de cada renglón del grid
        /// </summary>
        private void grdUbicaciones_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            // Sets localized link texts on data, alternating and selected rows. Cell 0 must hold a
            // LinkButton and cells 23 and 24 a HyperLink as their first control, otherwise the
            // casts throw.
            try
            {
                if (LocRM != null)
                {
                    if (e.Item.ItemType == ListItemType.Item
                        || e.Item.ItemType == ListItemType.AlternatingItem
                        || e.Item.ItemType == ListItemType.SelectedItem)
                    {
                        ((System.Web.UI.WebControls.LinkButton)(e.Item.Cells[0].Controls[0])).Text = LocRM.GetString("Seleccionar");
                        ((System.Web.UI.WebControls.HyperLink)(e.Item.Cells[23].Controls[0])).Text = LocRM.GetString("Ver");
                        ((System.Web.UI.WebControls.HyperLink)(e.Item.Cells[24].Controls[0])).Text = LocRM.GetString("Ver");
                    }
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        protected void chkCanReceive_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // YMS and WMS can be turned on only for a location that can receive; unchecking
                // can-receive also clears both. StatusWMS is not called here, so the storehouse
                // and inspection controls keep their state until the next WMS change or Editar.
                chkActivateYMS.Enabled = chkActivateWMS.Enabled = chkCanReceive.Checked;
                if (!chkCanReceive.Checked)
                {
                    chkActivateYMS.Checked = chkActivateWMS.Checked = chkCanReceive.Checked;
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        protected void chkActivateWMS_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the storehouse button and the inspection controls in step with the WMS
                // checkbox.
                StatusWMS();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        protected void chkInspection_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Follows only the checkbox here, while Editar and btnAplicar_Click also require
                // the checkbox to be visible and enabled through Inspeccion.
                btnInspection.Enabled = chkInspection.Checked;
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                throw ex;
            }
        }

        private void WMS()
        {
        }

        /// <summary>
        /// The WMS checkbox drives three controls: the storehouse button, whether inspection can be
        /// chosen, and whether the inspection row is shown.
        /// </summary>
        private void StatusWMS()
        {
            btnStorehouse.Enabled = chkActivateWMS.Checked;
            chkInspection.Enabled = chkActivateWMS.Checked;
            trInspection.Visible = chkActivateWMS.Checked;
        }

        protected void btnInspection_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the inspection popup for the current location id, which is empty until a
                // location is saved or selected.
                System.Web.UI.ScriptManager.RegisterStartupScript(updData, this.GetType(), "Inspection", "window.open('../web/forms/Pop_AddRelLocationPart.aspx?IdLocation=" + txtIdUbicacion.Value + "','AddRelLocationPart','width=800,height=400,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        protected void btnYMS_Click(object sender, EventArgs e)
        {
            try
            {
                // The YMS, WMS, storehouse and administrators popups all use the window name
                // AddConfigurationYMS, so window.open reuses one browser window for them.
                System.Web.UI.ScriptManager.RegisterStartupScript(updData, this.GetType(), "YMS", "window.open('../web/forms/Pop_AddYMSLocation.aspx?IdLocation=" + txtIdUbicacion.Value + "','AddConfigurationYMS','width=800,height=400,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        protected void btnWMS_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the same script key "WMS" as btnStorehouse_Click; the two handlers run on
                // different clicks, so each request registers only one of them.
                System.Web.UI.ScriptManager.RegisterStartupScript(updData, this.GetType(), "WMS", "window.open('../web/forms/Pop_AddWMSLocation.aspx?IdLocation=" + txtIdUbicacion.Value + "','AddConfigurationYMS','width=800,height=400,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        protected void btnStorehouse_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the storehouse popup for the current location id in the shared popup
                // window.
                System.Web.UI.ScriptManager.RegisterStartupScript(updData, this.GetType(), "WMS", "window.open('../web/forms/Pop_AddStorehouse.aspx?IdLocation=" + txtIdUbicacion.Value + "','AddConfigurationYMS','width=800,height=400,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        protected void grdUbicaciones_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Loads the selected row into the form. In picker mode, RegresarIdUbicacion then
                // sends the id to the opener and closes the window.
                Editar();
                RegresarIdUbicacion();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }
        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the form is reset; the grid keeps its rows.
                ClearFields();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Returns the form to "new location" state: empty hidden id, cleared text, placeholder
        /// selections and every location-dependent button disabled.
        /// </summary>
        protected void ClearFields()
        {
            txtIdUbicacion.Value = string.Empty;
            txtNumero.Text = string.Empty;
            cboTipoUbicacion.SelectedIndex = -1;
            txtDescripcion.Text = string.Empty;
            txtDomicilio.Text = string.Empty;


            txtStreet.Text = string.Empty;
            txtNumInt.Text = string.Empty;
            txtNumExt.Text = string.Empty;
            txtNeighbord.Text = string.Empty;

            // Cities are cleared before states, and the state fill clears cities again, leaving
            // both lists with only the placeholder.
            LlenarComboCiudad(-1, -1);
            LlenarComboEstado(-1, -1);
            txtEstado.Text = string.Empty;
            // Runs before cboPais is reset below, so the customs list is loaded for the country
            // that was selected before clearing.
            LlenarComboAduana(int.Parse(cboPais.SelectedValue), "-1");
            txtCP.Text = string.Empty;
            // New locations start as active and national.
            chkActivo.Checked = true;
            chkNacional.Checked = true;
            chkConsecutivo.Checked = false;
            grdUbicaciones.SelectedIndex = -1;
            cboPais.SelectedValue = "-1";
            cboTipoUbicacion.SelectedValue = "-1";
            chkActivateWMS.Checked = false;
            chkActivateYMS.Checked = false;
            trInspection.Visible = false;
            btnAdministradores.Enabled = false;
            btnMovementNotice.Enabled =false;
            btnShipmentType.Enabled = false;
            btnYMS.Enabled = false;
            btnCaseta.Disabled = true;
            btnWMS.Enabled = false;
            btnStorehouse.Enabled = false;
            btnInspection.Enabled = false;
            chkInspection.Checked = false;
            chkInspection.Enabled = false;
            trInspection.Visible = false;
            // Ventana=4 shows workdiv1 and keeps Aplicar enabled while administrators stay
            // disabled.
            if (Request.QueryString["Ventana"] != null)
            {
                if (Request.QueryString["Ventana"].ToString() == "4")
                {
                    workdiv1.Visible = true;
                    btnAdministradores.Enabled = false;
                    btnAplicar.Enabled = true;
                }
            }
            // The time zone returns to the first item of the list.
            ddlTimeZone.SelectedIndex = 0;
        }

        #endregion

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Searches with the current form values as filters through the filtered branch of
                // DesplegarUbicaciones.
                DesplegarUbicaciones(false);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        #endregion
    }
}
