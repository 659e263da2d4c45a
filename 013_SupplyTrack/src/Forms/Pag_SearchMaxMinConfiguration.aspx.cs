/*
 * Lets the user search max/min configurations by supplier or customer, part or model, and a date
 * range, and shows the matches in a paged grid. The first load sets up the search control modes,
 * the grid headers and the option list, and defaults the end date to today in the session culture.
 * The option list switches both search controls between part/supplier and model/customer mode, and
 * their Validated events report failures in lblErrors. Search and paging both rebuild the finder
 * from the current control values and rebind the grid, while upd_Load copies the date textboxes
 * into the calendars on each postback.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchMaxMinConfiguration : SupplyTrackPage
    {
        #region _Public properties
        /// <summary>
        /// True when option "S" (part/supplier) is selected and false for "C" (model/customer); the
        /// validation and option-change handlers use it to choose labels, types and not-found
        /// messages.
        /// </summary>
        protected bool IsPartSupplier
        {
            get { return this.rblOptions.SelectedValue == "S"; }
        }
        #endregion
              
        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Reset on every request so that only errors from this round trip are shown.
                this.lblErrors.Text = string.Empty;
                // Setup runs only on the first request; on postbacks view state keeps these
                // values, and adding the list items again would duplicate them.
                if (!IsPostBack)
                {
                    this.searchSupplierCustomer.Type = SupplyTrackEntityType.Supplier;
                    this.searchPartModel.Type = SupplyTrackSearchPartModelType.Part;

                    // Columns are addressed by position and column 0 is left as declared, so
                    // reordering the grid columns in markup shifts which header each resource
                    // lands on.
                    this.grdMaxMinConfig.Columns[1].HeaderText = Resources.SupplyTrack.SupplierLocation;
                    this.grdMaxMinConfig.Columns[2].HeaderText = Resources.SupplyTrack.PartModel;
                    this.grdMaxMinConfig.Columns[3].HeaderText = Resources.SupplyTrack.InitialDate;
                    this.grdMaxMinConfig.Columns[4].HeaderText = Resources.SupplyTrack.EndDate;
                    
                    this.rblOptions.Items.Add(new ListItem(Resources.SupplyTrack.PartSupplier, "S"));
                    // Selected right after the first item is added, so "S" is the default and
                    // IsPartSupplier starts true, matching the Supplier and Part types set above.
                    this.rblOptions.SelectedValue = "S";
                    this.rblOptions.Items.Add(new ListItem(Resources.SupplyTrack.ModelCustomer, "C"));

                    this.searchPartModel.ReferenceNumberLabelText = Resources.SupplyTrack.Part;
                    this.searchSupplierCustomer.ReferenceNumberLabelText = Resources.SupplyTrack.Supplier;
                    
                    // Uses the short date pattern ("d") of the session culture, which
                    // LoadMaxMinConfig parses back with the same culture; Session["culture"] must
                    // hold a culture name or ToString throws.
                    this.txtEndDate.Text = DateTime.Now.ToString("d", System.Globalization.CultureInfo.CreateSpecificCulture(Session["culture"].ToString()));
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblErrors.Text = base.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            // Reloading the page with endResponse true starts a fresh non-postback request, so
            // Page_Load rebuilds every field instead of each control being cleared one by one.
            Response.Redirect("Pag_SearchMaxMinConfiguration.aspx", true); 
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                LoadMaxMinConfig();
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblErrors.Text = base.getSupplyTrackErrorMessage(ex.Message);
            }
 
        }

        /// <summary>
        /// Sets only the filters the user supplied: search controls report -1 when nothing is
        /// chosen, and blank date boxes are skipped, so the finder keeps its own defaults for those
        /// fields.
        /// </summary>
        private void LoadMaxMinConfig()
        {
            try
            {
                MaxMinConfigFinder finder = new MaxMinConfigFinder();
                MaxMinConfigBLL blLL = new MaxMinConfigBLL(getLoginInfo());
                if (!(this.searchSupplierCustomer.ObjectId == -1)) finder.IdSupplierCustomer = this.searchSupplierCustomer.ObjectId;
                if (!(this.searchPartModel.ObjectId == -1)) finder.IdPartModel = this.searchPartModel.ObjectId;
                // Parsing uses the session culture's date format; text that does not parse throws
                // FormatException, which is not a SupplyTrackValidationException and so is not
                // caught here.
                if (!(this.txtInitialDate.Text.Trim().Equals(string.Empty))) finder.StartDate = DateTime.Parse(this.txtInitialDate.Text.Trim(), System.Globalization.CultureInfo.CreateSpecificCulture(Session["culture"].ToString()).DateTimeFormat);
                if (!(this.txtEndDate.Text.Trim().Equals(string.Empty))) finder.EndDate = DateTime.Parse(this.txtEndDate.Text.Trim(), System.Globalization.CultureInfo.CreateSpecificCulture(Session["culture"].ToString()).DateTimeFormat);
                // The results table is shown before binding, so it appears even when the query
                // returns no rows.
                this.tblGrid.Visible = true;
                this.grdMaxMinConfig.DataSource = blLL.Select(finder);
                this.grdMaxMinConfig.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblErrors.Text = base.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void grdMaxMinConfig_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                // The page index is set before the query runs again, so the current filter values,
                // including any edited since the last search, decide what the new page shows.
                this.grdMaxMinConfig.PageIndex = e.NewPageIndex;
                LoadMaxMinConfig();
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblErrors.Text = base.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void searchPartModel_Validated(object sender, SupplyTrackSearchControlEventArgs<ParteModelo> e)
        {
            try
            {
                // Only failures write a message; an exception's message takes priority over the
                // not-found text, which follows the current mode.
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        this.lblErrors.Text = base.getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        this.lblErrors.Text = IsPartSupplier ? Resources.Errors.PartNotFound : Resources.Errors.ModelNotFound;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblErrors.Text = base.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void searchSupplierCustomer_Validated(object sender, SupplyTrackSearchControlEventArgs<Entidad> e)
        {
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        this.lblErrors.Text = base.getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        this.lblErrors.Text = IsPartSupplier ? Resources.Errors.SupplierNotFound : Resources.Errors.CustomerNotFound;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblErrors.Text = base.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void rblOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Both selections are cleared before the types change, so an id chosen in one mode
                // (for example a supplier) is not sent as a customer id in the next search.
                this.searchSupplierCustomer.Clear();
                this.searchPartModel.Clear();
                this.searchSupplierCustomer.Type = IsPartSupplier ? SupplyTrackEntityType.Supplier : SupplyTrackEntityType.Customer;
                this.searchSupplierCustomer.ReferenceNumberLabelText = IsPartSupplier ? Resources.SupplyTrack.Supplier : Resources.SupplyTrack.Customer;
                this.searchPartModel.Type = IsPartSupplier ? SupplyTrackSearchPartModelType.Part: SupplyTrackSearchPartModelType.Model;
                this.searchPartModel.ReferenceNumberLabelText = IsPartSupplier ? Resources.SupplyTrack.Part : Resources.SupplyTrack.Model;
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblErrors.Text = base.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void upd_Load(object sender, EventArgs e)
        {
            try
            {
                // On postback, parses the textboxes with the thread culture, not the session
                // culture, and pushes the values into the calendars; a failed parse leaves
                // DateTime.MinValue, so an empty box sets its calendar to MinValue.
                if (this.IsPostBack)
                {
                    DateTime tmp;
                    DateTime.TryParse(this.txtInitialDate.Text, out tmp);
                    DateTime tmp2;
                    DateTime.TryParse(this.txtEndDate.Text, out tmp2);
                    // Assigns only when the value differs, leaving an already matching calendar
                    // untouched.
                    if (tmp != this.calInitialDate.SelectedDate) this.calInitialDate.SelectedDate = tmp;
                    if (tmp2 != this.calEndDate.SelectedDate) this.calEndDate.SelectedDate = tmp2;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblErrors.Text = base.getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion
    }
}
