/*
 * Code-behind for a page that loads, edits, deletes and sends notifications for a release and its
 * firm and forecast events. A loaded Release has a head entry added to the front of each event's
 * confirmation list. It is then pushed into page properties (FirmEvents, ForecastEvents, the
 * previous-event lists and their Temp copies, QuantityToShip, ShippedQuantity) that the grid
 * binding and the later handlers read. Editing goes through updateReleaseEvent, which validates a
 * row, writes it back into the shared lists and rebinds. Failures raised as
 * SupplyTrackValidationException are caught and shown in lblErrors rather than thrown further.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using System.Dynamic;
using System.Web.UI.HtmlControls;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Data;
using SupplyTrack.Enums;
using Brimelor.Shared.Exceptions;
using SupplyTrack.Objects.Constants;
using SupplyTrack.Objects.Alerts.Includes;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddRelease : SupplyTrackPage
    {
        #region Eventos de Botones

        /// <summary>
        /// Applies an edited grid row to its event or to its confirmation and returns false if
        /// validation fails. lstEvents is the full list behind the grid, lstTemporaryConfirmations
        /// holds pending confirmation edits, and firm tells whether the row belongs to the firm
        /// grid or the forecast grid.
        /// </summary>
        private bool updateReleaseEvent(GridView grid, List<ReleaseDetail> lstEvents, List<ReleaseDetail> lstTemporaryConfirmations, int rowIndex, bool firm)
        {
             
            LoginInfo login = getLoginInfo();
            GridViewRow row = grid.Rows[rowIndex];
            LoginInfo logMac = new LoginInfo();
            // Turns the row index on the current page into an index in the whole list: with
            // PageSize 10, PageIndex 2 and rowIndex 3 the event is lstEvents[23].
            int realRow = (grid.PageSize * grid.PageIndex + rowIndex);
            ReleaseDetail olRelease = lstEvents[realRow];

            string error;
            decimal quantity;
            bool isConfirmation;
            bool isFinalConfirmation = false;
            DateTime date;
            // Confirmation rows are counted across both grids, firm first, so a forecast row is
            // shifted by the number of firm events: with 5 firm events, forecast rowIndex 2 maps
            // to 7. The page offset is not added here.
            int realRowIndexConfirmation = rowIndex + (firm ? 0 : FirmEvents.Count);

            ReleaseBLL bll = new ReleaseBLL(logMac);

            ReleaseFinder releaseFinder = new ReleaseFinder();
            ReleaseDetail release = new ReleaseDetail();
            ReleaseDetailBLL relaseDetailBLL = new ReleaseDetailBLL(logMac);
            try
            {
                TextBox txtQuantity = row.FindControl("txtQuantity") as TextBox;
                UserControls.SupplyTrackTimeZoneControl tzcControl = row.FindControl("stTimeZoneControl") as UserControls.SupplyTrackTimeZoneControl;

                // The quantity text box is only visible on a row in edit mode, so its visibility
                // tells an edited event apart from a confirmation row that keeps the stored
                // values.
                bool isCurrentEvenet = txtQuantity.Visible;
                // The hidden fields are strings that Boolean.Parse reads as true or false; the
                // final-confirmation field is only read on the firm grid, so forecast rows always
                // leave isFinalConfirmation false.
                isConfirmation = Boolean.Parse((row.FindControl("hdnEditingConfirmation") as HiddenField).Value);
                if (grid.ID == grdFirmEvents.ID)
                    isFinalConfirmation = Boolean.Parse((row.FindControl("hdnEditingFinalConfirmation") as HiddenField).Value);

                // An edited event takes the typed quantity and the date from the time-zone
                // control; otherwise the stored quantity and date are reused, which requires
                // olRelease.Date to have a value.
                if (isCurrentEvenet) { quantity = decimal.Parse(txtQuantity.Text); date = tzcControl.CompanyDateTime; }
                else { quantity = olRelease.Quantity; date = olRelease.Date.Value; }

                // The second argument is the change in quantity: an event moving from 100 to 120
                // passes 20 along with the new date and total.
                if (!isUpdatedEventValid(realRow, quantity - olRelease.Quantity, date , quantity, out error)) throw new SupplyTrackValidationException(error);
                
                // Confirmation edits are merged from the temporary list into the event, and the
                // temporary list for that grid is cleared so it is not applied a second time.
                if (isConfirmation || isFinalConfirmation)
                {
                    olRelease.LstConfirmedDetails = updateEvents(lstTemporaryConfirmations, realRowIndexConfirmation, isFinalConfirmation);
                    if(firm) TemporaryFirmEventConfirmation = null; else TemporaryForecastEventConfirmation = null;
                }
                else
                {//Event

                    // An event with IdReleaseDetail of 1 or less whose quantity or date changed is
                    // replaced by a new detail with status "N". The chained assignments also write
                    // the new date and quantity into the old object's confirmed fields before it
                    // is dropped.
                    if (isCurrentEvenet && olRelease.IdReleaseDetail <= 1 && !(olRelease.Quantity == quantity && olRelease.Date == date))
                    {
                        //Inicializar temporales
                        release = new ReleaseDetail
                        {
                            Firm = olRelease.Firm,
                            Date = olRelease.ConfirmedDate = date,
                            Quantity = olRelease.ConfirmedQuantity = quantity,
                            Status = "N"
                        };
                        // A copy of the new values becomes the first confirmation entry, matching
                        // the head entry the load methods add to each event's confirmation list.
                        ReleaseDetail oTemporalRD = new ReleaseDetail();
                        oTemporalRD.Date = release.Date;
                        oTemporalRD.ConfirmedDate = release.ConfirmedDate;
                        oTemporalRD.Quantity = release.Quantity;
                        oTemporalRD.ConfirmedQuantity = release.ConfirmedQuantity;
                        oTemporalRD.Status = "N";
                        release.LstConfirmedDetails = new List<ReleaseDetail>();
                        release.LstConfirmedDetails.Add(oTemporalRD);
                        olRelease = release;
                        // Writing the new object back into the list keeps the grid's data source
                        // and olRelease pointing at the same detail.
                        lstEvents[realRow] = release;
                    }

                }

                // Only an edited event recalculates its variation and is redistributed by the
                // release configuration; confirmation rows keep their values.
                if (isCurrentEvenet)
                {
                    olRelease.Quantity = quantity;
                    olRelease.Date = date;
                    olRelease.Variation = calculateVariation(date, quantity);
                    reassignEventsAcordingToConfiguration(ReleaseEvents);
                }

                GetSelectedConfirmations();
                // Setting EditIndex to -1 takes the grid out of edit mode before rebinding; an
                // edited event rebinds both event grids, a confirmation only rebinds this grid.
                grid.EditIndex = -1;
                if (txtQuantity.Visible) bindEventsGrids();
                else grid.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Physically deletes the current release by IdRelease and returns false with the message
        /// shown if the business layer refuses it.
        /// </summary>
        private bool deleteRelease()
        {
            LoginInfo login = getLoginInfo();
            ReleaseBLL bll = new ReleaseBLL(login);
            try
            {
                bll.PhysicalDelete(IdRelease);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
                return false;
            }
            return true;
        }
 
        #endregion

        #region Load Release
        /// <summary>
        /// Loads the current release and fills the page from it. FilterDate of DateTime.MinValue
        /// means no month filter, so the whole release is read. When ignorarIsPostBack is true,
        /// false is passed in place of IsPostBack.
        /// </summary>
        private void loadRelease(Boolean ignorarIsPostBack)
        {
            Release release = null;
            if (FilterDate != DateTime.MinValue)
            {
                if (!ignorarIsPostBack)
                    release = getRelease(IdRelease, FilterDate, IsPostBack);
                else
                    release = getRelease(IdRelease, FilterDate, false);
            }
            else
            {

                release = getRelease(IdRelease);
            }
            if (release != null)
            {
                ReleaseDetail detail;
                // For each firm event a head entry is built from its confirmed date and quantity
                // and put at index 0 of its confirmation list, and each existing confirmation gets
                // its Date and Quantity reset to its confirmed values.
                foreach (ReleaseDetail r in release.LstFirmDetails)
                {
                    detail = new ReleaseDetail();

                    detail.ConfirmedDate = detail.Date = r.ConfirmedDate;
                    detail.ConfirmedQuantity = detail.Quantity = r.ConfirmedQuantity;
                    detail.FinalConfirmedDate = r.FinalConfirmedDate;
                    detail.FinalConfirmedQuantity = r.FinalConfirmedQuantity;
                    detail.IdReleaseDetail = r.IdReleaseDetail;
                    detail.Status = r.Status;
                    detail.ConfirmationDate = r.ConfirmationDate;
                    detail.FinalConfirmationDate = r.FinalConfirmationDate;
                    detail.AuthorizationDate = r.AuthorizationDate;
                    detail.FinalAuthorizationDate = r.FinalAuthorizationDate;
                    detail.DockCloseTime = r.DockCloseTime;
                    detail.ReceivedQuantity = r.ReceivedQuantity;

                    foreach (ReleaseDetail ch in r.LstConfirmedDetails)
                    {
                        ch.Date = ch.ConfirmedDate;
                        ch.Quantity = ch.ConfirmedQuantity;
                    }

                    r.LstConfirmedDetails.Insert(0, detail);
                }

                // Forecast events get the same head entry, but only with the confirmed date and
                // quantity copied.
                foreach (ReleaseDetail r in release.LstForeCastDetails)
                {
                    detail = new ReleaseDetail();

                    detail.ConfirmedDate = detail.Date = r.ConfirmedDate;
                    detail.ConfirmedQuantity = detail.Quantity = r.ConfirmedQuantity;

                    r.LstConfirmedDetails.Insert(0, detail);
                }

                fillReleaseInformation(release);
                // The key is built from the current time so the collapse script is not dropped as
                // a duplicate of an earlier registration with the same type and key.
                ScriptManager.RegisterStartupScript(udpReleaseHeader, GetType(), DateTime.Now.ToString(), "collapseHeader();", true);
                if (release.DateFilter != null)
                {
                    // DateFilter is converted to text and parsed back so the filter combos can be
                    // set to its year and month.
                    DateTime ReleaseFilter = DateTime.Parse(release.DateFilter.ToString());
                    ReinitFilters(ReleaseFilter);
                }
            }
            else
            {
                lblErrors.Text = Resources.Errors.ReleaseNotFound;
            }
        }

        /// <summary>
        /// Switches the event filter to "all" and reloads the current release into the event lists,
        /// but only when that filter was not already on. Otherwise the Temp lists simply point at
        /// the current firm and forecast lists.
        /// </summary>
        private void getPreviousReleaseData()
        {
            if (chkEventFilterAll.Checked == false)
            {
                chkEventFilterAll.Checked = true;
                cmbEventFilterMonth.Enabled = false;
                cmbEventFilterYear.Enabled = false;
                // FilterDate is read again after the combos change, and getRelease is called with
                // the date filter unless it comes back as DateTime.MinValue.
                FilterDate = DateFilter();
                Release release = null;
                if (FilterDate != DateTime.MinValue)
                {
                    release = getRelease(IdRelease, FilterDate, IsPostBack);
                }
                else {

                    release = getRelease(IdRelease);
                }

                if (release != null)
                {
                    ReleaseDetail detail;
                    foreach (ReleaseDetail r in release.LstFirmDetails)
                    {
                        detail = new ReleaseDetail();

                        detail.ConfirmedDate = detail.Date = r.ConfirmedDate;
                        detail.ConfirmedQuantity = detail.Quantity = r.ConfirmedQuantity;
                        detail.FinalConfirmedDate = r.FinalConfirmedDate;
                        detail.FinalConfirmedQuantity = r.FinalConfirmedQuantity;
                        detail.IdReleaseDetail = r.IdReleaseDetail;
                        detail.Status = r.Status;
                        detail.ConfirmationDate = r.ConfirmationDate;
                        detail.FinalConfirmationDate = r.FinalConfirmationDate;
                        detail.AuthorizationDate = r.AuthorizationDate;
                        detail.FinalAuthorizationDate = r.FinalAuthorizationDate;
                        detail.DockCloseTime = r.DockCloseTime;
                        detail.ReceivedQuantity = r.ReceivedQuantity;

                        foreach (ReleaseDetail ch in r.LstConfirmedDetails)
                        {
                            ch.Date = ch.ConfirmedDate;
                            ch.Quantity = ch.ConfirmedQuantity;
                        }


                        r.LstConfirmedDetails.Insert(0, detail);
                    }

                    foreach (ReleaseDetail r in release.LstForeCastDetails)
                    {
                        detail = new ReleaseDetail();

                        detail.ConfirmedDate = detail.Date = r.ConfirmedDate;
                        detail.ConfirmedQuantity = detail.Quantity = r.ConfirmedQuantity;

                        r.LstConfirmedDetails.Insert(0, detail);
                    }
                    
                }

                // These assignments sit outside the null check, so they need getRelease to have
                // returned a release.
                FirmEvents = (List<ReleaseDetail>)release.LstFirmDetails;
                ForecastEvents = (List<ReleaseDetail>)release.LstForeCastDetails;
                PreviousFirmEvents = (List<ReleaseDetail>)release.LstPreviuosFirmDetails;
                PreviousForecastEvents = (List<ReleaseDetail>)release.LstPreviousForeCastDetails;
                if (FirmEvents.Count > 0)
                {
                    // The first firm event supplies the quantity to ship and the quantity already
                    // received; with no firm events both keep their previous values.
                    QuantityToShip = FirmEvents[0].Quantity;
                    ShippedQuantity = FirmEvents[0].ReceivedQuantity;
                }
                //Temp 

                PreviousFirmEventsTemp = (List<ReleaseDetail>)release.LstFirmDetails;
                PreviousForecastEventsTemp = (List<ReleaseDetail>)release.LstForeCastDetails;
            }
            else
            {
                //Temp
                PreviousFirmEventsTemp = FirmEvents;
                PreviousForecastEventsTemp = ForecastEvents;
            }
        }

        /// <summary>
        /// Same flow as getPreviousReleaseData, but it always reads the previous release
        /// (IdPreviousRelease) without a date filter, loading it into the current-event properties.
        /// </summary>
        private void getPreviousReleaseDataInsert()
        {
            if (chkEventFilterAll.Checked == false)
            {
                chkEventFilterAll.Checked = true;
                cmbEventFilterMonth.Enabled = false;
                cmbEventFilterYear.Enabled = false;
                Release release = getRelease(IdPreviousRelease);
                if (release != null)
                {
                    ReleaseDetail detail;
                    foreach (ReleaseDetail r in release.LstFirmDetails)
                    {
                        detail = new ReleaseDetail();

                        detail.ConfirmedDate = detail.Date = r.ConfirmedDate;
                        detail.ConfirmedQuantity = detail.Quantity = r.ConfirmedQuantity;
                        detail.FinalConfirmedDate = r.FinalConfirmedDate;
                        detail.FinalConfirmedQuantity = r.FinalConfirmedQuantity;
                        detail.IdReleaseDetail = r.IdReleaseDetail;
                        detail.Status = r.Status;
                        detail.ConfirmationDate = r.ConfirmationDate;
                        detail.FinalConfirmationDate = r.FinalConfirmationDate;
                        detail.AuthorizationDate = r.AuthorizationDate;
                        detail.FinalAuthorizationDate = r.FinalAuthorizationDate;
                        detail.DockCloseTime = r.DockCloseTime;
                        detail.ReceivedQuantity = r.ReceivedQuantity;


                        foreach (ReleaseDetail ch in r.LstConfirmedDetails)
                        {
                            ch.Date = ch.ConfirmedDate;
                            ch.Quantity = ch.ConfirmedQuantity;
                        }

                        r.LstConfirmedDetails.Insert(0, detail);
                    }

                    foreach (ReleaseDetail r in release.LstForeCastDetails)
                    {
                        detail = new ReleaseDetail();

                        detail.ConfirmedDate = detail.Date = r.ConfirmedDate;
                        detail.ConfirmedQuantity = detail.Quantity = r.ConfirmedQuantity;

                        r.LstConfirmedDetails.Insert(0, detail);
                    }

                }

                // As above, a release is required here, since the lists are read outside the null
                // check.
                FirmEvents = (List<ReleaseDetail>)release.LstFirmDetails;
                ForecastEvents = (List<ReleaseDetail>)release.LstForeCastDetails;
                PreviousFirmEvents = (List<ReleaseDetail>)release.LstPreviuosFirmDetails;
                PreviousForecastEvents = (List<ReleaseDetail>)release.LstPreviousForeCastDetails;
                
                if (FirmEvents.Count > 0)
                {
                    QuantityToShip = FirmEvents[0].Quantity;
                    ShippedQuantity = FirmEvents[0].ReceivedQuantity;
                }

                PreviousFirmEventsTemp = (List<ReleaseDetail>)release.LstFirmDetails;
                PreviousForecastEventsTemp = (List<ReleaseDetail>)release.LstForeCastDetails;
            }
            else
            {
                //Temp
                PreviousFirmEventsTemp = FirmEvents;
                PreviousForecastEventsTemp = ForecastEvents;
            }
        }

        /// <summary>
        /// Reloads the previous release under the month and year now chosen in the filter combos
        /// and loads it into the current-event properties. IdPreviousRelease of -1 skips the query
        /// and leaves release null.
        /// </summary>
        private void getPreviousReleaseDataFilters()
        {
            FilterDate = DateFilter();
            Release release = null;
            if (IdPreviousRelease != -1)
            {
                FilterDate = DateFilter();
                if (FilterDate != DateTime.MinValue) release = getRelease(IdPreviousRelease, FilterDate, IsPostBack);
                else
                    release = getRelease(IdPreviousRelease);
            }

            if (release != null)
            {
                ReleaseDetail detail;
                foreach (ReleaseDetail r in release.LstFirmDetails)
                {
                    detail = new ReleaseDetail();

                    detail.ConfirmedDate = detail.Date = r.ConfirmedDate;
                    detail.ConfirmedQuantity = detail.Quantity = r.ConfirmedQuantity;
                    detail.FinalConfirmedDate = r.FinalConfirmedDate;
                    detail.FinalConfirmedQuantity = r.FinalConfirmedQuantity;
                    detail.IdReleaseDetail = r.IdReleaseDetail;
                    detail.Status = r.Status;
                    detail.ConfirmationDate = r.ConfirmationDate;
                    detail.FinalConfirmationDate = r.FinalConfirmationDate;
                    detail.AuthorizationDate = r.AuthorizationDate;
                    detail.FinalAuthorizationDate = r.FinalAuthorizationDate;
                    detail.DockCloseTime = r.DockCloseTime;
                    detail.ReceivedQuantity = r.ReceivedQuantity;


                    foreach (ReleaseDetail ch in r.LstConfirmedDetails)
                    {
                        ch.Date = ch.ConfirmedDate;
                        ch.Quantity = ch.ConfirmedQuantity;
                    }

                    r.LstConfirmedDetails.Insert(0, detail);
                }

                foreach (ReleaseDetail r in release.LstForeCastDetails)
                {
                    detail = new ReleaseDetail();

                    detail.ConfirmedDate = detail.Date = r.ConfirmedDate;
                    detail.ConfirmedQuantity = detail.Quantity = r.ConfirmedQuantity;

                    r.LstConfirmedDetails.Insert(0, detail);
                }

            }

            // The assignments below read from release, so a null release (no previous one or not
            // found) is not handled past this point.
            FirmEvents = (List<ReleaseDetail>)release.LstFirmDetails;
            ForecastEvents = (List<ReleaseDetail>)release.LstForeCastDetails;
            PreviousFirmEvents = (List<ReleaseDetail>)release.LstPreviuosFirmDetails;
            PreviousForecastEvents = (List<ReleaseDetail>)release.LstPreviousForeCastDetails;
            if (FirmEvents.Count > 0)
            {
                QuantityToShip = FirmEvents[0].Quantity;
                ShippedQuantity = FirmEvents[0].ReceivedQuantity;
            }
            // The filter combos are resynchronised to the date filter the release came back with.
            if (release.DateFilter != null)
            {
                DateTime ReleaseFilter = DateTime.Parse(release.DateFilter.ToString());
                ReinitFilters(ReleaseFilter);
            }
        }

        /// <summary>
        /// Turns the loaded events into the starting point of a new release. The current events,
        /// without their confirmations, become the previous events, and the next events are
        /// generated from them.
        /// </summary>
        private void preparePageForNewReleaseFilters()
        {
            PreviousFirmEvents = getEventsWithoutConfirmations(FirmEvents);
            PreviousForecastEvents = getEventsWithoutConfirmations(ForecastEvents);
            generateEventsForNextRelease();
            // With no firm events there is nothing to ship, so the quantity to ship is set to
            // zero; shipped quantity always restarts at zero.
            if (FirmEvents.Count > 0) QuantityToShip = FirmEvents[0].Quantity;
            else QuantityToShip = 0;
            ShippedQuantity = 0.0m;
            showShipmentComparisons(false);
            bindEventsGrids();
            if (ReleaseEvents.Count > 0)
            {
                // The date control defaults to the day of the last release event plus the
                // configured time of day: an event at 15:30 with an 8-hour span gives that same
                // day at 08:00.
                tzcDate.CompanyDateTime = ReleaseEvents[ReleaseEvents.Count - 1].Date.Value.Date + getReleaseConfigurationTimeSpan(CurrentReleaseConfiguration);
            }
            hideDetailsOutOfDate();
        }

        /// <summary>
        /// Selects the year and month of the given date in the filter combos. The month is matched
        /// as an unpadded number, so March selects the item whose value is "3".
        /// </summary>
        public void ReinitFilters(DateTime ReleaseFilter)
        {
            cmbEventFilterYear.SelectedValue = ReleaseFilter.Year.ToString();
            cmbEventFilterMonth.SelectedValue = ReleaseFilter.Month.ToString();
        }

        /// <summary>
        /// Reads a release by id. Ids of 0 or less return null without calling the business layer,
        /// and a validation error is shown and also gives null.
        /// </summary>
        private Release getRelease(int idRelease)
        {
            LoginInfo login = getLoginInfo();
            ReleaseBLL bll = new ReleaseBLL(login);
            Release release = null;
            try
            {
                if (idRelease > 0) release = bll.Select(idRelease);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            return release;
        }

        /// <summary>
        /// Same as the overload above, passing the date filter and the postback flag to the
        /// business layer. The IsPostBack parameter hides the page property of the same name inside
        /// this method.
        /// </summary>
        private Release getRelease(int idRelease,DateTime datefilter, bool IsPostBack)
        {
            LoginInfo login = getLoginInfo();
            ReleaseBLL bll = new ReleaseBLL(login);
            Release release = null;
            try
            {
                if (idRelease > 0) release = bll.Select(idRelease, datefilter,IsPostBack);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            return release;
        }
        #endregion

        /// <summary>
        /// Asks the business layer to send the notification for the given action. When it returns
        /// true, any message from it is shown together with the mail errors if there are any;
        /// otherwise a browser alert confirms the sending. When it returns false nothing is shown.
        /// </summary>
        private void sendNotification(string action)
        {
            LoginInfo login = getLoginInfo();
            ReleaseBLL bll = new ReleaseBLL(login);
            try
            {
                if (bll.SendNotification(IdRelease, action))
                {
                    if (bll.MessageExeption != string.Empty)
                    {
                        if (bll.CorreosExeption == string.Empty)
                            lblErrors.Text = bll.MessageExeption;
                        else
                            lblErrors.Text = bll.MessageExeption + bll.CorreosExeption;
                    }
                    else
                        ScriptManager.RegisterStartupScript(this.Page, GetType(), DateTime.Now.ToString(), "alert('" + Resources.SupplyTrack.NotificationSent + "');", true);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Variant that passes the release object along, stamping it with the page's ReleaseType
        /// first. The success alert only appears when showAlertMessage is true.
        /// </summary>
        private void sendNotificationFinal(string action, Release rel, bool showAlertMessage)
        {
            LoginInfo login = getLoginInfo();
            ReleaseBLL bll = new ReleaseBLL(login);
            try
            {
                rel.Type = ReleaseType;

                if (bll.SendNotification(IdRelease, action,rel))
                {
                    if (bll.MessageExeption != string.Empty)
                    {
                        if (bll.CorreosExeption == string.Empty)
                            lblErrors.Text = bll.MessageExeption;
                        else
                            lblErrors.Text = bll.MessageExeption + bll.CorreosExeption;
                    }
                    else
                    {
                        if(showAlertMessage)
                            ScriptManager.RegisterStartupScript(this.Page, GetType(), DateTime.Now.ToString(), "alert('" + Resources.SupplyTrack.NotificationSent + "');", true);
                    }

                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #region Fill Methods

        /// <summary>
        /// Copies a loaded release into page state and controls, sets which buttons are visible,
        /// binds the grids and checks the opening accumulated quantity.
        /// </summary>
        private void fillReleaseInformation(Release release)
        {
            // A null Closed counts as open; a closed release sets the hidden status to "1" and
            // hides the load layout table.
            if (release.Closed ?? false) { HiddenStatusClosed.Value = "1"; tableLoadLayout.Attributes.Add("style", "width: 100%; margin-left: auto; margin-right: auto; text-align: left; padding-left: 4px; display:none"); }
            IdRelease = release.IdRelease;
            Status = release.Status;
            IdPreviousRelease = release.IdPreviousRelease;
            lblPreviousReleaseNumber.Text = release.PreviousReleaseNumber;
            IdNextRelease = release.IdNextRelease;
            ReleaseNumber = release.Number;
            lblDate.Text = release.Date.Value.ToString(Resources.SupplyTrack.DateFormat);
            // A missing maximum date leaves the calendar at DateTime.MinValue.
            calMaxDate.SelectedDate = release.DateMax != null ? release.DateMax.GetValueOrDefault() : DateTime.MinValue;
            InitialAccumulated = release.Accumulated;
            FinalAccumulated = release.FinalAccumulated;

            slSupplier.ValidateAndFill(release.IdSupplierLocation);
            slCustomer.ValidateAndFill(release.IdCustomerLocation);
            slOriginLocation.ValidateAndFill(release.IdOriginLocation);
            slDestinationLocation.ValidateAndFill(release.IdDestinationLocation);
            lblRemarks.Text = GetStatus(IdRelease);
            SetCriticalStatus();
            // These flags are turned off or on only while the order item control is filled.
            // Filling it then sets the order from the detail without updating the release
            // configuration or locations, and the flags are restored right after.
            UpdateConfigurationWhenOrderItemChanges = false;
            FillLocationsFromOrder = false;
            FillOrderFromDetail = true;
            // Both selectors are set to show invoiced items and to drop the release relation
            // filter, so the item already tied to this release can still be found.
            soiOrderItem.FilterParameters["SinFacturar"] = soOrder.FilterParameters["SinFacturar"] = false;
            soOrder.FilterParameters.Remove("RelatedToRelease");
            soiOrderItem.FilterParameters.Remove("RelatedToRelease");
            soiOrderItem.ValidateAndFill(release.IdOrderDetail);
            FillOrderFromDetail = false;
            FillLocationsFromOrder = true;
            UpdateConfigurationWhenOrderItemChanges = true;
            updateCurrentReleaseConfiguration(release.IdReleaseConfiguration, false);
            FirmEvents = (List<ReleaseDetail>)release.LstFirmDetails;
            ForecastEvents = (List<ReleaseDetail>)release.LstForeCastDetails;
            PreviousFirmEvents = (List<ReleaseDetail>)release.LstPreviuosFirmDetails;
            PreviousForecastEvents = (List<ReleaseDetail>)release.LstPreviousForeCastDetails;
            txtERPTransferNumber.Text = release.ERPTransferNumber;
            txtERPTransferDate.Text = release.ERPTransferDate.ToString();
            // The "t" format writes only the short time of the transfer date.
            txtERPTransferHour.Text = string.Format("{0:t}", release.ERPTransferDate) ;
            lblSummaryERPTransfer.Text = release.ERPTransferNumber + " " + release.ERPTransferDate.ToString();

            if (!IsPostBack)
            {
            }
            else
            {
                PreviousFirmEventsTemp = PreviousFirmEvents;
                PreviousForecastEventsTemp = PreviousForecastEvents;
            }
            // The Temp lists end up pointing at the previous-event lists on first load and on
            // postback alike.
            PreviousFirmEventsTemp = PreviousFirmEvents;
            PreviousForecastEventsTemp = PreviousForecastEvents;
            if (FirmEvents.Count > 0)
            {
                QuantityToShip = FirmEvents[0].Quantity;
                ShippedQuantity = FirmEvents[0].ReceivedQuantity;
            }
            if (FirmEvents.Count > 0)
            {
                QuantityToShip = FirmEvents[0].Quantity;
                ShippedQuantity = FirmEvents[0].ReceivedQuantity;
            }
            showShipmentComparisons(true);
            disableControls(true);
            disableReleaseHeader(true);
            showAddReleaseEventControls(false);
            showToolBarButtons(true);
            setButtonsAttributes();
            btnApply.Visible = false;

            // A release that already has a next release cannot be deleted, regenerated or
            // confirmed, so those buttons are hidden.
            if (IdNextRelease > 0)
            {
                btnDelete.Visible = false;
                btnGenerateNewRelease.Visible = false;
                btnConfirm.Visible = false;
            }

            btnNextRelease.Visible = IdNextRelease > 0;
            btnPreviousRelease.Visible = IdPreviousRelease > 0;
            bindEventsGrids();
            bindPreviousEventsGrids();
            // The opening accumulated is the first event's accumulated minus its own quantity,
            // taken from whichever of the first forecast or first firm event is earlier. With
            // Accumulated 500 and Quantity 100 that is 400, and a release accumulated of 380 shows
            // the warning.
            if (FirmEvents.Count > 0)
            {
                if (ForecastEvents.Count > 0)
                {
                    // Equal dates, or a null date on either side, make this comparison false, so
                    // the firm event is used.
                    if (ForecastEvents[0].Date < FirmEvents[0].Date)
                    {
                        if (ForecastEvents[0].Accumulated - ForecastEvents[0].Quantity != release.Accumulated) imgWarningAccumulated.Visible = true;
                    }
                    else 
                    {
                        if (FirmEvents[0].Accumulated - FirmEvents[0].Quantity != release.Accumulated) imgWarningAccumulated.Visible = true;
                    }
                }
                else
                {
                    if (FirmEvents[0].Accumulated - FirmEvents[0].Quantity != release.Accumulated) imgWarningAccumulated.Visible = true;
                }
            }
        }

        /// <summary>
        /// Marks the exception control as critical or as a normal exception; it only sets a flag to
        /// true and never clears the other one.
        /// </summary>
        private void SetException(bool Critical)
        {
            if (Critical)
                exception.MarkExceptionCritical = true;
            else
                exception.MarkException = true;
        }
        #endregion
    }
}
