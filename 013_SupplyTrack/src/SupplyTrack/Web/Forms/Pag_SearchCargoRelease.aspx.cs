/*
 * Drives a search page for cargo release records that also runs as a popup, selected by the
 * MasterType query value, from which checked records are sent back to the opening window.
 * Page_Load checks the role, sets the culture from session, builds the LocRM resource manager that
 * every later click and row-bound handler reads, wires the lookup popups and, on first load,
 * localizes labels and grid headers. Lookup buttons turn typed text or a posted id into a hidden
 * id field plus description labels. loadGridcargoRelease turns those ids and the other inputs into
 * a CargoReleaseFinder and binds one result list to two grids shown side by side. The row-bound
 * handlers then condense each row's nested grids into labels, moved links or hover buttons.
 */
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
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using System.Collections.Generic;
using System.Resources;
using System.Reflection;
using SupplyTrack.WEB.Scripts;
using SupplyTrack;

namespace SupplyTrack.WEB.Forms
{

    /// <summary>
    /// Page that permits searching cargo release records
    /// </summary>
    public partial class Pag_SearchCargoRelease : SupplyTrackPage
    {
        /// <summary>
        /// Resource manager for localized strings. It is rebuilt in Page_Load on every request, so
        /// only code that runs after Page_Load can use it. On this page that covers the click
        /// handlers and every RowDataBound handler, since those fire while the grids are bound
        /// inside the handlers.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        /// <summary>
        /// ASP.NET only allows the master page to be switched in PreInit or earlier, so the popup
        /// master has to be chosen here rather than in Page_Load. Any MasterType value that is
        /// present selects it, including an empty one.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            if (Request.QueryString["MasterType"]!=null)
                MasterPageFile = "~/web/masters/pop_MasterDefault.Master";

            base.OnPreInit(e);

        }


        /// <summary>
        /// Method triggered when page is loading
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // This try only catches SupplyTrackValidationException. Other exceptions propagate,
            // such as a FormatException from int.Parse on a session value or a
            // NullReferenceException when a session key is missing.
            try
            {
                //Validate permissions
                SecurityBLL permissions = new SecurityBLL((LoginInfo)this.Session["objLoginInfo"]);
                // Users without the role are redirected. Response.Redirect with only a URL ends
                // the response, so the rest of Page_Load does not run for them.
                if (!permissions.IsInRole("1073")) Response.Redirect("~/formas/noacceso.aspx");

                // CurrentCulture controls how dates and numbers are formatted and parsed. That
                // includes the default end date set below and the DateTime.Parse calls in
                // loadGridcargoRelease. CreateSpecificCulture turns a neutral name such as "es"
                // into a specific culture that can format dates.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                // ResourceManager.GetString picks its satellite resources by CurrentUICulture.
                // This must therefore be set before the first LocRM lookup in this request.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
                // The resource base name is read from the AppStrings application setting, and the
                // resources are looked up in the executing assembly.
                LocRM = new ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                // One Script helper produces the client-side opener text for all six lookup popups
                // registered below.
                Script script = new Script();

                //Add popups calls from txts and buttons controls
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchLocationNumber"))
                {
                    // The location popup receives -1 as the location entity unless the session
                    // type is "A". In that case the session IdEntidad is sent instead.
                    int iIdEntidad = -1;
                    if (Session["Tipo"].ToString() == "A")
                        iIdEntidad = int.Parse(Session["IdEntidad"].ToString());

                    // The extra query parameters SelectType and IdEntidadUbicacion are appended to
                    // the third argument, after the button's client id. The last argument true
                    // makes RegisterClientScriptBlock wrap the text in script tags.
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchLocationNumber", script.OpenPopUpWindow("OpenWindowSearchLocationNumber", "Pop_SearchLocations.aspx", btnLocationNumber.ClientID + "&SelectType=CargoRelease&IdEntidadUbicacion=" + iIdEntidad.ToString(), this.txtLocationNumber.ClientID, 700, 500), true);
                }

                // Each popup script has its own key and is registered only when that key is not
                // yet present. This keeps one copy per key in the rendered page.
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchPart"))
                {
                    // The part, model and carrier popups have the same shape: a function name, a
                    // popup page, the client id of the button that posts back and the textbox it
                    // fills, plus two size numbers.
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchPart", script.OpenPopUpWindow("OpenWindowSearchPart", "Pop_SearchParts.aspx", btnPartNumber.ClientID, this.txtPart.ClientID, 600, 550), true);
                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchModel"))
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchModel", script.OpenPopUpWindow("OpenWindowSearchModel", "Pop_SearchModels.aspx", btnModel.ClientID, txtModel.ClientID, 600, 550), true);
                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCarrier"))
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchCarrier", script.OpenPopUpWindow("OpenWindowSearchCarrier", "Pop_SearchCarriers.aspx", btnCarrier.ClientID, this.txtCarrier.ClientID, 600, 550), true);
                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCustomer"))
                {
                    // The customer and supplier lookups both open Pop_SearchEntity.aspx. They
                    // differ only in the "L" or "P" argument and in the controls they target.
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchCustomer", script.OpenPopUpWindow("OpenWindowSearchCustomer", "Pop_SearchEntity.aspx", btnCustomer.ClientID, this.txtCustomer.ClientID, "L", 700, 500), true);
                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchSupplier"))
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchSupplier", script.OpenPopUpWindow("OpenWindowSearchSupplier", "Pop_SearchEntity.aspx", btnSupplier.ClientID, this.txtSupplier.ClientID, "P", 700, 500), true);
                }

                //Validate for when txt is blank
                this.txtLocationNumber.Attributes.Add("onblur", "removeLocation()");
                // Each onblur call passes the client ids of a textbox, its description label and
                // its hidden id field. These are the same three controls that the matching server
                // lookup handler fills.
                this.txtPart.Attributes.Add("onblur", "CleanValidators(" + this.txtPart.ClientID + ", " + this.lblPartDescription.ClientID + ", " + this.hdnPart.ClientID + ")");
                this.txtModel.Attributes.Add("onblur", "CleanValidators(" + this.txtModel.ClientID + ", " + this.lblModelDescription.ClientID + ", " + this.hdnModel.ClientID + ")");
                this.txtCarrier.Attributes.Add("onblur", "CleanValidators(" + this.txtCarrier.ClientID + ", " + this.lblCarrierDescription.ClientID + ", " + this.hdnCarrier.ClientID + ")");
                this.txtSupplier.Attributes.Add("onblur", "CleanValidators(" + this.txtSupplier.ClientID + ", " + this.lblSupplierDescription.ClientID + ", " + this.hdnSupplier.ClientID + ")");
                this.txtCustomer.Attributes.Add("onblur", "CleanValidators(" + this.txtCustomer.ClientID + ", " + this.lblCustomerDescription.ClientID + ", " + this.hdnCustomer.ClientID + ")");

                // A hidden id of "-1" counts as no selection. Its description label is blanked on
                // every request, postbacks included, so text from an earlier pick does not stay on
                // screen.
                if (this.hdnPart.Value == "-1")
                    this.lblPartDescription.Text = string.Empty;

                if (this.hdnModel.Value == "-1")
                    this.lblModelDescription.Text = string.Empty;

                if (this.hdnCarrier.Value == "-1")
                    this.lblCarrierDescription.Text = string.Empty;

                if (this.hdnSupplier.Value == "-1")
                    this.lblSupplierDescription.Text = string.Empty;

                if (this.hdnCustomer.Value == "-1")
                    this.lblCustomerDescription.Text = string.Empty;

                // The same rule applies to the location: a hidden value of -1 blanks all seven
                // location detail labels in one chained assignment.
                if (this.hdnLocationNumber.Value == "-1")
                {
                    this.lblEntityData.Text = this.lblCompanyNameData.Text = this.lblTypeData.Text = this.lblAdressData.Text = this.lblCityData.Text = this.lblStateData.Text = this.lblCountryData.Text = string.Empty;
                }


                // The message label is cleared early in every request, so only messages from this
                // request's handlers are shown. Handlers that use += append onto this empty text.
                this.lblExceptions.Text = string.Empty;

                //Set titles
                this.Page.Title = LocRM.GetString("ConsultarCargoRelease");

                // Both date calendars are given the session culture name on every request, not
                // only on first load.
                calInitialDate.CultureName = calEndDate.CultureName = Session["culture"].ToString();

                //Initialzize labels
                if (!IsPostBack)
                {
                    // This login info is rebuilt from session values and is used only by the
                    // location lookup below. The settings lookup uses
                    // SupplyTrackPage.getLoginInfo() instead.
                    LoginInfo loginInfo = new LoginInfo();
                    loginInfo.Culture = Session["culture"].ToString();
                    loginInfo.Login = Session["Login"].ToString();
                    loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                    // The default end date is today in the thread culture's short format.
                    // loadGridcargoRelease later parses it back using the same session culture.
                    this.txtEndDate.Text = DateTime.Now.ToShortDateString();

                    //Titles
                    this.lblTitle.InnerHtml = LocRM.GetString("ConsultarCargoRelease_CrossDock");

                    // Most captions get a trailing colon after the localized text. The address
                    // caption and the date range word are left without one.
                    this.lblEntity.Text = LocRM.GetString("Entidad") + ":";
                    this.lblCompanyName.Text = LocRM.GetString("RazonSocial") + ":";
                    this.lblLocationNumber.Text = LocRM.GetString("NumeroUbicacion") + ":";
                    this.lblType.Text = LocRM.GetString("Tipo") + ":";
                    this.lblAdress.Text = LocRM.GetString("Domicilio");
                    this.lblCity.Text = LocRM.GetString("Ciudad") + "/" + LocRM.GetString("CP") + ":";
                    this.lblState.Text = LocRM.GetString("Estado") + ":";
                    this.lblCountry.Text = LocRM.GetString("Pais") + ":";
                    this.lblCargoReleaseNumber.Text = LocRM.GetString("Numero") + ":";
                    this.lblCreatedBy.Text = LocRM.GetString("Elaboro") + ":";
                    this.lblPRONumber.Text = LocRM.GetString("PRONumber") + ":";
                    this.lblTrackingNumber.Text = LocRM.GetString("NoGuia") + ":";
                    this.lblEquipment.Text = LocRM.GetString("Equipo") + ":";
                    this.lblOrder.Text = LocRM.GetString("Orden") + ":";
                    this.lblInvoice.Text = LocRM.GetString("Factura") + ":";
                    this.lblPart.Text = LocRM.GetString("Parte") + ":";
                    this.lblModel.Text = LocRM.GetString("Modelo") + ":";
                    this.lblCarrier.Text = LocRM.GetString("Transportista") + ":";
                    this.lblSupplier.Text = LocRM.GetString("Proveedor") + ":";
                    this.lblCustomer.Text = LocRM.GetString("Cliente") + ":";
                    this.lblDate.Text = LocRM.GetString("Fecha") + ":";
                    this.lblWithOut.Text = LocRM.GetString("ConFaltante") + ":";
                    this.lblWarehouseRelation.Text = LocRM.GetString("PendienteRelAlmacen") + ":";
                    this.lblAl.Text = LocRM.GetString("Al");
                    this.lblDateFormat.Text = LocRM.GetString("FormatoFecha");
                    this.mevInitialDate.ToolTip = LocRM.GetString("InvoiceDateInvalid");
                    this.mevEndDate.ToolTip = LocRM.GetString("InvoiceDateInvalid");
                    this.lblSerieInvoice.Text = LocRM.GetString("SerieInvoice");
                    this.lblInvoiceDateFormat.Text = LocRM.GetString("FormatoFecha");
                    this.btnSearch.Text = LocRM.GetString("Buscar");
                    // The link button's caption comes from the Resources.SupplyTrack class rather
                    // than from LocRM.
                    this.btnLinkCargoRelease.Text = Resources.SupplyTrack.Add;

                    //Header grid
                    this.grdCargoReleaseFC.Columns[0].HeaderText = LocRM.GetString("CargoRelease");
                    // Both FC grid columns get the same heading because only one of them is shown.
                    // The popup check below hides column 0 in popup mode and column 1 otherwise.
                    this.grdCargoReleaseFC.Columns[1].HeaderText = LocRM.GetString("CargoRelease");
                    this.grdCargoRelease.Columns[0].HeaderText = LocRM.GetString("Entidad");
                    this.grdCargoRelease.Columns[1].HeaderText = LocRM.GetString("Ubicacion");
                    this.grdCargoRelease.Columns[2].HeaderText = LocRM.GetString("Fecha");
                    this.grdCargoRelease.Columns[3].HeaderText = LocRM.GetString("Elaboro");
                    // The header of column 4 is a fixed HTML table of nine localized headings.
                    // This matches the nine cells, indexes 0 to 8, that
                    // grdCargoReleaseDetails_OnRowDataBound fills. The widths add up to the table
                    // width: 100+80+100+100+70×5 = 730px. Changing one width therefore means
                    // keeping the total and the nested grid in step.
                    this.grdCargoRelease.Columns[4].HeaderText =
                        "<div>" +
                        "<table width=\"730px\">" +
                        "<tr align=\"center\" style=\"color:#0c1a35;background-image=~/WEB/Resources/GridStyle/header2.gif;font-weight:bold;\">" +
                        "<th scope=\"col\" width=\"100px\">" + LocRM.GetString("Destino") + "</th>" +
                        "<th scope=\"col\" width=\"80px\">" + LocRM.GetString("Equipo") + "</th>" +
                        "<th scope=\"col\" width=\"100px\">" + LocRM.GetString("Proveedor") + "</th>" +
                        "<th scope=\"col\" width=\"100px\">" + LocRM.GetString("Cliente") + "</th>" +
                        "<th scope=\"col\" width=\"70px\">" + LocRM.GetString("OrdenesCompra") + "</th>" +
                        "<th scope=\"col\" width=\"70px\">" + LocRM.GetString("OrdenesVenta") + "</th>" +
                        "<th scope=\"col\" width=\"70px\">" + Resources.SupplyTrack.Release + "</th>" +
                        "<th scope=\"col\" width=\"70px\">" + LocRM.GetString("FacturasCompra") + "</th>" +
                        "<th scope=\"col\" width=\"70px\">" + LocRM.GetString("FacturasVenta") + "</th>" +
                        "</tr>" +
                        "</table></div>";
                    this.grdCargoRelease.Columns[5].HeaderText = Resources.SupplyTrack.StatusShipped;

                    //For popup
                    if (Request.QueryString["MasterType"] != null)
                        grdCargoReleaseFC.Columns[0].Visible = false;
                    else
                        grdCargoReleaseFC.Columns[1].Visible = false;

                    // Validation errors from the settings or default-location calls are caught
                    // just below. They show a message without stopping the rest of first-load
                    // setup.
                    UbicacionBLL locationBLL = new UbicacionBLL(loginInfo);
                    try
                    {
                        // When the RestrictLocationsByUserInCrossDock setting is false, the
                        // default location is preloaded. When it is true, the location is left for
                        // the user to pick through the lookup.
                        SettingsBLL settingBLL = new SettingsBLL(SupplyTrackPage.getLoginInfo());
                        if (!settingBLL.SelectColumnValueFromSettinsByColumnNameBool("RestrictLocationsByUserInCrossDock").BoolResult)
                        {
                            UbicacionFinder locationFinder = new UbicacionFinder();
                            // Only show the data of the default location. 
                            Ubicacion location = locationBLL.SelectLocationDefault();
                            // A null default location leaves the location fields empty and both
                            // lookup buttons visible.
                            if (location != null)
                            {
                                // Both the hidden id and the location textbox must be filled.
                                // loadGridcargoRelease applies the location filter only when both
                                // are non-empty.
                                this.hdnLocationNumber.Value = location.IdUbicacion.ToString();
                                // In this path the entity label shows the location id.
                                // btnLocationNumber_Click puts NumeroEntidad into the same label.
                                this.lblEntityData.Text = location.IdUbicacion.ToString();
                                this.lblCompanyNameData.Text = location.RazonSocial;
                                this.txtLocationNumber.Text = location.NumeroUbicacion;
                                this.lblTypeData.Text = location.TipoUbicacion;
                                this.lblAdressData.Text = location.Domicilio;
                                this.lblCityData.Text = location.Ciudad + "/" + location.CP;
                                this.lblStateData.Text = location.Estado;
                                this.lblCountryData.Text = location.Pais;
                                // Hiding both lookup buttons stops the user from changing the
                                // preloaded default location.
                                btnLocationNumber.Visible = false;
                                btnSearchLocationNumber.Visible = false;
                            }
                        }
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        // A validation error here only shows its message. Execution continues with
                        // the visibility settings below.
                        this.lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
                    }

                    // The results table stays hidden until a search binds the grids.
                    this.tblCargoRelease.Visible = false;

                    // In popup mode the page shows the close and link buttons, hides the new and
                    // new-search buttons, and shows column 6 of the main grid.
                    if (Request.QueryString["MasterType"] != null)
                    {
                        btnClose.Visible = true;
                        btnNew.Visible = false;
                        btnNewSearch.Visible = false;
                        btnLinkCargoRelease.Visible = true;
                        grdCargoRelease.Columns[6].Visible = true;
                    }

                    // A Status query value preselects the status list and locks it. Setting
                    // SelectedValue to a value that matches no list item throws
                    // ArgumentOutOfRangeException.
                    if (Request.QueryString["Status"] != null)
                    {
                        // Because the list is disabled, the user cannot change this status, and
                        // every later search sends this value as DocumentStatus.
                        rblStatus.SelectedValue = Request.QueryString["Status"];
                        rblStatus.Enabled = false;

                    }
                }


                // Params.Get(0) reads the value of the first entry in the combined query string,
                // form, cookie and server-variable collection. When that value names neither the
                // FC grid nor the search button, and the main grid already holds rows, the
                // row-matching script is registered again. On those two paths loadGridcargoRelease
                // rebinds the grids and registers the same "grid" script itself.
                if (!Request.Params.Get(0).Contains("grdCargoReleaseFC") && !Request.Params.Get(0).Contains("btnSearch"))
                {
                    // The loop bound is the row count plus one. With 10 rows, j runs from 0 to 10,
                    // giving eleven igualarows calls with both grids' client ids. Registering
                    // through the update panel makes the script run after partial postbacks as
                    // well.
                    if (grdCargoRelease.Rows.Count > 0)
                        ScriptManager.RegisterStartupScript(this.udpSearchCargoRelease, this.GetType(), "grid", "for (var j = 0; j < " + (grdCargoRelease.Rows.Count + 1).ToString() + "; j++) igualarows(j, " + this.grdCargoReleaseFC.ClientID.ToString() + ", " + this.grdCargoRelease.ClientID.ToString() + ");", true);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // A validation exception anywhere in Page_Load skips the remaining setup and shows
                // its message.
                this.lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Search a specific location in the database
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnLocationNumber_Click(object sender, EventArgs e)
        {
            // Resolves one location, either from a posted id or from the typed location number. It
            // fills the detail labels and the hidden id only when exactly one location matches.
            try
            {
                //User login information
                LoginInfo loginInfo = new LoginInfo();
                // The login info comes from session values. A missing key or a non-numeric
                // IdCompania throws an exception that the validation catch below does not handle.
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());

                //Set parameters to found specific location
                UbicacionFinder locationFinder = new UbicacionFinder();
                UbicacionBLL locationBLL = new UbicacionBLL(loginInfo);

                //Id location gathered from the postback argument
                if (Request.Params[this.postEventArgumentID] != null && Request.Params[this.postEventArgumentID].Trim() != string.Empty)
                {
                    // The value posted under postEventArgumentID may hold several comma-separated
                    // parts. Only the part before the first comma is used, so "15,xyz" resolves to
                    // id 15.
                    String idLocations = Request.Params[this.postEventArgumentID].Trim();

                    if (idLocations.Contains(","))
                        idLocations = idLocations.Split(',')[0];

                    int idLocation;
                    // A non-numeric, zero or negative value leaves IdUbicacion unset. No location
                    // number is set either, so the lookup runs with the finder's other values
                    // only.
                    if (int.TryParse(idLocations, out idLocation) && idLocation > 0)
                        locationFinder.IdUbicacion = idLocation;
                }
                else //Number location gathered from the number textbox
                {
                    // With no posted argument, the lookup uses the typed location number, limited
                    // to the session company.
                    locationFinder.NumeroUbicacion = this.txtLocationNumber.Text.Trim();
                    locationFinder.IdCompany = loginInfo.IdCompany;
                }

                IList<Ubicacion> lstLocations = new List<Ubicacion>();
                // The lookup scope depends on the session Tipo. "A" adds the session entity and
                // calls SelectIdEntidadUbicacion. Other types use the same call only when the
                // restriction setting is on and Tipo is "T" or "2"; in that case no entity id is
                // set on the finder. Every remaining case calls SelectUserLocations.
                if (Session["Tipo"].ToString() == "A")
                {
                    locationFinder.IdEntidadUbicacion = int.Parse(Session["IdEntidad"].ToString());
                    lstLocations = locationBLL.SelectIdEntidadUbicacion(locationFinder);
                }
                else
                {
                    // The settings object uses SupplyTrackPage.getLoginInfo(), not the login info
                    // built above from session values.
                    SettingsBLL setting = new SettingsBLL( SupplyTrackPage.getLoginInfo());
                    if (setting.SelectColumnValueFromSettinsByColumnNameBool("RestrictLocationsByUserInCrossDock").BoolResult && (Session["Tipo"].ToString() == "T" || Session["Tipo"].ToString() == "2"))
                    {
                        lstLocations = locationBLL.SelectIdEntidadUbicacion(locationFinder);
                    }
                    else
                        lstLocations = locationBLL.SelectUserLocations(locationFinder);
                }

                // Only a single match is accepted. Zero or several matches show the 1BLL0020
                // message and leave the labels and the hidden id as they were.
                if (lstLocations.Count == 1)
                {
                    // The entity label gets NumeroEntidad here, whereas the default-location path
                    // in Page_Load puts IdUbicacion into it.
                    this.lblEntityData.Text = lstLocations[0].NumeroEntidad;
                    this.lblCompanyNameData.Text = lstLocations[0].RazonSocial;
                    this.txtLocationNumber.Text = lstLocations[0].NumeroUbicacion;
                    this.lblTypeData.Text = lstLocations[0].TipoUbicacion;
                    this.lblAdressData.Text = lstLocations[0].Domicilio;
                    this.lblCityData.Text = lstLocations[0].Ciudad + "/" + lstLocations[0].CP;
                    this.lblStateData.Text = lstLocations[0].Estado;
                    this.lblCountryData.Text = lstLocations[0].Pais;

                    // This hidden id is the value that loadGridcargoRelease parses into IdLocation
                    // when a search runs.
                    this.hdnLocationNumber.Value = lstLocations[0].IdUbicacion.ToString();
                }
                else
                {
                    this.lblExceptions.Text = this.LocRM.GetString("1BLL0020");
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // Any validation error raised outside the inner calls replaces the message label
                // text instead of appending to it.
                this.lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Consult Part
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnPart_Click(object sender, EventArgs e)
        {
            try
            {
                // Resolves a part into txtPart, hdnPart and its description label, taking the
                // first match. The model, carrier, customer and supplier handlers below follow the
                // same pattern.
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());

                ParteModeloFinder partModelFinder = new ParteModeloFinder();

                // A posted argument, sent when the popup returns a choice, is used as
                // IdParteModelo. Otherwise the typed text is matched against NumeroCompania.
                // int.Parse throws a FormatException on a non-numeric argument, and the validation
                // catch blocks do not handle it.
                if (Request.Params[this.postEventArgumentID] != null && Request.Params[this.postEventArgumentID].Trim() != string.Empty)
                    partModelFinder.IdParteModelo = (int.Parse(Request.Params[this.postEventArgumentID].Trim()));
                else
                    partModelFinder.NumeroCompania = this.txtPart.Text.Trim();

                // Company and culture are set on both paths, so a lookup by id is still limited to
                // the session company.
                partModelFinder.IdCompania = loginInfo.IdCompany;
                partModelFinder.Culture = loginInfo.Culture;

                IList<Parte> lstParts = new List<Parte>();
                // If Select throws a validation error, the message is shown and lstParts stays the
                // empty list. The not-found branch then runs and appends its own text after that
                // message.
                try
                {
                    ParteBLL partBLL = new ParteBLL(loginInfo);
                    lstParts = partBLL.Select(partModelFinder);
                }
                catch (SupplyTrackValidationException ex)
                {
                    this.lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
                }

                // When several parts match, the first one is used.
                if (lstParts != null && lstParts.Count > 0)
                {
                    this.txtPart.Text = lstParts[0].NumeroCompania;
                    // IdCatalog is cast to int before it is stored. loadGridcargoRelease reads
                    // this hidden value as the IdPart filter.
                    this.hdnPart.Value = ((int)lstParts[0].IdCatalog).ToString();
                    this.lblPartDescription.Text = lstParts[0].Description;
                }
                else
                {
                    // Clearing the textbox drops the part filter on the next search, because
                    // loadGridcargoRelease needs both text and hidden id. This holds even if
                    // hdnPart still has an earlier id.
                    this.txtPart.Text = string.Empty;
                    // The += appends onto whatever message this request has already produced.
                    this.lblExceptions.Text += LocRM.GetString("ParteNFound");
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Consult Model
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnModel_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());

                ParteModeloFinder partModelFinder = new ParteModeloFinder();

                // Same id-or-text rule as the part lookup, but the model lookup goes through
                // ModeloBLL.
                if (Request.Params[this.postEventArgumentID] != null && Request.Params[this.postEventArgumentID].Trim() != string.Empty)
                    partModelFinder.IdParteModelo = (int.Parse(Request.Params[this.postEventArgumentID].Trim()));
                else
                    partModelFinder.NumeroCompania = this.txtModel.Text.Trim();

                partModelFinder.IdCompania = loginInfo.IdCompany;
                partModelFinder.Culture = loginInfo.Culture;

                IList<Modelo> lstModels = new List<Modelo>();
                try
                {
                    ModeloBLL modelBLL = new ModeloBLL(loginInfo);
                    // A validation error leaves lstModels empty, so the not-found text below is
                    // appended after the error message.
                    lstModels = modelBLL.Select(partModelFinder);
                }
                catch (SupplyTrackValidationException ex)
                {
                    this.lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
                }

                // The first of several matching models is used; its IdCatalog becomes the IdModel
                // filter for searches.
                if (lstModels != null && lstModels.Count > 0)
                {
                    this.txtModel.Text = lstModels[0].NumeroCompania;
                    this.hdnModel.Value = lstModels[0].IdCatalog.ToString();
                    this.lblModelDescription.Text = lstModels[0].Description;
                }
                else
                {
                    // The not-found case for models uses the same ParteNFound resource key as for
                    // parts.
                    this.txtModel.Text = string.Empty;
                    this.lblExceptions.Text += LocRM.GetString("ParteNFound");
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Consult Carrier
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnValidateCarrier_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());

                // Carrier lookup: a posted id selects one carrier directly, and typed text
                // searches by entity number within the company.
                TransportistaBLL carrierBLL = new TransportistaBLL(loginInfo);

                // Convert.ToInt32 throws a FormatException on non-numeric text, and the validation
                // catch blocks do not handle it.
                if (Request.Params[this.postEventArgumentID] != null && Request.Params[this.postEventArgumentID].Trim() != string.Empty)
                {
                    Transportista carrier = new Transportista();
                    try
                    {
                        // carrier starts as a new Transportista. After a caught validation error
                        // it is still not null, so the fields below are filled from that empty
                        // object.
                        carrier = carrierBLL.Select(Convert.ToInt32(Request.Params[this.postEventArgumentID].Trim()));
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        this.lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
                    }

                    // The hidden field stores the carrier's IdEntidad, which loadGridcargoRelease
                    // sends as IdTransportSupplier.
                    if (carrier != null)
                    {
                        this.txtCarrier.Text = carrier.NumeroEntidad;
                        this.hdnCarrier.Value = carrier.IdEntidad.ToString();
                        this.lblCarrierDescription.Text = carrier.RazonSocial;
                    }
                    else
                    {
                        // The not-found message ends with the current textbox text. The early
                        // return ends the handler without changing the carrier fields.
                        this.lblExceptions.Text = LocRM.GetString("TransportistaNoEncontrado") + " " + this.txtCarrier.Text;
                        return;
                    }
                }
                else
                {
                    // A text search uses NumeroEntidad plus the session company, and the first
                    // match wins.
                    EntidadFinder entidadfinder = new EntidadFinder();
                    entidadfinder.NumeroEntidad = this.txtCarrier.Text.Trim();
                    entidadfinder.IdCompania = loginInfo.IdCompany;

                    IList<Transportista> lstCarriers = new List<Transportista>();
                    try
                    {
                        lstCarriers = carrierBLL.Select(entidadfinder);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        this.lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
                    }

                    // When several carriers share the typed number, the first one in the returned
                    // list fills the textbox, hidden id and description.
                    if (lstCarriers != null && lstCarriers.Count > 0)
                    {
                        this.txtCarrier.Text = lstCarriers[0].NumeroEntidad;
                        this.hdnCarrier.Value = lstCarriers[0].IdEntidad.ToString();
                        this.lblCarrierDescription.Text = lstCarriers[0].RazonSocial;
                    }
                    else
                    {
                        this.lblExceptions.Text = LocRM.GetString("TransportistaNoEncontrado") + " " + this.txtCarrier.Text;
                        return;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Consult Customer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnCustomer_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());

                // Customer lookup follows the same id-or-text split as the carrier lookup, with
                // 1BLL0013 as the not-found message.
                ClienteBLL customerBLL = new ClienteBLL(loginInfo);

                if (Request.Params[this.postEventArgumentID] != null && Request.Params[this.postEventArgumentID].Trim() != string.Empty)
                {
                    Cliente customer = new Cliente();
                    try
                    {
                        // int.Parse throws a FormatException on a non-numeric posted argument.
                        customer = customerBLL.Select(int.Parse(Request.Params[this.postEventArgumentID].Trim()));
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        this.lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
                    }

                    // The textbox, description and hidden IdEntidad are filled together, so a
                    // later search sends this id as IdCustomer.
                    if (customer != null)
                    {
                        this.txtCustomer.Text = customer.NumeroEntidad;
                        this.lblCustomerDescription.Text = customer.RazonSocial;
                        this.hdnCustomer.Value = customer.IdEntidad.ToString();
                    }
                    else
                    {
                        this.lblExceptions.Text = LocRM.GetString("1BLL0013");
                    }
                }
                else
                {
                    // The text path searches by entity number inside the session company.
                    EntidadFinder entidadfinder = new EntidadFinder();
                    entidadfinder.IdCompania = loginInfo.IdCompany;
                    entidadfinder.NumeroEntidad = this.txtCustomer.Text.Trim();
                    IList<Cliente> lstCustomers = new List<Cliente>();
                    try
                    {
                        lstCustomers = customerBLL.Select(entidadfinder);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        this.lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
                    }

                    // This uses the list returned by Select, or the empty list kept when Select
                    // threw a validation error.
                    if (lstCustomers.Count > 0)
                    {
                        this.txtCustomer.Text = lstCustomers[0].NumeroEntidad;
                        this.lblCustomerDescription.Text = lstCustomers[0].RazonSocial;
                        this.hdnCustomer.Value = lstCustomers[0].IdEntidad.ToString();
                    }
                    else
                    {
                        this.lblExceptions.Text = LocRM.GetString("1BLL0013");
                    } 
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Consult Supplier
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSupplier_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());

                // Supplier lookup uses the same id-or-text split. Its text path reports 1BLL0012
                // when nothing matches.
                ProveedorBLL supplierBLL = new ProveedorBLL(loginInfo);

                if (Request.Params[this.postEventArgumentID] != null && Request.Params[this.postEventArgumentID].Trim() != string.Empty)
                {
                    Proveedor supplier = new Proveedor();
                    try
                    {
                        // int.Parse throws a FormatException on a non-numeric posted argument.
                        supplier = supplierBLL.Select(int.Parse(Request.Params[this.postEventArgumentID].Trim()));
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        this.lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
                    }

                    // A null result by id leaves the supplier fields untouched and adds no
                    // message.
                    if (supplier != null)
                    {
                        this.txtSupplier.Text = supplier.NumeroEntidad;
                        this.hdnSupplier.Value = supplier.IdEntidad.ToString();
                        this.lblSupplierDescription.Text = supplier.RazonSocial;

                    }
                }
                else
                {
                    // The text path searches by entity number within the session company.
                    EntidadFinder entidadfinder = new EntidadFinder();
                    entidadfinder.IdCompania = loginInfo.IdCompany;
                    entidadfinder.NumeroEntidad = this.txtSupplier.Text.Trim();
                    IList<Proveedor> lstSuppliers = new List<Proveedor>();
                    try
                    {
                        lstSuppliers = supplierBLL.Select(entidadfinder);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        this.lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
                    }

                    // When there are matches, the first supplier fills the textbox, description
                    // and hidden IdEntidad used as IdSupplier.
                    if (lstSuppliers.Count > 0)
                    {
                        this.txtSupplier.Text = lstSuppliers[0].NumeroEntidad;
                        this.lblSupplierDescription.Text = lstSuppliers[0].RazonSocial;
                        this.hdnSupplier.Value = lstSuppliers[0].IdEntidad.ToString();
                    }
                    else
                    {
                        // When nothing matches, the textbox keeps the typed text and only the
                        // message is shown.
                        this.lblExceptions.Text = LocRM.GetString("1BLL0012");
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Event that call load grid Method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs the whole search and bind. Paging reaches the same method through
                // grdCargoReleaseFC_PageIndexChanging.
                loadGridcargoRelease();
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Fill grid with all cargoReleases record that match with restrictions
        /// </summary>
        private void loadGridcargoRelease()
        {
            try
            {
                // Builds a CargoReleaseFinder from every input on the page, runs the search and
                // binds the result to both grids. It then registers the row-matching script when
                // there are results.
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());

                CargoReleaseBLL cargoReleaseBLL = new CargoReleaseBLL(loginInfo);
                CargoReleaseFinder cargoreleaseFinder = new CargoReleaseFinder();

                // In popup mode the search asks only for records with ReShipped false.
                if (Request.QueryString["MasterType"] != null)
                    cargoreleaseFinder.ReShipped = false;

                // Each lookup filter is applied only when both its hidden id and its visible text
                // are non-empty. Clearing a textbox is therefore enough to drop that filter. The
                // hidden value goes through int.Parse, so -1 passes through as -1.
                if (!this.hdnLocationNumber.Value.Equals(string.Empty) && !this.txtLocationNumber.Text.Trim().Equals(string.Empty))
                    cargoreleaseFinder.IdLocation = int.Parse(this.hdnLocationNumber.Value);

                // The free-text filters are passed trimmed, empty strings included.
                cargoreleaseFinder.Number = this.txtCargoReleaseNumber.Text.Trim();
                // Login holds the current user. LoginCargoRelease holds the typed "created by"
                // value.
                cargoreleaseFinder.Login = loginInfo.Login;
                cargoreleaseFinder.LoginCargoRelease = this.txtCreatedBy.Text.Trim();
                cargoreleaseFinder.PRONumber = this.txtPRONumber.Text.Trim();
                cargoreleaseFinder.EquipmentNumber = this.txtEquipment.Text.Trim();
                cargoreleaseFinder.TrackingNumber = txtTrackingNumber.Text.Trim();
                cargoreleaseFinder.OrderNumber = this.txtOrder.Text.Trim();
                cargoreleaseFinder.InvoiceNumber = this.txtInvoice.Text.Trim();

                if (!this.hdnPart.Value.Equals(string.Empty) && !this.txtPart.Text.Trim().Equals(string.Empty))
                    cargoreleaseFinder.IdPart = int.Parse(this.hdnPart.Value);

                if (!this.hdnModel.Value.Equals(string.Empty) && !this.txtModel.Text.Trim().Equals(string.Empty))
                    cargoreleaseFinder.IdModel = int.Parse(this.hdnModel.Value);

                if (!this.hdnCarrier.Value.Equals(string.Empty) && !this.txtCarrier.Text.Trim().Equals(string.Empty))
                    cargoreleaseFinder.IdTransportSupplier = int.Parse(this.hdnCarrier.Value);

                if (!this.hdnSupplier.Value.Equals(string.Empty) && !this.txtSupplier.Text.Trim().Equals(string.Empty))
                    cargoreleaseFinder.IdSupplier = int.Parse(this.hdnSupplier.Value);

                if (!this.hdnCustomer.Value.Equals(string.Empty) && !this.txtCustomer.Text.Trim().Equals(string.Empty))
                    cargoreleaseFinder.IdCustomer = int.Parse(this.hdnCustomer.Value);

                // The initial date is parsed with the session culture's date format. Text that
                // does not parse throws a FormatException, which the validation catch does not
                // handle.
                if (!this.txtInitialDate.Text.Trim().Equals(string.Empty))
                    cargoreleaseFinder.InitialDate = DateTime.Parse(this.txtInitialDate.Text.Trim() ,System.Globalization.CultureInfo.CreateSpecificCulture(Session["culture"].ToString()).DateTimeFormat);

                // The end date has the long time of DateTime.MaxValue appended, which is 23:59:59
                // in the thread culture (for example "11:59:59 PM" under en-US). Releases from any
                // time on the end day then fall inside the range. The parse uses the session
                // culture, the same one Page_Load set on the thread.
                if (!this.txtEndDate.Text.Trim().Equals(string.Empty))
                    cargoreleaseFinder.EndDate = DateTime.Parse(this.txtEndDate.Text.Trim() + " " + DateTime.MaxValue.ToLongTimeString(), System.Globalization.CultureInfo.CreateSpecificCulture(Session["culture"].ToString()).DateTimeFormat);

                // The two checkboxes map directly to the missing-quantity and pending-quantity
                // flags.
                cargoreleaseFinder.WithMissingQuantity = this.chkWithOut.Checked;
                cargoreleaseFinder.WithPendingQuantity = this.chkWarehouseRelation.Checked;
                cargoreleaseFinder.ReleaseNumber = this.txtRelease.Text.Trim();
                // The status list value is sent as is. When the Status query value locked the
                // list, that value is used here.
                cargoreleaseFinder.DocumentStatus = this.rblStatus.SelectedValue;
                // The Pedimento text is the only text filter passed without trimming.
                cargoreleaseFinder.Pedimento = this.txtPedimento.Text;

                //Entry number
                if (!this.txtEntryNumber.Text.Trim().Equals(string.Empty))
                    cargoreleaseFinder.EntryNumber = this.txtEntryNumber.Text.Trim();

                Ubicacion locationtemp = new Ubicacion();
                UbicacionBLL locationtempBLL = new UbicacionBLL(SupplyTrackPage.getLoginInfo());

                // The location is loaded only for a positive location id.
                if (cargoreleaseFinder.IdLocation > 0)
                    locationtemp = locationtempBLL.Select(cargoreleaseFinder.IdLocation);

                // The session Tipo decides how results are scoped. "A", "L" and "M" set
                // LocationEntity to the session entity. "T" and "2" set IdLinkByCarrier to it and
                // clear IdentifyLocationManager. Any other type adds neither.
                if (Session["Tipo"].ToString() == "A" || Session["Tipo"].ToString() == "L" || Session["Tipo"].ToString() == "M")
                    cargoreleaseFinder.LocationEntity = int.Parse(Session["IdEntidad"].ToString());
                else if (Session["Tipo"].ToString() == "T" || Session["Tipo"].ToString() == "2")
                {
                    cargoreleaseFinder.IdLinkByCarrier = int.Parse(Session["IdEntidad"].ToString());
                    cargoreleaseFinder.IdentifyLocationManager = false;
                }

                cargoreleaseFinder.SerieInvoice = this.txtSerieInvoice.Text.Trim();

                // DateTime.Parse without a provider uses the thread culture, which Page_Load set
                // from the session culture.
                if (txtInvoiceDate.Text != string.Empty)
                    cargoreleaseFinder.InvoiceDate = DateTime.Parse(txtInvoiceDate.Text);

                cargoreleaseFinder.ITN = txtITN.Text;

                IList<CargoRelease> lstCargoReleases = new List<CargoRelease>();

                // A validation error from Select shows its message and leaves the empty list, so
                // both grids bind to zero rows.
                try
                {

                    lstCargoReleases = cargoReleaseBLL.Select(cargoreleaseFinder);
                }
                catch (SupplyTrackValidationException ex)
                {
                    this.lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
                }

                // The results table is shown after every search, even when the list is empty.
                this.tblCargoRelease.Visible = true;
                // The chained assignment gives both grids the same list, so their rows line up
                // index for index. That alignment is what the row-matching script and the
                // selection handling depend on.
                grdCargoRelease.DataSource = grdCargoReleaseFC.DataSource = lstCargoReleases;
                grdCargoReleaseFC.DataBind();
                grdCargoRelease.DataBind();

                // PageCount is known only after binding. The footer is therefore decided after the
                // first bind and the grid is bound again. A single page hides the footer.
                grdCargoRelease.ShowFooter = grdCargoRelease.PageCount == 1 ? false : true;
                grdCargoRelease.DataBind();

                // The script is registered only when there are results. It uses the same "grid"
                // key as the one registered in Page_Load.
                if (lstCargoReleases.Count > 0)
                    ScriptManager.RegisterStartupScript(this.udpSearchCargoRelease, this.GetType(), "grid", "for (var j = 0; j < " + (grdCargoRelease.Rows.Count + 1).ToString() + "; j++) igualarows(j, " + this.grdCargoReleaseFC.ClientID.ToString() + ", " + this.grdCargoRelease.ClientID.ToString() + ");", true);
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Clean the screen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnNewSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // One chained assignment blanks the location labels, the hidden ids and the search
                // textboxes.
                this.lblEntityData.Text = this.lblCompanyNameData.Text = this.lblAdressData.Text = this.lblCityData.Text = this.lblStateData.Text = this.lblCountryData.Text = this.lblTypeData.Text
                        = this.hdnLocationNumber.Value = this.txtLocationNumber.Text =
                        this.txtCargoReleaseNumber.Text =
                        this.txtCreatedBy.Text =
                        this.txtPRONumber.Text =
                        this.txtTrackingNumber.Text =
                        this.txtEquipment.Text =
                        this.txtOrder.Text =
                        this.txtInvoice.Text =
                        this.txtPart.Text =
                        this.hdnPart.Value =
                        this.txtModel.Text =
                        this.hdnModel.Value =
                        this.txtCarrier.Text =
                        this.hdnCarrier.Value =
                        this.txtCustomer.Text =
                        this.hdnCustomer.Value =
                        this.txtEndDate.Text =
                        txtInitialDate.Text =
                        txtEntryNumber.Text =
                        string.Empty;

                // Binding a null data source empties both grids' rows before the results table is
                // hidden.
                grdCargoRelease.DataSource = null;
                grdCargoRelease.DataBind();
                grdCargoReleaseFC.DataSource = null;
                grdCargoReleaseFC.DataBind();
                this.tblCargoRelease.Visible = false;

                // Each date text is cleared, and its calendar's SelectedDate is reset to
                // DateTime.MinValue so that no date stays highlighted.
                txtRelease.Text = string.Empty;
                txtSerieInvoice.Text = string.Empty;
                txtInvoiceDate.Text = string.Empty;
                calInvoiceDate.SelectedDate = DateTime.MinValue;
                txtPedimento.Text = string.Empty;
                txtSupplier.Text = string.Empty;
                txtInitialDate.Text = string.Empty;
                calInitialDate.SelectedDate = DateTime.MinValue;
                txtEndDate.Text = string.Empty;
                calEndDate.SelectedDate = DateTime.MinValue;

                // Both quantity checkboxes are unchecked, so the next search sends false for both
                // flags.
                this.chkWithOut.Checked = false;
                this.chkWarehouseRelation.Checked = false;

                lblTypeData.Text = string.Empty;
                lblPartDescription.Text = string.Empty;
                lblModelDescription.Text = string.Empty;
                lblSupplierDescription.Text = string.Empty;
                lblCustomerDescription.Text = string.Empty;

                // The status list goes back to its first item. When a Status query value disabled
                // the list, it stays disabled.
                rblStatus.SelectedIndex = 0;

                // Update refreshes the update panel's content when the reset runs in an
                // asynchronous postback.
                this.udpSearchCargoRelease.Update();
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Call add a new CargoRelease screen (Pag_AddCargoRelease). Call is in add mode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            // Passing true ends the current request straight after the redirect. TipoOperacion=1
            // is sent to the add page.
            Response.Redirect("Pag_AddCargoRelease.aspx?TipoOperacion=1", true);
        }

        /// <summary>
        /// Adding link to user 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdCargoReleaseDetails_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                // Only data rows are reshaped; header and footer rows keep their content. Each
                // row's nested grids are bound before RowDataBound fires, so their row counts are
                // already known here.
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    // Text in cell 0 longer than 17 characters is passed to WordWrap with a width
                    // of 17.
                    if (e.Row.Cells[0].Text.Length > 17)
                        e.Row.Cells[0].Text = WordWrap(e.Row.Cells[0].Text, 17);

                    // GridView renders an empty bound value as "&nbsp;", so both forms count as
                    // empty. A label with the MerchandiseWarehouse text is added in that case.
                    if (e.Row.Cells[1].Text == string.Empty || e.Row.Cells[1].Text == "&nbsp;")
                    {
                        var label = new Label();
                        label.Text = LocRM.GetString("MerchandiseWarehouse");
                        e.Row.Cells[1].Controls.Add(label);
                    }

                    // Supplier case. The label starts visible and the button hidden. Zero nested
                    // rows give "--". One row puts that row's first cell text into the label. More
                    // rows swap in the hover button.
                    Label lblSupplier = e.Row.FindControl("lblSupplier") as Label;
                    lblSupplier.Visible = true;
                    Button btnSupplier = e.Row.FindControl("btnSupplier") as Button;
                    btnSupplier.Visible = false;

                    //Especial Cases
                    //Supplier
                    if ((e.Row.FindControl("grdSupplier") as GridView).Rows.Count == 0)
                        lblSupplier.Text = "--";
                    else if ((e.Row.FindControl("grdSupplier") as GridView).Rows.Count > 1)
                    {
                        //Click Event
                        btnSupplier.Attributes.Add("onmouseover", "cambia_hover(" + btnSupplier.ClientID + "," + (e.Row.FindControl("pnlSupplier") as Panel).ClientID + ")");
                        // With several suppliers, the button's onmouseover passes the button and
                        // its panel client ids to cambia_hover, and the button replaces the label.
                        btnSupplier.Visible = true;
                        lblSupplier.Visible = false;
                    }
                    else
                        lblSupplier.Text = (e.Row.FindControl("grdSupplier") as GridView).Rows[0].Cells[0].Text;

                    // Customer case, with the same zero, one or many rule as for suppliers.
                    Label lblCustomer = e.Row.FindControl("lblCustomer") as Label;
                    lblCustomer.Visible = true;
                    Button btnCustomer = e.Row.FindControl("btnCustomer") as Button;
                    btnCustomer.Visible = false;

                    //Customer
                    if ((e.Row.FindControl("grdCustomer") as GridView).Rows.Count == 0)
                        lblCustomer.Text = "--";
                    else if ((e.Row.FindControl("grdCustomer") as GridView).Rows.Count > 1)
                    {
                        //Click Event
                        btnCustomer.Attributes.Add("onmouseover", "cambia_hover(" + btnCustomer.ClientID + "," + (e.Row.FindControl("pnlCustomer") as Panel).ClientID + ")");
                        // Several customers switch the display to the hover button tied to
                        // pnlCustomer.
                        btnCustomer.Visible = true;
                        lblCustomer.Visible = false;
                    }
                    else
                        lblCustomer.Text = (e.Row.FindControl("grdCustomer") as GridView).Rows[0].Cells[0].Text;

                    // Purchase orders follow the same three cases. For a single row, the nested
                    // row's first control is moved into outer cell 4.
                    Label lblPurchaseOrders = e.Row.FindControl("lblPurchaseOrders") as Label;
                    lblPurchaseOrders.Visible = true;
                    Button btnPurchaseOrders = e.Row.FindControl("btnPurchaseOrders") as Button;
                    btnPurchaseOrders.Visible = false;

                    //PurchaseOrders
                    if ((e.Row.FindControl("grdPurchaseOrders") as GridView).Rows.Count == 0)
                        lblPurchaseOrders.Text = "--";
                    else if ((e.Row.FindControl("grdPurchaseOrders") as GridView).Rows.Count > 1)
                    {
                        //Click Event
                        btnPurchaseOrders.Attributes.Add("onmouseover", "cambia_hover(" + btnPurchaseOrders.ClientID + "," + (e.Row.FindControl("pnlPurchaseOrders") as Panel).ClientID + ")");
                        // Several purchase orders hide the label and show the hover button tied to
                        // pnlPurchaseOrders.
                        lblPurchaseOrders.Visible = false;
                        btnPurchaseOrders.Visible = true;
                    }
                    else
                    {
                        // Adding a control to another Controls collection removes it from its old
                        // parent, so the control leaves the nested grid. AddAt(0) places it before
                        // the label, which then reads " / " plus the date cell, giving "control /
                        // date".
                        e.Row.Cells[4].Controls.AddAt(0, (e.Row.FindControl("grdPurchaseOrders") as GridView).Rows[0].Cells[0].Controls[0]);
                        lblPurchaseOrders.Text = " / " + (e.Row.FindControl("grdPurchaseOrders") as GridView).Rows[0].Cells[1].Text;
                    }

                    // Sale orders use the same pattern, with a single row moved into cell 5.
                    Label lblSaleOrders = e.Row.FindControl("lblSaleOrders") as Label;
                    lblSaleOrders.Visible = true;
                    Button btnSaleOrders = e.Row.FindControl("btnSaleOrders") as Button;
                    btnSaleOrders.Visible = false;

                    //SaleOrders
                    if ((e.Row.FindControl("grdSaleOrders") as GridView).Rows.Count == 0)
                        lblSaleOrders.Text = "--";
                    else if ((e.Row.FindControl("grdSaleOrders") as GridView).Rows.Count > 1)
                    {
                        //Click Event
                        btnSaleOrders.Attributes.Add("onmouseover", "cambia_hover(" + btnSaleOrders.ClientID + "," + (e.Row.FindControl("pnlSaleOrders") as Panel).ClientID + ")");

                        // Several sale orders hide the label and show the hover button tied to
                        // pnlSaleOrders.
                        lblSaleOrders.Visible = false;
                        btnSaleOrders.Visible = true;
                    }
                    else
                    {
                        // One sale order: its first control moves to the front of cell 5, and the
                        // label adds " / " and the order date.
                        e.Row.Cells[5].Controls.AddAt(0, (e.Row.FindControl("grdSaleOrders") as GridView).Rows[0].Cells[0].Controls[0]);
                        lblSaleOrders.Text = " / " + (e.Row.FindControl("grdSaleOrders") as GridView).Rows[0].Cells[1].Text;
                    }

                    //Release
                    GridView grdRelease = (e.Row.FindControl("grdRelease") as GridView);
                    // Release has no label. Zero rows write "--" into cell 6, one row moves its
                    // control into cell 6, and more rows show btnRelease with the hover script.
                    switch (grdRelease.Rows.Count)
                    {
                        case 0:
                            e.Row.Cells[6].Text = "--";                           
                            break;
                        case 1:
                            e.Row.Cells[6].Controls.AddAt(0, grdRelease.Rows[0].Cells[0].Controls[0]);
                            break;
                        default:
                            //Click Event
                            var btnRelease = (e.Row.FindControl("btnRelease") as Button);
                            btnRelease.Attributes.Add("onmouseover", "cambia_hover(" + btnRelease.ClientID + "," + (e.Row.FindControl("pnlRelease") as Panel).ClientID + ")");
                            btnRelease.Visible = true;
                            break;
                    }

                    // Purchase invoices use the same pattern, with a single row moved into cell 7.
                    Label lblPurchaseInvoices = e.Row.FindControl("lblPurchaseInvoices") as Label;
                    lblPurchaseInvoices.Visible = true;
                    Button btnPurchaseInvoices = e.Row.FindControl("btnPurchaseInvoices") as Button;
                    btnPurchaseInvoices.Visible = false;

                    //PurchaseInvoices
                    if ((e.Row.FindControl("grdPurchaseInvoices") as GridView).Rows.Count == 0)
                        lblPurchaseInvoices.Text = "--";
                    else if ((e.Row.FindControl("grdPurchaseInvoices") as GridView).Rows.Count > 1)
                    {
                        //Click Event
                        btnPurchaseInvoices.Attributes.Add("onmouseover", "cambia_hover(" + btnPurchaseInvoices.ClientID + "," + (e.Row.FindControl("pnlPurchaseInvoices") as Panel).ClientID + ")");

                        // Several purchase invoices hide the label and show the hover button tied
                        // to pnlPurchaseInvoices.
                        lblPurchaseInvoices.Visible = false;
                        btnPurchaseInvoices.Visible = true;
                    }
                    else
                    {
                        // One purchase invoice: its first control goes to the front of cell 7, and
                        // the label adds " / " and the invoice date.
                        e.Row.Cells[7].Controls.AddAt(0, (e.Row.FindControl("grdPurchaseInvoices") as GridView).Rows[0].Cells[0].Controls[0]);
                        lblPurchaseInvoices.Text = " / " + (e.Row.FindControl("grdPurchaseInvoices") as GridView).Rows[0].Cells[1].Text;
                    }

                    // Sale invoices use the same pattern, with a single row moved into cell 8, the
                    // last of the nine header columns.
                    Label lblSaleInvoices = e.Row.FindControl("lblSaleInvoices") as Label;
                    lblSaleInvoices.Visible = true;
                    Button btnSaleInvoices = e.Row.FindControl("btnSaleInvoices") as Button;
                    btnSaleInvoices.Visible = false;

                    //SaleInvoices
                    if ((e.Row.FindControl("grdSaleInvoices") as GridView).Rows.Count == 0)
                        lblSaleInvoices.Text = "--";
                    else if ((e.Row.FindControl("grdSaleInvoices") as GridView).Rows.Count > 1)
                    {
                        //Click Event
                        btnSaleInvoices.Attributes.Add("onmouseover", "cambia_hover(" + btnSaleInvoices.ClientID + "," + (e.Row.FindControl("pnlSaleInvoices") as Panel).ClientID + ")");

                        // Several sale invoices hide the label and show the hover button tied to
                        // pnlSaleInvoices.
                        lblSaleInvoices.Visible = false;
                        btnSaleInvoices.Visible = true;
                    }
                    else
                    {
                        // One sale invoice: its first control goes to the front of cell 8, and the
                        // label adds " / " and the invoice date.
                        e.Row.Cells[8].Controls.AddAt(0, (e.Row.FindControl("grdSaleInvoices") as GridView).Rows[0].Cells[0].Controls[0]);
                        lblSaleInvoices.Text = " / " + (e.Row.FindControl("grdSaleInvoices") as GridView).Rows[0].Cells[1].Text;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Put a local text in the header of the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdSupplier_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                // Only the header row is changed. This handler runs while the nested supplier grid
                // binds inside an outer row, which is after Page_Load has created LocRM.
                if (e.Row.RowType == DataControlRowType.Header)
                    e.Row.Cells[0].Text = LocRM.GetString("Proveedor");
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Put a local text in the header of the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdCustomer_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                // This sets the header of the nested customer grid. Its one row or several rows
                // are later read by the details handler.
                if (e.Row.RowType == DataControlRowType.Header)
                    e.Row.Cells[0].Text = LocRM.GetString("Cliente");
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }
        
        /// <summary>
        /// Put a local text in the header of the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdPurchaseOrders_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                // The nested purchase order grid has two headings. Cell 1, the order date, is the
                // text the details handler puts after " / ".
                if (e.Row.RowType == DataControlRowType.Header)
                {
                    e.Row.Cells[0].Text = LocRM.GetString("NoOrdenCompra");
                    e.Row.Cells[1].Text = LocRM.GetString("FechaOrden");
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Put a local text in the header of the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdSaleOrders_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                // The nested sale order grid has headings for the number and the order date,
                // matching the two cells the details handler reads.
                if (e.Row.RowType == DataControlRowType.Header)
                {
                    e.Row.Cells[0].Text = LocRM.GetString("NoOrdenVenta");
                    e.Row.Cells[1].Text = LocRM.GetString("FechaOrden");
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Put a local text in the header of the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdPurchaseInvoices_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                // The nested purchase invoice grid has headings for the number and the invoice
                // date, matching the two cells the details handler reads.
                if (e.Row.RowType == DataControlRowType.Header)
                {
                    e.Row.Cells[0].Text = LocRM.GetString("FacturasCompra");
                    e.Row.Cells[1].Text = LocRM.GetString("FechaFactura");
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Put a local text in the header of the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdSaleInvoices_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                // The nested sale invoice grid has headings for the number and the invoice date,
                // matching the two cells the details handler reads.
                if (e.Row.RowType == DataControlRowType.Header)
                {
                    e.Row.Cells[0].Text = LocRM.GetString("FacturasVenta");
                    e.Row.Cells[1].Text = LocRM.GetString("FechaFactura");
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Put a local text for the Status column
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdCargoRelease_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                // For each data row, the status code is replaced by its localized text, and the
                // nested details grid is given the outer row's height.
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    // The codes T, F, P and FP are mapped to the Terminado, ConFaltante, Pendiente
                    // and ConFlantantePendiente strings. Any other value is left as it came from
                    // the data.
                    switch (((Label)e.Row.FindControl("lblStatus")).Text)
                    {
                        case "T":
                            ((Label)e.Row.FindControl("lblStatus")).Text = LocRM.GetString("Terminado");
                            break;
                        case "F":
                            ((Label)e.Row.FindControl("lblStatus")).Text = LocRM.GetString("ConFaltante");
                            break;
                        case "P":
                            ((Label)e.Row.FindControl("lblStatus")).Text = LocRM.GetString("Pendiente");
                            break;
                        case "FP":
                            ((Label)e.Row.FindControl("lblStatus")).Text = LocRM.GetString("ConFlantantePendiente");
                            break;
                    }

                    (e.Row.FindControl("grdCargoReleaseDetails") as GridView).Height = e.Row.Height;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// This method triggers when paging
        /// Re-Create grdCargoreleaseFC > adjusted to grdCargoRelease
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdCargoReleaseFC_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                // The new page index is set on both grids, so the two grids shown side by side
                // stay on the same page. The reload then runs the search again and rebinds both.
                GridView grdCargoreleaseFC = (GridView)sender;
                grdCargoRelease.PageIndex = grdCargoreleaseFC.PageIndex = e.NewPageIndex;
                this.loadGridcargoRelease();
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// The row-bound handler for the FC grid has an empty body, so FC rows render exactly as
        /// bound.
        /// </summary>
        protected void grdCargoReleaseFC_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            
        }

        /// <summary>
        /// return the cargo release selected in the popup and call doPostback with the selected result
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnLinkCargoRelease_Click(object sender, EventArgs e)
        {
            // The checked ids are collected as a list where each id is followed by "|". Checking
            // ids 12 and 40 gives "12|40|".
            string idCargoReleasesSelected = string.Empty;
            string sScript = string.Empty;
            bool errorLocations = false;
            // -1 means no location has been seen yet in the loop below.
            int idLocationDestinyFrst = -1;
            int idLocationOriginFrst = -1;

            LoginInfo info = SupplyTrackPage.getLoginInfo();
            CargoReleaseBLL cargoReleaseBLL = new CargoReleaseBLL(info);
            CargoReleaseDetailsBLL cargoReleaseDeatailsBLL = new CargoReleaseDetailsBLL(info);
            CargoRelease cargoRelease = new CargoRelease();
            IList<CargoReleaseDetails> cargoReleaseDetailsList = new List<CargoReleaseDetails>();
            CargoReleaseDetailFinder cargoReleaseDetailsFinder = new CargoReleaseDetailFinder();
            // Only the rows of the main grid's current page are checked for a ticked chkSelect
            // box.
            foreach (GridViewRow grdFCRow in grdCargoRelease.Rows)
            {
                var chkSelected = (CheckBox)grdFCRow.FindControl("chkSelect");
                if (chkSelected.Checked)
                {
                    HiddenField hdnIdCargoRelease = (HiddenField)grdFCRow.FindControl("hdnIdCargoRelease");
                    idCargoReleasesSelected += hdnIdCargoRelease.Value + "|";

                    // Each selected cargo release is loaded by id so that its location can be
                    // compared with the first one.
                    cargoRelease = cargoReleaseBLL.Select(int.Parse(hdnIdCargoRelease.Value));

                    // The first selected release sets the reference IdLocation. A later release
                    // with a different one shows the error and stops the loop.
                    if (idLocationDestinyFrst == -1)
                        idLocationDestinyFrst = cargoRelease.IdLocation;
                    else if (idLocationDestinyFrst != cargoRelease.IdLocation)
                    {
                        lblExceptions.Text = Resources.Errors.CargoReleaseWithDifferenteOrignAndDestiny;
                        lblExceptions.Visible = errorLocations = true;
                        break;
                    }

                    // The same finder is reused for every selected release; only IdCargoRelease is
                    // changed each time.
                    cargoReleaseDetailsFinder.IdCargoRelease = int.Parse(hdnIdCargoRelease.Value);
                    cargoReleaseDetailsList = cargoReleaseDeatailsBLL.Select(cargoReleaseDetailsFinder);

                    foreach (CargoReleaseDetails cargoReleaseDetailsTest in cargoReleaseDetailsList)
                    {
                        // idLocationOriginFrst is not reset between releases. Every detail line of
                        // every selected release must therefore have the same
                        // IdDestinationLocation as the first detail line seen.
                        if (idLocationOriginFrst == -1)
                            idLocationOriginFrst = cargoReleaseDetailsTest.IdDestinationLocation;
                        else if (idLocationOriginFrst != cargoReleaseDetailsTest.IdDestinationLocation)
                        {
                            lblExceptions.Text = Resources.Errors.CargoReleaseWithDifferenteOrignAndDestiny;
                            lblExceptions.Visible = errorLocations = true;
                            break;
                        }
                    }

                    // The break inside the detail loop only leaves that loop, so this check also
                    // ends the row loop.
                    if (errorLocations)
                    {
                        break;
                    }
                }
            }

            // When no row is checked, the AtLeastOneCargoRelease message is appended.
            if (idCargoReleasesSelected == string.Empty)
                lblExceptions.Text += "<br />" + Resources.Errors.AtLeastOneCargoRelease;

            // errorLocations alone decides whether the script is sent. The script calls
            // __doPostBack on the opener with target 'CargoRelease' and the pipe-terminated id
            // list as argument, then closes the popup.
            if (!errorLocations)
            {
                sScript = "javascript:window.opener.__doPostBack('CargoRelease', '" + idCargoReleasesSelected + "');  window.close(); ";
                // The script is registered through ScriptManager against the update panel, so it
                // also runs after an asynchronous postback.
                ScriptManager.RegisterStartupScript(this.udpSearchCargoRelease, this.GetType(), "linkToBL", sScript, true);
            }
        }
    }
}
