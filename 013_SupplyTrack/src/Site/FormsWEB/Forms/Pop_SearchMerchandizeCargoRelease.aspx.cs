/*
 * Searches stock still available for release at a location and adds the chosen quantities to a
 * cargo release, as a popup page. Page_Load sets culture and resources, reads the cargo release,
 * location and optional detail ids from the query string into ViewState, and fills the dropdowns.
 * The validate handlers turn part, model, supplier or customer input into ids kept in hidden
 * fields. btnSearch_Click feeds those ids and the text filters into two queries, one for loose
 * merchandise and one for packages, whose row-bound handlers collapse nested lists. btnAdd_Click
 * reads back the checked rows and quantities and passes them to CargoReleaseBLL.AddMerchandise, so
 * the hidden ids must hold numbers before any search or add.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Scripts;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchMerchandizeCargoRelease : SupplyTrackPage
    {
        /// <summary>
        /// Created anew in Page_Load on every request, since a field does not survive between
        /// requests; every handler below reads localized text through it, so none may run before
        /// Page_Load has set it.
        /// </summary>
        protected ResourceManager LocRM;

        #region Initializers
        /// <summary>
        /// Set ResourceManager, users culture and page title
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Culture comes from the session on every request, postbacks included. Because
            // decimal.Parse and DateTime.Parse use the current thread culture, the quantities and
            // the date typed on this page are later parsed with the user's culture.
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["Culture"]);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["Culture"]);
            // The resource base name is read from the AppStrings application setting and resolved
            // in the executing assembly; GetString returns null for a key that resource does not
            // contain.
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

            // Cleared first on each request so only messages raised during this request show;
            // several handlers later append to it with += rather than replace it.
            this.lblMessage.Text = string.Empty;
            this.calDate.CultureName = (string)Session["Culture"];
            this.Page.Title = LocRM.GetString("SearchMerchandiseCargoRelease");

            // Four popup-opening script blocks are registered, one per search button. Each
            // receives the popup page, the client id of the matching validate button, the text box
            // it pairs with and a window size. The IsClientScriptBlockRegistered checks keep a key
            // from being registered twice.
            Script scrpt = new Script();
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchPart"))
                ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchPart", scrpt.OpenPopUpWindow("OpenWindowSearchPart", "Pop_SearchParts.aspx", btnValidatePart.ClientID, txtPartModel.ClientID, 700, 550), true);

            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchModel"))
                ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchModel", scrpt.OpenPopUpWindow("OpenWindowSearchModel", "Pop_SearchModels.aspx", btnValidateModel.ClientID, txtPartModel.ClientID, 700, 550), true);

            // Supplier and customer searches open the same entity page and differ only in their
            // validate button and in the extra one-letter argument passed to OpenPopUpWindow.
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchSupplier"))
                ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchSupplier", scrpt.OpenPopUpWindow("OpenWindowSearchSupplier", "Pop_SearchEntity.aspx", btnValidateSupplier.ClientID, txtSupplierCustomer.ClientID, "P", 700, 500), true);

            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCustomer"))
                ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchCustomer", scrpt.OpenPopUpWindow("OpenWindowSearchCustomer", "Pop_SearchEntity.aspx", btnValidateCustomer.ClientID, txtSupplierCustomer.ClientID, "L", 700, 500), true);

            // This block runs once, on the first request; later postbacks keep these values
            // through ViewState and control state instead of reading the query string again.
            if (!IsPostBack)
            {
                // A missing IdCargoRelease parameter becomes -1, while a present but non-numeric
                // one makes int.Parse throw. The value is stored as an int so loadDestiny can
                // unbox it with a plain cast.
                this.ViewState["IdCargoRelease"] = int.Parse(Request.QueryString["IdCargoRelease"] != null ? Request.QueryString["IdCargoRelease"] : "-1");
                int idCR = int.Parse(this.ViewState["IdCargoRelease"].ToString());
                // For an existing cargo release with a customer, that customer's id and name are
                // copied into the header fields; grdWithoutMerchandise_RowDataBound later prefills
                // each row's customer autocomplete from them.
                if (idCR != -1)
                {
                    CargoReleaseBLL cargoReleaseBLL = new CargoReleaseBLL(getLoginInfo());
                    IList<CargoRelease> crList = cargoReleaseBLL.Select(new CargoReleaseFinder {IdCargoRelease = idCR});
                    if (crList.Count > 0)
                    {
                        if (crList[0].IdCustomer.HasValue)
                        {
                            IdCustomerHeader.Value = crList[0].IdCustomer.Value.ToString();
                            EntidadFinder objEntidadFilter = new EntidadFinder();
                            UbicacionBLL objUbicacionBLL = new UbicacionBLL(getLoginInfo());
                            EntidadBLL objEntidadlBLL = new EntidadBLL(getLoginInfo());

                            objEntidadFilter.IdEntidad = int.Parse(IdCustomerHeader.Value);
                            // The lookup by IdEntidad takes the first returned entity and uses its
                            // RazonSocial as the header customer text.
                            TxtCustomerHeader.Value = objEntidadlBLL.SelectentityById(objEntidadFilter)[0].RazonSocial;
                        }
                    }
                }

                // -1 is stored first so ViewState always holds an int for loadStatus and
                // loadWMSLocation. A missing parameter (int.Parse of null) or non-numeric text is
                // caught by the bare catch, which only writes the message with the (URL) suffix.
                this.ViewState["IdLocation"] = -1;
                try { this.ViewState["IdLocation"] = int.Parse(Request.QueryString["IdLocation"]); }
                catch { this.lblMessage.Text = LocRM.GetString("1BLL139") + " (URL)"; }

                // Order matters here: loadDestiny reads IdCargoRelease and the other two loaders
                // read IdLocation from ViewState, so they must follow the two assignments above.
                Labels();
                loadDestiny();
                loadStatus();
                loadWMSLocation();
                // -1 is the value every reset writes into the three hidden ids.
                // loadGridWithoutPackage and loadGridPackage int.Parse them, so they must never be
                // left empty.
                this.hdnPartModelId.Value = this.hdnIdSupplier.Value = this.hdnIdCustomer.Value = "-1";

                // Given an existing detail id, the page opens in detail mode: the detail's values
                // fill the search fields and the identifying inputs are locked.
                if (Request.QueryString["IdCargoReleaseDetail"] != null)
                {
                    CargoReleaseDetailsBLL cargoReleaseDetailsBLL = new CargoReleaseDetailsBLL(login());

                    CargoReleaseDetails crdRecord = null;
                    // A validation error only sets the message; crdRecord stays null, the fields
                    // keep their defaults, and the controls below are still locked.
                    try { crdRecord = cargoReleaseDetailsBLL.Select(int.Parse(Request.QueryString["IdCargoReleaseDetail"])); }
                    catch (SupplyTrackValidationException ex) { this.lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); }

                    if (crdRecord != null)
                    {
                        lblCumInfo.Text = crdRecord.CUM;
                        lblShippedQtyInfo.Text = crdRecord.ShippedQuantity.ToString();
                        lblPendingQtyInfo.Text = crdRecord.PendingQuantity.ToString();

                        txtPartModel.Text = crdRecord.PartModelNumber;
                        lblPartModelDescription.Text = crdRecord.PartModelDescription;
                        // The hidden field holds one id for either kind: IdPart when it is not -1,
                        // otherwise IdModel. Example: IdPart -1 and IdModel 42 store "42".
                        hdnPartModelId.Value = (crdRecord.IdPart != -1 ? crdRecord.IdPart : crdRecord.IdModel).ToString();

                        hdnIdSupplier.Value = crdRecord.IdSupplier.ToString();
                        hdnIdCustomer.Value = crdRecord.IdCustomer.ToString();
                        txtSupplierCustomer.Text = crdRecord.SupplierCustomerNumber;
                        lblSupplierCustomerDescription.Text = crdRecord.SupplierCustomer;

                        // SelectedValue must match an item that loadDestiny and loadStatus added
                        // earlier in this block, which is why those loaders run before this
                        // branch.
                        ddlDestiny.SelectedValue = crdRecord.IdDestinationLocation.ToString();
                        ddlStatus.SelectedValue = crdRecord.IdStatusWMS.ToString();

                        // This replaces the query-string cargo release id with the detail's own.
                        // loadDestiny has already run with the query-string value, and
                        // btnAdd_Click later sends this stored id.
                        this.ViewState["IdCargoRelease"] = crdRecord.IdCargoRelease;
                    }

                    // Part/model, supplier/customer, destination and status inputs are locked in
                    // detail mode, while the remaining filters and the quantities stay editable.
                    this.rdbPart.Enabled = this.rdbModel.Enabled = false;
                    this.txtPartModel.Enabled = false;
                    this.btnValidatePart.Enabled = false;
                    this.btnSearchPart.Disabled = true;

                    this.txtSupplierCustomer.Enabled = false;
                    this.btnValidateSupplier.Enabled = false;
                    this.btnSearchSupplier.Disabled = true;

                    this.ddlDestiny.Enabled = false;
                    this.ddlStatus.Enabled = false;

                    // The CUM, shipped and pending quantity labels appear only in detail mode;
                    // btnAdd_Click re-reads the pending quantity after each add.
                    this.lblCum.Visible = this.lblCumInfo.Visible = true;
                    this.lblShippedQty.Visible = this.lblShippedQtyInfo.Visible = true;
                    this.lblPendingQty.Visible = this.lblPendingQtyInfo.Visible = true;
                }
            }

            // Runs on every request, so after a postback that changes the part/model radio the
            // visible panels follow it. Part mode shows the supplier input with its search and
            // validate controls. Model mode hides those and shows the customer ones instead.
            if (rdbPart.Checked)
            {
                this.divSupplier.Attributes.Add("style", "display: block;");
                this.divSearchPart.Attributes.Add("style", "display: block;");
                this.divValidatePart.Attributes.Add("style", "display: block;");
                this.divSearchSupplier.Attributes.Add("style", "display: block;");
                this.divValidateSupplier.Attributes.Add("style", "display: block;");

                this.divCustomer.Attributes.Add("style", "display: none;");
                this.divSearchModel.Attributes.Add("style", "display: none;");
                this.divValidateModel.Attributes.Add("style", "display: none;");
                this.divSearchCustomer.Attributes.Add("style", "display: none;");
                this.divValidateCustomer.Attributes.Add("style", "display: none;");
            }
            else
            {
                this.divSearchPart.Attributes.Add("style", "display: none;");
                this.divValidatePart.Attributes.Add("style", "display: none;");
                this.divSearchSupplier.Attributes.Add("style", "display: none;");
                this.divValidateSupplier.Attributes.Add("style", "display: none;");
                this.divSupplier.Attributes.Add("style", "display: none;");

                this.divCustomer.Attributes.Add("style", "display: block;");
                this.divSearchModel.Attributes.Add("style", "display: block;");
                this.divValidateModel.Attributes.Add("style", "display: block;");
                this.divSearchCustomer.Attributes.Add("style", "display: block;");
                this.divValidateCustomer.Attributes.Add("style", "display: block;");
            }
        }

        /// <summary>
        /// Set text for displayed labels
        /// </summary>
        protected void Labels()
        {
            // Column indexes used in this method must match the column order declared in the page
            // markup; inserting a column shifts every header after it.
            this.lblTitle.InnerText = LocRM.GetString("SearchMerchandizeCargoRelease");
            this.rdbPart.Text = LocRM.GetString("Parte");
            this.rdbModel.Text = LocRM.GetString("Modelo");
            this.lblSupplier.Text = LocRM.GetString("Proveedor");
            this.lblCustomer.Text = LocRM.GetString("Cliente");
            this.lblCum.Text = LocRM.GetString("CUM") + ":";
            this.lblShippedQty.Text = Resources.SupplyTrack.ShippedQuantity + ":";
            this.lblPendingQty.Text = LocRM.GetString("PendingRelateQuantity") + ":";
            this.lblDestiny.Text = LocRM.GetString("Destino");
            this.lblReception.Text = LocRM.GetString("NoRecepcion");
            this.lblDate.Text = LocRM.GetString("Fecha");
            this.lblDateFormat.Text = LocRM.GetString("FormatoFecha");
            this.rdbAsc.Text = LocRM.GetString("upward");
            this.rdbDesc.Text = LocRM.GetString("downward");
            this.lblInvoice.Text = LocRM.GetString("Factura");
            this.lblOrder.Text = LocRM.GetString("Orden");
            this.lblStatus.Text = LocRM.GetString("Estatus");
            this.lblWMSLocation.Text = LocRM.GetString("WMSLocation");
            this.lblWithoutPackageTitle.Text = LocRM.GetString("MercanciasinEmpaque");
            this.lblPackagesTitle.Text = LocRM.GetString("Empaques");
            this.btnSearch.Text = LocRM.GetString("SearchAvailableMerchandize");
            this.btnAdd.Text = LocRM.GetString("Add");
            this.lblTrackingNumber.Text = LocRM.GetString("Guia");

            /***** Se cargan los HeaderText de las columnas del Grid ******/
            this.grdWithoutMerchandise.Columns[0].HeaderText = LocRM.GetString("NoRecepcion");
            // Headers are set for columns 0 through 14. The checkbox column after them is index
            // 15, which chkAddAll_CheckedChanged addresses directly. Cells 9 and 12 are the serial
            // and import/export form columns that grdWithoutMerchandise_RowDataBound fills.
            this.grdWithoutMerchandise.Columns[1].HeaderText = LocRM.GetString("Date");
            this.grdWithoutMerchandise.Columns[2].HeaderText = LocRM.GetString("Proveedor") + " / " + LocRM.GetString("Cliente");
            this.grdWithoutMerchandise.Columns[3].HeaderText = LocRM.GetString("Orden");
            this.grdWithoutMerchandise.Columns[4].HeaderText = Resources.SupplyTrack.Release;
            this.grdWithoutMerchandise.Columns[5].HeaderText = LocRM.GetString("Factura");
            this.grdWithoutMerchandise.Columns[6].HeaderText = LocRM.GetString("Parte") + " / " + LocRM.GetString("Modelo");
            this.grdWithoutMerchandise.Columns[7].HeaderText = LocRM.GetString("Descripcion");
            this.grdWithoutMerchandise.Columns[8].HeaderText = Resources.SupplyTrack.CustomerProject;
            this.grdWithoutMerchandise.Columns[9].HeaderText = LocRM.GetString("Serie");
            this.grdWithoutMerchandise.Columns[10].HeaderText = LocRM.GetString("QtyinExistence");
            this.grdWithoutMerchandise.Columns[11].HeaderText = LocRM.GetString("UMC");
            this.grdWithoutMerchandise.Columns[12].HeaderText = Resources.SupplyTrack.ImportExportForm;
            this.grdWithoutMerchandise.Columns[13].HeaderText = LocRM.GetString("Guia") + " / " + Resources.SupplyTrack.BLMaster;
            this.grdWithoutMerchandise.Columns[14].HeaderText = LocRM.GetString("Quantity");

            // grdPackagesFC gets only its first header; it is bound to the same list as
            // grdPackages and paged together with it in grdPackagesFC_PageIndexChanging.
            this.grdPackagesFC.Columns[0].HeaderText = LocRM.GetString("NoRecepcion");
            this.grdPackages.Columns[0].HeaderText = LocRM.GetString("Date");
            this.grdPackages.Columns[1].HeaderText = LocRM.GetString("Quantity");
            this.grdPackages.Columns[2].HeaderText = LocRM.GetString("Identificador");
            this.grdPackages.Columns[3].HeaderText = LocRM.GetString("Empaque");
            this.grdPackages.Columns[4].HeaderText = LocRM.GetString("Guia") + "/" + Resources.SupplyTrack.BLMasterNumber;
            // Column 5's header is an HTML table of fixed-width cells that mirrors the nested
            // content grid's columns. Index 1 is order, 2 release, 3 invoice and 10 import/export
            // form, the same indexes grdPackageContent_RowDataBound writes to.
            this.grdPackages.Columns[5].HeaderText = "<div>"
                                                   + "<table style=\" width:750px;\">"
                                                   + "<tr align=\"center\" style=\"background-color:transparent;font-weight:bold;\">"
                                                   + "<th scope=\"col\" width=\"80px\">" + LocRM.GetString("Proveedor") + " / " + LocRM.GetString("Cliente") + "</th>"
                                                   + "<th scope=\"col\" width=\"80px\">" + LocRM.GetString("Orden") + "</th>"
                                                   + "<th scope=\"col\" width=\"80px\">" + Resources.SupplyTrack.Release + "</th>"
                                                   + "<th scope=\"col\" width=\"80px\">" + LocRM.GetString("Factura") + "</th>"
                                                   + "<th scope=\"col\" width=\"80px\">" + LocRM.GetString("Parte") + " / " + LocRM.GetString("Modelo") + "</th>"
                                                   + "<th scope=\"col\" width=\"120px\">" + LocRM.GetString("Descripcion") + "</th>"
                                                   + "<th scope=\"col\" width=\"120px\">" + LocRM.GetString("CantidadporEmpaque") + "</th>"
                                                   + "<th scope=\"col\" width=\"80px\">" + LocRM.GetString("Total") + "</th>"
                                                   + "<th scope=\"col\" width=\"80px\">" + LocRM.GetString("QtyinExistence") + "</th>"
                                                   + "<th scope=\"col\" width=\"50px\">" + LocRM.GetString("UMC") + "</th>"
                                                   + "<th scope=\"col\" width=\"80px\">" + Resources.SupplyTrack.ImportExportForm + "</th>"
                                                   + "</tr>"
                                                   + "</table>"
                                                   + "</div>";
            this.grdPackages.Columns[6].HeaderText = LocRM.GetString("Empaques");
            this.grdPackages.Columns[7].HeaderText = LocRM.GetString("Add");
        }

        /// <summary>
        /// Login objects
        /// </summary>
        protected LoginInfo login()
        {
            // Builds a fresh LoginInfo from session values on each call; if any of the three
            // session keys is missing, ToString on null throws, and IdCompania must hold integer
            // text for int.Parse.
            return new LoginInfo
            {
                Culture = Session["culture"].ToString(),
                Login = Session["Login"].ToString(),
                IdCompany = int.Parse(Session["IdCompania"].ToString())
            };
        }
        #endregion

        #region Validation
        /// <summary>
        /// Parte validation
        /// </summary>
        protected void btnValidatePart_Click(object sender, EventArgs e)
        {
            try
            {
                // The id comes from the trimmed postback argument when one is present and the
                // sender is not the page itself, otherwise from hdnPartModelId. An argument that
                // is empty after trimming falls through to the text-box lookup below.
                string rawCatalog = ((Request.Params[postEventArgumentID] != null) && !sender.Equals(this)) ? Request.Params[postEventArgumentID].Trim() : this.hdnPartModelId.Value;

                // Nothing is looked up when both the id source and the text box are empty.
                if (rawCatalog != string.Empty || this.txtPartModel.Text != string.Empty)
                {
                    ParteModeloFinder criteria = new ParteModeloFinder();
                    // A non-empty rawCatalog is parsed as the id, and int.Parse throws on
                    // non-numeric text. Only an empty one lets the typed company part number drive
                    // the search.
                    if (rawCatalog != string.Empty) criteria.IdParteModelo = int.Parse(rawCatalog);
                    else criteria.NumeroParteCompania = this.txtPartModel.Text;
                    criteria.IdCompania = int.Parse((Session["IdCompania"]).ToString());
                    criteria.Culture = Session["culture"].ToString();
                    // WMSReception is set only for the part lookup; the model lookup in
                    // btnValidateModel_Click has no such flag.
                    criteria.WMSReception = true;
                    IList<Parte> objList = null;
                    try
                    {
                        ParteBLL parteBLL = new ParteBLL(login());
                        objList = parteBLL.SelectPartForCrossDockByPartNumber(criteria);
                    }
                    catch (SupplyTrackValidationException ex) { this.lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); }

                    // Exactly one match is required. It replaces the typed text with the company
                    // number and stores the id. Zero or several matches clear the text, append the
                    // not-found message and leave hdnPartModelId as it was.
                    if (objList != null && objList.Count == 1)
                    {
                        this.txtPartModel.Text = objList[0].NumeroCompania;
                        lblPartModelDescription.Text = objList[0].Description;
                        // IdCatalog goes through Convert.ToInt32 and is stored as text, the form
                        // the search loaders int.Parse back.
                        this.hdnPartModelId.Value = Convert.ToInt32(objList[0].IdCatalog).ToString();
                    }
                    else
                    {
                        this.txtPartModel.Text = string.Empty;
                        this.lblMessage.Text += LocRM.GetString("ParteNFound");
                    }
                }
            }
            catch (SupplyTrackValidationException ex) { this.lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        /// <summary>
        /// Modelo validation
        /// </summary>
        protected void btnValidateModel_Click(object sender, EventArgs e)
        {
            try
            {
                // Follows the same flow as btnValidatePart_Click but queries ModeloBLL.Select and
                // matches typed text on NumeroCompania, writing into the same hdnPartModelId.
                string rawCatalog = ((Request.Params[postEventArgumentID] != null) && !sender.Equals(this)) ? Request.Params[postEventArgumentID].Trim() : this.hdnPartModelId.Value;

                if (rawCatalog != string.Empty || this.txtPartModel.Text != string.Empty)
                {
                    ParteModeloFinder criteria = new ParteModeloFinder();
                    if (rawCatalog != string.Empty) criteria.IdParteModelo = int.Parse(rawCatalog);
                    else criteria.NumeroCompania = this.txtPartModel.Text;
                    criteria.IdCompania = int.Parse((Session["IdCompania"]).ToString());
                    criteria.Culture = Session["culture"].ToString();

                    IList<Modelo> objList = null;
                    try
                    {
                        ModeloBLL modeloBLL = new ModeloBLL(login());
                        objList = modeloBLL.Select(criteria);
                    }
                    catch (SupplyTrackValidationException ex) { this.lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); }

                    // The same single-match rule applies; a failure appends the model not-found
                    // message instead of the part one.
                    if (objList != null && objList.Count == 1)
                    {
                        this.txtPartModel.Text = objList[0].NumeroCompania;
                        lblPartModelDescription.Text = objList[0].Description;
                        this.hdnPartModelId.Value = Convert.ToInt32(objList[0].IdCatalog).ToString();
                    }
                    else
                    {
                        this.txtPartModel.Text = string.Empty;
                        this.lblMessage.Text += LocRM.GetString("ModeloNFound");
                    }
                }
            }
            catch (SupplyTrackValidationException ex) { this.lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        /// <summary>
        /// Supplier validation
        /// </summary>
        protected void btnValidateSupplier_Click(object sender, EventArgs e)
        {
            try
            {
                // The id-or-text resolution matches the part validator, using hdnIdSupplier as the
                // fallback id and the trimmed supplier/customer text as the entity number.
                string rawCatalog = ((Request.Params[postEventArgumentID] != null) && !sender.Equals(this)) ? Request.Params[postEventArgumentID].Trim() : this.hdnIdSupplier.Value;

                if (rawCatalog != string.Empty || this.txtSupplierCustomer.Text != string.Empty)
                {
                    EntidadFinder criteria = new EntidadFinder();
                    if (rawCatalog != string.Empty) criteria.IdEntidad = int.Parse(rawCatalog);
                    else criteria.NumeroEntidad = (this.txtSupplierCustomer.Text.Trim());
                    criteria.IdCompania = int.Parse((Session["IdCompania"]).ToString());
                    criteria.Culture = Session["culture"].ToString();

                    IList<Proveedor> objList = null;
                    try
                    {
                        ProveedorBLL proveedorBLL = new ProveedorBLL(login());
                        objList = proveedorBLL.Select(criteria);
                    }
                    catch (SupplyTrackValidationException ex) { this.lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); }

                    // A single match stores IdEntidad in hdnIdSupplier. Any other result clears
                    // only the text, with no message appended and the hidden id left unchanged.
                    if (objList != null && objList.Count == 1)
                    {
                        this.txtSupplierCustomer.Text = objList[0].NumeroEntidad;
                        this.lblSupplierCustomerDescription.Text = objList[0].RazonSocial;
                        this.hdnIdSupplier.Value = Convert.ToInt32(objList[0].IdEntidad).ToString();
                    }
                    else this.txtSupplierCustomer.Text = string.Empty;
                }
            }
            catch (SupplyTrackValidationException ex) { this.lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        /// <summary>
        /// Customer validation
        /// </summary>
        protected void btnValidateCustomer_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirrors btnValidateSupplier_Click against ClienteBLL and hdnIdCustomer. Both
                // share txtSupplierCustomer, and Page_Load shows only one of their panels at a
                // time.
                string rawCatalog = ((Request.Params[postEventArgumentID] != null) && !sender.Equals(this)) ? Request.Params[postEventArgumentID].Trim() : this.hdnIdCustomer.Value;

                if (rawCatalog != string.Empty || this.txtSupplierCustomer.Text != string.Empty)
                {
                    EntidadFinder criteria = new EntidadFinder();
                    if (rawCatalog != string.Empty) criteria.IdEntidad = int.Parse(rawCatalog);
                    else criteria.NumeroEntidad = (this.txtSupplierCustomer.Text.Trim());
                    criteria.IdCompania = int.Parse((Session["IdCompania"]).ToString());
                    criteria.Culture = Session["culture"].ToString();

                    IList<Cliente> objList = null;
                    try
                    {
                        ClienteBLL clienteBLL = new ClienteBLL(login());
                        objList = clienteBLL.Select(criteria);
                    }
                    catch (SupplyTrackValidationException ex) { this.lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); }

                    if (objList != null && objList.Count == 1)
                    {
                        this.txtSupplierCustomer.Text = objList[0].NumeroEntidad;
                        this.lblSupplierCustomerDescription.Text = objList[0].RazonSocial;
                        this.hdnIdCustomer.Value = Convert.ToInt32(objList[0].IdEntidad).ToString();
                    }
                    else this.txtSupplierCustomer.Text = string.Empty;
                }
            }
            catch (SupplyTrackValidationException ex) { this.lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); }
        }
        #endregion

        #region Data loads
        /// <summary>
        /// Load Destiny dropdownlist
        /// </summary>
        protected void loadDestiny()
        {
            UbicacionBLL ubicacionBLL = new UbicacionBLL(login());
            UbicacionFinder criteria = new UbicacionFinder();
            // Unboxed with a cast, so ViewState must hold an int here, which Page_Load stores
            // before calling. Destinations are filtered by that cargo release id.
            criteria.IdCargoRelease = (int)this.ViewState["IdCargoRelease"];
            criteria.Culture = (string)Session["culture"];
            IList<Ubicacion> objList = new List<Ubicacion>();
            // On a validation error the list stays empty and the dropdown is still filled from it,
            // so the control renders with just the items Fill adds.
            try { objList = ubicacionBLL.Select(criteria); }
            catch (SupplyTrackValidationException ex) { this.lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); }
            this.ddlDestiny.Fill(objList, "Descripcion", "IdUbicacion", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
            // With exactly one destination, index 1 is selected rather than index 0, the index
            // btnNewSearch_Click resets to.
            if (objList.Count == 1) this.ddlDestiny.SelectedIndex = 1;
        }

        /// <summary>
        /// Load Status dropdownlist
        /// </summary>
        protected void loadStatus()
        {
            CatStatusWMSBLL statusWMSBLL = new CatStatusWMSBLL(login());
            CatalogFinder criteria = new CatalogFinder();
            // Statuses are filtered by the location id from ViewState, which is -1 when the
            // query-string value was missing or invalid.
            criteria.IdLocation = (int)this.ViewState["IdLocation"];
            IList<CatStatusWMS> objList = new List<CatStatusWMS>();
            try { objList = statusWMSBLL.Select(criteria); }
            catch (SupplyTrackValidationException ex) { this.lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); }
            this.ddlStatus.Fill(objList, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }

        /// <summary>
        /// Load WMSLocation dropdownlist
        /// </summary>
        protected void loadWMSLocation()
        {
            WMSLocationBLL wmsLocationBLL = new WMSLocationBLL(login());
            WMSLocationFinder criteria = new WMSLocationFinder();
            // Uses the same location filter. Entries display STCode and carry IdWMSLocation, which
            // both grid loaders parse from SelectedValue.
            criteria.IdLocation = (int)this.ViewState["IdLocation"];
            IList<WMSLocation> objList = new List<WMSLocation>();
            try { objList = wmsLocationBLL.Select(criteria); }
            catch (SupplyTrackValidationException ex) { this.lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); }
            this.ddlWMSLocation.Fill(objList, "STCode", "IdWMSLocation", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }

        /// <summary>
        /// Load Order Detail available merchandise grid
        /// </summary>
        protected void loadGridWithoutPackage()
        {
            CargoReleaseBLL cargoReleaseBLL = new CargoReleaseBLL(login());
            // Criteria come straight from the form on every call, so paging re-queries with the
            // current field values. IdLocation is re-read from the query string here, not from
            // ViewState. ReceptionDate is null for an empty box and is otherwise parsed with the
            // session culture. OrderAsc is true unless rdbDesc is checked.
            ReceptionDetailFinder criteria = new ReceptionDetailFinder()
            {
                IdLocation = int.Parse(Request.QueryString["IdLocation"]),
                IdPartModel = int.Parse(this.hdnPartModelId.Value),
                IdSupplier = int.Parse(this.hdnIdSupplier.Value),
                IdCustomer = int.Parse(this.hdnIdCustomer.Value),
                ReceptionNumber = this.txtReception.Text,
                ReceptionDate = this.txtDate.Text != string.Empty ? DateTime.Parse(this.txtDate.Text) : (DateTime?)null,
                InvoiceNumber = this.txtInvoice.Text,
                OrderNumber = this.txtOrder.Text,
                IdStatusWMS = int.Parse(this.ddlStatus.SelectedValue),
                IdWMSLocation = int.Parse(this.ddlWMSLocation.SelectedValue),
                OrderAsc = (this.rdbDesc.Checked) ? false : true,
                ImportExportFormNumber = this.txtImportExportForm.Text,
                TrackingNumber = this.txtTrackingNumber.Text.Trim(),
                BlMaster = txtBLMasterNumber.Text.Trim(),
                ReleaseNumber = txtRelease.Text.Trim(),
                ControlNumberDPackingList = TxtPackingListControlNumber.Text.Trim(),
                TrackingNumberDPackingList = TxtPackingListTrackingNumber.Text.Trim(),
                Reverse = false,
                RelToCargoRelease = false
            };

            // Starts as an empty list so a validation error binds an empty grid instead of keeping
            // the previous rows.
            IList<ReceptionDetail> objList = new List<ReceptionDetail>();
            try { objList = cargoReleaseBLL.SelectAvailableMerchandise(criteria);}
            catch (SupplyTrackValidationException ex) { this.lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); }

            this.grdWithoutMerchandise.DataSource = objList;
            this.grdWithoutMerchandise.DataBind();
        }

        /// <summary>
        /// Load Order Detail merchandise grid
        /// </summary>
        protected void loadGridPackage()
        {
            CargoReleaseBLL cargoReleaseBLL = new CargoReleaseBLL(login());
            // Unlike loadGridWithoutPackage, the single part/model id is split by the radio
            // buttons. Example: in model mode hdnPartModelId "42" sends IdPart -1 and IdModel 42,
            // and part mode does the reverse. The fixed flags and zero ids below are sent
            // unchanged on every search.
            BLPackageFinder criteria = new BLPackageFinder()
            {
                IdLocation = int.Parse(Request.QueryString["IdLocation"]),
                IdPart = rdbPart.Checked ? int.Parse(this.hdnPartModelId.Value) : -1,
                IdModel = rdbModel.Checked ? int.Parse(this.hdnPartModelId.Value) : -1,
                IdStatusWMS = int.Parse(this.ddlStatus.SelectedValue),
                IdWMSLocation = int.Parse(this.ddlWMSLocation.SelectedValue),
                ReceptionNumber = this.txtReception.Text,
                ReceptionDate = this.txtDate.Text != string.Empty ? DateTime.Parse(this.txtDate.Text) : (DateTime?)null,
                InvoiceNumber = this.txtInvoice.Text,
                OrderNumber = this.txtOrder.Text,
                IdSupplier = int.Parse(this.hdnIdSupplier.Value),
                IdCustomer = int.Parse(this.hdnIdCustomer.Value),
                OrderAsc = (this.rdbDesc.Checked) ? false : true,
                Assigned = true,
                WMSReceived = true,
                IdCargoRelease = 0,
                IdWWithdrawal = 0,
                WMSNew = true,
                ImportExportForm = this.txtImportExportForm.Text,
                TrackingNumber = this.txtTrackingNumber.Text.Trim(),
                BlMaster = txtBLMasterNumber.Text.Trim(),
                ReleaseNumber = txtRelease.Text.Trim(),
                ControlNumberDPackingList = TxtPackingListControlNumber.Text.Trim(),
                TrackingNumberDPackingList = TxtPackingListTrackingNumber.Text.Trim()
            };

            IList<BLPackage> objList = new List<BLPackage>();
            try { objList = cargoReleaseBLL.SelectAvailableMerchandise(criteria); }
            catch (SupplyTrackValidationException ex) { this.lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); }
            
            // Both grids are bound to the one list so their rows line up row for row.
            this.grdPackagesFC.DataSource = this.grdPackages.DataSource = objList;

            // +++ GridView with footer
            grdPackagesFC.DataBind();
            // The footer of the main grid shows only when more than ten packages come back: 11
            // results show it, 10 hide it.
            this.grdPackages.ShowFooter = objList.Count > 10;
            this.grdPackages.DataBind();
        }
        #endregion

        #region Controls
        #region Available merchandise Grid
        /// <summary>
        /// Search button
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Both queries run with the current filters, and the titles and both tables become
            // visible even when nothing is found.
            loadGridWithoutPackage();
            loadGridPackage();

            lblWithoutPackageTitle.Visible = lblPackagesTitle.Visible = true;
            PackagesTable.Attributes["style"] = WithoutPackageTable.Attributes["style"] = "display:block;";
            // Rows.Count counts only the current page, so the add buttons enable when either grid
            // shows at least one row. This handler only ever enables them.
            if (grdPackages.Rows.Count > 0 || grdWithoutMerchandise.Rows.Count > 0)
                btnAddAndClose.Enabled = btnAdd.Enabled = true;
        }

        /// <summary>
        /// Edit buttons in available merchandise grid
        /// </summary>
        protected void grdWithoutMerchandise_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // The nested serial grid's row count decides the display: with exactly one serial,
                // the expand button is hidden and that serial's text is placed directly in cell 9.
                GridView grdSerial = e.Row.FindControl("grdSerialNumbers") as GridView;
                if (grdSerial.Rows.Count == 1)
                {
                    (e.Row.FindControl("btnSee") as Button).Visible = false;
                    Label lbl = new Label();
                    lbl.Text = grdSerial.Rows[0].Cells[0].Text;
                    e.Row.Cells[9].Controls.Add(lbl);
                }

                // The import/export form list gets the same treatment, its single value shown in
                // cell 12.
                GridView grdImportForm = e.Row.FindControl("grdImportExportForm") as GridView;
                if (grdImportForm.Rows.Count == 1)
                {
                    (e.Row.FindControl("btnSeeImportExportForm") as Button).Visible = false;
                    Label lbl = new Label();
                    lbl.Text = grdImportForm.Rows[0].Cells[0].Text;
                    e.Row.Cells[12].Controls.Add(lbl);
                }

                SupplyTrackAutocompleteAdd autoCustomer = e.Row.FindControl("AutoCustomer") as SupplyTrackAutocompleteAdd;

                // Prefilled only when the header customer id is set and is not "-1". The
                // autocomplete then carries that id in valueID, which btnAdd_Click reads back as
                // the row's customer.
                if (IdCustomerHeader.Value != null && IdCustomerHeader.Value != "" && IdCustomerHeader.Value != "-1")
                {
                    autoCustomer.WebServiceType = WService.CustomerNumber;
                    autoCustomer.IsRequired = false;
                    autoCustomer.valueID = IdCustomerHeader.Value;
                    autoCustomer.Text = TxtCustomerHeader.Value;
                    autoCustomer.Refresh();   
                }
            }
        }

        /// <summary>
        /// Grid header words
        /// </summary>
        protected void grdSerialNumbers_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // Sets header text for the nested serial grid: the serial number column and the
                // selection column.
                e.Row.Cells[0].Text = LocRM.GetString("NoSerie");
                e.Row.Cells[1].Text = LocRM.GetString("Add");
            }
        }
        #endregion

        #region Merchandise Grid
        /// <summary>
        /// Edit buttons in merchandise grid
        /// </summary>
        protected void grdPackages_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Identifiers come with the bound package when present. Otherwise they are fetched
                // through BuscaLista using ids parsed from the row's hidden labels, so those
                // labels must hold integer text.
                IList<PackageIdentifier> objList = (e.Row.DataItem as BLPackage).LstPackageIdentifier;
                GridView grdIdentifiers = (e.Row.FindControl("grdIdentifiers") as GridView);

                if (objList == null)
                {
                    int idBLPackage = int.Parse((e.Row.FindControl("lblIdBLPackage") as Label).Text)
                        , idReception = int.Parse((e.Row.FindControl("lblIdReception") as Label).Text)
                        , idWMSLocation = int.Parse((e.Row.FindControl("lblIdWMSLocation") as Label).Text)
                        , idStatusWMS = int.Parse((e.Row.FindControl("lblIdStatusWMS") as Label).Text);

                    objList = BuscaLista(idBLPackage, idReception, idWMSLocation, idStatusWMS);
                }

                // Several identifiers are bound to the nested grid. When they fit on one page, its
                // footer and the filter button are hidden; otherwise the filter button carries
                // this row's index, which grdPackages_RowCommand uses to find the row again.
                if (objList != null && objList.Count > 1)
                {
                    grdIdentifiers.DataSource = objList;
                    grdIdentifiers.DataBind();
                    if (grdIdentifiers.PageCount == 1)
                    {
                        grdIdentifiers.FooterRow.Visible = false;
                        (e.Row.FindControl("btnFilter") as Button).Visible = false;
                    }
                    else (e.Row.FindControl("btnFilter") as Button).CommandArgument = e.Row.RowIndex.ToString();
                }
                else if (objList.Count == 1)
                {
                    (e.Row.FindControl("btnSee") as Button).Visible = false;
                    // A single identifier is shown as plain text in cell 2 with its expand button
                    // hidden; an empty list takes neither branch.
                    Label lbl = new Label();
                    lbl.Text = objList[0].Number;
                    e.Row.Cells[2].Controls.Add(lbl);
                }
            }
        }

        /// <summary>
        /// Edit buttons in contents grid (merchandise grid)
        /// </summary>
        protected void grdPackageContent_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Each nested list follows one rule: zero rows shows "--", one row copies its
                // first cell into the content row, and more than one reveals a button. Cell
                // indexes follow the header table built in Labels: 1 order, 2 release, 3 invoice
                // and 10 import/export form.
                GridView grdOrders = e.Row.FindControl("grdOrders") as GridView;
                switch (grdOrders.Rows.Count)
                {
                    case 0: e.Row.Cells[1].Text = "--"; break;
                    case 1: e.Row.Cells[1].Text = grdOrders.Rows[0].Cells[0].Text; break;
                    // More than one order reveals btnRelease, the same button the release list
                    // further down reveals.
                    default: (e.Row.FindControl("btnRelease") as Button).Visible = true; break;
                }

                GridView grdInvoices = e.Row.FindControl("grdInvoices") as GridView;
                switch (grdInvoices.Rows.Count)
                {
                    case 0: e.Row.Cells[3].Text = "--"; break;
                    case 1: e.Row.Cells[3].Text = grdInvoices.Rows[0].Cells[0].Text; break;
                    default: (e.Row.FindControl("btnSeeInvoices") as Button).Visible = true; break;
                }

                GridView grdImportForm = e.Row.FindControl("grdImportExportForm") as GridView;
                switch (grdImportForm.Rows.Count)
                {
                    case 0: e.Row.Cells[10].Text = "--"; break;
                    case 1: e.Row.Cells[10].Text = grdImportForm.Rows[0].Cells[0].Text; break;
                    default: (e.Row.FindControl("btnSeeImportExportForm") as Button).Visible = true; break;
                }

                GridView grdRelease = e.Row.FindControl("grdRelease") as GridView;
                switch (grdRelease.Rows.Count)
                {
                    case 0: e.Row.Cells[2].Text = "--"; break;
                    case 1: e.Row.Cells[2].Text = grdRelease.Rows[0].Cells[0].Text; break;
                    default: (e.Row.FindControl("btnRelease") as Button).Visible = true; break;
                }
            }
        }

        /// <summary>
        /// Grid header words
        /// </summary>
        protected void grdIdentifiers_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // Sets header text for the nested identifier grid: the identifier column and the
                // selection column.
                e.Row.Cells[0].Text = LocRM.GetString("Identificador");
                e.Row.Cells[1].Text = LocRM.GetString("Add");
            }
        }

        /// <summary>
        /// Grid header words
        /// </summary>
        protected void grdOrders_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header) e.Row.Cells[0].Text = LocRM.GetString("NoOrden");
        }

        /// <summary>
        /// Grid header words
        /// </summary>
        protected void grdInvoices_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header) e.Row.Cells[0].Text = LocRM.GetString("NumeroFactura");
        }
        #endregion

        #region Action/Search button
        /// <summary>
        /// Add merchandise to Cargo Release and Cargo Release Details
        /// </summary>
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            LoginInfo log = SupplyTrackPage.getLoginInfo();
            IList<ReceptionDetail> availableMerchandiseInfoList = new List<ReceptionDetail>();

            IList<BLPackage> packageInfoList = new List<BLPackage>();

            // Holds one customer id per accepted available-merchandise row. It is appended in the
            // same branch as availableMerchandiseInfoList, so the two lists stay index-aligned
            // when AddMerchandise receives them.
            IList<int> listCustomer = new List<int>();

            // Only rows on the grid's current page are visited, since Rows holds just that page.
            foreach (GridViewRow rowAL in grdWithoutMerchandise.Rows)
            {
                // Available    ---       Checked
                if ((rowAL.FindControl("ckbAdd") as CheckBox).Checked)
                {
                    TextBox txtQuantity = rowAL.FindControl("txtQuantity") as TextBox;
                    
                    // A checked row with an empty quantity is skipped entirely, adding neither a
                    // reception nor a customer entry. Any other text goes through decimal.Parse
                    // with the session culture.
                    if (txtQuantity.Text == string.Empty)
                    {
                        continue;
                    }
                    else
                    {
                        ReceptionDetail reception = new ReceptionDetail();

                        // Quantity
                        reception.QuantityCUM    = decimal.Parse(txtQuantity.Text);   

                        // References
                        reception.IdReceptionDetail = int.Parse((rowAL.FindControl("lblIdReceptionDetail") as Label).Text);
                        reception.IdStorageWMS = int.Parse((rowAL.FindControl("lblIdStorageWMS") as Label).Text);

                        // RPISerialNumbers
                        GridView grdPackageSerialNumbers = rowAL.FindControl("grdSerialNumbers") as GridView;
                        // Only checked serial numbers are collected, and only those on the nested
                        // grid's current page.
                        IList<RelPackageIdentifierSerialNumber> rpisnList = new List<RelPackageIdentifierSerialNumber>();
                        foreach (GridViewRow rowPSN in grdPackageSerialNumbers.Rows)
                        {
                            if ((rowPSN.FindControl("ckbSerialNumber") as CheckBox).Checked)
                            {
                                RelPackageIdentifierSerialNumber rpisn = new RelPackageIdentifierSerialNumber();
                                rpisn.IdSerialNumber = int.Parse((rowPSN.FindControl("lblIdSerialNumber") as Label).Text);
                                rpisnList.Add(rpisn);
                            }
                        }
                        reception.LstRPISerialNumber = rpisnList;

                        SupplyTrackAutocompleteAdd autoCustomer = rowAL.FindControl("AutoCustomer") as SupplyTrackAutocompleteAdd;

                        int parsedValue;
                        // The customer id comes from the row's autocomplete. A positive number is
                        // kept, while zero, a negative number or unparsable text becomes -1.
                        // Example: "15" adds 15, while "" or "0" add -1.
                        if (int.TryParse(autoCustomer.valueID, out parsedValue))
                        {
                            if (parsedValue > 0)
                            {
                                listCustomer.Add(parsedValue);
                            }
                            else
                            {
                                listCustomer.Add(-1);
                            }   
                        }
                        else
                        {
                            listCustomer.Add(-1);
                        }

                        availableMerchandiseInfoList.Add(reception);
                    }
                }
            }

            foreach (GridViewRow rowP in grdPackages.Rows)
            {
                // Package    ---      Checked
                if ((rowP.FindControl("ckbAdd") as CheckBox).Checked)
                {
                    BLPackage package = new BLPackage();

                    TextBox txtQuantity = rowP.FindControl("txtQuantity") as TextBox;
                    // A checked package with an empty quantity is skipped. Otherwise the quantity
                    // goes through int.Parse, unlike the decimal quantity of loose merchandise, so
                    // a fractional entry such as 1.5 throws.
                    if (txtQuantity.Text == string.Empty)
                    {
                        continue;
                    }
                    else
                    {
                        // Quantity
                        package.Quantity = int.Parse(txtQuantity.Text);   

                        // References
                        package.IdBLPackage = int.Parse((rowP.FindControl("lblIdBLPackage") as Label).Text);
                        package.IdReception = int.Parse((rowP.FindControl("lblIdReception") as Label).Text);
                        package.IdYMSLocation = int.Parse((rowP.FindControl("lblIdYMSLocation") as Label).Text);
                        package.InEquipment = bool.Parse((rowP.FindControl("lblInEquipment") as Label).Text);
                        package.IdWMSLocation = int.Parse((rowP.FindControl("lblIdWMSLocation") as Label).Text);
                        package.IdPackageSetting = int.Parse((rowP.FindControl("lblIdPackageSetting") as Label).Text);

                        // PackageIdentifiers
                        GridView grdPackageIdentifiers = rowP.FindControl("grdIdentifiers") as GridView;
                        // Only checked identifiers on the nested grid's current page are attached
                        // to the package.
                        IList<PackageIdentifier> packageIdentifierObjList = new List<PackageIdentifier>();
                        foreach (GridViewRow rowPI in grdPackageIdentifiers.Rows)
                        {
                            if ((rowPI.FindControl("ckbIdentifier") as CheckBox).Checked)
                            {
                                PackageIdentifier packageIdentifier = new PackageIdentifier();
                                packageIdentifier.IdPackageIdentifier = int.Parse((rowPI.FindControl("lblIdPackageIdentifier") as Label).Text);
                                packageIdentifierObjList.Add(packageIdentifier);
                            }
                        }

                        package.LstPackageIdentifier = packageIdentifierObjList;

                        packageInfoList.Add(package);
                    }
                }
            }

            // Send to BLL layer to add to CargoRelease and CargoReleaseDetails
            CargoReleaseBLL cargoReleaseBLL = new CargoReleaseBLL(login());
            try
            {
                // Sends the stored cargo release id, which comes from the query string or from the
                // edited detail, together with the chosen destination and both lists. A validation
                // error only sets the message, and the code below still runs.
                cargoReleaseBLL.AddMerchandise((int)this.ViewState["IdCargoRelease"],
                                             int.Parse(this.ddlDestiny.SelectedValue),
                                             availableMerchandiseInfoList,
                                             packageInfoList,
                                             listCustomer);
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            // btnAdd reloads both grids with the current filters and keeps the popup open. Any
            // other sender closes the window through a startup script whose key is the current
            // time text.
            if (sender == this.btnAdd)
            {
                loadGridWithoutPackage();
                loadGridPackage();    
                if (grdPackages.Rows.Count > 0 || grdWithoutMerchandise.Rows.Count > 0)
                    btnAddAndClose.Enabled = btnAdd.Enabled = true;    

                // In detail mode the detail is read again so the pending quantity label reflects
                // this add.
                if (Request.QueryString["IdCargoReleaseDetail"] != null)
                {
                    CargoReleaseDetailsBLL cargoReleaseDetailsBLL = new CargoReleaseDetailsBLL(SupplyTrackPage.getLoginInfo());
                    CargoReleaseDetails crdRecord = cargoReleaseDetailsBLL.Select(int.Parse(Request.QueryString["IdCargoReleaseDetail"]));
                    lblPendingQtyInfo.Text = crdRecord.PendingQuantity.ToString();
                }
            }
            else ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(), "window.close();", true);
        }
        #endregion

        /// <summary>
        /// Packages grid scroll effect
        /// </summary>
        protected void grdPackagesFC_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The frozen-column grid and the main package grid are kept on the same page index,
            // then both are rebound through loadGridPackage with the current filters.
            GridView grdPackagesFreezeCol = (GridView)sender;
            grdPackages.PageIndex = grdPackagesFreezeCol.PageIndex = e.NewPageIndex;
            loadGridPackage();
        }

        /// <summary>
        /// Grid paging
        /// </summary>
        protected void grdIdentifiers_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Each package row has its own identifier grid, so sender tells which one it is. Its
            // NamingContainer is the package row, whose hidden labels give the ids to query again.
            // The full list is fetched and the grid shows the requested page.
            GridView grdIdentifiers = (GridView)sender;
            grdIdentifiers.PageIndex = e.NewPageIndex;

            int idBLPackage = int.Parse(((grdIdentifiers.NamingContainer as GridViewRow).FindControl("lblIdBLPackage") as Label).Text)
                    , idReception = int.Parse(((grdIdentifiers.NamingContainer as GridViewRow).FindControl("lblIdReception") as Label).Text)
                    , idWMSLocation = int.Parse(((grdIdentifiers.NamingContainer as GridViewRow).FindControl("lblIdWMSLocation") as Label).Text)
                    , idStatusWMS = int.Parse(((grdIdentifiers.NamingContainer as GridViewRow).FindControl("lblIdStatusWMS") as Label).Text);

            grdIdentifiers.DataSource = BuscaLista(idBLPackage, idReception, idWMSLocation, idStatusWMS);
            grdIdentifiers.DataBind();
        }

        /// <summary>
        /// Busca Lista
        /// </summary>
        protected IList<PackageIdentifier> BuscaLista(int idBLPackage, int idReception, int idWMSLocation, int idStatusWMS)
        {
            // Filters identifiers by package, reception, WMS location and status. The zero cargo
            // release and withdrawal ids match the values loadGridPackage sends in its own
            // criteria.
            PackageIdentifierFinder filtro = new PackageIdentifierFinder();
            filtro.IdBLPackage = idBLPackage;
            filtro.IdReception = idReception;
            filtro.IdWMSLocation = idWMSLocation;
            filtro.IdStatusWMS = idStatusWMS;
            filtro.IdCargoRelease = 0;  // WH
            filtro.IdWWithdrawal = 0;  // WH
            filtro.WithActiveParent = false;

            PackageIdentifierBLL packageIdentifierBLL = new PackageIdentifierBLL(login());
            try { return packageIdentifierBLL.Select(filtro); }
            catch (SupplyTrackValidationException ex)
            {
                this.lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            // Reached only after a validation error, which has also set lblMessage, so callers get
            // an empty list rather than null.
            return new List<PackageIdentifier>();
        }

        /// <summary>
        /// Edit and Filter buttons commands
        /// </summary>
        protected void grdPackages_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // CommandArgument is the row index that grdPackages_RowDataBound stored on the filter
            // button; it locates that row's nested identifier grid and hidden labels.
            GridView grdIdentifiers = grdPackages.Rows[System.Convert.ToInt32(e.CommandArgument)].FindControl("grdIdentifiers") as GridView;

            if (e.CommandName.Equals("FilterIdentifier"))
            {
                // The filter text is read from the nested grid's footer only when that grid has
                // rows, otherwise an empty filter is used. This query keys on package id and
                // number alone, without the reception, location and status that BuscaLista sends.
                string temp = grdIdentifiers.Rows.Count > 0 ? (grdIdentifiers.FooterRow.FindControl("txtNumberFilter") as TextBox).Text : "";
                PackageIdentifierFinder filtro = new PackageIdentifierFinder();
                PackageIdentifierBLL packageIdentifierBLL = new PackageIdentifierBLL(login());
                
                filtro.IdBLPackage = int.Parse((grdPackages.Rows[System.Convert.ToInt32(e.CommandArgument)].FindControl("lblIdBLPackage") as Label).Text);
                filtro.Number = temp;

                IList<PackageIdentifier> objList = new List<PackageIdentifier>();
                try
                {
                    grdIdentifiers.DataSource = packageIdentifierBLL.Select(filtro);
                    grdIdentifiers.DataBind();
                }
                catch (SupplyTrackValidationException ex)
                {
                    this.lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                }
            }
        }
         
        /// <summary>
        /// Add scroll effect
        /// </summary>
        protected void grdPackages_PreRender(object sender, EventArgs e)
        {
            // A startup script is registered in the update panel that calls igualarows for indexes
            // 0 through Rows.Count, passing both package grids. With 3 rows it runs for j = 0..3,
            // one more than the data rows. Each row's nested content grid then gets that row's
            // Height.
            if (grdPackages.Rows.Count > 0)
            {
                ScriptManager.RegisterStartupScript(udpGrids, this.GetType(), "grid", "for (var j = 0; j < " + (grdPackages.Rows.Count + 1).ToString() + "; j++) igualarows(j, " + grdPackagesFC.ClientID.ToString() + ", " + grdPackages.ClientID.ToString() + ");", true);

                foreach (GridViewRow row in grdPackages.Rows)
                {
                    if (row.RowType == DataControlRowType.DataRow) (row.FindControl("grdPackageContent") as GridView).Height = row.Height;
                }
            }
        }

        /// <summary>
        /// Grid paging
        /// </summary>
        protected void grdWithoutMerchandise_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // sender is the grid raising the event; setting the new PageIndex and calling
            // loadGridWithoutPackage queries again with the current form values.
            GridView grdWithoutPackage = (GridView)sender;
            grdWithoutMerchandise.PageIndex = grdWithoutPackage.PageIndex = e.NewPageIndex;
            loadGridWithoutPackage();
        }

        /// <summary>
        /// New search button
        /// </summary>
        protected void btnNewSearch_Click(object sender, EventArgs e)
        {
            // Resets every filter to its initial state, including the three hidden ids to the -1
            // the loaders parse, and checks rdbDesc so the next search orders descending. The
            // grids are not rebound, so current results stay until the next search.
            txtPartModel.Text = string.Empty;
            txtSupplierCustomer.Text = string.Empty;
            txtInvoice.Text = string.Empty;
            txtRelease.Text = string.Empty;
            txtTrackingNumber.Text = string.Empty;
            ddlStatus.SelectedIndex = 0;
            ddlDestiny.SelectedIndex = 0;
            txtReception.Text = string.Empty;
            txtDate.Text = string.Empty;
            calDate.SelectedDate = DateTime.MinValue;
            txtOrder.Text = string.Empty;
            txtImportExportForm.Text = string.Empty;
            txtBLMasterNumber.Text = string.Empty;
            ddlWMSLocation.SelectedIndex = 0;
            rdbPart.Checked = true;
            rdbModel.Checked = false;
            rdbDesc.Checked = true;
            rdbAsc.Checked = false;
            this.lblPartModelDescription.Text = string.Empty;
            this.lblSupplierCustomerDescription.Text = string.Empty;
            this.hdnPartModelId.Value = "-1";
            this.hdnIdSupplier.Value = "-1";
            this.hdnIdCustomer.Value = "-1";
            TxtPackingListControlNumber.Text = string.Empty;
            TxtPackingListTrackingNumber.Text = string.Empty;
        }
        
        /// <summary>
        /// Copies the state of the select-all checkbox in the header onto each add checkbox of the
        /// available-merchandise grid's current page.
        /// </summary>
        protected void chkAddAll_CheckedChanged(object sender, EventArgs e)
        {
            // A GridView's first child control is its table, whose first row is the header when
            // one is shown; the select-all checkbox is found there. A null result leaves all rows
            // unchanged.
            CheckBox chkChecked = (CheckBox)grdWithoutMerchandise.Controls[0].Controls[0].FindControl("chkAddAll");

            bool isChecked = false;
            if (chkChecked != null)
            {
                isChecked = chkChecked.Checked;

                foreach (GridViewRow row in grdWithoutMerchandise.Rows)
                {
                    // Cell 15 is the add column after the fifteen headed columns set in Labels; a
                    // row without the checkbox is skipped.
                    CheckBox chkSelector = (CheckBox)row.Cells[15].FindControl("ckbAdd");

                    if (chkSelector != null)
                    {
                        chkSelector.Checked = isChecked;
                    }
                }
            }
        }
        #endregion
    }
}
