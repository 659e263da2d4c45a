/*
 * Shows two auto-refreshing grids of cargo orders: the orders returned for the monitor and the
 * most recently scanned ones, optionally limited to an office named in the query string. Page_Load
 * sets up the view on the first request, and CargarGrd queries both lists and binds them.
 * Page_Load does nothing on postback, so the ctlTimer tick is what repeats the load and refreshes
 * the last and next update labels. Binding each grid fires its ItemDataBound handler, which loads
 * the full cargo order for each row to build popup links, hides the scan column for users without
 * the role, and reformats the weight and departure-date cells.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CargoOrderMonitor : SupplyTrackPage
    {
        /// <summary>
        /// Office filter read from the IdOffice query string, or -1 when it is absent; a
        /// non-numeric value makes int.Parse throw.
        /// </summary>
        private int IdOffice
        {
            get
            {
                if (Request.QueryString["IdOffice"] != null)
                {
                    return int.Parse(Request.QueryString["IdOffice"].ToString());
                }
                else return -1;
            }
            set
            {
                IdOffice = value;
            }
        }       
        
        /// <summary>
        /// Row limit for the scanned-orders grid, read from the company's settings. Each read runs
        /// a new settings query, so Page_Load queries it twice (label and CargarGrd).
        /// </summary>
        public int MaxQtyRegisters
        {
	        get
	        {
                var loginInfo = LoginInfo.CurrentLoginInfo;
		        return (new SettingsBLL(loginInfo).SelectLastCargoOrderScan(loginInfo.IdCompany));
	        }
        }

        /// <summary>
        /// Refresh period used both as the timer interval, which the ASP.NET Timer takes in
        /// milliseconds, and as the offset for the next-update time; like MaxQtyRegisters it is
        /// fetched again on every read.
        /// </summary>
        public int TimeRefresh
        {
            get
            {
                var loginInfo = LoginInfo.CurrentLoginInfo;
                return (new SettingsBLL(loginInfo).SelectTimeRefreshCOM(loginInfo.IdCompany));
            }
        }        
      
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first request configures the page; later refreshes arrive through
            // OnTimerIntervalElapse.
            if(!IsPostBack)
            {
                // FullScreen decides which of the two buttons shows, and the logo appears only in
                // full-screen mode.
                btnFullScreen.Visible = !FullScreen;
                btnExitFullScreen.Visible = FullScreen;
                imgLogo.Visible = FullScreen;
                ctlTimer.Interval = TimeRefresh;              
             
                lblLastOrders.Text = string.Format(Resources.SupplyTrack.LastOrdersScanned, MaxQtyRegisters);
                CargarGrd();                
                
                // The time-zone suffix keeps the display name up to and including its first ')',
                // so "(UTC-06:00) Central Time" becomes "(UTC-06:00)". With no ')', IndexOf gives
                // -1, the length becomes 0 and the suffix is empty.
                lblLastUpdate.Text = DateTime.Now.ToString() + " " + TimeZoneInfo.Local.DisplayName.Substring(0, TimeZoneInfo.Local.DisplayName.IndexOf(')') + 1);                
                // The next-update time is now plus TimeRefresh milliseconds, so 60000 shows a time
                // one minute ahead. It is computed here, not read back from the timer.
                lblNextUpdate.Text = DateTime.Now.AddMilliseconds(TimeRefresh).ToString() + " " + TimeZoneInfo.Local.DisplayName.Substring(0, TimeZoneInfo.Local.DisplayName.IndexOf(')') + 1);
            }
        }
        
        /// <summary>
        /// Queries both lists with one shared parameters object, binds them to the two grids and
        /// toggles each grid's empty-list label separately.
        /// </summary>
        public void CargarGrd()
        {
            var loginInfo = LoginInfo.CurrentLoginInfo;

            CargoOrderBLL coBLL = new CargoOrderBLL(loginInfo);
            IList<CargoOrderMonitor> listCargoOrderMonitor = new List<CargoOrderMonitor>();
            IList<CargoOrderMonitor> listCargoOrderScanMonitor = new List<CargoOrderMonitor>();

            CargoOrderParams parameters = new CargoOrderParams();

            // Only a positive office id filters; the -1 default leaves IdOfficeLocation unset.
            if (IdOffice > 0)
            {
                parameters.IdOfficeLocation = IdOffice;
            }
            parameters.User = loginInfo.Login;
                      
            listCargoOrderMonitor = coBLL.SelectCargoOrderForMonitor(parameters);

            if (listCargoOrderMonitor.Count > 0)
            {
                lblNoCOM.Visible = false;
            }
            else
            {
                lblNoCOM.Visible = true;
            }

            // Qty is set after the first query, so it affects only the scanned list, while the
            // office and user filters set above apply to both queries.
            parameters.Qty = MaxQtyRegisters;
            listCargoOrderScanMonitor = coBLL.SelectCargoOrderScanned(parameters);


            if (listCargoOrderScanMonitor.Count > 0)
            {
                lblNoPend.Visible = false;
            }
            else
            {
                lblNoPend.Visible = true;
            }

            // Binding here raises grdCOM_ItemDataBound and grdScan_ItemDataBound once for each
            // item.
            grdCOM.DataSource = listCargoOrderMonitor;
            grdCOM.DataBind();

            grdScan.DataSource = listCargoOrderScanMonitor;
            grdScan.DataBind();
        }

        /// <summary>
        /// Visualizes the COM inner data grid
        /// </summary>
        /// <param name="sender" type="object">Inner DataGrid</param>
        /// <param name="e" type="DataGridItemEventArgs">Item arguments</param>
        protected void grdCOM_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            int IdCargoOrder = -1;

            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;

            // When cell 1 is not numeric, as in header and footer rows, TryParse sets the id to 0,
            // not -1.
            int.TryParse(e.Item.Cells[1].Text, out IdCargoOrder);

            if (e.Item.ItemType == ListItemType.Header)
            {
                // Header cell 12 is hidden for users without the role so that the header matches
                // the data rows, which hide the same cell in the else branch below.
                if (!new SecurityBLL(loginInfo).IsInRole("1758"))
                {
                    e.Item.Cells[12].Visible = false;
                }                
            }                        

            // Only data rows are formatted; header, footer and separator rows fall through.
            if (e.Item.ItemType == ListItemType.Item ||
                e.Item.ItemType == ListItemType.AlternatingItem ||
                e.Item.ItemType == ListItemType.SelectedItem)
            {
                CargoOrderBLL coBLL = new CargoOrderBLL(loginInfo);
                CargoOrder cargoOrder = new CargoOrder();
                // Each data row costs one SelectCargoOrderById call, plus a SecurityBLL role check
                // below.
                cargoOrder = coBLL.SelectCargoOrderById(IdCargoOrder);

                /* Buttons */
                //Button
                LinkButton linkCo = (LinkButton)e.Item.Cells[2].FindControl("lkbCargoOrderNumber");
                // The client script opens the order in a named popup and returns false, which
                // stops the LinkButton from posting back. Because the window name 'CargoOrder' is
                // reused, later clicks load into the same window.
                linkCo.OnClientClick = "window.open('Pag_CargoOrder.aspx?Menu=0&Id=" +
                    cargoOrder.IdCargoOrder + "&OperationType=" + cargoOrder.OperationType + "','CargoOrder','" +
                    "width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');" +
                    "return false;";

                if (new SecurityBLL(loginInfo).IsInRole("1758"))
                {
                    //Button Scan
                    Button btnC = (Button)e.Item.Cells[12].FindControl("btnScan");
                    // The click script is attached only when the row's cell contains the btnScan
                    // button.
                    if (btnC != null)
                    {
                        string strOnClick = "window.open('Pag_ScanCargoOrder.aspx?Menu=0&IdCargoOrder=" + cargoOrder.IdCargoOrder +
                        "','ScanCargoOrder','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');" +
                        "return false;";
                        btnC.OnClientClick = strOnClick;
                    }                                       
                }
                else
                {
                    e.Item.Cells[12].Visible = false;
                }

                //Columna Net Weight 
                if (!String.IsNullOrEmpty(e.Item.Cells[8].Text))                    
                {
                    // The custom format "0,0.0000" groups thousands, keeps at least two integer
                    // digits and exactly four decimals, so 1234.5 becomes 1,234.5000 and 5 becomes
                    // 05.0000, with separators taken from the current culture.
                    e.Item.Cells[8].Text =
                        String.Format("{0:0,0.0000}", Decimal.Parse(e.Item.Cells[8].Text));
                }
                //Columna Tot Weight 
                if (!String.IsNullOrEmpty(e.Item.Cells[9].Text))
                {
                    e.Item.Cells[9].Text =
                        String.Format("{0:0,0.0000}", Decimal.Parse(e.Item.Cells[9].Text));
                }

                Label lblDepartureDate = (Label)e.Item.Cells[10].FindControl("lblDepartureDate");
                // An empty label or the "&nbsp;" placeholder means no date. Any other text must
                // parse as a date in the current culture, or DateTime.Parse throws.
                var departureDate = !String.IsNullOrEmpty(lblDepartureDate.Text) && lblDepartureDate.Text != "&nbsp;"
                    ? new Nullable<DateTime>(DateTime.Parse(lblDepartureDate.Text)) : null;

                if (departureDate != null)
                {
                    // Rewritten as the culture's short date plus a 24-hour HH:mm time, which drops
                    // seconds: a time of 14:05:37 shows as its date followed by 14:05.
                    lblDepartureDate.Text = departureDate != null ? departureDate.Value.ToShortDateString() + " " + departureDate.Value.ToString("HH:mm") : string.Empty;
                }
            }
        }

        /// <summary>
        /// Visualizes the scan COM inner data grid
        /// </summary>
        /// <param name="sender" type="object">Inner DataGrid</param>
        /// <param name="e" type="DataGridItemEventArgs">Item arguments</param>
        protected void grdScan_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            int IdCargoOrder = -1;

            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;

            // Rows are handled as in grdCOM_ItemDataBound, without the header step or the scan
            // button, so this grid must use the same cell positions 1, 2, 8, 9 and 10.
            int.TryParse(e.Item.Cells[1].Text, out IdCargoOrder);

            if (e.Item.ItemType == ListItemType.Item ||
                e.Item.ItemType == ListItemType.AlternatingItem ||
                e.Item.ItemType == ListItemType.SelectedItem)
            {
                CargoOrderBLL coBLL = new CargoOrderBLL(loginInfo);
                CargoOrder cargoOrder = new CargoOrder();
                cargoOrder = coBLL.SelectCargoOrderById(IdCargoOrder);

                /* Buttons */
                //Button                
                LinkButton linkCo = (LinkButton)e.Item.Cells[2].FindControl("lkbCargoOrderNumber");
                linkCo.OnClientClick = "window.open('Pag_CargoOrder.aspx?Menu=0&Id=" +
                    cargoOrder.IdCargoOrder + "&OperationType=" + cargoOrder.OperationType + "','CargoOrder','" +
                    "width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');" +
                    "return false;";                

                //Columna Net Weight 
                if (!String.IsNullOrEmpty(e.Item.Cells[8].Text))
                {
                    e.Item.Cells[8].Text =
                        String.Format("{0:0,0.0000}", Decimal.Parse(e.Item.Cells[8].Text));
                }
                //Columna Tot Weight 
                if (!String.IsNullOrEmpty(e.Item.Cells[9].Text))
                {
                    e.Item.Cells[9].Text =
                        String.Format("{0:0,0.0000}", Decimal.Parse(e.Item.Cells[9].Text));
                }

                Label lblDepartureDate = (Label)e.Item.Cells[10].FindControl("lblDepartureDate");
                var departureDate = !String.IsNullOrEmpty(lblDepartureDate.Text) && lblDepartureDate.Text != "&nbsp;"
                    ? new Nullable<DateTime>(DateTime.Parse(lblDepartureDate.Text)) : null;

                if (departureDate != null)
                {
                    lblDepartureDate.Text = departureDate != null ? departureDate.Value.ToShortDateString() + " " + departureDate.Value.ToString("HH:mm") : string.Empty;
                }
            }
        }

        /// <summary>
        /// Timer tick: reloads both grids and restamps the labels with the same time-zone suffix
        /// and next-refresh arithmetic as Page_Load.
        /// </summary>
        protected void OnTimerIntervalElapse(object sender, EventArgs e)
        {
            CargarGrd();            

            lblLastUpdate.Text = DateTime.Now.ToString() + " " + TimeZoneInfo.Local.DisplayName.Substring(0, TimeZoneInfo.Local.DisplayName.IndexOf(')') + 1);            
            lblNextUpdate.Text = DateTime.Now.AddMilliseconds(TimeRefresh).ToString() + " " + TimeZoneInfo.Local.DisplayName.Substring(0, TimeZoneInfo.Local.DisplayName.IndexOf(')') + 1);
        }
    }    
}
