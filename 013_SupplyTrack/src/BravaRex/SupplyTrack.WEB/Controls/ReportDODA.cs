/*
 * Builds the data and captions for a report over one DODA record and packages them into a prepared
 * report. GenerateDataSource runs the ST_DODAReport procedure for the id given to the constructor
 * and the current culture. It then fills each row's barcode image URL, representative certificate
 * number and representative seal through the DODA business layer. GenerateParameters supplies
 * fixed Spanish captions, and GeneratePreparedReport joins data and captions with the report
 * definition file and a format string from GetFormat. Every lookup uses the login of the current
 * request.
 */
using Brimelor.Shared.Reporting;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;


namespace SupplyTrack.WEB.Controls
{
    public class ReportDODA : ReportControl
    {
        IDictionary<int, DODA> dirDodaCache;
        IDictionary<int, FIEL> dirFielCache;

        /// <summary>
        /// Starts at -1 and is set only by the constructor; the same id feeds the procedure and
        /// both per-row lookups.
        /// </summary>
        int IdDoda = -1;
        public ReportDODA(int IdDoda)
        {
            this.IdDoda = IdDoda;
        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        public override DataSet GenerateDataSource()
        {
            List<SqlParameter> paramsList = new List<SqlParameter>();
            paramsList.Add(new SqlParameter("@culture", LoginInfo.CurrentLoginInfo.Culture));
            paramsList.Add(new SqlParameter("@IdDoda", IdDoda));
            // Runs the procedure against the application connection string. Every returned table
            // must have the five columns read or written below, because the DataRow indexer throws
            // ArgumentException on an unknown column name.
            DataSet ds = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_DODAReport", paramsList.ToArray());
            
            // Generar URL's de las imágenes
            foreach (DataTable t in ds.Tables)
            {
                foreach (DataRow r in t.Rows)
                {
                    // The as-cast turns a DBNull cell into null, which the coalesce then sends to
                    // the barcode helper as an empty string.
                    string CodigoBarras = r["CodigoBarras"] as string;
                    r["CodigoBarrasURL"] = Urls.BarcodeQR(CodigoBarras ?? "");

                    // Requested once per row through a new DODABLL, always with the same IdDoda,
                    // so a result with many rows makes as many calls.
                    r["CertificadoRepresentante"] = GetCertificateNumber(IdDoda);

                    // A DBNull original chain arrives here as null and is passed to the signature
                    // call as it is.
                    string cadenaOriginal = r["CadenaOriginal"] as string;
                    r["SelloRepresentante"] = GetDigitalSingnature(cadenaOriginal, IdDoda);
                }
            }
            
            // Only the first table is renamed, and ds.Tables[0] throws if the procedure returned
            // no tables. The data source set in GeneratePreparedReport therefore carries the name
            // DataSet1.
            ds.Tables[0].Namespace = "DataSet1";
            ds.Tables[0].TableName = "DataSet1";
            return ds;
        }

        public override IDictionary<string, object> GenerateParameters()
        {
            // Keys are the report parameter names and values are literal captions. Most are
            // upper-cased with ToUpper under the current culture, while NoIntegracion is already
            // written in capitals.
            return new Dictionary<string, object>
            {
                { "Titulo", "Documento de operación para despacho aduanero".ToUpper() },
                { "NoIntegracion", "No. DE INTEGRACIÓN" },
                { "Patente", "Patente o autorización".ToUpper() },
                { "CodigoBarras", "Código de barras bidimensional".ToUpper() },
                { "FechaEmision", "Fecha de emisión".ToUpper() },
                { "NoTotalPedimentos", "Nº total pedimentos y/o avisos consolidados de la operación".ToUpper() },
                { "Container", "Contenedor/equipo de ferrocarril/Nº económico del vehículo".ToUpper() },
                { "Seals", "Candados".ToUpper()},
                { "Section", "Sección aduanera de despacho".ToUpper() },
                { "CadenaOriginal", "Cadena original".ToUpper() },
                { "CodigoFiscal", "Folio Fiscal de CFDI con complemento carta porte".ToUpper() },
                { "FirmaRepresentante", "Firma del representante legal, agente aduanal, agencia aduanal o apoderado".ToUpper() },
                { "NoCertificado", "Nº de serie del certificado".ToUpper() },
                { "SelloDigital", "Sello digital".ToUpper() },
                { "SelloSat", "Sello del SAT".ToUpper() },
                { "NoPagina", "Página".ToUpper() },
                { "Footer", "Declaro bajo protesta de decir verdad, en los términos de lo dispuesto por el artículo 81 de la ley aduanera, representante legal, agente o apoderado".ToUpper() }
            };
        }

        public override string ReportVirtualPath
        {
            get { return "~/WEB/Reports/DODAReport.rdlc"; }
        }
        public override string ReportTitle
        {
            get { return "Reporte doda resource"; }
        }
        public override void ClearFields()
        {

        }

        public override ReportFormat[] GetAvailableFormats()
        {
            // GetFormat handles all three formats offered here, so none of them reaches its
            // exception.
            return new[] { ReportFormat.Word, ReportFormat.PDF, ReportFormat.Excel };
        }

        public override ReportModule Module
        {
            get { return ReportModule.DODA; }
        }

        public override PreparedReport GeneratePreparedReport(ReportFormat format)
        {
            // Data and parameters are built first, so a failing procedure or a missing column
            // stops before the report object is created.
            DataSet data = GenerateDataSource();
            IDictionary<string, object> parameters = GenerateParameters();

            // MapPath turns the virtual path into a file path and needs a live HttpContext, so
            // this runs only inside a web request.
            DefinitionPreparedReport report = new DefinitionPreparedReport(System.Web.HttpContext.Current.Server.MapPath(this.ReportVirtualPath));
            // An unsupported format throws here, before any parameters or data are attached.
            report.ReportFormat = GetFormat(format);
            report.ReportTitle = this.ReportTitle;

            foreach (KeyValuePair<string, object> parameter in parameters)
            {
                report.SetParameter(parameter.Key, parameter.Value);
            }
            report.SetDataSource(data);
            return report;
        }

        public string GetFormat(ReportFormat format)
        {

            // Maps the enum to the format name handed to the report. PDF and Pdf both give "PDF",
            // Word gives "WORD" and Excel keeps mixed case, so ReportFormat.Pdf returns "PDF". Any
            // value not listed throws an Exception that names the format.
            switch (format)
            {
                case ReportFormat.Word: return "WORD";
                case ReportFormat.Excel: return "Excel";
                case ReportFormat.PDF: case ReportFormat.Pdf: return "PDF";
                case ReportFormat.PNG: return "PNG";
                case ReportFormat.ExcelOpenXML: return "EXCELOPENXML";
                case ReportFormat.WordOpenXML: return "WORDOPENXML";
                default:
                    throw new Exception(string.Format("The report format '{0}' is not available.", format));
            }
        }

        /// <summary>
        /// Almacena el DODA en cache si no se ha generado todavía.
        /// </summary>
        private DODA GetDodaCache(int IdDoda)
        {
            if (dirDodaCache == null)
            {
                dirDodaCache = new Dictionary<int, DODA>();
            }

            if (!dirDodaCache.ContainsKey(IdDoda))
            {
                LoginInfo login = LoginInfo.CurrentLoginInfo;
                DODABLL dodaBLL = new DODABLL(login);
                DODA doda = dodaBLL.Select(IdDoda);
                dirDodaCache.Add(IdDoda, doda);
            }

            return dirDodaCache[IdDoda];
        }

        /// <summary>
        /// Almacena el FIEL en cache si no se ha generado todavía.
        /// </summary>
        private FIEL GetFIELCache(int IdFiel)
        {
            if (dirFielCache == null)
            {
                dirFielCache = new Dictionary<int, FIEL>();
            }

            if (!dirFielCache.ContainsKey(IdFiel))
            {
                LoginInfo login = LoginInfo.CurrentLoginInfo;
                FielBLL fielBLL = new FielBLL(login);
                IList<FIEL> fieles = fielBLL.Select(new FIELFinder() { IdFIEL = IdFiel });
                if (fieles.Count > 0)
                {
                    dirFielCache.Add(IdFiel, fieles[0]);
                }
            }

            return dirFielCache[IdFiel];
        }

        /// <summary>
        /// Each call builds a new DODABLL from the current login and passes the id straight
        /// through.
        /// </summary>
        private string GetCertificateNumber(int IdDoda)
        {
            LoginInfo login = LoginInfo.CurrentLoginInfo;
            DODABLL dodaBLL = new DODABLL(login);
            return dodaBLL.GetCertificateNumber(IdDoda);
        }

        /// <summary>
        /// Signs the given original chain for this DODA through the business layer; cadenaOriginal
        /// may be null when its column was DBNull.
        /// </summary>
        private string GetDigitalSingnature(string cadenaOriginal, int IdDoda)
        {
            DODABLL dodaBLL = new DODABLL(LoginInfo.CurrentLoginInfo);
            return dodaBLL.GetDigitalSignature(cadenaOriginal, IdDoda);
        }
    }
}
