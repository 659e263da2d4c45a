/*
 * Maintains the GL batch journal configuration rows through one grid and one set of input fields.
 * The fields work in two modes, and btnSearch.Visible records which one is active. In search mode
 * the fields are filters that refreshGrid passes to the finder. In edit mode they hold the
 * selected or new record, with the Patent and Operation validators turned on. setSelection keeps
 * the fields, the grid's selected row and the Delete button in step, and every handler logs its
 * errors and shows them in the form header.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB
{
    public class Pag_GLBatchJournalConfiguration : SupplyTrackPage
    {
        protected SupplyTrack.Controls.Form form;
        protected TextBox txtPatent;
        protected RequiredFieldValidator rfvPatent;
        protected DropDownList ddlOperation;
        protected RequiredFieldValidator rfvOperation;
        protected TextBox txtCompany;
        protected TextBox txtPayingCompany;
        protected TextBox txtCurrencyCode;
        protected TextBox txtVendor;
        protected TextBox txtDocumentType;
        protected TextBox txtGLAccount1;
        protected TextBox txtDebitCredit1;
        protected TextBox txtItemText;
        protected TextBox txtGLAccount2;
        protected TextBox txtDebitCredit2;
        protected TextBox txtTaxCode;
        protected TextBox txtCostCenter;
        protected TextBox txtVatTaxCode;
        protected TextBox txtDebitCredit3;
        protected TextBox txtSalesTaxCode;
        protected Button btnApply;
        protected Button btnSearch;
        protected Button btnDelete;
        protected GridView grdItems;

        /// <summary>
        /// Binds the grid from the business layer. Only search mode copies the fields into the
        /// finder, so in edit mode the finder stays empty.
        /// </summary>
        private void refreshGrid()
        {
            GLBatchJournalBLL bll = new GLBatchJournalBLL(getLoginInfo());

            GLBatchJournalFinder finder = new GLBatchJournalFinder();

            if (getSearchMode())
            {
                finder.Patente = txtPatent.Text;
                finder.TipoOperacion = ddlOperation.SelectedValue;
                finder.Company = txtCompany.Text;
                finder.PayingCompany = txtPayingCompany.Text;
                finder.CurrencyCode = txtCurrencyCode.Text;
                finder.Vendor = txtVendor.Text;
                finder.DocumentType = txtDocumentType.Text;
                finder.GLAccount1 = txtGLAccount1.Text;
                finder.DebitCredit1 = txtDebitCredit1.Text;
                finder.ItemText = txtItemText.Text;
                finder.GLAccount2 = txtGLAccount2.Text;
                finder.DebitCredit2 = txtDebitCredit2.Text;
                finder.TaxCode = txtTaxCode.Text;
                finder.CostCenter = txtCostCenter.Text;
                finder.VatTaxCode = txtVatTaxCode.Text;
                finder.DebitCredit3 = txtDebitCredit3.Text;
                finder.SalesTaxCode = txtSalesTaxCode.Text;
            }

            grdItems.DataSource = bll.SearchConfigurations(finder);
            grdItems.DataBind();
        }

        /// <summary>
        /// Loads the record with the given id into the fields, or clears them when the id is null
        /// or nothing is found. It then selects the matching grid row and shows Delete only when
        /// that row is on the current grid page.
        /// </summary>
        private void setSelection(int? idRow)
        {
            GLBatchJournalBLL bll = new GLBatchJournalBLL(getLoginInfo());

            GLBatchJournal item = null;

            if (idRow.HasValue)
            {
                item = bll.SearchConfiguration(idRow.Value);
            }

            if (item != null)
            {
                txtPatent.Text = item.Patente;
                // If the stored operation is not in the drop-down list, setting SelectedValue
                // throws and the calling handler shows the error.
                ddlOperation.SelectedValue = item.TipoOperacion;
                txtCompany.Text = item.Company;
                txtPayingCompany.Text = item.PayingCompany;
                txtCurrencyCode.Text = item.CurrencyCode;
                txtVendor.Text = item.Vendor;
                txtDocumentType.Text = item.DocumentType;
                txtGLAccount1.Text = item.GLAccount1;
                txtDebitCredit1.Text = item.DebitCredit1;
                txtItemText.Text = item.ItemText;
                txtGLAccount2.Text = item.GLAccount2;
                txtDebitCredit2.Text = item.DebitCredit2;
                txtTaxCode.Text = item.TaxCode;
                txtCostCenter.Text = item.CostCenter;
                txtVatTaxCode.Text = item.VatTaxCode;
                txtDebitCredit3.Text = item.DebitCredit3;
                txtSalesTaxCode.Text = item.SalesTaxCode;
            }
            else
            {
                txtPatent.Text = string.Empty;
                // A cleared form selects the first operation entry instead of leaving the previous
                // choice.
                ddlOperation.SelectedIndex = 0;
                txtCompany.Text = string.Empty;
                txtPayingCompany.Text = string.Empty;
                txtCurrencyCode.Text = string.Empty;
                txtVendor.Text = string.Empty;
                txtDocumentType.Text = string.Empty;
                txtGLAccount1.Text = string.Empty;
                txtDebitCredit1.Text = string.Empty;
                txtItemText.Text = string.Empty;
                txtGLAccount2.Text = string.Empty;
                txtDebitCredit2.Text = string.Empty;
                txtTaxCode.Text = string.Empty;
                txtCostCenter.Text = string.Empty;
                txtVatTaxCode.Text = string.Empty;
                txtDebitCredit3.Text = string.Empty;
                txtSalesTaxCode.Text = string.Empty;
            }

            int? selectIndex = null;

            if (item != null)
            {
                // GridView.Rows holds only the rows of the page being shown, so a record on
                // another page is found but not highlighted.
                foreach (GridViewRow row in grdItems.Rows)
                {
                    if (row.RowType == DataControlRowType.DataRow)
                    {
                        // Rows are matched through the grid's data keys, so the DataKeyNames set
                        // in markup must be the row id.
                        int? rowIdRow = Brimelor.Shared.Tools.Transform.ToInt32(grdItems.DataKeys[row.RowIndex].Value);

                        if (rowIdRow != null && rowIdRow == item.IdRow)
                        {
                            selectIndex = row.RowIndex;
                            break;
                        }
                    }
                }
            }

            if (selectIndex != null)
            {
                grdItems.SelectedIndex = (int)selectIndex;
                btnDelete.Visible = true;
            }
            else
            {
                grdItems.SelectedIndex = -1;
                btnDelete.Visible = false;
            }
        }

        /// <summary>
        /// Returns the data key of the selected grid row as an int, or null when no row is
        /// selected.
        /// </summary>
        private int? getSelection()
        {
            GridViewRow selectedRow = grdItems.SelectedRow;

            if (selectedRow != null)
            {
                return Brimelor.Shared.Tools.Transform.ToInt32(grdItems.DataKeys[selectedRow.RowIndex].Value);
            }

            return null;
        }

        /// <summary>
        /// Switches between filtering and editing. Search mode turns off the required-field styling
        /// and validators so that blank filters can post.
        /// </summary>
        private void setSearchMode(bool status)
        {
            if (status)
            {
                //Clean Grup of Required Fields
                txtPatent.CssClass = string.Empty;
                rfvPatent.Enabled = false;

                //Clean Grup of Required Fields
                ddlOperation.CssClass = string.Empty;
                rfvOperation.Enabled = false;

                btnDelete.Visible = false;
                btnApply.Visible = false;
                btnSearch.Visible = true;
            }
            else
            {
                //Apply Grup of Required Fields
                if (txtPatent.CssClass != "RequiredField")
                {
                    txtPatent.CssClass = "RequiredField";
                    rfvPatent.Enabled = true;
                }

                //Apply Grup of Required Fields
                if (ddlOperation.CssClass != "RequiredField")
                {
                    ddlOperation.CssClass = "RequiredField";
                    rfvOperation.Enabled = true;
                }

                // Delete visibility is left alone here, because setSelection decides it from
                // whether a row is selected.
                btnApply.Visible = true;
                btnSearch.Visible = false;
            }
        }

        /// <summary>
        /// The page mode is not stored anywhere else; whatever btnSearch.Visible holds decides how
        /// refreshGrid builds the finder.
        /// </summary>
        private bool getSearchMode()
        {
            return btnSearch.Visible;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            try
            {
                if (!IsPostBack)
                {
                    // The grid is bound once on the first request, and later requests rebind it
                    // only from the handlers.
                    this.refreshGrid();
                }

                // Clears the header message on every load so that only the current request's
                // outcome shows.
                form.HeaderMessage = null;
            }
            catch (Exception ex)
            {
                ErrorLog.Insert(ex);
                form.HeaderError = ex.Message ?? Resources.SupplyTrack.UnexpectedError;
            }
        }

        protected void grdItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Picking a grid row loads that record and switches to edit mode.
                this.setSelection(this.getSelection());
                this.setSearchMode(false);
                form.HeaderMessage = null;
            }
            catch (Exception ex)
            {
                ErrorLog.Insert(ex);
                form.HeaderError = ex.Message ?? Resources.SupplyTrack.UnexpectedError;
            }
        }

        protected void grdItems_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The GridView does not rebind by itself on paging, so the new page index has to be
            // set and the data bound again.
            grdItems.PageIndex = e.NewPageIndex;
            this.refreshGrid();
        }

        protected void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the fields and selection before the refresh, and the refresh runs in edit
                // mode, so the grid shows the unfiltered list.
                this.setSelection(null);
                this.setSearchMode(false);
                this.refreshGrid();

                form.HeaderMessage = null;
            }
            catch (Exception ex)
            {
                ErrorLog.Insert(ex);
                form.HeaderError = ex.Message ?? Resources.SupplyTrack.UnexpectedError;
            }
        }

        protected void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                GLBatchJournal item = new GLBatchJournal();

                string patent = txtPatent.Text;
                string operation = ddlOperation.SelectedValue;

                // Patent and Operation are checked here as well, because the validators may still
                // be off from search mode.
                if (string.IsNullOrEmpty(patent) || string.IsNullOrEmpty(operation))
                {
                    throw new Exception(Resources.SupplyTrack.RequiredFieldsHaveNoValue);
                }

                // With no row selected, -1 is sent as the id, which marks the item as a new
                // configuration for SetConfiguration.
                item.IdRow = this.getSelection() ?? -1;

                item.Patente = patent;
                item.TipoOperacion = operation;
                item.Company = txtCompany.Text;
                item.PayingCompany = txtPayingCompany.Text;
                item.CurrencyCode = txtCurrencyCode.Text;
                item.Vendor = txtVendor.Text;
                item.DocumentType = txtDocumentType.Text;
                item.GLAccount1 = txtGLAccount1.Text;
                item.DebitCredit1 = txtDebitCredit1.Text;
                item.ItemText = txtItemText.Text;
                item.GLAccount2 = txtGLAccount2.Text;
                item.DebitCredit2 = txtDebitCredit2.Text;
                item.TaxCode = txtTaxCode.Text;
                item.CostCenter = txtCostCenter.Text;
                item.VatTaxCode = txtVatTaxCode.Text;
                item.DebitCredit3 = txtDebitCredit3.Text;
                item.SalesTaxCode = txtSalesTaxCode.Text;

                GLBatchJournalBLL bll = new GLBatchJournalBLL(getLoginInfo());

                bll.SetConfiguration(item);

                // The grid is refreshed before setSelection so that the saved row can be found
                // among the rebound rows. The record is reloaded using whatever IdRow the item
                // holds after SetConfiguration.
                this.setSearchMode(false);
                this.refreshGrid();
                this.setSelection(item.IdRow);

                form.HeaderMessage = null;
            }
            catch (Exception ex)
            {
                ErrorLog.Insert(ex);
                form.HeaderError = ex.Message ?? Resources.SupplyTrack.UnexpectedError;
            }
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int? idRow = this.getSelection();

                // With no selected row nothing is deleted, and the handler just clears the header
                // message.
                if (idRow != null)
                {
                    GLBatchJournalBLL bll = new GLBatchJournalBLL(getLoginInfo());

                    // A false result from the business layer becomes an error shown in the header,
                    // and the selection and grid stay as they were.
                    if (bll.DeleteConfiguration((int)idRow))
                    {
                        this.setSelection(null);
                        this.refreshGrid();
                    }
                    else
                    {
                        throw new Exception(Resources.SupplyTrack.ItemNotDeleted);
                    }
                }

                form.HeaderMessage = null;
            }
            catch (Exception ex)
            {
                ErrorLog.Insert(ex);
                form.HeaderError = ex.Message ?? Resources.SupplyTrack.UnexpectedError;
            }
        }

        protected void btnStartSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Empties the fields so they can take filter values. The grid is not refreshed
                // until btnSearch_Click runs.
                this.setSelection(null);
                this.setSearchMode(true);

                form.HeaderMessage = null;
            }
            catch (Exception ex)
            {
                ErrorLog.Insert(ex);
                form.HeaderError = ex.Message ?? Resources.SupplyTrack.UnexpectedError;
            }
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Search mode is set again before the refresh so that refreshGrid builds the
                // finder from the current field values.
                this.setSearchMode(true);
                this.refreshGrid();

                form.HeaderMessage = null;
            }
            catch (Exception ex)
            {
                ErrorLog.Insert(ex);
                form.HeaderError = ex.Message ?? Resources.SupplyTrack.UnexpectedError;
            }
        }
    }
}
