/*
 * Lets a user confirm the pickup of release packages or cargo release packages, each in its own
 * grid chosen by a radio list. Each grid is filled from a BLL query built from its filter
 * controls, and the bound list is kept in a static field. Editing, cancelling and updating a row
 * rebind from that list instead of the database, and an update only changes the cached entries and
 * marks them ToConfirm. RowDataBound adds links, exception styling and a confirmed-or-mismatch
 * message, and hides editing once a pickup confirmation exists. The confirm button then inserts
 * one confirmation for each ticked row on the grid's current page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SupplyTrack.Resources;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.WEB.Scripts;
using System.Configuration;


namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_PickupConfirmation : SupplyTrackPage
    {
        /// <summary>
        /// Recomputed from Session["Tipo"] at the start of every Page_Load, so GetFilters always
        /// sees the current request's value.
        /// </summary>
        protected static bool isCarrier = false;
        /// <summary>
        /// Holds the list last bound to grdCarrierRelease. Because it is static, it keeps its value
        /// between postbacks; RowEditing, RowCancelingEdit and RowUpdating rebind from it, and
        /// RowUpdating writes the edited values into its entries.
        /// </summary>
        protected static IList<CarrierRelease> lst;
        /// <summary>
        /// Same role as lst, but for grdCarrierCargoRelease. FillGrdCargoRelease replaces it, and
        /// the cargo edit handlers read and modify it.
        /// </summary>
        protected static IList<CargoReleaseDetails> lstCargo;

        #region ColumnGrdCarrierRelease
        /// <summary>
        /// Column positions in grdCarrierRelease, used with Cells[...] before FindControl.
        /// FindControl called on a cell searches the row's naming container, so a control is found
        /// by id within the row even when the index is not the cell that holds it.
        /// </summary>
        private const int grdCarrierRelease_ColumnIdPickupConfirmation = 0;
        private const int grdCarrierRelease_ColumnIdPreBLPackage = 1;
        private const int grdCarrierRelease_ColumnIdPackType = 2;
        private const int grdCarrierRelease_ColumnIdReleaseDetail = 3;
        private const int grdCarrierRelease_ColumnIdRelease = 4;
        private const int grdCarrierRelease_ColumnIdCarrier = 5;
        private const int grdCarrierRelease_ColumnlblPickConfirmationDate = 6;
        private const int grdCarrierRelease_ColumnBtnEx = 7;
        private const int grdCarrierRelease_ColumnlblPickupNumber = 8;
        private const int grdCarrierRelease_ColumnLabelLinkRelease = 9;
        private const int grdCarrierRelease_ColumnIntNumeroFactura = 10;
        private const int grdCarrierRelease_ColumnReleaseDate = 11;
        private const int grdCarrierRelease_ColumnNumeroParteCompania = 12;
        private const int grdCarrierRelease_ColumnNumeroPartSupplier = 13;
        private const int grdCarrierRelease_ColumnDescParte = 14;
        private const int grdCarrierRelease_ColumnProveedor = 15;
        private const int grdCarrierRelease_ColumnCompaniaDestino = 16;
        private const int grdCarrierRelease_ColumnConfirmedDate = 17;
        private const int grdCarrierRelease_ColumnlblPackQty = 18;
        private const int grdCarrierRelease_ColumnPackType = 19;
        private const int grdCarrierRelease_ColumnlblConfirmationDate = 20;
        private const int grdCarrierRelease_ColumnlblQtyPackConfirmation = 21;
        private const int grdCarrierRelease_ColumnlblTypePackConfirmation = 22;
        private const int grdCarrierRelease_ColumnbtnEdit = 23;
        private const int grdCarrierRelease_ColumncbConfirm = 24;
        private const int grdCarrierRelease_ColumnlblIdPackType = 25;
        private const int grdCarrierRelease_ColumnlblIdPickupRequest = 26;
        private const int grdCarrierRelease_ColumntxtIdInvoice = 27;
        #endregion


        /// <summary>
        /// Runs on every request. It resets isCarrier, fills and hides grids on the first load
        /// only, handles the location-picker postback, and then always calls LoadPickUp.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Session["Tipo"] must be set; a null value makes ToString throw. "T" switches
            // GetFilters to add the session entity as a carrier filter.
            if (Session["Tipo"].ToString() == "T")
            {
                isCarrier = true;
            }
            else
            {
                isCarrier = false;
            }
            // On the first load both grids are bound, so the cargo grid already has data when the
            // radio list switches to it.
            if (!Page.IsPostBack)
            {
                FillGrd();
                // Hides the cargo filter table and cargo grid row, so the page opens showing the
                // release view.
                tbl_CargoRelease.Style.Add(HtmlTextWriterStyle.Display, "none");
                trGrdCargoRelease.Style.Add(HtmlTextWriterStyle.Display, "none");
                FillGrdCargoRelease();
                lblErrors.Text = String.Empty;
            }

            // A postback raised from script with event target "getDestinyLocation" carries a
            // location id as its argument. It is the location chosen for the release filter.
            switch (Request.Params[postEventSourceID])
            {
                case "getDestinyLocation":
                    // Se obtiene la descricion
                    int idOriginLocation = int.MinValue;
                    LoginInfo loginInfo = getLoginInfo();
                    Ubicacion ubication = new Ubicacion();
                    UbicacionBLL ubicacionBLL = new UbicacionBLL(loginInfo);
                    // A non-integer argument leaves the filter controls untouched.
                    if (int.TryParse(Request.Params[postEventArgumentID].ToString().Trim(), out idOriginLocation))
                    {
                        // The hidden field is set before the lookup, so it keeps the posted id
                        // even when no location is found. GetFilters later int.Parses this value.
                        hdnIdUbicacionDestino.Value = Request.Params[postEventArgumentID].ToString().Trim();
                        ubication = ubicacionBLL.Select(idOriginLocation);
                        if (ubication != null)
                        {
                            lblDestinyLocationDesc.Text = ubication.Descripcion;
                            txtUbicacion.Text = ubication.NumeroUbicacion;
                        }
                        else
                        {
                            // With no location for that id, the description label shows "-1" and
                            // the location number box is cleared.
                            lblDestinyLocationDesc.Text = "-1";
                            txtUbicacion.Text = string.Empty;
                        }
                    }

                    break;
            }

            // Called after the postback handling on every request, including postbacks. Whenever a
            // valid "Req" value is present, the release filters are prefilled again and the grid
            // is refilled.
            LoadPickUp();
        }
        /// <summary>
        /// Follows a chain of lookups from a pickup request id to its release and part: pickup
        /// request, release detail, release id, release, order detail, part id, then part. If any
        /// step returns null or a non-positive id, it stops without a message. Only a complete
        /// chain fills the release-number and part-number filters and refills the release grid.
        /// </summary>
        private void LoadPickUp()
        {
            try
            {
                // "Req" is read from Request.Params, so it can come from the query string or the
                // posted form.
                string idPickUp = Request.Params["Req"];
                int idPickRequest;

                // A missing or non-numeric "Req" (for example "abc") skips the whole lookup.
                if (int.TryParse(idPickUp, out idPickRequest))
                {
                    LoginInfo layer = getLoginInfo();
                    PickupRequestBLL pickBLL = new PickupRequestBLL(layer);
                    ReleaseBLL releaseBLL = new ReleaseBLL(layer);
                    ReleaseDetailBLL releaseDetailBLL = new ReleaseDetailBLL(layer);
                    OrdenDetalleBLL ordenDetalleBLL = new OrdenDetalleBLL(layer);
                    ParteModeloBLL parteBLL = new ParteModeloBLL(layer);

                    PickupRequest picky = new PickupRequest();
                    // The pickup request lookup is scoped to the logged-in company when login info
                    // exists.
                    if (layer != null) picky.IdCompany = layer.IdCompany;
                    picky.IdPickupRequest = idPickRequest;

                    PickupRequest pick = pickBLL.SelectPickupRequestResultEvents(picky);

                    if (pick != null)
                    {
                        ReleaseDetail release = new ReleaseDetail();
                        release.IdReleaseDetail = pick.IdReleaseDetail;
                        // Resolves the parent release id from the pickup request's release detail.
                        // A result of zero or less means there is no release.
                        int idRelease = releaseDetailBLL.SelectIdRelease(release);


                        if (idRelease > 0)
                        {
                            Release mainRelease = new Release();
                            mainRelease.IdRelease = idRelease;
                            Release rele = releaseBLL.SelectReleaseById(mainRelease);

                            if (rele != null)
                            {
                                OrdenDetalleFinder detail = new OrdenDetalleFinder();
                                detail.IdPartesXOrdenCompra = rele.IdOrderDetail;
                                // Only the part id is needed from the purchase-order detail, and
                                // zero or less stops the chain.
                                int id = ordenDetalleBLL.getOnlyIdParte(detail);

                                if (id > 0)
                                {
                                    ParteModelo part = new ParteModelo();
                                    part.IdParte = id;
                                    ParteModelo mainPart = parteBLL.SelectParteById(part);

                                    if (mainPart != null)
                                    {
                                        // The search controls' ReferenceNumber values are what
                                        // GetFilters reads, so setting them here turns into the
                                        // release and part filters for FillGrd.
                                        ctrlSearchRelease.ReferenceNumber = rele.Number;
                                        ctrlSearchPartModel.ReferenceNumber = mainPart.NumeroCompania;
                                        FillGrd();
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (SupplyTrackException ex)
            {
                // Application exceptions show their own message; any other exception is logged and
                // replaced by the generic unknown-error text.
                lblErrors.Text = ex.Message;
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, getLoginInfo());
                lblErrors.Text = Errors.UnknownError;
            }
        }

        #region Release
        /// <summary>
        /// Builds the filter from the controls, queries the release rows and binds them. It then
        /// caches the list in lst, which replaces any unsaved row edits held there.
        /// </summary>
        protected void FillGrd()
        {
            CarrierRelease layer = GetFilters();
            CarrierReleaseBLL releaseBLL = new CarrierReleaseBLL(getLoginInfo());
            IList<CarrierRelease> list = releaseBLL.SelectCarrierReleaseDefinite(layer);
            grdCarrierRelease.DataSource = list;
            grdCarrierRelease.DataBind();
            lst = list;
        }
        #endregion

        #region CargoRelease
        /// <summary>
        /// Same pattern as FillGrd for the cargo grid, using GetFiltersCargoRelease and caching the
        /// result in lstCargo.
        /// </summary>
        protected void FillGrdCargoRelease()
        {
            LoginInfo loginInfo = getLoginInfo();
            CargoReleaseDetailsBLL releaseBLL = new CargoReleaseDetailsBLL(loginInfo);
            CargoReleaseDetailFinder layer = GetFiltersCargoRelease();
            IList<CargoReleaseDetails> list = new List<CargoReleaseDetails>();
            // The empty list created above is replaced by the BLL result.
            list = releaseBLL.SelectCargoReleaseDetailsForCarrierAssignmentDefinite(layer);
            grdCarrierCargoRelease.DataSource = list;
            grdCarrierCargoRelease.DataBind();
            lstCargo = list;
        }
        #endregion

        /// <summary>
        /// Builds the cargo filter from its controls. An unselected calendar reports
        /// DateTime.MinValue, which becomes a null date so that filter is left empty.
        /// </summary>
        protected CargoReleaseDetailFinder GetFiltersCargoRelease()
        {
            CargoReleaseDetailFinder releaseFinder = new CargoReleaseDetailFinder();
            int releaseDetailLocation = int.MinValue;
            int idSupplier = int.MinValue;
            releaseFinder.IdCargoRelease = scCargoRelease.ObjectId;
            // For example, an empty calendar gives MinValue, so CargoReleaseDate is null; a picked
            // date is passed on as it is.
            releaseFinder.CargoReleaseDate = (dteCargoRelease.SelectedDate != DateTime.MinValue ? (DateTime?)dteCargoRelease.SelectedDate : null);
            releaseFinder.IdPart = ctrlSearchPartModelCargoRelease.ObjectId;
            releaseFinder.DescParte = txtDescriptionCargoRelease.Text;
            releaseFinder.IdSupplier = ctrlSearchSupplierCargoRelease.ObjectId;
            // The destination location is set only when the hidden field holds an integer;
            // otherwise the finder keeps its own default.
            if (int.TryParse(hdnIdUbicacionDestinoCargoRelease.Value, out releaseDetailLocation))
                releaseFinder.IdDestinationLocation = releaseDetailLocation;
            releaseFinder.DateAuthorized = (dteConfirmedCargoRelease.SelectedDate != DateTime.MinValue ? (DateTime?)dteConfirmedCargoRelease.SelectedDate : null);
            // The checkbox state is passed as a bool here, while GetFilters sends its own checkbox
            // as 1 or 0.
            releaseFinder.OnlyAuthorized = chkOnlyEditableCargoRelease.Checked;

            return releaseFinder;
        }

        /// <summary>
        /// Builds the release filter from the controls, session and company settings. Carrier users
        /// get their entity id as the carrier filter, and the company's event cancellation time is
        /// always added.
        /// </summary>
        protected CarrierRelease GetFilters()
        {
            LoginInfo loginInfo = getLoginInfo();
            CarrierRelease layer = new CarrierRelease();
            SettingsBLL setBLL = new SettingsBLL(loginInfo);
            // Read per company on every fill and passed through as EventCancellationTime; how it
            // is applied is up to the BLL.
            double cancelTime = setBLL.SelectEventCancellationTime(loginInfo.IdCompany);
            // Session["IdEntidad"] must hold an integer when the user is a carrier, or int.Parse
            // throws.
            if (isCarrier) layer.IdCarrier = int.Parse(Session["IdEntidad"].ToString());
            layer.ReleaseNumber = ctrlSearchRelease.ReferenceNumber == string.Empty ? string.Empty : ctrlSearchRelease.ReferenceNumber;
            layer.ReleaseDate = (dteRelease.SelectedDate != DateTime.MinValue ? (DateTime?)dteRelease.SelectedDate : null);
            layer.NumeroParteCompania = ctrlSearchPartModel.ReferenceNumber == string.Empty ? string.Empty : ctrlSearchPartModel.ReferenceNumber;
            layer.DescParte = txtDescription.Text == string.Empty ? string.Empty : txtDescription.Text;
            // The supplier filter is the company name text shown by the supplier search control,
            // not an id.
            layer.Proveedor = ((Label)ctrlSearchSupplier.FindControl("lblCompanyName")).Text == string.Empty ? string.Empty : ((Label)ctrlSearchSupplier.FindControl("lblCompanyName")).Text;
            // Requires the hidden field to hold an integer. ClearFilters and the location postback
            // keep it numeric, for example "-1" after clearing.
            layer.IdDestinationLocation = int.Parse(hdnIdUbicacionDestino.Value.ToString());
            layer.ConfirmedDate = (dteConfirmed.SelectedDate != DateTime.MinValue ? (DateTime?)dteConfirmed.SelectedDate : null);
            // Sent as an int flag: checked gives 1, unchecked gives 0.
            layer.OnlyAuthorized = (chkOnlyEditable.Checked ? 1 : 0);
            layer.EventCancellationTime = cancelTime;

            // An empty box leaves PickupConfirmationDate unset. Otherwise DateTime.Parse uses the
            // current culture and throws on text it cannot read.
            if (txtPickupConfirmationDate.Text != string.Empty)
                layer.PickupConfirmationDate = DateTime.Parse(txtPickupConfirmationDate.Text);

            return layer;
        }

        protected void btnApllyFilter_OnClick(object sender, EventArgs e)
        {
            FillGrd();
        }

        protected void btnClearFilter_OnClick(object sender, EventArgs e)
        {
            ClearFilters();
            FillGrd();
        }

        /// <summary>
        /// Resets the release filters to their empty state. The hidden location goes back to "-1"
        /// so GetFilters can still parse it.
        /// </summary>
        protected void ClearFilters()
        {
            // Validates the release search control with an empty value before clearing it.
            ctrlSearchRelease.ValidateAndFill("");
            ctrlSearchRelease.Clear();
            txtReleaseDate.Text = string.Empty;
            ctrlSearchSupplier.Clear();
            ctrlSearchPartModel.Clear();
            txtDescription.Text = string.Empty;
            hdnIdUbicacionDestino.Value = "-1";
            txtUbicacion.Text = string.Empty;
            lblDestinyLocationDesc.Text = string.Empty;
            txtConfirmedDate.Text = string.Empty;
            txtPickupConfirmationDate.Text = string.Empty;
            chkOnlyEditable.Checked = false;
        }

        protected void btnValUbicacion_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Refills from the database on every page change, so the new page reflects the current
        /// filters. Pending edits cached in lst are replaced.
        /// </summary>
        protected void grdCarrierRelease_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdCarrierRelease.PageIndex = e.NewPageIndex;
            FillGrd();
        }

        /// <summary>
        /// Rebinds from the cached lst rather than the database, so edits already made to other
        /// rows stay in place.
        /// </summary>
        protected void grdCarrierRelease_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            grdCarrierRelease.EditIndex = -1;
            grdCarrierRelease.DataSource = lst;
            grdCarrierRelease.DataBind();
        }

        protected void grdCarrierRelease_RowCommand(object sender, GridViewCommandEventArgs e)
        {
        }

        /// <summary>
        /// Decorates each data row of the release grid. It makes one ExceptionTrackBLL call per
        /// row, and the checkbox reflects the row's ToConfirm flag so rows edited via RowUpdating
        /// stay ticked after a rebind.
        /// </summary>
        protected void grdCarrierRelease_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                #region LinkFactura
                // The invoice link opens a popup through a client-side script built from the row's
                // invoice id.
                int idInvoice = ((CarrierRelease)e.Row.DataItem).IdInvoice;
                LinkButton linkButton = e.Row.Cells[grdCarrierRelease_ColumnIntNumeroFactura].FindControl("IntNumeroFactura") as LinkButton;
                if (linkButton != null)
                    linkButton.OnClientClick = SupplyTrack.WEB.Scripts.Script.InvoicePopUpLink(idInvoice);
                #endregion

                #region Excepcion
                // A row with an exception gets a critical or normal exception style on BtnEx;
                // without one the button keeps its markup class.
                int idReleaseDetail = ((CarrierRelease)e.Row.DataItem).IdReleaseDetail;

                ExceptionTrackBLL exceptionBLL = new ExceptionTrackBLL(getLoginInfo());
                ExceptionTrack exception = exceptionBLL.SelectReleaseDetailException(idReleaseDetail);


                // Cells[7] is the BtnEx column. FindControl resolves in the row either way.
                if (exception != null)
                {
                    if (exception.Critico)
                    {
                        ((Button)e.Row.Cells[7].FindControl("BtnEx")).CssClass = "ExceptionCriticalButton";
                    }
                    else
                    {
                        ((Button)e.Row.Cells[7].FindControl("BtnEx")).CssClass = "ExceptionOnButton";
                    }
                }
                #endregion

                // Pre-ticks the confirm box for entries that RowUpdating marked ToConfirm, so
                // btnConfirm picks them up.
                CheckBox selectCheckBox = (CheckBox)e.Row.Cells[grdCarrierRelease_ColumncbConfirm].FindControl("cbConfirm");
                selectCheckBox.Checked = ((CarrierRelease)e.Row.DataItem).ToConfirm;

                #region PickUpLink
                int idPick = ((CarrierRelease)e.Row.DataItem).IdPickupRequest;
                Label lblPickNumber = (Label)e.Row.Cells[8].FindControl("lblPickupNumber");
                // Zero-pads the pickup request id to at least five digits: 42 becomes "00042", and
                // 123456 stays "123456".
                lblPickNumber.Text = String.Format("{0:00000}", idPick);
                #endregion

                #region Release Link
                int idRelease = ((CarrierRelease)e.Row.DataItem).IdRelease;
                string Number;
                Label lblReleaseLink;

                // The release link is rendered only for a positive release id. It points to the
                // release page under the DirSitio app setting and opens in a new tab.
                if (idRelease > 0)
                {
                    Number = ((CarrierRelease)e.Row.DataItem).ReleaseNumber;
                    lblReleaseLink = (Label)e.Row.Cells[grdCarrierRelease_ColumnLabelLinkRelease].FindControl("LabelLinkRelease");

                    if (lblReleaseLink != null)
                    {
                        lblReleaseLink.Text =
                        "<a href=\"" + ConfigurationSettings.AppSettings["DirSitio"] + "/Web/Forms/Pag_AddRelease.aspx?IdRelease=" + idRelease + "" +
                        "\" target='_blank' class='LinkUnderline' >" + Number + "</a>";

                    }
                }
                #endregion


                // Only plain and alternating rows are handled. A row being edited carries the Edit
                // flag in its combined state, so it never matches these values and keeps its edit
                // controls.
                if (e.Row.RowState == DataControlRowState.Normal || e.Row.RowState == DataControlRowState.Alternate)
                {
                    LoginInfo loginInfo = getLoginInfo();
                    int idPickupConfirmation = ((CarrierRelease)e.Row.DataItem).IdPickupConfirmation;
                    int packQty = ((CarrierRelease)e.Row.DataItem).PackQty;
                    int confirmedQty = ((CarrierRelease)e.Row.DataItem).ConfirmedQty;
                    int idPackType = ((CarrierRelease)e.Row.DataItem).IdPackType;
                    int idPackTypeConfirmed = ((CarrierRelease)e.Row.DataItem).IdPackTypeConfirmed;
                    int idInvoiceDetail = ((CarrierRelease)e.Row.DataItem).IdInvoice;
                    int idInvoiceDetail2 = ((CarrierRelease)e.Row.DataItem).IdInvoiceDetail;
                    // A positive IdPickupConfirmation means the pickup was already confirmed. The
                    // edit button and checkbox are hidden and a status message is shown instead.
                    if (idPickupConfirmation > 0)
                    {
                        Button btnEdit = (Button)e.Row.FindControl("btnEdit");
                        CheckBox cbConfirm = (CheckBox)e.Row.FindControl("cbConfirm");
                        Label lblMessageEdit = (Label)e.Row.FindControl("lblMessageEdit");
                        btnEdit.Visible = false;
                        cbConfirm.Visible = false;
                        lblMessageEdit.Visible = true;
                        // A quantity or pack type differing from the requested one shows an NA
                        // link to the pack-issues page, carrying the invoice id and invoice detail
                        // id. For example, PackQty 10 and ConfirmedQty 8 gives the link; 10 and 10
                        // with the same type shows Confirmed.
                        if (packQty != confirmedQty || idPackType != idPackTypeConfirmed)
                        {
                            lblMessageEdit.Text =
                               "<a href=\"" + ConfigurationSettings.AppSettings["DirSitio"] + "/Web/Forms/Pag_PackIssues.aspx?IdInvoice=" + idInvoiceDetail + "&IdInvoiceDetail=" + idInvoiceDetail2 + "" +
                               "\" TARGET=\"_new\">" + SupplyTrack.Resources.SupplyTrack.NA + "</a>";
                            ((Label)e.Row.FindControl("lblMessageEdit")).CssClass = "LinkUnderline";
                        }
                        else
                        {
                            lblMessageEdit.Text = SupplyTrack.Resources.SupplyTrack.Confirmed;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Puts the row into edit mode by rebinding from lst. It then prefills the confirmation
        /// date box from the literal text of cell 6, the existing pick confirmation date.
        /// </summary>
        protected void grdCarrierRelease_RowEditing(object sender, GridViewEditEventArgs e)
        {
            grdCarrierRelease.EditIndex = e.NewEditIndex;
            grdCarrierRelease.DataSource = lst;
            grdCarrierRelease.DataBind();

            TextBox txtDate = (TextBox)grdCarrierRelease.Rows[e.NewEditIndex].Cells[grdCarrierRelease_ColumnlblConfirmationDate].FindControl("txtConfirmation");
            // Cell 6 is a template column, so its first control is the data-bound literal produced
            // by its binding expression.
            string date = ((DataBoundLiteralControl)grdCarrierRelease.Rows[e.NewEditIndex].Cells[6].Controls[0]).Text.Trim();
            if (date != string.Empty)
                txtDate.Text = ((DataBoundLiteralControl)grdCarrierRelease.Rows[e.NewEditIndex].Cells[6].Controls[0]).Text.Trim();
            else
                txtDate.Text = DateTime.Today.ToString("d");
        }

        /// <summary>
        /// Applies the edit only to the cached list, not to the database. The values are stored
        /// later by btnConfirm_OnClick for rows whose box is ticked.
        /// </summary>
        protected void grdCarrierRelease_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            LoginInfo layer = getLoginInfo();
            CarrierReleaseBLL releaseBLL = new CarrierReleaseBLL(layer);
            CarrierRelease release = new CarrierRelease();
            int IdPickupConfirmation = int.Parse(((DataBoundLiteralControl)grdCarrierRelease.Rows[grdCarrierRelease.EditIndex].Cells[0].Controls[0]).Text.Trim());
            // Cell 1's literal holds the row's PreBL package id and must parse as an integer.
            int idPreBLPackage = int.Parse(((DataBoundLiteralControl)grdCarrierRelease.Rows[grdCarrierRelease.EditIndex].Cells[1].Controls[0]).Text.Trim());
            IList<CarrierRelease> list = lst;
            // EditIndex is the row's position in the grid's current rows. The entry at the same
            // position in lst is updated only when its IdPreBLPackage matches the id shown in the
            // row; otherwise edit mode just closes with nothing changed.
            if (list[grdCarrierRelease.EditIndex].IdPreBLPackage == idPreBLPackage)
            {
                // A non-numeric quantity or an unparseable date in the edit boxes makes int.Parse
                // or DateTime.Parse throw.
                list[grdCarrierRelease.EditIndex].IdPackTypeConfirmed = int.Parse(((DropDownList)grdCarrierRelease.Rows[grdCarrierRelease.EditIndex].Cells[grdCarrierRelease_ColumnlblTypePackConfirmation].FindControl("ddlPackageType")).SelectedValue);
                list[grdCarrierRelease.EditIndex].ConfirmedQty = int.Parse(((TextBox)grdCarrierRelease.Rows[grdCarrierRelease.EditIndex].Cells[grdCarrierRelease_ColumnlblQtyPackConfirmation].FindControl("txtQtyPackConfirmation")).Text);
                list[grdCarrierRelease.EditIndex].PickupConfirmationDate = DateTime.Parse(((TextBox)grdCarrierRelease.Rows[grdCarrierRelease.EditIndex].Cells[grdCarrierRelease_ColumnlblConfirmationDate].FindControl("txtConfirmation")).Text);
                // Looks up the chosen pack type's display name so the rebound row shows a name
                // instead of only the id.
                list[grdCarrierRelease.EditIndex].PackTypeConfirmed = PackageTypeDescription(list[grdCarrierRelease.EditIndex].IdPackTypeConfirmed).Name;
                // Setting ToConfirm makes RowDataBound tick this row's confirm checkbox after the
                // rebind.
                list[grdCarrierRelease.EditIndex].ToConfirm = true;
            }
            // Leaves edit mode and rebinds the modified cached list.
            grdCarrierRelease.EditIndex = -1;
            grdCarrierRelease.DataSource = list;
            grdCarrierRelease.DataBind();

        }

        /// <summary>
        /// Returns the package types for the user's culture with a placeholder entry, "----" with
        /// id -1, inserted first.
        /// </summary>
        protected IList<CatPackageType> LoadPackageType()
        {
            LoginInfo layer = getLoginInfo();
            CatPackageTypeBLL packageTypeBLL = new CatPackageTypeBLL(layer);
            CatalogFinder finder = new CatalogFinder();
            finder.Culture = layer.Culture;
            IList<CatPackageType> list = packageTypeBLL.Select(finder);

            CatPackageType cat = new CatPackageType();
            cat.Name = "----";
            cat.IdCatalog = -1;
            list.Insert(0, cat);
            return list;
        }

        /// <summary>
        /// Fetches one package type by id. Callers read its Name.
        /// </summary>
        protected CatPackageType PackageTypeDescription(int idPackage)
        {
            LoginInfo layer = getLoginInfo();
            CatPackageTypeBLL packageTypeBLL = new CatPackageTypeBLL(layer);
            CatalogFinder finder = new CatalogFinder();
            finder.Culture = layer.Culture;
            finder.IdCatalog = idPackage;
            CatPackageType packageType = packageTypeBLL.Select(idPackage);
            return packageType;
        }

        /// <summary>
        /// Saves a confirmation for each ticked row in the grid chosen by the radio list. Date and
        /// Login are stamped from the server clock and the logged-in user, and all other values are
        /// read from labels in the row.
        /// </summary>
        protected void btnConfirm_OnClick(object sender, EventArgs e)
        {
            LoginInfo layer = getLoginInfo();
            CarrierReleaseBLL releaseBLL = new CarrierReleaseBLL(layer);
            CarrierRelease release = new CarrierRelease();
            if (rblSelectReleaseCargo.SelectedValue == "Release")
            {
                // GridView.Rows holds only the rows of the current page, so ticked rows on other
                // pages are not saved.
                foreach (GridViewRow row in grdCarrierRelease.Rows)
                {
                    var cb = (CheckBox)row.FindControl("cbConfirm");
                    // The checkbox state comes from the posted form. It is ticked either by the
                    // user or by RowDataBound for entries marked ToConfirm.
                    if (cb.Checked)
                    {
                        Label lblIdPreBLPackage = (Label)row.FindControl("lblPreBL");
                        Label lblIdPickConfirmationDate = (Label)row.FindControl("lblPickConfirmationDate");
                        Label lblIdConfirmedQty = (Label)row.FindControl("lblQtyPackConfirmation");
                        Label lblidPackTypeConfirmed = (Label)row.FindControl("lblPackType");
                        Label lblidPickupRequest = (Label)row.FindControl("lblPickupRequest");
                        // In the release branch each label is read only when it exists; the cargo
                        // branch below parses them without that check.
                        if (lblIdPreBLPackage != null)
                            release.IdPreBLPackage = int.Parse(lblIdPreBLPackage.Text);
                        if (lblIdPickConfirmationDate != null)
                            release.PickupConfirmationDate = DateTime.Parse(lblIdPickConfirmationDate.Text);
                        if (lblIdConfirmedQty != null)
                            release.ConfirmedQty = int.Parse(lblIdConfirmedQty.Text);
                        if (lblidPackTypeConfirmed != null)
                            release.IdPackTypeConfirmed = int.Parse(lblidPackTypeConfirmed.Text);
                        release.Date = DateTime.Now;
                        release.Login = layer.Login;
                        if (lblidPickupRequest != null)
                            release.IdPickupRequest = int.Parse(lblidPickupRequest.Text);
                        // Writes one pickup confirmation record for this row.
                        releaseBLL.InsertPickupConfirmation(release);
                    }
                    FillGrd();
                }
            }
            else
            {
                // Cargo view: the same flow over the cargo grid, using its cbConfirmCargo checkbox
                // and InsertCargoPickupConfirmation.
                foreach (GridViewRow row in grdCarrierCargoRelease.Rows)
                {
                    var cb = (CheckBox)row.FindControl("cbConfirmCargo");
                    if (cb.Checked)
                    {
                        Label lblIdPreBLPackage = (Label)row.FindControl("lblPreBL");
                        Label lblIdPickConfirmationDate = (Label)row.FindControl("lblPickConfirmationDate");
                        Label lblIdConfirmedQty = (Label)row.FindControl("lblQtyPackConfirmation");
                        Label lblidPackTypeConfirmed = (Label)row.FindControl("lblPackType");
                        Label lblidPickupRequest = (Label)row.FindControl("lblPickupRequest");

                        release.IdPreBLPackage = int.Parse(lblIdPreBLPackage.Text);
                        release.PickupConfirmationDate = DateTime.Parse(lblIdPickConfirmationDate.Text);
                        release.ConfirmedQty = int.Parse(lblIdConfirmedQty.Text);
                        release.IdPackTypeConfirmed = int.Parse(lblidPackTypeConfirmed.Text);
                        release.Date = DateTime.Now;
                        release.Login = layer.Login;
                        release.IdPickupRequest = int.Parse(lblidPickupRequest.Text);
                        releaseBLL.InsertCargoPickupConfirmation(release);
                    }
                    FillGrdCargoRelease();
                }
            }
        }

        /// <summary>
        /// Switches between the release and cargo views by toggling CSS display on the filter
        /// tables and grid rows, then refills the grid being shown.
        /// </summary>
        protected void rblSelectReleaseCargo_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (rblSelectReleaseCargo.SelectedValue == "Release")
            {
                // "table" and "table-row" restore normal layout for the table and row elements,
                // while "none" hides them.
                tbl_Release.Style.Add(HtmlTextWriterStyle.Display, "table");
                tbl_CargoRelease.Style.Add(HtmlTextWriterStyle.Display, "none");
                trGrdRelease.Style.Add(HtmlTextWriterStyle.Display, "table-row");
                trGrdCargoRelease.Style.Add(HtmlTextWriterStyle.Display, "none");

                FillGrd();
            }
            else
            {
                tbl_Release.Style.Add(HtmlTextWriterStyle.Display, "none");
                tbl_CargoRelease.Style.Add(HtmlTextWriterStyle.Display, "table");
                trGrdRelease.Style.Add(HtmlTextWriterStyle.Display, "none");
                trGrdCargoRelease.Style.Add(HtmlTextWriterStyle.Display, "table-row");
                FillGrdCargoRelease();
            }

        }

        protected void btnValUbicacionCargoRelease_Click(object sender, EventArgs e)
        {
            // the location picked in ConsultarUbicaciones (its id posted as the argument), else the number typed in the box
            UbicacionBLL ubicacionBLL = new UbicacionBLL(getLoginInfo());
            int idUbicacion;
            if (!int.TryParse(Request.Params[postEventArgumentID], out idUbicacion))
                idUbicacion = ubicacionBLL.SelectLocationByNumber(txtUbicacionCargoRelease.Text.Trim());
            Ubicacion ubi = ubicacionBLL.Select(idUbicacion);
            // With no location found, the hidden id becomes "-1", the description is cleared, the
            // not-found error is shown and the typed text is kept. A found location sets all four
            // from the location record.
            hdnIdUbicacionDestinoCargoRelease.Value = ubi != null ? ubi.IdUbicacion.ToString() : "-1";
            lblDestinyLocationDescCargoRelease.Text = ubi != null ? ubi.Descripcion : string.Empty;
            lblErrors.Text = ubi != null ? string.Empty : Errors.LocationNotFound;
            txtUbicacionCargoRelease.Text = ubi != null ? ubi.NumeroUbicacion : txtUbicacionCargoRelease.Text;
        }

        protected void btnApplyFilterCargoRelease_OnClick(object sender, EventArgs e)
        {
            FillGrdCargoRelease();
        }

        protected void btnClearFilterCargoRelease_OnClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reports the cargo release search control's validation result in lblErrors. An exception
        /// message is mapped through getSupplyTrackErrorMessage, and a missing object shows
        /// CargoReleaseNotFound. A successful lookup leaves lblErrors unchanged.
        /// </summary>
        protected void scCargoRelease_Validated(object sender, SupplyTrackSearchControlEventArgs<Objects.CargoRelease> e)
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
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Rebinds from lstCargo, keeping edits already made to other cargo rows.
        /// </summary>
        protected void grdCarrierCargoRelease_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            grdCarrierCargoRelease.EditIndex = -1;
            grdCarrierCargoRelease.DataSource = lstCargo;
            grdCarrierCargoRelease.DataBind();
        }

        /// <summary>
        /// Same as the release RowEditing, but the existing date is read from the literal in cell 4
        /// of the cargo grid.
        /// </summary>
        protected void grdCarrierCargoRelease_RowEditing(object sender, GridViewEditEventArgs e)
        {
            grdCarrierCargoRelease.EditIndex = e.NewEditIndex;
            grdCarrierCargoRelease.DataSource = lstCargo;
            grdCarrierCargoRelease.DataBind();

            // The column constant belongs to the release grid. The textbox is still found because
            // FindControl searches the whole row.
            TextBox txtDate = (TextBox)grdCarrierCargoRelease.Rows[e.NewEditIndex].Cells[grdCarrierRelease_ColumnCompaniaDestino].FindControl("txtConfirmationCargo");
            string date = ((DataBoundLiteralControl)grdCarrierCargoRelease.Rows[e.NewEditIndex].Cells[4].Controls[0]).Text.Trim();
            if (date != string.Empty)
                txtDate.Text = ((DataBoundLiteralControl)grdCarrierCargoRelease.Rows[e.NewEditIndex].Cells[4].Controls[0]).Text.Trim();
            
            else
                txtDate.Text = DateTime.Today.ToString("d");
        }

        /// <summary>
        /// Updates every cached cargo entry whose IdBLPackage equals the id shown in cell 1 of the
        /// edited row. Unlike the release grid, this matches by id across the whole list rather
        /// than by row position.
        /// </summary>
        protected void grdCarrierCargoRelease_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            int idPackSelected = int.Parse(((DataBoundLiteralControl)grdCarrierCargoRelease.Rows[grdCarrierCargoRelease.EditIndex].Cells[1].Controls[0]).Text.Trim());
            IList<CargoReleaseDetails> list = lstCargo;
            // If several entries share that package id, all of them receive the same confirmed
            // values.
            foreach (CargoReleaseDetails prelease in list)
            {
                if (prelease.IdBLPackage == idPackSelected)
                {
                    prelease.IdPackTypeConfirmed = int.Parse(((DropDownList)grdCarrierCargoRelease.Rows[grdCarrierCargoRelease.EditIndex].Cells[grdCarrierRelease_ColumnlblPackQty].FindControl("ddlPackageTypeCargo")).SelectedValue);
                    prelease.ConfirmedQty = int.Parse(((TextBox)grdCarrierCargoRelease.Rows[grdCarrierCargoRelease.EditIndex].Cells[grdCarrierRelease_ColumnConfirmedDate].FindControl("txtQtyPackConfirmationCargo")).Text);
                    prelease.PickConfirmationDate = DateTime.Parse(((TextBox)grdCarrierCargoRelease.Rows[grdCarrierCargoRelease.EditIndex].Cells[grdCarrierRelease_ColumnCompaniaDestino].FindControl("txtConfirmationCargo")).Text);
                    // Stores the chosen type's name for display and marks each matched entry
                    // ToConfirm so its checkbox is ticked after the rebind.
                    prelease.PackTypeConfirmed = PackageTypeDescription(prelease.IdPackTypeConfirmed).Name;
                    prelease.ToConfirm = true;
                }
            }
            grdCarrierCargoRelease.EditIndex = -1;
            grdCarrierCargoRelease.DataSource = list;
            grdCarrierCargoRelease.DataBind();
        }

        /// <summary>
        /// Refills the cargo grid from the database, replacing lstCargo and any pending edits in
        /// it.
        /// </summary>
        protected void grdCarrierCargoRelease_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdCarrierCargoRelease.PageIndex = e.NewPageIndex;
            FillGrdCargoRelease();
        }

        protected void grdCarrierCargoRelease_RowCommand(object sender, GridViewCommandEventArgs e)
        {
        }

        /// <summary>
        /// Decorates each cargo data row: exception styling on BtnEx, confirm checkbox from
        /// ToConfirm, padded pickup number, and the confirmed-or-mismatch state. Unlike the release
        /// grid, it has no invoice or release links.
        /// </summary>
        protected void grdCarrierCargoRelease_RowDataBound(object sender, GridViewRowEventArgs e)
        {

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                LoginInfo loginInfo = getLoginInfo();
                #region Excepcion

                int idCargoReleaseDetail = (((CargoReleaseDetails)e.Row.DataItem)).IdCargoReleaseDetail;

                ExceptionTrackBLL exceptionBLL = new ExceptionTrackBLL(loginInfo);
                // One BLL call per row. A critical exception and a normal exception set different
                // CSS classes on BtnEx.
                ExceptionTrack exception = exceptionBLL.SelectExceptionForCargoReleaseDetail(idCargoReleaseDetail);

                if (exception != null)
                {
                    if (exception.Critico)
                    {
                        ((Button)e.Row.FindControl("BtnEx")).CssClass = "ExceptionCriticalButton";
                    }
                    else
                    {
                        ((Button)e.Row.FindControl("BtnEx")).CssClass = "ExceptionOnButton";
                    }
                }

                #endregion

                // Pre-ticks cbConfirmCargo for entries marked ToConfirm by RowUpdating, so
                // btnConfirm saves them.
                CheckBox selectCheckBox = (CheckBox)e.Row.Cells[grdCarrierRelease_ColumnlblConfirmationDate].FindControl("cbConfirmCargo");
                selectCheckBox.Checked = ((CargoReleaseDetails)e.Row.DataItem).ToConfirm;

                #region PickUpLink
                int idPick = ((CargoReleaseDetails)e.Row.DataItem).IdPickupRequest;
                Label lblPickNumber = (Label)e.Row.Cells[6].FindControl("lblPickupNumber");
                // Pads the pickup id to at least five digits, for example 7 becomes "00007".
                lblPickNumber.Text = String.Format("{0:00000}", idPick);
                #endregion

                // Rows in edit mode carry the Edit flag and are skipped, so their edit controls
                // stay visible.
                if (e.Row.RowState == DataControlRowState.Normal || e.Row.RowState == DataControlRowState.Alternate)
                {
                    int idPickupConfirmation = (((CargoReleaseDetails)e.Row.DataItem)).IdPickupConfirmation;
                    int packQty = ((CargoReleaseDetails)e.Row.DataItem).PackQty;
                    int confirmedQty = ((CargoReleaseDetails)e.Row.DataItem).ConfirmedQty;
                    int idPackType = ((CargoReleaseDetails)e.Row.DataItem).IdPackType;
                    int idPackTypeConfirmed = ((CargoReleaseDetails)e.Row.DataItem).IdPackTypeConfirmed;
                    if (idPickupConfirmation > 0)
                    {
                        Button btnEdit = (Button)e.Row.FindControl("btnEditCargo");
                        CheckBox cbConfirm = (CheckBox)e.Row.FindControl("cbConfirmCargo");
                        Label lblMessageEdit = (Label)e.Row.FindControl("lblMessageEditCargo");
                        btnEdit.Visible = false;
                        cbConfirm.Visible = false;
                        lblMessageEdit.Visible = true;
                        // For cargo rows a mismatch shows plain NA text with no link. Matching
                        // quantity and pack type show Confirmed.
                        if (packQty != confirmedQty || idPackType != idPackTypeConfirmed)
                        {
                            lblMessageEdit.Text = SupplyTrack.Resources.SupplyTrack.NA;
                        }
                        else
                        {
                            lblMessageEdit.Text = SupplyTrack.Resources.SupplyTrack.Confirmed;
                        }
                    }
                }
            }
        }

    }
}
