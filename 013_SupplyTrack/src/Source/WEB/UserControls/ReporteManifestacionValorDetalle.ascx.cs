/*
 * Builds a PDF report for one record id and culture. One stored procedure returns eleven tables,
 * which are bound by position to named data sources of an RDLC local report. While the report
 * renders, its subreport event runs a second procedure for each COVE value and supplies seven more
 * tables. The rendered PDF then passes through iTextSharp, which drops every even-numbered page.
 * The id given to the constructor must be positive for any data to be fetched, and the culture is
 * sent to both procedures.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Reporting.WebForms;
using SupplyTrack.Tools;
using System.Data;
using System.Data.SqlClient;
using SupplyTrack.BLL;
using System.IO;
using SupplyTrack.Objects;
using SupplyTrack.WEB.UserControls;
using System.Web.UI.WebControls;
using System.Web;

namespace SupplyTrack.WEB.UserControls
{
    public class ReporteManifestacionValorDetalle : ReportControl
    {

        #region "Page settings"
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        #endregion

        #region "Fields"
        /// <summary>
        /// Being static, this is read once when the type is initialized and is then shared by every
        /// instance.
        /// </summary>
        private static LoginInfo li = LoginInfo.CurrentLoginInfo;
        /// <summary>
        /// Holds -1 until the constructor sets it; every data method queries only when this is
        /// greater than zero.
        /// </summary>
        int IdManifestacionValorDetalle = -1;
        string culturaActualMV = "es-MX";
        string TipoArchivoMV = "";
        string OperationType = "";
        #endregion

        #region "Constructor"
        public ReporteManifestacionValorDetalle(int IdNMV, string cultura, string Tipo)
        {
            IdManifestacionValorDetalle = IdNMV;
            culturaActualMV = cultura;
            TipoArchivoMV = Tipo;
        }
        #endregion

        #region "Store procedures"

        /// <summary>
        /// Returns null when the id is not positive; otherwise it returns the DataSet produced by
        /// the main report procedure.
        /// </summary>
        public DataSet ObtenerDatosMVD()
        {
            DataSet items;
            if (IdManifestacionValorDetalle > 0)
            {
                SqlParameter[] parameters = new SqlParameter[2];
                // The id parameter is typed as Int explicitly, while @Culture takes its type from
                // the string value.
                parameters[0] = new SqlParameter("@IdNMV", SqlDbType.Int);
                parameters[0].Value = IdManifestacionValorDetalle;
                parameters[1] = new SqlParameter("@Culture", culturaActualMV);
                items = new DataSet();
                items = DataSetHelper.ExecuteDataset(
                    ApplicationSettings.ConnectionString,
                    CommandType.StoredProcedure,
                    "ST_ReportmanifestacionValorDetalle",
                    parameters);
                return items;
            }
            return null;
        }

        public DataSet ObtenerDatosPorCOVEMVD(string COVE)
        {
            DataSet items;
            if (IdManifestacionValorDetalle > 0)
            {
                SqlParameter[] parameters = new SqlParameter[3];
                parameters[0] = new SqlParameter("@IdNMV", SqlDbType.Int);
                parameters[0].Value = IdManifestacionValorDetalle;
                parameters[1] = new SqlParameter("@Culture", culturaActualMV);
                parameters[2] = new SqlParameter("@COVE", COVE);
                items = new DataSet();
                items = DataSetHelper.ExecuteDataset(
                    ApplicationSettings.ConnectionString,
                    CommandType.StoredProcedure,
                    "ST_SubReportManifestacionValorDetalle",
                    parameters);
                return items;
            }
            return null;
        }
        #endregion

        #region "ReportControl abstract override methods"

        /// <summary>
        /// Renames the eleven result tables so their names match the report's data sets, relying on
        /// the procedure's result order. With a non-positive id it returns an empty DataSet with no
        /// tables. If the procedure returns null or its first table has no rows, it throws with a
        /// resource error message.
        /// </summary>
        public override DataSet GenerateDataSource()
        {
            DataSet dataSources = new DataSet();
            if (IdManifestacionValorDetalle > 0)
            {
                dataSources = ObtenerDatosMVD();

                // Only the first table is checked for rows; the other ten may be empty and are
                // still renamed.
                if (dataSources != null && dataSources.Tables[0].Rows.Count > 0)
                {
                    dataSources.Tables[0].TableName = "Importador";
                    dataSources.Tables[1].TableName = "Solicitante";
                    dataSources.Tables[2].TableName = "AcuseValor";
                    dataSources.Tables[3].TableName = "Pedimentos";
                    dataSources.Tables[4].TableName = "Incrementables";
                    dataSources.Tables[5].TableName = "Decrementables";
                    dataSources.Tables[6].TableName = "PrecioPagado";
                    dataSources.Tables[7].TableName = "PrecioPorPagar";
                    dataSources.Tables[8].TableName = "CompensoPago";
                    dataSources.Tables[9].TableName = "Totales";
                    dataSources.Tables[10].TableName = "Edocuments";
                }
                else
                {
                    throw new Exception(Resources.Errors.StateNotFoundSupplierBuyer);
                }
            }
            return dataSources;
        }

        /// <summary>
        /// Subreport counterpart of GenerateDataSource: seven tables, the same first-table row
        /// check and exception, and an empty DataSet for a non-positive id.
        /// </summary>
        public DataSet GetMVDPorCOVE(string pCOVE)
        {
            DataSet dataSources = new DataSet();
            if (IdManifestacionValorDetalle > 0)
            {
                dataSources = ObtenerDatosPorCOVEMVD(pCOVE);            

                if (dataSources != null && dataSources.Tables[0].Rows.Count > 0)
                {
                    dataSources.Tables[0].TableName = "AcuseValor";
                    dataSources.Tables[1].TableName = "Pedimentos";
                    dataSources.Tables[2].TableName = "Incrementables";
                    dataSources.Tables[3].TableName = "Decrementables";
                    dataSources.Tables[4].TableName = "PrecioPagado";
                    dataSources.Tables[5].TableName = "PrecioPorPagar";
                    dataSources.Tables[6].TableName = "CompensoPago";
                }
                else
                {
                    throw new Exception(Resources.Errors.StateNotFoundSupplierBuyer);
                }
            }
            return dataSources;
        }

        /// <summary>
        /// Supplies pCOVE with an empty string as its value.
        /// </summary>
        public override IDictionary<string, object> GenerateParameters()
        {
            return new Dictionary<string, object>()
            {
                { "pCOVE", "" }
            };
        }

        public override string ReportVirtualPath
        {
            get { return "~/Reportes/ReporteManifestacionValorDetalle.rdlc"; }
        }

        public override void ClearFields()
        {

        }

        public override ReportFormat[] GetAvailableFormats()
        {
            ReportFormat[] formats = new ReportFormat[1];
            return formats;
        }

        public override ReportModule Module { get { return ReportModule.ManifestacionValorDetalle; } }

        public override string ReportTitle { get { return "ManifestacionValorDetalle"; } }
        #endregion

        #region "Not Abstract methods"
        /// <summary>
        /// metodo para generar el reporte
        /// </summary>
        /// <param name="format">Extension del reporte</param>
        public byte[] GeneratePreparedReport(ReportFormat format)
        {
            #region "Valores de configuración de la compañía"
            // Company settings are loaded for the logged-in user's company; their
            // ValueManifestContingencia value becomes the cCOVE report parameter below.
            Settings getValues = new Settings();
            SettingsBLL getValuesSettings = new SettingsBLL(ReportControl.getLoginInfo());

            getValues = getValuesSettings.SelectCompany(ReportControl.getLoginInfo().IdCompany);

            string ValueCOVE = getValues.ValueManifestContingencia.ToString();
            #endregion

            string _format = "ManifestacionValorDetalle";
            IDictionary<string, object> parameters = GenerateParameters();
            DataSet dataSources = GenerateDataSource();
            LocalReport report = new LocalReport();
            // MapPath needs HttpContext.Current, so this method only works inside a web request.
            string reportPath = HttpContext.Current.Server.MapPath(ReportVirtualPath);
            string subreportPath = HttpContext.Current.Server.MapPath("~/Reportes/SubreporteMVD.rdlc");

            report.ReportPath = reportPath;
            // The handler must be attached before Render, because subreport data is requested
            // while the report is being rendered.
            report.SubreportProcessing += new Microsoft.Reporting.WebForms.SubreportProcessingEventHandler(SubreportProcessingEvent);

            // VERIFICA QUE EL ARCHIVO DEL SUBREPORTE EXISTA
            if (!File.Exists(subreportPath))
                throw new Exception("No existe el subreporte en: " + subreportPath);

            // CARGA DEL SUBREPORTE
            report.LoadSubreportDefinition("SubreporteMVD", File.OpenRead(subreportPath));

            // Tables are bound by index, not by the names set in GenerateDataSource, so the order
            // of the procedure's results is what matters. Each name must match a data set declared
            // in the RDLC.
            report.DataSources.Add(new ReportDataSource("Importador", dataSources.Tables[0]));
            report.DataSources.Add(new ReportDataSource("Solicitante", dataSources.Tables[1]));
            report.DataSources.Add(new ReportDataSource("AcuseValor", dataSources.Tables[2]));
            report.DataSources.Add(new ReportDataSource("Pedimentos", dataSources.Tables[3]));
            report.DataSources.Add(new ReportDataSource("Incrementables", dataSources.Tables[4]));
            report.DataSources.Add(new ReportDataSource("Decrementables", dataSources.Tables[5]));
            report.DataSources.Add(new ReportDataSource("PrecioPagado", dataSources.Tables[6]));
            report.DataSources.Add(new ReportDataSource("PrecioPorPagar", dataSources.Tables[7]));
            report.DataSources.Add(new ReportDataSource("CompensoPago", dataSources.Tables[8]));
            report.DataSources.Add(new ReportDataSource("Totales", dataSources.Tables[9]));
            report.DataSources.Add(new ReportDataSource("Edocuments", dataSources.Tables[10]));            
            // The RDLC must declare a cCOVE parameter; setting an undeclared parameter raises an
            // error.
            report.SetParameters(new ReportParameter("cCOVE", getValues.ValueManifestContingencia.ToString()));

            StringBuilder url = new StringBuilder();
            string mimeType; string encoding; string extension;
            Warning[] warnings;
            string[] streamIds;

            //Render el reporte en formato Bytes
            byte[] bytes = report.Render("PDF", null, out mimeType, out encoding, out extension, out streamIds, out warnings);

            // Quitar las paginas pares de PDF
            byte[] pdfWithoutEvenPages = EliminarPaginas(bytes);

            return pdfWithoutEvenPages;
        }
        /// <summary>
        /// Método para obtener el Formato del reporte
        /// </summary>
        public string GetFormatMV(ReportFormat format)
        {
            // Only pdf maps to a render format name; any other value throws.
            switch (format)
            {
                case ReportFormat.pdf: return "PDF";
            }
            throw new Exception(String.Format("The report format '{0}' is not available.", format));
        }

        /// <summary>
        /// LocalReport raises this once for each subreport instance during Render. e.ReportPath
        /// carries the name used in LoadSubreportDefinition, so subreports with other names get no
        /// data from this handler. Each instance causes its own database call, and an empty result
        /// makes GetMVDPorCOVE throw, which aborts the render.
        /// </summary>
        private void SubreportProcessingEvent(object sender, SubreportProcessingEventArgs e)
        {
            if (e.ReportPath == "SubreporteMVD")
            {
                // Reads the first value of the pCOVE parameter that the main report passes to this
                // subreport instance.
                string pCOVE = e.Parameters["pCOVE"].Values[0];                
                DataSet datasources = GetMVDPorCOVE(pCOVE);

                e.DataSources.Add(new ReportDataSource("AcuseValor", datasources.Tables[0]));
                e.DataSources.Add(new ReportDataSource("Pedimentos", datasources.Tables[1]));
                e.DataSources.Add(new ReportDataSource("Incrementables", datasources.Tables[2]));
                e.DataSources.Add(new ReportDataSource("Decrementables", datasources.Tables[3]));
                e.DataSources.Add(new ReportDataSource("PrecioPagado", datasources.Tables[4]));
                e.DataSources.Add(new ReportDataSource("PrecioPorPagar", datasources.Tables[5]));
                e.DataSources.Add(new ReportDataSource("CompensoPago", datasources.Tables[6]));
            }
        }

        /// <summary>
        /// Returns the even numbers from 2 up to numero inclusive: 5 gives [2, 4], 6 gives [2, 4,
        /// 6], and any value below 2 gives an empty list.
        /// </summary>
        public List<int> ObtenerParesHasta(int numero)
        {
            List<int> paresHastaNumero = new List<int>();
            for (int i = 2; i <= numero; i += 2)
                paresHastaNumero.Add(i);

            return paresHastaNumero;
        }

        /// <summary>
        /// Copies the PDF into memory with only its odd-numbered pages kept. Page numbers are
        /// 1-based, so page 1 is always kept when the document has at least one page.
        /// </summary>
        public byte[] EliminarPaginas(byte[] pdfOriginal)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(pdfOriginal))
                {
                    using (iTextSharp.text.pdf.PdfStamper stamper = new iTextSharp.text.pdf.PdfStamper(reader, ms))
                    {
                        // Número total de páginas
                        int numPaginas = reader.NumberOfPages;
                        // For a 5-page document this yields [2, 4], the pages to drop.
                        List<int> paresHastaNumero = ObtenerParesHasta(numPaginas);

                        // Calcular cuántas quitar (pares ≤ número de hojas)   
                        List<int> paginasAEliminar = paresHastaNumero;

                        // Generar el rango de páginas seleccionadas (todas excepto las pares)
                        List<int> paginas = new List<int>();
                        // Walks pages 1..numPaginas and keeps those not in the even list: 5 pages
                        // keep 1, 3 and 5.
                        for (int i = 1; i <= numPaginas; i++)
                        {
                            if (!paginasAEliminar.Contains(i))
                                paginas.Add(i); // Solo páginas impares
                        }
                        // Builds the range string iTextSharp's SelectPages expects, for example
                        // "1,3,5".
                        string paginasSeleccionadas = string.Join(",", paginas);

                        // Seleccionar páginas
                        reader.SelectPages(paginasSeleccionadas);
                    }
                }

                // Read after the stamper's using block has ended, because the stamper finishes
                // writing into ms when it is disposed; MemoryStream.ToArray still works after the
                // stream is closed.
                return ms.ToArray();
            }
        }
        #endregion
    }
}
