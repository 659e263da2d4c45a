/*
 * Runs the service quote screen: it creates or updates a quote header, edits one quote detail at a
 * time in a one-row editor, lists the saved details with filters, and closes a quote or opens its
 * purchase order window. The editor grid grdQuote holds a single row whose first cell contains
 * three nested grids at control indexes 1, 3 and 7 and a map image at index 5. addNewDetail or
 * EditDetail must bind that row before btnSave_Click, the dropdown handlers or a route postback
 * read it. The quote id travels in the IdQuote query value and the hidden field txtIdQuote, and
 * the detail under edit travels in hdnQuoteDetail. ViewState "modal" records whether the detail
 * dialog is open, and session keys carry the equipment control id, pending cost variances and the
 * original quote id between requests.
 */
#region << IMPORTS >>

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System.Data.SqlClient;
using SupplyTrack.Tools;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.WEB.UserControls;

#endregion << IMPORTS >>

namespace SupplyTrack.WEB.Forms
{
    
    #region << PAGE_CLASS_DEFINITION >>

    /// <summary>
    /// This class has all dataFields and controls
    /// of page 'Pag_Quote'.
    /// </summary>
    public partial class Pag_Quote : SupplyTrackPage
    {
        protected int location = -1;
        protected int costumerId = -1;
        /// <summary>
        /// Assigned from the IdQuote query value only inside the first-request branch of Page_Load.
        /// On a postback the new page instance leaves it at 0, and btnApply_Click stores that value
        /// under the idOriginalQuote session key.
        /// </summary>
        protected int IdQuoteInitial;
        protected object allRow = null;

        /// <summary>
        /// Object included the data of Quote
        /// </summary>
        /// 
        protected SupplyTrack.Objects.ServiceQuote quoteObj = new SupplyTrack.Objects.ServiceQuote();

        /// <summary>
        /// Variable to set the open and close state of modal window Add Detail.
        /// </summary>
        protected bool ModalClose
        {
            // The getter unboxes ViewState["modal"] directly, so a handler on this page must have
            // set it earlier. Unboxing a missing entry throws instead of returning false.
            get
            {
                bool ModalClose = (bool)ViewState["modal"];
                return ModalClose;
            }
            set
            {
                // btnAddDetail_Click, btnEdit_Click and btnSameItem_Click set this to true when
                // they open the dialog. Cancel and a successful save set it to false, so route
                // postbacks only redraw the map while the dialog is open.
                ViewState["modal"] = value;
            }
        }

        /// <summary>
        /// Only Item is used in the shown code, as the cell index 0 that holds txtItem. The other
        /// cells are reached through literal indexes, so reordering the members changes nothing but
        /// the Item lookup.
        /// </summary>
        private enum ColumnQuote
        {
            Item,
            Service,
            Annex,
            Transport,
            Origin,
            Destination,
            Map,
            RouteType,
            LineNavy,
            TransitTime,
            Equipment,
            ChargeType,
            Quantity,
            TypeUnitOfMeasurement,
            MeasurementUnit,
            Cost,
            TypeCost,
            InitialRango,
            FinalRango,
            RangeUnitMeasurement,
            Minimum,
            MinUnitMeasurement,
            Premium,
            Delete,
            Edit,
            Save,
            Cancel,
            Delete2,
            Id
        }

        #region << EVENTS_HANDLERS >>

        /// <summary>
        /// This method Load The Page for the page.
        /// </summary>
        /// 
        protected void Page_Load(object sender, EventArgs e)
        {
            // The login info is read once and passed to each business object built in this
            // handler.
            LoginInfo objLoginInfo = getLoginInfo();

            //Retrieve Supplier Info
            EntidadFinder finder = new EntidadFinder();
            // The supplier lookup is keyed by the entity number stored in the session.
            finder.NumeroEntidad = Convert.ToString(Session["NumeroEntidad"]);
            ProveedorBLL objBll = new ProveedorBLL(objLoginInfo);
            IList<Proveedor> list = objBll.selectSupplierInfo(finder);

            try
            {
                // Security runs on every request before the query-string check below. The later
                // lines can therefore hide buttons that the role check has just made visible.
                SecurityControls();

                DataTable dttCurrency;
                // The currency catalog is queried on every request but is bound to
                // ddlQuoteCurrency only on the first load. Session["culture"] must be set, because
                // ToString on a missing entry throws.
                dttCurrency = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, 2, true, Session["culture"].ToString()).Tables[0];

                //Retrieve customer information.
                SupplyTrack.BLL.EntidadBLL BllEntidad = new SupplyTrack.BLL.EntidadBLL(objLoginInfo);
                finder.IdEntidad = Convert.ToInt32(Session["IdCompania"]);
                // The company name and tax id are taken from the first entity returned for the
                // logged-in company. An empty list throws an out-of-range exception, and the catch
                // below does not handle it.
                IList<Entidad> customerlist = BllEntidad.SelectentityById(new SupplyTrack.Objects.EntidadFinder { IdEntidad = objLoginInfo.IdCompany });
                lblCompanyName.Text = customerlist[0].RazonSocial;
                lblCustomerTaxDesc.Text = customerlist[0].RFC;

                // Without an IdQuote value the page is creating a new header, so adding details
                // and copying stay hidden until btnApply_Click saves it and redirects back with
                // the id.
                if (Request.QueryString["IdQuote"] == null)
                {
                    btnAddDetail.Visible = false;
                    btnCopyQuote.Visible = false;
                }

                if (!IsPostBack)
                {
                    // Placeholder supplier with id -1 and the dashed label. It is appended at the
                    // end of the list rather than inserted first, and then selected, so a new
                    // quote starts with no supplier.
                    Proveedor idSupplier = new Proveedor();
                    idSupplier.IdEntidad = -1;
                    idSupplier.RazonSocial = "(------)";
                    IList<SupplyTrack.Objects.Proveedor> listProv = objBll.SelectSupplierService();
                    listProv.Add(idSupplier);
                    ddlSupplier.DataSource = listProv;
                    ddlSupplier.DataBind();
                    ddlSupplier.SelectedValue="-1";
                    // Drops any equipment control id that a previous visit left in the session.
                    Session.Remove("ControlddlEquipment");
                    // filter
                    AddFilterToAC();

                    string ConnectionStr = ApplicationSettings.ConnectionString;

                    DataTable dttUbicacion;
                    dttUbicacion = MELTEMEX.SupplyTrack.Clases.clsUbicacion.Consultar(ApplicationSettings.ConnectionString, Convert.ToInt32(Session["IdCompania"]), true, Session["culture"].ToString()).Tables[0];
                    // LlenarCombo inserts the "(------)" item with value -1 at the top, so an
                    // unchosen location posts back as -1.
                    LlenarCombo(cmbUbicacionesCompania, dttUbicacion, "DescripcionyCiudad", "IdUbicacion", true);
                    
                    LlenarCombo(ddlQuoteCurrency, dttCurrency, "Nombre", "IdCatalogo", true);

                    // Convert.ToInt32 turns a missing query value into 0, which the check below
                    // treats as a new quote. A non-numeric value throws a FormatException.
                    IdQuoteInitial = Convert.ToInt32(Request.QueryString["IdQuote"]);
                    // The raw query text is copied to hdnIdQuote even when it is absent, in which
                    // case the field ends up empty.
                    hdnIdQuote.Value = Request.QueryString["IdQuote"];

                    if (Request.QueryString["IdQuote"] != null)
                    {
                        // txtIdQuote is the value that btnApply_Click, btnSave_Click and the
                        // filters read on later postbacks, so it must be set here from the query
                        // string.
                        txtIdQuote.Value = Request.QueryString["IdQuote"];
                    }

                    // Only a positive id loads an existing quote. Zero from a missing value, or a
                    // negative id, hides the copy button instead.
                    if (IdQuoteInitial > 0)
                    {
                        loadQuote(IdQuoteInitial);
                        // Session.Add replaces any earlier value stored under this key.
                        Session.Add("idOriginalQuote", IdQuoteInitial);
                        btnCopyQuote.Attributes.Add("onclick", "window.open('Pag_CopyQuote.aspx', 'windowCopyQuote') ");
                    }
                    else
                    {
                        btnCopyQuote.Visible = false;
                    }

                    if (Request.QueryString["IdQuote"] != null)
                    {
                        // QuoteOrderRelated returns false only for a closed quote with no purchase
                        // orders, so the create-order button appears in that case alone.
                        if (!QuoteOrderRelated()) btnCreatePO.Visible = true;
                    }

                    // The filter dropdowns are bound once. View state keeps their items on
                    // postbacks.
                    LoadFiltersControls();               
                }

                // Set logistic route.
                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID] != string.Empty && Request.Params[postEventArgumentID] != "Select" && !Request.Params[postEventArgumentID].ToString().StartsWith("Page"))
                {
                    // Assumes the editor row is bound, which holds while the dialog is in use.
                    // With no rows in grdQuote, Rows[0] throws.
                    GridView gv = (GridView)grdQuote.Rows[0].Cells[0].Controls[1];
                    SupplyTrackAutoCompleteRoutes autocomplete = (SupplyTrackAutoCompleteRoutes)gv.Rows[0].Cells[7].FindControl("AutoCompleteRoutes");
                    HiddenField hdnID = (HiddenField)autocomplete.FindControl("hfdId");
                    TextBox autoCompleteAdd = (TextBox)autocomplete.FindControl("txtAutoCompleteAdd");
                    // The map is refreshed only when the postback came from the route
                    // autocomplete's hidden id field or its text box. Other controls that send an
                    // argument are ignored.
                    if (Request.Params[postEventSourceID] == hdnID.ClientID || Request.Params[postEventSourceID] == autoCompleteAdd.ClientID)
                    {
                        string IdLogisticRoute = Request.Params[postEventArgumentID];
                        // The event argument must be the numeric route id. Any other text makes
                        // int.Parse throw a FormatException.
                        int IdLogisticRouteInt = int.Parse(IdLogisticRoute);
                        // ModalClose reads ViewState, so a route postback that arrives before any
                        // dialog handler has run fails at this read.
                        if (ModalClose)
                        {
                            loadLogisticRoute(IdLogisticRouteInt);                            
                        }
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // Only validation exceptions become a page message. Every other exception from
                // this handler propagates.
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        private void AddFilterToAC()
        {
            // idFilter limits the buyer suggestions to the company id held in the session.
            txtAutoCompLogin.idFilter = Convert.ToInt32(Session["IdCompania"]);
        }

        /// <summary>
        /// SecurityControls
        /// </summary>
        private void SecurityControls()
        {
            //Security BLL(INSTANCE)
            SecurityBLL bllSecurity = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);

            //View
            ButtonNuevo.Visible = bllSecurity.IsInRole("1315");

            //Actions
            BtnApply.Visible = bllSecurity.IsInRole("1316");
            btnAddDetail.Visible = bllSecurity.IsInRole("1316");
            btnCopyQuote.Visible = bllSecurity.IsInRole("1316");
        }

        #region << Quote >>

        /// <summary>
        /// Looks up a single quote by its number through SelectQuoteByQuoteNumber2.
        /// </summary>
        protected ServiceQuote selectServiceQuote(string quoteNumber)
        {
            //Queries BLL(Instance) 
            ServiceQuoteFinder finder = new ServiceQuoteFinder();
            finder.QuoteNumber = quoteNumber;

            //Queries BLL(Instance)  
            ServiceQuoteBLL objBll = new ServiceQuoteBLL(getLoginInfo());
            return objBll.SelectQuoteByQuoteNumber2(finder);

        }

        /// <summary>
        /// Returns the full quote list for one id. Callers such as btnSave_Click read element 0 and
        /// assume the quote exists.
        /// </summary>
        protected IList<ServiceQuote> selectServiceQuote(int IdQuote)
        {
            //Queries BLL(Instance) 
            ServiceQuoteFinder finder = new ServiceQuoteFinder();
            finder.IdQuote = IdQuote;

            //Queries BLL(Instance)  
            ServiceQuoteBLL objBll = new ServiceQuoteBLL(getLoginInfo());
            return objBll.SelectQuoteByIdFull(finder);
        }

        /// <summary>
        /// Selects entities matching the finder through EntidadBLL.Select and returns the list
        /// unchanged.
        /// </summary>
        protected IList<Entidad> selectCostumerBYId(EntidadFinder obj)
        {
            SupplyTrack.BLL.EntidadBLL bll = new SupplyTrack.BLL.EntidadBLL(getLoginInfo());
            IList<Entidad> list = new List<Entidad>();
            list = bll.Select(obj);
            return list;
        }

        private void LlenarCombo(DropDownList Combo, DataTable tblTabla, string strTexto, string strValor, bool AgregarItem)
        {
            // The DataTable is bound with the given text and value column names.
            Combo.DataSource = tblTabla;
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataBind();

            // The placeholder is inserted after DataBind because binding repopulates Items. For
            // example, binding three locations and then inserting gives four items, with
            // "(------)"/-1 at index 0.
            if (AgregarItem)
            {
                ListItem item = new ListItem("(------)", "-1");
                Combo.Items.Insert(0, item);
            }
        }

        #endregion
        #region << Buttons >>

        /// <summary>
        /// This method, capture event of button apply. 
        /// </summary>
        /// 
        protected void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                //ServiceQuote 
                ServiceQuote QuoteSelected = null;
                EntidadFinder EntidadF = new EntidadFinder();
                // A non-empty txtIdQuote means the header already exists and will be updated.
                // Otherwise a new quote is inserted. int.Parse throws on a non-numeric value.
                if (txtIdQuote.Value != string.Empty)
                {
                    ServiceQuoteFinder finder = new ServiceQuoteFinder();
                    finder.IdQuote = int.Parse(txtIdQuote.Value);
                    ServiceQuoteBLL objBl = new ServiceQuoteBLL(getLoginInfo());
                    IList<ServiceQuote> QuoteList = objBl.SelectQuoteByIdFull(finder);
                    // The saved quote is reloaded only to get its IdQuote for the update path, and
                    // the code assumes the list has at least one entry.
                    QuoteSelected = QuoteList[0];
                }
                LoginInfo objloginInfo = new LoginInfo();

                //new quote
                quoteObj.QuoteNumber = txtNumber.Text;
                quoteObj.IdCompany = Convert.ToInt32(Session["IdCompania"]);
                // Dates are parsed with Convert.ToDateTime under the current culture. Empty or
                // malformed text throws a FormatException, which neither catch below handles.
                quoteObj.Date = Convert.ToDateTime(txtOrderDate.Text);
                quoteObj.DateAuthorized = DateTime.Now;
                quoteObj.DateStart = Convert.ToDateTime(txtOrderDateV.Text);
                quoteObj.DateEnd = Convert.ToDateTime(txtOrderDateTo.Text);
                // The supplier and both location dropdowns post their selected values as text. The
                // placeholder value -1 is saved as -1.
                quoteObj.IdSupplier = Convert.ToInt32(ddlSupplier.SelectedValue);
                quoteObj.LocationSupplier = int.Parse(cmbUbicacionesProveedor.SelectedValue);
                quoteObj.Customer = Convert.ToInt32(Session["IdCompania"]);
                quoteObj.LocationCustomer = int.Parse(cmbUbicacionesCompania.SelectedValue);
                quoteObj.SupplierQuoteNumber = txtSupplierNumberQuote.Text;
                quoteObj.SupplierQuoteDate = Convert.ToDateTime(txtOrderDate.Text);
                // Buyer is set only when the autocomplete has text and an id other than empty or
                // "0". For example, text "Ana" with id "0" stores an empty string.
                quoteObj.Buyer = !(string.IsNullOrEmpty(txtAutoCompLogin.Text) || txtAutoCompLogin.valueID == "0" || string.IsNullOrEmpty(txtAutoCompLogin.valueID)) ? txtAutoCompLogin.valueID : string.Empty;
                quoteObj.IdCurrency = int.Parse(ddlQuoteCurrency.SelectedValue);

                // The currency name is kept in a hidden field so the detail editor can show it
                // next to the cost.
                hdnCurrencyValue.Value = ddlQuoteCurrency.SelectedItem.Text;
                if (txtComments.Text != string.Empty)
                {
                    // Comments are assigned only when the box has text. An empty box leaves the
                    // property unassigned on quoteObj.
                    quoteObj.Comments = txtComments.Text;
                }

                ServiceQuoteBLL objBLL = new ServiceQuoteBLL(objloginInfo);
                if (QuoteSelected == null)
                {
                    // insertQuote returns the new id, which is written back to txtIdQuote so later
                    // steps in this request see an existing quote.
                    int IdQuote = objBLL.insertQuote(quoteObj);
                    txtIdQuote.Value = Convert.ToString(IdQuote);
                }
                else
                {
                    quoteObj.IdQuote = QuoteSelected.IdQuote;
                    // After updating the header, the details grid is rebound from the database.
                    objBLL.Update(quoteObj);
                    fillDetails(quoteObj.IdQuote);
                }
                btnAddDetail.Visible = true;
                btnClose.Visible = true;
                Session.Add("idOriginalQuote", IdQuoteInitial);
                btnCopyQuote.Visible = true;
                btnCopyQuote.Attributes.Add("onclick", "window.open('Pag_CopyQuote.aspx', 'windowCopyQuote') ");
                trImage.Visible = true;
                ServiceQuoteFinder findler = new ServiceQuoteFinder();
                findler.QuoteNumber = txtNumber.Text;
                ServiceQuoteBLL orderBll = new ServiceQuoteBLL(objloginInfo);
                // Reloads the quote by the number typed in txtNumber to obtain its id in both the
                // insert and update paths. This is why the lookup comes after the save.
                ServiceQuote order = orderBll.SelectQuoteByQuoteNumber2(findler);
                // The attachments button opens a client window with the quote id and the quotation
                // document type.
                btnAttachedFiles.Attributes.Add("onclick", "openWindowImages(" + order.IdQuote.ToString() + ",'" + Brimelor.Shared.Enums.DocumentGeneralType.Quotation + "')");

                lblMessages.Text = string.Empty;

                // Response.Redirect(string) ends the current response. The browser then reloads
                // the page with IdQuote, and Page_Load rebuilds the screen from the stored quote.
                Response.Redirect("Pag_Quote.aspx?IdQuote=" + order.IdQuote.ToString());

            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // The database layer reports duplicate numbers as SqlException messages, which are
                // compared as exact text. Any other SQL error is thrown again.
                if (ex.Message == "DuplicateQuoteNumber")
                    lblMessages.Text = Resources.Errors.DuplicateQuoteNumber;
                else
                    if (ex.Message == "DuplicateSupplierQuoteNumber")
                        lblMessages.Text = Resources.Errors.DuplicateSupplierQuoteNumber;
                    else throw ex;
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// This method, capture event of button add detail.
        /// </summary>
        protected void btnAddDetail_Click(object sender, EventArgs e)
        {
            lblError.Text = string.Empty;
            // The editor row must be bound before the dialog opens, because the save handler reads
            // its controls by index.
            addNewDetail();
            ModalClose = true;
            // The startup script opens the client dialog once the page reaches the browser.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "fillMap", "javascript:dlgAddDetail.Open(); setModalIE();", true);

        }

        /// <summary>
        /// This method, capture event of button cencel. 
        /// </summary>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            string QuoteId = string.Empty;

            // With no saved quote the redirect carries an empty IdQuote value.
            if (txtIdQuote.Value != string.Empty)
            {
                QuoteId = txtIdQuote.Value;
            }

            ModalClose = false;
            // Clears the equipment control id recorded while the editor was bound.
            Session.Remove("ControlddlEquipment");
            ScriptManager.RegisterStartupScript(this, this.GetType(), "fillMapss", "dlgAddDetail.Close();", true);
            // The redirect reloads the page and discards the editor state, so the registered close
            // script is not what closes the dialog.
            Response.Redirect("Pag_Quote.aspx?IdQuote=" + QuoteId);
        }

        /// <summary>
        /// This method, capture event of button save. 
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            LoginInfo objLoginInfo = getLoginInfo();
            Boolean variance = false;
            lblError2.Text = string.Empty;
            // The three nested grids sit at control indexes 1, 3 and 7 of the editor row's first
            // cell. These positions come from the markup and from the binding in addNewDetail and
            // EditDetail.
            GridView QuoteGrid = (GridView)grdQuote.Rows[0].Cells[0].Controls[1];
            GridView OptionsGrid = (GridView)grdQuote.Rows[0].Cells[0].Controls[3];
            GridView CostsGrid = (GridView)grdQuote.Rows[0].Cells[0].Controls[7];
            Button btn = (Button)sender;
            // These new controls are placeholders only. Each one is replaced by a FindControl
            // result before any of its values is read.
            DropDownList ddlNumberLibrary = new DropDownList();
            DropDownList ddlService = new DropDownList();
            DropDownList ddlAnnex = new DropDownList();
            DropDownList ddlTransport = new DropDownList();
            DropDownList ddlTypeRoute = new DropDownList();
            DropDownList ddlLineNavy = new DropDownList();
            DropDownList ddlEquipment = new DropDownList();
            DropDownList ddlCharge = new DropDownList();
            DropDownList ddlMeasuramet = new DropDownList();
            DropDownList ddlMeasuramentUnit = new DropDownList();
            DropDownList ddlMeasuramentTime = new DropDownList();
            DropDownList ddlTypeCost = new DropDownList();
            DropDownList dropWUM = new DropDownList();
            DropDownList dropVUM = new DropDownList();
            TextBox txtItem = new TextBox();
            TextBox TransitTime = new TextBox();
            TextBox txtInitialRange = new TextBox();
            TextBox txtFinalRange = new TextBox();
            TextBox txtMinimum = new TextBox();
            TextBox txtCost = new TextBox();
            CheckBox cbTimeVariance = new CheckBox();
            TextBox txtQuantityW = new TextBox();
            TextBox txtQuantityV = new TextBox();
            CheckBox chkPremium = new CheckBox();
            RadioButton rdbUM = new RadioButton();
            RadioButton rdbCost = new RadioButton();
            SupplyTrackAutocompleteNoRequired autoCompleteOrigin = new SupplyTrackAutocompleteNoRequired();
            SupplyTrackAutocompleteNoRequired autoCompleteDestination = new SupplyTrackAutocompleteNoRequired();
            SupplyTrack.WEB.UserControls.SupplyTrackAutoCompleteRoutes autoCompleteRoute = new SupplyTrack.WEB.UserControls.SupplyTrackAutoCompleteRoutes();
            ServiceQuoteDetail newDetail = new ServiceQuoteDetail();

            // The weight and volume unit dropdowns live in cells 4 and 5 of the options grid.
            dropWUM = (DropDownList)OptionsGrid.Rows[0].Cells[4].FindControl("dropWUM");
            dropVUM = (DropDownList)OptionsGrid.Rows[0].Cells[5].FindControl("dropVUM");
            
            if (dropWUM.SelectedValue != null && dropVUM.SelectedValue != null)
            {
                // A placeholder weight unit of -1 is saved as the fixed value 345445 instead of
                // -1, and the volume unit below follows the same rule. An empty selected value
                // makes int.Parse throw.
                if (int.Parse(dropWUM.SelectedValue) == -1)
                {
                    newDetail.WUM = 345445;
                }
                else
                {
                    newDetail.WUM = int.Parse(dropWUM.SelectedValue);
                }

                if (int.Parse(dropVUM.SelectedValue) == -1)
                {
                    newDetail.VUM = 345445;
                }
                else
                {
                    newDetail.VUM = int.Parse(dropVUM.SelectedValue);
                }
            }
            // Saving a detail requires the quote header to be saved already, because txtIdQuote
            // must parse as an integer.
            newDetail.IdQuote = int.Parse(txtIdQuote.Value);
            // This variable first reads the service dropdown in cell 2. It is reused later for the
            // number library in cell 1.
            ddlNumberLibrary = (DropDownList)QuoteGrid.Rows[0].Cells[2].FindControl("ddlService");
            newDetail.IdService = int.Parse(ddlNumberLibrary.SelectedValue);
            autoCompleteOrigin = (SupplyTrackAutocompleteNoRequired)QuoteGrid.Rows[0].Cells[5].FindControl("AutoCompleteOrigin");
            HiddenField hdnOrigin = (HiddenField)autoCompleteOrigin.FindControl("hfdId");
            // Origin, destination and route are optional. An empty hidden id leaves the matching
            // detail property unassigned.
            if (hdnOrigin.Value != "")
                newDetail.IdOrigin = int.Parse(hdnOrigin.Value);
            autoCompleteDestination = (SupplyTrackAutocompleteNoRequired)QuoteGrid.Rows[0].Cells[6].FindControl("AutoCompleteDestination");
            HiddenField hdnDestination = (HiddenField)autoCompleteDestination.FindControl("hfdId");
            if (hdnDestination.Value != "")
                newDetail.IdDestination = int.Parse(hdnDestination.Value);
            autoCompleteRoute = (SupplyTrack.WEB.UserControls.SupplyTrackAutoCompleteRoutes)QuoteGrid.Rows[0].Cells[7].FindControl("AutoCompleteRoutes");
            HiddenField hdnRoute = (HiddenField)autoCompleteRoute.FindControl("hfdId");
            if (hdnRoute.Value != "")
                newDetail.IdLogisticRoute = int.Parse(hdnRoute.Value);
            ddlTypeRoute = (DropDownList)OptionsGrid.Rows[0].Cells[0].FindControl("ddlTypeRoute");
            // Route type, shipping line, equipment, charge type and usage type must each have a
            // selected numeric value. A placeholder posts -1, which is saved as is.
            newDetail.TypeRoute = int.Parse(ddlTypeRoute.SelectedValue);
            ddlLineNavy = (DropDownList)OptionsGrid.Rows[0].Cells[1].FindControl("ddlLineNavy");
            newDetail.LineNavy = int.Parse(ddlLineNavy.SelectedValue);
            TransitTime = (TextBox)OptionsGrid.Rows[0].Cells[2].FindControl("TransitTime");
            // Transit time is optional. A non-empty value is parsed with Decimal.Parse under the
            // current culture.
            if (TransitTime.Text != string.Empty)
                newDetail.TransitTime = Decimal.Parse(TransitTime.Text);
            ddlEquipment = (DropDownList)OptionsGrid.Rows[0].Cells[3].FindControl("ddlEquipment");
            newDetail.IdEquipment = int.Parse(ddlEquipment.SelectedValue);
            ddlMeasuramet = (DropDownList)OptionsGrid.Rows[0].Cells[6].FindControl("ddlCharge");
            newDetail.TypeCharge = int.Parse(ddlMeasuramet.SelectedValue);
            ddlMeasuramentUnit = (DropDownList)OptionsGrid.Rows[0].Cells[7].FindControl("ddlMeasurament");
            newDetail.IdTypeMeasure = int.Parse(ddlMeasuramentUnit.SelectedValue);
            chkPremium = (CheckBox)CostsGrid.Rows[0].Cells[6].FindControl("chkPremium");
            // Copies the checkbox state into the Premium flag.
            if (chkPremium.Checked) newDetail.Premium = true; else newDetail.Premium = false;
            txtCost = (TextBox)CostsGrid.Rows[0].Cells[0].FindControl("txtCost");
            // Cost is required. Empty or non-numeric text throws a FormatException that this
            // handler does not catch.
            newDetail.Cost = Decimal.Parse(txtCost.Text);
            cbTimeVariance = (CheckBox)CostsGrid.Rows[0].Cells[0].FindControl("cbTimeVariance");
            // The local variance flag decides later whether the pending variance rows in the
            // session are attached to the saved detail.
            if (cbTimeVariance.Checked)
            {
                newDetail.CostVariance = true;
                variance = true;
            }
            txtItem = (TextBox)QuoteGrid.Rows[0].Cells[(int)ColumnQuote.Item].FindControl("txtItem");
            // Item must parse as an integer. On failure a message is shown and the handler returns
            // before any data is written.
            try
            {
                newDetail.Item = int.Parse(txtItem.Text);
            }
            catch
            {
                lblError2.Text = Resources.LogMessages.ItemMustBeNumbers;
                // Returning here skips the cleanup at the end of the handler, so any list in
                // Session["CostVarianceTemp"] stays for the next save attempt.
                return;
            }
            ddlTypeCost = (DropDownList)CostsGrid.Rows[0].Cells[2].FindControl("ddlTypeCost");
            newDetail.TypeCost = int.Parse(ddlTypeCost.SelectedValue);
            ddlAnnex = (DropDownList)QuoteGrid.Rows[0].Cells[3].FindControl("ddlQuote");
            // The annex is stored as the dropdown's text value, not as a number.
            newDetail.AnnexType = ddlAnnex.SelectedValue;
            ddlTransport = (DropDownList)QuoteGrid.Rows[0].Cells[4].FindControl("ddlTransport");
            newDetail.IdTransport = int.Parse(ddlTransport.SelectedValue);
            txtInitialRange = (TextBox)CostsGrid.Rows[0].Cells[3].FindControl("txtInitialRange");
            // Both range bounds are required decimals. The editor fills them with "0.00" by
            // default.
            newDetail.RankIni = Decimal.Parse(txtInitialRange.Text);
            txtFinalRange = (TextBox)CostsGrid.Rows[0].Cells[4].FindControl("txtFinalRange");
            newDetail.RankFinal = Decimal.Parse(txtFinalRange.Text);
            ddlMeasuramentTime = (DropDownList)OptionsGrid.Rows[0].Cells[2].FindControl("ddlMeasuramentTime");
            newDetail.IdMeasureUnitTime = int.Parse(ddlMeasuramentTime.SelectedValue);
            ddlMeasuramentUnit = (DropDownList)OptionsGrid.Rows[0].Cells[8].FindControl("ddlMeasuramentUnit");
            newDetail.IdMeasureUnit = int.Parse(ddlMeasuramentUnit.SelectedValue);
            ddlNumberLibrary = (DropDownList)QuoteGrid.Rows[0].Cells[1].FindControl("ddlNumberLibrary");
            // The number library must be exactly one character. The editor binds the letters A to
            // Z, so char.Parse receives a single letter.
            newDetail.NumberLibrary = char.Parse(ddlNumberLibrary.SelectedValue);

            txtQuantityW = (TextBox)OptionsGrid.Rows[0].Cells[4].FindControl("txtQuantityW");
            // Weight and volume capacity are optional and are parsed only when their boxes have
            // text.
            if (txtQuantityW.Text != "")
                newDetail.WeightCapacity = Decimal.Parse(txtQuantityW.Text);

            txtQuantityV = (TextBox)OptionsGrid.Rows[0].Cells[5].FindControl("txtQuantityV");
            if (txtQuantityV.Text != "")
                newDetail.VolumeCapacity = Decimal.Parse(txtQuantityV.Text);

            IList<ServiceQuote> quotes = selectServiceQuote(newDetail.IdQuote);
            // A detail takes its currency from the quote header. A header still holding the
            // placeholder -1 blocks the save with a message asking for the currency to be updated.
            newDetail.IdCurrency = quotes[0].IdCurrency;
            if (newDetail.IdCurrency == -1)
            {
                lblError2.Text = Resources.SupplyTrack.UpdateCurrency;
            }
            else
            {
                // The minimum is optional. The rdbUM radio button picks type 'U', and any other
                // state stores 'M'.
                txtMinimum = (TextBox)CostsGrid.Rows[0].Cells[5].FindControl("txtMinimum");
                if (txtMinimum.Text != "")
                    newDetail.Minimum = Decimal.Parse(txtMinimum.Text);
                rdbUM = (RadioButton)CostsGrid.Rows[0].Cells[5].FindControl("rdbUM");
                if (rdbUM.Checked) newDetail.MinimumType = 'U'; else newDetail.MinimumType = 'M';

                //BLL(INSTANCE)
                ServiceQuoteDetailBLL objBLL = new ServiceQuoteDetailBLL(getLoginInfo());
                ServiceQuoteDetailBLL bllSveQuoteTemp = new ServiceQuoteDetailBLL(getLoginInfo());
                ServiceQuoteDetail sveQuoteTempFinder = new ServiceQuoteDetail();
                sveQuoteTempFinder.IdQuote = int.Parse(txtIdQuote.Value);
                // All existing details of the quote are loaded for the duplicate checks below.
                IList<ServiceQuoteDetail> lstQuotes = bllSveQuoteTemp.QuoteDetailSelect(sveQuoteTempFinder);
                // Clears the flag that ddlService_selectedIndexChanged sets when a service's annex
                // makes extra fields required.
                Session.Remove("validate");

                // hdnQuoteDetail is filled only by btnEdit_Click and is cleared by addNewDetail.
                // An empty value means this save inserts a new detail.
                if (hdnQuoteDetail.Value == string.Empty)
                {
                    // exitsName stays true only if no existing detail has the same Item and
                    // NumberLibrary. For example, if 10/A exists, a new 10/A sets it to false and
                    // shows the OtherItem message.
                    bool exitsName = true;
                    foreach (ServiceQuoteDetail detailQuote in lstQuotes)
                    {
                        ServiceQuoteDetail objBL = detailQuote as ServiceQuoteDetail;
                        if (objBL.Item == newDetail.Item && objBL.NumberLibrary == newDetail.NumberLibrary)
                        {
                            exitsName = false;
                        }
                    }

                    // The business layer's same-detail check runs for every insert, even when the
                    // item check has already failed.
                    bool sameDetail = objBLL.existsSameDetail(newDetail);
                    if (exitsName)
                    {
                        if (!sameDetail)
                        {
                            // Insert returns the new detail id, which the pending variance rows
                            // need.
                            int quoteDetail = objBLL.Insert(newDetail);

                            if (variance)
                            {
                                // Pending variances are moved to the new detail. The session key
                                // is removed before the loop, and each row receives the new id
                                // before it is inserted.
                                if (Session["CostVarianceTemp"] != null)
                                {
                                    ServiceQuoteDetailCostVarianceBLL ServiceQuoteDetailCostVarianceBLL = new ServiceQuoteDetailCostVarianceBLL(getLoginInfo());
                                    //save new variances
                                    IList<ServiceQuoteDetailCostVariance> LstServiceQuoteDetailCostVariance = (List<ServiceQuoteDetailCostVariance>)Session["CostVarianceTemp"];
                                    Session.Remove("CostVarianceTemp");
                                    foreach (ServiceQuoteDetailCostVariance ServiceQuoteDetailCostVariance in LstServiceQuoteDetailCostVariance)
                                    {
                                        ServiceQuoteDetailCostVariance temp = ServiceQuoteDetailCostVariance as ServiceQuoteDetailCostVariance;
                                        temp.IdQuoteDetail = quoteDetail;
                                        ServiceQuoteDetailCostVarianceBLL.Insert(temp);
                                    }
                                }
                            }
                            int QuoteID = int.Parse(txtIdQuote.Value);
                            // A successful save rebinds the list, which also hides the editor
                            // grid. It then resets the buttons and the dialog state and closes the
                            // client dialog.
                            fillDetails(QuoteID);
                            btnAddDetail.Visible = true;
                            btnCopyQuote.Visible = true;
                            btnClose.Visible = true;
                            btnSave.Visible = false;
                            btnCancel.Visible = false;
                            ModalClose = false;
                            Session.Remove("ControlddlEquipment");
                            ScriptManager.RegisterStartupScript(this, this.GetType(), "fillMapss", "dlgAddDetail.Close();", true);
                        }
                        else lblError2.Text = Resources.SupplyTrack.QuoteDetailExists;
                    }
                    else
                    {
                        lblError2.Text = Resources.SupplyTrack.OtherItem;
                    }
                }
                else
                {
                    // When editing, the matches include the detail being edited. For example,
                    // editing 10/A while it is the only 10/A gives a count of 1, so the save goes
                    // ahead. Two or more matches block it.
                    int count = 0;
                    foreach (ServiceQuoteDetail detailQuote in lstQuotes)
                    {
                        ServiceQuoteDetail objBL = detailQuote;
                        if (objBL.Item == newDetail.Item && objBL.NumberLibrary == newDetail.NumberLibrary)
                        {
                            count += 1;
                        }
                    }
                    if (count < 2)
                    {
                        // The edited detail is identified by the id stored in hdnQuoteDetail when
                        // the edit started.
                        newDetail.IdQuoteDetail = int.Parse(hdnQuoteDetail.Value);
                        objBLL.updateDetail(newDetail);
                        if (variance)
                        {
                            if (Session["CostVarianceTemp"] != null)
                            {
                                ServiceQuoteDetailCostVarianceBLL ServiceQuoteDetailCostVarianceBLL = new ServiceQuoteDetailCostVarianceBLL(getLoginInfo());
                                //save new variances
                                IList<ServiceQuoteDetailCostVariance> LstServiceQuoteDetailCostVariance = (List<ServiceQuoteDetailCostVariance>)Session["CostVarianceTemp"];
                                Session.Remove("CostVarianceTemp");//remove
                                foreach (ServiceQuoteDetailCostVariance ServiceQuoteDetailCostVariance in LstServiceQuoteDetailCostVariance)
                                {
                                    ServiceQuoteDetailCostVariance temp = ServiceQuoteDetailCostVariance as ServiceQuoteDetailCostVariance;
                                    // New variance rows are attached to the edited detail's id.
                                    // The handler does not remove variances saved earlier.
                                    temp.IdQuoteDetail = int.Parse(hdnQuoteDetail.Value);
                                    ServiceQuoteDetailCostVarianceBLL.Insert(temp);
                                }
                            }
                        }
                        int QuoteID = int.Parse(txtIdQuote.Value);
                        fillDetails(QuoteID);
                        btnAddDetail.Visible = true;
                        btnCopyQuote.Visible = true;
                        btnClose.Visible = true;
                        btnSave.Visible = false;
                        btnCancel.Visible = false;
                        ModalClose = false;
                        Session.Remove("ControlddlEquipment");
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "fillMapss", "dlgAddDetail.Close();", true);
                    }
                    else
                    {
                        // This message is fixed English text, not a resource string.
                        lblError2.Text = "Please Select another item or number library for this detail";
                    }
                }
            }
            // Pending variance rows are removed on every path that reaches this point, so they
            // cannot attach to a later detail.
            if (Session["CostVarianceTemp"] != null)
                Session.Remove("CostVarianceTemp");
        }

        /// <summary>
        /// This method, capture event of button edit. 
        /// </summary>
        /// 
        protected void btnEdit_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // Each list row's button carries its detail id in CommandArgument.
            int IdAR = int.Parse(btn.CommandArgument);
            // Passing true fills the Item box with the stored item. hdnQuoteDetail is set
            // afterwards, so the next save updates this detail.
            EditDetail(IdAR, true);
            hdnQuoteDetail.Value = IdAR.ToString();
            ModalClose = true;
            ScriptManager.RegisterStartupScript(this, this.GetType(), "fillMap", "dlgAddDetail.Open(); setModalIE();", true);
        }

        /// <summary>
        /// This method, capture event of button Same Item. 
        /// </summary>
        /// 
        protected void btnSameItem_Click(object sender, EventArgs e)
        {
            lblError.Text = string.Empty;
            LinkButton btn = (LinkButton)sender;
            // Passing false leaves the Item box empty, so the user must give the copy a new item.
            // hdnQuoteDetail is not set here.
            int IdAR = int.Parse(btn.CommandArgument);
            EditDetail(IdAR, false);
            ModalClose = true;
            ScriptManager.RegisterStartupScript(this, this.GetType(), "fillMap", "dlgAddDetail.Open(); setModalIE();", true);
        }

        /// <summary>
        /// Loads the header and details of a quote.
        /// </summary>
        /// <param name="IdQuote"></param>
        protected void loadQuote(int IdQuote)
        {
            LoginInfo objLoginInfo = getLoginInfo();
            IList<ServiceQuote> quote = new List<ServiceQuote>();
            EntidadFinder EntidadF = new EntidadFinder();
            // The quote is read before the try block, so a data error here is not turned into a
            // page message.
            quote = selectServiceQuote(IdQuote);
            try
            {
                if (quote != null && quote.Count > 0)
                {
                    
                    // Dates are written with Convert.ToString under the current culture, and
                    // btnApply_Click parses them back the same way.
                    txtOrderDate.Text = Convert.ToString(quote[0].Date);
                    txtOrderDateV.Text = Convert.ToString(quote[0].DateStart);
                    txtOrderDateTo.Text = Convert.ToString(quote[0].DateEnd);
                    txtNumber.Text = quote[0].QuoteNumber;
                    // Assigning a supplier id that is not in ddlSupplier throws, and the catch
                    // below does not handle that exception.
                    ddlSupplier.SelectedValue = Convert.ToString(quote[0].IdSupplier);
                    txtSupplierNumberQuote.Text = Convert.ToString(quote[0].SupplierQuoteNumber);
                    EntidadF.IdEntidad = quote[0].Customer;
                    IList<Entidad> LstEntidad = selectCostumerBYId(EntidadF);
                    ServiceQuoteDetail ServiceQuoteDetailF = new ServiceQuoteDetail();
                    ServiceQuoteDetailF.IdQuote = IdQuote;
                    ServiceQuoteDetailBLL ServiceQuoteDetailBll = new ServiceQuoteDetailBLL(objLoginInfo);
                    IList<ServiceQuoteDetail> lstDetails = ServiceQuoteDetailBll.QuoteDetailSelect(ServiceQuoteDetailF);
                    SecurityBLL bllSecurity = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);

                    //Retrieve Supplier Info
                    Proveedor pf = new Proveedor();
                    pf.IdEntidad = quote[0].IdSupplier;
                    pf.Culture = objLoginInfo.Culture;
                    ProveedorBLL objBll = new ProveedorBLL(objLoginInfo);
                    IList<Proveedor> listProveedor = objBll.SelectSupplierServiceSelected(pf);
                    // The supplier's number, tax id and location list are filled only when the
                    // supplier lookup returns a row.
                    if (listProveedor.Count > 0)
                    {
                        lblSupplierN.Text = listProveedor[0].NumeroEntidad;
                        lblSupplierTaxDesc.Text = listProveedor[0].RFC;
                        fillcmbSupplierLocation(quote[0].IdSupplier);
                    }
                    // FindByValue guards the assignment, because setting SelectedValue to a value
                    // missing from the list throws. An unknown location falls back to the
                    // placeholder.
                    if (cmbUbicacionesProveedor.Items.FindByValue(quote[0].LocationSupplier.ToString()) != null)
                    {
                        cmbUbicacionesProveedor.SelectedValue = quote[0].LocationSupplier.ToString();
                        fillUbicacionSupplier(quote[0].LocationSupplier);
                    }
                    else
                    {
                        cmbUbicacionesProveedor.SelectedValue = "-1";
                    }

                    IList<User> Lstcompador = new List<User>();
                    UserFinder findComp = new UserFinder();
                    UserBLL objBLL = new UserBLL(objLoginInfo);
                    // A quote with no buyer clears the autocomplete. Otherwise the buyer login is
                    // resolved to a user name for display.
                    if (string.IsNullOrEmpty(quote[0].Buyer))
                    {
                        txtAutoCompLogin.Clear();
                    }
                    else
                    {
                        findComp.Login = quote[0].Buyer;
                        Lstcompador = objBLL.SelectByLogin(findComp);
                        if (Lstcompador.Count > 0)
                        {
                            txtAutoCompLogin.valueID = Lstcompador[0].Login;
                            txtAutoCompLogin.Text = Lstcompador[0].Name;
                        }
                    }

                    //Retrieve Company Info
                    if (cmbUbicacionesCompania.Items.FindByValue(quote[0].LocationCustomer.ToString()) != null)
                    {
                        cmbUbicacionesCompania.SelectedValue = quote[0].LocationCustomer.ToString();
                        fillUbicacionCompany(quote[0].LocationCustomer);
                    }

                    if (quote[0].Comments != null)
                    {
                        txtComments.Text = quote[0].Comments;
                    }

                    // A quote whose Currently flag is false cannot be copied.
                    if (quote[0].Currently.Equals(false)) btnCopyQuote.Visible = false;
                    trImage.Visible = true;
                    // IdQuoteInitial equals IdQuote here because Page_Load sets it just before
                    // calling this method.
                    btnAttachedFiles.Attributes.Add("onclick", "openWindowImages(" + IdQuoteInitial.ToString() + ",'" + Brimelor.Shared.Enums.DocumentGeneralType.Quotation + "')");
                    ddlQuoteCurrency.SelectedValue = quote[0].IdCurrency.ToString();

                    // The currency name is stored so the detail editor can label the cost with it.
                    hdnCurrencyValue.Value = ddlQuoteCurrency.SelectedItem.Text;
                    if (lstDetails.Count > 0)
                    {
                        // Edit and close are offered only to users with role "1316" when the quote
                        // already has details.
                        if (bllSecurity.IsInRole("1316"))
                        {
                            btnAddDetail.Visible = true;
                            btnClose.Visible = true;
                        }

                        fillDetails(IdQuote);

                        //If Quote was closed, don't allow to edit or update quote.
                        if (quote[0].DateClose != null)
                        {
                            btnClose.Visible = false;
                            btnAddDetail.Visible = false;
                            BtnApply.Visible = false;
                            foreach (GridViewRow row in grdListDetail.Rows)
                            {
                                LinkButton copyDetailLink = (LinkButton)row.FindControl("lnkCopy");
                                Button editDetailLink = (Button)row.FindControl("btnEdit");

                                copyDetailLink.Enabled = false;
                                editDetailLink.Visible = false;

                            }
                        }
                        trFilters.Visible = true;
                    }
                    else
                    {
                        // With no details, adding is offered to role "1316" and closing stays
                        // hidden.
                        if (bllSecurity.IsInRole("1316")) btnAddDetail.Visible = true;
                        btnClose.Visible = false;
                    }
                }
                else
                {
                    btnAddDetail.Visible = false;
                    btnClose.Visible = false;
                    // With no quote found, only the three date boxes are cleared.
                    clearFields();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Clears the date fields.
        /// </summary>
        protected void clearFields()
        {
            txtOrderDate.Text = string.Empty;
            txtOrderDateTo.Text = string.Empty;
            txtOrderDateV.Text = string.Empty;
        }

        /// <summary>
        /// Prepares the detail grid to capture a new quote detail.
        /// </summary>
        protected void addNewDetail()
        {
            LoginInfo objLoginInfo = getLoginInfo();
            Label labelItem = new Label();
            DropDownList ddlItem = new DropDownList();
            DropDownList ddlLibrary = new DropDownList();
            DropDownList ddlAnnex = new DropDownList();
            DropDownList ddlTransport = new DropDownList();
            DropDownList ddlTypeRoute = new DropDownList();
            DropDownList ddlLineNavy = new DropDownList();
            DropDownList ddlEquipment = new DropDownList();
            DropDownList ddlCharge = new DropDownList();
            DropDownList ddlMeasuramet = new DropDownList();
            DropDownList ddlMeasuramentUnit = new DropDownList();
            DropDownList ddlMeasuramentTime = new DropDownList();
            DropDownList ddlTypeCost = new DropDownList();

            TextBox txtItem = new TextBox();
            TextBox TransitTime = new TextBox();
            TextBox txtInitialRange = new TextBox();
            TextBox txtFinalRange = new TextBox();
            TextBox txtMinimum = new TextBox();
            TextBox txtCost = new TextBox();
            Button btnEditDetail = new Button();
            CheckBox CostVariance = new CheckBox();
            Label CurrencyValue = new Label();
            TextBox txtQuantityW = new TextBox();
            TextBox txtQuantityV = new TextBox();
            CheckBox chkPremium = new CheckBox();
            Button btnSame = new Button();
            CheckBox chkPremiumC = new CheckBox();
            RadioButton rdbUM = new RadioButton();
            RadioButton rdbCost = new RadioButton();
            Label lblQuantityW = new Label();
            Label lblQuantityV = new Label();
            Label lblCapacityW = new Label();
            Label lblCapacityV = new Label();
            Label lblServiceEquipmentW = new Label();
            Label lblServiceEquipmentV = new Label();
            Label lblServiceEquipment2W = new Label();
            Label lblServiceEquipment2V = new Label();
            Label lblServiceEquipmentW2 = new Label();
            Label lblServiceEquipmentV2 = new Label();
            Label lblQuantityW2 = new Label();
            Label lblQuantityV2 = new Label();
            Label lblQuantityW3 = new Label();
            Label lblQuantityV3 = new Label();
            Label lblItem2 = new Label();
            SupplyTrackAutocompleteNoRequired autoCompleteOrigin = new SupplyTrackAutocompleteNoRequired();
            SupplyTrackAutocompleteNoRequired autoCompleteDestination = new SupplyTrackAutocompleteNoRequired();
            SupplyTrack.WEB.UserControls.SupplyTrackAutoCompleteRoutes autoCompleteRoute = new SupplyTrack.WEB.UserControls.SupplyTrackAutoCompleteRoutes();
            DropDownList ddlMedWUM = new DropDownList();
            DropDownList ddlMedVUM = new DropDownList();
            Label CurrencyMinimun = new Label();

            // Clearing the edited detail id makes the next save insert a new detail instead of
            // updating one.
            if (hdnQuoteDetail.Value != string.Empty) hdnQuoteDetail.Value = string.Empty;


            try
            {
                //Catalog BLL(INSTANCE)
                Catalogo CatEquipment = new Catalogo();
                CatalogoBLL CatalogoB = new CatalogoBLL(objLoginInfo);
                // Each catalog is loaded by setting IdDominio on one shared Catalogo object before
                // its call, so the order of assignments matters.
                CatEquipment.IdDominio = 53;
                DataTable dttTypeRoute = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, CatEquipment.IdDominio, string.Empty, true, SupplyTrackPage.getLoginInfo().Culture).Tables[0];
                CatEquipment.IdDominio = 13;
                IList<Catalogo> lstEquipment = CatalogoB.SelectCat(CatEquipment);
                IList<Catalogo> lstEquipmentInSpanish = null;
                // Equipment names are sorted by Descripcion when the culture contains "es" (for
                // example "es-MX"), and by Description otherwise.
                if (objLoginInfo.Culture.Contains("es"))
                {
                    lstEquipmentInSpanish = lstEquipment.OrderBy(equipment => equipment.Descripcion).ToList();
                }
                else
                {
                    lstEquipmentInSpanish = lstEquipment.OrderBy(equipment => equipment.Description).ToList();
                }
                CatEquipment.IdDominio = 32;
                System.Data.DataTable dttLoadType = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, 32, string.Empty, true, SupplyTrackPage.getLoginInfo().Culture).Tables[0];
                CatEquipment.IdDominio = 67;
                IList<Catalogo> lstMeasuramet = CatalogoB.SelectUsageTypeinQuotation(CatEquipment);
                CatEquipment.IdDominio = 15;
                IList<Catalogo> lstMeasuramentUnit = CatalogoB.SelectMeasurementUnitinQuote(CatEquipment);
                CatEquipment.IdDominio = 15;
                // The StringVar4 values "P" and "V" select the two unit lists bound to dropWUM and
                // dropVUM.
                CatEquipment.StringVar4 = "P";
                IList<Catalogo> lstUM1Units = CatalogoB.selectUM1(CatEquipment);
                CatEquipment.IdDominio = 15;
                CatEquipment.StringVar4 = "V";
                IList<Catalogo> lstUM2Units = CatalogoB.selectUM1(CatEquipment);
                CatEquipment.IdDominio = 73; //type cost
                System.Data.DataTable dttTypeCost = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, CatEquipment.IdDominio, string.Empty, true, SupplyTrackPage.getLoginInfo().Culture).Tables[0];

                CatEquipment.IdDominio = 15; //measurement unit
                // StringVar3 and Culture narrow the measurement-unit domain to the units offered
                // for transit time.
                CatEquipment.StringVar3 = "1149620";
                CatEquipment.Culture = objLoginInfo.Culture;
                IList<Catalogo> lstUnitOfTime = CatalogoB.SelectUnitForTransitType(CatEquipment);


                //Retrieve Lines Navy
                SupplyTrack.BLL.Carrier3BLL Carrier3BLL = new Carrier3BLL(objLoginInfo);
                SupplyTrack.Objects.Carrier3 Carier3 = new SupplyTrack.Objects.Carrier3();
                Carier3.Activo = true;
                IList<SupplyTrack.Objects.Carrier3> ListaLineasN = Carrier3BLL.SelectCarrier(Carier3);


                //Retrieve Number Library
                char[] letters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToCharArray();

                CatAnnexeBLL cbl = new CatAnnexeBLL(objLoginInfo);
                ServiceQuote objServiceQuote = new ServiceQuote();
                ServiceQuoteBLL obj = new ServiceQuoteBLL(objLoginInfo);
                IList<ServiceQuoteDetail> services = obj.SelectAllQuote();
                IList<CatAnnexe> Annex = cbl.SelectServiceAnnexe();
                IList<ServiceQuoteDetail> detail = new List<ServiceQuoteDetail>();
                ServiceQuoteDetail obje = new ServiceQuoteDetail();

                //Create new Row.
                CatTransportModeBLL csbl = new CatTransportModeBLL(objLoginInfo);
                CatalogFinder co = new CatalogFinder();
                co.Culture = Session["culture"].ToString();

                List<GridViewRow> lstSource = new List<GridViewRow>();
                GridViewRow aux = null;
                int ban = 0;
                ServiceQuoteFinder orderFinder = new ServiceQuoteFinder();
                orderFinder.QuoteNumber = txtNumber.Text;
                ServiceQuoteBLL orderBllt = new ServiceQuoteBLL(objLoginInfo);
                ServiceQuote orderT = orderBllt.SelectQuoteByQuoteNumber2(orderFinder);
                ServiceQuoteDetail ServiceQuoteDetailFinder22 = new ServiceQuoteDetail();
                int periodo = 10;

                // A list holding one null entry binds exactly one row to the outer grid and to
                // each nested grid. This guarantees the Rows[0] lookups used across the page.
                lstSource.Add(aux);
                grdQuote.DataSource = lstSource;
                grdQuote.DataBind();

                GridView newGridView = (GridView)grdQuote.Rows[0].Cells[0].Controls[1];
                newGridView.DataSource = lstSource;
                newGridView.DataBind();

                GridView newGridView1 = (GridView)grdQuote.Rows[0].Cells[0].Controls[3];
                newGridView1.DataSource = lstSource;
                newGridView1.DataBind();

                GridView newGridView2 = (GridView)grdQuote.Rows[0].Cells[0].Controls[7];
                newGridView2.DataSource = lstSource;
                newGridView2.DataBind();

                // Only the last outer row is filled. With the single bound row this is row 0, and
                // its RowIndex of 0 also indexes the nested grids.
                foreach (GridViewRow qr in grdQuote.Rows)
                {
                    if (grdQuote.Rows.Count == qr.RowIndex + 1)
                    {
                        GridView quoteGrid = (GridView)qr.Cells[0].Controls[1];
                        txtItem = (TextBox)quoteGrid.Rows[qr.RowIndex].Cells[(int)ColumnQuote.Item].FindControl("txtItem");
                        txtItem.Visible = true;

                        //======= ITEM ========//
                        lblItem2.Text = Convert.ToString(periodo);

                        //======= ANNEX NUMBER ========//
                        ddlLibrary = (DropDownList)quoteGrid.Rows[qr.RowIndex].Cells[1].FindControl("ddlNumberLibrary");
                        ddlLibrary.DataSource = letters;
                        ddlLibrary.DataBind();
                        ddlLibrary.Width = Unit.Pixel(40);
                        ddlLibrary.Visible = true;
                        //======= ANNEX ========//
                        ddlAnnex = (DropDownList)quoteGrid.Rows[qr.RowIndex].Cells[3].FindControl("ddlQuote");
                        ddlAnnex.DataSource = Annex;
                        ddlAnnex.DataBind();
                        ddlAnnex.Visible = true;
                        // The annex is shown but disabled. ddlService_selectedIndexChanged sets it
                        // from the chosen service.
                        ddlAnnex.Enabled = false;


                        //======= SERVICE ========//
                        ddlItem = (DropDownList)quoteGrid.Rows[qr.RowIndex].Cells[2].FindControl("ddlService");
                        ddlItem.DataSource = services;
                        ddlItem.DataBind();
                        ddlItem.Visible = true;

                        //======= TRANSPORT ========//
                        ddlTransport = (DropDownList)quoteGrid.Rows[qr.RowIndex].Cells[4].FindControl("ddlTransport");
                        ddlTransport.DataSource = csbl.Select(co);
                        ddlTransport.DataBind();
                        ddlTransport.Visible = true;

                        //======= ORIGIN ========//
                        autoCompleteOrigin = (SupplyTrackAutocompleteNoRequired)quoteGrid.Rows[qr.RowIndex].Cells[5].FindControl("AutoCompleteOrigin");
                        autoCompleteOrigin.Visible = true;

                        //======= DESTINATION ========//
                        autoCompleteDestination = (SupplyTrackAutocompleteNoRequired)quoteGrid.Rows[qr.RowIndex].Cells[6].FindControl("AutoCompleteDestination");
                        autoCompleteDestination.Visible = true;

                        //======= ROUTE NAME====//
                        autoCompleteRoute = (SupplyTrack.WEB.UserControls.SupplyTrackAutoCompleteRoutes)quoteGrid.Rows[qr.RowIndex].Cells[7].FindControl("AutoCompleteRoutes");

                        autoCompleteRoute.Visible = true;

                        //Option's grid 
                        GridView optionsGrid = (GridView)qr.Cells[0].Controls[3];

                        //======= CAPACITY WEIGHT ========//
                        txtQuantityW = (TextBox)optionsGrid.Rows[qr.RowIndex].Cells[4].FindControl("txtQuantityW");
                        // Numeric boxes start at "0.00" so the parses in btnSave_Click succeed
                        // when the user changes nothing.
                        txtQuantityW.Text = "0.00";
                        txtQuantityW.Visible = true;

                        //======= MEASUREMENT WEIGHT ========//
                        ddlMedWUM = (DropDownList)optionsGrid.Rows[qr.RowIndex].Cells[4].FindControl("dropWUM");
                        ddlMedWUM.DataSource = lstUM1Units;
                        ddlMedWUM.DataBind();
                        ddlMedWUM.Visible = true;

                        //======= CAPACITY VOLUME ========//
                        txtQuantityV = (TextBox)optionsGrid.Rows[qr.RowIndex].Cells[5].FindControl("txtQuantityV");
                        txtQuantityV.Text = "0.00";
                        txtQuantityV.Visible = true;

                        //======= MEASUREMENT VOLUME ========//
                        ddlMedVUM = (DropDownList)optionsGrid.Rows[qr.RowIndex].Cells[5].FindControl("dropVUM");
                        ddlMedVUM.DataSource = lstUM2Units;
                        ddlMedVUM.DataBind();
                        ddlMedVUM.Visible = true;

                        //======= ROUTE TYPE ======//
                        ddlTypeRoute = (DropDownList)optionsGrid.Rows[qr.RowIndex].Cells[0].FindControl("ddlTypeRoute");
                        ddlTypeRoute.DataSource = dttTypeRoute;
                        ddlTypeRoute.DataBind();
                        ddlTypeRoute.Visible = true;

                        //====== LINE NAVY ====//
                        ddlLineNavy = (DropDownList)optionsGrid.Rows[qr.RowIndex].Cells[1].FindControl("ddlLineNavy");
                        ddlLineNavy.DataSource = ListaLineasN;
                        ddlLineNavy.DataBind();
                        ddlLineNavy.Visible = true;
                        //======= TRANSIT TIME ========//
                        TransitTime = (TextBox)optionsGrid.Rows[qr.RowIndex].Cells[2].FindControl("TransitTime");
                        TransitTime.Text = "0.00";
                        TransitTime.Visible = true;

                        //======= TRANSIT UNIT TIME ========//
                        ddlMeasuramentTime = (DropDownList)optionsGrid.Rows[qr.RowIndex].Cells[2].FindControl("ddlMeasuramentTime");
                        ddlMeasuramentTime.DataSource = lstUnitOfTime;
                        ddlMeasuramentTime.DataBind();
                        ddlMeasuramentTime.Visible = true;

                        //======= EQUIPMENT ======//
                        ddlEquipment = (DropDownList)optionsGrid.Rows[qr.RowIndex].Cells[3].FindControl("ddlEquipment");
                        ddlEquipment.DataSource = lstEquipmentInSpanish;
                        ddlEquipment.DataBind();
                        ddlEquipment.Visible = true;
                        // Records the equipment dropdown's client id in the session. Page_Load,
                        // cancel and a successful save remove it.
                        Session["ControlddlEquipment"] = ddlEquipment.ClientID;
                        //====== CHARGE TYPE ===//
                        ddlCharge = (DropDownList)optionsGrid.Rows[qr.RowIndex].Cells[6].FindControl("ddlCharge");
                        ddlCharge.DataSource = dttLoadType;
                        ddlCharge.DataBind();
                        ddlCharge.Visible = true;

                        //======= MEASUREMENT====//
                        ddlMeasuramet = (DropDownList)optionsGrid.Rows[qr.RowIndex].Cells[7].FindControl("ddlMeasurament");
                        ddlMeasuramet.DataSource = lstMeasuramet;
                        ddlMeasuramet.DataBind();
                        ddlMeasuramet.Visible = true;

                        //====== MEASUREMENT UNIT ===//
                        ddlMeasuramentUnit = (DropDownList)optionsGrid.Rows[qr.RowIndex].Cells[8].FindControl("ddlMeasuramentUnit");
                        ddlMeasuramentUnit.DataSource = lstMeasuramentUnit;
                        ddlMeasuramentUnit.DataBind();
                        ddlMeasuramentUnit.Visible = true;

                        //Costing Grid
                        GridView costsGrid = (GridView)qr.Cells[0].Controls[7];


                        txtCost = (TextBox)costsGrid.Rows[qr.RowIndex].Cells[0].FindControl("txtCost");
                        // The cost starts at four decimals, the same format EditDetail uses for a
                        // stored cost.
                        txtCost.Text = "0.0000";
                        txtCost.Visible = true;

                        CurrencyValue = (Label)costsGrid.Rows[qr.RowIndex].Cells[1].FindControl("lblCurrencyValue");
                        // The currency label comes from the hidden field filled by btnApply_Click
                        // or loadQuote.
                        CurrencyValue.Text = hdnCurrencyValue.Value;

                        //======= TYPE COST ======//
                        ddlTypeCost = (DropDownList)costsGrid.Rows[qr.RowIndex].Cells[2].FindControl("ddlTypeCost");
                        ddlTypeCost.DataSource = dttTypeCost;
                        ddlTypeCost.DataBind();
                        ddlTypeCost.Visible = true;

                        //======= INITIAL RANGE =======//
                        txtInitialRange = (TextBox)costsGrid.Rows[qr.RowIndex].Cells[3].FindControl("txtInitialRange");
                        txtInitialRange.Text = "0.00";
                        txtInitialRange.Visible = true;

                        //======= FINAL RANGE =======//
                        txtFinalRange = (TextBox)costsGrid.Rows[qr.RowIndex].Cells[4].FindControl("txtFinalRange");
                        txtFinalRange.Text = "0.00";
                        txtFinalRange.Visible = true;

                        //======= MINIMUM =======//
                        txtMinimum = (TextBox)costsGrid.Rows[qr.RowIndex].Cells[5].FindControl("txtMinimum");
                        txtMinimum.Text = "0.00";
                        txtMinimum.Visible = true;

                        rdbUM = (RadioButton)costsGrid.Rows[qr.RowIndex].Cells[5].FindControl("rdbUM");
                        rdbUM.Visible = true;
                        // rdbUM is checked by default, so an untouched minimum is saved with type
                        // 'U'.
                        rdbUM.Checked = true;

                        rdbCost = (RadioButton)costsGrid.Rows[qr.RowIndex].Cells[5].FindControl("rdbCost");
                        rdbCost.Visible = true;



                        //======= PREMIUM =======//                    
                        chkPremium = (CheckBox)costsGrid.Rows[qr.RowIndex].Cells[6].FindControl("chkPremium");
                        chkPremium.Visible = true;

                    }
                    periodo = periodo + 10;
                    ban = ban + 1;
                }
                grdQuote.Visible = true;
                grdListDetail.Visible = true;
                // Save and cancel appear only while the editor row is bound.
                btnSave.Visible = true;
                btnCancel.Visible = true;
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Loads a quote detail into the detail grid to edit or copy it.
        /// </summary>
        protected void EditDetail(int idQuoteDetail, bool show)
        {
            grdListDetail.Visible = true;
            ServiceQuoteDetail detail = new ServiceQuoteDetail();
            ServiceQuoteDetailBLL QuoteBll = new ServiceQuoteDetailBLL(getLoginInfo());
            // Loads the stored detail whose values preselect every editor control below.
            detail = QuoteBll.Select(idQuoteDetail);
            LoginInfo objLoginInfo = getLoginInfo();
            Label labelItem = new Label();
            DropDownList ddlItem = new DropDownList();
            DropDownList ddlLibrary = new DropDownList();
            DropDownList ddlAnnex = new DropDownList();
            DropDownList ddlTransport = new DropDownList();
            DropDownList ddlTypeRoute = new DropDownList();
            DropDownList ddlLineNavy = new DropDownList();
            DropDownList ddlEquipment = new DropDownList();
            DropDownList ddlCharge = new DropDownList();
            DropDownList ddlMeasuramet = new DropDownList();
            DropDownList ddlMeasuramentUnit = new DropDownList();
            DropDownList ddlMeasuramentTime = new DropDownList();
            DropDownList ddlTypeCost = new DropDownList();
            DropDownList dropWUM = new DropDownList();
            DropDownList dropVUM = new DropDownList();
            TextBox txtItem = new TextBox();
            TextBox TransitTime = new TextBox();
            TextBox txtInitialRange = new TextBox();
            TextBox txtFinalRange = new TextBox();
            TextBox txtMinimum = new TextBox();
            TextBox txtCost = new TextBox();
            Button btnEditDetail = new Button();
            TextBox txtQuantityW = new TextBox();
            TextBox txtQuantityV = new TextBox();
            CheckBox chkPremium = new CheckBox();
            CheckBox cbTimeVariance = new CheckBox();
            RadioButton rdbUM = new RadioButton();
            RadioButton rdbCost = new RadioButton();
            SupplyTrackAutocompleteNoRequired autoCompleteOrigin = new SupplyTrackAutocompleteNoRequired();
            SupplyTrackAutocompleteNoRequired autoCompleteDestination = new SupplyTrackAutocompleteNoRequired();
            SupplyTrack.WEB.UserControls.SupplyTrackAutoCompleteRoutes autoCompleteRoute = new SupplyTrack.WEB.UserControls.SupplyTrackAutoCompleteRoutes();
            Label CurrencyMinimum = new Label();
            Label CurrencyValue = new Label();
            HtmlAnchor link = new HtmlAnchor();

            {                    //Catalog BLL(INSTANCE)
                Catalogo CatEquipment = new Catalogo();
                CatalogoBLL CatalogoB = new CatalogoBLL(objLoginInfo);
                CatEquipment.IdDominio = 53;
                DataTable dttTypeRoute = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, CatEquipment.IdDominio, string.Empty, true, SupplyTrackPage.getLoginInfo().Culture).Tables[0];
                CatEquipment.IdDominio = 13;  //equipment
                System.Data.DataTable dttEquipment = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, CatEquipment.IdDominio, string.Empty, true, SupplyTrackPage.getLoginInfo().Culture).Tables[0];
                CatEquipment.IdDominio = 32;
                System.Data.DataTable dttLoadType = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, CatEquipment.IdDominio, string.Empty, true, SupplyTrackPage.getLoginInfo().Culture).Tables[0];
                CatEquipment.IdDominio = 67;
                IList<Catalogo> lstMeasuramet = CatalogoB.SelectUsageTypeinQuotation(CatEquipment);
                CatEquipment.IdDominio = 15;
                IList<Catalogo> lstMeasuramentUnit = CatalogoB.SelectMeasurementUnitinQuote(CatEquipment);
                CatEquipment.IdDominio = 15;
                CatEquipment.StringVar4 = "P";
                IList<Catalogo> lstUM1Units = CatalogoB.selectUM1(CatEquipment);
                CatEquipment.IdDominio = 15;
                CatEquipment.StringVar4 = "V";
                IList<Catalogo> lstUM2Units = CatalogoB.selectUM1(CatEquipment);
                CatEquipment.IdDominio = 73; //type cost
                System.Data.DataTable dttTypeCost = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, CatEquipment.IdDominio, string.Empty, true, SupplyTrackPage.getLoginInfo().Culture).Tables[0];

                CatEquipment.IdDominio = 15; //measurement unit
                CatEquipment.StringVar3 = "1149620";
                CatEquipment.Culture = objLoginInfo.Culture;
                IList<Catalogo> lstUnitOfTime = CatalogoB.SelectUnitForTransitType(CatEquipment);

                //Retrieve Lines Navy
                SupplyTrack.BLL.Carrier3BLL Carrier3BLL = new Carrier3BLL(objLoginInfo);
              
                SupplyTrack.Objects.Carrier3 Carier3 = new SupplyTrack.Objects.Carrier3();
                Carier3.Activo = true;
                IList<SupplyTrack.Objects.Carrier3> ListaLineasN = Carrier3BLL.SelectCarrier(Carier3);

                //Retrieve Number Library
              
                char[] letters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToCharArray();

                //BLL INSTANCE
                CatAnnexeBLL cbl = new CatAnnexeBLL(objLoginInfo);
                ServiceQuote objServiceQuote = new ServiceQuote();
                ServiceQuoteBLL obj = new ServiceQuoteBLL(objLoginInfo);
                IList<ServiceQuoteDetail> services = obj.SelectAllQuote();
                IList<CatAnnexe> Annex = cbl.SelectServiceAnnexe();
                IList<ServiceQuoteDetail> detailse = new List<ServiceQuoteDetail>();
                ServiceQuoteDetail objss = new ServiceQuoteDetail();

                //Create new Row.
                CatTransportModeBLL csbl = new CatTransportModeBLL(objLoginInfo);
                CatalogFinder cot = new CatalogFinder();
                cot.Culture = Session["culture"].ToString();
                List<GridViewRow> lstSource = new List<GridViewRow>();
                GridViewRow aux = null;
                // Binds one null entry, exactly as addNewDetail does, so the single editor row
                // exists in each nested grid.
                lstSource.Add(aux);
                grdQuote.DataSource = lstSource;
                grdQuote.DataBind();

                GridView newGridView = (GridView)grdQuote.Rows[0].Cells[0].Controls[1];
                newGridView.DataSource = lstSource;
                newGridView.DataBind();

                GridView newGridView1 = (GridView)grdQuote.Rows[0].Cells[0].Controls[3];
                newGridView1.DataSource = lstSource;
                newGridView1.DataBind();

                GridView newGridView2 = (GridView)grdQuote.Rows[0].Cells[0].Controls[7];
                newGridView2.DataSource = lstSource;
                newGridView2.DataBind();

                //======= ITEM ========//
                txtItem = (TextBox)newGridView.Rows[0].Cells[(int)ColumnQuote.Item].FindControl("txtItem");


                // The item is copied only when editing. For a same-item copy the box stays empty
                // so a new item is entered.
                if (show) txtItem.Text = detail.Item.ToString();
                txtItem.Visible = true;

                //======= ANNEX NUMBER ========//
                ddlLibrary = (DropDownList)newGridView.Rows[0].Cells[1].FindControl("ddlNumberLibrary");
                ddlLibrary.DataSource = letters;
                ddlLibrary.DataBind();
                ddlLibrary.Width = Unit.Pixel(40);
                ddlLibrary.SelectedValue = detail.NumberLibrary.ToString();
                ddlLibrary.Visible = true;

                //======= ANNEX ========//
                ddlAnnex = (DropDownList)newGridView.Rows[0].Cells[3].FindControl("ddlQuote");
                ddlAnnex.DataSource = Annex;
                ddlAnnex.DataBind();
                ddlAnnex.SelectedValue = detail.AnnexType;
                ddlAnnex.Visible = true;
                ddlAnnex.Enabled = false;

                // The annex value decides whether the extra required-field validators are switched
                // off.
                DisableValidators(detail.AnnexType);

                //======= SERVICE ========//
                ddlItem = (DropDownList)newGridView.Rows[0].Cells[2].FindControl("ddlService");
                ddlItem.DataSource = services;
                ddlItem.DataBind();
                ddlItem.SelectedValue = detail.IdService.ToString();
                ddlItem.Visible = true;

                //======= TRANSPORT ========//
                ddlTransport = (DropDownList)newGridView.Rows[0].Cells[4].FindControl("ddlTransport");
                ddlTransport.DataSource = csbl.Select(cot);
                ddlTransport.DataBind();

                // Stored ids are selected only when positive. A zero or negative id keeps the
                // list's default selection and avoids assigning a value that is not in the list.
                if (detail.IdTransport > 0)
                {
                    ddlTransport.SelectedValue = detail.IdTransport.ToString();
                }
                ddlTransport.Visible = true;

                //======= ORIGIN ========//
                autoCompleteOrigin = (SupplyTrackAutocompleteNoRequired)newGridView.Rows[0].Cells[5].FindControl("AutoCompleteOrigin");
                HiddenField hdnOrigin = (HiddenField)autoCompleteOrigin.FindControl("hfdId");
                autoCompleteOrigin.Visible = true;

                //======= DESTINATION ========//
                autoCompleteDestination = (SupplyTrackAutocompleteNoRequired)newGridView.Rows[0].Cells[6].FindControl("AutoCompleteDestination");
                HiddenField hdnDestination = (HiddenField)autoCompleteDestination.FindControl("hfdId");
                autoCompleteDestination.Visible = true;

                //======= ROUTE NAME====//
                autoCompleteRoute = (SupplyTrack.WEB.UserControls.SupplyTrackAutoCompleteRoutes)newGridView.Rows[0].Cells[7].FindControl("AutoCompleteRoutes");
                HiddenField hdnRoute = (HiddenField)autoCompleteRoute.FindControl("hfdId");
                TextBox txtRoute = (TextBox)autoCompleteRoute.FindControl("txtAutoCompleteAdd");
                HtmlContainerControl lblURL = (HtmlContainerControl)autoCompleteRoute.FindControl("lbllink");
                autoCompleteRoute.Visible = true;

                //======= CAPACITY WEIGHT ========//
                txtQuantityW = (TextBox)newGridView1.Rows[0].Cells[4].FindControl("txtQuantityW");
                // Capacities and other numbers of 0 or less are shown as "0.00".
                if (detail.WeightCapacity > 0)
                    txtQuantityW.Text = detail.WeightCapacity.ToString();
                else
                    txtQuantityW.Text = "0.00";
                txtQuantityW.Visible = true;

                //======= CAPACITY VOLUME ========//
                txtQuantityV = (TextBox)newGridView1.Rows[0].Cells[5].FindControl("txtQuantityV");
                if (detail.VolumeCapacity > 0)
                    txtQuantityV.Text = detail.VolumeCapacity.ToString();
                else
                    txtQuantityV.Text = "0.00";
                txtQuantityV.Visible = true;

                //======= ROUTE TYPE ======//
                ddlTypeRoute = (DropDownList)newGridView1.Rows[0].Cells[0].FindControl("ddlTypeRoute");
                ddlTypeRoute.DataSource = dttTypeRoute;
                ddlTypeRoute.DataBind();
                if (detail.TypeRoute > 0)
                {
                    ddlTypeRoute.SelectedValue = detail.TypeRoute.ToString();
                }
                ddlTypeRoute.Visible = true;

                //==LINE NAVY

                ddlLineNavy = (DropDownList)newGridView1.Rows[0].Cells[1].FindControl("ddlLineNavy");

                ddlLineNavy.DataSource = ListaLineasN;
                ddlLineNavy.DataBind();
                if (detail.LineNavy > 0)
                {
                    ddlLineNavy.SelectedValue = detail.LineNavy.ToString();
                }
                ddlLineNavy.Visible = true;


                //======= TRANSIT TIME ========//
                TransitTime = (TextBox)newGridView1.Rows[0].Cells[2].FindControl("TransitTime");
                if (detail.TransitTime > 0)
                    TransitTime.Text = detail.TransitTime.ToString();
                else
                    TransitTime.Text = "0.00";
                TransitTime.Visible = true;

                //======= TRANSIT UNIT TIME ========//
                ddlMeasuramentTime = (DropDownList)newGridView1.Rows[0].Cells[2].FindControl("ddlMeasuramentTime");
                ddlMeasuramentTime.DataSource = lstUnitOfTime;
                ddlMeasuramentTime.DataBind();
                if (detail.IdMeasureUnitTime > 0)
                {
                    ddlMeasuramentTime.SelectedValue = detail.IdMeasureUnitTime.ToString();
                }
                ddlMeasuramentTime.Visible = true;

                //======= EQUIPMENT ======//
                ddlEquipment = (DropDownList)newGridView1.Rows[0].Cells[3].FindControl("ddlEquipment");
                ddlEquipment.DataSource = dttEquipment;
                ddlEquipment.DataBind();
                if (detail.IdEquipment > 0)
                {
                    ddlEquipment.SelectedValue = detail.IdEquipment.ToString();
                }
                ddlEquipment.Visible = true;
                // Records the rebound equipment dropdown's client id, as addNewDetail does.
                Session["ControlddlEquipment"] = ddlEquipment.ClientID;
                //====== CHARGE TYPE ===//
                ddlCharge = (DropDownList)newGridView1.Rows[0].Cells[6].FindControl("ddlCharge");
                ddlCharge.DataSource = dttLoadType;
                ddlCharge.DataBind();
                if (detail.TypeCharge > 0)
                {
                    ddlCharge.SelectedValue = detail.TypeCharge.ToString();
                }
                ddlCharge.Visible = true;
                //====== MEASUREMENT ====//
                ddlMeasuramet = (DropDownList)newGridView1.Rows[0].Cells[7].FindControl("ddlMeasurament");
                ddlMeasuramet.DataSource = lstMeasuramet;
                ddlMeasuramet.DataBind();
                if (detail.IdTypeMeasure > 0)
                {
                    ddlMeasuramet.SelectedValue = detail.IdTypeMeasure.ToString();
                }
                ddlMeasuramet.Visible = true;

                //====== MEASUREMENT UNIT ===//
                ddlMeasuramentUnit = (DropDownList)newGridView1.Rows[0].Cells[8].FindControl("ddlMeasuramentUnit");
                ddlMeasuramentUnit.DataSource = lstMeasuramentUnit;
                ddlMeasuramentUnit.DataBind();
                if (detail.IdMeasureUnit > 0)
                {
                    ddlMeasuramentUnit.SelectedValue = detail.IdMeasureUnit.ToString();
                }
                ddlMeasuramentUnit.Visible = true;

                dropWUM = (DropDownList)newGridView1.Rows[0].Cells[4].FindControl("dropWUM");
                dropWUM.DataSource = lstUM1Units;
                dropWUM.DataBind();
                dropWUM.Visible = true;
                // The stored unit ids are selected only when positive. A value not present in the
                // bound list makes the assignment throw.
                if (detail.WUM > 0 && detail.WUM != null)
                {
                    dropWUM.SelectedValue = detail.WUM.ToString();
                }

                dropVUM = (DropDownList)newGridView1.Rows[0].Cells[4].FindControl("dropVUM");
                dropVUM.DataSource = lstUM2Units;
                dropVUM.DataBind();
                dropVUM.Visible = true;
                if (detail.VUM > 0 && detail.VUM != null)
                {
                    dropVUM.SelectedValue = detail.VUM.ToString();
                }


                //Costing Grid
                
                //======= Rate =======//
                txtCost = (TextBox)newGridView2.Rows[0].Cells[0].FindControl("txtCost");
                if (detail.Cost > 0)
                    txtCost.Text = detail.Cost.ToString("N4", System.Threading.Thread.CurrentThread.CurrentCulture);
                else
                    txtCost.Text = "0.0000";
                txtCost.Visible = true;
               

                link = (HtmlAnchor)newGridView2.Rows[0].Cells[0].FindControl("lnkEdit");
                // The variance edit link is displayed only for details that have cost variance
                // enabled.
                if (detail.CostVariance)
                    link.Style["display"] = "block";
                else
                    link.Style["display"] = "none";

                cbTimeVariance = (CheckBox)newGridView2.Rows[0].Cells[0].FindControl("cbTimeVariance");
                cbTimeVariance.Checked = detail.CostVariance;
              
                CurrencyValue = (Label)newGridView2.Rows[0].Cells[1].FindControl("lblCurrencyValue");
                CurrencyValue.Text = hdnCurrencyValue.Value;

                //======= TYPE COST ======//
                ddlTypeCost = (DropDownList)newGridView2.Rows[0].Cells[2].FindControl("ddlTypeCost");
                ddlTypeCost.DataSource = dttTypeCost;
                ddlTypeCost.DataBind();
                ddlTypeCost.SelectedValue = detail.TypeCost.ToString();
                ddlTypeCost.Visible = true;

                //======= INITIAL RANGE =======//
                txtInitialRange = (TextBox)newGridView2.Rows[0].Cells[3].FindControl("txtInitialRange");
                if (detail.RankIni > 0)
                    txtInitialRange.Text = detail.RankIni.ToString();
                else
                    txtInitialRange.Text = "0.00";
                txtInitialRange.Visible = true;

                //======= FINAL RANGE =======//
                txtFinalRange = (TextBox)newGridView2.Rows[0].Cells[4].FindControl("txtFinalRange");
                if (detail.RankFinal > 0)
                    txtFinalRange.Text = detail.RankFinal.ToString();
                else
                    txtFinalRange.Text = "0.00";
                txtFinalRange.Visible = true;

                //======= MINIMUM =======//
                txtMinimum = (TextBox)newGridView2.Rows[0].Cells[5].FindControl("txtMinimum");
                if (detail.Minimum > 0)
                    txtMinimum.Text = detail.Minimum.ToString();
                else
                    txtMinimum.Text = "0.00";
                txtMinimum.Visible = true;
                rdbUM = (RadioButton)newGridView2.Rows[0].Cells[5].FindControl("rdbUM");
                rdbUM.Visible = true;
                rdbCost = (RadioButton)newGridView2.Rows[0].Cells[5].FindControl("rdbCost");
                rdbCost.Visible = true;
                // A stored 'U' checks rdbUM. Any other minimum type checks rdbCost.
                if (detail.MinimumType == 'U') rdbUM.Checked = true; else rdbCost.Checked = true;


                //======= PREMIUM =======//
                chkPremium = (CheckBox)newGridView2.Rows[0].Cells[6].FindControl("chkPremium");
                chkPremium.Visible = true;
                if (detail.Premium)
                {
                    chkPremium.Checked = true;
                }

                Label lblQuantityW = new Label();
                Label lblQuantityV = new Label();
                EquipmentFinder finderEquipment = new EquipmentFinder();
                EquipmentDAL daoEquipment = new EquipmentDAL();
                Equipment equipment = new Equipment();
                lblQuantityW = (Label)newGridView1.Rows[0].Cells[4].FindControl("lblQuantityW");
                lblQuantityV = (Label)newGridView1.Rows[0].Cells[5].FindControl("lblQuantityV");

                // Unit labels follow the selected equipment. An empty selected value makes
                // int.Parse throw.
                string idEquipRef = ddlEquipment.SelectedValue;
                finderEquipment.IdCatalogo = int.Parse(idEquipRef);
                finderEquipment.Culture = objLoginInfo.Culture;

                equipment = daoEquipment.SelectObjectEquipmentCatalog(finderEquipment);
                if (equipment != null)
                {
                    // The weight and volume unit names are looked up only when the equipment
                    // record has the matching unit id.
                    if (equipment.IdUnitWeight != null)
                    {
                        CatalogoBLL catalogoBLL = new CatalogoBLL(objLoginInfo);
                        int idUnitW = System.Convert.ToInt32(equipment.IdUnitWeight);
                        Catalogo cata = new Catalogo();
                        cata = catalogoBLL.Select(idUnitW);
                        lblQuantityW.Text = cata.Name;
                    }

                    if (equipment.IdUnitVolume != null)
                    {
                        CatalogoBLL catalogoBLL = new CatalogoBLL(objLoginInfo);
                        int idUnitV = System.Convert.ToInt32(equipment.IdUnitVolume);
                        Catalogo cata = new Catalogo();
                        cata = catalogoBLL.Select(idUnitV);
                        lblQuantityV.Text = cata.Name;
                    }
                }

                // A positive route id fills origin and destination from the route's first record
                // and hides the route text box. It also shows the route number as a link and
                // redraws the map through loadLogisticRoute.
                if (detail.IdLogisticRoute > 0)
                {
                    int idLogisticRoute = detail.IdLogisticRoute;
                    RutaLogisticaFinder finder = new SupplyTrack.Objects.RutaLogisticaFinder();
                    SupplyTrack.DAL.RutaLogisticaDAL dao = new SupplyTrack.DAL.RutaLogisticaDAL();
                    IList<SupplyTrack.Objects.RutaLogistica> list = new List<SupplyTrack.Objects.RutaLogistica>();
                    finder.IdRutaLogistica = idLogisticRoute;
                    finder.WithOriginDestinationDescription = true;
                    list = dao.Select(finder);
                    autoCompleteOrigin.Text = list[0].OriginCity + "/" + list[0].OriginCountry;
                    hdnOrigin.Value = list[0].IdOrigin.ToString();
                    autoCompleteDestination.Text = list[0].DestinationCity + "/" + list[0].DestinationCountry;
                    hdnDestination.Value = list[0].IdDestination.ToString();
                    txtRoute.Visible = false;


                    lblURL.InnerText = list[0].Numero;
                    // The link opens the logistic route page for this route id in a separate
                    // window.
                    lblURL.Attributes.Add("onclick", "window.open('../../formas/RutasLogisticas.aspx?IdRuta=" + list[0].IdRutaLogistica.ToString() + "','Brimelor D','location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=900,height=450');");
                    lblURL.Visible = true;
                  
                    loadLogisticRoute(idLogisticRoute);
                }

                //Sets origin and destination if the route doesn't belong to a supplier.
                if (detail.IdLogisticRoute < 0)
                {
                    if (detail.IdOrigin > 0)
                    {
                        OriginDestinationDAL daoOriginDestination = new OriginDestinationDAL();
                        OriginDestination originDestination = new OriginDestination();
                      
                        originDestination = daoOriginDestination.SelectNameCountry(detail.IdOrigin);
                        hdnOrigin.Value = detail.IdOrigin.ToString();
                        // Cultures starting with "en" use the English name and country fields. All
                        // others use Nombre and Pais.
                        if (objLoginInfo.Culture.StartsWith("en"))
                        {
                            autoCompleteOrigin.Text = originDestination.Name + "/" + originDestination.Country;
                        }
                        else
                        {
                            autoCompleteOrigin.Text = originDestination.Nombre + "/" + originDestination.Pais;
                        }
                      
                    }

                    if (detail.IdDestination > 0)
                    {
                        OriginDestinationDAL daoOriginDestination = new OriginDestinationDAL();
                        OriginDestination originDestination = new OriginDestination();
                      
                        originDestination = daoOriginDestination.SelectNameCountry(detail.IdDestination);
                        hdnDestination.Value = detail.IdDestination.ToString();
                        if (objLoginInfo.Culture.StartsWith("en"))
                        {
                            autoCompleteDestination.Text = originDestination.Name + "/" + originDestination.Country;
                        }
                        else
                        {
                            autoCompleteDestination.Text = originDestination.Nombre + "/" + originDestination.Pais;
                        }
                    }
                }
            }
            // The editor grid and its save and cancel buttons become visible whichever branch
            // above ran.
            grdQuote.Visible = true;
            btnSave.Visible = true;
            btnCancel.Visible = true;
        }
        #region << Navigation >>
        protected void ButtonNuevo_Click(object sender, EventArgs ew)
        {
            // Reloading without IdQuote opens the page for a new quote.
            Response.Redirect("Pag_Quote.aspx");
        }

        protected void ButtonConsultar_Click(object sender, EventArgs e)
        {
            // Opens the quote menu page with the start query value set to 1.
            Response.Redirect("Pag_QuoteMenu.aspx?start=1");
        }
        #endregion 
        #endregion
        #endregion << EVENTS_HANDLERS >>

        #region << WEB_METHODS >>

        /// <summary>
        /// This method fills the list of Port using an autocomplete.       
        /// </summary>  
        /// <param name="value">Text of AutoCompleteExtender control.</param>  
        /// <returns>Returns a list of ports</returns>  
        [System.Web.Services.WebMethod]
        public static List<AutoCompleteResult> getPortOrigin(string value)
        {
            try
            {
                // The using block disposes the connection when the method returns.
                using (SqlConnection connection = new SqlConnection(ApplicationSettings.ConnectionString))
                {
                    LoginInfo objLoginInfo = getLoginInfo();
                    SqlCommand cm = new SqlCommand("ST_Consulta_Autocomplete_Ports", connection);
                    cm.CommandType = CommandType.StoredProcedure;
                    // The stored procedure receives the user's culture and the typed text as its
                    // two parameters.
                    cm.Parameters.AddWithValue("@Param1", objLoginInfo.Culture);
                    cm.Parameters.AddWithValue("@Param2", value);
                    cm.Connection.Open();
                    SqlDataReader dr = null;
                    dr = cm.ExecuteReader();
                    List<AutoCompleteResult> customers = new List<AutoCompleteResult>();
                    while (dr.Read())
                    {
                        AutoCompleteResult item = new AutoCompleteResult();
                        item.ID = Convert.ToInt32(dr["IdDestino"]);
                        // Each suggestion is shown as "PortName/Country" and keyed by IdDestino.
                        item.Value = dr["PortName"].ToString() + "/" + dr["Country"].ToString();
                        customers.Add(item);
                    }
                    cm.Connection.Close();
                    // All matching rows are read, but at most the first 15 are returned to the
                    // autocomplete.
                    return Enumerable.Take(customers, 15).ToList();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// This method fills the list of Logic Routes using an autocomplete.       
        /// </summary>    
        /// <param name="value">Text of AutoCompleteExtender control.</param>  
        /// <returns>Returns a list of routes</returns> 
        [System.Web.Services.WebMethod(EnableSession = true)]
        public static List<AutoCompleteResult> getRoutes(string value)
        {
            try
            {
                // EnableSession lets this static method read the login info from the session.
                LoginInfo o = (LoginInfo)System.Web.HttpContext.Current.Session["objLoginInfo"];
                SupplyTrack.BLL.RutaLogisticaBLL bll = new SupplyTrack.BLL.RutaLogisticaBLL(o);
                List<AutoCompleteResult> customers = new List<AutoCompleteResult>();
                IList<RutaLogistica> lstRoutes = new List<RutaLogistica>();
                List<string> lstAux = new List<string>();
                int cont = 0;
                bool flags = false;

                // The same typed text is matched against origin city, destination city and route
                // number within the user's company.
                lstRoutes = bll.GetRoutesByOriginCityORdestinationCity(new RutaLogisticaFinder { IdCompania = o.IdCompany, OriginCity = value, DestinationCity = value, Numero = value });

                // Removes duplicate route numbers. Each route is compared with the numbers already
                // added in lstAux, and only unseen ones are kept. For example, R1, R1, R2 yields
                // R1 and R2.
                foreach (RutaLogistica item in lstRoutes)
                {
                    if (cont != 0)
                        for (int i = 0; i < cont; i++)
                        {
                            if (lstAux[i].Equals(item.Numero))
                            {
                                flags = true;
                                break;
                            }
                            else
                                flags = false;
                        }

                    // cont always equals the number of entries in lstAux, so the first route is
                    // always added.
                    if (flags == false || cont == 0)
                    {
                        AutoCompleteResult customer = new AutoCompleteResult();
                        customer.ID = item.IdRutaLogistica;
                        // The label has the form "Numero [OriginCity (ISO) - DestinationCity
                        // (ISO)]", using the ISO country codes.
                        customer.Value = item.Numero + " [" + item.OriginCity + " (" + item.ISOOriginCountry + ") - " + item.DestinationCity + " (" + item.ISODestinationCountry + ")]";
                        customers.Add(customer);
                        lstAux.Add(item.Numero);
                        cont++;
                    }

                }

                return customers;
            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;

            }
        }

        [System.Web.Services.WebMethod]
        public static string[] fillDetails(string idRoute)
        {
            int IdLogisticRoute = int.Parse(idRoute);
            RutaLogisticaFinder finder = new SupplyTrack.Objects.RutaLogisticaFinder();
            SupplyTrack.DAL.RutaLogisticaDAL dao = new SupplyTrack.DAL.RutaLogisticaDAL();
            IList<SupplyTrack.Objects.RutaLogistica> list = new List<SupplyTrack.Objects.RutaLogistica>();
            finder.IdRutaLogistica = IdLogisticRoute;
            finder.WithOriginDestinationDescription = true;
            list = dao.Select(finder);

            return null;
        }

        #endregion << WEB_METHODS >>

        protected void ddlService_selectedIndexChanged(Object sender, EventArgs e)
        {
            //Get the selected value
            string idService;

            // The sender is the service dropdown in the editor row.
            DropDownList ddlService = (DropDownList)sender;
            DropDownList ddlAnnex = new DropDownList();
            idService = ddlService.SelectedValue;

            //Set the annex to display
            SupplyTrack.Objects.Service objService = new SupplyTrack.Objects.Service();
            SupplyTrack.DAL.ServiceDAL daoService = new SupplyTrack.DAL.ServiceDAL();
            // The chosen service supplies the annex to display. If no service is found, nothing on
            // the form changes.
            objService = daoService.Select(int.Parse(idService));
            if (objService != null)
            {
                string IdAnnex = objService.IdAnexo.ToString();
                // The annex dropdown is searched from the row that contains the service dropdown.
                ddlAnnex = (DropDownList)(((GridViewRow)ddlService.Parent.Parent).Cells[1]).FindControl("ddlQuote");
                ddlAnnex.SelectedValue = IdAnnex;

                //Set the validators
                if (IdAnnex == "272541")
                {
                    // For the annex value "272541", route type, transit time unit, equipment and
                    // charge type are marked with the CampoObligatorio class and their
                    // CompareValidators are enabled. Every other annex clears the class and
                    // disables them.
                    Session["validate"] = true;
                    GridView optionsGrid = (GridView)(grdQuote.Rows[0].Cells[0].Controls[3]);
                    DropDownList ddlTypeRoute = (DropDownList)optionsGrid.Rows[0].Cells[0].FindControl("ddlTypeRoute");
                    ddlTypeRoute.CssClass = "CampoObligatorio";
                    DropDownList ddlMeasurementTime = (DropDownList)optionsGrid.Rows[0].Cells[2].FindControl("ddlMeasuramentTime");
                    ddlMeasurementTime.CssClass = "CampoObligatorio";
                    DropDownList ddlEquipment = (DropDownList)optionsGrid.Rows[0].Cells[3].FindControl("ddlEquipment");
                    ddlEquipment.CssClass = "CampoObligatorio";
                    DropDownList ddlCharge = (DropDownList)optionsGrid.Rows[0].Cells[6].FindControl("ddlCharge");
                    ddlCharge.CssClass = "CampoObligatorio";
                    CompareValidator valTypeRoute = (CompareValidator)optionsGrid.Rows[0].Cells[0].FindControl("validateTypeRoute");
                    valTypeRoute.Enabled = true;
                    CompareValidator valMeasurementUnit = (CompareValidator)optionsGrid.Rows[0].Cells[2].FindControl("validateMeasuramentUnit");
                    valMeasurementUnit.Enabled = true;
                    CompareValidator valEquipment = (CompareValidator)optionsGrid.Rows[0].Cells[3].FindControl("validateEquipment");
                    valEquipment.Enabled = true;
                    CompareValidator valChargeType = (CompareValidator)optionsGrid.Rows[0].Cells[6].FindControl("validateCharge");
                    valChargeType.Enabled = true;
                }
                else
                {
                    Session["validate"] = false;
                    GridView optionsGrid = (GridView)(grdQuote.Rows[0].Cells[0].Controls[3]);
                    DropDownList ddlTypeRoute = (DropDownList)optionsGrid.Rows[0].Cells[0].FindControl("ddlTypeRoute");
                    ddlTypeRoute.CssClass = "";
                    DropDownList ddlMeasurementTime = (DropDownList)optionsGrid.Rows[0].Cells[2].FindControl("ddlMeasuramentTime");
                    ddlMeasurementTime.CssClass = "";
                    DropDownList ddlEquipment = (DropDownList)optionsGrid.Rows[0].Cells[3].FindControl("ddlEquipment");
                    ddlEquipment.CssClass = "";
                    DropDownList ddlCharge = (DropDownList)optionsGrid.Rows[0].Cells[6].FindControl("ddlCharge");
                    ddlCharge.CssClass = "";
                    CompareValidator valTypeRoute = (CompareValidator)optionsGrid.Rows[0].Cells[0].FindControl("validateTypeRoute");
                    valTypeRoute.Enabled = false;
                    CompareValidator valMeasurementUnit = (CompareValidator)optionsGrid.Rows[0].Cells[2].FindControl("validateMeasuramentUnit");
                    valMeasurementUnit.Enabled = false;
                    CompareValidator valEquipment = (CompareValidator)optionsGrid.Rows[0].Cells[3].FindControl("validateEquipment");
                    valEquipment.Enabled = false;
                    CompareValidator valChargeType = (CompareValidator)optionsGrid.Rows[0].Cells[6].FindControl("validateCharge");
                    valChargeType.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Autocomplete will call this method when the supplier's number change.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ddlSupplier_selectedIndexChanged(Object sender, EventArgs e)
        {
            LoginInfo objLoginInfo = getLoginInfo();
            // The supplier id comes from the dropdown's value, and the placeholder is -1.
            int supplierId = System.Convert.ToInt32(ddlSupplier.SelectedValue);

            //Retrieve Supplier Info
            Proveedor pf = new Proveedor();
            pf.IdEntidad = supplierId;
            pf.Culture = objLoginInfo.Culture;
            ProveedorBLL objBll = new ProveedorBLL(objLoginInfo);
            IList<Proveedor> list = objBll.SelectSupplierServiceSelected(pf);
            // A found supplier fills its number, tax id and location list.
            if (list.Count > 0)
            {
                lblSupplierN.Text = list[0].NumeroEntidad;
                lblSupplierTaxDesc.Text = list[0].RFC;
                ddlSupplier.SelectedValue = Convert.ToString(list[0].IdEntidad);
                fillcmbSupplierLocation(list[0].IdEntidad);
            }
            else
            {
                // With no supplier, the labels are cleared and the location list is reduced to the
                // placeholder.
                lblSupplierN.Text = string.Empty;
                lblSupplierTaxDesc.Text = string.Empty;
                lblSupplierlocationN.Text = string.Empty;
                lblSupplierAddressD.Text = string.Empty;
                cmbUbicacionesProveedor.ClearSelection();
                cmbUbicacionesProveedor.Items.Clear();
                cmbUbicacionesProveedor.DataSource = null;
                cmbUbicacionesProveedor.DataBind();
                ListItem item = new ListItem("(------)", "-1");
                cmbUbicacionesProveedor.Items.Insert(0, item);
                cmbUbicacionesProveedor.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Stores the selected transport mode.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ddlTransport_selectedIndexChanged(Object sender, EventArgs e)
        {
            DropDownList ddl = (DropDownList)sender;
            string idValue = ddl.SelectedValue;
            HiddenField hdn = new HiddenField();
            GridView quoteGrid = (GridView)grdQuote.Rows[0].Cells[0].Controls[1];
            // The selected transport id is copied into the hidden field in the transport cell.
            hdn = (HiddenField)quoteGrid.Rows[0].Cells[4].FindControl("hdnTrasnport");
            // The placeholder -1 is stored as an empty string instead of -1.
            if (idValue == "-1")
            {
                hdn.Value = string.Empty;
            }
            else
            {
                hdn.Value = idValue;
            }
        }

        protected void ddlEquipment_selectedIndexChanged(object sender, EventArgs e)
        {
            DropDownList ddl = (DropDownList)sender;
            Label m_labelQuantityW = new Label();
            Label m_labelQuantityV = new Label();
            SupplyTrack.Objects.Equipment equipment = new SupplyTrack.Objects.Equipment();
            SupplyTrack.DAL.EquipmentDAL daoEquip = new SupplyTrack.DAL.EquipmentDAL();
            SupplyTrack.Objects.Equipment equipement = new SupplyTrack.Objects.Equipment();
            LoginInfo objLoginInfo = getLoginInfo();
            string idEquip = ddl.SelectedValue;

            // The selected equipment id is parsed as an integer, so an empty value throws.
            equipment.IdCatalogo = int.Parse(idEquip);
            equipment.Culture = objLoginInfo.Culture;

            // SelectUnits returns the equipment's default capacities and unit names.
            equipement = daoEquip.SelectUnits(equipment);
            GridView pricingGrid = (GridView)grdQuote.Rows[0].Cells[0].Controls[3];

            if (equipement != null)
            {
                // Weight and volume are handled separately, each only when its unit name and both
                // target controls exist.
                if (equipement.UnitWeight != null)
                {
                    m_labelQuantityW = (Label)pricingGrid.Rows[0].Cells[4].FindControl("lblQuantityW");
                    TextBox weight = (TextBox)pricingGrid.Rows[0].Cells[4].FindControl("txtQuantityW");
                    if (m_labelQuantityW != null && weight != null)
                    {
                        // Picking equipment overwrites any capacity the user has already typed.
                        weight.Text = equipement.WeightCapacity.ToString();
                        m_labelQuantityW.Text = equipement.UnitWeight;
                        m_labelQuantityW.CssClass = "labelMobile";
                    }
                }

                if (equipement.UnitVolume != null)
                {
                    m_labelQuantityV = (Label)pricingGrid.Rows[0].Cells[5].FindControl("lblQuantityV");
                    TextBox volume = (TextBox)pricingGrid.Rows[0].Cells[4].FindControl("txtQuantityV");

                    if (m_labelQuantityV != null && volume != null)
                    {
                        volume.Text = equipement.VolumeCapacity.ToString();
                        m_labelQuantityV.Text = equipement.UnitVolume;
                        m_labelQuantityV.CssClass = "labelMobile";
                    }
                }
            }
        }

        protected void grdListDetail_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Only data rows carry a ServiceQuoteDetail, so headers, footers and the pager are
            // skipped.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {

                ServiceQuoteDetail row = (ServiceQuoteDetail)e.Row.DataItem;
                Label lblPremium = (Label)e.Row.FindControl("lblPremium");
                SecurityBLL bllSecurity = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                Button btnEditIb = (Button)e.Row.FindControl("btnEdit");
                Label editIb = (Label)e.Row.FindControl("LabelEdit");
                LinkButton copyIb = (LinkButton)e.Row.FindControl("lnkCopy");

                // Edit and copy controls in each row are shown only to users with role "1316".
                if (btnEditIb != null) btnEditIb.Visible = bllSecurity.IsInRole("1316");
                if (editIb != null) editIb.Visible = bllSecurity.IsInRole("1316");
                if (copyIb != null) copyIb.Visible = bllSecurity.IsInRole("1316");

                Image imgSupplier = (Image)e.Row.FindControl("imgSupplier");

                // Premium details show the premium text in red. Others show the normal service
                // text.
                if (row.Premium)
                {
                    lblPremium.Text = Resources.SupplyTrack.PremiumService;
                    lblPremium.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    lblPremium.Text = Resources.SupplyTrack.NormalService;
                }
                // An empty supplier image URL falls back to the default logo.
                if (row.ImgSupplierURL == string.Empty)
                {
                    imgSupplier.ImageUrl = "../Images/CompanyLogoDefault.png";
                }
                //ShowVariance
                Boolean Variance = ((ServiceQuoteDetail)e.Row.DataItem).CostVariance;
                // Details with cost variance get a link that opens the variance history popup with
                // the detail id and History=Y. Others show a plain label.
                if (Variance)
                {
                    int QuoteDetailId=((ServiceQuoteDetail)e.Row.DataItem).IdQuoteDetail;
                    string url = "Pop_VarianceInTime.aspx?IdQuoteDetail=" + QuoteDetailId.ToString() + "&History=Y";
                    LinkButton VarianceButton = (LinkButton)e.Row.Cells[0].FindControl("lbVariance");
                    VarianceButton.Visible = true;
                    VarianceButton.Attributes.Add("onclick", ("window.open('" + url + "','TimeVariance','width=600,height=400,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');"));
                }
                else
                {
                    Label VarianceButton = (Label)e.Row.Cells[0].FindControl("lblVariance");
                    VarianceButton.Visible = true;
                }

            }
        }

        /// <summary>
        /// Opens the purchase order window for the quote.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnCreatePO_Click(object sender, EventArgs e)
        {
            // A quote that already counts as related has its create-order button disabled.
            if (QuoteOrderRelated())
            {
                btnCreatePO.Enabled = false;
            }
            else
            {
                int IdQuote = -1;
                // The id comes from the query string when present, otherwise from txtIdQuote. A
                // value that does not parse becomes -1.
                if (Request.QueryString["IdQuote"] == null)
                {
                    if (!int.TryParse(txtIdQuote.Value, out IdQuote))
                        IdQuote = -1;
                }
                else
                    IdQuote = int.Parse(Request.QueryString["IdQuote"]);

                // The client popup function receives the quote id only when it is positive.
                if (IdQuote > 0)
                {
                    ScriptManager.RegisterStartupScript(this.Page, this.Page.ClientScript.GetType(), "PurchaseOrder", "javascript:OpenPop('" + IdQuote + "');", true);
                }
            }
        }

        /// <summary>
        /// Closes the quote.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnCloseQuote_Click(object sender, EventArgs e)
        {
            lblError.Text = string.Empty;
            ServiceQuoteBLL bll = new ServiceQuoteBLL(getLoginInfo());

            //Retrieve quote info
            int IdQuote = -1;
            // The id is resolved the same way as in btnCreatePO_Click.
            if (Request.QueryString["IdQuote"] == null)
            {
                if (!int.TryParse(txtIdQuote.Value, out IdQuote))
                    IdQuote = -1;
            }
            else
                IdQuote = int.Parse(Request.QueryString["IdQuote"]);

            if (IdQuote > 0)
            {
                ServiceQuote objServiceQuote = new ServiceQuote();
                objServiceQuote.IdQuote = IdQuote;
                // Closing stamps the current time as DateClose, which loadQuote later treats as a
                // lock.
                objServiceQuote.DateClose = DateTime.Now;
                bll.UpdateQuoteClosed(objServiceQuote);

                // Open window with purchase orders based on this quote.
                ScriptManager.RegisterStartupScript(this.Page, this.Page.ClientScript.GetType(), "PurchaseOrder", "javascript:OpenPop('" + IdQuote + "');", true);

                //Disallows copy detail and edit.
                foreach (GridViewRow row in grdListDetail.Rows)
                {
                    LinkButton copyDetailLink = (LinkButton)row.FindControl("lnkCopy");
                    Button editDetailLink = (Button)row.FindControl("btnEdit");

                    copyDetailLink.Enabled = false;
                    editDetailLink.Visible = false;
                }

                //Disallows close quote, adding quote detail and update quote.
                btnClose.Visible = false;
                btnClose.Enabled = false;
                btnAddDetail.Visible = false;
                btnAddDetail.Enabled = false;
                BtnApply.Visible = false;
                BtnApply.Enabled = false;

                //Verify if button create pyr order should be enable.
                if (!QuoteOrderRelated())
                {
                    btnCreatePO.Visible = true;
                }
            }
        }

        /// <summary>
        /// Closes the quote given in the query string.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnOpenPopPurchase_Click(object sender, EventArgs e)
        {
            lblError.Text = string.Empty;
            ServiceQuoteBLL bll = new ServiceQuoteBLL(getLoginInfo());

            //Retrieve quote info
            int idQuote = int.Parse(Request.QueryString["IdQuote"]);

            ServiceQuote objServiceQuote = new ServiceQuote();
            // Closes the quote and locks the screen like btnCloseQuote_Click, but without opening
            // the purchase order popup.
            objServiceQuote.IdQuote = idQuote;
            objServiceQuote.DateClose = DateTime.Now;
            bll.UpdateQuoteClosed(objServiceQuote);

            //Disallows copy detail and edit.
            foreach (GridViewRow row in grdListDetail.Rows)
            {
                LinkButton copyDetailLink = (LinkButton)row.FindControl("lnkCopy");
                Button editDetailLink = (Button)row.FindControl("btnEdit");

                copyDetailLink.Enabled = false;
                editDetailLink.Visible = false;

            }

            //Disallows close quote, adding quote detail and update quote.
            btnClose.Visible = false;
            btnClose.Enabled = false;
            btnAddDetail.Visible = false;
            btnAddDetail.Enabled = false;
            BtnApply.Visible = false;
            BtnApply.Enabled = false;

            //Verify if button create pyr order should be enable.
            if (!QuoteOrderRelated())
            {
                btnCreatePO.Visible = true;
            }
        }

        /// <summary>
        /// Checks whether the quote already has purchase orders or is still open.
        /// </summary>
        /// <returns>Related true/orders exists</returns>
        public bool QuoteOrderRelated()
        {
            int IdQuote = -1;
            // The id is resolved from the query string, falling back to txtIdQuote and then to -1.
            if (Request.QueryString["IdQuote"] == null)
            {
                if (!int.TryParse(txtIdQuote.Value, out IdQuote))
                    IdQuote = -1;
            }
            else
                IdQuote = int.Parse(Request.QueryString["IdQuote"]);

            bool result = false;

            //Fill order purchase list.
            OrdenCompraBLL service = new OrdenCompraBLL(getLoginInfo());
            OrdenFinder finder = new OrdenFinder();
            finder.IdServiceQuote = IdQuote;
            // Loads the purchase orders created from this quote.
            IList<OrdenCompra> ordenCompraList = service.SelectOrdenComprabyQuote(finder);

            //Retrieve quote info
            ServiceQuoteBLL bll = new ServiceQuoteBLL(getLoginInfo());
            ServiceQuoteFinder qFinder = new ServiceQuoteFinder();
            qFinder.IdQuote = IdQuote;
            // The quote itself must exist, because element 0 is read without a count check.
            IList<ServiceQuote> quoteList = bll.SelectQuoteByIdFull(qFinder);

            // The result is false only when the quote has no orders and is closed. For example, a
            // closed quote with zero orders returns false, while an open quote or one with orders
            // returns true.
            if (ordenCompraList.Count == 0 && quoteList[0].DateClose != null)
                result = false;
            else
                result = true;

            return result;
        }
        
        protected void btnClose_Click(object sender, EventArgs e)
        {
            // Registers only the client confirmation script and changes no server state.
            ScriptManager.RegisterStartupScript(this.Page, this.Page.ClientScript.GetType(), "MessageAlert", "javascript:showDialogCloseQuote();", true);
        }

        #region << Events >>

        /// <summary>
        /// This method, capture event of port change. 
        /// </summary>
        /// 
        protected void spPort_Validated(object sender, SupplyTrackSearchControlEventArgs<Port> e)
        {
            DataGridItem row = (sender as SupplyTrackSearchPort).NamingContainer as DataGridItem;
            Port port = e.SupplyTrackObject;

            // A search exception shows its message, and otherwise the message label is cleared.
            if (e.Exception != null)
            {
                string errormsg;
                if (e.Exception != null)
                    errormsg = e.Exception.Message;
                else
                    errormsg = Resources.Errors.PortNotFound;
                lblMessages.Text = errormsg;
            }
            else
            {
                lblMessages.Text = string.Empty;
            }
        }

        protected void cmbUbicacionesCompania_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The placeholder -1 clears the company location labels instead of querying.
            if (!cmbUbicacionesCompania.SelectedValue.Equals("-1"))
            {
                fillUbicacionCompany(int.Parse(cmbUbicacionesCompania.SelectedValue));
            }
            else
            {
                lblCustomerlocationN.Text = string.Empty;
                lblCustomerAddressD.Text = string.Empty;
            }
        }

        protected void cmbUbicacionesProveedor_SelectedIndexChanged1(object sender, EventArgs e)
        {
            // The placeholder -1 clears the supplier location labels instead of querying.
            if (!cmbUbicacionesProveedor.SelectedValue.Equals("-1"))
            {
                fillUbicacionSupplier(int.Parse(cmbUbicacionesProveedor.SelectedValue));
            }
            else
            {
                lblSupplierlocationN.Text = string.Empty;
                lblSupplierAddressD.Text = string.Empty;
            }
        }

        protected void fillUbicacionCompany(int idUbicacion)
        {
            // Reads the first row returned for the location, so a location id with no row throws.
            DataTable dttUbicacion = MELTEMEX.SupplyTrack.Clases.clsUbicacion.ST_ConsultarDatosUbicacion(ApplicationSettings.ConnectionString, null, idUbicacion, 1, Session["culture"].ToString()).Tables[0];
            string numero = dttUbicacion.Rows[0]["NumeroUbicacion"].ToString();
            string calle = dttUbicacion.Rows[0]["Domicilio"].ToString();
            string cp = dttUbicacion.Rows[0]["CP"].ToString();
            string ciudad = dttUbicacion.Rows[0]["Ciudad"].ToString();
            string estado = dttUbicacion.Rows[0]["Estado"].ToString();
            string pais = dttUbicacion.Rows[0]["Pais"].ToString();

            lblCustomerlocationN.Text = numero;
            // The address is split into two lines with a literal <br/> tag, for example
            // "Domicilio, CP <br/> Ciudad, Estado, Pais".
            lblCustomerAddressD.Text = calle + ", " + cp + " <br/> " + ciudad + ", " + estado + ", " + pais;
        }

        protected void fillUbicacionSupplier(int idUbicacion)
        {
            // Builds the supplier address the same way the company address is built.
            DataTable dttUbicacion = MELTEMEX.SupplyTrack.Clases.clsUbicacion.ST_ConsultarDatosUbicacion(ApplicationSettings.ConnectionString, null, idUbicacion, 1, Session["culture"].ToString()).Tables[0];
            string numero = dttUbicacion.Rows[0]["NumeroUbicacion"].ToString();
            string calle = dttUbicacion.Rows[0]["Domicilio"].ToString();
            string cp = dttUbicacion.Rows[0]["CP"].ToString();
            string ciudad = dttUbicacion.Rows[0]["Ciudad"].ToString();
            string estado = dttUbicacion.Rows[0]["Estado"].ToString();
            string pais = dttUbicacion.Rows[0]["Pais"].ToString();

            lblSupplierlocationN.Text = numero;
            lblSupplierAddressD.Text = calle + ", " + cp + " <br/> " + ciudad + ", " + estado + ", " + pais;
        }

        protected void fillcmbSupplierLocation(int idEntidad)
        {
            DataTable dttUbicacion;
            string ConnectionStr = ApplicationSettings.ConnectionString;
            // Loads the supplier's locations, and LlenarCombo adds the "(------)"/-1 placeholder
            // at the top.
            dttUbicacion = MELTEMEX.SupplyTrack.Clases.clsUbicacion.Consultar(ApplicationSettings.ConnectionString, idEntidad, true, Session["culture"].ToString()).Tables[0];
            LlenarCombo(cmbUbicacionesProveedor, dttUbicacion, "DescripcionyCiudad", "IdUbicacion", true);
        }

        protected void fillDetails(int idQuote)
        {
            LoginInfo objLoginInfo =getLoginInfo();
            ServiceQuoteDetail serviceDetailTemp = new ServiceQuoteDetail();
            ServiceQuoteDetailDAL serviceDetailTempDAL = new ServiceQuoteDetailDAL();
            IList<ServiceQuoteDetail> serviceDetailTempList = new List<ServiceQuoteDetail>();

            serviceDetailTemp.IdQuote = idQuote;
            serviceDetailTemp.Culture = objLoginInfo.Culture;
            // Reads the full, culture-specific details of the quote through the data access layer.
            serviceDetailTempList = serviceDetailTempDAL.SelectDetailsFull(serviceDetailTemp);
            // Listing details hides the editor grid, so the editor must be rebound before it is
            // used again.
            grdQuote.Visible = false;
            grdListDetail.Visible = true;

            //Display filters row.
            trFilters.Visible = true; 

            
            //Set default label
            lblError.Text = string.Empty;
            // Sorts by item and then by library letter. For example, 20/A, 10/B, 10/A becomes
            // 10/A, 10/B, 20/A.
            serviceDetailTempList = serviceDetailTempList.OrderBy(f => f.Item).ThenBy(m => m.NumberLibrary).ToList();
            grdListDetail.DataSource = serviceDetailTempList;
            grdListDetail.DataBind();
        }

        private void loadLogisticRoute(int IdLogisticRoute)
        {
            try
            {
            
                LoginInfo objLoginInfo = getLoginInfo();

                RutaLogisticaBLL rutaLogisticaBLL = new RutaLogisticaBLL(objLoginInfo);

                // Loads the route together with its intermediate stops.
                RutaLogistica logisticRoute = rutaLogisticaBLL.SelectWithVias(IdLogisticRoute);

                string parameters = getMapParameters(logisticRoute);

                // The map script reads its stops from the hidden field, so the value is set before
                // the script is registered.
                hdnInitialParameters.Value = parameters;
                ScriptManager.RegisterStartupScript(this, this.GetType(), "fillMap", "FillMap();", true);
            }
            catch (SupplyTrackValidationException e)
            {
                lblError.Text = getSupplyTrackErrorMessage(e.Message);
            }
        }

        private string getMapParameters(RutaLogistica logisticRoute)
        {
          
            string parameters = string.Empty;
            if (logisticRoute != null)
            {
                // Hides the static image at control index 5 of the editor cell whenever a route is
                // drawn. A null route leaves it visible and returns an empty string.
                Image img = (Image)grdQuote.Rows[0].Cells[0].Controls[5];
                img.Visible = false;
                // Builds pipe-separated "City, State, Country" stops in order: origin, each stop,
                // then destination. Two stops give four segments joined by three pipes.
                parameters = parameters + logisticRoute.OriginCity + ", " + logisticRoute.OriginState + ", " + logisticRoute.OriginCountry + "|";
                foreach (ViasXRutaLogistica via in logisticRoute.LstVias)
                {
                    parameters = parameters + via.City + ", " + via.State + ", " + via.Country + "|";
                }
                parameters = parameters + logisticRoute.DestinationCity + ", " + logisticRoute.DestinationState + ", " + logisticRoute.DestinationCountry;
            }
            return parameters;
        }
        #endregion << Events >>


        protected void dopostback(object sender, EventArgs e)
        {
        }

        protected void grdListDetail_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The list is bound from code, so it must be rebound after the page index changes.
            grdListDetail.PageIndex = e.NewPageIndex;
            int values = int.Parse(txtIdQuote.Value ?? Request.QueryString["IdInvoice"]);
            fillDetails(values);
        }

        #region << Filters >>
        protected void LoadFiltersControls()
        {
            LoginInfo objLoginInfo = getLoginInfo();
            // Equipment
            Catalogo catalogo = new Catalogo();
            // Each filter list is bound from a catalog or business query. btnFilters_Click later
            // parses every selected value as an integer.
            CatalogoBLL bll = new CatalogoBLL(objLoginInfo);
            CatalogFinder co = new CatalogFinder();
            co.Culture = Session["culture"].ToString();

            // Services
            ServiceQuoteBLL sqbll = new ServiceQuoteBLL(objLoginInfo);
            IList<ServiceQuoteDetail> services = sqbll.SelectAllQuote();
            ddlFilterService.DataSource = services;
            ddlFilterService.DataBind();

            // Equipments
            catalogo.IdDominio = 13;
            IList<Catalogo> lstEquipment = bll.SelectCat(catalogo);
            ddlFilterEquipment.DataSource = lstEquipment;
            ddlFilterEquipment.DataBind();

            // Transports
            CatTransportModeBLL cbll = new CatTransportModeBLL(objLoginInfo);
            ddlFilterTransport.DataSource = cbll.Select(co);
            ddlFilterTransport.DataBind();

            // RouteTypes
            catalogo.IdDominio = 53; // Route type
            IList<Catalogo> routeTypes = bll.SelectCat(catalogo);
            ddlFilterRouteType.DataSource = routeTypes;
            ddlFilterRouteType.DataBind();

            // LoadType
            catalogo.IdDominio = 32;
            IList<Catalogo> lstLoadType = bll.SelectCat(catalogo);
            ddlFilterLoadType.DataSource = lstLoadType;
            ddlFilterLoadType.DataBind();

            // UsageTypes
            catalogo.IdDominio = 67;
            IList<Catalogo> lstUsageType = bll.SelectUsageTypeinQuotation(catalogo);
            ddlFilterUsageType.DataSource = lstUsageType;
            ddlFilterUsageType.DataBind();

        }

        protected void btnFilters_Click(object sender, EventArgs e)
        {
            LoginInfo objLoginInfo =getLoginInfo();
            ServiceQuoteDetail serviceDetailTemp = new ServiceQuoteDetail();
            ServiceQuoteDetailBLL serviceDetailTempDAL = new ServiceQuoteDetailBLL(objLoginInfo);
            IList<ServiceQuoteDetail> serviceDetailTempList = new List<ServiceQuoteDetail>();
            // Filtering requires a saved quote, because txtIdQuote must parse as an integer.
            serviceDetailTemp.IdQuote = int.Parse(txtIdQuote.Value);
            serviceDetailTemp.Culture = objLoginInfo.Culture;
            serviceDetailTemp.IdService = int.Parse(ddlFilterService.SelectedValue);
            HiddenField hdnRoute = (HiddenField)ctrlRoute.FindControl("hfdId");
            // The route filter is optional and is applied only when the route autocomplete holds
            // an id.
            if (hdnRoute.Value != string.Empty)
                serviceDetailTemp.IdLogisticRoute = int.Parse(hdnRoute.Value);
            // Origin and destination filters are applied only when their autocompletes report a
            // non-null id.
            if (acOrigin.valueID != null) serviceDetailTemp.IdOrigin = int.Parse(acOrigin.valueID);
            if (acDestination.valueID != null) serviceDetailTemp.IdDestination = int.Parse(acDestination.valueID);
            serviceDetailTemp.IdEquipment = int.Parse(ddlFilterEquipment.SelectedValue);
            serviceDetailTemp.IdTransport = int.Parse(ddlFilterTransport.SelectedValue);
            serviceDetailTemp.TypeRoute = int.Parse(ddlFilterRouteType.SelectedValue);
            serviceDetailTemp.TypeCharge = int.Parse(ddlFilterLoadType.SelectedValue);
            serviceDetailTemp.IdTypeMeasure = int.Parse(ddlFilterUsageType.SelectedValue);

            // The business layer returns the filtered details, which are sorted the same way as in
            // fillDetails.
            serviceDetailTempList = serviceDetailTempDAL.getDetails(serviceDetailTemp);
            serviceDetailTempList = serviceDetailTempList.OrderBy(f => f.Item).ThenBy(m => m.NumberLibrary).ToList();
            grdListDetail.DataSource = serviceDetailTempList;
            grdListDetail.DataBind();
        }
        #endregion
        /// <summary>
        /// Deletes validators for specific quote details
        /// </summary>
        /// <param name="Annex">Customs Annex</param>
        protected void DisableValidators(string Annex)
        {

            // Any annex other than "272541" clears the required styling and disables the four
            // validators. For that value this method changes nothing, so the controls keep their
            // current state.
            if (Annex != "272541")
            {
                GridView optionsGrid = (GridView)(grdQuote.Rows[0].Cells[0].Controls[3]);
                DropDownList ddlTypeRoute = (DropDownList)optionsGrid.Rows[0].Cells[0].FindControl("ddlTypeRoute");
                ddlTypeRoute.CssClass = "";
                DropDownList ddlMeasurementTime = (DropDownList)optionsGrid.Rows[0].Cells[2].FindControl("ddlMeasuramentTime");
                ddlMeasurementTime.CssClass = "";
                DropDownList ddlEquipment = (DropDownList)optionsGrid.Rows[0].Cells[3].FindControl("ddlEquipment");
                ddlEquipment.CssClass = "";
                DropDownList ddlCharge = (DropDownList)optionsGrid.Rows[0].Cells[6].FindControl("ddlCharge");
                ddlCharge.CssClass = "";
                CompareValidator valTypeRoute = (CompareValidator)optionsGrid.Rows[0].Cells[0].FindControl("validateTypeRoute");
                valTypeRoute.Enabled = false;
                CompareValidator valMeasurementUnit = (CompareValidator)optionsGrid.Rows[0].Cells[2].FindControl("validateMeasuramentUnit");
                valMeasurementUnit.Enabled = false;
                CompareValidator valEquipment = (CompareValidator)optionsGrid.Rows[0].Cells[3].FindControl("validateEquipment");
                valEquipment.Enabled = false;
                CompareValidator valChargeType = (CompareValidator)optionsGrid.Rows[0].Cells[6].FindControl("validateCharge");
                valChargeType.Enabled = false;
            }
        }
    }
    #endregion << PAGE_CLASS_DEFINITION >>
}
