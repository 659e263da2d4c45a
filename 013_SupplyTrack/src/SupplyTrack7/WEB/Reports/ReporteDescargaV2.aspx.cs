/*
 * Builds the materials-used report, either for a date range or for one named result report of the
 * logged-in company. Page_Load checks the role and fills the result-report list behind a "(---)"
 * entry with id -1, leaving it disabled. The two radio handlers switch between date entry and the
 * named list. GetFieldValues maps the chosen mode to Tipo, nulls and -1 to null values, and adds
 * the company RFC. GenerateDataSource sends these to ST_ReporteDescargaV2, and GenerateParameters
 * builds the labelled header values.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using SupplyTrack.Objects;
using System.Data;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using SupplyTrack.Controls;
using System.Web.UI;
using Resources;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using System.Linq;


namespace SupplyTrack.WEB.Reports
{
    public partial class ReporteDescargaV2 : ReportPage
    {
        /// <summary>
        /// Static, so one value per application domain; Page_Load and GetFieldValues declare their
        /// own local li that hides it.
        /// </summary>
        private static LoginInfo li;
        protected System.Resources.ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            if (!IsPostBack)
            {
                SecurityBLL securityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);

                if (!securityBLL.IsInRole("1655"))
                {
                    // Response.Redirect(string) ends the response, so the list below is only bound
                    // for users with role "1655".
                    Response.Redirect("~/Formas/noacceso.aspx");
                }
                // Loads the result reports that belong to the logged-in user's company.
                BrimelorResultReportBLL brimelorResultReportBLL = new BrimelorResultReportBLL(li);
                IList<ResultReport> ListSelectResultReport = new List<ResultReport>();
                List<ResultReport> ltResultReport = new List<ResultReport>();
                ListSelectResultReport = brimelorResultReportBLL.SelectResultReport(li.IdCompany);
                // The placeholder goes first with id -1. GetFieldValues, ClearFields and
                // rdbGeneral_OnCheckedChanged all use "-1" to mean no report chosen.
                ResultReport auxResultReports = new ResultReport();
                auxResultReports.IdResultReport = -1;
                auxResultReports.ReportName = "(---)";
                ltResultReport.Add(auxResultReports);
                foreach (ResultReport resReport in ListSelectResultReport)
                {
                    ltResultReport.Add(resReport);
                }
                ddlDischargeName.DataSource = ltResultReport;
                ddlDischargeName.DataTextField = "ReportName";
                ddlDischargeName.DataValueField = "IdResultReport";
                ddlDischargeName.DataBind();
                ddlDischargeName.SelectedValue = "-1";

                // The list and its required validator start disabled; rdbSistema_OnCheckedChanged
                // turns both on.
                ddlDischargeName.Enabled = false;
                reqddlDischargeName.Enabled = false;
            }
        }

        public static string GetReportTitle()
        {
            return "Reporte de Materiales Utilizados";
        }

        public static string GetReportVirtualPath()
        {
            return "~/WEB/Reports/ReporteDescargaV2.rdlc";
        }

        public static ReportFormat[] GetAvailableFormats()
        {
            return new ReportFormat[] { ReportFormat.Word, default(ReportFormat), ReportFormat.Excel, ReportFormat.PDF, ReportFormat.Image, ReportFormat.XML};
        }

        public static ReportFormat GetDefaultFormat()
        {
            return ReportFormat.PDF;
        }

        public static DataSet GenerateDataSource(Dictionary<string, object> fields)
        {
            List<SqlParameter> paramList = new List<SqlParameter>();
            // Tipo and IdResultReport may be null. A null Value makes ADO.NET send nothing for
            // that parameter, so the procedure's defaults apply.
            paramList.Add(new SqlParameter("@IdCompany", fields["IdCompany"]));
            paramList.Add(new SqlParameter("@RFC", fields["RFCCompany"]));
            paramList.Add(new SqlParameter("@Tipo", fields["Tipo"]));
            paramList.Add(new SqlParameter("@IdResultReport", fields["IdResultReport"]));

            // A null date goes through as a null-valued parameter, which leaves the date range
            // open on that side. A date that is present is sent as a DateTime after a round trip
            // through its string form.
            if (fields["FechaInicial"] != null)
                paramList.Add(new SqlParameter("@FechaInicial", Convert.ToDateTime(fields["FechaInicial"].ToString())));
            else
                paramList.Add(new SqlParameter("@FechaInicial", null));

            if (fields["FechaFinal"] != null)
                paramList.Add(new SqlParameter("@FechaFinal", Convert.ToDateTime(fields["FechaFinal"].ToString())));
            else
                paramList.Add(new SqlParameter("@FechaFinal", null));

            DataSet ds = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ReporteDescargaV2", paramList.ToArray());
            // Only the first result set is renamed, so the report reads a single table named
            // DataSet1.
            ds.Tables[0].TableName = "DataSet1";
            ds.Tables[0].Namespace = "DataSet1";
            return ds;
        }

        /// <summary>
        /// Missing dates become empty strings, and present ones use a two-digit month, a two-digit
        /// day and a four-digit year. The remaining entries pair resource captions with the values
        /// from GetFieldValues.
        /// </summary>
        public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> fields)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            string FechaInicial, FechaFinal;

            if (fields["FechaInicial"] != null)
            {
                DateTime fechaInicial = Convert.ToDateTime(fields["FechaInicial"]);
                FechaInicial = string.Format("{0:MM/dd/yyyy}", fechaInicial);
            }
            else
            {
                FechaInicial = string.Empty;
            }
            if (fields["FechaFinal"] != null)
            {
                DateTime fechaFinal = Convert.ToDateTime(fields["FechaFinal"]);
                FechaFinal = string.Format("{0:MM/dd/yyyy}", fechaFinal);
            }
            else
            {
                FechaFinal = string.Empty;
            } 

            parameters.Add("IdCompany", Resources.SupplyTrack.Company);
            parameters.Add("title", Resources.SupplyTrack.MaterialsUsedReport);
            parameters.Add("RFC", Resources.SupplyTrack.TaxId);
            parameters.Add("RFCEmpresa", fields["RFCCompany"]);
            parameters.Add("TituloFechainicio", Resources.SupplyTrack.DateStart);
            parameters.Add("TituloFechaFinal", Resources.SupplyTrack.DateEnd);
            parameters.Add("FechaInicio", FechaInicial);
            parameters.Add("FechaFinal", FechaFinal);
            parameters.Add("TituloNombreReporte", Resources.SupplyTrack.ReportName);
            parameters.Add("NombreReporte", fields["ReportName"]);
            return parameters;
        }

        /// <summary>
        /// Resets the date boxes, calendars and list to their empty state. The radio buttons keep
        /// their current choice.
        /// </summary>
        public override void ClearFields()
        {
            dtpFechaInicio.Text = string.Empty;
            dtpFechaFin.Text = string.Empty;
            calInitialDate.SelectedDate = DateTime.MinValue;
            calendar10.SelectedDate = DateTime.MinValue;
            ddlDischargeName.SelectedValue = "-1";

            AbstractReport1.ErrorMessage = string.Empty;
        }

        /// <summary>
        /// The RFC always comes from the logged-in company, and the lookup must return at least one
        /// entity or [0] throws.
        /// </summary>
        public override Dictionary<string, object> GetFieldValues(ReportFormat format)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            string RFCCompany = null;
            int IdCompany = 0;
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            IdCompany = li.IdCompany;

            EntidadFinder entidadFinder;
            entidadFinder = new EntidadFinder();
            entidadFinder.IdEntidad = IdCompany;
            EntidadBLL entidadBLL;
            entidadBLL = new EntidadBLL(li);
            IList<Entidad> ListSelectEntidad = entidadBLL.SelectentityById(entidadFinder);
            RFCCompany = ListSelectEntidad[0].RFC;

            string Tipo = null;
            // Tipo is "R" for rdbRegularizacion and "C" for rdbSistema. With neither checked (the
            // general option), it stays null and is not sent to the procedure.
            if (rdbRegularizacion.Checked)
            {
                Tipo = "R";
            }
            else if (rdbSistema.Checked)
            {
                Tipo = "C";
            }

            // With the "-1" placeholder, the id is null and the report name is empty. Otherwise
            // the id is passed as the string SelectedValue and the name as the list item's text.
            if (ddlDischargeName.SelectedValue != "-1")
            {
                parameters.Add("IdResultReport", ddlDischargeName.SelectedValue);
                parameters.Add("ReportName", ddlDischargeName.SelectedItem.Text);
            }
            else
            {
                parameters.Add("IdResultReport", null);
                parameters.Add("ReportName", string.Empty);
            }

            parameters.Add("IdCompany", IdCompany);
            parameters.Add("Tipo", Tipo);
            // Empty text means no bound. Non-empty text is parsed under the current culture, and
            // text it cannot parse throws FormatException.
            if(dtpFechaInicio.Text != string.Empty)
                parameters.Add("FechaInicial", Convert.ToDateTime(dtpFechaInicio.Text));
            else
                parameters.Add("FechaInicial", null);

            if (dtpFechaFin.Text != string.Empty)
                parameters.Add("FechaFinal", Convert.ToDateTime(dtpFechaFin.Text));
            else
                parameters.Add("FechaFinal", null);
            parameters.Add("RFCCompany", RFCCompany);

            return parameters;            
        }
        /// <summary>
        /// Switches to choosing a named result report. The date inputs are disabled, and the list
        /// becomes required.
        /// </summary>
        protected void rdbSistema_OnCheckedChanged(object sender, EventArgs e)
        {
            dtpFechaInicio.Enabled = false;
            dtpFechaFin.Enabled = false;
            calInitialDate.Enabled = false;
            calendar10.Enabled = false;
            ddlDischargeName.Enabled = true;
            ddlDischargeName.CssClass = "ComboObligatorio";
            reqddlDischargeName.Enabled = true;
        }
        /// <summary>
        /// Returns to date-range mode and resets the list to "-1", so an earlier choice is not sent
        /// with the dates.
        /// </summary>
        protected void rdbGeneral_OnCheckedChanged(object sender, EventArgs e)
        {
            dtpFechaInicio.Enabled = true;
            dtpFechaFin.Enabled = true;
            calInitialDate.Enabled = true;
            calendar10.Enabled = true;
            ddlDischargeName.Enabled = false;
            ddlDischargeName.CssClass = "BackgroundWhite";
            ddlDischargeName.SelectedValue = "-1";
            reqddlDischargeName.Enabled = false;
        }
    }
}
