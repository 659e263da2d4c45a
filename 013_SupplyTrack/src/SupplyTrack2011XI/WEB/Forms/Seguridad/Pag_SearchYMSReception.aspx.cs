/*
 * Backs a search page for yard (YMS) receptions: the user enters filters such as a location,
 * supplier, customer, carrier, shipper, date ranges and document numbers, and the matching
 * receptions are shown in two side-by-side grids. Page_Load checks access, sets the session
 * culture and resource strings, and on the first request fills the labels, a default location and
 * the equipment types. Button handlers resolve typed or popup-chosen codes into ids kept in hidden
 * fields or in ViewState["idLocation"]. loadGridReceptions then reads those values into a finder,
 * and the row-bound handlers turn each row's nested lists into a summary text, a link or a hover
 * panel.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Scripts;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchYMSReception : SupplyTrackPage
    {
        /// <summary>
        /// Resource strings for every label, header and message on the page. It is created anew in
        /// Page_Load on each request, so any helper that reads it must run after that point.
        /// </summary>
        protected ResourceManager LocRM;

        /// <summary>
        /// Runs on every request. The role check and culture setup come first, then work done only
        /// on the first load, then client scripts and handlers that must be present on every
        /// response.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                SecurityBLL security = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                // A user without this role is sent to the no-access page with the menu hidden.
                // Redirect ends the response, so the rest of this method does not run for that
                // user.
                if (!security.IsInRole("1059"))
                    Response.Redirect("~/formas/noacceso.aspx?OcultarMenu=1");

                // Both cultures come from the session. Later date parsing with
                // DateTime.Parse(string) and ToShortDateString use the thread culture, so this
                // must run before any date is read or written.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                // The base name of the resource set is read from configuration. It must be built
                // before LoadLabels, loadEquipmentTypes or Show_Destination run, since all three
                // read LocRM.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                Page.Title = LocRM.GetString("YMSRecepcion");
                // The calendar controls show and accept dates in the same session culture used to
                // parse the text boxes.
                calEndDate.CultureName = calInitialDate.CultureName = Session["culture"].ToString();

                if (!Page.IsPostBack)
                {
                    // -1 means no location has been chosen yet. The first load sets it before
                    // anything reads it: loadYmsLocation and btnValidateShipper_Click cast it to
                    // int, and the shipper popup script includes it in its URL.
                    ViewState["idLocation"] = -1;
                    LoadLabels();
                    LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                    UbicacionBLL locationBll = new UbicacionBLL(loginInfo);
                    try
                    {
                        // When the user has a default YMS location, it is shown and the location
                        // input is locked, so every search runs against that location. A
                        // validation error leaves the input editable and only shows the message.
                        Ubicacion defaultLocation = locationBll.SelectYMSLocationDefault();
                        if (defaultLocation != null)
                        {
                            Show_Destination(defaultLocation);
                            btnValidateLocation.Visible = false;
                            btnSearchLocationNumber.Visible = false;
                            txtLocationNumber.ReadOnly = true;
                        }
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                    // The equipment type list is filled only on the first load. After that the
                    // dropdown keeps its items through view state across postbacks.
                    loadEquipmentTypes();
                    // Hides the results row on the first view. The key is the current time as
                    // text, so each call gets a fresh key unless two registrations happen within
                    // the same second of one request.
                    ScriptManager.RegisterStartupScript(Page, Page.GetType(), DateTime.Now.ToString(), "document.getElementById('" + trGridYMSReception.ClientID + "').style.display = 'none';", true);
                    // Both end dates start at today in the session culture's short date format, so
                    // a search with no dates typed is bounded at today.
                    txtEndDate.Text = DateTime.Now.ToShortDateString();
                    txtFinalShipmentDate.Text = DateTime.Now.ToShortDateString();
                }

                // While the hidden destination id still says "-1", the location fields are
                // refilled from an empty location object on every request, which also refreshes
                // the YMS location dropdown.
                if (hdnDestinationId.Value == "-1")
                    Show_Destination(new Ubicacion());

                // Each popup opener is registered once per page under its own key. The popup
                // reports its choice by posting back through the given button, and its target is
                // the given text box.
                Script script = new Script();
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchLocation"))
                {
                    // The validate button's client id gets "&SelectType=YMS" appended, so this
                    // parameter travels with the id inside the popup's query string.
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchLocation", script.OpenPopUpWindow("OpenWindowSearchLocation", "Pop_SearchLocations.aspx", btnValidateLocation.ClientID + "&SelectType=YMS", txtLocationNumber.ClientID, 700, 500), true);
                }
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchSupplier"))
                {
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchSupplier", script.OpenPopUpWindow("OpenWindowSearchSupplier", "Pop_SearchEntity.aspx", btnSupplier.ClientID, txtSupplier.ClientID, "P", 700, 500), true);
                }
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCustomer"))
                {
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchCustomer", script.OpenPopUpWindow("OpenWindowSearchCustomer", "Pop_SearchEntity.aspx", btnCustomer.ClientID, txtCustomer.ClientID, "L", 700, 500), true);
                }
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCarrier"))
                {
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchCarrier", script.OpenPopUpWindow("OpenWindowSearchCarrier", "Pop_SearchCarriers.aspx", btnValidateCarrier.ClientID, txtCarrier.ClientID, 700, 500), true);
                }

                // These client functions run when the field loses focus. They are expected to be
                // defined in page script; they are not emitted here.
                txtLocationNumber.Attributes.Add("onblur", "removeLocation()");
                txtSupplier.Attributes.Add("onblur", "removeSupplier()");
                txtCustomer.Attributes.Add("onblur", "removeCustomer()");
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Fills all static captions from LocRM, including the grid headers. It runs only on the
        /// first load because the controls keep their text through view state.
        /// </summary>
        private void LoadLabels()
        {
            lblIdLocation.Text = LocRM.GetString("Numero");
            lblIdYMSReception.Text = LocRM.GetString("YMSRecepcion");
            lblTitle.InnerHtml = LocRM.GetString("YMSRecepcion");
            lblCompanyName.Text = LocRM.GetString("RazonSocial");
            lblTrackingNumber.Text = LocRM.GetString("Guia");
            lblLocationNumber.Text = LocRM.GetString("NumeroUbicacion");
            lblEquipmentNumber.Text = LocRM.GetString("NumEquipo");
            lblLocationType.Text = LocRM.GetString("Tipo");
            lblYMSLocation.Text = LocRM.GetString("YMSLocation");
            lblAdress.Text = LocRM.GetString("Domicilio");
            lblInvoiceNumber.Text = LocRM.GetString("Factura");
            lblCity.Text = LocRM.GetString("Ciudad") + "/" + LocRM.GetString("CP");
            lblOrderNumber.Text = LocRM.GetString("Orden");
            lblState.Text = LocRM.GetString("Estado");
            lblSupplier.Text = LocRM.GetString("Supplier");
            lblCountry.Text = LocRM.GetString("Pais");
            lblCustomer.Text = LocRM.GetString("Cliente");
            lblDate.Text = LocRM.GetString("Fecha");
            lblAl.Text = LocRM.GetString("Al");
            // One resource string is used for every date format hint beside the date boxes.
            lblDateFormat.Text = lblDateFormatED.Text = lblDateFormatFS.Text = lblFinalDateFormat.Text = lblInvoiceDateFormat.Text = LocRM.GetString("FormatoFecha");
            lblEquipmentType.Text = LocRM.GetString("TipoEquipo");
            lblOrigin.Text = LocRM.GetString("COrigen");
            lblInitShipmentDate.Text = LocRM.GetString("InitialShipmentDate");
            lblFinalShipmentDate.Text = LocRM.GetString("FinalShipmentDate");
            lblShipper.Text = LocRM.GetString("Embarcador");
            lblCarrier.Text = LocRM.GetString("Transportista");
            lblReceivedby.Text = LocRM.GetString("RecibirPor");
            btnSearch.Text = LocRM.GetString("SearchReception");
            mevInitShipmentDate.ToolTip = mevFinalShipmentDate.ToolTip = LocRM.GetString("InvoiceDateInvalid");
            mevInitialDate.ToolTip = mevEndDate.ToolTip = LocRM.GetString("InvoiceDateInvalid");
            lblSerieInvoice.Text = LocRM.GetString("SerieInvoice");

            grdReceptionFC.Columns[0].HeaderText = LocRM.GetString("NoRecepcion");
            grdReception.Columns[0].HeaderText = LocRM.GetString("Entidad");
            grdReception.Columns[1].HeaderText = LocRM.GetString("NumeroUbicacion");
            grdReception.Columns[2].HeaderText = LocRM.GetString("Description");
            grdReception.Columns[3].HeaderText = LocRM.GetString("Date") + " / " + LocRM.GetString("Hora");
            grdReception.Columns[4].HeaderText = LocRM.GetString("Recibio");
            // This column holds one wide cell per reception that shows every nested document list.
            // Its header is a hand-built HTML table of eleven columns whose widths have to match
            // the cells laid out in the row template. The Release caption comes from the global
            // resource class instead of LocRM.
            grdReception.Columns[5].HeaderText = "<div><table style=\"width: 1080px;\"><tr align=\"center\" style=\"color:#0c1a35;background-image=~/WEB/Resources/GridStyle/header2.gif;font-weight:bold;\">"
                + "<th scope=\"col\" width=\"100px\" align=\"center\" class=\"HeaderRightBorder\">" + LocRM.GetString("NoGuia") + "</th>"
                + "<th scope=\"col\" width=\"100px\" align=\"center\" class=\"HeaderRightBorder\">" + LocRM.GetString("COrigen") + "</th>"
                + "<th scope=\"col\" width=\"80px\" align=\"center\" class=\"HeaderRightBorder\">" + LocRM.GetString("FechaSalida") + "</th>"
                + "<th scope=\"col\" width=\"100px\" align=\"center\" class=\"HeaderRightBorder\">" + LocRM.GetString("NumEquipo") + " / " + LocRM.GetString("TipoEquipo") + "</th>"
                + "<th scope=\"col\" width=\"100px\" align=\"center\" class=\"HeaderRightBorder\">" + LocRM.GetString("Embarcador") + "</th>"
                + "<th scope=\"col\" width=\"100px\" align=\"center\" class=\"HeaderRightBorder\">" + LocRM.GetString("Transportista") + "</th>"
                + "<th scope=\"col\" width=\"100px\" align=\"center\" class=\"HeaderRightBorder\">" + LocRM.GetString("OrdenesCompra") + "</th>"
                + "<th scope=\"col\" width=\"100px\" align=\"center\" class=\"HeaderRightBorder\">" + LocRM.GetString("OrdenesVentas") + "</th>"
                + "<th scope=\"col\" width=\"100px\" align=\"center\" class=\"HeaderRightBorder\">" + global::Resources.SupplyTrack.Release + "</th>"
                + "<th scope=\"col\" width=\"100px\" align=\"center\" class=\"HeaderRightBorder\">" + LocRM.GetString("PurchaseInvoices") + "</th>"
                + "<th scope=\"col\" width=\"100px\" align=\"center\">" + LocRM.GetString("FacturasVenta") + "</th>"
                + "</tr></table></div>";
        }

        /// <summary>
        /// Loads the equipment type catalog for the session culture into the dropdown. If the query
        /// raises a validation error, the empty list is bound, so the dropdown shows only the
        /// configured placeholder items.
        /// </summary>
        private void loadEquipmentTypes()
        {
            CatEquipmentTypeBLL equipmentTypeBll = new CatEquipmentTypeBLL(SupplyTrackPage.getLoginInfo());
            CatalogFinder finder = new CatalogFinder();
            IList<CatEquipmentType> equipmentTypes = new List<CatEquipmentType>();
            finder.Culture = Session["culture"].ToString();
            try
            {
                equipmentTypes = equipmentTypeBll.Select(finder);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            // The first text becomes the "all items" entry. The second is shown when the list is
            // empty. Its selected value is later parsed as an int by loadGridReceptions.
            ddlEquipmentType.Fill(equipmentTypes, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }

        /// <summary>
        /// Builds a YMSReceptionFinder from every filter control and binds the result to both
        /// grids. Most criteria are set only when their input is non-empty. Text criteria such as
        /// tracking, equipment, invoice, order, release and series are always assigned their
        /// trimmed text, so an empty box sets them to an empty string.
        /// </summary>
        private void loadGridReceptions()
        {
            lblExceptions.Text += string.Empty;
            YMSReceptionFinder finder = new YMSReceptionFinder();
            // The location id comes from ViewState and not from the text box, so it is used only
            // if a validated location stands behind the text. Clearing the box drops the location
            // filter even though ViewState still holds the id.
            if (!txtLocationNumber.Text.Trim().Equals(string.Empty))
                finder.IdLocation = (int)ViewState["idLocation"];
            if (!txtIdYMSReception.Text.Trim().Equals(string.Empty))
                finder.IdYMSReception = int.Parse(txtIdYMSReception.Text.Trim());
            finder.PackingNumber = txtTrackingNumber.Text.Trim();
            finder.EquipmentNumber = txtEquipmentNumber.Text.Trim();
            // Both "-1" and an empty value mean no YMS location filter.
            if (cmbYMSLocation.SelectedValue != "-1" && cmbYMSLocation.SelectedValue != string.Empty)
                finder.IdYMSLocation = int.Parse(cmbYMSLocation.SelectedValue);
            finder.InvoiceNumber = txtInvoiceNumber.Text.Trim();
            finder.OrderNumber = txtOrderNumber.Text.Trim();
            // Dates are parsed with the session culture's date format. Text that does not parse
            // throws FormatException, which the SupplyTrackValidationException handlers here do
            // not catch.
            if (!txtInitialDate.Text.Equals(string.Empty))
                finder.InitialDate = DateTime.Parse(txtInitialDate.Text.Trim(), CultureInfo.CreateSpecificCulture(Session["culture"].ToString()).DateTimeFormat);
            // Appending " 23:59:59" moves the end bound to the last second of the chosen day. A
            // reception recorded that afternoon still falls inside a range that ends on that day.
            if (!txtEndDate.Text.Equals(string.Empty))
                finder.EndDate = DateTime.Parse(txtEndDate.Text.Trim() + " 23:59:59", CultureInfo.CreateSpecificCulture(Session["culture"].ToString()).DateTimeFormat);
            // A supplier id counts only while the visible text is also present. If the user clears
            // the text box, the stale hidden id is ignored.
            if (!hdnSupplier.Value.Equals(string.Empty) && !txtSupplier.Text.Trim().Equals(string.Empty))
                finder.IdSupplier = int.Parse(hdnSupplier.Value);
            if (!hdnCustomers.Value.Equals(string.Empty) && !txtCustomer.Text.Trim().Equals(string.Empty))
                finder.IdCustomer = int.Parse(hdnCustomers.Value);
            // This is parsed on every search, so the dropdown's "all items" entry must carry a
            // numeric value.
            finder.IdEquipmentType = int.Parse(ddlEquipmentType.SelectedValue);
            finder.Origin = txtOrigin.Text;
            if (txtInitShipmentDate.Text != string.Empty)
                finder.InitialShipmentDate = DateTime.Parse(txtInitShipmentDate.Text.Trim(), CultureInfo.CreateSpecificCulture(Session["culture"].ToString()).DateTimeFormat);
            // Unlike the reception end date, the final shipment date gets no end-of-day time, so
            // it parses to midnight unless the user types a time.
            if (txtFinalShipmentDate.Text != string.Empty)
                finder.EndShipmentDate = DateTime.Parse(txtFinalShipmentDate.Text.Trim(), CultureInfo.CreateSpecificCulture(Session["culture"].ToString()).DateTimeFormat);
            // Shipper and carrier ids come only from the hidden fields, which the validate
            // handlers fill. Text typed without validating is not used.
            if (hdnIdShipper.Value != string.Empty)
                finder.IdShipper = int.Parse(hdnIdShipper.Value);
            if (hdnIdCarrier.Value != string.Empty)
                finder.IdCarrier = int.Parse(hdnIdCarrier.Value);
            if (!txtReceivedby.Text.Equals(string.Empty))
                finder.Receiver = txtReceivedby.Text;
            finder.ReleaseNumber = txtRelease.Text.Trim();
            finder.SerieInvoice = txtSerieInvoice.Text.Trim();
            if (txtInvoiceDate.Text != string.Empty)
                finder.InvoiceDate = DateTime.Parse(txtInvoiceDate.Text);

            YMSReceptionBLL receptionBll = new YMSReceptionBLL(SupplyTrackPage.getLoginInfo());
            try
            {
                IList<YMSReception> receptions = receptionBll.Select(finder);
                IList<YMSReception> firstReception = new List<YMSReception>();
                if (receptions.Count > 0)
                    firstReception.Add(receptions[0]);
                // Shows the results row again, the reverse of the script hidden on the first load.
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), DateTime.Now.ToString(), "document.getElementById('" + trGridYMSReception.ClientID + "').style.display = '';", true);
                // The same list feeds both grids. grdReceptionFC holds the reception-number column
                // and grdReception holds the other columns. They must bind the same rows in the
                // same order so that row n of each grid describes the same reception.
                grdReceptionFC.DataSource = receptions;
                grdReception.DataSource = receptions;
                grdReceptionFC.DataBind();
                // The footer is shown only when the results fill more than one page of
                // grdReception.
                grdReception.ShowFooter = receptions.Count > grdReception.PageSize;
                grdReception.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Reloading the page through a redirect starts a fresh first load, which resets every
        /// filter and the stored location id.
        /// </summary>
        protected void btnNewSearch_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_SearchYMSReception.aspx");
        }

        /// <summary>
        /// The results row is shown before the query runs. loadGridReceptions registers the same
        /// script again, and ASP.NET ignores a second registration with the same type and key.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), DateTime.Now.ToString(), "document.getElementById('" + trGridYMSReception.ClientID + "').style.display = '';", true);
                loadGridReceptions();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Opens the page that lists pending receptions.
        /// </summary>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_YMSReceptionPending.aspx");
        }

        /// <summary>
        /// Turns the supplier entry into an id. After the popup posts back with an argument, the
        /// lookup is by that id. When the box is typed in, or when the page itself calls the
        /// handler, the lookup is by entity number. The first match fills both the text box and
        /// hidden id that loadGridReceptions reads.
        /// </summary>
        protected void btnSupplier_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                EntidadFinder finder = new EntidadFinder();
                finder.IdCompania = loginInfo.IdCompany;
                // The event argument is used only when present, non-empty and not raised with the
                // page as sender. Passing the page as sender forces the lookup by typed number.
                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID] != string.Empty && !sender.Equals(this))
                    finder.IdEntidad = int.Parse(Request.Params[postEventArgumentID].Trim());
                else
                    finder.NumeroEntidad = txtSupplier.Text.Trim();
                ProveedorBLL supplierBll = new ProveedorBLL(loginInfo);
                IList<Proveedor> suppliers = supplierBll.Select(finder);
                if (suppliers.Count > 0)
                {
                    txtSupplier.Text = suppliers[0].NumeroEntidad;
                    hdnSupplier.Value = suppliers[0].IdEntidad.ToString();
                }
                else
                {
                    // On no match the message is appended and the earlier hidden id is kept.
                    lblExceptions.Text += LocRM.GetString("1BLL0012");
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Works like btnSupplier_Click but uses the customer business class, text box and hidden
        /// field, and has its own not-found message.
        /// </summary>
        protected void btnCustomer_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                EntidadFinder finder = new EntidadFinder();
                finder.IdCompania = loginInfo.IdCompany;
                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID] != string.Empty && !sender.Equals(this))
                    finder.IdEntidad = int.Parse(Request.Params[postEventArgumentID].Trim());
                else
                    finder.NumeroEntidad = txtCustomer.Text.Trim();
                ClienteBLL customerBll = new ClienteBLL(loginInfo);
                IList<Cliente> customers = customerBll.Select(finder);
                if (customers.Count > 0)
                {
                    txtCustomer.Text = customers[0].NumeroEntidad;
                    hdnCustomers.Value = customers[0].IdEntidad.ToString();
                }
                else
                {
                    lblExceptions.Text += LocRM.GetString("1BLL0013");
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Copies a location into every place the page keeps it: ViewState["idLocation"] for
        /// searches and shipper lookups, the text box, the read-only detail labels and the hidden
        /// destination id. Then it reloads the YMS location dropdown. ViewState is written first
        /// because loadYmsLocation reads the id from there.
        /// </summary>
        protected void Show_Destination(Ubicacion Location)
        {
            ViewState["idLocation"] = Location.IdUbicacion;
            txtLocationNumber.Text = Location.NumeroUbicacion;
            lblIdLocationData.Text = Location.NumeroEntidad;
            lblCompanyNameData.Text = Location.RazonSocial;
            lblLocationTypeData.Text = Location.TipoUbicacion;
            lblAdressData.Text = Location.Domicilio;
            lblCityData.Text = Location.Ciudad + " / " + Location.CP;
            lblStateData.Text = Location.Estado;
            lblCountryData.Text = Location.Pais;
            hdnDestinationId.Value = Location.IdUbicacion.ToString();
            // The YMS dropdown is enabled whenever a location is shown, even an empty one.
            cmbYMSLocation.Enabled = true;
            loadYmsLocation();
        }

        /// <summary>
        /// Resolves the location entry into exactly one YMS location. The id is taken from the
        /// popup's post-back argument, or else from the hidden field. The typed number is used only
        /// when neither gives an id.
        /// </summary>
        protected void btnValidateLocation_Click(object sender, EventArgs e)
        {
            try
            {
                string idLocation;
                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID] != string.Empty && !sender.Equals(this))
                    idLocation = Request.Params[postEventArgumentID].Trim();
                else
                    idLocation = hdnDestinationId.Value;

                // If there is neither an id nor any text, the handler does nothing and shows no
                // message.
                if (idLocation != string.Empty || txtLocationNumber.Text != string.Empty)
                {
                    // The login context here is built from separate session entries instead of
                    // getLoginInfo(). A missing Session entry makes ToString() throw
                    // NullReferenceException.
                    UbicacionBLL locationBll = new UbicacionBLL(new LoginInfo
                    {
                        Culture = Session["culture"].ToString(),
                        Login = Session["Login"].ToString(),
                        IdCompany = int.Parse(Session["IdCompania"].ToString())
                    });
                    UbicacionFinder finder = new UbicacionFinder();
                    if (idLocation != string.Empty)
                        finder.IdUbicacion = int.Parse(idLocation);
                    else
                        finder.NumeroUbicacion = txtLocationNumber.Text.Trim();
                    finder.IdCompany = int.Parse(Session["IdCompania"].ToString());
                    finder.Culture = Session["culture"].ToString();

                    IList<Ubicacion> locations = null;
                    try
                    {
                        // A validation error here leaves locations null, so the not-found branch
                        // below also runs and its message is appended after the error.
                        locations = locationBll.SelectYMSLocation(finder);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                    }

                    // Only a single match counts. Zero or several matches are both treated as not
                    // found.
                    if (locations != null && locations.Count == 1)
                    {
                        Show_Destination(locations[0]);
                    }
                    else
                    {
                        // The typed number is HTML-encoded before being put in the label's markup,
                        // and then the box is cleared. The stored id and labels of any earlier
                        // location are not changed.
                        lblExceptions.Text += LocRM.GetString("UbicacionDestinoNoEncontrada") + " " + Server.HtmlEncode(txtLocationNumber.Text) + "<br/>";
                        txtLocationNumber.Text = string.Empty;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Fills the YMS location dropdown with the YMS locations of the location in ViewState,
        /// using STCode as text and IdYMSLocation as value. When the id is -1, the business layer
        /// decides what the list holds.
        /// </summary>
        protected void loadYmsLocation()
        {
            YMSLocationBLL ymsLocationBll = new YMSLocationBLL(new LoginInfo
            {
                Culture = Session["culture"].ToString(),
                Login = Session["Login"].ToString(),
                IdCompany = int.Parse(Session["IdCompania"].ToString())
            });
            YMSLocationFinder finder = new YMSLocationFinder();
            finder.IdLocation = (int)ViewState["idLocation"];
            try
            {
                IList<YMSLocation> ymsLocations = ymsLocationBll.Select(finder);
                cmbYMSLocation.Fill(ymsLocations, "STCode", "IdYMSLocation", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Opens the selected reception's edit page. The first cell's link text is its visible
        /// number, HTML-decoded before use in the URL. The select index points into the current
        /// page's rows.
        /// </summary>
        protected void grdReception_SelectedIndexChanging(object sender, GridViewSelectEventArgs e)
        {
            try
            {
                LinkButton link = (LinkButton)grdReception.Rows[e.NewSelectedIndex].Cells[0].Controls[0];
                Response.Redirect("Pag_AddYMSReception.aspx?idreception=" + Server.HtmlDecode(link.Text));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Used when a nested list has more than one item. The plain label is hidden, and the
        /// button, on mouse-over, calls the client function cambia_hover with the button and panel
        /// elements.
        /// </summary>
        private void ShowHoverPanel(Label label, Button button, Panel panel)
        {
            label.Visible = false;
            button.Visible = true;
            button.Attributes.Add("onmouseover", "cambia_hover(" + button.ClientID + "," + panel.ClientID + ")");
        }

        /// <summary>
        /// Summarizes one nested document grid inside a reception row. Controls are found by prefix
        /// plus name. For example, name "PurchaseOrders" with code "PO" uses grdPurchaseOrders,
        /// lblPurchaseOrders, btnPurchaseOrders and pnlPurchaseOrders, and in the single nested row
        /// the labels lblIdPO, lblNumeroPO and lblFechaPO. A nested grid or label not found under
        /// these names makes the later calls throw NullReferenceException.
        /// </summary>
        private void BindDocumentColumn(GridViewRow row, string name, string documentCode, string url)
        {
            GridView grid = row.FindControl("grd" + name) as GridView;
            Label label = row.FindControl("lbl" + name) as Label;
            Button button = row.FindControl("btn" + name) as Button;
            Panel panel = row.FindControl("pnl" + name) as Panel;
            switch (grid.Rows.Count)
            {
                case 0:
                    label.Text = "--";
                    break;
                case 1:
                    // With exactly one document, the label's localized "Ver" text is replaced with
                    // a link that opens the document in a popup, followed by " / " and its date.
                    // If the label does not contain that text, Replace leaves it unchanged. The
                    // URL passed in has its ampersands already encoded as &amp; because it sits
                    // inside an HTML attribute.
                    GridViewRow documentRow = grid.Rows[0];
                    string link = "<a href=\"#\" class=\"LinkUnderline\"  onclick=\"javascript:my_window=window.open('" + url
                        + (documentRow.FindControl("lblId" + documentCode) as Label).Text
                        + "',null,'width=700,height=500,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');my_window.focus();\">"
                        + (documentRow.FindControl("lblNumero" + documentCode) as Label).Text
                        + "</a> / "
                        + (documentRow.FindControl("lblFecha" + documentCode) as Label).Text;
                    label.Text = label.Text.Replace(LocRM.GetString("Ver"), link);
                    break;
                default:
                    ShowHoverPanel(label, button, panel);
                    break;
            }
        }

        /// <summary>
        /// Runs for each data row of grdReception after its nested grids are bound. For each nested
        /// list it shows "--" when empty, the values inline when there is one item, and a hover
        /// panel when there are several. The data item is cast to DocumentoTransporte, so the grid
        /// must be bound to that type.
        /// </summary>
        protected void grdGuides_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    GridView grid = e.Row.FindControl("grdEquipments") as GridView;
                    Label label = e.Row.FindControl("lblEquipments") as Label;
                    Button button = e.Row.FindControl("btnEquipments") as Button;
                    Panel panel = e.Row.FindControl("pnlEquipments") as Panel;
                    switch (grid.Rows.Count)
                    {
                        case 0:
                            label.Text = "--";
                            break;
                        case 1:
                            // A single equipment shows as "number / type" from the first two cells
                            // of its nested row.
                            label.Text = grid.Rows[0].Cells[0].Text + " / " + grid.Rows[0].Cells[1].Text;
                            break;
                        default:
                            ShowHoverPanel(label, button, panel);
                            break;
                    }

                    grid = e.Row.FindControl("grdEmbarcadores") as GridView;
                    label = e.Row.FindControl("lblEmbarcadores") as Label;
                    button = e.Row.FindControl("btnEmbarcadores") as Button;
                    panel = e.Row.FindControl("pnlEmbarcadores") as Panel;
                    switch (grid.Rows.Count)
                    {
                        case 0:
                            label.Text = "--";
                            break;
                        case 1:
                            label.Text = grid.Rows[0].Cells[0].Text;
                            break;
                        default:
                            ShowHoverPanel(label, button, panel);
                            break;
                    }

                    // The four document columns share one pattern and differ only in control
                    // names, label codes, and the page and document type in the link.
                    BindDocumentColumn(e.Row, "PurchaseOrders", "PO", "../../formas/OrdenesCompra.aspx?Menu=0&amp;TipoOrden=C&amp;IdOrden=");
                    BindDocumentColumn(e.Row, "SaleOrders", "SO", "../../formas/OrdenesCompra.aspx?Menu=0&amp;TipoOrden=V&amp;IdOrden=");
                    BindDocumentColumn(e.Row, "PurchaseInvoices", "PI", "../../formas/Facturas.aspx?Menu=0&amp;TipoFactura=C&amp;idFactura=");
                    BindDocumentColumn(e.Row, "SaleInvoices", "SI", "../../formas/Facturas.aspx?Menu=0&amp;TipoFactura=V&amp;idFactura=");

                    grid = e.Row.FindControl("grdRelease") as GridView;
                    label = e.Row.FindControl("lblRelease") as Label;
                    // The release count comes from the nested grid, but the link is built from the
                    // data item's LstRelease. Both must hold the same items, because releases[0]
                    // is read once the grid has one row.
                    if (grid.Rows.Count == 1)
                    {
                        IList<Release> releases = ((DocumentoTransporte)e.Row.DataItem).LstRelease;
                        label.Text = "<a href=\"#\" class=\"LinkUnderline\" onclick=\"javascript:releaseWindow=window.open('Pag_AddRelease.aspx?IdRelease="
                            + releases[0].IdRelease.ToString()
                            + "&Type=" + releases[0].Type.ToString()
                            + "&PopUp=1','release','width=700,height=500,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');releaseWindow.focus();\">"
                            + releases[0].Number
                            + "</a>";
                    }
                    else
                    {
                        // Both zero and several releases go to the hover panel. An empty release
                        // list therefore does not show "--" as the other columns do.
                        label.Visible = false;
                        button = e.Row.FindControl("btnRelease") as Button;
                        panel = e.Row.FindControl("pnlRelease") as Panel;
                        ShowHoverPanel(label, button, panel);
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Sets the localized headers of the nested equipment grid. The handlers below do the same
        /// for the shipper, order and invoice grids.
        /// </summary>
        protected void grdEquipments_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.Header)
                {
                    e.Row.Cells[0].Text = LocRM.GetString("NumEquipo");
                    e.Row.Cells[1].Text = LocRM.GetString("TipoEquipo");
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void grdEmbarcadores_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.Header)
                    e.Row.Cells[0].Text = LocRM.GetString("Embarcador");
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void grdPurchaseOrders_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.Header)
                {
                    e.Row.Cells[0].Text = LocRM.GetString("NoOrdenCompra");
                    e.Row.Cells[1].Text = LocRM.GetString("FechaOrden");
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void grdSaleOrders_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.Header)
                {
                    e.Row.Cells[0].Text = LocRM.GetString("NoOrdenVenta");
                    e.Row.Cells[1].Text = LocRM.GetString("FechaOrden");
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void grdPurchaseInvoices_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.Header)
                {
                    e.Row.Cells[0].Text = LocRM.GetString("FacturasCompra");
                    e.Row.Cells[1].Text = LocRM.GetString("FechaFactura");
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void grdSaleInvoices_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.Header)
                {
                    e.Row.Cells[0].Text = LocRM.GetString("FacturasVenta");
                    e.Row.Cells[1].Text = LocRM.GetString("FechaFactura");
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Paging is driven from the fixed-column grid. Both grids get the new page index before
        /// the query runs again, so their rows stay paired. A new search re-reads every filter
        /// control instead of reusing earlier results.
        /// </summary>
        protected void grdReceptionFC_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                GridView grid = (GridView)sender;
                grdReception.PageIndex = grid.PageIndex = e.NewPageIndex;
                loadGridReceptions();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void grdReception_RowDataBound(object sender, GridViewRowEventArgs e)
        {
        }

        /// <summary>
        /// After binding, this loop calls the client function igualarows once for each index from 0
        /// up to the row count, one more call than there are data rows. For 10 rows the loop runs j
        /// = 0 through 10, passing both grids' client elements. It is registered through the update
        /// panel so it is sent again on partial postbacks.
        /// </summary>
        protected void grdReception_PreRender(object sender, EventArgs e)
        {
            try
            {
                if (grdReception.Rows.Count > 0)
                {
                    ScriptManager.RegisterStartupScript(udpAddYMSReception, GetType(), "grid",
                        "for (var j = 0; j < " + (grdReception.Rows.Count + 1).ToString() + "; j++) igualarows(j, " + grdReceptionFC.ClientID + ", " + grdReception.ClientID + ");", true);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Resolves the shipper entry within the location in ViewState. The id comes from the
        /// popup's post-back argument, or else the lookup uses the typed number. The first match
        /// fills the text box and the hidden id used by the search.
        /// </summary>
        protected void btnValidateShipper_Click(object sender, EventArgs e)
        {
            try
            {
                ShipperBLL shipperBll = new ShipperBLL(SupplyTrackPage.getLoginInfo());
                ShipperFinder finder = new ShipperFinder();
                // The shipper lookup is always limited to this id, including the -1 used when no
                // location is chosen.
                finder.IdLocation = (int)ViewState["idLocation"];
                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID] != string.Empty && !sender.Equals(this))
                    finder.IdShipper = int.Parse(Request.Params[postEventArgumentID]);
                else
                    finder.Number = txtShipper.Text;
                // The inner catch handles errors from the query itself. The outer one covers the
                // lines that build the finder.
                IList<Shipper> shippers = new List<Shipper>();
                try
                {
                    shippers = shipperBll.Select(finder);
                    if (shippers.Count > 0)
                    {
                        txtShipper.Text = shippers[0].Number;
                        hdnIdShipper.Value = shippers[0].IdShipper.ToString();
                    }
                    else
                    {
                        lblExceptions.Text += LocRM.GetString("TrasportistaNoExiste");
                    }
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Resolves the carrier entry the same way as supplier and customer, but takes the company
        /// id straight from the session. The first match fills txtCarrier and hdnIdCarrier.
        /// </summary>
        protected void btnValidateCarrier_Click(object sender, EventArgs e)
        {
            try
            {
                TransportistaBLL carrierBll = new TransportistaBLL(SupplyTrackPage.getLoginInfo());
                EntidadFinder finder = new EntidadFinder();
                finder.IdCompania = int.Parse(Session["IdCompania"].ToString());
                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID] != string.Empty && !sender.Equals(this))
                    finder.IdEntidad = int.Parse(Request.Params[postEventArgumentID].Trim());
                else
                    finder.NumeroEntidad = txtCarrier.Text.Trim();
                IList<Transportista> carriers = carrierBll.Select(finder);
                if (carriers.Count > 0)
                {
                    txtCarrier.Text = carriers[0].NumeroEntidad;
                    hdnIdCarrier.Value = carriers[0].IdEntidad.ToString();
                }
                else
                {
                    lblExceptions.Text += LocRM.GetString("TrasportistaNoExiste");
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Registers the shipper popup opener on every render of its button, not once in Page_Load.
        /// This keeps the idLocation in the popup URL equal to the location chosen in the current
        /// postback. The registration goes through the update panel so partial postbacks also
        /// refresh it.
        /// </summary>
        protected void btnValidateShipper_PreRender(object sender, EventArgs e)
        {
            try
            {
                ScriptManager.RegisterStartupScript(udpAddYMSReception, GetType(), "OpenWindowSearchShipper",
                    new Script().OpenPopUpWindow("OpenWindowSearchShipper", "Pop_SearchShipper.aspx", btnValidateShipper.ClientID + "&idLocation=" + ViewState["idLocation"].ToString(), txtShipper.ClientID, 700, 500), true);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
    }
}
