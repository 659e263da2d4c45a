/*
 * Filter panel for the values audit report, built on the ReportControl overrides. On first load it
 * fills the code drop-down from DischargeScenarioBLL and adds a blank entry at the top.
 * GenerateDataSource passes the dates, patente, pedimento, customs section, code, operation type
 * and current company to clsPrepedimento.ST_ReportValuesAudit. GenerateParameters supplies
 * resource captions keyed by parameter name. The remaining overrides fix the report file, title
 * and module, and limit output to Excel. ClearFields resets the inputs.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Controls
{
    public partial class ReportValuesAudit : Tools.ReportControl
    {
        protected new void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request, so a postback keeps the user's chosen code instead
            // of rebinding the list.
            if (!IsPostBack)
            {
                var dischargeScenarioBLL = new DischargeScenarioBLL(LoginInfo.CurrentLoginInfo);
                // A finder with none of its values set is passed, so the list holds whatever
                // SelectItemFormCodes returns for it.
                var dischargeScenarioFinder = new DischargeScenarioItemFinder();
                var dischargeScenarioItemList = dischargeScenarioBLL.SelectItemFormCodes(dischargeScenarioFinder);
                dropDownCode.DataSource = dischargeScenarioItemList;
                dropDownCode.DataValueField = "IdCode";
                dropDownCode.DataTextField = "CodeView";
                dropDownCode.DataBind();

                // Inserted after DataBind, because DataBind replaces the items. The blank first
                // entry lets the user leave the code filter empty.
                ListItem item = new ListItem("", "");
                dropDownCode.Items.Insert(0, item);
            }
        }


        public override DataSet GenerateDataSource()
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            string connectionString = ApplicationSettings.ConnectionString;

            // Dates come from the calendar controls, not the text boxes, with the time part
            // dropped. The code filter uses SelectedItem.ToString(), which for a ListItem is its
            // text (CodeView), not IdCode; the blank entry yields an empty string. When the third
            // operation-type item is selected, null is passed; otherwise its selected value is
            // passed.
            return MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ST_ReportValuesAudit(connectionString, cldDateStart.SelectedDate.Date, cldDateEnd.SelectedDate.Date,
                txtPatente.Text, txtPediment.Text, txtCustomsSection.Text, (dropDownCode.SelectedItem == null ? string.Empty : dropDownCode.SelectedItem.ToString()), radioOperationType.Items[2].Selected == true ? null : radioOperationType.SelectedValue.ToString(), loginInfo.IdCompany);
        }

        public override IDictionary<string, object> GenerateParameters()
        {
            // Each key names a report parameter and each value is a caption from the resource
            // file. Dictionary.Add throws on a repeated key, so any new entry needs a distinct
            // name.
            IDictionary<string, object> parameters = new Dictionary<string, object>();

            parameters.Add("patente", Resources.SupplyTrack.Patent);
            parameters.Add("Pedimento", Resources.SupplyTrack.Pediment_Only);
            parameters.Add("Clave", Resources.SupplyTrack.Code);
            parameters.Add("Aduana", Resources.SupplyTrack.CustomsSection);
            parameters.Add("TipoOperacion", Resources.SupplyTrack.TypeOperation);
            parameters.Add("FechaPago", Resources.SupplyTrack.Fecha_Payment_Date_Entry);
            parameters.Add("FechaEntrega", Resources.SupplyTrack.DateEntry);
            parameters.Add("TipoCambio", Resources.SupplyTrack.ExchangeRate);
            parameters.Add("ValorAduana", Resources.SupplyTrack.Value_Customs);
            parameters.Add("ValorDolares", Resources.SupplyTrack.Value_Dollars);
            parameters.Add("ValorComercial", Resources.SupplyTrack.ComercialValue);
            parameters.Add("Otros", Resources.SupplyTrack.Others);
            parameters.Add("Totales", Resources.SupplyTrack.Totals);
            parameters.Add("Factura", Resources.SupplyTrack.Invoice);
            parameters.Add("Proveedor", Resources.SupplyTrack.HeaderLayoutConversionFactorBySupplier2);
            parameters.Add("ClaveCompany", Resources.SupplyTrack.CompanyKey);
            parameters.Add("Title_1", Resources.SupplyTrack.CruceValidacion_Pediment);
            parameters.Add("Title_2", Resources.SupplyTrack.CruceValidacion_Invoice);
            parameters.Add("Title_3", Resources.SupplyTrack.CruceValidacion_Detail);
            
            parameters.Add("PaisOrigen", Resources.SupplyTrack.CountryOfOrigins);
            parameters.Add("PaisVendedor", Resources.SupplyTrack.SellerCountry);
            parameters.Add("ClavePedimento", Resources.SupplyTrack.KeyPediment);
            parameters.Add("Title_4", Resources.SupplyTrack.DifferenciesbetweenML_M3_Glosa);

            return parameters;
        }

        public override string ReportVirtualPath
        {
            // App-relative path; the ~ resolves against the web application root.
            get { return "~/Reportes/ValuesAudit.rpt"; }
        }

        public override string ReportTitle
        {
            get { return Resources.SupplyTrack.ValuesAudit; }
        }

        public override void ClearFields()
        {
            txtStartDate.Text = string.Empty;
            txtCustomsSection.Text = string.Empty;
            txtPediment.Text = string.Empty;
            txtPatente.Text = string.Empty;
            txtEndDate.Text = string.Empty;
            // Index 2 is the third operation-type option, the one GenerateDataSource turns into a
            // null filter.
            radioOperationType.SelectedIndex = 2;
            // Removes the selection but keeps the items, so the drop-down falls back to showing
            // its first item, the blank entry.
            dropDownCode.ClearSelection();
        }

        public override ReportFormat[] GetAvailableFormats()
        {
            // Excel is the only format offered for this report.
            return new ReportFormat[] { ReportFormat.Excel };
        }

        public override ReportModule Module
        {
            get { return ReportModule.Logistics; }
        }
    }
}
