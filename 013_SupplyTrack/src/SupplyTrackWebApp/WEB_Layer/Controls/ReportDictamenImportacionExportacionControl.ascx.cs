/*
 * Produces the data and header values for an import/export report filtered by company, operation
 * type, date range and optional patent. GenerateDataSource checks the date pickers, runs a stored
 * procedure with those filters and returns its first table under a fixed name, throwing a resource
 * message when the range is bad or nothing comes back. GenerateParameters reads the same pickers
 * and radio selection again, plus the logged-in company's record, to build the header text, title
 * and column captions. The remaining overrides supply the report file path, title, module and
 * formats.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using System.Data;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.Data.SqlClient;

namespace SupplyTrack.WEB.Controls
{
    public partial class ReportDictamenImportacionExportacion : ReportControl
    {
        protected void Page_Load(object sender, EventArgs e) { }

        public override DataSet GenerateDataSource()
        {
            // The end date must be strictly later than the start date: CompareTo returns 0 for
            // equal values, so choosing the same day for both throws instead of running the query.
            if (!(((DateTime)dtpEndDate.Value).CompareTo((DateTime)dtpStartDate.Value) > 0))
            {
                throw new Exception(Resources.SupplyTrack.DateEnding);
            }
            
            String sqlCmd = "EXEC dbo.ST_ReportDictamenImportacionExportacion @idCompany, @OperationType, @StartDate, @EndDate, @Patent";

            DataSet dsReport;
            // Each row holds a parameter name in column 0 and its value in column 1, in the same
            // order as the placeholders in sqlCmd.
            object[,] parameters = new object[5, 2];
            parameters[0, 0] = "@idCompany";
            parameters[0, 1] = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo.IdCompany;
            parameters[1, 0] = "@OperationType";
            parameters[1, 1] = radioOperationType.SelectedValue.ToString();
            parameters[2, 0] = "@StartDate";
            parameters[2, 1] = dtpStartDate.SelectedValue.Value;
            parameters[3, 0] = "@EndDate";
            parameters[3, 1] = dtpEndDate.SelectedValue.Value;
            parameters[4, 0] = "@Patent";
            // An empty patent box is sent as null rather than as an empty string.
            parameters[4, 1] = txtPatent.Text == "" ? null : txtPatent.Text;
            dsReport = DataSetHelper.ExecuteDateSet(sqlCmd, parameters);
            //validacion del dataset
            if (DataSetHelper.IsEmpty(dsReport))
            {
                // Raised when DataSetHelper.IsEmpty reports no data, so the user gets a message
                // instead of an empty report.
                throw new Exception(Resources.SupplyTrack.NoInformationToCreateTheReport);
            }

            // Gives the first result table the name and namespace "Table" whatever the procedure
            // called it, so consumers can find it by that fixed name; any further tables keep
            // their own names.
            dsReport.Tables[0].Namespace = "Table";
            dsReport.Tables[0].TableName = "Table";
            return dsReport;
        }

        /// <summary>
        /// The report title depends on the operation radio: value "1" selects the import title and
        /// any other value selects the export title. Column captions come from resources, except
        /// the number column's fixed text.
        /// </summary>
        public override IDictionary<String, Object> GenerateParameters()
        {
            IDictionary<String, Object> parameters = new Dictionary<string, object>();
            // Company header values come from the entity record of the logged-in company; null
            // name, address or short-name fields become empty strings, so each of these keys
            // always holds a string.
            SupplyTrack.Objects.Entidad entidad = new SupplyTrack.BLL.EntidadBLL
                (SupplyTrack.Objects.LoginInfo.CurrentLoginInfo).Select(SupplyTrack.Objects.LoginInfo.CurrentLoginInfo.IdCompany);
            parameters.Add("companyName", entidad.RazonSocial == null ? string.Empty : entidad.RazonSocial);
            parameters.Add("companyAddress", entidad.Dir1 == null ? string.Empty : entidad.Dir1);
            parameters.Add("companyShortName", entidad.NombreCorto == null ? string.Empty : entidad.NombreCorto);
            parameters.Add("startDate", dtpStartDate.SelectedValue.ToString());
            parameters.Add("endDate", dtpEndDate.SelectedValue.ToString());
            parameters.Add("reportDate", Resources.SupplyTrack.Date + ": " + DateTime.Now.ToString("MM/dd/yyyy"));

            // Titulo del reporte.
            parameters.Add("reportTitle", radioOperationType.SelectedValue.ToString() == "1" ? Resources.SupplyTrack.ReportDictamenImportacionExportacion_TitleImportacion : Resources.SupplyTrack.ReportDictamenImportacionExportacion_TitleExportacion);

            // Headers de las columnas.
            parameters.Add("columnNumber", "No.");
            parameters.Add("columnConcept", Resources.SupplyTrack.Concept);
            parameters.Add("columnCustomsBrokerName", Resources.SupplyTrack.CustomBrokerName);
            parameters.Add("columnCustomsBrokerNumber", Resources.SupplyTrack.CustomBrokerNumber);
            parameters.Add("columnCustomsBrokerRFC", Resources.SupplyTrack.CustomBrokerRFC);
            parameters.Add("columnImportExportFormCount", Resources.SupplyTrack.CantidadesPedimentos);
            parameters.Add("columnCustomsValue", Resources.SupplyTrack.CustomsValue);
            parameters.Add("columnValueAddedTaxPaid", Resources.SupplyTrack.ValueAddedTaxPaid);
            parameters.Add("columnSupplierCountryOrigin", Resources.SupplyTrack.SupplierCountryOrigin);
            parameters.Add("columnMaterialCountryOrigin", Resources.SupplyTrack.MaterialCountryOrigin);
            parameters.Add("columnCountryDestination", Resources.SupplyTrack.CountryDestination);
            parameters.Add("columnProgramDecree", Resources.SupplyTrack.ProgramDecree);
            // Any culture that begins with "en" gets the English totals and period labels; every
            // other culture gets the Spanish ones.
            parameters.Add("totales", SupplyTrack.Objects.LoginInfo.CurrentLoginInfo.Culture.StartsWith("en") ? "Totals" : "Totales");
            parameters.Add("periodo", SupplyTrack.Objects.LoginInfo.CurrentLoginInfo.Culture.StartsWith("en") ? "Period of Report" : "Periodo del Reporte");
            return parameters;
        }

        public override string ReportVirtualPath
        {
            get { return "~/Reportes/DictamenImportacionExportacion.rpt"; }
        }

        public override string ReportTitle
        {
            get { return Resources.SupplyTrack.ReportDictamenImportacionExportacionTitle; }
        }

        public override ReportModule Module
        {
            get { return ReportModule.Export; }
        }

        /// <summary>
        /// Resets only the dates and the patent; the operation type selection keeps its current
        /// value.
        /// </summary>
        public override void ClearFields()
        {
            dtpStartDate.SelectedValue = null;
            dtpEndDate.SelectedValue = null;
            txtPatent.Text = "";
        }

        public override bool HasAccess
        {
            get { return true; }
        }

         public override ReportFormat[] GetAvailableFormats()
        {
             ReportFormat[] formats = new ReportFormat[3];
             formats[0] = ReportFormat.Pdf;
             formats[2] = ReportFormat.Excel;
             return formats;
        }
    }
}
