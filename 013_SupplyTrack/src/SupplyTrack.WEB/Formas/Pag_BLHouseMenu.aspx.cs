/*
 * Searches BL master and transport documents by number, carrier and transport type, and lists them
 * in grids. From those grids a user can pick a master for the opener window or reassign a
 * document's carrier in the wdwUpdateBL window. The document being edited is held in ViewState,
 * and EditingEquipments and EditingSurcharges read and change its packing-list and surcharge
 * lists, so every handler works on that one stored object across postbacks. Choosing a new carrier
 * reloads per-equipment quotations and zeroes freight figures. Choosing a quotation for a piece of
 * equipment swaps its surcharges and recomputes totals, and Apply saves through
 * DocumentoTransporteBLL. Business-layer validation errors go to lblMessages for the page or
 * lblWindowMessages for the window, while other exceptions propagate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Scripts;
using System.Resources;
using System.Reflection;
using System.Configuration;
using SupplyTrack.WEB.UserControls;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_BLHouseMenu : SupplyTrackPage
    {
        /// <summary>
        /// Created only in the first-request branch of Page_Load; each postback gets a new page
        /// instance, so it is null there and used only for the pop-mode column header.
        /// </summary>
        protected ResourceManager LocRM;

        public Pag_BLHouseMenu()
        {
            // True by default so a carrier chosen by the user triggers a quotation reload;
            // showTransportDocumentToUpdate turns it off briefly while it fills the carrier
            // control itself.
            LoadQuotationsWhenTransportSupplierChanges = true;
        }

        /// <summary>
        /// On the first GET this returns an empty list without calling the business layer; on
        /// postbacks it runs a fresh query with the current filter controls each time it is read.
        /// </summary>
        protected List<DocumentoTransporte> TransportDocuments
        {
            get { return IsPostBack ? selectTransportDocuments() : new List<DocumentoTransporte>(); }
        }
        /// <summary>
        /// Same pattern as TransportDocuments: empty list on the first request, and a new query
        /// using the number, carrier and company on every read during a postback.
        /// </summary>
        protected List<BLMaster> BLMasters
        {
            get { return IsPostBack ? selectBLMasters() : new List<BLMaster>(); }
        }
        /// <summary>
        /// The document loaded for carrier reassignment; it is kept in ViewState so the equipment
        /// and surcharge edits survive the postbacks made inside the update window.
        /// </summary>
        protected DocumentoTransporte EditingTransportDocument
        {
            get { return (DocumentoTransporte)ViewState["EditingTransportDocument"]; }
            set { ViewState["EditingTransportDocument"] = value; }
        }
        /// <summary>
        /// Reads and writes the packing-list collection of the document stored in ViewState;
        /// changes to the returned list are made to the stored document and are saved with the
        /// ViewState.
        /// </summary>
        protected List<PackingList> EditingEquipments
        {
            get
            {
                DocumentoTransporte currentTransportDocument = (DocumentoTransporte)ViewState["EditingTransportDocument"] ?? new DocumentoTransporte();
                return (List<PackingList>)currentTransportDocument.LstPackingList;
            }
            set
            {
                DocumentoTransporte currentTransportDocument = (DocumentoTransporte)ViewState["EditingTransportDocument"] ?? new DocumentoTransporte();
                currentTransportDocument.LstPackingList = value;
            }
        }
        /// <summary>
        /// Surcharge list of the stored document; changeRelatedQuotation adds to the list returned
        /// here, and deleteRelatedSurcharges replaces it with a filtered copy through the setter.
        /// </summary>
        protected List<CargoExtra> EditingSurcharges
        {
            get
            {
                DocumentoTransporte currentTransportDocument = ((DocumentoTransporte)ViewState["EditingTransportDocument"]) ?? new DocumentoTransporte();
                return (List<CargoExtra>)currentTransportDocument.LstCargoExtra;
            }
            set
            {
                DocumentoTransporte currentTransportDocument = ((DocumentoTransporte)ViewState["EditingTransportDocument"]) ?? new DocumentoTransporte();
                currentTransportDocument.LstCargoExtra = value;
            }
        }
        protected bool LoadQuotationsWhenTransportSupplierChanges { get; set; }
        /// <summary>
        /// True only when the hidden search-type list is on "0"; updateBL uses it to choose between
        /// saving a BL and saving a BL master.
        /// </summary>
        protected bool IsEditingBL { get { return rblDocumentSearchType.SelectedValue == "0"; } }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Cleared on every request, so a message is shown only for the postback that
                // produced it.
                lblMessages.Text = string.Empty;
                if (!IsPostBack)
                {
                    // The resource base name comes from the AppStrings app setting and is looked
                    // up in this assembly.
                    LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                    // Runs before any data loading; without the role the response is redirected
                    // and ended, so nothing below runs.
                    setSecuritySettings();
                    loadTransportTypes();
                    
                    lblNumber.Text = Resources.SupplyTrack.TransportDocumentMasterNumber + ":";
                    grdBLMaster.DataBind();

                    // With MasterType=pop the page acts as a picker, and the first grid column,
                    // with the selection button, is shown.
                    if (Request.QueryString["MasterType"] != null && Request.QueryString["MasterType"] == "pop")
                    {
                        grdBLMaster.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                        grdBLMaster.Columns[0].Visible = true;
                    }
                    // A filterParam value is only copied into the number box; no search starts
                    // until btnSearch is clicked.
                    if (Request.QueryString["filterParam"] != null)
                    {
                        filterExpression(Request.QueryString["filterParam"]);
                    }
                    // Session "Tipo" of "T" locks the carrier filter to the logged-in supplier
                    // through LoadCarrierFilter.
                    String vTipo = Session["Tipo"].ToString();
                    if(vTipo.Equals("T"))
                    {
                        LoadCarrierFilter();
                    }
                }

                // Runs on every request, after any posted value has been loaded, and hides the
                // list. The search and update paths therefore take the BL master ("1") branch
                // unless a later event changes the selection.
                rblDocumentSearchType.SelectedValue = "1";//se deja por default BLMASTER
                rblDocumentSearchType.Style.Add(HtmlTextWriterStyle.Display, "none");
            }
            catch (SupplyTrackValidationException ex) { lblMessages.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        private void filterExpression(string filterExpression)
        {
            txtNumber.Text = filterExpression;
        }

        /// <summary>
        /// Switches the label and grid visibility to the BL master view whichever option was
        /// picked.
        /// </summary>
        protected void rblDocumentSearchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lblNumber.Text = Resources.SupplyTrack.BLHouseNumber + ":";
                grdTransportDocuments.Visible = false;
                grdBLMaster.Visible = true;
            }
            catch (SupplyTrackValidationException ex) { lblMessages.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            try
            {
                txtNumber.Text = string.Empty;
                // Assumes the transport-type list has an item with value "-1"; SelectedValue
                // throws if it does not.
                ddlTransportType.SelectedValue = "-1";
                seTransportSupplier.Clear();
            }
            catch (SupplyTrackValidationException ex) { lblMessages.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        /// <summary>
        /// IsValid reflects the page validators; when they fail, nothing is bound and the results
        /// table stays as it was.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsValid)
                    return;

                // Shows the results table, then resets to the first page so an earlier page index
                // does not carry over to a new result set.
                tblResultGrids.Style[HtmlTextWriterStyle.Display] = "block";

                switch(rblDocumentSearchType.SelectedValue)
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
            catch (SupplyTrackValidationException ex) { lblMessages.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        /// <summary>
        /// Shared command handler for the result grids; CommandArgument carries the numeric id of
        /// the clicked row.
        /// </summary>
        protected void grdResults_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            try
            {                
                int id;
                LoginInfo infoLogin = SupplyTrackPage.getLoginInfo();
                string sScript;
                switch (e.CommandName)
                {
                    // Loads the master to get its number, then registers a script that calls
                    // SelectBLHouse on the opener window and closes this popup. For id 42 and
                    // number AB'1 it sends SelectBLHouse('42','AB\'1'), because
                    // JavaScriptStringEncode escapes the quote inside the single-quoted literal.
                    case "SelectBLMaster":
                        if (int.TryParse(e.CommandArgument.ToString(), out id))
                        {
                            sScript = string.Empty;

                            if (int.TryParse(e.CommandArgument.ToString(), out id))
                            {
                                BLMasterBLL blMasterIBL = new BLMasterBLL(infoLogin);
                                BLMaster blMaster = new BLMaster();

                                blMaster = blMasterIBL.Select(id);

                                sScript = "" +
                                "function SelectBLHouse(){" +
                                "window.opener.SelectBLHouse(";
                                sScript = sScript + "'" + id.ToString() + "','" + HttpUtility.JavaScriptStringEncode(blMaster.BLMasterNumber) +"'";
                                sScript = sScript + ");";
                                sScript = sScript + "window.close();" +
                                "}" +
                                "SelectBLHouse();";

                                // DateTime.Now.ToString() gives the script key, which keeps it
                                // apart from keys registered on earlier requests.
                                ScriptManager.RegisterStartupScript(Page, this.GetType(), DateTime.Now.ToString(), sScript, true);
                            }
                        }
                        break;
                    // Both commands share the id parse; UpdateBL loads a single transport
                    // document, and UpdateBLMaster loads the document built for a BL master.
                    case "UpdateBL":
                    case "UpdateBLMaster":
                        if (int.TryParse(e.CommandArgument.ToString(), out id))
                        {
                            if (e.CommandName == "UpdateBL")
                                loadBLInformationToUpdate(id);
                            else
                                loadBLMasterInformationToUpdate(id);
                        }
                        break;
                }                
            }
            catch (SupplyTrackValidationException ex) { lblMessages.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        /// <summary>
        /// Shared by the result grids; the sender is the grid being paged, and rebinding it queries
        /// the data again.
        /// </summary>
        protected void grdResults_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                GridView grdGesture = sender as GridView;

                grdGesture.PageIndex = e.NewPageIndex;
                grdGesture.DataBind();
            }
            catch (SupplyTrackValidationException ex) { lblMessages.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        /// <summary>
        /// The DataItem is cast before the row-type check, but it is only used for data rows, so
        /// header and footer rows with no item are never read.
        /// </summary>
        protected void grdEquipments_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {                
                GridViewRow currentRow = e.Row;
                PackingList currentPackingList = currentRow.DataItem as PackingList;

                if (currentRow.RowType == DataControlRowType.DataRow)
                {
                    DropDownList ddlQuotation = currentRow.FindControl("ddlQuotation") as DropDownList;
                    HtmlInputButton btnSearchQuotation = currentRow.FindControl("btnSearchQuotation") as HtmlInputButton;

                    // Preselects the packing list's new quotation only if that id is among the
                    // loaded options, so an id not in the list leaves the default selection.
                    if (ddlQuotation.Items.FindByValue(currentPackingList.IdTabuladorNew.ToString()) != null)
                        ddlQuotation.SelectedValue = currentPackingList.IdTabuladorNew.ToString();

                    // With no new carrier chosen (ObjectId 0 or less), the quotation list and its
                    // search button are disabled.
                    if (seNewTransportSupplier.ObjectId <= 0)
                    {
                        ddlQuotation.Enabled = false;
                        btnSearchQuotation.Disabled = true;
                    }

                    // Marks cell 4 in red when the packing list shows a nonzero Difference, for
                    // example 12.5 or -3.
                    if (currentPackingList.Difference != 0)
                        currentRow.Cells[4].ForeColor = System.Drawing.Color.Red;                                       
                }                
            }
            catch (SupplyTrackValidationException ex) { lblMessages.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        protected void grdSurcharges_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                GridViewRow currentRow = e.Row;
                CargoExtra cargoExtra = e.Row.DataItem as CargoExtra;

                if (currentRow.RowType == DataControlRowType.DataRow)
                {
                    // Cells 0, 2 and 9 are colored red together whenever the surcharge has a
                    // nonzero Difference.
                    if (cargoExtra.Difference != 0)
                    {
                        currentRow.Cells[0].ForeColor = System.Drawing.Color.Red;
                        currentRow.Cells[2].ForeColor = System.Drawing.Color.Red;
                        currentRow.Cells[9].ForeColor = System.Drawing.Color.Red;
                    }
                }                
            }
            catch (SupplyTrackValidationException ex) { lblMessages.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        protected void grdTransportDocuments_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                DocumentoTransporte documentoTransporte = e.Row.DataItem as DocumentoTransporte;
                HtmlAnchor aNumber;

                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    aNumber = e.Row.FindControl("aNumber") as HtmlAnchor;
                    // The number link opens the BL popup through a client onclick script built
                    // from the document id.
                    aNumber.Attributes["onclick"] = Script.BLPopUpLink(documentoTransporte.IdDocumentoTransporte);
                }
            }
            catch (SupplyTrackValidationException ex) { lblMessages.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        protected void grdBLMaster_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                BLMaster blMaster = e.Row.DataItem as BLMaster;
                HtmlAnchor aNumber;
                Button btnBL;

                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    btnBL = e.Row.FindControl("btnBL") as Button;
                    aNumber = e.Row.FindControl("aNumber") as HtmlAnchor;
                    // The number link goes to the BL master edit page with the master id in the
                    // query string.
                    aNumber.HRef = "Pag_AddBLMaster.aspx?IdBlMaster=" + blMaster.IdBLMaster.ToString();
                    // Hovering the BL button attaches that row's flyout to it, passing the client
                    // ids of both controls to attachFlyoutBls.
                    btnBL.Attributes.Add("onmouseover", "attachFlyoutBls(" + btnBL.ClientID + "," + (e.Row.FindControl("flyoutLstBls") as DrameTec.Flyout2.Flyout).ClientID + ")");
                }
            }
            catch (SupplyTrackValidationException ex) { lblMessages.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        protected void grdFlyOutBL_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    DocumentoTransporte docTransport = e.Row.DataItem as DocumentoTransporte;                    
                    LinkButton lkbDocument = (LinkButton)e.Row.FindControl("lkbDocument");

                    lkbDocument.OnClientClick = Script.BLPopUpLink(docTransport.IdDocumentoTransporte);
                }
            }
            catch (SupplyTrackValidationException ex) { lblMessages.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        /// <summary>
        /// Applies a quotation picked in the client-side search, which arrives as the postback
        /// event argument (Request.Params[postEventArgumentID]).
        /// </summary>
        protected void btnUpdateQuotation_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Page.IsValid)
                    return;

                GridViewRow currentRow = (sender as Button).NamingContainer as GridViewRow;
                DropDownList ddlQuotation = currentRow.FindControl("ddlQuotation") as DropDownList;
                // Taken from the stored document before any rebind, so the same packing list is
                // changed even if the grid rows are rebuilt below.
                PackingList packingList = EditingEquipments[currentRow.RowIndex];
                int idQuotationToApply;
                
                // Acts only for a positive id that differs from the current selection. With "5"
                // selected and argument 8, it continues; with argument 5 or 0 it does nothing.
                if (int.TryParse(Request.Params[postEventArgumentID], out idQuotationToApply) && idQuotationToApply > 0 && idQuotationToApply.ToString() != ddlQuotation.SelectedValue)
                {                                        
                    // An id missing from the list triggers a quotation reload and rebind. The row
                    // and dropdown are looked up again because DataBind creates new row controls.
                    if (ddlQuotation.Items.FindByValue(idQuotationToApply.ToString()) == null)
                    {
                        updateQuotations();
                        grdEquipments.DataBind();
                        currentRow = grdEquipments.Rows[currentRow.RowIndex];
                        ddlQuotation = currentRow.FindControl("ddlQuotation") as DropDownList;                        
                    }

                    // Applied only if the reload made the id available; otherwise the selection is
                    // left unchanged.
                    if (ddlQuotation.Items.FindByValue(idQuotationToApply.ToString()) != null)
                    {
                        changeRelatedQuotation(packingList, idQuotationToApply);
                        ddlQuotation.SelectedValue = idQuotationToApply.ToString();
                        grdEquipments.DataBind();                        
                    }
                }
            }
            catch (SupplyTrackValidationException ex) { lblMessages.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        /// <summary>
        /// Runs after the new-carrier control resolves an entity; the result goes into
        /// IdTransportistaNew on the stored document.
        /// </summary>
        protected void seNewTransportSupplier_Validated(object sender, SupplyTrackSearchControlEventArgs<Entidad> e)
        {
            try
            {
                Entidad entidad = e.SupplyTrackObject;

                if (e.ObjectFound && e.Exception == null)
                {                    
                    int idTransportSupplierTemp = EditingTransportDocument.IdTransportistaNew;

                    // Choosing the document's current carrier stores -1 instead of its id, so the
                    // document carries no carrier change.
                    if (entidad.IdEntidad != EditingTransportDocument.IdTransportista)
                        EditingTransportDocument.IdTransportistaNew = entidad.IdEntidad;
                    else
                        EditingTransportDocument.IdTransportistaNew = -1;

                    // The reset below runs only for a carrier picked by the user. It reloads
                    // quotations, clears every packing list's new quotation and amounts, and
                    // removes all "F" and "Q" surcharges.
                    if (LoadQuotationsWhenTransportSupplierChanges)
                    {
                        updateQuotations();

                        foreach (PackingList packingList in EditingEquipments)
                        {
                            packingList.IdTabuladorNew = -1;
                            packingList.TotalAmountUSD = packingList.TotalAmountDeclaredUSD = packingList.TotalAmountDeclared = packingList.TotalAmount = 0;
                            packingList.Freight = packingList.Difference = 0;
                        }

                        grdEquipments.DataBind();
                        deleteRelatedSurcharges(-1);
                        grdSurcharges.DataBind();
                    }                    
                }
                else
                {
                    // Shows the control's exception when one was raised; otherwise the entity was
                    // simply not found.
                    if (e.Exception != null)
                        lblMessages.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        lblMessages.Text = Resources.Errors.TransportSupplierNotFound;
                }
            }
            catch (SupplyTrackValidationException ex) { lblMessages.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        /// <summary>
        /// Clearing the carrier makes ObjectId 0 or less, so updateQuotations resets every packing
        /// list and empties its quotation options before the grids rebind.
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
            catch (SupplyTrackValidationException ex) { lblMessages.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        protected void ddlQuotation_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DropDownList ddlQuotation = sender as DropDownList;
                GridViewRow currentRow = ddlQuotation.NamingContainer as GridViewRow;
                int idQuotation, packingListIndex = currentRow.RowIndex;

                // Only the value 0 is skipped. A value of -1 still goes through and removes that
                // packing list's "F" and "Q" surcharges, without adding any, and sets its new
                // quotation to -1.
                if (int.TryParse(ddlQuotation.SelectedValue, out idQuotation) && idQuotation != 0)
                {
                    changeRelatedQuotation(EditingEquipments[packingListIndex], idQuotation);                    
                    grdEquipments.DataBind();
                }                
            }
            catch (SupplyTrackValidationException ex) { lblMessages.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        protected void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Page.IsValid)
                    return;

                // Runs only when validators pass; errors from saving appear inside the update
                // window.
                updateBL();
            }
            catch (SupplyTrackValidationException ex) { lblMessages.Text = getSupplyTrackErrorMessage(ex.Message); }
        }
        
        #region Internal Events

        #endregion

        #region Methods

        private void setSecuritySettings()
        {
            SecurityBLL securityBLL = new SecurityBLL(getLoginInfo());

            try
            {
                // Users lacking the role are redirected; the true argument ends the response right
                // away.
                if (!securityBLL.IsInRole("1099"))
                    Response.Redirect(@"~/Formas/noacceso.aspx", true);                
            }
            catch (SupplyTrackValidationException ex) { lblMessages.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        private void loadTransportTypes()
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            CatTransportModeBLL catTransportModeBLL = new CatTransportModeBLL(loginInfo);
            CatalogFinder catalogFinder = new CatalogFinder();

            catalogFinder.Culture = loginInfo.Culture;

            try
            {
                // Transport modes come back in the user's culture; a null result binds an empty
                // list.
                ddlTransportType.DataSource = catTransportModeBLL.Select(catalogFinder) ?? new List<CatTransportMode>();
                ddlTransportType.DataTextField = "Name";
                ddlTransportType.DataValueField = "IdCatalog";
                ddlTransportType.DataBind();
            }
            catch (SupplyTrackValidationException ex) { lblMessages.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        private List<BLMaster> selectBLMasters()
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            BLMasterBLL blMasterBLL = new BLMasterBLL(loginInfo);
            BLMasterFinder blMasterFinder = new BLMasterFinder();
            List<BLMaster> blMasters = null;

            // The number is trimmed, and the carrier and company filters come from the search
            // control and the login.
            blMasterFinder.BLMasterNumber = txtNumber.Text.Trim();
            blMasterFinder.IdCarrier = seTransportSupplier.ObjectId;
            blMasterFinder.IdCompany = loginInfo.IdCompany;
            
            try 
            {
                // On a validation error the message is shown and the null result becomes an empty
                // list below, so the grid binds with no rows.
                blMasters = (List<BLMaster>)blMasterBLL.SelectBLMasterForSearch(blMasterFinder);
            }
            catch (SupplyTrackValidationException ex) { lblMessages.Text = getSupplyTrackErrorMessage(ex.Message); }

            return blMasters ?? new List<BLMaster>();
        }

        private List<DocumentoTransporte> selectTransportDocuments()
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            DocumentoTransporteBLL documentoTransporteBLL = new DocumentoTransporteBLL(loginInfo);
            DocumentoTransporteFinder documentoTransporteFinder = new DocumentoTransporteFinder();
            List<DocumentoTransporte> transportDocuments = null;

            documentoTransporteFinder.NumeroGuia = txtNumber.Text.Trim();
            documentoTransporteFinder.IdTransportista = seTransportSupplier.ObjectId;
            // int.Parse throws if the selected value is not numeric; the value "-1" set by the
            // clear button parses normally.
            documentoTransporteFinder.IdTipoTransporte = int.Parse(ddlTransportType.SelectedValue);
            documentoTransporteFinder.Culture = loginInfo.Culture;
            documentoTransporteFinder.IdCompania = loginInfo.IdCompany;
            // Restricts the search to transport documents not linked to an SCM invoice.
            documentoTransporteFinder.NotRelatedToInvoiceSCM = true;
            
            try 
            { 
                transportDocuments = (List<DocumentoTransporte>)documentoTransporteBLL.Select(documentoTransporteFinder);
            }
            catch (SupplyTrackValidationException ex) { lblMessages.Text = getSupplyTrackErrorMessage(ex.Message); }

            return transportDocuments ?? new List<DocumentoTransporte>();
            
        }
            
        private void loadBLMasterInformationToUpdate(int idBLMaster)
        {
            DocumentoTransporteBLL documentoTransporteBLL = new DocumentoTransporteBLL(SupplyTrackPage.getLoginInfo());

            try
            {
                // Stored in ViewState first; the window opens only if the business layer returned
                // a document.
                EditingTransportDocument = documentoTransporteBLL.SelectBLMasterForUpdateTransportSupplier(idBLMaster);

                if (EditingTransportDocument != null)
                {
                    showTransportDocumentToUpdate();                    
                }
            }
            catch (SupplyTrackValidationException ex) { lblMessages.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        private void loadBLInformationToUpdate(int idTransportDocument)
        {
            DocumentoTransporteBLL documentoTransporteBLL = new DocumentoTransporteBLL(SupplyTrackPage.getLoginInfo());

            try
            {
                EditingTransportDocument = documentoTransporteBLL.SelectBLForUpdateTransportSupplier(idTransportDocument);

                if (EditingTransportDocument != null)
                {
                    showTransportDocumentToUpdate();                                      
                }
            }
            catch (SupplyTrackValidationException ex) { lblMessages.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        /// <summary>
        /// Copies the route, document and currency ids into hidden fields, fills the new-carrier
        /// control with the current carrier, binds the equipment and surcharge grids, and opens the
        /// window.
        /// </summary>
        private void showTransportDocumentToUpdate()
        {
            hdnIdLogisticRoute.Value = EditingTransportDocument.IdRutaLogistica.ToString();
            hdnIdTransportDocument.Value = EditingTransportDocument.IdDocumentoTransporte.ToString();
            hdnIdBLCurrency.Value = EditingTransportDocument.IdMoneda.ToString();

            // The flag is off during ValidateAndFill, so if that raises Validated the handler only
            // sets IdTransportistaNew and keeps the loaded quotations and surcharges.
            LoadQuotationsWhenTransportSupplierChanges = false;
            seNewTransportSupplier.ValidateAndFill(EditingTransportDocument.IdTransportista);
            LoadQuotationsWhenTransportSupplierChanges = true;

            grdEquipments.DataBind();
            grdSurcharges.DataBind();
            ScriptManager.RegisterStartupScript(Page, this.GetType(), DateTime.Now.ToString(), "wdwUpdateBL.Open();", true);
        }

        /// <summary>
        /// With a new carrier chosen, the business layer fills quotations per equipment on the
        /// stored document. Otherwise every packing list is reset to quotation -1 with zero amounts
        /// and an empty quotation list.
        /// </summary>
        private void updateQuotations()
        {
            DocumentoTransporteBLL documentoTransporteBLL = new DocumentoTransporteBLL(SupplyTrackPage.getLoginInfo());

            try 
            {
                if (seNewTransportSupplier.ObjectId > 0)
                    documentoTransporteBLL.SelectQuotationPerEquipment(EditingTransportDocument);
                else
                {
                    foreach (PackingList packingList in EditingEquipments)
                    {
                        packingList.IdTabuladorNew = -1;
                        packingList.TotalAmountUSD = packingList.TotalAmountDeclaredUSD = packingList.TotalAmountDeclared = packingList.TotalAmount = 0;
                        packingList.Freight = packingList.Difference = 0;
                        packingList.LstTabulador.Clear();
                    }
                }
            }
            catch (SupplyTrackValidationException ex) { lblWindowMessages.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        /// <summary>
        /// Removes the packing list's "F" and "Q" surcharges, adds those of the chosen quotation
        /// when its id is positive, recalculates the totals against the full surcharge list, and
        /// records the new quotation id.
        /// </summary>
        private void changeRelatedQuotation(PackingList packingList, int idQuotation)
        {            
            DocumentoTransporteBLL documentoTransporteBLL = new DocumentoTransporteBLL(SupplyTrackPage.getLoginInfo());
            IList<CargoExtra> cargoExtras = null;

            try
            {                
                deleteRelatedSurcharges(packingList.IdPackingList);
                
                if (idQuotation > 0)
                {
                    cargoExtras = documentoTransporteBLL.SelectCargoExtraPerTabulador(idQuotation, packingList.IdPackingList);
                    // Adds to the list that deleteRelatedSurcharges has just put on the stored
                    // document, so the new surcharges persist in ViewState.
                    EditingSurcharges.AddRange(cargoExtras);
                }

                documentoTransporteBLL.UpdatePackingListTotals(packingList, EditingSurcharges);
                packingList.IdTabuladorNew =  idQuotation;
                
                grdSurcharges.DataBind();
                // Refreshed explicitly because the surcharge grid sits in its own update panel,
                // apart from the control that raised the event.
                udpSurcharges.Update();
            }
            catch (SupplyTrackValidationException ex) { lblWindowMessages.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||. A surcharge is kept if its type is neither "F" nor
        /// "Q", or if it belongs to a different packing list when a real id is given. With -1,
        /// every "F" and "Q" surcharge is dropped. With 7, only packing list 7's "F" and "Q"
        /// surcharges are dropped.
        /// </summary>
        private void deleteRelatedSurcharges(int idPackingList)
        {
            List<CargoExtra> newSurcharges = new List<CargoExtra>();

            foreach (CargoExtra c in EditingSurcharges)
                if (idPackingList != -1 && c.IdPackingList != idPackingList || c.TipoPago != "F" && c.TipoPago != "Q")
                    newSurcharges.Add(c);

            EditingSurcharges = newSurcharges;
        }

        /// <summary>
        /// Saves the carrier change as a BL or as a BL master, rebinds the matching result grid,
        /// refreshes the results panel and closes the window. On error the window stays open and
        /// shows the message.
        /// </summary>
        private void updateBL()
        {
            DocumentoTransporteBLL documentoTransporteBLL = new DocumentoTransporteBLL(SupplyTrackPage.getLoginInfo());

            try
            {
                if (IsEditingBL)
                {
                    documentoTransporteBLL.UpdateTransportSupplier(EditingTransportDocument, true);

                    grdTransportDocuments.DataBind();
                }
                else
                {
                    documentoTransporteBLL.UpdateTransportSupplierBLMaster(EditingTransportDocument);
                    grdBLMaster.DataBind();
                }

                udpResults.Update();
                ScriptManager.RegisterStartupScript(Page, this.GetType(), DateTime.Now.ToString(), "wdwUpdateBL.Close();", true);
            }
            catch (SupplyTrackValidationException ex) { lblWindowMessages.Text = getSupplyTrackErrorMessage(ex.Message); }
        }

        #endregion

        protected void ButtonNuevo_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_AddBLMaster.aspx", true);
        }

        /// <summary>
        /// Fixes the carrier filter to the supplier whose number is in session. It takes the first
        /// supplier returned, copies its fields into an Entidad for the search control and disables
        /// that control.
        /// </summary>
        private void LoadCarrierFilter()
        {
            LoginInfo login = SupplyTrackPage.getLoginInfo();
            ProveedorBLL ProvBLL = new ProveedorBLL(login);
            EntidadFinder filter = new EntidadFinder();
            Proveedor ProvBean = new Proveedor();
            Entidad entidad = new Entidad();

            filter.NumeroEntidad = Session["NumeroEntidad"].ToString();
            // Index 0 throws if the lookup returns no supplier; that exception is not the
            // validation type, so it is not caught here.
            ProvBean = ProvBLL.selectSupplierInfo(filter)[0];
            
            entidad.IdEntidad = ProvBean.IdEntidad;
            entidad.NumeroEntidad = ProvBean.NumeroEntidad;
            entidad.Dir1 = ProvBean.Dir1;
            entidad.Ciudad = ProvBean.Ciudad;
            entidad.CP = ProvBean.CP;
            entidad.RazonSocial = ProvBean.RazonSocial;
            entidad.Pais = ProvBean.Pais;
            entidad.Estado = ProvBean.Estado;
            entidad.RFC = ProvBean.RFC;

            seTransportSupplier.Fill(entidad);
            seTransportSupplier.Enabled = false;
        }
    }
}
