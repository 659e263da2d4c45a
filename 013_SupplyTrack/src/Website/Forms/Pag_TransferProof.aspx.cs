/*
 * Edits one transfer proof's header and its detail lines. The proof id arrives once in the query
 * string and is kept in the hidden field hdnIdTransfer, which every later load, insert, delete and
 * update parses. Apply either updates that proof or inserts a new one and redirects to its edit
 * URL. Detail lines are added from the grid footer, or from the empty-data template when there are
 * none, and are deleted or settled from the grid. Every change ends with LoadDetails rebinding the
 * grid. Destination lists are filled with the active destinations for the user's culture, below a
 * "(----)" placeholder whose value is -1.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Tools;
using SupplyTrack.WEB;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Collections.Generic;
using SupplyTrack.Exceptions;
using System.Web.UI.HtmlControls;
using SupplyTrack.WEB.UserControls;
using Brimelor.Shared.Enums;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_TransferProof : SupplyTrackPage
    {
        /// <summary>
        /// Controls are filled only on the first request, since postbacks keep their values in view
        /// state. Without IdTransferProof the form stays empty and hdnIdTransfer stays blank, so
        /// Apply inserts a new proof.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                lblTitulo.InnerText = Resources.SupplyTrack.EditProofTransfer;
                if (Request.QueryString["IdTransferProof"] != null)
                {
                    // The id must be stored before LoadDetails and LoadTransfer run, because both
                    // read it from the hidden field rather than from the query string.
                    hdnIdTransfer.Value = Request.QueryString["IdTransferProof"];
                    LoadDetails();
                    LoadTransfer();
                    // The client-side handler gets the proof id and the TransferProof document
                    // type to open the attached-files window.
                    btnAttachedFiles.Attributes.Add("onclick", "openWindowImages(" + Request.QueryString["IdTransferProof"].ToString() + ",'" + DocumentGeneralType.TransferProof.ToString() + "')");
                }
            }
        }

        /// <summary>
        /// Fetches the header by the hidden id and copies it into the form. If nothing is found,
        /// the fields are left as they are.
        /// </summary>
        protected void LoadTransfer()
        {
            LoginInfo login = getLoginInfo();
            TransferProofBLL transferBLL = new TransferProofBLL(login);
            TransferProof transferProof = new TransferProof();
            int transferProofId = int.Parse(hdnIdTransfer.Value);
            transferProof = transferBLL.SelectTransferProofById(transferProofId);
            if (transferProof != null)
            {
                txtFolio.Text = transferProof.Number;
                txtArace.Text = transferProof.AdministrationCode;
                // The month is written as an unpadded number, so March selects the ddlMonth item
                // whose value is "3". The year goes into its own text box, and Apply rebuilds the
                // period from the two.
                ddlMonth.SelectedValue = transferProof.PeriodStartDate.Month.ToString();
                txtYear.Text = transferProof.PeriodStartDate.Year.ToString();
                calExpDate.SelectedDate = transferProof.IssueDate;
                txtExpeditionDate.Text = transferProof.IssueDate.ToString();
                // Complementary proofs map to "C" and all others to "O". btnApply_Click reads the
                // list back with the same codes.
                if (transferProof.IsComplementary)
                    rblType.SelectedValue = "C";
                else
                    rblType.SelectedValue = "O"; //Original

                // The customer entity is looked up so the autocomplete can show its name. It also
                // stores the id in valueID, which Apply parses back into IdCustomer.
                Entidad entidad = new Entidad();
                EntidadBLL entidadBLL = new EntidadBLL(login);
                entidad = entidadBLL.Select(transferProof.IdCustomer);
                if (entidad != null)
                {
                    acCustomerReq.Text = entidad.RazonSocial;
                    acCustomerReq.valueID = entidad.IdEntidad.ToString();
                }
            }
        }

        /// <summary>
        /// Searches all detail lines of the current proof and binds them to the grid at its current
        /// PageIndex. The paging, delete and add handlers call it to refresh.
        /// </summary>
        protected void LoadDetails()
        {
            lblMessageError.Text = string.Empty;
            LoginInfo login = getLoginInfo();
            TransferProofBLL transferBLL = new TransferProofBLL(login);
            TransferProofFinder finder = new TransferProofFinder();
            IList<TransferProofDetailView> details = new List<TransferProofDetailView>();
            int transferProofId = int.Parse(hdnIdTransfer.Value);
            finder.IdTransferProof = transferProofId;
            details = transferBLL.SearchTransferProofDetails(finder);
            trDetailResult.Visible = true;
            grdDetail.DataSource = details;
            grdDetail.DataBind();
            
            // The count is the total number of details returned, not the number of rows on the
            // visible page.
            lblCountResults.Text = Resources.SupplyTrack.ResultsFound + ": " + details.Count.ToString();

            // The settle button appears only when there are details. Otherwise the grid renders
            // its empty-data template as its first child, Controls[0].Controls[0], and the
            // destination list inside it is filled here. btnAddNewItem_Click reads that template's
            // inputs.
            if (details.Count > 0)
                btnSaldar.Visible = true;
            else
            {
                //Add first row in edit mode
                DropDownList ddlDestiny = (DropDownList)grdDetail.Controls[0].Controls[0].FindControl("ddlDestiny");
                TransferProofBLL transfProofBLL = new TransferProofBLL(getLoginInfo());
                IList<TransferProofDestination> destinations = new List<TransferProofDestination>();
                TransferProofFinder transferFinder = new TransferProofFinder();
                transferFinder.Culture = getLoginInfo().Culture;
                destinations = transfProofBLL.SelectActiveDestinations(transferFinder);
                ddlDestiny.DataSource = destinations;
                ddlDestiny.DataTextField = "CodeDescription";
                ddlDestiny.DataValueField = "IdTransferProofDestination";
                ddlDestiny.DataBind();
                // The placeholder is inserted after DataBind, at index 0, so it is the default
                // selection. If it is left selected, -1 is submitted as the destination id.
                ddlDestiny.Items.Insert(0, new ListItem("(----)", "-1"));
            }
        }

        protected void btnNew_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_TransferProofSearch.aspx");
        }

        /// <summary>
        /// Reloading without a query string leaves hdnIdTransfer empty, so the next Apply inserts
        /// instead of updating.
        /// </summary>
        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_TransferProof.aspx");
        }

        /// <summary>
        /// Builds a full TransferProof from the form fields. Only SupplyTrackValidationException is
        /// caught and shown in lblMessageError, so parse errors from the text boxes are not handled
        /// here.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            lblMessageError.Text = string.Empty;
            LoginInfo login = getLoginInfo();
            TransferProof transfProof = new TransferProof();
            TransferProofBLL transfProofBLL = new TransferProofBLL(login);
            try
            {
                transfProof.IdCompany = login.IdCompany;
                transfProof.IdCustomer = int.Parse(acCustomerReq.valueID);
                transfProof.Number = txtFolio.Text;
                transfProof.AdministrationCode = txtArace.Text;
                transfProof.IssueDate = DateTime.Parse(txtExpeditionDate.Text);
                transfProof.Active = true;

                if (rblType.SelectedValue == "C")
                    transfProof.IsComplementary = true;
                else
                    transfProof.IsComplementary = false;

                int transfProofYear = int.Parse(txtYear.Text);
                int transfProofMonth = int.Parse(ddlMonth.SelectedValue);

                // The period is set from the year text and the month list value, the same pair
                // LoadTransfer splits out of PeriodStartDate.
                transfProof.SetPeriod(transfProofYear, transfProofMonth);

                // A non-empty hidden id means an existing proof, so it is updated in place. An
                // empty id means a new proof.
                if (hdnIdTransfer.Value != string.Empty && hdnIdTransfer.Value != null)
                {
                    transfProof.IdTransferProof = int.Parse(hdnIdTransfer.Value);
                    transfProofBLL.UpdateTransferProof(transfProof);
                }
                else
                {
                    transfProofBLL.InsertTransferProof(transfProof);
                    // The edit URL is built from IdTransferProof as it stands on the object after
                    // InsertTransferProof returns.
                    Response.Redirect(Urls.TransferProof_Edit(transfProof.IdTransferProof));
                }

            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessageError.Text = ex.Message;
            }
        }

        /// <summary>
        /// Runs for every row on each bind. Data rows take their part and edit links from the bound
        /// TransferProofDetailView. The footer row gets a fresh destination list on every bind.
        /// </summary>
        protected void grdDetail_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                HtmlAnchor tpPartModel = (HtmlAnchor)e.Row.FindControl("tpPartModel");
                tpPartModel.HRef = ((TransferProofDetailView)e.Row.DataItem).PartURL; //Url Sample "javascript:ShowDropDown($('#UC_PartTariff')); return false;";

                HtmlAnchor btnEdit = (HtmlAnchor)e.Row.FindControl("btnEditD");
                btnEdit.HRef = ((TransferProofDetailView)e.Row.DataItem).EditURL;
            }

            if (e.Row.RowType == DataControlRowType.Footer)
            {
                DropDownList ddlDestiny = (DropDownList)e.Row.FindControl("ddlDestiny");
                TransferProofBLL transfProofBLL = new TransferProofBLL(getLoginInfo());
                IList<TransferProofDestination> destinations = new List<TransferProofDestination>();
                TransferProofFinder transferFinder = new TransferProofFinder();
                transferFinder.Culture = getLoginInfo().Culture;
                destinations = transfProofBLL.SelectActiveDestinations(transferFinder);
                ddlDestiny.DataSource = destinations;
                ddlDestiny.DataTextField = "CodeDescription";
                ddlDestiny.DataValueField = "IdTransferProofDestination";
                ddlDestiny.DataBind();
                ddlDestiny.Items.Insert(0, new ListItem("(----)", "-1"));
            }
        }

        /// <summary>
        /// e.RowIndex indexes the rows of the current page. The detail id is read from that row's
        /// lblIdTransferProofDetail label.
        /// </summary>
        protected void grdDetail_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            TransferProofBLL transferProofBLL = new TransferProofBLL(getLoginInfo());
            TransferProofFinder finder = new TransferProofFinder();
            IList<TransferProofSettled> settledDetails = new List<TransferProofSettled>();

            int detailId = int.Parse(((grdDetail.Rows[e.RowIndex].FindControl("lblIdTransferProofDetail")) as Label).Text);
            finder.IdTransferProofDetail = (detailId);
            settledDetails = transferProofBLL.SelectTransferProofSettledByDetail(finder);
            // A detail that has any settlement records is kept and an error is shown instead. In
            // both cases the grid is reloaded.
            if (settledDetails.Count > 0)
            {
                lblMessageError.Text = Resources.SupplyTrack.HasSettlingCantDelete;
                lblMessageError.Visible = true;
            }
            else
                transferProofBLL.DeleteDetail(detailId);
            
            // LoadDetails clears lblMessageError first, so the settlement message set above does
            // not survive this reload.
            LoadDetails();
        }

        protected void grdDetail_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The new page index must be set before rebinding, because LoadDetails binds at
            // whatever PageIndex the grid holds.
            grdDetail.PageIndex = e.NewPageIndex;
            LoadDetails();
        }

        /// <summary>
        /// Collects the ids of the checked rows and passes them to SettleDetails. A positive
        /// returned count shows the success message, and zero shows the not-valid message. Any
        /// exception is replaced by a generic settling error.
        /// </summary>
        protected void btnSaldar_Click(object sender, EventArgs e)
        {
            lblMessage.Text = string.Empty;
            lblMessageError.Text = string.Empty;

            try
            {
                TransferProofBLL transferProofBLL = new TransferProofBLL(getLoginInfo());
                IList<int> transferProofDetailIds = new List<int>();
                // grdDetail.Rows holds only the rows of the page being displayed, so checked rows
                // on other pages are not included.
                foreach (GridViewRow grdRow in grdDetail.Rows)
                {
                    CheckBox cbSettle = (CheckBox)grdRow.FindControl("cbSettle");
                    if (cbSettle.Checked)
                    {
                        Label lblIdTransferProofDetail = (Label)grdRow.FindControl("lblIdTransferProofDetail");
                        int transferProofDetailId = int.Parse(lblIdTransferProofDetail.Text);
                        transferProofDetailIds.Add(transferProofDetailId);
                    }
                }
                int cont = transferProofBLL.SettleDetails(transferProofDetailIds);

                if (cont > 0)
                    lblMessage.Text = Resources.SupplyTrack.SettledDetailsSelected;
                else
                    lblMessage.Text = Resources.SupplyTrack.NotValidInvoicesForTransferProof;


                LoadDetails();
            }
            catch (Exception)
            {
                lblMessageError.Text = Resources.SupplyTrack.ErrorSettling;
            }
        }

        /// <summary>
        /// The grid's select command is used to add a detail from the footer inputs. If no part has
        /// been chosen in the autocomplete, nothing is inserted and nothing is shown.
        /// </summary>
        protected void grdDetail_SelectedIndexChanging(object sender, GridViewSelectEventArgs e)
        {
            try
            {
                LoginInfo login = getLoginInfo();
                TransferProofDetail transfProofD = new TransferProofDetail();
                TransferProofBLL transfProofBll = new TransferProofBLL(login);
                DropDownList ddlDestiny = (DropDownList)((GridView)sender).FooterRow.FindControl("ddlDestiny");
                SupplyTrackAutocompleteNoRequired txtPartModel = (SupplyTrackAutocompleteNoRequired)((GridView)sender).FooterRow.FindControl("txtPartModel");
                // The footer's quantity box has the ID "txtquantity", while the empty-data
                // template's box is "txtQty".
                TextBox txtQuantity = (TextBox)((GridView)sender).FooterRow.FindControl("txtquantity");
                if (!string.IsNullOrEmpty(txtPartModel.valueID))
                {
                    transfProofD.IdPart = int.Parse(txtPartModel.valueID);
                    transfProofD.IdTransferProof = int.Parse(hdnIdTransfer.Value);
                    transfProofD.IdTransferProofDestination = int.Parse(ddlDestiny.SelectedValue);
                    transfProofD.Quantity = decimal.Parse(txtQuantity.Text);
                    transfProofD.IdMeasureUnit = null;
                    // The item number is requested from the BLL for this proof just before the
                    // insert.
                    transfProofD.Item = transfProofBll.GetNextItemNumber(transfProofD.IdTransferProof);
                    transfProofBll.InsertDetail(transfProofD);
                    //Carga la última pagina del grid
                    int gdvPageIndex = (grdDetail.PageCount - 1); 
                    // PageCount still reflects the bind before the insert. The grid is moved to
                    // that last page and then rebound.
                    grdDetail.PageIndex = gdvPageIndex;
                    LoadDetails();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessageError.Text = ex.Message;
            }
        }

        /// <summary>
        /// Adds the first detail through the empty-data template, which is only rendered while the
        /// proof has no details. It follows the same steps as the footer add but does not change
        /// the page.
        /// </summary>
        protected void btnAddNewItem_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo login = getLoginInfo();
                TransferProofDetail transfProofD = new TransferProofDetail();
                TransferProofBLL transfProofBll = new TransferProofBLL(login);
                DropDownList ddlDestiny = (DropDownList)grdDetail.Controls[0].Controls[0].FindControl("ddlDestiny");
                TextBox txtQuantity = (TextBox)grdDetail.Controls[0].Controls[0].FindControl("txtQty");
                SupplyTrackAutocompleteNoRequired txtPartModel = (SupplyTrackAutocompleteNoRequired)grdDetail.Controls[0].Controls[0].FindControl("txtPartModel");
                if (!string.IsNullOrEmpty(txtPartModel.valueID))
                {
                    transfProofD.IdPart = int.Parse(txtPartModel.valueID);
                    transfProofD.IdTransferProof = int.Parse(hdnIdTransfer.Value);
                    transfProofD.IdTransferProofDestination = int.Parse(ddlDestiny.SelectedValue);
                    transfProofD.Quantity = decimal.Parse(txtQuantity.Text);
                    // The measure unit is always left null for details added from this page.
                    transfProofD.IdMeasureUnit = null;
                    transfProofD.Item = transfProofBll.GetNextItemNumber(transfProofD.IdTransferProof);
                    transfProofBll.InsertDetail(transfProofD);
                    LoadDetails();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessageError.Text = ex.Message;
            }
        }
    }
}
