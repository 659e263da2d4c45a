/*
 * Lets a user pick a document type, lists that type's operation data in an Obout grid with one
 * checkbox per row, and saves each row's blocked flag from pairs that the client page writes into
 * a hidden field. Page_Load fills the drop-down once, putting a "---" placeholder first. Changing
 * the selection or applying changes both go through UpdateGrid, which rebinds or empties the grid.
 * Business-layer validation exceptions are shown in lblErrors instead of being thrown on.
 */
using System;
using Obout.Grid;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Resources;
using SupplyTrack.Objects.Others;


namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_UnblockOperation : SupplyTrackPage
    {
        #region VARIABLES
        /// <summary>
        /// Starts as "false" and is overwritten with the lowercased status cell of each data row as
        /// the grid binds, so after binding it holds the last row's value.
        /// </summary>
        protected string statusCheckBox = "false";
        protected ResourceManager LocRM;
        protected LoginInfo li;
        /// <summary>
        /// Cell indexes into each grid row: the checkbox sits in cell 10 and the status text in
        /// cell 1, so they must follow the column order of the grid markup.
        /// </summary>
        private const int Column_CheckBox = 10;
        private const int Column_StatusOperationData = 1;
        public string StatusCheckBox
        {
            get { return this.statusCheckBox; }
            set { this.statusCheckBox = value; }
        }
        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Read on every request, postbacks included, because btnApply_OnClick and
                // UpdateGrid build their BLL objects from it.
                li = SupplyTrackPage.getLoginInfo();
                if (!IsPostBack)
                {
                    // Uses the first two letters of the culture, so "es-MX" gives "es".
                    this.grdOperation.Language = SupplyTrackPage.getLoginInfo().Culture.Substring(0, 2);
                    DocumentTypeBLL documentTypeBLL = new DocumentTypeBLL(li);
                    IList<MLDDocumentType> documentType = documentTypeBLL.SelectDocumentTypeDDL();
                    // UpdateGrid compares the selected text to this placeholder to decide whether
                    // to empty the grid.
                    cbmDocumentType.Items.Add("---");
                    foreach (MLDDocumentType document in documentType)
                    {
                        // Document types whose general type is DTM or DTA are left out of the
                        // list.
                        if (Document.GetEnum(document.Code) != Brimelor.Shared.Enums.DocumentGeneralType.DTM && Document.GetEnum(document.Code) != Brimelor.Shared.Enums.DocumentGeneralType.DTA)
                        {
                            ListItem list = new ListItem();
                            list.Value = document.Code;
                            list.Text = document.DisplayName;
                            cbmDocumentType.Items.Add(list);
                        }
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void btnApply_OnClick(Object sender, EventArgs e)
        {

            try
            {
                string id = hdnSelected.Value;
                // Each entry has the form "id,flag" and every entry ends with '|', so the last
                // split element is empty and the loop stops before it; "12,true|15,false|" gives
                // two updates, and an empty field gives none.
                string[] ids = id.Split('|');
                OperationDataClass operationData = new OperationDataClass();
                OperationDataBLL operationDataBLL = new OperationDataBLL(li);
                for (int i = 0; i < ids.Length - 1; i++)
                {
                    // The record is read again by id and the first match is taken, so only Blocked
                    // changes before it is written back.
                    operationData = operationDataBLL.Select(new OperationDataFinder() { IdOperationData = int.Parse(ids[i].Split(',')[0]) })[0];
                    operationData.Blocked = Boolean.Parse(ids[i].Split(',')[1]);
                    operationDataBLL.Update(operationData);
                }
                // Reloads the grid so it shows the saved states.
                UpdateGrid();

            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }


        }

        protected void UpdateGrid()
        {
            try
            {

                OperationDataBLL operationDataBLL = new OperationDataBLL(li);
                ListItem selectedDocument = this.cbmDocumentType.SelectedItem;
                if (selectedDocument.Text != "---")
                {
                    IList<OperationDataClass> OperationData = operationDataBLL.GetByDocument(new OperationDataFinder() { StringDocumentType = selectedDocument.Value });
                    IList<FormresultOperationData> fOperationData;
                    if (OperationData.Count > 0)
                    {
                        fOperationData = operationDataBLL.OperationDataFormResult(OperationData);
                        FillObjects.FillOboutGrid(this.grdOperation, fOperationData, li.Culture);
                        // Apply is enabled only when the selected type returned rows.
                        this.btnApply.Enabled = true;
                    }
                    else
                    {
                        ClearGrid();
                    }
                }
                else
                {
                    ClearGrid();

                }
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        public void grdOperationData_DataBound(object sender, GridRowEventArgs e)
        {

            // Header, footer and other non-data rows are skipped.
            if (e.Row.RowType == GridRowType.DataRow)
            {
                System.Data.DataRowView dr = e.Row.DataItem as System.Data.DataRowView;
                CheckBox ctrCheckBox = (CheckBox)((TableRow)e.Row).Cells[Column_CheckBox].FindControl("ctrCheckBox");
                // Each checkbox carries its row index as its class attribute.
                ctrCheckBox.Attributes.Add("class", e.Row.RowIndex.ToString());
                string status = ((TableRow)e.Row).Cells[Column_StatusOperationData].Text;
                this.StatusCheckBox = status.ToLower();
                // The status text must equal "True" exactly, as in Boolean.TrueString; any other
                // text leaves the box unchecked.
                if (status == Boolean.TrueString)
                {
                    ctrCheckBox.Checked = true;

                }
                else
                {
                    ctrCheckBox.Checked = false;
                }

            }
        }

        private void ClearGrid()
        {
            //Limpiar Grid
            this.grdOperation.ClearPreviousDataSource();
            // Binding a null source after clearing the previous one leaves the grid with no rows.
            this.grdOperation.DataSource = null;
            this.grdOperation.DataBind();
        }

        protected void changed_DropDown(object sender, System.EventArgs e)
        {
            UpdateGrid();
        }
    }
}
