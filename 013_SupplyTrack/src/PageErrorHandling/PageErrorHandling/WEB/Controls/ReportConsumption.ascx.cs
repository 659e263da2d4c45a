/*
 * A filter control for the consumption order report. Page_Load clears both dates on the first
 * request. GenerateDataSource turns the status choice, the date range and the autocomplete
 * selections into a ConsumptionOrder filter, and ConsumptionOrderBLL runs it for the current
 * company. GenerateParameters reads a label XML file chosen by the session culture and passes the
 * labels for report 92 as parameters. ClearFields resets every filter, and HasAccess checks a role
 * each time it is read.
 */
namespace SupplyTrack.WEB.Controls {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Web;    
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using MELTEMEX.SupplyTrack.Clases;
    using SupplyTrack.Objects;
    using SupplyTrack.Tools;
    using SupplyTrack.BLL;

    public class ReportConsumption : ReportControl {

        protected SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteNoRequired AutoModel;
        protected SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteNoRequired acPart;
        protected SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteNoRequired AutoSalesOrder;
        protected TextBox txtWorkOrderNumber;
        protected SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtShippingNotice;
        protected TextBox txtDate;
        protected AjaxControlToolkit.MaskedEditExtender mskDate;
        protected DrameTec.Calendar2.Calendar dateCal;
        protected AjaxControlToolkit.MaskedEditValidator txtStartDateMaskedEdit_Validator;
        protected TextBox txtDateEnd;
        protected AjaxControlToolkit.MaskedEditExtender mskDateEnd;
        protected DrameTec.Calendar2.Calendar dateEndCal;
        protected AjaxControlToolkit.MaskedEditValidator txtEndDateMaskedEdit_Validator;
        protected RadioButtonList rblStatus;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // DateTime.MinValue is how the calendars represent "no date".
                this.dateCal.SelectedDate = DateTime.MinValue;
                this.txtDate.Text = string.Empty;
                this.dateEndCal.SelectedDate = DateTime.MinValue;
                this.txtDateEnd.Text = string.Empty;
            }
        }

        public override DataSet GenerateDataSource()
        {
            ConsumptionOrderBLL consumptionorderBLL = new ConsumptionOrderBLL(new LoginInfo());
            ConsumptionOrder consumptionorder = new ConsumptionOrder();

            Nullable<Char> origin = null;

            // "1" gives 'W', "2" gives 'B', and any other value, such as the "0" set by
            // ClearFields, leaves Origin null. With nothing selected, SelectedItem is null and
            // this line throws.
            if (rblStatus.SelectedItem.Value == "1")            
                origin = 'W';            
            else if (rblStatus.SelectedItem.Value == "2")            
                origin = 'B';            
    
            consumptionorder.Origin = origin;

            // The range is applied only when both boxes are filled; a single date is ignored.
            // DateTime.Parse uses the thread's current culture.
            if (txtDate.Text != string.Empty && txtDateEnd.Text != string.Empty)
            {
                consumptionorder.DateInit = DateTime.Parse(txtDate.Text);
                consumptionorder.DateEnd = DateTime.Parse(txtDateEnd.Text);
            }

            // An unselected autocomplete gives null, which becomes -1; a non-numeric valueID makes
            // Int32.Parse throw.
            consumptionorder.IdModel = Int32.Parse(AutoModel.valueID ?? "-1");
            consumptionorder.IdPart = Int32.Parse(acPart.valueID ?? "-1");
            consumptionorder.IdSalesOrder = Int32.Parse(AutoSalesOrder.valueID ?? "-1");
            consumptionorder.WorkOrderNumber = txtWorkOrderNumber.Text;
            int IdShipping;
            // IdShippingNotice is set only when valueID is numeric; otherwise it keeps the
            // ConsumptionOrder default.
            if (int.TryParse(this.txtShippingNotice.valueID, out IdShipping))
            {
                consumptionorder.IdShippingNotice = Int32.Parse(this.txtShippingNotice.valueID ?? "-1");
            }

            // The company comes from the current login, not from the empty LoginInfo given to the
            // BLL above.
            consumptionorder.IdCompany = LoginInfo.CurrentLoginInfo.IdCompany;
            DataSet dsReport = consumptionorderBLL.SelectForReport(consumptionorder);


            return dsReport;
        }

        public override IDictionary<string, object> GenerateParameters()
        {
            IDictionary<string, object> parameters = new Dictionary<string, object>();
            clsObtenDS leerXML = new clsObtenDS();
            // Only en-US and es-MX map to a label file; any other culture gives an empty path.
            string RutaXML = Session["culture"].ToString() == "en-US" ? "../Recursos/XmlEtiquetasReportesEn.xml" :
                 Session["culture"].ToString() == "es-MX" ? "../Recursos/XmlEtiquetasReportesEs.xml" : string.Empty;

            DataSet dsLabelsReport = leerXML.LeerXMLEnDataSet(Server.MapPath(RutaXML));
            // In DataTable.Select, '*' is a LIKE wildcard, so labels whose Parametro contains an
            // underscore are left out.
            DataRow[] labels = dsLabelsReport.Tables[0].Select("IdReporte='92' AND Parametro NOT LIKE '*_*'");
            String parameterValue = string.Empty;
            String parameterKey = string.Empty;
            if (labels.Length > 0)
            {
                foreach (DataRow drLabel in labels)
                {
                    parameterKey = drLabel["Parametro"].ToString();
                    parameterValue = drLabel["Descripcion"].ToString();
                    if (parameterKey.CompareTo("FlexField1") == 0)
                    {
                        // Only FlexField1 has its label replaced by the display name
                        // FlexFieldExtender gives for MaterialStructureActual.
                        parameterValue = Objects.FlexFieldExtender.DisplayNameResource(new MaterialStructureActual(), parameterValue);
                    }
                    // Dictionary.Add throws if two label rows share the same Parametro.
                    parameters.Add(parameterKey, parameterValue);

                }
            }
            return parameters;
        }

        public override String ReportVirtualPath
        {
            get { return "../Reportes/ConsumptionReport.rpt"; }
        }

        public override void ClearFields()
        {
            this.AutoModel.valueID = null;
            this.AutoModel.Text = string.Empty;
            this.AutoSalesOrder.valueID = null;
            this.AutoSalesOrder.Text = string.Empty;
            this.txtDate.Text = string.Empty;
            this.dateCal.SelectedDate = DateTime.MinValue;
            this.dateEndCal.SelectedDate = DateTime.MinValue;
            this.txtDateEnd.Text = string.Empty;
            this.acPart.Text = string.Empty;
            this.acPart.valueID = null;
            this.txtWorkOrderNumber.Text = string.Empty;
            this.txtShippingNotice.Text = string.Empty;
            this.txtShippingNotice.valueID = null;
            // "0" matches neither origin value, so the next report has no origin filter.
            this.rblStatus.SelectedValue = "0";
        }

        public override ReportModule Module
        {
            get { return ReportModule.Accounting; }
        }

        public override String ReportTitle
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// A new SecurityBLL is built on every read, so the role is checked against the login
        /// current at that moment.
        /// </summary>
        public Boolean HasAccess { get { return new SecurityBLL(LoginInfo.CurrentLoginInfo).IsInRole("1469"); } }
    }
}
