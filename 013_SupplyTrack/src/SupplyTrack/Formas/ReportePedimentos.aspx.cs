/*
 * Builds a downloadable Excel report from a set of filters. On the first request, Page_Load checks
 * the user's role and fills three filter drop-downs. On a later button click, btnGenerar_Click
 * runs two ConsultarRptPedimentos queries (flag true and false) and one
 * ConsultarPedimentosConFacturas query. It renames their columns through NombrarColumnas, adds a
 * summary table of counts, and streams the workbook from clsExcel.Generar as an attachment. Each
 * request relies on Session["culture"], Session["objLoginInfo"] and Session["IdCompania"], and
 * LocRM must be set in Page_Load before the click handler or NombrarColumnas use it.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Resources;
using System.Reflection;
using System.Globalization;
using System.Threading;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using MELTEMEX.SupplyTrack.Clases;
using BLL = SupplyTrack.BLL;

namespace SupplyTrack.Formas
{
    public partial class ReportePedimentos : SupplyTrack.SupplyTrackPage
    {
        /// <summary>
        /// Recreated on every request in Page_Load; the page lifecycle runs Load before control
        /// events, so btnGenerar_Click and NombrarColumnas see it already set.
        /// </summary>
        protected ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // CurrentCulture drives how Convert.ToDateTime reads the date text boxes and how
                // the "D" pattern formats the summary timestamp; CurrentUICulture picks the
                // language LocRM returns. Session["culture"] must already hold a culture name.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"].ToString());
                // The resource base name comes from the AppStrings app setting and is looked up in
                // the assembly that contains this page.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                // Items are added only on the first request because DropDownList keeps its items
                // in view state by default, so adding them on postbacks would duplicate them.
                if (!IsPostBack)
                {
                    SecurityBLL oSecurityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);

                    // A user without this role is sent away; Response.Redirect(string) ends the
                    // response by default, so the lists below are not filled for them.
                    if (!oSecurityBLL.IsInRole("987"))
                        Response.Redirect("noacceso.aspx?OcultarMenu=1");

                    btnGenerar.Text = LocRM.GetString("Generar");

                    cboTipoOperacion.Items.Add(new ListItem(LocRM.GetString("Importacion"), "1"));
                    cboTipoOperacion.Items.Add(new ListItem(LocRM.GetString("Exportacion"), "2"));
                    // "-1" is the no-filter sentinel, listed last but selected by default;
                    // btnGenerar_Click turns it into an empty string for this list.
                    cboTipoOperacion.Items.Add(new ListItem("(-----)", "-1"));
                    cboTipoOperacion.SelectedValue = "-1";

                    // The single-letter codes are sent unchanged to the queries as the status
                    // filter.
                    cboEstatus.Items.Add(new ListItem(LocRM.GetString("Pendientes"), "P"));
                    cboEstatus.Items.Add(new ListItem(LocRM.GetString("Pagados"), "C"));
                    cboEstatus.Items.Add(new ListItem(LocRM.GetString("PagoSolicitado"), "S"));
                    cboEstatus.Items.Add(new ListItem("(------)", "-1"));
                    cboEstatus.SelectedValue = "-1";

                    // Unlike the other two lists, this value reaches the queries as is, so "-1"
                    // itself is passed when nothing is chosen.
                    cboAutorizado.Items.Add(new ListItem(LocRM.GetString("Autorizados"), "A"));
                    cboAutorizado.Items.Add(new ListItem(LocRM.GetString("NoAutorizados"), "N"));
                    cboAutorizado.Items.Add(new ListItem("(------)", "-1"));
                    cboAutorizado.SelectedValue = "-1";
                }
            }
            catch (SupplyTrackValidationException valEx)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(valEx.Message);
                cust.IsValid = false;
            }
        }

        #region Web Form Designer generated code
        
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }
        
        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

        }
        #endregion

        protected void btnGenerar_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns early when a validator fails, such as the masked-edit or compare
                // validators on the date boxes, and the page re-renders with their messages.
                if (!Page.IsValid) return;

                string sTipoOperacion = string.Empty;
                string sFechaPagoInicial = string.Empty;
                string sFechaPagoFinal = string.Empty;
                string sEstatus = string.Empty;                
                DateTime dtmFecha = DateTime.Now;
                int iTotPedimentosConSAAIM3 = 0;
                int iTotPedimentosSinSAAIM3 = 0;

                // An empty string tells the queries to skip this filter, and the same convention
                // applies to the dates and status below.
                if (cboTipoOperacion.SelectedValue != "-1")
                    sTipoOperacion = cboTipoOperacion.SelectedValue;

                // The text is parsed under the session culture and rewritten as an eight-digit
                // year-month-day string, so a day-first entry under a day-first culture keeps its
                // meaning.
                if (txtFechaPagoInicial.Text != string.Empty)
                    sFechaPagoInicial = Convert.ToDateTime(txtFechaPagoInicial.Text).ToString("yyyyMMdd");

                if (txtFechaPagoFinal.Text != string.Empty)
                    sFechaPagoFinal = Convert.ToDateTime(txtFechaPagoFinal.Text).ToString("yyyyMMdd");

                if (cboEstatus.SelectedValue != "-1")
                    sEstatus = cboEstatus.SelectedValue;

                // The two calls differ only in the boolean argument, true here and false in the
                // second call. The code expects each DataSet to carry detail rows in Tables[0] and
                // a count in the "Pedimentos" column of the first row of Tables[1].
                DataSet oDatosPedConSAAIM3 = clsPrepedimento.ConsultarRptPedimentos(
                    ApplicationSettings.ConnectionString,
                    Int32.Parse(Session["IdCompania"].ToString()),
                    sTipoOperacion,                    
                    txtPatente.Text.Trim(),
                    txtAduanaDespacho.Text.Trim(),                    
                    sFechaPagoInicial,                    
                    sFechaPagoFinal,                    
                    txtClavePedimento.Text.Trim(),
                    txtRegimen.Text.Trim(),
                    true,
                    sEstatus,
                    cboAutorizado.SelectedValue,
                    Session["culture"].ToString());

                // The localized name is set before Copy(), so the copy placed in the export
                // DataSet keeps it.
                oDatosPedConSAAIM3.Tables[0].TableName = LocRM.GetString("PedimentosConSAAIM3");
                NombrarColumnas(oDatosPedConSAAIM3.Tables[0]);
                // If Tables[1] comes back with no rows, Rows[0] throws and the download is not
                // produced.
                iTotPedimentosConSAAIM3 = int.Parse(oDatosPedConSAAIM3.Tables[1].Rows[0]["Pedimentos"].ToString());

                DataSet oDatosPedSinSAAIM3 = clsPrepedimento.ConsultarRptPedimentos(
                    ApplicationSettings.ConnectionString,
                    Int32.Parse(Session["IdCompania"].ToString()),
                    sTipoOperacion,
                    txtPatente.Text.Trim(),
                    txtAduanaDespacho.Text.Trim(),                    
                    sFechaPagoInicial,                    
                    sFechaPagoFinal,                    
                    txtClavePedimento.Text.Trim(),
                    txtRegimen.Text.Trim(),
                    false,
                    sEstatus,
                    cboAutorizado.SelectedValue,
                    Session["culture"].ToString());

                // Same steps as above for the false-flag result, whose count feeds the second
                // summary row.
                oDatosPedSinSAAIM3.Tables[0].TableName = LocRM.GetString("PedimentosSinSAAIM3");
                NombrarColumnas(oDatosPedSinSAAIM3.Tables[0]);
                iTotPedimentosSinSAAIM3 = int.Parse(oDatosPedSinSAAIM3.Tables[1].Rows[0]["Pedimentos"].ToString());

                // Takes no boolean flag, and its table is not passed through NombrarColumnas, so
                // its columns keep the names the query returns.
                DataSet oDatosPedimentosConFacturas = clsPrepedimento.ConsultarPedimentosConFacturas(
                    ApplicationSettings.ConnectionString,
                    Int32.Parse(Session["IdCompania"].ToString()),
                    sTipoOperacion,
                    txtPatente.Text.Trim(),
                    txtAduanaDespacho.Text.Trim(),                    
                    sFechaPagoInicial,                    
                    sFechaPagoFinal,                    
                    txtClavePedimento.Text.Trim(),
                    txtRegimen.Text.Trim(),
                    sEstatus,
                    cboAutorizado.SelectedValue,
                    Session["culture"].ToString());

                // The sheet-level name is built from the strongly typed resource plus a literal
                // "s" instead of a LocRM key.
                oDatosPedimentosConFacturas.Tables[0].TableName = Resources.SupplyTrack.ImpoExportForm + "s";
                                
                // Two string columns hold label and value. Rows in order are the timestamp, a
                // blank spacer, count with flag, count without, total, another spacer, and a note
                // placed in Columna2 only. For counts of 12 and 5, the Total row reads "17".
                DataTable dtResumen = new DataTable(LocRM.GetString("Resumen"));
                dtResumen.Columns.Add(new DataColumn("Columna1", typeof(System.String)));
                dtResumen.Columns.Add(new DataColumn("Columna2", typeof(System.String)));
                DataRow oRow = dtResumen.NewRow();
                oRow["Columna1"] = LocRM.GetString("FechaConsulta");
                // dtmFecha was captured at the start of the click, so this shows when the report
                // was requested: the culture's long date followed by 24-hour time.
                oRow["Columna2"] = dtmFecha.ToString("D") + " " + dtmFecha.ToString("HH:mm:ss");
                dtResumen.Rows.Add(oRow);
                oRow = dtResumen.NewRow(); 
                dtResumen.Rows.Add(oRow);
                oRow = dtResumen.NewRow();
                oRow["Columna1"] = LocRM.GetString("PedimentosConSAAIM3");
                oRow["Columna2"] = iTotPedimentosConSAAIM3.ToString();
                dtResumen.Rows.Add(oRow);
                oRow = dtResumen.NewRow();
                oRow["Columna1"] = LocRM.GetString("PedimentosSinSAAIM3");
                oRow["Columna2"] = iTotPedimentosSinSAAIM3.ToString();
                dtResumen.Rows.Add(oRow);
                oRow = dtResumen.NewRow();
                oRow["Columna1"] = LocRM.GetString("Total");
                // The two counts are added as integers before conversion, so the total is numeric
                // and not two concatenated strings.
                oRow["Columna2"] = Convert.ToString(iTotPedimentosConSAAIM3 + iTotPedimentosSinSAAIM3);
                dtResumen.Rows.Add(oRow);
                oRow = dtResumen.NewRow(); 
                dtResumen.Rows.Add(oRow);
                oRow = dtResumen.NewRow();                 
                oRow["Columna2"] = LocRM.GetString("NotaRptPedimentos");
                dtResumen.Rows.Add(oRow);

                DataSet odataResumen = new DataSet();
                odataResumen.Tables.Add(dtResumen);

                // Copy() is required because a DataTable can belong to only one DataSet; adding
                // the original table would throw. The order of the Tables.Add calls fixes the
                // order summary, with flag, without flag, invoices.
                DataTable dtPedConSAAIM3 = oDatosPedConSAAIM3.Tables[0].Copy();
                odataResumen.Tables.Add(dtPedConSAAIM3);

                DataTable dtPedSinSAAIM3 = oDatosPedSinSAAIM3.Tables[0].Copy();
                odataResumen.Tables.Add(dtPedSinSAAIM3);

                DataTable dtPedConFacturas = oDatosPedimentosConFacturas.Tables[0].Copy();                
                odataResumen.Tables.Add(dtPedConFacturas);

                // The timestamp has minute resolution: "Pedimentos", six date digits, an
                // underscore, four time digits and ".xls".
                string sFileName = "Pedimentos" + System.DateTime.Now.ToString("ddMMyy_HHmm") + ".xls";
                // The path is resolved relative to this page into the Reportes/Temp folder one
                // level up; the returned bytes are what the browser receives.
                byte[] archivoBytes = clsExcel.Generar(Server.MapPath("../Reportes/Temp/" + sFileName), odataResumen);

                // Clears anything already buffered so no page markup or earlier headers precede
                // the binary file.
                Response.Clear();
                Response.ClearContent();
                Response.ClearHeaders();
                Response.Buffer = true;

                // The length comes from the byte array, and the attachment disposition makes the
                // browser save the file under sFileName.
                Response.AddHeader("Content-Length", archivoBytes.Length.ToString());
                Response.ContentType = "application/ms_excel";
                Response.AddHeader("Content-Disposition", "attachment;filename=" + sFileName);

                Response.BinaryWrite(archivoBytes);
                Response.Flush();
                // Response.End stops further page processing by raising ThreadAbortException,
                // which the validation catch below does not intercept.
                Response.End();
            }
            catch (SupplyTrackValidationException valEx)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(valEx.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Renames every query column to its localized header in place. Each listed source column
        /// must exist, or the indexer returns null and the rename throws. Two keys that resolve to
        /// the same text would clash with an existing column name.
        /// </summary>
        private void NombrarColumnas(DataTable dt)
        {
            dt.Columns["TipoOperacion"].ColumnName = LocRM.GetString("TipoOperacion");
            dt.Columns["Patente"].ColumnName = LocRM.GetString("Patente");
            dt.Columns["NumeroPedimento"].ColumnName = LocRM.GetString("Pedimento"); 
            dt.Columns["AduanaSeccion"].ColumnName = LocRM.GetString("Aduana");
            dt.Columns["Referencia"].ColumnName = LocRM.GetString("Referencia");
            dt.Columns["Clave"].ColumnName = LocRM.GetString("Clave");
            dt.Columns["FechaEntrada"].ColumnName = LocRM.GetString("FechaEntrada");
            dt.Columns["FechaPago"].ColumnName = LocRM.GetString("FechaPago");
            dt.Columns["ValorUSD"].ColumnName = LocRM.GetString("ValorDolares");
            dt.Columns["ValorAduana"].ColumnName = LocRM.GetString("ValorAduana");
            dt.Columns["ValorComercial"].ColumnName = LocRM.GetString("ValorComercial");
            dt.Columns["TipoCambio"].ColumnName = LocRM.GetString("TipoCambio");
            dt.Columns["Incrementables"].ColumnName = LocRM.GetString("Incrementables");
            dt.Columns["Seguros"].ColumnName = LocRM.GetString("Seguros");
            dt.Columns["Fletes"].ColumnName = LocRM.GetString("Fletes");
            dt.Columns["Embalajes"].ColumnName = LocRM.GetString("Embalajes");
            dt.Columns["OtrosIncrementables"].ColumnName = LocRM.GetString("OtrosIncrementables");
            dt.Columns["NumeroEntidad"].ColumnName = LocRM.GetString("Entidad");
            dt.Columns["RazonSocial"].ColumnName = LocRM.GetString("RazonSocial");
            dt.Columns["NumeroFactura"].ColumnName = LocRM.GetString("Factura");            
            dt.Columns["Moneda"].ColumnName = LocRM.GetString("Moneda");
            dt.Columns["FactorMoneda"].ColumnName = LocRM.GetString("FactorMoneda");
            dt.Columns["NumeroParteCompania"].ColumnName = LocRM.GetString("Parte");
            dt.Columns["Fraccion"].ColumnName = LocRM.GetString("Fraccion");
            dt.Columns["CantidadUMC"].ColumnName = LocRM.GetString("CantidadUMC");
            dt.Columns["UMC"].ColumnName = LocRM.GetString("UMC");
            dt.Columns["CantidadUMP"].ColumnName = LocRM.GetString("CantidadUMP");
            dt.Columns["UMP"].ColumnName = LocRM.GetString("UMP");
            dt.Columns["CantidadUMT"].ColumnName = LocRM.GetString("CantidadUMT");
            dt.Columns["UMT"].ColumnName = LocRM.GetString("UMT");
            dt.Columns["PrecioUnitario"].ColumnName = LocRM.GetString("PrecioUnitario");
            dt.Columns["ValorFactura"].ColumnName = LocRM.GetString("ValorFactura");
            dt.Columns["Identificador"].ColumnName = LocRM.GetString("Identificador");
            dt.Columns["Sector"].ColumnName = LocRM.GetString("Sector");
            dt.Columns["Tasa"].ColumnName = LocRM.GetString("Tasa2");
            dt.Columns["DTA"].ColumnName = LocRM.GetString("DTA");
            dt.Columns["CC"].ColumnName = LocRM.GetString("CC");
            // This header comes from the strongly typed resource class, not from LocRM.
            dt.Columns["IVA"].ColumnName = Resources.SupplyTrack.IVA;
            dt.Columns["ISAN"].ColumnName = LocRM.GetString("ISAN");
            dt.Columns["IEPS"].ColumnName = LocRM.GetString("IEPS");
            dt.Columns["IGI"].ColumnName = LocRM.GetString("IGI/IGE");
            dt.Columns["REC"].ColumnName = LocRM.GetString("REC");
            dt.Columns["OTROS"].ColumnName = LocRM.GetString("Otros");
            dt.Columns["MULT"].ColumnName = LocRM.GetString("MULT"); 
            // This header is fixed text and is not localized.
            dt.Columns["TRESCIENTOSTRES"].ColumnName = "303";
            dt.Columns["BSS"].ColumnName = LocRM.GetString("BSS");
            dt.Columns["EUR"].ColumnName = LocRM.GetString("EUR");
            dt.Columns["ITV"].ColumnName = LocRM.GetString("ITV");
            dt.Columns["NumeroPartida"].ColumnName = LocRM.GetString("Partida");
        }

        /// <summary>
        /// On postbacks, keeps each calendar's selected date equal to what its text box holds.
        /// </summary>
        protected void UpdatePanel1_Load(object sender, EventArgs e)
        {
            try
            {
                if (IsPostBack)
                {
                    DateTime dt;
                    // When the text is empty or unparsable, TryParse leaves dt at
                    // DateTime.MinValue, so the calendar is set to that value and not left on its
                    // previous date.
                    DateTime.TryParse(txtFechaPagoInicial.Text, out dt);
                    if (dt != CalendarFecIni.SelectedDate) CalendarFecIni.SelectedDate = dt; //Para que el control del calendario quede con la misma fecha seteada.                    
                    // dt is reused; TryParse overwrites it whether or not parsing succeeds, so no
                    // value carries over from the start date.
                    DateTime.TryParse(txtFechaPagoFinal.Text, out dt);                    
                    if (dt != CalendarFecFinal.SelectedDate) CalendarFecFinal.SelectedDate = dt;
                }
            }
            catch (SupplyTrackValidationException valEx)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(valEx.Message);
                cust.IsValid = false;
            }
        }
    }
}
