/*
 * Implements a search page for warehouse withdrawals: the user fills filters (location, part,
 * model, customer, supplier, dates, cost center, status and others) and the matches are bound to
 * two GridViews fed from the same list. Page_Load runs on every request before the button
 * handlers. It checks the role, sets the thread culture from the session, builds LocRM, registers
 * the popup-opening scripts and, on the first request only, localizes the captions and fills
 * defaults. Each lookup handler turns either a popup postback argument or a typed code into a
 * hidden-field id plus description labels. loadGridWWithdrawal later reads those hidden ids to
 * build the finder and bind both grids. The row-bound handlers then collapse nested grids into
 * labels or hover buttons, and startup scripts call igualarows for every row.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Security;
using System.Text;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

using SupplyTrack.WEB.Scripts;
using System.Globalization;


namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Every handler reports SupplyTrackValidationException text through lblExceptions; any other
    /// exception type is not caught here and leaves the handler.
    /// </summary>
    public class Pag_SearchWWithdrawal : SupplyTrackPage
    {
        protected ScriptManager ScriptManager1;
        protected UpdatePanel UpdatePanel1;
        protected HtmlGenericControl lblTitle;
        protected Button btnNew;
        protected Button btnNewSearch;
        protected Label lblEntity;
        protected Label lblEntityData;
        protected Label lblWWithdrawalNumber;
        protected TextBox txtWWithdrawalNumber;
        protected Label lblPart;
        protected TextBox txtPart;
        protected Button btnPartNumber;
        protected HtmlInputButton btnSearchPartNumber;
        protected RequiredFieldValidator rfvPartNumber;
        protected Label lblPartDescription;
        /// <summary>
        /// Holds the id of the part chosen by btnPart_Click; the search uses it only while txtPart
        /// is also non-empty.
        /// </summary>
        protected HiddenField hdnPart;
        protected Label lblCompanyName;
        protected Label lblCompanyNameData;
        protected Label lblCreatedBy;
        protected TextBox txtCreatedBy;
        protected Label lblModel;
        protected TextBox txtModel;
        protected Button btnModel;
        protected HtmlInputButton btnSearchModel;
        protected RequiredFieldValidator rfvModel;
        protected Label lblModelDescription;
        /// <summary>
        /// Holds the model id found by btnModel_Click; the search ignores it when txtModel is
        /// blank.
        /// </summary>
        protected HiddenField hdnModel;
        protected Label lblLocationNumber;
        protected TextBox txtLocationNumber;
        protected Button btnLocationNumber;
        protected HtmlInputButton btnSearchLocationNumber;
        protected RequiredFieldValidator rfvLocation;
        protected RequiredFieldValidator rfvLocationNumber;
        /// <summary>
        /// Holds the selected location id, set either from the default location on first load or by
        /// btnLocationNumber_Click.
        /// </summary>
        protected HiddenField hdnLocationNumber;
        protected Label lblEquipment;
        protected TextBox txtEquipment;
        protected Label lblSupplier;
        protected TextBox txtSupplier;
        protected Button btnSupplier;
        protected HtmlInputButton btnSearchSupplier;
        protected RequiredFieldValidator rfvSupplier;
        protected Label lblSupplierDescription;
        /// <summary>
        /// Holds the supplier entity id; the search uses it as a filter only when txtSupplier still
        /// has text.
        /// </summary>
        protected HiddenField hdnSupplier;
        protected Label lblType;
        protected Label lblTypeData;
        protected Label lblOrder;
        protected TextBox txtOrder;
        protected Label lblCustomer;
        protected TextBox txtCustomer;
        protected Button btnCustomer;
        protected HtmlInputButton btnSearchCustomer;
        protected RequiredFieldValidator RrfvCustomer;
        protected Label lblCustomerDescription;
        /// <summary>
        /// Holds the customer entity id from btnCustomer_Click; it is paired with txtCustomer in
        /// the same way as the other hidden ids.
        /// </summary>
        protected HiddenField hdnCustomer;
        protected Label lblAdress;
        protected Label lblAdressData;
        protected TextBox txtRelease;
        protected Label lblDate;
        protected TextBox txtInitialDate;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidator1;
        protected DrameTec.Calendar2.Calendar calInitialDate;
        protected Label lblAl;
        protected TextBox txtEndDate;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender2;
        protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidator2;
        protected DrameTec.Calendar2.Calendar calEndDate;
        protected Label lblDateFormat;
        protected Label lblCity;
        protected Label lblCityData;
        protected Label lblInvoice;
        protected TextBox txtInvoice;
        protected Label lblWithOut;
        /// <summary>
        /// Its Checked value is always sent as WithMissingQuantity, so an unchecked box sends false
        /// rather than leaving the filter out.
        /// </summary>
        protected CheckBox chkWithOut;
        protected Label lblState;
        protected Label lblStateData;
        protected Label lblCostCenter;
        /// <summary>
        /// The first item has value "-1" and stands for all cost centers; loadGridWWithdrawal only
        /// sets IdCostCenter for other values.
        /// </summary>
        protected DropDownList ddlCostCenter;
        protected Label lblWarehouseRelation;
        protected CheckBox chkWarehouseRelation;
        protected Label lblCountry;
        protected Label lblCountryData;
        /// <summary>
        /// Its SelectedValue goes into the finder unchanged as StatusValue.
        /// </summary>
        protected RadioButtonList rdbStatus;
        protected Button btnSearch;
        protected UpdatePanel udpSearchWWithdrawal;
        /// <summary>
        /// Hidden on the first request and by btnNewSearch_Click, and made visible after every
        /// search, including one that returns no rows.
        /// </summary>
        protected HtmlTable tblWWithdrawal;
        protected HtmlTableRow trGridWWithdrawal;
        /// <summary>
        /// Bound to the same list as grdWWithdrawal; its paging event moves both grids to the same
        /// page.
        /// </summary>
        protected GridView grdWWithdrawalFC;
        protected GridView grdWWithdrawal;
        protected Label lblExceptions;
        protected DrameTec.Flyout2.Flyout Flyout;
        protected Panel Temp;
        protected AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected Panel pnlPopup;
        /// <summary>
        /// Created anew in every Page_Load, and every handler reads its captions and messages
        /// through it, so it is only valid after Page_Load has run. In Web Forms, Page_Load always
        /// runs before postback event handlers.
        /// </summary>
        protected ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only SupplyTrackValidationException is caught; exceptions such as a missing session
            // key or a failed Int32.Parse escape the page.
            try
            {
                // Response.Redirect with a single argument ends the response, so a user without
                // role "1075" never reaches the code below.
                SecurityBLL securityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                if (!securityBLL.IsInRole("1075"))
                    Response.Redirect("~/formas/noacceso.aspx");

                // The culture is set before any formatting, so ToShortDateString here and
                // DateTime.Parse in loadGridWWithdrawal use the same session culture. The UI
                // culture set next is what ResourceManager.GetString uses to choose the localized
                // strings.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                // The base name of the resource set comes from the "AppStrings" app setting and is
                // looked up in the executing assembly.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                // Builds the JavaScript text for each popup opener registered below.
                Script manejoscript = new Script();

                //Apertura de ventana de busqueda de de numero de ubicaciones
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchLocationNumber"))
                {
                    // The key check means each script block is built and registered once per page.
                    // The "&SelectType=CargoRelease" text is joined onto the button client id, so
                    // it travels inside that argument and is not passed as a separate parameter.
                    ClientScript.RegisterClientScriptBlock(
                                                            this.GetType(),
                                                            "OpenWindowSearchLocationNumber",
                                                            manejoscript.OpenPopUpWindow("OpenWindowSearchLocationNumber", "Pop_SearchLocations.aspx",
                                                            btnLocationNumber.ClientID + "&SelectType=CargoRelease", txtLocationNumber.ClientID, 700, 500),
                                                            true);
                }
                //Apertura de ventana de busqueda de partes
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchPart"))
                {
                    ClientScript.RegisterClientScriptBlock(
                                                            this.GetType(),
                                                            "OpenWindowSearchPart",
                                                            manejoscript.OpenPopUpWindow("OpenWindowSearchPart", "Pop_SearchParts.aspx",
                                                            btnPartNumber.ClientID, txtPart.ClientID, 600, 550),
                                                            true);
                }
                //Apertura de ventana de busqueda de modelos
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchModel"))
                {
                    ClientScript.RegisterClientScriptBlock(
                                                            this.GetType(),
                                                            "OpenWindowSearchModel",
                                                            manejoscript.OpenPopUpWindow("OpenWindowSearchModel", "Pop_SearchModels.aspx",
                                                            btnModel.ClientID, txtModel.ClientID, 600, 550),
                                                            true);
                }
                //Apertura de ventana de busqueda de clientes
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCustomer"))
                {
                    // Customers and suppliers open the same Pop_SearchEntity.aspx page; only the
                    // "L" or "P" argument differs between the two calls.
                    ClientScript.RegisterClientScriptBlock(
                                                            this.GetType(),
                                                            "OpenWindowSearchCustomer",
                                                            manejoscript.OpenPopUpWindow("OpenWindowSearchCustomer", "Pop_SearchEntity.aspx",
                                                            btnCustomer.ClientID, txtCustomer.ClientID, "L", 700, 500),
                                                            true);
                }
                //Apertura de ventana de busqueda de Proveedores
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchSupplier"))
                {
                    ClientScript.RegisterClientScriptBlock(
                                                            this.GetType(),
                                                            "OpenWindowSearchSupplier",
                                                            manejoscript.OpenPopUpWindow("OpenWindowSearchSupplier", "Pop_SearchEntity.aspx",
                                                            btnSupplier.ClientID, txtSupplier.ClientID, "P", 700, 500),
                                                            true);
                }

                // Label text persists in ViewState, so it is cleared on each request; otherwise a
                // message from an earlier postback would remain, and the "+=" in the part and
                // model lookups would keep appending to it.
                lblExceptions.Text = string.Empty;
                this.Page.Title = LocRM.GetString("ConsultarSalidaAlmacen");
                // The chained assignment gives both calendars the session culture on every
                // request, since this value is not restored from ViewState here.
                calEndDate.CultureName = calInitialDate.CultureName = Session["culture"].ToString();
                // Captions, grid headers, the default location and the cost-center list are set
                // only on the first request; later postbacks keep them through ViewState.
                if (!IsPostBack)
                {
                    // Reading Session["culture"], Session["Login"] or Session["IdCompania"] when
                    // the key is absent throws on ToString, and a non-numeric company id makes
                    // Int32.Parse throw FormatException.
                    LoginInfo loginInfo = new LoginInfo
                    {
                        Culture = Session["culture"].ToString(),
                        Login = Session["Login"].ToString(),
                        IdCompany = Int32.Parse(Session["IdCompania"].ToString())
                    };

                    lblTitle.InnerHtml = LocRM.GetString("ConsultarSalidaAlmacen");
                    lblEntity.Text = LocRM.GetString("Entidad") + ":";
                    lblCompanyName.Text = LocRM.GetString("RazonSocial") + ":";
                    lblLocationNumber.Text = LocRM.GetString("NumeroUbicacion") + ":";
                    lblType.Text = LocRM.GetString("Tipo") + ":";
                    lblAdress.Text = LocRM.GetString("Domicilio");
                    lblCity.Text = LocRM.GetString("Ciudad") + "/" + LocRM.GetString("CP") + ":";
                    lblState.Text = LocRM.GetString("Estado") + ":";
                    lblCountry.Text = LocRM.GetString("Pais") + ":";
                    lblWWithdrawalNumber.Text = LocRM.GetString("Numero") + ":";
                    lblCreatedBy.Text = LocRM.GetString("Elaboro") + ":";
                    lblEquipment.Text = LocRM.GetString("Equipo") + ":";
                    lblOrder.Text = LocRM.GetString("Orden") + ":";
                    lblInvoice.Text = LocRM.GetString("Factura") + ":";
                    lblPart.Text = LocRM.GetString("Parte") + ":";
                    lblModel.Text = LocRM.GetString("Modelo") + ":";
                    lblSupplier.Text = LocRM.GetString("Proveedor") + ":";
                    lblCustomer.Text = LocRM.GetString("Cliente") + ":";
                    lblDate.Text = LocRM.GetString("Fecha") + ":";
                    lblWithOut.Text = LocRM.GetString("ConFaltante") + ":";
                    lblWarehouseRelation.Text = LocRM.GetString("PendienteRelAlmacen") + ":";
                    lblAl.Text = LocRM.GetString("Al");
                    lblDateFormat.Text = LocRM.GetString("FormatoFecha");
                    lblCostCenter.Text = LocRM.GetString("CentroCosto") + ":";

                    btnSearch.Text = LocRM.GetString("Buscar");
                    // Header indexes refer to the column order in the page markup, so adding or
                    // moving a column there shifts which header each line sets.
                    grdWWithdrawalFC.Columns[0].HeaderText = LocRM.GetString("SalidaAlmacen");
                    grdWWithdrawal.Columns[0].HeaderText = LocRM.GetString("Entidad");
                    grdWWithdrawal.Columns[1].HeaderText = LocRM.GetString("Ubicacion");
                    grdWWithdrawal.Columns[2].HeaderText = LocRM.GetString("Fecha");
                    grdWWithdrawal.Columns[3].HeaderText = LocRM.GetString("CentroCosto");
                    grdWWithdrawal.Columns[4].HeaderText = LocRM.GetString("Elaboro");
                    // Column 5 gets a raw HTML table as its header, with one fixed-width cell for
                    // each nested list shown in that column. The Release caption comes from the
                    // Resources.SupplyTrack class, whereas the other captions come from LocRM.
                    grdWWithdrawal.Columns[5].HeaderText = @"<div><table width=""560px""><tr align=""center"" style=""color:#0c1a35;background-image=~/WEB/Resources/GridStyle/header2.gif;font-weight:bold;"">" +
                                                            @"<th scope=""col"" width=""80px"">" + LocRM.GetString("Equipo") + @"</th>" +
                                                            @"<th scope=""col"" width=""100px"">" + LocRM.GetString("Proveedor") + @"</th>" +
                                                            @"<th scope=""col"" width=""100px"">" + LocRM.GetString("Cliente") + @"</th>" +
                                                            @"<th scope=""col"" width=""70px"">" + LocRM.GetString("OrdenesCompra") + @"</th>" +
                                                            @"<th scope=""col"" width=""70px"">" + LocRM.GetString("OrdenesVenta") + @"</th>" +
                                                            @"<th scope=""col"" width=""70px"">" + Resources.SupplyTrack.Release + @"</th>" +
                                                            @"<th scope=""col"" width=""70px"">" + LocRM.GetString("FacturasCompra") + @"</th>" +
                                                            @"<th scope=""col"" width=""70px"">" + LocRM.GetString("FacturasVenta") + @"</th></tr></table></div>";
                    grdWWithdrawal.Columns[6].HeaderText = LocRM.GetString("Estatus");

                    UbicacionBLL ubicacionBLL = new UbicacionBLL(loginInfo);

                    try
                    {
                        UbicacionFinder ubicacionFinder = new UbicacionFinder();
                        // When the BLL returns a default location, its data fills the location
                        // section. Both the postback lookup button and the popup opener are then
                        // hidden, so the other lookup handlers can no longer reach the location.
                        Ubicacion tmpUbicacion = ubicacionBLL.SelectLocationDefault();

                        if (tmpUbicacion != null)
                        {
                            hdnLocationNumber.Value = tmpUbicacion.IdUbicacion.ToString();
                            lblEntityData.Text = tmpUbicacion.IdUbicacion.ToString();
                            lblCompanyNameData.Text = tmpUbicacion.RazonSocial;
                            txtLocationNumber.Text = tmpUbicacion.NumeroUbicacion;
                            lblTypeData.Text = tmpUbicacion.TipoUbicacion;
                            lblAdressData.Text = tmpUbicacion.Domicilio;
                            lblCityData.Text = tmpUbicacion.Ciudad + "/" + tmpUbicacion.CP;
                            lblStateData.Text = tmpUbicacion.Estado;
                            lblCountryData.Text = tmpUbicacion.Pais;
                            btnLocationNumber.Visible = false;
                            btnSearchLocationNumber.Visible = false;
                        }
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                    }

                    tblWWithdrawal.Visible = false;
                    loadDropdownListCostCenter();
                    
                    // The end date defaults to today's date, written in the session culture's
                    // short date pattern, which is the same format loadGridWWithdrawal parses.
                    txtEndDate.Text = DateTime.Now.ToShortDateString();
                }

                // The check reads the value of the first entry in Request.Params. When that value
                // names the FC grid or the search button, the grids are rebound in that request
                // and grdWWithdrawal_PreRender registers its own script, so this one is skipped.
                if (!Request.Params.Get(0).Contains("grdWWithdrawalFC") && !Request.Params.Get(0).Contains("btnSearch"))
                {
                    // GridView.Rows counts only data rows, so the loop bound is one higher than
                    // that count; with 10 rows, j runs from 0 to 10, giving eleven calls. The
                    // client IDs are written without quotes, so the script refers to them as
                    // identifiers.
                    if (grdWWithdrawal.Rows.Count > 0)
                    {
                        ScriptManager.RegisterStartupScript(
                                                            udpSearchWWithdrawal, GetType(), "grid",
                                                            "for (var j = 0; j < " + (grdWWithdrawal.Rows.Count + 1) +
                                                            "; j++) igualarows(j, " + grdWWithdrawalFC.ClientID + ", " + grdWWithdrawal.ClientID + ");",
                                                            true);
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Called only on the first request; the items then persist in ViewState, so calling it
        /// again on a postback would add a second copy of every entry.
        /// </summary>
        private void loadDropdownListCostCenter()
        {
            LoginInfo loginInfo = getLoginInfo();
            CatCostCenterBLL catCostCenter = new CatCostCenterBLL(loginInfo);

            // The "-1" item goes in before the BLL call, so it is still present, as the only item,
            // when the catalog query fails.
            ddlCostCenter.Items.Add(new ListItem(LocRM.GetString("AllItemsCmb"), "-1")); //Seleccionar Todo

            try
            {
                CatalogFinder catCostCenterfinder = new CatalogFinder();
                // The finder carries the session culture, presumably so the BLL can return names
                // in the user's language; the Name of each entry is shown and IdCatalog becomes
                // the item value.
                catCostCenterfinder.Culture = loginInfo.Culture;

                IList<CatCostCenter> catCostCenterlist = catCostCenter.Select(catCostCenterfinder);

                foreach (CatCostCenter tmpCatCostCenter in catCostCenterlist)
                {
                    ddlCostCenter.Items.Add(new ListItem(tmpCatCostCenter.Name, tmpCatCostCenter.IdCatalog.ToString()));
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            // Selecting index 0 makes "all cost centers", value "-1", the starting choice.
            ddlCostCenter.SelectedIndex = 0;
        }

        /// <summary>
        /// Resolves a location either from the popup postback argument, taken as an id, or from the
        /// number typed in txtLocationNumber within the user's company, and fills the location
        /// section from the first match.
        /// </summary>
        protected void btnLocationNumber_Click(object sender, EventArgs e)
        {
            LoginInfo loginInfo = new LoginInfo
            {
                Culture = Session["culture"].ToString(),
                Login = Session["Login"].ToString(),
                IdCompany = Int32.Parse(Session["IdCompania"].ToString())
            };
            UbicacionFinder ubicacionFinder = new UbicacionFinder();
            UbicacionBLL ubicacionBLL = new UbicacionBLL(loginInfo);

            // A non-blank postback argument selects the id path. A non-numeric argument makes
            // Int32.Parse throw FormatException, which the catch below does not handle. An
            // argument of 0 or less leaves both the id and the number unset on the finder.
            if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID].Trim() != String.Empty)
            {
                if (Int32.Parse(Request.Params[postEventArgumentID].Trim()) > 0)
                    ubicacionFinder.IdUbicacion = Int32.Parse(Request.Params[postEventArgumentID].Trim());
            }
            else
            {
                ubicacionFinder.NumeroUbicacion = txtLocationNumber.Text.Trim();
                ubicacionFinder.IdCompany = loginInfo.IdCompany;
            }

            try
            {
                // Only the first element is used when several locations match; which one comes
                // first depends on the order returned by the BLL.
                IList<Ubicacion> lstTmpUbicacion = ubicacionBLL.Select(ubicacionFinder);

                if (lstTmpUbicacion.Count > 0)
                {
                    lblEntityData.Text = lstTmpUbicacion[0].NumeroEntidad;
                    lblCompanyNameData.Text = lstTmpUbicacion[0].RazonSocial;
                    txtLocationNumber.Text = lstTmpUbicacion[0].NumeroUbicacion;
                    lblTypeData.Text = lstTmpUbicacion[0].TipoUbicacion;
                    lblAdressData.Text = lstTmpUbicacion[0].Domicilio;
                    lblCityData.Text = lstTmpUbicacion[0].Ciudad + "/" + lstTmpUbicacion[0].CP;
                    lblStateData.Text = lstTmpUbicacion[0].Estado;
                    lblCountryData.Text = lstTmpUbicacion[0].Pais;
                    hdnLocationNumber.Value = lstTmpUbicacion[0].IdUbicacion.ToString();
                }
                else
                {
                    // On no match, only the message is set; the labels and hdnLocationNumber keep
                    // whatever they held before.
                    lblExceptions.Text = LocRM.GetString("1BLL0020");
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Resolves a part by the popup's id argument or by the typed company number, and fills
        /// txtPart, hdnPart and the description from the first result.
        /// </summary>
        protected void btnPart_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = Int32.Parse(Session["IdCompania"].ToString());
                ParteModeloFinder parteModeloFinder = new ParteModeloFinder();

                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID].Trim() != String.Empty)
                    parteModeloFinder.IdParteModelo = Int32.Parse(Request.Params[postEventArgumentID].Trim());
                else
                    parteModeloFinder.NumeroCompania = txtPart.Text.Trim();

                // Company and culture are set on both paths, so an id lookup is also limited to
                // the user's company.
                parteModeloFinder.IdCompania = loginInfo.IdCompany;
                parteModeloFinder.Culture = loginInfo.Culture;

                // The list starts empty, so when the BLL throws, the not-found branch below still
                // runs. The "+=" there appends the not-found text after the error message, and
                // both are shown.
                IList<Parte> lista = new List<Parte>();
                try
                {
                    ParteBLL parteBLL = new ParteBLL(loginInfo);
                    lista = parteBLL.Select(parteModeloFinder);
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                }
                if (lista != null && lista.Count > 0)
                {
                    txtPart.Text = lista[0].NumeroCompania;
                    // The id is cast to int before it becomes text, so the hidden field holds a
                    // plain integer string that Int32.Parse in loadGridWWithdrawal can read.
                    hdnPart.Value = ((int)lista[0].IdCatalog).ToString();
                    lblPartDescription.Text = lista[0].Description;
                }
                else
                {
                    // Clearing the textbox while leaving hdnPart unchanged is enough to turn the
                    // part filter off, because loadGridWWithdrawal requires both to be non-empty.
                    txtPart.Text = String.Empty;
                    lblExceptions.Text += LocRM.GetString("ParteNFound");
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Works like btnPart_Click, but queries ModeloBLL and fills the model fields; on no match
        /// it shows the same "ParteNFound" message as the part lookup.
        /// </summary>
        protected void btnModel_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = Int32.Parse(Session["IdCompania"].ToString());
                ParteModeloFinder parteModeloFinder = new ParteModeloFinder();

                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID].Trim() != String.Empty)
                    parteModeloFinder.IdParteModelo = Int32.Parse(Request.Params[postEventArgumentID].Trim());
                else
                    parteModeloFinder.NumeroCompania = txtModel.Text.Trim();

                parteModeloFinder.IdCompania = loginInfo.IdCompany;
                parteModeloFinder.Culture = loginInfo.Culture;

                IList<Modelo> lista = new List<Modelo>();
                try
                {
                    ModeloBLL modeloBLL = new ModeloBLL(loginInfo);
                    lista = modeloBLL.Select(parteModeloFinder);
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                }
                if (lista != null && lista.Count > 0)
                {
                    txtModel.Text = lista[0].NumeroCompania;
                    hdnModel.Value = lista[0].IdCatalog.ToString();
                    lblModelDescription.Text = lista[0].Description;
                }
                else
                {
                    txtModel.Text = String.Empty;
                    lblExceptions.Text += LocRM.GetString("ParteNFound");
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// The postback argument path fetches a single customer by id. The typed-number path
        /// searches by NumeroEntidad within the company and takes the first match.
        /// </summary>
        protected void btnCustomer_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = Int32.Parse(Session["IdCompania"].ToString());
                ClienteBLL clienteBLL = new ClienteBLL(loginInfo);

                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID].Trim() != String.Empty)
                {
                    Cliente tmpCliente = new Cliente();
                    try
                    {
                        tmpCliente = clienteBLL.Select(Int32.Parse(Request.Params[postEventArgumentID].Trim()));
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                    if (tmpCliente != null)
                    {
                        txtCustomer.Text = tmpCliente.NumeroEntidad;
                        lblCustomerDescription.Text = tmpCliente.RazonSocial;
                        hdnCustomer.Value = tmpCliente.IdEntidad.ToString();
                    }
                    else
                    {
                        // A null result from the id lookup shows message "1BLL0013", the same text
                        // as a failed number search.
                        lblExceptions.Text = LocRM.GetString("1BLL0013");
                    }
                }
                else
                {
                    EntidadFinder clienteFinder = new EntidadFinder();
                    clienteFinder.IdCompania = loginInfo.IdCompany;
                    clienteFinder.NumeroEntidad = txtCustomer.Text.Trim();

                    // Starting from an empty list makes the Count check read zero when Select
                    // throws, and the "=" in the else branch then replaces the error text with the
                    // not-found message.
                    IList<Cliente> lista = new List<Cliente>();
                    try
                    {
                        lista = clienteBLL.Select(clienteFinder);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                    if (lista.Count > 0)
                    {
                        txtCustomer.Text = lista[0].NumeroEntidad;
                        lblCustomerDescription.Text = lista[0].RazonSocial;
                        hdnCustomer.Value = lista[0].IdEntidad.ToString();
                    }
                    else
                    {
                        lblExceptions.Text = LocRM.GetString("1BLL0013");
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Mirrors btnCustomer_Click for suppliers, using ProveedorBLL and message "1BLL0012" when
        /// the number search finds nothing.
        /// </summary>
        protected void btnSupplier_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = Int32.Parse(Session["IdCompania"].ToString());
                ProveedorBLL proveedorBLL = new ProveedorBLL(loginInfo);

                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID].Trim() != String.Empty)
                {
                    Proveedor tmpProveedor = new Proveedor();
                    try
                    {
                        tmpProveedor = proveedorBLL.Select(Int32.Parse(Request.Params[postEventArgumentID].Trim()));
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                    // On the id path, a null supplier sets no message and leaves the supplier
                    // fields as they were.
                    if (tmpProveedor != null)
                    {
                        txtSupplier.Text = tmpProveedor.NumeroEntidad;
                        hdnSupplier.Value = tmpProveedor.IdEntidad.ToString();
                        lblSupplierDescription.Text = tmpProveedor.RazonSocial;
                    }
                }
                else
                {
                    EntidadFinder proveedorFinder = new EntidadFinder();
                    proveedorFinder.IdCompania = loginInfo.IdCompany;
                    proveedorFinder.NumeroEntidad = txtSupplier.Text.Trim();

                    IList<Proveedor> lista = new List<Proveedor>();
                    try
                    {
                        lista = proveedorBLL.Select(proveedorFinder);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                    if (lista.Count > 0)
                    {
                        txtSupplier.Text = lista[0].NumeroEntidad;
                        lblSupplierDescription.Text = lista[0].RazonSocial;
                        hdnSupplier.Value = lista[0].IdEntidad.ToString();
                    }
                    else
                    {
                        lblExceptions.Text = LocRM.GetString("1BLL0012");
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnSearch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // This outer catch covers SupplyTrackValidationException raised while the finder
                // is being filled, which happens outside loadGridWWithdrawal's own try around
                // Select.
                loadGridWWithdrawal();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Builds a WWithdrawalFinder from every filter on the page, queries WWithdrawalBLL once
        /// and binds the result to both grids. It is used by the search button and by paging, so a
        /// page change re-runs the query with the current filter values.
        /// </summary>
        private void loadGridWWithdrawal()
        {
            LoginInfo loginInfo = new LoginInfo
            {
                Culture = Session["culture"].ToString(),
                Login = Session["Login"].ToString(),
                IdCompany = Int32.Parse(Session["IdCompania"].ToString())
            };
            WWithdrawalBLL wWithdrawalBll = new WWithdrawalBLL(loginInfo);
            WWithdrawalFinder wWithdrawalFinder = new WWithdrawalFinder();

            // Each id filter needs both the hidden id and its visible textbox to be non-empty.
            // Clearing the textbox is therefore enough to drop a filter, even though the hidden
            // field may still hold an older id.
            if (!hdnLocationNumber.Value.Equals(String.Empty) && !txtLocationNumber.Text.Trim().Equals(String.Empty))
                wWithdrawalFinder.IdLocation = Int32.Parse(hdnLocationNumber.Value);

            wWithdrawalFinder.Number = txtWWithdrawalNumber.Text.Trim();
            // The current user's login is always sent, separate from LoginWWithdrawal, which
            // carries the "created by" text typed by the user.
            wWithdrawalFinder.Login = loginInfo.Login;
            wWithdrawalFinder.LoginWWithdrawal = txtCreatedBy.Text.Trim();
            wWithdrawalFinder.EquipmentNumber = txtEquipment.Text.Trim();
            wWithdrawalFinder.OrderNumber = txtOrder.Text.Trim();
            wWithdrawalFinder.InvoiceNumber = txtInvoice.Text.Trim();

            if (!hdnPart.Value.Equals(String.Empty) && !txtPart.Text.Trim().Equals(String.Empty))
                wWithdrawalFinder.IdPart = Int32.Parse(hdnPart.Value);

            if (!hdnModel.Value.Equals(String.Empty) && !txtModel.Text.Trim().Equals(String.Empty))
                wWithdrawalFinder.IdModel = Int32.Parse(hdnModel.Value);

            if (!hdnCustomer.Value.Equals(String.Empty) && !txtCustomer.Text.Trim().Equals(String.Empty))
                wWithdrawalFinder.IdCustomer = Int32.Parse(hdnCustomer.Value);

            if (!hdnSupplier.Value.Equals(String.Empty) && !txtSupplier.Text.Trim().Equals(String.Empty))
                wWithdrawalFinder.IdSupplier = Int32.Parse(hdnSupplier.Value);

            // The start date is parsed with the DateTimeFormat of the session culture, the same
            // culture used to write it into the box, so day and month order match the user's
            // format.
            if (!txtInitialDate.Text.Trim().Equals(String.Empty))
                wWithdrawalFinder.InitialDate = DateTime.Parse(txtInitialDate.Text.Trim(), CultureInfo.CreateSpecificCulture(Session["culture"].ToString()).DateTimeFormat);

            // DateTime.MaxValue's time of day is 23:59:59.9999999, and its long time string in the
            // current culture is appended to the typed date. A day d therefore becomes d at
            // 23:59:59, so records from the whole last day are included.
            if (!txtEndDate.Text.Trim().Equals(String.Empty))
                wWithdrawalFinder.EndDate = DateTime.Parse(txtEndDate.Text.Trim() + " " + DateTime.MaxValue.ToLongTimeString(), CultureInfo.CreateSpecificCulture(Session["culture"].ToString()).DateTimeFormat);

            wWithdrawalFinder.WithMissingQuantity = chkWithOut.Checked;
            wWithdrawalFinder.WithPendingQuantity = chkWarehouseRelation.Checked;

            // "-1" is the "all" item added by loadDropdownListCostCenter; any other value is a
            // catalog id and becomes the cost-center filter.
            if(ddlCostCenter.SelectedValue != "-1")
                wWithdrawalFinder.IdCostCenter = Int32.Parse(ddlCostCenter.SelectedValue);

            wWithdrawalFinder.ReleaseNumber = txtRelease.Text.Trim();
            // When no radio item is selected, SelectedValue is an empty string, and that empty
            // string is what the finder receives.
            wWithdrawalFinder.StatusValue = rdbStatus.SelectedValue;

            // If Select throws, this empty list is what gets bound, so the results table still
            // appears with no rows and the message shows in lblExceptions.
            IList<WWithdrawal> list = new List<WWithdrawal>();

            try
            {
                list = wWithdrawalBll.Select(wWithdrawalFinder);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            tblWWithdrawal.Visible = true;
            grdWWithdrawal.DataSource = grdWWithdrawalFC.DataSource = list;
            // The first DataBind is needed so that PageCount is known. The footer is then shown
            // only when there is more than one page, and the grid is bound again so the new
            // ShowFooter value takes effect.
            grdWWithdrawal.DataBind();
            grdWWithdrawal.ShowFooter = (grdWWithdrawal.PageCount == 1 ? false : true);
            grdWWithdrawal.DataBind();
            // The FC grid is bound once, after the main grid, from the same list assigned above,
            // so both grids page over the same records.
            grdWWithdrawalFC.DataBind();
        }

        /// <summary>
        /// Resets the search fields to their starting state. The end date goes back to today, and
        /// both grids are bound to null so no old rows remain in ViewState.
        /// </summary>
        protected void btnNewSearch_Click(object sender, EventArgs e)
        {
            #region Clean all form

            lblEntityData.Text = String.Empty;
            lblCompanyNameData.Text = String.Empty;
            lblAdressData.Text = String.Empty;
            lblCityData.Text = String.Empty;
            lblStateData.Text = String.Empty;
            lblCountryData.Text = String.Empty;
            lblTypeData.Text = String.Empty;
            hdnLocationNumber.Value = String.Empty;
            txtLocationNumber.Text = String.Empty;
            txtWWithdrawalNumber.Text = String.Empty;
            txtCreatedBy.Text = String.Empty;
            txtEquipment.Text = String.Empty;
            txtOrder.Text = String.Empty;
            txtInvoice.Text = String.Empty;
            txtPart.Text = String.Empty;
            hdnPart.Value = String.Empty;
            txtModel.Text = String.Empty;
            hdnModel.Value = String.Empty;
            txtCustomer.Text = String.Empty;
            hdnCustomer.Value = String.Empty;
            txtEndDate.Text = DateTime.Now.ToShortDateString();
            txtInitialDate.Text = String.Empty;
            grdWWithdrawal.DataSource = null;
            grdWWithdrawal.DataBind();
            grdWWithdrawalFC.DataSource = null;
            grdWWithdrawalFC.DataBind();
            tblWWithdrawal.Visible = false;

            #endregion Clean all form
        }

        /// <summary>
        /// Opens the page for creating a new withdrawal; Response.Redirect ends the current
        /// request.
        /// </summary>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_AddWWithdrawal.aspx");
        }

        /// <summary>
        /// For each data row, turns each nested list (suppliers, customers, orders, release,
        /// invoices) into one display. Zero rows shows "--"; more than one shows a button whose
        /// onmouseover calls cambia_hover with its panel; exactly one copies that single entry into
        /// the row. The nested GridViews must already be bound when this runs, because their
        /// Rows.Count decides which case applies.
        /// </summary>
        protected void grdWWithdrawalDetails_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    // GridView writes "&nbsp;" for an empty bound value, so both the empty string
                    // and "&nbsp;" count as "no value". In that case a label with the
                    // MerchandiseWarehouse text is added to the cell.
                    if (e.Row.Cells[0].Text == string.Empty || e.Row.Cells[0].Text == "&nbsp;")
                    {
                        Label lblRackBarcode = new Label();
                        lblRackBarcode.Text = LocRM.GetString("MerchandiseWarehouse");
                        e.Row.Cells[0].Controls.Add(lblRackBarcode);

                    }

                    // Each block starts with the label shown and the button hidden, and only the
                    // more-than-one case swaps them.
                    Label lblSupplier = e.Row.FindControl("lblSupplier") as Label;
                    Button btnSupplier = e.Row.FindControl("btnSupplier") as Button;
                    
                    lblSupplier.Visible = true;
                    btnSupplier.Visible = false;

                    if ((e.Row.FindControl("grdSupplier") as GridView).Rows.Count == 0)
                        lblSupplier.Text = "--";

                    else if ((e.Row.FindControl("grdSupplier") as GridView).Rows.Count > 1)
                    {
                        btnSupplier.Attributes.Add("onmouseover", "cambia_hover(" + btnSupplier.ClientID + "," + (e.Row.FindControl("pnlSupplier") as Panel).ClientID + ")");

                        lblSupplier.Visible = false;
                        btnSupplier.Visible = true;

                    }
                    else
                    {
                        // With a single supplier, its lblSupplierNC text is used when non-empty;
                        // otherwise its lblSupplierRS text is used.
                        lblSupplier.Text = ((((e.Row.FindControl("grdSupplier") as GridView).Rows[0].FindControl("lblSupplierNC") as Label).Text == string.Empty) ? ((e.Row.FindControl("grdSupplier") as GridView).Rows[0].Cells[0].FindControl("lblSupplierRS") as Label).Text : ((e.Row.FindControl("grdSupplier") as GridView).Rows[0].Cells[0].FindControl("lblSupplierNC") as Label).Text);
                    }


                    Label lblCustomer = e.Row.FindControl("lblCustomer") as Label;
                    Button btnCustomer = e.Row.FindControl("btnCustomer") as Button;
                    
                    lblCustomer.Visible = true;
                    btnCustomer.Visible = false;

                    if ((e.Row.FindControl("grdCustomer") as GridView).Rows.Count == 0)
                        lblCustomer.Text = "--";
                    
                    else if ((e.Row.FindControl("grdCustomer") as GridView).Rows.Count > 1)
                    {
                        btnCustomer.Attributes.Add("onmouseover", "cambia_hover(" + btnCustomer.ClientID + "," + (e.Row.FindControl("pnlCustomer") as Panel).ClientID + ")");
                        
                        lblCustomer.Visible = false;
                        btnCustomer.Visible = true;

                    }
                    else
                    {
                        lblCustomer.Text = ((((e.Row.FindControl("grdCustomer") as GridView).Rows[0].FindControl("lblCustomerNC") as Label).Text == string.Empty) ? ((e.Row.FindControl("grdCustomer") as GridView).Rows[0].FindControl("lblCustomerRS") as Label).Text : ((e.Row.FindControl("grdCustomer") as GridView).Rows[0].FindControl("lblCustomerNC") as Label).Text);
                    }

                    Label lblPurchaseOrders = e.Row.FindControl("lblPurchaseOrders") as Label;
                    Button btnPurchaseOrders = e.Row.FindControl("btnPurchaseOrders") as Button;
                                        
                    lblPurchaseOrders.Visible = true;
                    btnPurchaseOrders.Visible = false;

                    if ((e.Row.FindControl("grdPurchaseOrders") as GridView).Rows.Count == 0)
                        lblPurchaseOrders.Text = "--";
                    
                    else if ((e.Row.FindControl("grdPurchaseOrders") as GridView).Rows.Count > 1)
                    {
                        btnPurchaseOrders.Attributes.Add("onmouseover", "cambia_hover(" + btnPurchaseOrders.ClientID + "," + (e.Row.FindControl("pnlPurchaseOrders") as Panel).ClientID + ")");

                        lblPurchaseOrders.Visible = false;
                        btnPurchaseOrders.Visible = true;

                    }
                    else
                    {
                        // Adding the nested cell's first control to the outer cell removes it from
                        // the nested grid, since a control has a single parent. The label then
                        // adds " / " and the date from nested cell 1, so the cell reads "<order
                        // control> / <date>".
                        e.Row.Cells[3].Controls.AddAt(0, (e.Row.FindControl("grdPurchaseOrders") as GridView).Rows[0].Cells[0].Controls[0]);
                        lblPurchaseOrders.Text = " / " + (e.Row.FindControl("grdPurchaseOrders") as GridView).Rows[0].Cells[1].Text;
                        
                    }
                    
                    
                    Label lblSaleOrders = e.Row.FindControl("lblSaleOrders") as Label;
                    Button btnSaleOrders = e.Row.FindControl("btnSaleOrders") as Button;

                    lblSaleOrders.Visible = true;
                    btnSaleOrders.Visible = false;

                    if ((e.Row.FindControl("grdSaleOrders") as GridView).Rows.Count == 0)
                        lblSaleOrders.Text = "--";
                    
                    else if ((e.Row.FindControl("grdSaleOrders") as GridView).Rows.Count > 1)
                    {
                        btnSaleOrders.Attributes.Add("onmouseover", "cambia_hover(" + btnSaleOrders.ClientID + "," + (e.Row.FindControl("pnlSaleOrders") as Panel).ClientID + ")");

                        lblSaleOrders.Visible = false;
                        btnSaleOrders.Visible = true;

                    }
                    else
                    {
                        e.Row.Cells[4].Controls.AddAt(0, (e.Row.FindControl("grdSaleOrders") as GridView).Rows[0].Cells[0].Controls[0]);
                        lblSaleOrders.Text = " / " + (e.Row.FindControl("grdSaleOrders") as GridView).Rows[0].Cells[1].Text;                        
                    }


                    Label lblRelease = e.Row.FindControl("lblRelease") as Label;
                    Button btnRelease = e.Row.FindControl("btnRelease") as Button;

                    lblRelease.Visible = true;
                    btnRelease.Visible = false;

                    if ((e.Row.FindControl("grdRelease") as GridView).Rows.Count == 0)
                        lblRelease.Text = "--";
                    
                    else if ((e.Row.FindControl("grdRelease") as GridView).Rows.Count > 1)
                    {
                        btnRelease.Attributes.Add("onmouseover", "cambia_hover(" + btnRelease.ClientID + "," + (e.Row.FindControl("pnlRelease") as Panel).ClientID + ")");

                        lblRelease.Visible = false;
                        btnRelease.Visible = true;

                    }
                    else
                    {
                        // A single release shows only the moved control; the label is hidden, so
                        // no " / " part is added, unlike the order and invoice columns.
                        lblRelease.Visible = false;
                        e.Row.Cells[5].Controls.AddAt(0, (e.Row.FindControl("grdRelease") as GridView).Rows[0].Cells[0].Controls[0]);                        
                    }

                    Label lblPurchaseInvoices = e.Row.FindControl("lblPurchaseInvoices") as Label;
                    Button btnPurchaseInvoices = e.Row.FindControl("btnPurchaseInvoices") as Button;

                    lblPurchaseInvoices.Visible = true;
                    btnPurchaseInvoices.Visible = false;

                    if ((e.Row.FindControl("grdPurchaseInvoices") as GridView).Rows.Count == 0)
                        lblPurchaseInvoices.Text = "--";
                    
                    else if ((e.Row.FindControl("grdPurchaseInvoices") as GridView).Rows.Count > 1)
                    {
                        btnPurchaseInvoices.Attributes.Add("onmouseover", "cambia_hover(" + btnPurchaseInvoices.ClientID + "," + (e.Row.FindControl("pnlPurchaseInvoices") as Panel).ClientID + ")");

                        lblPurchaseInvoices.Visible = false;
                        btnPurchaseInvoices.Visible = true;

                    }
                    else
                    {
                        // Purchase invoices go to outer cell 6 and sale invoices to cell 7. Each
                        // cell index must match where the related label and button sit in the
                        // markup.
                        e.Row.Cells[6].Controls.AddAt(0, (e.Row.FindControl("grdPurchaseInvoices") as GridView).Rows[0].Cells[0].Controls[0]);
                        lblPurchaseInvoices.Text = " / " + (e.Row.FindControl("grdPurchaseInvoices") as GridView).Rows[0].Cells[1].Text;

                    }

                    Label lblSaleInvoices = e.Row.FindControl("lblSaleInvoices") as Label;
                    Button btnSaleInvoices = e.Row.FindControl("btnSaleInvoices") as Button;

                    lblSaleInvoices.Visible = true;
                    btnSaleInvoices.Visible = false;

                    if ((e.Row.FindControl("grdSaleInvoices") as GridView).Rows.Count == 0)
                        lblSaleInvoices.Text = "--";
                    
                    else if ((e.Row.FindControl("grdSaleInvoices") as GridView).Rows.Count > 1)
                    {
                        btnSaleInvoices.Attributes.Add("onmouseover", "cambia_hover(" + btnSaleInvoices.ClientID + "," + (e.Row.FindControl("pnlSaleInvoices") as Panel).ClientID + ")");

                        lblSaleInvoices.Visible = false;
                        btnSaleInvoices.Visible = true;

                    }
                    else
                    {
                        e.Row.Cells[7].Controls.AddAt(0, (e.Row.FindControl("grdSaleInvoices") as GridView).Rows[0].Cells[0].Controls[0]);
                        lblSaleInvoices.Text = " / " + (e.Row.FindControl("grdSaleInvoices") as GridView).Rows[0].Cells[1].Text;

                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// The header cell takes the localized "Proveedor" caption. In each data row, the chained
        /// assignment makes lblSupplierNC visible only when its text is non-empty and shows
        /// lblSupplierRS otherwise, so exactly one of the two is visible.
        /// </summary>
        protected void grdSupplier_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.Header)
                    e.Row.Cells[0].Text = LocRM.GetString("Proveedor");

                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    Label lblSupplierNC = e.Row.Cells[0].FindControl("lblSupplierNC") as Label;
                    Label lblSupplierRS = e.Row.Cells[0].FindControl("lblSupplierRS") as Label;

                    lblSupplierRS.Visible = !(lblSupplierNC.Visible = lblSupplierNC.Text != string.Empty);
                }

            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }

        }

        /// <summary>
        /// Same rule as grdSupplier_OnRowDataBound for customers: the NC label wins when it has
        /// text, and the RS label is the fallback.
        /// </summary>
        protected void grdCustomer_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.Header)
                    e.Row.Cells[0].Text = LocRM.GetString("Cliente");

                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    Label lblCustomerNC = e.Row.Cells[0].FindControl("lblCustomerNC") as Label;
                    Label lblCustomerRS = e.Row.Cells[0].FindControl("lblCustomerRS") as Label;

                    lblCustomerRS.Visible = !(lblCustomerNC.Visible = lblCustomerNC.Text != string.Empty);
                }

            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }

        }

        /// <summary>
        /// Sets only the header captions. Column 0 holds the order and column 1 its date, the
        /// layout the details handler relies on when it reads Cells[1].Text.
        /// </summary>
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

        /// <summary>
        /// Localizes the single header column of the release grid from the Resources.SupplyTrack
        /// class.
        /// </summary>
        protected void grdRelease_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.Header)
                {
                    e.Row.Cells[0].Text = Resources.SupplyTrack.ReleaseNumber;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        
        /// <summary>
        /// Column 0 is the sale order and column 1 its date, the same two-column layout as the
        /// purchase orders grid.
        /// </summary>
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

        /// <summary>
        /// Labels the invoice number and invoice date columns; the details handler moves column 0's
        /// control and reads column 1's text.
        /// </summary>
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

        /// <summary>
        /// Same two-column header setup as the purchase invoices grid, with the sale invoice
        /// caption.
        /// </summary>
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
        /// Header and footer rows have RowIndex -1, so only data rows are translated. A status code
        /// with no matching case keeps its raw text.
        /// </summary>
        protected void grdWWithdrawal_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowIndex > -1)
                {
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
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Both grids get the new page index through the chained assignment, and the data is then
        /// queried and bound again with the current filters, so the two grids always show the same
        /// page.
        /// </summary>
        protected void grdWWithdrawalFC_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                GridView tmpGridView = (GridView)sender;
                grdWWithdrawal.PageIndex = tmpGridView.PageIndex = e.NewPageIndex;
                loadGridWWithdrawal();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }

        }

        /// <summary>
        /// The script is registered against udpSearchWWithdrawal, so ScriptManager sends it with
        /// async postbacks that refresh that panel. The loop runs one more time than the data row
        /// count, with the client IDs quoted as strings, and any script error is shown in an alert.
        /// </summary>
        protected void grdWWithdrawal_PreRender(object sender, EventArgs e)
        {
            try
            {
                if (grdWWithdrawalFC.Rows.Count > 0)
                    ScriptManager.RegisterStartupScript(
                       udpSearchWWithdrawal, typeof(Page),
                       "grdWWithdrawal",
                       "try{" +
                            "for (var j = 0; j < " + (grdWWithdrawal.Rows.Count + 1) + "; j++) {" +
                                "igualarows(j, '" + grdWWithdrawalFC.ClientID + "','" + grdWWithdrawal.ClientID + "');" +
                            "}" +
                       "}catch(ex){alert(ex.message);}",
                    true);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
    } // end of the class
} //End of namespace
