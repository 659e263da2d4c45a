/*
 * Lets a user pick a cargo order and record each of its packages as scanned. A package is scanned
 * either by entering a code into txtScannedItem or by a row button in grdScannedItems. The
 * selected order's id lives in hdfIdcargoOrderAutoComplete across postbacks. Each scan is checked
 * with CargoOrderDetailBLL and written by UpdateItemScanned through the dbo.UpdateScannedItem
 * stored procedure, after which LoadCargoOrderList reloads the grid. Once ExistsCargoOrderScanned
 * reports true, the scan box is disabled and traffic status is assigned to the shipments linked to
 * the order's port entries. The page requires role "1755", and the row button requires role
 * "1759".
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Resources;
using System.Reflection;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace SupplyTrack.WEB.Forms
{    
    public partial class Pag_ScanCargoOrder : SupplyTrackPage
    {
        /// <summary>
        /// Created on every Page_Load from the resource base name held in the AppStrings app
        /// setting.
        /// </summary>
        protected ResourceManager LocRM;

        /// <summary>
        /// Method for get the URLWS
        /// </summary>
        public string URLWSCargoOrder
        {
            // Builds the CargoOrder web service URL through Tools.WebService on each read of the
            // property.
            get
            {
                string url = new SupplyTrack.Tools.WebService().URLWS(SupplyTrack.Tools.WService.CargoOrder);
                return url;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            LoginInfo objLoginInfo = LoginInfo.CurrentLoginInfo;
            // Checked on every request. Response.Redirect with a single argument ends the current
            // response, so nothing below runs for users without the role.
            if (!new SecurityBLL(objLoginInfo).IsInRole("1755"))
            {
                Response.Redirect("~/Formas/noacceso.aspx");
            }

            if (!Page.IsPostBack)
            {
                if (!String.IsNullOrEmpty(hdfIdcargoOrderAutoComplete.Value))
                {
                    LoadCargoOrderList();
                    txtScannedItem.Text = String.Empty;
                    txtScannedItem.Focus();
                }
                // Menu=0 together with an IdCargoOrder query value preselects that order; both
                // values must be integers or Parse throws.
                if (Request.QueryString["Menu"] != null)
                {
                    if (int.Parse(Request.QueryString["Menu"]) == 0)
                    {
                        if (Request.QueryString["IdCargoOrder"] != null)
                        {
                            hdfIdcargoOrderAutoComplete.Value = Request.QueryString["IdCargoOrder"];
                            CargoOrderBLL objCargoOrderBLL = new CargoOrderBLL(objLoginInfo);
                            // Shows the order number in the search box, because later error
                            // messages substitute that text for {0}.
                            txtSearchCargoOrderAutoComplete.Text = objCargoOrderBLL.SelectCargoOrderById(Int32.Parse(hdfIdcargoOrderAutoComplete.Value)).CargoOrderNumber;
                            LoadCargoOrderList();
                        }
                    }
                }
            }
        }

        protected void btnSelectCargoOrder_OnClick(object sender, EventArgs e)
        {
            // The hidden field must hold an integer, or Parse throws; only a positive id loads the
            // list.
            if (int.Parse(hdfIdcargoOrderAutoComplete.Value) > 0)
            {
                LoadCargoOrderList();
                lblError.Text = String.Empty;
            }
        }

        /// <summary>
        /// Binds the order's scanned-item dataset to the grid and disables the scan box when
        /// ExistsCargoOrderScanned is true for the order. The box is then cleared and refocused for
        /// the next scan.
        /// </summary>
        protected void LoadCargoOrderList()
        {
            LoginInfo objLoginInfo = LoginInfo.CurrentLoginInfo;            
            DataSet ds = new DataSet();           
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@IdCargoOrder", int.Parse(hdfIdcargoOrderAutoComplete.Value));
            CargoOrderBLL cargoOrderBLL = new CargoOrderBLL(SupplyTrack.WEB.Forms.Pag_ScanCargoOrder.getLoginInfo());
            ds = cargoOrderBLL.GetScannedItems(param);
            
            grdScannedItems.DataSource = ds;
            grdScannedItems.DataBind();

            if (cargoOrderBLL.ExistsCargoOrderScanned(int.Parse(hdfIdcargoOrderAutoComplete.Value)))
            {
                txtScannedItem.Enabled = false;
            }
            else
            {
                txtScannedItem.Enabled = true;
            }

            txtScannedItem.Text = String.Empty;
            txtScannedItem.Focus();
        }

        /// <summary>
        /// Expects three dash-separated integers: for example "15-2-3" gives idPortEntryDetail 15,
        /// item 2 and bulto 3. Any other part count shows InformationNotCargoOrder with the order
        /// number in place of {0}, and a non-integer part throws and its message is shown.
        /// </summary>
        protected void btnScannedItem_OnClick(object sender, EventArgs e)
        {
            LoginInfo objLoginInfo = LoginInfo.CurrentLoginInfo;

            CargoOrderDetailBLL cargoOrderDetailBLL = new CargoOrderDetailBLL(objLoginInfo);
            CargoOrderDetail cargoOrderDetail = new CargoOrderDetail();
            String[] scannedItemSplit;
            int item = 0;
            int bulto = 0;
            int idPortEntryDetail = 0;
            scannedItemSplit = txtScannedItem.Text.Split('-');
            lblError.Text = String.Empty;
            if (scannedItemSplit.Length == 3)
            {
                try
                {
                    idPortEntryDetail = int.Parse(scannedItemSplit[0]);
                    item = Int32.Parse(scannedItemSplit[1]);
                    bulto = Int32.Parse(scannedItemSplit[2]);
                    if (!String.IsNullOrEmpty(hdfIdcargoOrderAutoComplete.Value))
                    {
                        cargoOrderDetail.IdPortEntryDetail = idPortEntryDetail;
                        cargoOrderDetail.IdCargoOrder = int.Parse(hdfIdcargoOrderAutoComplete.Value);

                        // The port entry detail must belong to the selected order, and its bulto
                        // must not already be scanned, before the stored procedure runs.
                        if (cargoOrderDetailBLL.ExistsCargoOrderByIdPortEntryDetail(cargoOrderDetail))
                        {
                            cargoOrderDetail.NoBulto = bulto;
                            if (!cargoOrderDetailBLL.ExistsBundleScanned(cargoOrderDetail))
                            {
                                UpdateItemScanned(Int32.Parse(hdfIdcargoOrderAutoComplete.Value), item, bulto, idPortEntryDetail);
                                LoadCargoOrderList();
                            }
                            else
                            {
                                lblError.Text = Resources.LogMessages.ScanCannotProcessed;
                            }
                        }
                        else
                        {
                            lblError.Text = Resources.SupplyTrack.InformationNotCargoOrder.Replace("{0}", txtSearchCargoOrderAutoComplete.Text);
                        }
                    }
                    else
                    {
                        lblError.Text = Resources.LogMessages.NoCargoOrderSelected;
                    }
                    txtScannedItem.Text = String.Empty;
                    txtScannedItem.Focus();
                }
                catch (Exception ex)
                {
                    txtScannedItem.Text = String.Empty;
                    txtScannedItem.Focus();
                    lblError.Text = ex.Message;
                }
            }
            else
            {
                txtScannedItem.Text = String.Empty;
                txtScannedItem.Focus();
                lblError.Text = Resources.SupplyTrack.InformationNotCargoOrder.Replace("{0}", txtSearchCargoOrderAutoComplete.Text);
            }
        }

        /// <summary>
        /// Runs dbo.UpdateScannedItem with the four values. If ExistsCargoOrderScanned is then
        /// true, it calls AsignarEstatusTrafico for each port entry of the order that has an
        /// IdShipmentTrafico. For each such entry it also creates a ShipmentCreatedHeader inside a
        /// using block, so that object is disposed right after its id is set.
        /// </summary>
        public void UpdateItemScanned(int IdCargoOrder, int Item, int NoBulto, int IdPortEntryDetail)
        {
            DataSet ds = new DataSet();
            SqlParameter[] param = new SqlParameter[4];
            param[0] = new SqlParameter("@IdCargoOrder", IdCargoOrder);
            param[1] = new SqlParameter("@Item", Item);
            param[2] = new SqlParameter("@NoBulto", NoBulto);
            param[3] = new SqlParameter("@IdPortEntryDetail", IdPortEntryDetail);
            DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.UpdateScannedItem", param);

            CargoOrderBLL cargoOrderBLL = new CargoOrderBLL(SupplyTrack.WEB.Forms.Pag_ScanCargoOrder.getLoginInfo());
            if (cargoOrderBLL.ExistsCargoOrderScanned(IdCargoOrder))
            {
                IList<PortEntry> portEntries = new List<PortEntry>();
                PortEntryBLL portEntryBLL = new PortEntryBLL(SupplyTrack.WEB.Forms.Pag_ScanCargoOrder.getLoginInfo()); ;
                portEntries = portEntryBLL.SelectPortEntryByIdCargoOrder(IdCargoOrder);
                foreach (PortEntry portEntry in portEntries)
                {
                    if (portEntry != null && portEntry.IdShipmentTrafico.HasValue)
                    {
                        ShipmentTraficoBLL.AsignarEstatusTrafico(portEntry.IdShipmentTrafico.Value);

                        using (SupplyTrack.Events.ShipmentCreatedHeader shipment = new Events.ShipmentCreatedHeader())
                        {
                            shipment.IdShipmentTrafico = portEntry.IdShipmentTrafico.Value;
                        }
                    }
                }
            }
        }

        protected void grdScannedItems_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            LoginInfo objLoginInfo = LoginInfo.CurrentLoginInfo;

            // RowIndex is -1 for header and footer rows, so only data rows are checked and
            // colored.
            if (e.Row.RowIndex >= 0)
            {
                Label lbl = e.Row.FindControl("lblBultoEsc") as Label;
                string text = lbl.Text;
                // Rows whose lblBultoEsc reads "True" turn light green and lose their lkbScan
                // button.
                if (text == "True")
                {
                    e.Row.BackColor = System.Drawing.Color.LightGreen;
                    e.Row.Cells[7].FindControl("lkbScan").Visible = false;
                }
            }
            // Runs for every row including the header, so without role "1759" the whole column 7
            // is hidden.
            if (!new SecurityBLL(objLoginInfo).IsInRole("1759"))
            {
                e.Row.Cells[7].Visible = false;
            }
        }

        /// <summary>
        /// Handles a manual scan from a row, taking the ids from the row's labels. Unlike the text
        /// path it calls UpdateItemScanned without the ExistsBundleScanned check, and label parse
        /// failures are not caught here.
        /// </summary>
        protected void grdScannedItems_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Scan")
            {
                lblError.Text = String.Empty;
                LoginInfo objLoginInfo = LoginInfo.CurrentLoginInfo;
                CargoOrderDetailBLL cargoOrderDetailBLL = new CargoOrderDetailBLL(objLoginInfo);
                CargoOrderDetail cargoOrderDetail = new CargoOrderDetail();

                // The LinkButton's NamingContainer is the GridViewRow that holds it.
                GridViewRow row = (GridViewRow)((LinkButton)e.CommandSource).NamingContainer;
                Label lblIdPortEntryDetail = row.FindControl("lblIdPortEntryDetail") as Label;
                Label lblItem = row.FindControl("lblItem") as Label;
                Label lblBulto = row.FindControl("lblBulto") as Label;
                int idPortEntryDetail = 0;
                int item = 0;
                int bulto = 0;
                idPortEntryDetail = int.Parse(lblIdPortEntryDetail.Text);
                item = int.Parse(lblItem.Text);
                bulto = int.Parse(lblBulto.Text);
                if (!String.IsNullOrEmpty(hdfIdcargoOrderAutoComplete.Value))
                {
                    cargoOrderDetail.IdPortEntryDetail = idPortEntryDetail;
                    cargoOrderDetail.IdCargoOrder = int.Parse(hdfIdcargoOrderAutoComplete.Value);
                    if (cargoOrderDetailBLL.ExistsCargoOrderByIdPortEntryDetail(cargoOrderDetail))
                    {
                        UpdateItemScanned(int.Parse(hdfIdcargoOrderAutoComplete.Value), item, bulto, idPortEntryDetail);
                        txtScannedItem.Text = String.Empty;
                        txtScannedItem.Focus();
                        LoadCargoOrderList();
                    }
                    else
                    {
                        lblError.Text = Resources.SupplyTrack.InformationNotCargoOrder.Replace("{0}", txtSearchCargoOrderAutoComplete.Text);
                    }
                }
                else
                {
                    lblError.Text = Resources.LogMessages.NoCargoOrderSelected;
                }
            }
        }
    }
}
