/*
 * Handles the events of a web form that creates, edits, confirms and authorizes a release for a
 * customer order item. Clearing a selector also resets the filters and selections that depend on
 * it, in the order customer, destination, order, order item and events. Firm and forecast events
 * live in page-held lists that the grids bind to. Editing a firm row works on a cloned
 * confirmation list, and ViewState["Edition"] is true while a row is in edit mode. Saving,
 * confirming, authorizing, notifying and deleting are handed to page helpers and BLL objects, and
 * most handlers show a SupplyTrackValidationException message in lblErrors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using SupplyTrack.DAL;
using InventoryEngine.Shared;
using SupplyTrack.Objects.Fms;
using System.Net.Mail;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddRelease : SupplyTrackPage
    {
        #region utilidades
        /// <summary>
        /// Actualiza los filtros de los controles dependiendo de lo que el usuario ingrese
        /// </summary>
        protected void slCustomer_Cleared(object sender, EventArgs e)
        {
            try
            {
                lblSummaryCustomer.Text = string.Empty;
                // When the destination mirrors the customer, the destination was filled from the
                // customer, so it is cleared along with it.
                if (ckbSameAsCustomer.Checked && slDestinationLocation.ObjectId > 0)
                    slDestinationLocation.Clear();
                
                // The chained assignment writes -1 as the IdCliente filter of both the order and
                // the order-item selectors, so neither keeps the old customer's id.
                soOrder.FilterParameters["IdCliente"] = soiOrderItem.FilterParameters["IdCliente"] = -1;                
                // An order picked under the previous customer no longer fits the filter, so it is
                // dropped.
                if (soOrder.ObjectId > 0) soOrder.Clear();
            }
            catch (SupplyTrackValidationException ex) { lblErrors.Text = getSupplyTrackErrorMessage(ex.Message); }
        }
        protected void slOriginLocation_Cleared(object sender, EventArgs e){ lblSummaryOrigin.Text = string.Empty; }
        protected void slDestinationLocation_Cleared(object sender, EventArgs e)
        {
            try
            {
                lblSummaryDestination.Text = string.Empty;
                // Both dependent selectors get -1 as their destination filter, in the same way
                // that clearing the customer resets IdCliente.
                soOrder.FilterParameters["IdDestinationLocation"] = soiOrderItem.FilterParameters["IdDestinationLocation"] = -1;
                // The chosen order is kept; only the destination warning icon is hidden, because
                // there is no destination left to compare.
                if (soOrder.ObjectId > 0)
                {
                    imgDestinationWarning.Visible = false;                    
                }
            }
            catch (SupplyTrackValidationException ex) { lblErrors.Text = getSupplyTrackErrorMessage(ex.Message); }          
        }
        protected void soOrder_Cleared(object sender, EventArgs e)
        {
            try
            {
                lblSummaryOrder.Text = string.Empty;
                // The item filter is reset before the item is cleared, so the item selector is
                // left with neither a value nor the old order's id.
                soiOrderItem.FilterParameters["IdOrden"] = -1;
                soiOrderItem.Clear();
                btnViewOrder.Visible = false;
                imgDestinationWarning.Visible = false;

            }
            catch (SupplyTrackValidationException ex){lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);}
        }
        protected void soiOrderItem_Cleared(object sender, EventArgs e)
        {
            try
            {
                lblSummaryPart.Text = string.Empty;
                // The "N3" format shows the total with three decimals, for example 0.000, using
                // the current culture's separators.
                lblTotalQuantity.Text = 0.0M.ToString("N3");
                // The release configuration depends on the selected part, so it is dropped
                // together with the part.
                CurrentReleaseConfiguration = null;

                // Each grid is emptied and rebound only when its list still has events, which
                // avoids a needless DataBind.
                if (FirmEvents.Count > 0)
                {
                    FirmEvents.Clear();
                    grdFirmEvents.DataBind();
                }

                if (ForecastEvents.Count > 0)
                {
                    ForecastEvents.Clear();
                    grdForecastEvents.DataBind();
                }               
            }
            catch (SupplyTrackValidationException ex){lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);}
        }
        #endregion

        #region control this.IsValid == false;
        protected void ckbSameAsSupplier_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Checked: with supplier 5 and origin 3 the origin is filled with 5; with supplier
                // 5 and origin 5 nothing is reloaded; with no supplier (0 or less) the origin is
                // emptied. In every case the origin is then locked.
                if (ckbSameAsSupplier.Checked)
                {
                    if (slSupplier.ObjectId > 0 && slSupplier.ObjectId != slOriginLocation.ObjectId)
                        slOriginLocation.ValidateAndFill(slSupplier.ObjectId);
                    else if (slSupplier.ObjectId <= 0)
                        slOriginLocation.Clear();
                        
                    slOriginLocation.Enabled = false;
                }
                else
                {
                    // Unchecking empties the origin and unlocks it, so the user must pick an
                    // origin again.
                    slOriginLocation.Clear();
                    slOriginLocation.Enabled = true;
                }
            }
            catch (SupplyTrackValidationException ex) { lblErrors.Text = getSupplyTrackErrorMessage(ex.Message); }
        }
        protected void ckbSameAsCustomer_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same rules as the supplier checkbox, applied to the customer and destination
                // selectors.
                if (ckbSameAsCustomer.Checked)
                {
                    if (slCustomer.ObjectId > 0 && slCustomer.ObjectId != slDestinationLocation.ObjectId)
                        slDestinationLocation.ValidateAndFill(slCustomer.ObjectId);
                    else if (slCustomer.ObjectId <= 0)
                        slDestinationLocation.Clear();

                    slDestinationLocation.Enabled = false;
                }
                else
                {
                    slDestinationLocation.Clear();
                    slDestinationLocation.Enabled = true;
                }
            }
            catch (SupplyTrackValidationException ex) { lblErrors.Text = getSupplyTrackErrorMessage(ex.Message); }
        }
        protected void btnAddScheduledQuantity_Click(object sender, EventArgs e) 
        {
            try { insertReleaseEvent(false, 0.0M); }
            catch (SupplyTrackValidationException ex) { lblErrors.Text = getSupplyTrackErrorMessage(ex.Message); }
        }
        protected void btnApplyCarrier_Click(object sebder, EventArgs e)
        {
            // Builds a Release that carries only the number and the carrier, and passes it to
            // UpdateReleaseCarrier.
            LoginInfo objLoginInfo = getLoginInfo();
            ReleaseBLL objBLL = new ReleaseBLL(objLoginInfo);
            Release release = new Release();
            release.Number = this.ReleaseNumber;
            // An empty dropdown gives carrier -1. Otherwise the selected value must parse as an
            // int; a FormatException is not caught here because this handler has no try block.
            release.IdCarrier = ddlCarrier.Items.Count > 0 ? new int?(int.Parse(ddlCarrier.SelectedValue)) : new int?(-1);

            objBLL.UpdateReleaseCarrier(release);
            // The hidden field keeps the carrier id as text, or an empty string when the carrier
            // is -1 or null.
            hdnIdCarrier.Value = release.IdCarrier != -1 && release.IdCarrier.HasValue ? release.IdCarrier.ToString() : string.Empty;
        }
        protected void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                string errorMessage = string.Empty;

                // IsValid short-circuits the check: when page validation fails, validateEvents
                // never runs, errorMessage stays empty, and the page returns without a message of
                // its own.
                if(!IsValid || !validateEvents(out errorMessage))
                {
                    if(errorMessage != string.Empty)
                        lblErrors.Text = getSupplyTrackErrorMessage(errorMessage);

                    return;
                }

                apply();
            }
            catch (SupplyTrackValidationException ex) { lblErrors.Text = getSupplyTrackErrorMessage(ex.Message); }
        }
        protected void btnGenerateNewRelease_Click(object sender, EventArgs e)
        {
            try
            {
                // Data from the previous release is read first; the page is then reset for the new
                // release.
                getPreviousReleaseData();
                preparePageForNewRelease();
            }
            catch (SupplyTrackValidationException ex) { lblErrors.Text = getSupplyTrackErrorMessage(ex.Message); }
        }
        protected void btnAuthorizeReject_Command(object sender, CommandEventArgs e)
        {
            try
            {
                ReleaseBLL releaseBLL = new ReleaseBLL(getLoginInfo());
                // Only the exact command name "Reject" is held back by page validation; the other
                // command names reach the authorization calls whatever IsValid is.
                if (e.CommandName == "Reject" && !IsValid)
                    return;

                // The command name picks the path. For example, "AuthorizeFinal" calls
                // authorizeReleaseFinal(true, final remarks), and "Reject" calls
                // authorizeRelease(false, remarks).
                bool isFinal = e.CommandName.Contains("Final");

                if (isFinal)
                    authorizeReleaseFinal(e.CommandName.Contains("Authorize"), txtFinalAuthorizationRemarks.Text, false);
                else
                    authorizeRelease(e.CommandName.Contains("Authorize"), txtAuthorizeRejectRemarks.Text, false);

                showToolBarButtons(true);
            }
            catch (SupplyTrackValidationException ex) { lblErrors.Text = getSupplyTrackErrorMessage(ex.Message); }
        }
        protected void btnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                // The cast needs ViewState["Edition"] to hold a bool. While a firm row is being
                // edited, confirmation is refused and an alert is shown.
                if((bool)this.ViewState["Edition"] == true)
                {
                    // The current time as the script key gives each call its own key, so ASP.NET
                    // does not drop the alert as a duplicate registration.
                    ScriptManager.RegisterStartupScript((System.Web.UI.Page)this.Page, this.GetType(), DateTime.Now.ToString(), "alert('" + Resources.SupplyTrack.ExitEditMode + "');", true);
                }
                else
                {
                    // A confirmation that succeeds is followed by a rebind of the event grids, so
                    // they show the confirmed values.
                    confirmRelease(true, false);
                    bindEventsGrids();
                }

                // The toolbar is refreshed in both branches, whether or not the confirmation ran.
                showToolBarButtons(true);
            }
            catch (SupplyTrackValidationException ex) { lblErrors.Text = getSupplyTrackErrorMessage(ex.Message); }
        }
        protected void btnContinue_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes the client-side invalid-dates window, then confirms with the first
                // argument false, where btnConfirm passes true.
                ScriptManager.RegisterStartupScript((System.Web.UI.Page)this.Page, this.GetType(), DateTime.Now.ToString(), "wdwInvalidDates.Close();", true);
                confirmRelease(false, false);
            }
            catch (SupplyTrackValidationException ex) { lblErrors.Text = getSupplyTrackErrorMessage(ex.Message); }
        }
        protected void btnContinueFinal_Click(object sender, EventArgs e)
        {
            try
            {
                // The same flow for the final confirmation and its own invalid-dates window.
                ScriptManager.RegisterStartupScript((System.Web.UI.Page)this.Page, this.GetType(), DateTime.Now.ToString(), "wdwInvalidFinalDates.Close();", true);
                confirmReleaseFinal(false);
            }
            catch (SupplyTrackValidationException ex) { lblErrors.Text = getSupplyTrackErrorMessage(ex.Message); }
        }
        protected void btnSendNotification_Click(object sender, EventArgs e)
        {
            try { sendNotification("Solicitud"); }
            catch (SupplyTrackValidationException ex) { lblErrors.Text = getSupplyTrackErrorMessage(ex.Message); }
        }
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Deletion is allowed only for a saved release (IdRelease > 0) that no later
                // release follows. When it succeeds, Response.Redirect with true ends the response
                // and reloads an empty form of the same Tipo.
                if (IdRelease > 0 && IdNextRelease <= 0)
                    if(deleteRelease())
                        Response.Redirect("./Pag_AddRelease.aspx?Tipo=" + ReleaseType, true);
            }
            catch (SupplyTrackValidationException ex) { lblErrors.Text = getSupplyTrackErrorMessage(ex.Message); }
        }
        protected void btnChangeConfiguration_Click(object sender, EventArgs e)
        {
            try
            {
                int newConfigurationId = 0;

                // The new configuration id comes from the postback event argument. Text that is
                // not an integer is ignored.
                if(int.TryParse(Request.Params[postEventArgumentID], out newConfigurationId))
                    if(this.CurrentReleaseConfiguration == null || newConfigurationId != this.CurrentReleaseConfiguration.IdReleaseConfiguration)
                    {
                        updateCurrentReleaseConfiguration(newConfigurationId, false);
                        reassignEventsAcordingToConfiguration(ReleaseEvents);
                    }
            }
            catch (SupplyTrackValidationException ex) { lblErrors.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        protected void grdFirmEvents_DataBinding(object sender, EventArgs e)
        {
            try
            {
                bool editAndDeleteVisible = true;
                bool validationEnabled = true;

                // Column 7 is shown only when a previous release exists.
                grdFirmEvents.Columns[7].Visible = IdPreviousRelease > 0;

                // Three cases. A saved release that a next release follows is read-only: columns 8
                // and 9 are hidden. A saved release with no next release shows column 8 by
                // permission and hides 9. A new release shows 8 by permission and shows 9.
                if (IdRelease > 0 && IdNextRelease > 0)
                {
                    editAndDeleteVisible = grdFirmEvents.Columns[8].Visible = false;
                    validationEnabled = grdFirmEvents.Columns[9].Visible = false;
                }
                else if (IdRelease > 0)
                {
                    editAndDeleteVisible = grdFirmEvents.Columns[8].Visible = UserCanEditEventInformation || UserCanEditEventConfirmationInformation;
                    validationEnabled = grdFirmEvents.Columns[9].Visible = false;
                }
                else
                {
                    editAndDeleteVisible = grdFirmEvents.Columns[8].Visible = UserCanEditEventInformation || UserCanEditEventConfirmationInformation;
                    validationEnabled = grdFirmEvents.Columns[9].Visible = true;
                }

                // Widths are set by column index on every bind, so the column order in the markup
                // has to match these indexes.
                grdFirmEvents.Columns[0].ItemStyle.Width = Unit.Percentage(10);
                grdFirmEvents.Columns[1].ItemStyle.Width = Unit.Percentage(10);
                grdFirmEvents.Columns[2].ItemStyle.Width = Unit.Percentage(7);
                grdFirmEvents.Columns[3].ItemStyle.Width = Unit.Percentage(20);
                grdFirmEvents.Columns[4].ItemStyle.Width = Unit.Percentage(29);
                grdFirmEvents.Columns[5].ItemStyle.Width = Unit.Percentage(7);
                grdFirmEvents.Columns[6].ItemStyle.Width = Unit.Percentage(10);
                grdFirmEvents.Columns[7].ItemStyle.Width = Unit.Percentage(5);
                grdFirmEvents.Columns[8].ItemStyle.Width = Unit.Percentage(7);
                grdFirmEvents.Columns[9].ItemStyle.Width = Unit.Percentage(5);
            }
            catch (SupplyTrackValidationException ex) { lblErrors.Text = getSupplyTrackErrorMessage(ex.Message); }
        }
        protected void grdFirmEvents_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                GridViewRow row = e.Row;
                // The DataItem and the inner grids are read for every row type, but they are used
                // only inside the DataRow branch, where they are set.
                ReleaseDetail release = e.Row.DataItem as ReleaseDetail;
                GridView grdConfirmedValues = row.FindControl("grdConfirmedValues") as GridView;
                GridView grdFinalConfirmedValues = row.FindControl("grdFinalConfirmedValues") as GridView;
                ReleaseBLL objBLL = new ReleaseBLL(getLoginInfo());

                if (row.RowType == DataControlRowType.DataRow)
                {
                    bool hasFinalConfirmation = false;

                    // The variation cell turns blue when the variation is positive and red when it
                    // is negative; zero keeps the default colour.
                    if (release.Variation != 0.0M)
                        row.Cells[6].ForeColor = release.Variation > 0.0M ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                                      
                    // On a saved release the edit button is hidden when goods were received, when
                    // no final authorization is pending, or when the user cannot edit
                    // confirmations. Because of the short-circuit, the pending-authorization query
                    // runs only for rows with no received quantity.
                    if (IdRelease > 0 && ((row.DataItem as ReleaseDetail).ReceivedQuantity > 0.0M || !objBLL.HasPendingFinalAuthorizations(release.IdReleaseDetail) || !UserCanEditEventConfirmationInformation))
                    {
                        (row.FindControl("btnEditFirmEvent") as Button).Visible = false;
                    }

                    // The hidden status value "0" also hides the edit button on saved releases.
                    if (IdRelease > 0 && HiddenStatusClosed.Value == "0")
                        (row.FindControl("btnEditFirmEvent") as Button).Visible = false;

                    IList<ReleaseDetail> lstConfirmedEvents = new List<ReleaseDetail>();

                    if ((row.RowState & DataControlRowState.Edit) == DataControlRowState.Edit)
                    {
                        // The time zone control needs the company and the origin location before
                        // LoadControl is called.
                        var stTimeZoneControl = row.FindControl("stTimeZoneControl") as UserControls.SupplyTrackTimeZoneControl;
                        stTimeZoneControl.idCompany = getLoginInfo().IdCompany;
                        stTimeZoneControl.idSecondaryLocation = slOriginLocation.ObjectId;
                        stTimeZoneControl.LoadControl();

                        // On a saved release the date and quantity stay read-only labels. On a new
                        // release, users with event-edit rights get the editable date and quantity
                        // controls.
                        if (IdRelease > 0)
                        {
                            (row.FindControl("lblDate") as Label).Visible = true;
                            stTimeZoneControl.Visible = false;
                            (row.FindControl("lblQuantity") as Label).Visible = true;
                            (row.FindControl("tblQuantity") as HtmlTable).Visible = false;
                        }
                        else if (UserCanEditEventInformation)
                        {
                            (row.FindControl("lblDate") as Label).Visible = false;
                            stTimeZoneControl.Visible = true;
                            (row.FindControl("lblQuantity") as Label).Visible = false;
                            (row.FindControl("tblQuantity") as HtmlTable).Visible = true;
                        }

                        // The row in edit mode binds to the cloned confirmation list made in
                        // RowEditing, so unsaved edits do not touch FirmEvents.
                        grdConfirmedValues.DataSource = TemporaryFirmEventConfirmation;
                        grdFinalConfirmedValues.DataSource = TemporaryFirmEventConfirmation;
                        lstConfirmedEvents = TemporaryFirmEventConfirmation;
                    }
                    else
                    {
                        grdConfirmedValues.DataSource = release.LstConfirmedDetails;
                        grdFinalConfirmedValues.DataSource = release.LstConfirmedDetails;
                        lstConfirmedEvents = release.LstConfirmedDetails;
                    }

                    // The difference is measured against the release quantity. Final quantities
                    // are used when any confirmation has a final date; otherwise confirmed
                    // quantities are used.
                    decimal diff = 0.0M;
                    decimal sumConfirmed = 0.0M;
                    decimal sumFinalConfirmed = 0.0M;

                    foreach(ReleaseDetail lstConfirmedEvent in lstConfirmedEvents)
                    {
                        ReleaseDetail currentConfirmedEvent = lstConfirmedEvent;
                        sumConfirmed += currentConfirmedEvent.ConfirmedQuantity;
                    }

                    foreach (ReleaseDetail lstFinalConfirmedEvent in lstConfirmedEvents)
                    {
                        ReleaseDetail currentFinalConfirmedEvent = lstFinalConfirmedEvent;
                        sumFinalConfirmed += currentFinalConfirmedEvent.FinalConfirmedQuantity;

                        if (currentFinalConfirmedEvent.FinalConfirmationDate.HasValue)
                            hasFinalConfirmation = true;
                    }

                    // Example: quantity 100 with confirmed 60 and 30 gives -10, shown in red. If
                    // one of them has a final date and the final quantities are 70 and 40, the
                    // result is 10, shown in blue. Zero is shown in black.
                    if(hasFinalConfirmation)
                        diff = sumFinalConfirmed - release.Quantity;
                    else
                        diff = sumConfirmed - release.Quantity;

                    (row.FindControl("lblDifference") as Label).Text = diff.ToString();
                    (row.FindControl("lblDifference") as Label).ForeColor = diff < 0.0M? System.Drawing.Color.Red : diff > 0.0M? System.Drawing.Color.Blue : System.Drawing.Color.Black;

                    grdConfirmedValues.DataBind();
                    grdFinalConfirmedValues.DataBind();
                }
            }
            catch(SupplyTrackValidationException ex) { lblErrors.Text = getSupplyTrackErrorMessage(ex.Message); }
        }
        protected void DeleteDetail(int idDetail)
        {
            // Removes the detail row physically through ReleaseDetailBLL.
            LoginInfo objLoginInfo = new LoginInfo();
            ReleaseDetailBLL objBLL = new ReleaseDetailBLL(objLoginInfo);
            objBLL.PhysicalDelete(idDetail);
        }
        protected void grdFirmEvents_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            try
            {
                // A configuration of 0, or no configuration at all, puts no limit on the number of
                // firm events.
                int maxNumber = this.CurrentReleaseConfiguration != null ? this.CurrentReleaseConfiguration.NumberFirmEvents : 0;
                // The accumulated totals are corrected with the negated quantity and the 1-based
                // position before the removal, while the index still points at the event being
                // deleted.
                updateReleaseEventsAccumulated(e.RowIndex + 1, -FirmEvents[e.RowIndex].Quantity);
                this.FirmEvents.RemoveAt(e.RowIndex);

                // For a saved release, the stored detail at the same position is deleted
                // physically as well.
                Release currentRelease = getRelease(this.IdRelease);
                if (currentRelease != null)
                {
                    int currentId = currentRelease.LstFirmDetails[e.RowIndex].IdReleaseDetail;

                    DeleteDetail(currentId);
                }

                // The first forecast event moves up to fill the freed firm slot. For example, with
                // a limit of 3 and 3 firm events, a deletion leaves 2, so forecast event 0 becomes
                // firm.
                if (((maxNumber == 0 || FirmEvents.Count < maxNumber) && ForecastEvents.Count > 0))
                {
                    FirmEvents.Add(ForecastEvents[0]);
                    ForecastEvents.RemoveAt(0);
                }                   

                // With no firm events left, the date control is emptied.
                if (FirmEvents.Count == 0)
                {
                    tzcDate.Clear();
                }
                    
                bindEventsGrids();
            }
            catch (SupplyTrackValidationException ex) { lblErrors.Text = getSupplyTrackErrorMessage(ex.Message); }
        }
        protected void grdFirmEvents_RowEditing(object sender, GridViewEditEventArgs e)
        {
            try
            {
                SecurityBLL objBLL = new SecurityBLL((LoginInfo)this.Session["objLoginInfo"]);
                GridView gridView = (GridView)sender;

                if(IdRelease > 0)
                {
                    GetSelectedConfirmations();
                }
                
                // The list index adds 10 rows per grid page. For example, page index 2 and row 3
                // give event 23.
                int currentEventIndex = 10 * gridView.PageIndex + e.NewEditIndex;
                // Confirmations are cloned, so edits can be thrown away on cancel without changing
                // the stored event.
                TemporaryFirmEventConfirmation = cloneEventList(FirmEvents[currentEventIndex].LstConfirmedDetails);
                                
                if (UserCanEditEventConfirmationInformation || UserCanEditEventInformation)
                {
                    // The row enters edit mode only with edit rights, but the grid is rebound and
                    // the edition flag set in either case.
                    grdFirmEvents.EditIndex = e.NewEditIndex;
                }

                grdFirmEvents.DataBind();               
                VariationCalculated();
                this.ViewState["Edition"] = true;
            }
            catch (SupplyTrackValidationException ex) { lblErrors.Text = getSupplyTrackErrorMessage(ex.Message); }
        }        
        protected void grdFirmEvents_CancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            try
            {
                // Drops the cloned confirmations and leaves edit mode, so FirmEvents keeps its
                // previous values.
                TemporaryFirmEventConfirmation = null;
                this.ViewState["Edition"] = false;
                grdFirmEvents.EditIndex = -1;
                grdFirmEvents.DataBind();
                VariationCalculated();
            }
            catch (SupplyTrackValidationException ex) { lblErrors.Text = getSupplyTrackErrorMessage(ex.Message); }
        }
        /// <summary>
        /// Reads the values typed into the confirmation grid of one firm row and returns the
        /// details to save. The final flag picks which inner grid is read and whether the final
        /// fields or the confirmed fields are written.
        /// </summary>
        private IList<ReleaseDetail> updateEvents(List<ReleaseDetail> lstUpdated, int indexRow, bool isFinalConfirmed)
        {
            IList<ReleaseDetail> lstReleaseDetails = new List<ReleaseDetail>();
            ReleaseDetail release = new ReleaseDetail();

            GridViewRow gridviewrow = grdFirmEvents.Rows[indexRow];
            GridView grdConfirmedValues;

            if (isFinalConfirmed)
                grdConfirmedValues = gridviewrow.FindControl("grdfinalConfirmedValues") as GridView;
            else
                grdConfirmedValues = gridviewrow.FindControl("grdConfirmedValues") as GridView;

            int counter = 0;

            foreach (ReleaseDetail firmEvent in FirmEvents)
            {
                // Looks for an unsaved entry (IdReleaseDetail 0) on the same date as the firm
                // event, where either InsertedBy is int.MaxValue. Every such match takes the
                // values from the first row of the inner grid.
                release = lstUpdated.Find((ReleaseDetail e) => e.IdReleaseDetail == 0 && Math.Max(e.InsertedBy, firmEvent.InsertedBy) == int.MaxValue && e.Date == firmEvent.Date);
                
                if (release != null)
                {
                    GridViewRow currentRow = grdConfirmedValues.Rows[0];
                    TextBox txtConfirmedQuantity = currentRow.FindControl("txtConfirmedQuantity") as TextBox;
                    TextBox txtConfirmedDate = currentRow.FindControl("txtConfirmedDate") as TextBox;
                    TextBox txtConfirmedTime = currentRow.FindControl("txtConfirmedTime") as TextBox;

                    if (isFinalConfirmed)
                    {
                        TextBox txtDockCloseTime = currentRow.FindControl("txtDockCloseTime") as TextBox;

                        release.FinalConfirmedQuantity = decimal.Parse(txtConfirmedQuantity.Text);
                        // The date and time boxes are joined and parsed with the current culture;
                        // text that does not parse throws a FormatException.
                        release.FinalConfirmedDate = DateTime.Parse(txtConfirmedDate.Text + " " + txtConfirmedTime.Text);
                        release.FinalConfirmationDate = release.FinalConfirmedDate;
                        // The dock close time reuses the confirmed date with its own time box.
                        release.DockCloseTime = DateTime.Parse(txtConfirmedDate.Text + " " + txtDockCloseTime.Text);
                    }
                    else
                    {
                        TextBox txtConfirmedTimeZone = currentRow.FindControl("txtConfirmedTime") as TextBox;
                        // A plain confirmation overwrites the scheduled quantity and date with the
                        // confirmed ones.
                        release.Quantity = release.ConfirmedQuantity = decimal.Parse(txtConfirmedQuantity.Text);
                        release.Date = release.ConfirmedDate = DateTime.Parse(txtConfirmedDate.Text + " " + txtConfirmedTimeZone.Text);
                    }

                    lstReleaseDetails.Add(release);
                }
            }

            // Items are paired with grid rows by position, so the grid must have at least as many
            // rows as lstUpdated. Only the first item, or items with id -1, are written and
            // returned.
            foreach (ReleaseDetail item in lstUpdated)
            {
                GridViewRow currentRow = grdConfirmedValues.Rows[counter];
                TextBox txtConfirmedQuantity = currentRow.FindControl("txtConfirmedQuantity") as TextBox;
                TextBox txtConfirmedDate = currentRow.FindControl("txtConfirmedDate") as TextBox;
                TextBox txtConfirmedTime = currentRow.FindControl("txtConfirmedTime") as TextBox;

                if (item.IdReleaseDetail == -1 || counter == 0)
                {
                    if (isFinalConfirmed)
                    {
                        TextBox txtDockCloseTime = currentRow.FindControl("txtDockCloseTime") as TextBox;
                        item.FinalConfirmedQuantity = decimal.Parse(txtConfirmedQuantity.Text);
                        item.FinalConfirmedDate = DateTime.Parse(txtConfirmedDate.Text + " " + txtConfirmedTime.Text);
                        item.FinalConfirmationDate = item.FinalConfirmedDate;
                        // A final confirmation copies the scheduled date and quantity into the
                        // confirmed fields before the final values are stored.
                        item.ConfirmationDate = item.Date;
                        item.ConfirmedQuantity = item.Quantity;
                        item.DockCloseTime = DateTime.Parse(txtConfirmedDate.Text + " " + txtDockCloseTime.Text);
                    }
                    else
                    {
                        TextBox txtConfirmedTimeZone = currentRow.FindControl("txtConfirmedTime") as TextBox;
                        item.Quantity = item.ConfirmedQuantity = decimal.Parse(txtConfirmedQuantity.Text);
                        item.Date = item.ConfirmedDate = DateTime.Parse(txtConfirmedDate.Text + " " + txtConfirmedTimeZone.Text);
                    }

                    lstReleaseDetails.Add(item);
                }

                counter++;
            }

            return lstReleaseDetails;
        }
        protected void grdFirmEvents_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            try
            {
                // The update is cancelled when validation fails or updateReleaseEvent returns
                // false. Either way the variation is recalculated and the edition flag is reset.
                if (!IsValid || !updateReleaseEvent(grdFirmEvents, FirmEvents, TemporaryFirmEventConfirmation, e.RowIndex, true))
                {
                    e.Cancel = true;
                }
                VariationCalculated();
                this.ViewState["Edition"] = false;
            }
            catch (SupplyTrackValidationException ex) { lblErrors.Text = getSupplyTrackErrorMessage(ex.Message); }
        }
        protected void grdFirmEvents_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                // Paging only changes the page index and rebinds; the data source is set
                // elsewhere.
                grdFirmEvents.PageIndex = e.NewPageIndex;
                grdFirmEvents.DataBind();
            }
            catch (SupplyTrackValidationException ex) { lblErrors.Text = getSupplyTrackErrorMessage(ex.Message); }
        }
        
        #endregion

        #region Pestañas de confirmación y previa
        /// <summary>
        /// The three paging handlers below follow the same pattern for the forecast grid and the
        /// two grids of the previous release.
        /// </summary>
        protected void grdForecastEvents_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                grdForecastEvents.PageIndex = e.NewPageIndex;
                grdForecastEvents.DataBind();
            }
            catch (SupplyTrackValidationException ex) { lblErrors.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        protected void grdPreviousFirmEvents_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                grdPreviousFirmEvents.PageIndex = e.NewPageIndex;
                grdPreviousFirmEvents.DataBind();
            }
            catch (SupplyTrackValidationException ex) { lblErrors.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        protected void grdPreviousForecastEvents_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                grdPreviousForecastEvents.PageIndex = e.NewPageIndex;
                grdPreviousForecastEvents.DataBind();
            }
            catch (SupplyTrackValidationException ex) { lblErrors.Text = getSupplyTrackErrorMessage(ex.Message); }
        }
        #endregion
    }
}
