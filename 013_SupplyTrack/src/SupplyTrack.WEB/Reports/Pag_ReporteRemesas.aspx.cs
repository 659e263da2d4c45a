/*
 * Builds a remittance report page from one query whose DataSet feeds two views. Table 0 fills a
 * paged grid, and tables 1 and 2 become an import series and an export series of monthly counts in
 * a column chart. Filter values from RVFilter are gathered into a string-keyed dictionary, mapped
 * by position onto SQL parameters, and passed to clsPedimentos.GetRemesas. On a first request with
 * no format query value, GenerarReporteDefault builds that dictionary from company settings
 * instead, and ConfigureScreenReport pushes a saved dictionary back into the filter before
 * querying. The dictionary keys are the contract between these methods, because GenerateDataSource
 * indexes every key it needs directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using Resources;
using System.Globalization;
using SupplyTrack.BLL.BrimelorB3;

namespace SupplyTrack.WEB.Reports
{
    public partial class Pag_ReporteRemesas : SupplyTrack.Controls.ReportPage
    {
        /// <summary>
        /// Static, so one value is shared by every instance of the page, and the static
        /// GetReportTitle can read it. The initializer runs once, when the type is first used;
        /// Page_Load reassigns it on each load so later calls see the current session's login.
        /// </summary>
        private static LoginInfo li = LoginInfo.CurrentLoginInfo;

        /// <summary>
        /// Refreshes the shared login first, because GetFieldValues and GenerarReporteDefault read
        /// the company and culture from it.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            li = LoginInfo.CurrentLoginInfo;
            SecurityBLL databaseBLL = new SecurityBLL(li);

            // The default report is built only on the initial GET and only when the query string
            // carries no "format" key. Postbacks, such as grid paging, do not rebuild it here.
            if (!IsPostBack && Request.QueryString["format"] == null)
            {
                GenerarReporteDefault();
            }
        }
        /// <summary>
        /// Paging handler for the grid. It does not reuse the table stored in ViewState by
        /// GenerarReporteDefault. It re-reads the current filter values and runs the query again,
        /// so the rows shown reflect whatever the filter holds at paging time.
        /// </summary>
        public void indexChangingRemesas(Object sender, GridViewPageEventArgs e)
        {
            // The new page index must be set before DataBind, or the grid renders the old page of
            // the fresh data.
            grdRemesas.PageIndex = e.NewPageIndex;
            DataSet _ds = GenerateDataSource(GetFieldValues(ReportFormat.Html));
            // Only table 0 goes to the grid. Tables 1 and 2 are the chart data and are ignored
            // when paging.
            grdRemesas.DataSource = _ds.Tables[0];
            grdRemesas.DataBind();
        }
        public override void ClearFields()
        {
            RVFilter.limpiar();
        }
        /// <summary>
        /// Reads the filter control into the dictionary that GenerateDataSource consumes.
        /// Dictionary.Add throws on a duplicate key, so each key appears exactly once along every
        /// branch. Every key GenerateDataSource indexes is added here, or that lookup would throw
        /// KeyNotFoundException.
        /// </summary>
        public override Dictionary<string, object> GetFieldValues(ReportFormat format)
        {
            Dictionary<string, object> fields = new Dictionary<string, object>();
            // Called before any RVFilter property is read below.
            RVFilter.GetFields();

            fields.Add("Company", li.IdCompany);
            fields.Add("Operacion", RVFilter.TipoOperacion);

            // The nullable comparison is false when the value is null, so a null identifier falls
            // to the else branch and is stored as null anyway. A negative identifier, for example
            // -1, also becomes null.
            int? id = RVFilter.ClavePedimento;
            if (id < 0)
            {
                fields.Add("ClavePedimento", null);
            }
            else
            {
                fields.Add("ClavePedimento", RVFilter.ClavePedimento);
            }
            // Text filters are stored as null rather than as an empty string when blank.
            // GenerateDataSource copies them straight into parameters, so the query receives null
            // for an unused filter.
            if (string.IsNullOrEmpty(RVFilter.Factura.ToString()))
            {
                fields.Add("Factura", null);
            }
            else
            {
                fields.Add("Factura", RVFilter.Factura.ToString());
            }
            if (string.IsNullOrEmpty(RVFilter.COVE.ToString()))
            {
                fields.Add("COVE", null);
            }
            else
            {
                fields.Add("COVE", RVFilter.COVE.ToString());
            }
            id = RVFilter.NumeroRemesa;
            if (id < 0)
            {
                fields.Add("Remesa", null);
            }
            else
            {
                fields.Add("Remesa", RVFilter.NumeroRemesa);
            }
            // When the hidden field holds "Intervalo", every explicit date bound below is forced
            // to null, and the range comes only from TipoFecha and Intervalo. Any other value lets
            // each non-blank date through as text.
            if (RVFilter.ValueHiddenFieldValor.ToString() != "Intervalo")
            {
                if (string.IsNullOrEmpty(RVFilter.FechaAperturaInicial))
                {
                    fields.Add("FechaAperturaInicial", null);
                }
                else
                {
                    fields.Add("FechaAperturaInicial", RVFilter.FechaAperturaInicial.ToString());
                }
            }
            else
            {
                fields.Add("FechaAperturaInicial", null);
            }
            if (string.IsNullOrEmpty(RVFilter.Patente.ToString()))
            {
                fields.Add("Patente", null);
            }
            else
            {
                fields.Add("Patente", RVFilter.Patente.ToString());
            }
            if (RVFilter.ValueHiddenFieldValor.ToString() != "Intervalo")
            {
                if (string.IsNullOrEmpty(RVFilter.FechaPagoInicial))
                {
                    fields.Add("FechaPagoInicial", null);
                }
                else
                {
                    fields.Add("FechaPagoInicial", RVFilter.FechaPagoInicial.ToString());
                }
            }
            else
            {
                fields.Add("FechaPagoInicial", null);
            }
            if (RVFilter.ValueHiddenFieldValor.ToString() != "Intervalo")
            {
                if (string.IsNullOrEmpty(RVFilter.FechaFacturaInicial.ToString()))
                {
                    fields.Add("FechaFacturaInicial", null);
                }
                else
                {
                    fields.Add("FechaFacturaInicial", RVFilter.FechaFacturaInicial.ToString());
                }
            }
            else
            {
                fields.Add("FechaFacturaInicial", null);
            }
            if (RVFilter.ValueHiddenFieldValor.ToString() != "Intervalo")
            {
                if (string.IsNullOrEmpty(RVFilter.FechaFacturaFinal.ToString()))
                {
                    fields.Add("FechaFacturaFinal", null);
                }
                else
                {
                    fields.Add("FechaFacturaFinal", RVFilter.FechaFacturaFinal.ToString());
                }
            }
            else
            {
                fields.Add("FechaFacturaFinal", null);
            }
            if (RVFilter.ValueHiddenFieldValor.ToString() != "Intervalo")
            {
                if (string.IsNullOrEmpty(RVFilter.FechaAperturaFinal.ToString()))
                {
                    fields.Add("FechaAperturaFinal", null);
                }
                else
                {
                    fields.Add("FechaAperturaFinal", RVFilter.FechaAperturaFinal.ToString());
                }
            }
            else
            {
                fields.Add("FechaAperturaFinal", null);
            }
            if (RVFilter.ValueHiddenFieldValor.ToString() != "Intervalo")
            {
                if (string.IsNullOrEmpty(RVFilter.FechaPagoFinal.ToString()))
                {
                    fields.Add("FechaPagoFinal", null);
                }
                else
                {
                    fields.Add("FechaPagoFinal", RVFilter.FechaPagoFinal.ToString());
                }
            }
            else
            {
                fields.Add("FechaPagoFinal", null);
            }
            if (RVFilter.ValueHiddenFieldValor.ToString() != "Intervalo")
            {
                if (string.IsNullOrEmpty(RVFilter.FechaCOVEInicial.ToString()))
                {
                    fields.Add("FechaCOVEInicial", null);
                }
                else
                {
                    fields.Add("FechaCOVEInicial", RVFilter.FechaCOVEInicial.ToString());
                }
            }
            else
            {
                fields.Add("FechaCOVEInicial", null);
            }
            if (RVFilter.ValueHiddenFieldValor.ToString() != "Intervalo")
            {
                if (string.IsNullOrEmpty(RVFilter.FechaCOVEFinal.ToString()))
                {
                    fields.Add("FechaCOVEFinal", null);
                }
                else
                {
                    fields.Add("FechaCOVEFinal", RVFilter.FechaCOVEFinal.ToString());
                }
            }
            else
            {
                fields.Add("FechaCOVEFinal", null);
            }
            if (RVFilter.ValueHiddenFieldValor.ToString() != "Intervalo")
            {
                if (string.IsNullOrEmpty(RVFilter.FechaRemesaInicial.ToString()))
                {
                    fields.Add("FechaRemesaInicial", null);
                }
                else
                {
                    fields.Add("FechaRemesaInicial", RVFilter.FechaRemesaInicial.ToString());
                }
            }
            else
            {
                fields.Add("FechaRemesaInicial", null);
            }
            if (RVFilter.ValueHiddenFieldValor.ToString() != "Intervalo")
            {
                if (string.IsNullOrEmpty(RVFilter.FechaRemesaFinal.ToString()))
                {
                    fields.Add("FechaRemesaFinal", null);
                }
                else
                {
                    fields.Add("FechaRemesaFinal", RVFilter.FechaRemesaFinal.ToString());
                }
            }
            else
            {
                fields.Add("FechaRemesaFinal", null);
            }
            // Both branches add the same two values, so TipoFecha and Intervalo reach the query
            // whatever mode the hidden field is in.
            if (RVFilter.ValueHiddenFieldValor.ToString() == "Intervalo")
            {
                fields.Add("TipoFecha", RVFilter.TipoFecha.ToString());
                fields.Add("Intervalo", RVFilter.Intervalo.ToString());
            }
            else
            {
                fields.Add("TipoFecha", RVFilter.TipoFecha.ToString());
                fields.Add("Intervalo", RVFilter.Intervalo.ToString());
            }
            if (string.IsNullOrEmpty(RVFilter.Pedimento.ToString()))
            {
                fields.Add("Pedimento", null);
            }
            else
            {
                fields.Add("Pedimento", RVFilter.Pedimento.ToString());
            }

            // Aduana is tested for null itself, not for an empty string. A non-null value is
            // stored as its string form.
            if (RVFilter.Aduana == null)
            {
                fields.Add("Aduana", null);
            }
            else
            {
                fields.Add("Aduana", RVFilter.Aduana.ToString());
            }
            // Culture and the Setup flag ("sep") go through unchanged. GenerateDataSource sends
            // them as @Culture and the bit parameter @SetUp.
            fields.Add("Culture", li.Culture.ToString());
            fields.Add("sep", RVFilter.Setup);

            // GenerateDataSource never reads this key, so it only travels with the dictionary to
            // whatever else receives these field values.
            fields.Add("FlagToPrintInScreen", AbstractReport1.SelectedFormat);
            return fields;
        }
        /// <summary>
        /// Returns the English title when the shared login's culture equals "en-US", and the
        /// Spanish title for every other culture.
        /// </summary>
        public static string GetReportTitle()
        {
            if (li.Culture.Equals("en-US"))
            { return "Remittance report"; }
            else
            {
                return "Reporte Remesas";
            }
        }
        public static string GetReportVirtualPath()
        {
            // App-relative path of the RDLC report definition. Its dataset is served by
            // GenerateDataSource, which renames table 0 to "DataSet1".
            return "~/WEB/Reports/ReporteRemesa.rdlc";
        }
        public static ReportFormat[] GetAvailableFormats()
        {
            // Only Preview and Html are offered; Html is also the default below.
            return new ReportFormat[] { ReportFormat.Preview, ReportFormat.Html };
        }
        public static ReportFormat GetDefaultFormat()
        {
            return ReportFormat.Html;
        }

        /// <summary>
        /// Maps the field dictionary onto a fixed, ordered array of SQL parameters and runs
        /// GetRemesas. Values are assigned by array index, so inserting or reordering an entry in
        /// the array shifts every index used below. Each key read here must be present in the
        /// dictionary, or the indexer throws KeyNotFoundException.
        /// </summary>
        public static DataSet GenerateDataSource(Dictionary<string, object> dic)
        {
            // Parametros
            SqlParameter[] cmdParms = new SqlParameter[] {
                new SqlParameter("@IdCompany", SqlDbType.Int),
                new SqlParameter("@OperationType", SqlDbType.Int),
                new SqlParameter("@IdClavePedimento", SqlDbType.Int),
                new SqlParameter("@Factura", SqlDbType.VarChar),
                new SqlParameter("@FechaAperturaInicial", SqlDbType.VarChar),
                new SqlParameter("@FechaFacturaInicial", SqlDbType.VarChar),
                new SqlParameter("@FechaFacturaFinal", SqlDbType.VarChar),
                new SqlParameter("@FechaAperturaFinal", SqlDbType.VarChar),
                new SqlParameter("@FechaPagoInicial", SqlDbType.VarChar),
                new SqlParameter("@FechaPagoFinal", SqlDbType.VarChar),
                new SqlParameter("@COVE", SqlDbType.VarChar),
                new SqlParameter("@FechaCOVEInicial", SqlDbType.VarChar),
                new SqlParameter("@FechaCOVEFinal", SqlDbType.VarChar),
                new SqlParameter("@Remesa", SqlDbType.Int),
                new SqlParameter("@FechaRemesaInicial", SqlDbType.VarChar),
                new SqlParameter("@FechaRemesaFinal", SqlDbType.VarChar),
                new SqlParameter("@Tipo", SqlDbType.VarChar),
                new SqlParameter("@Intervalo", SqlDbType.VarChar),
                new SqlParameter("@Patente", SqlDbType.VarChar),
                new SqlParameter("@Aduana", SqlDbType.VarChar),
                new SqlParameter("@IdEntity", SqlDbType.Int),
                new SqlParameter("@Culture", SqlDbType.VarChar),
                new SqlParameter("@SetUp", SqlDbType.Bit),
                new SqlParameter("@Pedimento", SqlDbType.VarChar)
            };

            //Datos
            CultureInfo invC = CultureInfo.InvariantCulture;
            // The company identifier is converted to text here while the parameter is declared
            // Int. The value is held as given on the parameter object.
            cmdParms[0].Value = dic["Company"].ToString();
            cmdParms[1].Value = dic["Operacion"];
            cmdParms[2].Value = dic["ClavePedimento"];
            cmdParms[3].Value = dic["Factura"];
            // Each date key follows the same rule. Null stays null, so the bound is not applied.
            // Otherwise the text is parsed with Convert.ToDateTime, which uses the current
            // culture, and reformatted as a four-digit year, two-digit month and two-digit day
            // with no separators. A value the current culture cannot parse throws FormatException
            // here.
            if (dic["FechaFacturaInicial"] == null)
            {
                cmdParms[5].Value = dic["FechaFacturaInicial"];
            }
            else
            {
                // Index 5 is @FechaFacturaInicial. Each date's array slot has to be checked
                // against the declaration list, because the assignments here are not in
                // declaration order.
                cmdParms[5].Value = Convert.ToDateTime((dic["FechaFacturaInicial"])).ToString("yyyyMMdd");
            }
            // Index 4 is @FechaAperturaInicial, filled after index 5.
            if (dic["FechaAperturaInicial"] == null)
            {
                cmdParms[4].Value = dic["FechaAperturaInicial"];
            }
            else
            {
                cmdParms[4].Value = Convert.ToDateTime((dic["FechaAperturaInicial"])).ToString("yyyyMMdd"); ;
            }
            if (dic["FechaFacturaFinal"] == null)
            {
                cmdParms[6].Value = dic["FechaFacturaFinal"];
            }
            else
            {
                cmdParms[6].Value = Convert.ToDateTime((dic["FechaFacturaFinal"])).ToString("yyyyMMdd"); ;
            }
            if (dic["FechaAperturaFinal"] == null)
            {
                cmdParms[7].Value = dic["FechaAperturaFinal"];
            }
            else
            {
                cmdParms[7].Value = Convert.ToDateTime((dic["FechaAperturaFinal"])).ToString("yyyyMMdd"); ;
            }
            if (dic["FechaPagoInicial"] == null)
            {
                cmdParms[8].Value = dic["FechaPagoInicial"];
            }
            else
            {
                cmdParms[8].Value = Convert.ToDateTime((dic["FechaPagoInicial"])).ToString("yyyyMMdd");
            }
            if (dic["FechaPagoFinal"] == null)
            {
                cmdParms[9].Value = dic["FechaPagoFinal"];
            }
            else
            {
                cmdParms[9].Value = Convert.ToDateTime((dic["FechaPagoFinal"])).ToString("yyyyMMdd"); ;
            }
            // COVE is copied as given, null when the filter was blank.
            cmdParms[10].Value = dic["COVE"];
            if (dic["FechaCOVEInicial"] == null)
            {
                cmdParms[11].Value = dic["FechaCOVEInicial"];
            }
            else
            {
                cmdParms[11].Value = Convert.ToDateTime((dic["FechaCOVEInicial"])).ToString("yyyyMMdd"); ;
            }
            if (dic["FechaCOVEFinal"] == null)
            {
                cmdParms[12].Value = dic["FechaCOVEFinal"];
            }
            else
            {
                cmdParms[12].Value = Convert.ToDateTime((dic["FechaCOVEFinal"])).ToString("yyyyMMdd"); ;
            }
            // The remittance number goes to the Int parameter @Remesa, or null when it was
            // negative or absent.
            cmdParms[13].Value = dic["Remesa"];
            if (dic["FechaRemesaInicial"] == null)
            {
                cmdParms[14].Value = dic["FechaRemesaInicial"];
            }
            else
            {
                cmdParms[14].Value = Convert.ToDateTime((dic["FechaRemesaInicial"])).ToString("yyyyMMdd"); ;
            }
            if (dic["FechaRemesaFinal"] == null)
            {
                cmdParms[15].Value = dic["FechaRemesaFinal"];
            }
            else
            {
                cmdParms[15].Value = Convert.ToDateTime((dic["FechaRemesaFinal"])).ToString("yyyyMMdd"); ;
            }
            // Index 18 is @Patente. Indices 16 and 17 are filled after it, from TipoFecha and
            // Intervalo.
            cmdParms[18].Value = dic["Patente"];
            // Unlike the other filters, @Aduana is assigned only when a value exists. A null
            // Aduana leaves the parameter as constructed, with no value set.
            if (dic["Aduana"] != null)
            {
                cmdParms[19].Value = dic["Aduana"];
            }
            // Index 16, @Tipo, receives the date type code and index 17, @Intervalo, the interval
            // code. Each is kept null when absent and converted to text otherwise.
            if (dic["TipoFecha"] == null)
            {
                cmdParms[16].Value = dic["TipoFecha"];
            }
            else
            {
                cmdParms[16].Value = dic["TipoFecha"].ToString();
            }
            if (dic["Intervalo"] == null)
            {
                cmdParms[17].Value = dic["Intervalo"];
            }
            else
            {
                cmdParms[17].Value = dic["Intervalo"].ToString();
            }
            // Index 21 is @Culture and index 22 is the @SetUp bit taken from "sep". In
            // GenerarReporteDefault that value is the integer 1.
            cmdParms[21].Value = dic["Culture"].ToString();
            cmdParms[22].Value = dic["sep"];
            // The last slot, @Pedimento, takes the pedimento text or null.
            cmdParms[23].Value = dic["Pedimento"];

            // Ejecucion
            DataSet ds = MELTEMEX.SupplyTrack.Clases.clsPedimentos.GetRemesas(ApplicationSettings.ConnectionString.ToString(), cmdParms);
            // The first table is renamed "DataSet1", so anything that looks the table up by that
            // name finds it. Callers that use Tables[0], Tables[1] and Tables[2] by index are
            // unaffected, but they rely on GetRemesas returning at least three tables.
            ds.Tables[0].TableName = "DataSet1";
            return ds;
        }
        /// <summary>
        /// Builds the localized label values for the report definition from the SupplyTrack
        /// resource strings, so the labels follow the current UI culture. The incoming dictionary
        /// is not read.
        /// </summary>
        public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> dic)
        {
            return new Dictionary<string, object>
            {
                { "lblPlant", Resources.SupplyTrack.Plant }, // Planta remitente de la mercancia
                { "lblTypeOperation", Resources.SupplyTrack.TypeOperation }, // Tipo operación
                { "lblClaveDocumento", Resources.SupplyTrack.ClaveDocumento }, // Cve. pedimento
                { "lblInvoices", Resources.SupplyTrack.Invoices }, // Facturas
                { "lblDateBIll", Resources.SupplyTrack.DateBIll }, // Fec. facturas
                { "lblCoveCode", Resources.SupplyTrack.CoveCode }, // COVE
                { "lblDateCOVE", Resources.SupplyTrack.DateCOVE }, // Fec. COVE
                { "lblRemesasNumber", Resources.SupplyTrack.RemesasNumber}, // No. Remesa
                { "lblDateRemesa", Resources.SupplyTrack.DateRemesa }, // Fec. Rem
                { "lblAduana", Resources.SupplyTrack.Aduana }, // Aduana
                { "lblPatent", Resources.SupplyTrack.Patent }, // Patente
                { "lblEntityDispatch", Resources.SupplyTrack.EntityDispatch }, // Ent. Desp
                { "lblPediment", Resources.SupplyTrack.Pediment }, // Pedimento
                { "lblOpenDate", Resources.SupplyTrack.OpenDate}, // F. Apertura
                { "lblFechaPago", Resources.SupplyTrack.FechaPago}, // Fecha de pago
                { "Title", Resources.SupplyTrack.Remittancereport } // Titulo
            };
        }
        /// <summary>
        /// Restores a saved set of field values into the filter control, then runs the query and
        /// fills the chart and grid. Each loop finds one key and passes its value on as text.
        /// Convert.ToString turns a null value into an empty string, so a cleared filter is
        /// restored as blank, and a missing key simply skips that setter.
        /// </summary>
        public override void ConfigureScreenReport(Dictionary<string, object> fields)
        {
            // The filter lists are loaded before any selected value is applied below.
            RVFilter.CargarCombos();

            foreach (KeyValuePair<string, object> valor in fields)
            {
                if (valor.Key == "Intervalo")
                {
                    // The break stops the scan at the first match; dictionary keys are unique, so
                    // this only saves the remaining iterations.
                    RVFilter.ddIntervaloSelectedValue(Convert.ToString(valor.Value));
                    break;
                }
            }
            foreach (KeyValuePair<string, object> valor in fields)
            {
                if (valor.Key == "Patente")
                {
                    RVFilter.PatenteSelectedValue(Convert.ToString(valor.Value));
                    break;
                }
            }
            foreach (KeyValuePair<string, object> valor in fields)
            {
                if (valor.Key == "TipoFecha")
                {
                    RVFilter.ddTipoFechaSelectedValue(Convert.ToString(valor.Value));
                    break;
                }
            }
            foreach (KeyValuePair<string, object> valor in fields)
            {
                if (valor.Key == "sep")
                {
                    RVFilter.VisibilidadSelectedValue(Convert.ToString(valor.Value));
                    break;
                }
            }
            foreach (KeyValuePair<string, object> valor in fields)
            {
                if (valor.Key == "ClavePedimento")
                {
                    RVFilter.ddlClavePedimentoSelectedValue(Convert.ToString(valor.Value));
                    break;
                }
            }
            foreach (KeyValuePair<string, object> valor in fields)
            {
                if (valor.Key == "Factura")
                {
                    RVFilter.FacturAPedimentoSelectedValue(Convert.ToString(valor.Value));
                    break;
                }
            }
            foreach (KeyValuePair<string, object> valor in fields)
            {
                if (valor.Key == "FechaAperturaInicial")
                {
                    RVFilter.FechaAperturaInicialSelectedValue(Convert.ToString(valor.Value));
                    break;
                }
            }
            foreach (KeyValuePair<string, object> valor in fields)
            {
                if (valor.Key == "FechaFacturaInicial")
                {
                    RVFilter.FechaFacturaInicialSelectedValue(Convert.ToString(valor.Value));
                    break;
                }
            }
            foreach (KeyValuePair<string, object> valor in fields)
            {
                if (valor.Key == "FechaFacturaFinal")
                {
                    RVFilter.FechaFacturaFinalSelectedValue(Convert.ToString(valor.Value));
                    break;
                }
            }
            foreach (KeyValuePair<string, object> valor in fields)
            {
                if (valor.Key == "FechaAperturaFinal")
                {
                    RVFilter.FechaAperturaFinalSelectedValue(Convert.ToString(valor.Value));
                    break;
                }
            }
            foreach (KeyValuePair<string, object> valor in fields)
            {
                if (valor.Key == "FechaAperturaFinal")
                {
                    RVFilter.FechaAperturaFinalSelectedValue(Convert.ToString(valor.Value));
                    break;
                }
            }
            foreach (KeyValuePair<string, object> valor in fields)
            {
                if (valor.Key == "FechaPagoInicial")
                {
                    RVFilter.FechaPagoInicialSelectedValue(Convert.ToString(valor.Value));
                    break;
                }
            }
            foreach (KeyValuePair<string, object> valor in fields)
            {
                if (valor.Key == "FechaPagoFinal")
                {
                    RVFilter.FechaRemesaFinalSelectedValue(Convert.ToString(valor.Value));
                    break;
                }
            }
            foreach (KeyValuePair<string, object> valor in fields)
            {
                if (valor.Key == "FechaCOVEInicial")
                {
                    RVFilter.FechaCOVEInicialSelectedValue(Convert.ToString(valor.Value));
                    break;
                }
            }
            foreach (KeyValuePair<string, object> valor in fields)
            {
                if (valor.Key == "FechaCOVEFinal")
                {
                    RVFilter.FechaCOVEFinalSelectedValue(Convert.ToString(valor.Value));
                    break;
                }
            }
            foreach (KeyValuePair<string, object> valor in fields)
            {
                if (valor.Key == "FechaRemesaInicial")
                {
                    RVFilter.FechaRemesaInicialSelectedValue(Convert.ToString(valor.Value));
                    break;
                }
            }
            foreach (KeyValuePair<string, object> valor in fields)
            {
                if (valor.Key == "ValueHiddenFieldSelectedValue")
                {
                    RVFilter.ValueHiddenFieldSelectedValue(Convert.ToString(valor.Value));
                    break;
                }
            }
            foreach (KeyValuePair<string, object> valor in fields)
            {
                if (valor.Key == "FechaRemesaFinal")
                {
                    RVFilter.FechaRemesaFinalSelectedValue(Convert.ToString(valor.Value));
                    break;
                }
            }
            foreach (KeyValuePair<string, object> valor in fields)
            {
                if (valor.Key == "COVE")
                {
                    RVFilter.COVESelectedValue(Convert.ToString(valor.Value));
                    break;
                }
            }
            foreach (KeyValuePair<string, object> valor in fields)
            {
                if (valor.Key == "Pedimento")
                {
                    RVFilter.PedimentoSelectedValue(Convert.ToString(valor.Value));
                    break;
                }
            }

            foreach (KeyValuePair<string, object> valor in fields)
            {
                if (valor.Key == "Remesa")
                {
                    RVFilter.RemesasSelectedValue(Convert.ToString(valor.Value));
                    break;
                }
            }
            foreach (KeyValuePair<string, object> valor in fields)
            {
                if (valor.Key == "Aduana")
                {
                    RVFilter.AduanaSelectedValue(Convert.ToString(valor.Value));
                    break;
                }
            }
            foreach (KeyValuePair<string, object> valor in fields)
            {
                if (valor.Key == "Operacion")
                {
                    RVFilter.SelectedOperacion(Convert.ToString(valor.Value));
                    break;
                }
            }
            // After every value has been pushed into the filter, recuperDato runs, and then the
            // query uses the original dictionary, not values re-read from the filter.
            RVFilter.recuperDato();
            DataSet ds = GenerateDataSource(fields);
            // Table 1 holds the import counts and table 2 the export counts. Each row is expected
            // to carry a "Mes" column for the X value and a "conteo" column for the Y value, as
            // the DataBind calls below require.
            DataTable importacion = ds.Tables[1];
            DataTable exportacion = ds.Tables[2];

            Dundas.Charting.WebControl.SeriesChartType type = Dundas.Charting.WebControl.SeriesChartType.Point;
            // The initial Point value is replaced at once, so both series are drawn as columns.
            type = Dundas.Charting.WebControl.SeriesChartType.Column;
            // The import series is blue with a dark slate border, and is placed in the chart area
            // and legend named "Default". These names must exist on Chart1 for the series to show.
            Dundas.Charting.WebControl.Series series1 = new Dundas.Charting.WebControl.Series();
            series1.Type = type;
            series1.CustomAttributes = "DrawingStyle=LightToDark";
            series1.ChartArea = "Default";
            series1.Legend = "Default";
            series1.CustomAttributes = "DrawingStyle=LightToDark";
            series1.ChartArea = "Default";
            series1.Legend = "Default";
            series1.Name = Resources.SupplyTrack.Import;
            series1.BorderColor = Color.DarkSlateGray;
            series1.Color = Color.Blue;
            Dundas.Charting.WebControl.Series series2 = new Dundas.Charting.WebControl.Series();
            // Each row of the import table becomes one column point: month on X and count on Y.
            series1.Points.DataBind(importacion.Rows, "Mes", "conteo", null);
            series2.Type = type;
            series2.CustomAttributes = "DrawingStyle=LightToDark";
            series2.ChartArea = "Default";
            series2.Legend = "Default";
            series2.Name = Resources.SupplyTrack.Export;
            series2.BorderColor = Color.DarkSlateGray;
            series2.Color = Color.Red;

            // The export series is bound the same way from table 2 and drawn in red, so the two
            // series sit side by side per month.
            series2.Points.DataBind(exportacion.Rows, "Mes", "conteo", null);

            // The series are added to Chart1 on every call of this method.
            Chart1.Series.Add(series1);
            Chart1.Series.Add(series2);

            // The grid shows the detail rows from table 0 of the same query the chart used.
            grdRemesas.DataSource = ds.Tables[0];
            grdRemesas.DataBind();
        }
        /// <summary>
        /// Builds the initial report without user input. It reads the company's saved date type and
        /// interval for remittances, fills every filter key with null except those two and the
        /// fixed values, then queries, draws the chart and binds the grid. Its dictionary must
        /// contain every key GenerateDataSource indexes, or the first page load throws.
        /// </summary>
        public void GenerarReporteDefault()
        {
            Settings setting = new SupplyTrack.Objects.Settings();
            SettingsBLL SettingBll = new SettingsBLL(li);

            setting.IdCompany = li.IdCompany;
            // The settings row is looked up by the logged-in company, and its IntervaloFechaRemesa
            // and TipoFechaRemesa identifiers drive the default range.
            setting = SettingBll.SelectTipoFechaIntervalo(setting);

            IntervaloFechaReportes intervalo = new SupplyTrack.Objects.IntervaloFechaReportes();
            TiposFechaReportes tipo = new SupplyTrack.Objects.TiposFechaReportes();
            IntervaloFechaReportesBLL IntervaloBLL = new IntervaloFechaReportesBLL(li);
            TiposFechaReportesBLL TipoBLL = new TiposFechaReportesBLL(li);

            intervalo.IdIntervalo = setting.IntervaloFechaRemesa;
            // The object returned by Select replaces the one created above. If no interval is
            // found it is null, and the code below sends a null interval.
            intervalo = IntervaloBLL.Select(setting.IntervaloFechaRemesa);
            tipo = TipoBLL.Select(setting.TipoFechaRemesa);

            // The filter lists are loaded and read here, but the dictionary below is built from
            // constants and settings, not from the filter values.
            RVFilter.CargarCombos();
            RVFilter.GetFields();
            Dictionary<string, object> _funciones = new Dictionary<string, object>();
            _funciones.Add("Operacion", null);
            _funciones.Add("ClavePedimento", null);
            _funciones.Add("Remesa", null);
            _funciones.Add("Factura", null);
            _funciones.Add("COVE", null);
            _funciones.Add("FechaAperturaInicial", null);
            _funciones.Add("FechaFacturaInicial", null);
            _funciones.Add("FechaFacturaFinal", null);
            _funciones.Add("FechaAperturaFinal", null);
            _funciones.Add("FechaPagoInicial", null);
            _funciones.Add("FechaPagoFinal", null);
            _funciones.Add("FechaCOVEInicial", null);
            _funciones.Add("FechaCOVEFinal", null);
            _funciones.Add("FechaRemesaInicial", null);
            _funciones.Add("FechaRemesaFinal", null);
            _funciones.Add("Aduana", null);
            _funciones.Add("Patente", null);
            // The interval code is sent as text when the setting resolves to a row, otherwise
            // null. The date type code follows the same rule below.
            if (intervalo == null)
            {
                _funciones.Add("Intervalo", null);
            }
            else
            {
                _funciones.Add("Intervalo", intervalo.CodigoIntervalo.ToString());
            }

            if (tipo == null)
            {
                _funciones.Add("TipoFecha", null);
            }
            else
            {
                _funciones.Add("TipoFecha", tipo.Codigo.ToString());
            }
            // "sep" becomes the @SetUp bit; 1 turns it on for the default report.
            _funciones.Add("sep", 1);
            _funciones.Add("Company", li.IdCompany);
            _funciones.Add("Culture", li.Culture.ToString());
            _funciones.Add("Pedimento", null);

            // The same data path as the filter-driven report, so the default view and a filtered
            // view differ only in the dictionary values.
            DataSet ds = GenerateDataSource(_funciones);

            // The default report expects the same shape: table 1 for imports, table 2 for exports,
            // each with "Mes" and "conteo" columns.
            DataTable importacion = ds.Tables[1];
            DataTable exportacion = ds.Tables[2];

            Dundas.Charting.WebControl.SeriesChartType type = Dundas.Charting.WebControl.SeriesChartType.Point;
            type = Dundas.Charting.WebControl.SeriesChartType.Column;
            Dundas.Charting.WebControl.Series series1 = new Dundas.Charting.WebControl.Series();
            series1.Type = type;
            series1.CustomAttributes = "DrawingStyle=LightToDark";
            series1.ChartArea = "Default";
            series1.Legend = "Default";
            series1.CustomAttributes = "DrawingStyle=LightToDark";
            series1.ChartArea = "Default";
            series1.Legend = "Default";
            series1.Name = Resources.SupplyTrack.Import;
            series1.BorderColor = Color.DarkSlateGray;
            series1.Color = Color.Blue;

            // Points are bound as soon as series1 is configured. The configuration matches
            // ConfigureScreenReport's, so both views look alike.
            series1.Points.DataBind(importacion.Rows, "Mes", "conteo", null);

            Dundas.Charting.WebControl.Series series2 = new Dundas.Charting.WebControl.Series();
            series2.Type = type;
            series2.CustomAttributes = "DrawingStyle=LightToDark";
            series2.ChartArea = "Default";
            series2.Legend = "Default";
            series2.Name = Resources.SupplyTrack.Export;
            series2.BorderColor = Color.DarkSlateGray;
            series2.Color = Color.Red;
            series2.Points.DataBind(exportacion.Rows, "Mes", "conteo", null);

            Chart1.Series.Add(series1);
            Chart1.Series.Add(series2);

            // The detail table is stored in ViewState before it is bound to the grid.
            ViewState["GVReporte"] = ds.Tables[0];
            grdRemesas.DataSource = ds.Tables[0];
            grdRemesas.DataBind();
        }

        /// <summary>
        /// Reads the login object stored in session under "objLoginInfo". It does not touch the
        /// static field, and it returns null when the session has no such entry, since casting null
        /// to the class yields null.
        /// </summary>
        public static LoginInfo getLoginInfo()
        {
            LoginInfo li = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
            return li;
        }
    }
}
