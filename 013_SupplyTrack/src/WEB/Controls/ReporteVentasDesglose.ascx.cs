/*
 * Report control for a sales breakdown report rendered from an RDLC definition. GenerateDataSource
 * runs a stored procedure with a company id and a date range held as fixed fields, and names its
 * first three result tables DataSet1 to DataSet3. GeneratePreparedReport combines that data with a
 * single Company parameter and the output format mapped by GetFormat into a report object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using Brimelor.Shared.Reporting;
using System.Web;
using System.Web.UI;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using Resources;

namespace SupplyTrack.WEB.Controls
{
    public partial class ReporteVentasDesglose : ReportControl
    {
        #region [custom properties]
        /// <summary>
        /// These three fixed fields are the only inputs passed to the stored procedure.
        /// </summary>
        private readonly int IdCompany = 3;
        private readonly DateTime FechaInicial = new DateTime(2017, 11, 1);
        private readonly DateTime FechaFinal = new DateTime(2017, 11, 15);

        #endregion

        #region [page events]
        protected void Page_Load(object sender, EventArgs e)
        { 
   
        }


        #endregion

        #region ReportControl implementation

        /// <summary>
        /// The procedure must return at least three result sets; fewer makes the table renaming
        /// below throw.
        /// </summary>
        public override DataSet GenerateDataSource()
        {
            var parameters = new List<SqlParameter>();

            // Parameters

            parameters.Add(new SqlParameter("@IdCompany", this.IdCompany));
            parameters.Add(new SqlParameter("@FechaInicial", this.FechaInicial));
            parameters.Add(new SqlParameter("@FechaFinal", this.FechaFinal));

   
        
            var ds= DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ReporteVentasDesglose",
                parameters.ToArray());

            // Tables are renamed by position, so the procedure's result order decides which data
            // each report data set receives.
            ds.Tables[0].TableName = "DataSet1";
            ds.Tables[1].TableName = "DataSet2";
            ds.Tables[2].TableName = "DataSet3";


            return ds;
                
        }

        /// <summary>
        /// Supplies one report parameter, Company, read from the localized resources.
        /// </summary>
        public override IDictionary<string, object> GenerateParameters()
        {
            return new Dictionary<string, object>() {
            { "Company", Resources.SupplyTrack.Company }
            };
        }

        public override string ReportVirtualPath
        {
            get 
            {
                return "~/WEB/Reports/ReporteVentasDesglose.rdlc";
            }
        }

        public override string ReportTitle
        {
            get { return "Reporte doda resource"; }
        }

        public override void ClearFields()
        {
        }

        /// <summary>
        /// Offers Word, PDF and Excel, while GetFormat also accepts PNG and the OpenXML formats.
        /// </summary>
        public override ReportFormat[] GetAvailableFormats()
        {
            return new ReportFormat[] { ReportFormat.WORD, ReportFormat.PDF, ReportFormat.Excel };
        }

        public override ReportModule Module
        {
            get
            {
                return ReportModule.PruebaTrafico;
            }
        }

        /// <summary>
        /// Builds the data and parameters, loads the RDLC file through the current HTTP context,
        /// and applies the format, title, each parameter and the data.
        /// </summary>
        public override PreparedReport GeneratePreparedReport(ReportFormat format)
        {
            // crea la fuente de datos para el reporte
            var ds = GenerateDataSource();

            // crea los parametros para el reporte (si los hay)
            var params_ = GenerateParameters();

            // crea el objeto que manejara el reporte
            DefinitionPreparedReport report = new DefinitionPreparedReport(
                HttpContext.Current.Server.MapPath(this.ReportVirtualPath));

            // configura el reporte	
            report.ReportFormat = this.GetFormat(format);
            report.ReportTitle = this.ReportTitle;

            // asigna los parametros del reporte
            foreach (var keyPair in params_)
            {
                // Each dictionary entry becomes one report parameter with the same name.
                report.SetParameter(keyPair.Key, keyPair.Value);
            }
            report.SetDataSource(ds);

            return report;
        }

        /// <summary>
        /// Maps a report format to its renderer name; for example ReportFormat.ExcelOpenXML gives
        /// "EXCELOPENXML".
        /// </summary>
        public string GetFormat(ReportFormat format)
        {
            switch (format)
            {
                case ReportFormat.WORD:
                    return "WORD";
                case ReportFormat.Excel:
                    return "Excel";
                case ReportFormat.PDF:
                    return "PDF";
                case ReportFormat.PNG:
                    return "PNG";
                case ReportFormat.ExcelOpenXML:
                    return "EXCELOPENXML";
                case ReportFormat.WORDOpenXML:
                    return "WORDOPENXML";
                // Any format not listed above throws with the format named in the message.
                default:
                    throw new Exception(string.Format("The report format '{0}' is not available.", format));
            }
        }
        #endregion
    }
}
