/*
 * Pop-up page that edits the shipping schedule for the record named by the
 * IdRelMaxMinConfigLocation query-string value. On first load, the schedule list is read through
 * the business layer, sorted, kept in ViewState and bound to a grid, and the header labels are
 * filled. Row adds, deletes and edits change only the ViewState list and rebind the grid from it.
 * Nothing is written until the apply button sends the whole list to the business layer and reloads
 * it. An empty list is shown through a placeholder entry whose IdShippingSchedule is int.MaxValue,
 * which the add path removes before inserting a real entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// That's the Shipping Schedule pop-up
    /// </summary>
    public partial class Pop_AddShippingShedule : SupplyTrack.SupplyTrackPage
    {
        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // Loading runs only on the first request; later postbacks work from the list kept in
            // ViewState, and reloading here would discard grid changes not yet applied.
            if (!IsPostBack)
            {
                LoadShippingShedule();
                LoadHeaderShippingShedule();
                btnApply.Text = SupplyTrack.Resources.SupplyTrack.Apply;
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Fills the supplier, part, origin and destination labels from the header record; an empty
        /// origin or destination is shown as "--", and a validation error is shown in the error
        /// label instead.
        /// </summary>
        private void LoadHeaderShippingShedule()
        {
            try
            {
                ShippingScheduleBLL bll = new ShippingScheduleBLL(getLoginInfo());
                ShippingSchedule obj = bll.SelectHeaderShippingShedule(this.IdRelMaxMinConfigLocation);
                lblSupplier.Text = obj.SupplierCustomer;
                lblPart.Text = obj.PartModel;
                lblOrigin.Text = obj.OriginLocation != string.Empty ? obj.OriginLocation : "--";
                lblDestination.Text = obj.DestinationLocation != string.Empty ? obj.DestinationLocation : "--";
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Reads all schedule entries for the current record, stores them in ViewState through
        /// ShippShedule and sorts them; the row indexes used by the grid handlers match this sorted
        /// order.
        /// </summary>
        private void LoadShippingShedule()
        {
            ShippingScheduleBLL bll = new ShippingScheduleBLL(getLoginInfo());
            ShippingScheduleFinder finder = new ShippingScheduleFinder();
            finder.IdRelMaxMinConfigLocation = IdRelMaxMinConfigLocation;
            this.ShippShedule = (List<ShippingSchedule>)bll.Select(finder);
            // Sorting through the getter reorders the instance held in ViewState, so the stored
            // order matches the bound grid.
            ShippShedule.Sort(new ShippingScheduleComparer());
            if (ShippShedule.Count > 0)
            {
                grdShippingShedule.DataSource = ShippShedule;
                grdShippingShedule.DataBind();
            }
            else
            {
                // With no entries, the placeholder is added to the stored list itself, so later
                // handlers must expect it at index 0.
                ShowNoResultFound(ShippShedule, grdShippingShedule);
            }
        }
        #endregion

        #region Grid

        /// <summary>
        /// Sends the in-memory list, including grid changes made since the last load, to the
        /// business layer, then reloads from the store so the ViewState list and the grid reflect
        /// saved data.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                ShippingScheduleBLL bll = new ShippingScheduleBLL(getLoginInfo());
                bll.UpdateShippingShedule(ShippShedule, IdRelMaxMinConfigLocation);
                LoadShippingShedule();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected int IdRelMaxMinConfigLocation
        {
            get
            {
                // A missing value gives -1; non-numeric text makes int.Parse throw
                // FormatException.
                return int.Parse(Request.QueryString["IdRelMaxMinConfigLocation"] ?? "-1");
            }
        }

        /// <summary>
        /// Schedule list kept across postbacks in ViewState. The getter returns the stored
        /// instance, so Add, RemoveAt, Sort and field changes made through it are kept for the next
        /// request. When no entry exists, the getter returns a new empty list that is not stored.
        /// The setter stores an empty list in place of null.
        /// </summary>
        protected List<ShippingSchedule> ShippShedule
        {
            get
            {
                return (List<ShippingSchedule>)(ViewState["ShippShedule"] ?? new List<ShippingSchedule>());
            }
            set
            {
                ViewState["ShippShedule"] = value ?? new List<ShippingSchedule>();
            }
        }

        /// <summary>
        /// Handles the footer add button and each row's delete button; other command names are
        /// ignored. Both paths change the ViewState list, then rebind the grid from it, sorted,
        /// when the page is valid.
        /// </summary>
        protected void grdShippingShedule_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            int selectedIndex;
            ShippingSchedule shippingShedule = new ShippingSchedule();
            if (e.CommandName == "AddConfirmation" || e.CommandName == "DeleteConfirmation")
            {
                // For delete, the row's RowIndex is also the list index, because the grid was
                // bound to this same sorted list.
                selectedIndex = ((e.CommandSource as Button).NamingContainer as GridViewRow).RowIndex;
                if (e.CommandName == "AddConfirmation")
                {
                    if (this.Page.IsValid)
                    {
                        // Drops the no-records placeholder before the first real entry is added;
                        // the id check ensures only the placeholder is removed.
                        if (ShippShedule[0].IdShippingSchedule == int.MaxValue)
                            ShippShedule.RemoveAt(0);
                        shippingShedule.IdRelMaxMinConfigLocation = IdRelMaxMinConfigLocation;
                        // Today's short date is prefixed to the typed time and both are parsed
                        // with the current culture, so only the time of day matters; for example
                        // "08:30" becomes today at 08:30. Unparsable text makes DateTime.Parse
                        // throw.
                        shippingShedule.StartTime = DateTime.Parse(DateTime.Now.ToShortDateString().ToString() + " " + (((e.CommandSource as Button).NamingContainer as GridViewRow).FindControl("txtTimeStartFooter") as TextBox).Text.ToString());
                        shippingShedule.EndTime = DateTime.Parse(DateTime.Now.ToShortDateString().ToString() + " " + (((e.CommandSource as Button).NamingContainer as GridViewRow).FindControl("txtTimeEndFooter") as TextBox).Text.ToString());
                        shippingShedule.StartTimeStr = (((e.CommandSource as Button).NamingContainer as GridViewRow).FindControl("txtTimeStartFooter") as TextBox).Text.ToString();
                        shippingShedule.EndTimeStr = (((e.CommandSource as Button).NamingContainer as GridViewRow).FindControl("txtTimeEndFooter") as TextBox).Text.ToString();
                        shippingShedule.Mon = (((e.CommandSource as Button).NamingContainer as GridViewRow).FindControl("chkMondayFooter") as CheckBox).Checked;
                        shippingShedule.Tue = (((e.CommandSource as Button).NamingContainer as GridViewRow).FindControl("chkTuesdayFooter") as CheckBox).Checked;
                        shippingShedule.Wed = (((e.CommandSource as Button).NamingContainer as GridViewRow).FindControl("chkWednesdayFooter") as CheckBox).Checked;
                        shippingShedule.Thu = (((e.CommandSource as Button).NamingContainer as GridViewRow).FindControl("chkThursdayFooter") as CheckBox).Checked;
                        shippingShedule.Fri = (((e.CommandSource as Button).NamingContainer as GridViewRow).FindControl("chkFridayFooter") as CheckBox).Checked;
                        shippingShedule.Sun = (((e.CommandSource as Button).NamingContainer as GridViewRow).FindControl("chkSundayFooter") as CheckBox).Checked;
                        shippingShedule.Sat = (((e.CommandSource as Button).NamingContainer as GridViewRow).FindControl("chkSaturdayFooter") as CheckBox).Checked;
                        ShippShedule.Add(shippingShedule);
                    }
                }
                else
                {
                    // Delete removes by grid row index and does not depend on validation.
                    ShippShedule.RemoveAt(selectedIndex);
                }
                if (this.Page.IsValid)
                {
                    if (ShippShedule.Count > 0)
                    {
                        ShippShedule.Sort(new ShippingScheduleComparer());
                        grdShippingShedule.DataSource = ShippShedule;
                        grdShippingShedule.DataBind();
                    }
                    else
                    {
                        // If the last entry was deleted, the placeholder row is added and shown
                        // instead.
                        ShowNoResultFound(ShippShedule, grdShippingShedule);
                    }
                }
            }
        }
        /// <summary>
        /// Puts the clicked row into edit mode and enables its time and day inputs; the enabling
        /// must come after DataBind, because binding recreates the row's controls and would lose
        /// the change.
        /// </summary>
        protected void grdShippingShedule_RowEditing(object sender, GridViewEditEventArgs e)
        {
            grdShippingShedule.EditIndex = e.NewEditIndex;
            grdShippingShedule.DataBind();
            (grdShippingShedule.Rows[e.NewEditIndex].FindControl("txtTimeStart") as TextBox).Enabled = true;
            (grdShippingShedule.Rows[e.NewEditIndex].FindControl("txtTimeEnd") as TextBox).Enabled = true;
            (grdShippingShedule.Rows[e.NewEditIndex].FindControl("chkMonday") as CheckBox).Enabled = true;
            (grdShippingShedule.Rows[e.NewEditIndex].FindControl("chkTuesday") as CheckBox).Enabled = true;
            (grdShippingShedule.Rows[e.NewEditIndex].FindControl("chkWednesday") as CheckBox).Enabled = true;
            (grdShippingShedule.Rows[e.NewEditIndex].FindControl("chkThursday") as CheckBox).Enabled = true;
            (grdShippingShedule.Rows[e.NewEditIndex].FindControl("chkFriday") as CheckBox).Enabled = true;
            (grdShippingShedule.Rows[e.NewEditIndex].FindControl("chkSunday") as CheckBox).Enabled = true;
            (grdShippingShedule.Rows[e.NewEditIndex].FindControl("chkSaturday") as CheckBox).Enabled = true;
        }
        protected void grdShippingShedule_CancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            // An EditIndex of -1 leaves edit mode, and rebinding redraws the row read-only.
            grdShippingShedule.EditIndex = -1;
            grdShippingShedule.DataBind();
        }
        protected void grdShippingShedule_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            // Copies the edited row's day checkboxes and times onto the matching list entry in
            // place, so the change lives only in ViewState until apply; nothing changes when
            // validation fails.
            if (this.Page.IsValid)
            {
                GridView grdView = sender as GridView;
                ShippingSchedule shippingShedule = new ShippingSchedule();
                // The entry updated is the one already in the list at the edited row's index.
                shippingShedule = ShippShedule[e.RowIndex];
                shippingShedule.Mon = (grdView.Rows[e.RowIndex].FindControl("chkMonday") as CheckBox).Checked;
                shippingShedule.Tue = (grdView.Rows[e.RowIndex].FindControl("chkTuesday") as CheckBox).Checked;
                shippingShedule.Wed = (grdView.Rows[e.RowIndex].FindControl("chkWednesday") as CheckBox).Checked;
                shippingShedule.Thu = (grdView.Rows[e.RowIndex].FindControl("chkThursday") as CheckBox).Checked;
                shippingShedule.Fri = (grdView.Rows[e.RowIndex].FindControl("chkFriday") as CheckBox).Checked;
                shippingShedule.Sun = (grdView.Rows[e.RowIndex].FindControl("chkSunday") as CheckBox).Checked;
                shippingShedule.Sat = (grdView.Rows[e.RowIndex].FindControl("chkSaturday") as CheckBox).Checked;
                shippingShedule.StartTime = DateTime.Parse(DateTime.Now.ToShortDateString().ToString() + " " + (grdView.Rows[e.RowIndex].FindControl("txtTimeStart") as TextBox).Text.ToString());
                shippingShedule.EndTime = DateTime.Parse(DateTime.Now.ToShortDateString().ToString() + " " + (grdView.Rows[e.RowIndex].FindControl("txtTimeEnd") as TextBox).Text.ToString());
                shippingShedule.StartTimeStr = (grdView.Rows[e.RowIndex].FindControl("txtTimeStart") as TextBox).Text.ToString();
                shippingShedule.EndTimeStr = (grdView.Rows[e.RowIndex].FindControl("txtTimeEnd") as TextBox).Text.ToString();
                // Edit mode is left only after the values are read, since rebinding rebuilds the
                // row controls.
                grdShippingShedule.EditIndex = -1;
                grdShippingShedule.DataBind();
            }
        }
        /// <summary>
        /// Shows a single "no records" row. A placeholder with IdShippingSchedule = int.MaxValue is
        /// appended to the given list, which is the stored list when called from this page, and
        /// bound so the grid renders one data row. That row's cells are then replaced by one
        /// centered cell spanning every declared column.
        /// </summary>
        private void ShowNoResultFound(List<ShippingSchedule> source, GridView gv)
        {
            ShippingSchedule temp = new ShippingSchedule();
            temp.IdShippingSchedule = int.MaxValue;
            source.Add(temp);
            gv.DataSource = source;
            gv.DataBind();
            int columnsCount = gv.Columns.Count;
            gv.Rows[0].Cells.Clear();
            gv.Rows[0].Cells.Add(new TableCell());
            gv.Rows[0].Cells[0].ColumnSpan = columnsCount;
            gv.Rows[0].Cells[0].HorizontalAlign = HorizontalAlign.Center;
            gv.Rows[0].Cells[0].Text = SupplyTrack.Resources.SupplyTrack.NoRecords;
        }
        #endregion

        #region GridEvents

        protected void ValidateTime(object source, ServerValidateEventArgs args)
        {
            // The end time in an edited row must be strictly later than that row's start time,
            // comparing time of day only: 08:00 to 08:00 gives CompareTo 0 and fails, while 08:00
            // to 17:00 passes. Unparsable text makes DateTime.Parse throw.
            args.IsValid = DateTime.Parse(args.Value.ToString()).TimeOfDay.CompareTo(DateTime.Parse((((source as CustomValidator).NamingContainer as GridViewRow).FindControl("txtTimeStart") as TextBox).Text).TimeOfDay) > 0;
        }

        protected void ValidateTimeFooter(object source, ServerValidateEventArgs args)
        {
            // Same check for the footer add row, comparing against the footer start-time box.
            args.IsValid = DateTime.Parse(args.Value.ToString()).TimeOfDay.CompareTo(DateTime.Parse((((source as CustomValidator).NamingContainer as GridViewRow).FindControl("txtTimeStartFooter") as TextBox).Text).TimeOfDay) > 0;
        }
        #endregion
    }
}
