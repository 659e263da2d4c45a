/*
 * Backs a search page for movement notices: the first load fills two filter dropdowns with catalog
 * entries for the user's culture, and a search queries notices by creation date, folio, operation
 * type, transfer type and control number. When a type filter is set, the query runs again with the
 * type ids mapped to the other culture, and the two result sets are merged. The result list is
 * kept in ViewState under "lstMovementNotice". Paging handlers copy checkbox state back into that
 * list before rebinding, and loadItemsChecked derives "lstChecked" from it, which both Validate
 * and Generate File read. Checked notices with no movement type first go through a dialog whose
 * choices btnApplyMsg_Click saves. A text file is then built and attached to every selected
 * notice, and it is either sent to the browser or passed to UploadStreamToFTP, after which a timer
 * polls for an "R"-prefixed acknowledgment file.
 */
namespace SupplyTrack.WEB.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.IO;
    using System.Web;

    using SupplyTrack.BLL;
    using SupplyTrack.Objects;

    using System.Text;
    using SupplyTrack.DAL;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    using Brimelor.Shared.Enums;

    public partial class Pag_SearchMovementNotice : SupplyTrackPage
    {
        #region Propiedades

        /// <summary>
        /// Counts polls made by timerRespuesta_tick; when it reaches 10 the timer is switched off
        /// and the count goes back to 0.
        /// </summary>
        private int numeroIntentosValidador = 0;

        #endregion Propiedades

        /// <summary>
        /// Checks the user's role before anything else, and binds the filter dropdowns only on the
        /// first request so that postbacks keep the user's selections.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            // Hides the movement-type dialog on every request; only a handler later in the same
            // request that needs a movement type turns it back on.
            dlgMovementType.VisibleOnLoad = false;

            SecurityBLL securityBll = new SecurityBLL(loginInfo);
            String resources = "1590";

            if (!securityBll.IsInRole(resources))
            {
                // Users who fail the role check are sent to the no-access page, so the rest of the
                // page never runs for them.
                Response.Redirect("~/Formas/noacceso.aspx");
            }
            if (!this.Page.IsPostBack)
            {
                loadDropDownList();
            }
        }

        /// <summary>
        /// Binds the operation-type and transfer-type dropdowns from the "TipoOperacion" and
        /// "TipoTraslado" catalogs in the login culture, with the id as the value and the
        /// description as the text.
        /// </summary>
        protected void loadDropDownList()
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            MovementNoticeLngBLL mnBLL = new MovementNoticeLngBLL(loginInfo);

            var lstOp = mnBLL.SelectMovementNoticeLng("TipoOperacion", "M", loginInfo.Culture);
            var lstTr = mnBLL.SelectMovementNoticeLng("TipoTraslado", "M", loginInfo.Culture);

            // A "----" entry with id 0 is placed first in each list; btnSearch_Click reads 0 as
            // "no filter" because it translates and re-queries only ids greater than 0.
            lstOp.Insert(0, new MovementNoticeLng { IdMovementNoticeLng = 0, Description = "----" });
            lstTr.Insert(0, new MovementNoticeLng { IdMovementNoticeLng = 0, Description = "----" });

            ddlOperationType.DataSource = lstOp;
            ddlOperationType.DataValueField = "IdMovementNoticeLng";
            ddlOperationType.DataTextField = "Description";
            ddlOperationType.DataBind();

            ddlTransferType.DataSource = lstTr;
            ddlTransferType.DataValueField = "IdMovementNoticeLng";
            ddlTransferType.DataTextField = "Description";
            ddlTransferType.DataBind();
            // Selects the placeholder so that a new page starts with neither type filter set.
            ddlOperationType.SelectedValue = "0";
            ddlTransferType.SelectedValue = "0";
        }

        /// <summary>
        /// Goes to the form for creating a movement notice.
        /// </summary>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/WEB/Forms/Pag_MovementNotice.aspx");
        }

        /// <summary>
        /// Resets every filter to its empty state and hides the results grid and the
        /// Validate/Generate buttons.
        /// </summary>
        protected void btnClear_Click(object sender, EventArgs e)
        {
            txtCreationDate.Text = string.Empty;
            // DateTime.MinValue is the "no date" value that btnSearch_Click turns into a null
            // CreationDate.
            calCreationDate.SelectedDate = DateTime.MinValue;
            txtFolioOfNotice.Text = string.Empty;
            ddlOperationType.SelectedIndex = 0;
            ddlTransferType.SelectedIndex = 0;
            txtControlNumber.Text = "";

            // Binding a null source empties the grid rows, and hiding the grid keeps it from
            // showing.
            grdMovementNotices.DataSource = null;
            grdMovementNotices.Visible = false;
            grdMovementNotices.DataBind();

            tblValidateGenerateFile.Visible = false;
        }

        /// <summary>
        /// Builds a filter object from the inputs, runs the search, optionally merges a second
        /// search that uses type ids from the other culture, sorts the results by id and shows them
        /// only when there are fewer than 1000.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            lblRecords.Text = "";
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            MovementNoticeBLL movementNoticeBLL = new MovementNoticeBLL(loginInfo);
            List<MovementNotice> lstAvisosTraslado;

            MovementNotice movementNotice = new MovementNotice();
            movementNotice.CreationDate = calCreationDate.SelectedDate;
            // The calendar returns MinValue when no date is picked; null tells the search not to
            // filter on date.
            if(movementNotice.CreationDate.Equals(DateTime.MinValue))
                movementNotice.CreationDate = null;
            // A blank or whitespace-only folio becomes null so that it is not used as a filter,
            // and the same applies to the control number below.
            movementNotice.Folio = string.IsNullOrEmpty(txtFolioOfNotice.Text.Trim()) ? null : txtFolioOfNotice.Text.Trim();
            // SelectedValue is "0" for the placeholder, so int.Parse yields 0, meaning no
            // operation-type filter.
            movementNotice.IdOperationType = int.Parse(ddlOperationType.SelectedValue);
            movementNotice.IdMovementNoticeType = int.Parse(ddlTransferType.SelectedValue);
            movementNotice.IdCompany = loginInfo.IdCompany;
            movementNotice.ControlNumber = string.IsNullOrEmpty(txtControlNumber.Text.Trim()) ? null : txtControlNumber.Text.Trim();


            lstAvisosTraslado = movementNoticeBLL.SearchMovementNotice(movementNotice).ToList();

            MovementNoticeLng mnLng = new MovementNoticeLng();
            MovementNoticeLngBLL mnlBll = new MovementNoticeLngBLL(loginInfo);
            // Catalog ids differ per culture, so the second lookup targets the other one: "en-US"
            // maps to "es-MX", and any other culture maps to "en-US".
            mnLng.Culture = loginInfo.Culture.Equals("en-US") ? "es-MX" : "en-US";
            // The second search runs only when at least one type filter is set; with both filters
            // at 0, the first search already covers every notice.
            if(movementNotice.IdOperationType >0 || movementNotice.IdMovementNoticeType >0)
            {
                if(movementNotice.IdOperationType >0)
                {
                    // Swaps the selected id for its counterpart in the other culture before the
                    // repeat query. For example, operation id 5 in en-US is replaced by the es-MX
                    // id that SelectTranslateMovementNotice returns for 5.
                    mnLng.IdMovementNoticeLng = movementNotice.IdOperationType;
                    movementNotice.IdOperationType = mnlBll.SelectTranslateMovementNotice(mnLng).IdMovementNoticeLng;
                }

                if(movementNotice.IdMovementNoticeType > 0)
                {
                    mnLng.IdMovementNoticeLng = movementNotice.IdMovementNoticeType;
                    movementNotice.IdMovementNoticeType = mnlBll.SelectTranslateMovementNotice(mnLng).IdMovementNoticeLng;
                }
                // Results from the translated query are appended to the first set; nothing is
                // removed from the combined list.
                lstAvisosTraslado.AddRange(movementNoticeBLL.SearchMovementNotice(movementNotice).ToList());
            }

            // Sorts by IdMovementNotice in ascending order, so the merged results interleave by id
            // and are not grouped by which query found them.
            lstAvisosTraslado.Sort(delegate(MovementNotice x, MovementNotice y)
            {
                return x.IdMovementNotice.CompareTo(y.IdMovementNotice);
            });

            // Removes the previous result list so that an empty or oversized result does not leave
            // stale rows for Validate or Generate to act on.
            this.ViewState.Remove("lstMovementNotice");

            // With no results, the grid and action buttons are hidden, and the "no results" text
            // goes both to the label and to the validator.
            if (lstAvisosTraslado.Count == 0)
            {
                tblValidateGenerateFile.Visible = false;
                grdMovementNotices.Visible = false;
                lblRecords.Text = Resources.SupplyTrack.NullSearch;
                custError.ErrorMessage = Resources.SupplyTrack.NullSearch;
                custError.IsValid = false;
            }
            else
            {
                // Up to 999 rows are translated, bound and stored in ViewState; 1000 or more rows
                // are not shown, and the user is asked to narrow the search.
                if (lstAvisosTraslado.Count < 1000)
                {
                    translate(ref lstAvisosTraslado);
                    grdMovementNotices.DataSource = lstAvisosTraslado;
                    grdMovementNotices.DataBind();
                    // This stored list is the one the paging and checkbox handlers read and update
                    // later.
                    this.ViewState["lstMovementNotice"] = lstAvisosTraslado;
                    tblValidateGenerateFile.Visible = true;
                    grdMovementNotices.Visible = true;
                }
                else
                {
                    tblValidateGenerateFile.Visible = false;
                    grdMovementNotices.Visible = false;
                    lblRecords.Text = Resources.SupplyTrack.AfinarBusqueda;
                    custError.ErrorMessage = Resources.SupplyTrack.AfinarBusqueda;
                    custError.IsValid = false;
                }
            }
        }

        /// <summary>
        /// Fills the operation, transfer and movement type descriptions of each notice in the login
        /// culture, changing the list in place and returning the same list.
        /// </summary>
        protected List<MovementNotice> translate(ref List<MovementNotice> lst)
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            MovementNoticeLngBLL mnlBLL = new MovementNoticeLngBLL(loginInfo);
            // One lookup object is reused for every call; only IdMovementNoticeLng changes between
            // calls.
            MovementNoticeLng mnLng = new MovementNoticeLng();
            mnLng.Culture = loginInfo.Culture;
            for (int i = 0; i < lst.Count; i++)
            {
                mnLng.IdMovementNoticeLng = lst[i].IdOperationType;
                lst[i].TipoOperacion = mnlBLL.SelectTranslateMovementNotice(mnLng).Description;
                mnLng.IdMovementNoticeLng = lst[i].IdMovementNoticeType;
                lst[i].TipoTraslado = mnlBLL.SelectTranslateMovementNotice(mnLng).Description;
                // The movement type is looked up only when it is set (id greater than 0);
                // otherwise TipoMovimiento keeps whatever value it already had.
                if (lst[i].IdMovementType > 0)
                {
                    mnLng.IdMovementNoticeLng = lst[i].IdMovementType;
                    lst[i].TipoMovimiento = mnlBLL.SelectTranslateMovementNotice(mnLng).Description;
                }
            }
            return lst;
        }

        /// <summary>
        /// Reformats the creation-date cell (column 2) of each data row to match the culture, and
        /// skips header and footer rows, whose RowIndex is -1.
        /// </summary>
        protected void grdMovementNotices_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            MovementNoticeLngBLL mnlBLL = new MovementNoticeLngBLL(loginInfo);
            MovementNoticeLng mnLng = new MovementNoticeLng();
            MovementNoticeBLL mnBLL = new MovementNoticeBLL(loginInfo);
            MovementNotice mn = new MovementNotice();
            
            mnLng.Culture = loginInfo.Culture;


            if(e.Row.RowIndex>-1)
            {
                // es-MX shows day/month/year and every other culture shows month/day/year; the
                // cell text is parsed with DateTime.Parse before it is formatted again.
                if (loginInfo.Culture.Equals("es-MX"))
                    e.Row.Cells[2].Text = DateTime.Parse(e.Row.Cells[2].Text).ToString("dd/MM/yyyy");
                else
                    e.Row.Cells[2].Text = DateTime.Parse(e.Row.Cells[2].Text).ToString("MM/dd/yyyy");
            }
        }

        /// <summary>
        /// Restores the stored dropdown choice for each movement-type row as the row is bound, so
        /// selections survive paging in the dialog grid.
        /// </summary>
        protected void grdMovementType_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowIndex >-1)
            {
                int indice = e.Row.RowIndex;
                List<MovementNotice> lst = (List<MovementNotice>)this.ViewState["lstMovementType"];
                DropDownList ddl = (DropDownList)e.Row.Cells[2].FindControl("ddlMovementType");
                // The row index is relative to the page, so the list index adds PageIndex ×
                // PageSize. With a page size of 10, row 3 on page 2 maps to list item 23.
                string value = lst[indice + (grdMovementType.PageIndex * grdMovementType.PageSize)].value_ddl;
                // An unset choice falls back to "0", the placeholder value.
                ddl.SelectedValue = string.IsNullOrEmpty(value) ? "0" : value;
            }
        }

        /// <summary>
        /// Validates the checked notices: they must share exactly one IdPatente. Notices that lack
        /// a movement type trigger the dialog; otherwise the file is generated and uploaded, and
        /// the ids and file name are stored for the timer.
        /// </summary>
        protected void btnValidate_Click(object sender, EventArgs e)
        {
            // Checkbox state on the current grid page must be saved into the list before
            // loadItemsChecked reads it; otherwise ticks on the visible page would be missed.
            savePage_GrdMovementNotice();
            loadItemsChecked();
            List<MovementNotice> lstChecked = (List<MovementNotice>)this.ViewState["lstChecked"];
            int patenteDistinta = numPatentesDistinta(lstChecked);
            // A count of 0 means nothing was checked, so the handler returns without doing
            // anything.
            if (patenteDistinta == 0)
            {
                return;
            }
            else if (patenteDistinta == 1)
            {
                // Keeps a copy of any previous dialog list under "lstMovementTypeOriginal" before
                // "lstMovementType" is replaced.
                this.ViewState["lstMovementTypeOriginal"] = this.ViewState["lstMovementType"];
                lstChecked = getListMovementNoticeWhithOutMovementType();
                if (lstChecked.Count > 0)
                {
                    this.ViewState["lstMovementType"] = lstChecked;
                    dlgMovementType.VisibleOnLoad = true;
                    grdMovementType.DataSource = lstChecked;
                    grdMovementType.DataBind();

                    // Tells btnApplyMsg_Click to take the upload path once the dialog choices are
                    // applied.
                    this.ViewState["btnApplyMsg"] = "ValidateFile";


                }
                else
                {
                    lstChecked = (List<MovementNotice>)this.ViewState["lstChecked"];
                    List<int> ids = new List<int>();
                    foreach (MovementNotice movementNotice in lstChecked)
                    {
                        if(movementNotice.chk)
                        {
                            ids.Add(movementNotice.IdMovementNotice);
                        }
                    }
                    string fileName, mvnFile;
                    // descargar is false, so the file goes to the upload path and not to the
                    // browser.
                    GenerateFileMovementNotice(ids, out fileName, out mvnFile, false);
                    // timerRespuesta_tick reads these two ViewState entries to know which
                    // acknowledgment file to poll for and which notices to attach it to.
                    this.ViewState["ids"] = ids;
                    this.ViewState["FileName"] = fileName;
                }
            }
            else
            {
                // More than one distinct IdPatente among the checked notices is rejected with the
                // SamePatent message.
                custError.ErrorMessage = Resources.SupplyTrack.SamePatent;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Does the same checks as btnValidate_Click, but the final file is written to the response
        /// as a download; no ids or file name are stored for polling.
        /// </summary>
        protected void btnGenerateFile_Click(object sender, EventArgs e)
        {
            savePage_GrdMovementNotice();
            loadItemsChecked();
            List<MovementNotice> lstChecked = (List<MovementNotice>)this.ViewState["lstChecked"];
            int patenteDistinta = numPatentesDistinta(lstChecked);
            if (patenteDistinta == 0)
            {
                return;
            }
            else if (patenteDistinta == 1)
            {
                lstChecked = getListMovementNoticeWhithOutMovementType();
                if (lstChecked.Count > 0)
                {
                    this.ViewState["lstMovementType"] = lstChecked;
                    dlgMovementType.VisibleOnLoad = true;
                    grdMovementType.DataSource = lstChecked;
                    grdMovementType.DataBind();

                    // Tells btnApplyMsg_Click to take the download path after the dialog.
                    this.ViewState["btnApplyMsg"] = "GenerateFile";

                }
                else
                {
                    lstChecked = (List<MovementNotice>)this.ViewState["lstChecked"];
                    List<int> ids = new List<int>();
                    foreach (MovementNotice movementNotice in lstChecked)
                    {
                        if (movementNotice.chk)
                        {
                            ids.Add(movementNotice.IdMovementNotice);
                        }
                    }
                    string fileName, mvnFile;
                    // descargar is true, so the notice dates are updated and the file is streamed
                    // to the browser.
                    GenerateFileMovementNotice(ids, out fileName, out mvnFile, true);
                }
            }
            else
            {
                custError.ErrorMessage = Resources.SupplyTrack.SamePatent;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Copies every notice in "lstMovementNotice" whose chk flag is set into "lstChecked". This
        /// depends on a previous search having stored that list.
        /// </summary>
        protected void loadItemsChecked()
        {
            List<MovementNotice> lst = new List<MovementNotice>();
            List<MovementNotice> lstMovementNoticeChecked = (List<MovementNotice>)this.ViewState["lstMovementNotice"];
            foreach (MovementNotice movementNotice in lstMovementNoticeChecked)
            {
                if (movementNotice.chk)
                {
                    lst.Add(movementNotice);
                }
            }
            this.ViewState["lstChecked"] = lst;
        }

        /// <summary>
        /// Saves the dialog's dropdown choices for the page being left, then rebinds the full list
        /// at the new page index.
        /// </summary>
        protected void grdMovementType_PageIndexChange(object sender, GridViewPageEventArgs e)
        {
            savePageGridMovementType();
            List<MovementNotice> lst = (List<MovementNotice>)this.ViewState["lstMovementType"];
            grdMovementType.PageIndex = e.NewPageIndex;
            grdMovementType.DataSource = lst;
            grdMovementType.DataBind();
        }

        /// <summary>
        /// Writes each visible row's dropdown value into value_ddl of the matching list item, using
        /// the same PageIndex × PageSize offset as the row-bound handler.
        /// </summary>
        protected void savePageGridMovementType()
        {
            List<MovementNotice> lst = (List<MovementNotice>)this.ViewState["lstMovementType"];
            for (int r = 0; r < grdMovementType.Rows.Count; r++)
            {
                DropDownList ddl = (DropDownList)grdMovementType.Rows[r].Cells[2].FindControl("ddlMovementType");
                lst[r + (grdMovementType.PageIndex * grdMovementType.PageSize)].value_ddl = ddl.SelectedValue;
            }
            this.ViewState["lstMovementType"] = lst;
        }

        /// <summary>
        /// Saves checkbox state for the page being left before the results grid moves to the new
        /// page.
        /// </summary>
        protected void grdMovementNotice_PageIndexChange(object sender, GridViewPageEventArgs e)
        {
            savePage_GrdMovementNotice();
            List<MovementNotice> lst = (List<MovementNotice>)this.ViewState["lstMovementNotice"];
            grdMovementNotices.PageIndex = e.NewPageIndex;
            grdMovementNotices.DataSource = lst;
            grdMovementNotices.DataBind();
        }

        /// <summary>
        /// Reads the chkSelect checkbox in column 7 of each visible row into the chk flag of the
        /// matching list item. Ticks on other pages stay as they were last saved.
        /// </summary>
        protected void savePage_GrdMovementNotice()
        {
            List<MovementNotice> lst = (List<MovementNotice>)this.ViewState["lstMovementNotice"];
            for (int r = 0; r < grdMovementNotices.Rows.Count; r++)
            {
                CheckBox chk = (CheckBox)grdMovementNotices.Rows[r].Cells[7].FindControl("chkSelect");
                lst[r + (grdMovementNotices.PageIndex * grdMovementNotices.PageSize)].chk = chk.Checked;
            }
            this.ViewState["lstMovementNotice"] = lst;
        }



        /// <summary>
        /// Returns the checked notices whose IdMovementType is 0 or negative; these need a type
        /// chosen in the dialog before a file can be built.
        /// </summary>
        protected List<MovementNotice> getListMovementNoticeWhithOutMovementType()
        {
            List<MovementNotice> lstChecked = (List<MovementNotice>)this.ViewState["lstChecked"];
            List<MovementNotice> lst = new List<MovementNotice>();
            foreach (MovementNotice movementNotice in lstChecked)
            {
                if (movementNotice.chk && movementNotice.IdMovementType<= 0)
                   lst.Add(movementNotice);
            }
            return lst;
        }

        /// <summary>
        /// Returns the "TipoMovimiento" catalog for the login culture, with a "----" entry whose id
        /// is 0 placed first.
        /// </summary>
        protected List<MovementNoticeLng> getMovementType()
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            MovementNoticeLngBLL mnlBLL = new MovementNoticeLngBLL(loginInfo);

            List<MovementNoticeLng> lstAux = (mnlBLL.SelectMovementNoticeLng("TipoMovimiento", "M", loginInfo.Culture) as List<MovementNoticeLng>);

            lstAux.Insert(0, new MovementNoticeLng { IdMovementNoticeLng = 0, Description = "----" });
            return lstAux;
        }

        /// <summary>
        /// Returns how many distinct IdPatente values appear in the list; a null or empty list
        /// returns 0.
        /// </summary>
        protected int numPatentesDistinta(List<MovementNotice> lstAvisosTraslado)
        {
            int result = 0;
            if (lstAvisosTraslado != null && lstAvisosTraslado.Count > 0)
            {
                IEnumerable<ii<int, int>> lst1 = from aux in lstAvisosTraslado.Where(a => a.chk = true)
                                                 group 1 by aux.IdPatente into aux2
                                                 select new ii<int, int>(aux2.Key, aux2.Count());

                result = lst1.Count();
            }
            return result;
        }

        /// <summary>
        /// Closes the dialog and drops its list without applying any choices.
        /// </summary>
        protected void btnCancelMsg_Click(object sender, EventArgs e)
        {
            dlgMovementType.VisibleOnLoad = false;
            this.ViewState.Remove("lstMovementType");
        }

        /// <summary>
        /// Saves the dialog's choices, updates each notice that received a real movement type,
        /// closes the dialog, and then generates the file for every checked notice by the path that
        /// was recorded in "btnApplyMsg".
        /// </summary>
        protected void btnApplyMsg_Click(object sender, EventArgs e)
        {
            savePageGridMovementType();
            List<MovementNotice> lst = (List<MovementNotice>)this.ViewState["lstMovementType"];
            int movementType;
            int IdMovementNotice;
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            MovementNoticeBLL mvnBLL = new MovementNoticeBLL(loginInfo);
            for (int r = 0; r < lst.Count; r++)
            {
                
                IdMovementNotice = lst[r].IdMovementNotice;
                // Only values that parse to a positive integer are saved; "0" (the placeholder)
                // and empty values leave that notice unchanged.
                if (int.TryParse(lst[r].value_ddl, out movementType) && movementType > 0)
                    mvnBLL.UpdateMovementType(IdMovementNotice, movementType);
          
            }
            dlgMovementType.VisibleOnLoad = false;
            this.ViewState.Remove("lstMovementType");
            grdMovementNotices.DataSource = lst;
            grdMovementNotices.DataBind();
            // The file covers all checked notices, including those that already had a movement
            // type, not only the ones shown in the dialog.
            lst = (List<MovementNotice>)this.ViewState["lstChecked"];
            List<int> ids = new List<int>();
            foreach (MovementNotice movementNotice in lst)
            {
                ids.Add(movementNotice.IdMovementNotice);
            }
            string fileName, mvnFile;

            string op = (string)this.ViewState["btnApplyMsg"];
            if (op.Equals("GenerateFile"))
            {
                GenerateFileMovementNotice(ids, out fileName, out mvnFile, true);
            }
            else
            {
                // The upload path stores the ids and file name for the acknowledgment timer, as
                // btnValidate_Click does.
                this.ViewState["ids"] = ids;
                GenerateFileMovementNotice(ids, out fileName, out mvnFile, false);
                this.ViewState["FileName"] = fileName;
            }
        }

        /// <summary>
        /// Builds the file text for the given ids, names it from the first id, and for each id
        /// attaches the file, replaces earlier location data and records a related file. It then
        /// either sends the file to the browser (descargar true) or uploads it and starts
        /// background processing.
        /// </summary>
        public void GenerateFileMovementNotice(List<int> lst, out string fileName, out string MovementNoticeFile, bool descargar)
        {
            fileName = string.Empty;
            MovementNoticeFile = string.Empty;
            var loginInfo = SupplyTrackPage.getLoginInfo();
            MovementNoticeBLL movementNoticeBLL = new MovementNoticeBLL(loginInfo);
            RelatedFileMovementNoticeBLL relatedFileMovementNoticeBLL = new RelatedFileMovementNoticeBLL(loginInfo);
 
            try
            {
                MovementNoticeFile = movementNoticeBLL.GenetateFileMovementNotice(lst);

                // An empty id list makes lst[0] throw; the catch below turns that into a validator
                // error, and both outputs stay empty.
                fileName = movementNoticeBLL.GenerateNameForMovementNoticeFile(lst[0]);

                using (MemoryStream inputMemoryStream = GenerateMemoryStream(MovementNoticeFile))                  
                {
                    foreach (int i in lst)
                    {
                        // Each notice has its previous data removed before the new attachment and
                        // related-file record are added.
                        movementNoticeBLL.eliminaAnteriorAvisoTrasladoUbicacion(i, true);
                        movementNoticeBLL.AttachedFileToMovementNotice(i, inputMemoryStream, fileName, "text/plain", "Movement Notice");
                        relatedFileMovementNoticeBLL.GenerateRelatedFileMovementNotice(i, fileName);
                    }
                    

                    if (descargar)
                    {
                        if(lst.Count>0)
                        {
                            movementNoticeBLL.updateMovementNoticeDate(lst);
                        }
                        // Response.End stops the request after the file bytes are flushed, so
                        // nothing after this block runs on the download path.
                        Response.ClearContent();
                        Response.ClearHeaders();
                        Response.Buffer = true;
                        Response.ContentType = "text/plain";
                        Response.AddHeader("Content-Disposition", "attachment;filename=" + fileName);
                        Response.BinaryWrite(inputMemoryStream.ToArray());
                        Response.Flush();
                        Response.End();
                        Response.Close();
                    }
                    else
                    {
                        movementNoticeBLL.UploadStreamToFTP(inputMemoryStream, fileName);
                        // HttpContext.Current is passed on so that RunThread receives the request
                        // context together with the file name and ids.
                        movementNoticeBLL.RunThread(fileName,lst,HttpContext.Current);

                    }
                    
                }
            }
            catch (Exception ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Looks up the "Movement Notice" attachment type, uploads the stream as a binary file to
        /// get its Guid, and links that Guid to the notice as a Movement_Notice document.
        /// </summary>
        private void AttachedFileToMovementNotice(int IdMovementNotice, MemoryStream inputMemoryStream, string fileName, string ContentType)
        {
            try
            {
                AttachedFileBLL attachedFileBLL = new AttachedFileBLL(SupplyTrackPage.getLoginInfo());
                AttachmentTypeDAL attachmentTypeDAL = new AttachmentTypeDAL();
                AttachmentType attachmentType = attachmentTypeDAL.SelectAttachmentTypeByKey(new AttachmentTypeFinder() { Key = "Movement Notice" });

                BinaryFileBLL binaryFileBLL = new BinaryFileBLL(SupplyTrackPage.getLoginInfo());
                Guid gFileGuid = binaryFileBLL.UploadFile(inputMemoryStream, fileName, ContentType);

                AttachedFile attachedFile = new AttachedFile();
                attachedFile.gFileGuid = gFileGuid;
                attachedFile.DocumentID = IdMovementNotice;

                attachedFileBLL.AttachFile(DocumentGeneralType.Movement_Notice, attachmentType, attachedFile);
            }
            catch (Exception ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Encodes the text as ASCII, so any character outside 7-bit ASCII becomes '?' in the file.
        /// </summary>
        private MemoryStream GenerateMemoryStream(string inputString)
        {
            byte[] file = System.Text.Encoding.ASCII.GetBytes(inputString);
            MemoryStream inputMemoryStream = new MemoryStream(file);
            return inputMemoryStream; 
        }

        /// <summary>
        /// For each related file of the notice, downloads its acknowledgment, attaches it, marks
        /// the record and passes the content to ActualizaAcuseDeValidacion. Download errors for
        /// single files are collected, and the loop goes on.
        /// </summary>
        private void UploadResponseFromValidadorMovementNotice(int IdMovementNotice)
        {
            try
            {
                RelatedFileMovementNoticeBLL relatedFileMovementNoticeBLL = new RelatedFileMovementNoticeBLL(SupplyTrackPage.getLoginInfo());
                RelatedFileMovementNotice relatedFileMovementNotice = new RelatedFileMovementNotice ();
                relatedFileMovementNotice.IdMovementNotice=IdMovementNotice;

                IList<RelatedFileMovementNotice> lst = relatedFileMovementNoticeBLL.Select(relatedFileMovementNotice);
                StringBuilder sb = new StringBuilder();
                MovementNoticeBLL movementNoticeBLL = new MovementNoticeBLL(SupplyTrackPage.getLoginInfo());
                
                foreach(RelatedFileMovementNotice orf in lst)
                {
                    string Aux = orf.FileNameGenerated;
                    // The acknowledgment name swaps the first character of the generated name for
                    // "R"; for example, "A123.txt" becomes "R123.txt".
                    string FileNameResponse = "R" + Aux.Substring(1, Aux.Length - 1);
                    Stream ftpResponseFromValidadorMovementNotice = null;
                    try
                    {
                        ftpResponseFromValidadorMovementNotice = movementNoticeBLL.DownloadFileFromFTP(FileNameResponse);         
                    }
                    catch (Exception ex)
                    {
                        // A failed download adds a line to sb and leaves the stream null, so this
                        // file is skipped and the next one is tried.
                        sb.Append(Resources.SupplyTrack.FileName + ": " + FileNameResponse + " " + getSupplyTrackErrorMessage(ex.Message) + " ");
                        sb.AppendLine();
                    }
                    if (ftpResponseFromValidadorMovementNotice != null)
                    {
                        using (Stream file = ftpResponseFromValidadorMovementNotice)
                        {
                            using (MemoryStream inputStreamFile = new MemoryStream())
                            {
                                file.CopyTo(inputStreamFile);
                                movementNoticeBLL.AttachedFileToMovementNotice(IdMovementNotice, inputStreamFile, FileNameResponse, "text/plain", "Movement Notice Acknowledgment");
                                // The record's Error flag is set to true and saved once its
                                // acknowledgment has been attached.
                                orf.Error =true;
                                relatedFileMovementNoticeBLL.Update(orf);

                                Dictionary<string, string> lstDiccionary = null;
                                movementNoticeBLL.ActualizaAcuseDeValidacion(new  System.IO.StreamReader(inputStreamFile), ref lstDiccionary); 
                            }
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Called on each tick: polls for the acknowledgment of the file stored by the upload path
        /// and turns the timer off after 10 attempts.
        /// </summary>
        public void timerRespuesta_tick(object sender, EventArgs e)
        {
            
            if (timerRespuesta.Enabled)
            {
                
                // These entries are set by btnValidate_Click or by the upload branch of
                // btnApplyMsg_Click.
                string fileName = (string)this.ViewState["FileName"];
                List<int> ids = (List<int>)this.ViewState["ids"];                
                consultResponseFromValidadorMovementNotice(fileName, ids);
                numeroIntentosValidador++;
                if (numeroIntentosValidador == 10)
                {
                    timerRespuesta.Enabled = false;
                    numeroIntentosValidador = 0;
                }
            }
        }
        


        /// <summary>
        /// Looks for the acknowledgment file named like the sent file with its first character
        /// replaced by "R". When found, it turns the timer off, attaches the file to every id and
        /// runs ActualizaAcuseDeValidacion on the content.
        /// </summary>
        private void consultResponseFromValidadorMovementNotice(string fileName, List<int> ids)
        {
            try
            {
                MovementNoticeBLL movementNourceBLL = new MovementNoticeBLL(SupplyTrackPage.getLoginInfo());
                StringBuilder sb = new StringBuilder();
                string FileNameResponse = "R" + fileName.Substring(1, fileName.Length - 1);
                Stream ftpResponseFromValidadorMovementNotice = null;
                
                if (timerRespuesta.Enabled)
                {       
                     try
                    {
                        // A failed download is ignored, so the stream stays null, the timer keeps
                        // running and the next tick tries again.
                        ftpResponseFromValidadorMovementNotice = movementNourceBLL.DownloadFileFromFTP(FileNameResponse);
                    }
                    catch (Exception)
                    {
                    }
                    if (ftpResponseFromValidadorMovementNotice != null)
                    {
                        // The timer is turned off before the file is processed, so a later tick
                        // does not attach the same acknowledgment again.
                        timerRespuesta.Enabled = false;
                        using (Stream file = ftpResponseFromValidadorMovementNotice)
                        {
                            using (MemoryStream inputStreamFile = new MemoryStream())
                            {
                                file.CopyTo(inputStreamFile);
                                foreach (int idMovementNotice in ids)
                                {
                                    movementNourceBLL.AttachedFileToMovementNotice(idMovementNotice, inputStreamFile, FileNameResponse, "text/plain",   "Movement Notice Acknowledgment");
                                }

                                Dictionary<string, string> lstDictionary = null;
                                movementNourceBLL.ActualizaAcuseDeValidacion(new System.IO.StreamReader(inputStreamFile), ref lstDictionary);
                                
                                lblMsgRespuesta.Text = "Archivo de acuse recivido y adjuntado";
                                lblMsgRespuesta.Visible = true;

                            }
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                timerRespuesta.Enabled = false;
                numeroIntentosValidador = 0;
                custError.IsValid = false;
            }
        }
    }
}
