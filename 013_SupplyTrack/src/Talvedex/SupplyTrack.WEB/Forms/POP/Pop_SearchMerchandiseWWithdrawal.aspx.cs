/*
 * Searches a location's available merchandise, both loose reception details and packages, and adds
 * the rows the user checks to one withdrawal, held in ViewState["IdWWithdrawal"]. Page_Load checks
 * the role, sets the culture, registers the search popup scripts and, on first load, reads the
 * location and either a withdrawal detail (which locks the part and supplier fields) or a
 * withdrawal id from the query string. The validate handlers fill hidden id fields, which default
 * to "-1" when nothing is chosen. btnSearch binds both grids from those ids and the filter
 * controls, and the RowDataBound handlers collapse one-item nested grids into plain text. btnAdd
 * gathers the checked rows, passes them to WWithdrawalBLL.AddMerchandise, then either reloads or
 * closes the window.
 */
#region

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Web.UI;
using System.Web.UI.WebControls;
using DrameTec.Calendar2;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Scripts;
using AjaxControlToolkit;

#endregion

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchMerchandiseWWithdrawal : SupplyTrackPage
    {
        /// <summary>
        /// Created anew on every request in Page_Load, which runs before the postback and
        /// data-binding events, so Labels and the RowDataBound handlers can rely on it already
        /// being set.
        /// </summary>
        protected ResourceManager LocRM;

        #region Events

        #region Page_Load

        protected void Page_Load(object sender, EventArgs e) {
            var securityBLL = new SecurityBLL(Session["objLoginInfo"] as LoginInfo);
            // Response.Redirect with a single argument ends the response, so nothing below runs
            // for a user without role "1075".
            if (!securityBLL.IsInRole("1075")) Response.Redirect("~/formas/noacceso.aspx");

            // Both cultures come from Session["Culture"], so DateTime.Parse and decimal.Parse in
            // the grid loaders and btnAdd read dates and numbers in the user's format; a missing
            // session value makes ToString throw a NullReferenceException here.
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["Culture"].ToString());
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["Culture"].ToString());
            // The base name of the resource set is read from the AppStrings application setting
            // and looked up in this assembly.
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

            // Label text survives postbacks through view state, so it is cleared here; otherwise a
            // message from an earlier request would stay visible.
            lblMessage.Text = string.Empty;
            calDate.CultureName = Session["Culture"].ToString();
            Page.Title = LocRM.GetString("SearchMerchandizeCargoRelease");

            //Registramos los scripts que abren las ventanas de busqueda
            var script = new Script();
            // Each block defines a client function that opens a search page at a given size and
            // receives the client ids of a validate button and a target textbox; the validate
            // handlers below read the posted event argument, which is how a popup's selection
            // reaches the server.
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchPart"))
                ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchPart", script.OpenPopUpWindow("OpenWindowSearchPart", "Pop_SearchParts.aspx", btnValidatePart.ClientID, txtPartModel.ClientID, 700, 550), true);
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchModel"))
                ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchModel", script.OpenPopUpWindow("OpenWindowSearchModel", "Pop_SearchModels.aspx", btnValidateModel.ClientID, txtPartModel.ClientID, 700, 550), true);
            // The supplier and customer variants open the same entity search page and differ only
            // in the code passed ("P" or "L") and in the validate button they target.
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchSupplier"))
                ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchSupplier", script.OpenPopUpWindow("OpenWindowSearchSupplier", "Pop_SearchEntity.aspx", btnValidateSupplier.ClientID, txtSupplierCustomer.ClientID, "P", 700, 500), true);
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCustomer"))
                ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchCustomer", script.OpenPopUpWindow("OpenWindowSearchCustomer", "Pop_SearchEntity.aspx", btnValidateCustomer.ClientID, txtSupplierCustomer.ClientID, "L", 700, 500), true);

            // First load only: every value set in this block persists through view state, control
            // state or hidden fields. When no IdWWithdrawalDetail is given, IdWWithdrawal must be
            // in the query string, because int.Parse on a missing value throws.
            if (!IsPostBack)
            {
                //Recuperamos el ID de la cartera, en caso de que no se reciba asignamos -1
                ViewState["IdLocation"] = ViewState["IdWWithdrawal"] = -1;

                //Recuperamos el ID de la localidad
                try
                {
                    // If the parameter is missing or not numeric, IdLocation stays -1 and only a
                    // message is shown; the grid loaders later parse the same query string value
                    // again without a catch.
                    ViewState["IdLocation"] = int.Parse(Request.QueryString["IdLocation"]);
                }
                catch
                {
                    // The " (URL)" suffix marks that the bad value came from the query string.
                    lblMessage.Text = LocRM.GetString("1BLL139") + " (URL)";
                }

                //Inicializamos las variables
                hdnIdCustomer.Value = hdnIdSupplier.Value = hdnPartModelId.Value = "-1";
                // The status list must be filled before the detail branch sets
                // ddlStatus.SelectedValue, because a list control rejects a selected value that is
                // not among its items.
                loadStatus();

                //Si el usuario va a agregar una mercancia que espera regreso, lo enviamos a la VentanaB y como
                //recibimos el ID del detalle de cargo en la URL, llenamos la pantalla con ese detalle
                if (Request.QueryString["IdWWithdrawalDetail"] != null)
                {
                    // This branch runs when the page is opened for a specific withdrawal detail;
                    // the detail fills the screen and fixes the part/model and supplier/customer
                    // filters.
                    var wwdBLL = new WWithdrawalDetailsBLL(getLoginInfo());
                    // A non-numeric IdWWithdrawalDetail makes int.Parse throw here; nothing
                    // catches it.
                    var wwd = wwdBLL.Select(int.Parse(Request.QueryString["IdWWithdrawalDetail"]));

                    lblCumInfo.Text = wwd.CUM;
                    lblShippedQtyInfo.Text = wwd.ShippedQuantity.ToString();
                    lblPendingQtyInfo.Text = wwd.PendingQuantity.ToString();

                    txtPartModel.Text = wwd.PartModelNumber;
                    lblPartModelDescription.Text = wwd.PartModelDescription;
                    // IdPart equal to -1 means the detail refers to a model, so the model id is
                    // stored instead. Example: IdPart 15 gives "15"; IdPart -1 with IdModel 8
                    // gives "8".
                    hdnPartModelId.Value = (wwd.IdPart != -1 ? wwd.IdPart : wwd.IdModel).ToString();

                    // Status is fixed to the detail's own value and locked, so searches in this
                    // mode always use that status.
                    ddlStatus.SelectedValue = wwd.IdStatusWMS.ToString();
                    ddlStatus.Enabled = false;
                    // In detail mode the withdrawal id comes from the detail record, not from the
                    // query string.
                    ViewState["IdWWithdrawal"] = wwd.IdWWithdrawal;
                    // Both hidden ids are copied, and the grid loaders pass both to their finders
                    // whatever the radio buttons say.
                    hdnIdSupplier.Value = wwd.IdSupplier.ToString();
                    hdnIdCustomer.Value = wwd.IdCustomer.ToString();

                    txtSupplierCustomer.Text = wwd.SupplierCustomerNumber;
                    lblSupplierCustomerDescription.Text = wwd.SupplierCustomer;

                    //Al ser la VentanaB no se puede hacer el cambio de la parte o modelo, supplier o customer
                    rdbModel.Enabled = rdbPart.Enabled = false;
                    // The part/model textbox shares its value between the part and model modes,
                    // and only the part validate button is disabled because the part and supplier
                    // controls are the ones shown when rdbPart is checked.
                    txtPartModel.Enabled = false;
                    btnValidatePart.Enabled = false;
                    // The search buttons are HTML controls, so they use Disabled rather than the
                    // Enabled property of the web controls above.
                    btnSearchPart.Disabled = true;
                    txtSupplierCustomer.Enabled = false;
                    btnValidateSupplier.Enabled = false;
                    btnSearchSupplier.Disabled = true;

                    //Se muestran los datos de cumulado y saldos
                    lblCum.Visible = lblCumInfo.Visible = lblShippedQty.Visible = lblShippedQtyInfo.Visible = lblPendingQty.Visible = lblPendingQtyInfo.Visible = true;
                }
                else
                    ViewState["IdWWithdrawal"] = int.Parse(Request.QueryString["IdWWithdrawal"]);

                //Traduccion
                Labels();

                //Cargamos las WMSLocations
                loadWMSLocation();
            }

            //Habilito o inhabilito los controles correspondientes dependiendo del radiobutton que este seleccionado
            if (rdbPart.Checked)
            {
                // Part mode pairs with supplier and model mode pairs with customer: this shows the
                // supplier box and the part and supplier search/validate divs and hides the
                // customer and model ones; the else branch does the reverse. It runs on every
                // request, so the layout follows the radio state posted back.
                divSupplier.Attributes.Add("style", "display: block;");
                divSearchPart.Attributes.Add("style", "display: block;");
                divValidatePart.Attributes.Add("style", "display: block;");

                divSearchSupplier.Attributes.Add("style", "display: block;");
                divValidateSupplier.Attributes.Add("style", "display: block;");

                divCustomer.Attributes.Add("style", "display: none;");
                divSearchModel.Attributes.Add("style", "display: none;");
                divValidateModel.Attributes.Add("style", "display: none;");
                divSearchCustomer.Attributes.Add("style", "display: none;");
                divValidateCustomer.Attributes.Add("style", "display: none;");
            }
            else
            {
                divSearchPart.Attributes.Add("style", "display: none;");
                divValidatePart.Attributes.Add("style", "display: none;");

                divSearchSupplier.Attributes.Add("style", "display: none;");
                divValidateSupplier.Attributes.Add("style", "display: none;");
                divSupplier.Attributes.Add("style", "display: none;");

                divCustomer.Attributes.Add("style", "display: block;");
                divSearchModel.Attributes.Add("style", "display: block;");
                divValidateModel.Attributes.Add("style", "display: block;");
                divSearchCustomer.Attributes.Add("style", "display: block;");
                divValidateCustomer.Attributes.Add("style", "display: block;");
            }
        }

        #endregion

        #region Labels

        /// <summary>
        /// Cambia los nombres de las etiquetas
        /// </summary>
        protected void Labels()
        {
            // Runs once on first load; the texts persist through view state on later postbacks.
            rdbPart.Text = LocRM.GetString("Parte");
            rdbModel.Text = LocRM.GetString("Modelo");
            lblSupplier.Text = LocRM.GetString("Proveedor");
            lblCustomer.Text = LocRM.GetString("Cliente");

            lblCum.Text = LocRM.GetString("CUM") + ":";
            // Some texts come from the strongly typed Resources.SupplyTrack class rather than
            // LocRM; both follow the UI culture set in Page_Load.
            lblShippedQty.Text = Resources.SupplyTrack.ShippedQuantity + ":";
            lblPendingQty.Text = LocRM.GetString("PendingRelateQuantity") + ":";
            lblRelease.Text = Resources.SupplyTrack.ReleaseNumber;

            lblReception.Text = LocRM.GetString("NoRecepcion");
            lblDate.Text = LocRM.GetString("Fecha");
            lblDateFormat.Text = LocRM.GetString("FormatoFecha");
            rdbAsc.Text = LocRM.GetString("upward");
            rdbDesc.Text = LocRM.GetString("downward");
            lblInvoice.Text = LocRM.GetString("Factura");
            lblOrder.Text = LocRM.GetString("Orden");
            lblStatus.Text = LocRM.GetString("Estatus");
            lblWMSLocation.Text = LocRM.GetString("WMSLocation");

            lblWithoutPackageTitle.Text = LocRM.GetString("MercanciasinEmpaque");
            lblPackagesTitle.Text = LocRM.GetString("Empaques");

            btnSearch.Text = LocRM.GetString("SearchAvailableMerchandize");
            btnAdd.Text = LocRM.GetString("Add");

            //Entidad
            grdWithoutMerchandise.Columns[0].HeaderText = LocRM.GetString("NoRecepcion");
            // Column indexes must match the column order in the markup (0 to 14); the RowDataBound
            // handler relies on index 8 being the serial column.
            grdWithoutMerchandise.Columns[1].HeaderText = LocRM.GetString("Date");
            grdWithoutMerchandise.Columns[2].HeaderText = LocRM.GetString("Proveedor") + " / " + LocRM.GetString("Cliente");
            grdWithoutMerchandise.Columns[3].HeaderText = LocRM.GetString("Orden");
            grdWithoutMerchandise.Columns[4].HeaderText = Resources.SupplyTrack.Release;
            grdWithoutMerchandise.Columns[5].HeaderText = LocRM.GetString("Factura");
            grdWithoutMerchandise.Columns[6].HeaderText = LocRM.GetString("Parte") + " / " + LocRM.GetString("Modelo");
            grdWithoutMerchandise.Columns[7].HeaderText = LocRM.GetString("Descripcion");
            grdWithoutMerchandise.Columns[8].HeaderText = LocRM.GetString("Serie");
            grdWithoutMerchandise.Columns[9].HeaderText = LocRM.GetString("QtyinExistence");
            grdWithoutMerchandise.Columns[10].HeaderText = LocRM.GetString("UMC");
            grdWithoutMerchandise.Columns[11].HeaderText = LocRM.GetString("Estatus");
            grdWithoutMerchandise.Columns[12].HeaderText = LocRM.GetString("WMSLocation");
            grdWithoutMerchandise.Columns[13].HeaderText = LocRM.GetString("Quantity");
            grdWithoutMerchandise.Columns[14].HeaderText = LocRM.GetString("Add");

            //Package
            grdPackagesFC.Columns[0].HeaderText = LocRM.GetString("NoRecepcion");
            // grdPackagesFC only gets a header for its first column, while grdPackages holds the
            // remaining columns; both are bound to the same list in loadGridPackage and lined up
            // by the script registered in grdPackages_PreRender.
            grdPackages.Columns[0].HeaderText = LocRM.GetString("Date");
            grdPackages.Columns[1].HeaderText = LocRM.GetString("Quantity");
            grdPackages.Columns[2].HeaderText = LocRM.GetString("Identificador");
            grdPackages.Columns[3].HeaderText = LocRM.GetString("Empaque");
            // The package content column header is a nested table of fixed-width headings, in the
            // order supplier/customer, order, release, invoice, part/model and the rest;
            // grdPackageContent_RowDataBound writes into cells 1 to 3 of that same order.
            grdPackages.Columns[4].HeaderText = "<div><table style=\"width:790px;\"><tr align=\"center\" style=\"color:#0c1a35;background-color:transparent;font-weight:bold;\">" +
                                                    "<th scope=\"col\" width=\"100px\">" + LocRM.GetString("Proveedor") + " / " + LocRM.GetString("Cliente") + "</th>" +
                                                    "<th scope=\"col\" width=\"80px\">" + LocRM.GetString("Orden") + "</th>" +
                                                    "<th scope=\"col\" width=\"80px\">" + Resources.SupplyTrack.ReleaseNumber + "</th>" +
                                                    "<th scope=\"col\" width=\"80px\">" + LocRM.GetString("Factura") + "</th>" +
                                                    "<th scope=\"col\" width=\"80px\">" + LocRM.GetString("Parte") + " / " + LocRM.GetString("Modelo") + "</th>" +
                                                    "<th scope=\"col\" width=\"120px\">" + LocRM.GetString("Descripcion") + "</th>" +
                                                    "<th scope=\"col\" width=\"120px\">" + LocRM.GetString("CantidadporEmpaque") + "</th>" +
                                                    "<th scope=\"col\" width=\"80px\">" + LocRM.GetString("Total") + "</th>" +
                                                    "<th scope=\"col\" width=\"80px\">" + LocRM.GetString("QtyinExistence") + "</th><th scope=\"col\" width=\"50px\">" + LocRM.GetString("UMC") + "</th></tr></table></div>";
            grdPackages.Columns[5].HeaderText = LocRM.GetString("Estatus");
            grdPackages.Columns[6].HeaderText = LocRM.GetString("WMSLocation");
            grdPackages.Columns[7].HeaderText = LocRM.GetString("Empaques");
            grdPackages.Columns[8].HeaderText = LocRM.GetString("Add");
        }

        #endregion

        #region btnValidatePart_Click

        /// <summary>
        /// Resolves the typed or picked part into hdnPartModelId, txtPartModel and the description
        /// label; the grids later filter on the hidden id.
        /// </summary>
        protected void btnValidatePart_Click(object sender, EventArgs e) {
            try {
                // Evaluamos si el control que ejecuto el evento postback es la ventana popup
                string idPartModel;
                // A popup selection posts back with the chosen id as event argument; when the page
                // itself is passed as sender, the posted argument is ignored and the hidden field
                // is used.
                if (Request.Params[postEventArgumentID] != null && !sender.Equals(this))
                    idPartModel = Request.Params[postEventArgumentID].Trim();
                else
                    idPartModel = hdnPartModelId.Value;

                // When both the id and the text are empty, nothing is looked up and the fields are
                // left as they are.
                if (idPartModel != string.Empty || txtPartModel.Text != string.Empty) {
                    ParteModeloFinder finder = new ParteModeloFinder();

                    // The id takes priority over the typed number. Because hdnPartModelId starts
                    // as "-1", not empty, the text branch is used only when the id is empty.
                    if (idPartModel != string.Empty)
                        finder.IdParteModelo = int.Parse(idPartModel);
                    else
                        finder.NumeroCompania = txtPartModel.Text;

                    finder.IdCompania = int.Parse(Session["IdCompania"].ToString());
                    finder.Culture = Session["culture"].ToString();

                    IList<Parte> lstParts = null;
                    // The inner catch keeps a BLL validation error from skipping the not-found
                    // handling: lstParts stays null and the else branch runs.
                    try {
                        var partModelBLL = new ParteBLL(getLoginInfo());
                        lstParts = partModelBLL.Select(finder);
                    } catch (SupplyTrackValidationException ex) {
                        lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                    }

                    // Only an exact single match is accepted; zero or several matches clear the
                    // textbox and append ParteNFound after any error already in lblMessage. The
                    // hidden id is not reset in that case.
                    if (lstParts != null && lstParts.Count == 1) {
                        txtPartModel.Text = lstParts[0].NumeroCompania;
                        lblPartModelDescription.Text = lstParts[0].Description;
                        // The catalog id of the match becomes the hidden id used as IdPartModel or
                        // IdPart by the grid loaders.
                        hdnPartModelId.Value = Convert.ToInt32(lstParts[0].IdCatalog).ToString();
                    } else {
                        txtPartModel.Text = string.Empty;
                        lblMessage.Text += LocRM.GetString("ParteNFound");
                    }
                }
            } catch (SupplyTrackValidationException ex) {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion

        #region btnValidateModel_Click

        /// <summary>
        /// Same flow as btnValidatePart_Click, but looks up models through ModeloBLL and reports
        /// ModeloNFound.
        /// </summary>
        protected void btnValidateModel_Click(object sender, EventArgs e) {
            try {
                // Evaluamos si el control que ejecuto el evento postback es la ventana popup
                string idPartModel;
                if (Request.Params[postEventArgumentID] != null && !sender.Equals(this))
                    idPartModel = Request.Params[postEventArgumentID].Trim();
                else
                    idPartModel = hdnPartModelId.Value;

                if (idPartModel != string.Empty || txtPartModel.Text != string.Empty) {
                    ParteModeloFinder finder = new ParteModeloFinder();

                    if (idPartModel != string.Empty)
                        finder.IdParteModelo = int.Parse(idPartModel);
                    else
                        finder.NumeroCompania = txtPartModel.Text;

                    finder.IdCompania = int.Parse(Session["IdCompania"].ToString());
                    finder.Culture = Session["culture"].ToString();

                    IList<Modelo> lstModels = null;
                    try {
                        var partModelBLL = new ModeloBLL(getLoginInfo());
                        lstModels = partModelBLL.Select(finder);
                    } catch (SupplyTrackValidationException ex) {
                        lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                    }

                    if (lstModels != null && lstModels.Count == 1) {
                        txtPartModel.Text = lstModels[0].NumeroCompania;
                        lblPartModelDescription.Text = lstModels[0].Description;
                        hdnPartModelId.Value = Convert.ToInt32(lstModels[0].IdCatalog).ToString();
                    } else {
                        txtPartModel.Text = string.Empty;
                        lblMessage.Text += LocRM.GetString("ModeloNFound");
                    }
                }
            } catch (SupplyTrackValidationException ex) {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion

        #region btnValidateSupplier_Click

        /// <summary>
        /// Same resolution flow for suppliers into hdnIdSupplier; txtSupplierCustomer and its
        /// description label are shared with the customer lookup.
        /// </summary>
        protected void btnValidateSupplier_Click(object sender, EventArgs e) {
            try {
                // Evaluamos si el control que ejecuto el evento postback es la ventana popup
                string idSupplier;
                if (Request.Params[postEventArgumentID] != null && !sender.Equals(this))
                    idSupplier = Request.Params[postEventArgumentID].Trim();
                else
                    idSupplier = hdnIdSupplier.Value;

                // As with parts, the "-1" default in hdnIdSupplier is not empty, so the typed
                // number is used only when the id is empty.
                if (idSupplier != string.Empty || txtSupplierCustomer.Text != string.Empty) {
                    EntidadFinder finder = new EntidadFinder();

                    if (idSupplier != string.Empty)
                        finder.IdEntidad = int.Parse(idSupplier);
                    else
                        finder.NumeroEntidad = txtSupplierCustomer.Text.Trim();

                    finder.IdCompania = int.Parse(Session["IdCompania"].ToString());
                    finder.Culture = Session["culture"].ToString();

                    IList<Proveedor> lisEntities = null;
                    try {
                        var partModelBLL = new ProveedorBLL(getLoginInfo());
                        lisEntities = partModelBLL.Select(finder);
                    } catch (SupplyTrackValidationException ex) {
                        lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                    }

                    // Unlike the part and model handlers, a failed match only clears the textbox:
                    // no message is appended, and the hidden id and description keep their earlier
                    // values.
                    if (lisEntities != null && lisEntities.Count == 1) {
                        txtSupplierCustomer.Text = lisEntities[0].NumeroEntidad;
                        lblSupplierCustomerDescription.Text = lisEntities[0].RazonSocial;
                        hdnIdSupplier.Value = Convert.ToInt32(lisEntities[0].IdEntidad).ToString();
                    } else
                        txtSupplierCustomer.Text = string.Empty;
                }
            } catch (SupplyTrackValidationException ex) {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion

        #region btnValidateCustomer_Click

        /// <summary>
        /// Customer counterpart of btnValidateSupplier_Click, using ClienteBLL and hdnIdCustomer.
        /// </summary>
        protected void btnValidateCustomer_Click(object sender, EventArgs e) {
            try {
                // Evaluamos si el control que ejecuto el evento postback es la ventana popup
                string idCustomer;
                if (Request.Params[postEventArgumentID] != null && !sender.Equals(this))
                    idCustomer = Request.Params[postEventArgumentID].Trim();
                else
                    idCustomer = hdnIdCustomer.Value;

                if (idCustomer != string.Empty || txtSupplierCustomer.Text != string.Empty) {
                    EntidadFinder finder = new EntidadFinder();

                    if (idCustomer != string.Empty)
                        finder.IdEntidad = int.Parse(idCustomer);
                    else
                        finder.NumeroEntidad = txtSupplierCustomer.Text.Trim();

                    finder.IdCompania = int.Parse(Session["IdCompania"].ToString());
                    finder.Culture = Session["culture"].ToString();

                    IList<Cliente> lisEntities = null;
                    try {
                        var partModelBLL = new ClienteBLL(getLoginInfo());
                        lisEntities = partModelBLL.Select(finder);
                    } catch (SupplyTrackValidationException ex) {
                        lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                    }

                    // One exact match is required, as in the other lookups; the shared textbox and
                    // description label now show the customer.
                    if (lisEntities != null && lisEntities.Count == 1) {
                        txtSupplierCustomer.Text = lisEntities[0].NumeroEntidad;
                        lblSupplierCustomerDescription.Text = lisEntities[0].RazonSocial;
                        hdnIdCustomer.Value = Convert.ToInt32(lisEntities[0].IdEntidad).ToString();
                    } else
                        txtSupplierCustomer.Text = string.Empty;
                }
            } catch (SupplyTrackValidationException ex) {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion

        #region loadStatus

        /// <summary>
        /// Fills ddlStatus with the statuses for the location in ViewState, so it must run after
        /// IdLocation is set in Page_Load.
        /// </summary>
        protected void loadStatus() {
            var erlBLL = new CatStatusWMSBLL(getLoginInfo());
            var deird = new CatalogFinder();
            deird.IdLocation = (int)ViewState["IdLocation"];
            IList<CatStatusWMS> lstStatus = new List<CatStatusWMS>();

            // On a validation error the empty list is still passed to Fill, together with the
            // localized texts named AllItemsCmb and NoHayRegistros.
            try {
                lstStatus = erlBLL.Select(deird);
            } catch (SupplyTrackValidationException ex) {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            // Name is displayed and IdCatalog is the value; loadGridWithoutPackage and
            // loadGridPackage parse that value with int.Parse.
            ddlStatus.Fill(lstStatus, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }

        #endregion

        #region Load WMS Locations

        /// <summary>
        /// Fills ddlWMSLocation for the current location the same way, showing STCode and using
        /// IdWMSLocation as the value.
        /// </summary>
        protected void loadWMSLocation() {
            WMSLocationBLL bll = new WMSLocationBLL(getLoginInfo());
            WMSLocationFinder finder = new WMSLocationFinder();
            // Uses the IdLocation stored in ViewState, which is -1 when the query string could not
            // be parsed.
            finder.IdLocation = (int)ViewState["IdLocation"];

            IList<WMSLocation> lst = new List<WMSLocation>();
            try {
                lst = bll.Select(finder);
            } catch (SupplyTrackValidationException ex) {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            // The selected value is later parsed as an int to filter both grids by WMS location.
            ddlWMSLocation.Fill(lst, "STCode", "IdWMSLocation", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }

        #endregion

        #region Load grid Without Package

        /// <summary>
        /// Builds the loose-merchandise filter from the current controls on every call, so paging
        /// also picks up any filter changed since the last search. The location is parsed from the
        /// query string again, not from ViewState. The hidden ids carry -1 when nothing was chosen.
        /// An empty date becomes null, and a date that is not valid in the current culture makes
        /// DateTime.Parse throw, which is not caught. Unlike loadGridPackage, the part/model id is
        /// passed as a single IdPartModel whatever radio is checked.
        /// </summary>
        protected void loadGridWithoutPackage() {
            WWithdrawalBLL drrBLL = new WWithdrawalBLL(getLoginInfo());
            var finder = new ReceptionDetailFinder()
            {
                IdLocation = int.Parse(Request.QueryString["IdLocation"]),
                IdPartModel = int.Parse(hdnPartModelId.Value),
                IdSupplier = int.Parse(hdnIdSupplier.Value),
                IdCustomer = int.Parse(hdnIdCustomer.Value),
                ReceptionNumber = txtReception.Text,
                ReceptionDate = (txtDate.Text == String.Empty) ? new DateTime?() : DateTime.Parse(txtDate.Text),
                InvoiceNumber = txtInvoice.Text,
                OrderNumber = txtOrder.Text,
                IdStatusWMS = int.Parse(ddlStatus.SelectedValue),
                IdWMSLocation = int.Parse(ddlWMSLocation.SelectedValue),
                OrderAsc = rdbDesc.Checked ? false : true,
                ReleaseNumber = txtRelease.Text.Trim(),
            };

            IList<ReceptionDetail> lst = new List<ReceptionDetail>();
            try {
                // On a validation error the grid is bound to the empty list, so rows from the
                // previous search disappear.
                lst = drrBLL.SelectAvailableMerchandise(finder);
            } catch (SupplyTrackValidationException ex) {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            // Binding fires grdWithoutMerchandise_RowDataBound for each row of the current page.
            grdWithoutMerchandise.DataSource = lst;
            grdWithoutMerchandise.DataBind();
        }

        #endregion

        #region Load grid Package

        /// <summary>
        /// Package counterpart of loadGridWithoutPackage. The hidden part/model id goes to IdPart
        /// or IdModel depending on the radio button, and the other gets -1; for example, in part
        /// mode "42" gives IdPart 42 and IdModel -1. Assigned, WMSReceived, WMSNew and
        /// IdWWithdrawal = 0 are fixed for every search.
        /// </summary>
        protected void loadGridPackage() {
            WWithdrawalBLL drrBLL = new WWithdrawalBLL(getLoginInfo());
            var finder = new BLPackageFinder() {
                IdLocation = int.Parse(Request.QueryString["IdLocation"]),
                IdPart = rdbPart.Checked ? int.Parse(hdnPartModelId.Value) : -1,
                IdModel = rdbModel.Checked ? int.Parse(hdnPartModelId.Value) : -1,
                IdSupplier = int.Parse(hdnIdSupplier.Value),
                IdCustomer = int.Parse(hdnIdCustomer.Value),
                ReceptionNumber = txtReception.Text,
                ReceptionDate = (txtDate.Text == String.Empty) ? new DateTime?() : DateTime.Parse(txtDate.Text),
                InvoiceNumber = txtInvoice.Text,
                OrderNumber = txtOrder.Text,
                IdStatusWMS = int.Parse(ddlStatus.SelectedValue),
                IdWMSLocation = int.Parse(ddlWMSLocation.SelectedValue),
                OrderAsc = rdbDesc.Checked ? false : true,
                Assigned = true,
                WMSReceived = true,
                IdWWithdrawal = 0,
                WMSNew = true,
                ReleaseNumber = txtRelease.Text.Trim()
            };

            IList<BLPackage> lst = new List<BLPackage>();
            try {
                lst = drrBLL.SelectAvailableMerchandise(finder);
            } catch (SupplyTrackValidationException ex) {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            // Both grids share one list so their rows correspond one to one, and
            // grdPackages_PreRender aligns them.
            grdPackagesFC.DataSource = grdPackages.DataSource = lst;
            // The footer appears only when more than ten packages are returned: eleven show it,
            // ten do not.
            grdPackages.ShowFooter = lst.Count > 10;
            grdPackagesFC.DataBind();
            grdPackages.DataBind();
        }

        #endregion

        #region btnSearch_Click

        /// <summary>
        /// Runs both searches, then reveals both result sections.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e) {
            loadGridWithoutPackage();
            loadGridPackage();
            lblWithoutPackageTitle.Visible = true;
            lblPackagesTitle.Visible = true;
            PackagesTable.Attributes["style"] = "display:block;";
            WithoutPackageTable.Attributes["style"] = "display:block;";
            // Rows.Count counts only the rows of the current page; this line only enables the add
            // buttons and never disables them.
            if (grdPackages.Rows.Count > 0 || grdWithoutMerchandise.Rows.Count > 0) btnAddAndClose.Enabled = btnAdd.Enabled = true;
        }

        #endregion

        #region grdWithoutMerchandise_RowDataBound

        /// <summary>
        /// Si solo existe un elemento para mostrar se pasa el valor al grid principal y
        /// no se mandan a llamar los eventos del segundo grid
        /// </summary>
        protected void grdWithoutMerchandise_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // The nested grdSerialNumbers has been bound by the time this runs, since its row
            // count is read here. With exactly one serial number, the See button is hidden and the
            // serial is shown as plain text; zero or several leave the button in place.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                GridView grdNumerofserie = e.Row.FindControl("grdSerialNumbers") as GridView;
                if (grdNumerofserie.Rows.Count == 1)
                {
                    (e.Row.FindControl("btnSee") as Button).Visible = false;
                    Label lblTemp = new Label();
                    lblTemp.Text = grdNumerofserie.Rows[0].Cells[0].Text;
                    // Cell 8 is the serial column, as headed in Labels.
                    e.Row.Cells[8].Controls.Add(lblTemp);
                }
            }
        }
        #endregion

        #region grdSerialNumbers_RowDataBound
        /// <summary>
        /// Se asignan los labels de las columnas de los grids
        /// </summary>
        protected void grdSerialNumbers_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Only the header row is localized; the data rows keep their bound values.
            if (e.Row.RowType == DataControlRowType.Header)
            {
                e.Row.Cells[0].Text = LocRM.GetString("NoSerie");
                e.Row.Cells[1].Text = LocRM.GetString("Add");
            }
        }
        #endregion

        #region grdPackages_RowDataBound

        /// <summary>
        /// Shows the package identifiers of each row. The list comes from the data item, or from
        /// BuscaLista when the item carries none, using ids read from hidden labels in the row.
        /// With several identifiers the nested grid is bound; with one it becomes plain text; with
        /// none the row is left as it is.
        /// </summary>
        protected void grdPackages_RowDataBound(object sender, GridViewRowEventArgs e) {
            if (e.Row.RowType == DataControlRowType.DataRow) {
                GridView grdIdentifiers = e.Row.FindControl("grdIdentifiers") as GridView;
                IList<PackageIdentifier> lstPI = (e.Row.DataItem as BLPackage).LstPackageIdentifier;
                if (lstPI == null) {
                    // The hidden labels must hold integers; int.Parse throws otherwise.
                    lstPI = BuscaLista(int.Parse(((Label)e.Row.FindControl("lblIdBLPackage")).Text),
                                        int.Parse(((Label)e.Row.FindControl("lblIdReception")).Text),
                                        int.Parse(((Label)e.Row.FindControl("lblIdWMSLocation")).Text),
                                        int.Parse(((Label)e.Row.FindControl("lblIdStatusWMS")).Text));
                }
                if (lstPI.Count > 1) {
                    grdIdentifiers.DataSource = lstPI;
                    grdIdentifiers.DataBind();
                    // PageCount is read after DataBind. With a single page the footer filter box
                    // and the filter button are hidden; otherwise the button carries this row's
                    // index so grdPackages_RowCommand can find the row.
                    if (grdIdentifiers.PageCount == 1) {
                        grdIdentifiers.FooterRow.Visible = false;
                        (e.Row.FindControl("btnFilter") as Button).Visible = false;
                    } else
                        (e.Row.FindControl("btnFilter") as Button).CommandArgument = e.Row.RowIndex.ToString();
                } else if (lstPI.Count == 1) {
                    (e.Row.FindControl("btnSee") as Button).Visible = false;
                    Label lblTemp = new Label();
                    lblTemp.Text = lstPI[0].Number;
                    // Cell 2 is the identifier column of grdPackages.
                    e.Row.Cells[2].Controls.Add(lblTemp);
                }
            }
        }

        /// <summary>
        /// Loads identifiers for one package at a given reception, WMS location and status, with
        /// IdWWithdrawal and IdCargoRelease set to 0 and WithActiveParent false. Used both on first
        /// binding and when the nested grid pages.
        /// </summary>
        private IList<PackageIdentifier> BuscaLista(int idBLPackage, int idReception, int idWMSLocation, int idStatusWMS) {
            var finder = new PackageIdentifierFinder() {
                IdBLPackage = idBLPackage,
                IdReception = idReception,
                IdWMSLocation = idWMSLocation,
                IdStatusWMS = idStatusWMS,
                IdWWithdrawal = 0,
                IdCargoRelease = 0,
                WithActiveParent = false
            };
            var packageIdentifierBLL = new PackageIdentifierBLL(getLoginInfo());

            try {
                return packageIdentifierBLL.Select(finder);
            } catch (SupplyTrackValidationException ex) {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            // On a validation error an empty list is returned, so callers can read Count without a
            // null check.
            return new List<PackageIdentifier>();
        }

        #endregion

        #region grdPackageContent_RowDataBound

        /// <summary>
        /// Applies the same single-value collapse to the order, release and invoice grids nested in
        /// each content row, writing into cells 1, 2 and 3 to match the header table built in
        /// Labels.
        /// </summary>
        protected void grdPackageContent_RowDataBound(object sender, GridViewRowEventArgs e) {
            if (e.Row.RowType == DataControlRowType.DataRow) {
                GridView grdOrders = e.Row.FindControl("grdOrders") as GridView;
                if (grdOrders.Rows.Count == 1) {
                    (e.Row.FindControl("btnSeeOrders") as Button).Visible = false;
                    Label label = new Label();
                    label.Text = grdOrders.Rows[0].Cells[0].Text;
                    e.Row.Cells[1].Controls.Add(label);
                }
                GridView grdRelease = e.Row.FindControl("grdRelease") as GridView;
                if (grdRelease.Rows.Count == 1) {
                    (e.Row.FindControl("btnSeeRelease") as Button).Visible = false;
                    Label label = new Label();
                    label.Text = grdRelease.Rows[0].Cells[0].Text;
                    e.Row.Cells[2].Controls.Add(label);
                }
                GridView grdInvoices = e.Row.FindControl("grdInvoices") as GridView;
                if (grdInvoices.Rows.Count == 1) {
                    (e.Row.FindControl("btnSeeInvoices") as Button).Visible = false;
                    Label label = new Label();
                    label.Text = grdInvoices.Rows[0].Cells[0].Text;
                    e.Row.Cells[3].Controls.Add(label);
                }
            }
        }

        #endregion

        #region grdIdentifiers_RowDataBound

        /// <summary>
        /// Localizes the header of the nested identifier grid; cell 1 heads the checkbox column
        /// read in btnAdd_Click.
        /// </summary>
        protected void grdIdentifiers_RowDataBound(object sender, GridViewRowEventArgs e) {
            if (e.Row.RowType == DataControlRowType.Header) {
                e.Row.Cells[0].Text = LocRM.GetString("Identificador");
                e.Row.Cells[1].Text = LocRM.GetString("Add");
            }
        }

        #endregion

        #region grdOrders_RowDataBound

        /// <summary>
        /// Header for the nested order list inside package content.
        /// </summary>
        protected void grdOrders_RowDataBound(object sender, GridViewRowEventArgs e) {
            if (e.Row.RowType == DataControlRowType.Header)
                e.Row.Cells[0].Text = LocRM.GetString("NoOrden");
        }

        #endregion

        #region grdRelease_RowDataBound

        /// <summary>
        /// Header for the nested release list, taken from the typed resources.
        /// </summary>
        protected void grdRelease_RowDataBound(object sender, GridViewRowEventArgs e) {
            if (e.Row.RowType == DataControlRowType.Header)
                e.Row.Cells[0].Text = Resources.SupplyTrack.ReleaseNumber;
        }

        #endregion

        #region grdInvoices_RowDataBound

        /// <summary>
        /// Header for the nested invoice list.
        /// </summary>
        protected void grdInvoices_RowDataBound(object sender, GridViewRowEventArgs e) {
            if (e.Row.RowType == DataControlRowType.Header)
                e.Row.Cells[0].Text = LocRM.GetString("NumeroFactura");
        }

        #endregion

        #endregion

        #region btnAdd_Click

        /// <summary>
        /// Shared by btnAdd and btnAddAndClose (told apart by sender further down). Collects the
        /// checked rows of both grids into new objects that carry only ids, quantities and the
        /// chosen serials or identifiers, then sends them in one AddMerchandise call.
        /// </summary>
        protected void btnAdd_Click(object sender, EventArgs e) {
            #region Get Merchandise Details

            //Estas listas son para incluir los ReceptionDetail del grid sin Package y
            //las BLPackage seleccionadas
            IList<ReceptionDetail> lstMerchandise = new List<ReceptionDetail>();
            IList<BLPackage> lstPackages = new List<BLPackage>();

            // GridView.Rows holds only the rows of the current page, so checks made on other pages
            // are not collected.
            foreach (GridViewRow row in grdWithoutMerchandise.Rows)
            {
                if ((row.FindControl("ckbAdd") as CheckBox).Checked)
                {
                    //Si no se indico la cantidad del cargo no se alada a la BD
                    TextBox txt = row.FindControl("txtQuantity") as TextBox;
                    // A checked row with an empty quantity is skipped without any message.
                    if (txt.Text == String.Empty)
                        continue;
                    // decimal.Parse uses the culture set in Page_Load, so "1,5" is read as one and
                    // a half in a culture with a comma decimal separator; invalid text throws and
                    // is not caught.
                    var rd = new ReceptionDetail()
                    {
                        QuantityCUM = decimal.Parse(txt.Text),
                        IdReceptionDetail = int.Parse((row.FindControl("lblIdReceptionDetail") as Label).Text),
                        IdStorageWMS = int.Parse((row.FindControl("lblIdStorageWMS") as Label).Text),
                        IdStatusWMS = int.Parse((row.FindControl("lblIdStatusWMS") as Label).Text)
                    };

                    // Only the checked serial numbers are attached; the list may be empty.
                    GridView grdSerialNumbers = row.FindControl("grdSerialNumbers") as GridView;
                    IList<RelPackageIdentifierSerialNumber> lstRPISN = new List<RelPackageIdentifierSerialNumber>();

                    //Checamos los numeros de serie seleccionados
                    foreach (GridViewRow rowSN in grdSerialNumbers.Rows)
                    {
                        if ((rowSN.FindControl("ckbSerialNumber") as CheckBox).Checked)
                        {
                            RelPackageIdentifierSerialNumber rpisn = new RelPackageIdentifierSerialNumber()
                            {
                                IdSerialNumber = int.Parse((rowSN.FindControl("lblIdSerialNumber") as Label).Text)
                            };
                            lstRPISN.Add(rpisn);
                        }
                    }

                    rd.LstRPISerialNumber = lstRPISN;

                    lstMerchandise.Add(rd);

                }
            }

            // Packages are handled the same way, except that the quantity must be a whole number.
            foreach (GridViewRow row in grdPackages.Rows)
            {
                if ((row.FindControl("ckbAdd") as CheckBox).Checked)
                {
                    BLPackage blp = new BLPackage();

                    //Si no se indico la cantidad del cargo no se alada a la BD
                    TextBox txt = row.FindControl("txtQuantity") as TextBox;
                    if (txt.Text == String.Empty)
                        continue;
                    // int.Parse rejects values such as "2.5" with a FormatException, which is not
                    // caught.
                    blp.Quantity = int.Parse(txt.Text);
                    blp.IdBLPackage = int.Parse((row.FindControl("lblIdBLPackage") as Label).Text);
                    blp.IdReception = int.Parse((row.FindControl("lblIdReception") as Label).Text);
                    blp.IdYMSLocation = int.Parse((row.FindControl("lblIdYMSLocation") as Label).Text);
                    // bool.Parse accepts "True" or "False" in any letter case; any other label
                    // text throws.
                    blp.InEquipment = bool.Parse((row.FindControl("lblInEquipment") as Label).Text);
                    blp.IdWMSLocation = int.Parse((row.FindControl("lblIdWMSLocation") as Label).Text);

                    // Only the checked identifiers of the current nested page are sent; the list
                    // may be empty.
                    GridView grdPakcageIdentifiers = row.FindControl("grdIdentifiers") as GridView;
                    IList<PackageIdentifier> lstPackageIdentifiers = new List<PackageIdentifier>();

                    //Checamos los identificadores
                    foreach (GridViewRow rowIdentifier in grdPakcageIdentifiers.Rows)
                    {
                        if ((rowIdentifier.FindControl("ckbIdentifier") as CheckBox).Checked)
                        {
                            PackageIdentifier pi = new PackageIdentifier()
                            {
                                IdPackageIdentifier = int.Parse((rowIdentifier.FindControl("lblIdPackageIdentifier") as Label).Text)
                            };
                            lstPackageIdentifiers.Add(pi);
                        }
                    }

                    blp.LstPackageIdentifier = lstPackageIdentifiers;

                    lstPackages.Add(blp);

                }
            }
            #region Insert merchandise
            // AddMerchandise is called even when nothing was collected, with two empty lists.
            WWithdrawalBLL wwBLL = new WWithdrawalBLL(getLoginInfo());
            try
            {
                // The id comes from ViewState, set on first load from the detail or the query
                // string. On a validation error the message is shown, but the reset below still
                // runs.
                wwBLL.AddMerchandise((int)ViewState["IdWWithdrawal"], lstMerchandise, lstPackages);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            #endregion

            #endregion

            #region Reset controls

            // The plain Add button refreshes both grids so rows that were just added or reduced
            // show their new state. Any other sender closes the window through a startup script
            // whose key is the current time, so each request gets its own key.
            if (sender == btnAdd)
            {
                loadGridWithoutPackage();
                loadGridPackage();
                if (grdPackages.Rows.Count > 0 || grdWithoutMerchandise.Rows.Count > 0)
                {
                    btnAddAndClose.Enabled = btnAdd.Enabled = true;
                }

                // In detail mode the detail is read again to show its updated pending quantity.
                if (Request.QueryString["IdWWithdrawalDetail"] != null)
                {
                    WWithdrawalDetailsBLL wwdBLL = new WWithdrawalDetailsBLL(getLoginInfo());
                    var wwd = wwdBLL.Select(int.Parse(Request.QueryString["IdWWithdrawalDetail"]));
                    lblPendingQtyInfo.Text = wwd.PendingQuantity.ToString();
                }
            }
            else
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(), "window.close();", true);
            #endregion
        }

        #endregion

        #region grdPackages_PageIndexChanging

        /// <summary>
        /// Paging from either package grid moves both to the same page, then rebinds them from the
        /// current filter controls.
        /// </summary>
        protected void grdPackagesFC_PageIndexChanging(object sender, GridViewPageEventArgs e) {
            GridView grdAux = (GridView)sender;
            grdPackages.PageIndex = grdAux.PageIndex = e.NewPageIndex;
            loadGridPackage();
        }

        #endregion

        #region grdPackages_RowCommand

        /// <summary>
        /// CommandArgument is converted to a row index of grdPackages before the command name is
        /// checked. For FilterIdentifier, the footer textbox supplies the filter when the nested
        /// grid has rows, and the search uses only the package id and that number.
        /// </summary>
        protected void grdPackages_RowCommand(object sender, GridViewCommandEventArgs e) {
            GridView grdIdentifiers = (grdPackages.Rows[Convert.ToInt32(e.CommandArgument)].FindControl("grdIdentifiers") as GridView);
            if (e.CommandName.Equals("FilterIdentifier")) {
                string number = grdIdentifiers.Rows.Count > 0 ? (grdIdentifiers.FooterRow.FindControl("txtNumberFilter") as TextBox).Text : "";
                PackageIdentifierFinder finder = new PackageIdentifierFinder();
                PackageIdentifierBLL pibll = new PackageIdentifierBLL(getLoginInfo());
                finder.IdBLPackage = int.Parse(((Label)grdPackages.Rows[Convert.ToInt32(e.CommandArgument)].FindControl("lblIdBLPackage")).Text);
                finder.Number = number;
                IList<PackageIdentifier> lst = new List<PackageIdentifier>();
                try {
                    grdIdentifiers.DataSource = (IList<PackageIdentifier>)pibll.Select(finder);
                    grdIdentifiers.DataBind();
                } catch (SupplyTrackValidationException ex) {
                    lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                }
            }
        }

        #endregion

        #region grdIdentifiers_PageIndexChanging

        /// <summary>
        /// NamingContainer is the outer package row, whose hidden labels give the ids. The grid is
        /// rebound from BuscaLista, which does not use the footer filter text.
        /// </summary>
        protected void grdIdentifiers_PageIndexChanging(object sender, GridViewPageEventArgs e) {
            GridView grdAux = (GridView)sender;
            grdAux.PageIndex = e.NewPageIndex;
            grdAux.DataSource = BuscaLista(int.Parse(((Label)((GridViewRow)grdAux.NamingContainer).FindControl("lblIdBLPackage")).Text),
                                            int.Parse(((Label)((GridViewRow)grdAux.NamingContainer).FindControl("lblIdReception")).Text),
                                            int.Parse(((Label)((GridViewRow)grdAux.NamingContainer).FindControl("lblIdWMSLocation")).Text),
                                            int.Parse(((Label)((GridViewRow)grdAux.NamingContainer).FindControl("lblIdStatusWMS")).Text));
            grdAux.DataBind();
        }

        #endregion

        #region grdWithoutMerchandise_PageIndexChanging

        /// <summary>
        /// Same as the package paging: sets the page, then rebuilds the finder from the current
        /// filters.
        /// </summary>
        protected void grdWithoutMerchandise_PageIndexChanging(object sender, GridViewPageEventArgs e) {
            GridView grdAux = (GridView)sender;
            grdWithoutMerchandise.PageIndex = grdAux.PageIndex = e.NewPageIndex;
            loadGridWithoutPackage();
        }

        #endregion

        #region grdPackages_PreRender

        /// <summary>
        /// When package rows exist, registers a script on udpGrids so it also runs after partial
        /// postbacks of that panel. It calls the client function igualarows once per row plus one,
        /// passing both grid client ids; for example, ten rows give calls for j = 0 to 10. Any
        /// script error is shown in an alert.
        /// </summary>
        protected void grdPackages_PreRender(object sender, EventArgs e) {
            if (grdPackagesFC.Rows.Count > 0) {
                ScriptManager.RegisterStartupScript(udpGrids, typeof(Page), "grdPackages", "try{for (var j = 0; j < " + (grdPackages.Rows.Count + 1) + "; j++) {" +
                           "igualarows(j, '" + grdPackagesFC.ClientID + "','" + grdPackages.ClientID + "');" +
                       "}}catch(ex){alert(ex.message);}", true);
            }
        }

        #endregion
    }
}
