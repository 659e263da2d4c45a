/*
 * Runs a web page for moving received goods and packages to storage (WMS) locations inside one
 * chosen location. Page_Load checks roles, sets the thread culture and LocRM, and then resolves
 * the location: a default from UbicacionBLL, an idLocation query value, or a popup choice.
 * Show_Destination stores the location in ViewState["idLocation"] and the hidden destination
 * field, and then loads the status and storage-location filters. Search fills two grid pairs,
 * loose goods from reception details and packages from BL packages. Each pair is a companion grid
 * and a content grid bound to the same list. Apply, unpack and per-identifier commands send the
 * checked rows to the BLL and reload the grids. ViewState["idLocation"],
 * ViewState["wmslocationcount"] and the hidden id fields are the state the handlers share, and -1
 * in them means nothing is chosen.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using BrimelorD.Logic;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Reflection;
using System.Web.UI.HtmlControls;
using SupplyTrack.WEB.Scripts;
using AjaxControlToolkit;


namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_WMSRelocation : SupplyTrackPage
    {
        /// <summary>
        /// Resource lookup for captions and messages. It is rebuilt near the start of every request
        /// in Page_Load, so LoadLabels, the validators and the grid event handlers that run later
        /// in the same request can use it without a null check.
        /// </summary>
        protected ResourceManager LocRM;

        //*************************************************************************
        //Evento de pagina: Pag_WMSRelocation_Load
        //Se manda a llamar cuando se inicia la pagina
        //No toma parámetros
        //Retorna:
        //Nada
        //Modificaciones:
        //24/03/2012     Modificación SPOT
        //Descripción: Se envía como parámetro del popup el último control para que, 
        //             después de haber seleccionado la UBICACIÓN, sea llamado el botón 
        //             represéntate (btnValidateLocation_Click) para cargar los demás controles de la pantalla.
        //*************************************************************************

        protected void Page_Load(object sender, EventArgs e)
        {

            // Built from the LoginInfo kept in Session["objLoginInfo"]. It is used only for the
            // role checks that gate the page and its action buttons.
            SecurityBLL _SecurityBLL;
            LoginInfo _LoginInfo;

            try
            {

                _SecurityBLL = new SecurityBLL(Session["objLoginInfo"] as LoginInfo);

                #region Permisos

                // Without this role the user is sent to the no-access page. Response.Redirect with
                // a single argument ends the response, so the rest of Page_Load does not run for
                // that user.
                if (!_SecurityBLL.IsInRole("860"))
                    Response.Redirect("~/formas/noacceso.aspx?OcultarMenu=1");

                #endregion

                // Visibility of each action button is recomputed on every request, postbacks
                // included, from its own role check.
                btnApply.Visible = _SecurityBLL.IsInRole("859");//Modificar ubicación - WMS
                btnCargoRelease.Visible = _SecurityBLL.IsInRole("1072");//Release
                btnWWithdrawal.Visible = _SecurityBLL.IsInRole("1076");//Withdrawal

                // Both cultures come from Session["Culture"]. The specific culture controls number
                // and date parsing, including the decimal.Parse in btnApply_Click. The UI culture
                // decides which resource set LocRM reads from.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["Culture"] as String);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["Culture"] as String);

                // The base name of the resource set comes from the AppStrings application setting
                // and is looked up in this assembly.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                // Cleared once per request. The validators append with +=, so several not-found
                // messages raised in one request are kept side by side and do not overwrite each
                // other.
                lblMessage.Text = String.Empty;

                _LoginInfo = getLoginInfo();

                // The location and reception are resolved from the query string only on the first
                // request. On postbacks the hidden fields and ViewState carry them.
                if (!IsPostBack)
                {

                    // Captions are set only on the first request. Later requests depend on the
                    // controls keeping their text between postbacks.
                    LoadLabels();
                    // A missing idLocation becomes -1, the marker the grid loaders and
                    // btnCargoRelease_Click read as no location. For example, ?idLocation=12
                    // stores 12 and no parameter stores -1.
                    ViewState["idLocation"] = int.Parse(Request.QueryString["idLocation"] ?? "-1");
                    // The reception id uses the same -1 marker. It is handled after the location
                    // block so that the location, and the reception popup that depends on it, are
                    // set up first.
                    int RecepID = int.Parse(Request.QueryString["idWMSReception"] ?? "-1");
                    // Seeded with 0 so that the (int) cast in the storage-location check later in
                    // Page_Load has a value before LoadStorageLocation stores the real count.
                    ViewState["wmslocationcount"] = 0;

                    //INICIO DE BLOQUE NUEVO PARA SPOT : sol_28032012
                    UbicacionBLL _UbicacionBLL = new UbicacionBLL(_LoginInfo);

                    // A separate try so that an error while resolving the location is shown but
                    // still lets the reception from the query string be processed below.
                    try
                    {
                        // A default location from the BLL wins over any idLocation query value.
                        // Hiding the validate and search buttons then locks the page to that
                        // location.
                        Ubicacion ubication = _UbicacionBLL.SelectWMSLocationDefault();
                        if (ubication != null)
                        {
                            hdnDestinationId.Value = ubication.IdUbicacion.ToString();
                            btnValidateLocation.Visible = false;
                            btnSearchLocation.Visible = false;
                        }
                        else
                        {
                            // With no default, an idLocation other than -1 is copied into the
                            // hidden field so it is resolved by the same validator call below.
                            if ((int)ViewState["idLocation"] != -1)
                                hdnDestinationId.Value = ViewState["idLocation"].ToString();
                        }
                        // Resolves and displays the location when an id is known. Passing the page
                        // itself as sender makes btnValidateLocation_Click ignore the request's
                        // event argument and read the hidden field.
                        if (hdnDestinationId.Value != "-1" && hdnDestinationId.Value != String.Empty)
                            btnValidateLocation_Click(this, new EventArgs());
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        // The location just stays unresolved. Filters and search remain disabled
                        // because only Show_Destination enables them.
                        lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                    }

                    //FIN DE BLOQUE NUEVO PARA SPOT : sol_28032012


                    if (RecepID != -1)
                    {
                        // The id is written to the hidden field first because
                        // btnValidateReception_Click falls back to that field when no event
                        // argument is present.
                        hdnReceptionId.Value = RecepID.ToString();
                        // Here the sender is the button, not the page, so the validator checks the
                        // request's event argument before using the hidden field.
                        btnValidateReception_Click(btnValidateReception, new EventArgs());
                    }
                }

                // Each popup script is registered under a fixed key. The
                // IsClientScriptBlockRegistered checks keep a block from being added twice under
                // the same key.
                Script _script = new Script();
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchLocation"))
                {
                    // The extra SelectType segment is appended to the button's client id, so it
                    // travels with that id into the popup address built by OpenPopUpWindow. The
                    // popup is given btnValidateLocation and txtLocationNumber as its targets.
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchLocation", _script.OpenPopUpWindow("OpenWindowSearchLocation", "Pop_SearchLocations.aspx", btnValidateLocation.ClientID + "&SelectType=WMSCU", txtLocationNumber.ClientID, 700, 550), true);
                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchPart"))
                {
                    // Same pattern for parts: the popup is given btnValidatePart and txtPart as
                    // its targets.
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchPart", _script.OpenPopUpWindow("OpenWindowSearchPart", "Pop_SearchParts.aspx", btnValidatePart.ClientID, txtPart.ClientID, 700, 550), true);
                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchModel"))
                {
                    // Same pattern for models: the popup is given btnValidateModel and txtModel as
                    // its targets.
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchModel", _script.OpenPopUpWindow("OpenWindowSearchModel", "Pop_SearchModels.aspx", btnValidateModel.ClientID, txtModel.ClientID, 700, 550), true);
                }

                // Each filter text box runs a client-side function of the given name when it loses
                // focus. These attributes are added again on every request.
                txtPart.Attributes.Add("onblur", "RemovePart()");
                txtModel.Attributes.Add("onblur", "RemoveModel()");
                txtReception.Attributes.Add("onblur", "RemoveReception()");
                txtLocationNumber.Attributes.Add("onblur", "removeLocation()");

                // "-1" in the hidden destination field means no location, so all eight location
                // display fields are cleared together by one chained assignment. An empty value
                // does not take this branch.
                if (hdnDestinationId.Value == "-1")
                {
                    lbl_Number.Text =
                    lbl_CompanyName.Text =
                    txtLocationNumber.Text =
                    lbl_Type.Text =
                    lbl_Address.Text =
                    lbl_CityZipCode.Text =
                    lbl_Estate.Text =
                    lbl_Country.Text = String.Empty;

                }

                // The storage-location dropdown is enabled only when the current location has
                // storage locations and the Assigned radio is checked. With a count of 0 it stays
                // disabled whatever the radio state.
                ddlStorageLocation.Enabled = ((int)ViewState["wmslocationcount"] == 0 ? false : rbAssigned.Checked);

                // Restores the visible code of the chosen storage location from the id held in
                // hdnWMSLocation on each request. For example, a hidden value of "7" shows the
                // Code returned by Select(7).
                if (hdnWMSLocation.Value != String.Empty && hdnWMSLocation.Value != "-1")
                {
                    WMSLocationBLL _WMSLocationBLL = new WMSLocationBLL(_LoginInfo);
                    txtWMSLocation.Text = _WMSLocationBLL.Select(int.Parse(hdnWMSLocation.Value)).Code;
                }

                // Shows empty text when the hidden field holds -1, the value of the "all" node
                // that LoadStorageLocation puts at the top of the tree.
                txtWMSLocation.Text = hdnWMSLocation.Value != "-1" ? txtWMSLocation.Text : String.Empty;

            }
            catch (SupplyTrackValidationException ex)
            {
                // Only SupplyTrackValidationException is turned into a page message here. Any
                // other exception leaves Page_Load unhandled.
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }

        }

        //*************************************************************************
        //Nombre:
        //LoadLabels
        //
        //Descripcion:
        //Carga los labels de la pantalla
        //
        //Parámetros
        //No tiene parámetros
        //
        //Retorno:
        //void
        //
        //Modificaciones:
        //04/07/12 Sol_04072012
        //Descripción: Label correcto
        //***************************************************************************
        protected void LoadLabels()
        {

            // Fills the page title, field captions, radio and button texts, and every grid header
            // from LocRM. It needs LocRM to exist, which Page_Load ensures before calling it.
            Page.Title = LocRM.GetString("StorageLocationManagement");
            lblTitle.InnerText = LocRM.GetString("StorageLocationManagement");

            lblNumber.Text = LocRM.GetString("Numero") + ":";
            lblCompanyName.Text = LocRM.GetString("RazonSocial") + ":";
            lblLocationNumber.Text = LocRM.GetString("Ubicacion") + ":";
            lblType.Text = LocRM.GetString("Tipo") + ":";
            lblAddress.Text = LocRM.GetString("Domicilio") + ":";
            lblCityZipCode.Text = LocRM.GetString("Ciudad") + "/" + LocRM.GetString("CP") + ":";
            lblEstate.Text = LocRM.GetString("Estado") + ":";
            lblCountry.Text = LocRM.GetString("Pais") + ":";

            lblPart.Text = LocRM.GetString("Parte") + ":";
            lblModel.Text = LocRM.GetString("Modelo") + ":";
            lblReception.Text = LocRM.GetString("NoRecepcion") + ":";
            lblStatus.Text = LocRM.GetString("StatusWMS") + ":";
            lblStorageLocation.Text = LocRM.GetString("UbicacionAlmacenamiento") + ":";
            lblGoods.Text = LocRM.GetString("Mercancia") + ":";
            lblGoodsWithoutPackageTitle.Text = LocRM.GetString("MercanciasinEmpaque");
            lblGoodsPackageTitle.Text = LocRM.GetString("Empaques");
            rbAssigned.Text = LocRM.GetString("Asignado");
            rbWithoutAssign.Text = LocRM.GetString("SinAsignar");
            rbAll.Text = LocRM.GetString("Todas");

            btnSearch.Text = LocRM.GetString("Buscar");
            btnApply.Text = LocRM.GetString("Asignar");
            btnGlobalUnpack.Text = LocRM.GetString("Desempacar");
            ckbChangeDisaggregate.Text = LocRM.GetString("DesglosarporID");

            //Grid sin empaques
            grdChangeWithoutPackageFC.Columns[0].HeaderText = LocRM.GetString("NoRecepcion");

            // Header indexes follow the grid's column order. grdChangeWithoutPackage_RowDataBound
            // relies on index 15 of this grid being the Assigned column.
            grdChangeWithoutPackageContent.Columns[0].HeaderText = LocRM.GetString("Date");
            grdChangeWithoutPackageContent.Columns[1].HeaderText = LocRM.GetString("Equipo");
            grdChangeWithoutPackageContent.Columns[2].HeaderText = LocRM.GetString("Proveedor") + "/" + LocRM.GetString("Cliente");
            grdChangeWithoutPackageContent.Columns[3].HeaderText = LocRM.GetString("Orden");
            grdChangeWithoutPackageContent.Columns[4].HeaderText = LocRM.GetString("Item");
            // This one header is read from the strongly typed Resources.SupplyTrack class rather
            // than from LocRM.
            grdChangeWithoutPackageContent.Columns[5].HeaderText = Resources.SupplyTrack.Release;
            grdChangeWithoutPackageContent.Columns[6].HeaderText = LocRM.GetString("Factura");
            grdChangeWithoutPackageContent.Columns[7].HeaderText = LocRM.GetString("Item");
            grdChangeWithoutPackageContent.Columns[8].HeaderText = LocRM.GetString("Parte") + "/" + LocRM.GetString("Modelo");
            grdChangeWithoutPackageContent.Columns[9].HeaderText = LocRM.GetString("Descripcion");
            grdChangeWithoutPackageContent.Columns[10].HeaderText = LocRM.GetString("QtyWoutAssing");
            grdChangeWithoutPackageContent.Columns[11].HeaderText = LocRM.GetString("UMC");
            grdChangeWithoutPackageContent.Columns[12].HeaderText = LocRM.GetString("Quantity");
            grdChangeWithoutPackageContent.Columns[13].HeaderText = LocRM.GetString("Estatus");
            grdChangeWithoutPackageContent.Columns[14].HeaderText = LocRM.GetString("CurrentWMSLocation");
            grdChangeWithoutPackageContent.Columns[15].HeaderText = LocRM.GetString("Asignado");
            grdChangeWithoutPackageContent.Columns[16].HeaderText = LocRM.GetString("WMSLocation");
            grdChangeWithoutPackageContent.Columns[17].HeaderText = LocRM.GetString("Seleccionar");

            //Grid empaques
            //fantasma
            grdChangePackageFC.Columns[0].HeaderText = LocRM.GetString("NoRecepcion");

            //detalle
            grdChangePackageContent.Columns[0].HeaderText = LocRM.GetString("Date");
            // Content-grid headers for packages. Index 9 must stay the Assigned column because the
            // row data-bound handler swaps that cell's text for an icon.
            grdChangePackageContent.Columns[1].HeaderText = LocRM.GetString("Equipo");
            grdChangePackageContent.Columns[2].HeaderText = LocRM.GetString("Quantity");
            grdChangePackageContent.Columns[3].HeaderText = LocRM.GetString("Identificador") + " / " + LocRM.GetString("NumeroSerie");
            grdChangePackageContent.Columns[4].HeaderText = LocRM.GetString("Empaque");
            // This header is built as an HTML string, and the localized captions are inserted into
            // it unencoded.
            grdChangePackageContent.Columns[5].HeaderText = "<div><table style=\"width: 600px;\"><tr align=\"center\" style=\"color:#0c1a35;background-image=~/WEB/Resources/GridStyle/header2.gif;font-weight:bold;\"><th scope=\"col\" width=\"100px\">" + LocRM.GetString("Parte") + "/" + LocRM.GetString("Modelo") + "</th><th scope=\"col\" width=\"150px\">" + LocRM.GetString("Descripcion") + "</th><th scope=\"col\" width=\"150px\">" + LocRM.GetString("CantidadporEmpaque") + "</th><th scope=\"col\" width=\"100px\">" + LocRM.GetString("Total") + "</tr><th scope=\"col\" width=\"100px\">" + LocRM.GetString("QtyinExistence") + "</tr></table></div>";
            grdChangePackageContent.Columns[6].HeaderText = LocRM.GetString("Quantity");
            grdChangePackageContent.Columns[7].HeaderText = LocRM.GetString("Estatus");
            grdChangePackageContent.Columns[8].HeaderText = LocRM.GetString("CurrentWMSLocation");
            grdChangePackageContent.Columns[9].HeaderText = LocRM.GetString("Asignado");
            grdChangePackageContent.Columns[10].HeaderText = LocRM.GetString("WMSLocation");
            grdChangePackageContent.Columns[11].HeaderText = LocRM.GetString("Seleccionar");
            grdChangePackageContent.Columns[12].HeaderText = LocRM.GetString("Desempacar");

        }

        //*************************************************************************
        //Nombre:
        //Show_Destination
        //
        //Descripcion:
        //Mostrar informacion del destino
        //
        //Parámetros
        //ubication: información de la ubicación
        //
        //Retorno:
        //void
        //
        //***************************************************************************
        protected void Show_Destination(Ubicacion ubication)
        {

            // Must be stored before LoadStatus and LoadStorageLocation run below, since both read
            // ViewState["idLocation"] to scope their queries.
            ViewState["idLocation"] = ubication.IdUbicacion;
            txtLocationNumber.Text = ubication.NumeroUbicacion;
            lbl_Number.Text = ubication.NumeroEntidad;
            lbl_CompanyName.Text = ubication.RazonSocial;
            lbl_Type.Text = ubication.TipoUbicacion;
            lbl_Address.Text = ubication.Domicilio;
            // City and zip code share one label, separated by " / ".
            lbl_CityZipCode.Text = ubication.Ciudad + " / " + ubication.CP;
            lbl_Estate.Text = ubication.Estado;
            lbl_Country.Text = ubication.Pais;

            // Keeps the resolved id in the hidden field so the -1 check in Page_Load and later
            // validator calls see the same location.
            hdnDestinationId.Value = ubication.IdUbicacion.ToString();



            // LoadStorageLocation resets hdnWMSLocation to -1, so choosing or revalidating a
            // location discards any storage location picked before.
            LoadStatus();
            LoadStorageLocation();
            // Filters, search and the validate buttons stay disabled until a location has been
            // resolved. This is the only place in the class that enables them.
            rbAssigned.Enabled = rbWithoutAssign.Enabled = rbAll.Enabled = btnSearch.Enabled = btnValidateReception.Enabled = btnValidatePart.Enabled = btnValidateModel.Enabled = true;
            btnSearchReception.Disabled = btnSearchPart.Disabled = btnSearchModel.Disabled = false;

            //Agregar el dialogo de busqueda de recepciones después de cargar la ubicación
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchReception"))
            {
                // The reception popup is registered only now because its address carries the
                // current idLocation. It is registered through ScriptManager against the update
                // panel so the script also reaches the browser on a partial postback.
                Script _script = new Script();
                ScriptManager.RegisterClientScriptBlock(UdPWMSRelocation, GetType(), "OpenWindowSearchReception", _script.OpenPopUpWindow("OpenWindowSearchReception", "Pop_SearchReception.aspx", btnValidateReception.ClientID + "&idLocation=" + ViewState["idLocation"].ToString(), txtReception.ClientID, 700, 550), true);
            }
        }

        //*************************************************************************
        //Nombre:
        //btnValidateLocation_Click
        //
        //Descripcion:
        //Evento clic del botón validar ubicación
        //
        //Parámetros
        //        sender: parámetro requerido por la interfaz
        //        e: parámetro requerido por la interfaz
        //Retorno:
        //void
        //
        //Modificaciones:
        //08/06/12      Sol_08062012
        //Descripción: Para no duplicar el mensaje de: Ubicación no encontrada.
        //***************************************************************************
        protected void btnValidateLocation_Click(object sender, EventArgs e)
        {

            string id;

            // When a postback carries a non-empty event argument and the sender is not the page,
            // that argument is taken as the location id. Calls made with the page as sender use
            // hdnDestinationId instead.
            try
            {
                //Validación para PostBack del UpdatePanel
                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID] != "" && !sender.Equals(this))
                    id = Request.Params[postEventArgumentID].Trim();
                else
                    id = hdnDestinationId.Value;

                // Nothing is looked up when both the id and the typed location number are empty.
                // The page then stays as it was.
                if (id != string.Empty || txtLocationNumber.Text != string.Empty)
                {

                    LoginInfo _LoginInfo = getLoginInfo();
                    UbicacionBLL _UbicacionBLL = new UbicacionBLL(_LoginInfo);
                    UbicacionFinder _Finder = new UbicacionFinder();

                    // A known id takes precedence over the typed number. The number is trimmed
                    // before use as a search key.
                    if (id != string.Empty)
                        _Finder.IdUbicacion = int.Parse(id);
                    else
                        _Finder.NumeroUbicacion = txtLocationNumber.Text.Trim();

                    // Company and culture from the session scope the lookup. A missing session
                    // value makes ToString throw a NullReferenceException, which the catch blocks
                    // here do not handle.
                    _Finder.IdCompany = int.Parse(Session["IdCompania"].ToString());
                    _Finder.Culture = Session["culture"].ToString();

                    IList<Ubicacion> ubications = null;

                    #region SelectWMSLocation

                    // Inner catch so that a lookup error still falls through to the not-found
                    // branch with ubications left null.
                    try
                    {
                        ubications = _UbicacionBLL.SelectWMSLocation(_Finder);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                    }

                    #endregion

                    // Exactly one match is required, and zero or several matches both count as not
                    // found. For example, a typed number that matches two locations shows the
                    // message and empties the text box.
                    if (ubications != null && ubications.Count == 1)
                        Show_Destination(ubications[0]);
                    else
                    {
                        // Appends to any message already set by the lookup. The typed number is
                        // HTML-encoded before it is placed in the label.
                        lblMessage.Text += LocRM.GetString("UbicacionDestinoNoEncontrada") + " " + HttpUtility.HtmlEncode(txtLocationNumber.Text);
                        txtLocationNumber.Text = string.Empty;
                        // Returns without touching the hidden id or the filters, so a failed
                        // lookup leaves the earlier location active.
                        return;
                    }
                }

            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }

        }

        //*************************************************************************
        //Nombre:
        //btnValidatePart_Click
        //
        //Descripcion:
        //Evento clic del botón validar parte
        //
        //Parámetros
        //        sender: parámetro requerido por la interfaz
        //        e: parámetro requerido por la interfaz
        //Retorno:
        //void
        //
        //***************************************************************************
        protected void btnValidatePart_Click(object sender, EventArgs e)
        {
            string id;

            // The check on the incoming argument only tests for null, so an empty event argument
            // gives id "". In that case the typed part number in txtPart is used.
            try
            {
                //Validación para PostBack del UpdatePanel
                if (Request.Params[postEventArgumentID] != null && !sender.Equals(this))
                    id = Request.Params[postEventArgumentID].Trim();
                else
                    id = hdnPartId.Value;

                // No lookup happens when neither an id nor a part number is present, so an empty
                // filter leaves hdnPartId unchanged.
                if (id != string.Empty || txtPart.Text != string.Empty)
                {

                    LoginInfo _LoginInfo = getLoginInfo();

                    ParteModeloFinder _ParteModeloFinder = new ParteModeloFinder();
                    // Searches by catalog id when one is known, otherwise by the trimmed company
                    // part number.
                    if (id != string.Empty)
                        _ParteModeloFinder.IdParteModelo = int.Parse(id);
                    else
                        _ParteModeloFinder.NumeroCompania = txtPart.Text.Trim();
                    // Company and culture come from the session, as in the location validator.
                    _ParteModeloFinder.IdCompania = int.Parse(Session["IdCompania"].ToString());
                    _ParteModeloFinder.Culture = Session["culture"].ToString();

                    IList<Parte> parts = null;

                    #region Select
                    // A failed Select leaves parts null, which the check below treats the same as
                    // not found.
                    try
                    {
                        ParteBLL _ParteBLL = new ParteBLL(_LoginInfo);
                        parts = _ParteBLL.Select(_ParteModeloFinder);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                    #endregion

                    // On a unique match the displayed number and hdnPartId are both refreshed. The
                    // grid loaders read the hidden field, not the text.
                    if (parts != null && parts.Count == 1)
                    {
                        txtPart.Text = parts[0].NumeroCompania;
                        // Stored as a plain integer string because both grid loaders int.Parse
                        // hdnPartId.
                        hdnPartId.Value = Convert.ToInt32(parts[0].IdCatalog).ToString();
                    }
                    else
                    {
                        // The text is cleared but hdnPartId keeps its previous value, and the
                        // not-found text is appended to the message.
                        txtPart.Text = string.Empty;
                        lblMessage.Text += LocRM.GetString("ParteNFound");
                        return;
                    }
                }

            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        //*************************************************************************
        //Nombre:
        //btnValidateModel_Click
        //
        //Descripcion:
        //Evento clic del botón de validar modelo
        //
        //Parámetros
        //        sender: parámetro requerido por la interfaz
        //        e: parámetro requerido por la interfaz
        //Retorno:
        //void
        //
        //***************************************************************************
        protected void btnValidateModel_Click(object sender, EventArgs e)
        {
            string id;

            // Mirrors the part validator: an empty but present event argument falls back to the
            // typed model number.
            try
            {
                //Validación para PostBack del UpdatePanel
                if (Request.Params[postEventArgumentID] != null && !sender.Equals(this))
                    id = Request.Params[postEventArgumentID].Trim();
                else
                    id = hdnModelId.Value;

                if (id != string.Empty || txtModel.Text != string.Empty)
                {

                    LoginInfo _LoginInfo = getLoginInfo();
                    ParteModeloFinder _ParteModeloFinder = new ParteModeloFinder();
                    // Searches by catalog id when known, otherwise by the trimmed company model
                    // number. It uses the same finder type as parts.
                    if (id != string.Empty)
                        _ParteModeloFinder.IdParteModelo = int.Parse(id);
                    else
                        _ParteModeloFinder.NumeroCompania = txtModel.Text.Trim();
                    _ParteModeloFinder.IdCompania = int.Parse(Session["IdCompania"].ToString());
                    _ParteModeloFinder.Culture = Session["culture"].ToString();

                    IList<Modelo> models = null;

                    #region Select
                    try
                    {
                        // A failed Select leaves models null, which is then reported as not found.
                        ModeloBLL _ModeloBLL = new ModeloBLL(_LoginInfo);
                        models = _ModeloBLL.Select(_ParteModeloFinder);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                    #endregion

                    // Only a single match fills txtModel and hdnModelId. The hidden id is what
                    // narrows the grid searches.
                    if (models != null && models.Count == 1)
                    {
                        txtModel.Text = models[0].NumeroCompania;
                        hdnModelId.Value = Convert.ToInt32(models[0].IdCatalog).ToString();
                    }
                    else
                    {
                        // On no match or several matches the text is emptied and the not-found
                        // message appended. hdnModelId is left as it was.
                        txtModel.Text = string.Empty;
                        lblMessage.Text += LocRM.GetString("ModeloNFound");
                        return;
                    }
                }

            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        //*************************************************************************
        //Nombre:
        //btnValidateReception_Click
        //
        //Descripcion:
        //Evento clic del botón de validar recepción
        //
        //Parámetros
        //        sender: parámetro requerido por la interfaz
        //        e: parámetro requerido por la interfaz
        //Retorno:
        //void
        //
        //***************************************************************************
        protected void btnValidateReception_Click(object sender, EventArgs e)
        {
            string id;

            // Same argument handling as the part and model validators. Page_Load calls this with
            // the button as sender, so a posted event argument would win over hdnReceptionId.
            try
            {
                //Validación para PostBack del UpdatePanel
                if (Request.Params[postEventArgumentID] != null && !sender.Equals(this))
                    id = Request.Params[postEventArgumentID].Trim();
                else
                    id = hdnReceptionId.Value;

                if (id != string.Empty || txtReception.Text != string.Empty)
                {

                    LoginInfo _LoginInfo = getLoginInfo();

                    ReceptionFinder _Finder = new ReceptionFinder();
                    // Searches by reception id when known, otherwise by the trimmed reception
                    // number.
                    if (id != string.Empty)
                        _Finder.IdReception = int.Parse(id);
                    else
                        _Finder.ReceptionNumber = txtReception.Text.Trim();
                    _Finder.IdCompany = int.Parse(Session["IdCompania"].ToString());
                    _Finder.Culture = Session["culture"].ToString();

                    IList<Reception> receptions = null;

                    #region Select
                    try
                    {
                        // Reception headers are fetched through ReceptionBLL.SelectHeader, scoped
                        // by company and culture from the session.
                        ReceptionBLL _ReceptionBLL = new ReceptionBLL(_LoginInfo);
                        receptions = _ReceptionBLL.SelectHeader(_Finder);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                    #endregion

                    // A unique reception fills the visible number and hdnReceptionId. The grid
                    // loaders use the hidden id as a filter.
                    if (receptions != null && receptions.Count == 1)
                    {
                        txtReception.Text = receptions[0].Number;
                        hdnReceptionId.Value = Convert.ToInt32(receptions[0].IdReception).ToString();
                    }
                    else
                    {
                        // On failure only the text is cleared and the not-found message appended.
                        txtReception.Text = string.Empty;
                        lblMessage.Text += LocRM.GetString("RecepcionNFound");
                        return;
                    }
                }

            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        //*************************************************************************
        //Nombre:
        //LoadStatus
        //
        //Descripcion:
        //Método que carga los estatus WMS
        //
        //Parámetros
        //No tiene parámetros
        //
        //Retorno:
        //void
        //
        //***************************************************************************
        protected void LoadStatus()
        {
            // Status list scoped to the current location and to the culture on LoginInfo.
            // ViewState["idLocation"] must already hold an int or the cast fails.
            LoginInfo _LoginInfo = getLoginInfo();
            CatStatusWMSBLL _CatStatusWMSBLL = new CatStatusWMSBLL(_LoginInfo);
            CatalogFinder _Finder = new CatalogFinder();
            _Finder.Culture = _LoginInfo.Culture;
            _Finder.IdLocation = (int)ViewState["idLocation"];
            // Starts as an empty list so that a failed Select still leaves something to bind and
            // count.
            IList<CatStatusWMS> status = new List<CatStatusWMS>();
            try
            {
                status = _CatStatusWMSBLL.Select(_Finder);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            // Fill is given the display and value property names plus captions for the all-items
            // entry and for the case with no records.
            ddlStatus.Fill(status, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
            // Disabled when no statuses were returned, whether the list was empty or the query
            // failed.
            ddlStatus.Enabled = (status.Count > 0 ? true : false);
        }

        //Metodo para llenar el treeview
        protected void filltree(TreeView Tree, TreeNodeCollection ActualList, WMSLocation New)
        {
            // Locations that cannot receive show their code inside a red anchor. The node value is
            // always the location id, which the parent search below compares against.
            TreeNode node = new TreeNode(New.CanRecive == true ? New.Code : "<a style=\"color:Red;\">" + New.Code + "</a>", New.IdWMSLocation.ToString());//Si es WMS
            // The tooltip carries the id only for locations that can receive, and is empty for the
            // rest.
            node.ToolTip = New.CanRecive == true ? New.IdWMSLocation.ToString() : string.Empty;
            // Nodes never post back or select on the server. Selection is handled on the client
            // side.
            node.SelectAction = TreeNodeSelectAction.None;

            //Se cargan los no principales
            if (New.IdWMSLocationP > 0)
            {
                // A node with a parent id above 0 is looked for recursively. A node whose value
                // matches gets the new child and is expanded, and other nodes have their children
                // searched. A parent id of 0 or less adds the node at the top level. Parents must
                // come before their children in the caller's list, or the child is attached
                // nowhere. Example: A(1, parent 0), B(2, parent 1), C(3, parent 2) puts A at the
                // root, B under A, and then finds B while searching A's children for C.
                foreach (TreeNode actualNode in ActualList)
                {
                    // Values are compared as strings. The "all" node's value "-1" never equals a
                    // positive parent id.
                    if (actualNode.Value.ToString() == New.IdWMSLocationP.ToString())
                    {
                        actualNode.ChildNodes.Add(node);
                        actualNode.Expanded = true;
                    }
                    else
                        filltree(Tree, actualNode.ChildNodes, New);
                }
            }
            else//Se cargan todos los principales
                Tree.Nodes.Add(node);
        }

        //*************************************************************************
        //Nombre:
        //LoadStorageLocation
        //
        //Descripcion:
        //Método que cargar las ubicaciones de almacenaje
        //
        //Parámetros
        //No tiene parámetros
        //
        //Retorno:
        //void
        //
        //***************************************************************************
        protected void LoadStorageLocation()
        {
            // Rebuilds the page-level storage-location tree and dropdown for the current location.
            // The count it records also controls the radio buttons and the dropdown in Page_Load.
            LoginInfo _LoginInfo = getLoginInfo();
            WMSLocationBLL _wmslocationBLL = new WMSLocationBLL(_LoginInfo);
            WMSLocationFinder _Finder = new WMSLocationFinder();
            _Finder.IdLocation = (int)ViewState["idLocation"];
            IList<WMSLocation> wmslocation = new List<WMSLocation>();
            try
            {
                wmslocation = _wmslocationBLL.Select(_Finder);
                tvWMSLocation.ShowLines = true;
                // Cleared first so repeated loads for a new location do not pile nodes onto the
                // old tree.
                tvWMSLocation.Nodes.Clear();
                // Resets the selected storage location to the "all" value whenever the tree is
                // rebuilt.
                hdnWMSLocation.Value = "-1";
                // The "all" entry is always the first node, with value and tooltip "-1". The
                // hidden field uses the same "-1".
                TreeNode node = new TreeNode(LocRM.GetString("AllItemsCmb"), "-1");
                node.SelectAction = TreeNodeSelectAction.None;
                node.ToolTip = "-1";
                tvWMSLocation.Nodes.Add(node);
                // Each location is placed by filltree in list order, which decides whether its
                // parent is already present.
                foreach (WMSLocation wl in wmslocation)
                    filltree(tvWMSLocation, tvWMSLocation.Nodes, wl);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            // The dropdown shows STCode and uses IdWMSLocation as value. It is filled even if the
            // Select failed, in which case the list is empty.
            ddlStorageLocation.Fill(wmslocation, "STCode", "IdWMSLocation", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
            ddlStorageLocation.Enabled = (wmslocation.Count > 0 ? true : false);
            // Kept for Page_Load, which reads it on every postback to decide whether the dropdown
            // can be enabled.
            ViewState["wmslocationcount"] = wmslocation.Count;
            // The current count is written into each radio's onclick script, so these attributes
            // have to be rewritten whenever the count changes. Assigned passes false and the other
            // two pass true.
            rbAssigned.Attributes.Add("onClick", "javascript:Habilita(false," + ViewState["wmslocationcount"].ToString() + ")");
            rbWithoutAssign.Attributes.Add("onClick", "javascript:Habilita(true," + ViewState["wmslocationcount"].ToString() + ")");
            rbAll.Attributes.Add("onClick", "javascript:Habilita(true," + ViewState["wmslocationcount"].ToString() + ")");
        }

        //*************************************************************************
        //Nombre:
        //LoadGridChangeWithoutPackage
        //
        //Descripcion:
        //Cargar el grid de cambiar ubicación de la mercancía sin empaque
        //
        //Parámetros
        //No tiene parámetros
        //
        //Retorno:
        //void
        //
        //***************************************************************************
        protected void LoadGridChangeWithoutPackage()
        {
            // Fills the goods companion grid and content grid from reception details that match
            // the filters.
            LoginInfo _LoginInfo = getLoginInfo();

            // Stays empty when no location is chosen, so binding it below clears both grids.
            IList<ReceptionDetail> receptionDetail = new List<ReceptionDetail>();

            if ((int)ViewState["idLocation"] != -1)
            {
                ReceptionDetailBLL _receptionDetailBLL = new ReceptionDetailBLL(_LoginInfo);
                ReceptionDetailFinder _Finder = new ReceptionDetailFinder();
                _Finder.Culture = _LoginInfo.Culture;
                _Finder.IdLocation = (int)ViewState["idLocation"];

                // Part and model both write IdPartModel. When both hidden ids are set, the model
                // id is the one sent because it is assigned second.
                if (hdnPartId.Value != string.Empty)
                    _Finder.IdPartModel = int.Parse(hdnPartId.Value);

                if (hdnModelId.Value != string.Empty)
                    _Finder.IdPartModel = int.Parse(hdnModelId.Value);

                if (hdnReceptionId.Value != string.Empty)
                    _Finder.IdReception = int.Parse(hdnReceptionId.Value);

                if (ddlStatus.SelectedValue != string.Empty)
                    _Finder.IdStatusWMS = int.Parse(ddlStatus.SelectedValue);

                // The "-1" of the "all" tree node is not empty, so -1 is passed as IdWMSLocation
                // in that case.
                if (hdnWMSLocation.Value != string.Empty)
                    _Finder.IdWMSLocation = int.Parse(hdnWMSLocation.Value);

                // Radio trace: All gives All=true with Assigned unset, Assigned gives All=false
                // and Assigned=true, and Without assign gives All=false and Assigned=false.
                _Finder.All = rbAll.Checked ? (bool?)rbAll.Checked : null;

                if (!rbAll.Checked)
                {
                    _Finder.All = false;
                    _Finder.Assigned = rbAssigned.Checked;
                }

                int seleccion = 0;
                // A failed query is reported and the empty list is bound, so the grids show no
                // rows.
                try
                {
                    receptionDetail = _receptionDetailBLL.Select(_Finder);
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                    seleccion++;
                }
            }

            // Both grids share one list so their rows line up index for index. The PreRender
            // scripts depend on this when they pair rows by index.
            grdChangeWithoutPackageFC.DataSource =
            grdChangeWithoutPackageContent.DataSource = receptionDetail;

            grdChangeWithoutPackageFC.DataBind();
            // The footer appears only past ten items. For example, 11 details show it and 10 do
            // not.
            grdChangeWithoutPackageContent.ShowFooter = receptionDetail.Count > 10;
            grdChangeWithoutPackageContent.DataBind();
        }

        //*************************************************************************
        //Nombre:
        //LoadGridChangePackage
        //
        //Descripcion:
        //Cargar el grid de cambiar ubicación de la mercancía con empaque
        //
        //Parámetros
        //No tiene parámetros
        //
        //Retorno:
        //void
        //
        //***************************************************************************
        protected void LoadGridChangePackage()
        {
            // Fills the package companion grid and content grid. Unlike the goods loader, part and
            // model go to separate finder fields.
            LoginInfo _LoginInfo = getLoginInfo();

            //Instanciar el BLL y el finder
            BLPackageBLL _BLPackageBLL = new BLPackageBLL(_LoginInfo);
            BLPackageFinder _Finder = new BLPackageFinder();

            _Finder.Culture = _LoginInfo.Culture;
            // The cast requires ViewState["idLocation"] to hold an int, as Page_Load and
            // Show_Destination ensure.
            _Finder.IdLocation = (int)ViewState["idLocation"];

            if (hdnPartId.Value != string.Empty)
                _Finder.IdPart = int.Parse(hdnPartId.Value);

            if (hdnModelId.Value != string.Empty)
                _Finder.IdModel = int.Parse(hdnModelId.Value);

            if (hdnReceptionId.Value != string.Empty)
                _Finder.IdReception = int.Parse(hdnReceptionId.Value);

            if (ddlStatus.SelectedValue != string.Empty)
                _Finder.IdStatusWMS = int.Parse(ddlStatus.SelectedValue);

            // The dropdown value is used only under the Assigned radio. Any non-empty
            // hdnWMSLocation, including "-1", then overrides it on the next statement.
            if (ddlStorageLocation.SelectedValue != string.Empty && rbAssigned.Checked)
                _Finder.IdWMSLocation = int.Parse(ddlStorageLocation.SelectedValue);

            if (hdnWMSLocation.Value != string.Empty)
                _Finder.IdWMSLocation = int.Parse(hdnWMSLocation.Value);

            // When checked, the BLL is asked to split packages by identifier. The row data-bound
            // handler then skips binding the nested identifier grid.
            _Finder.DisagregateIdentifiers = ckbChangeDisaggregate.Checked;

            // These and the received and new flags below are fixed values on every call from this
            // page.
            _Finder.IdCargoRelease = 0;
            _Finder.IdWWithdrawal = 0;

            // Same All and Assigned trace as the goods loader.
            _Finder.All = rbAll.Checked ? (bool?)rbAll.Checked : null;

            if (!rbAll.Checked)
            {
                _Finder.All = false;
                _Finder.Assigned = rbAssigned.Checked;
            }

            _Finder.WMSReceived = true;

            _Finder.WMSNew = true;

            IList<BLPackage> packages = new List<BLPackage>();

            // With no location nothing is queried or bound, so the package grids keep whatever
            // they showed before.
            if ((int)ViewState["idLocation"] != -1)
            {
                #region Seleccionar

                try
                {
                    packages = _BLPackageBLL.SelectWMSRelocation(_Finder);
                    foreach (BLPackage Package in packages)
                    {
                        // With exactly one identifier, its number and serial are copied onto the
                        // package so the row can show them directly.
                        if (Package.LstPackageIdentifier.Count == 1)
                        {
                            Package.Identifier = Package.LstPackageIdentifier[0].Number;
                            Package.SerialNumber = Package.LstPackageIdentifier[0].SerialNumber;
                        }
                    }
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                }

                #endregion

                grdChangePackageFC.DataSource =
                grdChangePackageContent.DataSource = packages;

                grdChangePackageFC.DataBind();
                // Footer only when there are more than ten packages.
                grdChangePackageContent.ShowFooter = packages.Count > 10;
                grdChangePackageContent.DataBind();

            }
        }

        //*************************************************************************
        //Evento:
        //BtnSearch_Click
        //
        //Descripcion:
        //Evento click del botón Buscar
        //
        //Parámetros
        //        sender: parámetro requerido por la interfaz
        //        e: parámetro requerido por la interfaz
        //Retorno:
        //void
        //
        //Modificaciones:
        //Fecha: Abril 03 del 2012.
        //Descripción: agregar la validacion del Modelo, Parte y Recepcion
        //***************************************************************************
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {

                // Makes the results panel visible and enables Apply and unpack. Unpack is disabled
                // again below for the Without assign radio.
                pnlFirst.Visible =
                btnGlobalUnpack.Enabled =
                btnApply.Enabled = true;

                // inicio - Sol_13032012
                if (txtModel.Text != string.Empty && hdnModelId.Value == string.Empty)
                {
                    // Text typed without using the popup has no hidden id yet, so it is resolved
                    // here before the grids query. On failure the text is emptied and the search
                    // runs without that filter.
                    btnValidateModel_Click(btnValidateModel, new EventArgs());
                }
                if (txtPart.Text != string.Empty && hdnPartId.Value == string.Empty)
                {
                    btnValidatePart_Click(btnValidatePart, new EventArgs());
                }

                if (txtReception.Text != string.Empty && hdnReceptionId.Value == string.Empty)
                {
                    btnValidateReception_Click(btnValidateReception, new EventArgs());
                }
                // final - Sol_13032012



                if (rbWithoutAssign.Checked)
                    btnGlobalUnpack.Enabled = false;

                // Both grids are reloaded with the same filters. Goods are loaded first, then
                // packages.
                LoadGridChangeWithoutPackage();
                LoadGridChangePackage();

            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        //*************************************************************************
        //Evento:
        //BtnApply_Click
        //
        //Descripcion:
        //Evento click del botón Aplicar (Sólo mercancía, el evento RowCommand ejecuta la acción para empaques)
        //
        //Parámetros
        //        sender: parámetro requerido por la interfaz
        //        e: parámetro requerido por la interfaz
        //Retorno:
        //void
        //
        //***************************************************************************
        protected void btnApply_Click(object sender, EventArgs e)
        {
            try
            {

                // Collects checked goods rows and checked package rows into two lists and sends
                // them in one AssignWMSLocation call.
                LoginInfo _LoginInfo = getLoginInfo();
                IList<ReceptionDetail> receptions = new List<ReceptionDetail>();
                IList<BLPackage> packages = new List<BLPackage>();
                //Iterar cada reporte para ver el reporte seleccionado
                for (int j = 0; j < grdChangeWithoutPackageContent.Rows.Count; j++)
                {

                    GridViewRow Row = grdChangeWithoutPackageContent.Rows[j];
                    // Only rows whose cbAsign box is checked are considered. The row's own hidden
                    // labels supply the ids.
                    if ((Row.FindControl("cbAsign") as CheckBox).Checked)
                    {
                        //Agregar a la lista
                        TextBox QuantityCUM = (Row.FindControl("txtQuantity") as TextBox);

                        // A checked row with an empty quantity is skipped and no message is shown.
                        if (QuantityCUM.Text != string.Empty)
                        {

                            ReceptionDetail _ReceptionDetail = new ReceptionDetail();
                            _ReceptionDetail.IdReceptionDetail = int.Parse((Row.FindControl("lblIdReceptionDetail") as Label).Text);
                            _ReceptionDetail.IdStorageWMS = int.Parse((Row.FindControl("lblIdStorageWMS") as Label).Text);
                            // The target location is the one picked in that row's tree, held in
                            // the row's hdnWMSLocation.
                            _ReceptionDetail.IdWMSLocation = int.Parse((Row.FindControl("hdnWMSLocation") as HiddenField).Value);
                            // Parsed with the thread culture set in Page_Load, so the decimal
                            // separator follows Session["Culture"].
                            _ReceptionDetail.QuantityCUM = decimal.Parse(QuantityCUM.Text);

                            receptions.Add(_ReceptionDetail);

                            WMSLocation reject = new WMSLocation();
                            WMSLocationBLL _WMSLocationBLL = new WMSLocationBLL(_LoginInfo);
                            // Asks whether the target location is a reject location. A non-null
                            // result adds a rejection record for this row.
                            reject = _WMSLocationBLL.SelectWMSReject(_ReceptionDetail.IdWMSLocation);

                            if (reject != null)
                            {

                                // Rejection record for the moved quantity, stamped with the
                                // current time, the user's login and company, type 'W', and the
                                // two flags below.
                                WMSRejection _WMSRejection = new WMSRejection();
                                WMSRejectionBLL _WMSRejectionBLL = new WMSRejectionBLL(_LoginInfo);

                                _WMSRejection.IdCompany = _LoginInfo.IdCompany;
                                _WMSRejection.IdPart = int.Parse((Row.FindControl("lblIdParte") as Label).Text);

                                _WMSRejection.Quantity = decimal.Parse(QuantityCUM.Text);
                                _WMSRejection.Date = DateTime.Now;
                                _WMSRejection.Login = _LoginInfo.Login;
                                _WMSRejection.Type = 'W';
                                _WMSRejection.Plant = true;
                                _WMSRejection.Returned = false;

                                // Inserted as each row is read, before the batch assignment at the
                                // end of the method runs.
                                int result = _WMSRejectionBLL.InsertWMSRejection(_WMSRejection);

                            }
                        }
                    }
                }

                //Iterar cada empaque seleccionado
                for (int j = 0; j < grdChangePackageContent.Rows.Count; j++)
                {

                    GridViewRow Row = grdChangePackageContent.Rows[j];
                    // Package rows use the same checkbox and quantity rules as goods rows.
                    if ((Row.FindControl("cbAsign") as CheckBox).Checked)
                    {
                        //Agregar a la lista
                        TextBox Quantity = (Row.FindControl("txtQuantity") as TextBox);

                        if (Quantity.Text != string.Empty)
                        {

                            BLPackage _BLPackage = new BLPackage();
                            _BLPackage.IdBLPackage = int.Parse((Row.FindControl("lblIdBLPackage") as Label).Text);
                            // Package quantities are parsed as integers, unlike goods quantities.
                            _BLPackage.Quantity = int.Parse(Quantity.Text);
                            // The current WMS and YMS locations, equipment flag, status, reception
                            // and identifier come from hidden labels in the row.
                            _BLPackage.IdWMSLocation = int.Parse((Row.FindControl("lblIdWMSLocation") as Label).Text);
                            _BLPackage.IdYMSLocation = int.Parse((Row.FindControl("lblIdYMSLocation") as Label).Text);
                            _BLPackage.InEquipment = bool.Parse((Row.FindControl("lblInEquipment") as Label).Text);
                            _BLPackage.IdStatusWMS = int.Parse((Row.FindControl("lblIdStatusWMS") as Label).Text);
                            _BLPackage.IdReception = int.Parse((Row.FindControl("lblIdReception") as Label).Text);
                            _BLPackage.IdPackageIdentifier = int.Parse((Row.FindControl("lblIdPackageIdentifier") as Label).Text);
                            WMSLocation NuevaUbicacion = new WMSLocation();
                            // The new location is passed as the single entry of LstWMSLocation.
                            NuevaUbicacion.IdWMSLocation = int.Parse((Row.FindControl("hdnWMSLocation") as HiddenField).Value);
                            _BLPackage.LstWMSLocation.Add(NuevaUbicacion);
                            packages.Add(_BLPackage);

                        }
                    }
                }

                StorageWMSBLL _StorageWMSBLL = new StorageWMSBLL(_LoginInfo);
                // One call covers both lists. The culture, login, company and the DirSitio setting
                // are passed along with them.
                List<int> idRequest = _StorageWMSBLL.AssignWMSLocation(packages, receptions, _LoginInfo.Culture, _LoginInfo.Login, _LoginInfo.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]);

                // When the assignment returns request ids, stwMerchandiseRequest is bound to them
                // and shown.
                if (idRequest != null && idRequest.Count>0)
                {
                    stwMerchandiseRequest.bindAndShow(idRequest);
                }

                // Reloads both grids so moved rows reflect their new location.
                LoadGridChangeWithoutPackage();
                LoadGridChangePackage();

            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        //*************************************************************************
        //Evento:
        //ckbChangeDisaggregate_CheckedChanged
        //
        //Descripcion:
        //Mostrar detalles
        //
        //Parámetros
        //        sender: parámetro requerido por la interfaz
        //        e: parámetro requerido por la interfaz
        //Retorno:
        //void
        //
        //***************************************************************************
        protected void ckbChangeDisaggregate_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the package grid depends on the disaggregate flag, so only it is reloaded.
                LoadGridChangePackage();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        //*************************************************************************
        //Evento:
        //grdIdentifiers_RowDataBound
        //
        //Descripcion:
        //Evento RowDataBound del grid de Identificadores
        //
        //Parámetros
        //        sender: parámetro requerido por la interfaz
        //        e: parámetro requerido por la interfaz
        //Retorno:
        //void
        //
        //***************************************************************************
        protected void grdIdentifiers_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                // Header captions of the nested identifier grid come from LocRM because the grid
                // is created per package row.
                if (e.Row.RowType == DataControlRowType.Header)
                {
                    e.Row.Cells[0].Text = LocRM.GetString("Identificador");
                    e.Row.Cells[1].Text = LocRM.GetString("NumeroSerie");
                    e.Row.Cells[2].Text = LocRM.GetString("Asignar");
                    e.Row.Cells[3].Text = LocRM.GetString("Desempacar");
                }
                else if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    // Under the Without assign radio, each identifier's unpack box takes
                    // rbAssigned's state and is disabled whenever Assigned is unchecked.
                    if (rbWithoutAssign.Checked)
                        (e.Row.FindControl("ckbUnpack") as CheckBox).Enabled = rbAssigned.Checked;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        //*************************************************************************
        //Evento:
        //grdChangeWithoutPackage_RowDataBound
        //
        //Descripcion:
        //Evento RowDataBound de los grids de mercancía y empaques
        //
        //Parámetros
        //        sender: parámetro requerido por la interfaz
        //        e: parámetro requerido por la interfaz
        //Retorno:
        //void
        //
        //***************************************************************************
        protected void grdChangeWithoutPackage_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Shared by the companion and content grids of both kinds. The grid ID decides which
            // branch applies.
            try
            {
                if (e.Row.RowType == DataControlRowType.Header)
                {
                    // Each content grid's header gets its own "all" tree, hidden field and text
                    // box, used to pick one location for many rows.
                    if ((sender as GridView).ID == "grdChangeWithoutPackageContent" || (sender as GridView).ID == "grdChangePackageContent")
                    {
                        //Árbol de Ubicación
                        TreeView tv = (e.Row.FindControl("tvWMSLocationAll") as TreeView);
                        HiddenField hdn = (e.Row.FindControl("hdnWMSLocationAll") as HiddenField);
                        TextBox txt = (e.Row.FindControl("txtWMSLocationAll") as TextBox);
                        createWMSLocationTreeView(tv, hdn, txt);
                    }
                    //Empaques

                    if ((sender as GridView).ID == "grdChangePackageContent")
                    {
                        // The header's unpack-all box follows the same rule as the per-row unpack
                        // boxes.
                        if (rbWithoutAssign.Checked)
                            (e.Row.FindControl("ckbUnpackAll") as CheckBox).Enabled = rbAssigned.Checked;
                    }
                }
                else if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    if ((sender as GridView).ID == "grdChangeWithoutPackageContent" || (sender as GridView).ID == "grdChangePackageContent")
                    {
                        // Every data row builds its own location tree. createWMSLocationTreeView
                        // queries the BLL once for each row it is called for.
                        TreeView tv = (e.Row.FindControl("tvWMSLocation") as TreeView);
                        HiddenField hdn = (e.Row.FindControl("hdnWMSLocation") as HiddenField);
                        TextBox txt = (e.Row.FindControl("txtWMSLocation") as TextBox);
                        createWMSLocationTreeView(tv, hdn, txt);
                        if ((sender as GridView).ID == "grdChangeWithoutPackageContent")
                        {
                            GridViewRow gr = e.Row;
                            // Column 15 of the goods grid holds -1 when the row is not assigned.
                            // The text is replaced with a cancel icon for -1 and an apply icon
                            // otherwise.
                            if (gr.Cells[15].Text == "-1")
                                gr.Cells[15].Text = "<IMG src='../Images/icons/ST-icon-cancel.png'";
                            else
                                gr.Cells[15].Text = "<IMG src='../Images/icons/ST-icon-apply.png'";
                        }

                        if ((sender as GridView).ID == "grdChangePackageContent")
                        {
                            GridViewRow gr = e.Row;
                            // Same swap on column 9 of the package grid, its Assigned column.
                            if (gr.Cells[9].Text == "-1")
                                gr.Cells[9].Text = "<IMG src='../Images/icons/ST-icon-cancel.png'";
                            else
                                gr.Cells[9].Text = "<IMG src='../Images/icons/ST-icon-apply.png'";
                        }

                    }

                    // In companion grid rows with an incomplete flag, the reception cell turns red
                    // and the number label gets an explanatory tooltip.
                    if (((sender as GridView).ID == "grdChangeWithoutPackageFC" || (sender as GridView).ID == "grdChangePackageFC") && !bool.Parse((e.Row.FindControl("lblLORMETOComplete") as Label).Text))
                    {
                        e.Row.Cells[0].Style.Add("color", " #FF0000");
                        (e.Row.FindControl("lblReceptionNumber") as Label).ToolTip = LocRM.GetString("PendingLORMETORegister");
                    }
                    if ((sender as GridView).ID == "grdChangePackageContent")
                    {
                        //Checar si se están desglosando por ID
                        if (!ckbChangeDisaggregate.Checked)
                        {
                            //Tomar el grid de identificadores
                            GridView grdIdentifiers = (e.Row.FindControl("FlyoutGrid") as GridView);

                            //Setear el datasource en CurrentLstIdentifierAsign
                            grdIdentifiers.DataSource = (e.Row.DataItem as BLPackage).LstPackageIdentifier;

                            // When not disaggregated, the package's own identifier list is bound
                            // to the nested grid in its row.
                            grdIdentifiers.DataBind();

                            //Si existe sólo una página ocultar la fila de paginación
                            if (grdIdentifiers.PageCount == 1)
                            {
                                // With a single page the pager footer and filter button are
                                // hidden. Otherwise the filter button carries the row index that
                                // grdChangePackage_RowCommand uses to find this row.
                                grdIdentifiers.FooterRow.Visible = false;
                                (e.Row.FindControl("btnFilter") as Button).Visible = false;

                            }
                            else //Si no setear el valor del argumento del evento clic del botón filtrar
                                (e.Row.FindControl("btnFilter") as Button).CommandArgument = e.Row.RowIndex.ToString();

                            //Setear el valor del argumento del evento clic del botón desempacar
                            (e.Row.FindControl("btnUnpack") as Button).CommandArgument = e.Row.RowIndex.ToString();

                            //Setear el valor del argumento del evento clic del botón asignar ubicación a identificadores
                            (e.Row.FindControl("btnStorageIdentifier") as Button).CommandArgument = e.Row.RowIndex.ToString();
                        }

                        // Rows.Count is the number of nested rows on the current page. With one
                        // identifier, or when disaggregated, the data panel shows directly and the
                        // See button and identifier panel are hidden.
                        if ((e.Row.FindControl("FlyoutGrid") as GridView).Rows.Count == 1 || ckbChangeDisaggregate.Checked)
                        {
                            (e.Row.FindControl("pnlData") as Panel).Visible = true;
                            (e.Row.FindControl("btnSee") as Button).Visible = false;
                            (e.Row.FindControl("pnlIdentifier") as Panel).Visible = false;
                        }
                        else
                        {
                            // With no identifiers, the panel, button and data panel are all
                            // hidden.
                            if ((e.Row.FindControl("FlyoutGrid") as GridView).Rows.Count == 0)
                            {
                                (e.Row.FindControl("pnlIdentifier") as Panel).Visible =
                                (e.Row.FindControl("btnSee") as Button).Visible =
                                (e.Row.FindControl("pnlData") as Panel).Visible = false;
                            }

                        }

                        // Per-row unpack follows the radio rule used by the nested grid.
                        if (rbWithoutAssign.Checked)
                            (e.Row.FindControl("ckbUnpack") as CheckBox).Enabled = rbAssigned.Checked;
                    }

                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        //*************************************************************************
        //Nombre:
        //clean
        //
        //Descripcion:
        //Limpiar los controles de la pantalla
        //
        //Parámetros
        //No tiene parámetros
        //
        //Retorno:
        //void
        //
        //***************************************************************************
        protected void clean()
        {
            // Hides both tables and sets the location marker back to -1, so the grid loaders skip
            // their queries.
            Table2.Visible = Table1.Visible = false;
            ViewState["idLocation"] = -1;




            // The hidden destination becomes empty rather than "-1", so Page_Load's "-1" branch
            // does not clear the labels afterwards.
            txtLocationNumber.Text =
            lbl_Number.Text =
            lbl_CompanyName.Text =
            lbl_Type.Text =
            lbl_Address.Text =
            lbl_CityZipCode.Text =
            lbl_Estate.Text =
            lbl_Country.Text = hdnDestinationId.Value = string.Empty;

            // Each filter's text and hidden id are cleared together so a stale id cannot outlive
            // its text.
            txtPart.Text = hdnPartId.Value = string.Empty;
            txtModel.Text = hdnModelId.Value = string.Empty;
            txtReception.Text = hdnReceptionId.Value = string.Empty;

            // Both dropdowns are disabled until a location is loaded again.
            ddlStatus.Enabled = false;
            ddlStorageLocation.Enabled = false;
        }

        //*************************************************************************
        //Nombre:
        //createWMSLocationTreeView
        //
        //Descripcion:
        //Crear treeview para el control de las ubicaiones WMS
        //
        //Parámetros
        //        tree: el control tree en que se cargan las ubicaciones
        //        hdn: el hidden en que se guarda el id de la ubicacion seleccionada
        //        txt: el textbox en que se guarda el código de la ubicación seleccionada
        //Retorno:
        //void
        //
        //***************************************************************************

        private void createWMSLocationTreeView(TreeView tree, HiddenField hdn, TextBox txt)
        {
            //Crear treeview para el control de las ubicaiones WMS
            LoginInfo _LoginInfo = getLoginInfo();
            // Fills the given tree with the current location's storage locations and links it to
            // the given hidden field and text box. It is called for each header and data row of
            // the content grids.
            WMSLocationBLL _wmslocationBLL = new WMSLocationBLL(_LoginInfo);
            WMSLocationFinder _Finder = new WMSLocationFinder();
            // Scoped to the location in ViewState, so it must run after the location is resolved.
            _Finder.IdLocation = (int)ViewState["idLocation"];
            IList<WMSLocation> wmslocation = new List<WMSLocation>();
            try
            {
                wmslocation = _wmslocationBLL.Select(_Finder);
                tree.ShowLines = true;
                // The tree is rebuilt from scratch, and the hidden field resets to the "all" value
                // "-1".
                tree.Nodes.Clear();
                hdn.Value = string.Empty;
                hdn.Value = "-1";
                // As on the page tree, the "all" node comes first with value and tooltip "-1".
                TreeNode node = new TreeNode(LocRM.GetString("AllItemsCmb"), "-1");
                node.SelectAction = TreeNodeSelectAction.None;
                node.ToolTip = "-1";
                tree.Nodes.Add(node);
                foreach (WMSLocation wl in wmslocation)
                    filltree(tree, tree.Nodes, wl);
                // The tree's onclick calls the client function SelectNode with the client ids of
                // this row's text box and hidden field.
                tree.Attributes.Add("onclick", "SelectNode('" + txt.ClientID.ToString() + "','" + hdn.ClientID.ToString() + "')");
                tree.Style["cursor"] = "pointer";
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }

        }

        /// <summary>
        /// Returns the active top-level identifiers of a package. The package is located by its WMS
        /// location when that id is at least 1, otherwise by its YMS location. A failed query
        /// yields an empty list so callers can loop without a null check.
        /// </summary>
        protected IList<PackageIdentifier> BuscaLista(int IdBLPackage, int IdWMSLocation, int IdYMSLocation)
        {

            //Encontrar la ubicación de este paquete
            PackageIdentifierFinder _Finder = new PackageIdentifierFinder();
            _Finder.IdBLPackage = IdBLPackage;
            _Finder.Active = true;
            _Finder.IdIdentifierP = 0;
            // Example: IdWMSLocation 0 searches by IdYMSLocation with IdStorageWMS 0, and
            // IdWMSLocation 5 searches by WMS location 5.
            if (IdWMSLocation < 1)
            {
                _Finder.IdYMSLocation = IdYMSLocation;
                _Finder.IdStorageWMS = 0;
            }
            else
                _Finder.IdWMSLocation = IdWMSLocation;

            PackageIdentifierBLL identifierBLL = new PackageIdentifierBLL(getLoginInfo());
            IList<PackageIdentifier> identifiers;
            try
            {
                identifiers = identifierBLL.Select(_Finder);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                // Errors are reported and replaced by an empty list.
                identifiers = new List<PackageIdentifier>();
            }
            return identifiers;

        }

        //*************************************************************************
        //Nombre:
        //FlyoutGrid_PageIndexChanging
        //
        //Descripcion:
        //Evento de paginación de los identificadores
        //
        //Parámetros
        //        sender: parámetro requerido por la interfaz
        //        e: parámetro requerido por la interfaz
        //Retorno:
        //void
        //
        //***************************************************************************
        protected void FlyoutGrid_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Paging a nested grid rebinds only that grid, from BuscaLista.
            GridView FlyoutGrid = (GridView)sender;
            FlyoutGrid.PageIndex = e.NewPageIndex;

            // NamingContainer is the package row holding this nested grid. Its hidden labels
            // supply the package and location ids.
            FlyoutGrid.DataSource = BuscaLista(
                int.Parse((((GridViewRow)FlyoutGrid.NamingContainer).FindControl("lblIdBLPackage") as Label).Text),
                int.Parse((((GridViewRow)FlyoutGrid.NamingContainer).FindControl("lblIdWMSLocation") as Label).Text),
                int.Parse((((GridViewRow)FlyoutGrid.NamingContainer).FindControl("lblIdYMSLocation") as Label).Text));

            FlyoutGrid.DataBind();
        }


        //*************************************************************************
        //Evento:
        //btnGlobalUnpack_Click
        //
        //Descripcion:
        //desempacar (paquetes) siendo estos todos los identificadores 
        //
        //Parámetros
        //        sender: parámetro requerido por la interfaz
        //        e: parámetro requerido por la interfaz
        //Retorno:
        //void
        //
        //***************************************************************************
        protected void btnGlobalUnpack_Click(object sender, EventArgs e)
        {
            try
            {
                // Gathers every identifier of each package row whose unpack box is checked, then
                // sends them in one DestroyPackages call.
                IList<int> Ids = new List<int>();

                foreach (GridViewRow Row in grdChangePackageContent.Rows)
                {
                    if ((Row.FindControl("ckbUnpack") as CheckBox).Checked)
                    {

                        // Identifiers are fetched again from the BLL rather than read from the
                        // nested grid, so every page of them is included.
                        IList<PackageIdentifier> _LstPackageIdentifier =
                             BuscaLista(
                       int.Parse((Row.FindControl("lblIdBLPackage") as Label).Text),
                       int.Parse((Row.FindControl("lblIdWMSLocation") as Label).Text),
                       int.Parse((Row.FindControl("lblIdYMSLocation") as Label).Text));

                        foreach (PackageIdentifier Identifier in _LstPackageIdentifier)
                        {
                            //Agregar los ids a la lista
                            Ids.Add(Identifier.IdPackageIdentifier);
                        }
                    }
                }

                //Instanciar el BLL y eliminar los paquetes
                LoginInfo _LoginInfo = getLoginInfo();

                PackageIdentifierBLL PackIdentifierBLL = new PackageIdentifierBLL(_LoginInfo);
                // Called even when no box was checked, in which case the list is empty.
                PackIdentifierBLL.DestroyPackages(Ids);

                // Both grids are reloaded because unpacking changes the package rows.
                LoadGridChangeWithoutPackage();
                LoadGridChangePackage();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        //*************************************************************************
        //Evento:
        //grdChangePackage_RowCommand
        //
        //Descripcion:
        //grid de cambiar empaques
        //
        //Parámetros
        //        sender: parámetro requerido por la interfaz
        //        e: parámetro requerido por la interfaz
        //Retorno:
        //void
        //
        //***************************************************************************
        protected void grdChangePackage_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            try
            {
                //Obtener el LoginInfo
                LoginInfo _LoginInfo = getLoginInfo();

                GridView FlyoutGrid;
                // For every command except Page, CommandArgument must be a package row index. For
                // example, "3" selects the fourth row of grdChangePackageContent.
                if (e.CommandName != "Page")
                    FlyoutGrid = ((GridView)grdChangePackageContent.Rows[Convert.ToInt32(e.CommandArgument)].FindControl("FlyoutGrid"));

                #region Filtrado

                // Filter command: the nested grid of the package row is reloaded by identifier
                // number.
                if (e.CommandName.Equals("FilterIdentifier"))
                {
                    //Tomar el grid de identificadores
                    FlyoutGrid = ((GridView)grdChangePackageContent.Rows[Convert.ToInt32(e.CommandArgument)].FindControl("FlyoutGrid"));

                    //Tomar los criterios de filtrado
                    string _IdentifierNumber = FlyoutGrid.Rows.Count > 0 ? (FlyoutGrid.FooterRow.FindControl("txtNumber") as TextBox).Text : "";
                    string _SerialNumber = FlyoutGrid.Rows.Count > 0 ? (FlyoutGrid.FooterRow.FindControl("txtSerialNumber") as TextBox).Text : "";

                    PackageIdentifierFinder _Finder = new PackageIdentifierFinder();
                    PackageIdentifierBLL _PackageIdentifierBLL = new PackageIdentifierBLL(_LoginInfo);
                    //Tomar el id del paquete
                    _Finder.IdBLPackage = int.Parse((grdChangePackageContent.Rows[Convert.ToInt32(e.CommandArgument)].FindControl("lblIdBLPackage") as Label).Text);
                    // Only the identifier number and package id are set on the finder.
                    _Finder.Number = _IdentifierNumber;
                    IList<PackageIdentifier> list = new List<PackageIdentifier>();
                    //Setear el valor retornado por el Select
                    try
                    {
                        FlyoutGrid.DataSource = _PackageIdentifierBLL.Select(_Finder);
                        FlyoutGrid.DataBind();
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                    }

                }

                #endregion

                #region Desempacar

                // Unpack command: destroys the checked identifiers of one package row's nested
                // grid and refreshes the update panel.
                if (e.CommandName.Equals("UnpackIdentifier"))
                {

                    //Crear la lista de identificadores a desempacar
                    IList<int> _ids = new List<int>();

                    //Tomar el grid de identificadores según el argumento del evento
                    FlyoutGrid = ((GridView)grdChangePackageContent.Rows[Convert.ToInt32(e.CommandArgument)].FindControl("FlyoutGrid"));

                    //Recorrer cada identificador del grid
                    foreach (GridViewRow _GridViewRow in FlyoutGrid.Rows)
                        if ((_GridViewRow.FindControl("ckbUnpack") as CheckBox).Checked)
                            _ids.Add(int.Parse((_GridViewRow.FindControl("lblIdPackageIdentifier") as Label).Text));

                    //Eliminar los identificadores seleccionados
                    try
                    {

                        PackageIdentifierBLL _PackageIdentifierBLL = new PackageIdentifierBLL(_LoginInfo);
                        // Sends only the checked identifiers of the row named by CommandArgument.
                        _PackageIdentifierBLL.DestroyPackages(_ids);

                        // Both grids are reloaded, and the update panel is refreshed so the
                        // partial postback shows the new rows.
                        LoadGridChangeWithoutPackage();
                        LoadGridChangePackage();
                        UdPWMSRelocation.Update();

                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                }

                #endregion

                #region Asignar identificador a ubicación

                // Assign command: each checked identifier becomes its own BLPackage with quantity
                // 1, sent to the location picked in its package row's tree.
                if (e.CommandName.Equals("StorageIdentifier"))
                {

                    bool ok = false;

                    //Crear la lista de paquetes y recepciones


                    IList<ReceptionDetail> receptions = new List<ReceptionDetail>();
                    IList<BLPackage> packages = new List<BLPackage>();

                    //Recorrer cada identificador del grid
                    foreach (GridViewRow Row in grdChangePackageContent.Rows)
                    {
                        // Walks every package row, not just the one in CommandArgument, and looks
                        // at each nested identifier row.
                        foreach (GridViewRow SubRow in ((GridView)Row.FindControl("FlyoutGrid")).Rows)
                        {

                            if (((CheckBox)SubRow.FindControl("cbAsign")).Checked)
                            {

                                //Agregar a la lista

                                BLPackage _BLPackage = new BLPackage();
                                _BLPackage.Quantity = 1;
                                _BLPackage.IdBLPackage = int.Parse((Row.FindControl("lblIdBLPackage") as Label).Text);
                                _BLPackage.IdWMSLocation = int.Parse((Row.FindControl("lblIdWMSLocation") as Label).Text);
                                _BLPackage.IdYMSLocation = int.Parse((Row.FindControl("lblIdYMSLocation") as Label).Text);
                                _BLPackage.InEquipment = bool.Parse((Row.FindControl("lblInEquipment") as Label).Text);
                                _BLPackage.IdStatusWMS = int.Parse((Row.FindControl("lblIdStatusWMS") as Label).Text);
                                _BLPackage.IdReception = int.Parse((Row.FindControl("lblIdReception") as Label).Text);
                                _BLPackage.IdPackageIdentifier = int.Parse((SubRow.FindControl("lblIdPackageIdentifier") as Label).Text);
                                WMSLocation NuevaUbicacion = new WMSLocation();
                                // The destination comes from the package row's hdnWMSLocation, so
                                // all identifiers of one package go to the same place.
                                NuevaUbicacion.IdWMSLocation = int.Parse((Row.FindControl("hdnWMSLocation") as HiddenField).Value);
                                _BLPackage.LstWMSLocation.Add(NuevaUbicacion);
                                packages.Add(_BLPackage);


                                ok = true;

                            }
                        }

                        // After the first package row that had any checked identifier, the loop
                        // stops. Checked identifiers in later package rows are not sent.
                        if (ok)
                        {
                            break;
                        }

                    }

                    //Asignar la ubicación
                    StorageWMSBLL _StorageWMSBLL = new StorageWMSBLL(_LoginInfo);

                    try
                    {

                        // The reception list is always empty here, so only packages are assigned
                        // and any returned request ids are not shown.
                        _StorageWMSBLL.AssignWMSLocation(packages, receptions, _LoginInfo.Culture, _LoginInfo.Login, _LoginInfo.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]);

                        // Only the package grid is reloaded after this command.
                        LoadGridChangePackage();
                        UdPWMSRelocation.Update();

                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                    }



                }

                #endregion
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        //*************************************************************************
        //Evento:
        //grdChangePackageFC_PageIndexChanging
        //
        //Descripcion:
        //evento de grid de cambiar empaques
        //
        //Parámetros
        //        sender: parámetro requerido por la interfaz
        //        e: parámetro requerido por la interfaz
        //Retorno:
        //void
        //
        //***************************************************************************
        protected void grdChangePackageFC_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                GridView grd = (GridView)sender;
                // The companion and content grids are set to the same page so their rows stay
                // paired.
                grd.PageIndex = grdChangePackageContent.PageIndex = e.NewPageIndex;
                LoadGridChangePackage();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        //*************************************************************************
        //Evento:
        //grdChangeWithoutPackageFC_PageIndexChanging
        //
        //Descripcion:
        //evento de grid sin empaques de cambiar empaques
        //
        //Parámetros
        //        sender: parámetro requerido por la interfaz
        //        e: parámetro requerido por la interfaz
        //Retorno:
        //void
        //
        //***************************************************************************
        protected void grdChangeWithoutPackageFC_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                GridView grd = (GridView)sender;
                // Same page sync for the goods grids before reloading them.
                grd.PageIndex = grdChangeWithoutPackageContent.PageIndex = e.NewPageIndex;
                LoadGridChangeWithoutPackage();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        //*************************************************************************
        //Evento:
        //grdChangeWithoutPackageContent_PreRender
        //
        //Descripcion:
        //script para igualar grid sin empaques de cambio y el fantasma
        //
        //Parámetros
        //        sender: parámetro requerido por la interfaz
        //        e: parámetro requerido por la interfaz
        //Retorno:
        //void
        //
        //***************************************************************************
        protected void grdChangeWithoutPackageContent_PreRender(Object sender, EventArgs e)
        {
            try
            {
                // Startup script calling the client function igualarows for each row index of both
                // grids, the header included. For example, 10 content rows give calls for j = 0
                // through 10. It runs only when the companion grid has rows.
                if (grdChangeWithoutPackageFC.Rows.Count > 0)
                    ScriptManager.RegisterStartupScript(UdPWMSRelocation, typeof(Page), "grdChangeWithoutPackageContent", "try{for (var j = 0; j < " + (grdChangeWithoutPackageContent.Rows.Count + 1).ToString() + "; j++) {igualarows(j, '" + grdChangeWithoutPackageFC.ClientID.ToString() + "','" + grdChangeWithoutPackageContent.ClientID.ToString() + "');}}catch(ex){alert(ex.message);}", true);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        //*************************************************************************
        //Evento:
        //grdChangePackageContent_PreRender
        //
        //Descripcion:
        //script para igualar grid con empaques de cambio y el fantasma
        //
        //Parámetros
        //        sender: parámetro requerido por la interfaz
        //        e: parámetro requerido por la interfaz
        //Retorno:
        //void
        //
        //***************************************************************************
        protected void grdChangePackageContent_PreRender(Object sender, EventArgs e)
        {
            try
            {
                // Same script for the package grids, under its own key, so the two registrations
                // do not replace each other.
                if (grdChangePackageFC.Rows.Count > 0)
                    ScriptManager.RegisterStartupScript(UdPWMSRelocation, typeof(Page), "grdChangePackageContent", "try{for (var j = 0; j < " + (grdChangePackageContent.Rows.Count + 1).ToString() + "; j++) {igualarows(j, '" + grdChangePackageFC.ClientID.ToString() + "','" + grdChangePackageContent.ClientID.ToString() + "');}}catch(ex){alert(ex.message);}", true);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Opens the cargo release page when the sender is btnCargoRelease, and the withdrawal page
        /// for any other sender. The current location is passed along when one is set.
        /// Response.Redirect with true ends the response here.
        /// </summary>
        protected void btnCargoRelease_Click(object sender, EventArgs e)
        {
            try
            {
                string RedirectPage = (sender == btnCargoRelease ? "Pag_AddCargoRelease" : "Pag_AddWWithdrawal") + ".aspx";
                // -1 means no location, so the target page is opened without an idLocation
                // parameter.
                if ((int)ViewState["idLocation"] != -1)//Si hay ubicación, enviarla a la pantalla destino
                    RedirectPage += "?idLocation=" + ViewState["idLocation"];

                Response.Redirect(RedirectPage, true);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }

        }

    }
}
