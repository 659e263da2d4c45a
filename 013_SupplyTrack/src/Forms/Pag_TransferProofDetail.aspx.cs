/*
 * Edits one line of a transfer proof. Opened with IdTransferProof, it gives a blank form for
 * adding a line to that proof. Opened with IdTransferProofDetail, it edits that line and manages
 * its settlings and references. The two hidden fields keep both ids across postbacks, and
 * btnApply_Click uses them to choose between insert and update. For an existing line, Page_Load
 * runs LoadDetailInfo, then LoadBasicData, then FillDetailInfo, and later handlers rerun the last
 * one after each change. FillDetailInfo leaves an AppliesDocument flag in view state, and the
 * reference insert handler reads it to decide which footer fields to save.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
using Resources;
using System.Collections.Generic;

namespace SupplyTrack.WEB.Forms
{
    public class Pag_TransferProofDetail : SupplyTrackPage
    {
        protected ScriptManager ScriptManager1;
        protected HtmlGenericControl lblTitulo;
        protected Button btnNew;
        protected Button btnSearch;
        /// <summary>
        /// Holds the parent proof id. It is filled from the query string or by LoadBasicData and is
        /// required by btnApply_Click for both insert and update.
        /// </summary>
        protected HiddenField hdnIdTransfer;
        /// <summary>
        /// Holds the line id. It is empty when the page is adding a new line, and that empty value
        /// is what sends btnApply_Click down the insert branch.
        /// </summary>
        protected HiddenField hdnIdDetail;
        protected Label lblFolio;
        protected HtmlAnchor tpFolio;
        protected Label lblPeriod;
        protected Label lblDatePeriod;
        protected Label lblDestiny;
        protected DropDownList ddlDestiny;
        protected CompareValidator cvDestiny;
        protected Label lblCantidad;
        protected TextBox txtQuantity;
        protected RequiredFieldValidator rfvQty;
        protected Label lblPartModel;
        protected SupplyTrackAutocompleteAdd acPart;
        protected Label lblQuantity;
        protected Label lblQuantityResult;
        protected Button btnApply;
        protected Label lblMessageError;
        protected Label lblCountResults;
        protected GridView grdResult;
        protected Label lblReferenceTitle;
        protected Label lblCountReferences;
        protected GridView grdReferences;
        protected Label lblReferencesMessagesError;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Controls are filled only on the first request; on postbacks their values are
            // restored from view state and the grids are rebound by the handlers.
            if (!IsPostBack)
            {
                this.lblTitulo.InnerText = global::Resources.SupplyTrack.EditDetailProofTransfer;
                // Destinations are bound before the branches below so that FillDetailInfo can
                // select the line's destination among the list items.
                this.GetDestination();

                // If both ids are in the query string, the proof id wins and the line id is
                // ignored; if neither is present, the page stays blank and has no ids.
                if (Request.QueryString["IdTransferProof"] != null)
                {
                    hdnIdTransfer.Value = Request.QueryString["IdTransferProof"];
                    this.LoadHeaderInfo();
                }
                else if (Request.QueryString["IdTransferProofDetail"] != null)
                {
                    this.hdnIdDetail.Value = Request.QueryString["IdTransferProofDetail"];
                    // LoadBasicData copies the parent proof id into hdnIdTransfer, which
                    // btnApply_Click needs even when it is only updating an existing line.
                    this.LoadDetailInfo();
                    this.LoadBasicData();
                    this.FillDetailInfo();                   
                }
            }
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_TransferProofSearch.aspx?Type=D");
        }

        protected void btnNew_Click(object sender, EventArgs e)
        {
            // Reloads the page with just the proof id, so hdnIdDetail is empty and the next Apply
            // inserts a new line under the same proof.
            Response.Redirect("Pag_TransferProofDetail.aspx?IdTransferProof=" + this.hdnIdTransfer.Value);
        }

        # region Info Transfer Proof

        protected void GetDestination()
        {
            TransferProofBLL transferProofBLL = new TransferProofBLL(getLoginInfo());
            IList<TransferProofDestination> destinationList = new List<TransferProofDestination>();
            TransferProofFinder transferProofFinder = new TransferProofFinder();
            transferProofFinder.Culture = getLoginInfo().Culture;
            destinationList = transferProofBLL.SelectActiveDestinations(transferProofFinder);
            this.ddlDestiny.DataSource = destinationList;
            this.ddlDestiny.DataTextField = "CodeDescription";
            this.ddlDestiny.DataValueField = "IdTransferProofDestination";
            this.ddlDestiny.DataBind();
            // The placeholder is inserted after DataBind so the bind does not discard it, and its
            // value -1 matches no destination id.
            this.ddlDestiny.Items.Insert(0, new ListItem("(----)", "-1"));
        }

        protected void LoadHeaderInfo()
        {
            LoginInfo loginInfo = getLoginInfo();
            TransferProofBLL transferProofBLL = new TransferProofBLL(loginInfo);
            IList<TransferProofView> transferProofViewList = new List<TransferProofView>();
            TransferProofFinder transferProofFinder = new TransferProofFinder();
            // int.Parse throws FormatException when the query value is not numeric.
            transferProofFinder.IdTransferProof = int.Parse(this.hdnIdTransfer.Value);
            transferProofViewList = transferProofBLL.SearchTransferProofs(transferProofFinder);

            // When no proof matches, the folio link and period stay empty.
            if (transferProofViewList.Count > 0)
            {
                this.tpFolio.InnerText = transferProofViewList[0].Number;
                this.tpFolio.HRef = Urls.TransferProof_Edit(transferProofViewList[0].IdTransferProof);
                this.lblDatePeriod.Text = transferProofViewList[0].PeriodText;
            }
        }

        #endregion

        #region Detail Info

        protected void LoadDetailInfo()
        {
            LoginInfo loginInfo = getLoginInfo();
            TransferProofBLL transferProofBLL = new TransferProofBLL(loginInfo);
            TransferProofFinder transferProofFinder = new TransferProofFinder();
            IList<TransferProofSettlingView> resultsList = new List<TransferProofSettlingView>();
            // Settlings are selected by line id, with the user's culture passed in for localized
            // text.
            transferProofFinder.IdTransferProofDetail = int.Parse(this.hdnIdDetail.Value);
            transferProofFinder.Culture = loginInfo.Culture;

            resultsList = transferProofBLL.SelectDetailSettlings(transferProofFinder);

            this.grdResult.DataSource = resultsList;
            this.grdResult.DataBind();
            // The label shows the size of the whole list, not the number of rows on the current
            // grid page.
            this.lblCountResults.Text = global::Resources.SupplyTrack.ResultsFound + ": " + resultsList.Count.ToString();
        }

        protected void FillDetailInfo()
        {
            TransferProofBLL transferProofBLL = new TransferProofBLL(getLoginInfo());
            TransferProofFinder transferProofFinder = new TransferProofFinder();
            IList<TransferProofDetailView> resultsList = new List<TransferProofDetailView>();
            transferProofFinder.IdTransferProofDetail = int.Parse(this.hdnIdDetail.Value);

            resultsList = transferProofBLL.SearchTransferProofDetails(transferProofFinder);
            if (resultsList.Count > 0)
            {
                // The line's destination must be one of the active destinations bound by
                // GetDestination for this selection to succeed.
                this.ddlDestiny.SelectedValue = resultsList[0].IdTransferProofDestination.ToString();
                this.txtQuantity.Text = resultsList[0].Quantity.ToString();
                this.lblQuantityResult.Text = resultsList[0].CurrentQuantity.ToString();
                this.acPart.Text = resultsList[0].PartNumber + " / " + resultsList[0].PartDescription;
                this.acPart.valueID = resultsList[0].IdPart.ToString();

                IList<TransferProofReference> referenceList = transferProofBLL.GetReferences(resultsList[0].IdTransferProofDetail);
                // Active destinations are queried again here only to look up the two flags of the
                // line's own destination.
                IList<TransferProofDestination> destinationList = new TransferProofBLL(getLoginInfo()).SelectActiveDestinations(new TransferProofFinder(){Culture=getLoginInfo().Culture});

                bool AppliesDocument=false;
                bool AppliesPedimento=false;

                // Stops at the first destination whose id matches by setting i to Count. If none
                // matches, both flags stay false.
                for (int i=0; i<destinationList.Count; i++)
                {
                    if (resultsList[0].IdTransferProofDestination==destinationList[i].IdTransferProofDestination)
                    {
                        AppliesDocument = destinationList[i].AppliesDocument;
                        AppliesPedimento = destinationList[i].AppliesPedimento;
                        i=destinationList.Count;
                    } 
                }

                // References can switch a flag on beyond what the destination says. Any reference
                // with a non-empty Document turns on document columns, and any reference with at
                // least one customs field filled turns on the customs columns.
                foreach (TransferProofReference r in referenceList)
                {
                    if (r.Document!=null && !r.Document.Equals(string.Empty))
                    {
                        AppliesDocument = true;
                    }
                    // The empty branch is taken only when all four customs fields are empty or
                    // null.
                    if ((r.Patente==null || r.Patente.Equals(string.Empty)) && 
                        (r.Pedimento==null || r.Pedimento.Equals(string.Empty)) && 
                        (r.AduanaSeccion==null || r.AduanaSeccion.Equals(string.Empty)) &&
                        (r.FechaPedimento == null))
                    {
                        //do nothing
                    }
                    else
                    {
                        AppliesPedimento = true;
                    }
                }

                // Falls back to showing both sets of columns. Example: a destination with both
                // flags false and no references ends up with both true.
                if (!AppliesDocument && !AppliesPedimento)
                {
                    AppliesDocument = true;
                    AppliesPedimento = true;
                }

                // Column 0 carries the reference id label that grdReferences_RowDeleting reads.
                // Columns 2 to 5 are the customs fields, matching the footer cells read in
                // grdReferences_RowCommand.
                grdReferences.Columns[0].Visible = false;
                grdReferences.Columns[1].Visible = AppliesDocument;
                grdReferences.Columns[2].Visible = AppliesPedimento;
                grdReferences.Columns[3].Visible = AppliesPedimento;
                grdReferences.Columns[4].Visible = AppliesPedimento;
                grdReferences.Columns[5].Visible = AppliesPedimento;

                if (referenceList.Count > 0)
                {
                    grdReferences.DataSource = referenceList;
                    grdReferences.DataBind();
                }
                else
                {
                    // A blank reference is bound so the grid still renders a row and its footer
                    // insert controls. That row's cells are then replaced by one cell spanning
                    // every column with the NoRecords message.
                    referenceList.Add(new TransferProofReference());
                    grdReferences.DataSource = referenceList;
                    grdReferences.DataBind();
                    int count = grdReferences.Columns.Count;
                    grdReferences.Rows[0].Cells.Clear();
                    grdReferences.Rows[0].Cells.Add(new TableCell());
                    grdReferences.Rows[0].Cells[0].ColumnSpan = count;
                    grdReferences.Rows[0].Cells[0].CssClass = "GridEmptyMessage_ST";
                    grdReferences.Rows[0].Cells[0].Text = global::Resources.SupplyTrack.NoRecords;
                    grdReferences.Rows[0].Height = Unit.Pixel(15);
                }


                // When both flags are true, the section title uses the document caption.
                if (AppliesDocument)
                {
                    this.lblReferenceTitle.Text = global::Resources.SupplyTrack.Document;
                }
                else if (AppliesPedimento)
                {
                    this.lblReferenceTitle.Text = global::Resources.SupplyTrack.ImpoExpoForm;
                }

                // StateBag.Add overwrites the value on each call, so the flag always reflects the
                // latest FillDetailInfo run. When no proof line was found, the flag is not
                // written.
                this.ViewState.Add("AppliesDocument", AppliesDocument);
            }
            
        }

        protected void LoadBasicData()
        {
            LoginInfo loginInfo = getLoginInfo();
            TransferProofBLL transferProofBLL = new TransferProofBLL(loginInfo);
            TransferProofView transferProofView = new TransferProofView();
            int idTProofDetail = int.Parse(this.hdnIdDetail.Value);

            // Looks up the proof header through the line id, because the query string carries only
            // the line id in this mode.
            transferProofView = transferProofBLL.SearchTransferProofByDetail(idTProofDetail);
            if (transferProofView != null)
            {
                this.hdnIdTransfer.Value = transferProofView.IdTransferProof.ToString();
                this.tpFolio.InnerText = transferProofView.Number;
                this.tpFolio.HRef = Urls.TransferProof_Edit(transferProofView.IdTransferProof);
                this.lblDatePeriod.Text = transferProofView.PeriodText;
            }
        }

        protected void btnApply_Click(object sender, EventArgs e)
        {
            // Clears any error from a previous attempt before validating again.
            this.lblMessageError.Text = String.Empty;
            LoginInfo loginInfo = getLoginInfo();
            TransferProofDetail transferProofDetail = new TransferProofDetail();
            TransferProofBLL transferProofBLL = new TransferProofBLL(loginInfo);

            // Only SupplyTrackValidationException is caught and shown in lblMessageError. Format
            // errors from the parses below are not caught here.
            try
            {
                transferProofDetail.IdTransferProof = int.Parse(this.hdnIdTransfer.Value);
                transferProofDetail.IdTransferProofDestination = int.Parse(this.ddlDestiny.SelectedValue);
                transferProofDetail.Quantity = decimal.Parse(this.txtQuantity.Text);

                // IdPart is set only when the autocomplete holds a selected id; otherwise it keeps
                // the object's default.
                if (this.acPart.valueID != String.Empty && this.acPart.valueID != null)
                    transferProofDetail.IdPart = int.Parse(this.acPart.valueID);

                transferProofDetail.IdMeasureUnit = null;

                // An existing line is updated and the form is refilled in place. A new line is
                // inserted and the browser is redirected to the edit URL, built from the id read
                // off transferProofDetail after InsertDetail.
                if (this.hdnIdDetail.Value != String.Empty && this.hdnIdDetail.Value != null)
                {
                    transferProofDetail.IdTransferProofDetail = int.Parse(this.hdnIdDetail.Value);
                    transferProofBLL.UpdateDetail(transferProofDetail);
                    this.FillDetailInfo();
                }
                else
                {
                    transferProofBLL.InsertDetail(transferProofDetail);
                    Response.Redirect(Urls.TransferProofDetail_Edit(transferProofDetail.IdTransferProofDetail));
                }
            }
            catch (SupplyTrackValidationException exv)
            {
                this.lblMessageError.Text = exv.Message;
            }
        }

        #endregion

        #region Settling Detail

        protected void grdResult_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                HtmlAnchor hlInvoice = (HtmlAnchor)e.Row.FindControl("tpInvoice");

                ((TransferProofSettlingView)e.Row.DataItem).IdCompany = getLoginInfo().IdCompany;
                hlInvoice.HRef = ((TransferProofSettlingView)e.Row.DataItem).InvoiceURL;
            }
        }

        protected void grdResult_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            TransferProofBLL transferProofBLL = new TransferProofBLL(getLoginInfo());

            // The settling id is taken from a label in the row. e.RowIndex counts rows on the
            // current grid page, which is the same indexing that Rows uses.
            int idTransferProofSettling = int.Parse(((Label)this.grdResult.Rows[e.RowIndex].FindControl("lblIdTransferProofSettling")).Text);

            transferProofBLL.DeleteSettling(idTransferProofSettling);
            // Both the settlings grid and the form are rebound from fresh data after the delete,
            // including the current quantity label.
            this.LoadDetailInfo();
            this.FillDetailInfo();
        }

        protected void grdResult_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            this.grdResult.PageIndex = e.NewPageIndex;
            // The grid's data source is not kept across postbacks, so the list is selected again
            // for the new page index.
            this.LoadDetailInfo();
        }

        #endregion

        protected void grdReferences_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            this.grdReferences.PageIndex = e.NewPageIndex;
            // Rebinding through FillDetailInfo also recomputes column visibility and the
            // view-state flag.
            this.FillDetailInfo();
        }

        protected void grdReferences_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            try
            {
                if (e.CommandName == "Insert")
                {
                    // The line id comes from the query string, not from hdnIdDetail, so references
                    // can be added only when the page was opened with IdTransferProofDetail.
                    if (Request.QueryString["IdTransferProofDetail"] != null)
                    {
                        TransferProofReference tReference = new TransferProofReference();
                        tReference.IdTransferProofDetail = int.Parse(Request.QueryString["IdTransferProofDetail"]);

                        // A true flag saves only the document field from footer cell 1. Otherwise
                        // the four customs fields from cells 2 to 5 are saved. When both flags are
                        // true, only the document is stored.
                        if (this.ViewState["AppliesDocument"] != null && (bool)this.ViewState["AppliesDocument"])
                        {
                            TextBox txtDocument = (TextBox)this.grdReferences.FooterRow.Cells[1].FindControl("txtDocument");
                            tReference.Document = txtDocument.Text;
                        }
                        else
                        {
                            TextBox txtPatent = (TextBox)this.grdReferences.FooterRow.Cells[2].FindControl("txtPatent");
                            TextBox txtPedimento = (TextBox)this.grdReferences.FooterRow.Cells[3].FindControl("txtPedimento");
                            TextBox txtAduanaSeccion = (TextBox)this.grdReferences.FooterRow.Cells[4].FindControl("txtAduanaSeccion");
                            DrameTec.Calendar2.Calendar calPedDate = (DrameTec.Calendar2.Calendar)this.grdReferences.FooterRow.Cells[5].FindControl("calPedDate");

                            
                            tReference.Patente = txtPatent.Text;
                            tReference.Pedimento = txtPedimento.Text;
                            tReference.AduanaSeccion = txtAduanaSeccion.Text;
                            // The calendar reports DateTime.MinValue when no date was picked, and
                            // that case is stored as a null date.
                            if (calPedDate.SelectedDate == DateTime.MinValue)
                                tReference.FechaPedimento = null;
                            else
                                tReference.FechaPedimento = calPedDate.SelectedDate;
                           
                        }

                        TransferProofBLL transferProofBLL = new TransferProofBLL(getLoginInfo());
                        transferProofBLL.AddReference(tReference);

                        this.FillDetailInfo();
                    }
                }
            }
            catch (SupplyTrackValidationException exv)
            {
                this.lblReferencesMessagesError.Text = exv.Message;
            }
        }

        protected void grdReferences_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // Reads the reference id from the label in the first column, which FillDetailInfo
            // keeps hidden.
            int idTransferProofReference = int.Parse(((Label)this.grdReferences.Rows[e.RowIndex].Cells[0].FindControl("lblIdTransferProofReference")).Text);
            TransferProofBLL transferProofBLL = new TransferProofBLL(getLoginInfo());
            transferProofBLL.RemoveReference(idTransferProofReference);

            this.FillDetailInfo();
        }

        

        
    }
}
