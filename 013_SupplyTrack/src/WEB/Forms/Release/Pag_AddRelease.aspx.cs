/*
 * Helper routines for the release entry page. The page keeps a release's scheduled events in page
 * state, split into firm and forecast lists, and checks them against a release configuration
 * picked from the header selections. updateCurrentReleaseConfiguration looks up that configuration
 * and copies its limits into the entry controls. isNewEventValid and isUpdatedEventValid test a
 * proposed event against it and return resource keys for problems, and
 * reassignEventsAcordingToConfiguration redistributes events and recomputes running totals. The
 * remaining methods lock header fields, wire popup and navigation scripts, show toolbar buttons by
 * release state and user rights, and rebind grids and update panels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using Resources;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Data;
using obout_Grid_NET;
using Brimelor.Logic;
using SupplyTrack.WEB.Scripts;
using SupplyTrack.Exceptions;
using SupplyTrack.Parameters;
using Brimelor.Shared.Enums;
using SupplyTrack.WEB.Reports;
using Brimelor.Middleware.Contracts.Module;
using Brimelor.Middleware.Enums;
using Brimelor.Middleware.Services;
using System.Web;
using Brimelor.Middleware.Interface;
using Brimelor.Middleware.Factory;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddRelease : SupplyTrackPage
    {
        #region Private Functions

        /// <summary>
        /// Turns on the page's exception indicator when any milestone exception linked to a saved
        /// release or to one of its details is marked Critico, and turns it off when exceptions
        /// exist but none is critical. With no exceptions at all, or an unsaved release,
        /// SetException is not called and the indicator keeps its current state.
        /// </summary>
        private void SetCriticalStatus()
        {
            ReleaseBLL clsRelease = new ReleaseBLL(getLoginInfo());
            ReleaseDetailBLL clsReleaseDetail = new ReleaseDetailBLL(getLoginInfo());
            ReleaseDetailFinder objFilterReleaseDetail = new ReleaseDetailFinder();
            IList<ReleaseDetail> detail = new List<ReleaseDetail>();

            ExceptionTrackBLL clsException = new ExceptionTrackBLL(getLoginInfo());
            ExceptionTrackFinder objFilterException = new ExceptionTrackFinder();
            IList<ExceptionTrack> list = new List<ExceptionTrack>();
            IList<ExceptionTrack> ListDetail = new List<ExceptionTrack>();

            ExceptionTrack ex = new ExceptionTrack();

            if (IdRelease > 0)
            {
                objFilterReleaseDetail.IdRelease = IdRelease;
                detail = clsReleaseDetail.Select(objFilterReleaseDetail);
                // Type 'P' reads exceptions under the Release and ReleaseDetail document types;
                // any other type reads them under Delivery and DeliveryDetail. The header list is
                // read first, and each detail's exceptions are merged into it.
                if (ReleaseType == 'P')
                {
                    list = clsException.GetMilestoneException(DocumentGeneralType.Release, IdRelease, 0);

                    foreach (ReleaseDetail _releaseDetail in detail)
                    {
                        ReleaseDetail item = _releaseDetail;
                        ListDetail = clsException.GetMilestoneException(DocumentGeneralType.ReleaseDetail, item.IdReleaseDetail, 0);

                        foreach (ExceptionTrack exDetail in ListDetail)
                        {
                            ExceptionTrack exItem = exDetail;
                            // List.Contains compares with ExceptionTrack's Equals, so an exception
                            // returned for both the header and a detail is only added once if that
                            // Equals treats the two as the same.
                            if (!list.Contains(exItem))
                            {
                                list.Add(exItem);
                            }
                        }
                    }
                }
                else //Delivery
                {
                    list = clsException.GetMilestoneException(DocumentGeneralType.Delivery, IdRelease, 0);

                    foreach (ReleaseDetail _releaseDetail in detail)
                    {
                        ReleaseDetail item = _releaseDetail;
                        ListDetail = clsException.GetMilestoneException(DocumentGeneralType.DeliveryDetail, item.IdReleaseDetail, 0);

                        foreach (ExceptionTrack exDetail in ListDetail)
                        {
                            ExceptionTrack exItem = exDetail;
                            if (!list.Contains(exItem))
                            {
                                list.Add(exItem);
                            }
                        }
                    }
                }

                if (list.Count > 0)
                {
                    IEnumerable<ExceptionTrack> query = list.Where(ex1 => ex1.Critico);

                    if (query.ToList().Count > 0)
                    {
                        SetException(true);
                    }
                    else
                    {
                        SetException(false);
                    }
                }
            }
        }

        /// <summary>
        /// Loads the previous release's number and its firm and forecast details into page state,
        /// then rebinds the two grids that show them. If getRelease returns null, nothing changes.
        /// </summary>
        private void fillPreviousReleaseEvents()
        {
            Release release = getRelease(IdPreviousRelease);

            if (release != null)
            {
                lblPreviousReleaseNumber.Text = release.Number;
                PreviousFirmEvents = (List<ReleaseDetail>)release.LstFirmDetails;
                PreviousForecastEvents = (List<ReleaseDetail>)release.LstForeCastDetails;
                bindPreviousEventsGrids();
            }
        }

        /// <summary>
        /// The add-event controls appear only when show is true and the user may edit either event
        /// information or event confirmation information.
        /// </summary>
        private void showAddReleaseEventControls(bool show)
        {
            bool SetVisible = (UserCanEditEventInformation || UserCanEditEventConfirmationInformation) && show;
            tblAddEventControls.Visible = (UserCanEditEventInformation || UserCanEditEventConfirmationInformation) && show;
        }

        /// <summary>
        /// Builds the client-side click scripts for printing, moving to the previous or next
        /// release, and opening the release charts.
        /// </summary>
        private void setButtonsAttributes()
        {
            string scriptText;
            bool releaseChartsToExcel = true;

            scriptText = "javascript:window.open('../../Formas/ImpresionDocumentos.aspx?Tipo=R&Id=" +
                          this.IdRelease.ToString() + "', 'printRelease', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=800,height=600');";

            btnPrint.Attributes.Add("onclick", scriptText);

            // The shared prefix ends at "IdRelease=" and opens a quoted string. Each navigation
            // button appends an id and the closing quote, plus "&PopUp=1" when the current request
            // has a PopUp parameter, so popup mode survives navigation.
            scriptText = "window.location = './Pag_AddRelease.aspx?Tipo=" + ReleaseType + "&IdRelease=";

            // The previous and next buttons get a handler only when a linked release exists (id
            // greater than zero).
            if (this.IdPreviousRelease > 0)
            {
                btnPreviousRelease.Attributes.Add("onclick", scriptText + this.IdPreviousRelease.ToString() +
                                                              (Request.QueryString["PopUp"] != null ? "&PopUp=1'" : "'"));
            }

            if (this.IdNextRelease > 0)
                btnNextRelease.Attributes.Add("onclick", scriptText + this.IdNextRelease.ToString() +
                                               (Request.QueryString["PopUp"] != null ? "&PopUp=1'" : "'"));

            btnReleaseCharts.OnClientClick = Script.ReleaseChartsPopUpLink(IdRelease, ReleaseType, releaseChartsToExcel);
        }

        /// <summary>
        /// Locks or unlocks every header selector that the configuration lookup in
        /// updateCurrentReleaseConfiguration reads its filter from.
        /// </summary>
        private void disableReleaseHeader(bool disable)
        {
            slSupplier.Enabled = !disable;
            slCustomer.Enabled = !disable;
            slOriginLocation.Enabled = !disable;
            slDestinationLocation.Enabled = !disable;
            soOrder.Enabled = !disable;
            soiOrderItem.Enabled = !disable;
            ckbSameAsCustomer.Enabled = !disable;
            ckbSameAsSupplier.Enabled = !disable;
        }

        /// <summary>
        /// Rebinds both event grids. Only the forecast grid's update panel is refreshed explicitly
        /// here, so a partial postback redraws that panel.
        /// </summary>
        protected void bindEventsGrids()
        {
            grdFirmEvents.DataBind();
            grdForecastEvents.DataBind();
            udpGrdForecastEvents.Update();
        }

        protected void bindPreviousEventsGrids()
        {
            grdPreviousFirmEvents.DataBind();
            grdPreviousForecastEvents.DataBind();
        }

        /// <summary>
        /// Converts the time typed for the gap between events into hours using ddlTimeUnit: "D"
        /// multiplies by 24, "W" by 168, and any other value is taken as hours. For example, 2 with
        /// "W" gives 336 hours, which is 14 days.
        /// </summary>
        private TimeSpan getTimeBeetwenEventsTimeSpan(decimal time)
        {
            int hoursConversionRatio = 1; // Default case: 'H'

            switch (ddlTimeUnit.SelectedValue)
            {
                case "D":
                    hoursConversionRatio = 24;
                    break;
                case "W":
                    hoursConversionRatio = 7 * 24;
                    break;
            }

            return TimeSpan.FromHours((double)time * hoursConversionRatio);
        }

        /// <summary>
        /// Gives the configuration's maximum gap between events as a TimeSpan, using the same
        /// D/W/hour rule as the time unit dropdown. For example, MaxTimeBetweenEvents 3 with UMTime
        /// 'D' gives 72 hours. A null configuration gives TimeSpan.Zero.
        /// </summary>
        private TimeSpan getReleaseConfigurationTimeSpan(ReleaseConfiguration configuration)
        {
            int hoursConversionRatio = 1;

            if (configuration != null)
            {
                switch (configuration.UMTime)
                {
                    case 'D':
                        hoursConversionRatio = 24;
                        break;
                    case 'W':
                        hoursConversionRatio = 7 * 24;
                        break;
                }

                return TimeSpan.FromHours((double)configuration.MaxTimeBetweenEvents * hoursConversionRatio);
            }

            return TimeSpan.Zero;
        }

        /// <summary>
        /// Checks a new event in a fixed order: total quantity, event count limits, quantity per
        /// event, earliest date, maximum date, gap to the preceding event, and package multiple. It
        /// stops at the first failure and puts its resource key in error. eventIndex returns the
        /// position where the event would be inserted into the date-sorted ReleaseEvents.
        /// </summary>
        private bool isNewEventValid(ReleaseDetail releaseEvent, out int eventIndex, out string error)
        {
            ReleaseConfiguration currentReleaseConfiguration = CurrentReleaseConfiguration;
            List<ReleaseDetail> releaseEvents = ReleaseEvents;
            ReleaseDetail previousEvent = null;
            TimeSpan previousTimeBetweenEvents = TimeSpan.Zero;
            TimeSpan maxTimeBetweenEvents = TimeSpan.Zero;
            decimal accumulated = InitialAccumulated;
            eventIndex = 0;

            maxTimeBetweenEvents = getReleaseConfigurationTimeSpan(currentReleaseConfiguration);

            if (releaseEvents != null && releaseEvents.Count > 0)
            {
                // The running total comes from the last event in the list, not from the insertion
                // point, because Accumulated on the last event holds the total of all events.
                accumulated = releaseEvents[releaseEvents.Count - 1].Accumulated;
                // BinarySearch needs ReleaseEvents sorted with ReleaseDetailDateComparer. A
                // non-negative result means an event with the same date already exists, which
                // fails with BLL273. A negative result is the complement of the insertion index.
                // For example, with events on day 1 and day 5, a day-3 event gives -2, so the
                // index is 1 and the day-1 event is the previous one, two days earlier.
                eventIndex = releaseEvents.BinarySearch(releaseEvent, new ReleaseDetailDateComparer());

                if (eventIndex < 0)
                    eventIndex = ~eventIndex;
                else
                {
                    error = "BLL273";
                    return false;
                }

                previousEvent = eventIndex > 0 ? releaseEvents[eventIndex - 1] : null;

                if (previousEvent != null)
                    previousTimeBetweenEvents = releaseEvent.Date.Value - previousEvent.Date.Value;
            }

            if (accumulated + releaseEvent.Quantity <= TotalQuantityToSchedule)
            {

                // The count rule passes when there is no configuration. It also passes when the
                // configuration has firm events and no forecast limit, or no firm events and no
                // (or zero) forecast events. Otherwise the list must still be below firm plus
                // forecast. For example, 3 firm and 2 forecast with 5 events already present fails
                // with BLL270.
                if (currentReleaseConfiguration == null || ((currentReleaseConfiguration.NumberFirmEvents > 0 && currentReleaseConfiguration.NumberForecastEvents == null)
                                    || ((currentReleaseConfiguration.NumberFirmEvents > 0 && currentReleaseConfiguration.NumberForecastEvents >= 0
                                    && releaseEvents.Count < currentReleaseConfiguration.NumberFirmEvents + currentReleaseConfiguration.NumberForecastEvents))
                                    || (currentReleaseConfiguration.NumberFirmEvents == 0 && (currentReleaseConfiguration.NumberForecastEvents == null
                                    || currentReleaseConfiguration.NumberForecastEvents == 0))))
                {
                    if (currentReleaseConfiguration == null || releaseEvent.Quantity <= currentReleaseConfiguration.QuantityPerEvent)
                    {
                        // Events cannot be dated before the release date shown in lblDate. An
                        // unset calMaxDate (DateTime.MinValue) means there is no upper date limit.
                        if (releaseEvent.Date.Value >= DateTime.Parse(lblDate.Text))
                        {
                            if (calMaxDate.SelectedDate == DateTime.MinValue || releaseEvent.Date.Value <= calMaxDate.SelectedDate)
                            {
                                if (currentReleaseConfiguration == null || previousTimeBetweenEvents <= maxTimeBetweenEvents)
                                {
                                    // A quantity that is not a multiple of QuantityPerPackage does
                                    // not reject the event. It returns true with a warning key in
                                    // error. For example, package size 12 and quantity 30 leave a
                                    // remainder of 6, which triggers the warning.
                                    if (currentReleaseConfiguration != null && currentReleaseConfiguration.QuantityPerPackage > 0 && releaseEvent.Quantity > 0 && (releaseEvent.Quantity % currentReleaseConfiguration.QuantityPerPackage) != 0)
                                    {
                                        error = "EventQuantityNotMultipleWarning";
                                    }
                                    else
                                        error = String.Empty;

                                    return true;
                                }
                                else
                                    error = "BLL269";                                    
                            }
                            else
                            {
                                error = "BLL266";                                
                            }
                        }
                        else
                        {
                            error = "BLL284";
                        }
                    }
                    else
                    {
                        error = "BLL331";                        
                    }
                }
                else
                    error = "BLL270";                    
            }
            else
                error = "BLL263";

            return false;
        }

        /// <summary>
        /// Checks an edit to the event at eventIndex. quantityVariation is the change in quantity,
        /// so a decrease or no change skips the total-quantity check. The date limits and
        /// duplicate-date check apply only when the date actually changes. Unlike the new-event
        /// check, it tests neither the earliest date nor the gap between events.
        /// </summary>
        private bool isUpdatedEventValid(int eventIndex, decimal quantityVariation, DateTime newDate, decimal newQty, out string error)
        {
            // Re-reads the configuration from the current header selections before checking.
            // Passing false leaves the locations alone, but a configuration that is found still
            // overwrites txtTime, ddlTimeUnit and txtScheduledQuantity.
            updateCurrentReleaseConfiguration(-1, false);

            ReleaseConfiguration currentReleaseConfiguration = CurrentReleaseConfiguration;
            List<ReleaseDetail> releaseEvents = ReleaseEvents;
            List<DateTime> currentReleaseEventDates = new List<DateTime>();
            ReleaseDetail finalEvent = null;
            ReleaseConfiguration releaseConfiguration = CurrentReleaseConfiguration;
            var accumulated = (decimal)0.0;
            bool dateIsBeingUpdated = newDate != releaseEvents[eventIndex].Date.Value;
            TimeSpan maxTimeBetweenEvents = getReleaseConfigurationTimeSpan(releaseConfiguration);

            error = string.Empty;

            if (releaseEvents != null && releaseEvents.Count > 0)
                finalEvent = releaseEvents[releaseEvents.Count - 1];

            accumulated = (finalEvent != null) ? finalEvent.Accumulated : 0.0M;

            if (quantityVariation <= 0 || accumulated + quantityVariation <= TotalQuantityToSchedule)
            {
                if (currentReleaseConfiguration == null || newQty <= currentReleaseConfiguration.QuantityPerEvent)
                {
                    if (!dateIsBeingUpdated || calMaxDate.SelectedDate == DateTime.MinValue || newDate <= calMaxDate.SelectedDate)
                    {
                        // findEventByDate binary-searches the whole list. An edit that moves an
                        // event onto another event's date is rejected with BLL273.
                        if (!dateIsBeingUpdated || findEventByDate(releaseEvents, newDate) == null)
                        {
                            if (dateIsBeingUpdated && releaseConfiguration != null)
                            {
                                for (int i = 0; i < releaseEvents.Count; i++)
                                {
                                    if (i != eventIndex)
                                        currentReleaseEventDates.Add(releaseEvents[i].Date.Value);
                                    else
                                        currentReleaseEventDates.Add(newDate);
                                }

                                currentReleaseEventDates.Sort();
                            }

                            return true;
                        }
                        else
                            error = "BLL273";
                    }
                    else
                        error = "BLL266";
                }
                else
                    error = "BLL331";
            }
            else
                error = "BLL263";

            return false;
        }

        /// <summary>
        /// Looks up the release configuration that matches the current part, supplier, customer,
        /// origin, destination, release type and release date, and stores the first match in
        /// CurrentReleaseConfiguration. Passing -1 as idReleaseConfiguration is how the other
        /// methods here call it. When nothing matches, or the lookup throws a validation error
        /// (shown in lblErrors), CurrentReleaseConfiguration becomes null.
        /// </summary>
        private void updateCurrentReleaseConfiguration(int idReleaseConfiguration, bool fillLocations)
        {
            LoginInfo objLoginInfo = getLoginInfo();
            ReleaseConfigurationFinder objFilter = new ReleaseConfigurationFinder();
            IList<ReleaseConfiguration> configurations = null;
            ReleaseConfigurationBLL configurationLogic = new ReleaseConfigurationBLL(objLoginInfo);

            objFilter.IdCompany = objLoginInfo.IdCompany;
            // With no order item selected, the part filter is -1.
            objFilter.IdPartModel = soiOrderItem.SupplyTrackObject != null ? soiOrderItem.SupplyTrackObject.IdParte : (-1);
            objFilter.IdSupplierLocation = slSupplier.ObjectId;
            objFilter.IdCustomerLocation = slCustomer.ObjectId;
            objFilter.IdOriginLocation = slOriginLocation.ObjectId;
            objFilter.IdDestinationLocation = slDestinationLocation.ObjectId;
            // The release date is used as both ends of the date range, so only configurations that
            // apply on that day are found.
            objFilter.InitialDate = objFilter.FinalDate = DateTime.Parse(lblDate.Text);
            objFilter.SearchConfiguration = true;
            objFilter.Type = this.ReleaseType;
            objFilter.IdReleaseConfiguration = idReleaseConfiguration;

            try
            {
                configurations = configurationLogic.Select(objFilter);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            // Some configurations were found
            if (configurations != null && configurations.Count > 0)
            {
                // The locations are filled before CurrentReleaseConfiguration is assigned. The
                // link refresh below comes after the assignment because
                // updateViewChangeConfigurationLink reads CurrentReleaseConfiguration.
                if (fillLocations)
                    fillInformationFromConfiguration(configurations[0]);

                CurrentReleaseConfiguration = configurations[0];

                if (fillLocations)
                {
                    AllowChangingConfiguration = false;
                    updateViewChangeConfigurationLink();
                }

                // Copies the configuration's gap, time unit and quantity per event into the entry
                // controls, replacing whatever the user typed.
                txtTime.Text = CurrentReleaseConfiguration.MaxTimeBetweenEvents.ToString();
                ddlTimeUnit.SelectedValue = CurrentReleaseConfiguration.UMTime.ToString();
                txtScheduledQuantity.Text = CurrentReleaseConfiguration.QuantityPerEvent.ToString();
            }
            else // No configurations were found
                CurrentReleaseConfiguration = null;
        }

        /// <summary>
        /// Fills and locks each header location that the configuration sets (id greater than zero).
        /// Locking origin or destination also locks the matching "same as" checkbox. A validation
        /// error from ValidateAndFill stops the remaining steps and shows the message.
        /// </summary>
        private void fillInformationFromConfiguration(ReleaseConfiguration releaseConfiguration)
        {
            try
            {
                if (releaseConfiguration.IdSupplierLocation > 0)
                {
                    slSupplier.ValidateAndFill(releaseConfiguration.IdSupplierLocation);
                    slSupplier.Enabled = false;
                }

                if (releaseConfiguration.IdCustomerLocation > 0)
                {
                    slCustomer.ValidateAndFill(releaseConfiguration.IdCustomerLocation);
                    slCustomer.Enabled = false;
                }

                if (releaseConfiguration.IdOriginLocation > 0)
                {
                    slOriginLocation.ValidateAndFill(releaseConfiguration.IdOriginLocation);
                    slOriginLocation.Enabled = false;
                    ckbSameAsSupplier.Enabled = false;
                }

                if (releaseConfiguration.IdDestinationLocation > 0)
                {
                    slDestinationLocation.ValidateAndFill(releaseConfiguration.IdDestinationLocation);
                    slDestinationLocation.Enabled = false;
                    ckbSameAsCustomer.Enabled = false;
                }

                // Restricts both the order and the order item selectors to the configuration's
                // part model.
                if (releaseConfiguration.IdPartModel > 0)
                    soiOrderItem.FilterParameters["IdPartModel"] = soOrder.FilterParameters["IdParte"] = releaseConfiguration.IdPartModel;
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Points the configuration link at the viewer popup when a configuration is selected, and
        /// at the configuration creation page otherwise. Both receive the current header selections
        /// and btnChangeConfiguration's UniqueID as ControlClientId.
        /// </summary>
        private void updateViewChangeConfigurationLink()
        {
            string scriptText = String.Empty;
            string urlString = String.Empty;

            if (CurrentReleaseConfiguration != null)
            {
                // AllowChanging is true only for an unsaved release (IdRelease not positive) that
                // still allows changing its configuration. Slashes in the release date are
                // replaced with underscores before the date goes into the query string.
                urlString = "Pop_ChangeReleaseConfiguration.aspx?" +
                                    "ReleaseType=" + ReleaseType +
                                    "&IdSupplierLocation=" + this.slSupplier.ObjectId.ToString() +
                                    "&IdCustomerLocation=" + this.slCustomer.ObjectId.ToString() +
                                    "&IdOriginLocation=" + this.slOriginLocation.ObjectId.ToString() +
                                    "&IdDestinationLocation=" + this.slDestinationLocation.ObjectId.ToString() +
                                    "&IdPartModel=" + (this.soiOrderItem.SupplyTrackObject != null ? this.soiOrderItem.SupplyTrackObject.IdParte : -1).ToString() +
                                    "&AllowChanging=" + ((IdRelease <= 0) && AllowChangingConfiguration).ToString() +
                                    "&IdCurrentReleaseConfiguration=" + CurrentReleaseConfiguration.IdReleaseConfiguration.ToString() +
                                    "&ReleaseDate=" + this.lblDate.Text.Replace('/', '_') +
                                    "&ControlClientId=" + this.btnChangeConfiguration.UniqueID;

                scriptText = "javascript:window.open('" + urlString + "', 'changeReleaseConfiguration', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=650,height=500');";
                aViewChangeConfiguration.InnerText = Resources.SupplyTrack.ViewChange;
            }
            else
            {
                urlString = "Pag_AddReleaseConfiguration.aspx?" +
                                    "Type=" + ReleaseType +
                                    "&IdSupplierLocation=" + this.slSupplier.ObjectId.ToString() +
                                    "&IdCustomerLocation=" + this.slCustomer.ObjectId.ToString() +
                                    "&IdOriginLocation=" + this.slOriginLocation.ObjectId.ToString() +
                                    "&IdDestinationLocation=" + this.slDestinationLocation.ObjectId.ToString() +
                                    "&IdPartModel=" + (this.soiOrderItem.SupplyTrackObject != null ? this.soiOrderItem.SupplyTrackObject.IdParte : -1).ToString() +
                                    "&Create=true&MasterType=pop&ControlClientId=" + this.btnChangeConfiguration.UniqueID;

                scriptText = "javascript:window.open('" + urlString + "', 'changeReleaseConfiguration', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=750,height=500');";
                aViewChangeConfiguration.InnerText = Resources.SupplyTrack.NoSuitableConfigurations + "/" + Resources.SupplyTrack.Add;
            }

            aViewChangeConfiguration.Attributes["onclick"] = scriptText;
        }

        /// <summary>
        /// Toggles the previous-release columns in all four event rows. Hiding them widens the left
        /// cell to 100%, and showing them sets it back to 74%.
        /// </summary>
        private void hidePreviousReleaseEvents(bool hide)
        {
            if (hide)
            {
                cellEventsLeft1.Style["width"] = "100%";
                cellEventsCenter1.Visible = false;
                cellEventsRight1.Visible = false;

                cellEventsLeft2.Style["width"] = "100%";
                cellEventsCenter2.Visible = false;
                cellEventsRight2.Visible = false;

                cellEventsLeft3.Style["width"] = "100%";
                cellEventsCenter3.Visible = false;
                cellEventsRight3.Visible = false;

                cellEventsLeft4.Style["width"] = "100%";
                cellEventsCenter4.Visible = false;
                cellEventsRight4.Visible = false;
            }
            else
            {
                cellEventsLeft1.Style["width"] = "74%";
                cellEventsCenter1.Visible = true;
                cellEventsRight1.Visible = true;

                cellEventsLeft2.Style["width"] = "74%";
                cellEventsCenter2.Visible = true;
                cellEventsRight2.Visible = true;

                cellEventsLeft3.Style["width"] = "74%";
                cellEventsCenter3.Visible = true;
                cellEventsRight3.Visible = true;

                cellEventsLeft4.Style["width"] = "74%";
                cellEventsCenter4.Visible = true;
                cellEventsRight4.Visible = true;
            }
        }

        /// <summary>
        /// Adds updatedQuantity to Accumulated for each event from initialIndex onward, treating
        /// firm events followed by forecast events as one sequence. For example, with 3 firm and 2
        /// forecast events, index 2 updates firm[2], forecast[0] and forecast[1]. Index 4 skips the
        /// first loop and updates only forecast[1].
        /// </summary>
        private void updateReleaseEventsAccumulated(int initialIndex, decimal updatedQuantity)
        {
            int i = initialIndex;

            for (; i < FirmEvents.Count; i++)
            {
                FirmEvents[i].Accumulated += updatedQuantity;
            }

            for (; i < ForecastEvents.Count + FirmEvents.Count; i++)
            {
                ForecastEvents[i - FirmEvents.Count].Accumulated += updatedQuantity;
            }
        }

        /// <summary>
        /// Locks or unlocks the release body fields and the button that adds a scheduled quantity.
        /// </summary>
        private void disableControls(bool disable)
        {
            txtReleaseNumber.Enabled = !disable;
            txtMaxDate.Enabled = !disable;
            calMaxDate.Enabled = !disable;
            txtScheduledQuantity.Enabled = !disable;
            tzcDate.Enabled = !disable;
            btnAddScheduledQuantity.Enabled = !disable;
            txtERPTransferHour.Enabled = !disable;
            txtERPTransferNumber.Enabled = !disable;
            txtERPTransferDate.Enabled = !disable;
        }

        /// <summary>
        /// Sets toolbar and workflow button visibility from whether the release is saved, whether a
        /// next release exists, the release's closed state, the pending event states and the user's
        /// rights. It then refreshes the three update panels so a partial postback shows the
        /// result.
        /// </summary>
        private void showToolBarButtons(bool show)
        {
            // A new release can be generated only from a saved release whose scheduled total is
            // still below the quantity to schedule. Delete appears only when no next release
            // exists.
            btnGenerateNewRelease.Visible = show && IdRelease > 0 && FinalAccumulated < TotalQuantityToSchedule && UserCanGenerateNewRelease;
            btnNew.Visible = UserCanGenerateNewRelease;
            btnPrint.Visible = show && IdRelease > 0;
            btnSendNotification.Visible = show && IdRelease > 0;
            btnDelete.Visible = show && IdRelease > 0 && IdNextRelease <= 0 && UserCanDelete;
            btnReleaseCharts.Visible = show && IdRelease > 0;

            Release clsRelease = new Release();
            ReleaseBLL clsReleaseBLL = new ReleaseBLL(getLoginInfo());

            LoginInfo user = getLoginInfo();

            // Only the user who created the release sees the notification button. Logins are
            // compared after trimming.
            if (IdRelease > 0 && user.Login.Trim() != clsReleaseBLL.Select(IdRelease).CreatedBy.Trim())
                btnSendNotification.Visible = false;

            // This block runs only when IdNextRelease is negative. Closed releases get the
            // confirm, authorize or reject, final, cancel and pre-packing buttons according to
            // which pending event states exist. Open releases can only show the close button.
            if (show && IdRelease > 0 && IdNextRelease < 0)
            {
                clsRelease = clsReleaseBLL.Select(IdRelease);

                if (clsRelease.Closed != null && clsRelease.Closed.GetValueOrDefault())
                {
                    btnCloseRelease.Visible = false;

                    bool eventsForConfirmation = clsReleaseBLL.HasEventsForConfirmation(IdRelease);
                    bool eventsForAuthorization = clsReleaseBLL.HasEventsForAuthorization(IdRelease);
                    bool eventsForRejection = clsReleaseBLL.HasEventsForRejection(IdRelease);

                    bool eventsForFinalConfirmation = clsReleaseBLL.HasEventsForFinalConfirmation(IdRelease);
                    bool eventsForFinalAuthorization = clsReleaseBLL.HasEventsForFinalAuthorization(IdRelease);
                    bool eventsForFinalRejection = clsReleaseBLL.HasEventsForFinalRejection(IdRelease);
                    bool eventsForFinalCancelation = clsReleaseBLL.HasEventsForFinalCancelation(IdRelease);

                    if (eventsForConfirmation && UserCanEditEventConfirmationInformation)
                    {
                        btnConfirm.Visible = true;
                    }
                    else
                    {
                        btnConfirm.Visible = false;
                    }

                    if ((eventsForAuthorization || eventsForRejection) && UserCanAuthorize)
                    {
                        // The authorize/reject container is shown through CSS display. Each button
                        // inside it is then enabled only when events of its kind exist.
                        btnAuthorizeReject.Style["display"] = "inline";

                        btnReject.Enabled = false;
                        btnAuthorize.Enabled = false;

                        if (eventsForRejection)
                        {
                            btnReject.Enabled = true;
                        }
                        if (eventsForAuthorization)
                        {
                            btnAuthorize.Enabled = true;
                        }
                    }
                    else
                        btnAuthorizeReject.Style["display"] = "none";

                    if (UserCanEditEventConfirmationInformation && eventsForFinalConfirmation)
                    {
                        btnFinalConfirm.Visible = true;
                    }
                    else
                    {
                        btnFinalConfirm.Visible = false;
                    }

                    if ((eventsForFinalAuthorization || eventsForFinalRejection) && UserCanAuthorize)
                    {
                        btnAuthorizeRejectFinal.Style["display"] = "inline";

                        btnRejectFinal.Enabled = false;
                        btnAuthorizeFinal.Enabled = false;

                        if (eventsForFinalRejection)
                        {
                            btnRejectFinal.Enabled = true;
                        }
                        if (eventsForFinalAuthorization)
                        {
                            btnAuthorizeFinal.Enabled = true;
                        }
                    }
                    else
                        btnAuthorizeRejectFinal.Style["display"] = "none";


                    if (eventsForFinalCancelation)
                        btnCancelShip.Visible = true;
                    else
                        btnCancelShip.Visible = false;

                    SettingsBLL bllSettings = new SettingsBLL(getLoginInfo());

                    // The pre-packing button is managed here only when the
                    // InvoiceCreatePrePackingList setting is false. Otherwise its visibility is
                    // left unchanged.
                    if (!bllSettings.SelectColumnValueFromSettinsByColumnNameBool("InvoiceCreatePrePackingList").BoolResult)
                    {
                        btnPrePacking.Visible = UserCanEditEventConfirmationInformation;
                    }
                }
                else
                {
                    // An open release can be closed only after it has at least one firm event.
                    if (FirmEvents.Count > 0)
                    {
                        btnCloseRelease.Visible = UserCanApply;
                    }
                }
            }
            else
            {
                btnAuthorizeReject.Style["display"] = "none";
                btnConfirm.Visible = false;
                btnFinalConfirm.Visible = false;
                btnAuthorizeRejectFinal.Style["display"] = "none";
                btnCancelShip.Visible = false;

                SettingsBLL bllSettings = new SettingsBLL(getLoginInfo());
                if (!bllSettings.SelectColumnValueFromSettinsByColumnNameBool("InvoiceCreatePrePackingList").BoolResult)
                {
                    btnPrePacking.Visible = false;
                }
            }

            // For any saved release, this assignment replaces the pre-packing visibility set
            // above. The button is shown exactly when the release has a final confirmation,
            // provided the setting is false.
            if (IdRelease > 0)
            {
                bool eventsWithPrePackings = clsReleaseBLL.HasFinalConfirmation(IdRelease);
                SettingsBLL bllSettings = new SettingsBLL(getLoginInfo());
                if (!bllSettings.SelectColumnValueFromSettinsByColumnNameBool("InvoiceCreatePrePackingList").BoolResult)
                {
                    btnPrePacking.Visible = eventsWithPrePackings ? true : false;
                }
            }

            udpReleaseToolBar.Update();
            udpReleaseEvents.Update();
            udpButtons.Update();
        }

        /// <summary>
        /// Returns the first release whose IdPreviousRelease is this release. It returns null when
        /// there is none or when the lookup fails with a validation error, which is shown in
        /// lblErrors.
        /// </summary>
        private Release getNextRelease()
        {
            LoginInfo loginInfo = getLoginInfo();
            ReleaseBLL clsRelease = new ReleaseBLL(loginInfo);
            ReleaseFinder objFilter = new ReleaseFinder();
            IList<SupplyTrack.Objects.Release> list = null;

            objFilter.IdPreviousRelease = this.IdRelease;

            try
            {
                list = clsRelease.Select(objFilter);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            return list != null && list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// This function distributes the <see cref="ReleaseDetail" />s of the given list into FirmEvents and ForecastEvents
        /// according to the current <see cref="ReleaseConfiguration" />. It will assign as many firm events as needed 
        /// and will set the remaining <see cref="ReleaseDetail" />s as having Firm = false, resulting in
        /// forecast events.
        /// </summary>
        private void reassignEventsAcordingToConfiguration(List<SupplyTrack.Objects.ReleaseDetail> lstDetails)
        {
            int numberOfFirmEvents;
            int numberOfForecastEvents;
            // The remaining quantity is the order item's CantidadUMC minus the quantity already
            // accumulated before this release. For example, 100 with InitialAccumulated 20 leaves
            // 80 to assign.
            decimal accumulated = this.InitialAccumulated;
            SupplyTrack.BLL.OrdenDetalleBLL ordenDetalleLogic = new OrdenDetalleBLL(getLoginInfo());
            SupplyTrack.Objects.OrdenDetalle ordenDetalle = ordenDetalleLogic.Select(soiOrderItem.ObjectId);
            decimal totalQuantity = ordenDetalle.CantidadUMC - accumulated;

            this.FirmEvents = new List<SupplyTrack.Objects.ReleaseDetail>();
            this.ForecastEvents = new List<SupplyTrack.Objects.ReleaseDetail>();
            DateTime? lastFirmDate = null;

            List<SupplyTrack.Objects.ReleaseDetail> lstNotfirm = new List<ReleaseDetail>();

            // With a configuration that limits firm or forecast events, the firm count comes from
            // it. The forecast count also comes from it, or is whatever is left in the list when
            // it has no forecast limit. Without such a configuration, every event is treated as
            // firm and none as forecast.
            if (this.CurrentReleaseConfiguration != null &&
                (this.CurrentReleaseConfiguration.NumberFirmEvents != 0 ||
                (this.CurrentReleaseConfiguration.NumberForecastEvents != null && this.CurrentReleaseConfiguration.NumberForecastEvents != 0)))
            {
                numberOfFirmEvents = this.CurrentReleaseConfiguration.NumberFirmEvents;
                numberOfForecastEvents = this.CurrentReleaseConfiguration.NumberForecastEvents != null ? this.CurrentReleaseConfiguration.NumberForecastEvents.Value : (lstDetails.Count - numberOfFirmEvents);
            }
            else
            {
                numberOfFirmEvents = lstDetails.Count;
                numberOfForecastEvents = 0;
            }

            // This consumes lstDetails from the front, so the caller's list is emptied as events
            // are taken. Events not marked Firm are set aside and later appended after the events
            // that remain, so they come last for forecast use. The loop also stops once the
            // remaining quantity reaches zero.
            while (FirmEvents.Count < numberOfFirmEvents && lstDetails.Count > 0 && totalQuantity > 0)
            {
                ReleaseDetail releaseEvent = lstDetails[0];
                if (releaseEvent.Firm)
                {
                    // An event larger than the remaining quantity is replaced by a new
                    // ReleaseDetail with the reduced quantity, so the original object is not
                    // changed. For example, with 30 left, a firm event of 40 becomes 30, the total
                    // reaches the order quantity, and no more events are taken.
                    decimal quantity = releaseEvent.Quantity > totalQuantity ? totalQuantity : releaseEvent.Quantity;
                    if (releaseEvent.Quantity > totalQuantity || releaseEvent.Firm == false)
                    {
                        releaseEvent = new ReleaseDetail(releaseEvent.Date,quantity);
                    }
                    releaseEvent.Firm = true;
                    releaseEvent.Accumulated = accumulated += releaseEvent.Quantity;
                    totalQuantity = ordenDetalle.CantidadUMC - accumulated;
                    lstDetails.RemoveAt(0);
                    this.FirmEvents.Add(releaseEvent);
                    lastFirmDate = releaseEvent.Date;
                }
                else
                {
                    lstNotfirm.Add(lstDetails[0]);
                    lstDetails.RemoveAt(0);
                }
            }

            if (lstNotfirm.Count > 0)
            {
                lstDetails.AddRange(lstNotfirm);
            }

            while (this.ForecastEvents.Count < numberOfForecastEvents && totalQuantity > 0)
            {
                ReleaseDetail releaseEvent;

                // When the list runs out, forecast events are generated. Each uses the
                // configuration's QuantityPerEvent and is dated one maximum gap after the previous
                // event. If there is no earlier date, the generated date is null.
                if (lstDetails.Count > 0)
                {
                    releaseEvent = lstDetails[0];
                    lstDetails.RemoveAt(0);
                }
                else
                {
                    DateTime? date = lastFirmDate;
                    TimeSpan timespan = getReleaseConfigurationTimeSpan(this.CurrentReleaseConfiguration);
                    DateTime? sum = date + timespan;
                    releaseEvent = new ReleaseDetail(sum,this.CurrentReleaseConfiguration.QuantityPerEvent);                   
                }

                lastFirmDate = releaseEvent.Date;
                releaseEvent.Firm = false;

                // A forecast event is cut to the remaining quantity, and its ConfirmedQuantity is
                // set to the same value.
                if (releaseEvent.Quantity > totalQuantity)
                {
                    releaseEvent.Quantity = totalQuantity;
                    releaseEvent.ConfirmedQuantity = totalQuantity;
                }

                releaseEvent.Accumulated = accumulated += releaseEvent.Quantity;
                totalQuantity = ordenDetalle.CantidadUMC - accumulated;
                this.ForecastEvents.Add(releaseEvent);
            }
        }

        /// <summary>
        /// Binary-searches lstEvents for an event on the given date, using a probe ReleaseDetail
        /// that has only Date set. The list must be sorted with ReleaseDetailDateComparer. Returns
        /// the matching event, or null when no event has that date.
        /// </summary>
        private ReleaseDetail findEventByDate(List<ReleaseDetail> lstEvents, DateTime date)
        {
            int index;
            ReleaseDetail convertedReleaseEvent = new ReleaseDetail();
            convertedReleaseEvent.Date = date;

            index = lstEvents.BinarySearch(convertedReleaseEvent, new ReleaseDetailDateComparer());

            return index >= 0 ? lstEvents[index] : null;
        }
        #endregion

    }
}
