/*
 * Builds the contributions report screen for pedimentos: it fills the filter dropdowns from
 * catalogs, reads every filter control into one string-keyed dictionary, turns that dictionary
 * into SQL parameters for PedimentoBLL.GetContribucionesReport, and shows the result in a paged
 * grid and three charts or hands captions and filter texts to the RDLC report. GetFieldValues
 * produces the dictionary that GenerateDataSource, GenerateParameters and ConfigureScreenReport
 * all read by key name, so its keys are the shared contract between them. Page_Load draws a
 * default report on the first request that is not a postback and has no format query value. The
 * ViewState flag "bandera" decides whether ConfigureScreenReport applies the company's saved
 * interval defaults or restores the controls from the field values.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using SupplyTrack.Tools;
using SupplyTrack.Objects.Others;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Data.SqlClient;
using Dundas.Charting.WebControl;

namespace SupplyTrack.WEB.Reports
{
    public partial class Pag_ContributionsReport : SupplyTrack.Controls.ReportPage
    {
        /// <summary>
        /// Being static, this is read from LoginInfo.CurrentLoginInfo once, when the type is first
        /// initialized, and is shared by every instance of the page; several methods pass it to BLL
        /// constructors while others read LoginInfo.CurrentLoginInfo directly.
        /// </summary>
        private static LoginInfo li = LoginInfo.CurrentLoginInfo;

        protected void Page_Load(object sender, EventArgs e)
        {
            rdbIntervalo.Attributes.Add("OnClick", "rdbIntervalo_OnClientClicking();");
            rdbRango.Attributes.Add("OnClick", "rdbRango_OnClientClicking();");
            // Reset to false on every load before the postback check, so on any postback
            // ConfigureScreenReport takes the branch that rebuilds the controls from the field
            // values instead of applying defaults.
            this.ViewState["bandera"] = false;

            // When a format query value is present, nothing is filled or generated here, and the
            // page is left for whatever consumes that value.
            if (!this.Page.IsPostBack && Request.QueryString["format"] == null)
            {
                // True for this request only: it makes LlenarControles apply the radio defaults
                // and makes ConfigureScreenReport select the saved interval settings instead of
                // restoring fields.
                this.ViewState["bandera"] = true;
                LlenarControles(true);
                // The field values are read immediately after the lists are filled, so the query
                // and captions come from the freshly loaded defaults. If no data matches, the
                // exception from GenerateDataSource surfaces from Page_Load.
                ConfigureScreenReport(GetFieldValues(ReportFormat.HTML));
                // Persisted in ViewState, so it survives postbacks; GridOnPageIndexChanging checks
                // it to decide whether the charts are rebuilt after a page change.
                this.ViewState["banderaGenerarReporteDefault"] = true;
            }
        }

        /// <summary>
        /// Returns the title of the report
        /// </summary>
        /// <returns></returns>
        public static string GetReportTitle()
        {
            return Resources.SupplyTrack.ContributionsReport;
        }

        /// <summary>
        /// Return default format report of report
        /// </summary>
        /// <returns></returns>
        public static ReportFormat GetDefaultFormat()
        {
            return ReportFormat.HTML;
        }


        /// <summary> 
        /// Return path of rdlc report
        /// </summary> 
        /// <returns></returns> 
        public static string GetReportVirtualPath()
        {
            // Virtual path of the RDLC layout that GenerateParameters supplies parameters for and
            // GenerateDataSource supplies tables for.
            return "~/WEB/Reports/ContributionsReport.rdlc";
        }


        /// <summary>
        /// Provide list of avaible formats of report
        /// </summary>
        /// <returns></returns>
        public static ReportFormat[] GetAvailableFormats()
        {
            // PDF and HTML are the only formats offered; GetDefaultFormat returns HTML.
            return new ReportFormat[] { ReportFormat.PDF, ReportFormat.HTML };
        }

        /// <summary>
        /// Builds the RDLC parameter map in three groups: localized captions for each filter (lbl*
        /// keys), the display texts of the chosen filters taken from the *Rdlc entries of
        /// GetFieldValues (as *Search keys), and the company and totals captions. Each fields
        /// lookup uses the indexer, so a dictionary missing any *Rdlc key throws
        /// KeyNotFoundException. Dictionary.Add throws on a repeated key, so every parameter name
        /// must be unique.
        /// </summary>
        public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> fields)
        {
            Dictionary<string, object> result = new Dictionary<string, object>();
            EntidadBLL entidadObjects = new EntidadBLL(li);

            result.Add("Title", Resources.SupplyTrack.ContributionsReport);
            result.Add("lblPedimentoNumber", Resources.SupplyTrack.Pedimento_Number);
            result.Add("lblPedimentoCode", Resources.SupplyTrack.PedimentoCode);
            result.Add("lblRegimen", Resources.SupplyTrack.Regimen);
            result.Add("lblCustoms", Resources.SupplyTrack.CustomDispatch);
            result.Add("lblContribution", Resources.SupplyTrack.ContibutionConcept);
            result.Add("lblOriginalPedimento", Resources.SupplyTrack.NumeroPedimentoOriginal);
            result.Add("lblOriginalPCode", Resources.SupplyTrack.OriginalPedimentoCode);
            result.Add("lblPaymentType", Resources.SupplyTrack.PaymentTypeContribution);
            result.Add("lblOperationType", Resources.SupplyTrack.OperationType);
            result.Add("lblPedimentoType", Resources.SupplyTrack.PedimentoType);
            // Interval and range captions join two resources with " - ", e.g. the PaymentDate
            // text, then " - ", then the Interval text.
            result.Add("lblPaymentDInterval", (Resources.SupplyTrack.PaymentDate + " - " + Resources.SupplyTrack.Interval));
            result.Add("lblPDOriginalInterval", (Resources.SupplyTrack.OriginalPPaymentDate + " - " + Resources.SupplyTrack.Interval));
            result.Add("lblPaymentDate", (Resources.SupplyTrack.PaymentDate + " - " + Resources.SupplyTrack.Range));
            result.Add("lblOriginalPaymentDate", (Resources.SupplyTrack.OriginalPPaymentDate + " - " + Resources.SupplyTrack.Range));
            // These are display strings, not ids: GetFieldValues stores an empty string for any
            // dropdown left on its -1 placeholder, so the report prints nothing for an unused
            // filter.
            result.Add("PedimentoNumberSearch", fields["PedimentoNumberRdlc"]);
            result.Add("PedimentoCodeSearch", fields["PedimentoCodeRdlc"]);
            result.Add("RegimenSearch", fields["RegimenRdlc"]);
            result.Add("CustomsSearch", fields["CustomsRdlc"]);
            result.Add("ContributionSearch", fields["ContributionRdlc"]);
            result.Add("OriginalPedimentoSearch", fields["OriginalPedimentoRdlc"]);
            result.Add("OriginalPCodeSearch", fields["OriginalPCodeRdlc"]);
            result.Add("PaymentTypeSearch", fields["PaymentTypeRdlc"]);
            result.Add("OperationTypeSearch", fields["OperationTypeRdlc"]);
            result.Add("PedimentoTypeSearch", fields["PedimentoTypeRdlc"]);
            result.Add("PaymentDIntervalSearch", fields["PaymentDIntervalRdlc"]);
            result.Add("PDOriginalIntervalSearch", fields["PDOriginalIntervalRdlc"]);
            result.Add("PaymentDateSearch", fields["PaymentDateRdlc"]);
            result.Add("OriginalPaymentDateSearch", fields["OriginalPaymentDateRdlc"]);
            result.Add("Company", Resources.SupplyTrack.Company);
            // The company name comes from EntidadBLL by the current login's company id, the only
            // database lookup in this method.
            result.Add("CompanyNumber", entidadObjects.SelectRazonSocialByIdEntidad (LoginInfo.CurrentLoginInfo.IdCompany));            

            result.Add("TotalEfectivo", Resources.SupplyTrack.EffectiveTotalPT0);
            result.Add("TotalOtros", Resources.SupplyTrack.TotalOthersPT);
            result.Add("Total", Resources.SupplyTrack.Total);
            result.Add("lblPatente", Resources.SupplyTrack.Patent);
            result.Add("lblConcepto", Resources.SupplyTrack.ContibutionConcept);
            result.Add("lblImporte", Resources.SupplyTrack.Amount);

            return result;
        }

        /// <summary>
        /// Empties both text boxes, clears the selection of six dropdowns and sets all four
        /// calendars to DateTime.MinValue, the value GetFieldValues and GenerateDataSource treat as
        /// no date. The radio lists, the interval/range radio buttons and the two interval
        /// dropdowns keep their current state.
        /// </summary>
        public override void ClearFields()
        {
            txtPedimentoNumner.Text = string.Empty;
            ddlPedimentoCode.SelectedIndex = -1;
            ddlRegimen.SelectedIndex = -1;
            ddlAduanaDespacho.SelectedIndex = -1;
            ddlTaxConcept.SelectedIndex = -1;
            ddlOriginalPCode.SelectedIndex = -1;
            txtPedimentoOriginal.Text = string.Empty;
            calStartDate.SelectedDate = DateTime.MinValue;
            calEndDate.SelectedDate = DateTime.MinValue;
            Calendar1.SelectedDate = DateTime.MinValue;
            Calendar2.SelectedDate = DateTime.MinValue;
            ddlPaymentType.SelectedIndex = -1;
        }

        /// <summary>
        /// Maps the field dictionary to the positional SQL parameters of
        /// PedimentoBLL.GetContribucionesReport and prepares the returned DataSet. Table 0 is the
        /// detail data for the grid, tables 1 to 3 feed the charts in ConfigureScreenReport, and
        /// table 4 is the second report source, so the result must hold at least five tables.
        /// </summary>
        public static DataSet GenerateDataSource(Dictionary<string, object> fields)
        {
            PedimentoBLL pedimentoObjects = new PedimentoBLL(LoginInfo.CurrentLoginInfo);
            // The array size must equal the number of assignments below; adding a filter means
            // enlarging it along with the query's parameter list.
            SqlParameter[] parameters = new SqlParameter[18];
            parameters[0] = new SqlParameter("@IdCompany", LoginInfo.CurrentLoginInfo.IdCompany);
            parameters[1] = new SqlParameter("@Culture", (LoginInfo.CurrentLoginInfo.Culture));
            // Empty text is sent as a null value rather than an empty string; a missing
            // "PedimentoNumber" key throws KeyNotFoundException.
            parameters[2] = new SqlParameter("@PedimentoNumber", (string.IsNullOrEmpty(fields["PedimentoNumber"].ToString()) ? null : fields["PedimentoNumber"].ToString()));
            // Dropdown values arrive as strings and are parsed; the -1 placeholder inserted by the
            // load methods parses to -1, while an empty SelectedValue from a list with no items
            // would make int.Parse throw FormatException.
            parameters[3] = new SqlParameter("@IdPedimentoCode", int.Parse(fields["IdPedimentoCode"].ToString()));
            parameters[4] = new SqlParameter("@IdRegimen", int.Parse(fields["IdRegimen"].ToString()));
            parameters[5] = new SqlParameter("@IdCustoms", int.Parse(fields["IdCustoms"].ToString()));
            parameters[6] = new SqlParameter("@IdContribution", int.Parse(fields["IdContribution"].ToString()));
            parameters[7] = new SqlParameter("@OriginalPedimento", (string.IsNullOrEmpty(fields["OriginalPedimento"].ToString()) ? null : fields["OriginalPedimento"].ToString()));
            parameters[8] = new SqlParameter("@IdOriginalPCode", int.Parse(fields["IdOriginalPCode"].ToString()));
            parameters[9] = new SqlParameter("@IdPaymentType", int.Parse(fields["IdPaymentType"].ToString()));
            parameters[10] = new SqlParameter("@OperationType", (string.IsNullOrEmpty(fields["OperationType"].ToString()) ? null : fields["OperationType"].ToString()));
            parameters[11] = new SqlParameter("@PedimentoType", (string.IsNullOrEmpty(fields["PedimentoType"].ToString()) ? null : fields["PedimentoType"].ToString()));
            parameters[12] = new SqlParameter("@IdPaymentDateInterval", int.Parse(fields["IdPaymentDateInterval"].ToString()));
            parameters[13] = new SqlParameter("@IdPDOriginalInterval", int.Parse(fields["IdPDOriginalInterval"].ToString()));
            // DateTime.MinValue marks an unset date, as ClearFields sets it, and is sent as a null
            // DateTime?; a chosen date is converted to its string form and back, which round-trips
            // in the current culture.
            parameters[14] = new SqlParameter("@PaymentDate", Convert.ToDateTime(fields["PaymentDate"]) != DateTime.MinValue ? Convert.ToDateTime(fields["PaymentDate"].ToString()) : (DateTime?)null);
            parameters[15] = new SqlParameter("@ToPaymentDate", Convert.ToDateTime(fields["ToPaymentDate"]) != DateTime.MinValue ? Convert.ToDateTime(fields["ToPaymentDate"].ToString()) : (DateTime?)null);
            parameters[16] = new SqlParameter("@OriginalPD", Convert.ToDateTime(fields["OriginalPD"]) != DateTime.MinValue ? Convert.ToDateTime(fields["OriginalPD"].ToString()) : (DateTime?)null);
            parameters[17] = new SqlParameter("@ToOriginalPD", Convert.ToDateTime(fields["ToOriginalPD"]) != DateTime.MinValue ? Convert.ToDateTime(fields["ToOriginalPD"].ToString()) : (DateTime?)null);

            DataSet dsReporte = pedimentoObjects.GetContribucionesReport(parameters);
            // Data counts as present only when both table 0 and table 4 have rows; otherwise an
            // Exception carrying the localized no-data message is thrown, and neither
            // ConfigureScreenReport nor GridOnPageIndexChanging catches it.
            if (dsReporte != null && dsReporte.Tables[0].Rows.Count > 0 && dsReporte.Tables[4].Rows.Count > 0)
            {
                // Only tables 0 and 4 get new names and namespaces; tables 1 to 3 keep theirs and
                // are read by index in ConfigureScreenReport.
                dsReporte.Tables[0].TableName = "DataSet1";
                dsReporte.Tables[0].Namespace = "DataSet1";
                dsReporte.Tables[4].TableName = "DataSet2";
                dsReporte.Tables[4].Namespace = "DataSet2";
            }
            else
            {
                throw new Exception(Resources.SupplyTrack.NoDataToGenerateReport);
            }
            return   dsReporte;
        }

        /// <summary>
        /// Captures every filter control in one dictionary holding two views: raw values for the
        /// query (ids as strings, text, DateTime values, radio values, Intervalo as 1 or 0) and
        /// *Rdlc display strings for the report captions. The key names here must match those read
        /// by GenerateDataSource, GenerateParameters and ConfigureScreenReport.
        /// </summary>
        public override Dictionary<string, object> GetFieldValues(ReportFormat format)
        {
            Dictionary<string, object> fields = new Dictionary<string, object>();

            fields.Add("PedimentoNumber", txtPedimentoNumner.Text);
            fields.Add("IdPedimentoCode", ddlPedimentoCode.SelectedValue);
            fields.Add("IdRegimen", ddlRegimen.SelectedValue);
            fields.Add("IdCustoms", ddlAduanaDespacho.SelectedValue);
            fields.Add("IdContribution", ddlTaxConcept.SelectedValue);
            fields.Add("OriginalPedimento", txtPedimentoOriginal.Text);            
            fields.Add("IdOriginalPCode", ddlOriginalPCode.SelectedValue);
            fields.Add("IdPaymentType", ddlPaymentType.SelectedValue);            
            fields.Add("OperationType", rblOperationType.SelectedValue);
            fields.Add("PedimentoType", rblPedimentoType.SelectedValue);
            fields.Add("IdPaymentDateInterval", ddlPaymentDateIntervalo.SelectedValue);
            fields.Add("IdPDOriginalInterval", ddlPDPOriginalIntervalo.SelectedValue);
            // Calendars are stored as DateTime, not text, so MinValue stays recognizable as unset
            // downstream.
            fields.Add("PaymentDate", calStartDate.SelectedDate);
            fields.Add("ToPaymentDate", calEndDate.SelectedDate);
            fields.Add("OriginalPD", Calendar1.SelectedDate);
            fields.Add("ToOriginalPD", Calendar2.SelectedDate);
            fields.Add("FlagToPrintInScreen", AbstractReport1.SelectedFormat);

            // Intervalo is 1 in interval mode and 0 in range mode; ConfigureScreenReport reads it
            // to choose whether the interval dropdowns or the four date text boxes are restored.
            if (rdbIntervalo.Checked)
                fields.Add("Intervalo", 1);
            else
                fields.Add("Intervalo", 0);


            fields.Add("PedimentoNumberRdlc", txtPedimentoNumner.Text);

            // "-1" is the value of the placeholder item; an empty string replaces its text so the
            // report shows nothing for that filter, otherwise the visible item text is used.
            if (ddlPedimentoCode.SelectedValue == "-1")
                fields.Add("PedimentoCodeRdlc", "");
            else
                fields.Add("PedimentoCodeRdlc", ddlPedimentoCode.SelectedItem.Text);

            if (ddlRegimen.SelectedValue == "-1")
                fields.Add("RegimenRdlc", "");
            else
                fields.Add("RegimenRdlc", ddlRegimen.SelectedItem.Text);

            if (ddlAduanaDespacho.SelectedValue == "-1")
                fields.Add("CustomsRdlc", "");
            else
                fields.Add("CustomsRdlc", ddlAduanaDespacho.SelectedItem.Text);

            if (ddlTaxConcept.SelectedValue == "-1")
                fields.Add("ContributionRdlc", "");
            else
                fields.Add("ContributionRdlc", ddlTaxConcept.SelectedItem.Text);


            fields.Add("OriginalPedimentoRdlc", txtPedimentoOriginal.Text);

            if (ddlOriginalPCode.SelectedValue == "-1")
                fields.Add("OriginalPCodeRdlc", "");
            else
                fields.Add("OriginalPCodeRdlc", ddlOriginalPCode.SelectedItem.Text);

            if (ddlPaymentType.SelectedValue == "-1")
                fields.Add("PaymentTypeRdlc", "");
            else
                fields.Add("PaymentTypeRdlc", ddlPaymentType.SelectedItem.Text);

            // Maps the radio value to a caption: B gives the both caption, E export, and any other
            // value, including no selection, import.
            if (rblOperationType.SelectedValue == "B")
                fields.Add("OperationTypeRdlc", Resources.SupplyTrack.Ambos);
            else if (rblOperationType.SelectedValue == "E")
                fields.Add("OperationTypeRdlc", Resources.SupplyTrack.Export);
            else
                fields.Add("OperationTypeRdlc", Resources.SupplyTrack.Import);

            if (rblPedimentoType.SelectedValue == "B")
                fields.Add("PedimentoTypeRdlc", Resources.SupplyTrack.Ambos);
            else if (rblPedimentoType.SelectedValue == "I")
                fields.Add("PedimentoTypeRdlc", Resources.SupplyTrack.Individual_);
            else
                fields.Add("PedimentoTypeRdlc", Resources.SupplyTrack.Consolidated);

            if (ddlPaymentDateIntervalo.SelectedValue == "-1")
                fields.Add("PaymentDIntervalRdlc", "");
            else
                fields.Add("PaymentDIntervalRdlc", ddlPaymentDateIntervalo.SelectedItem.Text);

            if (ddlPDPOriginalIntervalo.SelectedValue == "-1")
                fields.Add("PDOriginalIntervalRdlc", "");
            else
                fields.Add("PDOriginalIntervalRdlc", ddlPDPOriginalIntervalo.SelectedItem.Text);



            // Builds the range caption from whichever ends are set, using DateTime's default
            // ToString: both give "start - end", only a start gives "start - ", only an end gives
            // " - end", neither gives an empty string.
            if (calEndDate.SelectedDate != DateTime.MinValue && calStartDate.SelectedDate != DateTime.MinValue)
                fields.Add("PaymentDateRdlc", calStartDate.SelectedDate + " - " + calEndDate.SelectedDate);
            else if (calStartDate.SelectedDate != DateTime.MinValue && calEndDate.SelectedDate == DateTime.MinValue)
                fields.Add("PaymentDateRdlc", calStartDate.SelectedDate + " - ");
            else if (calStartDate.SelectedDate == DateTime.MinValue && calEndDate.SelectedDate != DateTime.MinValue)
                fields.Add("PaymentDateRdlc", " - " + calEndDate.SelectedDate);
            else
                fields.Add("PaymentDateRdlc", "");


            // The same four cases for the original payment date range, with Calendar1 as its start
            // and Calendar2 as its end.
            if (Calendar2.SelectedDate != DateTime.MinValue && Calendar1.SelectedDate != DateTime.MinValue)
                fields.Add("OriginalPaymentDateRdlc", Calendar1.SelectedDate + " - " + Calendar2.SelectedDate);
            else if (Calendar1.SelectedDate != DateTime.MinValue && Calendar2.SelectedDate == DateTime.MinValue)
                fields.Add("OriginalPaymentDateRdlc", Calendar1.SelectedDate + " - ");
            else if (Calendar1.SelectedDate == DateTime.MinValue && Calendar2.SelectedDate != DateTime.MinValue)
                fields.Add("OriginalPaymentDateRdlc", " - " + Calendar2.SelectedDate);
            else
                fields.Add("OriginalPaymentDateRdlc", "");

            return fields;
        }

        /// <summary>
        /// Either restores the filter controls from a field dictionary (bandera false) or, on the
        /// default first load, preselects the company's saved intervals; then it runs
        /// GenerateDataSource and binds the grid and the three charts. The no-data exception is
        /// thrown before any binding, so the grid and charts keep their previous content when
        /// nothing matches.
        /// </summary>
        public override void ConfigureScreenReport(Dictionary<string, object> fields)
        {
            if (!Convert.ToBoolean(this.ViewState["bandera"]))
            {
                // The lists are refilled first because SelectedValue can only point at an existing
                // item; since the ListControl setter throws when a list has items but none with
                // that value, each restored id must still exist in its refilled catalog. With
                // bandera false, radio defaults are not reapplied and lblFlagShowDivRango is reset
                // to "false".
                LlenarControles(Convert.ToBoolean(this.ViewState["bandera"]));
                // Each loop scans the dictionary for a single key and stops there; a null value
                // leaves the control as LlenarControles filled it.
                foreach (KeyValuePair<string, object> kvp in fields)
                {                    
                    if (kvp.Key == "PedimentoNumber" && kvp.Value != null)
                    {
                        this.txtPedimentoNumner.Text = kvp.Value.ToString();
                        break;
                    }
                }
                foreach (KeyValuePair<string, object> kvp in fields)
                {                    
                    if (kvp.Key == "IdPedimentoCode" && kvp.Value != null)
                    {
                        this.ddlPedimentoCode.SelectedValue = kvp.Value.ToString();
                        break;
                    }
                }
                foreach (KeyValuePair<string, object> kvp in fields)
                {
                    if (kvp.Key == "IdRegimen" && kvp.Value != null)
                    {
                        this.ddlRegimen.SelectedValue = kvp.Value.ToString();
                        break;
                    }
                }
                foreach (KeyValuePair<string, object> kvp in fields)
                {                    
                    if (kvp.Key == "IdCustoms" && kvp.Value != null)
                    {
                        this.ddlAduanaDespacho.SelectedValue = kvp.Value.ToString();
                        break;
                    }
                }
                foreach (KeyValuePair<string, object> kvp in fields)
                {                    
                    if (kvp.Key == "IdContribution" && kvp.Value != null)
                    {
                        this.ddlTaxConcept.SelectedValue = kvp.Value.ToString();
                        break;
                    }
                }
                foreach (KeyValuePair<string, object> kvp in fields)
                {
                    if (kvp.Key == "OriginalPedimento" && kvp.Value != null)
                    {
                        this.txtPedimentoOriginal.Text = kvp.Value.ToString();
                        break;
                    }
                }
                foreach (KeyValuePair<string, object> kvp in fields)
                {
                    if (kvp.Key == "IdOriginalPCode" && kvp.Value != null)
                    {
                        this.ddlOriginalPCode.SelectedValue = kvp.Value.ToString();
                        break;
                    }
                }
                foreach (KeyValuePair<string, object> kvp in fields)
                {
                    if (kvp.Key == "IdPaymentType" && kvp.Value != null)
                    {
                        this.ddlPaymentType.SelectedValue = kvp.Value.ToString();
                        break;
                    }
                }
                foreach (KeyValuePair<string, object> kvp in fields)
                {
                    if (kvp.Key == "OperationType" && kvp.Value != null)
                    {
                        this.rblOperationType.SelectedValue = kvp.Value.ToString();
                        break;
                    }
                }
                foreach (KeyValuePair<string, object> kvp in fields)
                {
                    if (kvp.Key == "PedimentoType" && kvp.Value != null)
                    {
                        this.rblPedimentoType.SelectedValue = kvp.Value.ToString();
                        break;
                    }
                }
                // Intervalo decides which date inputs come back: 1 restores the two interval
                // dropdowns, any other value restores the date text boxes from the non-MinValue
                // dates and switches the screen to range mode through rbVisibilidadSelectedValue.
                foreach (KeyValuePair<string, object> kvp in fields)
                {
                    if (kvp.Key == "Intervalo")
                    {
                        rbVisibilidadSelectedValue(Convert.ToString(kvp.Value));
                        if (Convert.ToInt16(kvp.Value) == 1)
                        {
                            foreach (KeyValuePair<string, object> kvpAux in fields)
                            {
                                if (kvpAux.Key == "IdPaymentDateInterval" && kvpAux.Value != null)
                                {
                                    this.ddlPaymentDateIntervalo.SelectedValue = kvpAux.Value.ToString();
                                    break;
                                }
                            }
                            foreach (KeyValuePair<string, object> kvpAux in fields)
                            {
                                if (kvpAux.Key == "IdPDOriginalInterval" && kvpAux.Value != null)
                                {
                                    this.ddlPDPOriginalIntervalo.SelectedValue = kvpAux.Value.ToString();
                                    break;
                                }
                            }
                        }
                        else
                        {
                            foreach (KeyValuePair<string, object> kvpAux in fields)
                            {
                                // Dates are written into the text boxes, not the calendars, using
                                // DateTime.ToString in the current culture; a MinValue date is
                                // skipped, so its box keeps whatever text it already had.
                                if (kvpAux.Key == "PaymentDate" && Convert.ToDateTime(kvpAux.Value) != DateTime.MinValue)
                                {
                                    this.txtPaymentDate.Text = kvpAux.Value.ToString();
                                    break;
                                }
                            }
                            foreach (KeyValuePair<string, object> kvpAux in fields)
                            {
                                if (kvpAux.Key == "ToPaymentDate" && Convert.ToDateTime(kvpAux.Value) != DateTime.MinValue)
                                {
                                    this.txtEndDate.Text = kvpAux.Value.ToString();
                                    break;
                                }
                            }
                            foreach (KeyValuePair<string, object> kvpAux in fields)
                            {
                                if (kvpAux.Key == "OriginalPD" && Convert.ToDateTime(kvpAux.Value) != DateTime.MinValue)
                                {
                                    this.txtOriginalPPaymentDate.Text = kvpAux.Value.ToString();
                                    break;
                                }
                            }
                            foreach (KeyValuePair<string, object> kvpAux in fields)
                            {
                                if (kvpAux.Key == "ToOriginalPD" && Convert.ToDateTime(kvpAux.Value) != DateTime.MinValue)
                                {
                                    this.txtToOriginalPPaymentDate.Text = kvpAux.Value.ToString();
                                    break;
                                }
                            }
                        }
                        // Stops scanning once Intervalo is handled; if the key were absent, no
                        // interval or date input would be restored.
                        break;
                    }
                }
            }
            else
            {
                // Default path: reads the company's saved interval settings through SettingsBLL
                // and selects them in both interval dropdowns; each saved id must be among the
                // items LlenarddlIntervalo loaded, or the SelectedValue setter throws.
                Settings settings = new Settings();
                SettingsBLL settingsObjects = new SettingsBLL(li);
                settings.IdCompany = LoginInfo.CurrentLoginInfo.IdCompany;
                settings = settingsObjects.SelectTipoFechaIntervalo(settings);
                this.ddlPaymentDateIntervalo.SelectedValue = settings.IdIntervalContributionsReport.ToString();
                this.ddlPDPOriginalIntervalo.SelectedValue = settings.IdIntervalOriginalContributionsreport.ToString();
                fields.Remove("TipoFecha");
            }

            // One query serves the whole screen: table 0 goes to the paged grid and tables 1 to 3
            // to the charts.
            DataSet dsReportesCuotas = GenerateDataSource(fields);

            this.grdContributionsReport.DataSource = dsReportesCuotas.Tables[0];
            this.grdContributionsReport.DataBind();

            // The DataBind calls below require table 1 to have PaymentType and Amount columns and
            // tables 2 and 3 to have Concept and Amount columns.
            DataTable dtReporteXFPago = dsReportesCuotas.Tables[1];
            DataTable dtReporteCP = dsReportesCuotas.Tables[2];
            DataTable dtReporteCO = dsReportesCuotas.Tables[3];

            //CHART REPORTS BINDS
            SeriesChartType chartType = new Dundas.Charting.WebControl.SeriesChartType();
            // Chart3 shows a pie of Amount per PaymentType from table 1, with slice labels drawn
            // outside, and 3D enabled on its first chart area.
            chartType = SeriesChartType.Pie;
            Series s = new Series();
            s.Type = chartType;
            s.CustomAttributes = ("DrawingStyle=LightToDark");
            s.ChartArea = ("Default");
            s.Legend = ("Default");
            s["PieLabelStyle"] = ("Outside");
            s.Name = (Resources.SupplyTrack.Amount);
            s.BorderColor = (System.Drawing.Color.DarkSlateGray);
            s.Color = (System.Drawing.Color.Blue);
            var rows = (System.Collections.IEnumerable)(dtReporteXFPago.Rows);
            // The rows are passed as a plain IEnumerable; PaymentType becomes each point's X
            // value, which labels the slice, and Amount its Y value.
            s.Points.DataBind(rows, "PaymentType", "Amount", null);
            // Clearing before adding keeps a rebind after a postback or page change from stacking
            // a second series on the chart.
            Chart3.Series.Clear();
            Chart3.Series.Add(s);
            ((Dundas.Charting.WebControl.ChartArea3D)Chart3.ChartAreas[0]).Area3DStyle.Enable3D = (true);
            ((Dundas.Charting.WebControl.ChartArea3D)Chart3.ChartAreas[0]).Area3DStyle.XAngle = (0);

            // Chart2 is a column chart of Amount per Concept from table 2; Chart1 below is built
            // the same way from table 3.
            chartType = new Dundas.Charting.WebControl.SeriesChartType();
            chartType = SeriesChartType.Column;
            Series s2 = new Series();
            s2.Type = chartType;
            s2.CustomAttributes = ("DrawingStyle=LightToDark");
            s2.ChartArea = ("Default");
            s2.Legend = ("Default");
            s2.Name = (Resources.SupplyTrack.Amount);
            s2.BorderColor = (System.Drawing.Color.DarkSlateGray);
            s2.Color = (System.Drawing.Color.Blue);
            var rows2 = (System.Collections.IEnumerable)(dtReporteCP.Rows);
            s2.Points.DataBind(rows2, "Concept", "Amount", null);
            Chart2.Series.Clear();
            Chart2.Series.Add(s2);

            chartType = new Dundas.Charting.WebControl.SeriesChartType();
            chartType = SeriesChartType.Column;
            Series s3 = new Series();
            s3.Type = chartType;
            s3.CustomAttributes = ("DrawingStyle=LightToDark");
            s3.ChartArea = ("Default");
            s3.Legend = ("Default");
            s3.Name = Resources.SupplyTrack.Amount;
            s3.BorderColor = System.Drawing.Color.DarkSlateGray;
            s3.Color = System.Drawing.Color.Blue;
            var rows3 = (System.Collections.IEnumerable)(dtReporteCO.Rows);
            s3.Points.DataBind(rows3, "Concept", "Amount", null);
            Chart1.Series.Clear();
            Chart1.Series.Add(s3);
        }

        /// <summary>
        /// Runs the pedimento code query once and binds the same table to both the pedimento code
        /// and original code lists, with Clave as text and IdClave as value. Setting DataSource to
        /// null, calling DataBind and then FillObjects.LimpiarCombo runs before each LlenarCombo,
        /// since these lists are refilled on every postback through ConfigureScreenReport.
        /// </summary>
        protected  void LoadDropDownListClavesPedimento()
        {
            DataTable dtClavesPedimento = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultarClavesPedimento(ApplicationSettings.ConnectionString, -1, string.Empty, "-1", string.Empty, string.Empty, true, li.Culture, true).Tables[0];

            if (dtClavesPedimento != null)
            {
                this.ddlPedimentoCode.DataSource = null;
                this.ddlPedimentoCode.DataBind();
                FillObjects.LimpiarCombo(this.ddlPedimentoCode);
                FillObjects.LlenarCombo(this.ddlPedimentoCode, dtClavesPedimento, "Clave", "IdClave", true);

                this.ddlOriginalPCode.DataSource = null;
                this.ddlOriginalPCode.DataBind();
                FillObjects.LimpiarCombo(this.ddlOriginalPCode);
                FillObjects.LlenarCombo(this.ddlOriginalPCode, dtClavesPedimento, "Clave", "IdClave", true);
            }
        }

        /// <summary>
        /// Rewrites each item's StringVar1 as "StringVar1 / Name" under en-US or "StringVar1 /
        /// Nombre" otherwise (e.g. "X" and "Y" give "X / Y"), then inserts a "(------)" item with
        /// IdCatalogo -1 at the top. That -1 is the value GetFieldValues treats as no selection.
        /// The items are changed in place, so each call relies on a fresh result from Select.
        /// </summary>
        protected  void LoadDropDownListCustomsDispatch()
        {
            CatalogoBLL catalogoObject = new CatalogoBLL(li);
            IList<Catalogo> catalogos = new List<Catalogo>();
            catalogos = catalogoObject.Select(new CatalogoFinder { DominioDescripcion = "Aduanas/Puertos Aduanas" });

            if (catalogos != null)
            {
                if (LoginInfo.CurrentLoginInfo.Culture == "en-US")
                {
                    foreach (Catalogo item in catalogos)
                        item.StringVar1 = item.StringVar1 + " / " + item.Name;
                }
                else
                {
                    foreach (Catalogo item in catalogos)
                        item.StringVar1 = item.StringVar1 + " / " + item.Nombre;
                }

                catalogos.Insert(0, new Catalogo { IdCatalogo = -1, StringVar1 = "(------)" });
                this.ddlAduanaDespacho.Enabled = true;
                this.ddlAduanaDespacho.DataSource = catalogos;
                this.ddlAduanaDespacho.DataValueField = "IdCatalogo";
                this.ddlAduanaDespacho.DataTextField = "StringVar1";
                this.ddlAduanaDespacho.DataBind();
            }
        }

        /// <summary>
        /// Regimes are shown with StringVar1 unchanged, with no culture-specific suffix, behind the
        /// same -1 placeholder.
        /// </summary>
        protected  void LoadDropDownListRegimen()
        {
            CatalogoBLL catalogoObject = new CatalogoBLL(li);
            IList<Catalogo> catalogos = new List<Catalogo>();
            catalogos = catalogoObject.Select(new CatalogoFinder { DominioDescripcion = "Regímenes según país" });
            catalogos.Insert(0, new Catalogo { IdCatalogo = -1, StringVar1 = "(------)" });
            this.ddlRegimen.Enabled = true;
            this.ddlRegimen.DataSource = catalogos;
            this.ddlRegimen.DataValueField = "IdCatalogo";
            this.ddlRegimen.DataTextField = "StringVar1";
            this.ddlRegimen.DataBind();
        }

        /// <summary>
        /// Loads the tax concept list from clsCuotas.Consultar, with Clave as text and IdCuota as
        /// value, and empties and refills it the same way as the pedimento code lists.
        /// </summary>
        protected  void LoadDropDownListContributionsCode()
        {
            DataTable dtClavesPedimento = MELTEMEX.SupplyTrack.Clases.clsCuotas.Consultar(ApplicationSettings.ConnectionString, string.Empty, string.Empty, string.Empty, int.MinValue, true,string.Empty,string.Empty).Tables[0];

            if (dtClavesPedimento != null)
            {
                this.ddlTaxConcept.DataSource = null;
                this.ddlTaxConcept.DataBind();
                FillObjects.LimpiarCombo(this.ddlTaxConcept);
                FillObjects.LlenarCombo(this.ddlTaxConcept, dtClavesPedimento, "Clave", "IdCuota", true);
            }
        }

        /// <summary>
        /// Payment types get the same culture-dependent "StringVar1 / name" text and -1 placeholder
        /// as the customs list.
        /// </summary>
        protected  void LoadDropDownPaymentType()
        {
            CatalogoBLL catalogoObject = new CatalogoBLL(li);
            IList<Catalogo> catalogos = new List<Catalogo>();
            catalogos = catalogoObject.Select(new CatalogoFinder { DominioDescripcion = "Formas de pago" });
            if (catalogos != null)
            {
                if (LoginInfo.CurrentLoginInfo.Culture == "en-US")
                {
                    foreach (Catalogo item in catalogos)
                        item.StringVar1 = item.StringVar1 + " / " + item.Name;
                }
                else
                {
                    foreach (Catalogo item in catalogos)
                        item.StringVar1 = item.StringVar1 + " / " + item.Nombre;
                }
                catalogos.Insert(0, new Catalogo { IdCatalogo = -1, StringVar1 = "(------)" });
                this.ddlPaymentType.Enabled = true;
                this.ddlPaymentType.DataSource = catalogos;
                this.ddlPaymentType.DataValueField = "IdCatalogo";
                this.ddlPaymentType.DataTextField = "StringVar1";
                this.ddlPaymentType.DataBind();
            }
        }

        /// <summary>
        /// Empties both interval lists, binds the same interval collection to each (Descripcion as
        /// text, IdIntervalo as value), then inserts "(------)" at index 0, gives it value "-1" and
        /// selects it. Items.Insert(0, string) creates an item whose value equals its text, so the
        /// value must be set afterwards for SelectedValue "-1" to find it.
        /// </summary>
        public void LlenarddlIntervalo()
        {
            ddlPaymentDateIntervalo.Items.Clear();
            // Setting SelectedValue to null clears the selection on the emptied list before it is
            // rebound.
            ddlPaymentDateIntervalo.SelectedValue = null;
            ddlPDPOriginalIntervalo.Items.Clear();
            ddlPDPOriginalIntervalo.SelectedValue = null;

            IList<IntervaloFechaReportes> collection = new IntervaloFechaReportesBLL(LoginInfo.CurrentLoginInfo).SelectCulturaIntervalo ();
            ddlPaymentDateIntervalo.DataTextField = "Descripcion";
            ddlPaymentDateIntervalo.DataValueField = "IdIntervalo";
            ddlPaymentDateIntervalo.DataSource = collection;
            ddlPaymentDateIntervalo.DataBind();
            ddlPaymentDateIntervalo.Items.Insert(0, "(------)");
            ddlPaymentDateIntervalo.Items[0].Value = "-1";
            ddlPaymentDateIntervalo.SelectedValue = "-1";


            ddlPDPOriginalIntervalo.DataTextField = "Descripcion";
            ddlPDPOriginalIntervalo.DataValueField = "IdIntervalo";
            ddlPDPOriginalIntervalo.DataSource = collection;
            ddlPDPOriginalIntervalo.DataBind();
            ddlPDPOriginalIntervalo.Items.Insert(0, "(------)");
            ddlPDPOriginalIntervalo.Items[0].Value = "-1";
            ddlPDPOriginalIntervalo.SelectedValue = "-1";
        }

        /// <summary>
        /// On each page change, reruns the query with the current filter values and rebinds only
        /// the grid; a no-data result throws here as well. When the default report was drawn on
        /// first load, ConfigureScreenReport then runs again, repeating the query and rebuilding
        /// the grid and all three charts.
        /// </summary>
        protected void GridOnPageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdContributionsReport.PageIndex = e.NewPageIndex;
            DataSet dsReporte = GenerateDataSource(GetFieldValues(ReportFormat.HTML));
            this.grdContributionsReport.DataSource = dsReporte.Tables[0];
            this.grdContributionsReport.DataBind();

            if (Convert.ToBoolean(this.ViewState["banderaGenerarReporteDefault"]))
            {
                ConfigureScreenReport(GetFieldValues(ReportFormat.HTML));
            }
        }

        /// <summary>
        /// Fills every filter dropdown in a fixed order, applies the radio defaults only when
        /// bandera is true, and always resets lblFlagShowDivRango to "false", so range mode is
        /// flagged again only if rbVisibilidadSelectedValue later sets it.
        /// </summary>
        public void LlenarControles(bool bandera)
        {
            LoadDropDownListClavesPedimento();
            LoadDropDownListCustomsDispatch();
            LoadDropDownListRegimen();
            LoadDropDownListContributionsCode();
            LoadDropDownPaymentType();
            LlenarddlIntervalo();
            if (bandera)
            {
                SetRadioButtonsDefaults();
            }
            lblFlagShowDivRango.InnerText = "false";
        }

        /// <summary>
        /// Selects the first item of both radio lists and checks the interval radio button, which
        /// is the state GetFieldValues reads as Intervalo 1.
        /// </summary>
        public void SetRadioButtonsDefaults()
        {
            rblPedimentoType.Items[0].Selected = true;
            rblOperationType.Items[0].Selected = true;
            rdbIntervalo.Checked = true;
        }

        /// <summary>
        /// "1" selects interval mode; any other value, such as "0", checks the range button and
        /// sets lblFlagShowDivRango to "true", which LlenarControles otherwise leaves at "false".
        /// </summary>
        public void rbVisibilidadSelectedValue(string value)
        {
            if (value == "1")
            {
                rdbIntervalo.Checked = true;
            }
            else
            {
                rdbRango.Checked = true;
                lblFlagShowDivRango.InnerText = "true";
            }
        }
    }

}
