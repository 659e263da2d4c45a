using System;

using System.Data;

using System.Configuration;

using System.Collections;

using System.Collections.Generic;

using System.IO;

using System.Web;

using System.Web.Security;

using System.Web.UI;

using System.Web.UI.WebControls;

using System.Web.UI.WebControls.WebParts;

using System.Web.UI.HtmlControls;

using Brimelor.Shared.Enums;

using SupplyTrack.Objects;

using SupplyTrack.MessageHandling;

using SupplyTrack.Exceptions;

using SupplyTrack.WEB.UserControls;

using SupplyTrack.Tools;



namespace SupplyTrack.WEB.Forms

{

    /// <summary>
    /// Page class whose members come in three parallel sets, one per mode, each with a filter
    /// builder, a grid filler and edit, update, cancel, paging and row-binding handlers, plus
    /// shared exception, scoring and notification helpers. Grid rows are read by cell position, so
    /// the column order in the markup is part of the contract: moving a column changes which id a
    /// handler parses.
    /// </summary>
    public class Pag_SaleCarrierSelection : SupplyTrackPage

    {

        #region Controls

            protected System.Web.UI.ScriptManager ScriptManager1;

            protected HtmlGenericControl h1Title;

            protected Button btnClearFields;

            protected Label lblErrors;

            /// <summary>
            /// Row shown or hidden around updates: the RowUpdating handlers hide it, and
            /// btnApply_Click and cancelEdit show it again.
            /// </summary>
            protected HtmlTableRow trRadioButtonRelease;

            protected RadioButtonList rblPickupType;

            /// <summary>
            /// Mode marker read by the clear, cancel, apply and scoring code: "release", "cargo" or
            /// "orderClosed". A hidden field posts back with the form, so the mode survives between
            /// requests; any other value makes btnClearAllFilters_Click and btnApply_Click do
            /// nothing, while cancelEdit treats it like "orderClosed" and GetCompanyToPunctuate
            /// like cargo.
            /// </summary>
            protected HiddenField hdnRelease_Cargo;

            /// <summary>
            /// Row holding rblOptions, which switches between releases and closed orders; it is
            /// hidden in cargo mode and during updates.
            /// </summary>
            protected HtmlTableRow trOptions;

            protected RadioButtonList rblOptions;

            protected HtmlTableRow trFilters;

            protected SupplyTrackSearchRelease ctrlSearchRelease;

            protected TextBox txtReleaseDate;

            /// <summary>
            /// A SelectedDate of DateTime.MinValue on this calendar means no release date filter;
            /// GetFilters turns it into null.
            /// </summary>
            protected DrameTec.Calendar2.Calendar dteRelease;

            protected AjaxControlToolkit.MaskedEditExtender meeReleaseDate;

            protected SupplyTrackSearchLocation ctrlSearchLocation;

            protected TextBox txtConfirmedDate;

            protected DrameTec.Calendar2.Calendar dteConfirmed;

            protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;

            protected SupplyTrackSearchPartModel ctrlSearchPartModel;

            protected DropDownList cmbFilterCarrier;

            protected CheckBox chkOnlyEditable;

            protected Button btnApplyFilter;

            protected HtmlTableRow trFiltersWarehouse;

            protected SupplyTrackSearchCargoRelease scCargoRelease;

            protected TextBox txtCargoReleaseDate;

            protected DrameTec.Calendar2.Calendar dteCargoRelease;

            protected AjaxControlToolkit.MaskedEditExtender meeCargoReleaseDate;

            protected SupplyTrackSearchPartModel ctrlSearchPartModelCargoRelease;

            protected TextBox txtConfirmedDateCargoRelease;

            protected DrameTec.Calendar2.Calendar dteConfirmedCargoRelease;

            protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender3;

            protected SupplyTrackSearchLocation stSearchLocationCargo;

            protected DropDownList cmbFilterCarrierCargoRelease;

            protected CheckBox chkOnlyEditableCargoRelease;

            protected Button btnApplyFilterCargoRelease;

            protected HtmlTableRow trFiltersOrderClosed;

            protected SupplyTrackSearchOrder ctrlSearchOrder;

            protected SupplyTrackSearchInvoice ctrlSearchInvoice;

            protected SupplyTrackSearchLocation ctrlSearchLocationOrderClosed;

            /// <summary>
            /// Text that GetFiltersOrderClosed parses as the delivery date; unlike the other date
            /// filters, the calendar's value is not read.
            /// </summary>
            protected TextBox txtDeliveryDate;

            protected DrameTec.Calendar2.Calendar calDeliveryDate;

            protected AjaxControlToolkit.MaskedEditExtender meeDeliveryDate;

            protected DropDownList ddlCarrierOrderClosed;

            protected Button btnApplyFilterOrderClosed;

            /// <summary>
            /// Exception panel: the cause, cause factor, critical flag and observations entered
            /// here feed the apply methods. ShowException makes it visible and hides every filter
            /// and grid row.
            /// </summary>
            protected HtmlTableRow trException;

            /// <summary>
            /// Causes bound from CausaBLL with IdCausa as value, plus an all-items entry of -1
            /// appended last. The apply methods pass its value as the exception's origin reason,
            /// and SetPunctuation loads the Causa with this id to get the evaluation criterion for
            /// the score.
            /// </summary>
            protected DropDownList ddlCausa;

            protected CompareValidator cmvCausa;

            /// <summary>
            /// Cause factors with IdCauseFactor values and the same -1 entry. The apply methods
            /// store the value as the destination reason; SetPunctuation and GetCompanyToPunctuate
            /// load the factor again by this id and use its IdActor to decide whether a company
            /// gets scored, and which one.
            /// </summary>
            protected DropDownList DropDownCauseFactor;

            protected CompareValidator CmvCauseFactor;

            /// <summary>
            /// Critical flag stored on the exceptions the apply methods insert; the row binders
            /// then show ExceptionCriticalButton instead of ExceptionOnButton.
            /// </summary>
            protected CheckBox chkCritical;

            /// <summary>
            /// Free text saved as the observations of every exception inserted from the panel.
            /// </summary>
            protected TextBox txtObservations;

            protected Button btnApply;

            protected Button btnCancel;

            protected Label lblMessageCritical;

            protected HtmlTableRow trGrid;

            /// <summary>
            /// Release grid. Handlers read cell 0 as the release detail id, cell 1 as the release
            /// id and cell 2 as the current carrier id, and find cmbSelectCarrier in the edit row;
            /// BtnEx, btnEdit and lblMessageEdit are set per row in grdCarrierRelease_RowDataBound.
            /// </summary>
            protected GridView grdCarrierRelease;

            protected HtmlTableRow trGridCargoRelease;

            /// <summary>
            /// Cargo release grid: cell 0 is read as the cargo release detail id and cell 2 as the
            /// current carrier id; its edit row holds cmbSelectCarrierCargoRelease.
            /// </summary>
            protected GridView grdCarrierCargoRelease;

            protected HtmlTableRow trGridOrderClosed;

            /// <summary>
            /// Closed-order grid, one row per invoice: cell 0 is the invoice id and cell 1 the
            /// current carrier id, IdInvoice is also a data key, and each row hosts a nested
            /// grdDetails filled with the invoice's details.
            /// </summary>
            protected GridView grdCarrierOrderClosed;

        #endregion



        #region Properties

            /// <summary>
            /// Release id of the row being applied, kept in ViewState. applyRelease sets it from
            /// cell 1 of the edit row before scoring, because GetCompanyToPunctuate reads it in
            /// release mode; GetSuppliersRelease reads it too.
            /// </summary>
            protected int IdRelease

            {

                // ViewState returns an object, so the value is turned back into an int through its
                // string form; an unset entry reads as -1.
                get { return ViewState["IdRelease"] != null ? int.Parse(ViewState["IdRelease"].ToString()) : -1; }

                // Non-positive ids are stored as -1, so -1 is the single no-value marker: setting
                // 0 or -5 both read back as -1.
                set { ViewState["IdRelease"] = value > 0 ? value : -1; }

            }

            /// <summary>
            /// Carrier that receives the cancelled-pickup notice. A RowUpdating handler sets it
            /// before ShowException, and the apply method of the same mode reads it on the later
            /// postback from btnApply, which is why it lives in ViewState and not in a field that
            /// resets each request.
            /// </summary>
            protected int IdPreviousCarrier

            {

                get { return ViewState["IdPreviousCarrier"] != null ? int.Parse(ViewState["IdPreviousCarrier"].ToString()) : -1; }

                set { ViewState["IdPreviousCarrier"] = value > 0 ? value : -1; }

            }

        #endregion



        #region Load



            /// <summary>
            /// Runs setup on the first request only, because rebinding on every request would
            /// discard the selections posted back. FillCmbCarriers must run before FillGrd and
            /// FillCarrierOrderClosedGrd, since their filter builders int.Parse the carrier
            /// dropdowns' SelectedValue, which is empty until items are bound and would throw
            /// FormatException.
            /// </summary>
            protected void Page_Load(object sender, EventArgs e)

            {

                if (!Page.IsPostBack)

                {

                    FillCmbCarriers();

                    FillGrd();

                    loadCauses();

                    loadCauseFactor();

                    lblErrors.Text = string.Empty;

                    // The custom header text is set before the closed-order grid's first bind, so
                    // the header row built by that bind already carries it.
                    SetColumnNames();

                    FillCarrierOrderClosedGrd();

                }

            }



            /// <summary>
            /// Binds the carrier filter of each mode to a list from FillCarriers(true), so each
            /// dropdown starts with "----" (-1), then the without-carrier entry (-2), then the
            /// company's carriers. After binding, the first item, -1, is the selected value, which
            /// is also the value the clear methods reset to.
            /// </summary>
            protected void FillCmbCarriers()

            {

                // FillCarriers is called once per dropdown, and each call runs its own carrier
                // query.
                cmbFilterCarrier.DataSource = FillCarriers(true);

                cmbFilterCarrier.DataTextField = "RazonSocial";

                cmbFilterCarrier.DataValueField = "IdEntidad";

                cmbFilterCarrier.DataBind();



                cmbFilterCarrierCargoRelease.DataSource = FillCarriers(true);

                cmbFilterCarrierCargoRelease.DataTextField = "RazonSocial";

                cmbFilterCarrierCargoRelease.DataValueField = "IdEntidad";

                cmbFilterCarrierCargoRelease.DataBind();



                ddlCarrierOrderClosed.DataSource = FillCarriers(true);

                ddlCarrierOrderClosed.DataTextField = "RazonSocial";

                ddlCarrierOrderClosed.DataValueField = "IdEntidad";

                ddlCarrierOrderClosed.DataBind();

            }



            /// <summary>
            /// Fills ddlCausa in the login culture. Only SupplyTrackValidationException is caught
            /// and shown in lblErrors; on that path the all-items entry is not added, and any other
            /// exception propagates to the page.
            /// </summary>
            private void loadCauses()

            {

                try

                {

                    LoginInfo loginInfo = getLoginInfo();

                    SupplyTrack.BLL.CausaBLL rfcBLL = new SupplyTrack.BLL.CausaBLL(loginInfo);

                    Causa filter = new Causa();

                    rfcBLL.Culture = loginInfo.Culture;

                    filter.Culture = loginInfo.Culture;

                    string Culture = getLoginInfo().Culture;;



                    IList<Causa> riList =

                        rfcBLL.GetAllCausasLng(filter);



                    ddlCausa.DataSource = riList;

                    ddlCausa.DataTextField="description";

                    ddlCausa.DataValueField = "IdCausa";

                    ddlCausa.DataBind();

                    // Items.Add appends after the bound causes, so the all-items entry, value -1,
                    // sits at the end of the list yet is selected by the next line.
                    ddlCausa.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));

                    ddlCausa.SelectedValue = "-1";



                }

                catch (SupplyTrackValidationException valEx)

                {

                    lblErrors.Text = getSupplyTrackErrorMessage(valEx.Message);

                }

            }



            /// <summary>
            /// Fills DropDownCauseFactor straight from the data layer, taking the culture from
            /// Session["Culture"] instead of the login info; that session entry must be set, as
            /// ToString on a missing entry throws. Nothing is caught here, so a failure ends
            /// Page_Load's setup.
            /// </summary>
            private void loadCauseFactor()

            {

                IList<CauseFactor> riList =

                    new List<CauseFactor>();

                SupplyTrack.DAL.CauseFactorDAL rfcDAL = new SupplyTrack.DAL.CauseFactorDAL();

                CauseFactor filter = new CauseFactor();

                filter.Culture = Session["Culture"].ToString();



                riList = rfcDAL.Select(filter);



                DropDownCauseFactor.DataSource = riList;

                DropDownCauseFactor.DataSource = riList;

                DropDownCauseFactor.DataTextField = "description";

                DropDownCauseFactor.DataValueField = "IdCauseFactor";

                DropDownCauseFactor.DataBind();

                // As with the causes, the -1 entry is appended after the bound factors and then
                // selected, so -1 is the initial selection of the panel's factor list.
                DropDownCauseFactor.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));



                DropDownCauseFactor.SelectedValue = "-1";

            }



            /// <summary>
            /// Replaces the text of column 5 of grdCarrierOrderClosed with an HTML table holding
            /// two headings, part number at 35% and description at 65% width, both from resource
            /// strings. The column is addressed by position, so reordering the grid's columns moves
            /// this header onto another column.
            /// </summary>
            private void SetColumnNames()

            {

                //*******************Grid*****************************



                grdCarrierOrderClosed.Columns[5].HeaderText = "<div><table style=\"width:100%;\" CellSpacing=\"0\">"

                                                        +"<tr align=\"center\" style=\"color:#0c1a35;background-image=~/WEB/Resources/GridStyle/header2.gif;font-weight:bold;\">"

                                                        + "<th scope=\"col\" width=\"35%\" class=\"HeaderRightBorder\">" + Resources.SupplyTrack.PartNumber + "</th>"

                                                        + "<th scope=\"col\" width=\"65%\" class=\"HeaderRightBorder\">" + Resources.SupplyTrack.Description + "</th>"

                                                        + "</tr></table></div>";

            }

        #endregion



        #region Button Click

            /// <summary>
            /// Clears the filters of the current mode. Release mode also leaves edit mode before
            /// refilling, cargo mode refills without touching the edit index, and closed-order mode
            /// only clears the inputs, so its grid keeps its rows until the next filter apply or
            /// refill.
            /// </summary>
            protected void btnClearAllFilters_Click(object sender, EventArgs e)

            {

                if (hdnRelease_Cargo.Value == "release")

                {

                    // EditIndex is reset before FillGrd because binding keeps the current edit
                    // index; without it the refilled grid would still render a row in edit mode,
                    // which may now be a different record.
                    grdCarrierRelease.EditIndex = -1;

                    ClearFilters();

                    FillGrd();

                }

                else if (hdnRelease_Cargo.Value == "cargo")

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
            /// Resets the release filters. Both calendars go to DateTime.MinValue, which GetFilters
            /// turns into a null date, the carrier goes to -1, the "----" entry, and the
            /// only-editable box to off, so the next FillGrd sends OnlyAuthorized 0.
            /// </summary>
            protected void ClearFilters()

            {

                ctrlSearchRelease.Clear();

                ctrlSearchPartModel.Clear();

                ctrlSearchLocation.Clear();

                txtReleaseDate.Text = string.Empty;

                txtConfirmedDate.Text = string.Empty;

                dteConfirmed.SelectedDate = DateTime.MinValue;

                dteRelease.SelectedDate = DateTime.MinValue;

                cmbFilterCarrier.SelectedValue = "-1";

                chkOnlyEditable.Checked = false;

            }



            /// <summary>
            /// Same reset for the cargo release filters read by GetFiltersCargoRelease.
            /// </summary>
            protected void ClearFiltersCargoRelease()

            {

                scCargoRelease.Clear();

                ctrlSearchPartModelCargoRelease.Clear();

                stSearchLocationCargo.Clear();

                txtCargoReleaseDate.Text = string.Empty;

                txtConfirmedDateCargoRelease.Text = string.Empty;

                dteConfirmedCargoRelease.SelectedDate = DateTime.MinValue;

                dteCargoRelease.SelectedDate = DateTime.MinValue;

                cmbFilterCarrierCargoRelease.SelectedValue = "-1";

                chkOnlyEditableCargoRelease.Checked = false;

            }

            /// <summary>
            /// new DateTime() equals DateTime.MinValue. The closed-order filter reads the delivery
            /// date from txtDeliveryDate, so emptying that text box is what removes the date from
            /// GetFiltersOrderClosed.
            /// </summary>
            protected void ClearFiltersOrderClosed()

            {

                ctrlSearchInvoice.Clear();

                ctrlSearchOrder.Clear();

                ctrlSearchLocationOrderClosed.Clear();

                txtDeliveryDate.Text = string.Empty;

                calDeliveryDate.SelectedDate = new DateTime();

                ddlCarrierOrderClosed.SelectedValue = "-1";

            }



            /// <summary>
            /// Switches between release and cargo modes. "Company" sets mode "release", shows the
            /// release filters, grid and options row and forces rblOptions back to "Release" so the
            /// two lists agree; any other value sets mode "cargo", shows the warehouse filters and
            /// cargo grid and hides the options and closed-order rows. Each branch refills the grid
            /// it shows with the filters currently entered.
            /// </summary>
            protected void rblPickupType_OnSelectedIndexChanged(object sender, EventArgs e)

            {

                lblErrors.Text = string.Empty;

                if (rblPickupType.SelectedValue == "Company")

                {

                    hdnRelease_Cargo.Value = "release";

                    trFilters.Visible = true;

                    trGrid.Visible = true;

                    trFiltersWarehouse.Visible = false;

                    trGridCargoRelease.Visible = false;

                    trOptions.Visible = true;

                    rblOptions.SelectedValue = "Release";

                    FillGrd();

                    trGridOrderClosed.Visible = false;

                }

                else

                {

                    hdnRelease_Cargo.Value = "cargo";

                    trFilters.Visible = false;

                    trGrid.Visible = false;

                    trFiltersWarehouse.Visible = true;

                    trGridCargoRelease.Visible = true;

                    FillGrdCargoRelease();

                    trOptions.Visible = false;

                    trFiltersOrderClosed.Visible = false;

                    trGridOrderClosed.Visible = false;

                }

            }

            /// <summary>
            /// Switches between release and closed-order modes. "Release" also forces rblPickupType
            /// to "Company" and shows its row; any other value sets mode "orderClosed" and refills
            /// the closed-order grid. lblErrors is cleared first so messages from the previous mode
            /// do not carry over.
            /// </summary>
            protected void rblOptions_OnSelectedIndexChanged(object sender, EventArgs e)

            {

                lblErrors.Text = string.Empty;

                if (rblOptions.SelectedValue == "Release")

                {

                    trRadioButtonRelease.Visible = true;

                    rblPickupType.SelectedValue = "Company";

                    trFilters.Visible = true;

                    trGrid.Visible = true;

                    FillGrd();

                    trFiltersWarehouse.Visible = false;

                    trGridCargoRelease.Visible = false;

                    trGridOrderClosed.Visible = false;

                    trFiltersOrderClosed.Visible = false;

                    hdnRelease_Cargo.Value = "release";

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

                }

            }



            /// <summary>
            /// Builds a carrier dropdown source: the carriers of the login company, then two
            /// placeholders inserted at the front. The without-carrier entry (-2) goes in first
            /// when IncludeEmpty is true, then "----" (-1) is inserted ahead of it, so with
            /// carriers A, B and C the result is "----", the without-carrier entry, A, B, C; with
            /// IncludeEmpty false it is "----", A, B, C. The placeholders are added to the list
            /// Select returned.
            /// </summary>
            protected IList<SupplyTrack.Objects.Transportista> FillCarriers(bool IncludeEmpty)

            {

                LoginInfo _LoginInfo = getLoginInfo();

                SupplyTrack.BLL.TransportistaBLL blTransporter = new SupplyTrack.BLL.TransportistaBLL(_LoginInfo);

                SupplyTrack.Objects.EntidadFinder filter = new SupplyTrack.Objects.EntidadFinder();

                filter.IdCompania = _LoginInfo.IdCompany;



                IList<SupplyTrack.Objects.Transportista> list = blTransporter.Select(filter);

                SupplyTrack.Objects.Transportista first = new Transportista();

                first.RazonSocial = "----";

                first.IdEntidad = -1;



                SupplyTrack.Objects.Transportista empty = new Transportista();

                empty.RazonSocial = "--" + Resources.SupplyTrack.WithoutCarrier + "--";

                empty.IdEntidad = -2;

                if (IncludeEmpty) list.Insert(0, empty);



                list.Insert(0, first);



                return list;

            }



            /// <summary>
            /// Leaves edit mode for the current mode: hides the exception panel, shows that mode's
            /// filter, grid and selector rows, resets the grid's EditIndex and refills it. It
            /// serves the release and cargo grids' cancel events, btnCancelException_Click and the
            /// end of the release and cargo RowUpdating handlers.
            /// </summary>
            protected void cancelEdit()

            {

                if (hdnRelease_Cargo.Value == "release")

                {

                    trException.Visible = false;

                    trFilters.Visible = true;

                    trGrid.Visible = true;

                    grdCarrierRelease.EditIndex = -1;

                    trRadioButtonRelease.Visible = true;

                    trOptions.Visible = true;

                    FillGrd();

                }

                else if (hdnRelease_Cargo.Value == "cargo")

                {

                    trException.Visible = false;

                    trFiltersWarehouse.Visible = true;

                    trGridCargoRelease.Visible = true;

                    grdCarrierCargoRelease.EditIndex = -1;

                    // The cargo branch leaves trOptions hidden, matching cargo mode, where
                    // rblPickupType_OnSelectedIndexChanged hides it.
                    trRadioButtonRelease.Visible = true;

                    FillGrdCargoRelease();

                }

                else

                {

                    // Any value other than "release" or "cargo" lands here and restores the
                    // closed-order rows.
                    trException.Visible = false;

                    trFiltersOrderClosed.Visible = true;

                    trRadioButtonRelease.Visible = true;

                    trOptions.Visible = true;

                    trGridOrderClosed.Visible = true;

                    grdCarrierOrderClosed.EditIndex = -1;

                    FillCarrierOrderClosedGrd();

                }

            }



            /// <summary>
            /// Reapplies the release filters; EditIndex and PageIndex are left as they are, so an
            /// open edit row stays open after the refill.
            /// </summary>
            protected void btnApplyFilter_OnClick(object sender, EventArgs e)

            {

                FillGrd();

            }

        #endregion



        #region Methods



            /// <summary>
            /// Queries the release rows for the current filters and binds them. Binding uses the
            /// grid's current PageIndex and EditIndex, so handlers set those before calling this
            /// method.
            /// </summary>
            protected void FillGrd()

            {

                SaleCarrierSelection filter = GetFilters();

                SupplyTrack.BLL.SaleCarrierSelectionBLL propertyBL = new SupplyTrack.BLL.SaleCarrierSelectionBLL(getLoginInfo());

                IList<SaleCarrierSelection> list = new List<SaleCarrierSelection>();

                list = propertyBL.SelectSaleCarrierRelease(filter);



                grdCarrierRelease.DataSource = list;

                grdCarrierRelease.DataBind();

            }



            /// <summary>
            /// Builds the release filter from the controls. The company's event cancellation time
            /// is read from settings on each call and sent with the filter; unset calendars
            /// (DateTime.MinValue) become null dates, and the carrier value is parsed as an int,
            /// placeholders -1 and -2 included.
            /// </summary>
            protected SaleCarrierSelection GetFilters()

            {

                LoginInfo loginInfo = getLoginInfo();

                SaleCarrierSelection filter = new SaleCarrierSelection();

                SupplyTrack.BLL.SettingsBLL settingsBLL = new SupplyTrack.BLL.SettingsBLL(loginInfo);

                double eventCancellationTime = settingsBLL.SelectEventCancellationTime(loginInfo.IdCompany);



                filter.ReleaseNumber = ctrlSearchRelease.ReferenceNumber;

                filter.ReleaseDate = dteRelease.SelectedDate == DateTime.MinValue ? (DateTime?)null : dteRelease.SelectedDate;                

                filter.NumeroParteCompania = ctrlSearchPartModel.ReferenceNumber;

                filter.IdDestinationLocation = ctrlSearchLocation.ObjectId;

                filter.ConfirmedDate = dteConfirmed.SelectedDate == DateTime.MinValue ? (DateTime?)null : dteConfirmed.SelectedDate; 

                filter.IdCarrier = int.Parse(cmbFilterCarrier.SelectedValue);

                filter.OnlyAuthorized = chkOnlyEditable.Checked ? 1 : 0;

                filter.EventCancellationTime = eventCancellationTime;



                return filter;

            }



            /// <summary>
            /// Cancel on the release grid goes through cancelEdit, which acts on the mode in
            /// hdnRelease_Cargo rather than on this grid directly.
            /// </summary>
            protected void grdCarrierRelease_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)

            {

                cancelEdit();

            }



            /// <summary>
            /// Opens a release row for editing and preselects its carrier. The grid is rebound with
            /// the new EditIndex first, because the edit template's cmbSelectCarrier exists only
            /// after that bind. With DefaultCarrierOnRelease on, the stored default for the detail
            /// id in cell 0 wins when its id is positive and its expiration is not before now, or
            /// is DateTime.MinValue, which counts as no expiry; otherwise the carrier id shown in
            /// cell 2 is selected.
            /// </summary>
            protected void grdCarrierRelease_RowEditing(object sender, GridViewEditEventArgs e)

            {

                try

                {

                    grdCarrierRelease.EditIndex = e.NewEditIndex;

                    FillGrd();

                    // A table cell is not a naming container, so FindControl resolves the id
                    // within the whole row; the cell index only has to exist in the row.
                    DropDownList cmbSelectCarrier = (DropDownList)grdCarrierRelease.Rows[e.NewEditIndex].Cells[11].FindControl("cmbSelectCarrier");

                    SupplyTrack.BLL.SettingsBLL settingBL = new SupplyTrack.BLL.SettingsBLL(getLoginInfo());

                    if (settingBL.SelectColumnValueFromSettinsByColumnNameBool("DefaultCarrierOnRelease").BoolResult)

                    {

                        SupplyTrack.BLL.CarrierReleaseBLL carrierReleaseBL = new SupplyTrack.BLL.CarrierReleaseBLL(getLoginInfo());

                        // Column 0 renders as bound literal text, so the id is taken from the
                        // cell's DataBoundLiteralControl and trimmed before parsing; a non-numeric
                        // cell throws FormatException.
                        int idRelease = int.Parse(((System.Web.UI.DataBoundLiteralControl)(grdCarrierRelease.Rows[e.NewEditIndex].Cells[0].Controls[0])).Text.Trim());

                        CarrierRelease cr = carrierReleaseBL.SelectDefaultCarrier(idRelease);

                        if (cr != null)

                        {

                            if (cr.IdCarrier > 0)

                            {

                                // Example: an expiration of yesterday fails both tests and falls
                                // through to the cell 2 carrier, while DateTime.MinValue passes as
                                // no expiry.
                                if (cr.ExpirationCarrier >= DateTime.Now || cr.ExpirationCarrier == DateTime.MinValue)

                                {

                                    cmbSelectCarrier.SelectedValue = cr.IdCarrier.ToString();

                                    // Returning here keeps the default from being overwritten by
                                    // the cell 2 fallback below.
                                    return;

                                }

                            }

                        }

                    }

                    // Fallback: select the carrier id the row already shows. DropDownList rejects
                    // a value that is not among its items, so an id missing from the edit
                    // template's list throws ArgumentOutOfRangeException.
                    cmbSelectCarrier.SelectedValue = ((System.Web.UI.DataBoundLiteralControl)(grdCarrierRelease.Rows[e.NewEditIndex].Cells[2].Controls[0])).Text.Trim();

                }

                catch (Exception ex)

                {

                    throw ex;

                }

            }

            /// <summary>
            /// Saves the carrier chosen in the release edit row or diverts to the exception path.
            /// currCarrier is the dropdown choice, releaseNum the detail id in cell 0 and
            /// CarrierAnt the carrier shown in cell 2.
            /// </summary>
            protected void grdCarrierRelease_RowUpdating(object sender, GridViewUpdateEventArgs e)

            {

                // The selector rows are hidden up front; cancelEdit and btnApply_Click are what
                // show them again.
                trRadioButtonRelease.Visible = false;

                trOptions.Visible = false;

                // Cell 10 is used here; since FindControl looks the id up across the row, the
                // dropdown is found from any existing cell.
                int currCarrier = int.Parse(((System.Web.UI.WebControls.DropDownList)(this.grdCarrierRelease.Rows[this.grdCarrierRelease.EditIndex].Cells[10].FindControl("cmbSelectCarrier"))).SelectedValue);



                int releaseNum = int.Parse(((System.Web.UI.DataBoundLiteralControl)(grdCarrierRelease.Rows[grdCarrierRelease.EditIndex].Cells[0].Controls[0])).Text.Trim());

                int CarrierAnt = -1;

                // TryParse overwrites the -1 default with 0 on failure, so an empty carrier cell
                // and a zero id both fail the CarrierAnt > 0 test used when the setting is off.
                int.TryParse(((System.Web.UI.DataBoundLiteralControl)(grdCarrierRelease.Rows[grdCarrierRelease.EditIndex].Cells[2].Controls[0])).Text.Trim(), out CarrierAnt);

                SupplyTrack.BLL.CarrierReleaseBLL carrierRelBL = new SupplyTrack.BLL.CarrierReleaseBLL(getLoginInfo());

                // The default is fetched before the setting is checked; it is only consulted when
                // DefaultCarrierOnRelease is on.
                CarrierRelease cr = carrierRelBL.SelectDefaultCarrier(releaseNum);

                // With the setting on, the stored default decides: no default or a non-positive
                // default id saves directly; a default equal to the choice saves when unexpired
                // and otherwise alerts; a different default goes to the exception path. With the
                // setting off, a change away from a positive previous carrier goes to the
                // exception path and anything else saves.
                if (new SupplyTrack.BLL.SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("DefaultCarrierOnRelease").BoolResult)

                {

                    //------get the carrier selected

                    if (cr != null)

                    {

                        if (cr.IdCarrier > 0)

                        {

                            if (cr.IdCarrier == currCarrier)

                            {

                                if (cr.ExpirationCarrier == DateTime.MinValue || cr.ExpirationCarrier >= DateTime.Now)

                                {

                                    // Save sequence: write the carrier, look up existing pickup
                                    // requests for the detail, call Update with an object carrying
                                    // only IdReleaseDetail when any exist, and only afterwards set
                                    // date, login and company and Insert the same object. The id
                                    // Insert returns is the request number that the notification
                                    // puts in its subject and body.
                                    carrierRelBL.UpdateCarrierRelease(currCarrier, releaseNum);

                                    LoginInfo logInfo = getLoginInfo();

                                    SupplyTrack.Objects.PickupRequest pick = new SupplyTrack.Objects.PickupRequest();

                                    SupplyTrack.Objects.PickupRequestFinder pickFilter = new SupplyTrack.Objects.PickupRequestFinder();

                                    IList<SupplyTrack.Objects.PickupRequest> pickList = new List<SupplyTrack.Objects.PickupRequest>();

                                    SupplyTrack.BLL.PickupRequestBLL pickblL = new SupplyTrack.BLL.PickupRequestBLL(logInfo);



                                    pickFilter.IdReleaseDetail = releaseNum;



                                    pickList = pickblL.Select(pickFilter);

                                    pick.IdReleaseDetail = releaseNum;



                                    if (pickList.Count > 0)

                                    {

                                        // Update runs before Date, Login and IdCompany are set, so
                                        // at that point the object carries just the release detail
                                        // id.
                                        pickblL.Update(pick);

                                    }



                                    pick.Date = DateTime.Now;

                                    pick.Login = logInfo.Login;

                                    pick.IdCompany = logInfo.IdCompany;

                                    int idReq = -1;

                                    idReq = pickblL.Insert(pick);

                                    //---Enviar notificacion

                                    SendPickUpRequest(currCarrier, releaseNum, idReq);

                                    // Leaving edit mode before FillGrd makes the refill render the
                                    // row read-only.
                                    grdCarrierRelease.EditIndex = -1;

                                    FillGrd();

                                }

                                else

                                {

                                    // Expired default that matches the choice: nothing is saved; a
                                    // startup script shows the expiration alert once the response
                                    // loads, and the grid is refilled.
                                    string s = "alert('" + Resources.SupplyTrack.CarrierExpiration + "');";

                                    ScriptManager.RegisterStartupScript(this, GetType(), "ExpiredCarrier", s, true);

                                    FillGrd();

                                }



                            }

                            else

                            {

                                // The newly chosen carrier is kept in ViewState for the apply
                                // step, and the mode is set to release before ShowException hides
                                // the grids.
                                IdPreviousCarrier = currCarrier;

                                //update exception

                                hdnRelease_Cargo.Value = "release";

                                ShowException();



                            }

                        }

                        else

                        {

                            // A default without a positive id does not constrain the choice, so
                            // the carrier is saved as in the matching case.
                            carrierRelBL.UpdateCarrierRelease(currCarrier, releaseNum);

                            LoginInfo logInfo = getLoginInfo();

                            SupplyTrack.Objects.PickupRequest pick = new SupplyTrack.Objects.PickupRequest();

                            SupplyTrack.Objects.PickupRequestFinder pickFilter = new SupplyTrack.Objects.PickupRequestFinder();

                            IList<SupplyTrack.Objects.PickupRequest> pickList = new List<SupplyTrack.Objects.PickupRequest>();

                            SupplyTrack.BLL.PickupRequestBLL pickblL = new SupplyTrack.BLL.PickupRequestBLL(logInfo);



                            pickFilter.IdReleaseDetail = releaseNum;



                            pickList = pickblL.Select(pickFilter);

                            pick.IdReleaseDetail = releaseNum;



                            if (pickList.Count > 0)

                            {

                                pickblL.Update(pick);

                            }



                            pick.Date = DateTime.Now;

                            pick.Login = logInfo.Login;

                            pick.IdCompany = logInfo.IdCompany;

                            int idReq = -1;

                            idReq = pickblL.Insert(pick);

                            //---Enviar notificacion

                            SendPickUpRequest(currCarrier, releaseNum, idReq);

                            grdCarrierRelease.EditIndex = -1;

                            FillGrd();

                        }

                    }

                    else

                    {

                        // No default is stored for this detail, so the choice is saved directly.
                        carrierRelBL.UpdateCarrierRelease(currCarrier, releaseNum);

                        LoginInfo logInfo = getLoginInfo();

                        SupplyTrack.Objects.PickupRequest pick = new SupplyTrack.Objects.PickupRequest();

                        SupplyTrack.Objects.PickupRequestFinder pickFilter = new SupplyTrack.Objects.PickupRequestFinder();

                        IList<SupplyTrack.Objects.PickupRequest> pickList = new List<SupplyTrack.Objects.PickupRequest>();

                        SupplyTrack.BLL.PickupRequestBLL pickblL = new SupplyTrack.BLL.PickupRequestBLL(logInfo);

                        int idReq = -1;

                        pickFilter.IdReleaseDetail = releaseNum;



                        pickList = pickblL.Select(pickFilter);

                        pick.IdReleaseDetail = releaseNum;



                        if (pickList.Count > 0)

                        {

                            pickblL.Update(pick);

                        }



                        pick.Date = DateTime.Now;

                        pick.Login = logInfo.Login;

                        pick.IdCompany = logInfo.IdCompany;



                        idReq = pickblL.Insert(pick);

                        //---Enviar notificacion

                        SendPickUpRequest(currCarrier, releaseNum, idReq);

                        grdCarrierRelease.EditIndex = -1;

                        FillGrd();

                    }

                }

                else

                {

                    // Setting off: only a change away from a positive carrier already shown in
                    // cell 2 needs an exception. Example: CarrierAnt 7 and choice 9 go to the
                    // exception path with 7 kept as the previous carrier; CarrierAnt 0 and choice
                    // 9 save directly.
                    if (CarrierAnt > 0 && currCarrier != CarrierAnt)

                    {

                        IdPreviousCarrier = CarrierAnt;

                        //update exception

                        hdnRelease_Cargo.Value = "release";

                        ShowException();

                    }

                    else

                    {

                        carrierRelBL.UpdateCarrierRelease(currCarrier, releaseNum);

                        LoginInfo logInfo = getLoginInfo();

                        SupplyTrack.Objects.PickupRequest pick = new SupplyTrack.Objects.PickupRequest();

                        SupplyTrack.Objects.PickupRequestFinder pickFilter = new SupplyTrack.Objects.PickupRequestFinder();

                        IList<SupplyTrack.Objects.PickupRequest> pickList = new List<SupplyTrack.Objects.PickupRequest>();

                        SupplyTrack.BLL.PickupRequestBLL pickblL = new SupplyTrack.BLL.PickupRequestBLL(logInfo);



                        int idReq = -1;

                        pickFilter.IdReleaseDetail = releaseNum;



                        pickList = pickblL.Select(pickFilter);

                        pick.IdReleaseDetail = releaseNum;



                        if (pickList.Count > 0)

                        {

                            pickblL.Update(pick);

                        }



                        pick.Date = DateTime.Now;

                        pick.Login = logInfo.Login;

                        pick.IdCompany = logInfo.IdCompany;



                        idReq = pickblL.Insert(pick);

                        //---Enviar notificacion

                        SendPickUpRequest(currCarrier, releaseNum, idReq);

                        grdCarrierRelease.EditIndex = -1;

                        FillGrd();

                    }

                }

                // Every branch ends here with a null event argument, which the cancel handler does
                // not read; cancelEdit then acts on whatever mode hdnRelease_Cargo now holds,
                // resetting the edit index and refilling.
                grdCarrierRelease_RowCancelingEdit(sender, null);



            }



            /// <summary>
            /// Paging stores the new index and rebinds, because a grid bound through DataSource has
            /// to be bound again to show another page.
            /// </summary>
            protected void grdCarrierRelease_PageIndexChanging(Object sender, GridViewPageEventArgs e)

            {

                grdCarrierRelease.PageIndex = e.NewPageIndex;

                FillGrd();

            }



            /// <summary>
            /// Decorates each release data row. A display row makes four business-layer calls, for
            /// its exception, its release detail, the settings and its related transport document,
            /// so the cost grows with the page size.
            /// </summary>
            protected void grdCarrierRelease_RowDataBound(object sender, GridViewRowEventArgs e)

            {

                if (e.Row.RowType == DataControlRowType.DataRow)

                {

                    //Exceptions icon

                    int idRelease = ((SupplyTrack.Objects.SaleCarrierSelection)e.Row.DataItem).IdReleaseDetail;

                    SupplyTrack.BLL.ExceptionTrackBLL exceptionBLL

                        = new SupplyTrack.BLL.ExceptionTrackBLL(getLoginInfo());

                    // An exception for the detail sets BtnEx's class: critical gets
                    // ExceptionCriticalButton and any other ExceptionOnButton; with none, the
                    // template's class is kept.
                    SupplyTrack.Objects.ExceptionTrack exceptionObj = exceptionBLL.SelectReleaseDetailException(idRelease);



                    if (exceptionObj != null)

                    {

                        if (exceptionObj.Critico)

                        {

                            ((Button)e.Row.Cells[3].FindControl("BtnEx")).CssClass = "ExceptionCriticalButton";

                        }

                        else

                        {

                            ((Button)e.Row.Cells[3].FindControl("BtnEx")).CssClass = "ExceptionOnButton";

                        }

                    }



                    // RowState is a flag set, so an edit row (Edit, or Alternate|Edit) fails both
                    // equality tests and keeps its edit controls; only plain and alternate display
                    // rows are checked.
                    if ((e.Row.RowState == DataControlRowState.Normal) ||

                                            (e.Row.RowState == DataControlRowState.Alternate))

                    {

                        LoginInfo logInfo = getLoginInfo();

                        SupplyTrack.BLL.CarrierReleaseBLL iCarrierRelBL = new SupplyTrack.BLL.CarrierReleaseBLL(logInfo);

                        SupplyTrack.BLL.ReleaseDetailBLL detailblL = new SupplyTrack.BLL.ReleaseDetailBLL(logInfo);

                        SupplyTrack.Objects.ReleaseDetail detail = detailblL.Select(idRelease);

                        // A missing final authorization date becomes DateTime.MinValue, which the
                        // next test treats as not authorized.
                        DateTime finalAuthorizationDate = detail.FinalAuthorizationDate.HasValue ? detail.FinalAuthorizationDate.Value : DateTime.MinValue;

                        SupplyTrack.BLL.SettingsBLL settingsBLL = new SupplyTrack.BLL.SettingsBLL(logInfo);

                        double eventCancellationTime = settingsBLL.SelectEventCancellationTime(logInfo.IdCompany);



                        // Not authorized: the edit button is hidden and the not-authorized message
                        // shown in its place.
                        if (finalAuthorizationDate == DateTime.MinValue)

                        {

                            ((Button)e.Row.FindControl("btnEdit")).Visible = false;

                            ((Label)e.Row.FindControl("lblMessageEdit")).Visible = true;

                            ((Label)e.Row.FindControl("lblMessageEdit")).Text = Resources.SupplyTrack.ReleaseNotAuthorized;

                        }



                        // The related transport document is checked second, so when one exists its
                        // link replaces the not-authorized text; the link opens the
                        // DocumentoTransporte page under the DirSitio setting in a new window,
                        // labelled with BLWayBill.
                        SupplyTrack.Objects.CarrierRelease carRel = iCarrierRelBL.BLRelatedRelease(idRelease);

                        if (carRel != null)

                        {

                            ((Button)e.Row.FindControl("btnEdit")).Visible = false;

                            ((Label)e.Row.FindControl("lblMessageEdit")).Visible = true;

                            ((Label)e.Row.FindControl("lblMessageEdit")).Text = "<a href=\"" + ConfigurationSettings.AppSettings["DirSitio"] + "/Formas/DocumentoTransporte.aspx?IdDocumentoTransporte=" + carRel.IdDocumentoTransporte + "\"" + " TARGET=\"_new\"" + ">" + carRel.BLWayBill + "</a>";

                            ((Label)e.Row.FindControl("lblMessageEdit")).CssClass = "LinkUnderline";

                        }

                    }

                }

            }

            /// <summary>
            /// Handles the cargo release search control's result: an exception message is mapped
            /// through getSupplyTrackErrorMessage, a search that found nothing shows
            /// CargoReleaseNotFound, and a found object leaves lblErrors unchanged.
            /// </summary>
            protected void scCargoRelease_Validated(object sender, SupplyTrackSearchControlEventArgs<CargoRelease> e)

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

                catch (SupplyTrackValidationException valEx)

                {

                    lblErrors.Text = getSupplyTrackErrorMessage(valEx.Message);

                }

            }



            /// <summary>
            /// Clears old messages, then refills the cargo grid with the current filters.
            /// </summary>
            protected void btnApplyFilterCargoRelease_OnClick(object sender, EventArgs e)

            {

                lblErrors.Text = string.Empty;

                this.FillGrdCargoRelease();

            }



            /// <summary>
            /// The cargo filter differs from the release one: it filters by the search controls'
            /// object ids instead of reference numbers, parses the carrier only when the dropdown
            /// has a value, and sends no event cancellation time.
            /// </summary>
            protected SaleCarrierSelection GetFiltersCargoRelease()

            {

                SaleCarrierSelection filter = new SaleCarrierSelection();

                filter.IdCargoRelease = scCargoRelease.ObjectId;

                filter.CargoReleaseDate = dteCargoRelease.SelectedDate == DateTime.MinValue ? (DateTime?)null : dteCargoRelease.SelectedDate;              

                filter.IdModel = ctrlSearchPartModelCargoRelease.ObjectId;

                filter.IdDestinationLocation = stSearchLocationCargo.ObjectId;

                filter.AuthorizationcargoReleaseDate = dteConfirmedCargoRelease.SelectedDate == DateTime.MinValue ? (DateTime?)null : dteConfirmedCargoRelease.SelectedDate; 

                if (cmbFilterCarrierCargoRelease.SelectedValue != string.Empty)

                    filter.IdCarrier = int.Parse(cmbFilterCarrierCargoRelease.SelectedValue);

                filter.OnlyAuthorized = chkOnlyEditableCargoRelease.Checked ? 1 : 0;



                return filter;

            }



            /// <summary>
            /// Same pattern as FillGrd for the cargo grid: the current EditIndex and PageIndex
            /// apply to the bind.
            /// </summary>
            protected void FillGrdCargoRelease()

            {

                LoginInfo logInfo = getLoginInfo();

                SupplyTrack.BLL.SaleCarrierSelectionBLL propertyBL = new SupplyTrack.BLL.SaleCarrierSelectionBLL(logInfo);

                SaleCarrierSelection filter = GetFiltersCargoRelease();

                IList<SaleCarrierSelection> list = new List<SaleCarrierSelection>();

                list = propertyBL.SelectSaleCarrierCargoRelease(filter);



                grdCarrierCargoRelease.DataSource = list;

                grdCarrierCargoRelease.DataBind();

            }



            /// <summary>
            /// As with the release grid, cancel is handled by cancelEdit for the current mode.
            /// </summary>
            protected void grdCarrierCargoRelease_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)

            {

                cancelEdit();

            }



            /// <summary>
            /// Opens a cargo row for editing; the rebind comes first so
            /// cmbSelectCarrierCargoRelease exists. With DefaultCarrierOnRelease on, the default
            /// from CargoReleaseDetailsBLL is used when its id is positive and its expiration is
            /// missing, DateTime.MinValue or not before now. Otherwise the carrier in cell 2 is
            /// selected only when it is greater than 1; 1 or less leaves the dropdown's bound
            /// selection, and a non-numeric cell throws FormatException.
            /// </summary>
            protected void grdCarrierCargoRelease_RowEditing(object sender, GridViewEditEventArgs e)

            {

                try

                {

                    grdCarrierCargoRelease.EditIndex = e.NewEditIndex;

                    FillGrdCargoRelease();

                    DropDownList cmbSelectCarrierCargoRelease = (DropDownList)grdCarrierCargoRelease.Rows[e.NewEditIndex].FindControl("cmbSelectCarrierCargoRelease");

                    SupplyTrack.BLL.SettingsBLL settingBL = new SupplyTrack.BLL.SettingsBLL(getLoginInfo());

                    if (settingBL.SelectColumnValueFromSettinsByColumnNameBool("DefaultCarrierOnRelease").BoolResult)

                    {

                        LoginInfo logInfo = getLoginInfo();

                        SupplyTrack.Objects.CargoReleaseDetailFinder finder = new SupplyTrack.Objects.CargoReleaseDetailFinder();

                        SupplyTrack.BLL.CargoReleaseDetailsBLL bLL = new SupplyTrack.BLL.CargoReleaseDetailsBLL(logInfo);

                        SupplyTrack.Objects.CargoReleaseDetails cargoReleaseDetail = new SupplyTrack.Objects.CargoReleaseDetails();



                        // The id in cell 0 is the cargo release detail id the finder expects.
                        int idRelease = int.Parse(((System.Web.UI.DataBoundLiteralControl)(grdCarrierCargoRelease.Rows[e.NewEditIndex].Cells[0].Controls[0])).Text.Trim());
                        finder.IdCargoReleaseDetail = idRelease;

                        cargoReleaseDetail = bLL.SelectDefaultCarrier(finder);



                        if (cargoReleaseDetail != null && cargoReleaseDetail.IdCarrierDefault > 0)

                        {

                            // The nullable date adds a third accepted case: no expiration date at
                            // all counts like DateTime.MinValue.
                            if (!cargoReleaseDetail.ExpirationCarrierDate.HasValue || cargoReleaseDetail.ExpirationCarrierDate >= DateTime.Now || cargoReleaseDetail.ExpirationCarrierDate == DateTime.MinValue)

                            {

                                cmbSelectCarrierCargoRelease.SelectedValue = cargoReleaseDetail.IdCarrierDefault.ToString();

                                return;

                            }

                        }

                    }

                    if (int.Parse(((System.Web.UI.DataBoundLiteralControl)(grdCarrierCargoRelease.Rows[e.NewEditIndex].Cells[2].Controls[0])).Text.Trim()) > 1)

                    {

                        cmbSelectCarrierCargoRelease.SelectedValue = ((System.Web.UI.DataBoundLiteralControl)(grdCarrierCargoRelease.Rows[e.NewEditIndex].Cells[2].Controls[0])).Text.Trim();

                    }

                }

                catch (Exception ex)

                {

                    throw ex;

                }

            }



            /// <summary>
            /// Cargo counterpart of grdCarrierRelease_RowUpdating with the same decision rules,
            /// using SelectDefaultSaleCarrierCargoRelease for the default, an object carrying only
            /// the detail id and carrier for the update, and pickup requests keyed by
            /// IdCargoReleaseDetail. Notifications go through SendCargoReleasePickupRequest.
            /// </summary>
            protected void grdCarrierCargoRelease_RowUpdating(object sender, GridViewUpdateEventArgs e)

            {

                trRadioButtonRelease.Visible = false;

                trOptions.Visible = false;



                LoginInfo logInfo = getLoginInfo();

                SupplyTrack.BLL.CargoReleaseDetailsBLL iCarrierRelBL = new SupplyTrack.BLL.CargoReleaseDetailsBLL(logInfo);

                SupplyTrack.Objects.CargoReleaseDetailFinder finder = new SupplyTrack.Objects.CargoReleaseDetailFinder();

                SupplyTrack.Objects.CargoReleaseDetails auxCargoReleaseDetail = new SupplyTrack.Objects.CargoReleaseDetails();

                SupplyTrack.Objects.CargoReleaseDetails cargoReleaseDetail = new SupplyTrack.Objects.CargoReleaseDetails();

                int currCarrier = int.Parse(((System.Web.UI.WebControls.DropDownList)(this.grdCarrierCargoRelease.Rows[this.grdCarrierCargoRelease.EditIndex].FindControl("cmbSelectCarrierCargoRelease"))).SelectedValue);

                int cargoReleaseDetNum = int.Parse(((System.Web.UI.DataBoundLiteralControl)(grdCarrierCargoRelease.Rows[grdCarrierCargoRelease.EditIndex].Cells[0].Controls[0])).Text.Trim());

                int CarrierAnt = -1;

                // As in the release handler, TryParse leaves 0 for a non-numeric carrier cell, so
                // no previous carrier is assumed.
                int.TryParse(((System.Web.UI.DataBoundLiteralControl)(grdCarrierCargoRelease.Rows[grdCarrierCargoRelease.EditIndex].Cells[2].Controls[0])).Text.Trim(), out CarrierAnt);

                finder.IdCargoReleaseDetail = cargoReleaseDetNum;



                //-------Carrier Seleccionado

                cargoReleaseDetail = iCarrierRelBL.SelectDefaultSaleCarrierCargoRelease(finder);

                if (new SupplyTrack.BLL.SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("DefaultCarrierOnRelease").BoolResult)

                {

                    //------get the carrier selected

                    if (cargoReleaseDetail != null && cargoReleaseDetail.IdCarrierDefault > 0)

                    {

                        if (cargoReleaseDetail.IdCarrierDefault == currCarrier)

                        {

                            // Unexpired here means no date, DateTime.MinValue, or a date not
                            // before now.
                            if (!cargoReleaseDetail.ExpirationCarrierDate.HasValue || cargoReleaseDetail.ExpirationCarrierDate == DateTime.MinValue || cargoReleaseDetail.ExpirationCarrierDate >= DateTime.Now)

                            {

                                auxCargoReleaseDetail.IdCargoReleaseDetail = cargoReleaseDetNum;

                                auxCargoReleaseDetail.IdCarrier = currCarrier;

                                // Only IdCargoReleaseDetail and IdCarrier are set on this object
                                // before it is passed to the update.
                                iCarrierRelBL.UpdateCarrierCargoReleaseDeail(auxCargoReleaseDetail);



                                LoginInfo logInfo2 = getLoginInfo();

                                SupplyTrack.Objects.PickupRequest pick = new SupplyTrack.Objects.PickupRequest();

                                SupplyTrack.Objects.PickupRequestFinder pickFilter = new SupplyTrack.Objects.PickupRequestFinder();

                                IList<SupplyTrack.Objects.PickupRequest> pickList = new List<SupplyTrack.Objects.PickupRequest>();

                                SupplyTrack.BLL.PickupRequestBLL pickblL = new SupplyTrack.BLL.PickupRequestBLL(logInfo2);



                                pickFilter.IdCargoReleaseDetail = cargoReleaseDetNum;



                                pickList = pickblL.Select(pickFilter);

                                pick.IdCargoReleaseDetail = cargoReleaseDetNum;



                                // As in the release flow, existing requests trigger Update with
                                // only the detail id set, before the new request is filled in and
                                // inserted.
                                if (pickList.Count > 0)

                                {

                                    pickblL.Update(pick);

                                }



                                pick.Date = DateTime.Now;

                                pick.Login = logInfo2.Login;

                                pick.IdCompany = logInfo2.IdCompany;

                                int idReq = -1;

                                idReq = pickblL.Insert(pick);

                                //--------Enviar notificacion

                                SendCargoReleasePickupRequest(currCarrier, cargoReleaseDetNum, idReq);

                                grdCarrierCargoRelease.EditIndex = -1;

                                FillGrdCargoRelease();

                            }

                            else

                            {

                                string s = "alert('" + Resources.SupplyTrack.CarrierExpiration + "');";

                                ScriptManager.RegisterStartupScript(this, GetType(), "ExpiredCarrier", s, true);

                                FillGrdCargoRelease();

                            }

                        }

                        else

                        {

                            // The chosen carrier is stored for the apply step and the mode set to
                            // cargo before the exception panel is shown.
                            IdPreviousCarrier = currCarrier;

                            //update exception

                            hdnRelease_Cargo.Value = "cargo";

                            ShowException();

                        }

                    }

                    else

                    {

                        auxCargoReleaseDetail.IdCargoReleaseDetail = cargoReleaseDetNum;

                        auxCargoReleaseDetail.IdCarrier = currCarrier;

                        iCarrierRelBL.UpdateCarrierCargoReleaseDeail(auxCargoReleaseDetail);



                        LoginInfo logInfo2 = getLoginInfo();

                        SupplyTrack.Objects.PickupRequest pick = new SupplyTrack.Objects.PickupRequest();

                        SupplyTrack.Objects.PickupRequestFinder pickFilter = new SupplyTrack.Objects.PickupRequestFinder();

                        IList<SupplyTrack.Objects.PickupRequest> pickList = new List<SupplyTrack.Objects.PickupRequest>();

                        SupplyTrack.BLL.PickupRequestBLL pickblL = new SupplyTrack.BLL.PickupRequestBLL(logInfo2);



                        pickFilter.IdCargoReleaseDetail = cargoReleaseDetNum;



                        pickList = pickblL.Select(pickFilter);

                        pick.IdCargoReleaseDetail = cargoReleaseDetNum;



                        if (pickList.Count > 0)

                        {

                            pickblL.Update(pick);

                        }



                        pick.Date = DateTime.Now;

                        pick.Login = logInfo2.Login;

                        pick.IdCompany = logInfo2.IdCompany;

                        int result = -1;

                        result = pickblL.Insert(pick);

                        grdCarrierCargoRelease.EditIndex = -1;

                        //--------Enviar notificacion

                        SendCargoReleasePickupRequest(currCarrier, cargoReleaseDetNum, result);

                        FillGrdCargoRelease();

                    }



                }

                else

                {

                    // Setting off: a change away from a positive carrier shown in cell 2 needs an
                    // exception, and that carrier becomes the one told of the cancellation.
                    if (CarrierAnt > 0 && currCarrier != CarrierAnt)

                    {

                        IdPreviousCarrier = CarrierAnt;

                        //update exception

                        hdnRelease_Cargo.Value = "cargo";

                        ShowException();

                    }

                    else

                    {

                        auxCargoReleaseDetail.IdCargoReleaseDetail = cargoReleaseDetNum;

                        auxCargoReleaseDetail.IdCarrier = currCarrier;

                        iCarrierRelBL.UpdateCarrierCargoReleaseDeail(auxCargoReleaseDetail);



                        LoginInfo logInfo2 = getLoginInfo();

                        SupplyTrack.Objects.PickupRequest pick = new SupplyTrack.Objects.PickupRequest();

                        SupplyTrack.Objects.PickupRequestFinder pickFilter = new SupplyTrack.Objects.PickupRequestFinder();

                        IList<SupplyTrack.Objects.PickupRequest> pickList = new List<SupplyTrack.Objects.PickupRequest>();

                        SupplyTrack.BLL.PickupRequestBLL pickblL = new SupplyTrack.BLL.PickupRequestBLL(logInfo2);



                        pickFilter.IdCargoReleaseDetail = cargoReleaseDetNum;



                        pickList = pickblL.Select(pickFilter);

                        pick.IdCargoReleaseDetail = cargoReleaseDetNum;



                        if (pickList.Count > 0)

                        {

                            pickblL.Update(pick);

                        }



                        pick.Date = DateTime.Now;

                        pick.Login = logInfo2.Login;

                        pick.IdCompany = logInfo2.IdCompany;

                        int idReq = -1;

                        idReq = pickblL.Insert(pick);

                        grdCarrierCargoRelease.EditIndex = -1;

                        //--------Enviar notificacion

                        SendCargoReleasePickupRequest(currCarrier, cargoReleaseDetNum, idReq);

                        FillGrdCargoRelease();



                    }

                }

                // Ends through cancelEdit via the cargo cancel handler, like the release flow.
                this.grdCarrierCargoRelease_RowCancelingEdit(sender, null);

            }



            protected void grdCarrierCargoRelease_PageIndexChanging(Object sender, GridViewPageEventArgs e)

            {

                grdCarrierCargoRelease.PageIndex = e.NewPageIndex;

                FillGrdCargoRelease();

            }



            /// <summary>
            /// Decorates each cargo data row: the exception icon comes from the exception recorded
            /// for the cargo release detail, the not-authorized message appears when the detail has
            /// no authorization date, and an existing transport document replaces the edit button
            /// with a link labelled Guia1. The detail id comes from the bound SaleCarrierSelection
            /// item, not from a cell.
            /// </summary>
            protected void grdCarrierCargoRelease_RowDataBound(object sender, GridViewRowEventArgs e)

            {

                if (e.Row.RowType == DataControlRowType.DataRow)

                {

                    //Exceptions icon

                    LoginInfo logInfo = getLoginInfo();

                    int IdCargoReleaseDetail = ((SupplyTrack.Objects.SaleCarrierSelection)e.Row.DataItem).IdCargoReleaseDetail;

                    SupplyTrack.BLL.ExceptionTrackBLL exceptionBLL

                        = new SupplyTrack.BLL.ExceptionTrackBLL(logInfo);

                    SupplyTrack.Objects.ExceptionTrack exceptionObj = exceptionBLL.SelectExceptionForCargoReleaseDetail(IdCargoReleaseDetail);

                    if (exceptionObj != null)

                    {

                        if (exceptionObj.Critico)

                        {

                            ((Button)e.Row.FindControl("BtnEx")).CssClass = "ExceptionCriticalButton";

                        }

                        else

                        {

                            ((Button)e.Row.FindControl("BtnEx")).CssClass = "ExceptionOnButton";

                        }

                    }

                    if ((e.Row.RowState == DataControlRowState.Normal) ||

                                            (e.Row.RowState == DataControlRowState.Alternate))

                    {

                        SupplyTrack.BLL.CargoReleaseDetailsBLL carrierRelBL = new SupplyTrack.BLL.CargoReleaseDetailsBLL(logInfo);

                        SupplyTrack.Objects.CargoReleaseDetails cd = new SupplyTrack.Objects.CargoReleaseDetails();

                        cd = carrierRelBL.Select(IdCargoReleaseDetail);

                        // When the detail is not found the authorization test is skipped and only
                        // the transport document check runs.
                        if (cd != null)

                        {

                            SupplyTrack.BLL.SettingsBLL settingsBLL = new SupplyTrack.BLL.SettingsBLL(logInfo);

                            double eventCancellationTime = settingsBLL.SelectEventCancellationTime(logInfo.IdCompany);



                            // A null or MinValue authorization date counts as not authorized.
                            if (cd.DateAuthorized == null ||  cd.DateAuthorized == DateTime.MinValue)

                            {

                                ((Button)e.Row.FindControl("btnEdit")).Visible = false;

                                ((Label)e.Row.FindControl("lblMessageEdit")).Visible = true;

                                ((Label)e.Row.FindControl("lblMessageEdit")).Text = Resources.SupplyTrack.ReleaseNotAuthorized;

                            }

                        }

                        SupplyTrack.BLL.DocumentoTransporteBLL DocumentoTransporteBL = new SupplyTrack.BLL.DocumentoTransporteBLL(logInfo);

                        SupplyTrack.Objects.DocumentoTransporte Doc = new SupplyTrack.Objects.DocumentoTransporte();

                        SupplyTrack.Objects.DocumentoTransporteFinder finder = new SupplyTrack.Objects.DocumentoTransporteFinder();



                        finder.IdCargoReleaseDetail = IdCargoReleaseDetail;

                        // Checked after authorization, so the document link wins over the
                        // not-authorized text.
                        Doc = DocumentoTransporteBL.SelectDocumentoTransporteXCargoRelease(finder);

                        if (Doc != null)

                        {

                            ((Button)e.Row.FindControl("btnEdit")).Visible = false;

                            ((Label)e.Row.FindControl("lblMessageEdit")).Visible = true;

                            ((Label)e.Row.FindControl("lblMessageEdit")).Text = "<a href=\"" + ConfigurationSettings.AppSettings["DirSitio"] + "/Formas/DocumentoTransporte.aspx?IdDocumentoTransporte=" + Doc.IdDocumentoTransporte + "\"" + " TARGET=\"_new\"" + ">" + Doc.Guia1 + "</a>";

                            ((Label)e.Row.FindControl("lblMessageEdit")).CssClass = "LinkUnderline";

                        }

                    }

                }

            }



            /// <summary>
            /// Refills the closed-order grid with the current filters.
            /// </summary>
            protected void btnApplyFilterOrderClosed_OnClick(object sender, EventArgs e)

            {

                FillCarrierOrderClosedGrd();

            }



            /// <summary>
            /// Same fill pattern as FillGrd for the closed-order grid; its current EditIndex and
            /// PageIndex apply to the bind.
            /// </summary>
            protected void FillCarrierOrderClosedGrd()

            {

                LoginInfo logInfo = getLoginInfo();

                SupplyTrack.Objects.SaleCarrierSelection filter = new SaleCarrierSelection();

                SupplyTrack.BLL.SaleCarrierSelectionBLL propertyBL = new SupplyTrack.BLL.SaleCarrierSelectionBLL(logInfo);

                IList<SaleCarrierSelection> list = new List<SaleCarrierSelection>();



                filter = GetFiltersOrderClosed();



                list = propertyBL.SelectSaleCarrierOrderClosed(filter);



                grdCarrierOrderClosed.DataSource = list;

                grdCarrierOrderClosed.DataBind();

            }



            /// <summary>
            /// Closed-order filter: invoice, purchase order and destination location come from the
            /// search controls' object ids. The delivery date is parsed from the text box with
            /// DateTime.Parse in the current culture, so text it cannot parse throws
            /// FormatException; an empty box leaves DeliveryDate unset.
            /// </summary>
            protected SaleCarrierSelection GetFiltersOrderClosed()

            {

                SaleCarrierSelection filter = new SaleCarrierSelection();

                filter.IdInvoice = ctrlSearchInvoice.ObjectId;

                filter.IdPurchaseOrder = ctrlSearchOrder.ObjectId;

                filter.IdDestinationLocation = ctrlSearchLocationOrderClosed.ObjectId;

                if (txtDeliveryDate.Text != string.Empty)

                {

                    filter.DeliveryDate = DateTime.Parse(txtDeliveryDate.Text);

                }

                filter.IdCarrier = int.Parse(ddlCarrierOrderClosed.SelectedValue);



                return filter;

            }



            /// <summary>
            /// Unlike the other two grids, this cancel does not go through cancelEdit: it only
            /// leaves edit mode and refills, leaving the panel rows as they are.
            /// </summary>
            protected void grdCarrierOrderClosed_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)

            {

                grdCarrierOrderClosed.EditIndex = -1;

                FillCarrierOrderClosedGrd();

            }



            /// <summary>
            /// Opens an invoice row for editing. After the rebind it finds cmbSelectCarrier in the
            /// edit row, uses the invoice's default carrier when DefaultCarrierOnRelease is on and
            /// the default has a positive id and an expiration not before now or equal to
            /// DateTime.MinValue, and otherwise selects the carrier id from cell 1.
            /// </summary>
            protected void grdCarrierOrderClosed_RowEditing(object sender, GridViewEditEventArgs e)

            {

                try

                {

                    grdCarrierOrderClosed.EditIndex = e.NewEditIndex;

                    FillCarrierOrderClosedGrd();

                    DropDownList cmbSelectCarrier = (DropDownList)grdCarrierOrderClosed.Rows[e.NewEditIndex].Cells[8].FindControl("cmbSelectCarrier");

                    SupplyTrack.BLL.SettingsBLL settingBL = new SupplyTrack.BLL.SettingsBLL(getLoginInfo());

                    if (settingBL.SelectColumnValueFromSettinsByColumnNameBool("DefaultCarrierOnRelease").BoolResult)

                    {

                        SupplyTrack.BLL.CarrierOrderClosedBLL carrierOrderClosedBL = new SupplyTrack.BLL.CarrierOrderClosedBLL(getLoginInfo());

                        // Cell 0 of this grid holds the invoice id, which keys the default carrier
                        // lookup.
                        int idInvoice = int.Parse(((System.Web.UI.DataBoundLiteralControl)(grdCarrierOrderClosed.Rows[e.NewEditIndex].Cells[0].Controls[0])).Text.Trim());

                        CarrierOrderClosed coc = carrierOrderClosedBL.SelectDefaultCarrierOrderClosed(idInvoice);

                        if (coc != null && coc.IdCarrier > 0)

                        {

                            if (coc.ExpirationCarrier >= DateTime.Now || coc.ExpirationCarrier == DateTime.MinValue)

                            {

                                cmbSelectCarrier.SelectedValue = coc.IdCarrier.ToString();

                                return;

                            }

                        }

                    }

                    cmbSelectCarrier.SelectedValue = ((System.Web.UI.DataBoundLiteralControl)(grdCarrierOrderClosed.Rows[e.NewEditIndex].Cells[1].Controls[0])).Text.Trim();



                }

                catch (Exception ex)

                {

                    throw ex;

                }

            }



            /// <summary>
            /// Saves or diverts the carrier choice for a closed-order invoice. Here CarrierAnt is
            /// read with int.Parse, so an empty or non-numeric carrier cell throws FormatException
            /// instead of counting as no carrier. With the setting on, a matching positive default
            /// saves when unexpired and alerts when expired, a differing positive default goes to
            /// the exception path, and no usable default saves directly; with it off, the
            /// CarrierAnt rule of the other grids applies.
            /// </summary>
            protected void grdCarrierOrderClosed_RowUpdating(object sender, GridViewUpdateEventArgs e)

            {

                trRadioButtonRelease.Visible = false;

                trOptions.Visible = false;

                int currCarrier = int.Parse(((System.Web.UI.WebControls.DropDownList)(this.grdCarrierOrderClosed.Rows[this.grdCarrierOrderClosed.EditIndex].Cells[8].FindControl("cmbSelectCarrier"))).SelectedValue);



                int idInvoice = int.Parse(((System.Web.UI.DataBoundLiteralControl)(grdCarrierOrderClosed.Rows[grdCarrierOrderClosed.EditIndex].Cells[0].Controls[0])).Text.Trim());

                int CarrierAnt = int.Parse(((System.Web.UI.DataBoundLiteralControl)(grdCarrierOrderClosed.Rows[grdCarrierOrderClosed.EditIndex].Cells[1].Controls[0])).Text.Trim());

                SupplyTrack.BLL.CarrierOrderClosedBLL carrierRelBL = new SupplyTrack.BLL.CarrierOrderClosedBLL(getLoginInfo());

                CarrierOrderClosed coc = carrierRelBL.SelectDefaultCarrierOrderClosed(idInvoice);

                if (new SupplyTrack.BLL.SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("DefaultCarrierOnRelease").BoolResult)

                {

                    //------get the carrier selected

                    if (coc != null && coc.IdCarrier > 0 && coc.IdCarrier == currCarrier)

                    {

                        if (coc.ExpirationCarrier == DateTime.MinValue || coc.ExpirationCarrier >= DateTime.Now)

                        {

                            // Save sequence keyed by IdInvoice: update the carrier, Update an
                            // existing pickup request with only the invoice id set, then fill in
                            // and Insert the new request and notify with its id.
                            carrierRelBL.UpdateCarrierOrderClosed(currCarrier, idInvoice);

                            grdCarrierOrderClosed.EditIndex = -1;



                            LoginInfo logInfo = getLoginInfo();

                            SupplyTrack.Objects.PickupRequest pick = new SupplyTrack.Objects.PickupRequest();

                            SupplyTrack.Objects.PickupRequestFinder pickFilter = new SupplyTrack.Objects.PickupRequestFinder();

                            IList<SupplyTrack.Objects.PickupRequest> pickList = new List<SupplyTrack.Objects.PickupRequest>();

                            SupplyTrack.BLL.PickupRequestBLL pickblL = new SupplyTrack.BLL.PickupRequestBLL(logInfo);



                            pickFilter.IdInvoice = idInvoice;



                            pickList = pickblL.Select(pickFilter);

                            pick.IdInvoice = idInvoice;



                            if (pickList.Count > 0)

                            {

                                pickblL.Update(pick);

                            }



                            pick.Date = DateTime.Now;

                            pick.Login = logInfo.Login;

                            pick.IdCompany = logInfo.IdCompany;

                            int idReq = -1;

                            idReq = pickblL.Insert(pick);



                            //------send notification------



                            grdCarrierRelease.EditIndex = -1;

                            SendOrderClosedPickUpRequest(currCarrier, idInvoice, idReq);

                            FillCarrierOrderClosedGrd();

                        }

                        else

                        {

                            string s = "alert('" + Resources.SupplyTrack.CarrierExpiration + "');";

                            ScriptManager.RegisterStartupScript(this, GetType(), "ExpiredCarrier", s, true);

                            FillCarrierOrderClosedGrd();

                        }

                    }

                    else if (coc != null && coc.IdCarrier > 0)

                    {

                        // Stores the chosen carrier and sets mode orderClosed before showing the
                        // exception panel.
                        IdPreviousCarrier = currCarrier;

                        //update exception

                        hdnRelease_Cargo.Value = "orderClosed";

                        ShowException();

                    }

                    else

                    {

                        carrierRelBL.UpdateCarrierOrderClosed(currCarrier, idInvoice);

                        LoginInfo logInfo = getLoginInfo();

                        SupplyTrack.Objects.PickupRequest pick = new SupplyTrack.Objects.PickupRequest();

                        SupplyTrack.Objects.PickupRequestFinder pickFilter = new SupplyTrack.Objects.PickupRequestFinder();

                        IList<SupplyTrack.Objects.PickupRequest> pickList = new List<SupplyTrack.Objects.PickupRequest>();

                        SupplyTrack.BLL.PickupRequestBLL pickblL = new SupplyTrack.BLL.PickupRequestBLL(logInfo);



                        pickFilter.IdInvoice = idInvoice;



                        pickList = pickblL.Select(pickFilter);

                        pick.IdInvoice = idInvoice;



                        if (pickList.Count > 0)

                        {

                            pickblL.Update(pick);

                        }



                        pick.Date = DateTime.Now;

                        pick.Login = logInfo.Login;

                        pick.IdCompany = logInfo.IdCompany;



                        int idReq = -1;

                        idReq = pickblL.Insert(pick);

                        grdCarrierRelease.EditIndex = -1;

                        //------send notification------

                        SendOrderClosedPickUpRequest(currCarrier, idInvoice, idReq);

                        FillCarrierOrderClosedGrd();

                    }

                }

                else

                {

                    // Setting off: the previous carrier from cell 1 is kept when the user switches
                    // away from it.
                    if (CarrierAnt > 0 && currCarrier != CarrierAnt)

                    {

                        IdPreviousCarrier = CarrierAnt;

                        //update exception

                        hdnRelease_Cargo.Value = "orderClosed";

                        ShowException();

                    }

                    else

                    {

                        carrierRelBL.UpdateCarrierOrderClosed(currCarrier, idInvoice);

                        LoginInfo logInfo = getLoginInfo();

                        SupplyTrack.Objects.PickupRequest pick = new SupplyTrack.Objects.PickupRequest();

                        SupplyTrack.Objects.PickupRequestFinder pickFilter = new SupplyTrack.Objects.PickupRequestFinder();

                        IList<SupplyTrack.Objects.PickupRequest> pickList = new List<SupplyTrack.Objects.PickupRequest>();

                        SupplyTrack.BLL.PickupRequestBLL pickblL = new SupplyTrack.BLL.PickupRequestBLL(logInfo);



                        pickFilter.IdInvoice = idInvoice;



                        pickList = pickblL.Select(pickFilter);

                        pick.IdInvoice = idInvoice;



                        if (pickList.Count > 0)

                        {

                            pickblL.Update(pick);

                        }



                        pick.Date = DateTime.Now;

                        pick.Login = logInfo.Login;

                        pick.IdCompany = logInfo.IdCompany;



                        pickblL.Insert(pick);

                        grdCarrierRelease.EditIndex = -1;

                        //------send notification------

                        SendOrderClosedPickUpRequest(currCarrier, idInvoice, 0);

                        FillCarrierOrderClosedGrd();

                    }

                }

                // Ends via the closed-order cancel handler, which resets this grid's edit index
                // and refills it without calling cancelEdit.
                this.grdCarrierOrderClosed_RowCancelingEdit(sender, null);

            }



            protected void grdCarrierOrderClosed_PageIndexChanging(Object sender, GridViewPageEventArgs e)

            {

                grdCarrierOrderClosed.PageIndex = e.NewPageIndex;

                FillCarrierOrderClosedGrd();

            }



            /// <summary>
            /// Decorates each invoice row: it loads the invoice details, binds them into the row's
            /// nested grdDetails, then uses the same list for the exception icon and the transport
            /// document link.
            /// </summary>
            protected void grdCarrierOrderClosed_RowDataBound(object sender, GridViewRowEventArgs e)

            {

                LoginInfo logInfo = getLoginInfo();

                GridViewRow row = e.Row;



                try

                {

                    if ((e.Row.RowType == DataControlRowType.DataRow) &&

                                   (e.Row.RowIndex != -1))

                    {



                        GridView grdDetails = new GridView();

                        IList<CarrierOrderClosed> invoiceDetails = new List<CarrierOrderClosed>();

                        SupplyTrack.BLL.CarrierOrderClosedBLL carrierBLL = new SupplyTrack.BLL.CarrierOrderClosedBLL(logInfo);

                        SupplyTrack.Objects.CarrierOrderClosed carorder = new SupplyTrack.Objects.CarrierOrderClosed();



                        // The invoice id comes from the grid's data keys at this row index rather
                        // than from a cell.
                        int IdInvoice = int.Parse(grdCarrierOrderClosed.DataKeys[row.RowIndex].Values["IdInvoice"].ToString());

                        carorder.IdInvoice = IdInvoice;

                        carorder.Culture = logInfo.Culture;

                        // Details are queried in the login culture, the same list feeding the
                        // nested grid and both checks below.
                        invoiceDetails = carrierBLL.SelectCarrierInvoiceDetails(carorder);

                        grdDetails = ((System.Web.UI.WebControls.GridView)(e.Row.FindControl("grdDetails")));

                        grdDetails.DataSource = invoiceDetails;

                        grdDetails.DataBind();



                        // The loop ends after its first pass, so the exception icon reflects only
                        // the first invoice detail, and among that detail's exceptions the first
                        // one returned decides critical or normal.
                        foreach (CarrierOrderClosed dr in invoiceDetails)

                        {

                            //Validations for Exceptions

                            SupplyTrack.Objects.ExceptionTrackFinder filter = new SupplyTrack.Objects.ExceptionTrackFinder();

                            SupplyTrack.BLL.ExceptionTrackBLL exceptionTrackBLL = new SupplyTrack.BLL.ExceptionTrackBLL(logInfo);

                            IList<SupplyTrack.Objects.ExceptionTrack> lstException = new List<SupplyTrack.Objects.ExceptionTrack>();



                            filter.IdDetalleFactura = dr.IdInvoiceDetail;

                            lstException = exceptionTrackBLL.Select(filter);

                            if (lstException.Count > 0)

                            {

                                if (lstException[0].Critico)

                                {

                                    ((Button)e.Row.Cells[2].FindControl("BtnEx")).CssClass = "ExceptionCriticalButton";

                                }

                                else

                                {

                                    ((Button)e.Row.Cells[2].FindControl("BtnEx")).CssClass = "ExceptionOnButton";

                                }

                            }



                            break;

                        }



                        // As in the other grids, only display rows are checked; the first invoice
                        // detail with a related transport document hides the edit button and shows
                        // a link to that document, and the loop stops there.
                        if ((e.Row.RowState == DataControlRowState.Normal) ||

                                        (e.Row.RowState == DataControlRowState.Alternate))

                        {

                            CarrierOrderClosed carrierOrderClosedRelated;

                            foreach (CarrierOrderClosed dr in invoiceDetails)

                            {

                                carrierOrderClosedRelated = new CarrierOrderClosed();



                                carrierOrderClosedRelated = carrierBLL.SelectOrderClosedRelatedBL(dr);



                                if (carrierOrderClosedRelated != null)

                                {

                                    ((Button)e.Row.FindControl("btnEdit")).Visible = false;

                                    ((Label)e.Row.FindControl("lblMessageEdit")).Visible = true;

                                    ((Label)e.Row.FindControl("lblMessageEdit")).Text = "<a href=\"" + ConfigurationSettings.AppSettings["DirSitio"] + "/Formas/DocumentoTransporte.aspx?IdDocumentoTransporte=" + carrierOrderClosedRelated.IdTransportDocument + "\"" + " TARGET=\"_new\"" + ">" + carrierOrderClosedRelated.TransportDocument + "</a>";

                                    ((Label)e.Row.FindControl("lblMessageEdit")).CssClass = "LinkUnderline";

                                    break;

                                }

                            }

                        }

                    } // end if (e.Row.RowIndex != -1)



                }

                catch (SupplyTrackValidationException valEx)

                {

                    throw valEx;

                }

            }

            /// <summary>
            /// Shows the exception panel and hides every mode's filter and grid rows; the selector
            /// rows are left to the RowUpdating handlers, which hide them themselves.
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
            /// Restores the selector rows, then runs the apply method for the mode stored in
            /// hdnRelease_Cargo; any other value applies nothing.
            /// </summary>
            protected void btnApply_Click(object sender, EventArgs e)

            {

                trOptions.Visible = true;

                trRadioButtonRelease.Visible = true;

                if (hdnRelease_Cargo.Value == "release")

                {

                    applyRelease();

                }

                else if (hdnRelease_Cargo.Value == "cargo")

                {

                    applyCargoRelease();

                }

                else if (hdnRelease_Cargo.Value == "orderClosed")

                {

                    applyOrderClosed();

                }

            }



            /// <summary>
            /// Cancelling the exception goes through cancelEdit, which returns to the current
            /// mode's grid without saving the carrier change.
            /// </summary>
            protected void btnCancelException_Click(object sender, EventArgs e)

            {

                cancelEdit();

            }

            /// <summary>
            /// Applies a cargo carrier change from the exception panel, reading the cargo grid's
            /// edit row, so grdCarrierCargoRelease.EditIndex must still point at that row. If the
            /// detail has no exception yet, one is inserted on its invoice detail with the selected
            /// cause, factor, flag and observations, and a score is attempted; an existing
            /// exception skips both. It then mails a cancellation to IdPreviousCarrier, saves the
            /// new carrier, updates and re-inserts the pickup request and notifies the new carrier.
            /// </summary>
            private void applyCargoRelease()

            {

                trException.Visible = false;

                trFiltersWarehouse.Visible = true;

                trGridCargoRelease.Visible = true;

                //-------exception--------

                LoginInfo logInfo = getLoginInfo();

                SupplyTrack.BLL.ExceptionTrackBLL bLL = new SupplyTrack.BLL.ExceptionTrackBLL(logInfo);

                SupplyTrack.Objects.ExceptionTrack exceptionTrack = new SupplyTrack.Objects.ExceptionTrack();

                SupplyTrack.BLL.CargoReleaseDetailsBLL iCarrierRelBL = new SupplyTrack.BLL.CargoReleaseDetailsBLL(logInfo);

                SupplyTrack.BLL.FacturaDetalleBLL detID = new SupplyTrack.BLL.FacturaDetalleBLL(logInfo);

                SupplyTrack.Objects.FacturaDetalle invDetail = new SupplyTrack.Objects.FacturaDetalle();

                SupplyTrack.Objects.CargoReleaseDetails auxcargoReleaseDetail = new SupplyTrack.Objects.CargoReleaseDetails();

                int exceptionId = -1;

                int cargoReleaseDetNum = -1;

                int factorCause = int.MinValue;

                cargoReleaseDetNum = int.Parse(((System.Web.UI.DataBoundLiteralControl)(grdCarrierCargoRelease.Rows[grdCarrierCargoRelease.EditIndex].Cells[0].Controls[0])).Text.Trim());

                string etd = ((System.Web.UI.DataBoundLiteralControl)(grdCarrierCargoRelease.Rows[grdCarrierCargoRelease.EditIndex].Cells[4].Controls[0])).Text.Trim();

                exceptionTrack = bLL.SelectExceptionForCargoReleaseDetail(cargoReleaseDetNum);

                if (exceptionTrack == null)

                {

                    // Both reason ids are parsed from the dropdown values, so the -1 all-items
                    // entry passes through as -1.
                    int idRazonOriginDetention = int.Parse(ddlCausa.SelectedItem.Value);

                    int idRazonDestinationDetention = int.Parse(DropDownCauseFactor.SelectedValue);

                    invDetail = detID.SelectFacturaDetalleFromCargoReleaseDetail(cargoReleaseDetNum);



                    if (invDetail != null)

                    {

                        // The exception is attached to the invoice detail found for the cargo
                        // release detail, not to the cargo release detail itself; -1 is passed
                        // between the two reason ids.
                        exceptionId = bLL.InsertException(invDetail.IdDetalleFactura, "DetalleFactura", chkCritical.Checked, idRazonOriginDetention, -1, idRazonDestinationDetention, txtObservations.Text);

                    }

                    // Runs even when no invoice detail was found; exceptionId then stays -1, so
                    // SetPunctuation can still insert a score but does not link it to an
                    // exception.
                    SetPunctuation(exceptionId, "CargoReleaseDetail");

                }



                // The new carrier is read before the edit index is reset below.
                int currCarrier = int.Parse(((System.Web.UI.WebControls.DropDownList)(this.grdCarrierCargoRelease.Rows[this.grdCarrierCargoRelease.EditIndex].Cells[11].FindControl("cmbSelectCarrierCargoRelease"))).SelectedValue);



                //Enviar notificacion cancelado

                SendCancelledPickUpCargoRelease(IdPreviousCarrier, cargoReleaseDetNum, 0);



                // After the cancellation notice to the carrier in IdPreviousCarrier, sent with
                // request number 0, the new carrier is saved on the cargo release detail.
                auxcargoReleaseDetail.IdCargoReleaseDetail = cargoReleaseDetNum;

                auxcargoReleaseDetail.IdCarrier = currCarrier;

                iCarrierRelBL.UpdateCarrierCargoReleaseDeail(auxcargoReleaseDetail);

                grdCarrierCargoRelease.EditIndex = -1;



                //-------Enviar pickup req--------



                //-------Cancelar pickuprequest



                LoginInfo logInfo2 = getLoginInfo();

                SupplyTrack.Objects.PickupRequest pick = new SupplyTrack.Objects.PickupRequest();

                SupplyTrack.BLL.PickupRequestBLL pickblL = new SupplyTrack.BLL.PickupRequestBLL(logInfo2);



                pick.IdCargoReleaseDetail = cargoReleaseDetNum;



                // Here Update is called without first checking for an existing request, with only
                // the detail id set, before the new request is inserted.
                pickblL.Update(pick);



                pick.Date = DateTime.Now;

                pick.Login = logInfo2.Login;

                pick.IdCompany = logInfo2.IdCompany;



                int idReq = -1;

                idReq = pickblL.Insert(pick);

                //-------Enviar notificacion

                SendCargoReleasePickupRequest(currCarrier, cargoReleaseDetNum, idReq);



                grdCarrierCargoRelease.EditIndex = -1;

                trFiltersWarehouse.Visible = true;

                FillGrdCargoRelease();

            }

            /// <summary>
            /// Applies a release carrier change from the exception panel. It inserts a new
            /// exception for the release detail as "ReleaseEvent", scores it under "Release", mails
            /// a cancellation to IdPreviousCarrier, saves the new carrier, updates and re-inserts
            /// the pickup request and notifies the new carrier, reading everything from the release
            /// grid's edit row.
            /// </summary>
            private void applyRelease()

            {

                trException.Visible = false;

                trFilters.Visible = true;

                trGrid.Visible = true;

                //-------exception--------

                LoginInfo logInfo = getLoginInfo();

                SupplyTrack.Objects.Release release = new SupplyTrack.Objects.Release();        

                SupplyTrack.BLL.ReleaseDetailBLL cBL = new SupplyTrack.BLL.ReleaseDetailBLL(logInfo);

                SupplyTrack.BLL.ReleaseBLL rBL = new SupplyTrack.BLL.ReleaseBLL(logInfo);

                SupplyTrack.BLL.ExceptionTrackBLL bLL = new SupplyTrack.BLL.ExceptionTrackBLL(logInfo);

                IList<SupplyTrack.Objects.ReleaseDetail> rdList = new List<SupplyTrack.Objects.ReleaseDetail>();

                int exceptionId = -1;

                int releaseDetailNum = -1;

                string FactorCauseDesc = ddlCausa.SelectedItem.Text;

                string FactorCauseDesc2 = DropDownCauseFactor.SelectedItem.Text;

                int factorCause = -1;

                releaseDetailNum = -1;



                releaseDetailNum = int.Parse(((System.Web.UI.DataBoundLiteralControl)(grdCarrierRelease.Rows[grdCarrierRelease.EditIndex].Cells[0].Controls[0])).Text.Trim());

                string etd = ((System.Web.UI.DataBoundLiteralControl)(grdCarrierRelease.Rows[grdCarrierRelease.EditIndex].Cells[5].Controls[0])).Text.Trim();



                // IdRelease must be set before SetPunctuation, because GetCompanyToPunctuate reads
                // it in release mode to find the company to score.
                IdRelease = int.Parse(((System.Web.UI.DataBoundLiteralControl)(grdCarrierRelease.Rows[grdCarrierRelease.EditIndex].Cells[1].Controls[0])).Text.Trim());



                SupplyTrack.Objects.ExceptionTrack exceptionObj = bLL.SelectReleaseDetailException(releaseDetailNum);

                int idRazonOriginDetention = int.Parse(ddlCausa.SelectedItem.Value);

                int idRazonDestinationDetention = int.Parse(DropDownCauseFactor.SelectedValue);



                // Unlike the cargo flow, an existing exception does not stop a new one being
                // inserted.
                exceptionId = bLL.InsertException(releaseDetailNum, "ReleaseEvent", chkCritical.Checked, idRazonOriginDetention, -1, idRazonDestinationDetention, txtObservations.Text);



                SetPunctuation(exceptionId, "Release");

                int currCarrier = int.Parse(((System.Web.UI.WebControls.DropDownList)(this.grdCarrierRelease.Rows[this.grdCarrierRelease.EditIndex].Cells[10].FindControl("cmbSelectCarrier"))).SelectedValue);

                //----Enviar notificacion cancelado

                SendCancelledPickUp(IdPreviousCarrier, releaseDetailNum, 0);



                //-----Cambio de carrier--------

                SupplyTrack.BLL.CarrierReleaseBLL carrierRelBL = new SupplyTrack.BLL.CarrierReleaseBLL(getLoginInfo());

                // The carrier is saved after the cancellation notice; the notice goes to the
                // carrier stored in ViewState, not the one in the edit row.
                carrierRelBL.UpdateCarrierRelease(currCarrier, releaseDetailNum);



                grdCarrierRelease.EditIndex = -1;

                //--------Cancelar pickup request



                LoginInfo logInfo2 = getLoginInfo();

                SupplyTrack.Objects.PickupRequest pick = new SupplyTrack.Objects.PickupRequest();

                SupplyTrack.BLL.PickupRequestBLL pickblL = new SupplyTrack.BLL.PickupRequestBLL(logInfo2);



                pick.IdReleaseDetail = releaseDetailNum;



                pickblL.Update(pick);



                pick.Date = DateTime.Now;

                pick.Login = logInfo2.Login;

                pick.IdCompany = logInfo2.IdCompany;

                int idReq = -1;

                idReq = pickblL.Insert(pick);

                //--------Enviar pickup request

                SendPickUpRequest(currCarrier, releaseDetailNum, idReq);



                grdCarrierRelease.EditIndex = -1;

                trFilters.Visible = true;

                FillGrd();

            }



            /// <summary>
            /// Applies a closed-order carrier change. For each detail of the invoice it inserts an
            /// exception with the selected cause, factor, flag and observations and attempts a
            /// score under "Invoice", so an invoice with three details gets three exceptions and up
            /// to three scores. It then mails a cancellation to IdPreviousCarrier, saves the new
            /// carrier on the invoice, updates and re-inserts the pickup request and notifies.
            /// </summary>
            private void applyOrderClosed()

            {

                trException.Visible = false;

                trFiltersOrderClosed.Visible = true;

                trGridOrderClosed.Visible = true;

                //-------exception--------

                LoginInfo logInfo = getLoginInfo();

                SupplyTrack.BLL.ExceptionTrackBLL bLL = new SupplyTrack.BLL.ExceptionTrackBLL(logInfo);

                SupplyTrack.Objects.FacturaDetalle facturaDetalle = new SupplyTrack.Objects.FacturaDetalle();

                IList<SupplyTrack.Objects.FacturaDetalle> idDetailList = new List<SupplyTrack.Objects.FacturaDetalle>();

                SupplyTrack.BLL.FacturaDetalleBLL Detail = new SupplyTrack.BLL.FacturaDetalleBLL(logInfo);

                int exceptionId = -1;

                int idInvoice = -1;

                string FactorCauseDesc = ddlCausa.SelectedItem.Text;

                string FactorCauseDesc2 = DropDownCauseFactor.SelectedItem.Text;

                idInvoice = int.Parse(((System.Web.UI.DataBoundLiteralControl)(grdCarrierOrderClosed.Rows[grdCarrierOrderClosed.EditIndex].Cells[0].Controls[0])).Text.Trim());

                string etd = ((System.Web.UI.DataBoundLiteralControl)(grdCarrierOrderClosed.Rows[grdCarrierOrderClosed.EditIndex].Cells[4].Controls[0])).Text.Trim();

                facturaDetalle.IdFactura = idInvoice;

                // Details are looked up by invoice id; an invoice with no details gets no
                // exception and no score, while the carrier change below still runs.
                idDetailList = Detail.SelectIdInvoiceDetailbyInvoice(facturaDetalle);



                foreach (SupplyTrack.Objects.FacturaDetalle detail in idDetailList)

                {

                    SupplyTrack.Objects.ExceptionTrackFinder filter = new SupplyTrack.Objects.ExceptionTrackFinder();

                    filter.IdDetalleFactura = detail.IdDetalleFactura;



                    SupplyTrack.Objects.ExceptionTrack exceptionObj = bLL.SelectExceptionbyInvoiceDetail(filter);

                    int idRazonOriginDetention = int.Parse(ddlCausa.SelectedItem.Value);

                    int idRazonDestinationDetention = int.Parse(DropDownCauseFactor.SelectedValue);

                    exceptionId = bLL.InsertException(detail.IdDetalleFactura, "DetalleFactura", chkCritical.Checked, idRazonOriginDetention, -1, idRazonDestinationDetention, txtObservations.Text);

                    SetPunctuation(exceptionId, "Invoice");

                }

                // Cell 8 holds the dropdown in the closed-order edit row.
                int currCarrier = int.Parse(((System.Web.UI.WebControls.DropDownList)(this.grdCarrierOrderClosed.Rows[this.grdCarrierOrderClosed.EditIndex].Cells[8].FindControl("cmbSelectCarrier"))).SelectedValue);



                SendCancelledPickUpOrderClosed(IdPreviousCarrier, idInvoice, 0);



                SupplyTrack.BLL.CarrierOrderClosedBLL carrierRelBL = new SupplyTrack.BLL.CarrierOrderClosedBLL(logInfo);

                carrierRelBL.UpdateCarrierOrderClosed(currCarrier, idInvoice);

                grdCarrierOrderClosed.EditIndex = -1;

                //-------Enviar pickuprequest

                LoginInfo logInfo2 = getLoginInfo();

                SupplyTrack.Objects.PickupRequest pick = new SupplyTrack.Objects.PickupRequest();

                SupplyTrack.BLL.PickupRequestBLL pickblL = new SupplyTrack.BLL.PickupRequestBLL(logInfo2);



                pick.IdInvoice = idInvoice;



                pickblL.Update(pick);



                pick.Date = DateTime.Now;

                pick.Login = logInfo2.Login;

                pick.IdCompany = logInfo2.IdCompany;

                int idReq = -1;

                idReq = pickblL.Insert(pick);



                SendOrderClosedPickUpRequest(currCarrier, idInvoice, idReq);



                grdCarrierOrderClosed.EditIndex = -1;

                FillCarrierOrderClosedGrd();

            }



            /// <summary>
            /// Records a score for the company held responsible for an exception. It proceeds only
            /// when the selected cause factor exists and has an IdActor, and when
            /// GetCompanyToPunctuate returns a positive id. The score carries that company, the
            /// evaluation criterion of the selected cause, the session login and the event name.
            /// Example: a factor with an empty IdActor records nothing.
            /// </summary>
            private void SetPunctuation(int idException, string punctuationEvent)

            {

                LoginInfo logInfo = getLoginInfo();

                int idCompanyToPunctuate = -1;

                SupplyTrack.DAL.CauseFactorDAL iCauseFactorDAL = new SupplyTrack.DAL.CauseFactorDAL();

                SupplyTrack.Objects.CauseFactor selectedFactor = new SupplyTrack.Objects.CauseFactor();

                selectedFactor = iCauseFactorDAL.Select(int.Parse(DropDownCauseFactor.SelectedValue));



                SupplyTrack.BLL.ReleaseBLL iReleaseBLL = new SupplyTrack.BLL.ReleaseBLL(logInfo);

                SupplyTrack.Objects.Release relAux = new SupplyTrack.Objects.Release();



                if (selectedFactor != null && !string.IsNullOrEmpty(selectedFactor.IdActor))

                {

                    //Get the company to punctuate

                    idCompanyToPunctuate = GetCompanyToPunctuate();

                    if (idCompanyToPunctuate > 0)

                    {

                        SupplyTrack.Objects.PunctuationEntidad punEnt = new PunctuationEntidad();

                        SupplyTrack.BLL.PunctuationEntidadBLL punEntBLL = new SupplyTrack.BLL.PunctuationEntidadBLL(logInfo);

                        SupplyTrack.Objects.Causa idCriterio;

                        SupplyTrack.BLL.CausaBLL cBLL = new SupplyTrack.BLL.CausaBLL(logInfo);

                        // The cause is loaded again by the ddlCausa value to get its
                        // IdCriterioEvaluacion for the score.
                        idCriterio = cBLL.Select(int.Parse(ddlCausa.SelectedValue));

                        punEnt.IdEntidad = idCompanyToPunctuate;

                        punEnt.IdCriterioEvaluacion = idCriterio.IdCriterioEvaluacion; ;

                        punEnt.Login = Session["login"].ToString();

                        punEnt.Evento = punctuationEvent;

                        int result = -1;

                        result = punEntBLL.Insert(punEnt); // Inserts the punctuation

                        // The exception is pointed at the score only when both ids are positive; a
                        // failed insert, or an exceptionId of -1 as when the cargo flow found no
                        // invoice detail, leaves the score unlinked.
                        if (result > 0 && idException > 0)

                        {

                            //Updates the Exception with the Punctuation

                            SupplyTrack.BLL.ExceptionTrackBLL exceptionBLL

                                = new SupplyTrack.BLL.ExceptionTrackBLL(logInfo);

                            SupplyTrack.Objects.ExceptionTrack exceptionObj = new SupplyTrack.Objects.ExceptionTrack();

                            exceptionObj.IdException = idException;

                            exceptionObj.IdPunctuation = result;

                            exceptionBLL.UpdateExceptionPunctuation(exceptionObj);

                        }

                    }

                }

            }

            /// <summary>
            /// Finds the company to score from the selected cause factor's actor, returning -1 when
            /// none is found. In release mode it asks ReleaseBLL for the company of the release in
            /// IdRelease for that actor; in any other mode it asks CargoReleaseDetailsBLL, and only
            /// when the detail exists.
            /// </summary>
            private int GetCompanyToPunctuate()

            {

                LoginInfo logInfo = getLoginInfo();

                int idCompanyToPunctuate = -1;

                SupplyTrack.DAL.CauseFactorDAL iCauseFactorDAL = new SupplyTrack.DAL.CauseFactorDAL();

                SupplyTrack.Objects.CauseFactor selectedFactor = new SupplyTrack.Objects.CauseFactor();

                if (hdnRelease_Cargo.Value == "release")

                {

                    // In release mode the factor's IdActor and IdRelease together pick the
                    // company.
                    selectedFactor = iCauseFactorDAL.Select(int.Parse(DropDownCauseFactor.SelectedValue));

                    SupplyTrack.BLL.ReleaseBLL iReleaseBLL = new SupplyTrack.BLL.ReleaseBLL(logInfo);

                    SupplyTrack.Objects.Release relAux = new SupplyTrack.Objects.Release();

                    relAux.IdRelease = IdRelease;

                    relAux.Actor = selectedFactor.IdActor;

                    SupplyTrack.Objects.Entidad rCompany = iReleaseBLL.SelectCompany(relAux);

                    idCompanyToPunctuate = rCompany != null ? rCompany.IdEntidad : -1;

                }

                else

                {

                    selectedFactor = iCauseFactorDAL.Select(int.Parse(DropDownCauseFactor.SelectedValue));

                    SupplyTrack.Objects.CargoRelease cRelAux = new SupplyTrack.Objects.CargoRelease();

                    SupplyTrack.BLL.CargoReleaseDetailsBLL iCargoReleaseDetailsBLL = new SupplyTrack.BLL.CargoReleaseDetailsBLL(logInfo);

                    SupplyTrack.Objects.CargoReleaseDetails cargoReleaseDetail = new SupplyTrack.Objects.CargoReleaseDetails();

                    SupplyTrack.Objects.CargoReleaseDetailFinder finder = new SupplyTrack.Objects.CargoReleaseDetailFinder();

                    // Other modes read the detail id from cell 0 of the cargo grid's edit row, so
                    // that grid's EditIndex has to point at a row.
                    int cargoReleaseDetNum = int.Parse(((System.Web.UI.DataBoundLiteralControl)(grdCarrierCargoRelease.Rows[grdCarrierCargoRelease.EditIndex].Cells[0].Controls[0])).Text.Trim());

                    cargoReleaseDetail = iCargoReleaseDetailsBLL.Select(cargoReleaseDetNum);

                    if (cargoReleaseDetail != null)

                    {

                        finder.IdCargoReleaseDetail = cargoReleaseDetNum;

                        finder.Actor = selectedFactor.IdActor;

                        SupplyTrack.Objects.Entidad rCompany = iCargoReleaseDetailsBLL.SelectCompany(finder);

                        idCompanyToPunctuate = rCompany != null ? rCompany.IdEntidad : -1;

                    }

                }

                return idCompanyToPunctuate;

            }



            /// <summary>
            /// Joins the logins returned for the release in IdRelease with the "Critical" argument
            /// into one string, each followed by a pipe: logins a and b give "a|b|". A null or
            /// empty table gives an empty string.
            /// </summary>
            protected string GetSuppliersRelease()

            {

                string suppliers = string.Empty;

                string email_List = string.Empty;



                IList<SupplyTrack.Objects.User> users = new List<SupplyTrack.Objects.User>();

                SupplyTrack.BLL.ReleaseBLL releaseBLL = new SupplyTrack.BLL.ReleaseBLL(getLoginInfo());

                DataTable dt = releaseBLL.GetUserMailActors(IdRelease, "Critical");

                if (dt != null)

                {

                    if (dt.Rows.Count > 0)

                    {

                        for (int i = 0; i < dt.Rows.Count; i++)

                        {

                            SupplyTrack.Objects.User us = new SupplyTrack.Objects.User();

                            us.Login = dt.Rows[i]["Login"].ToString();

                            users.Add(us);

                        }

                        for (int i = 0; i < users.Count; i++)

                        {

                            email_List = email_List + users[i].Login + "|";

                        }

                    }

                }



                return email_List;

            }



            /// <summary>
            /// Sends the pickup notice for a release detail. Each user of the carrier entity with
            /// an e-mail longer than four characters gets a report from LoadReport and, when the
            /// PDF exists at path_Standar_Report, a mail with it attached, after which the file is
            /// deleted. The company's Traffic group users are then notified through
            /// SendTrafficNotification with the same request number.
            /// </summary>
            protected void SendPickUpRequest(int idCarrier, int idReleaseDetail, int idReq)

            {

                SupplyTrack.BLL.UserXGroupNotificationBLL userNotificationBLL = new SupplyTrack.BLL.UserXGroupNotificationBLL();

                SupplyTrack.Objects.UserXGroup filter = new SupplyTrack.Objects.UserXGroup();

                IList<SupplyTrack.Objects.UserXGroup> lstWarehouse;

                string query;

                // The file name suffix is year, month and day joined without zero padding, so
                // reports made on the same day share one path, which is why each file is deleted
                // after mailing.
                string random = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString();

                LoginInfo loginInfo = getLoginInfo();

                SupplyTrack.Formas.Reportes our_report = new SupplyTrack.Formas.Reportes();

                string path_Standar_Report = ConfigurationSettings.AppSettings["ReportPath"] + "Reportes_CarrierAndTrafficNotification" + random + ".pdf";



                SupplyTrack.Objects.UserXGroup entityFilter = new SupplyTrack.Objects.UserXGroup();

                entityFilter.IdEntidad = idCarrier;

                entityFilter.IdCompany = getLoginInfo().IdCompany;

                entityFilter.Tipo = "T";

                // Carrier users are looked up by entity id, login company and the type code set
                // just above.
                IList<SupplyTrack.Objects.UserXGroup> lstCarriers = userNotificationBLL.GetUsersByEntity(entityFilter);



                foreach (SupplyTrack.Objects.UserXGroup u in lstCarriers)

                {

                    // The length test skips blank or very short addresses; a null Email would
                    // throw.
                    if (u.Email.Length > 4)

                    {

                        // The report query carries the login company, the user's notification
                        // language, the carrier, the release detail id and the DirSitio setting.
                        query = "tipo=" + 0 + "&Reporte=" + 48 + "&cParam1=" + loginInfo.IdCompany

                                                           + "&cParam2=" + u.IdiomaNotificacion + "&cP3=" + idCarrier

                                                           + "&cP4=" + 0 + "&cP5=" + idReleaseDetail + "&cP6=&rP7=" + ConfigurationSettings.AppSettings["DirSitio"];

                        our_report.LoadReport(query, true, random);

                        if (File.Exists(path_Standar_Report))

                        {

                            SendMail(u.Email, u.IdiomaNotificacion, path_Standar_Report, XSL, Resources.SupplyTrack.PickUpNotification, idReq);

                            File.Delete(path_Standar_Report);

                        }

                    }

                }

                filter.IdCompany = entityFilter.IdCompany;

                // Traffic recipients are chosen by group code, using the name of
                // UserProfile.Traffic.
                filter.GroupCode = UserProfile.Traffic.ToString();

                lstWarehouse = userNotificationBLL.GetUsersXGroup(filter);

                SendTrafficNotification(lstWarehouse, filter.IdCompany, idCarrier, idReleaseDetail, idReq);



            }

            /// <summary>
            /// Mails one notification with an attachment. "es" and "en" are widened to "es-MX" and
            /// "en-US"; any other language passes unchanged. The XML body is a NewDataSet/Table
            /// element holding Numero, the request number, and the DirSitio setting twice, as
            /// URLSitio and URLSitioEstilo, and is handed over with the given XSL path.
            /// </summary>
            private void SendMail(string recipientEmail /*To send the email*/, string language /*Language of the notification*/, string AttachedFile, string XSL, string strSubject, int idReq)

            {

                if (language.Equals("es"))

                    language += "-MX";

                if (language.Equals("en"))

                    language += "-US";



                System.Xml.XmlDataDocument xmlDoc = new System.Xml.XmlDataDocument();

                System.Xml.XmlElement root = xmlDoc.CreateElement("NewDataSet");

                System.Xml.XmlElement header = xmlDoc.CreateElement("Table");

                System.Xml.XmlElement refElem = xmlDoc.CreateElement("URLSitio");

                refElem.InnerText = ConfigurationSettings.AppSettings["DirSitio"];

                System.Xml.XmlElement refElemEstilo = xmlDoc.CreateElement("URLSitioEstilo");

                refElemEstilo.InnerText = ConfigurationSettings.AppSettings["DirSitio"];

                System.Xml.XmlElement refRelease = xmlDoc.CreateElement("Numero");

                refRelease.InnerText = idReq.ToString();



                header.AppendChild(refRelease);

                header.AppendChild(refElem);

                header.AppendChild(refElemEstilo);

                root.AppendChild(header);



                xmlDoc.AppendChild(root);



                SupplyTrack.Objects.Settings settings = getSettingsObject();

                // The subject gets the company's PreSubjectText and a space in front, when
                // settings exist, and a space plus the request number at the end: prefix P,
                // subject S and request 42 give "P S 42".
                strSubject = strSubject.Insert(0, settings != null ? settings.PreSubjectText + " " : string.Empty);

                strSubject = strSubject + ' ' + idReq.ToString();

                var generalContentBL = new SupplyTrack.BLL.GeneralContentBLL(new SupplyTrack.Objects.LoginInfo { IdCompany = Convert.ToInt32(Session["IdCompania"].ToString()) });

                // The sender is the NotificationsEMail setting and the recipients come from
                // GetNotificationsCopyByEmail for this address; company and login are taken from
                // the session.
                string a = generalContentBL.EnviarNotificacion(ConfigurationSettings.AppSettings["NotificationsEMail"],generalContentBL.GetNotificationsCopyByEmail(recipientEmail),strSubject, xmlDoc, XSL, language, ConfigurationSettings.AppSettings["SMTPServer"], false, new string[] { AttachedFile }, Convert.ToInt32(Session["IdCompania"].ToString()), Session["Login"].ToString(), ConfigurationSettings.AppSettings["DirSitio"]);



                // Failures are reported through the BLL's MessageExeption and CorreosExeption
                // texts; each failing call overwrites lblErrors, so after several recipients only
                // the last failure is shown.
                if (generalContentBL.MessageExeption != string.Empty)

                {

                    if (generalContentBL.CorreosExeption == string.Empty)

                        lblErrors.Text = generalContentBL.MessageExeption;

                    else

                        lblErrors.Text = generalContentBL.MessageExeption + generalContentBL.CorreosExeption;

                }

            }

            /// <summary>
            /// Sends the same report and mail to each Traffic user, without the e-mail length
            /// check, looking for the PDF at this method's own path_Standar_Report.
            /// </summary>
            private void SendTrafficNotification(IList<SupplyTrack.Objects.UserXGroup> lstTransit, int idCompany, int idCarrier, int idReleaseDetail, int idReq)

            {

                string query;

                string random = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString();

                SupplyTrack.Formas.Reportes our_report = new SupplyTrack.Formas.Reportes();

                string path_Standar_Report = ConfigurationSettings.AppSettings["ReportPath"] + "Reportes_CarrierAndTrafficNotificatio" + random + ".pdf";



                foreach (SupplyTrack.Objects.UserXGroup u in lstTransit)

                {



                    query = "tipo=" + 0 + "&Reporte=" + 48 + "&cParam1=" + idCompany

                                                       + "&cParam2=" + u.IdiomaNotificacion + "&cP3=" + idCarrier.ToString()

                                                        + "&cP4=" + 0 + "&cP5=" + idReleaseDetail + "&cP6=&rP7=" + ConfigurationSettings.AppSettings["DirSitio"];

                    our_report.LoadReport(query, true, random);

                    if (File.Exists(path_Standar_Report))

                    {

                        SendMail(u.Email, u.IdiomaNotificacion, path_Standar_Report, XSL, Resources.SupplyTrack.PickUpNotification, idReq);

                        File.Delete(path_Standar_Report);

                    }

                }

            }



            /// <summary>
            /// Closed-order version of SendPickUpRequest: the report query carries the invoice id
            /// in cP8 and a fixed "en" in cParam2, while the mail itself uses each user's
            /// notification language.
            /// </summary>
            protected void SendOrderClosedPickUpRequest(int idCarrier, int idInvoice, int idReq)

            {

                SupplyTrack.BLL.UserXGroupNotificationBLL userNotificationBLL = new SupplyTrack.BLL.UserXGroupNotificationBLL();

                SupplyTrack.Objects.UserXGroup filter = new SupplyTrack.Objects.UserXGroup();

                IList<SupplyTrack.Objects.UserXGroup> lstWarehouse;

                string query;

                string random = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString();

                LoginInfo loginInfo = getLoginInfo();

                SupplyTrack.Formas.Reportes our_report = new SupplyTrack.Formas.Reportes();

                string path_Standar_Report = ConfigurationSettings.AppSettings["ReportPath"] + "Reportes_CarrierAndTrafficNotification" + random + ".pdf";



                SupplyTrack.Objects.UserXGroup entityFilter = new SupplyTrack.Objects.UserXGroup();

                entityFilter.IdEntidad = idCarrier;

                entityFilter.IdCompany = getLoginInfo().IdCompany;

                entityFilter.Tipo = "T";

                IList<SupplyTrack.Objects.UserXGroup> lstCarriers = userNotificationBLL.GetUsersByEntity(entityFilter);



                foreach (SupplyTrack.Objects.UserXGroup u in lstCarriers)

                {

                    if (u.Email.Length > 4)

                    {

                        query = "tipo=" + 0 + "&Reporte=" + 48 + "&cParam1=" + loginInfo.IdCompany

                                                           + "&cParam2=" + "en&cP3=" + idCarrier

                                                           + "&cP4=" + 0 + "&cP5=" + "" + "&cP6=" + "" + "&cP7=" + "" + "&cP8=" + idInvoice + "&rP9=" + ConfigurationSettings.AppSettings["DirSitio"];

                        our_report.LoadReport(query, true, random);

                        if (File.Exists(path_Standar_Report))

                        {

                            SendMail(u.Email, u.IdiomaNotificacion, path_Standar_Report, XSL, Resources.SupplyTrack.PickUpNotification, idReq);

                            File.Delete(path_Standar_Report);

                        }

                    }

                }

                filter.IdCompany = entityFilter.IdCompany;

                filter.GroupCode = UserProfile.Traffic.ToString();

                lstWarehouse = userNotificationBLL.GetUsersXGroup(filter);

                SendTrafficNotificationOrderClosed(lstWarehouse, filter.IdCompany, idCarrier, idInvoice, idReq);

            }

            /// <summary>
            /// Traffic notice for a closed order; the report query uses "es" in cParam2 for every
            /// user.
            /// </summary>
            private void SendTrafficNotificationOrderClosed(IList<SupplyTrack.Objects.UserXGroup> lstTransit, int idCompany, int idCarrier, int idInvoice, int idReq)

            {

                string query;

                string random = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString();

                SupplyTrack.Formas.Reportes our_report = new SupplyTrack.Formas.Reportes();

                string path_Standar_Report = ConfigurationSettings.AppSettings["ReportPath"] + "Reportes_CarrierAndTrafficNotificatio" + random + ".pdf";



                foreach (SupplyTrack.Objects.UserXGroup u in lstTransit)

                {

                    query = "tipo=" + 0 + "&Reporte=" + 48 + "&cParam1=" + idCompany

                                                       + "&cParam2=es&cP3=" + idCarrier.ToString()

                                                        + "&cP4=" + 0 + "&cP5=" + "" + "&cP6=" + "" + "&cP7=" + "" + "&cP8=" + idInvoice + "&rP9=" + ConfigurationSettings.AppSettings["DirSitio"];

                    our_report.LoadReport(query, true, random);

                    if (File.Exists(path_Standar_Report))

                    {

                        SendMail(u.Email, u.IdiomaNotificacion, path_Standar_Report, XSL, Resources.SupplyTrack.PickUpNotification, idReq);

                        File.Delete(path_Standar_Report);

                    }

                }

            }



            /// <summary>
            /// Cargo release version of SendPickUpRequest: the report query carries the cargo
            /// release detail id in cP6, and mails go through SendMailCargoRelease with the action
            /// "PickupRequest".
            /// </summary>
            private void SendCargoReleasePickupRequest(int idCarrier, int idCargoReleaseDetail, int idReq)

            {

                SupplyTrack.BLL.UserXGroupNotificationBLL userNotificationBLL = new SupplyTrack.BLL.UserXGroupNotificationBLL();

                SupplyTrack.Objects.UserXGroup filter = new SupplyTrack.Objects.UserXGroup();

                IList<SupplyTrack.Objects.UserXGroup> lstWarehouse;

                string query;

                string random = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString();

                LoginInfo loginInfo = getLoginInfo();

                SupplyTrack.Formas.Reportes our_report = new SupplyTrack.Formas.Reportes();

                string path_Standar_Report = ConfigurationSettings.AppSettings["ReportPath"] + "Reportes_CarrierAndTrafficNotificatio" + random + ".pdf";



                SupplyTrack.Objects.UserXGroup entityFilter = new SupplyTrack.Objects.UserXGroup();

                entityFilter.IdEntidad = idCarrier;

                entityFilter.IdCompany = getLoginInfo().IdCompany;

                entityFilter.Tipo = "T";

                IList<SupplyTrack.Objects.UserXGroup> lstCarriers = userNotificationBLL.GetUsersByEntity(entityFilter);



                foreach (SupplyTrack.Objects.UserXGroup u in lstCarriers)

                {

                    if (u.Email.Length > 4)

                    {

                        query = "tipo=" + 0 + "&Reporte=" + 48 + "&cParam1=" + loginInfo.IdCompany

                                                           + "&cParam2=" + u.IdiomaNotificacion + "&cP3=" + idCarrier

                                                           + "&cP4=" + 0 + "&cP5=" + "" + "&cP6=" + idCargoReleaseDetail + "&rP7=" + ConfigurationSettings.AppSettings["DirSitio"];

                        our_report.LoadReport(query, true, random);

                        if (File.Exists(path_Standar_Report))

                        {

                            SendMailCargoRelease(u.Email, "PickupRequest", u.IdiomaNotificacion, idCargoReleaseDetail, idReq, Resources.SupplyTrack.PickUpNotification, path_Standar_Report);

                            File.Delete(path_Standar_Report);

                        }

                    }

                }



                filter.IdCompany = entityFilter.IdCompany;

                filter.GroupCode = UserProfile.Traffic.ToString();

                lstWarehouse = userNotificationBLL.GetUsersXGroup(filter);

                SendTrafficNotificationCargoRelease(lstWarehouse, filter.IdCompany, idCarrier, idCargoReleaseDetail, idReq);



            }

            /// <summary>
            /// Mails a cargo release notification built from a data set. The first two tables are
            /// named so a nested relation on IdCargoRelease puts each detail row inside its cargo
            /// release in the XML, then the first table is renamed "Table" so the //Table lookup
            /// finds the header node. EnforceConstraints is turned off because XmlDataDocument
            /// refuses XML edits to a data set that enforces constraints.
            /// </summary>
            private void SendMailCargoRelease(string recipientEmail, string accion, string language, int idCargoReleaseDetail, int idReq, string strSubject, string AttachedFile)

            {

                System.Data.DataSet ds = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarDatosNotificacionCargoReleasePickUpNotification(SupplyTrack.Tools.ApplicationSettings.ConnectionString, idCargoReleaseDetail, Session["Login"].ToString(), getLoginInfo().Culture);

                ds.Tables[0].TableName = "CargoRelease";

                ds.Tables[1].TableName = "DetalleCR";

                ds.Relations.Add("DetalleXCargoRelease", ds.Tables["CargoRelease"].Columns["IdCargoRelease"], ds.Tables["DetalleCR"].Columns["IdCargoRelease"]).Nested = true;

                ds.Tables[0].TableName = "Table";

                ds.EnforceConstraints = false;



                System.Xml.XmlDataDocument xmlDoc = new System.Xml.XmlDataDocument(ds);

                System.Xml.XmlNode currNode = xmlDoc.SelectSingleNode("//Table");

                System.Xml.XmlElement refElem = xmlDoc.CreateElement("URLSitio");

                refElem.InnerText = ConfigurationSettings.AppSettings["DirSitio"];



                // Four nodes go under the first Table element: URLSitio and URLSitioEstilo from
                // DirSitio, Numero with the request number and AccionRealizada with the action.
                currNode.AppendChild(refElem);



                System.Xml.XmlElement refElemEstilo = xmlDoc.CreateElement("URLSitioEstilo");

                refElemEstilo.InnerText = ConfigurationSettings.AppSettings["DirSitio"];



                currNode.AppendChild(refElemEstilo);



                System.Xml.XmlElement refRelease = xmlDoc.CreateElement("Numero");

                refRelease.InnerText = idReq.ToString();



                currNode.AppendChild(refRelease);



                refElem = xmlDoc.CreateElement("AccionRealizada");

                refElem.InnerText = accion;



                currNode.AppendChild(refElem);



                // Needs at least one header row; the sender address is taken from its URG_Email
                // column.
                System.Data.DataRow drAux = ds.Tables["Table"].Rows[0];

                string subject = "NotificacionCargoRelease " + drAux["Numero"].ToString();

                SupplyTrack.Objects.Settings settings = getSettingsObject();

                subject = subject.Insert(0, settings != null ? settings.PreSubjectText + " " : string.Empty);



                var generalContentBL = new SupplyTrack.BLL.GeneralContentBLL(new SupplyTrack.Objects.LoginInfo { IdCompany = Convert.ToInt32(Session["IdCompania"].ToString()) });

                // The template is NotificacionCargoRelease.xslt, and the recipients come from
                // GetNotificationsCopyByEmail for recipientEmail.
                string a = generalContentBL.EnviarNotificacion(drAux["URG_Email"].ToString(), generalContentBL.GetNotificationsCopyByEmail(recipientEmail), strSubject, xmlDoc, Server.MapPath("~/Recursos/Plantillas/NotificacionCargoRelease.xslt"), language, ConfigurationSettings.AppSettings["SMTPServer"], false, new string[] { AttachedFile }, getLoginInfo().Culture, getLoginInfo().Login, getLoginInfo().IdCompany, ConfigurationSettings.AppSettings["DirSitio"]);

            }

            /// <summary>
            /// Traffic notice for a cargo release; the subject has "Cargo Release" appended to the
            /// pickup notification text.
            /// </summary>
            private void SendTrafficNotificationCargoRelease(IList<SupplyTrack.Objects.UserXGroup> lstTransit, int idCompany, int idCarrier, int idCargoReleaseDetail, int idReq)

            {

                string query;

                string random = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString();

                SupplyTrack.Formas.Reportes our_report = new SupplyTrack.Formas.Reportes();

                string path_Standar_Report = ConfigurationSettings.AppSettings["ReportPath"] + "Reportes_CarrierAndTrafficNotificatio" + random + ".pdf";



                foreach (SupplyTrack.Objects.UserXGroup u in lstTransit)

                {



                    query = "tipo=" + 0 + "&Reporte=" + 48 + "&cParam1=" + idCompany

                                                       + "&cParam2=" + u.IdiomaNotificacion + "&cP3=" + idCarrier.ToString()

                                                        + "&cP4=" + 0 + "&cP5=" + "" + "&cP6=" + idCargoReleaseDetail + "&rP7=" + ConfigurationSettings.AppSettings["DirSitio"];

                    our_report.LoadReport(query, true, random);

                    if (File.Exists(path_Standar_Report))

                    {

                        SendMailCargoRelease(u.Email, "PickupRequest", u.IdiomaNotificacion, idCargoReleaseDetail, idReq, Resources.SupplyTrack.PickUpNotification + "Cargo Release", path_Standar_Report);

                        File.Delete(path_Standar_Report);

                    }

                }

            }

            /// <summary>
            /// Cancellation notice for a closed order, sent only to the carrier's users with the
            /// CancelledPickUp subject and the XSLCancelled template; the report query fixes "es"
            /// in cParam2 and carries the invoice id in cP8.
            /// </summary>
            protected void SendCancelledPickUpOrderClosed(int idCarrier, int idInvoice, int idReq)

            {

                string query;

                string random = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString();

                SupplyTrack.BLL.UserXGroupNotificationBLL userNotificationBLL = new SupplyTrack.BLL.UserXGroupNotificationBLL();

                LoginInfo loginInfo = getLoginInfo();

                SupplyTrack.Formas.Reportes our_report = new SupplyTrack.Formas.Reportes();

                string path_Standar_Report = ConfigurationSettings.AppSettings["ReportPath"] + "Reportes_CarrierAndTrafficNotificatio" + random + ".pdf";



                SupplyTrack.Objects.UserXGroup filter = new SupplyTrack.Objects.UserXGroup();

                filter.IdEntidad = idCarrier;

                filter.IdCompany = getLoginInfo().IdCompany;

                filter.Tipo = "T";

                IList<SupplyTrack.Objects.UserXGroup> lstCarriers = userNotificationBLL.GetUsersByEntity(filter);



                foreach (SupplyTrack.Objects.UserXGroup u in lstCarriers)

                {

                    if (u.Email.Length > 4)

                    {

                        query = "tipo=" + 0 + "&Reporte=" + 48 + "&cParam1=" + loginInfo.IdCompany

                                                           + "&cParam2=es&cP3=" + idCarrier

                                                           + "&cP4=" + 0 + "&cP5=" + "" + "&cP6=" + "" + "&cP7=" + "" + "&cP8=" + idInvoice + "&rP9=" + ConfigurationSettings.AppSettings["DirSitio"];

                        our_report.LoadReport(query, true, random);

                        if (File.Exists(path_Standar_Report))

                        {

                            SendMail(u.Email, u.IdiomaNotificacion, path_Standar_Report, XSLCancelled, Resources.SupplyTrack.CancelledPickUp, idReq);

                            File.Delete(path_Standar_Report);

                        }

                    }

                }

            }



            /// <summary>
            /// Cancellation notice for a release detail, to carrier users only, with the
            /// CancelledPickUp subject and the XSLCancelled template; Traffic users are not told.
            /// </summary>
            protected void SendCancelledPickUp(int idCarrier, int idReleaseDetail, int idReq)

            {

                string query;

                string random = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString();

                SupplyTrack.BLL.UserXGroupNotificationBLL userNotificationBLL = new SupplyTrack.BLL.UserXGroupNotificationBLL();

                LoginInfo loginInfo = getLoginInfo();

                SupplyTrack.Formas.Reportes our_report = new SupplyTrack.Formas.Reportes();

                string path_Standar_Report = ConfigurationSettings.AppSettings["ReportPath"] + "Reportes_CarrierAndTrafficNotificatio" + random + ".pdf";



                SupplyTrack.Objects.UserXGroup filter = new SupplyTrack.Objects.UserXGroup();

                filter.IdEntidad = idCarrier;

                filter.IdCompany = getLoginInfo().IdCompany;

                filter.Tipo = "T";

                IList<SupplyTrack.Objects.UserXGroup> lstCarriers = userNotificationBLL.GetUsersByEntity(filter);



                foreach (SupplyTrack.Objects.UserXGroup u in lstCarriers)

                {

                    if (u.Email.Length > 4)

                    {

                        query = "tipo=" + 0 + "&Reporte=" + 48 + "&cParam1=" + loginInfo.IdCompany

                                                           + "&cParam2=" + u.IdiomaNotificacion + "&cP3=" + idCarrier

                                                           + "&cP4=" + 0 + "&cP5=" + idReleaseDetail + "&cP6=" + "" + "&rP7=" + ConfigurationSettings.AppSettings["DirSitio"];

                        our_report.LoadReport(query, true, random);

                        if (File.Exists(path_Standar_Report))

                        {

                            SendMail(u.Email, u.IdiomaNotificacion, path_Standar_Report, XSLCancelled, Resources.SupplyTrack.CancelledPickUp, idReq);

                            File.Delete(path_Standar_Report);

                        }

                    }

                }

            }

            /// <summary>
            /// Cargo release cancellation notice: carrier users only, sent through
            /// SendMailCargoRelease with the action "PickupRequestCancelled".
            /// </summary>
            protected void SendCancelledPickUpCargoRelease(int idCarrier, int idCargoReleaseDetail, int idReq)

            {

                string query;

                string random = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString();

                SupplyTrack.BLL.UserXGroupNotificationBLL userNotificationBLL = new SupplyTrack.BLL.UserXGroupNotificationBLL();

                LoginInfo loginInfo = getLoginInfo();

                SupplyTrack.Formas.Reportes our_report = new SupplyTrack.Formas.Reportes();

                string path_Standar_Report = ConfigurationSettings.AppSettings["ReportPath"] + "Reportes_CarrierAndTrafficNotificatio" + random + ".pdf";



                SupplyTrack.Objects.UserXGroup filter = new SupplyTrack.Objects.UserXGroup();

                filter.IdEntidad = idCarrier;

                filter.IdCompany = getLoginInfo().IdCompany;

                filter.Tipo = "T";

                IList<SupplyTrack.Objects.UserXGroup> lstCarriers = userNotificationBLL.GetUsersByEntity(filter);



                foreach (SupplyTrack.Objects.UserXGroup u in lstCarriers)

                {

                    if (u.Email.Length > 4)

                    {

                        query = "tipo=" + 0 + "&Reporte=" + 48 + "&cParam1=" + loginInfo.IdCompany

                                                           + "&cParam2=" + u.IdiomaNotificacion + "&cP3=" + idCarrier

                                                           + "&cP4=" + 0 + "&cP5=" + "" + "&cP6=" + idCargoReleaseDetail + "&rP7=" + ConfigurationSettings.AppSettings["DirSitio"];

                        our_report.LoadReport(query, true, random);

                        if (File.Exists(path_Standar_Report))

                        {

                            SendMailCargoRelease(u.Email, "PickupRequestCancelled", u.IdiomaNotificacion, idCargoReleaseDetail, idReq, Resources.SupplyTrack.PickUpNotification + "Cancelled", path_Standar_Report);

                            File.Delete(path_Standar_Report);

                        }

                    }

                }

            }

            /// <summary>
            /// Loads the settings rows for the login company through a BLL built with a blank
            /// LoginInfo and returns the first, or null when none exist; callers then leave out the
            /// subject prefix.
            /// </summary>
            private Settings getSettingsObject()

            {

                SupplyTrack.BLL.SettingsBLL settingsObjBLL = new SupplyTrack.BLL.SettingsBLL(new SupplyTrack.Objects.LoginInfo());

                SupplyTrack.Objects.Settings settingsOb = new SupplyTrack.Objects.Settings();

                IList<SupplyTrack.Objects.Settings> lstSettings = new List<SupplyTrack.Objects.Settings>();



                settingsOb.IdCompany = getLoginInfo().IdCompany;

                lstSettings = settingsObjBLL.Select(settingsOb);

                return lstSettings.Count > 0 ? lstSettings[0] : null;

            }

            /// <summary>
            /// Physical path of the pickup notification template; it resolves through
            /// HttpContext.Current, so it only works during a request.
            /// </summary>
            protected string XSL

            {

                get

                {

                    return System.Web.HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/CarrierNotification.xslt");



                }

            }

            /// <summary>
            /// Physical path of the template used for cancellation notices, resolved the same way.
            /// </summary>
            protected string XSLCancelled

            {

                get

                {

                    return System.Web.HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/CancelledPickUpRequest.xslt");



                }

            }



        #endregion

    }

}
