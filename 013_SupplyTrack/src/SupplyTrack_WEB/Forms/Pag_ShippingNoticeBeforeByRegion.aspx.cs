/*
 * Writes a DaysNotification value to part-supplier records of one region. The user picks a region,
 * and the first one is preselected on the first load. Five filter controls can narrow the list,
 * and getFilters joins them into one condition. Search checks the days filter, then fillRegionGrid
 * queries PartsXSupplierBLL and shows the Apply button only to users who hold the role. Apply
 * checks txtDaysNotification and then either updates every record matching the region and filters
 * at once, or updates each checked row on the page being shown; afterwards the grid is queried
 * again. Changing the region or pressing Clear calls clean, which resets the filters, the grid and
 * the messages.
 */
namespace SupplyTrack.WEB.Forms
{
    using System;
    using System.Configuration;
    using System.Data;
    using System.Resources;
    using System.Reflection;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using SupplyTrack.Objects;
    using SupplyTrack.BLL;

    public partial class Pag_ShippingNoticeBeforeByRegion : SupplyTrackPage
    {
        protected ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only created when the field is still null.
            if (LocRM == null)
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            if (!IsPostBack)
            {
                // Item values 1 to 6 are region ids; fillRegionGrid and btnApply_Click pass
                // int.Parse of the selected value as IdRegion.
                this.rblRegion.Items.Add(new ListItem(Resources.SupplyTrack.NorthAmerica, "1"));
                this.rblRegion.Items.Add(new ListItem(Resources.SupplyTrack.SAmerica, "2"));
                this.rblRegion.Items.Add(new ListItem(Resources.SupplyTrack.Europe, "3"));
                this.rblRegion.Items.Add(new ListItem(Resources.SupplyTrack.AfricaMiddleEast, "4"));
                this.rblRegion.Items.Add(new ListItem(Resources.SupplyTrack.AsiaPacific, "5"));
                this.rblRegion.Items.Add(new ListItem(Resources.SupplyTrack.CAmerica, "6"));
                // Preselecting the first item means a search on the first load already has a
                // region.
                this.rblRegion.SelectedIndex = 0;
            }
        }

        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            this.clean();
        }

        /// <summary>
        /// Clearing everything on a region change keeps the grid from showing rows of a region
        /// other than the selected one.
        /// </summary>
        protected void rblRegion_SelectedIndexChanged(object sender, EventArgs e) {
            this.clean();
        }

        protected void fillRegionGrid()
        {
            // With no region selected, nothing is queried and the grid and btnApply keep their
            // current state.
            if (this.rblRegion.SelectedValue != string.Empty)
            {
                LoginInfo objLoginInfo = SupplyTrackPage.getLoginInfo();
                PartsXSupplierFinder objFinder = new PartsXSupplierFinder();
                PartsXSupplierBLL objBLL = new PartsXSupplierBLL(objLoginInfo);

                objFinder.IdCompania = objLoginInfo.IdCompany;
                objFinder.IdRegion = int.Parse(this.rblRegion.SelectedValue);
                objFinder.Condition = this.getFilters();

                var results = objBLL.SelectPartsbyRegionShippingNoticeBefore(objFinder);
                grdRegions.DataSource = results;
                grdRegions.DataBind();
                // btnApply is shown only when rows came back and the user holds role 1402; in
                // every other case it is hidden.
                if (grdRegions.Rows.Count > 0)
                {
                    // The role check uses the login info stored in Session["objLoginInfo"], not
                    // the objLoginInfo fetched above.
                    SecurityBLL security = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                    if (security.IsInRole("1402"))
                    {
                        this.btnApply.Enabled = true;
                        this.btnApply.Visible = true;
                    }
                    else
                    {
                        // Without the role the button is hidden, but its Enabled value is left as
                        // it was.
                        this.btnApply.Visible = false;
                    }
                }
                else {
                    this.btnApply.Enabled = false;
                    this.btnApply.Visible = false;
                }
                // The grid is made visible even when the query returned no rows.
                grdRegions.Visible = true;
            }
        }

        /// <summary>
        /// Joins the non-empty Condition of each filter control with " and ", in this order: part
        /// description, part number, supplier number, supplier name, days. For example, a part
        /// number condition A and a supplier name condition B give "A and B". With no filters set,
        /// the result is an empty string.
        /// </summary>
        protected string getFilters() {
            string condition = string.Empty;
            string Sfilter = string.Empty;

            if (this.FilterDescriptionPart.Condition != string.Empty)
                condition = this.FilterDescriptionPart.Condition;
            if (this.FilterNumberPart.Condition != string.Empty) {
                if (condition == string.Empty)
                    condition = this.FilterNumberPart.Condition;
                else
                    condition = condition + " and " + this.FilterNumberPart.Condition;
            }
            if (this.FilterNumberSupplier.Condition != string.Empty) {
                if (condition == string.Empty)
                    condition = this.FilterNumberSupplier.Condition;
                else
                    condition = condition + " and " + this.FilterNumberSupplier.Condition;
            }
            if (this.FilterNameSupplier.Condition != string.Empty)
            {
                if (condition == string.Empty)
                    condition = this.FilterNameSupplier.Condition;
                else
                    condition = condition + " and " + this.FilterNameSupplier.Condition;
            }

            if (this.FilterDays.Condition != string.Empty)
            {
                // A days filter of 0 becomes a null test: with Equal To, " = '0'" in the condition
                // is replaced by " is null", and with Not Equal To, " <> '0'" becomes " is not
                // null". For any operator not listed, Sfilter stays empty.
                if (this.FilterDays.FilterText == "0")
                {
                    switch (this.FilterDays.operador) 
                    {
                        case "Equal To":
                            Sfilter = this.FilterDays.Condition.Replace(" = '0'", " is null");
                            break;
                        case "Contains":
                            Sfilter = this.FilterDays.Condition.Replace(" like '%0%'", " is null");
                            break;
                        case "Not Equal To":
                            Sfilter = this.FilterDays.Condition.Replace(" <> '0'", " is not null");
                            break;
                        // The switch matches exact strings, so this case is kept apart from
                        // Contains; the replacement must include " not like" to match the longer
                        // text.
                        case "Does Not Contain":
                            Sfilter = this.FilterDays.Condition.Replace(" not like '%0%'", " is not null");
                            break;
                    }

                }
                else
                    Sfilter = this.FilterDays.Condition;

                if (condition == string.Empty)
                    condition = Sfilter;
                else
                    condition = condition + " and " + Sfilter;
            }
            return condition;
        }

        protected void clean() {
            this.btnApply.Visible = false;
            this.txtDaysNotification.Text = string.Empty;
            this.FilterDescriptionPart.clearData();
            this.FilterNumberPart.clearData();
            this.FilterNumberSupplier.clearData();
            this.FilterNameSupplier.clearData();
            this.FilterDays.clearData();
            if (this.lbRegisterFound.Text != string.Empty)
                this.lbRegisterFound.Text = string.Empty;
            // After Dispose, setting DataSource to null and calling DataBind leaves the grid with
            // no rows before it is hidden.
            this.grdRegions.Dispose();
            this.grdRegions.DataSource = null;
            this.grdRegions.DataBind();
            this.grdRegions.Visible = false;
            this.lblMensajes.Text = "";
            this.lblMensajesFiltro.Text = "";
        }

        protected void btnSearch_Click(object sender, EventArgs e) {
            this.lblMensajes.Text = "";
            this.lblMensajesFiltro.Text = "";

            // Search checks only the days filter; txtDaysNotification is checked only when Apply
            // is pressed.
            if (!this.isvalidFilterDays())
                return;
            this.fillRegionGrid();

        }

        protected bool isvalidDaysNotification()
        {
            try {
                // Empty text sets the EmpyDaysNotification message. Text that is not an integer,
                // such as "abc", or that overflows int, such as "99999999999", throws inside the
                // try and is handled by the catch.
                if (this.txtDaysNotification.Text != string.Empty)
                    int.Parse(this.txtDaysNotification.Text);
                else {
                    this.lblMensajes.Text = Resources.SupplyTrack.EmpyDaysNotification;
                    return false;
                }
            }
            catch 
            {
                this.lblMensajes.Text = Resources.SupplyTrack.InvalidDaysNotification;
                // The rejected text is cleared, so the user has to enter it again.
                this.txtDaysNotification.Text = string.Empty;
                return false;
            }
            return true;
        }

        protected bool isvalidFilterDays() {
            try
            {
                // An empty days filter passes. A value such as "abc" sets InvalidFilterInteger,
                // clears the filter and blocks the search.
                if (this.FilterDays.FilterText != string.Empty)
                    int.Parse(this.FilterDays.FilterText);

            }
            catch 
            {
                this.lblMensajesFiltro.Text = Resources.SupplyTrack.InvalidFilterInteger;
                FilterDays.clearData();
                return false;            
            }
            return true;
        }

        protected void btnApply_Click(object sender, EventArgs e) {
            this.lblMensajes.Text = "";
            this.lblMensajesFiltro.Text = "";
            if (!this.isvalidDaysNotification())
                return;

            LoginInfo objLoginInfo = SupplyTrackPage.getLoginInfo();
            int daysNotification = 0;
            // isvalidDaysNotification has just parsed this same text, so this parse succeeds.
            daysNotification = int.Parse(this.txtDaysNotification.Text);
            
            // The select-all checkbox in the header row decides between one bulk update and a
            // row-by-row update.
            CheckBox chkSelectAll = (CheckBox)grdRegions.HeaderRow.FindControl("SelectAll");
            if (chkSelectAll != null)
            {
                // The bulk update sends the region and the same filter condition to the BLL, so it
                // covers every matching record, including rows on other grid pages.
                if (chkSelectAll.Checked)
                {
                    PartsXSupplier objPartXSupplier = new PartsXSupplier();
                    PartsXSupplierBLL objBLL = new PartsXSupplierBLL(objLoginInfo);
                    objPartXSupplier.IdCompania = objLoginInfo.IdCompany;
                    objPartXSupplier.IdRegion = int.Parse(this.rblRegion.SelectedValue);
                    objPartXSupplier.DaysNotification = daysNotification;
                    objPartXSupplier.Condition = this.getFilters();
                    objBLL.UpdatebyRegionShippingNoticeBefore(objPartXSupplier);
                }
                else {
                    int idParteProveedor = -1;
                    PartsXSupplier objPartXSupplier = new PartsXSupplier();
                    PartsXSupplierBLL objBLL = new PartsXSupplierBLL(objLoginInfo);
                    // GridView.Rows holds only the rows of the page being shown, so only checked
                    // rows on that page are updated. The one objPartXSupplier is reused, with
                    // IdParteProveedor overwritten for each row.
                    foreach (GridViewRow row in grdRegions.Rows) {
                        CheckBox chkSelect = (CheckBox)row.FindControl("cbSelect");
                        if (chkSelect.Checked)
                        {
                            Label rowMasterPart = (Label)row.FindControl("lblIdParteProveedor");
                            if (rowMasterPart != null)
                            {
                                idParteProveedor = int.Parse(rowMasterPart.Text);
                                objPartXSupplier.IdParteProveedor = idParteProveedor;
                                objPartXSupplier.DaysNotification = daysNotification;
                                objBLL.UpdatebyPartXSupplierDaysNotificationReleases(objPartXSupplier);
                            }
                        }
                    }
                }
                // Querying again shows the new values and sets btnApply once more.
                this.fillRegionGrid();
            }
        }

        protected void grdRegions_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The grid keeps no data between postbacks, so after the page index changes it is
            // queried and bound again with the current region and filters.
            this.grdRegions.PageIndex = e.NewPageIndex;
            fillRegionGrid();
        }

        protected void grdRegions_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // The header row already exists when data rows are bound, so the select-all
                // checkbox can be found here.
                CheckBox chkSelectAll = (CheckBox)grdRegions.HeaderRow.FindControl("SelectAll");
                if (chkSelectAll != null)
                {
                    CheckBox chkRows = (CheckBox)e.Row.FindControl("cbSelect");
                    // Each row checkbox calls the client function ChecarItems with the client ids
                    // of the select-all checkbox and the grid.
                    if (chkRows != null)
                        chkRows.Attributes.Add("onclick", "ChecarItems(this,'" + chkSelectAll.ClientID + "','" + grdRegions.ClientID + "');");
                }
            }
        } 
    }
}
