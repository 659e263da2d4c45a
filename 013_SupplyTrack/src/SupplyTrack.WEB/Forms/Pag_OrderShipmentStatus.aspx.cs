/*
 * Lets a user holding role "1557" look up sales order shipment status and edit the status and
 * quantity of one order detail row in a grid. Page_Load checks access and shows the company on the
 * first request. Search, paging, editing, cancelling and updating all rebuild the grid through
 * loadOrders, which turns the filter controls into an OrdenFinder and binds the result list.
 * Editing is two-step: RowEditing sets EditIndex, rebinds and fills the status dropdown from
 * settings. RowUpdating then saves through UpdateShipmentStatus, leaves edit mode and rebinds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using MELTEMEX.Web;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using MELTEMEX.Web.Report;
using System.Data;
using MELTEMEX.SupplyTrack.cls;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Common;
using SupplyTrack.Exceptions;
using System.Collections;
using System.Web;
using System.Web.UI.WebControls;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_OrderShipmentStatus : SupplyTrackPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // The role check and the company lookup run only on the first request, not on
                // postbacks.
                if (!(IsPostBack))
                {
                    SecurityBLL securityBLL = new SecurityBLL((LoginInfo)this.Session["objLoginInfo"]);
                    // Response.Redirect with its default arguments ends the request, so the
                    // company lookup below is not reached for users without the role.
                    if (!securityBLL.IsInRole("1557"))
                        Response.Redirect("~/formas/noacceso.aspx");

                    LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                    OrdenVentaBLL ordenVentaBLL = new OrdenVentaBLL(loginInfo);

                    // Uses the first row of the first table, so the company query must return at
                    // least one row.
                    DataTable dtCompany = clsEntidad.Consultar(Tools.ApplicationSettings.ConnectionString, Convert.ToInt32(Session["IdCompania"]), Session["culture"].ToString()).Tables[0];
                    string strNumeroEntidad = dtCompany.Rows[0]["NumeroEntidad"].ToString();
                    string strRazonSocial = dtCompany.Rows[0]["RazonSocial"].ToString();


                    lblCompanyName.Text = strNumeroEntidad + " / " + strRazonSocial;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // Only validation exceptions are turned into a message here; any other exception
                // leaves the handler.
                lblError.Text = getSupplyTrackErrorMessage(ex.Message);
            }

        }

        protected void ClearFields_Click(object sender, EventArgs e)
        {
            ClearFields();
        }

        protected void Search_Click(object sender, EventArgs e)
        {
            //Searching
            loadOrders();
        }

        protected void grdOrders_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            OrdenVentaBLL ordenVentaBLL = new OrdenVentaBLL(loginInfo);
            OrdenDetalleBLL componenteBLL = new OrdenDetalleBLL(loginInfo);
            OrdenVenta ordenVenta = new OrdenVenta();
            OrdenDetalle componenteOrden = new OrdenDetalle();
            // RowIndex is relative to the rows of the current grid page, which is why the controls
            // are read from grdOrders.Rows.
            int intRowIndex = e.RowIndex;

            int intIdOrderDetail = 0;
            Label lblIdOrderDetail = (Label)grdOrders.Rows[intRowIndex].Cells[0].FindControl("lblIdOrderDetail");
            DropDownList dropList = (DropDownList)grdOrders.Rows[intRowIndex].Cells[2].FindControl("lstShipment");
            TextBox txtOrderedQ = (TextBox)grdOrders.Rows[intRowIndex].Cells[2].FindControl("txtOrderedQ");
            // A missing or non-positive detail id skips the save, but the grid still leaves edit
            // mode and reloads below.
            if (int.TryParse(lblIdOrderDetail.Text, out intIdOrderDetail) && intIdOrderDetail > 0)
            {
                // Any result other than 1 is treated as a rejected status; the quantity text is
                // parsed with the current culture.
                if (ordenVentaBLL.UpdateShipmentStatus(intIdOrderDetail, decimal.Parse(txtOrderedQ.Text), dropList.SelectedValue) != 1)
                    lblError.Text = Resources.Errors.InvalidShipmentStatus;
            }

            // Edit mode is cleared before reloading so the rebound grid shows the row in display
            // mode again.
            grdOrders.EditIndex = -1;
            loadOrders();
        }
        protected void grdOrders_RowEditing(object sender, GridViewEditEventArgs e)
        {
            // The current status is read from the display-mode row before rebinding, because
            // rebinding recreates the row in edit mode.
            Label lblShipment = (Label)grdOrders.Rows[e.NewEditIndex].Cells[2].FindControl("lblShipment");
            grdOrders.EditIndex = e.NewEditIndex;
            loadOrders();

            // Only after the rebind does the edit row contain lstShipment, so the dropdown is
            // looked up and filled here.
            DropDownList listShipment = (DropDownList)grdOrders.Rows[e.NewEditIndex].Cells[2].FindControl("lstShipment");
            listStatus(listShipment);
            listShipment.SelectedValue = lblShipment.Text;

        }
        protected void grdOrders_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            grdOrders.EditIndex = -1;
            loadOrders();
        }

        /// <summary>
        /// Fills the dropdown from two comma-separated settings, shipped statuses first and then
        /// not-shipped ones. For example, a setting value of "A,B" adds items whose values are "A"
        /// and "B", each shown with a " / " suffix. Entries are not trimmed, so "A, B" gives the
        /// value " B".
        /// </summary>
        protected void listStatus(DropDownList dropList)
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            SettingsBLL objSettingsBLL = new SettingsBLL(loginInfo);
            Settings objSettings = new Settings();
            ListItem item1 = null;

            //Carga Status que indica que se envio la orden
            objSettings = objSettingsBLL.SelectColumnValueFromSettinsByColumnNameString("ShippedOrderStatusValues");
            // An empty or missing setting adds no items for that group.
            if (!string.IsNullOrEmpty(objSettings.StringResult))
            {
                string[] strListStatus = objSettings.StringResult.Split(',');
                foreach (string strStatus in strListStatus)
                {
                    item1 = new ListItem(strStatus + " / " + Resources.SupplyTrack.Shipped, strStatus);
                    dropList.Items.Add(item1);
                }
            }

            //Carga Status que indica que NO se envio la orden
            objSettings = objSettingsBLL.SelectColumnValueFromSettinsByColumnNameString("NotShippedOrderStatusValues");
            if (!string.IsNullOrEmpty(objSettings.StringResult))
            {
                string[] strListStatus = objSettings.StringResult.Split(',');
                foreach (string strStatus in strListStatus)
                {
                    item1 = new ListItem(strStatus + " / " + Resources.SupplyTrack.NoStatusShipped, strStatus);
                    dropList.Items.Add(item1);
                }
            }

        }

        protected void grdOrders_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // DataItem is an OrdenVenta because loadOrders binds a list of OrdenVenta.
                OrdenVenta item = e.Row.DataItem as OrdenVenta;
                if (item.IdProveedor > 0)
                {
                    LinkButton link = e.Row.FindControl("lkbCustom") as LinkButton;
                    // The script opens the linked page in a new window and returns false, so the
                    // click does not post back. When the id is zero or negative, the link keeps
                    // its default behaviour.
                    link.OnClientClick = "window.open('../../Formas/Entidades.aspx?Tipo=" + item.TipoProv + "&IdEntidad=" + item.IdProveedor + "');return false;";
                }

                if (item.IdOrden > 0)
                {
                    LinkButton link = e.Row.FindControl("lkbOrden") as LinkButton;
                    link.OnClientClick = "window.open('../../Formas/OrdenesCompra.aspx?TipoOrden=" + item.TipoOrden + "&IdOrden=" + item.IdOrden + "');return false;";
                }

                if (item.IdParte > 0)
                {
                    LinkButton link = e.Row.FindControl("lkbNumParte") as LinkButton;
                    link.OnClientClick = "window.open('../../Formas/Partes.aspx?IdParte=" + item.IdParte + "&Tipo=" + item.TipoParte + "');return false;";
                }
            }
        }

        protected void grdOrders_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                // The grid's data is not kept between requests, so a page change must reload it
                // after setting PageIndex.
                grdOrders.PageIndex = e.NewPageIndex;
                loadOrders();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblError.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Resets every filter and hides the results instead of rebinding an empty list.
        /// </summary>
        protected void ClearFields()
        {
            txtShipmentstatus.Text = string.Empty;
            txtCustomers.Clear();
            txtModel.Clear();
            txtOrdenNumber.Clear();
            lblError.Text = "";
            dtpOrderDateFrom.Text = string.Empty;
            dtpOrderDateTo.Text = string.Empty;
            // DateTime.MinValue is used as the cleared selection for both calendars.
            calOrderDateFrom.SelectedDate = DateTime.MinValue;
            calOrderDateTo.SelectedDate = DateTime.MinValue;
            grdOrders.Visible = false;
            lblRecordsFound.Visible = false;
        }

        /// <summary>
        /// Builds a new Tools.WebService on every read and returns the configured URL for the
        /// sales-order-with-details service.
        /// </summary>
        public string URLWebServiceSalesOrderWithDetails
        {
            get
            {
                Tools.WebService objWebService = new Tools.WebService();
                return objWebService.URLWS(Tools.WService.SalesOrderWithDetails);
            }
        }

        /// <summary>
        /// Each filter is applied only when it has a value, so an empty form searches every order
        /// of the user's company. The company comes from the login info, not from the form.
        /// </summary>
        protected void loadOrders()
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            OrdenVentaBLL ordenVentaBLL = new OrdenVentaBLL(loginInfo);

            OrdenFinder finder = new OrdenFinder();

            // A valueID of null or "0" means nothing was picked in the autocomplete control.
            if (txtCustomers.valueID != null && txtCustomers.valueID != "0")
                finder.IdProveedor = int.Parse(txtCustomers.valueID);

            if (txtModel.valueID != null && txtModel.valueID != "0")
                finder.IdParte = int.Parse(txtModel.valueID);

            if (txtOrdenNumber.valueID != null && txtOrdenNumber.valueID != "0")
                finder.IdOrden = int.Parse(txtOrdenNumber.valueID);

            // The free-text shipment status filter is passed to the finder as FlexField1.
            if (txtShipmentstatus.Text != string.Empty)
                finder.FlexField1 = txtShipmentstatus.Text;

            if (dtpOrderDateFrom.Text != string.Empty)
            {
                // Converted with the current culture's date format.
                DateTime fechaInicio = Convert.ToDateTime(dtpOrderDateFrom.Text);
                finder.StartDate = fechaInicio;
            }

            if (dtpOrderDateTo.Text != string.Empty)
            {
                DateTime fechaFinal = Convert.ToDateTime(dtpOrderDateTo.Text);
                finder.EndDate = fechaFinal;
            }

            finder.IdCompania = loginInfo.IdCompany;

            // The results are copied into a list so their count can be shown and the grid can page
            // over them.
            IList<OrdenVenta> lstOrdenesVenta = ordenVentaBLL.SelectShipmentStatusOfSalesOrder(finder).ToList<OrdenVenta>();
            grdOrders.DataSource = lstOrdenesVenta;
            // The count covers all matching orders, not only the rows on the current grid page.
            lblRecordsFound.Text = Resources.SupplyTrack.ResultsFound + ": " + lstOrdenesVenta.Count;

            grdOrders.DataBind();
            lblRecordsFound.Visible = true;
            grdOrders.Visible = true;
        }
    }
}
