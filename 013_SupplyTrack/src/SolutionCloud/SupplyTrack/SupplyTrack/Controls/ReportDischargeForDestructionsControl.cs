using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Data;
using System.Data.SqlClient;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Controls
{
    /// <summary>
    /// Discharge for destructions report
    /// </summary>
    public partial class ReportDischargeForDestructionsControl : ReportControl
    {
        private readonly int IdDestruction;

        /// <summary>
        /// Public Constructor
        /// </summary>
        /// <param name="IdDestruction">Id of Destruction</param>
        public ReportDischargeForDestructionsControl(int IdDestruction)
        {
            this.IdDestruction = IdDestruction;
        }

        /// <summary>
        /// Page Load
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Method that generates the report
        /// </summary>
        /// <returns>The report content</returns>
        public override DataSet GenerateDataSource()
        {
            List<SqlParameter> parameters = new List<SqlParameter>();
            parameters.Add(new SqlParameter("@IdDestruction", IdDestruction));

            DataSet result = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ReportDischargeForDestructions", parameters.ToArray());
            result.Tables[0].TableName = "DataSet1";
            result.Tables[1].TableName = "DataSet2";

            return result;
        }

        /// <summary>
        /// Method that generates the report parameters
        /// </summary>
        /// <returns>The parameters</returns>
        public override IDictionary<string, object> GenerateParameters()
        {
            IDictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "Company" , Resources.SupplyTrack.Company },
                { "RFC" , Resources.SupplyTrack.RFC },
                { "CompanyAddress" , Resources.SupplyTrack.Address },
                { "Folio" , Resources.SupplyTrack.Folio },
                { "Date" , Resources.SupplyTrack.Date }
            };
            return parameters;
        }

        /// <summary>
        /// Property to get the report virtual path
        /// </summary>
        public override string ReportVirtualPath
        {
            get
            {
                return "~/WEB/Reports/ReportDischargeForDestructions.rdlc";
            }
        }

        /// <summary>
        /// Property to get the Report title
        /// </summary>
        public override string ReportTitle
        {
            get
            {
                return "Discharge for destructions";
            }
        }

        /// <summary>
        /// Clears the report fields
        /// </summary>
        public override void ClearFields()
        {
        }

        /// <summary>
        /// Method that gets the available formats to export the report
        /// </summary>
        /// <returns>The Report Formats</returns>
        public override ReportFormat[] GetAvailableFormats()
        {
            return new ReportFormat[] { ReportFormat.Word, ReportFormat.Pdf, ReportFormat.Excel };
        }

        /// <summary>
        /// Gets the report module
        /// </summary>
        public override ReportModule Module
        {
            get
            {
                return ReportModule.Receivings;
            }
        }

        /// <summary>
        /// Method that generates a report
        /// </summary>
        /// <param name="format">The format</param>
        /// <returns>The prepared report</returns>
        public override Brimelor.Shared.Reporting.PreparedReport GeneratePreparedReport(ReportFormat format)
        {
            var data = this.GenerateDataSource();

            var customParameters = GenerateParameters();

            var result = new Brimelor.Shared.Reporting.DefinitionPreparedReport(HttpContext.Current.Server.MapPath(this.ReportVirtualPath));
            result.ReportFormat = GetFormat(format);            
            result.ReportTitle = ReportTitle;

            foreach (var customParameter in customParameters)
            {
                result.SetParameter(customParameter.Key, customParameter.Value);
            }

            result.SetDataSource(data);
            return result;
        }

        /// <summary>
        /// Method that convert the report format to a format string used by the report generator
        /// </summary>
        /// <param name="format">The format</param>
        /// <returns>The format string</returns>
        public string GetFormat(ReportFormat format)
        {
            switch (format)
            {
                case ReportFormat.Word:
                    return "WORD";
                case ReportFormat.Excel:
                    return "Excel";
                case ReportFormat.Pdf:
                case ReportFormat.pdf:
                    return "PDF";
                case ReportFormat.Png:
                    return "PNG";
                case ReportFormat.ExcelOpenXml:
                    return "EXCELOPENXML";
                case ReportFormat.WordOpenXml:
                    return "WORDOPENXML";
                default: throw new Exception(string.Format("The report format '{0}' is not available.", format));
            }
        }
    }
}
