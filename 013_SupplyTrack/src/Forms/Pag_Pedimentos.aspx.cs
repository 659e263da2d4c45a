/*
 * Searches, shows and saves the company's catalog of parts, models and services, chosen through
 * radTipo as index 0, 1 and 2. On the first request Page_Load checks roles, fills the combos
 * through LlenarCombo and branches on the query string, including a return from the tariff lookup
 * that carries hex-encoded form state. Buscar and ConsultarPartes cache the results in ViewState
 * for paging and sorting. Seleccionar copies the chosen grid row into the form by fixed cell
 * positions, and UpdatePart writes those same positions back. btnAplicar_Click hands saving to
 * UpdatePart, which stores the record, its HTS codes, catalogs, tariff unit and route, while
 * hidden fields, ViewState keys and noParte carry state between postbacks.
 */
namespace SupplyTrack.Forms
{

	using System;
	using System.Collections.Generic;
	using System.Configuration;
	using System.Data;
	using System.Data.SqlClient;
	using System.Globalization;
	using System.Reflection;
	using System.Resources;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Threading;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using MELTEMEX.SupplyTrack.Clases;
	using SupplyTrack.Objects;
	using SupplyTrack.Tools;
	using SupplyTrack.BLL;
	using SupplyTrack.DAL;
	using SupplyTrack.Events;
	using SupplyTrack.Exceptions;
	using SupplyTrack.WEB.Sections;
	using SupplyTrack.WEB.UserControls;
	using Brimelor.Shared.Enums;

	/// <summary>
	///		Catálogo de partes, modelos y servicios.
	/// </summary>
	public class Par : SupplyTrackPage
	{
        #region [ Controls ]
        /// <summary>
        /// Server controls of the page. The tr-prefixed fields are whole table rows that
        /// OcultarCampos, CustomizeFieldsWhenService and RestoreIfIsNotAService show or hide as
        /// groups, so a field placed in one of these rows follows that row's visibility for parts,
        /// models and services.
        /// </summary>
        protected HtmlForm Partes;
        protected PageLayout pageContent;
        protected HtmlTableCell tdCeldaIzq;
        /// <summary>
        /// Written once on the first request with the login's company id. ValidateCurrentPart
        /// compares it with the login's company at the time of a click and throws when they differ,
        /// so actions on a new record are refused once the session's company no longer matches.
        /// </summary>
        protected HiddenField hdnIdCompanyOnLoad;
        /// <summary>
        /// Holds the localized ConectandoEspere text, set on the first request for client script to
        /// read.
        /// </summary>
        protected HtmlInputHidden txtConectando;
        /// <summary>
        /// Floating panel for adding a catalog entry; VentanaCatalogos shows and positions it, and
        /// btnOK_Click and btnCerrarCat_Click hide it again.
        /// </summary>
        protected HtmlGenericControl divCatalogos;
        protected HtmlGenericControl lblNombreCat;
        protected Button btnCerrarCat;
        protected TextBox txtNomCatEs;
        protected TextBox txtNomCatEn;
        protected TextBox txtDesCatEs;
        protected TextBox txtDesCatEn;
        /// <summary>
        /// Receives the id returned by clsCatalogos.Aplicar in btnOK_Click, so the refilled combo
        /// can select the entry just added.
        /// </summary>
        protected HtmlInputHidden txtIdCatalogo;
        protected Button btnOK;
        protected Label lblMensajes;
        protected Label lblFormType;
        protected Button btnNuevo;
        protected Button btnConsultar;
        protected Label lblMessageError;
        protected Label lblPartNumberMesssage;
        /// <summary>
        /// Caption of the number field; its text switches between part, model and service wording
        /// wherever the object type is applied.
        /// </summary>
        protected Label lblNumeroParteCompania;
        /// <summary>
        /// Company number of the part, model or service. It is both a search filter for
        /// ConsultarPartes and the value saved by UpdatePart, and once the number exists it is
        /// disabled unless role 1544 is held.
        /// </summary>
        protected HtmlInputText txtNumeroParte;
        protected RequiredFieldValidator reqParte;
        protected TextBox txtDescripcionEspanol;
        protected RequiredFieldValidator reqDesEs;
        protected TextBox txtDescripcionIngles;
        protected RequiredFieldValidator reqDesIngles;
        protected HtmlTableRow tr1;
        protected DropDownList cmbUMP;
        protected HtmlInputButton btnUMPS;
        protected RangeValidator ranUMP;
        protected HtmlTableRow tr2;
        protected DropDownList cmbPaises;
        protected HtmlInputButton btnPaises;
        protected HtmlTableRow tr3;
        /// <summary>
        /// HTS fraction number. Seleccionar fills it from grid cell 7 except on a return from the
        /// tariff lookup, and UpdatePart may overwrite it with a blocked code already assigned to
        /// the part for the chosen country.
        /// </summary>
        protected HtmlInputText txtFraccion;
        protected HtmlAnchor lnkSummaryHTS;
        protected HtmlTableRow tr4;
        protected HtmlGenericControl lbl_UMT;
        /// <summary>
        /// Unit of tariff for the fraction; UpdatePart stores it only when the selected country is
        /// the company's own country.
        /// </summary>
        protected DropDownList cmbUMT;
        protected HtmlTableRow tr5;
        protected TextBox txtDescFraccion;
        protected HtmlTableRow tr15;
        protected TextBox txtHeight;
        protected RangeValidator Rangevalidator1;
        /// <summary>
        /// When checked, the three dimension boxes are in inches; stored values are centimetres,
        /// converted with the factor 2.54 by Seleccionar when loading and by UpdatePart when
        /// saving.
        /// </summary>
        protected HtmlInputRadioButton rdbInches;
        protected TextBox txtWidth;
        protected RangeValidator Rangevalidator2;
        protected TextBox txtLength;
        protected RangeValidator Rangevalidator3;
        protected HtmlTableRow tr6;
        protected TextBox txtPeso;
        protected RangeValidator ranPeso;
        /// <summary>
        /// Set to "K" or "L" by radPesos_SelectedIndexChanged to match the unit in which the weight
        /// boxes are currently expressed.
        /// </summary>
        protected HtmlInputHidden txtUnidadPeso;
        /// <summary>
        /// Weight unit of txtPeso and txtPesoNeto: "K" means the boxes show the stored kilograms,
        /// "L" means they show pounds, converted with the factor 2.20462 when loading and saving.
        /// </summary>
        protected RadioButtonList radPesos;
        protected HtmlTableRow trPesoNeto;
        protected TextBox txtPesoNeto;
        protected RangeValidator RangeValidator4;
        protected HtmlTableRow trMaterialNonDutiable;
        protected TextBox txtHTSNonDutiable;
        protected TextBox txtNonDutiableUnitValue;
        protected RangeValidator rngNonDutiableUnitValue;
        protected TextBox txtDutiableUnitValue;
        protected RangeValidator rngDutiableUnitValue;
        protected HtmlTableRow tr7;
        protected DropDownList cmbAnexo;
        protected HtmlInputButton btnAnexos;
        protected HtmlTableRow tr8;
        protected DropDownList cmbTiposMateriales;
        protected HtmlInputButton btnTiposMaterial;
        protected HtmlTableRow tr9;
        protected TextBox txtDescripcionMat;
        protected HtmlTableRow tr10;
        protected TextBox txtNumeroSerie;
        protected CheckBox chkNumerosSeries;
        protected HtmlTableRow tr17;
        protected CheckBox chkVehiculo;
        protected HtmlTableRow tr11;
        protected DropDownList cmbProyectos;
        protected HtmlInputButton btnProyectos;
        /// <summary>
        /// Mirror of the chosen type as the text "Parte", "Modelo" or "Servicio", written by
        /// Seleccionar, radTipo_SelectedIndexChanged and UpdatePart.
        /// </summary>
        protected HtmlInputHidden txtModelo;
        protected HtmlTableRow tr12;
        protected CheckBoxList chklLineasProduccion;
        protected HtmlTableRow tr13;
        protected CheckBoxList chklFamilias;
        protected HtmlTableRow trGroup;
        protected Literal ltlGroup;
        protected DropDownList ddlGroup;
        protected HtmlTableRow trFamily;
        protected Literal ltlFamily;
        protected DropDownList ddlFamily;
        protected HtmlTableRow trCriticalLevel;
        protected Literal Literal1;
        protected DropDownList cmbCriticalLevel;
        protected HtmlTableRow trECCN;
        protected Literal ltlECCN;
        protected TextBox txtECCN;
        protected HtmlTableRow trTypeLicense;
        protected Literal ltlTypeLicense;
        protected DropDownList ddlTypeLicense;
        protected HtmlTableRow trPartType;
        protected Literal Literal3;
        protected DropDownList ddlUSMaterialType;
        protected HtmlTableRow ProcurementType;
        protected Literal ltlProcurementType;
        protected DropDownList ddlProcurementType;
        protected HtmlTableRow tr19;
        protected CheckBox chkAGranel;
        protected HtmlTableRow tr16;
        protected CheckBox chkCommodity;
        protected HtmlTableRow trLineStopper;
        protected Literal Literal2;
        protected CheckBox chkLineStopper;
        protected HtmlTableRow trService;
        protected TextBox txtName;
        protected RequiredFieldValidator rfvName;
        protected DropDownList cmbAnexoServicio;
        protected CompareValidator compAnexoServicio;
        protected DropDownList cmbClasificacion;
        protected DropDownList cmbTipoTransporte;
        protected CheckBoxList chkDocConciliar;
        protected CheckBox chkActivo;
        protected Label lblSensitiveMaterial;
        protected CheckBox chkSensitiveMaterial;
        protected Label lblRouteLogistic;
        protected SupplyTrackAutoCompleteRoutes AutoCompleteRoutes;
        protected Label lblInfoRouteLogistic;
        protected HtmlTableRow trReplicateAsModel;
        protected Literal ltlReplicateAsModel;
        /// <summary>
        /// When checked, UpdatePart copies the HTS code, the HTS relations and the tariff unit to
        /// the record returned by SelectRelatedPart. Its state also travels through the tariff
        /// lookup as field 15 of the encoded state.
        /// </summary>
        protected CheckBox chkReplicateAsModel;
        protected Literal lblHazmat;
        protected CheckBox chkHazmat;
        protected HtmlTableRow tr14;
        /// <summary>
        /// Object type selector with items at index 0, 1 and 2 for part, model and service. Some
        /// code compares SelectedValue with "Part" and "Model", so the item values and their order
        /// must stay as they are.
        /// </summary>
        protected RadioButtonList radTipo;
        /// <summary>
        /// When checked, UpdatePart saves the form twice, as the current object and as a new object
        /// of the opposite kind, and searchModel supplies the equivalent record's id.
        /// </summary>
        protected CheckBox cheEquivaleAModelo;
        protected SupplyTrackSearchPartModel searchModel;
        protected HtmlTable tblRelaciones;
        protected Button btnProveedor;
        protected HtmlInputButton btnProveedorClon;
        protected Button btnUNegocios;
        protected Button btnCostoEstandar;
        protected Button btnCostoHistorico;
        protected Button btnInspeccion;
        protected Button btnHistoricHTS;
        protected Button btnPemissions;
        protected Button btnIdentifiers;
        protected Button btnFDA;
        protected HtmlInputButton btnAlmacen;
        protected Button btnAplicar;
        /// <summary>
        /// Id of the loaded record as text. When it is empty and no grid row is selected,
        /// btnAplicar_Click saves with int.MinValue, which UpdatePart treats as a new record.
        /// UpdatePart writes the saved id back here, and most later queries parse it with
        /// int.Parse.
        /// </summary>
        protected HtmlInputHidden txtIdParte;
        /// <summary>
        /// Id of the service row linked to a service record, read from grid cell 37; UpdatePart
        /// parses it when updating an existing service, so it must hold a number in that case.
        /// </summary>
        protected HtmlInputHidden txtIdServicio;
        protected CustomValidator cusError;
        protected ValidationSummary valError;
        protected HtmlGenericControl lblProceso;
        /// <summary>
        /// txtIdProveedor and txtIdCliente receive the IdProveedor and IdCliente query values on
        /// the first request.
        /// </summary>
        protected HtmlInputHidden txtIdProveedor;
        protected HtmlInputHidden txtIdCliente;
        protected Label lblMensajes2;
        protected HtmlGenericControl EncabezadoGrid;
        /// <summary>
        /// Search results. Cells are read and written by index, for example 1 id, 2 number, 3 and 4
        /// descriptions, 21 and 45 weights and 27 to 29 dimensions. Columns must not be reordered
        /// without changing Seleccionar, UpdatePart, the header setup in Page_Load and
        /// grdPartes_ItemDataBound.
        /// </summary>
        protected DataGrid grdPartes;
        /// <summary>
        /// Flag set by cmbPaises_SelectedIndexChanged: "1" when a country is chosen, "0" when the
        /// country is cleared.
        /// </summary>
        protected HtmlInputHidden txtDesplegarUMT;
        protected HtmlTableCell Td1;
        protected ScriptManager ScriptManager1;
        protected ValidationSummary valCatalogos;
        protected ListBox ListBox1;
        protected Label lblUMT;
        #endregion

        #region [ Properties ]
        /// <summary>
        /// True only on the request that comes back from the tariff lookup; Seleccionar then keeps
        /// the fraction and annex taken from the query string instead of the grid row. As an
        /// instance field it starts false on every request.
        /// </summary>
        private bool fromTarifaccess;
        /// <summary>
        /// Localized strings, created at the start of every Page_Load from the AppStrings setting;
        /// grdPartes_ItemDataBound skips localization while it is still null.
        /// </summary>
        protected ResourceManager LocRM;
        /// <summary>
        /// Country id restored from field 5 of the encoded state; Seleccionar uses it instead of
        /// grid cell 17 while the Fraccion query value is present.
        /// </summary>
        private string idPaiscmbValue = string.Empty;
        /// <summary>
        /// Company number as last loaded or saved. btnAplicar_Click compares it with the number box
        /// to detect a renamed record. UpdatePart resets it from the stored record before saving
        /// and writes an action log entry when the two differ.
        /// </summary>
        protected static string noParte = "";
        #endregion

        /// <summary>
        /// Returns the Tipo query value, or an empty string when it is missing, so callers can
        /// compare it with "P", "M" or "S" without a null check.
        /// </summary>
        protected string GetTipoObjeto()
        {
            if (Request.QueryString["Tipo"] != null)
                return Request.QueryString["Tipo"].ToString();
            else
                return string.Empty;
        }

        /// <summary>
        /// Returns the IdParte query value or an empty string; callers treat "-1" as a new record
        /// and any other number as an existing one.
        /// </summary>
        protected string GetIdParteObjeto()
        {
            if (Request.QueryString["IdParte"] != null)
                return Request.QueryString["IdParte"].ToString();
            else
                return string.Empty;
        }

        /// <summary>
        /// Runs on every request. Inside the try it sets the culture, and on the first request it
        /// checks roles, fills the catalogs and applies the query string. On every request it then
        /// handles named postback events, detects services and resolves the object type. After the
        /// try it locks the number box when the number already exists. Only
        /// SupplyTrackValidationException is caught here; other exceptions propagate to the page.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The session culture must be set before any parsing, because float.Parse and
                // double.Parse in UpdatePart, Seleccionar and radPesos_SelectedIndexChanged read
                // decimals with CurrentCulture, so "1,5" and "1.5" are read differently per
                // culture. CreateSpecificCulture also turns a neutral name such as "es" into a
                // specific culture.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);

                // Must run before any LocRM.GetString call below; the resource base name comes
                // from the AppStrings setting, and resources are read from the executing assembly.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                LoginInfo objLoginInfo = getLoginInfo();
                // -1 means the type is still unknown. Only the tariff-return branch sets it before
                // the resolution further down, and that branch returns early after passing it to
                // LoadDataAfterTatiffacces.
                int tipoObjeto = -1;

                // Messages from the previous request are cleared each time, so a later step only
                // shows what it sets itself.
                lblMessageError.Visible = false;
                lblMessageError.Enabled = false;
                lblMensajes2.Text = string.Empty;
                lblProceso.InnerHtml = string.Empty;

                string Conn = ApplicationSettings.ConnectionString;
                DataTable tabla;

                // First request only; on postbacks the combos, check lists and labels come back
                // from ViewState, so these catalog queries are not repeated.
                if (!IsPostBack)
                {
                    if (!new SecurityBLL(getLoginInfo()).IsInRole("1658"))
                    {
                        btnFDA.Visible = false;
                    }
                    // Stores the company for ValidateCurrentPart, which compares it on later
                    // clicks.
                    hdnIdCompanyOnLoad.Value = getLoginInfo().IdCompany.ToString();
                    // Restricciones redirects to noacceso.aspx without role 748 and disables or
                    // hides buttons for the other roles. Response.Redirect ends the request, so
                    // nothing below runs for a user without access.
                    Restricciones();
                    EncabezadoGrid.Visible = false;
                    DespliegaCampos();
                    divCatalogos.Visible = false;
                    // These keys are created empty so that later reads, such as
                    // ViewState["Orden"].ToString() in grdPartes_SortCommand and the Tigi and T
                    // checks in UpdatePart, do not meet a null.
                    ViewState.Add("Orden", string.Empty);
                    ViewState.Add("tblPartes", null);
                    ViewState.Add("Tigi", "");
                    ViewState.Add("T", "");
                    tblRelaciones.Visible = false;

                    btnAplicar.Text = LocRM.GetString("Aplicar");
                    btnProveedor.Text = LocRM.GetString("Proveedor") + "/" + LocRM.GetString("Cliente");
                    btnProveedorClon.Value = LocRM.GetString("Proveedor") + "/" + LocRM.GetString("Cliente");
                    btnUNegocios.Text = LocRM.GetString("UnidadesdeNegocio");
                    btnAlmacen.Value = LocRM.GetString("Almacenes");
                    btnCostoEstandar.Text = LocRM.GetString("CostoEstandar");
                    btnCostoHistorico.Text = LocRM.GetString("CostoHistorico");
                    btnInspeccion.Text = LocRM.GetString("Inspection");
                    btnProveedorClon.Visible = false;
                    btnProveedor.Visible = true;

                    // Header texts are set by column index; the indexes must match the grid's
                    // column order.
                    grdPartes.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                    grdPartes.Columns[2].HeaderText = LocRM.GetString("NumeroParteCompania");
                    grdPartes.Columns[3].HeaderText = LocRM.GetString("DescEspanol");
                    grdPartes.Columns[4].HeaderText = LocRM.GetString("DescIngles");
                    grdPartes.Columns[11].HeaderText = LocRM.GetString("Imagen");

                    txtConectando.Value = LocRM.GetString("ConectandoEspere");
                    // Calls the client function Mensaje with a localized processing text on every
                    // form submit.
                    Page.ClientScript.RegisterOnSubmitStatement(Page.GetType(), "onsubmit", "Mensaje('" + LocRM.GetString("ProcesandoEspere") + "...');");
                    btnOK.Text = LocRM.GetString("Aceptar");

                    reqDesEs.ToolTip = LocRM.GetString("reqRequerido1");
                    reqParte.ToolTip = LocRM.GetString("reqRequerido1");
                    reqDesEs.ToolTip = LocRM.GetString("reqRequerido1");
                    reqDesIngles.ToolTip = LocRM.GetString("reqRequerido1");
                    ranUMP.ToolTip = LocRM.GetString("reqRequerido1");
                    lbl_UMT.InnerText = LocRM.GetString("SeleccionaPaisUMT");

                    radTipo.Items[0].Text = LocRM.GetString("Parte");
                    radTipo.Items[1].Text = LocRM.GetString("Modelo");
                    radTipo.Items[2].Text = LocRM.GetString("Servicio");
                    cheEquivaleAModelo.Text = LocRM.GetString("Parte=Modelo");

                    // Unidades de medida
                    tabla = clsCatalogos.ConsultaCatalogo(Conn, int.MinValue, 15, true, Session["culture"].ToString()).Tables[0];
                    // LlenarCombo sorts by the text column and appends a "-1" placeholder that
                    // becomes the selection. BuscarEnCombo and the int.Parse calls in UpdatePart
                    // rely on that item being present.
                    LlenarCombo(cmbUMP, tabla, "Descripcion", "IdCatalogo", true);

                    // Tariff units come from ConsultarUMAnexo22 rather than the general catalog,
                    // so cmbUMT holds a different list from cmbUMP.
                    DataTable tablaUMT = clsPrepedimento.ConsultarUMAnexo22(ApplicationSettings.ConnectionString, 193, Session["culture"].ToString());
                    LlenarCombo(cmbUMT, tablaUMT, "Descripcion", "IdCatalogo", true);

                    // Tipos de material
                    tabla = clsCatalogos.ConsultaCatalogo(Conn, int.MinValue, 21, true, Session["culture"].ToString()).Tables[0];
                    // Each row whose Nombre differs from Descripcion is shown with both. For
                    // example, Nombre "A" with Descripcion "Acero" becomes "A - Acero", while a
                    // row whose two values are equal keeps Nombre alone. The rows are changed in
                    // place before LlenarCombo sorts on Nombre.
                    foreach (DataRow row in tabla.Rows)
                    {
                        row["Nombre"] = row["Nombre"].Equals(row["Descripcion"]) ? row["Nombre"] : string.Concat(row["Nombre"], " - ", row["Descripcion"]);
                    }
                    LlenarCombo(cmbTiposMateriales, tabla, "Nombre", "IdCatalogo", true);

                    // Grupos
                    MaterialGroupBLL groupBll = new MaterialGroupBLL(objLoginInfo);
                    MaterialGroupFinder groupFinder = new MaterialGroupFinder();
                    groupFinder.Culture = objLoginInfo.Culture;
                    groupFinder.IdCompany = objLoginInfo.IdCompany;
                    IList<MaterialGroup> groups = groupBll.SelectAllGroups(groupFinder);
                    // CollectionHelper.ConvertTo turns the list into a DataTable because
                    // LlenarCombo sorts through the table's DefaultView.
                    tabla = CollectionHelper.ConvertTo<MaterialGroup>(groups);
                    LlenarCombo(ddlGroup, tabla, "Description", "IdMaterial", true);

                    // Familias
                    MaterialFamilyBLL familyBll = new MaterialFamilyBLL(objLoginInfo);
                    MaterialFamilyFinder familyFinder = new MaterialFamilyFinder();
                    familyFinder.Culture = objLoginInfo.Culture;
                    familyFinder.IdCompany = objLoginInfo.IdCompany;
                    IList<MaterialFamily> families = familyBll.SelectAllFamilies(familyFinder);
                    tabla = CollectionHelper.ConvertTo<MaterialFamily>(families);
                    LlenarCombo(ddlFamily, tabla, "Description", "IdMaterial", true);

                    // Niveles críticos
                    CriticalLevelBLL criticalBll = new CriticalLevelBLL(objLoginInfo);
                    CriticalLevel criticalLevel = new CriticalLevel();
                    criticalLevel.Culture = objLoginInfo.Culture;
                    IList<CriticalLevel> criticalLevels = criticalBll.Select(criticalLevel);
                    tabla = CollectionHelper.ConvertTo<CriticalLevel>(criticalLevels);
                    LlenarCombo(cmbCriticalLevel, tabla, "Description", "IdCriticalLevel", true);

                    // Tipos de licencia
                    TypeLicenseBLL licenseBll = new TypeLicenseBLL(objLoginInfo);
                    // License descriptions are cut with splitDropDownValue to the maximum length
                    // of 120 before binding. The loop pairs the results with the licenses by
                    // index, so the returned list must keep the input order and have at least as
                    // many items as there are licenses.
                    IList<TypeLicense> licenses = licenseBll.ddlTypeLicenses();
                    IList<string> descripciones = new List<string>();
                    IList<string> descripcionesCortas = new List<string>();
                    ParteBLL parteBll = new ParteBLL(objLoginInfo);
                    foreach (TypeLicense license in licenses)
                    {
                        descripciones.Add(license.strDescription_);
                    }
                    int largoMaximo = 120;
                    descripcionesCortas = parteBll.splitDropDownValue(descripciones, largoMaximo);
                    for (int i = 0; i < licenses.Count; i++)
                    {
                        licenses[i].strDescription_ = descripcionesCortas[i].ToString();
                    }
                    tabla = CollectionHelper.ConvertTo<TypeLicense>(licenses);
                    LlenarCombo(ddlTypeLicense, tabla, "strDescription_", "intIdCode_", true);

                    // Tipos de parte
                    PartTypeBLL partTypeBll = new PartTypeBLL(objLoginInfo);
                    PartType partType = new PartType();
                    partType.Culture = objLoginInfo.Culture;
                    IList<PartType> partTypes = partTypeBll.SelectPartTypeList(partType);
                    tabla = CollectionHelper.ConvertTo<PartType>(partTypes);
                    LlenarCombo(ddlUSMaterialType, tabla, "Code_Desc", "IdPartType", true);

                    // Tipos de procurement
                    ProcurementTypeBLL procurementBll = new ProcurementTypeBLL(objLoginInfo);
                    ProcurementType procurementType = new ProcurementType();
                    procurementType.Culture = objLoginInfo.Culture;
                    IList<ProcurementType> procurementTypes = procurementBll.SelectProcurementType(procurementType);
                    tabla = CollectionHelper.ConvertTo<ProcurementType>(procurementTypes);
                    LlenarCombo(ddlProcurementType, tabla, "Procurementtype", "IdProcurementType", true);

                    // Service combos and the chkDocConciliar check list are filled once here;
                    // CargarCatalogosServicios appends to their items, so calling it again would
                    // add the entries twice.
                    CargarCatalogosServicios();

                    // Anexos
                    if (radTipo.SelectedIndex == 2)
                        tabla = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, 34, "S", true, Session["culture"].ToString()).Tables[0];
                    else
                        tabla = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, 34, "PM", true, Session["culture"].ToString()).Tables[0];
                    foreach (DataRow row in tabla.Rows)
                    {
                        row["Nombre"] = row["Nombre"].Equals(row["Descripcion"]) ? row["Nombre"] : string.Concat(row["Nombre"], " - ", row["Descripcion"]);
                    }
                    // cmbAnexo gets the "S" annexes when the service item is already selected and
                    // the "PM" annexes otherwise, with the same Nombre and Descripcion join as the
                    // material types.
                    LlenarCombo(cmbAnexo, tabla, "Nombre", "IdCatalogo", true);

                    // Líneas de producción
                    tabla = clsCatalogos.ConsultaCatalogo(Conn, int.MinValue, 25, true, Session["culture"].ToString()).Tables[0];
                    // Production lines and families are check lists rather than combos, so they
                    // get no placeholder. Seleccionar ticks them from ConsultarCatalogosXParte,
                    // and UpdatePart saves them back with the same domains 25 and 24.
                    chklLineasProduccion.DataValueField = "IdCatalogo";
                    chklLineasProduccion.DataTextField = "Nombre";
                    chklLineasProduccion.DataSource = tabla;
                    chklLineasProduccion.DataBind();

                    // Familias
                    tabla = clsCatalogos.ConsultaCatalogo(Conn, int.MinValue, 24, true, Session["culture"].ToString()).Tables[0];
                    chklFamilias.DataValueField = "IdCatalogo";
                    chklFamilias.DataTextField = "Nombre";
                    chklFamilias.DataSource = tabla;
                    chklFamilias.DataBind();

                    // Session["Tipo"] must be set; any value other than "C" hides the families row
                    // tr13. The same value decides below whether three buttons are hidden and, in
                    // UpdatePart, whether a new service is linked to the session's entity.
                    if (Session["Tipo"].ToString() != "C")
                        tr13.Visible = false;

                    // These buttons are hidden through CSS visibility, so they still render and
                    // keep their space on the page.
                    if (Session["Tipo"].ToString() != "C" && Session["Tipo"].ToString() != "P" && Session["Tipo"].ToString() != "L")
                    {
                        btnProveedorClon.Style.Add(HtmlTextWriterStyle.Visibility, "hidden");
                        btnCostoEstandar.Style.Add(HtmlTextWriterStyle.Visibility, "hidden");
                        btnCostoHistorico.Style.Add(HtmlTextWriterStyle.Visibility, "hidden");
                    }

                    // Países
                    tabla = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, 1, true, Session["culture"].ToString()).Tables[0];
                    LlenarCombo(cmbPaises, tabla, "Nombre", "IdCatalogo", true);

                    // Proyectos
                    tabla = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, 30, true, Session["culture"].ToString()).Tables[0];
                    LlenarCombo(cmbProyectos, tabla, "Nombre", "IdCatalogo", true);

                    // Regreso desde la tarifa
                    if (Request.QueryString["Fraccion"] != null)
                    {
                        // Return from the tariff lookup. The query string must carry EstadoPagina,
                        // Fraccion, Descripcion, UnidadMedida, ClaveUnidadMedida, Tigi and T,
                        // because each is read with ToString and a missing one throws.
                        string estadoPagina = Request.QueryString["EstadoPagina"].ToString();
                        estadoPagina = parteBll.ConvertHextoAscii(estadoPagina);
                        // EstadoPagina is the hex text built by IrATarifa. After decoding and
                        // splitting on '|', the fields are: 0 number, 1 and 2 descriptions, 3 UMP,
                        // 4 material type, 5 country, 6 part id, 7 weight, 8 material description,
                        // 9 serial number, 10 annex, 11 project, 12 popup flag, 13 type value, 14
                        // type index and 15 replicate flag. Both methods must keep this order.
                        string[] campos = estadoPagina.Split(new char[] { '|' });

                        txtIdParte.Value = campos[6].Trim();
                        txtNumeroParte.Value = campos[0];
                        fromTarifaccess = true;
                        txtFraccion.Value = Request.QueryString["Fraccion"].ToString();
                        // Reverses IrATarifa, which writes each & in the descriptions as (and§) so
                        // that the encoded state keeps it.
                        txtDescripcionEspanol.Text = campos[1].Replace("(and§)", "&");
                        txtDescripcionIngles.Text = campos[2].Replace("(and§)", "&");
                        cmbUMP.SelectedValue = campos[3];
                        BuscarEnCombo(cmbTiposMateriales, campos[4]);
                        cmbTiposMateriales.SelectedValue = campos[4];
                        BuscarEnCombo(cmbPaises, campos[5].Trim());
                        cmbPaises.SelectedValue = campos[5];
                        // Kept for Seleccionar, which would otherwise take the country from the
                        // grid row.
                        idPaiscmbValue = campos[5];
                        txtPeso.Text = campos[7];
                        txtDescripcionMat.Text = campos[8].Trim();
                        txtNumeroSerie.Text = campos[9].Trim();
                        BuscarEnCombo(cmbAnexo, campos[10].Trim());
                        cmbAnexo.SelectedValue = campos[10];
                        BuscarEnCombo(cmbProyectos, campos[11].Trim());
                        cmbProyectos.SelectedValue = campos[11];

                        // "1" restores popup mode; any other value turns it off if it was on.
                        if (campos[12] == "1")
                        {
                            pageContent.PopupMode = true;
                        }
                        else
                        {
                            if (pageContent.PopupMode)
                                pageContent.PopupMode = false;
                        }

                        // Field 14, the type index, decides the selection and is also kept in
                        // tipoObjeto for LoadDataAfterTatiffacces.
                        radTipo.SelectedValue = campos[13];
                        radTipo.SelectedIndex = int.Parse(campos[14]);
                        radTipo.Items[int.Parse(campos[14])].Selected = true;
                        tipoObjeto = int.Parse(campos[14]);
                        chkReplicateAsModel.Checked = bool.Parse(campos[15]);
                        txtDescFraccion.Text = Request.QueryString["Descripcion"].ToString();
                        cmbUMT.Visible = true;

                        // With a known id, the record is searched and, when exactly one row comes
                        // back, selected. Seleccionar then overwrites the restored fields with the
                        // stored row, except the fraction and annex, which fromTarifaccess
                        // protects, and the country, which comes from idPaiscmbValue.
                        if (txtIdParte.Value.Trim().Length != 0)
                        {
                            Buscar();
                            if (grdPartes.Items.Count == 1)
                            {
                                grdPartes.SelectedIndex = 0;
                                Seleccionar();
                            }
                        }

                        // The tariff unit is first matched by its display text. When nothing
                        // matches and a unit key was passed, the unit is looked up by name in
                        // catalog 15 and matched by id. The label shows the matched combo text, or
                        // the raw UnidadMedida value when neither match succeeds.
                        BuscarEnComboXTexto(cmbUMT, Request.QueryString["UnidadMedida"].ToString().Trim());
                        bool mostrarUnidadQuery = true;
                        if (cmbUMT.SelectedValue == "-1")
                        {
                            if (Request.QueryString["ClaveUnidadMedida"].ToString().Trim() != string.Empty)
                            {
                                string unidadMedida = string.Empty;
                                string claveUnidadMedida = string.Empty;
                                if (Request.QueryString["UnidadMedida"] != null)
                                    unidadMedida = Request.QueryString["UnidadMedida"].ToString().Trim();
                                if (Request.QueryString["ClaveUnidadMedida"] != null)
                                    claveUnidadMedida = Request.QueryString["ClaveUnidadMedida"].ToString().Trim();

                                DataTable tablaUnidad = clsCatalogos.Consultar(Conn, 15, "", unidadMedida, "", "", "", true).Tables[0];
                                if (tablaUnidad.Rows.Count > 0)
                                {
                                    string idUnidad = tablaUnidad.Rows[0]["IdCatalogo"].ToString().Trim();
                                    BuscarEnCombo(cmbUMT, idUnidad);
                                    if (cmbUMT.SelectedValue != "-1")
                                    {
                                        lbl_UMT.InnerHtml = cmbUMT.SelectedItem.Text.Trim();
                                        mostrarUnidadQuery = false;
                                    }
                                }
                            }
                        }
                        if (mostrarUnidadQuery)
                            lbl_UMT.InnerHtml = Request.QueryString["UnidadMedida"].ToString();

                        // Tigi and T from the lookup replace the stored values; UpdatePart parses
                        // them as floats, and Seleccionar only overwrites them when grid cells 19
                        // and 20 are not empty.
                        ViewState["Tigi"] = Request.QueryString["Tigi"].ToString();
                        ViewState["T"] = Request.QueryString["T"].ToString();

                        // disableControlsERP only locks fields when the ERPEnable setting is on.
                        if (txtIdParte.Value.Trim().Length != 0)
                        {
                            disableControlsERP();
                        }
                        // return leaves Page_Load, so none of the later blocks run on this
                        // request, including the postback events, the type resolution and the
                        // number lock after the try.
                        LoadDataAfterTatiffacces(tipoObjeto);
                        return;
                    }

                    // Popup opened for one number: navigation and search are hidden and the search
                    // runs with the current filters; a single hit is selected and reported with
                    // ParteConsultada.
                    if (Request.QueryString["NumeroParte"] != null && Request.QueryString["NumeroParte"].ToString().Trim() != "")
                    {
                        disableControlsERP();
                        pageContent.PopupMode = true;
                        tdCeldaIzq.Visible = false;
                        Td1.Visible = false;
                        btnConsultar.Visible = false;
                        Buscar();
                        if (grdPartes.Items.Count == 1)
                        {
                            grdPartes.SelectedIndex = 0;
                            Seleccionar();
                            lblMensajes2.Text = LocRM.GetString("ParteConsultada");
                        }
                    }

                    // Load by id: the grid is bound directly from ConsultarXIdParte instead of
                    // Buscar, so no filters or row limit apply, and int.Parse throws on a
                    // non-numeric IdParte. With exactly one row, the record is selected and its
                    // number stored in noParte for the rename check in btnAplicar_Click.
                    if (Request.QueryString["IdParte"] != null && Request.QueryString["IdParte"].ToString().Trim() != "")
                    {
                        // With ConsultarParte, the page keeps its normal layout under the ERP
                        // restrictions; without it, the side cell and Td1 are hidden and the
                        // search button stays.
                        if (Request.QueryString["ConsultarParte"] != null)
                        {
                            disableControlsERP();
                            pageContent.PopupMode = false;
                        }
                        else
                        {
                            tdCeldaIzq.Visible = false;
                            Td1.Visible = false;
                            btnConsultar.Visible = true;
                        }
                        grdPartes.DataSource = clsPartes.ConsultarXIdParte(Conn, int.Parse(Request.QueryString["IdParte"].ToString().Trim()));
                        grdPartes.Visible = true;
                        EncabezadoGrid.Visible = true;
                        grdPartes.DataBind();
                        if (grdPartes.Items.Count == 1)
                        {
                            grdPartes.SelectedIndex = 0;
                            Seleccionar();
                            noParte = txtNumeroParte.Value;
                            lblMensajes2.Text = LocRM.GetString("ParteConsultada");
                        }
                    }

                    if (Request.QueryString["ConsultarParte"] != null)
                    {
                        // "Check" looks the record up by the NumeroDeModelo query value through
                        // SelectOnlyId and loads the first match. partes[0] requires at least one
                        // result; otherwise the exception leaves Page_Load.
                        if (Request.QueryString["ConsultarParte"].Equals("Check"))
                        {
                            disableControlsERP();
                            pageContent.PopupMode = true;
                            tdCeldaIzq.Visible = false;
                            Td1.Visible = false;
                            btnConsultar.Visible = false;
                            btnNuevo.Visible = true;

                            ParteBLL bll = new ParteBLL(objLoginInfo);
                            Parte parte = new Parte();
                            IList<Parte> partes = new List<Parte>();
                            parte.IdCompania = objLoginInfo.IdCompany;
                            parte.NumeroParteCompania = Request.QueryString["NumeroDeModelo"];
                            partes = bll.SelectOnlyId(parte);

                            grdPartes.DataSource = clsPartes.ConsultarXIdParte(Conn, partes[0].IdParte);
                            grdPartes.Visible = true;
                            EncabezadoGrid.Visible = true;
                            grdPartes.DataBind();
                            if (grdPartes.Items.Count == 1)
                            {
                                grdPartes.SelectedIndex = 0;
                                Seleccionar();
                                lblMensajes2.Text = LocRM.GetString("ParteConsultada");
                            }
                        }
                        else
                        {
                            disableControlsERP();
                            pageContent.PopupMode = false;
                        }
                    }
                    else
                    {
                        // Without ConsultarParte, the side cell and Td1 are hidden and the search
                        // button is shown, whatever the branches above set.
                        tdCeldaIzq.Visible = false;
                        Td1.Visible = false;
                        btnConsultar.Visible = true;
                    }

                    // Shows the logistic route controls only when a PartsInfo record exists for
                    // the IdParte query value.
                    SetRouteInfo();

                    // Lookup mode: most rows and the save button are hidden, and choosing a grid
                    // row writes its number back to the opener's control named by CtlRetorno.
                    if (Request.QueryString["CtlRetorno"] != null)
                        OcultarCampos();

                    // Provisional part for a supplier number. The number is prefilled, and the
                    // unit is looked up by text, trying "PZA", then "PIEZA", then "Pieza". The
                    // descriptions get fixed provisional texts in blue, and both weights start at
                    // 0.00 so the record can be saved as it is.
                    if (Request.QueryString["ParteProv"] != null)
                    {
                        pageContent.PopupMode = true;
                        tdCeldaIzq.Visible = false;
                        Td1.Visible = false;
                        btnConsultar.Visible = false;
                        txtNumeroParte.Value = Request.QueryString["ParteProv"].ToString();
                        BuscarEnComboXTexto(cmbUMP, "PZA");
                        if (cmbUMP.SelectedValue == "-1")
                            BuscarEnComboXTexto(cmbUMP, "PIEZA");
                        if (cmbUMP.SelectedValue == "-1")
                            BuscarEnComboXTexto(cmbUMP, "Pieza");
                        txtDescripcionEspanol.ForeColor = System.Drawing.Color.Blue;
                        txtDescripcionIngles.ForeColor = System.Drawing.Color.Blue;
                        txtDescripcionEspanol.Text = "Provisional, (Puedes editar el registro o bien aplicar con valores por default)";
                        txtDescripcionIngles.Text = "Provisional, (You can publish the registry or apply with values by default)";
                        btnAplicar.Text = LocRM.GetString("Continuar");
                        btnNuevo.Visible = false;
                        txtPeso.Text = "0.00";
                        txtPesoNeto.Text = "0.00";
                    }

                    // An IdCliente value selects the model type, index 1, and is kept in
                    // txtIdCliente.
                    if (Request.QueryString["IdCliente"] != null)
                    {
                        txtIdCliente.Value = Request.QueryString["IdCliente"].ToString();
                        radTipo.SelectedIndex = 1;
                    }

                    if (Request.QueryString["IdProveedor"] != null)
                        txtIdProveedor.Value = Request.QueryString["IdProveedor"].ToString();

                    // Si la parte ya está relacionada con documentos no se permite cambiar su tipo ni su número
                    if (Request.QueryString["IdParte"] != null || txtIdParte != null)
                    {
                        // The query id is used when it is numeric, otherwise the hidden txtIdParte
                        // value. Only a positive id is checked; when IsRelatedToDocuments is true,
                        // the type, the equivalence check box and the number are locked.
                        int idParteRelacionada = -1;
                        bool idValido = false;
                        if (Request.QueryString["IdParte"] != null && int.TryParse(Request.QueryString["IdParte"].ToString(), out idParteRelacionada))
                        {
                            idValido = true;
                        }
                        if (!idValido && txtIdParte != null)
                        {
                            if (int.TryParse(txtIdParte.Value, out idParteRelacionada))
                                idValido = true;
                        }
                        if (idValido && idParteRelacionada > 0)
                        {
                            ParteBLL bll = new ParteBLL(objLoginInfo);
                            bool relacionada = bll.IsRelatedToDocuments(idParteRelacionada);
                            if (relacionada)
                            {
                                radTipo.Enabled = false;
                                cheEquivaleAModelo.Enabled = false;
                                txtNumeroParte.Disabled = true;
                            }
                        }
                    }
                }

                // Named postbacks compare the posted event source with a fixed name.
                // UpdatePartXDocument saves the record in txtIdParte and records its number;
                // txtIdParte must then hold a number, or Convert.ToInt32 throws.
                if (Request.Params[postEventSourceID] == "UpdatePartXDocument")
                {
                    UpdatePart(Convert.ToInt32(txtIdParte.Value.Trim()));
                    noParte = txtNumeroParte.Value;
                }

                // Closes this popup after making the opener post back with ConsultarPartes.
                if (Request.Params[postEventSourceID] == "RefrescarConsultaPartes")
                    RefrescarConsultaPartes();

                // Asking for a postback reference makes the page emit the client __doPostBack
                // function, which the named events here and the script from tarifaccessLink use.
                ClientScript.GetPostBackEventReference(this, string.Empty);

                // Posted by the script from tarifaccessLink when the fraction contains the
                // NumeroParteNoCodificada setting.
                if (Request.Params[postEventSourceID] == "NumeroParteNoCodificada")
                    IrATarifa();

                // Recarga de catálogos tras agregar un registro
                string origenEvento = Request.Params[postEventSourceID];
                // The event source is the catalog domain and the argument is the new entry's id.
                // Each case reloads the matching combo sorted by text and selects the new id when
                // the combo contains it. A source that matches no case leaves the combos
                // unchanged.
                if (origenEvento != null)
                {
                    DataView vista;
                    switch (origenEvento)
                    {
                        case "15":
                            vista = clsCatalogos.ConsultaCatalogo(Conn, int.MinValue, 15, true, Session["culture"].ToString()).Tables[0].DefaultView;
                            vista.Sort = "Descripcion asc ";
                            LlenarCombo(cmbUMP, vista.Table, "Descripcion", "IdCatalogo", true);
                            if (cmbUMP.Items.FindByValue(Request.Params[postEventArgumentID]) != null)
                                cmbUMP.SelectedValue = Request.Params[postEventArgumentID];
                            break;
                        case "1":
                            vista = clsCatalogos.ConsultaCatalogo(Conn, int.MinValue, 1, true, Session["culture"].ToString()).Tables[0].DefaultView;
                            vista.Sort = "Nombre asc ";
                            LlenarCombo(cmbPaises, vista.Table, "Nombre", "IdCatalogo", true);
                            if (cmbPaises.Items.FindByValue(Request.Params[postEventArgumentID]) != null)
                                cmbPaises.SelectedValue = Request.Params[postEventArgumentID];
                            break;
                        case "34":
                            if (radTipo.SelectedIndex == 2)
                                vista = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, 34, "S", true, Session["culture"].ToString()).Tables[0].DefaultView;
                            else
                                vista = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, 34, "PM", true, Session["culture"].ToString()).Tables[0].DefaultView;
                            vista = clsCatalogos.ConsultaCatalogo(Conn, int.MinValue, 34, true, Session["culture"].ToString()).Tables[0].DefaultView;
                            vista.Sort = "Nombre asc ";
                            foreach (DataRow row in vista.Table.Rows)
                            {
                                row["Nombre"] = row["Nombre"].Equals(row["Descripcion"]) ? row["Nombre"] : string.Concat(row["Nombre"], " - ", row["Descripcion"]);
                            }
                            LlenarCombo(cmbAnexo, vista.Table, "Nombre", "IdCatalogo", true);
                            if (cmbAnexo.Items.FindByValue(Request.Params[postEventArgumentID]) != null)
                                cmbAnexo.SelectedValue = Request.Params[postEventArgumentID];
                            break;
                        case "21":
                            vista = clsCatalogos.ConsultaCatalogo(Conn, int.MinValue, 21, true, Session["culture"].ToString()).Tables[0].DefaultView;
                            vista.Sort = "Nombre asc ";
                            foreach (DataRow row in vista.Table.Rows)
                            {
                                row["Nombre"] = row["Nombre"].Equals(row["Descripcion"]) ? row["Nombre"] : string.Concat(row["Nombre"], " - ", row["Descripcion"]);
                            }
                            LlenarCombo(cmbTiposMateriales, vista.Table, "Nombre", "IdCatalogo", true);
                            if (cmbTiposMateriales.Items.FindByValue(Request.Params[postEventArgumentID]) != null)
                                cmbTiposMateriales.SelectedValue = Request.Params[postEventArgumentID];
                            break;
                        case "30":
                            vista = clsCatalogos.ConsultaCatalogo(Conn, int.MinValue, 30, true, Session["culture"].ToString()).Tables[0].DefaultView;
                            vista.Sort = "Nombre asc ";
                            LlenarCombo(cmbProyectos, vista.Table, "Nombre", "IdCatalogo", true);
                            if (cmbProyectos.Items.FindByValue(Request.Params[postEventArgumentID]) != null)
                                cmbProyectos.SelectedValue = Request.Params[postEventArgumentID];
                            break;
                    }
                }

                // Servicios
                try
                {
                    // Detects a service in order to switch the layout. The type comes from the
                    // IdParte query value or from the hidden id. When neither is numeric and a
                    // NumeroParte is given, a search by that number runs instead. Any exception in
                    // this block is ignored, which leaves the non-service layout.
                    string tipoParte = string.Empty;
                    int idParteTemp;
                    if (Request.QueryString["IdParte"] != null && Request.QueryString["IdParte"] != string.Empty)
                    {
                        tipoParte = clsPartes.ConsultarTipoXIDParte(Conn, int.Parse(Request.QueryString["IdParte"].ToString().Trim()));
                        // The query id is copied into the hidden field on every request that
                        // carries it, replacing an id set from the grid.
                        txtIdParte.Value = Request.QueryString["IdParte"];
                    }
                    else
                    {
                        string idParteObjeto = GetIdParteObjeto();
                        if (int.TryParse(idParteObjeto, out idParteTemp))
                        {
                            tipoParte = clsPartes.ConsultarTipoXIDParte(Conn, int.Parse(GetIdParteObjeto().Trim()));
                        }
                        else if (int.TryParse(txtIdParte.Value, out idParteTemp))
                        {
                            tipoParte = clsPartes.ConsultarTipoXIDParte(Conn, idParteTemp);
                        }
                        else if (Request.QueryString["NumeroParte"] != null && Request.QueryString["NumeroParte"].ToString().Trim() != "")
                        {
                            // This search runs on postbacks as well, whenever no numeric id is
                            // known and a NumeroParte is given.
                            disableControlsERP();
                            pageContent.PopupMode = true;
                            tdCeldaIzq.Visible = false;
                            Td1.Visible = false;
                            btnConsultar.Visible = false;
                            txtNumeroParte.Value = Request.QueryString["NumeroParte"].ToString();
                            Buscar();
                            if (grdPartes.Items.Count == 1)
                            {
                                grdPartes.SelectedIndex = 0;
                                Seleccionar();
                                lblMensajes2.Text = LocRM.GetString("ParteConsultada");
                            }
                        }
                    }
                    if (tipoParte == "S")
                        CustomizeFieldsWhenService();
                }
                catch
                {
                }

                // A new record (IdParte "-1") opened with a type: "S" switches to the service
                // layout and "M" selects the model item, on the first request only.
                if (Request.QueryString["IdParte"] != null && Request.QueryString["Tipo"] != null)
                {
                    if (Request.QueryString["IdParte"].ToString() == "-1")
                    {
                        if (Request.QueryString["Tipo"].ToString() == "S" && !IsPostBack)
                        {
                            CustomizeFieldsWhenService();
                        }
                        else if (Request.QueryString["Tipo"].ToString() == "M" && !IsPostBack)
                        {
                            radTipo.SelectedIndex = 1;
                            radTipo.Items[0].Selected = false;
                            radTipo.Items[1].Selected = true;
                            radTipo.Items[2].Selected = false;
                            trReplicateAsModel.Visible = false;
                        }
                    }
                }
                else if (GetIdParteObjeto() != string.Empty && GetTipoObjeto() != string.Empty)
                {
                    if (GetTipoObjeto() == "S" && !IsPostBack)
                    {
                        CustomizeFieldsWhenService();
                    }
                    else if (GetTipoObjeto() == "M" && !IsPostBack)
                    {
                        radTipo.SelectedIndex = 1;
                        radTipo.Items[0].Selected = false;
                        radTipo.Items[1].Selected = true;
                        radTipo.Items[2].Selected = false;
                        trReplicateAsModel.Visible = false;
                    }
                }

                // Determina el tipo de objeto (0 parte, 1 modelo, 2 servicio)
                int idParteConsulta = int.MinValue;
                ParteModeloBLL parteModeloBll = new ParteModeloBLL(objLoginInfo);
                ParteModeloFinder parteModeloFinder = new ParteModeloFinder();
                IList<ParteModelo> partesModelos = new List<ParteModelo>();
                bool tipoDefinido = false;

                // The type is resolved in order. A new record with a Tipo query value on the first
                // request takes that value. Otherwise, below, an existing id takes its stored
                // type, or the Tipo value applies. The radio list decides last.
                if (tipoObjeto == -1)
                {
                    if (Request.QueryString["Tipo"] != null && Request.QueryString["IdParte"] != null && !IsPostBack)
                    {
                        if (Request.QueryString["IdParte"].ToString() == "-1")
                        {
                            // "P" gives 0 and "M" gives 1; every other value, including "S" and
                            // unexpected text, gives 2, the service type.
                            tipoObjeto = Request.QueryString["Tipo"].ToString() == "P" ? 0 : Request.QueryString["Tipo"].ToString() == "M" ? 1 : 2;
                            tipoDefinido = true;
                        }
                    }
                    else if (GetTipoObjeto() != string.Empty && GetIdParteObjeto() != string.Empty && !IsPostBack)
                    {
                        if (GetIdParteObjeto() == "-1")
                        {
                            tipoObjeto = GetTipoObjeto() == "P" ? 0 : GetTipoObjeto() == "M" ? 1 : 2;
                            tipoDefinido = true;
                        }
                    }
                }
                else
                {
                    tipoDefinido = true;
                }

                // For an existing id, the stored type is used only when
                // SelectPartsModelsAndServicesActiveInactive returns exactly one record; inactive
                // records are included in that lookup.
                if (!tipoDefinido)
                {
                    if (Request.QueryString["IdParte"] != null)
                    {
                        if (Request.QueryString["IdParte"].ToString() != "-1")
                        {
                            if (int.TryParse(Request.QueryString["IdParte"].ToString(), out idParteConsulta))
                            {
                                parteModeloFinder.IdParte = idParteConsulta;
                                partesModelos = parteModeloBll.SelectPartsModelsAndServicesActiveInactive(parteModeloFinder);
                                if (partesModelos.Count == 1)
                                    tipoObjeto = partesModelos[0].Tipo == 'P' ? 0 : partesModelos[0].Tipo == 'M' ? 1 : 2;
                            }
                        }
                        else if (Request.QueryString["Tipo"] != null)
                        {
                            tipoObjeto = Request.QueryString["Tipo"].ToString() == "P" ? 0 : Request.QueryString["Tipo"].ToString() == "M" ? 1 : 2;
                        }
                    }
                    else if (GetIdParteObjeto() != string.Empty)
                    {
                        if (GetIdParteObjeto() != "-1")
                        {
                            if (int.TryParse(GetIdParteObjeto(), out idParteConsulta))
                            {
                                parteModeloFinder.IdParte = idParteConsulta;
                                partesModelos = parteModeloBll.SelectPartsModelsAndServicesActiveInactive(parteModeloFinder);
                                if (partesModelos.Count == 1)
                                    tipoObjeto = partesModelos[0].Tipo == 'P' ? 0 : partesModelos[0].Tipo == 'M' ? 1 : 2;
                            }
                        }
                        else if (GetTipoObjeto() != string.Empty)
                        {
                            tipoObjeto = GetTipoObjeto() == "P" ? 0 : GetTipoObjeto() == "M" ? 1 : 2;
                        }
                    }

                    // Unless the type is a service, the radio selection wins: -1 takes it, and a
                    // different stored type is replaced by it. Example: stored 'P' gives 0 and the
                    // user picked model, index 1, so 1 is used; a stored service, 2, stays 2
                    // whatever is selected.
                    if (tipoObjeto != 2)
                        tipoObjeto = tipoObjeto == -1 ? radTipo.SelectedIndex : tipoObjeto != radTipo.SelectedIndex ? radTipo.SelectedIndex : tipoObjeto;
                }

                // Applies the type to the radio list and relabels the form. A part shows the
                // replicate row and searches models as equivalents, a model searches parts, and a
                // service hides the sensitive material fields.
                radTipo.SelectedIndex = tipoObjeto;
                switch (tipoObjeto)
                {
                    case 0:
                        lblFormType.Text = Resources.SupplyTrack.Parts;
                        lblNumeroParteCompania.Text = LocRM.GetString("NumeroParteCompania");
                        // For parts and models the service item stays in the list but is hidden
                        // through CSS, so indexes 0 to 2 keep their meaning.
                        radTipo.Items[2].Attributes.CssStyle.Add(HtmlTextWriterStyle.Visibility, "hidden");
                        cheEquivaleAModelo.Text = LocRM.GetString("Parte=Modelo");
                        searchModel.ReferenceNumberLabelText = LocRM.GetString("Modelo");
                        searchModel.Type = SupplyTrackSearchPartModelType.Model;
                        lblSensitiveMaterial.Visible = true;
                        chkSensitiveMaterial.Visible = true;
                        trMaterialNonDutiable.Visible = false;
                        trReplicateAsModel.Visible = true;
                        break;
                    case 1:
                        lblFormType.Text = Resources.SupplyTrack.Models;
                        lblNumeroParteCompania.Text = Resources.SupplyTrack.CompanyModelNumber;
                        radTipo.Items[2].Attributes.CssStyle.Add(HtmlTextWriterStyle.Visibility, "hidden");
                        cheEquivaleAModelo.Text = LocRM.GetString("Modelo=Parte");
                        searchModel.ReferenceNumberLabelText = LocRM.GetString("Parte");
                        searchModel.Type = SupplyTrackSearchPartModelType.Part;
                        lblSensitiveMaterial.Visible = true;
                        chkSensitiveMaterial.Visible = true;
                        trReplicateAsModel.Visible = false;
                        break;
                    case 2:
                        lblFormType.Text = Resources.SupplyTrack.Services;
                        lblNumeroParteCompania.Text = LocRM.GetString("NumeroServicioCompania");
                        lblSensitiveMaterial.Visible = false;
                        chkSensitiveMaterial.Visible = false;
                        trReplicateAsModel.Visible = false;
                        break;
                }

                // Client script keeps lbl_UMT in step with the tariff unit combo.
                cmbUMT.Attributes.Add("onchange", "updatelbl_UMT(this);");
            }
            catch (SupplyTrackValidationException ex)
            {
                // Validation errors are logged and shown through cusError, and the block after the
                // try still runs.
                ErrorLogBLL.InsertErrorLog(ex, getLoginInfo());
                cusError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cusError.IsValid = false;
            }

            // Runs after the try on every request that was not ended earlier. When the number box
            // matches an existing part or model of the company for the selected type, the box is
            // disabled unless role 1544 is held. Services are not checked.
            if (!string.IsNullOrEmpty(txtNumeroParte.Value))
            {
                ParteBLL bll = new ParteBLL(getLoginInfo());
                IList<Parte> partes = new List<Parte>();
                ParteModeloFinder finder = new ParteModeloFinder();
                finder.NumeroParteCompania = txtNumeroParte.Value;
                finder.IdCompania = getLoginInfo().IdCompany;

                if (radTipo.SelectedIndex == 0)
                {
                    partes = bll.SelectPartXNumber(finder);
                    if (partes.Count > 0)
                        txtNumeroParte.Disabled = !new SecurityBLL(getLoginInfo()).IsInRole("1544");
                }
                else if (radTipo.SelectedIndex == 1)
                {
                    partes = bll.SelectModelXNumber(finder);
                    if (partes.Count > 0)
                        txtNumeroParte.Disabled = !new SecurityBLL(getLoginInfo()).IsInRole("1544");
                }
            }
        }

        /// <summary>
        /// Handles the searchModel lookup result. An exception message or PartNotFound marks
        /// cusError invalid, so the page reports it and Page.IsValid becomes false, which stops
        /// btnAplicar_Click from saving.
        /// </summary>
        protected void searchModel_Validated(object sender, SupplyTrackSearchControlEventArgs<ParteModelo> e)
        {
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        cusError.ErrorMessage = getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        cusError.ErrorMessage = Resources.Errors.PartNotFound;
                    cusError.IsValid = false;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cusError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cusError.IsValid = false;
            }
        }

        /// <summary>
        /// Lookup-mode layout: popup mode is turned on, and navigation, search, the editing rows
        /// tr1 to tr14, the save button and the relation buttons are hidden, leaving the search
        /// results to choose from.
        /// </summary>
        private void OcultarCampos()
        {
            pageContent.PopupMode = true;
            btnConsultar.Visible = false;
            tdCeldaIzq.Visible = false;
            Td1.Visible = false;
            tr1.Visible = false;
            tr2.Visible = false;
            tr3.Visible = false;
            tr4.Visible = false;
            tr5.Visible = false;
            tr6.Visible = false;
            tr7.Visible = false;
            tr8.Visible = false;
            tr9.Visible = false;
            tr10.Visible = false;
            tr11.Visible = false;
            tr12.Visible = false;
            tr13.Visible = false;
            tr14.Visible = false;
            btnAplicar.Visible = false;
            tblRelaciones.Visible = false;
        }

        /// <summary>
        /// Switches the form to services. Part rows and part-only buttons are hidden, trService is
        /// shown, and the clone supplier button replaces the normal one. cmbAnexo is rebuilt with
        /// the service annexes. RestoreIfIsNotAService reverses these steps.
        /// </summary>
        private void CustomizeFieldsWhenService()
        {
            cmbAnexo.Items.Clear();
            btnProveedorClon.Visible = true;
            btnProveedor.Visible = false;
            tr1.Visible = false;
            tr2.Visible = false;
            tr3.Visible = false;
            tr4.Visible = false;
            tr5.Visible = false;
            tr6.Visible = false;
            tr7.Visible = false;
            tr8.Visible = false;
            tr9.Visible = false;
            tr10.Visible = false;
            tr11.Visible = false;
            tr12.Visible = false;
            tr13.Visible = false;
            tr14.Visible = false;
            tr15.Visible = false;
            tr16.Visible = false;
            tr17.Visible = false;
            tr19.Visible = false;
            btnUNegocios.Visible = false;
            btnInspeccion.Visible = false;
            cheEquivaleAModelo.Enabled = false;
            trLineStopper.Visible = false;
            trCriticalLevel.Visible = false;
            trGroup.Visible = false;
            trFamily.Visible = false;
            trService.Visible = true;
            trECCN.Visible = false;
            trTypeLicense.Visible = false;
            lblNumeroParteCompania.Text = LocRM.GetString("NumeroServicioCompania");

            // LoginInfo is built from the session values culture, Login and IdCompania, which must
            // all be present.
            LoginInfo loginInfo = new LoginInfo();
            loginInfo.Culture = Session["culture"].ToString();
            loginInfo.Login = Session["Login"].ToString();
            loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());

            // The placeholder is added first, and AppendDataBoundItems keeps it when the data is
            // bound, so here "(------)" sits at the top, unlike LlenarCombo, where it is appended
            // last.
            cmbAnexo.Items.Add(new ListItem("(------)", "-1"));
            cmbAnexo.AppendDataBoundItems = true;
            CatAnnexeBLL annexeBll = new CatAnnexeBLL(loginInfo);
            cmbAnexo.DataSource = annexeBll.SelectServiceAnnexe();
            cmbAnexo.DataTextField = "Name";
            cmbAnexo.DataValueField = "IdCatalog";
            cmbAnexo.DataBind();

            lblFormType.Text = Resources.SupplyTrack.Services;
            btnHistoricHTS.Visible = false;
            trMaterialNonDutiable.Visible = false;
        }

        /// <summary>
        /// Makes the opener window post back with the event ConsultarPartes and closes this window,
        /// so it only works in a page opened by another window.
        /// </summary>
        private void RefrescarConsultaPartes()
        {
            ClientScript.RegisterStartupScript(GetType(), "me", "<script>javascript:window.opener.__doPostBack('ConsultarPartes','');window.close();</script>");
        }

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
            InitializeComponent();
			base.OnInit(e);
		}

		/// <summary>
		/// Connects the grid's paging, sorting and item events and the searchModel validation to
		/// their handlers. OnInit calls it before base.OnInit so the handlers are attached before
		/// any event is raised.
		/// </summary>
		private void InitializeComponent()
		{
            grdPartes.PageIndexChanged += new DataGridPageChangedEventHandler(grdPartes_PageIndexChanged);
            grdPartes.SortCommand += new DataGridSortCommandEventHandler(grdPartes_SortCommand);
            grdPartes.ItemDataBound += new DataGridItemEventHandler(grdPartes_ItemDataBound);
            grdPartes.ItemCreated += new DataGridItemEventHandler(grdPartes_ItemCreated);
            this.ID = "Partes";
            searchModel.Validated += new EventHandler<SupplyTrackSearchControlEventArgs<ParteModelo>>(searchModel_Validated);
		}
		#endregion

        /// <summary>
        /// Binds a combo to a table sorted by its text column: sorting goes through DefaultView,
        /// and ToTable makes an ordered copy. With AgregarItem, a placeholder with value "-1" is
        /// added after binding and selected. When the table has no rows, its text is "(" plus the
        /// NoRegistros resource plus ")" instead of "(------)".
        /// </summary>
        private void LlenarCombo(DropDownList Combo, DataTable tblTabla, string strTexto, string strValor, bool AgregarItem)
        {
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            tblTabla.DefaultView.Sort = strTexto;
            tblTabla = tblTabla.DefaultView.ToTable();
            Combo.DataSource = tblTabla;
            Combo.DataBind();
            if (AgregarItem)
            {
                string textoVacio = "(------)";
                if (tblTabla.Rows.Count == 0)
                    textoVacio = "(" + LocRM.GetString("NoRegistros") + ")";
                // Items.Add(string) makes the value equal to the text, so the next line changes it
                // to "-1".
                Combo.Items.Add(textoVacio);
                Combo.Items[Combo.Items.Count - 1].Value = "-1";
                Combo.SelectedValue = "-1";
            }
        }

        /// <summary>
        /// Starts a blank entry by redirecting to Partes.aspx without query values.
        /// </summary>
        protected void btnNuevo_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("Partes.aspx");
        }

        /// <summary>
        /// Clears every editing field and the grid; paging and re-sorting call it so that no stale
        /// values stay in the form. Each combo must hold a "-1" item, and the placeholder text is
        /// written back onto that item.
        /// </summary>
        private void LimpiarCampos()
        {
            txtDescripcionEspanol.Text = string.Empty;
            txtDescripcionIngles.Text = string.Empty;
            txtFraccion.Value = string.Empty;
            txtNumeroParte.Value = string.Empty;
            txtPeso.Text = string.Empty;
            txtPesoNeto.Text = string.Empty;
            cmbTiposMateriales.SelectedValue = "-1";
            txtNumeroSerie.Text = string.Empty;
            txtDescripcionMat.Text = string.Empty;
            cmbAnexo.SelectedValue = "-1";
            cmbAnexo.SelectedItem.Text = "(------)";
            cmbUMP.SelectedValue = "-1";
            cmbUMP.SelectedItem.Text = "(------)";
            cmbPaises.SelectedValue = "-1";
            cmbProyectos.SelectedValue = "-1";
            cmbProyectos.SelectedItem.Text = "(------)";
            txtDescFraccion.Text = string.Empty;
            cmbUMT.Visible = false;
            lbl_UMT.InnerHtml = LocRM.GetString("SeleccionaPaisUMT");
            cmbUMT.SelectedValue = "-1";
            cmbUMT.SelectedItem.Text = "(------)";
            chklLineasProduccion.SelectedIndex = -1;
            chklFamilias.SelectedIndex = -1;
            chkNumerosSeries.Checked = false;
            chkVehiculo.Checked = false;
            txtHeight.Text = string.Empty;
            txtWidth.Text = string.Empty;
            txtLength.Text = string.Empty;
            cmbCriticalLevel.SelectedValue = "-1";
            cmbCriticalLevel.SelectedItem.Text = "(------)";
            txtECCN.Text = string.Empty;
            ddlTypeLicense.SelectedValue = "-1";
            ddlTypeLicense.SelectedItem.Text = "(------)";
            ddlUSMaterialType.SelectedValue = "-1";
            ddlUSMaterialType.SelectedItem.Text = "(------)";
            ddlProcurementType.SelectedValue = "-1";
            ddlProcurementType.SelectedItem.Text = "(------)";
            chkAGranel.Checked = false;
            chkCommodity.Checked = false;
            chkLineStopper.Checked = false;
            txtHTSNonDutiable.Text = string.Empty;
            txtNonDutiableUnitValue.Text = string.Empty;
            txtDutiableUnitValue.Text = string.Empty;
            grdPartes.DataSource = null;
            grdPartes.DataBind();
        }

        /// <summary>
        /// Runs the search with the form values as filters. Unselected combos pass int.MinValue,
        /// and the customs unit and sector are always int.MinValue. The type is 'P', 'M' or 'S' by
        /// radio index, or a blank when nothing is selected. The result is kept in
        /// ViewState["tblPartes"] for paging and sorting.
        /// </summary>
        private DataTable ConsultarPartes()
        {
            string Conn = ApplicationSettings.ConnectionString;
            int idUMP = int.MinValue;
            int idUMC = int.MinValue;
            int idAnexo = int.MinValue;
            int idSector = int.MinValue;
            bool activo = true;
            int idTipoLicencia = int.MinValue;
            string eccn;

            if (txtECCN.Text == "")
            {
                eccn = string.Empty;
            }
            else
            {
                eccn = txtECCN.Text;
            }

            if (ddlTypeLicense.SelectedValue != "-1")
                idTipoLicencia = int.Parse(ddlTypeLicense.SelectedValue);
            if (cmbUMP.SelectedValue != "-1")
                idUMP = int.Parse(cmbUMP.SelectedValue);
            if (cmbAnexo.SelectedValue != "-1")
                idAnexo = int.Parse(cmbAnexo.SelectedValue);
            if (!chkActivo.Checked)
                activo = false;

            char tipo = ' ';
            switch (radTipo.SelectedIndex)
            {
                case 0:
                    tipo = 'P';
                    break;
                case 1:
                    tipo = 'M';
                    break;
                case 2:
                    tipo = 'S';
                    break;
            }

            // Results are limited to the company in Session["IdCompania"]; the texts are trimmed,
            // and the active check box is passed as the active flag.
            DataTable tabla = clsPartes.Consultar(Conn, txtNumeroParte.Value.Trim(), idUMP, idUMC, txtFraccion.Value.Trim(), idAnexo, idSector, txtNumeroSerie.Text.Trim(), txtDescripcionEspanol.Text.Trim(), txtDescripcionIngles.Text.Trim(), Convert.ToInt32(Session["IdCompania"]), activo, tipo).Tables[0];
            ViewState["tblPartes"] = tabla;
            return tabla;
        }

        /// <summary>
        /// Search button handler; on a validation error it reports the message and sends an expired
        /// session to the login page.
        /// </summary>
        private void btnBuscar_Click(object sender, System.EventArgs e)
        {
            try
            {
                Buscar();
            }
            catch (SupplyTrackValidationException ex)
            {
                cusError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cusError.IsValid = false;
                VerificarSesion();
            }
        }

        /// <summary>
        /// Needs the number or a description unless inactive records are searched; otherwise
        /// RequeridosParte is reported. The grid goes back to page 0 without a selection. Up to 100
        /// rows are shown with a count, 101 or more hide the grid and ask to refine with
        /// AfinarBusqueda, and 0 rows show BusquedaNula.
        /// </summary>
        private void Buscar()
        {
            if (txtNumeroParte.Value.Trim() == string.Empty && txtDescripcionEspanol.Text == string.Empty && txtDescripcionIngles.Text == string.Empty && chkActivo.Checked)
            {
                cusError.ErrorMessage = LocRM.GetString("RequeridosParte");
                cusError.IsValid = false;
            }
            else
            {
                grdPartes.CurrentPageIndex = 0;
                grdPartes.SelectedIndex = -1;
                DataTable tabla = ConsultarPartes();
                if (tabla.Rows.Count > 0)
                {
                    if (tabla.Rows.Count > 100)
                    {
                        grdPartes.Visible = false;
                        EncabezadoGrid.Visible = false;
                        lblMensajes2.Text = LocRM.GetString("AfinarBusqueda");
                    }
                    else
                    {
                        lblMensajes2.Text = LocRM.GetString("RegistrosEncontrados") + ": " + tabla.Rows.Count.ToString();
                        grdPartes.Visible = true;
                        EncabezadoGrid.Visible = true;
                        grdPartes.DataSource = tabla;
                        grdPartes.DataBind();
                    }
                }
                else
                {
                    grdPartes.Visible = false;
                    EncabezadoGrid.Visible = false;
                    lblMensajes2.Text = LocRM.GetString("BusquedaNula");
                }
            }
        }

        /// <summary>
        /// Selecting a grid row loads it into the form; in lookup mode, the row's number is also
        /// written to the opener's control and the window closes.
        /// </summary>
        protected void grdPartes_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                Seleccionar();
                if (Request.QueryString["CtlRetorno"] != null)
                {
                    string controlRetorno = Request.QueryString["CtlRetorno"].ToString().Trim();
                    // Only a CtlRetorno made of letters, digits and underscores, and not starting
                    // with a digit, is placed into the script, and the number is encoded with
                    // JavaScriptStringEncode; otherwise nothing is written back.
                    if (Regex.IsMatch(controlRetorno, "^[A-Za-z_][A-Za-z0-9_]*$"))
                    {
                        string script = "<script>javascript:thisForm = window.opener.document.Facturas." + controlRetorno + ".value='" + HttpUtility.JavaScriptStringEncode(grdPartes.SelectedItem.Cells[2].Text.Trim()) + "'; window.close();</script>";
                        ClientScript.RegisterStartupScript(GetType(), "my", script);
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cusError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cusError.IsValid = false;
                VerificarSesion();
            }
        }

        /// <summary>
        /// Copies the selected grid row into the form by cell index, converting weights and
        /// dimensions to the chosen units. It then reads related data: service documents, tariff
        /// units, production lines and families, the equivalent record, and the part and
        /// procurement types. Empty cells render as "&amp;nbsp;", so each cell is compared with
        /// that text.
        /// </summary>
        private void Seleccionar()
        {
            tblRelaciones.Visible = true;

            // The hidden id is only taken from the row when it is empty, so an id already set from
            // the query string is kept.
            if (txtIdParte.Value == "")
                txtIdParte.Value = grdPartes.SelectedItem.Cells[1].Text;
            txtNumeroParte.Value = grdPartes.SelectedItem.Cells[2].Text;

            if (grdPartes.SelectedItem.Cells[3].Text != "&nbsp;")
                txtDescripcionEspanol.Text = grdPartes.SelectedItem.Cells[3].Text;
            else
                txtDescripcionEspanol.Text = string.Empty;

            if (grdPartes.SelectedItem.Cells[4].Text != "&nbsp;")
                txtDescripcionIngles.Text = grdPartes.SelectedItem.Cells[4].Text;
            else
                txtDescripcionIngles.Text = string.Empty;

            BuscarEnCombo(cmbUMP, grdPartes.SelectedItem.Cells[5].Text.Trim());

            // Pesos
            if (grdPartes.SelectedItem.Cells[21].Text != "&nbsp;")
            {
                // Weights are stored in kilograms. With pounds selected, the value is multiplied
                // by 2.20462 and rounded to 4 places, so 10 becomes 22.0462.
                if (radPesos.SelectedValue == "K")
                    txtPeso.Text = grdPartes.SelectedItem.Cells[21].Text.Trim();
                else
                    txtPeso.Text = Convertir(double.Parse(grdPartes.SelectedItem.Cells[21].Text.Trim()), 2.20462, false).ToString();
            }
            else
                txtPeso.Text = string.Empty;

            if (grdPartes.SelectedItem.Cells[45].Text != "&nbsp;")
            {
                if (radPesos.SelectedValue == "K")
                    txtPesoNeto.Text = grdPartes.SelectedItem.Cells[45].Text.Trim();
                else
                    txtPesoNeto.Text = Convertir(double.Parse(grdPartes.SelectedItem.Cells[45].Text.Trim()), 2.20462, false).ToString();
            }
            else
                txtPesoNeto.Text = string.Empty;

            // Dimensiones
            if (grdPartes.SelectedItem.Cells[27].Text != "&nbsp;")
            {
                // Dimensions are stored in centimetres. With inches checked, the value is divided
                // by 2.54, so 25.4 becomes 10.
                if (!rdbInches.Checked)
                    txtHeight.Text = grdPartes.SelectedItem.Cells[27].Text.Trim();
                else
                    txtHeight.Text = Convertir(double.Parse(grdPartes.SelectedItem.Cells[27].Text.Trim()), 2.54, true).ToString();
            }
            else
                txtHeight.Text = string.Empty;

            if (grdPartes.SelectedItem.Cells[28].Text != "&nbsp;")
            {
                if (!rdbInches.Checked)
                    txtWidth.Text = grdPartes.SelectedItem.Cells[28].Text.Trim();
                else
                    txtWidth.Text = Convertir(double.Parse(grdPartes.SelectedItem.Cells[28].Text.Trim()), 2.54, true).ToString();
            }
            else
                txtWidth.Text = string.Empty;

            if (grdPartes.SelectedItem.Cells[29].Text != "&nbsp;")
            {
                if (!rdbInches.Checked)
                    txtLength.Text = grdPartes.SelectedItem.Cells[29].Text.Trim();
                else
                    txtLength.Text = Convertir(double.Parse(grdPartes.SelectedItem.Cells[29].Text.Trim()), 2.54, true).ToString();
            }
            else
                txtLength.Text = string.Empty;

            // On a tariff return, the fraction and annex chosen there are kept instead of the
            // row's values.
            if (!fromTarifaccess)
            {
                if (grdPartes.SelectedItem.Cells[7].Text != "&nbsp;")
                {
                    txtFraccion.Value = grdPartes.SelectedItem.Cells[7].Text;
                }
                else
                {
                    txtFraccion.Value = string.Empty;
                }
            }

            if (!fromTarifaccess)
            {
                BuscarEnCombo(cmbAnexo, grdPartes.SelectedItem.Cells[8].Text.Trim());
            }

            if (grdPartes.SelectedItem.Cells[9].Text != "&nbsp;")
                txtNumeroSerie.Text = grdPartes.SelectedItem.Cells[9].Text;
            else
                txtNumeroSerie.Text = string.Empty;

            // Boolean columns render as "True" or "False", so a text comparison decides each check
            // box.
            if (grdPartes.SelectedItem.Cells[10].Text == "True")
                chkActivo.Checked = true;
            else
                chkActivo.Checked = false;

            if (grdPartes.SelectedItem.Cells[38].Text == "True")
                chkSensitiveMaterial.Checked = true;
            else
                chkSensitiveMaterial.Checked = false;

            // Cell 13 "True" marks a part, and anything else a model; the replicate row is only
            // offered for parts.
            if (grdPartes.SelectedItem.Cells[13].Text == "True")
            {
                radTipo.SelectedIndex = 0;
                txtModelo.Value = "Parte";
                trReplicateAsModel.Visible = true;
            }
            else
            {
                radTipo.SelectedIndex = 1;
                txtModelo.Value = "Modelo";
                trReplicateAsModel.Visible = false;
            }

            // A project id missing from the combo leaves the placeholder selected and shows
            // RegistroDesactivado.
            if (grdPartes.SelectedItem.Cells[14].Text.Trim() != "&nbsp;")
            {
                BuscarEnCombo(cmbProyectos, grdPartes.SelectedItem.Cells[14].Text.Trim());
                if (cmbProyectos.SelectedValue == "-1")
                    lblMensajes2.Text = LocRM.GetString("RegistroDesactivado");
            }
            else
                cmbProyectos.SelectedValue = "-1";

            if (grdPartes.SelectedItem.Cells[15].Text != "&nbsp;")
                BuscarEnCombo(cmbTiposMateriales, grdPartes.SelectedItem.Cells[15].Text);
            else
                cmbTiposMateriales.SelectedValue = "-1";

            if (grdPartes.SelectedItem.Cells[16].Text != "&nbsp;")
                txtDescripcionMat.Text = grdPartes.SelectedItem.Cells[16].Text;
            else
                txtDescripcionMat.Text = string.Empty;

            // The country comes from the encoded state on a tariff return, otherwise from cell 17.
            if (Request.QueryString["Fraccion"] != null)
                BuscarEnCombo(cmbPaises, idPaiscmbValue);
            else
                BuscarEnCombo(cmbPaises, grdPartes.SelectedItem.Cells[17].Text.Trim());

            if (grdPartes.SelectedItem.Cells[18].Text != "&nbsp;")
                txtDescFraccion.Text = grdPartes.SelectedItem.Cells[18].Text;
            else
                txtDescFraccion.Text = string.Empty;

            if (grdPartes.SelectedItem.Cells[31].Text == "True")
                chkLineStopper.Checked = true;
            else
                chkLineStopper.Checked = false;

            if (grdPartes.SelectedItem.Cells[30].Text.Trim() != "&nbsp;")
            {
                BuscarEnCombo(cmbCriticalLevel, grdPartes.SelectedItem.Cells[30].Text.Trim());
            }
            if (grdPartes.SelectedItem.Cells[32].Text.Trim() != "&nbsp;")
            {
                BuscarEnCombo(ddlGroup, grdPartes.SelectedItem.Cells[32].Text.Trim());
            }
            if (grdPartes.SelectedItem.Cells[33].Text.Trim() != "&nbsp;")
            {
                BuscarEnCombo(ddlFamily, grdPartes.SelectedItem.Cells[33].Text.Trim());
            }
            if (grdPartes.SelectedItem.Cells[34].Text.Trim() != "&nbsp;")
            {
                txtName.Text = grdPartes.SelectedItem.Cells[34].Text;
            }
            if (grdPartes.SelectedItem.Cells[35].Text.Trim() != "&nbsp;")
            {
                cmbClasificacion.SelectedValue = grdPartes.SelectedItem.Cells[35].Text.Trim();
            }
            if (grdPartes.SelectedItem.Cells[36].Text.Trim() != "&nbsp;")
            {
                cmbTipoTransporte.SelectedValue = grdPartes.SelectedItem.Cells[36].Text.Trim();
            }
            // Cell 8 holds the annex; for services, it is selected in cmbAnexoServicio only when
            // that list contains the value.
            if (grdPartes.SelectedItem.Cells[8].Text.Trim() != "&nbsp;")
            {
                if (cmbAnexoServicio.Items.FindByValue(grdPartes.SelectedItem.Cells[8].Text.Trim()) != null)
                    cmbAnexoServicio.SelectedValue = grdPartes.SelectedItem.Cells[8].Text.Trim();
            }

            // Cell 37 is copied unchanged; UpdatePart parses this value when it updates an
            // existing service.
            txtIdServicio.Value = grdPartes.SelectedItem.Cells[37].Text;

            if (grdPartes.SelectedItem.Cells[39].Text == "&nbsp;")
            {
                txtECCN.Text = string.Empty;
            }
            else
            {
                txtECCN.Text = grdPartes.SelectedItem.Cells[39].Text;
            }

            if (grdPartes.SelectedItem.Cells[41].Text == "&nbsp;")
            {
                txtHTSNonDutiable.Text = string.Empty;
            }
            else
            {
                txtHTSNonDutiable.Text = grdPartes.SelectedItem.Cells[41].Text;
            }

            if (grdPartes.SelectedItem.Cells[42].Text == "&nbsp;")
            {
                txtNonDutiableUnitValue.Text = string.Empty;
            }
            else
            {
                txtNonDutiableUnitValue.Text = grdPartes.SelectedItem.Cells[42].Text;
            }

            if (grdPartes.SelectedItem.Cells[43].Text == "&nbsp;")
            {
                txtDutiableUnitValue.Text = string.Empty;
            }
            else
            {
                txtDutiableUnitValue.Text = grdPartes.SelectedItem.Cells[43].Text;
            }

            if (grdPartes.SelectedItem.Cells[44].Text == "True")
            {
                chkHazmat.Checked = true;
            }
            else
            {
                chkHazmat.Checked = false;
            }

            // Cell 40 selects the license type, or the placeholder when the id is not in the list.
            BuscarEnCombo(ddlTypeLicense, grdPartes.SelectedItem.Cells[40].Text.Trim());

            // Documentos a conciliar del servicio
            if (grdPartes.SelectedItem.Cells[37].Text.Trim() != "&nbsp;")
            {
                // For a service, the documents linked in its CatService record are ticked in
                // chkDocConciliar; ids that are not in the check list are skipped.
                int idServicio = int.Parse(grdPartes.SelectedItem.Cells[37].Text.Trim());
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["Culture"].ToString();
                CatServiceBLL serviceBll = new CatServiceBLL(loginInfo);
                CatService servicio = serviceBll.Select(idServicio);
                for (int i = 0; i < servicio.Documents.Count; i++)
                {
                    if (chkDocConciliar.Items.FindByValue(servicio.Documents[i].IdCatalog.ToString()) != null)
                        chkDocConciliar.Items.FindByValue(servicio.Documents[i].IdCatalog.ToString()).Selected = true;
                }
            }

            string Conn = ApplicationSettings.ConnectionString;
            // Both queries parse their ids, so txtIdParte must hold a number here; with no country
            // chosen, the country id is -1.
            DataTable tablaUMT = clsPartes.ConsultarPartesUMT(Conn, int.Parse(txtIdParte.Value)).Tables[0];
            DataTable tablaPais = clsCatalogos.ConsultaCatalogo(Conn, int.Parse(cmbPaises.SelectedValue), Session["culture"].ToString()).Tables[0];
            string unidadesPais = string.Empty;
            if (tablaPais.Rows.Count > 0)
                unidadesPais = tablaPais.Rows[0]["StringVar3"].ToString();

            cmbUMT.Visible = true;
            // The first stored tariff unit is selected. The label shows its text when exactly one
            // unit is stored, the SeleccionaPaisUMT prompt when none is, and VariasUMT when there
            // are several.
            if (tablaUMT.Rows.Count > 0)
            {
                BuscarEnCombo(cmbUMT, tablaUMT.Rows[0]["IdUMT"].ToString());
            }
            if (tablaUMT.Rows.Count == 1)
            {
                lbl_UMT.InnerHtml = cmbUMT.SelectedItem.Text;
            }
            else
            {
                if (tablaUMT.Rows.Count == 0)
                    lbl_UMT.InnerHtml = LocRM.GetString("SeleccionaPaisUMT");
                else
                    lbl_UMT.InnerHtml = LocRM.GetString("VariasUMT");
            }

            // Tigi and T from cells 19 and 20 are kept for UpdatePart; empty cells leave the
            // previous values.
            if (grdPartes.SelectedItem.Cells[19].Text != "&nbsp;")
                ViewState["Tigi"] = grdPartes.SelectedItem.Cells[19].Text.Trim();
            if (grdPartes.SelectedItem.Cells[20].Text != "&nbsp;")
                ViewState["T"] = grdPartes.SelectedItem.Cells[20].Text.Trim();

            // Lines and families share one query: after both lists are cleared, each stored
            // catalog id is ticked in whichever list holds it.
            chklLineasProduccion.SelectedIndex = -1;
            chklFamilias.SelectedIndex = -1;
            DataTable tablaCatalogos = clsPartes.ConsultarCatalogosXParte(Conn, int.Parse(txtIdParte.Value)).Tables[0];
            for (int i = 0; i < tablaCatalogos.Rows.Count; i++)
            {
                if (chklLineasProduccion.Items.FindByValue(tablaCatalogos.Rows[i]["IdCatalogo"].ToString()) != null)
                    chklLineasProduccion.Items.FindByValue(tablaCatalogos.Rows[i]["IdCatalogo"].ToString()).Selected = true;
                if (chklFamilias.Items.FindByValue(tablaCatalogos.Rows[i]["IdCatalogo"].ToString()) != null)
                    chklFamilias.Items.FindByValue(tablaCatalogos.Rows[i]["IdCatalogo"].ToString()).Selected = true;
            }

            // Cell 22 holds the equivalent record's id; an empty cell means no equivalence, so the
            // search control is cleared and hidden.
            if (grdPartes.SelectedItem.Cells[22].Text == "&nbsp;")
            {
                searchModel.Clear();
                cheEquivaleAModelo.Checked = false;
                searchModel.Visible = false;
            }
            else
            {
                cheEquivaleAModelo.Checked = true;
                searchModel.Visible = true;
                searchModel.ValidateAndFill(int.Parse(grdPartes.SelectedItem.Cells[22].Text));
            }

            // These four cells are parsed with bool.Parse, which accepts only "True" or "False",
            // in any case, so these columns must never be empty.
            chkNumerosSeries.Checked = bool.Parse(grdPartes.SelectedItem.Cells[23].Text);
            chkVehiculo.Checked = bool.Parse(grdPartes.SelectedItem.Cells[24].Text);
            chkAGranel.Checked = bool.Parse(grdPartes.SelectedItem.Cells[25].Text);
            chkCommodity.Checked = bool.Parse(grdPartes.SelectedItem.Cells[26].Text);

            // The HTS summary link only appears for a saved record with a positive id.
            int idParte = -1;
            int.TryParse(txtIdParte.Value, out idParte);
            if (idParte > 0)
            {
                lnkSummaryHTS.Visible = true;
                lnkSummaryHTS.Attributes.Add("onclick", "OpenPopHTSSummary(" + idParte.ToString() + ");");
            }

            // The part type and procurement type come from the ParteModelo record, and their ids
            // must exist in the two combos.
            ParteModeloBLL parteModeloBll = new ParteModeloBLL(getLoginInfo());
            ParteModelo parteModelo = parteModeloBll.Select(idParte);
            if (parteModelo != null)
            {
                ddlUSMaterialType.SelectedValue = parteModelo.IdPartType.ToString();
                ddlProcurementType.SelectedValue = parteModelo.IdProcurementType.ToString();
            }
        }

        /// <summary>
        /// Decides whether the loaded record may be acted on. For an existing part or model from
        /// the query string, it loads the record and accepts it when its company is the login's.
        /// For a new record, it compares hdnIdCompanyOnLoad with the login's company. A mismatch
        /// throws PartToAnotherCompany for parts or MaterialToAnotherCompany for models. A service,
        /// or a mismatch for another type, returns false.
        /// </summary>
        public bool ValidateCurrentPart()
        {
            bool valida = false;
            lblMessageError.Visible = false;

            if (Request.QueryString["IdParte"] != null && Request.QueryString["IdParte"].ToString() != "-1" && Request.QueryString["Tipo"] != null && Request.QueryString["Tipo"].ToString() != "S")
            {
                int idParte;
                int.TryParse(Request.QueryString["IdParte"].ToString(), out idParte);
                ParteModeloBLL bll = new ParteModeloBLL(getLoginInfo());
                ParteModelo parteModelo = new ParteModelo();
                ParteModeloFinder finder = new ParteModeloFinder();
                finder.IdParte = idParte;
                // [0] requires the finder to return at least one record for the id.
                parteModelo = bll.SelectPartsModelsAndServices(finder)[0];
                if (parteModelo != null)
                {
                    if (parteModelo.IdCompania == getLoginInfo().IdCompany)
                    {
                        valida = true;
                    }
                    else
                    {
                        if (parteModelo.Tipo == 'P')
                        {
                            throw new Exception(Resources.SupplyTrack.PartToAnotherCompany);
                        }
                        if (parteModelo.Tipo == 'M')
                        {
                            throw new Exception(Resources.SupplyTrack.MaterialToAnotherCompany);
                        }
                    }
                }
            }
            else if ((Request.QueryString["IdParte"] == null || Request.QueryString["IdParte"].ToString() == "-1") && (Request.QueryString["Tipo"] == null || Request.QueryString["Tipo"].ToString() != "S"))
            {
                int idCompania = int.Parse(hdnIdCompanyOnLoad.Value);
                if (idCompania == getLoginInfo().IdCompany)
                {
                    valida = true;
                }
                else
                {
                    if (radTipo.SelectedValue == "Part")
                    {
                        throw new Exception(Resources.SupplyTrack.PartToAnotherCompany);
                    }
                    if (radTipo.SelectedValue == "Model")
                    {
                        throw new Exception(Resources.SupplyTrack.MaterialToAnotherCompany);
                    }
                }
            }
            return valida;
        }

        /// <summary>
        /// Each relation button first runs ValidateCurrentPart and, when it accepts, registers
        /// client script that opens the related window; a refusal's message is shown in
        /// lblMessageError. The handlers below follow the same pattern.
        /// </summary>
        protected void btnProveedor_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (ValidateCurrentPart())
                {
                    ScriptManager.RegisterStartupScript(Page, GetType(), "PartesProveedor", "PartesProveedor();", true);
                }
            }
            catch (Exception ex)
            {
                lblMessageError.Text = ex.Message;
                lblMessageError.Visible = true;
            }
        }

        protected void btnUNegocios_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (ValidateCurrentPart())
                {
                    ScriptManager.RegisterStartupScript(Page, GetType(), "ParteCatalogos", "ParteCatalogos('28');", true);
                }
            }
            catch (Exception ex)
            {
                lblMessageError.Text = ex.Message;
                lblMessageError.Visible = true;
            }
        }

        protected void btnCostoEstandar_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (ValidateCurrentPart())
                {
                    ScriptManager.RegisterStartupScript(Page, GetType(), "CostoEstandar", "CostoEstandar();", true);
                }
            }
            catch (Exception ex)
            {
                lblMessageError.Text = ex.Message;
                lblMessageError.Visible = true;
            }
        }

        protected void btnCostoHistorico_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (ValidateCurrentPart())
                {
                    ScriptManager.RegisterStartupScript(Page, GetType(), "CostoHistorico", "CostoHistorico();", true);
                }
            }
            catch (Exception ex)
            {
                lblMessageError.Text = ex.Message;
                lblMessageError.Visible = true;
            }
        }

        protected void btnInspeccion_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (ValidateCurrentPart())
                {
                    string parametros = string.Empty;
                    // The inspection window receives the number as nPart for a part and as nModel
                    // otherwise.
                    if (radTipo.SelectedValue.Equals("Part"))
                        parametros = "?nPart=" + txtNumeroParte.Value;
                    else
                        parametros = "?nModel=" + txtNumeroParte.Value;
                    string script = "window.open('../WEB/Forms/Pop_AddRelLocationPart.aspx" + parametros + "','Inspeccion','height=500, width=700, top=100, left=100, location=no, menubar=no, status=no, toolbar=no, scrollbars=yes, resizable=yes');";
                    ScriptManager.RegisterStartupScript(Page, GetType(), "InspeccionFun", script, true);
                }
            }
            catch (Exception ex)
            {
                lblMessageError.Text = ex.Message;
                lblMessageError.Visible = true;
            }
        }

        protected void btnHistoricHTS_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (ValidateCurrentPart())
                {
                    // The history window receives txtIdParte as its IdPart query value.
                    string script = "window.open('../WEB/Forms/Pop_HistoricHTS.aspx?IdPart=" + txtIdParte.Value + "', 'HTSHistoric', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=700,height=400');";
                    ScriptManager.RegisterStartupScript(Page, GetType(), "HistoricHTSFun", script, true);
                }
            }
            catch (Exception ex)
            {
                lblMessageError.Text = ex.Message;
                lblMessageError.Visible = true;
            }
        }

        protected void btnPermissions_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (ValidateCurrentPart())
                {
                    ScriptManager.RegisterStartupScript(Page, GetType(), "btnPermissions_onClick", "btnPermissions_onClick();", true);
                }
            }
            catch (Exception ex)
            {
                lblMessageError.Text = ex.Message;
                lblMessageError.Visible = true;
            }
        }

        protected void btnIdentifiers_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (ValidateCurrentPart())
                {
                    ScriptManager.RegisterStartupScript(Page, GetType(), "btnIdentifiers_onClick", "btnIdentifiers_onClick();", true);
                }
            }
            catch (Exception ex)
            {
                lblMessageError.Text = ex.Message;
                lblMessageError.Visible = true;
            }
        }

        protected void btnFDA_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (ValidateCurrentPart())
                {
                    ScriptManager.RegisterStartupScript(Page, GetType(), "btnFDA_onClick", "btnFDA_onClick();", true);
                }
            }
            catch (Exception ex)
            {
                lblMessageError.Text = ex.Message;
                lblMessageError.Visible = true;
            }
        }

        /// <summary>
        /// Saves the form. ValidateCurrentPart must accept, or the Tipo query value must be "S".
        /// The button is disabled while saving and enabled again in finally, and invalid validators
        /// stop the save. The id comes from the selected grid row, otherwise from txtIdParte; when
        /// neither gives one, the record is new and int.MinValue is passed.
        /// </summary>
        protected void btnAplicar_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (ValidateCurrentPart() || (Request.QueryString["Tipo"] != null && Request.QueryString["Tipo"].ToString() == "S"))
                {
                    try
                    {
                        btnAplicar.Enabled = false;
                        if (!Page.IsValid)
                            return;

                        int idParte = int.MinValue;
                        if (grdPartes.SelectedItem != null)
                        {
                            idParte = int.Parse(grdPartes.SelectedItem.Cells[1].Text);
                        }
                        else if (txtIdParte.Value != string.Empty)
                        {
                            idParte = int.Parse(txtIdParte.Value);
                        }

                        if (idParte == int.MinValue)
                        {
                            UpdatePart(int.MinValue);
                        }
                        else
                        {
                            // An unchanged number is saved at once. For a changed number on a
                            // record that already has documents, nothing is saved here; instead,
                            // the client function updateParteRelacionada is called with the old
                            // number. A changed number on a record without documents is saved
                            // directly.
                            if (noParte == txtNumeroParte.Value)
                            {
                                UpdatePart(idParte);
                            }
                            else
                            {
                                ParteModeloBLL bll = new ParteModeloBLL(getLoginInfo());
                                if (bll.ExisteDocumentoXParte(Convert.ToInt32(txtIdParte.Value.Trim())))
                                {
                                    ScriptManager.RegisterStartupScript(this, GetType(), "UpdateParteRelacionada", "updateParteRelacionada('" + HttpUtility.JavaScriptStringEncode(noParte) + "');", true);
                                }
                                else
                                {
                                    UpdatePart(idParte);
                                }
                            }
                        }
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        cusError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                        cusError.IsValid = false;
                        VerificarSesion();
                    }
                    finally
                    {
                        btnAplicar.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                lblMessageError.Text = ex.Message;
                lblMessageError.Visible = true;
            }
        }

        /// <summary>
        /// Creates a service in order: the service row comes first, because its id is needed by the
        /// language text, the part link and the document links.
        /// </summary>
        private void AplicarServicio(Service obj, int idParte)
        {
            ServiceBLL serviceBll = new ServiceBLL(new LoginInfo());
            Service servicio = new Service();
            servicio.IdServicio = serviceBll.InsertaServicio(obj);
            servicio.IdParte = idParte;
            txtIdServicio.Value = servicio.IdServicio.ToString();
            serviceBll.InsertLanguageService(servicio.IdServicio, idParte, obj.Nombre);
            serviceBll.InsertPartService(servicio);
            InsertCatServiceDocument(servicio.IdServicio);
        }

        /// <summary>
        /// Updates the service row and its language text for the part, then replaces its document
        /// links from the check list.
        /// </summary>
        private void UpdateService(Service obj, int idParte)
        {
            ServiceBLL serviceBll = new ServiceBLL(new LoginInfo());
            serviceBll.Update(obj);
            serviceBll.UpdateLanguageService(obj.IdServicio, idParte, obj.Nombre);
            InsertCatServiceDocument(obj.IdServicio);
        }

        /// <summary>
        /// Replaces a service's document links: all links for the service are deleted, then one
        /// link is inserted per ticked item. The same object is reused, with its document type
        /// changed before each insert.
        /// </summary>
        private void InsertCatServiceDocument(int idService)
        {
            RelCatServiceCatDocumentBLL relBll = new RelCatServiceCatDocumentBLL(new LoginInfo());
            RelCatServiceCatDocument relacion = new RelCatServiceCatDocument();
            relacion.IdService = idService;
            relBll.PhysicalDelete(relacion);
            foreach (ListItem item in chkDocConciliar.Items)
            {
                if (item.Selected)
                {
                    relacion.IdService = idService;
                    relacion.IdDocumentType = int.Parse(item.Value);
                    relBll.Insert(relacion);
                }
            }
        }

        /// <summary>
        /// Copies the pager cell's ColumnSpan into an explicit colspan attribute on the rendered
        /// cell.
        /// </summary>
        private void grdPartes_ItemCreated(object sender, DataGridItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Pager && e.Item.Cells.Count > 0)
                e.Item.Cells[0].Attributes.Add("colspan", e.Item.Cells[0].ColumnSpan.ToString());
        }

        /// <summary>
        /// Changing pages clears the form and the selection, then rebinds from the table saved by
        /// ConsultarPartes, with the sort stored in ViewState["Orden"], without querying again.
        /// </summary>
        private void grdPartes_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            LimpiarCampos();
            grdPartes.CurrentPageIndex = e.NewPageIndex;
            grdPartes.SelectedIndex = -1;
            txtIdParte.Value = string.Empty;
            tblRelaciones.Visible = false;
            DataView vista = new DataView((DataTable)ViewState["tblPartes"]);
            vista.Sort = ViewState["Orden"].ToString();
            grdPartes.DataSource = vista;
            grdPartes.DataBind();
        }

        /// <summary>
        /// Sorting rebinds the saved table by the clicked column. The form is only cleared when the
        /// sort column changes, while the selection and hidden id are always reset.
        /// </summary>
        private void grdPartes_SortCommand(object source, DataGridSortCommandEventArgs e)
        {
            if (e.SortExpression != ViewState["Orden"].ToString())
                LimpiarCampos();
            DataView vista = new DataView((DataTable)ViewState["tblPartes"]);
            grdPartes.SelectedIndex = -1;
            txtIdParte.Value = string.Empty;
            tblRelaciones.Visible = false;
            vista.Sort = e.SortExpression;
            ViewState["Orden"] = e.SortExpression;
            grdPartes.DataSource = vista;
            grdPartes.DataBind();
        }

        /// <summary>
        /// Selects a value, or the "-1" placeholder when the value is not in the list; the combo
        /// must contain a "-1" item, such as the one LlenarCombo and the service combos add.
        /// </summary>
        public void BuscarEnCombo(DropDownList Combo, string Valor)
        {
            Combo.SelectedValue = "-1";
            if (Combo.Items.FindByValue(Valor) != null)
                Combo.SelectedValue = Valor;
        }

        /// <summary>
        /// Selects the first item whose trimmed text equals the given text, ignoring case, so "pza"
        /// matches "PZA "; without a match, the "-1" placeholder stays selected.
        /// </summary>
        public void BuscarEnComboXTexto(DropDownList Combo, string Texto)
        {
            Combo.SelectedValue = "-1";
            for (int i = 0; i <= Combo.Items.Count - 1; i++)
            {
                if (Combo.Items[i].Text.Trim().ToUpper() == Texto.Trim().ToUpper())
                {
                    Combo.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Choosing a country shows the tariff unit combo. For a saved part, it loads the HTS code
        /// stored for that country, or clears the fraction when none is stored. The country catalog
        /// query reads Rows[0], so the country must exist in that catalog.
        /// </summary>
        protected void cmbPaises_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cmbPaises.SelectedValue == "-1")
            {
                lbl_UMT.InnerHtml = LocRM.GetString("SeleccionaPaisUMT");
                txtDesplegarUMT.Value = "0";
            }
            else
            {
                lbl_UMT.InnerHtml = string.Empty;
                string Conn = ApplicationSettings.ConnectionString;
                string unidadesPais = clsCatalogos.ConsultaCatalogo(Conn, int.Parse(cmbPaises.SelectedValue), Session["culture"].ToString()).Tables[0].Rows[0]["StringVar3"].ToString();
                try
                {
                    txtDesplegarUMT.Value = "1";
                    cmbUMT.Visible = true;
                    cmbUMT.Enabled = true;
                    lbl_UMT.InnerHtml = LocRM.GetString("SeleccionaPaisUMT");
                    txtFraccion.Visible = true;

                    PartHTSCodeBLL htsBll = new PartHTSCodeBLL(getLoginInfo());
                    int idParte = getGlobalIdPart();
                    if (idParte > 0)
                    {
                        int idPais = int.Parse(cmbPaises.SelectedValue);
                        PartHTSCode htsCode = htsBll.GetObjectHTSCodeByCountry(idParte, idPais);
                        if (htsCode != null)
                        {
                            txtFraccion.Value = htsCode.HTS;
                            txtDescFraccion.Text = htsCode.HTSDescription;
                        }
                        else
                        {
                            txtFraccion.Value = "";
                        }
                    }
                }
                catch (SupplyTrackValidationException ex)
                {
                    cusError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                    cusError.IsValid = false;
                    VerificarSesion();
                }
            }
        }

        /// <summary>
        /// Builds the form state for the tariff lookup. Texts pass through RemoveSpecialCharacters,
        /// and in the descriptions &amp; becomes (and§) and | becomes a space. Fields are joined
        /// with | in the order Page_Load reads them, followed by the popup flag, type value, type
        /// index and replicate flag. The result is hex-encoded with ConvertStringToHexadecimal, the
        /// counterpart of ConvertHextoAscii.
        /// </summary>
        private void IrATarifa()
        {
            ParteBLL parteBll = new ParteBLL(getLoginInfo());
            txtFraccion.Value = string.Empty;

            string descripcionEspanol = ClassTools.RemoveSpecialCharacters(txtDescripcionEspanol.Text, false);
            string descripcionIngles = ClassTools.RemoveSpecialCharacters(txtDescripcionIngles.Text, false);
            string numeroParte = ClassTools.RemoveSpecialCharacters(txtNumeroParte.Value, false);
            string peso = ClassTools.RemoveSpecialCharacters(txtPeso.Text, false);
            string descripcionMaterial = ClassTools.RemoveSpecialCharacters(txtDescripcionMat.Text, false);
            string numeroSerie = ClassTools.RemoveSpecialCharacters(txtNumeroSerie.Text, false);
            descripcionEspanol = descripcionEspanol.Replace("&", "(and§)");
            descripcionIngles = descripcionIngles.Replace("&", "(and§)");

            string estadoPagina = numeroParte + "|" + descripcionEspanol.Replace('|', ' ') + "|" + descripcionIngles.Replace('|', ' ') + "|" + cmbUMP.SelectedValue + "|" + cmbTiposMateriales.SelectedValue.Trim() + "|" + cmbPaises.SelectedValue + "|" + txtIdParte.Value + "|" + peso + "|" + descripcionMaterial + "|" + numeroSerie + "|" + cmbAnexo.SelectedValue + "|" + cmbProyectos.SelectedValue;
            if (pageContent.PopupMode)
                estadoPagina += "|1";
            else
                estadoPagina += "|0";
            estadoPagina = estadoPagina + "|" + radTipo.SelectedValue;
            estadoPagina = estadoPagina + "|" + radTipo.SelectedIndex;
            estadoPagina = estadoPagina + "|" + chkReplicateAsModel.Checked.ToString();
            estadoPagina = parteBll.ConvertStringToHexadecimal(estadoPagina);

            string tarifa = ConfigurationSettings.AppSettings["Tarifa"];
            string dirSitio = ConfigurationSettings.AppSettings["DirSitio"];
            string sector = ConfigurationSettings.AppSettings["Sector"];
        }

        /// <summary>
        /// Changing the type relabels the form. Part and model restore the full layout and reset
        /// the equivalence check box. Service switches to the service layout and shows rows tr14
        /// and tr7 again, which CustomizeFieldsWhenService hid.
        /// </summary>
        protected void radTipo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                try
                {
                    ViewState["Tipo"] = radTipo.SelectedIndex;
                }
                catch
                {
                    ViewState.Add("Tipo", radTipo.SelectedIndex);
                }

                switch (radTipo.SelectedIndex)
                {
                    case 0:
                        txtModelo.Value = "Parte";
                        cheEquivaleAModelo.Visible = true;
                        cheEquivaleAModelo.Checked = false;
                        RestoreIfIsNotAService();
                        searchModel.Visible = false;
                        break;
                    case 1:
                        txtModelo.Value = "Modelo";
                        cheEquivaleAModelo.Visible = true;
                        cheEquivaleAModelo.Checked = false;
                        RestoreIfIsNotAService();
                        if (cheEquivaleAModelo.Checked)
                            searchModel.Visible = true;
                        break;
                    case 2:
                        txtModelo.Value = "Servicio";
                        CustomizeFieldsWhenService();
                        tr14.Visible = true;
                        tr7.Visible = true;
                        break;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cusError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cusError.IsValid = false;
            }
        }

        /// <summary>
        /// Reverses CustomizeFieldsWhenService: it shows the part rows and buttons, sets the number
        /// caption for the current type and refills cmbAnexo with the "PM" annexes.
        /// </summary>
        private void RestoreIfIsNotAService()
        {
            cmbAnexo.Items.Clear();
            btnProveedorClon.Visible = false;
            btnProveedor.Visible = true;
            tr1.Visible = true;
            tr2.Visible = true;
            tr3.Visible = true;
            tr4.Visible = true;
            tr5.Visible = true;
            tr6.Visible = true;
            tr7.Visible = true;
            tr8.Visible = true;
            tr9.Visible = true;
            tr10.Visible = true;
            tr11.Visible = true;
            tr14.Visible = true;
            tr15.Visible = true;
            tr16.Visible = true;
            tr17.Visible = true;
            tr19.Visible = true;
            btnUNegocios.Visible = true;
            btnInspeccion.Visible = true;
            cheEquivaleAModelo.Enabled = true;
            trLineStopper.Visible = true;
            trCriticalLevel.Visible = true;
            lblNumeroParteCompania.Text = radTipo.SelectedIndex == 0 ? LocRM.GetString("NumeroParteCompania") : radTipo.SelectedIndex == 1 ? Resources.SupplyTrack.CompanyModelNumber : LocRM.GetString("NumeroServicioCompania");
            trGroup.Visible = true;
            trFamily.Visible = true;
            trECCN.Visible = true;
            trTypeLicense.Visible = true;

            DataTable tabla = new DataTable();
            tabla = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, 34, "PM", true, Session["culture"].ToString()).Tables[0];
            foreach (DataRow row in tabla.Rows)
            {
                row["Nombre"] = row["Nombre"].Equals(row["Descripcion"]) ? row["Nombre"] : string.Concat(row["Nombre"], " - ", row["Descripcion"]);
            }
            LlenarCombo(cmbAnexo, tabla, "Nombre", "IdCatalogo", true);
        }

        /// <summary>
        /// The catalog buttons call VentanaCatalogos with their combo, catalog domain, title and
        /// panel position; this one uses domain 15 for cmbUMP.
        /// </summary>
        private void btnUMP_Click(object sender, System.EventArgs e)
        {
            VentanaCatalogos(cmbUMP, "15", LocRM.GetString("UnidadesMedida"), 60, 200);
        }

        protected void btnPaises_Click(object sender, System.EventArgs e)
        {
            VentanaCatalogos(cmbPaises, "1", LocRM.GetString("Paises"), 60, 200);
        }

        protected void btnAnexos_Click(object sender, System.EventArgs e)
        {
            VentanaCatalogos(cmbAnexo, "34", LocRM.GetString("Anexos"), 80, 200);
        }

        private void btnLineaProduccion_Click(object sender, System.EventArgs e)
        {
        }

        protected void btnProyectos_Click(object sender, System.EventArgs e)
        {
            VentanaCatalogos(cmbProyectos, "30", LocRM.GetString("Proyectos"), 100, 300);
        }

        /// <summary>
        /// Stores the domain and the combo's ID in ViewState for btnOK_Click to read, and shows the
        /// panel at the given top and left position.
        /// </summary>
        private void VentanaCatalogos(DropDownList ComboCat, string IdDominioCat, string Nombre, int Top, int Left)
        {
            ViewState.Remove("IdDominioCat");
            ViewState.Remove("ComboCat");
            ViewState.Add("IdDominioCat", IdDominioCat);
            ViewState.Add("ComboCat", ComboCat.ID);
            lblNombreCat.InnerHtml = Nombre;
            divCatalogos.Visible = true;
            divCatalogos.Style.Remove(Top.ToString());
            divCatalogos.Style.Remove("left");
            divCatalogos.Style.Add("top", Top.ToString());
            divCatalogos.Style.Add("left", Left.ToString());
        }

        /// <summary>
        /// Clears the panel's four inputs, the stored new id and its message.
        /// </summary>
        private void LimpiarContorolesCatalogos()
        {
            txtDesCatEn.Text = string.Empty;
            txtDesCatEs.Text = string.Empty;
            txtNomCatEn.Text = string.Empty;
            txtNomCatEs.Text = string.Empty;
            txtIdCatalogo.Value = string.Empty;
            lblMensajes.Text = string.Empty;
        }

        /// <summary>
        /// Adds a catalog entry; all four names and descriptions are required. The new id is stored
        /// and the domain's rows are reloaded. The combo whose ID matches ViewState["ComboCat"],
        /// among the direct children of the page's first control, is refilled and set to the new
        /// id. Any exception shows the text for the key "Información Repetida" and checks the
        /// session.
        /// </summary>
        protected void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (txtDesCatEn.Text == string.Empty || txtDesCatEs.Text == string.Empty || txtNomCatEn.Text == string.Empty || txtNomCatEs.Text == string.Empty)
                {
                    lblMensajes.Text = LocRM.GetString("reqRequerido");
                    return;
                }

                string Conn = ApplicationSettings.ConnectionString;
                txtIdCatalogo.Value = clsCatalogos.Aplicar(Conn, int.MinValue, Convert.ToInt32(ViewState["IdDominioCat"]), txtNomCatEs.Text, txtNomCatEn.Text, txtDesCatEs.Text, txtDesCatEn.Text, true, "", "", "").ToString();
                DataTable tabla = clsCatalogos.ConsultaCatalogo(Conn, int.MinValue, Convert.ToInt32(ViewState["IdDominioCat"]), true, Session["culture"].ToString()).Tables[0];

                for (int i = 0; i < Controls[0].Controls.Count; i++)
                {
                    if (Controls[0].Controls[i].ID == ViewState["ComboCat"].ToString().Trim())
                    {
                        LlenarCombo((DropDownList)Controls[0].Controls[i].FindControl(ViewState["ComboCat"].ToString().Trim()), tabla, "Nombre", "IdCatalogo", true);
                        ((DropDownList)Controls[0].Controls[i].FindControl(ViewState["ComboCat"].ToString().Trim())).SelectedValue = txtIdCatalogo.Value.Trim();
                        break;
                    }
                }

                LimpiarContorolesCatalogos();
                divCatalogos.Visible = false;
            }
            catch
            {
                lblMensajes.Text = LocRM.GetString("Información Repetida");
                VerificarSesion();
            }
        }

        /// <summary>
        /// Closes the catalog panel without saving, clearing its inputs first.
        /// </summary>
        protected void btnCerrarCat_Click(object sender, System.EventArgs e)
        {
            LimpiarContorolesCatalogos();
            divCatalogos.Visible = false;
        }

        /// <summary>
        /// Redirects to noacceso.aspx when the login in Session["objLoginInfo"] lacks role 748.
        /// </summary>
        private void DespliegaCampos()
        {
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("748"))
                Response.Redirect("noacceso.aspx");
        }

        /// <summary>
        /// Tariff button handler; it reports validation errors through cusError.
        /// </summary>
        protected void btnTarifa_ServerClick(object sender, System.EventArgs e)
        {
            try
            {
                IrATarifa();
            }
            catch (SupplyTrackValidationException ex)
            {
                cusError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cusError.IsValid = false;
            }
        }

        /// <summary>
        /// A missing IdCompania session value is treated as an expired session, and the user is
        /// sent to the login page.
        /// </summary>
        private void VerificarSesion()
        {
            if (Session["IdCompania"] == null)
                Response.Redirect("../Login.aspx?Evento=SesionExpirada");
        }

        /// <summary>
        /// Shows the equivalent-record search when checked; unchecking hides it and clears a chosen
        /// record.
        /// </summary>
        protected void cheEquivaleAModelo_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cheEquivaleAModelo.Checked)
                {
                    searchModel.Visible = true;
                }
                else
                {
                    searchModel.Visible = false;
                    if (searchModel.ObjectId > 0)
                        searchModel.Clear();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cusError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cusError.IsValid = false;
            }
        }

        /// <summary>
        /// For data rows, localizes the select link and the image button, and makes the image
        /// button open the attachment window for the row's IdParte; return false stops the button's
        /// postback. It needs LocRM, so rows bound while LocRM is still null keep their default
        /// texts.
        /// </summary>
        private void grdPartes_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.SelectedItem)
            {
                if (LocRM != null)
                {
                    ((LinkButton)e.Item.Cells[0].Controls[0]).Text = LocRM.GetString("Seleccionar");
                    ((Button)e.Item.Cells[11].FindControl("btnImage")).ToolTip = LocRM.GetString("Ver");
                    ((Button)e.Item.Cells[11].FindControl("btnImage")).OnClientClick = "javascript:var w =window.open('../Web/Forms/Pag_AttachFile.aspx?DocType=" + (DocumentGeneralType)24 + "&Id=" + (e.Item.DataItem as DataRowView)["IdParte"].ToString() + "',null,'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes'); return false;";
                }
            }
        }

        /// <summary>
        /// Converts the weight boxes when the unit changes: switching to "K" divides by 2.20462, so
        /// 22.0462 becomes 10, and switching to "L" multiplies. Empty boxes are left alone. Text
        /// that float.Parse cannot read throws past this handler, since only validation exceptions
        /// are caught.
        /// </summary>
        protected void radPesos_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (txtPeso.Text.Trim() != string.Empty)
                {
                    double peso;
                    if (radPesos.SelectedValue == "K")
                    {
                        peso = Convertir(float.Parse(txtPeso.Text.Trim()), 2.20462, true);
                        txtUnidadPeso.Value = "K";
                    }
                    else
                    {
                        peso = Convertir(float.Parse(txtPeso.Text.Trim()), 2.20462, false);
                        txtUnidadPeso.Value = "L";
                    }
                    txtPeso.Text = peso.ToString();
                }

                if (txtPesoNeto.Text.Trim() != string.Empty)
                {
                    double pesoNeto;
                    if (radPesos.SelectedValue == "K")
                    {
                        pesoNeto = Convertir(float.Parse(txtPesoNeto.Text.Trim()), 2.20462, true);
                        txtUnidadPeso.Value = "K";
                    }
                    else
                    {
                        pesoNeto = Convertir(float.Parse(txtPesoNeto.Text.Trim()), 2.20462, false);
                        txtUnidadPeso.Value = "L";
                    }
                    txtPesoNeto.Text = pesoNeto.ToString();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cusError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cusError.IsValid = false;
            }
        }

        /// <summary>
        /// Divides or multiplies by the factor and rounds to 4 decimal places; for example, 1
        /// divided by 2.54 gives 0.3937.
        /// </summary>
        private double Convertir(double Cantidad, double Factor, bool Dividir)
        {
            if (Dividir)
                return Math.Round(Cantidad / Factor, 4);
            else
                return Math.Round(Cantidad * Factor, 4);
        }

        /// <summary>
        /// Choosing a material type copies its catalog description into txtDescripcionMat, and
        /// choosing the placeholder clears it.
        /// </summary>
        protected void cmbTiposMateriales_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cmbTiposMateriales.SelectedValue == "-1")
                {
                    txtDescripcionMat.Text = string.Empty;
                    return;
                }
                string Conn = ApplicationSettings.ConnectionString;
                DataTable tabla = clsCatalogos.ConsultaCatalogo(Conn, int.Parse(cmbTiposMateriales.SelectedValue), 21, true, Session["Culture"].ToString()).Tables[0];
                if (tabla.Rows.Count > 0)
                    txtDescripcionMat.Text = tabla.Rows[0]["Descripcion"].ToString();
            }
            catch (SupplyTrackValidationException ex)
            {
                cusError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cusError.IsValid = false;
            }
        }

        private void btnTiposMateriales_Click(object sender, System.EventArgs e)
        {
            try
            {
                VentanaCatalogos(cmbTiposMateriales, "21", LocRM.GetString("TiposMaterial"), 80, 200);
            }
            catch (SupplyTrackValidationException ex)
            {
                cusError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cusError.IsValid = false;
            }
        }

        /// <summary>
        /// Role checks for the page: without role 748 the user is redirected, and each of the other
        /// roles enables or shows one group of buttons. Each check builds a new SecurityBLL from
        /// Session["objLoginInfo"].
        /// </summary>
        private void Restricciones()
        {
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("748"))
                Response.Redirect("noacceso.aspx");

            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("757"))
            {
                btnAplicar.Enabled = false;
                btnUMPS.Disabled = true;
                btnPaises.Disabled = true;
                btnAnexos.Disabled = true;
                btnTiposMaterial.Disabled = true;
                btnProyectos.Disabled = true;
                btnNuevo.Visible = false;
            }

            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("758"))
            {
                btnConsultar.Visible = false;
            }

            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("897"))
            {
                btnProveedor.Enabled = false;
                btnProveedorClon.Disabled = true;
            }

            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("901"))
                btnUNegocios.Enabled = false;
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("903"))
                btnAlmacen.Disabled = true;
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("905"))
                btnCostoEstandar.Enabled = false;
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("907"))
                btnCostoHistorico.Enabled = false;

            // Inspection is shown or hidden directly by its role, while the permissions and
            // identifiers buttons are only ever shown here, never hidden.
            btnInspeccion.Visible = new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1003");

            if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1568"))
                btnPemissions.Visible = true;
            if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1570"))
                btnIdentifiers.Visible = true;
        }

        /// <summary>
        /// Goes to the search page with the current record's type as TipoBusqueda: 'P' by default,
        /// or the stored type when the IdParte value matches exactly one record.
        /// </summary>
        protected void lnkConsultar_Click(object sender, System.EventArgs e)
        {
            char tipo = 'P';
            int idParte = int.MinValue;
            LoginInfo loginInfo = getLoginInfo();
            ParteModeloBLL bll = new ParteModeloBLL(loginInfo);
            ParteModeloFinder finder = new ParteModeloFinder();
            IList<ParteModelo> partes = new List<ParteModelo>();

            if (Request.QueryString["IdParte"] != null && int.TryParse(Request.QueryString["IdParte"].ToString(), out idParte))
            {
                finder.IdParte = idParte;
                partes = bll.SelectPartsModelsAndServices(finder);
                if (partes.Count == 1)
                    tipo = partes[0].Tipo;
            }
            else if (GetIdParteObjeto() != string.Empty && int.TryParse(GetIdParteObjeto(), out idParte))
            {
                finder.IdParte = idParte;
                partes = bll.SelectPartsModelsAndServices(finder);
                if (partes.Count == 1)
                    tipo = partes[0].Tipo;
            }

            Response.Redirect("ConsultarPartes.aspx?ConsultarParte=1&TipoBusqueda=" + tipo);
        }

        /// <summary>
        /// When the ERPEnable setting is true, the number, descriptions, unit, weights, material
        /// type, active flag and their catalog buttons become read-only. A validation error while
        /// reading the setting is shown, and the fields stay editable.
        /// </summary>
        private void disableControlsERP()
        {
            try
            {
                if (new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("ERPEnable").BoolResult)
                {
                    txtNumeroParte.Disabled = true;
                    txtDescripcionEspanol.ReadOnly = true;
                    txtDescripcionIngles.ReadOnly = true;
                    cmbUMP.Enabled = false;
                    txtPeso.ReadOnly = true;
                    txtPesoNeto.ReadOnly = true;
                    cmbTiposMateriales.Enabled = false;
                    chkActivo.Enabled = false;
                    btnUMPS.Disabled = true;
                    btnTiposMaterial.Disabled = true;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMensajes.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Makes the same fields editable again.
        /// </summary>
        private void enableControlsERP()
        {
            txtNumeroParte.Disabled = false;
            txtDescripcionEspanol.ReadOnly = false;
            txtDescripcionIngles.ReadOnly = false;
            cmbUMP.Enabled = true;
            txtPeso.ReadOnly = false;
            txtPesoNeto.ReadOnly = false;
            cmbTiposMateriales.Enabled = true;
            chkActivo.Enabled = true;
            btnUMPS.Disabled = false;
            btnTiposMaterial.Disabled = false;
        }

        /// <summary>
        /// Fills the service annex and transport combos, each with a leading "(------)" item that
        /// AppendDataBoundItems keeps, and the chkDocConciliar check list; the same culture finder
        /// is used for transports and documents.
        /// </summary>
        private void CargarCatalogosServicios()
        {
            try
            {
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());

                cmbAnexoServicio.Items.Add(new ListItem("(------)", "-1"));
                cmbAnexoServicio.AppendDataBoundItems = true;
                CatAnnexeBLL annexeBll = new CatAnnexeBLL(loginInfo);
                cmbAnexoServicio.DataSource = annexeBll.SelectServiceAnnexe();
                cmbAnexoServicio.DataTextField = "Name";
                cmbAnexoServicio.DataValueField = "IdCatalog";
                cmbAnexoServicio.DataBind();

                cmbTipoTransporte.Items.Add(new ListItem("(------)", "-1"));
                cmbTipoTransporte.AppendDataBoundItems = true;
                CatTransportModeBLL transportBll = new CatTransportModeBLL(loginInfo);
                CatalogFinder finder = new CatalogFinder();
                finder.Culture = Session["culture"].ToString();
                cmbTipoTransporte.DataSource = transportBll.Select(finder);
                cmbTipoTransporte.DataTextField = "Name";
                cmbTipoTransporte.DataValueField = "IdCatalog";
                cmbTipoTransporte.DataBind();

                CatDocumentBLL documentBll = new CatDocumentBLL(loginInfo);
                chkDocConciliar.DataSource = documentBll.Select(finder);
                chkDocConciliar.DataTextField = "Name";
                chkDocConciliar.DataValueField = "IdCatalog";
                chkDocConciliar.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                cusError.ErrorMessage = ex.Message;
                cusError.IsValid = false;
            }
        }

        /// <summary>
        /// Returns client script for the fraction link. A fraction containing the
        /// NumeroParteNoCodificada setting triggers the NumeroParteNoCodificada postback, which
        /// runs IrATarifa; any other fraction opens Pop_Fracciones.aspx with the fraction in the
        /// query string.
        /// </summary>
        private string tarifaccessLink(string fraccion)
        {
            if (fraccion.Trim().Contains(new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameString("NumeroParteNoCodificada").StringResult.Trim()))
            {
                return "javascript:__doPostBack('NumeroParteNoCodificada','');";
            }
            else
                return "javascript:var w =window.open('../WEB/Forms/Pop_Fracciones.aspx?Fraccion=" + fraccion + "','','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')";
        }

        /// <summary>
        /// Page method for the route autocomplete; EnableSession lets it read the login from the
        /// session. The typed text is matched against origin city, destination city and number, and
        /// each route is returned with its id and a text such as "R1 [A (MX) - B (US)]".
        /// </summary>
        [System.Web.Services.WebMethod(EnableSession = true)]
        public static List<AutoCompleteResult> getRoutes(string value)
        {
            try
            {
                LoginInfo loginInfo = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
                RutaLogisticaBLL routeBll = new RutaLogisticaBLL(loginInfo);
                List<AutoCompleteResult> results = new List<AutoCompleteResult>();
                IList<RutaLogistica> routes = new List<RutaLogistica>();
                routes = routeBll.GetRoutesByOriginCityORdestinationCity(new RutaLogisticaFinder() { IdCompania = loginInfo.IdCompany, OriginCity = value, DestinationCity = value, Numero = value });

                AutoCompleteResult result;
                foreach (RutaLogistica route in routes)
                {
                    result = new AutoCompleteResult();
                    result.ID = route.IdRutaLogistica;
                    result.Value = route.Numero + " [" + route.OriginCity + " (" + route.ISOOriginCountry + ") - " + route.DestinationCity + " (" + route.ISODestinationCountry + ")]";
                    results.Add(result);
                }
                return results;
            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the route stored for the IdParte query value and shows it. The autocomplete and
        /// its label appear only when a PartsInfo record exists, and the info label gets the
        /// number, origin and destination. A route id that matches no route raises BLL235, which is
        /// shown only on postbacks; other errors are logged and shown.
        /// </summary>
        private void SetRouteInfo()
        {
            try
            {
                string info = string.Empty;
                // 1. Actualizar la ruta en la base de datos
                PartsInfoBLL infoBll = new PartsInfoBLL(getLoginInfo());
                var IdParte = GetIdParteObjeto();
                var IdCompany = Session["IdCompania"];
                PartsInfo pi = null;
                if (!string.IsNullOrEmpty(IdParte) && IdCompany != null)
                {
                    pi = infoBll.GetPartInfo(Convert.ToInt32(IdParte), Convert.ToInt32(IdCompany));
                }

                if (pi != null)
                {
                    AutoCompleteRoutes.Visible = true;
                    lblRouteLogistic.Visible = true;
                    RutaLogisticaBLL routeLogisticsBLL = new RutaLogisticaBLL(getLoginInfo());
                    var objbjz = GetIdParteObjeto();

                    int? IdRouteParts = infoBll.GetIdRoute(Convert.ToInt32(objbjz), Convert.ToInt32(Session["IdCompania"]));
                    if (IdRouteParts.HasValue)
                    {
                        RutaLogistica route = new RutaLogistica();
                        var routes = routeLogisticsBLL.GetRoutesByOriginCityORdestinationCity(new RutaLogisticaFinder() { IdRutaLogistica = IdRouteParts.Value });
                        if (routes != null && routes.Count > 0)
                            route = routes[0];
                        else
                            throw new SupplyTrackValidationException("BLL235");

                        AutoCompleteRoutes.Text = route.Numero;
                        ((HiddenField)AutoCompleteRoutes.FindControl("hfdID")).Value = route.IdRutaLogistica.ToString();

                        info += route.Numero + "<br />";
                        info += route.OriginCity + ", " + route.OriginState + ", (" + route.ISOOriginCountry + ") / " + route.DestinationCity + ", " + route.DestinationState + ", (" + route.ISODestinationCountry + ")";
                    }

                }
                else
                {
                    AutoCompleteRoutes.Visible = false;
                    lblRouteLogistic.Visible = false;

                }
                lblInfoRouteLogistic.Text = info;
            }
            catch (SupplyTrackException ex)
            {
                if (IsPostBack)
                {
                    cusError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                    cusError.IsValid = false;
                }
            }
            catch (Exception e)
            {
                ErrorLogBLL.InsertErrorLog(e, getLoginInfo());
                cusError.ErrorMessage = Resources.Errors.RouteInfoError;
                cusError.IsValid = false;
            }
        }

        /// <summary>
        /// Returns the part id from the hidden field, otherwise from the IdParte query value, or -1
        /// when neither is set; int.Parse throws on non-numeric text.
        /// </summary>
        public int getGlobalIdPart()
        {
            int idParte = -1;
            string valor = string.Empty;
            if (!string.IsNullOrEmpty(txtIdParte.Value))
            {
                valor = txtIdParte.Value;
            }
            else if (!string.IsNullOrEmpty(GetIdParteObjeto()))
            {
                valor = GetIdParteObjeto();
            }
            else if (Request.QueryString["IdParte"] != null)
            {
                valor = Request.QueryString["IdParte"].ToString();
            }

            if (valor != string.Empty)
            {
                idParte = int.Parse(valor);
            }
            return idParte;
        }

        /// <summary>
        /// After a tariff return, relabels the form for the type, preferring the stored type of an
        /// existing IdParte, and rebinds the grid with that record without selecting it. Only types
        /// 0 and 1 change the labels.
        /// </summary>
        private void LoadDataAfterTatiffacces(int tipoObjeto)
        {
            string Conn = ApplicationSettings.ConnectionString;
            int idParte = int.MinValue;
            ParteModeloBLL bll = new ParteModeloBLL(getLoginInfo());
            ParteModeloFinder finder = new ParteModeloFinder();
            IList<ParteModelo> partes = new List<ParteModelo>();

            if (GetIdParteObjeto() != string.Empty)
            {
                if (GetIdParteObjeto() != "-1")
                {
                    if (int.TryParse(GetIdParteObjeto(), out idParte))
                    {
                        finder.IdParte = idParte;
                        partes = bll.SelectPartsModelsAndServicesActiveInactive(finder);
                        if (partes.Count == 1)
                            tipoObjeto = partes[0].Tipo == 'P' ? 0 : partes[0].Tipo == 'M' ? 1 : 2;
                    }
                }
            }

            radTipo.SelectedIndex = tipoObjeto;
            switch (tipoObjeto)
            {
                case 0:
                    lblFormType.Text = Resources.SupplyTrack.Parts;
                    lblNumeroParteCompania.Text = LocRM.GetString("NumeroParteCompania");
                    radTipo.Items[2].Attributes.CssStyle.Add(HtmlTextWriterStyle.Visibility, "hidden");
                    cheEquivaleAModelo.Text = LocRM.GetString("Parte=Modelo");
                    searchModel.ReferenceNumberLabelText = LocRM.GetString("Modelo");
                    searchModel.Type = SupplyTrackSearchPartModelType.Model;
                    lblSensitiveMaterial.Visible = true;
                    chkSensitiveMaterial.Visible = true;
                    trReplicateAsModel.Visible = true;
                    break;
                case 1:
                    lblFormType.Text = Resources.SupplyTrack.Models;
                    lblNumeroParteCompania.Text = Resources.SupplyTrack.CompanyModelNumber;
                    radTipo.Items[2].Attributes.CssStyle.Add(HtmlTextWriterStyle.Visibility, "hidden");
                    cheEquivaleAModelo.Text = LocRM.GetString("Modelo=Parte");
                    searchModel.ReferenceNumberLabelText = LocRM.GetString("Parte");
                    searchModel.Type = SupplyTrackSearchPartModelType.Part;
                    lblSensitiveMaterial.Visible = true;
                    chkSensitiveMaterial.Visible = true;
                    trReplicateAsModel.Visible = false;
                    radTipo.SelectedIndex = 1;
                    radTipo.Items[0].Selected = false;
                    radTipo.Items[1].Selected = true;
                    radTipo.Items[2].Selected = false;
                    break;
            }

            if (GetIdParteObjeto() != string.Empty)
            {
                if (GetIdParteObjeto() != "-1")
                {
                    grdPartes.DataSource = clsPartes.ConsultarXIdParte(Conn, int.Parse(GetIdParteObjeto().Trim()));
                    grdPartes.Visible = true;
                    EncabezadoGrid.Visible = true;
                    grdPartes.DataBind();
                }
            }
        }

        /// <summary>
        /// Saves the form for the given id, int.MinValue for a new record. It resolves the type as
        /// Page_Load does and stops when the number check reports it taken. It then saves a
        /// service, or a part or model with its HTS code, relations and route, and writes the
        /// result back to the grid. For non-services it replaces catalogs and the tariff unit.
        /// Blocked-code messages collect in mensajes and are shown at the end.
        /// </summary>
        private void UpdatePart(int IdParte)
        {
            bool activo = true;
            int tipoParte = 0;
            bool esServicio = false;
            if (!chkActivo.Checked)
                activo = false;

            int idParteQuery = int.MinValue;
            ParteModeloBLL parteModeloBll = new ParteModeloBLL(getLoginInfo());
            ParteModeloFinder finder = new ParteModeloFinder();
            IList<ParteModelo> partesModelos = new List<ParteModelo>();
            int tipoObjeto = -1;
            StringBuilder mensajes = new StringBuilder();

            // The type resolution repeats Page_Load: an existing query id takes its stored type, a
            // new one takes Tipo, and the radio list decides last unless the type is a service.
            if (Request.QueryString["IdParte"] != null)
            {
                if (Request.QueryString["IdParte"].ToString() != "-1")
                {
                    if (int.TryParse(Request.QueryString["IdParte"].ToString(), out idParteQuery))
                    {
                        finder.IdParte = idParteQuery;
                        partesModelos = parteModeloBll.SelectPartsModelsAndServicesActiveInactive(finder);
                        if (partesModelos.Count == 1)
                            tipoObjeto = partesModelos[0].Tipo == 'P' ? 0 : partesModelos[0].Tipo == 'M' ? 1 : 2;
                    }
                }
                else if (Request.QueryString["IdParte"].ToString() == "-1" && Request.QueryString["Tipo"] != null)
                {
                    tipoObjeto = Request.QueryString["Tipo"] == "P" ? 0 : Request.QueryString["Tipo"] == "M" ? 1 : 2;
                }
            }

            if (GetIdParteObjeto() != string.Empty)
            {
                if (GetIdParteObjeto() != "-1")
                {
                    if (int.TryParse(GetIdParteObjeto(), out idParteQuery))
                    {
                        finder.IdParte = idParteQuery;
                        partesModelos = parteModeloBll.SelectPartsModelsAndServicesActiveInactive(finder);
                        if (partesModelos.Count == 1)
                            tipoObjeto = partesModelos[0].Tipo == 'P' ? 0 : partesModelos[0].Tipo == 'M' ? 1 : 2;
                    }
                }
                else if (GetIdParteObjeto() == "-1" && GetTipoObjeto() != string.Empty)
                {
                    tipoObjeto = GetTipoObjeto() == "P" ? 0 : GetTipoObjeto() == "M" ? 1 : 2;
                }
            }

            if (tipoObjeto != 2)
                tipoObjeto = tipoObjeto == -1 ? radTipo.SelectedIndex : tipoObjeto != radTipo.SelectedIndex ? radTipo.SelectedIndex : tipoObjeto;

            // tipoParte is the code passed to clsPartes and reverses the radio index: a part,
            // index 0, gives 1; a model, index 1, gives 0; a service gives 2.
            char tipo = ' ';
            switch (tipoObjeto)
            {
                case 0:
                    tipoParte = 1;
                    tipo = 'P';
                    break;
                case 1:
                    tipoParte = 0;
                    tipo = 'M';
                    break;
                case 2:
                    esServicio = true;
                    tipoParte = 2;
                    tipo = 'S';
                    break;
            }
            radTipo.SelectedIndex = tipoObjeto;

            // noParte is reset to the stored number, or to an empty string for a new record, so
            // the action log below compares against the stored value rather than the page's.
            ParteModelo parteActual = parteModeloBll.Select(IdParte);
            noParte = parteActual == null ? string.Empty : parteActual.NumeroParteCompania;

            // When PartModelNumberAlreadyExists reports the number as taken for this company, id
            // and type, nothing is saved and the exists message is shown instead.
            bool numeroExiste = parteModeloBll.PartModelNumberAlreadyExists(txtNumeroParte.Value, Convert.ToInt32(Session["IdCompania"]), IdParte, tipo);

            if (!numeroExiste)
            {
                // Tigi and T default to 0 when empty, and are parsed with the request culture.
                float tigi = 0f;
                if (ViewState["Tigi"].ToString() != "")
                    tigi = float.Parse(ViewState["Tigi"].ToString());
                float tige = 0f;
                if (ViewState["T"].ToString() != "")
                    tige = float.Parse(ViewState["T"].ToString());

                // float.MinValue marks a weight left empty. Pounds are converted back to
                // kilograms, so 22.0462 divided by 2.20462 gives 10.
                float peso = float.MinValue;
                if (txtPeso.Text.Trim() != string.Empty)
                {
                    peso = float.Parse(txtPeso.Text.Trim());
                    if (radPesos.SelectedValue == "L")
                        peso = float.Parse(Convertir(peso, 2.20462, true).ToString());
                }

                float pesoNeto = float.MinValue;
                if (txtPesoNeto.Text.Trim() != string.Empty)
                {
                    pesoNeto = float.Parse(txtPesoNeto.Text.Trim());
                    if (radPesos.SelectedValue == "L")
                        pesoNeto = float.Parse(Convertir(pesoNeto, 2.20462, true).ToString());
                }

                // Empty dimensions are saved as 0, and inches are converted to centimetres, so 10
                // times 2.54 gives 25.4.
                double alto = 0d;
                double ancho = 0d;
                double largo = 0d;
                if (txtHeight.Text != string.Empty)
                {
                    alto = double.Parse(txtHeight.Text);
                    if (rdbInches.Checked)
                        alto = Convertir(alto, 2.54, false);
                }
                if (txtWidth.Text != string.Empty)
                {
                    ancho = double.Parse(txtWidth.Text);
                    if (rdbInches.Checked)
                        ancho = Convertir(ancho, 2.54, false);
                }
                if (txtLength.Text != string.Empty)
                {
                    largo = double.Parse(txtLength.Text);
                    if (rdbInches.Checked)
                        largo = Convertir(largo, 2.54, false);
                }

                string Conn = ApplicationSettings.ConnectionString;
                int idModeloEquivalente = int.MinValue;
                // The equivalent id is only sent when the box is checked and the search control
                // holds a found record.
                if (cheEquivaleAModelo.Checked && searchModel.ObjectId != -1)
                    idModeloEquivalente = searchModel.ObjectId;

                bool numerosSerie = chkNumerosSeries.Checked;
                bool vehiculo = chkVehiculo.Checked;
                bool commodity = chkCommodity.Checked;
                bool lineStopper = chkLineStopper.Checked;
                // Combos left on the placeholder parse to -1.
                int nivelCritico = int.Parse(cmbCriticalLevel.SelectedValue);
                int grupo = int.Parse(ddlGroup.SelectedValue);
                int familia = int.Parse(ddlFamily.SelectedValue);
                string eccn;
                if (txtECCN.Text == "")
                {
                    eccn = string.Empty;
                }
                else
                {
                    eccn = txtECCN.Text;
                }
                int tipoLicencia = int.Parse(ddlTypeLicense.SelectedValue);
                int tipoMaterialUS = int.Parse(ddlUSMaterialType.SelectedValue);
                int tipoProcurement = int.Parse(ddlProcurementType.SelectedValue);
                string htsNonDutiable = txtHTSNonDutiable.Text.Trim();
                decimal valorNonDutiable = decimal.MinValue;
                if (txtNonDutiableUnitValue.Text != string.Empty)
                    valorNonDutiable = decimal.Parse(txtNonDutiableUnitValue.Text);
                decimal valorDutiable = decimal.MinValue;
                if (txtDutiableUnitValue.Text != string.Empty)
                    valorDutiable = decimal.Parse(txtDutiableUnitValue.Text);

                EntidadBLL entidadBll;
                Fraccion fraccion;
                PartHTSCode htsCode;
                PartHTSCodeBLL htsBll;
                ParteModeloBLL relacionadaBll;
                int idParteRelacionada;

                try
                {
                    // Services are saved as a ParteModelo of type 'S', with fixed UMP and UMC
                    // texts and zero tolerances, plus a Service row. An existing record,
                    // identified from the query or the argument, is updated; otherwise a new one
                    // is inserted.
                    if (esServicio)
                    {
                        ParteModelo servicioParte = new ParteModelo();
                        servicioParte.NumeroParteCompania = txtNumeroParte.Value;
                        servicioParte.Activo = activo;
                        servicioParte.IdAnexo = int.Parse(cmbAnexoServicio.SelectedValue);
                        servicioParte.IdCompania = int.Parse(Session["IdCompania"].ToString());
                        servicioParte.Tipo = 'S';
                        servicioParte.DescParteIngles = txtDescripcionIngles.Text;
                        servicioParte.DescParte = txtDescripcionEspanol.Text;
                        servicioParte.MaxTolerance = 0f;
                        servicioParte.Tolerance = 0f;
                        servicioParte.UMP = "sinUMP";
                        servicioParte.UMC = "sinUMP";
                        ParteModeloBLL servicioBll = new ParteModeloBLL(new LoginInfo());

                        if (idParteQuery > 0 || IdParte > 0)
                        {
                            // The query id wins over the argument.
                            servicioParte.IdParte = idParteQuery > 0 ? idParteQuery : IdParte;
                            servicioBll.UpdateObjectParteModeloServicio(servicioParte);

                            Service servicio = new Service();
                            servicio.IdServicio = int.Parse(txtIdServicio.Value);
                            servicio.NumeroServicio = txtNumeroParte.Value;
                            servicio.Activo = activo;
                            servicio.IdAnexo = int.Parse(cmbAnexoServicio.SelectedValue);
                            servicio.Clasificacion = int.Parse(cmbClasificacion.SelectedValue);
                            servicio.IdTipoTransporte = int.Parse(cmbTipoTransporte.SelectedValue);
                            servicio.TipoAnexo = cmbAnexoServicio.SelectedItem.ToString();
                            servicio.IdCompania = int.Parse(Session["IdCompania"].ToString());
                            servicio.Nombre = txtName.Text;
                            UpdateService(servicio, int.Parse(txtIdParte.Value));
                        }
                        else
                        {
                            // For a new service, the new id goes into txtIdParte first, because
                            // the supplier link and AplicarServicio read it. Unless
                            // Session["Tipo"] is "C", the service is linked to the entity in
                            // Session["IdEntidad"] without requiring authorization.
                            txtIdParte.Value = servicioBll.Insert(servicioParte).ToString();
                            if (Session["Tipo"].ToString() != "C")
                            {
                                PartsXSupplierBLL supplierBll = new PartsXSupplierBLL(getLoginInfo());
                                PartsXSupplier partSupplier = new PartsXSupplier();
                                partSupplier.IdParte = int.Parse(txtIdParte.Value);
                                partSupplier.IdProveedor = int.Parse(Session["IdEntidad"].ToString());
                                partSupplier.TipoEntidad = Convert.ToChar(Session["Tipo"].ToString());
                                partSupplier.RequiereAutorizacion = false;
                                supplierBll.InsertObjectPartSupplierForServices(partSupplier);
                            }

                            Service servicio = new Service();
                            servicio.NumeroServicio = txtNumeroParte.Value;
                            servicio.Activo = activo;
                            servicio.IdAnexo = int.Parse(cmbAnexoServicio.SelectedValue);
                            servicio.Clasificacion = int.Parse(cmbClasificacion.SelectedValue);
                            servicio.IdTipoTransporte = int.Parse(cmbTipoTransporte.SelectedValue);
                            servicio.TipoAnexo = cmbAnexoServicio.SelectedItem.ToString();
                            servicio.IdCompania = int.Parse(Session["IdCompania"].ToString());
                            servicio.Nombre = txtName.Text;
                            AplicarServicio(servicio, int.Parse(txtIdParte.Value));
                        }
                    }
                    else
                    {
                        bool htsActualizado = false;
                        // HTS codes for this part and country are read before anything changes, so
                        // the comparison with the new fraction further down sees the previous
                        // codes.
                        IList<PartHTSCode> htsCodesPrevios = new PartHTSCodeBLL(getLoginInfo()).Select(new PartHTSCodeFinder { IdParte = IdParte, IdCountry = int.Parse(cmbPaises.SelectedValue) });

                        // Actualiza la fracción de la parte seleccionada si no está bloqueada
                        if (grdPartes.SelectedIndex != -1)
                        {
                            // Only when a grid row is selected. When the fraction exists for the
                            // country, it is assigned unless the part's code for that country is
                            // blocked. A blocked, different code stays, its text goes back into
                            // the box, and a message is added.
                            if (!string.IsNullOrEmpty(txtFraccion.Value) && cmbPaises.SelectedValue != "-1")
                            {
                                if (parteModeloBll.ExistHTScode(txtFraccion.Value, int.Parse(cmbPaises.SelectedValue)))
                                {
                                    fraccion = new FraccionBLL(getLoginInfo()).GetFraccionByFraccionNumber(txtFraccion.Value, int.Parse(cmbPaises.SelectedValue));
                                    if (fraccion != null && fraccion.IdFraccion > 0)
                                    {
                                        htsCode = new PartHTSCode();
                                        htsBll = new PartHTSCodeBLL(getLoginInfo());
                                        htsCode = htsBll.GetObjectHTSCodeByCountry(IdParte, int.Parse(cmbPaises.SelectedValue));
                                        if (htsCode == null || (htsCode != null && !htsCode.Blocked))
                                        {
                                            parteModeloBll.UpdateRelMaterialHTSCodeV2(IdParte, fraccion.IdFraccion, int.Parse(cmbPaises.SelectedValue));
                                            htsActualizado = true;
                                        }
                                        else if (htsCode != null && htsCode.Blocked)
                                        {
                                            if (htsCode.IdHTSCode != fraccion.IdFraccion)
                                            {
                                                txtFraccion.Value = htsCode.HTS;
                                                if (tipoObjeto == 0)
                                                {
                                                    mensajes.AppendLine(string.Format(Resources.SupplyTrack.HTSBlockedPart, htsCode.HTS, htsCode.Country, txtNumeroParte.Value) + "<br>");
                                                }
                                                else
                                                {
                                                    mensajes.AppendLine(string.Format(Resources.SupplyTrack.HTSBlockedModel, htsCode.HTS, htsCode.Country, txtNumeroParte.Value) + "<br>");
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        entidadBll = new EntidadBLL(getLoginInfo());
                        // The company's country is passed to every save call below.
                        int idPaisEntidad = entidadBll.SelectEntidadIdPais(getLoginInfo().IdCompany);

                        // Verifica si la fracción existe en el catálogo
                        FraccionBLL fraccionBll = new FraccionBLL(getLoginInfo());
                        // fraccionExiste picks the save method. With no country chosen, only the
                        // number is compared; otherwise, the number joined to the country id is
                        // compared, so fraction "1234" with country "5" is matched as "12345". An
                        // empty fraction never counts as existing.
                        IList<Fraccion> fracciones = new List<Fraccion>();
                        fracciones = fraccionBll.SelectAllFrac();
                        string fraccionPais = string.Concat(txtFraccion.Value.ToString(), cmbPaises.SelectedValue);
                        string fraccionCatalogo = string.Empty;
                        bool fraccionExiste = false;

                        if (txtFraccion.Value.ToString().Equals(""))
                        {
                            fraccionExiste = false;
                        }
                        else
                        {
                            foreach (Fraccion item in fracciones)
                            {
                                if (cmbPaises.SelectedValue.Equals("-1"))
                                {
                                    fraccionCatalogo = item.Fraccion_Number;
                                    if (txtFraccion.Value.ToString().Equals(fraccionCatalogo))
                                    {
                                        fraccionExiste = true;
                                        break;
                                    }
                                    fraccionExiste = false;
                                }
                                else
                                {
                                    fraccionCatalogo = string.Concat(item.Fraccion_Number, item.IdPais);
                                    if (fraccionPais.Equals(fraccionCatalogo))
                                    {
                                        fraccionExiste = true;
                                        break;
                                    }
                                    fraccionExiste = false;
                                }
                            }
                        }

                        // Notifica cambios de fracción en pedimentos abiertos
                        if (IdParte > 0)
                        {
                            // For an existing part, each previous code that differs from the
                            // current fraction's id is checked against
                            // OpenUnauthorizedRelatedPedimentos. When that list is not empty, an
                            // HTSCodeChangedAndWasRelatedToImportExportForm is created with the
                            // part id and disposed at the end of the using block. An unknown
                            // current fraction counts as id 0.
                            htsBll = new PartHTSCodeBLL(getLoginInfo());
                            PartHTSCodeFinder htsFinder = new PartHTSCodeFinder();
                            htsFinder.IdParte = IdParte;
                            htsFinder.IdCountry = int.Parse(cmbPaises.SelectedValue);
                            IList<PartHTSCode> htsCodes = new List<PartHTSCode>();
                            htsCodes = htsCodesPrevios;
                            FraccionBLL fraccionActualBll = new FraccionBLL(getLoginInfo());
                            ParteModeloDAL parteModeloDal = new ParteModeloDAL();

                            if (htsCodes.Count > 0)
                            {
                                int idFraccionActual = 0;
                                Fraccion fraccionActual = fraccionActualBll.GetFraccionByFraccionNumber(txtFraccion.Value.Trim(), int.Parse(cmbPaises.SelectedValue));
                                if (fraccionActual != null)
                                {
                                    idFraccionActual = fraccionActual.IdFraccion;
                                }
                                IList<int> pedimentosAbiertos = parteModeloDal.OpenUnauthorizedRelatedPedimentos(IdParte);
                                foreach (PartHTSCode codigo in htsCodes)
                                {
                                    if (codigo.IdHTSCode != idFraccionActual)
                                    {
                                        if (pedimentosAbiertos.Count > 0)
                                        {
                                            using (HTSCodeChangedAndWasRelatedToImportExportForm evento = new HTSCodeChangedAndWasRelatedToImportExportForm())
                                            {
                                                evento.IdParte = IdParte;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        bool esNueva;
                        int idNuevaParte;
                        int idNuevoModelo;
                        int idGuardado;

                        // A known fraction is saved with AplicarSoloParte, an unknown one with
                        // Aplicar. Both take the same values in a different order:
                        // AplicarSoloParte passes htsNonDutiable, the two unit values and
                        // idPaisEntidad before tipoMaterialUS and tipoProcurement, and Aplicar
                        // passes them after. A new argument must follow each method's own order.
                        if (fraccionExiste)
                        {
                            esNueva = false;
                            idNuevaParte = -1;
                            idNuevoModelo = -1;
                            if (IdParte == int.MinValue)
                            {
                                esNueva = true;
                            }

                            // With the equivalence box checked, the form is saved twice: the
                            // current record with its own kind, then a new record of the other
                            // kind. Example: editing a model, tipoParte 0, updates it and stores
                            // its id in txtIdParte, then inserts a part with tipoParte 1. For a
                            // new record, both ids go to AutomaticallyLinkCreatedParts.
                            if (cheEquivaleAModelo.Checked)
                            {
                                switch (tipoParte)
                                {
                                    case 0:
                                        idNuevoModelo = clsPartes.AplicarSoloParte(Conn, IdParte, txtNumeroParte.Value, int.Parse(cmbUMP.SelectedValue), -1, txtFraccion.Value.Trim(), int.Parse(cmbAnexo.SelectedValue), txtNumeroSerie.Text, txtDescripcionEspanol.Text, txtDescripcionIngles.Text, Convert.ToInt32(Session["IdCompania"]), activo, int.Parse(cmbTiposMateriales.SelectedValue), peso, tipoParte, int.Parse(cmbProyectos.SelectedValue), int.Parse(cmbPaises.SelectedValue), txtDescFraccion.Text, tigi, tige, idModeloEquivalente, numerosSerie, vehiculo, chkAGranel.Checked, commodity, alto, ancho, largo, nivelCritico, lineStopper, grupo, familia, chkSensitiveMaterial.Checked, eccn, tipoLicencia, htsNonDutiable, valorNonDutiable, valorDutiable, idPaisEntidad, tipoMaterialUS, tipoProcurement, chkHazmat.Checked, pesoNeto, chkReplicateAsModel.Checked);
                                        txtIdParte.Value = idNuevoModelo.ToString();
                                        tipoParte = 1;
                                        idNuevaParte = clsPartes.AplicarSoloParte(Conn, int.MinValue, txtNumeroParte.Value, int.Parse(cmbUMP.SelectedValue), -1, txtFraccion.Value.Trim(), int.Parse(cmbAnexo.SelectedValue), txtNumeroSerie.Text, txtDescripcionEspanol.Text, txtDescripcionIngles.Text, Convert.ToInt32(Session["IdCompania"]), activo, int.Parse(cmbTiposMateriales.SelectedValue), peso, tipoParte, int.Parse(cmbProyectos.SelectedValue), int.Parse(cmbPaises.SelectedValue), txtDescFraccion.Text, tigi, tige, idModeloEquivalente, numerosSerie, vehiculo, chkAGranel.Checked, commodity, alto, ancho, largo, nivelCritico, lineStopper, grupo, familia, chkSensitiveMaterial.Checked, eccn, tipoLicencia, htsNonDutiable, valorNonDutiable, valorDutiable, idPaisEntidad, tipoMaterialUS, tipoProcurement, chkHazmat.Checked, pesoNeto, chkReplicateAsModel.Checked);
                                        break;
                                    case 1:
                                        idNuevaParte = clsPartes.AplicarSoloParte(Conn, IdParte, txtNumeroParte.Value, int.Parse(cmbUMP.SelectedValue), -1, txtFraccion.Value.Trim(), int.Parse(cmbAnexo.SelectedValue), txtNumeroSerie.Text, txtDescripcionEspanol.Text, txtDescripcionIngles.Text, Convert.ToInt32(Session["IdCompania"]), activo, int.Parse(cmbTiposMateriales.SelectedValue), peso, tipoParte, int.Parse(cmbProyectos.SelectedValue), int.Parse(cmbPaises.SelectedValue), txtDescFraccion.Text, tigi, tige, idModeloEquivalente, numerosSerie, vehiculo, chkAGranel.Checked, commodity, alto, ancho, largo, nivelCritico, lineStopper, grupo, familia, chkSensitiveMaterial.Checked, eccn, tipoLicencia, htsNonDutiable, valorNonDutiable, valorDutiable, idPaisEntidad, tipoMaterialUS, tipoProcurement, chkHazmat.Checked, pesoNeto, chkReplicateAsModel.Checked);
                                        txtIdParte.Value = idNuevaParte.ToString();
                                        tipoParte = 0;
                                        idNuevoModelo = clsPartes.AplicarSoloParte(Conn, int.MinValue, txtNumeroParte.Value, int.Parse(cmbUMP.SelectedValue), -1, txtFraccion.Value.Trim(), int.Parse(cmbAnexo.SelectedValue), txtNumeroSerie.Text, txtDescripcionEspanol.Text, txtDescripcionIngles.Text, Convert.ToInt32(Session["IdCompania"]), activo, int.Parse(cmbTiposMateriales.SelectedValue), peso, tipoParte, int.Parse(cmbProyectos.SelectedValue), int.Parse(cmbPaises.SelectedValue), txtDescFraccion.Text, tigi, tige, idModeloEquivalente, numerosSerie, vehiculo, chkAGranel.Checked, commodity, alto, ancho, largo, nivelCritico, lineStopper, grupo, familia, chkSensitiveMaterial.Checked, eccn, tipoLicencia, htsNonDutiable, valorNonDutiable, valorDutiable, idPaisEntidad, tipoMaterialUS, tipoProcurement, chkHazmat.Checked, pesoNeto, chkReplicateAsModel.Checked);
                                        break;
                                }
                            }
                            else
                            {
                                // Single save: the returned id is kept, a changed number is
                                // written to the action log, and the id is filed as a part or a
                                // model for the automatic links.
                                idGuardado = clsPartes.AplicarSoloParte(Conn, IdParte, txtNumeroParte.Value, int.Parse(cmbUMP.SelectedValue), -1, txtFraccion.Value.Trim(), int.Parse(cmbAnexo.SelectedValue), txtNumeroSerie.Text, txtDescripcionEspanol.Text, txtDescripcionIngles.Text, Convert.ToInt32(Session["IdCompania"]), activo, int.Parse(cmbTiposMateriales.SelectedValue), peso, tipoParte, int.Parse(cmbProyectos.SelectedValue), int.Parse(cmbPaises.SelectedValue), txtDescFraccion.Text, tigi, tige, idModeloEquivalente, numerosSerie, vehiculo, chkAGranel.Checked, commodity, alto, ancho, largo, nivelCritico, lineStopper, grupo, familia, chkSensitiveMaterial.Checked, eccn, tipoLicencia, htsNonDutiable, valorNonDutiable, valorDutiable, idPaisEntidad, tipoMaterialUS, tipoProcurement, chkHazmat.Checked, pesoNeto, chkReplicateAsModel.Checked);
                                txtIdParte.Value = idGuardado.ToString();

                                if (noParte != txtNumeroParte.Value)
                                {
                                    clsActionLog.Insert(ApplicationSettings.ConnectionString, 4, "Update column Company part/model number " + noParte + "  to  " + txtNumeroParte.Value, Convert.ToInt32(txtIdParte.Value.Trim()));
                                }

                                if (tipoParte == 0)
                                {
                                    idNuevoModelo = idGuardado;
                                    idNuevaParte = -1;
                                }
                                else if (tipoParte == 1)
                                {
                                    idNuevoModelo = -1;
                                    idNuevaParte = idGuardado;
                                }
                            }

                            // Only a record created on this save is linked to the default supplier
                            // or customer location.
                            if (esNueva)
                            {
                                AutomaticallyLinkCreatedParts(idNuevaParte, idNuevoModelo);
                            }
                        }
                        else
                        {
                            esNueva = false;
                            idNuevaParte = -1;
                            idNuevoModelo = -1;
                            if (IdParte == int.MinValue)
                            {
                                esNueva = true;
                            }

                            if (cheEquivaleAModelo.Checked)
                            {
                                switch (tipoParte)
                                {
                                    case 0:
                                        idNuevoModelo = clsPartes.Aplicar(Conn, IdParte, txtNumeroParte.Value, int.Parse(cmbUMP.SelectedValue), -1, txtFraccion.Value.Trim(), int.Parse(cmbAnexo.SelectedValue), txtNumeroSerie.Text, txtDescripcionEspanol.Text, txtDescripcionIngles.Text, Convert.ToInt32(Session["IdCompania"]), activo, int.Parse(cmbTiposMateriales.SelectedValue), peso, tipoParte, int.Parse(cmbProyectos.SelectedValue), int.Parse(cmbPaises.SelectedValue), txtDescFraccion.Text, tigi, tige, idModeloEquivalente, numerosSerie, vehiculo, chkAGranel.Checked, commodity, alto, ancho, largo, nivelCritico, lineStopper, grupo, familia, chkSensitiveMaterial.Checked, eccn, tipoLicencia, tipoMaterialUS, tipoProcurement, htsNonDutiable, valorNonDutiable, valorDutiable, idPaisEntidad, chkHazmat.Checked, pesoNeto, chkReplicateAsModel.Checked);
                                        txtIdParte.Value = idNuevoModelo.ToString();
                                        tipoParte = 1;
                                        idNuevaParte = clsPartes.Aplicar(Conn, int.MinValue, txtNumeroParte.Value, int.Parse(cmbUMP.SelectedValue), -1, txtFraccion.Value.Trim(), int.Parse(cmbAnexo.SelectedValue), txtNumeroSerie.Text, txtDescripcionEspanol.Text, txtDescripcionIngles.Text, Convert.ToInt32(Session["IdCompania"]), activo, int.Parse(cmbTiposMateriales.SelectedValue), peso, tipoParte, int.Parse(cmbProyectos.SelectedValue), int.Parse(cmbPaises.SelectedValue), txtDescFraccion.Text, tigi, tige, idModeloEquivalente, numerosSerie, vehiculo, chkAGranel.Checked, commodity, alto, ancho, largo, nivelCritico, lineStopper, grupo, familia, chkSensitiveMaterial.Checked, eccn, tipoLicencia, tipoMaterialUS, tipoProcurement, htsNonDutiable, valorNonDutiable, valorDutiable, idPaisEntidad, chkHazmat.Checked, pesoNeto, chkReplicateAsModel.Checked);
                                        break;
                                    case 1:
                                        idNuevaParte = clsPartes.Aplicar(Conn, IdParte, txtNumeroParte.Value, int.Parse(cmbUMP.SelectedValue), -1, txtFraccion.Value.Trim(), int.Parse(cmbAnexo.SelectedValue), txtNumeroSerie.Text, txtDescripcionEspanol.Text, txtDescripcionIngles.Text, Convert.ToInt32(Session["IdCompania"]), activo, int.Parse(cmbTiposMateriales.SelectedValue), peso, tipoParte, int.Parse(cmbProyectos.SelectedValue), int.Parse(cmbPaises.SelectedValue), txtDescFraccion.Text, tigi, tige, idModeloEquivalente, numerosSerie, vehiculo, chkAGranel.Checked, commodity, alto, ancho, largo, nivelCritico, lineStopper, grupo, familia, chkSensitiveMaterial.Checked, eccn, tipoLicencia, tipoMaterialUS, tipoProcurement, htsNonDutiable, valorNonDutiable, valorDutiable, idPaisEntidad, chkHazmat.Checked, pesoNeto, chkReplicateAsModel.Checked);
                                        txtIdParte.Value = idNuevaParte.ToString();
                                        tipoParte = 0;
                                        idNuevoModelo = clsPartes.Aplicar(Conn, int.MinValue, txtNumeroParte.Value, int.Parse(cmbUMP.SelectedValue), -1, txtFraccion.Value.Trim(), int.Parse(cmbAnexo.SelectedValue), txtNumeroSerie.Text, txtDescripcionEspanol.Text, txtDescripcionIngles.Text, Convert.ToInt32(Session["IdCompania"]), activo, int.Parse(cmbTiposMateriales.SelectedValue), peso, tipoParte, int.Parse(cmbProyectos.SelectedValue), int.Parse(cmbPaises.SelectedValue), txtDescFraccion.Text, tigi, tige, idModeloEquivalente, numerosSerie, vehiculo, chkAGranel.Checked, commodity, alto, ancho, largo, nivelCritico, lineStopper, grupo, familia, chkSensitiveMaterial.Checked, eccn, tipoLicencia, tipoMaterialUS, tipoProcurement, htsNonDutiable, valorNonDutiable, valorDutiable, idPaisEntidad, chkHazmat.Checked, pesoNeto, chkReplicateAsModel.Checked);
                                        break;
                                }
                            }
                            else
                            {
                                idGuardado = clsPartes.Aplicar(Conn, IdParte, txtNumeroParte.Value, int.Parse(cmbUMP.SelectedValue), -1, txtFraccion.Value.Trim(), int.Parse(cmbAnexo.SelectedValue), txtNumeroSerie.Text, txtDescripcionEspanol.Text, txtDescripcionIngles.Text, Convert.ToInt32(Session["IdCompania"]), activo, int.Parse(cmbTiposMateriales.SelectedValue), peso, tipoParte, int.Parse(cmbProyectos.SelectedValue), int.Parse(cmbPaises.SelectedValue), txtDescFraccion.Text, tigi, tige, idModeloEquivalente, numerosSerie, vehiculo, chkAGranel.Checked, commodity, alto, ancho, largo, nivelCritico, lineStopper, grupo, familia, chkSensitiveMaterial.Checked, eccn, tipoLicencia, tipoMaterialUS, tipoProcurement, htsNonDutiable, valorNonDutiable, valorDutiable, idPaisEntidad, chkHazmat.Checked, pesoNeto, chkReplicateAsModel.Checked);
                                txtIdParte.Value = idGuardado.ToString();

                                if (tipoParte == 0)
                                {
                                    idNuevoModelo = idGuardado;
                                    idNuevaParte = -1;
                                }
                                else if (tipoParte == 1)
                                {
                                    idNuevoModelo = -1;
                                    idNuevaParte = idGuardado;
                                }
                            }

                            if (esNueva)
                            {
                                AutomaticallyLinkCreatedParts(idNuevaParte, idNuevoModelo);
                            }
                        }

                        // Replica la fracción en la parte/modelo relacionado
                        if (chkReplicateAsModel.Checked)
                        {
                            // Copies the HTS code for this country to the related record only when
                            // the source has exactly one and the related record has none, so an
                            // existing code there is never replaced.
                            relacionadaBll = new ParteModeloBLL(getLoginInfo());
                            idParteRelacionada = relacionadaBll.SelectRelatedPart(int.Parse(txtIdParte.Value));
                            if (idParteRelacionada > 0)
                            {
                                PartHTSCodeFinder htsFinder = new PartHTSCodeFinder();
                                PartHTSCodeBLL htsReplicaBll = new PartHTSCodeBLL(getLoginInfo());
                                IList<PartHTSCode> htsOrigen = new List<PartHTSCode>();
                                IList<PartHTSCode> htsDestino = new List<PartHTSCode>();
                                htsFinder.IdParte = int.Parse(txtIdParte.Value);
                                htsFinder.IdCountry = int.Parse(cmbPaises.SelectedValue);
                                htsOrigen = htsReplicaBll.Select(htsFinder);
                                htsFinder.IdParte = idParteRelacionada;
                                htsDestino = htsReplicaBll.Select(htsFinder);
                                if (htsOrigen.Count == 1 && htsDestino.Count == 0)
                                {
                                    htsFinder.IdParte = idParteRelacionada;
                                    htsFinder.IdHTSCode = htsOrigen[0].IdHTSCode;
                                    htsFinder.IdCountry = htsReplicaBll.GetCountry(htsFinder.IdHTSCode, htsFinder.IdParte);
                                    htsReplicaBll.Insert(htsFinder);
                                }
                            }
                        }

                        // From here on the saved id is used, whether the record is new or not.
                        IdParte = int.Parse(txtIdParte.Value);

                        // Ruta logística
                        try
                        {
                            // An empty route text saves no route; otherwise, the id in the
                            // control's hidden field is used. Errors here are only logged, so the
                            // save continues.
                            HiddenField hfdID = (HiddenField)AutoCompleteRoutes.FindControl("hfdID");
                            int? idRuta;
                            if (AutoCompleteRoutes.Text == string.Empty)
                                idRuta = null;
                            else
                                idRuta = Brimelor.Shared.Tools.Transform.ToInt32(hfdID.Value);
                            PartsInfoBLL infoBll = new PartsInfoBLL(getLoginInfo());
                            infoBll.UpdateRoute(IdParte, idRuta, Convert.ToInt32(Session["IdCompania"]));
                            SetRouteInfo();
                        }
                        catch (Exception ex)
                        {
                            ErrorLogBLL.InsertErrorLog(ex, getLoginInfo());
                        }

                        // When a fraction is given and the grid branch above has not already
                        // assigned it, it is assigned now, with the same blocked-code rule.
                        if (txtFraccion.Value != string.Empty && txtFraccion.Value != null)
                        {
                            if (!htsActualizado)
                            {
                                fraccion = new FraccionBLL(getLoginInfo()).GetFraccionByFraccionNumber(txtFraccion.Visible ? txtFraccion.Value.Trim() : txtFraccion.Value, int.Parse(cmbPaises.SelectedValue));
                                if (fraccion != null && fraccion.IdFraccion > 0)
                                {
                                    htsCode = new PartHTSCode();
                                    htsBll = new PartHTSCodeBLL(getLoginInfo());
                                    htsCode = htsBll.GetObjectHTSCodeByCountry(IdParte, int.Parse(cmbPaises.SelectedValue));
                                    if (htsCode == null || (htsCode != null && !htsCode.Blocked))
                                    {
                                        parteModeloBll.UpdateRelMaterialHTSCodeV2(IdParte, fraccion.IdFraccion, int.Parse(cmbPaises.SelectedValue));
                                        htsActualizado = true;
                                    }
                                    else if (htsCode != null && htsCode.Blocked)
                                    {
                                        if (htsCode.IdHTSCode != fraccion.IdFraccion)
                                        {
                                            txtFraccion.Value = htsCode.HTS;
                                            if (tipoObjeto == 0)
                                            {
                                                mensajes.AppendLine(string.Format(Resources.SupplyTrack.HTSBlockedPart, htsCode.HTS, htsCode.Country, txtNumeroParte.Value) + "<br>");
                                            }
                                            else
                                            {
                                                mensajes.AppendLine(string.Format(Resources.SupplyTrack.HTSBlockedModel, htsCode.HTS, htsCode.Country, txtNumeroParte.Value) + "<br>");
                                            }
                                        }
                                    }
                                }
                            }

                            // Copies every open HTS relation, one without DateEnd, to the related
                            // record when that record has none yet; each relation's country comes
                            // from the first fraction with its number. A blocked code there is
                            // kept and reported, worded as a part when the current object is a
                            // model, since the related record is of the other kind.
                            if (chkReplicateAsModel.Checked)
                            {
                                relacionadaBll = new ParteModeloBLL(getLoginInfo());
                                idParteRelacionada = relacionadaBll.SelectRelatedPart(int.Parse(txtIdParte.Value));
                                if (idParteRelacionada > 0)
                                {
                                    RelMaterialHTSCode relacion = new RelMaterialHTSCode();
                                    RelMaterialHTSCodeBLL relacionBll = new RelMaterialHTSCodeBLL(getLoginInfo());
                                    IList<RelMaterialHTSCode> relacionesOrigen = new List<RelMaterialHTSCode>();
                                    IList<RelMaterialHTSCode> relacionesDestino = new List<RelMaterialHTSCode>();
                                    relacion.IdPartModel = int.Parse(txtIdParte.Value);
                                    relacionesOrigen = relacionBll.Select(relacion);
                                    relacion.IdPartModel = idParteRelacionada;
                                    relacionesDestino = relacionBll.Select(relacion);

                                    if (relacionesOrigen.Count > 0 && relacionesDestino.Count == 0)
                                    {
                                        for (int i = 0; i < relacionesOrigen.Count; i++)
                                        {
                                            Fraccion fraccionBusqueda = new Fraccion();
                                            FraccionBLL fraccionBusquedaBll = new FraccionBLL(getLoginInfo());
                                            fraccionBusqueda.Fraccion_Number = relacionesOrigen[i].Fraccion;
                                            int idPaisFraccion = fraccionBusquedaBll.Select(fraccionBusqueda)[0].IdPais;

                                            if (!relacionesOrigen[i].DateEnd.HasValue)
                                            {
                                                fraccion = new FraccionBLL(getLoginInfo()).GetFraccionByFraccionNumber(relacionesOrigen[i].Fraccion, idPaisFraccion);
                                                if (fraccion != null && fraccion.IdFraccion > 0)
                                                {
                                                    htsCode = new PartHTSCode();
                                                    htsBll = new PartHTSCodeBLL(getLoginInfo());
                                                    htsCode = htsBll.GetObjectHTSCodeByCountry(idParteRelacionada, idPaisFraccion);
                                                    if (htsCode == null || (htsCode != null && !htsCode.Blocked))
                                                    {
                                                        parteModeloBll.UpdateRelMaterialHTSCodeV2(idParteRelacionada, fraccion.IdFraccion, idPaisFraccion);
                                                        htsActualizado = true;
                                                    }
                                                    else if (htsCode != null && htsCode.Blocked)
                                                    {
                                                        if (htsCode.IdHTSCode != fraccion.IdFraccion)
                                                        {
                                                            if (tipoObjeto == 1)
                                                            {
                                                                mensajes.AppendLine(string.Format(Resources.SupplyTrack.HTSBlockedPart, htsCode.HTS, htsCode.Country, txtNumeroParte.Value) + "<br>");
                                                            }
                                                            else
                                                            {
                                                                mensajes.AppendLine(string.Format(Resources.SupplyTrack.HTSBlockedModel, htsCode.HTS, htsCode.Country, txtNumeroParte.Value) + "<br>");
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (chkReplicateAsModel.Checked)
                        {
                            // The same copy of relations runs when no fraction is entered.
                            relacionadaBll = new ParteModeloBLL(getLoginInfo());
                            idParteRelacionada = relacionadaBll.SelectRelatedPart(int.Parse(txtIdParte.Value));
                            if (idParteRelacionada > 0)
                            {
                                RelMaterialHTSCode relacion = new RelMaterialHTSCode();
                                RelMaterialHTSCodeBLL relacionBll = new RelMaterialHTSCodeBLL(getLoginInfo());
                                IList<RelMaterialHTSCode> relacionesOrigen = new List<RelMaterialHTSCode>();
                                IList<RelMaterialHTSCode> relacionesDestino = new List<RelMaterialHTSCode>();
                                relacion.IdPartModel = int.Parse(txtIdParte.Value);
                                relacionesOrigen = relacionBll.Select(relacion);
                                relacion.IdPartModel = idParteRelacionada;
                                relacionesDestino = relacionBll.Select(relacion);

                                if (relacionesOrigen.Count > 0 && relacionesDestino.Count == 0)
                                {
                                    for (int i = 0; i < relacionesOrigen.Count; i++)
                                    {
                                        Fraccion fraccionBusqueda = new Fraccion();
                                        FraccionBLL fraccionBusquedaBll = new FraccionBLL(getLoginInfo());
                                        fraccionBusqueda.Fraccion_Number = relacionesOrigen[i].Fraccion;
                                        int idPaisFraccion = fraccionBusquedaBll.Select(fraccionBusqueda)[0].IdPais;

                                        if (!relacionesOrigen[i].DateEnd.HasValue)
                                        {
                                            fraccion = new FraccionBLL(getLoginInfo()).GetFraccionByFraccionNumber(relacionesOrigen[i].Fraccion, idPaisFraccion);
                                            if (fraccion != null && fraccion.IdFraccion > 0)
                                            {
                                                htsCode = new PartHTSCode();
                                                htsBll = new PartHTSCodeBLL(getLoginInfo());
                                                htsCode = htsBll.GetObjectHTSCodeByCountry(idParteRelacionada, idPaisFraccion);
                                                if (htsCode == null || (htsCode != null && !htsCode.Blocked))
                                                {
                                                    parteModeloBll.UpdateRelMaterialHTSCodeV2(idParteRelacionada, fraccion.IdFraccion, idPaisFraccion);
                                                    htsActualizado = true;
                                                }
                                                else if (htsCode != null && htsCode.Blocked)
                                                {
                                                    if (htsCode.IdHTSCode != fraccion.IdFraccion)
                                                    {
                                                        if (tipoObjeto == 1)
                                                        {
                                                            mensajes.AppendLine(string.Format(Resources.SupplyTrack.HTSBlockedPart, htsCode.HTS, htsCode.Country, txtNumeroParte.Value) + "<br>");
                                                        }
                                                        else
                                                        {
                                                            mensajes.AppendLine(string.Format(Resources.SupplyTrack.HTSBlockedModel, htsCode.HTS, htsCode.Country, txtNumeroParte.Value) + "<br>");
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Consulta la fracción en el servicio web de HTS
                        int idParteHTS = IdParte > 0 ? IdParte : int.Parse(txtIdParte.Value);
                        // Runs only for parts, tipoParte 1, and only when the HTSWebService
                        // setting is not empty; a failure is shown in lblMessageError, and the
                        // records saved above stay in place.
                        if (ApplicationSettings.HTSWebService != string.Empty && idParteHTS > 0 && tipoParte == 1)
                        {
                            try
                            {
                                parteModeloBll.GetHTSCode(idParteHTS, int.Parse(cmbPaises.SelectedValue), ApplicationSettings.HTSWebService);
                            }
                            catch (Exception ex)
                            {
                                lblMessageError.Text = string.Concat(Resources.Errors.WebServiceError, " ", ex.Message);
                                lblMessageError.Visible = true;
                                lblMessageError.Enabled = true;
                            }
                        }
                    }
                }
                catch (SqlException ex)
                {
                    // SQL Server error 2601 is a duplicate key in a unique index and is shown as
                    // repeated information; other SQL errors show their own message. Either way,
                    // the return skips the grid refresh, the catalogs and the tariff unit.
                    if (ex.Number.Equals(2601))
                        cusError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + LocRM.GetString("Información Repetida");
                    else
                        cusError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + ex.Message;
                    cusError.IsValid = false;
                    return;
                }
                catch (SupplyTrackValidationException ex)
                {
                    cusError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                    cusError.IsValid = false;
                    return;
                }

                // Any index other than the model index is recorded as "Parte" here.
                if (radTipo.SelectedIndex == 1)
                    txtModelo.Value = "Modelo";
                else
                    txtModelo.Value = "Parte";

                // With no grid row selected, the search runs again and the first row is selected;
                // otherwise, the saved values are written into the selected row's cells, so a
                // later Seleccionar reads them.
                if (grdPartes.SelectedIndex == -1)
                {
                    grdPartes.CurrentPageIndex = 0;
                    grdPartes.DataSource = ConsultarPartes();
                    grdPartes.DataBind();
                    if (grdPartes.Items.Count > 0)
                        grdPartes.SelectedIndex = 0;
                    EncabezadoGrid.Visible = true;
                }
                else
                {
                    grdPartes.SelectedItem.Cells[2].Text = txtNumeroParte.Value;
                    grdPartes.SelectedItem.Cells[3].Text = txtDescripcionEspanol.Text;
                    grdPartes.SelectedItem.Cells[4].Text = txtDescripcionIngles.Text;
                    grdPartes.SelectedItem.Cells[5].Text = cmbUMP.SelectedValue;
                    grdPartes.SelectedItem.Cells[7].Text = txtFraccion.Value;
                    grdPartes.SelectedItem.Cells[8].Text = cmbAnexo.SelectedValue;
                    grdPartes.SelectedItem.Cells[9].Text = txtNumeroSerie.Text;
                    if (chkActivo.Checked)
                        grdPartes.SelectedItem.Cells[10].Text = "True";
                    else
                        grdPartes.SelectedItem.Cells[10].Text = "False";
                    if (radTipo.SelectedValue == "Part")
                        grdPartes.SelectedItem.Cells[13].Text = "True";
                    else
                        grdPartes.SelectedItem.Cells[13].Text = "False";
                    grdPartes.SelectedItem.Cells[24].Text = chkVehiculo.Checked.ToString();
                    grdPartes.SelectedItem.Cells[23].Text = chkNumerosSeries.Checked.ToString();
                    grdPartes.SelectedItem.Cells[14].Text = cmbProyectos.SelectedValue;
                    grdPartes.SelectedItem.Cells[15].Text = cmbTiposMateriales.SelectedValue;
                    grdPartes.SelectedItem.Cells[16].Text = txtDescripcionMat.Text;
                    grdPartes.SelectedItem.Cells[17].Text = cmbPaises.SelectedValue;
                    grdPartes.SelectedItem.Cells[18].Text = txtDescFraccion.Text;

                    if (txtPeso.Text.Trim() != string.Empty)
                    {
                        if (radPesos.SelectedValue == "K")
                            grdPartes.SelectedItem.Cells[21].Text = txtPeso.Text.Trim();
                        else
                            grdPartes.SelectedItem.Cells[21].Text = Convertir(float.Parse(txtPeso.Text.Trim()), 2.20462, false).ToString();
                    }
                    if (txtPesoNeto.Text.Trim() != string.Empty)
                    {
                        if (radPesos.SelectedValue == "K")
                            grdPartes.SelectedItem.Cells[45].Text = txtPesoNeto.Text.Trim();
                        else
                            grdPartes.SelectedItem.Cells[45].Text = Convertir(float.Parse(txtPesoNeto.Text.Trim()), 2.20462, false).ToString();
                    }
                    grdPartes.SelectedItem.Cells[22].Text = searchModel.ObjectId.ToString();
                }

                // For non-services, lines and families are replaced: all are deleted, then the
                // ticked items are inserted with domains 25 and 24, the same domains the lists
                // were loaded from.
                if (!esServicio)
                {
                    // Líneas de producción y familias
                    clsPartes.EliminarCatalogosXParte(Conn, int.Parse(txtIdParte.Value));
                    foreach (ListItem item in chklLineasProduccion.Items)
                    {
                        if (item.Selected)
                            clsPartes.AplicarCatalogosXParte(Conn, int.Parse(txtIdParte.Value), int.Parse(item.Value), 25);
                    }
                    foreach (ListItem item in chklFamilias.Items)
                    {
                        if (item.Selected)
                            clsPartes.AplicarCatalogosXParte(Conn, int.Parse(txtIdParte.Value), int.Parse(item.Value), 24);
                    }

                    // Unidad de medida de tarifa
                    entidadBll = new EntidadBLL(getLoginInfo());
                    int idPaisCompania = entidadBll.SelectEntidadIdPais(getLoginInfo().IdCompany);
                    // Tariff units are stored only when the chosen country is the company's own.
                    // The old unit is deleted and the selected one inserted, invoice fraction
                    // details are updated through ActualizarFraccionDetalles, and with replication
                    // the same unit goes to the related record.
                    if (idPaisCompania == int.Parse(cmbPaises.SelectedValue))
                    {
                        clsPartes.EliminarPartesUMT(Conn, int.Parse(txtIdParte.Value));
                        if (cmbUMT.SelectedValue != "-1")
                        {
                            clsPartes.InsertarPartesUMT(Conn, int.Parse(txtIdParte.Value), int.Parse(cmbUMT.SelectedValue));
                            lbl_UMT.InnerHtml = cmbUMT.SelectedItem.Text;
                            clsFacturas.ActualizarFraccionDetalles(Conn, IdParte);
                        }

                        if (chkReplicateAsModel.Checked)
                        {
                            relacionadaBll = new ParteModeloBLL(getLoginInfo());
                            idParteRelacionada = relacionadaBll.SelectRelatedPart(int.Parse(txtIdParte.Value));
                            clsPartes.EliminarPartesUMT(Conn, idParteRelacionada);
                            if (cmbUMT.SelectedValue != "-1" && idParteRelacionada > 0)
                            {
                                clsPartes.InsertarPartesUMT(Conn, idParteRelacionada, int.Parse(cmbUMT.SelectedValue));
                            }
                        }
                    }
                    else
                    {
                        // For another country, replication only copies the source's tariff unit
                        // when the source has exactly one and the related record has none.
                        if (chkReplicateAsModel.Checked)
                        {
                            relacionadaBll = new ParteModeloBLL(getLoginInfo());
                            idParteRelacionada = relacionadaBll.SelectRelatedPart(int.Parse(txtIdParte.Value));
                            IList<ParteUMT> umtOrigen = new List<ParteUMT>();
                            IList<ParteUMT> umtDestino = new List<ParteUMT>();
                            ParteUMTBLL umtBll = new ParteUMTBLL(getLoginInfo());
                            ParteUMTFinder umtFinder = new ParteUMTFinder();
                            umtFinder.PartNumber = txtIdParte.Value;
                            umtOrigen = umtBll.SelectUMT(umtFinder);
                            umtFinder.PartNumber = idParteRelacionada.ToString();
                            umtDestino = umtBll.SelectUMT(umtFinder);
                            if (umtOrigen.Count == 1 && umtDestino.Count == 0)
                            {
                                clsPartes.EliminarPartesUMT(Conn, idParteRelacionada);
                                clsPartes.InsertarPartesUMT(Conn, idParteRelacionada, umtOrigen[0].IdUMT);
                            }
                        }
                    }
                    tblRelaciones.Visible = true;
                }

                // After a save, the number box is locked unless role 1544 is held.
                txtNumeroParte.Disabled = !new SecurityBLL(getLoginInfo()).IsInRole("1544");
            }
            else
            {
                // The number is taken, so nothing was saved; the message names a model or a part
                // according to the radio index.
                if (radTipo.SelectedIndex == 1)
                    lblPartNumberMesssage.Text = Resources.SupplyTrack.ModelNumberExists;
                else
                    lblPartNumberMesssage.Text = Resources.SupplyTrack.PartNumberExists;
            }

            int idParteFinal = -1;
            int.TryParse(txtIdParte.Value, out idParteFinal);
            if (idParteFinal > 0)
            {
                lnkSummaryHTS.Visible = true;
                lnkSummaryHTS.Attributes.Add("onclick", "OpenPopHTSSummary(" + idParteFinal.ToString() + ");");
            }

            // The label is shown even when empty, and replaces any earlier text in it.
            lblMessageError.Text = mensajes.ToString();
            lblMessageError.Visible = true;
        }

        /// <summary>
        /// Links new records to the company's default locations when its settings enable this;
        /// exactly one settings row must exist for the company. A new part goes to the default
        /// supplier location and a new model to the default customer location. Ids of -1 are
        /// skipped.
        /// </summary>
        private void AutomaticallyLinkCreatedParts(int IdNewParteInserted, int IdNewModelInserted)
        {
            LoginInfo loginInfo = getLoginInfo();
            SettingsBLL settingsBll = new SettingsBLL(loginInfo);
            // The cast reaches the generic Select, which filters the settings by company.
            IList<Settings> settingsList = ((GenericBLL<Settings, SettingsDAL, int, Settings>)settingsBll).Select(new Settings() { IdCompany = loginInfo.IdCompany });

            if (settingsList.Count == 1)
            {
                Settings settings = settingsList[0];
                if (settings.AutomaticallyLinkCreatedParts)
                {
                    if (IdNewParteInserted > 0)
                    {
                        if (settings.IdSupplierLocationDefault > 0)
                        {
                            InsertPartXSupplierByPartAndUbicacion(IdNewParteInserted, settings.IdSupplierLocationDefault);
                        }
                    }
                    if (IdNewModelInserted > 0)
                    {
                        if (settings.IdCustomerLocationDefault > 0)
                        {
                            InsertPartXSupplierByPartAndUbicacion(IdNewModelInserted, settings.IdCustomerLocationDefault);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the part to the location's entity through WebServiceValidation.addPartXSuppler,
        /// with the part's unit, its company number and the entity type; nothing happens when the
        /// part or the location is not found.
        /// </summary>
        private void InsertPartXSupplierByPartAndUbicacion(int IdPart, int IdUbicacion)
        {
            LoginInfo loginInfo = getLoginInfo();
            ParteBLL parteBll = new ParteBLL(loginInfo);
            UbicacionBLL ubicacionBll = new UbicacionBLL(loginInfo);
            Parte parte = parteBll.Select(IdPart);
            if (parte != null)
            {
                Ubicacion ubicacion = ubicacionBll.Select(IdUbicacion);
                if (ubicacion != null)
                {
                    WebServiceValidation.addPartXSuppler(parte.IdParte, parte.IdUMP, ubicacion.IdEntidad, parte.NumeroCompania, ubicacion.TipoEntidad);
                }
            }
        }

        /// <summary>
        /// Page method that returns the fraction's unit id for a country as text, or "-1" when the
        /// fraction is not found or its unit is 0; "-1" is the same value as the combos'
        /// placeholder. pais must be numeric.
        /// </summary>
        [System.Web.Services.WebMethod(EnableSession = true)]
        public static string ObtenerIdUMT(string fraccion, string pais)
        {
            FraccionBLL fraccionBll = new FraccionBLL(getLoginInfo());
            Fraccion objFraccion = fraccionBll.GetFraccionByFraccionNumber(fraccion, Convert.ToInt32(pais), false);
            if (objFraccion != null)
            {
                int idUnidadMedida = objFraccion.IdUnidadMedida;
                if (idUnidadMedida != 0)
                {
                    return idUnidadMedida.ToString();
                }
                else
                {
                    return "-1";
                }
            }
            else
            {
                return "-1";
            }
        }
    }
}
