/*
 * Builds the "pedimentos without consumptions" report from the date range the user picks.
 * GetFieldValues gathers the chosen dates and output mode into a field dictionary. The static
 * GenerateDataSource and GenerateParameters methods turn that dictionary into stored-procedure
 * parameters and localized report parameters. Page_Load must run first, because it stores the
 * current login in the static li field that GenerateParameters reads. The data source renames the
 * two result tables to DataSet2 and DataSet3 and throws when the procedure returns no data.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.Controls;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Collections.Generic;

using System.Resources;

using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Reports
{
    /// <summary>
    /// Report page whose static members describe the report (title, .rdlc path, formats, data,
    /// parameters) and whose instance members read and reset the date filter controls.
    /// </summary>
    public class PedimentosSinConsumos : ReportPage
    {
        /// <summary>
        /// Static so the static GenerateParameters can read it. It holds whichever login the most
        /// recent Page_Load assigned.
        /// </summary>
        private static LoginInfo li;
        protected ResourceManager LocRM;
        protected SupplyTrack.WEB.Controls.AbstractReport AbstractReport1;
        protected TextBox txtStartDate;
        protected DrameTec.Calendar2.Calendar cldDateStart;
        protected AjaxControlToolkit.MaskedEditExtender txtStartDateMaskedEdit;
        protected AjaxControlToolkit.MaskedEditValidator txtStartDateMaskedEdit_Validator;
        protected TextBox txtEndDate;
        protected DrameTec.Calendar2.Calendar cldDateEnd;
        protected AjaxControlToolkit.MaskedEditExtender txtEndDateMaskedEdit;
        protected AjaxControlToolkit.MaskedEditValidator txtEndDateMaskedEdit_Validator;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        public static String GetReportTitle()
        {
            return Resources.SupplyTrack.PedimentosSinConsumos;
        }

        /// <summary>
        /// The login is re-read on every request, postbacks included, but calendar and mask
        /// cultures are applied only on the initial load.
        /// </summary>
        protected void Page_Load(Object sender, EventArgs e)
        {
            // Gets current login
            li = LoginInfo.CurrentLoginInfo;

            // Validates if this is the first time the page is loaded
            if (!Page.IsPostBack)
            {
                // If it is the first time, set the culture
                cldDateStart.CultureName = Resources.SupplyTrack.CultureName;
                // Calendar and masked edit share the same resource culture, so typed and picked
                // dates are interpreted alike.
                cldDateStart.DateFormat = Resources.SupplyTrack.DateFormat;
                txtStartDateMaskedEdit.CultureName = Resources.SupplyTrack.CultureName;

                cldDateEnd.CultureName = Resources.SupplyTrack.CultureName;
                cldDateEnd.DateFormat = Resources.SupplyTrack.DateFormat;
                txtEndDateMaskedEdit.CultureName = Resources.SupplyTrack.CultureName;
            }
        }

        public static String GetReportVirtualPath()
        {
            return "~/WEB/Reports/PedimentosSinConsumos.rdlc";
        }

        /// <summary>
        /// Choosing Export here makes GetFieldValues send Screen = true to the stored procedure.
        /// </summary>
        public static SupplyTrack.Tools.ReportFormat[] GetAvailableFormats()
        {
            // Define wich formats are available
            return new ReportFormat[]
                    {
                        ReportFormat.Pdf,
                        ReportFormat.Word,
                        ReportFormat.Excel,
                        ReportFormat.Xls,
                        ReportFormat.Csv,
                        ReportFormat.Export
                    };
        }

        public static SupplyTrack.Tools.ReportFormat GetDefaultFormat()
        {
            // Which is the report's default format
            return ReportFormat.Excel;
        }

        /// <summary>
        /// Maps the field dictionary onto the parameters of ST_SelectPedimentosSinConsumos, runs
        /// it, and names the first two result tables. The date parameters are typed DbType.Date, so
        /// only the day part is sent.
        /// </summary>
        public static DataSet GenerateDataSource(Dictionary<String, Object> fields)
        {
            // Select Parameters
            var cldStartDateValue = new SqlParameter("@fechaPagoInicial", DbType.Date)
            {
                Value = GetDateTimeNull(fields, "cldDateStart"),
            };

            // Company and culture come from LoginInfo.CurrentLoginInfo, not from fields, so the
            // "idCompany" and "@culture" entries in the dictionary do not reach the query.
            var parameters = new List<SqlParameter>
            {
                new SqlParameter("@idCompany", LoginInfo.CurrentLoginInfo.IdCompany),
                new SqlParameter("@Screen", GetBoolean(fields, "Screen")),
                new SqlParameter("@Type", GetInt32(fields, "Type")),
                new SqlParameter("@culture", LoginInfo.CurrentLoginInfo.Culture),
                cldStartDateValue
            };

            // Select Parameters
            var cldEndDateValue = new SqlParameter("@fechaPagoFinal", DbType.Date)
            {
                Value = GetDateTimeNull(fields, "cldDateEnd"),
            };

            // The end-date parameter joins the list after construction, so it is last in the array
            // passed to the procedure.
            parameters.Add(cldEndDateValue);

            // Creates dataset object selecting data from database
            DataSet ds = DataSetHelper.ExecuteDataset(
                ApplicationSettings.ConnectionString,
                CommandType.StoredProcedure,
                "ST_SelectPedimentosSinConsumos",
                parameters.ToArray());

            // Validates if data is available
            if (DataSetHelper.IsEmpty(ds))
            {
                // An empty result stops report generation with a localized exception instead of
                // returning an empty data set.
                throw new Exception(Resources.SupplyTrack.NoInformationToCreateTheReport);
            }

            // Both tables are indexed directly, so the procedure must return at least two result
            // sets. The second one becomes DataSet3.
            ds.Tables[1].Namespace = "DataSet3";
            ds.Tables[1].TableName = "DataSet3";

            // The first result set becomes DataSet2.
            ds.Tables[0].Namespace = "DataSet2";
            ds.Tables[0].TableName = "DataSet2";
            // The cleaned data set returned by ReportTool replaces ds and is what the caller
            // receives.
            ds = SupplyTrack.Tools.ReportTool.removeSpecialCharacters(ds);
            return ds;
        }

        /// <summary>
        /// Snapshot of the filter controls for the requested format. SelectedDate.Date drops any
        /// time part. An unset calendar yields DateTime.MinValue's date rather than a missing
        /// entry.
        /// </summary>
        public override Dictionary<String, Object> GetFieldValues(ReportFormat format)
        {

            // Asigns the local report parameters to report screen filter
            var fields = new Dictionary<String, Object>
                {
                    { "idCompany", li.IdCompany },
                    { "Screen", format == ReportFormat.Export ? true : false }, // Determines if data is shown in the screen
                    { "Type", "2" }, // Determines the data type needed
                    { "Tipo", Resources.SupplyTrack.Export },
                    { "cldDateStart", cldDateStart.SelectedDate.Date },
                    { "cldDateEnd", cldDateEnd.SelectedDate.Date },
                    { "@culture", li.Culture }
                };

            // Sets the session's report identifier on every call, overwriting any previous value.
            Context.Session.Add("idReporte", "ExportNoConsumptions");
            // Returns the asigned value to the filter
            return fields;
        }

        /// <summary>
        /// Builds localized column captions plus the company name, logo and date range shown in the
        /// report header. It depends on li having been set by Page_Load.
        /// </summary>
        public static Dictionary<String, Object> GenerateParameters(Dictionary<String, Object> fields)
        {
            var parameters = new Dictionary<String, Object> 
            {
                { "Pedimento", Resources.SupplyTrack.ImpoExpoForm },
                { "Patente", Resources.SupplyTrack.PatentNumber },
                { "Description", Resources.SupplyTrack.Description },
                { "Aduana", Resources.SupplyTrack.CustomNumber },
                { "Seccion", Resources.SupplyTrack.Section },
                { "Clave", Resources.SupplyTrack.ClavePedimento },
                { "FechaPago", Resources.SupplyTrack.FechaPago },
            };

            // Looks up the entity whose id is the logged-in company and takes the first match. Its
            // RazonSocial fills the "Compañia" header.
            EntidadBLL BLL = new EntidadBLL(li);
            var parametrosentidad = new EntidadFinder();
            parametrosentidad.IdEntidad = li.IdCompany;
            Entidad entidad = BLL.SelectentityById(parametrosentidad).FirstOrDefault();

            parameters.Add("Compañia", entidad.RazonSocial);
            parameters.Add("lblCompañia", Resources.SupplyTrack.Company);


            parameters.Add("FechaPresentacion", Resources.SupplyTrack.FechaPresentacion);
            parameters.Add("NumeroFactura", Resources.SupplyTrack.Invoice);
            parameters.Add("Proveedor", Resources.SupplyTrack.Supplier);
            parameters.Add("FechaFactura", Resources.SupplyTrack.InvoiceDate);
            parameters.Add("NumerodeParte", Resources.SupplyTrack.PartNumber);
            parameters.Add("lblTipo", Resources.SupplyTrack.Type);
            // "Type" is stored as the string "2" by GetFieldValues and passed through as text
            // here, while GenerateDataSource reads the same entry with GetInt32.
            parameters.Add("Type", GetString(fields, "Type"));
            parameters.Add("Tipo", GetString(fields, "Tipo"));


            parameters.Add("Fraccion", Resources.SupplyTrack.FraccionHTS);
            parameters.Add("CantidadUMP", Resources.SupplyTrack.QuantityUMP);
            // The unit captions UMP, UMC and UMT are literal strings, not resource lookups, so
            // they stay the same in every culture.
            parameters.Add("UMP", "UMP");
            parameters.Add("CantidadUMC", Resources.SupplyTrack.QuantityUMC);
            parameters.Add("UMC", "UMC");
            parameters.Add("CantidadUMT", Resources.SupplyTrack.QuantityUMT);
            parameters.Add("UMT", "UMT");
            parameters.Add("Cliente", Resources.SupplyTrack.Customer);
            parameters.Add("Modelo", Resources.SupplyTrack.Model);
            parameters.Add("TipoMaterial", Resources.SupplyTrack.MaterialType);
            parameters.Add("SO", Resources.SupplyTrack.Order);
            parameters.Add("ShippingNotice", Resources.SupplyTrack.ShippingNotice);
            parameters.Add("StatusBOM", Resources.SupplyTrack.StatusBOM);
            parameters.Add("StatusConsumo", Resources.SupplyTrack.StatusConsumo);


            parameters.Add("PedimentosSinConsumos", Resources.SupplyTrack.PedimentosSinConsumos);

            parameters.Add("RutaImagen", clsImpresionDocumentos.GetCurrentCompanyLogoURL());


            // The same date helper as GenerateDataSource is used, so the printed range matches the
            // range sent to the query.
            parameters.Add("fechaPagoInicial", GetDateTimeNull(fields, "cldDateStart"));
            parameters.Add("fechaPagoFinal", GetDateTimeNull(fields, "cldDateEnd"));
            parameters.Add("from", Resources.SupplyTrack.FromDate);
            parameters.Add("to", Resources.SupplyTrack.ToDate);

            return parameters;
        }

        /// <summary>
        /// Empties both text boxes and resets both calendars to DateTime.MinValue, the same value
        /// GetFieldValues reads as "no date".
        /// </summary>
        public override void ClearFields()
        {
            txtStartDate.Text = String.Empty;
            txtEndDate.Text = String.Empty;
            cldDateEnd.SelectedDate = DateTime.MinValue;
            cldDateStart.SelectedDate = DateTime.MinValue;
        }
    }
}
