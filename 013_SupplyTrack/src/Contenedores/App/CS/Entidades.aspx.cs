using System;
using System.Data;
using System.Configuration;
using System.Collections;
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
using System.Collections.Generic;

using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.CodeDom;
using SupplyTrack;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.Exceptions;
using System.Linq;
using MELTEMEX.SupplyTrack.Clases;
using ApplicationSettings = SupplyTrack.Tools.ApplicationSettings;

namespace Supply.Forms
{
    /// <summary>
    /// Protected control fields below are matched to the page markup by id, so renaming one here
    /// needs the same id in the markup; the event handlers further down read and write these
    /// controls directly rather than through a model.
    /// </summary>
    public class Entidades : SupplyTrackPage
    {
        #region Controls

        protected SupplyTrack.WEB.Sections.PageLayout pageContent;
        protected ScriptManager ScriptManager1;
        protected UpdatePanel udpEntity;
        protected HtmlTableCell tdCeldaIzq;
        protected Label lblEntidad;
        /// <summary>
        /// Hidden input whose value is set to the localized ConectandoEspere text on the first
        /// request; Desactivar mode disables it along with the rest of the form.
        /// </summary>
        protected HtmlInputHidden txtConectando;
        protected Button btnNuevo;
        protected Button btnConsultar;
        protected Button bntNuevaBusqueda;
        protected HtmlInputButton btnClose;
        protected Label lblError;
        protected HtmlTableRow trTipos;
        protected RadioButtonList radlTiposEntidades;
        protected TextBox txtNumeroEntidad;
        protected Label lblNumeroEntidad;
        protected RequiredFieldValidator reqNumeroEntidad;
        protected TextBox txtNumeroCorporativo;
        protected HtmlTableRow trNombreCorto;
        protected TextBox txtNombreCorto;
        protected RequiredFieldValidator reqNombreCorto;
        protected HtmlInputText txtRazonSocial;
        protected RequiredFieldValidator reqRazonSocial;
        protected HtmlTableRow tr1;
        protected TextBox txtDir1;
        protected TextBox txtStreet;
        protected RequiredFieldValidator rfvStreet;
        protected TextBox txtNumExt;
        protected RequiredFieldValidator rfvNumExt;
        protected TextBox txtNumInt;
        protected TextBox txtNeighbord;
        protected RequiredFieldValidator reqDir1;
        protected HtmlTableRow tr2;
        protected TextBox txtDir2;
        protected HtmlTableRow tr3;
        protected DropDownList cboPais;
        protected HtmlInputButton btnPais;
        protected CompareValidator compPais;
        protected UpdatePanel updStates;
        protected DropDownList cboEstado;
        protected HtmlInputButton btnEstado;
        protected CompareValidator compEstado;
        protected HtmlTableRow tr4;
        protected UpdatePanel updCities;
        protected DropDownList cboCiudad;
        protected HtmlInputButton btnCiudad;
        protected CompareValidator compCiudad;
        protected TextBox txtCP;
        protected HtmlTableRow tr5;
        protected TextBox txtTelefono1;
        protected RequiredFieldValidator reqTelefono1;
        protected TextBox txtTelefono2;
        protected HtmlTableRow tr6;
        protected TextBox txtFax;
        protected TextBox txtRFC;
        protected RequiredFieldValidator reqRFC;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected HtmlTableRow tr7;
        protected SupplyTrackAutocompleteAdd txtAutoCompContacto;
        protected TextBox txtContacto;
        protected RequiredFieldValidator reqContacto;
        protected TextBox txtEmail;
        protected RequiredFieldValidator reqEmail;
        protected RegularExpressionValidator regEmail;
        protected HtmlTableRow tr13;
        protected TextBox txtRepresentanteLegal;
        protected HtmlTableRow tr14;
        protected TextBox txtRFCRepresentanteLegal;
        protected RegularExpressionValidator RegExpRFCReplegal;
        protected HtmlTableCell tdVinculacion1;
        protected HtmlTableCell tdVinculacion2;
        protected DropDownList cboVinculacion;
        protected CompareValidator compVinculacion;
        protected HtmlTableRow tr8;
        protected TextBox txtPgWeb1;
        protected RegularExpressionValidator regPgWeb1;
        protected TextBox txtPgWeb2;
        protected RegularExpressionValidator regPgWeb2;
        protected HtmlTableRow tr9;
        protected HtmlInputText txtURLLogo;
        protected TextBox txtSiglas;
        protected HtmlTableRow tr10;
        protected TextBox txtCurp;
        protected DropDownList cboGiros;
        protected HtmlInputButton btnGiro;
        protected RangeValidator ranGiro;
        protected HtmlTableRow tr15;
        protected WebControlsEx.DropDownListEx ddlTimeZone;
        protected CompareValidator cvTimeZone;
        protected WebControlsEx.DropDownListEx ddlDefaultLocation;
        protected CompareValidator cvDefaultLocation;
        protected HtmlTableRow trInvoiceType;
        protected WebControlsEx.DropDownListEx cmbDefaultInvoiceType;
        protected HtmlTableRow tr12;
        protected HtmlTableCell tdEmitsCTMLabel;
        protected HtmlTableCell tdEmitsCTM;
        protected CheckBox chkBoxEmitsCTM;
        protected HtmlGenericControl lblSector;
        protected CheckBoxList chklSectores;
        protected HtmlTableRow trRFC;
        protected HtmlGenericControl lblTax;
        protected TextBox txtTAXID;
        protected HtmlGenericControl lblNEEC;
        protected TextBox txtNEEC;
        protected CheckBox chkActivo;
        protected HtmlGenericControl lblDUNS;
        protected TextBox txtDUNSNumber;
        protected CheckBox chkIsDummy;
        protected HtmlTableRow tr11;
        protected HtmlGenericControl lblLocation;
        protected CheckBox chkUbicacion;
        protected TextBox txtCTPAT;
        protected HtmlTableRow trEntityType;
        protected HtmlGenericControl Label2;
        protected DropDownList ddlEntityType;
        protected CompareValidator ddlEntity;
        protected HtmlTableRow tr16;
        protected HtmlGenericControl lblProducer;
        protected CheckBox chkProductor;
        protected HtmlTableRow tr17;
        protected HtmlGenericControl divLogo;
        protected HtmlTableRow tr18;
        protected TextBox txtScac;
        protected Label lblCAAT;
        protected TextBox txtCAAT;
        protected HtmlTableRow tr20;
        protected CheckBox chkMaterialAndTrasportSupplier;
        protected Label lblUniqueBadgeNumber;
        protected TextBox txtUniqueBadgeNumber;
        protected UpdatePanel udpMensajes2;
        protected ValidationSummary valEntidad;
        protected CustomValidator cust;
        /// <summary>
        /// Holds the id of the record being edited, and is empty for a new record. IdEntity reads
        /// and writes it, and btnAplicar_Click uses its emptiness to choose between insert and
        /// update, so it must be set or cleared whenever the form switches records.
        /// </summary>
        protected HtmlInputHidden txtIdEntidad;
        protected Button btnAplicar;
        protected Button btnBuscar;
        protected HtmlInputButton btnCerrar;
        protected UpdatePanel udpMensajes;
        protected Label lblMensajes;
        protected HtmlGenericControl lblProceso;
        protected UpdatePanel updGrid;
        protected HtmlTable tblEntities;
        /// <summary>
        /// Cells are read and written by fixed index, so the column order in the markup is a
        /// contract: 1 number, 2 corporate number, 3 RazonSocial, 4 logo URL, 9 id, 10–11 address
        /// lines, 12 country, 14 city, 15 postal code, 16–17 phones, 18 fax, 19 RFC, 20 contact, 21
        /// email, 22–23 web pages, 24 active, 25 Siglas, 26 state, 27 CURP, 28 giro, 33 logo image,
        /// 34 producer, 35 short name, 36 contact login, 37–38 legal representative and RFC, 39
        /// vinculación, 41 time zone, 42 default location, 45 invoice type, 46 NEEC, 47 CTPAT, 48
        /// CAAT, 49 badge, 50 dummy.
        /// </summary>
        protected DataGrid grdEntidades;
        protected HtmlTableCell tdCeldaDer;
        protected HtmlInputHidden txtDesplegarSectores;
        /// <summary>
        /// Created anew in Page_Load on every request from the AppStrings setting; it stays null
        /// until then, which is why grdEntidades_ItemDataBound checks it before use.
        /// </summary>
        protected ResourceManager LocRM;
        protected HtmlTableCell tdExaminar;
        protected HtmlTableCell tdMenu;
        protected CompareValidator CompareValidator1;
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.WebControls.Image Image2;
        protected System.Web.UI.WebControls.Image Image3;
        protected System.Web.UI.WebControls.Image Image4;
        protected HtmlTable tblEncabezado2;
        protected HtmlTable tblEncabezado1;

        #endregion

        #region Properties

        /// <summary>
        /// Reads txtIdEntidad when it holds text, else the "IdEntidad" query-string value, else -1;
        /// int.Parse throws on non-numeric text. The setter stores only positive ids and clears the
        /// field for zero or less, after which the getter falls back to the query string: with
        /// "?IdEntidad=7" and IdEntity = -1, the next read returns 7, not -1.
        /// </summary>
        protected int IdEntity
        {
            get
            {
                string value = txtIdEntidad.Value != string.Empty ? txtIdEntidad.Value : (Request.QueryString["IdEntidad"] ?? "-1");
                return int.Parse(value);
            }
            set
            {
                txtIdEntidad.Value = value > 0 ? value.ToString() : string.Empty;
            }
        }

        /// <summary>
        /// Raw "Tipo" query-string value, or an empty string when absent; OnPreRender and
        /// LoadEntity pass it on to the number-pattern lookup and to the single-record query.
        /// </summary>
        protected string Type
        {
            get { return (Request.QueryString["Tipo"] ?? "").ToString(); }
        }

        /// <summary>
        /// True only when the "CE" query-string value is exactly "1"; DesplegarEntidades then keeps
        /// the company scope even for a user logged in as a non-company entity, and Page_Load
        /// appends the company name instead of the entity name to the title.
        /// </summary>
        protected bool ViewCompanyEntities { get { return (Request.QueryString["CE"] ?? string.Empty) == "1"; } }

        /// <summary>
        /// Decides whether the detailed street, exterior number, interior number and neighbourhood
        /// fields apply: a new record (IdEntity of -1) counts as having them, an existing one does
        /// only when AddressBLL finds an address row for its id. Any exception yields false. Each
        /// read queries the address store again, so callers that need one answer across an insert
        /// read it once beforehand.
        /// </summary>
        public bool ExtendedAddress 
        {
            get
            {
                try
                {
                    if (IdEntity == -1)
                        return true;
                    AddressBLL bll = new AddressBLL(getLoginInfo());
                    Address filter = new Address();
                    filter.IdEntity = IdEntity;
                    return bll.ExistAddress(filter);
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Runs on every request: the large first-request block sets up the form, and the tail
        /// (entity-type visibility, event-target dispatch, contact reset, ProdExt buttons, address
        /// validator) runs on postbacks too. Only SupplyTrackValidationException is caught and
        /// shown through the cust validator; other exceptions leave the method, and
        /// Response.Redirect ends the request with a ThreadAbortException that passes through this
        /// catch.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Formatting culture and UI culture both come from Session["culture"], which must
                // hold a culture name; CreateSpecificCulture turns a neutral name such as "es"
                // into a specific culture so numbers and dates can be formatted, and the UI
                // culture selects the resource set LocRM reads.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                //Se limpia label de mensajes
                lblMensajes.Text = string.Empty;

                // First-request setup; on postbacks the combo items, control values and visibility
                // restored from view state are kept, so none of this is repeated and the combos
                // are refilled only through the dispatch switch or change handlers.
                if (!IsPostBack)
                {            
                    tblEntities.Visible = false;
                    btnCerrar.Attributes.Add("onclick", "window.close()");
                    btnCerrar.Visible = false;
                    trTipos.Visible = false;
                    // Validators receive the short "reqRequerido1" text as tooltip and
                    // "reqRequerido" as the message shown in the validation summary;
                    // regular-expression validators get "regIncorrecto" for both.
                    reqNumeroEntidad.ToolTip = LocRM.GetString("reqRequerido1");
                    reqNumeroEntidad.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqNombreCorto.ToolTip = LocRM.GetString("reqRequerido1");
                    reqNombreCorto.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqRazonSocial.ToolTip = LocRM.GetString("reqRequerido1");
                    reqRazonSocial.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqDir1.ToolTip = LocRM.GetString("reqRequerido1");
                    reqDir1.ErrorMessage = LocRM.GetString("reqRequerido");
                    compPais.ToolTip = LocRM.GetString("reqRequerido1");
                    compPais.ErrorMessage = LocRM.GetString("reqRequerido");
                    compEstado.ToolTip = LocRM.GetString("reqRequerido1");
                    compCiudad.ToolTip = LocRM.GetString("reqRequerido1");
                    compCiudad.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqTelefono1.ToolTip = LocRM.GetString("reqRequerido1");
                    reqTelefono1.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqRFC.ToolTip = LocRM.GetString("reqRequerido1");
                    reqRFC.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqContacto.ToolTip = LocRM.GetString("reqRequerido1");
                    reqContacto.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqEmail.ToolTip = LocRM.GetString("reqRequerido1");
                    reqEmail.ErrorMessage = LocRM.GetString("reqRequerido");
                    regEmail.ToolTip = LocRM.GetString("regIncorrecto");
                    regEmail.ErrorMessage = LocRM.GetString("regIncorrecto");
                    regPgWeb1.ToolTip = LocRM.GetString("regIncorrecto");
                    regPgWeb1.ErrorMessage = LocRM.GetString("regIncorrecto");
                    regPgWeb2.ToolTip = LocRM.GetString("regIncorrecto");
                    regPgWeb2.ErrorMessage = LocRM.GetString("regIncorrecto");
                    ranGiro.ToolTip = LocRM.GetString("reqRequerido1");
                    ranGiro.ErrorMessage = LocRM.GetString("reqRequerido");
                    compVinculacion.ToolTip = LocRM.GetString("reqRequerido1");
                    compVinculacion.ErrorMessage = LocRM.GetString("reqRequerido");
                    btnAplicar.Text = LocRM.GetString("Aplicar");
                    btnBuscar.Text = LocRM.GetString("Buscar");
                    btnCerrar.Value = LocRM.GetString("Cerrar");
                    // Header texts are assigned by column index, matching the cell layout
                    // described on grdEntidades; inserting a column in the markup shifts these as
                    // well as the cell reads in EditarEntidad and the cell writes in
                    // btnAplicar_Click.
                    grdEntidades.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                    grdEntidades.Columns[1].HeaderText = LocRM.GetString("Numero");
                    grdEntidades.Columns[2].HeaderText = LocRM.GetString("NumeroCorporativo");
                    grdEntidades.Columns[3].HeaderText = LocRM.GetString("RazonSocial");
                    grdEntidades.Columns[4].HeaderText = LocRM.GetString("Logotipo");
                    grdEntidades.Columns[5].HeaderText = LocRM.GetString("Ubicaciones");
                    grdEntidades.Columns[6].HeaderText = LocRM.GetString("Contratos");
                    grdEntidades.Columns[7].HeaderText = LocRM.GetString("Bancos");
                    grdEntidades.Columns[8].HeaderText = LocRM.GetString("Servicios");
                    grdEntidades.Columns[29].HeaderText = LocRM.GetString("Patentes");
                    grdEntidades.Columns[30].HeaderText = LocRM.GetString("FIEL");
                    grdEntidades.Columns[31].HeaderText = LocRM.GetString("PerfilesAduaneros");
                    grdEntidades.Columns[32].HeaderText = LocRM.GetString("Usuarios");
                    grdEntidades.Columns[33].HeaderText = LocRM.GetString("Logotipo");
                    grdEntidades.Columns[39].HeaderText = LocRM.GetString("Vinculacion");
                    txtConectando.Value = LocRM.GetString("ConectandoEspere");
                    // Adds a call to the client function Mensaje with the localized
                    // ProcesandoEspere text to the form's onsubmit handler, so a waiting message
                    // appears when the form is submitted.
                    Page.ClientScript.RegisterOnSubmitStatement(Page.GetType(), "onsubmit", "Mensaje('" + LocRM.GetString("ProcesandoEspere") + "...');");

                    //Se despliegan los tipos de entidades
                    DesplegarTiposEntidades();
                    // The radio list must be populated first, because setting SelectedValue to a
                    // value missing from its items throws; "Tipo" must therefore be present and be
                    // one of the codes added by DesplegarTiposEntidades.
                    radlTiposEntidades.SelectedValue = Request.QueryString["Tipo"].ToString();
                    //Se llena el Combo País
                    DataView dvPaises = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, 1, true, Session["culture"].ToString()).Tables[0].DefaultView;
                    dvPaises.Sort = " nombre asc ";
                    // The country list gets a "(------)" placeholder of value -1 at index 0, which
                    // a fresh DropDownList selects by default; the next two calls therefore
                    // receive -1 and simply reset the state and city combos to their placeholders
                    // without querying.
                    LlenarCombo(cboPais, dvPaises, "Nombre", "IdCatalogo", true);
                    LlenarComboEstado(int.Parse(cboPais.SelectedValue), -1);
                    LlenarComboCiudad(int.Parse(cboEstado.SelectedValue), -1);
                    //Se llena el Combo Giro de Negocio
                    DataView dvGiros = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, 49, true, Session["culture"].ToString()).Tables[0].DefaultView;
                    dvGiros.Sort = " nombre asc ";
                    LlenarCombo(cboGiros, dvGiros, "Nombre", "IdCatalogo", true);
                    //Se llenan los sectores a los qué pertenece la entidad
                    DataTable dt = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, 16, true, Session["culture"].ToString()).Tables[0];
                    // Sector rows are relabelled as "StringVar1-Nombre" before binding, e.g.
                    // StringVar1 "12" and Nombre "Textiles" give "12-Textiles", so the sort on
                    // nombre that follows orders the check list by that prefix rather than by the
                    // plain name.
                    foreach (DataRow dr in dt.Rows)
                    {
                        dr["Nombre"] = dr["StringVar1"].ToString().Trim() + "-" + dr["Nombre"].ToString().Trim();
                    }
                    DataView dv = dt.DefaultView;
                    dv.Sort = "nombre";
                    chklSectores.DataValueField = "IdCatalogo";
                    chklSectores.DataTextField = "nombre";
                    chklSectores.DataSource = dv;
                    chklSectores.DataBind();
                    // Time zones come from the BLL and are bound with DisplayName as text and
                    // Index as value; the two resource strings are handed to the Fill helper of
                    // DropDownListEx.
                    IList<TimeZoneInformation> timeZoneList = new TimeZoneInformationBLL(getLoginInfo()).getZones();
                    ddlTimeZone.Fill(timeZoneList, "DisplayName", "Index", Resources.SupplyTrack.AllItemsCmb, Resources.SupplyTrack.NoRecords);                  

                    // With no id yet LoadLocations binds an empty list and disables
                    // cvDefaultLocation; it is called again whenever the edited record changes or
                    // the "Locations" event target arrives.
                    LoadLocations();
                    fillDefaultInvoiceType();
                    //Cambio para mostrar tipos de vinculación para clientes y proveedores.
                    tdEmitsCTMLabel.Visible = false;
                    tdEmitsCTM.Visible = false;
                    // For "P" and "L" the vinculación combo is built by hand with codes 0, 1 and
                    // 2, each labelled "code-localized text", and a "(------)" item of value -1 is
                    // inserted on top. compVinculacion is enabled only where the combo is shown,
                    // and btnAplicar_Click treats a hidden combo or the -1 placeholder as vínculo
                    // 0.
                    if ((Request.QueryString["Tipo"] == "P") || (Request.QueryString["Tipo"] == "L"))
                    {
                        tdVinculacion1.Visible = true;
                        tdVinculacion2.Visible = true;
                        cboVinculacion.Items.Add(new ListItem("0-" + LocRM.GetString("Vinculacion0"), "0"));
                        cboVinculacion.Items.Add(new ListItem("1-" + LocRM.GetString("Vinculacion1"), "1"));
                        cboVinculacion.Items.Add(new ListItem("2-" + LocRM.GetString("Vinculacion2"), "2"));
                        cboVinculacion.Items.Insert(0, new ListItem("(------)", "-1"));
                        compVinculacion.Enabled = true;
                        //Si es clientes se muestra la opción de si es Transportista o no
                        if (Request.QueryString["Tipo"] == "L")
                        {
                            tdEmitsCTMLabel.Visible = true;
                            tdEmitsCTM.Visible = true;
                            // Clients opened for a given record read EmitsCTM straight from
                            // EntidadBLL; result[0] expects the id to match at least one row.
                            if (Request.QueryString["IdEntidad"] != null)
                            {
                                var boll = new EntidadBLL(LoginInfo.CurrentLoginInfo);
                                var filter = new EntidadFinder();
                                filter.IdEntidad = int.Parse(Request.QueryString["IdEntidad"].ToString());
                                var result = boll.Select(filter);
                                chkBoxEmitsCTM.Checked = result[0].EmitsCTM;

                            }


                        }
                    }
                    else
                    {
                        tdVinculacion1.Visible = false;
                        tdVinculacion2.Visible = false;
                        compVinculacion.Enabled = false;
                    }
                    // By operator precedence this evaluates as (Tipo is not "C" and role 1382) or
                    // any of roles 1383 to 1388, so only role 1382 depends on the kind. The same
                    // expression appears in btnAplicar_Click and EditarEntidad, where it decides
                    // whether ddlEntityType is read and filled, and the three copies need to stay
                    // in step.
                    if ((Request.QueryString["Tipo"] != "C" && new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1382")) ||
                         (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1383") ||
                          new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1384") ||
                          new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1385") ||
                          new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1386") ||
                          new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1387")) ||
                          new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1388")
                        )
                        LlenarMostrarComboEntityType();

                    // Popup mode is switched on by Ventana=1, by any CtlRetorno value and, further
                    // down, by ActCatalogo; in popup mode postBackUrl adds OcultarMenu=Si to the
                    // access-denied page.
                    if (Request.QueryString["Ventana"] != null)
                        if (Request.QueryString["Ventana"].ToString() == "1")
                        {                            
                            pageContent.PopupMode = true;                            
                        }
                    if (Request.QueryString["CtlRetorno"] != null)
                    {
                        pageContent.PopupMode = true;
                        Form.Style.Add("width", "100%");
                        Form.Style.Add("max-width", "960px");

                    }
                    if (Request.QueryString["SelecTipo"] != null)
                        trTipos.Visible = true;
                    string postBackUrl = "noacceso.aspx";
                    if (pageContent.PopupMode)
                        postBackUrl = "noacceso.aspx?OcultarMenu=Si";

                    // Kinds C, P, L, A, M and T share one pattern: a missing view role redirects
                    // to the access-denied page (P accepts either of two roles), and a missing
                    // edit role disables Aplicar, Nuevo and the catalog buttons. For P, L, A, M
                    // and T, Buscar is disabled when both of its two roles are missing. Because
                    // Response.Redirect ends the request, nothing after a denied check runs.
                    switch (radlTiposEntidades.SelectedValue)
                    {
                        case "C":
                            //COMPAÑIAS
                            btnConsultar.Visible = false;
                            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("683"))
                                Response.Redirect(postBackUrl);
                            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("684"))
                            {
                                btnAplicar.Enabled = false;
                                btnNuevo.Visible = false;
                                btnPais.Disabled = true;
                                btnEstado.Disabled = true;
                                btnCiudad.Disabled = true;
                                btnGiro.Disabled = true;
                            }
                            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("685"))
                                btnNuevo.Visible = false;
                            lblEntidad.Text = LocRM.GetString("Companias");
                            // Companies opened without an id list their records, select the first
                            // row and load it into the form straight away; when the search returns
                            // nothing, DesplegarEntidades throws a validation exception that the
                            // catch at the end of Page_Load shows.
                            if (Request.QueryString["IdEntidad"] == null)
                            {
                                DesplegarEntidades();
                                grdEntidades.SelectedIndex = 0;
                                lblMensajes.Text = "Compañia Activa: " + Session["Compania"].ToString();
                                EditarEntidad();
                            }
                            // With a single row there is nothing to choose between, so the select
                            // column, sorting and Buscar are removed.
                            if (grdEntidades.Items.Count == 1)
                            {
                                btnBuscar.Visible = false;
                                grdEntidades.AllowSorting = false;
                                grdEntidades.Columns[0].Visible = false;
                            }
                            break;

                        case "P":
                            //PROVEEDORES
                            if (!((new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("723")) || (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1320"))))
                                Response.Redirect(postBackUrl);
                            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("730"))
                            {
                                btnAplicar.Enabled = false;
                                btnNuevo.Visible = false;
                                btnPais.Disabled = true;
                                btnEstado.Disabled = true;
                                btnCiudad.Disabled = true;
                                btnGiro.Disabled = true;
                            }
                            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("731") && !new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("983"))
                                btnBuscar.Enabled = false;
                            lblEntidad.Text = LocRM.GetString("Proveedores");
                            chkProductor.Visible = true;
                            lblProducer.Visible = true;
                            //Validando Roles de EntityType
                            if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1382") ||
                          new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1383") ||
                          new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1384") ||
                          new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1385") ||
                          new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1386") ||
                          new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1387") ||
                          new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1388")
                        )
                            {
                                LlenarMostrarComboEntityType();
                            }
                            // For providers tr20 is made visible through an inline display style;
                            // carriers get the same below.
                            tr20.Style.Add(HtmlTextWriterStyle.Display, "table-row");

                            break;

                        case "L":
                            //CLIENTES

                            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("722"))
                                Response.Redirect(postBackUrl);
                            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("728"))
                            {
                                btnAplicar.Enabled = false;
                                btnNuevo.Visible = false;
                                btnPais.Disabled = true;
                                btnEstado.Disabled = true;
                                btnCiudad.Disabled = true;
                                btnGiro.Disabled = true;
                            }
                            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("729") && !new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("982"))
                                btnBuscar.Enabled = false;
                            lblEntidad.Text = LocRM.GetString("Clientes");

                            break;

                        case "A":
                            //AGENTES ADUANALES

                            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("726"))
                                Response.Redirect(postBackUrl);
                            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("736"))
                            {
                                btnAplicar.Enabled = false;
                                btnNuevo.Visible = false;
                                btnPais.Disabled = true;
                                btnEstado.Disabled = true;
                                btnCiudad.Disabled = true;
                                btnGiro.Disabled = true;
                            }
                            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("737") && !new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("986"))
                                btnBuscar.Enabled = false;
                            lblEntidad.Text = LocRM.GetString("AgentesAduanales");
                            // Column 31, the PerfilesAduaneros link column, is hidden for customs
                            // agents here and for carriers further down.
                            grdEntidades.Columns[31].Visible = false;
                            break;

                        case "U":
                            lblEntidad.Text = LocRM.GetString("UENS");
                            break;

                        case "M":
                            //LOCATIONS
                            
                            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("724"))
                                Response.Redirect(postBackUrl);
                            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("732"))
                            {
                                btnAplicar.Enabled = false;
                                btnNuevo.Visible = false;
                                btnPais.Disabled = true;
                                btnEstado.Disabled = true;
                                btnCiudad.Disabled = true;
                                btnGiro.Disabled = true;
                            }
                            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("733") && !new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("984"))
                                btnBuscar.Enabled = false;
                            lblEntidad.Text = LocRM.GetString("Almacenes");
                            break;

                        case "T":
                            //CARRIERS

                            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("725"))
                                Response.Redirect(postBackUrl);

                            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("734"))
                            {
                                btnAplicar.Enabled = false;
                                btnNuevo.Visible = false;
                                btnPais.Disabled = true;
                                btnEstado.Disabled = true;
                                btnCiudad.Disabled = true;
                                btnGiro.Disabled = true;
                            }
                            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("735") && !new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("985"))
                                btnBuscar.Enabled = false;
                            lblEntidad.Text = LocRM.GetString("ProveedoresTransporte");
                            grdEntidades.Columns[8].Visible = true;
                            grdEntidades.Columns[31].Visible = false;
                            tr20.Style.Add(HtmlTextWriterStyle.Display, "table-row");
                            // Carriers also show the unique badge field; btnAplicar_Click sends
                            // its text only while the box is visible.
                            this.lblUniqueBadgeNumber.Visible = this.txtUniqueBadgeNumber.Visible = true;
                            break;

                        case "S":
                            //INSURANCE COMPANY
                            lblEntidad.Text = Resources.SupplyTrack.InsuranceCompany;
                            break;

                        case "X":
                            //SERVICE SUPPLIER
                            lblEntidad.Text = Resources.SupplyTrack.Supplier;
                            break;
                    }
                    // A given id switches the grid to single-record mode: LoadEntity binds the
                    // record, selects it and fills the form, and with exactly one row the selector
                    // column, sorting and Buscar are hidden and the result table is shown.
                    if (Request.QueryString["IdEntidad"] != null)
                    {
                        string tipo = string.Empty;
                        if (Request.QueryString["Tipo"] != null)
                            tipo = Request.QueryString["Tipo"].ToString();

                        grdEntidades.Columns[39].Visible = true;
                        grdEntidades.PagerStyle.CssClass = "GridPager_ST";
                        LoadEntity();
                        if (grdEntidades.Items.Count == 1)
                        {
                            grdEntidades.Columns[0].Visible = false;
                            btnBuscar.Visible = false;
                            grdEntidades.AllowSorting = false;
                            tblEntities.Visible = true;
                        }
                    }
                    //"NumeroEntidad" - Buscar solamente las entidades que tengan este número.
                    if (Request.QueryString["NumeroEntidad"] != null)
                        if (Request.QueryString["NumeroEntidad"].ToString().Trim() != "")
                        {
                            // The "NumeroEntidad" value is copied into the search box and a search
                            // runs at once with that number as filter.
                            txtNumeroEntidad.Text = Request.QueryString["NumeroEntidad"];
                            DesplegarEntidades();

                        }

                    // "OcultarCampos" = "Si" - Ocultar datos, sólo mostrar opciones de búsqueda

                    if (Request.QueryString["OcultarCampos"] != null)
                    {
                        // OcultarCampos turns the page into a search form: MostrarCampos(false)
                        // hides the capture rows and shows the search buttons, and the
                        // required-field validators are disabled so a search postback is not
                        // blocked by empty capture fields.
                        MostrarCampos(false);
                        bntNuevaBusqueda.Visible = true;
                        btnNuevo.Visible = false;
                        reqContacto.Enabled = false; 
                        reqDir1.Enabled = false; 
                        reqEmail.Enabled = false; 
                        reqNombreCorto.Enabled = false;
                        reqNumeroEntidad.Enabled = false;
                        reqRazonSocial.Enabled = false;
                        reqRFC.Enabled = false; 
                        reqTelefono1.Enabled = false;

                    }
                    if (Request.QueryString["ConsultarEntidades"] != null)
                    {

                        // ConsultarEntidades shows both layout cells and the TAX ID search box and
                        // disables the required validators; without this flag the TAX ID box and
                        // its label stay hidden. btnConsultar_Click redirects here with both
                        // OcultarCampos and ConsultarEntidades set.
                        tdCeldaIzq.Visible = true;
                        tdCeldaDer.Visible = true;
                        btnConsultar.Visible = false;
                        bntNuevaBusqueda.Visible = true;
                        txtTAXID.Visible = true;
                        lblTax.Visible = true;
                        reqContacto.Enabled = false;
                        reqDir1.Enabled = false;
                        reqEmail.Enabled = false;
                        reqNombreCorto.Enabled = false;
                        reqNumeroEntidad.Enabled = false;
                        reqRazonSocial.Enabled = false;
                        reqRFC.Enabled = false;
                        reqTelefono1.Enabled = false;
                        btnNuevo.Visible = true;
                        btnConsultar.Visible = false;
                    }
                    else
                    {
                        txtTAXID.Visible = false;
                        lblTax.Visible = false;
                    }
                    if (Request.QueryString["Desactivar"] != null)
                    {
                        // Desactivar makes the form read-only by disabling the action buttons,
                        // catalog buttons and input controls, including the contact autocomplete
                        // through its Enabled method.
                        btnAplicar.Enabled = false;
                        btnNuevo.Visible = false;
                        btnPais.Disabled = true;
                        btnEstado.Disabled = true;
                        btnCiudad.Disabled = true;
                        btnGiro.Disabled = true;
                        btnBuscar.Enabled = false;
                        btnNuevo.Visible = false;
                        txtConectando.Disabled = true;
                        txtContacto.Enabled = false;
                        txtCP.Enabled = false;
                        txtCurp.Enabled = false;
                        txtDir1.Enabled = false;
                        txtDir2.Enabled = false;
                        txtEmail.Enabled = false;                      
                        txtFax.Enabled = false;
                        txtNombreCorto.Enabled = false;
                        txtNumeroCorporativo.Enabled = false;                        
                        txtNumeroEntidad.Enabled = false;
                        txtPgWeb1.Enabled = false;
                        txtPgWeb2.Enabled = false;
                        txtRazonSocial.Disabled = true;
                        txtRepresentanteLegal.Enabled = false;
                        txtRFC.Enabled = false;
                        txtRFCRepresentanteLegal.Enabled = false;
                        txtSiglas.Enabled = false;
                        txtTelefono1.Enabled = false;
                        txtTelefono2.Enabled = false;
                        txtURLLogo.Disabled = false;
                        cboCiudad.Enabled = false;
                        txtAutoCompContacto.Enabled(false);
                        cboEstado.Enabled = false;
                        cboGiros.Enabled = false;
                        cboPais.Enabled = false;
                        cboVinculacion.Enabled = false;
                        chkActivo.Enabled = false;
                        chkProductor.Enabled = false;
                        chklSectores.Enabled = false;
                    
                    }
                   
                    // The title gets a scope suffix for lists (no id) of kinds other than
                    // companies: a user whose Session["Tipo"] is not "C" sees the entity name, or
                    // the company name when CE=1, while a company user sees the company name;
                    // clients opened by id also get the company name. Session["Tipo"] must be set
                    // for the first two tests.
                    if ((Request.QueryString["IdEntidad"] == null) && radlTiposEntidades.SelectedValue != "C" && Session["Tipo"].ToString() != "C")                    
                        lblEntidad.Text = lblEntidad.Text + " " + (ViewCompanyEntities ? Session["Compania"].ToString() : Session["Entidad"].ToString());
                    if ((Request.QueryString["IdEntidad"] == null) && radlTiposEntidades.SelectedValue != "C" && Session["Tipo"].ToString() == "C")                    
                        lblEntidad.Text = lblEntidad.Text + " " + Session["Compania"].ToString();                    
                    if ((Request.QueryString["IdEntidad"] != null) && radlTiposEntidades.SelectedValue == "L")
                        lblEntidad.Text = lblEntidad.Text + " " + Session["Compania"].ToString();

                    // Seeds the sort expression and the result-table slot that paging, sorting and
                    // bntNuevaBusqueda_Click read.
                    ViewState.Add("Orden", string.Empty);
                    ViewState.Add("tblEntidades", null);
                    if (Request.QueryString["ActCatalogo"] != null)
                    {
                        pageContent.PopupMode = true;
                    }
                    // Carriers show the row holding CAAT; btnAplicar_Click sends CAAT only while
                    // its box is visible, so showing the box is what lets the value be saved.
                    if (Request.QueryString["Tipo"] == "T")
                    {
                         tr18.Style.Add(HtmlTextWriterStyle.Display, "table-row");
                         this.lblCAAT.Visible = this.txtCAAT.Visible = true;
                    }

                    // A loaded record flagged IsCarrier also shows the CAAT and badge fields,
                    // whatever the "Tipo" value; the query passes Activo = 2 with the record id
                    // and reads the first result.
                    if (Request.QueryString["IdEntidad"] != null)
                    {
                        var boll = new EntidadBLL(LoginInfo.CurrentLoginInfo);
                        var filter = new EntidadFinder();
                        filter.Activo = 2;
                        filter.IdEntidad = int.Parse(Request.QueryString["IdEntidad"].ToString());
                        var result = boll.Select(filter);

                        if (result[0].IsCarrier)
                        {

                            tr18.Style.Add(HtmlTextWriterStyle.Display, "table-row");
                            this.lblCAAT.Visible = this.txtCAAT.Visible = true;
                            this.lblUniqueBadgeNumber.Visible = this.txtUniqueBadgeNumber.Visible = true;
                        }
                    }

                    lblError.Text = string.Empty;
                }

                // Runs on every request: the entity-type selector and its validator are active
                // only for an existing record, so the validator does not apply while a new record
                // is being captured.
                if (IdEntity > 0)
                {
                    Label2.Visible = true;
                    ddlEntityType.Visible = true;
                    ddlEntity.Enabled = true;
                }
                else
                {
                    Label2.Visible = false;
                    ddlEntityType.Visible = false;
                    ddlEntity.Enabled = false;
                }                
                // Client script posts back with a catalog id as event target and an item id as
                // argument, for example target "23" with argument "140"; the matching case rebinds
                // that combo and selects the argument when it exists in the list.
                // postEventSourceID and postEventArgumentID are the Page constants for
                // __EVENTTARGET and __EVENTARGUMENT.
                switch (Request.Params[postEventSourceID])
                {
                    case "1": //País
                        string strEstadoTemp = cboPais.SelectedValue;
                        DataView dvPaises = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, 1, true, Session["culture"].ToString()).Tables[0].DefaultView;
                        dvPaises.Sort = " nombre asc ";
                        LlenarCombo(cboPais, dvPaises, "Nombre", "IdCatalogo", true);
                        if (cboPais.Items.FindByValue(Request.Params[postEventArgumentID]) != null)
                        {
                            cboPais.SelectedValue = Request.Params[postEventArgumentID];
                        }

                        // Dependent combos are reset only when the selection changed: country "-1"
                        // before and argument "5" found afterwards reloads the states for 5 and
                        // clears the cities, while reposting the same country keeps the chosen
                        // state and city.
                        if (cboPais.SelectedValue != strEstadoTemp)
                        {
                            LlenarComboEstado(int.Parse(cboPais.SelectedValue), -1);
                            LlenarComboCiudad(int.Parse(cboEstado.SelectedValue), -1);
                        }
                        break;

                    case "23": //Estado
                        string strPaisTemp = cboEstado.SelectedValue;
                        // States are reloaded for the selected country through the catalog
                        // overload that takes a parent id; cities are reloaded afterwards only if
                        // the selected state changed.
                        DataView dvEstados = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, int.Parse(cboPais.SelectedValue), 23, true, Session["culture"].ToString()).Tables[0].DefaultView;
                        dvEstados.Sort = " Nombre asc ";
                        LlenarCombo(cboEstado, dvEstados, "Nombre", "IdCatalogo", true);
                        if (cboEstado.Items.FindByValue(Request.Params[postEventArgumentID]) != null)
                        {
                            cboEstado.SelectedValue = Request.Params[postEventArgumentID];
                        }

                        if(cboEstado.SelectedValue != strPaisTemp)
                        {
                          LlenarComboCiudad(int.Parse(cboEstado.SelectedValue), -1);
                        }
                        
                        break;

                    case "10": //Ciudad
                        // Cities reload for the selected state, so cboEstado must hold a numeric
                        // value for int.Parse.
                        DataView dvCiudades = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, int.Parse(cboEstado.SelectedValue), 10, true, Session["culture"].ToString()).Tables[0].DefaultView;
                        dvCiudades.Sort = " Nombre asc ";
                        LlenarCombo(cboCiudad, dvCiudades, "Nombre", "IdCatalogo", true);
                        if (cboCiudad.Items.FindByValue(Request.Params[postEventArgumentID]) != null)
                        {
                            cboCiudad.SelectedValue = Request.Params[postEventArgumentID];
                        }
                        break;

                    case "49": //Giro de Negocio
                        DataView dvGiros = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, 49, true, Session["culture"].ToString()).Tables[0].DefaultView;
                        dvGiros.Sort = " nombre asc ";
                        LlenarCombo(cboGiros, dvGiros, "Nombre", "IdCatalogo", true);
                        if (cboGiros.Items.FindByValue(Request.Params[postEventArgumentID]) != null)
                        {
                            cboGiros.SelectedValue = Request.Params[postEventArgumentID];
                        }
                        break;
                    // Refreshes the contact autocomplete with the login passed as argument, but
                    // only once the record has an id.
                    case "Usuarios": //Contacto
                        if(!txtIdEntidad.Value.Equals(string.Empty))
                            CargarComboContactos(int.Parse(txtIdEntidad.Value), Request.Params[postEventArgumentID]);
                        break;
                    // Rebinds the default-location combo, keeping its selection when the value is
                    // still listed.
                    case "Locations":
                        LoadLocations();
                        break;


                }

                // This is the path taken after btnConsultar_Click: Funcion=ConsultarEntidad1
                // together with ConsultarEntidades runs the search on arrival.
                if (!IsPostBack)
                    if (Request.QueryString["Funcion"] != null)
                        if ((Request.QueryString["Funcion"] == "ConsultarEntidad1") && (Request.QueryString["ConsultarEntidades"] != null))
                            DesplegarEntidades();

                // While no record is loaded the contact autocomplete is cleared on each request,
                // since CargarComboContactos clears it for id -1.
                if (txtIdEntidad.Value.Equals(string.Empty))
                {
                    CargarComboContactos(-1, Session["Login"].ToString()); 
                }

                // ProdExt mode shows Buscar, the select column, Nuevo and the close button and
                // hides the search-reset and Consultar buttons on each request that carries it,
                // overriding the role and mode settings above.
                if (Request.QueryString["ProdExt"] != null)
                {
                    btnBuscar.Visible = true;
                    grdEntidades.Columns[0].Visible = true;
                    btnNuevo.Visible = true;
                    btnClose.Visible = true;
                    bntNuevaBusqueda.Visible = false;
                    btnConsultar.Visible = false;

                }

                // When the detailed address fields apply, the free-text Dir1 line is no longer
                // required.
                if (ExtendedAddress)
                    reqDir1.Enabled = false;
            }
            catch (SupplyTrackValidationException exSt)
            {
                cust.ErrorMessage = exSt.Message;
                cust.IsValid = false;
            }
        }


        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (btnAplicar.Visible)
            {
                NumberPatternBLL numberPatternBLL = new NumberPatternBLL(getLoginInfo());
                NumberPattern numberPattern = numberPatternBLL.SearchPatternFor(EntityObjectTypeParser.GetValue(Type));
                if (numberPattern != null && numberPattern.Automatic)
                    if (String.IsNullOrEmpty(txtNumeroEntidad.Text) || numberPattern.IsMatch(txtNumeroEntidad.Text))
                    {
                        // An existing number that does not match the pattern leaves the box
                        // editable and required, so a manually entered number is kept.
                        txtNumeroEntidad.Enabled = false;
                        reqNumeroEntidad.Enabled = false;
                        lblNumeroEntidad.Visible = true;
                        txtNumeroEntidad.CssClass = "textBoxDistribution";
                        lblNumeroEntidad.Text = Resources.SupplyTrack.AutogeneratedFieldMark;
                    }
            }

        }

        /// <summary>
        /// Saves the form in stages: a duplicate scan for new providers, page validation, building
        /// the Entidad, insert or update with DUNS, detailed address and entity-by-entity link,
        /// SCAC for carriers, refreshing the grid, rewriting sector links, then a popup, an opener
        /// callback or a redirect to the saved record. A duplicate hit skips saving and shows a
        /// client message.
        /// </summary>
        protected void btnAplicar_Click(object sender, EventArgs e)
        {
            try
            {
                EntidadBLL EntidadBLL = new EntidadBLL(getLoginInfo());
                EntidadFinder EntidadFinder = new EntidadFinder();
                Entidad EntityCompany = new Entidad();
                Entidad Entity = new Entidad();
                DUNSXEntidadBLL dunsXEntityBLL = new DUNSXEntidadBLL(getLoginInfo());                
                Boolean Ejecutar = true;
                string ErrMsg = string.Empty;
                LoginInfo loginInfo = getLoginInfo();
                lblError.Text = string.Empty;                

                // New providers are compared with the providers returned for the current company
                // site, or for the login company when no site is set (-1); an equal entity number
                // or, when given, an equal corporate number blocks the save. The last match found
                // sets the message.
                if (Request.QueryString["Tipo"] == "P" && txtIdEntidad.Value.Equals(string.Empty))
                {
                    EntidadFinder.Tipo = 'P';
                    //El proveedor de estar asociado al sitio que en ese momento que está ligado el módulo en la interfaz
                    if(SessionInfo.Current.IdCompanySite != -1)
                        EntidadFinder.IdEntidadP = SessionInfo.Current.IdCompanySite;
                    else
                        EntidadFinder.IdEntidadP = loginInfo.IdCompany;
                    
                    IList<Entidad> entities = EntidadBLL.SelectAllEntitiesByType(EntidadFinder);
                    foreach (Entidad entity in entities)
                    {
                        if (entity.NumeroEntidad == txtNumeroEntidad.Text)
                        {
                            Ejecutar = false;
                            ErrMsg = Resources.SupplyTrack.CompanyNum;
                        }
                        if (txtNumeroCorporativo.Text != string.Empty)
                        {

                            if (entity.NumeroCorporativo == txtNumeroCorporativo.Text)
                            {
                                Ejecutar = false;
                                ErrMsg = Resources.SupplyTrack.CorpNumber;
                            }
                        }
                    }
                }
                if (Ejecutar)
                {
                    // Validation runs after the duplicate scan; failing validators stop the save
                    // silently and show their own messages.
                    if (!Page.IsValid) return;                    
                    // Read before saving because inserting changes IdEntity to the new id; a later
                    // read would query the address store for that id, find no row yet and return
                    // false, so the detailed address would not be written. With IdEntity -1 this
                    // captures true.
                    bool extendedAddress = ExtendedAddress;
                    //Determina si es inserción ó actualización.
                    Boolean agregar = true;
                    // int.MinValue stands for "no id" on insert; a non-empty hidden id is parsed
                    // and selects the update path.
                    int idEntidad = int.MinValue;
                    if (txtIdEntidad.Value != String.Empty)
                    {
                        idEntidad = Int32.Parse(txtIdEntidad.Value);
                        agregar = false;
                    }

                 

                    // The parent is the ProdExt query value when present, otherwise the company
                    // site from SessionInfo or, with no site (-1), the login company.
                    int idEntidadP = -1;

                    if (Request.QueryString["ProdExt"] != null)
                        idEntidadP = int.Parse(Request.QueryString["ProdExt"].ToString());
                    //Si es la primera compañía entonces es la misma.
                    else
                    {
                        if(SessionInfo.Current.IdCompanySite != -1)
                            idEntidadP = SessionInfo.Current.IdCompanySite;
                        else
                            idEntidadP = loginInfo.IdCompany;



                        if (Session["IdEntidad"] != null && Session["Tipo"].ToString() != "C")
                        {
                            if (SessionInfo.Current.IdCompanySite != -1)
                                idEntidadP = SessionInfo.Current.IdCompanySite;
                            else
                                idEntidadP = loginInfo.IdCompany;
                            
                        }
                    }
                    try
                    {
                        // vínculo stays 0 when the combo is hidden or left on its -1 placeholder.
                        int idVinculo = 0;
                        if (tdVinculacion2.Visible && cboVinculacion.SelectedValue != "-1")
                        {
                            idVinculo = int.Parse(cboVinculacion.SelectedValue);
                        }
                        Entity.IdEntidad = idEntidad;
                        // Kind "2" is stored for carriers or providers marked as
                        // material-and-transport suppliers: radio "T" with the box checked gives
                        // "2", radio "L" stays "L" whatever the box.
                        Entity.Type = ((radlTiposEntidades.SelectedValue == "T") || (radlTiposEntidades.SelectedValue == "P") ) && chkMaterialAndTrasportSupplier.Checked == true ? "2" : radlTiposEntidades.SelectedValue;
                            
                        // For updates by a user with the entity-type roles the kind comes from
                        // ddlEntityType instead, with the same "2" rule; the role test matches the
                        // one in Page_Load that shows that combo.
                        if (!agregar)
                        {
                            if ((Request.QueryString["Tipo"] != "C" && new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1382")) ||
                                (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1383") ||
                                 new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1384") ||
                                 new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1385") ||
                                 new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1386") ||
                                 new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1387")) ||
                                 new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1388"))
                            {
                                Entity.Type = ((ddlEntityType.SelectedValue == "T") || (ddlEntityType.SelectedValue == "P")) && chkMaterialAndTrasportSupplier.Checked == true ? "2" : ddlEntityType.SelectedValue;
                            }
                        }

                        // Text values are trimmed and combo values parsed, so a placeholder left
                        // selected is sent as -1.
                        Entity.NumeroEntidad = txtNumeroEntidad.Text.Trim();
                        Entity.NumeroCorporativo = txtNumeroCorporativo.Text.Trim();
                        Entity.RazonSocial = txtRazonSocial.Value.Trim();
                        Entity.Dir1 = txtDir1.Text.Trim();
                        Entity.Dir2 = txtDir2.Text.Trim();
                        Entity.IdPais = int.Parse(cboPais.SelectedValue);
                        Entity.Estado = cboEstado.SelectedItem.Text;
                        Entity.IdEstado = int.Parse(cboEstado.SelectedValue);
                        Entity.IdCiudad = int.Parse(cboCiudad.SelectedValue);
                        Entity.Ciudad = cboCiudad.SelectedItem.Text;
                        Entity.CP = txtCP.Text.Trim();
                        Entity.Telefono1 = txtTelefono1.Text.Trim();
                        Entity.Telefono2 = txtTelefono2.Text.Trim();
                        Entity.Fax = txtFax.Text.Trim();
                        Entity.RFC = txtRFC.Text.Trim();
                        Entity.Contacto = txtContacto.Text.Trim();
                        Entity.Email = txtEmail.Text.Trim();
                        Entity.PgWeb1 = txtPgWeb1.Text.Trim();
                        Entity.PgWeb2 = txtPgWeb2.Text.Trim();
                        Entity.Siglas = txtSiglas.Text.Trim();
                        Entity.Activo = chkActivo.Checked;
                        Entity.IdEntidadP = idEntidadP;
                        Entity.URLLogo = txtURLLogo.Value.Trim();
                        Entity.Curp = txtCurp.Text.Trim();
                        Entity.IdGiro = int.Parse(cboGiros.SelectedValue);
                        Entity.Productor = chkProductor.Checked;
                        Entity.NombreCorto = txtNombreCorto.Text.Trim();
                        // The contact login is sent only when the autocomplete has text and a
                        // valueID that is neither empty nor "0"; otherwise it is null.
                        Entity.LoginContacto = (!string.IsNullOrEmpty(txtAutoCompContacto.Text) && txtAutoCompContacto.valueID != "0" && !String.IsNullOrEmpty(txtAutoCompContacto.valueID)) ? txtAutoCompContacto.valueID : null;
                        Entity.IsDummy = chkIsDummy.Checked;
                        Entity.RepresentanteLegal = txtRepresentanteLegal.Text.Trim();
                        Entity.RFCRepresentanteLegal = txtRFCRepresentanteLegal.Text.Trim();
                        Entity.IdTimeZone = int.Parse(ddlTimeZone.SelectedValue);
                        Entity.IdDefaultLocation = int.Parse(ddlDefaultLocation.SelectedValue);
                        Entity.Vinculo = idVinculo;
                        // CAAT and badge number are sent as null while their boxes are hidden,
                        // rather than as empty text.
                        Entity.CAAT = txtCAAT.Visible ? txtCAAT.Text : null;
                        Entity.NumeroGafeteUnico = this.txtUniqueBadgeNumber.Visible ? txtUniqueBadgeNumber.Text : null;
                        Entity.IdDefaultInvoiceType = int.Parse(cmbDefaultInvoiceType.SelectedValue);

                        // EmitsCTM is assigned for clients alone; other kinds keep the value a new
                        // Entidad starts with.
                        if (Request.QueryString["Tipo"] == "L")
                            Entity.EmitsCTM = chkBoxEmitsCTM.Checked;
                        Entity.NEEC = txtNEEC.Text;

                        // CTPAT is parsed and set only when text was entered.
                        if (txtCTPAT.Text != string.Empty)
                            Entity.CTPAT = Int32.Parse(txtCTPAT.Text);

                        if (agregar)
                        {
                            // Short names must be unique. On insert the hidden id is empty, so
                            // TryParse fails and leaves idEntity at 0, which is passed as the
                            // record to exclude from the check.
                            int idEntity = -1;

                            Int32.TryParse(txtIdEntidad.Value, out idEntity);
                            if (EntidadBLL.ShortNameAlreadyExist(txtNombreCorto.Text.Trim(), idEntity))
                            {
                                cust.ErrorMessage = Resources.Errors.RepeatedShortName;
                                cust.IsValid = false;
                                return;
                            }

                            //Si el número es autogenerado no se envía
                            if (!txtNumeroEntidad.Enabled)
                            {                               
                                Entity.NumeroEntidad = null;
                            }

                            // Usar condición de error como sincronizador.
                            try
                            {
                                IdEntity = EntidadBLL.Insert(Entity);
                            }
                            catch
                            {
                                lblError.Text = string.Format(Resources.Errors.ErrorEntidad, Entity.NumeroEntidad);
                                return;
                            }
                            
                            // Si se ingresó un duns, lo asociamos por medio del id de la nueva compañía.
                            if (!String.IsNullOrWhiteSpace(txtDUNSNumber.Text))
                            {
                                dunsXEntityBLL.ApplyDUNSXEntidad(txtDUNSNumber.Text.Trim(), IdEntity);
                            }

                            if (extendedAddress)
                            {
                                AddressBLL addressBLL = new AddressBLL(getLoginInfo());
                                Address address = new Address();
                                address.IdEntity = IdEntity;
                                address.Street = txtStreet.Text;
                                address.ExtNumber = txtNumExt.Text;
                                address.IntNumber = txtNumInt.Text;
                                address.Neighborhood = txtNeighbord.Text;
                                addressBLL.insertAddess(address);
                            }

                            // The entity-by-entity link is skipped when Entity.EntityType equals
                            // EntityObjectType.Earth; otherwise it is inserted here, and updated
                            // on the update path.
                            if(Entity.EntityType != EntityObjectType.Earth)
                            {
                                EntidadBLL.InsertEntityByEntity(Entity);

                            }


                        }
                        else
                        {
                            // Updates reuse the existing id, so IdEntity and Entity.IdEntidad hold
                            // the same value on this path.
                            EntidadBLL.Update(Entity);

                            // Si se ingresó un duns, lo asociamos por medio del id de la compañía.
                            if (!String.IsNullOrWhiteSpace(txtDUNSNumber.Text))
                            {
                                dunsXEntityBLL.ApplyDUNSXEntidad(txtDUNSNumber.Text.Trim(), Entity.IdEntidad);
                            }

                            if (extendedAddress)
                            {

                                AddressBLL addressBLL = new AddressBLL(getLoginInfo());
                                Address address = new Address();
                                address.IdEntity = IdEntity;
                                address.Street = txtStreet.Text;
                                address.ExtNumber = txtNumExt.Text;
                                address.IntNumber = txtNumInt.Text;
                                address.Neighborhood = txtNeighbord.Text;
                                addressBLL.updateAddress(address);
                            }

                            if (Entity.EntityType != EntityObjectType.Earth)
                            {
                                EntidadBLL.UpdateEntityByEntity(Entity);

                            }

                        }


                        //Guarda Código SCAC
                        if (Request.QueryString["Tipo"] == "T")
                        {
                            // SCAC codes live in their own store for carriers: a missing code is
                            // inserted only when text was entered, and an existing one is
                            // overwritten with the box text even when that is empty.
                            EntidadFinder.IdEntidad = IdEntity;
                            EntityCompany = EntidadBLL.SelectScacCode(EntidadFinder);
                            if (EntityCompany == null && txtScac.Text.Trim() != "")
                            {
                                EntityCompany = new Entidad();
                                EntityCompany.IdEntidad = IdEntity;
                                EntityCompany.ScacCode = txtScac.Text;
                                EntidadBLL.InsertSCACCode(EntityCompany);
                            }
                            else if (EntityCompany != null)
                            {
                                EntityCompany.ScacCode = txtScac.Text;
                                EntidadBLL.UpdateScacCode(EntityCompany);
                            }
                        }
                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        // SQL Server error 2601 is a duplicate key in a unique index and shows the
                        // localized repeated-information text; other SQL errors show their own
                        // message. Both branches log the error and return before the grid and
                        // sector steps.
                        ErrorLog.Insert(ex);
                        if (ex.Number.Equals(2601))
                            cust.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + LocRM.GetString("Información Repetida");
                        else
                            cust.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + ex.Message;
                        cust.IsValid = false;
                        return;
                    }
                    catch (SupplyTrackValidationException SupplyTrackValidationEx)
                    {
                        // Unlike the SQL branch this one does not return, so the grid refresh,
                        // sector rewrite and redirect below still run after the message is set.
                        ErrorLog.Insert(SupplyTrackValidationEx);
                        cust.ErrorMessage = SupplyTrackValidationEx.Message;
                        cust.IsValid = false;
                    }

                    // Without a selected row the search is rerun from page 0 so the record shows
                    // in the list; with one, the edited values are written back into that row's
                    // cells at the indexes EditarEntidad reads, avoiding a new query.
                    if (grdEntidades.SelectedIndex == -1)
                    {
                        grdEntidades.CurrentPageIndex = 0;
                        DesplegarEntidades();
                    }
                    else
                    {
                        grdEntidades.SelectedItem.Cells[1].Text = txtNumeroEntidad.Text;
                        grdEntidades.SelectedItem.Cells[2].Text = txtNumeroCorporativo.Text;
                        grdEntidades.SelectedItem.Cells[3].Text = txtRazonSocial.Value;
                        grdEntidades.SelectedItem.Cells[4].Text = txtURLLogo.Value;
                        grdEntidades.SelectedItem.Cells[9].Text = txtIdEntidad.Value;
                        grdEntidades.SelectedItem.Cells[10].Text = txtDir1.Text;
                        grdEntidades.SelectedItem.Cells[11].Text = txtDir2.Text;
                        grdEntidades.SelectedItem.Cells[12].Text = cboPais.SelectedValue;
                        grdEntidades.SelectedItem.Cells[14].Text = cboCiudad.SelectedValue;
                        grdEntidades.SelectedItem.Cells[15].Text = txtCP.Text;
                        grdEntidades.SelectedItem.Cells[16].Text = txtTelefono1.Text;
                        grdEntidades.SelectedItem.Cells[17].Text = txtTelefono2.Text;
                        grdEntidades.SelectedItem.Cells[18].Text = txtFax.Text;
                        grdEntidades.SelectedItem.Cells[19].Text = txtRFC.Text;
                        grdEntidades.SelectedItem.Cells[20].Text = txtContacto.Text;
                        grdEntidades.SelectedItem.Cells[21].Text = txtEmail.Text;
                        grdEntidades.SelectedItem.Cells[22].Text = txtPgWeb1.Text;
                        grdEntidades.SelectedItem.Cells[23].Text = txtPgWeb2.Text;
                        grdEntidades.SelectedItem.Cells[24].Text = chkActivo.Checked.ToString();
                        grdEntidades.SelectedItem.Cells[25].Text = txtSiglas.Text;
                        grdEntidades.SelectedItem.Cells[26].Text = cboEstado.SelectedValue;
                        grdEntidades.SelectedItem.Cells[27].Text = txtCurp.Text;
                        grdEntidades.SelectedItem.Cells[28].Text = cboGiros.SelectedValue.Trim();
                        grdEntidades.SelectedItem.Cells[33].Text = "<IMG src='" + txtURLLogo.Value.Trim() + "' height='20'  border='0' alt='Logo'>";
                        grdEntidades.SelectedItem.Cells[34].Text = chkProductor.Checked.ToString();
                        grdEntidades.SelectedItem.Cells[35].Text = txtNombreCorto.Text;
                        grdEntidades.SelectedItem.Cells[36].Text = (!string.IsNullOrEmpty(txtAutoCompContacto.Text) && txtAutoCompContacto.valueID != "0" && !String.IsNullOrEmpty(txtAutoCompContacto.valueID)) ? txtAutoCompContacto.valueID : string.Empty;
                        grdEntidades.SelectedItem.Cells[42].Text = ddlDefaultLocation.SelectedValue;
                        grdEntidades.SelectedItem.Cells[50].Text = chkIsDummy.Checked.ToString();
                        if (tdVinculacion2.Visible)
                        {
                            grdEntidades.SelectedItem.Cells[39].Text = cboVinculacion.SelectedValue;
                        }
                        
                    }
                    //Se guardan los sectores
                    clsEntidad.EliminarRelacionesCatalogosXEntidad(ApplicationSettings.ConnectionString, Int32.Parse(txtIdEntidad.Value), 16);
                    // Sector links are rewritten from scratch: the record's existing links are
                    // deleted just above and one is inserted per checked item. The label then
                    // shows the item text for one sector, MasDeUnSector for two or more, and stays
                    // empty for none.
                    lblSector.InnerHtml = "";
                    int intChecked = 0;
                    for (int i = 0; i < chklSectores.Items.Count; i++)
                    {
                        if (chklSectores.Items[i].Selected)
                        {
                            clsEntidad.InsertarCatalogoXEntidad(ApplicationSettings.ConnectionString, Int32.Parse(txtIdEntidad.Value), Int32.Parse(chklSectores.Items[i].Value), 16);
                            intChecked++;
                        }
                    }

                    // With exactly one checked item, SelectedItem is that item, so its text is the
                    // sector shown.
                    if (intChecked == 1)
                        lblSector.InnerHtml = chklSectores.SelectedItem.Text;
                    if (intChecked > 1)
                        lblSector.InnerHtml = LocRM.GetString("MasDeUnSector");

                    //Se guarda el logotipo
                    if (txtURLLogo.Value.Length > 0)
                        divLogo.InnerHtml = "<img src='" + txtURLLogo.Value + "' alt='" + LocRM.GetString("Logotipo") + "' style='max-width:150px; max-height:100px;' />";

                    lblMensajes.Text = string.Empty;


                    // RegresarEntidad either redirects, which ends the request, or registers a
                    // script that returns the id to the opener and returns true, in which case the
                    // popups and redirect below are skipped.
                    if (RegresarEntidad())  //Hace un posible regreso del PopUp o Diferentes Forms
                    {
                        return;
                    }
                    // After an insert, customs agents get the Patentes popup for the new id; other
                    // kinds with chkUbicacion checked get the Ubicaciones popup with Refresh=1,
                    // and the box is unchecked and hidden.
                    if (agregar)
                    {
                        if (radlTiposEntidades.SelectedValue == "A")
                            ClientScript.RegisterClientScriptBlock(this.GetType(), "patentes", "<script>window.open('PatentesEntidad.aspx?IdEntidad=" + txtIdEntidad.Value + "', 'patentes', 'width=800, height=500, top=100, left=100, location=no, menubar=no, resizable=yes, status=no, toolbar=no, scrollbars=yes')</script>");
                        else
                          if (chkUbicacion.Checked)
                        {
                            chkUbicacion.Checked = false;
                            chkUbicacion.Visible = false;
                            ScriptManager.RegisterStartupScript(this.Page.FindControl("updGrid") as UpdatePanel, GetType(), "locations", "window.open('Ubicaciones.aspx?IdEntidad=" + txtIdEntidad.Value + "&Refresh=1&Tipo=" + radlTiposEntidades.SelectedValue + "', 'locations', 'width=800, height=500, top=100, left=100, location=no, menubar=no, resizable=yes, status=no, toolbar=no, scrollbars=yes');", true);
                        }
                    }
                    //Regresa al llamado hecho desde otro form o popup
                    if (Request.QueryString["ActCatalogo"] != null)
                        if (Request.QueryString["ActCatalogo"] == "1")
                            ScriptManager.RegisterStartupScript(this.Page.FindControl("updGrid") as UpdatePanel, this.GetType(), "me", "window.opener.__doPostBack('" + radlTiposEntidades.SelectedValue + "','" + txtIdEntidad.Value + "');window.close();", true);

                    chkActivo.Visible = true;

                    // The page reloads with the saved id so Page_Load fills the form from the
                    // database; the kind in the URL follows Entity.Type when it differs, e.g.
                    // "Tipo=P" saved as "2" redirects with "Tipo=2". ProdExt mode keeps
                    // ActCatalogo=1 and ProdExt=1.
                    if (Request.QueryString["ProdExt"] != null)
                        Response.Redirect("Entidades.aspx?ActCatalogo=1&ProdExt=1&Tipo=" + Request.QueryString["Tipo"].ToString() + "&IdEntidad=" + txtIdEntidad.Value);
                    else
                    {
                        if (Request.QueryString["Tipo"].ToString() == Entity.Type)
                            Response.Redirect("Entidades.aspx?Tipo=" + Request.QueryString["Tipo"].ToString() + "&IdEntidad=" + txtIdEntidad.Value);
                        else
                            Response.Redirect("Entidades.aspx?Tipo=" + Entity.Type + "&IdEntidad=" + txtIdEntidad.Value);
                    }
                }




                else
                {
                    // Duplicate numbers from the provider scan are reported through the client
                    // function mensajeExiste with the chosen resource text.
                    ScriptManager.RegisterStartupScript(Page, Page.ClientScript.GetType(), "selectDetail", "javascript:mensajeExiste('" + ErrMsg.ToString() + "');", true);
                }
            }
            catch (SupplyTrackValidationException SupplyTrackValidationEx) 
            {
                ErrorLog.Insert(SupplyTrackValidationEx, "Creating Entity");
                cust.ErrorMessage = SupplyTrackValidationEx.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Starts a blank form by redirecting to the page with only the kind, plus ActCatalogo and
        /// ProdExt in ProdExt mode, dropping the id and search flags; the redirect ends the
        /// request.
        /// </summary>
        protected void btnNuevo_Click(object sender, EventArgs e)
        {          
            try
            {
                if (Request.QueryString["ProdExt"] != null)
                {
                    enableControlsERP();
                    Response.Redirect("Entidades.aspx?ActCatalogo=1&ProdExt=1&Tipo=" + Request.QueryString["Tipo"].ToString());
                }
                else
                {
                    enableControlsERP();
                    Response.Redirect("Entidades.aspx?Tipo=" + Request.QueryString["Tipo"].ToString());
                }
            }
            catch (SupplyTrackValidationException exSt)
            {
                cust.ErrorMessage = exSt.Message;
                cust.IsValid = false;
            }

        }
        
        /// <summary>
        /// Fills the form from the chosen row, then, for a catalog popup with ActCatalogo=1, posts
        /// the id back to the opener with CtlRetorno as target when given, else the kind.
        /// RegresarEntidad may then redirect or register its own return script, and in
        /// ConsultarEntidades mode the page reloads on the id from cell 9.
        /// </summary>
        protected void grdEntidades_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                EditarEntidad();
                //Regresa al llamado hecho desde otro form o popup
                if (Request.QueryString["ActCatalogo"] != null)
                {
                    if (Request.QueryString["ActCatalogo"] == "1")
                        if(!string.IsNullOrEmpty(Request.QueryString["CtlRetorno"]))
                            ScriptManager.RegisterStartupScript(this.Page.FindControl("updGrid") as UpdatePanel, this.GetType(), "me", "javascript:window.opener.__doPostBack('" + Request.QueryString["CtlRetorno"] + "','" + txtIdEntidad.Value + "');window.close();", true);
                        else
                            ScriptManager.RegisterStartupScript(this.Page.FindControl("updGrid") as UpdatePanel, this.GetType(), "me", "javascript:window.opener.__doPostBack('" + radlTiposEntidades.SelectedValue + "','" + txtIdEntidad.Value + "');window.close();", true);
                    
                }
                RegresarEntidad();
                chkActivo.Visible = true;
                if (Request.QueryString["ConsultarEntidades"] != null)
                    Response.Redirect("Entidades.aspx?Tipo=" + Request.QueryString["Tipo"].ToString() + "&IdEntidad=" + grdEntidades.SelectedItem.Cells[9].Text);
            }
            catch (SupplyTrackValidationException exSt)
            {
                cust.ErrorMessage = exSt.Message;
                cust.IsValid = false;
            }
        }
      
        /// <summary>
        /// Reloads the states for the new country, which also resets the cities.
        /// </summary>
        protected void cboPais_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                LlenarComboEstado(int.Parse(cboPais.SelectedValue), -1);
            }
            catch (SupplyTrackValidationException exSt)
            {
                cust.ErrorMessage = exSt.Message;
                cust.IsValid = false;
            }
        }
        
        /// <summary>
        /// Rebuilds the requested page from the cached result table with the saved sort expression,
        /// so no query runs; the form is cleared first because LimpiarControles also drops the grid
        /// selection.
        /// </summary>
        private void grdEntidades_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            try
            {
                LimpiarControles(true);
                grdEntidades.CurrentPageIndex = e.NewPageIndex;
                DataView dv = new DataView((DataTable)ViewState["tblEntidades"]);
                dv.Sort = ViewState["Orden"].ToString();
                grdEntidades.DataSource = dv;
                grdEntidades.DataBind();
                grdEntidades.PagerStyle.CssClass = "GridPager_ST";
            }
            catch (SupplyTrackValidationException exSt)
            {
                cust.ErrorMessage = exSt.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// A new search resets to page 0 and drops the selection, so a later save reruns the search
        /// instead of patching a row.
        /// </summary>
        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                if (grdEntidades.PageCount > 0)
                    grdEntidades.CurrentPageIndex = 0;
                grdEntidades.SelectedIndex = -1;
                DesplegarEntidades();
            }
            catch (SupplyTrackValidationException exSt)
            {
                cust.ErrorMessage = exSt.Message;
                cust.IsValid = false;
            }

        }

        /// <summary>
        /// The sort expression is stored in ViewState["Orden"] so paging keeps the order; the
        /// current page index is left unchanged.
        /// </summary>
        private void grdEntidades_SortCommand(object source, DataGridSortCommandEventArgs e)
        {
            try
            {
                LimpiarControles(true);
                DataView dv = new DataView((DataTable)ViewState["tblEntidades"]);
                dv.Sort = e.SortExpression;
                ViewState["Orden"] = e.SortExpression;
                grdEntidades.DataSource = dv;
                grdEntidades.DataBind();
                grdEntidades.PagerStyle.CssClass = "GridPager_ST";
            }
            catch (SupplyTrackValidationException exSt)
            {
                cust.ErrorMessage = exSt.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Reloads the cities for the new state.
        /// </summary>
        protected void cboEstado_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                LlenarComboCiudad(int.Parse(cboEstado.SelectedValue), -1);
            }
            catch (SupplyTrackValidationException exSt)
            {
                cust.ErrorMessage = exSt.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Localizes the link texts of data rows; the locations link switches its URL from
        /// Refresh=0 to Refresh=1 while the capture rows (tr1) are shown. Nothing is changed while
        /// LocRM has not been created.
        /// </summary>
        private void grdEntidades_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.SelectedItem)
                {
                    if (LocRM != null)
                    {
                        ((LinkButton)e.Item.Cells[0].Controls[0]).Text = LocRM.GetString("Seleccionar");
                        ((HyperLink)e.Item.Cells[6].Controls[0]).Text = LocRM.GetString("Ver");
                        ((HyperLink)e.Item.Cells[7].Controls[0]).Text = LocRM.GetString("Ver");
                        ((HyperLink)e.Item.Cells[8].Controls[0]).Text = LocRM.GetString("Ver");
                        ((HyperLink)e.Item.Cells[29].Controls[0]).Text = LocRM.GetString("Ver");
                        ((HyperLink)e.Item.Cells[30].Controls[0]).Text = LocRM.GetString("Ver");
                        ((HyperLink)e.Item.Cells[31].Controls[0]).Text = LocRM.GetString("Ver");
                        ((HyperLink)e.Item.Cells[32].Controls[0]).Text = LocRM.GetString("Ver");
                        HyperLink hlLocations = (HyperLink)e.Item.Cells[5].Controls[0];
                        hlLocations.Text = LocRM.GetString("Ver");
                        if (tr1.Visible)
                        {
                            hlLocations.NavigateUrl = hlLocations.NavigateUrl.Replace("Refresh=0", "Refresh=1");  //Accion de Ver Ubicaciones
                        }
                    }
                }
            }
            catch (SupplyTrackValidationException exSt)
            {
                cust.ErrorMessage = exSt.Message;
                cust.IsValid = false;
            }
        }
      
        /// <summary>
        /// Switching kind relabels the title, clears the form but keeps the number box, and reruns
        /// the search when a number is present.
        /// </summary>
        protected void radlTiposEntidades_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lblEntidad.Text = radlTiposEntidades.SelectedItem.Text;
                LimpiarControles(false);
                if (txtNumeroEntidad.Text.Trim() != "")
                    DesplegarEntidades();
            }
            catch (SupplyTrackValidationException exSt)
            {
                cust.ErrorMessage = exSt.Message;
                cust.IsValid = false;
            }
        }
        
        /// <summary>
        /// Reloads in search mode: Funcion=ConsultarEntidad1 with ConsultarEntidades triggers the
        /// search in Page_Load, and OcultarCampos hides the capture rows.
        /// </summary>
        protected void btnConsultar_Click(object sender, EventArgs e)
        {
            try
            {
                Response.Redirect("Entidades.aspx?Tipo=" + Request.QueryString["Tipo"].ToString() + "&Funcion=ConsultarEntidad1&OcultarCampos=Si&ConsultarEntidades=");
            }
            catch (SupplyTrackValidationException exSt)
            {
                cust.ErrorMessage = exSt.Message;
                cust.IsValid = false;
            }
        }
        
        /// <summary>
        /// Clears the search inputs and the grid; the cached table is emptied in place so its
        /// columns remain for the empty bind, and a fresh DataTable stands in when nothing was
        /// cached. The ERP locks are lifted and "active" is checked again as the search filter
        /// default.
        /// </summary>
        protected void bntNuevaBusqueda_Click(object sender, EventArgs e)
        {
            try
            {
                enableControlsERP();

                txtNumeroEntidad.Text = string.Empty;
                txtNumeroCorporativo.Text = string.Empty;
                txtRazonSocial.Value = string.Empty;
                tblEntities.Visible = false;

                DataTable dt = (DataTable)ViewState["tblEntidades"] ?? new DataTable();
                dt.Rows.Clear();
                grdEntidades.DataSource = dt;
                grdEntidades.DataBind();
                lblMensajes.Text = string.Empty;
                txtTAXID.Text = string.Empty;
                txtNEEC.Text = string.Empty;
                txtDUNSNumber.Text = string.Empty;
                chkActivo.Checked = true;
            }
            catch (SupplyTrackValidationException exSt)
            {
                cust.ErrorMessage = exSt.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Copies the pager cell's ColumnSpan into an explicit colspan attribute as the pager row
        /// is created.
        /// </summary>
        protected void grdEntidades_ItemCreated(object sender, DataGridItemEventArgs e)
        {
            try
            {
                if (e.Item.ItemType == ListItemType.Pager)
                {
                    if (e.Item.Cells.Count > 0)
                    {
                        e.Item.Cells[0].Attributes.Add("colspan", e.Item.Cells[0].ColumnSpan.ToString());
                    }
                }
            }
            catch (SupplyTrackValidationException exSt)
            {
                cust.ErrorMessage = exSt.Message;
                cust.IsValid = false;
            }
        }

      /// <summary>
      /// Asks the client to run Formato() when the grid panel loads; the script key is built from
      /// DateTime.Now.
      /// </summary>
      protected void udpGrid_Load(object sender, EventArgs e)
      {
          try
          {
              ScriptManager.RegisterStartupScript(this.FindControl("updGrid") as UpdatePanel, this.GetType(), DateTime.Now.ToString(), "Formato();", true);
          }
          catch (SupplyTrackValidationException exSt)
          {
              cust.ErrorMessage = exSt.Message;
              cust.IsValid = false;
          }
        }
        /// <summary>
        /// Choosing a giro other than the placeholder at index 0 shows tr16 and clears the producer
        /// box; returning to the placeholder hides tr16.
        /// </summary>
        protected void CboGiros_SelectedIndex(object sender, EventArgs e)
        {
            if (cboGiros.SelectedIndex != 0)
            {
                tr16.Visible = true;
                chkProductor.Checked = false;
            }
            else
            {
                tr16.Visible = false;
            }
        }

        #endregion
        
        #region Methods

        /// <summary>
        /// The values added here are the kind codes tested by the switches in Page_Load,
        /// DesplegarEntidades and RegresarEntidad, and the call order sets their display order.
        /// </summary>
        private void DesplegarTiposEntidades()
        {
            AgregarItemRadL(radlTiposEntidades, LocRM.GetString("Companias"), "C");
            AgregarItemRadL(radlTiposEntidades, LocRM.GetString("Proveedores"), "P");
            AgregarItemRadL(radlTiposEntidades, LocRM.GetString("ProveedoresTransporte"), "T");
            AgregarItemRadL(radlTiposEntidades, LocRM.GetString("Clientes"), "L");
            AgregarItemRadL(radlTiposEntidades, LocRM.GetString("AgentesAduanales"), "A");
            AgregarItemRadL(radlTiposEntidades, LocRM.GetString("Almacenes"), "M");
            AgregarItemRadL(radlTiposEntidades, LocRM.GetString("Servicios"), "X");
            AgregarItemRadL(radlTiposEntidades, Resources.SupplyTrack.InsuranceCompany, "S");
        }
        
        /// <summary>
        /// Adds an item from its text, then sets the value on the last item, which is the one just
        /// added.
        /// </summary>
        private void AgregarItemRadL(RadioButtonList RadL, string Texto, string Valor)
        {
            RadL.Items.Add(Texto);
            RadL.Items[RadL.Items.Count - 1].Value = Valor;
        }
        
        /// <summary>
        /// Toggles between capture and search layout: true shows the capture rows and
        /// Aplicar/Consultar with mandatory CSS classes, false hides them, clears those classes and
        /// shows Buscar and the search-reset button.
        /// </summary>
        private void MostrarCampos(bool Mostrar)
        {
            trNombreCorto.Visible = Mostrar;
            tdCeldaIzq.Visible = Mostrar;
            tdCeldaDer.Visible = Mostrar;
            tr1.Visible = Mostrar;
            tr2.Visible = Mostrar;
            tr3.Visible = Mostrar;
            tr4.Visible = Mostrar;
            tr5.Visible = Mostrar;
            tr6.Visible = Mostrar;
            tr7.Visible = Mostrar;
            tr8.Visible = Mostrar;
            tr9.Visible = Mostrar;
            tr10.Visible = Mostrar;
            tr11.Visible = Mostrar;
            tr12.Visible = Mostrar;
            tr13.Visible = Mostrar;
            tr14.Visible = Mostrar;
            tr15.Visible = Mostrar;
            tr16.Visible = Mostrar;
            tr17.Visible = Mostrar;
            tr18.Visible = Mostrar;
            this.trInvoiceType.Visible = Mostrar;
            btnConsultar.Visible = Mostrar;
            btnAplicar.Visible = Mostrar;
            cboCiudad.CssClass = Mostrar ? "ComboObligatorio" : string.Empty;
            cboEstado.CssClass = cboCiudad.CssClass;
            cboPais.CssClass = cboCiudad.CssClass;
            cboGiros.CssClass = cboCiudad.CssClass;
            txtNumeroEntidad.CssClass = Mostrar ? "CampoObligatorio" : string.Empty;
            txtNombreCorto.CssClass = txtNumeroEntidad.CssClass;
            txtRazonSocial.Attributes.Add("class", txtNumeroEntidad.CssClass  );
            txtRFC.CssClass = txtNumeroEntidad.CssClass;
            txtDir1.CssClass = txtNumeroEntidad.CssClass;
            txtTelefono1.CssClass = txtNumeroEntidad.CssClass;
            btnBuscar.Visible = !Mostrar;
            bntNuevaBusqueda.Visible = !Mostrar;

            this.lblDUNS.Visible = Mostrar;
            this.txtDUNSNumber.Visible = Mostrar;

            this.lblUniqueBadgeNumber.Visible = Mostrar;
            this.txtUniqueBadgeNumber.Visible = Mostrar;
        }
        
        /// <summary>
        /// Binds a combo to the view and, when asked, puts a "(------)" item of value -1 at index
        /// 0; for an empty view its text becomes NoRegistros, e.g. a state with no cities leaves a
        /// single -1 item labelled with that text.
        /// </summary>
        private void LlenarCombo(DropDownList cbo, DataView dv, string strTexto, string strValor, bool AgregarItem)
        {
            try
            {
                cbo.DataTextField = strTexto;
                cbo.DataValueField = strValor;
                cbo.DataSource = dv;
                cbo.DataBind();
                if (AgregarItem)
                {
                    ListItem item = new ListItem("(------)", "-1");
                    if (dv.Count == 0)
                        item.Text = LocRM.GetString("NoRegistros");
                    cbo.Items.Insert(0, item);
                }
            }
            catch (SupplyTrackValidationException exSt)
            {
                cust.ErrorMessage = exSt.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Copies the selected grid row into the form, then loads what the grid does not carry
        /// (SCAC, material-and-transport flag, detailed address, entity type and DUNS) from the
        /// BLLs. IdEntity is set first because LoadLocations, CargarComboContactos,
        /// ConsultarSectores and the lookups read it or txtIdEntidad.
        /// </summary>
        private void EditarEntidad()
        {
            //Se llenan los campos de captura.
            Entidad _Entity = new Entidad();
            // Cell 9 must hold a positive id, since later steps parse txtIdEntidad.
            IdEntity = int.Parse(grdEntidades.SelectedItem.Cells[9].Text);
            LoadLocations();
            

            txtNumeroEntidad.Text = grdEntidades.SelectedItem.Cells[1].Text;
            // DataGrid renders an empty cell as "&nbsp;", so that text is mapped back to an empty
            // field here and in the reads below.
            if (grdEntidades.SelectedItem.Cells[2].Text.Equals("&nbsp;"))
                txtNumeroCorporativo.Text = string.Empty;
            else
                txtNumeroCorporativo.Text = grdEntidades.SelectedItem.Cells[2].Text;
            if (grdEntidades.SelectedItem.Cells[3].Text != "&nbsp;")
                txtRazonSocial.Value = grdEntidades.SelectedItem.Cells[3].Text;
            else
                txtRazonSocial.Value = string.Empty;
            if (grdEntidades.SelectedItem.Cells[10].Text != "&nbsp;")
                txtDir1.Text = grdEntidades.SelectedItem.Cells[10].Text;
            else
                txtDir1.Text = string.Empty;
            if (grdEntidades.SelectedItem.Cells[11].Text.Equals("&nbsp;"))
                txtDir2.Text = string.Empty;
            else
                txtDir2.Text = grdEntidades.SelectedItem.Cells[11].Text;
            // Order matters because each combo is refilled for its parent before its value is
            // looked up: country from cell 12, states for that country, state from cell 26, cities
            // for that state, city from cell 14.
            BuscarEnCombo(cboPais, grdEntidades.SelectedItem.Cells[12].Text);
            LlenarComboEstado(int.Parse(cboPais.SelectedValue), -1);
            BuscarEnCombo(cboEstado, grdEntidades.SelectedItem.Cells[26].Text);
            LlenarComboCiudad(int.Parse(cboEstado.SelectedValue), -1);
            if (grdEntidades.SelectedItem.Cells[14].Text.Equals("&nbsp;"))
                BuscarEnCombo(cboCiudad, "(------)");
            else
                BuscarEnCombo(cboCiudad, grdEntidades.SelectedItem.Cells[14].Text);
            if (grdEntidades.SelectedItem.Cells[15].Text.Equals("&nbsp;"))
                txtCP.Text = string.Empty;
            else
                txtCP.Text = grdEntidades.SelectedItem.Cells[15].Text;
            if (grdEntidades.SelectedItem.Cells[16].Text.Equals("&nbsp;"))
                txtTelefono1.Text = string.Empty;
            else
                txtTelefono1.Text = grdEntidades.SelectedItem.Cells[16].Text;
            if (grdEntidades.SelectedItem.Cells[17].Text.Equals("&nbsp;"))
                txtTelefono2.Text = string.Empty;
            else
                txtTelefono2.Text = grdEntidades.SelectedItem.Cells[17].Text;
            if (grdEntidades.SelectedItem.Cells[18].Text.Equals("&nbsp;"))
                txtFax.Text = string.Empty;
            else
                txtFax.Text = grdEntidades.SelectedItem.Cells[18].Text;
            if (grdEntidades.SelectedItem.Cells[19].Text.Equals("&nbsp;"))
                txtRFC.Text = string.Empty;
            else
                txtRFC.Text = grdEntidades.SelectedItem.Cells[19].Text;
            if (grdEntidades.SelectedItem.Cells[20].Text.Equals("&nbsp;"))
                txtContacto.Text = string.Empty;
            else
                txtContacto.Text = grdEntidades.SelectedItem.Cells[20].Text;
            if (grdEntidades.SelectedItem.Cells[21].Text.Equals("&nbsp;"))
                txtEmail.Text = string.Empty;
            else
                txtEmail.Text = grdEntidades.SelectedItem.Cells[21].Text;
            if (grdEntidades.SelectedItem.Cells[22].Text.Equals("&nbsp;"))
                txtPgWeb1.Text = string.Empty;
            else
                txtPgWeb1.Text = grdEntidades.SelectedItem.Cells[22].Text;
            if (grdEntidades.SelectedItem.Cells[23].Text.Equals("&nbsp;"))
                txtPgWeb2.Text = string.Empty;
            else
                txtPgWeb2.Text = grdEntidades.SelectedItem.Cells[23].Text;
            if (grdEntidades.SelectedItem.Cells[25].Text.Equals("&nbsp;"))
                txtSiglas.Text = string.Empty;
            else
                txtSiglas.Text = grdEntidades.SelectedItem.Cells[25].Text;
            if (grdEntidades.SelectedItem.Cells[4].Text.Equals("&nbsp;"))
                txtURLLogo.Value = string.Empty;
            else
                txtURLLogo.Value = grdEntidades.SelectedItem.Cells[4].Text;
            if (txtURLLogo.Value.Length > 0)
                divLogo.InnerHtml = "<img src='" + txtURLLogo.Value + "' alt='" + LocRM.GetString("Logotipo") + "' style='max-width:150px; max-height:100px;' />";
            else
                divLogo.InnerHtml = string.Empty;
            // These cells must hold "True" or "False", the text btnAplicar_Click writes with
            // bool.ToString().
            chkActivo.Checked = Boolean.Parse(grdEntidades.SelectedItem.Cells[24].Text);
            chkProductor.Checked = Boolean.Parse(grdEntidades.SelectedItem.Cells[34].Text);
            chkIsDummy.Checked = Boolean.Parse(grdEntidades.SelectedItem.Cells[50].Text);
            if (grdEntidades.SelectedItem.Cells[27].Text.Equals("&nbsp;"))
                txtCurp.Text = string.Empty;
            else
                txtCurp.Text = grdEntidades.SelectedItem.Cells[27].Text;
            if (grdEntidades.SelectedItem.Cells[35].Text != "&nbsp;")
                txtNombreCorto.Text = grdEntidades.SelectedItem.Cells[35].Text;
            else
                txtNombreCorto.Text = string.Empty;
            BuscarEnCombo(cboGiros, grdEntidades.SelectedItem.Cells[28].Text.Trim());            
            ConsultarSectores();
            chkUbicacion.Checked = false;
            chkUbicacion.Visible = false;
            lblLocation.Visible = false;
            // The contact login from cell 36 fills the autocomplete with the matching user's name.
            CargarComboContactos(int.Parse(txtIdEntidad.Value),grdEntidades.SelectedItem.Cells[36].Text);
            if (grdEntidades.SelectedItem.Cells[37].Text != "&nbsp;")
            {
                txtRepresentanteLegal.Text = grdEntidades.SelectedItem.Cells[37].Text;
            }
            else 
            {
                txtRepresentanteLegal.Text = string.Empty;
            }
            if (grdEntidades.SelectedItem.Cells[38].Text != "&nbsp;")
            {
                txtRFCRepresentanteLegal.Text = grdEntidades.SelectedItem.Cells[38].Text;
            }
            else
            {
                txtRFCRepresentanteLegal.Text = string.Empty;
            }
            if (tdVinculacion1.Visible)
            {
                // A vinculación code missing from the combo falls back to the -1 placeholder.
                if (cboVinculacion.Items.FindByValue(grdEntidades.SelectedItem.Cells[39].Text) == null)
                {
                    cboVinculacion.SelectedValue = "-1";
                }
                else
                {
                    cboVinculacion.SelectedValue = grdEntidades.SelectedItem.Cells[39].Text;
                }
            }
            // Time zone and default location values missing from their combos select the first
            // item instead.
            if (ddlTimeZone.Items.FindByValue(grdEntidades.SelectedItem.Cells[41].Text) == null)
            {
                ddlTimeZone.SelectedIndex = 0;
            }
            else
                ddlTimeZone.SelectedValue = grdEntidades.SelectedItem.Cells[41].Text;

            if (ddlDefaultLocation.Items.FindByValue(grdEntidades.SelectedItem.Cells[42].Text) == null)
            {
                ddlDefaultLocation.SelectedIndex = 0;
            }
            else
                ddlDefaultLocation.SelectedValue = grdEntidades.SelectedItem.Cells[42].Text;

            // The invoice type is restored only while its row is visible; a code missing from the
            // combo falls back to -1.
            if (trInvoiceType.Visible)
            {

                if (cmbDefaultInvoiceType.Items.FindByValue(grdEntidades.SelectedItem.Cells[45].Text) == null)
                    cmbDefaultInvoiceType.SelectedValue = "-1";
                else
                    cmbDefaultInvoiceType.SelectedValue = grdEntidades.SelectedItem.Cells[45].Text;
            }
               

            if (grdEntidades.SelectedItem.Cells[46].Text.Equals("&nbsp;"))
                txtNEEC.Text = string.Empty;
            else
                txtNEEC.Text = grdEntidades.SelectedItem.Cells[46].Text;

            if (grdEntidades.SelectedItem.Cells[47].Text.Equals("&nbsp;"))
                txtCTPAT.Text = string.Empty;
            else
                txtCTPAT.Text = grdEntidades.SelectedItem.Cells[47].Text;

            if (grdEntidades.SelectedItem.Cells[48].Text.Equals("&nbsp;"))
                txtCAAT.Text = string.Empty;
            else
                txtCAAT.Text = grdEntidades.SelectedItem.Cells[48].Text;

            if (grdEntidades.SelectedItem.Cells[49].Text.Equals("&nbsp;"))
                txtUniqueBadgeNumber.Text = string.Empty;
            else
                txtUniqueBadgeNumber.Text = grdEntidades.SelectedItem.Cells[49].Text;

            // The SCAC code is not a grid column, so it is looked up per record.
            var boll = new EntidadBLL(new LoginInfo());
            var filter = new EntidadFinder();
            var eScacCode = new Entidad();
            filter.IdEntidad = IdEntity;
            eScacCode = boll.SelectScacCode(filter);
            if (eScacCode != null)
            {
                txtScac.Text = eScacCode.ScacCode;
            }
            // Kind '2' marks a material-and-transport supplier and checks the matching box.
            _Entity = boll.Select(IdEntity);
            if (_Entity != null)
                if (_Entity.Tipo == '2')
                {
                    chkMaterialAndTrasportSupplier.Checked = true;


                }
            //Se cambia si el number entity va a poder ser permitido o no
            disableControlsERP();
            // For records with a detailed address the four address fields are loaded and Dir1
            // stops being required; otherwise the street and exterior-number validators are turned
            // off.
            if (ExtendedAddress)
            {
                AddressBLL addressBLL = new AddressBLL(getLoginInfo());
                Address address = new Address();
                address.IdEntity = IdEntity;
                address = addressBLL.selectAddres(address);
                txtStreet.Text = address.Street;
                txtNumExt.Text = address.ExtNumber;
                txtNumInt.Text = address.IntNumber;
                txtNeighbord.Text = address.Neighborhood;
                reqDir1.Enabled = false;
            }
            else
            {
                rfvStreet.Enabled = false;
                rfvNumExt.Enabled = false;
            }

            // Same role test as in Page_Load, but the 1382 clause looks at the loaded record's
            // kind; the combo then selects the kind character as text, matching the StringVar1
            // values bound by LlenarMostrarComboEntityType.
            if ((_Entity.Tipo != 'C'  && new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1382")) ||
                        (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1383") ||
                        new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1384") ||
                        new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1385") ||
                        new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1386") ||
                        new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1387")) ||
                        new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1388"))
                ddlEntityType.SelectedValue = _Entity.Tipo.ToString();


            // A DUNS number is shown when one is linked to the record.
            DUNSXEntidadBLL dunsXEntityBLL = new DUNSXEntidadBLL(getLoginInfo());

            DUNSXEntidad entity = dunsXEntityBLL.SelectDUNSXEntidadByIdEntidad(_Entity.IdEntidad);
            if (entity != null)
                txtDUNSNumber.Text = entity.DUNS;
        }

        /// <summary>
        /// -1 resets the combo to its placeholder; otherwise the state's cities are loaded. A city
        /// id above -1 is sought by value and, if the placeholder stays selected, by its catalog
        /// name, which BuscarEnCombo matches in its text pass.
        /// </summary>
        private void LlenarComboCiudad(int idEstado, int idCiudad)
        {
            try
            {
                if (idEstado == -1)
                    LimpiarCombo(cboCiudad);
                else
                {
                    DataView dvCiudades = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, idEstado, 10, true, Session["culture"].ToString()).Tables[0].DefaultView;
                    dvCiudades.Sort = " Nombre asc ";
                    LlenarCombo(cboCiudad, dvCiudades, "Nombre", "IdCatalogo", true);
                    if (idCiudad > -1)
                    {
                        BuscarEnCombo(cboCiudad, idCiudad.ToString());
                        if (cboCiudad.SelectedValue == "-1")
                            BuscarEnCombo(cboCiudad, new CatalogoBLL(new LoginInfo()).SelectNameFromCatalogo(new Catalogo { IdCatalog = idCiudad } ));
                    }
                }
            }
            catch (SupplyTrackValidationException exSt)
            {
                cust.ErrorMessage = exSt.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Cities are cleared first so they do not keep entries for a previous country, and -1
        /// resets the states too. Otherwise VerificarPais toggles the RFC validators for the
        /// country, states are loaded, idEstado is selected (callers here pass -1, selecting the
        /// placeholder) and cities are reloaded for it, which for -1 just clears them.
        /// </summary>
        private void LlenarComboEstado(int idPais, int idEstado)
        {
            try
            {
                LimpiarCombo(cboCiudad);
                if (idPais == -1)
                    LimpiarCombo(cboEstado);
                else
                {
                    VerificarPais(idPais);
                    DataView dvEstados = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, idPais, 23, true, Session["culture"].ToString()).Tables[0].DefaultView;
                    dvEstados.Sort = " Nombre asc ";
                    LlenarCombo(cboEstado, dvEstados, "Nombre", "IdCatalogo", true);
                    cboEstado.SelectedValue = idEstado.ToString();
                    LlenarComboCiudad(idEstado, -1);
                }
            }
            catch (SupplyTrackValidationException exSt)
            {
                cust.ErrorMessage = exSt.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Leaves the combo with the single "(------)" placeholder of value -1, the value the parse
        /// calls elsewhere treat as "none".
        /// </summary>
        private void LimpiarCombo(DropDownList cbo)
        {
            try
            {
                cbo.Items.Clear();
                cbo.Items.Insert(0, new ListItem("(------)", "-1"));
            }
            catch (SupplyTrackValidationException exSt)
            {
                cust.ErrorMessage = exSt.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Resets the capture form to a blank record. The country and giro placeholders get their
        /// "(------)" text back because BuscarEnCombo may have renamed the selected item, and
        /// clearing the grid selection makes the next save rerun the search. LoadLocations runs
        /// first against the current IdEntity.
        /// </summary>
        private void LimpiarControles(bool LimpiarNumeroEntidad)
        {

            LoadLocations();
            if (LimpiarNumeroEntidad)
                txtNumeroEntidad.Text = string.Empty;
            txtNombreCorto.Text = string.Empty;
            txtNumeroCorporativo.Text = string.Empty;
            txtRazonSocial.Value = string.Empty;
            txtDir1.Text = string.Empty;
            txtDir2.Text = string.Empty;
            cboPais.SelectedValue = "-1";
            cboPais.SelectedItem.Text = "(------)";
            LlenarComboCiudad(-1, -1);
            LlenarComboEstado(-1, -1);
            txtCP.Text = string.Empty;
            txtTelefono1.Text = string.Empty;
            txtTelefono2.Text = string.Empty;
            txtFax.Text = string.Empty;
            txtRFC.Text = string.Empty;
            txtContacto.Text = string.Empty;
            txtEmail.Text = string.Empty;
            txtPgWeb1.Text = string.Empty;
            txtPgWeb2.Text = string.Empty;
            txtSiglas.Text = string.Empty;
            txtRFCRepresentanteLegal.Text = string.Empty;
            txtRepresentanteLegal.Text = string.Empty;
            chkUbicacion.Checked = false;
            chkUbicacion.Visible = true;
            lblLocation.Visible = true;
            grdEntidades.SelectedIndex = -1;
            txtURLLogo.Value = string.Empty;
            divLogo.InnerHtml = string.Empty;
            txtCurp.Text = string.Empty;
            cboGiros.SelectedValue = "-1";
            cboGiros.SelectedItem.Text = "(------)";
            cboVinculacion.SelectedValue = "-1";
            ddlTimeZone.SelectedValue = "-1";
            chklSectores.SelectedIndex = -1;
            lblSector.InnerHtml = string.Empty;
            lblMensajes.Text = string.Empty;
            txtAutoCompContacto.Clear();


        }

        /// <summary>
        /// Queries records matching the search boxes and binds them. Users without
        /// Session["IdEntidad"], company users and CE=1 requests search under
        /// Session["IdCompania"]; customs-agent users search under their entity's parent; other
        /// entity users search under their own entity with the company filter set to int.MinValue.
        /// The result is cached for paging only when it has 1 to 99 rows.
        /// </summary>
        private void DesplegarEntidades()
        {
            try
            {
                string tipo = string.Empty;
                int idCompany = int.Parse(Session["IdCompania"].ToString());
                int filterCompany = int.Parse(Session["IdCompania"].ToString());
                DataTable Ds;
                string message;

                if (Session["IdEntidad"] != null && Session["Tipo"].ToString() != "C" && !ViewCompanyEntities)
                {
                    if (Session["IdEntidad"] != null && Session["Tipo"].ToString() == "A")
                    {
                        LoginInfo loginInfo = getLoginInfo();
                        EntidadBLL entityBLL = new EntidadBLL(loginInfo);
                        idCompany = entityBLL.selectEntidadPByIdEntidad(Int32.Parse(Session["IdEntidad"].ToString()));
                    }
                    else
                    {
                        idCompany = int.Parse(Session["IdEntidad"].ToString());
                        filterCompany = int.MinValue;
                    }
                    message = Session["Entidad"].ToString();
                }
                else
                    message = Session["Compania"].ToString();

                // HideCredentialSearch is set when the user holds the role tied to the kind (983
                // for P, 985 for T, 986 for A, 982 for L); for "Z" it is set only when both 985
                // and 986 are held, because seeAllEntities is false in that case alone.
                bool HideCredentialSearch = false;
                bool seeAllEntities;
                switch (radlTiposEntidades.SelectedValue)
                {
                    case "P":
                        if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("983"))
                            HideCredentialSearch = true;
                        break;
                    case "T":
                        if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("985"))
                            HideCredentialSearch = true;
                        break;
                    case "C":
                        break;
                    case "A":
                        if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("986"))
                            HideCredentialSearch = true;
                        break;
                    case "L":
                        if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("982"))
                            HideCredentialSearch = true;
                        break;
                    case "Z":
                        seeAllEntities = !new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("985") ||
                                         !new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("986");
                        if (!seeAllEntities)
                            HideCredentialSearch = true;
                        break;
                }
                // An empty name search is sent as "%" rather than as empty text.
                string sRazonSocial = "%";
                if (txtRazonSocial.Value.Trim() != string.Empty)
                    sRazonSocial = txtRazonSocial.Value.Trim();

                // ServiceSuppliers=true searches kind "Y", otherwise the radio kind; the
                // material-and-transport box overrides both with "2".
                if (Request.QueryString["ServiceSuppliers"] != null && Request.QueryString["ServiceSuppliers"] == "true")
                {
                    tipo = "Y";
                }
                else
                {
                    tipo = radlTiposEntidades.SelectedValue;
                }
                if (chkMaterialAndTrasportSupplier.Checked == true)
                    tipo = "2";
                // ProdExt searches producers of the company given in its value, without the
                // credential and company-filter arguments.
                if (Request.QueryString["ProdExt"] != null)
                {
                    idCompany = int.Parse(Request.QueryString["ProdExt"].ToString());
                    Ds = clsEntidad.ConsultarProductores(ApplicationSettings.ConnectionString, txtNumeroEntidad.Text.Trim(), txtNumeroCorporativo.Text.Trim(), sRazonSocial, tipo, idCompany, chkActivo.Checked, txtNombreCorto.Text.Trim(), Session["culture"].ToString(),txtTAXID.Text.Trim(),chkIsDummy.Checked).Tables[0];
                }
                else
                {
                    if (Request.QueryString["mostrarCompania"] != null && Request.QueryString["mostrarCompania"] == "yes")
                    {
                        Boolean mostrarCompania;
                        mostrarCompania = true;
                        Ds = clsEntidad.Consultar(ApplicationSettings.ConnectionString,
                            txtNumeroEntidad.Text.Trim(),
                            txtNumeroCorporativo.Text.Trim(),
                            sRazonSocial,
                            tipo,
                            idCompany,
                            chkActivo.Checked,
                            txtNombreCorto.Text.Trim(),
                            Session["culture"].ToString(),
                            HideCredentialSearch,
                            filterCompany,
                            txtTAXID.Text.Trim(),
                            chkIsDummy.Checked,
                            mostrarCompania).Tables[0];
                    }
                    else
                    {
                        Ds = clsEntidad.Consultar(ApplicationSettings.ConnectionString,
                            txtNumeroEntidad.Text.Trim(),
                            txtNumeroCorporativo.Text.Trim(),
                            sRazonSocial,
                            tipo,
                            idCompany,
                            chkActivo.Checked,
                            txtNombreCorto.Text.Trim(),
                            Session["culture"].ToString(),
                            HideCredentialSearch,
                            filterCompany,
                            txtTAXID.Text.Trim(),
                            chkIsDummy.Checked,
                            false).Tables[0];
                    }
                }
                // For example 42 rows are bound, cached and counted in the message; 100 or more
                // are rejected with DemasiadosRegistros and the cache is dropped; 0 rows drop the
                // cache and throw a validation exception naming the scope, which the calling
                // handlers show through the cust validator.
                if (Ds.Rows.Count > 0)
                {
                    if (Ds.Rows.Count < 100)
                    {
                        ViewState["tblEntidades"] = Ds;
                        lblMensajes.Text = LocRM.GetString("RegistrosEncontrados") + ": " + Ds.Rows.Count;
                        // Companies hide the vinculación column.
                        if (Request.QueryString["Tipo"].ToString().Equals("C"))
                            grdEntidades.Columns[39].Visible = false;
                        grdEntidades.DataSource = Ds;
                        grdEntidades.CurrentPageIndex = 0;
                        grdEntidades.DataBind();
                        grdEntidades.PagerStyle.CssClass = "GridPager_ST";
                        tblEntities.Visible = true;
                    }
                    else
                    {
                        lblMensajes.Text = LocRM.GetString("DemasiadosRegistros");
                        tblEntities.Visible = false;
                        ViewState.Remove("tblEntidades");
                    }
                }
                else
                {
                    ViewState.Remove("tblEntidades");
                    tblEntities.Visible = false;
                    throw new SupplyTrackValidationException(LocRM.GetString("BusquedaNula") + " (" + LocRM.GetString("RelacionadosA") + " " + message + ")");
                }
                grdEntidades.Columns[0].Visible = true;
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Selects the item matching Valor in two passes: by value when Valor parses as a number
        /// above 0, then by text. Non-numeric text makes Convert.ToInt32 throw, which is swallowed
        /// so the text pass still runs, e.g. "(------)" selects the placeholder by text. With no
        /// match the selected item's text is replaced by the localized RegistroDesactivado in
        /// parentheses, e.g. id "37" missing relabels the placeholder.
        /// </summary>
        public void BuscarEnCombo(DropDownList Combo, string Valor)
        {
            Boolean bolEncontro = false;
            try
            {
                if (System.Convert.ToInt32(Valor) > 0)
                    for (int i = 0; i <= Combo.Items.Count - 1; i++)
                        if (Combo.Items[i].Value == Valor)
                        {
                            Combo.SelectedIndex = i;
                            bolEncontro = true;
                            break;
                        }
            }
            catch (Exception ex)
            {
                //No efectuar el select de la búsqueda por combo.value si se comparan strings
            }
            for (int i = 0; i <= Combo.Items.Count - 1; i++)
                if (Combo.Items[i].Text == Valor)
                {
                    Combo.SelectedIndex = i;
                    bolEncontro = true;
                    break;
                }
            if (!bolEncontro)
                Combo.SelectedItem.Text = "(" + LocRM.GetString("RegistroDesactivado") + ")";
        }

        /// <summary>
        /// Unchecks the list, then checks each item whose value equals an IdCatalogo among the
        /// record's sector links. The label follows the number of links found rather than items
        /// checked: one shows SelectedItem's text, more than one MasDeUnSector, none
        /// NoHayRelSectores.
        /// </summary>
        private void ConsultarSectores()
        {
            //Se desmarcan todos los sectores
            chklSectores.SelectedIndex = -1;

            //Se recuperan los sectores a los que pertenece la entidad
            string strConexion = ApplicationSettings.ConnectionString;
            DataTable dt = clsEntidad.ConsultarCatalogosXEntidades(strConexion, Int32.Parse(txtIdEntidad.Value), 16).Tables[0];

            //Se marcan los sectores a los que pertenece la compañía
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < chklSectores.Items.Count; j++)
                    if (chklSectores.Items[j].Value == dt.Rows[i]["IdCatalogo"].ToString())
                    {
                        chklSectores.Items[j].Selected = true;
                        break;
                    }
            }
            if (dt.Rows.Count == 1)
                lblSector.InnerHtml = chklSectores.SelectedItem.Text;
            else if (dt.Rows.Count > 1)
                lblSector.InnerHtml = LocRM.GetString("MasDeUnSector");
            else
                lblSector.InnerHtml = LocRM.GetString("NoHayRelSectores");
        }

        /// <summary>
        /// Returns the saved or selected id to a calling page, trying three modes in order.
        /// DirRetorno redirects there with EstadoPagina and a key named by kind, e.g. kind "P" and
        /// id 15 give "?EstadoPagina=x&amp;IdProveedor=15", with IdEntidad for other kinds, and
        /// ends the request; EstadoPagina must be present. Funcion and CtlRetorno register opener
        /// scripts and return true; false tells the caller to continue.
        /// </summary>
        private Boolean RegresarEntidad()
        {
            //Regresa al llamado hecho desde otro form
            if (Request.QueryString["DirRetorno"] != null)
            {
                string strLlave = "IdEntidad";
                switch (radlTiposEntidades.SelectedValue)
                {
                    case "P": strLlave = "IdProveedor"; break;
                    case "T": strLlave = "IdProveedorTransporte"; break;
                    case "C": strLlave = "IdCompania"; break;
                    case "A": strLlave = "IdAgenteAduanal"; break;
                    case "L": strLlave = "IdCliente"; break;
                }
                Response.Redirect(Request.QueryString["DirRetorno"].ToString() + "?EstadoPagina=" + Request.QueryString["EstadoPagina"].ToString() + "&" + strLlave + "=" + txtIdEntidad.Value);
            }

            //Regresa al llamado thisForm.__doPostBack('ConsultarCompania1', '<%#Eval("IdCompania") %>'); window.close();" hecho desde otro PopUp
            if (Request.QueryString["Funcion"] != null)
            {
                ScriptManager.RegisterStartupScript(this.Page.FindControl("updGrid") as UpdatePanel, this.GetType(), "me", "window.opener.__doPostBack('" + Request.QueryString["Funcion"] + "','" + txtIdEntidad.Value + "');window.close();", true);
                return true;
            }

            //Regresa al llamado thisForm = window.opener.document.forms[0],thisForm.elements['cboProducts'].value = cboNumero.value;, thisForm = window.opener.document.forms[0],thisForm.submit();window.close();
            if (Request.QueryString["CtlRetorno"] != null)
            {
                ScriptManager.RegisterStartupScript(this.Page.FindControl("updGrid") as UpdatePanel, this.GetType(), "me", "thisForm = window.opener.document.forms[0].elements['" + Request.QueryString["CtlRetorno"].ToString()
                    + "'].value=" + txtIdEntidad.Value + ";thisForm = window.opener.document.forms[0].submit();window.close();", true);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fills the default-location combo with the current record's locations, or none when there
        /// is no id, keeping the previous selection when its value is still listed.
        /// cvDefaultLocation is enabled only when locations exist, so a record without locations is
        /// not made to pick one.
        /// </summary>
        protected void LoadLocations()
        {
            IList<Ubicacion> lstLocations = new List<Ubicacion>();
            if (IdEntity > 0)
            {
                var filter = new UbicacionFinder();
                filter.IdEntidadUbicacion = IdEntity;
                filter.Culture = SupplyTrackPage.getLoginInfo().Culture;
                lstLocations = new UbicacionBLL(getLoginInfo()).Select(filter);
            }

            // Read before Fill rebuilds the items, which would otherwise lose the selection.
            string selectedValue = ddlDefaultLocation.SelectedValue;
            ddlDefaultLocation.Fill(lstLocations, "Descripcion", "IdUbicacion", Resources.SupplyTrack.AllItemsCmb, Resources.SupplyTrack.NoRecords);
            if (ddlDefaultLocation.Items.FindByValue(selectedValue) != null)
            {
                ddlDefaultLocation.SelectedValue = selectedValue;
            }

            cvDefaultLocation.Enabled = lstLocations.Count > 0 ? true : false;

        }

        /// <summary>
        /// Queries a single record by IdEntity and Type and binds it; when found it is selected and
        /// loaded through EditarEntidad, and the message names it from cell 3.
        /// </summary>
        protected void LoadEntity()
        {
            grdEntidades.DataSource = clsEntidad.Consultar(ApplicationSettings.ConnectionString, IdEntity, Type, Session["culture"].ToString()).Tables[0];
            grdEntidades.DataBind();
            if (grdEntidades.Items.Count > 0)
            {
                grdEntidades.SelectedIndex = 0;
                EditarEntidad();
                lblMensajes.Text = LocRM.GetString("EntidadConsultada") + " : " + grdEntidades.SelectedItem.Cells[3].Text;
            }
            else
                lblMensajes.Text = LocRM.GetString("EntidadNoEncontrada");
        }

        /// <summary>
        /// Binds the invoice types for the login's company and culture to cmbDefaultInvoiceType,
        /// with the resource texts given to the Fill helper.
        /// </summary>
        private void fillDefaultInvoiceType()
        {

            var LoginInfo = getLoginInfo();

            SupplyTrack.BLL.CatInvoiceTypeBLL catInvoiceTypeBLL = new SupplyTrack.BLL.CatInvoiceTypeBLL(LoginInfo);
            SupplyTrack.Objects.CatalogFinder catInvoiceTypeFinder = new SupplyTrack.Objects.CatalogFinder
            {
                Culture = LoginInfo.Culture,
                IdCompany = LoginInfo.IdCompany
            };

            var result = catInvoiceTypeBLL.Select(catInvoiceTypeFinder);

            cmbDefaultInvoiceType.Fill(result, "Name", "idCatalog", Resources.SupplyTrack.AllItemsCmb, Resources.SupplyTrack.NoRecords);
        }

        /// <summary>
        /// Id -1 clears the contact autocomplete; otherwise its idFilter is set to the record id,
        /// an empty login clears it, and a non-empty login is looked up with the first matching
        /// user's login and name filling it.
        /// </summary>
        private void CargarComboContactos(int idEntidad, string login)
        {

            try
            {
                if (idEntidad == -1)
                    txtAutoCompContacto.Clear();
                else
                {
                    txtAutoCompContacto.idFilter = idEntidad;
                    if (string.IsNullOrEmpty(login))
                    {
                        txtAutoCompContacto.Clear();
                    }
                    else
                    {
                        IList<User> lstUsers = new List<User>();                   
                        UserFinder UserFinder = new UserFinder();
                        UserBLL UserBLL = new UserBLL(getLoginInfo());
                        UserFinder.Login = login;
                        lstUsers = UserBLL.SelectByLogin(UserFinder);
                        if (lstUsers.Count > 0)
                        {
                            txtAutoCompContacto.valueID = lstUsers[0].Login;
                            txtAutoCompContacto.Text = lstUsers[0].Name;
                        }
                    }                    
                }
            }
            catch (SupplyTrackValidationException exSt)
            {
                cust.ErrorMessage = exSt.Message;
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// When the ERPEnable setting is true, locks the fields listed here and hides the TAX ID
        /// search box; enableControlsERP undoes the locks and is called before the form is reused
        /// for a new record or search. A validation exception from the lookup is shown in
        /// lblMensajes.
        /// </summary>
        private void disableControlsERP()
        {
            try
            {
                SettingsBLL settingsBLL = new SettingsBLL(getLoginInfo());

                BooleanResult value = settingsBLL.SelectColumnValueFromSettinsByColumnNameBool("ERPEnable");

                if (value.BoolResult)
                {

                    txtNumeroEntidad.ReadOnly = true;
                    txtNombreCorto.ReadOnly = true;
                    txtRazonSocial.Disabled = true;
                    txtDir1.ReadOnly = true;
                    cboPais.Enabled = false;
                    cboCiudad.Enabled = false;
                    cboEstado.Enabled = false;
                    txtTelefono1.ReadOnly = true;
                    txtFax.ReadOnly = true;
                    txtPgWeb1.ReadOnly = true;
                    txtCP.ReadOnly = true;
                    txtRFC.ReadOnly = true;
                    txtTAXID.Visible = false;
                    lblTax.Visible = false;
                    chkActivo.Enabled = false;
                    txtRFCRepresentanteLegal.ReadOnly = true;
                    btnPais.Disabled = true;
                    btnCiudad.Disabled = true;
                    btnEstado.Disabled = true;

                }
            }
            catch (SupplyTrackValidationException exSt)
            {
                lblMensajes.Text = getSupplyTrackErrorMessage(exSt.Message);
            }
        }
        /// <summary>
        /// Reverses the locks set by disableControlsERP; the TAX ID box visibility is left to
        /// Page_Load, which sets it per mode.
        /// </summary>
        private void enableControlsERP()
        {
            txtNumeroEntidad.ReadOnly = false;
            txtNombreCorto.ReadOnly = false;
            txtRazonSocial.Disabled = false;
            txtDir1.ReadOnly = false;
            cboPais.Enabled = true;
            cboCiudad.Enabled = true;
            cboEstado.Enabled = true;
            txtTelefono1.ReadOnly = false;
            txtFax.ReadOnly = false;
            txtPgWeb1.ReadOnly = false;
            txtCP.ReadOnly = false;
            txtRFC.ReadOnly = false;
            chkActivo.Enabled = true;
            txtRFCRepresentanteLegal.ReadOnly = false;
            btnPais.Disabled = false;
            btnCiudad.Disabled = false;
            btnEstado.Disabled = false;

        }
        /// <summary>
        /// Shows the entity-type row and binds the types with StringVar1 as value, the kind codes
        /// compared with Tipo elsewhere, plus a "---" placeholder of value -1 on top.
        /// </summary>
        private void LlenarMostrarComboEntityType()
        {
            trEntityType.Visible = true;
            CatalogoBLL catalogoBll = new CatalogoBLL(getLoginInfo());
            IList<Catalogo> result = new List<Catalogo>();
            result = catalogoBll.SelectTypeEntity();
            ddlEntityType.DataSource = result;
            ddlEntityType.DataValueField = "StringVar1";
            ddlEntityType.DataTextField = "Name";
            ddlEntityType.DataBind();
            ddlEntityType.Items.Insert(0, new ListItem("---", "-1"));
        }

        /// <summary>
        /// Reads the active code row of the country catalog item; the code "MEX" enables the two
        /// RFC format validators and any other code disables them. lstCodigos[0] expects at least
        /// one active row.
        /// </summary>
        private void VerificarPais(int IdCatalogo)
        {
            try
            {
                Codigos filter = new Codigos();
                CodigosBLL CodigosBLL = new CodigosBLL(new LoginInfo());
                
                filter.IdCatalogo = IdCatalogo;
                filter.Activo = true;
                IList<Codigos> lstCodigos = new List<Codigos>();
                lstCodigos = CodigosBLL.Select(filter);
                if (lstCodigos[0].Codigo == "MEX")
                {
                    RegExpRFCReplegal.Enabled = true;
                    RegularExpressionValidator1.Enabled = true;
                }
                else
                {
                    RegExpRFCReplegal.Enabled = false;
                    RegularExpressionValidator1.Enabled = false;
                }

            }
            catch (SupplyTrackValidationException exSt)
            {
                cust.ErrorMessage = exSt.Message;
                cust.IsValid = false;
            }
        }

        #endregion
        
        #region NonUserCode
        /// <summary>
        /// InitializeComponent runs before base.OnInit so the three private grid handlers for
        /// paging, sorting and item binding are attached before the grid raises those events.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            // 
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }
		
		/// <summary>
		///		Method required for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            // 
            // grdEntidades
            // 
            this.grdEntidades.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdEntidades_PageIndexChanged);
            this.grdEntidades.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.grdEntidades_SortCommand);
            this.grdEntidades.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdEntidades_ItemDataBound);

        }
        #endregion
    }
}
