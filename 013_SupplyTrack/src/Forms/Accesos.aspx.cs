/*
 * Maintains users and profiles ("Grupos") and their links to profiles, permission objects,
 * entities, locations and transport types. rbList switches between the two modes, and almost every
 * handler and query branches on its "Usuarios" or "Grupos" value. Page_Load sets culture,
 * resources and the query-string-driven popup layout; grid commands then drive insert, update,
 * activation, deletion and selection, and selection fills the related lists through
 * SeleccionarItem. State carries between requests through the grid's SelectedIndex and
 * EditItemIndex, the hidden fields txtNuevo, txtDesplegar and txtTodos, the ViewState keys
 * ChecarPaginacion and objetos, the static fields TipoEntidad and indxfilter, and the static
 * filter fields on clsAcceso. Page_Load must run first, since LocRM, which every label and message
 * uses, is created there.
 */
using System;
using System.Configuration;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using MELTEMEX.SupplyTrack.Clases;
using System.Xml;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Tools;

namespace SupplyTrack.Forms
{
    /// <summary>
    /// Página de catalogo de Accesos
    /// </summary>
    public class Accesos : SupplyTrackPage
    {
        /// <summary>
        /// Index positions shared by grdItems.Columns and by each item's Cells, so they must match
        /// the column order declared in the grid markup. COL_mId's cell holds the record key: a
        /// login in "Usuarios" mode, and a group id that the group branches pass to int.Parse in
        /// "Grupos" mode.
        /// </summary>
        private const int COL_mId = 0;
        private const int COL_Login = 1;
        private const int COL_Email = 2;
        private const int COL_Profiles = 3;
        private const int COL_UserName = 4;
        private const int COL_Name = 5;
        private const int COL_Description = 6;
        private const int COL_Code = 7;
        private const int COL_telefono = 8;
        private const int COL_IdiomaNotificacion = 9;
        private const int COL_IdiomaNotificacion_Display = 10;
        private const int COL_NumeroEmpleado = 11;
        private const int COL_InviteCollaborate = 12;
        /// <summary>
        /// Select, Edit and Desactivar are command columns. ItemDataBound casts Controls[0] of the
        /// Select cell to LinkButton and looks up btnEdit, Desactivar and btnDelete by ID to set
        /// their captions.
        /// </summary>
        private const int COL_Select = 13;
        private const int COL_Edit = 14;
        private const int COL_Desactivar = 15;
        /// <summary>
        /// NoBorrable and Active are bound columns whose cell text is compared with the strings
        /// "True" and "False". Eliminar refuses rows whose NoBorrable is "True", and the Desactivar
        /// command toggles state based on Active.
        /// </summary>
        private const int COL_NoBorrable = 16;
        private const int COL_Active = 17;
        /// <summary>
        /// Ligar column: ItemCommand handles the "Ligar" command by linking the row's user to the
        /// location in the IdUbicacion query parameter.
        /// </summary>
        private const int COL_Ligar = 18;

        protected CustomValidator cust;
        protected Label Label6;
        protected ResourceManager LocRM;
        protected SupplyTrack.WEB.Sections.PageLayout pageContent;
        protected ScriptManager scriptManager;
        protected HtmlTableCell tdCeldaIzq;
        protected Label lblTitulo;
        protected Button btnAplicar;
        protected Button btnClearFields;
        protected HtmlInputButton btnCerrar;
        protected UpdatePanel updGrid;
        protected RadioButtonList rbList;
        protected DataGrid grdItems;
        protected HtmlTable tblEmptyData;
        /// <summary>
        /// Hidden field set to "1" when a record's related lists have been loaded and to "0"
        /// whenever they are cleared. The code here only writes it, so any reader of the value sits
        /// in client script or markup.
        /// </summary>
        protected HtmlInputHidden txtDesplegar;
        /// <summary>
        /// Hidden flag set to "1" right after an insert. Cancelar skips its grid requery while it
        /// is "1" and then resets it to "0", and btnClearFields uses "0" to decide between leaving
        /// edit mode and blanking the edit row.
        /// </summary>
        protected HtmlInputHidden txtNuevo;
        protected CheckBox cheActivo;
        protected Label lblUserError;
        protected CustomValidator custValNuevo;
        protected Button btnShowFilter;
        protected Button btnUndoFilter;
        protected Button btnVerTodos;
        protected Button btnVerUsuariosEntidad;
        protected Button btnRegresarUbicacion;
        /// <summary>
        /// Hidden flag set to "1" by ConsultaTodosEntidad when the entity-wide user list is bound
        /// and reset to "0" by ConsultaTodos. ConsultaGridPrimario's location branch and
        /// UpdateCommand's extra profile assignment both branch on it.
        /// </summary>
        protected HtmlInputHidden txtTodos;
        protected HtmlInputButton btnInviteCollaborate;
        protected ValidationSummary ValidationSummary1;
        protected HtmlGenericControl lblLinkRegreso;
        protected Label lblMensajes;
        protected Label lblAtributos;
        protected UpdatePanel updAttributes;
        protected HtmlTableRow trAtributos6;
        protected HtmlTableRow trAtributos7;
        protected ListBox lstRelEntidadesXUsuario;
        protected ListBox lstUbicaciones;
        protected Label lblGruposUsuarios;
        protected Label lblGruposUsuariosTiene;
        protected ListBox lstUsuarioGrupo;
        protected Button btnAgregaUsuarioGrupo;
        protected CustomValidator custValAgregaUsuarioGrupo;
        protected Button btnEliminaUsuariogrupo;
        protected CustomValidator cutValEliminaUsuarioGrupo;
        protected UpdatePanel updGroups;
        protected ListBox lstRelUsuarioGrupo;
        protected HtmlTableRow trAtributos1;
        protected HtmlTableRow trAtributos2;
        protected DropDownList dropObjetos;
        protected HtmlTableRow trAtributos3;
        protected Label lblAtributosTiene;
        protected HtmlTableRow trAtributos4;
        protected UpdatePanel updObjects;
        protected ListBox lstObjetos;
        protected Button btnAgregaObjeto;
        protected CustomValidator custValAgregaObjeto;
        protected Button btnEliminaObjeto;
        protected CustomValidator custValEliminaObjeto;
        protected UpdatePanel updRelatedObjects;
        protected ListBox lstRelObjetos;
        protected HtmlTableRow trAtributos5;
        protected UpdatePanel updPermissions;
        /// <summary>
        /// Child permission objects of the object selected in lstRelObjetos. Each checked item
        /// becomes a link row and each unchecked item is removed through InsertarEliminarPermisos.
        /// </summary>
        protected CheckBoxList chelPermisos;
        protected HtmlTableRow trAtributos8;
        protected HtmlTableRow trAtributos9;
        protected HtmlTableRow trAtributos10;
        protected HtmlTableRow trAtributos11;
        /// <summary>
        /// Full transport type catalog, bound by CargarTiposTransporte only when the
        /// SupervisorTransporte query parameter is present.
        /// </summary>
        protected ListBox lstTypeTransport;
        protected Button AgregarUsuarioTipoTransporte;
        protected CustomValidator CustomValidator1;
        protected Button EliminarUsuerioTipoTransporte;
        protected CustomValidator CustomValidator2;
        protected UpdatePanel UpdatePanel1;
        /// <summary>
        /// Transport types already linked to the selected user. ConsultaRelUsuarioGrupo fills it,
        /// and the add and remove transport handlers keep it in step with the database.
        /// </summary>
        protected ListBox ListBox2;
        protected HtmlTableCell tdCeldaDer;

        //***********************************************************************
        protected static int indxfilter = 0;
        /// <summary>
        /// Entity type letter taken from the entity record in the IdEntidad popup branch of
        /// Page_Load. Because the field is static, it is shared by every request and session in the
        /// application. Requests that don't pass through that branch read whatever value was stored
        /// last, starting from an empty string. Many column and profile decisions compare it with
        /// "C".
        /// </summary>
        protected static string TipoEntidad = string.Empty;

        /// <summary>
        /// Obtiene si el numero de empleado es opcional
        /// </summary>
        public bool OptionalEmployeeNumber
        {
            // Read on every access straight from ApplicationSettings; the page keeps no copy.
            get
            {
                return ApplicationSettings.OptionalEmployeeNumber;
            }
        }

        //***********************************************************************
        protected void Page_Load(object sender, EventArgs e)
        {
           
            //***********************************************************************            
            try
            {
                // Label text is kept in ViewState, so blanking it here stops an error from a
                // previous postback showing again.
                lblUserError.Text = string.Empty; 
                // The formatting culture and the resource culture both come from
                // Session["culture"]. CreateSpecificCulture turns a neutral name into a specific
                // culture for number and date formatting.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                // Created on every request from the resource base name in the AppStrings setting.
                // Event handlers run after Page_Load, so they can all use LocRM; ItemDataBound
                // guards against the case where it is still null.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                // Re-enabled on every request; EditCommand disables it again for the request that
                // opens an edit row.
                this.btnVerUsuariosEntidad.Enabled = true;

                // Runs before the IsPostBack test so that on every request the attribute rows and
                // the Code and NumeroEmpleado columns follow the current rbList value. On the very
                // first load rbList has no items yet, so SelectedValue is empty and the "Grupos"
                // branch runs; the call repeats after the items are added.
                OcultarAtributosEntidades();
                
                if (!Page.IsPostBack)
                {
                    trAtributos11.Visible = false;

                    // These filter values are reached through the type name, so they are static
                    // and shared beyond this page instance. Blanking them on a fresh visit keeps a
                    // previous filter from carrying into the first grid query.
                    string strVacio = string.Empty;
                    MELTEMEX.SupplyTrack.Clases.clsAcceso.code = strVacio;
                    MELTEMEX.SupplyTrack.Clases.clsAcceso.username = strVacio;
                    MELTEMEX.SupplyTrack.Clases.clsAcceso.nombre = strVacio;
                    MELTEMEX.SupplyTrack.Clases.clsAcceso.email = strVacio;
                    MELTEMEX.SupplyTrack.Clases.clsAcceso.telefono = strVacio;
                    MELTEMEX.SupplyTrack.Clases.clsAcceso.usernameen = strVacio;
                    MELTEMEX.SupplyTrack.Clases.clsAcceso.nombreen = strVacio;
                    MELTEMEX.SupplyTrack.Clases.clsAcceso.IdiomaNotificacion = strVacio;
                    //***********************************************************************
                    
                    lblTitulo.Text = LocRM.GetString("ConfiguracionUsuariosPerfiles");
                    // In popup modes the close button reloads the opener window and then closes
                    // this one. It stays hidden unless a popup branch below makes it visible.
                    btnCerrar.Attributes.Add("onclick", "window.opener.document.location.reload(); window.close()");
                    btnCerrar.Visible = false;
                    
                    //***********************************************************************
                    SecurityBLL security = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                    // The redirect happens only when the user lacks role 682 and the URL has no
                    // query-string parameters at all. With any parameter present, only the
                    // entity-type check in the IdEntidad branch below and the check inside
                    // ConsultaGridPrimario apply.
                    if (!security.IsInRole("682") && Request.QueryString.Count == 0)
                        Response.Redirect("noacceso.aspx?OcultarMenu=1");

                    //***********************************************************************


                    btnShowFilter.Text = LocRM.GetString("ShowFilter");
                    btnUndoFilter.Text = LocRM.GetString("UndoSearch");
                    btnVerTodos.Text = LocRM.GetString("VerTodos");
                    btnVerUsuariosEntidad.Text = LocRM.GetString("VerTodosUsuariosEntidad");

                    btnRegresarUbicacion.Text = LocRM.GetString("RegresarAUbicacion");

                    //*********************************************
                    string linkSitioBrimelor = ConfigurationSettings.AppSettings["BRIMELORSite"];
                    // The invite URL joins two app settings. Opening it in the window named
                    // 'InviteCollaborate' makes repeated clicks reuse that browser window.
                    string dirpagBrimelor = linkSitioBrimelor + ConfigurationSettings.AppSettings["PathInviteCollaborate"];
                    btnInviteCollaborate.Attributes.Add("onclick", "window.open('" + dirpagBrimelor + "', 'InviteCollaborate') ");
                    //*********************************************

                    //***********************************************************************
                    grdItems.Columns[COL_Login].HeaderText = LocRM.GetString("UsuarioEspanol");
                    grdItems.Columns[COL_UserName].HeaderText = LocRM.GetString("Nombre");
                    grdItems.Columns[COL_Name].HeaderText = LocRM.GetString("UsuarioIngles");
                    grdItems.Columns[COL_Description].HeaderText = LocRM.GetString("Nombre");
                    grdItems.Columns[COL_Email].HeaderText = LocRM.GetString("Email");
                    grdItems.Columns[COL_telefono].HeaderText = LocRM.GetString("Telefono");
                    grdItems.Columns[COL_IdiomaNotificacion].HeaderText = LocRM.GetString("IdiomaNotificaciones");
                    grdItems.Columns[COL_IdiomaNotificacion_Display].HeaderText = LocRM.GetString("IdiomaNotificaciones");
                    cheActivo.Text = LocRM.GetString("ActiveRegister");
                    //***********************************************************************
                    grdItems.Columns[COL_Profiles].Visible = false;

                    // The item values "Usuarios" and "Grupos", not the localized texts, are what
                    // every mode test in the page compares against.
                    rbList.Items.Add(new ListItem(LocRM.GetString("Usuarios"), "Usuarios"));
                    rbList.Items.Add(new ListItem(LocRM.GetString("Perfiles_"), "Grupos"));

                    // Selecting index 0 here gives the following OcultarAtributosEntidades call
                    // "Usuarios" as the mode, correcting the "Grupos" layout applied by the
                    // earlier call when the list was still empty.
                    rbList.SelectedIndex = 0;
                    //***********************************************************************
                    OcultarAtributosEntidades();
                    //***********************************************************************
                    ViewState.Add("ChecarPaginacion", "False");
                    // Order matters: LoadLabels sets headers and column visibility, the grid is
                    // then bound, and the available profiles or users and the permission object
                    // lists are loaded afterwards.
                    LoadLabels();
                    ConsultaGridPrimario();
                    ConsultaUsuarioGrupo();
                    ConsultaObjetos();


                   //PopUp Cuando Hay IdEntidad pero no IdUbicacion
                    if (Request.QueryString["IdEntidad"] != null && Request.QueryString["IdUbicacion"] == null && Request.QueryString["MostrarMenu"] == null)
                    {
                        pageContent.PopupMode = true;
                        btnCerrar.Visible = true;
                        rbList.Visible = false;
                        // The entity id from the query string is parsed with Int32.Parse, so a
                        // non-numeric value throws a FormatException, which the
                        // SupplyTrackValidationException handler does not catch.
                        DataTable tblEntidad = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(ApplicationSettings.ConnectionString, Int32.Parse(Request.QueryString["IdEntidad"].ToString())).Tables[0];
                        string razonSocial_ = "";
                        // With no matching entity, the title suffix stays empty and the static
                        // TipoEntidad keeps the value it already had.
                        if (tblEntidad.Rows.Count > 0)
                        {
                            razonSocial_ = tblEntidad.Rows[0]["RazonSocial"].ToString();
                            Accesos.TipoEntidad = tblEntidad.Rows[0]["Tipo"].ToString();                          
                        }
                        // PopupMode was set to true just above, so in this branch the redirect
                        // target is always the OcultarMenu=Si variant.
                        string direccion="noacceso.aspx";

                        // En el Masterpage va un javascript diferente, para 
                        // No mostrar el div ddespMenú si la vantan es un popup
                        if (this.pageContent.PopupMode == true)
                            direccion="noacceso.aspx?OcultarMenu=Si";

                        // Each entity type letter needs its own role code. A type letter not
                        // listed here gets no extra check in this branch.
                        switch (TipoEntidad)
                        {
                            case "C":
                                {
                                    // Response.Redirect with a single argument ends the response,
                                    // so nothing after a failed role check runs for this request.
                                    if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("958"))) Response.Redirect(direccion);
                                    break;
                                }
                            case "P":
                                {
                                    if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("954"))) Response.Redirect(direccion);
                                    break;
                                }
                            case "L":
                                {
                                    if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("953"))) Response.Redirect(direccion);
                                    break;
                                }
                            case "A":
                                {
                                    if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("957"))) Response.Redirect(direccion);
                                    break;
                                }
                            case "M":
                                {
                                    if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("955"))) Response.Redirect(direccion);
                                    break;
                                }
                            case "T":
                                {
                                    if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("956"))) Response.Redirect(direccion);
                                    break;
                                }
                        }
                        // The title takes the entity's RazonSocial; it ends with ": " and nothing
                        // else when the lookup found no rows.
                        lblTitulo.Text = LocRM.GetString("Usuariosde") + ": " + razonSocial_;



                    }

                    //PopUp Cuando Hay IdUbicacion
                    if (Request.QueryString["IdUbicacion"] != null && (Request.QueryString["MostrarMenu"] == null || Request.QueryString["MostrarMenu"].CompareTo("0") == 0))
                    {
                        // Location popup: taken when IdUbicacion is present and MostrarMenu is
                        // absent or "0". For example, ?IdUbicacion=5&MostrarMenu=1 skips this
                        // layout. Both side cells and every attribute row except the transport row
                        // are hidden.
                        pageContent.PopupMode = true;
                        tdCeldaDer.Visible = false;
                        tdCeldaIzq.Visible = false;
                        btnCerrar.Visible = true;
                        // Limits the related-objects list box to six visible rows in the narrower
                        // popup layout.
                        this.lstRelObjetos.Rows = 6;
                        lblTitulo.Text = LocRM.GetString("AdministradoresUbicacion") + ": " + Request.QueryString["Ubicacion"].ToString();
                        rbList.Visible = false;
                        btnVerTodos.Text = LocRM.GetString("VerTodosAdministradoresUbicacion");
                        btnVerUsuariosEntidad.Visible = true;

                        OcultarAtributos();
                    }

                    //Accesos desde la configuracion de la entidad
                    if (Request.QueryString["Tipo"] != null)
                        lblLinkRegreso.InnerHtml = "<a href='Entidades.aspx?Tipo=" + Request.QueryString["Tipo"].ToString() + "&IdEntidad=" + Request.QueryString["IdEntidad"].ToString() + "'>Regresar a Entidad</a>";

                    //Acceso desde catálogo de compradores
                    if (Request.QueryString["Comprador"] != null)
                    {
                        // Buyer catalog entry point: changes the title, hides the mode selector
                        // and hides attribute rows 1 to 10.
                        lblTitulo.Text = LocRM.GetString("Compradores");
                        rbList.Visible = false;
                        OcultarAtributos();
                    }

                    //Acceso desde catálogo de transportes
                    if (Request.QueryString["SupervisorTransporte"] != null)
                    {
                        // Transport supervisor entry point. It is the only path that shows row 11
                        // and loads the transport type catalog, and ConsultaRelUsuarioGrupo later
                        // fills ListBox2 under the same query parameter.
                        lblTitulo.Text = Resources.SupplyTrack.SupervisorTransporte;
                        rbList.Visible = false;
                        OcultarAtributos();
                        trAtributos11.Visible = true;
                        CargarTiposTransporte();
                    }

                    //Acceso desde catálogo de vendedores
                    if (Request.QueryString["Vendedor"] != null)
                    {
                        lblTitulo.Text = LocRM.GetString("EjecutivosVenta");
                        rbList.Visible = false;
                        OcultarAtributos();
                    }

                    //Acceso desde opcion actualizar catalogos
                    if (Request.QueryString["ActCatalogo"] != null && Request.QueryString["MostrarMenu"] == null)
                    {
                        // Catalog-update popup: the form's fixed width is replaced by a 960px
                        // maximum and both side cells are hidden. It is taken only when
                        // MostrarMenu is absent.
                        pageContent.PopupMode = true;
                        btnCerrar.Visible = true;
                        this.Page.Form.Style.Remove("width");
                        this.Page.Form.Style.Add("max-width", "960px");
                        tdCeldaIzq.Visible = false;
                        tdCeldaDer.Visible = false;
                    }
                    else if (Request.QueryString["MostrarMenu"] != null)
                    {
                        // MostrarMenu decides the popup flag: "0" gives false and any other value
                        // gives true. For example, MostrarMenu=1 keeps the page in popup mode.
                        pageContent.PopupMode = !(Request.QueryString["MostrarMenu"].CompareTo("0") == 0);
                    }
                }

                //***********************************************************************
                if (Request.Params[postEventSourceID] == "Eliminar")
                    Eliminar(Convert.ToInt32(Request.Params[postEventArgumentID].ToString()));

                //Security        
                Security();
                
                // Runs on every request after Security(). Sessions whose Tipo is "P" never see the
                // employee-number column.
                if (Session["Tipo"].ToString() == "P")
                {
                    RequiredFieldValidator reqEmployeeGrid = new RequiredFieldValidator();
                    grdItems.Columns[COL_NumeroEmpleado].Visible = false;
                    reqEmployeeGrid.Enabled = false;
                }

                // En entidades distintas a cliente
                if (Accesos.TipoEntidad != "C")
                {
                    // Compared against the static field, so a request that never loaded an entity
                    // sees the empty initial value and also hides the column.
                    grdItems.Columns[COL_NumeroEmpleado].Visible = false;
                }
            }
            catch (SupplyTrackValidationException err)
            {
                // Validation errors are reported through custValNuevo, and VerificarSesion sends
                // the browser to the login page if Session["IdCompania"] is gone.
                custValNuevo.IsValid = false;
                custValNuevo.ErrorMessage = err.Message;
                VerificarSesion();
            }
        }

        /// <summary>
        /// Rebinds the transport type list with Description as the visible text and IdTransportType
        /// as the value. AgregaUsuarioTransporte parses that value as an int.
        /// </summary>
        private void CargarTiposTransporte()
        {
            TransportTypeDAL tType = new TransportTypeDAL();

            lstTypeTransport.Items.Clear();
            lstTypeTransport.DataSource = tType.SelectAllTransportType();
            lstTypeTransport.DataTextField = "Description";
            lstTypeTransport.DataValueField = "IdTransportType";

            lstTypeTransport.DataBind();
        }

        #region grdItems_SelectedIndexChanged
        /// <summary>
        /// Fired by the grid's Select column. SeleccionarItem reads the newly selected row and
        /// loads its profiles, objects, entities and locations.
        /// </summary>
        protected void grdItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            //********** VARIABLES ***********************************************
            string strCode;
            //********************************************************************
            try
            {
                SeleccionarItem();

                // When opened with ActCatalogo=1, the selected record's key cell text is posted
                // back to the opener under the event target 'Usuarios', and the popup closes.
                if (Request.QueryString["ActCatalogo"] != null && Request.QueryString["ActCatalogo"] == "1")
                {
                    strCode = grdItems.SelectedItem.Cells[COL_mId].Text;
                    ClientScript.RegisterStartupScript(this.GetType(), "me", "<script>javascript:window.opener.__doPostBack('Usuarios','" + strCode + "');window.close()</script>");
                }
            }
            catch (SupplyTrackValidationException err)
            {
                custValNuevo.IsValid = false;
                custValNuevo.ErrorMessage = err.Message;
            }

        }
        #endregion

        #region rbList_SelectedIndexChanged
        /// <summary>
        /// Switches between users and profiles. It resets the active filter, selection, edit row
        /// and page, clears the related lists, relabels the columns and requeries both the grid and
        /// the available-items list.
        /// </summary>
        protected void rbList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                cheActivo.Checked = true;
                // Shows the deactivate column unconditionally; the Security call at the end hides
                // it again when the role rules require that, which is why Security must come last.
                grdItems.Columns[COL_Desactivar].Visible = true;
                LoadLabels();
                lstRelObjetos.Items.Clear();
                lstRelUsuarioGrupo.Items.Clear();
                chelPermisos.Items.Clear();
                grdItems.SelectedIndex = -1;
                grdItems.EditItemIndex = -1;
                grdItems.CurrentPageIndex = 0;
                ConsultaGridPrimario();
                ConsultaUsuarioGrupo();
                Security();
            }
            catch (SupplyTrackValidationException err)
            {
                custValNuevo.IsValid = false;
                custValNuevo.ErrorMessage = err.Message;
            }
        }
        #endregion

        #region grdItems_PageIndexChanged
        /// <summary>
        /// Item indexes refer to positions on the current page, so selection and edit state and the
        /// related lists of the old selection are cleared before binding the new page.
        /// </summary>
        void grdItems_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            try
            {
                grdItems.EditItemIndex = -1;
                grdItems.SelectedIndex = -1;
                lstRelUsuarioGrupo.Items.Clear();
                lstRelObjetos.Items.Clear();
                chelPermisos.Items.Clear();
                txtDesplegar.Value = "0";
                // The new page index must be set before ConsultaGridPrimario, which binds the rows
                // for CurrentPageIndex.
                grdItems.CurrentPageIndex = e.NewPageIndex;
                ConsultaGridPrimario();
            }
            catch (SupplyTrackValidationException err)
            {
                custValNuevo.IsValid = false;
                custValNuevo.ErrorMessage = err.Message;
            }
        }
        #endregion

        #region dropObjetos_SelectedIndexChanged
        /// <summary>
        /// A new parent object was picked; ConsultaObjetos refilters the child list from the
        /// DataSet cached in ViewState, without a new database query.
        /// </summary>
        protected void dropObjetos_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ConsultaObjetos();
            }
            catch (SupplyTrackValidationException err)
            {
                custValNuevo.IsValid = false;
                custValNuevo.ErrorMessage = err.Message;
            }
        }
        #endregion

        #region grdItems_EditCommand
        /// <summary>
        /// Opens a row for editing and selects the same row. SeleccionarItem runs before the rebind
        /// so it reads the row at SelectedIndex from the items currently bound.
        /// </summary>
        void grdItems_EditCommand(object source, DataGridCommandEventArgs e)
        {
            try
            {
                grdItems.EditItemIndex = e.Item.ItemIndex;
                grdItems.SelectedIndex = e.Item.ItemIndex;
                this.btnVerUsuariosEntidad.Enabled = false;
                SeleccionarItem();
                ConsultaGridPrimario();
                // cheActivo stays disabled during editing until Cancelar or btnClearFields enables
                // it again.
                cheActivo.Enabled = false;

                // Users edit the language through the dropdown column and have no Code. Profiles
                // show Code and never the employee number.
                if (rbList.SelectedValue.Equals("Usuarios"))
                {
                    grdItems.Columns[COL_IdiomaNotificacion_Display].Visible = true;
                    grdItems.Columns[COL_Code].Visible = false;
                    if (TipoEntidad != "C")
                    {
                        grdItems.Columns[COL_NumeroEmpleado].Visible = false;
                    }
                }
                else
                {
                    grdItems.Columns[COL_NumeroEmpleado].Visible = false;
                    grdItems.Columns[COL_Code].Visible = true;
                    RequiredFieldValidator reqEmployeeGrid = new RequiredFieldValidator();
                    reqEmployeeGrid.Enabled = false;
                }

                if (Session["Tipo"].ToString() == "P")
                {
                    RequiredFieldValidator reqEmployeeGrid = new RequiredFieldValidator();
                    grdItems.Columns[COL_NumeroEmpleado].Visible = false;
                    reqEmployeeGrid.Enabled = false;
                }
            }
            catch (SupplyTrackValidationException err)
            {
                custValNuevo.IsValid = false;
                custValNuevo.ErrorMessage = err.Message;
            }
        }
        #endregion

        #region grdItems_CancelCommand
        void grdItems_CancelCommand(object source, DataGridCommandEventArgs e)
        {
            try
            {
                Cancelar();
            }
            catch (SupplyTrackValidationException err)
            {
                custValNuevo.IsValid = false;
                custValNuevo.ErrorMessage = err.Message;
            }
        }
        #endregion

        #region grdItems_UpdateCommand
        /// <summary>
        /// Saves the edit row. An empty key cell, or the "&amp;nbsp;" a DataGrid renders for an
        /// empty bound cell, means a new record. For users it checks email uniqueness, inserts or
        /// updates, assigns profiles and links the entity and location. For profiles it checks code
        /// uniqueness and inserts or updates. Then it leaves edit mode and requeries the grid.
        /// </summary>
        void grdItems_UpdateCommand(object source, DataGridCommandEventArgs e)
        {
            //********** VARIABLES ***********************************************
            RequiredFieldValidator reqEmployeeGrid;
            string strCode, strNombre, strDescripcion, strUsername, strDescriptionEn, strGrupo, strEmail, strTelefono, strIdiomaNotif, strRCO, strLogin;
            // Becomes "Modificar" only after a successful user update; at the end that value keeps
            // cheActivo checked and every other path clears it.
            string strEstatus = "Generar";
            // Passed in the insert call in the same argument slot where the update call passes
            // cheActivo.Checked.
            bool blnGeneratePassword = false;
            RequiredFieldValidator reqEmail;
            int intIdEntidad;
            //********************************************************************

            try
            {
                lblUserError.Text = string.Empty;
                if (rbList.SelectedValue.Equals("Usuarios"))
                {
                    grdItems.Columns[COL_NumeroEmpleado].Visible = true;
                    grdItems.Columns[COL_Code].Visible = false;
                }
                else
                {
                    grdItems.Columns[COL_NumeroEmpleado].Visible = false;
                    grdItems.Columns[COL_Code].Visible = true;
                    reqEmployeeGrid = new RequiredFieldValidator();
                    reqEmployeeGrid.Enabled = false;
                }

                Security();

                // The key cell of the edited row: a login for users, a group id for profiles, and
                // empty or "&nbsp;" for the blank row that btnAplicar creates.
                strLogin = grdItems.Items[e.Item.ItemIndex].Cells[COL_mId].Text;
                // FindControl on a TableCell searches the cell's naming container, the whole
                // DataGridItem. So each ID is found regardless of the cell index used, for example
                // txtDescripcionGridEn read through the UserName cell.
                strUsername= ((TextBox)grdItems.Items[e.Item.ItemIndex].Cells[COL_Login].FindControl("txtNombreGrid")).Text;
                 
                strDescripcion = ((TextBox)grdItems.Items[e.Item.ItemIndex].Cells[COL_UserName].FindControl("txtDescripcionGrid")).Text;
                // The English name field, read here but used only by the profile branch, where it
                // is passed to AplicaGrupos.
                strNombre = ((TextBox)grdItems.Items[e.Item.ItemIndex].Cells[COL_Name].FindControl("txtNombreGridEn")).Text;
                strDescriptionEn = ((TextBox)grdItems.Items[e.Item.ItemIndex].Cells[COL_UserName].FindControl("txtDescripcionGridEn")).Text;
                strEmail = ((TextBox)grdItems.Items[e.Item.ItemIndex].Cells[COL_Email].FindControl("txtEmailGrid")).Text;
                strTelefono = ((TextBox)grdItems.Items[e.Item.ItemIndex].Cells[COL_telefono].FindControl("txtTelefonoGrid")).Text;
                // The notification language comes from the dropdown that ItemDataBound preselected
                // from the hidden IdiomaNotificacion cell.
                strIdiomaNotif = ((DropDownList)grdItems.Items[e.Item.ItemIndex].Cells[COL_IdiomaNotificacion_Display].FindControl("cboIdiomaNotificacion")).SelectedValue;
                strRCO = ((TextBox)grdItems.Items[e.Item.ItemIndex].Cells[COL_NumeroEmpleado].FindControl("txtEmployeeGrid")).Text;
                strGrupo = string.Empty;
                strEstatus = "Generar";
                RequiredFieldValidator uservalidator;
                // The validators are fetched so that a duplicate login or email can mark them
                // invalid and keep the row in edit mode with an error shown.
                uservalidator = (RequiredFieldValidator)grdItems.Items[e.Item.ItemIndex].Cells[COL_Login].FindControl("reqNombreGrid");
                reqEmail = (RequiredFieldValidator)grdItems.Items[e.Item.ItemIndex].Cells[COL_Email].FindControl("reqEmail");

                // For a new record without role 1220, the typed login is replaced by one from
                // UserBLL.GenerateLogin. btnAplicar hides the Login column for the same users, so
                // they never type one. With the role, the typed login is kept.
                if (strLogin.Equals(string.Empty) || strLogin.Equals("&nbsp;"))
                {
                    if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1220")))
                    {
                        // Busca el siguiente login del usuario
                        strUsername = UserBLL.GenerateLogin();
                    }
                }

                if (rbList.SelectedValue.Equals("Usuarios"))
                {

                    // Only an empty login is rejected here; the error goes to
                    // custValAgregaUsuarioGrupo and the row stays in edit mode.
                    if (strUsername.Length < 1)
                    {
                        custValAgregaUsuarioGrupo.IsValid = false;
                        custValAgregaUsuarioGrupo.ErrorMessage = LocRM.GetString("NombreMuyCorto");
                        return;
                    }
                    // The entity defaults to the session entity and is overridden by the IdEntidad
                    // query parameter, the same rule ConsultaGridPrimario uses to choose the
                    // grid's entity.
                    intIdEntidad = int.Parse(Session["IdEntidad"].ToString());

                    if (Request.QueryString["IdEntidad"] != null)
                        intIdEntidad = int.Parse(Request.QueryString["IdEntidad"].ToString());

                    if (strLogin.Equals(string.Empty) || strLogin.Equals("&nbsp;"))
                    {
                        try
                        {
                            // Both branches insert the user the same way. The branch for holders
                            // of role 1220 also adds the new login to the profile whose Code
                            // equals UserProfile.SysOper.ToString().
                            if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1220")))
                            {
                                // Any existing user with this email blocks a new user, unlike the
                                // two-argument overload used for updates.
                                if (!(EmailDuplicate(strEmail)))
                                {
                                    try
                                    {
                                        // "I" selects the insert operation of AplicaUsuarios. The
                                        // last argument is always an empty string in this page.
                                        MELTEMEX.SupplyTrack.Clases.clsAcceso.AplicaUsuarios(SupplyTrack.Tools.ApplicationSettings.ConnectionString, "I", strUsername, strDescripcion, blnGeneratePassword, strEmail, strTelefono, strIdiomaNotif, strRCO, string.Empty);
                                    }
                                    catch (Exception ex)
                                    {
                                        // An exception whose message begins with "Usuario ya" is
                                        // treated as a login that already exists: the login
                                        // validator is marked invalid and the handler returns. Any
                                        // other exception is thrown on.
                                        if (ex.Message.StartsWith("Usuario ya"))
                                        {
                                            uservalidator.IsValid = false;
                                            lblUserError.Text = Resources.Errors.UserAlreadyExist + ": " + strUsername;
                                            return;
                                        }
                                        else
                                            throw ex;
                                    }
                                }
                                else
                                {
                                    // On a duplicate email the employee column is hidden for
                                    // entities other than "C", the message is shown and the email
                                    // validator is marked invalid. Returning here leaves the row
                                    // in edit mode.
                                    if (TipoEntidad != "C")
                                    {
                                        grdItems.Columns[COL_NumeroEmpleado].Visible = false;
                                        reqEmployeeGrid = new RequiredFieldValidator();
                                        reqEmployeeGrid.Enabled = false;
                                    }
                                    lblUserError.Text = LocRM.GetString("EmailDuplicate");
                                    reqEmail.IsValid = false;
                                    return;
                                }
                            }
                            else  //Acualiza grupos
                            {
                                if (!(EmailDuplicate(strEmail)))
                                {
                                    try
                                    {
                                        MELTEMEX.SupplyTrack.Clases.clsAcceso.AplicaUsuarios(SupplyTrack.Tools.ApplicationSettings.ConnectionString, "I", strUsername, strDescripcion, blnGeneratePassword, strEmail, strTelefono, strIdiomaNotif, strRCO, string.Empty);
                                        //Obtiene Perfil SYSOPER
                                        GroupsBLL groupBLL = new GroupsBLL(getLoginInfo());
                                        GroupsFinder finder = new GroupsFinder();
                                        Groups group = new Groups();

                                        finder = new GroupsFinder();
                                        // The profile is looked up by its code string, and the
                                        // first match is taken.
                                        finder.Code = Brimelor.Shared.Enums.UserProfile.SysOper.ToString();
                                        group = groupBLL.Select(finder)[0];

                                        if (group != null)
                                            MELTEMEX.SupplyTrack.Clases.clsAcceso.InsertaUsuariosXGrupos(SupplyTrack.Tools.ApplicationSettings.ConnectionString, strUsername, group.IdGroup);
                                    }
                                    catch (Exception ex)
                                    {
                                        if (ex.Message.StartsWith("Usuario ya"))
                                        {
                                            uservalidator.IsValid = false;
                                            lblUserError.Text = Resources.Errors.UserAlreadyExist + ": " + strUsername;
                                            return;
                                        }
                                        else
                                            throw ex;
                                    }

                                }
                                else
                                {
                                    if (TipoEntidad != "C")
                                    {
                                        grdItems.Columns[COL_NumeroEmpleado].Visible = false;
                                        reqEmployeeGrid = new RequiredFieldValidator();
                                        reqEmployeeGrid.Enabled = false;
                                    }
                                    lblUserError.Text = LocRM.GetString("EmailDuplicate");
                                    reqEmail.IsValid = false;
                                    return;
                                }
                            }
                        }
                        catch (SupplyTrackValidationException fe)
                        {
                            // Validation messages from the insert calls are translated through
                            // getSupplyTrackErrorMessage into lblUserError, and the row stays in
                            // edit mode.
                            SupplyTrackValidationException err = fe;

                            lblUserError.Text = getSupplyTrackErrorMessage(err.Message);
                            VerificarSesion();

                            return;
                        }
                        // Setting txtNuevo to "1" makes the Cancelar call at the end skip its own
                        // requery; the explicit ConsultaGridPrimario after it rebinds the list
                        // either way.
                        txtNuevo.Value = "1";
                        // A random password is generated for the new login; its return value is
                        // kept in strGrupo.
                        strGrupo = MELTEMEX.SupplyTrack.Clases.clsAcceso.GenerarPasswordAleatorio(strUsername);
                        // Binds the grid to just the new user, selects row 0 and loads its lists.
                        // The profile assignment below relies on that selection, because
                        // AgregaUsuarioGrupo needs SelectedIndex to be other than -1.
                        ConsultarItemInsertado(strUsername);

                        if (TipoEntidad == "C") // cliente
                        {
                            // For entity type "C", the profile comes from the drpProfiles dropdown
                            // in the edited row. The 'as' cast yields null when the control isn't
                            // found, and then no profile is assigned.
                            DropDownList ddlPerfiles = (DropDownList)(e.Item.Cells[COL_Profiles].FindControl("drpProfiles") as DropDownList);

                            if (ddlPerfiles != null)
                            {
                                MELTEMEX.SupplyTrack.Clases.clsAcceso.InsertaUsuariosXGrupos(SupplyTrack.Tools.ApplicationSettings.ConnectionString, strUsername, int.Parse(ddlPerfiles.SelectedItem.Value.ToString()));
                            }
                        }
                        else
                        {
                            // For other entity types, the profile selected in lstUsuarioGrupo, if
                            // any, is added for the new login. With nothing selected, nothing is
                            // inserted.
                            AgregaUsuarioGrupo(strUsername); // agregar los perfiles seleccionados arriba
                        }
                    }
                    else //Modifica usuario
                    {
                        // On update the duplicate check ignores a single match that belongs to
                        // this same login.
                        if (!(EmailDuplicate(strEmail, strUsername)))
                        {
                            // "U" selects the update operation. The active flag comes from
                            // cheActivo, which EditCommand disabled but left in its current state.
                            MELTEMEX.SupplyTrack.Clases.clsAcceso.AplicaUsuarios(SupplyTrack.Tools.ApplicationSettings.ConnectionString, "U", strUsername, strDescripcion, this.cheActivo.Checked, strEmail, strTelefono, strIdiomaNotif, strRCO, string.Empty);

                            strEstatus = "Modificar";
                        }
                        else
                        {
                            if (TipoEntidad != "C")
                            {
                                grdItems.Columns[COL_NumeroEmpleado].Visible = false;
                                reqEmployeeGrid = new RequiredFieldValidator();
                                reqEmployeeGrid.Enabled = false;
                            }
                            lblUserError.Text = LocRM.GetString("EmailDuplicate");
                            reqEmail.IsValid = false;
                            return;
                        }
                    }

                    //vuelve a generar los perfiles
                    if (txtTodos.Value == "1")
                    {

                        // When the entity-wide list is being shown, the profile selected in
                        // lstUsuarioGrupo is also linked to the grid's selected user.
                        AgregaUsuarioGrupo();
                    }

                    //Guarda la relacion del usuario con empresa
                    try
                    {
                        // Runs for both new and updated users. A failure is logged and shown
                        // through custValNuevo, but the save continues with the location link and
                        // the grid refresh.
                        MELTEMEX.SupplyTrack.Clases.clsAcceso.InsertaUsuarioXEntidad(SupplyTrack.Tools.ApplicationSettings.ConnectionString, strUsername, intIdEntidad);
                    }
                    catch (Exception ex)
                    {
                        custValNuevo.IsValid = false;
                        custValNuevo.ErrorMessage = LocRM.GetString("ErrorModificarLogin");
                        ErrorLog.Insert(ex);
                    }

                    // In the location popup the user is also linked to that location, and
                    // ConsultaTodos reloads the location's list; it also resets txtTodos to "0".
                    if ((Request.QueryString["IdUbicacion"] != null))
                    {
                        int intIdUbicacion = int.Parse(Request.QueryString["IdUbicacion"].ToString().Trim());
                        MELTEMEX.SupplyTrack.Clases.clsAcceso.InsertarUbicacionXUsuario(SupplyTrack.Tools.ApplicationSettings.ConnectionString, intIdUbicacion, strUsername);
                        ConsultaTodos();
                        txtDesplegar.Value = "0";
                    }
                }
                else
                {
                    // Profiles carry a Code, read from the Code column's edit control.
                    // CodeDuplicate compares it against other profiles before any write.
                    strCode = ((TextBox)grdItems.Items[e.Item.ItemIndex].Cells[COL_Code].FindControl("txtCodeGrid")).Text;
                    lblUserError.Text = "";

                    // Uses the key cell as the profile id so that an existing profile is checked
                    // differently from a new one.
                    if (!CodeDuplicate(strCode, strLogin))
                    {
                        // Blanks the shared filter values so the requery after the save is not
                        // narrowed by a previous footer filter.
                        string strVacio = string.Empty;
                        MELTEMEX.SupplyTrack.Clases.clsAcceso.code = strVacio;
                        MELTEMEX.SupplyTrack.Clases.clsAcceso.telefono = strVacio;
                        MELTEMEX.SupplyTrack.Clases.clsAcceso.email = strVacio;
                        MELTEMEX.SupplyTrack.Clases.clsAcceso.nombre = strVacio;
                        MELTEMEX.SupplyTrack.Clases.clsAcceso.username = strVacio;
                        strVacio = string.Empty;
                        MELTEMEX.SupplyTrack.Clases.clsAcceso.nombreen = strVacio;
                        MELTEMEX.SupplyTrack.Clases.clsAcceso.usernameen = strVacio;
                        MELTEMEX.SupplyTrack.Clases.clsAcceso.IdiomaNotificacion = strVacio;

                        lblUserError.Visible = false;

                        if (strLogin.Equals(string.Empty) || strLogin.Equals("&nbsp;"))
                        {
                            // Int32.MinValue in the id argument selects an insert, and the
                            // returned id is used to show and select just the new profile.
                            int idGRupo = MELTEMEX.SupplyTrack.Clases.clsAcceso.AplicaGrupos(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.MinValue, strUsername, strDescripcion, strNombre, strDescriptionEn, strCode);
                            txtNuevo.Value = "1";
                            ConsultarItemInsertado(idGRupo.ToString());
                        }
                        else
                        {
                            // An existing profile is updated by its parsed id; an id that is not
                            // numeric throws a FormatException here.
                            MELTEMEX.SupplyTrack.Clases.clsAcceso.AplicaGrupos(SupplyTrack.Tools.ApplicationSettings.ConnectionString, Int32.Parse(strLogin), strUsername, strDescripcion, strNombre, strDescriptionEn, strCode);
                        }
                    }
                    else
                    {
                        lblUserError.Text = Resources.SupplyTrack.DuplicatedCode;
                        lblUserError.Visible = true;

                        return;
                    }
                }

                // Leaves edit mode through the same path as the Cancel button, so Cancelar clears
                // the lists and reapplies Security().
                grdItems_CancelCommand(source, e);

                // Example: after creating a user, cheActivo ends up unchecked, so the next line
                // shows the Email column and ConsultaGridPrimario passes false as the active
                // argument.
                if (strEstatus != "Modificar")
                    this.cheActivo.Checked = false;

                ConsultaGridPrimario();
                grdItems.SelectedIndex = -1;
                // The Email column is shown exactly when cheActivo is unchecked after the save.
                grdItems.Columns[COL_Email].Visible = !this.cheActivo.Checked;


                // Final column layout: the employee number is shown only for users of entity type
                // "C"; profiles never show it.
                if (rbList.SelectedValue.Equals("Usuarios"))
                {
                    if (TipoEntidad != "C")
                    {
                        // Solo si no es cliente
                        grdItems.Columns[COL_NumeroEmpleado].Visible = false;
                    }
                    else
                    {
                        grdItems.Columns[COL_NumeroEmpleado].Visible = true;

                    }
                }
                else
                {
                    grdItems.Columns[COL_NumeroEmpleado].Visible = false;
                }
            }
            catch (SupplyTrackValidationException err)
            {
                custValNuevo.IsValid = false;
                custValNuevo.ErrorMessage = err.Message;
                VerificarSesion();
            }
        }

        /// <summary>
        /// Counts any user returned for this email as a duplicate. Example: one existing user with
        /// the address gives true, and a new user with that email is rejected.
        /// </summary>
        private bool EmailDuplicate(string email)
        {
            bool validate = false;
            IList<User> userlist = new List<User>();
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            UserFinder finder = new UserFinder();
            UserBLL userBLL = new UserBLL(loginInfo);

            finder.Email = email;
            userlist = userBLL.SelectUserByEmail(finder);

            if (userlist.Count > 0)
            {
                validate = true;
            }

            return validate;
        }

        /// <summary>
        /// Update variant: more than one match, or one match with a different login, is a
        /// duplicate. Example: the only match is the login being edited, so the result is false and
        /// the update proceeds.
        /// </summary>
        private bool EmailDuplicate(string email, string login)
        {
            bool validate = false;
            IList<User> userlist = new List<User>();
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            UserFinder finder = new UserFinder();
            UserBLL userBLL = new UserBLL(loginInfo);

            finder.Email = email;
            userlist = userBLL.SelectUserByEmail(finder);

            // Short-circuit order matters: userlist[0] is read only after Count == 1 is
            // established.
            if ((userlist.Count > 1) || ((userlist.Count == 1) && userlist[0].Login != login))
            {
                validate = true;
            }

            return validate;
        }
        #endregion

        #region CodeDuplicate
        /// <summary>
        /// Returns true when the lookup finds a conflicting profile code. An empty or "&amp;nbsp;"
        /// id means a new profile, and any profile with the code counts; otherwise the id is parsed
        /// and SelectGroupsByCodeAndId decides which rows conflict.
        /// </summary>
        private bool CodeDuplicate(string Code, string id)
        {
            bool Validate = false;
            GroupsBLL groupsBLL = new GroupsBLL(SupplyTrackPage.getLoginInfo());
            GroupsFinder finder = new GroupsFinder();
            finder.Code = Code;
            IList<Groups> usrGroupsColl;

            // The same emptiness test UpdateCommand uses for a new row, so new profiles are
            // checked against all codes.
            if (id.Equals(string.Empty) || id.Equals("&nbsp;"))
            {
                usrGroupsColl = groupsBLL.SelectGroupsByCode(finder);

                if (usrGroupsColl.Count > 0)
                {
                    Validate = true;
                }
            }
            else
            {
                // The id comes from the grid's key cell, so for an existing profile it must be
                // numeric or int.Parse throws.
                finder.IdGroup = int.Parse(id);
                usrGroupsColl = groupsBLL.SelectGroupsByCodeAndId(finder);

                if (usrGroupsColl.Count > 0)
                {
                    Validate = true;
                }
            }
            return Validate;
        }
        #endregion

        #region fillgrid
        /// <summary>
        /// Binds any data source to the grid with no paging or visibility adjustments.
        /// </summary>
        private void fillgrid(object source)
        {
            grdItems.DataSource = source;
            grdItems.DataBind();
        }
        #endregion

        #region grdItems_DeleteCommand
        /// <summary>
        /// Users outside a location popup are activated or deactivated and get a notification.
        /// Inside a location popup the user is only unlinked from that location. Profiles get a
        /// client-side confirm that posts back with event target 'Eliminar', which Page_Load routes
        /// to Eliminar.
        /// </summary>
        void grdItems_DeleteCommand(object source, DataGridCommandEventArgs e)
        {
            try
            {
                if (rbList.SelectedValue.Equals("Usuarios"))
                {
                    if (Request.QueryString["IdUbicacion"] == null)
                    {
                        bool blnActive = false;
                        // The new state is the opposite of the Active cell. Example: "True" leaves
                        // blnActive false, so the user is deactivated and the "Cancelar"
                        // notification is sent.
                        if ((e.Item.Cells[COL_Active].Text.Trim()) == "False") blnActive = true;
                        MELTEMEX.SupplyTrack.Clases.clsAcceso.ActivarDesactivarUsuario(SupplyTrack.Tools.ApplicationSettings.ConnectionString, e.Item.Cells[COL_mId].Text.Trim(), blnActive);
                        // Allows ConsultaGridPrimario to step back one page if this change left
                        // the current page empty.
                        ViewState["ChecarPaginacion"] = "True";
                        if (!blnActive)
                        {
                            SendDeactivatedUserNotification("Cancelar", e.Item.Cells[COL_mId].Text.Trim());
                        }
                        else
                        {
                            SendDeactivatedUserNotification("Reactivar", e.Item.Cells[COL_mId].Text.Trim());
                        }
                    }
                    else
                    {
                        // Unlinks the user from the location given by IdUbicacion; the user's
                        // active flag is left as it is.
                        MELTEMEX.SupplyTrack.Clases.clsAcceso.DesligarUsuarioUbicacion(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdUbicacion"].ToString()), e.Item.Cells[COL_mId].Text.Trim());
                    }
                    Cancelar();
                }
                else
                {
                    // The confirm text comes from resources and is placed inside single quotes in
                    // the script. The posted item index is later used against grdItems.Items, so
                    // it refers to the row's position on the current page.
                    ClientScript.RegisterStartupScript(this.GetType(), "me", "<script>javascript:Respuesta=confirm('" + LocRM.GetString("AdvertenciaEliminar") + "');if (Respuesta==true)__doPostBack('Eliminar','" + e.Item.ItemIndex.ToString() + "');</script>");
                }
            }
            catch (SupplyTrackValidationException err)
            {
                custValNuevo.IsValid = false;
                custValNuevo.ErrorMessage = err.Message;
                VerificarSesion();
            }
        }

        /// <summary>
        /// Builds a one-row NewDataSet/Table XML document with site URL, action and user name,
        /// sends it through the notification template, and logs the send in the notification log
        /// with code "CU". Every exception is logged and swallowed, so an activation change already
        /// saved stands even when mail fails.
        /// </summary>
        private void SendDeactivatedUserNotification(string accion, string login)
        {
            try
            {
                string conexString = ApplicationSettings.ConnectionString;
                LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                UserBLL userBLL = new UserBLL(loginInfo);
                // An unknown login returns null, and then nothing is sent or logged.
                User user = userBLL.Select(login);

                if (user != null)
                {
                    string ConfiguracionBuzon, From, ConnectionString;

                    ConfiguracionBuzon = LocRM.GetString("NotificacionCreacionUsuario");
                    // The user's own email is passed as the second address argument; the first is
                    // the MailFrom app setting.
                    From = user.Email;
                    ConnectionString = ConfigurationSettings.AppSettings["BrimelorConnectionString"].ToString();

                    // The element names here are the ones the NotificacionCreacionUsuario.xslt
                    // template receives under NewDataSet/Table.
                    XmlDataDocument XMLDoc = new XmlDataDocument();
                    XmlElement xmlRoot = XMLDoc.CreateElement("NewDataSet");
                    XMLDoc.AppendChild(xmlRoot);

                    XmlElement xmlTable = XMLDoc.CreateElement("Table");
                    xmlRoot.AppendChild(xmlTable);

                    XmlElement xmlElemento;
                    xmlElemento = XMLDoc.CreateElement("URLSitio");
                    xmlElemento.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
                    xmlTable.AppendChild(xmlElemento);

                    xmlElemento = XMLDoc.CreateElement("URLSitioEstilo");
                    xmlElemento.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
                    xmlTable.AppendChild(xmlElemento);

                    xmlElemento = XMLDoc.CreateElement("AccionRealizada");
                    xmlElemento.InnerText = accion;
                    xmlTable.AppendChild(xmlElemento);

                    xmlElemento = XMLDoc.CreateElement("U_Nombre");
                    xmlElemento.InnerText = user.Name;
                    xmlTable.AppendChild(xmlElemento);

                    string strMensaje = string.Empty;

                    // The same strMensaje variable is passed for both ref arguments, so whichever
                    // the call writes last is what it holds.
                    string mensaje = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.EnviarNotificacion(ConfigurationSettings.AppSettings["MailFrom"], From, ConfiguracionBuzon, XMLDoc, Server.MapPath("../Recursos/Plantillas/NotificacionCreacionUsuario.xslt"), loginInfo.Culture, ConfigurationSettings.AppSettings["SMTPServer"], false, loginInfo.Culture, loginInfo.Login, loginInfo.IdCompany, ConfigurationSettings.AppSettings["DirSitio"], false, ref strMensaje, ref strMensaje);
                    DataTable dtUsuarios = new DataTable();
                    dtUsuarios.Columns.Add("Login");
                    dtUsuarios.Columns.Add("Email");
                    // A one-row Login/Email table describing the recipient is handed to the log
                    // call with the send result.
                    dtUsuarios.Rows.Add(new object[] { user.Login, user.Email });

                    // The log uses the separate BrimelorConnectionString setting, not
                    // ApplicationSettings.ConnectionString.
                    MELTEMEX.SupplyTrack.Clases.clsNotificaciones.AplicarBitacoraNotificaciones(ConnectionString, "CU", user.Login, user.Login, user.Login, ConfiguracionBuzon, mensaje, dtUsuarios);
                }
            }
            catch (Exception ex)
            {
                // Errors in building, sending or logging are only written to the error log; the
                // caller is not told.
                ErrorLog.Insert(ex);
            }
        }
        #endregion

        #region btnAgregaUsuarioGrupo_Click
        /// <summary>
        /// Without role 1789 the click does nothing and shows no message; otherwise the shared
        /// AgregaUsuarioGrupo logic runs.
        /// </summary>
        protected void btnAgregaUsuarioGrupo_Click(object sender, EventArgs e)
        {
            try
            {
                SecurityBLL bll = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                if (!(bll.IsInRole("1789")))

                    return;
                AgregaUsuarioGrupo();
            }
            catch (SupplyTrackValidationException err)
            {
                custValNuevo.IsValid = false;
                custValNuevo.ErrorMessage = err.Message;
            }
        }
        #endregion

        #region btnEliminaUsuarioGrupo_Click
        /// <summary>
        /// Removes the link selected in lstRelUsuarioGrupo. In "Usuarios" mode the grid row
        /// supplies the login and the list the group id; in "Grupos" mode the roles are swapped.
        /// </summary>
        protected void btnEliminaUsuariogrupo_Click(object sender, EventArgs e)
        {
            //********** VARIABLES ***********************************************
            string strLogin;
            int intIdGroup;
            //********************************************************************

            try
            {
                SecurityBLL bll = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                if (!(bll.IsInRole("1789")))
                    return;

                // Nothing happens unless an item is selected in the linked list.
                if (!lstRelUsuarioGrupo.SelectedIndex.Equals(-1))
                {
                    try
                    {
                        if (rbList.SelectedValue.Equals("Usuarios"))
                        {
                            // Needs a selected grid row; with SelectedIndex -1 the indexer throws,
                            // and the inner catch reports that through cutValEliminaUsuarioGrupo.
                            strLogin = grdItems.Items[grdItems.SelectedIndex].Cells[COL_mId].Text;
                            intIdGroup = int.Parse(lstRelUsuarioGrupo.SelectedValue);
                        }
                        else
                        {
                            strLogin = lstRelUsuarioGrupo.SelectedValue;
                            intIdGroup = int.Parse(grdItems.Items[grdItems.SelectedIndex].Cells[COL_mId].Text);
                        }
                        MELTEMEX.SupplyTrack.Clases.clsAcceso.EliminaUsuariosXGrupos(SupplyTrack.Tools.ApplicationSettings.ConnectionString, strLogin, intIdGroup);
                        // The list item is removed only after the database call returns, so a
                        // failed delete leaves the list unchanged.
                        lstRelUsuarioGrupo.Items.RemoveAt(lstRelUsuarioGrupo.SelectedIndex);
                    }
                    catch (Exception ex)
                    {
                        cutValEliminaUsuarioGrupo.IsValid = false;
                        cutValEliminaUsuarioGrupo.ErrorMessage = ex.Message;
                        VerificarSesion();
                    }
                    lstRelUsuarioGrupo.SelectedIndex = -1;
                    lstUsuarioGrupo.SelectedIndex = -1;
                }
            }
            catch (SupplyTrackValidationException err)
            {
                custValNuevo.IsValid = false;
                custValNuevo.ErrorMessage = err.Message;
            }
        }
        #endregion

        #region btnAgregaObjeto_Click
        /// <summary>
        /// Links the object chosen in lstObjetos to the selected user or profile, then loads that
        /// object's child permissions and links all of them, because ConsultarPermisosHijos checks
        /// every child.
        /// </summary>
        protected void btnAgregaObjeto_Click(object sender, EventArgs e)
        {
            //********** VARIABLES ***********************************************
            //********************************************************************

            try
            {
                SecurityBLL bll = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                if (!(bll.IsInRole("1789")))

                    return;

                // With no grid selection, the validator is marked invalid and its tooltip names
                // what to select according to the mode.
                if (grdItems.SelectedIndex.Equals(-1))
                {
                    custValAgregaUsuarioGrupo.IsValid = false;
                    if (rbList.SelectedIndex == 0)
                    {
                        custValAgregaUsuarioGrupo.ToolTip = LocRM.GetString("SeleccionaUsuario");
                        custValAgregaUsuarioGrupo.ErrorMessage = string.Empty;
                    }
                    else
                    {
                        custValAgregaUsuarioGrupo.ToolTip = LocRM.GetString("SeleccionaPerfil");
                        custValAgregaUsuarioGrupo.ErrorMessage = string.Empty;
                    }
                }
                else
                {
                    if (!lstObjetos.SelectedIndex.Equals(-1))
                    {
                        // Skips objects already in the linked list, compared by value, so one
                        // object is never inserted twice from this page.
                        if (!YaExisteEnLista(lstObjetos, lstRelObjetos))
                        {
                            try
                            {
                                // The item is added to the list before the database insert; if the
                                // insert throws, it stays listed until the next reload and the
                                // error goes to custValAgregaObjeto.
                                lstRelObjetos.Items.Add(new ListItem(lstObjetos.SelectedItem.Text, lstObjetos.SelectedValue));
                                // Selecting the new item matters: ConsultarPermisosHijos parses
                                // lstRelObjetos.SelectedValue to find the children to load.
                                lstRelObjetos.SelectedValue = lstObjetos.SelectedValue;
                                if (rbList.SelectedValue.Equals("Usuarios"))
                                {
                                    MELTEMEX.SupplyTrack.Clases.clsAcceso.InsertaUsuariosXObjetos(SupplyTrack.Tools.ApplicationSettings.ConnectionString, grdItems.Items[grdItems.SelectedIndex].Cells[COL_mId].Text, int.Parse(lstObjetos.SelectedValue));
                                }
                                else
                                    MELTEMEX.SupplyTrack.Clases.clsAcceso.InsertaObjetosXGrupos(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(lstObjetos.SelectedValue), int.Parse(grdItems.Items[grdItems.SelectedIndex].Cells[COL_mId].Text));
                                ConsultarPermisosHijos();
                                // With every child checked, InsertarEliminarPermisos(false)
                                // inserts a link for each child. Example: children 10, 11 and 12
                                // all become links together with the parent object.
                                if (chelPermisos.Items.Count > 0) InsertarEliminarPermisos(false);
                            }
                            catch (Exception ex)
                            {
                                custValAgregaObjeto.IsValid = false;
                                custValAgregaObjeto.ErrorMessage = ex.Message;
                                VerificarSesion();
                            }
                        }
                    }
                }
                // Clears the choice in every outcome so the next click needs a fresh selection.
                lstObjetos.SelectedIndex = -1;

            }
            catch (SupplyTrackValidationException err)
            {
                custValNuevo.IsValid = false;
                custValNuevo.ErrorMessage = err.Message;
            }
        }
        #endregion

        #region btnEliminaObjeto_Click
        /// <summary>
        /// Unlinks the object selected in lstRelObjetos and, when child permissions are loaded,
        /// forces removal of each child link too.
        /// </summary>
        protected void btnEliminaObjeto_Click(object sender, EventArgs e)
        {
            //********** VARIABLES ***********************************************
            //********************************************************************

            try
            {
                SecurityBLL bll = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                if (!(bll.IsInRole("1789")))

                    return;

                if (!lstRelObjetos.SelectedIndex.Equals(-1))
                {
                    try
                    {

                        if (rbList.SelectedValue.Equals("Usuarios"))
                        {
                            MELTEMEX.SupplyTrack.Clases.clsAcceso.EliminaUsuariosXObjetos(SupplyTrack.Tools.ApplicationSettings.ConnectionString, grdItems.Items[grdItems.SelectedIndex].Cells[COL_mId].Text, int.Parse(lstRelObjetos.SelectedValue));
                        }
                        else
                            MELTEMEX.SupplyTrack.Clases.clsAcceso.EliminaObjetosXGrupos(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(lstRelObjetos.SelectedValue), int.Parse(grdItems.Items[grdItems.SelectedIndex].Cells[COL_mId].Text));
                        // chelPermisos holds the children loaded for the object last selected in
                        // lstRelObjetos. Passing true deletes each of them whatever its checked
                        // state.
                        if (chelPermisos.Items.Count > 0)
                            InsertarEliminarPermisos(true);
                        // Removed from the list only after the database calls succeed; on failure
                        // the error shows on custValEliminaObjeto with an error icon.
                        lstRelObjetos.Items.RemoveAt(lstRelObjetos.SelectedIndex);
                        lstRelObjetos.SelectedIndex = -1;
                    }
                    catch (Exception ex)
                    {
                        custValEliminaObjeto.IsValid = false;
                        custValEliminaObjeto.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + ex.Message;
                    }
                    lstObjetos.SelectedIndex = -1;
                    lstRelObjetos.SelectedIndex = -1;
                    // The permission list is cleared even on failure because its contents belonged
                    // to the object being removed.
                    chelPermisos.Items.Clear();

                }
            }
            catch (SupplyTrackValidationException err)
            {
                custValNuevo.IsValid = false;
                custValNuevo.ErrorMessage = err.Message;
            }
        }
        #endregion

        #region btnAplicar_Click
        /// <summary>
        /// Starts a new record: binds a single blank row already in edit mode, clears the related
        /// lists, and shows or hides columns by mode, role 1220 and entity type. Saving it later
        /// goes through UpdateCommand's new-record path, because the key cell is empty.
        /// </summary>
        protected void btnAplicar_Click(object sender, EventArgs e)
        {
            //********** VARIABLES ***********************************************
            //********************************************************************

            try
            {
                grdItems.Visible = true;
                grdItems.SelectedIndex = -1;
                grdItems.EditItemIndex = -1;
                grdItems.CurrentPageIndex = 0;
                grdItems.ShowFooter = false;

                string strVacio = string.Empty;
                MELTEMEX.SupplyTrack.Clases.clsAcceso.code = strVacio;
                MELTEMEX.SupplyTrack.Clases.clsAcceso.telefono = strVacio;
                MELTEMEX.SupplyTrack.Clases.clsAcceso.email = strVacio;
                MELTEMEX.SupplyTrack.Clases.clsAcceso.nombre = strVacio;
                MELTEMEX.SupplyTrack.Clases.clsAcceso.username = strVacio;        
                strVacio = string.Empty;
                MELTEMEX.SupplyTrack.Clases.clsAcceso.nombreen = strVacio;
                MELTEMEX.SupplyTrack.Clases.clsAcceso.usernameen = strVacio;           
                MELTEMEX.SupplyTrack.Clases.clsAcceso.IdiomaNotificacion = strVacio;

                // Column names match the grid's bound fields so the same templates work for the
                // blank row as for real records.
                DataTable dt = new DataTable();
                dt.Columns.Add(new DataColumn("mId", typeof(string)));
                dt.Columns.Add(new DataColumn("nombre", typeof(string)));
                dt.Columns.Add(new DataColumn("descripcion", typeof(string)));
                dt.Columns.Add(new DataColumn("name", typeof(string)));
                dt.Columns.Add(new DataColumn("description", typeof(string)));
                dt.Columns.Add(new DataColumn("Email", typeof(string)));
                dt.Columns.Add(new DataColumn("Code", typeof(string)));
                dt.Columns.Add(new DataColumn("telefono", typeof(string)));
                dt.Columns.Add(new DataColumn("NoBorrable", typeof(bool)));
                dt.Columns.Add(new DataColumn("Active", typeof(bool)));
                dt.Columns.Add(new DataColumn("IdiomaNotificacion", typeof(string)));
                dt.Columns.Add(new DataColumn("NumeroEmpleado", typeof(string)));

                // Indexes follow the column order above. Position 8 is NoBorrable (false) and 9 is
                // Active (true), so ItemDataBound treats the row as active; NumeroEmpleado stays
                // DBNull.
                DataRow dr = dt.NewRow();
                dr[0] = "";
                dr[1] = "";
                dr[2] = "";
                dr[3] = "";
                dr[4] = "";
                dr[5] = "";
                dr[6] = "";
                dr[7] = "";
                dr[8] = false;
                dr[9] = true;
                // COL_IdiomaNotificacion_Display is 10, which in this table is the
                // IdiomaNotificacion column, so this blanks the language value.
                dr[COL_IdiomaNotificacion_Display] = "";
                dt.Rows.Add(dr);
                // EditItemIndex must be set before DataBind so that the single row renders with
                // its edit templates.
                grdItems.EditItemIndex = 0;
                grdItems.DataSource = dt;
                grdItems.DataBind();
                // One row was just bound, so the empty-data table is hidden.
                tblEmptyData.Visible = (grdItems.Items.Count == 0);
                lstRelEntidadesXUsuario.Items.Clear();
                lstUbicaciones.Items.Clear();
                lstRelUsuarioGrupo.Items.Clear();
                lstRelObjetos.Items.Clear();
                chelPermisos.Items.Clear();
                txtDesplegar.Value = "0";
                btnShowFilter.Visible = false;

                cheActivo.Checked = true;
                // cheActivo is checked and locked while a new record is being entered; Cancelar
                // and btnClearFields unlock it.
                cheActivo.Enabled = false;

                //******************************************

                lblMensajes.Text = string.Empty;

                //*****************************************
                //Hacer editable el login

                TextBox txtLoginNuevoEditable = ((TextBox)grdItems.Items[0].Cells[COL_mId].FindControl("txtNombreGrid"));
                grdItems.Columns[COL_Edit].Visible = true;
                grdItems.Columns[COL_Login].Visible = true;
                grdItems.Columns[COL_Email].Visible = true;
                grdItems.Columns[COL_IdiomaNotificacion].Visible = false;
                grdItems.Columns[COL_IdiomaNotificacion_Display].Visible = true;
                grdItems.Columns[COL_Select].Visible = false;
                grdItems.Columns[COL_Ligar].Visible = false;

                // DataBind above already ran ItemDataBound, which disables txtNombreGrid on user
                // edit rows; enabling it afterwards lets a new login be typed.
                txtLoginNuevoEditable.Enabled = true;

                // Without role 1220 the Login column is hidden and UpdateCommand generates the
                // login instead.
                if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1220")))
                {
                    RequiredFieldValidator reqNombreGrid = new RequiredFieldValidator();
                    grdItems.Columns[COL_Login].Visible = false;
                    reqNombreGrid.Enabled = false;
                }

                if (rbList.SelectedValue.Equals("Usuarios"))
                {
                    grdItems.Columns[COL_NumeroEmpleado].Visible = true;
                }
                else
                {
                    grdItems.Columns[COL_NumeroEmpleado].Visible = false;
                }

                // For entities other than "C" the employee-number column is hidden even in
                // "Usuarios" mode, and for "C" the profile picker column is shown.
                if (TipoEntidad != "C")
                {
                    RequiredFieldValidator reqEmployeeGrid = new RequiredFieldValidator();
                    grdItems.Columns[COL_NumeroEmpleado].Visible = false;
                    reqEmployeeGrid.Enabled = false;
                }

                if (TipoEntidad == "C")
                {
                    grdItems.Columns[COL_Profiles].Visible = true;
                }
            }
            catch (SupplyTrackValidationException err)
            {
                custValNuevo.IsValid = false;
                custValNuevo.ErrorMessage = err.Message;
            }
        }
        #endregion

        #region lnkVerTodos_Click
        /// <summary>
        /// Returns to the normal list from the first page, with no selection or edit row;
        /// ConsultaTodos also clears the entity-wide flag.
        /// </summary>
        protected void lnkVerTodos_Click(object sender, EventArgs e)
        {
            //********** VARIABLES ***********************************************
            //********************************************************************

            try
            {
                txtDesplegar.Value = "0";
                grdItems.SelectedIndex = -1;
                grdItems.EditItemIndex = -1;
                grdItems.CurrentPageIndex = 0;
                ConsultaTodos();
            }
            catch (SupplyTrackValidationException err)
            {
                custValNuevo.IsValid = false;
                custValNuevo.ErrorMessage = err.Message;
            }
        }
        #endregion

        #region lnkVerUsuariosEntidad_Click
        /// <summary>
        /// Lists every user of the entity regardless of location, from the first page.
        /// </summary>
        protected void lnkVerUsuariosEntidad_Click(object sender, EventArgs e)
        {
            //********** VARIABLES ***********************************************
            //********************************************************************

            try
            {
                txtDesplegar.Value = "0";
                grdItems.SelectedIndex = -1;
                grdItems.EditItemIndex = -1;
                grdItems.CurrentPageIndex = 0;
                ConsultaTodosEntidad();
            }
            catch (SupplyTrackValidationException err)
            {
                custValNuevo.IsValid = false;
                custValNuevo.ErrorMessage = err.Message;
            }
        }

        #endregion

        #region lnkRegresarUbicacion_Click
        /// <summary>
        /// Goes back to the entity's location list. Redirect ends the request with a thread abort,
        /// which is not a SupplyTrackValidationException, so it passes through this catch.
        /// </summary>
        protected void lnkRegresarUbicacion_Click(object sender, EventArgs e)
        {
            //********** VARIABLES ***********************************************
            //********************************************************************

            try
            {
                // Requires the IdEntidad query parameter; without it, ToString on null throws.
                Response.Redirect("Ubicaciones.aspx?Nueva=0&IdEntidad=" + Request.QueryString["IdEntidad"].ToString());
            }
            catch (SupplyTrackValidationException err)
            {
                custValEliminaObjeto.IsValid = false;
                custValEliminaObjeto.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + err.Message;
            }
        }

        #endregion

        #region grdItems_ItemDataBound
        /// <summary>
        /// Sets localized captions and button visibility on each bound row. The texts depend on row
        /// type, the mode, the row's Active cell and whether the page is in a location popup.
        /// </summary>
        private void grdItems_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            //********** VARIABLES ***********************************************
            //********************************************************************

            try
            {
                // LocRM is created in Page_Load, so any binding that happens before it exists gets
                // no captions instead of failing.
                if (LocRM == null) return;

                switch (e.Item.ItemType)
                {
                    case ListItemType.Item:
                    case ListItemType.AlternatingItem:
                    case ListItemType.SelectedItem:
                        ((LinkButton)e.Item.Cells[COL_Select].Controls[0]).Text = LocRM.GetString("Seleccionar");
                        ((Button)e.Item.FindControl("btnEdit")).ToolTip = LocRM.GetString("Editar");
                        ((LinkButton)e.Item.Cells[COL_Ligar].Controls[0]).Text = LocRM.GetString("Ligar");
                        // Users get the Desactivar link and no delete button; profiles get the
                        // delete button.
                        if (rbList.SelectedValue == "Usuarios")
                        {
                            // The Active cell renders the bound boolean as "True" or "False".
                            // Example: an active user outside a location popup gets the
                            // "Desactivar" caption, and inside one gets "DesligarU".
                            if (e.Item.Cells[COL_Active].Text.Trim() == "True")
                            {
                                if (Request.QueryString["IdUbicacion"] == null)
                                {
                                    ((LinkButton)e.Item.FindControl("Desactivar")).Text = LocRM.GetString("Desactivar");
                                }
                                else
                                {
                                    ((LinkButton)e.Item.FindControl("Desactivar")).Text = LocRM.GetString("DesligarU");
                                }
                            }
                            else
                            {
                                ((LinkButton)e.Item.FindControl("Desactivar")).Text = LocRM.GetString("Reactivar");
                            }
                            ((Button)e.Item.FindControl("btnDelete")).Visible = false;
                            ((LinkButton)e.Item.FindControl("Desactivar")).Visible = true;
                        }
                        else
                        {
                            ((Button)e.Item.FindControl("btnDelete")).Visible = true;
                            ((LinkButton)e.Item.FindControl("Desactivar")).Visible = false;
                            ((Button)e.Item.FindControl("btnDelete")).ToolTip = LocRM.GetString("Eliminar");
                        }
                        break;
                    // Edit rows also receive the Update and Cancel tooltips. The mode decides
                    // which fields are editable and which validators apply.
                    case ListItemType.EditItem:
                        ((LinkButton)e.Item.Cells[COL_Select].Controls[0]).Text = LocRM.GetString("Seleccionar");
                        ((Button)e.Item.FindControl("Actualizar")).ToolTip = LocRM.GetString("Aplicar");
                        ((Button)e.Item.FindControl("Cancelar")).ToolTip = LocRM.GetString("Cancelar");
                        // For users the login stays read-only, the English-name validators are off
                        // and email is required.
                        if (rbList.SelectedValue == "Usuarios")
                        {
                            //Usuario
                            TextBox txtNombreGrid = ((TextBox)e.Item.Cells[COL_Login].FindControl("txtNombreGrid"));
                            txtNombreGrid.Enabled = false;
                            //NombreEn
                            ((RequiredFieldValidator)e.Item.Cells[COL_Description].FindControl("reqNombreGridEn")).Enabled = false;
                            ((RequiredFieldValidator)e.Item.Cells[COL_Email].FindControl("reqDescripcionGridEn")).Enabled = false;
                            if (e.Item.Cells[COL_Active].Text.Trim() == "True")
                            {
                                if (Request.QueryString["IdUbicacion"] == null)
                                {
                                    ((LinkButton)e.Item.FindControl("Desactivar")).Text = LocRM.GetString("Desactivar");
                                }
                                else
                                {
                                    ((LinkButton)e.Item.FindControl("Desactivar")).Text = LocRM.GetString("Desligar de Ubicación");
                                }
                            }
                            else
                            {
                                ((LinkButton)e.Item.FindControl("Desactivar")).Text = LocRM.GetString("Reactivar");
                            }
                            ((RequiredFieldValidator)e.Item.Cells[COL_Email].FindControl("reqEmail")).Enabled = true;
                            // In edit mode the hidden IdiomaNotificacion bound column renders a
                            // TextBox at Controls[0]; its text selects the matching dropdown
                            // entry.
                            DropDownList cboIdiomaNotificacion = (DropDownList)e.Item.Cells[COL_IdiomaNotificacion_Display].FindControl("cboIdiomaNotificacion");
                            // The value is assigned only when the dropdown contains it, because
                            // setting SelectedValue to a value not in the list throws.
                            if (cboIdiomaNotificacion.Items.FindByValue(((TextBox)e.Item.Cells[COL_IdiomaNotificacion].Controls[0]).Text) != null) cboIdiomaNotificacion.SelectedValue = ((TextBox)e.Item.Cells[COL_IdiomaNotificacion].Controls[0]).Text;
                            ((Button)e.Item.FindControl("btnDelete")).Visible = false;
                            ((LinkButton)e.Item.FindControl("Desactivar")).Visible = true;
                        }
                        else
                        {
                            // For profiles the English name and description fields are enabled,
                            // and the email validator is turned off further down.
                            TextBox txtNombreGridEn = (TextBox)e.Item.Cells[COL_Login].FindControl("txtNombreGridEn");
                            txtNombreGridEn.Enabled = true;
                            TextBox txtDescripcionGridEn = (TextBox)e.Item.Cells[COL_Login].FindControl("txtDescripcionGridEn");
                            txtDescripcionGridEn.Enabled = true;
                            // An inactive profile shows the delete button instead of the
                            // Desactivar link; an active one keeps the link with empty text.
                            if (e.Item.Cells[COL_Active].Text.Trim() == "False")
                            {
                                ((Button)e.Item.FindControl("btnDelete")).Visible = true;
                                ((LinkButton)e.Item.FindControl("Desactivar")).Visible = false;
                            }
                            else
                            {
                                ((LinkButton)e.Item.FindControl("Desactivar")).Text = string.Empty;
                            }

                            ((RequiredFieldValidator)e.Item.Cells[COL_Email].FindControl("reqEmail")).Enabled = false;
                            ((Button)e.Item.FindControl("btnDelete")).ToolTip = LocRM.GetString("Eliminar");
                        }

                        break;
                    // The footer holds the filter inputs; only its command link's caption is set
                    // here.
                    case ListItemType.Footer:
                        ((LinkButton)e.Item.FindControl("filtrar")).Text = LocRM.GetString("Filtrar");
                        break;
                }
            }
            catch (SupplyTrackValidationException err)
            {
                custValNuevo.IsValid = false;
                custValNuevo.ErrorMessage = err.Message;
            }
        }
        #endregion

        #region lstRelObjetos_SelectedIndexChanged
        /// <summary>
        /// Loads the child permissions of the selected object with all of them checked, then checks
        /// only those the permission query returns for this user or profile.
        /// </summary>
        protected void lstRelObjetos_SelectedIndexChanged(object sender, EventArgs e)
        {
            //********** VARIABLES ***********************************************
            //********************************************************************

            try
            {
                ConsultarPermisosHijos();
                // An object without children leaves the list empty and stops here.
                if (chelPermisos.Items.Count <= 0) return;

                int i;
                DataTable dtPermisos;
                string id = grdItems.Items[grdItems.SelectedIndex].Cells[COL_mId].Text;

                if (rbList.SelectedValue.Equals("Usuarios"))
                {
                    // Mode "B" with the object id asks for the child permissions already granted;
                    // the rows' idObject values are matched to checkbox values below.
                    dtPermisos = MELTEMEX.SupplyTrack.Clases.clsAcceso.ConsultaObjetosXUsuario(SupplyTrack.Tools.ApplicationSettings.ConnectionString, Int32.MinValue, id, "B", int.Parse(lstRelObjetos.SelectedValue), Session["culture"].ToString()).Tables[0];
                }
                else
                    dtPermisos = MELTEMEX.SupplyTrack.Clases.clsAcceso.ConsultaObjetosXGrupo(SupplyTrack.Tools.ApplicationSettings.ConnectionString, Int32.MinValue, int.Parse(id), "B", int.Parse(lstRelObjetos.SelectedValue), Session["culture"].ToString()).Tables[0];
                // Example: children 10, 11 and 12, and permission rows with idObject 11; after the
                // loop only 11 stays checked.
                for (i = 0; i < chelPermisos.Items.Count; i++)
                {
                    chelPermisos.Items[i].Selected = false;
                    for (int j = 0; j < dtPermisos.Rows.Count; j++)
                    {
                        if (chelPermisos.Items[i].Value.Trim() == dtPermisos.Rows[j]["idObject"].ToString().Trim())
                            chelPermisos.Items[i].Selected = true;
                    }
                }

                SecurityBLL bll = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                // Only holders of role 1789 can change the checkboxes; everyone else sees them
                // disabled.
                if (bll.IsInRole("1789"))
                {
                    for (i = 0; i < chelPermisos.Items.Count; i++)
                    {
                        chelPermisos.Items[i].Enabled = true;
                    }
                }
                else
                {
                    for (i = 0; i < chelPermisos.Items.Count; i++)
                    {
                        chelPermisos.Items[i].Enabled = false;
                    }
                }

            }
            catch (SupplyTrackValidationException err)
            {
                custValEliminaObjeto.IsValid = false;
                custValEliminaObjeto.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + err.Message;
                VerificarSesion();
            }
        }
        #endregion

        #region chelPermisos_SelectedIndexChanged
        protected void chelPermisos_SelectedIndexChanged(object sender, EventArgs e)
        {
            //********** VARIABLES ***********************************************
            //********************************************************************

            try
            {
                SecurityBLL bll = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                if (!(bll.IsInRole("1789")))

                    return;
                // Writes the whole checked state: each checked child is inserted, ignoring insert
                // errors, and each unchecked child is deleted.
                InsertarEliminarPermisos(false);
            }
            catch (SupplyTrackValidationException err)
            {
                custValEliminaObjeto.IsValid = false;
                custValEliminaObjeto.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + err.Message;
                VerificarSesion();
            }
        }
        #endregion

        #region cheActivo_CheckedChanged
        /// <summary>
        /// The active filter changed, so selection, edit row, page and related lists are reset
        /// before requerying with the new cheActivo value.
        /// </summary>
        protected void cheActivo_CheckedChanged(object sender, EventArgs e)
        {
            //********** VARIABLES ***********************************************
            //********************************************************************

            try
            {
                grdItems.EditItemIndex = -1;
                grdItems.SelectedIndex = -1;
                lstRelUsuarioGrupo.Items.Clear();
                lstRelObjetos.Items.Clear();
                chelPermisos.Items.Clear();
                txtDesplegar.Value = "0";
                grdItems.CurrentPageIndex = 0;
                ConsultaGridPrimario();
            }
            catch (SupplyTrackValidationException err)
            {
                cust.IsValid = false;
                cust.ErrorMessage = err.Message;
            }
        }
        #endregion

        #region grdItems_ItemCommand
        /// <summary>
        /// Handles the custom grid commands: "Ligar" links a user to the current location, and
        /// "Filter" stores the footer inputs as the query filter and requeries.
        /// </summary>
        private void grdItems_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            //********** VARIABLES ***********************************************
            //********************************************************************

            try
            {
                if (e.CommandName.CompareTo("Ligar") == 0)
                {
                    grdItems.SelectedIndex = e.Item.ItemIndex;
                    // The login is read from the Label1 control in the Login cell, not from the
                    // key cell.
                    string strUserLogin = ((Label)grdItems.SelectedItem.Cells[COL_Login].FindControl("Label1")).Text;

                    if (Request.QueryString["IdUbicacion"] != null)
                    {
                        int intIdUbicacion = int.Parse(Request.QueryString["IdUbicacion"].ToString().Trim());
                        MELTEMEX.SupplyTrack.Clases.clsAcceso.InsertarUbicacionXUsuario(SupplyTrack.Tools.ApplicationSettings.ConnectionString, intIdUbicacion, strUserLogin);
                        grdItems.CurrentPageIndex = 0;
                        ConsultaTodos();
                    }
                }

                // The footer values go into clsAcceso's static fields, the same ones the rest of
                // the page blanks to reset filtering, before ConsultaGridPrimario rebinds.
                if (e.CommandName.CompareTo("Filter") == 0)
                {
                    MELTEMEX.SupplyTrack.Clases.clsAcceso.username = ((TextBox)e.Item.FindControl("txtusername")).Text;
                    MELTEMEX.SupplyTrack.Clases.clsAcceso.nombre = ((TextBox)e.Item.FindControl("txtnombre")).Text;
                    MELTEMEX.SupplyTrack.Clases.clsAcceso.email = ((TextBox)e.Item.FindControl("txtEmail")).Text;
                    MELTEMEX.SupplyTrack.Clases.clsAcceso.code = ((TextBox)e.Item.FindControl("txtCode")).Text;
                    MELTEMEX.SupplyTrack.Clases.clsAcceso.telefono = ((TextBox)e.Item.FindControl("txtTelefono")).Text;
                    MELTEMEX.SupplyTrack.Clases.clsAcceso.usernameen = ((TextBox)e.Item.FindControl("txtusernameEn")).Text;
                    MELTEMEX.SupplyTrack.Clases.clsAcceso.nombreen = ((TextBox)e.Item.FindControl("txtnombreEn")).Text;
                    MELTEMEX.SupplyTrack.Clases.clsAcceso.IdiomaNotificacion = ((DropDownList)e.Item.FindControl("ddlIdiomaNotificacion")).SelectedValue;
                    // A filter started from a later page stores that page in indxfilter and jumps
                    // to the first page. A later Filter on the first page while indxfilter is set
                    // returns to the stored page and blanks the values just stored, so that query
                    // is unfiltered. indxfilter is static, so all requests share it.
                    if (grdItems.CurrentPageIndex != 0)
                    {
                        indxfilter = grdItems.CurrentPageIndex;
                        grdItems.CurrentPageIndex = 0;
                    }
                    else if (indxfilter != 0)
                    {
                        // Example: filtering from page index 2 stores 2 and shows page 0. The next
                        // Filter there restores page 2, resets indxfilter to 0 and clears the
                        // filter.
                        grdItems.CurrentPageIndex = indxfilter;
                        indxfilter = 0;
                        string str = string.Empty;
                        MELTEMEX.SupplyTrack.Clases.clsAcceso.code = str;
                        MELTEMEX.SupplyTrack.Clases.clsAcceso.telefono = str;
                        MELTEMEX.SupplyTrack.Clases.clsAcceso.email = str;
                        MELTEMEX.SupplyTrack.Clases.clsAcceso.nombre = str;
                        MELTEMEX.SupplyTrack.Clases.clsAcceso.username = str;
                        str = string.Empty;
                        MELTEMEX.SupplyTrack.Clases.clsAcceso.nombreen = str;
                        MELTEMEX.SupplyTrack.Clases.clsAcceso.usernameen = str;
                        MELTEMEX.SupplyTrack.Clases.clsAcceso.IdiomaNotificacion = str;
                    }

                    grdItems.SelectedIndex = -1;
                    ConsultaGridPrimario();

                    // The undo button appears only when the filtered query returned no rows on
                    // this page.
                    btnUndoFilter.Visible = (grdItems.Items.Count > 0 ? false : true);
                }
            }
            catch (SupplyTrackValidationException err)
            {
                custValNuevo.IsValid = false;
                custValNuevo.ErrorMessage = err.Message;
            }
        }
        #endregion

        #region lstRelEntidadesXUsuario_SelectedIndexChanged
        /// <summary>
        /// Loads the locations that the selected user has in the chosen entity.
        /// </summary>
        protected void lstRelEntidadesXUsuario_SelectedIndexChanged(object sender, EventArgs e)
        {
            //********** VARIABLES ***********************************************
            //********************************************************************

            try
            {
                // Needs a grid selection; the user is the login in the key cell of the selected
                // row.
                ConsultarUbicacionesXEntidad(int.Parse(this.lstRelEntidadesXUsuario.SelectedValue), grdItems.Items[grdItems.SelectedIndex].Cells[COL_mId].Text);
            }
            catch (SupplyTrackValidationException err)
            {
                custValNuevo.IsValid = false;
                custValNuevo.ErrorMessage = err.Message;
            }
        }
        #endregion

        #region btnUndoFilter_Click
        /// <summary>
        /// Blanks every shared filter value, rebinds without a filter and hides the undo button.
        /// </summary>
        protected void btnUndoFilter_Click(object sender, EventArgs e)
        {
            //********** VARIABLES ***********************************************
            //********************************************************************
            try
            {
                string strVacio = string.Empty;
                MELTEMEX.SupplyTrack.Clases.clsAcceso.code = strVacio;
                MELTEMEX.SupplyTrack.Clases.clsAcceso.telefono = strVacio;
                MELTEMEX.SupplyTrack.Clases.clsAcceso.email = strVacio;
                MELTEMEX.SupplyTrack.Clases.clsAcceso.nombre = strVacio;
                MELTEMEX.SupplyTrack.Clases.clsAcceso.username = strVacio;
                strVacio = string.Empty;
                MELTEMEX.SupplyTrack.Clases.clsAcceso.nombreen = strVacio;
                MELTEMEX.SupplyTrack.Clases.clsAcceso.usernameen = strVacio;
                MELTEMEX.SupplyTrack.Clases.clsAcceso.IdiomaNotificacion = strVacio;
                ConsultaGridPrimario();
                btnUndoFilter.Visible = false;
            }
            catch (SupplyTrackValidationException err)
            {
                custValNuevo.IsValid = false;
                custValNuevo.ErrorMessage = err.Message;
            }
        }
        #endregion

        #region btnShowFilter_Click
        /// <summary>
        /// Toggles the filter footer and its button caption; the stored filter values are blanked
        /// without a requery.
        /// </summary>
        protected void btnShowFilter_Click(object sender, EventArgs e)
        {
            //********** VARIABLES ***********************************************
            //********************************************************************
            try
            {
                // ShowFooter decides whether the footer row with the filter inputs is rendered.
                grdItems.ShowFooter = !grdItems.ShowFooter;

                btnShowFilter.Text = LocRM.GetString(grdItems.ShowFooter ? "HideFilter" : "ShowFilter");

                // The current grid keeps its rows; the blank values take effect at the next query.
                string strVacio = string.Empty;
                MELTEMEX.SupplyTrack.Clases.clsAcceso.username = strVacio;
                MELTEMEX.SupplyTrack.Clases.clsAcceso.code = strVacio;
                MELTEMEX.SupplyTrack.Clases.clsAcceso.nombre = strVacio;
                MELTEMEX.SupplyTrack.Clases.clsAcceso.email = strVacio;
                MELTEMEX.SupplyTrack.Clases.clsAcceso.telefono = strVacio;
                MELTEMEX.SupplyTrack.Clases.clsAcceso.usernameen = strVacio;
                MELTEMEX.SupplyTrack.Clases.clsAcceso.nombreen = strVacio;
                MELTEMEX.SupplyTrack.Clases.clsAcceso.IdiomaNotificacion = strVacio;
            }
            catch (SupplyTrackValidationException err)
            {
                custValNuevo.IsValid = false;
                custValNuevo.ErrorMessage = err.Message;
            }
        }
        #endregion

        #region grdItems_ItemCreated
        /// <summary>
        /// Copies the pager cell's ColumnSpan into an explicit colspan attribute so it renders
        /// across the full grid width.
        /// </summary>
        protected void grdItems_ItemCreated(object sender, DataGridItemEventArgs e)
        {
            //********** VARIABLES ***********************************************
            //********************************************************************
            try
            {
                if (e.Item.ItemType == ListItemType.Pager && e.Item.Cells.Count > 0)
                {
                    // Applied only to pager rows that have at least one cell.
                    e.Item.Cells[0].Attributes.Add("colspan", e.Item.Cells[0].ColumnSpan.ToString());
                }
            }
            catch (SupplyTrackValidationException err)
            {
                custValNuevo.IsValid = false;
                custValNuevo.ErrorMessage = err.Message;
            }

        }
        #endregion

        #region btnClearFields_Click
        /// <summary>
        /// With txtNuevo "0", leaves edit mode and restores the list and lists; otherwise blanks
        /// the text inputs of the row in edit mode.
        /// </summary>
        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            //********** VARIABLES ***********************************************
            //********************************************************************
            try
            {
                // "0" is the flag's value outside the short window after an insert, so this is the
                // usual path.
                if (txtNuevo.Value == "0")
                {
                    grdItems.EditItemIndex = -1;
                    grdItems.ShowFooter = false;
                    ConsultaGridPrimario();
                    cheActivo.Enabled = true;
                    lstRelEntidadesXUsuario.Items.Clear();
                    lstUbicaciones.Items.Clear();
                    lstRelUsuarioGrupo.Items.Clear();
                    lstRelObjetos.Items.Clear();
                    chelPermisos.Items.Clear();
                    txtDesplegar.Value = "0";
                    btnShowFilter.Visible = true;
                }
                else
                {
                    // The blank row from btnAplicar is always item 0, which is the row whose
                    // textboxes are cleared.
                    if (grdItems.EditItemIndex > -1)
                    {
                        ((TextBox)grdItems.Items[0].FindControl("txtNombreGrid")).Text = String.Empty;
                        ((TextBox)grdItems.Items[0].FindControl("txtDescripcionGrid")).Text = String.Empty;
                        ((TextBox)grdItems.Items[0].FindControl("txtNombreGridEn")).Text = String.Empty;
                        ((TextBox)grdItems.Items[0].FindControl("txtDescripcionGridEn")).Text = String.Empty;
                        ((TextBox)grdItems.Items[0].FindControl("txtEmailGrid")).Text = String.Empty;
                        ((TextBox)grdItems.Items[0].FindControl("txtDescripcionGrid")).Text = String.Empty;
                        ((TextBox)grdItems.Items[0].FindControl("txtTelefonoGrid")).Text = String.Empty;
                    }
                }

                // Reapplies the employee-number column rule for the current mode after the reset.
                if (rbList.SelectedValue.Equals("Usuarios"))
                {
                    grdItems.Columns[COL_NumeroEmpleado].Visible = true;
                }
                else
                {
                    grdItems.Columns[COL_NumeroEmpleado].Visible = false;
                    RequiredFieldValidator reqEmployeeGrid = new RequiredFieldValidator();
                    reqEmployeeGrid.Enabled = false;
                }
            }
            catch (SupplyTrackValidationException err)
            {
                custValNuevo.IsValid = false;
                custValNuevo.ErrorMessage = err.Message;
            }
        }
        #endregion

        #region OcultarAtributos
        /// <summary>
        /// Hides attribute rows 1 to 10; row 11, the transport row, is left as it is.
        /// </summary>
        private void OcultarAtributos()
        {
            trAtributos1.Visible = false;
            trAtributos2.Visible = false;
            trAtributos3.Visible = false;
            trAtributos4.Visible = false;
            trAtributos5.Visible = false;
            trAtributos6.Visible = false;
            trAtributos7.Visible = false;
            trAtributos8.Visible = false;
            trAtributos9.Visible = false;
            trAtributos10.Visible = false;
        }
        #endregion

        #region FiltrarLista
        /// <summary>
        /// Reduces a list box to the single item matching Valor, keeping that item's own text when
        /// found. Example: Valor "7" leaves only item 7 selected; Valor "-1" empties the list.
        /// </summary>
        private void FiltrarLista(ListBox Lista, string Texto, string Valor)
        {
            ListItem lstItem = Lista.Items.FindByValue(Valor);

            // When the value isn't in the list, the caller's Texto is used for the new item.
            if (lstItem != null) Texto = lstItem.Text;
            Lista.Items.Clear();
            // "-1" leaves the list empty with nothing selected.
            if (Valor != "-1")
            {
                Lista.Items.Add(new ListItem(Texto, Valor));
                Lista.SelectedIndex = 0;
            }
        }
        #endregion

        #region LoadLabels
        /// <summary>
        /// Sets the related-list labels, grid headers and column visibility for the current mode.
        /// </summary>
        private void LoadLabels()
        {
            if (rbList.SelectedValue == "Usuarios")
            {
                lblGruposUsuarios.Text = LocRM.GetString("Perfiles_");
                lblGruposUsuariosTiene.Text = LocRM.GetString("PerfilesUsuario");
                lblAtributosTiene.Text = LocRM.GetString("AtributosUsuario");
                grdItems.Columns[COL_Login].HeaderText = LocRM.GetString("Usuario");
                grdItems.Columns[COL_UserName].HeaderText = LocRM.GetString("Nombre");
                grdItems.Columns[COL_Name].HeaderText = LocRM.GetString("Usuario");
                grdItems.Columns[COL_Description].HeaderText = LocRM.GetString("Nombre");
                grdItems.Columns[COL_Email].Visible = true;
                grdItems.Columns[COL_telefono].Visible = false;
                grdItems.Columns[COL_IdiomaNotificacion].Visible = false;
                grdItems.Columns[COL_IdiomaNotificacion_Display].Visible = true;
                grdItems.Columns[COL_NumeroEmpleado].Visible = true;
                grdItems.Columns[COL_Ligar].Visible = true;
                grdItems.Columns[COL_Select].Visible = true;
                // In the location popup the active filter is hidden; elsewhere it is shown and
                // enabled.
                if (Request.QueryString["IdUbicacion"] == null)
                {
                    cheActivo.Visible = true;
                    cheActivo.Enabled = true;
                }
                else
                    cheActivo.Visible = false;
            }
            else
            {
                lblGruposUsuarios.Text = LocRM.GetString("Usuarios");
                lblGruposUsuariosTiene.Text = LocRM.GetString("UsuariosPerfil");
                lblAtributosTiene.Text = LocRM.GetString("AtributosPerfil");
                grdItems.Columns[COL_Login].HeaderText = LocRM.GetString("Nombre");
                grdItems.Columns[COL_UserName].HeaderText = LocRM.GetString("Descripcion");
                grdItems.Columns[COL_Name].HeaderText = LocRM.GetString("NombreEn");
                grdItems.Columns[COL_Description].HeaderText = LocRM.GetString("DescripcionEn");
                grdItems.Columns[COL_Email].Visible = true;
                grdItems.Columns[COL_telefono].Visible = true;
                grdItems.Columns[COL_IdiomaNotificacion].Visible = false;
                grdItems.Columns[COL_IdiomaNotificacion_Display].Visible = false;
                grdItems.Columns[COL_NumeroEmpleado].Visible = false;
                grdItems.Columns[COL_Ligar].Visible = true;
                grdItems.Columns[COL_Select].Visible = true;
                cheActivo.Visible = false;
            }
        }
        #endregion

        #region ConsultaGridPrimario
        /// <summary>
        /// Chooses the user or profile query from mode, location, entity and company, corrects the
        /// page index, binds the grid and updates the empty-data message and the filter button.
        /// </summary>
        private void ConsultaGridPrimario()
        {
            //********** VARIABLES ***********************************************
            //********************************************************************
            try
            {
                btnVerTodos.Visible = false;
                // The session entity is the default and the IdEntidad query parameter overrides
                // it; int.Parse fails on a non-numeric value.
                int intIdEntidad = int.Parse(Session["IdEntidad"].ToString());

                if (Request.QueryString["IdEntidad"] != null)
                {
                    intIdEntidad = int.Parse(Request.QueryString["IdEntidad"].ToString());
                }

                //***************************************
                DataTable tblUsuariosGrupos = null;

                // Users: the location popup lists that location's users, or the entity's users
                // once txtTodos is "1". Otherwise either the whole company or one entity is
                // listed.
                if (rbList.SelectedValue.Equals("Usuarios"))
                {
                    if (Request.QueryString["IdUbicacion"] != null)
                    {
                        // With txtTodos "1" the query runs only when the Ubicacion parameter is
                        // present; that path also shows btnVerTodos.
                        if (txtTodos.Value != "1")
                        {
                            tblUsuariosGrupos = MELTEMEX.SupplyTrack.Clases.clsAcceso.ConsultaUsuarios(SupplyTrack.Tools.ApplicationSettings.ConnectionString, string.Empty, intIdEntidad, Int32.Parse(Request.QueryString["IdUbicacion"]), this.cheActivo.Checked).Tables[0];
                        }
                        else
                        {
                            if (Request.QueryString["Ubicacion"] != null)
                            {
                                tblUsuariosGrupos = MELTEMEX.SupplyTrack.Clases.clsAcceso.ConsultaUsuarios(SupplyTrack.Tools.ApplicationSettings.ConnectionString, string.Empty, intIdEntidad, Int32.MinValue, this.cheActivo.Checked).Tables[0];
                                btnVerTodos.Visible = true;
                            }
                        }
                    }
                    else
                    {
                        // The company-wide overload is used only for the user's own company
                        // reached without an IdEntidad parameter.
                        if (Session["IdCompania"].ToString() == intIdEntidad.ToString() && Request.QueryString["IdEntidad"] == null)
                            tblUsuariosGrupos = MELTEMEX.SupplyTrack.Clases.clsAcceso.ConsultaUsuarios(SupplyTrack.Tools.ApplicationSettings.ConnectionString, string.Empty, this.cheActivo.Checked).Tables[0];
                        else
                        {
                            // Opening the user's own company through IdEntidad also requires role
                            // 682; without it the request is redirected.
                            if ((Request.QueryString["IdEntidad"] != null) && (Request.QueryString["IdEntidad"].ToString().Trim() == Session["IdCompania"].ToString().Trim()) && !(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("682")))
                                Response.Redirect("noacceso.aspx");

                            tblUsuariosGrupos = MELTEMEX.SupplyTrack.Clases.clsAcceso.ConsultaUsuarios(SupplyTrack.Tools.ApplicationSettings.ConnectionString, string.Empty, intIdEntidad, Int32.MinValue, this.cheActivo.Checked).Tables[0];
                        }
                    }
                }
                else
                {
                    // Profiles are listed for the login's culture with no entity filter.
                    tblUsuariosGrupos = MELTEMEX.SupplyTrack.Clases.clsAcceso.ConsultaGrupos(SupplyTrack.Tools.ApplicationSettings.ConnectionString, Int32.MinValue, SupplyTrackPage.getLoginInfo().Culture).Tables[0];
                }

                //Calcula si la página actual está vacía
                int intTotalRegistros, intPaginas;
                intTotalRegistros = tblUsuariosGrupos.Rows.Count;

                // After a delete or deactivate, an empty trailing page steps back. Example: page
                // size 10, 20 rows left and page index 2 give page index 1, and the flag resets so
                // this happens once.
                if (((intTotalRegistros % grdItems.PageSize) == 0) && (grdItems.CurrentPageIndex > 0) && (ViewState["ChecarPaginacion"].ToString() == "True"))
                {
                    grdItems.CurrentPageIndex = grdItems.CurrentPageIndex - 1;
                    ViewState["ChecarPaginacion"] = "False";
                }

                // Page count rounds up. Example: 25 rows at page size 10 give 3 pages.
                intPaginas = intTotalRegistros / grdItems.PageSize;
                if ((intTotalRegistros % grdItems.PageSize) > 0) intPaginas++;
                // PageCount still reflects the previous binding; if the new data has fewer pages,
                // the grid goes back to the first page.
                if (intPaginas < grdItems.PageCount) grdItems.CurrentPageIndex = 0;

                grdItems.DataSource = tblUsuariosGrupos;
                grdItems.DataBind();

                // Column rules applied after binding: employee number only for users of entity
                // type "C", and profiles also hide the Email column.
                if (rbList.SelectedValue.Equals("Usuarios"))
                {
                    if (TipoEntidad != "C")
                    {
                        grdItems.Columns[COL_NumeroEmpleado].Visible = false;
                    }
                }
                else
                {
                    grdItems.Columns[COL_NumeroEmpleado].Visible = false;
                    grdItems.Columns[COL_Email].Visible = false;
                }

                tblEmptyData.Visible = (grdItems.Items.Count == 0);
                // The filter button is hidden when the query returned no rows at all.
                btnShowFilter.Visible = (tblUsuariosGrupos.Rows.Count == 0 ? false : true);

                if (grdItems.Items.Count > 0)
                {
                    grdItems.Visible = true;
                    lblMensajes.Text = string.Empty;
                }
                else
                {
                    grdItems.Visible = false;
                    lblMensajes.Text = LocRM.GetString("NoHayRegistros");
                }
                //***************************************
            }
            catch (SupplyTrackValidationException err)
            {
                custValNuevo.IsValid = false;
                custValNuevo.ErrorMessage = err.Message;
            }
        }
        #endregion

        #region ConsultaRelUsuarioGrupo
        /// <summary>
        /// Fills the linked list for the selected record: a user's profiles or a profile's users,
        /// sorted by display text. In transport supervisor mode it also loads the user's transport
        /// types.
        /// </summary>
        private void ConsultaRelUsuarioGrupo(string id)
        {
            lstRelUsuarioGrupo.Items.Clear();
            DataView dv;
            var loginInfo = SupplyTrackPage.getLoginInfo();
            var filter = new UserFinder();
            var user_BLL = new UserBLL(loginInfo);
            var user = user_BLL.Select(id);

            if (user == null)
            {
                user = new User();
                if (!string.IsNullOrEmpty(Request.QueryString["IdEntidad"]))
                {
                    user.IdCompany = int.Parse(Request.QueryString["IdEntidad"]);
                }
                else
                {
                    user.IdCompany = SessionInfo.Current.IdCompanySite;
                }
            }

            // The id goes in the login argument for users and, parsed, in the group argument for
            // profiles; the unused key argument gets its empty marker.
            if (rbList.SelectedValue.Equals("Usuarios"))
            {
                dv = MELTEMEX.SupplyTrack.Clases.clsAcceso.ConsultaUsuariosXGrupo(SupplyTrack.Tools.ApplicationSettings.ConnectionString, Int32.MinValue, id, this.cheActivo.Checked, string.Empty, user.IdCompany).Tables[0].DefaultView;

                lstRelUsuarioGrupo.DataTextField = "GroupName";
                lstRelUsuarioGrupo.DataValueField = "IdGroup";
            }
            else
            {
                // Profiles list their members by UserName with Login as the value.
                // btnEliminaUsuariogrupo reads that value as the login when unlinking.
                dv = MELTEMEX.SupplyTrack.Clases.clsAcceso.ConsultaUsuariosXGrupo(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(id), string.Empty, this.cheActivo.Checked, string.Empty, user.IdCompany).Tables[0].DefaultView;
                lstRelUsuarioGrupo.DataTextField = "UserName";
                lstRelUsuarioGrupo.DataValueField = "Login";

            }
            // Sorting the DataView by the display column orders the list alphabetically before
            // binding.
            dv.Sort = lstRelUsuarioGrupo.DataTextField;
            lstRelUsuarioGrupo.DataSource = dv;
            lstRelUsuarioGrupo.DataBind();

            //Cargar tipos de transporte ligados
            if (!string.IsNullOrEmpty(Request.QueryString["SupervisorTransporte"]))
            {
                // Transport types linked to this login are loaded only when the
                // SupervisorTransporte parameter has a value.
                TransportTypeDAL userType_DAL = new TransportTypeDAL();
                ListBox2.DataSource = userType_DAL.SelectTransportTypeByUser(id);
                ListBox2.DataTextField = "Description";
                ListBox2.DataValueField = "IdTransportType";

                ListBox2.DataBind();
            }

        }

        #endregion

        #region ConsultaRelEntidadesXUsuario
        /// <summary>
        /// Lists the entities linked to a user, sorted by RazonSocial; in "Grupos" mode the list is
        /// just cleared.
        /// </summary>
        private void ConsultaRelEntidadesXUsuario(string login)
        {
            lstRelEntidadesXUsuario.Items.Clear();
            if (rbList.SelectedValue.Equals("Usuarios"))
            {
                DataView dv;
                // The session's company id scopes the entities returned for this login.
                dv = MELTEMEX.SupplyTrack.Clases.clsAcceso.ConsultaEntidadesXUsuario(SupplyTrack.Tools.ApplicationSettings.ConnectionString, login, int.Parse(Session["IdCompania"].ToString())).Tables[0].DefaultView;
                lstRelEntidadesXUsuario.DataTextField = "RazonSocial";
                lstRelEntidadesXUsuario.DataValueField = "IdEntidad";
                dv.Sort = lstRelEntidadesXUsuario.DataTextField;
                lstRelEntidadesXUsuario.DataSource = dv;
                lstRelEntidadesXUsuario.DataBind();
            }
        }

        #endregion

        #region ConsultarUbicacionesXEntidad
        /// <summary>
        /// Fills lstUbicaciones with the user's locations in one entity, sorted by name; only in
        /// "Usuarios" mode.
        /// </summary>
        private void ConsultarUbicacionesXEntidad(int idEntidad, string login)
        {
            if (rbList.SelectedValue.Equals("Usuarios"))
            {
                DataView dv;
                // Company, entity and login together select the location rows.
                dv = MELTEMEX.SupplyTrack.Clases.clsUbicacion.ConsultarUbicacionesXUsuarioXEntidad(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(Session["IdCompania"].ToString()), idEntidad, login).Tables[0].DefaultView;
                lstUbicaciones.DataTextField = "Ubicacion";
                lstUbicaciones.DataValueField = "IdUbicacion";
                dv.Sort = lstUbicaciones.DataTextField;
                lstUbicaciones.DataSource = dv;
                lstUbicaciones.DataBind();
            }
        }

        #endregion

        #region OcultarAtributosEntidades
        /// <summary>
        /// Shows attribute rows 6 to 10, which include the entity and location lists, only in
        /// "Usuarios" mode.
        /// </summary>
        private void OcultarAtributosEntidades()
        {
            if (rbList.SelectedValue.Equals("Usuarios"))
            {
                trAtributos6.Visible = true;
                trAtributos7.Visible = true;
                trAtributos8.Visible = true;
                trAtributos9.Visible = true;
                trAtributos10.Visible = true;

                //Ocultar las columnas de NumeroEmpleado y código para Usuarios
                grdItems.Columns[COL_NumeroEmpleado].Visible = false;
                // Users never show Code; profiles show it, and their employee-number column is
                // handled elsewhere.
                grdItems.Columns[COL_Code].Visible = false;
            }
            else
            {
                trAtributos6.Visible = false;
                trAtributos7.Visible = false;
                trAtributos8.Visible = false;
                trAtributos9.Visible = false;
                trAtributos10.Visible = false;

                grdItems.Columns[COL_Code].Visible = true;
            }
        }
        #endregion

        #region ConsultaRelObjetos
        /// <summary>
        /// Fills the list of objects linked to the selected user or profile, with mode "C", sorted
        /// by description.
        /// </summary>
        private void ConsultaRelObjetos(string id)
        {
            lstRelObjetos.Items.Clear();
            DataView dv;
            // The user query takes the login string; the profile query takes the parsed group id.
            if (rbList.SelectedValue.Equals("Usuarios"))
            {
                dv = MELTEMEX.SupplyTrack.Clases.clsAcceso.ConsultaObjetosXUsuario(SupplyTrack.Tools.ApplicationSettings.ConnectionString, Int32.MinValue, id, "C", Session["culture"].ToString()).Tables[0].DefaultView;
            }
            else
                dv = MELTEMEX.SupplyTrack.Clases.clsAcceso.ConsultaObjetosXGrupo(SupplyTrack.Tools.ApplicationSettings.ConnectionString, Int32.MinValue, int.Parse(id), "C", Session["culture"].ToString()).Tables[0].DefaultView;

            lstRelObjetos.DataTextField = "ObjectDescription";
            lstRelObjetos.DataValueField = "IdObject";
            dv.Sort = lstRelObjetos.DataTextField;
            lstRelObjetos.DataSource = dv;
            lstRelObjetos.DataBind();
        }
        #endregion

        #region ConsultaUsuarioGrupo
        /// <summary>
        /// Fills the list of items available to link: all profiles in "Usuarios" mode, or all users
        /// queried with true as the active argument in "Grupos" mode.
        /// </summary>
        private void ConsultaUsuarioGrupo()
        {
            lstUsuarioGrupo.Items.Clear();
            DataView dv;
            if (rbList.SelectedValue.Equals("Usuarios"))
            {
                dv = MELTEMEX.SupplyTrack.Clases.clsAcceso.ConsultaGrupos(SupplyTrack.Tools.ApplicationSettings.ConnectionString, Int32.MinValue, SupplyTrackPage.getLoginInfo().Culture).Tables[0].DefaultView;
            } 
            else
                dv = MELTEMEX.SupplyTrack.Clases.clsAcceso.ConsultaUsuarios(SupplyTrack.Tools.ApplicationSettings.ConnectionString, String.Empty, true).Tables[0].DefaultView;

            // Both sources must expose Name, Nombre and mId columns. es-MX shows Nombre and every
            // other culture shows Name.
            lstUsuarioGrupo.DataTextField = "Name";
            // Only the exact culture string "es-MX" switches to Nombre.
            if (Session["culture"].ToString() == "es-MX") lstUsuarioGrupo.DataTextField = "Nombre";
            lstUsuarioGrupo.DataValueField = "mId";
            dv.Sort = lstUsuarioGrupo.DataTextField;
            lstUsuarioGrupo.DataSource = dv;
            lstUsuarioGrupo.DataBind();
        }
        #endregion

        #region ConsultaObjetos
        /// <summary>
        /// Fills the parent-object dropdown once and refilters the child list on each call, using
        /// an object DataSet cached in ViewState so that only the first call queries the database.
        /// </summary>
        private void ConsultaObjetos()
        {
            DataSet dsObjetos;
            DataView dv;
            // The DataSet travels in the page's ViewState, so a new visit to the page queries the
            // objects again.
            if (this.ViewState["objetos"] == null)
            {
                dsObjetos = MELTEMEX.SupplyTrack.Clases.clsAcceso.ConsultaObjetos(SupplyTrack.Tools.ApplicationSettings.ConnectionString, Int32.MinValue, Session["culture"].ToString());
                dv = dsObjetos.Tables[0].DefaultView;
                this.ViewState["objetos"] = dsObjetos;
            }
            else
            {
                dsObjetos = (DataSet)this.ViewState["objetos"];
                dv = dsObjetos.Tables[0].DefaultView;
            }

            // Sort and filters act on the cached table's DefaultView, so a filter stays on that
            // view until the next assignment.
            dv.Sort = "ObjectDescription";
            // An empty dropdown means first use: it is bound to the Type 'P' rows, and the child
            // list is filtered by the first parent selected.
            if (dropObjetos.Items.Count.Equals(0))
            {
                dv.RowFilter = " Type = 'P' ";
                dropObjetos.DataSource = dv;
                dropObjetos.DataTextField = "ObjectDescription";
                dropObjetos.DataValueField = "IdObject";
                dropObjetos.DataBind();
                // Children are the rows whose IdObjectP equals the selected parent. Example:
                // parent 4 lists rows with IdObjectP 4.
                dv.RowFilter = " IdObjectP = " + dropObjetos.SelectedValue;
                lstObjetos.Items.Clear();
                lstObjetos.DataSource = dv;
                lstObjetos.DataTextField = "ObjectDescription";
                lstObjetos.DataValueField = "IdObject";
                lstObjetos.DataBind();
            }
            else
            {
                // Later calls keep the dropdown as it is and only refilter the children for the
                // current parent.
                dv.RowFilter = " IdObjectP = " + dropObjetos.SelectedValue;
                lstObjetos.Items.Clear();
                lstObjetos.DataSource = dv;
                lstObjetos.DataTextField = "ObjectDescription";
                lstObjetos.DataValueField = "IdObject";
                lstObjetos.DataBind();
            }
            // A parent with no children is offered as its own single choice, so it can still be
            // linked.
            if (lstObjetos.Items.Count.Equals(0))
            {
                lstObjetos.Items.Add(new ListItem(dropObjetos.SelectedItem.Text, dropObjetos.SelectedValue));
            }

        }
        #endregion

        #region ocultarObjetos
        private void ocultarObjetos()
        {
        }
        #endregion

        #region SeleccionarItem
        /// <summary>
        /// Loads every related list for the grid's selected row and enables the link buttons
        /// according to role 1789. A key cell of "&amp;nbsp;", an unsaved row, skips loading.
        /// </summary>
        private void SeleccionarItem()
        {
            string id = grdItems.Items[grdItems.SelectedIndex].Cells[COL_mId].Text;
            chelPermisos.Items.Clear();
            // Only "&nbsp;" is skipped here; an empty key string would still go through the
            // queries.
            if (!id.Equals("&nbsp;"))
            {
                ConsultaRelUsuarioGrupo(id);
                ConsultaRelObjetos(id);
                txtDesplegar.Value = "1";
                ConsultaRelEntidadesXUsuario(id);
                lstUbicaciones.Items.Clear();
                ConsultaUbicaciones();

                // Holders of role 1789 get the add and remove buttons for profiles and objects;
                // everyone else has them disabled.
                SecurityBLL bll = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                if (bll.IsInRole("1789"))
                {
                    btnAgregaUsuarioGrupo.Enabled = true;
                    btnEliminaUsuariogrupo.Enabled = true;
                    btnEliminaObjeto.Enabled = true;
                    btnAgregaObjeto.Enabled = true;
                    for (int i = 0; i < chelPermisos.Items.Count; i++)
                    {
                        chelPermisos.Items[i].Enabled = true;
                    }
                }
                else
                {
                    btnAgregaUsuarioGrupo.Enabled = false;
                    btnEliminaUsuariogrupo.Enabled = false;
                    btnEliminaObjeto.Enabled = false;
                    btnAgregaObjeto.Enabled = false;
                    for (int i = 0; i < chelPermisos.Items.Count; i++)
                    {
                        chelPermisos.Items[i].Enabled = false;
                    }
                }
            }
        }

        #endregion

        #region SeleccionarItem(id)
        /// <summary>
        /// Same loading as the parameterless overload but for an explicit id, without reading the
        /// grid cell or changing button states. ConsultarItemInsertado uses it right after an
        /// insert.
        /// </summary>
        private void SeleccionarItem(string Id)
        {
            chelPermisos.Items.Clear();
            if (!Id.Equals("&nbsp;"))
            {
                ConsultaRelUsuarioGrupo(Id);
                ConsultaRelObjetos(Id);
                txtDesplegar.Value = "1";
                ConsultaRelEntidadesXUsuario(Id);
                lstUbicaciones.Items.Clear();
                ConsultaUbicaciones();
            }
        }
        #endregion

        #region ConsultaUbicaciones
        /// <summary>
        /// Picks the first linked entity and loads its locations for the selected user; with no
        /// entities, nothing is loaded.
        /// </summary>
        private void ConsultaUbicaciones()
        {
            if (this.lstRelEntidadesXUsuario.Items.Count > 0)
            {
                this.lstRelEntidadesXUsuario.SelectedIndex = 0;
                ConsultarUbicacionesXEntidad(int.Parse(this.lstRelEntidadesXUsuario.SelectedValue), grdItems.Items[grdItems.SelectedIndex].Cells[COL_mId].Text);
            }
        }
        #endregion

        #region Cancelar
        /// <summary>
        /// Leaves edit mode, clears related lists and flags, restores column rules and reapplies
        /// Security().
        /// </summary>
        private void Cancelar()
        {
            lblUserError.Text = string.Empty;
            grdItems.EditItemIndex = -1;
            // Right after an insert the grid already shows the new record, so the requery is
            // skipped once and the flag returns to "0".
            if (txtNuevo.Value != "1")
            {
                ConsultaGridPrimario();
            }
            txtNuevo.Value = "0";
            cheActivo.Enabled = true;
            lstUbicaciones.Items.Clear();
            lstRelEntidadesXUsuario.Items.Clear();
            lstRelUsuarioGrupo.Items.Clear();
            lstRelObjetos.Items.Clear();
            chelPermisos.Items.Clear();
            txtDesplegar.Value = "0";
            btnShowFilter.Visible = true;

            // For entity type "C" the employee column returns and the profile picker column that
            // btnAplicar showed is hidden.
            if (rbList.SelectedValue.Equals("Usuarios"))
            {
                if (TipoEntidad != "C")
                {
                    grdItems.Columns[COL_NumeroEmpleado].Visible = false;
                }
                else
                {
                    grdItems.Columns[COL_NumeroEmpleado].Visible = true;
                    grdItems.Columns[COL_Profiles].Visible = false;
                }
            }
            else
            {
                grdItems.Columns[COL_NumeroEmpleado].Visible = false;
            }
            // Security only hides controls, so it runs last to override the visibility set above.
            Security();
        }
        #endregion

        #region ConsultarItemInsertado
        /// <summary>
        /// Binds the grid to the single record just created, selects it and loads its related
        /// lists, so profile and entity links can follow for that record.
        /// </summary>
        private void ConsultarItemInsertado(string ID)
        {
            try
            {
                grdItems.EditItemIndex = -1;

                if (rbList.SelectedValue.Equals("Usuarios"))
                {
                    // The trimmed login selects one user; true is passed as the active argument.
                    grdItems.DataSource = MELTEMEX.SupplyTrack.Clases.clsAcceso.ConsultaUsuarios(SupplyTrack.Tools.ApplicationSettings.ConnectionString, ID.Trim(), true);
                }
                else
                {
                    grdItems.DataSource = MELTEMEX.SupplyTrack.Clases.clsAcceso.ConsultaGrupos(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(ID.Trim()), SupplyTrackPage.getLoginInfo().Culture);
                }

                grdItems.DataBind();
                tblEmptyData.Visible = (grdItems.Items.Count == 0);

                txtDesplegar.Value = "1";
                // Row 0 is the new record. Later calls such as AgregaUsuarioGrupo require a
                // selection other than -1.
                grdItems.SelectedIndex = 0;
                SeleccionarItem(ID);
                btnVerTodos.Visible = true;
                lblMensajes.Text = string.Empty;
            }
            catch (SupplyTrackValidationException err)
            {
                custValNuevo.IsValid = false;
                custValNuevo.ErrorMessage = err.Message;
                VerificarSesion();
            }
        }
        #endregion

        #region Eliminar
        //*******************************************
        private void Eliminar(int Indice)
        {
            try
            {
                // Indice is the item position posted by the confirm script. Profiles with
                // NoBorrable "True" only trigger an alert and are kept.
                if (grdItems.Items[Indice].Cells[COL_NoBorrable].Text.Trim() == "True")
                {
                    ClientScript.RegisterStartupScript(this.GetType(), "me", "<script>javascript:alert('" + LocRM.GetString("NoEliminarPerfilSistema") + "');</script>");
                    return;
                }

                // The group id comes from the key cell of that same page position, parsed as an
                // int.
                MELTEMEX.SupplyTrack.Clases.clsAcceso.EliminarGrupos(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(grdItems.Items[Indice].Cells[COL_mId].Text.Trim()));
                // Lets ConsultaGridPrimario, run from Cancelar, step back a page if the deleted
                // profile was the last on its page.
                ViewState["ChecarPaginacion"] = "True";
                Cancelar();
            }
            catch (SupplyTrackValidationException err)
            {
                custValNuevo.IsValid = false;
                custValNuevo.ErrorMessage = err.Message;
                VerificarSesion();
            }
        }
        //*******************************************
        #endregion

        #region YaExisteEnLista
        private bool YaExisteEnLista(ListBox lstOrigen, ListBox lstDestino)
        {
            // Compares values, not texts. With nothing selected in the source, SelectedValue is
            // empty and matches only an item whose value is empty.
            for (int I = 0; I < lstDestino.Items.Count; I++)
            {
                if (lstDestino.Items[I].Value == lstOrigen.SelectedValue)
                    return true;
            }
            return false;
        }
        #endregion

        #region AgregaUsuarioGrupo
        //*******************************************
        private void AgregaUsuarioGrupo()
        {
            // Links the selected grid record to the item chosen in lstUsuarioGrupo: login plus
            // group in "Usuarios" mode, the reverse in "Grupos" mode. Duplicates already in the
            // linked list are skipped.
            string strLogin;
            int intIdGroup;

            if (grdItems.SelectedIndex.Equals(-1))
            {
                custValAgregaUsuarioGrupo.IsValid = false;
                if (rbList.SelectedIndex == 0)
                {
                    custValAgregaUsuarioGrupo.ToolTip = LocRM.GetString("SeleccionaUsuario");
                    custValAgregaUsuarioGrupo.ErrorMessage = string.Empty;
                }
                else
                {
                    custValAgregaUsuarioGrupo.ToolTip = LocRM.GetString("SeleccionaPerfil");
                    custValAgregaUsuarioGrupo.ErrorMessage = string.Empty;
                }
            }
            else
            {
                // With no item chosen in lstUsuarioGrupo nothing is inserted and no message is
                // shown.
                if (!lstUsuarioGrupo.SelectedIndex.Equals(-1))
                {
                    if (!YaExisteEnLista(lstUsuarioGrupo, lstRelUsuarioGrupo))
                    {
                        try
                        {
                            // The list item is added before the insert call; if the insert throws,
                            // it remains shown and the error goes to custValAgregaUsuarioGrupo.
                            lstRelUsuarioGrupo.Items.Add(new ListItem(lstUsuarioGrupo.SelectedItem.Text, lstUsuarioGrupo.SelectedValue));
                            // The mode decides which side comes from the grid row and which from
                            // the list value, matching the arguments of InsertaUsuariosXGrupos.
                            if (rbList.SelectedValue.Equals("Usuarios"))
                            {
                                strLogin = grdItems.Items[grdItems.SelectedIndex].Cells[COL_mId].Text;
                                intIdGroup = int.Parse(lstUsuarioGrupo.SelectedValue);
                            }
                            else
                            {
                                strLogin = lstUsuarioGrupo.SelectedValue;
                                intIdGroup = int.Parse(grdItems.Items[grdItems.SelectedIndex].Cells[COL_mId].Text);
                            }

                            MELTEMEX.SupplyTrack.Clases.clsAcceso.InsertaUsuariosXGrupos(SupplyTrack.Tools.ApplicationSettings.ConnectionString, strLogin, intIdGroup);
                        }
                        catch (Exception ex)
                        {
                            custValAgregaUsuarioGrupo.IsValid = false;
                            custValAgregaUsuarioGrupo.ErrorMessage = ex.Message;
                            VerificarSesion();
                        }
                    }
                }
            }
            lstRelUsuarioGrupo.SelectedIndex = -1;
            lstUsuarioGrupo.SelectedIndex = -1;
        }
        //*******************************************
        #endregion

        #region AgregaUsuarioGrupo
        private void AgregaUsuarioGrupo(string Login)
        {
            //********** VARIABLES ***********************************************
            int intIdGroup;
            //********************************************************************
            if (grdItems.SelectedIndex.Equals(-1))
            {
                custValAgregaUsuarioGrupo.IsValid = false;
                if (rbList.SelectedIndex == 0)
                {
                    custValAgregaUsuarioGrupo.ToolTip = LocRM.GetString("SeleccionaUsuario");
                    custValAgregaUsuarioGrupo.ErrorMessage = string.Empty;
                }
                else
                {
                    custValAgregaUsuarioGrupo.ToolTip = LocRM.GetString("SeleccionaPerfil");
                    custValAgregaUsuarioGrupo.ErrorMessage = string.Empty;
                }
            }
            else
            {
                // The login comes from the Login argument instead of the grid. Used right after an
                // insert, when the selected grid row is the new user.
                if (!lstUsuarioGrupo.SelectedIndex.Equals(-1))
                {
                    if (!YaExisteEnLista(lstUsuarioGrupo, lstRelUsuarioGrupo))
                    {
                        try
                        {
                            lstRelUsuarioGrupo.Items.Add(new ListItem(lstUsuarioGrupo.SelectedItem.Text, lstUsuarioGrupo.SelectedValue));
                            if (rbList.SelectedValue.Equals("Usuarios"))
                            {
                                intIdGroup = int.Parse(lstUsuarioGrupo.SelectedValue);
                            }
                            else
                            {
                                // In "Grupos" mode the group id is read from Cells[1], the
                                // COL_Login position.
                                intIdGroup = int.Parse(grdItems.Items[grdItems.SelectedIndex].Cells[1].Text);
                            }

                            // The same insert as the parameterless overload, with the caller's
                            // login.
                            MELTEMEX.SupplyTrack.Clases.clsAcceso.InsertaUsuariosXGrupos(SupplyTrack.Tools.ApplicationSettings.ConnectionString, Login, intIdGroup);
                        }
                        catch (Exception ex)
                        {
                            custValAgregaUsuarioGrupo.IsValid = false;
                            custValAgregaUsuarioGrupo.ErrorMessage = ex.Message;
                            VerificarSesion();
                        }
                    }
                }
            }
            lstRelUsuarioGrupo.SelectedIndex = -1;
            lstUsuarioGrupo.SelectedIndex = -1;
        }
        #endregion

        #region ConsultaTodosEntidad
        /// <summary>
        /// Lists all users of the entity regardless of location and shows the Active column.
        /// txtTodos becomes "1" only when rows were found; otherwise the grid keeps its previous
        /// rows.
        /// </summary>
        private void ConsultaTodosEntidad()
        {
            try
            {
                //***************************************
                grdItems.Columns[COL_Active].Visible = true;
                int intIdEntidad = int.Parse(Session["IdEntidad"].ToString());
                if (Request.QueryString["IdEntidad"] != null) intIdEntidad = int.Parse(Request.QueryString["IdEntidad"].ToString());
                // Int32.MinValue in the location argument means no location filter, the same
                // marker ConsultaGridPrimario uses.
                DataTable tblUsuariosGrupos = MELTEMEX.SupplyTrack.Clases.clsAcceso.ConsultaUsuarios(SupplyTrack.Tools.ApplicationSettings.ConnectionString, string.Empty, intIdEntidad, Int32.MinValue, this.cheActivo.Checked).Tables[0];

                // With no rows, the grid, title and txtTodos are left unchanged, but btnVerTodos
                // still appears below.
                if (tblUsuariosGrupos.Rows.Count > 0)
                {
                    grdItems.DataSource = tblUsuariosGrupos;
                    grdItems.DataBind();
                    tblEmptyData.Visible = (grdItems.Items.Count == 0);
                    btnShowFilter.Visible = grdItems.Visible = true;
                    lblMensajes.Text = string.Empty;

                    lblTitulo.Text = lblTitulo.Text = LocRM.GetString("UsuariosEntidad");
                    // Marks the entity-wide view so ConsultaGridPrimario's location branch and
                    // UpdateCommand act on it.
                    txtTodos.Value = "1";
                }

                btnVerTodos.Visible = true;
                grdItems.SelectedIndex = -1;
                grdItems.EditItemIndex = -1;
                lblMensajes.Text = string.Empty;
                //***************************************
            }
            catch (SupplyTrackValidationException err)
            {
                custValEliminaObjeto.IsValid = false;
                custValEliminaObjeto.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + err.Message;
                VerificarSesion();
            }
        }
        #endregion

        #region ConsultaTodos
        /// <summary>
        /// Returns to the standard list: clears the entity-wide flag first so ConsultaGridPrimario
        /// uses the location or entity query, then hides the Active column.
        /// </summary>
        private void ConsultaTodos()
        {
            //********** VARIABLES ***********************************************
            //********************************************************************

            grdItems.EditItemIndex = -1;
            grdItems.SelectedIndex = -1;
            // Must be reset before ConsultaGridPrimario, which reads it to choose the location
            // query.
            txtTodos.Value = "0";
            ConsultaGridPrimario();
            lstRelUsuarioGrupo.Items.Clear();
            lstRelObjetos.Items.Clear();
            grdItems.Columns[COL_Active].Visible = false;

            lblMensajes.Text = string.Empty;

            if (Request.QueryString["IdUbicacion"] != null)
                lblTitulo.Text = LocRM.GetString("AdministradoresUbicacion") + ": " + Request.QueryString["Ubicacion"].ToString();
        }
        #endregion

        #region VerificarSesion
        /// <summary>
        /// Treats a missing Session["IdCompania"] as an expired session and redirects to the login
        /// page with Evento=SesionExpirada.
        /// </summary>
        private void VerificarSesion()
        {
            //********** VARIABLES ***********************************************
            //********************************************************************
            if (Session["IdCompania"] == null) Response.Redirect("../Login.aspx?Evento=SesionExpirada");
        }
        #endregion

        #region ConsultarPermisosHijos
        /// <summary>
        /// Loads the children of the object selected in lstRelObjetos and checks all of them.
        /// Requires a selection, since SelectedValue is parsed as an int.
        /// </summary>
        private void ConsultarPermisosHijos()
        {
            chelPermisos.Items.Clear();
            // Children are returned in the session culture's descriptions.
            DataTable dtConsultarObjetosXPadre = MELTEMEX.SupplyTrack.Clases.clsAcceso.ConsultarObjetosXPadre(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(lstRelObjetos.SelectedValue), Session["culture"].ToString()).Tables[0];
            chelPermisos.DataSource = dtConsultarObjetosXPadre;
            chelPermisos.DataTextField = "ObjectDescription";
            chelPermisos.DataValueField = "IdObject";
            chelPermisos.DataBind();
            // Every child starts checked, so a following InsertarEliminarPermisos(false) grants
            // them all.
            for (int I = 0; I < chelPermisos.Items.Count; I++)
            {
                chelPermisos.Items[I].Selected = true;
            }
        }
        #endregion

        #region InsertarEliminarPermisos
        /// <summary>
        /// Makes the database match the checkboxes for the selected grid record. Example: forced
        /// false with 10 checked and 11 unchecked inserts 10 and deletes 11; forced true deletes
        /// both.
        /// </summary>
        private void InsertarEliminarPermisos(bool ForzarEliminacion)
        {
            //********** VARIABLES ***********************************************
            //********************************************************************

            for (int I = 0; I < chelPermisos.Items.Count; I++)
            {
                // Insert errors for a checked child are ignored, such as a link that already
                // exists; delete errors are not caught here.
                if (chelPermisos.Items[I].Selected && !ForzarEliminacion)
                {
                    try
                    {
                        if (rbList.SelectedValue.Equals("Usuarios"))
                            MELTEMEX.SupplyTrack.Clases.clsAcceso.InsertaUsuariosXObjetos(SupplyTrack.Tools.ApplicationSettings.ConnectionString, grdItems.Items[grdItems.SelectedIndex].Cells[COL_mId].Text, int.Parse(chelPermisos.Items[I].Value));
                        else
                            MELTEMEX.SupplyTrack.Clases.clsAcceso.InsertaObjetosXGrupos(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(chelPermisos.Items[I].Value), int.Parse(grdItems.Items[grdItems.SelectedIndex].Cells[COL_mId].Text));

                    }
                    catch { }
                }
                else
                {
                    // Runs for unchecked children, and for every child when removal is forced.
                    if (rbList.SelectedValue.Equals("Usuarios"))
                        MELTEMEX.SupplyTrack.Clases.clsAcceso.EliminaUsuariosXObjetos(SupplyTrack.Tools.ApplicationSettings.ConnectionString, grdItems.Items[grdItems.SelectedIndex].Cells[COL_mId].Text, int.Parse(chelPermisos.Items[I].Value));
                    else
                        MELTEMEX.SupplyTrack.Clases.clsAcceso.EliminaObjetosXGrupos(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(chelPermisos.Items[I].Value), int.Parse(grdItems.Items[grdItems.SelectedIndex].Cells[COL_mId].Text));

                }
            }

        }
        #endregion

        #region getSettingsObject
        /// <summary>
        /// Returns the first Settings row for the login's company, or null when none exists.
        /// </summary>
        private Settings getSettingsObject()
        {
            // The BLL is built with a new, empty LoginInfo; only the finder carries the company
            // id.
            SettingsBLL bll = new SettingsBLL(new LoginInfo());
            Settings Finder = new Settings();
            IList<Settings> Coll = new List<Settings>();
            Finder.IdCompany = getLoginInfo().IdCompany;

            Coll = bll.Select(Finder);

            // Several matching rows still yield only the first.
            return (Coll.Count > 0) ? Coll[0] : null;
        }

        #endregion

        #region dtIdiomas
        /// <summary>
        /// Builds the language options. With band true, an "all" row with an empty key comes first;
        /// then "es" and "en" with localized names. Example: band false gives two rows.
        /// </summary>
        public DataTable dtIdiomas(bool band)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("Clave", typeof(string)));
            dt.Columns.Add(new DataColumn("Descripcion", typeof(string)));

            DataRow dr = dt.NewRow();

            // Reuses the already-created row for "es" after adding the "all" row, so each row is a
            // fresh NewRow.
            if (band)
            {
                dr["Clave"] = string.Empty;
                dr["Descripcion"] = Resources.SupplyTrack.AllItemsCmb;
                dt.Rows.Add(dr);
                dr = dt.NewRow();
            }

            dr["Clave"] = "es";
            dr["Descripcion"] = LocRM.GetString("Español");
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Clave"] = "en";
            dr["Descripcion"] = LocRM.GetString("Ingles");
            dt.Rows.Add(dr);

            return dt;
        }
        #endregion

        #region dtProfiles
        /// <summary>
        /// Returns the opposite list for the current mode: all profiles in "Usuarios" mode, all
        /// users queried with true as the active argument in "Grupos" mode.
        /// </summary>
        public DataSet dtProfiles()
        {
            DataSet ds;
            if (rbList.SelectedValue.Equals("Usuarios"))
            {
                ds = MELTEMEX.SupplyTrack.Clases.clsAcceso.ConsultaGrupos(SupplyTrack.Tools.ApplicationSettings.ConnectionString, Int32.MinValue, SupplyTrackPage.getLoginInfo().Culture);

            }
            else
                ds = MELTEMEX.SupplyTrack.Clases.clsAcceso.ConsultaUsuarios(SupplyTrack.Tools.ApplicationSettings.ConnectionString, String.Empty, true);

            return ds;
        }
        #endregion

        #region DescripcionIdioma
        /// <summary>
        /// Turns a language key into its localized name; "es" and "en" are known and anything else
        /// returns an empty string.
        /// </summary>
        public string DescripcionIdioma(object idioma)
        {
            string lang = (string)idioma;

            // A null key matches no case and returns an empty string; a non-string object fails at
            // the cast above.
            switch (lang)
            {
                case "es":
                    return LocRM.GetString("Español");
                case "en":
                    return LocRM.GetString("Ingles");
            }
            return string.Empty;
        }
        #endregion

        /// <summary>
        /// Grid event handlers must be attached during init, before ViewState and postback events
        /// are processed.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // The handlers are attached before base.OnInit raises the Init event.
            base.OnInit(e);
        }

        /// <summary>
        /// Only the grid's events are attached in code; the other handlers in this class are
        /// referenced from nowhere else in this file.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdItems.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(grdItems_ItemCommand);
            this.grdItems.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(grdItems_PageIndexChanged);
            this.grdItems.CancelCommand += new DataGridCommandEventHandler(grdItems_CancelCommand);
            this.grdItems.EditCommand += new DataGridCommandEventHandler(grdItems_EditCommand);
            this.grdItems.UpdateCommand += new DataGridCommandEventHandler(grdItems_UpdateCommand);
            this.grdItems.DeleteCommand += new DataGridCommandEventHandler(grdItems_DeleteCommand);
            this.grdItems.ItemDataBound += new DataGridItemEventHandler(grdItems_ItemDataBound);
            this.grdItems.ItemCreated += new DataGridItemEventHandler(grdItems_ItemCreated);
        }
        #region AgregaUsuarioTipoDeTransporte
        /// <summary>
        /// Delegates to AgregaUsuarioTransporte; validation exceptions show through custValNuevo.
        /// </summary>
        protected void btnAgregaUsuarioTransporte_Click(object sender, EventArgs e)
        {
            //********** VARIABLES ***********************************************
            //********************************************************************

            try
            {
                AgregaUsuarioTransporte();
            }
            catch (SupplyTrackValidationException err)
            {
                custValNuevo.IsValid = false;
                custValNuevo.ErrorMessage = err.Message;
            }
        }
        #endregion

        #region EliminaUsuarioTipoDeTransporte
        /// <summary>
        /// Logically deletes the selected transport type link for the selected user and removes it
        /// from ListBox2; errors appear on CustomValidator1.
        /// </summary>
        protected void btnEliminaUsuarioTransporte_Click(object sender, EventArgs e)
        {
            //********** VARIABLES ***********************************************
            UserXTransportType userType;
            UserXTransportTypeBLL userTypeBLL;
            //********************************************************************

            try
            {

                // Nothing happens unless a transport type is selected in ListBox2.
                if (!ListBox2.SelectedIndex.Equals(-1))
                {
                    try
                    {
                        userType = new UserXTransportType();
                        userType.Login = grdItems.Items[grdItems.SelectedIndex].Cells[COL_mId].Text;
                        userType.IdTransportType = Int32.Parse(ListBox2.SelectedValue);
                        userTypeBLL = new UserXTransportTypeBLL(SupplyTrackPage.getLoginInfo());
                        // LogicalDelete is given only the login and the transport type id.
                        userTypeBLL.LogicalDelete(userType);
                        ListBox2.Items.RemoveAt(ListBox2.SelectedIndex);
                    }
                    catch (Exception ex)
                    {
                        CustomValidator1.IsValid = false;
                        CustomValidator1.ErrorMessage = ex.Message;
                        VerificarSesion();
                    }
                    ListBox2.SelectedIndex = -1;
                    ListBox2.SelectedIndex = -1;

                }

            }
            catch (SupplyTrackValidationException err)
            {
                custValNuevo.IsValid = false;
                custValNuevo.ErrorMessage = err.Message;
            }
        }
        #endregion

        #region AgregaUsuarioTransporte
        //*******************************************
        private void AgregaUsuarioTransporte()
        {
            // Links the transport type chosen in lstTypeTransport to the selected user. It checks
            // both the database and ListBox2 for an existing link before inserting.
            UserXTransportTypeBLL userXTransportTypeBLL;
            UserXTransportTypeFinder userXTransportTypeFinder;
            IList<UserXTransportType> userXTransportTypeIList;
            UserXTransportType userXTransportType;

            // With no grid row selected, only the validator is marked invalid.
            if (grdItems.SelectedIndex.Equals(-1))
            {
                CustomValidator1.IsValid = false;
            }
            else
            {
                if (!grdItems.SelectedIndex.Equals(-1))
                {
                    try
                    {
                            userXTransportTypeBLL = new UserXTransportTypeBLL(SupplyTrackPage.getLoginInfo());
                            userXTransportTypeFinder = new UserXTransportTypeFinder();
                            userXTransportTypeFinder.Login = grdItems.Items[grdItems.SelectedIndex].Cells[COL_mId].Text;
                            // Parsing an empty SelectedValue throws a FormatException; the generic
                            // catch shows it on CustomValidator1.
                            userXTransportTypeFinder.IdTransportType = Int32.Parse(lstTypeTransport.SelectedValue);
                            userXTransportTypeIList =userXTransportTypeBLL.Select(userXTransportTypeFinder);

                            // Both checks must pass. Example: a link present in the database but
                            // missing from the list is still not inserted again.
                            if ((userXTransportTypeIList.Count == 0) && !(YaExisteEnLista(lstTypeTransport, ListBox2)))
                            {
                                userXTransportType = new UserXTransportType();
                                userXTransportType.Login = userXTransportTypeFinder.Login;
                                userXTransportType.IdTransportType = userXTransportTypeFinder.IdTransportType;
                                userXTransportTypeBLL.Insert(userXTransportType);

                                ListBox2.Items.Add(new ListItem(lstTypeTransport.SelectedItem.Text, lstTypeTransport.SelectedValue));
                            }
                    }
                    catch (Exception ex)
                    {
                        CustomValidator1.IsValid = false;
                        CustomValidator1.ErrorMessage = ex.Message;
                        VerificarSesion();
                    }
                    lstTypeTransport.SelectedIndex = -1;
                    lstTypeTransport.SelectedIndex = -1;
                }
            }
        }
        //*******************************************
        #endregion

        #region Security
        private void Security()
        {
            // Hides columns and buttons the login lacks roles for. It never shows anything, so
            // callers reset visibility before calling it.
            if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1260")))
            {
                grdItems.Columns[COL_Login].Visible = false;
            }

            if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1524")))
            {
                grdItems.Columns[COL_Edit].Visible = false;
            }

            if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1525")))
            {
                btnAplicar.Visible = false;
                btnClearFields.Visible = false;
            }

            if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1526")))
            {
                grdItems.Columns[COL_Desactivar].Visible = false;
            }

            // In "Grupos" mode the deactivate column also requires role 1527, on top of role 1526.
            if (rbList.SelectedValue == "Grupos")
            {
                if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1527")))
                {
                    grdItems.Columns[COL_Desactivar].Visible = false;
                }
            }
        }
        #endregion
    }
}
