/*
 * Drives a page for creating, confirming, authorizing and cancelling releases, each made of firm
 * and forecast events whose confirmations are kept in each event's LstConfirmedDetails. On screen,
 * index 0 of an event's confirmation list holds the event's own current values, and later entries
 * are real confirmations. Before each business-layer call, the event lists go through
 * cloneEventList, index 0 is removed and its values are folded into the event. After the call,
 * results are copied back with an offset of one. The year, month and "all" filter handlers
 * recompute FilterDate and reload the current and previous release's events through the same
 * getRelease paths.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Mail;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddRelease : SupplyTrackPage
    {
        #region Methods

        /// <summary>
        /// Fills the previous-release grids; an IdPreviousRelease of -1 means there is none and
        /// nothing is loaded. A FilterDate above DateTime.MinValue loads only the events for that
        /// date filter, otherwise the full previous release is fetched.
        /// </summary>
        protected void loadPreviousRelease()
        {
            if (IdPreviousRelease != -1)
            {
                Release objRelease = null;

                FilterDate = DateFilter();

                if (FilterDate > DateTime.MinValue)
                {
                    objRelease = getRelease(IdPreviousRelease, FilterDate, IsPostBack);
                }
                else
                {
                    objRelease = getRelease(IdPreviousRelease);
                }


                // The casts assume the business layer returns List<ReleaseDetail> instances;
                // another IList implementation would throw InvalidCastException here.
                PreviousFirmEventsTemp = (List<ReleaseDetail>)objRelease.LstFirmDetails;
                PreviousForecastEventsTemp = (List<ReleaseDetail>)objRelease.LstForeCastDetails;

                bindPreviousEventsGrids();
            }
        }

        private void setFilterParameters()
        {
            // Each chained assignment gives the order-item selector and the order selector the
            // same value, so the two lookups always filter alike. SinFacturar is true for every
            // release type except 'R'.
            this.soiOrderItem.FilterParameters["SinFacturar"] = this.soOrder.FilterParameters["SinFacturar"] = (ReleaseType != 'R');

            // Only a release not yet saved (IdRelease below zero) restricts the lookups to open
            // orders; an existing release keeps whatever Open value was set before.
            if (IdRelease < 0)
                this.soiOrderItem.FilterParameters["Open"] = this.soOrder.FilterParameters["Open"] = true;

            this.soiOrderItem.FilterParameters["RelatedToRelease"] = this.soOrder.FilterParameters["RelatedToRelease"] = false;
            this.soiOrderItem.FilterParameters["ReleaseType"] = this.soOrder.FilterParameters["ReleaseType"] = ReleaseType;
        }

        /// <summary>
        /// Returns false when the user lacks the base role for the current ReleaseType, and the
        /// caller should then refuse access. Otherwise it sets the seven permission flags, each
        /// from its own role code. A ReleaseType other than 'P', 'S' or 'R' matches no case, leaves
        /// the flags untouched and still returns true.
        /// </summary>
        private bool setSecuritySettings()
        {
            SecurityBLL myBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);

            switch (ReleaseType)
            {
                case 'P':
                    if (!myBLL.IsInRole("1108")) return false;
                    UserCanApply = myBLL.IsInRole("1109");
                    UserCanDelete = myBLL.IsInRole("1110");
                    UserCanSearch = myBLL.IsInRole("1111");
                    UserCanEditEventInformation = myBLL.IsInRole("1112");
                    UserCanEditEventConfirmationInformation = myBLL.IsInRole("1113");
                    UserCanGenerateNewRelease = myBLL.IsInRole("1114");
                    UserCanAuthorize = myBLL.IsInRole("1122");
                    break;
                case 'S':
                    if (!myBLL.IsInRole("1115")) return false;
                    UserCanApply = myBLL.IsInRole("1116");
                    UserCanDelete = myBLL.IsInRole("1117");
                    UserCanSearch = myBLL.IsInRole("1118");
                    UserCanEditEventInformation = myBLL.IsInRole("1119");
                    UserCanEditEventConfirmationInformation = myBLL.IsInRole("1120");
                    UserCanGenerateNewRelease = myBLL.IsInRole("1121");
                    UserCanAuthorize = myBLL.IsInRole("1123");
                    break;
                case 'R':
                    if (!myBLL.IsInRole("1135")) return false;
                    UserCanApply = myBLL.IsInRole("1136");
                    UserCanDelete = myBLL.IsInRole("1137");
                    UserCanSearch = myBLL.IsInRole("1138");
                    UserCanEditEventInformation = myBLL.IsInRole("1139");
                    UserCanEditEventConfirmationInformation = myBLL.IsInRole("1140");
                    UserCanGenerateNewRelease = myBLL.IsInRole("1141");
                    UserCanAuthorize = myBLL.IsInRole("1142");
                    break;
            }

            return true;
        }

        /// <summary>
        /// For a saved release it first runs the previous-release data step and the next-release
        /// event generation. A new release is inserted only if IdRelease and IdNextRelease, read
        /// after those calls, are both zero or below and no duplicate exists.
        /// </summary>
        private void apply()
        {
            if (IdRelease > 0)
            {
                getPreviousReleaseDataInsert();
                generateEventsForNextRelease();
            }

            // These two locals are read here but not passed on by the code below.
            int previousReleaseId = IdPreviousRelease;
            decimal prevAccumulated = InitialAccumulated;

            LoginInfo loginInfo = getLoginInfo();
            BLL.ReleaseBLL releaseBLL = new BLL.ReleaseBLL(loginInfo);
            Objects.ReleaseFinder releaseFinder = new ReleaseFinder();

            if (IdRelease <= 0 && IdNextRelease <= 0)
            {
                // The duplicate check keys on the release number, the user's company and the
                // supplier part found for the selected order item. Any match at all blocks the
                // insert.
                PartsXSupplierFinder finder = new PartsXSupplierFinder();
                PartsXSupplierBLL partsXSupplierBLL = new PartsXSupplierBLL(loginInfo);
                IList<Release> releaseList = new List<Release>();

                finder.IdOrderDetail = this.soiOrderItem.ObjectId;
                PartsXSupplier partsXSupplier = partsXSupplierBLL.SelectPartOfOrderDetail(finder);

                releaseFinder.ReleaseNumber = this.ReleaseNumber;
                releaseFinder.IdCompany = loginInfo.IdCompany;
                releaseFinder.IdSupplierPart = partsXSupplier.IdParteProveedor;

                releaseList = releaseBLL.SelectDuplicatedRelease(releaseFinder);
                if (releaseList.Count == 0)
                {
                    // On a successful insert the header and event-entry controls are locked, the
                    // toolbar and shipment comparisons are shown, and Apply is hidden so the same
                    // release cannot be inserted twice from this page.
                    if (insertNewRelease())
                    {
                        this.disableControls(true);
                        this.disableReleaseHeader(true);
                        this.showToolBarButtons(true);
                        this.showAddReleaseEventControls(false);
                        this.showShipmentComparisons(true);

                        this.setButtonsAttributes();
                        this.bindEventsGrids();

                        btnApply.Visible = false;
                    }
                }
                else
                {
                    // DateTime.Now.ToString() serves as the script key. ScriptManager skips a
                    // second script registered with the same type and key, so a time-based key
                    // lets each alert through.
                    System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(), "alert('" + Resources.SupplyTrack.DuplicatedReleaseNumber + "');", true);
                }
            }
        }

        /// <summary>
        /// Runs the first-level authorize or reject and mirrors the returned statuses and
        /// authorization dates back into FirmEvents and ForecastEvents. When automatic is true, as
        /// when confirmRelease calls it, the notification is skipped. A
        /// SupplyTrackValidationException leaves the on-screen lists unchanged and shows the
        /// message in lblErrors.
        /// </summary>
        private void authorizeRelease(bool authorize, string remarks, bool automatic)
        {
            string accion = authorize ? "Autorizar" : "Rechazar";

            LoginInfo loginInfo = getLoginInfo();
            BLL.ReleaseBLL releaseBLL = new BLL.ReleaseBLL(loginInfo);
            Release release = new Release();

            release.IdRelease = IdRelease;
            release.LstFirmDetails = cloneEventList(FirmEvents);
            release.LstForeCastDetails = cloneEventList(ForecastEvents);

            // The first confirmation is the on-screen copy of the event itself. It is taken off
            // the list that cloneEventList returned, and its final confirmation and authorization
            // dates are carried onto the event. The business layer therefore receives only real
            // confirmations.
            foreach (ReleaseDetail objReleaseDetail in release.LstFirmDetails)
            {
                if (objReleaseDetail.LstConfirmedDetails.Count > 0)
                {
                    objReleaseDetail.LstConfirmedDetails = cloneEventList(objReleaseDetail.LstConfirmedDetails);
                    ReleaseDetail event0 = objReleaseDetail.LstConfirmedDetails[0];
                    objReleaseDetail.LstConfirmedDetails.RemoveAt(0);
                    objReleaseDetail.FinalConfirmationDate = event0.FinalConfirmedDate;
                    objReleaseDetail.FinalAuthorizationDate = event0.FinalAuthorizationDate;
                }
            }
            foreach (ReleaseDetail objReleaseDetail in release.LstForeCastDetails)
            {
                if (objReleaseDetail.LstConfirmedDetails.Count > 0)
                {
                    objReleaseDetail.LstConfirmedDetails = cloneEventList(objReleaseDetail.LstConfirmedDetails);
                    ReleaseDetail event0 = objReleaseDetail.LstConfirmedDetails[0];
                    objReleaseDetail.LstConfirmedDetails.RemoveAt(0);
                    objReleaseDetail.FinalConfirmationDate = event0.FinalConfirmedDate;
                    objReleaseDetail.FinalAuthorizationDate = event0.FinalAuthorizationDate;
                }
            }

            try
            {
                DateTime? finalAuthorizationDate;

                if (authorize)
                {
                    releaseBLL.Authorize(release, remarks, null);
                }
                else
                {
                    releaseBLL.Reject(release, remarks);
                }
                // Status becomes "A" after an authorization and "R" after a rejection.
                if (!automatic) sendNotification(accion);
                Status = authorize ? "A" : "R";

                // The inner assignment sets btnReject.Enabled to authorize and
                // btnAuthorize.Enabled to its opposite. After authorizing, only Reject stays
                // enabled; after rejecting, only Authorize does.
                btnAuthorize.Enabled = !(btnReject.Enabled = authorize);
                // Confirm is offered again only after a saved release is rejected, and only to
                // users allowed to edit confirmation information.
                if (IdRelease > 0 && !authorize && UserCanEditEventConfirmationInformation)
                {
                    btnConfirm.Visible = true;
                }
                else
                {
                    btnConfirm.Visible = false;
                }

                // The returned event status and authorization date go onto both the event and its
                // index-0 mirror, so the grid's first row matches the event.
                for (int indxEvents = 0; indxEvents < release.LstFirmDetails.Count; indxEvents++)
                {
                    string status;

                    FirmEvents[indxEvents].LstConfirmedDetails[0].Status =
                            status = release.LstFirmDetails[indxEvents].Status;

                    FirmEvents[indxEvents].Status = status;

                    FirmEvents[indxEvents].LstConfirmedDetails[0].AuthorizationDate =
                            finalAuthorizationDate = release.LstFirmDetails[indxEvents].AuthorizationDate;

                    FirmEvents[indxEvents].AuthorizationDate = finalAuthorizationDate;

                    // The offset undoes the earlier RemoveAt(0): returned confirmation i-1 maps to
                    // on-screen entry i. For example, with on-screen [event, c1, c2] the sent list
                    // was [c1, c2], and its result at index 0 updates on-screen index 1. The <=
                    // bound is needed because the on-screen list has one more entry.
                    for (int indxConfirmations = 1;
                             indxConfirmations <= release.LstFirmDetails[indxEvents].LstConfirmedDetails.Count;
                             indxConfirmations++)
                    {
                        FirmEvents[indxEvents].LstConfirmedDetails[indxConfirmations].Status =
                            release.LstFirmDetails[indxEvents].LstConfirmedDetails[indxConfirmations - 1].Status;

                        FirmEvents[indxEvents].LstConfirmedDetails[indxConfirmations].AuthorizationDate =
                            release.LstFirmDetails[indxEvents].LstConfirmedDetails[indxConfirmations - 1].AuthorizationDate;
                    }
                }

                for (int indxEvents = 0; indxEvents < release.LstForeCastDetails.Count; indxEvents++)
                {
                    string status;

                    ForecastEvents[indxEvents].LstConfirmedDetails[0].Status =
                        status = release.LstForeCastDetails[indxEvents].Status;

                    ForecastEvents[indxEvents].Status = status;

                    ForecastEvents[indxEvents].LstConfirmedDetails[0].AuthorizationDate =
                        finalAuthorizationDate = release.LstForeCastDetails[indxEvents].AuthorizationDate;

                    ForecastEvents[indxEvents].AuthorizationDate = finalAuthorizationDate;

                    for (int indxConfirmations = 1;
                             indxConfirmations <= release.LstForeCastDetails[indxEvents].LstConfirmedDetails.Count;
                             indxConfirmations++)
                    {
                        ForecastEvents[indxEvents].LstConfirmedDetails[indxConfirmations].Status =
                            release.LstForeCastDetails[indxEvents].LstConfirmedDetails[indxConfirmations - 1].Status;

                        ForecastEvents[indxEvents].LstConfirmedDetails[indxConfirmations].AuthorizationDate =
                            release.LstForeCastDetails[indxEvents].LstConfirmedDetails[indxConfirmations - 1].AuthorizationDate;
                    }
                }

                bindEventsGrids();
            }
            catch (SupplyTrackValidationException exception)
            {
                lblErrors.Text = base.getSupplyTrackErrorMessage(exception.Message);
            }
        }

        /// <summary>
        /// Final authorization or rejection works on the confirmations the user ticked, while an
        /// automatic call skips the selection check. Only firm events are stripped and copied back
        /// here. The returned confirmations replace the on-screen entries whole, rather than having
        /// single fields copied.
        /// </summary>
        private void authorizeReleaseFinal(bool authorize, string remarks, bool automatic)
        {
            LoginInfo loginInfo = getLoginInfo();
            BLL.ReleaseBLL releaseBLL = new BLL.ReleaseBLL(loginInfo);
            Release release = new Release();
            string accion = authorize ? "Autorizar" : "Rechazar";
            try
            {
                // The condition reduces to automatic || GetSelectedConfirmations(), so a selection
                // is required only for a manual action. With no selection, an alert is shown and
                // nothing is sent.
                if (automatic || (!automatic && GetSelectedConfirmations()))
                {
                    release.IdRelease = IdRelease;
                    release.LstFirmDetails = cloneEventList(FirmEvents);
                    release.LstForeCastDetails = cloneEventList(ForecastEvents);
                    release.Type = ReleaseType;

                    //Foreach que elimina la primera confirmacion
                    foreach (ReleaseDetail det in release.LstFirmDetails)
                    {
                        if (det.LstConfirmedDetails.Count > 0)
                        {
                            det.LstConfirmedDetails = cloneEventList(det.LstConfirmedDetails);
                            ReleaseDetail firstEvent = det.LstConfirmedDetails[0];
                            det.LstConfirmedDetails.RemoveAt(0);
                            // The event's Selected flag comes from its index-0 mirror, the row the
                            // user ticks in the grid.
                            det.Selected = firstEvent.Selected;
                        }
                    }

                    DateTime? finalAuthorizationDate;

                    if (authorize)
                    {
                        releaseBLL.AuthorizeFinal(release, remarks, null);
                    }
                    else
                    {
                        releaseBLL.RejectFinal(release, remarks);
                    }

                    for (int indxEvents = 0; indxEvents < release.LstFirmDetails.Count; indxEvents++)
                    {
                        // The chained assignment gives the event and its mirror row the same
                        // returned status.
                        FirmEvents[indxEvents].LstConfirmedDetails[0].Status =
                            FirmEvents[indxEvents].Status =
                                release.LstFirmDetails[indxEvents].Status;

                        FirmEvents[indxEvents].LstConfirmedDetails[0].FinalAuthorizationDate =
                            finalAuthorizationDate = release.LstFirmDetails[indxEvents].FinalAuthorizationDate;

                        FirmEvents[indxEvents].FinalAuthorizationDate = finalAuthorizationDate;

                        for (int indxConfirmations = 1;
                             indxConfirmations <= release.LstFirmDetails[indxEvents].LstConfirmedDetails.Count;
                             indxConfirmations++)
                            FirmEvents[indxEvents].LstConfirmedDetails[indxConfirmations] =
                                release.LstFirmDetails[indxEvents].LstConfirmedDetails[indxConfirmations - 1];
                    }

                    showToolBarButtons(true);
                    bindEventsGrids();

                    //1. Se envian notificaciones
                    if (!automatic) sendNotificationFinal(accion, release, true);
                    else sendNotificationFinal(accion, release, false);

                    //2. Se obtienen excepciones registradas
                    if (!automatic && authorize)
                    {
                        String docType = string.Empty;
                        if (ReleaseType == 'P')
                        {
                            docType = Brimelor.Shared.Enums.DocumentGeneralType.PrePlan.ToString();
                        }
                        else
                        {
                            docType = Brimelor.Shared.Enums.DocumentGeneralType.SupplyRelease.ToString();
                        }

                        String script =
                        "window.open('../Forms/Pop_ViewExceptions.aspx?Id=" + IdRelease.ToString() + "&DocType=" + docType + "', "
                            + "null, "
                            + "'width=1000,height=400,top=20,left=100,"
                            + "location=no,"
                            + "menubar=no,"
                            + "status=no,"
                            + "toolbar=no,"
                            + "scrollbars=yes,"
                            + "resizable=yes');";

                        // The "1" suffix keeps this key apart from any other script registered in
                        // the same request with a DateTime.Now key.
                        System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString() + "1", script, true);

                    }
                }
                else
                {
                    System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(), "alert('" + Resources.SupplyTrack.NoEventsSelected + "');", true);
                }
            }
            catch (SupplyTrackValidationException exception)
            {
                lblErrors.Text = base.getSupplyTrackErrorMessage(exception.Message);
            }
        }

        /// <summary>
        /// Cancels the ticked firm events. It uses the same stripping and offset copy-back as final
        /// authorization, but needs a selection in every case. The notification is sent before the
        /// returned values reach the screen.
        /// </summary>
        private void cancelEventFinal()
        {
            LoginInfo loginInfo = getLoginInfo();
            BLL.ReleaseBLL releaseBLL = new BLL.ReleaseBLL(loginInfo);
            Release release = new Release();

            try
            {
                if (this.GetSelectedConfirmations())
                {
                    release.IdRelease = IdRelease;
                    release.LstFirmDetails = cloneEventList(FirmEvents);

                    //Foreach que elimina la primera confirmacion
                    foreach (ReleaseDetail det in release.LstFirmDetails)
                    {
                        if (det.LstConfirmedDetails.Count > 0)
                        {
                            det.LstConfirmedDetails = cloneEventList(det.LstConfirmedDetails);
                            ReleaseDetail firstEvent = det.LstConfirmedDetails[0];
                            det.LstConfirmedDetails.RemoveAt(0);
                            det.Selected = firstEvent.Selected;
                        }
                    }


                    releaseBLL.CancelEvents(release);

                    sendNotificationFinal("Cancelar", release, true);

                    for (int indxEvents = 0; indxEvents < release.LstFirmDetails.Count; indxEvents++)
                    {
                        FirmEvents[indxEvents].LstConfirmedDetails[0].Status =
                            FirmEvents[indxEvents].Status =
                                release.LstFirmDetails[indxEvents].Status;

                        // The cancellation date shown comes from the returned event's
                        // FinalAuthorizationDate field.
                        FirmEvents[indxEvents].LstConfirmedDetails[0].CancelationDate =
                            FirmEvents[indxEvents].CancelationDate =
                                release.LstFirmDetails[indxEvents].FinalAuthorizationDate;

                        for (int indxConfirmations = 1;
                             indxConfirmations <= release.LstFirmDetails[indxEvents].LstConfirmedDetails.Count;
                             indxConfirmations++)
                            FirmEvents[indxEvents].LstConfirmedDetails[indxConfirmations] =
                                release.LstFirmDetails[indxEvents].LstConfirmedDetails[indxConfirmations - 1];
                    }

                    showToolBarButtons(true);
                    bindEventsGrids();
                }
                else
                {
                    System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(), "alert('" + Resources.SupplyTrack.NoEventsSelected + "');", true);
                }
            }
            catch (SupplyTrackValidationException exception)
            {
                lblErrors.Text = base.getSupplyTrackErrorMessage(exception.Message);
            }
        }

        /// <summary>
        /// Sends the user's confirmations to Accept. If Accept returns events with rejected dates,
        /// they are listed in a popup. Otherwise Status becomes "C" and the returned confirmations
        /// are copied back. Then the release is either authorized automatically or a notification
        /// goes out, depending on closedRelease and on the release's automatic-authorization
        /// setting.
        /// </summary>
        private void confirmRelease(bool validateDates, bool closedRelease)
        {
            LoginInfo loginInfo = getLoginInfo();
            BLL.ReleaseBLL releaseBLL = new BLL.ReleaseBLL(loginInfo);
            Release release = new Release();

            release.IdRelease = IdRelease;
            release.LstFirmDetails = cloneEventList(FirmEvents);
            release.LstForeCastDetails = cloneEventList(ForecastEvents);

            foreach (ReleaseDetail det in release.LstFirmDetails)
            {
                if (det.LstConfirmedDetails.Count > 0)
                {
                    det.LstConfirmedDetails = cloneEventList(det.LstConfirmedDetails);
                    ReleaseDetail firstEvent = det.LstConfirmedDetails[0];
                    det.LstConfirmedDetails.RemoveAt(0);
                    // The mirror row's quantity and date become the event's confirmed values. For
                    // firm events, each remaining confirmation also takes its own quantity and
                    // date as confirmed, while forecast confirmations keep theirs as they are.
                    det.ConfirmedQuantity = firstEvent.Quantity;
                    det.ConfirmedDate = firstEvent.Date;
                    foreach (ReleaseDetail det2 in det.LstConfirmedDetails)
                    {
                        det2.ConfirmedQuantity = det2.Quantity;
                        det2.ConfirmedDate = det2.Date;
                    }
                }
            }
            foreach (ReleaseDetail det in release.LstForeCastDetails)
            {
                if (det.LstConfirmedDetails.Count > 0)
                {
                    det.LstConfirmedDetails = cloneEventList(det.LstConfirmedDetails);
                    ReleaseDetail firstEvent = det.LstConfirmedDetails[0];
                    det.LstConfirmedDetails.RemoveAt(0);
                    det.ConfirmedQuantity = firstEvent.Quantity;
                    det.ConfirmedDate = firstEvent.Date;
                }
            }
            try
            {
                // No previous accumulated value is sent to Accept; it always receives null.
                decimal? prevAccumulated = null;

                List<ReleaseDetail> invalidDates = releaseBLL.Accept(release, prevAccumulated, validateDates, null);

                // A non-empty list means the confirmation was not applied. The invalid rows are
                // bound to grdDates, wdwInvalidDates is opened, and Status and the event lists
                // stay as they were.
                if (invalidDates.Count > 0)
                {
                    grdDates.DataSource = invalidDates;
                    grdDates.DataBind();

                    ScriptManager.RegisterStartupScript(this, this.GetType(), DateTime.Now.ToString(), "wdwInvalidDates.Open();", true);
                }
                else
                {
                    Status = "C";

                    for (int indxEvents = 0; indxEvents < release.LstFirmDetails.Count; indxEvents++)
                    {
                        FirmEvents[indxEvents].LstConfirmedDetails[0].Status =
                            FirmEvents[indxEvents].Status =
                                release.LstFirmDetails[indxEvents].Status;

                        for (int indxConfirmations = 1;
                             indxConfirmations <= release.LstFirmDetails[indxEvents].LstConfirmedDetails.Count;
                             indxConfirmations++)
                        {
                            FirmEvents[indxEvents].LstConfirmedDetails[indxConfirmations] =
                                release.LstFirmDetails[indxEvents].LstConfirmedDetails[indxConfirmations - 1];
                        }
                    }

                    for (int indxEvents = 0; indxEvents < release.LstForeCastDetails.Count; indxEvents++)
                    {
                        ForecastEvents[indxEvents].LstConfirmedDetails[0].Status =
                            ForecastEvents[indxEvents].Status =
                                release.LstForeCastDetails[indxEvents].Status;

                        for (int indxConfirmations = 1;
                             indxConfirmations <= release.LstForeCastDetails[indxEvents].LstConfirmedDetails.Count;
                             indxConfirmations++)
                        {
                            ForecastEvents[indxEvents].LstConfirmedDetails[indxConfirmations] =
                                release.LstForeCastDetails[indxEvents].LstConfirmedDetails[indxConfirmations - 1];
                        }
                    }
                }

                // For a closed release, authorization is always automatic and a "Solicitud"
                // notification follows. Otherwise the release is authorized automatically only if
                // the business layer allows it, and authorizeRelease sends nothing in that case,
                // or else an "Aceptar" notification is sent.
                if (!closedRelease)
                {
                    if (releaseBLL.AutomaticAuthorization(IdRelease))
                    {
                        authorizeRelease(true, string.Empty, true);
                    }
                    else
                    {
                        sendNotification("Aceptar");
                    }
                }
                else
                {
                    authorizeRelease(true, string.Empty, true);
                    sendNotification("Solicitud");
                }
            }
            catch (SupplyTrackValidationException exception)
            {
                lblErrors.Text = base.getSupplyTrackErrorMessage(exception.Message);
            }
        }

        /// <summary>
        /// Returns the ordered quantity of the selected order item as the starting accumulated
        /// value. If either selector has no selection (ObjectId -1) or the item is not found, it
        /// returns 0.
        /// </summary>
        private decimal CalculaAcumulateInicial()
        {
            decimal prevAccumulated = 0;

            if (this.soOrder.ObjectId > -1 && this.soiOrderItem.ObjectId > -1)
            {
                OrdenDetalleDAL ordenDetalleDAL = new OrdenDetalleDAL();
                Objects.OrdenDetalle objOrdenDetalle = ordenDetalleDAL.Select(this.soiOrderItem.ObjectId);

                if (objOrdenDetalle != null)
                {
                    prevAccumulated = objOrdenDetalle.CantidadOrden;
                }
            }

            return prevAccumulated;
        }

        /// <summary>
        /// Builds a new release from the header controls and the pending events and inserts it with
        /// status "N". It returns false only on a SupplyTrackValidationException, whose message
        /// goes to lblErrors. A parse error in the date text boxes throws past this method.
        /// </summary>
        private bool insertNewRelease()
        {
            LoginInfo loginInfo = getLoginInfo();
            BLL.ReleaseBLL releaseBLL = new BLL.ReleaseBLL(loginInfo);
            Objects.Release release = new Objects.Release();

            release.IdPreviousRelease = IdPreviousRelease;
            release.Number = ReleaseNumber;
            release.Date = DateTime.Parse(lblDate.Text);
            // A calendar left at DateTime.MinValue means no maximum date, stored as null.
            release.DateMax = (this.calMaxDate.SelectedDate == DateTime.MinValue) ? null : (DateTime?)this.calMaxDate.SelectedDate;
            release.IdSupplierLocation = slSupplier.ObjectId;
            release.IdCustomerLocation = slCustomer.ObjectId;
            release.IdOriginLocation = slOriginLocation.ObjectId;
            release.IdDestinationLocation = slDestinationLocation.ObjectId;
            release.IdOrderDetail = soiOrderItem.ObjectId;
            release.Accumulated = InitialAccumulated;
            release.FinalAccumulated = FinalAccumulated;
            release.DateCreated = DateTime.Now;
            release.Type = ReleaseType;
            release.LstFirmDetails = cloneEventList(FirmEvents);
            release.LstForeCastDetails = cloneEventList(ForecastEvents);
            release.CreationMode = "R";
            release.Status = "N";
            // Without a current release configuration, -1 is stored as the configuration id.
            release.IdReleaseConfiguration = CurrentReleaseConfiguration != null ? CurrentReleaseConfiguration.IdReleaseConfiguration : -1;
            release.ERPTransferNumber = this.txtERPTransferNumber.Text;
            if (this.txtERPTransferDate.Text != string.Empty)
            {
                // The date and hour text boxes are joined with a space and parsed together. The
                // hour box is read only when the date box is not empty.
                release.ERPTransferDate = Convert.ToDateTime(this.txtERPTransferDate.Text + " " + this.txtERPTransferHour.Text);
            }

            // The inserted events are sent with empty confirmation lists, so the mirror rows are
            // never stored. After the insert, the lists are taken back from FirmEvents and
            // ForecastEvents by index.
            foreach (ReleaseDetail det in release.LstFirmDetails)
                det.LstConfirmedDetails = new List<ReleaseDetail>();
            foreach (ReleaseDetail det in release.LstForeCastDetails)
                det.LstConfirmedDetails = new List<ReleaseDetail>();

            try
            {
                // releaseBLL.Insert returns the new id, which becomes IdRelease, so later actions
                // on this page treat the release as saved.
                IdRelease = releaseBLL.Insert(release);
                ReleaseNumber = release.Number;
                if (release.LstFirmDetails.Count > 0)
                {
                    // The quantity to ship is the first firm event's quantity. With no firm events
                    // it keeps its previous value.
                    QuantityToShip = release.LstFirmDetails[0].Quantity;
                }
                ShippedQuantity = 0.0M;
                Status = "N";

                for (int indxEvents = 0; indxEvents < release.LstFirmDetails.Count; indxEvents++)
                {
                    release.LstFirmDetails[indxEvents].LstConfirmedDetails =
                        FirmEvents[indxEvents].LstConfirmedDetails;
                }
                for (int indxEvents = 0; indxEvents < release.LstForeCastDetails.Count; indxEvents++)
                {
                    release.LstForeCastDetails[indxEvents].LstConfirmedDetails =
                        ForecastEvents[indxEvents].LstConfirmedDetails;
                }

                // The page state now points at the release's lists, which carry the restored
                // confirmation lists.
                FirmEvents = (List<ReleaseDetail>)release.LstFirmDetails;
                ForecastEvents = (List<ReleaseDetail>)release.LstForeCastDetails;
            }
            catch (SupplyTrackValidationException exception)
            {
                lblErrors.Text = base.getSupplyTrackErrorMessage(exception.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Saves each event in ReleaseEvents one by one. The first SupplyTrackValidationException
        /// stops the loop, and updates already made are not undone here.
        /// </summary>
        private void updateReleaseEvents()
        {
            LoginInfo loginInfo = getLoginInfo();
            BLL.ReleaseDetailBLL releaseDetailBLL = new BLL.ReleaseDetailBLL(loginInfo);
            IList<ReleaseDetail> relDetList = ReleaseEvents;

            try
            {
                foreach (ReleaseDetail relDet in relDetList)
                    releaseDetailBLL.Update(relDet);
            }
            catch (SupplyTrackValidationException exception)
            {
                lblErrors.Text = base.getSupplyTrackErrorMessage(exception.Message);
            }
        }

        /// <summary>
        /// Adds one firm event at the date and quantity entered, then moves the date picker forward
        /// for the next entry. The new event gets a mirror confirmation with the same date and
        /// quantity, which matches the index-0 rule the other methods expect. decimal.Parse throws
        /// on non-numeric quantity text before any validation runs.
        /// </summary>
        private void insertReleaseEvent(bool createEvents, decimal time)
        {
            string errorMessage;
            int newIndex;
            List<ReleaseDetail> relDetails = ReleaseEvents;
            ReleaseDetail confirmedDetail = new ReleaseDetail();
            ReleaseDetail detailToInsert = new ReleaseDetail();

            detailToInsert.Date = confirmedDetail.Date = confirmedDetail.ConfirmedDate = detailToInsert.ConfirmedDate = tzcDate.CompanyDateTime;
            detailToInsert.Quantity = confirmedDetail.Quantity = confirmedDetail.ConfirmedQuantity = detailToInsert.ConfirmedQuantity = decimal.Parse(txtScheduledQuantity.Text);
            detailToInsert.LstConfirmedDetails = new List<ReleaseDetail>();
            detailToInsert.LstConfirmedDetails.Add(confirmedDetail);
            // isNewEventValid supplies both the insert position and the message. newIndex keeps
            // the list in the order that method decides.
            if (isNewEventValid(detailToInsert, out newIndex, out errorMessage))
            {
                detailToInsert.Firm = true;
                detailToInsert.Variation = calculateVariation(detailToInsert.Date.Value, detailToInsert.Quantity);

                // Item numbers step by ten from the insert position, so newIndex 2 gives Item 30.
                // reassignEventsAcordingToConfiguration runs after the insert, with the new event
                // already in the list.
                detailToInsert.Item = (newIndex + 1) * 10;

                relDetails.Insert(newIndex, detailToInsert);
                this.reassignEventsAcordingToConfiguration(relDetails);
                bindEventsGrids();

                // When events are being generated, the next date moves by the span derived from
                // time; otherwise it moves by the current release configuration's span.
                if (createEvents)
                    tzcDate.CompanyDateTime = detailToInsert.Date.Value + getTimeBeetwenEventsTimeSpan(time);
                else tzcDate.CompanyDateTime = detailToInsert.Date.Value + getReleaseConfigurationTimeSpan(CurrentReleaseConfiguration);
            }
            // The label is set from errorMessage whether or not the event was accepted.
            lblErrors.Text = getSupplyTrackErrorMessage(errorMessage);
        }


        #endregion

        #region Events

        /// <summary>
        /// A change of year recomputes FilterDate and reloads the events. A saved release
        /// (IdRelease not -1) is reloaded, otherwise the new-release page is rebuilt under the
        /// filter. The previous release's grids are then rebound with the same filter.
        /// </summary>
        protected void cmbEventFilterYear_Changed(object sender, System.EventArgs e)
        {
                FilterDate = DateFilter();

                if (IdRelease != -1) { 
                    loadRelease(false);                
                }
                else
                {
                    getPreviousReleaseDataFilters();
                    preparePageForNewReleaseFilters();
                    
                }

                if (IdPreviousRelease != -1)
                {
                    Release objRelease = null;

                    FilterDate = DateFilter();

                    if (FilterDate > DateTime.MinValue)
                    {
                        objRelease = getRelease(IdPreviousRelease, FilterDate, IsPostBack);
                    }
                    else
                    {
                        objRelease = getRelease(IdPreviousRelease);
                    }

                    // These casts expect the business layer to return List<ReleaseDetail>; any
                    // other list type throws InvalidCastException.
                    PreviousFirmEventsTemp = (List<ReleaseDetail>)objRelease.LstFirmDetails;
                    PreviousForecastEventsTemp = (List<ReleaseDetail>)objRelease.LstForeCastDetails;

                    // Mostramos los eventos de la versión anterior
                    grdPreviousFirmEvents.DataBind();
                    grdPreviousForecastEvents.DataBind();
                }
        }

        /// <summary>
        /// Same reload path as the year filter, triggered by a change of month.
        /// </summary>
        protected void cmbEventFilterMonth_Changed(object sender, System.EventArgs e)
        {   
                FilterDate = DateFilter();

                if (IdRelease != -1) { 
                    loadRelease(false);                
                }
                else
                {
                    getPreviousReleaseDataFilters();
                    preparePageForNewReleaseFilters();
                    
                }

                if (IdPreviousRelease != -1)
                {
                    Release objRelease = null;

                    FilterDate = DateFilter();

                    if (FilterDate > DateTime.MinValue)
                    {
                        objRelease = getRelease(IdPreviousRelease, FilterDate, IsPostBack);
                    }
                    else
                    {
                        objRelease = getRelease(IdPreviousRelease);
                    }

                    PreviousFirmEventsTemp = (List<ReleaseDetail>)objRelease.LstFirmDetails;
                    PreviousForecastEventsTemp = (List<ReleaseDetail>)objRelease.LstForeCastDetails;

                    // Mostramos los eventos de la versión anterior
                    grdPreviousFirmEvents.DataBind();
                    grdPreviousForecastEvents.DataBind();
                }
        }


        /// <summary>
        /// Checking "all" disables the year and month filters, and unchecking enables them again.
        /// FilterDate is recomputed in both branches, so it reflects the new checkbox state before
        /// the reload.
        /// </summary>
        protected void chkEventFilterAll_Changed(object sender, System.EventArgs e)
        {
                if (chkEventFilterAll.Checked)
                {
                    FilterDate = DateFilter();

                    cmbEventFilterYear.Enabled = false;
                    cmbEventFilterMonth.Enabled = false;
                }
                else
                {
                    FilterDate = DateFilter();

                    cmbEventFilterMonth.Enabled = true;
                    cmbEventFilterYear.Enabled = true;
                }

                if (IdRelease != -1)
                {
                    loadRelease(false);
                }
                else
                {
                    getPreviousReleaseDataFilters();
                    preparePageForNewReleaseFilters();
                    
                }

                if (IdPreviousRelease != -1)
                {
                    Release objRelease = null;

                    FilterDate = DateFilter();

                    if (FilterDate > DateTime.MinValue)
                    {
                        objRelease = getRelease(IdPreviousRelease, FilterDate, IsPostBack);
                    }
                    else
                    {
                        objRelease = getRelease(IdPreviousRelease);
                    }

                    PreviousFirmEventsTemp = (List<ReleaseDetail>)objRelease.LstFirmDetails;
                    PreviousForecastEventsTemp = (List<ReleaseDetail>)objRelease.LstForeCastDetails;

                    // Mostramos los eventos de la versión anterior
                    grdPreviousFirmEvents.DataBind();
                    grdPreviousForecastEvents.DataBind();

                }

                // The filters update panel is refreshed explicitly, so the enabled state of the
                // year and month combos reaches the browser on a partial postback.
                this.udptrFilters.Update();

        }

        /// <summary>
        /// Both flags are set before any page event runs, so the inherited order-item handling
        /// fills locations from the order and refreshes the configuration when the order item
        /// changes.
        /// </summary>
        public Pag_AddRelease()
        {
            FillLocationsFromOrder = true;
            UpdateConfigurationWhenOrderItemChanges = true;
        }
        #endregion

    }
}
