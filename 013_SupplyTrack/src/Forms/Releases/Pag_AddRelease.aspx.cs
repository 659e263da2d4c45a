/*
 * Drives the grid of forecast events on the release page, the nested grids of confirmations inside
 * each event row, and a button that adds a batch of scheduled events. The forecast grid's
 * DataBinding chooses which action columns show and how wide each column is, based on the release
 * state. RowDataBound then binds each row's nested grid either to the event's own confirmation
 * list or, for the row being edited, to TemporaryForecastEventConfirmation, a copy made in
 * RowEditing. Add and delete commands in the nested grids first copy the typed values back into
 * that list, then insert or remove an entry and rebind it. Every grid handler catches
 * SupplyTrackValidationException and shows its message in lblErrors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.DAL;
using System.Globalization;
using SupplyTrack.Objects;
using System.Drawing;
using SupplyTrack.BLL.Patterns;
using SupplyTrack.WEB.UserControls;

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Allows the user to see, add or edit a Firm or Forecast information belonging to a supply chain
    /// </summary>
    public partial class Pag_AddRelease : SupplyTrackPage
    {
        /// <summary>
        /// Runs before the rows are bound. It sets the visibility of columns 4, 5 and 6 and records
        /// the result in three flags, which then pick one of the width layouts for columns 0 to 4.
        /// </summary>
        protected void grdForecastEvents_DataBinding(Object sender, EventArgs e)
        {
            try
            {
                bool showNextColumn = true;
                bool showAddColumn = true;
                bool showPreviousColumn;
                // The previous-release column and its flag are set in one assignment: both are
                // true only when IdPreviousRelease is greater than 0.
                grdForecastEvents.Columns[4].Visible = showPreviousColumn = IdPreviousRelease > 0;
                // A saved release that already has a next release, or whose Status is "A", hides
                // columns 5 and 6. The IdRelease > 0 branch below hides them too, so they can
                // appear only while IdRelease is 0 or less.
                if ((IdRelease > 0 && IdNextRelease > 0) || (IdRelease > 0 && Status == "A"))
                {
                    grdForecastEvents.Columns[5].Visible = false;
                    showAddColumn = false;
                    //hide the next column to view the print button.
                    grdForecastEvents.Columns[6].Visible = false;
                    showNextColumn = false;
                    
                }
                else
                {
                    if (IdRelease > 0)
                    {
                        grdForecastEvents.Columns[5].Visible = false;
                        showAddColumn = false;
                        grdForecastEvents.Columns[6].Visible = false;
                        showNextColumn = false;
                        
                    }
                    else
                    {
                        //Show the column that permit the edit button only if the user has permission to edit the event information or to edit the event confirmation.
                        showAddColumn = grdForecastEvents.Columns[5].Visible = UserCanEditEventInformation || UserCanEditEventConfirmationInformation;
                        // For an unsaved release, column 6 is shown in every case, while column 5
                        // depends on the user's edit permissions set just above.
                        grdForecastEvents.Columns[6].Visible = true;
                        showNextColumn = true;
                    }
                }

                //start to calculate the columns width (previous|date|quanity|add|next)
                //When should be shown all columns.
                if (showAddColumn && showNextColumn != false && showPreviousColumn)
                {
                    grdForecastEvents.Columns[0].ItemStyle.Width = Unit.Percentage(24);
                    grdForecastEvents.Columns[1].ItemStyle.Width = Unit.Percentage(12);
                    grdForecastEvents.Columns[2].ItemStyle.Width = Unit.Percentage(36);
                    grdForecastEvents.Columns[3].ItemStyle.Width = Unit.Percentage(8);
                    grdForecastEvents.Columns[4].ItemStyle.Width = Unit.Percentage(8);
                }
                else if (!showAddColumn && !showNextColumn && showPreviousColumn)//When should be shown the previous column only.
                {
                    grdForecastEvents.Columns[0].ItemStyle.Width = Unit.Percentage(25);
                    grdForecastEvents.Columns[1].ItemStyle.Width = Unit.Percentage(13);
                    grdForecastEvents.Columns[2].ItemStyle.Width = Unit.Percentage(38);
                    grdForecastEvents.Columns[3].ItemStyle.Width = Unit.Percentage(12);
                    grdForecastEvents.Columns[4].ItemStyle.Width = Unit.Percentage(12);
                }
                else if (showAddColumn && !showNextColumn && showPreviousColumn)//When should be shown the add and previous column only.
                {
                    grdForecastEvents.Columns[0].ItemStyle.Width = Unit.Percentage(24);
                    grdForecastEvents.Columns[1].ItemStyle.Width = Unit.Percentage(12);
                    grdForecastEvents.Columns[2].ItemStyle.Width = Unit.Percentage(36);
                    grdForecastEvents.Columns[3].ItemStyle.Width = Unit.Percentage(11);
                    grdForecastEvents.Columns[4].ItemStyle.Width = Unit.Percentage(11);
                }
                else if (showAddColumn && showNextColumn && !showPreviousColumn)//When should be shown the add and next column only.
                {
                    grdForecastEvents.Columns[0].ItemStyle.Width = Unit.Percentage(26);
                    grdForecastEvents.Columns[1].ItemStyle.Width = Unit.Percentage(14);
                    grdForecastEvents.Columns[2].ItemStyle.Width = Unit.Percentage(40);
                    grdForecastEvents.Columns[3].ItemStyle.Width = Unit.Percentage(10);
                }
                else if (!showAddColumn && !showNextColumn && !showPreviousColumn)//When should be shown the date and quantity column only.
                {
                    grdForecastEvents.Columns[0].ItemStyle.Width = Unit.Percentage(28);
                    grdForecastEvents.Columns[1].ItemStyle.Width = Unit.Percentage(15);
                    grdForecastEvents.Columns[2].ItemStyle.Width = Unit.Percentage(43);
                    grdForecastEvents.Columns[3].ItemStyle.Width = Unit.Percentage(16);
                }
                else if (showAddColumn && !showNextColumn && !showPreviousColumn)//When should be shown the add, date and quantity column only.
                {
                    grdForecastEvents.Columns[0].ItemStyle.Width = Unit.Percentage(27);
                    grdForecastEvents.Columns[1].ItemStyle.Width = Unit.Percentage(14);
                    grdForecastEvents.Columns[2].ItemStyle.Width = Unit.Percentage(41);
                    grdForecastEvents.Columns[3].ItemStyle.Width = Unit.Percentage(14);                    
                }                
            }
            catch (SupplyTrackValidationException error)
            {
                // getSupplyTrackErrorMessage turns the exception's message into the text shown to
                // the user. The same catch pattern is repeated in each grid handler below.
                lblErrors.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }
        /// <summary>
        /// Called once per row of the forecast grid. For data rows it colours the variation cell,
        /// controls the edit button and the input controls, and binds the row's nested confirmation
        /// grid.
        /// </summary>
        protected void grdForecastEvents_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            try
            {
                GridViewRow dataRow = e.Row;
                // DataItem is a ReleaseDetail only for data rows. It is used only inside the
                // DataRow branch below, where it has a value.
                ReleaseDetail DataItem = e.Row.DataItem as ReleaseDetail;

                GridView grdConfirmedGrid = dataRow.FindControl("grdConfirmedValues") as GridView;
                
                if (dataRow.RowType == DataControlRowType.DataRow)
                {

                    // A positive variation turns cell 4 blue and a negative one red; for example,
                    // +5 gives blue and -3 gives red. A variation of exactly 0 keeps the default
                    // colour.
                    if (DataItem.Variation != 0.0M)
                        dataRow.Cells[4].ForeColor = DataItem.Variation > 0 ? Color.Blue : Color.Red;

                    // On a saved release, an event that has already received any quantity loses
                    // its edit button.
                    if (IdRelease > 0)
                    {
                        //if the forecast event has already received so it could not be edited.
                        if ((dataRow.DataItem as ReleaseDetail).ReceivedQuantity > 0M && dataRow.RowState == DataControlRowState.Normal)
                        {
                            (dataRow.FindControl("btnEditForecastEvent") as Button).Visible = false;
                        }                        
                    }

                    //Only the time or the date and time controls will be displayed.
                    if ((dataRow.RowState & DataControlRowState.Edit) == DataControlRowState.Edit)
                    {
                        // The company and the origin location from slOriginLocation are set before
                        // LoadControl is called, so the control loads for this company and that
                        // location.
                        SupplyTrackTimeZoneControl cloneControl = dataRow.FindControl("stTimeZoneControl") as SupplyTrackTimeZoneControl;

                        cloneControl.idCompany = getLoginInfo().IdCompany;
                        cloneControl.idSecondaryLocation = slOriginLocation.ObjectId;
                        cloneControl.LoadControl();
                        // On a saved release, the edit row keeps the date and quantity as
                        // read-only labels, so only the confirmations in the nested grid can
                        // change.
                        if (IdRelease > 0)
                        {
                            (dataRow.FindControl("lblDate") as Label).Visible = true;
                            cloneControl.Visible = false;
                            (dataRow.FindControl("lblQuantity") as Label).Visible = true;
                            (dataRow.FindControl("tblQuantity") as HtmlTable).Visible = false;
                        }
                        else
                        {
                            // On an unsaved release, the date and quantity inputs are shown only
                            // with the event-information permission. Without it, the controls keep
                            // the visibility set in the markup.
                            if (UserCanEditEventInformation) //if the user has permission to edit the event information...
                            {
                                (dataRow.FindControl("lblDate") as Label).Visible = false;
                                cloneControl.Visible = true;
                                (dataRow.FindControl("lblQuantity") as Label).Visible = false;
                                (dataRow.FindControl("tblQuantity") as HtmlTable).Visible = true;
                            }
                        }
                        // The row in edit mode binds to the temporary copy. Add and delete
                        // commands then change the copy, and cancelling can drop it without
                        // touching the event's own LstConfirmedDetails.
                        grdConfirmedGrid.DataSource = TemporaryForecastEventConfirmation;
                    }
                    else grdConfirmedGrid.DataSource = DataItem.LstConfirmedDetails;

                    
                    // The nested grid is bound for every data row, whether or not it is in edit
                    // mode.
                    grdConfirmedGrid.DataBind();   
                }                
            }
            catch (SupplyTrackValidationException error)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }
        /// <summary>
        /// Removes a forecast event and updates the accumulated totals for the events that follow
        /// it.
        /// </summary>
        protected void grdForecastEvents_RowDeleting(Object sender, GridViewDeleteEventArgs e)
        {
            try
            {
                // This must run before RemoveAt because it reads the quantity of the row being
                // deleted. Forecast rows come after the firm events in the position it receives.
                // For example, with 3 firm events, deleting forecast row 0 with quantity 50 calls
                // updateReleaseEventsAccumulated(4, -50).
                updateReleaseEventsAccumulated(FirmEvents.Count + e.RowIndex + 1, -ForecastEvents[e.RowIndex].Quantity);
                ForecastEvents.RemoveAt(e.RowIndex);
                grdForecastEvents.DataBind();
            }
            catch (SupplyTrackValidationException error)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }
        /// <summary>
        /// The confirmations are copied before EditIndex is set and the grid is rebound, because
        /// RowDataBound binds the edit row's nested grid to TemporaryForecastEventConfirmation.
        /// </summary>
        protected void grdForecastEvents_RowEditing(Object sender, GridViewEditEventArgs e)
        {
            try
            {
                TemporaryForecastEventConfirmation = cloneEventList(ForecastEvents[e.NewEditIndex].LstConfirmedDetails);
                grdForecastEvents.EditIndex = e.NewEditIndex;
                grdForecastEvents.DataBind();                            
            }
            catch (SupplyTrackValidationException error)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }
        /// <summary>
        /// Ends editing: the temporary copy is discarded, EditIndex -1 leaves no row in edit mode,
        /// and the rebind shows the stored values again.
        /// </summary>
        protected void grdForecastEvents_CancelingEdit(Object sender, GridViewCancelEditEventArgs e)
        {
            try
            {
                TemporaryForecastEventConfirmation = null;
                grdForecastEvents.EditIndex = -1;
                grdForecastEvents.DataBind();                
                // Clears the "Edition" flag in ViewState, which persists across postbacks of this
                // page.
                ViewState["Edition"] = false;
            }
            catch (SupplyTrackValidationException error)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }
        protected void grdForecastEvents_RowUpdating(Object sender, GridViewUpdateEventArgs e)
        {
            try
            {
                // If the page validators fail, updateReleaseEvent is not called at all. If
                // updateReleaseEvent returns false, e.Cancel marks the update as not done.
                if (!IsValid || !updateReleaseEvent(grdForecastEvents, ForecastEvents, TemporaryForecastEventConfirmation, e.RowIndex, false))
                {                    
                    e.Cancel = true;
                }
            }
            catch (SupplyTrackValidationException error)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }        
        /// <summary>
        /// Handles add and delete clicks inside a nested confirmation grid that sits under either
        /// the firm grid or the forecast grid.
        /// </summary>
        protected void grdConfirmedValues_RowCommand(Object sender, GridViewCommandEventArgs e)
        {
            try
            {
                int cancelAtIndex, gridIndex;
                bool forFirmEvent;
                List<ReleaseDetail> lstConfDetails;
                ReleaseDetail oConfirmedDetail;
                decimal sumConfQuantity = 0;                
                GridView grdSender = sender as GridView;

                GridView parentGridView = sender as GridView;
                // A nested grid's NamingContainer is the outer row that holds it, and that row's
                // own NamingContainer is the outer grid.
                GridViewRow gridRow = (GridViewRow)parentGridView.NamingContainer;
                // Firm rows map directly onto ReleaseEvents, while forecast rows are offset by
                // FirmEvents.Count. For example, with 2 firm events, forecast row 1 maps to
                // ReleaseEvents[3].
                ReleaseDetail currentEvent = ReleaseEvents[gridRow.RowIndex + (gridRow.NamingContainer == grdFirmEvents ? 0 : FirmEvents.Count)];

                // CommandArgument must parse as a bool that says whether the nested grid belongs
                // to a firm event. Any other command name, or an argument that does not parse,
                // does nothing.
                if ((e.CommandName == "AddConfirmation" || e.CommandName == "DeleteConfirmation") && bool.TryParse(e.CommandArgument.ToString(), out forFirmEvent))
                {
                    // cancelAtIndex is the nested row whose button was clicked, and gridIndex is
                    // the outer event row.
                    cancelAtIndex = ((e.CommandSource as Button).NamingContainer as GridViewRow).RowIndex;
                    gridIndex = ((sender as GridView).NamingContainer as GridViewRow).RowIndex;
                    // The list chosen here must line up row for row with the nested grid, because
                    // the loop below indexes it by each row's RowIndex.
                    lstConfDetails = forFirmEvent ? TemporaryFirmEventConfirmation : TemporaryForecastEventConfirmation;
                    //gets the confirmayion information.
                    foreach (GridViewRow rConfDetail in grdSender.Rows)
                    {
                        oConfirmedDetail = lstConfDetails[rConfDetail.RowIndex];
                        TextBox txtConfQuantity = rConfDetail.FindControl("txtConfirmedQuantity") as TextBox;
                        TextBox txtConfDate = rConfDetail.FindControl("txtConfirmedDate") as TextBox;
                        TextBox txtConfTime = rConfDetail.FindControl("txtConfirmedTime") as TextBox;
                        decimal cQuantity;
                        DateTime cDate;                        
                        // When parsing fails, TryParse leaves cQuantity at 0 and cDate at
                        // DateTime.MinValue, and those values are what get stored.
                        decimal.TryParse(txtConfQuantity.Text, out cQuantity);
                        DateTime.TryParse(txtConfDate.Text + " " + txtConfTime.Text, out cDate);
                        oConfirmedDetail.Quantity = cQuantity;
                        oConfirmedDetail.Date = cDate;  
                        sumConfQuantity += cQuantity;
                    }

                    // The new entry is inserted just below the clicked row. For example, clicking
                    // add on row 1 places it at index 2.
                    if (e.CommandName == "AddConfirmation")
                    {
                        // The new confirmation takes whatever quantity is still unconfirmed. For
                        // example, an event of 100 with confirmations of 60 and 30 leaves 10. If
                        // the confirmations already reach or pass the total, such as 120 against
                        // 100, the quantity becomes 0.0001 instead.
                        decimal currentQuantity = currentEvent.Quantity - sumConfQuantity;
                        oConfirmedDetail = new ReleaseDetail();
                        // When the event has no date, new DateTime(0) is used, which is the
                        // zero-tick value, DateTime.MinValue.
                        oConfirmedDetail.Date = (currentEvent.Date == null ? new DateTime(Convert.ToInt64(0)) : currentEvent.Date);
                        oConfirmedDetail.Quantity = (currentQuantity > 0 ? currentQuantity : 0.0001M);
                        oConfirmedDetail.Status = currentEvent.Status;
                        // The ids come from the outer event row in FirmEvents or ForecastEvents,
                        // picked by the parsed flag.
                        oConfirmedDetail.IdReleaseDetailP = (forFirmEvent ? FirmEvents : ForecastEvents)[gridIndex].IdReleaseDetailP;
                        oConfirmedDetail.IdRelease = (forFirmEvent ? FirmEvents : ForecastEvents)[gridIndex].IdRelease; 
                        //it adds the confirmation creates for user below of the confirmation row.
                        lstConfDetails.Insert(cancelAtIndex + 1, oConfirmedDetail);

                        
                    }
                    else
                    {//delete the confirmation row.
                        // Deletes the entry whose button was clicked. The DataBound handler hides
                        // that button when only one row remains.
                        lstConfDetails.RemoveAt(cancelAtIndex);                        
                    }
                    // Rebinding from the list shows the saved values together with the added or
                    // removed row.
                    grdSender.DataSource = lstConfDetails;
                    grdSender.DataBind();            
                }                
            }
            catch (SupplyTrackValidationException error)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }
        /// <summary>
        /// Chooses inputs or labels for each confirmation row and colours the confirmed date and
        /// quantity against the parent event.
        /// </summary>
        protected void grdConfirmedValues_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            try
            {
                GridViewRow currentRow = e.Row;
                GridView grdConfirmedValues = sender as GridView;

                GridViewRow gridRow = (GridViewRow)grdConfirmedValues.NamingContainer;                

                ReleaseDetail currentReleaseDetail;
                Label lblConfirmedDate = currentRow.FindControl("lblConfirmedDate") as Label;
                HtmlTable tblConfirmedDateTime = currentRow.FindControl("tblConfirmedDateTime") as HtmlTable;
                Label lblConfirmedQuantity = currentRow.FindControl("lblConfirmedQuantity") as Label;
                HtmlTable tblConfirmedQuantity = currentRow.FindControl("tblConfirmedQuantity") as HtmlTable;
                HtmlTable tblAddConfirmation = currentRow.FindControl("tblAddConfirmation") as HtmlTable;
                DateTime cDate;
                decimal cQuantity;
                ReleaseDetailBLL oRelDetailBLL = new ReleaseDetailBLL(getLoginInfo());
                
                string currentStatus = string.Empty;

                if (currentRow.RowType == DataControlRowType.DataRow)
                {                    
                    currentReleaseDetail = (ReleaseDetail)currentRow.DataItem;
                    currentStatus = currentReleaseDetail.Status;
                    // The edit check is made on the parent event row, so every confirmation under
                    // that row follows its edit state.
                    if ((gridRow.RowState & DataControlRowState.Edit) == DataControlRowState.Edit)
                    {
                        // On a saved release, a confirmation is editable only with the
                        // confirmation permission and no received quantity. Its status must also
                        // be "N", or "C" without a final confirmation date, or "R" without a final
                        // authorization date. Unsaved releases keep the visibility set in the
                        // markup.
                        if (IdRelease > 0)
                        {
                            //If the user has the permission to do changes, nothing has been received yet and the confirmation is still open.
                            if (UserCanEditEventConfirmationInformation && currentReleaseDetail.ReceivedQuantity == 0 &&
                                (currentStatus == "N" || (currentStatus == "C" && !currentReleaseDetail.FinalConfirmationDate.HasValue)
                                || (currentStatus == "R" && !currentReleaseDetail.FinalAuthorizationDate.HasValue)))
                            {
                                lblConfirmedDate.Visible = false;
                                tblConfirmedDateTime.Visible = true;
                                lblConfirmedQuantity.Visible = false;
                                tblConfirmedQuantity.Visible = true;
                                tblAddConfirmation.Visible = true;
                            }
                            else
                            {
                                lblConfirmedDate.Visible = true;
                                tblConfirmedDateTime.Visible = false;
                                lblConfirmedQuantity.Visible = true;
                                tblConfirmedQuantity.Visible = false;
                                tblAddConfirmation.Visible = false;
                            }
                        }
                    }
                    // The parent's DataItem is set only while the outer grid is binding. When the
                    // nested grid is rebound by itself, as in the RowCommand handler, it is null
                    // and no colouring happens.
                    ReleaseDetail currentRelease;
                    currentRelease = (ReleaseDetail)gridRow.DataItem;
                    // Both labels must hold text that parses. DateTime.Parse and decimal.Parse
                    // throw FormatException otherwise, and that exception is not a
                    // SupplyTrackValidationException.
                    cDate = DateTime.Parse(lblConfirmedDate.Text);
                    cQuantity = decimal.Parse(lblConfirmedQuantity.Text);
                    // A confirmed date later than the event's date is red and an earlier one is
                    // blue. A smaller quantity is red and a larger one is blue. For example, an
                    // event of 100 on the 10th confirmed as 80 on the 12th shows both values in
                    // red.
                    if (currentRelease != null)
                    {
                        if (currentRelease.Date.Value.Date < cDate.Date)
                            lblConfirmedDate.ForeColor = Color.Red;
                        if (currentRelease.Date.Value.Date > cDate.Date)
                            lblConfirmedDate.ForeColor = Color.Blue;
                        if (currentRelease.Quantity > cQuantity)
                            lblConfirmedQuantity.ForeColor = Color.Red;
                        else if (currentRelease.Quantity < cQuantity)
                            lblConfirmedQuantity.ForeColor = Color.Blue;
                    }                   
                }
                
            }
            catch (SupplyTrackValidationException error)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }
        /// <summary>
        /// Runs after a nested confirmation grid is bound. It keeps at least one confirmation row
        /// and tells the parent row whether the confirmations are being edited.
        /// </summary>
        protected void grdConfirmedValues_DataBound(Object sender, EventArgs e)
        {
            try
            {
                bool editionMode = false;
                GridView grdSender = sender as GridView;
                GridViewRow parentRow = (GridViewRow)grdSender.NamingContainer;
                if (grdSender.Rows.Count > 0)
                {
                    // With a single row, its delete button is hidden so the last confirmation
                    // cannot be removed.
                    if (grdSender.Rows.Count == 1)
                        grdSender.Rows[0].FindControl("btnDeleteConfirmation").Visible = false;
                    // The first row's date-time table stands for the whole grid, and the hidden
                    // field receives "True" or "False". An empty grid gives "False".
                    editionMode = (grdSender.Rows[0].FindControl("tblConfirmedDateTime") as HtmlTable).Visible;
                }
                (parentRow.FindControl("hdnEditingConfirmation") as HiddenField).Value = editionMode.ToString();
            }
            catch (SupplyTrackValidationException error)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }
        
        /// <summary>
        /// Does the same add and delete work as the handler above, but for the final confirmation
        /// fields, including the dock close time.
        /// </summary>
        protected void grdFinalConfirmedValues_RowCommand(Object sender, GridViewCommandEventArgs e)
        {
            try
            {
                int cancelAtIndex, gridIndex;
                bool forFirmEvent;
                List<ReleaseDetail> lstConfDetails;
                ReleaseDetail oConfirmedDetail;

                GridViewRow lineRow = (GridViewRow)((Button)e.CommandSource).NamingContainer;

                GridView parentGridView = sender as GridView;
                GridViewRow gridRow = (GridViewRow)parentGridView.NamingContainer;
                ReleaseDetail currentEvent = ReleaseEvents[gridRow.RowIndex + (gridRow.NamingContainer == grdFirmEvents ? 0 : FirmEvents.Count)];

                decimal sumConfQuantity = 0;
                
                GridView grdSender = sender as GridView;

                // The command must be add or delete, and the argument must parse as the firm-event
                // flag. Otherwise the list and the grid stay as they are.
                if ((e.CommandName == "AddConfirmation" || e.CommandName == "DeleteConfirmation") && bool.TryParse(e.CommandArgument.ToString(), out forFirmEvent))
                {
                    cancelAtIndex = ((e.CommandSource as Button).NamingContainer as GridViewRow).RowIndex;
                    gridIndex = ((sender as GridView).NamingContainer as GridViewRow).RowIndex;
                    lstConfDetails = forFirmEvent ? TemporaryFirmEventConfirmation : TemporaryForecastEventConfirmation;
                    
                    // Saves each row's final quantity, date and close time into the matching list
                    // entry before the change, and totals the quantities.
                    foreach (GridViewRow rConfDetail in grdSender.Rows)
                    {
                        oConfirmedDetail = lstConfDetails[rConfDetail.RowIndex];                        
                        TextBox txtConfQuantity = rConfDetail.FindControl("txtConfirmedQuantity") as TextBox;
                        TextBox txtConfDate = rConfDetail.FindControl("txtConfirmedDate") as TextBox;
                        TextBox txtConfTime = rConfDetail.FindControl("txtConfirmedTime") as TextBox;
                        TextBox txtConfClosingTime = rConfDetail.FindControl("txtDockCloseTime") as TextBox;
                        decimal cQuantity;
                        DateTime cDate, cClosingDate;
                        decimal.TryParse(txtConfQuantity.Text, out cQuantity);
                        DateTime.TryParse(txtConfDate.Text + " " + txtConfTime.Text, out cDate);
                        // The dock close time uses the same date text as the confirmed date. If it
                        // does not parse, DockCloseTime receives DateTime.MinValue.
                        DateTime.TryParse(txtConfDate.Text + " " + txtConfClosingTime.Text, out cClosingDate);
                        oConfirmedDetail.FinalConfirmedQuantity = cQuantity;
                        // A date that does not parse, for example an empty box, is stored as no
                        // final confirmed date rather than as DateTime.MinValue.
                        if (cDate == DateTime.MinValue) oConfirmedDetail.FinalConfirmedDate = null;
                        else oConfirmedDetail.FinalConfirmedDate = cDate;
                        sumConfQuantity += cQuantity;                        
                        oConfirmedDetail.DockCloseTime = cClosingDate;
                    }

                    // A new final confirmation ends up with the event's own Date and Quantity.
                    if (e.CommandName == "AddConfirmation")
                    {
                        oConfirmedDetail = new ReleaseDetail();
                        oConfirmedDetail.Date = new DateTime(Convert.ToInt64(0));
                        oConfirmedDetail.Date = currentEvent.Date;
                        oConfirmedDetail.Quantity = currentEvent.Quantity;
                        oConfirmedDetail.Quantity = currentEvent.Quantity;
                        oConfirmedDetail.IdReleaseDetailP = (forFirmEvent ? FirmEvents : ForecastEvents)[gridIndex].IdReleaseDetailP;
                        oConfirmedDetail.IdRelease = (forFirmEvent ? FirmEvents : ForecastEvents)[gridIndex].IdRelease; 
                        // The remainder works as in the first confirmation grid: an event of 100
                        // with final quantities of 70 already gives 30, and any amount of zero or
                        // less becomes 0.0001.
                        decimal currentQuantity = currentEvent.Quantity - sumConfQuantity;
                        
                        oConfirmedDetail.FinalConfirmedDate = (currentEvent.Date == null ? new DateTime(Convert.ToInt64(0)) : currentEvent.Date);
                        oConfirmedDetail.FinalConfirmedQuantity = (currentQuantity > 0 ? currentQuantity : 0.0001M);

                        // Rows added here start with status "A" and copy the event's authorization
                        // date.
                        oConfirmedDetail.Status = "A";
                        oConfirmedDetail.AuthorizationDate = currentEvent.AuthorizationDate;
                        
                        // The new entry goes just below the clicked row.
                        lstConfDetails.Insert(cancelAtIndex + 1, oConfirmedDetail);
                    }
                    else
                    {
                        // Removes the clicked row. With a single row left, the DataBound handler
                        // has already hidden its delete button.
                        lstConfDetails.RemoveAt(cancelAtIndex);
                    }
                    // Rebinding from the list shows the saved values with the added or removed
                    // row.
                    grdSender.DataSource = lstConfDetails;
                    grdSender.DataBind();


                }
                
            }
            catch (SupplyTrackValidationException error)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }
        /// <summary>
        /// Sets the selection checkbox, inputs or labels, the colours and the status text for each
        /// final confirmation row.
        /// </summary>
        protected void grdFinalConfirmedValues_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            try
            {
                GridViewRow currentRow = e.Row;
                GridView grdConfirmedValues = sender as GridView;

                GridViewRow gridRow = (GridViewRow)grdConfirmedValues.NamingContainer;
                
                ReleaseDetail currentReleaseDetail;
                Label lblConfirmedDate = currentRow.FindControl("lblConfirmedDate") as Label;
                Label lblTo = currentRow.FindControl("lblTo") as Label;
                Label lblDockCloseTime = currentRow.FindControl("lblDockCloseTime") as Label;
                HtmlTable tblConfirmedDateTime = currentRow.FindControl("tblConfirmedDateTime") as HtmlTable;
                Label lblConfirmedQuantity = currentRow.FindControl("lblConfirmedQuantity") as Label;
                HtmlTable tblConfirmedQuantity = currentRow.FindControl("tblConfirmedQuantity") as HtmlTable;
                Label lblStatus = currentRow.FindControl("lblStatus") as Label;
                DateTime cDate;
                decimal cQuantity;
                ReleaseDetailBLL oRelDetailBLL = new ReleaseDetailBLL(getLoginInfo());
                
                string currentStatus = string.Empty;

                if (currentRow.RowType == DataControlRowType.DataRow)
                {
                    currentReleaseDetail = (ReleaseDetail)currentRow.DataItem;
                    currentStatus = currentReleaseDetail.Status;                                        
                    // The checkbox starts from the detail's Selected flag. The branches below may
                    // clear or disable it.
                    CheckBox chkSelect = (CheckBox)currentRow.FindControl("chkSelect");
                    chkSelect.Checked = currentReleaseDetail.Selected;
                    chkSelect.Enabled = true;

                    // As in the first confirmation grid, the parent event row's edit state decides
                    // the mode for every row.
                    if ((gridRow.RowState & DataControlRowState.Edit) == DataControlRowState.Edit)
                    {
                        // Editing also needs either an unsaved detail (IdReleaseDetail of 0 or
                        // less) or a saved one that IsInSecondConfirmationPeriod accepts. The
                        // status must also be "A" without a final authorization date, or "R" with
                        // one.
                        if (IdRelease > 0)
                        {
                            //If the user has the permission to do changes, and if hasn´t confirmed quantities yet, and if is a second confirmation.
                            if (UserCanEditEventConfirmationInformation && currentReleaseDetail.ReceivedQuantity == 0 &&
                                ((currentReleaseDetail.IdReleaseDetail > 0 && oRelDetailBLL.IsInSecondConfirmationPeriod(currentReleaseDetail.IdReleaseDetail))
                                    || currentReleaseDetail.IdReleaseDetail <= 0)
                                && ((currentStatus == "A" && !currentReleaseDetail.FinalAuthorizationDate.HasValue) ||
                                     (currentStatus == "R" && currentReleaseDetail.FinalAuthorizationDate.HasValue)) 
                                )
                            {
                                // Editable rows swap the labels, the status text and cell 2 for
                                // the input tables.
                                lblConfirmedDate.Visible = false;
                                lblTo.Visible = false;
                                lblDockCloseTime.Visible = false;
                                tblConfirmedDateTime.Visible = true;
                                lblConfirmedQuantity.Visible = false;
                                tblConfirmedQuantity.Visible = true;
                                lblStatus.Visible = false;
                                currentRow.Cells[2].Visible = false;

                                // An editable row is checked in every case, so all its inputs,
                                // including the calendar, are enabled.
                                chkSelect.Enabled = true;
                                chkSelect.Checked = true;
                                TextBox txtConfDate = (TextBox)currentRow.FindControl("txtConfirmedDate");
                                TextBox txtConfTime = (TextBox)currentRow.FindControl("txtConfirmedTime");
                                TextBox txtConfQuantity = (TextBox)currentRow.FindControl("txtConfirmedQuantity");
                                TextBox txtConfClosingTime = (TextBox)currentRow.FindControl("txtDockCloseTime");
                                DrameTec.Calendar2.Calendar calendar = (DrameTec.Calendar2.Calendar)currentRow.FindControl("calConfirmedDate");
                                txtConfDate.Enabled = chkSelect.Checked;
                                txtConfTime.Enabled = chkSelect.Checked;
                                txtConfQuantity.Enabled = chkSelect.Checked;
                                calendar.Enabled = chkSelect.Checked;
                                txtConfClosingTime.Enabled = chkSelect.Checked;
                                // With no final date yet, the boxes are prefilled from the first
                                // confirmation, which requires ConfirmedDate to have a value. In
                                // that case the dock close time box keeps its markup value.
                                if (!currentReleaseDetail.FinalConfirmedDate.HasValue)
                                {
                                    txtConfDate.Text = currentReleaseDetail.ConfirmedDate.Value.Date.ToString(Resources.SupplyTrack.DateFormat);
                                    txtConfTime.Text = currentReleaseDetail.ConfirmedDate.Value.ToShortTimeString();
                                    txtConfQuantity.Text = currentReleaseDetail.ConfirmedQuantity.ToString();
                                    txtConfTime.Text = currentReleaseDetail.ConfirmedDate.Value.ToShortTimeString();
                                }
                                else
                                {
                                    // Once a final date exists, the boxes show the final values.
                                    // The close time is empty when DockCloseTime has no value.
                                    txtConfDate.Text = currentReleaseDetail.FinalConfirmedDate.Value.Date.ToString(Resources.SupplyTrack.DateFormat);
                                    txtConfTime.Text = currentReleaseDetail.FinalConfirmedDate.Value.ToShortTimeString();
                                    txtConfQuantity.Text = currentReleaseDetail.FinalConfirmedQuantity.ToString();
                                    txtConfClosingTime.Text = currentReleaseDetail.DockCloseTime.HasValue ? currentReleaseDetail.DockCloseTime.Value.ToShortTimeString() : String.Empty;
                                }
                            }
                            else
                            {
                                // Rows that cannot be edited show labels, lose their checkbox and
                                // hide cell 3.
                                lblConfirmedDate.Visible = true;
                                lblTo.Visible = true;
                                lblDockCloseTime.Visible = true;
                                tblConfirmedDateTime.Visible = false;
                                lblConfirmedQuantity.Visible = true;
                                tblConfirmedQuantity.Visible = false;
                                chkSelect.Checked = false;
                                chkSelect.Enabled = false;
                                currentRow.Cells[2].Visible = true;                                
                                lblStatus.Visible = true;
                                currentRow.Cells[3].Visible = false;
                            }
                            
                            // Column 3 belongs to the whole nested grid, yet this test runs once
                            // for each row, so the last data row bound decides whether it shows.
                            if (UserCanEditEventConfirmationInformation && currentStatus != "R" && !currentReleaseDetail.FinalAuthorizationDate.HasValue && currentStatus!="S")
                            {
                                grdConfirmedValues.Columns[3].Visible = true;
                            }
                            else
                            {
                                grdConfirmedValues.Columns[3].Visible = false;
                            }
                        }
                    }
                    else
                    {
                        // Outside edit mode, a row can be selected only when it has confirmed date
                        // text.
                        if (lblConfirmedDate.Text.Length > 0) {
                            chkSelect.Enabled = true;
                            lblTo.Visible = true;                            
                        } else {
                            chkSelect.Checked = false;
                            chkSelect.Enabled = false;                            
                            lblTo.Visible = false;
                        }

                        // Status "S" disables and clears the checkbox even when a date is present.
                        if (currentStatus == "S") {
                            chkSelect.Checked = false;
                            chkSelect.Enabled = false;  
                        }    
                    }

                    // Colouring happens only for saved details whose date label parses, and only
                    // while the parent row's DataItem is set.
                    if (DateTime.TryParse(lblConfirmedDate.Text, out cDate) && currentReleaseDetail.IdReleaseDetail > 0)
                    {
                        ReleaseDetail currentRelease = (ReleaseDetail)gridRow.DataItem;                        
                        if (currentRelease != null)
                        {
                            if (currentRelease.Date.Value.Date < cDate.Date)
                                lblConfirmedDate.ForeColor = Color.Red;
                            if (currentRelease.Date.Value.Date > cDate.Date)
                                lblConfirmedDate.ForeColor = Color.Blue;
                            // The quantity label is still read with decimal.Parse, so its text
                            // must be numeric once the date has parsed.
                            cQuantity = decimal.Parse(lblConfirmedQuantity.Text);
                            if (currentRelease.Quantity < cQuantity)
                                lblConfirmedQuantity.ForeColor = Color.Blue;
                            else if (currentRelease.Quantity > cQuantity)
                                lblConfirmedQuantity.ForeColor = Color.Red;
                        }
                    }
                    // Maps the status code to a resource string: N is New, C is Confirmed, A is
                    // Authorized, S is Canceled and R is Rejected. Any other code leaves lblStatus
                    // as it is.
                    switch (currentStatus)
                    {
                        case "N":
                            lblStatus.Text = Resources.SupplyTrack.New;
                            break;
                        case "C":
                            lblStatus.Text = Resources.SupplyTrack.Confirmed;
                            break;
                        case "A":
                            lblStatus.Text = Resources.SupplyTrack.Authorized;
                            break;
                        case "S":
                            lblStatus.Text = Resources.SupplyTrack.Canceled;
                            break;
                        case "R":
                            lblStatus.Text = Resources.SupplyTrack.Rejected;
                            break;
                    }                                       
                }
            }
            catch (SupplyTrackValidationException error)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }
        /// <summary>
        /// Mirrors the DataBound handler of the first confirmation grid, but writes to
        /// hdnEditingFinalConfirmation.
        /// </summary>
        protected void grdFinalConfirmedValues_DataBound(Object sender, EventArgs e)
        {
            try
            {
                bool editionMode = false;
                GridView grdSender = sender as GridView;
                GridViewRow parentRow = (GridViewRow)grdSender.NamingContainer;
                if (grdSender.Rows.Count > 0)
                {
                    // Hiding the only row's delete button keeps at least one final confirmation in
                    // the grid.
                    if (grdSender.Rows.Count == 1)
                        grdSender.Rows[0].FindControl("btnDeleteConfirmation").Visible = false;
                    editionMode = (grdSender.Rows[0].FindControl("tblConfirmedDateTime") as HtmlTable).Visible;
                }
                (parentRow.FindControl("hdnEditingFinalConfirmation") as HiddenField).Value = editionMode.ToString();
            }
            catch (SupplyTrackValidationException error)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }

        /// <summary>
        /// Adds a batch of events: one insertReleaseEvent(true, interval) call for each requested
        /// event.
        /// </summary>
        protected void btnCreateSchedule_Click(Object sender, EventArgs e)
        {
            int quantity = 0;
            decimal interval = 0;
            // A blank field gives 0 events, so the loop does not run, or an interval of 0. Text
            // that is not numeric makes int.Parse or decimal.Parse throw, and this handler has no
            // catch.
            if (txtNoEvents.Text.Trim() != string.Empty) quantity = int.Parse(txtNoEvents.Text.Trim());
            if (txtTime.Text.Trim() != string.Empty) interval = decimal.Parse(txtTime.Text.Trim());

            // For example, 3 events with an interval of 2 make three calls, each with the same
            // interval of 2.
            for (int i = 0; i < quantity; i++)
                insertReleaseEvent(true, interval);

            // The current time is used as the script key so that each request registers its own
            // script, which closes the wdwSheduleNEvents window on the client.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(), "wdwSheduleNEvents.Close();", true);
        }
    }
}
