/*
 * Lets a user pick one pending regularization line and spread quantities from reconciliation
 * results onto it as discharge details. OnLoad fills two code drop-downs once; btnSearch_Click and
 * btnSearchRecon_Click build filters from the text boxes and bind grdRegItems and grdResItems.
 * btnAplicar_Click validates the checked result rows and reads the radio-selected regularization
 * row for its id and pending quantity. It then inserts one detail per checked row and re-runs both
 * searches. The result lists and totals are plain fields of the page instance, so each postback
 * must search again before binding, which is what the paging handlers do.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Common;
using SupplyTrack.Exceptions;
using SupplyTrack.ObjectViews;
using System.Data;

using BrimelorD.Logic;
using DataAccessLayer;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Collections;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_DischargeRegularization   : System.Web.UI.Page
    {
        protected System.Web.UI.ScriptManager ScriptManager1;    
        protected System.Web.UI.UpdatePanel upResult1;
           
        protected System.Web.UI.WebControls.Label lblTitle;   
              
        // Controles para el filtro de Regularizaciones
        protected System.Web.UI.WebControls.Label lblRegForm;
        protected System.Web.UI.WebControls.TextBox txtRegCustoms;
        protected System.Web.UI.WebControls.TextBox txtRegDocument;
        protected System.Web.UI.WebControls.TextBox txtRegPatent;   
        protected System.Web.UI.WebControls.Label lblIRegInvoice;
        protected System.Web.UI.WebControls.TextBox txtRegInvoice; 
        protected System.Web.UI.WebControls.Label lblRegCode;
        protected System.Web.UI.WebControls.DropDownList txtRegCode;
        protected System.Web.UI.WebControls.Label lblRegHTSCode;
        protected System.Web.UI.WebControls.TextBox txtRegHTSCode;
        protected System.Web.UI.WebControls.Label lblRegPart; 
        protected System.Web.UI.WebControls.TextBox txtRegPart;
          
        protected System.Web.UI.WebControls.Label lblError;
        protected System.Web.UI.WebControls.Button btnSearch;

        protected System.Web.UI.WebControls.GridView grdRegItems;

        // Controles para el filtro de Resultados
        protected System.Web.UI.UpdatePanel upResult2;
        protected System.Web.UI.HtmlControls.HtmlTable tableDetails;

        protected System.Web.UI.WebControls.Label lblMode;
        protected System.Web.UI.WebControls.RadioButton rdbResModeWaste;
        protected System.Web.UI.WebControls.RadioButton rdbResModeSales;
        protected System.Web.UI.WebControls.RadioButton rdbResModeProof;
        protected System.Web.UI.WebControls.Label lblResImportForm;
        protected System.Web.UI.WebControls.TextBox txtResImportCustoms;
        protected System.Web.UI.WebControls.TextBox txtResImportDocument;
        protected System.Web.UI.WebControls.TextBox txtResImportPatent;     
        protected System.Web.UI.WebControls.Label lblResSalesInvoice;
        protected System.Web.UI.WebControls.TextBox txtResSalesInvoice;   
        protected System.Web.UI.WebControls.Label lblResImportCode;      
        protected System.Web.UI.WebControls.DropDownList ddlResImportCode;   
        protected System.Web.UI.WebControls.Label lblResExportForm;
        protected System.Web.UI.WebControls.TextBox txtResExportCustoms;
        protected System.Web.UI.WebControls.TextBox txtResExportDocument;
        protected System.Web.UI.WebControls.TextBox txtResExportPatent; 
        protected System.Web.UI.WebControls.Label lblResPart;
        protected System.Web.UI.WebControls.TextBox txtResPart;   
        protected System.Web.UI.WebControls.Label lblResTransferProof;
        protected System.Web.UI.WebControls.TextBox txtResTransferProof; 
        protected System.Web.UI.WebControls.Button btnResSearch;
        protected System.Web.UI.WebControls.GridView grdResItems;
        protected System.Web.UI.WebControls.Button btnAplicar;

      
        /// <summary>
        /// Pending quantity of the regularization row chosen by radio button. SearchRegularization
        /// sets it to zero and getIdDetallePrepedimento reloads it, and btnAplicar_Click then uses
        /// it as the ceiling for each proportional take.
        /// </summary>
        public double _Total = 0;
        /// <summary>
        /// Running sum of TakenQuantity across the data rows seen by RowDataBound; it is reset to
        /// zero once the footer has been written.
        /// </summary>
        public double _Total_Footer = 0;

        /// <summary>
        /// Filled only by SearchRegularization and gone at the end of the request, since each
        /// postback is served by a new page instance.
        /// </summary>
        private IList<RegularizationForm> _Form;
        /// <summary>
        /// Filled only by SearchReconciliation; like _Form it lives for a single request.
        /// </summary>
        private IList<ReconciliationResult> _ReconciliationResult;

        protected override void OnLoad(EventArgs e)
        {
            // Drop-down items are kept in view state across postbacks, so the codes are loaded
            // only on the first request.
            if (!IsPostBack)
            {
                DischargeScenarioBLL BLL = new DischargeScenarioBLL(LoginInfo.CurrentLoginInfo);

                DischargeScenarioItemFinder finder = new DischargeScenarioItemFinder();

                // The finder has no operation type set for this first call; the second call sets
                // OperationType to 1 before loading the import-code list.
                IList<DischargeScenarioItem> Codes = BLL.SelectItemFormCodes(finder);

                txtRegCode.DataSource = Codes;
                txtRegCode.DataValueField = "IdCode";
                txtRegCode.DataTextField = "CodeView";
                txtRegCode.DataBind();
                // The blank first entry lets the user leave the code unfiltered; its empty text is
                // what the searches pass on in that case.
                ListItem item = new ListItem("", "");
                txtRegCode.Items.Insert(0, item);

                finder.OperationType = 1;
                Codes = BLL.SelectItemFormCodes(finder);

                ddlResImportCode.DataSource = Codes;
                ddlResImportCode.DataValueField = "IdCode";
                ddlResImportCode.DataTextField = "CodeView";
                ddlResImportCode.DataBind();
              ddlResImportCode.Items.Insert(0, item); 


            }
        }


        /// <summary>
        /// Copies the regularization filter boxes into a RegularizationFormFilter and stores the
        /// matches in _Form; callers bind the grid themselves.
        /// </summary>
        private void SearchRegularization()
        {
            ResultDischargeDetailBLL BLL = new ResultDischargeDetailBLL();
            RegularizationFormFilter finder = new RegularizationFormFilter();
            finder.Customs = txtRegCustoms.Text;
            finder.Document = txtRegDocument.Text;
            finder.HTSCode = txtRegHTSCode.Text;
            finder.Invoice = txtRegInvoice.Text;
            finder.Part = txtRegPart.Text;
            finder.Patent = txtRegPatent.Text;
            // Takes the displayed text of the selected code (its CodeView), not its IdCode value.
            finder.Code = txtRegCode.SelectedItem.Text;;
            // Clears any pending quantity left from an earlier selection in this request.
            _Total = 0;
            _Form = BLL.SearchRegularizationForm(finder);

        }
            protected void btnSearch_Click(object sender, EventArgs e)
        {

               lblError.Text = "";
               lblError.Visible = false;
                SearchRegularization();
                grdRegItems.DataSource = _Form; 
                grdRegItems.DataBind();
                grdRegItems.Visible = true;
                // A new regularization search always hides the reconciliation results grid and the
                // apply button.
                grdResItems.Visible = false;
                btnAplicar.Visible = false;
                // With no matches the search-filters message is shown and the reconciliation
                // filter table is hidden; with matches the table is shown.
                if (_Form.Count == 0 )
                {
                    lblError.Text = Resources.SupplyTrack.SearchFilters;
                    lblError.Visible = true;
                    tableDetails.Visible = false;
                }
                else
                {
                    tableDetails.Visible = true;
                }
        }

        /// <summary>
        /// Builds a ReconciliationResultFilter from the results section and stores the matches in
        /// _ReconciliationResult; callers bind the grid.
        /// </summary>
        public void SearchReconciliation()
        {

            ResultDischargeDetailBLL BLL = new ResultDischargeDetailBLL();
            ReconciliationResultFilter finder = new ReconciliationResultFilter();

                // Exactly one mode flag is set: transfer proof takes priority over sales invoice,
                // and export-form waste is the default, including when no radio button is checked.
                if (rdbResModeProof.Checked)
                {
                    finder.ByDomesticTransferProof = true;
                }
                else if (rdbResModeSales.Checked )
                {
                    finder.ByDomesticSalesInvoice = true;
                }
                else
                {
                    finder.ByExportFormWaste = true;
                }

                finder.InputCode = ddlResImportCode.SelectedValue;
                finder.InputCustoms = txtResImportCustoms.Text;
                finder.InputDocument = txtResImportDocument.Text;
                finder.InputPatent = txtResImportPatent.Text;                  
                finder.OutputCustoms = txtResExportCustoms.Text;
                finder.OutputDocument = txtResExportDocument.Text;
                finder.OutputInvoice = txtResSalesInvoice.Text;
                finder.OutputPatent = txtResExportPatent.Text;
                finder.OutputProof = txtResTransferProof.Text;
                finder.InputCode = ddlResImportCode.SelectedItem.Text; ;
                finder.Part = txtResPart.Text;

                _ReconciliationResult = BLL.SearchRegularizationResult(finder);


                 
        }

        protected void btnSearchRecon_Click(object sender, EventArgs e)
        {
                lblError.Text = "";
                lblError.Visible = false;
                SearchReconciliation();

                grdResItems.DataSource = _ReconciliationResult; 
                grdResItems.DataBind();
                grdResItems.Visible = true;

            // The apply button appears only when there is at least one result row that can be
            // checked.
            if (_ReconciliationResult.Count > 0)
            {
                btnAplicar.Visible = true;
            }
            else
            {
                btnAplicar.Visible = false;
                lblError.Text = Resources.SupplyTrack.SearchFilters;
                lblError.Visible = true;
            }

            // Registered against upResult2 so the client function SelectAndVisible runs after the
            // partial postback renders; the key myScript2 keeps it from being added twice in one
            // response.
            ScriptManager.RegisterStartupScript(upResult2, this.GetType(),
              "myScript2", "SelectAndVisible();", true);

        }

        /// <summary>
        /// Turns each checked result row into a discharge detail for the radio-selected
        /// regularization row. For a row with AvailableRequired 8, AvailableScrap 1, AvailableWaste
        /// 1, AvailableQuantity 10 and a selected quantity of 5, the shares are 4, 0.5 and 0.5, so
        /// NewTaken is 5. With a pending quantity of 4 the row is rejected; with 6 it is inserted.
        /// </summary>
        protected void btnAplicar_Click(object sender, EventArgs e)
        {
            try
            {

                lblError.Text = "";
                lblError.Visible = false;
                // Both validations run before the loop, so a missing selection or a bad quantity
                // stops the action before any insert.
                Validar_Seleccionados();
                Validar_Cantidades();
                ResultDischargeDetailBLL BLL = new ResultDischargeDetailBLL();

                for (int i = 0; i < grdResItems.Rows.Count; i++)
                {
                    CheckBox ck1 = (CheckBox)grdResItems.Rows[i].Cells[7].FindControl("ckdSeleccionado");
                    if (ck1.Checked)
                    {
                        HiddenField h1 = (HiddenField)grdResItems.Rows[i].Cells[8].FindControl("IdResultDischarge");
                        int IdResultDischarge = int.Parse(h1.Value);
                        // Besides returning the id, this reloads _Total from the selected
                        // regularization row, and throws if no row is selected.
                        int IdDetallePrepedimento = getIdDetallePrepedimento();                 
                 
                        TextBox t1 = (TextBox)grdResItems.Rows[i].Cells[5].FindControl("txtCantidadSeleccionada");

                        HiddenField h3 = (HiddenField)grdResItems.Rows[i].Cells[10].FindControl("AvailableRequired");
                        HiddenField h4 = (HiddenField)grdResItems.Rows[i].Cells[11].FindControl("AvailableWaste");
                        HiddenField h5 = (HiddenField)grdResItems.Rows[i].Cells[12].FindControl("AvailableScrap");

                        Label l = (Label)grdResItems.Rows[i].Cells[3].FindControl("AvailableQuantity");

                        double Required = double.Parse(h3.Value);
                        double Scrap = double.Parse(h5.Value);
                        double Waste = double.Parse(h4.Value);
                        double AvailableQty = double.Parse(l.Text);
                        
                        // Each available component is scaled by the ratio of the selected quantity
                        // to AvailableQuantity, so the three shares keep the proportions of the
                        // available amounts.
                        double Required1 = (Required * double.Parse(t1.Text)) / AvailableQty;
                        double Scrap1 = (Scrap * double.Parse(t1.Text)) / AvailableQty;
                        double Waste1 = (Waste * double.Parse(t1.Text)) / AvailableQty;

                        double NewTaken = Required1 + Scrap1 + Waste1;

                        // _Total here is the pending quantity of the selected regularization row,
                        // read again for each checked row.
                        if (NewTaken <= _Total )
                        {
                            BLL.InsertResultDischargeDetail(IdResultDischarge, IdDetallePrepedimento, Required1, Scrap1, Waste1);
                            
                        }
                        else
                           throw new SupplyTrackValidationException(Resources.SupplyTrack.SeleccioneResultadosDescarga);


                     }


                }

                // Re-running both searches rebinds the grids with the new details; btnSearch_Click
                // hides the result grid and apply button, and btnSearchRecon_Click then shows them
                // again.
                btnSearch_Click(sender, e);
                btnSearchRecon_Click(sender, e);
                


            }
            catch (Exception Ex)
            {
                // Validation and parsing errors alike end up as the label text; when an exception
                // is caught, neither grid is rebound.
                lblError.Text = Ex.Message;
                lblError.Visible = true;
            }

 

            
        }


        

        /// <summary>
        /// Finds the first grdRegItems row whose rbtnSeleccionar radio is checked, stores its
        /// PendingQuantity in _Total and returns its IdDetallePrepedimento. With none checked it
        /// throws the same validation message used for an empty selection.
        /// </summary>
        private int getIdDetallePrepedimento()
        {
            for (int i = 0; i < grdRegItems.Rows.Count; i++)
            {
                RadioButton rb1 = (RadioButton)grdRegItems.Rows[i].Cells[10].FindControl("rbtnSeleccionar");
                if (rb1.Checked)
                {
                    
                    HiddenField h1 = (HiddenField)grdRegItems.Rows[i].Cells[11].FindControl("IdDetallePrepedimento");
                    Label h2 = (Label)grdRegItems.Rows[i].Cells[8].FindControl("PendingQuantity");
                    _Total = float.Parse(h2.Text);
                    return int.Parse(h1.Value);
                }
            }
            throw new SupplyTrackValidationException(Resources.SupplyTrack.SeleccioneResultadosDescarga);

        }


        /// <summary>
        /// Throws unless at least one result row has its ckdSeleccionado box checked; scanning
        /// stops at the first checked row.
        /// </summary>
        private  void Validar_Seleccionados()
    {
        bool ok = false;
        for (int i = 0; i < grdResItems.Rows.Count; i++)
        {
 
            CheckBox ck1 = (CheckBox)grdResItems.Rows[i].Cells[7].FindControl("ckdSeleccionado");
            if (ck1.Checked)
            {
                ok = true;
                break;  
               
            }


         }
        if (!ok)
          throw new SupplyTrackValidationException(Resources.SupplyTrack.SeleccioneResultadosDescarga);

    }
        /// <summary>
        /// For each checked result row, the selected quantity must parse as a decimal, be non-zero
        /// and not exceed the AvailableQuantity label. The factor box must also parse as a decimal.
        /// The first failure throws with its own message.
        /// </summary>
        private  void Validar_Cantidades()
        {

            for (int i = 0; i < grdResItems.Rows.Count; i++)
            {

                CheckBox ck1 = (CheckBox)grdResItems.Rows[i].Cells[7].FindControl("ckdSeleccionado");
                if (ck1.Checked)
                {
                    TextBox t1 = (TextBox)grdResItems.Rows[i].Cells[5].FindControl("txtCantidadSeleccionada");
                    TextBox t2 = (TextBox)grdResItems.Rows[i].Cells[6].FindControl("txtFactor");
                    Label l1 = (Label)grdResItems.Rows[i].Cells[3].FindControl("AvailableQuantity");
                    decimal cant = 0;

                    if (decimal.TryParse(t1.Text, out cant))
                    {
                        if (cant == 0)
                        {
                            throw new SupplyTrackValidationException(Resources.SupplyTrack.CantidadCero);
                        }
                        if (cant > decimal.Parse(l1.Text))
                        {
                            throw new SupplyTrackValidationException(Resources.SupplyTrack.CantidadMayor);
                        }

                    }
                    else
                    {
                        throw new SupplyTrackValidationException(Resources.SupplyTrack.CantidadInvalida);
                    }

                    decimal fact = 0;
                    if (!decimal.TryParse(t2.Text, out fact))
                    {
                        throw new SupplyTrackValidationException(Resources.SupplyTrack.CantidadInvalida);
                    }

                }




            }

 



        }

        /// <summary>
        /// Deletes one discharge detail shown in the nested grid inside a regularization row, then
        /// re-runs the regularization search.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            // Six parents up from the button is the outer grdRegItems row, and two parents up is
            // the row of the nested grdRegSubitems grid; their DataItemIndex values are then used
            // as row positions.
            int rowSelectedIndex = ((GridViewRow)((Control)sender).Parent.Parent.Parent.Parent.Parent.Parent).DataItemIndex;
            int rowSelectedIndex2 = ((GridViewRow)((Control)sender).Parent.Parent).DataItemIndex;

            GridView minigrid = (GridView)grdRegItems.Rows[rowSelectedIndex].Cells[10].FindControl("grdRegSubitems");
            HiddenField h1 = (HiddenField)minigrid.Rows[rowSelectedIndex2].Cells[5].FindControl("IdResultDischargeDetail");
            int ID = int.Parse(h1.Value);

            ResultDischargeDetailBLL BLL = new ResultDischargeDetailBLL();

            BLL.DeleteResultDischargeDetail(ID);

            // Only the regularization grid is rebound; btnSearch_Click hides the results grid and
            // the apply button.
            btnSearch_Click(sender, e);


        }

     
        #region GridView

        /// <summary>
        /// Sums TakenQuantity over the data rows as they bind and writes the total into the
        /// footer's fourth cell. Because the footer binds after the data rows, rows of 1.5 and 2.25
        /// give "Total.:    3.7500".
        /// </summary>
        protected void RowDataBound(object sender, GridViewRowEventArgs e)
        {

            if (e.Row.RowType == DataControlRowType.DataRow)
            {

                Label l1 = (Label)e.Row.Cells[3].FindControl("TakenQuantity");
                double Cantidad = double.Parse( l1.Text);
                 
                    _Total_Footer = _Total_Footer + Cantidad;
                


              
            }
            if (e.Row.RowType == DataControlRowType.Footer)
            {
                e.Row.Cells[3].HorizontalAlign = HorizontalAlign.Right;
                e.Row.Cells[3].Text = "Total.:    " + string.Format("{0:F4}", _Total_Footer);
                // Resetting lets a later bind in the same request start its sum from zero.
                _Total_Footer = 0;
            }


        }

        /// <summary>
        /// _Form does not survive postbacks, so paging re-runs the search with the filter boxes'
        /// current contents before rebinding.
        /// </summary>
        protected void OnPageIndexChanging_grdRegItems(object sender, GridViewPageEventArgs e)
        {
            grdRegItems.PageIndex = e.NewPageIndex;
            SearchRegularization();
            grdRegItems.DataSource = _Form ;
            grdRegItems.DataBind();

        }
        /// <summary>
        /// Like the regularization pager, this re-runs the reconciliation search from the current
        /// filter controls before rebinding.
        /// </summary>
        protected void OnPageIndexChanging_grdResItems(object sender, GridViewPageEventArgs e)
        {
            grdResItems.PageIndex = e.NewPageIndex;
            SearchReconciliation();
            grdResItems.DataSource = _ReconciliationResult;
            grdResItems.DataBind();

        }
        
        #endregion

    }
}
