/*
 * Lets a user search BLs or BL masters, open one in a popup window and change its transport
 * supplier, re-quoting each equipment and rebuilding its surcharges. The TransportDocuments and
 * BLMasters properties return empty lists on the first request and run the search with the current
 * criteria on postbacks. Choosing a result row loads a DocumentoTransporte into ViewState through
 * EditingTransportDocument, and EditingEquipments and EditingSurcharges read and replace the lists
 * inside that same stored object. Supplier and quotation changes reset or recompute the
 * per-equipment amounts and surcharges, and Apply hands the edited document to the business layer,
 * rebinds the results and closes the window.
 */
#region Class Using

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using Brimelor.Shared.Exceptions;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.Enums;
using SupplyTrack.WEB.Scripts;
using System.Drawing;
using SupplyTrack.WEB.Classes;

#endregion //Using

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Presentation layer class.
    /// </summary>
    public partial class Pag_UpdateBL : SupplyTrackPage
    {
        /// <summary>
        /// The flag starts true on every request because it is an ordinary property, not kept in
        /// ViewState; showTransportDocumentToUpdate switches it off only around its own call to
        /// ValidateAndFill.
        /// </summary>
        public Pag_UpdateBL()
        {
            LoadQuotationsWhenTransportSupplierChanges = true;
        }

        #region Page Handlers

        /// <summary>
        /// Messages are cleared on every request. On the first request the page checks the role,
        /// fills the transport types and defaults the search to BL.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try 
	        {
                lblMessages.Text = string.Empty;

                if (!IsPostBack)
                {
                    setSecuritySettings();
                    loadTransportTypes();
                    rblDocumentSearchType.SelectedIndex = 0;
                    lblNumber.Text = Resources.SupplyTrack.BLNumber + ":";
                    // Both grids bind empty here because the search properties return empty lists
                    // while IsPostBack is false, so nothing is queried before the user searches.
                    grdTransportDocuments.DataBind();
                    grdBLMaster.DataBind();
                }
	        }
	        catch (SupplyTrackValidationException ex)
	        {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
	        }
        }
        #endregion //Page Handlers

        #region Control Handlers

        /// <summary>
        /// Value "0" shows the BL grid and "1" the BL master grid, relabelling the number field;
        /// any other value leaves the label and grids as they are.
        /// </summary>
        protected void rblDocumentSearchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (rblDocumentSearchType.SelectedValue)
                {
                    case "0":
                        lblNumber.Text = Resources.SupplyTrack.BLNumber + ":";
                        grdTransportDocuments.Visible = true;
                        grdBLMaster.Visible = false;
                        break;
                    case "1":
                        lblNumber.Text = Resources.SupplyTrack.BLMasterNumber + ":";
                        grdTransportDocuments.Visible = false;
                        grdBLMaster.Visible = true;
                        break;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Resets only the search criteria (number, transport type "-1" item and supplier control);
        /// the result grids are not rebound.
        /// </summary>
        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            try {
	            txtNumber.Text = string.Empty;
                ddlTransportType.SelectedValue = "-1";
                seTransportSupplier.Clear();
	        }
	        catch (SupplyTrackValidationException ex)
	        {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
	        }
        }
        
        /// <summary>
        /// The page index goes back to 0 before rebinding so a new search does not open on a page
        /// beyond the end of its own result. Only the grid for the selected search type is rebound.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsValid) return;
                tblResultGrids.Style["display"] = "block";

                switch (rblDocumentSearchType.SelectedValue)
                {
                    case "0":
                        grdTransportDocuments.Visible = true;
                        grdTransportDocuments.PageIndex = 0;
                        grdTransportDocuments.DataBind();
                        break;
                    case "1":
                        grdBLMaster.Visible = true;
                        grdBLMaster.PageIndex = 0;
                        grdBLMaster.DataBind();
                        break;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Both commands carry the row's id as argument; a non-integer argument ends the handler
        /// without doing anything. "UpdateBL" loads a single BL, "UpdateBLMaster" a BL master.
        /// </summary>
        protected void grdResults_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            try
            {
                int value;

                switch (e.CommandName)
                {
                    case "UpdateBL":
                    case "UpdateBLMaster":
                        if (!int.TryParse(e.CommandArgument.ToString(), out value)) return;
                        if (e.CommandName == "UpdateBL") loadBLInformationToUpdate(value);
                        else loadBLMasterInformationToUpdate(value);
                        break;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Shared by both result grids through sender. Rebinding runs the search again with
        /// whatever is currently in the criteria fields, which may differ from what was typed for
        /// the first page.
        /// </summary>
        protected void grdResults_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                GridView grd = sender as GridView;
                grd.PageIndex = e.NewPageIndex;
                grd.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// The data item is read before the row type check; for header and footer rows it is null
        /// but is only used inside the data-row branch.
        /// </summary>
        protected void grdEquipments_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                GridViewRow row = e.Row;
                PackingList equipment = e.Row.DataItem as PackingList;

                if (row.RowType == DataControlRowType.DataRow)
                {
                    DropDownList ddlQuotation = row.FindControl("ddlQuotation") as DropDownList;
                    HtmlInputButton btnSearchQuotation = row.FindControl("btnSearchQuotation") as HtmlInputButton;
                    
                    // The stored new quotation id is selected only if the list holds it, so an id
                    // such as -1 with no matching item leaves the default selection.
                    if (ddlQuotation.Items.FindByValue(equipment.IdTabuladorNew.ToString()) != null) ddlQuotation.SelectedValue = equipment.IdTabuladorNew.ToString();

                    // Without a new supplier (ObjectId zero or less) there are no quotations to
                    // choose, so both the dropdown and the search button are disabled.
                    if (seNewTransportSupplier.ObjectId <= 0)
                    {
                        ddlQuotation.Enabled = false;
                        btnSearchQuotation.Disabled = true;
                    }

                    // A nonzero Difference marks cell 4 in red, for example -150 or 20; exactly 0
                    // leaves the default colour.
                    if (equipment.Difference != 0) row.Cells[4].ForeColor = Color.Red;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Colours cells 0, 2 and 9 in red when the surcharge's Difference is nonzero.
        /// </summary>
        protected void grdSurcharges_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                GridViewRow row = e.Row;
                CargoExtra cargoExtra = e.Row.DataItem as CargoExtra;

                if (row.RowType == DataControlRowType.DataRow)
                {
                    if (cargoExtra.Difference != 0  )
                    {
                        row.Cells[0].ForeColor = Color.Red;
                        row.Cells[2].ForeColor = Color.Red;
                        row.Cells[9].ForeColor = Color.Red;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// The number link opens the BL popup in the browser through the client script built from
        /// the document id; no postback is involved.
        /// </summary>
        protected void grdTransportDocuments_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                DocumentoTransporte transportDocument = e.Row.DataItem as DocumentoTransporte;
                
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    HtmlAnchor aNumber;
                    aNumber = e.Row.FindControl("aNumber") as HtmlAnchor;
                    aNumber.Attributes["onclick"] = Script.BLPopUpLink(transportDocument.IdDocumentoTransporte);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Besides the BL master popup link, the row's button gets a hover script that receives the
        /// client ids of the button and of the row's pnlBL panel.
        /// </summary>
        protected void grdBLMaster_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                HtmlAnchor aNumber;
                Button btnBL;
                BLMaster blMaster = e.Row.DataItem as BLMaster;
                
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    btnBL = e.Row.FindControl("btnBL") as Button;

                    aNumber = e.Row.FindControl("aNumber") as HtmlAnchor;
                    aNumber.Attributes["onclick"] = Script.BLMasterPopUpLink(blMaster.IdBLMaster);

                    btnBL.Attributes.Add("onmouseover", "cambia_hover(" + btnBL.ClientID + "," + (e.Row.FindControl("pnlBL") as Panel).ClientID + ")");
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Each link button opens the BL popup on the client through OnClientClick.
        /// </summary>
        protected void grdFlyOutBL_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    DocumentoTransporte document = e.Row.DataItem as DocumentoTransporte;
                    LinkButton lkbDocument = (LinkButton)e.Row.FindControl("lkbDocument");
                    lkbDocument.OnClientClick = SupplyTrack.WEB.Scripts.Script.BLPopUpLink(document.IdDocumentoTransporte);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// The chosen quotation id arrives in the request's postEventArgumentID field
        /// ("__EVENTARGUMENT"). It is applied only if it is a positive integer that differs from
        /// the current selection.
        /// </summary>
        protected void btnUpdateQuotation_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsValid) return;

                GridViewRow row = (sender as Button).NamingContainer as GridViewRow;
                DropDownList ddlQuotation = row.FindControl("ddlQuotation") as DropDownList;

                // The row index is used directly as the position in EditingEquipments, so the grid
                // rows must follow the order of that list.
                PackingList packingList = EditingEquipments[row.RowIndex];
                int idQuotation;

                if (int.TryParse(Request.Params[postEventArgumentID], out idQuotation) && idQuotation > 0)
                {
                    if (idQuotation.ToString() != ddlQuotation.SelectedValue)
                    {
                        // If the id is not among the row's options, the quotations are reloaded
                        // first so a newly found quotation can appear.
                        if (ddlQuotation.Items.FindByValue(idQuotation.ToString()) == null)
                        {
                            updateQuotations();
                            grdEquipments.DataBind();
                            // DataBind recreates the grid rows, so the row and its dropdown must
                            // be found again; the old references no longer belong to the grid.
                            row = grdEquipments.Rows[row.RowIndex];
                            ddlQuotation = row.FindControl("ddlQuotation") as DropDownList;
                        }

                        // If the id is still missing after the reload, nothing is changed.
                        if (ddlQuotation.Items.FindByValue(idQuotation.ToString()) != null)
                        {
                            changeRelatedQuotation(packingList, idQuotation);
                            ddlQuotation.SelectedValue = idQuotation.ToString();
                            grdEquipments.DataBind();
                        }
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// The new supplier id is stored only when it differs from the current one; for example, a
        /// current supplier 12 with 15 chosen stores 15, while 12 chosen stores -1.
        /// </summary>
        protected void seNewTransportSupplier_Validated(object sender, SupplyTrackSearchControlEventArgs<Entidad> e)
        {
            try
            {
                Entidad transportSupplier = e.SupplyTrackObject;

                if (e.ObjectFound && e.Exception == null)
                {
                    if (transportSupplier.IdEntidad != EditingTransportDocument.IdTransportista) EditingTransportDocument.IdTransportistaNew = transportSupplier.IdEntidad;
                    else EditingTransportDocument.IdTransportistaNew = -1;

                    // Skipped while a document is being loaded, so loading keeps its quotations
                    // and surcharges. Otherwise the quotation options are reloaded, then each
                    // equipment loses its chosen quotation and amounts but keeps the reloaded
                    // options.
                    if (LoadQuotationsWhenTransportSupplierChanges)
                    {
                        updateQuotations();

                        foreach (PackingList packingList in EditingEquipments)
                        {
                            packingList.IdTabuladorNew = -1;
                            packingList.TotalAmount = packingList.TotalAmountDeclared = packingList.TotalAmountDeclaredUSD = packingList.TotalAmountUSD = 0;
                            packingList.Freight = packingList.Difference = 0;
                        }

                        grdEquipments.DataBind();

                        // Passing -1 removes the "F" and "Q" surcharges of every packing list, not
                        // of one.
                        deleteRelatedSurcharges(-1);
                        grdSurcharges.DataBind();
                    }
                }
                else
                {
                    // A failed search shows the exception's message if there is one, otherwise the
                    // supplier-not-found text.
                    if (e.Exception != null) lblMessages.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else lblMessages.Text = Resources.Errors.TransportSupplierNotFound;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// After the control is cleared, updateQuotations takes its no-supplier branch if ObjectId
        /// is zero or less, resetting every equipment and emptying its options; then all "F" and
        /// "Q" surcharges are removed.
        /// </summary>
        protected void seNewTransportSupplier_Cleared(object sender, EventArgs e)
        {
            try
            {
                updateQuotations();
                grdEquipments.DataBind();

                deleteRelatedSurcharges(-1);
                grdSurcharges.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void ddlQuotation_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DropDownList ddlQuotation = sender as DropDownList;
                GridViewRow row = ddlQuotation.NamingContainer as GridViewRow;
                int idTabulador;
                int idx = row.RowIndex;

                // Only 0 and non-numeric values are ignored. A value of -1 passes, so
                // changeRelatedQuotation removes that equipment's surcharges without adding new
                // ones.
                if (int.TryParse(ddlQuotation.SelectedValue, out idTabulador) && idTabulador != 0)
                {
                    changeRelatedQuotation(EditingEquipments[idx], idTabulador);
                    grdEquipments.DataBind();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Nothing is saved unless page validation passes.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsValid) return;
                updateBL();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion //Control Handlers

        #region Control Initializations

        /// <summary>
        /// Method used to check if the user logged has enough security priviles in order to see the page.
        /// </summary>
        private void setSecuritySettings()
        {
            // Users without role "1155" are redirected to the no-access page; passing true ends
            // the response, so none of the later first-load steps run for them.
            SecurityBLL securityBLL = new SecurityBLL(getLoginInfo());
            
            try
            {
                if (!securityBLL.IsInRole("1155")) Response.Redirect("~/Formas/noacceso.aspx", true);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        private void loadTransportTypes()
        {
            LoginInfo loginInfo = getLoginInfo();
            CatTransportModeBLL catTransportModeBLL = new CatTransportModeBLL(loginInfo);
            CatalogFinder finder = new CatalogFinder();
            finder.Culture = loginInfo.Culture;

            try
            {
                // A null result from the catalog select is replaced by an empty list so that
                // binding still works.
                ddlTransportType.DataSource = catTransportModeBLL.Select(finder) ?? new List<CatTransportMode>();
                ddlTransportType.DataTextField = "Name";
                ddlTransportType.DataValueField = "IdCatalog";
                ddlTransportType.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion //Control Initializations

        #region Search

        /// <summary>
        /// Read on every bind, so each bind of the BL grid during a postback runs a new query.
        /// </summary>
        protected List<DocumentoTransporte> TransportDocuments
        {
            get { return IsPostBack ? selectTransportDocuments() : new List<DocumentoTransporte>(); }
        }

        protected List<BLMaster> BLMasters
        {
            get { return IsPostBack ? selectBLMasters() : new List<BLMaster>(); }
        }

        /// <summary>
        /// The finder takes the trimmed number, the selected supplier id and the transport type,
        /// whose selected value must be an integer string, plus the user's culture and company;
        /// NotRelatedToInvoiceSCM is always set.
        /// </summary>
        private List<BLMaster> selectBLMasters()
        {
            LoginInfo loginInfo = getLoginInfo();
            BLMasterBLL blMasterBLL = new BLMasterBLL(loginInfo);
            BLMasterFinder finder = new BLMasterFinder();
            List<BLMaster> tempBLMaster = null;
            finder.BLMasterNumber = txtNumber.Text.Trim();
            finder.IdCarrier = seTransportSupplier.ObjectId;
            finder.IdTransportType = int.Parse(ddlTransportType.SelectedValue);
            finder.Culture = loginInfo.Culture;
            finder.IdCompany = loginInfo.IdCompany;
            finder.NotRelatedToInvoiceSCM = true;
            
            try
            {
                // The "as" cast yields null when the business layer returns another IList type,
                // and the method then returns an empty list, as it does after a validation error.
                tempBLMaster = blMasterBLL.Select(finder) as List<BLMaster>;
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            return tempBLMaster ?? new List<BLMaster>();
        }

        /// <summary>
        /// Same pattern as selectBLMasters, with the BL finder's fields.
        /// </summary>
        private List<DocumentoTransporte> selectTransportDocuments()
        {
            LoginInfo loginInfo = getLoginInfo();
            DocumentoTransporteBLL documentoTransporteBLL = new DocumentoTransporteBLL(loginInfo);
            DocumentoTransporteFinder finder = new DocumentoTransporteFinder();
            List<DocumentoTransporte> tempTransportDocuments = null;
            finder.NumeroGuia = txtNumber.Text.Trim();
            finder.IdTransportista = seTransportSupplier.ObjectId;
            finder.IdTipoTransporte = int.Parse(ddlTransportType.SelectedValue);
            finder.Culture = loginInfo.Culture;
            finder.IdCompania = loginInfo.IdCompany;
            finder.NotRelatedToInvoiceSCM = true;

            try
            {
                tempTransportDocuments = documentoTransporteBLL.Select(finder) as List<DocumentoTransporte>;
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            return tempTransportDocuments ?? new List<DocumentoTransporte>();
        }

        #endregion //Search

        #region UpdatePopUp

        /// <summary>
        /// Stored in ViewState so the document being edited, with its equipments and surcharges,
        /// survives the postbacks of the popup window; the type must therefore be serializable.
        /// </summary>
        protected DocumentoTransporte EditingTransportDocument
        {
            get { return (DocumentoTransporte)ViewState["EditingTransportDocument"]; }
            set { ViewState["EditingTransportDocument"] = value; }
        }

        /// <summary>
        /// When no document is stored, the getter reads the list of a new DocumentoTransporte. The
        /// setter writes into the stored document, so it only takes effect once
        /// EditingTransportDocument has been set.
        /// </summary>
        protected List<PackingList> EditingEquipments
        {
            get 
            {
                DocumentoTransporte transport = (DocumentoTransporte)ViewState["EditingTransportDocument"] ?? new DocumentoTransporte();
                return transport.LstPackingList as List<PackingList>;
            }
            set 
            {
                DocumentoTransporte transport = (DocumentoTransporte)ViewState["EditingTransportDocument"] ?? new DocumentoTransporte();
                transport.LstPackingList = value;
            }
        }

        /// <summary>
        /// Works like EditingEquipments for the surcharge list; callers such as
        /// changeRelatedQuotation add to the returned list directly, changing the stored document.
        /// </summary>
        protected List<CargoExtra> EditingSurcharges
        {
            get 
            {
                DocumentoTransporte transport = (DocumentoTransporte)ViewState["EditingTransportDocument"] ?? new DocumentoTransporte();
                return transport.LstCargoExtra as List<CargoExtra>;
            }
            set
            {
                DocumentoTransporte transport = (DocumentoTransporte)ViewState["EditingTransportDocument"] ?? new DocumentoTransporte();
                transport.LstCargoExtra = value;
            }
        }

        protected bool LoadQuotationsWhenTransportSupplierChanges { get; set; }

        /// <summary>
        /// Read from the search type at the time of the call, so switching the type while the
        /// window is open changes which update updateBL runs.
        /// </summary>
        protected bool IsEditingBL
        {
            get { return rblDocumentSearchType.SelectedValue == "0"; }
        }

        /// <summary>
        /// A null result stores null and leaves the window closed.
        /// </summary>
        private void loadBLMasterInformationToUpdate(int idBLMaster)
        {
            DocumentoTransporteBLL transportDocumentBLL = new DocumentoTransporteBLL(getLoginInfo());

            try
            {
                EditingTransportDocument = transportDocumentBLL.SelectBLMasterForUpdateTransportSupplier(idBLMaster);
                if (EditingTransportDocument != null) showTransportDocumentToUpdate();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Same as the BL master loader, but loads a single BL by its transport document id.
        /// </summary>
        private void loadBLInformationToUpdate(int idTransportDocument)
        {
            DocumentoTransporteBLL transportDocumentBLL = new DocumentoTransporteBLL(getLoginInfo());

            try
            {
                EditingTransportDocument = transportDocumentBLL.SelectBLForUpdateTransportSupplier(idTransportDocument);
                if (EditingTransportDocument != null) showTransportDocumentToUpdate();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        private void showTransportDocumentToUpdate()
        {
            // The hidden fields hand the route, document and currency ids to the page's client
            // side.
            hdnIdLogisticRoute.Value = EditingTransportDocument.IdRutaLogistica.ToString();
            hdnIdTransportDocument.Value = EditingTransportDocument.IdDocumentoTransporte.ToString();
            hdnIdBLCurrency.Value = EditingTransportDocument.IdMoneda.ToString();

            // With the flag off, a Validated event raised by ValidateAndFill sets
            // IdTransportistaNew to -1 for the current supplier, but does not reset the quotations
            // and surcharges just loaded.
            LoadQuotationsWhenTransportSupplierChanges = false;
            seNewTransportSupplier.ValidateAndFill(EditingTransportDocument.IdTransportista);
            LoadQuotationsWhenTransportSupplierChanges = true;

            grdEquipments.DataBind();
            grdSurcharges.DataBind();

            // Using the current time as the script key makes each registration distinct, so the
            // window-open script is emitted every time.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(), "wdwUpdateBL.Open();", true);
        }

        /// <summary>
        /// With a new supplier selected, the business layer fills the quotations of each equipment
        /// on the stored document. Errors go to the window label because this runs while the popup
        /// is open.
        /// </summary>
        private void updateQuotations()
        {
            DocumentoTransporteBLL transportDocumentBLL = new DocumentoTransporteBLL(getLoginInfo());

            try
            {
                if (seNewTransportSupplier.ObjectId > 0) transportDocumentBLL.SelectQuotationPerEquipment(EditingTransportDocument);
                else
                {
                    // Without a supplier, each equipment is cleared: no chosen quotation (-1), all
                    // amounts zero and its option list emptied.
                    foreach (PackingList packingList in EditingEquipments)
                    {
                        packingList.IdTabuladorNew = -1;
                        packingList.TotalAmount = packingList.TotalAmountDeclared = packingList.TotalAmountDeclaredUSD = packingList.TotalAmountUSD = 0;
                        packingList.Freight = packingList.Difference = 0;
                        packingList.LstTabulador.Clear();
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblWindowMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Order matters: the equipment's old "F" and "Q" surcharges are removed before the new
        /// quotation's surcharges are added, then totals are recomputed from the full surcharge
        /// list. For example, idQuotation -1 only removes them, recomputes and stores -1.
        /// </summary>
        private void changeRelatedQuotation(PackingList packingList, int idQuotation)
        {
            DocumentoTransporteBLL transportDocumentBLL = new DocumentoTransporteBLL(getLoginInfo());
            IList<CargoExtra> relatedSurcharges = null;

            try
            {
                deleteRelatedSurcharges(packingList.IdPackingList);

                if (idQuotation > 0)
                {
                    relatedSurcharges = transportDocumentBLL.SelectCargoExtraPerTabulador(idQuotation, packingList.IdPackingList);
                    EditingSurcharges.AddRange(relatedSurcharges);
                }
                
                // Totals are recomputed against all surcharges; the business layer is expected to
                // pick those of this packing list.
                transportDocumentBLL.UpdatePackingListTotals(packingList, EditingSurcharges);
                packingList.IdTabuladorNew = idQuotation;

                grdSurcharges.DataBind();
                // The surcharge panel is refreshed explicitly so the partial postback shows the
                // new surcharge list.
                udpSurcharges.Update();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblWindowMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Keeps a charge whose TipoPago is neither "F" nor "Q", or that belongs to another packing
        /// list when a specific one is given. For example, with id 7 a "Q" charge on 7 is dropped,
        /// a "Q" charge on 8 is kept and any other type on 7 is kept; with -1 every "F" and "Q"
        /// charge is dropped.
        /// </summary>
        private void deleteRelatedSurcharges(int idPackingList)
        {
            List<CargoExtra> chargesToPreserve = new List<CargoExtra>();

            foreach (CargoExtra charge in EditingSurcharges)
            {
                if ((idPackingList != -1 && charge.IdPackingList != idPackingList) || (charge.TipoPago != "F" && charge.TipoPago != "Q")) chargesToPreserve.Add(charge);
            }

            // Replaces the list on the stored document instead of removing items while the foreach
            // loop is still iterating over it.
            EditingSurcharges = chargesToPreserve;
        }

        /// <summary>
        /// BL mode calls UpdateTransportSupplier with true and rebinds the BL grid, BL master mode
        /// calls the master update and rebinds that grid. The results panel is refreshed and the
        /// window closed only after a successful update; on a validation error the window stays
        /// open with its message.
        /// </summary>
        private void updateBL()
        {
            DocumentoTransporteBLL transportDocumentBLL = new DocumentoTransporteBLL(getLoginInfo());
            
            try
            {
                if (IsEditingBL)
                {
                    transportDocumentBLL.UpdateTransportSupplier(EditingTransportDocument, true);
                    grdTransportDocuments.DataBind();
                }
                else
                {
                    transportDocumentBLL.UpdateTransportSupplierBLMaster(EditingTransportDocument);
                    grdBLMaster.DataBind();
                }

                udpResults.Update();
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(), "wdwUpdateBL.Close();", true);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblWindowMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion //UpdatePopUp
    }
}
