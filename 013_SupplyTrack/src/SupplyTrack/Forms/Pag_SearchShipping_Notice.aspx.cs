/*
 * Lets a user search shipping notices, view them in a grid, delete them and open the add/edit
 * page. On first load it sets the New button's visibility from role checks, fills the
 * transport-type list and binds an empty grid. Search reads the filter controls into a
 * ShippingNotice finder, queries ShippingNoticeBLL, then narrows the results in memory by status,
 * shipping-date range and folio before rebinding the grid. The static status field carries the
 * last chosen status between calls, so DeleteShippingNotice can rerun Search with the same filters
 * after a delete. onRowDataBound rewrites the date, company and status cells of each row as it
 * binds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using Obout.Grid;


namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Defines the <see cref="Pag_SearchShipping_Notice" />
    /// </summary>
    public partial class Pag_SearchShipping_Notice : SupplyTrackPage
    {
        /// <summary>
        /// Defines the status
        /// </summary>
        static string status = "Open";

        /// <summary>
        /// Defines the DateFrom
        /// </summary>
        private DateTime DateFrom;

        /// <summary>
        /// Defines the DateTo
        /// </summary>
        private DateTime DateTo;

        /// <summary>
        /// Defines the Folio
        /// </summary>
        private string Folio;

        /// <summary>
        /// Defines the LocRM
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        /// <summary>
        /// The Page_Load
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first GET, because the dropdown items, button visibility and
            // grid binding are then kept across postbacks.
            if (!Page.IsPostBack)
            {
                // The login info is read from session under "objLoginInfo" and cast directly, so
                // it must already be stored there.
                SecurityBLL securityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                // The New button is shown only when the user has role "1391" and lacks role
                // "1402"; both checks must pass.
                btnNew.Visible = securityBLL.IsInRole("1391") && !securityBLL.IsInRole("1402");

                txtTransportType.DataSource = (new CatalogoBLL(LoginInfo.CurrentLoginInfo)).SelectTipoTransporte(); ;
                txtTransportType.DataValueField = "idCatalogo";
                // Only the first two letters of the session culture are compared, so "en-US" and
                // "en-GB" both show the "name" column and any other culture shows "nombre".
                if ((Session["culture"].ToString().Substring(0, 2) == "en"))
                    txtTransportType.DataTextField = "name";
                else
                    txtTransportType.DataTextField = "nombre";
                txtTransportType.DataBind();
                // The "(---)" item with value "-1" means "no transport-type filter", and Search
                // checks for exactly that value.
                ListItem noTodos1 = new ListItem("(---)", "-1");

                // It is inserted at index 0 after DataBind, because binding would otherwise
                // replace it.
                txtTransportType.Items.Insert(0, noTodos1);

                // Binding a null list on first load sets up the grid for the session culture
                // before any search has run.
                FillObjects.FillOboutGrid(grdResults, null, Session["culture"].ToString());

            }

            // The ResourceManager is rebuilt on every request, postbacks included, with its base
            // name taken from the "AppStrings" app setting.
            LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationManager.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

        }


        /// <summary>
        /// The AddNewShippingNotice
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        protected void AddNewShippingNotice(object sender, EventArgs e)
        {
            String page = "Pag_AddShippingNotice.aspx";
            // The handler serves two kinds of sender: a LinkButton in a grid row, which edits that
            // notice, and any other control, which opens the page for a new notice.
            LinkButton btnAdd = sender as LinkButton;
            if (btnAdd != null)
            {
                // A row's link sits inside an Obout TemplateContainer, whose DataItem gives that
                // row's record.
                var container = btnAdd.NamingContainer as TemplateContainer;
                if (container != null)
                {
                    // For a row whose IdShippingNotice is 42 the target becomes
                    // "Pag_AddShippingNotice.aspx?IdShippingNotice=42".
                    page += "?IdShippingNotice=" + container.DataItem["IdShippingNotice"].ToString();
                    Response.Redirect(page);
                }
            }
            else
            {
                // A LinkButton that is not inside a TemplateContainer takes neither branch and
                // does not redirect.
                Response.Redirect(page);
            }
        }

        /// <summary>
        /// The ClearFilters
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        protected void ClearFilters(object sender, EventArgs e)
        {
            txtFolio.Text = string.Empty;
            txtEntryNumber.Text = string.Empty;
            txtSealNumber.Text = string.Empty;
            txtDriverName.Text = string.Empty;
            txtTrailerNumber.Text = string.Empty;
            // The status is reset to "All", but the static status field keeps its old value until
            // the next search made through a Button.
            radStatus.SelectedValue = "All";
            // new DateTime(0) is zero ticks, the same as DateTime.MinValue, and stands for an
            // empty calendar selection here.
            dteInitialDate.SelectedDate = new DateTime(0);
            txtDateFrom.Text = string.Empty;
            txtSalesOrder.valueID = string.Empty;
            txtSalesOrder.Text = string.Empty;
            dteFinalDate.SelectedDate = new DateTime(0);
            txtDateTo.Text = string.Empty;
        }

        /// <summary>
        /// The Search
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        protected void Search(object sender, EventArgs e)
        {
            ShippingNoticeBLL shippingNoticeBLL = new ShippingNoticeBLL(SupplyTrackPage.getLoginInfo());
            IList<ShippingNotice> shippingNoticeList;
            ShippingNotice finderShippingNotice = new ShippingNotice();
            // The status is refreshed only for a real button click with event args; calls such as
            // Search(this, null) from DeleteShippingNotice reuse the last status.
            if (sender is Button && e != null)
                status = radStatus.SelectedValue;
            finderShippingNotice.Folio = txtFolio.Text;
            // folioComparacion is the text used for the in-memory Contains match, while the
            // finder's Folio is sent to the BLL exactly as typed.
            string folioComparacion = txtFolio.Text;

            if (string.IsNullOrEmpty(finderShippingNotice.Folio))
            {
                folioComparacion = "";
            }
            else
            {
                // The folio is known to be non-empty here, so Substring(0, 1) always has a
                // character to read; a leading "%" is removed, so "%A12" matches on "A12".
                if (folioComparacion.Substring(0, 1).Equals("%"))
                {
                    folioComparacion = finderShippingNotice.Folio.Substring(1);
                }
                else
                {
                    folioComparacion = finderShippingNotice.Folio;
                }
            }

            finderShippingNotice.EntryNumber = txtEntryNumber.Text;
            finderShippingNotice.SealNumber = txtSealNumber.Text;
            finderShippingNotice.IdCompany = getLoginInfo().IdCompany;
            finderShippingNotice.DriverName = txtDriverName.Text;
            finderShippingNotice.TrailerNumber = txtTrailerNumber.Text;
            DateTime dateFrom, dateTo;
            // A date that parses under the current culture is normalised to "yyyy-MM-dd"; text
            // that does not parse is kept as typed.
            finderShippingNotice.DateFrom = DateTime.TryParse(txtDateFrom.Text, out dateFrom) ? dateFrom.ToString("yyyy-MM-dd") : txtDateFrom.Text;
            finderShippingNotice.DateTo = DateTime.TryParse(txtDateTo.Text, out dateTo) ? dateTo.ToString("yyyy-MM-dd") : txtDateTo.Text;
            int val;
            // The sales-order filter is set only when valueID parses to a number above zero; empty
            // or non-numeric values leave IdOrdenCompra unset.
            if (int.TryParse(txtSalesOrder.valueID, out val))
            {
                if (val > 0)
                {
                    finderShippingNotice.IdOrdenCompra = val;
                }
            }
            // The "-1" placeholder item becomes a null IdTransportType, so no transport-type
            // filter is applied.
            if (txtTransportType.SelectedValue != "-1")
            {
                finderShippingNotice.IdTransportType = int.Parse(txtTransportType.SelectedValue.ToString());
            }
            else
            {
                finderShippingNotice.IdTransportType = null;
            }

            // The grid is rebound to an empty list before querying, so earlier results are cleared
            // before the new ones arrive.
            shippingNoticeList = null;
            FillObjects.FillOboutGrid(grdResults, shippingNoticeList, Session["culture"].ToString());

            // The non-short-circuit & evaluates all three checks, which gives the same result as
            // && here; this branch runs only when no date and no folio were given.
            if (string.IsNullOrEmpty(finderShippingNotice.DateFrom) & string.IsNullOrEmpty(finderShippingNotice.DateTo) & string.IsNullOrEmpty(finderShippingNotice.Folio))
            {
                // Each case sets Closed on the finder and also filters Closed again on the
                // returned list; a status value matching none of the cases leaves
                // shippingNoticeList null.
                switch (status)
                {
                    case "Open":
                        finderShippingNotice.Closed = false;
                        shippingNoticeList = shippingNoticeBLL.Select(finderShippingNotice).Where(s => s.Closed == false).ToList();
                        break;
                    case "Closed":
                        finderShippingNotice.Closed = true;
                        shippingNoticeList = shippingNoticeBLL.Select(finderShippingNotice).Where(s => s.Closed == true).ToList();
                        break;
                    case "All":
                        shippingNoticeList = shippingNoticeBLL.Select(finderShippingNotice).ToList();
                        break;
                }

            }
            else
            {
                // From here on at least one of DateFrom, DateTo or Folio is set, and each
                // combination picks its own in-memory filter on top of the BLL query.
                switch (status)
                {
                    case "Open":
                        // With no folio, at least one date must be set, so when DateFrom is empty
                        // DateTo is known to be present.
                        if (string.IsNullOrEmpty(finderShippingNotice.Folio))
                        {
                            if (string.IsNullOrEmpty(finderShippingNotice.DateFrom))
                            {
                                finderShippingNotice.Closed = false;
                                // The date bounds are inclusive: the "yyyy-MM-dd" strings are
                                // converted back with Convert.ToDateTime for each item and
                                // compared with <= or >=.
                                shippingNoticeList = shippingNoticeBLL.Select(finderShippingNotice).Where(s => s.ShippingDate <= Convert.ToDateTime(finderShippingNotice.DateTo) & s.Closed == false).ToList();
                            }
                            else if (string.IsNullOrEmpty(finderShippingNotice.DateTo))
                            {
                                finderShippingNotice.Closed = false;
                                shippingNoticeList = shippingNoticeBLL.Select(finderShippingNotice).Where(s => s.ShippingDate >= Convert.ToDateTime(finderShippingNotice.DateFrom) & s.Closed == false).ToList();
                            }
                            else
                            {
                                finderShippingNotice.Closed = false;
                                shippingNoticeList = shippingNoticeBLL.Select(finderShippingNotice).Where(s => s.ShippingDate >= Convert.ToDateTime(finderShippingNotice.DateFrom) & s.ShippingDate <= Convert.ToDateTime(finderShippingNotice.DateTo) & s.Closed == false).ToList();
                            }
                        }
                        else
                        {
                            // With a folio given, both dates may still be empty, so this branch
                            // matches on the folio alone.
                            if (string.IsNullOrEmpty(finderShippingNotice.DateFrom) & string.IsNullOrEmpty(finderShippingNotice.DateTo))
                            {
                                finderShippingNotice.Closed = false;
                                // String.Contains is case-sensitive, so folio "a12" does not match
                                // a stored "A12".
                                shippingNoticeList = shippingNoticeBLL.Select(finderShippingNotice).Where(s => s.Folio.Contains(folioComparacion) & s.Closed == false).ToList();
                            }
                            else if (string.IsNullOrEmpty(finderShippingNotice.DateFrom))
                            {
                                finderShippingNotice.Closed = false;
                                shippingNoticeList = shippingNoticeBLL.Select(finderShippingNotice).Where(s => s.ShippingDate <= Convert.ToDateTime(finderShippingNotice.DateTo) & s.Folio.Contains(folioComparacion) & s.Closed == false).ToList();
                            }
                            else if (string.IsNullOrEmpty(finderShippingNotice.DateTo))
                            {
                                finderShippingNotice.Closed = false;
                                shippingNoticeList = shippingNoticeBLL.Select(finderShippingNotice).Where(s => s.ShippingDate >= Convert.ToDateTime(finderShippingNotice.DateFrom) & s.Folio.Contains(folioComparacion) & s.Closed == false).ToList();
                            }
                            else
                            {
                                finderShippingNotice.Closed = false;
                                shippingNoticeList = shippingNoticeBLL.Select(finderShippingNotice).Where(s => s.ShippingDate >= Convert.ToDateTime(finderShippingNotice.DateFrom) & s.ShippingDate <= Convert.ToDateTime(finderShippingNotice.DateTo) & s.Folio.Contains(folioComparacion) & s.Closed == false).ToList();
                            }
                        }

                        break;
                    // "Closed" repeats the "Open" branch structure but requires Closed == true.
                    case "Closed":
                        if (string.IsNullOrEmpty(finderShippingNotice.Folio))
                        {
                            if (string.IsNullOrEmpty(finderShippingNotice.DateFrom))
                            {
                                finderShippingNotice.Closed = true;
                                shippingNoticeList = shippingNoticeBLL.Select(finderShippingNotice).Where(s => s.ShippingDate <= Convert.ToDateTime(finderShippingNotice.DateTo) & s.Closed == true).ToList();
                            }
                            else if (string.IsNullOrEmpty(finderShippingNotice.DateTo))
                            {
                                finderShippingNotice.Closed = true;
                                shippingNoticeList = shippingNoticeBLL.Select(finderShippingNotice).Where(s => s.ShippingDate >= Convert.ToDateTime(finderShippingNotice.DateFrom) & s.Closed == true).ToList();
                            }
                            else
                            {
                                finderShippingNotice.Closed = true;
                                shippingNoticeList = shippingNoticeBLL.Select(finderShippingNotice).Where(s => s.ShippingDate >= Convert.ToDateTime(finderShippingNotice.DateFrom) & s.ShippingDate <= Convert.ToDateTime(finderShippingNotice.DateTo) & s.Closed == true).ToList();
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(finderShippingNotice.DateFrom) & string.IsNullOrEmpty(finderShippingNotice.DateTo))
                            {
                                finderShippingNotice.Closed = true;
                                shippingNoticeList = shippingNoticeBLL.Select(finderShippingNotice).Where(s => s.Folio.Contains(folioComparacion) & s.Closed == true).ToList();
                            }
                            else if (string.IsNullOrEmpty(finderShippingNotice.DateFrom))
                            {
                                finderShippingNotice.Closed = true;
                                shippingNoticeList = shippingNoticeBLL.Select(finderShippingNotice).Where(s => s.ShippingDate <= Convert.ToDateTime(finderShippingNotice.DateTo) & s.Folio.Contains(folioComparacion) & s.Closed == true).ToList();
                            }
                            else if (string.IsNullOrEmpty(finderShippingNotice.DateTo))
                            {
                                finderShippingNotice.Closed = true;
                                shippingNoticeList = shippingNoticeBLL.Select(finderShippingNotice).Where(s => s.ShippingDate >= Convert.ToDateTime(finderShippingNotice.DateFrom) & s.Folio.Contains(folioComparacion) & s.Closed == true).ToList();
                            }
                            else
                            {
                                finderShippingNotice.Closed = true;
                                shippingNoticeList = shippingNoticeBLL.Select(finderShippingNotice).Where(s => s.ShippingDate >= Convert.ToDateTime(finderShippingNotice.DateFrom) & s.ShippingDate <= Convert.ToDateTime(finderShippingNotice.DateTo) & s.Folio.Contains(folioComparacion) & s.Closed == true).ToList();
                            }
                        }
                        break;
                    // "All" leaves the finder's Closed unset and applies no Closed filter, only
                    // the date and folio filters.
                    case "All":
                        if (string.IsNullOrEmpty(finderShippingNotice.Folio))
                        {
                            if (string.IsNullOrEmpty(finderShippingNotice.DateFrom))
                            {
                                shippingNoticeList = shippingNoticeBLL.Select(finderShippingNotice).Where(s => s.ShippingDate <= Convert.ToDateTime(finderShippingNotice.DateTo)).ToList();
                            }
                            else if (string.IsNullOrEmpty(finderShippingNotice.DateTo))
                            {
                                shippingNoticeList = shippingNoticeBLL.Select(finderShippingNotice).Where(s => s.ShippingDate >= Convert.ToDateTime(finderShippingNotice.DateFrom)).ToList();
                            }
                            else
                            {
                                shippingNoticeList = shippingNoticeBLL.Select(finderShippingNotice).Where(s => s.ShippingDate >= Convert.ToDateTime(finderShippingNotice.DateFrom) & s.ShippingDate <= Convert.ToDateTime(finderShippingNotice.DateTo)).ToList();
                            }
                        }
                        else
                        {
                            // Both dates empty, so only the folio Contains filter applies.
                            if (string.IsNullOrEmpty(finderShippingNotice.DateFrom) & string.IsNullOrEmpty(finderShippingNotice.DateTo))
                            {
                                shippingNoticeList = shippingNoticeBLL.Select(finderShippingNotice).Where(s => s.Folio.Contains(folioComparacion)).ToList();
                            }
                            else if (string.IsNullOrEmpty(finderShippingNotice.DateFrom))
                            {
                                shippingNoticeList = shippingNoticeBLL.Select(finderShippingNotice).Where(s => s.ShippingDate <= Convert.ToDateTime(finderShippingNotice.DateTo) & s.Folio.Contains(folioComparacion)).ToList();
                            }
                            else if (string.IsNullOrEmpty(finderShippingNotice.DateTo))
                            {
                                shippingNoticeList = shippingNoticeBLL.Select(finderShippingNotice).Where(s => s.ShippingDate >= Convert.ToDateTime(finderShippingNotice.DateFrom) & s.Folio.Contains(folioComparacion)).ToList();
                            }
                            else
                            {
                                shippingNoticeList = shippingNoticeBLL.Select(finderShippingNotice).Where(s => s.ShippingDate >= Convert.ToDateTime(finderShippingNotice.DateFrom) & s.ShippingDate <= Convert.ToDateTime(finderShippingNotice.DateTo) & s.Folio.Contains(folioComparacion)).ToList();
                            }
                        }
                        break;
                }
            }

            // The grid is made visible even when the list is null or empty.
            this.grdResults.Visible = true;

            SecurityBLL securityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
            // Column index 9, the tenth column, is shown only to users with role "1394", checked
            // again on every search.
            grdResults.Columns[9].Visible = securityBLL.IsInRole("1394");
            FillObjects.FillOboutGrid(grdResults, shippingNoticeList, Session["culture"].ToString());


        }

        /// <summary>
        /// The DeleteShippingNotice
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="GridRecordEventArgs"/></param>
        public void DeleteShippingNotice(object sender, GridRecordEventArgs e)
        {

            int id;
            DateTime ShippingDate;
            ShippingNoticeBLL shippingNoticeBLL = new ShippingNoticeBLL(SupplyTrackPage.getLoginInfo());
            // A ShippingDate or IdShippingNotice that does not parse leaves the default value,
            // MinValue or 0, in the object passed to the BLL.
            DateTime.TryParse(e.Record["ShippingDate"].ToString(), out ShippingDate);
            int.TryParse(e.Record["IdShippingNotice"].ToString(), out id);

            // The notice passed for deletion is rebuilt from the grid record's fields, not loaded
            // from the data store.
            ShippingNotice s = new ShippingNotice { IdShippingNotice = id, Folio = e.Record["Folio"].ToString(), ShippingDate = ShippingDate, EntryNumber = e.Record["EntryNumber"].ToString(), SealNumber = e.Record["SealNumber"].ToString(), DriverName = e.Record["DriverName"].ToString() };

            try
            {
                shippingNoticeBLL.PhysicalDelete(s);
            }
            catch (Exception ex)
            {
                // An exception whose message contains "relacion con ST_Facturas" is ignored and
                // the grid is simply refreshed; any other exception is rethrown.
                if (!ex.Message.Contains("relacion con ST_Facturas"))
                {
                    throw ex;
                }
            }

            // Passing the page as sender with null args makes Search keep the last status and
            // reread the other filters from the controls, so the grid refreshes with the same
            // criteria.
            Search(this, null);


        }


        /// <summary>
        /// The onRowDataBound
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="GridRowEventArgs"/></param>
        public void onRowDataBound(object sender, GridRowEventArgs e)
        {

            // These BLL and finder objects are created again for every bound row.
            EntidadBLL companyBLL = new EntidadBLL(SupplyTrackPage.getLoginInfo());
            UbicacionBLL warehouseBLL = new UbicacionBLL(SupplyTrackPage.getLoginInfo());
            EntidadFinder finderCompany = new EntidadFinder();
            int idwarehouse;
            // Cell 2 must hold text that Convert.ToDateTime can parse; it is rewritten as
            // month/day/year regardless of culture.
            DateTime shippingDate = Convert.ToDateTime((e.Row.Cells[2].Text));
            string data = String.Format("{0:MM/dd/yyyy}", shippingDate);
            e.Row.Cells[2].Text = (data);
            // Cell 10 holds the warehouse id; non-numeric text becomes 0, and then the company
            // cell is left unchanged.
            idwarehouse = int.TryParse(e.Row.Cells[10].Text, out idwarehouse) ? idwarehouse : 0;
            if (idwarehouse > 0)
            {
                // The company is found in two steps: the warehouse lookup gives its IdEntidad,
                // which is then used to fetch the entity.
                finderCompany.IdEntidad = warehouseBLL.Select(idwarehouse).IdEntidad;
                // First() throws InvalidOperationException if the entity lookup returns no rows;
                // otherwise cell 3 shows the first match's RazonSocial.
                e.Row.Cells[3].Text = companyBLL.SelectentityById(finderCompany).First().RazonSocial;
            }

            // Cell 8 holds the Closed flag as text; only an exact "True" maps to the Closed
            // resource string, and any other value, including empty, shows Open.
            if (e.Row.Cells[8].Text == "True")
            {
                e.Row.Cells[8].Text = Resources.SupplyTrack.Closed;
            }
            else
                e.Row.Cells[8].Text = Resources.SupplyTrack.Open;
        }
    }
}
