/*
 * Report control that builds a PDF acknowledgment report for one value-declaration id, set in the
 * constructor. GeneratePreparedReport drives the work: GenerateDataSource calls ObtenerDatos for
 * the newest acknowledgment row, renames its table, and the result is bound to an RDLC definition
 * at ReportVirtualPath. An id of zero or below skips the query, and an empty DataSet is returned.
 * A failing query, or one that finds no row, ends in an exception with a localized message.
 */
using System;
using System.Web;
using System.Collections;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using Resources;
using System.Collections.Generic;
using Brimelor.Shared.Reporting;
using System.Data;
using System.Data.SqlClient;

namespace SupplyTrack.WEB.UserControls
{
    public class ReporteAcuseManifestacion : ReportControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Starts at -1, so only a positive id passed to the constructor lets the query run.
        /// </summary>
        private int IdNManifestacionValor=-1;
        private string culturaActual="es-MX";
        private String TipoArchivo = "";
        private String OperationType = "";

        /// <summary>
        /// Stores the declaration id, culture and file type for later report generation.
        /// </summary>
        public ReporteAcuseManifestacion(int IdNMV, string cultura, string Tipo)
        {
            IdNManifestacionValor=IdNMV;
            culturaActual = cultura;
            TipoArchivo = Tipo;
        }
        /// <summary>
        /// Returns the latest acknowledgment row for the declaration id, or null when the id is not
        /// positive.
        /// </summary>
        public DataSet ObtenerDatos()
        {
            if (IdNManifestacionValor > 0)
            {
                SqlParameter[] parameters = {
                    new SqlParameter("@IdNManifestacionValor", SqlDbType.Int)
                };

                parameters[0].Value = IdNManifestacionValor;
                
                try
                {
                    // TOP 1 with ORDER BY IdMVDatosAcuse DESC picks the row with the highest id.
                    // fechaYHoraRecepcion is selected under three aliases, so the report can use
                    // the one value in three fields.
                    String Queri = @"SELECT TOP 1 								
										nombreORazonSocialSolicitante AS [nombreORazonSocialSolicitante],
										rfcSolicitante AS [rfcSolicitante],					
										fechaYHoraRecepcion AS [fechaYHoraRecepcion],
										rfcImportador AS [rfcImportador],
										nombreORazonSocialImportador AS [nombreORazonSocialImportador],						
										operacion AS [operacion],
										eDocument AS [eDocument],
										coves AS [coves],
										selloDigitalSolicitante AS [selloDigitalSolicitante],
										selloDigitalVentanilla AS [selloDigitalVentanilla],
										cadenaOriginal AS [cadenaOriginal],
										fechaYHoraRecepcion AS [fechaRecepcion],
										fechaYHoraRecepcion AS [HoraRecepcion],
										Mensaje AS [Mensaje]															
										FROM ST_MVDatosAcuse WHERE IdNManifestacionValor = @IdNManifestacionValor 
                                                                ORDER BY IdMVDatosAcuse DESC";

                    return DataSetHelper.ExecuteDataset(
                        ApplicationSettings.ConnectionString,
                        CommandType.Text,
                        Queri, parameters);
                }
                catch (Exception)
                {
                    // Any database error is replaced with a localized "no data" message; the
                    // original exception is not kept.
                    throw new Exception(Resources.SupplyTrack.NoDataToGenerateReport);
                }
            }else{return null;}
        }

        /// <summary>
        /// Builds the data for the report. With a non-positive id it returns a new DataSet with no
        /// tables; otherwise it needs at least one row.
        /// </summary>
        public override DataSet GenerateDataSource()
        {
            DataSet ds = new DataSet();
            if (IdNManifestacionValor > 0)
            {
                ds = ObtenerDatos();

                // The null check covers ObtenerDatos' non-positive-id path, although the outer
                // check already excludes it.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    // The single table is renamed to DataSet1 before it is passed to
                    // SetDataSource.
                    ds.Tables[0].TableName = "DataSet1";
                }
                else
                {
                    // A query that returns no rows ends in an exception with a localized error
                    // message.
                    throw new Exception(Errors.StateNotFoundSupplierBuyer);
                }
            }
            return ds;
        }

        /// <summary>
        /// No report parameters are produced; the dictionary is always empty.
        /// </summary>
        public override IDictionary<string, object> GenerateParameters()
        {
            IDictionary<string, object> parameters = new Dictionary<string, object>();
          
            return parameters;
        }

        public override string ReportVirtualPath
        {
            get
            {
                return "~/Reportes/ReporteAcuseManifestacion.rdlc";
            }
        }

        public override void ClearFields()
        {

        }

        /// <summary>
        /// PDF is the only format offered.
        /// </summary>
        public override ReportFormat[] GetAvailableFormats()
        {
            return new ReportFormat[] { ReportFormat.PDF };
        }

        public override ReportModule Module
        {
            get
            {
                return ReportModule.PruebaManifestacionValorCOVE;
            }
        }

        public override string ReportTitle
        {
            get
            {
                return "acuseManifestacion";
            }
        }

        private static LoginInfo li = LoginInfo.CurrentLoginInfo;
        public override PreparedReport GeneratePreparedReport(ReportFormat format)
        {
            string nombrePDf = "acuseManifestacion";

            DataSet dsReporte = GenerateDataSource();
            IDictionary<string, object> parameters = GenerateParameters();

            // The virtual report path is turned into a physical file path, so an HTTP context must
            // be current.
            DefinitionPreparedReport report = new DefinitionPreparedReport(HttpContext.Current.Server.MapPath(ReportVirtualPath));


            report.ReportFormat = GetFormat(format);
            report.ReportTitle = nombrePDf;

            report.SetDataSource(dsReporte);

            return report;
        }
        /// <summary>
        /// Maps the report format to its renderer name. PDF and Pdf both give "PDF"; any other
        /// value throws.
        /// </summary>
        public string GetFormat(ReportFormat format)
        {
            switch (format)
            {
                case ReportFormat.PDF:
                case ReportFormat.Pdf:
                    return "PDF";
                default:
                    throw new Exception(string.Format("The report format '{0}' is not available.", format));
            }
        }

    }
}
