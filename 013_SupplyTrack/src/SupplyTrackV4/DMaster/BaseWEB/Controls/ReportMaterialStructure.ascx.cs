/*
 * Builds the material-structure report, switching between two queries by the RadioType selection:
 * "Actual" uses the model and sales order, and any other value uses the model, a date, the
 * exploded flag and an initial quantity. Page_Load reapplies required, visible and enabled states
 * on every request, so the posted selection drives the form. The same selection picks
 * GenerateDataSource's query, ReportVirtualPath and ReportTitle. Because ReportVirtualPath never
 * returns null, the base class's GenerateDefaultPreparedReport takes its Crystal branch with these
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.WEB.UserControls;

namespace SupplyTrack.WEB.Controls
{
    public class ReportMaterialStructure : ReportControl
    {
        protected SupplyTrackAutocompleteNoRequired AutoModel;
        protected SupplyTrackAutocompleteNoRequired AutoSalesOrder;
        protected DateTimePicker dtpDate;
        protected RadioButtonList RadioType;
        protected Label lblCantidad;
        protected TextBox txtCantidadInicial;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected CheckBox ckbExploded;

        public bool isActualBOM
        {
            get { return RadioType.SelectedValue == "Actual" ? true : false; }
        }
        public string textLblBOM
        {
            get { return RadioType.SelectedValue == "Actual" ? Resources.SupplyTrack.SalesOrder : Resources.SupplyTrack.Date; }
        }

        /// <summary>
        /// The required flag checks for "Standard" while visibility checks for "Actual", so a
        /// selection that is neither leaves the model optional but still shows the exploded and
        /// quantity inputs.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (RadioType.SelectedValue.Equals("Standard"))
            {
                AutoModel.IsRequired = true;
            }
            else
            {
                AutoModel.IsRequired = false;

                // When the model is optional, the inner autocomplete textbox gets the plain
                // autocomplete style. If no child has this ID, tb1 is null and the next line
                // throws.
                TextBox tb1 = (TextBox)AutoModel.FindControl("txtAutoCompleteAdd");
                tb1.CssClass = "";
                tb1.CssClass = "ui-autocomplete-input";
            }

            // The date defaults to now only on first load, so a date picked before a postback is
            // kept.
            if (!IsPostBack)
            {
                dtpDate.SelectedValue = DateTime.Now;
            }

            ckbExploded.Text = Resources.SupplyTrack.Explod;

            if (RadioType.SelectedValue == "Actual")
            {
                ckbExploded.Visible = false;
                lblCantidad.Visible = false;
                txtCantidadInicial.Visible = false;
            }
            else
            {
                ckbExploded.Visible = true;
                lblCantidad.Visible = true;
                txtCantidadInicial.Visible = true;
                // The initial quantity can be edited only while exploded is checked, and is
                // read-only otherwise.
                if (ckbExploded.Checked)
                {
                    txtCantidadInicial.Enabled = true;
                }
                else { txtCantidadInicial.Enabled = false; }
            }
        }

        public override DataSet GenerateDataSource()
        {

            DataSet dsReturned = new DataSet();
            int iCantidadInicial;
            // Empty or unparsable text falls back to 1. For example, "3" gives 3, while "", "abc"
            // and "2.5" each give 1.
            try { if (!string.IsNullOrEmpty(txtCantidadInicial.Text)) { iCantidadInicial = int.Parse(txtCantidadInicial.Text); } else { iCantidadInicial = 1; } } catch (Exception) { iCantidadInicial = 1; }

            if (RadioType.SelectedValue == "Actual")
            {
                // A missing selection becomes -1 through the "-1" default. A valueID that is
                // present but not numeric makes int.Parse throw here, outside the try above.
                dsReturned = MaterialStructureActualBLL.SelectforReport(
                new MaterialStructureActualFinder
                {
                    IdModel = int.Parse(AutoModel.valueID ?? "-1"),
                    IdOrder = int.Parse(AutoSalesOrder.valueID ?? "-1")
                });
            }
            else
            {
                // The standard query takes the picked date as its upper limit, plus the exploded
                // flag, with the parsed initial quantity as a separate argument.
                dsReturned = MaterialStructureBLL.SelectforReport(
                        new MaterialStructureFinder
                        {
                            IdPartModel = int.Parse(AutoModel.valueID ?? "-1"),
                            DateMax = dtpDate.SelectedValue,
                            Exploded = ckbExploded.Checked
                        },
                    iCantidadInicial);
            }

            return dsReturned;
        }

        /// <summary>
        /// Passes mostly translated labels from resources; the three header labels get a trailing
        /// colon. Dictionary.Add throws on a repeated key, so each key may appear only once.
        /// </summary>
        public override IDictionary<string, object> GenerateParameters()
        {
            IDictionary<string, object> parameters = new Dictionary<string, object>();

            parameters.Add("ModelNumber", string.Format("{0}{1}", Resources.SupplyTrack.ModelNumber, ":"));
            parameters.Add("ModelDescription", string.Format("{0}{1}", Resources.SupplyTrack.ModelDescription, ":"));
            parameters.Add("SalesOrder", string.Format("{0}{1}", Resources.SupplyTrack.SalesOrder, ":"));
            parameters.Add("PartNumber", Resources.SupplyTrack.PartNumber);
            parameters.Add("PartDescription", Resources.SupplyTrack.PartDescription2);
            parameters.Add("REV", Resources.SupplyTrack.RebillingReverseType);
            parameters.Add("SalesOrderItem", Resources.SupplyTrack.SalesOrderItem);
            parameters.Add("Identifier", Resources.SupplyTrack.Identifier);
            parameters.Add("RequiredQuantity", Resources.SupplyTrack.RequiredQuantity);
            parameters.Add("Scrap", Resources.SupplyTrack.Scrap);
            parameters.Add("ScrapQty", Resources.SupplyTrack.ScrapQuantity);
            parameters.Add("UnitOfMeasure", Resources.SupplyTrack.UnitOfMeasure);
            parameters.Add("StartDate", Resources.SupplyTrack.StartDate);
            parameters.Add("EndDate", Resources.SupplyTrack.EndDate2);
            parameters.Add("WasteQuantity", Resources.SupplyTrack.WasteQuantity);
            parameters.Add("TotalQuantity", Resources.SupplyTrack.TotalQuantity);

            parameters.Add("BOMStandard", Resources.SupplyTrack.BOMStandard);
            parameters.Add("BOMActual", Resources.SupplyTrack.BOMActual);
            parameters.Add("FlexField1", Resources.SupplyTrack.FlexField1);
            parameters.Add("Level", Resources.SupplyTrack.Level);
            parameters.Add("CantidadInicial", Resources.SupplyTrack.CantidadInicial + " :");
            if (!string.IsNullOrEmpty(txtCantidadInicial.Text))
            {
                // The raw text is passed as typed, or "1" when it is empty.
                parameters.Add("ValorCantidadInicial", txtCantidadInicial.Text);
            }
            else
            {
                parameters.Add("ValorCantidadInicial", "1");
            }

            return parameters;
        }



        /// <summary>
        /// The .rpt file follows the radio selection, and any value other than "Actual" uses the
        /// standard report.
        /// </summary>
        public override string ReportVirtualPath
        {
            get
            {
                return RadioType.SelectedValue == "Actual" ? "../Reportes/MaterialStructureActual.rpt" : "../Reportes/MaterialStructure.rpt"; ;
            }

        }
        public override string ReportTitle
        {
            get
            {
                return RadioType.SelectedValue == "Actual" ? Resources.SupplyTrack.MaterialStructureActual : Resources.SupplyTrack.MaterialStructure; ;
            }
        }
        /// <summary>
        /// Resets only the model, the sales order and the date. The radio selection, the exploded
        /// checkbox and the initial quantity keep their values.
        /// </summary>
        public override void ClearFields()
        {
            AutoModel.valueID = null;
            AutoModel.Text = string.Empty;

            AutoSalesOrder.valueID = null;
            AutoSalesOrder.Text = string.Empty;

            dtpDate.SelectedValue = DateTime.Now;
        }


        public override ReportModule Module
        {
            get { return ReportModule.Admin; }
        }
    }
}
