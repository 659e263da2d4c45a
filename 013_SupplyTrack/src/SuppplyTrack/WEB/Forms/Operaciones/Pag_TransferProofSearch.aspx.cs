/*
 * Drives the transfer proof search screen. On first load it fills the destination list. Each
 * search turns the form fields into a TransferProofFinder and shows the results either as proof
 * headers in an Obout grid or as detail lines in a GridView, depending on the search mode radio
 * list. The delete and paging handlers of both grids each end by calling LoadSearch, so the
 * results are rebuilt from whatever filters are on the form at that moment. The detail panel is
 * opened by the client function showDetail(), which has to be registered again on each response
 * that should show it.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Collections;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.WEB.Utils;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_TransferProofSearch : SupplyTrackPage
    {
        #region Event Handlers

        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first request sets the title, fills the destination list and picks the
            // initial mode. On postbacks the controls keep their posted state.
            if (!IsPostBack)
            {
                lblTitulo.InnerText = Resources.SupplyTrack.SearchProofTransfer;
                GetDestination();

                // Any value for Type, even an empty one, opens the page in detail mode. The radio
                // list is set to D and showDetail() runs on the client once the page has loaded.
                if (Request.QueryString["Type"] != null)
                {
                    rblSearch.SelectedValue = "D";
                    ClientScript.RegisterStartupScript(this.GetType(), "show", "showDetail();", true);
                }

                // The header grid stays hidden until a search in mode C makes it visible.
                this.grdHeader.Visible = false;
            }
        }

        /// <summary>
        /// Gets the destination.
        /// </summary>
        protected void GetDestination()
        {
            TransferProofBLL bll = new TransferProofBLL(getLoginInfo());
            IList<TransferProofDestination> lstDestination = new List<TransferProofDestination>();
            TransferProofFinder finder = new TransferProofFinder();
            finder.Culture = getLoginInfo().Culture;
            lstDestination = bll.SelectActiveDestinations(finder);

            ddlDestiny.DataSource = lstDestination;
            ddlDestiny.DataTextField = "CodeDescription";
            ddlDestiny.DataValueField = "IdTransferProofDestination";
            ddlDestiny.DataBind();
            // The placeholder is inserted after binding at index 0, so it comes first in the list
            // and is the selected item on a fresh page.
            ddlDestiny.Items.Insert(0, new ListItem("(----)", "-1"));
        }

        /// <summary>
        /// Handles the Click event of the btnNew control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_TransferProof.aspx");
        }

        /// <summary>
        /// Handles the Click event of the btnClearFields control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            // Redirecting to the page itself starts a new GET request. This empties every field
            // and runs the first-load setup in Page_Load again.
            Response.Redirect("Pag_TransferProofSearch.aspx");
        }

        /// <summary>
        /// Handles the Click event of the btnSearch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            this.LoadSearch();

            // A startup script only applies to the response it is registered on, so detail mode
            // must register showDetail() again after every search.
            if (rblSearch.SelectedValue == "D")
                ClientScript.RegisterStartupScript(this.GetType(), "show", "showDetail();", true);
        }


        /// <summary>
        /// Builds the finder from the form and binds one of the two grids. It is called by the
        /// search button and after every delete or page change. Blank text boxes leave their finder
        /// field unset. Text that DateTime.Parse or decimal.Parse cannot read throws, because
        /// nothing here catches it.
        /// </summary>
        private void LoadSearch()
        {
            TransferProofFinder finder = new TransferProofFinder();
            TransferProofBLL bll = new TransferProofBLL(getLoginInfo());
            IList<TransferProofView> lstHeaders = new List<TransferProofView>();
            IList<TransferProofDetailView> lstDetails = new List<TransferProofDetailView>();

            // The label is hidden only when its text is empty. So a message that a delete handler
            // set just before calling this method stays visible.
            if (lblMessageError.Text == string.Empty)
                lblMessageError.Visible = false;

            string searchType = rblSearch.SelectedValue;

            // Folio and, further down, document reference are copied as typed, empty text
            // included. Dates and quantities are set only when their boxes are not blank.
            finder.Number = txtFolio.Text;
            if (txtFrom.Text.Trim() != string.Empty)
                finder.IssueStartDate = DateTime.Parse(txtFrom.Text);
            if (txtTo.Text.Trim() != string.Empty)
                finder.IssueEndDate = DateTime.Parse(txtTo.Text);
            if (txtPeriodFrom.Text.Trim() != string.Empty)
                finder.PeriodStartDate = DateTime.Parse(txtPeriodFrom.Text);
            if (txtToPeriod.Text.Trim() != string.Empty)
                finder.PeriodEndDate = DateTime.Parse(txtToPeriod.Text);

            // O sets the flag to false and C sets it to true. Any other value, including no
            // selection, leaves it null.
            if (rblType.SelectedValue == "O")
                finder.IsComplementary = false;
            else if (rblType.SelectedValue == "C")
                finder.IsComplementary = true;
            else
                finder.IsComplementary = null;

            // Customer and part are added to the finder only when their autocomplete carries a
            // non-empty valueID. That value must then parse as an int.
            if (acCustomer.valueID != string.Empty && acCustomer.valueID != null)
                finder.IdCustomer = int.Parse(acCustomer.valueID);

            // This is parsed without a check. With no destination picked the value is the -1
            // placeholder, which is passed on unchanged.
            finder.IdTransferProofDestination = int.Parse(ddlDestiny.SelectedValue);

            if (txtQuantityInit.Text.Trim() != string.Empty)
                finder.StartQuantity = decimal.Parse(txtQuantityInit.Text);
            if (txtQuantityEnd.Text.Trim() != string.Empty)
                finder.EndQuantity = decimal.Parse(txtQuantityEnd.Text);

            if (acPart.valueID != string.Empty && acPart.valueID != null)
                finder.IdPart = int.Parse(acPart.valueID);

            finder.DocumentReference = txtDocument.Text;

            if (txtFromPedimento.Text.Trim() != string.Empty)
                finder.ImpoExpoStartDate = DateTime.Parse(txtFromPedimento.Text);
            if (txtToPedimento.Text.Trim() != string.Empty)
                finder.ImpoExpoEndDate = DateTime.Parse(txtToPedimento.Text);

            // The company id always comes from the login, never from the form.
            finder.IdCompany = getLoginInfo().IdCompany;

            //Realiza la busqueda en base a los resultados obtenidos.
            
                if (searchType == "C")
                {
                    // Mode C searches headers. Any other value, D included, goes to the detail
                    // branch.
                    lstHeaders = bll.SearchTransferProofs(finder);

                    trDetailResult.Visible = false;
                    trHeaderResult.Visible = true;
                    grdHeader.AutoGenerateColumns = false;

                    grdHeader.FolderLocalization = "~/WEB/Resources/GridStyle/Localization";
                    grdHeader.FolderStyle = "~/WEB/Resources/GridStyle";
                    // The grid language is the first two letters of the culture in lower case, so
                    // a culture of "es-MX" gives "es".
                    grdHeader.Language = getLoginInfo().Culture.Substring(0, 2).ToLower();

                    this.grdHeader.Visible = true;
                    grdHeader.DataSource = lstHeaders;
                    grdHeader.DataBind();

                    lblCountResults.Text = Resources.SupplyTrack.ResultsFound + ": " + lstHeaders.Count.ToString();
                }
                else
                {
                    // Details are searched first and then handed to getListReferences. The list it
                    // returns replaces the original and is what gets bound and counted.
                    lstDetails = bll.SearchTransferProofDetails(finder);
                    lstDetails = bll.getListReferences(lstDetails);

                    // Only one result row is shown at a time, so the header row is hidden while
                    // details are listed.
                    trDetailResult.Visible = true;
                    trHeaderResult.Visible = false;
                    grdDetail.DataSource = lstDetails;
                    grdDetail.DataBind();

                    lblCountResults.Text = Resources.SupplyTrack.ResultsFound + ": " + lstDetails.Count.ToString();
                }
           
        }

        /// <summary>
        /// Grds the header_ RowDataBound.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewRowEventArgs"/> instance containing the event data.</param>
        protected void grdHeader_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Header and footer rows carry no data item, so only data rows are filled in.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Label lblTypeTransfer = (Label)e.Row.FindControl("lblTypeTransfer");
                bool isComplementary = ((TransferProofView)e.Row.DataItem).IsComplementary;

                if (isComplementary)
                    lblTypeTransfer.Text = Resources.SupplyTrack.Complementary;
                else
                    lblTypeTransfer.Text = Resources.SupplyTrack.Original;

                HtmlAnchor tpFolio = (HtmlAnchor)e.Row.FindControl("tpFolio");
                // The folio link points at the EditURL that the view object carries for that
                // proof.
                tpFolio.HRef = ((TransferProofView)e.Row.DataItem).EditURL;

            }
        }

        /// <summary>
        /// Grds the header_ RowDeleting.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.CommandEventArgs"/> instance containing the event data.</param>
        protected void grdHeader_RowDeleting(object sender, CommandEventArgs e)
        {
            TransferProofBLL bll = new TransferProofBLL(getLoginInfo());
            TransferProofFinder finder = new TransferProofFinder();
            IList<TransferProofDetailView> lstDetails = new List<TransferProofDetailView>();
            // CommandArgument holds the id of the proof in the row, and int.Parse throws if it is
            // not an integer.
            int idTransferProof = int.Parse(e.CommandArgument.ToString());

            // A fresh finder gets only the proof id. The details found for it decide whether the
            // delete may go ahead.
            finder.IdTransferProof = idTransferProof;
            lstDetails = bll.SearchTransferProofDetails(finder);

            // A proof with one or more detail lines is not deleted. The HasDetailsCantDelete
            // message is shown instead.
            if (lstDetails.Count > 0)
            {
                lblMessageError.Text = Resources.SupplyTrack.HasDetailsCantDelete;
                lblMessageError.Visible = true;
            }
            else
                bll.DeleteTransferProof(idTransferProof);

            // The search reruns in both cases. A deleted proof drops out of the grid, and an error
            // message stays shown because its label text is no longer empty.
            this.LoadSearch();
        }

        /// <summary>
        /// Grds the page_ index changing.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewPageEventArgs"/> instance containing the event data.</param>
        protected void grdHeader_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The Obout grid pages through CurrentPageIndex. The new page shows once LoadSearch
            // binds the grid again.
            this.grdHeader.CurrentPageIndex = e.NewPageIndex;
            this.LoadSearch();
        }

        /// <summary>
        /// Grds the detail_ RowDataBound.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewRowEventArgs"/> instance containing the event data.</param>
        protected void grdDetail_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                HtmlAnchor tpNumber = (HtmlAnchor)e.Row.FindControl("tpNumber");
                // Each row links the proof number, the part model and the edit button to URLs that
                // the detail view object already holds.
                tpNumber.HRef = ((TransferProofDetailView)e.Row.DataItem).TransferProofURL;

                HtmlAnchor tpPartModel = (HtmlAnchor)e.Row.FindControl("tpPartModel");
                tpPartModel.HRef = ((TransferProofDetailView)e.Row.DataItem).PartURL;

                HtmlAnchor btnEditD = (HtmlAnchor)e.Row.FindControl("btnEditD");
                btnEditD.HRef = ((TransferProofDetailView)e.Row.DataItem).EditURL;
            }
        }

        /// <summary>
        /// Grds the detail_ RowDeleting.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewDeleteEventArgs"/> instance containing the event data.</param>
        protected void grdDetail_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            TransferProofBLL bll = new TransferProofBLL(getLoginInfo());
            TransferProofFinder finder = new TransferProofFinder();
            IList<TransferProofSettled> lstSettling = new List<TransferProofSettled>();
            // The detail id is read from the text of the lblIdTransferProofDetail label in the row
            // at e.RowIndex. That text must be a plain integer.
            int idTransferProofDetail = int.Parse(((System.Web.UI.WebControls.Label)grdDetail.Rows[e.RowIndex].FindControl("lblIdTransferProofDetail")).Text);

            //Busqueda de registros de liquidaciones
            finder.IdTransferProofDetail = idTransferProofDetail;
            // A detail with any settlement records is kept and HasSettlingCantDelete is shown.
            // Otherwise it is deleted.
            lstSettling = bll.SelectTransferProofSettledByDetail(finder);

            if (lstSettling.Count > 0)
            {
                lblMessageError.Text = Resources.SupplyTrack.HasSettlingCantDelete;
                lblMessageError.Visible = true;
            }
            else
                bll.DeleteDetail(idTransferProofDetail);

            this.LoadSearch();
        }

        /// <summary>
        /// Paging the detail grid sets GridView.PageIndex, then rebinds through LoadSearch with the
        /// filters currently on the form.
        /// </summary>
        protected void grdDetail_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdDetail.PageIndex = e.NewPageIndex;
            LoadSearch();
        }

        #endregion

    }
}
