/*
 * Lets a user pick service purchase-order detail lines for a supplier and attach them to a
 * supplier invoice. The supplier and invoice ids come from the query string. The orders grid lists
 * the supplier's orders, and choosing one fills the upper details grid. Checking a detail adds a
 * PODetailSelected entry to a ViewState list that drives the lower selected grid. Before every
 * rebind of that grid, edited quantities, prices and document links are copied from its rows back
 * into the list, and row binding restores them. Saving inserts each checked row into the invoice,
 * links its document, then refreshes the opener window and closes this one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obout.Grid;
using Resources;
using System.Web;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddInvoiceDetailFromOrderService : SupplyTrackPage
    {
        #region Properties

        /// <summary>
        /// Holds one entry per chosen order detail, with its quantity, unit price, document type
        /// and linked document id, across postbacks. The getter creates and stores an empty list on
        /// first use, so callers can Add or index without a null check. Entries are changed in
        /// place through the getter, and those changes are what the page keeps, because the stored
        /// list itself is mutated. The setter turns null into an empty list.
        /// </summary>
        protected IList<PODetailSelected> lstDetailsSelected
        {
            get
            {
                return (IList<PODetailSelected>)(ViewState["lstDetailsSelected"] ?? (ViewState["lstDetailsSelected"] = new List<PODetailSelected>()));
            }
            set
            {
                ViewState["lstDetailsSelected"] = value ?? new List<PODetailSelected>();
            }
        }

        /// <summary>
        /// Returns -1 when no order has been stored yet. The service search stores 0 here and
        /// passes it to the details query in place of a chosen order id.
        /// </summary>
        protected Int32 IdCurrentOrder
        {
            get
            {
                return ViewState["IdCurrentOrder"] == null ? -1 : Int32.Parse(ViewState["IdCurrentOrder"].ToString());
            }
            set
            {
                ViewState["IdCurrentOrder"] = value;
            }
        }

        /// <summary>
        /// Acts as a one-shot filter. ValidateSearchOrder sets it from the search box, and
        /// loadGrdPurchaseOrders uses it in one query and then resets it to empty. It returns an
        /// empty string when nothing is stored.
        /// </summary>
        protected String OrderNumberSearched
        {
            get
            {
                return (String)(ViewState["OrderNumberSearched"] == null ? String.Empty : ViewState["OrderNumberSearched"].ToString());
            }
            set
            {
                ViewState["OrderNumberSearched"] = value;
            }
        }

        /// <summary>
        /// Acts as a one-shot filter, like OrderNumberSearched. ValidateSearchService sets it, and
        /// loadGrdPurchaseOrderDetails applies it to a single details query and then clears it, so
        /// later reloads of the details grid are not filtered by service number.
        /// </summary>
        protected String ServiceNumberSearched
        {
            get
            {
                return ViewState["ServiceNumberSearched"] == null ? String.Empty : ViewState["ServiceNumberSearched"].ToString();
            }
            set
            {
                ViewState["ServiceNumberSearched"] = value;
            }
        }

        #endregion
          
        /// <summary>
        /// On the first request it fills the orders grid, binds both detail grids to an empty list
        /// so they render empty, and starts in search-by-order mode. On every request it then
        /// dispatches on the post-back source name read through postEventSourceID. Client script
        /// raises these names, and they carry their payload in the argument read through
        /// postEventArgumentID.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // One login is fetched here and shared by the business objects created inside the
            // dispatch below.
            SupplyTrack.Objects.LoginInfo login = getLoginInfo();

            if (!IsPostBack)
            {
                loadGrdPurchaseOrders();

                // se debe limpiar los detalles de la orden
                IList<FacturaOrdenServicio> listEmpty = new List<FacturaOrdenServicio>();
                
                // Binding an empty list rather than leaving the grid unbound makes the details
                // grid render in its empty state on the first visit.
                grdPurchaseOrderDetails.DataSource = listEmpty;
                grdPurchaseOrderDetails.DataBind();

                // se limpian el grid de la derecha
                grdPurchaseOrderDetailsSelected.DataSource = listEmpty;
                grdPurchaseOrderDetailsSelected.DataBind();

                // Order search is visible and service search hidden, matching mode "0" of the
                // ServiceFilter case.
                tdSearchOrder.Visible = true;
                tdSearchService.Visible = false;
            }

            // esto es para saber que control esta haciendo el POST-BACK para no pasar al evento de dicho control
            if (Request.Params[postEventSourceID] != null)
            {

                // These three objects are used only by the SearchOrder and SearchService cases,
                // which fill oFacturaOrdenServicio as a query filter.
                FacturaOrdenServicioBLL oFacturaOrdenServicioBLL = new FacturaOrdenServicioBLL(login);
                IList<FacturaOrdenServicio> loFacturaOrdenServicio = new List<FacturaOrdenServicio>();
                FacturaOrdenServicio oFacturaOrdenServicio = new FacturaOrdenServicio();
                // Names not listed here reach the default case and nothing happens in this method,
                // so ordinary control events such as checkbox changes still run through their own
                // handlers.
                switch (Request.Params[postEventSourceID])
                {
                    case "SaveOrderItems":
                        // Runs the whole save of checked rows; on success a startup script
                        // refreshes the opener and closes this window.
                        SaveOrderItems();

                        break;

                    // este caso lo disparan los cambios de las mercancias pero tienen que estar seleccionados 'Ordenes Compra'
                    case "ServiceFilter":

                        // Argument "0" switches to order mode. The splitter's top panel gets
                        // height 200 so the orders grid shows, the hidden field records mode "0",
                        // and the details grid is cleared by binding null. The selected grid and
                        // lstDetailsSelected are left untouched.
                        if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID] == "0")
                        {
                            splFindPart.TopPanel.HeightDefault = 200;
                            hdnOptOrderService.Value = "0";

                            tdSearchOrder.Visible = true;
                            tdSearchService.Visible = false;

                            grdPurchaseOrderDetails.DataSource = null;
                            grdPurchaseOrderDetails.DataBind();
                        }
                        else if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID] == "1")
                        {
                            // Argument "1" switches to service mode. A top panel height of 0 hides
                            // the orders grid, and the hidden field records "1". The details grid
                            // is reloaded with order id 0, and the selected grid is refreshed. Any
                            // other argument leaves the page as it was.
                            splFindPart.TopPanel.HeightDefault = 0;
                            hdnOptOrderService.Value = "1";

                            tdSearchOrder.Visible = false;
                            tdSearchService.Visible = true;

                            // si lo primero que se hace es buscar por mercancia hay que refrescar el grid de la derecha
                            IdCurrentOrder = 0;
                            loadGrdPurchaseOrderDetails(IdCurrentOrder);
                            loadGrdPurchaseOrderDetailsSelected();
			            }

                        break;
                    case "ValidateSearchOrder":
                        // Runs the same path as a manual search with the text already in
                        // txtSearchOrder.
                        ValidateSearchOrder();
                        break;

                    case "ValidateSearchService":
                        // Runs the same path as a manual search with the text already in
                        // txtSearchService.
                        ValidateSearchService();
                        break;

                    case "SearchOrder":
                        if (Request.Params[postEventArgumentID] != null)
                        {
                            // The argument is an order id parsed with int.Parse, so a non-numeric
                            // argument throws a FormatException that no handler in this method
                            // catches. Example: argument "57" stores 57, and if the header query
                            // returns a row whose OrderNumber is "A100", the search box gets
                            // "A100" and ValidateSearchOrder then stores the id of the first
                            // listed order, which replaces 57.
                            IdCurrentOrder = int.Parse(Request.Params[postEventArgumentID].ToString());
                            oFacturaOrdenServicio.IdOrder = IdCurrentOrder;
                            loFacturaOrdenServicio = oFacturaOrdenServicioBLL.selectServicesOrderHeaders(oFacturaOrdenServicio);
                            if (loFacturaOrdenServicio.Count > 0)
                            {
                                txtSearchOrder.Text = loFacturaOrdenServicio[0].OrderNumber;
                                ValidateSearchOrder();
                            }
                        }
                        break;
                    case "SearchService":
                        Label lblMessage = new Label();
                        if (Request.Params[postEventArgumentID] != null)
                        {
                            Service oService = new Service();
                            ServiceBLL oServiceBLL = new ServiceBLL(login);
                            int idOrderService = Int32.MinValue;
                            // The argument is a service id. SelectPartByService maps it to an id
                            // that is then used as IdPart to look up order details. A result of
                            // zero or below skips the rest and leaves the page unchanged.
                            idOrderService = oServiceBLL.SelectPartByService(Int32.Parse(Request.Params[postEventArgumentID].ToString()));
                            if (idOrderService > 0)
                            {
                                oFacturaOrdenServicio.IdPart = idOrderService;
                                loFacturaOrdenServicio = oFacturaOrdenServicioBLL.SelectOrderDetails(oFacturaOrdenServicio);
                                if (loFacturaOrdenServicio.Count > 0)
                                {
                                    // Only the first matching detail is used: its company part
                                    // number goes into the service search box, and
                                    // ValidateSearchService then filters the details grid by that
                                    // text.
                                    txtSearchService.Text = loFacturaOrdenServicio[0].NumeroParteCompania;
                                    ValidateSearchService();
                                }
                            }
                           }
                        break;
                    default:

                        break;
                }
            }
        }

        // metodo creado para organizar el codigo del evento PageLoad por los botones de busqueda -POR ORDEN-
        private void ValidateSearchOrder()
        {
            // The search text must be copied into OrderNumberSearched before loadGrdPurchaseOrders
            // runs, because that method reads the property and then clears it.
            OrderNumberSearched = txtSearchOrder.Text;
            loadGrdPurchaseOrders();
            if (grdPurchaseOrders.Rows.Count > 0)
            {
                // The first cell of the first row must hold the order id as integer text. When the
                // search finds no orders, IdCurrentOrder and the details grid keep their previous
                // contents, but the selected grid is still refreshed below.
                IdCurrentOrder = Int32.Parse(grdPurchaseOrders.Rows[0].Cells[0].Text);
                loadGrdPurchaseOrderDetails(IdCurrentOrder);
            }
            loadGrdPurchaseOrderDetailsSelected();
        }

        // metodo creado para organizar el codigo del evento PageLoad por los botones de busqueda -POR MERCANCIA-
        private void ValidateSearchService()
        {
            ServiceNumberSearched = txtSearchService.Text;
            // Order id 0 is passed in place of a chosen order, so the details query is driven by
            // the service number text stored just above.
            IdCurrentOrder = 0;
            loadGrdPurchaseOrderDetails(IdCurrentOrder);
            loadGrdPurchaseOrderDetailsSelected();
        }

       //Cargar grid de ordenes (derecha)
        protected void loadGrdPurchaseOrders()
        {
            // Fills the orders grid for the supplier in the query string, optionally narrowed by
            // OrderNumberSearched. If idSupplier is missing or not an integer, the grid is filled
            // with an empty list and the search text is not consumed. Session["culture"] must be
            // set, since ToString on a missing value throws. Only SupplyTrackValidationException
            // is turned into a page message; other exceptions propagate.
            SupplyTrack.Objects.LoginInfo login = getLoginInfo();

            try
            {
                SupplyTrack.BLL.FacturaOrdenServicioBLL oFacturaOrdenServicioBLL = new FacturaOrdenServicioBLL(login);
                IList<SupplyTrack.Objects.FacturaOrdenServicio> loFacturaOrdenServicio = new List<FacturaOrdenServicio>();
                SupplyTrack.Objects.FacturaOrdenServicio oFacturaOrdenServicio = new FacturaOrdenServicio();
                int idSupplier = Int32.MinValue;

                // debe hacer match el cliente de los encabezados de orden con el cliente de la factura
                // -------------------------------------------------------------------------------------
                if (Request.QueryString["idSupplier"] != null &&
                    Int32.TryParse(Request.QueryString["idSupplier"].ToString(), out idSupplier))
                {
                    idSupplier = Int32.Parse(Request.QueryString["idSupplier"].ToString());
                    oFacturaOrdenServicio.IdSupplier = idSupplier;
                    oFacturaOrdenServicio.OrderNumber = OrderNumberSearched;
                    loFacturaOrdenServicio = oFacturaOrdenServicioBLL.selectServicesOrderHeaders(oFacturaOrdenServicio);
                    // Clearing here makes the order-number filter apply to this one load only, so
                    // the next load lists all of the supplier's orders again.
                    OrderNumberSearched = String.Empty;
                }

                FillObjects.FillOboutGrid(grdPurchaseOrders, loFacturaOrdenServicio, Session["culture"].ToString());
            }
            catch (SupplyTrackValidationException err)
            {
                lblErrorMessage.Text = getSupplyTrackErrorMessage(err.Message);
            }
        }

        //Clic a las ordenes del grid
        protected void grdPurchaseOrders_Select(object sender, GridRecordEventArgs e)
        {
            try
            {
                // Only the first record of the Obout selection is used, and it must carry an
                // IdOrder key holding integer text.
                Hashtable PurchaseOrder = (Hashtable)e.RecordsCollection[0];
                int idOrder = int.Parse(PurchaseOrder["IdOrder"].ToString());

                // The details are bound first so that updateStatusGrdPurchaseOrderDetails can hide
                // the freshly created rows of details that are already selected. IdCurrentOrder is
                // stored afterwards for later reloads of the upper grid.
                loadGrdPurchaseOrderDetails(idOrder);
                updateStatusGrdPurchaseOrderDetails();

                IdCurrentOrder = idOrder;

                // Refreshing the selected grid also copies the user's current edits into
                // lstDetailsSelected through SaveSelectedItemsStatus.
                loadGrdPurchaseOrderDetailsSelected();
            }
            catch (SupplyTrackValidationException err)
            {
                lblErrorMessage.Text = getSupplyTrackErrorMessage(err.Message);
            }
        }

        //Cargar grid superior
        private void loadGrdPurchaseOrderDetails(int idOrder)
        {
            // Unlike loadGrdPurchaseOrders, idSupplier is read here with Int32.Parse, so a missing
            // or non-numeric query value throws an exception that the
            // SupplyTrackValidationException handler does not catch.
            SupplyTrack.Objects.LoginInfo login = getLoginInfo();

            try
            {
                SupplyTrack.BLL.FacturaOrdenServicioBLL oFacturaOrdenServicioBLL = new FacturaOrdenServicioBLL(login);
                IList<SupplyTrack.Objects.FacturaOrdenServicio> loFacturaOrdenServicio = null;
                Label lblMessage = new Label();
                SupplyTrack.Objects.FacturaOrdenServicio oFacturaOrdenServicio = new FacturaOrdenServicio();
                int idSupplier = Int32.MinValue;

                idSupplier = Int32.Parse(Request.QueryString["idSupplier"].ToString());

                oFacturaOrdenServicio.IdSupplier = idSupplier;
                oFacturaOrdenServicio.IdOrder = idOrder;
                // The service number filter is sent together with the supplier and order id, and
                // it is cleared right after the query so it shapes only this one result.
                oFacturaOrdenServicio.NumeroParteCompania = ServiceNumberSearched;
                loFacturaOrdenServicio = oFacturaOrdenServicioBLL.SelectOrderDetails(oFacturaOrdenServicio);
                ServiceNumberSearched = String.Empty;

                // Both branches bind the list as returned, so an empty result renders the grid
                // empty.
                if (loFacturaOrdenServicio.Count != 0)
                {
                    grdPurchaseOrderDetails.DataSource = loFacturaOrdenServicio;
                    grdPurchaseOrderDetails.DataBind();
                }
                else
                {
                    grdPurchaseOrderDetails.DataSource = loFacturaOrdenServicio;
                    grdPurchaseOrderDetails.DataBind();
                }
            }
            catch (SupplyTrackValidationException err)
            {
                lblErrorMessage.Text = getSupplyTrackErrorMessage(err.Message);
            }
        }

        // oculta los detalles que ya fueron seleccionados
        private void updateStatusGrdPurchaseOrderDetails()
        {
            // Hides each upper-grid row whose order detail is already in lstDetailsSelected, so a
            // detail cannot be picked twice from that grid. It acts on the rows that exist now,
            // and a rebind creates new visible rows, so it must run after every bind of
            // grdPurchaseOrderDetails. Rows missing either control are skipped.
            CheckBox cbSelect_grdPurchaseOrderDetails;
            Label lblIdOrderDetail;
            int idOrderDetail = int.MinValue;

            foreach (GridViewRow gvr in grdPurchaseOrderDetails.Rows)
            {
                cbSelect_grdPurchaseOrderDetails = (CheckBox)gvr.FindControl("cbSelect_grdPurchaseOrderDetails");
                lblIdOrderDetail = gvr.FindControl("lblIdOrderDetail") as Label;
                idOrderDetail = Int32.MinValue;

                if (cbSelect_grdPurchaseOrderDetails != null && lblIdOrderDetail != null)
                {
                    if (!Int32.TryParse(lblIdOrderDetail.Text, out idOrderDetail))
                    {
                        // A row id that is not an integer ends the whole method, so rows after it
                        // are not checked and stay visible.
                        return;
                    }

                    // verifica que no se repita el idDetalleOrden en la lista
                    if (lstDetailsSelected.Contains(new PODetailSelected(idOrderDetail), new PODetailSelectedEqualityComparer()))
                    {
                        gvr.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// For data rows it locates the id label and checkbox and parses the id, returning early
        /// when the text is not an integer. Other row types pass straight through.
        /// </summary>
        protected void grdPurchaseOrderDetails_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            #region Omision
            try
            {
                switch (e.Row.RowType)
                {
                    case DataControlRowType.DataRow:
                        // se integran las variables para verificar las filas que ya han sido seleccionadas
                        int idOrderDetail = Int32.MinValue;

                        Label lblIdOrderDetail = e.Row.FindControl("lblIdOrderDetail") as Label;
                        CheckBox cbSelect_grdPurchaseOrderDetails = (CheckBox)e.Row.FindControl("cbSelect_grdPurchaseOrderDetails");
                        
                        if (!Int32.TryParse(lblIdOrderDetail.Text, out idOrderDetail))
                        {
                            return;
                        }
                        break;

                    default:
                        break;
                }
            }
            catch (SupplyTrackValidationException err)
            {
                lblErrorMessage.Text = getSupplyTrackErrorMessage(err.Message);
            }
            #endregion
        }

        /// <summary>
        /// Restores each selected row from lstDetailsSelected after a bind. All document panels are
        /// hidden first, and the method combo is filled. The entry with the same order-detail id
        /// then supplies the quantity, unit price and document type, and only that type's panel is
        /// shown, with its document loaded. Because loadGrdPurchaseOrderDetailsSelected saves row
        /// edits into the list before binding, this is how edits survive a rebind.
        /// </summary>
        protected void grdPurchaseOrderDetailsSelected_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                LoginInfo loginInfo = getLoginInfo();
                DropDownList cmbMethodType = null;
                Label lblIdOrderDetail = null;

                TextBox txtAmount = null, txtUnitaryPrice = null;
                int idOrderDetailSelected = Int32.MinValue;
                Label lblAmmount = new Label();

                switch (e.Row.RowType)
                {
                    case DataControlRowType.DataRow:
                        // Hiding every panel first ensures that at most one panel ends up with
                        // display inline, the one chosen in the switch below.
                        hideV3PtsDivs(e.Row);

                        txtAmount = (TextBox)e.Row.FindControl("txtAmount");
                        txtUnitaryPrice = (TextBox)e.Row.FindControl("txtUnitaryPrice");
                        lblAmmount = (Label)e.Row.FindControl("lblAmmount");
                        lblIdOrderDetail = (Label)e.Row.FindControl("lblIdOrderDetail");
                        // The id label must hold integer text; Int32.Parse throws otherwise.
                        idOrderDetailSelected = Int32.Parse(lblIdOrderDetail.Text);

                        cmbMethodType = e.Row.FindControl("cmbMethodType") as DropDownList;
                        if (cmbMethodType != null)
                        {
                            // Rows are newly created on each DataBind, so the combo starts empty
                            // and gets its client change handler and its eight items again every
                            // time.
                            cmbMethodType.Attributes.Add("onchange", "javascript:cmbMethodType_OnClientChange(this);");
                            LoadCmbMethodType(cmbMethodType);
                        }

                        for (int i = 0; i < lstDetailsSelected.Count; i++)
                        {
                            // Linear search over the list; the first entry with a matching id is
                            // used, and the break below ends the loop once it is found.
                            if (idOrderDetailSelected == lstDetailsSelected[i].m_idOrderDetail)
                            {
                                // The quantity is shown through lblAmmount and its text box is
                                // hidden, so once a detail is selected its quantity is displayed
                                // read-only in this grid.
                                txtAmount.Text = lstDetailsSelected[i].m_amount.ToString();
                                lblAmmount.Text = lstDetailsSelected[i].m_amount.ToString();
                                txtAmount.Visible = false;

                                txtUnitaryPrice.Text = lstDetailsSelected[i].m_unitaryPrice.ToString();

                                // The stored type must be one of the values added by
                                // LoadCmbMethodType just above; DropDownList throws when
                                // SelectedValue names a value that is not in its items.
                                cmbMethodType.SelectedValue = lstDetailsSelected[i].m_documentType;

                                // Each document case loads the record whose id is in m_idDocument
                                // through its business object, fills the row's search control when
                                // a record comes back, and shows that panel. "NotRelated" and any
                                // unlisted type leave every panel hidden.
                                switch (lstDetailsSelected[i].m_documentType)
                                {
                                    case "NotRelated":
                                        break;

                                    case "Insurance":
                                        SupplyTrackSearchInsurance ucSupplyTrackSearchInsurance = (SupplyTrackSearchInsurance)e.Row.FindControl("ssInsurance");
                                        HtmlGenericControl divInsurance = (HtmlGenericControl)e.Row.FindControl("divInsurance");

                                        InsuranceBLL oInsuranceBLL = new InsuranceBLL(loginInfo);
                                        Insurance oInsurance = new Insurance();
                                        oInsurance = oInsuranceBLL.Select(lstDetailsSelected[i].m_idDocument);
                                        if (oInsurance != null)
                                            ucSupplyTrackSearchInsurance.Fill(oInsurance);
                                        // The panel is shown even when the lookup returned null,
                                        // with the search control left unfilled.
                                        divInsurance.Style.Add(HtmlTextWriterStyle.Display, "inline");
                                        break;

                                    case "TPSInvoice":
                                        SupplyTrackSearchTPSInvoice ucSupplyTrackSearchTPSInvoice = (SupplyTrackSearchTPSInvoice)e.Row.FindControl("ssTPSInvoice");
                                        HtmlGenericControl divTPSInvoice = (HtmlGenericControl)e.Row.FindControl("divTPSInvoice");

                                        TPSInvoiceBLL oTPSInvoiceBLL = new TPSInvoiceBLL(loginInfo);
                                        TPSInvoice oTPSInvoice = new TPSInvoice();
                                        oTPSInvoice = oTPSInvoiceBLL.Select(lstDetailsSelected[i].m_idDocument);
                                        if (oTPSInvoice != null)
                                            ucSupplyTrackSearchTPSInvoice.Fill(oTPSInvoice);
                                        divTPSInvoice.Style.Add(HtmlTextWriterStyle.Display, "inline");
                                        break;

                                    case "BL":
                                        SupplyTrackSearchBL ucSupplyTrackSearchBL = (SupplyTrackSearchBL)e.Row.FindControl("ssBL");
                                        HtmlGenericControl divBL = (HtmlGenericControl)e.Row.FindControl("divBL");

                                        DocumentoTransporteBLL oDocumentoTransporteBLL = new DocumentoTransporteBLL(loginInfo);
                                        DocumentoTransporte oDocumentoTransporte = new DocumentoTransporte();
                                        oDocumentoTransporte = oDocumentoTransporteBLL.Select(lstDetailsSelected[i].m_idDocument);
                                        if (oDocumentoTransporte != null)
                                            ucSupplyTrackSearchBL.Fill(oDocumentoTransporte);
                                        divBL.Style.Add(HtmlTextWriterStyle.Display, "inline");
                                        break;

                                    case "Pedimento":
                                        SupplyTrackSearchPedimento ucSupplyTrackSearchPedimento = (SupplyTrackSearchPedimento)e.Row.FindControl("ssPedimento");
                                        HtmlGenericControl divPedimento = (HtmlGenericControl)e.Row.FindControl("divPedimento");

                                        PedimentoBLL oPedimentoBLL = new PedimentoBLL(loginInfo);
                                        Pedimento oPedimento = new Pedimento();
                                        oPedimento = oPedimentoBLL.Select(lstDetailsSelected[i].m_idDocument);
                                        if (oPedimento != null)
                                            ucSupplyTrackSearchPedimento.Fill(oPedimento);
                                        divPedimento.Style.Add(HtmlTextWriterStyle.Display, "inline");
                                        break;

                                    case "Invoice":
                                        SupplyTrackSearchInvoice ucSupplyTrackSearchInvoice = (SupplyTrackSearchInvoice)e.Row.FindControl("ssInvoice");
                                        HtmlGenericControl divInvoice = (HtmlGenericControl)e.Row.FindControl("divInvoice");

                                        SupplyTrack.Objects.Factura oFactura = new Factura();
                                        FacturaBLL oFacturaBLL = new FacturaBLL(loginInfo);
                                        oFactura = oFacturaBLL.Select(lstDetailsSelected[i].m_idDocument);
                                        if (oFactura != null)
                                            ucSupplyTrackSearchInvoice.Fill(oFactura);
                                        divInvoice.Style.Add(HtmlTextWriterStyle.Display, "inline");
                                        break;

                                    case "Storage":
                                        // The "Storage" type maps to the ssReception control and
                                        // the divWMSReception panel. SaveSelectedItemsStatus uses
                                        // the same mapping, and SaveOrderItems stores the id as
                                        // IdReception.
                                        SupplyTrackSearchWMSReception ucSupplyTrackSearchWMSReception = (SupplyTrackSearchWMSReception)e.Row.FindControl("ssReception");
                                        HtmlGenericControl divWMSReception = (HtmlGenericControl)e.Row.FindControl("divWMSReception");

                                        ReceptionBLL oReceptionBLL = new ReceptionBLL(loginInfo);
                                        Reception oReception = new Reception();
                                        oReception = oReceptionBLL.Select(lstDetailsSelected[i].m_idDocument);
                                        if (oReception != null)
                                            ucSupplyTrackSearchWMSReception.Fill(oReception);
                                        divWMSReception.Style.Add(HtmlTextWriterStyle.Display, "inline");
                                        break;

                                    case "CargoRelease":
                                        SupplyTrackSearchCargoRelease ucSupplyTrackSearchCargoRelease = (SupplyTrackSearchCargoRelease)e.Row.FindControl("ssCargoRelease");
                                        HtmlGenericControl divCargoRelease = (HtmlGenericControl)e.Row.FindControl("divCargoRelease");

                                        CargoReleaseBLL oCargoReleaseBLL = new CargoReleaseBLL(loginInfo);
                                        CargoRelease oCargoRelease = new CargoRelease();
                                        oCargoRelease = oCargoReleaseBLL.Select(lstDetailsSelected[i].m_idDocument);
                                        if (oCargoRelease != null)
                                            ucSupplyTrackSearchCargoRelease.Fill(oCargoRelease);
                                        divCargoRelease.Style.Add(HtmlTextWriterStyle.Display, "inline");
                                        break;
                                }

                                break;
                            }
                        }

                        break;

                    default:

                        break;
                }
            }
            catch (SupplyTrackValidationException err)
            {
                lblErrorMessage.Text = getSupplyTrackErrorMessage(err.Message);
            }
        }

        /// <summary>
        /// Sets display none on all seven document panels of a row. Every panel id must exist in
        /// the row template; a missing one makes FindControl return null and the Style access
        /// throws.
        /// </summary>
        protected void hideV3PtsDivs(GridViewRow gvr)
        {
            HtmlGenericControl divInsurance = (HtmlGenericControl)gvr.FindControl("divInsurance");
            divInsurance.Style.Add(HtmlTextWriterStyle.Display, "none");

            HtmlGenericControl divTPSInvoice = (HtmlGenericControl)gvr.FindControl("divTPSInvoice");
            divTPSInvoice.Style.Add(HtmlTextWriterStyle.Display, "none");

            HtmlGenericControl divBL = (HtmlGenericControl)gvr.FindControl("divBL");
            divBL.Style.Add(HtmlTextWriterStyle.Display, "none");

            HtmlGenericControl divPedimento = (HtmlGenericControl)gvr.FindControl("divPedimento");
            divPedimento.Style.Add(HtmlTextWriterStyle.Display, "none");

            HtmlGenericControl divInvoice = (HtmlGenericControl)gvr.FindControl("divInvoice");
            divInvoice.Style.Add(HtmlTextWriterStyle.Display, "none");

            HtmlGenericControl divWMSReception = (HtmlGenericControl)gvr.FindControl("divWMSReception");
            divWMSReception.Style.Add(HtmlTextWriterStyle.Display, "none");

            HtmlGenericControl divCargoRelease = (HtmlGenericControl)gvr.FindControl("divCargoRelease");
            divCargoRelease.Style.Add(HtmlTextWriterStyle.Display, "none");
        }

        //Agrega o Remueve Items, si no existe agrega, si existe Remueve
        protected void cbSelect_grdPurchaseOrderDetails_OnCheckedChanged(Object sender, EventArgs e)
        {
            // The checkbox's Text carries the order-detail id. Checking a detail that is not yet
            // selected adds it; unchecking a selected one removes it; the other two combinations
            // change nothing. Example: detail 42 with PendingQuantity 10 and PrecioUnitario 3.5
            // adds the entry (42, 10, 3.5). The selected grid then shows 10 and 3.5, and row 42 is
            // hidden in the upper grid.
            CheckBox cb = null;
            bool isPODetailSelected = false;
            int idOrderDetail = int.MinValue;
            LoginInfo loginInfo = getLoginInfo();

            cb = (CheckBox)sender;
            idOrderDetail = int.Parse(cb.Text);

            // This check keeps at most one entry per order-detail id in the list, which the
            // removal loops and row binding rely on.
            isPODetailSelected = IsOrderDetailSelected(idOrderDetail);

            // agrega el item
            if (cb.Checked && !isPODetailSelected)
            {
                FacturaOrdenServicioBLL facturaOrdenServicioBLL = new FacturaOrdenServicioBLL(loginInfo);
                SupplyTrack.Objects.FacturaOrdenServicio facturaOrdenServicio = new FacturaOrdenServicio();

                facturaOrdenServicio = facturaOrdenServicioBLL.selectObjectOrderDetail(idOrderDetail);
                // A detail that the business object cannot find is not added, and the checkbox
                // stays checked in the upper grid.
                if (facturaOrdenServicio != null)
                    lstDetailsSelected.Add(new PODetailSelected(idOrderDetail, facturaOrdenServicio.PendingQuantity, facturaOrdenServicio.PrecioUnitario));
            }
            // remueve el item
            else if (!cb.Checked && isPODetailSelected)
            {
                // Only the first matching entry is removed, which is enough because the add path
                // above never creates a second entry with the same id.
                for (int i = 0; i < lstDetailsSelected.Count; i++)
                    if (lstDetailsSelected[i].m_idOrderDetail == idOrderDetail)
                    {
                        lstDetailsSelected.RemoveAt(i);
                        break;
                    }
            }

            // The selected grid is rebuilt first, which also saves edits from its current rows.
            // The hide pass then runs on the upper grid as it is now.
            loadGrdPurchaseOrderDetailsSelected();
            updateStatusGrdPurchaseOrderDetails();
        }

        // remueve el item cuando se desmarca
        protected void cbSelect_grdPurchaseOrderDetailsSelected_OnCheckedChanged(Object sender, EventArgs e)
        {
            // Unchecking a row in the selected grid removes its entry; checking one changes
            // nothing in the list. The upper grid is then rebound for IdCurrentOrder so that a
            // removed detail's row appears again. The hide pass must come after that rebind,
            // because binding recreates all rows as visible.
            CheckBox cb = null;
            bool isPODetailSelected = false;
            int idOrderDetail = int.MinValue;

            cb = (CheckBox)sender;
            idOrderDetail = int.Parse(cb.Text);

            // remueve el item
            if (!cb.Checked)
            {
                for (int i = 0; i < lstDetailsSelected.Count; i++)
                    if (lstDetailsSelected[i].m_idOrderDetail == idOrderDetail)
                    {
                        lstDetailsSelected.RemoveAt(i);
                        break;
                    }
            }

            // variable global que guarda la Orden-Servicio actual para el grid superior
            loadGrdPurchaseOrderDetails(IdCurrentOrder);
            loadGrdPurchaseOrderDetailsSelected();
            updateStatusGrdPurchaseOrderDetails();
        }

        // carga el grid de abajo de la derecha
        protected void loadGrdPurchaseOrderDetailsSelected()
        {
            // Rebuilds the selected grid from lstDetailsSelected in list order, fetching each
            // order detail again through the business object. An entry whose detail is not found
            // is left out of the grid but stays in the list.
            SupplyTrack.Objects.LoginInfo login = getLoginInfo();

            try
            {
                FacturaOrdenServicioBLL oFacturaOrdenServicioBLL = new FacturaOrdenServicioBLL(login);
                FacturaOrdenServicio oFacturaOrdenServicio = new FacturaOrdenServicio();
                IList<FacturaOrdenServicio> loFacturaOrdenServicio = new List<FacturaOrdenServicio>();

                // se deben guardar los datos del grid en el view state antes de volver a pintar el grid
                SaveSelectedItemsStatus();

                foreach (PODetailSelected selectedPODetail in lstDetailsSelected)
                {
                    oFacturaOrdenServicio = oFacturaOrdenServicioBLL.selectObjectOrderDetail(selectedPODetail.m_idOrderDetail);
                    if (oFacturaOrdenServicio != null)
                        loFacturaOrdenServicio.Add(oFacturaOrdenServicio);
                }
                
                grdPurchaseOrderDetailsSelected.DataSource = loFacturaOrdenServicio;
                grdPurchaseOrderDetailsSelected.DataBind();
            }
            catch (SupplyTrackValidationException err)
            {
                lblErrorMessage.Text = getSupplyTrackErrorMessage(err.Message);
            }
        }


        // saca los datos del grid de la derecha y los almacena en el view state
        private void SaveSelectedItemsStatus()
        {
            // Copies each row's quantity, unit price, document type and, for linked types, the
            // search control's ObjectId into the list entry with the same id. decimal.Parse uses
            // the current culture, so empty or non-numeric text throws a FormatException that
            // callers do not catch. Example: row 42 with "8", "3.5" and type "BL" sets entry 42 to
            // 8, 3.5, "BL" and the ssBL ObjectId.
            Label lblIdOrderDetail = null;
            TextBox txtAmount = null, txtUnitaryPrice = null;
            DropDownList cmbMethodType = null;
            int idOrderDetailSelected = Int32.MinValue;

            foreach (GridViewRow gvr in grdPurchaseOrderDetailsSelected.Rows)
            {
                lblIdOrderDetail = (Label)gvr.FindControl("lblIdOrderDetail");
                txtAmount = (TextBox)gvr.FindControl("txtAmount");
                txtUnitaryPrice = (TextBox)gvr.FindControl("txtUnitaryPrice");
                cmbMethodType = (DropDownList)gvr.FindControl("cmbMethodType");

                // A row without an id label ends the whole method, so later rows are not saved
                // either.
                if (lblIdOrderDetail == null) { return; }

                idOrderDetailSelected = Int32.Parse(lblIdOrderDetail.Text);


                // actualiza la cantidad
                for (int i = 0; i < lstDetailsSelected.Count; i++)
                {
                    if (lstDetailsSelected[i].m_idOrderDetail == idOrderDetailSelected)
                    {
                        lstDetailsSelected[i].m_amount = decimal.Parse(txtAmount.Text);
                        lstDetailsSelected[i].m_unitaryPrice = decimal.Parse(txtUnitaryPrice.Text);
                        lstDetailsSelected[i].m_documentType = cmbMethodType.SelectedItem.Value;

                        switch (lstDetailsSelected[i].m_documentType)
                        {
                            // "NotRelated" keeps whatever m_idDocument the entry already had;
                            // SaveOrderItems then skips the link for it.
                            case "NotRelated":
                                break;

                            case "Insurance":
                                SupplyTrackSearchInsurance ucSupplyTrackSearchInsurance = (SupplyTrackSearchInsurance)gvr.FindControl("ssInsurance");
                                int idInsurance = ucSupplyTrackSearchInsurance.ObjectId;
                                lstDetailsSelected[i].m_idDocument = idInsurance;
                                break;

                            case "TPSInvoice":
                                SupplyTrackSearchTPSInvoice ucSupplyTrackSearchTPSInvoice = (SupplyTrackSearchTPSInvoice)gvr.FindControl("ssTPSInvoice");
                                int idTPSInvoice = ucSupplyTrackSearchTPSInvoice.ObjectId;
                                lstDetailsSelected[i].m_idDocument = idTPSInvoice;
                                break;

                            case "BL":
                                SupplyTrackSearchBL ucSupplyTrackSearchBL = (SupplyTrackSearchBL)gvr.FindControl("ssBL");
                                int idIBL = ucSupplyTrackSearchBL.ObjectId;
                                lstDetailsSelected[i].m_idDocument = idIBL;
                                break;

                            case "Pedimento":
                                SupplyTrackSearchPedimento ucSupplyTrackSearchPedimento = (SupplyTrackSearchPedimento)gvr.FindControl("ssPedimento");
                                int idPedimento = ucSupplyTrackSearchPedimento.ObjectId;
                                lstDetailsSelected[i].m_idDocument = idPedimento;
                                break;

                            case "Invoice":
                                SupplyTrackSearchInvoice ucSupplyTrackSearchInvoice = (SupplyTrackSearchInvoice)gvr.FindControl("ssInvoice");
                                int idInvoice = ucSupplyTrackSearchInvoice.ObjectId;
                                lstDetailsSelected[i].m_idDocument = idInvoice;
                                break;

                            case "Storage":
                                SupplyTrackSearchWMSReception SupplyTrackSearchWMSReception = (SupplyTrackSearchWMSReception)gvr.FindControl("ssReception");
                                int idReception = SupplyTrackSearchWMSReception.ObjectId;
                                lstDetailsSelected[i].m_idDocument = idReception;
                                break;

                            case "CargoRelease":
                                SupplyTrackSearchCargoRelease SupplyTrackSearchCargoRelease = (SupplyTrackSearchCargoRelease)gvr.FindControl("ssCargoRelease");
                                int idCargoRelease = SupplyTrackSearchCargoRelease.ObjectId;
                                lstDetailsSelected[i].m_idDocument = idCargoRelease;
                                break;
                        }

                        break;
                    }
                }
            }
        }

        // verifica si fue seleccionado o no el idOrderDetail
        private bool IsOrderDetailSelected(int idOrderDetailSelected)
        {
            // Builds a probe entry that carries only the id and tests membership through
            // PODetailSelectedEqualityComparer, the same test updateStatusGrdPurchaseOrderDetails
            // uses.
            return lstDetailsSelected.Contains(new PODetailSelected(idOrderDetailSelected), new PODetailSelectedEqualityComparer());
        }

        // Carga el combo
        private void LoadCmbMethodType(DropDownList cmbMethodType)
        {
            // Item values are the document-type keys used by the row binding switch,
            // SaveSelectedItemsStatus and SaveOrderItems, and item texts come from resources.
            // "NotRelated" is added first, so a row whose type was never changed is read back as
            // "NotRelated" and gets no document link when saved.
            cmbMethodType.Items.Add(new ListItem(Resources.SupplyTrack.Manually, "NotRelated"));
            cmbMethodType.Items.Add(new ListItem(Resources.SupplyTrack.Insurances, "Insurance"));
            cmbMethodType.Items.Add(new ListItem(Resources.SupplyTrack.TPSInvoice, "TPSInvoice"));
            cmbMethodType.Items.Add(new ListItem(Resources.SupplyTrack.ExtraChargesBL, "BL"));
            cmbMethodType.Items.Add(new ListItem(Resources.SupplyTrack.ExtraChargesPedimento, "Pedimento"));
            cmbMethodType.Items.Add(new ListItem(Resources.SupplyTrack.OtherChargesInvoice, "Invoice"));
            cmbMethodType.Items.Add(new ListItem(Resources.SupplyTrack.OtherChargesStorage, "Storage"));
            cmbMethodType.Items.Add(new ListItem(Resources.SupplyTrack.OtherChargesCargoRelease, "CargoRelease"));
        }

        /// <summary>
        /// These handlers for the row search controls take no action; the chosen document reaches
        /// lstDetailsSelected only when SaveSelectedItemsStatus reads the control's ObjectId.
        /// </summary>
        protected void ssBL_Validated(object sender, SupplyTrackSearchControlEventArgs<DocumentoTransporte> e)
        {

        }

        protected void ssBL_Cleared(object sender, EventArgs e)
        {

        }

        protected void ssInsurance_Validated(object sender, SupplyTrackSearchControlEventArgs<Insurance> e)
        {

        }

        protected void ssInsurance_Cleared(object sender, EventArgs e)
        {

        }

        protected void ssTPSInvoice_Validated(object sender, SupplyTrackSearchControlEventArgs<TPSInvoice> e)
        {

        }

        protected void ssPedimento_Validated(object sender, SupplyTrackSearchControlEventArgs<Pedimento> e)
        {

        }

        protected void ssPedimento_Cleared(object sender, EventArgs e)
        {

        }

        protected void ssInvoice_Validated(object sender, SupplyTrackSearchControlEventArgs<Factura> e)
        {

        }

        protected void swrReception_Validated(object sender, SupplyTrackSearchControlEventArgs<Reception> e)
        {

        }

        protected void scrCargoReleaseRejected(object sender, SupplyTrackSearchControlEventArgs<CargoRelease> e)
        {

        }

        /// <summary>
        /// Saves the checked rows of the selected grid as invoice service lines. Both idSupplier
        /// and idInvoice must parse from the query string, otherwise nothing is saved, no message
        /// is shown and the window stays open. Row edits are first copied into lstDetailsSelected.
        /// Each checked row is then inserted, the invoice recalculated and its document linked.
        /// Finally a script refreshes the opener and closes this popup.
        /// </summary>
        protected void SaveOrderItems()
        {
            try
            {
                SupplyTrack.Objects.LoginInfo login = getLoginInfo();
                FacturaOrdenServicioBLL oFacturaOrdenServicioBLL = new FacturaOrdenServicioBLL(login);
                RelFacturaDetalleServicioDocumentoBLL oRelFacturaDetalleServicioDocumentoBLL = new RelFacturaDetalleServicioDocumentoBLL(login);
                InvoiceXPurchaseOrderBLL oInvoiceXPurchaseOrderBLL = new InvoiceXPurchaseOrderBLL(login);

                int idSupplier = Int32.MinValue;
                int idInvoice = Int32.MinValue;
                int idFacturaOrdenServicioResult = Int32.MinValue;

                if (Request.QueryString["idSupplier"] != null &&
                    Int32.TryParse(Request.QueryString["idSupplier"].ToString(), out idSupplier) &&
                    Request.QueryString["idInvoice"] != null &&
                    Int32.TryParse(Request.QueryString["idInvoice"].ToString(), out idInvoice))
                {
                    // se deben guardar los datos del grid en el view state antes de volver a pintar el grid
                    SaveSelectedItemsStatus();

                    foreach (GridViewRow gvr in grdPurchaseOrderDetailsSelected.Rows)
                    {
                        CheckBox cbSelect_grdPurchaseOrderDetailsSelected = (CheckBox)gvr.FindControl("cbSelect_grdPurchaseOrderDetailsSelected");

                        // Only rows whose checkbox is checked become invoice lines; the others are
                        // skipped.
                        if (cbSelect_grdPurchaseOrderDetailsSelected.Checked)
                        {
                            SupplyTrack.Objects.FacturaOrdenServicio oFacturaOrdenServicio = new FacturaOrdenServicio();
                            oFacturaOrdenServicio.IdInvoice = idInvoice;
                            oFacturaOrdenServicio.Item = Int32.Parse((gvr.FindControl("lblItem") as Label).Text);
                            oFacturaOrdenServicio.IdPart = Int32.Parse((gvr.FindControl("lblIdPart") as Label).Text);
                            // Quantity comes from the amount box and Amount from the unit-price
                            // box. Total adds Amount and Tax, so a unit price of 3.5 with tax 0.56
                            // gives a Total of 4.06.
                            oFacturaOrdenServicio.Quantity = Decimal.Parse((gvr.FindControl("txtAmount") as TextBox).Text);
                            oFacturaOrdenServicio.Amount = Decimal.Parse((gvr.FindControl("txtUnitaryPrice") as TextBox).Text);
                            oFacturaOrdenServicio.Tax = Decimal.Parse((gvr.FindControl("lblTaxes") as Label).Text);
                            oFacturaOrdenServicio.IdTax = Int32.Parse((gvr.FindControl("lblIdTax") as Label).Text);
                            oFacturaOrdenServicio.Total = oFacturaOrdenServicio.Amount + oFacturaOrdenServicio.Tax;
                            oFacturaOrdenServicio.IdService = Int32.Parse((gvr.FindControl("lblIdService") as Label).Text);
                            oFacturaOrdenServicio.IdAnexo = Int32.Parse((gvr.FindControl("lblIdAnexo") as Label).Text);
                            oFacturaOrdenServicio.IdCurrency = Int32.Parse((gvr.FindControl("lblIdCurrency") as Label).Text);
                            oFacturaOrdenServicio.IdOrderDetail = Int32.Parse((gvr.FindControl("lblIdOrderDetail") as Label).Text);
                            // The date label text is parsed with DateTime.Parse under the current
                            // culture.
                            oFacturaOrdenServicio.Date = DateTime.Parse((gvr.FindControl("lblDate") as Label).Text);

                            // The returned id of the new line is used below as IdDetalleServicio,
                            // which ties the document link to this line.
                            idFacturaOrdenServicioResult = oFacturaOrdenServicioBLL.insertInvOrderDetailService(oFacturaOrdenServicio);
                            // The invoice is loaded again and recalculated after every inserted
                            // line, so its totals include each line as soon as it is added.
                            new FacturaCompraBLL(login).CalculateInvoice(new FacturaCompraBLL(login).Select(idInvoice));

                            #region Documentos

                            SupplyTrack.Objects.RelFacturaDetalleServicioDocumento oRelFacturaDetalleServicioDocumento = new RelFacturaDetalleServicioDocumento();
                            // shouldBind is declared per row, so a "NotRelated" row suppresses
                            // only its own link and not the links of rows after it.
                            bool shouldBind = true;

                            oRelFacturaDetalleServicioDocumento.IdDetalleServicio = idFacturaOrdenServicioResult;
                            oRelFacturaDetalleServicioDocumento.IdTipoDocumento = 1; // SIEMPRE SERA DIFERENTE DE CERO POR LA COLUMNA: IDTIPODOCUMENTO

                            for (int i = 0; i < lstDetailsSelected.Count; i++)
                            {
                                // busca el idOrderDetail
                                if (lstDetailsSelected[i].m_idOrderDetail == oFacturaOrdenServicio.IdOrderDetail)
                                {
                                    // Each linked type fills exactly one document id field of the
                                    // link. An unlisted type reaches the default case and still
                                    // inserts a link with no document id set, since shouldBind
                                    // stays true.
                                    switch (lstDetailsSelected[i].m_documentType)
                                    {
                                        case "NotRelated":
                                            shouldBind = false;
                                            break;

                                        case "Insurance":
                                            oRelFacturaDetalleServicioDocumento.IdInsurance = lstDetailsSelected[i].m_idDocument;
                                            break;

                                        case "TPSInvoice":
                                            oRelFacturaDetalleServicioDocumento.IdTPSInvoice = lstDetailsSelected[i].m_idDocument;
                                            break;

                                        case "BL":
                                            oRelFacturaDetalleServicioDocumento.IdDocumentoTransporte = lstDetailsSelected[i].m_idDocument;
                                            break;

                                        case "Pedimento":
                                            oRelFacturaDetalleServicioDocumento.IdPedimento = lstDetailsSelected[i].m_idDocument;
                                            break;

                                        case "Invoice":
                                            oRelFacturaDetalleServicioDocumento.IdFacturaCompra = lstDetailsSelected[i].m_idDocument;
                                            break;

                                        case "Storage":
                                            oRelFacturaDetalleServicioDocumento.IdReception = lstDetailsSelected[i].m_idDocument;
                                            break;

                                        case "CargoRelease":
                                            oRelFacturaDetalleServicioDocumento.IdCargoRelease = lstDetailsSelected[i].m_idDocument;
                                            break;

                                        default:
                                            break;
                                    }

                                    // Every link is written as active, with module "I" and the
                                    // current login.
                                    oRelFacturaDetalleServicioDocumento.Activo = true;
                                    oRelFacturaDetalleServicioDocumento.Module = "I";
                                    oRelFacturaDetalleServicioDocumento.Login = login.Login;

                                    if (shouldBind)
                                        // guarda valores en la tabla rel_facturaDetalleServicioDocumento
                                        oRelFacturaDetalleServicioDocumentoBLL.InsertRelFacturaDetalleServicioDocumento(oRelFacturaDetalleServicioDocumento);

                                    // Only the first list entry with this order-detail id is used.
                                    break;
                                }
                            }

                            #endregion
                        }
                    }

                    // The script posts back the opener window with the event name
                    // 'ServiceInvoicePostBack' and closes this window. It is registered whenever
                    // both query values parse, even when no row was checked. If a
                    // SupplyTrackValidationException is thrown partway through, it is not
                    // registered, and lines inserted before the failure remain.
                    string script = "<script>javascript:window.opener.__doPostBack('ServiceInvoicePostBack','');window.close()</script>";
                    ClientScript.RegisterStartupScript(this.GetType(), "CloseMyself", script);

                }
            }
            catch (SupplyTrackValidationException err)
            {
                // The error is shown in lblErrorMessage, and the popup stays open with the user's
                // selections still held in ViewState.
                lblErrorMessage.Text = getSupplyTrackErrorMessage(err.Message);
            }
        }
    }
}
