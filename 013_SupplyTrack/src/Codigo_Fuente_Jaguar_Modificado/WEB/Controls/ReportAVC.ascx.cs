/*
 * Produces the AVC report for a single record id given at construction. GenerateDataSource runs
 * the ST_AVCReport stored procedure with the user's culture and that id, then fills each row's
 * CodigoBarrasURL with a QR image URL built from its CodigoBarras value. GenerateParameters
 * supplies fixed upper-case Spanish captions. GeneratePreparedReport combines the data, the
 * captions and the format mapped by GetFormat into a prepared report based on AVCReport.rdlc.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Data;
using System.Data.SqlClient;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.Controls
{
    public class ReportAVC : ReportControl
    {
        private int IdAVC = -1;

        public ReportAVC(int IdAVC)
        {
            this.IdAVC = IdAVC;
        }

        #region Page Events
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        #endregion

        public override DataSet GenerateDataSource()
        {
            List<SqlParameter> lParams = new List<System.Data.SqlClient.SqlParameter>();
            lParams.Add(new SqlParameter("@culture", LoginInfo.CurrentLoginInfo.Culture));
            lParams.Add(new SqlParameter("@IdAVC", this.IdAVC));

            DataSet ds = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_AVCReport", lParams.ToArray());
            string codigoBarras;

            // Every row of every returned table is rewritten, so each table needs both
            // CodigoBarras and CodigoBarrasURL columns, or the DataRow indexer throws
            // ArgumentException.
            foreach (DataTable dt in ds.Tables)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // The "as string" cast gives null for DBNull, and the ?? on the next line
                    // turns that into an empty string before the URL is built.
                    codigoBarras = dr["CodigoBarras"] as string;
                    dr["CodigoBarrasURL"] = Urls.BarcodeQR(codigoBarras ?? "");
                }
            }

            // Only the first table is renamed to DataSet1, in both name and namespace; any other
            // tables keep their names.
            ds.Tables[0].Namespace = "DataSet1";
            ds.Tables[0].TableName = "DataSet1";

            return ds;
        }

        public override IDictionary<string, object> GenerateParameters()
        {
            // Keys are report parameter names and values are captions, upper-cased by ToUpper in
            // the current culture. Leading spaces in some captions are kept.
            return new Dictionary<string, object>()
            {
                {"Titulo", "Aviso de Cruce".ToUpper()},
                {"FolioAVC", "Folio Aviso de Cruce".ToUpper()},
                {"EmisionDate", "Fecha de Emisión".ToUpper()},
                {"CodigoBarras", "Código bidimencional QR".ToUpper()},
                {"Aduana", "Aduana".ToUpper() },
                {"OperationType", "Tipo Operación".ToUpper() },
                {"DocumentType", "Tipo de Documento".ToUpper() },
                {"ModalidadCruce", "Modalidad de Cruce".ToUpper() },
                {"TAGUniqueBadge", "TAG-Gafete único".ToUpper() },
                {"Containers", "Contenedor-Caja".ToUpper() },
                {"Seals", "Candados".ToUpper() },
                {"InformationDocType", "Información del Tipo de Documento".ToUpper() },
                {"FolioFiscal", " Folio Fiscal del CFDI con complemento Carta Porte".ToUpper() },
                {"AditionalData", " Datos Adicionales".ToUpper() },
                {"FolioValidationAgency", " Folio de Validación de la Agencia".ToUpper() },
                {"Footer", "DE CONFORMIDAD CON LO DISPUESTO EN LOS ARTÍCULOS 36, 36-A, 37, 37-A, 54, 59-A, 81 y 162, FRACCIÓN VI DE LA LEY ADUANERA, DECLARO BAJO PROTESTA DE DECIR VERDAD, LA EXACTITUD YVERACIDAD DE LA INFORMACIÓN Y DATOS SUMINISTRADOS.".ToUpper() },
            };
        }

        public override string ReportVirtualPath
        {
            get { return "~/WEB/Reports/AVCReport.rdlc"; }
        }

        public override string ReportTitle
        {
            get { return "Reporte AVC resource"; }
        }

        public override ReportModule Module
        {
            get { return ReportModule.AVC; }
        }

        public override Brimelor.Shared.Reporting.PreparedReport GeneratePreparedReport(ReportFormat format)
        {
            DataSet data = GenerateDataSource();
            IDictionary<string, object> parameters = GenerateParameters();
            // MapPath resolves the virtual .rdlc path through the current HttpContext, so this
            // works only while a request is being handled.
            Brimelor.Shared.Reporting.DefinitionPreparedReport pr = new Brimelor.Shared.Reporting.DefinitionPreparedReport(System.Web.HttpContext.Current.Server.MapPath(this.ReportVirtualPath));
            pr.ReportFormat = GetFormat(format);
            pr.ReportTitle = ReportTitle;

            // All parameters are set on the report before the data source is attached.
            foreach (KeyValuePair<string, object> parameter in parameters)
            {
                pr.SetParameter(parameter.Key, parameter.Value);
            }

            pr.SetDataSource(data);

            return pr;
        }

        public override void ClearFields()
        {

        }

        /// <summary>
        /// Maps ReportFormat to the renderer's format name; both PDF and Pdf give "PDF". Any value
        /// not listed throws, with a message such as "The report format 'X' is not available."
        /// </summary>
        public string GetFormat(ReportFormat format)
        {
            string result;

            switch (format)
            {
                case ReportFormat.Word:
                    result = "WORD";
                    break;
                case ReportFormat.Excel:
                    result = "Excel";
                    break;
                case ReportFormat.PDF:
                case ReportFormat.Pdf:
                    result = "PDF";
                    break;
                case ReportFormat.Image:
                    result = "PNG";
                    break;
                case ReportFormat.ExcelOpenXml:
                    result = "EXCELOPENXML";
                    break;
                case ReportFormat.WordOpenXml:
                    result = "WORDOPENXML";
                    break;
                default:
                    throw new Exception(string.Format("The report format '{0}' is not available.", format));
            }


            return result;
        }
    }
}
