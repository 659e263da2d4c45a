/*
 * Serves a search page for logistic routes. On first load it checks permissions, localizes labels
 * and fills the transport-type lists, and when opened as a popup it prefills origin and
 * destination from query-string ids. Searches go through CargarGridRutas, which gathers the form's
 * criteria and the session's user type, queries the routes, adds an HTML Via column per route and
 * keeps the table in ViewState so that paging rebinds without querying again. Choosing a row
 * either redirects to the route page or registers a script that passes the route id back to the
 * opener window. Query-string keys such as Opcion, CtlRetorno, controlClientId and IdOriginCity
 * choose these paths, and SupplyTrackValidationException messages are shown through the cust
 * validator.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.Formas
{
    /// <summary>
    /// Code-behind for the route search page; its static base member getLoginInfo supplies the
    /// login used for the origin city lookup.
    /// </summary>
    public class ConsultarRutaLogistica : SupplyTrackPage
    {
        #region Private Constants
        /// <summary>
        /// Column positions in grdRutas; only grdRutas_IdRutaLogistica is read by name, while the
        /// other handlers index cells and columns with the same numbers directly.
        /// </summary>
        private const int grdRutas_Select = 0;
        private const int grdRutas_Numero = 1;
        private const int grdRutas_TipoTransporte = 2;
        private const int grdRutas_Origen = 3;
        private const int grdRutas_Via = 4;
        private const int grdRutas_Destino = 5;
        private const int grdRutas_Quotation = 6;
        private const int grdRutas_ViewRoute = 7;
        /// <summary>
        /// Cell 8 holds text that grdRutas_ItemDataBound compares with "0" to pick the style of the
        /// button in cell 6.
        /// </summary>
        private const int grdRutas_HypLnkQuotation = 8;
        private const int grdRutas_Tabuladores = 9;
        /// <summary>
        /// Cell 10 carries the route id as text, which grdRutas_ItemCommand reads to build the
        /// ConsultarTabuladores redirect.
        /// </summary>
        private const int grdRutas_IdRutaLogistica = 10;
        #endregion

        #region Controls
        /// <summary>
        /// These fields match server controls in the page markup by ID, and ASP.NET assigns them
        /// while building the control tree, before OnInit runs.
        /// </summary>
        protected SupplyTrack.WEB.Sections.PageLayout pageContent;
        protected HtmlTableCell tdCeldaIzq;
        protected Label lblTitulo;
        protected HtmlInputButton ButtonNuevo;
        protected HtmlInputButton ButtonConsultar;
        protected ScriptManager ScriptManager1;
        protected DropDownList cboTipoTransporte;
        protected HtmlInputButton btnContinuar;
        protected HtmlInputButton btnCancelarNuevo;
        protected HtmlInputButton btnNuevaRuta;
        protected Button btnNuevaBusqueda;
        protected HtmlInputButton btnClose;
        protected UpdatePanel udpPage;
        protected DropDownList cboTiposTransporte;
        protected TextBox txtNumero;
        protected HtmlTableRow trPaises;
        protected HtmlInputHidden txtIdPaisOrigen;
        protected Label lblPaisOrigen;
        protected HtmlInputHidden txtIdPaisDestino;
        protected Label lblPaisDestino;
        protected HtmlTableRow trCiudades;
        protected HtmlInputHidden txtIdCdOrigen;
        protected TextBox txtCdOrigen;
        protected HtmlInputHidden txtIdCdDestino;
        protected TextBox txtCdDestino;
        protected SupplyTrack.WEB.UserControls.SupplyTrackSearchPort spOrigin;
        protected SupplyTrack.WEB.UserControls.SupplyTrackSearchPort spDestination;
        protected TextBox txtCPOrigen;
        protected TextBox txtCPDestino;
        protected CustomValidator cust;
        protected ValidationSummary valError;
        protected HtmlInputHidden txtAreaVisible;
        protected Button btnBuscar;
        protected HtmlInputButton btnCerrar;
        protected Label lblResultado;
        protected DataGrid grdRutas;
        protected HtmlTableCell tdCeldaDer;
        protected Label lblTipoTransporte;
        protected DataGrid grdRuta;
        protected DropDownList cboTipoEntidad;
        protected DropDownList cboEntidad;
        protected CustomValidator custEntidad;
        protected TextBox txtNumeroReferencia;
        protected DropDownList cboTiposEntidad;
        protected DropDownList cboEntidades;
        protected DropDownList cboProveedoresTransporte;
        protected DropDownList cboEquipos;
        protected DropDownList cboTipoCarga;
        protected DropDownList cboServicio;
        protected DataGrid grdTabuladores;
        protected HtmlTable tblEncabezado;
        protected HtmlInputRadioButton radReferencia;
        protected HtmlInputButton btnNuevoTabulador;
        protected HtmlInputHidden txtTipoConsulta;
        protected HtmlInputButton btnNuevo;
        protected HtmlInputButton btnConsultar;
        /// <summary>
        /// Rebuilt in Page_Load on every request from the executing assembly and the base name in
        /// the AppStrings setting; handlers that run later in the request depend on it.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;
        #endregion

        #region Page Loads

        /// <summary>
        /// Sets culture and resources on every request, and on the first request also applies
        /// permissions, localization, popup setup, combo loading and the optional immediate search.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Culture comes from Session["culture"] on every request, postbacks included, so
                // parsing and resource lookups follow the user's setting; a missing session value
                // makes ToString throw a NullReferenceException that the catch below does not
                // handle.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Session["culture"].ToString());
                LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
                
                // The rest runs only on the first request; postbacks keep control state and the
                // route table through ViewState.
                if (!IsPostBack)
                {
                    Restricciones();
                    btnCerrar.Attributes.Add("onclick", "window.close()");
                    btnCerrar.Visible = false;
                    // Sets the hidden field txtAreaVisible: Opcion=Nuevo gives "1" and any other
                    // Opcion value gives "2"; without Opcion the field keeps its markup value.
                    if (Request.QueryString["Opcion"] != null)
                    {
                        if (Request.QueryString["Opcion"].ToString() == "Nuevo")
                            txtAreaVisible.Value = "1";
                        else
                            txtAreaVisible.Value = "2";
                    }
                    //Localize
                    btnContinuar.Value = LocRM.GetString("Continuar");
                    lblTitulo.Text = Resources.SupplyTrack.LogisticRoutes;
                    btnCancelarNuevo.Value = LocRM.GetString("Cancelar");
                    btnBuscar.Text = LocRM.GetString("Buscar");
                    btnCerrar.Value = LocRM.GetString("Cerrar");
                    // Header texts are assigned by position, matching the grdRutas_* constants 0
                    // to 7.
                    grdRutas.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                    grdRutas.Columns[1].HeaderText = LocRM.GetString("Numero");
                    grdRutas.Columns[2].HeaderText = Resources.SupplyTrack.TransportType;
                    grdRutas.Columns[3].HeaderText = LocRM.GetString("Origen");
                    grdRutas.Columns[4].HeaderText = LocRM.GetString("Via");
                    grdRutas.Columns[5].HeaderText = LocRM.GetString("Destino");
                    grdRutas.Columns[6].HeaderText = LocRM.GetString("Tabulador");
                    grdRutas.Columns[7].HeaderText = Resources.SupplyTrack.Map;

                    string strConnection = ApplicationSettings.ConnectionString;
                    // int.MinValue stands for no transport type outside popup mode; in popup mode
                    // TryParse overwrites it, with 0 when IdTipoTransporte is absent or not a
                    // number.
                    int IdTipoTransporte = int.MinValue;

                    // Either return key switches to popup mode: side cells hidden, close button
                    // shown, tabulator column hidden, map column shown only when BL is absent, and
                    // the country and city rows made visible.
                    if (Request.QueryString["CtlRetorno"] != null || Request.QueryString["controlClientId"] != null)
                    {
                        pageContent.PopupMode = true;
                        tdCeldaIzq.Visible = false;
                        tdCeldaDer.Visible = false;
                        btnClose.Visible = true;
                        grdRutas.Columns[6].Visible = false;
                        grdRutas.Columns[7].Visible = Request.QueryString["BL"] == null;
                        trPaises.Visible = true;
                        trCiudades.Visible = true;

                        int.TryParse(Request.QueryString["IdTipoTransporte"], out IdTipoTransporte);
                        int idUbicacionOrigen;
                        // A positive IdUbicacionOrigen is looked up to prefill the origin city and
                        // country ids and names; an id with no rows leaves the fields empty.
                        if (int.TryParse(Request.QueryString["IdUbicacionOrigen"], out idUbicacionOrigen) && idUbicacionOrigen > 0)
                        {
                            DataTable tbl = clsUbicacion.ConsultarUbicacionXId(strConnection, idUbicacionOrigen, Session["culture"].ToString()).Tables[0];
                            if (tbl.Rows.Count > 0)
                            {
                                txtIdCdOrigen.Value = tbl.Rows[0]["IdCiudad"].ToString();
                                txtCdOrigen.Text = tbl.Rows[0]["Ciudad"].ToString();
                                txtIdPaisOrigen.Value = tbl.Rows[0]["IdPais"].ToString();
                                lblPaisOrigen.Text = tbl.Rows[0]["NombrePais"].ToString();
                            }
                        }

                        int idUbicacionDestino;
                        // Same prefill for the destination side from IdUbicacionDestino.
                        if (int.TryParse(Request.QueryString["IdUbicacionDestino"], out idUbicacionDestino) && idUbicacionDestino > 0)
                        {
                            DataTable tbl = clsUbicacion.ConsultarUbicacionXId(strConnection, idUbicacionDestino, Session["culture"].ToString()).Tables[0];
                            if (tbl.Rows.Count > 0)
                            {
                                txtIdCdDestino.Value = tbl.Rows[0]["IdCiudad"].ToString();
                                txtCdDestino.Text = tbl.Rows[0]["Ciudad"].ToString();
                                txtIdPaisDestino.Value = tbl.Rows[0]["IdPais"].ToString();
                                lblPaisDestino.Text = tbl.Rows[0]["NombrePais"].ToString();
                            }
                        }
                        int idOriginCity;
                        // Runs after the origin location lookup, so when both keys are given, the
                        // city and country from IdOriginCity replace those values, and the city
                        // box is disabled; CargarGridRutas also falls back to this id when the box
                        // is empty.
                        if (int.TryParse(Request.QueryString["IdOriginCity"], out idOriginCity) && idOriginCity > 0)
                        {
                            CatCity cityFilter = new CatCity();
                            cityFilter.IdCatalog = idOriginCity;
                            cityFilter.Culture = SupplyTrackPage.getLoginInfo().Culture;
                            System.Collections.Generic.IList<CatCity> cities = new CatCityBLL(SupplyTrackPage.getLoginInfo()).Select(cityFilter);
                            if (cities.Count > 0)
                            {
                                txtIdCdOrigen.Value = idOriginCity.ToString();
                                txtCdOrigen.Text = cities[0].Name;
                                txtIdPaisOrigen.Value = cities[0].IdCountry.ToString();
                                lblPaisOrigen.Text = cities[0].Country;
                                txtCdOrigen.Enabled = false;
                            }
                        }

                    }
                    else
                    {
                        trPaises.Visible = false;
                        trCiudades.Visible = false;
                    }

                    // Transport types are read once and bound to both lists: cboTipoTransporte
                    // gets no placeholder, and cboTiposTransporte gets the "(------)" item with
                    // value -1, which is the list CargarGridRutas filters by.
                    DataView dv = clsCatalogos.ConsultaCatalogo(strConnection, IdTipoTransporte, (int)MELTEMEX.SupplyTrack.Models.Catalogos.CatTipoTransporte, true, Session["culture"].ToString()).Tables[0].DefaultView;
                    CargarCombo(cboTipoTransporte, dv, "Nombre asc", "IdCatalogo", "Nombre", IdTipoTransporte.ToString(),false);
                    CargarCombo(cboTiposTransporte, dv, "Nombre asc", "IdCatalogo", "Nombre", IdTipoTransporte.ToString(), true);

                    // Adds the tblRutas key with a null value; until a search stores a table,
                    // paging has nothing to bind.
                    ViewState.Add("tblRutas", null);

                    // filterParam prefills the route number box, which CargarGridRutas passes as
                    // the strNumero filter.
                    if(Request.QueryString["filterParam"] != null)
                     txtNumero.Text = Request.QueryString["filterParam"].ToString();
                    
                    //flujo cuando se selecciona ruta y se quiere modificar cargar el grid
                    if (Request.QueryString["Opcion"] != null && Request.QueryString["Opcion"]=="Consultar" )
                    {
                        // Uses the criteria prefilled above, so a filterParam number or popup
                        // locations alone are enough to list routes without pressing search.
                        CargarGridRutas();
                        txtAreaVisible.Value = "2";
                    }

                    if (Request.QueryString["Opcion"] != null && Request.QueryString["Opcion"]=="NuevaConsulta")
                    {
                        txtAreaVisible.Value = "2";
                    }
                }
                
            }
            catch (SupplyTrackValidationException ex)
            {
                // Business validation failures are shown through the custom validator; exceptions
                // of any other type are not caught here or in the handlers below.
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Calls the client function Formato() after each render that has rows; registering against
        /// udpPage makes the script run after partial postbacks of the update panel as well.
        /// </summary>
        private void grdRutas_PreRender(object sender, EventArgs e)
        {
            try
            {
                if (grdRutas.Items.Count > 0)
                {
                    ScriptManager.RegisterStartupScript(udpPage, GetType(), "header", "Formato();", true);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Clears the search inputs and hides the grid without querying; the table saved in
        /// ViewState is left as it was.
        /// </summary>
        protected void btnNuevaBusqueda_Click(object sender, EventArgs e)
        {
            try
            {
                cboTipoTransporte.Items.Add(new ListItem("(------)", "-1"));
                cboTiposTransporte.SelectedValue = "-1";
                txtCPDestino.Text = "";
                txtCPOrigen.Text = "";
                txtNumero.Text = "";
                spOrigin.Clear();
                spDestination.Clear();
                grdRutas.Visible = false;
                lblResultado.Text = string.Empty;
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Requires at least one of these: a transport type in cboTipoTransporte, an origin or
        /// destination city text, a port picked in either search control (ObjectId above 0), or a
        /// postal code.
        /// </summary>
        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                if (cboTipoTransporte.SelectedValue == "-1" &&
                    txtCdOrigen.Text == string.Empty && txtCdDestino.Text == string.Empty &&
                    spOrigin.ObjectId <= 0 && spDestination.ObjectId <= 0 &&
                    txtCPOrigen.Text == string.Empty && txtCPDestino.Text == string.Empty )
                {
                    cust.ErrorMessage = LocRM.GetString("CriteriosRequeridos");
                    cust.IsValid = false;
                }
                else
                {
                    // Returns to the first page and clears the selection, so new results never
                    // open on a page or row index left over from the previous search.
                    grdRutas.CurrentPageIndex = 0;
                    grdRutas.SelectedIndex = -1;
                    CargarGridRutas();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Sends the chosen route id either back to the window that opened this popup or on to the
        /// route page.
        /// </summary>
        protected void grdRutas_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // DataKeys is indexed by the row's position within the current page and yields
                // that row's route id.
                string idRutaLogistica = grdRutas.DataKeys[grdRutas.SelectedIndex].ToString();
                if (Request.QueryString["CtlRetorno"] != null || Request.QueryString["controlClientId"] != null)
                {
                    //Las rutas se originan de la forma Solicitud de Servicio
                    string thisForm;

                    // Without QuotationNew there are three ways back. With M, the opener's
                    // CtlRetorno element gets the id and validateIdLogisticRouteNumber runs.
                    // Without M but with controlClientId, the opener posts back to that control
                    // with the id as the argument. Otherwise, the CtlRetorno element gets the id
                    // and the opener posts back its whole page.
                    if (Request.QueryString["QuotationNew"] == null)
                    {
                        //si es undefined, es proveniente de una tabla en lugar de un control usu
                        if (Request.QueryString["M"] == null)
                            if (Request.QueryString["controlClientId"] == null)
                            {
                                // The route id is concatenated as a bare numeric literal, and the
                                // opener's field receives it before the page postback and the
                                // close.
                                thisForm = "thisForm = window.opener.document.getElementById('" +
                                           HttpUtility.JavaScriptStringEncode(Request.QueryString["CtlRetorno"]) + "').value=" + idRutaLogistica +
                                           ";window.opener.__doPostBack('__Page', '');window.close();";
                            }
                            else
                            {
                                // Replacing underscores with dollar signs turns a client id such
                                // as grid_ctl02_txt into grid$ctl02$txt, the naming form ASP.NET
                                // uses for postback targets; JavaScriptStringEncode keeps quotes
                                // in the id from ending the script string.
                                thisForm = "window.opener.__doPostBack('" +
                                          HttpUtility.JavaScriptStringEncode(Request.QueryString["controlClientId"].Replace('_','$')) + "', '" +
                                          idRutaLogistica + "');window.close();";
                            }
                        else
                        {
                            thisForm = "window.opener.document.getElementById('" + HttpUtility.JavaScriptStringEncode(Request.QueryString["CtlRetorno"]) + "').value=" + idRutaLogistica + ";window.opener.validateIdLogisticRouteNumber();window.close();";
                        }
                        ScriptManager.RegisterStartupScript(udpPage, GetType(), "my", thisForm, true);
                    }
                    else
                    {
                        // With QuotationNew the opener always posts back with the id, targeting
                        // CtlRetorno when present and controlClientId otherwise.
                        ScriptManager.RegisterStartupScript(udpPage, GetType(), "QuotationNew", "window.opener.__doPostBack('" +
                                          HttpUtility.JavaScriptStringEncode((Request.QueryString["CtlRetorno"] ?? Request.QueryString["controlClientId"]).ToString().Replace('_', '$')) + "', '" +
                                          idRutaLogistica + "');window.close();", true);
                    }
                }
                else
                {
                    // Outside popup mode the route is opened on the route page by id.
                    Response.Redirect("RutasLogisticas.aspx?IdRuta=" + idRutaLogistica);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Handles only the Quotation command, opening the tabulator search for the clicked row's
        /// route, whose id is read from cell grdRutas_IdRutaLogistica of that row in the current
        /// page.
        /// </summary>
        private void grdRutas_ItemCommand(object sender, DataGridCommandEventArgs e)
        {
            try
            {
                if( e.CommandName == "Quotation" )
                {
                    Response.Redirect("ConsultarTabuladores.aspx?IdRuta=" + grdRutas.Items[e.Item.ItemIndex].Cells[grdRutas_IdRutaLogistica].Text);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        private void grdRutas_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            try
            {
                // Rebinds the table saved by CargarGridRutas instead of querying again, so later
                // pages show results as they were when the search ran.
                grdRutas.CurrentPageIndex = e.NewPageIndex;
                DataTable dt = (DataTable)ViewState["tblRutas"];
                grdRutas.DataSource = dt;
                grdRutas.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        private void grdRutas_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                // Header, footer and pager rows are skipped; only data rows carry the select link
                // and the quotation button.
                if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.SelectedItem)
                {
                    if (LocRM != null)
                    {
                        // Cells 0, 6 and 8 correspond to grdRutas_Select, grdRutas_Quotation and
                        // grdRutas_HypLnkQuotation; if the controls at these positions have other
                        // types, the casts throw InvalidCastException.
                        LinkButton lnkSelect = (LinkButton)e.Item.Cells[0].Controls[0];
                        lnkSelect.Text = LocRM.GetString("Seleccionar");

                        Button btnQuotation = (Button)e.Item.Cells[6].Controls[1];
                        // Text "0" in cell 8 gives the add style; any other text gives the
                        // multiple-documents style.
                        if (e.Item.Cells[8].Text == "0")
                            btnQuotation.CssClass = "LinkAddGrid";
                        else
                            btnQuotation.CssClass = "LinkMultipleDocumentsGrid";
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Reports a failed port lookup from either search control: an exception message takes
        /// precedence over the not-found text, and a found port with no exception leaves the
        /// validator untouched.
        /// </summary>
        protected void ports_Validated(object sender, WEB.UserControls.SupplyTrackSearchControlEventArgs<Port> e)
        {
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    string strMensaje = string.Empty;
                    if (e.Exception != null)
                        strMensaje = e.Exception.Message;
                    else if (!e.ObjectFound)
                        strMensaje = Resources.Errors.PortNotFound;

                    cust.ErrorMessage = strMensaje;
                    cust.IsValid = false;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }
        #endregion

        #region Procedures

        /// <summary>
        /// Binds a list to a sorted view, optionally appends the "(------)" placeholder with value
        /// -1, then selects strSelectedValue when it exists and -1 otherwise.
        /// </summary>
        private void CargarCombo(DropDownList cbo, DataView dv, string strSort, string strValue, string strText, string strSelectedValue, bool agregaItem)
        {
            try
            {
                dv.Sort = strSort;
                cbo.DataValueField = strValue;
                cbo.DataTextField = strText;
                cbo.DataSource = dv;
                cbo.DataBind();
                if( agregaItem )
                {
                    cbo.Items.Add(new ListItem("(------)", "-1"));
                    cbo.SelectedValue = "-1";
                }
                // Example: with items 3, 5 and -1, "5" selects item 5, while int.MinValue as text
                // is not found, so -1 is selected.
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
        /// Collects the search criteria, runs the route query scoped by the session user, adds the
        /// Via HTML per route, stores the table in ViewState and binds the grid, or shows the
        /// no-results text when nothing matches.
        /// </summary>
        private void CargarGridRutas()
        {
            DataTable tbl;
            try
            {
                string strConnection = ApplicationSettings.ConnectionString;
                // Each filter starts at -1 and keeps that value when its field is empty.
                int IdPaisOrigen = -1;
                int IdPaisDestino = -1;
                int idUbicacionOrigenIni = -1;
                int idUbicacionOrigenFin = -1;
                int IdPuertoOrigen = -1;
                int IdPuertoDestino = -1;
                string strNumero = string.Empty;

                // Country ids are read only when the label shows a country name, because the
                // hidden ids are filled together with those labels.
                if (lblPaisOrigen.Text != string.Empty)
                    IdPaisOrigen = int.Parse(txtIdPaisOrigen.Value);
                if (lblPaisDestino.Text != string.Empty)
                    IdPaisDestino = int.Parse(txtIdPaisDestino.Value);
                // A city typed without a numeric hidden id makes int.Parse throw FormatException,
                // which passes through the catch below.
                if (txtCdOrigen.Text.Trim() != string.Empty)
                    idUbicacionOrigenIni = int.Parse(txtIdCdOrigen.Value);
                else
                {
                    //si es prov de solicitud de firma y viene la ciudad de origen, filtrar la busqueda empezando en esta ubicacion
                    int idOriginCity;
                    if (int.TryParse(Request.QueryString["IdOriginCity"], out idOriginCity) && idOriginCity > 0)
                        idUbicacionOrigenIni = idOriginCity;
                }
                if (txtCdDestino.Text.Trim() != string.Empty)
                    idUbicacionOrigenFin = int.Parse(txtIdCdDestino.Value);
                IdPuertoOrigen = spOrigin.ObjectId;
                IdPuertoDestino = spDestination.ObjectId;
                strNumero = txtNumero.Text.Trim();

                int entityTypeId = int.MinValue;
                int entityId = int.MinValue;

                // Holders of role 801 or 1105 see routes of all entities; the session's Tipo then
                // narrows or widens the query further.
                bool isVisibleByAll = User.IsInRole("801") || User.IsInRole("1105");

                // Tipo "T" passes IdEntidad as an entity type, "C" sees everything, and any other
                // value passes IdEntidad as an entity id; the id not set stays int.MinValue.
                switch (Session["Tipo"].ToString())
                {
                    case "T":
                        entityTypeId = int.Parse(Session["IdEntidad"].ToString());
                        break;
                    case "C":
                        isVisibleByAll = true;
                        break;
                    default:
                        entityId = int.Parse(Session["IdEntidad"].ToString());
                        break;
                }

                // LstDestinations is sent as text, empty when absent, along with a flag saying
                // whether it was supplied; the transport filter comes from cboTiposTransporte,
                // where -1 is the placeholder.
                tbl = clsRutasLogisticas.Consultar(strConnection, IdPaisOrigen, IdPaisDestino, idUbicacionOrigenIni, idUbicacionOrigenFin, IdPuertoOrigen, IdPuertoDestino,
                     txtCPOrigen.Text.Trim(), txtCPDestino.Text.Trim(), int.Parse(cboTiposTransporte.SelectedValue), true, Session["culture"].ToString(), strNumero,
                     entityTypeId, entityId, int.Parse(Session["IdCompania"].ToString()), isVisibleByAll
                     , Request.QueryString["LstDestinations"]??string.Empty, Request.QueryString["LstDestinations"] != null
                     ).Tables[0];

                if (tbl.Rows.Count == 0)
                {
                    lblResultado.Text = LocRM.GetString("BusquedaNula");
                    grdRutas.Visible = false;
                }
                else
                {
                    // The Via column is added to the query result before binding and filled per
                    // route.
                    DataColumn dc = new DataColumn();
                    dc.DataType = System.Type.GetType("System.String");
                    dc.ColumnName = "Via";
                    tbl.Columns.Add(dc);

                    for (int i = 0; i <= tbl.Rows.Count - 1; i++)
                    {
                        // Runs one extra query per route, so a search returning 50 routes makes 51
                        // database calls in total.
                        DataTable tblVias = clsRutasLogisticas.ConsultarViasXRutaLogistica(strConnection, int.Parse(tbl.Rows[i]["IdRutaLogistica"].ToString()), Session["culture"].ToString()).Tables[0];
                        string strVia = "<table border='0' width='100%'>";
                        if (tblVias.Rows.Count > 0)
                        {
                            for (int k = 0; k <= tblVias.Rows.Count - 1; k++)
                            {
                                // Each via adds two rows, port then CP, so a route with 2 vias
                                // renders 4 rows; routes without vias keep an empty Via value
                                // because the table is assigned only inside this branch.
                                strVia += "<tr><td width='10%' valign='top'>" + LocRM.GetString("Puerto") + ":</td><td width='90%' valign='top'>" + tblVias.Rows[k]["Via"].ToString() + "</td></tr>" +
                                          "<tr><td width='10%' valign='top'>" + LocRM.GetString("CP") + ":</td><td width='90%' valign='top'>" + tblVias.Rows[k]["CP"].ToString() + "</td></tr>";
                            }
                            strVia += "</table>";
                            tbl.Rows[i]["Via"] = strVia;
                        }

                    }

                    // Saved for grdRutas_PageIndexChanged; the DataTable is serialized into
                    // ViewState and travels with every postback.
                    ViewState["tblRutas"] = tbl;
                    lblResultado.Text = LocRM.GetString("RegistrosEncontrados") + ": " + tbl.Rows.Count.ToString();
                    grdRutas.Visible = true;
                    grdRutas.DataSource = tbl;
                    grdRutas.DataBind();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Applies role checks against the login stored in Session["objLoginInfo"], building a new
        /// SecurityBLL for each check.
        /// </summary>
        private void Restricciones()
        {
            //Validamos Permiso de consultar
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("783"))
                Response.Redirect("noacceso.aspx?OcultarMenu=1");

            //Validamos que si no tiene permiso
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("801"))
            {
                // Without role 801 the buttons for creating routes are disabled.
                btnContinuar.Disabled = true;
                btnNuevaRuta.Disabled = true;
                ButtonNuevo.Disabled = true;
            }
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("802"))
            {
                // Without role 802 the search and new-search buttons are disabled.
                btnNuevaBusqueda.Enabled = false;
                btnBuscar.Enabled = false;
                ButtonConsultar.Disabled = true;
            }
        }
        #endregion

        #region Web Form Designer generated code

        /// <summary>
        /// Handlers are attached before base.OnInit so they are in place for the grid's events on
        /// this request.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Wires the four grid events handled in this code: paging, row binding, row commands and
        /// pre-render.
        /// </summary>
        private void InitializeComponent()
        {
            grdRutas.PageIndexChanged += new DataGridPageChangedEventHandler(grdRutas_PageIndexChanged);
            grdRutas.ItemDataBound += new DataGridItemEventHandler(grdRutas_ItemDataBound);
            grdRutas.ItemCommand += new DataGridCommandEventHandler(grdRutas_ItemCommand);
            grdRutas.PreRender += new EventHandler(grdRutas_PreRender);
        }

        #endregion
    }
}
