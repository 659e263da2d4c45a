/*
 * Serves printable documents for many kinds of records from one page, and the "Tipo" query-string
 * value chooses which. On the first request Page_Load does one of three things: it builds a file
 * at once, it takes finished bytes from business or report helpers, or it shows an options table
 * with btnContinuar. Files built here are Crystal Reports templates bound to data sets from the
 * data classes. On a postback btnContinuar_Click reads the chosen options for the same Tipo and
 * builds the file. In both handlers a case either sends its own file or sets reportName and
 * dsReporte for a shared PDF export at the end. Multi-part outputs are written as temporary PDFs
 * under ../Reportes/Temp, merged with clsImpresionDocumentos.ConcatenarPDF and deleted.
 * ImprimirDocumento and ImprimrDocumentoExcel end the response, so code after them is skipped
 * apart from finally blocks.
 */
using System;
using System.Configuration;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using MELTEMEX.SupplyTrack.Clases;
using CrystalDecisions.CrystalReports.ViewerObjectModel;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;
using System.Threading;
using CrystalDecisions.Shared;
using BrimelorD;
using Brimelor.Shared;
using Brimelor.Shared.Reporting;
using Brimelor.Shared.UI.WebControls;
using iTextSharp.text.pdf;
using System.IO;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using System.Collections.Generic;
using SupplyTrack.Reportes.Pedimentos;
using Brimelor.Shared.Tools;
using SupplyTrack.Exceptions;
using SupplyTrack.WEB;
using SupplyTrack.Reportes.DTOs;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.WEB.Controls;
using SupplyTrack.Resources;

namespace SupplyTrack.Formas
{
    /// <summary>
    /// Page class built on SupplyTrackPage, whose getLoginInfo and getSupplyTrackErrorMessage
    /// supply the user context and the validation texts used throughout. Its protected fields are
    /// the controls declared in the page markup.
    /// </summary>
    public class ImpresionDocumentos : SupplyTrackPage
    {
        /// <summary>
        /// Control fields bound by name to the markup. The tables and rows among them are option
        /// panels: Page_Load hides the main ones on the first request, and each Tipo case shows
        /// again only those it needs.
        /// </summary>
        protected CompareValidator compFecha;
        /// <summary>
        /// Resource manager rebuilt on every request in Page_Load. It supplies the button caption,
        /// the open and closed order texts, the digit labels and the bank reconciliation period
        /// templates.
        /// </summary>
        protected ResourceManager LocRM;
        protected ScriptManager scriptManager;
        /// <summary>
        /// Options panel for Tipo "CO": certificate language, tariff classification digits,
        /// producer print mode, unknown importer, automotive template and signature.
        /// </summary>
        protected HtmlTable tblImpresionCO;
        protected DropDownList cboIdioma;
        protected DropDownList cboClasificacionArancelaria;
        protected RadioButtonList rdbProducerPrint;
        protected Label lbUnKnownImporter;
        protected CheckBox chkUnKnownImporter;
        protected HtmlTableRow trSelectAutomotiveDefault;
        protected CheckBox chkSelectAutomotiveDefault;
        protected CheckBox chkSignature;
        /// <summary>
        /// Date panel for Tipo "HC". When btnContinuar is visible, a non-empty txtFechaElaboracion
        /// is converted to yyyyMMdd and passed to the spreadsheet query.
        /// </summary>
        protected HtmlTable tblFechaElaboracion;
        protected HtmlTable tblFechaCreacion;
        protected TextBox txtFechaElaboracion;
        protected DrameTec.Calendar2.Calendar dteIssueDate;
        protected AjaxControlToolkit.MaskedEditExtender meeIssueDate;
        protected AjaxControlToolkit.MaskedEditValidator mevIssueDate;
        /// <summary>
        /// Made visible by load_grdMetodoDistinto only when there are rows to show. While it is
        /// visible, the MV branch of btnContinuar_Click saves the grid through
        /// insertUpdateValueManifest before it prints.
        /// </summary>
        protected HtmlTable tblValoracionDistinta;
        protected RadioButton BaseGravableYes;
        protected RadioButton BaseGravableNo;
        protected GridView grdMetodoDistinto;
        /// <summary>
        /// Shipper and receiver choice for Tipo "DT". It is shown only when either list does not
        /// hold exactly one entry.
        /// </summary>
        protected HtmlTable tblDocumentoTransporte;
        protected DropDownList cboEmbarcador;
        protected DropDownList cboReceptor;
        /// <summary>
        /// Invoice options for Tipo "F": the format radios, ddlForm, the tax breakdown box, the
        /// non-dutiable flag and the copies in cbFiles.
        /// </summary>
        protected HtmlTable tblFactura;
        protected HtmlTable tblFormat;
        protected RadioButton rbUSFormat;
        protected HtmlTableRow BrazilFormat;
        protected HtmlGenericControl FullInvoice;
        protected RadioButton rbFullInvoiceFormatDefault;
        protected HtmlTableRow BrazilFormatUS;
        protected Label lblFullInvoiceUS;
        protected RadioButton rbFullInvoiceFormatUS;
        protected RadioButton rbComercialFormat;
        protected RadioButton rbPackingList;
        protected Label lblVirtualInvoiceMX;
        protected RadioButton rbVirtualInvoiceMX;
        protected HtmlTable tblSettings;
        protected CheckBox chkDesglosarImpuestos;
        protected HtmlTableRow trNoDutiable;
        protected CheckBox cbNonDutiable;
        /// <summary>
        /// Copy selector read by GenerarFormatosFacturas. Item values "0" to "3" pick both the
        /// temporary file name and the copy legend from getParametersFullInvoice.
        /// </summary>
        protected HtmlTable tblFiles;
        protected CheckBoxList cbFiles;
        protected HtmlTableRow trForm;
        protected DropDownList ddlForm;
        protected HtmlTable tblPackingList;
        protected CheckBox chkIdentifiers;
        /// <summary>
        /// Question panels checked by UnansweredQuestionsHC. A visible panel with a missing answer
        /// stops the HC print and shows lblUnansweredQuestions instead.
        /// </summary>
        protected HtmlTable tblDeterminacionMetodo;
        protected CheckBox chkResp1Si;
        protected CheckBox chkResp1No;
        protected RadioButtonList rblRespuesta2;
        protected RadioButtonList rblRespuesta3;
        protected RadioButtonList rblRespuesta4;
        protected RadioButtonList rblRespuesta5;
        protected HtmlTable tblValorTransaccion;
        protected Label Label1;
        protected RadioButtonList rblVTRespuesta;
        protected HtmlTable tblMetValAduana;
        protected HtmlTableRow trMetodoV;
        protected Label lblMetodoV;
        protected HtmlTableRow trResMetodoV;
        protected RadioButtonList rblMetRespuesta;
        protected Label lblUnansweredQuestions;
        /// <summary>
        /// Choice shown for Tipos "PAA" and "PDS" when the pedimento already has a payment date. On
        /// continue, PAA uses the selected value and PDS the selected text.
        /// </summary>
        protected HtmlTable tblImportExportFull;
        protected RadioButtonList rblImportExportFull;
        /// <summary>
        /// Shown when a non-dutiable US-format sales invoice has no exchange rate for its invoice
        /// date, that is when GetRate returns 0. hlCreateRate sits in the same row.
        /// </summary>
        protected HtmlTableRow trNotExistsRate;
        protected Label lblNotExistsRate;
        protected HyperLink hlCreateRate;
        /// <summary>
        /// Output format row for HC and MV. The HC branch compares rblFormat.SelectedItem.Text with
        /// "Word" and "PDF" exactly, so the display texts of the items matter.
        /// </summary>
        protected HtmlTableRow trFormat;
        protected RadioButtonList rblFormat;
        protected UpdatePanel updPage;
        protected Button btnContinuar;
        /// <summary>
        /// Custom validator used to show errors. Validation exceptions in Page_Load and in
        /// ImprimirDocumentoTransporte, and any exception in btnContinuar_Click, set its message
        /// and mark it invalid.
        /// </summary>
        protected CustomValidator cust;
        protected ValidationSummary ValidationSummary;

        /// <summary>
        /// Parses the "Id" query value on every access. A missing key gives -1. A value that is not
        /// a number, such as the pipe-separated list used by Tipo "CB", makes Int32.Parse throw
        /// FormatException.
        /// </summary>
        protected int IdDocument {
            get {
                return Int32.Parse(Request.QueryString["Id"] ?? "-1");
            }
        }

        /// <summary>
        /// Same pattern as IdDocument for the "bultos" query value: -1 when the key is missing,
        /// FormatException when the text is not a number.
        /// </summary>
        protected int bultos
        {
            get
            {
                return Int32.Parse(Request.QueryString["bultos"] ?? "-1");
            }
        }

        /// <summary>
        /// Runs on every request. Culture and LocRM are set before the IsPostBack test so that
        /// postback handlers also parse dates and localize with the user's culture. On the first
        /// request the Tipo switch does the work, and the shared tail after it exports reportName
        /// with dsReporte as PDF when a case set a template name. Only
        /// SupplyTrackValidationException is caught. Other exceptions, including the
        /// ThreadAbortException that Response.End raises, leave the method after the finally block
        /// has closed reporte.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Declared outside the try so the finally block can close and dispose whichever
            // ReportDocument a case created. Cases that use their own locals (rptDSN, rptHSN,
            // rpt740) also assign them here for that reason.
            ReportDocument reporte = null;

            try
            {
                // Session["culture"] holds a culture name like the "en-US" and "es-MX" the cases
                // compare with. Later code takes its first two letters to choose Spanish or
                // English templates.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                // The resource base name comes from the AppStrings app setting and is looked up in
                // the executing assembly.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                // Only the first request builds or offers a document. On postbacks the event
                // handlers, mainly btnContinuar_Click, act on the options the user chose.
                if (!IsPostBack)
                {
                    // These panels, the signature box and the button start hidden, and each Tipo
                    // case turns on only the parts it needs. An unknown Tipo leaves an empty page.
                    chkSignature.Visible = false;
                    string reportName = string.Empty;
                    DataSet dsReporte = null;
                    tblImpresionCO.Visible = false;
                    tblFechaElaboracion.Visible = false;
                    tblDocumentoTransporte.Visible = false;
                    tblFactura.Visible = false;
                    btnContinuar.Visible = false;
                    btnContinuar.Text = LocRM.GetString("Continuar");

                    // Each case does one of three things. It fills reportName and dsReporte for
                    // the PDF export after the switch, or it builds and sends a file itself, or it
                    // shows an options panel and waits for btnContinuar. An unmatched Tipo does
                    // nothing.
                    switch (Request.QueryString["Tipo"])
                    {
                        case "CO":
                            // Languages available for this certificate. The Cultura value of the
                            // chosen row is passed as the culture to ConsultarDatosImpresion when
                            // the user continues.
                            DataTable dtConsultarIdiomasFormatosCO = clsCertificadOrigen.ConsultarIdiomasFormatosCO(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["Id"]), Session["culture"].ToString()).Tables[0];
                            cboIdioma.DataValueField = "Cultura";
                            cboIdioma.DataTextField = "Nombre";
                            cboIdioma.DataSource = dtConsultarIdiomasFormatosCO;
                            cboIdioma.DataBind();
                            cboIdioma.SelectedIndex = 0;
                            // The item values "6" and "8" are parsed with int.Parse in
                            // btnContinuar_Click, so this list must keep numeric values.
                            cboClasificacionArancelaria.Items.Add(new ListItem("6 " + LocRM.GetString("digitos"), "6"));
                            cboClasificacionArancelaria.Items.Add(new ListItem("8 " + LocRM.GetString("digitos"), "8"));
                            cboClasificacionArancelaria.SelectedIndex = 0;
                            tblImpresionCO.Visible = true;
                            btnContinuar.Visible = true;
                            chkSignature.Visible = true;
                            // The automotive template row is visible only to users who hold role
                            // "1515". The checkbox default comes from the company's
                            // COautomotiveVersionDefault setting even when the row is hidden, so
                            // that default still applies on continue.
                            SecurityBLL security = new SecurityBLL(getLoginInfo());
                            trSelectAutomotiveDefault.Visible = security.IsInRole("1515");
                            SettingsBLL settingsBLL = new SettingsBLL(getLoginInfo());
                            Settings sett = settingsBLL.SelectCompany(getLoginInfo().IdCompany);
                            chkSelectAutomotiveDefault.Checked = sett.COautomotiveVersionDefault;
                            break;
                        // Culture names that start with "es" pick the Spanish template and all
                        // others pick the English one. Substring(0, 2) needs at least two
                        // characters in Session["culture"], as it does in every case that uses it.
                        case "O":
                            if (Session["culture"].ToString().Substring(0, 2) == "es")
                                reportName = "../Reportes/Orden_es.rpt";
                            else
                                reportName = "../Reportes/Orden_en.rpt";
                            // Order print data for Id in the session culture. The shared tail
                            // exports it with the template chosen above.
                            dsReporte = clsOrdenesCompra.ConsultarDatosImpresion(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["Id"]), Session["culture"].ToString());
                            // Only the first row's Tipo code is translated. "A" becomes the
                            // localized Abierta text, "C" the Cerrada text and any other value an
                            // empty string, so the report prints a word instead of the code.
                            if (dsReporte.Tables[0].Rows.Count > 0)
                            {
                                DataRow dr = dsReporte.Tables[0].Rows[0];
                                string type = dr["Tipo"].ToString();
                                switch (type)
                                {
                                    case "A": dr["Tipo"] = LocRM.GetString("Abierta"); break;
                                    case "C": dr["Tipo"] = LocRM.GetString("Cerrada"); break;
                                    default: dr["Tipo"] = string.Empty; break;
                                }
                            }

                            // The print counter is updated here, before the shared tail exports
                            // the PDF.
                            OrdenCompraBLL ordenCompraBF = new OrdenCompraBLL(getLoginInfo());
                            ordenCompraBF.UpdateNumberOfPrints(int.Parse(Request.QueryString["Id"]));
                            break;
                        // Invoices need options, so this case only prepares the panel. The file is
                        // made in btnContinuar_Click.
                        case "F":
                            tblFactura.Visible = true;
                            btnContinuar.Visible = true;

                            FacturaBLL facturaBF = new FacturaBLL(getLoginInfo());
                            Factura invoice = facturaBF.Select(IdDocument);
                            // The form list appears only for purchase invoices of Tipo 'S'. Value
                            // "0" keeps the standard formats. Value "2", preselected when the
                            // invoice has extra charges, or value "1" leads to
                            // PrintCustomBrokerInvoice on continue.
                            if (invoice.Compra && invoice.Tipo == 'S')
                            {
                                ddlForm.Items.Add(new ListItem(Resources.SupplyTrack.SCMInvoice, "0"));
                                if (invoice.ExtraCharges)
                                {
                                    ddlForm.Items.Add(new ListItem(Resources.SupplyTrack.SCMInvoice_extracharges, "2"));
                                    ddlForm.SelectedValue = "2";
                                }
                                else
                                {
                                    ddlForm.Items.Add(new ListItem(Resources.SupplyTrack.CustomBrokerInvoice, "1"));
                                }
                                trForm.Visible = true;
                            }
                            else
                            {
                                trForm.Visible = false;
                            }

                            // Preselects a format radio from company settings, checked in this
                            // order: US/MEX, then full format, then commercial as the fallback.
                            // The purchase or the sales flags are used according to
                            // invoice.Compra.
                            SettingsBLL setting = new SettingsBLL(getLoginInfo());
                            Settings settBFSelect = setting.SelectCompany(getLoginInfo().IdCompany);
                            if (invoice.Compra)
                            {
                                // Purchase invoices hide the non-dutiable option. cbNonDutiable is
                                // read only in the sales path of the US format.
                                trNoDutiable.Visible = false;
                                if (settBFSelect.USMEXPurchaseInvoiceDefault)
                                {
                                    rbUSFormat.Checked = true;
                                }
                                else if (settBFSelect.FullPurchaseInvoiceFormatDefault)
                                {
                                    rbFullInvoiceFormatDefault.Checked = true;
                                }
                                else
                                {
                                    rbComercialFormat.Checked = true;
                                }
                            }
                            else
                            {
                                if (settBFSelect.USMEXSalesInvoiceDefault)
                                    rbUSFormat.Checked = true;
                                else if (settBFSelect.FullSalesInvoiceFormatDefault)
                                    rbFullInvoiceFormatDefault.Checked = true;
                                else
                                    rbComercialFormat.Checked = true;
                            }
                            break;
                        // The template depends on language and on Sale, and only the exact text
                        // "True" picks the sales audit version. Culture "en-US" with Sale=True
                        // gives AuditoriaFacturaVenta_en.rpt. A missing Sale gives
                        // AuditoriaFactura_en.rpt.
                        case "AF":
                            if (Session["culture"].ToString().Substring(0, 2) == "es")
                            {
                                if (Request.QueryString["Sale"] != null && Request.QueryString["Sale"] == "True")
                                    reportName = "../Reportes/Facturas/AuditoriaFacturaVenta_es.rpt";
                                else
                                    reportName = "../Reportes/Facturas/AuditoriaFactura_es.rpt";
                            }
                            else
                            {
                                if (Request.QueryString["Sale"] != null && Request.QueryString["Sale"] == "True")
                                    reportName = "../Reportes/Facturas/AuditoriaFacturaVenta_en.rpt";
                                else
                                    reportName = "../Reportes/Facturas/AuditoriaFactura_en.rpt";
                            }
                            // Audit data for the invoice in the session culture. The shared tail
                            // exports it.
                            dsReporte = clsFacturas.ConsultarDatosImpresionAuditoria(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["Id"]), Session["culture"].ToString());
                            break;
                        case "DT":
                            // Both lists are bound from the same document Id. Their IdUbicacion
                            // values are later parsed as ints for ImprimirDocumentoTransporte.
                            DataTable dtConsultarEmbarcadores = clsDocumentoTransporte.ConsultarEmbarcadores(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["Id"]));
                            cboEmbarcador.DataSource = dtConsultarEmbarcadores;
                            cboEmbarcador.DataValueField = "IdUbicacion";
                            cboEmbarcador.DataTextField = "Ubicacion";
                            cboEmbarcador.DataBind();
                            DataTable dtConsultarReceptores = clsDocumentoTransporte.ConsultarReceptores(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["Id"]));
                            cboReceptor.DataSource = dtConsultarReceptores;
                            cboReceptor.DataValueField = "IdUbicacion";
                            cboReceptor.DataTextField = "Ubicacion";
                            cboReceptor.DataBind();
                            // With exactly one shipper and one receiver there is nothing to
                            // choose, so the guide prints at once. Any other count, including an
                            // empty list, shows the selection panel.
                            if (cboEmbarcador.Items.Count == 1 && cboReceptor.Items.Count == 1)
                            {
                                ImprimirDocumentoTransporte(int.Parse(cboEmbarcador.SelectedValue), int.Parse(cboReceptor.SelectedValue));
                            }
                            else
                            {
                                tblDocumentoTransporte.Visible = true;
                                btnContinuar.Visible = true;
                            }
                            break;
                        // Packing lists need only the identifiers checkbox, which
                        // btnContinuar_Click reads.
                        case "PL":
                            tblPackingList.Visible = true;
                            btnContinuar.Visible = true;
                            break;
                        case "VP":
                            if (Session["culture"].ToString().Substring(0, 2) == "es")
                                reportName = "../Reportes/Pedimentos/ValidacionPedimento_es.rpt";
                            else
                                reportName = "../Reportes/Pedimentos/ValidacionPedimento_en.rpt";
                            // Validation report data for the prepedimento in Id, in the session
                            // culture. The shared tail exports it.
                            dsReporte = clsPrepedimento.ConsultarRptValidacion(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["Id"]), Session["culture"].ToString());
                            break;
                        case "AP":
                            if (Session["culture"].ToString().Substring(0, 2) == "es")
                                reportName = "../Reportes/Pedimentos/AuditoriaPedimento_es.rpt";
                            else
                                reportName = "../Reportes/Pedimentos/AuditoriaPedimento_en.rpt";
                            // Audit report data for the same prepedimento. The shared tail exports
                            // it with the template chosen above.
                            dsReporte = clsPrepedimento.ConsultarRptAuditoria(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["Id"]), Session["culture"].ToString());
                            break;
                        // Shows the date panel and the format row. The spreadsheet is produced in
                        // btnContinuar_Click once the date and format are chosen.
                        case "HC":
                            tblFechaElaboracion.Visible = true;
                            btnContinuar.Visible = true;
                            string hcVal = clsPrepedimento.ConsultarMetodoValoracion(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["Id"]));
                            string[] viewReporte = hcVal.Split(',');
                            trFormat.Visible = true;
                            foreach (string strReporte in viewReporte)
                            {
                                if (strReporte == "1")
                                {
                                    break;
                                }
                            }
                            break;

                        // The value manifestation prints without waiting for the user. After
                        // loading the grid, btnContinuar_Click is called directly with null
                        // arguments, and that handler skips the Page.IsValid test for MV because
                        // validators have not run on a first request.
                        case "MV":
                            btnContinuar.Visible = true;
                            // With the date box hidden its text is empty on this request, so
                            // strRT1 stays empty in the MV branch.
                            txtFechaElaboracion.Visible = false;
                            tblFechaCreacion.Visible = false;
                            // The grid is loaded first because it decides whether
                            // tblValoracionDistinta is visible, and the click handler saves grid
                            // values only when it is.
                            load_grdMetodoDistinto(int.Parse(Request.QueryString["Id"]));
                            trFormat.Visible = true;

                            btnContinuar_Click(null, null);
                            break;

                        case "CB":
                            // Users without role "977" are redirected. Response.Redirect ends the
                            // request, so the report is not built for them.
                            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("977"))
                                Response.Redirect("noacceso.aspx");
                            if (Session["culture"].ToString().Substring(0, 2) == "es")
                                reportName = "../Reportes/ConciliacionBancaria_es.rpt";
                            else
                                reportName = "../Reportes/ConciliacionBancaria_en.rpt";
                            // Id carries pipe-separated parts used by position. [0] is passed
                            // first to the query, [1] is the month number, [2] the month text
                            // placed in the period, [3] the year, and [4] a day or "-1" for the
                            // whole month. Fewer than five parts makes an index throw.
                            string[] parametros = Request.QueryString["Id"].Split('|');
                            dsReporte = clsCuentasBancarias.ConsultarDatosImpresionConciliacionBancaria(
                                ApplicationSettings.ConnectionString,
                                Int32.Parse(parametros[0]),
                                Int32.Parse(parametros[1]),
                                Int32.Parse(parametros[3]),
                                Int32.Parse(Session["IdCompania"].ToString()),
                                Session["culture"].ToString(), Int32.Parse(parametros[4]));
                            // The Periodo text of the first header row is built only when the
                            // header has rows, and it replaces what the query returned there.
                            if (dsReporte.Tables["Encabezado"].Rows.Count > 0)
                            {
                                string periodo = string.Empty;
                                // With a day given, the period runs from the day after that day in
                                // the previous month up to that day. For month 3 and day 15 the
                                // start is day 16 of month 2 and the end is day 15 of month 3.
                                if (parametros[4] != "-1")
                                {
                                    int int_year = Int32.Parse(parametros[3]);
                                    int int_month = Int32.Parse(parametros[1]);
                                    int int_day = Int32.Parse(parametros[4]);
                                    string FechaDia2 = string.Empty;
                                    DateTime FechaFinal = new DateTime(Int32.Parse(parametros[3]), Int32.Parse(parametros[1]), int_day);

                                    // January has to reach back to the previous year's December.
                                    // For month 1 and day 20 the start is day 21 of month 12 of
                                    // the year minus one, and the template with two separate years
                                    // is used.
                                    if (int_month == 1)
                                    {
                                        // The day after the given day must exist in the start
                                        // month, otherwise the DateTime constructor throws
                                        // ArgumentOutOfRangeException.
                                        DateTime Inicio = new DateTime(Int32.Parse(parametros[3]) - 1, 12, int_day + 1);

                                        // The start month name comes from Month in the session
                                        // language. The end month uses the text passed in part [2]
                                        // unchanged.
                                        string mes1 = Month(Inicio.Month);

                                        periodo = LocRM.GetString("BalanceDateDifferentYear");
                                        // Placeholders are replaced as literal, case-sensitive
                                        // text. The different-year template carries Day1, Month1,
                                        // Year1, Day2, Month2 and Year2.
                                        periodo = periodo.Replace("Day1", Inicio.Day.ToString());
                                        periodo = periodo.Replace("Month1", mes1);
                                        periodo = periodo.Replace("Year1", Inicio.Year.ToString());

                                        periodo = periodo.Replace("Day2", FechaFinal.Day.ToString());
                                        periodo = periodo.Replace("Month2", parametros[2]);
                                        periodo = periodo.Replace("Year2", FechaFinal.Year.ToString());

                                        dsReporte.Tables["Encabezado"].Rows[0]["Periodo"] = periodo;
                                    }
                                    else
                                    {
                                        // Same-year case: the start month is the given month minus
                                        // one, so month 1 never reaches this line.
                                        DateTime Inicio = new DateTime(Int32.Parse(parametros[3]), Int32.Parse(parametros[1]) - 1, int_day + 1);
                                        string mes1 = Month(Inicio.Month);

                                        // The same-year template has a single Year placeholder,
                                        // filled with the end date's year after the day and month
                                        // placeholders.
                                        periodo = LocRM.GetString("BalanceDateSameYear");
                                        periodo = periodo.Replace("Day1", Inicio.Day.ToString());
                                        periodo = periodo.Replace("Month1", mes1);
                                        periodo = periodo.Replace("Day2", FechaFinal.Day.ToString());
                                        periodo = periodo.Replace("Month2", parametros[2]);
                                        periodo = periodo.Replace("Year", FechaFinal.Year.ToString());

                                        dsReporte.Tables["Encabezado"].Rows[0]["Periodo"] = periodo;
                                    }
                                }
                                else
                                {
                                    // Whole-month case. The last day is found by going to the
                                    // first of the next month and back one day: month 4 gives 30,
                                    // and month 2 gives 29 in leap years and 28 otherwise.
                                    DateTime FechaFinal = new DateTime(Int32.Parse(parametros[3]),
                                    Int32.Parse(parametros[1]), 1);
                                    FechaFinal = FechaFinal.AddMonths(1);
                                    FechaFinal = FechaFinal.AddDays(-1);

                                    periodo = LocRM.GetString("PeriodoFecha");
                                    // The two languages' templates use different placeholder
                                    // names: Dia1, Dia2, Mes and Año in Spanish, and Day1, Day2,
                                    // month and Year in English. The year is the raw text of part
                                    // [3].
                                    if (Session["culture"].ToString().Substring(0, 2) == "es")
                                    {
                                        periodo = periodo.Replace("Dia1", "1");
                                        periodo = periodo.Replace("Dia2", FechaFinal.Day.ToString());
                                        periodo = periodo.Replace("Mes", parametros[2]);
                                        periodo = periodo.Replace("Año", parametros[3]);
                                        dsReporte.Tables["Encabezado"].Rows[0]["Periodo"] = periodo;
                                    }
                                    else
                                    {
                                        periodo = periodo.Replace("Day1", "1");
                                        periodo = periodo.Replace("Day2", FechaFinal.Day.ToString());
                                        periodo = periodo.Replace("month", parametros[2]);
                                        periodo = periodo.Replace("Year", parametros[3]);
                                        dsReporte.Tables["Encabezado"].Rows[0]["Periodo"] = periodo;
                                    }
                                }
                            }
                            break;
                        case "IE":
                            if (Session["culture"].ToString().Substring(0, 2) == "es")
                                reportName = "../Reportes/Guias/InstruccionesEmbarque_es.rpt";
                            else
                                reportName = "../Reportes/Guias/InstruccionesEmbarque_en.rpt";
                            // Shipping instructions need the company from Session["IdCompania"] as
                            // well as the document Id.
                            dsReporte = clsDocumentoTransporte.ConsultarDatosImpresionInstruccionesEmbarque(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["Id"]),
                                                                                                            Int32.Parse(Session["IdCompania"].ToString()), Session["culture"].ToString());
                            break;
                        case "CR":
                            if (Session["culture"].ToString().Substring(0, 2) == "es")
                                reportName = "../Reportes/CargoRelease_es.rpt";
                            else
                                reportName = "../Reportes/CargoRelease_en.rpt";
                            // This case reads its document id from IdCargoRelease rather than Id.
                            dsReporte = clsCargoRelease.ConsultarDatosImpresionCargoRelase(ApplicationSettings.ConnectionString,
                                                                                        int.Parse(Request.QueryString["IdCargoRelease"]), Session["culture"].ToString());
                            break;

                        case "WW":
                            if (Session["culture"].ToString().Substring(0, 2) == "es")
                                reportName = "../Reportes/WWithdrawal_es.rpt";
                            else
                                reportName = "../Reportes/WWithdrawal_en.rpt";
                            // The withdrawal id comes from the IdWWithdrawal query value.
                            dsReporte = clsWWithdrawal.ConsultarDatosImpresionWWithdrawal(ApplicationSettings.ConnectionString,
                                                                                          int.Parse(Request.QueryString["IdWWithdrawal"]), Session["culture"].ToString());
                            break;
                        case "R":
                            // The business layer returns finished PDF bytes, so reportName stays
                            // empty and the shared tail is not used.
                            ReleaseBLL bl = new ReleaseBLL(getLoginInfo());
                            byte[] pdf = bl.PrintRelease(int.Parse(Request.QueryString["Id"]));
                            ImprimirDocumento(pdf);
                            break;
                        // The affidavit of origin is built and sent here with its own
                        // ReportDocument. It is held in reporte so the finally block disposes it.
                        case "AO":
                            reporte = new ReportDocument();
                            string sXmlArchivo = string.Empty;
                            string sReporte = string.Empty;
                            DataSet dsAffidavitOfOrigin = clsCertificadOrigen.ReportAffidavitOfOrigin(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["Id"].ToString()), Session["culture"].ToString(), Session["Login"].ToString().ToLower());
                            // The first two returned tables are renamed Header and Detail, the
                            // names used by the loop below and by the template's data source.
                            dsAffidavitOfOrigin.Tables[0].TableName = "Header";
                            dsAffidavitOfOrigin.Tables[1].TableName = "Detail";

                            DataSet dsResult = null;
                            int numRows = dsAffidavitOfOrigin.Tables["Detail"].Rows.Count;
                            //para cada detalle del IdAffidavit se verfica si existe un registro en la tabla AffidavitOrigin por lo menos. Como existe este error: "El aceso a datos aun no ha sido completado. Las propiedades, los métodos o los objetos podrían no estar disponibles en este estado ». se colocaron algunos validadores mas para evitar dicho error.
                            for (int Idx = 0; Idx < numRows; Idx++)
                            {
                                // One extra query runs per detail row. A non-empty otherContry in
                                // the first result row overwrites that detail's
                                // originCountryPrimary. A null data set, a missing table or an
                                // empty result leaves the detail as it is.
                                dsResult = clsCertificadOrigen.ReportAffidavitOfOriginOtherCountries(ApplicationSettings.ConnectionString
                                , int.Parse(dsAffidavitOfOrigin.Tables["Detail"].Rows[Idx]["IdAffidavitOriginDetail"].ToString()));
                                if (dsResult != null)
                                {
                                    if (dsResult.Tables[0] != null)
                                    {
                                        if (dsResult.Tables[0].Rows.Count > 0)
                                        {
                                            if (dsResult.Tables[0].Rows[0]["otherContry"].ToString() != string.Empty)
                                                dsAffidavitOfOrigin.Tables["Detail"].Rows[Idx]["originCountryPrimary"] = dsResult.Tables[0].Rows[0]["otherContry"].ToString();
                                        }
                                    }
                                }
                            }

                            // The label file is chosen by the "es" prefix: Spanish labels for es
                            // cultures and English labels for all others.
                            if (Session["culture"].ToString().Substring(0, 2) == "es")
                            {
                                sXmlArchivo = "../Recursos/XmlEtiquetasReporteses.xml";
                            }
                            else
                            {
                                sXmlArchivo = "../Recursos/XmlEtiquetasReportesen.xml";
                            }

                            // Report id used to pick this report's rows from the label XML.
                            sReporte = "67";

                            // The template path is fixed and does not vary by language. Only the
                            // label parameters do.
                            reporte.Load(Server.MapPath("../Reportes/AffidavitOfOrigin_V2.rpt"));
                            reporte.SetDataSource(dsAffidavitOfOrigin);

                            MELTEMEX.SupplyTrack.Clases.clsObtenDS ods = new MELTEMEX.SupplyTrack.Clases.clsObtenDS();//Obtiene los Textos desde XML.
                            DataSet dsParametros = ods.LeerXMLEnDataSet(Server.MapPath(sXmlArchivo));
                            // Keeps rows for this report id whose Parametro has no underscore. In
                            // a DataTable filter the wildcard is * and the underscore is literal,
                            // so "Name" passes and "Name_X" does not. Each kept row sets the
                            // report parameter of that name to its Descripcion.
                            DataRow[] selectedRows = dsParametros.Tables[0].Select("IdReporte='" + sReporte + "' AND " + "Parametro NOT LIKE '*_*'");
                            if (selectedRows.Length > 0)
                            {
                                foreach (DataRow dr in selectedRows)
                                {
                                    reporte.SetParameterValue(dr["Parametro"].ToString(), dr["Descripcion"].ToString());
                                }
                            }
                            clsImpresionDocumentos.IncludeDefaultParameters(reporte);
                            // ExportToStream returns a Stream, which is cast to MemoryStream so
                            // ToArray can copy the PDF bytes.
                            byte[] pdfAO = ((MemoryStream)reporte.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat)).ToArray();
                            ImprimirDocumento(pdfAO);
                            break;
                        case "BC":
                            reporte = new ReportDocument();
                            sXmlArchivo = string.Empty;
                            sReporte = string.Empty;
                            // Only the exact names "en-US" and "es-MX" choose a label file. Any
                            // other culture leaves sXmlArchivo empty.
                            if (Session["culture"].ToString() == "en-US")
                                sXmlArchivo = "../Recursos/XmlEtiquetasReportesEn.xml";
                            else if (Session["culture"].ToString() == "es-MX")
                                sXmlArchivo = "../Recursos/XmlEtiquetasReportesEs.xml";

                            sReporte = "60";
                            reporte.Load(Server.MapPath("../Reportes/BarCodeLabel.rpt"));

                            // The stored procedure arguments are passed as an ordered array:
                            // culture first, then IdDocument.
                            ArrayList ardAO = new ArrayList();
                            ardAO.Add(Session["culture"].ToString());
                            ardAO.Add(this.IdDocument);
                            MELTEMEX.SupplyTrack.Clases.clsObtenDS obd = new MELTEMEX.SupplyTrack.Clases.clsObtenDS();
                            dsReporte = obd.LeerSPEnDataSet("ST_BarCodeLabel", ApplicationSettings.ConnectionString, ardAO.ToArray());
                            // Only the first returned table feeds the label report.
                            reporte.SetDataSource(dsReporte.Tables[0]);
                            ods = new MELTEMEX.SupplyTrack.Clases.clsObtenDS();//Obtiene los Textos desde XML.
                            dsParametros = ods.LeerXMLEnDataSet(Server.MapPath(sXmlArchivo));
                            selectedRows = dsParametros.Tables[0].Select("IdReporte='" + sReporte + "' AND " + "Parametro NOT LIKE '*_*'");
                            if (selectedRows.Length > 0)
                            {
                                foreach (DataRow dr in selectedRows)
                                {
                                    reporte.SetParameterValue(dr["Parametro"].ToString(), dr["Descripcion"].ToString());
                                }
                            }
                            byte[] pdfdBC = ((MemoryStream)reporte.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat)).ToArray();
                            ImprimirDocumento(pdfdBC);
                            break;
                        case "PR":
                            LoginInfo login = getLoginInfo();
                            MELTEMEX.SupplyTrack.Clases.clsObtenDS odsReCIC = new MELTEMEX.SupplyTrack.Clases.clsObtenDS();
                            ImpresionDocumentos impreDBC = new ImpresionDocumentos();
                            Reportes rpt = new Reportes();
                            // Year, month and day are joined without zero padding, so month 3 and
                            // day 5 give the year followed by "35".
                            string strFecha = string.Concat(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                            string strTemp = string.Concat("Reportes_CarrierAndTrafficNotification", strFecha);
                            // Parameter string for Reportes.LoadReport with report "48". cParam1
                            // is the company, cParam2 the two-letter language, cP3 the raw Id text
                            // and rP7 the DirSitio app setting.
                            string sParametrosRIC = "tipo=0&Reporte=48" + "&cParam1=" + login.IdCompany + "&cParam2=" + login.Culture.Substring(0, 2) + "&cP3=" + Request.QueryString["Id"].ToString() + "&rP7=" + ConfigurationSettings.AppSettings["DirSitio"];
                            byte[] fileIC = rpt.LoadReport(sParametrosRIC, true, strFecha).ToArray();

                            ImprimirDocumento(fileIC);
                            break;
                        case "IC":
                            SupplyTrack.WEB.Forms.Pag_ImpuestoCorporativo impuestoCorp = new SupplyTrack.WEB.Forms.Pag_ImpuestoCorporativo();

                            DataSet ds = new DataSet();
                            // The data set comes from Session["ImporteCorp"], which must be filled
                            // before this page is opened.
                            ds = (DataSet)Session["ImporteCorp"];
                            reporte = new ReportDocument();
                            sXmlArchivo = string.Empty;
                            sReporte = string.Empty;
                            string reportFile = "../Reportes/ImpuestoCorporativo.rpt";
                            if (Session["culture"].ToString() == "en-US")
                                sXmlArchivo = "../Recursos/XmlEtiquetasReportesEn.xml";
                            else if (Session["culture"].ToString() == "es-MX")
                                sXmlArchivo = "../Recursos/XmlEtiquetasReportesEs.xml";

                            // Report id "68" selects this report's labels from the XML file.
                            sReporte = "68";
                            reporte.Load(Server.MapPath(reportFile));
                            reporte.SetDataSource(ds);
                            ods = new MELTEMEX.SupplyTrack.Clases.clsObtenDS();//Obtiene los Textos desde XML.
                            dsParametros = ods.LeerXMLEnDataSet(Server.MapPath(sXmlArchivo));
                            selectedRows = dsParametros.Tables[0].Select("IdReporte='" + sReporte + "' AND " + "Parametro NOT LIKE '*_*'");
                            if (selectedRows.Length > 0)
                            {
                                foreach (DataRow dr in selectedRows)
                                {
                                    reporte.SetParameterValue(dr["Parametro"].ToString(), dr["Descripcion"].ToString());
                                }
                            }

                            SettingsBLL settings = new SettingsBLL(getLoginInfo());
                            // The significant difference limits are read as strings from the
                            // company settings columns named here and passed as report parameters.
                            reporte.SetParameterValue("LowerLimit", settings.SelectColumnValueFromSettinsByColumnNameString("SignificativeDifferenceLowerLimit").StringResult);
                            reporte.SetParameterValue("UpperLimit", settings.SelectColumnValueFromSettinsByColumnNameString("SignificativeDifferenceUpperLimit").StringResult);

                            // DateFromTo always gets a value, either the Period query text or an
                            // empty string, so the parameter is never left unset.
                            if (Request.QueryString["Period"] != null)
                                reporte.SetParameterValue("DateFromTo", Request.QueryString["Period"].ToString());
                            else
	                            reporte.SetParameterValue("DateFromTo", "");

                            // The three-argument SetParameterValue sets the parameter inside the
                            // named subreport. Each label is therefore set separately in
                            // Rectificaciones, Diferencias, CantidadesPedimentos and Resumen; IVA,
                            // for example, is set in both Rectificaciones and Diferencias.
                            reporte.SetParameterValue("ClaveCompania", Resources.SupplyTrack.CompanyKey, "Rectificaciones");
                            reporte.SetParameterValue("Patente", Resources.SupplyTrack.Patent, "Rectificaciones");
                            reporte.SetParameterValue("Pedimento", Resources.SupplyTrack.Pediment, "Rectificaciones");
                            reporte.SetParameterValue("Aduana", Resources.SupplyTrack.Customs, "Rectificaciones");
                            reporte.SetParameterValue("PatenteOriginal", Resources.SupplyTrack.PatentOriginal, "Rectificaciones");
                            reporte.SetParameterValue("PedimentoOriginal", Resources.SupplyTrack.OriginalPedimento, "Rectificaciones");
                            reporte.SetParameterValue("AduanaOriginal", Resources.SupplyTrack.OriginalCustoms, "Rectificaciones");
                            reporte.SetParameterValue("FechaOriginal", Resources.SupplyTrack.OriginalDate, "Rectificaciones");
                            reporte.SetParameterValue("IVA", Resources.SupplyTrack.IVA, "Rectificaciones");
                            reporte.SetParameterValue("TotalRectificacciones", Resources.SupplyTrack.TotalRectifications, "Rectificaciones");
                            reporte.SetParameterValue("ClaveDocumento", Resources.SupplyTrack.ClaveDocumento, "Rectificaciones");
                            reporte.SetParameterValue("Rectificaciones", Resources.SupplyTrack.Rectificaciones, "Rectificaciones");

                            reporte.SetParameterValue("ClaveCompania", Resources.SupplyTrack.CompanyKey, "Diferencias");
                            reporte.SetParameterValue("Patente", Resources.SupplyTrack.Patent, "Diferencias");
                            reporte.SetParameterValue("Pedimento", Resources.SupplyTrack.Pediment, "Diferencias");
                            reporte.SetParameterValue("Aduana", Resources.SupplyTrack.Customs, "Diferencias");
                            reporte.SetParameterValue("FechaPago", Resources.SupplyTrack.PaymentDate, "Diferencias");
                            reporte.SetParameterValue("ValorAduana", Resources.SupplyTrack.CustomValue, "Diferencias");
                            reporte.SetParameterValue("IVA", Resources.SupplyTrack.IVA, "Diferencias");
                            reporte.SetParameterValue("TotalDiferencia", Resources.SupplyTrack.TotalDifference, "Diferencias");
                            reporte.SetParameterValue("DiferenciasIVA", Resources.SupplyTrack.IVADifferences, "Diferencias");

                            reporte.SetParameterValue("CountDataStage", Resources.SupplyTrack.CountDataStage, "CantidadesPedimentos");
                            reporte.SetParameterValue("CountWeb", Resources.SupplyTrack.CountWeb, "CantidadesPedimentos");
                            reporte.SetParameterValue("CountBrimelor", Resources.SupplyTrack.CountBrimelor, "CantidadesPedimentos");
                            reporte.SetParameterValue("CountRectifications", Resources.SupplyTrack.CountRectifications, "CantidadesPedimentos");
                            reporte.SetParameterValue("CantidadesPedimentos", Resources.SupplyTrack.CantidadesPedimentos, "CantidadesPedimentos");

                            reporte.SetParameterValue("PedimentosExistInWeb", Resources.SupplyTrack.PedimentosExistInWeb, "Resumen");
                            reporte.SetParameterValue("PedimentosNotExistInWeb", Resources.SupplyTrack.PedimentosNotExistInWeb, "Resumen");
                            reporte.SetParameterValue("PedimentosExistInBrimelor", Resources.SupplyTrack.PedimentosExistInBrimelor, "Resumen");
                            reporte.SetParameterValue("PedimentosNotExistInBrimelor", Resources.SupplyTrack.PedimentosNotExistInBrimelor, "Resumen");
                            reporte.SetParameterValue("CountDiffWebDate", Resources.SupplyTrack.CountDiffWebDate, "Resumen");
                            reporte.SetParameterValue("CountDiffWebIVA", Resources.SupplyTrack.CountDiffWebIVA, "Resumen");
                            reporte.SetParameterValue("CountDiffBrimelorIVA", Resources.SupplyTrack.CountDiffBrimelorIVA, "Resumen");
                            reporte.SetParameterValue("CountDiffBrimelorIGI", Resources.SupplyTrack.CountDiffBrimelorIGI, "Resumen");
                            reporte.SetParameterValue("Resumen", Resources.SupplyTrack.Resumen, "Resumen");
                            reporte.SetParameterValue("Cantidad", Resources.SupplyTrack.Quantity, "Resumen");

                            // Derives a download name. It drops "../", turns slashes into
                            // underscores and cuts seven characters, three for "../" and four for
                            // ".rpt". "../Reportes/ImpuestoCorporativo.rpt" has 35 characters; it
                            // becomes "Reportes_ImpuestoCorporativo.rpt" and is cut to its first
                            // 28, "Reportes_ImpuestoCorporativo". This holds only for paths with
                            // one leading "../" and an .rpt extension.
                            string file_name = reportFile.Replace("../", "").Replace("/", "_").Substring(0, reportFile.Length - 7); ;

                            // Format "1" exports PDF and "2" exports Excel. Any other value sends
                            // nothing.
                            string formatSend = Request.QueryString["Format"];
                            switch (formatSend)
                            {
                                case "1":
                                    //pdf
                                    byte[] Metodo3FilePDF3 = ((MemoryStream)reporte.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat)).ToArray();
                                    ImprimirDocumento(Metodo3FilePDF3);
                                    break;
                                case "2":
                                    //excel
                                    reporte.PrintOptions.PaperSize = PaperSize.PaperLetter;
                                    byte[] Metodo3FileWORKBOOK = ((MemoryStream)reporte.ExportToStream(CrystalDecisions.Shared.ExportFormatType.Excel)).ToArray();
                                    ScriptManager.RegisterStartupScript(this, this.GetType(), "forcePB", "ForzarPostB();", true);//se puso este codigo para poder abir el xslx en firefox
                                    ImprimrDocumentoExcel(Metodo3FileWORKBOOK, file_name);
                                    break;
                            }
                            Session.Remove("ImporteCorp");
                            break;
                        case "PAA":
                            PedimentoBLL prepedimentoBLL = new PedimentoBLL(getLoginInfo());
                            // A missing or empty Id becomes -1, which is passed to Select as it
                            // is.
                            int idPrepedimentoValCrt = !string.IsNullOrEmpty(Request.QueryString["Id"]) ? int.Parse(Request.QueryString["Id"]) : -1;
                            Pedimento _prepedimentoValCrt = prepedimentoBLL.Select(idPrepedimentoValCrt);
                            // A pedimento with a payment date, meaning FechaPago is not
                            // DateTime.MinValue, first asks for a variant in tblImportExportFull.
                            // Otherwise the file is printed now.
                            if (_prepedimentoValCrt.FechaPago != DateTime.MinValue)
                            {
                                tblImportExportFull.Visible = true;
                                btnContinuar.Visible = true;
                            }
                            else
                            {
                                PedimentoFormatoAgenteAduanal1Item pedFormAA1 = new PedimentoFormatoAgenteAduanal1Item();
                                pedFormAA1.IdPedimento = !string.IsNullOrEmpty(Request.QueryString["Id"]) ? int.Parse(Request.QueryString["Id"]) : -1;
                                pedFormAA1.Patente = !string.IsNullOrEmpty(Request.QueryString["Patente"]) ? Request.QueryString["Patente"] : string.Empty;
                                pedFormAA1.SeccionAduanera = !string.IsNullOrEmpty(Request.QueryString["SeccionAduanera"]) ? Request.QueryString["SeccionAduanera"] : string.Empty;
                                pedFormAA1.Pedimento = !string.IsNullOrEmpty(Request.QueryString["Pedimento"]) ? Request.QueryString["Pedimento"] : string.Empty;
                                pedFormAA1.IdFile = !string.IsNullOrEmpty(Request.QueryString["IdFile"]) ? Request.QueryString["IdFile"] : string.Empty;
                                pedFormAA1.CurpAA = !string.IsNullOrEmpty(Request.QueryString["CurpAA"]) ? Request.QueryString["CurpAA"] : string.Empty;
                                Reportes rptAA = new Reportes();
                                string sParametros = string.Empty;
                                // An Id above -1 uses report "74" with cIdPrepedimento. Otherwise
                                // Patente, SeccionAduanera, Pedimento and IdFile must all be
                                // non-empty to use report "79", and CurpAA is added even when it
                                // is empty. If neither holds, LoadReport receives an empty string.
                                if (pedFormAA1.IdPedimento > -1 && pedFormAA1.IdPedimento != null)
                                    sParametros = "tipo=0&Reporte=74&cIdPrepedimento=" + pedFormAA1.IdPedimento;
                                else if (pedFormAA1.Patente != string.Empty &&
                                                         pedFormAA1.SeccionAduanera != string.Empty &&
                                                         pedFormAA1.Pedimento != string.Empty &&
                                                         pedFormAA1.IdFile != string.Empty)
                                    sParametros = "tipo=0&Reporte=79&" +
                                                  "cNumeroPedimento=" + pedFormAA1.Pedimento +
                                                  "&cPatente=" + pedFormAA1.Patente +
                                                  "&cSeccionAduanera=" + pedFormAA1.SeccionAduanera +
                                                  "&cIdFile=" + pedFormAA1.IdFile +
                                                  "&cCurpAA=" + pedFormAA1.CurpAA;
                                byte[] pdfDetPedFormAA1 = rptAA.LoadReport(sParametros, true, string.Empty).ToArray();
                                ImprimirDocumento(pdfDetPedFormAA1);
                            }
                            break;
                        case "PDS":
                            PedimentoBLL prepedimentoBLLC = new PedimentoBLL(getLoginInfo());
                            // Same payment date test as PAA, but it reads IdPrepedimento. An
                            // unpaid pedimento gets the simplified report built here with Crystal
                            // Reports.
                            int idPrepedimentoC = !string.IsNullOrEmpty(Request.QueryString["IdPrepedimento"]) ? int.Parse(Request.QueryString["IdPrepedimento"]) : -1;
                            Pedimento _prepedimentoC = prepedimentoBLLC.Select(idPrepedimentoC);
                            if (_prepedimentoC.FechaPago != DateTime.MinValue)
                            {
                                tblImportExportFull.Visible = true;
                                btnContinuar.Visible = true;
                            }
                            else
                            {
                                // IdPrepedimento must be present and numeric for this parse.
                                int id_pre = int.Parse(Request.QueryString["IdPrepedimento"]);
                                
                                reporte = new ReportDocument();
                                MemoryStream ms = new MemoryStream();

                                ExportFormatType exportT = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;

                                string rb = "Pedimento";
                                string cc1 = "contribuciones0";
                                string cc2 = "contribuciones2";
                                string cf = "DiferenciasContribuciones";
                                string crc = "NumerosDeCove";
                                string eDocument = "EDocument";
                                string cct = "Transportista";
                                string gs = "Guias";
                                FileStream fs = new FileStream(Server.MapPath("~/Recursos/xmlReportes.xml"), FileMode.Open, FileAccess.Read);
                                StreamReader sr = new StreamReader(fs);
                                DataSet Datos = new DataSet();
                                
                                SqlParameter[] param1 = new SqlParameter[2];
                                param1[0] = new SqlParameter("@Param1", id_pre);
                                param1[1] = new SqlParameter("@LoginActual", SupplyTrack.Objects.LoginInfo.CurrentLoginInfo.Login.ToString());
                                // The stored procedure takes the prepedimento id and the current
                                // login. It must return at least eight tables, which are renamed
                                // below by position.
                                Datos = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString
                                , CommandType.StoredProcedure, "ST_ReportePedimentoSimplificado", param1);

                                // The names given by position must match the table names inside
                                // PedimentoSimplificado.rpt, because each report table is bound to
                                // the data set table with its own name.
                                Datos.Tables[0].TableName = rb.Trim();
                                Datos.Tables[1].TableName = cc1.Trim();
                                Datos.Tables[2].TableName = cc2.Trim();
                                Datos.Tables[3].TableName = cf.Trim();
                                Datos.Tables[4].TableName = crc.Trim();
                                Datos.Tables[5].TableName = eDocument.Trim();
                                Datos.Tables[6].TableName = cct.Trim();
                                Datos.Tables[7].TableName = gs.Trim();

                                // Fills computed columns in every table that has them. BarCODEURL
                                // and BarCodeLineaCapturaURL become image URLs built from BarCODE
                                // and BarCodeLineaCaptura. UrlQRPedimento is replaced by a QR URL
                                // with a fixed 160 by 160 size and Doc=P.
                                foreach (DataTable table in Datos.Tables)
                                {
                                    foreach (DataRow fila in table.Rows)
                                    {
                                        foreach (DataColumn Columna in table.Columns)
                                        {
                                            if (Columna.ColumnName == "BarCODEURL")
                                            {
                                                String BarCODE = fila["BarCODE"] as String;
                                                fila[Columna] = Urls.BarcodePDF417(BarCODE ?? "");
                                            }
                                            if (Columna.ColumnName == "BarCodeLineaCapturaURL")
                                            {
                                                String BarCODE = fila["BarCodeLineaCaptura"] as String;
                                                fila[Columna] = Urls.BarcodeLineaCaptura(BarCODE ?? "");
                                            }
                                            // NumeroCodigo is cleared when the text before the
                                            // first dot is empty, as for ".5" or an empty value.
                                            // "12.5" is kept unchanged.
                                            if (Columna.ColumnName == "NumeroCodigo")
                                            {
                                                String Cadena = fila[Columna].ToString();
                                                String[] parting = Cadena.Split('.');
                                                if (parting[0].Equals(string.Empty))
                                                {
                                                    fila[Columna] = null;
                                                }
                                                else
                                                {
                                                    fila[Columna] = Cadena;
                                                }
                                            }
                                            if (Columna.ColumnName == "UrlQRPedimento")
                                            {
                                                String QR = fila["UrlQRPedimento"] as String;
                                                fila[Columna] = Urls.BarcodeQR(QR??"") + "&iw=160&ih=160&Doc=P";
                                            }
                                        }
                                    }
                                }

                                string PedimentoSimplificado = Server.MapPath("~/Reportes/PedimentoSimplificado.rpt");

                                reporte.Load(PedimentoSimplificado);

                                // Each table in the template is bound to the data set table of the
                                // same name. A name that is missing from Datos gives a null
                                // source.
                                for (int i = 0; i < reporte.Database.Tables.Count; i++)
                                {
                                    reporte.Database.Tables[i].SetDataSource(Datos.Tables[reporte.Database.Tables[i].Name]);
                                }
                                // The footer text is fixed for this copy.
                                reporte.SetParameterValue("TextoPiePagina", "SEGUNDA COPIA: IMPORTADOR EXPORTADOR");
                                // The saved preview picture is turned off before export.
                                reporte.ReportOptions.EnableSavePreviewPicture = false;
                                clsImpresionDocumentos.IncludeDefaultParameters(reporte);
                                byte[] pdfDetPedFormAA1 = ((MemoryStream)reporte.ExportToStream(exportT)).ToArray();
                                ImprimirDocumento(pdfDetPedFormAA1);
                            }
                            break;
                        case "GLBJ":

                            string fileType = Request.QueryString["Format"];
                            reporte = null;
                            ExportFormatType exportFormat = CrystalDecisions.Shared.ExportFormatType.Excel;
                            // The batch journal data set comes from Session["ImporteGLBJ"]. It is
                            // loaded by ReportTool.LoadReport with no parameters and always
                            // exported to Excel.
                            DataSet glhAr = (DataSet)Session["ImporteGLBJ"];
                            reporte = ReportTool.LoadReport("~/Reportes/GLBatchJournal.rpt", glhAr, null);
                            string content = MediaTypes.GetMediaType(exportFormat);
                            string ext = MediaTypes.GetExtension(exportFormat);
                            // The file name is the localized ReportBatchJournal text.
                            // ImprimrDocumentoExcel appends ".xls".
                            string name = Resources.SupplyTrack.ReportBatchJournal;
                            byte[] file = ((MemoryStream)reporte.ExportToStream(CrystalDecisions.Shared.ExportFormatType.Excel)).ToArray();

                            ImprimrDocumentoExcel(file, name);
                            Session.Remove("ImporteGLBJ");
                            break;
                        case "DSN":

                            // Shipping notice detail, report id "81". The ReportDocument is also
                            // held in reporte so the finally block disposes it.
                            ReportDocument rptDSN = new ReportDocument();
                            reporte = rptDSN;
                            sXmlArchivo = string.Empty;
                            sReporte = "81";

                            reportFile = "../Reportes/DetalleShippingNotice.rpt";

                            if (Session["culture"].ToString() == "en-US")
                                sXmlArchivo = "../Recursos/XmlEtiquetasReportesEn.xml";
                            else if (Session["culture"].ToString() == "es-MX")
                                sXmlArchivo = "../Recursos/XmlEtiquetasReportesEs.xml";

                            rptDSN.Load(Server.MapPath(reportFile));

                            string sqlDetail = "ST_ConsultarDatosShippingNoticeDetail";

                            SqlParameter[] prmApp2 = new SqlParameter[1];
                            prmApp2[0] = new SqlParameter("@IdShippingNotice", this.IdDocument);
                            DataSet dsDS = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, sqlDetail, prmApp2);
                            // The first table is renamed ShippingNoticeDetailData, the name the
                            // template's data source uses. IdDocument was passed as
                            // @IdShippingNotice.
                            dsDS.Tables[0].TableName = "ShippingNoticeDetailData";

                            rptDSN.SetDataSource(dsDS);

                            MELTEMEX.SupplyTrack.Clases.clsObtenDS odsDSN = new MELTEMEX.SupplyTrack.Clases.clsObtenDS();//Obtiene los Textos desde XML.
                            DataSet dsParametrosDSN = odsDSN.LeerXMLEnDataSet(Server.MapPath(sXmlArchivo));
                            DataRow[] selectedRowsDSN = dsParametrosDSN.Tables[0].Select("IdReporte='" + sReporte + "' AND " + "Parametro NOT LIKE '*_*'");

                            // Numbers the rows 1, 2, 3 and so on in the order the procedure
                            // returned them, overwriting the Item column.
                            for (int i = 0; i < dsDS.Tables[0].Rows.Count; i++)
                            {
                                DataRow dr = dsDS.Tables[0].Rows[i];
                                dr["Item"] = i + 1;
                            }

                            if (selectedRowsDSN.Length > 0)
                            {
                                foreach (DataRow dr in selectedRowsDSN)
                                {
                                    rptDSN.SetParameterValue(dr["Parametro"].ToString(), dr["Descripcion"].ToString());
                                }
                            }

                            clsImpresionDocumentos.IncludeDefaultParameters(rptDSN);

                            // Same name derivation as in the IC case:
                            // "../Reportes/DetalleShippingNotice.rpt" becomes
                            // "Reportes_DetalleShippingNotice".
                            string name_DSN = reportFile.Replace("../", "").Replace("/", "_").Substring(0, reportFile.Length - 7); ;

                            string formatSendDSN = Request.QueryString["Format"];
                            // Format "1" gives PDF and "2" gives Excel. Other values send nothing.
                            switch (formatSendDSN)
                            {
                                case "1":
                                    //pdf
                                    byte[] DSNpdf = ((MemoryStream)rptDSN.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat)).ToArray();
                                    ImprimirDocumento(DSNpdf);
                                    break;
                                case "2":
                                    //excel
                                    rptDSN.PrintOptions.PaperSize = PaperSize.PaperLetter;
                                    byte[] DSNexcel = ((MemoryStream)rptDSN.ExportToStream(CrystalDecisions.Shared.ExportFormatType.Excel)).ToArray();
                                    ScriptManager.RegisterStartupScript(this, this.GetType(), "forcePB", "ForzarPostB();", true);//se puso este codigo para poder abir el xslx en firefox
                                    ImprimrDocumentoExcel(DSNexcel,name_DSN);
                                    break;

                            }
                            break;
                        case "HSN":

                            // History of one shipping notice detail, report id "82". IdDocument is
                            // passed as @IdShippingNoticeDetail and the first table is renamed
                            // HistoricShippingNoticeData.
                            ReportDocument rptHSN = new ReportDocument();
                            reporte = rptHSN;
                            sXmlArchivo = string.Empty;
                            sReporte = "82";

                            reportFile = "../Reportes/HistorialShippingNotice.rpt";

                            if (Session["culture"].ToString() == "en-US")
                                sXmlArchivo = "../Recursos/XmlEtiquetasReportesEn.xml";
                            else if (Session["culture"].ToString() == "es-MX")
                                sXmlArchivo = "../Recursos/XmlEtiquetasReportesEs.xml";

                            rptHSN.Load(Server.MapPath(reportFile));

                            string sqlDetailHSN = "ST_ConsultarDatosShippingNoticeHistory";

                            SqlParameter[] prmApp3 = new SqlParameter[1];
                            prmApp3[0] = new SqlParameter("@IdShippingNoticeDetail", this.IdDocument);
                            DataSet dsHSN = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, sqlDetailHSN, prmApp3);
                            dsHSN.Tables[0].TableName = "HistoricShippingNoticeData";

                            rptHSN.SetDataSource(dsHSN);

                            MELTEMEX.SupplyTrack.Clases.clsObtenDS odsHSN = new MELTEMEX.SupplyTrack.Clases.clsObtenDS();//Obtiene los Textos desde XML.
                            DataSet dsParametrosHSN = odsHSN.LeerXMLEnDataSet(Server.MapPath(sXmlArchivo));
                            DataRow[] selectedRowsHSN = dsParametrosHSN.Tables[0].Select("IdReporte='" + sReporte + "' AND " + "Parametro NOT LIKE '*_*'");
                            if (selectedRowsHSN.Length > 0)
                            {
                                foreach (DataRow dr in selectedRowsHSN)
                                {
                                    rptHSN.SetParameterValue(dr["Parametro"].ToString(), dr["Descripcion"].ToString());
                                }
                            }

                            // The same derivation gives "Reportes_HistorialShippingNotice" for
                            // this template.
                            string name_HSN = reportFile.Replace("../", "").Replace("/", "_").Substring(0, reportFile.Length - 7);
                            clsImpresionDocumentos.IncludeDefaultParameters(rptHSN);

                            string formatSendHSN = Request.QueryString["Format"];
                            switch (formatSendHSN)
                            {
                                case "1":
                                    //pdf
                                    byte[] HSNpdf = ((MemoryStream)rptHSN.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat)).ToArray();
                                    ImprimirDocumento(HSNpdf);
                                    break;
                                case "2":
                                    //excel
                                    rptHSN.PrintOptions.PaperSize = PaperSize.PaperLetter;
                                    byte[] HSNexcel = ((MemoryStream)rptHSN.ExportToStream(CrystalDecisions.Shared.ExportFormatType.Excel)).ToArray();
                                    ScriptManager.RegisterStartupScript(this, this.GetType(), "forcePB", "ForzarPostB();", true);//se puso este codigo para poder abir el xslx en firefox
                                    ImprimrDocumentoExcel(HSNexcel, name_HSN);
                                    break;

                            }
                            break;
                        case "FCC":

                            // Form 740 report, report id "87". IdDocument is passed as
                            // @IdPedimento and the first table is renamed FCCForm740 for the
                            // template.
                            ReportDocument rpt740 = new ReportDocument();
                            reporte = rpt740;
                            sXmlArchivo = string.Empty;
                            sReporte = "87";

                            reportFile = "../Reportes/FFCForm740.rpt";

                            if (Session["culture"].ToString() == "en-US")
                                sXmlArchivo = "../Recursos/XmlEtiquetasReportesEn.xml";
                            else if (Session["culture"].ToString() == "es-MX")
                                sXmlArchivo = "../Recursos/XmlEtiquetasReportesEs.xml";

                            rpt740.Load(Server.MapPath(reportFile));

                            string sqlFCC = "ST_ConsultarDatosFCCForm740";

                            SqlParameter[] prm740 = new SqlParameter[1];
                            prm740[0] = new SqlParameter("@IdPedimento", this.IdDocument);
                            DataSet ds740 = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, sqlFCC, prm740);
                            ds740.Tables[0].TableName = "FCCForm740";

                            rpt740.SetDataSource(ds740);

                            MELTEMEX.SupplyTrack.Clases.clsObtenDS od74 = new MELTEMEX.SupplyTrack.Clases.clsObtenDS();//Obtiene los Textos desde XML.
                            DataSet dsPar74 = od74.LeerXMLEnDataSet(Server.MapPath(sXmlArchivo));
                            DataRow[] selRows74 = dsPar74.Tables[0].Select("IdReporte='" + sReporte + "' AND " + "Parametro NOT LIKE '*_*'");
                            if (selRows74.Length > 0)
                            {
                                foreach (DataRow dr in selRows74)
                                {
                                    rpt740.SetParameterValue(dr["Parametro"].ToString(), dr["Descripcion"].ToString());
                                }
                            }

                            clsImpresionDocumentos.IncludeDefaultParameters(rpt740);

                            // Gives "Reportes_FFCForm740" for this template.
                            string name_740 = reportFile.Replace("../", "").Replace("/", "_").Substring(0, reportFile.Length - 7); ;

                            string formatSend740 = Request.QueryString["Format"];
                            switch (formatSend740)
                            {
                                case "1":
                                    //pdf
                                    byte[] FFC740 = ((MemoryStream)rpt740.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat)).ToArray();
                                    ImprimirDocumento(FFC740);
                                    break;
                                case "2":
                                    //excel
                                    rpt740.PrintOptions.PaperSize = PaperSize.PaperLetter;
                                    byte[] FFC740e = ((MemoryStream)rpt740.ExportToStream(CrystalDecisions.Shared.ExportFormatType.Excel)).ToArray();
                                    ScriptManager.RegisterStartupScript(this, this.GetType(), "forcePB", "ForzarPostB();", true);//se puso este codigo para poder abir el xslx en firefox
                                    ImprimrDocumentoExcel(FFC740e, name_740);
                                    break;

                            }
                            break;
                        case "RR":

                            reporte = new ReportDocument();
                            SupplyTrack.WEB.Controls.ReportRemesa rr = new SupplyTrack.WEB.Controls.ReportRemesa();
                            int rrIdRemesa = this.IdDocument;
                            rr.IdRemesa = rrIdRemesa;
                            // The template path, data and parameters all come from the
                            // ReportRemesa object for IdDocument. Its "~" root marker becomes
                            // "..", so Server.MapPath resolves it like the other relative template
                            // paths.
                            reportName = rr.ReportVirtualPath.Replace("~", "..");
                            dsReporte = rr.GenerateDataSource();
                            reporte.Load(Server.MapPath(reportName));
                            reporte.SetDataSource(dsReporte);
                            IDictionary<string, object> rrParameters = rr.GenerateParameters();
                            // Every key returned by GenerateParameters becomes a report parameter
                            // of that name.
                            foreach (string key in rrParameters.Keys)
                            {
                                reporte.SetParameterValue(key, rrParameters[key]);
                            }
                            byte[] formatoRR = ((MemoryStream)reporte.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat)).ToArray();
                            ImprimirDocumento(formatoRR);
                            // Clearing reportName keeps the shared tail from exporting this
                            // template a second time.
                            reportName = string.Empty;
                            break;
                        case "RD":
                            // RD, AVC and PPD hand off to the Generate methods below, which send a
                            // PDF PreparedReport through ReportTool.Send.
                            GenerateDODAReport(IdDocument);
                            break;
                        case "AVC":
                            GenerateAVCReport(IdDocument);
                            break;
                        case "PPD":
                            GeneratePartialShipmentReport(IdDocument);
                            break;
                        case "ATR":
                            MovementNoticeBLL mvbf = new MovementNoticeBLL(getLoginInfo());
                            // Movement notice data for Id. The shared tail exports it with
                            // MovementNoticeReport.rpt.
                            dsReporte = mvbf.Report(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["Id"]));
                            reportName = "../Reportes/MovementNoticeReport.rpt";
                            break;
                        case "POE":
                            // The port of entry report is prepared as PDF and sent by
                            // ReportTool.Send, so no reportName is set.
                            ReportPortEntry rpe = new ReportPortEntry(int.Parse(Request.QueryString["Id"]));
                            PreparedReport rpt1 = rpe.GeneratePreparedReport(ReportFormat.Pdf);
                            ReportTool.Send(Response, rpt1, true);
                            break;
                        case "POET":
                            DataSet ds1 = new DataSet();
                            SqlParameter[] prm1 = new SqlParameter[2];
                            prm1[0] = new SqlParameter("@IdPortEntry", int.Parse(Request.QueryString["Id"]));
                            prm1[1] = new SqlParameter("@Culture", SupplyTrack.Objects.LoginInfo.CurrentLoginInfo.Culture);

                            // Tag label data for the port entry, in the current login's culture.
                            // The first table is renamed EtiquetasEntradaAlmacen for the template.
                            dsReporte = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString
                            , CommandType.StoredProcedure, "ST_ReporteImpresionEtiquetas", prm1);
                            dsReporte.Tables[0].TableName = "EtiquetasEntradaAlmacen";
                            // Replaces barcode text with Code 39 image URLs. In CodigoBarras2
                            // every CR LF pair is removed first, so text split over lines is
                            // encoded as one string.
                            foreach (DataTable table in dsReporte.Tables)
                            {
                                foreach (DataRow fila in table.Rows)
                                {
                                    foreach (DataColumn Columna in table.Columns)
                                    {
                                        if (Columna.ColumnName == "CodigoBarras")
                                        {
                                            String BarCODE = fila["CodigoBarras"] as String;
                                            fila[Columna] = Urls.Barcode39(BarCODE ?? "");
                                        }

                                        if (Columna.ColumnName == "CodigoBarras2")
                                        {
                                            String BarCODE = fila["CodigoBarras2"] as String;
                                            fila[Columna] = Urls.Barcode39((BarCODE ?? "").Replace("\r\n",""));
                                        }
                                    }
                                }
                            }
                            reportName = "../Reportes/ReportEntryDetailsTags.rpt";
                            break;
                        case "ST":
                            ReporteShipmentTrafico shipTrafico = new ReporteShipmentTrafico(int.Parse(Request.QueryString["Id"]), Session["culture"].ToString());
                            PreparedReport preparedReport = shipTrafico.GeneratePreparedReport(ReportFormat.Pdf);
                            ReportTool.Send(Response, preparedReport, true);
                            break;
                        case "COR":
                            // The same ReporteOrdenCarga class serves COR, ORT and RM, told apart
                            // by the mode text "CO", "OR" or "RM". OT is passed through from the
                            // query string.
                            ReporteOrdenCarga ordenCarga = new ReporteOrdenCarga(int.Parse(Request.QueryString["Id"]), Session["culture"].ToString(), "CO", Request.QueryString["OT"]);
                            PreparedReport preparedReport2 = ordenCarga.GeneratePreparedReport(ReportFormat.Pdf);
                            ReportTool.Send(Response, preparedReport2, true);
                            break;
                        case "ORT":
                            ReporteOrdenCarga ordenRevalidacion = new ReporteOrdenCarga(int.Parse(Request.QueryString["Id"]), Session["culture"].ToString(), "OR", Request.QueryString["OT"]);
                            PreparedReport preparedReport3 = ordenRevalidacion.GeneratePreparedReport(ReportFormat.Pdf);
                            ReportTool.Send(Response, preparedReport3, true);
                            break;
                        case "RM":
                            ReporteOrdenCarga ordenPedimentoValidacion = new ReporteOrdenCarga(int.Parse(Request.QueryString["Id"]), Session["culture"].ToString(), "RM", Request.QueryString["OT"]);
                            PreparedReport preparedReport4 = ordenPedimentoValidacion.GeneratePreparedReport(ReportFormat.Pdf);
                            ReportTool.Send(Response, preparedReport4, true);
                            break;
                        case "MVA":
                            // The acknowledgement report is sent directly as a PreparedReport.
                            ReporteAcuseManifestacion _ReporteAcuseManifestacion = new ReporteAcuseManifestacion(int.Parse(Request.QueryString["Id"]), Session["culture"].ToString(), "MVA");
                            PreparedReport preparedReportACM = _ReporteAcuseManifestacion.GeneratePreparedReport(ReportFormat.Pdf);
                            ReportTool.Send(Response, preparedReportACM, true);
                            break;
                        case "MVD":
                            ReporteManifestacionValorDetalle _ReporteManifestacionValorDetalle = new ReporteManifestacionValorDetalle(int.Parse(Request.QueryString["Id"]), Session["culture"].ToString(), "MVD");
                            // This report class returns bytes, which go through ImprimirDocumento
                            // like the Crystal exports.
                            byte[] file_ = _ReporteManifestacionValorDetalle.GeneratePreparedReport(ReportFormat.Pdf);
                            ImprimirDocumento(file_);
                            break;
                    }
                    // Shared tail for cases that only set reportName and dsReporte. The template
                    // path is mapped and exported to PDF by clsImpresionDocumentos.CrearArchivo.
                    // Cases that already sent through ImprimirDocumento never get here, because
                    // that call ends the response.
                    if (reportName != string.Empty)
                    {
                        byte[] pdf = clsImpresionDocumentos.CrearArchivo(Server.MapPath(reportName), dsReporte,
                                ExportFormatType.PortableDocFormat);
                        ImprimirDocumento(pdf);
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // Validation messages from the business layer are shown through the cust validator
                // instead of failing the page.
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
            finally
            {
                // Closing and disposing the report runs even when the response was ended, because
                // a finally block still runs during the thread abort.
                if (reporte != null)
                {
                    reporte.Close();
                    reporte.Dispose();
                    reporte = null;
                }
            }
        }


        /// <summary>
        /// Builds the DODA report for the given id as a PDF PreparedReport and sends it with
        /// ReportTool.Send.
        /// </summary>
        public void GenerateDODAReport(int IdDoda)
        {
            ReportDODA _ReportDODA = new ReportDODA(IdDoda);
            PreparedReport rpt = _ReportDODA.GeneratePreparedReport(ReportFormat.Pdf);
            ReportTool.Send(Response, rpt, true);
        }

        /// <summary>
        /// Same pattern for the AVC report of the given id.
        /// </summary>
        public void GenerateAVCReport(int IdAVC)
        {
            ReportAVC _ReporteAVC = new ReportAVC(IdAVC);
            PreparedReport rpt = _ReporteAVC.GeneratePreparedReport(ReportFormat.Pdf);
            ReportTool.Send(Response, rpt, true);
        }


        /// <summary>
        /// Sends the partial shipment report for the given id, tied to the prepedimento named in
        /// the query string.
        /// </summary>
        public void GeneratePartialShipmentReport(int idPartialShipmet)
        {
            PartialShipmentsReport ps = new PartialShipmentsReport();
            ps.IdPartialShipment = idPartialShipmet;
            Int32 docType = -1;
            // IdPrepedimento must be present, since ToString on a missing key throws
            // NullReferenceException. A value that is not a number makes TryParse fail, so nothing
            // is sent and the page renders empty.
            if (Int32.TryParse(Request.QueryString["IdPrepedimento"].ToString(), out docType))
            {
                ps.IdPrepedimento = docType;
                PreparedReport rpt = ps.GeneratePreparedReport(ReportFormat.Pdf);
                ReportTool.Send(Response, rpt, true);
            }

        }

        /// <summary>
        /// Designer-style setup hook. InitializeComponent is empty, so this only passes on to the
        /// base OnInit.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {

        }

        /// <summary>
        /// Sends PDF bytes inline and ends the response. On the way it writes a password-protected
        /// copy to a file named by ticks in ReportPath, reads that file back and deletes it. The
        /// copy has an empty user password, the owner password from PDFEncryptPassword, and
        /// printing allowed.
        /// </summary>
        private void ImprimirDocumento(byte[] pdf)
        {
            try
            {
                // Ticks give a file name for each call. ReportPath is joined by plain
                // concatenation, so the setting must end with a path separator.
                string file = DateTime.Now.Ticks.ToString() + ".pdf";

                FileStream outStream = new FileStream(ConfigurationSettings.AppSettings["ReportPath"] + file, FileMode.Create, FileAccess.Write, FileShare.None);
                PdfReader pdfReader = new PdfReader(pdf);
                // With strength true, iTextSharp uses 128-bit encryption. The empty user password
                // lets the file open without a prompt.
                PdfEncryptor.Encrypt(pdfReader, outStream, true, string.Empty, ConfigurationSettings.AppSettings["PDFEncryptPassword"], PdfWriter.AllowPrinting);
                outStream.Close();
                FileStream fs = File.Open(ConfigurationSettings.AppSettings["ReportPath"] + file, FileMode.Open);
                byte[] reportpdf = new byte[fs.Length];
                fs.Read(reportpdf, 0, Convert.ToInt32(fs.Length));
                fs.Close();
                if (File.Exists(ConfigurationSettings.AppSettings["ReportPath"] + file))
                    File.Delete(ConfigurationSettings.AppSettings["ReportPath"] + file);
                Response.ClearContent();
                Response.ClearHeaders();
                Response.Buffer = true;
                Response.ContentType = "application/pdf";
                // inline makes the browser show the PDF. The suggested name is always
                // NombreArchivo.pdf.
                Response.AddHeader("Content-Disposition", "inline;filename=NombreArchivo.pdf");
                Response.BinaryWrite(pdf);
                Response.Flush();
                // Response.End raises ThreadAbortException to stop the page. The catch below
                // rethrows it so it is not reported as an error, and callers never continue past
                // this method.
                Response.End();
                Response.Close();
            }
            catch (System.Threading.ThreadAbortException)
            {
                throw;
            }
            catch (Exception exep)
            {
                // Any other failure, such as a missing ReportPath folder or bytes that are not a
                // PDF, is written as plain text into the response.
                Response.Write(exep.Message);
            }
        }

        /// <summary>
        /// Sends bytes as an attachment named NameFile plus ".xls", with content type
        /// application/ms_excel, then ends the response the same way ImprimirDocumento does.
        /// </summary>
        private void ImprimrDocumentoExcel(byte[] file, string NameFile)
        {
            string name = NameFile + ".xls";
            Response.ClearContent();
            Response.ClearHeaders();
            Response.Buffer = true;
            Response.ContentType = "application/ms_excel";
            Response.AddHeader("Content-Disposition", "attachment;filename=" + name);
            Response.BinaryWrite(file);
            Response.Flush();
            Response.End();
            Response.Close();
        }

        /// <summary>
        /// Prints the transport document for the chosen shipper and receiver. The template file
        /// name comes from the first row of the Reporte table and is looked up under
        /// ../Reportes/Guias/. Validation exceptions go to the cust validator.
        /// </summary>
        private void ImprimirDocumentoTransporte(int idUbicacionEmbarcador, int idUbicacionReceptor)
        {
            try
            {
                DataSet dsReporte;

                dsReporte = clsDocumentoTransporte.ConsultarDatosImpresion(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["Id"]), idUbicacionEmbarcador, idUbicacionReceptor, Session["culture"].ToString());
                // Needs a table named Reporte with at least one row, otherwise the indexing
                // throws.
                string reportName = "../Reportes/Guias/" + dsReporte.Tables["Reporte"].Rows[0]["Reporte"].ToString();

                if (reportName != string.Empty)
                {
                    byte[] pdf = clsImpresionDocumentos.CrearArchivo(Server.MapPath(reportName), dsReporte, ExportFormatType.PortableDocFormat);
                    ImprimirDocumento(pdf);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        protected void chkSignature_CheckedChange(object sender, EventArgs e)
        {
            if (chkSignature.Checked)
            {
            }
            else
            {
            }
        }

        /// <summary>
        /// Second step for the Tipos that show options, and the direct path for MV. It follows the
        /// same pattern as Page_Load: a case sends its own file or sets reportName and dsReporte
        /// for the PDF export at the end. Every exception is caught and its message shown through
        /// cust. A ThreadAbortException from an ended response is caught too, but the runtime
        /// raises it again, so the request still ends.
        /// </summary>
        protected void btnContinuar_Click(object sender, EventArgs e)
        {
            try
            {
                byte[] file = null;

                // Page.IsValid throws HttpException when validation has not run. MV skips the
                // check because Page_Load calls this handler on the first request with null
                // arguments.
                if (!Request.QueryString["Tipo"].Equals("MV"))
                {
                    if (!Page.IsValid)
                        return;
                }

                DataSet dsReporte = null;
                string reportName = string.Empty;

                // strRT1 carries the preparation date as yyyyMMdd, or stays empty.
                string strRT1 = "";
                 string strRT2 = "";
                 string strRT3 = "";
                 string strRT4 = "";

                 switch (Request.QueryString["Tipo"])
                 {
                     case "CO":
                         // All CO options are passed to the query: the chosen language, the
                         // classification digits (6 or 8), the producer print mode and the unknown
                         // importer flag.
                         dsReporte = clsCertificadOrigen.ConsultarDatosImpresion(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["Id"]), cboIdioma.SelectedValue, int.Parse(cboClasificacionArancelaria.SelectedValue), int.Parse(rdbProducerPrint.SelectedValue), chkUnKnownImporter.Checked);
                         // The signature image is kept only when the box is checked and authorized
                         // is not "False". Otherwise sign is set to null in the first header row.
                         if (chkSignature.Checked == false)
                         {
                             dsReporte.Tables["Encabezado"].Rows[0]["sign"] = null;
                         }
                         else if (dsReporte.Tables["Encabezado"].Rows[0]["authorized"].ToString() == "False")
                             dsReporte.Tables["Encabezado"].Rows[0]["sign"] = null;
                         string ReportepreferenciaBF;
                         // A checked automotive box replaces the template named by the data with
                         // NAFTA_Automotive.rpt.
                         ReportepreferenciaBF = chkSelectAutomotiveDefault.Checked ? "NAFTA_Automotive.rpt" : dsReporte.Tables["Reporte"].Rows[0]["Reporte"].ToString();
                         file = clsImpresionDocumentos.CrearArchivo(Server.MapPath("../Reportes/Certificados/" + ReportepreferenciaBF), dsReporte, ExportFormatType.PortableDocFormat);
                         // The merged file name uses the header's Referencia.
                         string fileName = "Certificado" + dsReporte.Tables["Encabezado"].Rows[0]["Referencia"].ToString() + ".pdf";

                         //Verifica si hay mas de un productor para generar la hoja de productores
                         if (int.Parse(dsReporte.Tables["Encabezado"].Rows[0]["Productores"].ToString()) > 1 && rdbProducerPrint.SelectedValue == "3")
                         {
                             // Reached when the header counts more than one producer and producer
                             // mode "3" is selected. The producer list gets culture, treaty and
                             // title parameters from the first Reporte row.
                             DataSet dsReporte2 = clsCertificadOrigen.ConsultarDatosImpresionProductores(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["Id"]), cboIdioma.SelectedValue);
                             string[,] parameters2 = new string[3, 2];
                             parameters2[0, 0] = "culture";
                             parameters2[0, 1] = cboIdioma.SelectedValue;
                             parameters2[1, 0] = "tratado";
                             parameters2[1, 1] = dsReporte2.Tables["Reporte"].Rows[0]["Tratado"].ToString();
                             parameters2[2, 0] = "titulo";
                             parameters2[2, 1] = dsReporte2.Tables["Reporte"].Rows[0]["Titulo"].ToString();
                             byte[] producer = clsImpresionDocumentos.CrearArchivo(
                                 Server.MapPath("../Reportes/Certificados/ListaProductores.rpt"),
                                 dsReporte2, parameters2, ExportFormatType.PortableDocFormat);

                             // Both temporary parts carry the session ID in their names.
                             string[] filePath = new string[2];
                             filePath[0] = Server.MapPath("../Reportes/Temp/TempCO" + Session.SessionID + ".pdf");
                             filePath[1] = Server.MapPath("../Reportes/Temp/TempLP" + Session.SessionID + ".pdf");

                             // Old copies are deleted first because FileMode.CreateNew throws
                             // IOException when the file exists. File.Delete does nothing for a
                             // missing file.
                             File.Delete(Server.MapPath("../Reportes/Temp/" + fileName));
                             File.Delete(filePath[0]);
                             File.Delete(filePath[1]);

                             FileStream fileStream = new FileStream(filePath[0], FileMode.CreateNew);
                             BinaryWriter writer = new BinaryWriter(fileStream);
                             writer.Write(file);
                             writer.Close();
                             fileStream.Close();

                             fileStream = new FileStream(filePath[1], FileMode.CreateNew);
                             writer = new BinaryWriter(fileStream);
                             writer.Write(producer);
                             writer.Close();
                             fileStream.Close();

                             // Merges the certificate first and the producer list second, in array
                             // order, with the Temp path plus fileName as the merge file. The
                             // result replaces file.
                             file = clsImpresionDocumentos.ConcatenarPDF(Server.MapPath("../Reportes/Temp/" + fileName), filePath);

                             // Only the two parts are removed here. The merge file at the fileName
                             // path is deleted before the next merge instead.
                             File.Delete(filePath[0]);
                             File.Delete(filePath[1]);
                         }
                         ImprimirDocumento(file);
                         break;
                     case "HC":
                         // The spreadsheet template is fixed. dsReporte and the HC parameters fill
                         // it.
                         reportName = "../Reportes/Pedimentos/HojaCalculoValorAduana.rpt";
                         // The date is taken only when the button is visible and the box is not
                         // empty. Convert.ToDateTime parses with the culture Page_Load set, and
                         // the result is written as yyyyMMdd, so the 5th of March of year Y
                         // becomes Y0305.
                         if(btnContinuar.Visible){
                             if(txtFechaElaboracion.Text != string.Empty)
                                 strRT1 = Convert.ToDateTime(txtFechaElaboracion.Text).ToString("yyyyMMdd");
                         }

                         // Unanswered questions stop here: the label is shown and no file is sent.
                         if(UnansweredQuestionsHC())
                         {
                             lblUnansweredQuestions.Visible = true;
                             return;
                         }

                         // The name passed to the query ends up as the company's legal
                         // representative from settings, replacing the login name taken first.
                         LoginInfo loginInfoHC = getLoginInfo();
                         string loginHCAux = loginInfoHC != null ? loginInfoHC.Login : string.Empty;
                              SettingsBLL sbHC = new SettingsBLL(loginInfoHC);
                              string legalRepresentativeHC = sbHC.SelectLegalRepresentative(loginInfoHC.IdCompany);
                              loginHCAux=legalRepresentativeHC;

                         dsReporte = clsPrepedimento.ConsultarHojaCalculoValorAduana(
                             ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["Id"]),
                             strRT1, loginHCAux);

                         // The first Mercancia, Facturas and Proveedores rows are copied into the
                         // header and removed from their tables, so the remaining rows form the
                         // annex. With 3, 1 and 1 rows, 2 rows remain and Anexo is true. With 1, 1
                         // and 1 rows, none remain and Anexo is false.
                         if (dsReporte.Tables["Encabezado"].Rows.Count > 0)
                         {
                             DataRow drHeader = dsReporte.Tables["Encabezado"].Rows[0];

                             if (dsReporte.Tables["Mercancia"].Rows.Count > 0)
                             {
                                 DataRow drMerchantDetails = dsReporte.Tables["Mercancia"].Rows[0];

                                 drHeader["Descripcion"] = drMerchantDetails["Descripcion"];
                                 drHeader["Fraccion"] = drMerchantDetails["Fraccion"];
                                 drHeader["CantidadUMC"] = drMerchantDetails["CantidadUMC"];
                                 drHeader["UMC"] = drMerchantDetails["UMC"];
                                 drHeader["PaisOrigen"] = drMerchantDetails["PaisOrigen"];
                                 drHeader["PaisVendedor"] = drMerchantDetails["PaisVendedor"];
                                 drHeader["PaisOrigenFull"] = drMerchantDetails["PaisOrigenFull"];
                                 drHeader["PaisVendedorFull"] = drMerchantDetails["PaisVendedorFull"];
                                 drHeader["NumeroPartida"] = drMerchantDetails["NumeroPartida"];

                                 dsReporte.Tables["Mercancia"].Rows.RemoveAt(0);
                             }

                             if (dsReporte.Tables["Facturas"].Rows.Count > 0)
                             {
                                 DataRow drInvoiceDetails = dsReporte.Tables["Facturas"].Rows[0];

                                 drHeader["NumeroFactura"] = drInvoiceDetails["NumeroFactura"];
                                 drHeader["FechaFactura"] = drInvoiceDetails["FechaFactura"];
                                 drHeader["TipoFactura"] = drInvoiceDetails["TipoFactura"];
                                 drHeader["LugarEmisionFactura"] = drInvoiceDetails["LugarEmisionFactura"];

                                 dsReporte.Tables["Facturas"].Rows.RemoveAt(0);
                             }

                             if (dsReporte.Tables["Proveedores"].Rows.Count > 0)
                             {
                                 DataRow drProviderDetails = dsReporte.Tables["Proveedores"].Rows[0];

                                 drHeader["Proveedor_RazonSocial"] = drProviderDetails["RazonSocial"];
                                 drHeader["Proveedor_RFC"] = drProviderDetails["RFC"];
                                 drHeader["Proveedor_Calle"] = drProviderDetails["Calle"];
                                 drHeader["Proveedor_NoExt"] = drProviderDetails["NoExt"];
                                 drHeader["Proveedor_CP"] = drProviderDetails["CP"];
                                 drHeader["Proveedor_Ciudad"] = drProviderDetails["Ciudad"];
                                 drHeader["Proveedor_Estado"] = drProviderDetails["Estado"];
                                 drHeader["Proveedor_Pais"] = drProviderDetails["Pais"];

                                 dsReporte.Tables["Proveedores"].Rows.RemoveAt(0);
                             }

                             // The sum is computed before the comparison, so Anexo receives a
                             // bool.
                             drHeader["Anexo"] = dsReporte.Tables["Mercancia"].Rows.Count
                                 + dsReporte.Tables["Facturas"].Rows.Count
                                 + dsReporte.Tables["Proveedores"].Rows.Count > 0;
                         }

                         if (reportName != string.Empty)
                         {
                             // The format is chosen by the selected item's display text. Word
                             // output goes through FileTool.SendStream with a .doc name built from
                             // ticks.
                             if (rblFormat.SelectedItem.Text == "Word")
                             {
                                 file = clsImpresionDocumentos.CrearArchivo(Server.MapPath(reportName), dsReporte, getParametersHC(int.Parse(Request.QueryString["Id"])), ExportFormatType.WordForWindows);
                                 FileTool.SendStream(Response, file, "application/msword", DateTime.Now.Ticks.ToString() + ".doc");
                             }

                             // PDF output uses the same parameters from getParametersHC and goes
                             // through ImprimirDocumento.
                             if (rblFormat.SelectedItem.Text == "PDF")
                             {
                                 file = clsImpresionDocumentos.CrearArchivo(Server.MapPath(reportName), dsReporte,
                                                                                 getParametersHC(int.Parse(Request.QueryString["Id"])), ExportFormatType.PortableDocFormat);

                                 ImprimirDocumento(file);
                             }
                         }
                         // Cleared so the shared tail does not export the template again.
                         reportName = "";
                         break;
                     case "MV":
                         // Saves the different valuation grid before the report reads it, but only
                         // when load_grdMetodoDistinto made the table visible.
                         if (tblValoracionDistinta.Visible)
                             insertUpdateValueManifest();
                         reportName = "../Reportes/Pedimentos/ManifestacionValorSAT.rpt";
                         
                         if(btnContinuar.Visible){                                             
                            if(txtFechaElaboracion.Text != string.Empty)
                                strRT1 = Convert.ToDateTime(txtFechaElaboracion.Text).ToString("yyyyMMdd");
                         }
       
                         LoginInfo loginInfoMV = getLoginInfo();
                         string loginMVAux = loginInfoMV != null ? loginInfoMV.Login : string.Empty;
                              SettingsBLL sbMV = new SettingsBLL(loginInfoMV);
                              string legalRepresentativeMV = sbMV.SelectLegalRepresentative(loginInfoMV.IdCompany);
                              loginMVAux = legalRepresentativeMV;

                         List<string> ListaPDFs = new List<string>();
                         // Convert.ToInt32 returns 0 for a missing key, so idEditar holds 0, not
                         // null, when IdManifestacionValorXPeriodo is absent.
                         int? idEditar = Convert.ToInt32(Request.QueryString["IdManifestacionValorXPeriodo"]);
                         int num = -1;
                         // An Id that is not a number skips printing entirely.
                         if (int.TryParse(Request.QueryString["Id"], out num))
                         {
                                ManifestacionValorBLL mvBLL = new ManifestacionValorBLL(getLoginInfo());
                                // With a non-empty supplier list, one report is built per supplier
                                // id and written to ManifestacionValorSAT plus the id plus .pdf in
                                // Temp, and the parts are merged in list order. For ids 4 and 9
                                // the parts are ManifestacionValorSAT4.pdf and
                                // ManifestacionValorSAT9.pdf.
                                IList<int> listResult = mvBLL.GetListaProveedoresByIdPrepedimento(num);

                                //Si regresa lista diferente de vacio, entonces debera 
                                //crear varios PDF u generar un unico reporte PDF 
                                if (listResult != null && listResult.Count > 0)
                                {
                                    foreach(int item in listResult)
                                        ListaPDFs.Add(Server.MapPath("../Reportes/Temp/ManifestacionValorSAT" + item.ToString() + ".pdf"));

                                    string[] filePath = new string[ListaPDFs.Count];
                                    ListaPDFs.CopyTo(filePath, 0);
                                    // Existing parts are removed first because the writes use
                                    // FileMode.CreateNew.
                                    for (int i = 0; i < filePath.Length; i++)
                                    {
                                        File.Delete(filePath[i]);
                                    }

                                    foreach (int item in listResult)
                                    {
                                        dsReporte = clsPrepedimento.GetReporteManifestacionValor(
                                            ApplicationSettings.ConnectionString, Convert.ToInt32(Request.QueryString["Id"]),
                                            strRT1, loginMVAux, item, null);

                                        if (reportName != string.Empty)
                                        {
                                            file = clsImpresionDocumentos.CrearArchivo(Server.MapPath(reportName), dsReporte, 
                                                ExportFormatType.PortableDocFormat);

                                            FileStream fileStream = new FileStream(Server.MapPath("../Reportes/Temp/ManifestacionValorSAT" 
                                                + item.ToString() + ".pdf"), FileMode.CreateNew);
                                            BinaryWriter writer = new BinaryWriter(fileStream);
                                            writer.Write(file);
                                            writer.Close();
                                            fileStream.Close();
                                        }
                                    }

                                    // The merge file path has no extension. It is deleted right
                                    // after, together with the parts.
                                    byte[] FullFile = clsImpresionDocumentos.ConcatenarPDF(Server.MapPath("../Reportes/Temp/ManifestacionValorSAT"), 
                                        filePath);
                                    File.Delete(Server.MapPath("../Reportes/Temp/ManifestacionValorSAT"));
                                    for (int i = 0; i < filePath.Length; i++)
                                    {
                                        File.Delete(filePath[i]);
                                    }
                                    reportName = "";
                                    ImprimirDocumento(FullFile);
                                }
                                else if( idEditar != -1 && idEditar != null )
                                {
                                    // When no supplier list comes back, a single report is built
                                    // for idEditar, with null for the prepedimento and supplier
                                    // arguments, and sent through the same merge steps.
                                    ListaPDFs.Add(Server.MapPath("../Reportes/Temp/ManifestacionValorSAT" + idEditar.ToString() + ".pdf"));
                                    string[] filePath = new string[ListaPDFs.Count];
                                    ListaPDFs.CopyTo(filePath, 0);
                                    for (int i = 0; i < filePath.Length; i++)
                                    {
                                        File.Delete(filePath[i]);
                                    }

                                    dsReporte = clsPrepedimento.GetReporteManifestacionValor(
                                        ApplicationSettings.ConnectionString, null,
                                        strRT1, loginMVAux, null, idEditar);

                                    if (reportName != string.Empty)
                                    {
                                        file = clsImpresionDocumentos.CrearArchivo(Server.MapPath(reportName), dsReporte,
                                            ExportFormatType.PortableDocFormat);

                                        FileStream fileStream = new FileStream(Server.MapPath("../Reportes/Temp/ManifestacionValorSAT"
                                            + idEditar.ToString() + ".pdf"), FileMode.CreateNew);
                                        BinaryWriter writer = new BinaryWriter(fileStream);
                                        writer.Write(file);
                                        writer.Close();
                                        fileStream.Close();
                                    }

                                    byte[] FullFile = clsImpresionDocumentos.ConcatenarPDF(Server.MapPath("../Reportes/Temp/ManifestacionValorSAT"),
                                        filePath);
                                    File.Delete(Server.MapPath("../Reportes/Temp/ManifestacionValorSAT"));
                                    for (int i = 0; i < filePath.Length; i++)
                                    {
                                        File.Delete(filePath[i]);
                                    }
                                    reportName = "";
                                    ImprimirDocumento(FullFile);
                                }
                            }
                     break;
                     case "DT":
                         // Uses the shipper and receiver the user picked.
                         ImprimirDocumentoTransporte(int.Parse(cboEmbarcador.SelectedValue), int.Parse(cboReceptor.SelectedValue));
                         break;
                     case "F":
                         FacturasLiteBLL facturaLite = new FacturasLiteBLL();
                         SupplyTrack.Objects.FacturasLite objFacturaLite = new SupplyTrack.Objects.FacturasLite();
                         SupplyTrack.Objects.FacturasLite objFacturaLiteStateCity = new SupplyTrack.Objects.FacturasLite();
                         // Before any format is chosen, the invoice's four Sent flags are set to
                         // true and saved through the three update calls.
                         objFacturaLiteStateCity = facturaLite.SelectByIdFactura(int.Parse(Request.QueryString["Id"]));
                         objFacturaLiteStateCity.SentCity = true;
                         objFacturaLiteStateCity.SentCity2 = true;
                         objFacturaLiteStateCity.SentState = true;
                         objFacturaLiteStateCity.SentState2 = true;
                         objFacturaLite.IdFactura = int.Parse(Request.QueryString["Id"]);

                         facturaLite.UpdateFacturaLiteStateCityDeliverTo(objFacturaLiteStateCity);
                         facturaLite.UpdateFacturaLiteStateCityReseptor(objFacturaLiteStateCity);
                         facturaLite.UpdateFacturaLiteStateEmisor(objFacturaLiteStateCity);

                         // Form "1" or "2" prints the customs broker invoice with the tax
                         // breakdown choice and returns. "0", or a list with no items, goes on to
                         // the format radios.
                         switch (ddlForm.SelectedValue)
                         {
                             case "1":
                             case "2":
                                 FacturaBLL facBF = new FacturaBLL(getLoginInfo());
                                 byte[] pdfFac = facBF.PrintCustomBrokerInvoice(this.IdDocument, chkDesglosarImpuestos.Checked);
                                 ImprimirDocumento(pdfFac);
                                 return;
                         }

                         // US/MEX format. Sales invoices use SalesInvoice.rpt and purchase
                         // invoices use PuchaseInvoiceCombinada.rpt, both with the legend
                         // parameters from getParametersUSFormat.
                         if (rbUSFormat.Checked)
                         {
                             FacturaBLL facBF = new FacturaBLL(new LoginInfo());
                             SettingsBLL setting = new SettingsBLL(getLoginInfo());
                             Settings settBFSelect = setting.SelectCompany(getLoginInfo().IdCompany);
                             Factura invoice = facBF.Select(int.Parse(Request.QueryString["Id"]));
                             if (!facBF.IsFacturaCompra(int.Parse(Request.QueryString["Id"])))
                             {
                                 reportName = "../Reportes/Facturas/SalesInvoice.rpt";
                                 // Non-dutiable sales invoices need an exchange rate for the
                                 // invoice date. A rate of 0 shows trNotExistsRate and stops
                                 // without a file.
                                 bool nonDutiable = cbNonDutiable.Checked;
                                 if (nonDutiable)
                                 {
                                     SalesInvoiceRateBLL rateBLL = new SalesInvoiceRateBLL(getLoginInfo());
                                     Decimal rate = rateBLL.GetRate(invoice.FechaFactura.Value);
                                     if (rate == 0)
                                     {
                                         trNotExistsRate.Visible = true;
                                         return;
                                     }
                                 }
                                 // SetOriginalDestination from company settings and the
                                 // non-dutiable flag are passed to the sales query.
                                 dsReporte = clsFacturas.ConsultarFacturaVentaUSMX(ApplicationSettings.ConnectionString,
                                    int.Parse(Request.QueryString["Id"]), settBFSelect.SetOriginalDestination, Session["culture"].ToString(), nonDutiable);
                             }
                             else
                             {
                                 // HideMXNCurrency comes from the first settings row for the
                                 // company, or is false when none exists.
                                 IList<Settings> lstSettings = new SettingsBLL(getLoginInfo()).Select(new Settings { IdCompany = getLoginInfo().IdCompany });
                                 reportName = "../Reportes/Facturas/PuchaseInvoiceCombinada.rpt";
                                 dsReporte = clsFacturas.ConsultarFacturaCompraUSMX(ApplicationSettings.ConnectionString,
                                   int.Parse(Request.QueryString["Id"]), Session["culture"].ToString(), (lstSettings.Count > 0 ? lstSettings[0].HideMXNCurrency : false));
                             }
                             // Leyenda parameters for the invoice's material type and operation
                             // type.
                             string[,] parameters = getParametersUSFormat(invoice);
                             file = clsImpresionDocumentos.CrearArchivo(Server.MapPath(reportName), dsReporte, parameters, ExportFormatType.PortableDocFormat);

                             ImprimirDocumento(file);
                             reportName = "";
                         }
                         else if (rbFullInvoiceFormatDefault.Checked || rbPackingList.Checked)
                         {
                             // Full and packing-list formats share the Brazil query in Spanish.
                             // Purchase invoices use the Import templates with the
                             // PurchaseInvoiceFull merge name, and sales invoices use the plain
                             // templates with SaleInvoiceFull. A purchase with packing list
                             // selected uses SalesInvoiceBrazilImport_es.rpt.
                             FacturaBLL facBF = new FacturaBLL(new LoginInfo());
                             Factura invoice = facBF.Select(int.Parse(Request.QueryString["Id"]));
                             string varItemsFormat = "";
                             if (rbFullInvoiceFormatDefault.Checked)
                             {
                                 if (invoice.Compra)
                                 {
                                     reportName = "../Reportes/Facturas/SalesInvoiceBrazilImport.rpt";
                                     varItemsFormat = "PurchaseInvoiceFull";
                                 }
                                 else
                                 {
                                     reportName = "../Reportes/Facturas/SalesInvoiceBrazil.rpt";
                                     varItemsFormat = "SaleInvoiceFull";
                                 }
                             }
                             else if (rbPackingList.Checked)
                             {
                                 if (invoice.Compra)
                                 {
                                     reportName = "../Reportes/Facturas/SalesInvoiceBrazilImport_es.rpt";
                                     varItemsFormat = "PurchaseInvoiceFull";
                                 }
                                 else
                                 {
                                     reportName = "../Reportes/Facturas/SalesInvoiceBrazil_es.rpt";
                                     varItemsFormat = "SaleInvoiceFull";
                                 }
                             }
                             // The lower-case key "id" still finds Id, because ASP.NET
                             // query-string lookup ignores case.
                             dsReporte = clsFacturas.ConsultarFacturaVentaBrasil(ApplicationSettings.ConnectionString,
                                int.Parse(Request.QueryString["id"]), "es", string.Empty);
                             SupplyTrack.Objects.FacturasLite objFacturaLite1 = new SupplyTrack.Objects.FacturasLite();
                             objFacturaLite1 = facturaLite.SelectByIdFactura(int.Parse(Request.QueryString["Id"]));
                             // Sales invoices blank the client and deliver-to city and state in
                             // Encabezado rows whose Sent flag is false. Purchase invoices blank
                             // only the supplier city and state. A single space is written, not an
                             // empty string.
                             if (!objFacturaLite1.Compra)
                             {
                                 if (!objFacturaLite1.SentCity)
                                 {
                                     foreach (DataTable dataTable in dsReporte.Tables)
                                     {
                                         if (dataTable.TableName.ToString() == "Encabezado")
                                         {
                                             foreach (DataRow dataRow in dataTable.Rows)
                                             {
                                                 if (dataRow["Cliente_Ciudad"] != null )
                                                 {
                                                     dataRow["Cliente_Ciudad"] = " ";
                                                 }
                                             }
                                         }
                                     }
                                 }
                                 if (!objFacturaLite1.SentState)
                                 {
                                     foreach (DataTable dataTable in dsReporte.Tables)
                                     {
                                         if (dataTable.TableName.ToString() == "Encabezado")
                                         {
                                             foreach (DataRow dataRow in dataTable.Rows)
                                             {
                                                 if (dataRow["Cliente_Estado"] != null )
                                                 {
                                                     dataRow["Cliente_Estado"] = " ";
                                                 }
                                             }
                                         }
                                     }
                                 }
                                 if (!objFacturaLite1.SentCity2)
                                 {
                                     foreach (DataTable dataTable in dsReporte.Tables)
                                     {
                                         if (dataTable.TableName.ToString() == "Encabezado")
                                         {
                                             foreach (DataRow dataRow in dataTable.Rows)
                                             {
                                                 if (dataRow["DeliverTo_Ciudad"] != null )
                                                 {
                                                     dataRow["DeliverTo_Ciudad"] = " ";
                                                 }
                                             }
                                         }
                                     }
                                 }
                                 if (!objFacturaLite1.SentState2)
                                 {
                                     foreach (DataTable dataTable in dsReporte.Tables)
                                     {
                                         if (dataTable.TableName.ToString() == "Encabezado")
                                         {
                                             foreach (DataRow dataRow in dataTable.Rows)
                                             {
                                                 if (dataRow["DeliverTo_Estado"] != null )
                                                 {
                                                     dataRow["DeliverTo_Estado"] = " ";
                                                 }
                                             }
                                         }
                                     }
                                 }
                             }
                             else
                             {
                                 if (!objFacturaLite1.SentCity)
                                 {
                                     foreach (DataTable dataTable in dsReporte.Tables)
                                     {
                                         if (dataTable.TableName.ToString() == "Encabezado")
                                         {
                                             foreach (DataRow dataRow in dataTable.Rows)
                                             {
                                                 if (dataRow["Proveedor_Ciudad"] != null)
                                                 {
                                                     dataRow["Proveedor_Ciudad"] = " ";
                                                 }
                                             }
                                         }
                                     }
                                 }
                                 if (!objFacturaLite1.SentState)
                                 {
                                     foreach (DataTable dataTable in dsReporte.Tables)
                                     {
                                         if (dataTable.TableName.ToString() == "Encabezado")
                                         {
                                             foreach (DataRow dataRow in dataTable.Rows)
                                             {
                                                 if (dataRow["Proveedor_Estado"] != null)
                                                 {
                                                     dataRow["Proveedor_Estado"] = " ";
                                                 }
                                             }
                                         }
                                     }
                                 }
                             }

                             // Saves the reloaded flags back, using the sales or the purchase
                             // update calls to match the invoice.
                             if (!objFacturaLite1.Compra)
                             {
                                facturaLite.UpdateFacturaLiteStateCityDeliverTo(objFacturaLite1);
                                facturaLite.UpdateFacturaLiteStateCityReseptor(objFacturaLite1);
                             }
                             else
                             {
                                 facturaLite.UpdateFacturaLiteStateEmisor(objFacturaLite1);
                             }

                             // Builds the copies selected in cbFiles and sends them merged into
                             // one PDF.
                             GenerarFormatosFacturas(varItemsFormat, dsReporte, "es", invoice, reportName);
                         }
                         else if (rbFullInvoiceFormatUS.Checked)
                         {
                             // US full format: the same purchase and sales split as above, with
                             // English templates and data in "en".
                             FacturaBLL facBF = new FacturaBLL(new LoginInfo());
                             Factura invoice = facBF.Select(int.Parse(Request.QueryString["Id"]));
                             string varItemsFormat = "";
                             if (invoice.Compra)
                             {
                                 reportName = "../Reportes/Facturas/SalesInvoiceBrazilImportUS.rpt";
                                 varItemsFormat = "PurchaseInvoiceFull";
                             }
                             else
                             {
                                 reportName = "../Reportes/Facturas/SalesInvoiceBrazilUS.rpt";
                                 varItemsFormat = "SaleInvoiceFull";
                             }
                             dsReporte = clsFacturas.ConsultarFacturaVentaBrasil(ApplicationSettings.ConnectionString,
                                int.Parse(Request.QueryString["id"]), "en", string.Empty);
                             GenerarFormatosFacturas(varItemsFormat, dsReporte, "en", invoice, reportName);
                         }                       
                         else
                         {
                             // Default format. The tax breakdown box picks the FacturaDefault or
                             // the Factura template and is passed to the query, and the language
                             // comes from the session culture.
                             if (chkDesglosarImpuestos.Checked)
                             {
                                 reportName = (Session["culture"].ToString().Substring(0, 2) == "es") ? "../Reportes/Facturas/FacturaDefault_es.rpt" : "../Reportes/Facturas/FacturaDefault_en.rpt";
                                 dsReporte = clsFacturas.ConsultarDatosImpresion(ApplicationSettings.ConnectionString,
                                    int.Parse(Request.QueryString["Id"]), Session["culture"].ToString(), true);
                             }
                             else
                             {
                                 reportName = (Session["culture"].ToString().Substring(0, 2) == "es") ? "../Reportes/Facturas/Factura_es.rpt" : "../Reportes/Facturas/Factura_en.rpt";
                                 dsReporte = clsFacturas.ConsultarDatosImpresion(ApplicationSettings.ConnectionString,
                                    int.Parse(Request.QueryString["Id"]), Session["culture"].ToString(), false);
                             }
                             // The virtual invoice option replaces that template and data with the
                             // virtual Brazil query ("VIRTUAL") and prints through
                             // GenerarFormatosFacturas.
                             if (rbVirtualInvoiceMX.Checked)
                             {
                                 FacturaBLL facBF = new FacturaBLL(new LoginInfo());
                                 Factura invoice = facBF.Select(int.Parse(Request.QueryString["Id"]));
                                 string varItemsFormat = "";
                                 if (invoice.Compra)
                                 {
                                     reportName = "../Reportes/Facturas/SalesInvoiceVirtualImport_es.rpt";
                                     varItemsFormat = "PurchaseVirtualInvoice";
                                 }
                                 else
                                 {
                                     reportName = "../Reportes/Facturas/SalesInvoiceVirtual_es.rpt";
                                     varItemsFormat = "SaleVirtualInvoice";
                                 }
                                 dsReporte = clsFacturas.ConsultarFacturaVentaBrasil(ApplicationSettings.ConnectionString,
                                    int.Parse(Request.QueryString["id"]), "es", "VIRTUAL");
                                 GenerarFormatosFacturas(varItemsFormat, dsReporte, "es", invoice, reportName);
                             }
                         }
                         break;
                     case "PL":
                         // The identifiers box picks the template and is passed to the query as
                         // the last argument. The shared tail exports the result.
                         if (chkIdentifiers.Checked)
                         {
                             reportName = (Session["culture"].ToString().Substring(0, 2) == "es") ? "../Reportes/Guias/PackingListPackageIdentifiers_es.rpt" : reportName = "../Reportes/Guias/PackingListPackageIdentifiers_en.rpt";
                             dsReporte = clsDocumentoTransporte.ConsultarDatosImpresionPackingList(ApplicationSettings.ConnectionString,
                                                                                                     int.Parse(Request.QueryString["Id"]), Session["culture"].ToString(), true);
                         }
                         else
                         {
                             reportName = (Session["culture"].ToString().Substring(0, 2) == "es") ? "../Reportes/Guias/PackingList_es.rpt" : reportName = "../Reportes/Guias/PackingList_en.rpt";
                             dsReporte = clsDocumentoTransporte.ConsultarDatosImpresionPackingList(ApplicationSettings.ConnectionString,
                                                                                                     int.Parse(Request.QueryString["Id"]), Session["culture"].ToString(), false);
                         }
                         break;
                     case "PAA":

                         // The selected variant value is later placed inside a parameter name.
                         string typeTree = rblImportExportFull.SelectedValue;

                         PedimentoFormatoAgenteAduanal1Item pedFormAA1 = new PedimentoFormatoAgenteAduanal1Item();
                         pedFormAA1.IdPedimento = !string.IsNullOrEmpty(Request.QueryString["Id"]) ? int.Parse(Request.QueryString["Id"]) : -1;
                         pedFormAA1.Patente = !string.IsNullOrEmpty(Request.QueryString["Patente"]) ? Request.QueryString["Patente"] : string.Empty;
                         pedFormAA1.SeccionAduanera = !string.IsNullOrEmpty(Request.QueryString["SeccionAduanera"]) ? Request.QueryString["SeccionAduanera"] : string.Empty;
                         pedFormAA1.Pedimento = !string.IsNullOrEmpty(Request.QueryString["Pedimento"]) ? Request.QueryString["Pedimento"] : string.Empty;
                         pedFormAA1.IdFile = !string.IsNullOrEmpty(Request.QueryString["IdFile"]) ? Request.QueryString["IdFile"] : string.Empty;
                         pedFormAA1.CurpAA = !string.IsNullOrEmpty(Request.QueryString["CurpAA"]) ? Request.QueryString["CurpAA"] : string.Empty;
                         Reportes rpt = new Reportes();
                         string sParametros = string.Empty;
                         // A value V gives "cVIdPrepedimento". Otherwise this mirrors the direct
                         // PAA print in Page_Load, including the report "79" fallback and the
                         // empty string when neither test holds.
                         if (pedFormAA1.IdPedimento > -1 && pedFormAA1.IdPedimento != null)
                             sParametros = "tipo=0&Reporte=74&c" + typeTree + "IdPrepedimento=" + pedFormAA1.IdPedimento;
                         else if (pedFormAA1.Patente != string.Empty &&
                                                  pedFormAA1.SeccionAduanera != string.Empty &&
                                                  pedFormAA1.Pedimento != string.Empty &&
                                                  pedFormAA1.IdFile != string.Empty)
                             sParametros = "tipo=0&Reporte=79&" +
                                           "cNumeroPedimento=" + pedFormAA1.Pedimento +
                                           "&cPatente=" + pedFormAA1.Patente +
                                           "&cSeccionAduanera=" + pedFormAA1.SeccionAduanera +
                                           "&cIdFile=" + pedFormAA1.IdFile +
                                           "&cCurpAA=" + pedFormAA1.CurpAA;
                         file = rpt.LoadReport(sParametros, true, string.Empty).ToArray();
                         ImprimirDocumento(file);
                         break;
                     case "PDS":

                         // The selected item's display text becomes the report title, set as the
                         // first parameter by index.
                         string typeTreeC = rblImportExportFull.SelectedItem.Text;
                         
                            int id_pre = int.Parse(Request.QueryString["IdPrepedimento"]);
                            ReportDocument RRrpt = new ReportDocument();
                            MemoryStream msC = new MemoryStream();

                            ExportFormatType exportTC = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;

                            string rbC = "Pedimento";
                            string cc1C = "contribuciones0";
                            string cc2C = "contribuciones2";
                            string cfC = "DiferenciasContribuciones";
                            string crcC = "NumerosDeCove";
                            string eDocumentC = "EDocument";
                            string cctC = "Transportista";
                            string gsC = "Guias";
                            FileStream fsC = new FileStream(Server.MapPath("~/Recursos/xmlReportes.xml"), FileMode.Open, FileAccess.Read);
                            StreamReader srC = new StreamReader(fsC);
                            DataSet DatosC = new DataSet();

                            SqlParameter[] param1C = new SqlParameter[2];
                            param1C[0] = new SqlParameter("@Param1", id_pre);
                            param1C[1] = new SqlParameter("@LoginActual", SupplyTrack.Objects.LoginInfo.CurrentLoginInfo.Login.ToString());
                            // Same procedure and eight-table layout as the direct PDS print in
                            // Page_Load.
                            DatosC = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString
                            , CommandType.StoredProcedure, "ST_ReportePedimentoSimplificado", param1C);

                            param1C[0] = new SqlParameter("@idPrepedimento", id_pre);
                            param1C[1] = new SqlParameter("@culture", SupplyTrack.Objects.LoginInfo.CurrentLoginInfo.Culture.ToString());
                            // Identifier rows for the pedimento are loaded on their own, filtered
                            // below, then added to the data set as Identificadores. The filters
                            // read column 5 and column 10 by position.
                            DataTable ReporteRelacionC = clsPrepedimento.ConsultarIdentificadoresXPedimentoSAAIM3(
                                ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdPrepedimento"]), Session["culture"].ToString()).Tables[0];
                            ReporteRelacionC.TableName = "Identificadores";
                            //Identificadores

                            List<string> cvesGuiasC = new List<string> { "PD", "CR" };
                            List<string> cvesIndetificadoresC = new List<string> { "PD" };

                            List<DataRow> borrarC = new List<DataRow>();
                            List<DataRow> IdentificadorConGuiasC = new List<DataRow>();
                            List<int> idsBorrarC = new List<int>();

                            bool identificadorCanceladoC = false;
                            bool borraTodoC = true;

                            // Any row whose column 5 is "PD" turns on the filtering. Without one,
                            // every row is removed.
                            foreach (DataRow dtrw in ReporteRelacionC.Rows)
                            {
                                if (cvesIndetificadoresC.Contains(dtrw[5].ToString()))
                                {
                                    identificadorCanceladoC = true;
                                }
                            }

                            if (identificadorCanceladoC)
                            {
                                // Keeps only rows whose column 5 is "PD" or "CR".
                                foreach (DataRow dtrw in ReporteRelacionC.Rows)
                                {
                                    if (!cvesGuiasC.Contains(dtrw[5].ToString()) || !cvesGuiasC.Contains(dtrw[5].ToString()))
                                    {
                                        borrarC.Add(dtrw);
                                    }
                                }
                                foreach (DataRow dw in borrarC)
                                {
                                    ReporteRelacionC.Rows.Remove(dw);
                                }
                            }
                            else
                            {
                                foreach (DataRow dtrw in ReporteRelacionC.Rows)
                                {
                                    borrarC.Add(dtrw);
                                }
                                foreach (DataRow dw in borrarC)
                                {
                                    ReporteRelacionC.Rows.Remove(dw);
                                }
                            }

                            // If no "PD" row has "0" in column 10, every row with "0" there is
                            // removed.
                            foreach (DataRow dtrw in ReporteRelacionC.Rows)
                            {
                                if (cvesIndetificadoresC.Contains(dtrw[5].ToString()) && dtrw[10].ToString() == "0")
                                {
                                    borraTodoC = false;
                                }
                            }

                            if (borraTodoC)
                            {
                                foreach (DataRow dtrw in ReporteRelacionC.Rows)
                                {
                                    if (dtrw[10].ToString() == "0")
                                    {
                                        IdentificadorConGuiasC.Add(dtrw);
                                    }
                                }
                                foreach (DataRow dw in IdentificadorConGuiasC)
                                {
                                    ReporteRelacionC.Rows.Remove(dw);
                                }
                            }

                            borraTodoC = true;
                            IdentificadorConGuiasC = new List<DataRow>();

                            // Last, every row with "1" in column 10 is removed. For rows (PD,0),
                            // (CR,1) and (XX,0): XX goes first, the "0" rows stay because PD has
                            // "0", and then (CR,1) goes, leaving only (PD,0).
                            foreach (DataRow dtrw in ReporteRelacionC.Rows)
                            {
                                if (dtrw[10].ToString() == "1")
                                {
                                    IdentificadorConGuiasC.Add(dtrw);
                                }
                            }
                            foreach (DataRow dw in IdentificadorConGuiasC)
                            {
                                ReporteRelacionC.Rows.Remove(dw);
                            }

                            // AcceptChanges makes the removals final. A copy is added because a
                            // DataTable that already belongs to a DataSet cannot be added to
                            // another.
                            ReporteRelacionC.AcceptChanges();
                            DatosC.Tables.Add(ReporteRelacionC.Copy());

                            // Renaming by position relies on the procedure's eight tables coming
                            // first. The added Identificadores copy follows them.
                            DatosC.Tables[0].TableName = rbC.Trim();
                            DatosC.Tables[1].TableName = cc1C.Trim();
                            DatosC.Tables[2].TableName = cc2C.Trim();
                            DatosC.Tables[3].TableName = cfC.Trim();
                            DatosC.Tables[4].TableName = crcC.Trim();
                            DatosC.Tables[5].TableName = eDocumentC.Trim();
                            DatosC.Tables[6].TableName = cctC.Trim();
                            DatosC.Tables[7].TableName = gsC.Trim();

                            foreach (DataTable table in DatosC.Tables)
                            {
                                foreach (DataRow fila in table.Rows)
                                {
                                    foreach (DataColumn Columna in table.Columns)
                                    {
                                        if (Columna.ColumnName == "BarCODEURL")
                                        {
                                            String BarCODE = fila["BarCODE"] as String;
                                            fila[Columna] = Urls.BarcodePDF417(BarCODE ?? "");
                                        }
                                        if (Columna.ColumnName == "BarCodeLineaCapturaURL")
                                        {
                                            String BarCODE = fila["BarCodeLineaCaptura"] as String;
                                            fila[Columna] = Urls.BarcodeLineaCaptura(BarCODE ?? "");
                                        }
                                        if (Columna.ColumnName == "NumeroCodigo")
                                        {
                                            String Cadena = fila[Columna].ToString();
                                            String[] parting = Cadena.Split('.');
                                            if (parting[0].Equals(string.Empty))
                                            {
                                                fila[Columna] = null;
                                            }
                                            else
                                            {
                                                fila[Columna] = Cadena;
                                            }
                                        }
                                        if (Columna.ColumnName == "UrlQRPedimento")
                                        {
                                            String QR = fila["UrlQRPedimento"] as String;
                                            fila[Columna] = Urls.BarcodeQR(QR ?? "") + "&iw=160&ih=160&Doc=P";
                                        }
                                        // PesoBruto is parsed with the current culture and cut,
                                        // not rounded, to three decimals by TruncateDecimal, so
                                        // 12.34567 becomes 12.345.
                                        if (Columna.ColumnName == "PesoBruto")
                                        {
                                            decimal pesoBruto = decimal.Parse(fila[Columna].ToString());
                                            fila[Columna] = TruncateDecimal(pesoBruto, 3);
                                        }
                                    }
                                }
                            }

                            string PedimentoSimplificadoC = Server.MapPath("~/Reportes/PedimentoSimplificado.rpt");

                            RRrpt.Load(PedimentoSimplificadoC);

                            // Each template table gets the data set table of the same name, as in
                            // Page_Load.
                            for (int i = 0; i < RRrpt.Database.Tables.Count; i++)
                            {
                                RRrpt.Database.Tables[i].SetDataSource(DatosC.Tables[RRrpt.Database.Tables[i].Name]);
                            }
                            RRrpt.ReportOptions.EnableSavePreviewPicture = false;
                            // Parameter 0 receives the title taken from the selected variant's
                            // text.
                            RRrpt.SetParameterValue(0, typeTreeC.ToString()); //Asignando el titulo del reporte
                            clsImpresionDocumentos.IncludeDefaultParameters(RRrpt);
                            byte[] pdfDetPedFormAA1 = ((MemoryStream)RRrpt.ExportToStream(exportTC)).ToArray();
                            ImprimirDocumento(pdfDetPedFormAA1);
                        
                         break;
                 }

                // Shared tail: cases that set reportName without sending a file, such as PL, are
                // exported to PDF here.
                if (reportName != string.Empty)
                {
                    file = clsImpresionDocumentos.CrearArchivo(Server.MapPath(reportName), dsReporte, ExportFormatType.PortableDocFormat);
                    ImprimirDocumento(file);
                }
            }
            catch (Exception ex)
            {
                // The message of any failure is shown through cust, including the
                // SelectFileToPrint validation from GenerarFormatosFacturas.
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Cuts value toward zero at the given number of decimals. It scales by 10^precision
        /// (computed as a double), truncates and scales back. With 3 digits, 12.34567 becomes
        /// 12345.67, then 12345, then 12.345, and -1.2349 becomes -1.234. A scaled value beyond the
        /// decimal range throws OverflowException.
        /// </summary>
        public decimal TruncateDecimal(decimal value, int precision)
        {
            decimal step = (decimal)Math.Pow(10, precision);
            decimal tmp = Math.Truncate(step * value);
            return tmp / step;
        }

        /// <summary>
        /// Looks up the invoice number pattern by material type, operation type and company, and
        /// returns its American and Mexican legends as leyendaEn and leyendaEs. With no pattern
        /// found, both are empty strings. A found pattern's legends are used as they are.
        /// </summary>
        public string[,] getParametersUSFormat(Factura invoice)
        {
            string spa = "";
            LoginInfo login = getLoginInfo();
            string eng = "";
            InvoiceNumberPatternBLL bfObj = new InvoiceNumberPatternBLL(login);
            InvoiceNumberPattern pattern = new InvoiceNumberPattern();
            pattern.IdMaterialType = invoice.IdTipoMaterial;
            // Operation type '1' marks a purchase invoice and '2' a sale, the same coding
            // getParametersFullInvoice uses.
            pattern.OperationType = invoice.Compra ? '1' : '2';
            pattern.IdCompany = login.IdCompany;
            pattern = bfObj.SelectInvoiceNumberPatternByUniqueKey(pattern);
            if (pattern != null)
            {
                eng = pattern.LeyendaAmericana;
                spa = pattern.LeyendaMexicana;
            }
            string[,] parameters = {
                {"leyendaEs",spa},
                {"leyendaEn",eng}};
            return parameters;
        }

        /// <summary>
        /// Same legends as getParametersUSFormat, with nulls turned into empty strings, plus a
        /// document title and a copy legend. The title is the import text for purchases and the
        /// export text otherwise, in upper case.
        /// </summary>
        public string[,] getParametersFullInvoice(Factura invoice, int Index)
        {
            string spa = "";
            LoginInfo login = getLoginInfo();
            string eng = "";
            string strLeyenda = "";
            // Index 0 to 3 match the cbFiles values, so value "2" prints "File / Archivo". Any
            // other index gives an empty legend.
            switch (Index)
            {
                case 0:
                    strLeyenda = "Original / Original"; break;
                case 1:
                    strLeyenda = "Carrier / Transportista"; break;
                case 2:
                    strLeyenda = "File / Archivo"; break;
                case 3:
                    strLeyenda = "Customs Adminstration / Administracion General de aduanas"; break;
                default:
                    strLeyenda = ""; break;
            }

            InvoiceNumberPatternBLL bfObj = new InvoiceNumberPatternBLL(login);
            InvoiceNumberPattern pattern = new InvoiceNumberPattern();
            pattern.IdMaterialType = invoice.IdTipoMaterial;
            pattern.OperationType = invoice.Compra ? '1' : '2';
            pattern.IdCompany = login.IdCompany;
            pattern = bfObj.SelectInvoiceNumberPatternByUniqueKey(pattern);
            if (pattern != null)
            {
                eng = pattern.LeyendaAmericana ?? "";
                spa = pattern.LeyendaMexicana ?? "";
            }
            // TipoLeyenda is the only parameter that differs between copies of the same invoice.
            string[,] parameters = {
                {"tituloDocumento", invoice.Compra ? Resources.SupplyTrack.ImportInvoice.ToUpper() : Resources.SupplyTrack.Export.ToUpper()},
                {"leyendaEs",spa},
                {"leyendaEn",eng},
                {"TipoLeyenda",strLeyenda}};
            return parameters;
        }

        

        /// <summary>
        /// Turns the saved spreadsheet answers into twenty report parameters, each starting as two
        /// spaces. Rows 0 to 9 are yes/no pairs for five questions, so exactly one of each pair
        /// gets "X". Rows 10 to 14 and 15 to 19 are marked only when their flag is true. For
        /// example, IsNationalTrading false puts "X" in Res1NO.
        /// </summary>
        private string[,] getParametersHC(int idPrepedimento)
        {
            HojaCalculoBLL hcBC = new HojaCalculoBLL(getLoginInfo());
            HojaCalculo hc = new HojaCalculo();
            hc.IdPrepedimento = idPrepedimento;
            HojaCalculo item = hcBC.SelectHojaCalculo(hc);
            string[,] parameters = {
            {"Res1SI","  "},
            {"Res1NO","  "},
            {"Res2SI","  "},
            {"Res2NO","  "},
            {"Res3SI","  "},
            {"Res3NO","  "},
            {"Res4SI","  "},
            {"Res4NO","  "},
            {"Res5SI","  "},
            {"Res5NO","  "},

            {"R1VT","  "},
            {"R2VT","  "},
            {"R3VT","  "},
            {"R4VT","  "},
            {"R5VT","  "},

            {"R1MetVal","  "},
            {"R2MetVal","  "},
            {"R3MetVal","  "},
            {"R4MetVal","  "},
            {"R5MetVal","  "}
            };

            // Positions matter: each index written here must be the row of the matching name in
            // the array above.
            if (item.IsNationalTrading)
                parameters[0, 1] = "X";
            else
                parameters[1, 1] = "X";
            if (item.IsLinkagePrice)
                parameters[2, 1] = "X";
            else
                parameters[3, 1] = "X";
            if (item.IsRestricted)
                parameters[4, 1] = "X";
            else
                parameters[5, 1] = "X";
            if (item.IsConsideration)
                parameters[6, 1] = "X";
            else
                parameters[7, 1] = "X";
            if (item.IsRoyalty)
                parameters[8, 1] = "X";
            else
                parameters[9, 1] = "X";

            // No paired "NO" entry exists from here on, so a false flag leaves the two-space
            // default.
            if (item.IsNotTrading)
                parameters[10, 1] = "X";
            if (item.IsNotNationalDestiny)
                parameters[11, 1] = "X";
            if (item.ExistsLinkage)
                parameters[12, 1] = "X";
            if (item.ExistsRestriction)
                parameters[13, 1] = "X";
            if (item.ExistsConsideration)
                parameters[14, 1] = "X";

            if (item.IsIdenticalMethod)
                parameters[15, 1] = "X";
            if (item.IsSimilarMethod)
                parameters[16, 1] = "X";
            if (item.IsUnitaryPriceMethod)
                parameters[17, 1] = "X";
            if (item.IsRebuiltMethod)
                parameters[18, 1] = "X";
            if (item.IsLawMethod)
                parameters[19, 1] = "X";
            return parameters;
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||. The first panel therefore counts as unanswered when
        /// neither question-1 box is checked, or when any of questions 2 to 5 has no selection. The
        /// transaction value panel is tested next, and the method panel only when that test did not
        /// already return true.
        /// </summary>
        private bool UnansweredQuestionsHC()
        {
            if (tblDeterminacionMetodo.Visible)
            {
                if (!chkResp1No.Checked && !chkResp1Si.Checked || (rblRespuesta2.SelectedItem == null || rblRespuesta3.SelectedItem == null || rblRespuesta4.SelectedItem == null ||
                    rblRespuesta5.SelectedItem == null))
                {
                    return true;
                }
            }

            if (tblValorTransaccion.Visible && rblVTRespuesta.SelectedItem == null)
            {
                return true;
            }
            else if (tblMetValAduana.Visible && rblMetRespuesta.SelectedItem == null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds an absolute URL from the current request's scheme and authority and the
        /// application-absolute form of a ~ path.
        /// </summary>
        private string toAbs(string vpath)
        {
            return HttpContext.Current.Request.Url.Scheme + "://" +
                HttpContext.Current.Request.Url.Authority + VirtualPathUtility.ToAbsolute(vpath);
        }

        /// <summary>
        /// Returns the upper-case month name, in Spanish for "es" cultures and in English
        /// otherwise. A number outside 1 to 12 gives an empty string.
        /// </summary>
        private string Month(int month)
        {
            string strResult = string.Empty;

            switch (month)
            {
                case 1: strResult = Session["culture"].ToString().Substring(0, 2) == "es" ? "ENERO" : "JANUARY"; break;
                case 2: strResult = Session["culture"].ToString().Substring(0, 2) == "es" ? "FEBRERO" : "FEBRUARY"; break;
                case 3: strResult = Session["culture"].ToString().Substring(0, 2) == "es" ? "MARZO" : "MARCH"; break;
                case 4: strResult = Session["culture"].ToString().Substring(0, 2) == "es" ? "ABRIL" : "APRIL"; break;
                case 5: strResult = Session["culture"].ToString().Substring(0, 2) == "es" ? "MAYO" : "MAY"; break;
                case 6: strResult = Session["culture"].ToString().Substring(0, 2) == "es" ? "JUNIO" : "JUNE"; break;
                case 7: strResult = Session["culture"].ToString().Substring(0, 2) == "es" ? "JULIO" : "JULY"; break;
                case 8: strResult = Session["culture"].ToString().Substring(0, 2) == "es" ? "AGOSTO" : "AUGUST"; break;
                case 9: strResult = Session["culture"].ToString().Substring(0, 2) == "es" ? "SEPTIEMBRE" : "SEPTEMBER"; break;
                case 10: strResult = Session["culture"].ToString().Substring(0, 2) == "es" ? "OCTUBRE" : "OCTOBER"; break;
                case 11: strResult = Session["culture"].ToString().Substring(0, 2) == "es" ? "NOVIEMBRE" : "NOVEMBER"; break;
                case 12: strResult = Session["culture"].ToString().Substring(0, 2) == "es" ? "DICIEMBRE" : "DECEMBER"; break;
            }

            return strResult;
        }

        /// <summary>
        /// Fills the different valuation grid and the taxable base radios for a prepedimento,
        /// choosing between a saved record and a fresh item list.
        /// </summary>
        private void load_grdMetodoDistinto(int idPrepedimento)
        {
            ValoracionDistinta vd = new ValoracionDistintaBLL(getLoginInfo()).GetVDByIdPedimento(idPrepedimento);
            IList<ValoracionDistintaDetalle> vdd = null;
            ValoracionDistintaDetalleBLL vddb = new ValoracionDistintaDetalleBLL(getLoginInfo());

            // With no saved record, BaseGravableNo is checked and the grid lists the items that
            // have a different valuation method. With a saved record, the radios follow its
            // BaseGravable and the grid lists its saved details.
            if (vd == null)
            { 
                BaseGravableNo.Checked = true;
                vdd = vddb.GetPartidasWithDIfferentValuationMethod(idPrepedimento);                
            }
            else
            {
                if (vd.BaseGravable)
                    BaseGravableYes.Checked = true;
                else
                    BaseGravableNo.Checked = true;

                vdd = vddb.GetVDDetalleByIdValoracionDistinta(vd.IdValoracionDistinta);
            }
                                

            // An empty list returns before binding and leaves the table's visibility as the markup
            // set it.
            if(vdd.Count > 0)
             tblValoracionDistinta.Visible = true;
            else
                return;

            grdMetodoDistinto.DataSource = vdd;
            grdMetodoDistinto.DataBind();
        }

        /// <summary>
        /// Creates or updates the different valuation record for the Id pedimento, then writes each
        /// grid row into the detail at the same index. Row i is paired with vddList[i], so the list
        /// must come in the grid's order and hold at least as many items. It comes from the same
        /// two calls, under the same conditions, that load_grdMetodoDistinto used for binding.
        /// </summary>
        private void insertUpdateValueManifest()
        {
            int iPedimento = int.Parse(Request.QueryString["Id"]);
            ValoracionDistintaBLL vdb = new ValoracionDistintaBLL(getLoginInfo());
            ValoracionDistintaDetalleBLL vddb = new ValoracionDistintaDetalleBLL(getLoginInfo());

            ValoracionDistinta vd = vdb.GetVDByIdPedimento(iPedimento);
            int IdValoracionDistinta;
            ValoracionDistintaDetalle vdd = new ValoracionDistintaDetalle();
            IList<ValoracionDistintaDetalle> vddList = null;

            if (vd == null)
            {
                vd = new ValoracionDistinta();
                vd.IdPrepedimento = iPedimento;
                // BaseGravable follows the Yes radio. No, or no choice at all, gives false.
                vd.BaseGravable = BaseGravableYes.Checked ? true : false;
                IdValoracionDistinta = vdb.InsertValoracionDistinta(vd);
                vddList = vddb.GetPartidasWithDIfferentValuationMethod(iPedimento);
            }
            else
            {
                IdValoracionDistinta = vd.IdValoracionDistinta;
                vd.BaseGravable = BaseGravableYes.Checked ? true : false;
                vdb.UpdateValoracionDistinta(vd);
                vddList = vddb.GetVDDetalleByIdValoracionDistinta(vd.IdValoracionDistinta);
            }

            GridViewRow row;
            for (int i = 0; i < grdMetodoDistinto.Rows.Count; i++)
            {
                row = grdMetodoDistinto.Rows[i];
                vdd = vddList[i];
                vdd.IdValoracionDistinta = IdValoracionDistinta;
                // Cells are read by fixed position: column 1 holds txtNumeracion, 5 txtMotivo, 6
                // chkDocumentoAnexado and 7 txtNumeroDocumentoAnexado. The controls must stay in
                // those cells.
                vdd.Numeracion = (row.Cells[1].FindControl("txtNumeracion") as TextBox).Text;
                vdd.Motivo = (row.Cells[5].FindControl("txtMotivo") as TextBox).Text;
                vdd.Anexo = (row.Cells[6].FindControl("chkDocumentoAnexado") as CheckBox).Checked;
                vdd.NumeroAnexo = (row.Cells[7].FindControl("txtNumeroDocumentoAnexado") as TextBox).Text;

                // When the attachment box is not checked, any number typed is dropped.
                if(!vdd.Anexo)
                    vdd.NumeroAnexo = null;

                // A detail id of -1 marks a row not yet stored, so it is inserted. Other rows are
                // updated.
                if (vdd.IdValoracionDistintaDetalle == -1)
                {
                    vddb.InsertValoracionDistintaDetalle(vdd);
                }
                else
                {
                    vddb.UpdateValoracionDistintaDetalle(vdd);
                }
            }
        }

        public void Anexo_CheckedChange(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            if (chk.Checked)
            {
            }
            else
            {
            }
        }

        /// <summary>
        /// Builds one PDF per copy selected in cbFiles from the same template and data, differing
        /// only in the copy legend. Each copy is written to a Temp file named with the session ID,
        /// the copies are merged into Temp/strInvoice, the files are deleted and the result is
        /// sent. With copies "0" and "2" selected, the output has the Original copy followed by the
        /// File / Archivo copy.
        /// </summary>
        public void GenerarFormatosFacturas(string strInvoice, DataSet ds, string varCulture, Factura invoice, string strReporte)
        {
            IList<string> lstFilesToZip = new List<string>();

            byte[] file = null;
            foreach (object objectListFiles in cbFiles.Items)
            {
                ListItem li = (ListItem)objectListFiles;

                if (li.Selected)
                {
                    switch (li.Value)
                    {
                        case "0":
                            lstFilesToZip.Add(Server.MapPath("../Reportes/Temp/FacturaVentaOriginal" + Session.SessionID + ".pdf")); break;
                        case "1":
                            lstFilesToZip.Add(Server.MapPath("../Reportes/Temp/FacturaVentaTransportista" + Session.SessionID + ".pdf")); break;
                        case "2":
                            lstFilesToZip.Add(Server.MapPath("../Reportes/Temp/FacturaVentaArchivo" + Session.SessionID + ".pdf")); break;
                        case "3":
                            lstFilesToZip.Add(Server.MapPath("../Reportes/Temp/FacturaVentaAduana" + Session.SessionID + ".pdf")); break;
                    }
                }
            }

            // With nothing selected it throws SupplyTrackValidationException with the
            // SelectFileToPrint message, which btnContinuar_Click shows.
            if (lstFilesToZip.Count == 0)
                throw new SupplyTrackValidationException(Resources.SupplyTrack.SelectFileToPrint);

            string[] filePath = new string[lstFilesToZip.Count];
            lstFilesToZip.CopyTo(filePath, 0);

            // Leftover files are removed because each part is written with FileMode.CreateNew.
            for (int i = 0; i < filePath.Length; i++)
            {
                File.Delete(filePath[i]);
            }

            int Index = 0;
            // Second pass over the same items in the same order. Index walks filePath, so the nth
            // selected item writes the nth path.
            foreach (object objectListFiles in cbFiles.Items)
            {
                ListItem li = (ListItem)objectListFiles;
                if (li.Selected)
                {
                    string[,] parameters = getParametersFullInvoice(invoice, Convert.ToInt32(li.Value));
                    file = clsImpresionDocumentos.CrearArchivo(Server.MapPath(strReporte), ds, parameters, ExportFormatType.PortableDocFormat);

                    FileStream fileStream = new FileStream(filePath[Index], FileMode.CreateNew);
                    BinaryWriter writer = new BinaryWriter(fileStream);
                    writer.Write(file);
                    writer.Close();
                    fileStream.Close();
                    Index++;
                }
            }

            // The merge file is named by the strInvoice text, such as SaleInvoiceFull, inside
            // Temp. It is deleted together with the parts before sending.
            byte[] _encryptFull = clsImpresionDocumentos.ConcatenarPDF(Server.MapPath("../Reportes/Temp/" + strInvoice), filePath);
            File.Delete(Server.MapPath("../Reportes/Temp/" + strInvoice));

            for (int i = 0; i < filePath.Length; i++)
            {
                File.Delete(filePath[i]);
            }
            strReporte = "";

            ImprimirDocumento(_encryptFull);
        }
    }
}
