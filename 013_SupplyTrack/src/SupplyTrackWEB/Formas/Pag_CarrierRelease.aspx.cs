/*
 * Lets users assign carriers to three kinds of pickup event: release details, cargo release
 * details and closed orders. hdnRelease_Cargo holds "release", "cargo" or "orderClosed" to tell
 * shared handlers which one is active. Updating an edited row saves the carrier, creates a pickup
 * request and mails PDF notices to carrier and traffic users, unless the choice departs from the
 * default or previous carrier, which opens an exception panel instead. Confirming that panel
 * records an exception, scores the responsible company, notifies the previous carrier and then
 * saves. Bulk buttons apply all checked rows and open a popup of grouped requests.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;

using SupplyTrack.Clases;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Encrypt;
using SupplyTrack.Formas;
using DrameTec.Calendar2;
using MELTEMEX.SupplyTrack.Clases;
using MELTEMEX.SupplyTrack.BLL;
using Brimelor.Shared.Enums;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CarrierRelease : SupplyTrackPage
    {
        #region "Fields"

        /// <summary>
        /// Id stored in ViewState so it survives postbacks. The getter returns -1 when nothing is
        /// stored, and the setter stores -1 for any value of zero or less. Setting 0 and reading it
        /// back therefore gives -1. applyRelease sets it from cell 1 of the edited row, and
        /// GetCompanyToPunctuate and GetSuppliersRelease read it, so it must be set before
        /// SetPunctuation runs.
        /// </summary>
        protected int IdRelease
        {
            get { return ViewState["IdRelease"] != null ? Int32.Parse(ViewState["IdRelease"].ToString()) : -1; }
            set { ViewState["IdRelease"] = value > 0 ? value : -1; }
        }        
        /// <summary>
        /// Carrier id kept in ViewState across the postback between showing the exception panel and
        /// confirming it. It follows the same rule as IdRelease: absent or not positive reads back
        /// as -1. The RowUpdating handlers set it just before ShowException. applyRelease and
        /// applyOrderClosed read it to address the cancellation notice.
        /// </summary>
        protected int IdPreviousCarrier
        {
            get { return ViewState["IdPreviousCarrier"] != null ? Int32.Parse(ViewState["IdPreviousCarrier"].ToString()) : -1; }
            set { ViewState["IdPreviousCarrier"] = value > 0 ? value : -1; }
        }

        /// <summary>
        /// Date passed in the request as the encrypted "Filters" parameter. It is decrypted with
        /// the application's public key and converted with Convert.ToDateTime. A missing parameter
        /// leaves the text empty, and that, or any decrypt or conversion failure, lands in the
        /// catch and yields null. Each read repeats the whole decrypt, and LoadParams reads it
        /// three times.
        /// </summary>
        protected DateTime? DateEvent
        {
            get
            {
                Encryption64 encrip = new Encryption64();
                string decrip = string.Empty;
                DateTime dateDefined;

                try
                {
                    if(Request.Params["Filters"] != null)
                        decrip = encrip.Decrypt(Request.Params["Filters"], ApplicationSettings.PublicKeyEncrypt);
                    dateDefined = Convert.ToDateTime(decrip);
                }
                catch (Exception)
                {
                    return null;
                }
                return dateDefined;
            }
        }


        #endregion

        #region "Page Events

        /// <summary>
        /// Runs on every request. The first load sets defaults and binds every combo and grid.
        /// Every request then handles the client-raised location events and re-shows ButtonApply
        /// for the supplier view.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!base.Page.IsPostBack)
            {
                // Checked before any grid is bound, so the first GetFilters call sends
                // OnlyAuthorized = 1.
                chkOnlyEditable.Checked = true;
                // May bind the release grid itself when a date arrived in the request; the FillGrd
                // two lines below binds it again with the same filters.
                LoadParams();
                // The carrier combos must be filled before FillGrd. GetFilters reads
                // cmbFilterCarrier.SelectedValue, which is empty on an unbound combo and "-1" once
                // the "----" item exists.
                FillCmbCarriers();                
                FillGrd();
                loadCauses();
                loadCauseFactor();
                lblErrors.Text = string.Empty;
                // Replaces column 6's header with a two-cell HTML table of localized part-number
                // and description headings. This lines the header up with the nested detail grid
                // each order-closed row shows.
                SetColumnNames();
                FillCarrierOrderClosedGrd();
            }

            LoginInfo login = SupplyTrackPage.getLoginInfo();
            UbicacionBLL ubicacionBLL = new UbicacionBLL(login);
            Ubicacion ubi = new Ubicacion();
            // Name of the control or pseudo-event that raised the postback. Client script posts
            // "getDestinyLocation" or "getDestinyLocationCargoRelease" with a location id as the
            // argument.
            string postEvent = Request.Params[SupplyTrackPage.postEventSourceID];
            int idLocation;
            int idCashWall;
            switch (postEvent)
            {
                case "getDestinyLocation":
                    idLocation = Int32.MinValue;
                    // The argument must be present, since ToString is called on it before parsing.
                    // A non-numeric argument stops the case and leaves the hidden field and labels
                    // as they were.
                    if (!Int32.TryParse(Request.Params[SupplyTrackPage.postEventArgumentID].ToString().Trim(), out idLocation))
                        break;

                    // The raw id kept here is what GetFilters later passes through int.Parse, so
                    // only text that has just parsed as an integer is stored.
                    hdnIdUbicacionDestino.Value = Request.Params[SupplyTrackPage.postEventArgumentID].ToString().Trim();
                    // Select returns null for an unknown id. The else branch then puts "-1" in the
                    // description label and empties the number box.
                    ubi = ubicacionBLL.Select(idLocation);
                    if (ubi != null)
                    {
                        lblDestinyLocationDesc.Text = ubi.Descripcion;
                        txtUbicacion.Text = ubi.NumeroUbicacion;
                    }
                    else
                    {
                        lblDestinyLocationDesc.Text = "-1";
                        txtUbicacion.Text = string.Empty;
                    }

                    break;
                // Same lookup for the cargo release filters; it fills the hidden field that
                // GetFiltersCargoRelease reads with TryParse.
                case "getDestinyLocationCargoRelease":
                    idCashWall = Int32.MinValue;
                    if (!Int32.TryParse(Request.Params[SupplyTrackPage.postEventArgumentID].ToString().Trim(), out idCashWall))
                        break;

                    hdnIdUbicacionDestinoCargoRelease.Value = Request.Params[SupplyTrackPage.postEventArgumentID].ToString().Trim();
                    ubi = ubicacionBLL.Select(idCashWall);
                    if (ubi != null)
                    {
                        lblDestinyLocationDescCargoRelease.Text = ubi.Descripcion;
                        txtUbicacionCargoRelease.Text = ubi.NumeroUbicacion;
                    }
                    else
                    {
                        lblDestinyLocationDescCargoRelease.Text = "-1";
                        txtUbicacionCargoRelease.Text = string.Empty;
                    }

                    break;
                default:
                    //No se requieren acciones si entra por otros casos
                    break;

            }
            // The supplier view's bulk-apply button is re-shown on every request while that view
            // has rows. This undoes rblOptions_OnSelectedIndexChanged hiding it on an earlier
            // postback.
            if (rblPickupType.SelectedValue == "Supplier")
            {
                if (grdCarrierRelease.Rows.Count > 0)
                {
                    ButtonApply.Visible = true;
                }
            }
        }
        #endregion

        

        #region "Load Methods"

        /// <summary>
        /// Pre-sets the confirmed-date filter from the request's encrypted date and binds the
        /// release grid with it. Without a date nothing changes.
        /// </summary>
        private void LoadParams()
        {
            if (DateEvent != null)
            {
                txtConfirmedDate.Text = DateEvent.ToString();
                dteConfirmed.SelectedDate = DateEvent.Value;
                FillGrd();
            }
        }

        /// <summary>
        /// Builds the header as raw HTML: a 35%/65% table whose cells use resource strings for part
        /// number and description.
        /// </summary>
        private void SetColumnNames()
        {
            grdCarrierOrderClosed.Columns[6].HeaderText = "<div><table style=\"width:100%;\" CellSpacing=\"0\">"
                                                    + "<tr align=\"center\" style=\"color:#0c1a35;background-image=~/WEB/Resources/GridStyle/header2.gif;font-weight:bold;\">"
                                                    + "<th scope=\"col\" width=\"35%\" class=\"HeaderRightBorder\">" + Resources.SupplyTrack.PartNumber + "</th>"
                                                    + "<th scope=\"col\" width=\"65%\" class=\"HeaderRightBorder\">" + Resources.SupplyTrack.Description + "</th>"
                                                    + "</tr>"
                                                    + "</table></div>";
        }

        /// <summary>
        /// Binds the release grid from the current filter controls. Every change of filter, page,
        /// edit state or save goes through here, and each bound row then runs
        /// grdCarrierRelease_RowDataBound.
        /// </summary>
        protected void FillGrd()
        {
            CarrierRelease fil = GetFilters();
            CarrierReleaseBLL releaseBLL = new CarrierReleaseBLL(SupplyTrackPage.getLoginInfo());
            IList<CarrierRelease> releases = releaseBLL.SelectAllCarrierRelease(fil);
            grdCarrierRelease.DataSource = releases;
            grdCarrierRelease.DataBind();
        }        

        /// <summary>
        /// Fills the three carrier filter combos, one per view. Each calls FillCarriers(true)
        /// separately, so the carrier query runs three times and each combo gets its own list. Text
        /// is RazonSocial and value is IdEntidad, so SelectedValue is a carrier id or -1 / -2.
        /// </summary>
        protected void FillCmbCarriers()
        {
            cmbFilterCarrier.DataSource = FillCarriers(true);
            cmbFilterCarrier.DataTextField = "RazonSocial";
            cmbFilterCarrier.DataValueField = "IdEntidad";
            cmbFilterCarrier.DataBind();
            cmbFilterCarrierCargoRelease.DataSource = FillCarriers(true);
            cmbFilterCarrierCargoRelease.DataTextField = "RazonSocial";
            cmbFilterCarrierCargoRelease.DataValueField = "IdEntidad";
            cmbFilterCarrierCargoRelease.DataBind();
            //Filter Order Closed
            ddlCarrierOrderClosed.DataSource = FillCarriers(true);
            ddlCarrierOrderClosed.DataTextField = "RazonSocial";
            ddlCarrierOrderClosed.DataValueField = "IdEntidad";
            ddlCarrierOrderClosed.DataBind();
        }

        /// <summary>
        /// Returns the login company's carriers with placeholder items in front. With IncludeEmpty
        /// the "without carrier" item (-2) goes to index 0 first and "----" (-1) is then inserted
        /// before it. The order is "----", "--without carrier--", then the carriers; without the
        /// flag only "----" is added. The list returned by Select must accept Insert.
        /// </summary>
        protected IList<Transportista> FillCarriers(bool IncludeEmpty)
        {
            LoginInfo login = SupplyTrackPage.getLoginInfo();
            TransportistaBLL carrierBLL = new TransportistaBLL(login);
            EntidadFinder finder = new EntidadFinder();
            // Scopes the carrier list to the logged-in company.
            finder.IdCompania = login.IdCompany;

            IList<Transportista> carriers = carrierBLL.Select(finder);
            Transportista stringEmpty = new Transportista();
            stringEmpty.RazonSocial = "----";
            stringEmpty.IdEntidad = -1;

            Transportista stringEmpty2 = new Transportista();
            stringEmpty2.RazonSocial = "--" + Resources.SupplyTrack.WithoutCarrier + "--";
            stringEmpty2.IdEntidad = -2;

            if (IncludeEmpty)
                carriers.Insert(0, stringEmpty2);
            carriers.Insert(0, stringEmpty);

            return carriers;
        }
        #endregion

        #region "Grid Events"

        /// <summary>
        /// Puts a release row into edit mode and preselects its carrier. The grid must be rebound
        /// after setting EditIndex so the edit template, and with it cmbSelectCarrier, exists in
        /// that row. A valid, unexpired default carrier wins when the DefaultCarrierOnRelease
        /// setting is on; otherwise the current carrier id in cell 2 is selected. The selected
        /// value must match one of the combo's items.
        /// </summary>
        protected void grdCarrierRelease_RowEditing(object sender, GridViewEditEventArgs e)
        {
            try
            {
                grdCarrierRelease.EditIndex = e.NewEditIndex;
                FillGrd();
                // FindControl on a cell resolves through the row's naming container, so the combo
                // is found anywhere in the row as long as cell 11 exists. That is why other
                // methods can look it up through cell 12.
                DropDownList cmbCarrier = (DropDownList)grdCarrierRelease.Rows[e.NewEditIndex].Cells[11].FindControl("cmbSelectCarrier");
                var setting = new SettingsBLL(SupplyTrackPage.getLoginInfo());
                if (setting.SelectColumnValueFromSettinsByColumnNameBool("DefaultCarrierOnRelease").BoolResult)
                {
                    var BLL = new CarrierReleaseBLL(SupplyTrackPage.getLoginInfo());
                    // Cell 0's first control is the data-bound literal with the row's id. This
                    // local hides the IdRelease property and holds the same value RowUpdating
                    // passes as release.
                    int IdRelease = int.Parse(((DataBoundLiteralControl)grdCarrierRelease.Rows[e.NewEditIndex].Cells[0].Controls[0]).Text.Trim());
                    var defaultCarrier = BLL.SelectDefaultCarrier(IdRelease);
                    if (defaultCarrier != null && defaultCarrier.IdCarrier > 0)
                    {
                        // An expiration of DateTime.MinValue means no expiry. For example, a
                        // default carrier with IdCarrier 5 that expired an hour ago is skipped,
                        // and cell 2's carrier is selected instead.
                        if (defaultCarrier.ExpirationCarrier >= DateTime.Now || defaultCarrier.ExpirationCarrier == DateTime.MinValue)
                        {
                            cmbCarrier.SelectedValue = defaultCarrier.IdCarrier.ToString();
                            // Returning here keeps the default carrier selected and skips the
                            // fallback to the row's current carrier.
                            return;
                        }
                    }
                }

                cmbCarrier.SelectedValue = ((DataBoundLiteralControl)grdCarrierRelease.Rows[e.NewEditIndex].Cells[2].Controls[0])
                                           .Text.Trim();    
                
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Saves the edited release row's carrier or diverts to the exception panel. With
        /// DefaultCarrierOnRelease on and a default defined, choosing the default saves it unless
        /// it has expired, which only alerts, and choosing anything else opens the panel. With the
        /// setting on but no default, it saves. With the setting off, changing a positive existing
        /// carrier opens the panel; for example, old 7 and chosen 9 stores 7 in IdPreviousCarrier,
        /// while choosing 7 again saves. Saving means update carrier, create pickup request, mail
        /// notices, leave edit mode.
        /// </summary>
        protected void grdCarrierRelease_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            // Hides the radio and option rows during the update; btnApply_Click shows them again
            // after the panel is confirmed.
            trRadioButtonRelease.Visible = false;
            trOptions.Visible = false;
            // int.Parse accepts the placeholders, so "----" arrives here as -1 and "without
            // carrier" as -2.
            int carrier = int.Parse(((DropDownList)grdCarrierRelease.Rows[grdCarrierRelease.EditIndex].Cells[11].FindControl("cmbSelectCarrier")).SelectedValue);
            int release = int.Parse(((DataBoundLiteralControl)grdCarrierRelease.Rows[grdCarrierRelease.EditIndex].Cells[0].Controls[0]).Text.Trim());
            int idOldCarrier = -1;
            // TryParse writes 0 when cell 2 is blank or not a number, and 0 fails the idOldCarrier
            // > 0 test, so such a row counts as having no previous carrier.
            Int32.TryParse(((DataBoundLiteralControl)grdCarrierRelease.Rows[grdCarrierRelease.EditIndex].Cells[2].Controls[0])
                        .Text.Trim(), out idOldCarrier);

            var BLL = new CarrierReleaseBLL(SupplyTrackPage.getLoginInfo());
            // Fetched before the setting is checked but only consulted inside the
            // DefaultCarrierOnRelease branch.
            var defaultCarrier = BLL.SelectDefaultCarrier(release);
            //settings default carrier
            if (new SettingsBLL(SupplyTrackPage.getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("DefaultCarrierOnRelease").BoolResult)
            {
                if (defaultCarrier != null && defaultCarrier.IdCarrier > 0)
                {
                    if (defaultCarrier.IdCarrier == carrier)
                    {
                        if (defaultCarrier.ExpirationCarrier == DateTime.MinValue || defaultCarrier.ExpirationCarrier >= DateTime.Now)
                        {
                            // The carrier is saved before the pickup request is created, so the
                            // request and the mails refer to the new assignment.
                            BLL.UpdateCarrierRelease(carrier, release);
                            LoginInfo login = SupplyTrackPage.getLoginInfo();
                            PickupRequest request = new PickupRequest();
                            PickupRequestFinder finder = new PickupRequestFinder();
                            IList<PickupRequest> ListRequest = new List<PickupRequest>();
                            PickupRequestBLL requestBLL = new PickupRequestBLL(login);
                            // Looks up existing pickup requests for this detail. When there are
                            // any, Update gets an object carrying only IdReleaseDetail, before
                            // date, login and company are set. Insert then always adds a new
                            // request, and its returned id is the number in the notices.
                            finder.IdReleaseDetail = release;
                            ListRequest = requestBLL.Select(finder);
                            request.IdReleaseDetail = release;
                            if (ListRequest.Count > 0)
                            {
                                requestBLL.Update(request);
                            }
                            request.Date = DateTime.Now;
                            request.Login = login.Login;
                            request.IdCompany = login.IdCompany;
                            int idReq = -1;
                            idReq = requestBLL.Insert(request);
                            // Mails the carrier's users and then the traffic group, each with a
                            // generated PDF attached.
                            SendPickUpRequest(carrier, release, idReq);
                            // Leaves edit mode before rebinding, so the row shows its new carrier
                            // in display form.
                            grdCarrierRelease.EditIndex = -1;
                            FillGrd();
                        }
                        else
                        {//show alert carrier expirated
                            // Registered under the fixed key "ExpiredCarrier", so at most one such
                            // alert is emitted per response. The row is rebound but nothing is
                            // saved.
                            string script = "alert('" + Resources.SupplyTrack.CarrierExpiration +"');";
                            ScriptManager.RegisterStartupScript(this, this.GetType(), "ExpiredCarrier", script, true);                            
                            FillGrd();
                        }
                    }
                    else
                    {
                        //show exception
                        IdPreviousCarrier = carrier;
                        // Marks the release view as the one the panel belongs to, so cancelEdit,
                        // btnApply_Click and GetCompanyToPunctuate take the release branch.
                        hdnRelease_Cargo.Value = "release";
                        ShowException();
                        // Returning keeps EditIndex on this row; applyRelease reads the row's
                        // cells and carrier combo from it after the panel is confirmed.
                        return;
                    }
                }
                else
                {
                    BLL.UpdateCarrierRelease(carrier, release);
                    LoginInfo login = SupplyTrackPage.getLoginInfo();
                    PickupRequest request = new PickupRequest();
                    PickupRequestFinder finder = new PickupRequestFinder();
                    IList<PickupRequest> ListRequest = new List<PickupRequest>();
                    PickupRequestBLL requestBLL = new PickupRequestBLL(login);
                    int idReq = -1;
                    finder.IdReleaseDetail = release;
                    ListRequest = requestBLL.Select(finder);
                    request.IdReleaseDetail = release;
                    if (ListRequest.Count > 0)
                    {
                        requestBLL.Update(request);
                    }
                    request.Date = DateTime.Now;
                    request.Login = login.Login;
                    request.IdCompany = login.IdCompany;

                    idReq = requestBLL.Insert(request);
                    SendPickUpRequest(carrier, release, idReq);
                    grdCarrierRelease.EditIndex = -1;
                    FillGrd();
                }
            }
            else if (idOldCarrier > 0 && carrier != idOldCarrier)
            {//show exception
                // The previous carrier is recorded so that applyRelease can send it the
                // cancellation notice once the exception is confirmed.
                IdPreviousCarrier = idOldCarrier;
                hdnRelease_Cargo.Value = "release";
                ShowException();
                return;
            }
            else
            {
                BLL.UpdateCarrierRelease(carrier, release);
                LoginInfo login = SupplyTrackPage.getLoginInfo();
                PickupRequest request = new PickupRequest();
                PickupRequestFinder finder = new PickupRequestFinder();
                IList<PickupRequest> ListRequest = new List<PickupRequest>();
                PickupRequestBLL requestBLL = new PickupRequestBLL(login);
                int idReq = -1;
                finder.IdReleaseDetail = release;
                ListRequest = requestBLL.Select(finder);
                request.IdReleaseDetail = release;
                if (ListRequest.Count > 0)
                {
                    requestBLL.Update(request);
                }
                request.Date = DateTime.Now;
                request.Login = login.Login;
                request.IdCompany = login.IdCompany;

                idReq = requestBLL.Insert(request);
                SendPickUpRequest(carrier, release, idReq);
                grdCarrierRelease.EditIndex = -1;
                FillGrd();
            }
            // Every path that does not return ends here. cancelEdit resets and rebinds the grid
            // chosen by hdnRelease_Cargo, so the row leaves edit mode even after the
            // expired-carrier alert.
            grdCarrierRelease_RowCancelingEdit(sender, null);
        }

        /// <summary>
        /// Queues a browser alert with the carrier-updated text under the script key "Updated".
        /// </summary>
        protected void ShowUpdatedMessage()
        {
            string script = "alert('" + Resources.SupplyTrack.CarrierUpdated + "');";
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Updated", script, true);
        }

        /// <summary>
        /// Switches the page to the exception panel: its row is shown and the filter and grid rows
        /// of all three views are hidden. cancelEdit or the apply methods restore the view
        /// afterwards.
        /// </summary>
        protected void ShowException()
        {
            trException.Visible = true;
            trFilters.Visible = false;
            trGrid.Visible = false;
            trFiltersWarehouse.Visible = false;
            trGridCargoRelease.Visible = false;
            trFiltersOrderClosed.Visible = false;
            trGridOrderClosed.Visible = false;
        }

        /// <summary>
        /// Leaves the exception panel and edit mode. Only "release" restores the release rows; any
        /// other hdnRelease_Cargo value, "orderClosed" and empty included, restores and rebinds the
        /// cargo release rows.
        /// </summary>
        protected void cancelEdit()
        {
            if (hdnRelease_Cargo.Value == "release")
            {
                trException.Visible = false;
                trFilters.Visible = true;
                trGrid.Visible = true;
                grdCarrierRelease.EditIndex = -1;
                FillGrd();
            }
            else
            {
                trException.Visible = false;
                trFiltersWarehouse.Visible = true;
                trGridCargoRelease.Visible = true;
                grdCarrierCargoRelease.EditIndex = -1;
                FillGrdCargoRelease();
            }
        }

        /// <summary>
        /// Cancel on the release grid goes through the same panel-aware reset as the exception
        /// panel's cancel button.
        /// </summary>
        protected void grdCarrierRelease_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            cancelEdit();            
        }

        /// <summary>
        /// The page index must be set before rebinding so the new data source is shown from that
        /// page.
        /// </summary>
        protected void grdCarrierRelease_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdCarrierRelease.PageIndex = e.NewPageIndex;
            FillGrd();
        }

        /// <summary>
        /// Styles and locks each bound release row. The exception button turns critical or plain
        /// when the detail has an exception. For display rows only, the authorization date and any
        /// related BL decide editability, the combo is preselected from lblIdCarrier, and a company
        /// default carrier disables the combo. Each row costs several lookups: exception, release
        /// detail, settings, BL and default company.
        /// </summary>
        protected void grdCarrierRelease_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                //Validate if the Release has exceptions
                int idRelaseDetail = ((CarrierRelease)e.Row.DataItem).IdReleaseDetail;
                ExceptionTrackBLL exceptionTrackBLL = new ExceptionTrackBLL(SupplyTrackPage.getLoginInfo());
                ExceptionTrack exceptionTrack = exceptionTrackBLL.SelectReleaseDetailException(idRelaseDetail);
                if (exceptionTrack != null)
                {
                    // Critico selects the critical style; any other existing exception gets the
                    // plain "on" style, and rows without one keep the markup's class.
                    if (exceptionTrack.Critico)
                        ((Button)e.Row.Cells[3].FindControl("BtnEx")).CssClass = "ExceptionCriticalButton";
                    else
                        ((Button)e.Row.Cells[3].FindControl("BtnEx")).CssClass = "ExceptionOnButton";
                }
 
                // RowState is a flag set, so a row in edit or selected state matches neither value
                // and keeps its edit template untouched.
                if (e.Row.RowState == DataControlRowState.Normal || e.Row.RowState == DataControlRowState.Alternate)
                {                    
                    LoginInfo login = SupplyTrackPage.getLoginInfo();
                    CarrierReleaseBLL carrierReleaseBLL = new CarrierReleaseBLL(login);
                    ReleaseDetailBLL releaseDetBLL = new ReleaseDetailBLL(login);
                    // The detail returned here is used without a null check, so every bound row
                    // must have a release detail.
                    ReleaseDetail releaseDet = releaseDetBLL.Select(idRelaseDetail);
                    //si la releaseDet no ha sido autorizada, no se permite editar el carrier
                    DateTime dateAuthorized = releaseDet.FinalAuthorizationDate.HasValue ?
                                            releaseDet.FinalAuthorizationDate.Value : DateTime.MinValue;
                    SettingsBLL settingBLL = new SettingsBLL(login);
                    double eventCancelationTime = settingBLL.SelectEventCancellationTime(login.IdCompany);
                    //Date of Authorization
                    if (dateAuthorized == DateTime.MinValue)
                    {
                        ((Button)e.Row.FindControl("btnEdit")).Visible = false;
                        ((Label)e.Row.FindControl("lblMessageEdit")).Visible = true;
                        ((Label)e.Row.FindControl("lblMessageEdit")).Text = Resources.SupplyTrack.ReleaseNotAuthorized;
                        ((DropDownList)e.Row.FindControl("cmbSelectCarrier")).Enabled = false;
                        ((CheckBox)e.Row.FindControl("CheckBoxSelect")).Enabled = false;
                    }
                    //BL Number
                    CarrierRelease relBLNumber = carrierReleaseBLL.BLRelatedRelease(idRelaseDetail);
                    // A related BL document means the pickup has moved on. The edit controls
                    // disappear and the message label becomes a link that opens the transport
                    // document page in a new window with the BL or waybill number as text.
                    if (relBLNumber != null)
                    {
                        ((Button)e.Row.FindControl("btnEdit")).Visible = false;
                        ((Label)e.Row.FindControl("lblMessageEdit")).Visible = true;
                        ((Label)e.Row.FindControl("lblMessageEdit")).Text =
                            "<a href=\"" + ConfigurationSettings.AppSettings["DirSitio"]
                                    + "/Formas/DocumentoTransporte.aspx?IdDocumentoTransporte="
                                    + relBLNumber.IdDocumentoTransporte
                                    + "\" TARGET=\"_new\">" + relBLNumber.BLWayBill + "</a>";
                        ((Label)e.Row.FindControl("lblMessageEdit")).CssClass =  "LinkUnderline";
                        ((CheckBox)e.Row.FindControl("CheckBoxSelect")).Visible = false;
                        ((DropDownList)e.Row.FindControl("cmbSelectCarrier")).Visible = false;

                    }
                    // Authorized and without BL: the per-row edit button and carrier name are
                    // hidden and the combo and checkbox enabled. Such rows are changed through the
                    // inline combo plus checkbox and ButtonApply.
                    if (dateAuthorized != DateTime.MinValue && relBLNumber == null)
                    {
                        ((Button)e.Row.FindControl("btnEdit")).Visible = false;
                        ((Label)e.Row.FindControl("lblCarrierName")).Visible = false;
                        ((Label)e.Row.FindControl("lblMessageEdit")).Text = string.Empty;
                        ((DropDownList)e.Row.FindControl("cmbSelectCarrier")).Enabled = true;
                        ((CheckBox)e.Row.FindControl("CheckBoxSelect")).Enabled = true;
                    }
                    //fill carriers by release
                    DropDownList cmbCarrier2 = (DropDownList)e.Row.Cells[12].FindControl("cmbSelectCarrier");
                    // lblIdCarrier holds the row's current carrier id; it is copied into the combo
                    // only when non-empty and present among the items, which avoids assigning a
                    // value the list does not contain.
                    Label lblIdCarrier2 = (Label)e.Row.Cells[2].FindControl("lblIdCarrier");
                    if (lblIdCarrier2 != null)
                    {
                        if (lblIdCarrier2.Text != "")
                        {
                            if (cmbCarrier2.Items.FindByValue(lblIdCarrier2.Text) != null)
                            {
                                cmbCarrier2.SelectedValue = lblIdCarrier2.Text;
                            }
                        }
                    }

                    // A pickup request number of "0" means none yet, so the cell is blanked
                    // instead of showing zero.
                    Label lblPickupRequest = (Label)e.Row.Cells[14].FindControl("lblPickupRequest");
                    if(lblPickupRequest != null)
                    {
                        if(lblPickupRequest.Text == "0")
                        {
                            lblPickupRequest.Text = string.Empty;
                        }
                    }


                    // A non-null company default carrier locks the combo on authorized rows
                    // without BL, so those rows keep the carrier the combo was preselected with.
                    int? SuppResutl = settingBLL.SelectDefaultCarrierCompany(login.IdCompany);
                    if(dateAuthorized!= DateTime.MinValue && SuppResutl != null && relBLNumber == null)
                    {
                        cmbCarrier2.Enabled = false;
                    }
                }
            }

        }
        #endregion

        #region "Buttons Events"

        /// <summary>
        /// Re-queries the release grid with whatever the filter controls now hold.
        /// </summary>
        protected void btnApplyFilter_OnClick(object sender, EventArgs e)
        {
            FillGrd();
        }

        

        /// <summary>
        /// Builds the release grid's filter from the page controls. Empty dates become null:
        /// release date only when it equals DateTime.MinValue, and confirmed date when earlier than
        /// 1753-01-01. An empty carrier combo leaves IdCarrier unset, while "-1" and "-2" are
        /// passed on as ids. The company's event cancellation time travels with the filter.
        /// </summary>
        protected CarrierRelease GetFilters()
        {
            LoginInfo login = SupplyTrackPage.getLoginInfo();
            DateTime dateDefined = new DateTime(1753, 1, 1);
            CarrierRelease filters = new CarrierRelease();
            SettingsBLL settingBLL = new SettingsBLL(login);
            double eventCancelationTime = settingBLL.SelectEventCancellationTime(login.IdCompany);
            filters.ReleaseNumber = ctrlSearchRelease.ReferenceNumber;            
            filters.ReleaseDate = dteRelease.SelectedDate == DateTime.MinValue ? (DateTime?)null : dteRelease.SelectedDate;            
            filters.NumeroParteCompania = ctrlSearchPartModel.ReferenceNumber;
            filters.DescParte = txtDescription.Text;
            // The supplier filter is the company name shown inside the search control's label, not
            // an id.
            filters.Proveedor = ((Label)ctrlSearchSupplier.FindControl("lblCompanyName")).Text;
            // The hidden field must always hold an integer: Page_Load stores only parsed ids and
            // ClearFilters writes "-1".
            filters.IdDestinationLocation = int.Parse(hdnIdUbicacionDestino.Value.ToString());
            filters.ConfirmedDate = dteConfirmed.SelectedDate < dateDefined ? (DateTime?)null : dteConfirmed.SelectedDate;
            if (!cmbFilterCarrier.SelectedValue.Equals(String.Empty))
                filters.IdCarrier = int.Parse(cmbFilterCarrier.SelectedValue);
            // The release filter carries the checkbox as 1 or 0, whereas the cargo release filter
            // takes it as a bool.
            filters.OnlyAuthorized = chkOnlyEditable.Checked == true ? 1 : 0;
            filters.EventCancellationTime = eventCancelationTime;
            return filters;
        }

        /// <summary>
        /// Builds the cargo release filter from the cargo view's search controls, which supply
        /// object ids. Description text comes from txtDescription, the box GetFilters also reads.
        /// Dates equal to DateTime.MinValue become null.
        /// </summary>
        protected CargoReleaseDetailFinder GetFiltersCargoRelease()
        {
            CargoReleaseDetailFinder filters = new CargoReleaseDetailFinder();
            int idLocUniDestino = Int32.MinValue;
            int salidaAlmacen = Int32.MinValue;


            filters.IdCargoRelease = scCargoRelease.ObjectId;
            filters.CargoReleaseDate = dteCargoRelease.SelectedDate == DateTime.MinValue ? (DateTime?)null : dteCargoRelease.SelectedDate;
            filters.IdPart = ctrlSearchPartModelCargoRelease.ObjectId;
            filters.DescParte = txtDescription.Text;
            filters.IdSupplier = ctrlSearchSupplierCargoRelease.ObjectId;
            // TryParse leaves IdDestinationLocation at the finder's default when the hidden field
            // is not numeric.
            if (Int32.TryParse(hdnIdUbicacionDestinoCargoRelease.Value, out idLocUniDestino))
                filters.IdDestinationLocation = idLocUniDestino;

            filters.DateAuthorized = dteConfirmedCargoRelease.SelectedDate == DateTime.MinValue ? (DateTime?)null : dteConfirmedCargoRelease.SelectedDate;
            // Only an unbound combo gives an empty value; otherwise "-1" or "-2" reaches the
            // finder as the carrier id.
            if (cmbFilterCarrierCargoRelease.SelectedValue != String.Empty)
                filters.IdCarrier = int.Parse(cmbFilterCarrierCargoRelease.SelectedValue);

            filters.OnlyAuthorized = chkOnlyEditableCargoRelease.Checked;
            return filters;
        }

        /// <summary>
        /// Resets every release filter. The hidden location goes back to "-1" so GetFilters can
        /// still parse it, the carrier combo goes to the "----" item, and the authorized-only box
        /// is unchecked, unlike its checked state on first load.
        /// </summary>
        protected void ClearFilters()
        {
            ctrlSearchRelease.Clear();
            ctrlSearchSupplier.Clear();
            ctrlSearchPartModel.Clear();
            txtDescription.Text = string.Empty;
            txtReleaseDate.Text = string.Empty;
            txtConfirmedDate.Text = string.Empty;
            dteConfirmed.SelectedDate = DateTime.MinValue;
            dteRelease.SelectedDate = DateTime.MinValue;

            hdnIdUbicacionDestino.Value = "-1";
            txtUbicacion.Text = string.Empty;
            lblDestinyLocationDesc.Text = string.Empty;
            cmbFilterCarrier.SelectedValue = "-1";
            chkOnlyEditable.Checked = false;
        }

        /// <summary>
        /// Same reset for the cargo release filters, including "-1" for the hidden location id and
        /// the "----" carrier item.
        /// </summary>
        protected void ClearFiltersCargoRelease()
        {
            scCargoRelease.Clear();
            ctrlSearchSupplierCargoRelease.Clear();
            ctrlSearchPartModelCargoRelease.Clear();
            txtDescriptionCargoRelease.Text = string.Empty;
            txtCargoReleaseDate.Text = string.Empty;
            txtConfirmedDateCargoRelease.Text = string.Empty;
            dteConfirmedCargoRelease.SelectedDate = DateTime.MinValue;
            dteCargoRelease.SelectedDate = DateTime.MinValue;

            hdnIdUbicacionDestinoCargoRelease.Value = "-1";
            txtUbicacionCargoRelease.Text = string.Empty;
            lblDestinyLocationDescCargoRelease.Text = string.Empty;
            cmbFilterCarrierCargoRelease.SelectedValue = "-1";
            chkOnlyEditableCargoRelease.Checked = false;
        }

        /// <summary>
        /// Clears the release filters and shows the unfiltered grid.
        /// </summary>
        protected void btnClearFilter_OnClick(object sender, EventArgs e)
        {
            ClearFilters();
            FillGrd();
        }

        /// <summary>
        /// Clears the filters of the view named by hdnRelease_Cargo. The release branch also leaves
        /// edit mode; the order-closed branch clears without rebinding its grid.
        /// </summary>
        protected void btnClearAllFilters_Click(object sender, EventArgs e)
        {
            if (hdnRelease_Cargo.Value == "release")
            {
                grdCarrierRelease.EditIndex = -1;
                ClearFilters();
                FillGrd();
            }
            else if(hdnRelease_Cargo.Value == "cargo")
            {
                ClearFiltersCargoRelease();
                FillGrdCargoRelease();
            }
            else if (hdnRelease_Cargo.Value == "orderClosed")
            {
                ClearFiltersOrderClosed();
            }
        }

        /// <summary>
        /// Abandons the exception and restores the grid of the view that raised it, with its row
        /// out of edit mode.
        /// </summary>
        protected void btnCancelException_Click(object sender, EventArgs e)
        {
            cancelEdit();
        }

        /// <summary>
        /// Confirms the exception panel. The option rows hidden by RowUpdating are shown again and
        /// the apply method for the active view runs. Each of them still needs the grid's EditIndex
        /// on the row that raised the panel.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            trOptions.Visible = true;
            trRadioButtonRelease.Visible = true;
            if (hdnRelease_Cargo.Value == "release")
            {
                applyRelease();
            }
            else if(hdnRelease_Cargo.Value == "cargo")
            {
                applyCargoRelease();
            }
            else if(hdnRelease_Cargo.Value == "orderClosed")
            {
                applyOrderClosed();
            }
        }

        /// <summary>
        /// Records the exception for a cargo release row confirmed on the panel. The detail id
        /// comes from the cargo grid's edit row, so EditIndex must still point at it. When the
        /// detail has no exception yet, the selected cause and cause factor are recorded against
        /// its invoice detail as "DetalleFactura", and the responsible company is scored.
        /// </summary>
        private void applyCargoRelease()
        {
            trException.Visible = false;
            trFiltersWarehouse.Visible = true;
            trGridCargoRelease.Visible = true;
            LoginInfo login = SupplyTrackPage.getLoginInfo();
            ExceptionTrackBLL exceptionBLL = new ExceptionTrackBLL(login);
            ExceptionTrack exception = new ExceptionTrack();
            CargoReleaseDetailsBLL cargoReleaseDetailBLL = new CargoReleaseDetailsBLL(login);
            FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(login);
            FacturaDetalle factDet = new FacturaDetalle();
            CargoReleaseDetails cargoRelaseDetail = new CargoReleaseDetails();
            int idException = -1;
            int idCargoReleaseDetail = -1;
            int idPunctuation = Int32.MinValue;
            idCargoReleaseDetail = int.Parse(((DataBoundLiteralControl)grdCarrierCargoRelease.Rows[grdCarrierCargoRelease.EditIndex].Cells[0].Controls[0]).Text.Trim());
            string cs = ((System.Web.UI.DataBoundLiteralControl)grdCarrierCargoRelease.Rows[grdCarrierCargoRelease.EditIndex].Cells[4].Controls[0]).Text.Trim();
            exception = exceptionBLL.SelectExceptionForCargoReleaseDetail(idCargoReleaseDetail);
            if (exception == null)
            {
                // The cause combos end with an "all items" entry of value "-1", which parses here
                // like any chosen cause.
                int idCausa = int.Parse(ddlCausa.SelectedItem.Value);
                int idCauseFactor = int.Parse(DropDownCauseFactor.SelectedValue);
                factDet = facturaDetalleBLL.SelectFacturaDetalleFromCargoReleaseDetail(idCargoReleaseDetail);
                if (factDet != null)
                {
                    // Only a cargo release detail tied to an invoice detail gets an exception.
                    // Without one, idException stays -1, so SetPunctuation can still score the
                    // company but links the score to no exception.
                    idException = exceptionBLL.InsertException(factDet.IdDetalleFactura, "DetalleFactura", chkCritical.Checked, idCausa, -1, idCauseFactor, txtObservations.Text);                        
                }
                SetPunctuation(idException, "CargoReleaseDetail");
            }
        }

        /// <summary>
        /// Finishes a release row confirmed on the panel. The row's cells are read first, while
        /// EditIndex still points at it. An exception is always inserted and the company scored,
        /// the previous carrier is sent a cancellation, and the new carrier is saved. A pickup
        /// request is then created and announced, and the grid rebound out of edit mode.
        /// </summary>
        private void applyRelease()
        {
            trException.Visible = false;
            trFilters.Visible = true;
            trGrid.Visible = true;
            LoginInfo login = SupplyTrackPage.getLoginInfo();
            Release releaseFinder = new Release();
            ReleaseDetailBLL releaseDetailBLL = new ReleaseDetailBLL(login);
            ReleaseBLL releaseBLL = new ReleaseBLL(login);

            ExceptionTrackBLL exceptionBLL = new ExceptionTrackBLL(login);

            IList<ReleaseDetail> releaseDetailList = new List<ReleaseDetail>();
            int idException = -1;
            int idRelDetail = -1;
            string critical = ddlCausa.SelectedItem.Text;
            string causa = DropDownCauseFactor.SelectedItem.Text;
            int idPunctuation = -1;
            idRelDetail = -1;
            //set values            
            idRelDetail = int.Parse(((DataBoundLiteralControl)grdCarrierRelease.Rows[grdCarrierRelease.EditIndex].Cells[0].Controls[0]).Text.Trim());
            string rs = ((DataBoundLiteralControl)grdCarrierRelease.Rows[grdCarrierRelease.EditIndex].Cells[5].Controls[0]).Text.Trim();
            // Stored in ViewState because SetPunctuation reaches GetCompanyToPunctuate, which
            // reads IdRelease to find the company linked to this release.
            IdRelease = int.Parse(((DataBoundLiteralControl)grdCarrierRelease.Rows[grdCarrierRelease.EditIndex].Cells[1].Controls[0]).Text.Trim());
            //Validate if the Release has exception
            ExceptionTrack exception = exceptionBLL.SelectReleaseDetailException(idRelDetail);
            int idCausa = int.Parse(ddlCausa.SelectedItem.Value);
            int idCauseFactor = int.Parse(DropDownCauseFactor.SelectedValue);
            int idReleaseException1 = -1;

            // Recorded against the release detail under "ReleaseEvent", with the critical flag,
            // cause, cause factor and observations taken from the panel.
            idException = exceptionBLL.InsertException(idRelDetail, "ReleaseEvent", chkCritical.Checked, idCausa, idReleaseException1, idCauseFactor, txtObservations.Text);
              

            //Get the company to punctuate
            SetPunctuation(idException, "Release");

            if (exception == null)
            {
                if (chkCritical.Checked)
                {
                    string critical1 = Resources.SupplyTrack.Release + " " + rs;
                    string causa1 = ddlCausa.SelectedItem.Text;
                    string sitio = ConfigurationSettings.AppSettings["DirSitio"];
                    string ExMessage = "Release";
                    if (ConfigurationSettings.AppSettings["CreateForumBRIMELOR"].ToString() == "1")
                    {
                    }
                }
            }
            // The combo still holds the carrier chosen in the edit row; FindControl reaches it
            // through the row even though cell 12 is used here.
            int carrier = int.Parse(((DropDownList)grdCarrierRelease.Rows[grdCarrierRelease.EditIndex].Cells[12].FindControl("cmbSelectCarrier")).SelectedValue);

            // The cancellation goes to IdPreviousCarrier as set by grdCarrierRelease_RowUpdating.
            // Request id 0 is passed because this notice belongs to no new request.
            SendCancelledPickUp(IdPreviousCarrier, idRelDetail, 0);

            //Update the carrier
            CarrierReleaseBLL carrierReleaseBLL = new CarrierReleaseBLL(SupplyTrackPage.getLoginInfo());
            // The carrier is saved only after the cancellation mails, so those notices are
            // generated before the change is stored.
            carrierReleaseBLL.UpdateCarrierRelease(carrier, idRelDetail);
            //Create the PickUp Request
            grdCarrierRelease.EditIndex = -1;

            PickupRequest request = new PickupRequest();                
            PickupRequestBLL requestDAL = new PickupRequestBLL(login);
            request.IdReleaseDetail = idRelDetail;                
            // Unlike RowUpdating, Update is called here without first checking for existing
            // requests; Insert then adds the new one and returns the id used in the notices.
            requestDAL.Update(request);
            request.Date = DateTime.Now;
            request.Login = login.Login;
            request.IdCompany = login.IdCompany;
            int idReq = -1;
            idReq = requestDAL.Insert(request);
                
            // Notifies the newly assigned carrier and the traffic group about the new request.
            SendPickUpRequest(carrier, idRelDetail, idReq);
            grdCarrierRelease.EditIndex = -1;
            trFilters.Visible = true;
            FillGrd();
        }

        /// <summary>
        /// Mails a pickup notice for a cargo release detail. Each carrier user with an email longer
        /// than four characters, then each traffic-group user, gets a generated PDF. The report
        /// parameters put the cargo release detail in cP6 and leave cP5 empty; the release version
        /// does the opposite.
        /// </summary>
        private void SendCargoReleasePickupRequest(int idCarrier, int idCargoReleaseDetail, int idReq)
        {

            UserXGroupNotificationBLL transitBLL = new UserXGroupNotificationBLL();
            UserXGroup filGroup = new UserXGroup();

            //obtiene los usuarios de las unidades de monitoreo (transacit)
            IList<UserXGroup> usrXGr;

            // Year, month and day are concatenated without zero padding, so the stamp is 6 to 8
            // digits long. It only distinguishes the report file name.
            string myDateTime = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString()
                            + DateTime.Now.Day.ToString();

            //nombre del pdf para guardarse en la carpeta prevista del app.config para los reportes            
            LoginInfo login = SupplyTrackPage.getLoginInfo();
            Formas.Reportes rptTransportDocument = new Formas.Reportes();
            // One file path serves every recipient. After each LoadReport the mail goes out only
            // if a file exists there, and it is deleted at once so the next recipient's report is
            // generated again.
            string reportFile =
                ConfigurationSettings.AppSettings["ReportPath"]
                        + "Reportes_CarrierAndTrafficNotification" + myDateTime + ".pdf";
            // 'Validacion para mandar notificacion de cambios de carrier a usuarios del carrier que se le asigno el release
            UserXGroup filGroup2 = new UserXGroup();
            // Tipo "T" selects users tied to the carrier entity within the logged-in company.
            filGroup2.IdEntidad = idCarrier;
            filGroup2.IdCompany = SupplyTrackPage.getLoginInfo().IdCompany;
            filGroup2.Tipo = "T";
            IList<UserXGroup> lstUsrTrans2 = transitBLL.GetUsersByEntity(filGroup2);

            foreach (UserXGroup usrTransit in lstUsrTrans2)
            {
                // Length > 4 skips empty or too-short addresses; each user's Email must be
                // non-null for this test.
                if (usrTransit.Email.Length > 4)
                {
                    string parameters = "tipo=0&Reporte=48&cParam1=" + login.IdCompany
                                            + "&cParam2=" + usrTransit.IdiomaNotificacion + "&cP3=" +
                                            idCarrier + "&cP4=" + 0 + "&cP5=&cP6=" + idCargoReleaseDetail
                                            + "&rP7=" + ConfigurationSettings.AppSettings["DirSitio"];
                    rptTransportDocument.LoadReport(parameters, true, myDateTime);
                    if (File.Exists(reportFile))
                    {
                        SendMailCargoRelease(usrTransit.Email, "PickupRequest", usrTransit.IdiomaNotificacion, idCargoReleaseDetail, idReq, Resources.SupplyTrack.PickUpNotification, reportFile);
                        File.Delete(reportFile);
                    }
                }
            }

            //obtiene los usuarios del traffic

            filGroup.IdCompany = filGroup2.IdCompany;
            // The traffic group code is the enum member's name; these users are mailed without the
            // address-length check.
            filGroup.GroupCode = UserProfile.Traffic.ToString();
            usrXGr = transitBLL.GetUsersXGroup(filGroup);

            SendTrafficNotificationCargoRelease(usrXGr, filGroup.IdCompany, idCarrier, idCargoReleaseDetail, idReq);


        }

        /// <summary>
        /// Mails the new pickup request for a release detail: first the users of the assigned
        /// carrier, then the traffic group. Each mail carries a report generated with the
        /// recipient's notification language and is sent with the CarrierNotification template.
        /// Report parameters carry company, language, carrier, 0 for cP4, the release detail in cP5
        /// and the site address.
        /// </summary>
        protected void SendPickUpRequest(int idCarrier, int idReleaseDetail, int idReq)
        {
            UserXGroupNotificationBLL transitBLL = new UserXGroupNotificationBLL();
            UserXGroup filGroup = new UserXGroup();

            //obtiene los usuarios de las unidades de monitoreo (transacit)
            IList<UserXGroup> usrXGr;

            string myDateTime = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString()
                            + DateTime.Now.Day.ToString();

            //nombre del pdf para guardarse en la carpeta prevista del app.config para los reportes            
            LoginInfo login = SupplyTrackPage.getLoginInfo();
            Formas.Reportes rptTransportDocument = new Formas.Reportes();
            string reportFile =
                ConfigurationSettings.AppSettings["ReportPath"]
                        + "Reportes_CarrierAndTrafficNotification" + myDateTime + ".pdf";
            // 'Validacion para mandar notificacion de cambios de carrier a usuarios del carrier que se le asigno el release

            UserXGroup filGroup2 = new UserXGroup();
            filGroup2.IdEntidad = idCarrier;
            filGroup2.IdCompany = SupplyTrackPage.getLoginInfo().IdCompany;
            filGroup2.Tipo = "T";
            IList<UserXGroup> lstUsrTrans2 = transitBLL.GetUsersByEntity(filGroup2);

            foreach (UserXGroup usrTransit in lstUsrTrans2)
            {
                if (usrTransit.Email.Length > 4)
                {
                    string parameters = "tipo=0&Reporte=48&cParam1=" + login.IdCompany
                                            + "&cParam2=" + usrTransit.IdiomaNotificacion + "&cP3=" +
                                            idCarrier + "&cP4=" + 0 + "&cP5=" + idReleaseDetail
                                            + "&cP6=&rP7=" + ConfigurationSettings.AppSettings["DirSitio"];

                    rptTransportDocument.LoadReport(parameters, true, myDateTime);
                    if (File.Exists(reportFile))
                    {                        
                        // The PDF is attached and the user's notification language picks the
                        // template culture; SendMail sends it to the configured notifications
                        // address, with recipients taken from the copy list for this user.
                        SendMail(usrTransit.Email, usrTransit.IdiomaNotificacion, reportFile, XSL, Resources.SupplyTrack.PickUpNotification, idReq);
                        File.Delete(reportFile);
                    }
                }
            }

            //obtiene los usuarios del traffic

            filGroup.IdCompany = filGroup2.IdCompany;
            filGroup.GroupCode = UserProfile.Traffic.ToString();
            usrXGr = transitBLL.GetUsersXGroup(filGroup);

            SendTrafficNotification(usrXGr, filGroup.IdCompany, idCarrier, idReleaseDetail, idReq);
        }

        /// <summary>
        /// Sends the traffic group the same pickup report and mail as the carrier users get, one
        /// PDF per user in that user's language. No address-length check is made here.
        /// </summary>
        private void SendTrafficNotification(IList<UserXGroup> lstTransit, int idCompany, int idCarrier, int idReleaseDetail, int idReq)
        {

            string parameters;
            string myDateTime = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString()
                                + DateTime.Now.Day.ToString();
            Formas.Reportes rptInv = new Formas.Reportes();
            string reportFile =
            ConfigurationSettings.AppSettings["ReportPath"] +
            "Reportes_CarrierAndTrafficNotification" + myDateTime + ".pdf";

            foreach (UserXGroup usrTransit in lstTransit)
            {
                parameters = "tipo=0&Reporte=48&cParam1=" + idCompany
                                      + "&cParam2=" + usrTransit.IdiomaNotificacion + "&cP3=" +
                                      idCarrier + "&cP4=0&cP5=" + idReleaseDetail + "&cP6=&rP7=" +
                                      ConfigurationSettings.AppSettings["DirSitio"];

                rptInv.LoadReport(parameters, true, myDateTime);
                if (File.Exists(reportFile))
                {
                    //enviar correo al transit
                    SendMail(usrTransit.Email, usrTransit.IdiomaNotificacion, reportFile, XSL, Resources.SupplyTrack.PickUpNotification, idReq);
                    File.Delete(reportFile);
                }
            }

        }

        /// <summary>
        /// Cargo release variant of the traffic notice. The detail goes into cP6, and
        /// SendMailCargoRelease is used with the pickup subject and "Cargo Release" appended
        /// without a space.
        /// </summary>
        private void SendTrafficNotificationCargoRelease(IList<UserXGroup> lstTransit, int idCompany, int idCarrier, int idCargoReleaseDetail, int idReq)
        {

            string parameters;
            string myDateTime = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString()
                                + DateTime.Now.Day.ToString();
            Formas.Reportes rptInv = new Formas.Reportes();
            string reportFile =
            ConfigurationSettings.AppSettings["ReportPath"] +
            "Reportes_CarrierAndTrafficNotification" + myDateTime + ".pdf";

            foreach (UserXGroup usrTransit in lstTransit)
            {
                parameters = "tipo=0&Reporte=48&cParam1=" + idCompany
                                      + "&cParam2=" + usrTransit.IdiomaNotificacion + "&cP3=" +
                                      idCarrier + "&cP4=0&cP5=&cP6=" + idCargoReleaseDetail + "&rP7=" +
                                      ConfigurationSettings.AppSettings["DirSitio"];

                rptInv.LoadReport(parameters, true, myDateTime);
                if (File.Exists(reportFile))
                {
                    //enviar correo al transit
                    SendMailCargoRelease(usrTransit.Email, "PickupRequest", usrTransit.IdiomaNotificacion, idCargoReleaseDetail, idReq, Resources.SupplyTrack.PickUpNotification + "Cargo Release", reportFile);
                    File.Delete(reportFile);
                }
            }

        }

        /// <summary>
        /// Tells the users of a carrier that its pickup was cancelled, using the
        /// CancelledPickUpRequest template and subject. Only carrier users are mailed, not the
        /// traffic group. applyRelease calls it with IdPreviousCarrier and request id 0.
        /// </summary>
        protected void SendCancelledPickUp(int idCarrier, int idReleaseDetail, int idReq)
        {
            //Enviar a Carrier para Cancel
            string myDateTime = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString()
                                + DateTime.Now.Day.ToString();

            UserXGroupNotificationBLL transitBLL = new UserXGroupNotificationBLL();
            LoginInfo login = SupplyTrackPage.getLoginInfo();
            Formas.Reportes rptTransportDocument = new Formas.Reportes();
            string reportFile =
            ConfigurationSettings.AppSettings["ReportPath"] +
            "Reportes_CarrierAndTrafficNotification" + myDateTime + ".pdf";
            string parameters;
            // 'Validacion para mandar notificacion de cambios de carrier a usuarios del carrier que se le asigno el release

            UserXGroup filGroup2 = new UserXGroup();
            filGroup2.IdEntidad = idCarrier;
            filGroup2.IdCompany = SupplyTrackPage.getLoginInfo().IdCompany;
            filGroup2.Tipo = "T";
            IList<UserXGroup> lstUsrTrans2 = transitBLL.GetUsersByEntity(filGroup2);

            foreach (UserXGroup usrTransit in lstUsrTrans2)
            {
                if (usrTransit.Email.Length > 4)
                {
                    parameters = "tipo=0&Reporte=48&cParam1=" + login.IdCompany
                                            + "&cParam2=" + usrTransit.IdiomaNotificacion + "&cP3=" +
                                            idCarrier + "&cP4=" + 0 + "&cP5=" + idReleaseDetail
                                            + "&cP6=&rP7=" + ConfigurationSettings.AppSettings["DirSitio"];

                    rptTransportDocument.LoadReport(parameters, true, myDateTime);
                    if (File.Exists(reportFile))
                    {
                        SendMail(usrTransit.Email, usrTransit.IdiomaNotificacion, reportFile, XSLCancelled, Resources.SupplyTrack.CancelledPickUp, idReq);
                        File.Delete(reportFile);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a list of logins for IdRelease's "Critical" mail actors, each followed by "|".
        /// For example, rows "a" and "b" give "a|b|". A null or empty table gives an empty string.
        /// </summary>
        protected string GetSuppliersRelease()
        {
            string relRules = string.Empty;
            string exceptionRules = string.Empty;
            IList<User> users = new List<User>();
            ReleaseBLL relBLL = new ReleaseBLL(SupplyTrackPage.getLoginInfo());

            DataTable dtUsers = relBLL.GetUserMailActors(IdRelease, "Critical");
            if (dtUsers != null)
            {
                if (dtUsers.Rows.Count > 0)
                {
                    for (int i = 0; i < dtUsers.Rows.Count; i++)
                    {
                        User userTemp = new User();
                        userTemp.Login = dtUsers.Rows[i]["Login"].ToString();
                        users.Add(userTemp);
                    }
                    for (int i = 0; i < users.Count; i++)
                    {
                        exceptionRules = exceptionRules + users[i].Login + "|";
                    }
                }
            }
            return exceptionRules;
        }

        /// <summary>
        /// Binds the cause combo in the user's culture and appends an "all items" entry with value
        /// "-1", which becomes the selection. Only validation exceptions are caught; their text
        /// goes to lblErrors.
        /// </summary>
        private void loadCauses()
        {
            try
            {
                LoginInfo LoginInfo = SupplyTrackPage.getLoginInfo();
                CausaBLL bll = new CausaBLL(LoginInfo);
                Causa find = new Causa();
                bll.Culture = LoginInfo.Culture;
                find.Culture = LoginInfo.Culture;
                var culture = SupplyTrackPage.getLoginInfo().Culture;
                IList<Causa> causas = bll.GetAllCausasLng(find);
                ddlCausa.DataSource = causas;
                ddlCausa.DataTextField = "description";
                ddlCausa.DataValueField = "IdCausa";
                ddlCausa.DataBind();
                ddlCausa.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
                ddlCausa.SelectedValue = "-1";
            }
            catch (SupplyTrackValidationException sValEx)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(sValEx.Message);
            }
        }

        /// <summary>
        /// Binds the cause factor combo for the culture stored in Session["Culture"], which must
        /// exist. Like the cause combo, it ends with an "all items" entry "-1" that starts
        /// selected.
        /// </summary>
        private void loadCauseFactor()
        {
            IList<CauseFactor> causeFactor = new List<CauseFactor>();
            CauseFactorDAL CauseFactorBLL = new CauseFactorDAL();
            CauseFactor find = new CauseFactor();
            find.Culture = Session["Culture"].ToString();
            causeFactor = CauseFactorBLL.Select(find);
            DropDownCauseFactor.DataSource = causeFactor;
            DropDownCauseFactor.DataSource = causeFactor;
            DropDownCauseFactor.DataTextField = "description";
            DropDownCauseFactor.DataValueField = "IdCauseFactor";
            DropDownCauseFactor.DataBind();
            DropDownCauseFactor.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
            DropDownCauseFactor.SelectedValue = "-1";
        }

        /// <summary>
        /// Finds the company to score for the selected cause factor's actor. In "release" mode it
        /// asks for the company of IdRelease with that actor. Any other mode reads the cargo
        /// release grid's edit row and asks for that detail's company. It returns the entity id, or
        /// -1 when no company or no cargo detail is found.
        /// </summary>
        private int GetCompanyToPunctuate()
        {
            LoginInfo login = SupplyTrackPage.getLoginInfo();
            int idEmpresaExcepTipo = -1;
            CauseFactorDAL CauseFactorDAL = new CauseFactorDAL();
            CauseFactor causeFact = new CauseFactor();

            if (hdnRelease_Cargo.Value == "release")
            {
                causeFact = CauseFactorDAL.Select(int.Parse(DropDownCauseFactor.SelectedValue));
                ReleaseBLL bll = new ReleaseBLL(login);
                Release relFil = new Release();
                relFil.IdRelease = IdRelease;
                relFil.Actor = causeFact.IdActor;
                Entidad entity = bll.SelectCompany(relFil);
                idEmpresaExcepTipo = entity != null ? entity.IdEntidad : -1;
            }
            else
            {
                causeFact = CauseFactorDAL.Select(int.Parse(DropDownCauseFactor.SelectedValue));
                CargoRelease CargoReleaseFil = new CargoRelease();
                CargoReleaseDetailsBLL bll = new CargoReleaseDetailsBLL(login);
                CargoReleaseDetails details = new CargoReleaseDetails();
                CargoReleaseDetailFinder finder = new CargoReleaseDetailFinder();
                // Needs grdCarrierCargoRelease.EditIndex to point at a row, since the detail id is
                // read from that row's cell 0.
                int idCargoRelaseDetail = int.Parse(((DataBoundLiteralControl)grdCarrierCargoRelease.Rows[grdCarrierCargoRelease.EditIndex].Cells[0].Controls[0]).Text.Trim());
                details = bll.Select(idCargoRelaseDetail);
                if (details != null)
                {
                    finder.IdCargoReleaseDetail = idCargoRelaseDetail;
                    finder.Actor = causeFact.IdActor;
                    Entidad entity = bll.SelectCompany(finder);
                    idEmpresaExcepTipo = entity != null ? entity.IdEntidad : -1;
                }
            }
            return idEmpresaExcepTipo;
        }

        /// <summary>
        /// Scores the company responsible for the exception. It runs only when the selected cause
        /// factor exists and names an actor, and only when GetCompanyToPunctuate finds a positive
        /// company. The cause's evaluation criterion, the session login and the event name are
        /// inserted as a score. When both the score id and idException are positive, the exception
        /// is updated to point at the score.
        /// </summary>
        private void SetPunctuation(int idException, string punctuationEvent)
        {
            LoginInfo login = SupplyTrackPage.getLoginInfo();
            int idEmpresaExcepTipo = -1;
            CauseFactorDAL CauseFactorDAL = new CauseFactorDAL();
            CauseFactor causeFact = new CauseFactor();
            causeFact = CauseFactorDAL.Select(int.Parse(DropDownCauseFactor.SelectedValue));
            ReleaseBLL bll = new ReleaseBLL(login);
            Release relFil = new Release();
            if (causeFact != null && !String.IsNullOrEmpty(causeFact.IdActor))
            {
                idEmpresaExcepTipo = GetCompanyToPunctuate();
                if (idEmpresaExcepTipo > 0)
                {
                    // El actor pertenece a la empresa
                    PunctuationEntidad punctEntidad = new PunctuationEntidad();
                    PunctuationEntidadBLL punctEntidBLL = new PunctuationEntidadBLL(login);
                    Causa causas;

                    CausaBLL causasBLL = new CausaBLL(login);

                    // The selected cause must resolve to an object, since its IdCriterioEvaluation
                    // is read without a check.
                    causas = causasBLL.Select(int.Parse(ddlCausa.SelectedValue));

                    punctEntidad.IdEntidad = idEmpresaExcepTipo;
                    punctEntidad.IdCriterioEvaluacion = causas.IdCriterioEvaluacion;
                    punctEntidad.Login = Session["login"].ToString();
                    punctEntidad.Evento = punctuationEvent;
                    int idPunctEnt = -1;

                    idPunctEnt = punctEntidBLL.Insert(punctEntidad);

                    // An idException of -1, as passed when no invoice detail was found, leaves the
                    // score standing unlinked.
                    if (idPunctEnt > 0 && idException > 0)
                    {
                        ExceptionTrackBLL exBLL = new ExceptionTrackBLL(login);
                        ExceptionTrack exObj = new ExceptionTrack();

                        exObj.IdException = idException;
                        exObj.IdPunctuation = idPunctEnt;
                        exBLL.UpdateExceptionPunctuation(exObj);
                    }
                }
            }
        }

        /// <summary>
        /// Mails the cargo release pickup notice built from notification data for the detail. The
        /// first table's URG_Email is the address. The copy list for recipientEmail supplies the
        /// copies, strSubject is the subject and the PDF is attached. The data set must return at
        /// least two tables, the first with at least one row.
        /// </summary>
        private void SendMailCargoRelease(string recipientEmail, string accion, string language, int idCargoReleaseDetail, int idReq, string strSubject, string AttachedFile)
        {
            DataSet dsEmail =
                MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarDatosNotificacionCargoReleasePickUpNotification(
                    ApplicationSettings.ConnectionString,
                    idCargoReleaseDetail,
                    Session["Login"].ToString(),
                    SupplyTrackPage.getLoginInfo().Culture);

            
            // Tables are named so the relation can be built by name; parent and child share
            // IdCargoReleaseDetail's IdCargoRelease column.
            dsEmail.Tables[0].TableName = "CargoRelease";
            dsEmail.Tables[1].TableName = "DetalleCR";

            // Nested = true makes each detail row an XML child of its cargo release row, which is
            // the shape the XSLT template receives.
            dsEmail.Relations.Add("DetalleXCargoRelease",
                dsEmail.Tables["CargoRelease"].Columns["IdCargoRelease"],
                dsEmail.Tables["DetalleCR"].Columns["IdCargoRelease"]).Nested = true;

            // The parent table is renamed back to "Table" after the relation exists, so the XPath
            // below and dsEmail.Tables["Table"] both find it.
            dsEmail.Tables[0].TableName = "Table";

            // Constraints are switched off before the data set is wrapped in an XmlDataDocument,
            // so the relation is not enforced as a constraint while the XML view is built.
            dsEmail.EnforceConstraints = false;

            XmlDataDocument doc = new XmlDataDocument(dsEmail);
            // The first Table element gets the site address, style address, request number and
            // action. An empty parent table would make this node null.
            XmlNode tt = doc.SelectSingleNode("//Table");

            XmlElement dirURL = doc.CreateElement("URLSitio");
            dirURL.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            tt.AppendChild(dirURL);

            XmlElement dirURLstyle = doc.CreateElement("URLSitioEstilo");
            dirURLstyle.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            tt.AppendChild(dirURLstyle);

            XmlElement dirNum = doc.CreateElement("Numero");
            dirNum.InnerText = idReq.ToString();
            tt.AppendChild(dirNum);

            dirURL = doc.CreateElement("AccionRealizada");
            dirURL.InnerText = accion;
            tt.AppendChild(dirURL);

            DataRow dr1 = dsEmail.Tables["Table"].Rows[0];
            string strSbjct = "NotificacionCargoRelease " + dr1["Numero"].ToString();
            var set = getSettingsObject();
            // The company's pre-subject text, when a settings row exists, is placed in front with
            // a space.
            strSbjct = strSbjct.Insert(0, set != null ? set.PreSubjectText + " " : string.Empty);
            
            GeneralContentBLL generalContentBLL = new GeneralContentBLL(
                new LoginInfo {IdCompany = Convert.ToInt32(Session["IdCompania"].ToString())});
            string str = generalContentBLL.EnviarNotificacion
                      (dr1["URG_Email"].ToString(),
                      generalContentBLL.GetNotificationsCopyByEmail(recipientEmail),
                      strSubject,
                      doc,
                      Server.MapPath("~/Recursos/Plantillas/NotificacionCargoRelease.xslt"),
                      language,
                      ConfigurationSettings.AppSettings["SMTPServer"], false, new string[] { AttachedFile }
                      , SupplyTrackPage.getLoginInfo().Culture, SupplyTrackPage.getLoginInfo().Login,
                      SupplyTrackPage.getLoginInfo().IdCompany,
                      ConfigurationSettings.AppSettings["DirSitio"]);
        }

        /// <summary>
        /// Sends a notice rendered from the XSLT at XSL with the PDF attached. It goes from the
        /// configured NotificationsEMail address to the copy list derived from recipientEmail. The
        /// XML body is NewDataSet/Table with Numero, URLSitio and URLSitioEstilo. Delivery problems
        /// reported by the send are shown in lblErrors.
        /// </summary>
        private void SendMail(string recipientEmail, string language, string AttachedFile, string XSL, string strSubject, int idReq)
        {

            // Two-letter codes become full cultures: "es" becomes "es-MX" and "en" becomes
            // "en-US". Anything else passes through unchanged.
            if (language.Equals("es"))
                language += "-MX";
            if (language.Equals("en"))
                language += "-US";

            XmlDataDocument doc = new XmlDataDocument();

            XmlElement newElement = doc.CreateElement("NewDataSet");
            XmlElement newRow = doc.CreateElement("Table");

            XmlElement dirURL = doc.CreateElement("URLSitio");
            dirURL.InnerText = ConfigurationSettings.AppSettings["DirSitio"];

            XmlElement dirURL2 = doc.CreateElement("URLSitioEstilo");
            dirURL2.InnerText = ConfigurationSettings.AppSettings["DirSitio"];

            XmlElement dirNum = doc.CreateElement("Numero");
            dirNum.InnerText = idReq.ToString();
            newRow.AppendChild(dirNum);
            newRow.AppendChild(dirURL);
            newRow.AppendChild(dirURL2);

            newElement.AppendChild(newRow);
            doc.AppendChild(newElement);

            var set = getSettingsObject();

            // The subject becomes pre-subject text, subject and request id. For example, prefix
            // "ST", subject "Pickup" and idReq 15 give "ST Pickup 15". Cancellations pass 0, so
            // their subject ends in " 0".
            strSubject = strSubject.Insert(0, set != null ? set.PreSubjectText + " " : string.Empty);
            strSubject = strSubject + ' ' + idReq.ToString();

            GeneralContentBLL generalContentBLL = new GeneralContentBLL(
                new LoginInfo { IdCompany = Convert.ToInt32(Session["IdCompania"].ToString()) });
            string msg = generalContentBLL.EnviarNotificacion(
                                 ConfigurationSettings.AppSettings["NotificationsEMail"],
                                 generalContentBLL.GetNotificationsCopyByEmail(recipientEmail),
                                 strSubject, doc,
                                 XSL,
                                 language,
                                 ConfigurationSettings.AppSettings["SMTPServer"],
                                 false, new string[] { AttachedFile },
                                 Convert.ToInt32(Session["IdCompania"].ToString()), Session["Login"].ToString(),
                                 ConfigurationSettings.AppSettings["DirSitio"]);
            
            // Failed addresses, when reported, are appended to the error message.
            if (generalContentBLL.MessageExeption != String.Empty)
            {
                if (generalContentBLL.CorreosExeption == String.Empty)
                    lblErrors.Text = generalContentBLL.MessageExeption;
                else
                    lblErrors.Text = generalContentBLL.MessageExeption + generalContentBLL.CorreosExeption;
            }
        }

        /// <summary>
        /// Returns the first settings row of the logged-in company, or null when there is none. The
        /// returned list must not be null.
        /// </summary>
        private Settings getSettingsObject()
        {
            var settingBLL = new SettingsBLL(new LoginInfo() );
            var finder = new Settings();

            finder.IdCompany = SupplyTrackPage.getLoginInfo().IdCompany;
            var settings = settingBLL.Select(finder);

            return settings.Count > 0 ? settings[0] : null;
        }

        /// <summary>
        /// Physical path of the pickup notification template, resolved per request through the
        /// current HttpContext.
        /// </summary>
        protected string XSL
        {
            get { return System.Web.HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/CarrierNotification.xslt"); }
        }

        /// <summary>
        /// Physical path of the cancellation template used by both cancellation senders.
        /// </summary>
        protected string XSLCancelled
        {
            get { return System.Web.HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/CancelledPickUpRequest.xslt"); }
        }

        /// <summary>
        /// Validates the typed release destination location and updates its hidden id and
        /// description.
        /// </summary>
        protected void btnValUbicacion_Click(object sender, EventArgs e)
        {
            ValidarUbicacion(txtUbicacion, hdnIdUbicacionDestino, lblDestinyLocationDesc);
        }

        // the location typed in txt looked up as the load does for a picked one: its id, description and number, or -1
        private void ValidarUbicacion(TextBox txt, HiddenField hdnId, Label lblDesc)
        {
            UbicacionBLL ubicacionBLL = new UbicacionBLL(SupplyTrackPage.getLoginInfo());
            // The typed number is first turned into an id and then loaded. A number with no match
            // must make Select return null, which drives the -1 and not-found message below.
            Ubicacion ubi = ubicacionBLL.Select(ubicacionBLL.SelectLocationByNumber(txt.Text.Trim()));
            hdnId.Value = ubi != null ? ubi.IdUbicacion.ToString() : "-1";
            lblDesc.Text = ubi != null ? ubi.Descripcion : string.Empty;
            lblErrors.Text = ubi != null ? string.Empty : Resources.Errors.LocationNotFound;
            // On a miss the typed text stays in the box so the user can correct it.
            txt.Text = ubi != null ? ubi.NumeroUbicacion : txt.Text;
        }

        /// <summary>
        /// Reports a failed cargo release lookup in lblErrors: the error's message when the search
        /// threw, otherwise the not-found text. A successful lookup leaves the label unchanged.
        /// </summary>
        protected void scCargoRelease_Validated(object sender, WEB.UserControls.SupplyTrackSearchControlEventArgs<SupplyTrack.Objects.CargoRelease> e)
        {
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        lblErrors.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        lblErrors.Text = Resources.Errors.CargoReleaseNotFound;
                }
            }
            catch (SupplyTrackValidationException sValEx)            
            {
                lblErrors.Text = getSupplyTrackErrorMessage(sValEx.Message);
            }            
        }

        protected void btnValUbicacionCargoRelease_Click(object sender, EventArgs e)
        {
            // Validates the cargo release view's typed location with the same routine.
            ValidarUbicacion(txtUbicacionCargoRelease, hdnIdUbicacionDestinoCargoRelease, lblDestinyLocationDescCargoRelease);
        }

        protected void btnApplyFilterCargoRelease_OnClick(object sender, EventArgs e)
        {

            // Re-queries the cargo release grid with the current cargo filters.
            FillGrdCargoRelease();
        }

        /// <summary>
        /// Binds the cargo release grid with details available for carrier assignment that match
        /// the cargo filters; each row then goes through grdCarrierCargoRelease_RowDataBound.
        /// </summary>
        protected void FillGrdCargoRelease()
        {
            LoginInfo login = SupplyTrackPage.getLoginInfo();
            CargoReleaseDetailsBLL carrierReleaseBLL = new CargoReleaseDetailsBLL(login);
            CargoReleaseDetailFinder filters = GetFiltersCargoRelease();
            IList<CargoReleaseDetails> cargoReleaseDetails = new List<CargoReleaseDetails>();
            cargoReleaseDetails = carrierReleaseBLL.SelectCargoReleaseDetailsForCarrierAssignment(filters);
            grdCarrierCargoRelease.DataSource = cargoReleaseDetails;
            grdCarrierCargoRelease.DataBind();
        }

        protected void btnClearFilterCargoRelease_OnClick(object sender, EventArgs e)
        {
            // Clears the cargo filters and shows the unfiltered cargo grid.
            ClearFiltersCargoRelease();
            FillGrdCargoRelease();
        }

        /// <summary>
        /// Switches between the supplier (release) view and the warehouse (cargo release) view.
        /// Each side sets hdnRelease_Cargo, shows its filters and grid, rebinds and picks which
        /// bulk-apply button is visible. Entering the warehouse view also checks its
        /// authorized-only box before binding.
        /// </summary>
        protected void rblPickupType_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (rblPickupType.SelectedValue == "Supplier")
            {
                hdnRelease_Cargo.Value = "release";
                trFilters.Visible = true;
                trGrid.Visible = true;
                trFiltersWarehouse.Visible = false;
                trGridCargoRelease.Visible = false;
                trOptions.Visible = true;
                // Keeps the options list on "Release" so it agrees with the supplier view now
                // shown.
                rblOptions.SelectedValue = "Release";
                FillGrd();
                trGridOrderClosed.Visible = false;
                ButtonApply.Visible = true;
                ButtonApplyCargoRelease.Visible = false;
            }
            else
            {
                chkOnlyEditableCargoRelease.Checked = true;
                hdnRelease_Cargo.Value = "cargo";
                trFilters.Visible = false;
                trGrid.Visible = false;
                trFiltersWarehouse.Visible = true;
                trGridCargoRelease.Visible = true;
                FillGrdCargoRelease();
                trOptions.Visible = false;
                trFiltersOrderClosed.Visible = false;
                trGridOrderClosed.Visible = false;
                ButtonApply.Visible = false;
                ButtonApplyCargoRelease.Visible = true;
            }
        }

        protected void grdCarrierCargoRelease_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            // Cancel on the cargo grid reuses cancelEdit, which restores the cargo rows for any
            // mode other than "release".
            cancelEdit();
        }

        /// <summary>
        /// Puts a cargo release row into edit mode and preselects its carrier. The rebind after
        /// setting EditIndex creates the edit template that holds cmbSelectCarrierCargoRelease.
        /// With DefaultCarrierOnRelease on, a default whose expiration is null, MinValue or still
        /// ahead is selected. Otherwise the row's current carrier from cell 2 is selected only when
        /// it is above 1.
        /// </summary>
        protected void grdCarrierCargoRelease_RowEditing(object sender, GridViewEditEventArgs e)
        {
            try
            {
                grdCarrierCargoRelease.EditIndex = e.NewEditIndex;
                FillGrdCargoRelease();
                DropDownList cmbCarrierCargoRelease = (DropDownList)grdCarrierCargoRelease.Rows[e.NewEditIndex].FindControl("cmbSelectCarrierCargoRelease");
                var setting = new SettingsBLL(SupplyTrackPage.getLoginInfo());
                if (setting.SelectColumnValueFromSettinsByColumnNameBool("DefaultCarrierOnRelease").BoolResult)
                {
                    LoginInfo loginBL = SupplyTrackPage.getLoginInfo();
                    CargoReleaseDetailFinder finderCargo = new CargoReleaseDetailFinder();
                    CargoReleaseDetailsBLL BLLCargo = new CargoReleaseDetailsBLL(loginBL);
                    CargoReleaseDetails itemCargo = new CargoReleaseDetails();
                    int IdCargoReleaseDetail = int.Parse(((DataBoundLiteralControl)grdCarrierCargoRelease.Rows[e.NewEditIndex].Cells[0].Controls[0]).Text.Trim());
                    finderCargo.IdCargoReleaseDetail = IdCargoReleaseDetail;
                    itemCargo = BLLCargo.SelectDefaultCarrier(finderCargo);
                    if (itemCargo != null && itemCargo.IdCarrierDefault > 0)
                    {
                        // Null, MinValue and a future date all count as not expired. For example,
                        // default carrier 8 with a null expiration is selected.
                        if (itemCargo.ExpirationCarrierDate == null || itemCargo.ExpirationCarrierDate >= DateTime.Now || itemCargo.ExpirationCarrierDate == DateTime.MinValue)
                        {
                            cmbCarrierCargoRelease.SelectedValue = itemCargo.IdCarrierDefault.ToString();
                            return;
                        }


                    }
                }

                // Cell 2 must parse as an integer. A value of 1 or less leaves the combo on
                // whatever the binding selected.
                if (int.Parse(((DataBoundLiteralControl)grdCarrierCargoRelease.Rows[e.NewEditIndex].Cells[2].Controls[0]).Text.Trim()) > 1)
                {

                    cmbCarrierCargoRelease.SelectedValue = ((DataBoundLiteralControl)grdCarrierCargoRelease.Rows[e.NewEditIndex].Cells[2].Controls[0])
                                                   .Text.Trim();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Saves the edited cargo release row's carrier or diverts to the exception panel, with the
        /// same decision table as the release handler. Default carrier chosen and not expired
        /// saves; expired alerts. Another carrier with a default defined opens the panel. Without
        /// the setting, changing a positive existing carrier opens the panel. Saving updates the
        /// detail's carrier, creates a pickup request and mails the cargo release notices.
        /// </summary>
        protected void grdCarrierCargoRelease_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            LoginInfo login = SupplyTrackPage.getLoginInfo();
            CargoReleaseDetailsBLL BLL = new CargoReleaseDetailsBLL(login);
            CargoReleaseDetailFinder finder = new CargoReleaseDetailFinder();
            CargoReleaseDetails cargoRelease = new CargoReleaseDetails();
            CargoReleaseDetails itemTemp = new CargoReleaseDetails();
            int carrier = int.Parse(((DropDownList)grdCarrierCargoRelease.Rows[grdCarrierCargoRelease.EditIndex].FindControl("cmbSelectCarrierCargoRelease")).SelectedValue);
            int idCargoReleaseDetail = int.Parse(((DataBoundLiteralControl)grdCarrierCargoRelease.Rows[grdCarrierCargoRelease.EditIndex].Cells[0].Controls[0]).Text.Trim());
            int idOldCarrier = -1;
            // A blank or non-numeric cell 2 leaves idOldCarrier at 0, which counts as no previous
            // carrier.
            Int32.TryParse(((DataBoundLiteralControl)grdCarrierCargoRelease.Rows[grdCarrierCargoRelease.EditIndex].Cells[2].Controls[0])
                        .Text.Trim(), out idOldCarrier);

            finder.IdCargoReleaseDetail = idCargoReleaseDetail;
            cargoRelease = BLL.SelectDefaultCarrier(finder);
            //settings default carrier
            if (new SettingsBLL(SupplyTrackPage.getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("DefaultCarrierOnRelease").BoolResult)
            {
                if (cargoRelease != null && cargoRelease.IdCarrierDefault > 0)
                {
                    if (cargoRelease.IdCarrierDefault == carrier)
                    {
                        // & on lifted nullable comparisons evaluates all three parts, and a null
                        // date makes each part false. Null therefore counts as not expired. A date
                        // an hour ago makes all three true, so the negation is false and only the
                        // alert is shown.
                        if (!(cargoRelease.ExpirationCarrierDate != null & cargoRelease.ExpirationCarrierDate != DateTime.MinValue & cargoRelease.ExpirationCarrierDate < DateTime.Now))
                        {
                            itemTemp.IdCargoReleaseDetail = idCargoReleaseDetail;
                            itemTemp.IdCarrier = carrier;
                            // The carrier is saved before the pickup request so the notices
                            // describe the new assignment.
                            BLL.UpdateCarrierCargoReleaseDeail(itemTemp);
                            LoginInfo login1 = SupplyTrackPage.getLoginInfo();
                            PickupRequest request1 = new PickupRequest();
                            PickupRequestFinder finder1 = new PickupRequestFinder();
                            IList<PickupRequest> ListRequest1 = new List<PickupRequest>();
                            PickupRequestBLL requestBLL = new PickupRequestBLL(login1);
                            finder1.IdCargoReleaseDetail = idCargoReleaseDetail;
                            ListRequest1 = requestBLL.Select(finder1);
                            request1.IdCargoReleaseDetail = idCargoReleaseDetail;
                            // Existing requests for the detail trigger an Update with only the
                            // detail id set; Insert then adds the new request whose id the notices
                            // carry.
                            if (ListRequest1.Count > 0)
                            {
                                requestBLL.Update(request1);
                            }
                            request1.Date = DateTime.Now;
                            request1.Login = login1.Login;
                            request1.IdCompany = login1.IdCompany;
                            int idReq = -1;
                            idReq = requestBLL.Insert(request1);
                            SendCargoReleasePickupRequest(carrier, idCargoReleaseDetail, idReq);
                            grdCarrierCargoRelease.EditIndex = -1;
                            FillGrdCargoRelease();
                        }
                        else
                        {//show alert carrier expirated
                            // Alert registered under "ExpiredCarrier"; the grid is rebound and
                            // nothing is saved.
                            string script = "alert('" + Resources.SupplyTrack.CarrierExpiration + "');";
                            ScriptManager.RegisterStartupScript(this, this.GetType(), "ExpiredCarrier", script, true);
                            FillGrdCargoRelease();
                        }

                    }
                    else
                    {
                        //show exception
                        IdPreviousCarrier = carrier;
                        // Marks the cargo view as owner of the exception panel, so cancelEdit and
                        // btnApply_Click act on the cargo grid.
                        hdnRelease_Cargo.Value = "cargo";
                        ShowException();
                    }

                }
                else
                {
                    itemTemp.IdCargoReleaseDetail = idCargoReleaseDetail;
                    itemTemp.IdCarrier = carrier;
                    BLL.UpdateCarrierCargoReleaseDeail(itemTemp);
                    LoginInfo login1 = SupplyTrackPage.getLoginInfo();
                    PickupRequest request1 = new PickupRequest();
                    PickupRequestFinder finder1 = new PickupRequestFinder();
                    IList<PickupRequest> ListRequest1 = new List<PickupRequest>();
                    PickupRequestBLL requestBLL = new PickupRequestBLL(login1);
                    finder1.IdCargoReleaseDetail = idCargoReleaseDetail;
                    // This branch also filters the existing-request lookup by company.
                    finder1.IdCompany = login1.IdCompany;
                    ListRequest1 = requestBLL.Select(finder1);
                    request1.IdCargoReleaseDetail = idCargoReleaseDetail;
                    if (ListRequest1.Count > 0)
                    {
                        requestBLL.Update(request1);
                    }
                    request1.Date = DateTime.Now;
                    request1.Login = login1.Login;
                    request1.IdCompany = login1.IdCompany;
                    int idReq = -1;
                    idReq = requestBLL.Insert(request1);
                    // Edit mode is cleared before the mails go out, so the rebind after them shows
                    // the row in display form.
                    grdCarrierCargoRelease.EditIndex = -1;
                    SendCargoReleasePickupRequest(carrier, idCargoReleaseDetail, idReq);
                    FillGrdCargoRelease();
                }
            }
            else if (idOldCarrier > 0 && carrier != idOldCarrier)
            {//show exception
                IdPreviousCarrier = idOldCarrier;
                hdnRelease_Cargo.Value = "cargo";
                ShowException();
            }
            else
            {
                itemTemp.IdCargoReleaseDetail = idCargoReleaseDetail;
                itemTemp.IdCarrier = carrier;
                BLL.UpdateCarrierCargoReleaseDeail(itemTemp);
                LoginInfo login1 = SupplyTrackPage.getLoginInfo();
                PickupRequest request1 = new PickupRequest();
                PickupRequestFinder finder1 = new PickupRequestFinder();
                IList<PickupRequest> ListRequest1 = new List<PickupRequest>();
                PickupRequestBLL requestBLL = new PickupRequestBLL(login1);
                finder1.IdCargoReleaseDetail = idCargoReleaseDetail;
                ListRequest1 = requestBLL.Select(finder1);
                request1.IdCargoReleaseDetail = idCargoReleaseDetail;
                if (ListRequest1.Count > 0)
                {
                    requestBLL.Update(request1);
                }
                request1.Date = DateTime.Now;
                request1.Login = login1.Login;
                request1.IdCompany = login1.IdCompany;

                int idReq = -1;
                idReq = requestBLL.Insert(request1);
                grdCarrierCargoRelease.EditIndex = -1;
                SendCargoReleasePickupRequest(carrier, idCargoReleaseDetail, idReq);
                FillGrdCargoRelease();
            }

            // Ends the update through cancelEdit, which rebinds the cargo grid out of edit mode
            // when hdnRelease_Cargo is anything but "release".
            grdCarrierCargoRelease_RowCancelingEdit(sender, null);
        }

        protected void grdCarrierCargoRelease_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Page index first, then rebind, so the chosen page of the current data is shown.
            grdCarrierCargoRelease.PageIndex = e.NewPageIndex;
            FillGrdCargoRelease();
        }

        protected void grdCarrierCargoRelease_RowCommand(object sender, GridViewCommandEventArgs e)
        {
        }

        /// <summary>
        /// Styles and locks each bound cargo release row, as the release grid does. The exception
        /// button shows critical or plain state. Display rows without authorization date are locked
        /// with a message, and rows with a transport document get a link to it. Authorized rows
        /// without a document get an enabled combo and checkbox. The combo is preselected from
        /// lblIdCarrier.
        /// </summary>
        protected void grdCarrierCargoRelease_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                LoginInfo login = SupplyTrackPage.getLoginInfo();
                //Validate if the Release has exceptions
                int idCargoReleaseDetail = ((CargoReleaseDetails)e.Row.DataItem).IdCargoReleaseDetail;
                ExceptionTrackBLL exceptionTrackBLL = new ExceptionTrackBLL(login);
                ExceptionTrack exceptionTrack = exceptionTrackBLL.SelectExceptionForCargoReleaseDetail(idCargoReleaseDetail);
                if (exceptionTrack != null)
                {
                    if (exceptionTrack.Critico)
                        ((Button)e.Row.FindControl("BtnEx")).CssClass = "ExceptionCriticalButton";
                    else
                        ((Button)e.Row.FindControl("BtnEx")).CssClass = "ExceptionOnButton";
                }

                if (e.Row.RowState == DataControlRowState.Normal || e.Row.RowState == DataControlRowState.Alternate)
                {
                    CargoReleaseDetailsBLL cargoReleaseDetailBLL = new CargoReleaseDetailsBLL(login);
                    CargoReleaseDetails cargoReleaseDet = new CargoReleaseDetails();

                    // The detail is used without a null check, so each bound row must have one.
                    cargoReleaseDet = cargoReleaseDetailBLL.Select(idCargoReleaseDetail);
                    SettingsBLL settingBLL = new SettingsBLL(login);
                    double eventCancelationTime = settingBLL.SelectEventCancellationTime(login.IdCompany);
                    //Date of Authorization
                    if (cargoReleaseDet.DateAuthorized == null || cargoReleaseDet.DateAuthorized == DateTime.MinValue)
                    {
                        ((Button)e.Row.FindControl("btnEdit")).Visible = false;
                        ((Label)e.Row.FindControl("lblMessageEdit")).Visible = true;
                        ((Label)e.Row.FindControl("lblMessageEdit")).Text = Resources.SupplyTrack.ReleaseNotAuthorized;
                        ((DropDownList)e.Row.FindControl("cmbSelectCarrierCargoRelease")).Enabled = false;
                        ((CheckBox)e.Row.FindControl("CheckBoxSelect")).Enabled = false;
                    }
                    //BL Number
                    DocumentoTransporteBLL bLBLL = new DocumentoTransporteBLL(login);
                    Objects.DocumentoTransporte bLNumb = new Objects.DocumentoTransporte();
                    DocumentoTransporteFinder bllFin = new DocumentoTransporteFinder();
                    bllFin.IdCargoReleaseDetail = idCargoReleaseDetail;
                    // A transport document found for the detail turns the message label into a
                    // link to it with its guide number as text. The combo and checkbox are hidden.
                    bLNumb = bLBLL.SelectDocumentoTransporteXCargoRelease(bllFin);
                    if (bLNumb != null)
                    {
                        ((Button)e.Row.FindControl("btnEdit")).Visible = false;
                        ((Label)e.Row.FindControl("lblMessageEdit")).Visible = true;
                        ((Label)e.Row.FindControl("lblMessageEdit")).Text =
                            "<a href=\"" + ConfigurationSettings.AppSettings["DirSitio"]
                                    + "/Formas/DocumentoTransporte.aspx?IdDocumentoTransporte="
                                    + bLNumb.IdDocumentoTransporte + "\" TARGET=\"_new\">"
                                    + bLNumb.Guia1 + "</a>";
                        ((Label)e.Row.FindControl("lblMessageEdit")).CssClass = "LinkUnderline";
                        ((CheckBox)e.Row.FindControl("CheckBoxSelect")).Visible = false;
                        ((DropDownList)e.Row.FindControl("cmbSelectCarrierCargoRelease")).Visible = false;
                    }
                    // Authorized and without transport document: the row is edited through its
                    // combo and checkbox together with ButtonApplyCargoRelease, so the per-row
                    // edit button is hidden.
                    if (cargoReleaseDet.DateAuthorized != null && cargoReleaseDet.DateAuthorized != DateTime.MinValue && bLNumb == null)
                    {
                        ((Button)e.Row.FindControl("btnEdit")).Visible = false;
                        ((Label)e.Row.FindControl("lblCarrierName")).Visible = false;
                        ((Label)e.Row.FindControl("lblMessageEdit")).Text = string.Empty;
                        ((DropDownList)e.Row.FindControl("cmbSelectCarrierCargoRelease")).Enabled = true;
                        ((CheckBox)e.Row.FindControl("CheckBoxSelect")).Enabled = true;
                    }

                    //fill carriers by release
                    DropDownList cmbCarrier2 = (DropDownList)e.Row.Cells[11].FindControl("cmbSelectCarrierCargoRelease");
                    Label lblIdCarrier2 = (Label)e.Row.Cells[2].FindControl("lblIdCarrier");
                    // The current carrier is copied into the combo only when present among its
                    // items, so an unknown id leaves the binding's selection.
                    if (lblIdCarrier2 != null)
                    {
                        if (lblIdCarrier2.Text != "")
                        {
                            if (cmbCarrier2.Items.FindByValue(lblIdCarrier2.Text) != null)
                            {
                                cmbCarrier2.SelectedValue = lblIdCarrier2.Text;
                            }
                        }
                    }

                    // A request number of "0" means none yet, so the cell is blanked.
                    Label lblPickupRequest = (Label)e.Row.Cells[13].FindControl("lblPickupRequest");
                    if (lblPickupRequest != null)
                    {
                        if (lblPickupRequest.Text == "0")
                        {
                            lblPickupRequest.Text = string.Empty;
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Binds the closed-order grid with orders matching the closed-order filters; each row then
        /// binds its own invoice detail grid in grdCarrierOrderClosed_RowDataBound.
        /// </summary>
        protected void FillCarrierOrderClosedGrd()
        {
            LoginInfo LoginValue = SupplyTrackPage.getLoginInfo();
            CarrierOrderClosed filters = new CarrierOrderClosed();
            CarrierOrderClosedBLL BLL = new CarrierOrderClosedBLL(LoginValue);
            IList<CarrierOrderClosed> carrierOrderClosed = new List<CarrierOrderClosed>();
            filters = GetFiltersOrderClosed();
            carrierOrderClosed = BLL.SelectCarrierOrderClosed(filters);
            grdCarrierOrderClosed.DataSource = carrierOrderClosed;
            grdCarrierOrderClosed.DataBind();
        }
        /// <summary>
        /// Page index first, then rebind, so the chosen page is shown.
        /// </summary>
        protected void grdCarrierOrderClosed_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdCarrierOrderClosed.PageIndex = e.NewPageIndex;
            FillCarrierOrderClosedGrd();
        }
        /// <summary>
        /// Fills each closed-order row's nested grid and sets its exception and BL state. The
        /// invoice id comes from DataKeys, so the grid's DataKeyNames must include IdInvoice. The
        /// invoice details are bound into grdDetails. The first detail decides the exception
        /// button's style. In display rows, the first detail with a related transport document
        /// replaces the edit button with a link to it.
        /// </summary>
        protected void grdCarrierOrderClosed_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            LoginInfo login = SupplyTrackPage.getLoginInfo();
            GridViewRow row = e.Row;
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow && e.Row.RowIndex != -1)
                {
                    GridView grdForDetails = new GridView();
                    IList<CarrierOrderClosed> det = new List<CarrierOrderClosed>();
                    CarrierOrderClosedBLL BLLForDetails = new CarrierOrderClosedBLL(login);
                    CarrierOrderClosed finderForCar = new CarrierOrderClosed();
                    int invoice = int.Parse(((System.Collections.IDictionary)grdCarrierOrderClosed.DataKeys[row.RowIndex].Values)["IdInvoice"].ToString());
                    finderForCar.IdInvoice = invoice;
                    finderForCar.Culture = login.Culture;
                    det = BLLForDetails.SelectCarrierInvoiceDetails(finderForCar);
                    grdForDetails = (GridView)e.Row.FindControl("grdDetails");
                    grdForDetails.DataSource = det;
                    grdForDetails.DataBind();
                    // The break at the end of the body means at most the first detail is checked,
                    // and only its first exception sets the style.
                    foreach (CarrierOrderClosed dr in det)
                    {
                        ExceptionTrackFinder exceptionFinder = new ExceptionTrackFinder();
                        ExceptionTrackBLL exceptionTrackBLL = new ExceptionTrackBLL(login);
                        IList<ExceptionTrack> exceptionTrack = new List<ExceptionTrack>();
                        exceptionFinder.IdDetalleFactura = dr.IdInvoiceDetail;
                        exceptionTrack = exceptionTrackBLL.Select(exceptionFinder);
                        if (exceptionTrack.Count > 0)
                        {
                            if (exceptionTrack[0].Critico)
                                ((Button)e.Row.Cells[2].FindControl("BtnEx")).CssClass = "ExceptionCriticalButton";
                            else
                                ((Button)e.Row.Cells[2].FindControl("BtnEx")).CssClass = "ExceptionOnButton";
                        }
                        break;
                    }
                    if (e.Row.RowState == DataControlRowState.Normal || e.Row.RowState == DataControlRowState.Alternate)
                    {
                        CarrierOrderClosed BLNumberDetails;
                        // The loop stops at the first detail that has a transport document, so at
                        // most one link is written per row.
                        foreach (CarrierOrderClosed dr in det)
                        {
                            BLNumberDetails = new CarrierOrderClosed();
                            BLNumberDetails = BLLForDetails.SelectOrderClosedRelatedBL(dr);
                            if (BLNumberDetails != null)
                            {
                                ((Button)e.Row.FindControl("btnEdit")).Visible = false;
                                ((Label)e.Row.FindControl("lblMessageEdit")).Visible = true;
                                ((Label)e.Row.FindControl("lblMessageEdit")).Text =
                                    "<a href=\"" + ConfigurationSettings.AppSettings["DirSitio"]
                                            + "/Formas/DocumentoTransporte.aspx?IdDocumentoTransporte="
                                            + BLNumberDetails.IdTransportDocument + "\" TARGET=\"_new\">"
                                            + BLNumberDetails.TransportDocument + "</a>";
                                ((Label)e.Row.FindControl("lblMessageEdit")).CssClass = "LinkUnderline";
                                break;
                            }
                        }
                    }
                }
            }
            catch (SupplyTrackValidationException sVal)
            {
                // Only validation exceptions are caught here, and they are rethrown unchanged.
                throw sVal;
            }
        }
        protected void grdCarrierOrderClosed_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            // Cancel on the closed-order grid only leaves edit mode and rebinds; it does not touch
            // the exception panel.
            cancelCarrierOrderClosedEdit();
        }
        /// <summary>
        /// Puts a closed-order row into edit mode and preselects its carrier. The rebind creates
        /// the edit template with cmbSelectCarrier in cell 10. A default carrier with a positive id
        /// that has not expired, or whose expiration is MinValue, wins when DefaultCarrierOnRelease
        /// is on. Otherwise the current carrier in cell 1 is selected.
        /// </summary>
        protected void grdCarrierOrderClosed_RowEditing(object sender, GridViewEditEventArgs e)
        {
            try
            {
                grdCarrierOrderClosed.EditIndex = e.NewEditIndex;
                FillCarrierOrderClosedGrd();
                DropDownList cmbCarrier = (DropDownList)grdCarrierOrderClosed.Rows[e.NewEditIndex].Cells[10]
                                                        .FindControl("cmbSelectCarrier");
                if (new SettingsBLL(SupplyTrackPage.getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("DefaultCarrierOnRelease").BoolResult)
                {
                    var BLL = new CarrierOrderClosedBLL(SupplyTrackPage.getLoginInfo());
                    // Cell 0 of the closed-order row holds the invoice id, which the
                    // default-carrier lookup and later saves use as the order's key.
                    int idInvoice = int.Parse(((DataBoundLiteralControl)grdCarrierOrderClosed.Rows[e.NewEditIndex].Cells[0].Controls[0]).Text.Trim());
                    var defaultCarrier = BLL.SelectDefaultCarrierOrderClosed(idInvoice);
                   
                    // IdCarrier is nullable here; GetValueOrDefault turns null into 0, which fails
                    // the > 0 test.
                    if (defaultCarrier != null && defaultCarrier.IdCarrier.GetValueOrDefault() > 0 && defaultCarrier.IdCarrier != null)
                    {
                        if (defaultCarrier.ExpirationCarrier >= DateTime.Now || defaultCarrier.ExpirationCarrier == DateTime.MinValue)
                        {
                            cmbCarrier.SelectedValue = defaultCarrier.IdCarrier.ToString();
                            return;
                        }
                    }
                }

                // Cell 1 holds the order's current carrier id, which must match one of the combo's
                // items.
                cmbCarrier.SelectedValue = ((DataBoundLiteralControl)grdCarrierOrderClosed.Rows[e.NewEditIndex].Cells[1].Controls[0])
                                            .Text.Trim();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Saves the edited closed order's carrier or diverts to the exception panel, keyed by
        /// invoice id, with the same decision table as the release handler. Saving updates the
        /// order's carrier and creates a pickup request keyed by IdInvoice. It then mails the
        /// carrier's users and the traffic group with the order-closed report.
        /// </summary>
        protected void grdCarrierOrderClosed_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            int carrier = int.Parse(((DropDownList)grdCarrierOrderClosed.Rows[grdCarrierOrderClosed.EditIndex].Cells[10].FindControl("cmbSelectCarrier")).SelectedValue);
            int idOrderClosed = int.Parse(((DataBoundLiteralControl)grdCarrierOrderClosed.Rows[grdCarrierOrderClosed.EditIndex].Cells[0].Controls[0]).Text.Trim());
            int idOldCarrier = -1;
            // A blank or non-numeric cell 1 leaves idOldCarrier at 0, which counts as no previous
            // carrier.
            Int32.TryParse(((DataBoundLiteralControl)grdCarrierOrderClosed.Rows[grdCarrierOrderClosed.EditIndex].Cells[1].Controls[0])
                        .Text.Trim(), out idOldCarrier);

            CarrierOrderClosedBLL BLL = new CarrierOrderClosedBLL(SupplyTrackPage.getLoginInfo());
            CarrierOrderClosed result = BLL.SelectDefaultCarrierOrderClosed(idOrderClosed);
            //settings default carrier
            if (new SettingsBLL(SupplyTrackPage.getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("DefaultCarrierOnRelease").BoolResult)
            {

                if (result != null && result.IdCarrier.GetValueOrDefault() > 0 && result.IdCarrier != null)
                {
                    if (result.IdCarrier.GetValueOrDefault() == carrier && result.IdCarrier != null)
                    {
                        // MinValue means no expiry, so a default carrier without an expiration
                        // date is always accepted.
                        if (result.ExpirationCarrier == DateTime.MinValue || result.ExpirationCarrier >= DateTime.Now)
                        {
                            // Edit mode is cleared right after the save so the rebind at the end
                            // of this branch shows the row in display form.
                            BLL.UpdateCarrierOrderClosed(carrier, idOrderClosed);
                            grdCarrierOrderClosed.EditIndex = -1;
                            LoginInfo login = SupplyTrackPage.getLoginInfo();
                            PickupRequest request = new PickupRequest();
                            PickupRequestFinder finder = new PickupRequestFinder();
                            IList<PickupRequest> ListRequest = new List<PickupRequest>();
                            PickupRequestBLL requestBLL = new PickupRequestBLL(login);
                            // Requests are matched by invoice. When some exist, Update gets an
                            // object with only IdInvoice set before the new request is inserted.
                            finder.IdInvoice = idOrderClosed;
                            ListRequest = requestBLL.Select(finder);
                            request.IdInvoice = idOrderClosed;
                            if (ListRequest.Count > 0)
                            {
                                requestBLL.Update(request);
                            }
                            request.Date = DateTime.Now;
                            request.Login = login.Login;
                            request.IdCompany = login.IdCompany;
                            int idReq = -1;
                            idReq = requestBLL.Insert(request);
                            grdCarrierRelease.EditIndex = -1;
                            SendOrderClosedPickUpRequest(carrier, idOrderClosed, idReq);
                            FillCarrierOrderClosedGrd();
                        }
                        else
                        {//show alert carrier expirated
                            string script = "alert('" + Resources.SupplyTrack.CarrierExpiration + "');";
                            ScriptManager.RegisterStartupScript(this, this.GetType(), "ExpiredCarrier", script, true);                            
                            FillCarrierOrderClosedGrd();
                        }
                    }
                    else
                    {
                        //show exception
                        IdPreviousCarrier = carrier;
                        // Marks the closed-order view as owner of the panel so btnApply_Click
                        // routes the confirmation to applyOrderClosed.
                        hdnRelease_Cargo.Value = "orderClosed";
                        ShowException();
                    }
                }
                else
                {
                    BLL.UpdateCarrierOrderClosed(carrier, idOrderClosed);
                    LoginInfo login = SupplyTrackPage.getLoginInfo();
                    PickupRequest request = new PickupRequest();
                    PickupRequestFinder finder = new PickupRequestFinder();
                    IList<PickupRequest> ListRequest = new List<PickupRequest>();
                    PickupRequestBLL requestBLL = new PickupRequestBLL(login);
                    finder.IdInvoice = idOrderClosed;
                    ListRequest = requestBLL.Select(finder);
                    request.IdInvoice = idOrderClosed;
                    if (ListRequest.Count > 0)
                    {
                        requestBLL.Update(request);
                    }
                    request.Date = DateTime.Now;
                    request.Login = login.Login;
                    request.IdCompany = login.IdCompany;
                    int idReq = -1;
                    idReq = requestBLL.Insert(request);
                    grdCarrierRelease.EditIndex = -1;
                    SendOrderClosedPickUpRequest(carrier, idOrderClosed, idReq);
                    FillCarrierOrderClosedGrd();
                }
            }
            else if (idOldCarrier > 0 && carrier != idOldCarrier)
            {//show exception
                IdPreviousCarrier = idOldCarrier;
                hdnRelease_Cargo.Value = "orderClosed";
                ShowException();
                // Returning keeps the row in edit mode so applyOrderClosed can read its invoice id
                // and chosen carrier after the panel is confirmed.
                return;
            }
            else
            {
                BLL.UpdateCarrierOrderClosed(carrier, idOrderClosed);
                LoginInfo login = SupplyTrackPage.getLoginInfo();
                PickupRequest request = new PickupRequest();
                PickupRequestFinder finder = new PickupRequestFinder();
                IList<PickupRequest> ListRequest = new List<PickupRequest>();
                PickupRequestBLL requestBLL = new PickupRequestBLL(login);
                finder.IdInvoice = idOrderClosed;
                ListRequest = requestBLL.Select(finder);
                request.IdInvoice = idOrderClosed;
                if (ListRequest.Count > 0)
                {
                    requestBLL.Update(request);
                }
                request.Date = DateTime.Now;
                request.Login = login.Login;
                request.IdCompany = login.IdCompany;
                int idReq = requestBLL.Insert(request);
                grdCarrierRelease.EditIndex = -1;
                SendOrderClosedPickUpRequest(carrier, idOrderClosed, idReq);
                FillCarrierOrderClosedGrd();
            }
            // While the grid is still in edit mode the combo is put back on the chosen carrier.
            // The cancel call that follows then resets the edit index and rebinds.
            if (grdCarrierOrderClosed.EditIndex >= 0)
                ((DropDownList)grdCarrierOrderClosed.Rows[grdCarrierOrderClosed.EditIndex].Cells[10].FindControl("cmbSelectCarrier")).SelectedValue = carrier.ToString().Trim();
            grdCarrierOrderClosed_RowCancelingEdit(sender, null);
        }
        /// <summary>
        /// Leaves closed-order edit mode and rebinds that grid only.
        /// </summary>
        protected void cancelCarrierOrderClosedEdit()
        {
            grdCarrierOrderClosed.EditIndex = -1;
            FillCarrierOrderClosedGrd();
        }

        /// <summary>
        /// Mails the closed-order pickup notice: each carrier user with an email longer than four
        /// characters, then the traffic group. The report parameters leave cP5 to cP7 empty, carry
        /// the invoice in cP8 and the site address in rP9. The report language is fixed to "en",
        /// while the mail template uses each user's notification language.
        /// </summary>
        protected void SendOrderClosedPickUpRequest(int idCarrier, int idInvoice, int idReq)
        {
            UserXGroupNotificationBLL transitBLL = new UserXGroupNotificationBLL();
            UserXGroup filGroup = new UserXGroup();

            //obtiene los usuarios de las unidades de monitoreo (transacit)
            IList<UserXGroup> usrXGr;

            string myDateTime = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString()
                            + DateTime.Now.Day.ToString();

            //nombre del pdf para guardarse en la carpeta prevista del app.config para los reportes            
            LoginInfo login = SupplyTrackPage.getLoginInfo();
            Formas.Reportes rptTransportDocument = new Formas.Reportes();
            string reportFile =
                ConfigurationSettings.AppSettings["ReportPath"]
                        + "Reportes_CarrierAndTrafficNotification" + myDateTime + ".pdf";
            string parameters;
            // 'Validacion para mandar notificacion de cambios de carrier a usuarios del carrier que se le asigno el release
            UserXGroup filGroup2 = new UserXGroup();
            filGroup2.IdEntidad = idCarrier;
            filGroup2.IdCompany = SupplyTrackPage.getLoginInfo().IdCompany;
            filGroup2.Tipo = "T";
            IList<UserXGroup> lstUsrTrans2 = transitBLL.GetUsersByEntity(filGroup2);
            foreach (UserXGroup usrTransit in lstUsrTrans2)
            {
                if (usrTransit.Email.Length > 4)
                {
                    parameters = "tipo=0&Reporte=48&cParam1=" + login.IdCompany
                                            + "&cParam2=en&cP3=" + idCarrier + "&cP4=" +
                                            0 + "&cP5=&cP6=&cP7=&cP8=" + idInvoice
                                            + "&rP9=" + ConfigurationSettings.AppSettings["DirSitio"];
                    rptTransportDocument.LoadReport(parameters, true, myDateTime);
                    // The mail goes out only if a file exists at the shared path after LoadReport;
                    // it is deleted right away so the next recipient's report is made fresh.
                    if (File.Exists(reportFile))
                    {
                        SendMail(usrTransit.Email, usrTransit.IdiomaNotificacion, reportFile, XSL, Resources.SupplyTrack.PickUpNotification, idReq);
                        File.Delete(reportFile);
                    }
                }
            }

            //obtiene los usuarios del traffic
            filGroup.IdCompany = filGroup2.IdCompany;
            filGroup.GroupCode = UserProfile.Traffic.ToString();
            usrXGr = transitBLL.GetUsersXGroup(filGroup);
            SendTrafficNotificationOrderClosed(usrXGr, filGroup.IdCompany, idCarrier, idInvoice, idReq);
        }

        /// <summary>
        /// Traffic group version of the closed-order notice. The report language is fixed to "es"
        /// and there is no address-length check.
        /// </summary>
        private void SendTrafficNotificationOrderClosed(IList<UserXGroup> lstTransit, int idCompany, int idCarrier, int idInvoice, int idReq)
        {
            string parameters;
            string myDateTime = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString()
                                + DateTime.Now.Day.ToString();
            Formas.Reportes rptInv = new Formas.Reportes();
            string reportFile =
            ConfigurationSettings.AppSettings["ReportPath"] +
            "Reportes_CarrierAndTrafficNotification" + myDateTime + ".pdf";

            foreach (UserXGroup usrTransit in lstTransit)
            {
                parameters = "tipo=0&Reporte=48&cParam1=" + idCompany
                                      + "&cParam2=es&cP3=" + idCarrier.ToString() +
                                      "&cP4=0&cP5=&cP6=&cP7=&cP8=" + idInvoice
                                      + "&rP9=" + ConfigurationSettings.AppSettings["DirSitio"];

                rptInv.LoadReport(parameters, true, myDateTime);
                if (File.Exists(reportFile))
                {
                    //enviar correo al transit
                    SendMail(usrTransit.Email, usrTransit.IdiomaNotificacion, reportFile, XSL, Resources.SupplyTrack.PickUpNotification, idReq);
                    File.Delete(reportFile);
                }
            }
        }

        /// <summary>
        /// Tells the carrier's users with usable addresses that the closed order's pickup was
        /// cancelled. It uses the cancellation template and subject and an "es" report.
        /// applyOrderClosed calls it with IdPreviousCarrier and request id 0.
        /// </summary>
        protected void SendCancelledPickUpOrderClosed(int idCarrier, int idInvoice, int idReq)
        {
            //Enviar a Carrier para Cancel
            string myDateTime = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString()
                                + DateTime.Now.Day.ToString();

            UserXGroupNotificationBLL transitBLL = new UserXGroupNotificationBLL();
            LoginInfo login = SupplyTrackPage.getLoginInfo();
            Formas.Reportes rptTransportDocument = new Formas.Reportes();
            string reportFile =
            ConfigurationSettings.AppSettings["ReportPath"] +
            "Reportes_CarrierAndTrafficNotification" + myDateTime + ".pdf";
            string parameters;
            // 'Validacion para mandar notificacion de cambios de carrier a usuarios del carrier que se le asigno el release

            UserXGroup filGroup2 = new UserXGroup();
            filGroup2.IdEntidad = idCarrier;
            filGroup2.IdCompany = SupplyTrackPage.getLoginInfo().IdCompany;
            filGroup2.Tipo = "T";
            IList<UserXGroup> lstUsrTrans2 = transitBLL.GetUsersByEntity(filGroup2);

            foreach (UserXGroup usrTransit in lstUsrTrans2)
            {
                if (usrTransit.Email.Length > 4)
                {
                    parameters = "tipo=0&Reporte=48&cParam1=" + login.IdCompany
                                            + "&cParam2=es&cP3=" + idCarrier + "&cP4=" +
                                            0 + "&cP5=&cP6=&cP7=&cP8=" + idInvoice
                                            + "&rP9=" + ConfigurationSettings.AppSettings["DirSitio"];

                    rptTransportDocument.LoadReport(parameters, true, myDateTime);
                    if (File.Exists(reportFile))
                    {
                        SendMail(usrTransit.Email, usrTransit.IdiomaNotificacion, reportFile, XSLCancelled, Resources.SupplyTrack.CancelledPickUp, idReq);
                        File.Delete(reportFile);
                    }
                }
            }
        }

        /// <summary>
        /// Switches between the release view and the closed-order view. The matching
        /// hdnRelease_Cargo value is set and the matching filters and grid are bound and shown.
        /// Both bulk-apply buttons are hidden in either case, though Page_Load shows ButtonApply
        /// again on later postbacks in the supplier view.
        /// </summary>
        protected void rblOptions_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (rblOptions.SelectedValue == "Release")
            {
                trRadioButtonRelease.Visible = true;
                // Forces the pickup type back to "Supplier", since the release view is the
                // supplier one.
                rblPickupType.SelectedValue = "Supplier";
                trFilters.Visible = true;
                trGrid.Visible = true;

                FillGrd();
                trFiltersWarehouse.Visible = false;
                trGridCargoRelease.Visible = false;
                trGridOrderClosed.Visible = false;
                trFiltersOrderClosed.Visible = false;
                
                hdnRelease_Cargo.Value = "release";
                ButtonApply.Visible = false;
                ButtonApplyCargoRelease.Visible = false;
            }
            else
            {
                hdnRelease_Cargo.Value = "orderClosed";
                trGridOrderClosed.Visible = true;
                trFiltersOrderClosed.Visible = true;
                FillCarrierOrderClosedGrd();
                trFilters.Visible = false;
                trGrid.Visible = false;
                trFiltersWarehouse.Visible = false;
                trGridCargoRelease.Visible = false;
                ButtonApply.Visible = false;
                ButtonApplyCargoRelease.Visible = false;
            }
        }
        /// <summary>
        /// Finishes a closed order confirmed on the exception panel. For each invoice detail of the
        /// order it inserts an exception with the panel's cause, factor and notes and scores it
        /// under "Invoice". It then cancels with the previous carrier, saves the new carrier,
        /// creates a pickup request and mails notices. The edited row's cells are read before
        /// EditIndex is cleared.
        /// </summary>
        private void applyOrderClosed()
        {
            trException.Visible = false;
            trGridOrderClosed.Visible = true;
            LoginInfo login = SupplyTrackPage.getLoginInfo();
            ExceptionTrackBLL exceptionBLL = new ExceptionTrackBLL(login);
            FacturaDetalle factDet = new FacturaDetalle();
            IList<FacturaDetalle> factDetLst = new List<FacturaDetalle>();
            FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(login);
            int idException = -1;
            int idInvoice = -1;
            string critical = ddlCausa.SelectedItem.Text;
            string causa = DropDownCauseFactor.SelectedItem.Text;
            idInvoice = int.Parse(((DataBoundLiteralControl)grdCarrierOrderClosed.Rows[grdCarrierOrderClosed.EditIndex].Cells[0].Controls[0]).Text.Trim());
            string cs = ((DataBoundLiteralControl)grdCarrierOrderClosed.Rows[grdCarrierOrderClosed.EditIndex].Cells[4].Controls[0]).Text.Trim();
            factDet.IdFactura = idInvoice;
            // One exception is inserted per invoice detail, so an order with three details gets
            // three exceptions and three scoring attempts.
            factDetLst = facturaDetalleBLL.SelectIdInvoiceDetailbyInvoice(factDet);
            foreach (FacturaDetalle item in factDetLst)
            {
                ExceptionTrackFinder finder = new ExceptionTrackFinder();
                finder.IdDetalleFactura = item.IdDetalleFactura;
                ExceptionTrack exception = exceptionBLL.SelectExceptionbyInvoiceDetail(finder);
                int idCausa = int.Parse(ddlCausa.SelectedItem.Value);
                int idCauseFactor = int.Parse(DropDownCauseFactor.SelectedValue);
                idException = exceptionBLL.InsertException(item.IdDetalleFactura, "DetalleFactura", chkCritical.Checked, idCausa, -1, idCauseFactor, txtObservations.Text);
                SetPunctuation(idException, "Invoice");                
            }
            int carrier = int.Parse(((DropDownList)grdCarrierOrderClosed.Rows[grdCarrierOrderClosed.EditIndex].Cells[10].FindControl("cmbSelectCarrier")).SelectedValue);
            // Request id 0 marks a notice that belongs to no new request.
            SendCancelledPickUpOrderClosed(IdPreviousCarrier, idInvoice, 0);
            CarrierOrderClosedBLL carrierOrderClosedBLL = new CarrierOrderClosedBLL(login);
            //Update the carrier
            carrierOrderClosedBLL.UpdateCarrierOrderClosed(carrier, idInvoice);
            grdCarrierOrderClosed.EditIndex = -1;
            //Create the PickUp Request
            PickupRequest request = new PickupRequest();
            PickupRequestBLL requestDAL = new PickupRequestBLL(login);
            request.IdInvoice = idInvoice;
            // Update is called without checking for existing requests; Insert then adds the new
            // one whose id the notices carry.
            requestDAL.Update(request);
            request.Date = DateTime.Now;
            request.Login = login.Login;
            request.IdCompany = login.IdCompany;
            int idReq = requestDAL.Insert(request);
            SendOrderClosedPickUpRequest(carrier, idInvoice, idReq);
            grdCarrierOrderClosed.EditIndex = -1;
            FillCarrierOrderClosedGrd();
        }
        /// <summary>
        /// Builds the closed-order filter from the search controls' object ids and the delivery
        /// date and carrier combo. A non-empty date must parse with DateTime.Parse under the
        /// current culture. The combo must be bound, since its value is parsed unconditionally.
        /// </summary>
        protected CarrierOrderClosed GetFiltersOrderClosed()
        {
            CarrierOrderClosed filters = new CarrierOrderClosed();
            filters.IdInvoice = ctrlSearchInvoice.ObjectId;
            filters.IdOrder = ctrlSearchOrder.ObjectId;
            filters.IdSupplier = ctrlSearchSupplierOrderClosed.ObjectId;
            filters.IdDestination = ctrlSearchLocationOrderClosed.ObjectId;
            if (txtDeliveryDate.Text != string.Empty)
            {
                filters.DeliveryDate = DateTime.Parse(txtDeliveryDate.Text);
            }
            filters.IdCarrier = int.Parse(ddlCarrierOrderClosed.SelectedValue);
            return filters;
        }

        /// <summary>
        /// Re-queries the closed-order grid with the current filters.
        /// </summary>
        protected void btnApplyFilterOrderClosed_OnClick(object sender, EventArgs e)
        {
            FillCarrierOrderClosedGrd();
        }

        /// <summary>
        /// Resets the closed-order filters; the calendar goes to default(DateTime) and the carrier
        /// combo to the "----" item. The grid is not rebound here.
        /// </summary>
        protected void ClearFiltersOrderClosed()
        {
            ctrlSearchInvoice.Clear();
            ctrlSearchOrder.Clear();
            ctrlSearchSupplier.Clear();
            ctrlSearchLocationOrderClosed.Clear();
            txtDeliveryDate.Text = string.Empty;
            calDeliveryDate.SelectedDate = new DateTime();
            ddlCarrierOrderClosed.SelectedValue = "-1";
        }

        protected void rblPickupTypeOrder_OnSelectedIndexChanged(object sender, EventArgs e)
        {

        }

        #region "Asyncronous Transactions"

        /// <summary>
        /// Applies the inline carrier choice of every checked, enabled release row at once. Rows
        /// left on "----" (-1) or unchecked are skipped; "-2" (without carrier) is applied like a
        /// carrier. Each applied row has its carrier saved and is queued for a pickup request.
        /// Changing a default or previous carrier also inserts an exception with fixed cause
        /// values. The queue goes through VerifyReleaseDetailAssignedPickup and grouped insertion,
        /// and the new request ids open Pop_PickupRequest with type "R".
        /// </summary>
        protected void ButtonApply_Click(object sender, EventArgs e)
        {
            LoginInfo login = SupplyTrackPage.getLoginInfo();
            ExceptionTrackBLL exceptionBLL = new  ExceptionTrackBLL(login);
            //inserts a new pickup
            PickupRequestBLL pickupBLL = new PickupRequestBLL(login);
            string punctEvent = "ReleaseEvent";
            bool checkValidation;
            checkValidation = checkBoxSelect_grdCarrierRelease();
            if (!checkValidation)
            {
                // The current time as script key keeps this alert from being merged with another
                // registered in the same response.
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(), "alert('" + Resources.SupplyTrack.SelectEvent + "');", true);
            }
            else
            {
                IList<PickupRequest> lst = new List<PickupRequest>();
                foreach (GridViewRow row in grdCarrierRelease.Rows)
                {
                    // Cell indexes differ from the edit handlers, but FindControl searches the
                    // whole row through its naming container, so only the cells' existence
                    // matters.
                    DropDownList ddlcarrier = (DropDownList)row.Cells[12].FindControl("cmbSelectCarrier");
                    CheckBox chk = (CheckBox)row.Cells[15].FindControl("CheckBoxSelect");
                    DataBoundLiteralControl lbl = (DataBoundLiteralControl)row.Cells[0].Controls[0];
                    DataBoundLiteralControl lblold = (DataBoundLiteralControl)row.Cells[2].Controls[0];
                    int newCarrier = Int32.Parse(ddlcarrier.SelectedValue);
                    int idrd = Int32.Parse(lbl.Text);
                    // Int32.Parse here, unlike TryParse in RowUpdating, so every row's cell 2 must
                    // hold a number.
                    int idoldca = Int32.Parse(lblold.Text);
                    if (newCarrier != -1)
                    {
                        if (chk.Checked)
                        {
                            //validationd default carrier
                            CarrierReleaseBLL releaseDetailCar = new CarrierReleaseBLL(SupplyTrackPage.getLoginInfo());
                            CarrierRelease defaultCarrier = releaseDetailCar.SelectDefaultCarrier(idrd);
                            if (new SettingsBLL(SupplyTrackPage.getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("DefaultCarrierOnRelease").BoolResult)
                            {
                                if (defaultCarrier != null && defaultCarrier.IdCarrier > 0)
                                {
                                    if (defaultCarrier.IdCarrier == newCarrier)
                                    {
                                        // An expired default carrier only raises the alert; that
                                        // row is neither saved nor queued, and the remaining rows
                                        // continue.
                                        if (defaultCarrier.ExpirationCarrier == DateTime.MinValue || defaultCarrier.ExpirationCarrier >= DateTime.Now)
                                        {
                                            releaseDetailCar.UpdateCarrierRelease(newCarrier, idrd);
                                            PickupRequest reqObj = new PickupRequest();
                                            reqObj.IdReleaseDetail = idrd;
                                            lst.Add(reqObj);
                                        }
                                        else
                                        {//show alert carrier expirated
                                            string script = "alert('" + Resources.SupplyTrack.CarrierExpiration + "');";
                                            ScriptManager.RegisterStartupScript(this, this.GetType(), "ExpiredCarrier", script, true);                                            
                                            FillGrd();
                                        }
                                    }
                                    else
                                    {
                                        
                                        //release detail updated and create exception
                                        releaseDetailCar.UpdateCarrierRelease(newCarrier, idrd);
                                        PickupRequest reqObj = new PickupRequest();
                                        reqObj.IdReleaseDetail = idrd;
                                        lst.Add(reqObj);
                                        // Changing away from a valid default carrier is saved but
                                        // logged as a non-critical exception against the release
                                        // detail with fixed cause and factor values and no notes.
                                        exceptionBLL.InsertException(idrd, punctEvent, false, 152, 0, 3, string.Empty);
                                    }
                                }
                                else
                                {
                                    releaseDetailCar.UpdateCarrierRelease(newCarrier, idrd);
                                    PickupRequest reqObj = new PickupRequest();
                                    reqObj.IdReleaseDetail = idrd;
                                    lst.Add(reqObj);
                                }
                            }
                            else if (idoldca > 0 && newCarrier != idoldca)
                            {
                                //release detail updated and create exception
                                releaseDetailCar.UpdateCarrierRelease(newCarrier, idrd);
                                PickupRequest reqObj = new PickupRequest();
                                reqObj.IdReleaseDetail = idrd;
                                lst.Add(reqObj);
                                exceptionBLL.InsertException(idrd, punctEvent, false, 152, 0, 3, string.Empty);                                
                            }
                            else
                            {
                                releaseDetailCar.UpdateCarrierRelease(newCarrier, idrd);
                                PickupRequest reqObj = new PickupRequest();
                                reqObj.IdReleaseDetail = idrd;
                                lst.Add(reqObj);
                            }
                        }
                    }
                }


                // Nothing is inserted unless at least one row was saved.
                if (lst.Count > 0)
                {
                    //groups the new request with same event
                    IList<PickupRequest> alreadyRequired = new List<PickupRequest>();
                    
                    //eliminates any previously created pickup request for the same event
                    alreadyRequired = pickupBLL.VerifyReleaseDetailAssignedPickup(lst);
                    if (alreadyRequired.Count > 0)
                    {
                        IList<PickupRequest> insertedRes = pickupBLL.InserGrouptListPickUpRequest(alreadyRequired);
                        //gets inserted pickups
                        if (insertedRes.Count > 0)
                        {
                            IList<int> lstReq = new List<int>();
                            //get the ids 
                            foreach (PickupRequest pickReq in insertedRes)
                            {
                                // Only ids of requests actually inserted go into the popup's query
                                // string.
                                int idPickupRequest = pickReq.IdPickupRequest;
                                lstReq.Add(idPickupRequest);
                            }

                            FillGrd();
                            //new window to send emails
                            string type = "R";
                            // The popup receives the request ids through
                            // Pop_PickupRequest.urlst.ToString and type "R" for release requests,
                            // and handles the mailing from there.
                            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "newWindow",
"window.open('Pop_PickupRequest.aspx?" + Forms.Pop_PickupRequest.urlst.ToString(lstReq) + "&type=" + type + "','_blank','status=1,toolbar=0,menubar=0,location=1,scrollbars=1,resizable=1,width=910,height=520');", true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when at least one release row has CheckBoxSelect checked; every row must contain
        /// that checkbox.
        /// </summary>
        protected bool checkBoxSelect_grdCarrierRelease()
        {
            bool rest = false;
            foreach (GridViewRow row in grdCarrierRelease.Rows)
            {
                Label lblCarrierName = (Label)row.Cells[12].FindControl("lblCarrierName");
                DropDownList ddlcarrier = (DropDownList)row.Cells[12].FindControl("cmbSelectCarrier");
                CheckBox chk = (CheckBox)row.Cells[15].FindControl("CheckBoxSelect");
                if (chk.Checked)
                {
                   rest = true;
                }
            }   
            return rest;
        }

        /// <summary>
        /// Bulk version for cargo release rows, with the same carrier rules as ButtonApply_Click.
        /// When a default or previous carrier is replaced, the exception goes against the detail's
        /// invoice detail, and the company is scored under "CargoReleaseDetail". Queued details
        /// that already have a request are dropped. The rest are grouped with 'C', inserted under
        /// the current login, and their ids open Pop_PickupRequest with type "C".
        /// </summary>
        protected void ButtonApplyCargoRelease_Click(object sender, EventArgs e)
        {
            LoginInfo login = SupplyTrackPage.getLoginInfo();
            PickupRequestBLL pickupBLL = new PickupRequestBLL(login);
            
            ExceptionTrack exception = new ExceptionTrack();
            FacturaDetalle factDet = new FacturaDetalle();
            bool checkValidation;
            checkValidation = checkBoxSelect_grdCarrierCargoRelease();
            if (!checkValidation)
            {
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(), "alert('" + Resources.SupplyTrack.SelectEvent + "');", true);
            }
            else
            {
                IList<PickupRequest> lst = new List<PickupRequest>();
                foreach (GridViewRow row in grdCarrierCargoRelease.Rows)
                {
                    LoginInfo loginBL = SupplyTrackPage.getLoginInfo();                    
                    CargoReleaseDetailsBLL cargoBLL = new CargoReleaseDetailsBLL(loginBL);
                    CargoReleaseDetailFinder finderCargo = new CargoReleaseDetailFinder();
                    CargoReleaseDetails itemCargo = new CargoReleaseDetails();
                    CargoReleaseDetails itemTemp = new CargoReleaseDetails();
                    DropDownList ddlcarrier = (DropDownList)row.Cells[11].FindControl("cmbSelectCarrierCargoRelease");
                    CheckBox chk = (CheckBox)row.Cells[14].FindControl("CheckBoxSelect");
                    DataBoundLiteralControl lbl = (DataBoundLiteralControl)row.Cells[0].Controls[0];
                    DataBoundLiteralControl lblold = (DataBoundLiteralControl)row.Cells[2].Controls[0];
                    int newCarrier = Int32.Parse(ddlcarrier.SelectedValue);
                    int idrd = Int32.Parse(lbl.Text);
                    // Cell 2 must parse as an integer for every row, checked or not.
                    int idoldca = Int32.Parse(lblold.Text);
                    
                    
                    if (newCarrier != -1)
                    {
                        if (chk.Checked)
                        {
                            //validationd default carrier
                            finderCargo.IdCargoReleaseDetail = idrd;
                            itemCargo = cargoBLL.SelectDefaultCarrier(finderCargo);
                            if (new SettingsBLL(SupplyTrackPage.getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("DefaultCarrierOnRelease").BoolResult)
                            {
                                if (itemCargo != null && itemCargo.IdCarrierDefault > 0)
                                {
                                    if (itemCargo.IdCarrierDefault == newCarrier)
                                    {
                                        // & on lifted nullable comparisons: a null or MinValue
                                        // expiration counts as valid. Only a real past date sends
                                        // the row to the alert, and such a row is neither saved
                                        // nor queued.
                                        if (!(itemCargo.ExpirationCarrierDate != null & itemCargo.ExpirationCarrierDate != DateTime.MinValue & itemCargo.ExpirationCarrierDate < DateTime.Now))
                                        {
                                            itemTemp.IdCargoReleaseDetail = idrd;
                                            itemTemp.IdCarrier = newCarrier;
                                            cargoBLL.UpdateCarrierCargoReleaseDeail(itemTemp);
                                            PickupRequest reqObj = new PickupRequest();
                                            reqObj.IdCargoReleaseDetail = idrd;
                                            lst.Add(reqObj);
                                        }
                                        else
                                        {//show alert carrier expirated
                                            string script = "alert('" + Resources.SupplyTrack.CarrierExpiration + "');";
                                            ScriptManager.RegisterStartupScript(this, this.GetType(), "ExpiredCarrier", script, true);                                            
                                            FillGrdCargoRelease();
                                        }
                                    }
                                    else
                                    {
                                        
                                        //release detail updated and create exception
                                        ExceptionTrackBLL exBLL = new ExceptionTrackBLL(loginBL);
                                        FacturaDetalleBLL facDetBLL = new FacturaDetalleBLL(loginBL);                                        
                                        exception = exBLL.SelectExceptionForCargoReleaseDetail(idrd);
                                        int idException = -1;
                                        // The exception is tied to the invoice detail behind the
                                        // cargo release detail. Without one, idException stays -1
                                        // and SetPunctuation can score but not link.
                                        factDet = facDetBLL.SelectFacturaDetalleFromCargoReleaseDetail(idrd);
                                        if (factDet != null)
                                        {
                                           idException  = exBLL.InsertException(factDet.IdDetalleFactura, "DetalleFactura", false, 152, 0, 3, string.Empty);
                                        }
                                        // Scoring reads the cause factor and cause combos, so
                                        // their current selections apply to every mismatched row
                                        // in this batch.
                                        SetPunctuation(idException, "CargoReleaseDetail");                                        
                                        itemTemp.IdCargoReleaseDetail = idrd;
                                        itemTemp.IdCarrier = newCarrier;                                        
                                        cargoBLL.UpdateCarrierCargoReleaseDeail(itemTemp);
                                        PickupRequest reqObj = new PickupRequest();
                                    reqObj.IdCargoReleaseDetail = idrd;
                                    lst.Add(reqObj);
                                    }
                                }
                                else
                                {
                                    itemTemp.IdCargoReleaseDetail = idrd;
                                    itemTemp.IdCarrier = newCarrier;
                                    cargoBLL.UpdateCarrierCargoReleaseDeail(itemTemp);
                                PickupRequest reqObj = new PickupRequest();
                                 reqObj.IdCargoReleaseDetail = idrd;
                                lst.Add(reqObj);

                                }
                            }

                            else if (idoldca > 0 && newCarrier != idoldca)
                            {
                                //release detail updated and create exception
                                ExceptionTrackBLL exBLL = new ExceptionTrackBLL(loginBL);
                                FacturaDetalleBLL facDetBLL = new FacturaDetalleBLL(loginBL);
                                
                                exception = exBLL.SelectExceptionForCargoReleaseDetail(idrd);
                                int idException = -1;
                                factDet = facDetBLL.SelectFacturaDetalleFromCargoReleaseDetail(idrd);
                                if (factDet != null)
                                {
                                    idException = exBLL.InsertException(factDet.IdDetalleFactura, "DetalleFactura", false, 152, 0, 3, string.Empty);
                                        
                                }
                                SetPunctuation(idException, "CargoReleaseDetail");
                                itemTemp.IdCargoReleaseDetail = idrd;
                                itemTemp.IdCarrier = newCarrier;
                                cargoBLL.UpdateCarrierCargoReleaseDeail(itemTemp);
                                PickupRequest reqObj = new PickupRequest();
                                reqObj.IdCargoReleaseDetail = idrd;
                                lst.Add(reqObj);
                                
                            }
                            else
                            {
                                itemTemp.IdCargoReleaseDetail = idrd;
                                itemTemp.IdCarrier = newCarrier;
                                cargoBLL.UpdateCarrierCargoReleaseDeail(itemTemp);
                                PickupRequest reqObj = new PickupRequest();
                                reqObj.IdCargoReleaseDetail = idrd;
                                lst.Add(reqObj);
                            }
                        }

                    }
                }
                //insert
                if (lst.Count > 0)
                {
                    // One request object is reused as the lookup key; only IdCargoReleaseDetail
                    // changes on each pass.
                    PickupRequest request = new PickupRequest();
                    PickupRequestDAL requestBLL = new PickupRequestDAL();
                    IList<PickupRequest> reqByCargoRelease = new List<PickupRequest>();
                    IList<PickupRequest> lstToGroup = new List<PickupRequest>();
                    foreach(PickupRequest reqObj in lst)
                    {
                        request.IdCargoReleaseDetail  = reqObj.IdCargoReleaseDetail ;
                        reqByCargoRelease = requestBLL.SelectPickupRequestRepeated(request);
                        // Details that already have a pickup request are left out, so applying the
                        // same rows twice does not create duplicate requests.
                        if (reqByCargoRelease.Count == 0)//no requests paired to cargorelease
                        {
                            lstToGroup.Add(reqObj);
                        }
                    }

                    if (lstToGroup.Count > 0)
                    {
                        // GroupEvents merges the remaining details into grouped requests for cargo
                        // release events ('C') before insertion.
                        IList<PickupRequest> groupedReq = pickupBLL.GroupEvents(lstToGroup, 'C');
                        if (groupedReq.Count > 0)
                        {
                            IList<PickupRequest> insertedRes = pickupBLL.InsertGroupPickupRequest(groupedReq, "C", login.Login);
                            if (insertedRes.Count > 0)
                            {
                                IList<int> lstReq = new List<int>();
                                foreach (PickupRequest pickReq in insertedRes)
                                {
                                    int idPickupRequest = pickReq.IdPickupRequest;
                                    lstReq.Add(idPickupRequest);
                                }
                                // The grid is rebound only after requests were inserted, and the
                                // popup then gets their ids with type "C".
                                FillGrdCargoRelease();
                                string type = "C";
                                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "newWindow",
"window.open('Pop_PickupRequest.aspx?" + Forms.Pop_PickupRequest.urlst.ToString(lstReq) + "&type=" + type + "','_blank','status=1,toolbar=0,menubar=0,location=1,scrollbars=1,resizable=1,width=910,height=520');", true);
                            }
                        }


                    }



                }
            }
        }

        /// <summary>
        /// True when at least one cargo release row has CheckBoxSelect checked; every row must
        /// contain that checkbox.
        /// </summary>
        protected bool checkBoxSelect_grdCarrierCargoRelease()
        {
            
            bool rest = false;
            foreach (GridViewRow row in grdCarrierCargoRelease.Rows)
            {
                Label lblCarrierName = (Label)row.Cells[11].FindControl("lblCarrierName");
                DropDownList ddlcarrier = (DropDownList)row.Cells[11].FindControl("cmbSelectCarrierCargoRelease");
                CheckBox chk = (CheckBox)row.Cells[14].FindControl("CheckBoxSelect");
                if (chk.Checked)
                {
                    rest = true;
                }
            }
            return rest ;
        }
        
        #endregion

    }
}
