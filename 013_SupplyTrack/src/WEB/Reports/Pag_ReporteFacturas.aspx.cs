/*
 * Runs a filtered invoice report page for either purchase or sales invoices, chosen by the
 * "Compra" query-string value that ends up in the static Purchase field. On the first plain
 * request, Page_Load checks the matching role. If the company has a default date interval for that
 * kind, it runs the query at once. GetFieldValues gathers the filter control's values into a keyed
 * dictionary, GenerateDataSource turns that dictionary into 44 SQL parameters and fetches a
 * DataSet, and LoadGridView binds its first table to the grid. ConfigureScreenReport takes a saved
 * dictionary instead, writes it back into the filter and runs the same query. Several static
 * members read the shared static Purchase and li, so Purchase must be set before the title,
 * captions or grid header are produced.
 */
using System;
using System.Collections.Generic;
using Resources;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using MELTEMEX.SupplyTrack.Clases;
using System.Data.SqlClient;
using MELTEMEX.SupplyTrack.Inventarios;
using System.Web.UI.HtmlControls;
using SupplyTrack.Controls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using AjaxControlToolkit;
using SupplyTrack.WEB.Controls;
using SupplyTrack.Tools;
using System.Security.Cryptography;

namespace SupplyTrack.WEB.Reports
{
    public partial class Pag_ReporteFacturas : SupplyTrack.Controls.ReportPage
    {
        #region Atributos
        /// <summary>
        /// Holds the filter's AdvancedSearch value for the current request. Page_Load copies it
        /// after RFFilter.GetFields, and paging resets it to "0" before requerying. GetFieldValues
        /// passes it on under the "AdvancedSearch" key. As an instance field it starts at "0" on
        /// every request.
        /// </summary>
        public string busquedaAvanzada = "0";
        /// <summary>
        /// Static login info captured when the type is first initialized. GetFieldValues replaces
        /// it with LoginInfo.CurrentLoginInfo on each call. GetReportTitle, the settings lookup in
        /// Page_Load and GenerateDataSource use whatever value it holds at that moment.
        /// </summary>
        private static LoginInfo li = LoginInfo.CurrentLoginInfo;
        /// <summary>
        /// Static copy of the "Compra" query-string value. It is first read when the type is
        /// initialized and read again at the start of every Page_Load; a missing value gives null.
        /// </summary>
        public static string Compra = Compra = System.Web.HttpContext.Current.Request.QueryString["Compra"];
        /// <summary>
        /// Selects between purchase and sales for the title, the caption parameters, the grid
        /// header and the "Compra" query parameter: "1" picks the purchase wording and "0" the
        /// sales wording. Page_Load sets it through ViewState on the first request, and
        /// GetReportTitle sets it from the query string whenever "fields" is absent. Postbacks keep
        /// its last assigned value.
        /// </summary>
        public static string Purchase = "0";
        #endregion
        #region Eventos
        /// <summary>
        /// Runs on every request. The role checks, the filter reset and the optional first query
        /// happen only on a first GET with no "fields" query-string value; postbacks just re-read
        /// the filter and refresh Compra and the advanced-search flag.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            
                // Compra is re-read on every request, postbacks included, but it flows into
                // Purchase only on the first-request path below.
                Compra = System.Web.HttpContext.Current.Request.QueryString["Compra"];
                // The advanced-search flag is taken from RFFilter only after GetFields has run,
                // the same order GetFieldValues follows.
                RFFilter.GetFields();
                busquedaAvanzada = RFFilter.AdvancedSearch;
                SecurityBLL securityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                // With a "fields" value present, or on a postback, this whole block is skipped, so
                // no role check, filter reset or default query runs.
                if (!Page.IsPostBack && Request.QueryString["fields"] == null)
                {
                    //Valida permisos
                    ViewState["Purchase"] = Compra;

                    // The value round-trips through ViewState["Purchase"] into the static
                    // Purchase, which later code reads. ViewState was just set from Compra, so
                    // Purchase equals the current query-string value here.
                    Purchase = (string)ViewState["Purchase"];
                    // Role "1685" is required for purchase ("1") and role "1686" for sales ("0").
                    // Any other value, including a missing query string, passes both checks.
                    // Response.Redirect with one argument ends the response, so nothing below runs
                    // for a denied user.
                    if (!securityBLL.IsInRole("1685") && Purchase == "1")
                        Response.Redirect("~/formas/noacceso.aspx");
                    if (!securityBLL.IsInRole("1686") && Purchase == "0")
                        Response.Redirect("~/formas/noacceso.aspx");

                    // The order here is LlenadoControles, then limpiar, then the default interval,
                    // so the interval is the last value written into the filter before the first
                    // query.
                    RFFilter.LlenadoControles();
                    RFFilter.limpiar();
                    // Settings are looked up for the company of the session's login from
                    // getLoginInfo, while SettingsBLL itself is built with the static li. The
                    // returned object's interval defaults decide whether a first query runs.
                    Settings setti = new Settings();
                    setti.IdCompany = getLoginInfo().IdCompany;
                    SettingsBLL settBLL = new SettingsBLL(li);
                    setti = settBLL.SelectTipoFechaIntervalo(setti);
                    // valor del intervalo purchase
                    if (Purchase == "1" && setti.IntervalDefaultPurchaseInvoice != null && setti.IntervalDefaultPurchaseInvoice != "-1")
                    {
                        // Reached only for purchase with a purchase default that is neither null
                        // nor "-1". The default goes into the interval list and the grid is loaded
                        // right away; otherwise the first view shows an unbound grid.
                        RFFilter.ddlFechaIntervaloValue(setti.IntervalDefaultPurchaseInvoice);
                        
                        LoadGridView();
                        
                    }
                    // valor del intervalo sale
                    if (Purchase == "0" && setti.IntervalDefaultSalesInvoice != null && setti.IntervalDefaultSalesInvoice != "-1")
                    {
                        // Same as above for sales ("0") with the sales default. At most one of the
                        // two branches runs, because Purchase cannot be both "1" and "0".
                        RFFilter.ddlFechaIntervaloValue(setti.IntervalDefaultSalesInvoice);
                        LoadGridView();
                    }

                }
            
        }
        /// <summary>
        /// Handles the grid's page change by setting the new page index. When no "fields" value is
        /// in the query string, it requeries from the current filter values with the
        /// advanced-search flag reset to "0". With "fields" present no query runs, and the grid is
        /// rebound from whatever data source it currently holds.
        /// </summary>
        public void indexChangingFacturas(object sender, GridViewPageEventArgs e)
        {
            grdFacturas.PageIndex = e.NewPageIndex;
            if (Request.QueryString["fields"] == null)
            {
                busquedaAvanzada = "0";
                LoadGridView();
            }
            // Runs in both cases, so the header is relabelled and the grid bound even when no
            // requery happened.
            ColumnsNamesGrid();
            grdFacturas.DataBind();
      }
        #endregion
        #region Metodo
        /// <summary>
        /// Resets the filter through RFFilter.limpiar; the grid's contents are not touched.
        /// </summary>
        public override void ClearFields() {
            RFFilter.limpiar();
        }

        /// <summary>
        /// Takes a snapshot of the filter as a dictionary keyed by field name. GenerateDataSource
        /// reads 44 of its 45 keys by indexer, all except FlagToPrintInScreen, so each of those
        /// must be present. ConfigureScreenReport can restore the filter from the same dictionary.
        /// </summary>
        public override Dictionary<string, object> GetFieldValues(ReportFormat format) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // li is refreshed on each call, which also changes the static value that
            // GetReportTitle and GenerateDataSource read later.
            li = LoginInfo.CurrentLoginInfo;
            SecurityBLL securityBLL = new SecurityBLL(li);

            // GetFields runs before any RFFilter property is read, the same order Page_Load
            // follows.
            RFFilter.GetFields();
            parameters.Add("AdvancedSearch", busquedaAvanzada);
            parameters.Add("IntervalDefaultInvoice", RFFilter.IntervalDefaultInvoice);
            parameters.Add("NumeroFactura", RFFilter.NumeroFactura);
            parameters.Add("Cove", RFFilter.Cove);
            parameters.Add("IdProveedor",RFFilter.IdProveedor);
            parameters.Add("Proveedor", RFFilter.Proveedor);
            parameters.Add("IdCliente",RFFilter.IdCliente);
            parameters.Add("Cliente", RFFilter.Cliente);
            parameters.Add("IdEnviadoPor", RFFilter.IdEnviadoPor);
            parameters.Add("EnviadoPor", RFFilter.EnviadoPor);
            parameters.Add("IdEnviadoA",RFFilter.IdEnviadoA);
            parameters.Add("EnviadoA", RFFilter.EnviadoA);
            parameters.Add("Estatus",RFFilter.Estatus);
            parameters.Add("NumeroParte", RFFilter.NumeroParte);
            parameters.Add("CoveInicial",RFFilter.CoveInicial);
            parameters.Add("CoveFinal",RFFilter.CoveFinal);
            parameters.Add("FacturaInicial",RFFilter.FacturaInicial);
            parameters.Add("FacturaFinal",RFFilter.FacturaFinal);
            parameters.Add("FacturasPedimentos",RFFilter.FacturasPedimentos);
            parameters.Add("NumeroPedimento", RFFilter.NumeroPedimento);
            parameters.Add("Patente",RFFilter.Patente);
            parameters.Add("AduanaDespacho",RFFilter.AduanaDespacho);
            parameters.Add("AduanaES",RFFilter.AduanaES);
            parameters.Add("IdTransportista",RFFilter.IdTransportista);
            parameters.Add("Transportista",RFFilter.Transportista);
            parameters.Add("Contenedor", RFFilter.Contenedor);
            parameters.Add("IdTransporteEntrada", RFFilter.IdTransporteEntrada);
            parameters.Add("IdTransporteSalida", RFFilter.IdTransporteSalida);
            parameters.Add("Regimen", RFFilter.Regimen);
            parameters.Add("ClavePedimento",RFFilter.ClavePedimento);
            parameters.Add("TipoPedimento",RFFilter.TipoPedimento);
            parameters.Add("PagoInicial",RFFilter.PagoInicial);
            parameters.Add("PagoFinal",RFFilter.PagoFinal);
            parameters.Add("AperturaInicial",RFFilter.AperturaInicial);
            parameters.Add("AperturaFinal",RFFilter.AperturaFinal);
            parameters.Add("ValidacionInicial",RFFilter.ValidacionInicial);
            parameters.Add("ValidacionFinal",RFFilter.ValidacionFinal);
            parameters.Add("RemesaInicial",RFFilter.RemesaInicial);
            parameters.Add("RemesaFinal",RFFilter.RemesaFinal);
            parameters.Add("FlagToPrintInScreen", AbstractReport1.SelectedFormat);//Validara si el reporte se podra imprimir en pantalla
            parameters.Add("IdCompany",li.IdCompany);
            // Session["Tipo"] and Session["IdEntidad"] must be set, or ToString throws
            // NullReferenceException. GenerateDataSource later compares the type with "C" to pick
            // the entity filter.
            parameters.Add("TipoSession", Session["Tipo"].ToString());
            parameters.Add("IdEntidad", Session["IdEntidad"].ToString());
            parameters.Add("Cultura", li.Culture);
            // Purchase is sent as "Compra", so the query uses the static value last set by
            // Page_Load or GetReportTitle rather than the current query string.
            parameters.Add("Compra", Purchase);

            return parameters;
        }
        #endregion

        #region EVENTO DE ESTATICOS

        /// <summary>
        /// Static, so it reads the query string through HttpContext.Current. Without a "fields"
        /// value it first overwrites Purchase with the "Compra" query-string value; with one,
        /// Purchase keeps its current value. The cultures "en-US" and "es-MX" each map "1" and "0"
        /// to a purchase or sales title; any other culture or Purchase value yields an empty
        /// string. Example: culture "es-MX" and Compra "0" give "Reporte de Facturas de Venta".
        /// </summary>
        public static string GetReportTitle() {
            if (System.Web.HttpContext.Current.Request.QueryString["fields"] == null)
            {
                Purchase = System.Web.HttpContext.Current.Request.QueryString["Compra"];
            }
            // The culture comes from the static li, which is either the login captured at type
            // initialization or the one from the last GetFieldValues call.
            if (li.Culture == "en-US")
            {
                if (Purchase == "1")

                    return "Purchase Invoices Report";
                else if (Purchase == "0")
                    return "Sales Invoices Report";

                return "";
            }
            else if (li.Culture == "es-MX")
            {
                if (Purchase == "1")

                    return "Reporte de Facturas de Compra";
                else if (Purchase == "0")
                    return "Reporte de Facturas de Venta";

                return "";
            }
            return "";
        }

        /// <summary>
        /// Application-relative path, marked by the "~" prefix, of the RDLC report definition for
        /// this report.
        /// </summary>
        public static string GetReportVirtualPath() {
            return "~/WEB/Reports/ReporteFacturas.rdlc";
        }

        /// <summary>
        /// Only HTML and Excel are offered, with Excel as the default below; LoadGridView also asks
        /// for values with ReportFormat.Excel.
        /// </summary>
        public static ReportFormat[] GetAvailableFormats() {
            return new ReportFormat[] { ReportFormat.Html, ReportFormat.Excel };
        }

        public static ReportFormat GetDefaultFormat() {
            return ReportFormat.Excel;
        }

        /// <summary>
        /// Maps a field dictionary, live or saved, onto 44 positional SqlParameters and runs
        /// clsFacturas.GetReporteFacturas with them. Each key is read with the indexer, so a
        /// missing key throws KeyNotFoundException. Date bounds are rewritten as "yyyyMMdd"
        /// strings, the five name texts are cut at '/', and the entity id depends on the session
        /// type. Other values pass through unchanged, null included.
        /// </summary>
        public static DataSet GenerateDataSource(Dictionary<string, object> dic)
        {
            LogActionBLL logBll = new LogActionBLL(li);
            // Array size and indexes must stay in step: 44 slots, numbered 0 to 43, are declared
            // in this block and filled below by the same index. A new parameter needs both a
            // larger array and an assignment, or its slot stays null in the array passed on.
            SqlParameter[] parameters = new SqlParameter[44];
            parameters[0] = new SqlParameter("@BusquedaAvanzada", SqlDbType.VarChar);
            parameters[1] = new SqlParameter("@NumeroFactura", SqlDbType.VarChar);
            parameters[2] = new SqlParameter("@Cove", SqlDbType.VarChar);
            parameters[3] = new SqlParameter("@IdProveedor", SqlDbType.Int);
            parameters[4] = new SqlParameter("@IdCliente", SqlDbType.Int);
            parameters[5] = new SqlParameter("@IdEnviadoPor", SqlDbType.Int);
            parameters[6] = new SqlParameter("@IdEnviadoA", SqlDbType.Int);
            parameters[7] = new SqlParameter("@Estatus", SqlDbType.VarChar);
            parameters[8] = new SqlParameter("@NumeroParte", SqlDbType.VarChar);
            parameters[9] = new SqlParameter("@CoveInicial", SqlDbType.VarChar);
            parameters[10] = new SqlParameter("@CoveFinal", SqlDbType.VarChar);
            parameters[11] = new SqlParameter("@FacturaInicial", SqlDbType.VarChar);
            parameters[12] = new SqlParameter("@FacturaFinal", SqlDbType.VarChar);
            parameters[13] = new SqlParameter("@FacturasPedimentos", SqlDbType.VarChar);
            parameters[14] = new SqlParameter("@NumeroPedimento", SqlDbType.VarChar);
            parameters[15] = new SqlParameter("@IdPatente", SqlDbType.Int);
            parameters[16] = new SqlParameter("@IdAduanaDespacho", SqlDbType.Int);
            parameters[17] = new SqlParameter("@IdAduanaES", SqlDbType.Int);
            parameters[18] = new SqlParameter("@IdTransportista", SqlDbType.Int);
            parameters[19] = new SqlParameter("@Contenedor", SqlDbType.VarChar);
            parameters[20] = new SqlParameter("@IdTransporteEntrada", SqlDbType.Int);
            parameters[21] = new SqlParameter("@IdTransporteSalida", SqlDbType.Int);
            parameters[22] = new SqlParameter("@IdRegimen", SqlDbType.Int);
            parameters[23] = new SqlParameter("@IdClavePedimento", SqlDbType.Int);
            parameters[24] = new SqlParameter("@TipoPedimento", SqlDbType.VarChar);
            parameters[25] = new SqlParameter("@PagoInicial", SqlDbType.VarChar);
            parameters[26] = new SqlParameter("@PagoFinal", SqlDbType.VarChar);
            parameters[27] = new SqlParameter("@AperturaInicial", SqlDbType.VarChar);
            parameters[28] = new SqlParameter("@AperturaFinal", SqlDbType.VarChar);
            parameters[29] = new SqlParameter("@ValidacionInicial", SqlDbType.VarChar);
            parameters[30] = new SqlParameter("@ValidacionFinal", SqlDbType.VarChar);
            parameters[31] = new SqlParameter("@RemesaInicial", SqlDbType.VarChar);
            parameters[32] = new SqlParameter("@RemesaFinal", SqlDbType.VarChar);
            parameters[33] = new SqlParameter("@IdCompany", SqlDbType.Int);
            parameters[34] = new SqlParameter("@TipoSession", SqlDbType.VarChar);
            parameters[35] = new SqlParameter("@Cultura", SqlDbType.VarChar);
            parameters[36] = new SqlParameter("@Compra", SqlDbType.VarChar);
            parameters[37] = new SqlParameter("@IntervalDefaultInvoice", SqlDbType.VarChar);


            // Slots 38 to 42 carry the typed name texts that go with the id filters in slots 3, 4,
            // 5, 6 and 18; slot 43 carries the entity id.
            parameters[38] = new SqlParameter("@Proveedor", SqlDbType.VarChar);
            parameters[39] = new SqlParameter("@Cliente", SqlDbType.VarChar);
            parameters[40] = new SqlParameter("@EnviadoPor", SqlDbType.VarChar);
            parameters[41] = new SqlParameter("@EnviadoA", SqlDbType.VarChar);
            parameters[42] = new SqlParameter("@Transportista", SqlDbType.VarChar);
            parameters[43] = new SqlParameter("@IdEntidad", SqlDbType.Int);

            // Values are assigned by the same indexes. Patente, AduanaDespacho, AduanaES, Regimen
            // and ClavePedimento fill the parameters whose names carry an "Id" prefix.
            parameters[0].Value = dic["AdvancedSearch"];
            parameters[1].Value = dic["NumeroFactura"];
            parameters[2].Value = dic["Cove"];
            parameters[3].Value = dic["IdProveedor"];
            parameters[4].Value = dic["IdCliente"];
            parameters[5].Value = dic["IdEnviadoPor"];
            parameters[6].Value = dic["IdEnviadoA"];
            parameters[7].Value = dic["Estatus"];
            parameters[8].Value = dic["NumeroParte"];

            // Each date bound follows one pattern: null passes through unchanged, and anything
            // else goes through Convert.ToDateTime and is formatted as eight digits, year then
            // month then day, with no separators. Only null skips the conversion: an empty or
            // unparsable string throws FormatException, and strings are parsed with the current
            // culture's date rules.
            if (dic["CoveInicial"] == null)
            {
                parameters[9].Value = dic["CoveInicial"];
            }
            else
            {
                parameters[9].Value = Convert.ToDateTime(dic["CoveInicial"]).ToString("yyyyMMdd");
            }

            if (dic["CoveFinal"] == null)
            {
                parameters[10].Value = dic["CoveFinal"];
            }
            else
            {
                parameters[10].Value = Convert.ToDateTime(dic["CoveFinal"]).ToString("yyyyMMdd");
            }

            if (dic["FacturaInicial"] == null)
            {
                parameters[11].Value = dic["FacturaInicial"];
            }
            else
            {
                parameters[11].Value = Convert.ToDateTime(dic["FacturaInicial"]).ToString("yyyyMMdd");
            }

            if (dic["FacturaFinal"] == null)
            {
                parameters[12].Value = dic["FacturaFinal"];
            }
            else
            {
                parameters[12].Value = Convert.ToDateTime(dic["FacturaFinal"]).ToString("yyyyMMdd");
            }

            parameters[13].Value = dic["FacturasPedimentos"];
            parameters[14].Value = dic["NumeroPedimento"];
            parameters[15].Value = dic["Patente"];
            parameters[16].Value = dic["AduanaDespacho"];
            parameters[17].Value = dic["AduanaES"];
            parameters[18].Value = dic["IdTransportista"];
            parameters[19].Value = dic["Contenedor"];
            parameters[20].Value = dic["IdTransporteEntrada"];
            parameters[21].Value = dic["IdTransporteSalida"];
            parameters[22].Value = dic["Regimen"];
            parameters[23].Value = dic["ClavePedimento"];
            parameters[24].Value = dic["TipoPedimento"];

            // The Pago, Apertura, Validacion and Remesa bounds below repeat the same
            // null-or-"yyyyMMdd" rule, each pair filling consecutive slots from 25 to 32.
            if (dic["PagoInicial"] == null)
            {
                parameters[25].Value = dic["PagoInicial"];
            }
            else
            {
                parameters[25].Value = Convert.ToDateTime(dic["PagoInicial"]).ToString("yyyyMMdd");
            }


            if (dic["PagoFinal"] == null)
            {
                parameters[26].Value = dic["PagoFinal"];
            }
            else
            {
                parameters[26].Value = Convert.ToDateTime(dic["PagoFinal"]).ToString("yyyyMMdd");
            }

            if (dic["AperturaInicial"] == null)
            {
                parameters[27].Value = dic["AperturaInicial"];
            }
            else
            {
                parameters[27].Value = Convert.ToDateTime(dic["AperturaInicial"]).ToString("yyyyMMdd");
            }

            if (dic["AperturaFinal"] == null)
            {
                parameters[28].Value = dic["AperturaFinal"];
            }
            else
            {
                parameters[28].Value = Convert.ToDateTime(dic["AperturaFinal"]).ToString("yyyyMMdd");
            }


            if (dic["ValidacionInicial"] == null)
            {
                parameters[29].Value = dic["ValidacionInicial"];
            }
            else
            {
                parameters[29].Value = Convert.ToDateTime(dic["ValidacionInicial"]).ToString("yyyyMMdd");
            }

            if (dic["ValidacionFinal"] == null)
            {
                parameters[30].Value = dic["ValidacionFinal"];
            }
            else
            {
                parameters[30].Value = Convert.ToDateTime(dic["ValidacionFinal"]).ToString("yyyyMMdd");
            }

            if (dic["RemesaInicial"] == null)
            {
                parameters[31].Value = dic["RemesaInicial"];
            }
            else
            {
                parameters[31].Value = Convert.ToDateTime(dic["RemesaInicial"]).ToString("yyyyMMdd");
            }

            if (dic["RemesaFinal"] == null)
            {
                parameters[32].Value = dic["RemesaFinal"];
            }
            else
            {
                parameters[32].Value = Convert.ToDateTime(dic["RemesaFinal"]).ToString("yyyyMMdd");
            }
            // Company, session type, culture, Compra and the interval pass straight through
            // without conversion.
            parameters[33].Value = dic["IdCompany"];
            parameters[34].Value = dic["TipoSession"];
            parameters[35].Value = dic["Cultura"];
            parameters[36].Value = dic["Compra"];
            parameters[37].Value = dic["IntervalDefaultInvoice"];

            // Each name text is split at '/'. Proveedor, EnviadoPor, EnviadoA and Transportista
            // send the trimmed second part, while Cliente sends the trimmed first part. Example:
            // "K01 / Norte" sends "Norte" for Proveedor but "K01" for Cliente. A non-null text
            // without '/' has no second part, so the [1] index throws IndexOutOfRangeException;
            // Cliente's [0] always exists.
            if (dic["Proveedor"] == null)
            {
                parameters[38].Value = dic["Proveedor"];
            }
            else
            {
                parameters[38].Value = dic["Proveedor"].ToString().Split('/')[1].Trim();
            }
            if (dic["Cliente"] == null)
            {
                parameters[39].Value = dic["Cliente"];
            }
            else
            {
                parameters[39].Value = dic["Cliente"].ToString().Split('/')[0].Trim();
            }
            if (dic["EnviadoPor"] == null)
            {
                parameters[40].Value = dic["EnviadoPor"];
            }
            else
            {
                parameters[40].Value = dic["EnviadoPor"].ToString().Split('/')[1].Trim();
            }

            if (dic["EnviadoA"] == null)
            {
                parameters[41].Value = dic["EnviadoA"];
            }
            else
            {
                parameters[41].Value = dic["EnviadoA"].ToString().Split('/')[1].Trim();
            }
            if (dic["Transportista"] == null)
            {
                parameters[42].Value = dic["Transportista"];
            }
            else
            {
                parameters[42].Value = dic["Transportista"].ToString().Split('/')[1].Trim();
            }
            // When the session type is "C", the entity parameter is fixed at -1; otherwise the
            // dictionary's IdEntidad passes through. A null TipoSession in the dictionary makes
            // ToString throw here.
            if (parameters[34].Value.ToString() != "C")
            {
                parameters[43].Value = dic["IdEntidad"];
            }
            else
            {
                parameters[43].Value = -1;
            }
            DataSet ds = MELTEMEX.SupplyTrack.Clases.clsFacturas.GetReporteFacturas(parameters);
            // Only the first result table is used. It gets the fixed name "DataSet1" whatever the
            // query named it, and a result with no tables makes Tables[0] throw.
            ds.Tables[0].TableName = "DataSet1";

            return ds;
        }

        /// <summary>
        /// Runs the report query from the live filter values and binds the first table to the grid.
        /// The header is relabelled before DataBind, so the bound grid shows the localized
        /// entry-number heading.
        /// </summary>
        public void LoadGridView()
        {
            DataSet ds = GenerateDataSource((Dictionary<string, object>)GetFieldValues(ReportFormat.Excel));
            grdFacturas.DataSource = ds.Tables[0];
            ColumnsNamesGrid();
            grdFacturas.DataBind();
        }

        /// <summary>
        /// Handles row data binding for the grid. For each data row it turns the invoice and
        /// pedimento link buttons into client-side popups that open Facturas.aspx or
        /// Prepedimento.aspx, with ids read from labels in the same row. Header, footer and pager
        /// rows are skipped.
        /// </summary>
        protected void grdFacturas_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Any exception while wiring a row, such as a link button present without its id
            // label, is caught and ignored. That row's remaining links stay unset, and binding
            // continues with the next row.
            try
            {

                if (e.Row.RowType == DataControlRowType.DataRow)
                {

                    Label lblIdFactura = e.Row.FindControl("lblIdFactura") as Label;
                    LinkButton lkbInvoice = e.Row.FindControl("lkbInvoice") as LinkButton;

                    if (lkbInvoice != null)
                    {
                        // The id label's text is concatenated into the script, and "TipoFactura="
                        // is sent empty. Both popups use the window name 'Facturas', so opening
                        // one while the other is open reuses the same browser window.
                        lkbInvoice.OnClientClick = "window.open('../../Formas/Facturas.aspx?Menu=0&IdFactura=" + lblIdFactura.Text + "&TipoFactura=','Facturas','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')";
                    }

                    Label lblIdPedimento = e.Row.FindControl("lblIdPedimento") as Label;
                    Label lblIdTipoOperacion = e.Row.FindControl("lblIdTipoOperacion") as Label;
                    LinkButton lkbPedimento = e.Row.FindControl("lkbPedimento") as LinkButton;
                    if (lkbPedimento != null)
                    {
                        // IdPrepedimento comes from lblIdPedimento and IdTipoOperacion from
                        // lblIdTipoOperacion. Either label missing while the button exists throws
                        // and lands in the catch above.
                        lkbPedimento.OnClientClick = "window.open('../../Formas/Prepedimento.aspx?Menu=0&IdPrepedimento=" + lblIdPedimento.Text + "&IdTipoOperacion=" + lblIdTipoOperacion.Text + "&TipoFactura=','Facturas','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')";
                    }

                }

            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Builds the localized caption texts passed to the report as parameters, one entry per
        /// caption key. Each value comes from the Resources.SupplyTrack strings, except "lblCove",
        /// which is the fixed text "COVE".
        /// </summary>
        public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> dic)
        {
           

            Dictionary<string, object> parameters = new Dictionary<string, object>();
            
            parameters.Add("lblEstatus", Resources.SupplyTrack.InvoiceStatus);
            parameters.Add("lblNumeroFactura", Resources.SupplyTrack.InvoiceNumber);
            parameters.Add("lblFechaFactura", Resources.SupplyTrack.InvoiceDate);
            parameters.Add("lblValorUSD", Resources.SupplyTrack.ValorDolares);
            parameters.Add("lblCustomer", Resources.SupplyTrack.Customer);
            parameters.Add("lblEnviadoA", Resources.SupplyTrack.CompanyReceiver);
            parameters.Add("lblTransporteEntrada", Resources.SupplyTrack.EntryTransport);
            parameters.Add("lblTransporteSalida", Resources.SupplyTrack.ExitTransport);
            parameters.Add("lblNumeroContendor", Resources.SupplyTrack.ContainerNumber);
            parameters.Add("lblTransportista", Resources.SupplyTrack.Carrier);
            parameters.Add("lblCove", "COVE");
            parameters.Add("lblFechaCove", Resources.SupplyTrack.DateCOVE);

            string lblEntryNumber = string.Empty;

            // The entry-number caption follows Purchase: "1" gives the ITN text, and every other
            // value, null included, gives the EntryNumber text. ColumnsNamesGrid applies the same
            // rule to the grid header.
            if(Purchase == "1")
            {
                lblEntryNumber = Resources.SupplyTrack.ITN;
            }
            else
            {
                lblEntryNumber = Resources.SupplyTrack.EntryNumber;
            }
            parameters.Add("lblITNNumeroEntrada", lblEntryNumber);
            

            parameters.Add("lblHora", Resources.SupplyTrack.Hour);

            parameters.Add("lblPuertoES", Resources.SupplyTrack.CustomsPortEntryExit);
            parameters.Add("lblPatente", Resources.SupplyTrack.Patente);
            parameters.Add("lblPedimento", Resources.SupplyTrack.Pedimento_Number);
            parameters.Add("lblRegimen", Resources.SupplyTrack.Regimen);
            parameters.Add("lblClavePedimento", Resources.SupplyTrack.CustomCleareceFormCode);
            parameters.Add("lblTipoPedimento", Resources.SupplyTrack.PedimentoType);
            parameters.Add("lblApertura", Resources.SupplyTrack.OpeningDate);
            parameters.Add("lblRemesas", Resources.SupplyTrack.Remesas);
            parameters.Add("lblFechaRemesa", Resources.SupplyTrack.DateRemesa);
            parameters.Add("lblFirmaValidacion", Resources.SupplyTrack.ValidationAcknowledge);
            parameters.Add("lblFechaValidacion", Resources.SupplyTrack.ValidationDate);
            parameters.Add("lblFirmaPago", Resources.SupplyTrack.PaymentAcknowledge);
            parameters.Add("lblFechaPago", Resources.SupplyTrack.PaymentDate);

            return parameters;
        }

        /// <summary>
        /// Restores a saved field dictionary into the filter and shows its result in the grid.
        /// LlenadoControles runs before the loop, so each restored value is written into controls
        /// that have already been filled. Keys without a case (IdCompany, TipoSession, IdEntidad,
        /// Cultura, Compra, FlagToPrintInScreen) are ignored here but still reach
        /// GenerateDataSource.
        /// </summary>
        public override void ConfigureScreenReport(Dictionary<string, object> fields)
        {
            RFFilter.LlenadoControles();
            foreach (KeyValuePair<string, object> kvp in fields)
            {
                // Convert.ToString turns a null value into an empty string, so a null field is
                // written back as empty text rather than skipped.
                switch (kvp.Key)
                {
                    case "AdvancedSearch":
                        RFFilter.hdnBusquedaAvanzadaValue(Convert.ToString(kvp.Value));
                        break;
                    case "IntervalDefaultInvoice":
                        RFFilter.ddlFechaIntervaloValue(Convert.ToString(kvp.Value));
                        break;
                    case "NumeroFactura":
                        RFFilter.txtNumeroFacturaValue(Convert.ToString(kvp.Value));
                        break;
                    case "Cove":
                        RFFilter.txtCoveValue(Convert.ToString(kvp.Value));
                        break;
                    case "IdProveedor":
                        // IdProveedor, IdCliente and IdTransportista go through Convert.ToInt32,
                        // so null becomes 0 and a non-numeric string throws FormatException.
                        // IdEnviadoPor and IdEnviadoA are written back as strings instead.
                        RFFilter.IdProveedorValue(Convert.ToInt32(kvp.Value));
                        break;
                    case "Proveedor":
                        RFFilter.txtAutoCompProveedorValue(Convert.ToString(kvp.Value));
                        break;
                    case "IdCliente":
                        RFFilter.IdClienteValue(Convert.ToInt32(kvp.Value));
                        break;
                    case "Cliente":
                        RFFilter.txtAutoComClienteValue(Convert.ToString(kvp.Value));
                        break;
                    case "IdEnviadoPor":
                        RFFilter.hdnEnviadoPorValue(Convert.ToString(kvp.Value));
                        break;
                    case "EnviadoPor":
                        RFFilter.txtAutoCompEnviadoPorValue(Convert.ToString(kvp.Value));
                        break;
                    case "IdEnviadoA":
                        RFFilter.hdnEnviadoAValue(Convert.ToString(kvp.Value));
                        break;
                    case "EnviadoA":
                        RFFilter.txtAutoCompEnviadoAValue(Convert.ToString(kvp.Value));
                        break;
                    case "Estatus":
                        RFFilter.rblEstatusValue(Convert.ToString(kvp.Value));
                        break;
                    case "NumeroParte":
                        RFFilter.txtNumeroParteValue(Convert.ToString(kvp.Value));
                        break;
                    case "CoveInicial":
                        RFFilter.txtCoveInicialValue(Convert.ToString(kvp.Value));
                        break;
                    case "CoveFinal":
                        RFFilter.txtCoveFinalValue(Convert.ToString(kvp.Value));
                        break;
                    case "FacturaInicial":
                        RFFilter.txtFacturaInicialValue(Convert.ToString(kvp.Value));
                        break;
                    case "FacturaFinal":
                        RFFilter.txtFacturaFinalValue(Convert.ToString(kvp.Value));
                        break;
                    case "FacturasPedimentos":
                        RFFilter.rblFacturasPedimentosValue(Convert.ToString(kvp.Value));
                        break;
                    case "NumeroPedimento":
                        RFFilter.txtNumeroPedimentoValue(Convert.ToString(kvp.Value));
                        break;
                    case "Patente":
                        RFFilter.ddlPatenteValue(Convert.ToString(kvp.Value));
                        break;
                    case "AduanaDespacho":
                        RFFilter.ddlAduanaDespachoValue(Convert.ToString(kvp.Value));
                        break;
                    case "AduanaES":
                        RFFilter.ddlAduanaESValue(Convert.ToString(kvp.Value));
                        break;
                    case "IdTransportista":
                        RFFilter.IdTransportistaValue(Convert.ToInt32(kvp.Value));
                        break;
                    case "Transportista":
                        RFFilter.txtAutoCompTransportistaValue(Convert.ToString(kvp.Value));
                        break;
                    case "Contenedor":
                        RFFilter.txtContenedorValue(Convert.ToString(kvp.Value));
                        break;                    
                    case "IdTransporteEntrada":
                        RFFilter.ddlTransporteEntradaValue(Convert.ToString(kvp.Value));
                        break;
                    case "IdTransporteSalida":
                        RFFilter.ddlTransporteSalidaValue(Convert.ToString(kvp.Value));
                        break;
                    case "Regimen":
                        RFFilter.ddlRegimenValue(Convert.ToString(kvp.Value));
                        break;                    
                    case "ClavePedimento":
                        RFFilter.ddlClavePedimentoValue(Convert.ToString(kvp.Value));
                        break;
                    case "TipoPedimento":
                        RFFilter.rblTipoPedimentoValue(Convert.ToString(kvp.Value));
                        break;
                    case "PagoInicial":
                        RFFilter.txtPagoInicialValue(Convert.ToString(kvp.Value));
                        break;
                    case "PagoFinal":
                        RFFilter.txtPagoFinalValue(Convert.ToString(kvp.Value));
                        break;
                    case "AperturaInicial":
                        RFFilter.txtAperturaInicialValue(Convert.ToString(kvp.Value));
                        break;
                    case "AperturaFinal":
                        RFFilter.txtAperturaFinalValue(Convert.ToString(kvp.Value));
                        break;
                    case "ValidacionInicial":
                        RFFilter.txtValidacionInicialValue(Convert.ToString(kvp.Value));
                        break;
                    case "ValidacionFinal":
                        RFFilter.txtValidacionFinalValue(Convert.ToString(kvp.Value));
                        break;
                    case "RemesaInicial":
                        RFFilter.txtRemesaInicialValue(Convert.ToString(kvp.Value));
                        break;
                    case "RemesaFinal":
                        RFFilter.txtRemesaFinalValue(Convert.ToString(kvp.Value));
                        break;
                }
            }
            // Cargando el origen de datos del GridView.
            DataSet ds = GenerateDataSource(fields);
            // The query uses the saved dictionary itself rather than a fresh read of the filter,
            // so it must contain every key GenerateDataSource reads. The header is relabelled
            // before binding, as in LoadGridView.
            grdFacturas.DataSource = ds.Tables[0];
            ColumnsNamesGrid();
            grdFacturas.DataBind();
        }
        #region ObjetctData
        /// <summary>
        /// Reads the login stored in session under "objLoginInfo". A missing entry gives null, and
        /// an object of another type throws InvalidCastException. The local li shadows the static
        /// field and leaves it unchanged.
        /// </summary>
        public static LoginInfo getLoginInfo()
        {
            LoginInfo li = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
            return li;
        }
        #endregion

        #endregion

        /// <summary>
        /// Replaces the placeholder header "ITNNumeroEntrada" with the ITN text when Purchase is
        /// "1" and with the EntryNumber text otherwise. Only a header still equal to that literal
        /// is changed, so once renamed, later calls leave the same column as it is, even if
        /// Purchase has changed.
        /// </summary>
        public void ColumnsNamesGrid()
        {
            for (int i = 0; i < grdFacturas.Columns.Count; i++)
            {
                if (grdFacturas.Columns[i].HeaderText == "ITNNumeroEntrada")
                {
                    if (Purchase == "1")
                    {
                        grdFacturas.Columns[i].HeaderText = Resources.SupplyTrack.ITN;
                    }
                    else
                    {
                        grdFacturas.Columns[i].HeaderText = Resources.SupplyTrack.EntryNumber;
                    }

                }
            }
        }
    }
}
