/*
 * Code-behind for a max/min inventory console page. On each search it builds a MaxMinConsoleFinder
 * from the filter controls, asks MaxMinConsoleBLL for one page of MaxMinConsole rows, and binds
 * that same list to two side-by-side grids. grdConsole1 draws a Dundas linear gauge per row
 * through loadChartValues, grdConsole2 shows last-delivery details, and a startup script calls the
 * client function igualarows over both grids for each row index. A "zoom" row command redraws the
 * chosen row in a larger gauge inside a dialog. Session values set up elsewhere supply the user
 * type ("Tipo"), the entity ids and company login; "MaxMinConsoleFinder" is a one-shot handoff
 * from the full-screen button to the popup window, so setParameters must read it before the
 * maxMinConsoleFinder getter consumes it.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DrameTec.Window;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Drawing;
using System.Linq;
using SupplyTrack.Exceptions;
using SupplyTrack.WEB.UserControls;
using Dundas.Gauges.WebControl;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_MaxMinConsole : SupplyTrackPage
    {
        #region Load
        /// <summary>
        /// Runs on every request; the message label is cleared first, so only an error raised
        /// during this request is shown.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                lblMessage.Text = string.Empty;
                // Checked on postbacks too, so a popup opened with fullscreen=1 keeps the exit
                // button and pager row across its own postbacks.
                if (Request.QueryString["fullscreen"] != null && Request.QueryString["fullscreen"].Equals("1"))
                {
                    btnExitFullScreen.Visible = true;
                    btnFullScreen.Visible = false;
                    trGridPager.Visible = true;
                }
                else
                {
                    btnExitFullScreen.Visible = false;
                    btnFullScreen.Visible = true;
                    trGridPager.Visible = false;
                }
                // List items, search-control types and the first bind are set only on the first
                // request; on postbacks view state keeps them.
                if (!IsPostBack)
                {
                    Page.Title = Resources.SupplyTrack.MaxMinConsole;
                    // The values "false" and "true" are read back with bool.Parse into
                    // OrderByStatus, and "-1" means no ordering. For example, choosing
                    // StatusInventory gives OrderByStatus = true.
                    cmbOrderBy.Items.Add(new ListItem("(---)", "-1"));
                    cmbOrderBy.Items.Add(new ListItem(Resources.SupplyTrack.QtyInventory, "false"));
                    cmbOrderBy.Items.Add(new ListItem(Resources.SupplyTrack.StatusInventory, "true"));
                    // These values become OrderByAsc in the finder; index 0 (Descendent, "false")
                    // is the default, and the choice is only read when cmbOrderBy is not "-1".
                    rblOrderBy.Items.Add(new ListItem(Resources.SupplyTrack.Descendent, "false"));
                    rblOrderBy.Items.Add(new ListItem(Resources.SupplyTrack.Ascendant, "true"));
                    rblOrderBy.SelectedIndex = 0;
                    // "S" means part/supplier mode and "C" means model/customer mode; the value
                    // drives the grid headers, the search-control types and finder.Model.
                    rblOptions.Items.Add(new ListItem(Resources.SupplyTrack.PartSupplier, "S"));
                    rblOptions.SelectedValue = "S";
                    rblOptions.Items.Add(new ListItem(Resources.SupplyTrack.ModelCustomer, "C"));
                    searchPartModelNo.Type = SupplyTrackSearchPartModelType.Part;
                    searchPartModelNo.ReferenceNumberLabelText = Resources.SupplyTrack.Part;
                    searchSupplier.Type = SupplyTrackEntityType.Supplier;
                    searchSupplier.ReferenceNumberLabelText = Resources.SupplyTrack.Supplier;

                    // Types "P" and "2" are locked into supplier mode and the supplier filter is
                    // filled from the session's NumeroEntidad.
                    if (Session["Tipo"].ToString() == "P" || Session["Tipo"].ToString() == "2")
                    {
                        rblOptions.SelectedValue = "S";
                        rblOptions.Enabled = false;
                        searchSupplier.ValidateAndFill(Session["NumeroEntidad"].ToString());
                        searchSupplier.Enabled = false;
                    }
                    else if (Session["Tipo"].ToString() == "L")
                    {
                        // Type "L" is locked into customer mode. rblOptionsPageLoad switches the
                        // search controls to Customer/Model before ValidateAndFill, so the entity
                        // number is looked up under the customer type.
                        rblOptions.SelectedValue = "C";
                        rblOptionsPageLoad();
                        rblOptions.Enabled = false;
                        searchSupplier.ValidateAndFill(Session["NumeroEntidad"].ToString());
                        searchSupplier.Enabled = false;
                    }

                    try
                    {
                        // setSecuritySettings redirects a user without the role, so the first
                        // search runs only for an allowed user.
                        if (setSecuritySettings())
                        {
                            // This call must come before search(0). The maxMinConsoleFinder getter
                            // removes the session entry when it reads it, so the reverse order
                            // would leave setParameters reading null.
                            if (Session["MaxMinConsoleFinder"] != null)
                                setParameters();

                            // The first page starts at row offset 0.
                            grdConsoleBind(search(0));
                        }
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                }
                
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion
        #region Events

        #region GridView
        /// <summary>
        /// Moves both grids to the new page and fetches only that page from the business layer.
        /// </summary>
        protected void grdConsole_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                // Both grids get the same index so their rows stay paired.
                grdConsole2.PageIndex = grdConsole1.PageIndex = e.NewPageIndex;
                // The offset is page index times page size; for example, page index 2 with a page
                // size of 20 fetches from row 40.
                grdConsoleBind(search(grdConsole2.PageIndex * grdConsole2.PageSize));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion
        #region Other Events
        /// <summary>
        /// Sets the first two header texts of grdConsole1 for the current mode and returns one page
        /// of rows starting at the given row offset.
        /// </summary>
        private IList<MaxMinConsole> search(int index)
        {
            try
            {
                // In mode "C" the headers read Model and Customer; otherwise they read Part and
                // Supplier.
                grdConsole1.Columns[0].HeaderText = rblOptions.SelectedValue.Equals("C") ? Resources.SupplyTrack.Model : Resources.SupplyTrack.Part;
                grdConsole1.Columns[1].HeaderText = rblOptions.SelectedValue.Equals("C") ? Resources.SupplyTrack.Customer : Resources.SupplyTrack.Supplier;
                // The finder is rebuilt from the controls on each call, unless the session holds
                // one from the full-screen handoff. The page size comes from grdConsole2.
                return (new MaxMinConsoleBLL(getLoginInfo()).Select(maxMinConsoleFinder, index, grdConsole2.PageSize));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                // On a validation error the message is shown and an empty list is returned, so the
                // caller binds no rows instead of failing.
                return new List<MaxMinConsole>();
            }
        }
        /// <summary>
        /// A new search always restarts at row offset 0.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try 
	        {	        
		        grdConsoleBind(search(0));
	        }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Handles the "zoom" command. It reads the clicked row's values back from its labels and
        /// draws them on the larger gauge in dlgZoom.
        /// </summary>
        protected void grdConsole1_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            try
            {
                if (e.CommandName == "zoom")
                {
                    // The command argument is the row index that grdConsole1_RowDataBound stores
                    // on btnZoom.
                    int row = int.Parse(e.CommandArgument.ToString());
                    string idRelMaxMinLocationConfig = ((System.Collections.IDictionary)grdConsole1.DataKeys[row].Values)["IdRelMaxMinConfigLocation"].ToString();
                    // An empty data key becomes -1, which sends the row down the unconfigured
                    // branch below.
                    int idRel = !string.IsNullOrEmpty(idRelMaxMinLocationConfig) ? int.Parse(idRelMaxMinLocationConfig) : -1;

                    if (idRel > 0)
                    {
                        // For a configured row the stored total, max, min and safety are used. The
                        // StateIndicator is passed so the zoomed gauge also gets its coloured
                        // state bands.
                        loadChartValues(InvGaugeContainerZoomed, InvGaugeContainerZoomed.LinearGauges["InventoryGaugeZoomed"],
                            InvGaugeContainerZoomed.StateIndicators["StateIndicator"],
                            double.Parse(((Label)grdConsole1.Rows[row].FindControl("Total")).Text),
                            double.Parse(((Label)grdConsole1.Rows[row].FindControl("MaximumQty")).Text),
                            double.Parse(((Label)grdConsole1.Rows[row].FindControl("MinimumQty")).Text),
                            double.Parse(((Label)grdConsole1.Rows[row].FindControl("SafetyQty")).Text),
                            double.Parse(((Label)grdConsole1.Rows[row].FindControl("StockQty")).Text),
                            double.Parse(((Label)grdConsole1.Rows[row].FindControl("YMSInv")).Text),
                            double.Parse(((Label)grdConsole1.Rows[row].FindControl("TransitQty")).Text),
                            ((Label)grdConsole1.Rows[row].FindControl("lblNextShipmentBL")).Text,
                            ((Label)grdConsole1.Rows[row].FindControl("lblYMS")).Text,
                            ((Label)grdConsole1.Rows[row].FindControl("lblWMSNumber")).Text,
                            true);
                    }
                    else
                    {
                        // An unconfigured row has no stored total, so it is the sum of the three
                        // quantities. For example, stock 40 + YMS 10 + transit 30 = 80, drawn with
                        // max, min and safety of 0 and withConf false.
                        double total = double.Parse(((Label)grdConsole1.Rows[row].FindControl("StockQty")).Text) + double.Parse(((Label)grdConsole1.Rows[row].FindControl("YMSInv")).Text) + double.Parse(((Label)grdConsole1.Rows[row].FindControl("TransitQty")).Text);
                        loadChartValues(InvGaugeContainerZoomed, InvGaugeContainerZoomed.LinearGauges["InventoryGaugeZoomed"],
                            InvGaugeContainerZoomed.StateIndicators["StateIndicator"],
                            total, 0, 0, 0,
                            double.Parse(((Label)grdConsole1.Rows[row].FindControl("StockQty")).Text),
                            double.Parse(((Label)grdConsole1.Rows[row].FindControl("YMSInv")).Text),
                            double.Parse(((Label)grdConsole1.Rows[row].FindControl("TransitQty")).Text),
                            ((Label)grdConsole1.Rows[row].FindControl("lblNextShipmentBL")).Text,
                            ((Label)grdConsole1.Rows[row].FindControl("lblYMS")).Text,
                            ((Label)grdConsole1.Rows[row].FindControl("lblWMSNumber")).Text,
                            false);
                    }
                    IList<Ubicacion> lstLocation = getUserLocations();
                    // For users whose type is not "C", the Safety pointer is shown only when the
                    // row's location is among the user's own locations.
                    if (Session["tipo"].ToString() != "C")
                        InvGaugeContainerZoomed.LinearGauges["InventoryGaugeZoomed"].Pointers["Safety"].Visible = isAllowedLocation(lstLocation, int.Parse(((Label)grdConsole1.Rows[row].FindControl("IdLocation")).Text));
                    // The dialog is made visible and its UpdatePanel is refreshed so the zoom
                    // appears on a partial postback.
                    dlgZoom.VisibleOnLoad = true;
                    dlgZoom.Visible = true;
                    udpZoom.Update();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Linear scan of the list by IdUbicacion. It returns false for an empty list or when there
        /// is no match.
        /// </summary>
        private bool isAllowedLocation(IList<Ubicacion> lstLocation, int idLocation)
        {
            for (int i = 0; i < lstLocation.Count; i++)
            {
                if (lstLocation[i].IdUbicacion == idLocation)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the locations of the logged-in entity, filtered by culture and company. For type
        /// "C" it skips the query and returns an empty list.
        /// </summary>
        private IList<Ubicacion> getUserLocations()
        {
            IList<Ubicacion> lstLocation = new List<Ubicacion>();
            LoginInfo login = getLoginInfo();
            UbicacionBLL bllLocation = new UbicacionBLL(login);
            UbicacionFinder finder = new UbicacionFinder();
            finder.Culture = login.Culture;
            finder.IdCompany = login.IdCompany;
            if (Session["tipo"].ToString() != "C")
            {
                // The cast needs the session to hold a boxed int under "IdEntidad".
                finder.IdEntidad = (Int32)Session["IdEntidad"];
                lstLocation = bllLocation.Select(finder);
            }
            return lstLocation;
        }

        /// <summary>
        /// Filled when the header row is bound and then reused by every data row of the same bind,
        /// so locations are queried once per bind rather than once per row.
        /// </summary>
        IList<Ubicacion> lst = new List<Ubicacion>();
        /// <summary>
        /// Builds each grdConsole1 row's gauge from its MaxMinConsole item and colours the stock
        /// label by status.
        /// </summary>
        protected void grdConsole1_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.Header){
                    lst = getUserLocations();
                }
                else if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    MaxMinConsole item = e.Row.DataItem as MaxMinConsole;
                    Dundas.Gauges.WebControl.GaugeContainer container = e.Row.FindControl("InvGaugeContainer") as Dundas.Gauges.WebControl.GaugeContainer;
                    Button btnZoom = (Button)e.Row.FindControl("btnZoom");
                    HtmlButton btnLineChart = (HtmlButton)e.Row.FindControl("btnLineChart");
                    HtmlGenericControl dvGaugeContainer = e.Row.FindControl("divGaugeContainer") as HtmlGenericControl;
                    HtmlGenericControl dvMessage = e.Row.FindControl("divMessage") as HtmlGenericControl;
                    // The row index is stored on the zoom button so grdConsole1_RowCommand can
                    // locate this row again.
                    btnZoom.CommandArgument = e.Row.RowIndex.ToString();
                    if (item.IdRelMaxMinConfigLocation > 0)
                    {
                        // A row with a max/min configuration draws Total and its max, min and
                        // safety markers.
                        loadChartValues(container, container.LinearGauges["InventoryGauge"], null,
                        item.Total,
                        item.MaximumQty,
                        item.MinimumQty,
                        item.SafetyQty,
                        item.StockQty,
                        item.YMSInv,
                        item.TransitQty,
                        item.LastShipmentBL, item.IdYMS.ToString(), item.WMSNumber, true);
                        // Same location rule as the zoom view: the Safety pointer stays visible
                        // only for the user's own locations.
                        if (Session["tipo"].ToString() != "C")
                            container.LinearGauges["InventoryGauge"].Pointers["Safety"].Visible = isAllowedLocation(lst, int.Parse(((Label)e.Row.FindControl("IdLocation")).Text));
                        dvMessage.Visible = false;
                    }
                    else
                    {
                        // Without a configuration, the line-chart button is hidden and the gauge
                        // uses TotalWithoutConf with zero limits.
                        btnLineChart.Visible = false;
                        dvMessage.Visible = false;
                        loadChartValues(container, container.LinearGauges["InventoryGauge"], null,
                        item.TotalWithoutConf,
                        0, 0, 0,
                        item.StockQty,
                        item.YMSInv,
                        item.TransitQty,
                        item.LastShipmentBL, item.IdYMS.ToString(), item.WMSNumber, false);
                    }
                    Color color;
                    // Status 0 is orange-red, 1 red, 2 green and 3 blue; any other value is black.
                    switch (item.Status)
                    {
                        case 0:
                            color = Color.OrangeRed;
                            break;
                        case 1:
                            color = Color.Red;
                            break;
                        case 2:
                            color = Color.Green;
                            break;
                        case 3:
                            color = Color.Blue;
                            break;
                        default:
                            color = Color.Black;
                            break;
                    }
                    
                    Label lblStockQty = ((Label)(e.Row.FindControl("lblStockQty")));
                    lblStockQty.ForeColor = color;
                }
            }
            catch (SupplyTrackValidationException ex)
            {                
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }            
        }

        /// <summary>
        /// Rebuilds grdConsole2's header as a nested two-row table and puts "--" or colours in the
        /// data cells depending on which related records exist.
        /// </summary>
        protected void grdConsole2_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // Removing cell 1 eleven times leaves cell 0 plus the former cell 12. That
                // remaining cell spans 12 columns, so the header needs at least 13 cells.
                for (int i = 0; i < 11; i++) { TableCell tableRemoveCells = e.Row.Cells[1]; e.Row.Cells.Remove(tableRemoveCells); }
                e.Row.Cells[1].ColumnSpan = 12;
                // The nested table has one title row spanning all 12 columns and one row of 12
                // sub-headers.
                Table tableHeaderDetail = new Table();
                tableHeaderDetail.CssClass = "headerTable";
                tableHeaderDetail.Attributes.Add("border", "1");
                tableHeaderDetail.CellSpacing = 0;
                Unit wd = new Unit(1100, UnitType.Pixel); tableHeaderDetail.Width = wd;
                wd = new Unit(100, UnitType.Percentage); tableHeaderDetail.Height = wd;

                TableRow tableRowHeaderFormat = new TableRow();
                TableCell tableCellHeaderFormat = new TableCell();
                tableCellHeaderFormat.ColumnSpan = 12;
                tableCellHeaderFormat.Style.Add("border-bottom-color", "#dbdfe6");
                tableCellHeaderFormat.Text = Resources.SupplyTrack.LastDelivery;
                tableRowHeaderFormat.Cells.Add(tableCellHeaderFormat);
                tableHeaderDetail.Rows.Add(tableRowHeaderFormat);

                tableRowHeaderFormat = new TableRow();
                // Data cell k sits under sub-header case k-1. For example, data cell 10 falls
                // under QtyOnHandInventory and cell 4 under Quantity.
                for (int i = 0; i < 12; i++)
                {
                    tableCellHeaderFormat = new TableCell();
                    switch (i)
                    {
                        case 0:
                            tableCellHeaderFormat.Width = new Unit(75, UnitType.Pixel);
                            tableCellHeaderFormat.Style.Add("border-right-color", "#dbdfe6");
                            tableCellHeaderFormat.Text = Resources.SupplyTrack.ContainerQty;
                            break;
                        case 1:
                            tableCellHeaderFormat.Width = new Unit(75, UnitType.Pixel);
                            tableCellHeaderFormat.Style.Add("border-right-color", "#dbdfe6");
                            tableCellHeaderFormat.Text = Resources.SupplyTrack.QuantityPerPackage;
                            break;
                        case 2:
                            tableCellHeaderFormat.Width = new Unit(75, UnitType.Pixel);
                            tableCellHeaderFormat.Style.Add("border-right-color", "#dbdfe6");
                            tableCellHeaderFormat.Text = Resources.SupplyTrack.ConfirmedQuantity;
                            break;
                        case 3:
                            tableCellHeaderFormat.Width = new Unit(75, UnitType.Pixel);
                            tableCellHeaderFormat.Style.Add("border-right-color", "#dbdfe6");
                            tableCellHeaderFormat.Text = Resources.SupplyTrack.Quantity;
                            break;
                        case 4:
                            tableCellHeaderFormat.Width = new Unit(100, UnitType.Pixel);
                            tableCellHeaderFormat.Style.Add("border-right-color", "#dbdfe6");
                            tableCellHeaderFormat.Text = Resources.SupplyTrack.Date + " / " + Resources.SupplyTrack.Time;
                            break;
                        case 5:
                            tableCellHeaderFormat.Width = new Unit(100, UnitType.Pixel);
                            tableCellHeaderFormat.Text = Resources.SupplyTrack.Invoice;
                            break;
                        case 6:
                            tableCellHeaderFormat.Width = new Unit(100, UnitType.Pixel);
                            tableCellHeaderFormat.Style.Add("border-right-color", "#dbdfe6");
                            tableCellHeaderFormat.Text = Resources.SupplyTrack.WayBillNumber;
                            break;
                        case 7:
                            tableCellHeaderFormat.Width = new Unit(100, UnitType.Pixel);
                            tableCellHeaderFormat.Style.Add("border-right-color", "#dbdfe6");
                            tableCellHeaderFormat.Text = Resources.SupplyTrack.YMSReception;
                            break;
                        case 8:
                            tableCellHeaderFormat.Width = new Unit(100, UnitType.Pixel);
                            tableCellHeaderFormat.Style.Add("border-right-color", "#dbdfe6");
                            tableCellHeaderFormat.Text = Resources.SupplyTrack.YMSDateTime;
                            break;
                        case 9:
                            tableCellHeaderFormat.Width = new Unit(100, UnitType.Pixel);
                            tableCellHeaderFormat.Style.Add("border-right-color", "#dbdfe6");
                            tableCellHeaderFormat.Text = Resources.SupplyTrack.QtyOnHandInventory;
                            break;
                        case 10:
                            tableCellHeaderFormat.Width = new Unit(100, UnitType.Pixel);
                            tableCellHeaderFormat.Style.Add("border-right-color", "#dbdfe6");
                            tableCellHeaderFormat.Text = Resources.SupplyTrack.WMSReception;
                            break;
                        case 11:
                            tableCellHeaderFormat.Width = new Unit(100, UnitType.Pixel);
                            tableCellHeaderFormat.Text = Resources.SupplyTrack.WMSDateTime;
                            break;
                    }
                    tableRowHeaderFormat.Cells.Add(tableCellHeaderFormat);
                }
                tableHeaderDetail.Rows.Add(tableRowHeaderFormat);

                e.Row.Cells[1].Controls.Add(tableHeaderDetail);
            }
            else if (e.Row.RowType == DataControlRowType.DataRow)
            {
                MaxMinConsole item = e.Row.DataItem as MaxMinConsole;

                // When a WMS record exists, cell 10 is coloured by StatusReceived: 0 red, 1 black,
                // 2 blue. Other values leave the colour unchanged.
                if (item.IdWMS > 0)
                {
                    switch (item.StatusReceived)
                    {
                        case 0:
                            e.Row.Cells[10].ForeColor = Color.Red;
                            break;
                        case 1:
                            e.Row.Cells[10].ForeColor = Color.Black;
                            break;
                        case 2:
                            e.Row.Cells[10].ForeColor = Color.Blue;
                            break;
                    }
                }
                else
                {
                    // With no WMS record, the three WMS cells (10 to 12) show a centred "--".
                    e.Row.Cells[12].Text = e.Row.Cells[11].Text = e.Row.Cells[10].Text = "--";
                    e.Row.Cells[10].HorizontalAlign = e.Row.Cells[11].HorizontalAlign = e.Row.Cells[12].HorizontalAlign = HorizontalAlign.Center;
                }
                // With no last-shipment BL, cells 4 to 7 show "--".
                if (!(item.IdLastShipmentBL > 0))
                {
                    e.Row.Cells[4].Text = e.Row.Cells[5].Text = e.Row.Cells[6].Text = e.Row.Cells[7].Text = "--";
                    e.Row.Cells[4].HorizontalAlign = e.Row.Cells[5].HorizontalAlign = e.Row.Cells[6].HorizontalAlign = e.Row.Cells[7].HorizontalAlign = HorizontalAlign.Center;
                }
                // When a max/min event exists, cell 4 is coloured by StatusShippment and cell 3 by
                // StatusConfirmed, using the same 0/1/2 scheme. Otherwise cells 1 to 3 show "--".
                if (item.IdLastMaxMinEvent > 0)
                {
                    switch (item.StatusShippment)
                    {
                        case 0:
                            e.Row.Cells[4].ForeColor = Color.Red;
                            break;
                        case 1:
                            e.Row.Cells[4].ForeColor = Color.Black;
                            break;
                        case 2:
                            e.Row.Cells[4].ForeColor = Color.Blue;
                            break;
                    }
                    switch (item.StatusConfirmed)
                    {
                        case 0:
                            e.Row.Cells[3].ForeColor = Color.Red;
                            break;
                        case 1:
                            e.Row.Cells[3].ForeColor = Color.Black;
                            break;
                        case 2:
                            e.Row.Cells[3].ForeColor = Color.Blue;
                            break;
                    }
                }
                else
                {
                    e.Row.Cells[1].Text = e.Row.Cells[2].Text = e.Row.Cells[3].Text = "--";
                    e.Row.Cells[1].HorizontalAlign = e.Row.Cells[2].HorizontalAlign = e.Row.Cells[3].HorizontalAlign = HorizontalAlign.Center;
                }
                // With no YMS record, cells 8 and 9 show "--".
                if (!(item.IdYMS > 0))
                {
                    e.Row.Cells[8].Text = e.Row.Cells[9].Text = "--";
                    e.Row.Cells[8].HorizontalAlign = e.Row.Cells[9].HorizontalAlign = HorizontalAlign.Center;
                }
            }
        }

        /// <summary>
        /// Marks next-shipment detail rows. A row with no BL has every cell set to "--"; a BL with
        /// no event has cells 0 to 2 set to "--".
        /// </summary>
        protected void grdNextShipments_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                MaxMinConsoleShipmentDetail item = e.Row.DataItem as MaxMinConsoleShipmentDetail;
                if (item.IdBL > 0)
                {
                    if (item.IdMaxMinEvent > 0)
                    {
                        // Shipped below the required quantity turns cell 3 red, above turns it
                        // blue, and an exact match keeps the default colour.
                        if (item.BLShipmentQty < item.RequiredQty)
                            e.Row.Cells[3].ForeColor = Color.Red;
                        else if (item.BLShipmentQty > item.RequiredQty)
                            e.Row.Cells[3].ForeColor = Color.Blue;
                    }
                    else
                    {
                        e.Row.Cells[2].Text = e.Row.Cells[1].Text = e.Row.Cells[0].Text = "--";
                        e.Row.Cells[0].HorizontalAlign = e.Row.Cells[1].HorizontalAlign = e.Row.Cells[2].HorizontalAlign = HorizontalAlign.Center;
                    }
                }
                else for (int i = 0; i < e.Row.Cells.Count; i++) { e.Row.Cells[i].Text = "--"; e.Row.Cells[i].HorizontalAlign = HorizontalAlign.Center; }
            }
        }

        protected void grdConsole1_PreRender(object sender, EventArgs e)
        {
            // The no-data block is shown exactly when grdConsole2 has no rows, and the second-grid
            // block exactly when it has rows.
            divNoData.Visible = !(div2ndGrid.Visible = grdConsole2.Rows.Count > 0);
        }
        protected void grdConsole2_PreRender(object sender, EventArgs e)
        {
            if (grdConsole1.Rows.Count > 0)
            {
                // After grdConsole1 has rows, the script calls igualarows once per grdConsole2 row
                // index with both grids' client ids. Any script error is shown in an alert.
                ScriptManager.RegisterStartupScript(grdConsole1, typeof(Page), "grdConsole", "try{for (var j = 0; j < " + grdConsole2.Rows.Count.ToString() + "; j++) {igualarows(j,'" + grdConsole1.ClientID.ToString() + "','" + grdConsole2.ClientID.ToString() + "');}}catch(ex){alert(ex.message);}", true);
            }
        }
        #endregion
        #endregion
        #region Methods
        /// <summary>
        /// Scales all quantities by total into fractions for the gauge pointers. withConf chooses
        /// between limit pointers with a status colour and position labels for the unconfigured
        /// view.
        /// </summary>
        protected void loadChartValues(Dundas.Gauges.WebControl.GaugeContainer container, LinearGauge inventoryGauge, StateIndicator indicator, double total, double max, double min, double safety,
            double invok, double yms, double transit, string BLNumber, string YMSReception, string WMSReception, bool withConf)
        {
            // The pointers are cumulative. For example, invok 40, yms 10 and transit 30 give
            // tmpYMS 50 and tmpTransit 80.
            double tmpYMS = yms + invok;
            double tmpTransit = transit + tmpYMS;

            // maxP holds min/total and minP holds max/total. With total 100, min 20 and max 60,
            // maxP is 0.2 and minP is 0.6. A total of 0 gives infinite or NaN ratios under double
            // division.
            double maxP = min / total;
            double minP = max / total;
            double safetyP = safety / total;
            double YMSP = tmpYMS / total;
            double transitP = tmpTransit / total;
            double invokP = invok / total;

            // The "Min" pointer gets maxP and the "Max" pointer gets minP. Continuing the example,
            // InvOK is 0.4, YMS 0.5 and Transit 0.8.
            inventoryGauge.Pointers["Min"].Value = maxP;
            inventoryGauge.Pointers["Max"].Value = minP;
            inventoryGauge.Pointers["Safety"].Value = safetyP;
            inventoryGauge.Pointers["YMS"].Value = YMSP;
            inventoryGauge.Pointers["Transit"].Value = transitP;
            inventoryGauge.Pointers["InvOK"].Value = invokP;

            // With a configuration, the marker pointers and their labels are hidden and the InvOK
            // fill is coloured by comparing invok with min and max.
            if (withConf)
            {
                inventoryGauge.Pointers["YMSMarker"].Visible = false;
                inventoryGauge.Pointers["TransitMarker"].Visible = false;
                inventoryGauge.Pointers["InvOKMarker"].Visible = false;
                container.Labels["YMSLabel"].Visible = false;
                container.Labels["TransitLabel"].Visible = false;
                container.Labels["InvOkLabel"].Visible = false;

                Color color;
                string status;
                // invok at or below min is red UnderStock, strictly between min and max is green
                // "OK", and at or above max is blue. For example, with min 20 and max 60: 20 gives
                // red, 40 green, 60 blue.
                if (invok <= min) { color = Color.Red; status = Resources.SupplyTrack.UnderStock; }
                else if (invok > min && invok < max) { color = Color.Green; status = "OK"; }
                else { color = Color.Blue; status = Resources.SupplyTrack.OverStock; }

                inventoryGauge.Pointers["InvOK"].FillGradientEndColor = color;

                // Only the zoom view passes an indicator; the grid rows pass null, so they get no
                // state bands.
                if (indicator != null)
                {
                    Dundas.Gauges.WebControl.State state1 = new Dundas.Gauges.WebControl.State();
                    state1.Name = "state1";
                    state1.StartValue = 0; state1.EndValue = maxP;
                    state1.FillGradientEndColor = Color.Red; state1.BorderColor = Color.Gray;

                    Dundas.Gauges.WebControl.State state2 = new Dundas.Gauges.WebControl.State();
                    state2.Name = "state2";
                    // Shifting by 1e-09 keeps the green band from sharing an end value with the
                    // red and blue bands.
                    state2.StartValue = maxP + 1e-09; state2.EndValue = minP - 1e-09;
                    state2.FillColor = Color.Lime; state2.BorderColor = Color.Gray;

                    Dundas.Gauges.WebControl.State state3 = new Dundas.Gauges.WebControl.State();
                    state3.Name = "state3";
                    state3.StartValue = minP; state3.EndValue = 1;
                    state3.FillColor = Color.Blue; state3.BorderColor = Color.Gray;
                    
                    indicator.States.Add(state1);
                    indicator.States.Add(state2);
                    indicator.States.Add(state3);
                    // The indicator shows on-hand stock as a fraction of the total, with the
                    // status text as its tooltip.
                    indicator.Value = invokP;
                    indicator.ToolTip = status;
                }
            }
            else
            {
                // Without a configuration, the marker pointers take the same cumulative fractions,
                // and the limit pointers and their labels are hidden.
                inventoryGauge.Pointers["YMSMarker"].Value = YMSP;
                inventoryGauge.Pointers["TransitMarker"].Value = transitP;
                inventoryGauge.Pointers["InvOKMarker"].Value = invokP;
                inventoryGauge.Pointers["Min"].Visible = false;
                inventoryGauge.Pointers["Max"].Visible = false;
                inventoryGauge.Pointers["Safety"].Visible = false;
                container.Labels["Maximum"].Visible = false;
                container.Labels["Minimum"].Visible = false;


                container.Labels["YMSLabel"].Text = Resources.SupplyTrack.YMSAbbreviation + ": " + yms;
                container.Labels["TransitLabel"].Text = Resources.SupplyTrack.TransitAbbreviation + ": " + transit;
                container.Labels["InvOkLabel"].Text = Resources.SupplyTrack.OnHandInventoryAbbreviation + ": " + invok;

                // Labels are placed at percentage positions. For example, invokP 0.4 puts the
                // on-hand label at 40, and YMSP 0.5 puts the YMS label at 50 − 20 = 30.
                float pos = (float)invokP * 100;
                container.Labels["InvOkLabel"].Location.X = pos;
                pos = (float)YMSP * 100;
                container.Labels["YMSLabel"].Location.X = pos - 20;
                pos = (float)transitP * 100;
                container.Labels["TransitLabel"].Location.X = pos - 20;

                Color color = Color.Green;
                inventoryGauge.Pointers["InvOK"].FillGradientEndColor = color;
            }
            // Tooltips and the Max/Min label texts are set in both branches, even when those
            // elements are hidden.
            inventoryGauge.Pointers["Min"].ToolTip = Resources.SupplyTrack.Minimum + ": " + min;
            inventoryGauge.Pointers["Max"].ToolTip = Resources.SupplyTrack.Maximum + ": " + max;
            inventoryGauge.Pointers["Safety"].ToolTip = Resources.SupplyTrack.Safety + ": " + safety;
            inventoryGauge.Pointers["YMS"].ToolTip = Resources.SupplyTrack.YMSInventory + ": " + yms + " - " + Resources.SupplyTrack.YMSReception + ": " + YMSReception;
            inventoryGauge.Pointers["Transit"].ToolTip = Resources.SupplyTrack.InventoryInTransit + ": " + transit + " - " + Resources.SupplyTrack.BLNumber + ": " + BLNumber;
            inventoryGauge.Pointers["InvOK"].ToolTip = Resources.SupplyTrack.OnHandInventory + ": " + invok + " - " + Resources.SupplyTrack.WMSReception + ": " + WMSReception;

            container.Labels["Maximum"].Text = Resources.SupplyTrack.Max + ": " + max.ToString();
            container.Labels["Minimum"].Text = Resources.SupplyTrack.Min + ": " + min.ToString();

            // The Minimum label follows maxP as a percentage; maxP 0.2 places it at X = 20.
            float pointerPos = float.Parse(maxP.ToString()) * 100;
            container.Labels["Minimum"].Location.X = pointerPos;
        }

        /// <summary>
        /// Binds the same list to both grids. grdConsole1 is bound first, so its header-time
        /// location lookup and row indexes are ready before grdConsole2 binds.
        /// </summary>
        private void grdConsoleBind(IList<MaxMinConsole> src)
        {
            grdConsole1.DataSource = grdConsole2.DataSource = src;
            grdConsole1.DataBind();
            // The footer of grdConsole2 shows only when more than 10 rows are bound; a null list
            // hides it.
            grdConsole2.ShowFooter = src != null && src.Count > 10;
            grdConsole2.DataBind();
            // Refreshes the console UpdatePanel so the new rows reach the browser on partial
            // postbacks.
            udpConsole.Update();
            // The empty-data row height is copied from grdConsole1's row style.
            grdConsole2.EmptyDataRowStyle.Height = grdConsole1.RowStyle.Height;
        }
        /// <summary>
        /// Checks the role "1164". Response.Redirect with endResponse true stops the request, so
        /// the return below is reached only by users in that role.
        /// </summary>
        private bool setSecuritySettings()
        {
            SecurityBLL sb = new SecurityBLL(getLoginInfo());

            if (!sb.IsInRole("1164"))
                Response.Redirect("~/Formas/noacceso.aspx", true);

            return sb.IsInRole("1164");
        }
        #endregion
        /// <summary>
        /// Resets every filter and binds an empty list, so the grids show the no-data state until
        /// the next search.
        /// </summary>
        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            searchPartModelNo.Clear();
            searchDestinationLocation.Clear();
            searchSupplier.Clear();
            SearchNextInvoice.Clear();
            searchLastYMS.Clear();
            searchNextBLNo.Clear();
            searchLastWMS.Clear();
            txtInitialNextDate.Text = txtFinalNextDate.Text 
                = txtInitialLastDeliveryYMSDate.Text = txtFinalLastDeliveryYMSDate.Text
                = txtInitialLastDeliveryWMSDate.Text = txtFinalLastDeliveryWMSDate.Text = string.Empty;
            // new DateTime() equals DateTime.MinValue, the same "no date" value the finder and
            // setParameters use.
            cldrInitialNextDate.SelectedDate = cldrFinalNextDate.SelectedDate 
                = cldrInitialLastDeliveryYMSDate.SelectedDate = cldrFinalLastDeliveryYMSDate.SelectedDate
                = cldInitialLastDeliveryWMSDate.SelectedDate = cldFinalLastDeliveryWMSDate.SelectedDate = new DateTime();
            cmbOrderBy.SelectedIndex = 0;
            cmbStatus.SelectedIndex = 0;
            rblOrderBy.SelectedIndex = 0;
            IList<MaxMinConsole> list = new List<MaxMinConsole>();
            grdConsoleBind(list);
        }

        #region Fix
        /// <summary>
        /// Clears both search controls, then sets their types and labels from rblOptions: "S" gives
        /// Supplier/Part, anything else gives Customer/Model. Clearing first stops a value chosen
        /// in one mode from carrying into the other.
        /// </summary>
        protected void rblOptionsPageLoad()
        {
            searchSupplier.Clear();
            searchPartModelNo.Clear();
            searchSupplier.Type = (rblOptions.SelectedValue.Equals("S") ? SupplyTrackEntityType.Supplier : SupplyTrackEntityType.Customer);
            searchSupplier.ReferenceNumberLabelText = rblOptions.SelectedValue.Equals("S") ? Resources.SupplyTrack.Supplier : Resources.SupplyTrack.Customer;
            searchPartModelNo.Type = rblOptions.SelectedValue.Equals("S") ? SupplyTrackSearchPartModelType.Part : SupplyTrackSearchPartModelType.Model;
            searchPartModelNo.ReferenceNumberLabelText = rblOptions.SelectedValue.Equals("S") ? Resources.SupplyTrack.Part : Resources.SupplyTrack.Model;
        }

        /// <summary>
        /// Same switch as rblOptionsPageLoad, run when the user changes the mode.
        /// </summary>
        protected void rblOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            searchSupplier.Clear();
            searchPartModelNo.Clear();
            searchSupplier.Type = (rblOptions.SelectedValue.Equals("S") ? SupplyTrackEntityType.Supplier : SupplyTrackEntityType.Customer);
            searchSupplier.ReferenceNumberLabelText = rblOptions.SelectedValue.Equals("S") ? Resources.SupplyTrack.Supplier : Resources.SupplyTrack.Customer;
            searchPartModelNo.Type = rblOptions.SelectedValue.Equals("S") ? SupplyTrackSearchPartModelType.Part : SupplyTrackSearchPartModelType.Model;
            searchPartModelNo.ReferenceNumberLabelText = rblOptions.SelectedValue.Equals("S") ? Resources.SupplyTrack.Part : Resources.SupplyTrack.Model;
        }
        #endregion
        protected void gridPager_PageSizeChanged(object sender, GridViewPagerControlEventArgs e)
        {
            try
            {
                grdConsoleBind(search(e.PageSize));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Hands the current filters to a new full-screen window through the session.
        /// </summary>
        protected void btnFullScreen_Click(object sender, EventArgs e)
        {
            try
            {
                // The popup's first Page_Load finds this entry, restores the controls through
                // setParameters and runs the search with it.
                Session.Add("MaxMinConsoleFinder", maxMinConsoleFinder);
                // The time-based script key gives each click its own registration; the opened URL
                // adds fullscreen=1 so the popup shows the exit button and pager.
                ScriptManager.RegisterStartupScript(Page, GetType(), DateTime.Now.ToString(), "var console_window = window.open(location.href + '?fullscreen=1&&MasterType=pop', 'maxMinConsolePopUp', 'fullscreen=yes,scrollbars=yes');", true);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #region propiedades
        /// <summary>
        /// Returns a new finder built from the controls, or, once only, the finder stored in the
        /// session by btnFullScreen_Click.
        /// </summary>
        protected MaxMinConsoleFinder maxMinConsoleFinder
        {
            get
            {
                MaxMinConsoleFinder result = new MaxMinConsoleFinder();
                // With no handoff in the session, each field is read from the current control
                // values.
                if (Session["MaxMinConsoleFinder"] == null)
                {
                    LoginInfo login = getLoginInfo();
                    result.Culture = login.Culture;
                    result.ConfigurationDate = DateTime.Now;
                    result.IdPartModel = searchPartModelNo.ObjectId;
                    result.IdSupplier = searchSupplier.ObjectId;
                    result.IdLocation = searchDestinationLocation.ObjectId;
                    result.IdNextShipmentBL = searchNextBLNo.ObjectId;
                    result.IdNextShipmentInvoice = SearchNextInvoice.ObjectId;
                    result.IdLastDeliveryWMS = searchLastWMS.ObjectId;
                    result.IdLastDeliveryYMS = searchLastYMS.ObjectId;
                    result.NextShipmentDateIni = cldrInitialNextDate.SelectedDate;
                    result.NextShipmentDateEnd = cldrFinalNextDate.SelectedDate;
                    // An empty date text box becomes DateTime.MinValue; a non-empty one is parsed
                    // with DateTime.Parse.
                    result.YMSDateIni = (txtInitialLastDeliveryYMSDate.Text != string.Empty ? DateTime.Parse(txtInitialLastDeliveryYMSDate.Text) : DateTime.MinValue);
                    result.YMSDateEnd = (txtFinalLastDeliveryYMSDate.Text != string.Empty ? DateTime.Parse(txtFinalLastDeliveryYMSDate.Text) : DateTime.MinValue);
                    result.WmsDateIni = (txtInitialLastDeliveryWMSDate.Text != string.Empty ? DateTime.Parse(txtInitialLastDeliveryWMSDate.Text) : DateTime.MinValue);
                    result.WmsDateEnd = (txtFinalLastDeliveryWMSDate.Text != string.Empty ? DateTime.Parse(txtFinalLastDeliveryWMSDate.Text) : DateTime.MinValue);
                    result.Model = rblOptions.SelectedValue.Equals("C");
                    // An empty status value becomes -1; setParameters maps it back to index 0.
                    result.Status = int.Parse(cmbStatus.Value.Equals(string.Empty) ? "-1" : cmbStatus.Value);
                    result.IdCompany = login.IdCompany;
                    // Index 0 gives null, index 1 gives true, and any other index gives false.
                    result.WithConf = rblWithConf.SelectedIndex == 0 ? (bool?)null : (rblWithConf.SelectedIndex == 1);
                    // The ordering fields are set only when an order column is chosen; otherwise
                    // they keep the finder's defaults.
                    if (cmbOrderBy.SelectedValue != "-1")
                    {
                        result.OrderByStatus = bool.Parse(cmbOrderBy.SelectedValue.ToString());
                        result.OrderByAsc = bool.Parse(rblOrderBy.SelectedValue.ToString());
                    }
                    // For type "P" the supplier id always comes from the session's IdEntidad,
                    // whatever the supplier control holds.
                    if (Session["Tipo"].ToString() == "P")
                    {
                        result.IdSupplier = int.Parse(Session["IdEntidad"].ToString());
                    }
                }
                else
                {
                    // The stored finder is removed after being read, so later searches build a
                    // fresh one from the controls.
                    result = (MaxMinConsoleFinder)Session["MaxMinConsoleFinder"];
                    Session.Remove("MaxMinConsoleFinder");
                }
                return result;
            }
        }
        /// <summary>
        /// Copies the stored finder back into the filter controls. It runs before the getter
        /// removes the session entry.
        /// </summary>
        private void setParameters()
        {
            MaxMinConsoleFinder maxMinConsoleFinder = (MaxMinConsoleFinder)Session["MaxMinConsoleFinder"];
            searchPartModelNo.ValidateAndFill(maxMinConsoleFinder.IdPartModel);
            searchSupplier.ValidateAndFill(maxMinConsoleFinder.IdSupplier);
            searchDestinationLocation.ValidateAndFill(maxMinConsoleFinder.IdLocation);
            searchNextBLNo.ValidateAndFill(maxMinConsoleFinder.IdNextShipmentBL);
            SearchNextInvoice.ValidateAndFill(maxMinConsoleFinder.IdNextShipmentInvoice);
            searchLastWMS.ValidateAndFill(maxMinConsoleFinder.IdLastDeliveryWMS);
            searchLastYMS.ValidateAndFill(maxMinConsoleFinder.IdLastDeliveryYMS);

            // DateTime.MinValue shows as an empty box; other dates are formatted with the
            // DateFormat resource.
            txtInitialNextDate.Text = (maxMinConsoleFinder.NextShipmentDateIni != DateTime.MinValue ? ((DateTime)maxMinConsoleFinder.NextShipmentDateIni).ToString(Resources.SupplyTrack.DateFormat) : string.Empty);
            txtFinalNextDate.Text = (maxMinConsoleFinder.NextShipmentDateEnd != DateTime.MinValue ? ((DateTime)maxMinConsoleFinder.NextShipmentDateEnd).ToString(Resources.SupplyTrack.DateFormat) : string.Empty);
            txtInitialLastDeliveryYMSDate.Text = (maxMinConsoleFinder.YMSDateIni != DateTime.MinValue ? ((DateTime)maxMinConsoleFinder.YMSDateIni).ToString(Resources.SupplyTrack.DateFormat) : string.Empty);
            txtFinalLastDeliveryYMSDate.Text = (maxMinConsoleFinder.YMSDateEnd != DateTime.MinValue ? ((DateTime)maxMinConsoleFinder.YMSDateEnd).ToString(Resources.SupplyTrack.DateFormat) : string.Empty);
            txtInitialLastDeliveryWMSDate.Text = (maxMinConsoleFinder.WmsDateIni != DateTime.MinValue ? ((DateTime)maxMinConsoleFinder.WmsDateIni).ToString(Resources.SupplyTrack.DateFormat) : string.Empty);
            txtFinalLastDeliveryWMSDate.Text = (maxMinConsoleFinder.WmsDateEnd != DateTime.MinValue ? ((DateTime)maxMinConsoleFinder.WmsDateEnd).ToString(Resources.SupplyTrack.DateFormat) : string.Empty);

            rblOptions.SelectedValue = (maxMinConsoleFinder.Model ? "C" : "S");
            // The index is Status + 1, so a status of -1 selects index 0.
            cmbStatus.SelectedIndex = maxMinConsoleFinder.Status + 1;
            // Booleans are lower-cased to match the "true"/"false" item values added in Page_Load.
            // OrderByAsc is restored only when an order column was saved.
            cmbOrderBy.SelectedValue = maxMinConsoleFinder.OrderByStatus == null ? "-1" : maxMinConsoleFinder.OrderByStatus.Value.ToString().ToLower();
            if (maxMinConsoleFinder.OrderByStatus != null) rblOrderBy.SelectedValue = maxMinConsoleFinder.OrderByAsc.Value.ToString().ToLower();
        }
        #endregion
    }
}
